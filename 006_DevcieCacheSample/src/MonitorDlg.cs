/*
 * Shows five device values from a ProEasy node, refreshed in three columns by three routes: a 1000
 * ms timer that always reads, a 333 ms timer that reads only when the cache's update counter
 * changes, and a window message the cache posts to this form. The three-argument constructor
 * stores the node, devices and polling time, and Load then builds a named cache from them, starts
 * both timers, registers the message and starts the cache. All three routes funnel into
 * ExecuteReadDevice, which fills a short buffer that each route copies into its own column of text
 * boxes. Each route then bumps a counter box. Closing undoes the setup in reverse. Boolean flags
 * stop any route, and the shared read, from being entered again while it is already running.
 */
using System;
using System.Windows.Forms;
using ProEasyDotNet;

namespace DevcieCacheSample
{
    public class MonitorDlg : System.Windows.Forms.Form
    {

        #region NameInterface
        private System.Windows.Forms.TextBox _txtCounterUpdateValue1;

        internal virtual System.Windows.Forms.TextBox txtCounterUpdateValue1
        {
            get
            {
                return _txtCounterUpdateValue1;
            }
            set
            {
                if (_txtCounterUpdateValue1 != null)
                {
                }
                _txtCounterUpdateValue1 = value;
                if (_txtCounterUpdateValue1 != null)
                {
                }
            }
        }

        private System.Windows.Forms.TextBox _txtCounterOfCycleRead;

        internal virtual System.Windows.Forms.TextBox txtCounterOfCycleRead
        {
            get
            {
                return _txtCounterOfCycleRead;
            }
            set
            {
                if (_txtCounterOfCycleRead != null)
                {
                }
                _txtCounterOfCycleRead = value;
                if (_txtCounterOfCycleRead != null)
                {
                }
            }
        }

        private System.Windows.Forms.TextBox _txtCounterUpdateValue5;

        internal virtual System.Windows.Forms.TextBox txtCounterUpdateValue5
        {
            get
            {
                return _txtCounterUpdateValue5;
            }
            set
            {
                if (_txtCounterUpdateValue5 != null)
                {
                }
                _txtCounterUpdateValue5 = value;
                if (_txtCounterUpdateValue5 != null)
                {
                }
            }
        }

        private System.Windows.Forms.TextBox _txtConstantCycleValue1;

        internal virtual System.Windows.Forms.TextBox txtConstantCycleValue1
        {
            get
            {
                return _txtConstantCycleValue1;
            }
            set
            {
                if (_txtConstantCycleValue1 != null)
                {
                }
                _txtConstantCycleValue1 = value;
                if (_txtConstantCycleValue1 != null)
                {
                }
            }
        }

        private System.Windows.Forms.Label _lblDevice5;

        internal virtual System.Windows.Forms.Label lblDevice5
        {
            get
            {
                return _lblDevice5;
            }
            set
            {
                if (_lblDevice5 != null)
                {
                }
                _lblDevice5 = value;
                if (_lblDevice5 != null)
                {
                }
            }
        }

        private System.Windows.Forms.Label _lblDevice4;

        internal virtual System.Windows.Forms.Label lblDevice4
        {
            get
            {
                return _lblDevice4;
            }
            set
            {
                if (_lblDevice4 != null)
                {
                }
                _lblDevice4 = value;
                if (_lblDevice4 != null)
                {
                }
            }
        }

        private System.Windows.Forms.Label _lblDevice3;

        internal virtual System.Windows.Forms.Label lblDevice3
        {
            get
            {
                return _lblDevice3;
            }
            set
            {
                if (_lblDevice3 != null)
                {
                }
                _lblDevice3 = value;
                if (_lblDevice3 != null)
                {
                }
            }
        }

        private System.Windows.Forms.Timer _tmUpdateCheck;

        /// <summary>
        /// The setter moves the Tick handler from the old timer to the new one. Assigning the timer
        /// in InitializeComponent is therefore what wires tmUpdateCheck_Tick, and assigning another
        /// timer never leaves two subscriptions behind.
        /// </summary>
        private System.Windows.Forms.Timer tmUpdateCheck
        {
            get
            {
                return _tmUpdateCheck;
            }
            set
            {
                if (_tmUpdateCheck != null)
                {
                    _tmUpdateCheck.Tick -= tmUpdateCheck_Tick;
                }
                _tmUpdateCheck = value;
                if (_tmUpdateCheck != null)
                {
                    _tmUpdateCheck.Tick += tmUpdateCheck_Tick;
                }
            }
        }

        private System.Windows.Forms.Label _lblDevice2;

