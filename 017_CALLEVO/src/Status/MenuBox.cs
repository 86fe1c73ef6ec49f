/*
 * Provides a panel of five buttons, each starting an external monitoring or log tool through
 * LibWrap and showing an error message for any nonzero return code. Before launching, every button
 * except the log viewer calls PrepareStatusFunction. That method saves the open project if needed
 * and reloads it into the server, prompting the user and aborting on refusal or failure. The
 * control casts Parent to StatusMain and Parent.Parent to MainForm, so it must sit inside a
 * StatusMain that itself sits inside a MainForm.
 */
namespace CALLEVO.Status
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using MIBENIXDb;
	using APSTCommon.Class;
	using APSTEnv;

	/// <summary>
	/// MenuBox
	/// </summary>
	public class MenuBox : System.Windows.Forms.UserControl
	{
        private System.Windows.Forms.Button btnStatusMonitor;
        private System.Windows.Forms.Button btnDeviceMonitor;
        private System.Windows.Forms.Button btnSymbolMonitor;
		private System.Windows.Forms.Button btnLogViewer;
        private System.Windows.Forms.Button btnDevAcsLog;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// InitializeString must run after InitializeComponent, because it overwrites the Text
        /// values the designer code loads from resources; reversing the order would leave the
        /// resource captions in place.
        /// </summary>
        public MenuBox()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();
            InitializeString();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MenuBox));
			this.btnStatusMonitor = new System.Windows.Forms.Button();
			this.btnDeviceMonitor = new System.Windows.Forms.Button();
			this.btnSymbolMonitor = new System.Windows.Forms.Button();
			this.btnLogViewer = new System.Windows.Forms.Button();
			this.btnDevAcsLog = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnStatusMonitor
			// 
			this.btnStatusMonitor.AccessibleDescription = resources.GetString("btnStatusMonitor.AccessibleDescription");
			this.btnStatusMonitor.AccessibleName = resources.GetString("btnStatusMonitor.AccessibleName");
			this.btnStatusMonitor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnStatusMonitor.Anchor")));
			this.btnStatusMonitor.BackColor = System.Drawing.SystemColors.Control;
			this.btnStatusMonitor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStatusMonitor.BackgroundImage")));
			this.btnStatusMonitor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnStatusMonitor.Dock")));
			this.btnStatusMonitor.Enabled = ((bool)(resources.GetObject("btnStatusMonitor.Enabled")));
			this.btnStatusMonitor.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnStatusMonitor.FlatStyle")));
			this.btnStatusMonitor.Font = ((System.Drawing.Font)(resources.GetObject("btnStatusMonitor.Font")));
			this.btnStatusMonitor.Image = ((System.Drawing.Image)(resources.GetObject("btnStatusMonitor.Image")));
			this.btnStatusMonitor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStatusMonitor.ImageAlign")));
			this.btnStatusMonitor.ImageIndex = ((int)(resources.GetObject("btnStatusMonitor.ImageIndex")));
			this.btnStatusMonitor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnStatusMonitor.ImeMode")));
			this.btnStatusMonitor.Location = ((System.Drawing.Point)(resources.GetObject("btnStatusMonitor.Location")));
			this.btnStatusMonitor.Name = "btnStatusMonitor";
			this.btnStatusMonitor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnStatusMonitor.RightToLeft")));
			this.btnStatusMonitor.Size = ((System.Drawing.Size)(resources.GetObject("btnStatusMonitor.Size")));
			this.btnStatusMonitor.TabIndex = ((int)(resources.GetObject("btnStatusMonitor.TabIndex")));
			this.btnStatusMonitor.Text = resources.GetString("btnStatusMonitor.Text");
			this.btnStatusMonitor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStatusMonitor.TextAlign")));
			this.btnStatusMonitor.Visible = ((bool)(resources.GetObject("btnStatusMonitor.Visible")));
			this.btnStatusMonitor.Click += new System.EventHandler(this.btnStatusMonitor_Click);
			// 
			// btnDeviceMonitor
			// 
			this.btnDeviceMonitor.AccessibleDescription = resources.GetString("btnDeviceMonitor.AccessibleDescription");
			this.btnDeviceMonitor.AccessibleName = resources.GetString("btnDeviceMonitor.AccessibleName");
			this.btnDeviceMonitor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDeviceMonitor.Anchor")));
			this.btnDeviceMonitor.BackColor = System.Drawing.SystemColors.Control;
			this.btnDeviceMonitor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeviceMonitor.BackgroundImage")));
			this.btnDeviceMonitor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDeviceMonitor.Dock")));
			this.btnDeviceMonitor.Enabled = ((bool)(resources.GetObject("btnDeviceMonitor.Enabled")));
			this.btnDeviceMonitor.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnDeviceMonitor.FlatStyle")));
			this.btnDeviceMonitor.Font = ((System.Drawing.Font)(resources.GetObject("btnDeviceMonitor.Font")));
			this.btnDeviceMonitor.Image = ((System.Drawing.Image)(resources.GetObject("btnDeviceMonitor.Image")));
			this.btnDeviceMonitor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDeviceMonitor.ImageAlign")));
			this.btnDeviceMonitor.ImageIndex = ((int)(resources.GetObject("btnDeviceMonitor.ImageIndex")));
			this.btnDeviceMonitor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDeviceMonitor.ImeMode")));
			this.btnDeviceMonitor.Location = ((System.Drawing.Point)(resources.GetObject("btnDeviceMonitor.Location")));
			this.btnDeviceMonitor.Name = "btnDeviceMonitor";
			this.btnDeviceMonitor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDeviceMonitor.RightToLeft")));
			this.btnDeviceMonitor.Size = ((System.Drawing.Size)(resources.GetObject("btnDeviceMonitor.Size")));
			this.btnDeviceMonitor.TabIndex = ((int)(resources.GetObject("btnDeviceMonitor.TabIndex")));
			this.btnDeviceMonitor.Text = resources.GetString("btnDeviceMonitor.Text");
			this.btnDeviceMonitor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDeviceMonitor.TextAlign")));
			this.btnDeviceMonitor.Visible = ((bool)(resources.GetObject("btnDeviceMonitor.Visible")));
			this.btnDeviceMonitor.Click += new System.EventHandler(this.btnDeviceMonitor_Click);
			// 
			// btnSymbolMonitor
			// 
			this.btnSymbolMonitor.AccessibleDescription = resources.GetString("btnSymbolMonitor.AccessibleDescription");
			this.btnSymbolMonitor.AccessibleName = resources.GetString("btnSymbolMonitor.AccessibleName");
			this.btnSymbolMonitor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSymbolMonitor.Anchor")));
			this.btnSymbolMonitor.BackColor = System.Drawing.SystemColors.Control;
			this.btnSymbolMonitor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSymbolMonitor.BackgroundImage")));
			this.btnSymbolMonitor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSymbolMonitor.Dock")));
			this.btnSymbolMonitor.Enabled = ((bool)(resources.GetObject("btnSymbolMonitor.Enabled")));
			this.btnSymbolMonitor.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSymbolMonitor.FlatStyle")));
			this.btnSymbolMonitor.Font = ((System.Drawing.Font)(resources.GetObject("btnSymbolMonitor.Font")));
			this.btnSymbolMonitor.Image = ((System.Drawing.Image)(resources.GetObject("btnSymbolMonitor.Image")));
			this.btnSymbolMonitor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSymbolMonitor.ImageAlign")));
			this.btnSymbolMonitor.ImageIndex = ((int)(resources.GetObject("btnSymbolMonitor.ImageIndex")));
			this.btnSymbolMonitor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSymbolMonitor.ImeMode")));
			this.btnSymbolMonitor.Location = ((System.Drawing.Point)(resources.GetObject("btnSymbolMonitor.Location")));
			this.btnSymbolMonitor.Name = "btnSymbolMonitor";
			this.btnSymbolMonitor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSymbolMonitor.RightToLeft")));
			this.btnSymbolMonitor.Size = ((System.Drawing.Size)(resources.GetObject("btnSymbolMonitor.Size")));
			this.btnSymbolMonitor.TabIndex = ((int)(resources.GetObject("btnSymbolMonitor.TabIndex")));
			this.btnSymbolMonitor.Text = resources.GetString("btnSymbolMonitor.Text");
			this.btnSymbolMonitor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSymbolMonitor.TextAlign")));
			this.btnSymbolMonitor.Visible = ((bool)(resources.GetObject("btnSymbolMonitor.Visible")));
			this.btnSymbolMonitor.Click += new System.EventHandler(this.btnSymbolMonitor_Click);
			// 
			// btnLogViewer
			// 
			this.btnLogViewer.AccessibleDescription = resources.GetString("btnLogViewer.AccessibleDescription");
			this.btnLogViewer.AccessibleName = resources.GetString("btnLogViewer.AccessibleName");
			this.btnLogViewer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnLogViewer.Anchor")));
			this.btnLogViewer.BackColor = System.Drawing.SystemColors.Control;
			this.btnLogViewer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLogViewer.BackgroundImage")));
			this.btnLogViewer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnLogViewer.Dock")));
			this.btnLogViewer.Enabled = ((bool)(resources.GetObject("btnLogViewer.Enabled")));
			this.btnLogViewer.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnLogViewer.FlatStyle")));
			this.btnLogViewer.Font = ((System.Drawing.Font)(resources.GetObject("btnLogViewer.Font")));
			this.btnLogViewer.Image = ((System.Drawing.Image)(resources.GetObject("btnLogViewer.Image")));
			this.btnLogViewer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnLogViewer.ImageAlign")));
			this.btnLogViewer.ImageIndex = ((int)(resources.GetObject("btnLogViewer.ImageIndex")));
			this.btnLogViewer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnLogViewer.ImeMode")));
			this.btnLogViewer.Location = ((System.Drawing.Point)(resources.GetObject("btnLogViewer.Location")));
			this.btnLogViewer.Name = "btnLogViewer";
			this.btnLogViewer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnLogViewer.RightToLeft")));
			this.btnLogViewer.Size = ((System.Drawing.Size)(resources.GetObject("btnLogViewer.Size")));
			this.btnLogViewer.TabIndex = ((int)(resources.GetObject("btnLogViewer.TabIndex")));
			this.btnLogViewer.Text = resources.GetString("btnLogViewer.Text");
			this.btnLogViewer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnLogViewer.TextAlign")));
			this.btnLogViewer.Visible = ((bool)(resources.GetObject("btnLogViewer.Visible")));
			this.btnLogViewer.Click += new System.EventHandler(this.btnLogViewer_Click);
			// 
			// btnDevAcsLog
			// 
			this.btnDevAcsLog.AccessibleDescription = resources.GetString("btnDevAcsLog.AccessibleDescription");
			this.btnDevAcsLog.AccessibleName = resources.GetString("btnDevAcsLog.AccessibleName");
			this.btnDevAcsLog.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDevAcsLog.Anchor")));
			this.btnDevAcsLog.BackColor = System.Drawing.SystemColors.Control;
			this.btnDevAcsLog.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDevAcsLog.BackgroundImage")));
			this.btnDevAcsLog.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDevAcsLog.Dock")));
			this.btnDevAcsLog.Enabled = ((bool)(resources.GetObject("btnDevAcsLog.Enabled")));
			this.btnDevAcsLog.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnDevAcsLog.FlatStyle")));
			this.btnDevAcsLog.Font = ((System.Drawing.Font)(resources.GetObject("btnDevAcsLog.Font")));
			this.btnDevAcsLog.Image = ((System.Drawing.Image)(resources.GetObject("btnDevAcsLog.Image")));
			this.btnDevAcsLog.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDevAcsLog.ImageAlign")));
			this.btnDevAcsLog.ImageIndex = ((int)(resources.GetObject("btnDevAcsLog.ImageIndex")));
			this.btnDevAcsLog.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDevAcsLog.ImeMode")));
			this.btnDevAcsLog.Location = ((System.Drawing.Point)(resources.GetObject("btnDevAcsLog.Location")));
			this.btnDevAcsLog.Name = "btnDevAcsLog";
			this.btnDevAcsLog.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDevAcsLog.RightToLeft")));
			this.btnDevAcsLog.Size = ((System.Drawing.Size)(resources.GetObject("btnDevAcsLog.Size")));
			this.btnDevAcsLog.TabIndex = ((int)(resources.GetObject("btnDevAcsLog.TabIndex")));
			this.btnDevAcsLog.Text = resources.GetString("btnDevAcsLog.Text");
			this.btnDevAcsLog.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDevAcsLog.TextAlign")));
			this.btnDevAcsLog.Visible = ((bool)(resources.GetObject("btnDevAcsLog.Visible")));
			this.btnDevAcsLog.Click += new System.EventHandler(this.btnDevAcsLog_Click);
			// 
			// MenuBox
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.ControlDark;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.btnDevAcsLog);
			this.Controls.Add(this.btnLogViewer);
			this.Controls.Add(this.btnSymbolMonitor);
			this.Controls.Add(this.btnDeviceMonitor);
			this.Controls.Add(this.btnStatusMonitor);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MenuBox";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
		}
		#endregion

        private void InitializeString()
        {
            this.btnStatusMonitor.Text = GetLocalString("btnStatusMonitor.Text");
            this.btnDeviceMonitor.Text = GetLocalString("btnDeviceMonitor.Text");
            this.btnSymbolMonitor.Text = GetLocalString("btnSymbolMonitor.Text");
            this.btnLogViewer.Text = GetLocalString("btnLogViewer.Text");
            this.btnDevAcsLog.Text = GetLocalString("btnDevAcsLog.Text");
        }

        /// <summary>
        /// Prefixes the keyword with "APST.Status.MenuBox." before the lookup, so
        /// "btnLogViewer.Text" becomes "APST.Status.MenuBox.btnLogViewer.Text".
        /// </summary>
        private string GetLocalString(string keyword)
        {
            string local_asa_string;

            // Local String Access
            local_asa_string = StringManager.GetString("APST.Status.MenuBox."+keyword);

            return local_asa_string;
        }

        /// <summary>
        /// Returns true only when the user accepted any prompt, any save succeeded and any load
        /// returned 0. The title key supplies both the prompt's title and the caption text passed
        /// to it. On success it resets the parent StatusMain; on any false return the screen is
        /// left untouched.
        /// </summary>
        private bool PrepareStatusFunction(KeyString dialog_title_key_string)
        {
            int pro_server_build_no = 0;
            string open_file_path;

            // An empty open file name means the project has no file yet, so it is saved with
            // Save(true, true) before loading; the edited branch below uses Save(false, true)
            // instead.
            if (TableManager.MIBENIXTables.OpenFileName() == "")
            {
                // popup dialog box that ask do you want to save file.
                if (MessageManager.YesNoMessage(dialog_title_key_string,
                                                MMK.SHOW_MIBENIX_FILE_NOT_SAVING_BECAUSEOF_RELOADING_TO_PROSERVER,
                                                StringManager.GetString(dialog_title_key_string)))
                {
                    // success to save file
                    if (!((MainForm)this.Parent.Parent).Save(true, true))
                    {
                        return false;
                    }

                    // update main form name
                    ((MainForm)this.Parent.Parent).TitleOpenFileNameUpdate();

                    // load file to server(memory)
                    open_file_path = TableManager.MIBENIXTables.OpenFilePath();
                    // Any nonzero result from the load call counts as failure, and no further
                    // message is shown here.
                    if (LibWrap.EasyLoadNetworkProjectWithErrorMessageW(open_file_path) != 0)
                    {
                        return false;
                    }
                }
                else
                {
                    // cancel
                    return false;
                }
            }
            else if (((INPJ)TableManager.MIBENIXTables).IsEdit())
            {
                if (MessageManager.YesNoMessage(dialog_title_key_string,
                                                MMK.SHOW_MIBENIX_FILE_NOT_SAVING_BECAUSEOF_RELOADING_TO_PROSERVER,
                                                StringManager.GetString(dialog_title_key_string)))
                {
                    // success to save file
                    if (!((MainForm)this.Parent.Parent).Save(false, true))
                    {
                        return false;
                    }

                    // update main form name
                    ((MainForm)this.Parent.Parent).TitleOpenFileNameUpdate();

                    // load file to server(memory)
                    open_file_path = TableManager.MIBENIXTables.OpenFilePath();
                    if (LibWrap.EasyLoadNetworkProjectWithErrorMessageW(open_file_path) != 0)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Reached when a file is open and not edited; the project is reloaded only if the
                // server's state differs from the local one.
                int monitor_build_no;
                string server_mibenix_file = "";
                bool version_mismatch=false;

                monitor_build_no = T_MibenixLog.GetLastMibenixBuildNumber();

                // The return value of IsProServerRunning is stored in version_mismatch, and the
                // call also fills in the server's file name and build number through its ref
                // arguments.
                version_mismatch = UnManageDLLCaller.IsProServerRunning(ref server_mibenix_file, ref pro_server_build_no);

                // A prompt is needed when the call returned false, when the server's file differs
                // from APSTManager.MibenixFile ignoring case, or when the build numbers differ.
                // For example, matching files with server build 12 and local build 13 still
                // prompt.
                if (!version_mismatch
                ||  string.Compare(server_mibenix_file, APSTManager.MibenixFile, true) != 0
                ||  pro_server_build_no != monitor_build_no)
                {
                    KeyStringWithArg message_title;

                    // When the call returned true, the prompt uses LOADING_BEFORE_IT_EXECUTES;
                    // when it returned false, it uses STARTING_BEFORE_IT_EXECUTES.
                    if (version_mismatch)
                    {
                        message_title = MMK.LOADING_BEFORE_IT_EXECUTES;
                    }
                    else
                    {
                        message_title = MMK.STARTING_BEFORE_IT_EXECUTES;
                    }

                    if (MessageManager.YesNoMessage(dialog_title_key_string,
                                                    message_title,
                                                    StringManager.GetString(dialog_title_key_string)))
                    {
                        // load file to server(memory)
                        open_file_path = TableManager.MIBENIXTables.OpenFilePath();
                        if (LibWrap.EasyLoadNetworkProjectWithErrorMessageW(open_file_path) != 0)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            // Prepare back screen
            ((StatusMain)this.Parent).Reset();

            return true;
        }

        /// <summary>
        /// Each launcher follows the same order: prepare the project, start the tool, report a
        /// nonzero code, then reset the parent screen. If preparation fails, it returns at once and
        /// the reset is skipped.
        /// </summary>
        private void btnStatusMonitor_Click(object sender, System.EventArgs e)
        {
            int ret_val;

            if (!PrepareStatusFunction(SMK.APST_Status_MenuBox_btnStatusMonitor_Text))
            {
                return;
            }

            ret_val = LibWrap.EasyForkStsMon();
            if (ret_val != 0)
            {
                MessageManager.ProEasyErrorMessage(SMK.APST_Status_MenuBox_btnStatusMonitor_Text, ret_val);
            }

            // Only this handler checks Parent for null before resetting; the other handlers cast
            // it directly.
            if (this.Parent != null)
            {
                ((StatusMain)this.Parent).Reset();
            }
        }

        private void btnDeviceMonitor_Click(object sender, System.EventArgs e)
        {
            int ret_val;

            if (!PrepareStatusFunction(SMK.APST_Status_MenuBox_btnDeviceMonitor_Text))
            {
                return;
            }

            // Passes an empty argument; DeviceMonitor below passes one supplied by its caller.
            ret_val = LibWrap.EasyForkDevMonW("");
            if (ret_val != 0)
            {
                MessageManager.ProEasyErrorMessage(SMK.APST_Status_MenuBox_btnDeviceMonitor_Text, ret_val);
            }

            // Prepare back screen
            ((StatusMain)(this.Parent)).Reset();
        }

        /// <summary>
        /// Same flow as the device monitor button, but with a caller-supplied parameter and the
        /// error overload that takes this control. No reset follows the launch.
        /// </summary>
        internal void DeviceMonitor(string monitro_parameter)
        {
            int ret_val;

            if (!PrepareStatusFunction(SMK.APST_Status_MenuBox_btnDeviceMonitor_Text))
            {
                return;
            }

            ret_val = LibWrap.EasyForkDevMonW(monitro_parameter);
            if (ret_val != 0)
            {
                MessageManager.ProEasyErrorMessage(this, SMK.APST_Status_MenuBox_btnDeviceMonitor_Text, ret_val);
            }
        }

        private void btnSymbolMonitor_Click(object sender, System.EventArgs e)
        {
            int ret_val;

            if (!PrepareStatusFunction(SMK.APST_Status_MenuBox_btnSymbolMonitor_Text))
            {
                return;
            }

            ret_val = LibWrap.EasyForkSymMonW("");
            if (ret_val != 0)
            {
                MessageManager.ProEasyErrorMessage(SMK.APST_Status_MenuBox_btnSymbolMonitor_Text, ret_val);
            }

            // Prepare back screen
            ((StatusMain)(this.Parent)).Reset();
        }

        /// <summary>
        /// Starts the log viewer without calling PrepareStatusFunction, so no save, load or prompt
        /// happens first. The reset still runs whether or not the launch succeeded.
        /// </summary>
        private void btnLogViewer_Click(object sender, System.EventArgs e)
        {
            int ret_val;

            ret_val = LibWrap.EasyForkLogViewer();
            if (ret_val != 0)
            {
                MessageManager.ProEasyErrorMessage(SMK.APST_Status_MenuBox_btnLogViewer_Text, ret_val);
            }


            // Prepare back screen
            ((StatusMain)(this.Parent)).Reset();
        }

        /// <summary>
        /// Follows the shared launcher order, with the device access log tool as the target.
        /// </summary>
        private void btnDevAcsLog_Click(object sender, System.EventArgs e)
        {
            int ret_val;

            if(!PrepareStatusFunction(SMK.APST_Status_MenuBox_btnDevAcsLog_Text))
            {
                return;
            }

            ret_val = LibWrap.EasyForkDevAcsLog();
            if (ret_val != 0)
            {
                MessageManager.ProEasyErrorMessage(SMK.APST_Status_MenuBox_btnDevAcsLog_Text, ret_val);
            }

            // Prepare back screen
            ((StatusMain)(this.Parent)).Reset();
        }

    }
}
