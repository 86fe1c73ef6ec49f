/*
 * Keeps one shared RunOrderList and serves it to the UI as selection tables for triggers, buttons
 * and OCX areas, and moves its run-order tables to and from the "#PROCESS" sheet of an Excel
 * workbook. Edits go through CurrentRunOrderList: with no pushed copy, the getter returns a fresh
 * clone checked against the known trigger, button and OCX names, and the setter trims each table,
 * stores it back and drops any pushed copy. PushCurrentRunOrderList caches an edit copy that the
 * getter then returns untouched, until the setter, ClearCacheRunOrderList or ExcelRead discards
 * it. Button and OCX renames and OCX deletion rewrite the run-order tables before they change the
 * name lists.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using VeldaLor;
using VeldaLor.Interface;
using VeldaLor.RunOrderList;
using VeldaLor.RunOrderList.ExcelManage;
using VeldaLor.UtilStr;

namespace VeldaLor.RunOrderList
{
	/// <summary>
	/// RunOrderListの選択肢生成テーブル作成用クラスです。
	/// </summary>
	public sealed class RunOrderListManager : VeldaLor.Interface.ISelectionListManager
	{
		/// <summary>
		/// singltonなクラスのインスタンスです
		/// </summary>
		static private RunOrderListManager instance = new RunOrderListManager();


		/// <summary>
		/// Backing list created once in the constructor. Every Add, Clear, OCX and table operation
		/// here ends up on this object, and CurrentRunOrderList reads and writes its tables.
		/// </summary>
		private RunOrderList m_RunOrderList = null;

		/// <summary>
		/// 編集前のRunOrderListの値を保持するための変数です。
		/// </summary>
		private IRunOrder m_infRunOrder = null;

		#region Excel定数
		/// <summary>
		/// Excelシート名です
		/// </summary>
		private const string EXCEL_SHEET_NAME = "#PROCESS";
		/// <summary>
		/// RunOrderListのカウント情報の開始セル名(列名)です。
		/// </summary>
		private const string EXCEL_CELL_COUNT_COL = "A";
		/// <summary>
		/// RunOrderListのカウント情報の開始セル名(行名)です。
		/// </summary>
		private const int EXCEL_CELL_COUNT_ROW = 2;
		/// <summary>
		/// RunOrderListの処理情報の開始セル名(列名)です。
		/// </summary>
		private const string EXCEL_CELL_ACTION_COL = "A";
		/// <summary>
		/// RunOrderListの処理情報の開始セル名(行名)です。
		/// </summary>
		private const int EXCEL_CELL_ACTION_ROW = 7;
		#endregion

		#region 選択肢定数
		/// <summary>
		/// トリガの選択肢生成用テーブルのテーブル名です
		/// </summary>
		private const string TABLENAME_TRIGGER = "TriggerSelectList";
		/// <summary>
		/// ボタンの選択肢生成用テーブルのテーブル名です
		/// </summary>
		private const string TABLENAME_BUTTON = "ButtonSelectList";
		/// <summary>
		/// RunOrder起動コマンドの選択肢生成用テーブルのテーブル名です
		/// </summary>
		private const string TABLENAME_COMMAND = "CommandSelectList";
		/// <summary>
		/// OCXの選択肢生成用テーブルのテーブル名です
		/// </summary>
		private const string TABLENAME_OCX = "OCXSelectList";

		/// <summary>
		/// トリガの選択肢生成用テーブルのカラム名です
		/// </summary>
		public const string COLNAME_TRIGGER_ID = "id";
		/// <summary>
		/// ボタンの選択肢生成用テーブルのカラム名です
		/// </summary>
		public const string COLNAME_BUTTON_ID = "id";
		/// <summary>
		/// RunOrder起動コマンドの選択肢生成用テーブルのカラム名です
		/// </summary>
		public const string COLNAME_ACTION_ID = "id";
		/// <summary>
		/// RunOrder起動コマンドの選択肢生成用テーブルのカラム名です
		/// </summary>
		public const string COLNAME_ACTION_DISP = "disp";
		/// <summary>
		/// RunOrder起動コマンドの選択肢生成用テーブルのカラム名です
		/// </summary>
		public const string COLNAME_ACTION_FLG = "flg";
		/// <summary>
		/// RunOrder起動コマンドの選択肢にArea詳細が含まれているかを識別する値です
		/// </summary>
		public const string ACTION_FLG_BASE = "base";
		/// <summary>
		/// RunOrder起動コマンドの選択肢にArea詳細が含まれているかを識別する値です
		/// </summary>
		public const string ACTION_FLG_DETAIL = "detail";

		/// <summary>
		/// トリガ及びボタンの選択肢生成用テーブルのテーブル名です
		/// </summary>
		public const string TABLENAME_TRIGGERANDBUTTON = "TriggerAndButtonSelectList";
		/// <summary>
		/// トリガ及びボタンの選択肢生成用テーブルのカラム名です
		/// </summary>
		public const string COLNAME_TRIGGERANDBUTTON = "id";
		#endregion

		#region コンストラクタ
		/// <summary>
		/// プライベートコンストラクタです。
		/// シングルトンで利用する為、外部から直接呼ばれないように
		/// プライベートにしています
		/// </summary>
		private RunOrderListManager()
		{
			// Runs once, from the static initializer of instance, so the whole program shares this
			// single RunOrderList.
			m_RunOrderList = new RunOrderList();
		}
		#endregion


		#region SelectionListManager
		/// <summary>
		/// SelectionListManager
		/// </summary>
		static public ISelectionListManager SelectionListManager
		{
			get
			{
				// Same object as Instance, handed out through the ISelectionListManager interface
				// for callers that only need the selection tables.
				return instance;
			}
		}
		/// <summary>
		/// Instance
		/// </summary>
		static public RunOrderListManager Instance
		{
			get
			{
				return instance;
			}
		}

		#endregion


		#region OCXListを無理やり外部から見られるようにしているのを隠蔽
		/// <summary>
		/// 利用中のOCXのキー一覧
		/// </summary>
		public System.Collections.ICollection OCXKeys
		{
			get
			{
				return m_RunOrderList.OCXKeys;
			}
		}
		#endregion

		#region Excel書込/読込
		private string ExcelCellNameForCount
		{
			get
			{
				// "A" joined with 2 gives "A2", the top-left cell of the three-row count block
				// that ExcelRead reads and ExcelWrite writes.
				return EXCEL_CELL_COUNT_COL + EXCEL_CELL_COUNT_ROW.ToString();
			}
		}
		/// <summary>
		/// 処理の開始位置を示すセル位置
		/// </summary>
		private string ExcelCellNameForAction
		{
			get
			{
				// Gives "A7". ExcelRead starts reading the action rows here, and ExcelWrite starts
				// from the same row through GetExcelCellNameForAction.
				return EXCEL_CELL_ACTION_COL + EXCEL_CELL_ACTION_ROW.ToString();
			}
		}
		/// <summary>
		/// Excelファイルを読み込みます。
		/// </summary>
		/// <param name="strExcelFilePath"></param>
		public void ExcelRead(string strExcelFilePath)
		{
			object[,] objTextArray = null;
			int intTriggerCnt = 0;
			int intButtonCnt = 0;
			int intCommandCnt = 0;

			// The using block disposes the ExcelManager on every exit path, including the early
			// returns inside try.
			using(ExcelManager objExcel = new ExcelManager())
			{
                try
                {
                    // A false from Open returns at once with the list unchanged; the finally block
                    // still clears the pushed edit copy.
                    if (!objExcel.Open(strExcelFilePath, true))
                    {
                        return;
                    }

                    // Reads three rows by two columns from A2: a label column and a count column
                    // for triggers, buttons and commands.
                    object[,] objCount = objExcel.GetValue(EXCEL_SHEET_NAME, ExcelCellNameForCount, 3 , 2);
                    if( objCount == null )
                    {
                        return;
                    }

                    // Index 1 is the first row and 2 is the count column, so the returned array is
                    // addressed from 1. A count cell comes back as a double; a text or empty cell
                    // makes the cast throw, the empty catch swallows it, and nothing is imported.
                    intTriggerCnt = (int)(double)objCount[1, 2];
                    intButtonCnt = (int)(double)objCount[2, 2];
                    intCommandCnt = (int)(double)objCount[3, 2];

                    // All three blocks sit one after another from A7. For example, counts of 2, 3
                    // and 1 give 6 rows of two columns.
                    int intCnt = intTriggerCnt + intButtonCnt + intCommandCnt;

                    objTextArray = objExcel.GetValue(EXCEL_SHEET_NAME, ExcelCellNameForAction, intCnt, 2);

                    // Triggerの読込
                    int intStRow = 1;
                    // Rows are 1-based offsets into objTextArray. With counts of 2, 3 and 1,
                    // triggers take rows 1 to 2, buttons rows 3 to 5 and the command row 6 to 6. A
                    // zero count gives an end row one below the start row.
                    int intEdRow = intStRow + intTriggerCnt - 1;
                    m_RunOrderList.ImportArrayToDataTable(objTextArray, intStRow, intEdRow,	RunOrderList.StartMethodType.Trigger);
                    intStRow = intEdRow + 1;

                    // Buttonの読込
                    intEdRow = intStRow + intButtonCnt - 1;
                    m_RunOrderList.ImportArrayToDataTable(objTextArray, intStRow, intEdRow, RunOrderList.StartMethodType.Button);
                    intStRow = intEdRow + 1;

                    // Commandの読込
                    intEdRow = intStRow + intCommandCnt - 1;
                    m_RunOrderList.ImportArrayToDataTable(objTextArray, intStRow, intEdRow, RunOrderList.StartMethodType.Command);
                    
                }
                catch
                {
                }
                finally
                {
                    // Runs on success, early return and exception alike, so the next
                    // CurrentRunOrderList read clones the freshly imported tables instead of
                    // returning an older pushed copy. Because the catch is empty, a failure
                    // partway through keeps whatever blocks were already imported.
                    m_infRunOrder = null;
                }
		    }
		}
		#endregion

		#region Excel書込
		/// <summary>
		/// Excelに書込みを行います。
		/// </summary>
		/// <param name="strExcelFilePath"></param>
		public void ExcelWrite(string strExcelFilePath)
		{
			using(ExcelManager objExcel = new ExcelManager())
            {
                try
                {
                    // The three arrays are built before the file is opened. Their row counts
                    // decide both the counts written to A2 and where each block starts.
                    string[,] objTriggerTextArray = m_RunOrderList.ExportDataTableToArray(RunOrderList.StartMethodType.Trigger);
                    string[,] objButtonTextArray = m_RunOrderList.ExportDataTableToArray(RunOrderList.StartMethodType.Button);
                    string[,] objCommandTextArray = m_RunOrderList.ExportDataTableToArray(RunOrderList.StartMethodType.Command);

                    // Opens with false as the second argument. A false return ends the write with
                    // nothing saved and no message.
                    if (!objExcel.Open(strExcelFilePath, false))
                        return;

                    // Same 3 by 2 layout that ExcelRead reads back: labels from
                    // RemoteStringManager in the first column and row counts in the second.
                    object[,] objCount = new object[3, 2];
                    objCount[0, 0] = RemoteStringManager.GetString("VeldaLor.Excel.RowTitleTriggerCnt");
                    objCount[1, 0] = RemoteStringManager.GetString("VeldaLor.Excel.RowTitleButtonCnt");
                    objCount[2, 0] = RemoteStringManager.GetString("VeldaLor.Excel.RowTitleCommandCnt");
                    objCount[0, 1] = objTriggerTextArray.GetLength(0);
                    objCount[1, 1] = objButtonTextArray.GetLength(0);
                    objCount[2, 1] = objCommandTextArray.GetLength(0);

                    objExcel.SetValue(EXCEL_SHEET_NAME, ExcelCellNameForCount, objCount);

                    // Blocks are written back to back from row 7. With 2 trigger rows and 3 button
                    // rows, triggers land at A7, buttons at A9 and commands at A12.
                    int intWriteRowIndex = EXCEL_CELL_ACTION_ROW;
                    objExcel.SetValue(EXCEL_SHEET_NAME, GetExcelCellNameForAction(intWriteRowIndex), objTriggerTextArray);

                    // Unboxes the int stored from GetLength(0) above.
                    intWriteRowIndex += (int)objCount[0, 1];
                    objExcel.SetValue(EXCEL_SHEET_NAME, GetExcelCellNameForAction(intWriteRowIndex), objButtonTextArray);

                    intWriteRowIndex += (int)objCount[1, 1];
                    objExcel.SetValue(EXCEL_SHEET_NAME, GetExcelCellNameForAction(intWriteRowIndex), objCommandTextArray);


                    // A failed save and any exception show different messages. In neither case is
                    // an error passed back to the caller.
                    if (!objExcel.Save())
                    {
                        MessageBox.Show("保存に失敗しました");
                    }

                }
                catch
                {
                    MessageBox.Show("Excelへの書込み中にエラーが発生しました");
                }
		    }
		}
        #endregion

        #region Excel用private GetExcelCellNameForAction
        /// <summary>
        /// Excel書込の処理開始位置を示す
        /// </summary>
        /// <param name="intStartRowIndex"></param>
        /// <returns></returns>
        private string GetExcelCellNameForAction(int intStartRowIndex)
        {
            // For example, 9 gives "A9". Only the row changes; the column stays
            // EXCEL_CELL_ACTION_COL.
            return EXCEL_CELL_ACTION_COL + intStartRowIndex.ToString();
        }
        #endregion

        #region トリガ

        #region RunOrderList固有情報公開操作
        private ArrayList GetTriggerList()
        {
            // Used by RunOrderTableConsistencyCheck and RunOrderListConsistencyCheckForOCX as the
            // set of valid trigger names.
            return m_RunOrderList.TriggerList;
        }
        /// <summary>
        /// トリガを追加します
        /// </summary>
        /// <param name="strTriggerName"></param>
        public void AddTrigger(string strTriggerName)
        {
            m_RunOrderList.AddTrigger(strTriggerName);
        }
        /// <summary>
        /// トリガを削除します
        /// </summary>
        public void ClearTrigger() 
        {
            m_RunOrderList.ClearTrigger();
        }
        #endregion

        #region SelectionListManager メンバ
        /// <summary>
        /// ProxyからすべてのWindowTriggerの情報を取得しテーブルを作成
        /// ProxyからすべてのServiceの情報を取得して、AddTrigger()を呼ぶ
        /// </summary>
        public void LoadTriggerList()
        {
            // Clearing first keeps repeated loads from piling up duplicates. The caller is built
            // with no owner control; its constructor throws when the main form does not implement
            // IVeldaLorFrom, and the trigger list is then left empty.
            m_RunOrderList.ClearTrigger();

            Util.APSTFunctionsCaller apstFuncCaller = new VeldaLor.Util.APSTFunctionsCaller(null);
            ArrayList nameList = apstFuncCaller.GetTriggerList();

            foreach (object obj in nameList)
            {
                // Each name is cast to String, matching the TriggerName values that GetTriggerList
                // collects.
                m_RunOrderList.AddTrigger((String)obj);
            }
        }

        /// <summary>
        /// トリガの選択肢生成用テーブルを取得します
        /// </summary>
        /// <returns>トリガの選択肢生成用テーブル</returns>
        public DataTable GetTriggerSelectionTable()
        {
            //トリガの選択肢作成用のテーブル生成
            DataTable dtTrigger = new DataTable(TABLENAME_TRIGGER);
            //関係テーブルのスキーマ定義
            dtTrigger.Columns.Add(COLNAME_TRIGGER_ID, typeof(string));	
            // Copies the trigger names into a typed array, which throws if the list holds a
            // non-string. The table gets one row per name in list order, and duplicates are kept.
            string[] names = (string[])m_RunOrderList.TriggerList.ToArray(typeof(string));

            for (int i=0;i<names.Length;i++)
            {
                dtTrigger.Rows.Add(new object [] {names[i]});
            }

            return dtTrigger;
        }

        /// <summary>
        /// 指定された名前のTriggerが含まれているかどうか
        /// </summary>
        /// <param name="target">指定する名前</param>
        /// <returns></returns>
        public bool IsIncludeTrigger(string target)
        {
            // Linear search with ordinal, case-sensitive string equality; an empty list gives
            // false.
            string[] names = (string[])m_RunOrderList.TriggerList.ToArray(typeof(string));
            foreach (string triggerName in names)
            {
                if (triggerName == target) return true;                
            }
            return false;
        }


        #endregion

        #endregion

        #region ボタン

        #region RunOrderList固有情報公開操作
        private ArrayList GetButtonList()
        {
            return m_RunOrderList.ButtonList;
        }

        /// <summary>
        /// ボタンを追加します。
        /// </summary>
        /// <param name="strButtonName"></param>
        public void AddButton(string strButtonName)
        {
            m_RunOrderList.AddButton(strButtonName);
        }

        /// <summary>
        /// ボタンを削除します。
        /// </summary>
        public void ClearButton()
        {
            m_RunOrderList.ClearButton();
        }
        #endregion

        #region SelectionListManager メンバ

        /// <summary>
        /// ボタンの選択肢生成用テーブルを取得します
        /// </summary>
        /// <returns>ボタンの選択肢生成用テーブル</returns>
        public DataTable GetButtonSelectionTable()
        {
            //ボタンの選択肢作成用のテーブル生成
            DataTable dtButton = new DataTable(TABLENAME_BUTTON); 
            //関係テーブルのスキーマ定義
            dtButton.Columns.Add(COLNAME_BUTTON_ID, typeof(string));

            // Same one-column layout as the trigger table, filled in button-list order.
            string[] names = (string[])m_RunOrderList.ButtonList.ToArray(typeof(string));
            for (int i=0;i<names.Length;i++)
            {
                dtButton.Rows.Add(new object [] {names[i]});
            }

            return dtButton;
        }

        /// <summary>
        /// 指定された名前のButtonが含まれているかどうか
        /// </summary>
        /// <param name="target">指定する名前</param>
        /// <returns></returns>
        public bool IsIncludeButton(string target)
        {
            string[] names = (string[])m_RunOrderList.ButtonList.ToArray(typeof(string));
            foreach (string buttonName in names)
            {
                if (buttonName == target) return true;                
            }
            return false;
        }

        #endregion

        /// <summary>
        /// ボタン名変更
        /// </summary>
        /// <param name="strOldName"></param>
        /// <param name="strNewName"></param>
        public void ChangeButtonName(string strOldName, string strNewName)
        {
            // Order matters. The helper reads CurrentRunOrderList, which, with no pushed copy,
            // clones the tables and deletes button rows whose name is not in the button list.
            // Renaming in the list first would make rows still carrying the old name look unknown,
            // so they would be dropped instead of renamed.
            ChangeButtonNameinRunOrderList(strOldName, strNewName);
            m_RunOrderList.ChangeButtonName(strOldName, strNewName);
        }

        /// <summary>
        /// ボタン名（ボタン名）をRunOrderListで変更
        /// </summary>
        /// <param name="strOldName"></param>
        /// <param name="strNewName"></param>
        private void ChangeButtonNameinRunOrderList(string strOldName, string strNewName)
        {
            RunOrderList.StartMethodType smType = 
                RunOrderList.StartMethodType.Button;
            IRunOrder infRunOrder = CurrentRunOrderList;

            DataTable dtTmp = infRunOrder.GetRunOrderTable(smType);
            for( int intRow = 0 ; intRow < dtTmp.Rows.Count ; intRow++ )
            {
                // Column 0 holds the button name. Every row with exactly the old name is renamed,
                // not only the first.
                string strID = dtTmp.Rows[intRow][0].ToString();
                if( strID == strOldName )
                {
                    dtTmp.Rows[intRow][0] = strNewName;
                }
            }
            infRunOrder.SetRunOrderTable(dtTmp , smType );
            
            // Writing through the setter trims the tables into the backing list and clears any
            // pushed copy.
            CurrentRunOrderList = infRunOrder;
        }

        #endregion

        #region OCXダイアログ用

        #region RunOrderList固有情報公開操作
        /// <summary>
        /// OCXを登録します
        /// </summary>
        /// <param name="strID"></param>
        /// <param name="strRange"></param>
        /// <param name="strFunc1"></param>
        public void AddOCX(string strID , string strRange , string strFunc1)
        {
            m_RunOrderList.AddOCX(strID , strRange ,strFunc1);
        }
        /// <summary>
        /// OCXをクリアします。
        /// </summary>
        public void ClearOCX()
        {
            m_RunOrderList.ClearOCX();
        }
        #endregion


        /// <summary>
        /// OCXを削除します。
        /// </summary>
        /// <param name="strID"></param>
        public void DeleteOCX(string strID)
        {
			// One copy is fetched and passed to all three passes, so the Trigger, Button and
			// Command tables are cleared together and stored back in one setter call.
			IRunOrder infRunOrder = CurrentRunOrderList;
            ChangeOCXIDinRunOrderList(strID , string.Empty , infRunOrder , RunOrderList.StartMethodType.Trigger);
            ChangeOCXIDinRunOrderList(strID , string.Empty , infRunOrder , RunOrderList.StartMethodType.Button);
            ChangeOCXIDinRunOrderList(strID , string.Empty , infRunOrder , RunOrderList.StartMethodType.Command);


			CurrentRunOrderList = infRunOrder;
            // The OCX entry itself is removed last, after no cell refers to it.
            m_RunOrderList.DeleteOCX(strID);
        }

        /// <summary>
        /// OCXのIDを変更します。
        /// </summary>
        /// <param name="strOldID"></param>
        /// <param name="strNewID"></param>
        public void ChangeOCXID(string strOldID , string strNewID)
        {
			// As in DeleteOCX, the tables are rewritten before the OCX list changes. If the key
			// were renamed first, a getter call with no pushed copy would run OCXConsistencyCheck
			// and clear every cell still naming the old ID.
			IRunOrder infRunOrder = CurrentRunOrderList;
            ChangeOCXIDinRunOrderList(strOldID , strNewID , infRunOrder , RunOrderList.StartMethodType.Trigger);
            ChangeOCXIDinRunOrderList(strOldID , strNewID , infRunOrder , RunOrderList.StartMethodType.Button);
            ChangeOCXIDinRunOrderList(strOldID , strNewID , infRunOrder , RunOrderList.StartMethodType.Command);


			CurrentRunOrderList = infRunOrder;
            m_RunOrderList.ChangeOCXID(strOldID , strNewID);
        }

        private void ChangeOCXIDinRunOrderList(string strOldID , string strNewID , IRunOrder infRunOrder , RunOrderList.StartMethodType smType)
        {

            // Column 0 holds the trigger or button name and is skipped. Columns 1 onward hold
            // action values whose first part, split at each separator character, is an OCX ID.
            DataTable dtTmp = infRunOrder.GetRunOrderTable(smType);
            for( int intRow = 0 ; intRow < dtTmp.Rows.Count ; intRow++ )
            {
                for( int intCol = 1 ; intCol < dtTmp.Columns.Count ; intCol++ )
                {
                    object objValue = dtTmp.Rows[intRow][intCol];
                    string strValue = objValue.ToString();
                    string[] strValueAry = strValue.Split(RunOrderListCommon.ROL_VALUE_SEPARATOR.ToCharArray());
                    // Only the first part is compared. For example, with old ID "3" and new ID
                    // "5", a cell of "3", separator, "x" becomes "5", separator, "x".
                    if( strValueAry[0] == strOldID )
                    {
                        // An empty new ID means deletion: the whole cell is emptied rather than
                        // keeping its remaining parts.
                        if( strNewID == string.Empty )
                        {
                            dtTmp.Rows[intRow][intCol] = strNewID;
                        }
                        else
                        {
                            strValueAry[0] = strNewID;
                            strValue = string.Join(RunOrderListCommon.ROL_VALUE_SEPARATOR , strValueAry);
                            objValue = strValue;
                            dtTmp.Rows[intRow][intCol] = objValue;
                        }
                    }
                }    
            }   

            // RunOrderのOCXIDを変更
            infRunOrder.SetRunOrderTable(dtTmp , smType);
			return;
        }

        /// <summary>
        /// エリアを変更します。
        /// </summary>
        /// <param name="strID"></param>
        /// <param name="strNewRange"></param>
        public void ChangeOCXRange(string strID , string strNewRange)
        {
            // Only the OCX list changes; the run-order tables are not touched.
            m_RunOrderList.ChangeOCXRange(strID , strNewRange);
        }


        /// <summary>
        /// IDに対応したデータセットを取得します。
        /// </summary>
        /// <param name="objKey"></param>
        /// <returns></returns>
        public object[] GetOCXData(object objKey)
        {
            return m_RunOrderList.GetOCXData(objKey);
        }

        #endregion



        #region RunOrder用

        #region SelectionListManager メンバ
        /// <summary>
        /// RunOrderListのコマンドに使われるOCX選択肢テーブルを取得します
        /// </summary>
        /// <returns></returns>
        public DataTable GetOCXSelectionTable()
        {
            //RunOrder起動コマンドの選択肢作成用のテーブル生成と取得
            DataTable dtOCX = new DataTable(TABLENAME_OCX);
            // 関係テーブルのスキーマ定義
            dtOCX.Columns.Add(COLNAME_ACTION_ID ,   typeof(string));	//選択肢ID
            dtOCX.Columns.Add(COLNAME_ACTION_DISP , typeof(string));	//表示文字列
            dtOCX.Columns.Add(COLNAME_ACTION_FLG ,  typeof(string));	//baseやdetailの区別

            // Clone copies the three columns but no rows. The OCX rows are collected here first so
            // they can be sorted.
            DataTable		dtTmp	= dtOCX.Clone();
 
            string strID , strDisp;
            foreach( object objKey in m_RunOrderList.OCXKeys )
            {
                strID = GetOCXSelectionID(objKey);
                strDisp = GetOCXSelectionDisp(objKey);
                
                // Each OCX key gives one row: an ID built by GetOCXSelectionID, display text from
                // GetOCXSelectionDisp, and the flag "base".
                dtTmp.Rows.Add(new object[]{strID , strDisp , ACTION_FLG_BASE});
            }
            {
                // RunOrder起動コマンドのXL2000を表すエントリ
                DataRow[]	drTmp	= dtTmp.Select(string.Empty, COLNAME_ACTION_ID);
                // The "excel" row is added before the sorted OCX rows, so it always comes first in
                // the table.
                dtOCX.Rows.Add(new object[]{"excel" , RemoteStringManager.GetString("VeldaLor.Data.Excel") , ACTION_FLG_BASE});
                {
                    try
                    {
                        for (int intLoop = 0; intLoop < drTmp.Length ; intLoop ++)
                        {
                            // If adding a row throws, the empty catch stops the loop and the table
                            // is returned with the rows added so far.
                            dtOCX.Rows.Add( drTmp[intLoop].ItemArray );
                        }
                    }
                    catch	{	;	}
                }
            }

            return dtOCX;
        }

        private string GetOCXSelectionID(object objKey)
        {
            // The cast needs GetOCXData to return a string array. For data {"1", r, k}, the ID is
            // "1", the separator, then k; the range in element 1 is left out.
            string[] strTmp = (string[])m_RunOrderList.GetOCXData(objKey);
            // SendStatusMessageの文法に従って返却
			return strTmp[0] + RunOrderListCommon.ROL_VALUE_SEPARATOR + strTmp[2];
        }

        public  string GetOCXSelectionDisp(object objKey)
        {
            string[] strTmp = (string[])m_RunOrderList.GetOCXData(objKey);


            // For data {"1", r, k} this gives "AREA1(r) " followed by the localized string for
            // "VeldaLor.Data." + k.
            string strDisp = string.Format("AREA{0}({1}) {2}",
                strTmp[0] , 
                strTmp[1] , 
                RemoteStringManager.GetString("VeldaLor.Data." + strTmp[2]));
            return strDisp;
        }

        #endregion

        /// <summary>
        /// OCXリストのみからOCXを削除する
        /// </summary>
        /// <param name="strID"></param>
        public void DeleteOCXInOCXList(string strID)
        {
            m_RunOrderList.DeleteOCX(strID);
        }

        /// <summary>
        /// ID（AREAのID）に対応する表示名を取得する
        /// </summary>
        /// <param name="strID"></param>
        /// <returns></returns>
        public string GetOCXDisplayName(string strID)
        {
            // Walks every key with an ordinal comparison, and no match leaves the empty string.
            // The cast throws if a key is not a string.
            string strDisp = string.Empty;
            foreach( object objKey in m_RunOrderList.OCXKeys )
            {
                if( (string)objKey == strID )
                {
                    strDisp = GetOCXSelectionDisp(objKey); 
                }
            }
            return strDisp;
        } 



        #endregion


        #region  編集用に作った別テーブルの保持と読込み
        /// <summary>
        /// RunOrderListの初期化を行います。
        /// </summary>
        public void InitRunOrderList()
        {
            // Only the backing list is reset; a pushed edit copy in m_infRunOrder stays until it
            // is cleared.
            m_RunOrderList.Initialize();
        }

        /// <summary>
        /// カレント（編集中）かつ現在の地域リストもしくは一時保存中
        /// のDataTableを取得します。
        /// </summary>
        /// <returns></returns>
        public IRunOrder CurrentRunOrderList
        {
            get
            {
                return GetCurrentRunOrderList();
            }
            set
            {
                SetCurrentRunOrderList(value);
            }
        }


        private IRunOrder GetCurrentRunOrderList()
        {
            IRunOrder infRunOrder = null;

            // With nothing pushed, a new clone is built and checked on every read and is not
            // cached. Changes made to it are lost unless they are written back through the setter
            // or PushCurrentRunOrderList.
            if( m_infRunOrder == null )
            {
                infRunOrder = m_RunOrderList.Clone() as IRunOrder;

                //整合性チェック
                RunOrderList.StartMethodType smType
                    = RunOrderList.StartMethodType.Trigger;
                // Trigger and button rows with unknown names are deleted, and unknown OCX cells
                // are cleared, in the clone only. The backing list keeps its tables until the
                // setter runs.
                RunOrderTableConsistencyCheck(infRunOrder.GetRunOrderTable(smType), smType);

                smType
                    = RunOrderList.StartMethodType.Button;
                RunOrderTableConsistencyCheck(infRunOrder.GetRunOrderTable(smType), smType);

                smType
                    = RunOrderList.StartMethodType.Command;
                RunOrderTableConsistencyCheck(infRunOrder.GetRunOrderTable(smType), smType);
            }
            else
            {
                // A pushed copy is returned as it is, with no consistency check.
                infRunOrder = m_infRunOrder;
            }
            return infRunOrder;
        }

        /// <summary>
        /// The tables are trimmed in place on the passed object, then handed to the backing list in
        /// trigger, button, command order.
        /// </summary>
        private void SetCurrentRunOrderList(IRunOrder infRunOrder)
        {
            DataTable dtTmp = null;
            
            RunOrderList.StartMethodType smType 
                = RunOrderList.StartMethodType.Trigger;
            dtTmp = infRunOrder.GetRunOrderTable(smType);
            TrimTableRow(dtTmp);
            m_RunOrderList.SetRunOrderTable(dtTmp , smType);

            smType  
                = RunOrderList.StartMethodType.Button;
            dtTmp = infRunOrder.GetRunOrderTable(smType);
            TrimTableRow(dtTmp);
            m_RunOrderList.SetRunOrderTable(dtTmp , smType);

            smType  
                = RunOrderList.StartMethodType.Command;
            dtTmp = infRunOrder.GetRunOrderTable(smType);
            TrimTableRow(dtTmp);
            m_RunOrderList.SetRunOrderTable(dtTmp , smType);

            // Dropping the pushed copy makes the next read clone the tables just stored.
            m_infRunOrder = null;
        }

        private void RunOrderTableConsistencyCheck(DataTable dt , RunOrderList.StartMethodType smType)
        {
            DataRowCollection drc = dt.Rows;
            int intCnt = drc.Count;

            ArrayList alID		= null;
            string strID = string.Empty;
            // Command has no name list, so alID stays null and only the OCX check below runs for
            // it.
            switch (smType)
            {
                case RunOrderList.StartMethodType.Trigger:
                    alID = GetTriggerList();
                    strID = RunOrderList.COLNAME_TRIGGER;
                    break;
                case RunOrderList.StartMethodType.Button:
                    alID = GetButtonList();
                    strID = RunOrderList.COLNAME_BUTTON;
                    break;
            }
            if(alID != null)
            {
                for(int intLoop = 0 ; intLoop < intCnt ; intLoop++)
                {	
                    // Reads the name column by name (RunOrderList.COLNAME_TRIGGER or
                    // COLNAME_BUTTON) and looks it up with ArrayList.Contains, which compares with
                    // Equals.
                    if(alID.Contains(drc[intLoop][strID].ToString()) == false)
                    {
                        drc[intLoop].Delete();
                        // Stepping the index and count back keeps the loop on the same position
                        // with one fewer row to visit, as needed when the deleted row leaves the
                        // collection.
                        intLoop--;
                        intCnt--;
                    }
                }
            }

            // Runs for all three kinds, after the name check.
            OCXConsistencyCheck(dt);
        }

        /// <summary>
        /// 他に出したいのでRunOrder追記用に
        /// </summary>
        /// <param name="dt"></param>
        public void RunOrderListConsistencyCheckForOCX(DataTable dt)
        {
            DataRowCollection drc = dt.Rows;
            int intCnt = drc.Count;

            ArrayList alID		= null;
          
            
            // Valid names here are the trigger list followed by the button list, checked against
            // the "ActionAreaColumn" column. Unlike RunOrderTableConsistencyCheck, no OCX cleanup
            // follows.
            alID = GetTriggerList();
            alID.AddRange(GetButtonList());
            

            string strID =  "ActionAreaColumn";;
            
            if (alID != null)
            {
                for (int intLoop = 0; intLoop < intCnt; intLoop++)
                {
                    if (alID.Contains(drc[intLoop][strID].ToString()) == false)
                    {
                        drc[intLoop].Delete();
                        intLoop--;
                        intCnt--;
                    }
                }
            }
        }


        /// <summary>
        /// 先頭から連続して値が存在しない場合にその先頭位置から詰めます
        /// </summary>
        /// <param name="dt"></param>
        public void TrimTableRow(DataTable dt)
        {

            // Compacts each row to the left over columns 0 to ACTION_MAX, so the table needs at
            // least ACTION_MAX + 1 columns. DBNull cells count as empty because their ToString
            // gives an empty string.
            int intRowCnt = dt.Rows.Count;
            for( int intIndexRow = 0 ; intIndexRow < intRowCnt ; intIndexRow++ )
            {
                int intContinueValueColumnIndex = 0;	//連続して値が存在するカラム
                for( int intIndexColumn = 0 ; intIndexColumn < RunOrderList.ACTION_MAX + 1 ; intIndexColumn++ )
                {
                    object objValue = dt.Rows[intIndexRow][intIndexColumn];
                    if( objValue.ToString() != string.Empty )
                    {
                        if( intIndexColumn != intContinueValueColumnIndex)
                        {
                            // Each non-empty value moves to the next free slot, and its old cell
                            // becomes DBNull. For example, "B", empty, "x", empty, "y" becomes
                            // "B", "x", "y", empty, empty.
                            dt.Rows[intIndexRow][intContinueValueColumnIndex] = objValue;
                            dt.Rows[intIndexRow][intIndexColumn] = System.DBNull.Value;
                        }
                        intContinueValueColumnIndex++;
                    }
                    else
                    {
                        if( intIndexColumn == 0 )
                        {
                            // An empty column 0 removes the whole row, whatever follows it. The
                            // counters step back as in RunOrderTableConsistencyCheck, and the
                            // break leaves that row.
                            dt.Rows[intIndexRow].Delete();
                            intRowCnt--;
                            intIndexRow--;
                            break;
                        }
                    }
                }
            }
        }

        private void OCXConsistencyCheck(DataTable dt)
        {
            int intRowCnt = dt.Rows.Count;
        
            for( int intIndexRow = 0 ; intIndexRow < intRowCnt ; intIndexRow++ )
            {
                // Same compaction as TrimTableRow, but it starts from column 1 and leaves the name
                // in column 0 alone. Rows are never deleted.
                int intContinueValueColumnIndex = 1;	//連続して値が存在するカラム
                for( int intIndexColumn = 1 ; intIndexColumn < RunOrderList.ACTION_MAX + 1 ; intIndexColumn++ )
                {
                    object objValue = dt.Rows[intIndexRow][intIndexColumn];
                    string strValue = objValue.ToString();
                    if( strValue != string.Empty )
                    {
                        strValue = strValue.Split(RunOrderListCommon.ROL_VALUE_SEPARATOR.ToCharArray())[0];
                        // A cell is kept when its first part starts with "#" or is a known OCX
                        // key; any other non-empty cell is set to DBNull. For example, with only
                        // key "1" known, cells "1"+sep+"a", "9"+sep+"b", "#x" become "1"+sep+"a",
                        // "#x", empty.
                        if( strValue.Substring(0,1) == "#" || 
                            m_RunOrderList.ContainsOCXKey(strValue) == true)
                        {
                            if( intIndexColumn != intContinueValueColumnIndex)
                            {
                                dt.Rows[intIndexRow][intContinueValueColumnIndex] = objValue;
                                dt.Rows[intIndexRow][intIndexColumn] = System.DBNull.Value;
                            }
                            intContinueValueColumnIndex++;
                        }
                        else
                        {
                            dt.Rows[intIndexRow][intIndexColumn] = System.DBNull.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// カレントかつ現在の地域リストもしくは一時保存中のDataTableを
        /// 引数で渡されたDataTableで置き換えます。
        /// </summary>
        /// <param name="infRunOrder"></param>
        public void PushCurrentRunOrderList(IRunOrder infRunOrder)
        {
            // The passed object's tables are trimmed in place, and the object itself is cached, so
            // later changes the caller makes to it show through CurrentRunOrderList. The backing
            // list is not touched until CurrentRunOrderList is set.
            TrimTableRow(infRunOrder.GetRunOrderTable(RunOrderList.StartMethodType.Trigger));
            TrimTableRow(infRunOrder.GetRunOrderTable(RunOrderList.StartMethodType.Button));
            TrimTableRow(infRunOrder.GetRunOrderTable(RunOrderList.StartMethodType.Command));
            m_infRunOrder = infRunOrder;
        }

        /// <summary>
        /// カレントかつ現在の地域リストもしくは一時保存中のDataTableをクリアします。
        /// </summary>
        public void ClearCacheRunOrderList()
        {
            // Drops the pushed copy without writing it back; the next read clones the backing list
            // again.
            m_infRunOrder = null;
        }
        #endregion

        /// <summary>
        /// トリガ及びボタンの選択肢テーブルを取得します(各モニタング用)
        /// </summary>
        /// <remarks></remarks>
        public DataTable GetTriggerAndButtonSelectionTable()
        {
            DataTable dtTrigger = null;
            DataTable dtButton = null;
            DataTable dtTriggerAndButton = null;

            // Both source tables are built fresh from the current name lists.
            dtTrigger = GetTriggerSelectionTable();
            dtButton = GetButtonSelectionTable();

            
            dtTriggerAndButton = new DataTable(TABLENAME_TRIGGERANDBUTTON);
            dtTriggerAndButton.Columns.Add(COLNAME_TRIGGERANDBUTTON, typeof(string));

            DataRow[] drKey;

            // Triggers come first, sorted by name, then buttons sorted by name; a name used by
            // both appears twice. For example, triggers T2 and T1 with button B1 give T1, T2, B1.
            drKey = dtTrigger.Select(string.Empty, COLNAME_TRIGGER_ID);
            for(int intLoop = 0; intLoop < drKey.Length ; intLoop++)
            {
                DataRow dr;
                dr = dtTriggerAndButton.NewRow();
                dr[COLNAME_TRIGGERANDBUTTON] = drKey[intLoop][COLNAME_TRIGGER_ID];
                dtTriggerAndButton.Rows.Add(dr);
            }
            drKey = dtButton.Select(string.Empty, COLNAME_BUTTON_ID);
            for(int intLoop = 0; intLoop < drKey.Length ; intLoop++)
            {
                DataRow dr;
                dr = dtTriggerAndButton.NewRow();
                dr[COLNAME_TRIGGERANDBUTTON] = drKey[intLoop][COLNAME_BUTTON_ID];
                dtTriggerAndButton.Rows.Add(dr);
            }

            return dtTriggerAndButton;
        }


    }
}