        internal virtual System.Windows.Forms.Label lblDevice2
        {
            get
            {
                return _lblDevice2;
            }
            set
            {
                if (_lblDevice2 != null)
                {
                }
                _lblDevice2 = value;
                if (_lblDevice2 != null)
                {
                }
            }
        }

        private System.Windows.Forms.Timer _tmCycleRead;

        /// <summary>
        /// Same detach-then-attach pattern as tmUpdateCheck, so tmCycleRead_Tick is bound to
        /// whichever timer is currently assigned.
        /// </summary>
        private System.Windows.Forms.Timer tmCycleRead
        {
            get
            {
                return _tmCycleRead;
            }
            set
            {
                if (_tmCycleRead != null)
                {
                    _tmCycleRead.Tick -= tmCycleRead_Tick;
                }
                _tmCycleRead = value;
                if (_tmCycleRead != null)
                {
                    _tmCycleRead.Tick += tmCycleRead_Tick;
                }
            }
        }

        private System.Windows.Forms.Label _lblDevice1;

        internal virtual System.Windows.Forms.Label lblDevice1
        {
            get
            {
                return _lblDevice1;
            }
            set
            {
                if (_lblDevice1 != null)
                {
                }
                _lblDevice1 = value;
                if (_lblDevice1 != null)
                {
                }
            }
        }

        private System.Windows.Forms.Label _lblReadCounter;

        internal virtual System.Windows.Forms.Label lblReadCounter
        {
            get
            {
                return _lblReadCounter;
            }
            set
            {
                if (_lblReadCounter != null)
                {
                }
                _lblReadCounter = value;
                if (_lblReadCounter != null)
                {
                }
            }
        }

        private System.Windows.Forms.Label _lblReadType3;

        internal virtual System.Windows.Forms.Label lblReadType3
        {
            get
            {
                return _lblReadType3;
            }
            set
            {
                if (_lblReadType3 != null)
                {
                }
                _lblReadType3 = value;
                if (_lblReadType3 != null)
                {
                }
            }
        }

        private System.Windows.Forms.Label _lblReadType2;

        internal virtual System.Windows.Forms.Label lblReadType2
        {
            get
            {
                return _lblReadType2;
            }
            set
            {
                if (_lblReadType2 != null)
                {
                }
                _lblReadType2 = value;
                if (_lblReadType2 != null)
                {
                }
            }
        }

        private System.Windows.Forms.Label _lblReadType1;

        internal virtual System.Windows.Forms.Label lblReadType1
        {
            get
            {
                return _lblReadType1;
            }
            set
            {
                if (_lblReadType1 != null)
                {
                }
                _lblReadType1 = value;
                if (_lblReadType1 != null)
                {
                }
            }
        }

        private System.Windows.Forms.TextBox _txtConstantCycleValue2;

        internal virtual System.Windows.Forms.TextBox txtConstantCycleValue2
        {
            get
            {
                return _txtConstantCycleValue2;
            }
            set
            {
                if (_txtConstantCycleValue2 != null)
                {
                }
                _txtConstantCycleValue2 = value;
                if (_txtConstantCycleValue2 != null)
                {
                }
            }
        }

        private System.Windows.Forms.TextBox _txtReceiveNotifyValue5;

        internal virtual System.Windows.Forms.TextBox txtReceiveNotifyValue5
        {
            get
            {
                return _txtReceiveNotifyValue5;
            }
            set
            {
                if (_txtReceiveNotifyValue5 != null)
                {
                }
                _txtReceiveNotifyValue5 = value;
                if (_txtReceiveNotifyValue5 != null)
                {
                }
            }
        }

        private System.Windows.Forms.TextBox _txtReceiveNotifyValue4;

        internal virtual System.Windows.Forms.TextBox txtReceiveNotifyValue4
        {
            get
            {
                return _txtReceiveNotifyValue4;
            }
            set
            {
                if (_txtReceiveNotifyValue4 != null)
                {
                }
                _txtReceiveNotifyValue4 = value;
                if (_txtReceiveNotifyValue4 != null)
                {
                }
            }
        }

        private System.Windows.Forms.TextBox _txtConstantCycleValue4;

        internal virtual System.Windows.Forms.TextBox txtConstantCycleValue4
        {
            get
            {
                return _txtConstantCycleValue4;
            }
            set
            {
                if (_txtConstantCycleValue4 != null)
                {
                }
                _txtConstantCycleValue4 = value;
                if (_txtConstantCycleValue4 != null)
                {
                }
            }
        }

        private System.Windows.Forms.TextBox _txtReceiveNotifyValue3;

