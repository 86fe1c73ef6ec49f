/*
 * Maps between the stored values and the display texts of a grid combo column, all drawn from one
 * DataView. When the table has a "flg" column, two extra views split its rows into 'base' rows and
 * custom 'detail' rows, and the unfiltered view is kept for value lookups. FindDisplayMember
 * searches these views. When asked for custom entries, it also decodes values that start with '#'
 * as Excel-function entries, and splits other values into a parent part, looked up recursively,
 * and a child part, resolved through the string manager. RefreshSelection rebuilds the custom rows
 * so that a SelectedValue with no base entry still has a row of its own.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace VeldaLor.RunOrderList.Dialog.Controls
{
	/// <summary>
	/// DataGridComboBox の概要の説明です。
	/// </summary>
	public class DataGridComboBox
	{
		/// <summary>
		/// 判定を含んだデータソース（基本）
		/// </summary>
		private DataView m_dvDataSourceDef;
		/// <summary>
		/// 判定を含んだデータソース（全体）
		/// </summary>
		private DataView m_dvDataSourceAll;
		/// <summary>
		/// 判定を含んだデータソース（カスタム）
		/// </summary>
		private DataView m_dvDataSourceCus;
		/// <summary>
		/// 表示メンバ
		/// </summary>
		private string m_strDisplayMember;
		/// <summary>
		/// 値メンバ
		/// </summary>
		private string m_strValueMember;
		/// <summary>
		/// 選択値
		/// </summary>
		private Object m_objSelectedValue;
		/// <summary>
		/// 判定を行うかどうか
		/// </summary>
		private bool m_bIsJudge = false;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dvSource">ソースデータ</param>
		/// <param name="strDisplayMember">表示メンバ</param>
		/// <param name="strValueMember">値メンバ</param>
		public DataGridComboBox(DataView dvSource, string strDisplayMember, string strValueMember)
		{
			// ソースデータ判定を含んでいるかどうかのチェック
			for (int i = 0, count = dvSource.Table.Columns.Count; i < count; i++)
			{
				// The name match is exact and case-sensitive. Without a "flg" column, the base and
				// custom views stay unfiltered views of the whole table.
				if (dvSource.Table.Columns[i].ColumnName == "flg")
				{
					// 判定を含んでいる
					m_bIsJudge = true;
					break;
				}
			}
			// データソースを作成
			m_dvDataSourceAll = dvSource;
			// 基本
			m_dvDataSourceDef = new DataView(dvSource.Table);
			// カスタム
			m_dvDataSourceCus = new DataView(dvSource.Table);
			// 判定を含んでいたら
			if (m_bIsJudge)
			{
				// Both filters compare flg with strings, so rows holding any other flg value
				// appear only in the unfiltered view.
				m_dvDataSourceDef.RowFilter="flg = 'base'";
				m_dvDataSourceCus.RowFilter="flg = 'detail'";
			}
			// 表示メンバ－
			m_strDisplayMember = strDisplayMember;
			// 値メンバ－
			m_strValueMember = strValueMember;
		}

		/// <summary>
		/// プロパティ - PreferredHeight
		/// </summary>
		public int PreferredHeight
		{
			// Fixed row height in pixels, used by the owning column for both its minimum and its
			// preferred cell height.
			get { return 20; }
		}

		/// <summary>
		/// プロパティ - DataSource
		/// </summary>
		public DataView DataSource
		{
			// This is the unfiltered view, so counts and lookups through it include base and
			// detail rows alike.
			get {return m_dvDataSourceAll;}
		}

		/// <summary>
		/// プロパティ - DisplayMember
		/// </summary>
		public string DisplayMember
		{
			get { return m_strDisplayMember; }
		}

		/// <summary>
		/// プロパティ - ValueMember
		/// </summary>
		public string ValueMember
		{
			get { return m_strValueMember; }
		}

		/// <summary>
		/// プロパティ - SelectedValue
		/// </summary>
		public Object SelectedValue
		{
			// Set by the owning column from the cell value or from a dialog choice.
			// FindDisplayMember(bool) and RefreshSelection read it.
			get { return m_objSelectedValue; }
			set { m_objSelectedValue = value; }
		}

		/// <summary>
		/// 表示メンバから値メンバを取得
		/// </summary>
		/// <param name="objDisplayMember">表示メンバ</param>
		/// <returns cref="Object">対応する値メンバ</returns>
		public Object FindValueMember(Object objDisplayMember)
		{
			// Searches every row, custom detail rows included. The first row whose display text
			// Equals the argument wins, so duplicate display texts resolve to the earliest row.
			DataView dvSource = m_dvDataSourceAll;

			int iMax = dvSource.Count;
			Object objCmp;
			for (int i = 0; i < iMax; i++)
			{
				objCmp = dvSource[i][DisplayMember];
				// The argument must not be null, since Equals is called on it. Boxed values of
				// different types never match, so the string "1" does not equal an int 1.
				if (objDisplayMember.Equals(objCmp))
				{
					return dvSource[i][ValueMember];
				}
			}
			// DBNull.Value, not null, means no match. The column's SetColumnValueAtRow stores it
			// as it is.
			return DBNull.Value;
		}
		
		/// <summary>
		/// 値メンバから表示メンバを取得
		/// </summary>
		/// <param name="objValueMember">値メンバ</param>
		/// <param name="bFindCustomMember">カスタムも取るかどうか</param>
		/// <returns cref="Object">対応する表示メンバ</returns>
		public Object FindDisplayMember(Object objValueMember, bool bFindCustomMember)
		{
			// 判定を行わなかったら
			DataView dvSource = null;
			// With a flg column and no custom lookup, only 'base' rows are searched, so a value
			// held only by a detail row yields DBNull. In every other case all rows are searched.
			if (m_bIsJudge && !bFindCustomMember)
			{
				dvSource = m_dvDataSourceDef;
			}
			// 判定を行ったら
			else
			{
				dvSource = m_dvDataSourceAll;
			}
			// 定義済みを探す
			int iMax = dvSource.Count;
			Object objCmp;
			for (int i = 0; i < iMax; i++)
			{
				objCmp = dvSource[i][ValueMember];
				// objValueMember must not be null, because Equals is called on it.
				if (objValueMember.Equals(objCmp))
				{
					return dvSource[i][DisplayMember];
				}
			}
			// 定義済みを探した結果無かったら
			if (!bFindCustomMember)
			{
				return DBNull.Value;
			}
			// ここからカスタムに対する処理
			string strValueMember = objValueMember.ToString();
			// exceルールかどうかのチェック
			if ((strValueMember != string.Empty) && (strValueMember.Substring(0, 1) == "#"))
			{
				// A leading '#' marks an Excel-function value. It is formatted by
				// FindExcelDisplayMember and never reaches the separator split below.
				return FindExcelDisplayMember(objValueMember);
			}
			// リモート定義の区切り文字位置を取得
			int iPoint = strValueMember.LastIndexOf(RunOrderListCommon.ROL_VALUE_SEPARATOR);
			// LastIndexOf splits at the final separator. A value P + separator + C resolves P
			// recursively with custom lookup on, and C through the string manager. A separator at
			// index 0, or no separator at all, gives DBNull. If P is not found, its DBNull text is
			// empty, so the result starts with the display separator.
			if (iPoint > 0)
			{
				// 親ノードのIDを取得
				string strParentMember = strValueMember.Substring(0, iPoint);
				// 親ノードの表示名取得
				Object objParentDisplayMember = FindDisplayMember(strParentMember, true);
				// 子ノードの表示名取得
				string strSubDispMember = FindSubDisplayMember(strValueMember.Substring(iPoint + 1));
				// 親ノードと子ノードの表示名を結合して返す
				return objParentDisplayMember.ToString() +
					   RunOrderListCommon.ROL_DISP_SEPARATOR +
					   strSubDispMember;
			}
			return DBNull.Value;
		}

		/// <summary>
		/// 選択値から表示メンバを取得
		/// </summary>
		/// <param name="bFindCustomMember">カスタムも取るかどうか</param>
		/// <returns cref="Object">対応する表示メンバ</returns>
		public Object FindDisplayMember(bool bFindCustomMember)
		{
			// Uses the current SelectedValue, so that value must be set, and not null, beforehand.
			return FindDisplayMember(m_objSelectedValue, bFindCustomMember);
		}

		/// <summary>
		/// プロパティ値セット後最新の状態に表示更新する
		/// </summary>
		public void RefreshSelection()
		{
			// Without a flg column there is no custom view to rebuild, so nothing happens.
			if (m_bIsJudge)
			{
				// カスタムデータは表示は消す
				int iCnt = m_dvDataSourceCus.Count;
				// Deletes from the end, because each Delete drops the row from the filtered view
				// and shifts the later indexes down.
				for (int i = iCnt - 1; i >= 0; i--)
				{
					m_dvDataSourceCus.Delete (i);
				}
				// カスタムを表示
				if (SelectedValue != DBNull.Value)
				{
					Object objDisp = FindDisplayMember(false);
					if (objDisp == DBNull.Value)
					{
						// Rows.Add fills the table's first three columns in order: the value, its
						// custom display text and the 'detail' flag. The flag puts the row into
						// the custom view, so the next refresh removes it again.
						object[] obj = {SelectedValue, FindDisplayMember(true), "detail"};
						m_dvDataSourceAll.Table.Rows.Add(obj);
					}
				}
			}
		}

		/// <summary>
		/// サブノードの表示名を取得を取得する
		/// </summary>
		/// <param name="strSubValue">取得したい表示名のID</param>
		/// <returns>リソースに定義されている文字列</returns>
		private string FindSubDisplayMember(string strSubValue)
		{
			// The key is the fixed prefix plus the child id. When the string manager returns an
			// empty string, the raw child id is shown instead.
			string strSubDispMember = UtilStr.RemoteStringManager.GetString("VeldaLor.Data.Detail." + strSubValue);
			// 定義が無い場合は値メンバの文字列
			if (strSubDispMember.Equals(string.Empty))
			{
				return strSubValue;
			}
			return strSubDispMember;
		}

		/// <summary>
		/// Excel表示名のを取得を取得する
		/// </summary>
		/// <param name="value">取得したい表示名のID</param>
		/// <returns>リソースに定義されている文字列</returns>
		private string FindExcelDisplayMember(Object value)
		{
			string strFunction = value.ToString();
			string funcName = strFunction;
			// Only the text before the first separator is the function name. For example,
			// "#PrintSheet" + separator + sheet gives "#PrintSheet". A value with no separator is
			// used whole.
			int iPoint = strFunction.IndexOf(RunOrderListCommon.ROL_VALUE_SEPARATOR);
			if (iPoint > 0)
			{
				funcName = strFunction.Substring(0, iPoint);
			}
			string strSubDispMember = string.Empty;
			switch(funcName)
			{
				case "#CopySheet":
				case "#PrintSheet":
				case "#NewBook":
				case "#DispBook":
				case "#HideBook":
				case "#PrintBook":
				case "#QuitExcel":
				case "#RunMacro":
				case "#Export":
				{
					// Strips the '#' to build the resource key. A name outside this list leaves
					// the display text empty.
					strSubDispMember = UtilStr.RemoteStringManager.GetString ("VeldaLor.Data.Excel." + funcName.Substring (1, funcName.Length - 1));
				}
				break;
			}
			// Replaces every occurrence of the function name, '#' included, with its display text.
			// For an unknown name the name is removed, leaving only its arguments.
			string strDispText = strFunction.Replace (funcName, strSubDispMember);
			switch ((string)funcName)
			{
				case "#CopySheet":
				case "#PrintSheet":
				{
					// Split treats each character of the separator string as a delimiter. A sheet
					// entry with an empty second field gets the all-sheets text appended.
					string[] match = strDispText.Split (RunOrderListCommon.ROL_VALUE_SEPARATOR.ToCharArray ());
					strDispText = strDispText.Replace (RunOrderListCommon.ROL_VALUE_SEPARATOR, RunOrderListCommon.ROL_DISP_SEPARATOR);
					if (match [1] == "")
					{
						strDispText += UtilStr.RemoteStringManager.GetString ("VeldaLor.Data.Excel.ALLSheet");
					}
				}
				break;
				case "#Export":
				{
					string[] match = strDispText.Split (RunOrderListCommon.ROL_VALUE_SEPARATOR.ToCharArray ());
					// Export values need at least four fields. The directory, the third field,
					// gets a trailing backslash when it lacks one, and the fourth field follows it
					// directly. The second field is shown in brackets, and any fields after the
					// fourth are dropped.
					string dir = match[2];
					if ((dir.Length > 0) && (dir.Substring(dir.Length - 1, 1) != @"\"))
					{
						match[2] = dir + @"\";
					}
					strDispText = match[0] + 
								  RunOrderListCommon.ROL_DISP_SEPARATOR +
								  "[" + match[1] + "]" +
								  RunOrderListCommon.ROL_DISP_SEPARATOR + 
								  match[2] + match[3];
				}
				break;
				default:
				{
					// Any other function shows its fields joined by the display separator.
					strDispText = strDispText.Replace (RunOrderListCommon.ROL_VALUE_SEPARATOR, RunOrderListCommon.ROL_DISP_SEPARATOR);
				}
				break;
			}
			return strDispText;
		}
	}
}
