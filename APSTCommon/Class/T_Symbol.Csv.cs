using System.Data;
using APSTCommon.Data;

namespace APSTCommon.Class
{
	/// <summary>
	/// A symbol line as the project's lists and CSV files give it: its kind (Symbol_Type: a symbol, a
	/// blank line, the start or end of a group; 3 and 4 are the sheet's spacers, left out of the
	/// lists), name, data type, attribute, device and the values of the sheet's user-defined fields.
	/// </summary>
	public partial class T_Symbol
	{
		public static readonly string[] KIND_STRINGS = { "Symbol", "Blank", "Start", "", "", "End" };

		/// <summary>
		/// The kind a group's start line is listed as.
		/// </summary>
		public readonly string CHANGE_START_STRING = "Group";

		private static readonly string[] m_Columns = { null, null, "SymbolName", "DataType", "Attribute", "Device" };

		public string[] GetExportTitle(int user_field_count, string user_field_name, string user_field_type, bool is_print)
		{
			string[] names = user_field_name.Split(';');
			string[] types = user_field_type.Split(';');
			string[] titles = new string[6 + user_field_count];
			new string[] { "<Symbol>", "Kind", "Name", "DataType", "Attribute", "Device" }.CopyTo(titles, 0);
			for (int i = 0; i < user_field_count; i++)
			{
				titles[6 + i] = ((i < names.Length) ? names[i] : "") + ":" + ((i < types.Length) ? types[i] : "");
			}
			return titles;
		}

		public object[] GetExportValue(int user_field_count, bool is_print)
		{
			object[] values = new object[5 + user_field_count];
			GetValues(m_Columns).CopyTo(values, 0);
			values[0] = KIND_STRINGS[GetInt("Symbol_Type")];
			string[] user_values = GetString("UserFieldValue").Split(';');
			for (int i = 0; i < user_field_count; i++)
			{
				values[5 + i] = (i < user_values.Length) ? user_values[i] : "";
			}
			return values;
		}

		/// <summary>
		/// Takes the user-defined fields ("name:type" after the Device title) of a symbol header line
		/// into the sheet ss.
		/// </summary>
		public void SetSheetHeader(string line, T_SymbolSheet ss, bool is_print)
		{
			string[] titles = CsvOperator.LineSplit(line);
			string[] names = new string[System.Math.Max(titles.Length - 6, 0)];
			string[] types = new string[names.Length];
			for (int i = 0; i < names.Length; i++)
			{
				string[] field = titles[6 + i].Split(':');
				names[i] = field[0];
				types[i] = (field.Length > 1) ? field[1] : "";
			}
			ss.UserFieldCount = names.Length;
			ss.UserFieldName = string.Join(";", names);
			ss.UserFieldType = string.Join(";", types);
		}

		/// <summary>
		/// Adds a symbol line to the sheet from the values SymbolDataReproduction made of an export
		/// line: kind, name, data type, attribute, device, user field values, place in the sheet.
		/// </summary>
		public bool Import(object[] values, int symbol_sheet_id, bool is_print, int line_number)
		{
			T_UsedIDTable used_id = new T_UsedIDTable();
			used_id.SetRow();
			used_id.SymbolID = used_id.SymbolID + 1;
			DataRow row = Table.NewRow();
			row["SymbolID"] = used_id.SymbolID;
			row["SymbolSheetID"] = symbol_sheet_id;
			row["Symbol_Type"] = values[0];
			row["SymbolName"] = values[1];
			row["DataType"] = values[2];
			row["Attribute"] = values[3];
			row["Device"] = values[4];
			row["UserFieldValue"] = values[5];
			row["Symbol_Seqential"] = values[6];
			row["Line"] = values[6];
			Table.Rows.Add(row);
			Row = row;
			return true;
		}

		public short Attribute
		{
			get { return (short)GetInt("Attribute"); }
		}

		public string SymbolName
		{
			get { return GetString("SymbolName"); }
		}

		public int Symbol_Type
		{
			get { return GetInt("Symbol_Type"); }
		}
	}
}
