using System.Data;

namespace APSTCommon.Class
{
	/// <summary>
	/// One line of a symbol sheet.
	/// </summary>
	public partial class T_Symbol : TableRow
	{
		protected override DataTable Table
		{
			get { return TableManager.MIBENIXTables.Symbol; }
		}

		public int SymbolID
		{
			get { return GetInt("SymbolID"); }
			set { Set("SymbolID", value); }
		}

		public string Device
		{
			get { return GetString("Device"); }
		}

		public bool IsDataTypeNone
		{
			get { return GetInt("DataType") == (int)DataTypes.NONE; }
		}

		/// <summary>
		/// A line with no data type is an empty (skipped) line of the sheet.
		/// </summary>
		public bool IsSkipLine
		{
			get { return IsDataTypeNone; }
		}

		/// <summary>
		/// The highest SymbolID in the table, 0 when it is empty.
		/// </summary>
		public static int GetMaxSymbolID()
		{
			int max = 0;
			T_Symbol symbol = new T_Symbol();
			foreach (DataRow row in symbol.Table.Rows)
			{
				symbol.Row = row;
				if (symbol.SymbolID > max)
				{
					max = symbol.SymbolID;
				}
			}
			return max;
		}
	}
}
