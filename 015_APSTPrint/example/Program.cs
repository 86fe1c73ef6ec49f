using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using APSTCommon.Class;
using APSTEnv;
using APSTPrint;
using APSTPrint.CSVImport;
using MIBENIXDb.Exceptions;

namespace APSTPrintExample
{
	/// <summary>
	/// Opens a project file ("" = a new project) as the studio does, under a main window, and calls
	/// the library: export to a CSV file, import of a CSV file (then lists what the project holds;
	/// nothing is saved), or print (the select dialog, then Excel or CSV).
	/// </summary>
	public class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			if (args.Length < 2 || (args[0] != "print" && args.Length < 3))
			{
				Console.WriteLine("usage: APSTPrintExample export <project> <csv> | import <project> <csv> | print <project>");
				return 2;
			}
			try
			{
				if (args[1] == "")
				{
					TableManager.New();
				}
				else
				{
					TableManager.Open(Path.GetFullPath(args[1]));
				}
			}
			catch (NPJDBException e)
			{
				MessageManager.ErrorMessageNPJDB(MMK.PROSTUDIO, MMK.FILE_OPEN_ERROR, e, args[1]);
				return 1;
			}
			Form main = new Form();
			main.Text = StringManager.GetString(MMK.PROSTUDIO);
			theApp.MainForm = main;
			main.Show();
			switch (args[0])
			{
				case "export":
					new PrintManager().Export(args[2]);
					break;
				case "import":
					new ImportReadercs().Import(args[2]);
					Console.Write(Contents());
					break;
				default:
					new PrintManager().ExcutePrint(main);
					break;
			}
			main.Close();
			return 0;
		}

		/// <summary>
		/// The nodes with their drivers and PLCs, and the symbol sheets with their symbols.
		/// </summary>
		public static string Contents()
		{
			MIBENIXTables tables = TableManager.MIBENIXTables;
			StringWriter text = new StringWriter();
			foreach (DataRow node in tables.NodeProperty.Select("", "NodeID"))
			{
				text.WriteLine("Node {0} {1}: type {2}, {3}, system area {4} {5}", node["NodeID"], node["My"], node["NodeType"], node["IPAdr"],
					node["SystemAreaMachineID"], node["SystemAreaDevice"]);
				foreach (DataRow driver in tables.ConnectDriver.Select("NodeID = " + node["NodeID"], "ConnectDriverNumber"))
				{
					text.WriteLine("  Driver {0} {1}", driver["ConnectDriverNumber"], driver["ProtoclDriverDLLName"]);
					foreach (DataRow plc in tables.ConnectPLC.Select("NodeID = " + node["NodeID"] + " AND ConnectDriverNumber = " + driver["ConnectDriverNumber"], "PLCNumber"))
					{
						text.WriteLine("    PLC {0} {1} (machine {2}) at {3}", plc["PLCNumber"], plc["PLCName"], plc["MachineID"], plc["DriverConnectPoint"]);
					}
				}
			}
			foreach (DataRow sheet in tables.SymbolSheet.Select("", "SymbolSheetID"))
			{
				text.WriteLine("Symbol sheet {0} {1}: node {2}, machine {3}", sheet["SymbolSheetID"], sheet["SymbolSheetName"], sheet["NodeID"], sheet["MachineID"]);
				foreach (DataRow symbol in tables.Symbol.Select("SymbolSheetID = " + sheet["SymbolSheetID"], "Line"))
				{
					text.WriteLine("  {0}: {1} {2} {3} {4}", symbol["Line"], T_Symbol.KIND_STRINGS[Convert.ToInt32(symbol["Symbol_Type"])],
						symbol["SymbolName"], symbol["Device"], symbol["UserFieldValue"]);
				}
			}
			foreach (DataRow definition in tables.GlobalDefinition.Select("", "NamedID"))
			{
				text.WriteLine("Global definition {0} {1} = {2}", definition["NamedID"], definition["Name"], definition["Value"]);
			}
			return text.ToString();
		}
	}
}
