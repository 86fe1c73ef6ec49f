using System.Data;

namespace APSTCommon.Class
{
	/// <summary>
	/// A communication set between two selector nodes.
	/// </summary>
	public class T_ProjectCommonComunication : TableRow
	{
		protected override DataTable Table
		{
			get { return TableManager.MIBENIXTables.ProjectCommonComunication; }
		}

		public int Node1
		{
			get { return GetInt("Node1"); }
		}

		public int Node2
		{
			get { return GetInt("Node2"); }
		}
	}
}
