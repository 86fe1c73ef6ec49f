/*
 * Windows Forms window that reads and writes 16-bit device values through the ProEasy library,
 * using node and device names typed into text boxes. Every read and write handler runs the same
 * sequence: copy the names into the shared fields, check them with Check_Param, call the library,
 * and pass the int result to Check_FuncResult, which treats zero as success and otherwise shows a
 * looked-up message. The handler stops at the first failure. The Load button hands a project file
 * path to EasyLoadNetworkProject. The Auto button sets m_fAuto and starts Timer1, and each tick
 * reads the read device, adds one and writes the result to the write device until a failure or
 * Stop clears the flag.
 */
using Microsoft.VisualBasic;
using ProEasyDotNet;

namespace EasySample_VBDotNET
{
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Auto-increment flag. AutoBtn_Click sets it, and StopBtn_Click and any failed step in
		/// Timer1_Tick clear it. Timer1_Tick checks it before doing any work and again before
		/// restarting the timer.
		/// </summary>
		private bool m_fAuto;
		/// <summary>
		/// Scratch copy of the last node name taken from a text box; every handler overwrites it,
		/// and one tick switches it from the read pair to the write pair partway through.
		/// </summary>
		private string m_sNode;
		/// <summary>
		/// Scratch copy of the last device name, overwritten the same way as m_sNode.
		/// </summary>
		private string m_sDevice;
		/// <summary>
		/// Last ProEasy result code; Check_FuncResult treats 0 as success and any other value as an
		/// error.
		/// </summary>
		private int m_iErr;
		/// <summary>
		/// Owns Timer1, because the timer is constructed with this container, so Dispose releases
		/// the timer along with it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Windows Forms and the OpenFileDialog used by LoadBtn_Click need a single-threaded
		/// apartment.
		/// </summary>
		[System.STAThread()]
		public static void Main()
		{
			// Runs the message loop and returns only when the form closes or ExitBtn ends the
			// process.
			System.Windows.Forms.Application.Run(new Form1());
		}
		
		public Form1()
		{
			// Subscribed before InitializeComponent, but Load fires later when the form is first
			// shown, so Timer1 already exists when Form1_Load sets its interval.
			base.Load += new System.EventHandler(Form1_Load);
			
			//この呼出しはデザイナーで必要です。
			InitializeComponent();
		}


