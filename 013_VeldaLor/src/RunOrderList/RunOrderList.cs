/*
 * Holds a run-order configuration: a list of trigger names, a list of button names, a keyed set of
 * OCX entries, and one DataTable for each start method (trigger, button, command). Each table has
 * a name column plus ACTION_MAX action columns. The constructor and Initialize build or clear
 * these tables through InitDataTable. ImportArrayToDataTable fills a table from a two-column array
 * of names and comma-joined actions, and ExportDataTableToArray turns a table back into that
 * shape. GetFilteredTable scans the trigger and button tables for actions that name a given area
 * number and type, and Clone copies only the three tables into a new instance.
 */
using System;
using System.Data;
using System.Collections;

using VeldaLor.Interface;

namespace VeldaLor.RunOrderList
{
    /// <summary>
    /// 実行順データを保持するクラス。
    /// ファイル（保存データ）のクラスと兼ねます。
    /// </summary>
    public class RunOrderList : ICloneable, IRunOrder
    {
        #region 定数宣言
        /// <summary>
        /// 開始方式
        /// </summary>
        public enum StartMethodType
        {
            /// <summary>
            /// Each value is the key of one DataTable in m_dtRunOrder, and the same value selects
            /// the table in every import, export, get and set call.
            /// </summary>
            Trigger = 0,
            Button = 1,
            Command = 2,
        }

        /// <summary>
        /// トリガタブルに表示するアクション最大値
        /// </summary>
        public static int ACTION_MAX = 40;

        /// <summary>
        /// DataTable内の行名称：トリガ
        /// </summary>
        public static string COLNAME_TRIGGER = "Trigger";
        
        /// <summary>
        /// DataTable内の行名称：ボタン
        /// </summary>
        public static string COLNAME_BUTTON = "Button";
        
        /// <summary>
        /// DataTable内の行名称：コマンド
        /// </summary>
        public static string COLNAME_COMMAND = "Command";
        
        /// <summary>
        /// DataTable内の行名称：アクション（トリガ、ボタン、コマンド）
        /// </summary>
        public static string COLNAME_ACTION = "Action";

        /// <summary>
        /// 複数アクションを入力したときの区切り文字
        /// </summary>
        public static string ACTION_SEPARATOR = ",";
        #endregion

        #region 内部テーブル名
        /// <summary>
        /// These table names are also the lookup keys in SetRunOrderTable(DataTable), so a table
        /// whose name matches none of the three is stored as the trigger table.
        /// </summary>
        public const string TABLENAME_TRIGGER = "TriggerRunOrderList";
        public const string TABLENAME_BUTTON = "ButtonRunOrderList";
        public const string TABLENAME_COMMAND = "CommandRunOrderList";
        #endregion        

        #region 変数宣言
        /// <summary>
        /// トリガ
        /// </summary>
        private System.Collections.ArrayList m_alTrigger = null;

        /// <summary>
        /// ボタン
        /// </summary>
        private System.Collections.ArrayList m_alButton = null;

        /// <summary>
        /// OCX
        /// </summary>
        private System.Collections.Hashtable m_htOCX = null;

        /// <summary>
        /// アクション
        /// </summary>
        private System.Collections.Hashtable m_dtRunOrder = null;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// The tables must be registered in m_dtRunOrder before InitDataTable runs, because it
        /// looks each one up there to add its columns; each table ends up with 1 + ACTION_MAX
        /// string columns.
        /// </summary>
        public RunOrderList()
        {
            m_alTrigger = new ArrayList();
            m_alButton = new ArrayList();
            m_htOCX = new Hashtable();
            m_dtRunOrder = new Hashtable();
            m_dtRunOrder.Add(StartMethodType.Trigger, new DataTable(TABLENAME_TRIGGER));
            m_dtRunOrder.Add(StartMethodType.Button, new DataTable(TABLENAME_BUTTON));
            m_dtRunOrder.Add(StartMethodType.Command, new DataTable(TABLENAME_COMMAND));
            InitDataTable(StartMethodType.Trigger);
            InitDataTable(StartMethodType.Button);
            InitDataTable(StartMethodType.Command);
        }
        #endregion
        
