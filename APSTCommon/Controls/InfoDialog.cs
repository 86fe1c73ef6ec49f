/*
 * Shows RTF text set through InfoString in a read-only box that fills the dialog above an OK
 * button; the dialog closes through that button, or through Enter, with DialogResult.OK.
 */
using System.Windows.Forms;
using APSTCommon.Class;
using APSTEnv;

namespace APSTCommon.Controls
{
	/// <summary>
	/// A dialog that shows an explanation written as RTF.
	/// </summary>
	public class InfoDialog : Form
	{
		private RichTextBox rtbInfo;
		private Button btnOK;

		public InfoDialog()
		{
			rtbInfo = new RichTextBox();
			rtbInfo.Name = "rtbInfo";
			rtbInfo.ReadOnly = true;
			rtbInfo.Dock = DockStyle.Fill;
			btnOK = new Button();
			btnOK.Text = StringManager.GetString(SMK.btnOK_Text);
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Dock = DockStyle.Bottom;
			Controls.Add(rtbInfo);
			Controls.Add(btnOK);
			AcceptButton = btnOK;
			ClientSize = new System.Drawing.Size(480, 320);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
		}

		/// <summary>
		/// The explanation, as RTF.
		/// </summary>
		public string InfoString
		{
			get { return rtbInfo.Rtf; }
			set
			{
				// An empty value clears the box instead of going through the Rtf setter, which
				// expects RTF markup.
				if (value == "")
				{
					rtbInfo.Clear();
				}
				else
				{
					rtbInfo.Rtf = value;
				}
			}
		}
	}
}
