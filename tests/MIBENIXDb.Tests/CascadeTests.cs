using System.Data;
using APSTCommon.Class;
using MIBENIXDb.Table;
using Xunit;

namespace MIBENIXDb.Tests
{
	/// <summary>
	/// Deleting or renaming a row follows its relations, in the same undo step.
	/// </summary>
	public class CascadeTests
	{
		private static int Count(DataTable table, string filter)
		{
			return table.Select(filter).Length;
		}

		/// <summary>
		/// Node 1 with a driver, a PLC (machine 10), a symbol sheet on it with a symbol, a link to
		/// node 2, a trigger (5) with an order (20) by name of action "Act" and its command, and a
		/// device cache record.
		/// </summary>
		private static MIBENIXTables Plant()
		{
			MIBENIXTables t = Project.New();
			Project.Node(1, "GP1");
			Project.Node(2, "GP2");
			Project.Put(t.ConnectDriver, 1, 1, "drv", null, null, null, null, null, null, null, "", 0);
			Project.Put(t.ConnectDriver, 2, 1, "drv", null, null, null, null, null, null, null, "", 0);
			Project.Put(t.ConnectPLC, 10, 1, 1, 1);
			Project.Put(t.SymbolSheet, 100, 1, 10, 1, 1);
			Project.Put(t.Symbol, 1, 100, (byte)0, 1, "D100");
			Project.Put(t.ProjectCommonComunication, 1, 2);
			Project.Put(t.Trigger, 5, 1, 1, 2, 10, 10, 10, 10, 10, 10, 10, 10);
			Project.Put(t.ActionList, "Act", (short)1);
			Project.Put(t.OrderList, 20, 5, "Act", (byte)OrderType.Name);
			Project.Put(t.OrderList, 21, 5, "Act", (byte)(OrderType.Name + 1));
			Project.Put(t.CommandList, 20, 1, 10, 10, 10);
			Project.Put(t.DeviceCasheRecord, 1, 1, 1);
			return t;
		}

		[Fact]
		public void DeletingANodeDeletesItsDriversSheetsAndLinksAndCutsTheOtherReferences()
		{
			MIBENIXTables t = Plant();

			t.NodeProperty.Rows.Find(1).Delete();

			Assert.Equal(0, Count(t.ConnectDriver, "NodeID = 1"));
			Assert.Equal(1, Count(t.ConnectDriver, "NodeID = 2"));
			Assert.Empty(t.SymbolSheet.Rows);
			Assert.Empty(t.Symbol.Rows);
			Assert.Equal(0, Count(t.ProjectCommonComunication, "Node1 = 1"));
			Assert.Equal(0, t.CommandList.Rows[0]["DestNodeID"]);
			Assert.Equal(0, t.DeviceCasheRecord.Rows[0]["NodeID"]);
			Assert.Equal(new object[] { 0, 0, 2 }, new object[] { t.Trigger.Rows[0]["NodeID"], t.Trigger.Rows[0]["n1_ConnectNodeID"], t.Trigger.Rows[0]["n2_ConnectNodeID"] });

			t.Undo();
			Assert.Equal(2, t.NodeProperty.Rows.Count);
			Assert.Equal(1, Count(t.ConnectDriver, "NodeID = 1"));
			Assert.Single(t.SymbolSheet.Rows);
			Assert.Single(t.Symbol.Rows);
			Assert.Equal(1, Count(t.ProjectCommonComunication, "Node1 = 1 AND Node2 = 2"));
			Assert.Equal(1, t.CommandList.Rows[0]["DestNodeID"]);
			Assert.Equal(1, t.Trigger.Rows[0]["n1_ConnectNodeID"]);
			Assert.False(t.CanUndo());
		}

		[Fact]
		public void DeletingAPLCDeletesItsSheetsAndSetsItsReferencesToMinusOne()
		{
			MIBENIXTables t = Plant();

			t.ConnectPLC.Rows.Find(10).Delete();

			Assert.Empty(t.SymbolSheet.Rows);
			Assert.Empty(t.Symbol.Rows);
			DataRow trigger = t.Trigger.Rows[0];
			foreach (string column in new string[] { "FinishDevMachineID", "ResultDevMachineID", "ErrCodeDevMachineID", "ErrIPAdrDevMachineID", "n1_Dev1MachineID", "n1_Dev2MachineID", "n2_Dev1MachineID", "n2_Dev2MachineID" })
			{
				Assert.Equal(-1, trigger[column]);
			}
			Assert.Equal(new object[] { 20, 1, -1, -1, -1 }, t.CommandList.Rows[0].ItemArray);

			t.Undo();
			Assert.Single(t.ConnectPLC.Rows);
			Assert.Single(t.Symbol.Rows);
			Assert.Equal(new object[] { 20, 1, 10, 10, 10 }, t.CommandList.Rows[0].ItemArray);
			Assert.Equal(10, t.Trigger.Rows[0]["n2_Dev2MachineID"]);
		}

		[Fact]
		public void OrdersTriggersAndActionsFollowTheirRelations()
		{
			MIBENIXTables t = Plant();

			// renaming an action renames the orders that refer to it by name only
			t.ActionList.Rows[0]["ActionName"] = "Act2";
			Assert.Equal("Act2", t.OrderList.Rows.Find(20)["OrderName"]);
			Assert.Equal("Act", t.OrderList.Rows.Find(21)["OrderName"]);
			t.Undo();
			Assert.Equal("Act", t.OrderList.Rows.Find(20)["OrderName"]);

			// deleting a trigger cuts its orders
			t.Trigger.Rows[0].Delete();
			Assert.Equal(0, Count(t.OrderList, "TriggerID = 5"));
			Assert.Equal(2, t.OrderList.Rows.Count);
			t.Undo();
			Assert.Equal(2, Count(t.OrderList, "TriggerID = 5"));

			// deleting an action deletes the orders by its name, and their commands with them
			t.ActionList.Rows[0].Delete();
			Assert.Null(t.OrderList.Rows.Find(20));
			Assert.NotNull(t.OrderList.Rows.Find(21));
			Assert.Empty(t.CommandList.Rows);
			t.Undo();
			Assert.NotNull(t.OrderList.Rows.Find(20));
			Assert.Single(t.CommandList.Rows);
		}
	}
}
