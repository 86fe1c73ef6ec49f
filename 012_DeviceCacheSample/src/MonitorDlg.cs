/*
 * Runs a monitor window that shows the same five device values read three ways and counts the
 * reads for each way. On Load it sets up the ProEasy library, creates the cache named by
 * m_sCacheName with m_dwPollingTime, enters a record for each name in m_sDevices, starts two
 * timers, registers this window for the m_meeesge notify and starts the cache. A 1000 ms timer
 * reads directly, a 333 ms timer reads only when the cache's update counter changes, and WndProc
 * reads on each notify message. All three paths call ExecuteReadDevice, whose shared busy flag
 * makes a nested read return null so its caller skips the display. Closing stops the timers,
 * removes the notify and stops, then destroys, the cache.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ProEasyDotNet;

namespace DeviceCacheSample
{
	/// <summary>
	/// Monitor dilaog
	/// </summary>
	public class MonitorDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// number of target devices
		/// </summary>
		private const int RecordCount = 5;

		/// <summary>
		/// device cache name
		/// </summary>
		private const string m_sCacheName = "Cache1";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.TextBox txtCounterOfCycleRead;
		/// <summary>
		/// Each column has one box per device row: box n shows the value read from m_sDevices[n-1].
		/// </summary>
		private System.Windows.Forms.TextBox txtConstantCycleValue1;
		private System.Windows.Forms.TextBox txtConstantCycleValue2;
		private System.Windows.Forms.TextBox txtConstantCycleValue3;
		private System.Windows.Forms.TextBox txtConstantCycleValue4;
		private System.Windows.Forms.TextBox txtConstantCycleValue5;
		/// <summary>
		/// Holds the read count for the update-counter column as text and is parsed and incremented
		/// in place.
		/// </summary>
		private System.Windows.Forms.TextBox txtCounterOfCounterUpdate;
		private System.Windows.Forms.TextBox txtCounterUpdateValue1;
		private System.Windows.Forms.TextBox txtCounterUpdateValue2;
		private System.Windows.Forms.TextBox txtCounterUpdateValue3;
		private System.Windows.Forms.TextBox txtCounterUpdateValue4;
		private System.Windows.Forms.TextBox txtCounterUpdateValue5;
		private System.Windows.Forms.TextBox txtCouterOfReceiveNotify;
		private System.Windows.Forms.TextBox txtReceiveNotifyValue1;
		private System.Windows.Forms.TextBox txtReceiveNotifyValue2;
		private System.Windows.Forms.TextBox txtReceiveNotifyValue3;
		private System.Windows.Forms.TextBox txtReceiveNotifyValue4;
		private System.Windows.Forms.TextBox txtReceiveNotifyValue5;
		private System.Windows.Forms.Label lblReadType1;
		private System.Windows.Forms.Label lblReadType2;
		private System.Windows.Forms.Label lblReadType3;
		private System.Windows.Forms.Label lblReadCounter;
		private System.Windows.Forms.Label lblDevice1;
		private System.Windows.Forms.Label lblDevice2;
		private System.Windows.Forms.Label lblDevice3;
		private System.Windows.Forms.Label lblDevice4;
		private System.Windows.Forms.Label lblDevice5;
		/// <summary>
		/// Ticks every 1000 ms as set in InitializeComponent; tmUpdateCheck ticks every 333 ms.
		/// </summary>
		private System.Windows.Forms.Timer tmCycleRead;
		private System.Windows.Forms.Timer tmUpdateCheck;
		/// <summary>
		/// Both timers are created with this container, so disposing it in Dispose also disposes
		/// them.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// texts for constant cycle read
		/// </summary>
		private System.Windows.Forms.TextBox[] txtConstantCycleValues = new System.Windows.Forms.TextBox[RecordCount];

		/// <summary>
		/// texts for update check
		/// </summary>
		private System.Windows.Forms.TextBox[] txtCounterUpdateValues = new System.Windows.Forms.TextBox[RecordCount];

		/// <summary>
		/// texts for update notify
		/// </summary>
		private System.Windows.Forms.TextBox[] txtReceiveNotifyValues = new System.Windows.Forms.TextBox[RecordCount];

		/// <summary>
		/// cache polling time
		/// </summary>
		public uint m_dwPollingTime = 0;

		/// <summary>
		/// name of the network to access
		/// </summary>
		public string m_sNodeName = null;

		/// <summary>
		/// array of names of devices for cache table records
		/// </summary>
		public string[] m_sDevices = null;

		/// <summary>
		/// notify message
		/// </summary>
		private int m_meeesge = 0x8001;

		/// <summary>
		/// notify ID
		/// </summary>
		private System.IntPtr m_hNotifyID = System.IntPtr.Zero;

		/// <summary>
		/// counter
		/// </summary>
		private int m_nLastUpdate = 0;

		/// <summary>
		/// executing flag about const cycle read
		/// </summary>
		private bool m_fExecutingConstCycle = false;

		/// <summary>
		/// executing flag about update check
		/// </summary>
		private bool m_fExecutingUpdateCheck = false;

		/// <summary>
		/// executing flag about receive notify
		/// </summary>
		private bool m_fExecutingReceiveNotify = false;

		/// <summary>
		/// executing flag about ccyle read
		/// </summary>
		private bool m_fExecutingRead = false;

		/// <summary>
		/// default constructor
		/// </summary>
		public MonitorDlg()
		{
			// Must run first: the array slots below copy the control fields it creates and would
			// otherwise hold null.
			InitializeComponent();

			// Slots 0 to 4 cover RecordCount (5); slot i is device row i+1.
			txtConstantCycleValues[0] = txtConstantCycleValue1;
			txtConstantCycleValues[1] = txtConstantCycleValue2;
			txtConstantCycleValues[2] = txtConstantCycleValue3;
			txtConstantCycleValues[3] = txtConstantCycleValue4;
			txtConstantCycleValues[4] = txtConstantCycleValue5;
			txtCounterUpdateValues[0] = txtCounterUpdateValue1;
			txtCounterUpdateValues[1] = txtCounterUpdateValue2;
			txtCounterUpdateValues[2] = txtCounterUpdateValue3;
			txtCounterUpdateValues[3] = txtCounterUpdateValue4;
			txtCounterUpdateValues[4] = txtCounterUpdateValue5;
			txtReceiveNotifyValues[0] = txtReceiveNotifyValue1;
			txtReceiveNotifyValues[1] = txtReceiveNotifyValue2;
			txtReceiveNotifyValues[2] = txtReceiveNotifyValue3;
			txtReceiveNotifyValues[3] = txtReceiveNotifyValue4;
			txtReceiveNotifyValues[4] = txtReceiveNotifyValue5;
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="dwPollingTime">cache polling time</param>
		/// <param name="sNodeName">name of the network to access</param>
		/// <param name="sDevices">array of names of devices for cache table records</param>
		public MonitorDlg(uint dwPollingTime, string sNodeName, string[] sDevices) : this()
		{
			// Load reads these fields, so they must be set before the form is shown; with the
			// parameterless constructor m_sDevices stays null and the foreach in Load throws.
			m_dwPollingTime = dwPollingTime;
			m_sNodeName = sNodeName;
			// ExecuteReadDevice indexes entries 0 to 4, so the array needs at least RecordCount
			// names; Load enters a cache record for every entry.
			m_sDevices = sDevices;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on the disposing path.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.txtCounterOfCycleRead = new System.Windows.Forms.TextBox();
			this.txtConstantCycleValue1 = new System.Windows.Forms.TextBox();
			this.txtConstantCycleValue2 = new System.Windows.Forms.TextBox();
			this.txtConstantCycleValue3 = new System.Windows.Forms.TextBox();
			this.txtConstantCycleValue4 = new System.Windows.Forms.TextBox();
			this.txtConstantCycleValue5 = new System.Windows.Forms.TextBox();
			this.txtCounterUpdateValue2 = new System.Windows.Forms.TextBox();
			this.txtCounterUpdateValue5 = new System.Windows.Forms.TextBox();
			this.txtCounterUpdateValue4 = new System.Windows.Forms.TextBox();
			this.txtCounterUpdateValue1 = new System.Windows.Forms.TextBox();
			this.txtCounterOfCounterUpdate = new System.Windows.Forms.TextBox();
			this.txtCounterUpdateValue3 = new System.Windows.Forms.TextBox();
			this.txtReceiveNotifyValue3 = new System.Windows.Forms.TextBox();
			this.txtCouterOfReceiveNotify = new System.Windows.Forms.TextBox();
			this.txtReceiveNotifyValue1 = new System.Windows.Forms.TextBox();
			this.txtReceiveNotifyValue4 = new System.Windows.Forms.TextBox();
			this.txtReceiveNotifyValue5 = new System.Windows.Forms.TextBox();
			this.txtReceiveNotifyValue2 = new System.Windows.Forms.TextBox();
			this.lblReadType1 = new System.Windows.Forms.Label();
			this.lblReadType2 = new System.Windows.Forms.Label();
			this.lblReadType3 = new System.Windows.Forms.Label();
			this.lblReadCounter = new System.Windows.Forms.Label();
			this.lblDevice1 = new System.Windows.Forms.Label();
			this.lblDevice2 = new System.Windows.Forms.Label();
			this.lblDevice3 = new System.Windows.Forms.Label();
			this.lblDevice4 = new System.Windows.Forms.Label();
			this.lblDevice5 = new System.Windows.Forms.Label();
			this.tmCycleRead = new System.Windows.Forms.Timer(this.components);
			this.tmUpdateCheck = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// txtCounterOfCycleRead
			// 
			this.txtCounterOfCycleRead.Location = new System.Drawing.Point(88, 43);
			this.txtCounterOfCycleRead.Name = "txtCounterOfCycleRead";
			this.txtCounterOfCycleRead.Size = new System.Drawing.Size(80, 20);
			this.txtCounterOfCycleRead.TabIndex = 0;
			this.txtCounterOfCycleRead.Text = "0";
			// 
			// txtConstantCycleValue1
			// 
			this.txtConstantCycleValue1.Location = new System.Drawing.Point(88, 87);
			this.txtConstantCycleValue1.Name = "txtConstantCycleValue1";
			this.txtConstantCycleValue1.Size = new System.Drawing.Size(80, 20);
			this.txtConstantCycleValue1.TabIndex = 0;
			this.txtConstantCycleValue1.Text = "0";
			// 
			// txtConstantCycleValue2
			// 
			this.txtConstantCycleValue2.Location = new System.Drawing.Point(88, 113);
			this.txtConstantCycleValue2.Name = "txtConstantCycleValue2";
			this.txtConstantCycleValue2.Size = new System.Drawing.Size(80, 20);
			this.txtConstantCycleValue2.TabIndex = 0;
			this.txtConstantCycleValue2.Text = "0";
			// 
			// txtConstantCycleValue3
			// 
			this.txtConstantCycleValue3.Location = new System.Drawing.Point(88, 139);
			this.txtConstantCycleValue3.Name = "txtConstantCycleValue3";
			this.txtConstantCycleValue3.Size = new System.Drawing.Size(80, 20);
			this.txtConstantCycleValue3.TabIndex = 0;
			this.txtConstantCycleValue3.Text = "0";
			// 
			// txtConstantCycleValue4
			// 
			this.txtConstantCycleValue4.Location = new System.Drawing.Point(88, 165);
			this.txtConstantCycleValue4.Name = "txtConstantCycleValue4";
			this.txtConstantCycleValue4.Size = new System.Drawing.Size(80, 20);
			this.txtConstantCycleValue4.TabIndex = 0;
			this.txtConstantCycleValue4.Text = "0";
			// 
			// txtConstantCycleValue5
			// 
			this.txtConstantCycleValue5.Location = new System.Drawing.Point(88, 191);
			this.txtConstantCycleValue5.Name = "txtConstantCycleValue5";
			this.txtConstantCycleValue5.Size = new System.Drawing.Size(80, 20);
			this.txtConstantCycleValue5.TabIndex = 0;
			this.txtConstantCycleValue5.Text = "0";
			// 
			// txtCounterUpdateValue2
			// 
			this.txtCounterUpdateValue2.Location = new System.Drawing.Point(192, 113);
			this.txtCounterUpdateValue2.Name = "txtCounterUpdateValue2";
			this.txtCounterUpdateValue2.Size = new System.Drawing.Size(80, 20);
			this.txtCounterUpdateValue2.TabIndex = 0;
			this.txtCounterUpdateValue2.Text = "0";
			// 
			// txtCounterUpdateValue5
			// 
			this.txtCounterUpdateValue5.Location = new System.Drawing.Point(192, 191);
			this.txtCounterUpdateValue5.Name = "txtCounterUpdateValue5";
			this.txtCounterUpdateValue5.Size = new System.Drawing.Size(80, 20);
			this.txtCounterUpdateValue5.TabIndex = 0;
			this.txtCounterUpdateValue5.Text = "0";
			// 
			// txtCounterUpdateValue4
			// 
			this.txtCounterUpdateValue4.Location = new System.Drawing.Point(192, 165);
			this.txtCounterUpdateValue4.Name = "txtCounterUpdateValue4";
			this.txtCounterUpdateValue4.Size = new System.Drawing.Size(80, 20);
			this.txtCounterUpdateValue4.TabIndex = 0;
			this.txtCounterUpdateValue4.Text = "0";
			// 
			// txtCounterUpdateValue1
			// 
			this.txtCounterUpdateValue1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtCounterUpdateValue1.Location = new System.Drawing.Point(192, 87);
			this.txtCounterUpdateValue1.Name = "txtCounterUpdateValue1";
			this.txtCounterUpdateValue1.Size = new System.Drawing.Size(80, 20);
			this.txtCounterUpdateValue1.TabIndex = 0;
			this.txtCounterUpdateValue1.Text = "0";
			// 
			// txtCounterOfCounterUpdate
			// 
			this.txtCounterOfCounterUpdate.Location = new System.Drawing.Point(192, 43);
			this.txtCounterOfCounterUpdate.Name = "txtCounterOfCounterUpdate";
			this.txtCounterOfCounterUpdate.Size = new System.Drawing.Size(80, 20);
			this.txtCounterOfCounterUpdate.TabIndex = 0;
			this.txtCounterOfCounterUpdate.Text = "0";
			// 
			// txtCounterUpdateValue3
			// 
			this.txtCounterUpdateValue3.Location = new System.Drawing.Point(192, 139);
			this.txtCounterUpdateValue3.Name = "txtCounterUpdateValue3";
			this.txtCounterUpdateValue3.Size = new System.Drawing.Size(80, 20);
			this.txtCounterUpdateValue3.TabIndex = 0;
			this.txtCounterUpdateValue3.Text = "0";
			// 
			// txtReceiveNotifyValue3
			// 
			this.txtReceiveNotifyValue3.Location = new System.Drawing.Point(296, 139);
			this.txtReceiveNotifyValue3.Name = "txtReceiveNotifyValue3";
			this.txtReceiveNotifyValue3.Size = new System.Drawing.Size(80, 20);
			this.txtReceiveNotifyValue3.TabIndex = 0;
			this.txtReceiveNotifyValue3.Text = "0";
			// 
			// txtCouterOfReceiveNotify
			// 
			this.txtCouterOfReceiveNotify.Location = new System.Drawing.Point(296, 43);
			this.txtCouterOfReceiveNotify.Name = "txtCouterOfReceiveNotify";
			this.txtCouterOfReceiveNotify.Size = new System.Drawing.Size(80, 20);
			this.txtCouterOfReceiveNotify.TabIndex = 0;
			this.txtCouterOfReceiveNotify.Text = "0";
			// 
			// txtReceiveNotifyValue1
			// 
			this.txtReceiveNotifyValue1.Location = new System.Drawing.Point(296, 87);
			this.txtReceiveNotifyValue1.Name = "txtReceiveNotifyValue1";
			this.txtReceiveNotifyValue1.Size = new System.Drawing.Size(80, 20);
			this.txtReceiveNotifyValue1.TabIndex = 0;
			this.txtReceiveNotifyValue1.Text = "0";
			// 
			// txtReceiveNotifyValue4
			// 
			this.txtReceiveNotifyValue4.Location = new System.Drawing.Point(296, 165);
			this.txtReceiveNotifyValue4.Name = "txtReceiveNotifyValue4";
			this.txtReceiveNotifyValue4.Size = new System.Drawing.Size(80, 20);
			this.txtReceiveNotifyValue4.TabIndex = 0;
			this.txtReceiveNotifyValue4.Text = "0";
			// 
			// txtReceiveNotifyValue5
			// 
			this.txtReceiveNotifyValue5.Location = new System.Drawing.Point(296, 191);
			this.txtReceiveNotifyValue5.Name = "txtReceiveNotifyValue5";
			this.txtReceiveNotifyValue5.Size = new System.Drawing.Size(80, 20);
			this.txtReceiveNotifyValue5.TabIndex = 0;
			this.txtReceiveNotifyValue5.Text = "0";
			// 
			// txtReceiveNotifyValue2
			// 
			this.txtReceiveNotifyValue2.Location = new System.Drawing.Point(296, 113);
			this.txtReceiveNotifyValue2.Name = "txtReceiveNotifyValue2";
			this.txtReceiveNotifyValue2.Size = new System.Drawing.Size(80, 20);
			this.txtReceiveNotifyValue2.TabIndex = 0;
			this.txtReceiveNotifyValue2.Text = "0";
			// 
			// lblReadType1
			// 
			this.lblReadType1.Location = new System.Drawing.Point(88, 9);
			this.lblReadType1.Name = "lblReadType1";
			this.lblReadType1.Size = new System.Drawing.Size(96, 25);
			this.lblReadType1.TabIndex = 1;
			this.lblReadType1.Text = "Constant cycle direct read";
			// 
			// lblReadType2
			// 
			this.lblReadType2.Location = new System.Drawing.Point(192, 9);
			this.lblReadType2.Name = "lblReadType2";
			this.lblReadType2.Size = new System.Drawing.Size(96, 25);
			this.lblReadType2.TabIndex = 1;
			this.lblReadType2.Text = "Read when counter update";
			// 
			// lblReadType3
			// 
			this.lblReadType3.Location = new System.Drawing.Point(296, 9);
			this.lblReadType3.Name = "lblReadType3";
			this.lblReadType3.Size = new System.Drawing.Size(112, 25);
			this.lblReadType3.TabIndex = 1;
			this.lblReadType3.Text = "Read when receive notify from cache";
			// 
			// lblReadCounter
			// 
			this.lblReadCounter.Location = new System.Drawing.Point(8, 43);
			this.lblReadCounter.Name = "lblReadCounter";
			this.lblReadCounter.Size = new System.Drawing.Size(80, 25);
			this.lblReadCounter.TabIndex = 2;
			this.lblReadCounter.Text = "Read Counter";
			this.lblReadCounter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDevice1
			// 
			this.lblDevice1.Location = new System.Drawing.Point(16, 87);
			this.lblDevice1.Name = "lblDevice1";
			this.lblDevice1.Size = new System.Drawing.Size(56, 25);
			this.lblDevice1.TabIndex = 2;
			this.lblDevice1.Text = "Device1";
			this.lblDevice1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDevice2
			// 
			this.lblDevice2.Location = new System.Drawing.Point(16, 113);
			this.lblDevice2.Name = "lblDevice2";
			this.lblDevice2.Size = new System.Drawing.Size(56, 25);
			this.lblDevice2.TabIndex = 2;
			this.lblDevice2.Text = "Device2";
			this.lblDevice2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDevice3
			// 
			this.lblDevice3.Location = new System.Drawing.Point(16, 139);
			this.lblDevice3.Name = "lblDevice3";
			this.lblDevice3.Size = new System.Drawing.Size(56, 25);
			this.lblDevice3.TabIndex = 2;
			this.lblDevice3.Text = "Device3";
			this.lblDevice3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDevice4
			// 
			this.lblDevice4.Location = new System.Drawing.Point(16, 165);
			this.lblDevice4.Name = "lblDevice4";
			this.lblDevice4.Size = new System.Drawing.Size(56, 26);
			this.lblDevice4.TabIndex = 2;
			this.lblDevice4.Text = "Device4";
			this.lblDevice4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDevice5
			// 
			this.lblDevice5.Location = new System.Drawing.Point(16, 191);
			this.lblDevice5.Name = "lblDevice5";
			this.lblDevice5.Size = new System.Drawing.Size(56, 26);
			this.lblDevice5.TabIndex = 2;
			this.lblDevice5.Text = "Device5";
			this.lblDevice5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tmCycleRead
			// 
			this.tmCycleRead.Interval = 1000;
			this.tmCycleRead.Tick += new System.EventHandler(this.tmCycleRead_Tick);
			// 
			// tmUpdateCheck
			// 
			this.tmUpdateCheck.Interval = 333;
			this.tmUpdateCheck.Tick += new System.EventHandler(this.tmUpdateCheck_Tick);
			// 
			// MonitorDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(400, 222);
			this.Controls.Add(this.lblReadCounter);
			this.Controls.Add(this.lblReadType1);
			this.Controls.Add(this.txtCounterOfCycleRead);
			this.Controls.Add(this.txtConstantCycleValue1);
			this.Controls.Add(this.txtConstantCycleValue2);
			this.Controls.Add(this.txtConstantCycleValue3);
			this.Controls.Add(this.txtConstantCycleValue4);
			this.Controls.Add(this.txtConstantCycleValue5);
			this.Controls.Add(this.txtCounterUpdateValue2);
			this.Controls.Add(this.txtCounterUpdateValue5);
			this.Controls.Add(this.txtCounterUpdateValue4);
			this.Controls.Add(this.txtCounterUpdateValue1);
			this.Controls.Add(this.txtCounterOfCounterUpdate);
			this.Controls.Add(this.txtCounterUpdateValue3);
			this.Controls.Add(this.txtReceiveNotifyValue3);
			this.Controls.Add(this.txtCouterOfReceiveNotify);
			this.Controls.Add(this.txtReceiveNotifyValue1);
			this.Controls.Add(this.txtReceiveNotifyValue4);
			this.Controls.Add(this.txtReceiveNotifyValue5);
			this.Controls.Add(this.txtReceiveNotifyValue2);
			this.Controls.Add(this.lblReadType2);
			this.Controls.Add(this.lblReadType3);
			this.Controls.Add(this.lblDevice1);
			this.Controls.Add(this.lblDevice2);
			this.Controls.Add(this.lblDevice3);
			this.Controls.Add(this.lblDevice4);
			this.Controls.Add(this.lblDevice5);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "MonitorDlg";
			this.Text = "Monitor";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MonitorDlg_Closing);
			this.Load += new System.EventHandler(this.MonitorDlg_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// calls when window is created
		/// </summary>
		/// <param name="sender">event source</param>
		/// <param name="e">arg event</param>
		private void MonitorDlg_Load(object sender, System.EventArgs e)
		{
			// init ProEasy
			ProEasy.EasyInit();

			// set the wait type
			ProEasy.EasySetWaitType(2);

			// create a cache
			ProEasy.PS_CreateCache(m_sCacheName, (int)m_dwPollingTime);

			// set a cashe table
			foreach(String sDevice in m_sDevices)
			{
				// A cache record is entered for every element of m_sDevices, while the reads use
				// only the first RecordCount names.
				ProEasy.PS_EntryCacheRecord(m_sCacheName, m_sNodeName, sDevice, (short)2, (short)1);
			}

			// start cyclic timers
			tmCycleRead.Start();
			// Timer ticks and WndProc run on the UI thread, so the busy flags guard only against a
			// handler being entered again while it is still running on that thread.
			tmUpdateCheck.Start();

			// set notify
			ProEasy.PS_SetNotifyFromCache(m_sCacheName, this.Handle, m_meeesge, System.IntPtr.Zero, System.IntPtr.Zero, ref m_hNotifyID);

			// start cache
			ProEasy.PS_StartCache(m_sCacheName);
		}

		/// <summary>
		/// calls when the const cycle read timer cycle
		/// </summary>
		/// <param name="sender">event source</param>
		/// <param name="e">arg event</param>
		private void tmCycleRead_Tick(object sender, System.EventArgs e)
		{
			// check reenetrant
			if (m_fExecutingConstCycle)
			{
				// A tick that arrives while the previous one is still running is dropped, not
				// queued.
				return;
			}
			// The flag is cleared only when OnTimerCycleRead returns normally; if it throws, the
			// flag stays set and every later tick returns above.
			m_fExecutingConstCycle = true;

			// execute
			OnTimerCycleRead();

			// request for next event
			m_fExecutingConstCycle = false;
		}

		/// <summary>
		/// calls when the update check timer cycle
		/// </summary>
		/// <param name="sender">event source</param>
		/// <param name="e">arg event</param>
		private void tmUpdateCheck_Tick(object sender, System.EventArgs e)
		{
			// check reenetrant
			if (m_fExecutingUpdateCheck)
			{
				// Same skip rule as the cycle timer, with its own flag so the two timers do not
				// block each other.
				return;
			}
			m_fExecutingUpdateCheck = true;

			// execute
			OnTimerUpdateCheck();

			// request for next event
			m_fExecutingUpdateCheck = false;
		}
	
		/// <summary>
		/// calls when this form receive the notify message
		/// </summary>
		/// <param name="m">window message</param>
		protected override void WndProc(ref Message m)
		{
			// notify from cache
			if (m.Msg == m_meeesge)
			{
				// check reenetrant
				if (!m_fExecutingReceiveNotify)
				{
					// Set before the read so a notify message handled during the read skips the
					// display.
					m_fExecutingReceiveNotify = true;

					// execute
					OnReceiveNotify();

					// The next notify is requested below even when this message was skipped, so a
					// skipped notify is dropped, not kept pending.
					m_fExecutingReceiveNotify = false;
				}

				// request for the next notify
				ProEasy.PS_AcceptNextNotifyFromCache(m_hNotifyID);
			}
			else
			{
				// by default
				base.WndProc(ref m);
			}
		}

		/// <summary>
		/// calls when the const cycle read timer cycle
		/// </summary>
		private void OnTimerCycleRead()
		{
			// Null after the call when another read was already running.
			short[] wBuff;

			// read devices
			ExecuteReadDevice(out wBuff);
			// No values were read, so the display and the read counter stay as they were.
			if (wBuff == null)
			{
				return;
			}

			// show
			txtConstantCycleValue1.Text = wBuff[0].ToString();
			// Element i of the buffer is the value from m_sDevices[i].
			txtConstantCycleValue2.Text = wBuff[1].ToString();
			txtConstantCycleValue3.Text = wBuff[2].ToString();
			txtConstantCycleValue4.Text = wBuff[3].ToString();
			txtConstantCycleValue5.Text = wBuff[4].ToString();
			
			// The read count lives only in the box text: "7" parses to 7 and becomes "8".
			// int.Parse throws FormatException if the box holds non-numeric text.
			int nCounter = int.Parse(txtCounterOfCycleRead.Text) + 1;
			txtCounterOfCycleRead.Text = nCounter.ToString();
		}

		/// <summary>
		/// calls when the update check timer cycle
		/// </summary>
		private void OnTimerUpdateCheck()
		{
			// PS_GetUpdateCounter fills this by ref before it is compared with m_nLastUpdate.
			int nCounter = 0;
			short[] wBuff;

			// get counter
			ProEasy.PS_GetUpdateCounter(m_sCacheName, ref nCounter);

			// if the counter had changed
			if(nCounter != m_nLastUpdate)
			{
				// The counter is stored only after a read that returned values, so a change met
				// while another read runs is tried again on the next tick.
				// m_nLastUpdate starts at 0, so the first nonzero counter value triggers a read.

				// read devices
				ExecuteReadDevice(out wBuff);
				if (wBuff == null)
				{
					return;
				}
				// If the last stored value is 3 and the cache reports 5, one read happens and 5 is
				// stored; the values in between get no read of their own.
				m_nLastUpdate = nCounter;

				// show
				txtCounterUpdateValue1.Text = wBuff[0].ToString();
				txtCounterUpdateValue2.Text = wBuff[1].ToString();
				txtCounterUpdateValue3.Text = wBuff[2].ToString();
				txtCounterUpdateValue4.Text = wBuff[3].ToString();
				txtCounterUpdateValue5.Text = wBuff[4].ToString();

				// Counts reads in this column with the same parse-and-increment pattern as the
				// cycle column.
				int nReadCounter = int.Parse(txtCounterOfCounterUpdate.Text) + 1;
				txtCounterOfCounterUpdate.Text = nReadCounter.ToString();
			}
		}

		/// <summary>
		/// calls when this form receive the notify message
		/// </summary>
		private void OnReceiveNotify()
		{
			short[] wBuff;

			// read devices
			ExecuteReadDevice(out wBuff);
			if (wBuff == null)
			{
				return;
			}

			// show
			txtReceiveNotifyValue1.Text = wBuff[0].ToString();
			txtReceiveNotifyValue2.Text = wBuff[1].ToString();
			txtReceiveNotifyValue3.Text = wBuff[2].ToString();
			txtReceiveNotifyValue4.Text = wBuff[3].ToString();
			txtReceiveNotifyValue5.Text = wBuff[4].ToString();

			// Counts notify-driven reads in the box text, as in the other two columns.
			int nReadCounter = int.Parse(txtCouterOfReceiveNotify.Text) + 1;
			txtCouterOfReceiveNotify.Text = nReadCounter.ToString();
		}

		/// <summary>
		/// read devices
		/// </summary>
		/// <param name="wBuff">inputted read values</param>
		private void ExecuteReadDevice(out short[] wBuff)
		{
			// An out parameter must be assigned on every path; null is what callers see when the
			// busy flag makes this return early.
			wBuff = null;

			// check reenetrant
			if (m_fExecutingRead)
			{
				return;
			}
			// This flag is shared by all three read paths, so at most one device read runs at a
			// time.
			m_fExecutingRead = true;

			// The finally clears the flag even when a read throws, so later reads are not blocked;
			// the exception still reaches the caller.
			try
			{
				// read devices
				wBuff = new short[RecordCount];
				// One scratch buffer is passed by ref for every device, and only its element 0 is
				// copied out.
				short[] wBuffWk = null;
				// Reads exactly RecordCount (5) names; if m_sDevices has fewer, m_sDevices[i]
				// throws IndexOutOfRangeException.
				for(int i=0; i < RecordCount; i++)
				{
					ProEasy.ReadDevice16(m_sNodeName, m_sDevices[i], ref wBuffWk, (short)1);
					wBuff[i] = wBuffWk[0];
				}
			}
			finally
			{
				m_fExecutingRead = false;
			}
		}


		/// <summary>
		/// calls when this form is closing
		/// </summary>
		/// <param name="sender">event source</param>
		/// <param name="e">arg event</param>
		private void MonitorDlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// stop cyclic timers
			tmCycleRead.Stop();
			// The timers stop first so that no tick starts a read while the notify and cache are
			// being removed.
			tmUpdateCheck.Stop();

			// remove notify
			ProEasy.PS_KillNotifyFromCache(m_hNotifyID);

			// stop and destroy cache
			ProEasy.PS_StopCache(m_sCacheName);
			// The cache is stopped and then destroyed, reversing the create and start in Load;
			// e.Cancel is never set, so the form always closes.
			ProEasy.PS_DestroyCache(m_sCacheName);
		}
	}
}
