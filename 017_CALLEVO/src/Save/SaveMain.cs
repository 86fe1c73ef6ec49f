/*
 * A WinForms user control that edits the save settings of the loaded project tables and writes
 * those tables to disk. The constructor builds the controls, replaces their texts from
 * StringManager, binds the grids and column mappings to TableManager.MIBENIXTables, binds the
 * title box to a VersionInfo row wrapper and registers with OpenService and SaveService. Save is
 * the central path: it resolves the target file, asks for a password and history details when
 * enabled, adds or refreshes a log row, cleans and renumbers symbols, action lists and
 * communication rows, then calls SaveAs or Save on the tables. Reset reloads the boxes from the
 * open file and its last log row, and the Saved callback calls it. Table edits here are bracketed
 * by SelfOpStart and SelfOpEnd.
 */
namespace CALLEVO.Save
{
	using System;
	using System.IO;
	using System.Data;
	using System.Diagnostics;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using APSTCommon;
	using APSTCommon.Class;
	using APSTCommon.Interface;
	using APSTCommon.Services;
	using APSTCommon.Class.Consistency;
	using APSTTools.Symbol;
	using CALLEVO.Utility;
	using CALLEVO.Save.IO;
	using MIBENIXDb;
	using MIBENIXDb.Exceptions;

  using APSTLw;
  using APSTEnv;
	
	/// <summary>
	/// Implements both the open and the save service item interfaces. txtFolder, txtFile and
	/// txtFullPath hold the save target, and the history-tab boxes hold the values copied into each
	/// new log row.
	/// </summary>
	public class SaveMain : System.Windows.Forms.UserControl, OpenServiceItemInterface, SaveServiceItemInterface 
	{
		/// <summary>
		/// Raised with this control as sender at the end of SymbolPack, after symbol rows have been
		/// deleted and their IDs renumbered.
		/// </summary>
		public event EventHandler SymbolResetRequest = null;
		/// <summary>
		/// Forwarded unchanged from the menu box by ucMenuBox_ReloadRequest, so the sender is the
		/// menu box, not this control.
		/// </summary>
		public event EventHandler ReloadRequest = null;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.TabControl tcSave;
		private System.Windows.Forms.TabPage tpBasic;
		private MenuBox ucMenuBox;
		private System.Windows.Forms.TabPage tpHistory;
		private System.Windows.Forms.Label lblFolder;
		private System.Windows.Forms.TextBox txtFolder;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.Button btnRef;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.Label lblManageNumber;
		private System.Windows.Forms.TextBox txtManageNumber;
		private System.Windows.Forms.Label lblComment;
		private System.Windows.Forms.TextBox txtComment;
		private System.Windows.Forms.Label lblCompany;
		private System.Windows.Forms.TextBox txtCompany;
		private System.Windows.Forms.Label lblCharge;
		private System.Windows.Forms.TextBox txtCharge;
		private System.Windows.Forms.Label lblBuild;
		private System.Windows.Forms.TextBox txtBuild;
		private System.Windows.Forms.DataGrid dgHistory;
		private System.Windows.Forms.DataGridTableStyle tsHistory;
		private System.Windows.Forms.DataGridTextBoxColumn dgcNo;
		private System.Windows.Forms.DataGridTextBoxColumn dgcNumber;
		private System.Windows.Forms.DataGridTextBoxColumn dgcDate;
		private System.Windows.Forms.DataGridTextBoxColumn dgcComment;
		private System.Windows.Forms.DataGridTextBoxColumn dgcCharge;
		private System.Windows.Forms.DataGridTextBoxColumn dgcFile;
		private System.Windows.Forms.DataGridTextBoxColumn dgcFolder;
    private System.Windows.Forms.DataGrid dgDocument;
    private System.Windows.Forms.DataGridTableStyle tsDocument;
    private System.Windows.Forms.DataGridTextBoxColumn dgcRelation;
    private System.Windows.Forms.DataGridTextBoxColumn dgcDocFile;
    private System.Windows.Forms.DataGridTextBoxColumn dgcDocFolder;
    private System.Windows.Forms.DataGridTextBoxColumn dgcCompany;
    private System.Windows.Forms.DataGridTextBoxColumn dgcBuildNumber;
    private System.Windows.Forms.Label lblFullPath;
    private System.Windows.Forms.TextBox txtFullPath;
    private System.Windows.Forms.Panel panel1;

    private System.ComponentModel.Container components = null;
		/// <summary>
		/// Wrapper over a VersionInfo row. Its Title is bound to txtTitle and its Provisional flag
		/// byte is edited in Save. InitializeControls points it at the last VersionInfo row and
		/// Opened points it at the first.
		/// </summary>
		private T_VersionInfo m_db = new T_VersionInfo();
		/// <summary>
		/// Wrapper over the ProjectCommon row whose History flag backs IsHistorySave. Opened
		/// assigns it row 0, and the IsHistorySave getter refreshes it only when it already has a
		/// row.
		/// </summary>
		private T_ProjectCommon m_pc = new T_ProjectCommon();
		private static Lw lw = new Lw("SaveMain");

