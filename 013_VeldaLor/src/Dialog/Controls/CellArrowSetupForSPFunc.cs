/*
 * A WinForms user control that gathers the settings for cell arrows: four cell-range pickers,
 * arrow width, line kind, line style, line color, an option to delete existing arrows, and a
 * horizontal or vertical direction. The constructor builds the layout from resources and then
 * replaces the captions with looked-up strings. Host code reads and writes every choice through
 * the public properties. The kind and style labels hold their chosen enum value as an int in Tag,
 * and the color label holds its color in BackColor. The click handlers open picker dialogs and
 * copy the user's choice back into those labels.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using VeldaLor.UtilStr;
using VeldaLor.Interface;
using VeldaLor.OCXDefine;
using APSTEnv;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// CellArrowSetupForSPFunc の概要の説明です。
	/// </summary>
	public class CellArrowSetupForSPFunc : System.Windows.Forms.UserControl, VeldaLor.Interface.IVeldaLorDialogInit
	{
		private System.Windows.Forms.GroupBox			DataCellGRBox;
		private System.Windows.Forms.GroupBox			ArrowSetupGRBox;
		private System.Windows.Forms.NumericUpDown		WidthUpDown;
		private System.Windows.Forms.Label				ArrowWidthLabel;
		private System.Windows.Forms.Label				LineKindLabel;
		private System.Windows.Forms.Label				LineColorLabel;
		private System.Windows.Forms.Label				LineStyleLabel;
		private System.Windows.Forms.Label				LineKind;
		private System.Windows.Forms.Label				LineColor;
		private System.Windows.Forms.Label				LineStyle;
		private System.Windows.Forms.CheckBox			DelCurCellArrow;
		private CellRangeSelectCtrl enddataselectctrl;
		private CellRangeSelectCtrl startdataselectctrl;
		private CellRangeSelectCtrl arrowdispselectctrl;
		private CellRangeSelectCtrl dataaxisselectctrl;
		private System.Windows.Forms.ColorDialog LineColorDlg;
		private System.Windows.Forms.Label CellArrowExplanationlbl;
		private System.Windows.Forms.Label ArrowDirectionlbl;
		private System.Windows.Forms.RadioButton ArrowDirectionHrdo;
		private System.Windows.Forms.RadioButton ArrowDirectionVrdo;
		private System.Windows.Forms.GroupBox SamplePictureGr;
		private System.Windows.Forms.Label CellIndicationlbl;
		private System.Windows.Forms.PictureBox SamplePicture;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run first, because InitializeString and InitializeControls
		/// write to controls that it creates.
		/// </summary>
		public CellArrowSetupForSPFunc()
		{
			//この呼び出しは Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			//コンポーネントに対して Initialize() 呼び出しの後に初期化する。
			InitializeString();
			// This runs after InitializeString, so the range pickers' titles are already set when
			// they are marked static.
			InitializeControls();
			InitializeDataBindings();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the component container is disposed here; the child controls are released by
			// base.Dispose.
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
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager	resources = new System.Resources.ResourceManager(typeof(CellArrowSetupForSPFunc));
			this.DataCellGRBox = new System.Windows.Forms.GroupBox();
			this.CellIndicationlbl = new System.Windows.Forms.Label();
			this.enddataselectctrl = new CellRangeSelectCtrl();
			this.startdataselectctrl = new CellRangeSelectCtrl();
			this.dataaxisselectctrl = new CellRangeSelectCtrl();
			this.arrowdispselectctrl = new CellRangeSelectCtrl();
			this.ArrowSetupGRBox = new System.Windows.Forms.GroupBox();
			this.ArrowWidthLabel = new System.Windows.Forms.Label();
			this.WidthUpDown = new System.Windows.Forms.NumericUpDown();
			this.LineKindLabel = new System.Windows.Forms.Label();
			this.LineColorLabel = new System.Windows.Forms.Label();
			this.LineStyleLabel = new System.Windows.Forms.Label();
			this.LineStyle = new System.Windows.Forms.Label();
			this.LineColor = new System.Windows.Forms.Label();
			this.LineKind = new System.Windows.Forms.Label();
			this.DelCurCellArrow = new System.Windows.Forms.CheckBox();
			this.LineColorDlg = new System.Windows.Forms.ColorDialog();
			this.SamplePicture = new System.Windows.Forms.PictureBox();
			this.CellArrowExplanationlbl = new System.Windows.Forms.Label();
			this.ArrowDirectionlbl = new System.Windows.Forms.Label();
			this.ArrowDirectionHrdo = new System.Windows.Forms.RadioButton();
			this.ArrowDirectionVrdo = new System.Windows.Forms.RadioButton();
			this.SamplePictureGr = new System.Windows.Forms.GroupBox();
			this.DataCellGRBox.SuspendLayout();
			this.ArrowSetupGRBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.WidthUpDown)).BeginInit();
			this.SamplePictureGr.SuspendLayout();
			this.SuspendLayout();
			// 
			// DataCellGRBox
			// 
			((System.Windows.Forms.Control)(this.DataCellGRBox)).AccessibleDescription = resources.GetString("DataCellGRBox.AccessibleDescription");
			((System.Windows.Forms.Control)(this.DataCellGRBox)).AccessibleName = resources.GetString("DataCellGRBox.AccessibleName");
			((System.Windows.Forms.Control)(this.DataCellGRBox)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DataCellGRBox.Anchor")));
			((System.Windows.Forms.Control)(this.DataCellGRBox)).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DataCellGRBox.BackgroundImage")));
			((System.Windows.Forms.Control)(this.DataCellGRBox)).Controls.Add(this.CellIndicationlbl);
			((System.Windows.Forms.Control)(this.DataCellGRBox)).Controls.Add(this.enddataselectctrl);
			((System.Windows.Forms.Control)(this.DataCellGRBox)).Controls.Add(this.startdataselectctrl);
			((System.Windows.Forms.Control)(this.DataCellGRBox)).Controls.Add(this.dataaxisselectctrl);
			((System.Windows.Forms.Control)(this.DataCellGRBox)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DataCellGRBox.Dock")));
			((System.Windows.Forms.Control)(this.DataCellGRBox)).Enabled = ((bool)(resources.GetObject("DataCellGRBox.Enabled")));
			((System.Windows.Forms.Control)(this.DataCellGRBox)).Font = ((System.Drawing.Font)(resources.GetObject("DataCellGRBox.Font")));
			((System.Windows.Forms.Control)(this.DataCellGRBox)).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DataCellGRBox.ImeMode")));
			((System.Windows.Forms.Control)(this.DataCellGRBox)).Location = ((System.Drawing.Point)(resources.GetObject("DataCellGRBox.Location")));
			((System.Windows.Forms.Control)(this.DataCellGRBox)).Name = "DataCellGRBox";
			((System.Windows.Forms.Control)(this.DataCellGRBox)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DataCellGRBox.RightToLeft")));
			((System.Windows.Forms.Control)(this.DataCellGRBox)).Size = ((System.Drawing.Size)(resources.GetObject("DataCellGRBox.Size")));
			((System.Windows.Forms.Control)(this.DataCellGRBox)).TabIndex = ((int)(resources.GetObject("DataCellGRBox.TabIndex")));
			this.DataCellGRBox.TabStop = false;
			((System.Windows.Forms.Control)(this.DataCellGRBox)).Text = resources.GetString("DataCellGRBox.Text");
			((System.Windows.Forms.Control)(this.DataCellGRBox)).Visible = ((bool)(resources.GetObject("DataCellGRBox.Visible")));
			// 
			// CellIndicationlbl
			// 
			((System.Windows.Forms.Control)(this.CellIndicationlbl)).AccessibleDescription = resources.GetString("CellIndicationlbl.AccessibleDescription");
			((System.Windows.Forms.Control)(this.CellIndicationlbl)).AccessibleName = resources.GetString("CellIndicationlbl.AccessibleName");
			((System.Windows.Forms.Control)(this.CellIndicationlbl)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CellIndicationlbl.Anchor")));
			this.CellIndicationlbl.AutoSize = ((bool)(resources.GetObject("CellIndicationlbl.AutoSize")));
			((System.Windows.Forms.Control)(this.CellIndicationlbl)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CellIndicationlbl.Dock")));
			((System.Windows.Forms.Control)(this.CellIndicationlbl)).Enabled = ((bool)(resources.GetObject("CellIndicationlbl.Enabled")));
			((System.Windows.Forms.Control)(this.CellIndicationlbl)).Font = ((System.Drawing.Font)(resources.GetObject("CellIndicationlbl.Font")));
			this.CellIndicationlbl.Image = ((System.Drawing.Image)(resources.GetObject("CellIndicationlbl.Image")));
			this.CellIndicationlbl.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellIndicationlbl.ImageAlign")));
			this.CellIndicationlbl.ImageIndex = ((int)(resources.GetObject("CellIndicationlbl.ImageIndex")));
			this.CellIndicationlbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CellIndicationlbl.ImeMode")));
			((System.Windows.Forms.Control)(this.CellIndicationlbl)).Location = ((System.Drawing.Point)(resources.GetObject("CellIndicationlbl.Location")));
			((System.Windows.Forms.Control)(this.CellIndicationlbl)).Name = "CellIndicationlbl";
			((System.Windows.Forms.Control)(this.CellIndicationlbl)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CellIndicationlbl.RightToLeft")));
			((System.Windows.Forms.Control)(this.CellIndicationlbl)).Size = ((System.Drawing.Size)(resources.GetObject("CellIndicationlbl.Size")));
			((System.Windows.Forms.Control)(this.CellIndicationlbl)).TabIndex = ((int)(resources.GetObject("CellIndicationlbl.TabIndex")));
			((System.Windows.Forms.Control)(this.CellIndicationlbl)).Text = resources.GetString("CellIndicationlbl.Text");
			this.CellIndicationlbl.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellIndicationlbl.TextAlign")));
			((System.Windows.Forms.Control)(this.CellIndicationlbl)).Visible = ((bool)(resources.GetObject("CellIndicationlbl.Visible")));
			// 
			// enddataselectctrl
			// 
			((System.Windows.Forms.Control)(this.enddataselectctrl)).AccessibleDescription = resources.GetString("enddataselectctrl.AccessibleDescription");
			((System.Windows.Forms.Control)(this.enddataselectctrl)).AccessibleName = resources.GetString("enddataselectctrl.AccessibleName");
			((System.Windows.Forms.Control)(this.enddataselectctrl)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("enddataselectctrl.Anchor")));
			((System.Windows.Forms.ScrollableControl)(this.enddataselectctrl)).AutoScroll = ((bool)(resources.GetObject("enddataselectctrl.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)(this.enddataselectctrl)).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("enddataselectctrl.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)(this.enddataselectctrl)).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("enddataselectctrl.AutoScrollMinSize")));
			((System.Windows.Forms.Control)(this.enddataselectctrl)).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("enddataselectctrl.BackgroundImage")));
			this.enddataselectctrl.DataKey = null;
			this.enddataselectctrl.DialogCloseWhenCellSelecting = true;
			((System.Windows.Forms.Control)(this.enddataselectctrl)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("enddataselectctrl.Dock")));
			((System.Windows.Forms.Control)(this.enddataselectctrl)).Enabled = ((bool)(resources.GetObject("enddataselectctrl.Enabled")));
			((System.Windows.Forms.Control)(this.enddataselectctrl)).Font = ((System.Drawing.Font)(resources.GetObject("enddataselectctrl.Font")));
			((System.Windows.Forms.Control)(this.enddataselectctrl)).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("enddataselectctrl.ImeMode")));
			this.enddataselectctrl.IsStaticTitleText = false;
			((System.Windows.Forms.Control)(this.enddataselectctrl)).Location = ((System.Drawing.Point)(resources.GetObject("enddataselectctrl.Location")));
			((System.Windows.Forms.Control)(this.enddataselectctrl)).Name = "enddataselectctrl";
			((System.Windows.Forms.Control)(this.enddataselectctrl)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("enddataselectctrl.RightToLeft")));
			((System.Windows.Forms.Control)(this.enddataselectctrl)).Size = ((System.Drawing.Size)(resources.GetObject("enddataselectctrl.Size")));
			((System.Windows.Forms.Control)(this.enddataselectctrl)).TabIndex = ((int)(resources.GetObject("enddataselectctrl.TabIndex")));
			this.enddataselectctrl.TitleBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.enddataselectctrl.TitleColor = System.Drawing.SystemColors.ControlText;
			((System.Windows.Forms.Control)(this.enddataselectctrl)).Visible = ((bool)(resources.GetObject("enddataselectctrl.Visible")));
			// 
			// startdataselectctrl
			// 
			((System.Windows.Forms.Control)(this.startdataselectctrl)).AccessibleDescription = resources.GetString("startdataselectctrl.AccessibleDescription");
			((System.Windows.Forms.Control)(this.startdataselectctrl)).AccessibleName = resources.GetString("startdataselectctrl.AccessibleName");
			((System.Windows.Forms.Control)(this.startdataselectctrl)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("startdataselectctrl.Anchor")));
			((System.Windows.Forms.ScrollableControl)(this.startdataselectctrl)).AutoScroll = ((bool)(resources.GetObject("startdataselectctrl.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)(this.startdataselectctrl)).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("startdataselectctrl.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)(this.startdataselectctrl)).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("startdataselectctrl.AutoScrollMinSize")));
			((System.Windows.Forms.Control)(this.startdataselectctrl)).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("startdataselectctrl.BackgroundImage")));
			this.startdataselectctrl.DataKey = null;
			this.startdataselectctrl.DialogCloseWhenCellSelecting = true;
			((System.Windows.Forms.Control)(this.startdataselectctrl)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("startdataselectctrl.Dock")));
			((System.Windows.Forms.Control)(this.startdataselectctrl)).Enabled = ((bool)(resources.GetObject("startdataselectctrl.Enabled")));
			((System.Windows.Forms.Control)(this.startdataselectctrl)).Font = ((System.Drawing.Font)(resources.GetObject("startdataselectctrl.Font")));
			((System.Windows.Forms.Control)(this.startdataselectctrl)).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("startdataselectctrl.ImeMode")));
			this.startdataselectctrl.IsStaticTitleText = false;
			((System.Windows.Forms.Control)(this.startdataselectctrl)).Location = ((System.Drawing.Point)(resources.GetObject("startdataselectctrl.Location")));
			((System.Windows.Forms.Control)(this.startdataselectctrl)).Name = "startdataselectctrl";
			((System.Windows.Forms.Control)(this.startdataselectctrl)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("startdataselectctrl.RightToLeft")));
			((System.Windows.Forms.Control)(this.startdataselectctrl)).Size = ((System.Drawing.Size)(resources.GetObject("startdataselectctrl.Size")));
			((System.Windows.Forms.Control)(this.startdataselectctrl)).TabIndex = ((int)(resources.GetObject("startdataselectctrl.TabIndex")));
			this.startdataselectctrl.TitleBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.startdataselectctrl.TitleColor = System.Drawing.SystemColors.ControlText;
			this.startdataselectctrl.TitleText = "対象セル範囲";
			((System.Windows.Forms.Control)(this.startdataselectctrl)).Visible = ((bool)(resources.GetObject("startdataselectctrl.Visible")));
			// 
			// dataaxisselectctrl
			// 
			((System.Windows.Forms.Control)(this.dataaxisselectctrl)).AccessibleDescription = resources.GetString("dataaxisselectctrl.AccessibleDescription");
			((System.Windows.Forms.Control)(this.dataaxisselectctrl)).AccessibleName = resources.GetString("dataaxisselectctrl.AccessibleName");
			((System.Windows.Forms.Control)(this.dataaxisselectctrl)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dataaxisselectctrl.Anchor")));
			((System.Windows.Forms.ScrollableControl)(this.dataaxisselectctrl)).AutoScroll = ((bool)(resources.GetObject("dataaxisselectctrl.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)(this.dataaxisselectctrl)).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("dataaxisselectctrl.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)(this.dataaxisselectctrl)).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("dataaxisselectctrl.AutoScrollMinSize")));
			((System.Windows.Forms.Control)(this.dataaxisselectctrl)).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dataaxisselectctrl.BackgroundImage")));
			this.dataaxisselectctrl.DataKey = null;
			this.dataaxisselectctrl.DialogCloseWhenCellSelecting = true;
			((System.Windows.Forms.Control)(this.dataaxisselectctrl)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dataaxisselectctrl.Dock")));
			((System.Windows.Forms.Control)(this.dataaxisselectctrl)).Enabled = ((bool)(resources.GetObject("dataaxisselectctrl.Enabled")));
			((System.Windows.Forms.Control)(this.dataaxisselectctrl)).Font = ((System.Drawing.Font)(resources.GetObject("dataaxisselectctrl.Font")));
			((System.Windows.Forms.Control)(this.dataaxisselectctrl)).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dataaxisselectctrl.ImeMode")));
			this.dataaxisselectctrl.IsStaticTitleText = false;
			((System.Windows.Forms.Control)(this.dataaxisselectctrl)).Location = ((System.Drawing.Point)(resources.GetObject("dataaxisselectctrl.Location")));
			((System.Windows.Forms.Control)(this.dataaxisselectctrl)).Name = "dataaxisselectctrl";
			((System.Windows.Forms.Control)(this.dataaxisselectctrl)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dataaxisselectctrl.RightToLeft")));
			((System.Windows.Forms.Control)(this.dataaxisselectctrl)).Size = ((System.Drawing.Size)(resources.GetObject("dataaxisselectctrl.Size")));
			((System.Windows.Forms.Control)(this.dataaxisselectctrl)).TabIndex = ((int)(resources.GetObject("dataaxisselectctrl.TabIndex")));
			this.dataaxisselectctrl.TitleBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.dataaxisselectctrl.TitleColor = System.Drawing.SystemColors.ControlText;
			this.dataaxisselectctrl.TitleText = "対象セル範囲";
			((System.Windows.Forms.Control)(this.dataaxisselectctrl)).Visible = ((bool)(resources.GetObject("dataaxisselectctrl.Visible")));
			// 
			// arrowdispselectctrl
			// 
			((System.Windows.Forms.Control)(this.arrowdispselectctrl)).AccessibleDescription = resources.GetString("arrowdispselectctrl.AccessibleDescription");
			((System.Windows.Forms.Control)(this.arrowdispselectctrl)).AccessibleName = resources.GetString("arrowdispselectctrl.AccessibleName");
			((System.Windows.Forms.Control)(this.arrowdispselectctrl)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("arrowdispselectctrl.Anchor")));
			((System.Windows.Forms.ScrollableControl)(this.arrowdispselectctrl)).AutoScroll = ((bool)(resources.GetObject("arrowdispselectctrl.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)(this.arrowdispselectctrl)).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("arrowdispselectctrl.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)(this.arrowdispselectctrl)).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("arrowdispselectctrl.AutoScrollMinSize")));
			((System.Windows.Forms.Control)(this.arrowdispselectctrl)).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("arrowdispselectctrl.BackgroundImage")));
			this.arrowdispselectctrl.DataKey = null;
			this.arrowdispselectctrl.DialogCloseWhenCellSelecting = true;
			((System.Windows.Forms.Control)(this.arrowdispselectctrl)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("arrowdispselectctrl.Dock")));
			((System.Windows.Forms.Control)(this.arrowdispselectctrl)).Enabled = ((bool)(resources.GetObject("arrowdispselectctrl.Enabled")));
			((System.Windows.Forms.Control)(this.arrowdispselectctrl)).Font = ((System.Drawing.Font)(resources.GetObject("arrowdispselectctrl.Font")));
			((System.Windows.Forms.Control)(this.arrowdispselectctrl)).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("arrowdispselectctrl.ImeMode")));
			this.arrowdispselectctrl.IsStaticTitleText = false;
			((System.Windows.Forms.Control)(this.arrowdispselectctrl)).Location = ((System.Drawing.Point)(resources.GetObject("arrowdispselectctrl.Location")));
			((System.Windows.Forms.Control)(this.arrowdispselectctrl)).Name = "arrowdispselectctrl";
			((System.Windows.Forms.Control)(this.arrowdispselectctrl)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("arrowdispselectctrl.RightToLeft")));
			((System.Windows.Forms.Control)(this.arrowdispselectctrl)).Size = ((System.Drawing.Size)(resources.GetObject("arrowdispselectctrl.Size")));
			((System.Windows.Forms.Control)(this.arrowdispselectctrl)).TabIndex = ((int)(resources.GetObject("arrowdispselectctrl.TabIndex")));
			this.arrowdispselectctrl.TitleBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.arrowdispselectctrl.TitleColor = System.Drawing.SystemColors.ControlText;
			this.arrowdispselectctrl.TitleText = "対象セル範囲";
			((System.Windows.Forms.Control)(this.arrowdispselectctrl)).Visible = ((bool)(resources.GetObject("arrowdispselectctrl.Visible")));
			// 
			// ArrowSetupGRBox
			// 
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).AccessibleDescription = resources.GetString("ArrowSetupGRBox.AccessibleDescription");
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).AccessibleName = resources.GetString("ArrowSetupGRBox.AccessibleName");
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ArrowSetupGRBox.Anchor")));
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ArrowSetupGRBox.BackgroundImage")));
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).Controls.Add(this.ArrowWidthLabel);
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).Controls.Add(this.WidthUpDown);
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).Controls.Add(this.LineKindLabel);
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).Controls.Add(this.LineColorLabel);
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).Controls.Add(this.LineStyleLabel);
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).Controls.Add(this.LineStyle);
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).Controls.Add(this.LineColor);
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).Controls.Add(this.LineKind);
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ArrowSetupGRBox.Dock")));
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).Enabled = ((bool)(resources.GetObject("ArrowSetupGRBox.Enabled")));
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).Font = ((System.Drawing.Font)(resources.GetObject("ArrowSetupGRBox.Font")));
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ArrowSetupGRBox.ImeMode")));
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).Location = ((System.Drawing.Point)(resources.GetObject("ArrowSetupGRBox.Location")));
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).Name = "ArrowSetupGRBox";
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ArrowSetupGRBox.RightToLeft")));
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).Size = ((System.Drawing.Size)(resources.GetObject("ArrowSetupGRBox.Size")));
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).TabIndex = ((int)(resources.GetObject("ArrowSetupGRBox.TabIndex")));
			this.ArrowSetupGRBox.TabStop = false;
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).Text = resources.GetString("ArrowSetupGRBox.Text");
			((System.Windows.Forms.Control)(this.ArrowSetupGRBox)).Visible = ((bool)(resources.GetObject("ArrowSetupGRBox.Visible")));
			// 
			// ArrowWidthLabel
			// 
			((System.Windows.Forms.Control)(this.ArrowWidthLabel)).AccessibleDescription = resources.GetString("ArrowWidthLabel.AccessibleDescription");
			((System.Windows.Forms.Control)(this.ArrowWidthLabel)).AccessibleName = resources.GetString("ArrowWidthLabel.AccessibleName");
			((System.Windows.Forms.Control)(this.ArrowWidthLabel)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ArrowWidthLabel.Anchor")));
			this.ArrowWidthLabel.AutoSize = ((bool)(resources.GetObject("ArrowWidthLabel.AutoSize")));
			((System.Windows.Forms.Control)(this.ArrowWidthLabel)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ArrowWidthLabel.Dock")));
			((System.Windows.Forms.Control)(this.ArrowWidthLabel)).Enabled = ((bool)(resources.GetObject("ArrowWidthLabel.Enabled")));
			((System.Windows.Forms.Control)(this.ArrowWidthLabel)).Font = ((System.Drawing.Font)(resources.GetObject("ArrowWidthLabel.Font")));
			this.ArrowWidthLabel.Image = ((System.Drawing.Image)(resources.GetObject("ArrowWidthLabel.Image")));
			this.ArrowWidthLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ArrowWidthLabel.ImageAlign")));
			this.ArrowWidthLabel.ImageIndex = ((int)(resources.GetObject("ArrowWidthLabel.ImageIndex")));
			this.ArrowWidthLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ArrowWidthLabel.ImeMode")));
			((System.Windows.Forms.Control)(this.ArrowWidthLabel)).Location = ((System.Drawing.Point)(resources.GetObject("ArrowWidthLabel.Location")));
			((System.Windows.Forms.Control)(this.ArrowWidthLabel)).Name = "ArrowWidthLabel";
			((System.Windows.Forms.Control)(this.ArrowWidthLabel)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ArrowWidthLabel.RightToLeft")));
			((System.Windows.Forms.Control)(this.ArrowWidthLabel)).Size = ((System.Drawing.Size)(resources.GetObject("ArrowWidthLabel.Size")));
			((System.Windows.Forms.Control)(this.ArrowWidthLabel)).TabIndex = ((int)(resources.GetObject("ArrowWidthLabel.TabIndex")));
			((System.Windows.Forms.Control)(this.ArrowWidthLabel)).Text = resources.GetString("ArrowWidthLabel.Text");
			this.ArrowWidthLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ArrowWidthLabel.TextAlign")));
			((System.Windows.Forms.Control)(this.ArrowWidthLabel)).Visible = ((bool)(resources.GetObject("ArrowWidthLabel.Visible")));
			// 
			// WidthUpDown
			// 
			((System.Windows.Forms.Control)(this.WidthUpDown)).AccessibleDescription = resources.GetString("WidthUpDown.AccessibleDescription");
			((System.Windows.Forms.Control)(this.WidthUpDown)).AccessibleName = resources.GetString("WidthUpDown.AccessibleName");
			((System.Windows.Forms.Control)(this.WidthUpDown)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("WidthUpDown.Anchor")));
			this.WidthUpDown.DecimalPlaces = 2;
			((System.Windows.Forms.Control)(this.WidthUpDown)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("WidthUpDown.Dock")));
			((System.Windows.Forms.Control)(this.WidthUpDown)).Enabled = ((bool)(resources.GetObject("WidthUpDown.Enabled")));
			((System.Windows.Forms.Control)(this.WidthUpDown)).Font = ((System.Drawing.Font)(resources.GetObject("WidthUpDown.Font")));
			((System.Windows.Forms.Control)(this.WidthUpDown)).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("WidthUpDown.ImeMode")));
			this.WidthUpDown.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
			((System.Windows.Forms.Control)(this.WidthUpDown)).Location = ((System.Drawing.Point)(resources.GetObject("WidthUpDown.Location")));
			this.WidthUpDown.Maximum = new decimal(new int[] { 1584, 0, 0, 0 });
			((System.Windows.Forms.Control)(this.WidthUpDown)).Name = "WidthUpDown";
			((System.Windows.Forms.Control)(this.WidthUpDown)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("WidthUpDown.RightToLeft")));
			((System.Windows.Forms.Control)(this.WidthUpDown)).Size = ((System.Drawing.Size)(resources.GetObject("WidthUpDown.Size")));
			((System.Windows.Forms.Control)(this.WidthUpDown)).TabIndex = ((int)(resources.GetObject("WidthUpDown.TabIndex")));
			this.WidthUpDown.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("WidthUpDown.TextAlign")));
			this.WidthUpDown.ThousandsSeparator = ((bool)(resources.GetObject("WidthUpDown.ThousandsSeparator")));
			this.WidthUpDown.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("WidthUpDown.UpDownAlign")));
			((System.Windows.Forms.Control)(this.WidthUpDown)).Visible = ((bool)(resources.GetObject("WidthUpDown.Visible")));
			((System.Windows.Forms.Control)(this.WidthUpDown)).Leave += new System.EventHandler(WidthUpDown_Leave);
			// 
			// LineKindLabel
			// 
			((System.Windows.Forms.Control)(this.LineKindLabel)).AccessibleDescription = resources.GetString("LineKindLabel.AccessibleDescription");
			((System.Windows.Forms.Control)(this.LineKindLabel)).AccessibleName = resources.GetString("LineKindLabel.AccessibleName");
			((System.Windows.Forms.Control)(this.LineKindLabel)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LineKindLabel.Anchor")));
			this.LineKindLabel.AutoSize = ((bool)(resources.GetObject("LineKindLabel.AutoSize")));
			((System.Windows.Forms.Control)(this.LineKindLabel)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LineKindLabel.Dock")));
			((System.Windows.Forms.Control)(this.LineKindLabel)).Enabled = ((bool)(resources.GetObject("LineKindLabel.Enabled")));
			((System.Windows.Forms.Control)(this.LineKindLabel)).Font = ((System.Drawing.Font)(resources.GetObject("LineKindLabel.Font")));
			this.LineKindLabel.Image = ((System.Drawing.Image)(resources.GetObject("LineKindLabel.Image")));
			this.LineKindLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LineKindLabel.ImageAlign")));
			this.LineKindLabel.ImageIndex = ((int)(resources.GetObject("LineKindLabel.ImageIndex")));
			this.LineKindLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LineKindLabel.ImeMode")));
			((System.Windows.Forms.Control)(this.LineKindLabel)).Location = ((System.Drawing.Point)(resources.GetObject("LineKindLabel.Location")));
			((System.Windows.Forms.Control)(this.LineKindLabel)).Name = "LineKindLabel";
			((System.Windows.Forms.Control)(this.LineKindLabel)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LineKindLabel.RightToLeft")));
			((System.Windows.Forms.Control)(this.LineKindLabel)).Size = ((System.Drawing.Size)(resources.GetObject("LineKindLabel.Size")));
			((System.Windows.Forms.Control)(this.LineKindLabel)).TabIndex = ((int)(resources.GetObject("LineKindLabel.TabIndex")));
			((System.Windows.Forms.Control)(this.LineKindLabel)).Text = resources.GetString("LineKindLabel.Text");
			this.LineKindLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LineKindLabel.TextAlign")));
			((System.Windows.Forms.Control)(this.LineKindLabel)).Visible = ((bool)(resources.GetObject("LineKindLabel.Visible")));
			// 
			// LineColorLabel
			// 
			((System.Windows.Forms.Control)(this.LineColorLabel)).AccessibleDescription = resources.GetString("LineColorLabel.AccessibleDescription");
			((System.Windows.Forms.Control)(this.LineColorLabel)).AccessibleName = resources.GetString("LineColorLabel.AccessibleName");
			((System.Windows.Forms.Control)(this.LineColorLabel)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LineColorLabel.Anchor")));
			this.LineColorLabel.AutoSize = ((bool)(resources.GetObject("LineColorLabel.AutoSize")));
			((System.Windows.Forms.Control)(this.LineColorLabel)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LineColorLabel.Dock")));
			((System.Windows.Forms.Control)(this.LineColorLabel)).Enabled = ((bool)(resources.GetObject("LineColorLabel.Enabled")));
			((System.Windows.Forms.Control)(this.LineColorLabel)).Font = ((System.Drawing.Font)(resources.GetObject("LineColorLabel.Font")));
			this.LineColorLabel.Image = ((System.Drawing.Image)(resources.GetObject("LineColorLabel.Image")));
			this.LineColorLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LineColorLabel.ImageAlign")));
			this.LineColorLabel.ImageIndex = ((int)(resources.GetObject("LineColorLabel.ImageIndex")));
			this.LineColorLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LineColorLabel.ImeMode")));
			((System.Windows.Forms.Control)(this.LineColorLabel)).Location = ((System.Drawing.Point)(resources.GetObject("LineColorLabel.Location")));
			((System.Windows.Forms.Control)(this.LineColorLabel)).Name = "LineColorLabel";
			((System.Windows.Forms.Control)(this.LineColorLabel)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LineColorLabel.RightToLeft")));
			((System.Windows.Forms.Control)(this.LineColorLabel)).Size = ((System.Drawing.Size)(resources.GetObject("LineColorLabel.Size")));
			((System.Windows.Forms.Control)(this.LineColorLabel)).TabIndex = ((int)(resources.GetObject("LineColorLabel.TabIndex")));
			((System.Windows.Forms.Control)(this.LineColorLabel)).Text = resources.GetString("LineColorLabel.Text");
			this.LineColorLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LineColorLabel.TextAlign")));
			((System.Windows.Forms.Control)(this.LineColorLabel)).Visible = ((bool)(resources.GetObject("LineColorLabel.Visible")));
			// 
			// LineStyleLabel
			// 
			((System.Windows.Forms.Control)(this.LineStyleLabel)).AccessibleDescription = resources.GetString("LineStyleLabel.AccessibleDescription");
			((System.Windows.Forms.Control)(this.LineStyleLabel)).AccessibleName = resources.GetString("LineStyleLabel.AccessibleName");
			((System.Windows.Forms.Control)(this.LineStyleLabel)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LineStyleLabel.Anchor")));
			this.LineStyleLabel.AutoSize = ((bool)(resources.GetObject("LineStyleLabel.AutoSize")));
			((System.Windows.Forms.Control)(this.LineStyleLabel)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LineStyleLabel.Dock")));
			((System.Windows.Forms.Control)(this.LineStyleLabel)).Enabled = ((bool)(resources.GetObject("LineStyleLabel.Enabled")));
			((System.Windows.Forms.Control)(this.LineStyleLabel)).Font = ((System.Drawing.Font)(resources.GetObject("LineStyleLabel.Font")));
			this.LineStyleLabel.Image = ((System.Drawing.Image)(resources.GetObject("LineStyleLabel.Image")));
			this.LineStyleLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LineStyleLabel.ImageAlign")));
			this.LineStyleLabel.ImageIndex = ((int)(resources.GetObject("LineStyleLabel.ImageIndex")));
			this.LineStyleLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LineStyleLabel.ImeMode")));
			((System.Windows.Forms.Control)(this.LineStyleLabel)).Location = ((System.Drawing.Point)(resources.GetObject("LineStyleLabel.Location")));
			((System.Windows.Forms.Control)(this.LineStyleLabel)).Name = "LineStyleLabel";
			((System.Windows.Forms.Control)(this.LineStyleLabel)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LineStyleLabel.RightToLeft")));
			((System.Windows.Forms.Control)(this.LineStyleLabel)).Size = ((System.Drawing.Size)(resources.GetObject("LineStyleLabel.Size")));
			((System.Windows.Forms.Control)(this.LineStyleLabel)).TabIndex = ((int)(resources.GetObject("LineStyleLabel.TabIndex")));
			((System.Windows.Forms.Control)(this.LineStyleLabel)).Text = resources.GetString("LineStyleLabel.Text");
			this.LineStyleLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LineStyleLabel.TextAlign")));
			((System.Windows.Forms.Control)(this.LineStyleLabel)).Visible = ((bool)(resources.GetObject("LineStyleLabel.Visible")));
			// 
			// LineStyle
			// 
			((System.Windows.Forms.Control)(this.LineStyle)).AccessibleDescription = resources.GetString("LineStyle.AccessibleDescription");
			((System.Windows.Forms.Control)(this.LineStyle)).AccessibleName = resources.GetString("LineStyle.AccessibleName");
			((System.Windows.Forms.Control)(this.LineStyle)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LineStyle.Anchor")));
			this.LineStyle.AutoSize = ((bool)(resources.GetObject("LineStyle.AutoSize")));
			((System.Windows.Forms.Control)(this.LineStyle)).BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.LineStyle.BorderStyle = ((System.Windows.Forms.BorderStyle)(resources.GetObject("LineStyle.BorderStyle")));
			((System.Windows.Forms.Control)(this.LineStyle)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LineStyle.Dock")));
			((System.Windows.Forms.Control)(this.LineStyle)).Enabled = ((bool)(resources.GetObject("LineStyle.Enabled")));
			((System.Windows.Forms.Control)(this.LineStyle)).Font = ((System.Drawing.Font)(resources.GetObject("LineStyle.Font")));
			this.LineStyle.Image = ((System.Drawing.Image)(resources.GetObject("LineStyle.Image")));
			this.LineStyle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LineStyle.ImageAlign")));
			this.LineStyle.ImageIndex = ((int)(resources.GetObject("LineStyle.ImageIndex")));
			this.LineStyle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LineStyle.ImeMode")));
			((System.Windows.Forms.Control)(this.LineStyle)).Location = ((System.Drawing.Point)(resources.GetObject("LineStyle.Location")));
			((System.Windows.Forms.Control)(this.LineStyle)).Name = "LineStyle";
			((System.Windows.Forms.Control)(this.LineStyle)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LineStyle.RightToLeft")));
			((System.Windows.Forms.Control)(this.LineStyle)).Size = ((System.Drawing.Size)(resources.GetObject("LineStyle.Size")));
			((System.Windows.Forms.Control)(this.LineStyle)).TabIndex = ((int)(resources.GetObject("LineStyle.TabIndex")));
			((System.Windows.Forms.Control)(this.LineStyle)).Text = resources.GetString("LineStyle.Text");
			this.LineStyle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LineStyle.TextAlign")));
			((System.Windows.Forms.Control)(this.LineStyle)).Visible = ((bool)(resources.GetObject("LineStyle.Visible")));
			((System.Windows.Forms.Control)(this.LineStyle)).Click += new System.EventHandler(LineStyle_Click);
			// 
			// LineColor
			// 
			((System.Windows.Forms.Control)(this.LineColor)).AccessibleDescription = resources.GetString("LineColor.AccessibleDescription");
			((System.Windows.Forms.Control)(this.LineColor)).AccessibleName = resources.GetString("LineColor.AccessibleName");
			((System.Windows.Forms.Control)(this.LineColor)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LineColor.Anchor")));
			this.LineColor.AutoSize = ((bool)(resources.GetObject("LineColor.AutoSize")));
			((System.Windows.Forms.Control)(this.LineColor)).BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.LineColor.BorderStyle = ((System.Windows.Forms.BorderStyle)(resources.GetObject("LineColor.BorderStyle")));
			((System.Windows.Forms.Control)(this.LineColor)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LineColor.Dock")));
			((System.Windows.Forms.Control)(this.LineColor)).Enabled = ((bool)(resources.GetObject("LineColor.Enabled")));
			((System.Windows.Forms.Control)(this.LineColor)).Font = ((System.Drawing.Font)(resources.GetObject("LineColor.Font")));
			this.LineColor.Image = ((System.Drawing.Image)(resources.GetObject("LineColor.Image")));
			this.LineColor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LineColor.ImageAlign")));
			this.LineColor.ImageIndex = ((int)(resources.GetObject("LineColor.ImageIndex")));
			this.LineColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LineColor.ImeMode")));
			((System.Windows.Forms.Control)(this.LineColor)).Location = ((System.Drawing.Point)(resources.GetObject("LineColor.Location")));
			((System.Windows.Forms.Control)(this.LineColor)).Name = "LineColor";
			((System.Windows.Forms.Control)(this.LineColor)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LineColor.RightToLeft")));
			((System.Windows.Forms.Control)(this.LineColor)).Size = ((System.Drawing.Size)(resources.GetObject("LineColor.Size")));
			((System.Windows.Forms.Control)(this.LineColor)).TabIndex = ((int)(resources.GetObject("LineColor.TabIndex")));
			((System.Windows.Forms.Control)(this.LineColor)).Text = resources.GetString("LineColor.Text");
			this.LineColor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LineColor.TextAlign")));
			((System.Windows.Forms.Control)(this.LineColor)).Visible = ((bool)(resources.GetObject("LineColor.Visible")));
			((System.Windows.Forms.Control)(this.LineColor)).Click += new System.EventHandler(LineColor_Click);
			// 
			// LineKind
			// 
			((System.Windows.Forms.Control)(this.LineKind)).AccessibleDescription = resources.GetString("LineKind.AccessibleDescription");
			((System.Windows.Forms.Control)(this.LineKind)).AccessibleName = resources.GetString("LineKind.AccessibleName");
			((System.Windows.Forms.Control)(this.LineKind)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LineKind.Anchor")));
			this.LineKind.AutoSize = ((bool)(resources.GetObject("LineKind.AutoSize")));
			((System.Windows.Forms.Control)(this.LineKind)).BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.LineKind.BorderStyle = ((System.Windows.Forms.BorderStyle)(resources.GetObject("LineKind.BorderStyle")));
			((System.Windows.Forms.Control)(this.LineKind)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LineKind.Dock")));
			((System.Windows.Forms.Control)(this.LineKind)).Enabled = ((bool)(resources.GetObject("LineKind.Enabled")));
			((System.Windows.Forms.Control)(this.LineKind)).Font = ((System.Drawing.Font)(resources.GetObject("LineKind.Font")));
			this.LineKind.Image = ((System.Drawing.Image)(resources.GetObject("LineKind.Image")));
			this.LineKind.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LineKind.ImageAlign")));
			this.LineKind.ImageIndex = ((int)(resources.GetObject("LineKind.ImageIndex")));
			this.LineKind.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LineKind.ImeMode")));
			((System.Windows.Forms.Control)(this.LineKind)).Location = ((System.Drawing.Point)(resources.GetObject("LineKind.Location")));
			((System.Windows.Forms.Control)(this.LineKind)).Name = "LineKind";
			((System.Windows.Forms.Control)(this.LineKind)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LineKind.RightToLeft")));
			((System.Windows.Forms.Control)(this.LineKind)).Size = ((System.Drawing.Size)(resources.GetObject("LineKind.Size")));
			((System.Windows.Forms.Control)(this.LineKind)).TabIndex = ((int)(resources.GetObject("LineKind.TabIndex")));
			((System.Windows.Forms.Control)(this.LineKind)).Text = resources.GetString("LineKind.Text");
			this.LineKind.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LineKind.TextAlign")));
			((System.Windows.Forms.Control)(this.LineKind)).Visible = ((bool)(resources.GetObject("LineKind.Visible")));
			((System.Windows.Forms.Control)(this.LineKind)).Click += new System.EventHandler(LineKind_Click);
			// 
			// DelCurCellArrow
			// 
			((System.Windows.Forms.Control)(this.DelCurCellArrow)).AccessibleDescription = resources.GetString("DelCurCellArrow.AccessibleDescription");
			((System.Windows.Forms.Control)(this.DelCurCellArrow)).AccessibleName = resources.GetString("DelCurCellArrow.AccessibleName");
			((System.Windows.Forms.Control)(this.DelCurCellArrow)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DelCurCellArrow.Anchor")));
			this.DelCurCellArrow.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("DelCurCellArrow.Appearance")));
			((System.Windows.Forms.Control)(this.DelCurCellArrow)).BackColor = System.Drawing.SystemColors.ControlLightLight;
			((System.Windows.Forms.Control)(this.DelCurCellArrow)).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DelCurCellArrow.BackgroundImage")));
			this.DelCurCellArrow.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DelCurCellArrow.CheckAlign")));
			((System.Windows.Forms.Control)(this.DelCurCellArrow)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DelCurCellArrow.Dock")));
			((System.Windows.Forms.Control)(this.DelCurCellArrow)).Enabled = ((bool)(resources.GetObject("DelCurCellArrow.Enabled")));
			this.DelCurCellArrow.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("DelCurCellArrow.FlatStyle")));
			((System.Windows.Forms.Control)(this.DelCurCellArrow)).Font = ((System.Drawing.Font)(resources.GetObject("DelCurCellArrow.Font")));
			this.DelCurCellArrow.Image = ((System.Drawing.Image)(resources.GetObject("DelCurCellArrow.Image")));
			this.DelCurCellArrow.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DelCurCellArrow.ImageAlign")));
			this.DelCurCellArrow.ImageIndex = ((int)(resources.GetObject("DelCurCellArrow.ImageIndex")));
			this.DelCurCellArrow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DelCurCellArrow.ImeMode")));
			((System.Windows.Forms.Control)(this.DelCurCellArrow)).Location = ((System.Drawing.Point)(resources.GetObject("DelCurCellArrow.Location")));
			((System.Windows.Forms.Control)(this.DelCurCellArrow)).Name = "DelCurCellArrow";
			((System.Windows.Forms.Control)(this.DelCurCellArrow)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DelCurCellArrow.RightToLeft")));
			((System.Windows.Forms.Control)(this.DelCurCellArrow)).Size = ((System.Drawing.Size)(resources.GetObject("DelCurCellArrow.Size")));
			((System.Windows.Forms.Control)(this.DelCurCellArrow)).TabIndex = ((int)(resources.GetObject("DelCurCellArrow.TabIndex")));
			((System.Windows.Forms.Control)(this.DelCurCellArrow)).Text = resources.GetString("DelCurCellArrow.Text");
			this.DelCurCellArrow.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DelCurCellArrow.TextAlign")));
			((System.Windows.Forms.Control)(this.DelCurCellArrow)).Visible = ((bool)(resources.GetObject("DelCurCellArrow.Visible")));
			// 
			// SamplePicture
			// 
			((System.Windows.Forms.Control)(this.SamplePicture)).AccessibleDescription = resources.GetString("SamplePicture.AccessibleDescription");
			((System.Windows.Forms.Control)(this.SamplePicture)).AccessibleName = resources.GetString("SamplePicture.AccessibleName");
			((System.Windows.Forms.Control)(this.SamplePicture)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SamplePicture.Anchor")));
			((System.Windows.Forms.Control)(this.SamplePicture)).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SamplePicture.BackgroundImage")));
			((System.Windows.Forms.Control)(this.SamplePicture)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SamplePicture.Dock")));
			((System.Windows.Forms.Control)(this.SamplePicture)).Enabled = ((bool)(resources.GetObject("SamplePicture.Enabled")));
			((System.Windows.Forms.Control)(this.SamplePicture)).Font = ((System.Drawing.Font)(resources.GetObject("SamplePicture.Font")));
			this.SamplePicture.Image = ((System.Drawing.Image)(resources.GetObject("SamplePicture.Image")));
			this.SamplePicture.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SamplePicture.ImeMode")));
			((System.Windows.Forms.Control)(this.SamplePicture)).Location = ((System.Drawing.Point)(resources.GetObject("SamplePicture.Location")));
			((System.Windows.Forms.Control)(this.SamplePicture)).Name = "SamplePicture";
			((System.Windows.Forms.Control)(this.SamplePicture)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SamplePicture.RightToLeft")));
			((System.Windows.Forms.Control)(this.SamplePicture)).Size = ((System.Drawing.Size)(resources.GetObject("SamplePicture.Size")));
			this.SamplePicture.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("SamplePicture.SizeMode")));
			this.SamplePicture.TabIndex = ((int)(resources.GetObject("SamplePicture.TabIndex")));
			this.SamplePicture.TabStop = false;
			((System.Windows.Forms.Control)(this.SamplePicture)).Text = resources.GetString("SamplePicture.Text");
			((System.Windows.Forms.Control)(this.SamplePicture)).Visible = ((bool)(resources.GetObject("SamplePicture.Visible")));
			// 
			// CellArrowExplanationlbl
			// 
			((System.Windows.Forms.Control)(this.CellArrowExplanationlbl)).AccessibleDescription = resources.GetString("CellArrowExplanationlbl.AccessibleDescription");
			((System.Windows.Forms.Control)(this.CellArrowExplanationlbl)).AccessibleName = resources.GetString("CellArrowExplanationlbl.AccessibleName");
			((System.Windows.Forms.Control)(this.CellArrowExplanationlbl)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CellArrowExplanationlbl.Anchor")));
			this.CellArrowExplanationlbl.AutoSize = ((bool)(resources.GetObject("CellArrowExplanationlbl.AutoSize")));
			((System.Windows.Forms.Control)(this.CellArrowExplanationlbl)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CellArrowExplanationlbl.Dock")));
			((System.Windows.Forms.Control)(this.CellArrowExplanationlbl)).Enabled = ((bool)(resources.GetObject("CellArrowExplanationlbl.Enabled")));
			((System.Windows.Forms.Control)(this.CellArrowExplanationlbl)).Font = ((System.Drawing.Font)(resources.GetObject("CellArrowExplanationlbl.Font")));
			this.CellArrowExplanationlbl.Image = ((System.Drawing.Image)(resources.GetObject("CellArrowExplanationlbl.Image")));
			this.CellArrowExplanationlbl.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellArrowExplanationlbl.ImageAlign")));
			this.CellArrowExplanationlbl.ImageIndex = ((int)(resources.GetObject("CellArrowExplanationlbl.ImageIndex")));
			this.CellArrowExplanationlbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CellArrowExplanationlbl.ImeMode")));
			((System.Windows.Forms.Control)(this.CellArrowExplanationlbl)).Location = ((System.Drawing.Point)(resources.GetObject("CellArrowExplanationlbl.Location")));
			((System.Windows.Forms.Control)(this.CellArrowExplanationlbl)).Name = "CellArrowExplanationlbl";
			((System.Windows.Forms.Control)(this.CellArrowExplanationlbl)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CellArrowExplanationlbl.RightToLeft")));
			((System.Windows.Forms.Control)(this.CellArrowExplanationlbl)).Size = ((System.Drawing.Size)(resources.GetObject("CellArrowExplanationlbl.Size")));
			((System.Windows.Forms.Control)(this.CellArrowExplanationlbl)).TabIndex = ((int)(resources.GetObject("CellArrowExplanationlbl.TabIndex")));
			((System.Windows.Forms.Control)(this.CellArrowExplanationlbl)).Text = resources.GetString("CellArrowExplanationlbl.Text");
			this.CellArrowExplanationlbl.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellArrowExplanationlbl.TextAlign")));
			((System.Windows.Forms.Control)(this.CellArrowExplanationlbl)).Visible = ((bool)(resources.GetObject("CellArrowExplanationlbl.Visible")));
			// 
			// ArrowDirectionlbl
			// 
			((System.Windows.Forms.Control)(this.ArrowDirectionlbl)).AccessibleDescription = resources.GetString("ArrowDirectionlbl.AccessibleDescription");
			((System.Windows.Forms.Control)(this.ArrowDirectionlbl)).AccessibleName = resources.GetString("ArrowDirectionlbl.AccessibleName");
			((System.Windows.Forms.Control)(this.ArrowDirectionlbl)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ArrowDirectionlbl.Anchor")));
			this.ArrowDirectionlbl.AutoSize = ((bool)(resources.GetObject("ArrowDirectionlbl.AutoSize")));
			((System.Windows.Forms.Control)(this.ArrowDirectionlbl)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ArrowDirectionlbl.Dock")));
			((System.Windows.Forms.Control)(this.ArrowDirectionlbl)).Enabled = ((bool)(resources.GetObject("ArrowDirectionlbl.Enabled")));
			((System.Windows.Forms.Control)(this.ArrowDirectionlbl)).Font = ((System.Drawing.Font)(resources.GetObject("ArrowDirectionlbl.Font")));
			this.ArrowDirectionlbl.Image = ((System.Drawing.Image)(resources.GetObject("ArrowDirectionlbl.Image")));
			this.ArrowDirectionlbl.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ArrowDirectionlbl.ImageAlign")));
			this.ArrowDirectionlbl.ImageIndex = ((int)(resources.GetObject("ArrowDirectionlbl.ImageIndex")));
			this.ArrowDirectionlbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ArrowDirectionlbl.ImeMode")));
			((System.Windows.Forms.Control)(this.ArrowDirectionlbl)).Location = ((System.Drawing.Point)(resources.GetObject("ArrowDirectionlbl.Location")));
			((System.Windows.Forms.Control)(this.ArrowDirectionlbl)).Name = "ArrowDirectionlbl";
			((System.Windows.Forms.Control)(this.ArrowDirectionlbl)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ArrowDirectionlbl.RightToLeft")));
			((System.Windows.Forms.Control)(this.ArrowDirectionlbl)).Size = ((System.Drawing.Size)(resources.GetObject("ArrowDirectionlbl.Size")));
			((System.Windows.Forms.Control)(this.ArrowDirectionlbl)).TabIndex = ((int)(resources.GetObject("ArrowDirectionlbl.TabIndex")));
			((System.Windows.Forms.Control)(this.ArrowDirectionlbl)).Text = resources.GetString("ArrowDirectionlbl.Text");
			this.ArrowDirectionlbl.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ArrowDirectionlbl.TextAlign")));
			((System.Windows.Forms.Control)(this.ArrowDirectionlbl)).Visible = ((bool)(resources.GetObject("ArrowDirectionlbl.Visible")));
			// 
			// ArrowDirectionHrdo
			// 
			((System.Windows.Forms.Control)(this.ArrowDirectionHrdo)).AccessibleDescription = resources.GetString("ArrowDirectionHrdo.AccessibleDescription");
			((System.Windows.Forms.Control)(this.ArrowDirectionHrdo)).AccessibleName = resources.GetString("ArrowDirectionHrdo.AccessibleName");
			((System.Windows.Forms.Control)(this.ArrowDirectionHrdo)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ArrowDirectionHrdo.Anchor")));
			this.ArrowDirectionHrdo.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ArrowDirectionHrdo.Appearance")));
			((System.Windows.Forms.Control)(this.ArrowDirectionHrdo)).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ArrowDirectionHrdo.BackgroundImage")));
			this.ArrowDirectionHrdo.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ArrowDirectionHrdo.CheckAlign")));
			((System.Windows.Forms.Control)(this.ArrowDirectionHrdo)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ArrowDirectionHrdo.Dock")));
			((System.Windows.Forms.Control)(this.ArrowDirectionHrdo)).Enabled = ((bool)(resources.GetObject("ArrowDirectionHrdo.Enabled")));
			this.ArrowDirectionHrdo.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ArrowDirectionHrdo.FlatStyle")));
			((System.Windows.Forms.Control)(this.ArrowDirectionHrdo)).Font = ((System.Drawing.Font)(resources.GetObject("ArrowDirectionHrdo.Font")));
			this.ArrowDirectionHrdo.Image = ((System.Drawing.Image)(resources.GetObject("ArrowDirectionHrdo.Image")));
			this.ArrowDirectionHrdo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ArrowDirectionHrdo.ImageAlign")));
			this.ArrowDirectionHrdo.ImageIndex = ((int)(resources.GetObject("ArrowDirectionHrdo.ImageIndex")));
			this.ArrowDirectionHrdo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ArrowDirectionHrdo.ImeMode")));
			((System.Windows.Forms.Control)(this.ArrowDirectionHrdo)).Location = ((System.Drawing.Point)(resources.GetObject("ArrowDirectionHrdo.Location")));
			((System.Windows.Forms.Control)(this.ArrowDirectionHrdo)).Name = "ArrowDirectionHrdo";
			((System.Windows.Forms.Control)(this.ArrowDirectionHrdo)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ArrowDirectionHrdo.RightToLeft")));
			((System.Windows.Forms.Control)(this.ArrowDirectionHrdo)).Size = ((System.Drawing.Size)(resources.GetObject("ArrowDirectionHrdo.Size")));
			((System.Windows.Forms.Control)(this.ArrowDirectionHrdo)).TabIndex = ((int)(resources.GetObject("ArrowDirectionHrdo.TabIndex")));
			((System.Windows.Forms.Control)(this.ArrowDirectionHrdo)).Text = resources.GetString("ArrowDirectionHrdo.Text");
			this.ArrowDirectionHrdo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ArrowDirectionHrdo.TextAlign")));
			((System.Windows.Forms.Control)(this.ArrowDirectionHrdo)).Visible = ((bool)(resources.GetObject("ArrowDirectionHrdo.Visible")));
			// 
			// ArrowDirectionVrdo
			// 
			((System.Windows.Forms.Control)(this.ArrowDirectionVrdo)).AccessibleDescription = resources.GetString("ArrowDirectionVrdo.AccessibleDescription");
			((System.Windows.Forms.Control)(this.ArrowDirectionVrdo)).AccessibleName = resources.GetString("ArrowDirectionVrdo.AccessibleName");
			((System.Windows.Forms.Control)(this.ArrowDirectionVrdo)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ArrowDirectionVrdo.Anchor")));
			this.ArrowDirectionVrdo.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ArrowDirectionVrdo.Appearance")));
			((System.Windows.Forms.Control)(this.ArrowDirectionVrdo)).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ArrowDirectionVrdo.BackgroundImage")));
			this.ArrowDirectionVrdo.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ArrowDirectionVrdo.CheckAlign")));
			((System.Windows.Forms.Control)(this.ArrowDirectionVrdo)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ArrowDirectionVrdo.Dock")));
			((System.Windows.Forms.Control)(this.ArrowDirectionVrdo)).Enabled = ((bool)(resources.GetObject("ArrowDirectionVrdo.Enabled")));
			this.ArrowDirectionVrdo.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ArrowDirectionVrdo.FlatStyle")));
			((System.Windows.Forms.Control)(this.ArrowDirectionVrdo)).Font = ((System.Drawing.Font)(resources.GetObject("ArrowDirectionVrdo.Font")));
			this.ArrowDirectionVrdo.Image = ((System.Drawing.Image)(resources.GetObject("ArrowDirectionVrdo.Image")));
			this.ArrowDirectionVrdo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ArrowDirectionVrdo.ImageAlign")));
			this.ArrowDirectionVrdo.ImageIndex = ((int)(resources.GetObject("ArrowDirectionVrdo.ImageIndex")));
			this.ArrowDirectionVrdo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ArrowDirectionVrdo.ImeMode")));
			((System.Windows.Forms.Control)(this.ArrowDirectionVrdo)).Location = ((System.Drawing.Point)(resources.GetObject("ArrowDirectionVrdo.Location")));
			((System.Windows.Forms.Control)(this.ArrowDirectionVrdo)).Name = "ArrowDirectionVrdo";
			((System.Windows.Forms.Control)(this.ArrowDirectionVrdo)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ArrowDirectionVrdo.RightToLeft")));
			((System.Windows.Forms.Control)(this.ArrowDirectionVrdo)).Size = ((System.Drawing.Size)(resources.GetObject("ArrowDirectionVrdo.Size")));
			((System.Windows.Forms.Control)(this.ArrowDirectionVrdo)).TabIndex = ((int)(resources.GetObject("ArrowDirectionVrdo.TabIndex")));
			((System.Windows.Forms.Control)(this.ArrowDirectionVrdo)).Text = resources.GetString("ArrowDirectionVrdo.Text");
			this.ArrowDirectionVrdo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ArrowDirectionVrdo.TextAlign")));
			((System.Windows.Forms.Control)(this.ArrowDirectionVrdo)).Visible = ((bool)(resources.GetObject("ArrowDirectionVrdo.Visible")));
			// 
			// SamplePictureGr
			// 
			((System.Windows.Forms.Control)(this.SamplePictureGr)).AccessibleDescription = resources.GetString("SamplePictureGr.AccessibleDescription");
			((System.Windows.Forms.Control)(this.SamplePictureGr)).AccessibleName = resources.GetString("SamplePictureGr.AccessibleName");
			((System.Windows.Forms.Control)(this.SamplePictureGr)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SamplePictureGr.Anchor")));
			((System.Windows.Forms.Control)(this.SamplePictureGr)).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SamplePictureGr.BackgroundImage")));
			((System.Windows.Forms.Control)(this.SamplePictureGr)).Controls.Add(this.SamplePicture);
			((System.Windows.Forms.Control)(this.SamplePictureGr)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SamplePictureGr.Dock")));
			((System.Windows.Forms.Control)(this.SamplePictureGr)).Enabled = ((bool)(resources.GetObject("SamplePictureGr.Enabled")));
			((System.Windows.Forms.Control)(this.SamplePictureGr)).Font = ((System.Drawing.Font)(resources.GetObject("SamplePictureGr.Font")));
			((System.Windows.Forms.Control)(this.SamplePictureGr)).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SamplePictureGr.ImeMode")));
			((System.Windows.Forms.Control)(this.SamplePictureGr)).Location = ((System.Drawing.Point)(resources.GetObject("SamplePictureGr.Location")));
			((System.Windows.Forms.Control)(this.SamplePictureGr)).Name = "SamplePictureGr";
			((System.Windows.Forms.Control)(this.SamplePictureGr)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SamplePictureGr.RightToLeft")));
			((System.Windows.Forms.Control)(this.SamplePictureGr)).Size = ((System.Drawing.Size)(resources.GetObject("SamplePictureGr.Size")));
			((System.Windows.Forms.Control)(this.SamplePictureGr)).TabIndex = ((int)(resources.GetObject("SamplePictureGr.TabIndex")));
			this.SamplePictureGr.TabStop = false;
			((System.Windows.Forms.Control)(this.SamplePictureGr)).Text = resources.GetString("SamplePictureGr.Text");
			((System.Windows.Forms.Control)(this.SamplePictureGr)).Visible = ((bool)(resources.GetObject("SamplePictureGr.Visible")));
			// 
			// CellArrowSetupForSPFunc
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.SamplePictureGr);
			this.Controls.Add(this.ArrowDirectionHrdo);
			this.Controls.Add(this.ArrowDirectionlbl);
			this.Controls.Add(this.CellArrowExplanationlbl);
			this.Controls.Add(this.DelCurCellArrow);
			this.Controls.Add(this.ArrowSetupGRBox);
			this.Controls.Add(this.DataCellGRBox);
			this.Controls.Add(this.ArrowDirectionVrdo);
			this.Controls.Add(this.arrowdispselectctrl);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "CellArrowSetupForSPFunc";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.DataCellGRBox.ResumeLayout(false);
			this.ArrowSetupGRBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.WidthUpDown)).EndInit();
			this.SamplePictureGr.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 矢印の種類を選択する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LineKind_Click(object sender, System.EventArgs e)
		{
			// Opens the kind picker as a modal dialog owned by the clicked label. Image and Tag
			// change only when the dialog reports a selection, so cancelling keeps the previous
			// kind.
			LineKind LinKid = new LineKind();
			LinKid.ShowDialog(((System.Windows.Forms.Control)sender));

			if( LinKid.bGetCurrentSelected == true )
			{
				this.LineKind.Image = LinKid.Img;
				this.LineKind.Tag = LinKid.ImgNum;
			}
		}

		/// <summary>
		/// 矢印の色を選択する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LineColor_Click(object sender, EventArgs e)
		{
			Rectangle	screenBounds= Screen.PrimaryScreen.Bounds;
			Point		point=new Point(LineColor.Right,LineColor.Top);

			point = PointToScreen(point);

			// Cancelling keeps the old color; otherwise the label's BackColor becomes the stored
			// color that ArrowLineColor reads.
			if(LineColorDlg.ShowDialog(this) != DialogResult.OK) return;

			Color	cl = LineColorDlg.Color;
			LineColor.BackColor = cl;
		}

		/// <summary>
		/// 矢印の線種を選択する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LineStyle_Click(object sender, EventArgs e)
		{
			// Works like LineKind_Click: cancelling leaves the label's Image and Tag untouched.
			LineStyle LinSty = new LineStyle();
			LinSty.ShowDialog(((System.Windows.Forms.Control)sender));

			if( LinSty.bGetCurrentSelected == true )
			{
				this.LineStyle.Image = LinSty.Img;
				this.LineStyle.Tag = LinSty.ImgNum;
			}
		}

		/// <summary>
		/// Overwrites the resource captions with strings looked up by key. The four range titles go
		/// through the ICellRangeSelectCtrl properties rather than the fields.
		/// </summary>
		public void InitializeString()
		{
			this.DataCellGRBox.Text					= RemoteStringManager.GetString( "VeldaLor.Dialog.DataCellSetup"	);
			this.DataAxisSelectCtrl.TitleText		= RemoteStringManager.GetString( "VeldaLor.Dialog.DataAxisCell"	);
			this.ArrowDispSelectCtrl.TitleText		= RemoteStringManager.GetString( "VeldaLor.Dialog.ArrowDispCell"	);
			this.StartDataSelectCtrl.TitleText		= RemoteStringManager.GetString( "VeldaLor.Dialog.StartDataCell"	);
			this.EndDataSelectCtrl.TitleText		= RemoteStringManager.GetString( "VeldaLor.Dialog.EndDataCell"	);
			this.ArrowSetupGRBox.Text				= RemoteStringManager.GetString( "VeldaLor.Dialog.ArrowSetup"		);
			this.ArrowWidthLabel.Text				= RemoteStringManager.GetString( "VeldaLor.Dialog.ArrowWidth"		);
			this.LineKindLabel.Text					= RemoteStringManager.GetString( "VeldaLor.Dialog.ArrowKind"		);
			this.LineColorLabel.Text				= RemoteStringManager.GetString( "VeldaLor.Dialog.ArrowColor"		);
			this.LineStyleLabel.Text				= RemoteStringManager.GetString( "VeldaLor.Dialog.ArrowStyle"		);
			this.DelCurCellArrow.Text				= RemoteStringManager.GetString( "VeldaLor.Dialog.CellArrowDeletingOption" );
			this.CellArrowExplanationlbl.Text		= RemoteStringManager.GetString( "VeldaLor.Dialog.CellArrowExplanation" );
			this.SamplePictureGr.Text				= RemoteStringManager.GetString( "VeldaLor.Dialog."				 );
			this.CellIndicationlbl.Text				= RemoteStringManager.GetString( "VeldaLor.Dialog.CellIndication" );
			this.ArrowDirectionlbl.Text				= RemoteStringManager.GetString( "VeldaLor.Dialog.ArrowDirection" );
			this.ArrowDirectionHrdo.Text			= RemoteStringManager.GetString( "VeldaLor.Dialog.ArrowDirectionH" );
			this.ArrowDirectionVrdo.Text			= RemoteStringManager.GetString( "VeldaLor.Dialog.ArrowDirectionV" );
			this.enddataselectctrl.Text				= RemoteStringManager.GetString( "VeldaLor.Dialog.Controls.CellIndication" );
		}

		public void InitializeControls()
		{
			// The designer left these false; they are switched to true only after the titles have
			// been assigned.
			DataAxisSelectCtrl.IsStaticTitleText	= true;
			ArrowDispSelectCtrl.IsStaticTitleText	= true;
			StartDataSelectCtrl.IsStaticTitleText	= true;
			EndDataSelectCtrl.IsStaticTitleText		= true;
			SamplePicture.Image						= VeldaLor.Util.SampleImageManager.GetSampleImage( "VeldaLor.Dialog.CellArrowSample.Image" );
		}

		public void InitializeDataBindings()
		{
		}

		#region IVeldaLorDialogSharedProperty メンバ

		/// <summary>
		/// These four getters expose the range-picker fields through ICellRangeSelectCtrl, so hosts
		/// do not depend on the concrete control type.
		/// </summary>
		public VeldaLor.Interface.ICellRangeSelectCtrl DataAxisSelectCtrl
		{
			get
			{
				return this.dataaxisselectctrl;
			}
		}

		public VeldaLor.Interface.ICellRangeSelectCtrl ArrowDispSelectCtrl
		{
			get
			{
				return this.arrowdispselectctrl;
			}
		}

		public VeldaLor.Interface.ICellRangeSelectCtrl StartDataSelectCtrl
		{
			get
			{
				return this.startdataselectctrl;
			}
		}

		public VeldaLor.Interface.ICellRangeSelectCtrl EndDataSelectCtrl
		{
			get
			{
				return this.enddataselectctrl;
			}
		}

		/// <summary>
		/// Converts between float and the spinner's decimal value. The spinner's range is 0 to 1584
		/// in steps of 0.25 with two decimals, so setting 2.5f shows 2.50. A value outside that
		/// range throws, and so does NaN when it is converted to decimal.
		/// </summary>
		public float ArrowWidth
		{
			get
			{
				return (float)WidthUpDown.Value;
			}

			set
			{
				WidthUpDown.Value = (decimal)value;
			}
		}

		/// <summary>
		/// At design time Tag may be unset, so the getter returns SOLID. At runtime Tag must
		/// already hold an int, set either by this setter or by a dialog selection.
		/// </summary>
		public tagSPFuncArrowLineKind ArrowLineKind
		{
			get
			{
				if( VisualStudioProperty.IsDesignMode() == true )
					return tagSPFuncArrowLineKind.SPFUNCARROWLINEKIND_SOLID;
				return (tagSPFuncArrowLineKind)this.LineKind.Tag;
			}

			set
			{
				// A new dialog instance is created only for its indexer, which supplies the image
				// that matches the chosen number.
				LineKind LinKid = new LineKind();
				this.LineKind.Tag = (int)value;
				this.LineKind.Image = LinKid[(int)value];
			}
		}

		public tagSPFuncArrowLineStyle ArrowLineStyle
		{
			get
			{
				if( VisualStudioProperty.IsDesignMode() == true )
					return tagSPFuncArrowLineStyle.SPFUNCARROWLINESTYLE_FRONT;
				// Tag holds a boxed int, which unboxes directly to this int-based enum.
				return (tagSPFuncArrowLineStyle)this.LineStyle.Tag;
			}

			set
			{
				LineStyle LinSty = new LineStyle();
				this.LineStyle.Tag = (int)value;
				this.LineStyle.Image = LinSty[(int)value];
			}
		}

		/// <summary>
		/// The getter drops the alpha byte and returns 0xRRGGBB, so opaque red gives 0x00FF0000
		/// (16711680). The setter forces alpha to 0xFF, so 0x0000FF becomes opaque blue.
		/// </summary>
		public int ArrowLineColor
		{
			get
			{
				return 0x00ffffff&LineColor.BackColor.ToArgb();
			}

			set
			{
				LineColor.BackColor = Color.FromArgb(unchecked((int)0xff000000)|value);
			}
		}

		public bool ArrowErace
		{
			get
			{
				return DelCurCellArrow.Checked;
			}

			set
			{
				DelCurCellArrow.Checked = value;
			}
		}

		/// <summary>
		/// Horizontal is checked first, so it wins if both buttons are somehow checked. If neither
		/// is checked, the getter also falls back to horizontal.
		/// </summary>
		public tagSPFuncPaveDirection ArrowPaveDirection
		{
			get
			{
				if( ArrowDirectionHrdo.Checked == true )
					return tagSPFuncPaveDirection.SPFUNCPAVEDIRECTIONHORIZONTAL;
				if( ArrowDirectionVrdo.Checked == true )
					return tagSPFuncPaveDirection.SPFUNCPAVEDIRECTIONVERTICAL;
				if( VisualStudioProperty.IsRuntimeMode() == true )
				{
					// ここには到達してはいけません
				}
				return tagSPFuncPaveDirection.SPFUNCPAVEDIRECTIONHORIZONTAL;
			}

			set
			{
				// Any value other than the two directions clears both buttons, and the getter then
				// reports horizontal.
				ArrowDirectionHrdo.Checked = ( value == tagSPFuncPaveDirection.SPFUNCPAVEDIRECTIONHORIZONTAL );
				ArrowDirectionVrdo.Checked = ( value == tagSPFuncPaveDirection.SPFUNCPAVEDIRECTIONVERTICAL );
			}
		}

		#endregion

		/// <summary>
		/// Handles Leave on WidthUpDown only.
		/// </summary>
		private void WidthUpDown_Leave(object sender, System.EventArgs e)
		{
			NumericUpDown ctrl = sender as NumericUpDown;
			// Reading Value makes NumericUpDown parse text the user typed, and assigning it back
			// redisplays it in its formatted form. This commits typed input when focus leaves the
			// field.
			ctrl.Value = ctrl.Value;	// これでうまくいくらしい…
		}
	}
}
