/*
 * Tests the run-order list held by RunOrderListManager by sending command strings through the stub
 * server and reading the manager's tables back. Each test starts from the same fixture built by
 * Start. Rows flattens every row to a colon-joined string, and the asserts compare those strings.
 * An action is either "area|kind|operation" or an Excel operation that starts with "#". The editor
 * (request kind "5") is driven by answering each modal form in the order it opens. The last tests
 * build the sub-dialogs directly and call their OK handler to check how a chosen operation is
 * written back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALLEVO.Tests;
using VeldaLor.CommonIF;
using APSTTools.Interfaces;
using VeldaLor.Interface;
using VeldaLor.RunOrderList;
using VeldaLor.RunOrderList.Dialog;
using VeldaLor.RunOrderList.Dialog.Controls;
using VeldaLor.UtilStr;
using VeldaLor.Util;
using Xunit;
using Type = VeldaLor.RunOrderList.RunOrderList.StartMethodType;

namespace VeldaLor.Tests
{
	// The run-order list's commands and its editor through the stub in the studio, as the example hands them.
	public class RunOrderListTests
	{
		static RunOrderListManager Manager
		{
			// Read on every use, so a test always sees the list last assigned to the singleton.
			get { return RunOrderListManager.Instance; }
		}

		// The commands as RunOrderListDlgProxy sends them; the stub's last answer.
		static DataTable Send(params string[] commands)
		{
			// Only the last of the tables RunOrder returns is kept; the effects of earlier
			// commands in the same batch are checked through the manager's tables instead.
			return VeldaLorServer.Program.RunOrder(commands).Last();
		}

		static string Disp(string id, string range, string func)
		{
			// Expected display name of an area, e.g. Disp("2", "$E$2:$F$9", "LG") gives
			// "AREA2($E$2:$F$9) " followed by the localized text for "VeldaLor.Data.LG".
			return "AREA" + id + "(" + range + ") " + RemoteStringManager.GetString("VeldaLor.Data." + func);
		}

		// The studio with triggers T1 and T2 (added in its action editor), the workbook's areas 1 (one-shot) and
		// 2 (logging), buttons B1 and B2, and the rows of the list as the editor leaves them.
		static Studio Start()
		{
			Studio studio = new Studio();
			// Each trigger is made through the studio's action editor, whose modal name form is
			// answered by filling txtName and clicking btnOK.
			foreach (string name in new[] { "T1", "T2" })
				Ui.Modal(() => ((IVeldaLorFrom)studio.Form).GetActionMain().EditTriggerNoScreenUpdate(null, EventArgs.Empty), Ui.Fill("btnOK", "txtName", name));
			// Dispose empties the list before loading. Areas are given as number, cell range and
			// kind, and each batch of adds is followed by its commit command.
			Send("DisposeOCXForRunOrderList", "LoadRunOrderList=" + Path.Combine(studio.Folder, "none.xlsx"),
				"AddOCXToRunOrderList=1,$B$2:$C$4,OS", "AddOCXToRunOrderList=2,$E$2:$F$9,LG", "CommitOCXToRunOrderList",
				"AddButtonToRunOrderList=B1", "AddButtonToRunOrderList=B2", "CommitButtonToRunOrderList");
			IRunOrder list = Manager.CurrentRunOrderList;
			// A row is the start name followed by its actions, one per column; T1 gets three
			// actions.
			list.GetRunOrderTable(Type.Trigger).Rows.Add("T1", "1|OS|Read", "2|LG|Logging", "#NewBook");
			list.GetRunOrderTable(Type.Trigger).Rows.Add("T2", "#Export|CSV|C:\\Out|Report.csv");
			list.GetRunOrderTable(Type.Button).Rows.Add("B1", "2|LG|ClearArea", "1|OS|Write");
			// B2 has no actions, which SavedListLoadsBackTheSame relies on when it expects B2 not
			// to come back.
			list.GetRunOrderTable(Type.Button).Rows.Add("B2");
			list.GetRunOrderTable(Type.Command).Rows.Add("Cmd1", "1|OS|Write");
			Manager.CurrentRunOrderList = list;
			return studio;
		}

		// The rows of the edit copy: start name and actions, colon-separated.
		static string[] Rows(Type type)
		{
			// Empty cells are dropped, and DBNull's ToString is "", so a cleared action leaves no
			// gap: a row "T1", "", "#NewBook" becomes "T1:#NewBook", and B2 becomes just "B2".
			return Manager.CurrentRunOrderList.GetRunOrderTable(type).Rows.Cast<DataRow>()
				.Select(r => string.Join(":", r.ItemArray.Select(v => v.ToString()).Where(v => v != ""))).ToArray();
		}

		static string[] Column(DataTable table)
		{
			// The first column of each row, as text.
			return table.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
		}

		[Fact]
		public void SavedListLoadsBackTheSame()
		{
			using (Studio studio = Start())
			{
				string book = Path.Combine(studio.Folder, "Book.xlsx");
				Send("SaveRunOrderList=" + book);
				Send("DisposeOCXForRunOrderList");
				Assert.Empty(Rows(Type.Trigger));
				// Only B1 is added again as a button after the reload; the areas must be added
				// again before their actions are checked.
				Send("LoadRunOrderList=" + book, "AddOCXToRunOrderList=1,$B$2:$C$4,OS", "AddOCXToRunOrderList=2,$E$2:$F$9,LG",
					"CommitOCXToRunOrderList", "AddButtonToRunOrderList=B1", "CommitButtonToRunOrderList");
				Assert.Equal(new[] { "T1:1|OS|Read:2|LG|Logging:#NewBook", "T2:#Export|CSV|C:\\Out|Report.csv" }, Rows(Type.Trigger));
				// B2 has no action and is not written; the commands after it load.
				Assert.Equal(new[] { "B1:2|LG|ClearArea:1|OS|Write" }, Rows(Type.Button));
				Assert.Equal(new[] { "Cmd1:1|OS|Write" }, Rows(Type.Command));
			}
		}

		[Fact]
		public void DisplayNamesOfTheAreasAskedFor()
		{
			using (Start())
			{
				// An area added again under its number keeps the first.
				Send("AddOCXToRunOrderList=1,$Z$1:$Z$2,GP", "CommitOCXToRunOrderList");
				// Names come back in the order asked, with "" for area 9, which was never added.
				DataTable names = Send("GetOCXDisplayNames=2,9,1");
				Assert.Equal(ICBProxyStub.OCXDisplayNamesTable, names.TableName);
				Assert.Equal(new[] { Disp("2", "$E$2:$F$9", "LG"), "", Disp("1", "$B$2:$C$4", "OS") }, Column(names));
			}
		}

		[Fact]
		public void UpdatedRangeShowsInTheDisplayName()
		{
			using (Start())
			{
				// Replaces area 2's range, and the display name follows it.
				Send("UpDateOCXToRunOrderList=2,$A$1:$A$5");
				Assert.Equal(new[] { Disp("2", "$A$1:$A$5", "LG") }, Column(Send("GetOCXDisplayNames=2")));
			}
		}

		[Fact]
		public void DeletedAreaLeavesNoAction()
		{
			using (Start())
			{
				// The answer to the delete command is the command table itself, under its table
				// name.
				DataTable echo = Send("DeleteOCXOfRunOrderList=1");
				Assert.Equal("RunOrderListCommand", echo.TableName);
				// Every action on area 1 goes from triggers and buttons alike ("1|OS|Read" from
				// T1, "1|OS|Write" from B1), and the remaining actions keep their order.
				Assert.Equal(new[] { "T1:2|LG|Logging:#NewBook", "T2:#Export|CSV|C:\\Out|Report.csv" }, Rows(Type.Trigger));
				Assert.Equal(new[] { "B1:2|LG|ClearArea", "B2" }, Rows(Type.Button));
				// Area 1 no longer has a display name.
				Assert.Equal(new[] { "" }, Column(Send("GetOCXDisplayNames=1")));
			}
		}

		[Fact]
		public void UpdatedUniqueIdRenamesItsActions()
		{
			using (Start())
			{
				// Moves area 1 to number 5: "1|OS|Read" becomes "5|OS|Read" in trigger and command
				// rows, and asking for 1 afterwards gives "".
				Send("UpdateUniqueID=5,1");
				Assert.Equal("T1:5|OS|Read:2|LG|Logging:#NewBook", Rows(Type.Trigger)[0]);
				Assert.Equal(new[] { "Cmd1:5|OS|Write" }, Rows(Type.Command));
				Assert.Equal(new[] { Disp("5", "$B$2:$C$4", "OS"), "" }, Column(Send("GetOCXDisplayNames=5,1")));
			}
		}

		[Fact]
		public void RenamedButtonKeepsItsRow()
		{
			using (Start())
			{
				// The renamed button keeps its actions and its place before B2.
				Send("UpdateButtonName=B1,B3");
				Assert.Equal(new[] { "B3:2|LG|ClearArea:1|OS|Write", "B2" }, Rows(Type.Button));
				// A button added under a name it has is added once.
				Send("AddButtonToRunOrderList=B2", "CommitButtonToRunOrderList");
				// Sorted, so the assert does not depend on the order of the selection table.
				Assert.Equal(new[] { "B2", "B3" }, Column(Manager.GetButtonSelectionTable()).OrderBy(n => n));
			}
		}

		[Fact]
		public void ClearedAreasAndButtonsLeaveTheirRows()
		{
			using (Start())
			{
				// Every area action is removed while Excel operations stay: T1 keeps only
				// "#NewBook", and T2 is unchanged.
				Send("ClearOcxOfRunOrderList");
				Assert.Equal(new[] { "T1:#NewBook", "T2:#Export|CSV|C:\\Out|Report.csv" }, Rows(Type.Trigger));
				// Clearing buttons removes the button rows themselves, not just their actions.
				Send("ClearButtonOfRunOrderList");
				Assert.Empty(Rows(Type.Button));
				// With the areas cleared, the area selection table holds only the "excel" entry.
				Assert.Equal(new[] { "excel" }, Column(Manager.GetOCXSelectionTable()));
			}
		}

		[Fact]
		public void DisposedListIsEmpty()
		{
			using (Start())
			{
				// Dispose empties the rows as well as the trigger and button selection tables.
				Send("DisposeOCXForRunOrderList");
				Assert.Empty(Rows(Type.Trigger));
				Assert.Empty(Rows(Type.Command));
				Assert.Empty(Column(Manager.GetTriggerSelectionTable()));
				Assert.Empty(Column(Manager.GetButtonSelectionTable()));
			}
		}

		// The editor (FuncKind 5) through the stub, each modal form that comes up handed the next answer.
		static ParameterTable Editor(params Action<Form>[] answers)
		{
			Hashtable response = null;
			// The request runs inside Ui.Modal, which hands the answers to the modal forms in
			// order; the closure captures the editor's response.
			Ui.Modal(() => response = VeldaLorServer.Program.Hand(VeldaLorServer.Program.DialogRequest("5")), answers);
			return new ParameterTable(response);
		}

		// An answer to the editor: on this page, the cell chosen, this button pressed.
		static Action<Form> Cell(string page, int row, int column, string button)
		{
			return form =>
			{
				// The tab page and the grid are both named from the page word, e.g. "Trigger"
				// gives tabpag_Trigger and grid_Trigger.
				Ui.Get<TabControl>(form, "tabctl_Main").SelectedTab = Ui.Get<TabPage>(form, "tabpag_" + page);
				DataGrid grid = Ui.Get<DataGrid>(form, "grid_" + page);
				grid.Focus();
				grid.CurrentCell = new DataGridCell(row, column);
				Ui.Click(form, button);
			};
		}

		// An answer: the button pressed, focus moved to it first as a click does (the grid ends its edit).
		static Action<Form> Press(string button)
		{
			return form =>
			{
				Ui.Get<Button>(form, button).Focus();
				Ui.Click(form, button);
			};
		}

		[Fact]
		public void EditorOkKeepsTheEditedList()
		{
			using (Start())
			{
				// The first answer opens T1's first action (row 0, column 1) for editing. The
				// second checks that the area dialog shows area 1 and picks the second operation,
				// turning Read into Write. The third presses OK on the editor.
				ParameterTable response = Editor(Cell("Trigger", 0, 1, "btn_TrgTabEdit"), form =>
				{
					Assert.Equal("1", Ui.Get<Label>(form, "lbl_ActionAreaNoNum").Text);
					Ui.Get<RadioButton>(form, "rdo_Second").Checked = true;
					Ui.Click(form, "btn_OK");
				}, Press("button_OK"));
				Assert.Equal(DIALOG_RTN.RTN_OK, response.Rtn());
				Assert.Equal("T1:1|OS|Write:2|LG|Logging:#NewBook", Rows(Type.Trigger)[0]);
			}
		}

		[Fact]
		public void EditorCancelKeepsTheOldList()
		{
			using (Start())
			{
				// The same edit as in EditorOkKeepsTheEditedList, but the editor is cancelled, so
				// the edited action is dropped.
				ParameterTable response = Editor(Cell("Trigger", 0, 1, "btn_TrgTabEdit"), form =>
				{
					Ui.Get<RadioButton>(form, "rdo_Second").Checked = true;
					Ui.Click(form, "btn_OK");
				}, Press("button_Cancel"));
				Assert.Equal(DIALOG_RTN.RTN_CANCEL, response.Rtn());
				Assert.Equal("T1:1|OS|Read:2|LG|Logging:#NewBook", Rows(Type.Trigger)[0]);
			}
		}

		[Fact]
		public void EditorInsertsAndClears()
		{
			using (Start())
			{
				// Insert on T1's second action cell opens the selection list, and Enter on its
				// second item inserts "1|OS" there. Clearing row 0 column 1 then removes
				// "1|OS|Read", and clearing row 1 column 0 removes the T2 row entirely.
				Editor(Cell("Trigger", 0, 2, "btn_TrgTabInsert"), list =>
				{
					ListBox items = Ui.Get<ListBox>(list, "lst_Selection");
					// The first three ids of the list: the Excel entry, then areas 1 and 2.
					Assert.Equal(new[] { "excel", "1|OS", "2|LG" }, items.Items.Cast<DataRowView>().Select(r => r["id"]).Take(3));
					items.SelectedIndex = 1;
					Ui.Raise(items, "OnKeyDown", new KeyEventArgs(Keys.Enter));
				}, form =>
				{
					Cell("Trigger", 0, 1, "btn_TrgTabClear")(form);
					Cell("Trigger", 1, 0, "btn_TrgTabClear")(form);
					Press("button_OK")(form);
				});
				Assert.Equal(new[] { "T1:1|OS:2|LG|Logging:#NewBook" }, Rows(Type.Trigger));
			}
		}

		[Fact]
		public void EditorAddsATriggerThroughTheStudio()
		{
			using (Start())
			{
				// The name form is first given T1, which already exists, so a third form comes up;
				// seen[2] holds what it showed, and it is closed. The name form then gets T3.
				List<string> seen = Ui.Modal(() => VeldaLorServer.Program.Hand(VeldaLorServer.Program.DialogRequest("5")),
					form => Ui.Click(form, "btn_TrgTabNew"), Ui.Fill("btnOK", "txtName", "T1"), form => form.Close(),
					Ui.Fill("btnOK", "txtName", "T3"), Press("button_OK"));
				Assert.Contains("\"T1\"", seen[2]);
				// T3 comes after the existing triggers.
				Assert.Equal(new[] { "T1", "T2", "T3" }, Column(Manager.GetTriggerSelectionTable()));
			}
		}

		[Fact]
		public void EditorNewButtonClosesForTheForm()
		{
			using (Start())
			{
				ParameterTable response = Editor(form =>
				{
					// Page 1 is the button page. Its new-button press closes the editor with
					// RTN_ADD_TRIGGERBTN, an empty new button name and that page index.
					Ui.Get<TabControl>(form, "tabctl_Main").SelectedIndex = 1;
					Ui.Click(form, "btn_BtnTabNew");
				});
				Assert.Equal(DIALOG_RTN.RTN_ADD_TRIGGERBTN, response.Rtn());
				Assert.Equal("", response.GetString(ICBProxyStub.NewButtonName));
				Assert.Equal("1", response.GetString(ICBProxyStub.DialogCurrentPageIndex));
			}
		}

		[Fact]
		public void EditorSetsAnExcelOperation()
		{
			using (Start())
			{
				Action<Form> export = form =>
				{
					Ui.Get<RadioButton>(form, "rdo_Export").Checked = true;
					Ui.Get<TextBox>(form, "txt_FileName").Text = "Report.csv";
					Ui.Click(form, "btn_OK");
				};
				// Edits T1's "#NewBook" (column 3) and picks Export without a folder, so a message
				// box with the no-folder error comes up and is closed. The export form shown again
				// gets the folder "C:\Out\", and the editor is then confirmed.
				List<string> seen = Ui.Modal(() => VeldaLorServer.Program.Hand(VeldaLorServer.Program.DialogRequest("5")),
					Cell("Trigger", 0, 3, "btn_TrgTabEdit"), export, box => box.Close(), form =>
					{
						Ui.Get<TextBox>(form, "txt_ExportFolder").Text = "C:\\Out\\";
						Ui.Click(form, "btn_OK");
					}, Press("button_OK"));
				Assert.Equal(RemoteStringManager.GetString("VeldaLor.Dialog.NoForlderNameError"), seen[2]);
				// The folder's trailing backslash is not kept in the stored action.
				Assert.Equal("T1:1|OS|Read:2|LG|Logging:#Export|CSV|C:\\Out|Report.csv", Rows(Type.Trigger)[0]);
			}
		}

		[Fact]
		public void FilteredTableNamesTheStartsOfAnAreasOperation()
		{
			using (Start())
			{
				IRunOrder list = Manager.CurrentRunOrderList;
				// The filter takes operation, kind and area number, and lists the starts whose
				// actions match.
				Assert.Equal(new[] { "T1" }, Column(list.GetFilteredTable("Read", "OS", 1)));
				// Buttons too; commands are not asked.
				Assert.Equal(new[] { "B1" }, Column(list.GetFilteredTable("Write", "OS", 1)));
				// T1 has "2|LG|Logging", but asking with kind OS finds nothing.
				Assert.Empty(Column(list.GetFilteredTable("Logging", "OS", 2)));
				list.GetRunOrderTable(Type.Button).Rows.Add("B2", "2|LG");
				// B2's bare "2|LG", which has no operation, is listed for ClearArea on area 2
				// along with B1.
				Assert.Equal(new[] { "B1", "B2" }, Column(list.GetFilteredTable("ClearArea", "LG", 2)));
			}
		}

		[Fact]
		public void ActionStringsShowByTheirParts()
		{
			using (Start())
			{
				// A combo over the area selection table, showing "disp" and keyed by "id".
				DataGridComboBox combo = new DataGridComboBox(Manager.GetOCXSelectionTable().DefaultView, "disp", "id");
				Func<string, string> text = key => RemoteStringManager.GetString("VeldaLor.Data." + key);
				// An area action shows as the area's display name, a colon, then the localized
				// text under "Detail." for its operation.
				Assert.Equal(Disp("1", "$B$2:$C$4", "OS") + ":" + text("Detail.Read"), combo.FindDisplayMember("1|OS|Read", true));
				// Export shows its format in brackets, then folder and file joined by a backslash.
				Assert.Equal(text("Excel.Export") + ":[CSV]:C:\\Out\\Report.csv", combo.FindDisplayMember("#Export|CSV|C:\\Out|Report.csv", true));
				// An empty sheet name in CopySheet shows the all-sheets text.
				Assert.Equal(text("Excel.CopySheet") + ":" + text("Excel.ALLSheet"), combo.FindDisplayMember("#CopySheet|", true));
				// Passing false gives DBNull rather than a display text.
				Assert.Equal(DBNull.Value, combo.FindDisplayMember("1|OS|Read", false));
			}
		}

		[Fact]
		public void ExcelOperationsReadBackAsWritten()
		{
			foreach (string operation in new[] { "#CopySheet|Sheet2", "#PrintSheet|", "#NewBook", "#DispBook", "#HideBook", "#PrintBook",
				"#QuitExcel", "#RunMacro|MakeReport", "#Export|HTML|C:\\Out|Report.htm" })
			{
				// Each operation is set into a dialog made with 3, confirmed, and must read back
				// unchanged.
				using (ExcelOpeFuncDlg dialog = new ExcelOpeFuncDlg(3))
				{
					dialog.ForcusString = operation;
					Ui.Call(dialog, "btn_OK_Click", null, EventArgs.Empty);
					Assert.Equal(DialogResult.OK, dialog.DialogResult);
					Assert.Equal(operation, dialog.ForcusString);
				}
			}
			// A button's actions can't quit Excel or make a new book.
			using (ExcelOpeFuncDlg dialog = new ExcelOpeFuncDlg(4))
			{
				Assert.False(Ui.Get<RadioButton>(dialog, "rdo_ExcelClose").Enabled);
				Assert.False(Ui.Get<RadioButton>(dialog, "rdo_NewBook").Enabled);
			}
		}

		[Fact]
		public void AreaActionsTakeTheSecondOperationOfTheirKind()
		{
			// For each of the kinds OS, LG, RP and GP, the second operation is picked on area
			// actions; LG and GP both give ClearArea.
			string[] chosen = new[] { "1|OS|Read", "2|LG|Logging", "3|RP|WriteRecipe", "4|GP|Read" }.Select(action =>
			{
				using (ActionAreaDlg dialog = new ActionAreaDlg())
				{
					dialog.ForcusString = action;
					Ui.Get<RadioButton>(dialog, "rdo_Second").Checked = true;
					Ui.Call(dialog, "btn_OK_Click", null, EventArgs.Empty);
					return dialog.ForcusString;
				}
			}).ToArray();
			Assert.Equal(new[] { "1|OS|Write", "2|LG|ClearArea", "3|RP|ReadResult", "4|GP|ClearArea" }, chosen);
		}
	}
}