        internal virtual System.Windows.Forms.TextBox txtReceiveNotifyValue3
        {
            get
            {
                return _txtReceiveNotifyValue3;
            }
            set
            {
                if (_txtReceiveNotifyValue3 != null)
                {
                }
                _txtReceiveNotifyValue3 = value;
                if (_txtReceiveNotifyValue3 != null)
                {
                }
            }
        }

        private System.Windows.Forms.TextBox _txtReceiveNotifyValue2;

        internal virtual System.Windows.Forms.TextBox txtReceiveNotifyValue2
        {
            get
            {
                return _txtReceiveNotifyValue2;
            }
            set
            {
                if (_txtReceiveNotifyValue2 != null)
                {
                }
                _txtReceiveNotifyValue2 = value;
                if (_txtReceiveNotifyValue2 != null)
                {
                }
            }
        }

        private System.Windows.Forms.TextBox _txtReceiveNotifyValue1;

        internal virtual System.Windows.Forms.TextBox txtReceiveNotifyValue1
        {
            get
            {
                return _txtReceiveNotifyValue1;
            }
            set
            {
                if (_txtReceiveNotifyValue1 != null)
                {
                }
                _txtReceiveNotifyValue1 = value;
                if (_txtReceiveNotifyValue1 != null)
                {
                }
            }
        }

        private System.Windows.Forms.TextBox _txtConstantCycleValue3;

        internal virtual System.Windows.Forms.TextBox txtConstantCycleValue3
        {
            get
            {
                return _txtConstantCycleValue3;
            }
            set
            {
                if (_txtConstantCycleValue3 != null)
                {
                }
                _txtConstantCycleValue3 = value;
                if (_txtConstantCycleValue3 != null)
                {
                }
            }
        }

        private System.Windows.Forms.TextBox _txtCounterOfCounterUpdate;

        internal virtual System.Windows.Forms.TextBox txtCounterOfCounterUpdate
        {
            get
            {
                return _txtCounterOfCounterUpdate;
            }
            set
            {
                if (_txtCounterOfCounterUpdate != null)
                {
                }
                _txtCounterOfCounterUpdate = value;
                if (_txtCounterOfCounterUpdate != null)
                {
                }
            }
        }

        private System.Windows.Forms.TextBox _txtCounterUpdateValue3;

        internal virtual System.Windows.Forms.TextBox txtCounterUpdateValue3
        {
            get
            {
                return _txtCounterUpdateValue3;
            }
            set
            {
                if (_txtCounterUpdateValue3 != null)
                {
                }
                _txtCounterUpdateValue3 = value;
                if (_txtCounterUpdateValue3 != null)
                {
                }
            }
        }

        private System.Windows.Forms.TextBox _txtConstantCycleValue5;

        internal virtual System.Windows.Forms.TextBox txtConstantCycleValue5
        {
            get
            {
                return _txtConstantCycleValue5;
            }
            set
            {
                if (_txtConstantCycleValue5 != null)
                {
                }
                _txtConstantCycleValue5 = value;
                if (_txtConstantCycleValue5 != null)
                {
                }
            }
        }

        private System.Windows.Forms.TextBox _txtCouterOfReceiveNotify;

        internal virtual System.Windows.Forms.TextBox txtCouterOfReceiveNotify
        {
            get
            {
                return _txtCouterOfReceiveNotify;
            }
            set
            {
                if (_txtCouterOfReceiveNotify != null)
                {
                }
                _txtCouterOfReceiveNotify = value;
                if (_txtCouterOfReceiveNotify != null)
                {
                }
            }
        }

        private System.Windows.Forms.TextBox _txtCounterUpdateValue2;

        internal virtual System.Windows.Forms.TextBox txtCounterUpdateValue2
        {
            get
            {
                return _txtCounterUpdateValue2;
            }
            set
            {
                if (_txtCounterUpdateValue2 != null)
                {
                }
                _txtCounterUpdateValue2 = value;
                if (_txtCounterUpdateValue2 != null)
                {
                }
            }
        }

        private System.Windows.Forms.TextBox _txtCounterUpdateValue4;

        internal virtual System.Windows.Forms.TextBox txtCounterUpdateValue4
        {
            get
            {
                return _txtCounterUpdateValue4;
            }
            set
            {
                if (_txtCounterUpdateValue4 != null)
                {
                }
                _txtCounterUpdateValue4 = value;
                if (_txtCounterUpdateValue4 != null)
                {
                }
            }
        }
        #endregion

