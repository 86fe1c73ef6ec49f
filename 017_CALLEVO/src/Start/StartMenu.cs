/*
 * A start-menu user control offering two groups of entries, with an HTML pane that shows help for
 * whichever control the mouse enters. Each wizard button runs a ThemaManager wizard and raises
 * WizardExecute only when that wizard returns true. Each program label opens a modal InfoDialog
 * filled with RTF text read from a file under the startup path. The constructor lays out the
 * designer controls, replaces their text with localized strings, then shows the ProServer page.
 * Reset lets a caller switch the info label according to whether the NodeProperty table has rows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.IO;

using APSTTools.Thema;

using APSTEnv;


using APSTLw;

using APSTCommon.Class;

using APSTCommon.Controls;

namespace CALLEVO.Start
{
	/// <summary>
	/// スタートメニューフォームのクラス
	/// プロスタジオを立ちあげると最初に現れるフォーム
	/// EasyInstallタブとして使用する
	/// </summary>
	public class StartMenu : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// EasyInstall終了通知イベント
		/// </summary>
		public event EventHandler WizardExecute;

		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel pnlMessage;
		/// <summary>
		/// Full path of the HTML file most recently handed to the display pane.
		/// </summary>
		private string BrowseInfo = null;
		private System.Windows.Forms.GroupBox gbEasy;
		private System.Windows.Forms.Button btnReport;
		private System.Windows.Forms.Button btnRecipe;
		private System.Windows.Forms.Button btnLogging;
		private System.Windows.Forms.Button btnMail;
		private System.Windows.Forms.GroupBox gbProgram;
		private System.Windows.Forms.Label lblCommunication;
		private System.Windows.Forms.Label lblWatch;
		private System.Windows.Forms.Label lblApplication;
		private System.Windows.Forms.Label lblDebug;
		private System.Windows.Forms.Button btnGuid;
		private APSTCommon.Controls.DsplayHtml dsplayHtml1;

		/// <summary>
		/// ProserverMessage shows its default page only while this is null.
		/// </summary>
		private string proserver_msg = null;

		private static APSTLw.Lw lw = new APSTLw.Lw( "StartMenu" );

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public StartMenu()
		{
			InitializeComponent();
			// Must run after InitializeComponent, which creates the controls, so that the
			// localized strings overwrite the text loaded from resources.
			InitializeString();
			InitializeControls();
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
		 
		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナサポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StartMenu));
			this.lblInfo = new System.Windows.Forms.Label();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.btnGuid = new System.Windows.Forms.Button();
			this.gbProgram = new System.Windows.Forms.GroupBox();
			this.lblDebug = new System.Windows.Forms.Label();
			this.lblApplication = new System.Windows.Forms.Label();
			this.lblWatch = new System.Windows.Forms.Label();
			this.lblCommunication = new System.Windows.Forms.Label();
			this.gbEasy = new System.Windows.Forms.GroupBox();
			this.btnMail = new System.Windows.Forms.Button();
			this.btnLogging = new System.Windows.Forms.Button();
			this.btnRecipe = new System.Windows.Forms.Button();
			this.btnReport = new System.Windows.Forms.Button();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnlMessage = new System.Windows.Forms.Panel();
			this.dsplayHtml1 = new APSTCommon.Controls.DsplayHtml();
			this.pnlMain.SuspendLayout();
			this.gbProgram.SuspendLayout();
			this.gbEasy.SuspendLayout();
			this.pnlMessage.SuspendLayout();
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
			this.lblInfo.MouseHover += new System.EventHandler(this.ProserverMessage);
			// 
			// pnlMain
			// 
			this.pnlMain.AccessibleDescription = resources.GetString("pnlMain.AccessibleDescription");
			this.pnlMain.AccessibleName = resources.GetString("pnlMain.AccessibleName");
			this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlMain.Anchor")));
			this.pnlMain.AutoScroll = ((bool)(resources.GetObject("pnlMain.AutoScroll")));
			this.pnlMain.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlMain.AutoScrollMargin")));
			this.pnlMain.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlMain.AutoScrollMinSize")));
			this.pnlMain.BackColor = System.Drawing.Color.Silver;
			this.pnlMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMain.BackgroundImage")));
			this.pnlMain.Controls.Add(this.btnGuid);
			this.pnlMain.Controls.Add(this.gbProgram);
			this.pnlMain.Controls.Add(this.gbEasy);
			this.pnlMain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlMain.Dock")));
			this.pnlMain.Enabled = ((bool)(resources.GetObject("pnlMain.Enabled")));
			this.pnlMain.Font = ((System.Drawing.Font)(resources.GetObject("pnlMain.Font")));
			this.pnlMain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlMain.ImeMode")));
			this.pnlMain.Location = ((System.Drawing.Point)(resources.GetObject("pnlMain.Location")));
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlMain.RightToLeft")));
			this.pnlMain.Size = ((System.Drawing.Size)(resources.GetObject("pnlMain.Size")));
			this.pnlMain.TabIndex = ((int)(resources.GetObject("pnlMain.TabIndex")));
			this.pnlMain.Text = resources.GetString("pnlMain.Text");
			this.pnlMain.Visible = ((bool)(resources.GetObject("pnlMain.Visible")));
			this.pnlMain.MouseHover += new System.EventHandler(this.ProserverMessage);
			// 
			// btnGuid
			// 
			this.btnGuid.AccessibleDescription = resources.GetString("btnGuid.AccessibleDescription");
			this.btnGuid.AccessibleName = resources.GetString("btnGuid.AccessibleName");
			this.btnGuid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnGuid.Anchor")));
			this.btnGuid.BackColor = System.Drawing.SystemColors.Control;
			this.btnGuid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGuid.BackgroundImage")));
			this.btnGuid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnGuid.Dock")));
			this.btnGuid.Enabled = ((bool)(resources.GetObject("btnGuid.Enabled")));
			this.btnGuid.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnGuid.FlatStyle")));
			this.btnGuid.Font = ((System.Drawing.Font)(resources.GetObject("btnGuid.Font")));
			this.btnGuid.Image = ((System.Drawing.Image)(resources.GetObject("btnGuid.Image")));
			this.btnGuid.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnGuid.ImageAlign")));
			this.btnGuid.ImageIndex = ((int)(resources.GetObject("btnGuid.ImageIndex")));
			this.btnGuid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnGuid.ImeMode")));
			this.btnGuid.Location = ((System.Drawing.Point)(resources.GetObject("btnGuid.Location")));
			this.btnGuid.Name = "btnGuid";
			this.btnGuid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnGuid.RightToLeft")));
			this.btnGuid.Size = ((System.Drawing.Size)(resources.GetObject("btnGuid.Size")));
			this.btnGuid.TabIndex = ((int)(resources.GetObject("btnGuid.TabIndex")));
			this.btnGuid.Text = resources.GetString("btnGuid.Text");
			this.btnGuid.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnGuid.TextAlign")));
			this.btnGuid.Visible = ((bool)(resources.GetObject("btnGuid.Visible")));
			this.btnGuid.Click += new System.EventHandler(this.btnGuid_Click);
			this.btnGuid.MouseEnter += new System.EventHandler(this.ProserverMessage);
			// 
			// gbProgram
			// 
			this.gbProgram.AccessibleDescription = resources.GetString("gbProgram.AccessibleDescription");
			this.gbProgram.AccessibleName = resources.GetString("gbProgram.AccessibleName");
			this.gbProgram.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbProgram.Anchor")));
			this.gbProgram.BackColor = System.Drawing.Color.Silver;
			this.gbProgram.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbProgram.BackgroundImage")));
			this.gbProgram.Controls.Add(this.lblDebug);
			this.gbProgram.Controls.Add(this.lblApplication);
			this.gbProgram.Controls.Add(this.lblWatch);
			this.gbProgram.Controls.Add(this.lblCommunication);
			this.gbProgram.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbProgram.Dock")));
			this.gbProgram.Enabled = ((bool)(resources.GetObject("gbProgram.Enabled")));
			this.gbProgram.Font = ((System.Drawing.Font)(resources.GetObject("gbProgram.Font")));
			this.gbProgram.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbProgram.ImeMode")));
			this.gbProgram.Location = ((System.Drawing.Point)(resources.GetObject("gbProgram.Location")));
			this.gbProgram.Name = "gbProgram";
			this.gbProgram.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbProgram.RightToLeft")));
			this.gbProgram.Size = ((System.Drawing.Size)(resources.GetObject("gbProgram.Size")));
			this.gbProgram.TabIndex = ((int)(resources.GetObject("gbProgram.TabIndex")));
			this.gbProgram.TabStop = false;
			this.gbProgram.Text = resources.GetString("gbProgram.Text");
			this.gbProgram.Visible = ((bool)(resources.GetObject("gbProgram.Visible")));
			// 
			// lblDebug
			// 
			this.lblDebug.AccessibleDescription = resources.GetString("lblDebug.AccessibleDescription");
			this.lblDebug.AccessibleName = resources.GetString("lblDebug.AccessibleName");
			this.lblDebug.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDebug.Anchor")));
			this.lblDebug.AutoSize = ((bool)(resources.GetObject("lblDebug.AutoSize")));
			this.lblDebug.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDebug.Dock")));
			this.lblDebug.Enabled = ((bool)(resources.GetObject("lblDebug.Enabled")));
			this.lblDebug.Font = ((System.Drawing.Font)(resources.GetObject("lblDebug.Font")));
			this.lblDebug.ForeColor = System.Drawing.Color.Green;
			this.lblDebug.Image = ((System.Drawing.Image)(resources.GetObject("lblDebug.Image")));
			this.lblDebug.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDebug.ImageAlign")));
			this.lblDebug.ImageIndex = ((int)(resources.GetObject("lblDebug.ImageIndex")));
			this.lblDebug.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDebug.ImeMode")));
			this.lblDebug.Location = ((System.Drawing.Point)(resources.GetObject("lblDebug.Location")));
			this.lblDebug.Name = "lblDebug";
			this.lblDebug.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDebug.RightToLeft")));
			this.lblDebug.Size = ((System.Drawing.Size)(resources.GetObject("lblDebug.Size")));
			this.lblDebug.TabIndex = ((int)(resources.GetObject("lblDebug.TabIndex")));
			this.lblDebug.Text = resources.GetString("lblDebug.Text");
			this.lblDebug.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDebug.TextAlign")));
			this.lblDebug.Visible = ((bool)(resources.GetObject("lblDebug.Visible")));
			this.lblDebug.Click += new System.EventHandler(this.lblDebug_Click);
			this.lblDebug.MouseEnter += new System.EventHandler(this.DisplayMessage);
			// 
			// lblApplication
			// 
			this.lblApplication.AccessibleDescription = resources.GetString("lblApplication.AccessibleDescription");
			this.lblApplication.AccessibleName = resources.GetString("lblApplication.AccessibleName");
			this.lblApplication.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblApplication.Anchor")));
			this.lblApplication.AutoSize = ((bool)(resources.GetObject("lblApplication.AutoSize")));
			this.lblApplication.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblApplication.Dock")));
			this.lblApplication.Enabled = ((bool)(resources.GetObject("lblApplication.Enabled")));
			this.lblApplication.Font = ((System.Drawing.Font)(resources.GetObject("lblApplication.Font")));
			this.lblApplication.ForeColor = System.Drawing.Color.Green;
			this.lblApplication.Image = ((System.Drawing.Image)(resources.GetObject("lblApplication.Image")));
			this.lblApplication.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblApplication.ImageAlign")));
			this.lblApplication.ImageIndex = ((int)(resources.GetObject("lblApplication.ImageIndex")));
			this.lblApplication.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblApplication.ImeMode")));
			this.lblApplication.Location = ((System.Drawing.Point)(resources.GetObject("lblApplication.Location")));
			this.lblApplication.Name = "lblApplication";
			this.lblApplication.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblApplication.RightToLeft")));
			this.lblApplication.Size = ((System.Drawing.Size)(resources.GetObject("lblApplication.Size")));
			this.lblApplication.TabIndex = ((int)(resources.GetObject("lblApplication.TabIndex")));
			this.lblApplication.Text = resources.GetString("lblApplication.Text");
			this.lblApplication.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblApplication.TextAlign")));
			this.lblApplication.Visible = ((bool)(resources.GetObject("lblApplication.Visible")));
			this.lblApplication.Click += new System.EventHandler(this.lblApplication_Click);
			this.lblApplication.MouseEnter += new System.EventHandler(this.DisplayMessage);
			// 
			// lblWatch
			// 
			this.lblWatch.AccessibleDescription = resources.GetString("lblWatch.AccessibleDescription");
			this.lblWatch.AccessibleName = resources.GetString("lblWatch.AccessibleName");
			this.lblWatch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblWatch.Anchor")));
			this.lblWatch.AutoSize = ((bool)(resources.GetObject("lblWatch.AutoSize")));
			this.lblWatch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblWatch.Dock")));
			this.lblWatch.Enabled = ((bool)(resources.GetObject("lblWatch.Enabled")));
			this.lblWatch.Font = ((System.Drawing.Font)(resources.GetObject("lblWatch.Font")));
			this.lblWatch.ForeColor = System.Drawing.Color.Green;
			this.lblWatch.Image = ((System.Drawing.Image)(resources.GetObject("lblWatch.Image")));
			this.lblWatch.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWatch.ImageAlign")));
			this.lblWatch.ImageIndex = ((int)(resources.GetObject("lblWatch.ImageIndex")));
			this.lblWatch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblWatch.ImeMode")));
			this.lblWatch.Location = ((System.Drawing.Point)(resources.GetObject("lblWatch.Location")));
			this.lblWatch.Name = "lblWatch";
			this.lblWatch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblWatch.RightToLeft")));
			this.lblWatch.Size = ((System.Drawing.Size)(resources.GetObject("lblWatch.Size")));
			this.lblWatch.TabIndex = ((int)(resources.GetObject("lblWatch.TabIndex")));
			this.lblWatch.Text = resources.GetString("lblWatch.Text");
			this.lblWatch.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWatch.TextAlign")));
			this.lblWatch.Visible = ((bool)(resources.GetObject("lblWatch.Visible")));
			this.lblWatch.Click += new System.EventHandler(this.lblWatch_Click);
			this.lblWatch.MouseEnter += new System.EventHandler(this.DisplayMessage);
			// 
			// lblCommunication
			// 
			this.lblCommunication.AccessibleDescription = resources.GetString("lblCommunication.AccessibleDescription");
			this.lblCommunication.AccessibleName = resources.GetString("lblCommunication.AccessibleName");
			this.lblCommunication.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCommunication.Anchor")));
			this.lblCommunication.AutoSize = ((bool)(resources.GetObject("lblCommunication.AutoSize")));
			this.lblCommunication.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCommunication.Dock")));
			this.lblCommunication.Enabled = ((bool)(resources.GetObject("lblCommunication.Enabled")));
			this.lblCommunication.Font = ((System.Drawing.Font)(resources.GetObject("lblCommunication.Font")));
			this.lblCommunication.ForeColor = System.Drawing.Color.Green;
			this.lblCommunication.Image = ((System.Drawing.Image)(resources.GetObject("lblCommunication.Image")));
			this.lblCommunication.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCommunication.ImageAlign")));
			this.lblCommunication.ImageIndex = ((int)(resources.GetObject("lblCommunication.ImageIndex")));
			this.lblCommunication.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCommunication.ImeMode")));
			this.lblCommunication.Location = ((System.Drawing.Point)(resources.GetObject("lblCommunication.Location")));
			this.lblCommunication.Name = "lblCommunication";
			this.lblCommunication.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCommunication.RightToLeft")));
			this.lblCommunication.Size = ((System.Drawing.Size)(resources.GetObject("lblCommunication.Size")));
			this.lblCommunication.TabIndex = ((int)(resources.GetObject("lblCommunication.TabIndex")));
			this.lblCommunication.Text = resources.GetString("lblCommunication.Text");
			this.lblCommunication.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCommunication.TextAlign")));
			this.lblCommunication.Visible = ((bool)(resources.GetObject("lblCommunication.Visible")));
			this.lblCommunication.Click += new System.EventHandler(this.lblCommunication_Click);
			this.lblCommunication.MouseEnter += new System.EventHandler(this.DisplayMessage);
			// 
			// gbEasy
			// 
			this.gbEasy.AccessibleDescription = resources.GetString("gbEasy.AccessibleDescription");
			this.gbEasy.AccessibleName = resources.GetString("gbEasy.AccessibleName");
			this.gbEasy.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbEasy.Anchor")));
			this.gbEasy.BackColor = System.Drawing.Color.Silver;
			this.gbEasy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbEasy.BackgroundImage")));
			this.gbEasy.Controls.Add(this.btnMail);
			this.gbEasy.Controls.Add(this.btnLogging);
			this.gbEasy.Controls.Add(this.btnRecipe);
			this.gbEasy.Controls.Add(this.btnReport);
			this.gbEasy.Controls.Add(this.lblInfo);
			this.gbEasy.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbEasy.Dock")));
			this.gbEasy.Enabled = ((bool)(resources.GetObject("gbEasy.Enabled")));
			this.gbEasy.Font = ((System.Drawing.Font)(resources.GetObject("gbEasy.Font")));
			this.gbEasy.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbEasy.ImeMode")));
			this.gbEasy.Location = ((System.Drawing.Point)(resources.GetObject("gbEasy.Location")));
			this.gbEasy.Name = "gbEasy";
			this.gbEasy.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbEasy.RightToLeft")));
			this.gbEasy.Size = ((System.Drawing.Size)(resources.GetObject("gbEasy.Size")));
			this.gbEasy.TabIndex = ((int)(resources.GetObject("gbEasy.TabIndex")));
			this.gbEasy.TabStop = false;
			this.gbEasy.Text = resources.GetString("gbEasy.Text");
			this.gbEasy.Visible = ((bool)(resources.GetObject("gbEasy.Visible")));
			// 
			// btnMail
			// 
			this.btnMail.AccessibleDescription = resources.GetString("btnMail.AccessibleDescription");
			this.btnMail.AccessibleName = resources.GetString("btnMail.AccessibleName");
			this.btnMail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnMail.Anchor")));
			this.btnMail.BackColor = System.Drawing.SystemColors.Control;
			this.btnMail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMail.BackgroundImage")));
			this.btnMail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnMail.Dock")));
			this.btnMail.Enabled = ((bool)(resources.GetObject("btnMail.Enabled")));
			this.btnMail.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnMail.FlatStyle")));
			this.btnMail.Font = ((System.Drawing.Font)(resources.GetObject("btnMail.Font")));
			this.btnMail.Image = ((System.Drawing.Image)(resources.GetObject("btnMail.Image")));
			this.btnMail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnMail.ImageAlign")));
			this.btnMail.ImageIndex = ((int)(resources.GetObject("btnMail.ImageIndex")));
			this.btnMail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnMail.ImeMode")));
			this.btnMail.Location = ((System.Drawing.Point)(resources.GetObject("btnMail.Location")));
			this.btnMail.Name = "btnMail";
			this.btnMail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnMail.RightToLeft")));
			this.btnMail.Size = ((System.Drawing.Size)(resources.GetObject("btnMail.Size")));
			this.btnMail.TabIndex = ((int)(resources.GetObject("btnMail.TabIndex")));
			this.btnMail.Text = resources.GetString("btnMail.Text");
			this.btnMail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnMail.TextAlign")));
			this.btnMail.Visible = ((bool)(resources.GetObject("btnMail.Visible")));
			this.btnMail.Click += new System.EventHandler(this.btnMail_Click);
			this.btnMail.MouseEnter += new System.EventHandler(this.DisplayMessage);
			// 
			// btnLogging
			// 
			this.btnLogging.AccessibleDescription = resources.GetString("btnLogging.AccessibleDescription");
			this.btnLogging.AccessibleName = resources.GetString("btnLogging.AccessibleName");
			this.btnLogging.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnLogging.Anchor")));
			this.btnLogging.BackColor = System.Drawing.SystemColors.Control;
			this.btnLogging.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLogging.BackgroundImage")));
			this.btnLogging.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnLogging.Dock")));
			this.btnLogging.Enabled = ((bool)(resources.GetObject("btnLogging.Enabled")));
			this.btnLogging.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnLogging.FlatStyle")));
			this.btnLogging.Font = ((System.Drawing.Font)(resources.GetObject("btnLogging.Font")));
			this.btnLogging.Image = ((System.Drawing.Image)(resources.GetObject("btnLogging.Image")));
			this.btnLogging.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnLogging.ImageAlign")));
			this.btnLogging.ImageIndex = ((int)(resources.GetObject("btnLogging.ImageIndex")));
			this.btnLogging.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnLogging.ImeMode")));
			this.btnLogging.Location = ((System.Drawing.Point)(resources.GetObject("btnLogging.Location")));
			this.btnLogging.Name = "btnLogging";
			this.btnLogging.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnLogging.RightToLeft")));
			this.btnLogging.Size = ((System.Drawing.Size)(resources.GetObject("btnLogging.Size")));
			this.btnLogging.TabIndex = ((int)(resources.GetObject("btnLogging.TabIndex")));
			this.btnLogging.Text = resources.GetString("btnLogging.Text");
			this.btnLogging.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnLogging.TextAlign")));
			this.btnLogging.Visible = ((bool)(resources.GetObject("btnLogging.Visible")));
			this.btnLogging.Click += new System.EventHandler(this.btnLogging_Click);
			this.btnLogging.MouseEnter += new System.EventHandler(this.DisplayMessage);
			// 
			// btnRecipe
			// 
			this.btnRecipe.AccessibleDescription = resources.GetString("btnRecipe.AccessibleDescription");
			this.btnRecipe.AccessibleName = resources.GetString("btnRecipe.AccessibleName");
			this.btnRecipe.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRecipe.Anchor")));
			this.btnRecipe.BackColor = System.Drawing.SystemColors.Control;
			this.btnRecipe.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRecipe.BackgroundImage")));
			this.btnRecipe.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRecipe.Dock")));
			this.btnRecipe.Enabled = ((bool)(resources.GetObject("btnRecipe.Enabled")));
			this.btnRecipe.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRecipe.FlatStyle")));
			this.btnRecipe.Font = ((System.Drawing.Font)(resources.GetObject("btnRecipe.Font")));
			this.btnRecipe.Image = ((System.Drawing.Image)(resources.GetObject("btnRecipe.Image")));
			this.btnRecipe.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRecipe.ImageAlign")));
			this.btnRecipe.ImageIndex = ((int)(resources.GetObject("btnRecipe.ImageIndex")));
			this.btnRecipe.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRecipe.ImeMode")));
			this.btnRecipe.Location = ((System.Drawing.Point)(resources.GetObject("btnRecipe.Location")));
			this.btnRecipe.Name = "btnRecipe";
			this.btnRecipe.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRecipe.RightToLeft")));
			this.btnRecipe.Size = ((System.Drawing.Size)(resources.GetObject("btnRecipe.Size")));
			this.btnRecipe.TabIndex = ((int)(resources.GetObject("btnRecipe.TabIndex")));
			this.btnRecipe.Text = resources.GetString("btnRecipe.Text");
			this.btnRecipe.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRecipe.TextAlign")));
			this.btnRecipe.Visible = ((bool)(resources.GetObject("btnRecipe.Visible")));
			this.btnRecipe.Click += new System.EventHandler(this.btnRecipe_Click);
			this.btnRecipe.MouseEnter += new System.EventHandler(this.DisplayMessage);
			// 
			// btnReport
			// 
			this.btnReport.AccessibleDescription = resources.GetString("btnReport.AccessibleDescription");
			this.btnReport.AccessibleName = resources.GetString("btnReport.AccessibleName");
			this.btnReport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnReport.Anchor")));
			this.btnReport.BackColor = System.Drawing.SystemColors.Control;
			this.btnReport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReport.BackgroundImage")));
			this.btnReport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnReport.Dock")));
			this.btnReport.Enabled = ((bool)(resources.GetObject("btnReport.Enabled")));
			this.btnReport.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnReport.FlatStyle")));
			this.btnReport.Font = ((System.Drawing.Font)(resources.GetObject("btnReport.Font")));
			this.btnReport.Image = ((System.Drawing.Image)(resources.GetObject("btnReport.Image")));
			this.btnReport.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnReport.ImageAlign")));
			this.btnReport.ImageIndex = ((int)(resources.GetObject("btnReport.ImageIndex")));
			this.btnReport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnReport.ImeMode")));
			this.btnReport.Location = ((System.Drawing.Point)(resources.GetObject("btnReport.Location")));
			this.btnReport.Name = "btnReport";
			this.btnReport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnReport.RightToLeft")));
			this.btnReport.Size = ((System.Drawing.Size)(resources.GetObject("btnReport.Size")));
			this.btnReport.TabIndex = ((int)(resources.GetObject("btnReport.TabIndex")));
			this.btnReport.Text = resources.GetString("btnReport.Text");
			this.btnReport.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnReport.TextAlign")));
			this.btnReport.Visible = ((bool)(resources.GetObject("btnReport.Visible")));
			this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
			this.btnReport.MouseEnter += new System.EventHandler(this.DisplayMessage);
			// 
			// splitter1
			// 
			this.splitter1.AccessibleDescription = resources.GetString("splitter1.AccessibleDescription");
			this.splitter1.AccessibleName = resources.GetString("splitter1.AccessibleName");
			this.splitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter1.Anchor")));
			this.splitter1.BackColor = System.Drawing.SystemColors.WindowFrame;
			this.splitter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter1.BackgroundImage")));
			this.splitter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter1.Dock")));
			this.splitter1.Enabled = ((bool)(resources.GetObject("splitter1.Enabled")));
			this.splitter1.Font = ((System.Drawing.Font)(resources.GetObject("splitter1.Font")));
			this.splitter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter1.ImeMode")));
			this.splitter1.Location = ((System.Drawing.Point)(resources.GetObject("splitter1.Location")));
			this.splitter1.MinExtra = ((int)(resources.GetObject("splitter1.MinExtra")));
			this.splitter1.MinSize = ((int)(resources.GetObject("splitter1.MinSize")));
			this.splitter1.Name = "splitter1";
			this.splitter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter1.RightToLeft")));
			this.splitter1.Size = ((System.Drawing.Size)(resources.GetObject("splitter1.Size")));
			this.splitter1.TabIndex = ((int)(resources.GetObject("splitter1.TabIndex")));
			this.splitter1.TabStop = false;
			this.splitter1.Visible = ((bool)(resources.GetObject("splitter1.Visible")));
			// 
			// pnlMessage
			// 
			this.pnlMessage.AccessibleDescription = resources.GetString("pnlMessage.AccessibleDescription");
			this.pnlMessage.AccessibleName = resources.GetString("pnlMessage.AccessibleName");
			this.pnlMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlMessage.Anchor")));
			this.pnlMessage.AutoScroll = ((bool)(resources.GetObject("pnlMessage.AutoScroll")));
			this.pnlMessage.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlMessage.AutoScrollMargin")));
			this.pnlMessage.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlMessage.AutoScrollMinSize")));
			this.pnlMessage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMessage.BackgroundImage")));
			this.pnlMessage.Controls.Add(this.dsplayHtml1);
			this.pnlMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlMessage.Dock")));
			this.pnlMessage.Enabled = ((bool)(resources.GetObject("pnlMessage.Enabled")));
			this.pnlMessage.Font = ((System.Drawing.Font)(resources.GetObject("pnlMessage.Font")));
			this.pnlMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlMessage.ImeMode")));
			this.pnlMessage.Location = ((System.Drawing.Point)(resources.GetObject("pnlMessage.Location")));
			this.pnlMessage.Name = "pnlMessage";
			this.pnlMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlMessage.RightToLeft")));
			this.pnlMessage.Size = ((System.Drawing.Size)(resources.GetObject("pnlMessage.Size")));
			this.pnlMessage.TabIndex = ((int)(resources.GetObject("pnlMessage.TabIndex")));
			this.pnlMessage.Text = resources.GetString("pnlMessage.Text");
			this.pnlMessage.Visible = ((bool)(resources.GetObject("pnlMessage.Visible")));
			// 
			// dsplayHtml1
			// 
			this.dsplayHtml1.AccessibleDescription = resources.GetString("dsplayHtml1.AccessibleDescription");
			this.dsplayHtml1.AccessibleName = resources.GetString("dsplayHtml1.AccessibleName");
			this.dsplayHtml1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dsplayHtml1.Anchor")));
			this.dsplayHtml1.AutoScroll = ((bool)(resources.GetObject("dsplayHtml1.AutoScroll")));
			this.dsplayHtml1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("dsplayHtml1.AutoScrollMargin")));
			this.dsplayHtml1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("dsplayHtml1.AutoScrollMinSize")));
			this.dsplayHtml1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dsplayHtml1.BackgroundImage")));
			this.dsplayHtml1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dsplayHtml1.Dock")));
			this.dsplayHtml1.Enabled = ((bool)(resources.GetObject("dsplayHtml1.Enabled")));
			this.dsplayHtml1.Font = ((System.Drawing.Font)(resources.GetObject("dsplayHtml1.Font")));
			this.dsplayHtml1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dsplayHtml1.ImeMode")));
			this.dsplayHtml1.Location = ((System.Drawing.Point)(resources.GetObject("dsplayHtml1.Location")));
			this.dsplayHtml1.Name = "dsplayHtml1";
			this.dsplayHtml1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dsplayHtml1.RightToLeft")));
			this.dsplayHtml1.Size = ((System.Drawing.Size)(resources.GetObject("dsplayHtml1.Size")));
			this.dsplayHtml1.TabIndex = ((int)(resources.GetObject("dsplayHtml1.TabIndex")));
			this.dsplayHtml1.Visible = ((bool)(resources.GetObject("dsplayHtml1.Visible")));
			// 
			// StartMenu
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pnlMessage);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.pnlMain);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "StartMenu";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.pnlMain.ResumeLayout(false);
			this.gbProgram.ResumeLayout(false);
			this.gbEasy.ResumeLayout(false);
			this.pnlMessage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void DisplayMessage( object sender, EventArgs e )
		{
			// The key comes from the sender's Name, so entering btnMail looks up
			// "htmlMessage.Html.btnMail". The value is a path relative to the startup folder. A
			// sender that is not a Control makes the cast throw.
			BrowseInfo = GetHtmlFileName( GetLocalString( "htmlMessage.Html." + ((Control)sender).Name ) );
			dsplayHtml1.DisplayHtmlFile( BrowseInfo );
		}

		private void ProserverMessage( object sender, EventArgs e )
		{
			// Hovering over the main panel or lblInfo, or entering btnGuid, brings back the
			// ProServer page in place of a button's help.
			if( proserver_msg == null ){
				BrowseInfo = GetHtmlFileName( GetLocalString( "htmlMessage.Html.ProServer" ) );
				dsplayHtml1.DisplayHtmlFile( BrowseInfo );
			}
		}

		private void btnReport_Click(object sender, System.EventArgs e)
		{
			ThemaManager tm = new ThemaManager();
			// The && short-circuits, so the event is raised only if the wizard reports true and a
			// handler is attached.
			if (tm.ReportWizard(this) && WizardExecute != null){
				this.WizardExecute( this, e );
			}
		}

		private void btnRecipe_Click(object sender, System.EventArgs e)
		{
			ThemaManager tm = new ThemaManager();
			if (tm.RecipeWizard(this) && WizardExecute != null){
				this.WizardExecute( this, e );
			}
		}

		private void btnLogging_Click(object sender, System.EventArgs e)
		{
			ThemaManager tm = new ThemaManager();
			if (tm.LoggingWizard(this) && WizardExecute != null){
				this.WizardExecute( this, e );
			}
		}

		private void btnMail_Click(object sender, System.EventArgs e)
		{
			ThemaManager tm = new ThemaManager();
			if (tm.MailWizard(this) && WizardExecute != null){
				this.WizardExecute( this, e );
			}
		}

		private void lblCommunication_Click(object sender, System.EventArgs e)
		{
			InfoDialog id = new InfoDialog();

			id.Text = lblCommunication.Text;
			// The localized value is a relative file path. If the read fails, LoadRTFStr reports
			// the error and returns "", and the dialog still opens, showing no text.
			id.InfoString = LoadRTFStr(GetLocalString( "InfoDialog.Communication"));

			id.ShowDialog(this);
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
			id.Dispose();
		}

		private void lblWatch_Click(object sender, System.EventArgs e)
		{
			InfoDialog id = new InfoDialog();

			id.Text = lblWatch.Text;
			id.InfoString = LoadRTFStr(GetLocalString( "InfoDialog.Watch"));

			id.ShowDialog(this);
			id.Dispose();
		}

		private void lblApplication_Click(object sender, System.EventArgs e)
		{
			InfoDialog id = new InfoDialog();

			id.Text = lblApplication.Text;
			id.InfoString = LoadRTFStr(GetLocalString( "InfoDialog.Application"));

			id.ShowDialog(this);
			id.Dispose();
		}

		private void lblDebug_Click(object sender, System.EventArgs e)
		{
			InfoDialog id = new InfoDialog();

			id.Text = lblDebug.Text;
			id.InfoString = LoadRTFStr(GetLocalString( "InfoDialog.Debug"));

			id.ShowDialog(this);
			id.Dispose();
		}

		private void btnGuid_Click(object sender, System.EventArgs e)
		{
			string reference = Path.Combine(APSTApplicationInfo.GetStartUpPath(),StringManager.GetString(SMK.REFERENCEFILENAME));
			try {
				// Opens the file with the program associated with it. Any exception is reported
				// with the full path.
				System.Diagnostics.Process.Start( reference );
			} catch{
				MessageManager.ErrorMessage(MMK.PROSTUDIO,MMK.FILE_OPEN_ERROR,reference);
			}
		}

		public void Reset()
		{
			// With zero rows the label shows variant 1, the same text InitializeString sets.
			// Otherwise it shows variant 2.
			if ( TableManager.MIBENIXTables.NodeProperty.Rows.Count == 0) {
				lblInfo.Text = GetLocalString("lblInfo.Text.1");
			} else {
				lblInfo.Text = GetLocalString("lblInfo.Text.2");
			}
		}

		private void InitializeString()
		{
			lblInfo.Text = GetLocalString("lblInfo.Text.1");
			gbEasy.Text = GetLocalString("gbEasy.Text");
			btnReport.Text = GetLocalString("btnReport.Text");
			btnRecipe.Text = GetLocalString("btnRecipe.Text");
			btnLogging.Text = GetLocalString("btnLogging.Text");
			btnMail.Text = GetLocalString("btnMail.Text");
			gbProgram.Text = GetLocalString("gbProgram.Text");
			lblCommunication.Text = GetLocalString("lblCommunication.Text");
			lblWatch.Text = GetLocalString("lblWatch.Text");
			lblApplication.Text = GetLocalString("lblApplication.Text");
			lblDebug.Text = GetLocalString("lblDebug.Text");
			btnGuid.Text = GetLocalString("btnGuid.Text");
		}

		private string GetLocalString(string keyword){
			// Every key is prefixed with "CALLEVO.Start.StartMenu.", so "btnMail.Text" is looked
			// up as "CALLEVO.Start.StartMenu.btnMail.Text".
			String ret = StringManager.GetString( "CALLEVO.Start.StartMenu." + keyword );
			return(ret);
		}

		private void InitializeControls()
		{
			// Fills the pane at startup so it is not blank before the first mouse event.
			this.ProserverMessage(this,new EventArgs());
		}

		private string LoadRTFStr(string filepath)
		{
			// Relative paths are resolved against the startup folder. Any exception, including a
			// missing file, falls through to the error message.
			string path = Path.Combine(APSTApplicationInfo.GetStartUpPath(),filepath);
			try
			{
				StreamReader sr = new StreamReader(path);
				string rtfstr = sr.ReadToEnd();
				sr.Close();
				return rtfstr;
			}
			catch (System.Exception)
			{
				MessageManager.ErrorMessage(MMK.PROSTUDIO,MMK.APPLICATION_CANNOT_EXECUTE,path);
			}
			return "";
		}

		private string GetHtmlFileName( string rtf_file_path ){
			string tp = "";
			// If rtf_file_path is already absolute, Path.Combine returns it unchanged and the
			// startup path is ignored.
			tp = Path.Combine( APSTApplicationInfo.GetStartUpPath(), rtf_file_path );
			return tp;
		}
	}
}
