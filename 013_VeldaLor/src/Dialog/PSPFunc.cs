/*
 * A settings dialog for one special function. The combo box picks the function kind, and that
 * choice decides which setup panel shows on the first tab and which of the three trigger setup
 * controls is visible and enabled on the second. On Load, the parameter table is read into every
 * panel. On OK, every panel is written back to response_table, the run-order list is set through
 * the active trigger control, and the other two are reset against it. OnOK compares the saved kind
 * with the kind loaded and, when they differ, replaces this function's entry in the run-order
 * list.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using VeldaLor.OCXDefine;
using VeldaLor.UtilStr;
using VeldaLor.Util;
using VeldaLor.Interface;
using VeldaLor.CommonIF;
using VeldaLor.RunOrderList;

namespace VeldaLor.Dialog
{
	/// <summary>
	/// PSPFunc の概要の説明です。
	/// </summary>
	public class PSPFunc : RBasicForm, VeldaLor.Interface.IVeldaLorDialogInit
	{
		/// <summary>
		/// Its items carry the function kind as an int value. SetCurrentState reads that value, and
		/// SaveDataToParameterTable casts it back to tagSPFuncKindEnum.
		/// </summary>
		private System.Windows.Forms.ComboBox SPFunccmbBox;
		private VeldaLor.Dialog.Controls.TimeSetupForSPFunc timeSetupForSPFunc;
		private VeldaLor.Dialog.Controls.CellArrowSetupForSPFunc cellArrowSetupForSPFunc;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage FuncSetup;
		private System.Windows.Forms.TabPage InvokeCondSetup;
		private System.Windows.Forms.Label SPFuncKindLbl;
		private VeldaLor.Dialog.Controls.TriggerNodeNameForSPFunc triggerNodeNameForSPFunc1;
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// There is one trigger control per function kind. SetCurrentState keeps exactly one of
		/// them visible and enabled, and SaveDataToParameterTable sets the run-order list only
		/// through the control that matches the saved kind.
		/// </summary>
		private VeldaLor.Dialog.Controls.TriggerSetupCtrl triggerSetupCtrlTimeDate;
		private VeldaLor.Dialog.Controls.TriggerSetupCtrl triggerSetupCtrlNode;
		private VeldaLor.Dialog.Controls.TriggerSetupCtrl triggerSetupCtrlArrow;
		/// <summary>
		/// Holds the kind as it was loaded by LoadDataFromParameterTable. OnOK compares it with
		/// response_table.SPFuncKind to tell whether the user changed the kind.
		/// </summary>
		private tagSPFuncKindEnum spFuncKind;
		/// <summary>
		/// It is built in its field initializer so it already exists when InitializeComponent
		/// assigns it to the OK button, the Cancel button and the tab control.
		/// </summary>
		private System.Windows.Forms.ImageList imgLst = new System.Windows.Forms.ImageList();

		#region 初期化処理
		/// <summary>
		/// The order matters: InitializeControls uses the controls created by InitializeComponent,
		/// and InitializeString replaces texts that InitializeComponent loaded from resources.
		/// </summary>
		public PSPFunc()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			InitializeString();
			InitializeControls();
			InitializeDataBindings();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
		#endregion

		#region パラメータ設定
		/// <summary>
		/// このディスプレイに必要なパラメータをセットします。
		/// </summary>
		/// <param name="recv_parameter_table">ディスプレイに必要なパラメータ</param>
		public override void	SetParameter(Hashtable recv_parameter_table)
		{
			// The data_table assignment follows the base call so it is the last value set before
			// the selectors below are wired.
			base.SetParameter(recv_parameter_table);
			paramter_table.data_table = recv_parameter_table;
			// RemoteDataTable の設定に上記処理が必要

			// 親がこのインターフェイスを使う時は、このメソッドを使って、自分の上位クラスをセットして下さい。
			this.timeSetupForSPFunc.CellRangeSelectCtrl.SetParentRangeCtrl(( ICellRangeCtrl )this);
			// The arrow panel's four selectors and the node-name selector get this form as their
			// parent range control, just like the time panel's selector.
			this.cellArrowSetupForSPFunc.DataAxisSelectCtrl.SetParentRangeCtrl(( ICellRangeCtrl )this);
			this.cellArrowSetupForSPFunc.ArrowDispSelectCtrl.SetParentRangeCtrl(( ICellRangeCtrl )this);
			this.cellArrowSetupForSPFunc.StartDataSelectCtrl.SetParentRangeCtrl(( ICellRangeCtrl )this);
			this.cellArrowSetupForSPFunc.EndDataSelectCtrl.SetParentRangeCtrl(( ICellRangeCtrl )this);
			this.triggerNodeNameForSPFunc1.CellRangeSelectCtrl.SetParentRangeCtrl(( ICellRangeCtrl )this);
		}
		#endregion

		#region デザイナによる初期化
		/// <summary>
		/// Most property values come from the form's resource file. The first tab stacks the three
		/// setup panels on top of each other, and the second tab stacks the three trigger controls.
		/// All three trigger controls route NewButton_Click to CloseDialogForCreateNewBtn.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PSPFunc));
			this.SPFunccmbBox = new System.Windows.Forms.ComboBox();
			this.timeSetupForSPFunc = new VeldaLor.Dialog.Controls.TimeSetupForSPFunc();
			this.cellArrowSetupForSPFunc = new VeldaLor.Dialog.Controls.CellArrowSetupForSPFunc();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.FuncSetup = new System.Windows.Forms.TabPage();
			this.triggerNodeNameForSPFunc1 = new VeldaLor.Dialog.Controls.TriggerNodeNameForSPFunc();
			this.SPFuncKindLbl = new System.Windows.Forms.Label();
			this.InvokeCondSetup = new System.Windows.Forms.TabPage();
			this.triggerSetupCtrlArrow = new VeldaLor.Dialog.Controls.TriggerSetupCtrl();
			this.triggerSetupCtrlNode = new VeldaLor.Dialog.Controls.TriggerSetupCtrl();
			this.triggerSetupCtrlTimeDate = new VeldaLor.Dialog.Controls.TriggerSetupCtrl();
			this.tabControl1.SuspendLayout();
			this.FuncSetup.SuspendLayout();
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
			this.button_OK.Font = ((System.Drawing.Font)(resources.GetObject("button_OK.Font")));
			this.button_OK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_OK.ImageAlign")));
			this.button_OK.ImageIndex = ((int)(resources.GetObject("button_OK.ImageIndex")));
			this.button_OK.ImageList = this.imgLst;
			this.button_OK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_OK.ImeMode")));
			this.button_OK.Location = ((System.Drawing.Point)(resources.GetObject("button_OK.Location")));
			this.button_OK.Name = "button_OK";
			this.button_OK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_OK.RightToLeft")));
			this.button_OK.Size = ((System.Drawing.Size)(resources.GetObject("button_OK.Size")));
			this.button_OK.TabIndex = ((int)(resources.GetObject("button_OK.TabIndex")));
			this.button_OK.Text = resources.GetString("button_OK.Text");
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
			this.button_Cancel.Font = ((System.Drawing.Font)(resources.GetObject("button_Cancel.Font")));
			this.button_Cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_Cancel.ImageAlign")));
			this.button_Cancel.ImageIndex = ((int)(resources.GetObject("button_Cancel.ImageIndex")));
			this.button_Cancel.ImageList = this.imgLst;
			this.button_Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_Cancel.ImeMode")));
			this.button_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("button_Cancel.Location")));
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_Cancel.RightToLeft")));
			this.button_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("button_Cancel.Size")));
			this.button_Cancel.TabIndex = ((int)(resources.GetObject("button_Cancel.TabIndex")));
			this.button_Cancel.Text = resources.GetString("button_Cancel.Text");
			this.button_Cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_Cancel.TextAlign")));
			this.button_Cancel.Visible = ((bool)(resources.GetObject("button_Cancel.Visible")));
			// 
			// SPFunccmbBox
			// 
			this.SPFunccmbBox.AccessibleDescription = ((string)(resources.GetObject("SPFunccmbBox.AccessibleDescription")));
			this.SPFunccmbBox.AccessibleName = ((string)(resources.GetObject("SPFunccmbBox.AccessibleName")));
			this.SPFunccmbBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SPFunccmbBox.Anchor")));
			this.SPFunccmbBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SPFunccmbBox.BackgroundImage")));
			this.SPFunccmbBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SPFunccmbBox.Dock")));
			this.SPFunccmbBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SPFunccmbBox.Enabled = ((bool)(resources.GetObject("SPFunccmbBox.Enabled")));
			this.SPFunccmbBox.Font = ((System.Drawing.Font)(resources.GetObject("SPFunccmbBox.Font")));
			this.SPFunccmbBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SPFunccmbBox.ImeMode")));
			this.SPFunccmbBox.IntegralHeight = ((bool)(resources.GetObject("SPFunccmbBox.IntegralHeight")));
			this.SPFunccmbBox.ItemHeight = ((int)(resources.GetObject("SPFunccmbBox.ItemHeight")));
			this.SPFunccmbBox.Location = ((System.Drawing.Point)(resources.GetObject("SPFunccmbBox.Location")));
			this.SPFunccmbBox.MaxDropDownItems = ((int)(resources.GetObject("SPFunccmbBox.MaxDropDownItems")));
			this.SPFunccmbBox.MaxLength = ((int)(resources.GetObject("SPFunccmbBox.MaxLength")));
			this.SPFunccmbBox.Name = "SPFunccmbBox";
			this.SPFunccmbBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SPFunccmbBox.RightToLeft")));
			this.SPFunccmbBox.Size = ((System.Drawing.Size)(resources.GetObject("SPFunccmbBox.Size")));
			this.SPFunccmbBox.TabIndex = ((int)(resources.GetObject("SPFunccmbBox.TabIndex")));
			this.SPFunccmbBox.Text = resources.GetString("SPFunccmbBox.Text");
			this.SPFunccmbBox.Visible = ((bool)(resources.GetObject("SPFunccmbBox.Visible")));
			this.SPFunccmbBox.SelectedIndexChanged += new System.EventHandler(this.SPFunccmbBox_SelectedIndexChanged);
			// 
			// timeSetupForSPFunc
			// 
			this.timeSetupForSPFunc.AccessibleDescription = ((string)(resources.GetObject("timeSetupForSPFunc.AccessibleDescription")));
			this.timeSetupForSPFunc.AccessibleName = ((string)(resources.GetObject("timeSetupForSPFunc.AccessibleName")));
			this.timeSetupForSPFunc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("timeSetupForSPFunc.Anchor")));
			this.timeSetupForSPFunc.AutoScroll = ((bool)(resources.GetObject("timeSetupForSPFunc.AutoScroll")));
			this.timeSetupForSPFunc.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("timeSetupForSPFunc.AutoScrollMargin")));
			this.timeSetupForSPFunc.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("timeSetupForSPFunc.AutoScrollMinSize")));
			this.timeSetupForSPFunc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("timeSetupForSPFunc.BackgroundImage")));
			this.timeSetupForSPFunc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("timeSetupForSPFunc.Dock")));
			this.timeSetupForSPFunc.Enabled = ((bool)(resources.GetObject("timeSetupForSPFunc.Enabled")));
			this.timeSetupForSPFunc.Font = ((System.Drawing.Font)(resources.GetObject("timeSetupForSPFunc.Font")));
			this.timeSetupForSPFunc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("timeSetupForSPFunc.ImeMode")));
			this.timeSetupForSPFunc.Location = ((System.Drawing.Point)(resources.GetObject("timeSetupForSPFunc.Location")));
			this.timeSetupForSPFunc.Name = "timeSetupForSPFunc";
			this.timeSetupForSPFunc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("timeSetupForSPFunc.RightToLeft")));
			this.timeSetupForSPFunc.Size = ((System.Drawing.Size)(resources.GetObject("timeSetupForSPFunc.Size")));
			this.timeSetupForSPFunc.TabIndex = ((int)(resources.GetObject("timeSetupForSPFunc.TabIndex")));
			this.timeSetupForSPFunc.TimeLocation = VeldaLor.OCXDefine.tagTimeLocationEnum.TIMELOCATION_PC;
			this.timeSetupForSPFunc.Visible = ((bool)(resources.GetObject("timeSetupForSPFunc.Visible")));
			// 
			// cellArrowSetupForSPFunc
			// 
			this.cellArrowSetupForSPFunc.AccessibleDescription = ((string)(resources.GetObject("cellArrowSetupForSPFunc.AccessibleDescription")));
			this.cellArrowSetupForSPFunc.AccessibleName = ((string)(resources.GetObject("cellArrowSetupForSPFunc.AccessibleName")));
			this.cellArrowSetupForSPFunc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cellArrowSetupForSPFunc.Anchor")));
			this.cellArrowSetupForSPFunc.ArrowErace = true;
			this.cellArrowSetupForSPFunc.ArrowLineColor = 13947080;
			this.cellArrowSetupForSPFunc.ArrowLineKind = VeldaLor.OCXDefine.tagSPFuncArrowLineKind.SPFUNCARROWLINEKIND_SOLID;
			this.cellArrowSetupForSPFunc.ArrowLineStyle = VeldaLor.OCXDefine.tagSPFuncArrowLineStyle.SPFUNCARROWLINESTYLE_FRONT;
			this.cellArrowSetupForSPFunc.ArrowPaveDirection = VeldaLor.OCXDefine.tagSPFuncPaveDirection.SPFUNCPAVEDIRECTIONVERTICAL;
			this.cellArrowSetupForSPFunc.ArrowWidth = 0F;
			this.cellArrowSetupForSPFunc.AutoScroll = ((bool)(resources.GetObject("cellArrowSetupForSPFunc.AutoScroll")));
			this.cellArrowSetupForSPFunc.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("cellArrowSetupForSPFunc.AutoScrollMargin")));
			this.cellArrowSetupForSPFunc.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("cellArrowSetupForSPFunc.AutoScrollMinSize")));
			this.cellArrowSetupForSPFunc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cellArrowSetupForSPFunc.BackgroundImage")));
			this.cellArrowSetupForSPFunc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cellArrowSetupForSPFunc.Dock")));
			this.cellArrowSetupForSPFunc.Enabled = ((bool)(resources.GetObject("cellArrowSetupForSPFunc.Enabled")));
			this.cellArrowSetupForSPFunc.Font = ((System.Drawing.Font)(resources.GetObject("cellArrowSetupForSPFunc.Font")));
			this.cellArrowSetupForSPFunc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cellArrowSetupForSPFunc.ImeMode")));
			this.cellArrowSetupForSPFunc.Location = ((System.Drawing.Point)(resources.GetObject("cellArrowSetupForSPFunc.Location")));
			this.cellArrowSetupForSPFunc.Name = "cellArrowSetupForSPFunc";
			this.cellArrowSetupForSPFunc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cellArrowSetupForSPFunc.RightToLeft")));
			this.cellArrowSetupForSPFunc.Size = ((System.Drawing.Size)(resources.GetObject("cellArrowSetupForSPFunc.Size")));
			this.cellArrowSetupForSPFunc.TabIndex = ((int)(resources.GetObject("cellArrowSetupForSPFunc.TabIndex")));
			this.cellArrowSetupForSPFunc.Visible = ((bool)(resources.GetObject("cellArrowSetupForSPFunc.Visible")));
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
			this.tabControl1.ImageList = this.imgLst;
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
			this.FuncSetup.Controls.Add(this.triggerNodeNameForSPFunc1);
			this.FuncSetup.Controls.Add(this.cellArrowSetupForSPFunc);
			this.FuncSetup.Controls.Add(this.SPFuncKindLbl);
			this.FuncSetup.Controls.Add(this.timeSetupForSPFunc);
			this.FuncSetup.Controls.Add(this.SPFunccmbBox);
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
			// triggerNodeNameForSPFunc1
			// 
			this.triggerNodeNameForSPFunc1.AccessibleDescription = ((string)(resources.GetObject("triggerNodeNameForSPFunc1.AccessibleDescription")));
			this.triggerNodeNameForSPFunc1.AccessibleName = ((string)(resources.GetObject("triggerNodeNameForSPFunc1.AccessibleName")));
			this.triggerNodeNameForSPFunc1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("triggerNodeNameForSPFunc1.Anchor")));
			this.triggerNodeNameForSPFunc1.AutoScroll = ((bool)(resources.GetObject("triggerNodeNameForSPFunc1.AutoScroll")));
			this.triggerNodeNameForSPFunc1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("triggerNodeNameForSPFunc1.AutoScrollMargin")));
			this.triggerNodeNameForSPFunc1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("triggerNodeNameForSPFunc1.AutoScrollMinSize")));
			this.triggerNodeNameForSPFunc1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("triggerNodeNameForSPFunc1.BackgroundImage")));
			this.triggerNodeNameForSPFunc1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("triggerNodeNameForSPFunc1.Dock")));
			this.triggerNodeNameForSPFunc1.Enabled = ((bool)(resources.GetObject("triggerNodeNameForSPFunc1.Enabled")));
			this.triggerNodeNameForSPFunc1.Font = ((System.Drawing.Font)(resources.GetObject("triggerNodeNameForSPFunc1.Font")));
			this.triggerNodeNameForSPFunc1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("triggerNodeNameForSPFunc1.ImeMode")));
			this.triggerNodeNameForSPFunc1.Location = ((System.Drawing.Point)(resources.GetObject("triggerNodeNameForSPFunc1.Location")));
			this.triggerNodeNameForSPFunc1.Name = "triggerNodeNameForSPFunc1";
			this.triggerNodeNameForSPFunc1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("triggerNodeNameForSPFunc1.RightToLeft")));
			this.triggerNodeNameForSPFunc1.Size = ((System.Drawing.Size)(resources.GetObject("triggerNodeNameForSPFunc1.Size")));
			this.triggerNodeNameForSPFunc1.TabIndex = ((int)(resources.GetObject("triggerNodeNameForSPFunc1.TabIndex")));
			this.triggerNodeNameForSPFunc1.Visible = ((bool)(resources.GetObject("triggerNodeNameForSPFunc1.Visible")));
			// 
			// SPFuncKindLbl
			// 
			this.SPFuncKindLbl.AccessibleDescription = ((string)(resources.GetObject("SPFuncKindLbl.AccessibleDescription")));
			this.SPFuncKindLbl.AccessibleName = ((string)(resources.GetObject("SPFuncKindLbl.AccessibleName")));
			this.SPFuncKindLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SPFuncKindLbl.Anchor")));
			this.SPFuncKindLbl.AutoSize = ((bool)(resources.GetObject("SPFuncKindLbl.AutoSize")));
			this.SPFuncKindLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SPFuncKindLbl.Dock")));
			this.SPFuncKindLbl.Enabled = ((bool)(resources.GetObject("SPFuncKindLbl.Enabled")));
			this.SPFuncKindLbl.Font = ((System.Drawing.Font)(resources.GetObject("SPFuncKindLbl.Font")));
			this.SPFuncKindLbl.Image = ((System.Drawing.Image)(resources.GetObject("SPFuncKindLbl.Image")));
			this.SPFuncKindLbl.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SPFuncKindLbl.ImageAlign")));
			this.SPFuncKindLbl.ImageIndex = ((int)(resources.GetObject("SPFuncKindLbl.ImageIndex")));
			this.SPFuncKindLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SPFuncKindLbl.ImeMode")));
			this.SPFuncKindLbl.Location = ((System.Drawing.Point)(resources.GetObject("SPFuncKindLbl.Location")));
			this.SPFuncKindLbl.Name = "SPFuncKindLbl";
			this.SPFuncKindLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SPFuncKindLbl.RightToLeft")));
			this.SPFuncKindLbl.Size = ((System.Drawing.Size)(resources.GetObject("SPFuncKindLbl.Size")));
			this.SPFuncKindLbl.TabIndex = ((int)(resources.GetObject("SPFuncKindLbl.TabIndex")));
			this.SPFuncKindLbl.Text = resources.GetString("SPFuncKindLbl.Text");
			this.SPFuncKindLbl.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SPFuncKindLbl.TextAlign")));
			this.SPFuncKindLbl.Visible = ((bool)(resources.GetObject("SPFuncKindLbl.Visible")));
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
			this.InvokeCondSetup.Controls.Add(this.triggerSetupCtrlArrow);
			this.InvokeCondSetup.Controls.Add(this.triggerSetupCtrlNode);
			this.InvokeCondSetup.Controls.Add(this.triggerSetupCtrlTimeDate);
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
			// triggerSetupCtrlArrow
			// 
			this.triggerSetupCtrlArrow.AccessibleDescription = ((string)(resources.GetObject("triggerSetupCtrlArrow.AccessibleDescription")));
			this.triggerSetupCtrlArrow.AccessibleName = ((string)(resources.GetObject("triggerSetupCtrlArrow.AccessibleName")));
			this.triggerSetupCtrlArrow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("triggerSetupCtrlArrow.Anchor")));
			this.triggerSetupCtrlArrow.AutoScroll = ((bool)(resources.GetObject("triggerSetupCtrlArrow.AutoScroll")));
			this.triggerSetupCtrlArrow.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrlArrow.AutoScrollMargin")));
			this.triggerSetupCtrlArrow.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrlArrow.AutoScrollMinSize")));
			this.triggerSetupCtrlArrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("triggerSetupCtrlArrow.BackgroundImage")));
			this.triggerSetupCtrlArrow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("triggerSetupCtrlArrow.Dock")));
			this.triggerSetupCtrlArrow.Enabled = ((bool)(resources.GetObject("triggerSetupCtrlArrow.Enabled")));
			this.triggerSetupCtrlArrow.Font = ((System.Drawing.Font)(resources.GetObject("triggerSetupCtrlArrow.Font")));
			this.triggerSetupCtrlArrow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("triggerSetupCtrlArrow.ImeMode")));
			this.triggerSetupCtrlArrow.Location = ((System.Drawing.Point)(resources.GetObject("triggerSetupCtrlArrow.Location")));
			this.triggerSetupCtrlArrow.Name = "triggerSetupCtrlArrow";
			this.triggerSetupCtrlArrow.PrimaryFunctionText = "";
			this.triggerSetupCtrlArrow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("triggerSetupCtrlArrow.RightToLeft")));
			this.triggerSetupCtrlArrow.SecondlyFunctionEnabled = false;
			this.triggerSetupCtrlArrow.SecondlyFunctionText = "";
			this.triggerSetupCtrlArrow.Size = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrlArrow.Size")));
			this.triggerSetupCtrlArrow.TabIndex = ((int)(resources.GetObject("triggerSetupCtrlArrow.TabIndex")));
			this.triggerSetupCtrlArrow.Visible = ((bool)(resources.GetObject("triggerSetupCtrlArrow.Visible")));
			this.triggerSetupCtrlArrow.NewButton_Click += new VeldaLor.Dialog.Controls.TriggerEditEventHandler(this.CloseDialogForCreateNewBtn);
			// 
			// triggerSetupCtrlNode
			// 
			this.triggerSetupCtrlNode.AccessibleDescription = ((string)(resources.GetObject("triggerSetupCtrlNode.AccessibleDescription")));
			this.triggerSetupCtrlNode.AccessibleName = ((string)(resources.GetObject("triggerSetupCtrlNode.AccessibleName")));
			this.triggerSetupCtrlNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("triggerSetupCtrlNode.Anchor")));
			this.triggerSetupCtrlNode.AutoScroll = ((bool)(resources.GetObject("triggerSetupCtrlNode.AutoScroll")));
			this.triggerSetupCtrlNode.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrlNode.AutoScrollMargin")));
			this.triggerSetupCtrlNode.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrlNode.AutoScrollMinSize")));
			this.triggerSetupCtrlNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("triggerSetupCtrlNode.BackgroundImage")));
			this.triggerSetupCtrlNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("triggerSetupCtrlNode.Dock")));
			this.triggerSetupCtrlNode.Enabled = ((bool)(resources.GetObject("triggerSetupCtrlNode.Enabled")));
			this.triggerSetupCtrlNode.Font = ((System.Drawing.Font)(resources.GetObject("triggerSetupCtrlNode.Font")));
			this.triggerSetupCtrlNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("triggerSetupCtrlNode.ImeMode")));
			this.triggerSetupCtrlNode.Location = ((System.Drawing.Point)(resources.GetObject("triggerSetupCtrlNode.Location")));
			this.triggerSetupCtrlNode.Name = "triggerSetupCtrlNode";
			this.triggerSetupCtrlNode.PrimaryFunctionText = "";
			this.triggerSetupCtrlNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("triggerSetupCtrlNode.RightToLeft")));
			this.triggerSetupCtrlNode.SecondlyFunctionEnabled = false;
			this.triggerSetupCtrlNode.SecondlyFunctionText = "";
			this.triggerSetupCtrlNode.Size = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrlNode.Size")));
			this.triggerSetupCtrlNode.TabIndex = ((int)(resources.GetObject("triggerSetupCtrlNode.TabIndex")));
			this.triggerSetupCtrlNode.Visible = ((bool)(resources.GetObject("triggerSetupCtrlNode.Visible")));
			this.triggerSetupCtrlNode.NewButton_Click += new VeldaLor.Dialog.Controls.TriggerEditEventHandler(this.CloseDialogForCreateNewBtn);
			// 
			// triggerSetupCtrlTimeDate
			// 
			this.triggerSetupCtrlTimeDate.AccessibleDescription = ((string)(resources.GetObject("triggerSetupCtrlTimeDate.AccessibleDescription")));
			this.triggerSetupCtrlTimeDate.AccessibleName = ((string)(resources.GetObject("triggerSetupCtrlTimeDate.AccessibleName")));
			this.triggerSetupCtrlTimeDate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("triggerSetupCtrlTimeDate.Anchor")));
			this.triggerSetupCtrlTimeDate.AutoScroll = ((bool)(resources.GetObject("triggerSetupCtrlTimeDate.AutoScroll")));
			this.triggerSetupCtrlTimeDate.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrlTimeDate.AutoScrollMargin")));
			this.triggerSetupCtrlTimeDate.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrlTimeDate.AutoScrollMinSize")));
			this.triggerSetupCtrlTimeDate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("triggerSetupCtrlTimeDate.BackgroundImage")));
			this.triggerSetupCtrlTimeDate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("triggerSetupCtrlTimeDate.Dock")));
			this.triggerSetupCtrlTimeDate.Enabled = ((bool)(resources.GetObject("triggerSetupCtrlTimeDate.Enabled")));
			this.triggerSetupCtrlTimeDate.Font = ((System.Drawing.Font)(resources.GetObject("triggerSetupCtrlTimeDate.Font")));
			this.triggerSetupCtrlTimeDate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("triggerSetupCtrlTimeDate.ImeMode")));
			this.triggerSetupCtrlTimeDate.Location = ((System.Drawing.Point)(resources.GetObject("triggerSetupCtrlTimeDate.Location")));
			this.triggerSetupCtrlTimeDate.Name = "triggerSetupCtrlTimeDate";
			this.triggerSetupCtrlTimeDate.PrimaryFunctionText = "";
			this.triggerSetupCtrlTimeDate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("triggerSetupCtrlTimeDate.RightToLeft")));
			this.triggerSetupCtrlTimeDate.SecondlyFunctionEnabled = false;
			this.triggerSetupCtrlTimeDate.SecondlyFunctionText = "";
			this.triggerSetupCtrlTimeDate.Size = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrlTimeDate.Size")));
			this.triggerSetupCtrlTimeDate.TabIndex = ((int)(resources.GetObject("triggerSetupCtrlTimeDate.TabIndex")));
			this.triggerSetupCtrlTimeDate.Visible = ((bool)(resources.GetObject("triggerSetupCtrlTimeDate.Visible")));
			this.triggerSetupCtrlTimeDate.NewButton_Click += new VeldaLor.Dialog.Controls.TriggerEditEventHandler(this.CloseDialogForCreateNewBtn);
			// 
			// PSPFunc
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.tabControl1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "PSPFunc";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.TopMost = true;
			this.Load += new System.EventHandler(this.PSPFunc_Load);
			this.Controls.SetChildIndex(this.button_OK, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.tabControl1.ResumeLayout(false);
			this.FuncSetup.ResumeLayout(false);
			this.InvokeCondSetup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 文字列設定処理
		/// <summary>
		/// 表示文字列を設定処理
		/// </summary>
		public void InitializeString()
		{
			//フォームのテキストの設定
			this.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.SpecialFunction" );
			// These texts overwrite the resource texts that InitializeComponent set on the two
			// tabs.
			this.FuncSetup.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.FucnSetup" );
			this.InvokeCondSetup.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.InvokeCondSetup" );


			// ラベル設定
			this.SPFuncKindLbl.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.SPFuncKind" );
			// All three trigger controls share the same primary text key, and it is assigned
			// before each control runs its own InitializeString.
			this.triggerSetupCtrlTimeDate.PrimaryFunctionText = RemoteStringManager.GetString( "VeldaLor.Dialog.ReadTrigger" );
			this.triggerSetupCtrlNode.PrimaryFunctionText = RemoteStringManager.GetString( "VeldaLor.Dialog.ReadTrigger" );
			this.triggerSetupCtrlArrow.PrimaryFunctionText = RemoteStringManager.GetString( "VeldaLor.Dialog.ReadTrigger" );

			this.triggerSetupCtrlTimeDate.InitializeString();
			this.triggerSetupCtrlNode.InitializeString();
			this.triggerSetupCtrlArrow.InitializeString();
		}
		#endregion

		#region 制御設定
		public void InitializeControls()
		{
			// DisplayMember and ValueMember are set before DataSource so the binding uses them as
			// soon as the list is attached.
			SPFunccmbBox.DisplayMember = CmbDataWithNum.DisplayMember;
			SPFunccmbBox.ValueMember = CmbDataWithNum.ValueMember;
			ArrayList funcType = new ArrayList();
			// Each item's value is the enum cast to int, which is the form in which
			// SetCurrentState and LoadDataFromParameterTable use it.
			funcType.Add( new CmbDataWithNum( ( int )VeldaLor.OCXDefine.tagSPFuncKindEnum.SPFUNCKIND_TIME, RemoteStringManager.GetString( "VeldaLor.Dialog.TimeDisplaying" ) ) );
			funcType.Add( new CmbDataWithNum( ( int )VeldaLor.OCXDefine.tagSPFuncKindEnum.SPFUNCKIND_ARROW, RemoteStringManager.GetString( "VeldaLor.Dialog.CellArrowDisplaying" ) ) );
			funcType.Add( new CmbDataWithNum( ( int )VeldaLor.OCXDefine.tagSPFuncKindEnum.SPFUNCKIND_TRIGGERNODE, RemoteStringManager.GetString( "VeldaLor.Dialog.TriggerNodeNameDisplaying" ) ) );
			this.SPFunccmbBox.DataSource = funcType;
			//Key設定
			this.timeSetupForSPFunc.CellRangeSelectCtrl.DataKey = VeldaLor.CommonIF.IOCXBasic.AreaCellRanage;
			this.cellArrowSetupForSPFunc.DataAxisSelectCtrl.DataKey = VeldaLor.CommonIF.IOCXBasic.SPFuncDataAxisRange;
			this.cellArrowSetupForSPFunc.ArrowDispSelectCtrl.DataKey = VeldaLor.CommonIF.IOCXBasic.AreaCellRanage;
			this.cellArrowSetupForSPFunc.StartDataSelectCtrl.DataKey = VeldaLor.CommonIF.IOCXBasic.SPFuncFirstDataCell;
			this.cellArrowSetupForSPFunc.EndDataSelectCtrl.DataKey = VeldaLor.CommonIF.IOCXBasic.SPFuncEndDataCell;
			this.triggerNodeNameForSPFunc1.CellRangeSelectCtrl.DataKey = VeldaLor.CommonIF.IOCXBasic.AreaCellRanage;

			// DataAxisSelectのインスタンスにはセル選択指定
			this.cellArrowSetupForSPFunc.DataAxisSelectCtrl.SetCellSelectMode( VeldaLor.Interface.CellSelectedMode.SingleCellSelect );
			this.cellArrowSetupForSPFunc.StartDataSelectCtrl.SetCellSelectMode( VeldaLor.Interface.CellSelectedMode.SingleCellSelect );
			this.cellArrowSetupForSPFunc.EndDataSelectCtrl.SetCellSelectMode( VeldaLor.Interface.CellSelectedMode.SingleCellSelect );
			// SetCurrentState casts SelectedValue to int, so it depends on the DataSource that was
			// attached just above.
			this.SetCurrentState();
			triggerSetupCtrlTimeDate.InitializeControls();
			triggerSetupCtrlTimeDate.SetOwner( this );
			triggerSetupCtrlNode.InitializeControls();
			triggerSetupCtrlNode.SetOwner( this );
			triggerSetupCtrlArrow.InitializeControls();
			triggerSetupCtrlArrow.SetOwner( this );
			// These action types are the same three strings that OnOK chooses from when it
			// re-registers a function whose kind changed.
			this.triggerSetupCtrlTimeDate.triggerSetupGridCtrlPrimary.ActionType = "SPDispTime";
			this.triggerSetupCtrlNode.triggerSetupGridCtrlPrimary.ActionType = "SPDispNode";
			this.triggerSetupCtrlArrow.triggerSetupGridCtrlPrimary.ActionType = "SPCellArrow";
		}
		#endregion

		#region データバインド設定
		/// <summary>
		/// Called by the constructor but has no bindings to set up.
		/// </summary>
		public void InitializeDataBindings()
		{
		}
		#endregion

		#region イベントメソッド
		/// <summary>
		/// Records the form text and the new index in ActivePageCtrlName and ActivePageIndex before
		/// it refreshes which panels are visible.
		/// </summary>
		private void SPFunccmbBox_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			System.Windows.Forms.ComboBox cmb = ( System.Windows.Forms.ComboBox )sender;
			ActivePageCtrlName = this.Text;
			ActivePageIndex = cmb.SelectedIndex;
			SetCurrentState();
		}

		/// <summary>
		/// Maps the selected int value to one panel and one trigger control. Values 0 and 1 show
		/// the time panel, 2 shows the arrow panel, and 3 shows the node-name panel. Any hidden
		/// trigger control is also disabled. For example, value 2 makes cellArrowSetupForSPFunc and
		/// triggerSetupCtrlArrow visible, and triggerSetupCtrlArrow is the only trigger control
		/// enabled.
		/// </summary>
		private void SetCurrentState()
		{
			switch ( ( int )SPFunccmbBox.SelectedValue )
			{
				case 0:
				case 1:
					this.timeSetupForSPFunc.Visible = true;
					this.cellArrowSetupForSPFunc.Visible = false;
					this.triggerNodeNameForSPFunc1.Visible = false;
					this.triggerSetupCtrlTimeDate.Visible = true;
					this.triggerSetupCtrlArrow.Visible = false;
					this.triggerSetupCtrlNode.Visible = false;
					this.triggerSetupCtrlTimeDate.Enabled = true;
					this.triggerSetupCtrlArrow.Enabled = false;
					this.triggerSetupCtrlNode.Enabled = false;
					break;
				case 2:
					this.timeSetupForSPFunc.Visible = false;
					this.cellArrowSetupForSPFunc.Visible = true;
					this.triggerNodeNameForSPFunc1.Visible = false;
					this.triggerSetupCtrlTimeDate.Visible = false;
					this.triggerSetupCtrlArrow.Visible = true;
					this.triggerSetupCtrlNode.Visible = false;
					this.triggerSetupCtrlTimeDate.Enabled = false;
					this.triggerSetupCtrlArrow.Enabled = true;
					this.triggerSetupCtrlNode.Enabled = false;
					break;
				case 3:
					this.timeSetupForSPFunc.Visible = false;
					this.cellArrowSetupForSPFunc.Visible = false;
					this.triggerNodeNameForSPFunc1.Visible = true;
					this.triggerSetupCtrlTimeDate.Visible = false;
					this.triggerSetupCtrlArrow.Visible = false;
					this.triggerSetupCtrlNode.Visible = true;
					this.triggerSetupCtrlTimeDate.Enabled = false;
					this.triggerSetupCtrlArrow.Enabled = false;
					this.triggerSetupCtrlNode.Enabled = true;
					break;
				default:
					this.timeSetupForSPFunc.Visible = true;
					this.cellArrowSetupForSPFunc.Visible = false;
					this.triggerSetupCtrlTimeDate.Visible = true;
					this.triggerSetupCtrlArrow.Visible = false;
					this.triggerSetupCtrlNode.Visible = false;
					this.triggerSetupCtrlTimeDate.Enabled = true;
					this.triggerSetupCtrlArrow.Enabled = false;
					this.triggerSetupCtrlNode.Enabled = false;
					break;
			}
		}
		/// <summary>
		/// RevertPreviousState sets the selected index first, then LoadDataFromParameterTable sets
		/// SelectedValue from the table, so the table's kind wins. SetCurrentState runs again so
		/// the panels match even when neither step changed the selection.
		/// </summary>
		private void PSPFunc_Load( object sender, System.EventArgs e )
		{
			RevertPreviousState();
			LoadDataFromParameterTable( this.paramter_table );

			SetCurrentState();
		}
		/// <summary>
		/// Writes the controls into response_table after the two calls above it, then closes the
		/// form.
		/// </summary>
		private void button_OK_Click( object sender, System.EventArgs e )
		{
			ReturnParameterSetUp();
			SetDialogRetrun( 1 );
			SaveDataToParameterTable( this.response_table );
			this.Close();
		}

		/// <summary>
		/// Makes the same two calls as OK but skips SaveDataToParameterTable, so none of the
		/// control values are written to response_table.
		/// </summary>
		private void button_Cancel_Click( object sender, System.EventArgs e )
		{
			ReturnParameterSetUp();
			SetDialogRetrun( 1 );
			this.Close();
		}
		#endregion


		#region 表示データソース操作
		protected override int RevertPreviousState()
		{
			// An empty string leaves the current selection alone. Otherwise the stored text is
			// parsed as an index, so "2" selects the third item, and text that is not a number
			// makes Int32.Parse throw.
			String ds = this.paramter_table.GetString( ICBProxyStub.DialogCurrentPageIndex );
			if ( ds != "" )
			{
				SPFunccmbBox.SelectedIndex = Int32.Parse( ds );
			}

			return VeldaLorErrMgr.VeldaLorOK;
		}

		protected override void CloseDialogForCreateNewBtn( string Name )
		{
			base.CloseDialogForCreateNewBtn( Name );
		}
		/// <summary>
		/// Runs only when the saved kind differs from the loaded one. It deletes the entry stored
		/// under UniqueID and adds it back with an action type that matches the new kind. TIME and
		/// DATE share "SPDispTime", and any unlisted kind falls back to it. For example, going from
		/// loaded TIME to saved ARROW re-adds the entry as "SPCellArrow" for AreaCellRange.
		/// </summary>
		protected override void OnOK()
		{
			// 特殊関数の場合、特殊関数種別が変わったら今までの特殊関数起動条件はキャンセルされる。
			if ( this.spFuncKind != response_table.SPFuncKind )
			{
				RunOrderListManager.Instance.DeleteOCXInOCXList( this.response_table.UniqueID.ToString() );

				string ActType;

				switch ( response_table.SPFuncKind )
				{
					case tagSPFuncKindEnum.SPFUNCKIND_TIME:
					case tagSPFuncKindEnum.SPFUNCKIND_DATE:
						ActType = "SPDispTime";
						break;
					case tagSPFuncKindEnum.SPFUNCKIND_ARROW:
						ActType = "SPCellArrow";
						break;
					case tagSPFuncKindEnum.SPFUNCKIND_TRIGGERNODE:
						ActType = "SPDispNode";
						break;
					default:
						ActType = "SPDispTime";
						break;
				}
				//対象シートはパラメータから
				RunOrderListManager.Instance.AddOCX( response_table.UniqueID.ToString(), response_table.AreaCellRange, ActType );
			}
		}

		//Tableの読み込み
		public override int LoadDataFromParameterTable( VeldaLor.Util.ParameterTable paramTbl )
		{
			// Assigning SelectedValue can raise SelectedIndexChanged, which refreshes the panels.
			// SetInitParamter is called after TimeLocation is set and before NodeName is set.
			this.SPFunccmbBox.SelectedValue = ( int )paramTbl.SPFuncKind;
			this.spFuncKind = paramTbl.SPFuncKind;
			this.timeSetupForSPFunc.TimeLocation = ( tagTimeLocationEnum )paramTbl.TimeLocation;
			this.timeSetupForSPFunc.SetInitParamter();
			this.timeSetupForSPFunc.NodeName = paramTbl.SPFuncNode;
			this.cellArrowSetupForSPFunc.ArrowWidth = paramTbl.SPFuncArrowWidth;
			this.cellArrowSetupForSPFunc.ArrowLineKind = ( tagSPFuncArrowLineKind )paramTbl.SPFuncArrowLineKind;
			this.cellArrowSetupForSPFunc.ArrowLineStyle = ( tagSPFuncArrowLineStyle )paramTbl.SPFuncArrowLineStyle;
			this.cellArrowSetupForSPFunc.ArrowLineColor = ( int )paramTbl.SPFuncArrowLineColor;
			this.cellArrowSetupForSPFunc.ArrowErace = paramTbl.SPFuncArrowErace;
			this.cellArrowSetupForSPFunc.ArrowPaveDirection = ( tagSPFuncPaveDirection )paramTbl.SPFuncPaveDirection;
			// Each trigger control receives the whole table, whichever kind is selected.
			this.triggerSetupCtrlTimeDate.SetParameter( paramTbl );
			this.triggerSetupCtrlNode.SetParameter( paramTbl );
			this.triggerSetupCtrlArrow.SetParameter( paramTbl );
			return VeldaLorErrMgr.VeldaLorOK;
		}

		//Tableへ保存
		public override int SaveDataToParameterTable( VeldaLor.Util.ParameterTable paramTbl )
		{
			// Every panel's values are saved, whatever the kind, and only the run-order handling
			// below depends on it.
			paramTbl.SPFuncKind = ( tagSPFuncKindEnum )this.SPFunccmbBox.SelectedValue;
			paramTbl.TimeLocation = this.timeSetupForSPFunc.TimeLocation;
			paramTbl.SPFuncNode = this.timeSetupForSPFunc.NodeName;
			paramTbl.SPFuncArrowWidth = this.cellArrowSetupForSPFunc.ArrowWidth;
			paramTbl.SPFuncArrowLineKind = this.cellArrowSetupForSPFunc.ArrowLineKind;
			paramTbl.SPFuncArrowLineStyle = this.cellArrowSetupForSPFunc.ArrowLineStyle;
			paramTbl.SPFuncArrowLineColor = this.cellArrowSetupForSPFunc.ArrowLineColor;
			paramTbl.SPFuncArrowErace = this.cellArrowSetupForSPFunc.ArrowErace;
			paramTbl.SPFuncPaveDirection = this.cellArrowSetupForSPFunc.ArrowPaveDirection;
			// 関数種別による条件判定
			switch ( paramTbl.SPFuncKind )
			{
				// The control for the selected kind sets its run-order list, the other two reset
				// theirs using its run-order interface, and UniqueID is taken from it. A kind with
				// no matching case leaves UniqueID and the run-order lists untouched.
				case tagSPFuncKindEnum.SPFUNCKIND_TIME:
				case tagSPFuncKindEnum.SPFUNCKIND_DATE:
					{
						triggerSetupCtrlTimeDate.SetRunOrderList();
						triggerSetupCtrlNode.ResetRunOrderList( triggerSetupCtrlTimeDate.GetRunOrderInterface() );
						triggerSetupCtrlArrow.ResetRunOrderList( triggerSetupCtrlTimeDate.GetRunOrderInterface() );
						paramTbl.UniqueID = triggerSetupCtrlTimeDate.GetUniqueID();
						break;
					}
				case tagSPFuncKindEnum.SPFUNCKIND_TRIGGERNODE:
					{
						triggerSetupCtrlNode.SetRunOrderList();
						triggerSetupCtrlTimeDate.ResetRunOrderList( triggerSetupCtrlNode.GetRunOrderInterface() );
						triggerSetupCtrlArrow.ResetRunOrderList( triggerSetupCtrlNode.GetRunOrderInterface() );
						paramTbl.UniqueID = triggerSetupCtrlNode.GetUniqueID();
						break;
					}
				case tagSPFuncKindEnum.SPFUNCKIND_ARROW:
					{
						triggerSetupCtrlArrow.SetRunOrderList();
						triggerSetupCtrlTimeDate.ResetRunOrderList( triggerSetupCtrlArrow.GetRunOrderInterface() );
						triggerSetupCtrlNode.ResetRunOrderList( triggerSetupCtrlArrow.GetRunOrderInterface() );
						paramTbl.UniqueID = triggerSetupCtrlArrow.GetUniqueID();
						break;
					}
			}

			return VeldaLorErrMgr.VeldaLorOK;
		}
		#endregion

	}
}
