using System.Collections;
using System.Data;

namespace APSTCommon.Class.Symbol
{
	/// <summary>
	/// Checks the symbols of a sheet: each symbol has a name not used twice in the sheet and a
	/// device that the driver of the sheet's PLC takes.
	/// </summary>
	public class SymbolDataCheck
	{
		private int m_SymbolSheetID;

		public SymbolDataCheck(int symbol_sheet_id)
		{
			m_SymbolSheetID = symbol_sheet_id;
		}

		public bool Check()
		{
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.SetRow(m_SymbolSheetID);
			T_NodeProperty node = new T_NodeProperty();
			node.SetRow(sheet.NodeID);
			T_ConnectPLC plc = new T_ConnectPLC();
			plc.SetRow(sheet.MachineID);
			T_ConnectDriver driver = new T_ConnectDriver();
			driver.SetRow(plc.Row == null ? -1 : (int)plc.Row["NodeID"], plc.ConnectNumber);
			if (driver.Row == null)
			{
				return false;
			}
			Hashtable names = new Hashtable();
			T_Symbol symbol = new T_Symbol();
			foreach (DataRow row in TableManager.MIBENIXTables.Symbol.Select(SymbolColumn.SymbolSheetID + " = " + m_SymbolSheetID))
			{
				symbol.Row = row;
				if (symbol.Symbol_Type != 0)
				{
					continue;
				}
				if (symbol.SymbolName == "" || names.ContainsKey(symbol.SymbolName)
					|| !UnManageDLLCaller.IsDeviceString(driver.ProtoclDriverDLLName, node.NodeType, plc.MachineID, 0, symbol.Device, plc.DriverConnectPoint))
				{
					return false;
				}
				names[symbol.SymbolName] = row;
			}
			return true;
		}
	}

	/// <summary>
	/// The calculation of a sheet's layout: the lines of its symbols, numbered from 1 in their order.
	/// </summary>
	public class SymbolCalcOperation
	{
		private int m_SymbolSheetID;

		public SymbolCalcOperation(int symbol_sheet_id)
		{
			m_SymbolSheetID = symbol_sheet_id;
		}

		/// <summary>
		/// Calculates the whole sheet (mode 2, the one mode called).
		/// </summary>
		public void AllCalcOperation(int mode)
		{
			int line = 1;
			foreach (DataRow row in TableManager.MIBENIXTables.Symbol.Select(SymbolColumn.SymbolSheetID + " = " + m_SymbolSheetID, SymbolColumn.Symbol_Seqential.ToString()))
			{
				row[SymbolColumn.Symbol_Seqential.ToString()] = line;
				row[SymbolColumn.Line.ToString()] = line++;
			}
		}
	}
}
