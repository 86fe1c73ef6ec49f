using System.Collections;
using System.Data;
using MIBENIXDb.Table;

namespace APSTCommon.Class.Consistency
{
	/// <summary>
	/// Finds action data that refers to what is no longer in the project and repairs it the way a
	/// delete of the referred row would have: orders that name a missing action and commands of a
	/// missing order are deleted, orders of a missing trigger lose their trigger (0).
	/// </summary>
	public class ActionDataConsistency
	{
		public void RepairData()
		{
			MIBENIXTables tables = TableManager.MIBENIXTables;
			tables.SelfOpStart();
			try
			{
				Hashtable action_names = new Hashtable();
				foreach (DataRow action in tables.ActionList.Rows)
				{
					action_names[action["ActionName"]] = action;
				}
				foreach (DataRow order in tables.OrderList.Select())
				{
					if ((byte)order["OrderType"] == (byte)OrderType.Name && !action_names.ContainsKey(order["OrderName"]))
					{
						order.Delete();
					}
					else if ((int)order["TriggerID"] != 0 && tables.Trigger.Rows.Find(order["TriggerID"]) == null)
					{
						order["TriggerID"] = 0;
					}
				}
				foreach (DataRow command in tables.CommandList.Select())
				{
					if (tables.OrderList.Rows.Find(command["OrderID"]) == null)
					{
						command.Delete();
					}
				}
			}
			finally
			{
				tables.SelfOpEnd();
			}
		}
	}
}