        #region プロパティ
        /// <summary>
        /// OCXアイテム数
        /// </summary>
        public int OCXCount
        {
            get
            {
                return m_htOCX.Count;
            }
        }

        /// <summary>
        /// OCXキー
        /// </summary>
        public ICollection OCXKeys
        {
            get
            {
                return m_htOCX.Keys;
            }
        }
        #endregion

        #region 入出力系
        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize()
        {
            // Table rows are cleared but their columns stay, since InitDataTable only adds columns
            // when the name column is missing.
            ClearTrigger();
            ClearButton();
            ClearOCX();
            InitDataTable();
        }

        #region トリガ保持
        /// <summary>
        /// トリガ追加
        /// </summary>
        /// <param name="strTriggerName">部品ID</param>
        public void AddTrigger(string strTriggerName)
        {
            // Duplicate names are kept here, unlike in AddButton.
            m_alTrigger.Add(strTriggerName);
        }

        /// <summary>
        /// トリガを全て削除
        /// </summary>
        public void ClearTrigger()
        {
            m_alTrigger.Clear();
        }

        /// <summary>
        /// トリガリスト
        /// </summary>
        /// <returns>トリガリスト</returns>
        public ArrayList TriggerList
        {
            get
            {
                // ArrayList.Clone gives a shallow copy, so changing the returned list leaves the
                // stored triggers unchanged.
                return m_alTrigger.Clone() as ArrayList;
            }
        }
        #endregion

        #region ボタン保持
        /// <summary>
        /// ボタン追加
        /// </summary>
        /// <param name="strButtonName">ボタン名称</param>
        public void AddButton(string strButtonName)
        {
            // A name already in the list is ignored, so each button name appears once.
            if (!m_alButton.Contains(strButtonName))
            {
                m_alButton.Add(strButtonName);
            }
        }

        /// <summary>
        /// ボタンを全て削除
        /// </summary>
        public void ClearButton()
        {
            m_alButton.Clear();
        }

        /// <summary>
        /// ボタンリスト
        /// </summary>
        /// <returns>ボタンリスト</returns>
        public ArrayList ButtonList
        {
            get
            {
                return m_alButton.Clone() as ArrayList;
            }
        }

        /// <summary>
        /// ボタン名称変更
        /// </summary>
        /// <param name="strOldName">古いボタン名称</param>
        /// <param name="strNewName">新しいボタン名称</param>
        public void ChangeButtonName(string strOldName, string strNewName)
        {
            // If the old name is absent, the new one is still added. The renamed entry moves to
            // the end of the list, and if the new name is already present the list keeps its
            // single existing copy.
            if (m_alButton.Contains(strOldName))
            {
                m_alButton.Remove(strOldName);
            }
            if (!m_alButton.Contains(strNewName))
            {
                m_alButton.Add(strNewName);
            }
        }
        #endregion

        #region OCX保持
        /// <summary>
        /// OCX追加
        /// </summary>
        /// <param name="strID">部品ID</param>
        /// <param name="strRange">監視範囲</param>
        /// <param name="strFunc1">実行系統</param>
        public void AddOCX(string strID, string strRange, string strFunc1)
        {
            // An existing ID keeps its entry. The stored value is a string array holding the ID,
            // range and execution line at indices 0, 1 and 2, which GetOCXData callers and
            // ChangeOCXRange index into.
            if (!m_htOCX.Contains(strID))
            {
                string[] strData = { strID, strRange, strFunc1 };
                m_htOCX.Add(strID, strData);
            }
        }
        
        /// <summary>
        /// OCXをすべて削除
        /// </summary>
        public void ClearOCX()
        {
            m_htOCX.Clear();
        }

        /// <summary>
        /// OCXを削除
        /// </summary>
        /// <param name="strID">削除するOCXのID</param>
        public void DeleteOCX(string strID)
        {
            if (m_htOCX.Contains(strID))
            {
                m_htOCX.Remove(strID);
            }
        }

