using System;
using System.Drawing;
using System.Windows.Forms;
using APSTEnv;

namespace APSTCommon.Class.Import
{
	/// <summary>
	/// The progress of the CSV import: what it does, how far it has read, and Cancel, which closes
	/// the window (the import stops on Closed).
	/// </summary>
	public class ImportProgressBar : Form
	{
		private Label lblMessage = new Label();
		private Label lblByte = new Label();
		private ProgressBar progressBar = new ProgressBar();
		private Button btnCancel = new Button();

		public ImportProgressBar()
		{
			Text = StringManager.GetString(SMK.APSTPrint_ImportProgressBar_Text);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(360, 110);
			lblMessage.SetBounds(12, 10, 336, 20);
			lblByte.SetBounds(12, 58, 200, 20);
			progressBar.SetBounds(12, 34, 336, 20);
			btnCancel.SetBounds(273, 80, 75, 23);
			btnCancel.Name = "btnCancel";
			btnCancel.Text = StringManager.GetString(SMK.btnCancel_Text);
			btnCancel.Click += new EventHandler(btnCancel_Click);
			Controls.AddRange(new Control[] { lblMessage, lblByte, progressBar, btnCancel });
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		public string MessageTxt
		{
			get { return lblMessage.Text; }
			set { lblMessage.Text = value; }
		}

		/// <summary>
		/// How much of the file has been read.
		/// </summary>
		public string ByteStr
		{
			get { return lblByte.Text; }
			set { lblByte.Text = value; }
		}

		public int Value
		{
			get { return progressBar.Value; }
			set { progressBar.Value = value; }
		}

		public bool CancelBtnEnable
		{
			get { return btnCancel.Enabled; }
			set { btnCancel.Enabled = value; }
		}
	}
}
