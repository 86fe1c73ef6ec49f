/*
 * Windows Forms sample that reads and writes single 16-bit device values through the ProEasy
 * library, using node and device names typed by the user. Each read or write handler copies the
 * names into shared fields and checks them with Check_Param. It then calls ProEasy and passes the
 * return code to Check_FuncResult, which shows the library's message for any nonzero code. The
 * Load button loads a network project file. An auto mode, driven by a 500 ms timer and the m_fAuto
 * flag, repeatedly reads the read device, adds one with wraparound, and writes the result to the
 * write device.
 */
using System;
using System.Windows.Forms;
using ProEasyDotNet;

namespace EasySample_CSharpDotNET
{
	/// <summary>
	/// Form1 の概要の説明です。
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox ReadNode;
		private System.Windows.Forms.TextBox ReadDevice;
		public System.Windows.Forms.TextBox WriteNode;
		private System.Windows.Forms.TextBox NetWorkProject;
		public System.Windows.Forms.TextBox WriteDevice;
		private System.Windows.Forms.TextBox WriteData;
		private System.Windows.Forms.Button LoadBtn;
		private System.Windows.Forms.Button ExitBtn;
		private System.Windows.Forms.Button StopBtn;
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox ReadAnswer;
		private System.Windows.Forms.Button AutoBtn;
		/// <summary>
		/// True while auto mode runs. Stop clears it, and so does any failed check or call inside a
		/// tick, which leaves the timer stopped.
		/// </summary>
		private bool m_fAuto;
		/// <summary>
		/// Scratch copies of the names. Each handler overwrites them at its start, so no value
		/// carries over between clicks or ticks.
		/// </summary>
		private String m_sNode;
		private String m_sDevice;
		private System.Windows.Forms.Button Write_16;
		private System.Windows.Forms.Button Write_Variant;
		private System.Windows.Forms.Button Read_16;
		private System.Windows.Forms.Button Read_Variant;
		/// <summary>
		/// Last ProEasy return code; only 0 is treated as success.
		/// </summary>
		private int m_iErr;