		protected override void Dispose(bool disposing)
		{
			// Disposing the container also disposes Timer1.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        //メモ: 以下のプロシージャはデザイナで必要です
        //デザイナを使って変更してください。
        //コード エディタを使用して、変更しないでください。
        private System.Windows.Forms.Timer _Timer1;
		
		/// <summary>
		/// The setter moves the Tick subscription from the old timer to the new one, so only the
		/// current timer drives Timer1_Tick and a replaced timer stops calling it.
		/// </summary>
		internal System.Windows.Forms.Timer Timer1 {
			get { return _Timer1; }
			set {
				if (_Timer1 != null)
					_Timer1.Tick -= Timer1_Tick;
				_Timer1 = value;
				if (_Timer1 != null)
					_Timer1.Tick += Timer1_Tick;
			}
		}
		private System.Windows.Forms.GroupBox _GroupBox1;
		
		/// <summary>
		/// The empty blocks in this setter wire no events; it only stores the field.
		/// </summary>
		internal System.Windows.Forms.GroupBox GroupBox1 {
			get { return _GroupBox1; }
			set {
				if (_GroupBox1 != null) {
				}
				_GroupBox1 = value;
				if (_GroupBox1 != null) {
				}
			}
		}
		private System.Windows.Forms.GroupBox _GroupBox2;
		
		internal System.Windows.Forms.GroupBox GroupBox2 {
			get { return _GroupBox2; }
			set {
				if (_GroupBox2 != null) {
				}
				_GroupBox2 = value;
				if (_GroupBox2 != null) {
				}
			}
		}
		private System.Windows.Forms.GroupBox _GroupBox3;
		
		internal System.Windows.Forms.GroupBox GroupBox3 {
			get { return _GroupBox3; }
			set {
				if (_GroupBox3 != null) {
				}
				_GroupBox3 = value;
				if (_GroupBox3 != null) {
				}
			}
		}
		private System.Windows.Forms.TextBox _ReadNode;
		
		internal System.Windows.Forms.TextBox ReadNode {
			get { return _ReadNode; }
			set {
				if (_ReadNode != null) {
				}
				_ReadNode = value;
				if (_ReadNode != null) {
				}
			}
		}
		private System.Windows.Forms.TextBox _ReadDevice;
		
		internal System.Windows.Forms.TextBox ReadDevice {
			get { return _ReadDevice; }
			set {
				if (_ReadDevice != null) {
				}
				_ReadDevice = value;
				if (_ReadDevice != null) {
				}
			}
		}
		private System.Windows.Forms.TextBox _WriteNode;
		
		internal System.Windows.Forms.TextBox WriteNode {
			get { return _WriteNode; }
			set {
				if (_WriteNode != null) {
				}
				_WriteNode = value;
				if (_WriteNode != null) {
				}
			}
		}
		private System.Windows.Forms.TextBox _WriteDevice;
		
		internal System.Windows.Forms.TextBox WriteDevice {
			get { return _WriteDevice; }
			set {
				if (_WriteDevice != null) {
				}
				_WriteDevice = value;
				if (_WriteDevice != null) {
				}
			}
		}
		private System.Windows.Forms.TextBox _NetWorkProject;
		
		internal System.Windows.Forms.TextBox NetWorkProject {
			get { return _NetWorkProject; }
			set {
				if (_NetWorkProject != null) {
				}
				_NetWorkProject = value;
				if (_NetWorkProject != null) {
				}
			}
		}
		private System.Windows.Forms.TextBox _WriteData;
		
		internal System.Windows.Forms.TextBox WriteData {
			get { return _WriteData; }
			set {
				if (_WriteData != null) {
				}
				_WriteData = value;
				if (_WriteData != null) {
				}
			}
		}
		private System.Windows.Forms.Button _AutoBtn;
		
		/// <summary>
		/// The setter rewires Click the same way as Timer1 does with Tick, so assigning a new
		/// button in InitializeComponent hooks up AutoBtn_Click.
		/// </summary>
		internal System.Windows.Forms.Button AutoBtn {
			get { return _AutoBtn; }
			set {
				if (_AutoBtn != null) {
					_AutoBtn.Click -= AutoBtn_Click;
				}
				_AutoBtn = value;
				if (_AutoBtn != null) {
					_AutoBtn.Click += AutoBtn_Click;
				}
			}
		}
		private System.Windows.Forms.Button _StopBtn;
		
		internal System.Windows.Forms.Button StopBtn {
			get { return _StopBtn; }
			set {
				if (_StopBtn != null) {
					_StopBtn.Click -= StopBtn_Click;
				}
				_StopBtn = value;
				if (_StopBtn != null) {
					_StopBtn.Click += StopBtn_Click;
				}
			}
		}
		private System.Windows.Forms.Button _ExitBtn;
		
		internal System.Windows.Forms.Button ExitBtn {
			get { return _ExitBtn; }
			set {
				if (_ExitBtn != null) {
					_ExitBtn.Click -= ExitBtn_Click;
				}
				_ExitBtn = value;
				if (_ExitBtn != null) {
					_ExitBtn.Click += ExitBtn_Click;
				}
			}
		}
		private System.Windows.Forms.Label _Label1;
		
		internal System.Windows.Forms.Label Label1 {
			get { return _Label1; }
			set {
				if (_Label1 != null) {
				}
				_Label1 = value;
				if (_Label1 != null) {
				}
			}
		}
		private System.Windows.Forms.Label _Label2;
		
		internal System.Windows.Forms.Label Label2 {
			get { return _Label2; }
			set {
				if (_Label2 != null) {
				}
				_Label2 = value;
				if (_Label2 != null) {
				}
			}
		}
		private System.Windows.Forms.Label _Label3;
		
		internal System.Windows.Forms.Label Label3 {
			get { return _Label3; }
			set {
				if (_Label3 != null) {
				}
				_Label3 = value;
				if (_Label3 != null) {
				}
			}
		}
		private System.Windows.Forms.Label _Label4;
		
		internal System.Windows.Forms.Label Label4 {
			get { return _Label4; }
			set {
				if (_Label4 != null) {
				}
				_Label4 = value;
				if (_Label4 != null) {
				}
			}
		}
		private System.Windows.Forms.Button _LoadBtn;
		
		internal System.Windows.Forms.Button LoadBtn {
			get { return _LoadBtn; }
			set {
				if (_LoadBtn != null) {
					_LoadBtn.Click -= LoadBtn_Click;
				}
				_LoadBtn = value;
				if (_LoadBtn != null) {
					_LoadBtn.Click += LoadBtn_Click;
				}
			}
		}
		private System.Windows.Forms.TextBox _ReadAnswer;
		
		internal System.Windows.Forms.TextBox ReadAnswer {
			get { return _ReadAnswer; }
			set {
				if (_ReadAnswer != null) {
				}
				_ReadAnswer = value;
				if (_ReadAnswer != null) {
				}
			}
		}
		private System.Windows.Forms.Button _Read_Variant;
		
		internal System.Windows.Forms.Button Read_Variant {
			get { return _Read_Variant; }
			set {
				if (_Read_Variant != null) {
					_Read_Variant.Click -= Read_Variant_Click;
				}
				_Read_Variant = value;
				if (_Read_Variant != null) {
					_Read_Variant.Click += Read_Variant_Click;
				}
			}
		}
		private System.Windows.Forms.Button _Write_Variant;
		
		internal System.Windows.Forms.Button Write_Variant {
			get { return _Write_Variant; }
			set {
				if (_Write_Variant != null) {
					// Write_Variant is wired to the handler named Write_Vriant_Click.
					_Write_Variant.Click -= Write_Vriant_Click;
				}
				_Write_Variant = value;
				if (_Write_Variant != null) {
					_Write_Variant.Click += Write_Vriant_Click;
				}
			}
		}
		private System.Windows.Forms.Button _Read_16;
		
		internal System.Windows.Forms.Button Read_16 {
			get { return _Read_16; }
			set {
				if (_Read_16 != null) {
					_Read_16.Click -= Read_16_Click;
				}
				_Read_16 = value;
				if (_Read_16 != null) {
					_Read_16.Click += Read_16_Click;
				}
			}
		}
		private System.Windows.Forms.Button _Write16;
		
		internal System.Windows.Forms.Button Write16 {
			get { return _Write16; }
			set {
				if (_Write16 != null) {
					_Write16.Click -= Write16_Click;
				}
				_Write16 = value;
				if (_Write16 != null) {
					_Write16.Click += Write16_Click;
				}
			}
		}
		/// <summary>
		/// Constructs every control and assigns each through its property, which wires the Click
		/// and Tick handlers. It then nests the read, write and project controls in the three group
		/// boxes. Layout stays suspended until all positions are set.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Timer1 = new System.Windows.Forms.Timer(this.components);
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.ReadAnswer = new System.Windows.Forms.TextBox();
			this.Read_Variant = new System.Windows.Forms.Button();
			this.ReadDevice = new System.Windows.Forms.TextBox();
			this.ReadNode = new System.Windows.Forms.TextBox();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.WriteDevice = new System.Windows.Forms.TextBox();
			this.WriteNode = new System.Windows.Forms.TextBox();
			this.Write_Variant = new System.Windows.Forms.Button();
			this.WriteData = new System.Windows.Forms.TextBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.GroupBox3 = new System.Windows.Forms.GroupBox();
			this.NetWorkProject = new System.Windows.Forms.TextBox();
			this.LoadBtn = new System.Windows.Forms.Button();
			this.AutoBtn = new System.Windows.Forms.Button();
			this.StopBtn = new System.Windows.Forms.Button();
			this.ExitBtn = new System.Windows.Forms.Button();
			this.Read_16 = new System.Windows.Forms.Button();
			this.Write16 = new System.Windows.Forms.Button();
			this.GroupBox1.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.GroupBox3.SuspendLayout();
			this.SuspendLayout();
			//
			//Timer1
			//
			//
			//GroupBox1
			//
			this.GroupBox1.Controls.Add(this.Read_16);
			this.GroupBox1.Controls.Add(this.Label2);
			this.GroupBox1.Controls.Add(this.Label1);
			this.GroupBox1.Controls.Add(this.ReadAnswer);
			this.GroupBox1.Controls.Add(this.Read_Variant);
			this.GroupBox1.Controls.Add(this.ReadDevice);
			this.GroupBox1.Controls.Add(this.ReadNode);
			this.GroupBox1.Location = new System.Drawing.Point(8, 16);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(536, 72);
			this.GroupBox1.TabIndex = 0;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Read Device";
			//
			//Label2
			//
			this.Label2.Location = new System.Drawing.Point(152, 24);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(112, 16);
			this.Label2.TabIndex = 5;
			this.Label2.Text = "Device Name";
			//
			//Label1
			//
			this.Label1.Location = new System.Drawing.Point(24, 24);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(112, 16);
			this.Label1.TabIndex = 4;
			this.Label1.Text = "Node Name";
			//
			//ReadAnswer
			//
			this.ReadAnswer.Location = new System.Drawing.Point(416, 40);
			this.ReadAnswer.Name = "ReadAnswer";
			this.ReadAnswer.ReadOnly = true;
			this.ReadAnswer.Size = new System.Drawing.Size(112, 19);
			this.ReadAnswer.TabIndex = 3;
			this.ReadAnswer.Text = "";
			//
			//Read_Variant
			//
			this.Read_Variant.Location = new System.Drawing.Point(272, 40);
			this.Read_Variant.Name = "Read_Variant";
			this.Read_Variant.Size = new System.Drawing.Size(128, 24);
			this.Read_Variant.TabIndex = 2;
			this.Read_Variant.Text = "ReadDeviceVariant =>";
			//
			//ReadDevice
			//
			this.ReadDevice.Location = new System.Drawing.Point(152, 40);
			this.ReadDevice.Name = "ReadDevice";
			this.ReadDevice.Size = new System.Drawing.Size(112, 19);
			this.ReadDevice.TabIndex = 1;
			this.ReadDevice.Text = "";
			//
			//ReadNode
			//
			this.ReadNode.Location = new System.Drawing.Point(24, 40);
			this.ReadNode.Name = "ReadNode";
			this.ReadNode.Size = new System.Drawing.Size(112, 19);
			this.ReadNode.TabIndex = 0;
			this.ReadNode.Text = "";
			//
			//GroupBox2
			//
			this.GroupBox2.Controls.Add(this.Write16);
			this.GroupBox2.Controls.Add(this.WriteDevice);
			this.GroupBox2.Controls.Add(this.WriteNode);
			this.GroupBox2.Controls.Add(this.Write_Variant);
			this.GroupBox2.Controls.Add(this.WriteData);
			this.GroupBox2.Controls.Add(this.Label3);
			this.GroupBox2.Controls.Add(this.Label4);
			this.GroupBox2.Location = new System.Drawing.Point(8, 104);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(536, 72);
			this.GroupBox2.TabIndex = 1;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Write Device";
			//
			//WriteDevice
			//
			this.WriteDevice.Location = new System.Drawing.Point(152, 40);
			this.WriteDevice.Name = "WriteDevice";
			this.WriteDevice.Size = new System.Drawing.Size(112, 19);
			this.WriteDevice.TabIndex = 3;
			this.WriteDevice.Text = "";
			//
			//WriteNode
			//
			this.WriteNode.Location = new System.Drawing.Point(24, 40);
			this.WriteNode.Name = "WriteNode";
			this.WriteNode.Size = new System.Drawing.Size(112, 19);
			this.WriteNode.TabIndex = 2;
			this.WriteNode.Text = "";
			//
			//Write_Variant
			//
			this.Write_Variant.Location = new System.Drawing.Point(272, 40);
			this.Write_Variant.Name = "Write_Variant";
			this.Write_Variant.Size = new System.Drawing.Size(128, 24);
			this.Write_Variant.TabIndex = 3;
			this.Write_Variant.Text = "<= WriteDeviceVariant";
			//
			//WriteData
			//
			this.WriteData.Location = new System.Drawing.Point(416, 40);
			this.WriteData.Name = "WriteData";
			this.WriteData.Size = new System.Drawing.Size(112, 19);
			this.WriteData.TabIndex = 4;
			this.WriteData.Text = "";
			//
			//Label3
			//
			this.Label3.Location = new System.Drawing.Point(24, 24);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(112, 16);
			this.Label3.TabIndex = 6;
			this.Label3.Text = "Node Name";
			//
			//Label4
			//
			this.Label4.Location = new System.Drawing.Point(152, 24);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(112, 16);
			this.Label4.TabIndex = 6;
			this.Label4.Text = "Device Name";
			//
			//GroupBox3
			//
			this.GroupBox3.Controls.Add(this.NetWorkProject);
			this.GroupBox3.Controls.Add(this.LoadBtn);
			this.GroupBox3.Location = new System.Drawing.Point(8, 192);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new System.Drawing.Size(536, 56);
			this.GroupBox3.TabIndex = 2;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Text = "Network Project";
			//
			//NetWorkProject
			//
			this.NetWorkProject.AllowDrop = true;
			this.NetWorkProject.Location = new System.Drawing.Point(24, 24);
			this.NetWorkProject.Name = "NetWorkProject";
			this.NetWorkProject.Size = new System.Drawing.Size(408, 19);
			this.NetWorkProject.TabIndex = 4;
			this.NetWorkProject.Text = "";
			//
			//LoadBtn
			//
			this.LoadBtn.Location = new System.Drawing.Point(448, 16);
			this.LoadBtn.Name = "LoadBtn";
			this.LoadBtn.Size = new System.Drawing.Size(72, 24);
			this.LoadBtn.TabIndex = 7;
			this.LoadBtn.Text = "Load";
			//
			//AutoBtn
			//
			this.AutoBtn.Location = new System.Drawing.Point(8, 264);
			this.AutoBtn.Name = "AutoBtn";
			this.AutoBtn.Size = new System.Drawing.Size(152, 24);
			this.AutoBtn.TabIndex = 3;
			this.AutoBtn.Text = "Auto Increment";
			//
			//StopBtn
			//
			this.StopBtn.Location = new System.Drawing.Point(200, 264);
			this.StopBtn.Name = "StopBtn";
			this.StopBtn.Size = new System.Drawing.Size(152, 24);
			this.StopBtn.TabIndex = 4;
			this.StopBtn.Text = "Stop";
			//
			//ExitBtn
			//
			this.ExitBtn.Location = new System.Drawing.Point(392, 264);
			this.ExitBtn.Name = "ExitBtn";
			this.ExitBtn.Size = new System.Drawing.Size(152, 24);
			this.ExitBtn.TabIndex = 5;
			this.ExitBtn.Text = "Exit";
			//
			//Read_16
			//
			this.Read_16.Location = new System.Drawing.Point(272, 11);
			this.Read_16.Name = "Read_16";
			this.Read_16.Size = new System.Drawing.Size(128, 24);
			this.Read_16.TabIndex = 6;
			this.Read_16.Text = "ReadDevice16       =>";
			//
			//Write16
			//
			this.Write16.Location = new System.Drawing.Point(272, 11);
			this.Write16.Name = "Write16";
			this.Write16.Size = new System.Drawing.Size(128, 24);
			this.Write16.TabIndex = 7;
			this.Write16.Text = "<=       WriteDevice16";
			//
			//Form1
			//
			this.AllowDrop = true;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(552, 303);
			this.Controls.Add(this.ExitBtn);
			this.Controls.Add(this.StopBtn);
			this.Controls.Add(this.AutoBtn);
			this.Controls.Add(this.GroupBox1);
			this.Controls.Add(this.GroupBox2);
			this.Controls.Add(this.GroupBox3);
			this.Name = "Form1";
			this.Text = "EasySampleVBDotNet";
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #region サンプル処理

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <remarks>
        /// </remarks>
        ///-----------------------------------------------------------------------------
        private void Form1_Load(object sender, System.EventArgs e)
		{
            // Auto mode starts off, and each auto cycle fires 500 ms after the timer is started.
            m_fAuto = false;
			Timer1.Interval = 500;
		}

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// ReadDevice16ボタン処理
        /// </summary>
        /// <remarks>
        /// EasyDataモニターネットワーク上のデバイスの16ビット(1ワード)の値を読み出す
        /// </remarks>
        ///-----------------------------------------------------------------------------
        private void Read_16_Click(object sender, System.EventArgs e)
		{
            //取得したい値の入ったデバイスを特定するための、パラメーターを取得
            m_sNode = ReadNode.Text;
			// Both names must be read before Check_Param, which rejects an empty node first and
			// then an empty device.
			m_sDevice = ReadDevice.Text;

			//入力チェック処理
			if (!Check_Param(ref m_sNode, ref m_sDevice))
            {
				return;
			}

            //(ここでエラーが出る場合、EasyOpen/EasyCloseの手順が正しくないか、別プロセスで
            //既にオープンされています）
			//デバイスの値を取得する
			short[] iReadValue = null;
            // Requests one 16-bit value; the array starts as null and is passed by ref so the call
            // supplies the filled array.
            m_iErr = ProEasy.ReadDevice16(m_sNode, m_sDevice, ref iReadValue, 1);

            //記憶した処理結果の内容を調べる　（エラーの場合プロシージャから抜ける)
			if (!Check_FuncResult(m_iErr))
            {
				// On error, ReadAnswer keeps its previous text because the display line is
				// skipped.
				return;
			}
			
			//半角数字で読み出した値を表示する
			ReadAnswer.Text = iReadValue[0].ToString();

			System.Windows.Forms.MessageBox.Show("Read OK!");
		}
		
        ///-----------------------------------------------------------------------------
        /// <summary>
        /// ReadDeviceVariantボタン処理
        /// </summary>
        /// <remarks>
        /// EasyDataモニターネットワーク上のデバイスの値を読み出す
        /// </remarks>
        ///-----------------------------------------------------------------------------
        private void Read_Variant_Click(object sender, System.EventArgs e)
		{
            //取得したい値の入ったデバイスを特定するための、パラメーターを取得
			m_sNode = ReadNode.Text;
			m_sDevice = ReadDevice.Text;

            //入力チェック処理
            if (!Check_Param(ref m_sNode, ref m_sDevice))
            {
				return;
			}

            //アクセスを行う(ここでエラーが出る場合、EasyOpen/EasyCloseの手順が正しくないか、別プロセスで
            //既にオープンされています）
			ProEasy.EasyObject oReadValue = default(ProEasy.EasyObject);
            // The arguments 1 and 2 are passed through as they stand; the result comes back by ref
            // as an EasyObject.
            m_iErr = ProEasy.ReadDeviceVariant(m_sNode, m_sDevice, ref oReadValue, 1, 2);

            //処理結果の内容を調べる　（エラーの場合プロシージャから抜ける)
            if (!Check_FuncResult(m_iErr))
            {
				// After success, the object's array is cast to short[] and element 0 is shown; the
				// cast throws InvalidCastException if the returned array holds another element
				// type.
				return;
			}
			
			//半角数字で読み出した値を取得
			var iReadValue = (short[])(object)oReadValue.GetArray();
			
			//半角数字で読み出した値を表示する
			ReadAnswer.Text = iReadValue[0].ToString();
            
            System.Windows.Forms.MessageBox.Show("Read OK!");
		}
		
        ///-----------------------------------------------------------------------------
        /// <summary>
        /// WriteDevice16　ボタン処理
        /// </summary>
        /// <remarks>
        /// EasyDataモニターネットワーク上のデバイスへ値を書き込む
        /// アクセスする値は１６ビット長
        /// </remarks>
        ///-----------------------------------------------------------------------------
        private void Write16_Click(object sender, System.EventArgs e)
		{
            //Writeを行いたいデバイスを特定するパラメータを取得する
			m_sNode = WriteNode.Text;
			m_sDevice = WriteDevice.Text;
			
			//入力チェック処理
			if (!Check_Param(ref m_sNode, ref m_sDevice))
            {
				return;
			}

			//WriteするデバイスへWriteするデータ(１６ビット）を取得する
            var iWriteValue = new short[2];
			// short.Parse accepts only -32768 to 32767, so "40000", "abc" or an empty box throws,
			// the message box appears and nothing is written. Only element 0 of the two-element
			// array is filled, and the count argument is 1.
			try {
				iWriteValue[0] = short.Parse(WriteData.Text);
			} catch (System.Exception) {
				// Concatenation yields the text "Not 16Bit Value!" in a Visual Basic MsgBox.
				Interaction.MsgBox(@"Not " + 16 + @"Bit Value!");
				return;
			}
			
			//１６ビットのデータサイズをライト(ここでエラーが出る場合、EasyOpen/EasyCloseの手順が正しくないか、
            //別プロセスで既にオープンされています）
			m_iErr = ProEasy.WriteDevice16(m_sNode, m_sDevice, iWriteValue, 1);

			//書き込みの処理結果の内容を調べる　（エラーの場合プロシージャから抜ける)
			if (!Check_FuncResult(m_iErr))
            {
				return;
			}

			System.Windows.Forms.MessageBox.Show("Write OK!");
		}
	
        ///-----------------------------------------------------------------------------
        /// <summary>
        /// WriteDeviceVariantボタン処理
        /// </summary>
        /// <remarks>
        /// EasyDataモニターネットワーク上のデバイスの値を書き込む
        /// このサンプルでは16ビットのみの書き込みとなっている。
        /// </remarks>
        ///-----------------------------------------------------------------------------
        private void Write_Vriant_Click(object sender, System.EventArgs e)
		{
            //Writeを行いたいデバイスを特定するパラメータを取得する
			m_sNode = WriteNode.Text;
			m_sDevice = WriteDevice.Text;

            //入力チェック処理
            if (!Check_Param(ref m_sNode, ref m_sDevice))
            {
				return;
			}
			
			//WriteするデバイスへWriteするデータOBJ（値は１６ビット)を取得する
			short iValue;
            try {
				// The same parse rule as Write16_Click applies: out-of-range or non-numeric text
				// shows the message and returns before any write.
				iValue = short.Parse(WriteData.Text);
			} catch (System.Exception) {
				Interaction.MsgBox(@"Not " + 16 + @"Bit Value!");
				return;
			}
			// The parsed value goes into element 0 of a short array, and SetObject wraps that
			// array into the EasyObject passed to WriteDeviceVariant.
			var oWriteValue = new ProEasy.EasyObject();
            var iWriteValue = new short[2];
			iWriteValue[0] = iValue;
			oWriteValue.SetObject(iWriteValue);
			
			//OBJのデータをライト(ここでエラーが出る場合、EasyOpen/EasyCloseの手順が正しくないか、
            //別プロセスで既にオープンされています）
            m_iErr = ProEasy.WriteDeviceVariant(m_sNode, m_sDevice, oWriteValue, 1, 2);
			
			//処理結果の内容を調べる　（エラーの場合プロシージャから抜ける)
			if (!Check_FuncResult(m_iErr))
            {
				return;
			}
			
			System.Windows.Forms.MessageBox.Show("Write OK!");
		}
		
        ///-----------------------------------------------------------------------------
        /// <summary>
        /// AutoButton　ボタン処理
        /// </summary>
        /// <remarks>
        /// 読み出したデバイスの値に１を加算して書き込む処理を繰り返す。
        /// </remarks>
        ///-----------------------------------------------------------------------------
        private void AutoBtn_Click(object sender, System.EventArgs e)
		{
			//書き込み中の場合なにもしない
			if (m_fAuto == false)
            {
				//書き込みスタート
				m_fAuto = true;

				//タイマーを開始する
                Timer1.Start();
            }
		}
        
        ///-----------------------------------------------------------------------------
        /// <summary>
        /// STOPボタン処理
        /// </summary>
        /// <remarks>
        /// 書き込みを止める
        /// </remarks>
        ///-----------------------------------------------------------------------------
        private void StopBtn_Click(object sender, System.EventArgs e)
		{
			//タイマーを停める
			Timer1.Stop();
			
			//書き込みフラグをクリアして終了
			m_fAuto = false;

		}
		
        ///-----------------------------------------------------------------------------
        /// <summary>
        /// EXITボタン処理
        /// </summary>
        /// <remarks>
        /// プログラム終了
        /// </remarks>
        ///-----------------------------------------------------------------------------
        private void ExitBtn_Click(object sender, System.EventArgs e)
		{
			// Terminates the whole process with exit code 0 directly, instead of closing the form.
			System.Environment.Exit(0);
		}

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// ネットワークプロジェクトファイルを読み込む
        /// </summary>
        /// <remarks>
        /// </remarks>
        ///-----------------------------------------------------------------------------
        private void LoadBtn_Click(object sender, System.EventArgs e)
		{
            //ファイル名が無いときはファイルダイアログを表示してファイル名を取得する
            //しかし上のすべてのフォームが非表示のとき、ファイルダイアログはパレットウィンドウに隠れて
            //表示されてしまうため、注意が必要
			if (NetWorkProject.Text == "") {
				// The dialog appears only when the path box is empty; a typed path is loaded as is
				// without checking that the file exists.
				var oDlg = new System.Windows.Forms.OpenFileDialog();
				oDlg.InitialDirectory = @"C:\";
				oDlg.Filter = "NPX Files (*.npx)|*.npx|All Files (*.*)|*.*";
				// Index 1 selects the first filter pair, *.npx; RestoreDirectory puts the current
				// directory back after the dialog closes.
				oDlg.FilterIndex = 1;
				oDlg.RestoreDirectory = true;
				if (oDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
					NetWorkProject.Text = oDlg.FileName;
				} else {
					// Cancelling the dialog leaves the box empty and skips the load.
					return;
				}
			}

            // Passes the path unchanged; any nonzero result is reported by Check_FuncResult and
            // "Load OK!" is skipped.
            m_iErr = ProEasy.EasyLoadNetworkProject(NetWorkProject.Text);

			//処理結果の内容を調べる
			if (!Check_FuncResult(m_iErr)) {
				return;
			}

			System.Windows.Forms.MessageBox.Show("Load OK!");
		}

        //タイマーインターバルが到達したときに呼び出される
        private void Timer1_Tick(object sender, System.EventArgs e)
		{
            // Preallocated with two elements, but the call can replace it through ref; only
            // element 0 is read and written back.
            short[] iReadValue = new short[2];
			// The timer is stopped first so no further tick arrives while this one runs, including
			// while a modal message box is open. It is restarted only at the very end, after a
			// successful write, so one cycle finishes before the next starts.
			Timer1.Stop();
            // A tick already queued before Stop was clicked does nothing.
            if (m_fAuto == false) return;

            //ReadNode,ReadDeviceボックスの名前(パラメータ)を取得
            m_sNode = ReadNode.Text;
            m_sDevice = ReadDevice.Text;
			
			//必須データが入っているかどうか
			if (Check_Param(ref m_sNode, ref m_sDevice) != true) {
                // Clearing the flag with the timer already stopped ends auto mode; the user must
                // press Auto again.
                m_fAuto = false;
                return;
			}
			
            //リードしたデータを取得する 
            m_iErr = ProEasy.ReadDevice16(m_sNode, m_sDevice, ref iReadValue, 1);

            //リードしたデータのチェック
            if (Check_FuncResult(m_iErr) == false) {
                // A read error shows its message once and stops the cycle instead of repeating it
                // every tick.
                m_fAuto = false;
                return;
			}
				
			//半角文字で値を表示する
            ReadAnswer.Text = iReadValue[0].ToString();
				
			//リードした値を１加算(カウンター的に使う)
            if (iReadValue[0] >= 32767) {
                iReadValue[0] = 0;
			} else {
                iReadValue[0] += 1;
				
			}  

            //WriteNode,WriteDeviceボックスの名前(パラメータ)を取得
            m_sNode = WriteNode.Text;
            m_sDevice = WriteDevice.Text;
			
			//必須データが入っているかどうか
            if (Check_Param(ref m_sNode, ref m_sDevice) != true) {
                m_fAuto = false;
                return;
			}
			
			//ライトする
            m_iErr = ProEasy.WriteDevice16(m_sNode, m_sDevice, iReadValue, 1);

			
			//ライトデータのチェック
            if (Check_FuncResult(m_iErr) == false) {
                // A write failure also ends auto mode; on success the new value is shown in
                // WriteData and the timer is restarted if the flag is still set.
                m_fAuto = false;
                return;
			}
				
			//半角文字で値を表示する
            WriteData.Text = iReadValue[0].ToString();
				

			//成功した場合もう一度Timerを始める
            if (m_fAuto == true) Timer1.Start();
		}
		
        ///-----------------------------------------------------------------------------
        /// <summary>
        /// パラメータチェック
        /// </summary>
        /// <remarks>
        /// ノード名とデバイス名が指定されているかどうか
        /// </remarks>
        ///-----------------------------------------------------------------------------
        private bool Check_Param(ref string sNode, ref string sDevice)
		{
			// The node is checked before the device, so when both are empty only the node message
			// appears. Null and "" are rejected, but a name of only spaces passes. The ref
			// parameters are never modified.
			var retAnswer = true;
			
			if (string.IsNullOrEmpty(sNode)) {
				System.Windows.Forms.MessageBox.Show("Node Name is not input ");
				retAnswer = false;
			} else if (string.IsNullOrEmpty(sDevice)) {
				System.Windows.Forms.MessageBox.Show("Device Name is not input ");
				retAnswer = false;
			}
			
			return retAnswer;
		}

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// エラーチェック
        /// </summary>
        /// <remarks>
        /// 関数の戻り値(iErr)のエラーチェック
        /// </remarks>
        ///-----------------------------------------------------------------------------
        private bool Check_FuncResult(int iErr)
		{
			// A nonzero code is turned into text by EasyLoadErrorMessageEx through the ref string
			// and shown in a message box. A zero code returns true without any dialog.
			string sMessage = null;
			var retAnswer = true;
			if (iErr != 0) {
				ProEasy.EasyLoadErrorMessageEx(iErr, ref sMessage);
				System.Windows.Forms.MessageBox.Show(sMessage);
				retAnswer = false;
			}
			
			return retAnswer;
		}
		#endregion
		
	}
}
