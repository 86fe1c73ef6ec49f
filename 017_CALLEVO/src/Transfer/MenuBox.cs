/*
 * A user control with three buttons that passes each click on as a public event: transfer, erase
 * and wiring check. InitializeComponent builds the buttons and the tooltip from the resource file.
 * The constructor then replaces the button texts with StringManager strings and sets the erase
 * tooltip. Subscribers receive the clicked button itself as the sender.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using APSTEnv;
using APSTCommon;
using APSTCommon.Class;

/*-------------------------------------------------------------*/

namespace CALLEVO.Transfer
{
	public class MenuBox : System.Windows.Forms.UserControl
	{
		//イベント
		public event System.EventHandler TransferMIBENIX;	//転送
		public event System.EventHandler EraseMIBENIX;		//消去
		public event System.EventHandler OnLineCheck;	//結線構成照合

		#region	コントロールで使用している。                                           
		private System.Windows.Forms.Button btnTransfer;
		private System.Windows.Forms.Button btnOnLineCheck;
		private System.Windows.Forms.Button btnErase;
		/// <summary>
		/// Tooltip created with the components container, so it is released when that container is
		/// disposed.
		/// </summary>
		private System.Windows.Forms.ToolTip tt;
		/// <summary>
		/// Container that Dispose releases when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components; 
		#endregion

		//****************************************************************
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <seealso cref="NodeStatusWindow.Initialize">メソッド</seealso>
		//****************************************************************
		public MenuBox()
		{
			// InitializeComponent must run first, because the next two calls write to the buttons
			// and the tooltip it creates.
			InitializeComponent();
			InitializeString();
			InitializeToolTip();
		}

