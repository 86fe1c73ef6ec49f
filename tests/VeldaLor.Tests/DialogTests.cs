/*
 * Opens each VeldaLor dialog in a Studio through Stub.Dialog, given a dialog kind and request
 * lines of name=value pairs. A handler works the form, and the test checks the ParameterTable
 * answer: its return code and the values it carries. Further handlers passed to Stub.Dialog
 * receive the forms the dialog opens in turn, such as lists, a workbook picker and message boxes.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using APSTTools.Symbol.Controls;
using CALLEVO.Tests;
using NPOI.XSSF.UserModel;
using VeldaLor.CommonIF;
using VeldaLor.Dialog.Controls;
using VeldaLor.OCXDefine;
using VeldaLor.Util;
using Xunit;

namespace VeldaLor.Tests
{
	// Each dialog job through the stub in the studio, as the example hands it a request.
	public class DialogTests
	{
		/// <summary>
		/// Shared request lines: the cell area, node and device a dialog starts with.
		/// </summary>
		const string Area = "AreaCellRange=Sheet1!$B$2:$C$4", Node = "NodeName=PLC1", Device = "DeviceName=D100";
		/// <summary>
		/// Request for kind 0, which answers with the PDeviceMonitor class name; CellClear starts
		/// false.
		/// </summary>
		static readonly string[] Monitor = { "UniqueID=12", Area, Node, Device, "CellClear=False" };
		/// <summary>
		/// Request for kind 4 with the axis range and the first and last data cells.
		/// </summary>
		static readonly string[] Arrow = { "UniqueID=16", Area, "SPFuncDataAxisRange=Sheet1!$A$1:$A$5", "SPFuncFirstDataCell=Sheet1!$B$1",
			"SPFuncEndDataCell=Sheet1!$B$5" };

		/// <summary>
		/// Raises OnClick directly, for controls such as check boxes and labels that have no
		/// PerformClick.
		/// </summary>
		static void Click(Control control)
		{
			Ui.Raise(control, "OnClick", EventArgs.Empty);
		}

		[Fact]
		public void DeviceMonitorAnswersOkWithTheEditedValues()
		{
			using (new Studio())
			{
				ParameterTable response = Stub.Dialog("0", Monitor, form =>
				{
					// The range box starts from the request's AreaCellRange.
					Assert.Equal("Sheet1!$B$2:$C$4", Stub.Get<TextBox>(form, "CellRangetextBox").Text);
					Stub.Get<CheckBox>(form, "CellClearChkBox").Checked = true;
					// Clicking the symbol name box adds a row to the range, turning $C$4 into
					// $C$5.
					Click(Stub.Get<CheckBox>(form, "SymbolNameAddchkBox"));
					Assert.Equal("Sheet1!$B$2:$C$5", Stub.Get<TextBox>(form, "CellRangetextBox").Text);
					Ui.Click(form, "button_OK");
				});
				Assert.Equal(DIALOG_RTN.RTN_OK, response.Rtn());
				Assert.Equal("VeldaLor.Dialog.PDeviceMonitor", response.GetString(ICBProxyStub.DialogClassName));
				Assert.True(response.CellClear);
				Assert.Equal("Sheet1!$B$2:$C$5", response.AreaCellRange);
				Assert.Equal("D100", response.DeviceName);
			}
		}

		[Fact]
		public void ANodeWithoutMachinesAnswersNoMachine()
		{
			using (new Studio(example: true))
			{
				ParameterTable response = Stub.Dialog("0", Monitor, form =>
				{
					var node = Stub.Get<ComboBox>(form, "cbNode");
					// HMI1 is picked by its exact name from the node list.
					node.SelectedIndex = node.FindStringExact("HMI1");
					Ui.Find<SymbolEditTextBox>(form, "DeviceNameEdit").Text = "LS100";
					Ui.Click(form, "button_OK");
				});
				Assert.Equal(DIALOG_RTN.RTN_OK, response.Rtn());
				Assert.Equal("HMI1", response.NodeName);
				// A node without machines answers an empty machine name.
				Assert.Equal("", response.MachineName);
			}
		}

		[Fact]
		public void DeviceMonitorCancelReturnsTheRequest()
		{
			using (new Studio())
			{
				ParameterTable response = Stub.Dialog("0", Monitor, form =>
				{
					// This change before Cancel must not reach the answer.
					Stub.Get<CheckBox>(form, "CellClearChkBox").Checked = true;
					Ui.Click(form, "button_Cancel");
				});
				Assert.Equal(DIALOG_RTN.RTN_CANCEL, response.Rtn());
				// Cancel answers with the request's values: CellClear stays false and UniqueID
				// stays 12.
				Assert.False(response.CellClear);
				Assert.Equal(12, response.UniqueID);
			}
		}

		[Fact]
		public void DeviceLoggingAnswersOkWithTheCellFullAction()
		{
			using (new Studio())
			{
				ParameterTable response = Stub.Dialog("1", new[] { "UniqueID=13", Area, Node, Device }, form =>
				{
					// The full-cell action is set on the control itself and comes back as
					// CellClsBehavior.
					Ui.Get<CellFullAction>(form, "cellFullAction1").eFullCellAction = tagCellClsBehaviorEnum.CELLCLSBEHAVIOR_LOOP;
					Ui.Click(form, "button_OK");
				});
				Assert.Equal(DIALOG_RTN.RTN_OK, response.Rtn());
				Assert.Equal(tagCellClsBehaviorEnum.CELLCLSBEHAVIOR_LOOP, response.CellClsBehavior);
			}
		}

		[Fact]
		public void RecipeAsksForTheRecordNumbersOnItsPage()
		{
			using (new Studio())
			{
				// The numbering button answers at once, without OK, carrying the page shown and
				// the request's device.
				ParameterTable response = Stub.Dialog("2", new[] { "UniqueID=14", Area, Node, Device }, form => Ui.Click(form, "PlaceNumberToCellsBtn"));
				Assert.Equal(DIALOG_RTN.RTN_RECIPE_NUMBERING, response.Rtn());
				Assert.Equal("0", response.GetString(ICBProxyStub.DialogCurrentPageIndex));
				Assert.Equal("D100", response.DeviceName);
			}
		}

		[Fact]
		public void TriggerPickedIntoAnEmptyGridLandsInANewRow()
		{
			using (new Studio(example: true))
			{
				string[] rows = null;
				Stub.Dialog("2", new[] { "UniqueID=14", Area, Node, Device }, form =>
				{
					// Page 2 holds the trigger setup.
					Ui.Get<TabControl>(form, "TabCtrl").SelectedIndex = 2;
					DataGrid grid = Ui.Get<DataGrid>(Ui.Get<TriggerSetupCtrl>(form, "triggerSetupCtrl1").triggerSetupGridCtrlPrimary, "grid_Trigger");
					grid.Focus();
					// The button of the grid's first column opens the list handled by the next
					// handler.
					Click(Ui.Get<Button>(grid.TableStyles[0].GridColumnStyles[0], "m_Button"));
					Ui.Get<Button>(form, "button_Cancel").Focus();
					// The grid started empty, so the pick must have added exactly one row.
					rows = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
					Ui.Click(form, "button_Cancel");
				}, list =>
				{
					ListBox items = Ui.Get<ListBox>(list, "lst_Selection");
					// Enter on the selected Trigger1 accepts it.
					items.SelectedIndex = items.FindStringExact("Trigger1");
					Ui.Raise(items, "OnKeyDown", new KeyEventArgs(Keys.Enter));
				});
				Assert.Equal(new[] { "Trigger1" }, rows);
			}
		}

		[Fact]
		public void GPLogDataAnswersOkWithTheItemNames()
		{
			using (new Studio())
			{
				ParameterTable response = Stub.Dialog("3", new[] { "UniqueID=15", Area, "NodeName=HMI1", "GPLogDataType=GPLOGDATATYPE_CSVDATA" }, form =>
				{
					Stub.Get<CheckBox>(form, "ItemNameUsechkBox").Checked = true;
					Ui.Click(form, "button_OK");
				});
				Assert.Equal(DIALOG_RTN.RTN_OK, response.Rtn());
				Assert.True(response.ItemNameUse);
				Assert.Equal(tagGPLogDataTypeEnum.GPLOGDATATYPE_CSVDATA, response.GPLogDataType);
			}
		}

		[Fact]
		public void GPLogDataTypeThatTheAGPListLacksFallsToCsvWithoutTheCurrentFileNumber()
		{
			using (new Studio())
			{
				// ALARMACTIVE is asked for and no node is given; after the AGP type is chosen the
				// answer carries CSVDATA and a file number other than SRAM.
				ParameterTable response = Stub.Dialog("3", new[] { "UniqueID=15", Area, "GPLogDataType=GPLOGDATATYPE_ALARMACTIVE" }, form =>
				{
					var agp = Stub.Get<RadioButton>(form, "rdoBtnAGPType");
					// Checked is set and OnClick raised as well.
					agp.Checked = true;
					Click(agp);
					Ui.Click(form, "button_OK");
				});
				Assert.Equal(DIALOG_RTN.RTN_OK, response.Rtn());
				Assert.Equal(tagGPLogDataTypeEnum.GPLOGDATATYPE_CSVDATA, response.GPLogDataType);
				Assert.NotEqual(tagFileNumberAppointEnum.FILENUMBERAPPOINT_SRAM, response.FileNumberAppoint);
			}
		}

		[Fact]
		public void SpecialFunctionAnswersOkWithTheChosenKind()
		{
			using (new Studio())
			{
				ParameterTable response = Stub.Dialog("4", Arrow, form =>
				{
					// SelectedValue takes the enum value as an int.
					Stub.Get<ComboBox>(form, "SPFunccmbBox").SelectedValue = (int)tagSPFuncKindEnum.SPFUNCKIND_TRIGGERNODE;
					Ui.Click(form, "button_OK");
				});
				Assert.Equal(DIALOG_RTN.RTN_OK, response.Rtn());
				Assert.Equal(tagSPFuncKindEnum.SPFUNCKIND_TRIGGERNODE, response.SPFuncKind);
			}
		}

		[Fact]
		public void ClosedGPLogDataAndSpecialFunctionDialogsLeaveTheNextOneShown()
		{
			// Each pass uses a fresh Studio: a cancelled kind 3 dialog, then a cancelled kind 4
			// dialog, is followed by a kind 4 dialog that must still answer OK.
			foreach (string[] first in new[] { new[] { "3", "UniqueID=15", Area, "NodeName=HMI1" }, new[] { "4" }.Concat(Arrow).ToArray() })
				using (new Studio())
				{
					// Element 0 is the kind, the rest are the request lines.
					Stub.Dialog(first[0], first.Skip(1).ToArray(), form => Ui.Click(form, "button_Cancel"));
					Assert.Equal(DIALOG_RTN.RTN_OK, Stub.Dialog("4", Arrow, form => Ui.Click(form, "button_OK")).Rtn());
				}
		}

		[Fact]
		public void ArrowLineKindAndStyleArePickedFromTheirListsAndACancelledColourIsKept()
		{
			using (new Studio())
			{
				// The request's line colour 255 must survive the cancelled colour dialog.
				ParameterTable response = Stub.Dialog("4", Arrow.Concat(new[] { "SPFuncArrowLineColor=255" }).ToArray(), form =>
				{
					var arrow = Ui.Get<CellArrowSetupForSPFunc>(form, "cellArrowSetupForSPFunc");
					// The handlers that follow pick Dash from the kind list and Dual from the
					// style list, then press Cancel on the colour dialog.
					Click(Ui.Get<Label>(arrow, "LineKind"));
					Click(Ui.Get<Label>(arrow, "LineStyle"));
					Click(Ui.Get<Label>(arrow, "LineColor"));
					Ui.Click(form, "button_OK");
				}, list => Click(Stub.Get<Label>(list, "Dash")), list => Click(Stub.Get<Label>(list, "Dual")), Ui.Press("Cancel"));
				Assert.Equal(DIALOG_RTN.RTN_OK, response.Rtn());
				Assert.Equal(255, response.SPFuncArrowLineColor);
				Assert.Equal(tagSPFuncArrowLineKind.SPFUNCARROWLINEKIND_DASH, response.SPFuncArrowLineKind);
				Assert.Equal(tagSPFuncArrowLineStyle.SPFUNCARROWLINESTYLE_DUAL, response.SPFuncArrowLineStyle);
			}
		}

		[Fact]
		public void CellRangeButtonAsksExcelForTheAreaOnThePage()
		{
			using (new Studio())
			{
				// The range button inside the cell range control answers RTN_RANGE at once.
				ParameterTable response = Stub.Dialog("0", Monitor, form =>
					Ui.Click(Ui.Get<CellRangeSelectCtrl>(form, "cellRangeSelectCtrl"), "RangeSelectBtn"));
				Assert.Equal(DIALOG_RTN.RTN_RANGE, response.Rtn());
				Assert.Equal(IOCXBasic.AreaCellRanage, response.GetString(IOCXBasic.SharedCellRange));
				// The page index and the device come back with the range request.
				Assert.Equal("0", response.GetString(ICBProxyStub.DialogCurrentPageIndex));
				Assert.Equal("D100", response.DeviceName);
			}
		}

		[Fact]
		public void NewButtonAsksExcelForAFormButton()
		{
			using (new Studio())
			{
				ParameterTable response = Stub.Dialog("1", new[] { "UniqueID=13", Area, Node, Device }, form =>
				{
					// The trigger page is 1 in this dialog, and that index comes back in the
					// answer.
					Ui.Get<TabControl>(form, "TabCtrl").SelectedIndex = 1;
					Ui.Click(Ui.Get<TriggerSetupCtrl>(form, "triggerSetupCtrl1"), "btn_NewButton");
				});
				Assert.Equal(DIALOG_RTN.RTN_ADD_TRIGGERBTN, response.Rtn());
				// No button name is given yet, so NewButtonName is empty.
				Assert.Equal("", response.GetString(ICBProxyStub.NewButtonName));
				Assert.Equal("1", response.GetString(ICBProxyStub.DialogCurrentPageIndex));
			}
		}

		[Fact]
		public void AliasCheckBoxTakesTheCellOfAnotherWorkbook()
		{
			using (var studio = new Studio())
			{
				// A workbook with one sheet, Names, is written into the studio folder for the
				// picker to open.
				string book = Path.Combine(studio.Folder, "Names.xlsx");
				var workbook = new XSSFWorkbook();
				workbook.CreateSheet("Names");
				using (var stream = File.Create(book))
					workbook.Write(stream);
				ParameterTable response = Stub.Dialog("0", Monitor, form =>
				{
					// Clicking the alias box opens the workbook picker handled next.
					Click(Ui.Get<AliasCheckBox>(form, "AliaschkBox"));
					Ui.Click(form, "button_OK");
				}, picker =>
				{
					// After the picker, the handlers first fill in Sheet9!$A$1, a sheet the
					// workbook lacks, then close the box that follows with OK, then fill in
					// Names!$B$3.
					Stub.Get<TextBox>(picker, "xlsFileNameTextBox").Text = book;
					Ui.Click(picker, "SheetRefBtn");
					Ui.Click(picker, "button_OK");
				}, Ui.Fill("OK", "Reference", "Sheet9!$A$1"), Ui.Press("OK"), Ui.Fill("OK", "Reference", "Names!$B$3"));
				Assert.Equal(DIALOG_RTN.RTN_OK, response.Rtn());
				Assert.True(response.AliasUse);
				Assert.Equal(book, response.ReplaceRefBook);
				// Only the second reference, which names the created sheet, is answered.
				Assert.Equal("Names!$B$3", response.ReplaceRefCell);
			}
		}

		[Fact]
		public void OkIsRefusedWithoutADeviceAndTheDialogStaysOpen()
		{
			using (new Studio())
			{
				// No DeviceName line, so the first OK is refused with a box that the Press("OK")
				// handler closes.
				ParameterTable response = Stub.Dialog("0", new[] { "UniqueID=12", Area, Node }, form =>
				{
					Ui.Click(form, "button_OK");
					// Once the refused OK has returned to the dialog's loop, the dialog is still there to take a device.
					form.BeginInvoke((Action)(() =>
					{
						Ui.Find<SymbolEditTextBox>(form, "DeviceNameEdit").Text = "D100";
						Ui.Click(form, "button_OK");
					}));
				}, Ui.Press("OK"));
				// The retried OK is the one answered, carrying the device typed in.
				Assert.Equal(DIALOG_RTN.RTN_OK, response.Rtn());
				Assert.Equal("D100", response.DeviceName);
			}
		}
	}
}
