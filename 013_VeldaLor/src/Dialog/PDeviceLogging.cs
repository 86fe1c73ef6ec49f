/*
 * Dialog for configuring device logging: it fills its controls from a ParameterTable when the form
 * loads, keeps a preview image, a device count and a logging count in step with the user's edits,
 * and writes everything back to the response table when OK is clicked. The derived values come
 * from the selected cell range, the layout direction, the row and column spacing, the timestamp
 * flags and the added label columns or rows. Each event handler reruns some mix of
 * SetSampleViewByThisSetup, RecalcDeviceNum and RecalcLoggingNum, depending on which inputs it
 * affects. The constructor has to finish InitializeString and InitializeControls before Load runs,
 * because Load and the handlers depend on the arrow label being re-parented and on the trigger
 * grids being configured.
 */
namespace VeldaLor.Dialog
{
	using VeldaLor;
	using VeldaLor.Interface;
	using VeldaLor.Util;
	using VeldaLor.Dialog.Controls;
	using VeldaLor.CommonIF;
	using VeldaLor.OCXDefine;
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Resources;
	using System.Windows.Forms;
	using Microsoft.Win32;

	/// <summary>
	/// 機器動作ログ登録ダイアログのクラス
	/// </summary>
	public class PDeviceLogging : RBasicForm, VeldaLor.Interface.IVeldaLorDialogInit
	{
		private System.Windows.Forms.TabPage FuncSetup;  // 機能設定用TABページ
		private System.Windows.Forms.GroupBox LayoutSetupgroupBox;
		private System.Windows.Forms.Label Patternlabel;  // 配置方向ラベル
		private System.Windows.Forms.RadioButton VerticalBtn;  // 縦方向ラジオボタン
		private System.Windows.Forms.RadioButton HorizontalBtn;  // 横方向ラジオボタン
		private System.Windows.Forms.Label LoggingNumlabel;  // ロギング件数ラベル
		/// <summary>
		/// Read-only display of the computed logging count; only RecalcLoggingNum writes it, and
		/// the designer caps it at 65536.
		/// </summary>
		private NumericUpDownReadOnly LoggingNumUpDown;  // ロギング件数用UPダウン
		private System.Windows.Forms.Label GrupLayoutAttentionLabel;  // グループ単位固定時の注意文ラベル
		/// <summary>
		/// Row spacing, limited to 0..1498 by the designer. Vertical layout uses it in
		/// CalcLoggingNumber and horizontal layout uses it in CalcDeviceNumber.
		/// </summary>
		private System.Windows.Forms.NumericUpDown RawUpDown;  // 行数用UPダウン
		private System.Windows.Forms.Label Rawlabel;  // 行数ラベル
		private System.Windows.Forms.Label Columnlabel;  // 列数ラベル
		/// <summary>
		/// Column spacing, limited to 0..253. Vertical layout uses it in CalcDeviceNumber and
		/// horizontal layout uses it in CalcLoggingNumber.
		/// </summary>
		private System.Windows.Forms.NumericUpDown ColumnUpDown;  // 列数用UPダウン
		private CellFullAction cellFullAction1;	//セルFull時動作コントロール
		private CellRangeSelectCtrl cellRangeSelectCtrl;	//セル範囲選択コントロール
		private DeviceSetupCtrl deviceSetupCtrl1;	//デバイス設定コントロール
		private TimeStampSetupCtrl timeStampSetupCtrl1;  //タイムスタンプ設定コントロール
		private System.Windows.Forms.Label CellSplitExplainlabel;  // セル分割説明ラベル
		private System.Windows.Forms.TabControl TabCtrl;
		private System.Windows.Forms.TabPage InvokeCondSetup;  // 起動条件設定用TABページ
		private System.Windows.Forms.Label SampleImgLabel;
		private System.Windows.Forms.Label SampleImgExpalinLabel;
		private System.Windows.Forms.Label SampleViewlabel;
		private VHArrowLabel vhArrowLabel1;  // 縦横矢印表示コントロール
		private System.Windows.Forms.GroupBox CellRangeGRBox;
		private System.Windows.Forms.CheckBox CellClearChkBox;
		private VeldaLor.Dialog.Controls.AliasCheckBox AliaschkBox;
		private System.Windows.Forms.TextBox AliasTextBox;

		/// <summary>
		/// Both points are refreshed from cellRangeSelectCtrl by GetRangeArea each time a count is
		/// calculated, so they only hold the most recent range read.
		/// </summary>
		private System.Drawing.Point StartPoint;	//対象セル範囲スタート座標
		private System.Drawing.Point EndPoint;		//対象セル範囲終了座標

		/// <summary>
		/// Hosted on the invocation-condition tab; InitializeControls sets up its primary grid for
		/// logging and its secondary grid for area clearing.
		/// </summary>
		private TriggerSetupCtrl triggerSetupCtrl1;

		/// <summary>
		/// Overwritten with the parameter table's area-range string on each call to
		/// CalcDeviceNumber or CalcLoggingNumber.
		/// </summary>
		private string AreaCell;	//変更後のセル範囲

