/*
 * A settings dialog for a device-monitor item: it loads a parameter table into device, layout,
 * spacing, alias, cell-clear and trigger controls, and writes them back to the response table when
 * OK is pressed. SetParameter stores the incoming table; on Load the form restores the last tab,
 * fills the controls from that table and draws a sample image. Each change to the orientation
 * radio buttons, group layout, spacing or device type redraws the sample through
 * SetSampleViewByThisSetup, which picks an image from a five-dimensional lookup table. Orientation
 * changes can also grow or shrink the selected cell range when device addresses are added. Cancel
 * closes the dialog without saving.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Data;
using VeldaLor.Util;
using VeldaLor.UtilStr;
using VeldaLor.CommonIF;
using VeldaLor.OCXDefine;
using VeldaLor.Dialog;
using VeldaLor.Dialog.Controls;
using VeldaLor.Interface;
using APSTLw;

namespace VeldaLor.Dialog
{
	/// <summary>
	/// Summary description for PDeviceMonitor.
	/// </summary>
	public class PDeviceMonitor : VeldaLor.RBasicForm, VeldaLor.Interface.IVeldaLorDialogInit
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage FuncSetup;
		private System.Windows.Forms.TabPage InvokeCondSetup;
		private System.Windows.Forms.GroupBox LayoutSetupgroupBox;
		private System.Windows.Forms.RadioButton VerticalBtn;
		private System.Windows.Forms.RadioButton HorizontalBtn;
		private System.Windows.Forms.Label GrupLayoutAttentionLabel;
		/// <summary>
		/// The vertical and horizontal group-layout controls sit in the same place;
		/// SetStateByPattern keeps only the one matching the checked radio button visible and
		/// copies the pattern across, so the choice survives a switch.
		/// </summary>
		private VeldaLor.Dialog.Controls.GRLayoutForVertical grLayoutForVertical1;
		private VeldaLor.Dialog.Controls.GRLayoutForHorizontal grLayoutForHorizontal1;
		private System.Windows.Forms.Label CellSplitExplainlabel;
		private System.Windows.Forms.Label Rawlabel;
		private System.Windows.Forms.Label Columnlabel;
		/// <summary>
		/// Row spacing, 0 to 1498; its value feeds both the saved RawSpace and the sample image
		/// choice.
		/// </summary>
		private System.Windows.Forms.NumericUpDown RawUpDown;
		/// <summary>
		/// Column spacing, 0 to 253; used like RawUpDown.
		/// </summary>
		private System.Windows.Forms.NumericUpDown ColumnUpDown;
		private VeldaLor.Dialog.Controls.DeviceSetupCtrl deviceSetupCtrl;
		/// <summary>
		/// Gets this form as its parent in SetParameter, and its range is grown or shrunk in steps
		/// of one by the orientation and add-address handlers.
		/// </summary>
		private VeldaLor.Dialog.Controls.CellRangeSelectCtrl cellRangeSelectCtrl;
		private System.Windows.Forms.Label Patternlabel;
		private System.Windows.Forms.Label SampleImgExpalinLabel;
		private VeldaLor.Dialog.Controls.ZNArrowLabel znArrowLabel1;
		private System.Windows.Forms.Label SampleViewlabel;
		private System.Windows.Forms.GroupBox CellRangeGRBox;
		private System.Windows.Forms.CheckBox CellClearChkBox;
		private VeldaLor.Dialog.Controls.AliasCheckBox AliaschkBox;
		private System.Windows.Forms.TextBox AliasTextBox;
		private VeldaLor.Dialog.Controls.TriggerSetupCtrl triggerSetupCtrl1;
		private System.Windows.Forms.Label SampleImgLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///	Constructor of this class.
		/// </summary>
		public PDeviceMonitor()
		{
			// Must run first: InitializeString and InitializeControls use the controls created
			// here.
			InitializeComponent();

			// Replaces designer text with strings from RemoteStringManager.
			InitializeString();

			// Moves the arrow label inside the sample label and sets up the trigger and device
			// controls.
			InitializeControls();
		}
		/// <summary>
		///
		///	This user control must be added after system using after doing substantial disposal.
		///		Clean up all used resources.The user control.
		///</summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				
				///<Summary>
				/// Release the added resource for every page with bitmap added. 
				///</Summary>
				if( VerticalBtn != null )
				{
					// The radio buttons carry images loaded from resources; those are released
					// explicitly before each button is disposed.
					if( VerticalBtn.Image != null )
					{
						VerticalBtn.Image.Dispose();
					}

					VerticalBtn.Dispose();
				}

				if( HorizontalBtn != null )
				{
					if( HorizontalBtn.Image != null )
					{
						HorizontalBtn.Image.Dispose();
					}

					HorizontalBtn.Dispose();
				}
			}
			// The base form is disposed after its own extra resources, on both the disposing and
			// finalizer paths.
			base.Dispose( disposing );
		}
		#region Windows Form 덉큵덈┣
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PDeviceMonitor));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.FuncSetup = new System.Windows.Forms.TabPage();
			this.AliasTextBox = new System.Windows.Forms.TextBox();
			this.AliaschkBox = new VeldaLor.Dialog.Controls.AliasCheckBox();
			this.CellClearChkBox = new System.Windows.Forms.CheckBox();
			this.deviceSetupCtrl = new VeldaLor.Dialog.Controls.DeviceSetupCtrl();
			this.LayoutSetupgroupBox = new System.Windows.Forms.GroupBox();
			this.grLayoutForVertical1 = new VeldaLor.Dialog.Controls.GRLayoutForVertical();
			this.RawUpDown = new System.Windows.Forms.NumericUpDown();
			this.grLayoutForHorizontal1 = new VeldaLor.Dialog.Controls.GRLayoutForHorizontal();
			this.GrupLayoutAttentionLabel = new System.Windows.Forms.Label();
			this.VerticalBtn = new System.Windows.Forms.RadioButton();
			this.Patternlabel = new System.Windows.Forms.Label();
			this.HorizontalBtn = new System.Windows.Forms.RadioButton();
			this.CellSplitExplainlabel = new System.Windows.Forms.Label();
			this.Rawlabel = new System.Windows.Forms.Label();
			this.Columnlabel = new System.Windows.Forms.Label();
			this.ColumnUpDown = new System.Windows.Forms.NumericUpDown();
			this.CellRangeGRBox = new System.Windows.Forms.GroupBox();
			this.SampleImgLabel = new System.Windows.Forms.Label();
			this.SampleImgExpalinLabel = new System.Windows.Forms.Label();
			this.znArrowLabel1 = new VeldaLor.Dialog.Controls.ZNArrowLabel();
			this.SampleViewlabel = new System.Windows.Forms.Label();
			this.cellRangeSelectCtrl = new VeldaLor.Dialog.Controls.CellRangeSelectCtrl();
			this.InvokeCondSetup = new System.Windows.Forms.TabPage();
			this.triggerSetupCtrl1 = new VeldaLor.Dialog.Controls.TriggerSetupCtrl();
			this.tabControl1.SuspendLayout();
			this.FuncSetup.SuspendLayout();
			this.LayoutSetupgroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RawUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ColumnUpDown)).BeginInit();
			this.CellRangeGRBox.SuspendLayout();
			this.InvokeCondSetup.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_OK
			// 
			this.button_OK.AccessibleDescription = ((string)(resources.GetObject("button_OK.AccessibleDescription")));
			this.button_OK.AccessibleName = ((string)(resources.GetObject("button_OK.AccessibleName")));
			this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button_OK.Anchor")));
			this.button_OK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_OK.BackgroundImage")));
			this.button_OK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button_OK.Dock")));
			this.button_OK.Enabled = ((bool)(resources.GetObject("button_OK.Enabled")));
			this.button_OK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button_OK.FlatStyle")));
			this.button_OK.Font = ((System.Drawing.Font)(resources.GetObject("button_OK.Font")));
			this.button_OK.Image = ((System.Drawing.Image)(resources.GetObject("button_OK.Image")));
			this.button_OK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_OK.ImageAlign")));
			this.button_OK.ImageIndex = ((int)(resources.GetObject("button_OK.ImageIndex")));
			this.button_OK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_OK.ImeMode")));
			this.button_OK.Location = ((System.Drawing.Point)(resources.GetObject("button_OK.Location")));
			this.button_OK.Name = "button_OK";
			this.button_OK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_OK.RightToLeft")));
			this.button_OK.Size = ((System.Drawing.Size)(resources.GetObject("button_OK.Size")));
			this.button_OK.TabIndex = ((int)(resources.GetObject("button_OK.TabIndex")));
			this.button_OK.Text = ((string)(resources.GetObject("button_OK.Text")));
			this.button_OK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_OK.TextAlign")));
			this.button_OK.Visible = ((bool)(resources.GetObject("button_OK.Visible")));
			// 
			// button_Cancel
			// 
			this.button_Cancel.AccessibleDescription = ((string)(resources.GetObject("button_Cancel.AccessibleDescription")));
			this.button_Cancel.AccessibleName = ((string)(resources.GetObject("button_Cancel.AccessibleName")));
			this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button_Cancel.Anchor")));
			this.button_Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Cancel.BackgroundImage")));
			this.button_Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button_Cancel.Dock")));
			this.button_Cancel.Enabled = ((bool)(resources.GetObject("button_Cancel.Enabled")));
			this.button_Cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button_Cancel.FlatStyle")));
			this.button_Cancel.Font = ((System.Drawing.Font)(resources.GetObject("button_Cancel.Font")));
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_Cancel.ImageAlign")));
			this.button_Cancel.ImageIndex = ((int)(resources.GetObject("button_Cancel.ImageIndex")));
			this.button_Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_Cancel.ImeMode")));
			this.button_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("button_Cancel.Location")));
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_Cancel.RightToLeft")));
			this.button_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("button_Cancel.Size")));
			this.button_Cancel.TabIndex = ((int)(resources.GetObject("button_Cancel.TabIndex")));
			this.button_Cancel.Text = ((string)(resources.GetObject("button_Cancel.Text")));
			this.button_Cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_Cancel.TextAlign")));
			this.button_Cancel.Visible = ((bool)(resources.GetObject("button_Cancel.Visible")));
			// 
			// tabControl1
			// 
			this.tabControl1.AccessibleDescription = ((string)(resources.GetObject("tabControl1.AccessibleDescription")));
			this.tabControl1.AccessibleName = ((string)(resources.GetObject("tabControl1.AccessibleName")));
			this.tabControl1.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabControl1.Alignment")));
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControl1.Anchor")));
			this.tabControl1.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabControl1.Appearance")));
			this.tabControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControl1.BackgroundImage")));
			this.tabControl1.Controls.Add(this.FuncSetup);
			this.tabControl1.Controls.Add(this.InvokeCondSetup);
			this.tabControl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControl1.Dock")));
			this.tabControl1.Enabled = ((bool)(resources.GetObject("tabControl1.Enabled")));
			this.tabControl1.Font = ((System.Drawing.Font)(resources.GetObject("tabControl1.Font")));
			this.tabControl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControl1.ImeMode")));
			this.tabControl1.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControl1.ItemSize")));
			this.tabControl1.Location = ((System.Drawing.Point)(resources.GetObject("tabControl1.Location")));
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Padding = ((System.Drawing.Point)(resources.GetObject("tabControl1.Padding")));
			this.tabControl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControl1.RightToLeft")));
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.ShowToolTips = ((bool)(resources.GetObject("tabControl1.ShowToolTips")));
			this.tabControl1.Size = ((System.Drawing.Size)(resources.GetObject("tabControl1.Size")));
			this.tabControl1.TabIndex = ((int)(resources.GetObject("tabControl1.TabIndex")));
			this.tabControl1.Text = resources.GetString("tabControl1.Text");
			this.tabControl1.Visible = ((bool)(resources.GetObject("tabControl1.Visible")));
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// FuncSetup
			// 
			this.FuncSetup.AccessibleDescription = ((string)(resources.GetObject("FuncSetup.AccessibleDescription")));
			this.FuncSetup.AccessibleName = ((string)(resources.GetObject("FuncSetup.AccessibleName")));
			this.FuncSetup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FuncSetup.Anchor")));
			this.FuncSetup.AutoScroll = ((bool)(resources.GetObject("FuncSetup.AutoScroll")));
			this.FuncSetup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("FuncSetup.AutoScrollMargin")));
			this.FuncSetup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("FuncSetup.AutoScrollMinSize")));
			this.FuncSetup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FuncSetup.BackgroundImage")));
			this.FuncSetup.Controls.Add(this.AliasTextBox);
			this.FuncSetup.Controls.Add(this.AliaschkBox);
			this.FuncSetup.Controls.Add(this.CellClearChkBox);
			this.FuncSetup.Controls.Add(this.deviceSetupCtrl);
			this.FuncSetup.Controls.Add(this.LayoutSetupgroupBox);
			this.FuncSetup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FuncSetup.Dock")));
			this.FuncSetup.Enabled = ((bool)(resources.GetObject("FuncSetup.Enabled")));
			this.FuncSetup.Font = ((System.Drawing.Font)(resources.GetObject("FuncSetup.Font")));
			this.FuncSetup.ImageIndex = ((int)(resources.GetObject("FuncSetup.ImageIndex")));
			this.FuncSetup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FuncSetup.ImeMode")));
			this.FuncSetup.Location = ((System.Drawing.Point)(resources.GetObject("FuncSetup.Location")));
			this.FuncSetup.Name = "FuncSetup";
			this.FuncSetup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FuncSetup.RightToLeft")));
			this.FuncSetup.Size = ((System.Drawing.Size)(resources.GetObject("FuncSetup.Size")));
			this.FuncSetup.TabIndex = ((int)(resources.GetObject("FuncSetup.TabIndex")));
			this.FuncSetup.Text = resources.GetString("FuncSetup.Text");
			this.FuncSetup.ToolTipText = resources.GetString("FuncSetup.ToolTipText");
			this.FuncSetup.Visible = ((bool)(resources.GetObject("FuncSetup.Visible")));
			// 
			// AliasTextBox
			// 
			this.AliasTextBox.AccessibleDescription = ((string)(resources.GetObject("AliasTextBox.AccessibleDescription")));
			this.AliasTextBox.AccessibleName = ((string)(resources.GetObject("AliasTextBox.AccessibleName")));
			this.AliasTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AliasTextBox.Anchor")));
			this.AliasTextBox.AutoSize = ((bool)(resources.GetObject("AliasTextBox.AutoSize")));
			this.AliasTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AliasTextBox.BackgroundImage")));
			this.AliasTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AliasTextBox.Dock")));
			this.AliasTextBox.Enabled = ((bool)(resources.GetObject("AliasTextBox.Enabled")));
			this.AliasTextBox.Font = ((System.Drawing.Font)(resources.GetObject("AliasTextBox.Font")));
			this.AliasTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AliasTextBox.ImeMode")));
			this.AliasTextBox.Location = ((System.Drawing.Point)(resources.GetObject("AliasTextBox.Location")));
			this.AliasTextBox.MaxLength = ((int)(resources.GetObject("AliasTextBox.MaxLength")));
			this.AliasTextBox.Multiline = ((bool)(resources.GetObject("AliasTextBox.Multiline")));
			this.AliasTextBox.Name = "AliasTextBox";
			this.AliasTextBox.PasswordChar = ((char)(resources.GetObject("AliasTextBox.PasswordChar")));
			this.AliasTextBox.ReadOnly = true;
			this.AliasTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AliasTextBox.RightToLeft")));
			this.AliasTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("AliasTextBox.ScrollBars")));
			this.AliasTextBox.Size = ((System.Drawing.Size)(resources.GetObject("AliasTextBox.Size")));
			this.AliasTextBox.TabIndex = ((int)(resources.GetObject("AliasTextBox.TabIndex")));
			this.AliasTextBox.Text = resources.GetString("AliasTextBox.Text");
			this.AliasTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("AliasTextBox.TextAlign")));
			this.AliasTextBox.Visible = ((bool)(resources.GetObject("AliasTextBox.Visible")));
			this.AliasTextBox.WordWrap = ((bool)(resources.GetObject("AliasTextBox.WordWrap")));
			// 
			// AliaschkBox
			// 
			this.AliaschkBox.AccessibleDescription = ((string)(resources.GetObject("AliaschkBox.AccessibleDescription")));
			this.AliaschkBox.AccessibleName = ((string)(resources.GetObject("AliaschkBox.AccessibleName")));
			this.AliaschkBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AliaschkBox.Anchor")));
			this.AliaschkBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AliaschkBox.Appearance")));
			this.AliaschkBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AliaschkBox.BackgroundImage")));
			this.AliaschkBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AliaschkBox.CheckAlign")));
			this.AliaschkBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AliaschkBox.Dock")));
			this.AliaschkBox.Enabled = ((bool)(resources.GetObject("AliaschkBox.Enabled")));
			this.AliaschkBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AliaschkBox.FlatStyle")));
			this.AliaschkBox.Font = ((System.Drawing.Font)(resources.GetObject("AliaschkBox.Font")));
			this.AliaschkBox.Image = ((System.Drawing.Image)(resources.GetObject("AliaschkBox.Image")));
			this.AliaschkBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AliaschkBox.ImageAlign")));
			this.AliaschkBox.ImageIndex = ((int)(resources.GetObject("AliaschkBox.ImageIndex")));
			this.AliaschkBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AliaschkBox.ImeMode")));
			this.AliaschkBox.Location = ((System.Drawing.Point)(resources.GetObject("AliaschkBox.Location")));
			this.AliaschkBox.Name = "AliaschkBox";
			this.AliaschkBox.ReplaceRefBook = "";
			this.AliaschkBox.ReplaceRefCell = "Sheet1!A1";
			this.AliaschkBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AliaschkBox.RightToLeft")));
			this.AliaschkBox.Size = ((System.Drawing.Size)(resources.GetObject("AliaschkBox.Size")));
			this.AliaschkBox.TabIndex = ((int)(resources.GetObject("AliaschkBox.TabIndex")));
			this.AliaschkBox.Text = resources.GetString("AliaschkBox.Text");
			this.AliaschkBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AliaschkBox.TextAlign")));
			this.AliaschkBox.Visible = ((bool)(resources.GetObject("AliaschkBox.Visible")));
			// 
			// CellClearChkBox
			// 
			this.CellClearChkBox.AccessibleDescription = ((string)(resources.GetObject("CellClearChkBox.AccessibleDescription")));
			this.CellClearChkBox.AccessibleName = ((string)(resources.GetObject("CellClearChkBox.AccessibleName")));
			this.CellClearChkBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CellClearChkBox.Anchor")));
			this.CellClearChkBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CellClearChkBox.Appearance")));
			this.CellClearChkBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CellClearChkBox.BackgroundImage")));
			this.CellClearChkBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellClearChkBox.CheckAlign")));
			this.CellClearChkBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CellClearChkBox.Dock")));
			this.CellClearChkBox.Enabled = ((bool)(resources.GetObject("CellClearChkBox.Enabled")));
			this.CellClearChkBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CellClearChkBox.FlatStyle")));
			this.CellClearChkBox.Font = ((System.Drawing.Font)(resources.GetObject("CellClearChkBox.Font")));
			this.CellClearChkBox.Image = ((System.Drawing.Image)(resources.GetObject("CellClearChkBox.Image")));
			this.CellClearChkBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellClearChkBox.ImageAlign")));
			this.CellClearChkBox.ImageIndex = ((int)(resources.GetObject("CellClearChkBox.ImageIndex")));
			this.CellClearChkBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CellClearChkBox.ImeMode")));
			this.CellClearChkBox.Location = ((System.Drawing.Point)(resources.GetObject("CellClearChkBox.Location")));
			this.CellClearChkBox.Name = "CellClearChkBox";
			this.CellClearChkBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CellClearChkBox.RightToLeft")));
			this.CellClearChkBox.Size = ((System.Drawing.Size)(resources.GetObject("CellClearChkBox.Size")));
			this.CellClearChkBox.TabIndex = ((int)(resources.GetObject("CellClearChkBox.TabIndex")));
			this.CellClearChkBox.Text = resources.GetString("CellClearChkBox.Text");
			this.CellClearChkBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellClearChkBox.TextAlign")));
			this.CellClearChkBox.Visible = ((bool)(resources.GetObject("CellClearChkBox.Visible")));
			// 
			// deviceSetupCtrl
			// 
			this.deviceSetupCtrl.ShowAddDeviceAddressChkBox = true;
			this.deviceSetupCtrl.AccessibleDescription = ((string)(resources.GetObject("deviceSetupCtrl.AccessibleDescription")));
			this.deviceSetupCtrl.AccessibleName = ((string)(resources.GetObject("deviceSetupCtrl.AccessibleName")));
			this.deviceSetupCtrl.AddDeviceAddress = false;
			this.deviceSetupCtrl.AddNodeName = false;
			this.deviceSetupCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("deviceSetupCtrl.Anchor")));
			this.deviceSetupCtrl.AutoScroll = ((bool)(resources.GetObject("deviceSetupCtrl.AutoScroll")));
			this.deviceSetupCtrl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("deviceSetupCtrl.AutoScrollMargin")));
			this.deviceSetupCtrl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("deviceSetupCtrl.AutoScrollMinSize")));
			this.deviceSetupCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("deviceSetupCtrl.BackgroundImage")));
			this.deviceSetupCtrl.DeviceNumberReadOnly = false;
			this.deviceSetupCtrl.DeviceType = VeldaLor.OCXDefine.tagDeviceTypeEnum.DEVICETYPE_BIT;
			this.deviceSetupCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("deviceSetupCtrl.Dock")));
			this.deviceSetupCtrl.Enabled = ((bool)(resources.GetObject("deviceSetupCtrl.Enabled")));
			this.deviceSetupCtrl.Font = ((System.Drawing.Font)(resources.GetObject("deviceSetupCtrl.Font")));
			this.deviceSetupCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("deviceSetupCtrl.ImeMode")));
			this.deviceSetupCtrl.Location = ((System.Drawing.Point)(resources.GetObject("deviceSetupCtrl.Location")));
			this.deviceSetupCtrl.Name = "deviceSetupCtrl";
			this.deviceSetupCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("deviceSetupCtrl.RightToLeft")));
			this.deviceSetupCtrl.Size = ((System.Drawing.Size)(resources.GetObject("deviceSetupCtrl.Size")));
			this.deviceSetupCtrl.TabIndex = ((int)(resources.GetObject("deviceSetupCtrl.TabIndex")));
			this.deviceSetupCtrl.Visible = ((bool)(resources.GetObject("deviceSetupCtrl.Visible")));
			this.deviceSetupCtrl.SymbolTextChanged += new System.EventHandler(this.deviceSetupCtrl_SymbolTextChanged);
			this.deviceSetupCtrl.SymbolAddCheckedChanged += new System.EventHandler(this.deviceSetupCtrl_SymbolAddCheckedChanged);
			// 
			// LayoutSetupgroupBox
			// 
			this.LayoutSetupgroupBox.AccessibleDescription = ((string)(resources.GetObject("LayoutSetupgroupBox.AccessibleDescription")));
			this.LayoutSetupgroupBox.AccessibleName = ((string)(resources.GetObject("LayoutSetupgroupBox.AccessibleName")));
			this.LayoutSetupgroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LayoutSetupgroupBox.Anchor")));
			this.LayoutSetupgroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LayoutSetupgroupBox.BackgroundImage")));
			this.LayoutSetupgroupBox.Controls.Add(this.grLayoutForVertical1);
			this.LayoutSetupgroupBox.Controls.Add(this.RawUpDown);
			this.LayoutSetupgroupBox.Controls.Add(this.grLayoutForHorizontal1);
			this.LayoutSetupgroupBox.Controls.Add(this.GrupLayoutAttentionLabel);
			this.LayoutSetupgroupBox.Controls.Add(this.VerticalBtn);
			this.LayoutSetupgroupBox.Controls.Add(this.Patternlabel);
			this.LayoutSetupgroupBox.Controls.Add(this.HorizontalBtn);
			this.LayoutSetupgroupBox.Controls.Add(this.CellSplitExplainlabel);
			this.LayoutSetupgroupBox.Controls.Add(this.Rawlabel);
			this.LayoutSetupgroupBox.Controls.Add(this.Columnlabel);
			this.LayoutSetupgroupBox.Controls.Add(this.ColumnUpDown);
			this.LayoutSetupgroupBox.Controls.Add(this.CellRangeGRBox);
			this.LayoutSetupgroupBox.Controls.Add(this.cellRangeSelectCtrl);
			this.LayoutSetupgroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LayoutSetupgroupBox.Dock")));
			this.LayoutSetupgroupBox.Enabled = ((bool)(resources.GetObject("LayoutSetupgroupBox.Enabled")));
			this.LayoutSetupgroupBox.Font = ((System.Drawing.Font)(resources.GetObject("LayoutSetupgroupBox.Font")));
			this.LayoutSetupgroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LayoutSetupgroupBox.ImeMode")));
			this.LayoutSetupgroupBox.Location = ((System.Drawing.Point)(resources.GetObject("LayoutSetupgroupBox.Location")));
			this.LayoutSetupgroupBox.Name = "LayoutSetupgroupBox";
			this.LayoutSetupgroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LayoutSetupgroupBox.RightToLeft")));
			this.LayoutSetupgroupBox.Size = ((System.Drawing.Size)(resources.GetObject("LayoutSetupgroupBox.Size")));
			this.LayoutSetupgroupBox.TabIndex = ((int)(resources.GetObject("LayoutSetupgroupBox.TabIndex")));
			this.LayoutSetupgroupBox.TabStop = false;
			this.LayoutSetupgroupBox.Text = resources.GetString("LayoutSetupgroupBox.Text");
			this.LayoutSetupgroupBox.Visible = ((bool)(resources.GetObject("LayoutSetupgroupBox.Visible")));
			// 
			// grLayoutForVertical1
			// 
			this.grLayoutForVertical1.AccessibleDescription = ((string)(resources.GetObject("grLayoutForVertical1.AccessibleDescription")));
			this.grLayoutForVertical1.AccessibleName = ((string)(resources.GetObject("grLayoutForVertical1.AccessibleName")));
			this.grLayoutForVertical1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grLayoutForVertical1.Anchor")));
			this.grLayoutForVertical1.AutoScroll = ((bool)(resources.GetObject("grLayoutForVertical1.AutoScroll")));
			this.grLayoutForVertical1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("grLayoutForVertical1.AutoScrollMargin")));
			this.grLayoutForVertical1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("grLayoutForVertical1.AutoScrollMinSize")));
			this.grLayoutForVertical1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grLayoutForVertical1.BackgroundImage")));
			this.grLayoutForVertical1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grLayoutForVertical1.Dock")));
			this.grLayoutForVertical1.Enabled = ((bool)(resources.GetObject("grLayoutForVertical1.Enabled")));
			this.grLayoutForVertical1.Font = ((System.Drawing.Font)(resources.GetObject("grLayoutForVertical1.Font")));
			this.grLayoutForVertical1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grLayoutForVertical1.ImeMode")));
			this.grLayoutForVertical1.Location = ((System.Drawing.Point)(resources.GetObject("grLayoutForVertical1.Location")));
			this.grLayoutForVertical1.Name = "grLayoutForVertical1";
			this.grLayoutForVertical1.Pattern = VeldaLor.OCXDefine.tagGroupSymbolLayoutEnum.GROUPSYMBOLLAYOUT_INLINE;
			this.grLayoutForVertical1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grLayoutForVertical1.RightToLeft")));
			this.grLayoutForVertical1.Size = ((System.Drawing.Size)(resources.GetObject("grLayoutForVertical1.Size")));
			this.grLayoutForVertical1.TabIndex = ((int)(resources.GetObject("grLayoutForVertical1.TabIndex")));
			this.grLayoutForVertical1.Visible = ((bool)(resources.GetObject("grLayoutForVertical1.Visible")));
			this.grLayoutForVertical1.GroupLayoutChange += new System.EventHandler(this.GroupLayoutChange);
			// 
			// RawUpDown
			// 
			this.RawUpDown.AccessibleDescription = ((string)(resources.GetObject("RawUpDown.AccessibleDescription")));
			this.RawUpDown.AccessibleName = ((string)(resources.GetObject("RawUpDown.AccessibleName")));
			this.RawUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RawUpDown.Anchor")));
			this.RawUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RawUpDown.Dock")));
			this.RawUpDown.Enabled = ((bool)(resources.GetObject("RawUpDown.Enabled")));
			this.RawUpDown.Font = ((System.Drawing.Font)(resources.GetObject("RawUpDown.Font")));
			this.RawUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RawUpDown.ImeMode")));
			this.RawUpDown.Location = ((System.Drawing.Point)(resources.GetObject("RawUpDown.Location")));
			this.RawUpDown.Maximum = new System.Decimal(new int[] {
																	  1498,
																	  0,
																	  0,
																	  0});
			this.RawUpDown.Name = "RawUpDown";
			this.RawUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RawUpDown.RightToLeft")));
			this.RawUpDown.Size = ((System.Drawing.Size)(resources.GetObject("RawUpDown.Size")));
			this.RawUpDown.TabIndex = ((int)(resources.GetObject("RawUpDown.TabIndex")));
			this.RawUpDown.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("RawUpDown.TextAlign")));
			this.RawUpDown.ThousandsSeparator = ((bool)(resources.GetObject("RawUpDown.ThousandsSeparator")));
			this.RawUpDown.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("RawUpDown.UpDownAlign")));
			this.RawUpDown.Visible = ((bool)(resources.GetObject("RawUpDown.Visible")));
			this.RawUpDown.ValueChanged += new System.EventHandler(this.CellSpace_ValueChanged);
			this.RawUpDown.Leave += new System.EventHandler(this.ColumnAndRowUpDown_Leave);
			// 
			// grLayoutForHorizontal1
			// 
			this.grLayoutForHorizontal1.AccessibleDescription = ((string)(resources.GetObject("grLayoutForHorizontal1.AccessibleDescription")));
			this.grLayoutForHorizontal1.AccessibleName = ((string)(resources.GetObject("grLayoutForHorizontal1.AccessibleName")));
			this.grLayoutForHorizontal1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grLayoutForHorizontal1.Anchor")));
			this.grLayoutForHorizontal1.AutoScroll = ((bool)(resources.GetObject("grLayoutForHorizontal1.AutoScroll")));
			this.grLayoutForHorizontal1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("grLayoutForHorizontal1.AutoScrollMargin")));
			this.grLayoutForHorizontal1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("grLayoutForHorizontal1.AutoScrollMinSize")));
			this.grLayoutForHorizontal1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grLayoutForHorizontal1.BackgroundImage")));
			this.grLayoutForHorizontal1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grLayoutForHorizontal1.Dock")));
			this.grLayoutForHorizontal1.Enabled = ((bool)(resources.GetObject("grLayoutForHorizontal1.Enabled")));
			this.grLayoutForHorizontal1.Font = ((System.Drawing.Font)(resources.GetObject("grLayoutForHorizontal1.Font")));
			this.grLayoutForHorizontal1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grLayoutForHorizontal1.ImeMode")));
			this.grLayoutForHorizontal1.Location = ((System.Drawing.Point)(resources.GetObject("grLayoutForHorizontal1.Location")));
			this.grLayoutForHorizontal1.Name = "grLayoutForHorizontal1";
			this.grLayoutForHorizontal1.Pattern = VeldaLor.OCXDefine.tagGroupSymbolLayoutEnum.GROUPSYMBOLLAYOUT_INLINE;
			this.grLayoutForHorizontal1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grLayoutForHorizontal1.RightToLeft")));
			this.grLayoutForHorizontal1.Size = ((System.Drawing.Size)(resources.GetObject("grLayoutForHorizontal1.Size")));
			this.grLayoutForHorizontal1.TabIndex = ((int)(resources.GetObject("grLayoutForHorizontal1.TabIndex")));
			this.grLayoutForHorizontal1.Visible = ((bool)(resources.GetObject("grLayoutForHorizontal1.Visible")));
			this.grLayoutForHorizontal1.GroupLayoutChange += new System.EventHandler(this.GroupLayoutChange);
			// 
			// GrupLayoutAttentionLabel
			// 
			this.GrupLayoutAttentionLabel.AccessibleDescription = ((string)(resources.GetObject("GrupLayoutAttentionLabel.AccessibleDescription")));
			this.GrupLayoutAttentionLabel.AccessibleName = ((string)(resources.GetObject("GrupLayoutAttentionLabel.AccessibleName")));
			this.GrupLayoutAttentionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GrupLayoutAttentionLabel.Anchor")));
			this.GrupLayoutAttentionLabel.AutoSize = ((bool)(resources.GetObject("GrupLayoutAttentionLabel.AutoSize")));
			this.GrupLayoutAttentionLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GrupLayoutAttentionLabel.Dock")));
			this.GrupLayoutAttentionLabel.Enabled = ((bool)(resources.GetObject("GrupLayoutAttentionLabel.Enabled")));
			this.GrupLayoutAttentionLabel.Font = ((System.Drawing.Font)(resources.GetObject("GrupLayoutAttentionLabel.Font")));
			this.GrupLayoutAttentionLabel.Image = ((System.Drawing.Image)(resources.GetObject("GrupLayoutAttentionLabel.Image")));
			this.GrupLayoutAttentionLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("GrupLayoutAttentionLabel.ImageAlign")));
			this.GrupLayoutAttentionLabel.ImageIndex = ((int)(resources.GetObject("GrupLayoutAttentionLabel.ImageIndex")));
			this.GrupLayoutAttentionLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GrupLayoutAttentionLabel.ImeMode")));
			this.GrupLayoutAttentionLabel.Location = ((System.Drawing.Point)(resources.GetObject("GrupLayoutAttentionLabel.Location")));
			this.GrupLayoutAttentionLabel.Name = "GrupLayoutAttentionLabel";
			this.GrupLayoutAttentionLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GrupLayoutAttentionLabel.RightToLeft")));
			this.GrupLayoutAttentionLabel.Size = ((System.Drawing.Size)(resources.GetObject("GrupLayoutAttentionLabel.Size")));
			this.GrupLayoutAttentionLabel.TabIndex = ((int)(resources.GetObject("GrupLayoutAttentionLabel.TabIndex")));
			this.GrupLayoutAttentionLabel.Text = resources.GetString("GrupLayoutAttentionLabel.Text");
			this.GrupLayoutAttentionLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("GrupLayoutAttentionLabel.TextAlign")));
			this.GrupLayoutAttentionLabel.Visible = ((bool)(resources.GetObject("GrupLayoutAttentionLabel.Visible")));
			// 
			// VerticalBtn
			// 
			this.VerticalBtn.AccessibleDescription = ((string)(resources.GetObject("VerticalBtn.AccessibleDescription")));
			this.VerticalBtn.AccessibleName = ((string)(resources.GetObject("VerticalBtn.AccessibleName")));
			this.VerticalBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("VerticalBtn.Anchor")));
			this.VerticalBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("VerticalBtn.Appearance")));
			this.VerticalBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VerticalBtn.BackgroundImage")));
			this.VerticalBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("VerticalBtn.CheckAlign")));
			this.VerticalBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("VerticalBtn.Dock")));
			this.VerticalBtn.Enabled = ((bool)(resources.GetObject("VerticalBtn.Enabled")));
			this.VerticalBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("VerticalBtn.FlatStyle")));
			this.VerticalBtn.Font = ((System.Drawing.Font)(resources.GetObject("VerticalBtn.Font")));
			this.VerticalBtn.Image = ((System.Drawing.Image)(resources.GetObject("VerticalBtn.Image")));
			this.VerticalBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("VerticalBtn.ImageAlign")));
			this.VerticalBtn.ImageIndex = ((int)(resources.GetObject("VerticalBtn.ImageIndex")));
			this.VerticalBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("VerticalBtn.ImeMode")));
			this.VerticalBtn.Location = ((System.Drawing.Point)(resources.GetObject("VerticalBtn.Location")));
			this.VerticalBtn.Name = "VerticalBtn";
			this.VerticalBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("VerticalBtn.RightToLeft")));
			this.VerticalBtn.Size = ((System.Drawing.Size)(resources.GetObject("VerticalBtn.Size")));
			this.VerticalBtn.TabIndex = ((int)(resources.GetObject("VerticalBtn.TabIndex")));
			this.VerticalBtn.Text = resources.GetString("VerticalBtn.Text");
			this.VerticalBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("VerticalBtn.TextAlign")));
			this.VerticalBtn.Visible = ((bool)(resources.GetObject("VerticalBtn.Visible")));
			this.VerticalBtn.Click += new System.EventHandler(this.PatternBtn_Click);
			this.VerticalBtn.Enter += new System.EventHandler(this.Pattern_Enter);
			// 
			// Patternlabel
			// 
			this.Patternlabel.AccessibleDescription = ((string)(resources.GetObject("Patternlabel.AccessibleDescription")));
			this.Patternlabel.AccessibleName = ((string)(resources.GetObject("Patternlabel.AccessibleName")));
			this.Patternlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Patternlabel.Anchor")));
			this.Patternlabel.AutoSize = ((bool)(resources.GetObject("Patternlabel.AutoSize")));
			this.Patternlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Patternlabel.Dock")));
			this.Patternlabel.Enabled = ((bool)(resources.GetObject("Patternlabel.Enabled")));
			this.Patternlabel.Font = ((System.Drawing.Font)(resources.GetObject("Patternlabel.Font")));
			this.Patternlabel.Image = ((System.Drawing.Image)(resources.GetObject("Patternlabel.Image")));
			this.Patternlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Patternlabel.ImageAlign")));
			this.Patternlabel.ImageIndex = ((int)(resources.GetObject("Patternlabel.ImageIndex")));
			this.Patternlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Patternlabel.ImeMode")));
			this.Patternlabel.Location = ((System.Drawing.Point)(resources.GetObject("Patternlabel.Location")));
			this.Patternlabel.Name = "Patternlabel";
			this.Patternlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Patternlabel.RightToLeft")));
			this.Patternlabel.Size = ((System.Drawing.Size)(resources.GetObject("Patternlabel.Size")));
			this.Patternlabel.TabIndex = ((int)(resources.GetObject("Patternlabel.TabIndex")));
			this.Patternlabel.Text = resources.GetString("Patternlabel.Text");
			this.Patternlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Patternlabel.TextAlign")));
			this.Patternlabel.Visible = ((bool)(resources.GetObject("Patternlabel.Visible")));
			// 
			// HorizontalBtn
			// 
			this.HorizontalBtn.AccessibleDescription = ((string)(resources.GetObject("HorizontalBtn.AccessibleDescription")));
			this.HorizontalBtn.AccessibleName = ((string)(resources.GetObject("HorizontalBtn.AccessibleName")));
			this.HorizontalBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("HorizontalBtn.Anchor")));
			this.HorizontalBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("HorizontalBtn.Appearance")));
			this.HorizontalBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HorizontalBtn.BackgroundImage")));
			this.HorizontalBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HorizontalBtn.CheckAlign")));
			this.HorizontalBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("HorizontalBtn.Dock")));
			this.HorizontalBtn.Enabled = ((bool)(resources.GetObject("HorizontalBtn.Enabled")));
			this.HorizontalBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("HorizontalBtn.FlatStyle")));
			this.HorizontalBtn.Font = ((System.Drawing.Font)(resources.GetObject("HorizontalBtn.Font")));
			this.HorizontalBtn.Image = ((System.Drawing.Image)(resources.GetObject("HorizontalBtn.Image")));
			this.HorizontalBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HorizontalBtn.ImageAlign")));
			this.HorizontalBtn.ImageIndex = ((int)(resources.GetObject("HorizontalBtn.ImageIndex")));
			this.HorizontalBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("HorizontalBtn.ImeMode")));
			this.HorizontalBtn.Location = ((System.Drawing.Point)(resources.GetObject("HorizontalBtn.Location")));
			this.HorizontalBtn.Name = "HorizontalBtn";
			this.HorizontalBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("HorizontalBtn.RightToLeft")));
			this.HorizontalBtn.Size = ((System.Drawing.Size)(resources.GetObject("HorizontalBtn.Size")));
			this.HorizontalBtn.TabIndex = ((int)(resources.GetObject("HorizontalBtn.TabIndex")));
			this.HorizontalBtn.Text = resources.GetString("HorizontalBtn.Text");
			this.HorizontalBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HorizontalBtn.TextAlign")));
			this.HorizontalBtn.Visible = ((bool)(resources.GetObject("HorizontalBtn.Visible")));
			this.HorizontalBtn.Click += new System.EventHandler(this.PatternBtn_Click);
			this.HorizontalBtn.Enter += new System.EventHandler(this.Pattern_Enter);
			// 
			// CellSplitExplainlabel
			// 
			this.CellSplitExplainlabel.AccessibleDescription = ((string)(resources.GetObject("CellSplitExplainlabel.AccessibleDescription")));
			this.CellSplitExplainlabel.AccessibleName = ((string)(resources.GetObject("CellSplitExplainlabel.AccessibleName")));
			this.CellSplitExplainlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CellSplitExplainlabel.Anchor")));
			this.CellSplitExplainlabel.AutoSize = ((bool)(resources.GetObject("CellSplitExplainlabel.AutoSize")));
			this.CellSplitExplainlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CellSplitExplainlabel.Dock")));
			this.CellSplitExplainlabel.Enabled = ((bool)(resources.GetObject("CellSplitExplainlabel.Enabled")));
			this.CellSplitExplainlabel.Font = ((System.Drawing.Font)(resources.GetObject("CellSplitExplainlabel.Font")));
			this.CellSplitExplainlabel.Image = ((System.Drawing.Image)(resources.GetObject("CellSplitExplainlabel.Image")));
			this.CellSplitExplainlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellSplitExplainlabel.ImageAlign")));
			this.CellSplitExplainlabel.ImageIndex = ((int)(resources.GetObject("CellSplitExplainlabel.ImageIndex")));
			this.CellSplitExplainlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CellSplitExplainlabel.ImeMode")));
			this.CellSplitExplainlabel.Location = ((System.Drawing.Point)(resources.GetObject("CellSplitExplainlabel.Location")));
			this.CellSplitExplainlabel.Name = "CellSplitExplainlabel";
			this.CellSplitExplainlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CellSplitExplainlabel.RightToLeft")));
			this.CellSplitExplainlabel.Size = ((System.Drawing.Size)(resources.GetObject("CellSplitExplainlabel.Size")));
			this.CellSplitExplainlabel.TabIndex = ((int)(resources.GetObject("CellSplitExplainlabel.TabIndex")));
			this.CellSplitExplainlabel.Text = resources.GetString("CellSplitExplainlabel.Text");
			this.CellSplitExplainlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellSplitExplainlabel.TextAlign")));
			this.CellSplitExplainlabel.Visible = ((bool)(resources.GetObject("CellSplitExplainlabel.Visible")));
			// 
			// Rawlabel
			// 
			this.Rawlabel.AccessibleDescription = ((string)(resources.GetObject("Rawlabel.AccessibleDescription")));
			this.Rawlabel.AccessibleName = ((string)(resources.GetObject("Rawlabel.AccessibleName")));
			this.Rawlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Rawlabel.Anchor")));
			this.Rawlabel.AutoSize = ((bool)(resources.GetObject("Rawlabel.AutoSize")));
			this.Rawlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Rawlabel.Dock")));
			this.Rawlabel.Enabled = ((bool)(resources.GetObject("Rawlabel.Enabled")));
			this.Rawlabel.Font = ((System.Drawing.Font)(resources.GetObject("Rawlabel.Font")));
			this.Rawlabel.Image = ((System.Drawing.Image)(resources.GetObject("Rawlabel.Image")));
			this.Rawlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Rawlabel.ImageAlign")));
			this.Rawlabel.ImageIndex = ((int)(resources.GetObject("Rawlabel.ImageIndex")));
			this.Rawlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Rawlabel.ImeMode")));
			this.Rawlabel.Location = ((System.Drawing.Point)(resources.GetObject("Rawlabel.Location")));
			this.Rawlabel.Name = "Rawlabel";
			this.Rawlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Rawlabel.RightToLeft")));
			this.Rawlabel.Size = ((System.Drawing.Size)(resources.GetObject("Rawlabel.Size")));
			this.Rawlabel.TabIndex = ((int)(resources.GetObject("Rawlabel.TabIndex")));
			this.Rawlabel.Text = resources.GetString("Rawlabel.Text");
			this.Rawlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Rawlabel.TextAlign")));
			this.Rawlabel.Visible = ((bool)(resources.GetObject("Rawlabel.Visible")));
			// 
			// Columnlabel
			// 
			this.Columnlabel.AccessibleDescription = ((string)(resources.GetObject("Columnlabel.AccessibleDescription")));
			this.Columnlabel.AccessibleName = ((string)(resources.GetObject("Columnlabel.AccessibleName")));
			this.Columnlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Columnlabel.Anchor")));
			this.Columnlabel.AutoSize = ((bool)(resources.GetObject("Columnlabel.AutoSize")));
			this.Columnlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Columnlabel.Dock")));
			this.Columnlabel.Enabled = ((bool)(resources.GetObject("Columnlabel.Enabled")));
			this.Columnlabel.Font = ((System.Drawing.Font)(resources.GetObject("Columnlabel.Font")));
			this.Columnlabel.Image = ((System.Drawing.Image)(resources.GetObject("Columnlabel.Image")));
			this.Columnlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Columnlabel.ImageAlign")));
			this.Columnlabel.ImageIndex = ((int)(resources.GetObject("Columnlabel.ImageIndex")));
			this.Columnlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Columnlabel.ImeMode")));
			this.Columnlabel.Location = ((System.Drawing.Point)(resources.GetObject("Columnlabel.Location")));
			this.Columnlabel.Name = "Columnlabel";
			this.Columnlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Columnlabel.RightToLeft")));
			this.Columnlabel.Size = ((System.Drawing.Size)(resources.GetObject("Columnlabel.Size")));
			this.Columnlabel.TabIndex = ((int)(resources.GetObject("Columnlabel.TabIndex")));
			this.Columnlabel.Text = resources.GetString("Columnlabel.Text");
			this.Columnlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Columnlabel.TextAlign")));
			this.Columnlabel.Visible = ((bool)(resources.GetObject("Columnlabel.Visible")));
			// 
			// ColumnUpDown
			// 
			this.ColumnUpDown.AccessibleDescription = ((string)(resources.GetObject("ColumnUpDown.AccessibleDescription")));
			this.ColumnUpDown.AccessibleName = ((string)(resources.GetObject("ColumnUpDown.AccessibleName")));
			this.ColumnUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ColumnUpDown.Anchor")));
			this.ColumnUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ColumnUpDown.Dock")));
			this.ColumnUpDown.Enabled = ((bool)(resources.GetObject("ColumnUpDown.Enabled")));
			this.ColumnUpDown.Font = ((System.Drawing.Font)(resources.GetObject("ColumnUpDown.Font")));
			this.ColumnUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ColumnUpDown.ImeMode")));
			this.ColumnUpDown.Location = ((System.Drawing.Point)(resources.GetObject("ColumnUpDown.Location")));
			this.ColumnUpDown.Maximum = new System.Decimal(new int[] {
																		 253,
																		 0,
																		 0,
																		 0});
			this.ColumnUpDown.Name = "ColumnUpDown";
			this.ColumnUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ColumnUpDown.RightToLeft")));
			this.ColumnUpDown.Size = ((System.Drawing.Size)(resources.GetObject("ColumnUpDown.Size")));
			this.ColumnUpDown.TabIndex = ((int)(resources.GetObject("ColumnUpDown.TabIndex")));
			this.ColumnUpDown.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("ColumnUpDown.TextAlign")));
			this.ColumnUpDown.ThousandsSeparator = ((bool)(resources.GetObject("ColumnUpDown.ThousandsSeparator")));
			this.ColumnUpDown.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("ColumnUpDown.UpDownAlign")));
			this.ColumnUpDown.Visible = ((bool)(resources.GetObject("ColumnUpDown.Visible")));
			this.ColumnUpDown.ValueChanged += new System.EventHandler(this.CellSpace_ValueChanged);
			this.ColumnUpDown.Leave += new System.EventHandler(this.ColumnAndRowUpDown_Leave);
			// 
			// CellRangeGRBox
			// 
			this.CellRangeGRBox.AccessibleDescription = ((string)(resources.GetObject("CellRangeGRBox.AccessibleDescription")));
			this.CellRangeGRBox.AccessibleName = ((string)(resources.GetObject("CellRangeGRBox.AccessibleName")));
			this.CellRangeGRBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CellRangeGRBox.Anchor")));
			this.CellRangeGRBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CellRangeGRBox.BackgroundImage")));
			this.CellRangeGRBox.Controls.Add(this.SampleImgLabel);
			this.CellRangeGRBox.Controls.Add(this.SampleImgExpalinLabel);
			this.CellRangeGRBox.Controls.Add(this.znArrowLabel1);
			this.CellRangeGRBox.Controls.Add(this.SampleViewlabel);
			this.CellRangeGRBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CellRangeGRBox.Dock")));
			this.CellRangeGRBox.Enabled = ((bool)(resources.GetObject("CellRangeGRBox.Enabled")));
			this.CellRangeGRBox.Font = ((System.Drawing.Font)(resources.GetObject("CellRangeGRBox.Font")));
			this.CellRangeGRBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CellRangeGRBox.ImeMode")));
			this.CellRangeGRBox.Location = ((System.Drawing.Point)(resources.GetObject("CellRangeGRBox.Location")));
			this.CellRangeGRBox.Name = "CellRangeGRBox";
			this.CellRangeGRBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CellRangeGRBox.RightToLeft")));
			this.CellRangeGRBox.Size = ((System.Drawing.Size)(resources.GetObject("CellRangeGRBox.Size")));
			this.CellRangeGRBox.TabIndex = ((int)(resources.GetObject("CellRangeGRBox.TabIndex")));
			this.CellRangeGRBox.TabStop = false;
			this.CellRangeGRBox.Text = resources.GetString("CellRangeGRBox.Text");
			this.CellRangeGRBox.Visible = ((bool)(resources.GetObject("CellRangeGRBox.Visible")));
			// 
			// SampleImgLabel
			// 
			this.SampleImgLabel.AccessibleDescription = ((string)(resources.GetObject("SampleImgLabel.AccessibleDescription")));
			this.SampleImgLabel.AccessibleName = ((string)(resources.GetObject("SampleImgLabel.AccessibleName")));
			this.SampleImgLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SampleImgLabel.Anchor")));
			this.SampleImgLabel.AutoSize = ((bool)(resources.GetObject("SampleImgLabel.AutoSize")));
			this.SampleImgLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SampleImgLabel.Dock")));
			this.SampleImgLabel.Enabled = ((bool)(resources.GetObject("SampleImgLabel.Enabled")));
			this.SampleImgLabel.Font = ((System.Drawing.Font)(resources.GetObject("SampleImgLabel.Font")));
			this.SampleImgLabel.Image = ((System.Drawing.Image)(resources.GetObject("SampleImgLabel.Image")));
			this.SampleImgLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleImgLabel.ImageAlign")));
			this.SampleImgLabel.ImageIndex = ((int)(resources.GetObject("SampleImgLabel.ImageIndex")));
			this.SampleImgLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SampleImgLabel.ImeMode")));
			this.SampleImgLabel.Location = ((System.Drawing.Point)(resources.GetObject("SampleImgLabel.Location")));
			this.SampleImgLabel.Name = "SampleImgLabel";
			this.SampleImgLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SampleImgLabel.RightToLeft")));
			this.SampleImgLabel.Size = ((System.Drawing.Size)(resources.GetObject("SampleImgLabel.Size")));
			this.SampleImgLabel.TabIndex = ((int)(resources.GetObject("SampleImgLabel.TabIndex")));
			this.SampleImgLabel.Text = resources.GetString("SampleImgLabel.Text");
			this.SampleImgLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleImgLabel.TextAlign")));
			this.SampleImgLabel.Visible = ((bool)(resources.GetObject("SampleImgLabel.Visible")));
			// 
			// SampleImgExpalinLabel
			// 
			this.SampleImgExpalinLabel.AccessibleDescription = ((string)(resources.GetObject("SampleImgExpalinLabel.AccessibleDescription")));
			this.SampleImgExpalinLabel.AccessibleName = ((string)(resources.GetObject("SampleImgExpalinLabel.AccessibleName")));
			this.SampleImgExpalinLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SampleImgExpalinLabel.Anchor")));
			this.SampleImgExpalinLabel.AutoSize = ((bool)(resources.GetObject("SampleImgExpalinLabel.AutoSize")));
			this.SampleImgExpalinLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SampleImgExpalinLabel.Dock")));
			this.SampleImgExpalinLabel.Enabled = ((bool)(resources.GetObject("SampleImgExpalinLabel.Enabled")));
			this.SampleImgExpalinLabel.Font = ((System.Drawing.Font)(resources.GetObject("SampleImgExpalinLabel.Font")));
			this.SampleImgExpalinLabel.Image = ((System.Drawing.Image)(resources.GetObject("SampleImgExpalinLabel.Image")));
			this.SampleImgExpalinLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleImgExpalinLabel.ImageAlign")));
			this.SampleImgExpalinLabel.ImageIndex = ((int)(resources.GetObject("SampleImgExpalinLabel.ImageIndex")));
			this.SampleImgExpalinLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SampleImgExpalinLabel.ImeMode")));
			this.SampleImgExpalinLabel.Location = ((System.Drawing.Point)(resources.GetObject("SampleImgExpalinLabel.Location")));
			this.SampleImgExpalinLabel.Name = "SampleImgExpalinLabel";
			this.SampleImgExpalinLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SampleImgExpalinLabel.RightToLeft")));
			this.SampleImgExpalinLabel.Size = ((System.Drawing.Size)(resources.GetObject("SampleImgExpalinLabel.Size")));
			this.SampleImgExpalinLabel.TabIndex = ((int)(resources.GetObject("SampleImgExpalinLabel.TabIndex")));
			this.SampleImgExpalinLabel.Text = resources.GetString("SampleImgExpalinLabel.Text");
			this.SampleImgExpalinLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleImgExpalinLabel.TextAlign")));
			this.SampleImgExpalinLabel.Visible = ((bool)(resources.GetObject("SampleImgExpalinLabel.Visible")));
			// 
			// znArrowLabel1
			// 
			this.znArrowLabel1.AccessibleDescription = ((string)(resources.GetObject("znArrowLabel1.AccessibleDescription")));
			this.znArrowLabel1.AccessibleName = ((string)(resources.GetObject("znArrowLabel1.AccessibleName")));
			this.znArrowLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("znArrowLabel1.Anchor")));
			this.znArrowLabel1.ArrowRateOfCtrl = 20;
			this.znArrowLabel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(255)));
			this.znArrowLabel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("znArrowLabel1.BackgroundImage")));
			this.znArrowLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("znArrowLabel1.Dock")));
			this.znArrowLabel1.Enabled = ((bool)(resources.GetObject("znArrowLabel1.Enabled")));
			this.znArrowLabel1.Font = ((System.Drawing.Font)(resources.GetObject("znArrowLabel1.Font")));
			this.znArrowLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("znArrowLabel1.ImeMode")));
			this.znArrowLabel1.Location = ((System.Drawing.Point)(resources.GetObject("znArrowLabel1.Location")));
			this.znArrowLabel1.Name = "znArrowLabel1";
			this.znArrowLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("znArrowLabel1.RightToLeft")));
			this.znArrowLabel1.Size = ((System.Drawing.Size)(resources.GetObject("znArrowLabel1.Size")));
			this.znArrowLabel1.TabIndex = ((int)(resources.GetObject("znArrowLabel1.TabIndex")));
			this.znArrowLabel1.Text = resources.GetString("znArrowLabel1.Text");
			this.znArrowLabel1.Visible = ((bool)(resources.GetObject("znArrowLabel1.Visible")));
			this.znArrowLabel1.ZNType = 0;
			// 
			// SampleViewlabel
			// 
			this.SampleViewlabel.AccessibleDescription = ((string)(resources.GetObject("SampleViewlabel.AccessibleDescription")));
			this.SampleViewlabel.AccessibleName = ((string)(resources.GetObject("SampleViewlabel.AccessibleName")));
			this.SampleViewlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SampleViewlabel.Anchor")));
			this.SampleViewlabel.AutoSize = ((bool)(resources.GetObject("SampleViewlabel.AutoSize")));
			this.SampleViewlabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SampleViewlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SampleViewlabel.Dock")));
			this.SampleViewlabel.Enabled = ((bool)(resources.GetObject("SampleViewlabel.Enabled")));
			this.SampleViewlabel.Font = ((System.Drawing.Font)(resources.GetObject("SampleViewlabel.Font")));
			this.SampleViewlabel.Image = ((System.Drawing.Image)(resources.GetObject("SampleViewlabel.Image")));
			this.SampleViewlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleViewlabel.ImageAlign")));
			this.SampleViewlabel.ImageIndex = ((int)(resources.GetObject("SampleViewlabel.ImageIndex")));
			this.SampleViewlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SampleViewlabel.ImeMode")));
			this.SampleViewlabel.Location = ((System.Drawing.Point)(resources.GetObject("SampleViewlabel.Location")));
			this.SampleViewlabel.Name = "SampleViewlabel";
			this.SampleViewlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SampleViewlabel.RightToLeft")));
			this.SampleViewlabel.Size = ((System.Drawing.Size)(resources.GetObject("SampleViewlabel.Size")));
			this.SampleViewlabel.TabIndex = ((int)(resources.GetObject("SampleViewlabel.TabIndex")));
			this.SampleViewlabel.Text = resources.GetString("SampleViewlabel.Text");
			this.SampleViewlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleViewlabel.TextAlign")));
			this.SampleViewlabel.Visible = ((bool)(resources.GetObject("SampleViewlabel.Visible")));
			// 
			// cellRangeSelectCtrl
			// 
			this.cellRangeSelectCtrl.AccessibleDescription = ((string)(resources.GetObject("cellRangeSelectCtrl.AccessibleDescription")));
			this.cellRangeSelectCtrl.AccessibleName = ((string)(resources.GetObject("cellRangeSelectCtrl.AccessibleName")));
			this.cellRangeSelectCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cellRangeSelectCtrl.Anchor")));
			this.cellRangeSelectCtrl.AutoScroll = ((bool)(resources.GetObject("cellRangeSelectCtrl.AutoScroll")));
			this.cellRangeSelectCtrl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("cellRangeSelectCtrl.AutoScrollMargin")));
			this.cellRangeSelectCtrl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("cellRangeSelectCtrl.AutoScrollMinSize")));
			this.cellRangeSelectCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cellRangeSelectCtrl.BackgroundImage")));
			this.cellRangeSelectCtrl.DataKey = null;
			this.cellRangeSelectCtrl.DialogCloseWhenCellSelecting = true;
			this.cellRangeSelectCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cellRangeSelectCtrl.Dock")));
			this.cellRangeSelectCtrl.Enabled = ((bool)(resources.GetObject("cellRangeSelectCtrl.Enabled")));
			this.cellRangeSelectCtrl.Font = ((System.Drawing.Font)(resources.GetObject("cellRangeSelectCtrl.Font")));
			this.cellRangeSelectCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cellRangeSelectCtrl.ImeMode")));
			this.cellRangeSelectCtrl.IsStaticTitleText = false;
			this.cellRangeSelectCtrl.Location = ((System.Drawing.Point)(resources.GetObject("cellRangeSelectCtrl.Location")));
			this.cellRangeSelectCtrl.Name = "cellRangeSelectCtrl";
			this.cellRangeSelectCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cellRangeSelectCtrl.RightToLeft")));
			this.cellRangeSelectCtrl.Size = ((System.Drawing.Size)(resources.GetObject("cellRangeSelectCtrl.Size")));
			this.cellRangeSelectCtrl.TabIndex = ((int)(resources.GetObject("cellRangeSelectCtrl.TabIndex")));
			this.cellRangeSelectCtrl.TitleBackColor = System.Drawing.SystemColors.Control;
			this.cellRangeSelectCtrl.TitleColor = System.Drawing.SystemColors.ControlText;
			this.cellRangeSelectCtrl.TitleText = "";
			this.cellRangeSelectCtrl.Visible = ((bool)(resources.GetObject("cellRangeSelectCtrl.Visible")));
			// 
			// InvokeCondSetup
			// 
			this.InvokeCondSetup.AccessibleDescription = ((string)(resources.GetObject("InvokeCondSetup.AccessibleDescription")));
			this.InvokeCondSetup.AccessibleName = ((string)(resources.GetObject("InvokeCondSetup.AccessibleName")));
			this.InvokeCondSetup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InvokeCondSetup.Anchor")));
			this.InvokeCondSetup.AutoScroll = ((bool)(resources.GetObject("InvokeCondSetup.AutoScroll")));
			this.InvokeCondSetup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("InvokeCondSetup.AutoScrollMargin")));
			this.InvokeCondSetup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("InvokeCondSetup.AutoScrollMinSize")));
			this.InvokeCondSetup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("InvokeCondSetup.BackgroundImage")));
			this.InvokeCondSetup.Controls.Add(this.triggerSetupCtrl1);
			this.InvokeCondSetup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InvokeCondSetup.Dock")));
			this.InvokeCondSetup.Enabled = ((bool)(resources.GetObject("InvokeCondSetup.Enabled")));
			this.InvokeCondSetup.Font = ((System.Drawing.Font)(resources.GetObject("InvokeCondSetup.Font")));
			this.InvokeCondSetup.ImageIndex = ((int)(resources.GetObject("InvokeCondSetup.ImageIndex")));
			this.InvokeCondSetup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InvokeCondSetup.ImeMode")));
			this.InvokeCondSetup.Location = ((System.Drawing.Point)(resources.GetObject("InvokeCondSetup.Location")));
			this.InvokeCondSetup.Name = "InvokeCondSetup";
			this.InvokeCondSetup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InvokeCondSetup.RightToLeft")));
			this.InvokeCondSetup.Size = ((System.Drawing.Size)(resources.GetObject("InvokeCondSetup.Size")));
			this.InvokeCondSetup.TabIndex = ((int)(resources.GetObject("InvokeCondSetup.TabIndex")));
			this.InvokeCondSetup.Text = resources.GetString("InvokeCondSetup.Text");
			this.InvokeCondSetup.ToolTipText = resources.GetString("InvokeCondSetup.ToolTipText");
			this.InvokeCondSetup.Visible = ((bool)(resources.GetObject("InvokeCondSetup.Visible")));
			// 
			// triggerSetupCtrl1
			// 
			this.triggerSetupCtrl1.AccessibleDescription = ((string)(resources.GetObject("triggerSetupCtrl1.AccessibleDescription")));
			this.triggerSetupCtrl1.AccessibleName = ((string)(resources.GetObject("triggerSetupCtrl1.AccessibleName")));
			this.triggerSetupCtrl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("triggerSetupCtrl1.Anchor")));
			this.triggerSetupCtrl1.AutoScroll = ((bool)(resources.GetObject("triggerSetupCtrl1.AutoScroll")));
			this.triggerSetupCtrl1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrl1.AutoScrollMargin")));
			this.triggerSetupCtrl1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrl1.AutoScrollMinSize")));
			this.triggerSetupCtrl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("triggerSetupCtrl1.BackgroundImage")));
			this.triggerSetupCtrl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("triggerSetupCtrl1.Dock")));
			this.triggerSetupCtrl1.Enabled = ((bool)(resources.GetObject("triggerSetupCtrl1.Enabled")));
			this.triggerSetupCtrl1.Font = ((System.Drawing.Font)(resources.GetObject("triggerSetupCtrl1.Font")));
			this.triggerSetupCtrl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("triggerSetupCtrl1.ImeMode")));
			this.triggerSetupCtrl1.Location = ((System.Drawing.Point)(resources.GetObject("triggerSetupCtrl1.Location")));
			this.triggerSetupCtrl1.Name = "triggerSetupCtrl1";
			this.triggerSetupCtrl1.PrimaryFunctionText = "";
			this.triggerSetupCtrl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("triggerSetupCtrl1.RightToLeft")));
			this.triggerSetupCtrl1.SecondlyFunctionText = "";
			this.triggerSetupCtrl1.Size = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrl1.Size")));
			this.triggerSetupCtrl1.TabIndex = ((int)(resources.GetObject("triggerSetupCtrl1.TabIndex")));
			this.triggerSetupCtrl1.Visible = ((bool)(resources.GetObject("triggerSetupCtrl1.Visible")));
			this.triggerSetupCtrl1.NewButton_Click += new VeldaLor.Dialog.Controls.TriggerEditEventHandler(this.CloseDialogForCreateNewBtn);
			// 
			// PDeviceMonitor
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScale = false;
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.tabControl1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "PDeviceMonitor";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.TopMost = true;
			this.Load += new System.EventHandler(this.PDeviceMonitor_Load);
			this.Controls.SetChildIndex(this.button_OK, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.tabControl1.ResumeLayout(false);
			this.FuncSetup.ResumeLayout(false);
			this.LayoutSetupgroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.RawUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ColumnUpDown)).EndInit();
			this.CellRangeGRBox.ResumeLayout(false);
			this.InvokeCondSetup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		///
		///	Setup processing which maintains relevant loging continuation to Dataset.
		///</summary>
		///Parameter(recv_parameter_table):
		///	Parameter information of the control which a user fixed on sheet
		///	<table border=1 cellspacing=1 ID=Table1>
		///	<th COLspan=4 ALIGN=center> </th>
		///	<tr>
		///		<td width=25 align=center>KindTM </td>
		///		<td align=left><Specification of device type key ></td>
		///		<td align=left></td>
		///	</tr>
		///	<tr>
		///		<td align=center>Machine </td>
		///		<td align=left><Specification of a machine name ></td>
		///		<td align=left>PLC specified by the device key/CPU name</td>
		///	</tr>
		///	<tr>
		///		<td align=center>Node </td>
		///		<td align=left><Specification of node name ></td>
		///		<td align=left>PLC specified by the device key/node name</td>
		///	</tr>
		///	<tr>
		///		<td align=center>Device </td>
		///		<td align=left><Specification of device name ></td>
		///		<td align=left>PLC specified by the device key/device name</td>
		///	</tr>
		///	<tr>
		///		<td align=center>DeviceNumber </td>
		///		<td align=left><Specification of device number ></td>
		///		<td align=left></td>
		///	</tr>
		///	<tr>
		///		<td align=center>AddDeviceAddress </td>
		///		<td align=left><Invalid True/ Effective False></td>
		///		<td align=left>True for a customer OCX with consecutive registration</td>
		///	</tr>
		///	<tr>
		///		<td align=center>GRSymLayout INT (0:Horizontal/1:Vertical) </td>
		///		<td align=left><Specification of device display pattern ></td>
		///		<td align=left>
		///						1 of 0 - structures
		///						Data is acquired in the order of definition by the cell range
		///					</td>
		///	</tr>
		///	<tr>
		///		<td align=center>PaveDirection </td>
		///		<td align=left><Specification for acquiring data ></td>
		///		<td align=left>0 is a horizontal direction, and is a perpendicular direction for 1</td>
		///	</tr>
		///	<tr>
		///		<td align=center>RawSpace INT</td>
		///		<td align=left></td>
		///		<td align=left>Packing processing when data are multiple rows</td>
		///	</tr>
		///	<tr>
		///		<td align=center>ColumnSpace INT </td>
		///		<td align=left></td>
		///		<td align=left>Packing processing when data are multiple column</td>
		///	</tr>
		///	<tr>
		///		<td align=center>AliasUse BOOL </td>
		///		<td align=left>True- Alias Effective / False - Alias Invalid</td>
		///		<td align=left></td>
		///	</tr>
		///	<tr>
		///		<td align=center>ReplaceRefBook </td>
		///		<td align=left></td>
		///		<td align=left>Description if there is a Book name difference from Sheet</td>
		///	</tr>
		///	<tr>
		///		<td align=center>ReplaceRefCell </td>
		///		<td align=left></td>
		///		<td align=left>Cell position to substitute(In case of AliasUse is True)</td>
		///	</tr>
		///	<tr>
		///		<td align=center>CellClear BOOL </td>
		///		<td align=left>True- Cell Clear Effective / False - Cell Clear Invalid</td>
		///		<td align=left></td>
		///	</tr>
		///	<tr>
		///		<td align=center>UniqueID</td>
		///		<td align=left>Unique ID key</td>
		///		<td align=left></td>
		///	</tr>
		///	<tr>
		///		<td align=center>RunOrderList</td>
		///		<td align=left>Function selection on trigger setting</td>
		///		<td align=left></td>
		///	</tr>
		///</table>
		///	According to operation type, parameter information was decided.
		public override void SetParameter(Hashtable recv_parameter_table)
		{
			// The base call runs first; the same table is then kept in paramter_table so that
			// PDeviceMonitor_Load can read it later.
			base.SetParameter( recv_parameter_table );

			paramter_table.data_table = recv_parameter_table;
			// Registers this form as the parent of the cell range control before the dialog is
			// shown.
			cellRangeSelectCtrl.SetParentRangeCtrl( this );
		}
		/// <summary>
		///	Load the item value of the parameter into an dialog.
		/// </summary>
		///	<Parameters in>
		///	paramTbl:	Parameter information of the control which a user fixed on sheet
		///	</Parameters in>
		///
		///<returns>
		///	Normally return VeldaLor.Util.VeldaLorOK.
		///		When unsuccessful, the process at the time of an error is read, and 
		///		the error information for display is passed to Catch.
		///</returns>
		public override int LoadDataFromParameterTable( ParameterTable paramTbl )
		{
			try
			{
				// The device fields sit inside a try with an empty catch, so a failure here leaves
				// the device control partly filled but the rest of the dialog still loads.
				deviceSetupCtrl.SetInitParameter( paramTbl.NodeName, paramTbl.MachineName, paramTbl.DeviceName, ( short )paramTbl.DeviceType );
				deviceSetupCtrl.DeviceNumber = paramTbl.DeviceNumber;
				deviceSetupCtrl.AddDeviceAddress = paramTbl.AddDeviceAddress;
				deviceSetupCtrl.AddNodeName = paramTbl.AddNodeName;
			}
			catch( Exception )
			{
			}

			// Each button is checked only when PaveDirection matches its value; if it matches
			// neither, both stay unchecked and SetStateByPattern takes its error branch.
			VerticalBtn.Checked = ( paramTbl.PaveDirection == tagPaveDirectionEnum.PAVEDIRECTION_VERTICAL );
			HorizontalBtn.Checked = ( paramTbl.PaveDirection == tagPaveDirectionEnum.PAVEDIRECTION_HORIZONTAL );
			// Runs before the patterns are set, so the copy it makes between the layout controls
			// is overwritten by the two assignments that follow.
			SetStateByPattern();

			grLayoutForHorizontal1.Pattern = paramTbl.GRSymLayout;
			grLayoutForVertical1.Pattern = paramTbl.GRSymLayout;

			// The decimal Value setter accepts the int directly; a value above Maximum or below
			// Minimum makes NumericUpDown throw ArgumentOutOfRangeException.
			RawUpDown.Value = paramter_table.RawSpace;
			ColumnUpDown.Value = paramTbl.ColumnSpace;

			AliaschkBox.Checked = paramTbl.AliasUse;
			// The alias text is built only when aliasing is on; otherwise the text box keeps its
			// designer text.
			if( paramTbl.AliasUse == true )
			{
				if( paramTbl.ReplaceRefBook != "" )
				{
					// A book name is written before the cell with "!" between, e.g. book "B" and
					// cell "C3" give "B!C3"; with an empty book only "C3" is shown.
					AliasTextBox.Text = paramTbl.ReplaceRefBook + "!";
					AliaschkBox.ReplaceRefBook = paramTbl.ReplaceRefBook;
				}
				AliasTextBox.Text = AliasTextBox.Text + paramTbl.ReplaceRefCell;
				AliaschkBox.ReplaceRefCell = paramTbl.ReplaceRefCell;
			}

			CellClearChkBox.Checked = paramTbl.CellClear;

			// The trigger control reads its own settings from the same table.
			triggerSetupCtrl1.SetParameter( paramTbl );

			return ( VeldaLorErrMgr.VeldaLorOK );
		}
		/// <summary>
		///	A present item value was maintainedly reserved in the parameter.
		/// </summary>
		///	<Parameters in>
		///	paramTbl:	Parameter information of the control which a user fixed on sheet
		///	</Parameters in>
		///
		///<returns>
		///	Normally return VeldaLor.Util.VeldaLorOK.
		///		When unsuccessful, the process at the time of an error is read, and 
		///		the error information for display is passed to Catch.
		///</returns>
		public override int SaveDataToParameterTable( ParameterTable paramTbl )
		{
			// Mirrors LoadDataFromParameterTable in reverse: each control value goes back into the
			// table it came from.
			paramTbl.NodeName = deviceSetupCtrl.NodeName;
			paramTbl.MachineName = deviceSetupCtrl.MachineName;
			paramTbl.DeviceName = deviceSetupCtrl.DeviceName;


			// Device type and number are combined into one property by the ParameterTable helper,
			// not saved as two fields.
			paramTbl.DevieProperty = ParameterTable.CreateDeviceProperty( deviceSetupCtrl.DeviceType, deviceSetupCtrl.DeviceNumber );
			paramTbl.AddDeviceAddress = deviceSetupCtrl.AddDeviceAddress;
			paramTbl.AddNodeName = deviceSetupCtrl.AddNodeName;

			// The layout pattern is taken from the control that matches the checked orientation;
			// if neither button is checked, GRSymLayout and PaveDirection keep their previous
			// values.
			if( VerticalBtn.Checked == true )
			{
				paramTbl.GRSymLayout = grLayoutForVertical1.Pattern;
				paramTbl.PaveDirection = tagPaveDirectionEnum.PAVEDIRECTION_VERTICAL;
			}
			else if( HorizontalBtn.Checked == true )
			{
				paramTbl.GRSymLayout = grLayoutForHorizontal1.Pattern;
				paramTbl.PaveDirection = tagPaveDirectionEnum.PAVEDIRECTION_HORIZONTAL;
			}

			// The casts cannot overflow, as the controls' maxima (1498 and 253) are far within int
			// range.
			paramTbl.RawSpace = ( int )RawUpDown.Value;
			paramTbl.ColumnSpace = ( int )ColumnUpDown.Value;

			paramTbl.AliasUse = AliaschkBox.Checked;
			paramTbl.ReplaceRefBook = AliaschkBox.ReplaceRefBook;
			paramTbl.ReplaceRefCell = AliaschkBox.ReplaceRefCell;
			paramTbl.CellClear = CellClearChkBox.Checked;

			// The run order list is set before GetUniqueID is read.
			triggerSetupCtrl1.SetRunOrderList();
			paramTbl.UniqueID = triggerSetupCtrl1.GetUniqueID();

			return ( VeldaLorErrMgr.VeldaLorOK );
		}
		/// <summary>
		///	Initial operation at the time of Form Load accompanying reduction setting.
		/// </summary>
		private void PDeviceMonitor_Load( object sender, System.EventArgs e )
		{
			// Restores the last open tab; a failure is passed to VeldaLorISSuccess and loading
			// goes on.
			VeldaLorErrMgr.VeldaLorISSuccess( RevertPreviousState() );

			// Reads the table stored by SetParameter, so SetParameter must be called before the
			// form loads.
			LoadDataFromParameterTable( paramter_table );

			// Draws the first sample image only after all controls hold their loaded values.
			SetSampleViewByThisSetup();
		}
		/// <summary>
		///	Processing to do when the button OKK which is = of Dlg is pressed
		/// </summary>
		private void button_OK_Click( object sender, System.EventArgs e )
		{
			// The dialog result is set and the response table filled before Close.
			ReturnParameterSetUp();

			SetDialogRetrun( ( int )System.Windows.Forms.DialogResult.OK );

			SaveDataToParameterTable( response_table );

			this.Close();
		}
		/// <summary>
		///	Processing to do when the button Cancel which is = of Dlg is pressed
		/// </summary>
		private void button_Cancel_Click( object sender, System.EventArgs e )
		{
			// Same as OK except that SaveDataToParameterTable is not called, so the response table
			// is left as it was.
			ReturnParameterSetUp();
			
			SetDialogRetrun( ( int )System.Windows.Forms.DialogResult.Cancel );

			this.Close();
		}
		/// <summary>
		///	When change is done since it was set up after a substantial Device symbol, since it changes, 
		///		Mapping shape of a device is performed.
		/// </summary>
		private void PatternBtn_Click( object sender, System.EventArgs e )
		{
			// m_bPatternChange is set by Pattern_Enter only when focus enters an unchecked button,
			// so a click on the already selected orientation does nothing here.
			if( m_bPatternChange == true )
			{
				SetStateByPattern();
				SetSampleViewByThisSetup();

				// With consecutive device addresses the range is reshaped for the new orientation:
				// it is extended by one along the new direction from the bottom-left corner, then
				// cut by one along the old direction from the top-left corner.
				if( deviceSetupCtrl.AddDeviceAddress == true )
				{
					RangeChangeDirection rDirection;

					if( VerticalBtn.Checked == true )
					{
						rDirection = RangeChangeDirection.Vertical;

						cellRangeSelectCtrl.ChangeRange( 1, rDirection, RangeBaseOption.LeftBottom );

						rDirection = RangeChangeDirection.Horizontal;

						cellRangeSelectCtrl.ChangeRange( -1, rDirection, RangeBaseOption.LeftTop );
					}
					else
					{
						rDirection = RangeChangeDirection.Horizontal;

						cellRangeSelectCtrl.ChangeRange( 1, rDirection, RangeBaseOption.LeftBottom );

						rDirection = RangeChangeDirection.Vertical;

						cellRangeSelectCtrl.ChangeRange( -1, rDirection, RangeBaseOption.LeftTop );
					}
				}
			}
			// Cleared on every click so that a later click needs a fresh Enter on an unchecked
			// button.
			m_bPatternChange = false;
		}
		/// <summary>
		///	Set up processing of a[ of Device ] frame
		/// </summary>
		private void deviceSetupCtrl_SymbolAddCheckedChanged( object sender, System.EventArgs e )
		{
			// The sender is cast to CheckBox; the event is expected to come from the add-address
			// check box inside deviceSetupCtrl.
			System.Windows.Forms.CheckBox cBox = ( System.Windows.Forms.CheckBox )sender;
			RangeChangeDirection rDirection;

			// The range is changed along the current orientation; the direction is given a value
			// before the error report so the variable is assigned on every path.
			if( VerticalBtn.Checked == true )
			{
				rDirection = RangeChangeDirection.Vertical;
			}
			else if( HorizontalBtn.Checked == true )
			{
				rDirection = RangeChangeDirection.Horizontal;
			}
			else
			{
				rDirection = RangeChangeDirection.Horizontal;
				VeldaLorErrMgr.ErrShowThrow( "VeldaLor.SelectedInvalidPatternBtn", VeldaLorErrMgr.VeldaLorNG );
			}

			// Checking adds one cell to the range anchored at the top-left; unchecking removes one
			// anchored at the bottom-left.
			if( cBox.Checked == true )
			{
				cellRangeSelectCtrl.ChangeRange( 1, rDirection, RangeBaseOption.LeftTop );
			}
			else
			{
				cellRangeSelectCtrl.ChangeRange( -1, rDirection, RangeBaseOption.LeftBottom );
			}

			SetSampleViewByThisSetup();
		}
		/// <summary>
		///	A tabControl1 SelectedIndexChanged events response.
		/// </summary>
		private void tabControl1_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			TabControl tControl = ( TabControl )sender;

			// Records the selected tab's name and index in the base form's fields.
			ActivePageCtrlName = tControl.TabPages[tControl.SelectedIndex].Name;
			ActivePageIndex = tControl.SelectedIndex;
		}
		/// <summary>
		///	It adds to the state of a group display with [ Layout ] radio button flag.
		/// </summary>
		///<returns>
		///	Normally return VeldaLor.Util.VeldaLorOK.
		///		When unsuccessful, the process at the time of an error is read, and 
		///		the error information for display is passed to Catch.
		///</returns>
		private int SetStateByPattern()
		{
			if( VerticalBtn.Checked == true )
			{
				grLayoutForVertical1.Visible = true;
				grLayoutForHorizontal1.Visible = false;
				// The pattern of the control being hidden is copied into the one being shown, e.g.
				// a horizontal pattern of INLINE becomes the vertical pattern after switching to
				// vertical.
				grLayoutForVertical1.Pattern = grLayoutForHorizontal1.Pattern;
			}
			else if( HorizontalBtn.Checked == true )
			{
				grLayoutForVertical1.Visible = false;
				grLayoutForHorizontal1.Visible = true;
				grLayoutForHorizontal1.Pattern = grLayoutForVertical1.Pattern;
			}
			else
			{
				// Reached only when neither orientation button is checked.
				VeldaLorErrMgr.ErrShowThrow( "VeldaLor.SelectedInvalidPatternBtn", VeldaLorErrMgr.VeldaLorNG );
			}


			return ( VeldaLorErrMgr.VeldaLorOK );
		}
		/// <summary>
		///	A present device order is shown as Figure letter.
		/// </summary>
		///<returns>
		///	Normally return VeldaLor.Util.VeldaLorOK.
		///		When unsuccessful, the process at the time of an error is read, and 
		///		the error information for display is passed to Catch.
		///</returns>
		private int SetSampleViewByThisSetup()
		{
			// Device type 0 selects the first half of SampleViewArray; any value other than 0 or 1
			// would index past the array and throw IndexOutOfRangeException.
			int deviceTypeColumn = ( int )deviceSetupCtrl.DEVICETYPE;
			int groupLayoutColumn;
			int groupSymLayout;
			// true becomes 1 and false 0, the fourth index of the lookup.
			int addDevAddressVal = Convert.ToInt32( deviceSetupCtrl.AddDeviceAddress );

			if( VerticalBtn.Checked == true )
			{
				// Index 0 is vertical and 1 horizontal; with neither button checked the vertical
				// values are used.
				groupLayoutColumn = 0;
				groupSymLayout = ( int )grLayoutForVertical1.Pattern; ;
			}
			else if( HorizontalBtn.Checked == true )
			{
				groupLayoutColumn = 1;
				groupSymLayout = ( int )grLayoutForHorizontal1.Pattern; ;
			}
			else
			{
				groupLayoutColumn = 0;
				groupSymLayout = ( int )grLayoutForVertical1.Pattern; ;
			}

			// For device type 0 the group-layout controls and their note are hidden; the lookup
			// rows for both group layouts are equal in that half, so the layout does not change
			// the image.
			if( deviceTypeColumn == 0 )
			{
				grLayoutForHorizontal1.VisibleSet = false;
				grLayoutForVertical1.VisibleSet = false;
				GrupLayoutAttentionLabel.Visible = false;
			}
			else
			{
				grLayoutForHorizontal1.VisibleSet = true;
				grLayoutForVertical1.VisibleSet = true;
				GrupLayoutAttentionLabel.Visible = true;
			}

			// 1 when either spacing is at least 0.5, that is not zero for these whole-number
			// controls; e.g. rows 0 and columns 2 give 1, and both 0 give 0.
			int CellSpaceUP2 = Convert.ToInt32( !( ( RawUpDown.Value < 0.5M ) && ( ColumnUpDown.Value < 0.5M ) ) );

			// Index order is device type, orientation, group layout, add-address, spacing; e.g.
			// type 1, horizontal, layout 0, add-address on, no spacing reads
			// SampleViewArray[1,1,0,1,0], which is 17, and that number is passed to
			// SampleImageManager.
			SampleViewlabel.Image = SampleImageManager.GetSampleImage( SampleViewArray[deviceTypeColumn,
				groupLayoutColumn, groupSymLayout, addDevAddressVal, CellSpaceUP2] );

			// The arrow overlay is sized to the image and centred in the label, e.g. a 200x120
			// label and a 160x100 image give Left 20 and Top 10.
			znArrowLabel1.Size = SampleViewlabel.Image.Size;

			znArrowLabel1.Left = ( SampleViewlabel.Width - znArrowLabel1.Width ) / 2;
			znArrowLabel1.Top = ( SampleViewlabel.Height - znArrowLabel1.Height ) / 2;

			// ZNType 0 is used with vertical order and 1 otherwise.
			if( VerticalBtn.Checked == true )
			{
				znArrowLabel1.ZNType = 0;
			}
			else
			{
				znArrowLabel1.ZNType = 1;
			}

			return ( VeldaLorErrMgr.VeldaLorOK );
		}
		/// <summary>
		///	Processing when DeviceSetupCtrl SymbolTextChanged events respond.
		/// </summary>
		private void deviceSetupCtrl_SymbolTextChanged( object sender, System.EventArgs e )
		{
			SetSampleViewByThisSetup();
		}
		/// <summary>
		///	Processing to rewrite a sample diagrammatic drawing when AliaschkBox's Click events happen.
		/// </summary>
		private void AliaschkBox_Click( object sender, System.EventArgs e )
		{
			SetSampleViewByThisSetup();
		}
		/// <summary>
		///	Processing to rewrite a sample diagrammatic drawing when change by the setting of the
		///		operation type of the setting of the device display pattern
		///		and
		///		the setting of the group display
		///		happens.
		/// </summary>
		private void GroupLayoutChange( object sender, System.EventArgs e )
		{
			SetSampleViewByThisSetup();
		}
		/// <summary>
		///	Processing to rewrite a sample diagrammatic drawing when change by the setting of the
		///		operation type of the setting of the distance in the device when acquiring data
		///		happens.
		/// </summary>
		private void CellSpace_ValueChanged( object sender, System.EventArgs e )
		{
			SetSampleViewByThisSetup();
		}
		/// <summary>
		///	When selecting cellRange of aliasCheckBox OnSelectxlscellCloseEvent response.
		/// </summary>
		private void AliaschkBox_OnSelectxlscellClose( System.Windows.Forms.DialogResult result )
		{
			// On OK the text is rebuilt from the check box's book and cell as "book!cell", or just
			// the cell when the book is empty; Abort clears it; any other result leaves it
			// unchanged.
			if( result == System.Windows.Forms.DialogResult.OK )
			{
				AliasTextBox.Text = "";
				if( AliaschkBox.ReplaceRefBook != "" )
				{
					AliasTextBox.Text = AliaschkBox.ReplaceRefBook + "!";
				}
				AliasTextBox.Text = AliasTextBox.Text + AliaschkBox.ReplaceRefCell;
			}
			else if( result == System.Windows.Forms.DialogResult.Abort )
			{
				AliasTextBox.Text = "";
			}
		}

		/// <summary>
		///	It reverts to the state when it closed most recently at the time of dlg open.
		/// </summary>
		///<returns>
		///	Normally return VeldaLor.Util.VeldaLorOK.
		///		When unsuccessful, the process at the time of an error is read, and 
		///		the error information for display is passed to Catch.
		///</returns>
		protected override int RevertPreviousState()
		{
			// An empty string means no saved page, and the current tab is kept.
			String dialogCurrentPageIndex = paramter_table.GetString( ICBProxyStub.DialogCurrentPageIndex );
			if( dialogCurrentPageIndex != "" )
			{
				// The stored value is parsed with int.Parse, so non-numeric text throws
				// FormatException; a value above TabCount returns VeldaLorNG without changing the
				// tab.
				if( tabControl1.TabCount < int.Parse( dialogCurrentPageIndex ) )
				{
					return ( VeldaLorErrMgr.VeldaLorNG );
				}
				tabControl1.SelectedIndex = int.Parse( dialogCurrentPageIndex );
			}
			return ( VeldaLorErrMgr.VeldaLorOK );
		}
		/// <summary>
		///	Close it, when the button to create TriggerSetCtrl new is pressed.
		/// </summary>
		///Parameter(Name):
		///	Name.
		protected override void CloseDialogForCreateNewBtn( string Name )
		{
			// Only forwards to the base form.
			base.CloseDialogForCreateNewBtn( Name );
		}

		#region IVeldaLorDialogInit 롰뀋덉큵덈┣

		///<summary>
		/// Character-string initialization setting method
		///</summary>
		public void InitializeString()
		{
			//========== Dialog title defining===========
			this.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.DeviceMonitor" );
			//========== Control character mass definition ==========
			LayoutSetupgroupBox.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.LayoutSetup" );
			// These strings replace the text loaded from resources in InitializeComponent.
			FuncSetup.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.FucnSetup" );
			InvokeCondSetup.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.InvokeCondSetup" );
			Patternlabel.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.Patern" );
			GrupLayoutAttentionLabel.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.GRLayoutAttenstion" );
			CellSplitExplainlabel.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.CellSplitExplain" );
			Rawlabel.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.Raw" );
			Columnlabel.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.Column" );
			AliaschkBox.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.AliasUse" );
			SampleImgLabel.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.SampleViewTitle" );
			SampleImgExpalinLabel.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.SampleViewExplain" );
			CellClearChkBox.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.CellClear" );
			//==========Defining of control TitleText===========
			cellRangeSelectCtrl.TitleText = RemoteStringManager.GetString( "VeldaLor.Dialog.Controls.CellIndication" );
			// The primary trigger grid is labelled for reading and the secondary for writing,
			// matching the operations set in InitializeControls.
			triggerSetupCtrl1.PrimaryFunctionText = RemoteStringManager.GetString( "VeldaLor.Dialog.ReadTrigger" );
			triggerSetupCtrl1.SecondlyFunctionText = RemoteStringManager.GetString( "VeldaLor.Dialog.WriteTrigger" );
			//==========Defining of control Text===========
			cellRangeSelectCtrl.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.Controls.CellIndication" );
			//==========Others Control Initialization===========
			triggerSetupCtrl1.InitializeString();
		}
		/// <summary>
		/// Control initialization setting method
		/// </summary>
		public void InitializeControls()
		{
			// Tells the cell range control which data key its range is stored under.
			cellRangeSelectCtrl.DataKey = VeldaLor.CommonIF.IOCXBasic.AreaCellRanage;
			//==========Others Control Initialization===========
			SampleViewlabel.Controls.Add( this.znArrowLabel1 );

			// The arrow label was placed in the group box; after it moves into SampleViewlabel its
			// position is turned into an offset from the label's corner by subtracting the label's
			// position.
			znArrowLabel1.Top = znArrowLabel1.Top - SampleViewlabel.Top;
			znArrowLabel1.Left = znArrowLabel1.Left - SampleViewlabel.Left;

			AliaschkBox.OnSelectxlscellClose += new VeldaLor.Dialog.Controls.OnSelectxlscellCloseEvent( AliaschkBox_OnSelectxlscellClose );
			//Initialize the control within TriggerSetupCtrl
			triggerSetupCtrl1.InitializeControls();
			// The trigger control gets this form as its owner after its own controls are
			// initialized.
			triggerSetupCtrl1.SetOwner( this );
			// The primary grid runs a Read operation and the secondary a Write operation, both
			// with action type "OS".
			triggerSetupCtrl1.triggerSetupGridCtrlPrimary.ActionOperation = "Read";
			triggerSetupCtrl1.triggerSetupGridCtrlPrimary.ActionType = "OS";
			triggerSetupCtrl1.triggerSetupGridCtrlSecondly.ActionOperation = "Write";
			triggerSetupCtrl1.triggerSetupGridCtrlSecondly.ActionType = "OS";
			//--------------------------------------
			deviceSetupCtrl.IsShowAddNodeNameChkBox = false;
			// The add-node-name check box is hidden, and the device control is told it serves the
			// device monitor function.
			deviceSetupCtrl.FuncKind = tagFunctionKindEnum.FUNKTIONKIND_DEVICEMONITOR;
		}
		/// <summary>
		/// Property initialization setting method
		/// </summary>
		public void InitializeDataBindings()
		{
		}

		#endregion

		/// <summary>
		///	Processing to disable focus movement by ArrowKeys when ColumnupDown and RowupDown get focus.
		/// </summary>
		private void ColumnAndRowUpDown_Leave( object sender, System.EventArgs e )
		{
			// Reading Value makes NumericUpDown validate any typed text, so the number the user
			// typed is committed and ValueChanged can fire when focus leaves.
			System.Windows.Forms.NumericUpDown Sender = sender as System.Windows.Forms.NumericUpDown;
			Sender.Value = Sender.Value;  // Refresh状態にすると半分は解消される
		}
		/// <summary>
		///	A method different from a present device order at the time of Focus setting.
		/// </summary>
		private void Pattern_Enter( object sender, System.EventArgs e )
		{
			System.Windows.Forms.RadioButton Sender = ( System.Windows.Forms.RadioButton )sender;
			// Only entering an unchecked button marks a pending orientation change for
			// PatternBtn_Click.
			if( Sender.Checked == false )
			{
				m_bPatternChange = true;
			}
		}
		/// <summary>
		/// A sample image is drawn  according to a state of a dialogbox
		/// </summary>
		int[,,,,] SampleViewArray = new int[2, 2, 2, 2, 2] {
                                                               {{
                                                                {{3,4}, {1,2}}, {{3,4}, {1,2}}
                                                                },{
                                                                {{7,8}, {5,6}}, {{7,8}, {5,6}}
                                                                }},
                                                               {{
                                                                {{11,12}, {9,10}}, {{15,16}, {13,14}}
                                                                },{
                                                                {{19,20}, {17,18}}, {{23,24}, {21,22}}
                                                                }}

                                                           };
		/// <summary>
		/// Set by Pattern_Enter and cleared by PatternBtn_Click after each click.
		/// </summary>
		private bool m_bPatternChange = false;

		private APSTLw.Lw lw = new Lw( "PDeviceMonitor" );
	}
}
