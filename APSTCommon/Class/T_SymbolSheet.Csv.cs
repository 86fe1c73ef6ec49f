using System.Data;
using APSTCommon.Data;

namespace APSTCommon.Class
{
	/// <summary>
	/// A symbol sheet as the project's lists and CSV files give it: its node and PLC by name, and the
	/// user-defined fields of its symbols (names and types separated by ';').
	/// </summary>
	public partial class T_SymbolSheet
	{
		private static readonly string[] m_Titles = { "<SymbolSheet>", "SymbolSheetID", "Name", "Node", "PLC",
			"NetworkNumber", "NodeAddress", "UserFieldCount", "UserFieldName", "UserFieldType" };
		private static readonly string[] m_Columns = { null, "SymbolSheetID", "SymbolSheetName", null, null,
			"NetworkNumber", "NodeAddress", "UserFieldCount", "UserFieldName", "UserFieldType" };
		private static readonly string[] m_Widths = { "8", "20", "16", "16", "8", "8", "8", "20", "20", null };

		public string[] GetExportTitle()
		{
			return (string[])m_Titles.Clone();
		}

		public string[] GetExportTitleColumnWidth()
		{
			return (string[])m_Widths.Clone();
		}

		public object[] GetExportValue()
		{
			object[] values = GetValues(m_Columns);
			values[2] = NodeName;
			T_ConnectPLC plc = new T_ConnectPLC();
			plc.SetRow(GetInt("MachineID"));
			values[3] = plc.PLCName;
			return values;
		}

		/// <summary>
		/// Adds the sheet of an export line, on the node and PLC it names.
		/// </summary>
		public bool Import(string line, int line_number)
		{
			DataRow row = NewRow(line, m_Columns, line_number);
			if (row == null)
			{
				return false;
			}
			string[] fields = CsvOperator.LineSplit(line);
			int node_id = -1;
			foreach (DataRow node in TableManager.MIBENIXTables.NodeProperty.Rows)
			{
				if (fields.Length > 4 && node["My"].ToString() == fields[3])
				{
					node_id = (int)node["NodeID"];
				}
			}
			int machine_id = (node_id == -1) ? -2 : T_ConnectPLC.GetMachineID(node_id, fields[4]);
			if (machine_id == -2)
			{
				ImportError(line_number);
				return false;
			}
			row["NodeID"] = node_id;
			row["MachineID"] = machine_id;
			Table.Rows.Add(row);
			Row = row;
			return true;
		}

		public void SetRow(int symbol_sheet_id)
		{
			Row = Table.Rows.Find(symbol_sheet_id);
		}

		/// <summary>
		/// Deletes the sheet and its symbols.
		/// </summary>
		public void Delete()
		{
			foreach (DataRow symbol in TableManager.MIBENIXTables.Symbol.Select(SymbolColumn.SymbolSheetID + " = " + SymbolSheetID))
			{
				symbol.Delete();
			}
			Row.Delete();
		}

		public int SymbolSheetID
		{
			get { return GetInt("SymbolSheetID"); }
		}

		public int NodeID
		{
			get { return GetInt("NodeID"); }
		}

		public int MachineID
		{
			get { return GetInt("MachineID"); }
		}

		public string SymbolSheetName
		{
			get { return GetString("SymbolSheetName"); }
		}

		/// <summary>
		/// The name of the sheet's node.
		/// </summary>
		public string NodeName
		{
			get
			{
				T_NodeProperty node = new T_NodeProperty();
				node.SetRow(NodeID);
				return node.My;
			}
		}

		public int UserFieldCount
		{
			get { return GetInt("UserFieldCount"); }
			set { Set("UserFieldCount", value); }
		}

		public string UserFieldName
		{
			get { return GetString("UserFieldName"); }
			set { Set("UserFieldName", value); }
		}

		public string UserFieldType
		{
			get { return GetString("UserFieldType"); }
			set { Set("UserFieldType", value); }
		}
	}
}
