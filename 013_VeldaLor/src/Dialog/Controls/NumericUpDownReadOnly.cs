/*
 * NumericUpDown whose up and down overrides are empty, so the spin buttons leave Value unchanged.
 */
using System.Windows.Forms;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// 上下ボタンで値を変更できないNumericUpDown
	/// </summary>
	public class NumericUpDownReadOnly : System.Windows.Forms.NumericUpDown
	{
		public override void UpButton()
		{
		}

		public override void DownButton()
		{
		}
	}
}
