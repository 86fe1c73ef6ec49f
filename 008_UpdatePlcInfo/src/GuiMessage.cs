/*
 * Shows a fixed-size modal dialog with one or two lines of text and one button. The constructor
 * builds the controls from the form's resources. MessageOut fills in the caption and both lines,
 * hides the second line when it is empty, and then blocks until the user closes the dialog.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using UpdatePlcInfo.Resources;

namespace UpdatePlcInfo
{
	/// <summary>
	/// GUIメッセージ画面クラス
	/// </summary>
	public class GuiMessage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblMsg;
		private System.Windows.Forms.Label lblMsg2;
		private System.Windows.Forms.Button btnOk;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region インスタンス生成関係
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public GuiMessage()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GuiMessage));
			this.btnOk = new System.Windows.Forms.Button();
			this.lblMsg = new System.Windows.Forms.Label();
			this.lblMsg2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.AccessibleDescription = resources.GetString("btnOk.AccessibleDescription");
			this.btnOk.AccessibleName = resources.GetString("btnOk.AccessibleName");
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOk.Anchor")));
			this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOk.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOk.Dock")));
			this.btnOk.Enabled = ((bool)(resources.GetObject("btnOk.Enabled")));
			this.btnOk.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOk.FlatStyle")));
			this.btnOk.Font = ((System.Drawing.Font)(resources.GetObject("btnOk.Font")));
			this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
			this.btnOk.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOk.ImageAlign")));
			this.btnOk.ImageIndex = ((int)(resources.GetObject("btnOk.ImageIndex")));
			this.btnOk.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOk.ImeMode")));
			this.btnOk.Location = ((System.Drawing.Point)(resources.GetObject("btnOk.Location")));
			this.btnOk.Name = "btnOk";
			this.btnOk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOk.RightToLeft")));
			this.btnOk.Size = ((System.Drawing.Size)(resources.GetObject("btnOk.Size")));
			this.btnOk.TabIndex = ((int)(resources.GetObject("btnOk.TabIndex")));
			this.btnOk.Text = resources.GetString("btnOk.Text");
			this.btnOk.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOk.TextAlign")));
			this.btnOk.Visible = ((bool)(resources.GetObject("btnOk.Visible")));
			// 
			// lblMsg
			// 
			this.lblMsg.AccessibleDescription = resources.GetString("lblMsg.AccessibleDescription");
			this.lblMsg.AccessibleName = resources.GetString("lblMsg.AccessibleName");
			this.lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMsg.Anchor")));
			this.lblMsg.AutoSize = ((bool)(resources.GetObject("lblMsg.AutoSize")));
			this.lblMsg.BackColor = System.Drawing.SystemColors.Control;
			this.lblMsg.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMsg.Dock")));
			this.lblMsg.Enabled = ((bool)(resources.GetObject("lblMsg.Enabled")));
			this.lblMsg.Font = ((System.Drawing.Font)(resources.GetObject("lblMsg.Font")));
			this.lblMsg.Image = ((System.Drawing.Image)(resources.GetObject("lblMsg.Image")));
			this.lblMsg.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMsg.ImageAlign")));
			this.lblMsg.ImageIndex = ((int)(resources.GetObject("lblMsg.ImageIndex")));
			this.lblMsg.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMsg.ImeMode")));
			this.lblMsg.Location = ((System.Drawing.Point)(resources.GetObject("lblMsg.Location")));
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMsg.RightToLeft")));
			this.lblMsg.Size = ((System.Drawing.Size)(resources.GetObject("lblMsg.Size")));
			this.lblMsg.TabIndex = ((int)(resources.GetObject("lblMsg.TabIndex")));
			this.lblMsg.Text = resources.GetString("lblMsg.Text");
			this.lblMsg.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMsg.TextAlign")));
			this.lblMsg.Visible = ((bool)(resources.GetObject("lblMsg.Visible")));
			// 
			// lblMsg2
			// 
			this.lblMsg2.AccessibleDescription = resources.GetString("lblMsg2.AccessibleDescription");
			this.lblMsg2.AccessibleName = resources.GetString("lblMsg2.AccessibleName");
			this.lblMsg2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMsg2.Anchor")));
			this.lblMsg2.AutoSize = ((bool)(resources.GetObject("lblMsg2.AutoSize")));
			this.lblMsg2.BackColor = System.Drawing.SystemColors.Control;
			this.lblMsg2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMsg2.Dock")));
			this.lblMsg2.Enabled = ((bool)(resources.GetObject("lblMsg2.Enabled")));
			this.lblMsg2.Font = ((System.Drawing.Font)(resources.GetObject("lblMsg2.Font")));
			this.lblMsg2.Image = ((System.Drawing.Image)(resources.GetObject("lblMsg2.Image")));
			this.lblMsg2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMsg2.ImageAlign")));
			this.lblMsg2.ImageIndex = ((int)(resources.GetObject("lblMsg2.ImageIndex")));
			this.lblMsg2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMsg2.ImeMode")));
			this.lblMsg2.Location = ((System.Drawing.Point)(resources.GetObject("lblMsg2.Location")));
			this.lblMsg2.Name = "lblMsg2";
			this.lblMsg2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMsg2.RightToLeft")));
			this.lblMsg2.Size = ((System.Drawing.Size)(resources.GetObject("lblMsg2.Size")));
			this.lblMsg2.TabIndex = ((int)(resources.GetObject("lblMsg2.TabIndex")));
			this.lblMsg2.Text = resources.GetString("lblMsg2.Text");
			this.lblMsg2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMsg2.TextAlign")));
			this.lblMsg2.Visible = ((bool)(resources.GetObject("lblMsg2.Visible")));
			// 
			// GuiMessage
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btnOk;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.lblMsg2);
			this.Controls.Add(this.lblMsg);
			this.Controls.Add(this.btnOk);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "GuiMessage";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion

		#region 一般メソッド
		/// <summary>
		/// メッセージをポップアップ表示
		/// </summary>
		/// <param name="msg">１行目に表示する文字列</param>
		/// <param name="msg2">２行目に表示する文字列(長さ0のとき該当ラベル削除)</param>
		public void MessageOut(string msg, string msg2)
		{
			this.Text = ConstValue.CaptionDialog;
			lblMsg.Text  = msg;
			lblMsg2.Text = msg2;
			// msg2 must not be null, because its Length is read. When msg2 is empty, the button
			// moves up and the form shrinks by the hidden label's height, so no blank band is
			// left; for example, a 20-pixel label lifts the button and shortens the form by 20
			// each.
			if ( msg2.Length == 0 )
			{
				lblMsg2.Visible = false;
				btnOk.Top      -= lblMsg2.Height;
				this.Height    -= lblMsg2.Height;
			}
			// Runs modally. btnOk returns DialogResult.Cancel and is the form's CancelButton, so
			// pressing Escape closes the dialog as the button does.
			this.ShowDialog();
		}
		#endregion
	}
}
