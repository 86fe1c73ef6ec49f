using System.Data;

namespace APSTCommon.Class
{
	public partial class T_NodeProperty
	{
		/// <summary>
		/// The NodeID of the node of this name, -1 when there is none.
		/// </summary>
		public static int GetNodeID(string node_name)
		{
			foreach (DataRow row in TableManager.MIBENIXTables.NodeProperty.Rows)
			{
				if (row.RowState != DataRowState.Deleted && row["My"].ToString() == node_name)
				{
					return (int)row["NodeID"];
				}
			}
			return -1;
		}
	}
}