        private const int RecordCount = 5;
        private System.ComponentModel.IContainer components;
        private System.ComponentModel.IContainer component;
        /// <summary>
        /// Every ProEasy cache call in this form uses this one name: create, entry, notify, start,
        /// update counter, stop and destroy. Changing it in one place keeps them all pointing at
        /// the same cache.
        /// </summary>
        private const string m_sCacheName = "Cache1";

        /// <summary>
        /// Polling time handed to PS_CreateCache in Load. It must be set before the form loads,
        /// which the three-argument constructor does.
        /// </summary>
        public int m_dwPollingTime;
        /// <summary>
        /// Node name used both when registering cache records and in every ReadDevice16 call.
        /// </summary>
        public string m_sNodeName;
        /// <summary>
        /// Device names registered with the cache and read by index. ExecuteReadDevice reads
        /// indexes 0 through 4, so the array needs at least five entries or GetValue throws. A null
        /// array makes the foreach in Load throw.
        /// </summary>
        public string[] m_sDevices;

        /// <summary>
        /// Message number passed to PS_SetNotifyFromCache and matched in WndProc. Both places read
        /// this field, so they always agree.
        /// </summary>
        private int m_meeesge;
        /// <summary>
        /// Filled by PS_SetNotifyFromCache through its ref argument. It is later needed to accept
        /// further notifications and to cancel them on close.
        /// </summary>
        private IntPtr m_hNotifyID;
        /// <summary>
        /// Cache update counter seen at the last refresh of the counter-update column. Because it
        /// starts at 0, that column stays blank until the cache reports a nonzero count.
        /// </summary>
        private int m_nLastUpdate;
        /// <summary>
        /// Set while OnTimerCycleRead runs, so a tick arriving during that work is skipped rather
        /// than nested.
        /// </summary>
        private bool m_fExecutingConstCycle;
        /// <summary>
        /// Guards OnTimerUpdateCheck the same way for the 333 ms timer.
        /// </summary>
        private bool m_fExecutingUpdateCheck;
        /// <summary>
        /// Guards OnReceiveNotify against nested cache messages dispatched while it is still
        /// running.
        /// </summary>
        private bool m_fExecutingReceiveNotify;
        /// <summary>
        /// Shared by all three routes. It marks that ExecuteReadDevice is mid-loop, so a second
        /// caller returns at once without reading.
        /// </summary>
        private bool m_fExecutingRead;

        /// <summary>
        /// Load and Closing are subscribed here, so any construction path gets cache setup and
        /// teardown. InitializeComponent runs last, after the fields hold their starting values.
        /// </summary>
        public MonitorDlg()
        {
            this.Closing += this.MonitorDlg_Closing;
            this.Load += this.MonitorDlg_Load;
            this.m_meeesge = 32769;
            this.m_hNotifyID = IntPtr.Zero;
            this.m_nLastUpdate = 0;
            this.m_fExecutingConstCycle = false;
            this.m_fExecutingUpdateCheck = false;
            this.m_fExecutingReceiveNotify = false;
            this.m_fExecutingRead = false;
            this.InitializeComponent();
        }

