namespace APSTCommon.Class
{
	/// <summary>
	/// Holds the open network project. A new or opened project replaces it only once it is read.
	/// </summary>
	public class TableManager
	{
		private static MIBENIXTables m_MIBENIXTables = null;

		public static MIBENIXTables MIBENIXTables
		{
			get { return m_MIBENIXTables; }
		}

		/// <summary>
		/// Whether a project is open.
		/// </summary>
		public static bool IsInitialized
		{
			get { return m_MIBENIXTables != null; }
		}

		/// <summary>
		/// Starts a new project.
		/// </summary>
		public static void New()
		{
			MIBENIXTables tables = new MIBENIXTables();
			tables.New();
			m_MIBENIXTables = tables;
		}

		/// <summary>
		/// Opens a project file; an NPJDB exception tells why it could not be read.
		/// </summary>
		public static void Open(string file_path)
		{
			MIBENIXTables tables = new MIBENIXTables();
			tables.Open(file_path);
			m_MIBENIXTables = tables;
		}

		// Helpers of the dialog component's lists built from the project's tables.

		/// <summary>
		/// A list's selected value as a number (0 when none is selected).
		/// </summary>
		public static int GetIntValue(object value)
		{
			return (value == null || value == System.DBNull.Value) ? 0 : System.Convert.ToInt32(value);
		}

		/// <summary>
		/// Whether a row of the table holds the value in that column.
		/// </summary>
		public static bool IsContainValue(System.Data.DataTable table, int column, object value)
		{
			foreach (System.Data.DataRow row in table.Rows)
			{
				if (row.RowState != System.Data.DataRowState.Deleted && row[column].Equals(value))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Gives the table "to" the columns of the table "from" (names, types, order), without rows.
		/// </summary>
		public static void CopyTableDef(System.Data.DataTable from, System.Data.DataTable to)
		{
			foreach (System.Data.DataColumn column in from.Columns)
			{
				to.Columns.Add(column.ColumnName, column.DataType);
			}
		}
	}
}