		//****************************************************************
		/// <summary>
		/// リソースを後始末します
		/// </summary>
		/// <seealso cref="NodeStatusWindow.Initialize">メソッド</seealso>
		//****************************************************************
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit dispose, while base.Dispose runs
			// in both cases.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		//****************************************************************
		/// <summary>
		/// コンポーネントを生成します
		/// </summary>
		//****************************************************************
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MenuBox));
			this.btnTransfer = new System.Windows.Forms.Button();
			this.btnOnLineCheck = new System.Windows.Forms.Button();
			this.btnErase = new System.Windows.Forms.Button();
			this.tt = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// btnTransfer
			// 
			this.btnTransfer.AccessibleDescription = resources.GetString("btnTransfer.AccessibleDescription");
			this.btnTransfer.AccessibleName = resources.GetString("btnTransfer.AccessibleName");
			this.btnTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnTransfer.Anchor")));
			this.btnTransfer.BackColor = System.Drawing.SystemColors.Control;
			this.btnTransfer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTransfer.BackgroundImage")));
			this.btnTransfer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnTransfer.Dock")));
			this.btnTransfer.Enabled = ((bool)(resources.GetObject("btnTransfer.Enabled")));
			this.btnTransfer.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnTransfer.FlatStyle")));
			this.btnTransfer.Font = ((System.Drawing.Font)(resources.GetObject("btnTransfer.Font")));
			this.btnTransfer.Image = ((System.Drawing.Image)(resources.GetObject("btnTransfer.Image")));
			this.btnTransfer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnTransfer.ImageAlign")));
			this.btnTransfer.ImageIndex = ((int)(resources.GetObject("btnTransfer.ImageIndex")));
			this.btnTransfer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnTransfer.ImeMode")));
			this.btnTransfer.Location = ((System.Drawing.Point)(resources.GetObject("btnTransfer.Location")));
			this.btnTransfer.Name = "btnTransfer";
			this.btnTransfer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnTransfer.RightToLeft")));
			this.btnTransfer.Size = ((System.Drawing.Size)(resources.GetObject("btnTransfer.Size")));
			this.btnTransfer.TabIndex = ((int)(resources.GetObject("btnTransfer.TabIndex")));
			this.btnTransfer.Text = resources.GetString("btnTransfer.Text");
			this.btnTransfer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnTransfer.TextAlign")));
			this.tt.SetToolTip(this.btnTransfer, resources.GetString("btnTransfer.ToolTip"));
			this.btnTransfer.Visible = ((bool)(resources.GetObject("btnTransfer.Visible")));
			this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
			// 
			// btnOnLineCheck
			// 
			this.btnOnLineCheck.AccessibleDescription = resources.GetString("btnOnLineCheck.AccessibleDescription");
			this.btnOnLineCheck.AccessibleName = resources.GetString("btnOnLineCheck.AccessibleName");
			this.btnOnLineCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOnLineCheck.Anchor")));
			this.btnOnLineCheck.BackColor = System.Drawing.SystemColors.Control;
			this.btnOnLineCheck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOnLineCheck.BackgroundImage")));
			this.btnOnLineCheck.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOnLineCheck.Dock")));
			this.btnOnLineCheck.Enabled = ((bool)(resources.GetObject("btnOnLineCheck.Enabled")));
			this.btnOnLineCheck.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOnLineCheck.FlatStyle")));
			this.btnOnLineCheck.Font = ((System.Drawing.Font)(resources.GetObject("btnOnLineCheck.Font")));
			this.btnOnLineCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnOnLineCheck.Image")));
			this.btnOnLineCheck.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOnLineCheck.ImageAlign")));
			this.btnOnLineCheck.ImageIndex = ((int)(resources.GetObject("btnOnLineCheck.ImageIndex")));
			this.btnOnLineCheck.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOnLineCheck.ImeMode")));
			this.btnOnLineCheck.Location = ((System.Drawing.Point)(resources.GetObject("btnOnLineCheck.Location")));
			this.btnOnLineCheck.Name = "btnOnLineCheck";
			this.btnOnLineCheck.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOnLineCheck.RightToLeft")));
			this.btnOnLineCheck.Size = ((System.Drawing.Size)(resources.GetObject("btnOnLineCheck.Size")));
			this.btnOnLineCheck.TabIndex = ((int)(resources.GetObject("btnOnLineCheck.TabIndex")));
			this.btnOnLineCheck.Text = resources.GetString("btnOnLineCheck.Text");
			this.btnOnLineCheck.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOnLineCheck.TextAlign")));
			this.tt.SetToolTip(this.btnOnLineCheck, resources.GetString("btnOnLineCheck.ToolTip"));
			this.btnOnLineCheck.Visible = ((bool)(resources.GetObject("btnOnLineCheck.Visible")));
			this.btnOnLineCheck.Click += new System.EventHandler(this.btnOnLineCheck_Click);
			// 
			// btnErase
			// 
			this.btnErase.AccessibleDescription = resources.GetString("btnErase.AccessibleDescription");
			this.btnErase.AccessibleName = resources.GetString("btnErase.AccessibleName");
			this.btnErase.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnErase.Anchor")));
			this.btnErase.BackColor = System.Drawing.SystemColors.Control;
			this.btnErase.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnErase.BackgroundImage")));
			this.btnErase.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnErase.Dock")));
			this.btnErase.Enabled = ((bool)(resources.GetObject("btnErase.Enabled")));
			this.btnErase.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnErase.FlatStyle")));
			this.btnErase.Font = ((System.Drawing.Font)(resources.GetObject("btnErase.Font")));
			this.btnErase.Image = ((System.Drawing.Image)(resources.GetObject("btnErase.Image")));
			this.btnErase.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnErase.ImageAlign")));
			this.btnErase.ImageIndex = ((int)(resources.GetObject("btnErase.ImageIndex")));
			this.btnErase.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnErase.ImeMode")));
			this.btnErase.Location = ((System.Drawing.Point)(resources.GetObject("btnErase.Location")));
			this.btnErase.Name = "btnErase";
			this.btnErase.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnErase.RightToLeft")));
			this.btnErase.Size = ((System.Drawing.Size)(resources.GetObject("btnErase.Size")));
			this.btnErase.TabIndex = ((int)(resources.GetObject("btnErase.TabIndex")));
			this.btnErase.Text = resources.GetString("btnErase.Text");
			this.btnErase.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnErase.TextAlign")));
			this.tt.SetToolTip(this.btnErase, resources.GetString("btnErase.ToolTip"));
			this.btnErase.Visible = ((bool)(resources.GetObject("btnErase.Visible")));
			this.btnErase.Click += new System.EventHandler(this.btnErase_Click);
			// 
			// tt
			// 
			this.tt.ShowAlways = true;
			// 
			// MenuBox
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.ControlDark;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.btnErase);
			this.Controls.Add(this.btnOnLineCheck);
			this.Controls.Add(this.btnTransfer);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MenuBox";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.tt.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);

		}

		//****************************************************************
		//転送
		//****************************************************************
		private void btnTransfer_Click(object sender, System.EventArgs e)
		{
			// No event is raised when no handler is attached; the sender passed on is the button
			// rather than the original sender.
			if (TransferMIBENIX != null)
			{
				TransferMIBENIX( btnTransfer, e);
			}
		}
		//****************************************************************
		//消去
		//****************************************************************
		private void btnErase_Click(object sender, System.EventArgs e)
		{
			if (EraseMIBENIX != null)
			{
				EraseMIBENIX(btnErase,	e);			
			}

		}
		//****************************************************************
		//結線構成照合
		//****************************************************************
		private void btnOnLineCheck_Click(object sender, System.EventArgs e)
		{
			if (OnLineCheck != null)
			{
				OnLineCheck(btnOnLineCheck,	e);			
			}

		}

		//****************************************************************
		/// <summary>
		///  文字列表示
		/// </summary>
		/// <seealso cref="NodeStatusWindow.InitializeMenuPanel">メソッド</seealso>
		//****************************************************************
		private void InitializeString()
		{
			//文字列初期化
			btnTransfer.Text=StringManager.GetString(SMK.CALLEVO_Transfer_MenuBox_btnTransfer_Text);
			btnErase.Text=StringManager.GetString(SMK.CALLEVO_Transfer_MenuBox_btnErase_Text);
			btnOnLineCheck.Text=StringManager.GetString(SMK.CALLEVO_Transfer_MenuBox_btnOnLineCheck_Text);
		}

		//****************************************************************
		/// <summary>
		/// ツールチップを表示する文字列を決める
		/// </summary>
		//****************************************************************
		private void InitializeToolTip()
		{
			// Only the erase tooltip is replaced here; the transfer and wiring-check buttons keep
			// the tooltips read from resources in InitializeComponent.
			tt.SetToolTip(btnErase, StringManager.GetString(SMK.CALLEVO_Transfer_Erase_TollTipMessage));
		}
	}
}
