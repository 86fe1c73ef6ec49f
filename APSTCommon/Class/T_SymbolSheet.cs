using System.Data;

namespace APSTCommon.Class
{
	/// <summary>
	/// A symbol sheet of a node's device.
	/// </summary>
	public partial class T_SymbolSheet : TableRow
	{
		protected override DataTable Table
		{
			get { return TableManager.MIBENIXTables.SymbolSheet; }
		}
	}
}