        /// <summary>
        /// components owns the two timers, which are created with it as their container. Disposing
        /// it therefore also disposes the timers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three columns of text boxes at x 88, 192 and 296 (direct read, counter update,
        /// notify), with device rows 26 pixels apart from y 87 to 191. The three counter boxes
        /// start at "0" because the refresh methods parse them with int.Parse; any other starting
        /// text would throw. The timer intervals, 1000 and 333 ms, set how often each polling route
        /// fires.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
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
            //txtCounterOfCycleRead
            //
            this.txtCounterOfCycleRead.Location = new System.Drawing.Point(88, 43);
            this.txtCounterOfCycleRead.Name = "txtCounterOfCycleRead";
            this.txtCounterOfCycleRead.Size = new System.Drawing.Size(80, 20);
            this.txtCounterOfCycleRead.TabIndex = 0;
            this.txtCounterOfCycleRead.Text = "0";
            //
            //txtConstantCycleValue1
            //
            this.txtConstantCycleValue1.Location = new System.Drawing.Point(88, 87);
            this.txtConstantCycleValue1.Name = "txtConstantCycleValue1";
            this.txtConstantCycleValue1.Size = new System.Drawing.Size(80, 20);
            this.txtConstantCycleValue1.TabIndex = 0;
            this.txtConstantCycleValue1.Text = "";
            //
            //txtConstantCycleValue2
            //
            this.txtConstantCycleValue2.Location = new System.Drawing.Point(88, 113);
            this.txtConstantCycleValue2.Name = "txtConstantCycleValue2";
            this.txtConstantCycleValue2.Size = new System.Drawing.Size(80, 20);
            this.txtConstantCycleValue2.TabIndex = 0;
            this.txtConstantCycleValue2.Text = "";
            //
            //txtConstantCycleValue3
            //
            this.txtConstantCycleValue3.Location = new System.Drawing.Point(88, 139);
            this.txtConstantCycleValue3.Name = "txtConstantCycleValue3";
            this.txtConstantCycleValue3.Size = new System.Drawing.Size(80, 20);
            this.txtConstantCycleValue3.TabIndex = 0;
            this.txtConstantCycleValue3.Text = "";
            //
            //txtConstantCycleValue4
            //
            this.txtConstantCycleValue4.Location = new System.Drawing.Point(88, 165);
            this.txtConstantCycleValue4.Name = "txtConstantCycleValue4";
            this.txtConstantCycleValue4.Size = new System.Drawing.Size(80, 20);
            this.txtConstantCycleValue4.TabIndex = 0;
            this.txtConstantCycleValue4.Text = "";
            //
            //txtConstantCycleValue5
            //
            this.txtConstantCycleValue5.Location = new System.Drawing.Point(88, 191);
            this.txtConstantCycleValue5.Name = "txtConstantCycleValue5";
            this.txtConstantCycleValue5.Size = new System.Drawing.Size(80, 20);
            this.txtConstantCycleValue5.TabIndex = 0;
            this.txtConstantCycleValue5.Text = "";
            //
            //txtCounterUpdateValue2
            //
            this.txtCounterUpdateValue2.Location = new System.Drawing.Point(192, 113);
            this.txtCounterUpdateValue2.Name = "txtCounterUpdateValue2";
            this.txtCounterUpdateValue2.Size = new System.Drawing.Size(80, 20);
            this.txtCounterUpdateValue2.TabIndex = 0;
            this.txtCounterUpdateValue2.Text = "";
            //
            //txtCounterUpdateValue5
            //
            this.txtCounterUpdateValue5.Location = new System.Drawing.Point(192, 191);
            this.txtCounterUpdateValue5.Name = "txtCounterUpdateValue5";
            this.txtCounterUpdateValue5.Size = new System.Drawing.Size(80, 20);
            this.txtCounterUpdateValue5.TabIndex = 0;
            this.txtCounterUpdateValue5.Text = "";
            //
            //txtCounterUpdateValue4
            //
            this.txtCounterUpdateValue4.Location = new System.Drawing.Point(192, 165);
            this.txtCounterUpdateValue4.Name = "txtCounterUpdateValue4";
            this.txtCounterUpdateValue4.Size = new System.Drawing.Size(80, 20);
            this.txtCounterUpdateValue4.TabIndex = 0;
            this.txtCounterUpdateValue4.Text = "";
            this.txtCounterUpdateValue1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            //
            //txtCounterUpdateValue1
            //
            this.txtCounterUpdateValue1.Location = new System.Drawing.Point(192, 87);
            this.txtCounterUpdateValue1.Name = "txtCounterUpdateValue1";
            this.txtCounterUpdateValue1.Size = new System.Drawing.Size(80, 20);
            this.txtCounterUpdateValue1.TabIndex = 0;
            this.txtCounterUpdateValue1.Text = "";
            //
            //txtCounterOfCounterUpdate
            //
            this.txtCounterOfCounterUpdate.Location = new System.Drawing.Point(192, 43);
            this.txtCounterOfCounterUpdate.Name = "txtCounterOfCounterUpdate";
            this.txtCounterOfCounterUpdate.Size = new System.Drawing.Size(80, 20);
            this.txtCounterOfCounterUpdate.TabIndex = 0;
            this.txtCounterOfCounterUpdate.Text = "0";
            //
            //txtCounterUpdateValue3
            //
            this.txtCounterUpdateValue3.Location = new System.Drawing.Point(192, 139);
            this.txtCounterUpdateValue3.Name = "txtCounterUpdateValue3";
            this.txtCounterUpdateValue3.Size = new System.Drawing.Size(80, 20);
            this.txtCounterUpdateValue3.TabIndex = 0;
            this.txtCounterUpdateValue3.Text = "";
            //
            //txtReceiveNotifyValue3
            //
            this.txtReceiveNotifyValue3.Location = new System.Drawing.Point(296, 139);
            this.txtReceiveNotifyValue3.Name = "txtReceiveNotifyValue3";
            this.txtReceiveNotifyValue3.Size = new System.Drawing.Size(80, 20);
            this.txtReceiveNotifyValue3.TabIndex = 0;
            this.txtReceiveNotifyValue3.Text = "";
            //
            //txtCouterOfReceiveNotify
            //
            this.txtCouterOfReceiveNotify.Location = new System.Drawing.Point(296, 43);
            this.txtCouterOfReceiveNotify.Name = "txtCouterOfReceiveNotify";
            this.txtCouterOfReceiveNotify.Size = new System.Drawing.Size(80, 20);
            this.txtCouterOfReceiveNotify.TabIndex = 0;
            this.txtCouterOfReceiveNotify.Text = "0";
            //
            //txtReceiveNotifyValue1
            //
            this.txtReceiveNotifyValue1.Location = new System.Drawing.Point(296, 87);
            this.txtReceiveNotifyValue1.Name = "txtReceiveNotifyValue1";
            this.txtReceiveNotifyValue1.Size = new System.Drawing.Size(80, 20);
            this.txtReceiveNotifyValue1.TabIndex = 0;
            this.txtReceiveNotifyValue1.Text = "";
            //
            //txtReceiveNotifyValue4
            //
            this.txtReceiveNotifyValue4.Location = new System.Drawing.Point(296, 165);
            this.txtReceiveNotifyValue4.Name = "txtReceiveNotifyValue4";
            this.txtReceiveNotifyValue4.Size = new System.Drawing.Size(80, 20);
            this.txtReceiveNotifyValue4.TabIndex = 0;
            this.txtReceiveNotifyValue4.Text = "";
            //
            //txtReceiveNotifyValue5
            //
            this.txtReceiveNotifyValue5.Location = new System.Drawing.Point(296, 191);
            this.txtReceiveNotifyValue5.Name = "txtReceiveNotifyValue5";
            this.txtReceiveNotifyValue5.Size = new System.Drawing.Size(80, 20);
            this.txtReceiveNotifyValue5.TabIndex = 0;
            this.txtReceiveNotifyValue5.Text = "";
            //
            //txtReceiveNotifyValue2
            //
            this.txtReceiveNotifyValue2.Location = new System.Drawing.Point(296, 113);
            this.txtReceiveNotifyValue2.Name = "txtReceiveNotifyValue2";
            this.txtReceiveNotifyValue2.Size = new System.Drawing.Size(80, 20);
            this.txtReceiveNotifyValue2.TabIndex = 0;
            this.txtReceiveNotifyValue2.Text = "";
            //
            //lblReadType1
            //
            this.lblReadType1.Location = new System.Drawing.Point(88, 9);
            this.lblReadType1.Name = "lblReadType1";
            this.lblReadType1.Size = new System.Drawing.Size(96, 25);
            this.lblReadType1.TabIndex = 1;
            this.lblReadType1.Text = "Constant cycle direct read";
            //
            //lblReadType2
            //
            this.lblReadType2.Location = new System.Drawing.Point(192, 9);
            this.lblReadType2.Name = "lblReadType2";
            this.lblReadType2.Size = new System.Drawing.Size(96, 25);
            this.lblReadType2.TabIndex = 1;
            this.lblReadType2.Text = "Read when counter update";
            //
            //lblReadType3
            //
            this.lblReadType3.Location = new System.Drawing.Point(296, 9);
            this.lblReadType3.Name = "lblReadType3";
            this.lblReadType3.Size = new System.Drawing.Size(112, 25);
            this.lblReadType3.TabIndex = 1;
            this.lblReadType3.Text = "Read when receive notify from cache";
            //
            //lblReadCounter
            //
            this.lblReadCounter.Location = new System.Drawing.Point(8, 43);
            this.lblReadCounter.Name = "lblReadCounter";
            this.lblReadCounter.Size = new System.Drawing.Size(80, 25);
            this.lblReadCounter.TabIndex = 2;
            this.lblReadCounter.Text = "Read Counter";
            this.lblReadCounter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //lblDevice1
            //
            this.lblDevice1.Location = new System.Drawing.Point(16, 87);
            this.lblDevice1.Name = "lblDevice1";
            this.lblDevice1.Size = new System.Drawing.Size(56, 25);
            this.lblDevice1.TabIndex = 2;
            this.lblDevice1.Text = "Device1";
            this.lblDevice1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //lblDevice2
            //
            this.lblDevice2.Location = new System.Drawing.Point(16, 113);
            this.lblDevice2.Name = "lblDevice2";
            this.lblDevice2.Size = new System.Drawing.Size(56, 25);
            this.lblDevice2.TabIndex = 2;
            this.lblDevice2.Text = "Device2";
            this.lblDevice2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //lblDevice3
            //
            this.lblDevice3.Location = new System.Drawing.Point(16, 139);
            this.lblDevice3.Name = "lblDevice3";
            this.lblDevice3.Size = new System.Drawing.Size(56, 25);
            this.lblDevice3.TabIndex = 2;
            this.lblDevice3.Text = "Device3";
            this.lblDevice3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //lblDevice4
            //
            this.lblDevice4.Location = new System.Drawing.Point(16, 165);
            this.lblDevice4.Name = "lblDevice4";
            this.lblDevice4.Size = new System.Drawing.Size(56, 26);
            this.lblDevice4.TabIndex = 2;
            this.lblDevice4.Text = "Device4";
            this.lblDevice4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //lblDevice5
            //
            this.lblDevice5.Location = new System.Drawing.Point(16, 191);
            this.lblDevice5.Name = "lblDevice5";
            this.lblDevice5.Size = new System.Drawing.Size(56, 26);
            this.lblDevice5.TabIndex = 2;
            this.lblDevice5.Text = "Device5";
            this.lblDevice5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //tmCycleRead
            //
            this.tmCycleRead.Interval = 1000;
            //
            //tmUpdateCheck
            //
            this.tmUpdateCheck.Interval = 333;
            //
            //MonitorDlg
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
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent and event wiring first. The stored settings
        /// are only read later, when Load fires as the form is shown.
        /// </summary>
        public MonitorDlg(int dwPollingTime, string sNodeName, string[] sDevices) : this()
        {
            this.m_dwPollingTime = dwPollingTime;
            this.m_sNodeName = sNodeName;
            this.m_sDevices = sDevices;
        }

