/*
 * Runs one Windows Forms window that reads, writes or zeroes one of four grouped variables through
 * the ProEasy library, chosen from a drop-down list. Each button's Click handler is wired by that
 * button's property setter while InitializeComponent runs. The handler then switches on the list's
 * SelectedIndex to call the matching group method, so the item order in the list and the case
 * numbers in the three switches must stay in step. Read methods take a flat, position-indexed
 * array from ReadSymbolVariant, cast each slot to its expected type and print the values into the
 * multiline text box. Write methods build the same positional layout in an ArrayList and pass it
 * to WriteSymbolVariant. Each read or write call returns a status code, and any non-zero code goes
 * to DispErr, which shows the library's message text in a message box.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using ProEasyDotNet;

#endregion

namespace EasySample_GroupAccess
{
    /// <summary>Form1 の概要の説明です。</summary>
    public class GroupAccessForm : Form
    {
        /// <summary>
        /// The AccessedThroughProperty attribute marks each backing field as reached through the
        /// named property. Code in this class assigns controls through the properties, which lets
        /// the button setters rewire their Click handlers.
        /// </summary>
        [AccessedThroughProperty("ResultData")]
        private TextBox _ResultData;

        [AccessedThroughProperty("Label1")]
        private Label _Label1;

        [AccessedThroughProperty("ZeroWriteButton")]
        private Button _ZeroWriteButton;

        [AccessedThroughProperty("ReadSymbolButton")]
        private Button _ReadSymbolButton;

        [AccessedThroughProperty("WriteSymbolButton")]
        private Button _WriteSymbolButton;

        [AccessedThroughProperty("SampleGroupList")]
        private ComboBox _SampleGroupList;

        private IContainer components;

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for COM-based features
        /// such as the clipboard and common dialogs.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Starts the message loop on this form, and returns only when the form closes.
            Application.Run(new GroupAccessForm());
        }

        public GroupAccessForm()
        {
            // The handler is attached before the controls exist, but Load fires only when the form
            // is first shown, by which time InitializeComponent has created the combo box and
            // filled its items.
            Load += Form1_Load;
            // Assigning the buttons through their properties here is what attaches the three Click
            // handlers.
            InitializeComponent();
        }

        /// <summary>
        /// Standard dispose pattern: disposing is true only on an explicit Dispose call, so managed
        /// components are released only then, and the base form always gets its turn afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }


        /// <summary>ReadButton - デザイン サポートに必要です。</summary>
        /// <value>	The read symbol button. </value>
        internal virtual Button ReadSymbolButton
        {
            // Synchronized takes a lock on this instance for the setter, so two threads cannot
            // interleave the unhook and rehook steps; the getter is not locked.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Detaching from the previous button first keeps an old button from still calling
                // ReadSymbolButton_Click after it is replaced.
                if (_ReadSymbolButton != null)
                {
                    _ReadSymbolButton.Click -= ReadSymbolButton_Click;
                }

                _ReadSymbolButton = value;
                // A null value leaves the property with no button and no handler attached.
                if (_ReadSymbolButton != null)
                {
                    _ReadSymbolButton.Click += ReadSymbolButton_Click;
                }
            }
            get { return _ReadSymbolButton; }
        }

        /// <summary>
        ///     WriteButton - デザイン サポートに必要です。
        /// </summary>
        /// <value>	The write symbol button. </value>
        internal virtual Button WriteSymbolButton
        {
            // Same detach-then-attach rewiring as ReadSymbolButton, for the Write handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_WriteSymbolButton != null)
                {
                    _WriteSymbolButton.Click -= WriteSymbolButton_Click;
                }

                _WriteSymbolButton = value;
                if (_WriteSymbolButton != null)
                {
                    _WriteSymbolButton.Click += WriteSymbolButton_Click;
                }
            }
            get { return _WriteSymbolButton; }
        }

        /// <summary>ZeroWriteButton - デザイン サポートに必要です。</summary>
        /// <value>	The zero write button. </value>
        internal virtual Button ZeroWriteButton
        {
            // Same rewiring pattern again, here for the zero-write handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ZeroWriteButton != null)
                {
                    _ZeroWriteButton.Click -= ZeroWriteButton_Click;
                }

                _ZeroWriteButton = value;
                if (_ZeroWriteButton != null)
                {
                    _ZeroWriteButton.Click += ZeroWriteButton_Click;
                }
            }
            get { return _ZeroWriteButton; }
        }

        /// <summary>
        ///     ResultData - デザイン サポートに必要です。
        /// </summary>
        /// <value>	The result data. </value>
        internal virtual TextBox ResultData
        {
            // These setters only store the control, because this class subscribes to no events on
            // the text box, label or combo box.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ResultData = value; }
            get { return _ResultData; }
        }

        /// <summary>Label1 - デザイン サポートに必要です。</summary>
        /// <value>	The first label. </value>
        internal virtual Label Label1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label1 = value; }
            get { return _Label1; }
        }

        /// <summary>
        ///     Comboboxをことで、サンプルグループの取得関数作成、ランレート設定で
        ///     作成した、取得したいサンプルグループを選択する
        /// </summary>
        /// <value>	The sample group list. </value>
        internal virtual ComboBox SampleGroupList
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _SampleGroupList = value; }
            get { return _SampleGroupList; }
        }

        /// <summary>
        ///     デザイナ サポートに必要なメソッドです。
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            ReadSymbolButton = new Button();
            WriteSymbolButton = new Button();
            ZeroWriteButton = new Button();
            ResultData = new TextBox();
            Label1 = new Label();
            SampleGroupList = new ComboBox();
            SuspendLayout();
            // 
            // ReadButton
            // 
            ReadSymbolButton.Location = new Point(16, 40);
            ReadSymbolButton.Name = "ReadSymbolButton";
            ReadSymbolButton.Size = new Size(128, 24);
            ReadSymbolButton.TabIndex = 1;
            ReadSymbolButton.Text = "Read";
            // 
            // WriteButton
            // 
            WriteSymbolButton.Location = new Point(184, 40);
            WriteSymbolButton.Name = "WriteSymbolButton";
            WriteSymbolButton.Size = new Size(128, 24);
            WriteSymbolButton.TabIndex = 2;
            WriteSymbolButton.Text = "Write";
            // 
            // btnZeroWrite
            // 
            ZeroWriteButton.Location = new Point(352, 40);
            ZeroWriteButton.Name = "ZeroWriteButton";
            ZeroWriteButton.Size = new Size(128, 24);
            ZeroWriteButton.TabIndex = 3;
            ZeroWriteButton.Text = "ZeroWrite";
            // 
            // txtResult
            // 
            ResultData.Location = new Point(16, 96);
            ResultData.Multiline = true;
            ResultData.Name = "ResultData";
            ResultData.Size = new Size(464, 160);
            ResultData.TabIndex = 4;
            ResultData.Text = "";
            // 
            // lblResult
            // 
            Label1.Location = new Point(16, 80);
            Label1.Name = "Label1";
            Label1.Size = new Size(64, 16);
            Label1.TabIndex = 5;
            Label1.Text = "ReadResult";
            // 
            // cmbGetSampleGroupFunc
            // 
            SampleGroupList.DropDownStyle = ComboBoxStyle.DropDownList;
            SampleGroupList.Items.AddRange(new object[] {
            "SampleGroup1",
            "SampleGroup2",
            "SampleGroup3_1",
            "SampleGroup4_1"});
            SampleGroupList.Location = new Point(16, 8);
            SampleGroupList.Name = "SampleGroupList";
            SampleGroupList.Size = new Size(464, 21);
            SampleGroupList.TabIndex = 0;
            // 
            // Form1
            // 
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(488, 269);
            Controls.Add(SampleGroupList);
            Controls.Add(Label1);
            Controls.Add(ResultData);
            Controls.Add(ZeroWriteButton);
            Controls.Add(WriteSymbolButton);
            Controls.Add(ReadSymbolButton);
            Name = "GroupAccessForm";
            Text = "EasySample GroupAccess";
            ResumeLayout(false);
        }


        /// <summary>	フォームロード時ComboBoxの初期値.</summary>
        /// <param name="sender">入力元</param>
        /// <param name="e">An <see cref="EventArgs"/> instance containing the event data. </param>
        private void Form1_Load(object sender, EventArgs e)
        {
            // A DropDownList combo starts with SelectedIndex -1, which matches no case in the
            // button switches, so the buttons would do nothing. Setting 0 selects "SampleGroup1"
            // so that each button acts at once.
            SampleGroupList.SelectedIndex = 0;
        }

        /// <param name="sender">Readボタンクリック処理 </param>
        /// <param name="e">An <see cref="EventArgs"/> instance containing the event data. </param>
        private void ReadSymbolButton_Click(object sender, EventArgs e)
        {
            // The case numbers follow the order of the items added in InitializeComponent. For
            // example, choosing "SampleGroup3_1" gives index 2, so SampleGroup3_1_Read runs. Any
            // other index falls through and nothing happens.
            switch (SampleGroupList.SelectedIndex)
            {
                case 0:
                    SampleGroup1_Read();
                    break;
                case 1:
                    SampleGroup2_Read();
                    break;
                case 2:
                    SampleGroup3_1_Read();
                    break;
                case 3:
                    SampleGroup4_1_Read();
                    break;
            }
        }

        /// <summary>
        ///     Writeボタンクリック処理
        /// </summary>
        /// <param name="sender">入力元</param>
        /// <param name="e">An <see cref="EventArgs"/> instance containing the event data. </param>
        private void WriteSymbolButton_Click(object sender, EventArgs e)
        {
            // Same index-to-group mapping as the Read handler; adding a list item needs a new case
            // in all three switches.
            switch (SampleGroupList.SelectedIndex)
            {
                case 0:
                    SampleGroup1_Write();
                    break;
                case 1:
                    SampleGroup2_Write();
                    break;
                case 2:
                    SampleGroup3_1_Write();
                    break;
                case 3:
                    SampleGroup4_1_Write();
                    break;
            }
        }

        /// <summary>	ゼロ書き込みボタンクリック処理.</summary>
        /// <param name="sender">入力元</param>
        /// <param name="e">An <see cref="EventArgs"/> instance containing the event data. </param>
        private void ZeroWriteButton_Click(object sender, EventArgs e)
        {
            // Same mapping again, routing to the zero-write methods.
            switch (SampleGroupList.SelectedIndex)
            {
                case 0:
                    SampleGroup1_ZeroWrite();
                    break;
                case 1:
                    SampleGroup2_ZeroWrite();
                    break;
                case 2:
                    SampleGroup3_1_ZeroWrite();
                    break;
                case 3:
                    SampleGroup4_1_ZeroWrite();
                    break;
            }
        }

        /// <summary>
        ///     SampleGroup1取得サンプル
        /// </summary>
        private void SampleGroup1_Read()
        {
            int iRet;
            // Starts at its default value and is filled by ReadSymbolVariant through the ref
            // argument.
            ProEasy.EasyObject refData = default(ProEasy.EasyObject);

            // The returned code is treated as success only when it is zero.
            iRet = ProEasy.ReadSymbolVariant("PC1", // 接続先ｺﾝﾄﾛﾗNET名（変更可能）
                // （注）実行形式(EXE)ファイルで実行する場合は、サーバエントリ名と同じにしてください
                "SampleGroup1", // サンプルファンクション名
                ref refData); // ＧｒｏｕｐVariableの値格納

            if (iRet != 0)
            {
                // On failure the text box keeps whatever an earlier read put there.
                DispErr(iRet);
            }
            else
            {
                // GetArray yields the group's values by position, and the casts below fix the
                // layout: 0 is short[] words, 1 is bool[] offset bit, 2 is int[] dword, 3 is
                // bool[] bits and 4 is the string. A slot of another type makes the cast throw
                // InvalidCastException, and fewer than five slots makes GetValue throw
                // IndexOutOfRangeException.
                Array rgVar = refData.GetArray();
                var ssngSym1_Word = (short[]) (rgVar.GetValue(0));
                var bgSym1_OffsetBit = (bool[]) (rgVar.GetValue(1));
                // Slot 3 is taken before slot 2 here, and the printed lines follow that same order
                // rather than slot order.
                var bgSym3_Bit = (bool[]) (rgVar.GetValue(3));
                var inSym4_DWord = (int[]) (rgVar.GetValue(2));
                // The VB runtime helper converts the boxed slot value to a string.
                var psSym2_String = StringType.FromObject(rgVar.GetValue(4));


                string strResult;
                // Lines are joined with "\r\n" because a multiline TextBox breaks lines on CR LF.
                // The words and bits arrays must hold at least two elements, and the others at
                // least one, or the indexing throws.
                strResult = string.Format("SampleGroup1.Sym1_Word(0)   =  {0} ", ssngSym1_Word[0]) + "\r\n";
                strResult = strResult + string.Format("SampleGroup1.Sym1_Word(1)   =  {0} ", ssngSym1_Word[1]) + "\r\n";
                strResult = strResult + string.Format("SampleGroup1.Sym1_OffsetBif =  {0} ", bgSym1_OffsetBit[0]) +
                            "\r\n";
                strResult = strResult + string.Format("SampleGroup1.Sym4_DWord     =  {0} ", inSym4_DWord[0]) + "\r\n";
                strResult = strResult + string.Format("SampleGroup1.Sym3_Bit(0)    =  {0} ", bgSym3_Bit[0]) + "\r\n";
                strResult = strResult + string.Format("SampleGroup1.Sym3_Bit(1)    =  {0} ", bgSym3_Bit[1]) + "\r\n";
                // The last line gets no trailing break, so the text ends on the string value.
                strResult = strResult + string.Format("SampleGroup1.Sym2_String    = \"{0}\" ", psSym2_String);

                ResultData.Text = strResult;
            }
        }

        /// <summary>
        ///     SampleGroup1書き込みサンプル
        /// </summary>
        private void SampleGroup1_Write()
        {
            int iRet;
            var inputData = new ProEasy.EasyObject();
            // ArrayList collects values of mixed types. Their insertion order becomes the slot
            // order sent to the library, so it must match the read layout.
            var allArrayData = new ArrayList();

            // ========== 入力データ作成 ==========
            // 〔注意〕GroupVariableは構造体ではなく、オブジェクトで構成されているため、
            // 入力データはobject型の配列をArrayList型にして入力している
            short[] ssngSym1_Word = {1, 1};
            // Offset bit and dword are added as single boxed values, while the read method casts
            // the same slots to bool[] and int[].
            var bSym1_OffsetBit = true;
            var bgSym3_Bit = new[] {true, true};
            var inSym4_DWord = 1;
            var psSym2_String = "TestWrite_";

            // Resulting slots: 0 short[]{1,1}, 1 true, 2 1, 3 bool[]{true,true}, 4 "TestWrite_".
            // These are the same positions SampleGroup1_Read takes.
            allArrayData.Add(ssngSym1_Word);
            allArrayData.Add(bSym1_OffsetBit);
            allArrayData.Add(inSym4_DWord);
            allArrayData.Add(bgSym3_Bit);
            allArrayData.Add(psSym2_String);

            // GroupVariableへのデータ入力
            inputData.SetObject(allArrayData.ToArray());

            // On success nothing is shown; reading the group afterwards displays what was stored.
            iRet = ProEasy.WriteSymbolVariant("PC1", // 接続先ｺﾝﾄﾛﾗNET名（変更可能）
                // （注）実行形式(EXE)ファイルで実行する場合は、サーバエントリ名と同じにしてください
                "SampleGroup1", // サンプルファンクション名
                inputData); // 入力値
            if (iRet != 0)
            {
                DispErr(iRet);
            }
        }

        /// <summary>
        ///     SampleGroup1ゼロ書き込みサンプル
        /// </summary>
        private void SampleGroup1_ZeroWrite()
        {
            var allArrayData = new ArrayList();
            int iRet;
            var inputData = new ProEasy.EasyObject();
            short[] ssngSym1_Word = {0, 0};
            var bSym1_OffsetBit = false;
            var bgSym3_Bit = new[] {false, false};
            var inSym4_DWord = 0;
            // The string slot is filled with a ten-space string rather than being left empty.
            var psSym2_String = "          ";

            // Same five-slot order as SampleGroup1_Write, with every value zero, false or blank.
            allArrayData.Add(ssngSym1_Word);
            allArrayData.Add(bSym1_OffsetBit);
            allArrayData.Add(inSym4_DWord);
            allArrayData.Add(bgSym3_Bit);
            allArrayData.Add(psSym2_String);
            inputData.SetObject(allArrayData.ToArray());
            iRet = ProEasy.WriteSymbolVariant("PC1", "SampleGroup1", inputData);

            if (iRet != 0)
            {
                DispErr(iRet);
            }
        }

        /// <summary>
        ///     SampleGroup2取得サンプル
        /// </summary>
        private void SampleGroup2_Read()
        {
            int iRet;
            ProEasy.EasyObject refData = default(ProEasy.EasyObject);


            // SampleGroup2 comes back as two elements flattened into one array, with four slots
            // per element.
            iRet = ProEasy.ReadSymbolVariant("PC1", "SampleGroup2", ref refData);

            if (iRet != 0)
            {
                DispErr(iRet);
            }
            else
            {
                // Slots 0 to 3 belong to element 0 and slots 4 to 7 to element 1, each as words,
                // offset bit, dword and string. The printed labels are kept as they stand and do
                // not follow the variable names.
                Array rgVar = refData.GetArray();


                // SampleGroup2[0]
                var ssngSym1_Word0 = (short[]) (rgVar.GetValue(0));
                var bgSym1_OffsetBit0 = (bool[]) (rgVar.GetValue(1));
                var inSym4_DWord0 = (int[]) (rgVar.GetValue(2));
                var psSym2_String0 = StringType.FromObject(rgVar.GetValue(3));

                // SampleGroup2[1]
                var ssngSym1_Word1 = (short[]) (rgVar.GetValue(4));
                var bgSym1_OffsetBit1 = (bool[]) (rgVar.GetValue(5));
                var inSym2_DWord1 = (int[]) (rgVar.GetValue(6));
                var psSym2_String1 = StringType.FromObject(rgVar.GetValue(7));


                string strResult0;
                // Starts empty but is always overwritten below before use.
                var strResult1 = "";

                strResult0 = string.Format("SampleGroup2(0).Sym1_Word(0)   =  {0} ", ssngSym1_Word0[0]) + "\r\n";
                strResult0 = strResult0 + string.Format("SampleGroup2(0).Sym1_Word(1)   =  {0} ", ssngSym1_Word0[1]) +
                             "\r\n";
                strResult0 = strResult0 + string.Format("SampleGroup2(0).Sym1_OffsetBif =  {0} ", bgSym1_OffsetBit0[0]) +
                             "\r\n";
                strResult0 = strResult0 + string.Format("SampleGroup2(0).Sym2_DWord     =  {0} ", inSym4_DWord0[0]) +
                             "\r\n";
                strResult0 = strResult0 + string.Format("SampleGroup2(0).Sym4_String    = \"{0}\" ", psSym2_String0);


                strResult1 = string.Format("SampleGroup2(1).Sym1_Word(0)   =  {0} ", ssngSym1_Word1[0]) + "\r\n";
                strResult1 = strResult1 + string.Format("SampleGroup2(1).Sym1_Word(1)   =  {0} ", ssngSym1_Word1[1]) +
                             "\r\n";
                strResult1 = strResult1 + string.Format("SampleGroup2(1).Sym1_OffsetBif =  {0} ", bgSym1_OffsetBit1[0]) +
                             "\r\n";
                strResult1 = strResult1 + string.Format("SampleGroup2(1).Sym2_DWord     =  {0} ", inSym2_DWord1[0]) +
                             "\r\n";
                strResult1 = strResult1 + string.Format("SampleGroup2(1).Sym4_String    = \"{0}\" ", psSym2_String1);

                // strResult0 has no trailing break, so the added "\r\n" starts element 1's lines
                // on a fresh line without a blank line between the blocks.
                ResultData.Text = strResult0 + "\r\n" + strResult1;
            }
        }

        /// <summary>
        ///     SampleGroup2書き込みサンプル
        /// </summary>
        private void SampleGroup2_Write()
        {
            int iRet;
            var inputData = new ProEasy.EasyObject();
            var allArrayData = new ArrayList();

            // SampleGroup2[0]
            short[] ssngSym1_Word0 = {1, 1};
            var bgSym1_OffsetBit0 = true;
            var inSym4_DWord0 = 1;
            var psSym2_String0 = "TestWrite1";
            // SampleGroup2[1]
            short[] ssngSym1_Word1 = {1, 1};
            // Despite its name, this value fills slot 5, which the read method takes as element
            // 1's offset bit.
            var bgSym3_Bit1 = true;
            var inSym4_DWord1 = 1;
            var psSym2_String1 = "TestWrite2";

            // Eight slots in element order: 0 to 3 for element 0 and 4 to 7 for element 1. Both
            // elements get 1 and true, and only their strings differ.
            allArrayData.Add(ssngSym1_Word0);
            allArrayData.Add(bgSym1_OffsetBit0);
            allArrayData.Add(inSym4_DWord0);
            allArrayData.Add(psSym2_String0);
            allArrayData.Add(ssngSym1_Word1);
            allArrayData.Add(bgSym3_Bit1);
            allArrayData.Add(inSym4_DWord1);
            allArrayData.Add(psSym2_String1);

            // GroupVariableへのデータ入力
            inputData.SetObject(allArrayData.ToArray());

            iRet = ProEasy.WriteSymbolVariant("PC1", // 接続先ｺﾝﾄﾛﾗNET名（変更可能）
                // （注）実行形式(EXE)ファイルで実行する場合は、サーバエントリ名と同じにしてください
                "SampleGroup2", // サンプルファンクション名
                inputData); // 入力値
            if (iRet != 0)
            {
                DispErr(iRet);
            }
        }

        /// <summary>
        ///     SampleGroup2ゼロ書き込みサンプル
        /// </summary>
        private void SampleGroup2_ZeroWrite()
        {
            var allArrayData = new ArrayList();
            int iRet;
            var inputData = new ProEasy.EasyObject();

            // SampleGroup2[0]
            short[] ssngSym1_Word0 = {0, 0};
            var bgSym1_OffsetBit0 = false;
            var inSym4_DWord0 = 0;
            var psSym2_String0 = "          ";
            // SampleGroup2[1]
            short[] ssngSym1_Word1 = {0, 0};
            var bgSym3_Bit1 = false;
            var inSym4_DWord1 = 0;
            var psSym2_String1 = "          ";

            // Same eight-slot order as SampleGroup2_Write, with zeros, false and ten-space
            // strings.
            allArrayData.Add(ssngSym1_Word0);
            allArrayData.Add(bgSym1_OffsetBit0);
            allArrayData.Add(inSym4_DWord0);
            allArrayData.Add(psSym2_String0);
            allArrayData.Add(ssngSym1_Word1);
            allArrayData.Add(bgSym3_Bit1);
            allArrayData.Add(inSym4_DWord1);
            allArrayData.Add(psSym2_String1);

            // GroupVariableへのデータ入力
            inputData.SetObject(allArrayData.ToArray());


            iRet = ProEasy.WriteSymbolVariant("PC1", "SampleGroup2", inputData);
            if (iRet != 0)
            {
                DispErr(iRet);
            }
        }

        /// <summary>
        ///     SampleGroup3_1取得サンプル
        /// </summary>
        private void SampleGroup3_1_Read()
        {
            int iRet;
            ProEasy.EasyObject refData = default(ProEasy.EasyObject);

            // SampleGroup3_1 holds a nested SampleGroup3_2 whose dword and bits are flattened in
            // line between the offset bit and the string.
            iRet = ProEasy.ReadSymbolVariant("PC1", "SampleGroup3_1", ref refData);

            if (iRet != 0)
            {
                DispErr(iRet);
            }
            else
            {
                // Slots: 0 short[] words, 1 bool[] offset bit, 2 int[] nested dword, 3 bool[]
                // nested bits, 4 string. This is the same positional shape as SampleGroup1, with
                // different printed labels.
                Array rgVar = refData.GetArray();
                var ssngSym1_Word = (short[]) (rgVar.GetValue(0));
                var bgSym1_OffsetBit0 = (bool[]) (rgVar.GetValue(1));
                var inSym2_DWord = (int[]) (rgVar.GetValue(2));
                var bgSym3_Bit = (bool[]) (rgVar.GetValue(3));
                var psSym2_String = StringType.FromObject(rgVar.GetValue(4));
                string strResult;
                strResult = string.Format("SampleGroup3_1.Sym1_Word(0)                =  {0} ", ssngSym1_Word[0]) +
                            "\r\n";
                strResult = strResult + string.Format("SampleGroup3_1.Sym1_Word(1)                =  {0} ",
                    ssngSym1_Word[1]) + "\r\n";
                strResult = strResult + string.Format("SampleGroup3_1.Sym1_OffsetBif              =  {0} ",
                    bgSym1_OffsetBit0[0]) + "\r\n";
                strResult = strResult + string.Format("SampleGroup3_1.SampleGroup3_2.Sym2_DWord   =  {0} ",
                    inSym2_DWord[0]) + "\r\n";
                strResult = strResult + string.Format("SampleGroup3_1.SampleGroup3_2.Sym3_Bit(0)  =  {0} ",
                    bgSym3_Bit[0]) + "\r\n";
                strResult = strResult + string.Format("SampleGroup3_1.SampleGroup3_2.Sym3_Bit(1)  =  {0} ",
                    bgSym3_Bit[1]) + "\r\n";
                strResult = strResult + string.Format("SampleGroup3_1.Sym4_String                 = \"{0}\" ",
                    psSym2_String);

                ResultData.Text = strResult;
            }
        }

        /// <summary>
        ///     SampleGroup3_1書き込みサンプル
        /// </summary>
        private void SampleGroup3_1_Write()
        {
            int iRet;
            var inputData = new ProEasy.EasyObject();
            var allArrayData = new ArrayList();
            short[] ssngSym1_Word = {1, 1};
            var bSym1_OffsetBit = true;
            var bgSym2_DWord = 1;
            var bgSym3_Bit = new[] {true, true};
            var psSym2_String = "TestWrite_";

            // Insertion order matches the five read slots. bgSym2_DWord is an int despite its
            // prefix and fills the nested dword slot.
            allArrayData.Add(ssngSym1_Word);
            allArrayData.Add(bSym1_OffsetBit);
            allArrayData.Add(bgSym2_DWord);
            allArrayData.Add(bgSym3_Bit);
            allArrayData.Add(psSym2_String);

            // GroupVariableへのデータ入力
            inputData.SetObject(allArrayData.ToArray());

            iRet = ProEasy.WriteSymbolVariant("PC1", "SampleGroup3_1", inputData);
            if (iRet != 0)
            {
                DispErr(iRet);
            }
        }

        /// <summary>
        ///     SampleGroup3_1ゼロ書き込みサンプル
        /// </summary>
        private void SampleGroup3_1_ZeroWrite()
        {
            int iRet;
            var allArrayData = new ArrayList();
            var inputData = new ProEasy.EasyObject();
            short[] ssngSym1_Word = {0, 0};
            var bSym1_OffsetBit = false;
            var inSym2_DWord = 0;
            var bgSym3_Bit = new[] {false, false};
            var psSym2_String = "          ";

            // Zeroing uses the same five-slot order as the write above.
            allArrayData.Add(ssngSym1_Word);
            allArrayData.Add(bSym1_OffsetBit);
            allArrayData.Add(inSym2_DWord);
            allArrayData.Add(bgSym3_Bit);
            allArrayData.Add(psSym2_String);

            // GroupVariableへのデータ入力
            inputData.SetObject(allArrayData.ToArray());

            iRet = ProEasy.WriteSymbolVariant("PC1", "SampleGroup3_1", inputData);

            if (iRet != 0)
            {
                DispErr(iRet);
            }
        }

        /// <summary>
        ///     SampleGroup4_1取得サンプル
        /// </summary>
        private void SampleGroup4_1_Read()
        {
            int iRet;
            ProEasy.EasyObject refData = default(ProEasy.EasyObject);

            // SampleGroup4_1 comes back as two elements with five slots each, because every
            // element carries two entries of a nested SampleGroup4_2 dword.
            iRet = ProEasy.ReadSymbolVariant("PC1", "SampleGroup4_1", ref refData);

            if (iRet != 0)
            {
                DispErr(iRet);
            }
            else
            {
                // Element 0 takes slots 0 to 4: words, offset bit, the first nested dword, the
                // second nested dword and the string.
                Array rgVar = refData.GetArray();
                // １プロットめの場合
                var ssngSym1_Word0 = (short[]) (rgVar.GetValue(0));
                var bgSym1_OffsetBit0 = (bool[]) (rgVar.GetValue(1));
                var inSym2_DWord0 = (int[]) (rgVar.GetValue(2));
                var inSym2_DWord1 = (int[]) (rgVar.GetValue(3));
                var psSym2_String0 = StringType.FromObject(rgVar.GetValue(4));

                // ２プロットめの場合
                var ssngSym1_Word1 = (short[]) (rgVar.GetValue(5));
                var bgSym1_OffsetBit1 = (bool[]) (rgVar.GetValue(6));
                var inSym2_DWord2 = (int[]) (rgVar.GetValue(7));
                var inSym2_DWord3 = (int[]) (rgVar.GetValue(8));
                var psSym2_String1 = StringType.FromObject(rgVar.GetValue(9));

                string strResult0;
                // Starts empty but is always overwritten below before use.
                var strResult1 = "";

                // ２次元配列時１プロットめ
                strResult0 = string.Format("SampleGroup4_1(0).Sym1_Word(0)                     =  {0} ",
                    ssngSym1_Word0[0]) + "\r\n";
                strResult0 = strResult0 + string.Format("SampleGroup4_1(0).Sym1_Word(1)                     =  {0} ",
                    ssngSym1_Word0[1]) + "\r\n";
                strResult0 = strResult0 + string.Format("SampleGroup4_1(0).Sym1_OffsetBif                   =  {0} ",
                    bgSym1_OffsetBit0[0]) + "\r\n";
                strResult0 = strResult0 + string.Format("SampleGroup4_1(0).SampleGroup4_2(0).Sym2_DWord     =  {0} ",
                    inSym2_DWord0[0]) + "\r\n";
                strResult0 = strResult0 + string.Format("SampleGroup4_1(0).SampleGroup4_2(1).Sym2_DWord     =  {0} ",
                    inSym2_DWord1[0]) + "\r\n";
                strResult0 = strResult0 + string.Format("SampleGroup4_1(0).Sym4_String                      = \"{0}\" ",
                    psSym2_String0);

                // ２次元配列時２プロットめ
                strResult1 = string.Format("SampleGroup4_1(1).Sym1_Word(0)                     =  {0} ",
                    ssngSym1_Word1[0]) + "\r\n";
                strResult1 = strResult1 + string.Format("SampleGroup4_1(1).Sym1_Word(1)                     =  {0} ",
                    ssngSym1_Word1[1]) + "\r\n";
                strResult1 = strResult1 + string.Format("SampleGroup4_1(1).Sym1_OffsetBif                   =  {0} ",
                    bgSym1_OffsetBit1[0]) + "\r\n";
                strResult1 = strResult1 + string.Format("SampleGroup4_1(1).SampleGroup4_2(0).Sym2_DWord     =  {0} ",
                    inSym2_DWord2[0]) + "\r\n";
                strResult1 = strResult1 + string.Format("SampleGroup4_1(1).SampleGroup4_2(1).Sym2_DWord     =  {0} ",
                    inSym2_DWord3[0]) + "\r\n";
                strResult1 = strResult1 + string.Format("SampleGroup4_1(1).Sym4_String                      = \"{0}\" ",
                    psSym2_String1);


                // As in SampleGroup2_Read, the two blocks are joined by a single line break.
                ResultData.Text = strResult0 + "\r\n" + strResult1;
            }
        }

        /// <summary>
        ///     SampleGroup4_1書き込みサンプル
        /// </summary>
        private void SampleGroup4_1_Write()
        {
            int iRet;
            var inputData = new ProEasy.EasyObject();
            var allArrayData = new ArrayList();

            // Element 0 gets 1 in every numeric slot and element 1 gets 2, whereas both
            // SampleGroup2 elements get 1.
            short[] ssngSym1_Word0 = {1, 1};
            var bgSym1_OffsetBit0 = true;
            var inSym4_DWord0 = 1;
            var psgSym2_DWord0 = 1;
            var psSym2_String0 = "TestWrite1";

            short[] ssngSym1_Word1 = {2, 2};
            var bgSym1_OffsetBit1 = true;
            var inSym4_DWord1 = 2;
            var psgSym2_DWord1 = 2;
            var psSym2_String1 = "TestWrite2";

            // Slots 0 to 4: words, offset bit, inSym4_DWord0 as the first nested dword,
            // psgSym2_DWord0 as the second, then the string.
            allArrayData.Add(ssngSym1_Word0);
            allArrayData.Add(bgSym1_OffsetBit0);
            allArrayData.Add(inSym4_DWord0);
            allArrayData.Add(psgSym2_DWord0);
            allArrayData.Add(psSym2_String0);

            // Slots 5 to 9 repeat that order for element 1.
            allArrayData.Add(ssngSym1_Word1);
            allArrayData.Add(bgSym1_OffsetBit1);
            allArrayData.Add(inSym4_DWord1);
            allArrayData.Add(psgSym2_DWord1);
            allArrayData.Add(psSym2_String1);

            // GroupVariableへのデータ入力
            inputData.SetObject(allArrayData.ToArray());

            iRet = ProEasy.WriteSymbolVariant("PC1", "SampleGroup4_1", inputData);
            if (iRet != 0)
            {
                DispErr(iRet);
            }
        }

        /// <summary>	The SampleGroup41 zero write. </summary>
        private void SampleGroup4_1_ZeroWrite()
        {
            int iRet;
            var allArrayData = new ArrayList();
            short[] ssngSym1_Word0 = {0, 0};
            var bgSym1_OffsetBit0 = false;
            var inSym4_DWord0 = 0;
            var psgSym2_DWord0 = 0;
            var psSym2_String0 = "          ";

            short[] ssngSym1_Word1 = {0, 0};
            // bgSym1_OffsetorrrrBit1 fills slot 6, the offset-bit slot of element 1.
            var bgSym1_OffsetorrrrBit1 = false;
            var inSym4_DWord1 = 0;
            var psgSym2_DWord1 = 0;
            var psSym2_String1 = "          ";
            var inputData = new ProEasy.EasyObject();

            // Ten slots in the same order as SampleGroup4_1_Write, all zero, false or ten spaces.
            allArrayData.Add(ssngSym1_Word0);
            allArrayData.Add(bgSym1_OffsetBit0);
            allArrayData.Add(inSym4_DWord0);
            allArrayData.Add(psgSym2_DWord0);
            allArrayData.Add(psSym2_String0);

            allArrayData.Add(ssngSym1_Word1);
            allArrayData.Add(bgSym1_OffsetorrrrBit1);
            allArrayData.Add(inSym4_DWord1);
            allArrayData.Add(psgSym2_DWord1);
            allArrayData.Add(psSym2_String1);

            // GroupVariableへのデータ入力
            inputData.SetObject(allArrayData.ToArray());

            iRet = ProEasy.WriteSymbolVariant("PC1", "SampleGroup4_1", inputData);
            if (iRet != 0)
            {
                DispErr(iRet);
            }
        }


        //MsgBoxによるエラー表示
        //戻り値　なし
        private void DispErr(int iErrorCode)
        {
            // Starts null and receives, through the ref argument, the library's message text for
            // the given code.
            string Err_Message_Return = null;
            // エラーメッセージを取り込み
            ProEasy.EasyLoadErrorMessageEx(iErrorCode, ref Err_Message_Return);

            // 取り込んだエラーメッセージを表示
            MessageBox.Show(Err_Message_Return);
        }
    }
}
