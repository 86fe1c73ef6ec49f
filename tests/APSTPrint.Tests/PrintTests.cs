/*
 * Tests export, import, CSV splitting, Excel column lettering and printing by calling
 * PrintManager, ImportReadercs and CsvOperator on the Example.npx project. xUnit makes a new
 * instance for each test, so every test gets its own temporary folder, a freshly shown main form
 * and a freshly opened project, and Dispose removes them. Export writes the project to a uniquely
 * named file and checks its single message. Import can first overwrite that file with edited
 * lines, then reads it into an empty project. The tests then compare the message texts returned by
 * Ui.Modal and the table row counts that follow.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using APSTCommon.Class;
using APSTCommon.Data;
using APSTEnv;
using APSTPrint;
using APSTPrint.CSVImport;
using APSTPrintExample;
using CALLEVO.Tests;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace APSTPrint.Tests
{
	// The jobs of the print, export and import library on the example project (four nodes, drivers, PLCs,
	// three symbol sheets), through the calls the example program makes, under a main window.
	public class PrintTests : IDisposable
	{
		/// <summary>
		/// The Guid in "N" form has 32 hex digits and no hyphens, so test instances never share a
		/// folder or its files.
		/// </summary>
		readonly string Folder = Path.Combine(Path.GetTempPath(), "apstprint-tests-" + Guid.NewGuid().ToString("N"));
		readonly Form Main = new Form();

		public PrintTests()
		{
			Directory.CreateDirectory(Folder);
			theApp.MainForm = Main;
			Main.Show();
			// Path.GetFullPath resolves the name against the current directory, so Example.npx
			// must sit in the folder the tests run from.
			TableManager.Open(Path.GetFullPath("Example.npx"));
		}

		public void Dispose()
		{
			Main.Close();
			// The recursive delete also removes every CSV that Export or a print wrote into the
			// folder.
			Directory.Delete(Folder, true);
		}

		string Export()
		{
			// A fresh name on each call lets one test export twice and compare the two files
			// without the second overwriting the first.
			string file = Path.Combine(Folder, Guid.NewGuid().ToString("N") + ".csv");
			Assert.Equal(new[] { "The project has been exported." }, Ui.Modal(() => new PrintManager().Export(file)));
			return file;
		}

		// Imports the file into a new project; the texts of the messages shown.
		string[] Import(string file, params string[] lines)
		{
			// With no lines given, the file is imported exactly as exported; otherwise the edited
			// lines replace its contents first.
			if (lines.Length > 0)
				File.WriteAllLines(file, lines);
			// Clearing to a new project first means every row counted after the import came from
			// the file alone.
			TableManager.New();
			return Ui.Modal(() => new ImportReadercs().Import(file)).ToArray();
		}

		[Fact]
		public void ExportWritesHeaderGlobalsNodesAndSheets()
		{
			string[] lines = File.ReadAllLines(Export());
			Assert.Equal("<NPX>,Format4,ProjectID 1797242613,Version 5.30.0", lines[0]);
			// The global value holds quotes and a comma, so the field is quoted and each inner
			// quote doubled.
			Assert.Contains(",\"2\",\"LINE_NAME\",\"Line \"\"A\"\", east\"", lines);
			Assert.Contains(",\"1\",\"HMI1\",\"1\",\"1\",\"127.0.0.2\",\"1\",\"1\",\"PLC_A\",\"D0\",\"Screens/HMI1.prx\"", lines);
			Assert.Contains(",\"1\",\"PLC_A\",\"1\"", lines);
			Assert.Contains("<Symbol>,Kind,Name,DataType,Attribute,Device,Unit:String,Range:Number", lines);
			Assert.Contains(",\"Group\",\"\",\"0\",\"0\",\"\",\"\",\"\"", lines);
			Assert.Equal(3, lines.Count(l => l.StartsWith("<SymbolSheet>")));
		}

		[Fact]
		public void ImportOfTheExportGivesTheSameProject()
		{
			string before = Program.Contents();
			string file = Export();
			Assert.Equal(new[] { "The import is done." }, Import(file));
			// The blank line of Tank is not exported, and PLCs are numbered anew in the order of their nodes.
			Assert.Equal(before.Split('\n').Length - 1, Program.Contents().Split('\n').Length);
			// All lines but the header must match, so a second export after the round trip
			// reproduces every section of the first.
			Assert.Equal(File.ReadAllLines(file).Skip(1), File.ReadAllLines(Export()).Skip(1));
			T_NodeProperty hmi1 = new T_NodeProperty();
			hmi1.SetRow(1);
			// The imported node's system-area PLC must resolve to the renumbered machine ID of
			// PLC_A on node 1.
			Assert.Equal(T_ConnectPLC.GetMachineID(1, "PLC_A"), hmi1.SystemAreaMachineID);
			// The screen file of node 1 is read from the private m_Relations table of
			// APSTManager.PRW.
			Assert.Equal("Screens/HMI1.prx", Ui.Get<System.Collections.Hashtable>(APSTManager.PRW, "m_Relations")[1]);
		}

		[Theory]
		[InlineData("<NPX>,Format5", "The file is of a newer format than this program reads.")]
		[InlineData("<NPX>,Format2", "The file is of an older format than this program reads.")]
		[InlineData("<NPX>,FormatX", "The file format version could not be read.")]
		[InlineData("NodeID,Name", "The file format version could not be read.")]
		public void ImportRefusesAnotherFormatOrVersion(string first_line, string message)
		{
			// The exported file is overwritten with the given first line and one global
			// definition, so only the header decides whether the import is refused.
			Assert.Equal(new[] { message }, Import(Export(), first_line, "", "<GlobalDefinition>,NamedID,Name,Value", ",\"1\",\"A\",\"1\""));
			// No global definition row means a refused file adds nothing to the new project.
			Assert.Equal(0, TableManager.MIBENIXTables.GlobalDefinition.Rows.Count);
		}

		[Fact]
		public void ImportSkipsAndReportsUnknownSections()
		{
			string file = Export();
			var lines = File.ReadAllLines(file).ToList();
			// A three-line Recipe section goes before GlobalDefinition and a one-line Alarm
			// section before the first SymbolSheet.
			lines.InsertRange(lines.FindIndex(l => l.StartsWith("<GlobalDefinition>")), new[] { "<Recipe>,A", ",\"1\"", ",\"2\"" });
			lines.Insert(lines.FindIndex(l => l.StartsWith("<SymbolSheet>")), "<Alarm>,B");
			int recipe = lines.IndexOf("<Recipe>,A") + 1, alarm = lines.IndexOf("<Alarm>,B") + 1;
			Assert.Equal(new[] { "The import is done. Unknown sections were skipped: lines " + recipe + " to " + (recipe + 2) + ", line " + alarm },
				Import(file, lines.ToArray()));
			// The four nodes still import around the skipped sections.
			Assert.Equal(4, TableManager.MIBENIXTables.NodeProperty.Rows.Count);
		}

		[Fact]
		public void ImportChecksTheSystemAreaDevice()
		{
			string file = Export();
			// Only the HMI1 line carries "PLC_A","D0", so only its system-area device becomes D-0.
			string[] lines = File.ReadAllLines(file).Select(l => l.Replace("\"PLC_A\",\"D0\"", "\"PLC_A\",\"D-0\"")).ToArray();
			Assert.Equal(new[] { "The device \"D-0\" is not valid." }, Import(file, lines));
			// A single bad device refuses the whole import, leaving no node rows.
			Assert.Equal(0, TableManager.MIBENIXTables.NodeProperty.Rows.Count);
		}

		[Theory]
		[InlineData("<NodeProperty>", 1023, "No more than 1022 nodes can be imported.")]
		[InlineData("<SymbolSheet>", 141, "No more than 140 symbol sheets can be imported for the node \"HMI1\".")]
		[InlineData("<Symbol>", 1501, "No more than 1500 symbols can be imported into the symbol sheet \"Tank\".")]
		public void ImportKeepsItsLimits(string section, int count, string message)
		{
			string file = Export();
			var lines = File.ReadAllLines(file).ToList();
			// at is the first data row under the section header, and the copies are inserted
			// there.
			int at = lines.FindIndex(l => l.StartsWith(section)) + 1;
			string line = lines[at];
			// count − 1 copies are inserted; together with the rows already in the section, this
			// passes the limit named in the message.
			for (int i = 1; i < count; i++)
			{
				// Node copies get IDs from 101 and names N1, N2… and lose PLC_A; sheet copies are
				// renamed S1…; symbol copies turn Level into L1….
				string copy = section == "<NodeProperty>" ? line.Replace(",\"1\",\"HMI1\",", ",\"" + (100 + i) + "\",\"N" + i + "\",").Replace("PLC_A", "")
					: section == "<SymbolSheet>" ? line.Replace(",\"1\",\"Tank\",", ",\"" + (100 + i) + "\",\"S" + i + "\",")
					: line.Replace("\"Level\"", "\"L" + i + "\"");
				lines.Insert(at, copy);
			}
			// Contains is used because the limit message only has to be among the messages shown.
			Assert.Contains(message, Import(file, lines.ToArray()));
		}

		[Fact]
		public void CsvFieldsAreQuotedAndSplit()
		{
			// A leading empty field, a quoted comma, a doubled quote and an empty field between
			// commas all survive the split.
			Assert.Equal(new[] { "", "a,b", "x\"y", "", "z" }, CsvOperator.LineSplit(",\"a,b\",\"x\"\"y\",,z"));
			Assert.Equal(new[] { "<Symbol>", "Kind" }, CsvOperator.LineSplit("<Symbol>,Kind"));
		}

		[Theory]
		[InlineData(1, "A")]
		[InlineData(26, "Z")]
		[InlineData(27, "AA")]
		[InlineData(703, "AAA")]
		[InlineData(0, "")]
		public void ExcelColumnLetters(int index, string letters)
		{
			// The private method is called by name. Letters count in base 26 with no zero digit:
			// 27 gives AA, and 703 = 676 + 26 + 1 gives AAA. Index 0 gives an empty string.
			Assert.Equal(letters, Ui.Call(new PrintManager(), "GetExcelColumnString", index));
		}

		[Fact]
		public void PrintToExcelWritesEachList()
		{
			string preview = XL2000.Workbook.PreviewPath(false);
			// Deleting the preview first means the workbook read below can only be what this print
			// wrote.
			File.Delete(preview);
			// Pressing OK in the Print dialog keeps its default choice, which writes an Excel
			// preview.
			var seen = Ui.Modal(() => new PrintManager().ExcutePrint(Main), form => Ui.Click(form, "btnOK"));
			Assert.Equal(new[] { "Print", "Print preview of Book1: written to " + preview }, seen);
			IWorkbook book = new XSSFWorkbook(preview);
			Assert.Equal(new[] { "NodeList", "SymbolList_1", "SymbolList_2", "SymbolList_3", "DeviceCacheList", "ActionList" },
				Enumerable.Range(0, book.NumberOfSheets).Select(i => book.GetSheetName(i)));
			// Rows and cells count from 0, so this is cell B2 of NodeList.
			Assert.Equal("HMI1", book.GetSheet("NodeList").GetRow(1).GetCell(1).StringCellValue);
			Assert.Equal("Level", book.GetSheet("SymbolList_1").GetRow(4).GetCell(1).StringCellValue);
			Assert.Equal("Start line", book.GetSheet("ActionList").GetRow(1).GetCell(1).StringCellValue);
		}

		[Fact]
		public void PrintToCsvWritesTheListsAndSaysWordPadIsMissing()
		{
			string file = Path.Combine(Folder, "print.csv");
			var seen = Ui.Modal(() => new PrintManager().ExcutePrint(Main), form =>
			{
				// Choosing CSV and typing a target file before OK sends the lists to that file
				// instead.
				Ui.Find<RadioButton>(form, "rbCsv").Checked = true;
				Ui.Find<TextBox>(form, "txtFile").Text = file;
				Ui.Click(form, "btnOK");
			});
			// The second message reports that the written file could not be opened afterwards.
			Assert.Equal(new[] { "Print", "The file " + file + " could not be opened." }, seen);
			string[] lines = File.ReadAllLines(file);
			Assert.Equal("NodeID,Name,NodeType,NodeTypeEx,IPAddress,NetworkNumber,NodeAddress,SystemAreaPLC,SystemAreaDevice,ScreenData", lines[0]);
			Assert.Contains("\"1\",\"Start line\"", lines);
		}
	}
}