        /// <summary>
        /// OCXキー（ID）変更
        /// </summary>
        /// <param name="strOldID">古いID</param>
        /// <param name="strNewID">新しいID</param>
        public void ChangeOCXID(string strOldID, string strNewID)
        {
            // The move happens only when the old ID exists and the new one is free. The data is
            // cloned before DeleteOCX so that indices 1 and 2 can be re-added under the new key,
            // while index 0 is rebuilt from the new ID.
            if (m_htOCX.Contains(strOldID) &&
                !m_htOCX.Contains(strNewID))
            {
                object[] objData = GetOCXData(strOldID).Clone() as object[];
                DeleteOCX(strOldID);
                AddOCX(strNewID, objData[1] as string, objData[2] as string);
            }
        }

        /// <summary>
        /// 監視範囲を変更
        /// </summary>
        /// <param name="strID">ID</param>
        /// <param name="strNewRange">新しい監視範囲</param>
        public void ChangeOCXRange(string strID, string strNewRange)
        {
            if (m_htOCX.Contains(strID))
            {
                object[] objData = GetOCXData(strID);
                // GetOCXData returns the stored array itself, so this assignment updates the entry
                // in place without re-adding it.
                objData[1] = strNewRange;
            }
        }

        /// <summary>
        /// 実行系統を更新
        /// </summary>
        /// <param name="strID">ID</param>
        /// <param name="strFunc1">新しい実行系統</param>
        public void UpdateOCXFunc1At(string strID, string strFunc1)
        {
        }

        /// <summary>
        /// OCXデータ
        /// </summary>
        /// <param name="objKey">キー</param>
        /// <returns>OCXデータ</returns>
        public object[] GetOCXData(object objKey)
        {
            // For an unknown key the Hashtable indexer yields null, and the as cast passes that
            // null through to the caller.
            return m_htOCX[objKey] as object[];
        }

        /// <summary>
        /// OCXキー有無の確認
        /// </summary>
        /// <param name="objKey">キー</param>
        /// <returns>結果</returns>
        public bool ContainsOCXKey(object objKey)
        {
            return m_htOCX.Contains(objKey);
        }
        #endregion

        #region アクション保持
        /// <summary>
        /// 二次元配列からDataTableに変換
        /// </summary>
        /// <param name="objDataAry">二次元配列</param>
        /// <param name="intStartIndex">変換するデータ開始位置</param>
        /// <param name="intEndIndex">変換するデータ終了位置</param>
        /// <param name="smType">開始方式</param>
        public void ImportArrayToDataTable(
                    object[,] objDataAry, int intStartIndex, int intEndIndex, StartMethodType smType)
        {
            // The target table's rows are cleared first, so an import replaces the table's
            // contents rather than appending to them.
            InitDataTable(smType);
            // Start and end are both inclusive and index the array's first dimension directly.
            for (int I = intStartIndex; I <= intEndIndex; I++)
            {
                string[] strRow = new string[2];
                int J = 0;
                // The row's second-dimension entries are copied in order into a two-slot buffer:
                // slot 0 is the name and slot 1 is the comma-joined action text.
                for (int K = objDataAry.GetLowerBound(1); K <= objDataAry.GetUpperBound(1); K++)
                {
                    strRow[J] = (string)objDataAry[I, K];
                    J++;
                }
                // Splitting stops at ACTION_MAX pieces so the values fit the action columns, and
                // past that cap the last piece keeps its remaining commas. Example: name T1 with
                // "a,b,c" becomes the row T1, a, b, c, and the unfilled action columns are left
                // empty.
                string[] strActions = strRow[1].Split(ACTION_SEPARATOR.ToCharArray(), ACTION_MAX);
                string[] strColData = new string[strActions.Length + 1];
                strColData[0] = strRow[0];
                strActions.CopyTo(strColData, 1);
                (m_dtRunOrder[smType] as DataTable).Rows.Add(strColData);
            }
        }

