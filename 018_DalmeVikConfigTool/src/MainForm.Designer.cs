namespace DalmeVik.Config.Tool
{
	partial class MainForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.miFile = new System.Windows.Forms.ToolStripMenuItem();
			this.miNew = new System.Windows.Forms.ToolStripMenuItem();
			this.miOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.tssFile1 = new System.Windows.Forms.ToolStripSeparator();
			this.miSave = new System.Windows.Forms.ToolStripMenuItem();
			this.miSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.tssFile2 = new System.Windows.Forms.ToolStripSeparator();
			this.miExit = new System.Windows.Forms.ToolStripMenuItem();
			this.miEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.miDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.miRename = new System.Windows.Forms.ToolStripMenuItem();
			this.miModify = new System.Windows.Forms.ToolStripMenuItem();
			this.tssEdit1 = new System.Windows.Forms.ToolStripSeparator();
			this.miAddTagGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.miAddTag = new System.Windows.Forms.ToolStripMenuItem();
			this.tssEdit2 = new System.Windows.Forms.ToolStripSeparator();
			this.miFind = new System.Windows.Forms.ToolStripMenuItem();
			this.tssEdit3 = new System.Windows.Forms.ToolStripSeparator();
			this.miNPXSymbolImport = new System.Windows.Forms.ToolStripMenuItem();
			this.miView = new System.Windows.Forms.ToolStripMenuItem();
			this.miStationExplorer = new System.Windows.Forms.ToolStripMenuItem();
			this.miItemIDView = new System.Windows.Forms.ToolStripMenuItem();
			this.miErrorList = new System.Windows.Forms.ToolStripMenuItem();
			this.miSearchResult = new System.Windows.Forms.ToolStripMenuItem();
			this.miOpcServer = new System.Windows.Forms.ToolStripMenuItem();
			this.miShutdown = new System.Windows.Forms.ToolStripMenuItem();
			this.tssOpcServer1 = new System.Windows.Forms.ToolStripSeparator();
			this.miOpcServerSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.miScanCycleListSetup = new System.Windows.Forms.ToolStripMenuItem();
			this.miTool = new System.Windows.Forms.ToolStripMenuItem();
			this.miOption = new System.Windows.Forms.ToolStripMenuItem();
			this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.miReferenceManual = new System.Windows.Forms.ToolStripMenuItem();
			this.tssHelp1 = new System.Windows.Forms.ToolStripSeparator();
			this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.tsbNew = new System.Windows.Forms.ToolStripButton();
			this.tsbOpen = new System.Windows.Forms.ToolStripButton();
			this.tsbSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbAddTagGroup = new System.Windows.Forms.ToolStripButton();
			this.tsbAddTag = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbTagFind = new System.Windows.Forms.ToolStripButton();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusProgress = new System.Windows.Forms.ToolStripProgressBar();
			this.splitterV = new System.Windows.Forms.Splitter();
			this.pnlSplitter = new System.Windows.Forms.Panel();
			this.tagParameterView = new TagParameterView();
			this.splitterH = new System.Windows.Forms.Splitter();
			this.tcLists = new TabControlEX();
			this.tpErrorList = new System.Windows.Forms.TabPage();
			this.errorList = new ErrorList();
			this.tpSerchResult = new System.Windows.Forms.TabPage();
			this.tagSearchResult = new TagSearchResult();
			this.tcTrees = new TabControlEX();
			this.tpStationExplorer = new System.Windows.Forms.TabPage();
			this.stationExplorer = new StationExplorer();
			this.tpItemIDView = new System.Windows.Forms.TabPage();
			this.itemIDView = new ItemIDView();
			this.menuStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.pnlSplitter.SuspendLayout();
			this.tcLists.SuspendLayout();
			this.tpErrorList.SuspendLayout();
			this.tpSerchResult.SuspendLayout();
			this.tcTrees.SuspendLayout();
			this.tpStationExplorer.SuspendLayout();
			this.tpItemIDView.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile,
            this.miEdit,
            this.miView,
            this.miOpcServer,
            this.miTool,
            this.miHelp});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(792, 24);
			this.menuStrip.TabIndex = 0;
			// 
			// miFile
			// 
			this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miNew,
            this.miOpen,
            this.tssFile1,
            this.miSave,
            this.miSaveAs,
            this.tssFile2,
            this.miExit});
			this.miFile.Name = "miFile";
			this.miFile.Size = new System.Drawing.Size(36, 20);
			this.miFile.Text = "&File";
			// 
			// miNew
			// 
			this.miNew.Name = "miNew";
			this.miNew.Size = new System.Drawing.Size(119, 22);
			this.miNew.Text = "&New";
			this.miNew.Click += new System.EventHandler(this.miNew_Click);
			// 
			// miOpen
			// 
			this.miOpen.Name = "miOpen";
			this.miOpen.Size = new System.Drawing.Size(119, 22);
			this.miOpen.Text = "&Open";
			this.miOpen.Click += new System.EventHandler(this.miOpen_Click);
			// 
			// tssFile1
			// 
			this.tssFile1.Name = "tssFile1";
			this.tssFile1.Size = new System.Drawing.Size(116, 6);
			// 
			// miSave
			// 
			this.miSave.Name = "miSave";
			this.miSave.Size = new System.Drawing.Size(119, 22);
			this.miSave.Text = "&Save";
			this.miSave.Click += new System.EventHandler(this.miSave_Click);
			// 
			// miSaveAs
			// 
			this.miSaveAs.Name = "miSaveAs";
			this.miSaveAs.Size = new System.Drawing.Size(119, 22);
			this.miSaveAs.Text = "Save &As...";
			this.miSaveAs.Click += new System.EventHandler(this.miSaveAs_Click);
			// 
			// tssFile2
			// 
			this.tssFile2.Name = "tssFile2";
			this.tssFile2.Size = new System.Drawing.Size(116, 6);
			// 
			// miExit
			// 
			this.miExit.Name = "miExit";
			this.miExit.Size = new System.Drawing.Size(119, 22);
			this.miExit.Text = "Exit";
			this.miExit.Click += new System.EventHandler(this.miExit_Click);
			// 
			// miEdit
			// 
			this.miEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDelete,
            this.miRename,
            this.miModify,
            this.tssEdit1,
            this.miAddTagGroup,
            this.miAddTag,
            this.tssEdit2,
            this.miFind,
            this.tssEdit3,
            this.miNPXSymbolImport});
			this.miEdit.Name = "miEdit";
			this.miEdit.Size = new System.Drawing.Size(37, 20);
			this.miEdit.Text = "&Edit";
			// 
			// miDelete
			// 
			this.miDelete.Name = "miDelete";
			this.miDelete.ShortcutKeyDisplayString = "";
			this.miDelete.Size = new System.Drawing.Size(233, 22);
			this.miDelete.Text = "&Delete";
			this.miDelete.Click += new System.EventHandler(this.miDelete_Click);
			// 
			// miRename
			// 
			this.miRename.Name = "miRename";
			this.miRename.Size = new System.Drawing.Size(233, 22);
			this.miRename.Text = "&Rename";
			this.miRename.Click += new System.EventHandler(this.miRename_Click);
			// 
			// miModify
			// 
			this.miModify.Name = "miModify";
			this.miModify.Size = new System.Drawing.Size(233, 22);
			this.miModify.Text = "&Modify";
			this.miModify.Click += new System.EventHandler(this.miModify_Click);
			// 
			// tssEdit1
			// 
			this.tssEdit1.Name = "tssEdit1";
			this.tssEdit1.Size = new System.Drawing.Size(230, 6);
			// 
			// miAddTagGroup
			// 
			this.miAddTagGroup.Name = "miAddTagGroup";
			this.miAddTagGroup.Size = new System.Drawing.Size(233, 22);
			this.miAddTagGroup.Text = "&Add TagGroup";
			this.miAddTagGroup.Click += new System.EventHandler(this.miAddTagGroup_Click);
			// 
			// miAddTag
			// 
			this.miAddTag.Name = "miAddTag";
			this.miAddTag.Size = new System.Drawing.Size(233, 22);
			this.miAddTag.Text = "Add &Tag...";
			this.miAddTag.Click += new System.EventHandler(this.miAddTag_Click);
			// 
			// tssEdit2
			// 
			this.tssEdit2.Name = "tssEdit2";
			this.tssEdit2.Size = new System.Drawing.Size(230, 6);
			// 
			// miFind
			// 
			this.miFind.Name = "miFind";
			this.miFind.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
			this.miFind.Size = new System.Drawing.Size(233, 22);
			this.miFind.Text = "Tag &Find...";
			this.miFind.Click += new System.EventHandler(this.miFind_Click);
			// 
			// tssEdit3
			// 
			this.tssEdit3.Name = "tssEdit3";
			this.tssEdit3.Size = new System.Drawing.Size(230, 6);
			// 
			// miNPXSymbolImport
			// 
			this.miNPXSymbolImport.Name = "miNPXSymbolImport";
			this.miNPXSymbolImport.Size = new System.Drawing.Size(233, 22);
			this.miNPXSymbolImport.Text = "&Import Pro-Server EX Symbols...";
			this.miNPXSymbolImport.Click += new System.EventHandler(this.miNPXSymbolImport_Click);
			// 
			// miView
			// 
			this.miView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miStationExplorer,
            this.miItemIDView,
            this.miErrorList,
            this.miSearchResult});
			this.miView.Name = "miView";
			this.miView.Size = new System.Drawing.Size(42, 20);
			this.miView.Text = "&View";
			// 
			// miStationExplorer
			// 
			this.miStationExplorer.Name = "miStationExplorer";
			this.miStationExplorer.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
						| System.Windows.Forms.Keys.S)));
			this.miStationExplorer.Size = new System.Drawing.Size(246, 22);
			this.miStationExplorer.Text = "&Station Explorer";
			this.miStationExplorer.Click += new System.EventHandler(this.miStationExplorer_Click);
			// 
			// miItemIDView
			// 
			this.miItemIDView.Name = "miItemIDView";
			this.miItemIDView.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
						| System.Windows.Forms.Keys.V)));
			this.miItemIDView.Size = new System.Drawing.Size(246, 22);
			this.miItemIDView.Text = "ItemID View";
			this.miItemIDView.Click += new System.EventHandler(this.miItemIDView_Click);
			// 
			// miErrorList
			// 
			this.miErrorList.Name = "miErrorList";
			this.miErrorList.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
						| System.Windows.Forms.Keys.E)));
			this.miErrorList.Size = new System.Drawing.Size(246, 22);
			this.miErrorList.Text = "Error List";
			this.miErrorList.Click += new System.EventHandler(this.miErrorList_Click);
			// 
			// miSearchResult
			// 
			this.miSearchResult.Name = "miSearchResult";
			this.miSearchResult.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
						| System.Windows.Forms.Keys.F)));
			this.miSearchResult.Size = new System.Drawing.Size(246, 22);
			this.miSearchResult.Text = "Search &results of a tag";
			this.miSearchResult.Click += new System.EventHandler(this.miSearchResult_Click);
			// 
			// miOpcServer
			// 
			this.miOpcServer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miShutdown,
            this.tssOpcServer1,
            this.miOpcServerSettings,
            this.miScanCycleListSetup});
			this.miOpcServer.Name = "miOpcServer";
			this.miOpcServer.Size = new System.Drawing.Size(77, 20);
			this.miOpcServer.Text = "&OPC Server";
			// 
			// miShutdown
			// 
			this.miShutdown.Name = "miShutdown";
			this.miShutdown.Size = new System.Drawing.Size(157, 22);
			this.miShutdown.Text = "&Shutdown";
			this.miShutdown.Click += new System.EventHandler(this.miShutdown_Click);
			// 
			// tssOpcServer1
			// 
			this.tssOpcServer1.Name = "tssOpcServer1";
			this.tssOpcServer1.Size = new System.Drawing.Size(154, 6);
			// 
			// miOpcServerSettings
			// 
			this.miOpcServerSettings.Name = "miOpcServerSettings";
			this.miOpcServerSettings.Size = new System.Drawing.Size(157, 22);
			this.miOpcServerSettings.Text = "Settings...";
			this.miOpcServerSettings.Click += new System.EventHandler(this.miOpcServerSettings_Click);
			// 
			// miScanCycleListSetup
			// 
			this.miScanCycleListSetup.Name = "miScanCycleListSetup";
			this.miScanCycleListSetup.Size = new System.Drawing.Size(157, 22);
			this.miScanCycleListSetup.Text = "ScanCycle Setup";
			this.miScanCycleListSetup.Click += new System.EventHandler(this.miScanCycleListSetup_Click);
			// 
			// miTool
			// 
			this.miTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOption});
			this.miTool.Name = "miTool";
			this.miTool.Size = new System.Drawing.Size(39, 20);
			this.miTool.Text = "&Tool";
			// 
			// miOption
			// 
			this.miOption.Name = "miOption";
			this.miOption.Size = new System.Drawing.Size(109, 22);
			this.miOption.Text = "&Option...";
			this.miOption.Click += new System.EventHandler(this.miOption_Click);
			// 
			// miHelp
			// 
			this.miHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miReferenceManual,
            this.tssHelp1,
            this.miAbout});
			this.miHelp.Name = "miHelp";
			this.miHelp.Size = new System.Drawing.Size(40, 20);
			this.miHelp.Text = "&Help";
			// 
			// miReferenceManual
			// 
			this.miReferenceManual.ImageTransparentColor = System.Drawing.Color.White;
			this.miReferenceManual.Name = "miReferenceManual";
			this.miReferenceManual.Size = new System.Drawing.Size(285, 22);
			this.miReferenceManual.Text = "Reference &Manual";
			this.miReferenceManual.Click += new System.EventHandler(this.miReferenceManual_Click);
			// 
			// tssHelp1
			// 
			this.tssHelp1.Name = "tssHelp1";
			this.tssHelp1.Size = new System.Drawing.Size(282, 6);
			// 
			// miAbout
			// 
			this.miAbout.Name = "miAbout";
			this.miAbout.Size = new System.Drawing.Size(285, 22);
			this.miAbout.Text = "&About DalmeVik Configuration Tool Version...";
			this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.tsbOpen,
            this.tsbSave,
            this.toolStripSeparator1,
            this.tsbAddTagGroup,
            this.tsbAddTag,
            this.toolStripSeparator2,
            this.tsbDelete,
            this.toolStripSeparator3,
            this.tsbTagFind});
			this.toolStrip.Location = new System.Drawing.Point(0, 24);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(792, 25);
			this.toolStrip.TabIndex = 1;
			// 
			// tsbNew
			// 
			this.tsbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbNew.Name = "tsbNew";
			this.tsbNew.Size = new System.Drawing.Size(23, 22);
			this.tsbNew.Text = "toolStripButton1";
			this.tsbNew.Click += new System.EventHandler(this.miNew_Click);
			// 
			// tsbOpen
			// 
			this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbOpen.Name = "tsbOpen";
			this.tsbOpen.Size = new System.Drawing.Size(23, 22);
			this.tsbOpen.Text = "toolStripButton2";
			this.tsbOpen.Click += new System.EventHandler(this.miOpen_Click);
			// 
			// tsbSave
			// 
			this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSave.Name = "tsbSave";
			this.tsbSave.Size = new System.Drawing.Size(23, 22);
			this.tsbSave.Text = "toolStripButton3";
			this.tsbSave.Click += new System.EventHandler(this.miSave_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbAddTagGroup
			// 
			this.tsbAddTagGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAddTagGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAddTagGroup.Name = "tsbAddTagGroup";
			this.tsbAddTagGroup.Size = new System.Drawing.Size(23, 22);
			this.tsbAddTagGroup.Text = "toolStripButton4";
			this.tsbAddTagGroup.Click += new System.EventHandler(this.miAddTagGroup_Click);
			// 
			// tsbAddTag
			// 
			this.tsbAddTag.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAddTag.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAddTag.Name = "tsbAddTag";
			this.tsbAddTag.Size = new System.Drawing.Size(23, 22);
			this.tsbAddTag.Text = "toolStripButton5";
			this.tsbAddTag.Click += new System.EventHandler(this.miAddTag_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbDelete
			// 
			this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDelete.Name = "tsbDelete";
			this.tsbDelete.Size = new System.Drawing.Size(23, 22);
			this.tsbDelete.Text = "toolStripButton6";
			this.tsbDelete.Click += new System.EventHandler(this.miDelete_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbTagFind
			// 
			this.tsbTagFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbTagFind.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbTagFind.Name = "tsbTagFind";
			this.tsbTagFind.Size = new System.Drawing.Size(23, 22);
			this.tsbTagFind.Text = "toolStripButton7";
			this.tsbTagFind.Click += new System.EventHandler(this.miFind_Click);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.statusProgress});
			this.statusStrip.Location = new System.Drawing.Point(0, 551);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(792, 22);
			this.statusStrip.TabIndex = 4;
			// 
			// statusLabel
			// 
			this.statusLabel.AutoSize = false;
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(300, 17);
			this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.statusLabel.Visible = false;
			// 
			// statusProgress
			// 
			this.statusProgress.Name = "statusProgress";
			this.statusProgress.Size = new System.Drawing.Size(200, 16);
			this.statusProgress.Visible = false;
			// 
			// splitterV
			// 
			this.splitterV.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.splitterV.Location = new System.Drawing.Point(250, 49);
			this.splitterV.Name = "splitterV";
			this.splitterV.Size = new System.Drawing.Size(4, 502);
			this.splitterV.TabIndex = 6;
			this.splitterV.TabStop = false;
			// 
			// pnlSplitter
			// 
			this.pnlSplitter.Controls.Add(this.tagParameterView);
			this.pnlSplitter.Controls.Add(this.splitterH);
			this.pnlSplitter.Controls.Add(this.tcLists);
			this.pnlSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSplitter.Location = new System.Drawing.Point(254, 49);
			this.pnlSplitter.Name = "pnlSplitter";
			this.pnlSplitter.Size = new System.Drawing.Size(538, 502);
			this.pnlSplitter.TabIndex = 10;
			// 
			// tagParameterView
			// 
			this.tagParameterView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tagParameterView.Location = new System.Drawing.Point(0, 0);
			this.tagParameterView.Name = "tagParameterView";
			this.tagParameterView.Size = new System.Drawing.Size(538, 398);
			this.tagParameterView.TabIndex = 9;
			this.tagParameterView.SelChange += new TagParameterView.SelChangeEventHandler(this.tagParameterView_SelChange);
			this.tagParameterView.Enter += new System.EventHandler(this.Controls_Enter);
			this.tagParameterView.ModifyMenuClick += new TagParameterView.ModifyMenuClickEventHandler(this.miModify_Click);
			this.tagParameterView.AddTagMenuClick += new TagParameterView.AddTagMenuClickEventHandler(this.miAddTag_Click);
			this.tagParameterView.DeleteMenuClick += new TagParameterView.DeleteMenuClickEventHandler(this.miDelete_Click);
			this.tagParameterView.AfterSelect += new TagParameterView.AfterSelectEventHandler(this.tagParameterView_AfterSelect);
			// 
			// splitterH
			// 
			this.splitterH.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitterH.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.splitterH.Location = new System.Drawing.Point(0, 398);
			this.splitterH.MinSize = 60;
			this.splitterH.Name = "splitterH";
			this.splitterH.Size = new System.Drawing.Size(538, 4);
			this.splitterH.TabIndex = 9;
			this.splitterH.TabStop = false;
			// 
			// tcLists
			// 
			this.tcLists.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.tcLists.Controls.Add(this.tpErrorList);
			this.tcLists.Controls.Add(this.tpSerchResult);
			this.tcLists.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tcLists.Location = new System.Drawing.Point(0, 402);
			this.tcLists.Name = "tcLists";
			this.tcLists.SelectedIndex = 0;
			this.tcLists.Size = new System.Drawing.Size(538, 100);
			this.tcLists.TabIndex = 7;
			this.tcLists.TabStop = false;
			// 
			// tpErrorList
			// 
			this.tpErrorList.Controls.Add(this.errorList);
			this.tpErrorList.Location = new System.Drawing.Point(4, 4);
			this.tpErrorList.Name = "tpErrorList";
			this.tpErrorList.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.tpErrorList.Size = new System.Drawing.Size(530, 75);
			this.tpErrorList.TabIndex = 0;
			this.tpErrorList.Text = "Error List";
			this.tpErrorList.UseVisualStyleBackColor = true;
			// 
			// errorList
			// 
			this.errorList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.errorList.Location = new System.Drawing.Point(0, 0);
			this.errorList.Margin = new System.Windows.Forms.Padding(0);
			this.errorList.Name = "errorList";
			this.errorList.Size = new System.Drawing.Size(530, 72);
			this.errorList.TabIndex = 0;
			this.errorList.Enter += new System.EventHandler(this.Controls_Enter);
			this.errorList.ItemSelected += new ErrorList.ItemSelectedEventHandler(this.list_ItemSelected);
			// 
			// tpSerchResult
			// 
			this.tpSerchResult.Controls.Add(this.tagSearchResult);
			this.tpSerchResult.Location = new System.Drawing.Point(4, 4);
			this.tpSerchResult.Margin = new System.Windows.Forms.Padding(0);
			this.tpSerchResult.Name = "tpSerchResult";
			this.tpSerchResult.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.tpSerchResult.Size = new System.Drawing.Size(530, 75);
			this.tpSerchResult.TabIndex = 1;
			this.tpSerchResult.Text = "Search Result of Tag";
			this.tpSerchResult.UseVisualStyleBackColor = true;
			// 
			// tagSearchResult
			// 
			this.tagSearchResult.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tagSearchResult.Location = new System.Drawing.Point(0, 0);
			this.tagSearchResult.Margin = new System.Windows.Forms.Padding(0);
			this.tagSearchResult.Name = "tagSearchResult";
			this.tagSearchResult.Size = new System.Drawing.Size(530, 72);
			this.tagSearchResult.TabIndex = 0;
			this.tagSearchResult.Enter += new System.EventHandler(this.Controls_Enter);
			this.tagSearchResult.ItemSelected += new TagSearchResult.ItemSelectedEventHandler(this.list_ItemSelected);
			// 
			// tcTrees
			// 
			this.tcTrees.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.tcTrees.Controls.Add(this.tpStationExplorer);
			this.tcTrees.Controls.Add(this.tpItemIDView);
			this.tcTrees.Dock = System.Windows.Forms.DockStyle.Left;
			this.tcTrees.Location = new System.Drawing.Point(0, 49);
			this.tcTrees.Name = "tcTrees";
			this.tcTrees.SelectedIndex = 0;
			this.tcTrees.Size = new System.Drawing.Size(250, 502);
			this.tcTrees.TabIndex = 5;
			this.tcTrees.TabStop = false;
			this.tcTrees.Selected += new System.Windows.Forms.TabControlEventHandler(this.tcTrees_Selected);
			// 
			// tpStationExplorer
			// 
			this.tpStationExplorer.Controls.Add(this.stationExplorer);
			this.tpStationExplorer.Location = new System.Drawing.Point(4, 4);
			this.tpStationExplorer.Margin = new System.Windows.Forms.Padding(0);
			this.tpStationExplorer.Name = "tpStationExplorer";
			this.tpStationExplorer.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.tpStationExplorer.Size = new System.Drawing.Size(242, 477);
			this.tpStationExplorer.TabIndex = 0;
			this.tpStationExplorer.Text = "Station Explorer";
			this.tpStationExplorer.UseVisualStyleBackColor = true;
			// 
			// stationExplorer
			// 
			this.stationExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.stationExplorer.Location = new System.Drawing.Point(0, 0);
			this.stationExplorer.Name = "stationExplorer";
			this.stationExplorer.SelectedNode = null;
			this.stationExplorer.Size = new System.Drawing.Size(242, 474);
			this.stationExplorer.TabIndex = 0;
			this.stationExplorer.FindTagMenuClick += new StationExplorer.FinTagMenuClickEventHandler(this.miFind_Click);
			this.stationExplorer.NpxSymbolImportClick += new StationExplorer.NpxSymbolImportClickEventHandler(this.miNPXSymbolImport_Click);
			this.stationExplorer.Enter += new System.EventHandler(this.Controls_Enter);
			this.stationExplorer.ItemNameChanged += new StationExplorer.ItemNameChangedEventHandler(this.stationExplorer_ItemNameChanged);
			this.stationExplorer.ModifyMenuClick += new StationExplorer.ModifyMenuClickEventHandler(this.miModify_Click);
			this.stationExplorer.AfterSelect += new StationExplorer.AfterSelectEventHandler(this.stationExplorer_AfterSelect);
			this.stationExplorer.ItemEnableChanged += new StationExplorer.ItemEnableChangedEventHandler(this.stationExplorer_ItemEnableChanged);
			this.stationExplorer.DeleteMenuClick += new StationExplorer.DeleteMenuClickEventHandler(this.miDelete_Click);
			this.stationExplorer.AddTagGroupMenuClick += new StationExplorer.AddTagGroupMenuClickEventHandler(this.miAddTagGroup_Click);
			this.stationExplorer.AddTagMenuClick += new StationExplorer.AddTagMenuClickEventHandler(this.miAddTag_Click);
			// 
			// tpItemIDView
			// 
			this.tpItemIDView.Controls.Add(this.itemIDView);
			this.tpItemIDView.Location = new System.Drawing.Point(4, 4);
			this.tpItemIDView.Name = "tpItemIDView";
			this.tpItemIDView.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.tpItemIDView.Size = new System.Drawing.Size(242, 477);
			this.tpItemIDView.TabIndex = 1;
			this.tpItemIDView.Text = "ItemID View";
			this.tpItemIDView.UseVisualStyleBackColor = true;
			// 
			// itemIDView
			// 
			this.itemIDView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.itemIDView.Location = new System.Drawing.Point(0, 0);
			this.itemIDView.Name = "itemIDView";
			this.itemIDView.SelectedNode = null;
			this.itemIDView.Size = new System.Drawing.Size(242, 474);
			this.itemIDView.TabIndex = 0;
			this.itemIDView.Enter += new System.EventHandler(this.Controls_Enter);
			this.itemIDView.AfterSelect += new ItemIDView.AfterSelectEventHandler(this.itemIDView_AfterSelect);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.pnlSplitter);
			this.Controls.Add(this.splitterV);
			this.Controls.Add(this.tcTrees);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.menuStrip);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip;
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DalmeVik Configuration Tool";
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.pnlSplitter.ResumeLayout(false);
			this.tcLists.ResumeLayout(false);
			this.tpErrorList.ResumeLayout(false);
			this.tpSerchResult.ResumeLayout(false);
			this.tcTrees.ResumeLayout(false);
			this.tpStationExplorer.ResumeLayout(false);
			this.tpItemIDView.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem miFile;
		private System.Windows.Forms.ToolStripMenuItem miNew;
		private System.Windows.Forms.ToolStripMenuItem miEdit;
		private System.Windows.Forms.ToolStripMenuItem miView;
		private System.Windows.Forms.ToolStripMenuItem miOpcServer;
		private System.Windows.Forms.ToolStripMenuItem miTool;
		private System.Windows.Forms.ToolStripMenuItem miHelp;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripMenuItem miOpen;
		private System.Windows.Forms.ToolStripSeparator tssFile1;
		private System.Windows.Forms.ToolStripMenuItem miSave;
		private System.Windows.Forms.ToolStripMenuItem miSaveAs;
		private System.Windows.Forms.ToolStripSeparator tssFile2;
		private System.Windows.Forms.ToolStripMenuItem miExit;
		private System.Windows.Forms.ToolStripMenuItem miDelete;
		private System.Windows.Forms.ToolStripMenuItem miRename;
		private System.Windows.Forms.ToolStripMenuItem miAddTagGroup;
		private System.Windows.Forms.ToolStripMenuItem miAddTag;
		private System.Windows.Forms.ToolStripMenuItem miFind;
		private System.Windows.Forms.ToolStripSeparator tssEdit1;
		private System.Windows.Forms.ToolStripSeparator tssEdit2;
		private System.Windows.Forms.ToolStripSeparator tssEdit3;
		private System.Windows.Forms.ToolStripMenuItem miNPXSymbolImport;
		private System.Windows.Forms.ToolStripMenuItem miStationExplorer;
		private System.Windows.Forms.ToolStripMenuItem miItemIDView;
		private System.Windows.Forms.ToolStripMenuItem miErrorList;
		private System.Windows.Forms.ToolStripMenuItem miSearchResult;
		private System.Windows.Forms.ToolStripMenuItem miShutdown;
		private System.Windows.Forms.ToolStripMenuItem miOpcServerSettings;
		private System.Windows.Forms.ToolStripMenuItem miOption;
		private System.Windows.Forms.ToolStripMenuItem miReferenceManual;
		private System.Windows.Forms.ToolStripMenuItem miAbout;
		private System.Windows.Forms.ToolStripSeparator tssOpcServer1;
		private System.Windows.Forms.ToolStripSeparator tssHelp1;
		private System.Windows.Forms.ToolStripButton tsbNew;
		private System.Windows.Forms.ToolStripButton tsbOpen;
		private System.Windows.Forms.ToolStripButton tsbSave;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbAddTagGroup;
		private System.Windows.Forms.ToolStripButton tsbAddTag;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsbDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton tsbTagFind;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.Panel pnlSplitter;
		private TagParameterView tagParameterView;
		private System.Windows.Forms.Splitter splitterH;
		private TabControlEX tcLists;
		private System.Windows.Forms.TabPage tpErrorList;
		private System.Windows.Forms.TabPage tpSerchResult;
		private System.Windows.Forms.Splitter splitterV;
		private TabControlEX tcTrees;
		private System.Windows.Forms.TabPage tpStationExplorer;
		private System.Windows.Forms.TabPage tpItemIDView;
		private StationExplorer stationExplorer;
		private System.Windows.Forms.ToolStripMenuItem miModify;
		private ErrorList errorList;
		private TagSearchResult tagSearchResult;
		private ItemIDView itemIDView;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.ToolStripProgressBar statusProgress;
		private System.Windows.Forms.ToolStripMenuItem miScanCycleListSetup;
	}
}
