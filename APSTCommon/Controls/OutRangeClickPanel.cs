using System;
using System.Windows.Forms;

namespace APSTCommon.Controls
{
	/// <summary>
	/// A pop-up shown over a control that closes (Cancel) as soon as the user clicks outside it.
	/// </summary>
	public class OutRangeClickPanel : Form
	{
		public OutRangeClickPanel()
		{
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			StartPosition = FormStartPosition.Manual;
			ShowInTaskbar = false;
			ControlBox = false;
			MaximizeBox = false;
			MinimizeBox = false;
		}

		/// <summary>
		/// A click outside the pop-up moves the focus away from it: it closes unanswered.
		/// </summary>
		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);
			if (Visible && DialogResult == DialogResult.None)
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}
	}
}
