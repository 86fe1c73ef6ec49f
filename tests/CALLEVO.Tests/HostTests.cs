/*
 * Tests the studio's trigger and node editing and its symbol entry box by driving them through the
 * main window of a Studio. The example project is loaded when example is true. Dialogs are
 * answered in order by the Ui.Fill and Ui.Press steps given to Ui.Modal, which returns the titles
 * and message texts it saw. After each edit the tests check the Trigger and NodeProperty tables of
 * TableManager.MIBENIXTables, the edit flag and Undo.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using APSTCommon.Class;
using APSTEnv;
using APSTTools.Station;
using APSTTools.Symbol.Controls;
using Xunit;

namespace CALLEVO.Tests
{
	// The studio's node and trigger edits and its symbol box, as the dialog component calls them through the main
	// window (IVeldaLorFrom).
	public class HostTests
	{
		static string[] Triggers()
		{
			// Names come back in the table's row order, so the expected arrays also check where
			// new triggers go.
			return TableManager.MIBENIXTables.Trigger.Select().Select(r => (string)r["TriggerName"]).ToArray();
		}

		[Fact]
		public void TriggerNamesAreAskedAndRefusedWhenEmptyOrTaken()
		{
			using (var studio = new Studio(example: true))
			{
				string empty = StringManager.GetString(MMK.TRIGGER_NAME_EMPTY);
				string taken = string.Format(StringManager.GetString(MMK.TRIGGER_NAME_USED), "Trigger1");
				// A blank name is refused as empty, an existing name as taken, and Trigger2 is
				// accepted; each refusal shows a message and then reopens the Trigger dialog.
				Assert.Equal(new[] { "Trigger", empty, "Trigger", taken, "Trigger" }, Ui.Modal(
					() => studio.Form.GetActionMain().EditTriggerNoScreenUpdate(null, EventArgs.Empty),
					Ui.Fill("btnOK", "txtName", " "), Ui.Press("OK"), Ui.Fill("btnOK", "txtName", "Trigger1"), Ui.Press("OK"),
					Ui.Fill("btnOK", "txtName", "Trigger2")));
				Assert.Equal(new[] { "Trigger1", "Trigger2" }, Triggers());
				Assert.True(TableManager.MIBENIXTables.IsEdit());

				// Renamed: another trigger's name is refused, its own kept.
				Assert.Equal(new[] { "Trigger", taken, "Trigger" }, Ui.Modal(
					() => studio.Form.GetActionMain().TriggerEditWithName(studio.Form, "Trigger2"),
					Ui.Fill("btnOK", "txtName", "Trigger1"), Ui.Press("OK"), Ui.Fill("btnOK", "txtName", "Start")));
				Assert.Equal(new[] { "Trigger1", "Start" }, Triggers());
				// A cancelled edit leaves the names as they were.
				Ui.Modal(() => studio.Form.GetActionMain().TriggerEditWithName(studio.Form, "Start"), Ui.Press("Cancel"));
				Assert.Equal(new[] { "Trigger1", "Start" }, Triggers());

				// Two Undos step back over the rename and then the add, so the cancelled edit left
				// no undo step.
				TableManager.MIBENIXTables.Undo();
				Assert.Equal(new[] { "Trigger1", "Trigger2" }, Triggers());
				TableManager.MIBENIXTables.Undo();
				Assert.Equal(new[] { "Trigger1" }, Triggers());
			}
		}

		[Fact]
		public void NodesAreAddedNewOrFromTheDevicesFound()
		{
			using (var studio = new Studio())
			{
				DataTable nodes = TableManager.MIBENIXTables.NodeProperty;
				// The project without the example already has four nodes, so the added node is the
				// fifth, named NODE5 with ID 5.
				studio.Form.GetStationMain().NodeAdd(null, EventArgs.Empty);
				Assert.Equal("NODE5", nodes.Rows[4]["My"]);
				Assert.Equal(5, T_NodeProperty.GetNodeID("NODE5"));
				Assert.True(TableManager.MIBENIXTables.IsEdit());
				TableManager.MIBENIXTables.Undo();
				Assert.Equal(4, nodes.Rows.Count);

				int added = 0;
				var find = new StationFindDialog();
				find.NodeAdded += (sender, e) => added++;
				var list = Ui.Get<ListView>(find, "lvDevice");
				Assert.Equal(new[] { "127.0.0.2:FP_HMI3", "127.0.0.3:FP7CPU", "127.0.0.5:FP0R" },
					list.Items.Cast<ListViewItem>().Select(i => i.Text + ":" + i.SubItems[1].Text).ToArray());
				// Selecting the second device found and pressing Add raises NodeAdded once and
				// adds a node with that device's type and IP.
				Ui.Modal(() => find.ShowDialog(studio.Form), form => { list.Items[1].Selected = true; Ui.Click(form, "btnAdd"); });
				Assert.Equal(1, added);
				Assert.Equal(new object[] { 5, (byte)NodeTypeNumber.GPROSD, (byte)2, "NODE5", "127.0.0.3" }, nodes.Rows[4].ItemArray.Take(5).ToArray());
			}
		}

		[Fact]
		public void SymbolBoxTakesTheDevicesAndSymbolsOfTheNodesPLC()
		{
			using (var studio = new Studio(example: true))
			{
				// The box checks its text against node 2's PLC with machine ID 1 and takes PLC
				// input only.
				var box = new SymbolEditTextBox { NodeID = 2, MachineID = 1, InputLimitation = DeviceAndSymbolInputLimitation.PLCINPUT };
				T_Symbol symbol = new T_Symbol();
				// A new symbol is made on each call, so after a call it holds only that call's
				// result.
				Func<string, eDeviceSymbolState> state = text => { box.Text = text; symbol = new T_Symbol(); return box.GetDeviceSymbolState(ref symbol); };
				Assert.Equal(eDeviceSymbolState.未入力, state(""));
				Assert.Equal(eDeviceSymbolState.D型式, state("LS1000"));
				Assert.True(box.IsCollect);
				Assert.Equal(eDeviceSymbolState.ビット型式, state("LS1002.0"));
				Assert.False(box.IsCollect);		// words only for the PLC
				Assert.Equal(eDeviceSymbolState.DEVICE, state("Stop"));
				Assert.Equal("D101", symbol.Device);
				Assert.True(box.IsCollect);
				Assert.Equal(eDeviceSymbolState.UnknownSymbol, state("LS1002.16"));
				// Switching to machine 2 makes Stop unknown, as it belongs to machine 1.
				box.MachineID = 2;
				Assert.Equal(eDeviceSymbolState.UnknownSymbol, state("Stop"));	// a symbol of the node's other PLC
				Assert.False(box.IsCollect);
				Assert.True(UnManageDLLCaller.NameCheck("Stop_2"));
				Assert.False(UnManageDLLCaller.NameCheck("D100"));
			}
		}
	}
}
