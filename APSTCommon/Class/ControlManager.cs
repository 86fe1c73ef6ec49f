using System.Windows.Forms;

namespace APSTCommon.Class
{
	public class ControlManager
	{
		/// <summary>
		/// Reads every data binding of the control and the controls in it again from its source.
		/// </summary>
		public static void ResumeBinding(Control root)
		{
			foreach (Binding binding in root.DataBindings)
			{
				binding.ReadValue();
			}
			foreach (Control control in root.Controls)
			{
				ResumeBinding(control);
			}
		}
	}
}
