/*
 * A Windows Forms user control where the user picks a node, a machine under that node, a device
 * name or address, a device count and a data type. SetInitParameter binds the node combo to a node
 * table that has an extra row with ID 0, meaning "no node". It then sets NodeName, which builds
 * the machine list, before MachineName, which picks from that list. After that, a node change runs
 * cbNodeChange, then MakeMachineList, then BindingMachineList, then UpDateSymbolTextBox, which
 * pushes the node and machine IDs into the symbol box. Every symbol edit runs UpdateDevice, which
 * sets deviceType and then adjusts the count box and type selector for the current FuncKind. The
 * flags upDatingNodeList, upDatingMachineTable, nonExistNode and m_bNumUpdown stop handlers from
 * reacting to the control's own programmatic changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using APSTCommon.Class;

using APSTLw;

using VeldaLor.OCXDefine;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// ucDeviceSetup の概要の説明です。
	/// </summary>
	public class DeviceSetupCtrl : System.Windows.Forms.UserControl
		, VeldaLor.Interface.IVeldaLorDialogInit
	{
		private Lw lw = new Lw("DeviceSetupCtrl");
		/// <summary>
		/// Set only while RefreshNodeData rebinds the node combo, so cbNodeChange ignores the
		/// selection events raised by the rebinding.
		/// </summary>
		private bool upDatingNodeList = false; //Dialogと同じ理由

		/// <summary>
		/// Machines offered for the current node, with columns ID (int) and Name (string). The
		/// columns are added in SetInitParameter, and until then MakeMachineList and
		/// UpDateSymbolTextBox return early because Columns.Count is 0.
		/// </summary>
		private DataTable m_dtTmpMachine = new DataTable(); //Symbol用機種リスト
		/// <summary>
		/// True while MakeMachineList refills the machine table, so cbMachine_SelectedValueChanged
		/// and cbMachine_Validated skip the selection changes it causes.
		/// </summary>
		private bool upDatingMachineTable = false;

		//ボックスに表示中の候補
		private int m_NodeID = 0;
		/// <summary>
		/// Starts at -1. MakeMachineList replaces it with the first listed machine when the
		/// refilled table no longer holds this ID.
		/// </summary>
		private int m_MachineID = -1;
		/// <summary>
		/// Written by UpdateDeviceType and read by the host through DEVICETYPE.
		/// </summary>
		private eDEVICETYPE deviceType = eDEVICETYPE.TYPE_DEVCCEDIRECT;

		/// <summary>
		/// Last count set through DeviceNumber, already clamped to the box's range. The
		/// ValueChanged and Validated handlers restore it.
		/// </summary>
		private decimal decimalOldDeviceNum = 1;

		/// <summary>
		/// True after NodeName was given a name that is not in the node table. While it is set,
		/// cbNodeChange and ReBidingNodeDataTable do nothing and symbol input stays disabled.
		/// Opening the drop-down clears it.
		/// </summary>
		private bool nonExistNode = false;

		/// <summary>
		/// False only inside the DeviceNumber setter, so the ValueChanged event raised by that
		/// setter is not reverted.
		/// </summary>
		private bool m_bNumUpdown = false;

		/// <summary>
		/// Source of cbNode: the node property table plus the row that AddNodeDummy adds.
		/// RefreshNodeData reloads it.
		/// </summary>
		dummyDataTableManager dummyNodeProperty;
		 

		/// <summary>
		/// Selected values captured on Enter and handed to Copy_Mouse on Validated. A true result
		/// triggers the same refresh as a normal selection change.
		/// </summary>
		object objOldcbNode = null;
		object objOldcbMachine = null;

		private System.Windows.Forms.Label DeviceNameLabel;
		private APSTTools.Symbol.Controls.SymbolEditTextBox DeviceNameEdit;
		private System.Windows.Forms.Label NodeNameLabel;
		private ComboBoxExForForm cbNode;
		private System.Windows.Forms.Label IODeviceNameLabel;
		private ComboBoxExForForm cbMachine;
		private System.Windows.Forms.Label DeviceNumberLabel;
		private System.Windows.Forms.NumericUpDown DeviceNumberUpDown;
		private System.Windows.Forms.Label DataTypeLabel;
		private System.Windows.Forms.Label AttentionForDiscontinuousLabel;
		private System.Windows.Forms.GroupBox DeviceSetupgroupBox;
		private System.Windows.Forms.CheckBox NodeNameAddchkBox;
		private System.Windows.Forms.CheckBox SymbolNameAddchkBox;
		private AddNodeBtnCtrl addNodeBtnCtrl1;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Chooses which branch UpdateDeviceNumberAndType applies. A kind other than one-shot,
		/// logging or recipe leaves the count box and selector untouched.
		/// </summary>
		private VeldaLor.OCXDefine.tagFunctionKindEnum m_FuncKind;

		public event System.EventHandler DeviceNumberChanged;
		public event System.EventHandler SymbolTextChanged;
		public event System.EventHandler SymbolAddCheckedChanged;
		public event System.EventHandler NodeNameAddCheckedChanged;
		
		/// <summary>
		/// Holds each prohibited character as a one-character string, so txtSymbolName_Validating
		/// can test Substring(i,1) with Contains.
		/// </summary>
		private System.Collections.ArrayList UnManage = new System.Collections.ArrayList();
		private DataTypeSelecter dataTypeSelecter1;

		public DeviceSetupCtrl()
		{
			InitializeComponent();

			// These three run after InitializeComponent because they touch its controls. No data
			// is bound until SetInitParameter.
			InitializeString();
			InitializeControls();
			InitializeDataBindings();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceSetupCtrl));
			this.DeviceNameEdit = new APSTTools.Symbol.Controls.SymbolEditTextBox();
			this.DeviceNameLabel = new System.Windows.Forms.Label();
			this.NodeNameLabel = new System.Windows.Forms.Label();
			this.IODeviceNameLabel = new System.Windows.Forms.Label();
			this.DeviceNumberLabel = new System.Windows.Forms.Label();
			this.DeviceNumberUpDown = new System.Windows.Forms.NumericUpDown();
			this.DataTypeLabel = new System.Windows.Forms.Label();
			this.AttentionForDiscontinuousLabel = new System.Windows.Forms.Label();
			this.DeviceSetupgroupBox = new System.Windows.Forms.GroupBox();
			this.cbMachine = new ComboBoxExForForm();
			this.cbNode = new ComboBoxExForForm();
			this.NodeNameAddchkBox = new System.Windows.Forms.CheckBox();
			this.SymbolNameAddchkBox = new System.Windows.Forms.CheckBox();
			this.dataTypeSelecter1 = new VeldaLor.Dialog.Controls.DataTypeSelecter();
			this.addNodeBtnCtrl1 = new VeldaLor.Dialog.Controls.AddNodeBtnCtrl();
			((System.ComponentModel.ISupportInitialize)(this.DeviceNumberUpDown)).BeginInit();
			this.DeviceSetupgroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// DeviceNameEdit
			// 
			this.DeviceNameEdit.AccessibleDescription = resources.GetString("DeviceNameEdit.AccessibleDescription");
			this.DeviceNameEdit.AccessibleName = resources.GetString("DeviceNameEdit.AccessibleName");
			this.DeviceNameEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DeviceNameEdit.Anchor")));
			this.DeviceNameEdit.AutoRegularAddress = true;
			this.DeviceNameEdit.AutoScroll = ((bool)(resources.GetObject("DeviceNameEdit.AutoScroll")));
			this.DeviceNameEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DeviceNameEdit.AutoScrollMargin")));
			this.DeviceNameEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DeviceNameEdit.AutoScrollMinSize")));
			this.DeviceNameEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DeviceNameEdit.BackgroundImage")));
			this.DeviceNameEdit.DataType = ((System.Int16)(resources.GetObject("DeviceNameEdit.DataType")));
			this.DeviceNameEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DeviceNameEdit.Dock")));
			this.DeviceNameEdit.Enabled = ((bool)(resources.GetObject("DeviceNameEdit.Enabled")));
			this.DeviceNameEdit.Font = ((System.Drawing.Font)(resources.GetObject("DeviceNameEdit.Font")));
			this.DeviceNameEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DeviceNameEdit.ImeMode")));
			this.DeviceNameEdit.InputLimitation = ((APSTTools.Symbol.Controls.DeviceAndSymbolInputLimitation)(resources.GetObject("DeviceNameEdit.InputLimitation")));
			this.DeviceNameEdit.Location = ((System.Drawing.Point)(resources.GetObject("DeviceNameEdit.Location")));
			this.DeviceNameEdit.MachineID = -2;
			this.DeviceNameEdit.Name = "DeviceNameEdit";
			this.DeviceNameEdit.NodeID = -1;
			this.DeviceNameEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DeviceNameEdit.RightToLeft")));
			this.DeviceNameEdit.Size = ((System.Drawing.Size)(resources.GetObject("DeviceNameEdit.Size")));
			this.DeviceNameEdit.TabIndex = ((int)(resources.GetObject("DeviceNameEdit.TabIndex")));
			this.DeviceNameEdit.ToolTipActive = true;
			this.DeviceNameEdit.Visible = ((bool)(resources.GetObject("DeviceNameEdit.Visible")));
			this.DeviceNameEdit.SymbolTextChanged += new System.EventHandler(this.DeviceNameEdit_DeviceSymbolEdited);
			this.DeviceNameEdit.Validating += new System.ComponentModel.CancelEventHandler(this.txtSymbolName_Validating);
			this.DeviceNameEdit.TextEdited += new System.EventHandler(this.DeviceNameEdit_DeviceSymbolEdited);
			this.DeviceNameEdit.AddressButtonClicked += new System.EventHandler(this.DeviceNameEdit_DeviceSymbolEdited);
			// 
			// DeviceNameLabel
			// 
			this.DeviceNameLabel.AccessibleDescription = resources.GetString("DeviceNameLabel.AccessibleDescription");
			this.DeviceNameLabel.AccessibleName = resources.GetString("DeviceNameLabel.AccessibleName");
			this.DeviceNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DeviceNameLabel.Anchor")));
			this.DeviceNameLabel.AutoSize = ((bool)(resources.GetObject("DeviceNameLabel.AutoSize")));
			this.DeviceNameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DeviceNameLabel.Dock")));
			this.DeviceNameLabel.Enabled = ((bool)(resources.GetObject("DeviceNameLabel.Enabled")));
			this.DeviceNameLabel.Font = ((System.Drawing.Font)(resources.GetObject("DeviceNameLabel.Font")));
			this.DeviceNameLabel.Image = ((System.Drawing.Image)(resources.GetObject("DeviceNameLabel.Image")));
			this.DeviceNameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DeviceNameLabel.ImageAlign")));
			this.DeviceNameLabel.ImageIndex = ((int)(resources.GetObject("DeviceNameLabel.ImageIndex")));
			this.DeviceNameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DeviceNameLabel.ImeMode")));
			this.DeviceNameLabel.Location = ((System.Drawing.Point)(resources.GetObject("DeviceNameLabel.Location")));
			this.DeviceNameLabel.Name = "DeviceNameLabel";
			this.DeviceNameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DeviceNameLabel.RightToLeft")));
			this.DeviceNameLabel.Size = ((System.Drawing.Size)(resources.GetObject("DeviceNameLabel.Size")));
			this.DeviceNameLabel.TabIndex = ((int)(resources.GetObject("DeviceNameLabel.TabIndex")));
			this.DeviceNameLabel.Text = resources.GetString("DeviceNameLabel.Text");
			this.DeviceNameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DeviceNameLabel.TextAlign")));
			this.DeviceNameLabel.Visible = ((bool)(resources.GetObject("DeviceNameLabel.Visible")));
			// 
			// NodeNameLabel
			// 
			this.NodeNameLabel.AccessibleDescription = resources.GetString("NodeNameLabel.AccessibleDescription");
			this.NodeNameLabel.AccessibleName = resources.GetString("NodeNameLabel.AccessibleName");
			this.NodeNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NodeNameLabel.Anchor")));
			this.NodeNameLabel.AutoSize = ((bool)(resources.GetObject("NodeNameLabel.AutoSize")));
			this.NodeNameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NodeNameLabel.Dock")));
			this.NodeNameLabel.Enabled = ((bool)(resources.GetObject("NodeNameLabel.Enabled")));
			this.NodeNameLabel.Font = ((System.Drawing.Font)(resources.GetObject("NodeNameLabel.Font")));
			this.NodeNameLabel.Image = ((System.Drawing.Image)(resources.GetObject("NodeNameLabel.Image")));
			this.NodeNameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NodeNameLabel.ImageAlign")));
			this.NodeNameLabel.ImageIndex = ((int)(resources.GetObject("NodeNameLabel.ImageIndex")));
			this.NodeNameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NodeNameLabel.ImeMode")));
			this.NodeNameLabel.Location = ((System.Drawing.Point)(resources.GetObject("NodeNameLabel.Location")));
			this.NodeNameLabel.Name = "NodeNameLabel";
			this.NodeNameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NodeNameLabel.RightToLeft")));
			this.NodeNameLabel.Size = ((System.Drawing.Size)(resources.GetObject("NodeNameLabel.Size")));
			this.NodeNameLabel.TabIndex = ((int)(resources.GetObject("NodeNameLabel.TabIndex")));
			this.NodeNameLabel.Text = resources.GetString("NodeNameLabel.Text");
			this.NodeNameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NodeNameLabel.TextAlign")));
			this.NodeNameLabel.Visible = ((bool)(resources.GetObject("NodeNameLabel.Visible")));
			// 
			// IODeviceNameLabel
			// 
			this.IODeviceNameLabel.AccessibleDescription = resources.GetString("IODeviceNameLabel.AccessibleDescription");
			this.IODeviceNameLabel.AccessibleName = resources.GetString("IODeviceNameLabel.AccessibleName");
			this.IODeviceNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("IODeviceNameLabel.Anchor")));
			this.IODeviceNameLabel.AutoSize = ((bool)(resources.GetObject("IODeviceNameLabel.AutoSize")));
			this.IODeviceNameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("IODeviceNameLabel.Dock")));
			this.IODeviceNameLabel.Enabled = ((bool)(resources.GetObject("IODeviceNameLabel.Enabled")));
			this.IODeviceNameLabel.Font = ((System.Drawing.Font)(resources.GetObject("IODeviceNameLabel.Font")));
			this.IODeviceNameLabel.Image = ((System.Drawing.Image)(resources.GetObject("IODeviceNameLabel.Image")));
			this.IODeviceNameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("IODeviceNameLabel.ImageAlign")));
			this.IODeviceNameLabel.ImageIndex = ((int)(resources.GetObject("IODeviceNameLabel.ImageIndex")));
			this.IODeviceNameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("IODeviceNameLabel.ImeMode")));
			this.IODeviceNameLabel.Location = ((System.Drawing.Point)(resources.GetObject("IODeviceNameLabel.Location")));
			this.IODeviceNameLabel.Name = "IODeviceNameLabel";
			this.IODeviceNameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("IODeviceNameLabel.RightToLeft")));
			this.IODeviceNameLabel.Size = ((System.Drawing.Size)(resources.GetObject("IODeviceNameLabel.Size")));
			this.IODeviceNameLabel.TabIndex = ((int)(resources.GetObject("IODeviceNameLabel.TabIndex")));
			this.IODeviceNameLabel.Text = resources.GetString("IODeviceNameLabel.Text");
			this.IODeviceNameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("IODeviceNameLabel.TextAlign")));
			this.IODeviceNameLabel.Visible = ((bool)(resources.GetObject("IODeviceNameLabel.Visible")));
			// 
			// DeviceNumberLabel
			// 
			this.DeviceNumberLabel.AccessibleDescription = resources.GetString("DeviceNumberLabel.AccessibleDescription");
			this.DeviceNumberLabel.AccessibleName = resources.GetString("DeviceNumberLabel.AccessibleName");
			this.DeviceNumberLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DeviceNumberLabel.Anchor")));
			this.DeviceNumberLabel.AutoSize = ((bool)(resources.GetObject("DeviceNumberLabel.AutoSize")));
			this.DeviceNumberLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DeviceNumberLabel.Dock")));
			this.DeviceNumberLabel.Enabled = ((bool)(resources.GetObject("DeviceNumberLabel.Enabled")));
			this.DeviceNumberLabel.Font = ((System.Drawing.Font)(resources.GetObject("DeviceNumberLabel.Font")));
			this.DeviceNumberLabel.Image = ((System.Drawing.Image)(resources.GetObject("DeviceNumberLabel.Image")));
			this.DeviceNumberLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DeviceNumberLabel.ImageAlign")));
			this.DeviceNumberLabel.ImageIndex = ((int)(resources.GetObject("DeviceNumberLabel.ImageIndex")));
			this.DeviceNumberLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DeviceNumberLabel.ImeMode")));
			this.DeviceNumberLabel.Location = ((System.Drawing.Point)(resources.GetObject("DeviceNumberLabel.Location")));
			this.DeviceNumberLabel.Name = "DeviceNumberLabel";
			this.DeviceNumberLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DeviceNumberLabel.RightToLeft")));
			this.DeviceNumberLabel.Size = ((System.Drawing.Size)(resources.GetObject("DeviceNumberLabel.Size")));
			this.DeviceNumberLabel.TabIndex = ((int)(resources.GetObject("DeviceNumberLabel.TabIndex")));
			this.DeviceNumberLabel.Text = resources.GetString("DeviceNumberLabel.Text");
			this.DeviceNumberLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DeviceNumberLabel.TextAlign")));
			this.DeviceNumberLabel.Visible = ((bool)(resources.GetObject("DeviceNumberLabel.Visible")));
			// 
			// DeviceNumberUpDown
			// 
			this.DeviceNumberUpDown.AccessibleDescription = resources.GetString("DeviceNumberUpDown.AccessibleDescription");
			this.DeviceNumberUpDown.AccessibleName = resources.GetString("DeviceNumberUpDown.AccessibleName");
			this.DeviceNumberUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DeviceNumberUpDown.Anchor")));
			this.DeviceNumberUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DeviceNumberUpDown.Dock")));
			this.DeviceNumberUpDown.Enabled = ((bool)(resources.GetObject("DeviceNumberUpDown.Enabled")));
			this.DeviceNumberUpDown.Font = ((System.Drawing.Font)(resources.GetObject("DeviceNumberUpDown.Font")));
			this.DeviceNumberUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DeviceNumberUpDown.ImeMode")));
			this.DeviceNumberUpDown.Location = ((System.Drawing.Point)(resources.GetObject("DeviceNumberUpDown.Location")));
			this.DeviceNumberUpDown.Maximum = new System.Decimal(new int[] {
																			   65536,
																			   0,
																			   0,
																			   0});
			this.DeviceNumberUpDown.Minimum = new System.Decimal(new int[] {
																			   1,
																			   0,
																			   0,
																			   0});
			this.DeviceNumberUpDown.Name = "DeviceNumberUpDown";
			this.DeviceNumberUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DeviceNumberUpDown.RightToLeft")));
			this.DeviceNumberUpDown.Size = ((System.Drawing.Size)(resources.GetObject("DeviceNumberUpDown.Size")));
			this.DeviceNumberUpDown.TabIndex = ((int)(resources.GetObject("DeviceNumberUpDown.TabIndex")));
			this.DeviceNumberUpDown.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("DeviceNumberUpDown.TextAlign")));
			this.DeviceNumberUpDown.ThousandsSeparator = ((bool)(resources.GetObject("DeviceNumberUpDown.ThousandsSeparator")));
			this.DeviceNumberUpDown.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("DeviceNumberUpDown.UpDownAlign")));
			this.DeviceNumberUpDown.Value = new System.Decimal(new int[] {
																			 1,
																			 0,
																			 0,
																			 0});
			this.DeviceNumberUpDown.Visible = ((bool)(resources.GetObject("DeviceNumberUpDown.Visible")));
			this.DeviceNumberUpDown.Validated += new System.EventHandler(this.DeviceNumberUpDown_Validated);
			this.DeviceNumberUpDown.ValueChanged += new System.EventHandler(this.DeviceNumberUpDown_ValueChanged);
			// 
			// DataTypeLabel
			// 
			this.DataTypeLabel.AccessibleDescription = resources.GetString("DataTypeLabel.AccessibleDescription");
			this.DataTypeLabel.AccessibleName = resources.GetString("DataTypeLabel.AccessibleName");
			this.DataTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DataTypeLabel.Anchor")));
			this.DataTypeLabel.AutoSize = ((bool)(resources.GetObject("DataTypeLabel.AutoSize")));
			this.DataTypeLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DataTypeLabel.Dock")));
			this.DataTypeLabel.Enabled = ((bool)(resources.GetObject("DataTypeLabel.Enabled")));
			this.DataTypeLabel.Font = ((System.Drawing.Font)(resources.GetObject("DataTypeLabel.Font")));
			this.DataTypeLabel.Image = ((System.Drawing.Image)(resources.GetObject("DataTypeLabel.Image")));
			this.DataTypeLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DataTypeLabel.ImageAlign")));
			this.DataTypeLabel.ImageIndex = ((int)(resources.GetObject("DataTypeLabel.ImageIndex")));
			this.DataTypeLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DataTypeLabel.ImeMode")));
			this.DataTypeLabel.Location = ((System.Drawing.Point)(resources.GetObject("DataTypeLabel.Location")));
			this.DataTypeLabel.Name = "DataTypeLabel";
			this.DataTypeLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DataTypeLabel.RightToLeft")));
			this.DataTypeLabel.Size = ((System.Drawing.Size)(resources.GetObject("DataTypeLabel.Size")));
			this.DataTypeLabel.TabIndex = ((int)(resources.GetObject("DataTypeLabel.TabIndex")));
			this.DataTypeLabel.Text = resources.GetString("DataTypeLabel.Text");
			this.DataTypeLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DataTypeLabel.TextAlign")));
			this.DataTypeLabel.Visible = ((bool)(resources.GetObject("DataTypeLabel.Visible")));
			// 
			// AttentionForDiscontinuousLabel
			// 
			this.AttentionForDiscontinuousLabel.AccessibleDescription = resources.GetString("AttentionForDiscontinuousLabel.AccessibleDescription");
			this.AttentionForDiscontinuousLabel.AccessibleName = resources.GetString("AttentionForDiscontinuousLabel.AccessibleName");
			this.AttentionForDiscontinuousLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AttentionForDiscontinuousLabel.Anchor")));
			this.AttentionForDiscontinuousLabel.AutoSize = ((bool)(resources.GetObject("AttentionForDiscontinuousLabel.AutoSize")));
			this.AttentionForDiscontinuousLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AttentionForDiscontinuousLabel.Dock")));
			this.AttentionForDiscontinuousLabel.Enabled = ((bool)(resources.GetObject("AttentionForDiscontinuousLabel.Enabled")));
			this.AttentionForDiscontinuousLabel.Font = ((System.Drawing.Font)(resources.GetObject("AttentionForDiscontinuousLabel.Font")));
			this.AttentionForDiscontinuousLabel.Image = ((System.Drawing.Image)(resources.GetObject("AttentionForDiscontinuousLabel.Image")));
			this.AttentionForDiscontinuousLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AttentionForDiscontinuousLabel.ImageAlign")));
			this.AttentionForDiscontinuousLabel.ImageIndex = ((int)(resources.GetObject("AttentionForDiscontinuousLabel.ImageIndex")));
			this.AttentionForDiscontinuousLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AttentionForDiscontinuousLabel.ImeMode")));
			this.AttentionForDiscontinuousLabel.Location = ((System.Drawing.Point)(resources.GetObject("AttentionForDiscontinuousLabel.Location")));
			this.AttentionForDiscontinuousLabel.Name = "AttentionForDiscontinuousLabel";
			this.AttentionForDiscontinuousLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AttentionForDiscontinuousLabel.RightToLeft")));
			this.AttentionForDiscontinuousLabel.Size = ((System.Drawing.Size)(resources.GetObject("AttentionForDiscontinuousLabel.Size")));
			this.AttentionForDiscontinuousLabel.TabIndex = ((int)(resources.GetObject("AttentionForDiscontinuousLabel.TabIndex")));
			this.AttentionForDiscontinuousLabel.Text = resources.GetString("AttentionForDiscontinuousLabel.Text");
			this.AttentionForDiscontinuousLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AttentionForDiscontinuousLabel.TextAlign")));
			this.AttentionForDiscontinuousLabel.Visible = ((bool)(resources.GetObject("AttentionForDiscontinuousLabel.Visible")));
			// 
			// DeviceSetupgroupBox
			// 
			this.DeviceSetupgroupBox.AccessibleDescription = resources.GetString("DeviceSetupgroupBox.AccessibleDescription");
			this.DeviceSetupgroupBox.AccessibleName = resources.GetString("DeviceSetupgroupBox.AccessibleName");
			this.DeviceSetupgroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DeviceSetupgroupBox.Anchor")));
			this.DeviceSetupgroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DeviceSetupgroupBox.BackgroundImage")));
			this.DeviceSetupgroupBox.Controls.Add(this.cbMachine);
			this.DeviceSetupgroupBox.Controls.Add(this.cbNode);
			this.DeviceSetupgroupBox.Controls.Add(this.NodeNameAddchkBox);
			this.DeviceSetupgroupBox.Controls.Add(this.SymbolNameAddchkBox);
			this.DeviceSetupgroupBox.Controls.Add(this.dataTypeSelecter1);
			this.DeviceSetupgroupBox.Controls.Add(this.addNodeBtnCtrl1);
			this.DeviceSetupgroupBox.Controls.Add(this.DeviceNameEdit);
			this.DeviceSetupgroupBox.Controls.Add(this.IODeviceNameLabel);
			this.DeviceSetupgroupBox.Controls.Add(this.DeviceNumberUpDown);
			this.DeviceSetupgroupBox.Controls.Add(this.AttentionForDiscontinuousLabel);
			this.DeviceSetupgroupBox.Controls.Add(this.DeviceNumberLabel);
			this.DeviceSetupgroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DeviceSetupgroupBox.Dock")));
			this.DeviceSetupgroupBox.Enabled = ((bool)(resources.GetObject("DeviceSetupgroupBox.Enabled")));
			this.DeviceSetupgroupBox.Font = ((System.Drawing.Font)(resources.GetObject("DeviceSetupgroupBox.Font")));
			this.DeviceSetupgroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DeviceSetupgroupBox.ImeMode")));
			this.DeviceSetupgroupBox.Location = ((System.Drawing.Point)(resources.GetObject("DeviceSetupgroupBox.Location")));
			this.DeviceSetupgroupBox.Name = "DeviceSetupgroupBox";
			this.DeviceSetupgroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DeviceSetupgroupBox.RightToLeft")));
			this.DeviceSetupgroupBox.Size = ((System.Drawing.Size)(resources.GetObject("DeviceSetupgroupBox.Size")));
			this.DeviceSetupgroupBox.TabIndex = ((int)(resources.GetObject("DeviceSetupgroupBox.TabIndex")));
			this.DeviceSetupgroupBox.TabStop = false;
			this.DeviceSetupgroupBox.Text = resources.GetString("DeviceSetupgroupBox.Text");
			this.DeviceSetupgroupBox.Visible = ((bool)(resources.GetObject("DeviceSetupgroupBox.Visible")));
			// 
			// cbMachine
			// 
			this.cbMachine.AccessibleDescription = resources.GetString("cbMachine.AccessibleDescription");
			this.cbMachine.AccessibleName = resources.GetString("cbMachine.AccessibleName");
			this.cbMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbMachine.Anchor")));
			this.cbMachine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbMachine.BackgroundImage")));
			this.cbMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbMachine.Dock")));
			this.cbMachine.Enabled = ((bool)(resources.GetObject("cbMachine.Enabled")));
			this.cbMachine.Font = ((System.Drawing.Font)(resources.GetObject("cbMachine.Font")));
			this.cbMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbMachine.ImeMode")));
			this.cbMachine.IntegralHeight = ((bool)(resources.GetObject("cbMachine.IntegralHeight")));
			this.cbMachine.ItemHeight = ((int)(resources.GetObject("cbMachine.ItemHeight")));
			this.cbMachine.Location = ((System.Drawing.Point)(resources.GetObject("cbMachine.Location")));
			this.cbMachine.MaxDropDownItems = ((int)(resources.GetObject("cbMachine.MaxDropDownItems")));
			this.cbMachine.MaxLength = ((int)(resources.GetObject("cbMachine.MaxLength")));
			this.cbMachine.Name = "cbMachine";
			this.cbMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbMachine.RightToLeft")));
			this.cbMachine.Size = ((System.Drawing.Size)(resources.GetObject("cbMachine.Size")));
			this.cbMachine.TabIndex = ((int)(resources.GetObject("cbMachine.TabIndex")));
			this.cbMachine.Text = resources.GetString("cbMachine.Text");
			this.cbMachine.Visible = ((bool)(resources.GetObject("cbMachine.Visible")));
			this.cbMachine.Validated += new System.EventHandler(this.cbMachine_Validated);
			this.cbMachine.SelectedValueChanged += new System.EventHandler(this.cbMachine_SelectedValueChanged);
			this.cbMachine.Enter += new System.EventHandler(this.cbMachine_Enter);
			// 
			// cbNode
			// 
			this.cbNode.AccessibleDescription = resources.GetString("cbNode.AccessibleDescription");
			this.cbNode.AccessibleName = resources.GetString("cbNode.AccessibleName");
			this.cbNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbNode.Anchor")));
			this.cbNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbNode.BackgroundImage")));
			this.cbNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbNode.Dock")));
			this.cbNode.Enabled = ((bool)(resources.GetObject("cbNode.Enabled")));
			this.cbNode.Font = ((System.Drawing.Font)(resources.GetObject("cbNode.Font")));
			this.cbNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbNode.ImeMode")));
			this.cbNode.IntegralHeight = ((bool)(resources.GetObject("cbNode.IntegralHeight")));
			this.cbNode.ItemHeight = ((int)(resources.GetObject("cbNode.ItemHeight")));
			this.cbNode.Location = ((System.Drawing.Point)(resources.GetObject("cbNode.Location")));
			this.cbNode.MaxDropDownItems = ((int)(resources.GetObject("cbNode.MaxDropDownItems")));
			this.cbNode.MaxLength = ((int)(resources.GetObject("cbNode.MaxLength")));
			this.cbNode.Name = "cbNode";
			this.cbNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbNode.RightToLeft")));
			this.cbNode.Size = ((System.Drawing.Size)(resources.GetObject("cbNode.Size")));
			this.cbNode.TabIndex = ((int)(resources.GetObject("cbNode.TabIndex")));
			this.cbNode.Text = resources.GetString("cbNode.Text");
			this.cbNode.Visible = ((bool)(resources.GetObject("cbNode.Visible")));
			this.cbNode.Validated += new System.EventHandler(this.cbNode_Validated);
			this.cbNode.SelectedIndexChanged += new System.EventHandler(this.cbNode_SelectedValueChanged);
			this.cbNode.Enter += new System.EventHandler(this.cbNode_Enter);
			// 
			// NodeNameAddchkBox
			// 
			this.NodeNameAddchkBox.AccessibleDescription = resources.GetString("NodeNameAddchkBox.AccessibleDescription");
			this.NodeNameAddchkBox.AccessibleName = resources.GetString("NodeNameAddchkBox.AccessibleName");
			this.NodeNameAddchkBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NodeNameAddchkBox.Anchor")));
			this.NodeNameAddchkBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("NodeNameAddchkBox.Appearance")));
			this.NodeNameAddchkBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NodeNameAddchkBox.BackgroundImage")));
			this.NodeNameAddchkBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NodeNameAddchkBox.CheckAlign")));
			this.NodeNameAddchkBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NodeNameAddchkBox.Dock")));
			this.NodeNameAddchkBox.Enabled = ((bool)(resources.GetObject("NodeNameAddchkBox.Enabled")));
			this.NodeNameAddchkBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("NodeNameAddchkBox.FlatStyle")));
			this.NodeNameAddchkBox.Font = ((System.Drawing.Font)(resources.GetObject("NodeNameAddchkBox.Font")));
			this.NodeNameAddchkBox.Image = ((System.Drawing.Image)(resources.GetObject("NodeNameAddchkBox.Image")));
			this.NodeNameAddchkBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NodeNameAddchkBox.ImageAlign")));
			this.NodeNameAddchkBox.ImageIndex = ((int)(resources.GetObject("NodeNameAddchkBox.ImageIndex")));
			this.NodeNameAddchkBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NodeNameAddchkBox.ImeMode")));
			this.NodeNameAddchkBox.Location = ((System.Drawing.Point)(resources.GetObject("NodeNameAddchkBox.Location")));
			this.NodeNameAddchkBox.Name = "NodeNameAddchkBox";
			this.NodeNameAddchkBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NodeNameAddchkBox.RightToLeft")));
			this.NodeNameAddchkBox.Size = ((System.Drawing.Size)(resources.GetObject("NodeNameAddchkBox.Size")));
			this.NodeNameAddchkBox.TabIndex = ((int)(resources.GetObject("NodeNameAddchkBox.TabIndex")));
			this.NodeNameAddchkBox.Text = resources.GetString("NodeNameAddchkBox.Text");
			this.NodeNameAddchkBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NodeNameAddchkBox.TextAlign")));
			this.NodeNameAddchkBox.Visible = ((bool)(resources.GetObject("NodeNameAddchkBox.Visible")));
			this.NodeNameAddchkBox.Click += new System.EventHandler(this.NodeNameAddchkBox_Click);
			this.NodeNameAddchkBox.VisibleChanged += new System.EventHandler(this.NodeNameAddchkBox_VisibleChanged);
			// 
			// SymbolNameAddchkBox
			// 
			this.SymbolNameAddchkBox.AccessibleDescription = resources.GetString("SymbolNameAddchkBox.AccessibleDescription");
			this.SymbolNameAddchkBox.AccessibleName = resources.GetString("SymbolNameAddchkBox.AccessibleName");
			this.SymbolNameAddchkBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SymbolNameAddchkBox.Anchor")));
			this.SymbolNameAddchkBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("SymbolNameAddchkBox.Appearance")));
			this.SymbolNameAddchkBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SymbolNameAddchkBox.BackgroundImage")));
			this.SymbolNameAddchkBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SymbolNameAddchkBox.CheckAlign")));
			this.SymbolNameAddchkBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SymbolNameAddchkBox.Dock")));
			this.SymbolNameAddchkBox.Enabled = ((bool)(resources.GetObject("SymbolNameAddchkBox.Enabled")));
			this.SymbolNameAddchkBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("SymbolNameAddchkBox.FlatStyle")));
			this.SymbolNameAddchkBox.Font = ((System.Drawing.Font)(resources.GetObject("SymbolNameAddchkBox.Font")));
			this.SymbolNameAddchkBox.Image = ((System.Drawing.Image)(resources.GetObject("SymbolNameAddchkBox.Image")));
			this.SymbolNameAddchkBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SymbolNameAddchkBox.ImageAlign")));
			this.SymbolNameAddchkBox.ImageIndex = ((int)(resources.GetObject("SymbolNameAddchkBox.ImageIndex")));
			this.SymbolNameAddchkBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SymbolNameAddchkBox.ImeMode")));
			this.SymbolNameAddchkBox.Location = ((System.Drawing.Point)(resources.GetObject("SymbolNameAddchkBox.Location")));
			this.SymbolNameAddchkBox.Name = "SymbolNameAddchkBox";
			this.SymbolNameAddchkBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SymbolNameAddchkBox.RightToLeft")));
			this.SymbolNameAddchkBox.Size = ((System.Drawing.Size)(resources.GetObject("SymbolNameAddchkBox.Size")));
			this.SymbolNameAddchkBox.TabIndex = ((int)(resources.GetObject("SymbolNameAddchkBox.TabIndex")));
			this.SymbolNameAddchkBox.Text = resources.GetString("SymbolNameAddchkBox.Text");
			this.SymbolNameAddchkBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SymbolNameAddchkBox.TextAlign")));
			this.SymbolNameAddchkBox.Visible = ((bool)(resources.GetObject("SymbolNameAddchkBox.Visible")));
			this.SymbolNameAddchkBox.Click += new System.EventHandler(this.SymbolNameAddchkBox_Click);
			// 
			// dataTypeSelecter1
			// 
			this.dataTypeSelecter1.AccessibleDescription = resources.GetString("dataTypeSelecter1.AccessibleDescription");
			this.dataTypeSelecter1.AccessibleName = resources.GetString("dataTypeSelecter1.AccessibleName");
			this.dataTypeSelecter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dataTypeSelecter1.Anchor")));
			this.dataTypeSelecter1.AutoScroll = ((bool)(resources.GetObject("dataTypeSelecter1.AutoScroll")));
			this.dataTypeSelecter1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("dataTypeSelecter1.AutoScrollMargin")));
			this.dataTypeSelecter1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("dataTypeSelecter1.AutoScrollMinSize")));
			this.dataTypeSelecter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dataTypeSelecter1.BackgroundImage")));
			this.dataTypeSelecter1.DeviceType = VeldaLor.OCXDefine.tagDeviceTypeEnum.DEVICETYPE_16BIT_UNSIGNED;
			this.dataTypeSelecter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dataTypeSelecter1.Dock")));
			this.dataTypeSelecter1.Enabled = ((bool)(resources.GetObject("dataTypeSelecter1.Enabled")));
			this.dataTypeSelecter1.Font = ((System.Drawing.Font)(resources.GetObject("dataTypeSelecter1.Font")));
			this.dataTypeSelecter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dataTypeSelecter1.ImeMode")));
			this.dataTypeSelecter1.Location = ((System.Drawing.Point)(resources.GetObject("dataTypeSelecter1.Location")));
			this.dataTypeSelecter1.Name = "dataTypeSelecter1";
			this.dataTypeSelecter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dataTypeSelecter1.RightToLeft")));
			this.dataTypeSelecter1.Size = ((System.Drawing.Size)(resources.GetObject("dataTypeSelecter1.Size")));
			this.dataTypeSelecter1.TabIndex = ((int)(resources.GetObject("dataTypeSelecter1.TabIndex")));
			this.dataTypeSelecter1.Visible = ((bool)(resources.GetObject("dataTypeSelecter1.Visible")));
			this.dataTypeSelecter1.DataTypeTextEdited += new VeldaLor.Dialog.Controls.SendValueEventHandler(this.ucSymbolEditTextBox_DataTypeTextEdited);
			// 
			// addNodeBtnCtrl1
			// 
			this.addNodeBtnCtrl1.AccessibleDescription = resources.GetString("addNodeBtnCtrl1.AccessibleDescription");
			this.addNodeBtnCtrl1.AccessibleName = resources.GetString("addNodeBtnCtrl1.AccessibleName");
			this.addNodeBtnCtrl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("addNodeBtnCtrl1.Anchor")));
			this.addNodeBtnCtrl1.AutoScroll = ((bool)(resources.GetObject("addNodeBtnCtrl1.AutoScroll")));
			this.addNodeBtnCtrl1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("addNodeBtnCtrl1.AutoScrollMargin")));
			this.addNodeBtnCtrl1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("addNodeBtnCtrl1.AutoScrollMinSize")));
			this.addNodeBtnCtrl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("addNodeBtnCtrl1.BackgroundImage")));
			this.addNodeBtnCtrl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("addNodeBtnCtrl1.Dock")));
			this.addNodeBtnCtrl1.Enabled = ((bool)(resources.GetObject("addNodeBtnCtrl1.Enabled")));
			this.addNodeBtnCtrl1.Font = ((System.Drawing.Font)(resources.GetObject("addNodeBtnCtrl1.Font")));
			this.addNodeBtnCtrl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("addNodeBtnCtrl1.ImeMode")));
			this.addNodeBtnCtrl1.Location = ((System.Drawing.Point)(resources.GetObject("addNodeBtnCtrl1.Location")));
			this.addNodeBtnCtrl1.Name = "addNodeBtnCtrl1";
			this.addNodeBtnCtrl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("addNodeBtnCtrl1.RightToLeft")));
			this.addNodeBtnCtrl1.Size = ((System.Drawing.Size)(resources.GetObject("addNodeBtnCtrl1.Size")));
			this.addNodeBtnCtrl1.TabIndex = ((int)(resources.GetObject("addNodeBtnCtrl1.TabIndex")));
			this.addNodeBtnCtrl1.Visible = ((bool)(resources.GetObject("addNodeBtnCtrl1.Visible")));
			// 
			// DeviceSetupCtrl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.DeviceNameLabel);
			this.Controls.Add(this.NodeNameLabel);
			this.Controls.Add(this.DataTypeLabel);
			this.Controls.Add(this.DeviceSetupgroupBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DeviceSetupCtrl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.DeviceNumberUpDown)).EndInit();
			this.DeviceSetupgroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// ストリングの初期化に不要なコードを記述する
		/// </summary>
		public void InitializeString()
		{
			// Replaces the resource label texts with the remote string manager's texts at run
			// time.
			DeviceNameLabel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.DeviceName");
			NodeNameLabel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.NodeName");
			IODeviceNameLabel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.IODeviceName");
			DeviceNumberLabel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.DeviceNumber");
			DataTypeLabel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.DataType");
			AttentionForDiscontinuousLabel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.AttentionForDiscontinuous");
			DeviceSetupgroupBox.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.DeviceSetup");
			SymbolNameAddchkBox.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.SymbolNameAddchkBox");
			NodeNameAddchkBox.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.NodeNameAddchkBox");

			for(int i = 0; i < APSTCommon.Data.StringOperator.ProhibitionChar.Length; i++)
			{
				UnManage.Add(APSTCommon.Data.StringOperator.ProhibitionChar[i].ToString());
			}
		}

		/// <summary>
		/// コントロールの初期化に不要なコードを記述する
		/// </summary>
		public void InitializeControls()
		{
			//ノードページが追加されたことをこのコントロールをもつダイアログまたはUCに通知する
			addNodeBtnCtrl1.NodeListUpdateDelegateEvent += new NodeListUpdateDelegate(OnNodeListUpdateEventHandler);
			// DropDown is wired here rather than in InitializeComponent. Its handler needs
			// dummyNodeProperty, which exists only after SetInitParameter.
			cbNode.DropDown += new System.EventHandler(this.cbNode_DropDown);
		}

		/// <summary>
		/// データバインド情報の初期化に不要なコードを記述する
		/// </summary>
		public void InitializeDataBindings()
		{
		}
		/// <summary>ダイアログの初期化処理
		/// </summary>
		public void SetInitParameter(string node_name, string machine_name, string device_name, System.Int16 device_type)
		{
			// Does nothing until TableManager is initialized. Call it once per control, because
			// the machine columns are added here and DataTable rejects a second column with the
			// same name.
			if(TableManager.IsInitialized)
			{
				dummyNodeProperty = new dummyDataTableManager(TableManager.MIBENIXTables.NodeProperty);
				dummyNodeProperty.AddNodeDummy();
				cbNode.DataSource = dummyNodeProperty.DummyTable; 
				cbNode.DisplayMember = NodePropertyColumn.My.ToString();	//表示文字 項目名
				cbNode.ValueMember = NodePropertyColumn.NodeID.ToString();			//value属性
				m_dtTmpMachine.Columns.Add("ID", typeof(int));
				m_dtTmpMachine.Columns.Add("Name", typeof(string));
				// NodeName must come first: it sets m_NodeID and fills m_dtTmpMachine, and the
				// MachineName setter reads both.
				NodeName = node_name;
				MachineName = machine_name;
				DeviceNameEdit.NodeID = m_NodeID;
				DeviceNameEdit.MachineID = m_MachineID;
				// Validation is off for node ID 0, the "no node" row.
				DeviceNameEdit.ValidatingEnabled = !(m_NodeID == 0);
				DeviceNameEdit.NodeID = m_NodeID;
				DeviceNameEdit.MachineID = m_MachineID;
				// UpDateSymbolTextBox clears DeviceNameEdit.Text, so the data type and device name
				// are set after it or they would be lost.
				UpDateSymbolTextBox();
				DeviceNameEdit.DataType = device_type;
				DeviceNameEdit.Text = device_name;
				dataTypeSelecter1.DeviceType = (VeldaLor.OCXDefine.tagDeviceTypeEnum)device_type;
				// Brings deviceType, the count box and the selector in line with the restored
				// device name.
				UpdateDevice();
			}
		}

		/// <summary>
		/// A read-only count box puts back decimalOldDeviceNum. For example, if the old count is 4
		/// and a range change moves Value, the value returns to 4. The first event after
		/// construction is let through only because m_bNumUpdown starts false.
		/// </summary>
		private void DeviceNumberUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			//NumericUpDownの範囲情報を変えるとValueChangedが起こってしまうので、
			//読み取り専用のときの値ならば数値を戻す。
			if(DeviceNumberUpDown.ReadOnly && m_bNumUpdown)
			{
				DeviceNumberUpDown.Value = decimalOldDeviceNum ;
			}
			m_bNumUpdown = true;
		}

		private void SymbolNameAddchkBox_Click(object sender, System.EventArgs e)
		{
			if(this.SymbolAddCheckedChanged != null)
			{
				// Forwards the click unchanged, with the checkbox as sender.
				this.SymbolAddCheckedChanged(sender, e);	//外部への通知
			}
		}

		private void NodeNameAddchkBox_Click(object sender, System.EventArgs e)
		{
			if(this.NodeNameAddCheckedChanged != null)
			{
				this.NodeNameAddCheckedChanged(sender, e);
			}
		}

		private void NodeNameAddchkBox_VisibleChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Opening the list drops the placeholder for an unknown node and rebinds the real node
		/// table, so the user can choose a real entry.
		/// </summary>
		private void cbNode_DropDown(object sender, System.EventArgs e)
		{
			nonExistNode = false;
			cbNode.DataSource = this.dummyNodeProperty.DummyTable;
		}

		/// <summary>
		/// The symbol-text, text-edit and address-button events of DeviceNameEdit all route here.
		/// </summary>
		private void DeviceNameEdit_DeviceSymbolEdited(object sender, System.EventArgs e)
		{
			UpdateDevice();
		}

		/// <summary>
		/// DataTypeを更新する
		/// 前提：ノード・デバイスが入力されていること
		/// </summary>
		private void UpdateDevice()
		{
			// The device type runs first so the selector's group data types are set or removed
			// before UpdateDeviceNumberAndType reads the selector.
			UpdateDeviceType();//1 device_type を更新
			UpdateDeviceNumberAndType();//2
		}
		private void txtSymbolName_Validating(object sender, CancelEventArgs e)
		{
			// An empty name always passes. Checks apply only when validation is on (a real node is
			// chosen) and IsCollect is false.
			if(this.DeviceNameEdit.Text == "")
			{
				return;
			}
			
			
			if(DeviceNameEdit.ValidatingEnabled == true) 
			{
				if(this.DeviceNameEdit.IsCollect == false)
				{

					
					for(int i = 0; i < this.DeviceNameEdit.Text.Length; i++)
					{
						string str = this.DeviceNameEdit.Text.Substring(i,1);
						// The first prohibited character found shows the message and sets Cancel,
						// which keeps focus in the box. NameCheck then runs only on names with no
						// prohibited characters.
						if(UnManage.Contains(str) == true)
						{
							MessageManager.InformationMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.TEXTVALUE_ERROR, StringManager.GetString(APSTEnv.SMK.SYMBOLNAME));
							e.Cancel = true; 
							return;
						}
					}

					if(APSTCommon.Class.UnManageDLLCaller.NameCheck(this.DeviceNameEdit.Text) == false)
					{
						MessageManager.InformationMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.TEXTVALUE_ERROR, StringManager.GetString(APSTEnv.SMK.SYMBOLNAME));
						e.Cancel = true;
					}
				}
			}
		}

		private void cbNode_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Wired to cbNode.SelectedIndexChanged in InitializeComponent.
			cbNodeChange(true);
		}
		private void cbMachine_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if(upDatingMachineTable){return;}

			UpDateSymbolTextBox();
		}

		/// <summary>
		/// Rebuilds the machine list for the chosen node. Node 0 leaves the machine table empty and
		/// unbound, makes the machine combo editable and enables the selector. Any other ID fills
		/// the table and makes the combo select-only. bChange then refreshes the symbol box.
		/// </summary>
		private void cbNodeChange(bool bChange)
		{
			if(upDatingNodeList){return;}
			if(nonExistNode) {return;}

			if(cbNode.ValueMember != "" && cbNode.SelectedValue != null)
			{
				// GetIntValue turns the bound value into an int.
				int nodeid = TableManager.GetIntValue(cbNode.SelectedValue);
				MakeMachineList(nodeid);

				if(nodeid != 0)
				{			
					cbMachine.InputEnabled = false;
					BindingMachineList(m_dtTmpMachine);
				}
				else
				{
					cbMachine.InputEnabled = true;
					dataTypeSelecter1.Enabled = true;
					BindingMachineList(null);
				}
			}

			if(bChange)
			{
				//cbMachineの値の変更があったのでsymboltextboxのIDもかえる
				UpDateSymbolTextBox();
			}
		}
		
		/// <summary>
		/// 機種の候補リストを探す
		/// </summary>
		/// <param name="NodeID"></param>
		private void MakeMachineList(object NodeID)
		{
			// NodeID must be a boxed int, because of the cast below. Both callers pass an int.
			if(!TableManager.IsInitialized || cbNode.ValueMember == "" || this.m_dtTmpMachine.Columns.Count ==0){return;}
			this.upDatingMachineTable = true;

			if((int)NodeID == 0)
			{
				m_dtTmpMachine.Clear();

			}
			else
			{
				//これがないとなぜかde19508がでる
				BindingMachineList(null);

				T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtTmpMachine, NodeID);
				// Keeps m_MachineID when that ID is still in column 0 of the refilled table.
				// Otherwise, when the combo has items, it falls back to the first entry.
				if((TableManager.IsContainValue(m_dtTmpMachine, 0, m_MachineID) == false) && cbMachine.Items.Count > 0)
				{
					cbMachine.SelectedIndex = 0;
					m_MachineID = (int)cbMachine.SelectedValue;
				}
				BindingMachineList(m_dtTmpMachine);
			}
			this.upDatingMachineTable = false;
		}

		/// <summary>
		/// 機種コンボボックスにデータテーブルを登録する
		/// </summary>
		/// <param name="table"></param>
		private void BindingMachineList(DataTable table)
		{
			// Display and value members are set only when a real table is bound. Passing null just
			// unbinds the combo.
			if(table != null)
			{
				cbMachine.DisplayMember = "Name";	//表示文字 項目名
				cbMachine.ValueMember = "ID";			//value属性
			}

			cbMachine.DataSource = table; 
			// Mono's combo box keeps the old text when the list it is bound to is empty.
			if(cbMachine.Items.Count == 0) cbMachine.Text = "";
		}

		/// <summary>
		/// NodeNameListのボックス内容消去し、新たに作成し直す
		/// </summary>
		private void RefreshNodeData()
		{
			// Reloads the node table from the shared NodeProperty table and re-adds the extra row.
			// The flag mutes cbNodeChange during the rebind.
			this.upDatingNodeList = true;
			dummyNodeProperty.Copy(TableManager.MIBENIXTables.NodeProperty);
			dummyNodeProperty.AddNodeDummy();
			ReBidingNodeDataTable();
			this.upDatingNodeList = false;
		}

		private void ReBidingNodeDataTable()
		{			
			// While an unknown node is shown, the placeholder binding is left in place so its text
			// survives.
			if(!nonExistNode)
			{
				// Clearing the source first makes the combo reread the table even though it is the
				// same DummyTable instance.
				cbNode.DataSource = null;
				cbNode.DataSource = dummyNodeProperty.DummyTable;
				cbNode.DisplayMember = NodePropertyColumn.My.ToString();
				cbNode.ValueMember = NodePropertyColumn.NodeID.ToString();
			}
		}

		/// <summary>
		/// シンボルエディットボックスの内容更新
		/// cbNode,cbMachineのイベント使ったむだゆー状態
		/// </summary>
		private void UpDateSymbolTextBox()
		{
			// Until the tables and both combos are bound, symbol and address input are both
			// disabled.
			if(!TableManager.IsInitialized ||
				cbNode.ValueMember == "" ||
				cbMachine.ValueMember == "" ||
				m_dtTmpMachine.Columns.Count == 0)
			{
				DeviceNameEdit.SymbolInputEnabled = false;
				DeviceNameEdit.AddressInputEnabled = false;
				return;
			}
			// ID 0 means no node, so only a real node passes its node and machine IDs to the symbol
			// box; a node without machine (a display node) passes machine 0.
			if((int)cbNode.SelectedValue != 0)
			{
				DeviceNameEdit.ValidatingEnabled = true;
				DeviceNameEdit.NodeID = (int)cbNode.SelectedValue;
				DeviceNameEdit.MachineID = TableManager.GetIntValue(cbMachine.SelectedValue);
			}
			else
			{
				DeviceNameEdit.ValidatingEnabled = false;
			}

			// Every node or machine change clears the name, so a name chosen for the previous node
			// does not carry over.
			DeviceNameEdit.Text = "";
			if(this.nonExistNode)
			{
				DeviceNameEdit.SymbolInputEnabled = false;
				DeviceNameEdit.AddressInputEnabled = false;
				return;
			}
			// Input is enabled only for a real node; node 0 leaves both kinds of input off.
			DeviceNameEdit.SymbolInputEnabled = (int)cbNode.SelectedValue != 0;
			DeviceNameEdit.AddressInputEnabled = (int)cbNode.SelectedValue != 0;
		}

		private void UpdateDeviceType()
		{
			// With a node chosen, a 統合デバイス entry sets TYPE_GROUPESYMBOL and adds group data types
			// to the selector. Any other state, or no node, sets TYPE_DEVCCEDIRECT and removes
			// them. SymbolTextChanged is raised in every case.
			int nodeId = TableManager.GetIntValue(cbNode.SelectedValue);
			if(nodeId != 0)//ノードが入力されている時にNODEとMCの特殊デバイス
			{
				T_Symbol symData = new T_Symbol();
				if(this.DeviceNameEdit.GetDeviceSymbolState(ref symData) ==  APSTTools.Symbol.Controls.eDeviceSymbolState.統合デバイス)
				{
					deviceType = eDEVICETYPE.TYPE_GROUPESYMBOL;
					dataTypeSelecter1.GroupDataTypeSet();
				}
				else
				{
					deviceType = eDEVICETYPE.TYPE_DEVCCEDIRECT;
					dataTypeSelecter1.GroupDataTypeRemove();
				}
			}
			else
			{
				deviceType = eDEVICETYPE.TYPE_DEVCCEDIRECT;
				dataTypeSelecter1.GroupDataTypeRemove();
			}

			//外部に通知したい
			if(this.SymbolTextChanged != null)
			{
				this.SymbolTextChanged(this, new System.EventArgs());
			}
		}

		private void OnNodeListUpdateEventHandler()
		{
			// Runs when AddNodeBtnCtrl reports a new node. The machine list and symbol box are
			// refreshed only while the parent form is visible; ParentForm must be non-null here.
			RefreshNodeData();//以前はAreaPageとAccessPageするためにイベントを受け渡ししてた

			if(this.ParentForm.Visible){ 
				cbNodeChange(true);
			}
		}

		/// <summary>
		/// 1.シンボルまたはアドレスが入力された時に、アドレスのタイプを見てデータタイプを決めるとき
		/// 2.「数値」「文字列」をユーザが変更する時
		/// シンボルコントロールとデータタイプコンボボックスのデータタイプを合わせる
		/// </summary>
		private void UpdateDeviceNumberAndType()
		{	
			// In one-shot mode, a T値 entry with a default DataType and DeviceCount 0 gives 16-bit
			// unsigned, a count of 1 and a read-only count box. In logging or recipe mode the
			// count is editable only for string data, and DeviceNumberChanged is raised with a
			// null sender so the host can set the count itself.
			T_Symbol symData = new T_Symbol();//アドレスのタイプを見て決める
			APSTTools.Symbol.Controls.eDeviceSymbolState state = DeviceNameEdit.GetDeviceSymbolState(ref symData);
			if(IsOneShot)
			{
				switch(state)
				{
				case APSTTools.Symbol.Controls.eDeviceSymbolState.未入力:
				case APSTTools.Symbol.Controls.eDeviceSymbolState.D型式:
				case APSTTools.Symbol.Controls.eDeviceSymbolState.ビット型式://ビットを送信したときは！
					DeviceNumberUpDown.ReadOnly = false;
					dataTypeSelecter1.Enabled = true;
					break;
				case APSTTools.Symbol.Controls.eDeviceSymbolState.T値:
				case APSTTools.Symbol.Controls.eDeviceSymbolState.CT値:
					// A default DataType falls back to 16-bit unsigned.
					DeviceType = (symData.DataType == default(DataTypes)) ? tagDeviceTypeEnum.DEVICETYPE_16BIT_UNSIGNED   : (tagDeviceTypeEnum)symData.DataType;
					dataTypeSelecter1.Enabled = false;
					// A zero DeviceCount becomes 1, which is the box's Minimum.
					DeviceNumber = (symData.DeviceCount == 0) ? 1 : symData.DeviceCount;					
					DeviceNumberUpDown.ReadOnly = true;
					break;
				case APSTTools.Symbol.Controls.eDeviceSymbolState.統合デバイス:	
					DeviceType = (tagDeviceTypeEnum)symData.DataType;	
					dataTypeSelecter1.Enabled = false;
					DeviceNumberUpDown.ReadOnly = false;
					break;
				}
			}
			else if(IsLogging || IsRecipe)
			{
				switch(state)
				{
				case APSTTools.Symbol.Controls.eDeviceSymbolState.未入力:
				case APSTTools.Symbol.Controls.eDeviceSymbolState.D型式:
				case APSTTools.Symbol.Controls.eDeviceSymbolState.ビット型式:
					dataTypeSelecter1.Enabled = true;

					//データタイプの更新
					if(tagDeviceTypeEnum.DEVICETYPE_STRING == dataTypeSelecter1.DeviceType)
					{
						DeviceNumberUpDown.ReadOnly = false;
					}
					else
					{
						DeviceNumberUpDown.ReadOnly = true;
						if(this.DeviceNumberChanged != null)
						{
							this.DeviceNumberChanged(null, EventArgs.Empty);
						}
					}
					break;
				case APSTTools.Symbol.Controls.eDeviceSymbolState.T値:
				case APSTTools.Symbol.Controls.eDeviceSymbolState.CT値:
					DeviceType = (symData.DataType == default(DataTypes)) ? tagDeviceTypeEnum.DEVICETYPE_16BIT_UNSIGNED   : (tagDeviceTypeEnum)symData.DataType;
					dataTypeSelecter1.Enabled = false;			
					DeviceNumberUpDown.ReadOnly = true;

					if(tagDeviceTypeEnum.DEVICETYPE_STRING == dataTypeSelecter1.DeviceType)
					{
						DeviceNumber = (symData.DeviceCount == 0) ? 1 : symData.DeviceCount;
					}
					else if(this.DeviceNumberChanged != null)
					{
						this.DeviceNumberChanged(null, EventArgs.Empty);
					}
					break;
				case APSTTools.Symbol.Controls.eDeviceSymbolState.統合デバイス:	
					DeviceType = (tagDeviceTypeEnum)symData.DataType;	
					dataTypeSelecter1.Enabled = false;
					DeviceNumberUpDown.ReadOnly = false;
					if(this.DeviceNumberChanged != null)
					{
						this.DeviceNumberChanged(null, EventArgs.Empty);
					}

					break;
				}
			}
		}

		/// <summary>
		/// ComboBoxのEnter時に開いておく
		/// </summary>
		private void cbNode_Validated(object sender, System.EventArgs e)
		{
			// Only runs after Enter has captured a value. A true result from Copy_Mouse triggers
			// cbNodeChange.
			if(objOldcbNode != null)
			{
				bool bChange = false;
				DataTable dataTable = dummyNodeProperty.DummyTable;
				bChange = VeldaLor.Util.CopyMouseUtils.Copy_Mouse(cbNode, objOldcbNode, dataTable);
				if(bChange)
				{
					cbNodeChange(bChange);   //onLeaveと同じことだ
				}
			}
		}
		private void cbMachine_Validated(object sender, System.EventArgs e)
		{
			if(objOldcbMachine != null)
			{
				// Skipped while MakeMachineList is rebuilding the machine table.
				if(upDatingMachineTable){return;}
				bool bChange = false;
				DataTable dataTable = m_dtTmpMachine;
				bChange = VeldaLor.Util.CopyMouseUtils.Copy_Mouse(cbMachine, objOldcbMachine, dataTable);
				if(bChange)
				{
					UpDateSymbolTextBox();					
				}
			}
		}
		private void cbNode_Enter(object sender, System.EventArgs e)
		{
			objOldcbNode = cbNode.SelectedValue;
		}
		private void cbMachine_Enter(object sender, System.EventArgs e)
		{
			objOldcbMachine = cbMachine.SelectedValue;
		}

		/// <summary>
		/// ValidateしたときのNumericUpDownのValueが範囲外の時は正規表現等できない
		/// 古いValueを代入する
		/// </summary>
		private void DeviceNumberUpDown_Validated(object sender, System.EventArgs e)
		{
			double value;
			// Value is a decimal, so its string is parsed back with the same culture. Only a
			// failed parse restores decimalOldDeviceNum.
			if( ! double.TryParse(DeviceNumberUpDown.Value.ToString(), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out value))
			{
				this.DeviceNumberUpDown.Value = this.decimalOldDeviceNum;
			}
		}


		#region SendDeviceIntegratedComp
		[Browsable(false), DefaultValue("")]
		public string NodeName
		{
			get
			{
				// Returns empty at design time, and for the ID 0 row, so the "no node" entry's
				// text is never reported.
				if (APSTEnv.VisualStudioProperty.IsRuntimeMode() == false) return "";
				if(cbNode.SelectedValue != null && (int)cbNode.SelectedValue == 0) return "";
				return cbNode.Text;
			}
			set 
			{			
				if (APSTEnv.VisualStudioProperty.IsRuntimeMode() == false) return;
				if(value != "")
				{
					// GetNodeID results of 0 and -1 both count as unknown. Then a copy of the node
					// table gets the given name in row 0's display column, nonExistNode is set and
					// a message is shown.
					m_NodeID = T_NodeProperty.GetNodeID(value);
					if(m_NodeID != 0 && m_NodeID != -1)
					{
						this.cbNode.SelectedValue = m_NodeID;
					}
					else
					{
						DataTable dataTable = dummyNodeProperty.DummyTable.Copy();
						dataTable.Rows[0][(int)NodePropertyColumn.My] = value;
						cbNode.DataSource = dataTable;
						this.nonExistNode = true;
						this.cbNode.Text = value;
						System.Windows.Forms.MessageBox.Show(String.Format(VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.InvalidNodeInclude"), value));
					}

					// This runs for known and unknown IDs alike, and the machine combo becomes
					// select-only. An empty name selects node 0 and leaves the machine combo
					// editable.
					MakeMachineList(m_NodeID);
					cbMachine.InputEnabled = false;
				}
				else
				{
					m_NodeID = 0;
					cbNode.SelectedValue = 0;				
					cbMachine.InputEnabled = true;
				}
			}
		}
		[Browsable(false),DefaultValue("")]
		public string MachineName
		{
			get	{ return cbMachine.Text;}
			set 
			{	
				if (APSTEnv.VisualStudioProperty.IsRuntimeMode() == false) return;
				if(value != null && value != "") 
				{
					// m_MachineID is looked up by name first. A matching row in m_dtTmpMachine is
					// selected and the setter returns.
					m_MachineID = T_ConnectPLC.GetMachineID(m_NodeID, value);
					for(int i = 0; i < m_dtTmpMachine.Rows.Count; i++)
					{
						DataRow dr = m_dtTmpMachine.Rows[i];
						if(value == (string)dr["Name"]) 
						{
							cbMachine.SelectedValue = (int)dr["ID"];
							return;
						}
					}
					// An unmatched name is shown as text, with a warning only for a real node.
					this.cbMachine.Text = value;
					if(m_NodeID != 0 && m_NodeID != -1)
					{
						System.Windows.Forms.MessageBox.Show(String.Format(VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.InvalidMachineInclude"), this.NodeName, value));
					}
				}
				// Reached for empty names and for unmatched names. When the table has rows, this
				// selects the first row, which replaces any text set above.
				if(m_dtTmpMachine.Rows.Count > 0)
				{
					DataRow dr =  m_dtTmpMachine.Rows[0];
					this.cbMachine.SelectedValue = (int)dr["ID"];
				}
			}
		}
		[Browsable(false),DefaultValue("")]
		public string DeviceName
		{
			get {return DeviceNameEdit.Text;}
			set 
			{	
				if (APSTEnv.VisualStudioProperty.IsRuntimeMode() == false) return;
				DeviceNameEdit.Text = value;

			}
		}
		[Browsable(false),DefaultValue(1)]
		public int DeviceNumber
		{
			// The cast drops any fraction. The designer sets the box range to 1..65536.
			get{ return (int)DeviceNumberUpDown.Value;}
			set 
			{
				if (APSTEnv.VisualStudioProperty.IsRuntimeMode() == false) return;
				// The stored value is the requested one clamped to Minimum..Maximum, as the box
				// shows it, so a later revert puts back a number the box accepts.
				this.decimalOldDeviceNum = Math.Max(DeviceNumberUpDown.Minimum, Math.Min(DeviceNumberUpDown.Maximum, value));
				// For example, 70000 is stored and shown as 65536, and 0 as 1. The flag stays
				// false until the Value write finishes, so ValueChanged does not revert the write.
				this.m_bNumUpdown = false;
				//データ値の変更中にイベントが発行されるのを抑える範囲内、範囲外を設定する
				if(DeviceNumberUpDown.Minimum > value)
				{
					DeviceNumberUpDown.Value = DeviceNumberUpDown.Minimum;
				}
				else if(DeviceNumberUpDown.Maximum < value)
				{
					DeviceNumberUpDown.Value = DeviceNumberUpDown.Maximum;
				}
				else
				{
					DeviceNumberUpDown.Value = value;
				}
				this.m_bNumUpdown = true;
			}
		}
		public bool DeviceNumberReadOnly
		{
			get {return DeviceNumberUpDown.ReadOnly;}
			set 
			{ 
				if (APSTEnv.VisualStudioProperty.IsRuntimeMode() == false) return; //デザイン制御
				DeviceNumberUpDown.ReadOnly = value;
			}
		}
		[Browsable(false)]
		public VeldaLor.OCXDefine.tagDeviceTypeEnum DeviceType
		{
			// Backed by the selector, so it matches what the user sees.
			get{return dataTypeSelecter1.DeviceType;}
			set 
			{
				if (APSTEnv.VisualStudioProperty.IsRuntimeMode() == false) return;
				dataTypeSelecter1.DeviceType = value;
			}
		}
		[Browsable(false)]
		public eDEVICETYPE DEVICETYPE
		{
			get
			{
				return this.deviceType;
			}
		}

		public bool AddDeviceAddress
		{
			get {return SymbolNameAddchkBox.Checked;}
			set 
			{
				if (APSTEnv.VisualStudioProperty.IsRuntimeMode() == false) return;
				this.SymbolNameAddchkBox.Checked = value;
			}
		}

		public bool AddNodeName
		{
			get {return NodeNameAddchkBox.Checked;}
			set 
			{
				if (APSTEnv.VisualStudioProperty.IsRuntimeMode() == false) return;
				this.NodeNameAddchkBox.Checked = value;
			}
		}

		/// <summary>
		/// デバイス番号上下ボタンのVisibleが普段は内部から見えている
		/// デザイン時にデフォルトでは表示が消えている
		/// この問題に対応するため、デザイン時にはプロパティをシリアル化しない。
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsShowAddNodeNameChkBox
		{
			get {return NodeNameAddchkBox.Visible;}
			set {NodeNameAddchkBox.Visible = value;}
		}

		/// <summary>
		/// デバイスアドレス追加チェックボックスの表示（IsShowAddNodeNameChkBox と同じ扱い）
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ShowAddDeviceAddressChkBox
		{
			get {return SymbolNameAddchkBox.Visible;}
			set {SymbolNameAddchkBox.Visible = value;}
		}

		public VeldaLor.OCXDefine.tagFunctionKindEnum FuncKind
		{
			// Write-only. UpdateDeviceNumberAndType uses the value each time it runs.
			set {this.m_FuncKind = value;}
		}

		public bool IsDeviceNumberUpDownReadOnly
		{
			get { return this.DeviceNumberUpDown.ReadOnly; }
		}

		/// <summary>
		/// ワンショット管理
		/// </summary>
		private bool IsOneShot
		{
			// FUNKTIONKIND_DEVICEMONITOR selects the one-shot branch.
			get { return (this.m_FuncKind == tagFunctionKindEnum.FUNKTIONKIND_DEVICEMONITOR); }
		}
		/// <summary>
		/// ロギング管理
		/// </summary>
		private bool IsLogging
		{
			get {return (this.m_FuncKind == tagFunctionKindEnum.FUNKTIONKIND_DEVICELOGGOMG); }
		}
		/// <summary>
		/// レシピ管理
		/// </summary>
		private bool IsRecipe
		{
			get { return (this.m_FuncKind == tagFunctionKindEnum.FUNKTIONKIND_RECIPE); }
		}
		#endregion

		private void ucSymbolEditTextBox_DataTypeTextEdited(object sender, SendValueEventArgs e)
		{
			// For string data the count label switches to the string-length text. The count box
			// and type are then recomputed, and the new type is pushed into the symbol box.
			int iDataType = e.intValue;
			if(iDataType == (int)tagDeviceTypeEnum.DEVICETYPE_STRING)
			{
				this.DeviceNumberLabel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.StringNumber");
			}
			else
			{
				this.DeviceNumberLabel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.DeviceNumber");
			}

			this.UpdateDeviceNumberAndType();
			this.DeviceNameEdit.DataType = (short)iDataType;
		}
	}
}
