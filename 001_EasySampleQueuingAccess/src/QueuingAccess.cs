/*
 * Runs batched PLC device accesses through ProEasy queuing from a Windows Forms window with two
 * buttons. Each click handler first opens a queue with BeginQueuingRead or BeginQueuingWrite. It
 * then registers three accesses: LS100 and LS200 on node PC1, and USR300 on node AGP1. Finally it
 * runs them together with ExecuteQueuingAccess, so the calls must come in the order begin,
 * register, execute. When execution returns nonzero, IsQueuingAccessSucceeded is checked for
 * indices 0 to 2, which follow registration order. Read values come back through ref arrays and
 * are shown in the text box, while a write only reports a status line.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ProEasyDotNet;

namespace EasySample_QueuingAccess
{
	/// <summary>
	/// QueuingAccess  サンプルプロジェクト
	/// 
	/// キューイングアクセスを使用して
	/// 複数のデバイスにまとめてアクセスする EasySample。
	///
	///  使い方 : 
	///		QueuingWrite コマンドボタンを押すと
	///		PC1のLS100に１、PC1のLS200に１、
	///		AGP1のUSR300に１を書き込みます。
	///
	///		QueuingRead コマンドボタンを押すと
	///		PC1のLS100、PC1のLS200、AGP1のUSR300を読み出し
	///		結果テキストボックスに表示します。アクセスに失敗すると、
	///		失敗したデバイスをメッセージボックスに表示します。
	/// </summary>
	public class QueuingAccess : System.Windows.Forms.Form
	{
		/// <summary>
		/// Ends each formatted result line, so the multiline text box shows one device per line.
		/// </summary>
		private const string sEditCRLF = "\r\n";
		private System.Windows.Forms.Button QueuingReadButton;
		private System.Windows.Forms.Button QueuingWriteButton;
		private System.Windows.Forms.TextBox ResultData_Edit;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// InitializeComponent never assigns this field, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public QueuingAccess()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナ生成のコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.QueuingReadButton = new System.Windows.Forms.Button();
			this.QueuingWriteButton = new System.Windows.Forms.Button();
			this.ResultData_Edit = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// QueuingReadButton
			// 
			this.QueuingReadButton.Location = new System.Drawing.Point(216, 16);
			this.QueuingReadButton.Name = "QueuingReadButton";
			this.QueuingReadButton.Size = new System.Drawing.Size(160, 35);
			this.QueuingReadButton.TabIndex = 0;
			this.QueuingReadButton.Text = "QueuingRead";
			this.QueuingReadButton.Click += new System.EventHandler(this.QueuingReadButton_Click);
			// 
			// QueuingWriteButton
			// 
			this.QueuingWriteButton.Location = new System.Drawing.Point(8, 16);
			this.QueuingWriteButton.Name = "QueuingWriteButton";
			this.QueuingWriteButton.Size = new System.Drawing.Size(160, 35);
			this.QueuingWriteButton.TabIndex = 1;
			this.QueuingWriteButton.Text = "QueuingWrite";
			this.QueuingWriteButton.Click += new System.EventHandler(this.QueuingWriteButton_Click);
			// 
			// ResultData_Edit
			// 
			this.ResultData_Edit.Location = new System.Drawing.Point(0, 87);
			this.ResultData_Edit.Multiline = true;
			this.ResultData_Edit.Name = "ResultData_Edit";
			this.ResultData_Edit.Size = new System.Drawing.Size(376, 86);
			this.ResultData_Edit.TabIndex = 2;
			this.ResultData_Edit.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(0, 69);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 18);
			this.label1.TabIndex = 3;
			this.label1.Text = "Result";
			// 
			// QueuingAccess
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(384, 179);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ResultData_Edit);
			this.Controls.Add(this.QueuingWriteButton);
			this.Controls.Add(this.QueuingReadButton);
			this.Name = "QueuingAccess";
			this.Text = "EasySampleQueingAccess";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Main メイン処理 実行開始されるところ
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Starts the message loop on the STA thread that Windows Forms needs, and returns when
			// the window closes.
			Application.Run(new QueuingAccess());
		}

		/// <summary>
		/// QueuingRead ボタン クリックハンドラ
		/// </summary>
		private void QueuingReadButton_Click(object sender, System.EventArgs e)
		{
			int iRet = 0;
			// Each buffer has one element because every read call passes it by ref with a count of
			// 1.
			short[] data16 = new short[1]; // Device 16bit値
			int[] data32 = new int[1]; // Device 32bit値
			int[] usrData32 = new int[1]; // USR Device 32bit値
			// Entry i names the node of the i-th queued access, so this order must match both the
			// registration order and the index passed to IsQueuingAccessSucceeded.
			string[] strLocalIpAddress = { "PC1", "PC1", "AGP1" }; // アクセスするノードのPEasyName

			// Coomon Process
			iRet = ProEasy.BeginQueuingRead();
			// A nonzero code means no queue was opened, so nothing is registered and the library's
			// text for that code is shown.
			if (iRet != 0) {
				// If error occur, Load ErrorMessage
				string strErrorMessage = "";

				ProEasy.EasyLoadErrorMessageEx(iRet, ref strErrorMessage);
				MessageBox.Show(strErrorMessage);
				return;
			}

			// Read Device
			// PC1 の LS100 16Bit値 
			iRet = ProEasy.ReadDevice16(strLocalIpAddress[0], "LS100", ref data16, 1);
			// Returning here skips ExecuteQueuingAccess, so any accesses already queued are never
			// run.
			if (iRet != 0) {
				MessageBox.Show(strLocalIpAddress[0] + " is parameter error!");
				return;
			}

			// PC1 の LS200 32Bit値 
			iRet = ProEasy.ReadDevice32(strLocalIpAddress[1], "LS200", ref data32, 1);
			if (iRet != 0) {
				MessageBox.Show(strLocalIpAddress[1] + " is parameter error!");
				return;
			}

			// AGP1 の USR300 32Bit値 
			iRet = ProEasy.ReadDevice32(strLocalIpAddress[2], "USR300", ref usrData32, 1);
			if (iRet != 0) {
				MessageBox.Show(strLocalIpAddress[2] + " is parameter error!");
				return;
			}

			// すべてのデバイスを読み出す
			iRet = ProEasy.ExecuteQueuingAccess();

			// すべてのデバイスを読み出しに失敗
			// 失敗したデバイスを表示  
			//	for文で、成功時0、失敗時0以外を返す成功失敗を表すIsQueuingAccessSucceeded関数を用います
			if( iRet != 0 ) {
				// The bound 2 covers exactly the three registered reads, and it must grow with
				// both the queue and the node-name array.
				for( int i = 0; i <= 2; i++ ) {
					// アクセスの成功失敗確認	 
					int tRet = ProEasy.IsQueuingAccessSucceeded(i);

					if( tRet != 0 ) {
						// 失敗したらデバイス名をメッセージボックスに表示
						MessageBox.Show(strLocalIpAddress[i] + " is access error!");
					}
				}
			}

			// This step also runs after access errors, so a failed device shows whatever its
			// buffer holds, starting from 0.
			string[] sRData = new string[3];  
			// sRDataに各デバイスから読み出した値を格納し、
			// ResultData_EditのTextプロパティにsRDataの文字列を連結して格納し、
			// TextBoxに表示
			sRData[0] = String.Format("PC1.LS100   = {0} {1}", data16[0], sEditCRLF);
			sRData[1] = String.Format("PC1.LS200   = {0} {1}", data32[0], sEditCRLF);
			sRData[2] = String.Format("AGP1.USR300 = {0} {1}", usrData32[0], sEditCRLF);

			ResultData_Edit.Text = sRData[0] + sRData[1] + sRData[2]; 
		}

		/// <summary>
		/// QueuingWriteButton クリックハンドラ
		/// </summary>
		private void QueuingWriteButton_Click(object sender, System.EventArgs e)
		{
			int iRet = 0;
			// The value 1 goes to each device, and each array's length matches the count of 1
			// passed to the write calls.
			short[] data16 = {1}; // Device 16bit値
			int[] data32 = {1}; // Device 32bit値
			int[] usrData32 = {1}; // USR Device 32bit値
			string[] strLocalIpAddress = { "PC1", "PC1", "AGP1" }; // アクセスするノードのPEasyName

			// Coomon Process
			iRet = ProEasy.BeginQueuingWrite();
			if (iRet != 0) {
				// If error occur, Load ErrorMessage
				string strErrorMessage = "";

				ProEasy.EasyLoadErrorMessageEx(iRet, ref strErrorMessage);
				MessageBox.Show(strErrorMessage);
				return;
			}

			// Write Device
			// PC1 の LS100 16Bit値 
			iRet = ProEasy.WriteDevice16(strLocalIpAddress[0], "LS100", data16, (short)1);
			if (iRet != 0) {
				MessageBox.Show(strLocalIpAddress[0] + " is parameter error!");
				return;
			}

			// PC1 の LS200 32Bit値 
			iRet = ProEasy.WriteDevice32(strLocalIpAddress[1], "LS200", data32, (short)1);
			if (iRet != 0) {
				MessageBox.Show(strLocalIpAddress[1] + " is parameter error!");
				return;
			}

			// AGP1 の USR300 32Bit値 
			iRet = ProEasy.WriteDevice32(strLocalIpAddress[2], "USR300", usrData32, (short)1);
			if (iRet != 0) {
				MessageBox.Show(strLocalIpAddress[2] + " is parameter error!");
				return;
			}

			// すべてのデバイスを書き込む
			iRet = ProEasy.ExecuteQueuingAccess();

			// すべてのデバイスを書き込みに失敗

			if( iRet != 0 ) {
				// 失敗したデバイスを表示  
				//	for文で、成功時0、失敗時0以外を返す成功失敗を表すIsQueuingAccessSucceeded関数を用います
				// アクセスの成功失敗確認	 
				for( int i = 0; i <= 2; i++ ) {
					// Index i selects the i-th queued write, counting from 0 in registration
					// order.
					int tRet = ProEasy.IsQueuingAccessSucceeded(i);

					if( tRet != 0 ) {
						// 失敗したらデバイス名をメッセージボックスに表示
						MessageBox.Show(strLocalIpAddress[i] + " is access error!");
					}
				}
				// This replaces any earlier text only after all per-device failure messages have
				// been shown.
				ResultData_Edit.Text = "Access error!";
			}
			// すべてのデバイスを書き込みに成功
			else {
				// A zero result from ExecuteQueuingAccess is taken as success for all three writes
				// without checking each one.
				ResultData_Edit.Text = "Access all succeeded";
			}
		}

	}

}
