using System.Data;

namespace APSTCommon.Class
{
	/// <summary>
	/// The last IDs given out (the one row of UsedIDTable).
	/// </summary>
	public class T_UsedIDTable : TableRow
	{
		protected override DataTable Table
		{
			get { return TableManager.MIBENIXTables.UsedIDTable; }
		}

		public int SymbolID
		{
			get { return GetInt("SymbolID"); }
			set { Set("SymbolID", value); }
		}
	}
}