		public Form1()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only on explicit disposal are the designer components, timer1 among them, released.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Write_16 = new System.Windows.Forms.Button();
            this.Write_Variant = new System.Windows.Forms.Button();
            this.WriteData = new System.Windows.Forms.TextBox();
            this.WriteDevice = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.WriteNode = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.LoadBtn = new System.Windows.Forms.Button();
            this.NetWorkProject = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Read_16 = new System.Windows.Forms.Button();
            this.Read_Variant = new System.Windows.Forms.Button();
            this.ReadAnswer = new System.Windows.Forms.TextBox();
            this.ReadDevice = new System.Windows.Forms.TextBox();
            this.ReadNode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.AutoBtn = new System.Windows.Forms.Button();
            this.ExitBtn = new System.Windows.Forms.Button();
            this.StopBtn = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Write_16);
            this.groupBox1.Controls.Add(this.Write_Variant);
            this.groupBox1.Controls.Add(this.WriteData);
            this.groupBox1.Controls.Add(this.WriteDevice);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.WriteNode);
            this.groupBox1.Location = new System.Drawing.Point(8, 104);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(536, 72);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Write Device";
            // 
            // Write_16
            // 
            this.Write_16.Location = new System.Drawing.Point(272, 11);
            this.Write_16.Name = "Write_16";
            this.Write_16.Size = new System.Drawing.Size(128, 24);
            this.Write_16.TabIndex = 7;
            this.Write_16.Text = "<=       WriteDevice16";
            this.Write_16.Click += new System.EventHandler(this.Write_16_Click);
            // 
            // Write_Variant
            // 
            this.Write_Variant.Location = new System.Drawing.Point(272, 40);
            this.Write_Variant.Name = "Write_Variant";
            this.Write_Variant.Size = new System.Drawing.Size(128, 24);
            this.Write_Variant.TabIndex = 5;
            this.Write_Variant.Text = "<= WriteDeviceVariant";
            this.Write_Variant.Click += new System.EventHandler(this.Write_Variant_Click);
            // 
            // WriteData
            // 
            this.WriteData.Location = new System.Drawing.Point(416, 40);
            this.WriteData.Name = "WriteData";
            this.WriteData.Size = new System.Drawing.Size(112, 19);
            this.WriteData.TabIndex = 6;
            this.WriteData.Text = "";
            // 
            // WriteDevice
            // 
            this.WriteDevice.Location = new System.Drawing.Point(152, 40);
            this.WriteDevice.Name = "WriteDevice";
            this.WriteDevice.Size = new System.Drawing.Size(112, 19);
            this.WriteDevice.TabIndex = 4;
            this.WriteDevice.Text = "";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(152, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "Device Name";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "Node Name";
            // 
            // WriteNode
            // 
            this.WriteNode.Location = new System.Drawing.Point(24, 40);
            this.WriteNode.Name = "WriteNode";
            this.WriteNode.Size = new System.Drawing.Size(112, 19);
            this.WriteNode.TabIndex = 3;
            this.WriteNode.Text = "";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.LoadBtn);
            this.groupBox2.Controls.Add(this.NetWorkProject);
            this.groupBox2.Location = new System.Drawing.Point(8, 192);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(536, 56);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Network Project";
            // 
            // LoadBtn
            // 
            this.LoadBtn.Location = new System.Drawing.Point(448, 24);
            this.LoadBtn.Name = "LoadBtn";
            this.LoadBtn.Size = new System.Drawing.Size(72, 24);
            this.LoadBtn.TabIndex = 8;
            this.LoadBtn.Text = "Load";
            this.LoadBtn.Click += new System.EventHandler(this.LoadBtn_Click);
            // 
            // NetWorkProject
            // 
            this.NetWorkProject.Location = new System.Drawing.Point(24, 24);
            this.NetWorkProject.Name = "NetWorkProject";
            this.NetWorkProject.Size = new System.Drawing.Size(408, 19);
            this.NetWorkProject.TabIndex = 7;
            this.NetWorkProject.Text = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.Read_16);
            this.groupBox3.Controls.Add(this.Read_Variant);
            this.groupBox3.Controls.Add(this.ReadAnswer);
            this.groupBox3.Controls.Add(this.ReadDevice);
            this.groupBox3.Controls.Add(this.ReadNode);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(8, 16);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(536, 72);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Read Device";
            // 
            // Read_16
            // 
            this.Read_16.Location = new System.Drawing.Point(272, 11);
            this.Read_16.Name = "Read_16";
            this.Read_16.Size = new System.Drawing.Size(128, 24);
            this.Read_16.TabIndex = 5;
            this.Read_16.Text = "ReadDevice16       =>";
            this.Read_16.Click += new System.EventHandler(this.Read_16_Click);
            // 
            // Read_Variant
            // 
            this.Read_Variant.Location = new System.Drawing.Point(272, 40);
            this.Read_Variant.Name = "Read_Variant";
            this.Read_Variant.Size = new System.Drawing.Size(128, 24);
            this.Read_Variant.TabIndex = 2;
            this.Read_Variant.Text = "ReadDeviceVariant =>";
            this.Read_Variant.Click += new System.EventHandler(this.Read_Variant_Click);
            // 
            // ReadAnswer
            // 
            this.ReadAnswer.Location = new System.Drawing.Point(416, 40);
            this.ReadAnswer.Name = "ReadAnswer";
            this.ReadAnswer.ReadOnly = true;
            this.ReadAnswer.Size = new System.Drawing.Size(112, 19);
            this.ReadAnswer.TabIndex = 4;
            this.ReadAnswer.Text = "";
            // 
            // ReadDevice
            // 
            this.ReadDevice.Location = new System.Drawing.Point(152, 40);
            this.ReadDevice.Name = "ReadDevice";
            this.ReadDevice.Size = new System.Drawing.Size(112, 19);
            this.ReadDevice.TabIndex = 1;
            this.ReadDevice.Text = "";
            // 
            // ReadNode
            // 
            this.ReadNode.Location = new System.Drawing.Point(24, 40);
            this.ReadNode.Name = "ReadNode";
            this.ReadNode.Size = new System.Drawing.Size(112, 19);
            this.ReadNode.TabIndex = 0;
            this.ReadNode.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(152, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Device Name";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Node Name";
            // 
            // AutoBtn
            // 
            this.AutoBtn.Location = new System.Drawing.Point(8, 264);
            this.AutoBtn.Name = "AutoBtn";
            this.AutoBtn.Size = new System.Drawing.Size(152, 24);
            this.AutoBtn.TabIndex = 9;
            this.AutoBtn.Text = "Auto Increment";
            this.AutoBtn.Click += new System.EventHandler(this.AutoBtn_Click);
            // 
            // ExitBtn
            // 
            this.ExitBtn.Location = new System.Drawing.Point(392, 264);
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.Size = new System.Drawing.Size(152, 24);
            this.ExitBtn.TabIndex = 11;
            this.ExitBtn.Text = "Exit";
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // StopBtn
            // 
            this.StopBtn.Location = new System.Drawing.Point(200, 264);
            this.StopBtn.Name = "StopBtn";
            this.StopBtn.Size = new System.Drawing.Size(152, 24);
            this.StopBtn.TabIndex = 10;
            this.StopBtn.Text = "Stop";
            this.StopBtn.Click += new System.EventHandler(this.StopBtn_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(552, 303);
            this.Controls.Add(this.StopBtn);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.AutoBtn);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "Form1";
            this.Text = "EasySampleCSharpDotNet";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			m_fAuto = false;
			// The interval is set here rather than in the designer, so each tick comes 500 ms
			// after timer1.Start.
			this.timer1.Interval = 500;
		}

		/// <summary>
		/// Click on read 16 or not.
		/// </summary>
		private void Read_16_Click(object sender, System.EventArgs e)
		{
			m_sNode = this.ReadNode.Text;
			m_sDevice = this.ReadDevice.Text;

			if(!Check_Param( m_sNode, m_sDevice ))
			{
				return;
			}

			// sData starts null and is filled through ref; the count of 1 requests one value, so
			// only sData[0] is shown, and only after Check_FuncResult passes.
			Int16 [] sData = null;
			m_iErr = ProEasy.ReadDevice16( m_sNode	// node name
						, m_sDevice					// device name
						, ref sData					// buffer of data
						, (System.Int16)1);			// 16bit data

			if(!Check_FuncResult( m_iErr ))
			{
				return;
			}


			ReadAnswer.Text = sData[0].ToString();
			MessageBox.Show ("Read OK!");
		}

		/// <summary>
		/// Click on read variant or not.
		/// </summary>
		private void Read_Variant_Click(object sender, System.EventArgs e)
		{
			m_sNode = this.ReadNode.Text;
			m_sDevice = this.ReadDevice.Text;

			if(!Check_Param( m_sNode, m_sDevice ))
			{
				return;
			}

			ProEasy.EasyObject obj = null;
			m_iErr = ProEasy.ReadDeviceVariant( m_sNode	// node name
						, m_sDevice					// device name
						, ref obj					// buffer of data
						, (System.Int16)1			// 1 data
						, (System.Int16)2);			// variant type : 2 -> 16Bit

			if(!Check_FuncResult( m_iErr ))
			{
				return;
			}

			// The returned array is cast to Int16[], matching the 16-bit variant type requested
			// above.
			System.Array sArray = (System.Array)obj.GetArray();
			Int16 [] sData = (Int16[])sArray;

			ReadAnswer.Text = sData[0].ToString();
			MessageBox.Show ("Read OK!");
		}

		/// <summary>
		/// Click on write 16 or not.
		/// </summary>
		private void Write_16_Click(object sender, System.EventArgs e)
		{
			m_sNode = this.WriteNode.Text;
			m_sDevice = this.WriteDevice.Text;

			if(!Check_Param( m_sNode, m_sDevice ))
			{
				return;
			}

			Int16[] sData;
			sData = new Int16[1];
			// Int16.Parse throws for empty text, non-numeric text or values outside -32768..32767
			// (for example "40000"); each case shows the message here and nothing is written.
			try
			{
				sData[0] = Int16.Parse(this.WriteData.Text);
			}
			catch(Exception)
			{
				MessageBox.Show ("Not 16Bit Value!");
				return;
			}

			m_iErr = ProEasy.WriteDevice16( m_sNode		// node name
														, m_sDevice					// device name
														, sData						// buffer of data
														, (System.Int16)1 );		// 16bit data
			if(!Check_FuncResult( m_iErr ))
			{
				return;
			}

			MessageBox.Show ("Write OK!");
		}

		/// <summary>
		/// Click on write variant or not.
		/// </summary>
		private void Write_Variant_Click(object sender, System.EventArgs e)
		{
			m_sNode = this.WriteNode.Text;
			m_sDevice = this.WriteDevice.Text;

			if(!Check_Param( m_sNode, m_sDevice ))
			{
				return;
			}

			Int16 sData;
			try
			{
				sData = Int16.Parse(this.WriteData.Text);
			}
			catch(Exception)
			{
				MessageBox.Show ("Not 16Bit Value!");
				return;
			}

			// The single value is wrapped in a one-element array inside an EasyObject, the form
			// the variant write call takes.
			ProEasy.EasyObject obj = new ProEasy.EasyObject();
			Int16[] sArray = new Int16[1];
			sArray[0] = sData;
			obj.SetObject(sArray);
			m_iErr = ProEasy.WriteDeviceVariant( m_sNode	// node name
														, m_sDevice					// device name
														, obj						// buffer of data
														, (System.Int16)1			// 1 data
														, (System.Int16)2);			// variant type : 2 -> 16Bit

			if(!Check_FuncResult( m_iErr ))
			{
				return;
			}

			MessageBox.Show ("Write OK!");
		}

		/// <summary>
		/// タイマ処理の開始。
		/// </summary>
		private void AutoBtn_Click(object sender, System.EventArgs e)
		{
			// A second Auto click while auto mode is running does nothing, so the timer is not
			// restarted twice.
			if (m_fAuto==false)
			{
				m_fAuto = true;
				this.timer1.Start();
			}
		}

		/// <summary>
		/// タイマ処理の中止。
		/// </summary>
		private void StopBtn_Click(object sender, System.EventArgs e)
		{
			// A tick already queued before this click still runs, but it returns at once because
			// m_fAuto is false.
			this.timer1.Stop();
			m_fAuto = false;
		}

		/// <summary>
		/// 終了。
		/// </summary>
		private void ExitBtn_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		private void LoadBtn_Click(object sender, System.EventArgs e)
		{
			// Only an empty path opens the file dialog; a typed path is loaded as is. Cancelling
			// the dialog returns without loading anything.
			if(NetWorkProject.Text == "")
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.InitialDirectory = @"C:\";
				openFileDialog.Filter = "NPX Files (*.npx)|*.npx|All Files (*.*)|*.*";
				openFileDialog.FilterIndex = 1 ;
				openFileDialog.RestoreDirectory = true ;

				if(openFileDialog.ShowDialog() == DialogResult.OK )
				{
					NetWorkProject.Text = openFileDialog.FileName ;
				}
				else
				{
					return;
				}
			}

			m_iErr = ProEasy.EasyLoadNetworkProject(NetWorkProject.Text);

			if(!Check_FuncResult( m_iErr ))
			{
				return;
			}

			MessageBox.Show ("Load OK!");
		}

		/// <summary>
		/// タイマ処理。
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Stopping first keeps another tick from firing while this one works, including while
			// a modal message box from the checks pumps messages. The timer is restarted only at
			// the end, after every step succeeded.
			this.timer1.Stop();

			if(m_fAuto==false)
			{
				return;
			}

			m_sNode = this.ReadNode.Text;
			m_sDevice = this.ReadDevice.Text;

			if(!Check_Param( m_sNode, m_sDevice ))
			{
				m_fAuto = false;
				return;
			}

			Int16 [] sData = null;
			m_iErr = ProEasy.ReadDevice16( m_sNode		// node name
				, m_sDevice									// device name
				, ref sData									// buffer of data
				, (System.Int16)1);							// 16bit data

			if(!Check_FuncResult( m_iErr ))
			{
				m_fAuto = false;
				return;
			}

			ReadAnswer.Text = sData[0].ToString();

			// The increment wraps, so 32767 becomes 0 instead of overflowing to -32768: 5 gives 6,
			// 32767 gives 0, and negative values count up toward 0.
			if(sData[0] >= 32767)
				sData[0] = 0;
			else
				sData[0]++;

			// The write names are read fresh on each tick, so edits made during auto mode take
			// effect on the next tick.
			m_sNode = this.WriteNode.Text;
			m_sDevice = this.WriteDevice.Text;

			if(!Check_Param( m_sNode, m_sDevice ))
			{
				m_fAuto = false;
				return;
			}

			m_iErr = ProEasy.WriteDevice16( m_sNode	// node name
														, m_sDevice					// device name
														, sData						// buffer of data
														, (System.Int16)1 );		// 16bit data
			if(!Check_FuncResult( m_iErr ))
			{
				m_fAuto = false;
				return;
			}

			// WriteData shows the value just written, e.g. 6 after reading 5.
			WriteData.Text = sData[0].ToString();
			if(m_fAuto==true)
			{
				this.timer1.Start();
			}
		}



		/// <summary>
		/// Parameter check.
		/// </summary>
		private bool Check_Param(System.String sNode, System.String sDevice)
		{
			bool fOK = true;

			// Only empty strings are rejected. The node is checked first, so at most one message
			// appears per call.
			if( sNode == "" )
			{
				MessageBox.Show ("Node Name is not input ");
				fOK = false;
			}
			else if( sDevice == "" )
			{
				MessageBox.Show ("Device Name is not input ");
				fOK = false;
			}

			return fOK;
		}

		/// <summary>
		/// Return value check.
		/// </summary>
		private bool Check_FuncResult(int iErr)
		{
			String sErrMsg = null;
			bool fOk = true;

			// Any nonzero code counts as failure. EasyLoadErrorMessageEx fills sErrMsg with the
			// text for that code, which is shown before false is returned.
			if( iErr != 0 )
			{

				ProEasy.EasyLoadErrorMessageEx ( iErr ,ref sErrMsg );
				MessageBox.Show ( sErrMsg );
				fOk = false;
			}

			return fOk;
		}

	}
}
