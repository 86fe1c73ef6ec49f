/*
 * Shows a modal dialog for changing a password. The caller sets PassWord to the current value, and
 * may set IsNew, before showing it. The change button checks the current-password box against that
 * value and then checks that the new and confirm boxes match. On success it stores the new text,
 * and the caller reads it back through PassWord. The cancel button closes with Cancel and leaves
 * the stored value as it was.
 */
namespace CALLEVO.Save
{
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

	/// <summary>
    /// 密碼變更對話盒
	/// </summary>
	public class SavePassWordEditDialog : System.Windows.Forms.Form
	{
		//密碼訊息
        private System.Windows.Forms.Label lblInfo;
        //原來密碼
        private System.Windows.Forms.Label lblNowPassWord;
        //原來密碼
        private System.Windows.Forms.TextBox txtNowPassWord;
        private System.Windows.Forms.Label lblNewPassWord;
        //新密碼
        private System.Windows.Forms.TextBox txtNewPassWord;
        private System.Windows.Forms.Label lblSurePassWord;
        //確認密碼
        private System.Windows.Forms.TextBox txtSurePassWord;

        //變更
        private System.Windows.Forms.Button btnChange;
        //取消
        private System.Windows.Forms.Button btnCancel;

		//密碼
		private string m_szPassWord = "";

		//是否為新密碼
		private bool m_isNewFlag = false;

        /// <summary>
        /// 設計器必須的變數
        /// </summary>
		private System.ComponentModel.Container components = null;

