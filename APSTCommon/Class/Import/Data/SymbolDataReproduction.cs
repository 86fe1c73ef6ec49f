using System;
using System.Data;
using APSTCommon.Data;
using APSTEnv;

namespace APSTCommon.Class.Import.Data
{
	/// <summary>
	/// Makes the values of a symbol line (T_Symbol.Import) of an export line: kind, name, data type,
	/// attribute, device, the user field values (joined by ';'), the line's place in the sheet; and
	/// follows the nesting of the sheet's groups.
	/// </summary>
	public class SymbolDataReproduction
	{
		private string[] m_Fields = null;

		/// <summary>
		/// Takes the fields of the line; false when it is no symbol line (too few fields, unknown kind).
		/// </summary>
		public bool Initialize(string line, bool is_export, bool is_print)
		{
			m_Fields = CsvOperator.LineSplit(line);
			return m_Fields.Length >= 6 && GetKind(m_Fields[1]) >= 0;
		}

		public bool Reproduction(int symbol_sheet_id, int line_number, ref int depth, ref object[] values)
		{
			int kind = GetKind(m_Fields[1]);
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.SetRow(symbol_sheet_id);
			depth += (kind == 2) ? 1 : (kind == 5) ? -1 : 0;
			if (depth < 0)
			{
				MessageManager.ErrorMessage(MMK.IMPORT, MMK.FILE_OPEN_ERROR, StringManager.GetString(SMK.IMPROT_SYMBOL_EDGEERROR, sheet.SymbolSheetName));
				return false;
			}
			try
			{
				values[0] = (byte)kind;
				values[1] = m_Fields[2];
				values[2] = byte.Parse(m_Fields[3]);
				values[3] = (m_Fields[4] == "") ? (short)0 : short.Parse(m_Fields[4]);
			}
			catch (Exception)
			{
				MessageManager.ErrorMessage(MMK.IMPORT, MMK.IMPORT_ERROR, TableManager.MIBENIXTables.Symbol.TableName, StringManager.GetString(SMK.ERROR_LINE, line_number));
				return false;
			}
			values[4] = m_Fields[5];
			string[] user_values = new string[Math.Max(m_Fields.Length - 6, 0)];
			Array.Copy(m_Fields, 6, user_values, 0, user_values.Length);
			values[5] = string.Join(";", user_values);
			values[6] = TableManager.MIBENIXTables.Symbol.Select(SymbolColumn.SymbolSheetID + " = " + symbol_sheet_id).Length + 1;
			return true;
		}

		/// <summary>
		/// The Symbol_Type of a kind as listed (a group's start listed as T_Symbol's CHANGE_START_STRING),
		/// -1 when unknown.
		/// </summary>
		private static int GetKind(string kind)
		{
			if (kind == new T_Symbol().CHANGE_START_STRING)
			{
				return 2;
			}
			return (kind == "") ? -1 : Array.IndexOf(T_Symbol.KIND_STRINGS, kind);
		}
	}
}
