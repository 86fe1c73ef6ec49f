/*
 * A panel of save controls backed by one T_ProjectCommon object: a Save button, a Save-and-Reload
 * button, a backup check box, a password check box and a password edit button. The constructor
 * first builds the controls and sets their text, then points m_db at the first ProjectCommon row
 * through Reset, and only then binds the check boxes and button to m_db's properties. Save raises
 * SaveRequest, while Save-and-Reload saves through the parent SaveMain first and raises
 * ReloadRequest only if that succeeds. Password changes go through modal dialogs that write into
 * m_db and then resume the bindings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using APSTCommon.Class;
using APSTCommon.Interface;
using APSTEnv;

namespace CALLEVO.Save
{
	/// <summary>
	/// Offers no clipboard or undo support: every Can method returns false and every edit action
	/// does nothing.
	/// </summary>
	public class MenuBox : UserControl , IEditOperate
	{
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.CheckBox chkBackFile;
		private System.Windows.Forms.CheckBox chkPassWord;
		private System.Windows.Forms.Button btnPassWord;

        #region Event

        #region Delegate

        private EventHandler m_saveRequest;
        private EventHandler m_reloadRequest;

        #endregion

        #region Event method

        public event EventHandler SaveRequest
        {
            add
            {
                m_saveRequest += value;
            }
            remove
            {
                m_saveRequest -= value;
            }
        }

        public event EventHandler ReloadRequest
        {
            add
            {
                m_reloadRequest += value;
            }
            remove
            {
                m_reloadRequest -= value;
            }
        }

        #endregion

        #endregion

        #region Property

        /// <summary>
        /// Shared source for all three data bindings and for PassWord, IsBackUp and the dialogs;
        /// its Row is set only by Reset.
        /// </summary>
        T_ProjectCommon m_db = new T_ProjectCommon();
        private System.Windows.Forms.Button btnSaveAndReload;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Reads the check box itself rather than m_db, so it reflects what is on screen.
        /// </summary>
        public bool IsPassWordInput
		{
			get
			{
				return chkPassWord.Checked;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string PassWord
		{
			get
			{
				return m_db.MibenixSavePassword;
			}
			set
			{
				// Assigning the password it already holds skips the write to m_db.
				if ( m_db.MibenixSavePassword != value )
				{
					m_db.MibenixSavePassword = value;
				}
			}
		}

		public bool IsBackUp
		{
			get
			{
                return m_db.BackUP;
			}
		}

        #endregion

        #region Constructor

        public MenuBox()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			// Initialize
			InitializeString();
			// Initialize
			InitializeControls();
			// データバインディングの初期化
			InitializeDataBindings();
		}

		#endregion

		#region Method
		#region IEditOperate メンバ

		public bool CanCopy()
		{
			return false;
		}

		public bool CanCut()
		{
			// Cut follows whatever CanCopy answers.
			return this.CanCopy();
		}

		public bool CanPaste()
		{
			return false;
		}

		public bool CanUndo()
		{
			return false;
		}

		public bool CanRedo()
		{
			return false;
		}

		public void ResumeBinding()
		{
            // Resumes only while m_db has a row that still belongs to a table; with no row yet, or
            // a Detached row, it does nothing.
            if (m_db.Row != null && m_db.Row.RowState != System.Data.DataRowState.Detached)
            {
                ControlManager.ResumeBinding(this);
            }
		}

		public void Reset()
		{
			// Runs only when the tables are initialized and ProjectCommon has at least one row;
			// otherwise m_db.Row keeps its previous value.
			if ( TableManager.IsInitialized && TableManager.MIBENIXTables.ProjectCommon.Rows.Count > 0 )
			{
                m_db.Row = TableManager.MIBENIXTables.ProjectCommon.Rows[0];
			}
		}

		public void Copy()
		{
		}

		public void Cut()
		{
		}

		public void Paste()
		{
		}

		public void Undo()
		{
		}

		public void Redo()
		{
		}

		#endregion


        #region Windows フォーム デザイナで生成されたコード 
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Each binding is cleared before the components are disposed, and each null
                    // check guards a control that was never created.
                    if (chkBackFile != null) { chkBackFile.DataBindings.Clear(); }
                    if (chkPassWord != null) { chkPassWord.DataBindings.Clear(); }
                    if (btnPassWord != null) { btnPassWord.DataBindings.Clear(); }
                }
                catch (Exception)
                {
                    // 初期化でエラーが出るのでcatchにいれる
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容は、 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuBox));
            this.btnSave = new System.Windows.Forms.Button();

            this.chkBackFile = new System.Windows.Forms.CheckBox();

            this.chkPassWord = new System.Windows.Forms.CheckBox();

            this.btnPassWord = new System.Windows.Forms.Button();

            this.btnSaveAndReload = new System.Windows.Forms.Button();

            this.SuspendLayout();

            resources.ApplyResources(this.btnSave, "btnSave");

            this.btnSave.BackColor = System.Drawing.SystemColors.Control;

            this.btnSave.BackgroundImage = ((Image)(resources.GetObject("btnSave.BackgroundImage")));

            this.btnSave.Name = "btnSave";

            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

            resources.ApplyResources(this.chkBackFile, "chkBackFile");

            this.chkBackFile.BackgroundImage = ((Image)(resources.GetObject("chkBackFile.BackgroundImage")));

            this.chkBackFile.Name = "chkBackFile";

            resources.ApplyResources(this.chkPassWord, "chkPassWord");

            this.chkPassWord.BackgroundImage = ((Image)(resources.GetObject("chkPassWord.BackgroundImage")));

            this.chkPassWord.Name = "chkPassWord";

            this.chkPassWord.CheckStateChanged += new System.EventHandler(this.chkPassWord_CheckStateChanged);

            resources.ApplyResources(this.btnPassWord, "btnPassWord");

            this.btnPassWord.BackColor = System.Drawing.SystemColors.Control;

            this.btnPassWord.BackgroundImage = ((Image)(resources.GetObject("btnPassWord.BackgroundImage")));

            this.btnPassWord.Name = "btnPassWord";

            this.btnPassWord.Click += new System.EventHandler(this.btnPassWord_Click);

            resources.ApplyResources(this.btnSaveAndReload, "btnSaveAndReload");

            this.btnSaveAndReload.BackColor = System.Drawing.SystemColors.Control;

            this.btnSaveAndReload.BackgroundImage = ((Image)(resources.GetObject("btnSaveAndReload.BackgroundImage")));

            this.btnSaveAndReload.Name = "btnSaveAndReload";

            this.btnSaveAndReload.Click += new System.EventHandler(this.btnSaveAndReload_Click);

            resources.ApplyResources(this, "$this");

            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));

            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));

            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));

            this.BackColor = System.Drawing.SystemColors.ControlDark;

            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));

            this.Controls.Add(this.btnSaveAndReload);

            this.Controls.Add(this.btnPassWord);

            this.Controls.Add(this.chkPassWord);

            this.Controls.Add(this.chkBackFile);

            this.Controls.Add(this.btnSave);

            this.Name = "MenuBox";

            this.ResumeLayout(false);

		}
		#endregion

		#region ControlEvent
		private void btnSave_Click(object sender, EventArgs e)
		{
            // Only raises SaveRequest with this control as sender; the saving itself is left to
            // subscribers.
            if (m_saveRequest != null) { m_saveRequest(this, e); }
			this.btnSave.Focus();
		}

		private void btnPassWord_Click(object sender, EventArgs e)
		{
			SavePassWordEditDialog dlg = new SavePassWordEditDialog();
			// The dialog starts with the current password, and only an OK result writes the new
			// one back.
			dlg.PassWord = m_db.MibenixSavePassword;
			dlg.ShowDialog(this);
            if (dlg.DialogResult == DialogResult.OK)
            {
                m_db.MibenixSavePassword = dlg.PassWord;
                ResumeBinding();
            }
			dlg.Dispose();
		}

		private void chkPassWord_CheckStateChanged(object sender, EventArgs e)
		{
			if ( chkPassWord.CheckState == CheckState.Checked )
			{
				// もしパスワードが無かったら新規入力させる
				if ( m_db.MibenixSavePassword == "" )
				{
					SavePassWordEditDialog dlg = new SavePassWordEditDialog();
					dlg.PassWord = "";
					dlg.IsNew = true;
					dlg.ShowDialog(this);
                    if (dlg.DialogResult == DialogResult.OK)
                    {
                        m_db.MibenixSavePassword = dlg.PassWord;
                        ResumeBinding();
                    }
					dlg.Dispose();
				}
			}
			else
			{
				// Unticking with a stored password needs it confirmed: OK clears it, anything else
				// ticks the box again. That re-entry finds the box Checked and a password present,
				// so no second dialog opens.
				if ( m_db.MibenixSavePassword != "" )
				{
					SavePassWordInputDialog dlg = new SavePassWordInputDialog( true );
					dlg.PassWord = m_db.MibenixSavePassword;
					dlg.ShowDialog(this);
					// パスワード認証成功
					if ( dlg.DialogResult == DialogResult.OK )
					{
						m_db.MibenixSavePassword = "";
					}
					else
					{
						chkPassWord.Checked = true;
					}
					dlg.Dispose();
				}
			}

			// Runs on every path, after whichever dialog was shown.
			ResumeBinding();
		}
        
		private void btnSaveAndReload_Click(object sender, EventArgs e)
		{
            // Requires Parent to be a SaveMain and Parent.Parent a MainForm, or the casts throw.
            // If Save returns false, the title is left alone and ReloadRequest is not raised.
            if (!((SaveMain)this.Parent).Save(false, false)) { return; }
            ((MainForm)this.Parent.Parent).TitleOpenFileNameUpdate();
            // Unlike SaveRequest, this passes the clicked button as sender.
            if (m_reloadRequest != null) { m_reloadRequest(sender, e); }
		}
		#endregion

		/// <summary>
		/// Control情報の初期化
		/// </summary>
		private void InitializeControls()
		{
			// データベースコントロールの初期化
			Reset();
		}

		/// <summary>
		/// 文字列の初期化
		/// </summary>
        private void InitializeString()
        {
            this.btnSave.Text = StringManager.GetString(SMK.SAVE);
            this.btnSaveAndReload.Text = StringManager.GetString(SMK.CALLEVO_Save_MenuBox_btnSaveAndReload);
            this.chkBackFile.Text = this.GetLocalString("chkBackFile.Text");
            this.chkPassWord.Text = this.GetLocalString("chkPassWord.Text");
            this.btnPassWord.Text = this.GetLocalString("btnPassWord.Text");

        }

		/// <summary>
		/// クラス内の文字列取得
		/// </summary>
		/// <param name="keyword"></param>
		/// <returns></returns>
		private string GetLocalString(string keyword)
		{
			// For example, "chkBackFile.Text" becomes "CALLEVO.Save.MenuBox.chkBackFile.Text".
			string rtn = StringManager.GetString("CALLEVO.Save.MenuBox." + keyword);
			return rtn;
		}

		/// <summary>
		/// データバインドを行う。
		/// </summary>
		private void InitializeDataBindings()
		{
			// Binds by property name, so BackUP, IsExistMibenixPassWord and CanMibenixPassWordEdit
			// must exist on T_ProjectCommon. Edit permission drives the button's Enabled state.
			chkBackFile.DataBindings.Add("Checked", m_db, "BackUP");
			chkPassWord.DataBindings.Add("Checked", m_db, "IsExistMibenixPassWord");
			btnPassWord.DataBindings.Add("Enabled", m_db, "CanMibenixPassWordEdit");
		}
		#endregion
	}
}
