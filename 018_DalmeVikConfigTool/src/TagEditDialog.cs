/*
 * A dialog that adds a new tag under a chosen tree node, or edits an existing tag when one is
 * passed to ShowDialog. ShowDialog stores the node and tag. OnLoad then runs Initialize, which
 * sets length limits, fills the node and machine names, wires up the symbol controls and enables
 * the editable parts. After that, ShowTag fills the fields. Add/OK builds a fresh item from the
 * controls, checks name, description and the item's own Verify, then raises ItemAdded (and refills
 * the form for another entry) or ItemChanged (and closes). Three shared flags coordinate the event
 * handlers: Isinitializing mutes symbol-box reactions during programmatic filling, Cancel lets
 * validation pass while the pointer is over Close, and execValidation carries a failed check
 * across a focus change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Resources;
using SymbolIconLib;
using DalmeVik.Config;
using DalmeVik.Config.Items;
using DalmeVik.Config.Tool.SymbolIcon;

namespace DalmeVik.Config.Tool {
	public class TagEditDialog : System.Windows.Forms.Form  {

        #region<Declare>

        #region[ValidClass]
        /// <summary>
        /// Keys into the "Tag" ValidClass. Initialize requires both to resolve to ValidStringValue
        /// entries and uses their MaxValue as text box length limits. ValidateParam checks the
        /// matching text box against them.
        /// </summary>
        private static readonly string VALIDITEM_NAME = "Name";
        private static readonly string VALIDITEM_DESCRIPTION = "Description";
        #endregion

        #region<EditMode>
        /// <summary>
        /// Looked up once per dialog instance when the field initializer runs. Every length limit
        /// and value check in this dialog reads from this one ValidClass.
        /// </summary>
        private DalmeVik.Config.Items.ValidClass _ValidClass = DalmeVik.Config.Items.TagValidValues.GetValidClass("Tag");
        /// <summary>
        /// Never stored; the EditMode property recomputes it from IsNewAddition, the target node
        /// and the edited tag on every read.
        /// </summary>
        private enum EditModeType {

            None,

            ///<summary>
            ///Device
            ///</summary>
            Deveice,

            Symbol
        }
        #endregion

        #region<TagSettingParts>
        /// <summary>
        /// Bit flags combined with | and tested with &amp;. ALL is 0xF, the union of the four
        /// single bits, so ALL &amp; any part is nonzero.
        /// </summary>
        private enum TagSettingParts {
            None = 0x0,
            Tag = 0x1,
            Description = 0x2,
            Symbol = 0x4,
            Params = 0x8,
            ALL = 0xF
        }
        #endregion

        #region<Fields>
        /// <summary>
        /// The tree node the dialog was opened on. Its Tag supplies the ItemManager that node,
        /// machine and symbol sheet lookups start from.
        /// </summary>
        private ItemNode _TargetNode;
        /// <summary>
        /// Null means a new addition. Otherwise it is the tag being edited, which IsNewAddition,
        /// EditMode and GetAvailableParts all test.
        /// </summary>
        private DalmeVik.Config.Items.Tag _ModifyTag;
        private bool _DetailsExpand;
        /// <summary>
        /// True while fields are filled by code, so the symbol box handlers return without
        /// reacting.
        /// </summary>
        private bool _Isinitializing;
        /// <summary>
        /// True only while the mouse is over the Close button; ValidateParam then accepts any value
        /// so a pending Validating event cannot block closing.
        /// </summary>
        private bool _Cancel;
        /// <summary>
        /// Set after a failed check if an ActiveX-hosted control had become active. The next
        /// ValidateParam call consumes it and reports failure without checking again.
        /// </summary>
        private bool execValidation;
        #endregion

        #endregion

        #region[DeclareEvents]
        /// <summary>
        /// A handler may set Cancel on the args. That stops ShowTag from resetting the form after
        /// an add, or keeps the dialog open after an edit.
        /// </summary>
        public delegate void ItemAddedEventHandler(object sender, ItemAddedEventArgs e);
        public delegate void ItemChangedEventHandler(object sender, ItemChangedEventArgs e);
        public event ItemAddedEventHandler ItemAdded;
        public event ItemChangedEventHandler ItemChanged;
        #endregion

        #region<Constructor/Destuctor>

        #region[Constructor]
        /// <summary>
        /// Only builds controls here; no tag data is read until OnLoad.
        /// </summary>
        public TagEditDialog() {
            InitializeComponent();
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtTag;
        private System.Windows.Forms.Label lblTag;
        private System.Windows.Forms.Button btnAddOK;
        private System.Windows.Forms.Button btnDetail;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblNode;
        private System.Windows.Forms.Label lblMachine;
        private System.Windows.Forms.Panel pnlAssign;
        private System.Windows.Forms.Panel pnlDetails;
        private System.Windows.Forms.Label lblDataType;
        private System.Windows.Forms.Label lblDataCount;
        private System.Windows.Forms.GroupBox grpSymbolAssign;
        private System.Windows.Forms.Label lblVariableName;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtMachineName;
        private System.Windows.Forms.TextBox txtNodeName;
        private DetailsParamGrid grdDetailParam;
        private System.Windows.Forms.Label lblTotalCount;
        private System.Windows.Forms.Label lblTotalSize;
        private System.Windows.Forms.TextBox txtTotalSize;
        private System.Windows.Forms.TextBox txtTotalCount;
        private System.Windows.Forms.Panel pnlVariableName;
        private DalmeVik.Config.Tool.SymbolIcon.SymbolTreeBox txtVariableName;
        private System.Windows.Forms.Panel pnlDataType;
        private DalmeVik.Config.Tool.SymbolIcon.DataTypeBox txtDataType;
        private System.Windows.Forms.Panel pnlDataCount;
        private DalmeVik.Config.Tool.SymbolIcon.NumericUpDown txtDataCount;

        /// <summary>
        /// The Assign panel fills the top 347 pixels and the Details panel starts at y 347 with
        /// height 176. The ClientSize height 523 is their sum, which DetailsExpand later
        /// reproduces. Ordinary controls share the Controls_Enter handler.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TagEditDialog));
            this.txtTag = new System.Windows.Forms.TextBox();
            this.lblTag = new System.Windows.Forms.Label();
            this.btnAddOK = new System.Windows.Forms.Button();
            this.btnDetail = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblNode = new System.Windows.Forms.Label();
            this.lblMachine = new System.Windows.Forms.Label();
            this.pnlAssign = new System.Windows.Forms.Panel();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.grpSymbolAssign = new System.Windows.Forms.GroupBox();
            this.txtTotalCount = new System.Windows.Forms.TextBox();
            this.txtTotalSize = new System.Windows.Forms.TextBox();
            this.lblTotalCount = new System.Windows.Forms.Label();
            this.lblTotalSize = new System.Windows.Forms.Label();
            this.txtMachineName = new System.Windows.Forms.TextBox();
            this.txtNodeName = new System.Windows.Forms.TextBox();
            this.lblVariableName = new System.Windows.Forms.Label();
            this.lblDataType = new System.Windows.Forms.Label();
            this.lblDataCount = new System.Windows.Forms.Label();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.grdDetailParam = new DetailsParamGrid();
            this.pnlVariableName = new System.Windows.Forms.Panel();
            this.txtVariableName = new DalmeVik.Config.Tool.SymbolIcon.SymbolTreeBox();
            this.pnlDataType = new System.Windows.Forms.Panel();
            this.txtDataType = new DalmeVik.Config.Tool.SymbolIcon.DataTypeBox();
            this.pnlDataCount = new System.Windows.Forms.Panel();
            this.txtDataCount = new DalmeVik.Config.Tool.SymbolIcon.NumericUpDown();
            this.pnlAssign.SuspendLayout();
            this.grpSymbolAssign.SuspendLayout();
            this.pnlDetails.SuspendLayout();
            this.pnlVariableName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVariableName)).BeginInit();
            this.pnlDataType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataType)).BeginInit();
            this.pnlDataCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataCount)).BeginInit();
            this.SuspendLayout();
            // 
            // txtTag
            // 
            this.txtTag.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtTag.Location = new System.Drawing.Point(11, 25);
            this.txtTag.Name = "txtTag";
            this.txtTag.Size = new System.Drawing.Size(341, 19);
            this.txtTag.TabIndex = 2;
            this.txtTag.Enter += new System.EventHandler(this.Controls_Enter);
            this.txtTag.Validating += new System.ComponentModel.CancelEventHandler(this.txtTag_Validating);
            this.txtTag.TextChanged += new System.EventHandler(this.txtTag_TextChanged);
            // 
            // lblTag
            // 
            this.lblTag.AutoSize = true;
            this.lblTag.Location = new System.Drawing.Point(9, 10);
            this.lblTag.Name = "lblTag";
            this.lblTag.Size = new System.Drawing.Size(24, 12);
            this.lblTag.TabIndex = 1;
            this.lblTag.Text = "Tag";
            // 
            // btnAddOK
            // 
            this.btnAddOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnAddOK.Location = new System.Drawing.Point(369, 25);
            this.btnAddOK.Name = "btnAddOK";
            this.btnAddOK.Size = new System.Drawing.Size(88, 21);
            this.btnAddOK.TabIndex = 22;
            this.btnAddOK.Text = "Add or OK";
            this.btnAddOK.UseVisualStyleBackColor = true;
            this.btnAddOK.Enter += new System.EventHandler(this.Controls_Enter);
            this.btnAddOK.Click += new System.EventHandler(this.btnAddOK_Click);
            // 
            // btnDetail
            // 
            this.btnDetail.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnDetail.Location = new System.Drawing.Point(369, 71);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(88, 21);
            this.btnDetail.TabIndex = 23;
            this.btnDetail.Text = "Detail";
            this.btnDetail.UseVisualStyleBackColor = true;
            this.btnDetail.Enter += new System.EventHandler(this.Controls_Enter);
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(370, 117);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 21);
            this.btnClose.TabIndex = 24;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Enter += new System.EventHandler(this.Controls_Enter);
            this.btnClose.MouseLeave += new System.EventHandler(this.btnClose_MouseLeave);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.MouseEnter += new System.EventHandler(this.btnClose_MouseEnter);
            // 
            // lblNode
            // 
            this.lblNode.AutoSize = true;
            this.lblNode.Location = new System.Drawing.Point(13, 20);
            this.lblNode.Name = "lblNode";
            this.lblNode.Size = new System.Drawing.Size(31, 12);
            this.lblNode.TabIndex = 6;
            this.lblNode.Text = "Node";
            // 
            // lblMachine
            // 
            this.lblMachine.AutoSize = true;
            this.lblMachine.Location = new System.Drawing.Point(13, 60);
            this.lblMachine.Name = "lblMachine";
            this.lblMachine.Size = new System.Drawing.Size(47, 12);
            this.lblMachine.TabIndex = 8;
            this.lblMachine.Text = "Machine";
            // 
            // pnlAssign
            // 
            this.pnlAssign.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlAssign.Controls.Add(this.txtDescription);
            this.pnlAssign.Controls.Add(this.lblDescription);
            this.pnlAssign.Controls.Add(this.grpSymbolAssign);
            this.pnlAssign.Controls.Add(this.txtTag);
            this.pnlAssign.Controls.Add(this.lblTag);
            this.pnlAssign.Location = new System.Drawing.Point(0, 0);
            this.pnlAssign.Name = "pnlAssign";
            this.pnlAssign.Size = new System.Drawing.Size(355, 347);
            this.pnlAssign.TabIndex = 0;
            this.pnlAssign.TabStop = true;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDescription.Location = new System.Drawing.Point(11, 68);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(341, 19);
            this.txtDescription.TabIndex = 4;
            this.txtDescription.Enter += new System.EventHandler(this.Controls_Enter);
            this.txtDescription.Validating += new System.ComponentModel.CancelEventHandler(this.txtDescription_Validating);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(9, 54);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 12);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Description";
            // 
            // grpSymbolAssign
            // 
            this.grpSymbolAssign.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpSymbolAssign.Controls.Add(this.pnlDataCount);
            this.grpSymbolAssign.Controls.Add(this.pnlDataType);
            this.grpSymbolAssign.Controls.Add(this.pnlVariableName);
            this.grpSymbolAssign.Controls.Add(this.txtTotalCount);
            this.grpSymbolAssign.Controls.Add(this.txtTotalSize);
            this.grpSymbolAssign.Controls.Add(this.lblTotalCount);
            this.grpSymbolAssign.Controls.Add(this.lblTotalSize);
            this.grpSymbolAssign.Controls.Add(this.txtMachineName);
            this.grpSymbolAssign.Controls.Add(this.txtNodeName);
            this.grpSymbolAssign.Controls.Add(this.lblVariableName);
            this.grpSymbolAssign.Controls.Add(this.lblDataType);
            this.grpSymbolAssign.Controls.Add(this.lblDataCount);
            this.grpSymbolAssign.Controls.Add(this.lblNode);
            this.grpSymbolAssign.Controls.Add(this.lblMachine);
            this.grpSymbolAssign.Location = new System.Drawing.Point(11, 97);
            this.grpSymbolAssign.Name = "grpSymbolAssign";
            this.grpSymbolAssign.Size = new System.Drawing.Size(341, 239);
            this.grpSymbolAssign.TabIndex = 5;
            this.grpSymbolAssign.TabStop = false;
            this.grpSymbolAssign.Text = "Symbol Assign";
            // 
            // txtTotalCount
            // 
            this.txtTotalCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTotalCount.Location = new System.Drawing.Point(149, 121);
            this.txtTotalCount.Name = "txtTotalCount";
            this.txtTotalCount.ReadOnly = true;
            this.txtTotalCount.Size = new System.Drawing.Size(74, 12);
            this.txtTotalCount.TabIndex = 13;
            this.txtTotalCount.TabStop = false;
            this.txtTotalCount.Text = "1000";
            // 
            // txtTotalSize
            // 
            this.txtTotalSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTotalSize.Location = new System.Drawing.Point(149, 103);
            this.txtTotalSize.Name = "txtTotalSize";
            this.txtTotalSize.ReadOnly = true;
            this.txtTotalSize.Size = new System.Drawing.Size(77, 12);
            this.txtTotalSize.TabIndex = 11;
            this.txtTotalSize.TabStop = false;
            this.txtTotalSize.Text = "10240";
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.AutoSize = true;
            this.lblTotalCount.Location = new System.Drawing.Point(13, 121);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new System.Drawing.Size(61, 12);
            this.lblTotalCount.TabIndex = 12;
            this.lblTotalCount.Text = "TotalCount";
            // 
            // lblTotalSize
            // 
            this.lblTotalSize.AutoSize = true;
            this.lblTotalSize.Location = new System.Drawing.Point(13, 103);
            this.lblTotalSize.Name = "lblTotalSize";
            this.lblTotalSize.Size = new System.Drawing.Size(52, 12);
            this.lblTotalSize.TabIndex = 10;
            this.lblTotalSize.Text = "TotalSize";
            // 
            // txtMachineName
            // 
            this.txtMachineName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtMachineName.BackColor = System.Drawing.SystemColors.Control;
            this.txtMachineName.Location = new System.Drawing.Point(15, 75);
            this.txtMachineName.Name = "txtMachineName";
            this.txtMachineName.ReadOnly = true;
            this.txtMachineName.Size = new System.Drawing.Size(313, 19);
            this.txtMachineName.TabIndex = 9;
            this.txtMachineName.TabStop = false;
            this.txtMachineName.Enter += new System.EventHandler(this.Controls_Enter);
            // 
            // txtNodeName
            // 
            this.txtNodeName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtNodeName.BackColor = System.Drawing.SystemColors.Control;
            this.txtNodeName.Location = new System.Drawing.Point(15, 35);
            this.txtNodeName.Name = "txtNodeName";
            this.txtNodeName.ReadOnly = true;
            this.txtNodeName.Size = new System.Drawing.Size(313, 19);
            this.txtNodeName.TabIndex = 7;
            this.txtNodeName.TabStop = false;
            this.txtNodeName.Enter += new System.EventHandler(this.Controls_Enter);
            // 
            // lblVariableName
            // 
            this.lblVariableName.AutoSize = true;
            this.lblVariableName.Location = new System.Drawing.Point(13, 152);
            this.lblVariableName.Name = "lblVariableName";
            this.lblVariableName.Size = new System.Drawing.Size(76, 12);
            this.lblVariableName.TabIndex = 14;
            this.lblVariableName.Text = "VariableName";
            // 
            // lblDataType
            // 
            this.lblDataType.AutoSize = true;
            this.lblDataType.Location = new System.Drawing.Point(13, 192);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(54, 12);
            this.lblDataType.TabIndex = 16;
            this.lblDataType.Text = "DataType";
            // 
            // lblDataCount
            // 
            this.lblDataCount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblDataCount.AutoSize = true;
            this.lblDataCount.Location = new System.Drawing.Point(196, 192);
            this.lblDataCount.Name = "lblDataCount";
            this.lblDataCount.Size = new System.Drawing.Size(59, 12);
            this.lblDataCount.TabIndex = 18;
            this.lblDataCount.Text = "DataCount";
            // 
            // pnlDetails
            // 
            this.pnlDetails.Controls.Add(this.grdDetailParam);
            this.pnlDetails.Location = new System.Drawing.Point(0, 347);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Size = new System.Drawing.Size(355, 176);
            this.pnlDetails.TabIndex = 20;
            this.pnlDetails.TabStop = true;
            // 
            // grdDetailParam
            // 
            this.grdDetailParam.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdDetailParam.Location = new System.Drawing.Point(11, 3);
            this.grdDetailParam.Name = "grdDetailParam";
            this.grdDetailParam.Size = new System.Drawing.Size(341, 162);
            this.grdDetailParam.TabIndex = 21;
            this.grdDetailParam.Enter += new System.EventHandler(this.Controls_Enter);
            // 
            // pnlVariableName
            // 
            this.pnlVariableName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlVariableName.Controls.Add(this.txtVariableName);
            this.pnlVariableName.Location = new System.Drawing.Point(15, 167);
            this.pnlVariableName.Name = "pnlVariableName";
            this.pnlVariableName.Size = new System.Drawing.Size(318, 24);
            this.pnlVariableName.TabIndex = 20;
            // 
            // txtVariableName
            // 
            this.txtVariableName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtVariableName.Enabled = true;
            this.txtVariableName.Location = new System.Drawing.Point(0, 0);
            this.txtVariableName.Name = "txtVariableName";
            this.txtVariableName.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("txtVariableName.OcxState")));
            this.txtVariableName.Size = new System.Drawing.Size(314, 20);
            this.txtVariableName.TabIndex = 16;
            this.txtVariableName.AfterSymbolSelect += new System.EventHandler(this.txtVariableName_AfterSymbolSelect);
            this.txtVariableName.OnError += new AxSymbolIconLib.__SymbolTreeBox_OnErrorEventHandler(this.txtVariableName_OnError);
            this.txtVariableName.InputSymbolError += new System.EventHandler(this.txtVariableName_InputSymbolError);
            // 
            // pnlDataType
            // 
            this.pnlDataType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlDataType.Controls.Add(this.txtDataType);
            this.pnlDataType.Location = new System.Drawing.Point(15, 207);
            this.pnlDataType.Name = "pnlDataType";
            this.pnlDataType.Size = new System.Drawing.Size(137, 24);
            this.pnlDataType.TabIndex = 21;
            // 
            // txtDataType
            // 
            this.txtDataType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDataType.Enabled = true;
            this.txtDataType.Location = new System.Drawing.Point(0, 0);
            this.txtDataType.Name = "txtDataType";
            this.txtDataType.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("txtDataType.OcxState")));
            this.txtDataType.Size = new System.Drawing.Size(133, 20);
            this.txtDataType.TabIndex = 18;
            this.txtDataType.OnDataTypeChanged += new System.EventHandler(this.txtDataType_OnDataTypeChanged);
            // 
            // pnlDataCount
            // 
            this.pnlDataCount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pnlDataCount.Controls.Add(this.txtDataCount);
            this.pnlDataCount.Location = new System.Drawing.Point(199, 207);
            this.pnlDataCount.Name = "pnlDataCount";
            this.pnlDataCount.Size = new System.Drawing.Size(134, 24);
            this.pnlDataCount.TabIndex = 22;
            // 
            // txtDataCount
            // 
            this.txtDataCount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtDataCount.Enabled = true;
            this.txtDataCount.Location = new System.Drawing.Point(0, 0);
            this.txtDataCount.Name = "txtDataCount";
            this.txtDataCount.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("txtDataCount.OcxState")));
            this.txtDataCount.Size = new System.Drawing.Size(129, 20);
            this.txtDataCount.TabIndex = 20;
            // 
            // TagEditDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 523);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDetail);
            this.Controls.Add(this.btnAddOK);
            this.Controls.Add(this.pnlDetails);
            this.Controls.Add(this.pnlAssign);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TagEditDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TagEditDlg";
            this.pnlAssign.ResumeLayout(false);
            this.pnlAssign.PerformLayout();
            this.grpSymbolAssign.ResumeLayout(false);
            this.grpSymbolAssign.PerformLayout();
            this.pnlDetails.ResumeLayout(false);
            this.pnlVariableName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtVariableName)).EndInit();
            this.pnlDataType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDataType)).EndInit();
            this.pnlDataCount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDataCount)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region<Proparties>

        #region[Isinitializint]
        private bool Isinitializing {
            get {
                return _Isinitializing;
            }
            set {
                _Isinitializing = value;
            }
        }
        #endregion

        #region[ModifyTag]
        private DalmeVik.Config.Items.Tag ModifyTag {
            get {
                return _ModifyTag;
            }
            set {
                _ModifyTag = value;
            }
        }
        #endregion

        #region[DetailsExpand]
        public bool DetailsExpand {
            get {
                return _DetailsExpand;
            }
            set {
                // Height is rebuilt from the Assign panel each time rather than toggled, so
                // setting the same value twice gives the same size. Collapsed is 347; expanded is
                // 347 + 176 = 523. Width is left unchanged.
                System.Drawing.Size size = this.ClientSize;
                System.Drawing.Size pnlSize = pnlAssign.Size;
                size.Height = pnlSize.Height;
                if(value){
                    size.Height = size.Height + pnlDetails.Size.Height;
                }
                this.ClientSize = size;
                _DetailsExpand = value;
                grdDetailParam.Visible = value;
            }
        }
        #endregion

        #region[IsNewAddition]
        /// <summary>
        /// Depends only on ModifyTag, so it is fixed once ShowDialog has stored its arguments.
        /// </summary>
        public bool IsNewAddition {
            get {
                return _ModifyTag == null;
            }
        }
        #endregion
        #region[EditMode]
        /// <summary>
        /// For a new addition, Symbol mode is chosen when the target is a SymbolSheet. For an edit,
        /// it is chosen when the tag implements ISymbol. Everything else, including a new addition
        /// with no target, falls to Deveice.
        /// </summary>
        private EditModeType EditMode {
            get {
                if (this.IsNewAddition) {
                    if (this.TargetNode is DalmeVik.Config.Items.SymbolSheet) {
                        return EditModeType.Symbol;
                    }
                }
                else {
                    if (this.ModifyTag is DalmeVik.Config.Items.ISymbol) {
                        return EditModeType.Symbol;
                    }
                }
                return EditModeType.Deveice;
            }
        }
        #endregion
        #region[TargetNode]
        /// <summary>
        /// Null when no node was passed, so every lookup built on it must handle null.
        /// </summary>
        private DalmeVik.Config.Items.ItemManager TargetNode {
            get {
                if (_TargetNode == null) {
                    return null;
                }
                return _TargetNode.Tag;
            }
        }
        #endregion
        #region[ValidClass]
        private DalmeVik.Config.Items.ValidClass ValidClass {
            get {
                return _ValidClass;
            }
        }
        #endregion
        #region[GetAvailableParts]
        /// <summary>
        /// Works out which parts the user may change. New items in Symbol mode never get the Tag
        /// part, because the name is filled from the selected symbol. An edited item marked
        /// SucceededError gets None, which also disables Add/OK. A symbol member gets the Symbol
        /// part only at Level1, and never the Tag part. Any other item type being edited falls
        /// through with None.
        /// </summary>
        private TagSettingParts GetAvailableParts() {
            // Worked values: a new device tag gets 0xF, and a new symbol tag gets 0x2|0x4|0x8 =
            // 0xE. An edited Level1 symbol member gets 0xE; any other level gets 0xA.
            TagSettingParts availableParts = TagSettingParts.None;
            // ModifyTag is read as an ItemManager so its verification result, item type and level
            // can be examined.
            DalmeVik.Config.Items.ItemManager itemManager = this.ModifyTag;
            if (itemManager == null) {
                if (this.EditMode == EditModeType.Symbol) {
                    availableParts = TagSettingParts.Description | TagSettingParts.Symbol | TagSettingParts.Params;
                }
                else {
                    availableParts = TagSettingParts.ALL;
                }
            }
            else {
                if (itemManager.VerificationResult == ItemVerificationResult.SucceededError) {
                    availableParts = TagSettingParts.None;
                }
                else {
                    if (itemManager.ItemType == ItemType.TagWithSymbol) {
                        if (itemManager.TagLevel == TagLevel.Level1) {
                            availableParts = availableParts |
                                TagSettingParts.Symbol;
                        }
                        availableParts = availableParts |
                            TagSettingParts.Description | TagSettingParts.Params;
                    }
                    else if (itemManager.ItemType == ItemType.TagWithDevice) {
                        availableParts = TagSettingParts.ALL;
                    }
                }
            }
            return availableParts;
        }
        #endregion
        #region[Cancel]
        private bool Cancel {
            get {
                return _Cancel;
            }
            set {
                _Cancel = value;
            }
        }
        #endregion

        #endregion

        #region<ShowDialog>

        #region[ShowDialog]
        /// <summary>
        /// Both arguments must be stored before the base ShowDialog call, because that call
        /// triggers OnLoad, which reads them. The call blocks until the dialog closes.
        /// </summary>
        public void ShowDialog(
            System.Windows.Forms.IWin32Window owner,
            ItemNode targetNode,
            DalmeVik.Config.Items.Tag editTag) {

            //Parameter
            _TargetNode = targetNode;
            this.ModifyTag = editTag;


            //Show Dialog
            this.ShowDialog(owner);
        }
        #endregion

        #region[IsEnabledAddOKButton]
        /// <summary>
        /// All four conditions must hold: some part is editable, the tag text is non-empty, the
        /// symbol text is non-empty, and the symbol check passed. For example, a new symbol tag
        /// with an empty name stays disabled until a symbol selection fills the name.
        /// </summary>
        private bool IsEnabledAddOKButton() {
            if ((this.GetAvailableParts() == TagSettingParts.None ||
                this.txtTag.Text.Length <= 0) ||
                string.IsNullOrEmpty(this.txtVariableName.SymbolText) ||
                !this.txtVariableName.SymbolCheckResult) {
                return false;
            }
            return true;
        }
        #endregion

        #region[Initialize]
        /// <summary>
        /// Throws DalmeVikException when either valid value is missing or not a string type. OnLoad
        /// catches it and shows the message. It must run before ShowTag so values land in controls
        /// that are already limited and configured.
        /// </summary>
        private void Initialize() {

            //Valid Class
            ValidClass validClass = this.ValidClass;

            //MaxLength
            ValidStringValue validValue = validClass.GetValidValue(VALIDITEM_NAME) as ValidStringValue;
            if (validValue == null) {
                string msg = this.GetStringResource("NotDefinedStringType");
                throw new DalmeVikException(new Exception(msg));
            }
            ValidStringValue validValue2 = validClass.GetValidValue(VALIDITEM_DESCRIPTION) as ValidStringValue;
            if (validValue2 == null) {
                string msg = this.GetStringResource("NotDefinedStringType");
                throw new DalmeVikException(new Exception(msg));
            }

            //Tag
            this.txtTag.MaxLength = (int)validValue.MaxValue;
            this.txtDescription.MaxLength = (int)validValue2.MaxValue;

            //Target Node
            DalmeVik.Config.Items.Node node = this.GetNode();
            if (node != null) {
                this.txtNodeName.Text = node.Name;
            }
            DalmeVik.Config.Items.Machine machine = this.GetMachine();
            if (machine != null) {
                this.txtMachineName.Text = machine.Name;
            }

            //Target Sheet
            this.txtVariableName.NodeName = this.txtNodeName.Text;
            this.txtVariableName.MachineName = this.txtMachineName.Text;
            DalmeVik.Config.Items.SymbolSheet symbolSheet = this.GetSymbolSheet();
            if (symbolSheet != null) {
                this.txtVariableName.TargetSheet = symbolSheet.Name;
            }

            //DataType
            this.txtDataType.DlgModal = SymbolIconLib.DlgModalType.modeless;
            // Links the data type and count controls to the symbol box through their
            // ControlObject, so the symbol box can work with them directly.
            this.txtVariableName.DataTypeTextControl = this.txtDataType.ControlObject;
            this.txtVariableName.NumericUpDownControl = this.txtDataCount.ControlObject;

            //Symbol
            this.txtVariableName.DlgModal = SymbolIconLib.DlgModalType.modeless;
            this.txtVariableName.SelectFirstSymbol = true;
            this.txtVariableName.EnableGroup = true;
            this.txtVariableName.EnableGroupArraySymbol = false;
            this.txtVariableName.SymbolStyle = SymbolIconLib.SymbolTreeBoxStyleType.member;
            // Symbol mode takes tag-style input; device mode takes an address.
            this.txtVariableName.InputMode =
                (this.EditMode == EditModeType.Symbol) ? InputModeType.tag : InputModeType.address;

            //Tag Parts
            TagSettingParts parts = this.GetAvailableParts();
            this.SetEnableAvailablePart(parts);


            //Resource
            this.SetResource();

            //Details Close
            this.DetailsExpand = false;
        }
        #endregion

        #region[SetEnableAvailablePart]
        /// <summary>
        /// Each flag maps to one control, and a missing flag locks that control. Example: parts 0xA
        /// (Description|Params) makes the tag read-only, leaves the description editable, disables
        /// symbol text, enables the grid and enables the button.
        /// </summary>
        private void SetEnableAvailablePart(
            TagSettingParts parts) {
            this.txtTag.ReadOnly = (parts & TagSettingParts.Tag) == 0;
            this.txtDescription.ReadOnly = (parts & TagSettingParts.Description) == 0;
            this.txtVariableName.SymbolTextEnabled = ((parts & TagSettingParts.Symbol) != 0);
            this.grdDetailParam.Enabled = (parts & TagSettingParts.Params) != 0;
            this.btnAddOK.Enabled = parts != TagSettingParts.None;
        }
        #endregion

        #region[ClearTag]
        /// <summary>
        /// Resets to empty text, data type easyData and data count 1. ShowTag calls it first so
        /// that neither mode inherits values from the previous entry.
        /// </summary>
        private void Clear() {
            this.txtTag.Clear();
            this.txtDescription.Clear();
            this.txtVariableName.SymbolText = string.Empty;
            this.txtVariableName.DataType = easyAppKind.easyData;
            this.txtVariableName.DataCount = 1;
            this.grdDetailParam.Clear();
        }
        #endregion

        #region[UpdateTotalTagsSizeAndCount]
        /// <summary>
        /// Shows the machine's running totals followed by a unit string, or 0 when there is no
        /// machine. This replaces the designer's placeholder texts.
        /// </summary>
        private void UpdateTotalTagsSizeAndCount() {
            int size = 0;
            int count = 0;
            DalmeVik.Config.Items.Machine machine = this.GetMachine();
            if (machine != null) {
                size = machine.TotalTagsSize;
                count = machine.TotalTagsCount;
            }
            this.txtTotalSize.Text = size + " " + this.GetStringResource("UnitSize");
            this.txtTotalCount.Text = count + " " + this.GetStringResource("UnitCount");
        }        
        #endregion

        #region[ShowTag]
        /// <summary>
        /// Isinitializing is raised here so that symbol box events fired by the assignments below
        /// are ignored. The finally block lowers it even on the early return. This method also
        /// refills the form after each successful add.
        /// </summary>
        private void ShowTag() {
            try {
                this.Isinitializing = true;
                #region[Clear]
                this.Clear();
                #endregion
                #region[New]
                if (this.IsNewAddition) {
                    // A new symbol tag starts with the sheet name as its symbol text and gets its
                    // tag name later from symbol selection. A new device tag instead asks the
                    // target for a fresh name.
                    if (this.EditMode == EditModeType.Symbol) {
                        DalmeVik.Config.Items.SymbolSheet st = this.GetSymbolSheet();
                        if (st != null) {
                            this.txtVariableName.SymbolText = st.Name;
                        }
                    }
                    else {
                        DalmeVik.Config.Items.ItemManager targetNode = this.TargetNode;
                        if (targetNode != null) {

                            this.txtTag.Text = targetNode.GetNewName(ItemType.TagWithDevice);
                        }
                        this.txtVariableName.SymbolText = string.Empty;
                    }
                    // The grid shows parameters for whatever data type the data type box currently
                    // holds.
                    this.grdDetailParam.ShowDetailsParameter(this.GetSelectedDataType());
                }
                #endregion
                #region[Edit]
                else {
                    DalmeVik.Config.Items.ITag tag = this._ModifyTag;
                    if (tag == null) {
                        return;
                    }
                    this.txtTag.Text = tag.Name;
                    this.txtDescription.Text = tag.Description;
                    // A symbol tag shows its full symbol name in the variable box; a device tag
                    // shows its device address in the same box.
                    DalmeVik.Config.Items.ISymbol symbol = this._ModifyTag as DalmeVik.Config.Items.ISymbol;
                    if (symbol != null) {
                        this.txtVariableName.SymbolText = symbol.FullSymbolName;
                    }
                    else {
                        this.txtVariableName.SymbolText = tag.DeviceAddress;
                    }
                    // The stored data type is cast to the symbol box's easyAppKind enum, and the
                    // count is copied as is.
                    this.txtVariableName.DataType = (easyAppKind)tag.DataType;
                    this.txtVariableName.DataCount = tag.DataCount;
                    this.grdDetailParam.ShowDetailsParameter(tag.TagParameter);
                }
                #endregion
                #region[Total]
                this.UpdateTotalTagsSizeAndCount();
                #endregion
                #region[OK Button]
                // Recomputed only after every field is filled, because the result depends on the
                // tag text and the symbol check.
                this.btnAddOK.Enabled = this.IsEnabledAddOKButton();
                #endregion
            }
            finally {
                this.Isinitializing = false;
            }
        }
        #endregion
        #region[GetNode]
        /// <summary>
        /// Returns null when there is no target; otherwise defers to the target item.
        /// </summary>
        private DalmeVik.Config.Items.Node GetNode() {
            DalmeVik.Config.Items.ItemManager targetNode = this.TargetNode;
            if (targetNode == null) {
                return null;
            }
            return targetNode.GetNode();
        }
        #endregion
        #region[GetMachine]
        /// <summary>
        /// Null when there is no target. UpdateTotalTagsSizeAndCount then shows zeros and
        /// Initialize leaves the machine name empty.
        /// </summary>
        private DalmeVik.Config.Items.Machine GetMachine() {
            DalmeVik.Config.Items.ItemManager targetNode = this.TargetNode;
            if (targetNode == null) {
                return null;
            }
            DalmeVik.Config.Items.Machine machine = targetNode.GetMachine();
            return machine;
        }
        #endregion
        #region[SymbolSheet]
        /// <summary>
        /// Null when there is no target or no sheet is found. Both callers skip their assignment in
        /// that case.
        /// </summary>
        private DalmeVik.Config.Items.SymbolSheet GetSymbolSheet() {
            DalmeVik.Config.Items.ItemManager targetNode = this.TargetNode;
            if (targetNode == null) {
                return null;
            }
            return targetNode.GetSymbolSheet();
        }
        #endregion
        #region[GetSelectedDataType]
        /// <summary>
        /// Casts the data type box's value straight to the config DataType enum.
        /// </summary>
        private DalmeVik.Config.Items.DataType GetSelectedDataType() {
            return (DalmeVik.Config.Items.DataType)this.txtDataType.DataType;
        }
        #endregion

        #region[GetStringResource]
        /// <summary>
        /// Resources are keyed by this dialog's runtime type plus the given name.
        /// </summary>
        private string GetStringResource(string resourceName) {
            return ConfigResourceManager.GetString(this.GetType(), resourceName);
        }
        #endregion

        #region[SetResource]
        /// <summary>
        /// The title and the Add/OK caption both switch on IsNewAddition. Every other label uses a
        /// fixed resource key.
        /// </summary>
        private void SetResource() {
            this.Text = this.IsNewAddition ? GetStringResource("AddTitle") : GetStringResource("ModifyTitle");
            this.lblTag.Text = GetStringResource("Tag");
            this.lblDescription.Text = GetStringResource("Description");
            this.grpSymbolAssign.Text = GetStringResource("SymbolAssign");
            this.lblNode.Text = GetStringResource("Node");
            this.lblMachine.Text = GetStringResource("Machine");
            this.lblTotalSize.Text = GetStringResource("TotalSize");
            this.lblTotalCount.Text = GetStringResource("TotalCount");
            this.lblVariableName.Text = GetStringResource("VariableName");
            this.lblDataType.Text = GetStringResource("DataType");
            this.lblDataCount.Text = GetStringResource("DataCount");
            this.btnAddOK.Text = this.IsNewAddition ? GetStringResource("Add") : GetStringResource("OK");
            this.btnDetail.Text = GetStringResource("DetailsExpand");
            this.btnClose.Text = GetStringResource("Close");
        }
        #endregion

        #region[CreateNewItem]
        /// <summary>
        /// The parent is the target itself for a new addition, and the target's ParentItem for an
        /// edit. The name comes from the tag text box as typed.
        /// </summary>
        private DalmeVik.Config.Items.ItemManager CreateNewItem() {

            //DataType
            DalmeVik.Config.Items.DataType dataType = this.GetSelectedDataType();

            //Symbol
            bool isSymbol = (this.EditMode == EditModeType.Symbol);

            //TargetNode/Parent/Name
            DalmeVik.Config.Items.ItemManager targetItem = this.TargetNode;
            DalmeVik.Config.Items.ItemManager parent = this.IsNewAddition ? targetItem : targetItem.ParentItem;
            string name = this.txtTag.Text;

            //New Instance
            return DalmeVik.Config.Items.TagUtility.CreateInstance(
                dataType, isSymbol, parent, name);
        }
        #endregion

        #region[GetEditedItem]
        /// <summary>
        /// A new instance is always built, even when editing. From the edited tag only its Enable
        /// flag is copied across. Returns null when the created item is not an ITag, and
        /// btnAddOK_Click then does nothing.
        /// </summary>
        private DalmeVik.Config.Items.ItemManager GetEditedItem() {

            //New Instance Create
            DalmeVik.Config.Items.ItemManager itemManager = this.CreateNewItem();

            //Tag
            DalmeVik.Config.Items.ITag tag = itemManager as DalmeVik.Config.Items.ITag;
            if (tag == null) {
                return null;
            }
            DalmeVik.Config.Items.Tag modifyTag = this.ModifyTag;
            if (modifyTag != null) {
                itemManager.Enable = modifyTag.Enable;
            }
            tag.Description = this.txtDescription.Text;
            tag.DeviceAddress = this.txtVariableName.DeviceAddress;
            tag.DataType = this.GetSelectedDataType();
            tag.DataCount =  (ushort)this.txtDataCount.value;
            DalmeVik.Config.Items.TagParameter tagParameter = this.grdDetailParam.TagParameter;
            if (tagParameter != null) {
                // Grid values are copied into the new tag's own TagParameter object, not assigned
                // by reference.
                tagParameter.CopyTo(tag.TagParameter);
            }

            //ISymbol
            DalmeVik.Config.Items.ISymbol symbol = itemManager as DalmeVik.Config.Items.ISymbol;
            if (symbol != null) {
                symbol.SymbolName = this.txtVariableName.SymbolName;
            }

            // For a symbol group, the child symbols read for the new item are attached to it
            // before it is returned.
            if (itemManager.ItemType == ItemType.TagGroupWithSymbol) {//npx.xml
                DalmeVik.Config.Items.ItemManager[] children = DalmeVik.Config.Items.TagUtility.ReadNpxSymbols(itemManager, true);
                itemManager.AddRange(children);
            }
            return itemManager;
        }
        #endregion

        #endregion

        #region<OnEvents>
        /// <summary>
        /// Initialize runs before ShowTag, and errors from either are shown in a message box
        /// instead of propagating. base.OnLoad, and with it any Load subscribers, runs only when
        /// both succeed.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            try {
                #region[Initializing]
                this.Isinitializing = true;
                #endregion

                #region[Initialize]
                this.Initialize();
                #endregion

                #region[Show Tag]
                this.ShowTag();
                #endregion

                base.OnLoad(e);
                this.Isinitializing = false;
            }
            catch (Exception ex) {
                ExceptionMessage.Show(ex, this.Text);
            }
            finally {
                this.Isinitializing = false;
            }
        }


        /// <summary>
        /// Does nothing when there are no subscribers.
        /// </summary>
        private void OnItemAdded(ItemAddedEventArgs e) {
            if (this.ItemAdded != null) {
                this.ItemAdded(this, e);
            }
        }

        /// <summary>
        /// Does nothing when there are no subscribers, and the args then keep their initial Cancel
        /// value.
        /// </summary>
        private void OnItemChanged(ItemChangedEventArgs e) {
            if (this.ItemChanged != null) {
                this.ItemChanged(this, e);
            }
        }
        #endregion

        #region<Validation>

        #region[VerifyValue]
        /// <summary>
        /// ValidateParam treats any exception thrown from this lookup or check as a failed
        /// validation.
        /// </summary>
        private void VerifyValue(string paramName, string value) {

            //Valid Class
            DalmeVik.Config.Items.ValidClass validClass = this.ValidClass;

            //Valid Value
            DalmeVik.Config.Items.ValidValue validValue = validClass.GetValidValue(paramName);

            //Verify
            validValue.Verify(value);
        }
        #endregion

        #region[ValidateParam]
        /// <summary>
        /// The order matters. First, Cancel accepts anything. Next, a pending execValidation fails
        /// once. Otherwise, non-empty text is verified, and empty text passes unchecked. Example:
        /// with the pointer over Close, invalid text still returns true.
        /// </summary>
        private bool ValidateParam(string paramName, System.Windows.Forms.TextBox textBox) {
            bool flag = false;
            try {
                if (this.Cancel) {
                    this.execValidation = false;
                    return true;
                }
                if (this.execValidation) {
                    this.execValidation = false;
                    return false;
                }
                this.execValidation = false;
                string str = textBox.Text;
                if (!string.IsNullOrEmpty(str)) {
                    this.VerifyValue(paramName, str);
                }
                flag = true;
            }
            catch (Exception exception) {
                // Records whether focus had moved into an ActiveX-hosted control. If so, the next
                // call fails immediately without showing the message a second time.
                execValidation = this.ActiveControl is System.Windows.Forms.AxHost;
                ExceptionMessage.Show(exception, this.Text);
                // Selecting the text and refocusing puts the user back on the field that failed.
                textBox.SelectAll();
                textBox.Focus();
            }
            return flag;
        }
        #endregion
        #endregion

        #region<Controls_Click>

        /// <summary>
        /// The button caption flips between the close and expand resources to match the new state.
        /// </summary>
        private void btnDetail_Click(object sender, EventArgs e) {
            try {

                //OldState
                this.DetailsExpand = !this.DetailsExpand;

                //Text
                string resName = this.DetailsExpand ? "DetailsClose" : "DetailsExpand";
                this.btnDetail.Text = GetStringResource(resName);
            }
            catch (Exception ex) {
                ExceptionMessage.Show(ex, this.Text);
            }
        }

        /// <summary>
        /// The item is built before the name and description are checked. Then the item's own
        /// Verify runs, and any failure stops the process with a message.
        /// </summary>
        private void btnAddOK_Click(object sender, EventArgs e) {
            try {

                //New Instance Create
                DalmeVik.Config.Items.ItemManager itemManager = this.GetEditedItem();
                if (itemManager == null) {
                    return;
                }
                #region Name
                if (!this.ValidateParam(VALIDITEM_NAME, txtTag)) {
                    return;
                }
                #endregion

                #region Description
                if (!this.ValidateParam(VALIDITEM_DESCRIPTION, txtDescription)) {
                    return;
                }
                #endregion

                //New Instance Verification
                DalmeVik.Config.Items.TagConfigurationError error = itemManager.Verify();
                if (error != null) {
                    System.Windows.Forms.MessageBox.Show(
                               error.Message, this.Text,
                               System.Windows.Forms.MessageBoxButtons.OK,
                               System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                // After an add the dialog stays open and ShowTag prepares the next entry. After an
                // edit it closes. Either step is skipped when a handler sets Cancel.
                if (this.IsNewAddition) {//Add New
                    ItemAddedEventArgs eAdded = new ItemAddedEventArgs(itemManager);
                    this.OnItemAdded(eAdded);
                    if (!eAdded.Cancel) {
                        this.ShowTag();
                    }
                }
                else {//Edit
                    DalmeVik.Config.Items.ItemManager itemChangeFrom = this.ModifyTag;
                    DalmeVik.Config.Items.ItemManager itemChangeTo = itemManager;
                    ItemChangedEventArgs eChanged = new ItemChangedEventArgs(itemChangeFrom, itemChangeTo);
                    this.OnItemChanged(eChanged);
                    if (!eChanged.Cancel) {
                        this.Close();
                    }
                }
            }
            catch (Exception ex) {
                ExceptionMessage.Show(ex, this.Text);
            }
        }

        /// <summary>
        /// Clicking the button also sets DialogResult to Cancel, because the designer assigned that
        /// to it.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }
        #endregion

        #region<OtherControls_Events>

        #region[txtVariableName_AfterSymbolSelect]
		/// <summary>
		/// Ignored while fields are filled by code. Otherwise it recomputes the button. In Symbol
		/// mode it copies the symbol's name into the tag box, and its description as well when the
		/// check passes, or empties the tag when the check fails.
		/// </summary>
		private void txtVariableName_AfterSymbolSelect(object sender, EventArgs e) {
            try {
                if (this.Isinitializing) {
                    return;
                }
                this.btnAddOK.Enabled = IsEnabledAddOKButton();
                if (this.EditMode == EditModeType.Symbol) {
                    if (this.txtVariableName.SymbolCheckResult) {
                        this.txtTag.Text = this.txtVariableName.SymbolName;
                        this.txtDescription.Text = this.txtVariableName.Description;
                    }
                    else {
                        this.txtTag.Clear();
                    }
                    this.txtTag.Text = this.txtVariableName.SymbolCheckResult ? this.txtVariableName.SymbolName : null;
                }
            }
            catch (Exception ex) {
                ExceptionMessage.Show(ex, this.Text);
            }
		}
        #endregion

        #region[txtVariableName_InputSymbolError]
        private void txtVariableName_InputSymbolError(object sender, EventArgs e) {
            // Invoke runs the selection handler on the form's own thread and waits for it. An
            // input error therefore re-evaluates the button and, in Symbol mode, clears the tag
            // name.
            this.Invoke(new EventHandler(txtVariableName_AfterSymbolSelect), new object[] { this, e });
        }
        #endregion

        #region[txtTagDesc_TextChanged]
        private void txtTag_TextChanged(object sender, EventArgs e) {
            // Runs on every change, including changes made by ShowTag and by symbol selection.
            this.btnAddOK.Enabled = IsEnabledAddOKButton();
        }
        #endregion

        #region[txtDataType_OnDataTypeChanged]
        private void txtDataType_OnDataTypeChanged(object sender, EventArgs e) {
            try {
                DalmeVik.Config.Items.DataType dataType = this.GetSelectedDataType();
                // Reloads the parameter grid for the newly chosen data type.
                this.grdDetailParam.ShowDetailsParameter(dataType);
            }
            catch (Exception ex) {
                ExceptionMessage.Show(ex, this.Text);
            }
        }
        #endregion

        #region[txtDescription_Validating]
        private void txtDescription_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Cancelling the event keeps focus in the description box until its text passes.
            e.Cancel = !ValidateParam(VALIDITEM_DESCRIPTION, txtDescription);
        }
        #endregion

        #region[txtTag_Validating]
        private void txtTag_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Cancelling the event keeps focus in the tag box until its text passes.
            e.Cancel = !ValidateParam(VALIDITEM_NAME , txtTag);
        }
        #endregion

        #endregion

        #region<AHI Workaround>

        #region[Controls_Enter]
        /// <summary>
        /// When focus enters any control that is not an ActiveX host, the three hosted symbol
        /// controls are sent InitializeFocus. Entering a hosted control skips this.
        /// </summary>
        private void Controls_Enter(object sender, EventArgs e) {
            if (sender == null) {
                return;
            }
            if (!(sender is System.Windows.Forms.AxHost)) {
                this.txtVariableName.InitializeFocus();
                this.txtDataType.InitializeFocus();
                this.txtDataCount.InitializeFocus();
            }

        }
        #endregion
        #region[txtVariableName_OnError]
        /// <summary>
        /// Errors are shown only after initialization. Any exception while showing the message is
        /// discarded.
        /// </summary>
        private void txtVariableName_OnError(object sender, AxSymbolIconLib.__SymbolTreeBox_OnErrorEvent e) {
            try {
                if (this.Isinitializing) {
                    return;
                }
                System.Windows.Forms.MessageBox.Show(
                    e.errMessage, this.Text,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);
            }
            catch {
            }
        }
        #endregion

        #region[btnClose_MouseEnter]
        /// <summary>
        /// Clicking Close moves focus out of a text box and fires its Validating event. This flag,
        /// raised on hover, lets that check pass so the dialog can close.
        /// </summary>
        private void btnClose_MouseEnter(object sender, EventArgs e) {
            this.Cancel = true;
        }
        #endregion
        #region[btnClose_MouseLeave]
        private void btnClose_MouseLeave(object sender, EventArgs e) {
            // Cleared when the pointer leaves, so normal validation resumes for other focus
            // changes.
            this.Cancel = false;
        }
        #endregion

        #endregion
    }
}