        /// <summary>
        /// DataTableから二次元配列に変換
        /// </summary>
        /// <param name="smType">開始方式</param>
        public string[,] ExportDataTableToArray(StartMethodType smType)
        {
            DataTable dtTBL = m_dtRunOrder[smType] as DataTable;
            int intMaxI = dtTBL.Rows.Count;
            string[,] strRows = new string[intMaxI, 2];
            int intPointI = 0;
            //行列
            for (int I = 0; I < intMaxI; I++)
            {
                object[] ojData = dtTBL.Rows[I].ItemArray;
                // Rows whose first action is empty are skipped; the array returned holds only the
                // rows written.
                if (ojData[1].ToString() != String.Empty)
                {
                    strRows[intPointI, 0] = ojData[0].ToString();
                    int intMaxJ = 0;
                    // Actions are counted from column 1 up to the first empty value, and DBNull
                    // reads as empty through ToString, so any actions after a gap are dropped.
                    // Example: B1, x, y, empty, z exports as B1 and "x,y".
                    for (int J = 1; J < ojData.Length; J++)
                    {
                        if (ojData[J].ToString() == String.Empty)
                        {
                            break;
                        }
                        else
                        {
                            intMaxJ++;
                        }
                    }
                    string[] strActions = new string[intMaxJ];
                    Array.Copy(ojData, 1, strActions, 0, intMaxJ);
                    strRows[intPointI, 1] = String.Join(ACTION_SEPARATOR, strActions);
                    intPointI++;
                }
            }
            string[,] strWritten = new string[intPointI, 2];
            // Array.Copy walks a two-dimensional array in row-major order, so the first intPointI
            // * 2 elements are exactly the rows written, which trims the result to that count.
            Array.Copy(strRows, strWritten, intPointI * 2);
            return strWritten;
        }

        /// <summary>
        /// アクションテーブル初期化
        /// </summary>
        private void InitDataTable(StartMethodType smType)
        {
            // Clearing removes rows only. Columns are added once, when the name column is missing,
            // so repeated calls keep the same 1 + ACTION_MAX columns, for example Trigger, Action0
            // … Action39.
            DataTable dt = m_dtRunOrder[smType] as DataTable;
            if (dt != null)
            {
                dt.Clear();
            }
            string strColName = String.Empty;
            switch (smType)
            {
                case StartMethodType.Trigger:
                    strColName = COLNAME_TRIGGER;
                    break;
                case StartMethodType.Button:
                    strColName = COLNAME_BUTTON;
                    break;
                case StartMethodType.Command:
                    strColName = COLNAME_COMMAND;
                    break;
                // A value outside the three named ones falls back to the trigger column name.
                default:
                    strColName = COLNAME_TRIGGER;
                    break;
            }
            if (!dt.Columns.Contains(strColName))
            {
                dt.Columns.Add(strColName, typeof(string));
                for (int I = 0; I < ACTION_MAX; I++)
                {
                    dt.Columns.Add(COLNAME_ACTION + I.ToString(), typeof(string));
                }
            }
        }

        /// <summary>
        /// アクションテーブル初期化
        /// </summary>
        private void InitDataTable()
        {
            ///初期化
            InitDataTable(StartMethodType.Trigger);
            InitDataTable(StartMethodType.Button);
            InitDataTable(StartMethodType.Command);
        }
        #endregion
        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// The new instance gets copies of the three tables, because DataTable.Copy copies both
        /// structure and rows, while its trigger, button and OCX collections start empty.
        /// </summary>
        public object Clone()
        {
            IRunOrder iro = new RunOrderList() as IRunOrder;
            iro.SetRunOrderTable(GetRunOrderTable(StartMethodType.Trigger).Copy(), StartMethodType.Trigger);
            iro.SetRunOrderTable(GetRunOrderTable(StartMethodType.Button).Copy(), StartMethodType.Button);
            iro.SetRunOrderTable(GetRunOrderTable(StartMethodType.Command).Copy(), StartMethodType.Command);
            return iro;
        }

        #endregion

        #region アクションエリア判定対応
        /// <summary>
        /// 開始方式ごとの実行順テーブルを取得する
        /// </summary>
        /// <param name="smType">開始方式</param>
        /// <returns>実行順テーブル</returns>
        public DataTable GetRunOrderTable(StartMethodType smType)
        {
            // The live table is returned, so edits made by the caller change this instance's data.
            return m_dtRunOrder[smType] as DataTable;
        }

        /// <summary>
        /// 開始方式ごとの実行順テーブルをセットする
        /// </summary>
        /// <param name="dt">実行順テーブル</param>
        /// <param name="smType">開始方式</param>
        public void SetRunOrderTable(System.Data.DataTable dt, StartMethodType smType)
        {
            // The given table is stored by reference and replaces the previous one. It is neither
            // copied nor reinitialised, so its columns are whatever the caller built.
            m_dtRunOrder[smType] = dt;
        }

