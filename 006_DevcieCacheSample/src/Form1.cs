/*
 * Windows Forms start window that takes a node name, five device names and a cache mode (a polling
 * cycle in milliseconds, or continuous), then opens MonitorDlg with those values. Main runs the
 * form. The constructor hooks Load before InitializeComponent builds the controls, and Load
 * initializes ProEasy before the form is shown, so the library is ready by the time Start can be
 * clicked. The Start click handler is attached by the btnStart property setter, which runs when
 * InitializeComponent assigns the button. Each control property setter is marked Synchronized, so
 * assignments lock on the form instance.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ProEasyDotNet;

namespace DevcieCacheSample
{
	/// <summary>
	/// Form1 の概要の説明です。
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread for its controls and
		/// COM-based features.
		/// </summary>
		[STAThread]
		public static void Main() 
		{
			// Run shows the form and blocks until the form closes, so the process exits when the
			// window is closed.
			System.Windows.Forms.Application.Run(new Form1());
		}

		public Form1()
		{
			// Load fires once, just before the form is first shown, which is after the constructor
			// and InitializeComponent have finished.
			Load += new System.EventHandler(this.Form1_Load);

			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースを解放します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose call passes true and releases the component container; the
			// finalizer path passes false and must not touch other managed objects.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		private System.Windows.Forms.GroupBox _grCacheType;
		internal virtual System.Windows.Forms.GroupBox grCacheType
		{
			get
			{
				return _grCacheType;
			}
			// Synchronized makes this setter take a lock on the form instance; the getter takes no
			// lock.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_grCacheType = value;
			}
		}

		private System.Windows.Forms.RadioButton _radPolling;
		internal virtual System.Windows.Forms.RadioButton radPolling
		{
			get
			{
				return _radPolling;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_radPolling = value;
			}
		}

		private System.Windows.Forms.RadioButton _radAlways;
		internal virtual System.Windows.Forms.RadioButton radAlways
		{
			get
			{
				return _radAlways;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_radAlways = value;
			}
		}

		private System.Windows.Forms.NumericUpDown _numPollingTime;
		internal virtual System.Windows.Forms.NumericUpDown numPollingTime
		{
			get
			{
				return _numPollingTime;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_numPollingTime = value;
			}
		}

		private System.Windows.Forms.Label _lblMilliSecond;
		internal virtual System.Windows.Forms.Label lblMilliSecond
		{
			get
			{
				return _lblMilliSecond;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblMilliSecond = value;
			}
		}

		private System.Windows.Forms.Button _btnStart;
		internal virtual System.Windows.Forms.Button btnStart
		{
			get
			{
				return _btnStart;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The handler is removed from the old button before the swap, so a replaced button
				// stops firing btnStart_Click; reassigning the same button leaves exactly one
				// subscription.
				if (_btnStart != null)
				{
					_btnStart.Click -= new System.EventHandler(this.btnStart_Click);
				}
				_btnStart = value;
				if (_btnStart != null)
				{
					_btnStart.Click += new System.EventHandler(this.btnStart_Click);
				}
			}
		}

		private System.Windows.Forms.GroupBox _grDeviceSetting;
		internal virtual System.Windows.Forms.GroupBox grDeviceSetting
		{
			get
			{
				return _grDeviceSetting;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_grDeviceSetting = value;
			}
		}

		private System.Windows.Forms.Label _lblNodeName;
		internal virtual System.Windows.Forms.Label lblNodeName
		{
			get
			{
				return _lblNodeName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblNodeName = value;
			}
		}

		private System.Windows.Forms.Label _lblDevice1;
		internal virtual System.Windows.Forms.Label lblDevice1
		{
			get
			{
				return _lblDevice1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblDevice1 = value;
			}
		}

		private System.Windows.Forms.Label _lblDevice2;
		internal virtual System.Windows.Forms.Label lblDevice2
		{
			get
			{
				return _lblDevice2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblDevice2 = value;
			}
		}

		private System.Windows.Forms.Label _lblDevice3;
		internal virtual System.Windows.Forms.Label lblDevice3
		{
			get
			{
				return _lblDevice3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblDevice3 = value;
			}
		}

		private System.Windows.Forms.Label _lblDevice4;
		internal virtual System.Windows.Forms.Label lblDevice4
		{
			get
			{
				return _lblDevice4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblDevice4 = value;
			}
		}

		private System.Windows.Forms.Label _lblDevice5;
		internal virtual System.Windows.Forms.Label lblDevice5
		{
			get
			{
				return _lblDevice5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblDevice5 = value;
			}
		}

		private System.Windows.Forms.TextBox _txtNodeName;
		internal virtual System.Windows.Forms.TextBox txtNodeName
		{
			get
			{
				return _txtNodeName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtNodeName = value;
			}
		}

		private System.Windows.Forms.TextBox _txtDevice1;
		internal virtual System.Windows.Forms.TextBox txtDevice1
		{
			get
			{
				return _txtDevice1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtDevice1 = value;
			}
		}

		private System.Windows.Forms.TextBox _txtDevice2;
		internal virtual System.Windows.Forms.TextBox txtDevice2
		{
			get
			{
				return _txtDevice2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtDevice2 = value;
			}
		}

		private System.Windows.Forms.TextBox _txtDevice3;
		internal virtual System.Windows.Forms.TextBox txtDevice3
		{
			get
			{
				return _txtDevice3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtDevice3 = value;
			}
		}

		private System.Windows.Forms.TextBox _txtDevice4;
		internal virtual System.Windows.Forms.TextBox txtDevice4
		{
			get
			{
				return _txtDevice4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtDevice4 = value;
			}
		}

		private System.Windows.Forms.TextBox _txtDevice5;
		internal virtual System.Windows.Forms.TextBox txtDevice5
		{
			get
			{
				return _txtDevice5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtDevice5 = value;
			}
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで修正しないでください。
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			grCacheType = new System.Windows.Forms.GroupBox();
			lblMilliSecond = new System.Windows.Forms.Label();
			numPollingTime = new System.Windows.Forms.NumericUpDown();
			radPolling = new System.Windows.Forms.RadioButton();
			radAlways = new System.Windows.Forms.RadioButton();
			btnStart = new System.Windows.Forms.Button();
			grDeviceSetting = new System.Windows.Forms.GroupBox();
			txtNodeName = new System.Windows.Forms.TextBox();
			lblNodeName = new System.Windows.Forms.Label();
			lblDevice1 = new System.Windows.Forms.Label();
			txtDevice1 = new System.Windows.Forms.TextBox();
			lblDevice2 = new System.Windows.Forms.Label();
			txtDevice2 = new System.Windows.Forms.TextBox();
			txtDevice3 = new System.Windows.Forms.TextBox();
			lblDevice3 = new System.Windows.Forms.Label();
			lblDevice4 = new System.Windows.Forms.Label();
			txtDevice4 = new System.Windows.Forms.TextBox();
			txtDevice5 = new System.Windows.Forms.TextBox();
			lblDevice5 = new System.Windows.Forms.Label();
			grCacheType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)numPollingTime).BeginInit();
			grDeviceSetting.SuspendLayout();
			SuspendLayout();
			//
			//grCacheType
			//
			grCacheType.Controls.Add(lblMilliSecond);
			grCacheType.Controls.Add(numPollingTime);
			grCacheType.Controls.Add(radPolling);
			grCacheType.Controls.Add(radAlways);
			grCacheType.Location = new System.Drawing.Point(8, 16);
			grCacheType.Name = "grCacheType";
			grCacheType.Size = new System.Drawing.Size(168, 120);
			grCacheType.TabIndex = 0;
			grCacheType.TabStop = false;
			grCacheType.Text = "Cache Type";
			//
			//lblMilliSecond
			//
			lblMilliSecond.Location = new System.Drawing.Point(136, 48);
			lblMilliSecond.Name = "lblMilliSecond";
			lblMilliSecond.Size = new System.Drawing.Size(24, 23);
			lblMilliSecond.TabIndex = 3;
			lblMilliSecond.Text = "ms";
			lblMilliSecond.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//numPollingTime
			//
			numPollingTime.Location = new System.Drawing.Point(48, 48);
			numPollingTime.Maximum = new decimal(new int[] {2147483647, 0, 0, 0});
			numPollingTime.Name = "numPollingTime";
			numPollingTime.Size = new System.Drawing.Size(80, 20);
			numPollingTime.TabIndex = 2;
			numPollingTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			numPollingTime.Value = new decimal(new int[] {100, 0, 0, 0});
			//
			//radPolling
			//
			radPolling.Checked = true;
			radPolling.Location = new System.Drawing.Point(16, 24);
			radPolling.Name = "radPolling";
			radPolling.TabIndex = 0;
			radPolling.TabStop = true;
			radPolling.Text = "Polling Cycle";
			//
			//radAlways
			//
			radAlways.Location = new System.Drawing.Point(16, 72);
			radAlways.Name = "radAlways";
			radAlways.TabIndex = 1;
			radAlways.Text = "Allways";
			//
			//btnStart
			//
			btnStart.Location = new System.Drawing.Point(8, 160);
			btnStart.Name = "btnStart";
			btnStart.Size = new System.Drawing.Size(168, 56);
			btnStart.TabIndex = 1;
			btnStart.Text = "Start";
			//
			//grDeviceSetting
			//
			grDeviceSetting.Controls.Add(txtNodeName);
			grDeviceSetting.Controls.Add(lblNodeName);
			grDeviceSetting.Controls.Add(lblDevice1);
			grDeviceSetting.Controls.Add(txtDevice1);
			grDeviceSetting.Controls.Add(lblDevice2);
			grDeviceSetting.Controls.Add(txtDevice2);
			grDeviceSetting.Controls.Add(txtDevice3);
			grDeviceSetting.Controls.Add(lblDevice3);
			grDeviceSetting.Controls.Add(lblDevice4);
			grDeviceSetting.Controls.Add(txtDevice4);
			grDeviceSetting.Controls.Add(txtDevice5);
			grDeviceSetting.Controls.Add(lblDevice5);
			grDeviceSetting.Location = new System.Drawing.Point(192, 16);
			grDeviceSetting.Name = "grDeviceSetting";
			grDeviceSetting.Size = new System.Drawing.Size(200, 208);
			grDeviceSetting.TabIndex = 2;
			grDeviceSetting.TabStop = false;
			grDeviceSetting.Text = "Configue Device";
			//
			//txtNodeName
			//
			txtNodeName.Location = new System.Drawing.Point(88, 32);
			txtNodeName.Name = "txtNodeName";
			txtNodeName.Size = new System.Drawing.Size(96, 20);
			txtNodeName.TabIndex = 1;
			txtNodeName.Text = "PC1";
			//
			//lblNodeName
			//
			lblNodeName.Location = new System.Drawing.Point(16, 32);
			lblNodeName.Name = "lblNodeName";
			lblNodeName.Size = new System.Drawing.Size(72, 23);
			lblNodeName.TabIndex = 0;
			lblNodeName.Text = "Node Name";
			lblNodeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lblDevice1
			//
			lblDevice1.Location = new System.Drawing.Point(16, 72);
			lblDevice1.Name = "lblDevice1";
			lblDevice1.Size = new System.Drawing.Size(64, 23);
			lblDevice1.TabIndex = 0;
			lblDevice1.Text = "Device1";
			lblDevice1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//txtDevice1
			//
			txtDevice1.Location = new System.Drawing.Point(88, 72);
			txtDevice1.Name = "txtDevice1";
			txtDevice1.Size = new System.Drawing.Size(96, 20);
			txtDevice1.TabIndex = 1;
			txtDevice1.Text = "LS100";
			//
			//lblDevice2
			//
			lblDevice2.Location = new System.Drawing.Point(16, 96);
			lblDevice2.Name = "lblDevice2";
			lblDevice2.Size = new System.Drawing.Size(64, 23);
			lblDevice2.TabIndex = 0;
			lblDevice2.Text = "Device2";
			lblDevice2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//txtDevice2
			//
			txtDevice2.Location = new System.Drawing.Point(88, 96);
			txtDevice2.Name = "txtDevice2";
			txtDevice2.Size = new System.Drawing.Size(96, 20);
			txtDevice2.TabIndex = 1;
			txtDevice2.Text = "LS110";
			//
			//txtDevice3
			//
			txtDevice3.Location = new System.Drawing.Point(88, 120);
			txtDevice3.Name = "txtDevice3";
			txtDevice3.Size = new System.Drawing.Size(96, 20);
			txtDevice3.TabIndex = 1;
			txtDevice3.Text = "LS120";
			//
			//lblDevice3
			//
			lblDevice3.Location = new System.Drawing.Point(16, 120);
			lblDevice3.Name = "lblDevice3";
			lblDevice3.Size = new System.Drawing.Size(64, 23);
			lblDevice3.TabIndex = 0;
			lblDevice3.Text = "Device3";
			lblDevice3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lblDevice4
			//
			lblDevice4.Location = new System.Drawing.Point(16, 144);
			lblDevice4.Name = "lblDevice4";
			lblDevice4.Size = new System.Drawing.Size(64, 23);
			lblDevice4.TabIndex = 0;
			lblDevice4.Text = "Device4";
			lblDevice4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//txtDevice4
			//
			txtDevice4.Location = new System.Drawing.Point(88, 144);
			txtDevice4.Name = "txtDevice4";
			txtDevice4.Size = new System.Drawing.Size(96, 20);
			txtDevice4.TabIndex = 1;
			txtDevice4.Text = "LS130";
			//
			//txtDevice5
			//
			txtDevice5.Location = new System.Drawing.Point(88, 168);
			txtDevice5.Name = "txtDevice5";
			txtDevice5.Size = new System.Drawing.Size(96, 20);
			txtDevice5.TabIndex = 1;
			txtDevice5.Text = "LS140";
			//
			//lblDevice5
			//
			lblDevice5.Location = new System.Drawing.Point(16, 168);
			lblDevice5.Name = "lblDevice5";
			lblDevice5.Size = new System.Drawing.Size(64, 23);
			lblDevice5.TabIndex = 0;
			lblDevice5.Text = "Device5";
			lblDevice5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//Form1
			//
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			ClientSize = new System.Drawing.Size(400, 237);
			Controls.Add(grDeviceSetting);
			Controls.Add(btnStart);
			Controls.Add(grCacheType);
			Name = "Form1";
			Text = "DeviceCacheSample_VBdotNet";
			grCacheType.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)numPollingTime).EndInit();
			grDeviceSetting.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// MonitorDlgを表示する
		/// </summary>
		private void btnStart_Click(object sender, System.EventArgs e)
		{
			// Device names are passed in the fixed order Device1 to Device5, exactly as typed,
			// with empty boxes kept as empty strings.
			string[] txts = {txtDevice1.Text, 
								txtDevice2.Text, 
								txtDevice3.Text, 
								txtDevice4.Text, 
								txtDevice5.Text};
			int cycle;

			// Always mode is sent as cycle 0. Otherwise the spinner value is used, for example the
			// default 100 gives 100. The spinner range tops out at int.MaxValue, so
			// Convert.ToInt32 cannot overflow.
			if(radAlways.Checked)
				cycle = 0;
			else
				cycle = Convert.ToInt32(numPollingTime.Value);

			// The dialog gets the cycle, the node name text and the device array as constructor
			// arguments.
			MonitorDlg dlg = new MonitorDlg(cycle,txtNodeName.Text,txts);

			// ShowDialog is modal, so this handler and the start window wait until the monitor
			// dialog is closed.
			dlg.ShowDialog();
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			// EasyInit is called before any other ProEasy setting in this form, and before any
			// MonitorDlg can be opened.
			ProEasy.EasyInit();
			// The wait type is set once at load and applies to all MonitorDlg sessions opened from
			// this window.
			ProEasy.EasySetWaitType(2);
		}
	}
}