		public SaveMain()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// The order matters. InitializeString overwrites the resource texts set by
			// InitializeComponent, and InitializeControls must point m_db at a row before
			// InitializeDataBindings binds txtTitle to it. Both table-dependent steps do nothing
			// while TableManager is not initialized.
			InitializeString();
			InitializeControls();
			InitializeDataBindings();
			InitializeServices();
		}


		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Bindings and grid data sources are cleared before the components are disposed. This
			// happens inside a try whose exceptions are ignored, so the container and the base
			// class are still disposed if clearing fails.
			if( disposing )
			{
        try 
        {
          if (this.dgDocument != null) 
          {
            this.dgDocument.DataBindings.Clear();
            this.dgDocument.DataSource = null;
          }

          if (this.dgHistory != null) 
          {
            this.dgHistory.DataBindings.Clear();
            this.dgHistory.DataSource = null;
          }

          if (this.txtTitle != null)
          {
            this.txtTitle.DataBindings.Clear();
          }
        }
        catch(Exception)
        {
        }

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SaveMain));
			this.ucMenuBox = new MenuBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.tcSave = new System.Windows.Forms.TabControl();
			this.tpBasic = new System.Windows.Forms.TabPage();
      this.btnRef = new System.Windows.Forms.Button();
      this.txtFullPath = new System.Windows.Forms.TextBox();
      this.lblFullPath = new System.Windows.Forms.Label();
      this.dgDocument = new System.Windows.Forms.DataGrid();
      this.tsDocument = new System.Windows.Forms.DataGridTableStyle();
      this.dgcRelation = new System.Windows.Forms.DataGridTextBoxColumn();
      this.dgcDocFile = new System.Windows.Forms.DataGridTextBoxColumn();
      this.dgcDocFolder = new System.Windows.Forms.DataGridTextBoxColumn();
      this.txtTitle = new System.Windows.Forms.TextBox();
      this.lblTitle = new System.Windows.Forms.Label();
      this.txtFile = new System.Windows.Forms.TextBox();
      this.lblFile = new System.Windows.Forms.Label();
      this.txtFolder = new System.Windows.Forms.TextBox();
      this.lblFolder = new System.Windows.Forms.Label();
      this.tpHistory = new System.Windows.Forms.TabPage();
      this.dgHistory = new System.Windows.Forms.DataGrid();
      this.tsHistory = new System.Windows.Forms.DataGridTableStyle();
      this.dgcNo = new System.Windows.Forms.DataGridTextBoxColumn();
      this.dgcNumber = new System.Windows.Forms.DataGridTextBoxColumn();
      this.dgcDate = new System.Windows.Forms.DataGridTextBoxColumn();
      this.dgcBuildNumber = new System.Windows.Forms.DataGridTextBoxColumn();
      this.dgcComment = new System.Windows.Forms.DataGridTextBoxColumn();
      this.dgcCompany = new System.Windows.Forms.DataGridTextBoxColumn();
      this.dgcCharge = new System.Windows.Forms.DataGridTextBoxColumn();
      this.dgcFile = new System.Windows.Forms.DataGridTextBoxColumn();
      this.dgcFolder = new System.Windows.Forms.DataGridTextBoxColumn();
      this.txtBuild = new System.Windows.Forms.TextBox();
      this.lblBuild = new System.Windows.Forms.Label();
      this.txtCharge = new System.Windows.Forms.TextBox();
      this.lblCharge = new System.Windows.Forms.Label();
      this.txtCompany = new System.Windows.Forms.TextBox();
      this.lblCompany = new System.Windows.Forms.Label();
      this.txtComment = new System.Windows.Forms.TextBox();
      this.lblComment = new System.Windows.Forms.Label();
      this.txtManageNumber = new System.Windows.Forms.TextBox();
      this.lblManageNumber = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tcSave.SuspendLayout();
			this.tpBasic.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgDocument)).BeginInit();
			this.tpHistory.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgHistory)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ucMenuBox
			// 
			this.ucMenuBox.AccessibleDescription = resources.GetString("ucMenuBox.AccessibleDescription");
			this.ucMenuBox.AccessibleName = resources.GetString("ucMenuBox.AccessibleName");
			this.ucMenuBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucMenuBox.Anchor")));
			this.ucMenuBox.AutoScroll = ((bool)(resources.GetObject("ucMenuBox.AutoScroll")));
			this.ucMenuBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucMenuBox.AutoScrollMargin")));
			this.ucMenuBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucMenuBox.AutoScrollMinSize")));
			this.ucMenuBox.BackColor = System.Drawing.Color.Silver;
			this.ucMenuBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucMenuBox.BackgroundImage")));
			this.ucMenuBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucMenuBox.Dock")));
			this.ucMenuBox.Enabled = ((bool)(resources.GetObject("ucMenuBox.Enabled")));
			this.ucMenuBox.Font = ((System.Drawing.Font)(resources.GetObject("ucMenuBox.Font")));
			this.ucMenuBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucMenuBox.ImeMode")));
			this.ucMenuBox.Location = ((System.Drawing.Point)(resources.GetObject("ucMenuBox.Location")));
			this.ucMenuBox.Name = "ucMenuBox";
			this.ucMenuBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucMenuBox.RightToLeft")));
			this.ucMenuBox.Size = ((System.Drawing.Size)(resources.GetObject("ucMenuBox.Size")));
			this.ucMenuBox.TabIndex = ((int)(resources.GetObject("ucMenuBox.TabIndex")));
			this.ucMenuBox.Visible = ((bool)(resources.GetObject("ucMenuBox.Visible")));
			this.ucMenuBox.SaveRequest += new System.EventHandler(this.ucMenuBox_SaveRequest);
			this.ucMenuBox.ReloadRequest += new System.EventHandler(this.ucMenuBox_ReloadRequest);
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
			// tcSave
			// 
			this.tcSave.AccessibleDescription = resources.GetString("tcSave.AccessibleDescription");
			this.tcSave.AccessibleName = resources.GetString("tcSave.AccessibleName");
			this.tcSave.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tcSave.Alignment")));
			this.tcSave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tcSave.Anchor")));
			this.tcSave.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tcSave.Appearance")));
			this.tcSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tcSave.BackgroundImage")));
			this.tcSave.Controls.Add(this.tpBasic);
			this.tcSave.Controls.Add(this.tpHistory);
			this.tcSave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tcSave.Dock")));
			this.tcSave.Enabled = ((bool)(resources.GetObject("tcSave.Enabled")));
			this.tcSave.Font = ((System.Drawing.Font)(resources.GetObject("tcSave.Font")));
			this.tcSave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tcSave.ImeMode")));
			this.tcSave.ItemSize = ((System.Drawing.Size)(resources.GetObject("tcSave.ItemSize")));
			this.tcSave.Location = ((System.Drawing.Point)(resources.GetObject("tcSave.Location")));
			this.tcSave.Name = "tcSave";
			this.tcSave.Padding = ((System.Drawing.Point)(resources.GetObject("tcSave.Padding")));
			this.tcSave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tcSave.RightToLeft")));
			this.tcSave.SelectedIndex = 0;
			this.tcSave.ShowToolTips = ((bool)(resources.GetObject("tcSave.ShowToolTips")));
			this.tcSave.Size = ((System.Drawing.Size)(resources.GetObject("tcSave.Size")));
			this.tcSave.TabIndex = ((int)(resources.GetObject("tcSave.TabIndex")));
			this.tcSave.Text = resources.GetString("tcSave.Text");
			this.tcSave.Visible = ((bool)(resources.GetObject("tcSave.Visible")));
			// 
			// tpBasic
			// 
			this.tpBasic.AccessibleDescription = resources.GetString("tpBasic.AccessibleDescription");
			this.tpBasic.AccessibleName = resources.GetString("tpBasic.AccessibleName");
			this.tpBasic.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpBasic.Anchor")));
			this.tpBasic.AutoScroll = ((bool)(resources.GetObject("tpBasic.AutoScroll")));
			this.tpBasic.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpBasic.AutoScrollMargin")));
			this.tpBasic.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpBasic.AutoScrollMinSize")));
			this.tpBasic.BackColor = System.Drawing.SystemColors.Control;
			this.tpBasic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpBasic.BackgroundImage")));
			this.tpBasic.Controls.Add(this.btnRef);
			this.tpBasic.Controls.Add(this.txtFullPath);
			this.tpBasic.Controls.Add(this.lblFullPath);
			this.tpBasic.Controls.Add(this.dgDocument);
			this.tpBasic.Controls.Add(this.txtTitle);
			this.tpBasic.Controls.Add(this.lblTitle);
			this.tpBasic.Controls.Add(this.txtFile);
			this.tpBasic.Controls.Add(this.lblFile);
			this.tpBasic.Controls.Add(this.txtFolder);
			this.tpBasic.Controls.Add(this.lblFolder);
			this.tpBasic.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpBasic.Dock")));
			this.tpBasic.Enabled = ((bool)(resources.GetObject("tpBasic.Enabled")));
			this.tpBasic.Font = ((System.Drawing.Font)(resources.GetObject("tpBasic.Font")));
			this.tpBasic.ImageIndex = ((int)(resources.GetObject("tpBasic.ImageIndex")));
			this.tpBasic.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpBasic.ImeMode")));
			this.tpBasic.Location = ((System.Drawing.Point)(resources.GetObject("tpBasic.Location")));
			this.tpBasic.Name = "tpBasic";
			this.tpBasic.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpBasic.RightToLeft")));
			this.tpBasic.Size = ((System.Drawing.Size)(resources.GetObject("tpBasic.Size")));
			this.tpBasic.TabIndex = ((int)(resources.GetObject("tpBasic.TabIndex")));
			this.tpBasic.Text = resources.GetString("tpBasic.Text");
			this.tpBasic.ToolTipText = resources.GetString("tpBasic.ToolTipText");
			this.tpBasic.Visible = ((bool)(resources.GetObject("tpBasic.Visible")));
			// 
			// btnRef
			// 
			this.btnRef.AccessibleDescription = resources.GetString("btnRef.AccessibleDescription");
			this.btnRef.AccessibleName = resources.GetString("btnRef.AccessibleName");
			this.btnRef.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRef.Anchor")));
			this.btnRef.BackColor = System.Drawing.SystemColors.Control;
			this.btnRef.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRef.BackgroundImage")));
			this.btnRef.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRef.Dock")));
			this.btnRef.Enabled = ((bool)(resources.GetObject("btnRef.Enabled")));
			this.btnRef.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRef.FlatStyle")));
			this.btnRef.Font = ((System.Drawing.Font)(resources.GetObject("btnRef.Font")));
			this.btnRef.Image = ((System.Drawing.Image)(resources.GetObject("btnRef.Image")));
			this.btnRef.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRef.ImageAlign")));
			this.btnRef.ImageIndex = ((int)(resources.GetObject("btnRef.ImageIndex")));
			this.btnRef.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRef.ImeMode")));
			this.btnRef.Location = ((System.Drawing.Point)(resources.GetObject("btnRef.Location")));
			this.btnRef.Name = "btnRef";
			this.btnRef.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRef.RightToLeft")));
			this.btnRef.Size = ((System.Drawing.Size)(resources.GetObject("btnRef.Size")));
			this.btnRef.TabIndex = ((int)(resources.GetObject("btnRef.TabIndex")));
			this.btnRef.Text = resources.GetString("btnRef.Text");
			this.btnRef.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRef.TextAlign")));
			this.btnRef.Visible = ((bool)(resources.GetObject("btnRef.Visible")));
			this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
			// 
			// txtFullPath
			// 
			this.txtFullPath.AccessibleDescription = resources.GetString("txtFullPath.AccessibleDescription");
			this.txtFullPath.AccessibleName = resources.GetString("txtFullPath.AccessibleName");
			this.txtFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtFullPath.Anchor")));
			this.txtFullPath.AutoSize = ((bool)(resources.GetObject("txtFullPath.AutoSize")));
			this.txtFullPath.BackColor = System.Drawing.SystemColors.Control;
			this.txtFullPath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtFullPath.BackgroundImage")));
			this.txtFullPath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtFullPath.Dock")));
			this.txtFullPath.Enabled = ((bool)(resources.GetObject("txtFullPath.Enabled")));
			this.txtFullPath.Font = ((System.Drawing.Font)(resources.GetObject("txtFullPath.Font")));
			this.txtFullPath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtFullPath.ImeMode")));
			this.txtFullPath.Location = ((System.Drawing.Point)(resources.GetObject("txtFullPath.Location")));
			this.txtFullPath.MaxLength = ((int)(resources.GetObject("txtFullPath.MaxLength")));
			this.txtFullPath.Multiline = ((bool)(resources.GetObject("txtFullPath.Multiline")));
			this.txtFullPath.Name = "txtFullPath";
			this.txtFullPath.PasswordChar = ((char)(resources.GetObject("txtFullPath.PasswordChar")));
			this.txtFullPath.ReadOnly = true;
			this.txtFullPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtFullPath.RightToLeft")));
			this.txtFullPath.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtFullPath.ScrollBars")));
			this.txtFullPath.Size = ((System.Drawing.Size)(resources.GetObject("txtFullPath.Size")));
			this.txtFullPath.TabIndex = ((int)(resources.GetObject("txtFullPath.TabIndex")));
			this.txtFullPath.Text = resources.GetString("txtFullPath.Text");
			this.txtFullPath.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtFullPath.TextAlign")));
			this.txtFullPath.Visible = ((bool)(resources.GetObject("txtFullPath.Visible")));
			this.txtFullPath.WordWrap = ((bool)(resources.GetObject("txtFullPath.WordWrap")));
			this.txtFullPath.TextChanged += new System.EventHandler(this.txtFullPath_TextChanged);
			// 
			// lblFullPath
			// 
			this.lblFullPath.AccessibleDescription = resources.GetString("lblFullPath.AccessibleDescription");
			this.lblFullPath.AccessibleName = resources.GetString("lblFullPath.AccessibleName");
			this.lblFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFullPath.Anchor")));
			this.lblFullPath.AutoSize = ((bool)(resources.GetObject("lblFullPath.AutoSize")));
			this.lblFullPath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFullPath.Dock")));
			this.lblFullPath.Enabled = ((bool)(resources.GetObject("lblFullPath.Enabled")));
			this.lblFullPath.Font = ((System.Drawing.Font)(resources.GetObject("lblFullPath.Font")));
			this.lblFullPath.Image = ((System.Drawing.Image)(resources.GetObject("lblFullPath.Image")));
			this.lblFullPath.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFullPath.ImageAlign")));
			this.lblFullPath.ImageIndex = ((int)(resources.GetObject("lblFullPath.ImageIndex")));
			this.lblFullPath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFullPath.ImeMode")));
			this.lblFullPath.Location = ((System.Drawing.Point)(resources.GetObject("lblFullPath.Location")));
			this.lblFullPath.Name = "lblFullPath";
			this.lblFullPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFullPath.RightToLeft")));
			this.lblFullPath.Size = ((System.Drawing.Size)(resources.GetObject("lblFullPath.Size")));
			this.lblFullPath.TabIndex = ((int)(resources.GetObject("lblFullPath.TabIndex")));
			this.lblFullPath.Text = resources.GetString("lblFullPath.Text");
			this.lblFullPath.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFullPath.TextAlign")));
			this.lblFullPath.Visible = ((bool)(resources.GetObject("lblFullPath.Visible")));
			// 
			// dgDocument
			// 
			this.dgDocument.AccessibleDescription = resources.GetString("dgDocument.AccessibleDescription");
			this.dgDocument.AccessibleName = resources.GetString("dgDocument.AccessibleName");
			this.dgDocument.AllowDrop = true;
			this.dgDocument.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dgDocument.Anchor")));
			this.dgDocument.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgDocument.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dgDocument.BackgroundImage")));
			this.dgDocument.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgDocument.CaptionBackColor = System.Drawing.SystemColors.Control;
			this.dgDocument.CaptionFont = ((System.Drawing.Font)(resources.GetObject("dgDocument.CaptionFont")));
			this.dgDocument.CaptionForeColor = System.Drawing.SystemColors.WindowText;
			this.dgDocument.CaptionText = resources.GetString("dgDocument.CaptionText");
			this.dgDocument.DataMember = "";
			this.dgDocument.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dgDocument.Dock")));
			this.dgDocument.Enabled = ((bool)(resources.GetObject("dgDocument.Enabled")));
			this.dgDocument.Font = ((System.Drawing.Font)(resources.GetObject("dgDocument.Font")));
			this.dgDocument.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgDocument.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dgDocument.ImeMode")));
			this.dgDocument.Location = ((System.Drawing.Point)(resources.GetObject("dgDocument.Location")));
			this.dgDocument.Name = "dgDocument";
			this.dgDocument.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dgDocument.RightToLeft")));
			this.dgDocument.Size = ((System.Drawing.Size)(resources.GetObject("dgDocument.Size")));
			this.dgDocument.TabIndex = ((int)(resources.GetObject("dgDocument.TabIndex")));
			this.dgDocument.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.tsDocument});
			this.dgDocument.Visible = ((bool)(resources.GetObject("dgDocument.Visible")));
			this.dgDocument.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgDocument_DragDrop);
			this.dgDocument.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgDocument_DragEnter);
			// 
			// tsDocument
			// 
			this.tsDocument.DataGrid = this.dgDocument;
			this.tsDocument.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dgcRelation,
            this.dgcDocFile,
            this.dgcDocFolder});
			this.tsDocument.HeaderFont = ((System.Drawing.Font)(resources.GetObject("tsDocument.HeaderFont")));
			this.tsDocument.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tsDocument.MappingName = "RelationDocument";
			this.tsDocument.PreferredColumnWidth = ((int)(resources.GetObject("tsDocument.PreferredColumnWidth")));
			this.tsDocument.PreferredRowHeight = ((int)(resources.GetObject("tsDocument.PreferredRowHeight")));
			this.tsDocument.RowHeadersVisible = false;
			this.tsDocument.RowHeaderWidth = ((int)(resources.GetObject("tsDocument.RowHeaderWidth")));
			// 
			// dgcRelation
			// 
			this.dgcRelation.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcRelation.Alignment")));
			this.dgcRelation.Format = "";
			this.dgcRelation.FormatInfo = null;
			this.dgcRelation.HeaderText = resources.GetString("dgcRelation.HeaderText");
			this.dgcRelation.MappingName = resources.GetString("dgcRelation.MappingName");
			this.dgcRelation.NullText = resources.GetString("dgcRelation.NullText");
			this.dgcRelation.Width = ((int)(resources.GetObject("dgcRelation.Width")));
			// 
			// dgcDocFile
			// 
			this.dgcDocFile.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcDocFile.Alignment")));
			this.dgcDocFile.Format = "";
			this.dgcDocFile.FormatInfo = null;
			this.dgcDocFile.HeaderText = resources.GetString("dgcDocFile.HeaderText");
			this.dgcDocFile.MappingName = resources.GetString("dgcDocFile.MappingName");
			this.dgcDocFile.NullText = resources.GetString("dgcDocFile.NullText");
			this.dgcDocFile.ReadOnly = true;
			this.dgcDocFile.Width = ((int)(resources.GetObject("dgcDocFile.Width")));
			// 
			// dgcDocFolder
			// 
			this.dgcDocFolder.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcDocFolder.Alignment")));
			this.dgcDocFolder.Format = "";
			this.dgcDocFolder.FormatInfo = null;
			this.dgcDocFolder.HeaderText = resources.GetString("dgcDocFolder.HeaderText");
			this.dgcDocFolder.MappingName = resources.GetString("dgcDocFolder.MappingName");
			this.dgcDocFolder.NullText = resources.GetString("dgcDocFolder.NullText");
			this.dgcDocFolder.ReadOnly = true;
			this.dgcDocFolder.Width = ((int)(resources.GetObject("dgcDocFolder.Width")));
			// 
			// txtTitle
			// 
			this.txtTitle.AccessibleDescription = resources.GetString("txtTitle.AccessibleDescription");
			this.txtTitle.AccessibleName = resources.GetString("txtTitle.AccessibleName");
			this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtTitle.Anchor")));
			this.txtTitle.AutoSize = ((bool)(resources.GetObject("txtTitle.AutoSize")));
			this.txtTitle.BackColor = System.Drawing.SystemColors.Window;
			this.txtTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtTitle.BackgroundImage")));
			this.txtTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtTitle.Dock")));
			this.txtTitle.Enabled = ((bool)(resources.GetObject("txtTitle.Enabled")));
			this.txtTitle.Font = ((System.Drawing.Font)(resources.GetObject("txtTitle.Font")));
			this.txtTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtTitle.ImeMode")));
			this.txtTitle.Location = ((System.Drawing.Point)(resources.GetObject("txtTitle.Location")));
			this.txtTitle.MaxLength = ((int)(resources.GetObject("txtTitle.MaxLength")));
			this.txtTitle.Multiline = ((bool)(resources.GetObject("txtTitle.Multiline")));
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.PasswordChar = ((char)(resources.GetObject("txtTitle.PasswordChar")));
			this.txtTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtTitle.RightToLeft")));
			this.txtTitle.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtTitle.ScrollBars")));
			this.txtTitle.Size = ((System.Drawing.Size)(resources.GetObject("txtTitle.Size")));
			this.txtTitle.TabIndex = ((int)(resources.GetObject("txtTitle.TabIndex")));
			this.txtTitle.Text = resources.GetString("txtTitle.Text");
			this.txtTitle.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtTitle.TextAlign")));
			this.txtTitle.Visible = ((bool)(resources.GetObject("txtTitle.Visible")));
			this.txtTitle.WordWrap = ((bool)(resources.GetObject("txtTitle.WordWrap")));
			this.txtTitle.TextChanged += new System.EventHandler(this.txtTitle_TextChanged);
			this.txtTitle.Validated += new System.EventHandler(this.txtTitle_Validated);
			// 
			// lblTitle
			// 
			this.lblTitle.AccessibleDescription = resources.GetString("lblTitle.AccessibleDescription");
			this.lblTitle.AccessibleName = resources.GetString("lblTitle.AccessibleName");
			this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTitle.Anchor")));
			this.lblTitle.AutoSize = ((bool)(resources.GetObject("lblTitle.AutoSize")));
			this.lblTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTitle.Dock")));
			this.lblTitle.Enabled = ((bool)(resources.GetObject("lblTitle.Enabled")));
			this.lblTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblTitle.Font")));
			this.lblTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblTitle.Image")));
			this.lblTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitle.ImageAlign")));
			this.lblTitle.ImageIndex = ((int)(resources.GetObject("lblTitle.ImageIndex")));
			this.lblTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTitle.ImeMode")));
			this.lblTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblTitle.Location")));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTitle.RightToLeft")));
			this.lblTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblTitle.Size")));
			this.lblTitle.TabIndex = ((int)(resources.GetObject("lblTitle.TabIndex")));
			this.lblTitle.Text = resources.GetString("lblTitle.Text");
			this.lblTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitle.TextAlign")));
			this.lblTitle.Visible = ((bool)(resources.GetObject("lblTitle.Visible")));
			// 
			// txtFile
			// 
			this.txtFile.AccessibleDescription = resources.GetString("txtFile.AccessibleDescription");
			this.txtFile.AccessibleName = resources.GetString("txtFile.AccessibleName");
			this.txtFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtFile.Anchor")));
			this.txtFile.AutoSize = ((bool)(resources.GetObject("txtFile.AutoSize")));
			this.txtFile.BackColor = System.Drawing.SystemColors.Window;
			this.txtFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtFile.BackgroundImage")));
			this.txtFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtFile.Dock")));
			this.txtFile.Enabled = ((bool)(resources.GetObject("txtFile.Enabled")));
			this.txtFile.Font = ((System.Drawing.Font)(resources.GetObject("txtFile.Font")));
			this.txtFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtFile.ImeMode")));
			this.txtFile.Location = ((System.Drawing.Point)(resources.GetObject("txtFile.Location")));
			this.txtFile.MaxLength = ((int)(resources.GetObject("txtFile.MaxLength")));
			this.txtFile.Multiline = ((bool)(resources.GetObject("txtFile.Multiline")));
			this.txtFile.Name = "txtFile";
			this.txtFile.PasswordChar = ((char)(resources.GetObject("txtFile.PasswordChar")));
			this.txtFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtFile.RightToLeft")));
			this.txtFile.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtFile.ScrollBars")));
			this.txtFile.Size = ((System.Drawing.Size)(resources.GetObject("txtFile.Size")));
			this.txtFile.TabIndex = ((int)(resources.GetObject("txtFile.TabIndex")));
			this.txtFile.Text = resources.GetString("txtFile.Text");
			this.txtFile.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtFile.TextAlign")));
			this.txtFile.Visible = ((bool)(resources.GetObject("txtFile.Visible")));
			this.txtFile.WordWrap = ((bool)(resources.GetObject("txtFile.WordWrap")));
			// 
			// lblFile
			// 
			this.lblFile.AccessibleDescription = resources.GetString("lblFile.AccessibleDescription");
			this.lblFile.AccessibleName = resources.GetString("lblFile.AccessibleName");
			this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFile.Anchor")));
			this.lblFile.AutoSize = ((bool)(resources.GetObject("lblFile.AutoSize")));
			this.lblFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFile.Dock")));
			this.lblFile.Enabled = ((bool)(resources.GetObject("lblFile.Enabled")));
			this.lblFile.Font = ((System.Drawing.Font)(resources.GetObject("lblFile.Font")));
			this.lblFile.Image = ((System.Drawing.Image)(resources.GetObject("lblFile.Image")));
			this.lblFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFile.ImageAlign")));
			this.lblFile.ImageIndex = ((int)(resources.GetObject("lblFile.ImageIndex")));
			this.lblFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFile.ImeMode")));
			this.lblFile.Location = ((System.Drawing.Point)(resources.GetObject("lblFile.Location")));
			this.lblFile.Name = "lblFile";
			this.lblFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFile.RightToLeft")));
			this.lblFile.Size = ((System.Drawing.Size)(resources.GetObject("lblFile.Size")));
			this.lblFile.TabIndex = ((int)(resources.GetObject("lblFile.TabIndex")));
			this.lblFile.Text = resources.GetString("lblFile.Text");
			this.lblFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFile.TextAlign")));
			this.lblFile.Visible = ((bool)(resources.GetObject("lblFile.Visible")));
			// 
			// txtFolder
			// 
			this.txtFolder.AccessibleDescription = resources.GetString("txtFolder.AccessibleDescription");
			this.txtFolder.AccessibleName = resources.GetString("txtFolder.AccessibleName");
			this.txtFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtFolder.Anchor")));
			this.txtFolder.AutoSize = ((bool)(resources.GetObject("txtFolder.AutoSize")));
			this.txtFolder.BackColor = System.Drawing.SystemColors.Window;
			this.txtFolder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtFolder.BackgroundImage")));
			this.txtFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFolder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtFolder.Dock")));
			this.txtFolder.Enabled = ((bool)(resources.GetObject("txtFolder.Enabled")));
			this.txtFolder.Font = ((System.Drawing.Font)(resources.GetObject("txtFolder.Font")));
			this.txtFolder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtFolder.ImeMode")));
			this.txtFolder.Location = ((System.Drawing.Point)(resources.GetObject("txtFolder.Location")));
			this.txtFolder.MaxLength = ((int)(resources.GetObject("txtFolder.MaxLength")));
			this.txtFolder.Multiline = ((bool)(resources.GetObject("txtFolder.Multiline")));
			this.txtFolder.Name = "txtFolder";
			this.txtFolder.PasswordChar = ((char)(resources.GetObject("txtFolder.PasswordChar")));
			this.txtFolder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtFolder.RightToLeft")));
			this.txtFolder.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtFolder.ScrollBars")));
			this.txtFolder.Size = ((System.Drawing.Size)(resources.GetObject("txtFolder.Size")));
			this.txtFolder.TabIndex = ((int)(resources.GetObject("txtFolder.TabIndex")));
			this.txtFolder.Text = resources.GetString("txtFolder.Text");
			this.txtFolder.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtFolder.TextAlign")));
			this.txtFolder.Visible = ((bool)(resources.GetObject("txtFolder.Visible")));
			this.txtFolder.WordWrap = ((bool)(resources.GetObject("txtFolder.WordWrap")));
			// 
			// lblFolder
			// 
			this.lblFolder.AccessibleDescription = resources.GetString("lblFolder.AccessibleDescription");
			this.lblFolder.AccessibleName = resources.GetString("lblFolder.AccessibleName");
			this.lblFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFolder.Anchor")));
			this.lblFolder.AutoSize = ((bool)(resources.GetObject("lblFolder.AutoSize")));
			this.lblFolder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFolder.Dock")));
			this.lblFolder.Enabled = ((bool)(resources.GetObject("lblFolder.Enabled")));
			this.lblFolder.Font = ((System.Drawing.Font)(resources.GetObject("lblFolder.Font")));
			this.lblFolder.Image = ((System.Drawing.Image)(resources.GetObject("lblFolder.Image")));
			this.lblFolder.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFolder.ImageAlign")));
			this.lblFolder.ImageIndex = ((int)(resources.GetObject("lblFolder.ImageIndex")));
			this.lblFolder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFolder.ImeMode")));
			this.lblFolder.Location = ((System.Drawing.Point)(resources.GetObject("lblFolder.Location")));
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFolder.RightToLeft")));
			this.lblFolder.Size = ((System.Drawing.Size)(resources.GetObject("lblFolder.Size")));
			this.lblFolder.TabIndex = ((int)(resources.GetObject("lblFolder.TabIndex")));
			this.lblFolder.Text = resources.GetString("lblFolder.Text");
			this.lblFolder.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFolder.TextAlign")));
			this.lblFolder.Visible = ((bool)(resources.GetObject("lblFolder.Visible")));
			// 
			// tpHistory
			// 
			this.tpHistory.AccessibleDescription = resources.GetString("tpHistory.AccessibleDescription");
			this.tpHistory.AccessibleName = resources.GetString("tpHistory.AccessibleName");
			this.tpHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpHistory.Anchor")));
			this.tpHistory.AutoScroll = ((bool)(resources.GetObject("tpHistory.AutoScroll")));
			this.tpHistory.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpHistory.AutoScrollMargin")));
			this.tpHistory.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpHistory.AutoScrollMinSize")));
			this.tpHistory.BackColor = System.Drawing.SystemColors.Control;
			this.tpHistory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpHistory.BackgroundImage")));
			this.tpHistory.Controls.Add(this.dgHistory);
			this.tpHistory.Controls.Add(this.txtBuild);
			this.tpHistory.Controls.Add(this.lblBuild);
			this.tpHistory.Controls.Add(this.txtCharge);
			this.tpHistory.Controls.Add(this.lblCharge);
			this.tpHistory.Controls.Add(this.txtCompany);
			this.tpHistory.Controls.Add(this.lblCompany);
			this.tpHistory.Controls.Add(this.txtComment);
			this.tpHistory.Controls.Add(this.lblComment);
			this.tpHistory.Controls.Add(this.txtManageNumber);
			this.tpHistory.Controls.Add(this.lblManageNumber);
			this.tpHistory.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpHistory.Dock")));
			this.tpHistory.Enabled = ((bool)(resources.GetObject("tpHistory.Enabled")));
			this.tpHistory.Font = ((System.Drawing.Font)(resources.GetObject("tpHistory.Font")));
			this.tpHistory.ImageIndex = ((int)(resources.GetObject("tpHistory.ImageIndex")));
			this.tpHistory.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpHistory.ImeMode")));
			this.tpHistory.Location = ((System.Drawing.Point)(resources.GetObject("tpHistory.Location")));
			this.tpHistory.Name = "tpHistory";
			this.tpHistory.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpHistory.RightToLeft")));
			this.tpHistory.Size = ((System.Drawing.Size)(resources.GetObject("tpHistory.Size")));
			this.tpHistory.TabIndex = ((int)(resources.GetObject("tpHistory.TabIndex")));
			this.tpHistory.Text = resources.GetString("tpHistory.Text");
			this.tpHistory.ToolTipText = resources.GetString("tpHistory.ToolTipText");
			this.tpHistory.Visible = ((bool)(resources.GetObject("tpHistory.Visible")));
			// 
			// dgHistory
			// 
			this.dgHistory.AccessibleDescription = resources.GetString("dgHistory.AccessibleDescription");
			this.dgHistory.AccessibleName = resources.GetString("dgHistory.AccessibleName");
			this.dgHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dgHistory.Anchor")));
			this.dgHistory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dgHistory.BackgroundImage")));
			this.dgHistory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgHistory.CaptionBackColor = System.Drawing.SystemColors.Control;
			this.dgHistory.CaptionFont = ((System.Drawing.Font)(resources.GetObject("dgHistory.CaptionFont")));
			this.dgHistory.CaptionForeColor = System.Drawing.SystemColors.WindowText;
			this.dgHistory.CaptionText = resources.GetString("dgHistory.CaptionText");
			this.dgHistory.DataMember = "";
			this.dgHistory.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dgHistory.Dock")));
			this.dgHistory.Enabled = ((bool)(resources.GetObject("dgHistory.Enabled")));
			this.dgHistory.Font = ((System.Drawing.Font)(resources.GetObject("dgHistory.Font")));
			this.dgHistory.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgHistory.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dgHistory.ImeMode")));
			this.dgHistory.Location = ((System.Drawing.Point)(resources.GetObject("dgHistory.Location")));
			this.dgHistory.Name = "dgHistory";
			this.dgHistory.ReadOnly = true;
			this.dgHistory.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dgHistory.RightToLeft")));
			this.dgHistory.Size = ((System.Drawing.Size)(resources.GetObject("dgHistory.Size")));
			this.dgHistory.TabIndex = ((int)(resources.GetObject("dgHistory.TabIndex")));
			this.dgHistory.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.tsHistory});
			this.dgHistory.Visible = ((bool)(resources.GetObject("dgHistory.Visible")));
			// 
			// tsHistory
			// 
			this.tsHistory.DataGrid = this.dgHistory;
			this.tsHistory.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dgcNo,
            this.dgcNumber,
            this.dgcDate,
            this.dgcBuildNumber,
            this.dgcComment,
            this.dgcCompany,
            this.dgcCharge,
            this.dgcFile,
            this.dgcFolder});
			this.tsHistory.HeaderFont = ((System.Drawing.Font)(resources.GetObject("tsHistory.HeaderFont")));
			this.tsHistory.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tsHistory.MappingName = "MibenixLog";
			this.tsHistory.PreferredColumnWidth = ((int)(resources.GetObject("tsHistory.PreferredColumnWidth")));
			this.tsHistory.PreferredRowHeight = ((int)(resources.GetObject("tsHistory.PreferredRowHeight")));
			this.tsHistory.RowHeadersVisible = false;
			this.tsHistory.RowHeaderWidth = ((int)(resources.GetObject("tsHistory.RowHeaderWidth")));
			// 
			// dgcNo
			// 
			this.dgcNo.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcNo.Alignment")));
			this.dgcNo.Format = "";
			this.dgcNo.FormatInfo = null;
			this.dgcNo.HeaderText = resources.GetString("dgcNo.HeaderText");
			this.dgcNo.MappingName = resources.GetString("dgcNo.MappingName");
			this.dgcNo.NullText = resources.GetString("dgcNo.NullText");
			this.dgcNo.Width = ((int)(resources.GetObject("dgcNo.Width")));
			// 
			// dgcNumber
			// 
			this.dgcNumber.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcNumber.Alignment")));
			this.dgcNumber.Format = "";
			this.dgcNumber.FormatInfo = null;
			this.dgcNumber.HeaderText = resources.GetString("dgcNumber.HeaderText");
			this.dgcNumber.MappingName = resources.GetString("dgcNumber.MappingName");
			this.dgcNumber.NullText = resources.GetString("dgcNumber.NullText");
			this.dgcNumber.Width = ((int)(resources.GetObject("dgcNumber.Width")));
			// 
			// dgcDate
			// 
			this.dgcDate.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcDate.Alignment")));
			this.dgcDate.Format = "";
			this.dgcDate.FormatInfo = null;
			this.dgcDate.HeaderText = resources.GetString("dgcDate.HeaderText");
			this.dgcDate.MappingName = resources.GetString("dgcDate.MappingName");
			this.dgcDate.NullText = resources.GetString("dgcDate.NullText");
			this.dgcDate.Width = ((int)(resources.GetObject("dgcDate.Width")));
			// 
			// dgcBuildNumber
			// 
			this.dgcBuildNumber.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcBuildNumber.Alignment")));
			this.dgcBuildNumber.Format = "";
			this.dgcBuildNumber.FormatInfo = null;
			this.dgcBuildNumber.HeaderText = resources.GetString("dgcBuildNumber.HeaderText");
			this.dgcBuildNumber.MappingName = resources.GetString("dgcBuildNumber.MappingName");
			this.dgcBuildNumber.NullText = resources.GetString("dgcBuildNumber.NullText");
			this.dgcBuildNumber.Width = ((int)(resources.GetObject("dgcBuildNumber.Width")));
			// 
			// dgcComment
			// 
			this.dgcComment.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcComment.Alignment")));
			this.dgcComment.Format = "";
			this.dgcComment.FormatInfo = null;
			this.dgcComment.HeaderText = resources.GetString("dgcComment.HeaderText");
			this.dgcComment.MappingName = resources.GetString("dgcComment.MappingName");
			this.dgcComment.NullText = resources.GetString("dgcComment.NullText");
			this.dgcComment.Width = ((int)(resources.GetObject("dgcComment.Width")));
			// 
			// dgcCompany
			// 
			this.dgcCompany.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcCompany.Alignment")));
			this.dgcCompany.Format = "";
			this.dgcCompany.FormatInfo = null;
			this.dgcCompany.HeaderText = resources.GetString("dgcCompany.HeaderText");
			this.dgcCompany.MappingName = resources.GetString("dgcCompany.MappingName");
			this.dgcCompany.NullText = resources.GetString("dgcCompany.NullText");
			this.dgcCompany.Width = ((int)(resources.GetObject("dgcCompany.Width")));
			// 
			// dgcCharge
			// 
			this.dgcCharge.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcCharge.Alignment")));
			this.dgcCharge.Format = "";
			this.dgcCharge.FormatInfo = null;
			this.dgcCharge.HeaderText = resources.GetString("dgcCharge.HeaderText");
			this.dgcCharge.MappingName = resources.GetString("dgcCharge.MappingName");
			this.dgcCharge.NullText = resources.GetString("dgcCharge.NullText");
			this.dgcCharge.Width = ((int)(resources.GetObject("dgcCharge.Width")));
			// 
			// dgcFile
			// 
			this.dgcFile.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcFile.Alignment")));
			this.dgcFile.Format = "";
			this.dgcFile.FormatInfo = null;
			this.dgcFile.HeaderText = resources.GetString("dgcFile.HeaderText");
			this.dgcFile.MappingName = resources.GetString("dgcFile.MappingName");
			this.dgcFile.NullText = resources.GetString("dgcFile.NullText");
			this.dgcFile.Width = ((int)(resources.GetObject("dgcFile.Width")));
			// 
			// dgcFolder
			// 
			this.dgcFolder.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcFolder.Alignment")));
			this.dgcFolder.Format = "";
			this.dgcFolder.FormatInfo = null;
			this.dgcFolder.HeaderText = resources.GetString("dgcFolder.HeaderText");
			this.dgcFolder.MappingName = resources.GetString("dgcFolder.MappingName");
			this.dgcFolder.NullText = resources.GetString("dgcFolder.NullText");
			this.dgcFolder.Width = ((int)(resources.GetObject("dgcFolder.Width")));
			// 
			// txtBuild
			// 
			this.txtBuild.AccessibleDescription = resources.GetString("txtBuild.AccessibleDescription");
			this.txtBuild.AccessibleName = resources.GetString("txtBuild.AccessibleName");
			this.txtBuild.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtBuild.Anchor")));
			this.txtBuild.AutoSize = ((bool)(resources.GetObject("txtBuild.AutoSize")));
			this.txtBuild.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtBuild.BackgroundImage")));
			this.txtBuild.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtBuild.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtBuild.Dock")));
			this.txtBuild.Enabled = ((bool)(resources.GetObject("txtBuild.Enabled")));
			this.txtBuild.Font = ((System.Drawing.Font)(resources.GetObject("txtBuild.Font")));
			this.txtBuild.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtBuild.ImeMode")));
			this.txtBuild.Location = ((System.Drawing.Point)(resources.GetObject("txtBuild.Location")));
			this.txtBuild.MaxLength = ((int)(resources.GetObject("txtBuild.MaxLength")));
			this.txtBuild.Multiline = ((bool)(resources.GetObject("txtBuild.Multiline")));
			this.txtBuild.Name = "txtBuild";
			this.txtBuild.PasswordChar = ((char)(resources.GetObject("txtBuild.PasswordChar")));
			this.txtBuild.ReadOnly = true;
			this.txtBuild.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtBuild.RightToLeft")));
			this.txtBuild.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtBuild.ScrollBars")));
			this.txtBuild.Size = ((System.Drawing.Size)(resources.GetObject("txtBuild.Size")));
			this.txtBuild.TabIndex = ((int)(resources.GetObject("txtBuild.TabIndex")));
			this.txtBuild.Text = resources.GetString("txtBuild.Text");
			this.txtBuild.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtBuild.TextAlign")));
			this.txtBuild.Visible = ((bool)(resources.GetObject("txtBuild.Visible")));
			this.txtBuild.WordWrap = ((bool)(resources.GetObject("txtBuild.WordWrap")));
			// 
			// lblBuild
			// 
			this.lblBuild.AccessibleDescription = resources.GetString("lblBuild.AccessibleDescription");
			this.lblBuild.AccessibleName = resources.GetString("lblBuild.AccessibleName");
			this.lblBuild.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBuild.Anchor")));
			this.lblBuild.AutoSize = ((bool)(resources.GetObject("lblBuild.AutoSize")));
			this.lblBuild.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBuild.Dock")));
			this.lblBuild.Enabled = ((bool)(resources.GetObject("lblBuild.Enabled")));
			this.lblBuild.Font = ((System.Drawing.Font)(resources.GetObject("lblBuild.Font")));
			this.lblBuild.Image = ((System.Drawing.Image)(resources.GetObject("lblBuild.Image")));
			this.lblBuild.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBuild.ImageAlign")));
			this.lblBuild.ImageIndex = ((int)(resources.GetObject("lblBuild.ImageIndex")));
			this.lblBuild.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBuild.ImeMode")));
			this.lblBuild.Location = ((System.Drawing.Point)(resources.GetObject("lblBuild.Location")));
			this.lblBuild.Name = "lblBuild";
			this.lblBuild.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBuild.RightToLeft")));
			this.lblBuild.Size = ((System.Drawing.Size)(resources.GetObject("lblBuild.Size")));
			this.lblBuild.TabIndex = ((int)(resources.GetObject("lblBuild.TabIndex")));
			this.lblBuild.Text = resources.GetString("lblBuild.Text");
			this.lblBuild.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBuild.TextAlign")));
			this.lblBuild.Visible = ((bool)(resources.GetObject("lblBuild.Visible")));
			// 
			// txtCharge
			// 
			this.txtCharge.AccessibleDescription = resources.GetString("txtCharge.AccessibleDescription");
			this.txtCharge.AccessibleName = resources.GetString("txtCharge.AccessibleName");
			this.txtCharge.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCharge.Anchor")));
			this.txtCharge.AutoSize = ((bool)(resources.GetObject("txtCharge.AutoSize")));
			this.txtCharge.BackColor = System.Drawing.SystemColors.Window;
			this.txtCharge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCharge.BackgroundImage")));
			this.txtCharge.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCharge.Dock")));
			this.txtCharge.Enabled = ((bool)(resources.GetObject("txtCharge.Enabled")));
			this.txtCharge.Font = ((System.Drawing.Font)(resources.GetObject("txtCharge.Font")));
			this.txtCharge.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCharge.ImeMode")));
			this.txtCharge.Location = ((System.Drawing.Point)(resources.GetObject("txtCharge.Location")));
			this.txtCharge.MaxLength = ((int)(resources.GetObject("txtCharge.MaxLength")));
			this.txtCharge.Multiline = ((bool)(resources.GetObject("txtCharge.Multiline")));
			this.txtCharge.Name = "txtCharge";
			this.txtCharge.PasswordChar = ((char)(resources.GetObject("txtCharge.PasswordChar")));
			this.txtCharge.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCharge.RightToLeft")));
			this.txtCharge.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCharge.ScrollBars")));
			this.txtCharge.Size = ((System.Drawing.Size)(resources.GetObject("txtCharge.Size")));
			this.txtCharge.TabIndex = ((int)(resources.GetObject("txtCharge.TabIndex")));
			this.txtCharge.Text = resources.GetString("txtCharge.Text");
			this.txtCharge.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCharge.TextAlign")));
			this.txtCharge.Visible = ((bool)(resources.GetObject("txtCharge.Visible")));
			this.txtCharge.WordWrap = ((bool)(resources.GetObject("txtCharge.WordWrap")));
			// 
			// lblCharge
			// 
			this.lblCharge.AccessibleDescription = resources.GetString("lblCharge.AccessibleDescription");
			this.lblCharge.AccessibleName = resources.GetString("lblCharge.AccessibleName");
			this.lblCharge.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCharge.Anchor")));
			this.lblCharge.AutoSize = ((bool)(resources.GetObject("lblCharge.AutoSize")));
			this.lblCharge.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCharge.Dock")));
			this.lblCharge.Enabled = ((bool)(resources.GetObject("lblCharge.Enabled")));
			this.lblCharge.Font = ((System.Drawing.Font)(resources.GetObject("lblCharge.Font")));
			this.lblCharge.Image = ((System.Drawing.Image)(resources.GetObject("lblCharge.Image")));
			this.lblCharge.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCharge.ImageAlign")));
			this.lblCharge.ImageIndex = ((int)(resources.GetObject("lblCharge.ImageIndex")));
			this.lblCharge.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCharge.ImeMode")));
			this.lblCharge.Location = ((System.Drawing.Point)(resources.GetObject("lblCharge.Location")));
			this.lblCharge.Name = "lblCharge";
			this.lblCharge.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCharge.RightToLeft")));
			this.lblCharge.Size = ((System.Drawing.Size)(resources.GetObject("lblCharge.Size")));
			this.lblCharge.TabIndex = ((int)(resources.GetObject("lblCharge.TabIndex")));
			this.lblCharge.Text = resources.GetString("lblCharge.Text");
			this.lblCharge.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCharge.TextAlign")));
			this.lblCharge.Visible = ((bool)(resources.GetObject("lblCharge.Visible")));
			// 
			// txtCompany
			// 
			this.txtCompany.AccessibleDescription = resources.GetString("txtCompany.AccessibleDescription");
			this.txtCompany.AccessibleName = resources.GetString("txtCompany.AccessibleName");
			this.txtCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCompany.Anchor")));
			this.txtCompany.AutoSize = ((bool)(resources.GetObject("txtCompany.AutoSize")));
			this.txtCompany.BackColor = System.Drawing.SystemColors.Window;
			this.txtCompany.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCompany.BackgroundImage")));
			this.txtCompany.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCompany.Dock")));
			this.txtCompany.Enabled = ((bool)(resources.GetObject("txtCompany.Enabled")));
			this.txtCompany.Font = ((System.Drawing.Font)(resources.GetObject("txtCompany.Font")));
			this.txtCompany.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCompany.ImeMode")));
			this.txtCompany.Location = ((System.Drawing.Point)(resources.GetObject("txtCompany.Location")));
			this.txtCompany.MaxLength = ((int)(resources.GetObject("txtCompany.MaxLength")));
			this.txtCompany.Multiline = ((bool)(resources.GetObject("txtCompany.Multiline")));
			this.txtCompany.Name = "txtCompany";
			this.txtCompany.PasswordChar = ((char)(resources.GetObject("txtCompany.PasswordChar")));
			this.txtCompany.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCompany.RightToLeft")));
			this.txtCompany.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCompany.ScrollBars")));
			this.txtCompany.Size = ((System.Drawing.Size)(resources.GetObject("txtCompany.Size")));
			this.txtCompany.TabIndex = ((int)(resources.GetObject("txtCompany.TabIndex")));
			this.txtCompany.Text = resources.GetString("txtCompany.Text");
			this.txtCompany.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCompany.TextAlign")));
			this.txtCompany.Visible = ((bool)(resources.GetObject("txtCompany.Visible")));
			this.txtCompany.WordWrap = ((bool)(resources.GetObject("txtCompany.WordWrap")));
			// 
			// lblCompany
			// 
			this.lblCompany.AccessibleDescription = resources.GetString("lblCompany.AccessibleDescription");
			this.lblCompany.AccessibleName = resources.GetString("lblCompany.AccessibleName");
			this.lblCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCompany.Anchor")));
			this.lblCompany.AutoSize = ((bool)(resources.GetObject("lblCompany.AutoSize")));
			this.lblCompany.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCompany.Dock")));
			this.lblCompany.Enabled = ((bool)(resources.GetObject("lblCompany.Enabled")));
			this.lblCompany.Font = ((System.Drawing.Font)(resources.GetObject("lblCompany.Font")));
			this.lblCompany.Image = ((System.Drawing.Image)(resources.GetObject("lblCompany.Image")));
			this.lblCompany.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompany.ImageAlign")));
			this.lblCompany.ImageIndex = ((int)(resources.GetObject("lblCompany.ImageIndex")));
			this.lblCompany.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCompany.ImeMode")));
			this.lblCompany.Location = ((System.Drawing.Point)(resources.GetObject("lblCompany.Location")));
			this.lblCompany.Name = "lblCompany";
			this.lblCompany.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCompany.RightToLeft")));
			this.lblCompany.Size = ((System.Drawing.Size)(resources.GetObject("lblCompany.Size")));
			this.lblCompany.TabIndex = ((int)(resources.GetObject("lblCompany.TabIndex")));
			this.lblCompany.Text = resources.GetString("lblCompany.Text");
			this.lblCompany.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompany.TextAlign")));
			this.lblCompany.Visible = ((bool)(resources.GetObject("lblCompany.Visible")));
			// 
			// txtComment
			// 
			this.txtComment.AccessibleDescription = resources.GetString("txtComment.AccessibleDescription");
			this.txtComment.AccessibleName = resources.GetString("txtComment.AccessibleName");
			this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtComment.Anchor")));
			this.txtComment.AutoSize = ((bool)(resources.GetObject("txtComment.AutoSize")));
			this.txtComment.BackColor = System.Drawing.SystemColors.Window;
			this.txtComment.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtComment.BackgroundImage")));
			this.txtComment.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtComment.Dock")));
			this.txtComment.Enabled = ((bool)(resources.GetObject("txtComment.Enabled")));
			this.txtComment.Font = ((System.Drawing.Font)(resources.GetObject("txtComment.Font")));
			this.txtComment.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtComment.ImeMode")));
			this.txtComment.Location = ((System.Drawing.Point)(resources.GetObject("txtComment.Location")));
			this.txtComment.MaxLength = ((int)(resources.GetObject("txtComment.MaxLength")));
			this.txtComment.Multiline = ((bool)(resources.GetObject("txtComment.Multiline")));
			this.txtComment.Name = "txtComment";
			this.txtComment.PasswordChar = ((char)(resources.GetObject("txtComment.PasswordChar")));
			this.txtComment.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtComment.RightToLeft")));
			this.txtComment.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtComment.ScrollBars")));
			this.txtComment.Size = ((System.Drawing.Size)(resources.GetObject("txtComment.Size")));
			this.txtComment.TabIndex = ((int)(resources.GetObject("txtComment.TabIndex")));
			this.txtComment.Text = resources.GetString("txtComment.Text");
			this.txtComment.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtComment.TextAlign")));
			this.txtComment.Visible = ((bool)(resources.GetObject("txtComment.Visible")));
			this.txtComment.WordWrap = ((bool)(resources.GetObject("txtComment.WordWrap")));
			// 
			// lblComment
			// 
			this.lblComment.AccessibleDescription = resources.GetString("lblComment.AccessibleDescription");
			this.lblComment.AccessibleName = resources.GetString("lblComment.AccessibleName");
			this.lblComment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblComment.Anchor")));
			this.lblComment.AutoSize = ((bool)(resources.GetObject("lblComment.AutoSize")));
			this.lblComment.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblComment.Dock")));
			this.lblComment.Enabled = ((bool)(resources.GetObject("lblComment.Enabled")));
			this.lblComment.Font = ((System.Drawing.Font)(resources.GetObject("lblComment.Font")));
			this.lblComment.Image = ((System.Drawing.Image)(resources.GetObject("lblComment.Image")));
			this.lblComment.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblComment.ImageAlign")));
			this.lblComment.ImageIndex = ((int)(resources.GetObject("lblComment.ImageIndex")));
			this.lblComment.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblComment.ImeMode")));
			this.lblComment.Location = ((System.Drawing.Point)(resources.GetObject("lblComment.Location")));
			this.lblComment.Name = "lblComment";
			this.lblComment.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblComment.RightToLeft")));
			this.lblComment.Size = ((System.Drawing.Size)(resources.GetObject("lblComment.Size")));
			this.lblComment.TabIndex = ((int)(resources.GetObject("lblComment.TabIndex")));
			this.lblComment.Text = resources.GetString("lblComment.Text");
			this.lblComment.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblComment.TextAlign")));
			this.lblComment.Visible = ((bool)(resources.GetObject("lblComment.Visible")));
			// 
			// txtManageNumber
			// 
			this.txtManageNumber.AccessibleDescription = resources.GetString("txtManageNumber.AccessibleDescription");
			this.txtManageNumber.AccessibleName = resources.GetString("txtManageNumber.AccessibleName");
			this.txtManageNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtManageNumber.Anchor")));
			this.txtManageNumber.AutoSize = ((bool)(resources.GetObject("txtManageNumber.AutoSize")));
			this.txtManageNumber.BackColor = System.Drawing.SystemColors.Window;
			this.txtManageNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtManageNumber.BackgroundImage")));
			this.txtManageNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtManageNumber.Dock")));
			this.txtManageNumber.Enabled = ((bool)(resources.GetObject("txtManageNumber.Enabled")));
			this.txtManageNumber.Font = ((System.Drawing.Font)(resources.GetObject("txtManageNumber.Font")));
			this.txtManageNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtManageNumber.ImeMode")));
			this.txtManageNumber.Location = ((System.Drawing.Point)(resources.GetObject("txtManageNumber.Location")));
			this.txtManageNumber.MaxLength = ((int)(resources.GetObject("txtManageNumber.MaxLength")));
			this.txtManageNumber.Multiline = ((bool)(resources.GetObject("txtManageNumber.Multiline")));
			this.txtManageNumber.Name = "txtManageNumber";
			this.txtManageNumber.PasswordChar = ((char)(resources.GetObject("txtManageNumber.PasswordChar")));
			this.txtManageNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtManageNumber.RightToLeft")));
			this.txtManageNumber.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtManageNumber.ScrollBars")));
			this.txtManageNumber.Size = ((System.Drawing.Size)(resources.GetObject("txtManageNumber.Size")));
			this.txtManageNumber.TabIndex = ((int)(resources.GetObject("txtManageNumber.TabIndex")));
			this.txtManageNumber.Text = resources.GetString("txtManageNumber.Text");
			this.txtManageNumber.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtManageNumber.TextAlign")));
			this.txtManageNumber.Visible = ((bool)(resources.GetObject("txtManageNumber.Visible")));
			this.txtManageNumber.WordWrap = ((bool)(resources.GetObject("txtManageNumber.WordWrap")));
			// 
			// lblManageNumber
			// 
			this.lblManageNumber.AccessibleDescription = resources.GetString("lblManageNumber.AccessibleDescription");
			this.lblManageNumber.AccessibleName = resources.GetString("lblManageNumber.AccessibleName");
			this.lblManageNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblManageNumber.Anchor")));
			this.lblManageNumber.AutoSize = ((bool)(resources.GetObject("lblManageNumber.AutoSize")));
			this.lblManageNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblManageNumber.Dock")));
			this.lblManageNumber.Enabled = ((bool)(resources.GetObject("lblManageNumber.Enabled")));
			this.lblManageNumber.Font = ((System.Drawing.Font)(resources.GetObject("lblManageNumber.Font")));
			this.lblManageNumber.Image = ((System.Drawing.Image)(resources.GetObject("lblManageNumber.Image")));
			this.lblManageNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblManageNumber.ImageAlign")));
			this.lblManageNumber.ImageIndex = ((int)(resources.GetObject("lblManageNumber.ImageIndex")));
			this.lblManageNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblManageNumber.ImeMode")));
			this.lblManageNumber.Location = ((System.Drawing.Point)(resources.GetObject("lblManageNumber.Location")));
			this.lblManageNumber.Name = "lblManageNumber";
			this.lblManageNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblManageNumber.RightToLeft")));
			this.lblManageNumber.Size = ((System.Drawing.Size)(resources.GetObject("lblManageNumber.Size")));
			this.lblManageNumber.TabIndex = ((int)(resources.GetObject("lblManageNumber.TabIndex")));
			this.lblManageNumber.Text = resources.GetString("lblManageNumber.Text");
			this.lblManageNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblManageNumber.TextAlign")));
			this.lblManageNumber.Visible = ((bool)(resources.GetObject("lblManageNumber.Visible")));
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
			this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
			this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
			this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
			this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.Controls.Add(this.tcSave);
			this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
			this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
			this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
			this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
			this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
			this.panel1.Name = "panel1";
			this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
			this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
			this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
			this.panel1.Text = resources.GetString("panel1.Text");
			this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
			// 
			// SaveMain
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.ucMenuBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SaveMain";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.tcSave.ResumeLayout(false);
			this.tpBasic.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgDocument)).EndInit();
			this.tpHistory.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgHistory)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

    private void ucMenuBox_SaveRequest(object sender, System.EventArgs e)
    {
      // Saves to the current target without forcing a file dialog and without the history dialog.
      // The file dialog still appears if no file name is set. The title refresh runs whether or
      // not Save succeeded, and it assumes the parent is a MainForm.
      Save(false, false);
      ((MainForm) Parent).TitleOpenFileNameUpdate();
    }

    /// <summary>
    /// ファイル参照ボタン押下時の処理です。
    /// </summary>
    private void btnRef_Click(object sender, System.EventArgs e)
    {
      // The current values are passed by ref so the dialog can start from them. The boxes change
      // only when a name is confirmed.
      string   szFolder = txtFolder.Text;
      string   szFile   = txtFile.Text;

      if (SetSaveFileName(ref szFolder, ref szFile))
      {
        txtFolder.Text = szFolder;
        txtFile.Text   = szFile;
        // Setting txtFullPath triggers txtFullPath_TextChanged, which writes the same file and
        // folder back from the combined path.
        txtFullPath.Text = Path.Combine(szFolder, szFile);

        // Saves at once through the menu-box path. txtFile is now non-empty, so Save does not show
        // the file dialog a second time.
        ucMenuBox_SaveRequest(this, e);
      }
    }
    /// <summary>
		/// D&Dでファイルをドラッグ開始時処理
		/// </summary>
    private void dgDocument_DragEnter(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.FileDrop))
      {
        // ファイルのドラッグが可能であれば、カーソルをコピーに変更
        e.Effect = DragDropEffects.Copy;
      } else 
      {
        // ドラッグ不可能であれば、カーソルを空に変更
        e.Effect = DragDropEffects.None;
      }
    }
		/// <summary>
		/// D&Dでファイルをドロップ確定時処理
		/// </summary>
    private void dgDocument_DragDrop(object sender, DragEventArgs e)
    {//アプリケーションファイルのパスの一覧を、配列に受け取る。//
			// Each dropped path becomes one row in RelationDocument, and paths already listed are
			// skipped.
			DataTable  tbl = TableManager.MIBENIXTables.RelationDocument;
			System.Array arrDropFilePath = (System.Array)e.Data.GetData(DataFormats.FileDrop);
			string szPath;
			DataRow row;

			for(int ii=0 ; ii<arrDropFilePath.Length ; ii++)
			{
				// The duplicate check builds a DataTable.Select filter on file name and folder,
				// and both must match for a path to count as listed. Single quotes are doubled so
				// that a name such as it's.doc stays inside the filter's string literal.
				if (tbl.Select(RelationDocumentColumn.DocFile + " = '" + Path.GetFileName (arrDropFilePath.GetValue(ii).ToString()).Replace("'", "''") + "' And " + 
					RelationDocumentColumn.DocFolder + " = '" + Path.GetDirectoryName (arrDropFilePath.GetValue(ii).ToString()).Replace("'", "''") + "'").Length ==0)
				{
					szPath = arrDropFilePath.GetValue(ii).ToString();

					// Paths longer than 250 characters are reported and skipped, and the remaining
					// dropped files are still processed.
					if (szPath.Length > 250)
					{
						MessageManager.ErrorMessage(MMK.PROSTUDIO, SMK.FILE_OPEN_FAILED_BECAUSE_PATH_TOO_LONG_EX_LIMIT, szPath);

						continue;
					}

					// A row is added from a one-element value array, and then its file name and
					// folder are filled in by column index.
					row = TableManager.MIBENIXTables.RelationDocument.Rows.Add(new object[1]);

					row[(int)RelationDocumentColumn.DocFile  ] = Path.GetFileName(szPath);
					row[(int)RelationDocumentColumn.DocFolder] = Path.GetDirectoryName(szPath);

				  // Set only when at least one row was added, marking the project as modified.
				  APSTManager.IsChanged = true;
				}
			}
		}

		private void txtFullPath_TextChanged(object sender, System.EventArgs e)
		{
			// Splits the full path back into the file and folder boxes. For example, C:\work\a.dat
			// gives file a.dat and folder C:\work. An empty path clears the file box but leaves
			// the folder box as it was.
			txtFile.Text = Path.GetFileName(txtFullPath.Text);
			if (txtFullPath.Text != "")
				txtFolder.Text = Path.GetDirectoryName(txtFullPath.Text);
			else
				txtFullPath.Text = "";
		}

		#region ファイル関連
		/// <summary>
		/// ドキュメントファイルのオープン
		/// </summary>
		private void DocumentOpen(object sender, System.EventArgs e)
		{
			string	szPath = null;

			try
			{
				// The row is taken from the DefaultView at the grid's current row index, so it
				// follows the view's order rather than the table's. The path is the folder
				// combined with the file.
				szPath = Path.Combine(TableManager.MIBENIXTables.RelationDocument.DefaultView[dgDocument.CurrentRowIndex][(int)RelationDocumentColumn.DocFolder].ToString(), 
														  TableManager.MIBENIXTables.RelationDocument.DefaultView[dgDocument.CurrentRowIndex][(int)RelationDocumentColumn.DocFile].ToString());
				FileInfo fileInfo = new FileInfo(szPath);
				if (fileInfo.Exists)
				{
					// Process.Start on a file path opens the file with the program the shell
					// associates with its type.
					Process.Start(szPath);
				}
				else
				{
					// A missing file ends in the FILE_NOT_EXIST message below. Any other
					// exception, including one from Process.Start, gives FILE_OPEN_ERROR.
					throw new FileNotFoundException();
				}
			}
			catch(FileNotFoundException)
			{
				MessageManager.ErrorMessage(SMK.CALLEVO_Save_SaveMain_dgDocument_CaptionText, MMK.FILE_NOT_EXIST, szPath);
			}
			catch(Exception)
			{
        Lw lw = new Lw("SaveMain");
				MessageManager.ErrorMessage(SMK.CALLEVO_Save_SaveMain_dgDocument_CaptionText, MMK.FILE_OPEN_ERROR, szPath);
			}
		}
		#endregion

		private void txtTitle_Validated(object sender, System.EventArgs e)
		{
			
		}

		private void txtTitle_TextChanged(object sender, System.EventArgs e)
		{
			// Only the emptied case is handled here: the bound Title is cleared directly and the
			// bindings are resumed. Other edits reach m_db through the data binding.
			if (txtTitle.Text == "")
			{
				m_db.Title = "";
				ResumeBinding();
			}
		}

		private void ucMenuBox_ReloadRequest(object sender, EventArgs e)
		{
			// Forwards the menu box's request to this control's subscribers, if any exist.
			if (ReloadRequest != null)
			{
				ReloadRequest(sender, e);
			}
		}

		private void RelationInfoKeyPress(object sender, KeyEventArgs e)
		{
			// Handles Delete pressed while the relation column's edit box has focus. The row
			// deleted is the grid's current row in the DefaultView.
			if (sender.GetType() == typeof(DataGridTextBox))
			{
				if (e.KeyData == Keys.Delete)
				{
					// PackStart and PackEnd bracket the deletion. PackEnd sits in finally, so it
					// runs even if the delete throws.
					TableManager.MIBENIXTables.PackStart();

					try
					{
						DataGridTextBox dgt = (DataGridTextBox)sender;
            TableManager.MIBENIXTables.RelationDocument.DefaultView[this.dgDocument.CurrentRowIndex].Row.Delete();
					}
					finally
					{
						TableManager.MIBENIXTables.PackEnd();
					}
				}
			}
		}

		#region プロパティ

		/// <summary>
		/// おまけ保存フラグプロパティ
		/// </summary>
		public bool IsHistorySave
		{
			get
			{
				// Reads through m_pc. When m_pc already has a row and the table is not empty, it
				// is first rebound to ProjectCommon row 0.
				if (m_pc.Row != null && TableManager.MIBENIXTables.ProjectCommon.Rows.Count>0)
				{
					this.m_pc.Row = TableManager.MIBENIXTables.ProjectCommon.Rows[0];
				}
				return m_pc.History;
			}
			set
			{
				// Writes are ignored until the tables exist, and each write is wrapped in
				// SelfOpStart and SelfOpEnd.
				if (TableManager.IsInitialized)
				{
					TableManager.MIBENIXTables.SelfOpStart();
					m_pc.History = value;
					TableManager.MIBENIXTables.SelfOpEnd();
				}
			}
		}

		/// <summary>
		/// NPJ格納ディレクトリブロパティ
		/// </summary>
		public string MIBENIXFolder
		{
			//プロパティ：NPJ格納ディレクトリのゲット
			get
			{
				return this.txtFolder.Text;
			}
			//プロパティ：NPJ格納ディレクトリのセット
			set
			{
				txtFolder.Text   = value;
				// Rebuilding txtFullPath triggers txtFullPath_TextChanged, which splits the path
				// back into the file and folder boxes.
				txtFullPath.Text = Path.Combine(txtFolder.Text, txtFile.Text);			}
		}

		/// <summary>
		/// NPJファイル名プロパティ
		/// </summary>
		public string MIBENIXFile
		{
			//プロパティ：NPJファイル名のゲット
			get
			{
				return this.txtFile.Text;
			}
			//プロパティ：NPJファイル名のセット
			set
			{
				this.txtFile.Text = value;
				// Works the same way as the folder setter: the full path is rebuilt and then split
				// back.
				txtFullPath.Text   = Path.Combine(txtFolder.Text, txtFile.Text);
			}
		}

		#endregion

		#region InterFace<SaveInterface>実装
		/// <summary>
		/// Copyメソッド呼び出し可能かどうか
		/// </summary>
		public bool CanCopy
		{
			get
			{
				// All five Can properties return false, and the matching Copy, Cut, Paste, Undo
				// and Redo methods have empty bodies, so this view offers no edit commands.
				return false;
			}
		}

		/// <summary>
		/// Cutメソッド呼び出し可能かどうか
		/// </summary>
		public bool CanCut
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Pasteメソッド呼び出し可能かどうか
		/// </summary>
		public bool CanPaste
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Undoメソッド呼び出し可能かどうか
		/// </summary>
		public bool CanUndo
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Redoメソッド呼び出し可能かどうか
		/// </summary>
		public bool CanRedo
		{
			get
			{
				return false;
			}
		}

	  /// <summary>
	  /// 再バインディング実行
	  /// </summary>
	  public void ResumeBinding()
	  {
		  // Nothing is rebound without a VersionInfo row. Control bindings are resumed only when
		  // that row is still attached to its table, while the menu box is resumed whenever the
		  // row exists.
		  if (m_db.Row != null)
		  {
			  if (m_db.Row.RowState != System.Data.DataRowState.Detached)
			  {
				  ControlManager.ResumeBinding(this);
			  }
			  ucMenuBox.ResumeBinding();
		  }
	  }

	  /// <summary>
	  /// npjログテーブル更新処理
	  /// </summary>
	  /// <param name="szFile">セーブファイル</param>
	  /// <param name="szFolder">セーブフォルダ</param>
	  /// <param name="next_mibenix_build_number">セーブビルド番号</param>
    private void MibenixLogSave(string szFile, string szFolder, int next_mibenix_build_number)
	  {
		  // Starts from the last log row, if any, and decides whether this save needs a new row or
		  // only an update of that last row.
		  T_MibenixLog mibenix_log = new T_MibenixLog();

		  if (TableManager.MIBENIXTables.MibenixLog.Rows.Count > 0)
		  {
			  mibenix_log.Row = TableManager.MIBENIXTables.MibenixLog.Rows[TableManager.MIBENIXTables.MibenixLog.Rows.Count - 1];
		  }

		  bool flag = false;

		  // A new row is needed when there is no log yet, or when version, comment, company or
		  // person differ exactly from the text boxes, or when file or folder differ ignoring
		  // case. For example, C:\Work and c:\work count as the same folder.
		  if(mibenix_log.Row == null)
		  {
			  flag = true;
		  }
		  else if (
			  !mibenix_log.VerMIBENIX.Equals(txtManageNumber.Text) ||
			  !mibenix_log.Commnet.Equals(txtComment.Text) ||
			  !mibenix_log.Company.Equals(txtCompany.Text) ||
			  !mibenix_log.Charged.Equals(txtCharge.Text) ||
			  String.Compare(mibenix_log.FileFolder, szFolder, true) != 0 ||
			  String.Compare(mibenix_log.FileName, szFile, true) != 0
			  )
		  {
			  flag = true;
		  }

		  if (flag)
		  {
			  //ログテーブルに挿入する
			  TableManager.MIBENIXTables.SelfOpStart();

			  // The new ID is one more than the largest existing ID. For example, it is 7 when the
			  // largest ID is 6.
			  int new_id = T_MibenixLog.GetMaxReconizeID() + 1;
			  mibenix_log.Row = TableManager.MIBENIXTables.MibenixLog.Rows.Add(new object[1]);
 
			  mibenix_log.ReconizeID = new_id;
			  mibenix_log.VerMIBENIX = txtManageNumber.Text;
			  mibenix_log.MIBENIXBuildNumber = next_mibenix_build_number;
			  mibenix_log.Commnet = txtComment.Text;
			  mibenix_log.Company = txtCompany.Text;
			  mibenix_log.Charged = txtCharge.Text;
			  // The date is stored as text. In a .NET custom format string, the slashes and colons
			  // take the current culture's date and time separators.
			  mibenix_log.LogDate = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
			  mibenix_log.FileName = szFile;
			  mibenix_log.FileFolder = szFolder;

			  TableManager.MIBENIXTables.SelfOpEnd();
		  }
		  else
		  {
			  //ログテーブルに挿入しない
			  if(mibenix_log.Row != null)
			  {
				  TableManager.MIBENIXTables.SelfOpStart();

				  // When the details are unchanged, the last row is reused: its build number
				  // follows the new value, its date is refreshed, and txtBuild shows the number.
				  if(mibenix_log.MIBENIXBuildNumber != next_mibenix_build_number)
				  {
					  mibenix_log.MIBENIXBuildNumber = next_mibenix_build_number;
				  }

          mibenix_log.LogDate = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
 
				  TableManager.MIBENIXTables.SelfOpEnd();

          txtBuild.Text = next_mibenix_build_number.ToString();
			  }
		  }
	  }

    /// <summary>
    /// 共通通信情報で、不正なデータを削除する。
    /// 不正情報=共通通信の基準となるノードIDが存在しない場合
    /// 
    /// </summary>
    private void CommonComunicationConsistency()
    {
      // Removes communication rows whose two node references do not both match SELECTOR nodes in
      // NodeProperty. Everything runs between SelfOpStart and SelfOpEnd, with SelfOpEnd in
      // finally.
      TableManager.MIBENIXTables.SelfOpStart();
      try
      {
        T_ProjectCommonComunication c = new T_ProjectCommonComunication();

        //0番目は不正なデータのため、1から開始
        for(int i = 1; i < TableManager.MIBENIXTables.ProjectCommonComunication.Rows.Count; i++)
        {
          c.Row = TableManager.MIBENIXTables.ProjectCommonComunication.Rows[i];
          // A row is deleted as soon as Node1 has no matching node, and Node2 is checked only when
          // Node1 passes. Any exception ends the loop and is ignored.
          int rows = TableManager.MIBENIXTables.NodeProperty.Select(
            NodePropertyColumn.NodeID + " = " + (string)c.Node1.ToString() + " AND " +
            NodePropertyColumn.NodeType + " = " + (byte)NodeTypes.SELECTOR).Length;
          if (rows == 0)
          {
            c.Row.Delete();
            continue;
          }
          rows = TableManager.MIBENIXTables.NodeProperty.Select(
            NodePropertyColumn.NodeID + " = " + (string)c.Node2.ToString() + " AND " +
            NodePropertyColumn.NodeType + " = " + (byte)NodeTypes.SELECTOR).Length;
          if (rows == 0)
          {
            c.Row.Delete();
            continue;
          }
        }
      }
      catch(Exception)
      {

      }
      finally
      {
        TableManager.MIBENIXTables.SelfOpEnd();
      }
    }

		/// <summary>
		/// セーブ処理です。
		/// </summary>
		public bool Save(bool NewFile, bool IsHistoryDialogShow)
		{
			// Saving is refused with a warning when IsExperience is false and IsTimeup is true.
			if (!APSTManager.IsExperience && APSTManager.IsTimeup)
			{
				MessageManager.WarningMessage(SMK.SAVE, SMK.SaveMain_Trial_ErrorMessage);
				return false;
			}

			string szCurrentFolder = txtFolder.Text;
			string szCurrentFile   = txtFile.Text;

			T_ProjectCommon common = new T_ProjectCommon();
			common.SetRow();
			// The build number written to the log is ProjectCommon's revision number as it stands
			// before this save.
			int build = common.MibenixRevisionNumber;


			// A file dialog is shown for Save As requests and whenever no file name is set.
			// Cancelling it ends the save with false.
			if (NewFile || szCurrentFile == "")
			{
				if (!SetSaveFileName(ref szCurrentFolder, ref szCurrentFile))
				{
					return false;
				}
			}

      // File names whose extension ends in .bak, in any letter case, are refused with a warning.
      if (Path.GetExtension(szCurrentFile).ToLower().Equals("bak") ||
          Path.GetExtension(szCurrentFile).ToLower().EndsWith(".bak"))
      {
        MessageManager.WarningMessage(SMK.SAVE, MMK.BAK_FILE_CAN_NOT_SAVING);
        return false;
      }

			SavePassWordInputDialog pd;

			// When the menu box asks for a password, the user must confirm it in
			// SavePassWordInputDialog. Any result other than OK ends the save.
			if (ucMenuBox.IsPassWordInput)
			{
				pd = new SavePassWordInputDialog();
				pd.PassWord = ucMenuBox.PassWord;
				pd.ShowDialog(this);

				if (pd.DialogResult != DialogResult.OK)
				{
					pd.Dispose();
					return false;
				}
				pd.Dispose();
			}

			// With history saving on and the dialog requested, the history fields are edited in
			// HistoryInputDialog. OK copies them back to the boxes. Cancel still applies the
			// dialog's history flag but ends the save with false.
			if (IsHistorySave)
			{
				if (IsHistoryDialogShow)
				{
					HistoryInputDialog hd = new HistoryInputDialog();
					hd.ManageNumber = txtManageNumber.Text;
					hd.Comment = txtComment.Text;
					hd.Company = txtCompany.Text;
					hd.Charge = txtCharge.Text;
					hd.Build = build.ToString();
					hd.IsSave = IsHistorySave;

					hd.ShowDialog(this);

					if (hd.DialogResult == DialogResult.OK)
					{
						txtManageNumber.Text = hd.ManageNumber;
						txtComment.Text = hd.Comment;
						txtCompany.Text = hd.Company;
						txtCharge.Text = hd.Charge;
						IsHistorySave = hd.IsSave;

						hd.Dispose();
					}
					else
					{
						IsHistorySave = hd.IsSave;
						hd.Dispose();
						return false;
					}
				}
			}

			//npjログテーブル更新
			MibenixLogSave(szCurrentFile, szCurrentFolder, build);

			// A backup is made only when the menu box asks for one and the target is the file
			// already open. A failed backup ends the save.
			if (ucMenuBox.IsBackUp && APSTManager.MibenixFile == Path.Combine(szCurrentFolder, szCurrentFile))
			{
				if (!MIBENIXFileUtilModules.OperationBackUp())
				{
					return false;
				}
			}

			string FullFilePath = Path.Combine(szCurrentFolder, szCurrentFile);

			//保存開始
			txtFolder.Text = szCurrentFolder;
			txtFile.Text = szCurrentFile;

			// The order below matters: save services are prepared, then symbols are packed, data
			// is repaired, action numbers are reassigned and communication rows are pruned, all
			// before the tables are written.
			SaveService.PrePareSaveServices();

			SymbolPack();

			ActionDataConsistency();

			ActionReNumber();

      CommonComunicationConsistency();

			int intSaveNo;
			NPJDBException e = null;

			TableManager.MIBENIXTables.SelfOpStart();
			// Bit 7 (0x80) of Provisional is cleared when IsExperience is true and set otherwise.
			// For example, 0xC5 becomes 0x45 when cleared and stays 0xC5 when set.
			if (APSTManager.IsExperience)
			{ //NPJの状態フラグビット7をクリアする(体験版以外)
				m_db.Provisional = (byte)(m_db.Provisional & 0xff7f);
			}
			else
			{//NPJの状態フラグビット7をセットする(体験版のみ)
				m_db.Provisional = (byte)(m_db.Provisional | 0x0080);
			}
			TableManager.MIBENIXTables.SelfOpEnd();

			try
			{
				//保存処理の実行

				if (APSTManager.MibenixFile != FullFilePath)
				{
					// SaveAs is used when the target path differs from the open file, and Save is
					// used otherwise.
					intSaveNo  = TableManager.MIBENIXTables.SaveAs(FullFilePath);
				}
				else
				{
					intSaveNo  = TableManager.MIBENIXTables.Save();
				}

        // Success and the warning that the name looks like a backup both count as success. Any
        // other return code becomes an NPJDBException, which the catch below reports.
        switch (intSaveNo)
				{
					case (int)MIBENIXFactory.SAVE_RTN.SUCCEEDED:
						break;

					case (int)MIBENIXFactory.SAVE_RTN.WARNING_FILE_IS_NAMED_AS_BACKUP:
						break;

					default:
						e = new NPJDBException("");
						throw e;
				}
			}
			catch (NPJDBException ex)
			{
				e = ex;
				MessageManager.ErrorMessageNPJDB(MMK.PROSTUDIO, MMK.MIBENIX_SAVE_ERROR, e, FullFilePath);
				return false;
			}
			catch (Exception ex)
			{
				e = new NPJDBException("", ex);
        Lw lw = new Lw("MainForm");
				MessageManager.ErrorMessage(MMK.PROSTUDIO,
					                          MMK.MIBENIX_SAVE_ERROR, 
															      ex.Message);
				return false;
			}
			finally
			{
				// SavedServices runs on every exit from the try, including the failed returns in
				// both catch blocks.
				SaveService.SavedServices();
			}

			// Reached only on success. The modified flag is cleared, and the open file is placed
			// first in the recent-file list.
			APSTManager.IsChanged = false;
			SaveRegistory(APSTManager.MibenixFile);
			return true;

		}

		/// <summary>
		/// リセット関数です。
		/// </summary>
		public void Reset()
		{
			// With no open file, the boxes get defaults: version 1.0, build 1, and company and
			// user names from the registry. Otherwise they are filled from the open path and the
			// last log row.
			ucMenuBox.Reset();
          	if (APSTManager.MibenixFile == "") 
			{
				txtFolder.Text   = "";
				txtFile.Text     = "";
				txtFullPath.Text = "";
				this.txtManageNumber.Text = "1.0";
				this.txtComment.Text = "";
				this.txtBuild.Text	 = "1";

				this.txtCompany.Text = CALLEVO.Utility.RegEntryManager.GetCompanyName();
				this.txtCharge.Text  = CALLEVO.Utility.RegEntryManager.GetUserName();
			} 
			else 
			{
				this.txtFolder.Text = Path.GetDirectoryName(APSTManager.MibenixFile);
				this.txtFile.Text = Path.GetFileName(APSTManager.MibenixFile);
				txtFullPath.Text = APSTManager.MibenixFile;
				// The version comes from T_MibenixLog.GetLastVerMIBENIX, while company, person and
				// comment are read straight from the last log row when one exists.
				this.txtManageNumber.Text = T_MibenixLog.GetLastVerMIBENIX();
				
				if (TableManager.MIBENIXTables.MibenixLog.Rows.Count > 0)
				{
					this.txtCompany.Text = TableManager.MIBENIXTables.MibenixLog.Rows[TableManager.MIBENIXTables.MibenixLog.Rows.Count - 1][(int)MibenixLogColumn.Company].ToString();
					this.txtCharge.Text = TableManager.MIBENIXTables.MibenixLog.Rows[TableManager.MIBENIXTables.MibenixLog.Rows.Count - 1][(int)MibenixLogColumn.Charged].ToString();
					this.txtComment.Text = TableManager.MIBENIXTables.MibenixLog.Rows[TableManager.MIBENIXTables.MibenixLog.Rows.Count - 1][(int)MibenixLogColumn.Commnet].ToString();
				}
				else
				{
					this.txtCompany.Text = "";
					this.txtCharge.Text = "";
					this.txtCompany.Text = "";
				}
			}
			ResumeBinding();

    	// The grids are rebound to whatever tables TableManager now holds. AllowNew false keeps
    	// the document grid from offering a blank new row, so rows are added only by drag and
    	// drop.
    	TableManager.MIBENIXTables.RelationDocument.DefaultView.AllowNew = false;
			this.dgDocument.DataSource = TableManager.MIBENIXTables.RelationDocument.DefaultView;
			this.dgHistory.DataSource = TableManager.MIBENIXTables.MibenixLog;

		  // Subscribes UpdateBuildNumber so that txtBuild follows later build-number changes.
		  TableManager.MIBENIXTables.BuildNumberChanged += new EventHandler(this.UpdateBuildNumber);

      //保存用リビジョン番号を更新する
      T_ProjectCommon common = new T_ProjectCommon();
			common.SetRow();
			int build = common.MibenixRevisionNumber;

			// A revision number of 0 is shown as 1.
			if (build != 0)
			{
				this.txtBuild.Text = build.ToString();
			}
			else
			{
				this.txtBuild.Text = "1";
			}
		}

		/// <summary>
		/// Copy関数です。
		/// </summary>
		public void Copy()
		{
			
		}

		/// <summary>
		/// Cut関数です。
		/// </summary>
		public void Cut()
		{
			
		}

		/// <summary>
		/// Paste関数です。
		/// </summary>
		public void Paste()
		{
		
		}

		/// <summary>
		/// Undo関数です。
		/// </summary>
		public void Undo()
		{
			
		}

		/// <summary>
		/// Redo関数です。
		/// </summary>
		public void Redo()
		{
			
		}
