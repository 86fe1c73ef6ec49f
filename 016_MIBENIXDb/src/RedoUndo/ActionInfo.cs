/*
 * Records one step of an undo/redo history: the operation kind, the table, column and row position
 * it touched, and the data needed to reverse it. Each constructor fills the fields for one kind of
 * step. Change comes from a DataTable column event, Delete keeps a copy of the row's values, and
 * Add keeps only table and position. PackStart/PackEnd markers, optionally named, carry no table
 * data. After construction only Name can change, and the getters turn null table or column names
 * into empty strings.
 */
using System;
using System.Data;

using MIBENIXDb.Exceptions;
using MIBENIXDb.Table;

namespace MIBENIXDb.RedoUndo
{
    /// <summary>
    /// RedoUndo対象情報
    /// </summary>
    public class ActionInfo
    {
        // ActionInfoに名前をつける
        private String m_Name = "";
        private ActionInfoOperation m_Operation = ActionInfoOperation.None;	// Undo/Redo時の処理内容
        private String m_TableName = null;	// テーブル名
        private String m_ColumnName = null;	// カラム名
        /// <summary>
        /// Row position; stays 0 for pack markers.
        /// </summary>
        private int m_pos = 0;			// 対象となる要素の位置
        private Object m_PreData = null;	// undo,redoの対象の値（このActionが達した際に入ってる値）

        // 汎用
        public ActionInfo(ActionInfoOperation operation, String table_name, String column_name, int pos, object pre_data)
        {
            m_Operation = operation;
            m_TableName = table_name;
            m_ColumnName = column_name;
            m_pos = pos;
            m_PreData = pre_data;
        }

        // オブジェクト変更(Change)(汎用)
        // テーブルに対して行うもの
        public ActionInfo(Object sender, DataColumnChangeEventArgs e)
        {
            // Only MIBENIX_DataTable can report a row position, so events from any other sender are
            // rejected.
            if (sender is MIBENIX_DataTable)
            {
                m_Operation = ActionInfoOperation.Change;
                m_TableName = ((MIBENIX_DataTable)sender).TableName;
                m_ColumnName = e.Column.ColumnName;
                m_pos = ((MIBENIX_DataTable)sender).GetRowPos(e.Row);
                // Reads the row's value at the moment the event fires. During ColumnChanging that
                // is still the old value, during ColumnChanged already the new one, so what is
                // stored depends on which event the handler is attached to.
                m_PreData = e.Row[e.Column];
            }
            else
            {
                throw new NPJDBOperationException("未知のオブジェクトからイベントが発行されました");
            }

        }

        // パック開始(PackStart)
        public ActionInfo(bool pack_start)
        {
            // Pack markers carry no table, column or data, so GetTableName and GetColumnName
            // return empty strings for them.
            if (pack_start)
            {
                m_Operation = ActionInfoOperation.PackStart;
            }
            else
            {
                m_Operation = ActionInfoOperation.PackEnd;
            }
        }

        // パック開始(PackStart)
        public ActionInfo(bool pack_start, string mark_name)
        {
            m_Name = mark_name;

            if (pack_start)
            {
                m_Operation = ActionInfoOperation.PackStart;
            }
            else
            {
                m_Operation = ActionInfoOperation.PackEnd;
            }
        }

        // オブジェクト削除(Delete)
        public ActionInfo(string table_name, DataRow delete_row, int pos)
        {
            m_Operation = ActionInfoOperation.Delete;
            m_TableName = table_name;
            m_pos = pos;
            // The values are copied into a new array so they outlive the row. A deleted row's
            // current values can no longer be read, so this constructor must run before the
            // deletion.
            object[] col_objects = new object[delete_row.ItemArray.Length];
            for (int i = 0; i < delete_row.ItemArray.Length; i++)
            {
                col_objects[i] = delete_row[i];
            }
            m_PreData = col_objects;
        }

        // オブジェクト追加(Add)
        public ActionInfo(string table_name, int pos)
        {
            // Add keeps no data: PreData stays null and only the table and position are recorded.
            m_Operation = ActionInfoOperation.Add;
            m_TableName = table_name;
            m_pos = pos;
        }

        //============== オブジェクトゲット関数
        public ActionInfoOperation GetOperation()
        {
            return m_Operation;
        }

        /// <summary>
        /// テーブル名取得
        /// </summary>
        /// <returns>テーブル名</returns>
        public String GetTableName()
        {
            // Null only for actions created without a table, such as pack markers; returning an
            // empty string spares callers a null check.
            if (m_TableName == null)
            {
                return "";
            }
            else
            {
                return m_TableName;
            }
        }

        /// <summary>
        /// カラム名取得
        /// </summary>
        /// <returns></returns>
        public String GetColumnName()
        {
            if (m_ColumnName == null)
            {
                return "";
            }
            else
            {
                return m_ColumnName;
            }
        }

        /// <summary>
        /// Position取得
        /// </summary>
        /// <returns></returns>
        public int GetPos()
        {
            return m_pos;
        }

        /// <summary>
        /// PreData取得
        /// </summary>
        /// <returns></returns>
        public object GetPreData()
        {
            return m_PreData;
        }

        /// <summary>
        /// オブジェクト名プロパティ
        /// </summary>
        public String Name
        {
            set { m_Name = value; }
            get { return m_Name; }
        }


        /// <summary>
        /// デバッグ用、すべてを文字列にする
        /// </summary>
        /// <returns></returns>
        public String toString()
        {
            // Named toString, so it does not override Object.ToString and runs only when called by
            // this name. PreData is printed through its own ToString, which for a Delete action's
            // object[] gives the array type name, not the values.
            String rtn_str = " ActionInfo:\t";
            rtn_str = rtn_str + " Op: " + m_Operation.ToString() + "\t";
            if (m_TableName != null)
            {
                rtn_str = rtn_str + "TableName: " + m_TableName + "\t";
            }
            if (m_ColumnName != null)
            {
                rtn_str = rtn_str + "ColumnName: " + m_ColumnName + "\t";
            }
            rtn_str = rtn_str + "Pos: " + m_pos + "\t";
            if (m_PreData != null)
            {
                rtn_str = rtn_str + " PData: " + m_PreData.ToString();
            }

            if (m_Name != null && m_Name != "")
            {
                rtn_str = rtn_str + " m_Name:" + m_Name.ToString();
            }

            return rtn_str;
        }
    }
}
