using System.Data;

namespace APSTCommon.Class
{
	/// <summary>
	/// A PLC on a connect driver of a node (a machine of the project).
	/// </summary>
	public partial class T_ConnectPLC : TableRow
	{
		protected override DataTable Table
		{
			get { return TableManager.MIBENIXTables.ConnectPLC; }
		}

		/// <summary>
		/// The MachineID of the node's PLC of this name, -2 when there is none.
		/// </summary>
		public static int GetMachineID(int node_id, string plc_name)
		{
			foreach (DataRow plc in TableManager.MIBENIXTables.ConnectPLC.Select("NodeID = " + node_id))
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
			foreach (DataRow plc in TableManager.MIBENIXTables.ConnectPLC.Select("NodeID = " + node_id, "MachineID"))
			{
				dest.Rows.Add(plc["MachineID"], plc["PLCName"].ToString());
			}
		}
	}
}
