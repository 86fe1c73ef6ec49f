/*
 * Drives a three-tab settings dialog for a recipe function, covering the device and cell layout,
 * where the write and read record counts come from, and the write and read triggers. SetParameter
 * fills the inherited parameter table, the Load handler pushes those values into the controls, and
 * SaveDataToParameterTable writes them into response_table when OK or the place-number button
 * closes the form, while Cancel closes without saving. Changing the layout direction, the cell
 * range or the address option recomputes the device count and record count from the selected range
 * and redraws the sample image. The active tab is recorded so it can be reported back and restored
 * when the dialog reopens.
 */
namespace VeldaLor.Dialog
{
    using VeldaLor;
    using VeldaLor.CommonIF;
    using VeldaLor.Dialog.Controls;
    using VeldaLor.Interface;
    using VeldaLor.OCXDefine;
    using VeldaLor.UtilStr;
    using VeldaLor.Util;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Form for the recipe settings; it implements the dialog-init interface so strings and control
    /// settings can be applied separately from layout.
    /// </summary>
    public class PRecipe : RBasicForm, IVeldaLorDialogInit
    {
        #region フィールド
        private IContainer components;
        private DeviceSetupCtrl deviceSetupCtrl1;
        private CellRangeSelectCtrl cellRangeSelectCtrl;
        private TabPage FuncSetup;
        private GroupBox groupBox1;
        private GroupBox LayoutSetupgroupBox;
        private TriggerSetupCtrl triggerSetupCtrl1;
        private Label Patternlabel;
        private Label RecordNumlabel;
        private RadioButton VerticalBtn;
        private RecordNumberSetCtrl WriteRecNumSetCtrl;
        private RecordNumberSetCtrl ReadRecNumSetCtrl;
        private RadioButton HorizontalBtn;
        private TabControl TabCtrl;
        private TabPage InvokeCondSetup;
        private TabPage RecordIndicationMethod;
        private Label SampleViewlabel;
        private Label SampleImgLabel;
        private Label SampleImgExpalinLabel;
        private Label GrupLayoutAttentionLabel;
        private VHArrowLabel vhArrowLabel1;
        private GroupBox WritegroupBox;
        private GroupBox StaticgroupBox;
        private NumericUpDownReadOnly RecordNumUpDown;
        /// <summary>
        /// Sample image ids indexed as [device type, direction, address option]; every dimension
        /// has length 2, so each index must be 0 or 1.
        /// </summary>
        private int[,,] SampleViewArray = new int[,,] { { { 0x3e, 0x3d }, { 0x40, 0x3f } }, { { 0x3e, 0x41 }, { 0x40, 0x42 } } };
        /// <summary>
        /// Top-left and bottom-right of the selected cell range, filled by GetRangeArea and shared
        /// by both calculation methods, so each call overwrites the previous one's values.
        /// </summary>
        private Point StartPoint;
        private Point EndPoint;
        private Button PlaceNumberToCellsBtn;
        private Label RecordNumberExplanation;
        /// <summary>
        /// Holds the area-range string read from the parameter table during the count calculations.
        /// </summary>
        private string AreaCell;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// The order matters: InitializeString and InitializeControls assign to controls that only
        /// exist once InitializeComponent has created them.
        /// </summary>
        public PRecipe()
        {
            this.InitializeComponent();
            this.InitializeString();
            this.InitializeControls();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// Must run before the form loads, since the Load handler reads paramter_table, which this
        /// method fills.
        /// </summary>
        public override void SetParameter(Hashtable recv_parameter_table)
        {
            base.SetParameter(recv_parameter_table);
            // Points the inherited table at the received hashtable, so later GetString calls read
            // from it.
            base.paramter_table.data_table = recv_parameter_table;
            // Gives each range-related child control this form as its parent before the record
            // controls check their node names.
            this.cellRangeSelectCtrl.SetParentRangeCtrl(this);
            this.WriteRecNumSetCtrl.SetParentRangeCtrl(this);
            // The write and read record controls are each checked against the node name stored for
            // their own side.
            this.WriteRecNumSetCtrl.CheckNodeName(base.paramter_table.WriteRecNode);
            this.ReadRecNumSetCtrl.SetParentRangeCtrl(this);
            this.ReadRecNumSetCtrl.CheckNodeName(base.paramter_table.ReadRecNode);
        }
        
        /// <summary>
        /// コンテナで使用している全てのリソースを解放します。
        /// </summary>
        /// <param name="disposing">コンテナのリソースが破棄される場合はtrue、破棄されない場合はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit dispose; a finalizer call with
            // false goes straight to the base.
            if (disposing)
            {
                if (null != this.components)
                {
                    this.components.Dispose();
                }
                if (null != this.VerticalBtn)
                {
                    if (null != this.VerticalBtn.Image)
                    {
                        // The radio buttons' images are released explicitly, before the buttons
                        // themselves.
                        this.VerticalBtn.Image.Dispose();
                    }
                    this.VerticalBtn.Dispose();
                }
                if (null != this.HorizontalBtn)
                {
                    if (null != this.HorizontalBtn.Image)
                    {
                        this.HorizontalBtn.Image.Dispose();
                    }
                    this.HorizontalBtn.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the control tree with layout values loaded from the form's resources and wires
        /// every event handler the dialog uses. RecordNumUpDown is read-only, and its Maximum comes
        /// from a decimal built from bits whose low word is 0x10000, giving 65536. The title text
        /// assigned to cellRangeSelectCtrl here is later replaced by InitializeString.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager manager = new ResourceManager(typeof(PRecipe));
            this.TabCtrl = new TabControl();
            this.FuncSetup = new TabPage();
            this.deviceSetupCtrl1 = new DeviceSetupCtrl();
            this.LayoutSetupgroupBox = new GroupBox();
            this.PlaceNumberToCellsBtn = new Button();
            this.GrupLayoutAttentionLabel = new Label();
            this.RecordNumUpDown = new NumericUpDownReadOnly();
            this.RecordNumlabel = new Label();
            this.VerticalBtn = new RadioButton();
            this.Patternlabel = new Label();
            this.HorizontalBtn = new RadioButton();
            this.cellRangeSelectCtrl = new CellRangeSelectCtrl();
            this.groupBox1 = new GroupBox();
            this.SampleImgLabel = new Label();
            this.SampleImgExpalinLabel = new Label();
            this.vhArrowLabel1 = new VHArrowLabel();
            this.SampleViewlabel = new Label();
            this.RecordIndicationMethod = new TabPage();
            this.RecordNumberExplanation = new Label();
            this.WritegroupBox = new GroupBox();
            this.WriteRecNumSetCtrl = new RecordNumberSetCtrl();
            this.StaticgroupBox = new GroupBox();
            this.ReadRecNumSetCtrl = new RecordNumberSetCtrl();
            this.InvokeCondSetup = new TabPage();
            this.triggerSetupCtrl1 = new TriggerSetupCtrl();
            this.TabCtrl.SuspendLayout();
            this.FuncSetup.SuspendLayout();
            this.LayoutSetupgroupBox.SuspendLayout();
            this.RecordNumUpDown.BeginInit();
            this.groupBox1.SuspendLayout();
            this.RecordIndicationMethod.SuspendLayout();
            this.WritegroupBox.SuspendLayout();
            this.StaticgroupBox.SuspendLayout();
            this.InvokeCondSetup.SuspendLayout();
            base.SuspendLayout();
            this.button_OK.Location = ((Point) manager.GetObject("button_OK.Location"));
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = ((Size) manager.GetObject("button_OK.Size"));
            this.button_Cancel.Location = ((Point) manager.GetObject("button_Cancel.Location"));
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = ((Size) manager.GetObject("button_Cancel.Size"));
            this.TabCtrl.AccessibleDescription = manager.GetString("TabCtrl.AccessibleDescription");
            this.TabCtrl.AccessibleName = manager.GetString("TabCtrl.AccessibleName");
            this.TabCtrl.Alignment = ((TabAlignment) manager.GetObject("TabCtrl.Alignment"));
            this.TabCtrl.Anchor = ((AnchorStyles) manager.GetObject("TabCtrl.Anchor"));
            this.TabCtrl.Appearance = ((TabAppearance) manager.GetObject("TabCtrl.Appearance"));
            this.TabCtrl.BackgroundImage = ((Image) manager.GetObject("TabCtrl.BackgroundImage"));
            this.TabCtrl.Controls.Add(this.FuncSetup);
            this.TabCtrl.Controls.Add(this.RecordIndicationMethod);
            this.TabCtrl.Controls.Add(this.InvokeCondSetup);
            this.TabCtrl.Dock = ((DockStyle) manager.GetObject("TabCtrl.Dock"));
            this.TabCtrl.Enabled = ((bool) manager.GetObject("TabCtrl.Enabled"));
            this.TabCtrl.Font = ((Font) manager.GetObject("TabCtrl.Font"));
            this.TabCtrl.ImeMode = ((ImeMode) manager.GetObject("TabCtrl.ImeMode"));
            this.TabCtrl.ItemSize = ((Size) manager.GetObject("TabCtrl.ItemSize"));
            this.TabCtrl.Location = ((Point) manager.GetObject("TabCtrl.Location"));
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.Padding = ((Point) manager.GetObject("TabCtrl.Padding"));
            this.TabCtrl.RightToLeft = ((RightToLeft) manager.GetObject("TabCtrl.RightToLeft"));
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.ShowToolTips = ((bool) manager.GetObject("TabCtrl.ShowToolTips"));
            this.TabCtrl.Size = ((Size) manager.GetObject("TabCtrl.Size"));
            this.TabCtrl.TabIndex = ((int) manager.GetObject("TabCtrl.TabIndex"));
            this.TabCtrl.Text = manager.GetString("TabCtrl.Text");
            this.TabCtrl.Visible = ((bool) manager.GetObject("TabCtrl.Visible"));
            this.TabCtrl.SelectedIndexChanged += new EventHandler(this.TabCtrl_SelectedIndexChanged);
            this.FuncSetup.AccessibleDescription = manager.GetString("FuncSetup.AccessibleDescription");
            this.FuncSetup.AccessibleName = manager.GetString("FuncSetup.AccessibleName");
            this.FuncSetup.Anchor = ((AnchorStyles) manager.GetObject("FuncSetup.Anchor"));
            this.FuncSetup.AutoScroll = ((bool) manager.GetObject("FuncSetup.AutoScroll"));
            this.FuncSetup.AutoScrollMargin = ((Size) manager.GetObject("FuncSetup.AutoScrollMargin"));
            this.FuncSetup.AutoScrollMinSize = ((Size) manager.GetObject("FuncSetup.AutoScrollMinSize"));
            this.FuncSetup.BackgroundImage = ((Image) manager.GetObject("FuncSetup.BackgroundImage"));
            this.FuncSetup.Controls.Add(this.deviceSetupCtrl1);
            this.FuncSetup.Controls.Add(this.LayoutSetupgroupBox);
            this.FuncSetup.Dock = ((DockStyle) manager.GetObject("FuncSetup.Dock"));
            this.FuncSetup.Enabled = ((bool) manager.GetObject("FuncSetup.Enabled"));
            this.FuncSetup.Font = ((Font) manager.GetObject("FuncSetup.Font"));
            this.FuncSetup.ImageIndex = ((int) manager.GetObject("FuncSetup.ImageIndex"));
            this.FuncSetup.ImeMode = ((ImeMode) manager.GetObject("FuncSetup.ImeMode"));
            this.FuncSetup.Location = ((Point) manager.GetObject("FuncSetup.Location"));
            this.FuncSetup.Name = "FuncSetup";
            this.FuncSetup.RightToLeft = ((RightToLeft) manager.GetObject("FuncSetup.RightToLeft"));
            this.FuncSetup.Size = ((Size) manager.GetObject("FuncSetup.Size"));
            this.FuncSetup.TabIndex = ((int) manager.GetObject("FuncSetup.TabIndex"));
            this.FuncSetup.Text = manager.GetString("FuncSetup.Text");
            this.FuncSetup.ToolTipText = manager.GetString("FuncSetup.ToolTipText");
            this.FuncSetup.Visible = ((bool) manager.GetObject("FuncSetup.Visible"));
            this.deviceSetupCtrl1.AccessibleDescription = manager.GetString("deviceSetupCtrl1.AccessibleDescription");
            this.deviceSetupCtrl1.AccessibleName = manager.GetString("deviceSetupCtrl1.AccessibleName");
            this.deviceSetupCtrl1.AddDeviceAddress = false;
            this.deviceSetupCtrl1.AddNodeName = false;
            this.deviceSetupCtrl1.Anchor = ((AnchorStyles) manager.GetObject("deviceSetupCtrl1.Anchor"));
            this.deviceSetupCtrl1.AutoScroll = ((bool) manager.GetObject("deviceSetupCtrl1.AutoScroll"));
            this.deviceSetupCtrl1.AutoScrollMargin = ((Size) manager.GetObject("deviceSetupCtrl1.AutoScrollMargin"));
            this.deviceSetupCtrl1.AutoScrollMinSize = ((Size) manager.GetObject("deviceSetupCtrl1.AutoScrollMinSize"));
            this.deviceSetupCtrl1.BackgroundImage = ((Image) manager.GetObject("deviceSetupCtrl1.BackgroundImage"));
            this.deviceSetupCtrl1.DeviceNumberReadOnly = false;
            this.deviceSetupCtrl1.DeviceType = tagDeviceTypeEnum.DEVICETYPE_16BIT_UNSIGNED;
            this.deviceSetupCtrl1.Dock = ((DockStyle) manager.GetObject("deviceSetupCtrl1.Dock"));
            this.deviceSetupCtrl1.Enabled = ((bool) manager.GetObject("deviceSetupCtrl1.Enabled"));
            this.deviceSetupCtrl1.Font = ((Font) manager.GetObject("deviceSetupCtrl1.Font"));
            this.deviceSetupCtrl1.ImeMode = ((ImeMode) manager.GetObject("deviceSetupCtrl1.ImeMode"));
            this.deviceSetupCtrl1.Location = ((Point) manager.GetObject("deviceSetupCtrl1.Location"));
            this.deviceSetupCtrl1.Name = "deviceSetupCtrl1";
            this.deviceSetupCtrl1.RightToLeft = ((RightToLeft) manager.GetObject("deviceSetupCtrl1.RightToLeft"));
            this.deviceSetupCtrl1.Size = ((Size) manager.GetObject("deviceSetupCtrl1.Size"));
            this.deviceSetupCtrl1.TabIndex = ((int) manager.GetObject("deviceSetupCtrl1.TabIndex"));
            this.deviceSetupCtrl1.Visible = ((bool) manager.GetObject("deviceSetupCtrl1.Visible"));
            this.deviceSetupCtrl1.DeviceNumberChanged += new EventHandler(this.deviceSetupCtrl1_DeviceNumberChanged);
            this.deviceSetupCtrl1.SymbolAddCheckedChanged += new EventHandler(this.SymbolNameAddchkBox_Click);
            this.LayoutSetupgroupBox.AccessibleDescription = manager.GetString("LayoutSetupgroupBox.AccessibleDescription");
            this.LayoutSetupgroupBox.AccessibleName = manager.GetString("LayoutSetupgroupBox.AccessibleName");
            this.LayoutSetupgroupBox.Anchor = ((AnchorStyles) manager.GetObject("LayoutSetupgroupBox.Anchor"));
            this.LayoutSetupgroupBox.BackgroundImage = ((Image) manager.GetObject("LayoutSetupgroupBox.BackgroundImage"));
            this.LayoutSetupgroupBox.Controls.Add(this.PlaceNumberToCellsBtn);
            this.LayoutSetupgroupBox.Controls.Add(this.GrupLayoutAttentionLabel);
            this.LayoutSetupgroupBox.Controls.Add(this.RecordNumUpDown);
            this.LayoutSetupgroupBox.Controls.Add(this.RecordNumlabel);
            this.LayoutSetupgroupBox.Controls.Add(this.VerticalBtn);
            this.LayoutSetupgroupBox.Controls.Add(this.Patternlabel);
            this.LayoutSetupgroupBox.Controls.Add(this.HorizontalBtn);
            this.LayoutSetupgroupBox.Controls.Add(this.cellRangeSelectCtrl);
            this.LayoutSetupgroupBox.Controls.Add(this.groupBox1);
            this.LayoutSetupgroupBox.Dock = ((DockStyle) manager.GetObject("LayoutSetupgroupBox.Dock"));
            this.LayoutSetupgroupBox.Enabled = ((bool) manager.GetObject("LayoutSetupgroupBox.Enabled"));
            this.LayoutSetupgroupBox.Font = ((Font) manager.GetObject("LayoutSetupgroupBox.Font"));
            this.LayoutSetupgroupBox.ImeMode = ((ImeMode) manager.GetObject("LayoutSetupgroupBox.ImeMode"));
            this.LayoutSetupgroupBox.Location = ((Point) manager.GetObject("LayoutSetupgroupBox.Location"));
            this.LayoutSetupgroupBox.Name = "LayoutSetupgroupBox";
            this.LayoutSetupgroupBox.RightToLeft = ((RightToLeft) manager.GetObject("LayoutSetupgroupBox.RightToLeft"));
            this.LayoutSetupgroupBox.Size = ((Size) manager.GetObject("LayoutSetupgroupBox.Size"));
            this.LayoutSetupgroupBox.TabIndex = ((int) manager.GetObject("LayoutSetupgroupBox.TabIndex"));
            this.LayoutSetupgroupBox.TabStop = false;
            this.LayoutSetupgroupBox.Text = manager.GetString("LayoutSetupgroupBox.Text");
            this.LayoutSetupgroupBox.Visible = ((bool) manager.GetObject("LayoutSetupgroupBox.Visible"));
            this.PlaceNumberToCellsBtn.AccessibleDescription = manager.GetString("PlaceNumberToCellsBtn.AccessibleDescription");
            this.PlaceNumberToCellsBtn.AccessibleName = manager.GetString("PlaceNumberToCellsBtn.AccessibleName");
            this.PlaceNumberToCellsBtn.Anchor = ((AnchorStyles) manager.GetObject("PlaceNumberToCellsBtn.Anchor"));
            this.PlaceNumberToCellsBtn.BackgroundImage = ((Image) manager.GetObject("PlaceNumberToCellsBtn.BackgroundImage"));
            this.PlaceNumberToCellsBtn.Dock = ((DockStyle) manager.GetObject("PlaceNumberToCellsBtn.Dock"));
            this.PlaceNumberToCellsBtn.Enabled = ((bool) manager.GetObject("PlaceNumberToCellsBtn.Enabled"));
            this.PlaceNumberToCellsBtn.FlatStyle = ((FlatStyle) manager.GetObject("PlaceNumberToCellsBtn.FlatStyle"));
            this.PlaceNumberToCellsBtn.Font = ((Font) manager.GetObject("PlaceNumberToCellsBtn.Font"));
            this.PlaceNumberToCellsBtn.Image = ((Image) manager.GetObject("PlaceNumberToCellsBtn.Image"));
            this.PlaceNumberToCellsBtn.ImageAlign = ((ContentAlignment) manager.GetObject("PlaceNumberToCellsBtn.ImageAlign"));
            this.PlaceNumberToCellsBtn.ImageIndex = ((int) manager.GetObject("PlaceNumberToCellsBtn.ImageIndex"));
            this.PlaceNumberToCellsBtn.ImeMode = ((ImeMode) manager.GetObject("PlaceNumberToCellsBtn.ImeMode"));
            this.PlaceNumberToCellsBtn.Location = ((Point) manager.GetObject("PlaceNumberToCellsBtn.Location"));
            this.PlaceNumberToCellsBtn.Name = "PlaceNumberToCellsBtn";
            this.PlaceNumberToCellsBtn.RightToLeft = ((RightToLeft) manager.GetObject("PlaceNumberToCellsBtn.RightToLeft"));
            this.PlaceNumberToCellsBtn.Size = ((Size) manager.GetObject("PlaceNumberToCellsBtn.Size"));
            this.PlaceNumberToCellsBtn.TabIndex = ((int) manager.GetObject("PlaceNumberToCellsBtn.TabIndex"));
            this.PlaceNumberToCellsBtn.Text = manager.GetString("PlaceNumberToCellsBtn.Text");
            this.PlaceNumberToCellsBtn.TextAlign = ((ContentAlignment) manager.GetObject("PlaceNumberToCellsBtn.TextAlign"));
            this.PlaceNumberToCellsBtn.Visible = ((bool) manager.GetObject("PlaceNumberToCellsBtn.Visible"));
            this.PlaceNumberToCellsBtn.Click += new EventHandler(this.PlaceNumberToCellsBtn_Click);
            this.GrupLayoutAttentionLabel.AccessibleDescription = manager.GetString("GrupLayoutAttentionLabel.AccessibleDescription");
            this.GrupLayoutAttentionLabel.AccessibleName = manager.GetString("GrupLayoutAttentionLabel.AccessibleName");
            this.GrupLayoutAttentionLabel.Anchor = ((AnchorStyles) manager.GetObject("GrupLayoutAttentionLabel.Anchor"));
            this.GrupLayoutAttentionLabel.AutoSize = ((bool) manager.GetObject("GrupLayoutAttentionLabel.AutoSize"));
            this.GrupLayoutAttentionLabel.Dock = ((DockStyle) manager.GetObject("GrupLayoutAttentionLabel.Dock"));
            this.GrupLayoutAttentionLabel.Enabled = ((bool) manager.GetObject("GrupLayoutAttentionLabel.Enabled"));
            this.GrupLayoutAttentionLabel.Font = ((Font) manager.GetObject("GrupLayoutAttentionLabel.Font"));
            this.GrupLayoutAttentionLabel.Image = ((Image) manager.GetObject("GrupLayoutAttentionLabel.Image"));
            this.GrupLayoutAttentionLabel.ImageAlign = ((ContentAlignment) manager.GetObject("GrupLayoutAttentionLabel.ImageAlign"));
            this.GrupLayoutAttentionLabel.ImageIndex = ((int) manager.GetObject("GrupLayoutAttentionLabel.ImageIndex"));
            this.GrupLayoutAttentionLabel.ImeMode = ((ImeMode) manager.GetObject("GrupLayoutAttentionLabel.ImeMode"));
            this.GrupLayoutAttentionLabel.Location = ((Point) manager.GetObject("GrupLayoutAttentionLabel.Location"));
            this.GrupLayoutAttentionLabel.Name = "GrupLayoutAttentionLabel";
            this.GrupLayoutAttentionLabel.RightToLeft = ((RightToLeft) manager.GetObject("GrupLayoutAttentionLabel.RightToLeft"));
            this.GrupLayoutAttentionLabel.Size = ((Size) manager.GetObject("GrupLayoutAttentionLabel.Size"));
            this.GrupLayoutAttentionLabel.TabIndex = ((int) manager.GetObject("GrupLayoutAttentionLabel.TabIndex"));
            this.GrupLayoutAttentionLabel.Text = manager.GetString("GrupLayoutAttentionLabel.Text");
            this.GrupLayoutAttentionLabel.TextAlign = ((ContentAlignment) manager.GetObject("GrupLayoutAttentionLabel.TextAlign"));
            this.GrupLayoutAttentionLabel.Visible = ((bool) manager.GetObject("GrupLayoutAttentionLabel.Visible"));
            this.RecordNumUpDown.AccessibleDescription = manager.GetString("RecordNumUpDown.AccessibleDescription");
            this.RecordNumUpDown.AccessibleName = manager.GetString("RecordNumUpDown.AccessibleName");
            this.RecordNumUpDown.Anchor = ((AnchorStyles) manager.GetObject("RecordNumUpDown.Anchor"));
            this.RecordNumUpDown.Dock = ((DockStyle) manager.GetObject("RecordNumUpDown.Dock"));
            this.RecordNumUpDown.Enabled = ((bool) manager.GetObject("RecordNumUpDown.Enabled"));
            this.RecordNumUpDown.Font = ((Font) manager.GetObject("RecordNumUpDown.Font"));
            this.RecordNumUpDown.ImeMode = ((ImeMode) manager.GetObject("RecordNumUpDown.ImeMode"));
            this.RecordNumUpDown.Location = ((Point) manager.GetObject("RecordNumUpDown.Location"));
            int[] numArray1 = { 0x10000, 0, 0, 0 };
            this.RecordNumUpDown.Maximum = new decimal(numArray1);
            this.RecordNumUpDown.Name = "RecordNumUpDown";
            this.RecordNumUpDown.ReadOnly = true;
            this.RecordNumUpDown.RightToLeft = ((RightToLeft) manager.GetObject("RecordNumUpDown.RightToLeft"));
            this.RecordNumUpDown.Size = ((Size) manager.GetObject("RecordNumUpDown.Size"));
            this.RecordNumUpDown.TabIndex = ((int) manager.GetObject("RecordNumUpDown.TabIndex"));
            this.RecordNumUpDown.TextAlign = ((HorizontalAlignment) manager.GetObject("RecordNumUpDown.TextAlign"));
            this.RecordNumUpDown.ThousandsSeparator = ((bool) manager.GetObject("RecordNumUpDown.ThousandsSeparator"));
            this.RecordNumUpDown.UpDownAlign = ((LeftRightAlignment) manager.GetObject("RecordNumUpDown.UpDownAlign"));
            this.RecordNumUpDown.Visible = ((bool) manager.GetObject("RecordNumUpDown.Visible"));
            this.RecordNumlabel.AccessibleDescription = manager.GetString("RecordNumlabel.AccessibleDescription");
            this.RecordNumlabel.AccessibleName = manager.GetString("RecordNumlabel.AccessibleName");
            this.RecordNumlabel.Anchor = ((AnchorStyles) manager.GetObject("RecordNumlabel.Anchor"));
            this.RecordNumlabel.AutoSize = ((bool) manager.GetObject("RecordNumlabel.AutoSize"));
            this.RecordNumlabel.Dock = ((DockStyle) manager.GetObject("RecordNumlabel.Dock"));
            this.RecordNumlabel.Enabled = ((bool) manager.GetObject("RecordNumlabel.Enabled"));
            this.RecordNumlabel.Font = ((Font) manager.GetObject("RecordNumlabel.Font"));
            this.RecordNumlabel.Image = ((Image) manager.GetObject("RecordNumlabel.Image"));
            this.RecordNumlabel.ImageAlign = ((ContentAlignment) manager.GetObject("RecordNumlabel.ImageAlign"));
            this.RecordNumlabel.ImageIndex = ((int) manager.GetObject("RecordNumlabel.ImageIndex"));
            this.RecordNumlabel.ImeMode = ((ImeMode) manager.GetObject("RecordNumlabel.ImeMode"));
            this.RecordNumlabel.Location = ((Point) manager.GetObject("RecordNumlabel.Location"));
            this.RecordNumlabel.Name = "RecordNumlabel";
            this.RecordNumlabel.RightToLeft = ((RightToLeft) manager.GetObject("RecordNumlabel.RightToLeft"));
            this.RecordNumlabel.Size = ((Size) manager.GetObject("RecordNumlabel.Size"));
            this.RecordNumlabel.TabIndex = ((int) manager.GetObject("RecordNumlabel.TabIndex"));
            this.RecordNumlabel.Text = manager.GetString("RecordNumlabel.Text");
            this.RecordNumlabel.TextAlign = ((ContentAlignment) manager.GetObject("RecordNumlabel.TextAlign"));
            this.RecordNumlabel.Visible = ((bool) manager.GetObject("RecordNumlabel.Visible"));
            this.VerticalBtn.AccessibleDescription = manager.GetString("VerticalBtn.AccessibleDescription");
            this.VerticalBtn.AccessibleName = manager.GetString("VerticalBtn.AccessibleName");
            this.VerticalBtn.Anchor = ((AnchorStyles) manager.GetObject("VerticalBtn.Anchor"));
            this.VerticalBtn.Appearance = ((Appearance) manager.GetObject("VerticalBtn.Appearance"));
            this.VerticalBtn.BackgroundImage = ((Image) manager.GetObject("VerticalBtn.BackgroundImage"));
            this.VerticalBtn.CheckAlign = ((ContentAlignment) manager.GetObject("VerticalBtn.CheckAlign"));
            this.VerticalBtn.Dock = ((DockStyle) manager.GetObject("VerticalBtn.Dock"));
            this.VerticalBtn.Enabled = ((bool) manager.GetObject("VerticalBtn.Enabled"));
            this.VerticalBtn.FlatStyle = ((FlatStyle) manager.GetObject("VerticalBtn.FlatStyle"));
            this.VerticalBtn.Font = ((Font) manager.GetObject("VerticalBtn.Font"));
            this.VerticalBtn.Image = ((Image) manager.GetObject("VerticalBtn.Image"));
            this.VerticalBtn.ImageAlign = ((ContentAlignment) manager.GetObject("VerticalBtn.ImageAlign"));
            this.VerticalBtn.ImageIndex = ((int) manager.GetObject("VerticalBtn.ImageIndex"));
            this.VerticalBtn.ImeMode = ((ImeMode) manager.GetObject("VerticalBtn.ImeMode"));
            this.VerticalBtn.Location = ((Point) manager.GetObject("VerticalBtn.Location"));
            this.VerticalBtn.Name = "VerticalBtn";
            this.VerticalBtn.RightToLeft = ((RightToLeft) manager.GetObject("VerticalBtn.RightToLeft"));
            this.VerticalBtn.Size = ((Size) manager.GetObject("VerticalBtn.Size"));
            this.VerticalBtn.TabIndex = ((int) manager.GetObject("VerticalBtn.TabIndex"));
            this.VerticalBtn.Text = manager.GetString("VerticalBtn.Text");
            this.VerticalBtn.TextAlign = ((ContentAlignment) manager.GetObject("VerticalBtn.TextAlign"));
            this.VerticalBtn.Visible = ((bool) manager.GetObject("VerticalBtn.Visible"));
            this.VerticalBtn.Click += new EventHandler(this.LayoutTypeBtn_Click);
            this.Patternlabel.AccessibleDescription = manager.GetString("Patternlabel.AccessibleDescription");
            this.Patternlabel.AccessibleName = manager.GetString("Patternlabel.AccessibleName");
            this.Patternlabel.Anchor = ((AnchorStyles) manager.GetObject("Patternlabel.Anchor"));
            this.Patternlabel.AutoSize = ((bool) manager.GetObject("Patternlabel.AutoSize"));
            this.Patternlabel.Dock = ((DockStyle) manager.GetObject("Patternlabel.Dock"));
            this.Patternlabel.Enabled = ((bool) manager.GetObject("Patternlabel.Enabled"));
            this.Patternlabel.Font = ((Font) manager.GetObject("Patternlabel.Font"));
            this.Patternlabel.Image = ((Image) manager.GetObject("Patternlabel.Image"));
            this.Patternlabel.ImageAlign = ((ContentAlignment) manager.GetObject("Patternlabel.ImageAlign"));
            this.Patternlabel.ImageIndex = ((int) manager.GetObject("Patternlabel.ImageIndex"));
            this.Patternlabel.ImeMode = ((ImeMode) manager.GetObject("Patternlabel.ImeMode"));
            this.Patternlabel.Location = ((Point) manager.GetObject("Patternlabel.Location"));
            this.Patternlabel.Name = "Patternlabel";
            this.Patternlabel.RightToLeft = ((RightToLeft) manager.GetObject("Patternlabel.RightToLeft"));
            this.Patternlabel.Size = ((Size) manager.GetObject("Patternlabel.Size"));
            this.Patternlabel.TabIndex = ((int) manager.GetObject("Patternlabel.TabIndex"));
            this.Patternlabel.Text = manager.GetString("Patternlabel.Text");
            this.Patternlabel.TextAlign = ((ContentAlignment) manager.GetObject("Patternlabel.TextAlign"));
            this.Patternlabel.Visible = ((bool) manager.GetObject("Patternlabel.Visible"));
            this.HorizontalBtn.AccessibleDescription = manager.GetString("HorizontalBtn.AccessibleDescription");
            this.HorizontalBtn.AccessibleName = manager.GetString("HorizontalBtn.AccessibleName");
            this.HorizontalBtn.Anchor = ((AnchorStyles) manager.GetObject("HorizontalBtn.Anchor"));
            this.HorizontalBtn.Appearance = ((Appearance) manager.GetObject("HorizontalBtn.Appearance"));
            this.HorizontalBtn.BackgroundImage = ((Image) manager.GetObject("HorizontalBtn.BackgroundImage"));
            this.HorizontalBtn.CheckAlign = ((ContentAlignment) manager.GetObject("HorizontalBtn.CheckAlign"));
            this.HorizontalBtn.Dock = ((DockStyle) manager.GetObject("HorizontalBtn.Dock"));
            this.HorizontalBtn.Enabled = ((bool) manager.GetObject("HorizontalBtn.Enabled"));
            this.HorizontalBtn.FlatStyle = ((FlatStyle) manager.GetObject("HorizontalBtn.FlatStyle"));
            this.HorizontalBtn.Font = ((Font) manager.GetObject("HorizontalBtn.Font"));
            this.HorizontalBtn.Image = ((Image) manager.GetObject("HorizontalBtn.Image"));
            this.HorizontalBtn.ImageAlign = ((ContentAlignment) manager.GetObject("HorizontalBtn.ImageAlign"));
            this.HorizontalBtn.ImageIndex = ((int) manager.GetObject("HorizontalBtn.ImageIndex"));
            this.HorizontalBtn.ImeMode = ((ImeMode) manager.GetObject("HorizontalBtn.ImeMode"));
            this.HorizontalBtn.Location = ((Point) manager.GetObject("HorizontalBtn.Location"));
            this.HorizontalBtn.Name = "HorizontalBtn";
            this.HorizontalBtn.RightToLeft = ((RightToLeft) manager.GetObject("HorizontalBtn.RightToLeft"));
            this.HorizontalBtn.Size = ((Size) manager.GetObject("HorizontalBtn.Size"));
            this.HorizontalBtn.TabIndex = ((int) manager.GetObject("HorizontalBtn.TabIndex"));
            this.HorizontalBtn.Text = manager.GetString("HorizontalBtn.Text");
            this.HorizontalBtn.TextAlign = ((ContentAlignment) manager.GetObject("HorizontalBtn.TextAlign"));
            this.HorizontalBtn.Visible = ((bool) manager.GetObject("HorizontalBtn.Visible"));
            this.HorizontalBtn.Click += new EventHandler(this.LayoutTypeBtn_Click);
            this.cellRangeSelectCtrl.AccessibleDescription = manager.GetString("cellRangeSelectCtrl.AccessibleDescription");
            this.cellRangeSelectCtrl.AccessibleName = manager.GetString("cellRangeSelectCtrl.AccessibleName");
            this.cellRangeSelectCtrl.Anchor = ((AnchorStyles) manager.GetObject("cellRangeSelectCtrl.Anchor"));
            this.cellRangeSelectCtrl.AutoScroll = ((bool) manager.GetObject("cellRangeSelectCtrl.AutoScroll"));
            this.cellRangeSelectCtrl.AutoScrollMargin = ((Size) manager.GetObject("cellRangeSelectCtrl.AutoScrollMargin"));
            this.cellRangeSelectCtrl.AutoScrollMinSize = ((Size) manager.GetObject("cellRangeSelectCtrl.AutoScrollMinSize"));
            this.cellRangeSelectCtrl.BackgroundImage = ((Image) manager.GetObject("cellRangeSelectCtrl.BackgroundImage"));
            this.cellRangeSelectCtrl.DataKey = null;
            this.cellRangeSelectCtrl.DialogCloseWhenCellSelecting = true;
            this.cellRangeSelectCtrl.Dock = ((DockStyle) manager.GetObject("cellRangeSelectCtrl.Dock"));
            this.cellRangeSelectCtrl.Enabled = ((bool) manager.GetObject("cellRangeSelectCtrl.Enabled"));
            this.cellRangeSelectCtrl.Font = ((Font) manager.GetObject("cellRangeSelectCtrl.Font"));
            this.cellRangeSelectCtrl.ImeMode = ((ImeMode) manager.GetObject("cellRangeSelectCtrl.ImeMode"));
            this.cellRangeSelectCtrl.IsStaticTitleText = false;
            this.cellRangeSelectCtrl.Location = ((Point) manager.GetObject("cellRangeSelectCtrl.Location"));
            this.cellRangeSelectCtrl.Name = "cellRangeSelectCtrl";
            this.cellRangeSelectCtrl.RightToLeft = ((RightToLeft) manager.GetObject("cellRangeSelectCtrl.RightToLeft"));
            this.cellRangeSelectCtrl.Size = ((Size) manager.GetObject("cellRangeSelectCtrl.Size"));
            this.cellRangeSelectCtrl.TabIndex = ((int) manager.GetObject("cellRangeSelectCtrl.TabIndex"));
            this.cellRangeSelectCtrl.TitleBackColor = SystemColors.Control;
            this.cellRangeSelectCtrl.TitleColor = SystemColors.ControlText;
            this.cellRangeSelectCtrl.TitleText = "対象セル範囲";
            this.cellRangeSelectCtrl.Visible = ((bool) manager.GetObject("cellRangeSelectCtrl.Visible"));
            this.cellRangeSelectCtrl.OnChangeCellRange += new SendStringEventHandler(this.cellRangeSelectCtrl_OnChangeCellRange);
            this.groupBox1.AccessibleDescription = manager.GetString("groupBox1.AccessibleDescription");
            this.groupBox1.AccessibleName = manager.GetString("groupBox1.AccessibleName");
            this.groupBox1.Anchor = ((AnchorStyles) manager.GetObject("groupBox1.Anchor"));
            this.groupBox1.BackgroundImage = ((Image) manager.GetObject("groupBox1.BackgroundImage"));
            this.groupBox1.Controls.Add(this.SampleImgLabel);
            this.groupBox1.Controls.Add(this.SampleImgExpalinLabel);
            this.groupBox1.Controls.Add(this.vhArrowLabel1);
            this.groupBox1.Controls.Add(this.SampleViewlabel);
            this.groupBox1.Dock = ((DockStyle) manager.GetObject("groupBox1.Dock"));
            this.groupBox1.Enabled = ((bool) manager.GetObject("groupBox1.Enabled"));
            this.groupBox1.Font = ((Font) manager.GetObject("groupBox1.Font"));
            this.groupBox1.ImeMode = ((ImeMode) manager.GetObject("groupBox1.ImeMode"));
            this.groupBox1.Location = ((Point) manager.GetObject("groupBox1.Location"));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = ((RightToLeft) manager.GetObject("groupBox1.RightToLeft"));
            this.groupBox1.Size = ((Size) manager.GetObject("groupBox1.Size"));
            this.groupBox1.TabIndex = ((int) manager.GetObject("groupBox1.TabIndex"));
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = manager.GetString("groupBox1.Text");
            this.groupBox1.Visible = ((bool) manager.GetObject("groupBox1.Visible"));
            this.SampleImgLabel.AccessibleDescription = manager.GetString("SampleImgLabel.AccessibleDescription");
            this.SampleImgLabel.AccessibleName = manager.GetString("SampleImgLabel.AccessibleName");
            this.SampleImgLabel.Anchor = ((AnchorStyles) manager.GetObject("SampleImgLabel.Anchor"));
            this.SampleImgLabel.AutoSize = ((bool) manager.GetObject("SampleImgLabel.AutoSize"));
            this.SampleImgLabel.Dock = ((DockStyle) manager.GetObject("SampleImgLabel.Dock"));
            this.SampleImgLabel.Enabled = ((bool) manager.GetObject("SampleImgLabel.Enabled"));
            this.SampleImgLabel.Font = ((Font) manager.GetObject("SampleImgLabel.Font"));
            this.SampleImgLabel.Image = ((Image) manager.GetObject("SampleImgLabel.Image"));
            this.SampleImgLabel.ImageAlign = ((ContentAlignment) manager.GetObject("SampleImgLabel.ImageAlign"));
            this.SampleImgLabel.ImageIndex = ((int) manager.GetObject("SampleImgLabel.ImageIndex"));
            this.SampleImgLabel.ImeMode = ((ImeMode) manager.GetObject("SampleImgLabel.ImeMode"));
            this.SampleImgLabel.Location = ((Point) manager.GetObject("SampleImgLabel.Location"));
            this.SampleImgLabel.Name = "SampleImgLabel";
            this.SampleImgLabel.RightToLeft = ((RightToLeft) manager.GetObject("SampleImgLabel.RightToLeft"));
            this.SampleImgLabel.Size = ((Size) manager.GetObject("SampleImgLabel.Size"));
            this.SampleImgLabel.TabIndex = ((int) manager.GetObject("SampleImgLabel.TabIndex"));
            this.SampleImgLabel.Text = manager.GetString("SampleImgLabel.Text");
            this.SampleImgLabel.TextAlign = ((ContentAlignment) manager.GetObject("SampleImgLabel.TextAlign"));
            this.SampleImgLabel.Visible = ((bool) manager.GetObject("SampleImgLabel.Visible"));
            this.SampleImgExpalinLabel.AccessibleDescription = manager.GetString("SampleImgExpalinLabel.AccessibleDescription");
            this.SampleImgExpalinLabel.AccessibleName = manager.GetString("SampleImgExpalinLabel.AccessibleName");
            this.SampleImgExpalinLabel.Anchor = ((AnchorStyles) manager.GetObject("SampleImgExpalinLabel.Anchor"));
            this.SampleImgExpalinLabel.AutoSize = ((bool) manager.GetObject("SampleImgExpalinLabel.AutoSize"));
            this.SampleImgExpalinLabel.Dock = ((DockStyle) manager.GetObject("SampleImgExpalinLabel.Dock"));
            this.SampleImgExpalinLabel.Enabled = ((bool) manager.GetObject("SampleImgExpalinLabel.Enabled"));
            this.SampleImgExpalinLabel.Font = ((Font) manager.GetObject("SampleImgExpalinLabel.Font"));
            this.SampleImgExpalinLabel.Image = ((Image) manager.GetObject("SampleImgExpalinLabel.Image"));
            this.SampleImgExpalinLabel.ImageAlign = ((ContentAlignment) manager.GetObject("SampleImgExpalinLabel.ImageAlign"));
            this.SampleImgExpalinLabel.ImageIndex = ((int) manager.GetObject("SampleImgExpalinLabel.ImageIndex"));
            this.SampleImgExpalinLabel.ImeMode = ((ImeMode) manager.GetObject("SampleImgExpalinLabel.ImeMode"));
            this.SampleImgExpalinLabel.Location = ((Point) manager.GetObject("SampleImgExpalinLabel.Location"));
            this.SampleImgExpalinLabel.Name = "SampleImgExpalinLabel";
            this.SampleImgExpalinLabel.RightToLeft = ((RightToLeft) manager.GetObject("SampleImgExpalinLabel.RightToLeft"));
            this.SampleImgExpalinLabel.Size = ((Size) manager.GetObject("SampleImgExpalinLabel.Size"));
            this.SampleImgExpalinLabel.TabIndex = ((int) manager.GetObject("SampleImgExpalinLabel.TabIndex"));
            this.SampleImgExpalinLabel.Text = manager.GetString("SampleImgExpalinLabel.Text");
            this.SampleImgExpalinLabel.TextAlign = ((ContentAlignment) manager.GetObject("SampleImgExpalinLabel.TextAlign"));
            this.SampleImgExpalinLabel.Visible = ((bool) manager.GetObject("SampleImgExpalinLabel.Visible"));
            this.vhArrowLabel1.AccessibleDescription = manager.GetString("vhArrowLabel1.AccessibleDescription");
            this.vhArrowLabel1.AccessibleName = manager.GetString("vhArrowLabel1.AccessibleName");
            this.vhArrowLabel1.Anchor = ((AnchorStyles) manager.GetObject("vhArrowLabel1.Anchor"));
            this.vhArrowLabel1.ArrowRateOfCtrl = 20;
            this.vhArrowLabel1.AutoSize = ((bool) manager.GetObject("vhArrowLabel1.AutoSize"));
            this.vhArrowLabel1.BackColor = Color.FromArgb(0x40, 0, 0, 0xff);
            this.vhArrowLabel1.Dock = ((DockStyle) manager.GetObject("vhArrowLabel1.Dock"));
            this.vhArrowLabel1.Enabled = ((bool) manager.GetObject("vhArrowLabel1.Enabled"));
            this.vhArrowLabel1.Font = ((Font) manager.GetObject("vhArrowLabel1.Font"));
            this.vhArrowLabel1.Image = ((Image) manager.GetObject("vhArrowLabel1.Image"));
            this.vhArrowLabel1.ImageAlign = ((ContentAlignment) manager.GetObject("vhArrowLabel1.ImageAlign"));
            this.vhArrowLabel1.ImageIndex = ((int) manager.GetObject("vhArrowLabel1.ImageIndex"));
            this.vhArrowLabel1.ImeMode = ((ImeMode) manager.GetObject("vhArrowLabel1.ImeMode"));
            this.vhArrowLabel1.Location = ((Point) manager.GetObject("vhArrowLabel1.Location"));
            this.vhArrowLabel1.Name = "vhArrowLabel1";
            this.vhArrowLabel1.RightToLeft = ((RightToLeft) manager.GetObject("vhArrowLabel1.RightToLeft"));
            this.vhArrowLabel1.Size = ((Size) manager.GetObject("vhArrowLabel1.Size"));
            this.vhArrowLabel1.TabIndex = ((int) manager.GetObject("vhArrowLabel1.TabIndex"));
            this.vhArrowLabel1.Text = manager.GetString("vhArrowLabel1.Text");
            this.vhArrowLabel1.TextAlign = ((ContentAlignment) manager.GetObject("vhArrowLabel1.TextAlign"));
            this.vhArrowLabel1.VHType = 0;
            this.vhArrowLabel1.Visible = ((bool) manager.GetObject("vhArrowLabel1.Visible"));
            this.SampleViewlabel.AccessibleDescription = manager.GetString("SampleViewlabel.AccessibleDescription");
            this.SampleViewlabel.AccessibleName = manager.GetString("SampleViewlabel.AccessibleName");
            this.SampleViewlabel.Anchor = ((AnchorStyles) manager.GetObject("SampleViewlabel.Anchor"));
            this.SampleViewlabel.AutoSize = ((bool) manager.GetObject("SampleViewlabel.AutoSize"));
            this.SampleViewlabel.BorderStyle = BorderStyle.FixedSingle;
            this.SampleViewlabel.Dock = ((DockStyle) manager.GetObject("SampleViewlabel.Dock"));
            this.SampleViewlabel.Enabled = ((bool) manager.GetObject("SampleViewlabel.Enabled"));
            this.SampleViewlabel.Font = ((Font) manager.GetObject("SampleViewlabel.Font"));
            this.SampleViewlabel.Image = ((Image) manager.GetObject("SampleViewlabel.Image"));
            this.SampleViewlabel.ImageAlign = ((ContentAlignment) manager.GetObject("SampleViewlabel.ImageAlign"));
            this.SampleViewlabel.ImageIndex = ((int) manager.GetObject("SampleViewlabel.ImageIndex"));
            this.SampleViewlabel.ImeMode = ((ImeMode) manager.GetObject("SampleViewlabel.ImeMode"));
            this.SampleViewlabel.Location = ((Point) manager.GetObject("SampleViewlabel.Location"));
            this.SampleViewlabel.Name = "SampleViewlabel";
            this.SampleViewlabel.RightToLeft = ((RightToLeft) manager.GetObject("SampleViewlabel.RightToLeft"));
            this.SampleViewlabel.Size = ((Size) manager.GetObject("SampleViewlabel.Size"));
            this.SampleViewlabel.TabIndex = ((int) manager.GetObject("SampleViewlabel.TabIndex"));
            this.SampleViewlabel.Text = manager.GetString("SampleViewlabel.Text");
            this.SampleViewlabel.TextAlign = ((ContentAlignment) manager.GetObject("SampleViewlabel.TextAlign"));
            this.SampleViewlabel.Visible = ((bool) manager.GetObject("SampleViewlabel.Visible"));
            this.RecordIndicationMethod.AccessibleDescription = manager.GetString("RecordIndicationMethod.AccessibleDescription");
            this.RecordIndicationMethod.AccessibleName = manager.GetString("RecordIndicationMethod.AccessibleName");
            this.RecordIndicationMethod.Anchor = ((AnchorStyles) manager.GetObject("RecordIndicationMethod.Anchor"));
            this.RecordIndicationMethod.AutoScroll = ((bool) manager.GetObject("RecordIndicationMethod.AutoScroll"));
            this.RecordIndicationMethod.AutoScrollMargin = ((Size) manager.GetObject("RecordIndicationMethod.AutoScrollMargin"));
            this.RecordIndicationMethod.AutoScrollMinSize = ((Size) manager.GetObject("RecordIndicationMethod.AutoScrollMinSize"));
            this.RecordIndicationMethod.BackgroundImage = ((Image) manager.GetObject("RecordIndicationMethod.BackgroundImage"));
            this.RecordIndicationMethod.Controls.Add(this.RecordNumberExplanation);
            this.RecordIndicationMethod.Controls.Add(this.WritegroupBox);
            this.RecordIndicationMethod.Controls.Add(this.StaticgroupBox);
            this.RecordIndicationMethod.Dock = ((DockStyle) manager.GetObject("RecordIndicationMethod.Dock"));
            this.RecordIndicationMethod.Enabled = ((bool) manager.GetObject("RecordIndicationMethod.Enabled"));
            this.RecordIndicationMethod.Font = ((Font) manager.GetObject("RecordIndicationMethod.Font"));
            this.RecordIndicationMethod.ImageIndex = ((int) manager.GetObject("RecordIndicationMethod.ImageIndex"));
            this.RecordIndicationMethod.ImeMode = ((ImeMode) manager.GetObject("RecordIndicationMethod.ImeMode"));
            this.RecordIndicationMethod.Location = ((Point) manager.GetObject("RecordIndicationMethod.Location"));
            this.RecordIndicationMethod.Name = "RecordIndicationMethod";
            this.RecordIndicationMethod.RightToLeft = ((RightToLeft) manager.GetObject("RecordIndicationMethod.RightToLeft"));
            this.RecordIndicationMethod.Size = ((Size) manager.GetObject("RecordIndicationMethod.Size"));
            this.RecordIndicationMethod.TabIndex = ((int) manager.GetObject("RecordIndicationMethod.TabIndex"));
            this.RecordIndicationMethod.Text = manager.GetString("RecordIndicationMethod.Text");
            this.RecordIndicationMethod.ToolTipText = manager.GetString("RecordIndicationMethod.ToolTipText");
            this.RecordIndicationMethod.Visible = ((bool) manager.GetObject("RecordIndicationMethod.Visible"));
            this.RecordNumberExplanation.AccessibleDescription = manager.GetString("RecordNumberExplanation.AccessibleDescription");
            this.RecordNumberExplanation.AccessibleName = manager.GetString("RecordNumberExplanation.AccessibleName");
            this.RecordNumberExplanation.Anchor = ((AnchorStyles) manager.GetObject("RecordNumberExplanation.Anchor"));
            this.RecordNumberExplanation.AutoSize = ((bool) manager.GetObject("RecordNumberExplanation.AutoSize"));
            this.RecordNumberExplanation.Dock = ((DockStyle) manager.GetObject("RecordNumberExplanation.Dock"));
            this.RecordNumberExplanation.Enabled = ((bool) manager.GetObject("RecordNumberExplanation.Enabled"));
            this.RecordNumberExplanation.Font = ((Font) manager.GetObject("RecordNumberExplanation.Font"));
            this.RecordNumberExplanation.Image = ((Image) manager.GetObject("RecordNumberExplanation.Image"));
            this.RecordNumberExplanation.ImageAlign = ((ContentAlignment) manager.GetObject("RecordNumberExplanation.ImageAlign"));
            this.RecordNumberExplanation.ImageIndex = ((int) manager.GetObject("RecordNumberExplanation.ImageIndex"));
            this.RecordNumberExplanation.ImeMode = ((ImeMode) manager.GetObject("RecordNumberExplanation.ImeMode"));
            this.RecordNumberExplanation.Location = ((Point) manager.GetObject("RecordNumberExplanation.Location"));
            this.RecordNumberExplanation.Name = "RecordNumberExplanation";
            this.RecordNumberExplanation.RightToLeft = ((RightToLeft) manager.GetObject("RecordNumberExplanation.RightToLeft"));
            this.RecordNumberExplanation.Size = ((Size) manager.GetObject("RecordNumberExplanation.Size"));
            this.RecordNumberExplanation.TabIndex = ((int) manager.GetObject("RecordNumberExplanation.TabIndex"));
            this.RecordNumberExplanation.Text = manager.GetString("RecordNumberExplanation.Text");
            this.RecordNumberExplanation.TextAlign = ((ContentAlignment) manager.GetObject("RecordNumberExplanation.TextAlign"));
            this.RecordNumberExplanation.Visible = ((bool) manager.GetObject("RecordNumberExplanation.Visible"));
            this.WritegroupBox.AccessibleDescription = manager.GetString("WritegroupBox.AccessibleDescription");
            this.WritegroupBox.AccessibleName = manager.GetString("WritegroupBox.AccessibleName");
            this.WritegroupBox.Anchor = ((AnchorStyles) manager.GetObject("WritegroupBox.Anchor"));
            this.WritegroupBox.BackgroundImage = ((Image) manager.GetObject("WritegroupBox.BackgroundImage"));
            this.WritegroupBox.Controls.Add(this.WriteRecNumSetCtrl);
            this.WritegroupBox.Dock = ((DockStyle) manager.GetObject("WritegroupBox.Dock"));
            this.WritegroupBox.Enabled = ((bool) manager.GetObject("WritegroupBox.Enabled"));
            this.WritegroupBox.Font = ((Font) manager.GetObject("WritegroupBox.Font"));
            this.WritegroupBox.ImeMode = ((ImeMode) manager.GetObject("WritegroupBox.ImeMode"));
            this.WritegroupBox.Location = ((Point) manager.GetObject("WritegroupBox.Location"));
            this.WritegroupBox.Name = "WritegroupBox";
            this.WritegroupBox.RightToLeft = ((RightToLeft) manager.GetObject("WritegroupBox.RightToLeft"));
            this.WritegroupBox.Size = ((Size) manager.GetObject("WritegroupBox.Size"));
            this.WritegroupBox.TabIndex = ((int) manager.GetObject("WritegroupBox.TabIndex"));
            this.WritegroupBox.TabStop = false;
            this.WritegroupBox.Text = manager.GetString("WritegroupBox.Text");
            this.WritegroupBox.Visible = ((bool) manager.GetObject("WritegroupBox.Visible"));
            this.WriteRecNumSetCtrl.AccessibleDescription = manager.GetString("WriteRecNumSetCtrl.AccessibleDescription");
            this.WriteRecNumSetCtrl.AccessibleName = manager.GetString("WriteRecNumSetCtrl.AccessibleName");
            this.WriteRecNumSetCtrl.Anchor = ((AnchorStyles) manager.GetObject("WriteRecNumSetCtrl.Anchor"));
            this.WriteRecNumSetCtrl.AutoScroll = ((bool) manager.GetObject("WriteRecNumSetCtrl.AutoScroll"));
            this.WriteRecNumSetCtrl.AutoScrollMargin = ((Size) manager.GetObject("WriteRecNumSetCtrl.AutoScrollMargin"));
            this.WriteRecNumSetCtrl.AutoScrollMinSize = ((Size) manager.GetObject("WriteRecNumSetCtrl.AutoScrollMinSize"));
            this.WriteRecNumSetCtrl.BackgroundImage = ((Image) manager.GetObject("WriteRecNumSetCtrl.BackgroundImage"));
            this.WriteRecNumSetCtrl.DataKey = null;
            this.WriteRecNumSetCtrl.DeviceType = tagDeviceTypeEnum.DEVICETYPE_16BIT_UNSIGNED;
            this.WriteRecNumSetCtrl.Dock = ((DockStyle) manager.GetObject("WriteRecNumSetCtrl.Dock"));
            this.WriteRecNumSetCtrl.Enabled = ((bool) manager.GetObject("WriteRecNumSetCtrl.Enabled"));
            this.WriteRecNumSetCtrl.Font = ((Font) manager.GetObject("WriteRecNumSetCtrl.Font"));
            this.WriteRecNumSetCtrl.ImeMode = ((ImeMode) manager.GetObject("WriteRecNumSetCtrl.ImeMode"));
            this.WriteRecNumSetCtrl.IsStaticTitleText = false;
            this.WriteRecNumSetCtrl.Location = ((Point) manager.GetObject("WriteRecNumSetCtrl.Location"));
            this.WriteRecNumSetCtrl.Name = "WriteRecNumSetCtrl";
            this.WriteRecNumSetCtrl.RecIndication = tagRecordIndicationEnum.RECORDINDICATION_BYDEVICE;
            this.WriteRecNumSetCtrl.RightToLeft = ((RightToLeft) manager.GetObject("WriteRecNumSetCtrl.RightToLeft"));
            this.WriteRecNumSetCtrl.Size = ((Size) manager.GetObject("WriteRecNumSetCtrl.Size"));
            this.WriteRecNumSetCtrl.StringNumber = 1;
            this.WriteRecNumSetCtrl.TabIndex = ((int) manager.GetObject("WriteRecNumSetCtrl.TabIndex"));
            this.WriteRecNumSetCtrl.TitleBackColor = SystemColors.Control;
            this.WriteRecNumSetCtrl.TitleColor = SystemColors.ControlText;
            this.WriteRecNumSetCtrl.TitleText = "";
            this.WriteRecNumSetCtrl.Visible = ((bool) manager.GetObject("WriteRecNumSetCtrl.Visible"));
            this.StaticgroupBox.AccessibleDescription = manager.GetString("StaticgroupBox.AccessibleDescription");
            this.StaticgroupBox.AccessibleName = manager.GetString("StaticgroupBox.AccessibleName");
            this.StaticgroupBox.Anchor = ((AnchorStyles) manager.GetObject("StaticgroupBox.Anchor"));
            this.StaticgroupBox.BackgroundImage = ((Image) manager.GetObject("StaticgroupBox.BackgroundImage"));
            this.StaticgroupBox.Controls.Add(this.ReadRecNumSetCtrl);
            this.StaticgroupBox.Dock = ((DockStyle) manager.GetObject("StaticgroupBox.Dock"));
            this.StaticgroupBox.Enabled = ((bool) manager.GetObject("StaticgroupBox.Enabled"));
            this.StaticgroupBox.Font = ((Font) manager.GetObject("StaticgroupBox.Font"));
            this.StaticgroupBox.ImeMode = ((ImeMode) manager.GetObject("StaticgroupBox.ImeMode"));
            this.StaticgroupBox.Location = ((Point) manager.GetObject("StaticgroupBox.Location"));
            this.StaticgroupBox.Name = "StaticgroupBox";
            this.StaticgroupBox.RightToLeft = ((RightToLeft) manager.GetObject("StaticgroupBox.RightToLeft"));
            this.StaticgroupBox.Size = ((Size) manager.GetObject("StaticgroupBox.Size"));
            this.StaticgroupBox.TabIndex = ((int) manager.GetObject("StaticgroupBox.TabIndex"));
            this.StaticgroupBox.TabStop = false;
            this.StaticgroupBox.Text = manager.GetString("StaticgroupBox.Text");
            this.StaticgroupBox.Visible = ((bool) manager.GetObject("StaticgroupBox.Visible"));
            this.ReadRecNumSetCtrl.AccessibleDescription = manager.GetString("ReadRecNumSetCtrl.AccessibleDescription");
            this.ReadRecNumSetCtrl.AccessibleName = manager.GetString("ReadRecNumSetCtrl.AccessibleName");
            this.ReadRecNumSetCtrl.Anchor = ((AnchorStyles) manager.GetObject("ReadRecNumSetCtrl.Anchor"));
            this.ReadRecNumSetCtrl.AutoScroll = ((bool) manager.GetObject("ReadRecNumSetCtrl.AutoScroll"));
            this.ReadRecNumSetCtrl.AutoScrollMargin = ((Size) manager.GetObject("ReadRecNumSetCtrl.AutoScrollMargin"));
            this.ReadRecNumSetCtrl.AutoScrollMinSize = ((Size) manager.GetObject("ReadRecNumSetCtrl.AutoScrollMinSize"));
            this.ReadRecNumSetCtrl.BackgroundImage = ((Image) manager.GetObject("ReadRecNumSetCtrl.BackgroundImage"));
            this.ReadRecNumSetCtrl.DataKey = null;
            this.ReadRecNumSetCtrl.DeviceType = tagDeviceTypeEnum.DEVICETYPE_16BIT_UNSIGNED;
            this.ReadRecNumSetCtrl.Dock = ((DockStyle) manager.GetObject("ReadRecNumSetCtrl.Dock"));
            this.ReadRecNumSetCtrl.Enabled = ((bool) manager.GetObject("ReadRecNumSetCtrl.Enabled"));
            this.ReadRecNumSetCtrl.Font = ((Font) manager.GetObject("ReadRecNumSetCtrl.Font"));
            this.ReadRecNumSetCtrl.ImeMode = ((ImeMode) manager.GetObject("ReadRecNumSetCtrl.ImeMode"));
            this.ReadRecNumSetCtrl.IsStaticTitleText = false;
            this.ReadRecNumSetCtrl.Location = ((Point) manager.GetObject("ReadRecNumSetCtrl.Location"));
            this.ReadRecNumSetCtrl.Name = "ReadRecNumSetCtrl";
            this.ReadRecNumSetCtrl.RecIndication = tagRecordIndicationEnum.RECORDINDICATION_BYDEVICE;
            this.ReadRecNumSetCtrl.RightToLeft = ((RightToLeft) manager.GetObject("ReadRecNumSetCtrl.RightToLeft"));
            this.ReadRecNumSetCtrl.Size = ((Size) manager.GetObject("ReadRecNumSetCtrl.Size"));
            this.ReadRecNumSetCtrl.StringNumber = 1;
            this.ReadRecNumSetCtrl.TabIndex = ((int) manager.GetObject("ReadRecNumSetCtrl.TabIndex"));
            this.ReadRecNumSetCtrl.TitleBackColor = SystemColors.Control;
            this.ReadRecNumSetCtrl.TitleColor = SystemColors.ControlText;
            this.ReadRecNumSetCtrl.TitleText = "";
            this.ReadRecNumSetCtrl.Visible = ((bool) manager.GetObject("ReadRecNumSetCtrl.Visible"));
            this.InvokeCondSetup.AccessibleDescription = manager.GetString("InvokeCondSetup.AccessibleDescription");
            this.InvokeCondSetup.AccessibleName = manager.GetString("InvokeCondSetup.AccessibleName");
            this.InvokeCondSetup.Anchor = ((AnchorStyles) manager.GetObject("InvokeCondSetup.Anchor"));
            this.InvokeCondSetup.AutoScroll = ((bool) manager.GetObject("InvokeCondSetup.AutoScroll"));
            this.InvokeCondSetup.AutoScrollMargin = ((Size) manager.GetObject("InvokeCondSetup.AutoScrollMargin"));
            this.InvokeCondSetup.AutoScrollMinSize = ((Size) manager.GetObject("InvokeCondSetup.AutoScrollMinSize"));
            this.InvokeCondSetup.BackgroundImage = ((Image) manager.GetObject("InvokeCondSetup.BackgroundImage"));
            this.InvokeCondSetup.Controls.Add(this.triggerSetupCtrl1);
            this.InvokeCondSetup.Dock = ((DockStyle) manager.GetObject("InvokeCondSetup.Dock"));
            this.InvokeCondSetup.Enabled = ((bool) manager.GetObject("InvokeCondSetup.Enabled"));
            this.InvokeCondSetup.Font = ((Font) manager.GetObject("InvokeCondSetup.Font"));
            this.InvokeCondSetup.ImageIndex = ((int) manager.GetObject("InvokeCondSetup.ImageIndex"));
            this.InvokeCondSetup.ImeMode = ((ImeMode) manager.GetObject("InvokeCondSetup.ImeMode"));
            this.InvokeCondSetup.Location = ((Point) manager.GetObject("InvokeCondSetup.Location"));
            this.InvokeCondSetup.Name = "InvokeCondSetup";
            this.InvokeCondSetup.RightToLeft = ((RightToLeft) manager.GetObject("InvokeCondSetup.RightToLeft"));
            this.InvokeCondSetup.Size = ((Size) manager.GetObject("InvokeCondSetup.Size"));
            this.InvokeCondSetup.TabIndex = ((int) manager.GetObject("InvokeCondSetup.TabIndex"));
            this.InvokeCondSetup.Text = manager.GetString("InvokeCondSetup.Text");
            this.InvokeCondSetup.ToolTipText = manager.GetString("InvokeCondSetup.ToolTipText");
            this.InvokeCondSetup.Visible = ((bool) manager.GetObject("InvokeCondSetup.Visible"));
            this.triggerSetupCtrl1.AccessibleDescription = manager.GetString("triggerSetupCtrl1.AccessibleDescription");
            this.triggerSetupCtrl1.AccessibleName = manager.GetString("triggerSetupCtrl1.AccessibleName");
            this.triggerSetupCtrl1.Anchor = ((AnchorStyles) manager.GetObject("triggerSetupCtrl1.Anchor"));
            this.triggerSetupCtrl1.AutoScroll = ((bool) manager.GetObject("triggerSetupCtrl1.AutoScroll"));
            this.triggerSetupCtrl1.AutoScrollMargin = ((Size) manager.GetObject("triggerSetupCtrl1.AutoScrollMargin"));
            this.triggerSetupCtrl1.AutoScrollMinSize = ((Size) manager.GetObject("triggerSetupCtrl1.AutoScrollMinSize"));
            this.triggerSetupCtrl1.BackgroundImage = ((Image) manager.GetObject("triggerSetupCtrl1.BackgroundImage"));
            this.triggerSetupCtrl1.Dock = ((DockStyle) manager.GetObject("triggerSetupCtrl1.Dock"));
            this.triggerSetupCtrl1.Enabled = ((bool) manager.GetObject("triggerSetupCtrl1.Enabled"));
            this.triggerSetupCtrl1.Font = ((Font) manager.GetObject("triggerSetupCtrl1.Font"));
            this.triggerSetupCtrl1.ImeMode = ((ImeMode) manager.GetObject("triggerSetupCtrl1.ImeMode"));
            this.triggerSetupCtrl1.Location = ((Point) manager.GetObject("triggerSetupCtrl1.Location"));
            this.triggerSetupCtrl1.Name = "triggerSetupCtrl1";
            this.triggerSetupCtrl1.PrimaryFunctionText = "";
            this.triggerSetupCtrl1.RightToLeft = ((RightToLeft) manager.GetObject("triggerSetupCtrl1.RightToLeft"));
            this.triggerSetupCtrl1.SecondlyFunctionText = "";
            this.triggerSetupCtrl1.Size = ((Size) manager.GetObject("triggerSetupCtrl1.Size"));
            this.triggerSetupCtrl1.TabIndex = ((int) manager.GetObject("triggerSetupCtrl1.TabIndex"));
            this.triggerSetupCtrl1.Visible = ((bool) manager.GetObject("triggerSetupCtrl1.Visible"));
            this.triggerSetupCtrl1.NewButton_Click += new TriggerEditEventHandler(this.CloseDialogForCreateNewBtn);
            base.AccessibleDescription = manager.GetString("$this.AccessibleDescription");
            base.AccessibleName = manager.GetString("$this.AccessibleName");
            base.AutoScale = false;
            base.AutoScaleBaseSize = ((Size) manager.GetObject("$this.AutoScaleBaseSize"));
            this.AutoScroll = ((bool) manager.GetObject("$this.AutoScroll"));
            base.AutoScrollMargin = ((Size) manager.GetObject("$this.AutoScrollMargin"));
            base.AutoScrollMinSize = ((Size) manager.GetObject("$this.AutoScrollMinSize"));
            this.BackgroundImage = ((Image) manager.GetObject("$this.BackgroundImage"));
            base.ClientSize = ((Size) manager.GetObject("$this.ClientSize"));
            base.Controls.Add(this.TabCtrl);
            base.Enabled = ((bool) manager.GetObject("$this.Enabled"));
            this.Font = ((Font) manager.GetObject("$this.Font"));
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = ((Icon) manager.GetObject("$this.Icon"));
            base.ImeMode = ((ImeMode) manager.GetObject("$this.ImeMode"));
            base.Location = ((Point) manager.GetObject("$this.Location"));
            base.MaximizeBox = false;
            base.MaximumSize = ((Size) manager.GetObject("$this.MaximumSize"));
            base.MinimumSize = ((Size) manager.GetObject("$this.MinimumSize"));
            base.Name = "PRecipe";
            this.RightToLeft = ((RightToLeft) manager.GetObject("$this.RightToLeft"));
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = ((FormStartPosition) manager.GetObject("$this.StartPosition"));
            this.Text = manager.GetString("$this.Text");
            base.TopMost = true;
            base.Load += new EventHandler(this.PRecipe_Load);
            base.Controls.SetChildIndex(this.button_OK, 0);
            base.Controls.SetChildIndex(this.button_Cancel, 0);
            base.Controls.SetChildIndex(this.TabCtrl, 0);
            this.TabCtrl.ResumeLayout(false);
            this.FuncSetup.ResumeLayout(false);
            this.LayoutSetupgroupBox.ResumeLayout(false);
            this.RecordNumUpDown.EndInit();
            this.groupBox1.ResumeLayout(false);
            this.RecordIndicationMethod.ResumeLayout(false);
            this.WritegroupBox.ResumeLayout(false);
            this.StaticgroupBox.ResumeLayout(false);
            this.InvokeCondSetup.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        #region IVeldaLorDialogInit メンバ
        /// <summary>
        /// 初期化
        /// </summary>
        public void InitializeString()
        {
            // Replaces the resource texts with strings from the remote string manager, so this
            // must run after InitializeComponent.
            this.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Recipe");
            this.FuncSetup.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.FucnSetup");
            this.InvokeCondSetup.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.InvokeCondSetup");
            this.RecordIndicationMethod.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.RecordIndicationMethod");
            this.LayoutSetupgroupBox.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.LayoutSetup");
            this.Patternlabel.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.DataDirection");
            this.RecordNumlabel.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.RecordNumber");
            this.GrupLayoutAttentionLabel.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.GRLayoutFixAttention");
            this.SampleImgLabel.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.SampleViewTitle");
            this.SampleImgExpalinLabel.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.RecipeSampleViewExplain");
            this.WritegroupBox.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.WriteRecipe");
            this.StaticgroupBox.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.ReadRecipe");
            this.PlaceNumberToCellsBtn.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.PlaceNumberToCells");
            this.RecordNumberExplanation.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.RecordNumberExplanation");
            this.triggerSetupCtrl1.PrimaryFunctionText = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.WriteTrigger");
            this.triggerSetupCtrl1.SecondlyFunctionText = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.ReadTrigger");
            // The same key sets both the control's Text and its title.
            this.cellRangeSelectCtrl.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndication");
            this.cellRangeSelectCtrl.TitleText = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndication");
            // The trigger control applies its own strings only after its two function captions
            // have been set above.
            this.triggerSetupCtrl1.InitializeString();
        }

        /// <summary>
        /// コントロール設定
        /// </summary>
        public void InitializeControls()
        {
            this.cellRangeSelectCtrl.DataKey = IOCXBasic.AreaCellRanage;
            this.WriteRecNumSetCtrl.DataKey = IOCXBasic.WriteRecCellRange;
            this.ReadRecNumSetCtrl.DataKey = IOCXBasic.ReadRecCellRange;
            this.ReadRecNumSetCtrl.DataDirect = RecNumIndicationType.FromPLCToCell;
            // Reparents the arrow label into the sample label so it draws over the image.
            this.SampleViewlabel.Controls.Add(this.vhArrowLabel1);
            // Converts the arrow's position from group-box coordinates to coordinates relative to
            // the sample label; for example, an arrow at (50,30) with the label at (10,20) ends up
            // at (40,10).
            this.vhArrowLabel1.Top -= this.SampleViewlabel.Top;
            this.vhArrowLabel1.Left -= this.SampleViewlabel.Left;
            // Starting read-only means the device count is computed from the range (see
            // RecalcDeviceNum) instead of being typed in.
            this.deviceSetupCtrl1.DeviceNumberReadOnly = true;
            this.triggerSetupCtrl1.InitializeControls();
            this.triggerSetupCtrl1.SetOwner(this);
            // The primary trigger grid drives the recipe write and the secondary grid drives the
            // result read; both use action type "RP".
            this.triggerSetupCtrl1.triggerSetupGridCtrlPrimary.ActionOperation = "WriteRecipe";
            this.triggerSetupCtrl1.triggerSetupGridCtrlPrimary.ActionType = "RP";
            this.triggerSetupCtrl1.triggerSetupGridCtrlSecondly.ActionOperation = "ReadResult";
            this.triggerSetupCtrl1.triggerSetupGridCtrlSecondly.ActionType = "RP";
            this.deviceSetupCtrl1.IsShowAddNodeNameChkBox = false;
            this.deviceSetupCtrl1.FuncKind = tagFunctionKindEnum.FUNKTIONKIND_RECIPE;
        }

        /// <summary>
        /// データバインディング
        /// </summary>
        public void InitializeDataBindings()
        {
        }
        #endregion

        /// <summary>
        /// OKボタンのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, System.EventArgs e)
        {
            //自コントロールの表示初期化
            ReturnParameterSetUp();

            //OKを押した情報をダイアログの戻り値として設定
            SetDialogRetrun(VeldaLorDialogRetrun.OPERATION_OK);

            //コントロールデータをデータクラスへ保存させる
            SaveDataToParameterTable(response_table);
            // Closes only after the values are saved into response_table, so the caller sees the
            // OK result together with the data.
            this.Close();
        }

        /// <summary>
        /// Cancelボタンのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Cancel_Click(object sender, System.EventArgs e)
        {
            //自コントロールの表示初期化
            ReturnParameterSetUp();

            //CANCELを押した情報をダイアログの戻り値として設定
            SetDialogRetrun(VeldaLorDialogRetrun.OPERATION_CANCEL);

            //ダイアログを閉じる
            this.Close();

        }

        /// <summary>
        /// コントロール設定
        /// </summary>
        private void PRecipe_Load(object sender, System.EventArgs e)
        {

            // Restores the tab before loading data, so the dialog reopens on the page it was
            // closed from.
            RevertPreviousState();

            //データクラスの値を各入力コントロールの表示に反映する
            LoadDataFromParameterTable(paramter_table);

            // Runs after loading so the image reflects the loaded direction, device type and
            // address option.
            SetSampleViewByThisSetup();

        }

        /// <summary>
        /// Records the page name and index in inherited fields; the place-number button reports
        /// them back.
        /// </summary>
        private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabControl c = (TabControl)sender;
            ActivePageCtrlName = c.TabPages[c.SelectedIndex].Name;
            ActivePageIndex = c.SelectedIndex;
        }


        /// <summary>
        /// サンプル図表示(Viewコントロールを除く）
        /// </summary>
        /// <returns></returns>
        private int SetSampleViewByThisSetup()
        {
            // The enum value is used directly as the first array index, so only values 0 and 1 map
            // to an image.
            int deviceType = (int)deviceSetupCtrl1.DEVICETYPE;
            int dataDirection;
            // Any state other than vertical checked, including neither button checked, is treated
            // as horizontal.
            if (VerticalBtn.Checked)
            {
                dataDirection = 0;
            }
            else
            {
                dataDirection = 1;
            }
            // True maps to 1 and false to 0 for the third index.
            int addMatchesType = Convert.ToInt32(deviceSetupCtrl1.AddDeviceAddress);
            SampleViewlabel.Image = SampleImageManager.GetSampleImage(SampleViewArray[deviceType, dataDirection, addMatchesType]);

            // Sizes the arrow to the image and centers it; for example, a label 200 wide and an
            // image 120 wide give Left = (200-120)/2 = 40.
            vhArrowLabel1.Size = SampleViewlabel.Image.Size;
            vhArrowLabel1.Left = (SampleViewlabel.Width - vhArrowLabel1.Width) / 2;
            vhArrowLabel1.Top = (SampleViewlabel.Height - vhArrowLabel1.Height) / 2;

            // The arrow type follows the same rule as dataDirection: 0 for vertical, 1 otherwise.
            if (VerticalBtn.Checked)
            {
                vhArrowLabel1.VHType = 0;
            }
            else
            {
                vhArrowLabel1.VHType = 1;
            }
            return VeldaLorErrMgr.VeldaLorOK;
        }


        /// <summary>
        /// [垂直][水平]ボタン選択時、サンプル図を切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LayoutTypeBtn_Click(object sender, System.EventArgs e)
        {
            // A direction change alters which axis of the range is counted, so the image, the
            // device count and the record count are all refreshed.
            SetSampleViewByThisSetup();

            RecalcDeviceNum();

            RecalcRecodeNum();
        }

        /// <summary>
        /// 対象設備数を再計算して設定する。
        /// </summary>
        private void RecalcDeviceNum()
        {
            // String devices keep their entered count and are never recalculated here.
            if (tagDeviceTypeEnum.DEVICETYPE_STRING == deviceSetupCtrl1.DeviceType)
            {
                return;
            }

            // Only the read-only (automatic) state is recalculated; read-only is lifted just long
            // enough to assign the computed value, then restored.
            bool readOnly = deviceSetupCtrl1.DeviceNumberReadOnly;
            if (readOnly)
            {
                deviceSetupCtrl1.DeviceNumberReadOnly = false;

                //対象設備数=対象レイアウト選択のレイアウトの行数または列
                deviceSetupCtrl1.DeviceNumber = CalcDeviceNumber();

            }
            // Puts back the original flag; when it was false the count was left as the user
            // entered it.
            deviceSetupCtrl1.DeviceNumberReadOnly = readOnly;

        }

        /// <summary>
        /// レコード数を再計算して設定する。
        /// </summary>
        private void RecalcRecodeNum()
        {
            // The value is always within 1 and OCXRangeData.MAXIMUMDEVICEMAX, as CalcRecodeNumber
            // clamps it.
            RecordNumUpDown.Value = CalcRecodeNumber();
        }

        /// <summary>
        /// 先頭シンボル名付加チェック変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SymbolNameAddchkBox_Click(object sender, System.EventArgs e)
        {
            //サンプル図表示(Viewコントロールを除く）
            SetSampleViewByThisSetup();
            //レイアウト数
            RecalcRecodeNum();

        }


        /// <summary>
        /// 対象セルへレシピ使用数を書き込むボタン Clickイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlaceNumberToCellsBtn_Click(object sender, System.EventArgs e)
        {
            //自コントロールの表示初期化
            ReturnParameterSetUp();

            // A separate return code tells the caller to place the record numbers into the cells
            // instead of finishing normally.
            SetDialogRetrun(VeldaLorDialogRetrun.OPERATION_PLACECELLSPROPERTY);

            // Sends the current tab name and index back with the response so RevertPreviousState
            // can restore that tab on the next open.
            response_table.AddParameter(ICBProxyStub.DialogCurrentPage, this.ActivePageName);
            response_table.AddParameter(ICBProxyStub.DialogCurrentPageIndex, this.ActicePageNumber.ToString());

            //コントロールデータをデータクラスへ保存させる
            SaveDataToParameterTable(response_table);
            // Saving happens before closing, just as with OK, so the caller receives the current
            // settings.
            this.Close();

        }

        /// <summary>
        /// ・変更された対象セル範囲から設備数を再計算して、表示させる。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cellRangeSelectCtrl_OnChangeCellRange(object sender, SendStringEventArgs e)
        {
            //レイアウト数
            RecalcRecodeNum();

            //対象設備数
            RecalcDeviceNum();
        }

        /// <summary>
        /// Reads the saved tab index; an empty string keeps the default tab, and any other value is
        /// parsed as an integer.
        /// </summary>
        protected override int RevertPreviousState()
        {
            string pageIndex =
                paramter_table.GetString(ICBProxyStub.DialogCurrentPageIndex);
            if (pageIndex != "")
            {
                // Setting SelectedIndex raises TabCtrl_SelectedIndexChanged, which updates the
                // active-page fields.
                TabCtrl.SelectedIndex = int.Parse(pageIndex);
            }
            return VeldaLorErrMgr.VeldaLorOK;
        }

        /// <summary>
        /// 新規ボタンを押された時のハンドラ
        /// </summary>
        /// <param name="Name"></param>
        protected override void CloseDialogForCreateNewBtn(string Name)
        {
            // Wired to the trigger control's New button; it only forwards to the base handler.
            base.CloseDialogForCreateNewBtn(Name);
        }


        /// <summary>
        /// paramTblクラスから表示に反映
        /// </summary>
        /// <param name="paramTbl"></param>
        /// <returns></returns>
        public override int LoadDataFromParameterTable(ParameterTable paramTbl)
        {

            //注目ノード名
            //注目IO装置名
            //対象デバイスタイプ
            //注目ノードからのデバイス名称
            this.deviceSetupCtrl1.SetInitParameter(paramTbl.NodeName, paramTbl.MachineName, paramTbl.DeviceName, (short)paramTbl.DeviceType);

            //対象装置先頭名称を付加する
            this.deviceSetupCtrl1.AddNodeName = paramTbl.AddNodeName;

            //対象装置数
            this.deviceSetupCtrl1.DeviceNumber = paramTbl.DeviceNumber;

            //レシピ配置方向：垂直
            this.VerticalBtn.Checked = paramTbl.PaveDirection == tagPaveDirectionEnum.PAVEDIRECTION_VERTICAL ? true : false;

            //レシピ配置方向：水平
            this.HorizontalBtn.Checked = paramTbl.PaveDirection == tagPaveDirectionEnum.PAVEDIRECTION_HORIZONTAL ? true : false;

            //レイアウトの長さ
            this.RecordNumUpDown.Value = paramTbl.PaveLength;

            // Assigned after the record count is loaded, but the RecalcRecodeNum call at the end
            // uses it anyway.
            this.deviceSetupCtrl1.AddDeviceAddress = paramTbl.AddDeviceAddress;


            //Write
            //注目ノード名
            //注目IO装置名
            //注目デバイスタイプ数
            this.WriteRecNumSetCtrl.NodeName = paramTbl.WriteRecNode;
            // Node and machine names are set before SetInitParameter, which receives the device
            // and its data type.
            this.WriteRecNumSetCtrl.MachineName = paramTbl.WriteRecIODevice;
            this.WriteRecNumSetCtrl.SetInitParameter(paramTbl.WriteRecDevice, paramTbl.WriteRecDataType);

            //レコード数指定方法
            this.WriteRecNumSetCtrl.RecIndication = paramTbl.WriteRecIndication;

            //STRINGの場合はSTRING長を表示させる
            if (paramTbl.WriteRecDataType == tagDeviceTypeEnum.DEVICETYPE_STRING)
            {
                // String length is loaded only for string types; other types keep the control's
                // default of 1.
                this.WriteRecNumSetCtrl.StringNumber = paramTbl.WriteRecStringNumber;
            }


            //Read
            //注目ノード名
            //注目IO装置名
            //注目デバイス
            //注目デバイスタイプ数
            this.ReadRecNumSetCtrl.NodeName = paramTbl.ReadRecNode;
            // The read side mirrors the write side, using its own node, device, type and
            // indication values.
            this.ReadRecNumSetCtrl.MachineName = paramTbl.ReadRecIODevice;
            this.ReadRecNumSetCtrl.SetInitParameter(paramTbl.ReadRecDevice, paramTbl.ReadRecDataType);

            //レコード数指定方法
            this.ReadRecNumSetCtrl.RecIndication = paramTbl.ReadRecIndication;

            //STRINGの場合はSTRING長を表示させる
            if (paramTbl.ReadRecDataType == tagDeviceTypeEnum.DEVICETYPE_STRING)
            {
                this.ReadRecNumSetCtrl.StringNumber = paramTbl.ReadRecStringNumber;
            }


            // Hands the whole table to the trigger control so it can load its own grids.
            this.triggerSetupCtrl1.SetParameter(paramTbl);

            //対象装置数
            //[対象装置先頭名称を付加する]チェックに渡す
            RecalcDeviceNum();

            // Replaces the PaveLength loaded above with the count computed from the current cell
            // range, direction and address option.
            RecalcRecodeNum();

            // Always reports success; no step here returns an error code.
            return VeldaLorErrMgr.VeldaLorOK;
        }

        /// <summary>
        /// paramTblクラスに登録する
        /// </summary>
        /// <param name="paramTbl"></param>
        /// <returns></returns>
        public override int SaveDataToParameterTable(ParameterTable paramTbl)
        {
            //注目ノード名
            paramTbl.NodeName = deviceSetupCtrl1.NodeName;

            //注目IO装置名
            paramTbl.MachineName = deviceSetupCtrl1.MachineName;

            //注目デバイス名
            paramTbl.DeviceName = deviceSetupCtrl1.DeviceName;

            //対象デバイスタイプ
            //対象デバイス数
            paramTbl.DevieProperty = ParameterTable.CreateDeviceProperty(deviceSetupCtrl1.DeviceType, deviceSetupCtrl1.DeviceNumber);

            //レシピ配置方向
            if (VerticalBtn.Checked)
            {
                // If neither radio button is checked, PaveDirection keeps its previous value.
                paramTbl.PaveDirection = tagPaveDirectionEnum.PAVEDIRECTION_VERTICAL;
            }
            else if (HorizontalBtn.Checked)
            {
                paramTbl.PaveDirection = tagPaveDirectionEnum.PAVEDIRECTION_HORIZONTAL;
            }

            //レイアウトの長さ
            paramTbl.PaveLength = (int)RecordNumUpDown.Value;

            //対象装置先頭名称を付加する
            paramTbl.AddDeviceAddress = deviceSetupCtrl1.AddDeviceAddress;
            // Both flags are read back from the device control, which LoadDataFromParameterTable
            // set from the same table fields.
            paramTbl.AddNodeName = deviceSetupCtrl1.AddNodeName;

            //レコード数指定方法
            paramTbl.WriteRecIndication = WriteRecNumSetCtrl.RecIndication;

            //直接入力の場合は直接入力値を登録する
            if (WriteRecNumSetCtrl.RecIndication == tagRecordIndicationEnum.RECORDINDICATION_BYDEVICE)
            {
                //注目ノード名
                paramTbl.WriteRecNode = WriteRecNumSetCtrl.NodeName;

                //注目IO装置名
                paramTbl.WriteRecIODevice = WriteRecNumSetCtrl.MachineName;

                //注目デバイスタイプ
                paramTbl.WriteRecDataType = WriteRecNumSetCtrl.DeviceType;

                //STRINGの場合はSTRING長を登録する
                if (WriteRecNumSetCtrl.DeviceType == tagDeviceTypeEnum.DEVICETYPE_STRING)
                {
                    // Node, IO device, type and string length are stored only when the count comes
                    // from a device; otherwise the previous values remain.
                    paramTbl.WriteRecStringNumber = WriteRecNumSetCtrl.StringNumber;
                }
            }

            //Read
            //レコード数指定方法
            paramTbl.ReadRecIndication = ReadRecNumSetCtrl.RecIndication;

            //直接入力の場合は直接入力値を登録する
            if (ReadRecNumSetCtrl.RecIndication == tagRecordIndicationEnum.RECORDINDICATION_BYDEVICE)
            {
                //注目ノード名
                paramTbl.ReadRecNode = ReadRecNumSetCtrl.NodeName;

                //注目IO装置名
                paramTbl.ReadRecIODevice = ReadRecNumSetCtrl.MachineName;

                //注目デバイスタイプ
                paramTbl.ReadRecDataType = ReadRecNumSetCtrl.DeviceType;

                //STRINGの場合はSTRING長を登録する
                if (ReadRecNumSetCtrl.DeviceType == tagDeviceTypeEnum.DEVICETYPE_STRING)
                {
                    // Read-side counterpart of the write-side block above, under the same
                    // by-device condition.
                    paramTbl.ReadRecStringNumber = ReadRecNumSetCtrl.StringNumber;
                }
            }

            //対象デバイスはStatic/Write側とで同数
            if (WriteRecNumSetCtrl.RecIndication == tagRecordIndicationEnum.RECORDINDICATION_BYDEVICE &&
                ReadRecNumSetCtrl.RecIndication == tagRecordIndicationEnum.RECORDINDICATION_BYDEVICE)
            {
                // When both sides use a device, their two names go in together as a pair, write
                // first and read second.
                paramTbl.RecDevices = new string[] { 
                    WriteRecNumSetCtrl.DeviceName,
                    ReadRecNumSetCtrl.DeviceName
                };
            }
            else if (WriteRecNumSetCtrl.RecIndication == tagRecordIndicationEnum.RECORDINDICATION_BYDEVICE)
            {
                // With only one side by device, just that side's device name is stored.
                paramTbl.WriteRecDevice = WriteRecNumSetCtrl.DeviceName;
            }
            else if (ReadRecNumSetCtrl.RecIndication == tagRecordIndicationEnum.RECORDINDICATION_BYDEVICE)
            {
                paramTbl.ReadRecDevice = ReadRecNumSetCtrl.DeviceName;
            }


            // Finalizes the trigger run order before the unique id is read, since GetUniqueID is
            // called right after.
            this.triggerSetupCtrl1.SetRunOrderList();

            paramTbl.UniqueID = triggerSetupCtrl1.GetUniqueID();

            // Always reports success once every field has been written.
            return VeldaLorErrMgr.VeldaLorOK;
        }

        /// <summary>
        /// ■設備数を求める
        /// [垂直] [水平] ごとに計算する
        /// 
        /// 対象セル範囲にセット
        /// 
        /// ・ 対象セル範囲の左上と右下のアドレスを取得する。
        ///    先頭セル シート名を除く先頭のアドレス
        ///    終端セル シート名を除く終端のアドレス
        /// ・[垂直]の場合
        ///    設備数 = 終端セルx - 先頭セルx 
        /// ・[水平]の場合
        ///    設備数 = 終端セルy - 先頭セルy 
        /// ・結果は1以上、最大設備数以下に収める
        /// </summary>
        /// <returns></returns>
        public int CalcDeviceNumber()
        {
            //対象セル範囲(左上、右下のアドレス)
            cellRangeSelectCtrl.GetRangeArea(out StartPoint, out EndPoint);

            //対象セル範囲情報文字列
            AreaCell = paramter_table.GetString(IOCXBasic.AreaCellRanage, "");

            // Device count: the span along X for vertical and along Y for horizontal, with no +1.
            // For example, a range from (2,3) to (5,10) gives 3 when vertical and 7 when
            // horizontal.
            int num = 0;
            //[垂直]
            if (VerticalBtn.Checked)
            {
                num = EndPoint.X - StartPoint.X ;
            }
            //[水平]
            else
            {
                num = EndPoint.Y - StartPoint.Y ;
            }
            // A single cell or a reversed range gives zero or less, so it is raised to 1; larger
            // spans are capped at the maximum device count.
            if (num < 1)
            {
                num = 1;
            }
            else if (num > OCXRangeData.MAXIMUMDEVICEMAX)
            {
                num = OCXRangeData.MAXIMUMDEVICEMAX;
            }

            // RecalcDeviceNum and deviceSetupCtrl1_DeviceNumberChanged write this result into the
            // device control.
            return num;
        }

        /// <summary>
        /// ■レシピの長さの元を求める
        /// [垂直] [水平] ごとに計算する
        /// 
        /// レシピの長さにセット
        /// 
        /// ・ 対象セル範囲の左上と右下のアドレスを取得する。
        ///    先頭セル シート名を除く先頭のアドレス
        ///    終端セル シート名を除く終端のアドレス
        /// ・ディレクション垂直の場合
        ///    垂直のセル数 = 終端セルy - 先頭セルy + 1 （ただし、先頭条件シンボルを付加の場合は、さらにマイナス１）
        /// ・ディレクション水平の場合
        ///    水平のセル数 = 終端セルx - 先頭セルx + 1 （ただし、先頭条件シンボルを付加の場合は、さらにマイナス１）
        /// </summary>
        /// <returns></returns>
        public int CalcRecodeNumber()
        {
            //対象セル範囲(左上、右下のアドレス)
            cellRangeSelectCtrl.GetRangeArea(out StartPoint, out EndPoint);

            //対象セル範囲情報文字列
            AreaCell = paramter_table.GetString(IOCXBasic.AreaCellRanage, "");

            // Record count uses the opposite axis from CalcDeviceNumber and counts inclusively.
            int num = 0;
            //[垂直]
            if (VerticalBtn.Checked)
            {
                // Vertical counts rows; for example, (2,3) to (5,10) gives 10-3+1 = 8.
                num = EndPoint.Y - StartPoint.Y + 1;
            }
            //[水平]
            else
            {
                // Horizontal counts columns; the same range gives 5-2+1 = 4.
                num = EndPoint.X - StartPoint.X + 1;
            }


            // With the address option on, one cell along the axis holds the address, so 8 becomes
            // 7 (or 4 becomes 3).
            if (deviceSetupCtrl1.AddDeviceAddress)
            {
                num--; //アドレスなしを計算入りする
            }

            // A one-cell span with the address option reaches 0 here and is raised to 1.
            if (num < 1)
            {
                num = 1;
            }
            else if (num > OCXRangeData.MAXIMUMDEVICEMAX)
            {
                num = OCXRangeData.MAXIMUMDEVICEMAX;
            }

            // The result feeds RecordNumUpDown through RecalcRecodeNum.
            return num;

        }
        #endregion

        /// <summary>
        /// Keeps the device count tied to the cell range while its up/down is read-only.
        /// </summary>
        private void deviceSetupCtrl1_DeviceNumberChanged(object sender, EventArgs e)
        {
            if (deviceSetupCtrl1.IsDeviceNumberUpDownReadOnly)
            {
                // Overwrites any changed value with the computed one, using the current direction
                // and range.
                deviceSetupCtrl1.DeviceNumber = CalcDeviceNumber();
            }
        }
    }
}
