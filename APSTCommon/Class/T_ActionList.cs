using System.Data;

namespace APSTCommon.Class
{
	/// <summary>
	/// An action of the project.
	/// </summary>
	public partial class T_ActionList : TableRow
	{
		protected override DataTable Table
		{
			get { return TableManager.MIBENIXTables.ActionList; }
		}

		public short ActionNo
		{
			get { return (short)GetInt("ActionNumber"); }
			set { Set("ActionNumber", value); }
		}
	}
}