        /// <summary>
        /// The order matters: the cache must exist before records are entered, and the notify
        /// target must be registered before the cache starts. The timers start in between, so the
        /// first ticks may run before the cache is started.
        /// </summary>
        private void MonitorDlg_Load(object sender, System.EventArgs e)
        {
            int Index;
            // Creates the cache that every later PS_ call refers to by m_sCacheName, passing the
            // caller's polling time.
            ProEasy.PS_CreateCache(m_sCacheName, m_dwPollingTime);
            foreach (string sDevice in m_sDevices)
            {
                // Registers one cache record per device on the configured node, with the two short
                // arguments passed exactly as written.
                ProEasy.PS_EntryCacheRecord(m_sCacheName, m_sNodeName, sDevice, (short)2, (short)1);
            }
            this.tmCycleRead.Start();
            this.tmUpdateCheck.Start();
            // Passing this form's window handle and m_meeesge routes cache notifications to
            // WndProc. The ref argument stores the notify handle in m_hNotifyID.
            Index = ProEasy.PS_SetNotifyFromCache(m_sCacheName, this.Handle, this.m_meeesge, IntPtr.Zero, IntPtr.Zero, ref m_hNotifyID);
            // Starts the cache only after notification is registered.
            Index = ProEasy.PS_StartCache(m_sCacheName);
        }