        /// <summary>
        /// DataTable内容から開始方式ごとの実行順テーブルをセットする
        /// </summary>
        /// <param name="dt">実行順テーブル</param>
        public void SetRunOrderTable(System.Data.DataTable dt)
        {
            StartMethodType sType;
            switch (dt.TableName)
            {
                case TABLENAME_TRIGGER: sType = StartMethodType.Trigger; break;
                case TABLENAME_BUTTON: sType = StartMethodType.Button; break;
                case TABLENAME_COMMAND: sType = StartMethodType.Command; break;
                default: sType = StartMethodType.Trigger; break;
            }
            SetRunOrderTable(dt, sType);
        }


        /// <summary>
        /// Collects, in a one-column table, the name of each trigger or button row that has an
        /// action matching the given area number, type and operation. Command rows are not
        /// searched, and a row is added once for every matching action it holds.
        /// </summary>
        public DataTable GetFilteredTable(string actionOperation, string actionArea, long actionNumber)
        {
            DataTable dtRet = new DataTable(ACTIONAREA_TABLENAME);
            dtRet.Columns.Add(ACTIONAREA_COLUMNNAME, typeof(string));
            ActionAreaJudgment(GetRunOrderTable(RunOrderList.StartMethodType.Trigger), ref dtRet, actionOperation, actionArea, actionNumber);
            ActionAreaJudgment(GetRunOrderTable(RunOrderList.StartMethodType.Button), ref dtRet, actionOperation, actionArea, actionNumber);            
            return dtRet;
        }



        public const string ACTIONAREA_TABLENAME = "ActionAreaTable";
        public const string ACTIONAREA_COLUMNNAME = "ActionAreaColumn";

        /// <summary>
        /// アクション表記に特定パターンがないか判定して使用対象一覧を引き渡す
        /// </summary>
        /// <param name="dtJudgw">判定する実行順テーブル</param>
        /// <param name="dtAdded">使用対象一覧</param>
        /// <param name="strActionOperation">操作</param>
        /// <param name="actionType">アクション種別</param>
        /// <param name="actionAreaNo">エリア番号</param>
        private void ActionAreaJudgment(DataTable dtJudgw, ref DataTable dtAdded, string strActionOperation, string actionType, long actionAreaNo)
        {
            // Action columns are read left to right from index 1, and the scan stops at the first
            // null or empty value; DBNull becomes null through the as cast.
            foreach (System.Data.DataRow drAct in dtJudgw.Rows)
            {
                for (int i = 1; i < dtJudgw.Columns.Count; i++)
                {
                    var strActValue = drAct[i] as string;
                    if (strActValue == "" || strActValue == null)
                    {
                        break;
                    }

                    ///判定用
                    if (strActValue.Substring(0, 1) == RunOrderListCommon.ACTION_TYPE_EXCEL_HEADER)
                    {
                        // Values starting with the Excel header mark are skipped without ending
                        // the scan of the row.
                        continue;
                    }
                    // Each value is split on the separator into an area number, a type and an
                    // optional operation. Example with area 5 and type LG: 5|LG|Logging matches
                    // when the operation is Logging, 5|LG matches any operation, and
                    // 5|LG|ClearArea does not match Logging.
                    string[] actAry = strActValue.Split(RunOrderListCommon.ROL_VALUE_SEPARATOR.ToCharArray());
                    if (actAry.Length >= 2)
                    {
                        string actDev = actAry[0];
                        if (actDev == actionAreaNo.ToString() && actAry[1] == actionType)
                        {
                            ///判定
                            if (actAry.Length == 3)
                            {
                                if (actAry[2] == strActionOperation)
                                {
                                    System.Data.DataRow drJudge = dtAdded.NewRow();
                                    drJudge[ACTIONAREA_COLUMNNAME] = drAct[0];    ////名前追加
                                    dtAdded.Rows.Add(drJudge);
                                }
                            }
                            else
                            {
                                // With two parts, or with more than three, the operation is not
                                // compared, and the row matches on area and type alone.
                                System.Data.DataRow drJudge = dtAdded.NewRow();
                                drJudge[ACTIONAREA_COLUMNNAME] = drAct[0];        ////名前追加
                                dtAdded.Rows.Add(drJudge);
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
