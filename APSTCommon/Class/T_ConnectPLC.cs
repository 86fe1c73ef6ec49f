using System.Data;

namespace APSTCommon.Class
{
	/// <summary>
	/// A PLC on a connect driver of a node (a machine of the project): its number, name and where
	/// the driver reaches it.
	/// </summary>
	public class T_ConnectPLC : TableRow
	{
		private static readonly string[] m_Titles = { "<ConnectPLC>", "PLCNumber", "PLCName", "ConnectPoint" };
		private static readonly string[] m_Columns = { null, "PLCNumber", "PLCName", "DriverConnectPoint" };

		protected override DataTable Table
		{
			get { return TableManager.MIBENIXTables.ConnectPLC; }
		}

		public string[] GetExportTitle()
		{
			return (string[])m_Titles.Clone();
		}

		public object[] GetExportValue()
		{
			return GetValues(m_Columns);
		}

		/// <summary>
		/// Adds the PLC of an export line to the driver cd, as a new machine.
		/// </summary>
		public bool Import(string line, T_ConnectDriver cd)
		{
			DataRow row = NewRow(line, m_Columns, 0);
			if (row == null)
			{
				return false;
			}
			int machine_id = 0;
			foreach (DataRow plc in Table.Rows)
			{
				machine_id = System.Math.Max(machine_id, (int)plc["MachineID"]);
			}
			row["MachineID"] = machine_id + 1;
			row["NodeID"] = cd.NodeID;
			row["ConnectDriverNumber"] = cd.ConnectNumber;
			Table.Rows.Add(row);
			Row = row;
			return true;
		}

		/// <summary>
		/// The MachineID of the node's PLC of this name, -2 when there is none.
		/// </summary>
		public static int GetMachineID(int node_id, string plc_name)
		{
			foreach (DataRow plc in TableManager.MIBENIXTables.ConnectPLC.Select(ConnectPLCColumn.NodeID + " = " + node_id))
			{
				if (plc["PLCName"].ToString() == plc_name)
				{
					return (int)plc["MachineID"];
				}
			}
			return -2;
		}

		/// <summary>
		/// Fills dest (columns ID and Name) with the node's PLCs, in MachineID order, as a symbol
		/// sheet's machine list.
		/// </summary>
		public static void MakeMachineRecordForSymbolSheet(DataTable dest, object node_id)
		{
			dest.Clear();
			foreach (DataRow plc in TableManager.MIBENIXTables.ConnectPLC.Select(ConnectPLCColumn.NodeID + " = " + node_id, "MachineID"))
			{
				dest.Rows.Add(plc["MachineID"], plc["PLCName"].ToString());
			}
		}

		/// <summary>
		/// Takes the PLC of this MachineID; Row is null when there is none.
		/// </summary>
		public void SetRow(int machine_id)
		{
			Row = Table.Rows.Find(machine_id);
		}

		public int MachineID
		{
			get { return GetInt("MachineID"); }
		}

		public int ConnectNumber
		{
			get { return GetInt("ConnectDriverNumber"); }
		}

		public string PLCName
		{
			get { return GetString("PLCName"); }
		}

		/// <summary>
		/// Where the driver reaches the PLC (its station).
		/// </summary>
		public string DriverConnectPoint
		{
			get { return GetString("DriverConnectPoint"); }
		}
	}
}
