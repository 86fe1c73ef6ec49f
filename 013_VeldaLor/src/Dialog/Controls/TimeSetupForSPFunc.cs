/*
 * Builds a panel for choosing where a time is taken from, a cell range and a node name. When
 * neither the GP nor the PC radio button is checked, TimeLocation reads as the device.
 * SetNodeNameStatus enables the node label, combo and add-node button only while GP is checked. It
 * reruns on load, on each radio click and on each TimeLocation assignment. The node combo is bound
 * to a table owned by dummyNodeProperty, which SetInitParamter must create before any node handler
 * runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
namespace VeldaLor.Dialog.Controls
{
	public class TimeSetupForSPFunc : System.Windows.Forms.UserControl, VeldaLor.Interface.IVeldaLorDialogInit 
	{
		private System.Windows.Forms.RadioButton GPLocateAvailableBtn;
		private System.Windows.Forms.RadioButton PCLocateAvailableBtn;
		private System.Windows.Forms.Label SPFuncTimeExplanationlbl;
		private System.Windows.Forms.Label SPFuncNodeExplanationlbl;
		private AddNodeBtnCtrl GPTimeGettingNodeBtn;
		private System.Windows.Forms.Label NodeTitleLbl;
		private VeldaLor.Dialog.Controls.ComboBoxExForForm cbNode;   
		private VeldaLor.Dialog.Controls.CellRangeSelectCtrl cellrangeselectctrl;
		/// <summary>
		/// Null until SetInitParamter runs with TableManager initialized; the NodeName setter,
		/// drop-down, refresh and validation handlers all read it.
		/// </summary>
		private VeldaLor.Dialog.Controls.dummyDataTableManager dummyNodeProperty;

		public VeldaLor.Interface.ICellRangeSelectCtrl CellRangeSelectCtrl
		{
			get{ return cellrangeselectctrl;}
		}

		public VeldaLor.OCXDefine.tagTimeLocationEnum TimeLocation
		{
			get
			{
				if(GPLocateAvailableBtn.Checked)
					return OCXDefine.tagTimeLocationEnum.TIMELOCATION_GP;
				else if(PCLocateAvailableBtn.Checked)
					return OCXDefine.tagTimeLocationEnum.TIMELOCATION_PC;
				else
					return OCXDefine.tagTimeLocationEnum.TIMELOCATION_DEVICE;
			}
			set
			{
				// Example: assigning TIMELOCATION_PC leaves GP unchecked and PC checked, so the
				// getter returns PC and the node controls are disabled; any value other than GP or
				// PC unchecks both and reads back as DEVICE.
				GPLocateAvailableBtn.Checked = value == OCXDefine.tagTimeLocationEnum.TIMELOCATION_GP ? true : false;
				PCLocateAvailableBtn.Checked = value == OCXDefine.tagTimeLocationEnum.TIMELOCATION_PC ? true : false;
				SetNodeNameStatus();
			}
		}

		[DefaultValue("")]
		public string NodeName
		{
			get
			{
				// SelectedValue is cast straight to int, so the bound table's value column must
				// hold ints; with no selected item the shown text is returned; the value 0 means
				// "no node" and reads back as an empty name.
				if(cbNode.SelectedValue != null && (int)cbNode.SelectedValue == 0)
					return "";
				else
					return cbNode.Text;
			}
			set
			{
				// Outside runtime mode the assignment is ignored and nothing is stored.
				if(!APSTEnv.VisualStudioProperty.IsRuntimeMode()) return ;

				if(value != "")
				{
					int nodeID = APSTCommon.Class.T_NodeProperty.GetNodeID(value);
					// GetNodeID results of 0 and -1 are both handled as an unknown node.
					if(nodeID != 0 && nodeID != -1)
						cbNode.SelectedValue = nodeID;
					else // 当該ノードがないとき
					{
						// An unknown name is shown by binding the combo to a private copy of the
						// table whose first row's display column holds that name, so the shared
						// table stays unchanged.
						DataTable dt = dummyNodeProperty.DummyTable.Copy();
						dt.Rows[0][(int)APSTCommon.Class.NodePropertyColumn.My] = value;

						cbNode.DataSource = dt;
						cbNode.Text = value;
						MessageBox.Show(string.Format(VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.InvalidNodeInclude"),value));
					}
				}
				else
				{
					// An empty name selects the entry whose value is 0, which the getter reads
					// back as an empty name.
					cbNode.SelectedValue = 0;
				}
			}
		}
		
		private System.ComponentModel.Container components = null;

		public TimeSetupForSPFunc()
		{
			// Controls must exist before InitializeString sets their texts and InitializeControls
			// hooks their events.
			InitializeComponent();
			InitializeString();
			InitializeControls();
		}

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
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VeldaLor.Dialog.Controls.TimeSetupForSPFunc));
			this.GPLocateAvailableBtn = new System.Windows.Forms.RadioButton();
			this.PCLocateAvailableBtn = new System.Windows.Forms.RadioButton();
			this.cellrangeselectctrl = new VeldaLor.Dialog.Controls.CellRangeSelectCtrl();
			this.SPFuncTimeExplanationlbl = new System.Windows.Forms.Label();
			this.SPFuncNodeExplanationlbl = new System.Windows.Forms.Label();
			this.NodeTitleLbl = new System.Windows.Forms.Label();
			this.GPTimeGettingNodeBtn = new AddNodeBtnCtrl();
			this.cbNode = new VeldaLor.Dialog.Controls.ComboBoxExForForm();
			this.SuspendLayout();
			// 
			// GPLocateAvailableBtn
			// 
			this.GPLocateAvailableBtn.AccessibleDescription = resources.GetString("GPLocateAvailableBtn.AccessibleDescription");
			this.GPLocateAvailableBtn.AccessibleName = resources.GetString("GPLocateAvailableBtn.AccessibleName");
			this.GPLocateAvailableBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GPLocateAvailableBtn.Anchor")));
			this.GPLocateAvailableBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("GPLocateAvailableBtn.Appearance")));
			this.GPLocateAvailableBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GPLocateAvailableBtn.BackgroundImage")));
			this.GPLocateAvailableBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("GPLocateAvailableBtn.CheckAlign")));
			this.GPLocateAvailableBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GPLocateAvailableBtn.Dock")));
			this.GPLocateAvailableBtn.Enabled = ((bool)(resources.GetObject("GPLocateAvailableBtn.Enabled")));
			this.GPLocateAvailableBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("GPLocateAvailableBtn.FlatStyle")));
			this.GPLocateAvailableBtn.Font = ((System.Drawing.Font)(resources.GetObject("GPLocateAvailableBtn.Font")));
			this.GPLocateAvailableBtn.Image = ((System.Drawing.Image)(resources.GetObject("GPLocateAvailableBtn.Image")));
			this.GPLocateAvailableBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("GPLocateAvailableBtn.ImageAlign")));
			this.GPLocateAvailableBtn.ImageIndex = ((int)(resources.GetObject("GPLocateAvailableBtn.ImageIndex")));
			this.GPLocateAvailableBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GPLocateAvailableBtn.ImeMode")));
			this.GPLocateAvailableBtn.Location = ((System.Drawing.Point)(resources.GetObject("GPLocateAvailableBtn.Location")));
			this.GPLocateAvailableBtn.Name = "GPLocateAvailableBtn";
			this.GPLocateAvailableBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GPLocateAvailableBtn.RightToLeft")));
			this.GPLocateAvailableBtn.Size = ((System.Drawing.Size)(resources.GetObject("GPLocateAvailableBtn.Size")));
			this.GPLocateAvailableBtn.TabIndex = ((int)(resources.GetObject("GPLocateAvailableBtn.TabIndex")));
			this.GPLocateAvailableBtn.Text = resources.GetString("GPLocateAvailableBtn.Text");
			this.GPLocateAvailableBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("GPLocateAvailableBtn.TextAlign")));
			this.GPLocateAvailableBtn.Visible = ((bool)(resources.GetObject("GPLocateAvailableBtn.Visible")));
			this.GPLocateAvailableBtn.Click += new System.EventHandler(this.TimeLocationBtn_Click);
			// 
			// PCLocateAvailableBtn
			// 
			this.PCLocateAvailableBtn.AccessibleDescription = resources.GetString("PCLocateAvailableBtn.AccessibleDescription");
			this.PCLocateAvailableBtn.AccessibleName = resources.GetString("PCLocateAvailableBtn.AccessibleName");
			this.PCLocateAvailableBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PCLocateAvailableBtn.Anchor")));
			this.PCLocateAvailableBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("PCLocateAvailableBtn.Appearance")));
			this.PCLocateAvailableBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PCLocateAvailableBtn.BackgroundImage")));
			this.PCLocateAvailableBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("PCLocateAvailableBtn.CheckAlign")));
			this.PCLocateAvailableBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PCLocateAvailableBtn.Dock")));
			this.PCLocateAvailableBtn.Enabled = ((bool)(resources.GetObject("PCLocateAvailableBtn.Enabled")));
			this.PCLocateAvailableBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("PCLocateAvailableBtn.FlatStyle")));
			this.PCLocateAvailableBtn.Font = ((System.Drawing.Font)(resources.GetObject("PCLocateAvailableBtn.Font")));
			this.PCLocateAvailableBtn.Image = ((System.Drawing.Image)(resources.GetObject("PCLocateAvailableBtn.Image")));
			this.PCLocateAvailableBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("PCLocateAvailableBtn.ImageAlign")));
			this.PCLocateAvailableBtn.ImageIndex = ((int)(resources.GetObject("PCLocateAvailableBtn.ImageIndex")));
			this.PCLocateAvailableBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PCLocateAvailableBtn.ImeMode")));
			this.PCLocateAvailableBtn.Location = ((System.Drawing.Point)(resources.GetObject("PCLocateAvailableBtn.Location")));
			this.PCLocateAvailableBtn.Name = "PCLocateAvailableBtn";
			this.PCLocateAvailableBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PCLocateAvailableBtn.RightToLeft")));
			this.PCLocateAvailableBtn.Size = ((System.Drawing.Size)(resources.GetObject("PCLocateAvailableBtn.Size")));
			this.PCLocateAvailableBtn.TabIndex = ((int)(resources.GetObject("PCLocateAvailableBtn.TabIndex")));
			this.PCLocateAvailableBtn.Text = resources.GetString("PCLocateAvailableBtn.Text");
			this.PCLocateAvailableBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("PCLocateAvailableBtn.TextAlign")));
			this.PCLocateAvailableBtn.Visible = ((bool)(resources.GetObject("PCLocateAvailableBtn.Visible")));
			this.PCLocateAvailableBtn.Click += new System.EventHandler(this.TimeLocationBtn_Click);
			// 
			// cellrangeselectctrl
			// 
			this.cellrangeselectctrl.AccessibleDescription = resources.GetString("cellrangeselectctrl.AccessibleDescription");
			this.cellrangeselectctrl.AccessibleName = resources.GetString("cellrangeselectctrl.AccessibleName");
			this.cellrangeselectctrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cellrangeselectctrl.Anchor")));
			this.cellrangeselectctrl.AutoScroll = ((bool)(resources.GetObject("cellrangeselectctrl.AutoScroll")));
			this.cellrangeselectctrl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("cellrangeselectctrl.AutoScrollMargin")));
			this.cellrangeselectctrl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("cellrangeselectctrl.AutoScrollMinSize")));
			this.cellrangeselectctrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cellrangeselectctrl.BackgroundImage")));
			this.cellrangeselectctrl.DataKey = null;
			this.cellrangeselectctrl.DialogCloseWhenCellSelecting = false;
			this.cellrangeselectctrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cellrangeselectctrl.Dock")));
			this.cellrangeselectctrl.Enabled = ((bool)(resources.GetObject("cellrangeselectctrl.Enabled")));
			this.cellrangeselectctrl.Font = ((System.Drawing.Font)(resources.GetObject("cellrangeselectctrl.Font")));
			this.cellrangeselectctrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cellrangeselectctrl.ImeMode")));
			this.cellrangeselectctrl.IsStaticTitleText = false;
			this.cellrangeselectctrl.Location = ((System.Drawing.Point)(resources.GetObject("cellrangeselectctrl.Location")));
			this.cellrangeselectctrl.Name = "cellrangeselectctrl";
			this.cellrangeselectctrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cellrangeselectctrl.RightToLeft")));
			this.cellrangeselectctrl.Size = ((System.Drawing.Size)(resources.GetObject("cellrangeselectctrl.Size")));
			this.cellrangeselectctrl.TabIndex = ((int)(resources.GetObject("cellrangeselectctrl.TabIndex")));
			this.cellrangeselectctrl.TitleBackColor = System.Drawing.SystemColors.Control;
			this.cellrangeselectctrl.TitleColor = System.Drawing.SystemColors.ControlText;
			this.cellrangeselectctrl.TitleText = "";
			this.cellrangeselectctrl.Visible = ((bool)(resources.GetObject("cellrangeselectctrl.Visible")));
			// 
			// SPFuncTimeExplanationlbl
			// 
			this.SPFuncTimeExplanationlbl.AccessibleDescription = resources.GetString("SPFuncTimeExplanationlbl.AccessibleDescription");
			this.SPFuncTimeExplanationlbl.AccessibleName = resources.GetString("SPFuncTimeExplanationlbl.AccessibleName");
			this.SPFuncTimeExplanationlbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SPFuncTimeExplanationlbl.Anchor")));
			this.SPFuncTimeExplanationlbl.AutoSize = ((bool)(resources.GetObject("SPFuncTimeExplanationlbl.AutoSize")));
			this.SPFuncTimeExplanationlbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SPFuncTimeExplanationlbl.Dock")));
			this.SPFuncTimeExplanationlbl.Enabled = ((bool)(resources.GetObject("SPFuncTimeExplanationlbl.Enabled")));
			this.SPFuncTimeExplanationlbl.Font = ((System.Drawing.Font)(resources.GetObject("SPFuncTimeExplanationlbl.Font")));
			this.SPFuncTimeExplanationlbl.Image = ((System.Drawing.Image)(resources.GetObject("SPFuncTimeExplanationlbl.Image")));
			this.SPFuncTimeExplanationlbl.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SPFuncTimeExplanationlbl.ImageAlign")));
			this.SPFuncTimeExplanationlbl.ImageIndex = ((int)(resources.GetObject("SPFuncTimeExplanationlbl.ImageIndex")));
			this.SPFuncTimeExplanationlbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SPFuncTimeExplanationlbl.ImeMode")));
			this.SPFuncTimeExplanationlbl.Location = ((System.Drawing.Point)(resources.GetObject("SPFuncTimeExplanationlbl.Location")));
			this.SPFuncTimeExplanationlbl.Name = "SPFuncTimeExplanationlbl";
			this.SPFuncTimeExplanationlbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SPFuncTimeExplanationlbl.RightToLeft")));
			this.SPFuncTimeExplanationlbl.Size = ((System.Drawing.Size)(resources.GetObject("SPFuncTimeExplanationlbl.Size")));
			this.SPFuncTimeExplanationlbl.TabIndex = ((int)(resources.GetObject("SPFuncTimeExplanationlbl.TabIndex")));
			this.SPFuncTimeExplanationlbl.Text = resources.GetString("SPFuncTimeExplanationlbl.Text");
			this.SPFuncTimeExplanationlbl.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SPFuncTimeExplanationlbl.TextAlign")));
			this.SPFuncTimeExplanationlbl.Visible = ((bool)(resources.GetObject("SPFuncTimeExplanationlbl.Visible")));
			// 
			// SPFuncNodeExplanationlbl
			// 
			this.SPFuncNodeExplanationlbl.AccessibleDescription = resources.GetString("SPFuncNodeExplanationlbl.AccessibleDescription");
			this.SPFuncNodeExplanationlbl.AccessibleName = resources.GetString("SPFuncNodeExplanationlbl.AccessibleName");
			this.SPFuncNodeExplanationlbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SPFuncNodeExplanationlbl.Anchor")));
			this.SPFuncNodeExplanationlbl.AutoSize = ((bool)(resources.GetObject("SPFuncNodeExplanationlbl.AutoSize")));
			this.SPFuncNodeExplanationlbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SPFuncNodeExplanationlbl.Dock")));
			this.SPFuncNodeExplanationlbl.Enabled = ((bool)(resources.GetObject("SPFuncNodeExplanationlbl.Enabled")));
			this.SPFuncNodeExplanationlbl.Font = ((System.Drawing.Font)(resources.GetObject("SPFuncNodeExplanationlbl.Font")));
			this.SPFuncNodeExplanationlbl.Image = ((System.Drawing.Image)(resources.GetObject("SPFuncNodeExplanationlbl.Image")));
			this.SPFuncNodeExplanationlbl.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SPFuncNodeExplanationlbl.ImageAlign")));
			this.SPFuncNodeExplanationlbl.ImageIndex = ((int)(resources.GetObject("SPFuncNodeExplanationlbl.ImageIndex")));
			this.SPFuncNodeExplanationlbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SPFuncNodeExplanationlbl.ImeMode")));
			this.SPFuncNodeExplanationlbl.Location = ((System.Drawing.Point)(resources.GetObject("SPFuncNodeExplanationlbl.Location")));
			this.SPFuncNodeExplanationlbl.Name = "SPFuncNodeExplanationlbl";
			this.SPFuncNodeExplanationlbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SPFuncNodeExplanationlbl.RightToLeft")));
			this.SPFuncNodeExplanationlbl.Size = ((System.Drawing.Size)(resources.GetObject("SPFuncNodeExplanationlbl.Size")));
			this.SPFuncNodeExplanationlbl.TabIndex = ((int)(resources.GetObject("SPFuncNodeExplanationlbl.TabIndex")));
			this.SPFuncNodeExplanationlbl.Text = resources.GetString("SPFuncNodeExplanationlbl.Text");
			this.SPFuncNodeExplanationlbl.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SPFuncNodeExplanationlbl.TextAlign")));
			this.SPFuncNodeExplanationlbl.Visible = ((bool)(resources.GetObject("SPFuncNodeExplanationlbl.Visible")));
			// 
			// NodeTitleLbl
			// 
			this.NodeTitleLbl.AccessibleDescription = resources.GetString("NodeTitleLbl.AccessibleDescription");
			this.NodeTitleLbl.AccessibleName = resources.GetString("NodeTitleLbl.AccessibleName");
			this.NodeTitleLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NodeTitleLbl.Anchor")));
			this.NodeTitleLbl.AutoSize = ((bool)(resources.GetObject("NodeTitleLbl.AutoSize")));
			this.NodeTitleLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NodeTitleLbl.Dock")));
			this.NodeTitleLbl.Enabled = ((bool)(resources.GetObject("NodeTitleLbl.Enabled")));
			this.NodeTitleLbl.Font = ((System.Drawing.Font)(resources.GetObject("NodeTitleLbl.Font")));
			this.NodeTitleLbl.Image = ((System.Drawing.Image)(resources.GetObject("NodeTitleLbl.Image")));
			this.NodeTitleLbl.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NodeTitleLbl.ImageAlign")));
			this.NodeTitleLbl.ImageIndex = ((int)(resources.GetObject("NodeTitleLbl.ImageIndex")));
			this.NodeTitleLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NodeTitleLbl.ImeMode")));
			this.NodeTitleLbl.Location = ((System.Drawing.Point)(resources.GetObject("NodeTitleLbl.Location")));
			this.NodeTitleLbl.Name = "NodeTitleLbl";
			this.NodeTitleLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NodeTitleLbl.RightToLeft")));
			this.NodeTitleLbl.Size = ((System.Drawing.Size)(resources.GetObject("NodeTitleLbl.Size")));
			this.NodeTitleLbl.TabIndex = ((int)(resources.GetObject("NodeTitleLbl.TabIndex")));
			this.NodeTitleLbl.Text = resources.GetString("NodeTitleLbl.Text");
			this.NodeTitleLbl.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NodeTitleLbl.TextAlign")));
			this.NodeTitleLbl.Visible = ((bool)(resources.GetObject("NodeTitleLbl.Visible")));
			// 
			// GPTimeGettingNodeBtn
			// 
			this.GPTimeGettingNodeBtn.AccessibleDescription = resources.GetString("GPTimeGettingNodeBtn.AccessibleDescription");
			this.GPTimeGettingNodeBtn.AccessibleName = resources.GetString("GPTimeGettingNodeBtn.AccessibleName");
			this.GPTimeGettingNodeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GPTimeGettingNodeBtn.Anchor")));
			this.GPTimeGettingNodeBtn.AutoScroll = ((bool)(resources.GetObject("GPTimeGettingNodeBtn.AutoScroll")));
			this.GPTimeGettingNodeBtn.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("GPTimeGettingNodeBtn.AutoScrollMargin")));
			this.GPTimeGettingNodeBtn.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("GPTimeGettingNodeBtn.AutoScrollMinSize")));
			this.GPTimeGettingNodeBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GPTimeGettingNodeBtn.BackgroundImage")));
			this.GPTimeGettingNodeBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GPTimeGettingNodeBtn.Dock")));
			this.GPTimeGettingNodeBtn.Enabled = ((bool)(resources.GetObject("GPTimeGettingNodeBtn.Enabled")));
			this.GPTimeGettingNodeBtn.Font = ((System.Drawing.Font)(resources.GetObject("GPTimeGettingNodeBtn.Font")));
			this.GPTimeGettingNodeBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GPTimeGettingNodeBtn.ImeMode")));
			this.GPTimeGettingNodeBtn.Location = ((System.Drawing.Point)(resources.GetObject("GPTimeGettingNodeBtn.Location")));
			this.GPTimeGettingNodeBtn.Name = "GPTimeGettingNodeBtn";
			this.GPTimeGettingNodeBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GPTimeGettingNodeBtn.RightToLeft")));
			this.GPTimeGettingNodeBtn.Size = ((System.Drawing.Size)(resources.GetObject("GPTimeGettingNodeBtn.Size")));
			this.GPTimeGettingNodeBtn.TabIndex = ((int)(resources.GetObject("GPTimeGettingNodeBtn.TabIndex")));
			this.GPTimeGettingNodeBtn.Visible = ((bool)(resources.GetObject("GPTimeGettingNodeBtn.Visible")));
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
			this.cbNode.Enter += new System.EventHandler(this.cbNode_Enter);
			// 
			// TimeSetupForSPFunc
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add( this.cbNode);
			this.Controls.Add( this.GPTimeGettingNodeBtn);
			this.Controls.Add( this.NodeTitleLbl);
			this.Controls.Add( this.SPFuncNodeExplanationlbl);
			this.Controls.Add( this.SPFuncTimeExplanationlbl);
			this.Controls.Add( this.cellrangeselectctrl);
			this.Controls.Add( this.PCLocateAvailableBtn);
			this.Controls.Add( this.GPLocateAvailableBtn);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "TimeSetupForSPFunc";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Load += new System.EventHandler(this.TimeSetupForSPFunc_Load);
			this.ResumeLayout(false);
		}
		#endregion
		#region IVeldaLorDialogInit メンバ
		public void InitializeString()
		{
			GPLocateAvailableBtn.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.GPLocation");
			PCLocateAvailableBtn.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.PCLocation");
			SPFuncTimeExplanationlbl.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.SPFuncTimeExplanation");
			SPFuncNodeExplanationlbl.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.SPFuncNodeExplanation");
			NodeTitleLbl.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.NodeName");
			cellrangeselectctrl.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndication");
		}

		public void InitializeControls()
		{
			GPTimeGettingNodeBtn.NodeListUpdateDelegateEvent += new NodeListUpdateDelegate(OnNodeListUpdateEventHandler);        
			cbNode.DropDown +=new EventHandler(cbNode_DropDown);

		}

		public void InitializeDataBindings(){}
		#endregion

		private void SetNodeNameStatus()
		{
			// The label, combo and add-node button are usable only while GP is the chosen time
			// location.
			NodeTitleLbl.Enabled = GPLocateAvailableBtn.Checked;
			cbNode.Enabled = GPLocateAvailableBtn.Checked;
			GPTimeGettingNodeBtn.Enabled = GPLocateAvailableBtn.Checked;
		}

		private void TimeLocationBtn_Click(object sender, System.EventArgs e)
		{
			SetNodeNameStatus();
		}

		private void TimeSetupForSPFunc_Load(object sender, System.EventArgs e)
		{
			SetNodeNameStatus();
		}
        
		private void cbNode_DropDown(object sender, System.EventArgs e)
		{
			// Rebinding on every open replaces any one-off copy bound by the NodeName setter with
			// the shared table.
			cbNode.DataSource = dummyNodeProperty.DummyTable;
		}

		public void SetInitParamter(){
		
			if(APSTCommon.Class.TableManager.IsInitialized)
			{
				// Builds the combo's table from the node property table plus the entry added by
				// AddNodeDummy; if TableManager is not initialized nothing is bound and
				// dummyNodeProperty stays null.
				dummyNodeProperty = new dummyDataTableManager(APSTCommon.Class.TableManager.MIBENIXTables.NodeProperty);
				dummyNodeProperty.AddNodeDummy();

				cbNode.DataSource = dummyNodeProperty.DummyTable;
				cbNode.DisplayMember = APSTCommon.Class.NodePropertyColumn.My.ToString();							
				cbNode.ValueMember = APSTCommon.Class.NodePropertyColumn.NodeID.ToString();
			}
		}
		
		#region Node関連
        
		private void RefreshNodeData()
		{                     
			// The combo is unbound while dummyNodeProperty is refilled from the current node
			// table, then bound again with its display and value columns.
			cbNode.DataSource = null;
			
			dummyNodeProperty.Copy(APSTCommon.Class.TableManager.MIBENIXTables.NodeProperty);                 
			dummyNodeProperty.AddNodeDummy();

			cbNode.DataSource = dummyNodeProperty.DummyTable;
			cbNode.DisplayMember = APSTCommon.Class.NodePropertyColumn.My.ToString();							
			cbNode.ValueMember = APSTCommon.Class.NodePropertyColumn.NodeID.ToString();
		}

		/// <summary>
		/// ノード最新情報取得
		/// </summary>
		private void OnNodeListUpdateEventHandler()
		{
			RefreshNodeData();
		}
		#endregion //Node関連

		#region ノード入力コーディング支援
		private object objOldcbNode = null;

		private void cbNode_Enter(object sender, System.EventArgs e)
		{
			// Keeps the value selected before editing so Validated can hand it, with the table, to
			// Copy_Mouse.
			objOldcbNode = cbNode.SelectedValue;
		}
		private void cbNode_Validated(object sender, System.EventArgs e)
		{
			// Without an Enter there is no saved value to compare against (Mono validates on close).
			if(objOldcbNode == null) return;
			DataTable dt = dummyNodeProperty.DummyTable;
			VeldaLor.Util.CopyMouseUtils.Copy_Mouse(cbNode, objOldcbNode, dt);
		}
		#endregion
	}
}
