using System.Data;

namespace APSTCommon.Class
{
	/// <summary>
	/// A global definition of the project: a named value.
	/// </summary>
	public class T_GlobalDefinition : TableRow
	{
		private static readonly string[] m_Columns = { null, "NamedID", "Name", "Value" };

		protected override DataTable Table
		{
			get { return TableManager.MIBENIXTables.GlobalDefinition; }
		}

		public string[] GetExportTitle()
		{
			return new string[] { "<GlobalDefinition>", "NamedID", "Name", "Value" };
		}

		public object[] GetExportValue()
		{
			return GetValues(m_Columns);
		}

		/// <summary>
		/// Adds the definition of the values GlobalDefinitionReproduction made of an export line
		/// (NamedID, Name, Value at 1 to 3).
		/// </summary>
		public bool Import(object[] values, bool is_print, int line_number)
		{
			DataRow row = Table.NewRow();
			for (int i = 1; i < m_Columns.Length; i++)
			{
				row[m_Columns[i]] = values[i];
			}
			Table.Rows.Add(row);
			Row = row;
			return true;
		}
	}
}
