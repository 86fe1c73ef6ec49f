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
	}
}
