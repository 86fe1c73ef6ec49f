using System.Data;

namespace APSTCommon.Class
{
	/// <summary>
	/// A connect driver of a node: its number on the node, the protocol driver DLL and its parameters.
	/// </summary>
	public class T_ConnectDriver : TableRow
	{
		private static readonly string[] m_Titles = { "<ConnectDriver>", "ConnectDriverNumber", "Driver",
			"Param1", "Param2", "Param3", "Param4", "Param5", "Param6", "Param7" };
		private static readonly string[] m_Columns = { null, "ConnectDriverNumber", "ProtoclDriverDLLName",
			"Param1", "Param2", "Param3", "Param4", "Param5", "Param6", "Param7" };

		protected override DataTable Table
		{
			get { return TableManager.MIBENIXTables.ConnectDriver; }
		}

		public string[] GetExportTitle(bool is_print)
		{
			return (string[])m_Titles.Clone();
		}

		public object[] GetExportValue(T_NodeProperty np, bool is_print)
		{
			return GetValues(m_Columns);
		}

		/// <summary>
		/// Adds the driver of an export line to the node np.
		/// </summary>
		public bool Import(string line, T_NodeProperty np, int line_number)
		{
			DataRow row = NewRow(line, m_Columns, line_number);
			if (row == null)
			{
				return false;
			}
			row["NodeID"] = np.NodeID;
			Table.Rows.Add(row);
			Row = row;
			return true;
		}

		/// <summary>
		/// Takes the node's driver of this number; Row is null when there is none.
		/// </summary>
		public void SetRow(int node_id, int connect_number)
		{
			DataRow[] rows = Table.Select(ConnectDriverColumn.NodeID + " = " + node_id + " AND " + ConnectDriverColumn.ConnectDriverNumber + " = " + connect_number);
			Row = (rows.Length > 0) ? rows[0] : null;
		}

		public int NodeID
		{
			get { return GetInt("NodeID"); }
		}

		public int ConnectNumber
		{
			get { return GetInt("ConnectDriverNumber"); }
		}

		public string ProtoclDriverDLLName
		{
			get { return GetString("ProtoclDriverDLLName"); }
		}
	}
}
