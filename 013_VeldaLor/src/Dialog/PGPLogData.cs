/*
 * Implements a two-page settings dialog: one page picks a node, a node type, a log data type and
 * how the file and sampling numbers are given, and the other configures triggers. At load it
 * restores the last tab, fills every control from the stored parameter table, and then sets which
 * controls are shown or enabled. Three methods chain whenever the node, the node type or the data
 * type changes. SetStateByGPLofDataMain rebuilds the data type list for the node type and keeps
 * the chosen value if it still exists, then refills the file-number choices, and then
 * SetStateByGPLogData shows or hides the dependent controls. OK writes everything back to the
 * parameter table; Cancel only sets return code 2.
 */
namespace VeldaLor.Dialog
{
    using APSTCommon.Class;
    using VeldaLor;
    using VeldaLor.CommonIF;
    using VeldaLor.Dialog.Controls;
    using VeldaLor.Interface;
    using VeldaLor.OCXDefine;
    using VeldaLor.RemoteLw;
    using VeldaLor.UtilStr;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class PGPLogData : RBasicForm, IVeldaLorDialogInit
    {
        private TabPage FuncSetup;
        private TabPage InvokeCondSetup;
        private CellRangeSelectCtrl cellRangeSelectCtrl;
        private Container components;
        private Label NodeNameLabel;
        private AddNodeBtnCtrl addNodeBtnCtrl1;
        private ComboBox GPLogDataTypecmbBox;
        private Label JpegNumberlabel;
        private GroupBox FileNumberIndicategrBox;
        private GroupBox SamplingNumberIndicategrBox;
        private RLw lw;
        private NumericUpDown JpegNumberUpDown;
        private CheckBox ItemNameUsechkBox;
        /// <summary>
        /// Filtered copy of the node property table that backs cbNode. It is first created in
        /// SetInitParamTables during load, so NodeName and cbNode handlers rely on the load having
        /// run first.
        /// </summary>
        private dummyDataTableManager dummyNodeProperty;
        private CellFullAction cellFullAction1;
        /// <summary>
        /// Lower and upper bounds, 1 and 64, passed to indicateSampleNumCtrl on every
        /// SetStateByGPLogData call.
        /// </summary>
        private int INTSAMPLENUMBERMIN;
        private int INTSAMPLENUMBERMAX;
        private IndicateNumberCtrl indicateFileNumCtrl;
        private TabControl tabControl1;
        private CheckBox CellClearChkBox;
        private AlarmKindSelector alarmKindSelector1;
        private RadioButton rdoBtnAGPType;
        private RadioButton rdoBtnGPType;
        private IndicateNumberCtrl indicateSampleNumCtrl;
        private TriggerSetupCtrl triggerSetupCtrl1;
        /// <summary>
        /// Set only while RefreshNodeData rebinds cbNode, so that cbNodeChange ignores events
        /// raised by the rebinding.
        /// </summary>
        private bool upDatingNodeList;
        /// <summary>
        /// cbNode value saved when the combo gains focus, compared in cbNode_Validated.
        /// </summary>
        private object objOldcbNode;
        private ComboBoxExForForm cbNode;

        /// <summary>
        /// The order matters: InitializeComponent creates the controls, then InitializeString
        /// overwrites the resource texts with the localized strings, then InitializeControls fills
        /// the lists and wires the remaining handlers.
        /// </summary>
        public PGPLogData()
        {
            this.components = null;
            this.lw = new RLw("PGPLogData");
            this.INTSAMPLENUMBERMIN = 1;
            this.INTSAMPLENUMBERMAX = 0x40;
            this.upDatingNodeList = false;
            this.InitializeComponent();
            this.InitializeString();
            this.InitializeControls();
        }

        /// <summary>
        /// Cancel still runs ReturnParameterSetUp but never calls SaveDataToParameterTable, so
        /// response_table keeps its previous contents.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.ReturnParameterSetUp();
            base.SetDialogRetrun(2);
            base.Close();
        }

