/*
 * A WinForms user control that shows a row of seven step buttons (RadioButtonExt) with labels
 * between them, where selection is driven by code rather than by the buttons themselves. Every
 * button has AutoCheck off, so a click goes to RadioButtonClick, which first offers BeforeChange
 * listeners a chance to cancel and only then sets ActiveMenu. ActiveMenu stores the step in
 * m_value and hands it to each button's Refresh. When any button's Checked changes,
 * RadioButtonCheckedChanged raises SelectedIndexChanged and realigns TabStop. Each button's Tag
 * carries its ADVANCENUMBER, and the click path relies on it.
 */
using System;

using APSTCommon;
using APSTCommon.Controls;

using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime;
using APSTCommon.Class;
using APSTEnv;
using MIBENIXDb;



namespace CALLEVO.AdvanceMenu
{
    public class AdvanceMenuControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Width shared by all seven step buttons. It is seeded from rbeStart's designer width in
        /// InitializeControls and changed through ButtonWidth.
        /// </summary>
        private int iButtonWidth;
        private APSTCommon.Controls.RadioButtonExt rbeStart;
        private System.Windows.Forms.Label lblNext1;
        private APSTCommon.Controls.RadioButtonExt rbeStation;
        private System.Windows.Forms.Label lblNext2;
        private APSTCommon.Controls.RadioButtonExt rbeSymbol;
        private System.Windows.Forms.Label lblNext3;
        private APSTCommon.Controls.RadioButtonExt rbeAction;
        private System.Windows.Forms.Label lblNext4;
        private APSTCommon.Controls.RadioButtonExt rbeSave;
        private System.Windows.Forms.Label lblNext5;
        private APSTCommon.Controls.RadioButtonExt rbeForword;
        private APSTCommon.Controls.RadioButtonExt rbeStatus;

