using System;
using System.Data;
using System.Windows.Forms;
using APSTCommon.Class;
using APSTEnv;

namespace APSTTools.Action
{
	/// <summary>
	/// The action editor: the triggers of the open project. Its screen is not in this program; the
	/// dialog component adds and renames triggers through it.
	/// </summary>
	public class ActionMain2 : UserControl
	{
		/// <summary>
		/// Adds a new trigger, its name asked, to the open project.
		/// </summary>
		public void EditTriggerNoScreenUpdate(object sender, EventArgs e)
		{
			string name = AskName(null, "", null);
			if (name == null)
			{
				return;
			}
			DataTable triggers = TableManager.MIBENIXTables.Trigger;
			int trigger_id = 1;
			foreach (DataRow trigger in triggers.Rows)
			{
				trigger_id = Math.Max(trigger_id, (int)trigger["TriggerID"] + 1);
			}
			// Connected to no node and no PLC (0 and -1, as a deleted node or PLC leaves them).
			DataRow row = triggers.NewRow();
			row["TriggerID"] = trigger_id;
			row["TriggerName"] = name;
			foreach (string column in new string[] { "NodeID", "n1_ConnectNodeID", "n2_ConnectNodeID" })
			{
				row[column] = 0;
			}
			foreach (string column in new string[] { "FinishDevMachineID", "ResultDevMachineID", "ErrCodeDevMachineID", "ErrIPAdrDevMachineID",
				"n1_Dev1MachineID", "n1_Dev2MachineID", "n2_Dev1MachineID", "n2_Dev2MachineID" })
			{
				row[column] = -1;
			}
			Edit(delegate { triggers.Rows.Add(row); });
		}

		/// <summary>
		/// Renames the trigger of this name, the new name asked.
		/// </summary>
		public void TriggerEditWithName(IWin32Window parent, string name)
		{
			T_Trigger trigger = new T_Trigger();
			trigger.Row = Find(name);
			if (trigger.Row == null)
			{
				return;
			}
			string new_name = AskName(parent, name, trigger.Row);
			if (new_name != null && new_name != name)
			{
				Edit(delegate { trigger.TriggerName = new_name; });
			}
		}

		/// <summary>
		/// The trigger of this name, null when there is none.
		/// </summary>
		private static DataRow Find(string name)
		{
			T_Trigger trigger = new T_Trigger();
			foreach (DataRow row in TableManager.MIBENIXTables.Trigger.Rows)
			{
				trigger.Row = row;
				if (row.RowState != DataRowState.Deleted && trigger.TriggerName == name)
				{
					return row;
				}
			}
			return null;
		}

		/// <summary>
		/// Asks a trigger name until it is neither empty nor another trigger's (the trigger "self");
		/// null when cancelled.
		/// </summary>
		private static string AskName(IWin32Window parent, string name, DataRow self)
		{
			while (true)
			{
				using (TriggerNameDialog dialog = new TriggerNameDialog(name))
				{
					if (dialog.ShowDialog(parent) != DialogResult.OK)
					{
						return null;
					}
					name = dialog.TriggerName;
				}
				DataRow other = Find(name);
				if (name == "")
				{
					MessageManager.InformationMessage(MMK.INPUT_VALUE_CHECK, MMK.TRIGGER_NAME_EMPTY);
				}
				else if (other != null && other != self)
				{
					MessageManager.InformationMessage(MMK.INPUT_VALUE_CHECK, MMK.TRIGGER_NAME_USED, name);
				}
				else
				{
					return name;
				}
			}
		}

		/// <summary>
		/// Makes the change as one undoable edit of the project.
		/// </summary>
		private static void Edit(MethodInvoker change)
		{
			TableManager.MIBENIXTables.PackStart();
			try
			{
				change();
			}
			finally
			{
				TableManager.MIBENIXTables.PackEnd();
			}
		}
	}
}
