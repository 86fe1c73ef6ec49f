/*
 * A Windows Forms user control that sets where a record number comes from: either a PLC device,
 * chosen by node, I/O device (machine), device name or symbol, data type and string count, or a
 * cell picked with an embedded cell-range selector. Two radio buttons switch modes, and
 * SetStateByIndicationType enables one group of inputs and disables the other. Choosing a node
 * rebuilds the machine table for that node and rebinds the machine combo. A node or machine change
 * then clears the device name box and pushes the chosen IDs into it, and edits to the device name
 * lock or unlock the data type and string count through UpdateDeviceNumberAndType. The flags
 * upDatingNodeList, upDatingMachineTable and nonExistNode make the change handlers return early
 * while lists are rebound or while a typed node name absent from the list is shown.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;

using VeldaLor.Interface;
using VeldaLor.UtilStr;
using VeldaLor.OCXDefine;
using APSTTools.Symbol.Controls;
using VeldaLor.Util;

using APSTCommon.Controls;
using APSTCommon.Data;
using APSTCommon.Class;

using APSTEnv;


namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// RecordNumberSetCtrl の概要の説明です。
	/// </summary>
	public class RecordNumberSetCtrl : System.Windows.Forms.UserControl, IVeldaLorDialogInit, ICellRangeSelectCtrl, ICellRangeCtrl
	{
		#region メンバ
		#region プライベート変数
		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Direction shown by the explanation label and the arrow; set by the constructor and the
        /// DataDirect setter, and read only by ChangeDataDirection.
        /// </summary>
        private RecNumIndicationType RecNumIndicateType;
        /// <summary>
        /// True only while RefreshNodeData rebinds the node table, so cbNodeChange ignores the
        /// selection events that rebinding raises.
        /// </summary>
        private bool upDatingNodeList = false;
        /// <summary>
        /// Machine list for the current node, with an int "ID" column and a string "Name" column.
        /// The columns are added in InitializeControls only when TableManager is initialized, and
        /// MakeMachineList and UpDateSymbolTextBox return early while the table has no columns.
        /// </summary>
        private System.Data.DataTable m_dtTmpMachine = new DataTable();
        /// <summary>
        /// Set for the duration of MakeMachineList so the machine combo's SelectedValueChanged and
        /// Validated handlers skip events caused by the rebuild.
        /// </summary>
        private bool upDatingMachineTable = false;
        /// <summary>
        /// Node ID resolved by the NodeName setter; 0 stands for no node, and a lookup result of 0
        /// or -1 marks an unknown name. The MachineName setter uses it as the lookup key.
        /// </summary>
        private int m_NodeID = 0;
        /// <summary>
        /// Starts at -1, is set by the MachineName lookup, and is replaced by the first machine's
        /// ID in MakeMachineList when the new list does not contain it.
        /// </summary>
        private int m_MachineID = -1;
        /// <summary>
        /// One-character strings from StringOperator.ProhibitionChar, filled by InitializeString;
        /// txtSymbolName_Validating rejects any device name containing one of them. Each call of
        /// InitializeString appends them again, which does not change the Contains check.
        /// </summary>
        private ArrayList UnManage = new ArrayList();
        /// <summary>
        /// Last value written through the StringNumber setter; StringNumberUpDown_Validated
        /// restores it when the shown value fails to parse.
        /// </summary>
        private decimal decimalOldStringNum = 1;
        /// <summary>
        /// Set by the NodeName setter for an unknown name and cleared only when the node drop-down
        /// opens. While it is true, cbNodeChange and ReBidingNodeDataTable do nothing and
        /// UpDateSymbolTextBox turns off symbol and address input.
        /// </summary>
        private bool nonExistNode = false;   //入力された文字列はノード一覧に存在しないかどうか。

        /// <summary>
        /// Parent that receives the cell-range callbacks; SetCellRangeParameter,
        /// GetCellRangeParameter and CloseDialogForCellSelect dereference it, so SetParentRangeCtrl
        /// must run before any of them is used.
        /// </summary>
        private ICellRangeCtrl m_iCellRangeCtrl;

        #endregion

        #region Control
        private System.Windows.Forms.Label DeviceNameLabel;
		private DataTypeSelecter dataTypeSelecter1;
		private SymbolEditTextBox DeviceNameEdit;
		private System.Windows.Forms.Label NodeNameLabel;
        private System.Windows.Forms.Label IODeviceNameLabel;
        private System.Windows.Forms.Label DataTypeLabel;
		private AddNodeBtnCtrl addNodeBtnCtrl1;
		private System.Windows.Forms.RadioButton IndicateByDeviceBtn;
		private System.Windows.Forms.RadioButton IndicateByCellBtn;
		private CellRangeSelectCtrl cellRangeSelectCtrl1;
        private PictureBox FromCellPict;
        private PictureBox ToPLCPict;
        private Label DataDirectionExplainlabel;
        private ArrowLabel CellConectPLC;
		private System.Windows.Forms.Label StringNumberlabel;
        /// <summary>
        /// Designer limits the count to 1 through 65535 and starts it at 1.
        /// </summary>
        private NumericUpDown StringNumberUpDown;
        /// <summary>
        /// Bound to the node table with the My column as display text and NodeID as value; its
        /// SelectedIndexChanged event is wired to cbNode_SelectedValueChanged.
        /// </summary>
        private ComboBoxExForForm cbNode;
        /// <summary>
        /// Bound to m_dtTmpMachine through BindingMachineList, or unbound when the node is 0.
        /// </summary>
        private ComboBoxExForForm cbMachine;
        //ノードのすべての行を取得しておくクラスインスタンス
        private dummyDataTableManager dummyNodeProperty;
        /// <summary>
        /// Captured in the Enter handler and handed to Copy_Mouse on Validated; while it is null
        /// the Validated handler does nothing.
        /// </summary>
        private object objOldcbNode;    //バリデートしたときに無効だった場合の復帰用
        private object objOldcbMachine;    //バリデートしたときに無効だった場合の復帰用

		#endregion
		#endregion
	
		#region プロパティ
		#endregion

		#region メソッド
		/// <summary>
		/// 標準コンストラクタ
		/// </summary>
		public RecordNumberSetCtrl()
            : this(RecNumIndicationType.FromCellToPLC)
		{
		}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="recnum"></param>
        public RecordNumberSetCtrl(RecNumIndicationType recnum)
		{
            // Stored before InitializeControls runs, because that method calls
            // ChangeDataDirection, which reads this field.
            this.RecNumIndicateType = recnum;
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			//ユーザー インターフェイスのテキスト指定
			this.InitializeString();

            // Runs after InitializeString, so the direction label text set by ChangeDataDirection
            // is not overwritten.
            InitializeControls();
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Control に関するコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordNumberSetCtrl));
            this.IndicateByDeviceBtn = new System.Windows.Forms.RadioButton();
            this.DeviceNameLabel = new System.Windows.Forms.Label();
            this.dataTypeSelecter1 = new DataTypeSelecter();
            this.DeviceNameEdit = new SymbolEditTextBox();
            this.NodeNameLabel = new System.Windows.Forms.Label();
            this.IODeviceNameLabel = new System.Windows.Forms.Label();
            this.DataTypeLabel = new System.Windows.Forms.Label();
            this.addNodeBtnCtrl1 = new AddNodeBtnCtrl();
            this.IndicateByCellBtn = new System.Windows.Forms.RadioButton();
            this.cellRangeSelectCtrl1 = new CellRangeSelectCtrl();
            this.FromCellPict = new PictureBox();
            this.ToPLCPict = new PictureBox();
            this.DataDirectionExplainlabel = new Label();
            this.CellConectPLC = new ArrowLabel();
            this.StringNumberlabel = new System.Windows.Forms.Label();
            this.StringNumberUpDown = new System.Windows.Forms.NumericUpDown();
            this.cbNode = new ComboBoxExForForm();
            this.cbMachine = new ComboBoxExForForm();
            ((System.ComponentModel.ISupportInitialize)(this.StringNumberUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // IndicateByDeviceBtn
            // 
            resources.ApplyResources(this.IndicateByDeviceBtn, "IndicateByDeviceBtn");
            this.IndicateByDeviceBtn.Name = "IndicateByDeviceBtn";
            this.IndicateByDeviceBtn.Click += new System.EventHandler(this.IndicateBtn_Click);
            // 
            // DeviceNameLabel
            // 
            resources.ApplyResources(this.DeviceNameLabel, "DeviceNameLabel");
            this.DeviceNameLabel.Name = "DeviceNameLabel";
            // 
            // dataTypeSelecter1
            // 
            resources.ApplyResources(this.dataTypeSelecter1, "dataTypeSelecter1");
            this.dataTypeSelecter1.DeviceType = OCXDefine.tagDeviceTypeEnum.DEVICETYPE_16BIT_SIGNED;
            this.dataTypeSelecter1.Name = "dataTypeSelecter1";
            this.dataTypeSelecter1.OnChangeDeviceType += new ChangeDeviceType(this.dataTypeSelecter1_OnChangeDeviceType);
            // 
            // DeviceNameEdit
            // 
            resources.ApplyResources(this.DeviceNameEdit, "DeviceNameEdit");
            this.DeviceNameEdit.AutoRegularAddress = true;
            this.DeviceNameEdit.DataType = ((short)(2));
            this.DeviceNameEdit.InputLimitation = DeviceAndSymbolInputLimitation.PLCINPUT;
            this.DeviceNameEdit.MachineID = -2;
            this.DeviceNameEdit.Name = "DeviceNameEdit";
            this.DeviceNameEdit.NodeID = -1;
            this.DeviceNameEdit.ToolTipActive = true;
            this.DeviceNameEdit.SymbolTextChanged += new System.EventHandler(this.DeviceNameEdit_DeviceSymbolEdited);
            this.DeviceNameEdit.Validating += new System.ComponentModel.CancelEventHandler(this.txtSymbolName_Validating);
            this.DeviceNameEdit.TextEdited += new System.EventHandler(this.DeviceNameEdit_DeviceSymbolEdited);
            this.DeviceNameEdit.AddressButtonClicked += new System.EventHandler(this.DeviceNameEdit_DeviceSymbolEdited);
            // 
            // NodeNameLabel
            // 
            resources.ApplyResources(this.NodeNameLabel, "NodeNameLabel");
            this.NodeNameLabel.Name = "NodeNameLabel";
            // 
            // IODeviceNameLabel
            // 
            resources.ApplyResources(this.IODeviceNameLabel, "IODeviceNameLabel");
            this.IODeviceNameLabel.Name = "IODeviceNameLabel";
            // 
            // DataTypeLabel
            // 
            resources.ApplyResources(this.DataTypeLabel, "DataTypeLabel");
            this.DataTypeLabel.Name = "DataTypeLabel";
            // 
            // addNodeBtnCtrl1
            // 
            resources.ApplyResources(this.addNodeBtnCtrl1, "addNodeBtnCtrl1");
            this.addNodeBtnCtrl1.Name = "addNodeBtnCtrl1";
            // 
            // IndicateByCellBtn
            // 
            resources.ApplyResources(this.IndicateByCellBtn, "IndicateByCellBtn");
            this.IndicateByCellBtn.Name = "IndicateByCellBtn";
            this.IndicateByCellBtn.Click += new System.EventHandler(this.IndicateBtn_Click);
            // 
            // cellRangeSelectCtrl1
            // 
            resources.ApplyResources(this.cellRangeSelectCtrl1, "cellRangeSelectCtrl1");
            this.cellRangeSelectCtrl1.DataKey = null;
            this.cellRangeSelectCtrl1.DialogCloseWhenCellSelecting = false;
            this.cellRangeSelectCtrl1.IsStaticTitleText = false;
            this.cellRangeSelectCtrl1.Name = "cellRangeSelectCtrl1";
            this.cellRangeSelectCtrl1.TitleBackColor = System.Drawing.SystemColors.Control;
            this.cellRangeSelectCtrl1.TitleColor = System.Drawing.SystemColors.ControlText;
            this.cellRangeSelectCtrl1.TitleText = "対象セル範囲";
            // 
            // FromCellPict
            // 
            resources.ApplyResources(this.FromCellPict, "FromCellPict");
            this.FromCellPict.Name = "FromCellPict";
            this.FromCellPict.TabStop = false;
            // 
            // ToPLCPict
            // 
            resources.ApplyResources(this.ToPLCPict, "ToPLCPict");
            this.ToPLCPict.Name = "ToPLCPict";
            this.ToPLCPict.TabStop = false;
            // 
            // DataDirectionExplainlabel
            // 
            resources.ApplyResources(this.DataDirectionExplainlabel, "DataDirectionExplainlabel");
            this.DataDirectionExplainlabel.Name = "DataDirectionExplainlabel";
            // 
            // CellConectPLC
            // 
            resources.ApplyResources(this.CellConectPLC, "CellConectPLC");
            this.CellConectPLC.ArrowWidth = 20;
            this.CellConectPLC.BackColor = System.Drawing.SystemColors.ControlText;
            this.CellConectPLC.Name = "CellConectPLC";
            this.CellConectPLC.Reverse = false;
            // 
            // StringNumberlabel
            // 
            resources.ApplyResources(this.StringNumberlabel, "StringNumberlabel");
            this.StringNumberlabel.Name = "StringNumberlabel";
            // 
            // StringNumberUpDown
            // 
            resources.ApplyResources(this.StringNumberUpDown, "StringNumberUpDown");
            this.StringNumberUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.StringNumberUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.StringNumberUpDown.Name = "StringNumberUpDown";
            this.StringNumberUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.StringNumberUpDown.Validated += new System.EventHandler(this.StringNumberUpDown_Validated);
            // 
            // cbNode
            // 
            resources.ApplyResources(this.cbNode, "cbNode");
            this.cbNode.IntegralHeight = ((bool)(resources.GetObject("cbNode.IntegralHeight")));
            this.cbNode.ItemHeight = ((int)(resources.GetObject("cbNode.ItemHeight")));
            this.cbNode.MaxDropDownItems = ((int)(resources.GetObject("cbNode.MaxDropDownItems")));
            this.cbNode.MaxLength = ((int)(resources.GetObject("cbNode.MaxLength")));
            this.cbNode.Name = "cbNode";
            this.cbNode.SelectedIndexChanged += new System.EventHandler(this.cbNode_SelectedValueChanged);
            this.cbNode.Validated += new System.EventHandler(this.cbNode_Validated);
            this.cbNode.Enter += new System.EventHandler(this.cbNode_Enter);
            // 
            // cbMachine
            // 
            resources.ApplyResources(this.cbMachine, "cbMachine");
            this.cbMachine.IntegralHeight = ((bool)(resources.GetObject("cbMachine.IntegralHeight")));
            this.cbMachine.ItemHeight = ((int)(resources.GetObject("cbMachine.ItemHeight")));
            this.cbMachine.MaxDropDownItems = ((int)(resources.GetObject("cbMachine.MaxDropDownItems")));
            this.cbMachine.MaxLength = ((int)(resources.GetObject("cbMachine.MaxLength")));
            this.cbMachine.Name = "cbMachine";
            this.cbMachine.SelectedValueChanged += new System.EventHandler(this.cbMachine_SelectedValueChanged);
            this.cbMachine.Validated += new System.EventHandler(this.cbMachine_Validated);
            this.cbMachine.Enter += new System.EventHandler(this.cbMachine_Enter);
            // 
            // RecordNumberSetCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.cbMachine);
            this.Controls.Add(this.cbNode);
            this.Controls.Add(this.StringNumberUpDown);
            this.Controls.Add(this.DataDirectionExplainlabel);
            this.Controls.Add(this.CellConectPLC);
            this.Controls.Add(this.FromCellPict);
            this.Controls.Add(this.cellRangeSelectCtrl1);
            this.Controls.Add(this.DeviceNameLabel);
            this.Controls.Add(this.dataTypeSelecter1);
            this.Controls.Add(this.DeviceNameEdit);
            this.Controls.Add(this.NodeNameLabel);
            this.Controls.Add(this.IODeviceNameLabel);
            this.Controls.Add(this.DataTypeLabel);
            this.Controls.Add(this.addNodeBtnCtrl1);
            this.Controls.Add(this.IndicateByDeviceBtn);
            this.Controls.Add(this.IndicateByCellBtn);
            this.Controls.Add(this.ToPLCPict);
            this.Controls.Add(this.StringNumberlabel);
            this.Name = "RecordNumberSetCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.StringNumberUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region IVeldaLorSelectCellRangeInit メンバ
        /// <summary>
        /// Stores the parent and registers this control as the inner selector's parent. The
        /// selector's callbacks therefore reach this control's ICellRangeCtrl methods, which relay
        /// them to the stored parent with this control as the selector.
        /// </summary>
        public void SetParentRangeCtrl(ICellRangeCtrl ipCellRangeCtrl)
        {
            this.m_iCellRangeCtrl = ipCellRangeCtrl;
            this.cellRangeSelectCtrl1.SetParentRangeCtrl(this);
        }

        /// <summary>
        /// Resizing and range queries go straight to the inner selector.
        /// </summary>
        public int ChangeRange(int Size, RangeChangeDirection direct, RangeBaseOption option)
        {
            return cellRangeSelectCtrl1.ChangeRange(Size, direct, option);
        }

        public string GetRangeString()
        {
            return cellRangeSelectCtrl1.GetRangeString();
        }

        public int GetRangeArea(out Point start, out Point end)
        {
            return cellRangeSelectCtrl1.GetRangeArea(out start, out end);
        }

        public void SetCellSelectMode(CellSelectedMode mode)
        {
            cellRangeSelectCtrl1.SetCellSelectMode(mode);
        }

        public string DataKey
        {
            get
            {
                return this.cellRangeSelectCtrl1.DataKey;
            }
            set
            {
                this.cellRangeSelectCtrl1.DataKey = value;
            }
        }

        /// <summary>
        /// At design time, when VisualStudioProperty.IsRuntimeMode is false, the getter returns an
        /// empty string and the setter ignores the value.
        /// </summary>
        public string TitleText
        {
            get
            {
                if (!VisualStudioProperty.IsRuntimeMode()) return "";
                return this.cellRangeSelectCtrl1.TitleText;
            }
            set
            {
                if (!VisualStudioProperty.IsRuntimeMode()) return;
                this.cellRangeSelectCtrl1.TitleText = value;
            }
        }

        public Color TitleColor
        {
            get
            {
                return this.cellRangeSelectCtrl1.TitleColor;
            }
            set
            {
                this.cellRangeSelectCtrl1.TitleColor = value;
            }
        }

        public Color TitleBackColor
        {
            get
            {
                return this.cellRangeSelectCtrl1.TitleBackColor;
            }
            set
            {
                this.cellRangeSelectCtrl1.TitleBackColor = value;
            }
        }

        public bool IsStaticTitleText
        {
            get
            {
                return this.cellRangeSelectCtrl1.IsStaticTitleText;
            }
            set
            {
                this.cellRangeSelectCtrl1.IsStaticTitleText = value;
            }
        }
        /// <summary>
        /// The incoming selector argument is not used; this control is passed upward in place of
        /// the inner selector.
        /// </summary>
        public void SetCellRangeParameter(string CellRange, ICellRangeSelectCtrl iCellRangeSelectCtrl)
        {
            m_iCellRangeCtrl.SetCellRangeParameter(CellRange, this);
        }
        public string GetCellRangeParameter(ICellRangeSelectCtrl iCellRangeSelectCtrl)
        {
            return m_iCellRangeCtrl.GetCellRangeParameter(this);
        }
        public void CloseDialogForCellSelect(string CellRange, ICellRangeSelectCtrl iCellRangeSelectCtrl)
        {
            m_iCellRangeCtrl.CloseDialogForCellSelect(CellRange, this);
        }
        #endregion
		#region IVeldaLorTextInit メンバ


		/// <summary>
		/// Fills every label and radio button with localized text, then loads the prohibited
		/// characters used by the device name check.
		/// </summary>
		public void InitializeString()
		{
            this.IndicateByDeviceBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.IndicateByDevice");			
            this.NodeNameLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Controls.NodeName");
            this.IODeviceNameLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Controls.IODeviceName");
            this.DeviceNameLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.DeviceNameOnlySingle");
            this.DataTypeLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Controls.DataType");
            this.IndicateByCellBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.IndicateByCell");
			this.StringNumberlabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Controls.StringNumber");

            for (int count = 0; count < StringOperator.ProhibitionChar.Length; ++count)
            {
                UnManage.Add(StringOperator.ProhibitionChar[count].ToString());
            }
		}

		#endregion
		#region IVeldaLorControlsInit メンバ

		/// <summary>
		/// Sets the arrow, the direction text and single-cell selection, then binds the node combo
		/// only when TableManager is initialized. Without that, cbNode keeps an empty ValueMember,
		/// which makes MakeMachineList and UpDateSymbolTextBox return early, and dummyNodeProperty
		/// stays null, which cbNode_DropDown and RefreshNodeData need.
		/// </summary>
		public void InitializeControls()
		{
            // Replaces the designer's arrow width of 20.
            CellConectPLC.ArrowWidth = 30;
            this.ChangeDataDirection();
            this.cellRangeSelectCtrl1.SetCellSelectMode(CellSelectedMode.SingleCellSelect);

            if (TableManager.IsInitialized == true)
            {
                //ノードプロパティテーブルからデータをコピーし、ダミーノード行の追加
                dummyNodeProperty = new dummyDataTableManager(APSTCommon.Class.TableManager.MIBENIXTables.NodeProperty);
                // The combo is bound to the table this manager holds, not to the shared
                // NodeProperty table.
                dummyNodeProperty.AddNodeDummy();
                //ノードリストすべて追加
                this.cbNode.DataSource = this.dummyNodeProperty.DummyTable;
                this.cbNode.DisplayMember = NodePropertyColumn.My.ToString();
                this.cbNode.ValueMember = NodePropertyColumn.NodeID.ToString();

                //ノード名より取得したマシンリストの最初のデータにあわせる
                m_dtTmpMachine.Columns.Add("ID", typeof(int));
                // These columns are what MakeMachineList and the MachineName setter read as "ID"
                // and "Name".
                m_dtTmpMachine.Columns.Add("Name", typeof(string));
            }

            // Lets the add-node button trigger a reload of the node list.
            this.addNodeBtnCtrl1.NodeListUpdateDelegateEvent +=new NodeListUpdateDelegate(OnNodeListUpdateEventHandler);
            cbNode.DropDown += new EventHandler(cbNode_DropDown);
		}

		public void InitializeDataBindings()
		{
		}

		#endregion

        /// <summary>
        /// Write-only; ignored at design time, and otherwise it updates the label and arrow at
        /// once.
        /// </summary>
        public RecNumIndicationType DataDirect
        {
            set
            {
                if (!VisualStudioProperty.IsRuntimeMode()) return;
                this.RecNumIndicateType = value;
                this.ChangeDataDirection();
            }
        }

        [DefaultValue("")]
        public string NodeName
        {
            get
            {
                // A selected value of 0 is read as no node and gives an empty string; any other
                // state returns the combo text, including a typed name that is not in the list.
                if (cbNode.SelectedValue != null && (int)cbNode.SelectedValue == 0) return "";
                return cbNode.Text;
            }
            set
            {
                if (!VisualStudioProperty.IsRuntimeMode()) return;

                // A known name selects its ID, which can raise the combo's change event and clear
                // the device name box, so NodeName should be assigned before DeviceName. For an
                // unknown name, the lookup returns 0 or -1 and the name is written into the first
                // row of a copy of the node table.
                if (value != "")
                {
                    //ノード名よりIDを調べ、ノードリストの一覧から一致するIDを検索
                    //これで存在チェック
                    m_NodeID = T_NodeProperty.GetNodeID(value);
                    if ((m_NodeID != 0) && (m_NodeID != -1))
                    {
                        //ノードリスト一覧から存在したときは、それを選択する
                        this.cbNode.SelectedValue = m_NodeID;
                    }
                    else
                    {
                        // Binding the copy leaves the shared dummy table untouched;
                        // cbNode_DropDown later rebinds the original.
                        DataTable tmpTable = dummyNodeProperty.DummyTable.Copy();
                        tmpTable.Rows[0][(int)NodePropertyColumn.My] = value;
                        this.cbNode.DataSource = tmpTable;
                        this.cbNode.Text = value;

                        nonExistNode = true;
                    }
                    // Receives m_NodeID as it stands: 0 clears the machine table, while -1 goes
                    // through the rebuild branch with -1 as the node.
                    MakeMachineList(m_NodeID);

                    // For any non-empty name the machine combo is closed to free input; an empty
                    // name reopens it.
                    this.cbMachine.InputEnabled = false;
                }
                else
                {
                    m_NodeID = 0;
                    // An empty name selects the row whose value is 0, which the NodeName getter
                    // reports as "".
                    this.cbNode.SelectedValue = 0;
                    this.cbMachine.InputEnabled = true;
                }

            }
        }

        [DefaultValue("")]
        public string MachineName
        {
            get
            {
                return cbMachine.Text;
            }
            set
            {
                if (!VisualStudioProperty.IsRuntimeMode()) return;

                // The ID lookup result goes to m_MachineID, while the selection comes from
                // matching the name against m_dtTmpMachine, so the list must already have been
                // built by a prior NodeName assignment. A match selects the row and returns.
                if (value != null && value != "")
                {
                    //マシン名よりIDを調べ、マシンリストの一覧から一致するIDを検索
                    m_MachineID = T_ConnectPLC.GetMachineID(m_NodeID, value);
                    //マシン名の一致を探す
                    for (int count = 0; count < m_dtTmpMachine.Rows.Count; count++)
                    {
                        DataRow row = m_dtTmpMachine.Rows[count];
                        if (value == (string)row["Name"])
                        {
                            this.cbMachine.SelectedValue = (int)row["ID"];
                            return;
                        }
                    }

                    //無効なマシン名の場合
                    this.cbMachine.Text = value;
                    if (m_NodeID != 0 && m_NodeID != -1)
                    {
                        // The message is shown only when the node is known, with the current node
                        // name and the given machine name.
                        MessageBox.Show(string.Format(RemoteStringManager.GetString("VeldaLor.InvalidMachineInclude"), NodeName, value));
                    }
                }

                //何も見つからないとき
                if (m_dtTmpMachine.Rows.Count > 0)
                {
                    // Reached for a null or empty value and for an unmatched name, and it selects
                    // the first machine whenever the table has rows.
                    DataRow row = m_dtTmpMachine.Rows[0];
                    this.cbMachine.SelectedValue = (int)row["ID"];
                }
            }
        }


        [DefaultValue("")]
        public string DeviceName
        {
            get
            {
                return this.DeviceNameEdit.Text;
            }
            set
            {
                if (!VisualStudioProperty.IsRuntimeMode()) return;
                this.DeviceNameEdit.Text = value;
            }
        }

        public tagDeviceTypeEnum DeviceType
        {
            get
            {
                return this.dataTypeSelecter1.DeviceType;
            }
            set
            {
                if (!VisualStudioProperty.IsRuntimeMode()) return;
                this.dataTypeSelecter1.DeviceType = value;
            }
        }

        public tagRecordIndicationEnum RecIndication
        {
            get
            {
                // When neither radio button is checked, the getter still reports device
                // indication.
                if (this.IndicateByDeviceBtn.Checked == true) return tagRecordIndicationEnum.RECORDINDICATION_BYDEVICE;
                else if (this.IndicateByCellBtn.Checked == true) return tagRecordIndicationEnum.RECORDINDICATION_BYCELL;
                return tagRecordIndicationEnum.RECORDINDICATION_BYDEVICE;
            }
            set
            {
                // Both buttons are set from the one value, so an unlisted value unchecks both and
                // disables both groups in SetStateByIndicationType.
                this.IndicateByDeviceBtn.Checked = (value == tagRecordIndicationEnum.RECORDINDICATION_BYDEVICE) ? true : false;
                this.IndicateByCellBtn.Checked = (value == tagRecordIndicationEnum.RECORDINDICATION_BYCELL) ? true : false;

                this.SetStateByIndicationType();
            }
        }

        public int StringNumber
        {
            get
            {
                // The decimal value is truncated to int; the designer range keeps it between 1 and
                // 65535.
                return (int)this.StringNumberUpDown.Value;
            }
            set
            {
                // NumericUpDown throws ArgumentOutOfRangeException for values outside 1 through
                // 65535; a value that is accepted also becomes the restore point used on
                // validation.
                this.StringNumberUpDown.Value = (decimal)value; 
                this.decimalOldStringNum = (decimal)value;
            }
        }

        /// <summary>
        /// FromCellToPLC shows the cell-to-PLC text with the arrow not reversed; every other value
        /// shows the PLC-to-cell text with the arrow reversed.
        /// </summary>
        private void ChangeDataDirection()
        {
            if (this.RecNumIndicateType == RecNumIndicationType.FromCellToPLC)
            {
                this.DataDirectionExplainlabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.FromCellToPLC");
            }
            else
            {
                this.DataDirectionExplainlabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.FromPLCToCell");
            }

            if (this.RecNumIndicateType == RecNumIndicationType.FromCellToPLC)
            {
                this.CellConectPLC.Reverse = false;
            }
            else
            {
                this.CellConectPLC.Reverse = true;
            }
        }

        /// <summary>
        /// Every device-mode input follows the device radio button. UpdateDeviceNumberAndType runs
        /// afterwards because it may disable the type selector and string count again according to
        /// the current device name.
        /// </summary>
        private void SetStateByIndicationType()
        {
            //装置で指定
            this.NodeNameLabel.Enabled = this.IndicateByDeviceBtn.Checked;
            this.cbNode.Enabled = this.IndicateByDeviceBtn.Checked;
            this.addNodeBtnCtrl1.Enabled = this.IndicateByDeviceBtn.Checked;
            this.IODeviceNameLabel.Enabled = this.IndicateByDeviceBtn.Checked;
            this.cbMachine.Enabled = this.IndicateByDeviceBtn.Checked;
            this.DeviceNameLabel.Enabled = this.IndicateByDeviceBtn.Checked;
            this.DeviceNameEdit.Enabled = this.IndicateByDeviceBtn.Checked;
            this.DeviceNameLabel.Enabled = this.IndicateByDeviceBtn.Checked;
            this.DataTypeLabel.Enabled = this.IndicateByDeviceBtn.Checked;
            this.dataTypeSelecter1.Enabled = this.IndicateByDeviceBtn.Checked;
            this.StringNumberlabel.Enabled = this.IndicateByDeviceBtn.Checked;
            this.StringNumberUpDown.Enabled = this.IndicateByDeviceBtn.Checked;

            if (this.IndicateByDeviceBtn.Checked == true)
            {
                UpdateDeviceNumberAndType();    // リードオンリー、または変更可
            }

            //セルで指定
            this.cellRangeSelectCtrl1.Enabled = this.IndicateByCellBtn.Checked;
        }

        private void IndicateBtn_Click(object sender, EventArgs e)
        {
            SetStateByIndicationType();
        }

        /// <summary>
        /// Lock states are recomputed first, and then the edit box receives the new type code as a
        /// short.
        /// </summary>
        private void dataTypeSelecter1_OnChangeDeviceType(object sender, tagDeviceTypeEnum DeviceType)
        {
            UpdateDeviceNumberAndType();
            this.DeviceNameEdit.DataType = (short)DeviceType;
        }


        /// <summary>
        /// Returns early when tables are not ready or the node combo has no ValueMember. Node 0
        /// empties the machine table. Any other ID detaches the machine combo, refills the table
        /// through T_ConnectPLC, and reattaches it. If m_MachineID is not in the first column and
        /// the combo has items, the first item is selected and its ID is kept.
        /// </summary>
        private void MakeMachineList(object NodeID)
        {
            if (TableManager.IsInitialized == false) return;
            if (this.cbNode.ValueMember == "" || m_dtTmpMachine.Columns.Count <= 0) return;

            // Suppresses the machine combo handlers until the rebuild finishes.
            this.upDatingMachineTable = true;

            if((int)NodeID == 0)
            {
                m_dtTmpMachine.Clear();
            }
            else
            {
                BindingMachineList(null);

                T_ConnectPLC.MakeMachineRecordForSymbolSheet(m_dtTmpMachine, NodeID);
                //指定したノードのマシンリストにないノードとなればセッテイングされるMachineIDを0に
                if (!TableManager.IsContainValue(m_dtTmpMachine, 0, m_MachineID))
                {
                    if (this.cbMachine.Items.Count > 0)
                    {
                        this.cbMachine.SelectedIndex = 0;
                        m_MachineID = (int)this.cbMachine.SelectedValue;
                    }
                }

                // The refilled table is bound again, which sets "Name" as display text and "ID" as
                // value.
                BindingMachineList(m_dtTmpMachine);
                
            }

            this.upDatingMachineTable = false;
        }

        private void BindingMachineList(DataTable table)
        {
            // Display and value members are set only when a table is bound; null only detaches the
            // data source.
            if (table != null)
            {
                this.cbMachine.DisplayMember = "Name";
                this.cbMachine.ValueMember = "ID";
            }

            this.cbMachine.DataSource = table;
        }

        /// <summary>
        /// Reloads the copy from NodeProperty, adds the dummy row again and rebinds, with
        /// upDatingNodeList set so the rebinding does not rebuild the machine list.
        /// </summary>
        private void RefreshNodeData()
        {
            this.upDatingNodeList = true;

            dummyNodeProperty.Copy(APSTCommon.Class.TableManager.MIBENIXTables.NodeProperty);
            dummyNodeProperty.AddNodeDummy();
            ReBidingNodeDataTable();

            this.upDatingNodeList = false;
        }


        private void ReBidingNodeDataTable()
        {
            // Keeps the bound copy that holds a typed unknown node name.
            if (nonExistNode) return;
            // Setting the data source to null first makes the combo rebind even though the same
            // table object is assigned again.
            this.cbNode.DataSource = null;
            this.cbNode.DataSource = this.dummyNodeProperty.DummyTable;
            this.cbNode.DisplayMember = NodePropertyColumn.My.ToString();
            this.cbNode.ValueMember = NodePropertyColumn.NodeID.ToString();
        }

        private void cbNode_SelectedValueChanged(object sender, EventArgs e)
        {
            cbNodeChange(true);
        }

        /// <summary>
        /// Does nothing during a node list reload or while an unknown name is shown. A real node
        /// closes the machine combo to free input and binds the machine table; node 0 opens it and
        /// unbinds. Every caller in this control passes true, so the device box is always refreshed
        /// afterwards.
        /// </summary>
        private void cbNodeChange(bool bChange)
        {
            if (this.upDatingNodeList == true) return;
            if (nonExistNode) return;

            //チェック直後でNothingの時、処理を抜ける
            if (this.cbNode.ValueMember != "" && this.cbNode.SelectedValue != null)
            {
                // GetIntValue converts the bound value, which can come back as a boxed non-int
                // type.
                int NodeID = TableManager.GetIntValue(this.cbNode.SelectedValue);

                MakeMachineList(NodeID);
                if (NodeID != 0)
                {
                    this.cbMachine.InputEnabled = false;
                    BindingMachineList(m_dtTmpMachine);
                }
                else
                {
                    this.cbMachine.InputEnabled = true;
                    BindingMachineList(null);
                }
            }
                
            //Symbolのテキストボックスを更新する
            if (bChange == true) UpDateSymbolTextBox();
        }

        private void cbMachine_SelectedValueChanged(object sender, EventArgs e)
        {
            // Changes caused by MakeMachineList are ignored; only user or setter changes refresh
            // the device box.
            if (this.upDatingMachineTable == true) return;
            UpDateSymbolTextBox();
        }

        /// <summary>
        /// When tables or bindings are missing, all device input is switched off. Otherwise
        /// validation follows whether a real node is selected, and the node and machine IDs are
        /// pushed to the edit box. The text is then cleared and the type and count states are
        /// reset. Symbol and address input are allowed only for a real, listed node.
        /// </summary>
        private void UpDateSymbolTextBox()
        {
            if (TableManager.IsInitialized == false || this.cbNode.ValueMember == "" || this.cbMachine.ValueMember == "" || m_dtTmpMachine.Columns.Count <= 0)
            {
                this.DeviceNameEdit.ValidatingEnabled = false;
                this.DeviceNameEdit.SymbolInputEnabled = false;
                this.DeviceNameEdit.AddressInputEnabled = false;
                return;
            }

            if ((int)this.cbNode.SelectedValue != 0)
            {
                this.DeviceNameEdit.ValidatingEnabled = true;
                this.DeviceNameEdit.NodeID = (int)this.cbNode.SelectedValue;
                this.DeviceNameEdit.MachineID = TableManager.GetIntValue(this.cbMachine.SelectedValue);
            }
            else
            {
                this.DeviceNameEdit.ValidatingEnabled = false;
            }

            this.DeviceNameEdit.Text = "";
            this.ClearDeviceNumberAndType();

            if (nonExistNode == true)
            {
                this.DeviceNameEdit.SymbolInputEnabled = false;
                this.DeviceNameEdit.AddressInputEnabled = false;
            }
            else
            {
                this.DeviceNameEdit.SymbolInputEnabled = ((int)this.cbNode.SelectedValue == 0) ? false : true;
                this.DeviceNameEdit.AddressInputEnabled = ((int)this.cbNode.SelectedValue == 0) ? false : true;
            }
        }

        /// <summary>
        /// Runs after a node is added; the node list is reloaded, and the dependent lists are
        /// rebuilt only while the parent form is visible.
        /// </summary>
        private void OnNodeListUpdateEventHandler()
        {
            this.RefreshNodeData();

            if (this.ParentForm.Visible)
            {
                cbNodeChange(true);
            }

            return;
        }

        /// <summary>
        /// Enables the string count only for the string type, always enables the type selector, and
        /// restores the normal text colour of the edit box.
        /// </summary>
        private void ClearDeviceNumberAndType()
        {
            if (this.dataTypeSelecter1.DeviceType == tagDeviceTypeEnum.DEVICETYPE_STRING)
            {
                this.StringNumberUpDown.Enabled = true;
            }
            else
            {
                this.StringNumberUpDown.Enabled = false;
            }
            this.dataTypeSelecter1.Enabled = true;

            //BasicTextBoxの場合だけ更新する
            this.DeviceNameEdit.EditBox.ForeColor = SystemColors.WindowText;
        }

        /// <summary>
        /// Asks the edit box what the typed text resolves to and locks inputs to match. Word,
        /// double word or no device leave the type free, and the count is editable only for
        /// strings, otherwise forced to 1. A known device takes its type from the symbol and locks
        /// both. An unknown symbol takes its type but keeps the count editable for strings. Any
        /// other state changes nothing.
        /// </summary>
        private void UpdateDeviceNumberAndType()
        {
            T_Symbol SymbolData = new T_Symbol();
            eDeviceSymbolState state = DeviceNameEdit.GetDeviceSymbolState(ref SymbolData);

            switch (state)
            {
                case eDeviceSymbolState.WORD:
                case eDeviceSymbolState.DWORD:
                case eDeviceSymbolState.NoDevice:
                    this.dataTypeSelecter1.Enabled = true;
                    if (tagDeviceTypeEnum.DEVICETYPE_STRING == this.dataTypeSelecter1.DeviceType)
                    {
                        this.StringNumberUpDown.ReadOnly = false;
                        this.StringNumberUpDown.Enabled = true;
                    }
                    else
                    {
                        this.StringNumberUpDown.ReadOnly = true;
                        this.StringNumberUpDown.Value = 1;
                        this.StringNumberUpDown.Enabled = false;
                    }
                    break;

                case eDeviceSymbolState.DEVICE:
                    // A symbol data type of 0 falls back to 16-bit signed, so 0 becomes
                    // DEVICETYPE_16BIT_SIGNED and 5 stays 5.
                    this.dataTypeSelecter1.DeviceType =
                        (tagDeviceTypeEnum)((SymbolData.DataType == 0) ? (int)tagDeviceTypeEnum.DEVICETYPE_16BIT_SIGNED : (int)SymbolData.DataType);
                    this.dataTypeSelecter1.Enabled = false;
                    this.StringNumberUpDown.ReadOnly = true;
                    this.StringNumberUpDown.Enabled = false;
                    // For a string device, the count shows the symbol's device count instead of
                    // the user's entry.
                    if (tagDeviceTypeEnum.DEVICETYPE_STRING == this.dataTypeSelecter1.DeviceType)
                        this.StringNumberUpDown.Value = SymbolData.DeviceCount;
                    else
                        this.StringNumberUpDown.Value = 1;
                    break;

                case eDeviceSymbolState.UnknownSymbol:
                    this.dataTypeSelecter1.DeviceType =
                        (tagDeviceTypeEnum)((SymbolData.DataType == 0) ? (int)tagDeviceTypeEnum.DEVICETYPE_16BIT_SIGNED : (int)SymbolData.DataType);
                    if (tagDeviceTypeEnum.DEVICETYPE_STRING == this.dataTypeSelecter1.DeviceType)
                    {
                        this.StringNumberUpDown.ReadOnly = false;
                        this.dataTypeSelecter1.Enabled = false;
                        this.StringNumberUpDown.Enabled = true;
                    }
                    else
                    {
                        this.StringNumberUpDown.ReadOnly = true;
                        this.StringNumberUpDown.Value = 1;
                        this.dataTypeSelecter1.Enabled = false;
                        this.StringNumberUpDown.Enabled = false;
                    }
                    break;
            }
        }

        private void DeviceNameEdit_DeviceSymbolEdited(object sender, EventArgs e)
        {
            UpdateDeviceNumberAndType();
        }

        /// <summary>
        /// Skips an empty box and skips names the edit box already accepts or does not validate.
        /// Otherwise each character is checked against UnManage and then
        /// UnManageDLLCaller.NameCheck is applied. Either failure shows the same message and
        /// cancels, which keeps focus in the box.
        /// </summary>
        private void txtSymbolName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.DeviceNameEdit.Text == "") return;
            if (this.DeviceNameEdit.ValidatingEnabled == true && this.DeviceNameEdit.IsCollect == false)
            {
                for (int count = 0; count < this.DeviceNameEdit.Text.Length; count++)
                {
                    string tmpStr = this.DeviceNameEdit.Text.Substring(count, 1);
                    if (UnManage.Contains(tmpStr) == true)
                    {
                        MessageManager.InformationMessage(
                             MMK.INPUT_VALUE_CHECK,
                             MMK.TEXTVALUE_ERROR,
                             StringManager.GetString(SMK.SYMBOLNAME));
                        e.Cancel = true;
                        return;
                    }
                }

                bool valid = false;
                valid = UnManageDLLCaller.NameCheck(this.DeviceNameEdit.Text);

                if (valid == false)
                {
                    MessageManager.InformationMessage(
                        MMK.INPUT_VALUE_CHECK,
                        MMK.TEXTVALUE_ERROR,
                        StringManager.GetString(SMK.SYMBOLNAME));
                    e.Cancel = true;
                }
            }
        }



        /// <summary>
        /// UpDateSymbolTextBox runs first because it clears the device name; the type code, name
        /// and type are then applied over the reset state.
        /// </summary>
        public void SetInitParameter(string deviceName, tagDeviceTypeEnum dataType)
        {
            this.UpDateSymbolTextBox();

            this.DeviceNameEdit.DataType = (short)dataType;
            this.DeviceName = deviceName;
            this.DeviceType = dataType;
        }

        /// <summary>
        /// Shows a message when a non-empty name resolves to 0 or -1; it changes no control, and an
        /// empty name is accepted silently.
        /// </summary>
        public void CheckNodeName(string strValue)
        {
            //存在しないノードを指定された時はエラーメッセージを出し、ノード名を消去する
            if (strValue != "")
            {
                int nodeID = T_NodeProperty.GetNodeID(strValue);
                if ((nodeID == 0) || (nodeID == -1))
                {
                    MessageBox.Show(string.Format(RemoteStringManager.GetString("VeldaLor.InvalidNodeInclude"), strValue));
                }
            }
        }

        /// <summary>
        /// Hands the combo, the value captured on Enter and the bound node table to Copy_Mouse, and
        /// reruns the node change only when that call returns true.
        /// </summary>
        private void cbNode_Validated(object sender, EventArgs e)
        {
            if (objOldcbNode != null)
            {
                bool changeSelectedValue = false;

                //ノードリストのDataTableにUnKnown行がある場合には有効として扱う
                //このフォームではノード追加はできない
                DataTable TableInCombo = this.dummyNodeProperty.DummyTable;
                changeSelectedValue = CopyMouseUtils.Copy_Mouse(this.cbNode, objOldcbNode, TableInCombo);

                if (changeSelectedValue)
                {
                    this.cbNodeChange(changeSelectedValue);
                }
            }
        }

        private void cbMachine_Validated(object sender, EventArgs e)
        {
            if (objOldcbMachine != null)
            {
                // Validation during a machine list rebuild is ignored.
                if (upDatingMachineTable == true) return;

                bool changeSelectedValue = false;

                //マシンリストのDataTableにUnKnown行がある場合には有効として扱う
                //このフォームではマシン追加はできない
                DataTable TableInCombo = this.m_dtTmpMachine;
                // The lookup runs against the current machine table, so it reflects the most
                // recently selected node.
                changeSelectedValue = CopyMouseUtils.Copy_Mouse(this.cbMachine, objOldcbMachine, TableInCombo);

                if (changeSelectedValue)
                {
                    this.UpDateSymbolTextBox();
                }
            }
        }

        private void cbNode_Enter(object sender, EventArgs e)
        {
            // Saved so validation can compare against or restore the value held on entry.
            objOldcbNode = cbNode.SelectedValue;
        }

        private void cbMachine_Enter(object sender, EventArgs e)
        {
            objOldcbMachine = cbMachine.SelectedValue;
        }

        /// <summary>
        /// Opening the list drops the copy holding a typed unknown name and rebinds the original
        /// table, which turns node change handling back on.
        /// </summary>
        private void cbNode_DropDown(object sender, EventArgs e)
        {
            this.nonExistNode = false;
            this.cbNode.DataSource = this.dummyNodeProperty.DummyTable;
        }

        /// <summary>
        /// The current value's text is parsed as a double with the current culture's number format;
        /// if that fails, the value reverts to the last one set through StringNumber.
        /// </summary>
        private void StringNumberUpDown_Validated(object sender, EventArgs e)
        {
            double d;

            if (!double.TryParse(this.StringNumberUpDown.Value.ToString(),
                                    System.Globalization.NumberStyles.AllowLeadingWhite |
                                    System.Globalization.NumberStyles.AllowTrailingWhite |
                                    System.Globalization.NumberStyles.AllowThousands |
                                    System.Globalization.NumberStyles.AllowLeadingSign |
                                    System.Globalization.NumberStyles.AllowDecimalPoint |
                                    System.Globalization.NumberStyles.AllowTrailingSign,
                                    System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out d))
            {
                this.StringNumberUpDown.Value = this.decimalOldStringNum;
            }
        }
        #endregion
    }
}