		//サンプル
		private int[, , , , ] SampleViewArray = new int[2, 2, 2, 3, 2]
							{
								{  //単一デバイス対象
									{  //縦配置
										{ {31, 32}, {33, 34}, {35, 36} },
										{ {25, 26}, {27, 28}, {29, 30} }
									},
									{  //横配置
										{ {43, 44}, {45, 46}, {47, 48} },
										{ {37, 38}, {39, 40}, {41, 42} }
									}
								},
								{  //グループデバイス対象
									{  //縦配置
										{ {31, 32}, {33, 34}, {35, 36} },
										{ {49, 50}, {51, 52}, {53, 54} }
									},
									{  //横配置
										{ {43, 44}, {45, 46}, {47, 48} },
										{ {55, 56}, {57, 58}, {59, 60} }
									}
								}
							};

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// PDeviceLoggingのコンストラクタ
		/// </summary>
		public PDeviceLogging() 
		{
			// この呼び出しは、Windows フォーム デザイナで必要です。
			InitializeComponent();

			// Runs after InitializeComponent so that the remote string lookups replace the text
			// loaded from the .resx resources.
			InitializeString();
			// Must run before Load, because SetSampleViewByThisSetup positions vhArrowLabel1
			// inside SampleViewlabel only after this re-parents it.
			InitializeControls();

		}
		/// <summary>
		/// タブ選択情報設定メソッド
		/// </summary>
		/// <param name="recv_parameter_table">ダイアログの状態を保持するパラメータテーブル</param>
		public override void SetParameter( Hashtable recv_parameter_table )
		{
			// The base class stores the raw table first, then it is also attached as data_table of
			// paramter_table, which the Load and calculation methods read.
			base.SetParameter( recv_parameter_table );

			// Sharing the same Hashtable means that later reads through paramter_table, such as
			// the area cell range, see what the caller passed in.
			paramter_table.data_table = recv_parameter_table;

			//Rangeコントロールにダイアログコントロールへの参照を渡す
			cellRangeSelectCtrl.SetParentRangeCtrl( this );
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose; the base class
			// releases the rest in either case.
			if ( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PDeviceLogging));
			this.TabCtrl = new System.Windows.Forms.TabControl();
			this.FuncSetup = new System.Windows.Forms.TabPage();
			this.AliaschkBox = new VeldaLor.Dialog.Controls.AliasCheckBox();
			this.CellClearChkBox = new System.Windows.Forms.CheckBox();
			this.cellFullAction1 = new VeldaLor.Dialog.Controls.CellFullAction();
			this.deviceSetupCtrl1 = new VeldaLor.Dialog.Controls.DeviceSetupCtrl();
			this.LayoutSetupgroupBox = new System.Windows.Forms.GroupBox();
			this.timeStampSetupCtrl1 = new VeldaLor.Dialog.Controls.TimeStampSetupCtrl();
			this.RawUpDown = new System.Windows.Forms.NumericUpDown();
			this.Rawlabel = new System.Windows.Forms.Label();
			this.Columnlabel = new System.Windows.Forms.Label();
			this.ColumnUpDown = new System.Windows.Forms.NumericUpDown();
			this.GrupLayoutAttentionLabel = new System.Windows.Forms.Label();
			this.LoggingNumUpDown = new VeldaLor.Dialog.Controls.NumericUpDownReadOnly();
			this.LoggingNumlabel = new System.Windows.Forms.Label();
			this.VerticalBtn = new System.Windows.Forms.RadioButton();
			this.Patternlabel = new System.Windows.Forms.Label();
			this.HorizontalBtn = new System.Windows.Forms.RadioButton();
			this.CellSplitExplainlabel = new System.Windows.Forms.Label();
			this.CellRangeGRBox = new System.Windows.Forms.GroupBox();
			this.vhArrowLabel1 = new VeldaLor.Dialog.Controls.VHArrowLabel();
			this.SampleImgLabel = new System.Windows.Forms.Label();
			this.SampleViewlabel = new System.Windows.Forms.Label();
			this.SampleImgExpalinLabel = new System.Windows.Forms.Label();
			this.cellRangeSelectCtrl = new VeldaLor.Dialog.Controls.CellRangeSelectCtrl();
			this.AliasTextBox = new System.Windows.Forms.TextBox();
			this.InvokeCondSetup = new System.Windows.Forms.TabPage();
			this.triggerSetupCtrl1 = new VeldaLor.Dialog.Controls.TriggerSetupCtrl();
			this.TabCtrl.SuspendLayout();
			this.FuncSetup.SuspendLayout();
			this.LayoutSetupgroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RawUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ColumnUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LoggingNumUpDown)).BeginInit();
			this.CellRangeGRBox.SuspendLayout();
			this.InvokeCondSetup.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_OK
			// 
			this.button_OK.Location = ((System.Drawing.Point)(resources.GetObject("button_OK.Location")));
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = ((System.Drawing.Size)(resources.GetObject("button_OK.Size")));
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("button_Cancel.Location")));
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("button_Cancel.Size")));
			// 
			// TabCtrl
			// 
			this.TabCtrl.AccessibleDescription = resources.GetString("TabCtrl.AccessibleDescription");
			this.TabCtrl.AccessibleName = resources.GetString("TabCtrl.AccessibleName");
			this.TabCtrl.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("TabCtrl.Alignment")));
			this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TabCtrl.Anchor")));
			this.TabCtrl.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("TabCtrl.Appearance")));
			this.TabCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TabCtrl.BackgroundImage")));
			this.TabCtrl.Controls.Add(this.FuncSetup);
			this.TabCtrl.Controls.Add(this.InvokeCondSetup);
			this.TabCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TabCtrl.Dock")));
			this.TabCtrl.Enabled = ((bool)(resources.GetObject("TabCtrl.Enabled")));
			this.TabCtrl.Font = ((System.Drawing.Font)(resources.GetObject("TabCtrl.Font")));
			this.TabCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TabCtrl.ImeMode")));
			this.TabCtrl.ItemSize = ((System.Drawing.Size)(resources.GetObject("TabCtrl.ItemSize")));
			this.TabCtrl.Location = ((System.Drawing.Point)(resources.GetObject("TabCtrl.Location")));
			this.TabCtrl.Name = "TabCtrl";
			this.TabCtrl.Padding = ((System.Drawing.Point)(resources.GetObject("TabCtrl.Padding")));
			this.TabCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TabCtrl.RightToLeft")));
			this.TabCtrl.SelectedIndex = 0;
			this.TabCtrl.ShowToolTips = ((bool)(resources.GetObject("TabCtrl.ShowToolTips")));
			this.TabCtrl.Size = ((System.Drawing.Size)(resources.GetObject("TabCtrl.Size")));
			this.TabCtrl.TabIndex = ((int)(resources.GetObject("TabCtrl.TabIndex")));
			this.TabCtrl.Text = resources.GetString("TabCtrl.Text");
			this.TabCtrl.Visible = ((bool)(resources.GetObject("TabCtrl.Visible")));
			this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
			// 
			// FuncSetup
			// 
			this.FuncSetup.AccessibleDescription = resources.GetString("FuncSetup.AccessibleDescription");
			this.FuncSetup.AccessibleName = resources.GetString("FuncSetup.AccessibleName");
			this.FuncSetup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FuncSetup.Anchor")));
			this.FuncSetup.AutoScroll = ((bool)(resources.GetObject("FuncSetup.AutoScroll")));
			this.FuncSetup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("FuncSetup.AutoScrollMargin")));
			this.FuncSetup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("FuncSetup.AutoScrollMinSize")));
			this.FuncSetup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FuncSetup.BackgroundImage")));
			this.FuncSetup.Controls.Add(this.AliaschkBox);
			this.FuncSetup.Controls.Add(this.CellClearChkBox);
			this.FuncSetup.Controls.Add(this.cellFullAction1);
			this.FuncSetup.Controls.Add(this.deviceSetupCtrl1);
			this.FuncSetup.Controls.Add(this.LayoutSetupgroupBox);
			this.FuncSetup.Controls.Add(this.AliasTextBox);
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
			// AliaschkBox
			// 
			this.AliaschkBox.AccessibleDescription = resources.GetString("AliaschkBox.AccessibleDescription");
			this.AliaschkBox.AccessibleName = resources.GetString("AliaschkBox.AccessibleName");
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
			this.AliaschkBox.ReplaceRefCell = "Sheet!A1";
			this.AliaschkBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AliaschkBox.RightToLeft")));
			this.AliaschkBox.Size = ((System.Drawing.Size)(resources.GetObject("AliaschkBox.Size")));
			this.AliaschkBox.TabIndex = ((int)(resources.GetObject("AliaschkBox.TabIndex")));
			this.AliaschkBox.Text = resources.GetString("AliaschkBox.Text");
			this.AliaschkBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AliaschkBox.TextAlign")));
			this.AliaschkBox.Visible = ((bool)(resources.GetObject("AliaschkBox.Visible")));
			// 
			// CellClearChkBox
			// 
			this.CellClearChkBox.AccessibleDescription = resources.GetString("CellClearChkBox.AccessibleDescription");
			this.CellClearChkBox.AccessibleName = resources.GetString("CellClearChkBox.AccessibleName");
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
			// cellFullAction1
			// 
			this.cellFullAction1.AccessibleDescription = resources.GetString("cellFullAction1.AccessibleDescription");
			this.cellFullAction1.AccessibleName = resources.GetString("cellFullAction1.AccessibleName");
			this.cellFullAction1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cellFullAction1.Anchor")));
			this.cellFullAction1.AutoScroll = ((bool)(resources.GetObject("cellFullAction1.AutoScroll")));
			this.cellFullAction1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("cellFullAction1.AutoScrollMargin")));
			this.cellFullAction1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("cellFullAction1.AutoScrollMinSize")));
			this.cellFullAction1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cellFullAction1.BackgroundImage")));
			this.cellFullAction1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cellFullAction1.Dock")));
			this.cellFullAction1.eFullCellAction = VeldaLor.OCXDefine.tagCellClsBehaviorEnum.CELLCLSBEHAVIOR_SCROLL;
			this.cellFullAction1.Enabled = ((bool)(resources.GetObject("cellFullAction1.Enabled")));
			this.cellFullAction1.Font = ((System.Drawing.Font)(resources.GetObject("cellFullAction1.Font")));
			this.cellFullAction1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cellFullAction1.ImeMode")));
			this.cellFullAction1.Location = ((System.Drawing.Point)(resources.GetObject("cellFullAction1.Location")));
			this.cellFullAction1.Name = "cellFullAction1";
			this.cellFullAction1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cellFullAction1.RightToLeft")));
			this.cellFullAction1.Size = ((System.Drawing.Size)(resources.GetObject("cellFullAction1.Size")));
			this.cellFullAction1.TabIndex = ((int)(resources.GetObject("cellFullAction1.TabIndex")));
			this.cellFullAction1.Visible = ((bool)(resources.GetObject("cellFullAction1.Visible")));
			this.cellFullAction1.CellFullChanged += new VeldaLor.Dialog.Controls.SendValueEventHandler(this.CellFullAction1Changed);
			// 
			// deviceSetupCtrl1
			// 
			this.deviceSetupCtrl1.AccessibleDescription = resources.GetString("deviceSetupCtrl1.AccessibleDescription");
			this.deviceSetupCtrl1.AccessibleName = resources.GetString("deviceSetupCtrl1.AccessibleName");
			this.deviceSetupCtrl1.AddDeviceAddress = false;
			this.deviceSetupCtrl1.AddNodeName = false;
			this.deviceSetupCtrl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("deviceSetupCtrl1.Anchor")));
			this.deviceSetupCtrl1.AutoScroll = ((bool)(resources.GetObject("deviceSetupCtrl1.AutoScroll")));
			this.deviceSetupCtrl1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("deviceSetupCtrl1.AutoScrollMargin")));
			this.deviceSetupCtrl1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("deviceSetupCtrl1.AutoScrollMinSize")));
			this.deviceSetupCtrl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("deviceSetupCtrl1.BackgroundImage")));
			this.deviceSetupCtrl1.DeviceNumberReadOnly = false;
			this.deviceSetupCtrl1.DeviceType = VeldaLor.OCXDefine.tagDeviceTypeEnum.DEVICETYPE_16BIT_UNSIGNED;
			this.deviceSetupCtrl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("deviceSetupCtrl1.Dock")));
			this.deviceSetupCtrl1.Enabled = ((bool)(resources.GetObject("deviceSetupCtrl1.Enabled")));
			this.deviceSetupCtrl1.Font = ((System.Drawing.Font)(resources.GetObject("deviceSetupCtrl1.Font")));
			this.deviceSetupCtrl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("deviceSetupCtrl1.ImeMode")));
			this.deviceSetupCtrl1.Location = ((System.Drawing.Point)(resources.GetObject("deviceSetupCtrl1.Location")));
			this.deviceSetupCtrl1.Name = "deviceSetupCtrl1";
			this.deviceSetupCtrl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("deviceSetupCtrl1.RightToLeft")));
			this.deviceSetupCtrl1.Size = ((System.Drawing.Size)(resources.GetObject("deviceSetupCtrl1.Size")));
			this.deviceSetupCtrl1.TabIndex = ((int)(resources.GetObject("deviceSetupCtrl1.TabIndex")));
			this.deviceSetupCtrl1.Visible = ((bool)(resources.GetObject("deviceSetupCtrl1.Visible")));
			this.deviceSetupCtrl1.NodeNameAddCheckedChanged += new System.EventHandler(this.NodeNameAddchkBox_Click);
			this.deviceSetupCtrl1.DeviceNumberChanged += new System.EventHandler(this.deviceSetupCtrl1_DeviceNumberChanged);
			this.deviceSetupCtrl1.SymbolAddCheckedChanged += new System.EventHandler(this.SymbolNameAddchkBox_Click);
			// 
			// LayoutSetupgroupBox
			// 
			this.LayoutSetupgroupBox.AccessibleDescription = resources.GetString("LayoutSetupgroupBox.AccessibleDescription");
			this.LayoutSetupgroupBox.AccessibleName = resources.GetString("LayoutSetupgroupBox.AccessibleName");
			this.LayoutSetupgroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LayoutSetupgroupBox.Anchor")));
			this.LayoutSetupgroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LayoutSetupgroupBox.BackgroundImage")));
			this.LayoutSetupgroupBox.Controls.Add(this.timeStampSetupCtrl1);
			this.LayoutSetupgroupBox.Controls.Add(this.RawUpDown);
			this.LayoutSetupgroupBox.Controls.Add(this.Rawlabel);
			this.LayoutSetupgroupBox.Controls.Add(this.Columnlabel);
			this.LayoutSetupgroupBox.Controls.Add(this.ColumnUpDown);
			this.LayoutSetupgroupBox.Controls.Add(this.GrupLayoutAttentionLabel);
			this.LayoutSetupgroupBox.Controls.Add(this.LoggingNumUpDown);
			this.LayoutSetupgroupBox.Controls.Add(this.LoggingNumlabel);
			this.LayoutSetupgroupBox.Controls.Add(this.VerticalBtn);
			this.LayoutSetupgroupBox.Controls.Add(this.Patternlabel);
			this.LayoutSetupgroupBox.Controls.Add(this.HorizontalBtn);
			this.LayoutSetupgroupBox.Controls.Add(this.CellSplitExplainlabel);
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
			// timeStampSetupCtrl1
			// 
			this.timeStampSetupCtrl1.AccessibleDescription = resources.GetString("timeStampSetupCtrl1.AccessibleDescription");
			this.timeStampSetupCtrl1.AccessibleName = resources.GetString("timeStampSetupCtrl1.AccessibleName");
			this.timeStampSetupCtrl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("timeStampSetupCtrl1.Anchor")));
			this.timeStampSetupCtrl1.AutoScroll = ((bool)(resources.GetObject("timeStampSetupCtrl1.AutoScroll")));
			this.timeStampSetupCtrl1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("timeStampSetupCtrl1.AutoScrollMargin")));
			this.timeStampSetupCtrl1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("timeStampSetupCtrl1.AutoScrollMinSize")));
			this.timeStampSetupCtrl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("timeStampSetupCtrl1.BackgroundImage")));
			this.timeStampSetupCtrl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("timeStampSetupCtrl1.Dock")));
			this.timeStampSetupCtrl1.Enabled = ((bool)(resources.GetObject("timeStampSetupCtrl1.Enabled")));
			this.timeStampSetupCtrl1.EndTimeStamp = false;
			this.timeStampSetupCtrl1.Font = ((System.Drawing.Font)(resources.GetObject("timeStampSetupCtrl1.Font")));
			this.timeStampSetupCtrl1.HeadTimeStamp = false;
			this.timeStampSetupCtrl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("timeStampSetupCtrl1.ImeMode")));
			this.timeStampSetupCtrl1.Location = ((System.Drawing.Point)(resources.GetObject("timeStampSetupCtrl1.Location")));
			this.timeStampSetupCtrl1.Name = "timeStampSetupCtrl1";
			this.timeStampSetupCtrl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("timeStampSetupCtrl1.RightToLeft")));
			this.timeStampSetupCtrl1.Size = ((System.Drawing.Size)(resources.GetObject("timeStampSetupCtrl1.Size")));
			this.timeStampSetupCtrl1.TabIndex = ((int)(resources.GetObject("timeStampSetupCtrl1.TabIndex")));
			this.timeStampSetupCtrl1.TimeLocation = VeldaLor.OCXDefine.tagTimeLocationEnum.TIMELOCATION_DEVICE;
			this.timeStampSetupCtrl1.Visible = ((bool)(resources.GetObject("timeStampSetupCtrl1.Visible")));
			this.timeStampSetupCtrl1.OnChangeTimePosition += new System.EventHandler(this.timeStampSetupCtrl1_OnChangeTimePosition);
			// 
			// RawUpDown
			// 
			this.RawUpDown.AccessibleDescription = resources.GetString("RawUpDown.AccessibleDescription");
			this.RawUpDown.AccessibleName = resources.GetString("RawUpDown.AccessibleName");
			this.RawUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RawUpDown.Anchor")));
			this.RawUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RawUpDown.Dock")));
			this.RawUpDown.Enabled = ((bool)(resources.GetObject("RawUpDown.Enabled")));
			this.RawUpDown.Font = ((System.Drawing.Font)(resources.GetObject("RawUpDown.Font")));
			this.RawUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RawUpDown.ImeMode")));
			this.RawUpDown.Location = ((System.Drawing.Point)(resources.GetObject("RawUpDown.Location")));
			this.RawUpDown.Maximum = new decimal(new int[] {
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
			// Rawlabel
			// 
			this.Rawlabel.AccessibleDescription = resources.GetString("Rawlabel.AccessibleDescription");
			this.Rawlabel.AccessibleName = resources.GetString("Rawlabel.AccessibleName");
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
			this.Columnlabel.AccessibleDescription = resources.GetString("Columnlabel.AccessibleDescription");
			this.Columnlabel.AccessibleName = resources.GetString("Columnlabel.AccessibleName");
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
			this.ColumnUpDown.AccessibleDescription = resources.GetString("ColumnUpDown.AccessibleDescription");
			this.ColumnUpDown.AccessibleName = resources.GetString("ColumnUpDown.AccessibleName");
			this.ColumnUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ColumnUpDown.Anchor")));
			this.ColumnUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ColumnUpDown.Dock")));
			this.ColumnUpDown.Enabled = ((bool)(resources.GetObject("ColumnUpDown.Enabled")));
			this.ColumnUpDown.Font = ((System.Drawing.Font)(resources.GetObject("ColumnUpDown.Font")));
			this.ColumnUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ColumnUpDown.ImeMode")));
			this.ColumnUpDown.Location = ((System.Drawing.Point)(resources.GetObject("ColumnUpDown.Location")));
			this.ColumnUpDown.Maximum = new decimal(new int[] {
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
			// GrupLayoutAttentionLabel
			// 
			this.GrupLayoutAttentionLabel.AccessibleDescription = resources.GetString("GrupLayoutAttentionLabel.AccessibleDescription");
			this.GrupLayoutAttentionLabel.AccessibleName = resources.GetString("GrupLayoutAttentionLabel.AccessibleName");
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
			// LoggingNumUpDown
			// 
			this.LoggingNumUpDown.AccessibleDescription = resources.GetString("LoggingNumUpDown.AccessibleDescription");
			this.LoggingNumUpDown.AccessibleName = resources.GetString("LoggingNumUpDown.AccessibleName");
			this.LoggingNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LoggingNumUpDown.Anchor")));
			this.LoggingNumUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LoggingNumUpDown.Dock")));
			this.LoggingNumUpDown.Enabled = ((bool)(resources.GetObject("LoggingNumUpDown.Enabled")));
			this.LoggingNumUpDown.Font = ((System.Drawing.Font)(resources.GetObject("LoggingNumUpDown.Font")));
			this.LoggingNumUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LoggingNumUpDown.ImeMode")));
			this.LoggingNumUpDown.Location = ((System.Drawing.Point)(resources.GetObject("LoggingNumUpDown.Location")));
			this.LoggingNumUpDown.Maximum = new decimal(new int[] {
																	  65536,
																	  0,
																	  0,
																	  0});
			this.LoggingNumUpDown.Name = "LoggingNumUpDown";
			this.LoggingNumUpDown.ReadOnly = true;
			this.LoggingNumUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LoggingNumUpDown.RightToLeft")));
			this.LoggingNumUpDown.Size = ((System.Drawing.Size)(resources.GetObject("LoggingNumUpDown.Size")));
			this.LoggingNumUpDown.TabIndex = ((int)(resources.GetObject("LoggingNumUpDown.TabIndex")));
			this.LoggingNumUpDown.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("LoggingNumUpDown.TextAlign")));
			this.LoggingNumUpDown.ThousandsSeparator = ((bool)(resources.GetObject("LoggingNumUpDown.ThousandsSeparator")));
			this.LoggingNumUpDown.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("LoggingNumUpDown.UpDownAlign")));
			this.LoggingNumUpDown.Visible = ((bool)(resources.GetObject("LoggingNumUpDown.Visible")));
			// 
			// LoggingNumlabel
			// 
			this.LoggingNumlabel.AccessibleDescription = resources.GetString("LoggingNumlabel.AccessibleDescription");
			this.LoggingNumlabel.AccessibleName = resources.GetString("LoggingNumlabel.AccessibleName");
			this.LoggingNumlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LoggingNumlabel.Anchor")));
			this.LoggingNumlabel.AutoSize = ((bool)(resources.GetObject("LoggingNumlabel.AutoSize")));
			this.LoggingNumlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LoggingNumlabel.Dock")));
			this.LoggingNumlabel.Enabled = ((bool)(resources.GetObject("LoggingNumlabel.Enabled")));
			this.LoggingNumlabel.Font = ((System.Drawing.Font)(resources.GetObject("LoggingNumlabel.Font")));
			this.LoggingNumlabel.Image = ((System.Drawing.Image)(resources.GetObject("LoggingNumlabel.Image")));
			this.LoggingNumlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LoggingNumlabel.ImageAlign")));
			this.LoggingNumlabel.ImageIndex = ((int)(resources.GetObject("LoggingNumlabel.ImageIndex")));
			this.LoggingNumlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LoggingNumlabel.ImeMode")));
			this.LoggingNumlabel.Location = ((System.Drawing.Point)(resources.GetObject("LoggingNumlabel.Location")));
			this.LoggingNumlabel.Name = "LoggingNumlabel";
			this.LoggingNumlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LoggingNumlabel.RightToLeft")));
			this.LoggingNumlabel.Size = ((System.Drawing.Size)(resources.GetObject("LoggingNumlabel.Size")));
			this.LoggingNumlabel.TabIndex = ((int)(resources.GetObject("LoggingNumlabel.TabIndex")));
			this.LoggingNumlabel.Text = resources.GetString("LoggingNumlabel.Text");
			this.LoggingNumlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LoggingNumlabel.TextAlign")));
			this.LoggingNumlabel.Visible = ((bool)(resources.GetObject("LoggingNumlabel.Visible")));
			// 
			// VerticalBtn
			// 
			this.VerticalBtn.AccessibleDescription = resources.GetString("VerticalBtn.AccessibleDescription");
			this.VerticalBtn.AccessibleName = resources.GetString("VerticalBtn.AccessibleName");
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
			this.VerticalBtn.Click += new System.EventHandler(this.DirectChgBtn_Click);
			// 
			// Patternlabel
			// 
			this.Patternlabel.AccessibleDescription = resources.GetString("Patternlabel.AccessibleDescription");
			this.Patternlabel.AccessibleName = resources.GetString("Patternlabel.AccessibleName");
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
			this.HorizontalBtn.AccessibleDescription = resources.GetString("HorizontalBtn.AccessibleDescription");
			this.HorizontalBtn.AccessibleName = resources.GetString("HorizontalBtn.AccessibleName");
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
			this.HorizontalBtn.Click += new System.EventHandler(this.DirectChgBtn_Click);
			// 
			// CellSplitExplainlabel
			// 
			this.CellSplitExplainlabel.AccessibleDescription = resources.GetString("CellSplitExplainlabel.AccessibleDescription");
			this.CellSplitExplainlabel.AccessibleName = resources.GetString("CellSplitExplainlabel.AccessibleName");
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
			// CellRangeGRBox
			// 
			this.CellRangeGRBox.AccessibleDescription = resources.GetString("CellRangeGRBox.AccessibleDescription");
			this.CellRangeGRBox.AccessibleName = resources.GetString("CellRangeGRBox.AccessibleName");
			this.CellRangeGRBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CellRangeGRBox.Anchor")));
			this.CellRangeGRBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CellRangeGRBox.BackgroundImage")));
			this.CellRangeGRBox.Controls.Add(this.vhArrowLabel1);
			this.CellRangeGRBox.Controls.Add(this.SampleImgLabel);
			this.CellRangeGRBox.Controls.Add(this.SampleViewlabel);
			this.CellRangeGRBox.Controls.Add(this.SampleImgExpalinLabel);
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
			// vhArrowLabel1
			// 
			this.vhArrowLabel1.AccessibleDescription = resources.GetString("vhArrowLabel1.AccessibleDescription");
			this.vhArrowLabel1.AccessibleName = resources.GetString("vhArrowLabel1.AccessibleName");
			this.vhArrowLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("vhArrowLabel1.Anchor")));
			this.vhArrowLabel1.ArrowRateOfCtrl = 20;
			this.vhArrowLabel1.AutoSize = ((bool)(resources.GetObject("vhArrowLabel1.AutoSize")));
			this.vhArrowLabel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(255)));
			this.vhArrowLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("vhArrowLabel1.Dock")));
			this.vhArrowLabel1.Enabled = ((bool)(resources.GetObject("vhArrowLabel1.Enabled")));
			this.vhArrowLabel1.Font = ((System.Drawing.Font)(resources.GetObject("vhArrowLabel1.Font")));
			this.vhArrowLabel1.Image = ((System.Drawing.Image)(resources.GetObject("vhArrowLabel1.Image")));
			this.vhArrowLabel1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("vhArrowLabel1.ImageAlign")));
			this.vhArrowLabel1.ImageIndex = ((int)(resources.GetObject("vhArrowLabel1.ImageIndex")));
			this.vhArrowLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("vhArrowLabel1.ImeMode")));
			this.vhArrowLabel1.Location = ((System.Drawing.Point)(resources.GetObject("vhArrowLabel1.Location")));
			this.vhArrowLabel1.Name = "vhArrowLabel1";
			this.vhArrowLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("vhArrowLabel1.RightToLeft")));
			this.vhArrowLabel1.Size = ((System.Drawing.Size)(resources.GetObject("vhArrowLabel1.Size")));
			this.vhArrowLabel1.TabIndex = ((int)(resources.GetObject("vhArrowLabel1.TabIndex")));
			this.vhArrowLabel1.Text = resources.GetString("vhArrowLabel1.Text");
			this.vhArrowLabel1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("vhArrowLabel1.TextAlign")));
			this.vhArrowLabel1.VHType = 0;
			this.vhArrowLabel1.Visible = ((bool)(resources.GetObject("vhArrowLabel1.Visible")));
			// 
			// SampleImgLabel
			// 
			this.SampleImgLabel.AccessibleDescription = resources.GetString("SampleImgLabel.AccessibleDescription");
			this.SampleImgLabel.AccessibleName = resources.GetString("SampleImgLabel.AccessibleName");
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
			// SampleViewlabel
			// 
			this.SampleViewlabel.AccessibleDescription = resources.GetString("SampleViewlabel.AccessibleDescription");
			this.SampleViewlabel.AccessibleName = resources.GetString("SampleViewlabel.AccessibleName");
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
			// SampleImgExpalinLabel
			// 
			this.SampleImgExpalinLabel.AccessibleDescription = resources.GetString("SampleImgExpalinLabel.AccessibleDescription");
			this.SampleImgExpalinLabel.AccessibleName = resources.GetString("SampleImgExpalinLabel.AccessibleName");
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
			// cellRangeSelectCtrl
			// 
			this.cellRangeSelectCtrl.AccessibleDescription = resources.GetString("cellRangeSelectCtrl.AccessibleDescription");
			this.cellRangeSelectCtrl.AccessibleName = resources.GetString("cellRangeSelectCtrl.AccessibleName");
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
			this.cellRangeSelectCtrl.TitleText = "対象セル範囲";
			this.cellRangeSelectCtrl.Visible = ((bool)(resources.GetObject("cellRangeSelectCtrl.Visible")));
			this.cellRangeSelectCtrl.OnChangeCellRange += new VeldaLor.Dialog.Controls.SendStringEventHandler(this.cellRangeSelectCtrl_OnChangeCellRange);
			// 
			// AliasTextBox
			// 
			this.AliasTextBox.AccessibleDescription = resources.GetString("AliasTextBox.AccessibleDescription");
			this.AliasTextBox.AccessibleName = resources.GetString("AliasTextBox.AccessibleName");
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
			// InvokeCondSetup
			// 
			this.InvokeCondSetup.AccessibleDescription = resources.GetString("InvokeCondSetup.AccessibleDescription");
			this.InvokeCondSetup.AccessibleName = resources.GetString("InvokeCondSetup.AccessibleName");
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
			this.triggerSetupCtrl1.AccessibleDescription = resources.GetString("triggerSetupCtrl1.AccessibleDescription");
			this.triggerSetupCtrl1.AccessibleName = resources.GetString("triggerSetupCtrl1.AccessibleName");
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
			// PDeviceLogging
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScale = false;
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.TabCtrl);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "PDeviceLogging";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.TopMost = true;
			this.Load += new System.EventHandler(this.PDeviceLogging_Load);
			this.Controls.SetChildIndex(this.button_OK, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.TabCtrl, 0);
			this.TabCtrl.ResumeLayout(false);
			this.FuncSetup.ResumeLayout(false);
			this.LayoutSetupgroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.RawUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ColumnUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LoggingNumUpDown)).EndInit();
			this.CellRangeGRBox.ResumeLayout(false);
			this.InvokeCondSetup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 文字列リソース初期設定メソッド
		/// </summary>
		public void InitializeString()
		{
			//***文字列リソース取得と設定***
			this.Text										= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.DeviceLogging");
			// Every caption is fetched by key from RemoteStringManager, so a missing key affects
			// only that one control's text.
			FuncSetup.Text									= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.FucnSetup");
			InvokeCondSetup.Text							= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.InvokeCondSetup");

			LayoutSetupgroupBox.Text						= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.LayoutSetup");
			Patternlabel.Text								= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.LoggingDirection");
			VerticalBtn.Text								= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Vertical");
			HorizontalBtn.Text								= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Horizontal");
			LoggingNumlabel.Text							= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.LoggingNumber");
			GrupLayoutAttentionLabel.Text					= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.GRLayoutFixAttention");
			CellSplitExplainlabel.Text						= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.CellSplitExplain");
			Rawlabel.Text									= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Raw");
			Columnlabel.Text								= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Column");

			AliaschkBox.Text								= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.AliasUse");
			SampleImgLabel.Text								= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.SampleViewTitle");
			SampleImgExpalinLabel.Text						= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.LoggingSampleViewExplain");

			CellClearChkBox.Text							= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.CellClear");

			//Control
			cellRangeSelectCtrl.TitleText					= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndication");
			// The trigger grids' function labels come from logging and cell-clear keys, matching
			// the Logging and ClearArea operations assigned in InitializeControls.
			triggerSetupCtrl1.PrimaryFunctionText			= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Logginglabel");
			triggerSetupCtrl1.SecondlyFunctionText			= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.CelClslabel");
			// Both Text and TitleText of the range control get the same localized string.
			cellRangeSelectCtrl.Text						= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndication");
			//</end>コントロール

			//トリガー設定コントロール
			triggerSetupCtrl1.InitializeString();
		}

		/// <summary>
		/// コンポーネント初期化メソッド
		/// </summary>
		public void InitializeControls()
		{
			// Points the range control at the same AreaCellRanage key that CalcDeviceNumber and
			// CalcLoggingNumber read from the parameter table.
			cellRangeSelectCtrl.DataKey = VeldaLor.CommonIF.IOCXBasic.AreaCellRanage;
			// The arrow overlay is moved from CellRangeGRBox into SampleViewlabel so that it draws
			// over the preview image.
			SampleViewlabel.Controls.Add(vhArrowLabel1);
			// Both controls were positioned relative to CellRangeGRBox, so subtracting the label's
			// offset turns the arrow's coordinates into coordinates inside the label.
			this.vhArrowLabel1.Top -= SampleViewlabel.Top;
			this.vhArrowLabel1.Left -= SampleViewlabel.Left;

			// When the alias cell picker closes, AliaschkBox_OnSelectxlscellClose rebuilds the
			// alias text box.
			AliaschkBox.OnSelectxlscellClose += new VeldaLor.Dialog.Controls.OnSelectxlscellCloseEvent(AliaschkBox_OnSelectxlscellClose);
			// The device number is normally computed rather than typed; RecalcDeviceNum lifts this
			// flag briefly so it can write the value.
			deviceSetupCtrl1.DeviceNumberReadOnly		= true;

			//トリガー設定コントロール
			triggerSetupCtrl1.InitializeControls();
			triggerSetupCtrl1.SetOwner(this);
			// Both trigger grids share the action type LG and differ only in operation, Logging
			// for the primary grid and ClearArea for the secondary one.
			triggerSetupCtrl1.triggerSetupGridCtrlPrimary.ActionOperation = "Logging";
			triggerSetupCtrl1.triggerSetupGridCtrlPrimary.ActionType = "LG";
			triggerSetupCtrl1.triggerSetupGridCtrlSecondly.ActionOperation = "ClearArea";
			triggerSetupCtrl1.triggerSetupGridCtrlSecondly.ActionType = "LG";

			// Tells the device setup control that it serves the device-logging function.
			deviceSetupCtrl1.FuncKind = tagFunctionKindEnum.FUNKTIONKIND_DEVICELOGGOMG;
		}

		/// <summary>
		/// バインディングとして使用する場合に使用します。
		/// </summary>
		public void InitializeDataBindings()
		{
		}

		/// <summary>
		/// OKボタンクリックイベント
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベントのデータ</param>
		private void button_OK_Click(object sender, EventArgs e)
		{
			//固定設定情報の設定
			ReturnParameterSetUp();

			//ダイアログの戻り値を設定
			SetDialogRetrun(1);

			//パラメータのセット
			SaveDataToParameterTable(response_table);

			//ダイアログを閉じる
			Close();
		}

		/// <summary>
		/// キャンセルボタンクリックイベント
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベントのデータ</param>
		private void button_Cancel_Click(object sender, EventArgs e)
		{
			//固定設定情報の設定
			ReturnParameterSetUp();

			//ダイアログの戻り値を設定
			SetDialogRetrun(2);

			//ダイアログを閉じる
			Close();
		}

		/// <summary>
		/// ダイアログ立ち上げ時の処理
		/// </summary>
		/// <param name="sender">イベントを送信したオブジェクト</param>
		/// <param name="e">イベントの戻り値</param>
		private void PDeviceLogging_Load(object sender, System.EventArgs e)
		{
			//以前のタブ選択位置に移動する
			VeldaLor.Util.VeldaLorErrMgr.VeldaLorISSuccess(RevertPreviousState());

			// Controls are filled before the preview is chosen, because SetSampleViewByThisSetup
			// reads direction, timestamp, spacing and address state from them.
			LoadDataFromParameterTable(paramter_table);
			SetSampleViewByThisSetup();

			// Time stamp control initialization runs last, after its HeadTimeStamp, EndTimeStamp
			// and TimeLocation were set from the table.
			timeStampSetupCtrl1.InitializeControls();
		}

		/// <summary>
		/// タブページが切り替わったときの処理
		/// </summary>
		/// <param name="sender">イベントを送信したオブジェクト</param>
		/// <param name="e">イベントの戻り値</param>
		private void TabCtrl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This handler is only wired to TabCtrl, so the cast always succeeds.
			TabControl ctrl = (TabControl)sender;

			// The page name and index are recorded for the base dialog so that the tab can be
			// restored the next time the dialog opens.
			ActivePageCtrlName = ctrl.TabPages[ctrl.SelectedIndex].Name;
			ActivePageIndex = ctrl.SelectedIndex;
		}

		/// <summary>
		/// 設定内容から、サンプル画像選択メソッド
		/// </summary>
		/// <returns>処理結果</returns>
		private int SetSampleViewByThisSetup()
		{
			// This value indexes the first dimension of SampleViewArray, which has size 2, so it
			// has to be 0 or 1.
			int deviceSetup 					= (int)deviceSetupCtrl1.DEVICETYPE;
			int pave							= 0;
			// A bool becomes 0 or 1 and picks the third dimension of the array.
			int addDevNum						= Convert.ToInt32(deviceSetupCtrl1.AddDeviceAddress);
			int timeStamp						= 0;
			int cellsplit						= 0;

			//Layout
			if(VerticalBtn.Checked)
				pave = 0;
			else
				pave = 1;

			//TimeStamp
			if(timeStampSetupCtrl1.HeadTimeStamp)
			{
				// A head timestamp takes precedence; if both head and end are set, index 1 is
				// used.
				timeStamp						= 1;
			}else if(timeStampSetupCtrl1.EndTimeStamp)
			{
				timeStamp						= 2;
			}else
			{
				timeStamp						= 0;
			}
			
			//以下は割合で決める
			if((RawUpDown.Value < 0.5M) && (ColumnUpDown.Value < 0.5M))
			{
				// Spacing values are whole numbers, so this branch means that both row and column
				// spacing are zero.
				cellsplit						= 0;
			}else
			{
				cellsplit						= 1;
			}
			// Disabled split controls always select the unsplit image, whatever the spinners still
			// hold; CellFullAction1Changed disables them.
			if(CellSplitExplainlabel.Enabled == false)
			{
				cellsplit						= 0;
			}

			// Example: device type 0, vertical, no address, end timestamp and nonzero spacing
			// gives the index [0,0,0,2,1], which holds 36.
			int img_index = SampleViewArray[deviceSetup, pave, addDevNum, timeStamp, cellsplit];
			this.SampleViewlabel.Image			= SampleImageManager.GetSampleImage(img_index);

			// The arrow overlay takes the image's size and is centered in the label, which keeps
			// it aligned with the picture.
			this.vhArrowLabel1.Size				= SampleViewlabel.Image.Size;
			this.vhArrowLabel1.Left				= (this.SampleViewlabel.Width - this.vhArrowLabel1.Width)/2;
			this.vhArrowLabel1.Top				= (this.SampleViewlabel.Height - this.vhArrowLabel1.Height)/2;

			// VHType 0 draws the vertical arrow and 1 the horizontal one, matching the pave index
			// used above.
			if(VerticalBtn.Checked)
				this.vhArrowLabel1.VHType		= 0;
			else
				this.vhArrowLabel1.VHType		= 1;

			return VeldaLor.Util.VeldaLorErrMgr.VeldaLorOK;
		}

		/// <summary>
		/// セル分割コントロールの有効・無効を決めるメソッド
		/// </summary>
		/// <param name="bValue">true：有効　false：無効</param>
		private void CellSplitExplainEnable(bool bValue)
		{
			// The label's Enabled state also serves as the flag that SetSampleViewByThisSetup and
			// SaveDataToParameterTable test to decide whether spacing applies.
			CellSplitExplainlabel.Enabled = bValue;
			Columnlabel.Enabled = bValue;
			Rawlabel.Enabled = bValue;
			ColumnUpDown.Enabled = bValue;
			RawUpDown.Enabled = bValue;
		}

		/// <summary>
		/// パラメータテーブルからダイアログに値を設定する派生メソッド
		/// </summary>
		/// <param name="paramTbl">あらかじめパラメータが設定されているパラメータテーブル</param>
		/// <returns>処理結果</returns>
		public override int LoadDataFromParameterTable(VeldaLor.Util.ParameterTable paramTbl )
		{
			// Node, machine, device name and type go in together through SetInitParameter, and the
			// device number is set afterwards.
			deviceSetupCtrl1.SetInitParameter(paramTbl.NodeName, paramTbl.MachineName, paramTbl.DeviceName, (short)paramTbl.DeviceType);
			deviceSetupCtrl1.DeviceNumber			= paramTbl.DeviceNumber;

			//Layout
			VerticalBtn.Checked						= (paramTbl.PaveDirection == tagPaveDirectionEnum.PAVEDIRECTION_VERTICAL);
			// If PaveDirection matches neither value, both radio buttons end up unchecked, and
			// SaveDataToParameterTable then leaves PaveDirection unchanged.
			HorizontalBtn.Checked					= (paramTbl.PaveDirection == tagPaveDirectionEnum.PAVEDIRECTION_HORIZONTAL);

			// The flag is applied only when true; a false value leaves the control at its designer
			// default of false.
			if(paramTbl.HeaderTimeStamp)
			{
				timeStampSetupCtrl1.HeadTimeStamp =paramTbl.HeaderTimeStamp;
			}

			if(paramTbl.EndTimeStamp)
			{
				timeStampSetupCtrl1.EndTimeStamp =paramTbl.EndTimeStamp;
			}

			timeStampSetupCtrl1.TimeLocation		=paramTbl.TimeLocation;

			deviceSetupCtrl1.AddDeviceAddress		= paramTbl.AddDeviceAddress;
			deviceSetupCtrl1.AddNodeName			= paramTbl.AddNodeName;

			// Row spacing is read through paramter_table, while every other field here comes from
			// the paramTbl argument.
			RawUpDown.Value							= paramter_table.RawSpace;
			ColumnUpDown.Value						= paramTbl.ColumnSpace;

			AliaschkBox.Checked						= paramTbl.AliasUse;
			// The alias box shows book!cell when a reference book is set, and just the cell
			// otherwise.
			if(paramTbl.AliasUse)
			{
				//元名が指定されている場合
				if(paramTbl.ReplaceRefBook != "")
				{
					//TextBoxに元名ファイルのラベルを設定
					AliasTextBox.Text				= paramTbl.ReplaceRefBook + "!";

					//元名ファイル情報を更新
					AliaschkBox.ReplaceRefBook		= paramTbl.ReplaceRefBook;
				}

				//TextBoxに元名のセルラベルを追記
				AliasTextBox.Text					= AliasTextBox.Text + paramTbl.ReplaceRefCell;

				//元名セル情報を更新
				AliaschkBox.ReplaceRefCell			= paramTbl.ReplaceRefCell;
			}

			// Assigning the behavior here can fire CellFullChanged, which toggles the split
			// controls and the preview.
			cellFullAction1.eFullCellAction			= paramTbl.CellClsBehavior;
			CellClearChkBox.Checked					= paramTbl.CellClear;

			//トリガー設定コントロール
			triggerSetupCtrl1.SetParameter(paramTbl);

			// Recalculation waits until all inputs are loaded, because both counts depend on
			// direction, spacing, timestamps and label flags.
			RecalcDeviceNum();
			RecalcLoggingNum();

			return VeldaLor.Util.VeldaLorErrMgr.VeldaLorOK;
		}

		/// <summary>
		/// ダイアログからパラメータテーブルに値を設定する派生メソッド
		/// </summary>
		/// <param name="paramTbl">パラメータを設定するパラメータテーブル</param>
		/// <returns>処理結果</returns>
		public override int SaveDataToParameterTable(VeldaLor.Util.ParameterTable paramTbl )
		{
			paramTbl.NodeName						= deviceSetupCtrl1.NodeName;
			paramTbl.MachineName					= deviceSetupCtrl1.MachineName;
			paramTbl.DeviceName						= deviceSetupCtrl1.DeviceName;

			// Type and number are combined into a single device property value rather than stored
			// as separate fields.
			paramTbl.DevieProperty					= VeldaLor.Util.ParameterTable.CreateDeviceProperty(deviceSetupCtrl1.DeviceType, deviceSetupCtrl1.DeviceNumber);

			//Layout
			if(VerticalBtn.Checked)
				paramTbl.PaveDirection				= tagPaveDirectionEnum.PAVEDIRECTION_VERTICAL;
			else if(HorizontalBtn.Checked)
				paramTbl.PaveDirection				= tagPaveDirectionEnum.PAVEDIRECTION_HORIZONTAL;

			paramTbl.HeaderTimeStamp				= timeStampSetupCtrl1.HeadTimeStamp;
			paramTbl.EndTimeStamp					= timeStampSetupCtrl1.EndTimeStamp;
			paramTbl.TimeLocation					= timeStampSetupCtrl1.TimeLocation;

			paramTbl.AddDeviceAddress				= deviceSetupCtrl1.AddDeviceAddress;
			paramTbl.AddNodeName					= deviceSetupCtrl1.AddNodeName;
			// When the split controls are disabled, zero spacing is stored whatever the spinners
			// show.
			if(CellSplitExplainlabel.Enabled == true)
			{
				paramTbl.RawSpace					= (int)RawUpDown.Value;
				paramTbl.ColumnSpace				= (int)ColumnUpDown.Value;
			}else
			{
				paramTbl.RawSpace					= 0;
				paramTbl.ColumnSpace				= 0;
			}

			paramTbl.AliasUse						= AliaschkBox.Checked;
			paramTbl.ReplaceRefBook					= AliaschkBox.ReplaceRefBook;
			paramTbl.ReplaceRefCell					= AliaschkBox.ReplaceRefCell;

			paramTbl.CellClsBehavior				= cellFullAction1.eFullCellAction;
			paramTbl.CellClear						= CellClearChkBox.Checked;

			//トリガー設定コントロール
			triggerSetupCtrl1.SetRunOrderList();
			// The run order list is set on the trigger control before its unique ID is read.
			paramTbl.UniqueID						= triggerSetupCtrl1.GetUniqueID();

			return VeldaLor.Util.VeldaLorErrMgr.VeldaLorOK;
		}

		/// <summary>
		/// 以前の状態へ戻す派生メソッド
		/// </summary>
		/// <returns>処理結果</returns>
		protected override int RevertPreviousState()
		{
			//タブページを以前の位置へ戻す
			string ActivePageIndexS = paramter_table.GetString(ICBProxyStub.DialogCurrentPageIndex);
			// An empty string means that no page was saved; a non-numeric value would make
			// int.Parse throw.
			if(ActivePageIndexS != "")
			{
				int size = TabCtrl.TabCount;
				int index = int.Parse(ActivePageIndexS);

				TabCtrl.SelectedIndex = int.Parse(ActivePageIndexS);
			}

			return VeldaLor.Util.VeldaLorErrMgr.VeldaLorOK;
		}

		/// <summary>
		/// 配置方向ラジオボタン押下イベント
		/// </summary>
		/// <param name="sender">イベントを送信したオブジェクト</param>
		/// <param name="e">イベントの戻り値</param>
		private void DirectChgBtn_Click(object sender, System.EventArgs e)
		{
			// Direction changes affect the preview, the device count and the logging count, so all
			// three are refreshed.
			SetSampleViewByThisSetup();
			
			RecalcDeviceNum();
			RecalcLoggingNum();
		}

		/// <summary>
		/// シンボル名追加チェックボックス押下イベント
		/// </summary>
		/// <param name="sender">イベントを送信したオブジェクト</param>
		/// <param name="e">イベントの戻り値</param>
		private void SymbolNameAddchkBox_Click(object sender, System.EventArgs e)
		{
			// All three are refreshed, as for a direction change.
			SetSampleViewByThisSetup();

			RecalcDeviceNum();
			RecalcLoggingNum();
		}
			
		/// <summary>
		/// ノード名追加チェックボックス押下イベント
		/// </summary>
		/// <param name="sender">イベントを送信したオブジェクト</param>
		/// <param name="e">イベントの戻り値</param>
		private void NodeNameAddchkBox_Click(object sender, System.EventArgs e)
		{
			// The node name row or column only changes the offset in CalcDeviceNumber, so the
			// logging count and the preview stay as they are.
			RecalcDeviceNum();
		}

		/// <summary>
		/// 行間・列間スペース数値ダウンイベント
		/// </summary>
		/// <param name="sender">イベントを送信したオブジェクト</param>
		/// <param name="e">イベントの戻り値</param>
		private void CellSpace_ValueChanged(object sender, System.EventArgs e)
		{
			// Spacing feeds the preview's split index and both counts.
			SetSampleViewByThisSetup();

			RecalcDeviceNum();
			RecalcLoggingNum();
		}

		/// <summary>
		/// タイムスタンプ位置の変更イベント
		/// </summary>
		/// <param name="sender">イベントを送信したオブジェクト</param>
		/// <param name="e">イベントの戻り値</param>
		private void timeStampSetupCtrl1_OnChangeTimePosition(object sender, System.EventArgs e)
		{
			// Timestamps change the preview and the device offset but are not used by
			// CalcLoggingNumber.
			SetSampleViewByThisSetup();

			RecalcDeviceNum();
		}

		/// <summary>
		/// 新規作成ボタン押下により呼ばれるメンバ
		/// </summary>
		/// <param name="Name">新トリガー名</param>
		protected override void CloseDialogForCreateNewBtn(string Name)
		{
			// Only delegates to the base class with the new trigger name.
			base.CloseDialogForCreateNewBtn(Name);
		}

		/// <summary>
		/// デバイス数を再計算を実施
		/// </summary>
		private void RecalcDeviceNum()
		{
			// Group device types keep the number they were loaded with; no count is derived from
			// the range.
			if(tagDeviceTypeEnum.DEVICETYPE_GROUP == deviceSetupCtrl1.DeviceType)
			{
				return;
			}

			// The number is only overwritten while the box is read-only, and the flag's original
			// value is restored in both cases.
			bool bReadOnly = deviceSetupCtrl1.DeviceNumberReadOnly;
			if(bReadOnly)
			{
				//ReadOnlyを一時的にfalseにして、デバイス数を設定する。
				deviceSetupCtrl1.DeviceNumberReadOnly = false;
				deviceSetupCtrl1.DeviceNumber = CalcDeviceNumber();
			}
			//再度ReadOnlyをもとに戻す。
			deviceSetupCtrl1.DeviceNumberReadOnly = bReadOnly;
		}

		/// <summary>
		/// ロギング数を再計算を実施
		/// </summary>
		private void RecalcLoggingNum()
		{
			// CalcLoggingNumber already clamps to at least 1, so the spinner never receives a
			// value below 1.
			this.LoggingNumUpDown.Value							= CalcLoggingNumber();
		}

		/// <summary>
		/// セル参照終了時の動作を記載
		/// </summary>
		private void AliaschkBox_OnSelectxlscellClose(DialogResult result)
		{
			// OK rebuilds the text from the checkbox's stored book and cell; Abort clears it; any
			// other result leaves it unchanged.
			if(result == DialogResult.OK)
			{
				AliasTextBox.Text						= "";
				//元名ファイル設定
				if(AliaschkBox.ReplaceRefBook != "")
				{
					AliasTextBox.Text					= AliaschkBox.ReplaceRefBook + "!";
				}

				//元名シートの設定
				AliasTextBox.Text						= AliasTextBox.Text + AliaschkBox.ReplaceRefCell;
			}else if(result == DialogResult.Abort)
			{
				//消去リンクボタン　クリックイベント
				AliasTextBox.Text						= "";
			}
		}

		/// <summary>
		/// セル範囲変更後の処理
		/// </summary>
		/// <param name="sender">イベントを送信したオブジェクト</param>
		/// <param name="e">イベントの戻り値</param>
		private void cellRangeSelectCtrl_OnChangeCellRange(object sender, VeldaLor.Dialog.Controls.SendStringEventArgs e)
		{
			RecalcDeviceNum();
			RecalcLoggingNum();
		}

		/// <summary>
		/// デバイス数の計算
		/// </summary>
		/// <returns>デバイス数を計算した結果</returns>
		public int CalcDeviceNumber()
		{
			// In vertical layout devices span the X extent and loggings span the Y extent;
			// horizontal layout swaps the two.
			cellRangeSelectCtrl.GetRangeArea(out StartPoint, out EndPoint);

			AreaCell							= paramter_table.GetString(VeldaLor.CommonIF.IOCXBasic.AreaCellRanage,"");

			int range								= 0;
			int space								= 0;
			int offset								= 0;

			//先頭行数の算出
			if(VerticalBtn.Checked)
			{
				//縦
				range								= (EndPoint.X - StartPoint.X + 1);
				// Each device takes one cell plus the spacing gap, except that the last device
				// needs no gap after it.
				space								= Convert.ToInt32(ColumnUpDown.Value);
			}else
			{
				//横
				range								= (EndPoint.Y - StartPoint.Y + 1);
				space								= Convert.ToInt32(RawUpDown.Value);
			}

			if(deviceSetupCtrl1.AddNodeName)
			{
				// A node name and a timestamp each take one slot that is not available for
				// devices.
				offset ++;
			}
			if((timeStampSetupCtrl1.HeadTimeStamp == true) || (timeStampSetupCtrl1.EndTimeStamp == true))
			{
				offset ++;
			}

			// Example: X from 1 to 10 with column spacing 1 and a node name gives (10+1)/2 - 1 = 4
			// devices.
			int deviceNum						= (range + space) / (1 + space) - offset;
			// The result is clamped to the range 1..OCXRangeData.MAXIMUMDEVICEMAX.
			if(deviceNum < 1)
			{
				deviceNum						= 1;
			}else if(deviceNum > OCXRangeData.MAXIMUMDEVICEMAX)
			{
				deviceNum						= OCXRangeData.MAXIMUMDEVICEMAX;
			}
			return deviceNum;
		}

		/// <summary>
		/// ロギング数を計算
		/// </summary>
		/// <returns> ロギング数を計算した結果</returns>
		public int CalcLoggingNumber()
		{
			// Mirrors CalcDeviceNumber along the other axis: vertical layout counts along Y using
			// row spacing.
			cellRangeSelectCtrl.GetRangeArea(out StartPoint, out EndPoint);

			AreaCell							= paramter_table.GetString(VeldaLor.CommonIF.IOCXBasic.AreaCellRanage,"");

			int range							= 0;
			int space							= 0;

			//先頭行数の算出
			if(VerticalBtn.Checked)
			{
				//縦
				range							= (EndPoint.Y - StartPoint.Y + 1);
				space							= Convert.ToInt32(RawUpDown.Value);
			}else
			{
				//横
				range							= (EndPoint.X - StartPoint.X + 1);
				space							= Convert.ToInt32(ColumnUpDown.Value);
			}

			// The device address label takes one slot along the logging axis.
			if(deviceSetupCtrl1.AddDeviceAddress)
			{
				range --;
			}

			// Example: Y from 1 to 20 with an address and row spacing 2 gives range 19, so
			// (19+2)/3 = 7 loggings.
			int numbLogging						= (range + space) / (1 + space);	

			if(numbLogging < 1)
			{
				numbLogging						= 1;
			}else if(numbLogging > OCXRangeData.MAXIMUMDEVICEMAX)
			{
				numbLogging						= OCXRangeData.MAXIMUMDEVICEMAX;
			}
			return numbLogging;
		}

		/// <summary>
		/// 選択解除用イベント
		/// </summary>
		/// <param name="sender">イベントを送信したオブジェクト</param>
		/// <param name="e">イベントの戻り値</param>
		private void ColumnAndRowUpDown_Leave(object sender, System.EventArgs e)
		{
			// Reading Value makes NumericUpDown parse any text that was typed but not yet
			// committed, so leaving the box applies it and fires ValueChanged when it changed.
			NumericUpDown obj = sender as NumericUpDown;
			obj.Value = obj.Value;
		}



		/// <summary>
		/// デバイス数コントロール変更時のハンドラ
		/// </summary>
		/// <param name="sender">イベント発生コントロール</param>
		/// <param name="e">イベントパラメータ</param>
		private void deviceSetupCtrl1_DeviceNumberChanged(object sender, EventArgs e)
		{
			// Only a read-only box is overwritten with the computed count; a number the user can
			// edit is kept.
			if(deviceSetupCtrl1.IsDeviceNumberUpDownReadOnly)
			{
				deviceSetupCtrl1.DeviceNumber							= CalcDeviceNumber();
			}

		}

		/// <summary>
		/// セルFull時の動作イベント
		/// </summary>
		/// <param name="sender">イベントを送信したオブジェクト</param>
		/// <param name="e">イベントの戻り値</param>
		private void CellFullAction1Changed(object sender, VeldaLor.Dialog.Controls.SendValueEventArgs e)
		{
			// Values 0 and 2 enable the split controls, 1 and 3 disable them, and any other value
			// leaves them as they are.
			int kind							= (int)e.intValue;
			switch(kind)
			{
				case 0:	//上詰めし、書込み
				case 2:	//上詰めし、古データ消去
					CellSplitExplainEnable(true);
					break;
				case 1:	//下詰めし、書込み
				case 3:	//下詰めし、古データ消去
					CellSplitExplainEnable(false);
					break;
				default:
					break;
			}
			// The preview is refreshed afterwards, since the split controls' Enabled state decides
			// its last index.
			SetSampleViewByThisSetup();

		}
	}
}
