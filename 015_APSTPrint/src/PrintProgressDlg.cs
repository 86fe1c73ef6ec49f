/*
 * Progress dialog for printing: a progress bar, a message label and a Cancel button. Callers move
 * the bar through Value, Step, Maximum and Minimum and change the text through Message. Cancel
 * closes the form with DialogResult.Cancel, which is how a caller learns the user stopped.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using APSTCommon.Class;
using APSTEnv;

namespace APSTPrint
{
	/// <summary>
	/// Summary description for PrintProgressDlg.
	/// </summary>
	public class PrintProgressDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.Label HalfLbl;
		private System.Windows.Forms.Label ZeroLbl;
		private System.Windows.Forms.Label FullLbl;
		private System.Windows.Forms.Label MessLbl;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PrintProgressDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent so that the 0–100 range and the localized texts
			// replace whatever the resource file set.
			Initialize();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PrintProgressDlg));
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.HalfLbl = new System.Windows.Forms.Label();
			this.ZeroLbl = new System.Windows.Forms.Label();
			this.FullLbl = new System.Windows.Forms.Label();
			this.MessLbl = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			((System.Windows.Forms.Control)(this.progressBar)).AccessibleDescription = resources.GetString("progressBar.AccessibleDescription");
			((System.Windows.Forms.Control)(this.progressBar)).AccessibleName = resources.GetString("progressBar.AccessibleName");
			((System.Windows.Forms.Control)(this.progressBar)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("progressBar.Anchor")));
			((System.Windows.Forms.Control)(this.progressBar)).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("progressBar.BackgroundImage")));
			((System.Windows.Forms.Control)(this.progressBar)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("progressBar.Dock")));
			((System.Windows.Forms.Control)(this.progressBar)).Enabled = ((bool)(resources.GetObject("progressBar.Enabled")));
			((System.Windows.Forms.Control)(this.progressBar)).Font = ((System.Drawing.Font)(resources.GetObject("progressBar.Font")));
			this.progressBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("progressBar.ImeMode")));
			((System.Windows.Forms.Control)(this.progressBar)).Location = ((System.Drawing.Point)(resources.GetObject("progressBar.Location")));
			((System.Windows.Forms.Control)(this.progressBar)).Name = "progressBar";
			((System.Windows.Forms.Control)(this.progressBar)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("progressBar.RightToLeft")));
			((System.Windows.Forms.Control)(this.progressBar)).Size = ((System.Drawing.Size)(resources.GetObject("progressBar.Size")));
			((System.Windows.Forms.Control)(this.progressBar)).TabIndex = ((int)(resources.GetObject("progressBar.TabIndex")));
			((System.Windows.Forms.Control)(this.progressBar)).Text = resources.GetString("progressBar.Text");
			((System.Windows.Forms.Control)(this.progressBar)).Visible = ((bool)(resources.GetObject("progressBar.Visible")));
			// 
			// CancelBtn
			// 
			((System.Windows.Forms.Control)(this.CancelBtn)).AccessibleDescription = resources.GetString("CancelBtn.AccessibleDescription");
			((System.Windows.Forms.Control)(this.CancelBtn)).AccessibleName = resources.GetString("CancelBtn.AccessibleName");
			((System.Windows.Forms.Control)(this.CancelBtn)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CancelBtn.Anchor")));
			((System.Windows.Forms.Control)(this.CancelBtn)).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CancelBtn.BackgroundImage")));
			((System.Windows.Forms.Control)(this.CancelBtn)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CancelBtn.Dock")));
			((System.Windows.Forms.Control)(this.CancelBtn)).Enabled = ((bool)(resources.GetObject("CancelBtn.Enabled")));
			((System.Windows.Forms.ButtonBase)(this.CancelBtn)).FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CancelBtn.FlatStyle")));
			((System.Windows.Forms.Control)(this.CancelBtn)).Font = ((System.Drawing.Font)(resources.GetObject("CancelBtn.Font")));
			((System.Windows.Forms.ButtonBase)(this.CancelBtn)).Image = ((System.Drawing.Image)(resources.GetObject("CancelBtn.Image")));
			((System.Windows.Forms.ButtonBase)(this.CancelBtn)).ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CancelBtn.ImageAlign")));
			((System.Windows.Forms.ButtonBase)(this.CancelBtn)).ImageIndex = ((int)(resources.GetObject("CancelBtn.ImageIndex")));
			((System.Windows.Forms.ButtonBase)(this.CancelBtn)).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CancelBtn.ImeMode")));
			((System.Windows.Forms.Control)(this.CancelBtn)).Location = ((System.Drawing.Point)(resources.GetObject("CancelBtn.Location")));
			((System.Windows.Forms.Control)(this.CancelBtn)).Name = "CancelBtn";
			((System.Windows.Forms.Control)(this.CancelBtn)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CancelBtn.RightToLeft")));
			((System.Windows.Forms.Control)(this.CancelBtn)).Size = ((System.Drawing.Size)(resources.GetObject("CancelBtn.Size")));
			((System.Windows.Forms.Control)(this.CancelBtn)).TabIndex = ((int)(resources.GetObject("CancelBtn.TabIndex")));
			((System.Windows.Forms.Control)(this.CancelBtn)).Text = resources.GetString("CancelBtn.Text");
			((System.Windows.Forms.ButtonBase)(this.CancelBtn)).TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CancelBtn.TextAlign")));
			((System.Windows.Forms.Control)(this.CancelBtn)).Visible = ((bool)(resources.GetObject("CancelBtn.Visible")));
			((System.Windows.Forms.Control)(this.CancelBtn)).Click += new System.EventHandler(this.CancelBtn_Click);
			// 
			// HalfLbl
			// 
			((System.Windows.Forms.Control)(this.HalfLbl)).AccessibleDescription = resources.GetString("HalfLbl.AccessibleDescription");
			((System.Windows.Forms.Control)(this.HalfLbl)).AccessibleName = resources.GetString("HalfLbl.AccessibleName");
			((System.Windows.Forms.Control)(this.HalfLbl)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("HalfLbl.Anchor")));
			this.HalfLbl.AutoSize = ((bool)(resources.GetObject("HalfLbl.AutoSize")));
			((System.Windows.Forms.Control)(this.HalfLbl)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("HalfLbl.Dock")));
			((System.Windows.Forms.Control)(this.HalfLbl)).Enabled = ((bool)(resources.GetObject("HalfLbl.Enabled")));
			((System.Windows.Forms.Control)(this.HalfLbl)).Font = ((System.Drawing.Font)(resources.GetObject("HalfLbl.Font")));
			this.HalfLbl.Image = ((System.Drawing.Image)(resources.GetObject("HalfLbl.Image")));
			this.HalfLbl.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HalfLbl.ImageAlign")));
			this.HalfLbl.ImageIndex = ((int)(resources.GetObject("HalfLbl.ImageIndex")));
			this.HalfLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("HalfLbl.ImeMode")));
			((System.Windows.Forms.Control)(this.HalfLbl)).Location = ((System.Drawing.Point)(resources.GetObject("HalfLbl.Location")));
			((System.Windows.Forms.Control)(this.HalfLbl)).Name = "HalfLbl";
			((System.Windows.Forms.Control)(this.HalfLbl)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("HalfLbl.RightToLeft")));
			((System.Windows.Forms.Control)(this.HalfLbl)).Size = ((System.Drawing.Size)(resources.GetObject("HalfLbl.Size")));
			((System.Windows.Forms.Control)(this.HalfLbl)).TabIndex = ((int)(resources.GetObject("HalfLbl.TabIndex")));
			((System.Windows.Forms.Control)(this.HalfLbl)).Text = resources.GetString("HalfLbl.Text");
			this.HalfLbl.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HalfLbl.TextAlign")));
			((System.Windows.Forms.Control)(this.HalfLbl)).Visible = ((bool)(resources.GetObject("HalfLbl.Visible")));
			// 
			// ZeroLbl
			// 
			((System.Windows.Forms.Control)(this.ZeroLbl)).AccessibleDescription = resources.GetString("ZeroLbl.AccessibleDescription");
			((System.Windows.Forms.Control)(this.ZeroLbl)).AccessibleName = resources.GetString("ZeroLbl.AccessibleName");
			((System.Windows.Forms.Control)(this.ZeroLbl)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ZeroLbl.Anchor")));
			this.ZeroLbl.AutoSize = ((bool)(resources.GetObject("ZeroLbl.AutoSize")));
			((System.Windows.Forms.Control)(this.ZeroLbl)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ZeroLbl.Dock")));
			((System.Windows.Forms.Control)(this.ZeroLbl)).Enabled = ((bool)(resources.GetObject("ZeroLbl.Enabled")));
			((System.Windows.Forms.Control)(this.ZeroLbl)).Font = ((System.Drawing.Font)(resources.GetObject("ZeroLbl.Font")));
			this.ZeroLbl.Image = ((System.Drawing.Image)(resources.GetObject("ZeroLbl.Image")));
			this.ZeroLbl.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ZeroLbl.ImageAlign")));
			this.ZeroLbl.ImageIndex = ((int)(resources.GetObject("ZeroLbl.ImageIndex")));
			this.ZeroLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ZeroLbl.ImeMode")));
			((System.Windows.Forms.Control)(this.ZeroLbl)).Location = ((System.Drawing.Point)(resources.GetObject("ZeroLbl.Location")));
			((System.Windows.Forms.Control)(this.ZeroLbl)).Name = "ZeroLbl";
			((System.Windows.Forms.Control)(this.ZeroLbl)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ZeroLbl.RightToLeft")));
			((System.Windows.Forms.Control)(this.ZeroLbl)).Size = ((System.Drawing.Size)(resources.GetObject("ZeroLbl.Size")));
			((System.Windows.Forms.Control)(this.ZeroLbl)).TabIndex = ((int)(resources.GetObject("ZeroLbl.TabIndex")));
			((System.Windows.Forms.Control)(this.ZeroLbl)).Text = resources.GetString("ZeroLbl.Text");
			this.ZeroLbl.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ZeroLbl.TextAlign")));
			((System.Windows.Forms.Control)(this.ZeroLbl)).Visible = ((bool)(resources.GetObject("ZeroLbl.Visible")));
			// 
			// FullLbl
			// 
			((System.Windows.Forms.Control)(this.FullLbl)).AccessibleDescription = resources.GetString("FullLbl.AccessibleDescription");
			((System.Windows.Forms.Control)(this.FullLbl)).AccessibleName = resources.GetString("FullLbl.AccessibleName");
			((System.Windows.Forms.Control)(this.FullLbl)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FullLbl.Anchor")));
			this.FullLbl.AutoSize = ((bool)(resources.GetObject("FullLbl.AutoSize")));
			((System.Windows.Forms.Control)(this.FullLbl)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FullLbl.Dock")));
			((System.Windows.Forms.Control)(this.FullLbl)).Enabled = ((bool)(resources.GetObject("FullLbl.Enabled")));
			((System.Windows.Forms.Control)(this.FullLbl)).Font = ((System.Drawing.Font)(resources.GetObject("FullLbl.Font")));
			this.FullLbl.Image = ((System.Drawing.Image)(resources.GetObject("FullLbl.Image")));
			this.FullLbl.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FullLbl.ImageAlign")));
			this.FullLbl.ImageIndex = ((int)(resources.GetObject("FullLbl.ImageIndex")));
			this.FullLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FullLbl.ImeMode")));
			((System.Windows.Forms.Control)(this.FullLbl)).Location = ((System.Drawing.Point)(resources.GetObject("FullLbl.Location")));
			((System.Windows.Forms.Control)(this.FullLbl)).Name = "FullLbl";
			((System.Windows.Forms.Control)(this.FullLbl)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FullLbl.RightToLeft")));
			((System.Windows.Forms.Control)(this.FullLbl)).Size = ((System.Drawing.Size)(resources.GetObject("FullLbl.Size")));
			((System.Windows.Forms.Control)(this.FullLbl)).TabIndex = ((int)(resources.GetObject("FullLbl.TabIndex")));
			((System.Windows.Forms.Control)(this.FullLbl)).Text = resources.GetString("FullLbl.Text");
			this.FullLbl.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FullLbl.TextAlign")));
			((System.Windows.Forms.Control)(this.FullLbl)).Visible = ((bool)(resources.GetObject("FullLbl.Visible")));
			// 
			// MessLbl
			// 
			((System.Windows.Forms.Control)(this.MessLbl)).AccessibleDescription = resources.GetString("MessLbl.AccessibleDescription");
			((System.Windows.Forms.Control)(this.MessLbl)).AccessibleName = resources.GetString("MessLbl.AccessibleName");
			((System.Windows.Forms.Control)(this.MessLbl)).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MessLbl.Anchor")));
			this.MessLbl.AutoSize = ((bool)(resources.GetObject("MessLbl.AutoSize")));
			((System.Windows.Forms.Control)(this.MessLbl)).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MessLbl.Dock")));
			((System.Windows.Forms.Control)(this.MessLbl)).Enabled = ((bool)(resources.GetObject("MessLbl.Enabled")));
			((System.Windows.Forms.Control)(this.MessLbl)).Font = ((System.Drawing.Font)(resources.GetObject("MessLbl.Font")));
			this.MessLbl.Image = ((System.Drawing.Image)(resources.GetObject("MessLbl.Image")));
			this.MessLbl.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("MessLbl.ImageAlign")));
			this.MessLbl.ImageIndex = ((int)(resources.GetObject("MessLbl.ImageIndex")));
			this.MessLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MessLbl.ImeMode")));
			((System.Windows.Forms.Control)(this.MessLbl)).Location = ((System.Drawing.Point)(resources.GetObject("MessLbl.Location")));
			((System.Windows.Forms.Control)(this.MessLbl)).Name = "MessLbl";
			((System.Windows.Forms.Control)(this.MessLbl)).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MessLbl.RightToLeft")));
			((System.Windows.Forms.Control)(this.MessLbl)).Size = ((System.Drawing.Size)(resources.GetObject("MessLbl.Size")));
			((System.Windows.Forms.Control)(this.MessLbl)).TabIndex = ((int)(resources.GetObject("MessLbl.TabIndex")));
			((System.Windows.Forms.Control)(this.MessLbl)).Text = resources.GetString("MessLbl.Text");
			this.MessLbl.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("MessLbl.TextAlign")));
			((System.Windows.Forms.Control)(this.MessLbl)).Visible = ((bool)(resources.GetObject("MessLbl.Visible")));
			// 
			// PrintProgressDlg
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.MessLbl);
			this.Controls.Add(this.FullLbl);
			this.Controls.Add(this.ZeroLbl);
			this.Controls.Add(this.HalfLbl);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.progressBar);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "PrintProgressDlg";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion

		private void Initialize()
		{
			this.progressBar.Maximum = 100;
			this.progressBar.Minimum = 0;
			this.ShowInTaskbar = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;

			// Both texts come from StringManager by key, so the message and button follow the
			// application's language rather than the designer resources.
			MessLbl.Text = StringManager.GetString(SMK.PrintManager_Print_ExcelProgressDlg_ProcessNode);
			CancelBtn.Text = StringManager.GetString(SMK.btnCancel_Text);
		}

		private void CancelBtn_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult before Close lets a caller that used ShowDialog receive Cancel
			// as the result.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		public int Value
		{
			get
			{
				return progressBar.Value;
			}
			set
			{
				// Clamps rather than letting ProgressBar reject an out-of-range value. With the
				// default 0–100 range, 150 becomes 100 and -5 becomes 0.
				if (value > progressBar.Maximum)
				{
					progressBar.Value = progressBar.Maximum;
				}
				else if (value < progressBar.Minimum)
				{
					progressBar.Value = progressBar.Minimum;
				}
				else
				{
					progressBar.Value = value;
				}
			}
		}

		public int Step
		{
			get
			{
				return progressBar.Step;
			}
			set
			{
				progressBar.Step = value;
			}
		}

		public int Maximum
		{
			get
			{
				return progressBar.Maximum;
			}
			set
			{
				// Later Value assignments clamp against the new bound. For example, after setting
				// Maximum to 20, a Value of 35 is stored as 20.
				progressBar.Maximum = value;
			}
		}

		public int Minimum
		{
			get
			{
				return progressBar.Minimum;
			}
			set
			{
				progressBar.Minimum = value;
			}
		}

		public string Message
		{
			get
			{
				return MessLbl.Text;
			}
			set
			{
				MessLbl.Text = value;
			}
		}
	}
}
