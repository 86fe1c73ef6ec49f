using System.Data;
using APSTCommon.Class;
using Xunit;

// TableManager and the SoftPLC cache are process-wide: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MIBENIXDb.Tests
{
	/// <summary>
	/// A new project as the studio starts it, and rows put in without recording them.
	/// </summary>
	static class Project
	{
		public static MIBENIXTables New()
		{
			TableManager.New();
			return TableManager.MIBENIXTables;
		}

		public static DataRow Put(DataTable table, params object[] values)
		{
			TableManager.MIBENIXTables.SelfOpStart();
			DataRow row = table.Rows.Add(values);
			TableManager.MIBENIXTables.SelfOpEnd();
			return row;
		}

		public static DataRow Node(int node_id, string name)
		{
			return Put(TableManager.MIBENIXTables.NodeProperty, node_id, (byte)1, (byte)0, name, "127.0.0.1", 1, node_id);
		}
	}
}
