/*
 * Builds a fixed-size modal box with a label, a text field seeded with the current name, and OK
 * and Cancel buttons whose DialogResult ends ShowDialog. ActionMain2.AskName shows it and reads
 * TriggerName after OK; the name is checked by AskName, not by the box.
 */
using System.Drawing;
using System.Windows.Forms;
using APSTCommon.Class;
using APSTEnv;

namespace APSTTools.Action
{
	/// <summary>
	/// Asks a trigger's name.
	/// </summary>
	internal class TriggerNameDialog : Form
	{
		private Label lblName;
		private TextBox txtName;
		private Button btnOK;
		private Button btnCancel;

		public TriggerNameDialog(string name)
		{
			lblName = new Label();
			lblName.Text = StringManager.GetString(SMK.APSTTools_Action_TriggerNameDialog_lblName_Text);
			lblName.SetBounds(8, 12, 90, 20);
			txtName = new TextBox();
			txtName.Name = "txtName";
			txtName.Text = name;
			txtName.SetBounds(100, 8, 180, 20);
			btnOK = new Button();
			btnOK.Name = "btnOK";
			btnOK.Text = StringManager.GetString(SMK.btnOK_Text);
			// Setting DialogResult on the button closes the modal form with OK when it is clicked,
			// with no click handler needed.
			btnOK.DialogResult = DialogResult.OK;
			btnOK.SetBounds(124, 40, 75, 23);
			btnCancel = new Button();
			btnCancel.Name = "btnCancel";
			btnCancel.Text = StringManager.GetString(SMK.btnCancel_Text);
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.SetBounds(205, 40, 75, 23);
			Controls.AddRange(new Control[] { lblName, txtName, btnOK, btnCancel });
			// Enter presses OK and Esc presses Cancel.
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Text = StringManager.GetString(SMK.APSTTools_Action_TriggerNameDialog_Text);
			ClientSize = new Size(288, 71);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
		}

		public string TriggerName
		{
			// Trimmed, so "  T1 " comes back as "T1" and a name of only spaces as "", which
			// AskName turns down as empty.
			get { return txtName.Text.Trim(); }
		}
	}
}
