/*
 * Windows Forms test panel that reads, writes and clears four structured group variables on the
 * node "PC1" through the ProEasy library. The drop-down's selected index picks the group, and each
 * of the three buttons routes through a switch to that group's Read, Write or ZeroWrite method.
 * Read methods fetch the whole group into an EasyObject, unpack its flat array in member
 * declaration order and print every member into the result box. Write methods pack one value per
 * member, in the same order, into an ArrayList and send it as an object array. Any nonzero library
 * return code is passed to DispErr, which shows the library's error text in a message box.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using ProEasyDotNet;

namespace EasySample_GroupAccess
{
	/// <summary>
	/// EasySampleGroupAccessForm の概要の説明です。
	/// </summary>
	public class EasySampleGroupAccessForm : System.Windows.Forms.Form
	{
		//行の終わり(改行)
		const string sCRLF = "\r\n";
		//グループアクセス用ボタン
		private System.Windows.Forms.Button ReadSymbolButton;
		private System.Windows.Forms.Button WriteSymbolButton;
		private System.Windows.Forms.Button ZeroWriteButton;
		//結果表示用テキストボックス
		private System.Windows.Forms.TextBox ResultData;
		//グループ変数表示用
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// The item order set in InitializeComponent (SampleGroup1, SampleGroup2, SampleGroup3_1,
		/// SampleGroup4_1) fixes the indexes 0 to 3 used by all three button switches, so adding or
		/// reordering items needs matching case changes in each handler.
		/// </summary>
		private System.Windows.Forms.ComboBox SampleGroupList;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent creates the controls and wires the Click and Load handlers, so it
		/// must run before the form is shown.
		/// </summary>
		public EasySampleGroupAccessForm()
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
			// When disposing is true, the call comes from Dispose() and the designer container is
			// released here; the base call runs in both cases.
			if( disposing )
			{
				if (components != null) 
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
			this.ReadSymbolButton = new System.Windows.Forms.Button();
			this.WriteSymbolButton = new System.Windows.Forms.Button();
			this.ZeroWriteButton = new System.Windows.Forms.Button();
			this.ResultData = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SampleGroupList = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// ReadSymbolButton
			// 
			this.ReadSymbolButton.Location = new System.Drawing.Point(16, 40);
			this.ReadSymbolButton.Name = "ReadSymbolButton";
			this.ReadSymbolButton.Size = new System.Drawing.Size(128, 24);
			this.ReadSymbolButton.TabIndex = 1;
			this.ReadSymbolButton.Text = "Read";
			this.ReadSymbolButton.Click += new System.EventHandler(this.ReadSymbolButton_Click);
			// 
			// WriteSymbolButton
			// 
			this.WriteSymbolButton.Location = new System.Drawing.Point(184, 40);
			this.WriteSymbolButton.Name = "WriteSymbolButton";
			this.WriteSymbolButton.Size = new System.Drawing.Size(128, 24);
			this.WriteSymbolButton.TabIndex = 2;
			this.WriteSymbolButton.Text = "Write";
			this.WriteSymbolButton.Click += new System.EventHandler(this.WriteSymbolButton_Click);
			// 
			// ZeroWriteButton
			// 
			this.ZeroWriteButton.Location = new System.Drawing.Point(352, 40);
			this.ZeroWriteButton.Name = "ZeroWriteButton";
			this.ZeroWriteButton.Size = new System.Drawing.Size(128, 24);
			this.ZeroWriteButton.TabIndex = 3;
			this.ZeroWriteButton.Text = "Zero Write";
			this.ZeroWriteButton.Click += new System.EventHandler(this.ZeroWriteButton_Click);
			// 
			// ResultData
			// 
			this.ResultData.Location = new System.Drawing.Point(16, 96);
			this.ResultData.Multiline = true;
			this.ResultData.Name = "ResultData";
			this.ResultData.Size = new System.Drawing.Size(464, 160);
			this.ResultData.TabIndex = 4;
			this.ResultData.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 5;
			this.label1.Text = "ReadResult";
			// 
			// SampleGroupList
			// 
			this.SampleGroupList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SampleGroupList.DropDownWidth = 464;
			this.SampleGroupList.ItemHeight = 13;
			this.SampleGroupList.Items.AddRange(new object[] {
															 "SampleGroup1",
															 "SampleGroup2",
															 "SampleGroup3_1",
															 "SampleGroup4_1"});
			this.SampleGroupList.Location = new System.Drawing.Point(16, 8);
			this.SampleGroupList.Name = "SampleGroupList";
			this.SampleGroupList.Size = new System.Drawing.Size(464, 21);
			this.SampleGroupList.TabIndex = 0;
			// 
			// EasySampleGroupAccessForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(488, 269);
			this.Controls.Add(this.SampleGroupList);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ResultData);
			this.Controls.Add(this.ZeroWriteButton);
			this.Controls.Add(this.WriteSymbolButton);
			this.Controls.Add(this.ReadSymbolButton);
			this.Name = "EasySampleGroupAccessForm";
			this.Text = "EasySample GroupAccess";
			this.Load += new System.EventHandler(this.EasySampleGroupAccessForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Application.Run shows the form and pumps messages until it closes; STAThread on Main
			// provides the single-threaded apartment Windows Forms needs.
			Application.Run(new EasySampleGroupAccessForm());
		}

		/// <summary>
		/// Formのロード
		/// </summary>
		private void EasySampleGroupAccessForm_Load(object sender, System.EventArgs e)
		{
			// The list is a DropDownList with no initial selection, so SelectedIndex would be -1
			// and every button press would fall into the default case and do nothing; selecting
			// item 0 makes SampleGroup1 the starting target.
			SampleGroupList.SelectedIndex = 0;
		}
		/// <summary>
		/// Readボタン押下時
		/// </summary>
		private void ReadSymbolButton_Click(object sender, System.EventArgs e)
		{
			// Index 0 to 3 follows the combo item order, so 2 targets SampleGroup3_1. The default
			// case covers -1, where no group is touched and nothing is shown.
			int iIndex = SampleGroupList.SelectedIndex;
			switch(iIndex)
			{
				case 0:
					SampleGroup1_Read();
					break;
				case 1:
					SampleGroup2_Read();
					break;
				case 2:
					SampleGroup3_Read();
					break;
				case 3:
					SampleGroup4_Read();
					break;
				default:
					break;
			}
			return;
		}
		/// <summary>
		/// Writeボタン押下時
		/// </summary>
		private void WriteSymbolButton_Click(object sender, System.EventArgs e)
		{
			int iIndex = SampleGroupList.SelectedIndex;
			switch(iIndex)
			{
				case 0:
					SampleGroup1_Write();
					break;
				case 1:
					SampleGroup2_Write();
					break;
				case 2:
					SampleGroup3_Write();
					break;
				case 3:
					SampleGroup4_Write();
					break;
				default:
					break;
			}
			return;
		}
		/// <summary>
		/// ZeroWriteボタン押下時
		/// </summary>
		private void ZeroWriteButton_Click(object sender, System.EventArgs e)
		{
			int iIndex = SampleGroupList.SelectedIndex;
			switch(iIndex)
			{
				case 0:
					SampleGroup1_ZeroWrite();
					break;
				case 1:
					SampleGroup2_ZeroWrite();
					break;
				case 2:
					SampleGroup3_ZeroWrite();
					break;
				case 3:
					SampleGroup4_ZeroWrite();
					break;
				default:
					break;
			}
			return;
		}
		/// <summary>
		/// グループ変数SampleGroup1の読み込み
		/// </summary>
		private void SampleGroup1_Read()
		{
			/* 定義されているグループ変数
			//===================================================================
			//	グローバル変数定義ファイル
			//===================================================================
			 [Symbol]
			 SampleGroup1:SampleGroup1;
			UNIT SampleGroup1;
			DIM Sym1_Word[2];
			VAR Sym1_OffsetBit;
			DOUBLE WORD Sym2_DWord;
			BIT Sym3_Bit[2];
			CHAR Sym4_String[10];
			STRUCT_END;
			*/
			int iRtn = 0;
			// The object goes by ref so the read call can fill it; on success its array holds one
			// entry per leaf member of the group.
			ProEasy.EasyObject easyObj = new ProEasy.EasyObject();
			//Read
			iRtn = ProEasy.ReadSymbolVariant("PC1","SampleGroup1",ref easyObj);
			// A nonzero return means the read failed; returning here leaves the previous result
			// text unchanged and skips unpacking an object that was not filled.
			if (iRtn != 0)
			{
				//異常 エラー詳細情報を表示
				this.DispErr(iRtn);
				return;
			}
			//値を配列に入れる
			Array array = easyObj.GetArray();
			//各変数の値を読み込み
			//Symbol1の読み込み
			short[] sym1_Word = (short[])array.GetValue(0);
			//Symbol1_OffsetBitsの読み込み
			bool[] sym1_OffsetBits = (bool[])array.GetValue(1);
			//Sumbal2の読み込み
			int[] sym2_DWord = (int[])array.GetValue(2);
			//Sumbal3の読み込み
			bool[] sym3_bit = (bool[])array.GetValue(3);
			//Sumbal4の読み込み
			string sym4_String = (string)array.GetValue(4);
			
			string sRtn;
			// Members that the group definition declares as single values (Sym1_OffsetBit,
			// Sym2_DWord) are cast to arrays on read, so only element [0] is shown; Sym1_Word and
			// Sym3_Bit show both declared elements.
			sRtn = "SampleGroup1.Sym1_Word[0]   =  " + string.Format("{0} " , sym1_Word[0]) + sCRLF
						+ "SampleGroup1.Sym1_Word[1]   =  " + string.Format("{0} " , sym1_Word[1]) + sCRLF
						+ "SampleGroup1.Sym1_OffsetBif =  " + string.Format("{0} " , sym1_OffsetBits[0]) + sCRLF
						+ "SampleGroup1.Sym2_DWord     =  " + string.Format("{0} " , sym2_DWord[0]) + sCRLF
						+ "SampleGroup1.Sym3_Bit[0]    =  " + string.Format("{0} " , sym3_bit[0]) + sCRLF
						+ "SampleGroup1.Sym3_Bit[1]    =  " + string.Format("{0} " , sym3_bit[1]) + sCRLF
						+ "SampleGroup1.Sym4_String    = \"" + string.Format("{0:10.10}" , sym4_String) + "\" ";
			// Assigning Text replaces whatever an earlier read displayed.
			this.ResultData.Text = sRtn;

			return;
		}
		/// <summary>
		/// グループ変数SampleGroup1の書き込み
		/// </summary>
		private void SampleGroup1_Write()
		{
			int iRtn = 0;
			//配列に値をセット
			ProEasy.EasyObject easyObj = new ProEasy.EasyObject();
			// The write layout matches the read layout slot for slot: Sym1_Word, Sym1_OffsetBit,
			// Sym2_DWord, Sym3_Bit, Sym4_String. Here, though, single-value members go in as a
			// plain bool and int rather than as arrays.
			ArrayList alSet = new ArrayList();
			short[] sym1_Word = new short[]{1,1};
			bool sym1_OffsetBits = true;
			int sym2_DWord = 1;
			bool[] sym3_bit = new bool[]{true,true};
			// "TestWrite_" is ten characters, the declared length of CHAR Sym4_String[10].
			string sym4_String = "TestWrite_";
			alSet.Add(sym1_Word);
			alSet.Add(sym1_OffsetBits);
			alSet.Add(sym2_DWord);
			alSet.Add(sym3_bit);
			alSet.Add(sym4_String);
			// ToArray yields an object[] in Add order, which is the order the group's members are
			// matched against.
			easyObj.SetObject(alSet.ToArray());
			//Write
			iRtn = ProEasy.WriteSymbolVariant("PC1","SampleGroup1",easyObj);
			// On failure only the error dialog appears; on success nothing is shown, so a Read is
			// needed to see the new values.
			if (iRtn != 0)
			{
				//異常 エラー詳細情報を表示
				this.DispErr(iRtn);
			}
			return;
		}
		/// <summary>
		/// グループ変数SampleGroup1の書き込み(ゼロ)
		/// </summary>
		private void SampleGroup1_ZeroWrite()
		{
			int iRtn = 0;
			//配列に値をセット
			ProEasy.EasyObject easyObj = new ProEasy.EasyObject();
			ArrayList alSet = new ArrayList();
			// Every numeric and bit member is set to 0 or false, and the string to ten spaces, so
			// the whole group is overwritten rather than left partly unchanged.
			short[] sym1_Word = new short[]{0,0};
			bool sym1_OffsetBits = false;
			int sym2_DWord = 0;
			bool[] sym3_bit = new bool[]{false,false};
			string sym4_String = "          ";
			alSet.Add(sym1_Word);
			alSet.Add(sym1_OffsetBits);
			alSet.Add(sym2_DWord);
			alSet.Add(sym3_bit);
			alSet.Add(sym4_String);
			easyObj.SetObject(alSet.ToArray());
			//Write
			iRtn = ProEasy.WriteSymbolVariant("PC1","SampleGroup1",easyObj);
			if (iRtn != 0)
			{
				//異常 エラー詳細情報を表示
				this.DispErr(iRtn);
			}
			return;
		}
		/// <summary>
		/// グループ変数SampleGroup2の読み込み
		/// </summary>
		private void SampleGroup2_Read()
		{
			/* 定義されているグループ変数
			//===================================================================
			//	グローバル変数定義ファイル
			//===================================================================
			 [Symbol]
			 SampleGroup2:SampleGroup2ARY[2];
			UNIT SampleGroup2;
			DIM Sym1_Word[2];
			VAR Sym1_OffsetBit;
			DOUBLE WORD Sym2_DWord;
			CHAR Sym4_String[10];
			STRUCT_END;
			*/
			int iRtn = 0;
			ProEasy.EasyObject easyObj = new ProEasy.EasyObject();
			//Read
			iRtn = ProEasy.ReadSymbolVariant("PC1","SampleGroup2",ref easyObj);
			// As with SampleGroup1, a failed read stops before GetArray and leaves the old display
			// in place.
			if (iRtn != 0)
			{
				//異常 エラー詳細情報を表示
				this.DispErr(iRtn);
				return;
			}
			//値を配列に入れる
			Array array = easyObj.GetArray();
			//各変数の値を読み込み
			//Symbol1の読み込み
			short[] sym1_Word0 = (short[])array.GetValue(0);
			//Symbol1_OffsetBitsの読み込み
			bool[] sym1_OffsetBits0 = (bool[])array.GetValue(1);
			//Sumbal2の読み込み
			int[] sym2_DWord0 = (int[])array.GetValue(2);
			//Sumbal4の読み込み
			string sym4_String0 = (string)array.GetValue(3);

			//Symbol1の読み込み
			short[] sym1_Word1 = (short[])array.GetValue(4);
			//Symbol1_OffsetBitsの読み込み
			bool[] sym1_OffsetBits1 = (bool[])array.GetValue(5);
			//Sumbal2の読み込み
			int[] sym2_DWord1 = (int[])array.GetValue(6);
			//Sumbal4の読み込み
			string sym4_String1 = (string)array.GetValue(7);

			// SampleGroup2 is a two-element array of a four-member unit, flattened element by
			// element: element k, member m sits at index k*4+m. For example,
			// SampleGroup2[1].Sym2_DWord is 1*4+2 = 6.
			string sRtn0;
			sRtn0 = "SampleGroup2[0].Sym1_Word[0]   =  " + string.Format("{0} " , sym1_Word0[0]) + sCRLF
				+ "SampleGroup2[0].Sym1_Word[1]   =  " + string.Format("{0} " , sym1_Word0[1]) + sCRLF
				+ "SampleGroup2[0].Sym1_OffsetBif =  " + string.Format("{0} " , sym1_OffsetBits0[0]) + sCRLF
				+ "SampleGroup2[0].Sym2_DWord     =  " + string.Format("{0} " , sym2_DWord0[0]) + sCRLF
				+ "SampleGroup2[0].Sym4_String    = \"" + string.Format("{0:10.10}" , sym4_String0) + "\" ";

			string sRtn1;
			sRtn1 = "SampleGroup2[1].Sym1_Word[0]   =  " + string.Format("{0} " , sym1_Word1[0]) + sCRLF
				+ "SampleGroup2[1].Sym1_Word[1]   =  " + string.Format("{0} " , sym1_Word1[1]) + sCRLF
				+ "SampleGroup2[1].Sym1_OffsetBif =  " + string.Format("{0} " , sym1_OffsetBits1[0]) + sCRLF
				+ "SampleGroup2[1].Sym2_DWord     =  " + string.Format("{0} " , sym2_DWord1[0]) + sCRLF
				+ "SampleGroup2[1].Sym4_String    = \"" + string.Format("{0:10.10}" , sym4_String1) + "\" ";

			// Each block ends without a line break, so one CRLF is inserted between element 0 and
			// element 1.
			this.ResultData.Text = sRtn0 + sCRLF +sRtn1;
			return;
		}
		/// <summary>
		/// グループ変数SampleGroup2の書き込み
		/// </summary>
		private void SampleGroup2_Write()
		{
			int iRtn = 0;
			//配列に値をセット
			ProEasy.EasyObject easyObj = new ProEasy.EasyObject();
			// Values are added in the same flattened order the read uses: the four members of
			// element 0 first (slots 0 to 3), then the four of element 1 (slots 4 to 7).
			ArrayList alSet = new ArrayList();
			short[] sym1_Word0 = new short[]{1,1};
			bool sym1_OffsetBits0 = true;
			int sym2_DWord0 = 1;
			string sym4_String0 = "TestWrite_";

			short[] sym1_Word1 = new short[]{1,1};
			bool sym1_OffsetBits1 = true;
			int sym2_DWord1 = 1;
			string sym4_String1 = "TestWrite_";
			alSet.Add(sym1_Word0);
			alSet.Add(sym1_OffsetBits0);
			alSet.Add(sym2_DWord0);
			alSet.Add(sym4_String0);

			alSet.Add(sym1_Word1);
			alSet.Add(sym1_OffsetBits1);
			alSet.Add(sym2_DWord1);
			alSet.Add(sym4_String1);
			// All eight values go in one call; the list length must cover both array elements of
			// the group.
			easyObj.SetObject(alSet.ToArray());
			//Write
			iRtn = ProEasy.WriteSymbolVariant("PC1","SampleGroup2",easyObj);
			if (iRtn != 0)
			{
				//異常 エラー詳細情報を表示
				this.DispErr(iRtn);
			}
			return;
		}
		/// <summary>
		/// グループ変数SampleGroup2の書き込み(ゼロ)
		/// </summary>
		private void SampleGroup2_ZeroWrite()
		{
			int iRtn = 0;
			//配列に値をセット
			ProEasy.EasyObject easyObj = new ProEasy.EasyObject();
			// Both elements are cleared to 0, false and ten spaces in the same eight-slot order as
			// the write.
			ArrayList alSet = new ArrayList();
			short[] sym1_Word0 = new short[]{0,0};
			bool sym1_OffsetBits0 = false;
			int sym2_DWord0 = 0;
			string sym4_String0 = "          ";

			short[] sym1_Word1 = new short[]{0,0};
			bool sym1_OffsetBits1 = false;
			int sym2_DWord1 = 0;
			string sym4_String1 = "          ";
			alSet.Add(sym1_Word0);
			alSet.Add(sym1_OffsetBits0);
			alSet.Add(sym2_DWord0);
			alSet.Add(sym4_String0);

			alSet.Add(sym1_Word1);
			alSet.Add(sym1_OffsetBits1);
			alSet.Add(sym2_DWord1);
			alSet.Add(sym4_String1);
			easyObj.SetObject(alSet.ToArray());
			//Write
			iRtn = ProEasy.WriteSymbolVariant("PC1","SampleGroup2",easyObj);
			if (iRtn != 0)
			{
				//異常 エラー詳細情報を表示
				this.DispErr(iRtn);
			}
			return;
		}

		/// <summary>
		/// グループ変数SampleGroup3の読み込み
		/// </summary>
		private void SampleGroup3_Read()
		{
			/* 定義されているグループ変数
			//===================================================================
			//	グローバル変数定義ファイル
			//===================================================================
			 [Symbol]
			 SampleGroup3_1:SampleGroup3_1;
			UNIT SampleGroup3_1;
			DIM Sym1_Word[2];
			VAR Sym1_OffsetBit;
			SampleGroup3_2:SampleGroup3_2;
			UNIT SampleGroup3_2;
			DOUBLE WORD Sym2_DWord;
			BIT Sym3_Bit[2];
			STRUCT_END;
			CHAR Sym4_String[10];
			STRUCT_END;
			*/
			int iRtn = 0;
			// The nested unit SampleGroup3_2 is flattened inline where it is declared, so the
			// array order is Sym1_Word, Sym1_OffsetBit, then the nested Sym2_DWord and Sym3_Bit,
			// then Sym4_String. That gives the same five slots as SampleGroup1.
			ProEasy.EasyObject easyObj = new ProEasy.EasyObject();
			//Read
			iRtn = ProEasy.ReadSymbolVariant("PC1","SampleGroup3_1",ref easyObj);
			if (iRtn != 0)
			{
				//異常 エラー詳細情報を表示
				this.DispErr(iRtn);
				return;
			}
			//値を配列に入れる
			Array array = easyObj.GetArray();
			//各変数の値を読み込み
			//Symbol1の読み込み
			short[] sym1_Word = (short[])array.GetValue(0);
			//Symbol1_OffsetBitsの読み込み
			bool[] sym1_OffsetBits = (bool[])array.GetValue(1);
			//Sumbal2の読み込み
			int[] sym2_DWord = (int[])array.GetValue(2);
			//Sumbal3の読み込み
			bool[] sym3_bit = (bool[])array.GetValue(3);
			//Sumbal4の読み込み
			string sym4_String = (string)array.GetValue(4);
			
			string sRtn;
			// Tabs and spaces line up the "=" signs, since the nested member names are longer than
			// the top-level ones.
			sRtn = "SampleGroup3_1.Sym1_Word[0]\t\t\t\t\t=  " + string.Format("{0} " , sym1_Word[0]) + sCRLF
						+ "SampleGroup3_1.Sym1_Word[1]\t\t\t\t\t=  " + string.Format("{0} " , sym1_Word[1]) + sCRLF
						+ "SampleGroup3_1.Sym1_OffsetBif\t\t\t\t=  " + string.Format("{0} " , sym1_OffsetBits[0]) + sCRLF
						+ "SampleGroup3_1.SampleGroup3_2.Sym2_DWord    =  " + string.Format("{0} " , sym2_DWord[0]) + sCRLF
						+ "SampleGroup3_1.SampleGroup3_2.Sym3_Bit[0]   =  " + string.Format("{0} " , sym3_bit[0]) + sCRLF
						+ "SampleGroup3_1.SampleGroup3_2.Sym3_Bit[1]   =  " + string.Format("{0} " , sym3_bit[1]) + sCRLF
						+ "SampleGroup3_1.Sym4_String\t\t\t\t\t= \"" + string.Format("{0:10.10}" , sym4_String) + "\" ";
			this.ResultData.Text = sRtn;

			return;
		}
		/// <summary>
		/// グループ変数SampleGroup3の書き込み
		/// </summary>
		private void SampleGroup3_Write()
		{
			int iRtn = 0;
			//配列に値をセット
			ProEasy.EasyObject easyObj = new ProEasy.EasyObject();
			ArrayList alSet = new ArrayList();
			// Because nesting is flattened, this payload has the same shape and values as the
			// SampleGroup1 write; only the target symbol name differs.
			short[] sym1_Word = new short[]{1,1};
			bool sym1_OffsetBits = true;
			int sym2_DWord = 1;
			bool[] sym3_bit = new bool[]{true,true};
			string sym4_String = "TestWrite_";
			alSet.Add(sym1_Word);
			alSet.Add(sym1_OffsetBits);
			alSet.Add(sym2_DWord);
			alSet.Add(sym3_bit);
			alSet.Add(sym4_String);
			easyObj.SetObject(alSet.ToArray());
			//Write
			iRtn = ProEasy.WriteSymbolVariant("PC1","SampleGroup3_1",easyObj);
			if (iRtn != 0)
			{
				//異常 エラー詳細情報を表示
				this.DispErr(iRtn);
			}
			return;
		}
		/// <summary>
		/// グループ変数SampleGroup3の書き込み(ゼロ)
		/// </summary>
		private void SampleGroup3_ZeroWrite()
		{
			int iRtn = 0;
			//配列に値をセット
			ProEasy.EasyObject easyObj = new ProEasy.EasyObject();
			ArrayList alSet = new ArrayList();
			// The zero payload follows the same five-slot order, ending with a ten-space string.
			short[] sym1_Word = new short[]{0,0};
			bool sym1_OffsetBits = false;
			int sym2_DWord = 0;
			bool[] sym3_bit = new bool[]{false,false};
			string sym4_String = "          ";
			alSet.Add(sym1_Word);
			alSet.Add(sym1_OffsetBits);
			alSet.Add(sym2_DWord);
			alSet.Add(sym3_bit);
			alSet.Add(sym4_String);
			easyObj.SetObject(alSet.ToArray());
			//Write
			iRtn = ProEasy.WriteSymbolVariant("PC1","SampleGroup3_1",easyObj);
			if (iRtn != 0)
			{
				//異常 エラー詳細情報を表示
				this.DispErr(iRtn);
			}
			return;
		}
		/// <summary>
		/// グループ変数SampleGroup4の読み込み
		/// </summary>
		private void SampleGroup4_Read()
		{
			/* 定義されているグループ変数
			//===================================================================
			//	グローバル変数定義ファイル
			//===================================================================
			SampleGroup4_1:SampleGroup4_1ARY[2];
			UNIT SampleGroup4_1;
			DIM Sym1_Word[2];
			VAR Sym1_OffsetBit;
			SampleGroup4_2:SampleGroup4_2ARY[2];
			UNIT SampleGroup4_2;
			DOUBLE WORD Sym2_DWord;
			STRUCT_END;
			CHAR Sym4_String[10];
			STRUCT_END;
			*/
			int iRtn = 0;
			// SampleGroup4_1 is a two-element array whose units each hold a nested two-element
			// array of one DWord. Each outer element therefore takes five slots: Sym1_Word,
			// Sym1_OffsetBit, inner[0].Sym2_DWord, inner[1].Sym2_DWord, Sym4_String. Outer element
			// k starts at k*5, so SampleGroup4_1[1].SampleGroup4_2[1].Sym2_DWord is at 5+3 = 8.
			ProEasy.EasyObject easyObj = new ProEasy.EasyObject();
			//Read
			iRtn = ProEasy.ReadSymbolVariant("PC1","SampleGroup4_1",ref easyObj);
			if (iRtn != 0)
			{
				//異常 エラー詳細情報を表示
				this.DispErr(iRtn);
				return;
			}
			//値を配列に入れる
			Array array = easyObj.GetArray();
			//各変数の値を読み込み
			//Symbol1の読み込み
			short[] sym1_Word0 = (short[])array.GetValue(0);
			//Symbol1_OffsetBitsの読み込み
			bool[] sym1_OffsetBits0 = (bool[])array.GetValue(1);
			//Sumbal2の読み込み
			int[] sym2_DWord00 = (int[])array.GetValue(2);
			//Sumbal2の読み込み
			int[] sym2_DWord01 = (int[])array.GetValue(3);
			//Sumbal4の読み込み
			string sym4_String0 = (string)array.GetValue(4);

			//Symbol1の読み込み
			short[] sym1_Word1 = (short[])array.GetValue(5);
			//Symbol1_OffsetBitsの読み込み
			bool[] sym1_OffsetBits1 = (bool[])array.GetValue(6);
			//Sumbal2の読み込み
			int[] sym2_DWord10 = (int[])array.GetValue(7);
			//Sumbal2の読み込み
			int[] sym2_DWord11 = (int[])array.GetValue(8);
			//Sumbal4の読み込み
			string sym4_String1 = (string)array.GetValue(9);

			string sRtn0;
			// Each inner DWord slot is cast to int[] and only element [0] is printed. The string
			// here uses a plain "{0}" format, unlike the other groups.
			sRtn0 = "SampleGroup4_1[0].Sym1_Word[0]                 =  " + string.Format("{0} " , sym1_Word0[0]) + sCRLF
				+ "SampleGroup4_1[0].Sym1_Word[1]                 =  " + string.Format("{0} " , sym1_Word0[1]) + sCRLF
				+ "SampleGroup4_1[0].Sym1_OffsetBif               =  " + string.Format("{0} " , sym1_OffsetBits0[0]) + sCRLF
				+ "SampleGroup4_1[0].SampleGroup4_2[0].Sym2_DWord =  " + string.Format("{0} " , sym2_DWord00[0]) + sCRLF
				+ "SampleGroup4_1[0].SampleGroup4_2[1].Sym2_DWord =  " + string.Format("{0} " , sym2_DWord01[0]) + sCRLF
				+ "SampleGroup4_1[0].Sym4_String                  = \"" + string.Format("{0}" , sym4_String0) + "\"";

			string sRtn1;
			sRtn1 = "SampleGroup4_1[1].Sym1_Word[0]                 =  " + string.Format("{0} " , sym1_Word1[0]) + sCRLF
				+ "SampleGroup4_1[1].Sym1_Word[1]                 =  " + string.Format("{0} " , sym1_Word1[1]) + sCRLF
				+ "SampleGroup4_1[1].Sym1_OffsetBif               =  " + string.Format("{0} " , sym1_OffsetBits1[0]) + sCRLF
				+ "SampleGroup4_1[1].SampleGroup4_2[0].Sym2_DWord =  " + string.Format("{0} " , sym2_DWord10[0]) + sCRLF
				+ "SampleGroup4_1[1].SampleGroup4_2[1].Sym2_DWord =  " + string.Format("{0} " , sym2_DWord11[0]) + sCRLF
				+ "SampleGroup4_1[1].Sym4_String                  = \"" + string.Format("{0}" , sym4_String1) + "\" ";
			// Both outer elements are shown together, separated by one CRLF.
			this.ResultData.Text = sRtn0 + sCRLF + sRtn1;
			return;
		}
		/// <summary>
		/// グループ変数SampleGroup4の書き込み
		/// </summary>
		private void SampleGroup4_Write()
		{
			int iRtn = 0;
			//配列に値をセット
			ProEasy.EasyObject easyObj = new ProEasy.EasyObject();
			ArrayList alSet = new ArrayList();
			// The two outer elements get different values (1 versus 2, and "TestWrite1" versus
			// "TestWrite2", each ten characters), so a later Read shows which element each slot
			// landed in.
			short[] sym1_Word = new short[]{1,1};
			bool sym1_OffsetBits = true;
			int sym2_DWord0 = 1;
			int sym2_DWord1 = 1;
			string sym4_String = "TestWrite1";

			short[] sym1_Word1 = new short[]{2,2};
			bool sym1_OffsetBits1 = true;
			int sym2_DWord20 = 2;
			int sym2_DWord21 = 2;
			string sym4_String1 = "TestWrite2";
			// The ten values are added outer element by outer element, with the two inner DWords
			// between Sym1_OffsetBit and Sym4_String, matching the read indexes 0 to 9.
			alSet.Add(sym1_Word);
			alSet.Add(sym1_OffsetBits);
			alSet.Add(sym2_DWord0);
			alSet.Add(sym2_DWord1);
			alSet.Add(sym4_String);

			alSet.Add(sym1_Word1);
			alSet.Add(sym1_OffsetBits1);
			alSet.Add(sym2_DWord20);
			alSet.Add(sym2_DWord21);
			alSet.Add(sym4_String1);
			easyObj.SetObject(alSet.ToArray());
			//Write
			iRtn = ProEasy.WriteSymbolVariant("PC1","SampleGroup4_1",easyObj);
			if (iRtn != 0)
			{
				//異常 エラー詳細情報を表示
				this.DispErr(iRtn);
			}
			return;
		}
		/// <summary>
		/// グループ変数SampleGroup4の書き込み(ゼロ)
		/// </summary>
		private void SampleGroup4_ZeroWrite()
		{
			int iRtn = 0;
			//配列に値をセット
			ProEasy.EasyObject easyObj = new ProEasy.EasyObject();
			ArrayList alSet = new ArrayList();
			// Both outer elements and all four inner DWords are cleared, in the same ten-slot
			// order as the write.
			short[] sym1_Word = new short[]{0,0};
			bool sym1_OffsetBits = false;
			int sym2_DWord0 = 0;
			int sym2_DWord1 = 0;
			string sym4_String = "          ";

			short[] sym1_Word1 = new short[]{0,0};
			bool sym1_OffsetBits1 = false;
			int sym2_DWord20 = 0;
			int sym2_DWord21 = 0;
			string sym4_String1 = "          ";
			alSet.Add(sym1_Word);
			alSet.Add(sym1_OffsetBits);
			alSet.Add(sym2_DWord0);
			alSet.Add(sym2_DWord1);
			alSet.Add(sym4_String);

			alSet.Add(sym1_Word1);
			alSet.Add(sym1_OffsetBits1);
			alSet.Add(sym2_DWord20);
			alSet.Add(sym2_DWord21);
			alSet.Add(sym4_String1);
			easyObj.SetObject(alSet.ToArray());
			//Write
			iRtn = ProEasy.WriteSymbolVariant("PC1","SampleGroup4_1",easyObj);
			if (iRtn != 0)
			{
				//異常 エラー詳細情報を表示
				this.DispErr(iRtn);
			}
			return;
		}
		/// <summary>
		/// エラー時の詳細情報取得関数
		/// </summary>
		private void DispErr(int iErr) 
		{
			// The 256-character buffer of '\0' characters is passed by ref so the library call can
			// place the message text for iErr into it.
			string strBuf = new string('\0' , 256);	//返却用詳細情報欄
			ProEasy.EasyLoadErrorMessageEx(iErr,ref strBuf);
			// strBuf is shown exactly as returned by the call above; this method only reports the
			// error and does not stop the calling method.
			System.Windows.Forms.MessageBox.Show(strBuf);
		}
	}
}