		public SavePassWordEditDialog()
		{
			//
			// Windows Form 設計器支援的必要項
			//
			InitializeComponent();

			// Must run after InitializeComponent, because it overwrites the texts that call loaded
			// from resources with localized strings.
			InitializeString();
		}

		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form 設計器產生的程式碼
		/// <summary>
		/// 此為離原始碼，使用程式碼編輯器修改之
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SavePassWordEditDialog));
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblNowPassWord = new System.Windows.Forms.Label();
			this.txtNowPassWord = new System.Windows.Forms.TextBox();
			this.lblNewPassWord = new System.Windows.Forms.Label();
			this.txtNewPassWord = new System.Windows.Forms.TextBox();
			this.lblSurePassWord = new System.Windows.Forms.Label();
			this.txtSurePassWord = new System.Windows.Forms.TextBox();
			this.btnChange = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.AccessibleDescription = resources.GetString("lblInfo.AccessibleDescription");
			this.lblInfo.AccessibleName = resources.GetString("lblInfo.AccessibleName");
			this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblInfo.Anchor")));
			this.lblInfo.AutoSize = ((bool)(resources.GetObject("lblInfo.AutoSize")));
			this.lblInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblInfo.Dock")));
			this.lblInfo.Enabled = ((bool)(resources.GetObject("lblInfo.Enabled")));
			this.lblInfo.Font = ((System.Drawing.Font)(resources.GetObject("lblInfo.Font")));
			this.lblInfo.Image = ((System.Drawing.Image)(resources.GetObject("lblInfo.Image")));
			this.lblInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.ImageAlign")));
			this.lblInfo.ImageIndex = ((int)(resources.GetObject("lblInfo.ImageIndex")));
			this.lblInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblInfo.ImeMode")));
			this.lblInfo.Location = ((System.Drawing.Point)(resources.GetObject("lblInfo.Location")));
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblInfo.RightToLeft")));
			this.lblInfo.Size = ((System.Drawing.Size)(resources.GetObject("lblInfo.Size")));
			this.lblInfo.TabIndex = ((int)(resources.GetObject("lblInfo.TabIndex")));
			this.lblInfo.Text = resources.GetString("lblInfo.Text");
			this.lblInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.TextAlign")));
			this.lblInfo.Visible = ((bool)(resources.GetObject("lblInfo.Visible")));
			// 
			// lblNowPassWord
			// 
			this.lblNowPassWord.AccessibleDescription = resources.GetString("lblNowPassWord.AccessibleDescription");
			this.lblNowPassWord.AccessibleName = resources.GetString("lblNowPassWord.AccessibleName");
			this.lblNowPassWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNowPassWord.Anchor")));
			this.lblNowPassWord.AutoSize = ((bool)(resources.GetObject("lblNowPassWord.AutoSize")));
			this.lblNowPassWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNowPassWord.Dock")));
			this.lblNowPassWord.Enabled = ((bool)(resources.GetObject("lblNowPassWord.Enabled")));
			this.lblNowPassWord.Font = ((System.Drawing.Font)(resources.GetObject("lblNowPassWord.Font")));
			this.lblNowPassWord.Image = ((System.Drawing.Image)(resources.GetObject("lblNowPassWord.Image")));
			this.lblNowPassWord.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNowPassWord.ImageAlign")));
			this.lblNowPassWord.ImageIndex = ((int)(resources.GetObject("lblNowPassWord.ImageIndex")));
			this.lblNowPassWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNowPassWord.ImeMode")));
			this.lblNowPassWord.Location = ((System.Drawing.Point)(resources.GetObject("lblNowPassWord.Location")));
			this.lblNowPassWord.Name = "lblNowPassWord";
			this.lblNowPassWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNowPassWord.RightToLeft")));
			this.lblNowPassWord.Size = ((System.Drawing.Size)(resources.GetObject("lblNowPassWord.Size")));
			this.lblNowPassWord.TabIndex = ((int)(resources.GetObject("lblNowPassWord.TabIndex")));
			this.lblNowPassWord.Text = resources.GetString("lblNowPassWord.Text");
			this.lblNowPassWord.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNowPassWord.TextAlign")));
			this.lblNowPassWord.Visible = ((bool)(resources.GetObject("lblNowPassWord.Visible")));
			// 
			// txtNowPassWord
			// 
			this.txtNowPassWord.AccessibleDescription = resources.GetString("txtNowPassWord.AccessibleDescription");
			this.txtNowPassWord.AccessibleName = resources.GetString("txtNowPassWord.AccessibleName");
			this.txtNowPassWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtNowPassWord.Anchor")));
			this.txtNowPassWord.AutoSize = ((bool)(resources.GetObject("txtNowPassWord.AutoSize")));
			this.txtNowPassWord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtNowPassWord.BackgroundImage")));
			this.txtNowPassWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtNowPassWord.Dock")));
			this.txtNowPassWord.Enabled = ((bool)(resources.GetObject("txtNowPassWord.Enabled")));
			this.txtNowPassWord.Font = ((System.Drawing.Font)(resources.GetObject("txtNowPassWord.Font")));
			this.txtNowPassWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtNowPassWord.ImeMode")));
			this.txtNowPassWord.Location = ((System.Drawing.Point)(resources.GetObject("txtNowPassWord.Location")));
			this.txtNowPassWord.MaxLength = ((int)(resources.GetObject("txtNowPassWord.MaxLength")));
			this.txtNowPassWord.Multiline = ((bool)(resources.GetObject("txtNowPassWord.Multiline")));
			this.txtNowPassWord.Name = "txtNowPassWord";
			this.txtNowPassWord.PasswordChar = ((char)(resources.GetObject("txtNowPassWord.PasswordChar")));
			this.txtNowPassWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtNowPassWord.RightToLeft")));
			this.txtNowPassWord.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtNowPassWord.ScrollBars")));
			this.txtNowPassWord.Size = ((System.Drawing.Size)(resources.GetObject("txtNowPassWord.Size")));
			this.txtNowPassWord.TabIndex = ((int)(resources.GetObject("txtNowPassWord.TabIndex")));
			this.txtNowPassWord.Text = resources.GetString("txtNowPassWord.Text");
			this.txtNowPassWord.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtNowPassWord.TextAlign")));
			this.txtNowPassWord.Visible = ((bool)(resources.GetObject("txtNowPassWord.Visible")));
			this.txtNowPassWord.WordWrap = ((bool)(resources.GetObject("txtNowPassWord.WordWrap")));
			// 
			// lblNewPassWord
			// 
			this.lblNewPassWord.AccessibleDescription = resources.GetString("lblNewPassWord.AccessibleDescription");
			this.lblNewPassWord.AccessibleName = resources.GetString("lblNewPassWord.AccessibleName");
			this.lblNewPassWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNewPassWord.Anchor")));
			this.lblNewPassWord.AutoSize = ((bool)(resources.GetObject("lblNewPassWord.AutoSize")));
			this.lblNewPassWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNewPassWord.Dock")));
			this.lblNewPassWord.Enabled = ((bool)(resources.GetObject("lblNewPassWord.Enabled")));
			this.lblNewPassWord.Font = ((System.Drawing.Font)(resources.GetObject("lblNewPassWord.Font")));
			this.lblNewPassWord.Image = ((System.Drawing.Image)(resources.GetObject("lblNewPassWord.Image")));
			this.lblNewPassWord.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNewPassWord.ImageAlign")));
			this.lblNewPassWord.ImageIndex = ((int)(resources.GetObject("lblNewPassWord.ImageIndex")));
			this.lblNewPassWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNewPassWord.ImeMode")));
			this.lblNewPassWord.Location = ((System.Drawing.Point)(resources.GetObject("lblNewPassWord.Location")));
			this.lblNewPassWord.Name = "lblNewPassWord";
			this.lblNewPassWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNewPassWord.RightToLeft")));
			this.lblNewPassWord.Size = ((System.Drawing.Size)(resources.GetObject("lblNewPassWord.Size")));
			this.lblNewPassWord.TabIndex = ((int)(resources.GetObject("lblNewPassWord.TabIndex")));
			this.lblNewPassWord.Text = resources.GetString("lblNewPassWord.Text");
			this.lblNewPassWord.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNewPassWord.TextAlign")));
			this.lblNewPassWord.Visible = ((bool)(resources.GetObject("lblNewPassWord.Visible")));
			// 
			// txtNewPassWord
			// 
			this.txtNewPassWord.AccessibleDescription = resources.GetString("txtNewPassWord.AccessibleDescription");
			this.txtNewPassWord.AccessibleName = resources.GetString("txtNewPassWord.AccessibleName");
			this.txtNewPassWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtNewPassWord.Anchor")));
			this.txtNewPassWord.AutoSize = ((bool)(resources.GetObject("txtNewPassWord.AutoSize")));
			this.txtNewPassWord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtNewPassWord.BackgroundImage")));
			this.txtNewPassWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtNewPassWord.Dock")));
			this.txtNewPassWord.Enabled = ((bool)(resources.GetObject("txtNewPassWord.Enabled")));
			this.txtNewPassWord.Font = ((System.Drawing.Font)(resources.GetObject("txtNewPassWord.Font")));
			this.txtNewPassWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtNewPassWord.ImeMode")));
			this.txtNewPassWord.Location = ((System.Drawing.Point)(resources.GetObject("txtNewPassWord.Location")));
			this.txtNewPassWord.MaxLength = ((int)(resources.GetObject("txtNewPassWord.MaxLength")));
			this.txtNewPassWord.Multiline = ((bool)(resources.GetObject("txtNewPassWord.Multiline")));
			this.txtNewPassWord.Name = "txtNewPassWord";
			this.txtNewPassWord.PasswordChar = ((char)(resources.GetObject("txtNewPassWord.PasswordChar")));
			this.txtNewPassWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtNewPassWord.RightToLeft")));
			this.txtNewPassWord.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtNewPassWord.ScrollBars")));
			this.txtNewPassWord.Size = ((System.Drawing.Size)(resources.GetObject("txtNewPassWord.Size")));
			this.txtNewPassWord.TabIndex = ((int)(resources.GetObject("txtNewPassWord.TabIndex")));
			this.txtNewPassWord.Text = resources.GetString("txtNewPassWord.Text");
			this.txtNewPassWord.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtNewPassWord.TextAlign")));
			this.txtNewPassWord.Visible = ((bool)(resources.GetObject("txtNewPassWord.Visible")));
			this.txtNewPassWord.WordWrap = ((bool)(resources.GetObject("txtNewPassWord.WordWrap")));
			// 
			// lblSurePassWord
			// 
			this.lblSurePassWord.AccessibleDescription = resources.GetString("lblSurePassWord.AccessibleDescription");
			this.lblSurePassWord.AccessibleName = resources.GetString("lblSurePassWord.AccessibleName");
			this.lblSurePassWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSurePassWord.Anchor")));
			this.lblSurePassWord.AutoSize = ((bool)(resources.GetObject("lblSurePassWord.AutoSize")));
			this.lblSurePassWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSurePassWord.Dock")));
			this.lblSurePassWord.Enabled = ((bool)(resources.GetObject("lblSurePassWord.Enabled")));
			this.lblSurePassWord.Font = ((System.Drawing.Font)(resources.GetObject("lblSurePassWord.Font")));
			this.lblSurePassWord.Image = ((System.Drawing.Image)(resources.GetObject("lblSurePassWord.Image")));
			this.lblSurePassWord.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSurePassWord.ImageAlign")));
			this.lblSurePassWord.ImageIndex = ((int)(resources.GetObject("lblSurePassWord.ImageIndex")));
			this.lblSurePassWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSurePassWord.ImeMode")));
			this.lblSurePassWord.Location = ((System.Drawing.Point)(resources.GetObject("lblSurePassWord.Location")));
			this.lblSurePassWord.Name = "lblSurePassWord";
			this.lblSurePassWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSurePassWord.RightToLeft")));
			this.lblSurePassWord.Size = ((System.Drawing.Size)(resources.GetObject("lblSurePassWord.Size")));
			this.lblSurePassWord.TabIndex = ((int)(resources.GetObject("lblSurePassWord.TabIndex")));
			this.lblSurePassWord.Text = resources.GetString("lblSurePassWord.Text");
			this.lblSurePassWord.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSurePassWord.TextAlign")));
			this.lblSurePassWord.Visible = ((bool)(resources.GetObject("lblSurePassWord.Visible")));
			// 
			// txtSurePassWord
			// 
			this.txtSurePassWord.AccessibleDescription = resources.GetString("txtSurePassWord.AccessibleDescription");
			this.txtSurePassWord.AccessibleName = resources.GetString("txtSurePassWord.AccessibleName");
			this.txtSurePassWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtSurePassWord.Anchor")));
			this.txtSurePassWord.AutoSize = ((bool)(resources.GetObject("txtSurePassWord.AutoSize")));
			this.txtSurePassWord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtSurePassWord.BackgroundImage")));
			this.txtSurePassWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtSurePassWord.Dock")));
			this.txtSurePassWord.Enabled = ((bool)(resources.GetObject("txtSurePassWord.Enabled")));
			this.txtSurePassWord.Font = ((System.Drawing.Font)(resources.GetObject("txtSurePassWord.Font")));
			this.txtSurePassWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtSurePassWord.ImeMode")));
			this.txtSurePassWord.Location = ((System.Drawing.Point)(resources.GetObject("txtSurePassWord.Location")));
			this.txtSurePassWord.MaxLength = ((int)(resources.GetObject("txtSurePassWord.MaxLength")));
			this.txtSurePassWord.Multiline = ((bool)(resources.GetObject("txtSurePassWord.Multiline")));
			this.txtSurePassWord.Name = "txtSurePassWord";
			this.txtSurePassWord.PasswordChar = ((char)(resources.GetObject("txtSurePassWord.PasswordChar")));
			this.txtSurePassWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtSurePassWord.RightToLeft")));
			this.txtSurePassWord.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtSurePassWord.ScrollBars")));
			this.txtSurePassWord.Size = ((System.Drawing.Size)(resources.GetObject("txtSurePassWord.Size")));
			this.txtSurePassWord.TabIndex = ((int)(resources.GetObject("txtSurePassWord.TabIndex")));
			this.txtSurePassWord.Text = resources.GetString("txtSurePassWord.Text");
			this.txtSurePassWord.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtSurePassWord.TextAlign")));
			this.txtSurePassWord.Visible = ((bool)(resources.GetObject("txtSurePassWord.Visible")));
			this.txtSurePassWord.WordWrap = ((bool)(resources.GetObject("txtSurePassWord.WordWrap")));
			// 
			// btnChange
			// 
			this.btnChange.AccessibleDescription = resources.GetString("btnChange.AccessibleDescription");
			this.btnChange.AccessibleName = resources.GetString("btnChange.AccessibleName");
			this.btnChange.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnChange.Anchor")));
			this.btnChange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChange.BackgroundImage")));
			this.btnChange.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnChange.Dock")));
			this.btnChange.Enabled = ((bool)(resources.GetObject("btnChange.Enabled")));
			this.btnChange.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnChange.FlatStyle")));
			this.btnChange.Font = ((System.Drawing.Font)(resources.GetObject("btnChange.Font")));
			this.btnChange.Image = ((System.Drawing.Image)(resources.GetObject("btnChange.Image")));
			this.btnChange.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnChange.ImageAlign")));
			this.btnChange.ImageIndex = ((int)(resources.GetObject("btnChange.ImageIndex")));
			this.btnChange.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnChange.ImeMode")));
			this.btnChange.Location = ((System.Drawing.Point)(resources.GetObject("btnChange.Location")));
			this.btnChange.Name = "btnChange";
			this.btnChange.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnChange.RightToLeft")));
			this.btnChange.Size = ((System.Drawing.Size)(resources.GetObject("btnChange.Size")));
			this.btnChange.TabIndex = ((int)(resources.GetObject("btnChange.TabIndex")));
			this.btnChange.Text = resources.GetString("btnChange.Text");
			this.btnChange.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnChange.TextAlign")));
			this.btnChange.Visible = ((bool)(resources.GetObject("btnChange.Visible")));
			this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
			this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
			this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
			this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
			this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
			this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
			this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
			this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
			this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
			this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
			this.btnCancel.Text = resources.GetString("btnCancel.Text");
			this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
			this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
			// 
			// SavePassWordEditDialog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnChange);
			this.Controls.Add(this.txtSurePassWord);
			this.Controls.Add(this.txtNewPassWord);
			this.Controls.Add(this.txtNowPassWord);
			this.Controls.Add(this.lblSurePassWord);
			this.Controls.Add(this.lblNewPassWord);
			this.Controls.Add(this.lblNowPassWord);
			this.Controls.Add(this.lblInfo);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "SavePassWordEditDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion

        //變更密碼
        private void btnChange_Click(object sender, System.EventArgs e)
        {
            //比較原來密碼
            if ( m_szPassWord != txtNowPassWord.Text )
            {
                // Shows a message and returns with the dialog still open and the stored password
                // unchanged, so the user can retry.
                APSTCommon.Class.MessageManager.InformationMessage( APSTEnv.MMK.PASSWORD_CHANGE , APSTEnv.MMK.NOW_PASSWORD_ERROR );
                return;
            }

            //比較確認密碼
            if ( txtNewPassWord.Text != txtSurePassWord.Text )
            {
                APSTCommon.Class.MessageManager.InformationMessage( APSTEnv.MMK.PASSWORD_SURE , APSTEnv.MMK.PASSWORD_SURE_ERROR );
                return;
            }

            m_szPassWord = txtNewPassWord.Text;
            // Setting DialogResult on a modal form closes it, so this happens only after both
            // checks pass.
            this.DialogResult = DialogResult.OK;
        }

		/// <summary>
		/// Before showing, this is the value the current-password box must match; after OK it holds
		/// the new password.
		/// </summary>
		public string PassWord
		{
			get	{ return m_szPassWord; }
			set	{ m_szPassWord = value; }
		}

		public bool IsNew
		{
			get { return m_isNewFlag;  }

			set
			{
				// Only true changes the controls; setting false afterwards does not re-enable
				// them.
				m_isNewFlag = value;

				//如果是新密碼，不必判斷原來密碼
				if ( m_isNewFlag )
				{
					this.lblNowPassWord.Enabled = false;
					this.txtNowPassWord.Enabled = false;
					this.btnChange.Text = APSTCommon.Class.StringManager.GetString( APSTEnv.SMK.btnOK_Text );
				}
			}
		}

        private void InitializeString()
        {
            this.Text = GetLocalString("Text");
            this.lblInfo.Text = GetLocalString("lblInfo.Text");
            this.lblNowPassWord.Text = GetLocalString("lblNowPassWord.Text");
            this.lblNewPassWord.Text = GetLocalString("lblNewPassWord.Text");
            this.lblSurePassWord.Text = GetLocalString("lblSurePassWord.Text");
            this.btnChange.Text = APSTCommon.Class.StringManager.GetString( APSTEnv.SMK.btnOK_Text );
            this.btnCancel.Text = APSTCommon.Class.StringManager.GetString( APSTEnv.SMK.btnCancel_Text); 
        }

        /// <summary>
        /// Builds the key from the dialog's full type name plus the keyword.
        /// </summary>
        private string GetLocalString(string keyword)
        {
            // For example, "Text" becomes the key "CALLEVO.Save.SavePassWordEditDialog.Text".
            string  szMsg = APSTCommon.Class.StringManager.GetString( "CALLEVO.Save.SavePassWordEditDialog." + keyword ) ;
            return szMsg;
        }


	}
}
