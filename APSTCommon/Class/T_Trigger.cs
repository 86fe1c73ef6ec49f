using System.Data;

namespace APSTCommon.Class
{
	/// <summary>
	/// A trigger of the project (the condition that starts an action), known by its name.
	/// </summary>
	public class T_Trigger : TableRow
	{
		protected override DataTable Table
		{
			get { return TableManager.MIBENIXTables.Trigger; }
		}

		public string TriggerName
		{
			get { return GetString("TriggerName"); }
			set { Set("TriggerName", value); }
		}
	}
}
