namespace CALLEVO.Save
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using APSTCommon.Class;
	using APSTEnv;

	/// <summary>
	/// Asks for the save password before a save, or before the password is removed. It closes with
	/// OK only when the password entered is PassWord.
	/// </summary>
	public class SavePassWordInputDialog : Form
	{
		private Label lblInfo;
		private TextBox txtPassWord;
		private Button btnOK;
		private Button btnCancel;
		private string m_szPassWord = "";

		public SavePassWordInputDialog() : this(false)
		{
		}

		/// <param name="is_remove">true when the password is asked before it is removed.</param>
		public SavePassWordInputDialog(bool is_remove)
		{
			InitializeComponent();
			Text = GetLocalString("Text");
			lblInfo.Text = GetLocalString(is_remove ? "lblInfo.Text.Remove" : "lblInfo.Text");
			btnOK.Text = StringManager.GetString(SMK.btnOK_Text);
			btnCancel.Text = StringManager.GetString(SMK.btnCancel_Text);
		}

		/// <summary>
		/// The password expected.
		/// </summary>
		public string PassWord
		{
			set { m_szPassWord = value; }
		}

		private void InitializeComponent()
		{
			lblInfo = new Label();
			txtPassWord = new TextBox();
			btnOK = new Button();
			btnCancel = new Button();
			lblInfo.Location = new Point(12, 12);
			lblInfo.Size = new Size(296, 32);
			lblInfo.Name = "lblInfo";
			txtPassWord.Location = new Point(12, 48);
			txtPassWord.Size = new Size(296, 20);
			txtPassWord.PasswordChar = '*';
			txtPassWord.Name = "txtPassWord";
			btnOK.Location = new Point(152, 80);
			btnOK.Name = "btnOK";
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Location = new Point(233, 80);
			btnCancel.Name = "btnCancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			Controls.Add(lblInfo);
			Controls.Add(txtPassWord);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(320, 114);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "SavePassWordInputDialog";
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// A wrong password keeps the dialog open for another try.
			if (txtPassWord.Text != m_szPassWord)
			{
				MessageManager.InformationMessage(MMK.PASSWORD_SURE, MMK.NOW_PASSWORD_ERROR);
				return;
			}
			DialogResult = DialogResult.OK;
		}

		private string GetLocalString(string keyword)
		{
			return StringManager.GetString("CALLEVO.Save.SavePassWordInputDialog." + keyword);
		}
	}
}
