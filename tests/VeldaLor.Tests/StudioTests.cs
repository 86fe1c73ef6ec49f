/*
 * Checks what the monitor dialog (request kind "0") does in the studio. Stub.Dialog answers each
 * modal form as it opens, and the studio's tables are inspected afterwards. Pick raises a left
 * mouse-down on a named label in a panel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using APSTCommon.Class;
using APSTTools.Symbol.Controls;
using CALLEVO.Tests;
using VeldaLor.Dialog.Controls;
using VeldaLor.OCXDefine;
using VeldaLor.Util;
using Xunit;

namespace VeldaLor.Tests
{
	// What the dialogs ask of the studio: nodes, data types, triggers.
	public class StudioTests
	{
		/// <summary>
		/// The request values, each "key=value".
		/// </summary>
		static readonly string[] Monitor = { "UniqueID=12", "AreaCellRange=Sheet1!$B$2:$C$4", "NodeName=PLC1", "DeviceName=D100" };

		static Action<Form> Pick(string label)
		{
			return panel => Ui.Raise(Stub.Get<Label>(panel, label), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
		}

		[Fact]
		public void NodesAreAddedAndFoundThroughTheStudio()
		{
			using (new Studio())
			{
				// The row count before the dialog, so the assert can count the rows added.
				int nodes = TableManager.MIBENIXTables.NodeProperty.Rows.Count;
				// The dialog presses add-node twice and then cancels; each add panel gets a label
				// pick, and the final find form adds its first device.
				Stub.Dialog("0", Monitor, form =>
				{
					var add = Ui.Get<AddNodeBtnCtrl>(Ui.Get<DeviceSetupCtrl>(form, "deviceSetupCtrl"), "addNodeBtnCtrl1");
					Ui.Click(add, "AddNodeBtn");
					Ui.Click(add, "AddNodeBtn");
					Ui.Click(form, "button_Cancel");
				}, Pick("AddNodelabel"), Pick("FindNodelabel"), find =>
				{
					Stub.Get<ListView>(find, "lvDevice").Items[0].Selected = true;
					Stub.Get<Button>(find, "btnAdd").PerformClick();
				});
				DataTable table = TableManager.MIBENIXTables.NodeProperty;
				// Both nodes stay in the table even though the dialog was cancelled; the second
				// holds the address of the device picked in the find form.
				Assert.Equal(nodes + 2, table.Rows.Count);
				Assert.Equal("127.0.0.2", table.Rows[nodes + 1]["IPAdr"]);
			}
		}

		[Fact]
		public void DataTypeIsPickedFromTheStudioList()
		{
			using (new Studio())
			{
				ParameterTable response = Stub.Dialog("0", Monitor, form =>
				{
					var selecter = Ui.Get<DataTypeSelecter>(Ui.Get<DeviceSetupCtrl>(form, "deviceSetupCtrl"), "dataTypeSelecter1");
					Ui.Call(selecter, "DataTypeSelecterShowbtn_Click", null, EventArgs.Empty);
					Ui.Click(form, "button_OK");
				}, picker => ((DataTypeSelector)picker)[(int)tagDeviceTypeEnum.DEVICETYPE_FLOAT].PerformClick());
				Assert.Equal(tagDeviceTypeEnum.DEVICETYPE_FLOAT, response.DeviceType);
			}
		}

		[Fact]
		public void TriggersAreMadeAndRenamedThroughTheStudio()
		{
			using (new Studio())
			{
				Stub.Dialog("0", Monitor, form =>
				{
					Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
					var triggers = Ui.Get<TriggerSetupCtrl>(form, "triggerSetupCtrl1");
					Ui.Click(triggers, "btn_NewTrigger");
					// Edits the trigger just made, so the second name answer renames "Start" to
					// "Begin".
					Ui.Call(triggers, "TriggerEditEventHandler", "Start");
					Ui.Click(form, "button_Cancel");
				}, Ui.Fill("btnOK", "txtName", "Start"), Ui.Fill("btnOK", "txtName", "Begin"));
				DataTable table = TableManager.MIBENIXTables.Trigger;
				Assert.Single(table.Select("TriggerName = 'Begin'"));
				Assert.Empty(table.Select("TriggerName = 'Start'"));
			}
		}
	}
}
