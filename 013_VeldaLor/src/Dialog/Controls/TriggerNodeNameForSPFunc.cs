/*
 * Builds a user control that places a cell range selector under an explanatory label, with layout
 * taken from the form's resources. The constructor then replaces the resource texts with strings
 * fetched by key from UtilStr.RemoteStringManager. Callers reach the selector through an interface
 * property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;


namespace VeldaLor.Dialog.Controls
{
	public class TriggerNodeNameForSPFunc : UserControl, VeldaLor.Interface.IVeldaLorDialogInit
	{
		private System.Windows.Forms.Label SPFuncTimeExplanationlbl;
		private VeldaLor.Dialog.Controls.CellRangeSelectCtrl cellrangeselectctrl;

		// Required designer variable.
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Returns the inner selector typed as the interface, so callers can use it without
		/// referring to the concrete control class.
		/// </summary>
		public VeldaLor.Interface.ICellRangeSelectCtrl CellRangeSelectCtrl
		{
			get
			{
				return this.cellrangeselectctrl;
			}
		}

		/// <summary>
		/// constructor
		/// </summary>
		public TriggerNodeNameForSPFunc()
		{
			// This must run before InitializeString, which writes into the label and selector
			// fields that this call creates.
			InitializeComponent();
			this.InitializeString();
			this.InitializeControls();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TriggerNodeNameForSPFunc));
			this.cellrangeselectctrl = new VeldaLor.Dialog.Controls.CellRangeSelectCtrl();
			this.SPFuncTimeExplanationlbl = new System.Windows.Forms.Label();
			this.SuspendLayout();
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
			// TriggerNodeNameForSPFunc
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.SPFuncTimeExplanationlbl);
			this.Controls.Add(this.cellrangeselectctrl);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "TriggerNodeNameForSPFunc";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Load += new System.EventHandler(this.TriggerNodeNameForSPFunc_Load);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// The selector's Text and TitleText are both filled from the same string key, so they show
		/// the same wording.
		/// </summary>
		public void InitializeString()
		{
			//説明ラベル
			this.SPFuncTimeExplanationlbl.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.TriggerNodeNameExplanation");
			//入力ボックスのテキスト
			this.cellrangeselectctrl.Text = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndication");
			//入力ボックスのタイトル
			this.cellrangeselectctrl.TitleText = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndication");
		}
		public void InitializeControls()
		{
		}
		public void InitializeDataBindings()
		{
		}
		private void TriggerNodeNameForSPFunc_Load(object sender, EventArgs e)
		{
		}
	}
}