        public AdvanceMenuControl()
        {
            // InitializeComponent must run first: InitializeString overwrites the resource-loaded
            // Text, and InitializeControls reads rbeStart.Width and sets the Tags the click
            // handler unboxes.
            InitializeComponent();
            InitializeString();
            InitializeControls();
        }

        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AdvanceMenuControl));
            this.rbeStart = new APSTCommon.Controls.RadioButtonExt();
            this.lblNext1 = new System.Windows.Forms.Label();
            this.rbeStation = new APSTCommon.Controls.RadioButtonExt();
            this.lblNext2 = new System.Windows.Forms.Label();
            this.rbeSymbol = new APSTCommon.Controls.RadioButtonExt();
            this.lblNext3 = new System.Windows.Forms.Label();
            this.rbeAction = new APSTCommon.Controls.RadioButtonExt();
            this.lblNext4 = new System.Windows.Forms.Label();
            this.rbeSave = new APSTCommon.Controls.RadioButtonExt();
            this.lblNext5 = new System.Windows.Forms.Label();
            this.rbeForword = new APSTCommon.Controls.RadioButtonExt();
            this.rbeStatus = new APSTCommon.Controls.RadioButtonExt();
            this.SuspendLayout();
            // 
            // rbeStart
            // 
            this.rbeStart.AccessibleDescription = resources.GetString("rbeStart.AccessibleDescription");
            this.rbeStart.AccessibleName = resources.GetString("rbeStart.AccessibleName");
            this.rbeStart.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
            this.rbeStart.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeStart.Anchor")));
            this.rbeStart.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeStart.Appearance")));
            this.rbeStart.AutoCheck = false;
            this.rbeStart.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.rbeStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeStart.BackgroundImage")));
            this.rbeStart.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeStart.CheckAlign")));
            this.rbeStart.Checked = true;
            this.rbeStart.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
            this.rbeStart.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeStart.Dock")));
            this.rbeStart.Enabled = ((bool)(resources.GetObject("rbeStart.Enabled")));
            this.rbeStart.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeStart.FlatStyle")));
            this.rbeStart.Font = ((System.Drawing.Font)(resources.GetObject("rbeStart.Font")));
            this.rbeStart.Image = ((System.Drawing.Image)(resources.GetObject("rbeStart.Image")));
            this.rbeStart.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeStart.ImageAlign")));
            this.rbeStart.ImageIndex = ((int)(resources.GetObject("rbeStart.ImageIndex")));
            this.rbeStart.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeStart.ImeMode")));
            this.rbeStart.Location = ((System.Drawing.Point)(resources.GetObject("rbeStart.Location")));
            this.rbeStart.Name = "rbeStart";
            this.rbeStart.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeStart.RightToLeft")));
            this.rbeStart.Size = ((System.Drawing.Size)(resources.GetObject("rbeStart.Size")));
            this.rbeStart.TabIndex = ((int)(resources.GetObject("rbeStart.TabIndex")));
            this.rbeStart.TabStop = true;
            this.rbeStart.Text = resources.GetString("rbeStart.Text");
            this.rbeStart.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeStart.TextAlign")));
            this.rbeStart.Visible = ((bool)(resources.GetObject("rbeStart.Visible")));
            this.rbeStart.Click += new System.EventHandler(this.RadioButtonClick);
            this.rbeStart.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // lblNext1
            // 
            this.lblNext1.AccessibleDescription = resources.GetString("lblNext1.AccessibleDescription");
            this.lblNext1.AccessibleName = resources.GetString("lblNext1.AccessibleName");
            this.lblNext1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNext1.Anchor")));
            this.lblNext1.AutoSize = ((bool)(resources.GetObject("lblNext1.AutoSize")));
            this.lblNext1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNext1.Dock")));
            this.lblNext1.Enabled = ((bool)(resources.GetObject("lblNext1.Enabled")));
            this.lblNext1.Font = ((System.Drawing.Font)(resources.GetObject("lblNext1.Font")));
            this.lblNext1.Image = ((System.Drawing.Image)(resources.GetObject("lblNext1.Image")));
            this.lblNext1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext1.ImageAlign")));
            this.lblNext1.ImageIndex = ((int)(resources.GetObject("lblNext1.ImageIndex")));
            this.lblNext1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNext1.ImeMode")));
            this.lblNext1.Location = ((System.Drawing.Point)(resources.GetObject("lblNext1.Location")));
            this.lblNext1.Name = "lblNext1";
            this.lblNext1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNext1.RightToLeft")));
            this.lblNext1.Size = ((System.Drawing.Size)(resources.GetObject("lblNext1.Size")));
            this.lblNext1.TabIndex = ((int)(resources.GetObject("lblNext1.TabIndex")));
            this.lblNext1.Text = resources.GetString("lblNext1.Text");
            this.lblNext1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext1.TextAlign")));
            this.lblNext1.Visible = ((bool)(resources.GetObject("lblNext1.Visible")));
            // 
            // rbeStation
            // 
            this.rbeStation.AccessibleDescription = resources.GetString("rbeStation.AccessibleDescription");
            this.rbeStation.AccessibleName = resources.GetString("rbeStation.AccessibleName");
            this.rbeStation.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
            this.rbeStation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeStation.Anchor")));
            this.rbeStation.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeStation.Appearance")));
            this.rbeStation.AutoCheck = false;
            this.rbeStation.BackColor = System.Drawing.SystemColors.Control;
            this.rbeStation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeStation.BackgroundImage")));
            this.rbeStation.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeStation.CheckAlign")));
            this.rbeStation.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
            this.rbeStation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeStation.Dock")));
            this.rbeStation.Enabled = ((bool)(resources.GetObject("rbeStation.Enabled")));
            this.rbeStation.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeStation.FlatStyle")));
            this.rbeStation.Font = ((System.Drawing.Font)(resources.GetObject("rbeStation.Font")));
            this.rbeStation.Image = ((System.Drawing.Image)(resources.GetObject("rbeStation.Image")));
            this.rbeStation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeStation.ImageAlign")));
            this.rbeStation.ImageIndex = ((int)(resources.GetObject("rbeStation.ImageIndex")));
            this.rbeStation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeStation.ImeMode")));
            this.rbeStation.Location = ((System.Drawing.Point)(resources.GetObject("rbeStation.Location")));
            this.rbeStation.Name = "rbeStation";
            this.rbeStation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeStation.RightToLeft")));
            this.rbeStation.Size = ((System.Drawing.Size)(resources.GetObject("rbeStation.Size")));
            this.rbeStation.TabIndex = ((int)(resources.GetObject("rbeStation.TabIndex")));
            this.rbeStation.Text = resources.GetString("rbeStation.Text");
            this.rbeStation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeStation.TextAlign")));
            this.rbeStation.Visible = ((bool)(resources.GetObject("rbeStation.Visible")));
            this.rbeStation.Click += new System.EventHandler(this.RadioButtonClick);
            this.rbeStation.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // lblNext2
            // 
            this.lblNext2.AccessibleDescription = resources.GetString("lblNext2.AccessibleDescription");
            this.lblNext2.AccessibleName = resources.GetString("lblNext2.AccessibleName");
            this.lblNext2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNext2.Anchor")));
            this.lblNext2.AutoSize = ((bool)(resources.GetObject("lblNext2.AutoSize")));
            this.lblNext2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNext2.Dock")));
            this.lblNext2.Enabled = ((bool)(resources.GetObject("lblNext2.Enabled")));
            this.lblNext2.Font = ((System.Drawing.Font)(resources.GetObject("lblNext2.Font")));
            this.lblNext2.Image = ((System.Drawing.Image)(resources.GetObject("lblNext2.Image")));
            this.lblNext2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext2.ImageAlign")));
            this.lblNext2.ImageIndex = ((int)(resources.GetObject("lblNext2.ImageIndex")));
            this.lblNext2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNext2.ImeMode")));
            this.lblNext2.Location = ((System.Drawing.Point)(resources.GetObject("lblNext2.Location")));
            this.lblNext2.Name = "lblNext2";
            this.lblNext2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNext2.RightToLeft")));
            this.lblNext2.Size = ((System.Drawing.Size)(resources.GetObject("lblNext2.Size")));
            this.lblNext2.TabIndex = ((int)(resources.GetObject("lblNext2.TabIndex")));
            this.lblNext2.Text = resources.GetString("lblNext2.Text");
            this.lblNext2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext2.TextAlign")));
            this.lblNext2.Visible = ((bool)(resources.GetObject("lblNext2.Visible")));
            // 
            // rbeSymbol
            // 
            this.rbeSymbol.AccessibleDescription = resources.GetString("rbeSymbol.AccessibleDescription");
            this.rbeSymbol.AccessibleName = resources.GetString("rbeSymbol.AccessibleName");
            this.rbeSymbol.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
            this.rbeSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeSymbol.Anchor")));
            this.rbeSymbol.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeSymbol.Appearance")));
            this.rbeSymbol.AutoCheck = false;
            this.rbeSymbol.BackColor = System.Drawing.SystemColors.Control;
            this.rbeSymbol.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeSymbol.BackgroundImage")));
            this.rbeSymbol.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeSymbol.CheckAlign")));
            this.rbeSymbol.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
            this.rbeSymbol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeSymbol.Dock")));
            this.rbeSymbol.Enabled = ((bool)(resources.GetObject("rbeSymbol.Enabled")));
            this.rbeSymbol.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeSymbol.FlatStyle")));
            this.rbeSymbol.Font = ((System.Drawing.Font)(resources.GetObject("rbeSymbol.Font")));
            this.rbeSymbol.Image = ((System.Drawing.Image)(resources.GetObject("rbeSymbol.Image")));
            this.rbeSymbol.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeSymbol.ImageAlign")));
            this.rbeSymbol.ImageIndex = ((int)(resources.GetObject("rbeSymbol.ImageIndex")));
            this.rbeSymbol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeSymbol.ImeMode")));
            this.rbeSymbol.Location = ((System.Drawing.Point)(resources.GetObject("rbeSymbol.Location")));
            this.rbeSymbol.Name = "rbeSymbol";
            this.rbeSymbol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeSymbol.RightToLeft")));
            this.rbeSymbol.Size = ((System.Drawing.Size)(resources.GetObject("rbeSymbol.Size")));
            this.rbeSymbol.TabIndex = ((int)(resources.GetObject("rbeSymbol.TabIndex")));
            this.rbeSymbol.Text = resources.GetString("rbeSymbol.Text");
            this.rbeSymbol.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeSymbol.TextAlign")));
            this.rbeSymbol.Visible = ((bool)(resources.GetObject("rbeSymbol.Visible")));
            this.rbeSymbol.Click += new System.EventHandler(this.RadioButtonClick);
            this.rbeSymbol.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // lblNext3
            // 
            this.lblNext3.AccessibleDescription = resources.GetString("lblNext3.AccessibleDescription");
            this.lblNext3.AccessibleName = resources.GetString("lblNext3.AccessibleName");
            this.lblNext3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNext3.Anchor")));
            this.lblNext3.AutoSize = ((bool)(resources.GetObject("lblNext3.AutoSize")));
            this.lblNext3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNext3.Dock")));
            this.lblNext3.Enabled = ((bool)(resources.GetObject("lblNext3.Enabled")));
            this.lblNext3.Font = ((System.Drawing.Font)(resources.GetObject("lblNext3.Font")));
            this.lblNext3.Image = ((System.Drawing.Image)(resources.GetObject("lblNext3.Image")));
            this.lblNext3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext3.ImageAlign")));
            this.lblNext3.ImageIndex = ((int)(resources.GetObject("lblNext3.ImageIndex")));
            this.lblNext3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNext3.ImeMode")));
            this.lblNext3.Location = ((System.Drawing.Point)(resources.GetObject("lblNext3.Location")));
            this.lblNext3.Name = "lblNext3";
            this.lblNext3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNext3.RightToLeft")));
            this.lblNext3.Size = ((System.Drawing.Size)(resources.GetObject("lblNext3.Size")));
            this.lblNext3.TabIndex = ((int)(resources.GetObject("lblNext3.TabIndex")));
            this.lblNext3.Text = resources.GetString("lblNext3.Text");
            this.lblNext3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext3.TextAlign")));
            this.lblNext3.Visible = ((bool)(resources.GetObject("lblNext3.Visible")));
            // 
            // rbeAction
            // 
            this.rbeAction.AccessibleDescription = resources.GetString("rbeAction.AccessibleDescription");
            this.rbeAction.AccessibleName = resources.GetString("rbeAction.AccessibleName");
            this.rbeAction.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
            this.rbeAction.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeAction.Anchor")));
            this.rbeAction.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeAction.Appearance")));
            this.rbeAction.AutoCheck = false;
            this.rbeAction.BackColor = System.Drawing.SystemColors.Control;
            this.rbeAction.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeAction.BackgroundImage")));
            this.rbeAction.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeAction.CheckAlign")));
            this.rbeAction.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
            this.rbeAction.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeAction.Dock")));
            this.rbeAction.Enabled = ((bool)(resources.GetObject("rbeAction.Enabled")));
            this.rbeAction.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeAction.FlatStyle")));
            this.rbeAction.Font = ((System.Drawing.Font)(resources.GetObject("rbeAction.Font")));
            this.rbeAction.Image = ((System.Drawing.Image)(resources.GetObject("rbeAction.Image")));
            this.rbeAction.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeAction.ImageAlign")));
            this.rbeAction.ImageIndex = ((int)(resources.GetObject("rbeAction.ImageIndex")));
            this.rbeAction.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeAction.ImeMode")));
            this.rbeAction.Location = ((System.Drawing.Point)(resources.GetObject("rbeAction.Location")));
            this.rbeAction.Name = "rbeAction";
            this.rbeAction.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeAction.RightToLeft")));
            this.rbeAction.Size = ((System.Drawing.Size)(resources.GetObject("rbeAction.Size")));
            this.rbeAction.TabIndex = ((int)(resources.GetObject("rbeAction.TabIndex")));
            this.rbeAction.Text = resources.GetString("rbeAction.Text");
            this.rbeAction.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeAction.TextAlign")));
            this.rbeAction.Visible = ((bool)(resources.GetObject("rbeAction.Visible")));
            this.rbeAction.Click += new System.EventHandler(this.RadioButtonClick);
            this.rbeAction.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // lblNext4
            // 
            this.lblNext4.AccessibleDescription = resources.GetString("lblNext4.AccessibleDescription");
            this.lblNext4.AccessibleName = resources.GetString("lblNext4.AccessibleName");
            this.lblNext4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNext4.Anchor")));
            this.lblNext4.AutoSize = ((bool)(resources.GetObject("lblNext4.AutoSize")));
            this.lblNext4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNext4.Dock")));
            this.lblNext4.Enabled = ((bool)(resources.GetObject("lblNext4.Enabled")));
            this.lblNext4.Font = ((System.Drawing.Font)(resources.GetObject("lblNext4.Font")));
            this.lblNext4.Image = ((System.Drawing.Image)(resources.GetObject("lblNext4.Image")));
            this.lblNext4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext4.ImageAlign")));
            this.lblNext4.ImageIndex = ((int)(resources.GetObject("lblNext4.ImageIndex")));
            this.lblNext4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNext4.ImeMode")));
            this.lblNext4.Location = ((System.Drawing.Point)(resources.GetObject("lblNext4.Location")));
            this.lblNext4.Name = "lblNext4";
            this.lblNext4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNext4.RightToLeft")));
            this.lblNext4.Size = ((System.Drawing.Size)(resources.GetObject("lblNext4.Size")));
            this.lblNext4.TabIndex = ((int)(resources.GetObject("lblNext4.TabIndex")));
            this.lblNext4.Text = resources.GetString("lblNext4.Text");
            this.lblNext4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext4.TextAlign")));
            this.lblNext4.Visible = ((bool)(resources.GetObject("lblNext4.Visible")));
            // 
            // rbeSave
            // 
            this.rbeSave.AccessibleDescription = resources.GetString("rbeSave.AccessibleDescription");
            this.rbeSave.AccessibleName = resources.GetString("rbeSave.AccessibleName");
            this.rbeSave.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
            this.rbeSave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeSave.Anchor")));
            this.rbeSave.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeSave.Appearance")));
            this.rbeSave.AutoCheck = false;
            this.rbeSave.BackColor = System.Drawing.SystemColors.Control;
            this.rbeSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeSave.BackgroundImage")));
            this.rbeSave.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeSave.CheckAlign")));
            this.rbeSave.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
            this.rbeSave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeSave.Dock")));
            this.rbeSave.Enabled = ((bool)(resources.GetObject("rbeSave.Enabled")));
            this.rbeSave.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeSave.FlatStyle")));
            this.rbeSave.Font = ((System.Drawing.Font)(resources.GetObject("rbeSave.Font")));
            this.rbeSave.Image = ((System.Drawing.Image)(resources.GetObject("rbeSave.Image")));
            this.rbeSave.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeSave.ImageAlign")));
            this.rbeSave.ImageIndex = ((int)(resources.GetObject("rbeSave.ImageIndex")));
            this.rbeSave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeSave.ImeMode")));
            this.rbeSave.Location = ((System.Drawing.Point)(resources.GetObject("rbeSave.Location")));
            this.rbeSave.Name = "rbeSave";
            this.rbeSave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeSave.RightToLeft")));
            this.rbeSave.Size = ((System.Drawing.Size)(resources.GetObject("rbeSave.Size")));
            this.rbeSave.TabIndex = ((int)(resources.GetObject("rbeSave.TabIndex")));
            this.rbeSave.Text = resources.GetString("rbeSave.Text");
            this.rbeSave.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeSave.TextAlign")));
            this.rbeSave.Visible = ((bool)(resources.GetObject("rbeSave.Visible")));
            this.rbeSave.Click += new System.EventHandler(this.RadioButtonClick);
            this.rbeSave.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // lblNext5
            // 
            this.lblNext5.AccessibleDescription = resources.GetString("lblNext5.AccessibleDescription");
            this.lblNext5.AccessibleName = resources.GetString("lblNext5.AccessibleName");
            this.lblNext5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNext5.Anchor")));
            this.lblNext5.AutoSize = ((bool)(resources.GetObject("lblNext5.AutoSize")));
            this.lblNext5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNext5.Dock")));
            this.lblNext5.Enabled = ((bool)(resources.GetObject("lblNext5.Enabled")));
            this.lblNext5.Font = ((System.Drawing.Font)(resources.GetObject("lblNext5.Font")));
            this.lblNext5.Image = ((System.Drawing.Image)(resources.GetObject("lblNext5.Image")));
            this.lblNext5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext5.ImageAlign")));
            this.lblNext5.ImageIndex = ((int)(resources.GetObject("lblNext5.ImageIndex")));
            this.lblNext5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNext5.ImeMode")));
            this.lblNext5.Location = ((System.Drawing.Point)(resources.GetObject("lblNext5.Location")));
            this.lblNext5.Name = "lblNext5";
            this.lblNext5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNext5.RightToLeft")));
            this.lblNext5.Size = ((System.Drawing.Size)(resources.GetObject("lblNext5.Size")));
            this.lblNext5.TabIndex = ((int)(resources.GetObject("lblNext5.TabIndex")));
            this.lblNext5.Text = resources.GetString("lblNext5.Text");
            this.lblNext5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext5.TextAlign")));
            this.lblNext5.Visible = ((bool)(resources.GetObject("lblNext5.Visible")));
            // 
            // rbeForword
            // 
            this.rbeForword.AccessibleDescription = resources.GetString("rbeForword.AccessibleDescription");
            this.rbeForword.AccessibleName = resources.GetString("rbeForword.AccessibleName");
            this.rbeForword.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
            this.rbeForword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeForword.Anchor")));
            this.rbeForword.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeForword.Appearance")));
            this.rbeForword.AutoCheck = false;
            this.rbeForword.BackColor = System.Drawing.SystemColors.Control;
            this.rbeForword.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeForword.BackgroundImage")));
            this.rbeForword.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeForword.CheckAlign")));
            this.rbeForword.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
            this.rbeForword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeForword.Dock")));
            this.rbeForword.Enabled = ((bool)(resources.GetObject("rbeForword.Enabled")));
            this.rbeForword.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeForword.FlatStyle")));
            this.rbeForword.Font = ((System.Drawing.Font)(resources.GetObject("rbeForword.Font")));
            this.rbeForword.Image = ((System.Drawing.Image)(resources.GetObject("rbeForword.Image")));
            this.rbeForword.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeForword.ImageAlign")));
            this.rbeForword.ImageIndex = ((int)(resources.GetObject("rbeForword.ImageIndex")));
            this.rbeForword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeForword.ImeMode")));
            this.rbeForword.Location = ((System.Drawing.Point)(resources.GetObject("rbeForword.Location")));
            this.rbeForword.Name = "rbeForword";
            this.rbeForword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeForword.RightToLeft")));
            this.rbeForword.Size = ((System.Drawing.Size)(resources.GetObject("rbeForword.Size")));
            this.rbeForword.TabIndex = ((int)(resources.GetObject("rbeForword.TabIndex")));
            this.rbeForword.Text = resources.GetString("rbeForword.Text");
            this.rbeForword.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeForword.TextAlign")));
            this.rbeForword.Visible = ((bool)(resources.GetObject("rbeForword.Visible")));
            this.rbeForword.Click += new System.EventHandler(this.RadioButtonClick);
            this.rbeForword.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // rbeStatus
            // 
            this.rbeStatus.AccessibleDescription = resources.GetString("rbeStatus.AccessibleDescription");
            this.rbeStatus.AccessibleName = resources.GetString("rbeStatus.AccessibleName");
            this.rbeStatus.ActiveColor = System.Drawing.SystemColors.ControlLightLight;
            this.rbeStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbeStatus.Anchor")));
            this.rbeStatus.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbeStatus.Appearance")));
            this.rbeStatus.AutoCheck = false;
            this.rbeStatus.BackColor = System.Drawing.SystemColors.Control;
            this.rbeStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbeStatus.BackgroundImage")));
            this.rbeStatus.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeStatus.CheckAlign")));
            this.rbeStatus.DeAvtiveBackColor = System.Drawing.SystemColors.Control;
            this.rbeStatus.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbeStatus.Dock")));
            this.rbeStatus.Enabled = ((bool)(resources.GetObject("rbeStatus.Enabled")));
            this.rbeStatus.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbeStatus.FlatStyle")));
            this.rbeStatus.Font = ((System.Drawing.Font)(resources.GetObject("rbeStatus.Font")));
            this.rbeStatus.Image = ((System.Drawing.Image)(resources.GetObject("rbeStatus.Image")));
            this.rbeStatus.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeStatus.ImageAlign")));
            this.rbeStatus.ImageIndex = ((int)(resources.GetObject("rbeStatus.ImageIndex")));
            this.rbeStatus.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbeStatus.ImeMode")));
            this.rbeStatus.Location = ((System.Drawing.Point)(resources.GetObject("rbeStatus.Location")));
            this.rbeStatus.Name = "rbeStatus";
            this.rbeStatus.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbeStatus.RightToLeft")));
            this.rbeStatus.Size = ((System.Drawing.Size)(resources.GetObject("rbeStatus.Size")));
            this.rbeStatus.TabIndex = ((int)(resources.GetObject("rbeStatus.TabIndex")));
            this.rbeStatus.Text = resources.GetString("rbeStatus.Text");
            this.rbeStatus.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbeStatus.TextAlign")));
            this.rbeStatus.Visible = ((bool)(resources.GetObject("rbeStatus.Visible")));
            this.rbeStatus.Click += new System.EventHandler(this.RadioButtonClick);
            this.rbeStatus.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // AdvanceMenuControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.rbeStatus);
            this.Controls.Add(this.rbeForword);
            this.Controls.Add(this.lblNext5);
            this.Controls.Add(this.rbeSave);
            this.Controls.Add(this.lblNext4);
            this.Controls.Add(this.rbeAction);
            this.Controls.Add(this.lblNext3);
            this.Controls.Add(this.rbeSymbol);
            this.Controls.Add(this.lblNext2);
            this.Controls.Add(this.rbeStation);
            this.Controls.Add(this.lblNext1);
            this.Controls.Add(this.rbeStart);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "AdvanceMenuControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private ADVANCENUMBER m_value = ADVANCENUMBER.NOTHING;
        private System.ComponentModel.Container components = null;

        /// <summary> 選択インデックスが変化</summary>
        public event System.EventHandler SelectedIndexChanged;
        /// <summary> 選択インデックスが変化する前</summary>
        public event BeforeChangeEventHandler BeforeChange;

        /// <summary>
        /// Shared by all seven buttons. CheckedChanged fires on both checking and unchecking, so
        /// the Checked test lets only the newly checked button raise SelectedIndexChanged.
        /// </summary>
        private void RadioButtonCheckedChanged(object sender, System.EventArgs e)
        {
            RadioButtonExt rbe = (RadioButtonExt)sender;
            if (rbe.Checked && this.SelectedIndexChanged != null)
                this.SelectedIndexChanged(this, e);

            // タブボタンの動作を入れ替える為にCheckedの値とTabStopのCheckedの値をリンクさせる
            rbeStart.TabStop = rbeStart.Checked;
            rbeStation.TabStop = rbeStation.Checked;
            rbeSymbol.TabStop = rbeSymbol.Checked;
            rbeAction.TabStop = rbeAction.Checked;
            rbeSave.TabStop = rbeSave.Checked;
            rbeForword.TabStop = rbeForword.Checked;
            rbeStatus.TabStop = rbeStatus.Checked;
        }

        /// <summary>
        /// Because AutoCheck is false, a click never changes Checked by itself. Clicking the button
        /// that is already checked does nothing, and an unchecked one only becomes active through
        /// ActiveMenu.
        /// </summary>
        private void RadioButtonClick(object sender, System.EventArgs e)
        {
            RadioButtonExt radio = (RadioButtonExt)sender;
            if (!radio.Checked)
            {
                if (this.BeforeChange != null)
                {
                    // The arguments are built from the current step (m_value) and the requested
                    // step (the clicked button's Tag), so a listener can compare the two and set
                    // Cancel.
                    BeforeChangeEventArgs beforeChangeEventArgs = new BeforeChangeEventArgs(false, m_value, radio.Tag);
                    this.BeforeChange(sender, beforeChangeEventArgs);
                    if (beforeChangeEventArgs.Cancel)
                    {
                        // On cancel, focus goes back to the button of the current step.
                        // SelectedButton is null while m_value is still NOTHING, so a cancel
                        // before any step has been set moves no focus.
                        if (this.SelectedButton != null)
                            this.SelectedButton.Focus();
                        return;
                    }
                }
                // The Tag must hold an ADVANCENUMBER, as set in InitializeControls. A button with
                // no Tag would throw when null is unboxed here.
                this.ActiveMenu = (ADVANCENUMBER)radio.Tag;
            }
        }

        /// <summary>
        /// 選択されているボタン
        /// </summary>
        public ADVANCENUMBER ActiveMenu
        {
            // m_value is stored before the buttons are refreshed, so a handler reached through
            // Refresh and reading ActiveMenu sees the new step. Setting ActiveMenu from code does
            // not raise BeforeChange.
            set
            {
                m_value = value;
                rbeStart.Refresh(value);
                rbeStation.Refresh(value);
                rbeSymbol.Refresh(value);
                rbeAction.Refresh(value);
                rbeSave.Refresh(value);
                rbeForword.Refresh(value);
                rbeStatus.Refresh(value);
            }
            get
            {
                return m_value;
            }
        }

        public RadioButtonExt SelectedButton
        {
            get
            {
                // Maps m_value back to its button. For NOTHING, or any value not listed, the
                // result is null, which the click handler checks before it moves focus.
                switch (m_value)
                {
                    case ADVANCENUMBER.START:
                        return rbeStart;
                    case ADVANCENUMBER.STATION:
                        return rbeStation;
                    case ADVANCENUMBER.SYMBOL:
                        return rbeSymbol;
                    case ADVANCENUMBER.ACTION:
                        return rbeAction;
                    case ADVANCENUMBER.SAVE:
                        return rbeSave;
                    case ADVANCENUMBER.FORWORD:
                        return rbeForword;
                    case ADVANCENUMBER.STATUS:
                        return rbeStatus;
                }
                return null;
            }
        }

        /// <summary>
        /// ボタンの横幅
        /// </summary>
        public int ButtonWidth
        {
            get { return iButtonWidth; }
            // Only the seven buttons get the new width. The labels and the buttons'
            // resource-loaded locations are left unchanged.
            set
            {
                iButtonWidth = value;
                rbeStart.Width = iButtonWidth;
                rbeStation.Width = iButtonWidth;
                rbeSymbol.Width = iButtonWidth;
                rbeAction.Width = iButtonWidth;
                rbeSave.Width = iButtonWidth;
                rbeForword.Width = iButtonWidth;
                rbeStatus.Width = iButtonWidth;
            }
        }

        // 文字列の初期化
        private void InitializeString()
        {
            // These localized strings replace the Text that InitializeComponent loaded from
            // resources.
            rbeStart.Text = APSTCommon.Class.StringManager.GetString(APSTEnv.SMK.AdvanceMenu_START);
            rbeStation.Text = APSTCommon.Class.StringManager.GetString(APSTEnv.SMK.AdvanceMenu_NODE);
            rbeSymbol.Text = APSTCommon.Class.StringManager.GetString(APSTEnv.SMK.AdvanceMenu_SYMBOL);
            rbeAction.Text = APSTCommon.Class.StringManager.GetString(APSTEnv.SMK.AdvanceMenu_ACTION);
            rbeSave.Text = APSTCommon.Class.StringManager.GetString(APSTEnv.SMK.AdvanceMenu_SAVE);
            rbeForword.Text = APSTCommon.Class.StringManager.GetString(APSTEnv.SMK.AdvanceMenu_FORWARD);
            rbeStatus.Text = APSTCommon.Class.StringManager.GetString(APSTEnv.SMK.AdvanceMenu_STATUS);
        }

        // コンポーネントの初期化
        private void InitializeControls()
        {
            // Until ButtonWidth is set, the getter returns this designer width, for example the
            // value rbeStart.Size had after loading.
            iButtonWidth = rbeStart.Width;

            rbeStart.Tag = ADVANCENUMBER.START;
            rbeStation.Tag = ADVANCENUMBER.STATION;
            rbeSymbol.Tag = ADVANCENUMBER.SYMBOL;
            rbeAction.Tag = ADVANCENUMBER.ACTION;
            rbeSave.Tag = ADVANCENUMBER.SAVE;
            rbeForword.Tag = ADVANCENUMBER.FORWORD;
            rbeStatus.Tag = ADVANCENUMBER.STATUS;
        }
    }
}
