using System.Collections;
using System.Data;

namespace APSTCommon.Class.Import
{
	/// <summary>
	/// A node read by the CSV import and the name of the PLC of its system area ("" for none).
	/// </summary>
	public class ImportSystemMachine
	{
		public int NodeID = 0;
		public string PLCName = "";
	}

	/// <summary>
	/// The nodes and PLCs of the project before an import, by name: node name to NodeID, and node
	/// name and PLC name to MachineID.
	/// </summary>
	public class NodePlc_DataTank
	{
		internal readonly Hashtable NodeNames = new Hashtable();
		internal readonly Hashtable MachineNames = new Hashtable();

		public NodePlc_DataTank(DataTable node_property, DataTable connect_plc)
		{
			foreach (DataRow node in node_property.Rows)
			{
				NodeNames[node["NodeID"]] = node["My"].ToString();
			}
			foreach (DataRow plc in connect_plc.Rows)
			{
				MachineNames[plc["MachineID"]] = new string[] { (string)NodeNames[plc["NodeID"]], connect_plc.Columns.Contains("PLCName") ? plc["PLCName"].ToString() : "" };
			}
		}
	}

	/// <summary>
	/// After an import, points the action data (triggers and commands) that referred to the nodes and
	/// PLCs of before at the imported ones of the same names; a reference to a name no longer in the
	/// project becomes 0.
	/// </summary>
	public class ImportDataMatching
	{
		public void Match(NodePlc_DataTank tank)
		{
			MIBENIXTables tables = TableManager.MIBENIXTables;
			Hashtable imported = new Hashtable();
			foreach (DataRow node in tables.NodeProperty.Rows)
			{
				imported[node["My"].ToString()] = node["NodeID"];
			}
			Hashtable nodes = new Hashtable();
			foreach (DictionaryEntry node in tank.NodeNames)
			{
				nodes[node.Key] = imported[node.Value];
			}
			Hashtable machines = new Hashtable();
			foreach (DictionaryEntry machine in tank.MachineNames)
			{
				string[] names = (string[])machine.Value;
				int machine_id = (names[0] == null || imported[names[0]] == null) ? -2 : T_ConnectPLC.GetMachineID((int)imported[names[0]], names[1]);
				machines[machine.Key] = (machine_id == -2) ? null : (object)machine_id;
			}
			foreach (DataTable table in new DataTable[] { tables.Trigger, tables.CommandList })
			{
				foreach (DataRow row in table.Rows)
				{
					foreach (DataColumn column in table.Columns)
					{
						Hashtable map = column.ColumnName.EndsWith("MachineID") ? machines : column.ColumnName.EndsWith("NodeID") ? nodes : null;
						if (map != null && row.RowState != DataRowState.Deleted && row[column] != System.DBNull.Value && (int)row[column] != 0)
						{
							row[column] = (map[row[column]] == null) ? 0 : map[row[column]];
						}
					}
				}
			}
		}
	}
}