        /// <summary>
        /// Windows Forms timers tick on the UI thread, so the flag matters only if the read lets
        /// another tick be processed before it returns.
        /// </summary>
        private void tmCycleRead_Tick(object sender, System.EventArgs e)
        {
            if (!m_fExecutingConstCycle)
            {
                m_fExecutingConstCycle = true;
                this.OnTimerCycleRead();
                m_fExecutingConstCycle = false;
            }
        }

        /// <summary>
        /// Polled every 333 ms, three times as often as the direct read. The actual device read
        /// happens only when the counter has moved.
        /// </summary>
        private void tmUpdateCheck_Tick(object sender, System.EventArgs e)
        {
            if (!m_fExecutingUpdateCheck)
            {
                m_fExecutingUpdateCheck = true;
                this.OnTimerUpdateCheck();
                m_fExecutingUpdateCheck = false;
            }
        }

        /// <summary>
        /// Handles only the cache's message and lets everything else fall through to the base
        /// handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == this.m_meeesge)
            {
                // If a refresh is already running this message produces no read, but acceptance
                // below still happens.
                if (!m_fExecutingReceiveNotify)
                {
                    this.m_fExecutingReceiveNotify = true;
                    this.OnReceiveNotify();
                    this.m_fExecutingReceiveNotify = false;
                }
                // Called whether or not a refresh ran, so the cache can deliver its next
                // notification instead of waiting.
                ProEasy.PS_AcceptNextNotifyFromCache(this.m_hNotifyID);
            }
            // The cache message is also passed on, so default processing runs for every message.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Reads all five devices on every tick, whether or not anything changed, and shows them in
        /// the first column.
        /// </summary>
        private void OnTimerCycleRead()
        {
            // Six slots are allocated and only the first five are filled and shown. If
            // ExecuteReadDevice skips the read because another read is running, all five show 0.
            short[] wBuff = new short[6];
            this.ExecuteReadDevice(ref wBuff);
            this.txtConstantCycleValue1.Text = wBuff[0].ToString();
            this.txtConstantCycleValue2.Text = wBuff[1].ToString();
            this.txtConstantCycleValue3.Text = wBuff[2].ToString();
            this.txtConstantCycleValue4.Text = wBuff[3].ToString();
            this.txtConstantCycleValue5.Text = wBuff[4].ToString();
            // Counts refreshes in this column; for example, "41" becomes "42".
            this.txtCounterOfCycleRead.Text = (int.Parse(this.txtCounterOfCycleRead.Text) + 1).ToString();
        }