#endregion

		#region メソッド

		private void InitializeString()
		{
			// Replaces the resource texts from InitializeComponent with strings from
			// StringManager. The build column header reuses the build label's key.
			this.tpBasic.Text							= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_tpBasic_Text); 
			this.tpHistory.Text					= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_tpHistory_Text); 
			this.lblFolder.Text					= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_lblFolder_Text); 
			this.lblFile.Text						= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_lblFile_Text); 
			this.btnRef.Text						= StringManager.GetString(SMK.btnRef_Text); 
			this.lblTitle.Text					= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_lblTitle_Text); 
			this.dgDocument.CaptionText	= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_dgDocument_CaptionText); 
			this.dgcRelation.HeaderText	= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_dgcRelation_HeaderText); 
			this.dgcDocFile.HeaderText	= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_dgcDocFile_HeaderText); 
			this.dgcDocFolder.HeaderText= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_dgcDocFolder_HeaderText); 
			this.lblManageNumber.Text		= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_lblManageNumber_Text); 
			this.lblComment.Text				= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_lblComment_Text); 
			this.lblCompany.Text				= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_lblCompany_Text); 
			this.lblCharge.Text					= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_lblCharge_Text); 
			this.lblBuild.Text					= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_lblBuild_Text); 
			this.dgHistory.CaptionText	= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_dgHistory_CaptionText); 
			this.dgcNo.HeaderText				= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_dgcNo_HeaderText); 
			this.dgcNumber.HeaderText		= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_dgcNumber_HeaderText); 
			this.dgcDate.HeaderText			= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_dgcDate_HeaderText); 
			this.dgcComment.HeaderText	= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_dgcComment_HeaderText); 
			this.dgcCompany.HeaderText	= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_dgcCompany_HeaderText); 
			this.dgcCharge.HeaderText		= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_dgcCharge_HeaderText); 
			this.dgcFile.HeaderText			= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_dgcFile_HeaderText); 
			this.dgcFolder.HeaderText		= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_dgcFolder_HeaderText); 
			this.dgcBuildNumber.HeaderText		= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_lblBuild_Text); 
			this.lblFullPath.Text				= StringManager.GetString(SMK.CALLEVO_Save_SaveMain_lblFullPath_Text); 
		}

		private void InitializeControls()
		{
			if (TableManager.IsInitialized)
			{
				TableManager.MIBENIXTables.RelationDocument.DefaultView.AllowNew = false;
				this.dgDocument.DataSource = TableManager.MIBENIXTables.RelationDocument.DefaultView; 
				// Column mappings are taken from column positions, not names, so the tables must
				// keep this order: RelationDocument columns 1, 3 and 2 for relation, file and
				// folder, and MibenixLog columns 1 to 9 for the history grid.
				this.dgcRelation.MappingName = TableManager.MIBENIXTables.RelationDocument.Columns[1].ColumnName;
				this.dgcRelation.TextBox.MaxLength = TableManager.MIBENIXTables.RelationDocument.Columns["Relation"].MaxLength;
				// KeyDown in the relation edit box deletes rows on Delete, and a click in the file
				// edit box opens the document.
				this.dgcRelation.TextBox.KeyDown += new KeyEventHandler(this.RelationInfoKeyPress);
				this.dgcDocFile.MappingName = TableManager.MIBENIXTables.RelationDocument.Columns[3].ColumnName;
				this.dgcDocFile.TextBox.Click += new EventHandler(DocumentOpen);
				this.dgcDocFolder.MappingName = TableManager.MIBENIXTables.RelationDocument.Columns[2].ColumnName;
				this.dgHistory.DataSource = TableManager.MIBENIXTables.MibenixLog;
				this.dgcNo.MappingName = TableManager.MIBENIXTables.MibenixLog.Columns[1].ColumnName;
				this.dgcNumber.MappingName = TableManager.MIBENIXTables.MibenixLog.Columns[2].ColumnName;
				this.dgcDate.MappingName = TableManager.MIBENIXTables.MibenixLog.Columns[7].ColumnName;
				this.dgcComment.MappingName = TableManager.MIBENIXTables.MibenixLog.Columns[4].ColumnName;
				this.dgcCompany.MappingName = TableManager.MIBENIXTables.MibenixLog.Columns[5].ColumnName;
				this.dgcCharge.MappingName = TableManager.MIBENIXTables.MibenixLog.Columns[6].ColumnName;
				this.dgcFile.MappingName = TableManager.MIBENIXTables.MibenixLog.Columns[8].ColumnName;
				this.dgcFolder.MappingName = TableManager.MIBENIXTables.MibenixLog.Columns[9].ColumnName;
				this.dgcBuildNumber.MappingName = TableManager.MIBENIXTables.MibenixLog.Columns[3].ColumnName;

				if (TableManager.MIBENIXTables.VersionInfo.Rows.Count > 0)
				{
					// m_db is bound to the last VersionInfo row here, and Opened later binds it to
					// the first.
					this.m_db.Row = TableManager.MIBENIXTables.VersionInfo.Rows[TableManager.MIBENIXTables.VersionInfo.Rows.Count - 1];
				}
				// With no log yet, company and user come from the registry. Otherwise all four
				// history boxes are filled from the last log row.
				if (TableManager.MIBENIXTables.MibenixLog.Rows.Count == 0)
				{
					this.txtCompany.Text = RegEntryManager.GetCompanyName();
					this.txtCharge.Text = RegEntryManager.GetUserName();
				}
				else
				{
					this.txtManageNumber.Text = TableManager.MIBENIXTables.MibenixLog.Rows[TableManager.MIBENIXTables.MibenixLog.Rows.Count - 1][(int)MibenixLogColumn.VerMIBENIX].ToString();
					this.txtComment.Text = TableManager.MIBENIXTables.MibenixLog.Rows[TableManager.MIBENIXTables.MibenixLog.Rows.Count - 1][(int)MibenixLogColumn.Commnet].ToString();
					this.txtCompany.Text = TableManager.MIBENIXTables.MibenixLog.Rows[TableManager.MIBENIXTables.MibenixLog.Rows.Count - 1][(int)MibenixLogColumn.Company].ToString();
					this.txtCharge.Text = TableManager.MIBENIXTables.MibenixLog.Rows[TableManager.MIBENIXTables.MibenixLog.Rows.Count - 1][(int)MibenixLogColumn.Charged].ToString();
				}

				this.txtBuild.Text = "1";

				TableManager.MIBENIXTables.BuildNumberChanged += new EventHandler(this.UpdateBuildNumber);
			}
		}

    #region 他クラス実装
    public void UpdateBuildNumber(object sender, EventArgs e)
    {
      // Event adapter that lets BuildNumberChanged reach the parameterless overload.
      UpdateBuildNumber();
    }

    public void UpdateBuildNumber()
    {
      // Reads the ProjectCommon revision number afresh each time and shows it in txtBuild.
      T_ProjectCommon c = new T_ProjectCommon();
      c.SetRow();
      txtBuild.Text = c.MibenixRevisionNumber.ToString();
    }
    #endregion

    private void InitializeDataBindings()
		{
			if (TableManager.IsInitialized)
			{
				if (TableManager.MIBENIXTables.VersionInfo.Rows.Count > 0)
				{
					// The binding is made only when a VersionInfo row exists, and it targets the
					// Title property of m_db rather than the table.
					this.txtTitle.DataBindings.Add("Text", this.m_db, "Title");
				}
			}
		}

		private void InitializeServices()
		{
			// Registers this control with both services as an item of the open and save interfaces
			// it implements.
			OpenService.RegistServiceItem(this);
			SaveService.RegistServiceItem(this);
		}

    /// <summary>
    /// セーブファイル選択オープンダイアログの起動&ファイル名の代入
    /// </summary>
		private bool SetSaveFileName(ref string szFolder, ref string szFile)
		{
			// The result is APSTManager.Flag after the dialog. It is cleared first, so true comes
			// back only if it is set while the dialog runs, for example by the FileOk handler
			// added below. On any exception it is cleared again and an error is shown.
			APSTManager.Flag = false;
			SaveFileDialog saveFileDialog = new SaveFileDialog();
	       
			saveFileDialog.Filter = StringManager.GetString(SMK.MIBENIX_SAVE_FILE_FILTER);

			// The dialog starts in the current directory only when there is no folder. If the
			// current directory cannot be read, the initial directory is left empty.
			if (szFolder == "")
			{
				try
				{
					saveFileDialog.InitialDirectory = Directory.GetCurrentDirectory();
				}
				catch (Exception ex)
				{
					Lw.Dummy(ex);
					saveFileDialog.InitialDirectory = "";
				}
			}

			saveFileDialog.FileName = Path.Combine(szFolder, szFile);
			saveFileDialog.OverwritePrompt = true;
			saveFileDialog.FileOk +=  new System.ComponentModel.CancelEventHandler(APSTManager.SaveFileDialogOK_Click); 

			try
			{
				saveFileDialog.ShowDialog(this);
				if (APSTManager.Flag)
				{
					// The chosen path is split into folder and file only on success, so otherwise
					// the caller's values are left untouched.
					szFolder = Path.GetDirectoryName(saveFileDialog.FileName);
					szFile   = Path.GetFileName(saveFileDialog.FileName);
				}
			}
			catch (Exception ex)
			{
				APSTManager.Flag = false;
				MessageManager.ErrorMessage(
					MMK.COM_SAVE_AS_CAPTION,
					MMK.COM_FILE_PATH_CHECK, ex.Message);
			}
			finally
			{
				saveFileDialog.Dispose();
			}

			return APSTManager.Flag;
		}

    /// <summary>
    /// シンボルを梱包する
    /// </summary>
    private void SymbolPack()
    {

      // Trims trailing skip lines from each accessed symbol sheet and then renumbers every symbol.
      // All edits sit between SelfOpStart and SelfOpEnd.
      T_SymbolSheet sol = new T_SymbolSheet();
      T_Symbol      sy  = new T_Symbol();

      TableManager.MIBENIXTables.SelfOpStart();

      DataRow[]     rows;

      System.Collections.ArrayList alist = SymbolSheetStateManager.GetAccessSymbolSheetIntArray();

      foreach(int id in alist)
      {
        // Selects the rows of one sheet, excluding SPACER and DESPACER types, with the highest
        // line first.
        rows = TableManager.MIBENIXTables.Symbol.Select(
          SymbolColumn.SymbolSheetID + " = " + (int)id + " AND " +
          SymbolColumn.DataType + " <> " + (byte)DataTypes.SPACER + " AND " +
          SymbolColumn.DataType + " <> " + (byte)DataTypes.DESPACER ,
          SymbolColumn.Line + " DESC");
        if (rows != null && rows.Length > 0)
        {
          for(int i=0;i<rows.Length;i++)
          {
            sy.Row = rows[i];
            if((sy.IsSkipLine == true) &&
              !(sy.IsDataTypeNone == true  && sy.Device != ""))
            {
              sy.Row.Delete();
            }
            else
            {
              if (sy.Row[(short)SymbolColumn.Line] == DBNull.Value)
              {
                sy.Row[(short)SymbolColumn.Line] = 0;
              }
              break;
            }
          }
        }
        // AcceptChanges commits this sheet's deletions, so the deleted rows leave the table before
        // the renumbering below.
        TableManager.MIBENIXTables.Symbol.AcceptChanges();
      }

      {
        T_Symbol c = new T_Symbol();
        for(int i=0; i<TableManager.MIBENIXTables.Symbol.Rows.Count;i++)
        {
          c.Row = TableManager.MIBENIXTables.Symbol.Rows[i];
          // SymbolIDs become 1 to n in table row order, and UsedIDTable then records the highest
          // ID. For example, four remaining rows get 1, 2, 3 and 4.
          c.SymbolID = i + 1;
        }

        T_UsedIDTable used_rid = new T_UsedIDTable();
        used_rid.SetRow();
        used_rid.SymbolID = T_Symbol.GetMaxSymbolID();

        TableManager.MIBENIXTables.SelfOpEnd();

        if (SymbolResetRequest != null)
        {
          SymbolResetRequest(this, new System.EventArgs());
        }
      }
    }

	private void ActionDataConsistency()
	{
		try
		{
			// 各種データの矛盾がないかを検査して、矛盾を解消する。
			ActionDataConsistency cc = new ActionDataConsistency();
			// Errors from RepairData are ignored so that the save continues.
			cc.RepairData();
		}
		catch(Exception)
		{
		}
	}

    /// <summary>
    /// ActionListを０起算で（６１４４０－＞６５２７９）に採番しなおします。
    /// </summary>
    private void ActionReNumber()
    {
      T_ActionList al = new T_ActionList();
      //アクションリストＩＤを保存順で振りなおす
      {
        // ActionNo values are reassigned in table row order starting at 61440, and each value is
        // cast to short before it is stored. The loop stops once id reaches 65280, so at most 3840
        // rows are renumbered and any later rows keep their numbers.
        ushort id = 61440;
        TableManager.MIBENIXTables.SelfOpStart();
      
        for (int i = 0; i < TableManager.MIBENIXTables.ActionList.Rows.Count && id < 65280; i++, id++)
        {
          al.Row = TableManager.MIBENIXTables.ActionList.Rows[i];
          al.ActionNo = (short)id;
        }
        TableManager.MIBENIXTables.SelfOpEnd();
      }
    }

    private void SaveRegistory(string NewFile)
    {
      ArrayList ar = new ArrayList();
      // Reads File1 to File5 under Recent File List in the registry and drops empty entries.
      for (int i = 1; i <= 5; i++)
      {
        string str;
        str = RegEntryManager.GetString("Recent File List", "File" + i.ToString());
        if(str != "")
        {
          ar.Add(str);
        }
      }

      for (int i = 0; i < ar.Count;i++)
      {
        // The first entry equal to the new file, ignoring case, is removed, and the new file is
        // placed first. For example, A, B, C with C saved gives C, A, B. With five entries and a
        // new file, the fifth entry is not written back.
        if( ((string)ar[i]).ToUpper().Equals(NewFile.ToUpper()))
        {
          ar.RemoveAt(i);
          break;
        }
      }
      ar.Insert(0,NewFile);

      // At most five names are written back. If there are fewer, the higher slots keep their old
      // values.
      for (int i = 1; i <= 5 && i <= ar.Count; i++)
      {
        RegEntryManager.SetValue("Recent File List", "File" + i.ToString(),(string)ar[i-1]);
      }
    }

    #endregion

    #region <DataOpenInterface>メンバの実装

    /// <summary>
    /// オープン前準備です。
    /// </summary>
    /// <returns>常に真を戻します。</returns>
    public bool PrePareOpen()
    {
      try
      {
        // Hides the document columns' edit boxes when they exist. Errors are passed to Lw.Dummy,
        // and the method still returns true.
        if (this.dgcDocFolder.TextBox != null)
        {
            this.dgcDocFolder.TextBox.Visible = false;  
        }
        if (this.dgcDocFile.TextBox != null)
	      {
		      this.dgcDocFile.TextBox.Visible = false;	
	      }
      }
      catch(Exception ex)
      {
        Lw.Dummy(ex);
      }
      return true;
    }
    
    /// <summary>
    /// オープン後始末です。
    /// </summary>
    public void Opened()
    {
      //バージョン情報取り直し
      if (TableManager.IsInitialized)
      {
        // Rebinds the wrappers to the first VersionInfo and ProjectCommon rows of the opened
        // tables. Nothing changes when the tables are not initialized or a table is empty.
        if (TableManager.MIBENIXTables.VersionInfo.Rows.Count > 0)
        {
          this.m_db.Row = TableManager.MIBENIXTables.VersionInfo.Rows[0];
        }

        if (TableManager.MIBENIXTables.ProjectCommon.Rows.Count > 0)
        {
          this.m_pc.Row = TableManager.MIBENIXTables.ProjectCommon.Rows[0];
        }
      }
    }
    #endregion

    #region <DataSaveInterface>メンバの実装

    /// <summary>
    /// セーブ前準備です。
    /// </summary>
    /// <returns>常に真を戻します。</returns>
    public bool PrePareSave()
    {
      return true;
    }

	  /// <summary>
    /// セーブ後始末です。
    /// 再バインディングを実行し、データをセットしなおします。
    /// </summary>
    public void Saved()
    {
        // Refreshes all boxes, bindings and grids from the saved tables through Reset.
        Reset();
    }
    #endregion
	}
}
