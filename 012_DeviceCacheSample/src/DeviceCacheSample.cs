/*
 * A Windows Forms window collects a node name, five device names and a cache mode, then opens a
 * MonitorDlg with them. The Load event initializes the ProEasy library before the form is shown,
 * so that setup is done before any Start click opens the dialog. Each click rebuilds its inputs
 * from the current control values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ProEasyDotNet;

namespace DeviceCacheSample
{
	public class DeviceCacheSample : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox grCacheType;
		private System.Windows.Forms.RadioButton radPolling;
		private System.Windows.Forms.RadioButton radAlways;
		private System.Windows.Forms.NumericUpDown numPollingTime;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.GroupBox grDeviceSetting;
		private System.Windows.Forms.Label lblNodeName;
		private System.Windows.Forms.TextBox txtNodeName;
		private System.Windows.Forms.Label lblDevice1;
		private System.Windows.Forms.TextBox txtDevice1;
		private System.Windows.Forms.TextBox txtDevice2;
		private System.Windows.Forms.Label lblDevice2;
		private System.Windows.Forms.TextBox txtDevice3;
		private System.Windows.Forms.Label lblDevice3;
		private System.Windows.Forms.TextBox txtDevice4;
		private System.Windows.Forms.Label lblDevice4;
		private System.Windows.Forms.TextBox txtDevice5;
		private System.Windows.Forms.Label lblDevice5;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DeviceCacheSample()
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
			// Designer components are released only on explicit disposal, not during finalization.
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
			this.grCacheType = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.numPollingTime = new System.Windows.Forms.NumericUpDown();
			this.radAlways = new System.Windows.Forms.RadioButton();
			this.radPolling = new System.Windows.Forms.RadioButton();
			this.btnStart = new System.Windows.Forms.Button();
			this.grDeviceSetting = new System.Windows.Forms.GroupBox();
			this.txtDevice1 = new System.Windows.Forms.TextBox();
			this.lblDevice1 = new System.Windows.Forms.Label();
			this.txtNodeName = new System.Windows.Forms.TextBox();
			this.lblNodeName = new System.Windows.Forms.Label();
			this.txtDevice2 = new System.Windows.Forms.TextBox();
			this.lblDevice2 = new System.Windows.Forms.Label();
			this.txtDevice3 = new System.Windows.Forms.TextBox();
			this.lblDevice3 = new System.Windows.Forms.Label();
			this.txtDevice4 = new System.Windows.Forms.TextBox();
			this.lblDevice4 = new System.Windows.Forms.Label();
			this.txtDevice5 = new System.Windows.Forms.TextBox();
			this.lblDevice5 = new System.Windows.Forms.Label();
			this.grCacheType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPollingTime)).BeginInit();
			this.grDeviceSetting.SuspendLayout();
			this.SuspendLayout();
			// 
			// grCacheType
			// 
			this.grCacheType.Controls.Add(this.label1);
			this.grCacheType.Controls.Add(this.numPollingTime);
			this.grCacheType.Controls.Add(this.radAlways);
			this.grCacheType.Controls.Add(this.radPolling);
			this.grCacheType.Location = new System.Drawing.Point(8, 8);
			this.grCacheType.Name = "grCacheType";
			this.grCacheType.Size = new System.Drawing.Size(160, 119);
			this.grCacheType.TabIndex = 0;
			this.grCacheType.TabStop = false;
			this.grCacheType.Text = "Cache Type";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(128, 52);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(24, 25);
			this.label1.TabIndex = 2;
			this.label1.Text = "ms";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numPollingTime
			// 
			this.numPollingTime.Location = new System.Drawing.Point(48, 52);
			this.numPollingTime.Maximum = new System.Decimal(new int[] {
              2147483647,
              0,
              0,
              0});
			this.numPollingTime.Minimum = new System.Decimal(new int[] {
              1,
              0,
              0,
              0});
			this.numPollingTime.Name = "numPollingTime";
			this.numPollingTime.Size = new System.Drawing.Size(80, 20);
			this.numPollingTime.TabIndex = 1;
			this.numPollingTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numPollingTime.Value = new System.Decimal(new int[] {
              100,
              0,
              0,
              0});
			// 
			// radAlways
			// 
			this.radAlways.Location = new System.Drawing.Point(16, 78);
			this.radAlways.Name = "radAlways";
			this.radAlways.Size = new System.Drawing.Size(104, 26);
			this.radAlways.TabIndex = 0;
			this.radAlways.Text = "Always";
			// 
			// radPolling
			// 
			this.radPolling.Checked = true;
			this.radPolling.Location = new System.Drawing.Point(16, 26);
			this.radPolling.Name = "radPolling";
			this.radPolling.Size = new System.Drawing.Size(104, 26);
			this.radPolling.TabIndex = 0;
			this.radPolling.TabStop = true;
			this.radPolling.Text = "Polling Cycle";
			// 
			// btnStart
			// 
			this.btnStart.Location = new System.Drawing.Point(8, 144);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(160, 52);
			this.btnStart.TabIndex = 1;
			this.btnStart.Text = "Start";
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// grDeviceSetting
			// 
			this.grDeviceSetting.Controls.Add(this.txtDevice1);
			this.grDeviceSetting.Controls.Add(this.lblDevice1);
			this.grDeviceSetting.Controls.Add(this.txtNodeName);
			this.grDeviceSetting.Controls.Add(this.lblNodeName);
			this.grDeviceSetting.Controls.Add(this.txtDevice2);
			this.grDeviceSetting.Controls.Add(this.lblDevice2);
			this.grDeviceSetting.Controls.Add(this.txtDevice3);
			this.grDeviceSetting.Controls.Add(this.lblDevice3);
			this.grDeviceSetting.Controls.Add(this.txtDevice4);
			this.grDeviceSetting.Controls.Add(this.lblDevice4);
			this.grDeviceSetting.Controls.Add(this.txtDevice5);
			this.grDeviceSetting.Controls.Add(this.lblDevice5);
			this.grDeviceSetting.Location = new System.Drawing.Point(184, 8);
			this.grDeviceSetting.Name = "grDeviceSetting";
			this.grDeviceSetting.Size = new System.Drawing.Size(192, 192);
			this.grDeviceSetting.TabIndex = 2;
			this.grDeviceSetting.TabStop = false;
			this.grDeviceSetting.Text = "Device Setting";
			// 
			// txtDevice1
			// 
			this.txtDevice1.Location = new System.Drawing.Point(80, 56);
			this.txtDevice1.Name = "txtDevice1";
			this.txtDevice1.Size = new System.Drawing.Size(96, 20);
			this.txtDevice1.TabIndex = 3;
			this.txtDevice1.Text = "LS100";
			// 
			// lblDevice1
			// 
			this.lblDevice1.Location = new System.Drawing.Point(16, 56);
			this.lblDevice1.Name = "lblDevice1";
			this.lblDevice1.Size = new System.Drawing.Size(56, 26);
			this.lblDevice1.TabIndex = 2;
			this.lblDevice1.Text = "Device1";
			this.lblDevice1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtNodeName
			// 
			this.txtNodeName.Location = new System.Drawing.Point(80, 26);
			this.txtNodeName.Name = "txtNodeName";
			this.txtNodeName.Size = new System.Drawing.Size(96, 20);
			this.txtNodeName.TabIndex = 1;
			this.txtNodeName.Text = "PC1";
			// 
			// lblNodeName
			// 
			this.lblNodeName.Location = new System.Drawing.Point(8, 26);
			this.lblNodeName.Name = "lblNodeName";
			this.lblNodeName.Size = new System.Drawing.Size(72, 25);
			this.lblNodeName.TabIndex = 0;
			this.lblNodeName.Text = "Node Name";
			this.lblNodeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDevice2
			// 
			this.txtDevice2.Location = new System.Drawing.Point(80, 80);
			this.txtDevice2.Name = "txtDevice2";
			this.txtDevice2.Size = new System.Drawing.Size(96, 20);
			this.txtDevice2.TabIndex = 3;
			this.txtDevice2.Text = "LS110";
			// 
			// lblDevice2
			// 
			this.lblDevice2.Location = new System.Drawing.Point(16, 80);
			this.lblDevice2.Name = "lblDevice2";
			this.lblDevice2.Size = new System.Drawing.Size(56, 26);
			this.lblDevice2.TabIndex = 2;
			this.lblDevice2.Text = "Device2";
			this.lblDevice2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDevice3
			// 
			this.txtDevice3.Location = new System.Drawing.Point(80, 104);
			this.txtDevice3.Name = "txtDevice3";
			this.txtDevice3.Size = new System.Drawing.Size(96, 20);
			this.txtDevice3.TabIndex = 3;
			this.txtDevice3.Text = "LS120";
			// 
			// lblDevice3
			// 
			this.lblDevice3.Location = new System.Drawing.Point(16, 104);
			this.lblDevice3.Name = "lblDevice3";
			this.lblDevice3.Size = new System.Drawing.Size(56, 26);
			this.lblDevice3.TabIndex = 2;
			this.lblDevice3.Text = "Device3";
			this.lblDevice3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDevice4
			// 
			this.txtDevice4.Location = new System.Drawing.Point(80, 128);
			this.txtDevice4.Name = "txtDevice4";
			this.txtDevice4.Size = new System.Drawing.Size(96, 20);
			this.txtDevice4.TabIndex = 3;
			this.txtDevice4.Text = "LS130";
			// 
			// lblDevice4
			// 
			this.lblDevice4.Location = new System.Drawing.Point(16, 128);
			this.lblDevice4.Name = "lblDevice4";
			this.lblDevice4.Size = new System.Drawing.Size(56, 26);
			this.lblDevice4.TabIndex = 2;
			this.lblDevice4.Text = "Device4";
			this.lblDevice4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDevice5
			// 
			this.txtDevice5.Location = new System.Drawing.Point(80, 152);
			this.txtDevice5.Name = "txtDevice5";
			this.txtDevice5.Size = new System.Drawing.Size(96, 20);
			this.txtDevice5.TabIndex = 3;
			this.txtDevice5.Text = "LS140";
			// 
			// lblDevice5
			// 
			this.lblDevice5.Location = new System.Drawing.Point(16, 152);
			this.lblDevice5.Name = "lblDevice5";
			this.lblDevice5.Size = new System.Drawing.Size(56, 26);
			this.lblDevice5.TabIndex = 2;
			this.lblDevice5.Text = "Device5";
			this.lblDevice5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DeviceCacheSample
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(384, 205);
			this.Controls.Add(this.grDeviceSetting);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.grCacheType);
			this.MaximizeBox = false;
			this.Name = "DeviceCacheSample";
			this.Text = "DeviceCacheSample";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.grCacheType.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numPollingTime)).EndInit();
			this.grDeviceSetting.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new DeviceCacheSample());
		}

		private void btnStart_Click(object sender, System.EventArgs e)
		{
			// The array order follows the boxes, so Device1 becomes element 0 and Device5 element
			// 4.
			string[] devices = new String[]{
											   txtDevice1.Text,
											   txtDevice2.Text,
											   txtDevice3.Text,
											   txtDevice4.Text,
											   txtDevice5.Text
										   };
			uint PollingTime;
			
			// The Always mode is encoded as a polling time of 0. Otherwise the spinner value is
			// used, which the designer limits to 1 through 2147483647, so the cast to uint always
			// fits; for example, the default 100 yields 100.
			if(radAlways.Checked)
			{
				PollingTime = 0;
			}
			else
			{
				PollingTime = (uint)numPollingTime.Value;
			}

			MonitorDlg mdlg = new MonitorDlg(PollingTime,
				txtNodeName.Text,
				devices);

			// The dialog is modal and owned by this form, and the call blocks until it closes.
			mdlg.ShowDialog(this);
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			ProEasy.EasyInit();
			ProEasy.EasySetWaitType(2);
		}

	}
}