        /// <summary>
        /// Reads the devices only when the cache's update counter differs from the last value
        /// shown. For example, with m_nLastUpdate 3 and a counter of 5, it reads once and stores 5.
        /// The following ticks do nothing until the counter leaves 5.
        /// </summary>
        private void OnTimerUpdateCheck()
        {
            int nUpdateCount = 0;
            short[] wBuff = new short[6];
            // The counter comes back through the ref argument. Its starting value of 0 is compared
            // if the call leaves it unchanged.
            ProEasy.PS_GetUpdateCounter(m_sCacheName, ref nUpdateCount);
            if (nUpdateCount != this.m_nLastUpdate)
            {
                this.ExecuteReadDevice(ref wBuff);
                this.txtCounterUpdateValue1.Text = wBuff[0].ToString();
                this.txtCounterUpdateValue2.Text = wBuff[1].ToString();
                this.txtCounterUpdateValue3.Text = wBuff[2].ToString();
                this.txtCounterUpdateValue4.Text = wBuff[3].ToString();
                this.txtCounterUpdateValue5.Text = wBuff[4].ToString();
                this.txtCounterOfCounterUpdate.Text = (int.Parse(this.txtCounterOfCounterUpdate.Text) + 1).ToString();
                // Stored after the boxes are updated, so the next tick compares against the count
                // that was just displayed.
                this.m_nLastUpdate = nUpdateCount;
            }
        }

        /// <summary>
        /// Runs from WndProc when the cache posts its message. It fills the third column and bumps
        /// its counter.
        /// </summary>
        private void OnReceiveNotify()
        {
            short[] wBuff = new short[6];
            this.ExecuteReadDevice(ref wBuff);
            this.txtReceiveNotifyValue1.Text = wBuff[0].ToString();
            this.txtReceiveNotifyValue2.Text = wBuff[1].ToString();
            this.txtReceiveNotifyValue3.Text = wBuff[2].ToString();
            this.txtReceiveNotifyValue4.Text = wBuff[3].ToString();
            this.txtReceiveNotifyValue5.Text = wBuff[4].ToString();
            this.txtCouterOfReceiveNotify.Text = (int.Parse(this.txtCouterOfReceiveNotify.Text) + 1).ToString();
        }

        /// <summary>
        /// Copies the first value read for each of devices 0 to 4 into wBuff. If a read is already
        /// running it returns at once, leaving wBuff as the caller passed it.
        /// </summary>
        private void ExecuteReadDevice(ref short[] wBuff)
        {
            int Index;
            short[] Buffer = null;
            int iBuffLength;
            if (!m_fExecutingRead)
            {
                m_fExecutingRead = true;
                try
                {
                    for (Index = 0; Index <= 4; Index++)
                    {
                        // ReadDevice16 receives the node, a device name and a count of 1, and
                        // supplies the array through Buffer by ref. Only Buffer[0] is used, and
                        // the returned length is kept but not checked.
                        iBuffLength = ProEasy.ReadDevice16((m_sNodeName), Convert.ToString(this.m_sDevices.GetValue(Index)), ref Buffer, (short)1);
                        // Narrows each read to its first short, so device Index lands in
                        // wBuff[Index].
                        wBuff[Index] = Buffer[0];
                    }
                }
                finally
                {
                    // Clears the flag even when a read throws, so later refreshes are not locked
                    // out.
                    m_fExecutingRead = false;
                }
            }
        }

        /// <summary>
        /// The timers stop first so no tick reads during teardown. The notification is then
        /// cancelled before the cache is stopped and destroyed, reversing the order used in Load.
        /// </summary>
        private void MonitorDlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.tmCycleRead.Stop();
            this.tmUpdateCheck.Stop();
            ProEasy.PS_KillNotifyFromCache(m_hNotifyID);
            ProEasy.PS_StopCache(m_sCacheName);
            ProEasy.PS_DestroyCache(m_sCacheName);
        }

    }
}
