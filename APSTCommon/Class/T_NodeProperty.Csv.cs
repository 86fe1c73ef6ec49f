using System.Data;
using APSTCommon.Class.Import;
using APSTCommon.Data;

namespace APSTCommon.Class
{
	/// <summary>
	/// A node as the project's lists and CSV files give it, and its system area (the PLC and device
	/// that hold the node's system data) and screen data.
	/// </summary>
	public partial class T_NodeProperty
	{
		private static readonly string[] m_Titles = { "<NodeProperty>", "NodeID", "Name", "NodeType", "NodeTypeEx", "IPAddress",
			"NetworkNumber", "NodeAddress", "SystemAreaPLC", "SystemAreaDevice", "ScreenData" };
		private static readonly string[] m_Columns = { null, "NodeID", "My", "NodeType", "NodeTypeEx", "IPAdr",
			"NetworkNumber", "NodeAddress", null, "SystemAreaDevice", "ScreenData" };
		private static readonly string[] m_Widths = { null, "8", "16", "8", "8", "14", "8", "8", "14", "14", "24" };

		private bool m_ScreenDataUpdate = false;

		public string[] GetExportTitle(bool is_print)
		{
			return (string[])m_Titles.Clone();
		}

		public string[] GetExportTitleColumnWidth()
		{
			return (string[])m_Widths.Clone();
		}

		public object[] GetExportValue(bool is_print)
		{
			object[] values = GetValues(m_Columns);
			DataRow plc = TableManager.MIBENIXTables.ConnectPLC.Rows.Find(SystemAreaMachineID);
			values[7] = (plc == null) ? "" : plc["PLCName"];
			return values;
		}

		/// <summary>
		/// Adds the node of an export line; ism takes its NodeID and the name of its system area PLC,
		/// which is looked up once the node's PLCs are read.
		/// </summary>
		public bool Import(string line, ref ImportSystemMachine ism, int line_number)
		{
			DataRow row = NewRow(line, m_Columns, line_number);
			if (row == null)
			{
				return false;
			}
			row["SystemAreaMachineID"] = -1;
			Table.Rows.Add(row);
			Row = row;
			ism.NodeID = NodeID;
			string[] fields = CsvOperator.LineSplit(line);
			ism.PLCName = (fields.Length > 8) ? fields[8] : "";
			m_ScreenDataUpdate = (ScreenData != "");
			return true;
		}

		public int SystemAreaMachineID
		{
			get { return GetInt("SystemAreaMachineID"); }
			set { Set("SystemAreaMachineID", value); }
		}

		public string SystemAreaDevice
		{
			get { return GetString("SystemAreaDevice"); }
		}

		/// <summary>
		/// The file of the screens the node shows.
		/// </summary>
		public string ScreenData
		{
			get { return GetString("ScreenData"); }
		}

		/// <summary>
		/// Whether the last Import gave the node its screen data.
		/// </summary>
		public bool ScreenDataUpdate
		{
			get { return m_ScreenDataUpdate; }
		}

		/// <summary>
		/// Whether the node is linked to screen data.
		/// </summary>
		public bool ScreenDataLink
		{
			get { return ScreenData != ""; }
		}

		/// <summary>
		/// The lowest number of the node's connect drivers, 0 when it has none (1 is the memory link).
		/// </summary>
		public int GetDriverNumber()
		{
			DataRow[] drivers = TableManager.MIBENIXTables.ConnectDriver.Select(ConnectDriverColumn.NodeID + " = " + NodeID, ConnectDriverColumn.ConnectDriverNumber.ToString());
			return (drivers.Length == 0) ? 0 : (int)drivers[0]["ConnectDriverNumber"];
		}
	}
}
