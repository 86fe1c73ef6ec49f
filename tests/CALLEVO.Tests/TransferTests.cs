/*
 * Checks the transfer panel's node list and its Transfer, Erase and Online Check buttons against
 * the four nodes Studio writes into the project. Each test selects the transfer step and ticks
 * rows with Check. It presses menu buttons while Ui.Modal answers the boxes in order, then reads
 * each row's state column back with States. A transfer needs a saved project, so SaveProject sets
 * IsExperience and saves through the main form first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using APSTCommon.Class;
using APSTEnv;
using CALLEVO.Transfer;
using Xunit;

namespace CALLEVO.Tests
{
	public class TransferTests
	{
		static TransferMain Transfer(Studio studio)
		{
			// Selects the FORWORD step before the panel is fetched.
			studio.Panel<CALLEVO.AdvanceMenu.AdvanceMenuControl>("ucAdvanceMenu").ActiveMenu = ADVANCENUMBER.FORWORD;
			return studio.Panel<TransferMain>("ucTransferMain");
		}

		static void Press(TransferMain transfer, string button)
		{
			Ui.Click(Ui.Get<CALLEVO.Transfer.MenuBox>(transfer, "ucMenuBox"), button);
		}

		// The state column of each node in the list.
		static string[] States(TransferMain transfer)
		{
			// Each entry joins the node name and sub-item 2, e.g. "HMI1:Not checked".
			return Ui.Get<ListView>(transfer, "lvNode").Items.Cast<ListViewItem>().Select(i => i.Text + ":" + i.SubItems[2].Text).ToArray();
		}

		/// <summary>
		/// Ticks exactly the given row indexes and clears every other row; with no index given, no
		/// row is ticked.
		/// </summary>
		static void Check(TransferMain transfer, params int[] rows)
		{
			var list = Ui.Get<ListView>(transfer, "lvNode");
			for (int i = 0; i < list.Items.Count; i++)
				list.Items[i].Checked = rows.Contains(i);
		}

		static void SaveProject(Studio studio)
		{
			// IsExperience lets the save through, since Studio starts with the trial timed up.
			APSTManager.IsExperience = true;
			Assert.Empty(Ui.Modal(() => Assert.True(studio.Form.Save(false, false))));
		}

		static string Text(KeyString key)
		{
			return StringManager.GetString(key);
		}

		[Fact]
		public void TransferSendsTheSavedProjectToTheCheckedNodes()
		{
			using (var studio = new Studio())
			{
				var transfer = Transfer(studio);
				Assert.Equal(new[] { "HMI1:Not checked", "PLC1:Not checked", "HMI2:Not checked", "HMI3:Not checked" }, States(transfer));
				// With no row ticked, the button shows only the not-selected box.
				Assert.Equal(new[] { Text(MMK.TRANSFER_MIBENIX_NOT_SELECTED_NODE) }, Ui.Modal(() => Press(transfer, "btnTransfer")));

				Check(transfer, 0, 1, 2, 3);
				studio.Edit();
				// Rows are ticked but the project has an unsaved edit, so the only box is the
				// not-saved message.
				Assert.Equal(new[] { Text(SMK.CALLEVO_Transfer_NotSave_Npx) }, Ui.Modal(() => Press(transfer, "btnTransfer")));

				SaveProject(studio);
				// The single box, answered Yes, is the server-not-running message. After the send,
				// each row shows what its device did: HMI1 holds the file, PLC1 already has a
				// project, HMI2 has no device and is aborted, and HMI3 is the wrong model.
				var boxes = Ui.Modal(() => Press(transfer, "btnTransfer"), Ui.Press("Yes"));
				Assert.Equal(new[] { Text(MMK.PROSREVER_NOT_RUNNING_MESSAGE) }, boxes);
				Assert.Equal(new[] { "HMI1:Project.npx", "PLC1:Project present", "HMI2:Aborted", "HMI3:Wrong model" }, States(transfer));
				var hmi1 = Ui.Get<ListView>(transfer, "lvNode").Items[0];
				// Sub-item 4 reads 2, and sub-item 6, the column the tooltip test points at, reads
				// Matches.
				Assert.Equal("2", hmi1.SubItems[4].Text);
				Assert.Equal("Matches", hmi1.SubItems[6].Text);

				// The server holds this build: the transfer is only confirmed.
				Assert.Equal(new[] { Text(SMK.CALLEVO_Transfer_NpxTransferMessage) }, Ui.Modal(() => Press(transfer, "btnTransfer"), Ui.Press("No")));
			}
		}

		[Fact]
		public void EraseRemovesTheProjectFromTheCheckedNodes()
		{
			using (var studio = new Studio())
			{
				var transfer = Transfer(studio);
				// Erase with no row ticked shows only the not-selected box.
				Assert.Equal(new[] { Text(MMK.DEL_NETWORKPROJECT_NOT_SELECTED_NODE) }, Ui.Modal(() => Press(transfer, "btnErase")));
				Check(transfer, 0, 2);
				// Two Yes answers go to the server-not-running box and then the delete
				// confirmation. HMI1 is left with no project, HMI2 is interrupted, and unticked
				// rows stay Not checked.
				var boxes = Ui.Modal(() => Press(transfer, "btnErase"), Ui.Press("Yes"), Ui.Press("Yes"));
				Assert.Equal(new[] { Text(MMK.PROSREVER_NOT_RUNNING_MESSAGE), Text(SMK.CALLEVO_Transfer_MenuBox_btnErase_DeleteText) }, boxes);
				Assert.Equal(new[] { "HMI1:No project", "PLC1:Not checked", "HMI2:Interrupted", "HMI3:Not checked" }, States(transfer));
				// No is the default answer, and keeps the projects.
				Check(transfer, 1);
				// Only the first box gets No; any later box would be closed by Ui.Modal, which has
				// no answer left.
				Ui.Modal(() => Press(transfer, "btnErase"), Ui.Press("No"));
				Assert.Equal("PLC1:Not checked", States(transfer)[1]);
			}
		}

		[Fact]
		public void OnlineCheckReadsTheNodesAndTheirPLCWiring()
		{
			using (var studio = new Studio())
			{
				var transfer = Transfer(studio);
				SaveProject(studio);
				Check(transfer, 0, 1);
				// HMI1 and PLC1 get the project first, so both have one before the check.
				Ui.Modal(() => Press(transfer, "btnTransfer"), Ui.Press("Yes"));

				Check(transfer, 0, 1, 2, 3);
				// The three answers are Yes to the check question, Yes to going on after HMI2
				// fails, and OK to the HMI3 model box.
				var boxes = Ui.Modal(() => Press(transfer, "btnOnLineCheck"), Ui.Press("Yes"), Ui.Press("Yes"), Ui.Press("OK"));
				Assert.Equal(new[]
				{
					Text(SMK.CALLEVO_Transfer_OnlineCheckMessage),
					"The check of HMI2 was interrupted:\nThe device does not answer.\n\nCheck the remaining nodes?",
					"HMI3: the device is of another model than the GP node.",
				}, boxes);
				// Rows the check could read show Project present; the failed ones keep their
				// reason.
				Assert.Equal(new[] { "HMI1:Project present", "PLC1:Project present", "HMI2:Interrupted", "HMI3:Wrong model" }, States(transfer));
				var plc1 = Ui.Get<ListView>(transfer, "lvNode").Items[1];
				Assert.Equal("Matches", plc1.SubItems[6].Text);
				// The main form is enabled again once the check ends.
				Assert.True(studio.Form.Enabled);
			}
		}

		[Fact]
		public void SelectAllChecksEveryListedNode()
		{
			using (var studio = new Studio())
			{
				// An EX node is not listed.
				TableManager.MIBENIXTables.NodeProperty.Rows.Add(5, (byte)NodeTypeNumber.EX, (byte)1, "EX1", "127.0.0.6", 1, 5);
				var transfer = Transfer(studio);
				var list = Ui.Get<ListView>(transfer, "lvNode");
				var all = Ui.Get<CheckBox>(transfer, "chkAll");
				Assert.Equal(4, list.Items.Count);
				// Calling OnClick on chkAll ticks every listed row.
				Ui.Raise(all, "OnClick", EventArgs.Empty);
				Assert.True(list.Items.Cast<ListViewItem>().All(i => i.Checked));
				// Unticking one row clears chkAll and ticking it again sets it, so the box follows
				// the rows both ways.
				list.Items[1].Checked = false;
				Assert.False(all.Checked);
				list.Items[1].Checked = true;
				Assert.True(all.Checked);
			}
		}

		[Fact]
		public void PointingAtTheWiringColumnShowsItsDetail()
		{
			using (var studio = new Studio())
			{
				var transfer = Transfer(studio);
				SaveProject(studio);
				Check(transfer, 0);
				Ui.Modal(() => Press(transfer, "btnTransfer"), Ui.Press("Yes"));
				var list = Ui.Get<ListView>(transfer, "lvNode");
				var row = list.GetItemRect(0);
				// x is the summed width of the first six columns plus 5 pixels from the row's
				// left. With widths of 100 each it is left + 605, just inside column 6. The y
				// below is 2 pixels under row 0's top.
				int x = row.Left + list.Columns.Cast<ColumnHeader>().Take(6).Sum(c => c.Width) + 5;
				Ui.Raise(list, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, row.Top + 2, 0));
				// The tooltip is set on the list control as a whole, so it is read from the list.
				Assert.Equal(Text(SMK.CALLEVO_Transfer_Data_Transfer_Message_1), Ui.Get<ToolTip>(transfer, "mes_tt").GetToolTip(list));
			}
		}
	}
}
