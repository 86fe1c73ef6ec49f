/*
 * A WinForms user control for choosing how a file number is indicated. The choice decides which
 * inputs are shown: a numeric file-number spinner, a node/machine/device group, or neither. The
 * node combo is bound to a node table that includes a placeholder row. Picking a node rebuilds the
 * machine table and rebinds the machine combo, then passes the node and machine IDs to the device
 * edit box. Two updating flags stop the selection handlers from reacting while a list is being
 * rebound. The tables are only built in Load, so the name setters and SetInitParameter depend on
 * Load having run with TableManager initialised.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using APSTCommon.Class;
using APSTCommon.Data;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// Implements the dialog-init interface so the hosting dialog can call InitializeString,
	/// InitializeControls, InitializeDataBindings and SetInitParameter, and can subscribe to
	/// IndicateNumberEvent.
	/// </summary>
	public class IndicateNumberCtrl : System.Windows.Forms.UserControl
		,VeldaLor.Interface.IVeldaLorDialogInit
	{
		private System.Windows.Forms.ComboBox IndicateNumbercmbBox;
		private System.Windows.Forms.Label FileNumberlabel;
		private System.Windows.Forms.NumericUpDown FileNumberUpDown;
		private System.Windows.Forms.Label DeviceNameLabel;
		private APSTTools.Symbol.Controls.SymbolEditTextBox DeviceNameEdit;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label NodeNameLabel;
        private AddNodeBtnCtrl addNodeBtnCtrl1;
        private System.Windows.Forms.Label IODeviceNameLabel;
        /// <summary>
        /// RefreshNodeData sets this while it rebinds the node combo. cbNodeChange then ignores the
        /// SelectedValueChanged events that the rebinding raises.
        /// </summary>
        private bool upDatingNodeList = false;//NodeTable更新中フラグ
        /// <summary>
        /// Machine list for the selected node. SetDataTable gives it an int "ID" column and a
        /// string "Name" column, and MakeMachineList refills it. Until those columns exist,
        /// MakeMachineList and UpDateSymbolTextBox treat the control as not ready.
        /// </summary>
        private System.Data.DataTable m_dtTmpMachine = new System.Data.DataTable();
        private bool upDatingMachineTable = false;//MachineTable更新中フラグ
        /// <summary>
        /// The value 0 means no node. The NodeName setter resolves this by name and treats a result
        /// of 0 or -1 as a node that does not exist.
        /// </summary>
        private int m_NodeID = 0;//設定ダイヤログ生成時のスタートを急ぐと生成時にCtrlのNodeIDがセットされない。
        /// <summary>
        /// The MachineName setter sets this. MakeMachineList then uses it to keep the current
        /// machine when it rebuilds the list.
        /// </summary>
        private int m_MachineID = -1;//設定ダイヤログ生成時のスタートを急ぐと生成時にCtrlのNodeIDがセットされない。
        private ComboBoxExForForm cbNode;
        private ComboBoxExForForm cbMachine;
        /// <summary>
        /// Holds the node table shown in cbNode. It stays null until Load runs with TableManager
        /// initialised, and the NodeName setter, RefreshNodeData, cbNode_Validated and
        /// cbNode_DropDown all dereference it.
        /// </summary>
        dummyDataTableManager dummyNodeProperty;

        public VeldaLor.OCXDefine.tagFileNumberAppointEnum NumberAppoint
        {
            get
            {
                // When nothing is selected, for example before SetNumberIndicatedData, the getter
                // returns the enum's default value instead of casting null.
                if (IndicateNumbercmbBox.SelectedValue == null)
                {
                    return default(OCXDefine.tagFileNumberAppointEnum);
                }
                else
                {
                    return (OCXDefine.tagFileNumberAppointEnum)IndicateNumbercmbBox.SelectedValue;
                }
            }
            set
            {
                // Setting this before the combo has items does nothing, so callers must assign the
                // data source first.
                if (IndicateNumbercmbBox.Items.Count == 0)
                {
                    return;
                }
                if (IndicateNumbercmbBox.ValueMember != null)
                {
                    // The value is written as its underlying int. If no item matches,
                    // SelectedValue stays null and the first item is selected instead.
                    IndicateNumbercmbBox.SelectedValue = (int)value;
                    if (IndicateNumbercmbBox.SelectedValue == null)
                    {
                        IndicateNumbercmbBox.SelectedIndex = 0;
                    }
                }
            }
        }
		/// <summary>
        /// Nodeの名称
		/// </summary>
		[DefaultValue("")]
        public string NodeName
		{
			get
			{
                // Selected value 0 is the "no node" entry, so the name reads as empty rather than
                // as that entry's display text.
                if (((int)cbNode.SelectedValue) == 0)
                {
                    return "";
                }
                else
                {
                    return cbNode.Text;
                }
			}
			set
			{
                //デザイナーで起動された場合は動作させない
                if (!(APSTEnv.VisualStudioProperty.IsRuntimeMode()))
                {
                    return;
                }
                if (value != "")
                {
                    // The string is looked up by name. Both 0 and -1 are treated as a missing node
                    // below.
                    m_NodeID = T_NodeProperty.GetNodeID(value);
                    if ((m_NodeID == 0)
                        || (m_NodeID == (-1))
                        )
                    {
                        //指定したノードが存在しない場合はダミーノードを追加する
                        DataTable dt = dummyNodeProperty.DummyTable.Copy() ;
                        dt.Rows[0][(int)NodePropertyColumn.My] = value;
                        this.cbNode.DataSource = dt;

                        string strMessage = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.InvalidNodeInclude");
                        MessageBox.Show( string.Format( strMessage, value ) );
                        nonExistNode = true;
                    }
                    else
                    {
                        this.cbNode.SelectedValue = m_NodeID;
                    }
                    // The machine list is rebuilt for whatever ID was resolved. With ID 0,
                    // MakeMachineList only clears the table.
                    MakeMachineList(m_NodeID);
                    // Once a node name is given, the machine combo is no longer free-text.
                    // Clearing the node name (the else branch below) turns free text back on.
                    cbMachine.InputEnabled = false;
                }
                else
                {
                    // An empty name selects value 0, the no-node entry. That selection change runs
                    // cbNodeChange, which unbinds the machine combo.
                    m_NodeID = 0;
                    this.cbNode.SelectedValue = 0;
                    cbMachine.InputEnabled = true;
                }
			}
		}
		/// <summary>
        /// Machineの名称
		/// </summary>
		[DefaultValue("")]
        public string MachineName
		{
			get
			{
                return this.cbMachine.Text;
			}
			set
			{
                //デザイナーで起動された場合は動作させない
                if (!(APSTEnv.VisualStudioProperty.IsRuntimeMode()))
                {
                    return;
                }
                // A null or empty name leaves both the machine selection and m_MachineID
                // unchanged.
                if (value != null && value != "")
                {
                    // Stored so that a later MakeMachineList call can keep this machine selected
                    // if its ID is in the rebuilt table.
                    m_MachineID = APSTCommon.Class.T_ConnectPLC.GetMachineID(m_NodeID, value);
                    // Match is exact and case-sensitive against the "Name" column. On the first
                    // hit the machine is selected by its "ID", and the setter returns without any
                    // message.
                    foreach (System.Data.DataRow r in m_dtTmpMachine.Rows)
                    {
                        if (value == (string)r["Name"])
                        {
                            this.cbMachine.SelectedValue = (int)r["ID"];
                            return;
                        }
                    }
                    //ここにきた場合、アドレスは可変指定で有効な値が設定されていない場合と思われる。
                    this.cbMachine.Text = value;
                    // The warning is shown only when a real node is selected. With no node (0) or
                    // an unresolved node (-1), the name is accepted silently.
                    if ((m_NodeID != 0)
                        && (m_NodeID != (-1))
                        )
                    {
                        string strMessage = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.InvalidMachineInclude");
                        MessageBox.Show(string.Format(strMessage, this.NodeName, value));
                    }
                    // After the warning, the first machine row is selected if the table has any
                    // rows.
                    if (m_dtTmpMachine.Rows.Count > 0)
                    {
                        DataRow r = m_dtTmpMachine.Rows[0];
                        this.cbMachine.SelectedValue = (int)r["ID"];
                    }
                }
			}
		}
		/// <summary>
		/// DeviceNameの名称
		/// </summary>
		[DefaultValue("")]
		public string DeviceName
		{
			get
			{
				return this.DeviceNameEdit.Text;
			}
			set
			{
                //デザイナーで起動された場合は動作させない
                if (!(APSTEnv.VisualStudioProperty.IsRuntimeMode()))
                {
                    return;
                }
				DeviceNameEdit.Text = value;
			}
		}
		/// <summary>
		/// Fileの番号
		/// </summary>
		[DefaultValue(1)]
		public int FileNumber
		{
			get
			{
				return (int)FileNumberUpDown.Value;
			}
			set
			{
                //デザイナーで起動された場合は動作させない
                if (!(APSTEnv.VisualStudioProperty.IsRuntimeMode()))
                {
                    return;
                }
				// NumericUpDown throws when the value lies outside Minimum..Maximum. The Maximum
				// is 65535 unless SampleNumberMaxSet changed it, so set the limits before this
				// property.
				FileNumberUpDown.Value = (decimal)value;
			}
		}

		/// <summary>
		/// SampleNumberのTextset
		/// </summary>
		public string SampleNumberlabelSet
		{
			set
			{
				FileNumberlabel.Text = value;
			}
		}

		/// <summary>
		/// SampleNumberのMaximum
		/// </summary>
		public int SampleNumberMaxSet
		{
			set
			{
                // The decimal(int[]) constructor reads the array as low, middle and high 32-bit
                // words plus a flags word. With flags 0 (positive, scale 0), 100 gives 100m, and
                // -1 gives 4294967295m because the low word is read as unsigned.
                int[] maxValue = { value, 0, 0, 0 };
				FileNumberUpDown.Maximum = new Decimal(maxValue);
			}
		}

		/// <summary>
		/// SampleNumberのMinimum
		/// </summary>
		public int SampleNumberMinSet
		{
			set
			{
                // The value is built the same way as the maximum, so a negative input becomes a
                // large positive minimum.
                int[] minValue = { value, 0, 0, 0 };
				FileNumberUpDown.Minimum = new Decimal(minValue);
			}
		}

		/// <summary>
		/// 選択されている指示値
		/// </summary>
		public object IndicateNumber
		{
			get
			{
				return IndicateNumbercmbBox.SelectedValue;
			}
		}
        /// <summary>
        /// Holds each prohibited character as a one-character string. InitializeString fills it,
        /// and txtSymbolName_Validating checks the device name against it.
        /// </summary>
        ArrayList UnManage = new ArrayList();
        /// <summary>
        /// True while the node combo shows a name that was not found among the nodes. Only the
        /// NodeName setter sets it, and only cbNode_DropDown clears it.
        /// </summary>
        bool nonExistNode = false;
		public IndicateNumberCtrl()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			// InitializeComponent has to run first, because these calls read and wire the controls
			// it creates. The data tables are bound later, in Load.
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
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof( IndicateNumberCtrl ));
			this.IndicateNumbercmbBox = new System.Windows.Forms.ComboBox();
			this.FileNumberlabel = new System.Windows.Forms.Label();
			this.FileNumberUpDown = new System.Windows.Forms.NumericUpDown();
			this.DeviceNameLabel = new System.Windows.Forms.Label();
			this.DeviceNameEdit = new APSTTools.Symbol.Controls.SymbolEditTextBox();
			this.NodeNameLabel = new System.Windows.Forms.Label();
			this.addNodeBtnCtrl1 = new AddNodeBtnCtrl();
			this.IODeviceNameLabel = new System.Windows.Forms.Label();
            this.cbNode = new ComboBoxExForForm();
            this.cbMachine = new ComboBoxExForForm();
			((System.ComponentModel.ISupportInitialize)(this.FileNumberUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// IndicateNumbercmbBox
			// 
			this.IndicateNumbercmbBox.AccessibleDescription = resources.GetString("IndicateNumbercmbBox.AccessibleDescription");
			this.IndicateNumbercmbBox.AccessibleName = resources.GetString("IndicateNumbercmbBox.AccessibleName");
			this.IndicateNumbercmbBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("IndicateNumbercmbBox.Anchor")));
			this.IndicateNumbercmbBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("IndicateNumbercmbBox.BackgroundImage")));
			this.IndicateNumbercmbBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("IndicateNumbercmbBox.Dock")));
			this.IndicateNumbercmbBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.IndicateNumbercmbBox.Enabled = ((bool)(resources.GetObject("IndicateNumbercmbBox.Enabled")));
			this.IndicateNumbercmbBox.Font = ((System.Drawing.Font)(resources.GetObject("IndicateNumbercmbBox.Font")));
			this.IndicateNumbercmbBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("IndicateNumbercmbBox.ImeMode")));
			this.IndicateNumbercmbBox.IntegralHeight = ((bool)(resources.GetObject("IndicateNumbercmbBox.IntegralHeight")));
			this.IndicateNumbercmbBox.ItemHeight = ((int)(resources.GetObject("IndicateNumbercmbBox.ItemHeight")));
			this.IndicateNumbercmbBox.Location = ((System.Drawing.Point)(resources.GetObject("IndicateNumbercmbBox.Location")));
			this.IndicateNumbercmbBox.MaxDropDownItems = ((int)(resources.GetObject("IndicateNumbercmbBox.MaxDropDownItems")));
			this.IndicateNumbercmbBox.MaxLength = ((int)(resources.GetObject("IndicateNumbercmbBox.MaxLength")));
			this.IndicateNumbercmbBox.Name = "IndicateNumbercmbBox";
			this.IndicateNumbercmbBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("IndicateNumbercmbBox.RightToLeft")));
			this.IndicateNumbercmbBox.Size = ((System.Drawing.Size)(resources.GetObject("IndicateNumbercmbBox.Size")));
			this.IndicateNumbercmbBox.TabIndex = ((int)(resources.GetObject("IndicateNumbercmbBox.TabIndex")));
			this.IndicateNumbercmbBox.Text = resources.GetString("IndicateNumbercmbBox.Text");
			this.IndicateNumbercmbBox.Visible = ((bool)(resources.GetObject("IndicateNumbercmbBox.Visible")));
			this.IndicateNumbercmbBox.SelectionChangeCommitted += new System.EventHandler( IndicateNumbercmbBox_SelectionChangeCommitted );
			// 
			// FileNumberlabel
			// 
			this.FileNumberlabel.AccessibleDescription = resources.GetString("FileNumberlabel.AccessibleDescription");
			this.FileNumberlabel.AccessibleName = resources.GetString("FileNumberlabel.AccessibleName");
			this.FileNumberlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FileNumberlabel.Anchor")));
			this.FileNumberlabel.AutoSize = ((bool)(resources.GetObject("FileNumberlabel.AutoSize")));
			this.FileNumberlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FileNumberlabel.Dock")));
			this.FileNumberlabel.Enabled = ((bool)(resources.GetObject("FileNumberlabel.Enabled")));
			this.FileNumberlabel.Font = ((System.Drawing.Font)(resources.GetObject("FileNumberlabel.Font")));
			this.FileNumberlabel.Image = ((System.Drawing.Image)(resources.GetObject("FileNumberlabel.Image")));
			this.FileNumberlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FileNumberlabel.ImageAlign")));
			this.FileNumberlabel.ImageIndex = ((int)(resources.GetObject("FileNumberlabel.ImageIndex")));
			this.FileNumberlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FileNumberlabel.ImeMode")));
			this.FileNumberlabel.Location = ((System.Drawing.Point)(resources.GetObject("FileNumberlabel.Location")));
			this.FileNumberlabel.Name = "FileNumberlabel";
			this.FileNumberlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FileNumberlabel.RightToLeft")));
			this.FileNumberlabel.Size = ((System.Drawing.Size)(resources.GetObject("FileNumberlabel.Size")));
			this.FileNumberlabel.TabIndex = ((int)(resources.GetObject("FileNumberlabel.TabIndex")));
			this.FileNumberlabel.Text = resources.GetString("FileNumberlabel.Text");
			this.FileNumberlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FileNumberlabel.TextAlign")));
			this.FileNumberlabel.Visible = ((bool)(resources.GetObject("FileNumberlabel.Visible")));
			// 
			// FileNumberUpDown
			// 
			this.FileNumberUpDown.AccessibleDescription = resources.GetString("FileNumberUpDown.AccessibleDescription");
			this.FileNumberUpDown.AccessibleName = resources.GetString("FileNumberUpDown.AccessibleName");
			this.FileNumberUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FileNumberUpDown.Anchor")));
			this.FileNumberUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FileNumberUpDown.Dock")));
			this.FileNumberUpDown.Enabled = ((bool)(resources.GetObject("FileNumberUpDown.Enabled")));
			this.FileNumberUpDown.Font = ((System.Drawing.Font)(resources.GetObject("FileNumberUpDown.Font")));
			this.FileNumberUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FileNumberUpDown.ImeMode")));
			this.FileNumberUpDown.Location = ((System.Drawing.Point)(resources.GetObject("FileNumberUpDown.Location")));
			this.FileNumberUpDown.Maximum = new decimal(new int[] {
																	  65535,
																	  0,
																	  0,
																	  0});
			this.FileNumberUpDown.Name = "FileNumberUpDown";
			this.FileNumberUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FileNumberUpDown.RightToLeft")));
			this.FileNumberUpDown.Size = ((System.Drawing.Size)(resources.GetObject("FileNumberUpDown.Size")));
			this.FileNumberUpDown.TabIndex = ((int)(resources.GetObject("FileNumberUpDown.TabIndex")));
			this.FileNumberUpDown.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("FileNumberUpDown.TextAlign")));
			this.FileNumberUpDown.ThousandsSeparator = ((bool)(resources.GetObject("FileNumberUpDown.ThousandsSeparator")));
			this.FileNumberUpDown.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("FileNumberUpDown.UpDownAlign")));
			this.FileNumberUpDown.Visible = ((bool)(resources.GetObject("FileNumberUpDown.Visible")));
			this.FileNumberUpDown.ValueChanged += new System.EventHandler(this.FileNumberUpDown_ValueChanged);
			this.FileNumberUpDown.Leave += new System.EventHandler(this.FileNumberUpDown_Leave);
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
			this.DeviceNameEdit.DataType = ((short)(2));
			this.DeviceNameEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DeviceNameEdit.Dock")));
			this.DeviceNameEdit.Enabled = ((bool)(resources.GetObject("DeviceNameEdit.Enabled")));
			this.DeviceNameEdit.Font = ((System.Drawing.Font)(resources.GetObject("DeviceNameEdit.Font")));
			this.DeviceNameEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DeviceNameEdit.ImeMode")));
			this.DeviceNameEdit.InputLimitation = APSTTools.Symbol.Controls.DeviceAndSymbolInputLimitation.AllDevice;
			this.DeviceNameEdit.Location = ((System.Drawing.Point)(resources.GetObject("DeviceNameEdit.Location")));
			this.DeviceNameEdit.MachineID = -2;
			this.DeviceNameEdit.Name = "DeviceNameEdit";
			this.DeviceNameEdit.NodeID = -1;
			this.DeviceNameEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DeviceNameEdit.RightToLeft")));
			this.DeviceNameEdit.Size = ((System.Drawing.Size)(resources.GetObject("DeviceNameEdit.Size")));
			this.DeviceNameEdit.TabIndex = ((int)(resources.GetObject("DeviceNameEdit.TabIndex")));
			this.DeviceNameEdit.ToolTipActive = true;
			this.DeviceNameEdit.Visible = ((bool)(resources.GetObject("DeviceNameEdit.Visible")));
			this.DeviceNameEdit.Validating += new System.ComponentModel.CancelEventHandler(txtSymbolName_Validating);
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
			this.cbNode.DropDown += new EventHandler(cbNode_DropDown);
			this.cbNode.Validated += new System.EventHandler(this.cbNode_Validated);
			this.cbNode.SelectedValueChanged += new System.EventHandler(this.cbNode_SelectedValueChanged);
			this.cbNode.Enter += new System.EventHandler(this.cbNode_Enter);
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
			// IndicateNumberCtrl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.cbMachine);
			this.Controls.Add(this.cbNode);
			this.Controls.Add(this.DeviceNameLabel);
			this.Controls.Add(this.DeviceNameEdit);
			this.Controls.Add(this.NodeNameLabel);
			this.Controls.Add(this.addNodeBtnCtrl1);
			this.Controls.Add(this.IODeviceNameLabel);
			this.Controls.Add(this.FileNumberUpDown);
			this.Controls.Add(this.FileNumberlabel);
			this.Controls.Add(this.IndicateNumbercmbBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "IndicateNumberCtrl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.EnabledChanged += new System.EventHandler(this.IndicateNumberCtrl_EnabledChanged);
			this.Load += new System.EventHandler(this.IndicateNumberCtrl_Load);
			((System.ComponentModel.ISupportInitialize)(this.FileNumberUpDown)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Text設定
		/// </summary>
		public void InitializeString()
		{
			FileNumberlabel.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.FileNumber");
			DeviceNameLabel.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.DeviceNameOnlySingle");
			NodeNameLabel.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.NodeName");
			IODeviceNameLabel.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.IODeviceName");

            // Runs in the constructor, so every call to InitializeString adds the prohibited
            // characters again. Repeated entries do not change the Contains check.
            for (int index = 0; index < StringOperator.ProhibitionChar.Length; index++)
            {
                UnManage.Add(StringOperator.ProhibitionChar[index].ToString());
            }
		}
		/// <summary>
		/// Controlの初期化
		/// </summary>
		public void InitializeControls()
        {
            // The member names are set before any data source, so items bound later through
            // SetNumberIndicatedData show text and carry values at once.
            IndicateNumbercmbBox.DisplayMember = VeldaLor.Util.CmbDataWithNum.DisplayMember;
            IndicateNumbercmbBox.ValueMember = VeldaLor.Util.CmbDataWithNum.ValueMember;

            // When the add-node button reports a change to the node list, the node table is
            // reloaded through OnNodeListUpdateEventHandler.
            addNodeBtnCtrl1.NodeListUpdateDelegateEvent += new NodeListUpdateDelegate(OnNodeListUpdateEventHandler);

        }
		/// <summary>
		/// データ接続初期化
		/// </summary>
		public void InitializeDataBindings()
		{

		}
		/// <summary>
		/// 指示値のデータセット
		/// </summary>
		public void SetNumberIndicatedData(System.Collections.IList datasource)
		{
			if(IndicateNumbercmbBox != null)
			{
				// Assigning the list fills the combo items, which NumberAppoint's setter needs
				// before it will act.
				IndicateNumbercmbBox.DataSource = datasource;
			}
		}
        private void SetDataTable()
        {
            // If the tables are not initialised yet, nothing is bound and the machine table gets
            // no columns. The guards in MakeMachineList and UpDateSymbolTextBox then turn them
            // into no-ops.
            if (TableManager.IsInitialized)
            {
                dummyNodeProperty = new dummyDataTableManager(TableManager.MIBENIXTables.NodeProperty);
                dummyNodeProperty.AddNodeDummy();
                // DataSource is set before ValueMember. cbNodeChange skips any
                // SelectedValueChanged raised in between because ValueMember is still empty.
                this.cbNode.DataSource = dummyNodeProperty.DummyTable;
                this.cbNode.DisplayMember = NodePropertyColumn.My.ToString();
                this.cbNode.ValueMember = NodePropertyColumn.NodeID.ToString();

                // These column names must match the DisplayMember and ValueMember that
                // BindingMachineList assigns.
                m_dtTmpMachine.Columns.Add("ID", typeof(int));
                m_dtTmpMachine.Columns.Add("Name", typeof(String));
            }
        }
        /// <summary>
        /// 指示に応じた状態の設定
        /// </summary>
		/// <returns>OK or NG</returns>
		private int SetStateByIndication()
		{
			bool IncludeNewNode = false;
			bool UseFileNumber = false;

            // With no selection, the visibility of the inputs is left as it is.
            if (IndicateNumbercmbBox.SelectedValue == null)
            {
                return VeldaLor.Util.VeldaLorErrMgr.VeldaLorNG;
            }
            // SRAM and NEWDATA hide both groups. INDIRECTADDRESS shows the node, machine and
            // device inputs. Any other value shows only the file-number spinner. For example,
            // INDIRECTADDRESS gives IncludeNewNode true and UseFileNumber false.
            switch ((VeldaLor.OCXDefine.tagFileNumberAppointEnum)IndicateNumbercmbBox.SelectedValue)
            {
                case OCXDefine.tagFileNumberAppointEnum.FILENUMBERAPPOINT_SRAM:
                    break;
                case OCXDefine.tagFileNumberAppointEnum.FILENUMBERAPPOINT_NEWDATA:
                    break;
                case OCXDefine.tagFileNumberAppointEnum.FILENUMBERAPPOINT_INDIRECTADDRESS:
                    IncludeNewNode = true;
                    break;
                default:
                    UseFileNumber = true;
                    break;
            }
			IndicateNumbercmbBox.Enabled = true;

			NodeNameLabel.Enabled = IncludeNewNode;
            NodeNameLabel.Visible = IncludeNewNode;
            cbNode.Enabled = IncludeNewNode;
            cbNode.Visible = IncludeNewNode;

            IODeviceNameLabel.Enabled = IncludeNewNode;
            IODeviceNameLabel.Visible = IncludeNewNode;

            // If toggling Enabled or Visible changes the machine text, the earlier text is put
            // back. This keeps a free-text machine name entered through MachineName.
            string oldMachine = cbMachine.Text;
            cbMachine.Enabled = IncludeNewNode;
            cbMachine.Visible = IncludeNewNode;
            if (cbMachine.Text != oldMachine)
            {
                cbMachine.Text = oldMachine;
            }
            
            DeviceNameLabel.Enabled = IncludeNewNode;
            DeviceNameLabel.Visible = IncludeNewNode;

            DeviceNameEdit.Enabled = IncludeNewNode;
            DeviceNameEdit.Visible = IncludeNewNode;

            addNodeBtnCtrl1.Enabled = IncludeNewNode;
            addNodeBtnCtrl1.Visible = IncludeNewNode;

			FileNumberlabel.Enabled = UseFileNumber;
            FileNumberlabel.Visible = UseFileNumber;

            FileNumberUpDown.Enabled = UseFileNumber;
            FileNumberUpDown.Visible = UseFileNumber;

			return VeldaLor.Util.VeldaLorErrMgr.VeldaLorOK;
		}
		/// <summary>
		/// LoadImeのイベント
		/// </summary>
		private void IndicateNumberCtrl_Load(object sender, System.EventArgs e)
		{
            // The tables are created here rather than in the constructor, so property setters that
            // run before Load find dummyNodeProperty still null.
            SetDataTable();
		}
		/// <summary>
		/// EnabledChangeのイベント
		/// </summary>
		private void IndicateNumberCtrl_EnabledChanged(object sender, System.EventArgs e)
		{
			// The layout is re-applied whenever the control is enabled or disabled, so the hidden
			// inputs stay consistent with the selected mode.
			SetStateByIndication();
		}

        private void IndicateNumbercmbBox_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // SelectionChangeCommitted fires only for user changes, so setting NumberAppoint from
            // code does not relayout the control or raise IndicateNumberEvent.
            SetStateByIndication();
            if (indicateNumberEventHandler != null)
            {
                indicateNumberEventHandler(sender, e);
            }
        }

        private void MakeMachineList(object NodeID)
        {
            if (TableManager.IsInitialized)
            {
                if ((this.cbNode.ValueMember != "")
                    && m_dtTmpMachine.Columns.Count > 0
                    )
                {
                    // This flag must stay set until the list is rebound. cbMachine_SelectedValueChanged and
                    // cbMachine_Validated ignore events while the machine table is cleared and
                    // refilled.
                    upDatingMachineTable = true;
                    // NodeID must be a boxed int, because the cast unboxes it. For node 0 the
                    // table is only cleared and the combo is not rebound; cbNodeChange then binds
                    // null.
                    if (((int)NodeID) == 0)
                    {
                        m_dtTmpMachine.Clear();
                    }
                    else
                    {
                        // The combo is detached before the table is refilled and rebound below
                        // once it is complete.
                        BindingMachineList(null);
                        T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtTmpMachine, NodeID);
                        // Column index 0 is the "ID" column. If the remembered machine ID is not
                        // in it and the combo has items, the first item is selected and its ID is
                        // remembered.
                        if (!(TableManager.IsContainValue(m_dtTmpMachine, 0, m_MachineID))
                            && (cbMachine.Items.Count > 0)
                            )
                        {
                            this.cbMachine.SelectedIndex = 0;
                            m_MachineID = (int)this.cbMachine.SelectedValue;
                        }
                        BindingMachineList(this.m_dtTmpMachine);
                    }
                    // Cleared only after the final rebind, so the machine handlers stay suppressed
                    // through both the detach and the reattach.
                    upDatingMachineTable = false;
                }
            }
        }
        private void BindingMachineList(DataTable table)
        {
            // Member names are set only when there is a table. Binding null just empties the combo
            // and leaves the previous member names in place.
            if (null != table)
            {
                this.cbMachine.DisplayMember = "Name";
                this.cbMachine.ValueMember = "ID";
            }
            this.cbMachine.DataSource = table;

        }

        private void RefreshNodeData()
        {            
            upDatingNodeList = true;
            // Reloads the node rows from the master NodeProperty table into the same manager and
            // adds the placeholder row again, then rebinds while upDatingNodeList suppresses
            // cbNodeChange.
            dummyNodeProperty.Copy(APSTCommon.Class.TableManager.MIBENIXTables.NodeProperty);
            dummyNodeProperty.AddNodeDummy();
            ReBidingNodeDataTable();
            upDatingNodeList = false;
        }
        private void ReBidingNodeDataTable()
        {
            // While an unknown node name is displayed from its copied table, rebinding is skipped
            // so that name stays visible.
            if (nonExistNode == false)
            {
                // Setting null first forces the combo to rebind, because the same table object is
                // assigned again.
                this.cbNode.DataSource = null;
                this.cbNode.DataSource = dummyNodeProperty.DummyTable;
                this.cbNode.DisplayMember = NodePropertyColumn.My.ToString();
                this.cbNode.ValueMember = NodePropertyColumn.NodeID.ToString();
            }
        }
        private void OnNodeListUpdateEventHandler()
        {
            RefreshNodeData();
            // When the dialog is not yet visible, the node and machine values already placed in
            // the control are left alone.
            if (this.ParentForm.Visible)
            {
                //ダイヤログオープン前のコントロールにセットされた値が消えないように対応
                cbNodeChange(true);
            }
        }

        private void cbNode_SelectedValueChanged(object sender, System.EventArgs e)
        {
            cbNodeChange(true);
        }
        private void cbNodeChange(bool bChange)
        {
            if (upDatingNodeList)
            {
                //NodeTable更新中
                return;
            }
            // After an unresolved node name, selection changes are ignored until cbNode_DropDown
            // clears the flag.
            if (nonExistNode)
            {
                //指定しているノード名で有効なノードが無いので、このイベントの後処理は行わない。
                return;
            }
            if (this.cbNode.ValueMember != "")
            {
                if (this.cbNode.SelectedValue != null)
                {
                    // A real node makes the machine combo list-only and bound to the rebuilt
                    // table. Node 0 turns free-text input back on and unbinds the list.
                    int NodeID = TableManager.GetIntValue(this.cbNode.SelectedValue);
                    MakeMachineList(NodeID);

                    if (NodeID != 0)
                    {
                        cbMachine.InputEnabled = false;
                        BindingMachineList(this.m_dtTmpMachine);
                    }
                    else
                    {
                        cbMachine.InputEnabled = true;
                        BindingMachineList(null);
                    }
                }
            }

            // Both callers pass true, so the device edit box is refreshed after every node change
            // that gets past the guards.
            if (bChange)
            {
                UpDateSymbolTextBox();
            }
        }
        private void cbMachine_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Rebuilding the machine table makes the combo fire selection changes, and these must
            // not reset the device name.
            if (upDatingMachineTable)
            {
                //RefreshでTableクリアする時呼び出してはならない。
                return;
            }
            UpDateSymbolTextBox();
        }
        private void UpDateSymbolTextBox()
        {
            if (TableManager.IsInitialized)
            {
                // Runs only once both combos have their value members and the machine table has
                // columns, meaning after SetDataTable and at least one machine binding.
                if ((this.cbNode.ValueMember != "")
                && (this.cbMachine.ValueMember != "")
                && this.m_dtTmpMachine.Columns.Count > 0
                )
                {
                    // With a real node, the device edit box validates and is given the node and
                    // the selected machine ID. With no node, validation is turned off.
                    if (((int)this.cbNode.SelectedValue) != 0)
                    {
                        this.DeviceNameEdit.ValidatingEnabled = true;

                        DeviceNameEdit.NodeID = (int)((int)cbNode.SelectedValue);
                        DeviceNameEdit.MachineID = TableManager.GetIntValue(cbMachine.SelectedValue) ;
                    }
                    else
                    {
                        this.DeviceNameEdit.ValidatingEnabled = false;
                    }
                    // Any node or machine change clears the device name, because a name entered
                    // for one node or machine would no longer match.
                    this.DeviceNameEdit.Text = "";
                    ClearDeviceNumberAndType();

                    // For an unresolved node name both input kinds stay off, and the return skips
                    // the enable logic below.
                    if (nonExistNode)
                    {
                        //Nodeが指定されているが、この制御の外でDictionaryが更新されているのでAPSTResultParameterの利用ができない。
                        DeviceNameEdit.SymbolInputEnabled = false;
                        DeviceNameEdit.AddressInputEnabled = false;
                        return;//これ以下の処理が有効にならないようにしています
                    }
                    if ((int)(this.cbNode.SelectedValue) == 0)
                    {
                        DeviceNameEdit.SymbolInputEnabled = false;
                        DeviceNameEdit.AddressInputEnabled = false;
                    }
                    else
                    {
                        DeviceNameEdit.SymbolInputEnabled = true;
                        DeviceNameEdit.AddressInputEnabled = true;
                    }
                }
                else
                {
                    DeviceNameEdit.SymbolInputEnabled = false;
                    DeviceNameEdit.AddressInputEnabled = false;
                }

            }
            else
            {
                DeviceNameEdit.SymbolInputEnabled = false;
                DeviceNameEdit.AddressInputEnabled = false;
            }
        }
        /// <summary>
        /// デバイス名称,デバイス番号、デバイス種別をクリアします
        /// </summary>
        private void ClearDeviceNumberAndType()
        {
            // Only the edit box's text colour is reset to the system window-text colour. The
            // caller clears the text itself.
            this.DeviceNameEdit.EditBox.ForeColor = System.Drawing.SystemColors.WindowText;
        }
        /// <summary>
        /// 初期値の設定
        /// </summary>
        public void SetInitParameter()
        {
            // Call this after the data sources and name properties have been set. It applies the
            // device-box state first and then the visibility for the selected mode.
            UpDateSymbolTextBox();
            SetStateByIndication();
        }
        private void FileNumberUpDown_Leave(object sender, System.EventArgs e)
        {
            // The cast to int truncates, so 3.7 becomes 3 and -2.5 becomes -2.
            FileNumberUpDown.Value = (int)FileNumberUpDown.Value;
        }

        private void FileNumberUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            // Assigning the value raises ValueChanged again, but only if the value changed. 3.7
            // becomes 3, the second pass sees 3 == 3, and the loop stops.
            FileNumberUpDown.Value = (int)FileNumberUpDown.Value;
        }
        /// <summary>
        /// The node value captured when the combo gains focus. cbNode_Validated compares against it
        /// after editing.
        /// </summary>
        private object objOldcbNode = null;
        private void cbNode_Validated(object sender, System.EventArgs e)
        {
            // Nothing is done unless Enter captured a value. When Copy_Mouse reports a copy, the
            // machine list and device box are refreshed for the node.
            if (objOldcbNode != null)
            {
                bool copied = false;
                DataTable dt = dummyNodeProperty.DummyTable;
                copied = Util.CopyMouseUtils.Copy_Mouse(cbNode, objOldcbNode, dt);
                if (copied)
                {
                    cbNodeChange(copied);
                }
            }
        }
        private void cbMachine_Validated(object sender, System.EventArgs e)
        {
            if (objOldcbMachine != null)
            {
                // Validation is skipped while MakeMachineList is rebuilding the table.
                if (upDatingMachineTable == true)
                {
                    //RefreshでTableクリアする時呼び出してはならない。
                    return;
                }
                bool copied = false;
                DataTable dt = m_dtTmpMachine;
                copied = Util.CopyMouseUtils.Copy_Mouse(cbMachine,  objOldcbMachine, dt);
                if (copied)
                {
                    UpDateSymbolTextBox();
                }
            }
        }
        /// <summary>
        /// The machine value captured on Enter, used the same way as objOldcbNode but against the
        /// machine table.
        /// </summary>
        private object objOldcbMachine = null;

        private void cbMachine_Enter(object sender, System.EventArgs e)
        {
            objOldcbMachine = this.cbMachine.SelectedValue;
        }

        private void cbNode_Enter(object sender, System.EventArgs e)
        {
            objOldcbNode = this.cbNode.SelectedValue;
        }

        #region IVeldaLorDialogInit メンバ
        /// <summary>
        /// Backing delegate for IndicateNumberEvent. It is invoked only from
        /// IndicateNumbercmbBox_SelectionChangeCommitted, with the combo as sender.
        /// </summary>
        private System.EventHandler indicateNumberEventHandler;//デリゲートチェインフィールド
        /// <summary>
        /// 指示値が選択変更された時に呼び出されるイベント
        /// </summary>
        public event System.EventHandler IndicateNumberEvent
        {
            // Synchronized instance accessors lock on the control itself, so concurrent subscribe
            // and unsubscribe calls are serialised.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                indicateNumberEventHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                indicateNumberEventHandler -= value;
            }
        }

        #endregion

        private void txtSymbolName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty device name is always accepted.
            if (DeviceNameEdit.Text == "")
            {
                return;
            }
            // The character check runs only when a real node enabled validation and the edit box's
            // IsCollect is false.
            if (this.DeviceNameEdit.ValidatingEnabled
                && (this.DeviceNameEdit.IsCollect == false)
                )
            {
                // The check stops at the first prohibited character. For a five-character name
                // whose second character is in UnManage, it stops at index 1 and cancels.
                for (int index = 0; index < this.DeviceNameEdit.Text.Length ; index++)
                {
                    string strComparison = this.DeviceNameEdit.Text.Substring(index, 1);
                    if (UnManage.Contains( strComparison ))
                    {
                        MessageManager.InformationMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.TEXTVALUE_ERROR, StringManager.GetString(APSTEnv.SMK.SYMBOLNAME));
                        // Cancelling Validating keeps focus in the device box until the name
                        // passes.
                        e.Cancel = true;
                        return;
                    }
                }
                // The whole name is checked next, once each character has passed.
                if (UnManageDLLCaller.NameCheck(this.DeviceNameEdit.Text) == false)
                {
                    MessageManager.InformationMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.TEXTVALUE_ERROR, StringManager.GetString(APSTEnv.SMK.SYMBOLNAME));
                    e.Cancel = true;
                    return;
                }
            }
        }
        private void cbNode_DropDown(object sender, EventArgs e)
        {
            // Opening the list ends the unknown-node state and swaps the copied one-name table
            // back for the shared node table.
            nonExistNode = false;
            cbNode.DataSource = dummyNodeProperty.DummyTable;
        }
    }
}
