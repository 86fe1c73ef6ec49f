 /*
  * A Windows Forms window that reads or writes three device values as one batch through ProEasy's
  * queuing calls, then shows the outcome in the result box. Each button handler follows the same
  * order: Begin, three queued device calls, ExecuteQueuingAccess, then a check of each queued
  * entry by index. The entries of station_str are listed in the order the calls are queued, so an
  * index passed to IsQueuingAccessSucceeded picks the matching station name for an error message.
  */
 using System;
 using System.Drawing;
 using System.Windows.Forms;
 using System.ComponentModel;
 using Microsoft.VisualBasic;
 using ProEasyDotNet;
 
 namespace EasySample_QueuingAccess
 {
 	public class Form1 : System.Windows.Forms.Form
 	{
 		
 		public Form1()
 		{
 			InitializeComponent();
 		}
 		        
 		//Form은 Dispose를 재정의하여 구성요소 목록을 정리합니다.
 		protected override void Dispose(bool disposing)
 		{
 			// Components are released only on explicit disposal, not when the finalizer path
 			// passes false.
 			if (disposing) {
 				if (components != null) {
 					components.Dispose();
 				}
 			}
 			base.Dispose(disposing);
 		}
 		
 		//Windows Form 디자이너에 필요합니다.
 		private System.ComponentModel.IContainer components;
 		internal System.Windows.Forms.Button QueuingReadButton;
 		internal System.Windows.Forms.Button QueuingWriteButton;
 		internal System.Windows.Forms.TextBox ResultData_Edit;
 		internal System.Windows.Forms.Label Label1;
 		
 		//참고: 다음 프로시저는 Windows Form 디자이너에 필요합니다.
 		//Windows Form 디자이너를 사용하여 수정하십시오.
 		//코드 편집기를 사용하여 수정하지 마십시오.
 		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
 		{
			this.QueuingReadButton = new System.Windows.Forms.Button();
			this.QueuingWriteButton = new System.Windows.Forms.Button();
			this.ResultData_Edit = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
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
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(0, 69);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(56, 18);
			this.Label1.TabIndex = 3;
			this.Label1.Text = "Result";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(384, 179);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.ResultData_Edit);
			this.Controls.Add(this.QueuingWriteButton);
			this.Controls.Add(this.QueuingReadButton);
			this.Name = "Form1";
			this.Text = "EasySampleQueuingAccess";
			this.ResumeLayout(false);

		}
		
 		#region Your_Code
 		
 		[STAThread()] public static void Main()
 		{
 			// Run blocks until this form closes, so the application's lifetime is the lifetime of
 			// this window.
 			System.Windows.Forms.Application.Run(new Form1());
 		}
 		
         //small comment:큐잉명령어(읽기) 사용법 테스트
         private void QueuingReadButton_Click(object sender, System.EventArgs e)
         {
             // Each buffer holds one element, matching the count of 1 passed to each read call;
             // the buffers go by ref to the queued reads and are displayed only after
             // ExecuteQueuingAccess.
             short[] data16 = new short[1];
             int[] data32 = new int[1];
             int[] data_u = new int[1];
             long order, isVar;
             string temp_str = null;

             // Entry i names the station of the i-th queued call, so indexes 0 and 1 both map to
             // "PC1" and index 2 to "AGP1".
             string[] station_str = {"PC1", "PC1", "AGP1"};

             //큐잉명령어(읽기)를 시작한다.
             order = ProEasy.BeginQueuingRead();

             if (order != 0)
             {
                 // The nonzero start code goes to EasyLoadErrorMessageEx, which returns the
                 // message text through temp_str for the box below.
                 order = -Convert.ToInt64(ProEasy.EasyLoadErrorMessageEx(Convert.ToInt32(order), ref temp_str));
                 Interaction.MsgBox(temp_str, MsgBoxStyle.OkOnly, null);
                 return;
             }


             //접점 디바이스 LS100의 값을 읽는다.
             //디바이스 메모리 할당 개수
             order = ProEasy.ReadDevice16(station_str[0], "LS100", ref data16, 1);

             // A nonzero result here returns before ExecuteQueuingAccess, so no queued request in
             // this batch is ever run.
             if (order != 0)
             {
                 Interaction.MsgBox(station_str[0] + " is parameter error!", MsgBoxStyle.OkOnly, null);
                 return;
             }

             //접점 디바이스 LS200의 값을 읽는다.
             //디바이스 메모리 할당 개수

             order = ProEasy.ReadDevice32(station_str[1], "LS200", ref data32, 1);

             if (order != 0)
             {
                 Interaction.MsgBox(station_str[1] + " is parameter error!", MsgBoxStyle.OkOnly, null);
                 return;
             }

             //내부변수 디바이스 USR300의 값을 읽는다.
             //디바이스 메모리 할당 개수

             order = ProEasy.ReadDevice32(station_str[2], "USR300", ref data_u, 1);

             if (order != 0 )
             {
                 Interaction.MsgBox(station_str[2] + " is parameter error!", MsgBoxStyle.OkOnly, null);
                 return;
             }

             //큐잉명령어를 실행한다.
             order = ProEasy.ExecuteQueuingAccess();

             // The do-while with index <= 2 checks indexes 0, 1 and 2, one per queued call; for
             // example, if only the USR300 read failed, index 2 returns nonzero and a single box
             // names "AGP1".
             if (order != 0)
             {
                 //큐잉명령어 실행에 실패한 지점을 확인한다.
                 int index = 0;
                 do
                 {
                     // Only a nonzero result from IsQueuingAccessSucceeded counts as a failed
                     // entry; zero means that entry succeeded.
                     isVar = ProEasy.IsQueuingAccessSucceeded(index);
                     if (isVar != 0)
                     {
                         Interaction.MsgBox(station_str[index] + " is access error!", MsgBoxStyle.OkOnly, null);
                     }
                     index = index + 1;
                 } while (index <= 2);
             }

             //읽어들인 접점 디바이스 LS100, LS200의 데이타 값과 내부변수 디바이스 USR300의 데이타 값을 화면에 표시한다.
             ResultData_Edit.Text = "PC1.LS100   = " + Conversion.Str(data16[0]) + "\r\nPC1.LS200   = " + Conversion.Str(data32[0]) + "\r\n" + "AGP1.USR300 = " + Conversion.Str(data_u[0]) + "\r\n";
         }
 		
         private void QueuingWriteButton_Click(object sender, System.EventArgs e)
         {
             short[] data16 = new short[1];
             int[] data32 = new int[1];
             int[] data_u = new int[1];
             long order, isVar;
             string temp_str = null;

             string[] station_str = { "PC1", "PC1", "AGP1" };
             // The values 100, 200 and 300 go to LS100, LS200 and USR300 in that order, one
             // element each to match the count of 1.
             data16[0] = 100;
             data32[0] = 200;
             data_u[0] = 300;

             //큐잉명령어(쓰기)를 시작한다.
             order = ProEasy.BeginQueuingWrite();

             if (order != 0)
             {
                 // As in the read handler, the error text comes back through temp_str.
                 order = -Convert.ToInt64(ProEasy.EasyLoadErrorMessageEx(Convert.ToInt32(order), ref temp_str));
                 Interaction.MsgBox(temp_str, MsgBoxStyle.OkOnly, null);
                 return;
             }               

             //"LS100"는 접점 디바이스이다.
             //디바이스 메모리 할당 개수
             order = ProEasy.WriteDevice16(station_str[0], "LS100", data16, 1);

             // A rejected write returns before the batch is executed, so none of the queued writes
             // run.
             if (order != 0)
             {
                 Interaction.MsgBox(station_str[0] + " is parameter error!", MsgBoxStyle.OkOnly, null);
                 return;
             }

             //"LS200"는 접점 디바이스이다.
             //디바이스 메모리 할당 개수

             order = ProEasy.WriteDevice32(station_str[1], "LS200", data32, 1);

             if (order != 0)
             {
                 Interaction.MsgBox(station_str[1] + " is parameter error!", MsgBoxStyle.OkOnly, null);
                 return;
             }

             //USR300는 내부변수 디바이스이다.
             //디바이스 메모리 할당 개수

             order = ProEasy.WriteDevice32(station_str[2], "USR300", data_u, 1);

             if (order != 0)
             {
                 Interaction.MsgBox(station_str[2] + " is parameter error!", MsgBoxStyle.OkOnly, null);
                 return;
             }

             //큐잉명령어를 실행한다.
             order = ProEasy.ExecuteQueuingAccess();

             if (order != 0)
             {   
                 //큐잉명령어 실행에 실패한 지점을 확인한다.
                 int index = 0;
                 do
                 {
                     // The same index-to-station mapping as the read handler applies: a nonzero
                     // result at index 1 reports "PC1" for the LS200 write.
                     isVar = ProEasy.IsQueuingAccessSucceeded(index);
                     if (isVar != 0)
                     {
                         Interaction.MsgBox(station_str[index] + " is access error!", MsgBoxStyle.OkOnly, null);
                     }
                     index = index + 1;
                 } while (index <= 2);
                 // This summary replaces the result text only after every per-entry message box
                 // has been shown; the else branch means all three writes succeeded.
                 ResultData_Edit.Text = "Access error!";
             }
             else
             {
                 //큐잉명령어가 문제없이 실행되었다.
                 ResultData_Edit.Text = "Access all success";
             }

         }
 		
 		#endregion
 	}
 	
 }
