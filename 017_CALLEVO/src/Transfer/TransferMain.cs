/*
 * Lists the open project's nodes, skipping EX type, as checkable rows, and runs transfer, erase
 * and online-check operations on the checked nodes through UnManageDLLCaller and the node-info
 * wrapper. Per-node results live in node_state, which is keyed by NodeID. GetNodeStatus creates
 * entries on demand, the handlers change those entries in place, and UpdateListItem copies them
 * into the rows. Reset rebuilds every row when the tab becomes visible, when a project is opened,
 * and after each online-check step, so check marks and states survive only because they are kept
 * in node_state. The bInitialize flag stops the checkbox handlers from re-entering each other
 * while code changes check states.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using MIBENIXDb;
using APSTCommon.Class;
using APSTCommon.Interface;
using APSTCommon.Services;
using APSTEnv;
using CALLEVO.Transfer.Data;
using APSTCommon.Data;

namespace CALLEVO.Transfer
{
	/// <summary>
	/// TransferMainタブを管理するコントロールです。
	/// </summary>
	public class TransferMain : System.Windows.Forms.UserControl ,SaveServiceItemInterface,OpenServiceItemInterface
	{
		/// <summary>
		/// Static logger tagged with this control's name and shared by every instance.
		/// </summary>
		private static APSTLw.Lw lw = new APSTLw.Lw("TransferMain");

        /// <summary>
        /// ノードの状態を保有するハッシュテーブルです。
        /// ハッシュテーブルのキーには、NodeIDが設定されています。
        /// </summary>
        private Hashtable node_state = new Hashtable(20);

        /// <summary>
        /// フラグがtrueの場合はｲﾍﾞﾝﾄを無視します。
        /// イベントハンドラ内の処理が他のイベントを誘引するような場合に、
        /// 無暗に再帰処理を呼ばないようにするためのフラグです。
        /// </summary>
        private bool bInitialize = false;

        /// <summary>
        /// Side menu whose OnLineCheck, EraseMIBENIX and TransferMIBENIX events start the three
        /// operations handled below.
        /// </summary>
        private MenuBox ucMenuBox;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Label lblMibenix;
		private System.Windows.Forms.Label lblFileTitle;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.Label lblNumberTitle;
		private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblBuildTitle;
        private System.Windows.Forms.Label lblBuild;
		/// <summary>
		/// Select-all box, kept in step with the row checks by lvNode_ItemCheck and
		/// SetNodeListInit.
		/// </summary>
		private System.Windows.Forms.CheckBox chkAll;
		/// <summary>
		/// One row per node. Each row's Tag holds the NodeID as a boxed int, and every handler uses
		/// it to find the table row and the node_state entry.
		/// </summary>
		private System.Windows.Forms.ListView lvNode;
		private System.Windows.Forms.ColumnHeader chNode;
		private System.Windows.Forms.ColumnHeader chIPAddress;
		private System.Windows.Forms.ColumnHeader chNumber;
		private System.Windows.Forms.ColumnHeader chBuild;
		/// <summary>
		/// Read as the passive-mode flag, both for a transfer and for the path check during an
		/// online check.
		/// </summary>
		private System.Windows.Forms.CheckBox chkPASV;
		private System.Windows.Forms.ColumnHeader chStatusOrFileName;
		private System.Windows.Forms.ColumnHeader chLastTrDate;
		/// <summary>
		/// Used for the static tooltips and also for the per-row connection detail in
		/// lvNode_MouseMove, which switches Active on and off.
		/// </summary>
		private System.Windows.Forms.ToolTip mes_tt;
		/// <summary>
		/// Last column; lvNode_MouseMove finds its x range by adding the widths of the other six
		/// columns.
		/// </summary>
		private System.Windows.Forms.ColumnHeader chConnectionConstruction;
        /// <summary>
        /// Starts checked; its value is copied into FPT_PLCCheck before a transfer.
        /// </summary>
        private System.Windows.Forms.CheckBox chkVerifyConnectStructure;
        /// <summary>
        /// Owns the tooltip and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Order matters here. InitializeString must follow InitializeComponent because it
		/// overwrites the texts loaded from resources. InitializeServices registers this instance
		/// so that the save and open services call Saved and Opened later.
		/// </summary>
		public TransferMain()
		{
            InitializeComponent();                  // Windowフォーム デザイナ サポートに必要です。
            InitializeString();                     // 文字列(Text)を初期化します。
            InitializeServices();                   // サービスを初期化します。
        }

        #region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// Releases the designer container, and with it the tooltip, only on explicit disposal,
		/// then passes on to the base class.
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

        /// <summary>
        /// Builds the controls from the resource file. The Text values loaded here are replaced
        /// afterwards by InitializeString. The behaviour comes from the event hookups: the three
        /// menu events, MouseMove and ItemCheck on lvNode, and CheckStateChanged on chkAll.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TransferMain));
            this.ucMenuBox = new MenuBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.chkVerifyConnectStructure = new System.Windows.Forms.CheckBox();
            this.chkPASV = new System.Windows.Forms.CheckBox();
            this.lvNode = new System.Windows.Forms.ListView();
            this.chNode = new System.Windows.Forms.ColumnHeader();
            this.chIPAddress = new System.Windows.Forms.ColumnHeader();
            this.chStatusOrFileName = new System.Windows.Forms.ColumnHeader();
            this.chNumber = new System.Windows.Forms.ColumnHeader();
            this.chBuild = new System.Windows.Forms.ColumnHeader();
            this.chLastTrDate = new System.Windows.Forms.ColumnHeader();
            this.chConnectionConstruction = new System.Windows.Forms.ColumnHeader();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.lblBuild = new System.Windows.Forms.Label();
            this.lblBuildTitle = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblNumberTitle = new System.Windows.Forms.Label();
            this.lblFile = new System.Windows.Forms.Label();
            this.lblFileTitle = new System.Windows.Forms.Label();
            this.lblMibenix = new System.Windows.Forms.Label();
            this.mes_tt = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMain.SuspendLayout();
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
            this.mes_tt.SetToolTip(this.ucMenuBox, resources.GetString("ucMenuBox.ToolTip"));
            this.ucMenuBox.Visible = ((bool)(resources.GetObject("ucMenuBox.Visible")));
            this.ucMenuBox.OnLineCheck += new System.EventHandler(this.ucMenuBox_OnLineCheck);
            this.ucMenuBox.EraseMIBENIX += new System.EventHandler(this.ucMenuBox_EraseMIBENIX);
            this.ucMenuBox.TransferMIBENIX += new System.EventHandler(this.ucMenuBox_TransferMIBENIX);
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
            this.mes_tt.SetToolTip(this.splitter1, resources.GetString("splitter1.ToolTip"));
            this.splitter1.Visible = ((bool)(resources.GetObject("splitter1.Visible")));
            // 
            // pnlMain
            // 
            this.pnlMain.AccessibleDescription = resources.GetString("pnlMain.AccessibleDescription");
            this.pnlMain.AccessibleName = resources.GetString("pnlMain.AccessibleName");
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlMain.Anchor")));
            this.pnlMain.AutoScroll = ((bool)(resources.GetObject("pnlMain.AutoScroll")));
            this.pnlMain.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlMain.AutoScrollMargin")));
            this.pnlMain.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlMain.AutoScrollMinSize")));
            this.pnlMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMain.BackgroundImage")));
            this.pnlMain.Controls.Add(this.chkVerifyConnectStructure);
            this.pnlMain.Controls.Add(this.chkPASV);
            this.pnlMain.Controls.Add(this.lvNode);
            this.pnlMain.Controls.Add(this.chkAll);
            this.pnlMain.Controls.Add(this.lblBuild);
            this.pnlMain.Controls.Add(this.lblBuildTitle);
            this.pnlMain.Controls.Add(this.lblNumber);
            this.pnlMain.Controls.Add(this.lblNumberTitle);
            this.pnlMain.Controls.Add(this.lblFile);
            this.pnlMain.Controls.Add(this.lblFileTitle);
            this.pnlMain.Controls.Add(this.lblMibenix);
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
            this.mes_tt.SetToolTip(this.pnlMain, resources.GetString("pnlMain.ToolTip"));
            this.pnlMain.Visible = ((bool)(resources.GetObject("pnlMain.Visible")));
            // 
            // chkVerifyConnectStructure
            // 
            this.chkVerifyConnectStructure.AccessibleDescription = resources.GetString("chkVerifyConnectStructure.AccessibleDescription");
            this.chkVerifyConnectStructure.AccessibleName = resources.GetString("chkVerifyConnectStructure.AccessibleName");
            this.chkVerifyConnectStructure.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkVerifyConnectStructure.Anchor")));
            this.chkVerifyConnectStructure.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkVerifyConnectStructure.Appearance")));
            this.chkVerifyConnectStructure.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkVerifyConnectStructure.BackgroundImage")));
            this.chkVerifyConnectStructure.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkVerifyConnectStructure.CheckAlign")));
            this.chkVerifyConnectStructure.Checked = true;
            this.chkVerifyConnectStructure.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVerifyConnectStructure.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkVerifyConnectStructure.Dock")));
            this.chkVerifyConnectStructure.Enabled = ((bool)(resources.GetObject("chkVerifyConnectStructure.Enabled")));
            this.chkVerifyConnectStructure.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkVerifyConnectStructure.FlatStyle")));
            this.chkVerifyConnectStructure.Font = ((System.Drawing.Font)(resources.GetObject("chkVerifyConnectStructure.Font")));
            this.chkVerifyConnectStructure.Image = ((System.Drawing.Image)(resources.GetObject("chkVerifyConnectStructure.Image")));
            this.chkVerifyConnectStructure.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkVerifyConnectStructure.ImageAlign")));
            this.chkVerifyConnectStructure.ImageIndex = ((int)(resources.GetObject("chkVerifyConnectStructure.ImageIndex")));
            this.chkVerifyConnectStructure.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkVerifyConnectStructure.ImeMode")));
            this.chkVerifyConnectStructure.Location = ((System.Drawing.Point)(resources.GetObject("chkVerifyConnectStructure.Location")));
            this.chkVerifyConnectStructure.Name = "chkVerifyConnectStructure";
            this.chkVerifyConnectStructure.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkVerifyConnectStructure.RightToLeft")));
            this.chkVerifyConnectStructure.Size = ((System.Drawing.Size)(resources.GetObject("chkVerifyConnectStructure.Size")));
            this.chkVerifyConnectStructure.TabIndex = ((int)(resources.GetObject("chkVerifyConnectStructure.TabIndex")));
            this.chkVerifyConnectStructure.Text = resources.GetString("chkVerifyConnectStructure.Text");
            this.chkVerifyConnectStructure.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkVerifyConnectStructure.TextAlign")));
            this.mes_tt.SetToolTip(this.chkVerifyConnectStructure, resources.GetString("chkVerifyConnectStructure.ToolTip"));
            this.chkVerifyConnectStructure.Visible = ((bool)(resources.GetObject("chkVerifyConnectStructure.Visible")));
            // 
            // chkPASV
            // 
            this.chkPASV.AccessibleDescription = resources.GetString("chkPASV.AccessibleDescription");
            this.chkPASV.AccessibleName = resources.GetString("chkPASV.AccessibleName");
            this.chkPASV.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkPASV.Anchor")));
            this.chkPASV.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkPASV.Appearance")));
            this.chkPASV.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkPASV.BackgroundImage")));
            this.chkPASV.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPASV.CheckAlign")));
            this.chkPASV.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkPASV.Dock")));
            this.chkPASV.Enabled = ((bool)(resources.GetObject("chkPASV.Enabled")));
            this.chkPASV.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkPASV.FlatStyle")));
            this.chkPASV.Font = ((System.Drawing.Font)(resources.GetObject("chkPASV.Font")));
            this.chkPASV.Image = ((System.Drawing.Image)(resources.GetObject("chkPASV.Image")));
            this.chkPASV.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPASV.ImageAlign")));
            this.chkPASV.ImageIndex = ((int)(resources.GetObject("chkPASV.ImageIndex")));
            this.chkPASV.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkPASV.ImeMode")));
            this.chkPASV.Location = ((System.Drawing.Point)(resources.GetObject("chkPASV.Location")));
            this.chkPASV.Name = "chkPASV";
            this.chkPASV.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkPASV.RightToLeft")));
            this.chkPASV.Size = ((System.Drawing.Size)(resources.GetObject("chkPASV.Size")));
            this.chkPASV.TabIndex = ((int)(resources.GetObject("chkPASV.TabIndex")));
            this.chkPASV.Text = resources.GetString("chkPASV.Text");
            this.chkPASV.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPASV.TextAlign")));
            this.mes_tt.SetToolTip(this.chkPASV, resources.GetString("chkPASV.ToolTip"));
            this.chkPASV.Visible = ((bool)(resources.GetObject("chkPASV.Visible")));
            // 
            // lvNode
            // 
            this.lvNode.AccessibleDescription = resources.GetString("lvNode.AccessibleDescription");
            this.lvNode.AccessibleName = resources.GetString("lvNode.AccessibleName");
            this.lvNode.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvNode.Alignment")));
            this.lvNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvNode.Anchor")));
            this.lvNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvNode.BackgroundImage")));
            this.lvNode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvNode.CheckBoxes = true;
            this.lvNode.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNode,
            this.chIPAddress,
            this.chStatusOrFileName,
            this.chNumber,
            this.chBuild,
            this.chLastTrDate,
            this.chConnectionConstruction});
            this.lvNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvNode.Dock")));
            this.lvNode.Enabled = ((bool)(resources.GetObject("lvNode.Enabled")));
            this.lvNode.Font = ((System.Drawing.Font)(resources.GetObject("lvNode.Font")));
            this.lvNode.GridLines = true;
            this.lvNode.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvNode.ImeMode")));
            this.lvNode.LabelWrap = ((bool)(resources.GetObject("lvNode.LabelWrap")));
            this.lvNode.Location = ((System.Drawing.Point)(resources.GetObject("lvNode.Location")));
            this.lvNode.Name = "lvNode";
            this.lvNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvNode.RightToLeft")));
            this.lvNode.Size = ((System.Drawing.Size)(resources.GetObject("lvNode.Size")));
            this.lvNode.TabIndex = ((int)(resources.GetObject("lvNode.TabIndex")));
            this.lvNode.Text = resources.GetString("lvNode.Text");
            this.mes_tt.SetToolTip(this.lvNode, resources.GetString("lvNode.ToolTip"));
            this.lvNode.View = System.Windows.Forms.View.Details;
            this.lvNode.Visible = ((bool)(resources.GetObject("lvNode.Visible")));
            this.lvNode.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvNode_MouseMove);
            this.lvNode.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvNode_ItemCheck);
            // 
            // chNode
            // 
            this.chNode.Text = resources.GetString("chNode.Text");
            this.chNode.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chNode.TextAlign")));
            this.chNode.Width = ((int)(resources.GetObject("chNode.Width")));
            // 
            // chIPAddress
            // 
            this.chIPAddress.Text = resources.GetString("chIPAddress.Text");
            this.chIPAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chIPAddress.TextAlign")));
            this.chIPAddress.Width = ((int)(resources.GetObject("chIPAddress.Width")));
            // 
            // chStatusOrFileName
            // 
            this.chStatusOrFileName.Text = resources.GetString("chStatusOrFileName.Text");
            this.chStatusOrFileName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chStatusOrFileName.TextAlign")));
            this.chStatusOrFileName.Width = ((int)(resources.GetObject("chStatusOrFileName.Width")));
            // 
            // chNumber
            // 
            this.chNumber.Text = resources.GetString("chNumber.Text");
            this.chNumber.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chNumber.TextAlign")));
            this.chNumber.Width = ((int)(resources.GetObject("chNumber.Width")));
            // 
            // chBuild
            // 
            this.chBuild.Text = resources.GetString("chBuild.Text");
            this.chBuild.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chBuild.TextAlign")));
            this.chBuild.Width = ((int)(resources.GetObject("chBuild.Width")));
            // 
            // chLastTrDate
            // 
            this.chLastTrDate.Text = resources.GetString("chLastTrDate.Text");
            this.chLastTrDate.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chLastTrDate.TextAlign")));
            this.chLastTrDate.Width = ((int)(resources.GetObject("chLastTrDate.Width")));
            // 
            // chConnectionConstruction
            // 
            this.chConnectionConstruction.Text = resources.GetString("chConnectionConstruction.Text");
            this.chConnectionConstruction.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chConnectionConstruction.TextAlign")));
            this.chConnectionConstruction.Width = ((int)(resources.GetObject("chConnectionConstruction.Width")));
            // 
            // chkAll
            // 
            this.chkAll.AccessibleDescription = resources.GetString("chkAll.AccessibleDescription");
            this.chkAll.AccessibleName = resources.GetString("chkAll.AccessibleName");
            this.chkAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkAll.Anchor")));
            this.chkAll.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkAll.Appearance")));
            this.chkAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAll.BackgroundImage")));
            this.chkAll.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAll.CheckAlign")));
            this.chkAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkAll.Dock")));
            this.chkAll.Enabled = ((bool)(resources.GetObject("chkAll.Enabled")));
            this.chkAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkAll.FlatStyle")));
            this.chkAll.Font = ((System.Drawing.Font)(resources.GetObject("chkAll.Font")));
            this.chkAll.Image = ((System.Drawing.Image)(resources.GetObject("chkAll.Image")));
            this.chkAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAll.ImageAlign")));
            this.chkAll.ImageIndex = ((int)(resources.GetObject("chkAll.ImageIndex")));
            this.chkAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkAll.ImeMode")));
            this.chkAll.Location = ((System.Drawing.Point)(resources.GetObject("chkAll.Location")));
            this.chkAll.Name = "chkAll";
            this.chkAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkAll.RightToLeft")));
            this.chkAll.Size = ((System.Drawing.Size)(resources.GetObject("chkAll.Size")));
            this.chkAll.TabIndex = ((int)(resources.GetObject("chkAll.TabIndex")));
            this.chkAll.Text = resources.GetString("chkAll.Text");
            this.chkAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAll.TextAlign")));
            this.mes_tt.SetToolTip(this.chkAll, resources.GetString("chkAll.ToolTip"));
            this.chkAll.Visible = ((bool)(resources.GetObject("chkAll.Visible")));
            this.chkAll.CheckStateChanged += new System.EventHandler(this.chkAll_CheckStateChanged);
            // 
            // lblBuild
            // 
            this.lblBuild.AccessibleDescription = resources.GetString("lblBuild.AccessibleDescription");
            this.lblBuild.AccessibleName = resources.GetString("lblBuild.AccessibleName");
            this.lblBuild.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBuild.Anchor")));
            this.lblBuild.AutoSize = ((bool)(resources.GetObject("lblBuild.AutoSize")));
            this.lblBuild.BackColor = System.Drawing.Color.Silver;
            this.lblBuild.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
            this.mes_tt.SetToolTip(this.lblBuild, resources.GetString("lblBuild.ToolTip"));
            this.lblBuild.Visible = ((bool)(resources.GetObject("lblBuild.Visible")));
            // 
            // lblBuildTitle
            // 
            this.lblBuildTitle.AccessibleDescription = resources.GetString("lblBuildTitle.AccessibleDescription");
            this.lblBuildTitle.AccessibleName = resources.GetString("lblBuildTitle.AccessibleName");
            this.lblBuildTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBuildTitle.Anchor")));
            this.lblBuildTitle.AutoSize = ((bool)(resources.GetObject("lblBuildTitle.AutoSize")));
            this.lblBuildTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBuildTitle.Dock")));
            this.lblBuildTitle.Enabled = ((bool)(resources.GetObject("lblBuildTitle.Enabled")));
            this.lblBuildTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblBuildTitle.Font")));
            this.lblBuildTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblBuildTitle.Image")));
            this.lblBuildTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBuildTitle.ImageAlign")));
            this.lblBuildTitle.ImageIndex = ((int)(resources.GetObject("lblBuildTitle.ImageIndex")));
            this.lblBuildTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBuildTitle.ImeMode")));
            this.lblBuildTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblBuildTitle.Location")));
            this.lblBuildTitle.Name = "lblBuildTitle";
            this.lblBuildTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBuildTitle.RightToLeft")));
            this.lblBuildTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblBuildTitle.Size")));
            this.lblBuildTitle.TabIndex = ((int)(resources.GetObject("lblBuildTitle.TabIndex")));
            this.lblBuildTitle.Text = resources.GetString("lblBuildTitle.Text");
            this.lblBuildTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBuildTitle.TextAlign")));
            this.mes_tt.SetToolTip(this.lblBuildTitle, resources.GetString("lblBuildTitle.ToolTip"));
            this.lblBuildTitle.Visible = ((bool)(resources.GetObject("lblBuildTitle.Visible")));
            // 
            // lblNumber
            // 
            this.lblNumber.AccessibleDescription = resources.GetString("lblNumber.AccessibleDescription");
            this.lblNumber.AccessibleName = resources.GetString("lblNumber.AccessibleName");
            this.lblNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNumber.Anchor")));
            this.lblNumber.AutoSize = ((bool)(resources.GetObject("lblNumber.AutoSize")));
            this.lblNumber.BackColor = System.Drawing.Color.Silver;
            this.lblNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNumber.Dock")));
            this.lblNumber.Enabled = ((bool)(resources.GetObject("lblNumber.Enabled")));
            this.lblNumber.Font = ((System.Drawing.Font)(resources.GetObject("lblNumber.Font")));
            this.lblNumber.Image = ((System.Drawing.Image)(resources.GetObject("lblNumber.Image")));
            this.lblNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNumber.ImageAlign")));
            this.lblNumber.ImageIndex = ((int)(resources.GetObject("lblNumber.ImageIndex")));
            this.lblNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNumber.ImeMode")));
            this.lblNumber.Location = ((System.Drawing.Point)(resources.GetObject("lblNumber.Location")));
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNumber.RightToLeft")));
            this.lblNumber.Size = ((System.Drawing.Size)(resources.GetObject("lblNumber.Size")));
            this.lblNumber.TabIndex = ((int)(resources.GetObject("lblNumber.TabIndex")));
            this.lblNumber.Text = resources.GetString("lblNumber.Text");
            this.lblNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNumber.TextAlign")));
            this.mes_tt.SetToolTip(this.lblNumber, resources.GetString("lblNumber.ToolTip"));
            this.lblNumber.Visible = ((bool)(resources.GetObject("lblNumber.Visible")));
            // 
            // lblNumberTitle
            // 
            this.lblNumberTitle.AccessibleDescription = resources.GetString("lblNumberTitle.AccessibleDescription");
            this.lblNumberTitle.AccessibleName = resources.GetString("lblNumberTitle.AccessibleName");
            this.lblNumberTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNumberTitle.Anchor")));
            this.lblNumberTitle.AutoSize = ((bool)(resources.GetObject("lblNumberTitle.AutoSize")));
            this.lblNumberTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNumberTitle.Dock")));
            this.lblNumberTitle.Enabled = ((bool)(resources.GetObject("lblNumberTitle.Enabled")));
            this.lblNumberTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblNumberTitle.Font")));
            this.lblNumberTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblNumberTitle.Image")));
            this.lblNumberTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNumberTitle.ImageAlign")));
            this.lblNumberTitle.ImageIndex = ((int)(resources.GetObject("lblNumberTitle.ImageIndex")));
            this.lblNumberTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNumberTitle.ImeMode")));
            this.lblNumberTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblNumberTitle.Location")));
            this.lblNumberTitle.Name = "lblNumberTitle";
            this.lblNumberTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNumberTitle.RightToLeft")));
            this.lblNumberTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblNumberTitle.Size")));
            this.lblNumberTitle.TabIndex = ((int)(resources.GetObject("lblNumberTitle.TabIndex")));
            this.lblNumberTitle.Text = resources.GetString("lblNumberTitle.Text");
            this.lblNumberTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNumberTitle.TextAlign")));
            this.mes_tt.SetToolTip(this.lblNumberTitle, resources.GetString("lblNumberTitle.ToolTip"));
            this.lblNumberTitle.Visible = ((bool)(resources.GetObject("lblNumberTitle.Visible")));
            // 
            // lblFile
            // 
            this.lblFile.AccessibleDescription = resources.GetString("lblFile.AccessibleDescription");
            this.lblFile.AccessibleName = resources.GetString("lblFile.AccessibleName");
            this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFile.Anchor")));
            this.lblFile.AutoSize = ((bool)(resources.GetObject("lblFile.AutoSize")));
            this.lblFile.BackColor = System.Drawing.Color.Silver;
            this.lblFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
            this.mes_tt.SetToolTip(this.lblFile, resources.GetString("lblFile.ToolTip"));
            this.lblFile.Visible = ((bool)(resources.GetObject("lblFile.Visible")));
            // 
            // lblFileTitle
            // 
            this.lblFileTitle.AccessibleDescription = resources.GetString("lblFileTitle.AccessibleDescription");
            this.lblFileTitle.AccessibleName = resources.GetString("lblFileTitle.AccessibleName");
            this.lblFileTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFileTitle.Anchor")));
            this.lblFileTitle.AutoSize = ((bool)(resources.GetObject("lblFileTitle.AutoSize")));
            this.lblFileTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFileTitle.Dock")));
            this.lblFileTitle.Enabled = ((bool)(resources.GetObject("lblFileTitle.Enabled")));
            this.lblFileTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblFileTitle.Font")));
            this.lblFileTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblFileTitle.Image")));
            this.lblFileTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFileTitle.ImageAlign")));
            this.lblFileTitle.ImageIndex = ((int)(resources.GetObject("lblFileTitle.ImageIndex")));
            this.lblFileTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFileTitle.ImeMode")));
            this.lblFileTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblFileTitle.Location")));
            this.lblFileTitle.Name = "lblFileTitle";
            this.lblFileTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFileTitle.RightToLeft")));
            this.lblFileTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblFileTitle.Size")));
            this.lblFileTitle.TabIndex = ((int)(resources.GetObject("lblFileTitle.TabIndex")));
            this.lblFileTitle.Text = resources.GetString("lblFileTitle.Text");
            this.lblFileTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFileTitle.TextAlign")));
            this.mes_tt.SetToolTip(this.lblFileTitle, resources.GetString("lblFileTitle.ToolTip"));
            this.lblFileTitle.Visible = ((bool)(resources.GetObject("lblFileTitle.Visible")));
            // 
            // lblMibenix
            // 
            this.lblMibenix.AccessibleDescription = resources.GetString("lblMibenix.AccessibleDescription");
            this.lblMibenix.AccessibleName = resources.GetString("lblMibenix.AccessibleName");
            this.lblMibenix.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMibenix.Anchor")));
            this.lblMibenix.AutoSize = ((bool)(resources.GetObject("lblMibenix.AutoSize")));
            this.lblMibenix.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMibenix.Dock")));
            this.lblMibenix.Enabled = ((bool)(resources.GetObject("lblMibenix.Enabled")));
            this.lblMibenix.Font = ((System.Drawing.Font)(resources.GetObject("lblMibenix.Font")));
            this.lblMibenix.Image = ((System.Drawing.Image)(resources.GetObject("lblMibenix.Image")));
            this.lblMibenix.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMibenix.ImageAlign")));
            this.lblMibenix.ImageIndex = ((int)(resources.GetObject("lblMibenix.ImageIndex")));
            this.lblMibenix.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMibenix.ImeMode")));
            this.lblMibenix.Location = ((System.Drawing.Point)(resources.GetObject("lblMibenix.Location")));
            this.lblMibenix.Name = "lblMibenix";
            this.lblMibenix.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMibenix.RightToLeft")));
            this.lblMibenix.Size = ((System.Drawing.Size)(resources.GetObject("lblMibenix.Size")));
            this.lblMibenix.TabIndex = ((int)(resources.GetObject("lblMibenix.TabIndex")));
            this.lblMibenix.Text = resources.GetString("lblMibenix.Text");
            this.lblMibenix.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMibenix.TextAlign")));
            this.mes_tt.SetToolTip(this.lblMibenix, resources.GetString("lblMibenix.ToolTip"));
            this.lblMibenix.Visible = ((bool)(resources.GetObject("lblMibenix.Visible")));
            // 
            // mes_tt
            // 
            this.mes_tt.AutoPopDelay = 30000;
            this.mes_tt.InitialDelay = 200;
            this.mes_tt.ReshowDelay = 100;
            // 
            // TransferMain
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.ucMenuBox);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "TransferMain";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.mes_tt.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #region イベントハンドラ
        /// <summary>
        /// Each time the tab becomes visible, refreshes the header labels and rebuilds the node
        /// list, so changes made to the node table elsewhere appear. Hiding the tab does nothing.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);
			if (Visible)
			{
				SetProjetctInfo();
                // Windowの状態をノードの接続状態を表示すようにする。
                Reset();
			}
		}
        #endregion

        #region サービスの初期化
        /// <summary>
        /// Registers with both services so the Saved/Opened callbacks below reach this control.
        /// </summary>
        private void InitializeServices()
        {
            SaveService.RegistServiceItem(this);
            OpenService.RegistServiceItem(this);
        }
        #endregion

        #region インターフェース・ＳａｖｅＳｅｒｖｉｃｅＩｔｅｍＩｎｔｅｒｆａｃｅ

        /// <summary>
        /// Always returns true, so this control never holds back a save.
        /// </summary>
        public bool PrePareSave()
        {
            return true;
        }
        public void Saved()
        {
            // 名前を付け新規保存された場合にここにくる。
            SetProjetctInfo();
        }

        #endregion

        #region インターフェース・ＯｐｅｎＳｅｒｖｉｃｅＩｔｅｍＩｎｔｅｒｆａｃｅ

        /// <summary>
        /// Always returns true, so this control never holds back an open.
        /// </summary>
        public bool PrePareOpen()
        {
            return true;
        }

        /// <summary>
        /// node_state is cleared before Reset so that states, check marks and results from the
        /// previous project are not matched by NodeID to nodes of the new one. Reset then recreates
        /// the entries as UnConfirm.
        /// </summary>
        public void Opened()
        {
            SetProjetctInfo();
            node_state.Clear();
            Reset();
        }

        #endregion

        #region チェックボックス(全選択) クリック時イベントハンドラ
        /// <summary>
        /// Copies the select-all state onto every row and its node_state entry. The flag is set
        /// first so that each Checked assignment, which raises ItemCheck, is ignored by
        /// lvNode_ItemCheck and cannot write back to chkAll. The early return covers the reverse
        /// path, where ItemCheck or SetNodeListInit changes chkAll.
        /// </summary>
        private void chkAll_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (bInitialize)
                return;
            bInitialize = true;
            for(int i=0; i < lvNode.Items.Count; ++i)
            {
                lvNode.Items[i].Checked = chkAll.Checked;

                // リストビュー選択状態をノードの状態側に知らせる
                T_NodeProperty np = new T_NodeProperty();
                // The Tag is unboxed to the NodeID that was stored when the row was created.
                np.SetRow((int)lvNode.Items[i].Tag);
                NodeStateInfo ns_info = GetNodeStatus(np);
                ns_info.Check = chkAll.Checked;
            }
            bInitialize = false;
        }
        #endregion

        #region 転送ボタンクリック時イベントハンドラ
        /// <summary>
        /// Checks that something is selected, prepares ProServer, hands the checked node IDs and
        /// options to UnManageDLLCaller, then maps each per-node result back onto node_state and
        /// its row.
        /// </summary>
        private void ucMenuBox_TransferMIBENIX(object sender, System.EventArgs e)
        {
            // 選択ボタンが一つも選択されていない場合
			if(SelectedNodeID(false).Length == 0)
			{
                MessageManager.WarningMessage(SMK.CALLEVO_Transfer_MenuBox_btnTransfer_Text, MMK.TRANSFER_MIBENIX_NOT_SELECTED_NODE);
                return;
			}

            // ProServerを起動、npjが開かれているかチェックする。 
            if (! PrepareProServerTransfer(SMK.CALLEVO_Transfer_MenuBox_btnTransfer_Text))
                return;

			// These static settings are read by TransferMIBENIX, so they must be set before the
			// call.
			UnManageDLLCaller.FTP_TransferPassiveMode = chkPASV.Checked;
			UnManageDLLCaller.FPT_PLCCheck = chkVerifyConnectStructure.Checked;
			// Clearing before AddRange keeps result index i paired with m_alNodeIDList[i]; the
			// loop below depends on that pairing.
			UnManageDLLCaller.m_alNodeIDList.Clear();
			UnManageDLLCaller.m_alNodeIDList.AddRange(SelectedNodeID(false));
			UnManageDLLCaller.TransferMIBENIX();

            // When the call reports overall failure, no row is updated and the previous states
            // remain.
            if (!UnManageDLLCaller.m_bStatus)
                return;

			{
				// For each result, a linear scan looks for the row whose Tag equals the node ID. A
				// result with no matching row is skipped. With 4 results and 10 rows this is at
				// most 40 comparisons.
				for(int i = 0; i < UnManageDLLCaller.m_saTransfer.Length; ++i)
				{
					
					for(int j = 0; j < lvNode.Items.Count; ++j)
					{
						// Equals compares the unboxed int with the boxed int in Tag by value.
						if(((int)UnManageDLLCaller.m_alNodeIDList[i]).Equals(lvNode.Items[j].Tag))
						{
							T_NodeProperty np = new T_NodeProperty();
							np.SetRow(lvNode.Items[j].Tag);
							NodeStateInfo ns_info = GetNodeStatus(np);

							// The branches are tested in order. END with a zero result counts as
							// success and passes the PLC check result to SetTransferSuccess. The
							// other END branches compare specific result codes to choose
							// node-type-invalid, aborted or interrupted, and several of them also
							// set ConnectionState. ABORT with a zero result, and any other
							// combination, ends as interrupted.
							if(UnManageDLLCaller.m_saTransfer[i].m_eTransferStatus == APSTCommon.Class.PROTRANSFERENDTYPE.PRO_TRANSFERTYPE_END
								&& UnManageDLLCaller.m_saTransfer[i].m_dwResult == 0)
							{
								// 転送成功。
								ns_info.SetTransferSuccess((EPLCCheckResult)UnManageDLLCaller.m_saTransfer[i].m_eoPLCCheckResult);
							}
							else if(UnManageDLLCaller.m_saTransfer[i].m_eTransferStatus == APSTCommon.Class.PROTRANSFERENDTYPE.PRO_TRANSFERTYPE_END
								&& UnManageDLLCaller.m_saTransfer[i].m_dwResult == 0xC0B002A1u)
							{
								ns_info.SetNodeTypeInvalid();
							}
							else if(UnManageDLLCaller.m_saTransfer[i].m_eTransferStatus == APSTCommon.Class.PROTRANSFERENDTYPE.PRO_TRANSFERTYPE_END
								&& UnManageDLLCaller.m_saTransfer[i].m_dwResult == 0xC0B0029Cu)
							{
								ns_info.SetAborted();
								// For this code the PLC check result refines the connection state.
								// A value of 0 leaves it unchanged, 2 gives UNKNOWN, and any other
								// value, for example 1, gives DISCONNECT.
								if(UnManageDLLCaller.m_saTransfer[i].m_eoPLCCheckResult != 0)
								{
									if(UnManageDLLCaller.m_saTransfer[i].m_eoPLCCheckResult == 2)
										ns_info.ConnectionState = EPLCCheckResult.UNKNOWN;
									else
										ns_info.ConnectionState = EPLCCheckResult.DISCONNECT;
								}
							}
							else if(UnManageDLLCaller.m_saTransfer[i].m_eTransferStatus == APSTCommon.Class.PROTRANSFERENDTYPE.PRO_TRANSFERTYPE_END
								&& UnManageDLLCaller.m_saTransfer[i].m_dwResult == 0xC0B0028Eu)
							{
								ns_info.SetAborted();
								ns_info.ConnectionState = EPLCCheckResult.DISCONNECT;
							}
							else if(UnManageDLLCaller.m_saTransfer[i].m_eTransferStatus == APSTCommon.Class.PROTRANSFERENDTYPE.PRO_TRANSFERTYPE_END
								&& UnManageDLLCaller.m_saTransfer[i].m_dwResult == 0xC0B0029Eu)
							{
								ns_info.SetAborted();
								ns_info.ConnectionState = EPLCCheckResult.UNKNOWN;
							}
							else if(UnManageDLLCaller.m_saTransfer[i].m_eTransferStatus == APSTCommon.Class.PROTRANSFERENDTYPE.PRO_TRANSFERTYPE_END
								&& UnManageDLLCaller.m_saTransfer[i].m_dwResult == 0xC0B0029Bu)
							{
								ns_info.SetInterrupted();
								ns_info.ConnectionState = EPLCCheckResult.DISCONNECT;
							}
							else if(UnManageDLLCaller.m_saTransfer[i].m_eTransferStatus == APSTCommon.Class.PROTRANSFERENDTYPE.PRO_TRANSFERTYPE_ABORT
								&& UnManageDLLCaller.m_saTransfer[i].m_dwResult == 0)
							{
								ns_info.SetInterrupted();
							}
							else
								// 想定外
                                ns_info.SetInterrupted();

							// The row is redrawn from the updated state, and the scan stops at the
							// first matching row.
							UpdateListItem(lvNode.Items[j],ns_info);
							break;
						}
					}
				}
			}
        }
        #endregion

        #region 消去ボタンクリック時イベントハンドラ
        /// <summary>
        /// Follows the transfer flow, but without the unsaved-edit check, the file comparison or
        /// the transfer options. ProServer is prepared with no extra question. The user must
        /// confirm the erase, and only then are the selected IDs sent to EraseMIBENIX.
        /// </summary>
        private void ucMenuBox_EraseMIBENIX(object sender, System.EventArgs e)
        {
            // 選択ボタンが一つも選択されていない場合
			if(SelectedNodeID(false).Length == 0)
			{
					MessageManager.WarningMessage(SMK.CALLEVO_Transfer_MenuBox_btnErase_Text, MMK.DEL_NETWORKPROJECT_NOT_SELECTED_NODE);
				return;
			}

            // ProServerを起動する
            if (! PrepareProServer(SMK.CALLEVO_Transfer_MenuBox_btnErase_Text, null))
                return;

			// The erase proceeds only when this confirmation returns true; otherwise nothing is
			// sent.
			if (MessageManager.YesNoMessageNegative(SMK.CALLEVO_Transfer_MenuBox_btnErase_Text, SMK.CALLEVO_Transfer_MenuBox_btnErase_DeleteText))
			{
				UnManageDLLCaller.m_alNodeIDList.Clear();
				UnManageDLLCaller.m_alNodeIDList.AddRange(SelectedNodeID(false));
				UnManageDLLCaller.EraseMIBENIX();
				{	
					for(int i = 0; i < UnManageDLLCaller.m_saTransfer.Length; ++i)
					{
						for(int j = 0; j < lvNode.Items.Count; ++j)
						{
							// The node order here is the same as in the transfer handler. Result i
							// belongs to m_alNodeIDList[i], the list filled just before EraseMIBENIX
							// was called.
							if(((int)UnManageDLLCaller.m_alNodeIDList[i]).Equals(lvNode.Items[j].Tag))
							{
								// Success marks the node as erased. ABORT with a zero result
								// leaves the node state untouched. Every other outcome marks the
								// node interrupted.
								if(UnManageDLLCaller.m_saTransfer[i].m_eTransferStatus == APSTCommon.Class.PROTRANSFERENDTYPE.PRO_TRANSFERTYPE_END 
									&& UnManageDLLCaller.m_saTransfer[i].m_dwResult == 0)
								{
									T_NodeProperty np = new T_NodeProperty();
									np.SetRow(lvNode.Items[j].Tag);
									NodeStateInfo ns_info = GetNodeStatus(np);
									ns_info.SetEraseSuccess();
									UpdateListItem(lvNode.Items[j],ns_info);
								}
                                else if (UnManageDLLCaller.m_saTransfer[i].m_eTransferStatus == APSTCommon.Class.PROTRANSFERENDTYPE.PRO_TRANSFERTYPE_ABORT && UnManageDLLCaller.m_saTransfer[i].m_dwResult == 0)
                                {
                                    // 状態は変更しない
                                }
								else
								{
									T_NodeProperty np = new T_NodeProperty();
									np.SetRow(lvNode.Items[j].Tag);
									NodeStateInfo ns_info = GetNodeStatus(np);
									ns_info.SetInterrupted();
									UpdateListItem(lvNode.Items[j],ns_info);
								}
								break;
							}
						}
					}
				}
			}
        }
        #endregion

        #region 通信確認ボタンクリック時イベントハンドラ

        /// <summary>
        /// Returns true when a transfer may go ahead. Unsaved edits to the MIBENIX tables stop it
        /// outright. If ProServer is not running, the user may agree to load the file at
        /// OpenFilePath, and a nonzero load return code cancels. If ProServer is running, the file
        /// name and revision it reports are compared with the current project before a confirmation
        /// or reload prompt is shown.
        /// </summary>
        private bool PrepareProServerTransfer(KeyString dialog_title)
        {
            string MibenixFileName = "";
            int RevisionNumber = 0;

            if (TableManager.MIBENIXTables.IsEdit())
            {
                MessageManager.WarningMessage(dialog_title, SMK.CALLEVO_Transfer_NotSave_Npx);
                return false;
            }

            if (!UnManageDLLCaller.IsProServerRunning(ref MibenixFileName, ref RevisionNumber))
            {
                if (MessageManager.YesNoMessage(dialog_title, MMK.PROSREVER_NOT_RUNNING_MESSAGE))
                {
                    string FileName = TableManager.MIBENIXTables.OpenFilePath();
                    int lRetCode = LibWrap.EasyLoadNetworkProjectWithErrorMessageW(FileName);
                    if (lRetCode != 0)
                        return false;
                }
                else
                    return false;
            }
            else
            {
                // A match needs a case-insensitive equal file name, the same revision as the last
                // logged build number, and a non-empty reported name. For example, reported
                // revision 12 against a logged 13 falls through to the reload prompt even when the
                // names agree.
                if (string.Compare(MibenixFileName, APSTManager.MibenixFile, true) == 0 && RevisionNumber == T_MibenixLog.GetLastMibenixBuildNumber() && MibenixFileName != "")
                {
                    if (!MessageManager.YesNoMessage(dialog_title, SMK.CALLEVO_Transfer_NpxTransferMessage))
                        return false;
                }
                else
                {
                    // Yes reloads the project file and stops on a nonzero return code. No
                    // continues with whatever ProServer has loaded. Cancel, or any other result,
                    // stops.
                    DialogResult dr = MessageManager.YesNoCancelMessage(dialog_title, SMK.CALLEVO_Transfer_Npx_Reload);
                    if (dr == DialogResult.Yes)
                    {
                        int lRetCode = LibWrap.EasyLoadNetworkProjectWithErrorMessageW(TableManager.MIBENIXTables.OpenFilePath());
                        if (lRetCode != 0)
                            return false;
                    }
                    else if (dr != DialogResult.No)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A lighter variant used by erase and online check. If ProServer is not running and the
        /// user agrees, the project is loaded with an empty path argument, and a nonzero return
        /// stops. If ProServer is running, dialog_message is asked as a yes/no question, and a null
        /// message skips that question entirely.
        /// </summary>
        private bool PrepareProServer(KeyString dialog_title, KeyString dialog_message)
        {
            int iRet;

            string FileName = null;
            int RevisionNumber = 0;

            if (!UnManageDLLCaller.IsProServerRunning(ref FileName, ref RevisionNumber))
            {
                if (MessageManager.YesNoMessage(dialog_title, MMK.PROSREVER_NOT_RUNNING_MESSAGE))
                {
                    iRet = LibWrap.EasyLoadNetworkProjectWithErrorMessageW("");
                    if (iRet != 0)
                        return false;
                }
                else
                    return false;
            }
            else
            {
                if (dialog_message != null && !MessageManager.YesNoMessage(dialog_title, dialog_message))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Queries each checked node in turn and updates its node_state entry. The list is rebuilt
        /// after every node so progress shows. On a failure the user is asked whether to continue
        /// with the remaining nodes, or, for the last node, shown an error. The parent control is
        /// disabled for the whole loop to block other input.
        /// </summary>
        private void ucMenuBox_OnLineCheck(object sender, System.EventArgs e)
        {
            // 選択ボタンが一つも選択されていない場合
			if(SelectedNodeID(false).Length == 0)
			{
                MessageManager.WarningMessage(SMK.CALLEVO_Transfer_MenuBox_btnOnLineCheck_Text, MMK.CONFIRM_NODE_STATE_NOT_SELECTED_NODE);
                return;
			}

            // ProServerを起動する
            if(! PrepareProServer(SMK.CALLEVO_Transfer_MenuBox_btnOnLineCheck_Text , SMK.CALLEVO_Transfer_OnlineCheckMessage))
                return;

            // The ID list is taken once; the Reset calls inside the loop rebuild the rows but do
            // not change this array.
            int[] NodeIdList = SelectedNodeID(false);
            Parent.Enabled = false;
            bool IsConnectionChanged = false;
            for (int i = 0; i < NodeIdList.Length; ++i)
            {
                // Cleared for each node so that an error prompt refers only to the current node.
                IsConnectionChanged = false;
                int nID = NodeIdList[i];
                // Makes sure an entry exists for this ID before the lookups below.
                NodeStateInfo nsi = (NodeStateInfo)node_state[nID];
                if (nsi == null)
                {
                    nsi = new NodeStateInfo();
                    nsi.NodeID = nID;
                    node_state.Add(nID, nsi);
                }


				T_NodeProperty np = new T_NodeProperty();
				np.SetRow(nID);

				// Receives the node information filled in by GetNodeInfo.
				SGetNodePropertyEXW NodeInfo = new SGetNodePropertyEXW();
				AttributeOfNPX AttributeOfNPXFile = new AttributeOfNPX();
        
				// m_eAttributeOfNPX_Verの値は、ProServerのコードから１を使用
				AttributeOfNPXFile.m_eAttributeOfNPX_Ver = 1;
				AttributeOfNPXFile.m_eMedia = 0;
				AttributeOfNPXFile.m_eProjectNo = 1;
				AttributeOfNPXFile.m_eFormat = 0;
				// NUL-filled fixed-length strings give buffers of 266 and 33 characters.
				AttributeOfNPXFile.m_NPXFileName = new string('\0',266);
				AttributeOfNPXFile.m_staVerMIBENIX = new string('\0',33);

				string sIPAddr = np.IPAdr;
				T_ProjectCommon pc = new T_ProjectCommon();
				pc.SetRow();
				UInt32 ret = 0;
				// The node type is normalized first. FP_HMI3 is queried with the project's
				// ProNetPort_PC_HMI_MAIN value. The FP7/FP0R family is queried first with the
				// value 2 and then, for one result code, retried with the HMI main value. Any
				// other type reaches continue, which also skips Reset and the error prompt for
				// that node.
				switch(NodeTypeExUtl.RegularNodeTypeNumberEx((NodeTypeNumberEx)(int)np.NodeTypeEx))
				{
					case NodeTypeNumberEx.FP_HMI3:
						ret = APSTCommon.Class.UnManageWrapper.NodeInfoFunctions.GetNodeInfo(IntPtr.Zero, sIPAddr, (ushort)pc.ProNetPort_PC_HMI_MAIN, ref NodeInfo);
						break;
					case NodeTypeNumberEx.FP7CPU:
					case NodeTypeNumberEx.FP0R:
					case NodeTypeNumberEx.FP7CPUEXHS:
						ret = APSTCommon.Class.UnManageWrapper.NodeInfoFunctions.GetNodeInfo(IntPtr.Zero, sIPAddr, 2, ref NodeInfo);
						// Only this one result code triggers the retry; any other failure goes
						// straight to the interrupted path below.
						if(ret == 0xC0B00280u)
						   ret = APSTCommon.Class.UnManageWrapper.NodeInfoFunctions.GetNodeInfo(IntPtr.Zero, sIPAddr, (ushort)pc.ProNetPort_PC_HMI_MAIN, ref NodeInfo);
						break;
					default:
                        // 対象外のノードは確認しない
						continue;
				}
				// A zero return means GetNodeInfo succeeded and NodeInfo holds data.
				if(ret == 0)
				{
					NodeStateInfo ns_info = (NodeStateInfo)GetNodeStatus(np);
                    // Further status work happens only when CheckNodePropertyError returns true; a
                    // false result raises no error prompt for this node.
                    if (ns_info.CheckNodePropertyError(NodeInfo))
                    {
                        // GPROSD nodes also get a path check. CheckPLCStructure is called with the
                        // node's transfer list and PLC info, with passive mode taken from chkPASV
                        // and the PLC check forced on.
                        if (np.NodeType == (int)NodeTypeNumber.GPROSD)
                        {
                            // ---- ここから、経路状態取得を行う ----

                            // 経路状態取得の為の情報を取得
                            TransferNodeList tnl = np.GetTransferNodeList();
                            if (chkPASV.Checked)
                                tnl.m_fPassiveMode = 1;
                            else
                                tnl.m_fPassiveMode = 0;
                            tnl.m_fPLCCheck = 1;

                            NPXProperty aattrib = new NPXProperty();
                            ShortPLCInfo[] spi = np.GetShortPLCInfoes();
                            // The control's window handle is passed to the call along with the PLC
                            // info array and its length.
                            ret = UnManageDLLCaller.CheckPLCStructure(spi, spi.Length, ref tnl, ref aattrib, this.Handle);
                            // Both the return value and m_dwValidity must be zero. tnl.m_dwResult
                            // then decides between storing the connection state and attributes, or
                            // marking the node interrupted with that result as the error code.
                            if (ret == 0 && AttributeOfNPXFile.m_dwValidity == 0)
                            {
                                if (tnl.m_dwResult == 0)
                                {
                                    // 成功してる場合
                                    ns_info = (NodeStateInfo)GetNodeStatus(np);
                                    ns_info.ConnectionState = (EPLCCheckResult)tnl.m_eoPLCCheckResult;
                                    ns_info.SetNodeStatus(aattrib);
                                }
                                else
                                {
                                    // 失敗してる場合
                                    ret = tnl.m_dwResult;
                                    ns_info.SetInterrupted();
                                    IsConnectionChanged = true;
                                }
                            }
                            else
                            {
                                // A nonzero m_dwValidity replaces ret as the code used for the
                                // error message.
                                if (AttributeOfNPXFile.m_dwValidity != 0)
                                {
                                    ret = AttributeOfNPXFile.m_dwValidity;
                                }
                                ns_info.SetInterrupted();
                                IsConnectionChanged = true;
                            }
                        }
                        else
                        {
                            // FP-HMIの場合
                            ns_info = (NodeStateInfo)GetNodeStatus(np);
                            // Node types other than GPROSD take their state directly from the node
                            // information.
                            ns_info.SetGPNodeStatus(NodeInfo);
                        }
                    }
				}
				else
				{
					// Reached when GetNodeInfo returned nonzero; ret keeps that code for the error
					// message.
					NodeStateInfo ns_info = (NodeStateInfo)GetNodeStatus(np);
					ns_info.SetInterrupted();
					IsConnectionChanged = true;
				}
				
				// Rebuilding all rows from node_state makes this node's new state visible before
				// any prompt appears.
				Reset();

                if (IsConnectionChanged)
                {
                    // Kept as the message text when ProServerLoadErrorMessage does not supply one
                    // for ret.
                    string ErrorMessage = "Unknown Error";
                    UnManageDLLCaller.ProServerLoadErrorMessage((int)ret, ref ErrorMessage);

                    // Before the last node, answering No breaks the loop and leaves the remaining
                    // nodes unqueried. At the last node only an error is shown, since nothing
                    // remains to continue with.
                    if (i != NodeIdList.Length - 1)
                    {
                        if (!MessageManager.YesNoMessage(SMK.CALLEVO_Transfer_MenuBox_btnOnLineCheck_Text, MMK.CALLEVO_TRNSFERMAIN_CONNECTION_ERROR_INTERUPTED_CONTIUE_QUESTION, np.My, ErrorMessage))
                            break;
                    }
                    else
                    {
                        MessageManager.ErrorMessage(SMK.CALLEVO_Transfer_MenuBox_btnOnLineCheck_Text, MMK.CALLEVO_TRNSFERMAIN_CONNECTION_ERROR_INTERUPTED_CONTIUE_QUESTION_LAST, np.My, ErrorMessage);
                    }
                }
            }
            // Re-enables the parent once the loop ends, whether it finished or broke early.
            Parent.Enabled = true;
        }
        #endregion

        #region Windowをノードの接続状態を表示するようにする。
        /// <summary>
        /// Rebuilds the list and the build label with bInitialize set, so the check changes made
        /// while filling the rows are ignored by both checkbox handlers.
        /// </summary>
        public void Reset()
        {
            bInitialize = true;
            SetNodeListInit();

            // ノードプロパティが変更された際にBuildNumberが更新されないことへの対応で、
			// UpdateBuildNumber()を呼ばれるようにした。
			// 本来ならば、ノードプロパティが更新された際に行いたいのだが、
			// 考慮して呼び出されるようになっていないため、
			// 特別な対処でここで処理をしている。
			// もし後で、ノードプロパティが変更された場合にBuildNumberが更新されるように
			// 変更が行われて、自然と反映されるようなら、ここは修正したほうが良い。
			TableManager.MIBENIXTables.BuildNumberChanged += new EventHandler(UpdateBuildNumber);

			// lblBuild is overwritten only when the revision number is nonzero. With 0 it keeps
			// the value from SetProjetctInfo, for example "1" when no project file is set.
			T_ProjectCommon pc = new T_ProjectCommon();
			pc.SetRow();
			int BuildNumber = pc.MibenixRevisionNumber;
			if(BuildNumber != 0)
			{
				lblBuild.Text = BuildNumber.ToString();
			}

			bInitialize = false;
        }

		/// <summary>
		/// Runs on BuildNumberChanged and applies the same rule as Reset: a revision of 0 leaves
		/// the label unchanged.
		/// </summary>
		private void UpdateBuildNumber(object sender, EventArgs e)
		{
			T_ProjectCommon pc = new T_ProjectCommon();
			pc.SetRow();
			int BuildNumber = pc.MibenixRevisionNumber;
			if(BuildNumber != 0)
			{
				lblBuild.Text = BuildNumber.ToString();
			}
		}
        #endregion

        #region Text(文字列)を初期化する
        /// <summary>
        /// Replaces the designer texts with localized strings from StringManager; the
        /// status/file-name column uses the chStatus key.
        /// </summary>
        private void InitializeString()
        {
            lblMibenix.Text = StringManager.GetString(SMK.CALLEVO_Transfer_TransferMain_lblMibenix_Text);
            lblFileTitle.Text = StringManager.GetString(SMK.CALLEVO_Transfer_TransferMain_lblFileTitle_Text);
            lblNumberTitle.Text = StringManager.GetString(SMK.CALLEVO_Transfer_TransferMain_lblNumberTitle_Text);
            lblBuildTitle.Text = StringManager.GetString(SMK.CALLEVO_Transfer_TransferMain_lblBuildTitle_Text);

            chkAll.Text = StringManager.GetString(SMK.CALLEVO_Transfer_TransferMain_chkAll_Text);
            chNode.Text = StringManager.GetString(SMK.CALLEVO_Transfer_TransferMain_chNode_Text);
            chIPAddress.Text = StringManager.GetString(SMK.CALLEVO_Transfer_TransferMain_chIPAddress_Text);
            chStatusOrFileName.Text = StringManager.GetString(SMK.CALLEVO_Transfer_TransferMain_chStatus_Text);
            chNumber.Text = StringManager.GetString(SMK.CALLEVO_Transfer_TransferMain_chNumber_Text);
            chBuild.Text = StringManager.GetString(SMK.CALLEVO_Transfer_TransferMain_chBuild_Text);
            chLastTrDate.Text = StringManager.GetString(SMK.CALLEVO_Transfer_TransferMain_chLastTrDate_Text);
            chkPASV.Text = StringManager.GetString(SMK.CALLEVO_Transfer_TransferMain_chkPASV_Text);
			chkVerifyConnectStructure.Text = StringManager.GetString(SMK.CALLEVO_Transfer_TransferMain_chkVerifyConnectStructure_Text);
			chConnectionConstruction.Text = StringManager.GetString(SMK.CALLEVO_Transfer_TransferMain_chConnectionConstruction_Text);
        }
        #endregion

        #region ノードの状態を取得する
        /// <summary>
        /// ノードの状態を取得する
        /// </summary>
        /// <param name="node_id"></param>
        /// <returns></returns>
        private NodeStateInfo GetNodeStatus(int node_id)
        {
            // Loads the node row by ID and defers to the overload, so both paths share the same
            // create-on-miss logic.
            T_NodeProperty np = new T_NodeProperty();
            np.SetRow(node_id);
            return GetNodeStatus(np);
        }

        /// <summary>
        /// ノードの状態を取得する
        /// </summary>
        /// <param name="np"></param>
        /// <returns></returns>
        private NodeStateInfo GetNodeStatus(T_NodeProperty np)
        {
            // The Hashtable indexer returns null for a missing key, which triggers creation. A new
            // entry starts as UnConfirm and is stored, so later calls return the same object and
            // handlers can change it in place.
            object obj = node_state[np.NodeID];
            if (obj == null)
            {
                NodeStateInfo ns_info = new NodeStateInfo();
                ns_info.NodeID = np.NodeID;
                ns_info.StateOrFile = Node_StateOrFileName.UnConfirm;
                node_state.Add(np.NodeID, ns_info);
                return ns_info;
            }
            else
                return (NodeStateInfo)obj;
        }
        #endregion

        #region リストビューに項目を新規追加する
        /// <summary>
        /// 新規にリストビューに項目を追加する
        /// </summary>
        /// <param name="list_view_item"></param>
        /// <param name="ns_info"></param>
        private void NewListItem(ListViewItem list_view_item, NodeStateInfo ns_info)
        {
            //　更新するために、テーブルに与えられたIDを指定して、情報を取得する
            int tag = (int)list_view_item.Tag;
            // Adds the subitems in column order: address, state or file name, version, build, last
            // update, and connection summary. The row text is np.My.
            T_NodeProperty np = new T_NodeProperty();
            np.SetRow(tag);

            // ここから、順に、設定していく
			list_view_item.Checked = ns_info.Check;
            list_view_item.Text = np.My;
			list_view_item.SubItems.Add(StringOperator.AddressConvert(np.IPAdr));
            list_view_item.SubItems.Add(ns_info.GetStateOrFileNameCaption());
            list_view_item.SubItems.Add(ns_info.VerMIBENIX);
			list_view_item.SubItems.Add(ns_info.GetBuildNumCaption());
			list_view_item.SubItems.Add(ns_info.GetLastUpdateCaption());
            list_view_item.SubItems.Add(ns_info.GetConnectionConstructionSummary());

			// One ForeColor, taken from GetStateColor, then applies to every column of the row.
			list_view_item.UseItemStyleForSubItems = true;
			list_view_item.ForeColor = ns_info.GetStateColor();
        }
        #endregion

        #region リストビューの項目を更新する
        /// <summary>
        /// リストビューの項目を更新する
        /// </summary>
        /// <param name="list_view_item"></param>
        /// <param name="ns_info"></param>
        private void UpdateListItem(ListViewItem list_view_item, NodeStateInfo ns_info)
        {
            // A newly added row has only its main subitem, so NewListItem first adds the six extra
            // ones. The indexed assignments below need SubItems[1] to [6] to exist.
            if (list_view_item.SubItems.Count == 1)
            {
                NewListItem(list_view_item, ns_info);
            }

            //　更新するために、テーブルに与えられたIDを指定して、情報を取得する
            int tag = (int)list_view_item.Tag;
            T_NodeProperty np = new T_NodeProperty();
            np.SetRow(tag);

            // ここから、順に、設定していく
			list_view_item.Checked = ns_info.Check;
            list_view_item.Text = np.My;
            list_view_item.SubItems[1].Text = StringOperator.AddressConvert( np.IPAdr);
            list_view_item.SubItems[2].Text = ns_info.GetStateOrFileNameCaption();
            list_view_item.SubItems[3].Text = ns_info.VerMIBENIX;
            list_view_item.SubItems[4].Text = ns_info.GetBuildNumCaption();
            list_view_item.SubItems[5].Text = ns_info.GetLastUpdateCaption();
            list_view_item.SubItems[6].Text = ns_info.GetConnectionConstructionSummary();

			list_view_item.UseItemStyleForSubItems = true;
			list_view_item.ForeColor = ns_info.GetStateColor();
        }
        #endregion

        #region ノードの一覧を初期化

        /// <summary>
        /// ノードの一覧をリストビューに設定する。
        /// </summary>
        private void SetNodeListInit()
        {
            // Clears the rows, then refills them from NodeProperty only when the tables are
            // initialized; otherwise the list stays empty.
            lvNode.Items.Clear();
            if (TableManager.IsInitialized)
            {
                T_NodeProperty np = new T_NodeProperty();
                for (int i = 0; i < TableManager.MIBENIXTables.NodeProperty.Rows.Count; ++i)
                {
                    np.Row = TableManager.MIBENIXTables.NodeProperty.Rows[i];
                    // Nodes of type EX get no row, so they can never be checked or selected.
                    if (np.NodeType == (int)NodeTypeNumber.EX)
                        continue;
                    
					ListViewItem li = lvNode.Items.Add(np.My);
                    // The NodeID stored here is the key every later handler uses to find the node.
                    li.Tag = np.NodeID;
                    NodeStateInfo ns_info = GetNodeStatus(np);
                    UpdateListItem(li, ns_info);

					// Here chkAll can only be cleared, never set: a single unchecked node clears
					// it. Because Reset holds bInitialize, chkAll_CheckStateChanged returns early
					// and does not uncheck the other rows.
					if(chkAll.Checked == true)
					{
						if(ns_info.Check == false)
						{
							chkAll.Checked = false;
						}
					}
                }
            }
        }

        #endregion

        #region プロジェクトの情報をセットする
        /// <summary>
        /// プロジェクトの情報をセットする
        /// </summary>
        private void SetProjetctInfo()
        {
            // プロジェクトが存在しない場合
            if (APSTManager.MibenixFile == "" )
            {
                lblFile.Text = "";
                lblBuild.Text = "1";
                lblNumber.Text= "";
                return;
            }
			
			// Only the file-name part of the path is shown. lblBuild takes BuildNo here, and Reset
			// may later replace it with a nonzero MibenixRevisionNumber.
			lblFile.Text = Path.GetFileName(APSTManager.MibenixFile);

            // リビジョンを取得する
            T_ProjectCommon pc = new T_ProjectCommon();
            pc.SetRow();
            lblBuild.Text = pc.BuildNo.ToString();

            // バージョンを取得する
			lblNumber.Text = T_MibenixLog.GetLastVerMIBENIX();
        }
        #endregion

        #region 選択された選択ボタンのノードのIDのリストを取得する
        /// <summary>
        /// 選択ボタンが選択されているノードのIDのリストを取得する
        /// </summary>
        /// <param name="AGPOnly">トルエアＳＰのみの場合=true</param>
        /// <returns></returns>
        private int[] SelectedNodeID(bool AGPOnly)
        {
			// Collects the IDs of checked rows, in list order, whose node row still exists. With
			// AGPOnly true, only GPROSD nodes are kept. For example, rows for IDs 3, 5 and 8 with
			// 3 and 8 checked give [3, 8].
			System.Collections.ArrayList IdArray = new ArrayList();
            T_NodeProperty np = new T_NodeProperty();

			int i;
            for (i = 0; i < lvNode.Items.Count; ++i)
            {
                // The same np object is reused for each row; np.Row is null when no table row
                // matches the Tag.
                np.SetRow(lvNode.Items[i].Tag);
                if (lvNode.Items[i].Checked && np.Row != null)
                {
					if (!AGPOnly || np.NodeType == (int)NodeTypeNumber.GPROSD)
					{
						IdArray.Add(np.NodeID);
					}
                }
            }

			int[] Id = new int[IdArray.Count];
			for(i = 0; i < IdArray.Count; ++i)
			{
				Id[i] = (int)IdArray[i];
			}

			return Id;
        }

        #endregion

        #region リストビューのチェック

        /// <summary>
        /// リストビューのチェックされた状態をノードの状態に反映させます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvNode_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, so e.NewValue, not the item's
            // Checked, is the value written to node_state.
            if (bInitialize)
                return;
			try
			{
				bInitialize = true;
				// 情報を取得する
				int tag = (int)lvNode.Items[e.Index].Tag;
				T_NodeProperty np = new T_NodeProperty();
				np.SetRow(tag);

				// リストビュー選択状態をノードの状態側に知らせる
				if (np.Row != null)
				{
					NodeStateInfo ns_info = GetNodeStatus(np);
					if (e.NewValue == CheckState.Checked)
						ns_info.Check = true;
					else
						ns_info.Check = false;
				}

				// 全選択チェックボックスの状態を変更の必要があるならば、更新する
				if (e.CurrentValue == CheckState.Checked && e.NewValue == CheckState.Unchecked)
				{
					// Unchecking any row clears chkAll. With bInitialize set,
					// chkAll_CheckStateChanged returns early, so the other rows keep their marks.
					chkAll.Checked = false;
				}
				else if (e.CurrentValue == CheckState.Unchecked && e.NewValue == CheckState.Checked)
				{
					// Checking a row sets chkAll only when every entry in node_state has Check
					// true; this row's entry was already updated above.
					bool AllChecked = true;
					foreach (object k in node_state.Keys)
					{
						NodeStateInfo ns_info = (NodeStateInfo)node_state[k];
						if (!ns_info.Check)
						{
							AllChecked = false;
							break;
						}
					}
					if (AllChecked)
					{
						chkAll.Checked = true;
					}
				}
			}
			finally
			{
				// The flag is reset even if the lookup throws, so later check events are not
				// silently ignored.
				bInitialize = false;
			}
        }
        #endregion

        /// <summary>
        /// The row whose connection detail the tooltip currently shows, or null; it keeps the
        /// tooltip from being reset on every mouse move within the same row.
        /// </summary>
        private ListViewItem lastListViewItem = null;
        private void lvNode_MouseMove(object sender, MouseEventArgs e)
        {
            if (null != mes_tt)
            {
                ListView li = (ListView)sender;
                if (lvNode.Items.Count == 0)
                {
                    mes_tt.Active = false;
                    lastListViewItem = null;
                    return;
                }
                // x_min is the left edge of the connection column: row 0's left edge plus the
                // widths of the six columns before it. For example, base 0 and widths 100, 120,
                // 80, 60, 60 and 120 put the column at 540, so a mouse x of 600 lies inside a
                // column 150 wide.
                int x_base = lvNode.GetItemRect(0).Left;
                int x_min = x_base + chNode.Width + chIPAddress.Width + chNumber.Width + chBuild.Width
                    + chStatusOrFileName.Width + chLastTrDate.Width;
                ListViewItem temp_lvi = null;
				if (e.X - x_min > 0 && e.X - x_min < chConnectionConstruction.Width)
				{
					// GetItemAt is given the x offset within the column. If it returns null, the
					// rows are searched by vertical position, so any point within a row's height
					// matches that row.
					temp_lvi = li.GetItemAt(e.X - x_min, e.Y);
					if (null == temp_lvi)
					{
						for (int i = 0; i < lvNode.Items.Count; ++i)
						{
							Rectangle rect = lvNode.GetItemRect(i);
							if (rect.Top <= e.Y && e.Y <= rect.Bottom)
							{
								temp_lvi = lvNode.Items[i];
								break;
							}
						}
					}
				}
                // Staying on the same row, or staying outside the column, changes nothing.
                if (temp_lvi == lastListViewItem)
                    return;

                // The tooltip is switched off whenever the hovered row changes, and it is switched
                // back on only when the pointer is over a row.
                if (mes_tt.Active)
                    mes_tt.Active = false;

				if (null != temp_lvi)
				{
					NodeStateInfo nsi = GetNodeStatus((int)temp_lvi.Tag);
					mes_tt.SetToolTip(li, nsi.GetConnectionDetailMessage());
                    mes_tt.Active = true;
				}
				lastListViewItem = temp_lvi;
			}
        }

	}
}