        /// <summary>
        /// The return code is set before saving, and SaveDataToParameterTable writes straight into
        /// response_table before the form closes.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            this.ReturnParameterSetUp();
            base.SetDialogRetrun(1);
            this.SaveDataToParameterTable(base.response_table);
            base.Close();
        }

        private void cbNode_DropDown(object sender, EventArgs e)
        {
            // Each drop-down rebinds the shared dummy table. This drops any temporary copy bound
            // by the NodeName setter for an unknown name.
            this.cbNode.DataSource = this.dummyNodeProperty.DummyTable;
        }

        private void cbNode_Enter(object sender, EventArgs e)
        {
            this.objOldcbNode = this.cbNode.SelectedValue;
        }

        private void cbNode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.cbNodeChange(true);
        }

        private void cbNode_Validated(object sender, EventArgs e)
        {
            // Without an Enter there is no saved value to compare against (Mono validates on close).
            if (this.objOldcbNode == null) return;
            bool b = false;
            DataTable dummyTable = this.dummyNodeProperty.DummyTable;
            // The focus-time value and the shared table go to the helper, and the node-dependent
            // state is refreshed only when it returns true.
            b = VeldaLor.Util.CopyMouseUtils.Copy_Mouse(this.cbNode, this.objOldcbNode, dummyTable);
            if (b)
            {
                this.cbNodeChange(b);
            }
        }

        /// <summary>
        /// Looks the node up by the combo text. For a known node, its stored type is forced onto
        /// the radio buttons and they are locked so the type cannot disagree with the node. An
        /// unknown or empty node unlocks them. In both cases the type list and the file-number
        /// state are then rebuilt.
        /// </summary>
        private void cbNodeChange(bool bChange)
        {
            if (!this.upDatingNodeList)
            {
                int nodeID = T_NodeProperty.GetNodeID(this.cbNode.Text);
                T_NodeProperty property = new T_NodeProperty();
                property.SetRow(nodeID);
                if (property.Row != null)
                {
                    this.NodeType = (NodeTypeNumber) property.NodeType;
                    this.EnabledGPTypesCtrl = false;
                }
                else
                {
                    this.EnabledGPTypesCtrl = true;
                }
                this.SetStateByGPLofDataMain();
                this.indicateFileNumCtrl.SetInitParameter();
            }
        }

        protected override void CloseDialogForCreateNewBtn(string Name)
        {
            base.CloseDialogForCreateNewBtn(Name);
        }

        private void deviceSetupCtrl1_DeviceNumberChanged(object sender, EventArgs e)
        {
        }

        private void GPLogDataTypecmbBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The current number mode is saved first because the calls below replace the mode list
            // of indicateFileNumCtrl, and it is put back afterwards.
            tagFileNumberAppointEnum appoint = this.indicateFileNumCtrl.NumberAppoint;
            tagGPLogDataTypeEnum selectedValue = (tagGPLogDataTypeEnum) this.GPLogDataTypecmbBox.SelectedValue;
            // CSV gets the list without the "current" mode (value 0), JPEG gets the list whose
            // value 0 has the capture label, and every other type gets the full four-mode list.
            switch (selectedValue)
            {
                case tagGPLogDataTypeEnum.GPLOGDATATYPE_CSVDATA:
                    this.SetFileNumberIndicateWithoutCurrent();
                    break;

                case tagGPLogDataTypeEnum.GPLOGDATATYPE_JPEGDATA:
                    this.SetFileNumberIndicateJpegData();
                    break;

                default:
                    this.SetFileNumberIndicate();
                    break;
            }
            this.indicateFileNumCtrl.NumberAppoint = appoint;
            this.SetStateByGPLogData();
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {
        }

        private void IndicateNumberEvent(object sender, EventArgs e)
        {
            this.SetStateByGPLogData();
        }

        /// <summary>
        /// Both trigger grids get action type "GP". The primary grid uses operation "Read" and the
        /// secondary grid uses "ClearArea". The data type list starts as the non-AGP list, and
        /// SetStateByGPLofDataMain replaces it once the node type is known.
        /// </summary>
        public void InitializeControls()
        {
            this.addNodeBtnCtrl1.NodeListUpdateDelegateEvent += new NodeListUpdateDelegate(this.OnNodeListUpdateEventHandler);
            this.cellRangeSelectCtrl.DataKey = VeldaLor.CommonIF.IOCXBasic.AreaCellRanage;
            this.SetGPLogDataType();
            this.SetFileNumberIndicate();
            this.SetSamplingNumberIndicate();
            this.triggerSetupCtrl1.InitializeControls();
            this.triggerSetupCtrl1.SetOwner(this);
            this.triggerSetupCtrl1.triggerSetupGridCtrlPrimary.ActionOperation = "Read";
            this.triggerSetupCtrl1.triggerSetupGridCtrlPrimary.ActionType = "GP";
            this.triggerSetupCtrl1.triggerSetupGridCtrlSecondly.ActionOperation = "ClearArea";
            this.triggerSetupCtrl1.triggerSetupGridCtrlSecondly.ActionType = "GP";
            this.cbNode.DropDown += new EventHandler(this.cbNode_DropDown);
        }

        public void InitializeDataBindings()
        {
        }

        /// <summary>
        /// Runs after InitializeComponent, so these localized texts replace the texts loaded from
        /// the form resources.
        /// </summary>
        public void InitializeString()
        {
            this.Text = RemoteStringManager.GetString("VeldaLor.Dialog.GPLogData");
            this.FuncSetup.Text = RemoteStringManager.GetString("VeldaLor.Dialog.FucnSetup");
            this.InvokeCondSetup.Text = RemoteStringManager.GetString("VeldaLor.Dialog.InvokeCondSetup");
            this.NodeNameLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Controls.NodeName");
            this.JpegNumberlabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.JpegNumber");
            this.ItemNameUsechkBox.Text = RemoteStringManager.GetString("VeldaLor.Dialog.CSVItemNameUse");
            this.FileNumberIndicategrBox.Text = RemoteStringManager.GetString("VeldaLor.Dialog.FileNumberIndicate");
            this.SamplingNumberIndicategrBox.Text = RemoteStringManager.GetString("VeldaLor.Dialog.SampleNumberIndicate");
            this.CellClearChkBox.Text = RemoteStringManager.GetString("VeldaLor.Dialog.CellClear");
            this.rdoBtnGPType.Text = RemoteStringManager.GetString("VeldaLor.Generic.GPType");
            this.rdoBtnAGPType.Text = RemoteStringManager.GetString("VeldaLor.Generic.AGPType");
            this.triggerSetupCtrl1.PrimaryFunctionText = RemoteStringManager.GetString("VeldaLor.Dialog.GPLogDataUploadTrigger");
            this.triggerSetupCtrl1.SecondlyFunctionText = RemoteStringManager.GetString("VeldaLor.Dialog.CelClslabel");
            this.cellRangeSelectCtrl.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndication");
            this.cellRangeSelectCtrl.TitleText = RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndication");
            this.triggerSetupCtrl1.InitializeString();
        }

        /// <summary>
        /// Builds every control from the form's resource file and nests them: both radio buttons,
        /// the node combo and the number controls on the function page, and the trigger control on
        /// the conditions page. Both radio buttons share rdoBtnGPType_Click. The JPEG count spinner
        /// is limited to 1 to 255 and starts at 1. Both number indicators start in SRAM mode with
        /// number 0. The Load event goes to PDeviceMonitor_Load.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager manager = new ResourceManager(typeof(PGPLogData));
            this.tabControl1 = new TabControl();
            this.FuncSetup = new TabPage();
            this.rdoBtnGPType = new RadioButton();
            this.rdoBtnAGPType = new RadioButton();
            this.cbNode = new ComboBoxExForForm();
            this.alarmKindSelector1 = new AlarmKindSelector();
            this.CellClearChkBox = new CheckBox();
            this.cellFullAction1 = new CellFullAction();
            this.ItemNameUsechkBox = new CheckBox();
            this.JpegNumberUpDown = new NumericUpDown();
            this.JpegNumberlabel = new Label();
            this.GPLogDataTypecmbBox = new ComboBox();
            this.NodeNameLabel = new Label();
            this.addNodeBtnCtrl1 = new AddNodeBtnCtrl();
            this.FileNumberIndicategrBox = new GroupBox();
            this.indicateFileNumCtrl = new IndicateNumberCtrl();
            this.cellRangeSelectCtrl = new CellRangeSelectCtrl();
            this.SamplingNumberIndicategrBox = new GroupBox();
            this.indicateSampleNumCtrl = new IndicateNumberCtrl();
            this.InvokeCondSetup = new TabPage();
            this.triggerSetupCtrl1 = new TriggerSetupCtrl();
            this.tabControl1.SuspendLayout();
            this.FuncSetup.SuspendLayout();
            this.JpegNumberUpDown.BeginInit();
            this.FileNumberIndicategrBox.SuspendLayout();
            this.SamplingNumberIndicategrBox.SuspendLayout();
            this.InvokeCondSetup.SuspendLayout();
            base.SuspendLayout();
            this.button_OK.Location = (Point) manager.GetObject("button_OK.Location");
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = (Size) manager.GetObject("button_OK.Size");
            this.button_Cancel.Location = (Point) manager.GetObject("button_Cancel.Location");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = (Size) manager.GetObject("button_Cancel.Size");
            this.tabControl1.AccessibleDescription = manager.GetString("tabControl1.AccessibleDescription");
            this.tabControl1.AccessibleName = manager.GetString("tabControl1.AccessibleName");
            this.tabControl1.Alignment = (TabAlignment) manager.GetObject("tabControl1.Alignment");
            this.tabControl1.Anchor = (AnchorStyles) manager.GetObject("tabControl1.Anchor");
            this.tabControl1.Appearance = (TabAppearance) manager.GetObject("tabControl1.Appearance");
            this.tabControl1.BackgroundImage = (Image) manager.GetObject("tabControl1.BackgroundImage");
            this.tabControl1.Controls.Add(this.FuncSetup);
            this.tabControl1.Controls.Add(this.InvokeCondSetup);
            this.tabControl1.Dock = (DockStyle) manager.GetObject("tabControl1.Dock");
            this.tabControl1.Enabled = (bool) manager.GetObject("tabControl1.Enabled");
            this.tabControl1.Font = (Font) manager.GetObject("tabControl1.Font");
            this.tabControl1.ImeMode = (ImeMode) manager.GetObject("tabControl1.ImeMode");
            this.tabControl1.ItemSize = (Size) manager.GetObject("tabControl1.ItemSize");
            this.tabControl1.Location = (Point) manager.GetObject("tabControl1.Location");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = (Point) manager.GetObject("tabControl1.Padding");
            this.tabControl1.RightToLeft = (RightToLeft) manager.GetObject("tabControl1.RightToLeft");
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowToolTips = (bool) manager.GetObject("tabControl1.ShowToolTips");
            this.tabControl1.Size = (Size) manager.GetObject("tabControl1.Size");
            this.tabControl1.TabIndex = (int) manager.GetObject("tabControl1.TabIndex");
            this.tabControl1.Text = manager.GetString("tabControl1.Text");
            this.tabControl1.Visible = (bool) manager.GetObject("tabControl1.Visible");
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            this.FuncSetup.AccessibleDescription = manager.GetString("FuncSetup.AccessibleDescription");
            this.FuncSetup.AccessibleName = manager.GetString("FuncSetup.AccessibleName");
            this.FuncSetup.Anchor = (AnchorStyles) manager.GetObject("FuncSetup.Anchor");
            this.FuncSetup.AutoScroll = (bool) manager.GetObject("FuncSetup.AutoScroll");
            this.FuncSetup.AutoScrollMargin = (Size) manager.GetObject("FuncSetup.AutoScrollMargin");
            this.FuncSetup.AutoScrollMinSize = (Size) manager.GetObject("FuncSetup.AutoScrollMinSize");
            this.FuncSetup.BackgroundImage = (Image) manager.GetObject("FuncSetup.BackgroundImage");
            this.FuncSetup.Controls.Add(this.rdoBtnGPType);
            this.FuncSetup.Controls.Add(this.rdoBtnAGPType);
            this.FuncSetup.Controls.Add(this.cbNode);
            this.FuncSetup.Controls.Add(this.alarmKindSelector1);
            this.FuncSetup.Controls.Add(this.CellClearChkBox);
            this.FuncSetup.Controls.Add(this.cellFullAction1);
            this.FuncSetup.Controls.Add(this.ItemNameUsechkBox);
            this.FuncSetup.Controls.Add(this.JpegNumberUpDown);
            this.FuncSetup.Controls.Add(this.JpegNumberlabel);
            this.FuncSetup.Controls.Add(this.GPLogDataTypecmbBox);
            this.FuncSetup.Controls.Add(this.NodeNameLabel);
            this.FuncSetup.Controls.Add(this.addNodeBtnCtrl1);
            this.FuncSetup.Controls.Add(this.FileNumberIndicategrBox);
            this.FuncSetup.Controls.Add(this.cellRangeSelectCtrl);
            this.FuncSetup.Controls.Add(this.SamplingNumberIndicategrBox);
            this.FuncSetup.Dock = (DockStyle) manager.GetObject("FuncSetup.Dock");
            this.FuncSetup.Enabled = (bool) manager.GetObject("FuncSetup.Enabled");
            this.FuncSetup.Font = (Font) manager.GetObject("FuncSetup.Font");
            this.FuncSetup.ImageIndex = (int) manager.GetObject("FuncSetup.ImageIndex");
            this.FuncSetup.ImeMode = (ImeMode) manager.GetObject("FuncSetup.ImeMode");
            this.FuncSetup.Location = (Point) manager.GetObject("FuncSetup.Location");
            this.FuncSetup.Name = "FuncSetup";
            this.FuncSetup.RightToLeft = (RightToLeft) manager.GetObject("FuncSetup.RightToLeft");
            this.FuncSetup.Size = (Size) manager.GetObject("FuncSetup.Size");
            this.FuncSetup.TabIndex = (int) manager.GetObject("FuncSetup.TabIndex");
            this.FuncSetup.Text = manager.GetString("FuncSetup.Text");
            this.FuncSetup.ToolTipText = manager.GetString("FuncSetup.ToolTipText");
            this.FuncSetup.Visible = (bool) manager.GetObject("FuncSetup.Visible");
            this.rdoBtnGPType.AccessibleDescription = manager.GetString("rdoBtnGPType.AccessibleDescription");
            this.rdoBtnGPType.AccessibleName = manager.GetString("rdoBtnGPType.AccessibleName");
            this.rdoBtnGPType.Anchor = (AnchorStyles) manager.GetObject("rdoBtnGPType.Anchor");
            this.rdoBtnGPType.Appearance = (Appearance) manager.GetObject("rdoBtnGPType.Appearance");
            this.rdoBtnGPType.BackgroundImage = (Image) manager.GetObject("rdoBtnGPType.BackgroundImage");
            this.rdoBtnGPType.CheckAlign = (ContentAlignment) manager.GetObject("rdoBtnGPType.CheckAlign");
            this.rdoBtnGPType.Dock = (DockStyle) manager.GetObject("rdoBtnGPType.Dock");
            this.rdoBtnGPType.Enabled = (bool) manager.GetObject("rdoBtnGPType.Enabled");
            this.rdoBtnGPType.FlatStyle = (FlatStyle) manager.GetObject("rdoBtnGPType.FlatStyle");
            this.rdoBtnGPType.Font = (Font) manager.GetObject("rdoBtnGPType.Font");
            this.rdoBtnGPType.Image = (Image) manager.GetObject("rdoBtnGPType.Image");
            this.rdoBtnGPType.ImageAlign = (ContentAlignment) manager.GetObject("rdoBtnGPType.ImageAlign");
            this.rdoBtnGPType.ImageIndex = (int) manager.GetObject("rdoBtnGPType.ImageIndex");
            this.rdoBtnGPType.ImeMode = (ImeMode) manager.GetObject("rdoBtnGPType.ImeMode");
            this.rdoBtnGPType.Location = (Point) manager.GetObject("rdoBtnGPType.Location");
            this.rdoBtnGPType.Name = "rdoBtnGPType";
            this.rdoBtnGPType.RightToLeft = (RightToLeft) manager.GetObject("rdoBtnGPType.RightToLeft");
            this.rdoBtnGPType.Size = (Size) manager.GetObject("rdoBtnGPType.Size");
            this.rdoBtnGPType.TabIndex = (int) manager.GetObject("rdoBtnGPType.TabIndex");
            this.rdoBtnGPType.Text = manager.GetString("rdoBtnGPType.Text");
            this.rdoBtnGPType.TextAlign = (ContentAlignment) manager.GetObject("rdoBtnGPType.TextAlign");
            this.rdoBtnGPType.Visible = (bool) manager.GetObject("rdoBtnGPType.Visible");
            this.rdoBtnGPType.Click += new EventHandler(this.rdoBtnGPType_Click);
            this.rdoBtnAGPType.AccessibleDescription = manager.GetString("rdoBtnAGPType.AccessibleDescription");
            this.rdoBtnAGPType.AccessibleName = manager.GetString("rdoBtnAGPType.AccessibleName");
            this.rdoBtnAGPType.Anchor = (AnchorStyles) manager.GetObject("rdoBtnAGPType.Anchor");
            this.rdoBtnAGPType.Appearance = (Appearance) manager.GetObject("rdoBtnAGPType.Appearance");
            this.rdoBtnAGPType.BackgroundImage = (Image) manager.GetObject("rdoBtnAGPType.BackgroundImage");
            this.rdoBtnAGPType.CheckAlign = (ContentAlignment) manager.GetObject("rdoBtnAGPType.CheckAlign");
            this.rdoBtnAGPType.Dock = (DockStyle) manager.GetObject("rdoBtnAGPType.Dock");
            this.rdoBtnAGPType.Enabled = (bool) manager.GetObject("rdoBtnAGPType.Enabled");
            this.rdoBtnAGPType.FlatStyle = (FlatStyle) manager.GetObject("rdoBtnAGPType.FlatStyle");
            this.rdoBtnAGPType.Font = (Font) manager.GetObject("rdoBtnAGPType.Font");
            this.rdoBtnAGPType.Image = (Image) manager.GetObject("rdoBtnAGPType.Image");
            this.rdoBtnAGPType.ImageAlign = (ContentAlignment) manager.GetObject("rdoBtnAGPType.ImageAlign");
            this.rdoBtnAGPType.ImageIndex = (int) manager.GetObject("rdoBtnAGPType.ImageIndex");
            this.rdoBtnAGPType.ImeMode = (ImeMode) manager.GetObject("rdoBtnAGPType.ImeMode");
            this.rdoBtnAGPType.Location = (Point) manager.GetObject("rdoBtnAGPType.Location");
            this.rdoBtnAGPType.Name = "rdoBtnAGPType";
            this.rdoBtnAGPType.RightToLeft = (RightToLeft) manager.GetObject("rdoBtnAGPType.RightToLeft");
            this.rdoBtnAGPType.Size = (Size) manager.GetObject("rdoBtnAGPType.Size");
            this.rdoBtnAGPType.TabIndex = (int) manager.GetObject("rdoBtnAGPType.TabIndex");
            this.rdoBtnAGPType.Text = manager.GetString("rdoBtnAGPType.Text");
            this.rdoBtnAGPType.TextAlign = (ContentAlignment) manager.GetObject("rdoBtnAGPType.TextAlign");
            this.rdoBtnAGPType.Visible = (bool) manager.GetObject("rdoBtnAGPType.Visible");
            this.rdoBtnAGPType.Click += new EventHandler(this.rdoBtnGPType_Click);
            this.cbNode.AccessibleDescription = manager.GetString("cbNode.AccessibleDescription");
            this.cbNode.AccessibleName = manager.GetString("cbNode.AccessibleName");
            this.cbNode.Anchor = (AnchorStyles) manager.GetObject("cbNode.Anchor");
            this.cbNode.BackgroundImage = (Image) manager.GetObject("cbNode.BackgroundImage");
            this.cbNode.Dock = (DockStyle) manager.GetObject("cbNode.Dock");
            this.cbNode.Enabled = (bool) manager.GetObject("cbNode.Enabled");
            this.cbNode.Font = (Font) manager.GetObject("cbNode.Font");
            this.cbNode.ImeMode = (ImeMode) manager.GetObject("cbNode.ImeMode");
            this.cbNode.IntegralHeight = (bool) manager.GetObject("cbNode.IntegralHeight");
            this.cbNode.ItemHeight = (int) manager.GetObject("cbNode.ItemHeight");
            this.cbNode.Location = (Point) manager.GetObject("cbNode.Location");
            this.cbNode.MaxDropDownItems = (int) manager.GetObject("cbNode.MaxDropDownItems");
            this.cbNode.MaxLength = (int) manager.GetObject("cbNode.MaxLength");
            this.cbNode.Name = "cbNode";
            this.cbNode.RightToLeft = (RightToLeft) manager.GetObject("cbNode.RightToLeft");
            this.cbNode.Size = (Size) manager.GetObject("cbNode.Size");
            this.cbNode.TabIndex = (int) manager.GetObject("cbNode.TabIndex");
            this.cbNode.Text = manager.GetString("cbNode.Text");
            this.cbNode.Visible = (bool) manager.GetObject("cbNode.Visible");
            this.cbNode.SelectionChangeCommitted += new EventHandler(this.cbNode_SelectionChangeCommitted);
            this.cbNode.Validated += new EventHandler(this.cbNode_Validated);
            this.cbNode.Enter += new EventHandler(this.cbNode_Enter);
            this.alarmKindSelector1.AccessibleDescription = manager.GetString("alarmKindSelector1.AccessibleDescription");
            this.alarmKindSelector1.AccessibleName = manager.GetString("alarmKindSelector1.AccessibleName");
            this.alarmKindSelector1.AlarmKind = tagAlarmTypeEnum.ALARMTYPE_ACTIVE;
            this.alarmKindSelector1.Anchor = (AnchorStyles) manager.GetObject("alarmKindSelector1.Anchor");
            this.alarmKindSelector1.AutoScroll = (bool) manager.GetObject("alarmKindSelector1.AutoScroll");
            this.alarmKindSelector1.AutoScrollMargin = (Size) manager.GetObject("alarmKindSelector1.AutoScrollMargin");
            this.alarmKindSelector1.AutoScrollMinSize = (Size) manager.GetObject("alarmKindSelector1.AutoScrollMinSize");
            this.alarmKindSelector1.BackgroundImage = (Image) manager.GetObject("alarmKindSelector1.BackgroundImage");
            this.alarmKindSelector1.Dock = (DockStyle) manager.GetObject("alarmKindSelector1.Dock");
            this.alarmKindSelector1.Enabled = (bool) manager.GetObject("alarmKindSelector1.Enabled");
            this.alarmKindSelector1.Font = (Font) manager.GetObject("alarmKindSelector1.Font");
            this.alarmKindSelector1.ImeMode = (ImeMode) manager.GetObject("alarmKindSelector1.ImeMode");
            this.alarmKindSelector1.Location = (Point) manager.GetObject("alarmKindSelector1.Location");
            this.alarmKindSelector1.Name = "alarmKindSelector1";
            this.alarmKindSelector1.RightToLeft = (RightToLeft) manager.GetObject("alarmKindSelector1.RightToLeft");
            this.alarmKindSelector1.Size = (Size) manager.GetObject("alarmKindSelector1.Size");
            this.alarmKindSelector1.TabIndex = (int) manager.GetObject("alarmKindSelector1.TabIndex");
            this.alarmKindSelector1.Visible = (bool) manager.GetObject("alarmKindSelector1.Visible");
            this.CellClearChkBox.AccessibleDescription = manager.GetString("CellClearChkBox.AccessibleDescription");
            this.CellClearChkBox.AccessibleName = manager.GetString("CellClearChkBox.AccessibleName");
            this.CellClearChkBox.Anchor = (AnchorStyles) manager.GetObject("CellClearChkBox.Anchor");
            this.CellClearChkBox.Appearance = (Appearance) manager.GetObject("CellClearChkBox.Appearance");
            this.CellClearChkBox.BackgroundImage = (Image) manager.GetObject("CellClearChkBox.BackgroundImage");
            this.CellClearChkBox.CheckAlign = (ContentAlignment) manager.GetObject("CellClearChkBox.CheckAlign");
            this.CellClearChkBox.Dock = (DockStyle) manager.GetObject("CellClearChkBox.Dock");
            this.CellClearChkBox.Enabled = (bool) manager.GetObject("CellClearChkBox.Enabled");
            this.CellClearChkBox.FlatStyle = (FlatStyle) manager.GetObject("CellClearChkBox.FlatStyle");
            this.CellClearChkBox.Font = (Font) manager.GetObject("CellClearChkBox.Font");
            this.CellClearChkBox.Image = (Image) manager.GetObject("CellClearChkBox.Image");
            this.CellClearChkBox.ImageAlign = (ContentAlignment) manager.GetObject("CellClearChkBox.ImageAlign");
            this.CellClearChkBox.ImageIndex = (int) manager.GetObject("CellClearChkBox.ImageIndex");
            this.CellClearChkBox.ImeMode = (ImeMode) manager.GetObject("CellClearChkBox.ImeMode");
            this.CellClearChkBox.Location = (Point) manager.GetObject("CellClearChkBox.Location");
            this.CellClearChkBox.Name = "CellClearChkBox";
            this.CellClearChkBox.RightToLeft = (RightToLeft) manager.GetObject("CellClearChkBox.RightToLeft");
            this.CellClearChkBox.Size = (Size) manager.GetObject("CellClearChkBox.Size");
            this.CellClearChkBox.TabIndex = (int) manager.GetObject("CellClearChkBox.TabIndex");
            this.CellClearChkBox.Text = manager.GetString("CellClearChkBox.Text");
            this.CellClearChkBox.TextAlign = (ContentAlignment) manager.GetObject("CellClearChkBox.TextAlign");
            this.CellClearChkBox.Visible = (bool) manager.GetObject("CellClearChkBox.Visible");
            this.cellFullAction1.AccessibleDescription = manager.GetString("cellFullAction1.AccessibleDescription");
            this.cellFullAction1.AccessibleName = manager.GetString("cellFullAction1.AccessibleName");
            this.cellFullAction1.Anchor = (AnchorStyles) manager.GetObject("cellFullAction1.Anchor");
            this.cellFullAction1.AutoScroll = (bool) manager.GetObject("cellFullAction1.AutoScroll");
            this.cellFullAction1.AutoScrollMargin = (Size) manager.GetObject("cellFullAction1.AutoScrollMargin");
            this.cellFullAction1.AutoScrollMinSize = (Size) manager.GetObject("cellFullAction1.AutoScrollMinSize");
            this.cellFullAction1.BackgroundImage = (Image) manager.GetObject("cellFullAction1.BackgroundImage");
            this.cellFullAction1.Dock = (DockStyle) manager.GetObject("cellFullAction1.Dock");
            this.cellFullAction1.eFullCellAction = tagCellClsBehaviorEnum.CELLCLSBEHAVIOR_CLSANDOVERWRITE;
            this.cellFullAction1.Enabled = (bool) manager.GetObject("cellFullAction1.Enabled");
            this.cellFullAction1.Font = (Font) manager.GetObject("cellFullAction1.Font");
            this.cellFullAction1.ImeMode = (ImeMode) manager.GetObject("cellFullAction1.ImeMode");
            this.cellFullAction1.Location = (Point) manager.GetObject("cellFullAction1.Location");
            this.cellFullAction1.Name = "cellFullAction1";
            this.cellFullAction1.RightToLeft = (RightToLeft) manager.GetObject("cellFullAction1.RightToLeft");
            this.cellFullAction1.Size = (Size) manager.GetObject("cellFullAction1.Size");
            this.cellFullAction1.TabIndex = (int) manager.GetObject("cellFullAction1.TabIndex");
            this.cellFullAction1.Visible = (bool) manager.GetObject("cellFullAction1.Visible");
            this.ItemNameUsechkBox.AccessibleDescription = manager.GetString("ItemNameUsechkBox.AccessibleDescription");
            this.ItemNameUsechkBox.AccessibleName = manager.GetString("ItemNameUsechkBox.AccessibleName");
            this.ItemNameUsechkBox.Anchor = (AnchorStyles) manager.GetObject("ItemNameUsechkBox.Anchor");
            this.ItemNameUsechkBox.Appearance = (Appearance) manager.GetObject("ItemNameUsechkBox.Appearance");
            this.ItemNameUsechkBox.BackgroundImage = (Image) manager.GetObject("ItemNameUsechkBox.BackgroundImage");
            this.ItemNameUsechkBox.CheckAlign = (ContentAlignment) manager.GetObject("ItemNameUsechkBox.CheckAlign");
            this.ItemNameUsechkBox.Dock = (DockStyle) manager.GetObject("ItemNameUsechkBox.Dock");
            this.ItemNameUsechkBox.Enabled = (bool) manager.GetObject("ItemNameUsechkBox.Enabled");
            this.ItemNameUsechkBox.FlatStyle = (FlatStyle) manager.GetObject("ItemNameUsechkBox.FlatStyle");
            this.ItemNameUsechkBox.Font = (Font) manager.GetObject("ItemNameUsechkBox.Font");
            this.ItemNameUsechkBox.Image = (Image) manager.GetObject("ItemNameUsechkBox.Image");
            this.ItemNameUsechkBox.ImageAlign = (ContentAlignment) manager.GetObject("ItemNameUsechkBox.ImageAlign");
            this.ItemNameUsechkBox.ImageIndex = (int) manager.GetObject("ItemNameUsechkBox.ImageIndex");
            this.ItemNameUsechkBox.ImeMode = (ImeMode) manager.GetObject("ItemNameUsechkBox.ImeMode");
            this.ItemNameUsechkBox.Location = (Point) manager.GetObject("ItemNameUsechkBox.Location");
            this.ItemNameUsechkBox.Name = "ItemNameUsechkBox";
            this.ItemNameUsechkBox.RightToLeft = (RightToLeft) manager.GetObject("ItemNameUsechkBox.RightToLeft");
            this.ItemNameUsechkBox.Size = (Size) manager.GetObject("ItemNameUsechkBox.Size");
            this.ItemNameUsechkBox.TabIndex = (int) manager.GetObject("ItemNameUsechkBox.TabIndex");
            this.ItemNameUsechkBox.Text = manager.GetString("ItemNameUsechkBox.Text");
            this.ItemNameUsechkBox.TextAlign = (ContentAlignment) manager.GetObject("ItemNameUsechkBox.TextAlign");
            this.ItemNameUsechkBox.Visible = (bool) manager.GetObject("ItemNameUsechkBox.Visible");
            this.JpegNumberUpDown.AccessibleDescription = manager.GetString("JpegNumberUpDown.AccessibleDescription");
            this.JpegNumberUpDown.AccessibleName = manager.GetString("JpegNumberUpDown.AccessibleName");
            this.JpegNumberUpDown.Anchor = (AnchorStyles) manager.GetObject("JpegNumberUpDown.Anchor");
            this.JpegNumberUpDown.Dock = (DockStyle) manager.GetObject("JpegNumberUpDown.Dock");
            this.JpegNumberUpDown.Enabled = (bool) manager.GetObject("JpegNumberUpDown.Enabled");
            this.JpegNumberUpDown.Font = (Font) manager.GetObject("JpegNumberUpDown.Font");
            this.JpegNumberUpDown.ImeMode = (ImeMode) manager.GetObject("JpegNumberUpDown.ImeMode");
            this.JpegNumberUpDown.Location = (Point) manager.GetObject("JpegNumberUpDown.Location");
            this.JpegNumberUpDown.Maximum = new decimal(new int[] { 0xff, 0, 0, 0 });
            this.JpegNumberUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.JpegNumberUpDown.Name = "JpegNumberUpDown";
            this.JpegNumberUpDown.RightToLeft = (RightToLeft) manager.GetObject("JpegNumberUpDown.RightToLeft");
            this.JpegNumberUpDown.Size = (Size) manager.GetObject("JpegNumberUpDown.Size");
            this.JpegNumberUpDown.TabIndex = (int) manager.GetObject("JpegNumberUpDown.TabIndex");
            this.JpegNumberUpDown.TextAlign = (HorizontalAlignment) manager.GetObject("JpegNumberUpDown.TextAlign");
            this.JpegNumberUpDown.ThousandsSeparator = (bool) manager.GetObject("JpegNumberUpDown.ThousandsSeparator");
            this.JpegNumberUpDown.UpDownAlign = (LeftRightAlignment) manager.GetObject("JpegNumberUpDown.UpDownAlign");
            this.JpegNumberUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.JpegNumberUpDown.Visible = (bool) manager.GetObject("JpegNumberUpDown.Visible");
            this.JpegNumberUpDown.ValueChanged += new EventHandler(this.JpegNumberUpDown_ValueChanged);
            this.JpegNumberUpDown.Leave += new EventHandler(this.UpDown_Leave);
            this.JpegNumberlabel.AccessibleDescription = manager.GetString("JpegNumberlabel.AccessibleDescription");
            this.JpegNumberlabel.AccessibleName = manager.GetString("JpegNumberlabel.AccessibleName");
            this.JpegNumberlabel.Anchor = (AnchorStyles) manager.GetObject("JpegNumberlabel.Anchor");
            this.JpegNumberlabel.AutoSize = (bool) manager.GetObject("JpegNumberlabel.AutoSize");
            this.JpegNumberlabel.Dock = (DockStyle) manager.GetObject("JpegNumberlabel.Dock");
            this.JpegNumberlabel.Enabled = (bool) manager.GetObject("JpegNumberlabel.Enabled");
            this.JpegNumberlabel.Font = (Font) manager.GetObject("JpegNumberlabel.Font");
            this.JpegNumberlabel.Image = (Image) manager.GetObject("JpegNumberlabel.Image");
            this.JpegNumberlabel.ImageAlign = (ContentAlignment) manager.GetObject("JpegNumberlabel.ImageAlign");
            this.JpegNumberlabel.ImageIndex = (int) manager.GetObject("JpegNumberlabel.ImageIndex");
            this.JpegNumberlabel.ImeMode = (ImeMode) manager.GetObject("JpegNumberlabel.ImeMode");
            this.JpegNumberlabel.Location = (Point) manager.GetObject("JpegNumberlabel.Location");
            this.JpegNumberlabel.Name = "JpegNumberlabel";
            this.JpegNumberlabel.RightToLeft = (RightToLeft) manager.GetObject("JpegNumberlabel.RightToLeft");
            this.JpegNumberlabel.Size = (Size) manager.GetObject("JpegNumberlabel.Size");
            this.JpegNumberlabel.TabIndex = (int) manager.GetObject("JpegNumberlabel.TabIndex");
            this.JpegNumberlabel.Text = manager.GetString("JpegNumberlabel.Text");
            this.JpegNumberlabel.TextAlign = (ContentAlignment) manager.GetObject("JpegNumberlabel.TextAlign");
            this.JpegNumberlabel.Visible = (bool) manager.GetObject("JpegNumberlabel.Visible");
            this.GPLogDataTypecmbBox.AccessibleDescription = manager.GetString("GPLogDataTypecmbBox.AccessibleDescription");
            this.GPLogDataTypecmbBox.AccessibleName = manager.GetString("GPLogDataTypecmbBox.AccessibleName");
            this.GPLogDataTypecmbBox.Anchor = (AnchorStyles) manager.GetObject("GPLogDataTypecmbBox.Anchor");
            this.GPLogDataTypecmbBox.BackgroundImage = (Image) manager.GetObject("GPLogDataTypecmbBox.BackgroundImage");
            this.GPLogDataTypecmbBox.Dock = (DockStyle) manager.GetObject("GPLogDataTypecmbBox.Dock");
            this.GPLogDataTypecmbBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GPLogDataTypecmbBox.Enabled = (bool) manager.GetObject("GPLogDataTypecmbBox.Enabled");
            this.GPLogDataTypecmbBox.Font = (Font) manager.GetObject("GPLogDataTypecmbBox.Font");
            this.GPLogDataTypecmbBox.ImeMode = (ImeMode) manager.GetObject("GPLogDataTypecmbBox.ImeMode");
            this.GPLogDataTypecmbBox.IntegralHeight = (bool) manager.GetObject("GPLogDataTypecmbBox.IntegralHeight");
            this.GPLogDataTypecmbBox.ItemHeight = (int) manager.GetObject("GPLogDataTypecmbBox.ItemHeight");
            this.GPLogDataTypecmbBox.Location = (Point) manager.GetObject("GPLogDataTypecmbBox.Location");
            this.GPLogDataTypecmbBox.MaxDropDownItems = (int) manager.GetObject("GPLogDataTypecmbBox.MaxDropDownItems");
            this.GPLogDataTypecmbBox.MaxLength = (int) manager.GetObject("GPLogDataTypecmbBox.MaxLength");
            this.GPLogDataTypecmbBox.Name = "GPLogDataTypecmbBox";
            this.GPLogDataTypecmbBox.RightToLeft = (RightToLeft) manager.GetObject("GPLogDataTypecmbBox.RightToLeft");
            this.GPLogDataTypecmbBox.Size = (Size) manager.GetObject("GPLogDataTypecmbBox.Size");
            this.GPLogDataTypecmbBox.TabIndex = (int) manager.GetObject("GPLogDataTypecmbBox.TabIndex");
            this.GPLogDataTypecmbBox.Text = manager.GetString("GPLogDataTypecmbBox.Text");
            this.GPLogDataTypecmbBox.Visible = (bool) manager.GetObject("GPLogDataTypecmbBox.Visible");
            this.GPLogDataTypecmbBox.SelectionChangeCommitted += new EventHandler(this.GPLogDataTypecmbBox_SelectionChangeCommitted);
            this.NodeNameLabel.AccessibleDescription = manager.GetString("NodeNameLabel.AccessibleDescription");
            this.NodeNameLabel.AccessibleName = manager.GetString("NodeNameLabel.AccessibleName");
            this.NodeNameLabel.Anchor = (AnchorStyles) manager.GetObject("NodeNameLabel.Anchor");
            this.NodeNameLabel.AutoSize = (bool) manager.GetObject("NodeNameLabel.AutoSize");
            this.NodeNameLabel.Dock = (DockStyle) manager.GetObject("NodeNameLabel.Dock");
            this.NodeNameLabel.Enabled = (bool) manager.GetObject("NodeNameLabel.Enabled");
            this.NodeNameLabel.Font = (Font) manager.GetObject("NodeNameLabel.Font");
            this.NodeNameLabel.Image = (Image) manager.GetObject("NodeNameLabel.Image");
            this.NodeNameLabel.ImageAlign = (ContentAlignment) manager.GetObject("NodeNameLabel.ImageAlign");
            this.NodeNameLabel.ImageIndex = (int) manager.GetObject("NodeNameLabel.ImageIndex");
            this.NodeNameLabel.ImeMode = (ImeMode) manager.GetObject("NodeNameLabel.ImeMode");
            this.NodeNameLabel.Location = (Point) manager.GetObject("NodeNameLabel.Location");
            this.NodeNameLabel.Name = "NodeNameLabel";
            this.NodeNameLabel.RightToLeft = (RightToLeft) manager.GetObject("NodeNameLabel.RightToLeft");
            this.NodeNameLabel.Size = (Size) manager.GetObject("NodeNameLabel.Size");
            this.NodeNameLabel.TabIndex = (int) manager.GetObject("NodeNameLabel.TabIndex");
            this.NodeNameLabel.Text = manager.GetString("NodeNameLabel.Text");
            this.NodeNameLabel.TextAlign = (ContentAlignment) manager.GetObject("NodeNameLabel.TextAlign");
            this.NodeNameLabel.Visible = (bool) manager.GetObject("NodeNameLabel.Visible");
            this.addNodeBtnCtrl1.AccessibleDescription = manager.GetString("addNodeBtnCtrl1.AccessibleDescription");
            this.addNodeBtnCtrl1.AccessibleName = manager.GetString("addNodeBtnCtrl1.AccessibleName");
            this.addNodeBtnCtrl1.Anchor = (AnchorStyles) manager.GetObject("addNodeBtnCtrl1.Anchor");
            this.addNodeBtnCtrl1.AutoScroll = (bool) manager.GetObject("addNodeBtnCtrl1.AutoScroll");
            this.addNodeBtnCtrl1.AutoScrollMargin = (Size) manager.GetObject("addNodeBtnCtrl1.AutoScrollMargin");
            this.addNodeBtnCtrl1.AutoScrollMinSize = (Size) manager.GetObject("addNodeBtnCtrl1.AutoScrollMinSize");
            this.addNodeBtnCtrl1.BackgroundImage = (Image) manager.GetObject("addNodeBtnCtrl1.BackgroundImage");
            this.addNodeBtnCtrl1.Dock = (DockStyle) manager.GetObject("addNodeBtnCtrl1.Dock");
            this.addNodeBtnCtrl1.Enabled = (bool) manager.GetObject("addNodeBtnCtrl1.Enabled");
            this.addNodeBtnCtrl1.Font = (Font) manager.GetObject("addNodeBtnCtrl1.Font");
            this.addNodeBtnCtrl1.ImeMode = (ImeMode) manager.GetObject("addNodeBtnCtrl1.ImeMode");
            this.addNodeBtnCtrl1.Location = (Point) manager.GetObject("addNodeBtnCtrl1.Location");
            this.addNodeBtnCtrl1.Name = "addNodeBtnCtrl1";
            this.addNodeBtnCtrl1.RightToLeft = (RightToLeft) manager.GetObject("addNodeBtnCtrl1.RightToLeft");
            this.addNodeBtnCtrl1.Size = (Size) manager.GetObject("addNodeBtnCtrl1.Size");
            this.addNodeBtnCtrl1.TabIndex = (int) manager.GetObject("addNodeBtnCtrl1.TabIndex");
            this.addNodeBtnCtrl1.Visible = (bool) manager.GetObject("addNodeBtnCtrl1.Visible");
            this.FileNumberIndicategrBox.AccessibleDescription = manager.GetString("FileNumberIndicategrBox.AccessibleDescription");
            this.FileNumberIndicategrBox.AccessibleName = manager.GetString("FileNumberIndicategrBox.AccessibleName");
            this.FileNumberIndicategrBox.Anchor = (AnchorStyles) manager.GetObject("FileNumberIndicategrBox.Anchor");
            this.FileNumberIndicategrBox.BackgroundImage = (Image) manager.GetObject("FileNumberIndicategrBox.BackgroundImage");
            this.FileNumberIndicategrBox.Controls.Add(this.indicateFileNumCtrl);
            this.FileNumberIndicategrBox.Dock = (DockStyle) manager.GetObject("FileNumberIndicategrBox.Dock");
            this.FileNumberIndicategrBox.Enabled = (bool) manager.GetObject("FileNumberIndicategrBox.Enabled");
            this.FileNumberIndicategrBox.Font = (Font) manager.GetObject("FileNumberIndicategrBox.Font");
            this.FileNumberIndicategrBox.ImeMode = (ImeMode) manager.GetObject("FileNumberIndicategrBox.ImeMode");
            this.FileNumberIndicategrBox.Location = (Point) manager.GetObject("FileNumberIndicategrBox.Location");
            this.FileNumberIndicategrBox.Name = "FileNumberIndicategrBox";
            this.FileNumberIndicategrBox.RightToLeft = (RightToLeft) manager.GetObject("FileNumberIndicategrBox.RightToLeft");
            this.FileNumberIndicategrBox.Size = (Size) manager.GetObject("FileNumberIndicategrBox.Size");
            this.FileNumberIndicategrBox.TabIndex = (int) manager.GetObject("FileNumberIndicategrBox.TabIndex");
            this.FileNumberIndicategrBox.TabStop = false;
            this.FileNumberIndicategrBox.Text = manager.GetString("FileNumberIndicategrBox.Text");
            this.FileNumberIndicategrBox.Visible = (bool) manager.GetObject("FileNumberIndicategrBox.Visible");
            this.indicateFileNumCtrl.AccessibleDescription = manager.GetString("indicateFileNumCtrl.AccessibleDescription");
            this.indicateFileNumCtrl.AccessibleName = manager.GetString("indicateFileNumCtrl.AccessibleName");
            this.indicateFileNumCtrl.Anchor = (AnchorStyles) manager.GetObject("indicateFileNumCtrl.Anchor");
            this.indicateFileNumCtrl.AutoScroll = (bool) manager.GetObject("indicateFileNumCtrl.AutoScroll");
            this.indicateFileNumCtrl.AutoScrollMargin = (Size) manager.GetObject("indicateFileNumCtrl.AutoScrollMargin");
            this.indicateFileNumCtrl.AutoScrollMinSize = (Size) manager.GetObject("indicateFileNumCtrl.AutoScrollMinSize");
            this.indicateFileNumCtrl.BackgroundImage = (Image) manager.GetObject("indicateFileNumCtrl.BackgroundImage");
            this.indicateFileNumCtrl.Dock = (DockStyle) manager.GetObject("indicateFileNumCtrl.Dock");
            this.indicateFileNumCtrl.Enabled = (bool) manager.GetObject("indicateFileNumCtrl.Enabled");
            this.indicateFileNumCtrl.FileNumber = 0;
            this.indicateFileNumCtrl.Font = (Font) manager.GetObject("indicateFileNumCtrl.Font");
            this.indicateFileNumCtrl.ImeMode = (ImeMode) manager.GetObject("indicateFileNumCtrl.ImeMode");
            this.indicateFileNumCtrl.Location = (Point) manager.GetObject("indicateFileNumCtrl.Location");
            this.indicateFileNumCtrl.Name = "indicateFileNumCtrl";
            this.indicateFileNumCtrl.NumberAppoint = tagFileNumberAppointEnum.FILENUMBERAPPOINT_SRAM;
            this.indicateFileNumCtrl.RightToLeft = (RightToLeft) manager.GetObject("indicateFileNumCtrl.RightToLeft");
            this.indicateFileNumCtrl.Size = (Size) manager.GetObject("indicateFileNumCtrl.Size");
            this.indicateFileNumCtrl.TabIndex = (int) manager.GetObject("indicateFileNumCtrl.TabIndex");
            this.indicateFileNumCtrl.Visible = (bool) manager.GetObject("indicateFileNumCtrl.Visible");
            this.indicateFileNumCtrl.IndicateNumberEvent += new EventHandler(this.IndicateNumberEvent);
            this.cellRangeSelectCtrl.AccessibleDescription = manager.GetString("cellRangeSelectCtrl.AccessibleDescription");
            this.cellRangeSelectCtrl.AccessibleName = manager.GetString("cellRangeSelectCtrl.AccessibleName");
            this.cellRangeSelectCtrl.Anchor = (AnchorStyles) manager.GetObject("cellRangeSelectCtrl.Anchor");
            this.cellRangeSelectCtrl.AutoScroll = (bool) manager.GetObject("cellRangeSelectCtrl.AutoScroll");
            this.cellRangeSelectCtrl.AutoScrollMargin = (Size) manager.GetObject("cellRangeSelectCtrl.AutoScrollMargin");
            this.cellRangeSelectCtrl.AutoScrollMinSize = (Size) manager.GetObject("cellRangeSelectCtrl.AutoScrollMinSize");
            this.cellRangeSelectCtrl.BackgroundImage = (Image) manager.GetObject("cellRangeSelectCtrl.BackgroundImage");
            this.cellRangeSelectCtrl.DataKey = null;
            this.cellRangeSelectCtrl.DialogCloseWhenCellSelecting = true;
            this.cellRangeSelectCtrl.Dock = (DockStyle) manager.GetObject("cellRangeSelectCtrl.Dock");
            this.cellRangeSelectCtrl.Enabled = (bool) manager.GetObject("cellRangeSelectCtrl.Enabled");
            this.cellRangeSelectCtrl.Font = (Font) manager.GetObject("cellRangeSelectCtrl.Font");
            this.cellRangeSelectCtrl.ImeMode = (ImeMode) manager.GetObject("cellRangeSelectCtrl.ImeMode");
            this.cellRangeSelectCtrl.IsStaticTitleText = false;
            this.cellRangeSelectCtrl.Location = (Point) manager.GetObject("cellRangeSelectCtrl.Location");
            this.cellRangeSelectCtrl.Name = "cellRangeSelectCtrl";
            this.cellRangeSelectCtrl.RightToLeft = (RightToLeft) manager.GetObject("cellRangeSelectCtrl.RightToLeft");
            this.cellRangeSelectCtrl.Size = (Size) manager.GetObject("cellRangeSelectCtrl.Size");
            this.cellRangeSelectCtrl.TabIndex = (int) manager.GetObject("cellRangeSelectCtrl.TabIndex");
            this.cellRangeSelectCtrl.TitleBackColor = SystemColors.Control;
            this.cellRangeSelectCtrl.TitleColor = SystemColors.ControlText;
            this.cellRangeSelectCtrl.TitleText = "";
            this.cellRangeSelectCtrl.Visible = (bool) manager.GetObject("cellRangeSelectCtrl.Visible");
            this.SamplingNumberIndicategrBox.AccessibleDescription = manager.GetString("SamplingNumberIndicategrBox.AccessibleDescription");
            this.SamplingNumberIndicategrBox.AccessibleName = manager.GetString("SamplingNumberIndicategrBox.AccessibleName");
            this.SamplingNumberIndicategrBox.Anchor = (AnchorStyles) manager.GetObject("SamplingNumberIndicategrBox.Anchor");
            this.SamplingNumberIndicategrBox.BackgroundImage = (Image) manager.GetObject("SamplingNumberIndicategrBox.BackgroundImage");
            this.SamplingNumberIndicategrBox.Controls.Add(this.indicateSampleNumCtrl);
            this.SamplingNumberIndicategrBox.Dock = (DockStyle) manager.GetObject("SamplingNumberIndicategrBox.Dock");
            this.SamplingNumberIndicategrBox.Enabled = (bool) manager.GetObject("SamplingNumberIndicategrBox.Enabled");
            this.SamplingNumberIndicategrBox.Font = (Font) manager.GetObject("SamplingNumberIndicategrBox.Font");
            this.SamplingNumberIndicategrBox.ImeMode = (ImeMode) manager.GetObject("SamplingNumberIndicategrBox.ImeMode");
            this.SamplingNumberIndicategrBox.Location = (Point) manager.GetObject("SamplingNumberIndicategrBox.Location");
            this.SamplingNumberIndicategrBox.Name = "SamplingNumberIndicategrBox";
            this.SamplingNumberIndicategrBox.RightToLeft = (RightToLeft) manager.GetObject("SamplingNumberIndicategrBox.RightToLeft");
            this.SamplingNumberIndicategrBox.Size = (Size) manager.GetObject("SamplingNumberIndicategrBox.Size");
            this.SamplingNumberIndicategrBox.TabIndex = (int) manager.GetObject("SamplingNumberIndicategrBox.TabIndex");
            this.SamplingNumberIndicategrBox.TabStop = false;
            this.SamplingNumberIndicategrBox.Text = manager.GetString("SamplingNumberIndicategrBox.Text");
            this.SamplingNumberIndicategrBox.Visible = (bool) manager.GetObject("SamplingNumberIndicategrBox.Visible");
            this.indicateSampleNumCtrl.AccessibleDescription = manager.GetString("indicateSampleNumCtrl.AccessibleDescription");
            this.indicateSampleNumCtrl.AccessibleName = manager.GetString("indicateSampleNumCtrl.AccessibleName");
            this.indicateSampleNumCtrl.Anchor = (AnchorStyles) manager.GetObject("indicateSampleNumCtrl.Anchor");
            this.indicateSampleNumCtrl.AutoScroll = (bool) manager.GetObject("indicateSampleNumCtrl.AutoScroll");
            this.indicateSampleNumCtrl.AutoScrollMargin = (Size) manager.GetObject("indicateSampleNumCtrl.AutoScrollMargin");
            this.indicateSampleNumCtrl.AutoScrollMinSize = (Size) manager.GetObject("indicateSampleNumCtrl.AutoScrollMinSize");
            this.indicateSampleNumCtrl.BackgroundImage = (Image) manager.GetObject("indicateSampleNumCtrl.BackgroundImage");
            this.indicateSampleNumCtrl.Dock = (DockStyle) manager.GetObject("indicateSampleNumCtrl.Dock");
            this.indicateSampleNumCtrl.Enabled = (bool) manager.GetObject("indicateSampleNumCtrl.Enabled");
            this.indicateSampleNumCtrl.FileNumber = 0;
            this.indicateSampleNumCtrl.Font = (Font) manager.GetObject("indicateSampleNumCtrl.Font");
            this.indicateSampleNumCtrl.ImeMode = (ImeMode) manager.GetObject("indicateSampleNumCtrl.ImeMode");
            this.indicateSampleNumCtrl.Location = (Point) manager.GetObject("indicateSampleNumCtrl.Location");
            this.indicateSampleNumCtrl.Name = "indicateSampleNumCtrl";
            this.indicateSampleNumCtrl.NumberAppoint = tagFileNumberAppointEnum.FILENUMBERAPPOINT_SRAM;
            this.indicateSampleNumCtrl.RightToLeft = (RightToLeft) manager.GetObject("indicateSampleNumCtrl.RightToLeft");
            this.indicateSampleNumCtrl.Size = (Size) manager.GetObject("indicateSampleNumCtrl.Size");
            this.indicateSampleNumCtrl.TabIndex = (int) manager.GetObject("indicateSampleNumCtrl.TabIndex");
            this.indicateSampleNumCtrl.Visible = (bool) manager.GetObject("indicateSampleNumCtrl.Visible");
            this.InvokeCondSetup.AccessibleDescription = manager.GetString("InvokeCondSetup.AccessibleDescription");
            this.InvokeCondSetup.AccessibleName = manager.GetString("InvokeCondSetup.AccessibleName");
            this.InvokeCondSetup.Anchor = (AnchorStyles) manager.GetObject("InvokeCondSetup.Anchor");
            this.InvokeCondSetup.AutoScroll = (bool) manager.GetObject("InvokeCondSetup.AutoScroll");
            this.InvokeCondSetup.AutoScrollMargin = (Size) manager.GetObject("InvokeCondSetup.AutoScrollMargin");
            this.InvokeCondSetup.AutoScrollMinSize = (Size) manager.GetObject("InvokeCondSetup.AutoScrollMinSize");
            this.InvokeCondSetup.BackgroundImage = (Image) manager.GetObject("InvokeCondSetup.BackgroundImage");
            this.InvokeCondSetup.Controls.Add(this.triggerSetupCtrl1);
            this.InvokeCondSetup.Dock = (DockStyle) manager.GetObject("InvokeCondSetup.Dock");
            this.InvokeCondSetup.Enabled = (bool) manager.GetObject("InvokeCondSetup.Enabled");
            this.InvokeCondSetup.Font = (Font) manager.GetObject("InvokeCondSetup.Font");
            this.InvokeCondSetup.ImageIndex = (int) manager.GetObject("InvokeCondSetup.ImageIndex");
            this.InvokeCondSetup.ImeMode = (ImeMode) manager.GetObject("InvokeCondSetup.ImeMode");
            this.InvokeCondSetup.Location = (Point) manager.GetObject("InvokeCondSetup.Location");
            this.InvokeCondSetup.Name = "InvokeCondSetup";
            this.InvokeCondSetup.RightToLeft = (RightToLeft) manager.GetObject("InvokeCondSetup.RightToLeft");
            this.InvokeCondSetup.Size = (Size) manager.GetObject("InvokeCondSetup.Size");
            this.InvokeCondSetup.TabIndex = (int) manager.GetObject("InvokeCondSetup.TabIndex");
            this.InvokeCondSetup.Text = manager.GetString("InvokeCondSetup.Text");
            this.InvokeCondSetup.ToolTipText = manager.GetString("InvokeCondSetup.ToolTipText");
            this.InvokeCondSetup.Visible = (bool) manager.GetObject("InvokeCondSetup.Visible");
            this.triggerSetupCtrl1.AccessibleDescription = manager.GetString("triggerSetupCtrl1.AccessibleDescription");
            this.triggerSetupCtrl1.AccessibleName = manager.GetString("triggerSetupCtrl1.AccessibleName");
            this.triggerSetupCtrl1.Anchor = (AnchorStyles) manager.GetObject("triggerSetupCtrl1.Anchor");
            this.triggerSetupCtrl1.AutoScroll = (bool) manager.GetObject("triggerSetupCtrl1.AutoScroll");
            this.triggerSetupCtrl1.AutoScrollMargin = (Size) manager.GetObject("triggerSetupCtrl1.AutoScrollMargin");
            this.triggerSetupCtrl1.AutoScrollMinSize = (Size) manager.GetObject("triggerSetupCtrl1.AutoScrollMinSize");
            this.triggerSetupCtrl1.BackgroundImage = (Image) manager.GetObject("triggerSetupCtrl1.BackgroundImage");
            this.triggerSetupCtrl1.Dock = (DockStyle) manager.GetObject("triggerSetupCtrl1.Dock");
            this.triggerSetupCtrl1.Enabled = (bool) manager.GetObject("triggerSetupCtrl1.Enabled");
            this.triggerSetupCtrl1.Font = (Font) manager.GetObject("triggerSetupCtrl1.Font");
            this.triggerSetupCtrl1.ImeMode = (ImeMode) manager.GetObject("triggerSetupCtrl1.ImeMode");
            this.triggerSetupCtrl1.Location = (Point) manager.GetObject("triggerSetupCtrl1.Location");
            this.triggerSetupCtrl1.Name = "triggerSetupCtrl1";
            this.triggerSetupCtrl1.PrimaryFunctionText = "";
            this.triggerSetupCtrl1.RightToLeft = (RightToLeft) manager.GetObject("triggerSetupCtrl1.RightToLeft");
            this.triggerSetupCtrl1.SecondlyFunctionText = "";
            this.triggerSetupCtrl1.Size = (Size) manager.GetObject("triggerSetupCtrl1.Size");
            this.triggerSetupCtrl1.TabIndex = (int) manager.GetObject("triggerSetupCtrl1.TabIndex");
            this.triggerSetupCtrl1.Visible = (bool) manager.GetObject("triggerSetupCtrl1.Visible");
            this.triggerSetupCtrl1.NewButton_Click += new TriggerEditEventHandler(this.CloseDialogForCreateNewBtn);
            this.AccessibleDescription = manager.GetString("$this.AccessibleDescription");
            this.AccessibleName = manager.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = (Size) manager.GetObject("$this.AutoScaleBaseSize");
            this.AutoScroll = (bool) manager.GetObject("$this.AutoScroll");
            this.AutoScrollMargin = (Size) manager.GetObject("$this.AutoScrollMargin");
            this.AutoScrollMinSize = (Size) manager.GetObject("$this.AutoScrollMinSize");
            this.BackgroundImage = (Image) manager.GetObject("$this.BackgroundImage");
            this.ClientSize = (Size) manager.GetObject("$this.ClientSize");
            base.Controls.Add(this.tabControl1);
            base.Enabled = (bool) manager.GetObject("$this.Enabled");
            this.Font = (Font) manager.GetObject("$this.Font");
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.HelpButton = true;
            this.Icon = (Icon) manager.GetObject("$this.Icon");
            base.ImeMode = (ImeMode) manager.GetObject("$this.ImeMode");
            base.Location = (Point) manager.GetObject("$this.Location");
            base.MaximizeBox = false;
            base.MaximumSize = (Size) manager.GetObject("$this.MaximumSize");
            base.MinimumSize = (Size) manager.GetObject("$this.MinimumSize");
            base.Name = "PGPLogData";
            this.RightToLeft = (RightToLeft) manager.GetObject("$this.RightToLeft");
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = (FormStartPosition) manager.GetObject("$this.StartPosition");
            this.Text = manager.GetString("$this.Text");
            base.TopMost = true;
            base.Load += new EventHandler(this.PDeviceMonitor_Load);
            base.Controls.SetChildIndex(this.button_OK, 0);
            base.Controls.SetChildIndex(this.button_Cancel, 0);
            base.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.FuncSetup.ResumeLayout(false);
            this.JpegNumberUpDown.EndInit();
            this.FileNumberIndicategrBox.ResumeLayout(false);
            this.SamplingNumberIndicategrBox.ResumeLayout(false);
            this.InvokeCondSetup.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Drops the fraction, rounding toward zero: 3.7 becomes 3. Assigning the whole value
        /// raises ValueChanged once more, and that second call leaves the value unchanged, so the
        /// loop stops.
        /// </summary>
        private void JpegNumberUpDown_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown down = sender as NumericUpDown;
            down.Value = (down.Value >= 0M) ? Decimal.ToInt32(Math.Floor(down.Value)) : Decimal.ToInt32(Math.Ceiling(down.Value));
        }

        /// <summary>
        /// The order is required. SetInitParamTables builds the node table that the NodeName setter
        /// uses. NodeType must be set before SetStateByGPLofDataMain chooses the data type list, so
        /// that the stored GPLogDataType can be found in that list.
        /// </summary>
        public override int LoadDataFromParameterTable(VeldaLor.Util.ParameterTable paramTbl)
        {
            this.SetInitParamTables();
            this.NodeName = paramTbl.NodeName;
            // NumericUpDown throws ArgumentOutOfRangeException for a stored value outside 1–255.
            this.JpegNumberUpDown.Value = paramTbl.JpegNumber;
            this.ItemNameUsechkBox.Checked = paramTbl.ItemNameUse;
            this.alarmKindSelector1.AlarmKind = paramTbl.AlarmType;
            this.NodeType = paramTbl.NodeType;
            this.SetStateByGPLofDataMain();
            this.GPLogDataTypecmbBox.SelectedValue = (int) paramTbl.GPLogDataType;
            // Only CSV and JPEG replace the file-number mode list here. Any other type keeps the
            // list that SetStateByGPLofDataMain chose for the previous selection.
            if (paramTbl.GPLogDataType == tagGPLogDataTypeEnum.GPLOGDATATYPE_CSVDATA)
            {
                this.SetFileNumberIndicateWithoutCurrent();
            }
            else if (paramTbl.GPLogDataType == tagGPLogDataTypeEnum.GPLOGDATATYPE_JPEGDATA)
            {
                this.SetFileNumberIndicateJpegData();
            }
            // SetInitParameter runs after the mode, node, machine and number are set, and
            // DeviceName is assigned after it, so the stored device name is the last value
            // written.
            this.indicateFileNumCtrl.NumberAppoint = paramTbl.FileNumberAppoint;
            this.indicateFileNumCtrl.NodeName = paramTbl.FileNumberNode;
            this.indicateFileNumCtrl.MachineName = paramTbl.FileNumberIODevice;
            this.indicateFileNumCtrl.FileNumber = paramTbl.FileNumber;
            this.indicateFileNumCtrl.SetInitParameter();
            this.indicateFileNumCtrl.DeviceName = paramTbl.FileNumberDevice;
            // The sampling control is filled the same way as the file control, whatever the data
            // type. SetStateByGPLogData decides later whether it is visible.
            this.indicateSampleNumCtrl.NumberAppoint = paramTbl.SamplingNumberAppoint;
            this.indicateSampleNumCtrl.NodeName = paramTbl.SamplingNumberNode;
            this.indicateSampleNumCtrl.MachineName = paramTbl.SamplingNumberIODevice;
            this.indicateSampleNumCtrl.FileNumber = paramTbl.SamplingNumber;
            this.indicateSampleNumCtrl.SetInitParameter();
            this.indicateSampleNumCtrl.DeviceName = paramTbl.SamplingNumberDevice;
            this.cellFullAction1.eFullCellAction = paramTbl.CellClsBehavior;
            this.CellClearChkBox.Checked = paramTbl.CellClear;
            this.triggerSetupCtrl1.SetParameter(paramTbl);
            return VeldaLor.Util.VeldaLorErrMgr.VeldaLorOK;
        }

        private void OnNodeListUpdateEventHandler()
        {
            this.RefreshNodeData();
        }

        /// <summary>
        /// Detaches the combo before refilling the shared table, copying only FP and GPROSD nodes,
        /// and then rebinds it. The guard flag stays set for the whole rebuild.
        /// </summary>
        private void RefreshNodeData()
        {
            this.upDatingNodeList = true;
            this.cbNode.DataSource = null;
            this.dummyNodeProperty.Copy(TableManager.MIBENIXTables.NodeProperty, new NodeTypeNumber[] { NodeTypeNumber.NODETYPE_FP, NodeTypeNumber.GPROSD });
            this.dummyNodeProperty.AddNodeDummy();
            this.cbNode.DataSource = this.dummyNodeProperty.DummyTable;
            this.cbNode.DisplayMember = NodePropertyColumn.My.ToString();
            this.cbNode.ValueMember = NodePropertyColumn.NodeID.ToString();
            this.upDatingNodeList = false;
        }

        /// <summary>
        /// The tab is restored before the data is loaded. The final SetStateByGPLogData call
        /// applies the visibility rules to the loaded selection.
        /// </summary>
        private void PDeviceMonitor_Load(object sender, EventArgs e)
        {
            this.RevertPreviousState();
            this.LoadDataFromParameterTable(base.paramter_table);
            this.SetStateByGPLogData();
        }

        public override void SetParameter(Hashtable recv_parameter_table)
        {
            // The hashtable becomes the data_table of paramter_table, which PDeviceMonitor_Load
            // later reads. The cell range control is told that this dialog is its parent.
            base.SetParameter(recv_parameter_table);
            base.paramter_table.data_table = recv_parameter_table;
            this.cellRangeSelectCtrl.SetParentRangeCtrl(this);
        }

        /// <summary>
        /// Four file-number modes with values 0–3. Value 0 uses the SRAM "current" label.
        /// </summary>
        protected void SetFileNumberIndicate()
        {
            ArrayList list = new ArrayList();
            list.Add(new VeldaLor.Util.CmbDataWithNum(0, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_CURRENT_SRAM")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(1, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_NEWDATA")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(2, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_INDIRECTADDRESS")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(3, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_CONST")));
            this.indicateFileNumCtrl.SetNumberIndicatedData(list);
        }

        protected void SetFileNumberIndicateJpegData()
        {
            ArrayList list = new ArrayList();
            list.Add(new VeldaLor.Util.CmbDataWithNum(0, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_CURRENT_CAPTURE")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(1, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_NEWDATA")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(2, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_INDIRECTADDRESS")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(3, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_CONST")));
            this.indicateFileNumCtrl.SetNumberIndicatedData(list);
        }

        /// <summary>
        /// Same as SetFileNumberIndicate without value 0, so the lowest choice is 1.
        /// </summary>
        protected void SetFileNumberIndicateWithoutCurrent()
        {
            ArrayList list = new ArrayList();
            list.Add(new VeldaLor.Util.CmbDataWithNum(1, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_NEWDATA")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(2, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_INDIRECTADDRESS")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(3, RemoteStringManager.GetString("VeldaLor.Dialog.FILENUMBERAPPOINT_CONST")));
            this.indicateFileNumCtrl.SetNumberIndicatedData(list);
        }

        /// <summary>
        /// The non-AGP type list. Each item pairs a numeric value with a localized label, and
        /// SelectedValue returns the number. The order shown is not numeric.
        /// </summary>
        protected void SetGPLogDataType()
        {
            this.GPLogDataTypecmbBox.DisplayMember = VeldaLor.Util.CmbDataWithNum.DisplayMember;
            this.GPLogDataTypecmbBox.ValueMember = VeldaLor.Util.CmbDataWithNum.ValueMember;
            ArrayList list = new ArrayList();
            list.Add(new VeldaLor.Util.CmbDataWithNum(11, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_LOGGING")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(12, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_TREND")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(13, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMACTIVE")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(14, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMHISTORY")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(15, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMLOG")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(8, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_CSVDATA")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(10, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_SAMPLING")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(3, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK4")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(4, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK5")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(5, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK6")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(6, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK7")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(7, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK8")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(9, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_JPEGDATA")));
            this.GPLogDataTypecmbBox.DataSource = list;
        }

        /// <summary>
        /// The AGP list. It shares values 3–12 with the other list but adds 0–2 and 16. Values 11
        /// and 12 carry "compatible" labels here. Values 13–15 are absent.
        /// </summary>
        protected void SetGPLogDataTypeAGP()
        {
            this.GPLogDataTypecmbBox.DisplayMember = VeldaLor.Util.CmbDataWithNum.DisplayMember;
            this.GPLogDataTypecmbBox.ValueMember = VeldaLor.Util.CmbDataWithNum.ValueMember;
            ArrayList list = new ArrayList();
            list.Add(new VeldaLor.Util.CmbDataWithNum(8, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_CSVDATA")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(0, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK1")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(1, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK2")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(2, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK3")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(3, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK4")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(4, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK5")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(5, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK6")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(6, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK7")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(7, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_ALARMBLOCK8")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(9, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_JPEGDATA")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(10, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_SAMPLING")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(11, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_COMPATIBLELOGGING")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(12, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_COMPATIBLETREND")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(0x10, RemoteStringManager.GetString("VeldaLor.Dialog.GPLOGDATATYPE_COMPATIBLESAMPLING")));
            this.GPLogDataTypecmbBox.DataSource = list;
        }

        /// <summary>
        /// Creates a new filtered node table on every load. It is bound to cbNode only when
        /// TableManager reports that it is initialized; otherwise the combo stays unbound.
        /// </summary>
        private void SetInitParamTables()
        {
            this.dummyNodeProperty = new dummyDataTableManager(TableManager.MIBENIXTables.NodeProperty, new NodeTypeNumber[] { NodeTypeNumber.NODETYPE_FP, NodeTypeNumber.GPROSD });
            this.dummyNodeProperty.AddNodeDummy();
            if (TableManager.IsInitialized)
            {
                this.cbNode.DataSource = this.dummyNodeProperty.DummyTable;
                this.cbNode.DisplayMember = NodePropertyColumn.My.ToString();
                this.cbNode.ValueMember = NodePropertyColumn.NodeID.ToString();
            }
        }

        /// <summary>
        /// Sampling numbers can only be given indirectly (2) or as a constant (3).
        /// </summary>
        protected void SetSamplingNumberIndicate()
        {
            ArrayList list = new ArrayList();
            list.Add(new VeldaLor.Util.CmbDataWithNum(2, RemoteStringManager.GetString("VeldaLor.Dialog.SAMPLINGNUMBERAPPOINT_INDIRECTADDRESS")));
            list.Add(new VeldaLor.Util.CmbDataWithNum(3, RemoteStringManager.GetString("VeldaLor.Dialog.SAMPLINGNUMBERAPPOINT_CONST")));
            this.indicateSampleNumCtrl.SetNumberIndicatedData(list);
        }

        /// <summary>
        /// Computes five visibility flags from the selected data type. flag is the alarm kind
        /// selector, flag2 the JPEG count, flag3 the item-name checkbox, flag4 the file-number
        /// control, and flag5 the sampling-number group. With no selection, or a value matching no
        /// case, only the item-name box stays enabled, and the cell-full buttons keep their
        /// previous state. Example: JPEG enables the file number and the JPEG count, hides the
        /// item-name box, and enables every cell-full button.
        /// </summary>
        private int SetStateByGPLogData()
        {
            bool flag = false;
            bool flag2 = false;
            bool flag3 = true;
            bool flag4 = false;
            bool flag5 = false;
            if (this.GPLogDataTypecmbBox.SelectedValue != null)
            {
                switch (((tagGPLogDataTypeEnum) this.GPLogDataTypecmbBox.SelectedValue))
                {
                    case tagGPLogDataTypeEnum.GPLOGDATATYPE_LOGGING:
                    case tagGPLogDataTypeEnum.GPLOGDATATYPE_TREND:
                    case tagGPLogDataTypeEnum.GPLOGDATATYPE_ALARMACTIVE:
                    case tagGPLogDataTypeEnum.GPLOGDATATYPE_ALARMHISTORY:
                    case tagGPLogDataTypeEnum.GPLOGDATATYPE_ALARMLOG:
                    case tagGPLogDataTypeEnum.GPLOGDATATYPE_COMPATIBLESAMLING:
                        flag4 = true;
                        this.cellFullAction1.SetBtnsEnableState(CellFullAction.BtnsEnableState.OverrideAndReturnSheetEnable);
                        break;

                    case tagGPLogDataTypeEnum.GPLOGDATATYPE_ALARMBLOCK4:
                    case tagGPLogDataTypeEnum.GPLOGDATATYPE_ALARMBLOCK5:
                    case tagGPLogDataTypeEnum.GPLOGDATATYPE_ALARMBLOCK6:
                    case tagGPLogDataTypeEnum.GPLOGDATATYPE_ALARMBLOCK7:
                    case tagGPLogDataTypeEnum.GPLOGDATATYPE_ALARMBLOCK8:
                    case tagGPLogDataTypeEnum.GPLOGDATATYPE_ALARMBLOCK1:
                    case tagGPLogDataTypeEnum.GPLOGDATATYPE_ALARMBLOCK2:
                    case tagGPLogDataTypeEnum.GPLOGDATATYPE_ALARMBLOCK3:
                        flag4 = true;
                        // The alarm kind selector appears only for alarm blocks read in SRAM mode
                        // on a GPROSD node.
                        if (((tagFileNumberAppointEnum) this.indicateFileNumCtrl.IndicateNumber) == tagFileNumberAppointEnum.FILENUMBERAPPOINT_SRAM)
                        {
                            if (this.NodeType == NodeTypeNumber.GPROSD)
                            {
                                flag = true;
                            }
                        }
                        this.cellFullAction1.SetBtnsEnableState(CellFullAction.BtnsEnableState.OverrideAndReturnSheetEnable);
                        break;

                    case tagGPLogDataTypeEnum.GPLOGDATATYPE_CSVDATA:
                        flag4 = true;
                        flag3 = false;
                        this.cellFullAction1.SetBtnsEnableState(CellFullAction.BtnsEnableState.OverrideAndReturnSheetEnable);
                        break;

                    case tagGPLogDataTypeEnum.GPLOGDATATYPE_SAMPLING:
                        flag4 = true;
                        // The sampling number group is shown only for sampling data on a GPROSD
                        // node, which matches the condition under which SaveDataToParameterTable
                        // stores it.
                        if (this.NodeType == NodeTypeNumber.GPROSD)
                        {
                            flag5 = true;
                        }
                        this.cellFullAction1.SetBtnsEnableState(CellFullAction.BtnsEnableState.OverrideAndReturnSheetEnable);
                        break;

                    case tagGPLogDataTypeEnum.GPLOGDATATYPE_JPEGDATA:
                        flag4 = true;
                        flag2 = true;
                        flag3 = false;
                        this.cellFullAction1.SetBtnsEnableState(CellFullAction.BtnsEnableState.AllEnable);
                        break;
                }
            }
            this.indicateFileNumCtrl.Enabled = flag4;
            this.JpegNumberUpDown.Enabled = flag2;
            this.JpegNumberUpDown.Visible = flag2;
            this.JpegNumberlabel.Enabled = flag2;
            this.JpegNumberlabel.Visible = flag2;
            this.ItemNameUsechkBox.Enabled = flag3;
            this.ItemNameUsechkBox.Visible = flag3;
            this.alarmKindSelector1.Enabled = flag;
            this.alarmKindSelector1.Visible = flag;
            this.indicateSampleNumCtrl.Enabled = flag5;
            this.indicateSampleNumCtrl.Visible = flag5;
            this.SamplingNumberIndicategrBox.Visible = flag5;
            // The label and the 1–64 bounds are reapplied on every call, even while the group is
            // hidden.
            this.indicateSampleNumCtrl.SampleNumberlabelSet = RemoteStringManager.GetString("VeldaLor.Dialog.IndicatedBySamplingGRNumberLabel");
            this.indicateSampleNumCtrl.SampleNumberMinSet = this.INTSAMPLENUMBERMIN;
            this.indicateSampleNumCtrl.SampleNumberMaxSet = this.INTSAMPLENUMBERMAX;
            return VeldaLor.Util.VeldaLorErrMgr.VeldaLorOK;
        }

        /// <summary>
        /// Records the name and index of the page now shown, for use outside this dialog.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabControl control = (TabControl) sender;
            this.ActivePageCtrlName = control.TabPages[control.SelectedIndex].Name;
            this.ActivePageIndex = control.SelectedIndex;
        }

        protected override int RevertPreviousState()
        {
            // An empty string means no page was stored, so the default tab stays. A non-numeric
            // string makes int.Parse throw FormatException.
            string str = base.paramter_table.GetString(ICBProxyStub.DialogCurrentPageIndex);
            if (str != "")
            {
                this.tabControl1.SelectedIndex = int.Parse(str);
            }
            return VeldaLor.Util.VeldaLorErrMgr.VeldaLorOK;
        }

        /// <summary>
        /// Both radio buttons land here. Changing the node type swaps the data type list and resets
        /// the file-number control.
        /// </summary>
        private void rdoBtnGPType_Click(object sender, EventArgs e)
        {
            this.SetStateByGPLofDataMain();
            this.indicateFileNumCtrl.SetInitParameter();
        }

        private void SetStateByGPLofDataMain()
        {
            // The number is captured before the list is rebuilt, because replacing the DataSource
            // resets the selection.
            int selectedValue = (int) this.GPLogDataTypecmbBox.SelectedValue;
            if (this.NodeType == NodeTypeNumber.GPROSD)
            {
                this.SetGPLogDataTypeAGP();
            }
            else if (this.NodeType == NodeTypeNumber.NODETYPE_FP)
            {
                this.SetGPLogDataType();
            }
            else
            {
                this.SetGPLogDataType();
            }
            int index = 0;
            // Reselects the previous value if the new list contains it. Otherwise the combo stays
            // where the new binding left it, normally the first item. Example: moving value 13 to
            // the AGP list finds no match, so value 8 (CSV, first in that list) remains selected.
            // Moving 11 keeps 11 under its "compatible" label.
            while (index < this.GPLogDataTypecmbBox.Items.Count)
            {
                if ((this.GPLogDataTypecmbBox.Items[index] is VeldaLor.Util.CmbDataWithNum) && ((this.GPLogDataTypecmbBox.Items[index] as VeldaLor.Util.CmbDataWithNum).NumberData == selectedValue))
                {
                    this.GPLogDataTypecmbBox.SelectedValue = selectedValue;
                    break;
                }
                index++;
            }
            // The file-number choices follow whatever the combo shows after the loop.
            switch (((tagGPLogDataTypeEnum) this.GPLogDataTypecmbBox.SelectedValue))
            {
                case tagGPLogDataTypeEnum.GPLOGDATATYPE_CSVDATA:
                    this.SetFileNumberIndicateWithoutCurrent();
                    break;

                case tagGPLogDataTypeEnum.GPLOGDATATYPE_JPEGDATA:
                    this.SetFileNumberIndicateJpegData();
                    break;

                default:
                    this.SetFileNumberIndicate();
                    break;
            }
            this.SetStateByGPLogData();
        }

        /// <summary>
        /// The file-number details are written only for the active mode: node, machine and device
        /// for indirect mode, the number for constant mode. Other fields keep whatever paramTbl
        /// already held. The JPEG count fits a byte because the spinner is limited to 1–255.
        /// </summary>
        public override int SaveDataToParameterTable(VeldaLor.Util.ParameterTable paramTbl)
        {
            paramTbl.NodeName = this.NodeName;
            paramTbl.GPLogDataType = (tagGPLogDataTypeEnum) this.GPLogDataTypecmbBox.SelectedValue;
            paramTbl.JpegNumber = (byte) this.JpegNumberUpDown.Value;
            paramTbl.ItemNameUse = this.ItemNameUsechkBox.Checked;
            paramTbl.AlarmType = this.alarmKindSelector1.AlarmKind;
            paramTbl.NodeType = this.NodeType;
            paramTbl.FileNumberAppoint = this.indicateFileNumCtrl.NumberAppoint;
            if (this.indicateFileNumCtrl.NumberAppoint == tagFileNumberAppointEnum.FILENUMBERAPPOINT_INDIRECTADDRESS)
            {
                paramTbl.FileNumberNode = this.indicateFileNumCtrl.NodeName;
                paramTbl.FileNumberIODevice = this.indicateFileNumCtrl.MachineName;
                paramTbl.FileNumberDevice = this.indicateFileNumCtrl.DeviceName;
            }
            else if (this.indicateFileNumCtrl.NumberAppoint == tagFileNumberAppointEnum.FILENUMBERAPPOINT_CONST)
            {
                paramTbl.FileNumber = this.indicateFileNumCtrl.FileNumber;
            }
            paramTbl.SamplingNumberAppoint = this.indicateSampleNumCtrl.NumberAppoint;
            // Sampling details are saved only for sampling data on a GPROSD node, although the
            // sampling mode itself is always saved.
            if ((this.NodeType == NodeTypeNumber.GPROSD) && (((tagGPLogDataTypeEnum) this.GPLogDataTypecmbBox.SelectedValue) == tagGPLogDataTypeEnum.GPLOGDATATYPE_SAMPLING))
            {
                if (this.indicateSampleNumCtrl.NumberAppoint == tagFileNumberAppointEnum.FILENUMBERAPPOINT_INDIRECTADDRESS)
                {
                    paramTbl.SamplingNumberNode = this.indicateSampleNumCtrl.NodeName;
                    paramTbl.SamplingNumberIODevice = this.indicateSampleNumCtrl.MachineName;
                    paramTbl.SamplingNumberDevice = this.indicateSampleNumCtrl.DeviceName;
                }
                else if (this.indicateSampleNumCtrl.NumberAppoint == tagFileNumberAppointEnum.FILENUMBERAPPOINT_CONST)
                {
                    // The cast to byte holds because SetStateByGPLogData limits the sampling
                    // number to 1–64.
                    paramTbl.SamplingNumber = (byte) this.indicateSampleNumCtrl.FileNumber;
                }
            }
            paramTbl.CellClsBehavior = this.cellFullAction1.eFullCellAction;
            paramTbl.CellClear = this.CellClearChkBox.Checked;
            // The run order is built before the unique ID is read from the trigger control.
            this.triggerSetupCtrl1.SetRunOrderList();
            paramTbl.UniqueID = this.triggerSetupCtrl1.GetUniqueID();
            return VeldaLor.Util.VeldaLorErrMgr.VeldaLorOK;
        }

        protected string NodeName
        {
            get
            {
                // A selected value of 0 means no node and gives an empty name. The setter mirrors
                // this by selecting 0 for an empty name.
                if ((int) this.cbNode.SelectedValue == 0)
                {
                    return "";
                }
                return this.cbNode.Text;
            }
            set
            {
                // GetNodeID results of 0 and -1 are both treated as unknown names.
                if (value != "")
                {
                    int nodeID = T_NodeProperty.GetNodeID(value);
                    if ((nodeID != 0) && (nodeID != -1))
                    {
                        this.cbNode.SelectedValue = nodeID;
                    }
                    else
                    {
                        // The name is not a known node. Work on a copy of the dummy table so the
                        // shared DummyTable is left unchanged, write the name into the NodeName column of the
                        // first row so the combo can show it, then warn the user.
                        DataTable table = this.dummyNodeProperty.DummyTable.Copy();
                        table.Rows[0][(int)NodePropertyColumn.My] = value;
                        this.cbNode.DataSource = table;
                        this.cbNode.Text = value;
                        MessageBox.Show(string.Format(RemoteStringManager.GetString("VeldaLor.InvalidNodeInclude"), value));
                    }
                    // Any non-empty name locks the node type radio buttons, whether or not the
                    // node was found. An empty name unlocks them.
                    this.EnabledGPTypesCtrl = false;
                }
                else
                {
                    this.cbNode.SelectedValue = 0;
                    this.EnabledGPTypesCtrl = true;
                }
            }
        }

        /// <summary>
        /// The radio buttons are the only storage for the node type. If neither button is checked,
        /// the getter reports NODETYPE_FP.
        /// </summary>
        private NodeTypeNumber NodeType
        {
            get
            {
                if (this.rdoBtnGPType.Checked)
                {
                    return NodeTypeNumber.NODETYPE_FP;
                }
                if (this.rdoBtnAGPType.Checked)
                {
                    return NodeTypeNumber.GPROSD;
                }
                return NodeTypeNumber.NODETYPE_FP;
            }
            set
            {
                // EX is shown with the GP button. Any other value leaves both buttons as they
                // were.
                switch (value)
                {
                    case NodeTypeNumber.NODETYPE_FP:
                        this.rdoBtnGPType.Checked = true;
                        return;

                    case NodeTypeNumber.GPROSD:
                        this.rdoBtnAGPType.Checked = true;
                        return;

                    case NodeTypeNumber.EX:
                        this.rdoBtnGPType.Checked = true;
                        return;
                }
            }
        }

        /// <summary>
        /// Reads as enabled only when both radio buttons are enabled, and sets both together.
        /// </summary>
        private bool EnabledGPTypesCtrl
        {
            get
            {
                return (this.rdoBtnGPType.Enabled && this.rdoBtnAGPType.Enabled);
            }
            set
            {
                this.rdoBtnGPType.Enabled = value;
                this.rdoBtnAGPType.Enabled = value;
            }
        }

        /// <summary>
        /// Applies the same round-toward-zero truncation as JpegNumberUpDown_ValueChanged when the
        /// spinner loses focus.
        /// </summary>
        private void UpDown_Leave(object sender, EventArgs e)
        {
            NumericUpDown down = sender as NumericUpDown;
            down.Value = (down.Value >= 0M) ? Decimal.ToInt32(Math.Floor(down.Value)) : Decimal.ToInt32(Math.Ceiling(down.Value));
        }
    }
}
