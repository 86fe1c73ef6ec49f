using System.IO;
using MIBENIXDb;
using MIBENIXDb.Table;
using MIBENIXDb.Util;

namespace APSTCommon.Class
{
	/// <summary>
	/// The open network project: its tables by name, and the project file it was read from and is
	/// saved to ("" until a new project is first saved).
	/// </summary>
	public class MIBENIXTables : MIBENIX_API
	{
		private string m_OpenFilePath = "";

		public MIBENIX_DataTable NodeProperty { get { return (MIBENIX_DataTable)this["NodeProperty"]; } }
		public MIBENIX_DataTable ConnectDriver { get { return (MIBENIX_DataTable)this["ConnectDriver"]; } }
		public MIBENIX_DataTable ConnectPLC { get { return (MIBENIX_DataTable)this["ConnectPLC"]; } }
		public MIBENIX_DataTable SymbolSheet { get { return (MIBENIX_DataTable)this["SymbolSheet"]; } }
		public MIBENIX_DataTable Symbol { get { return (MIBENIX_DataTable)this["Symbol"]; } }
		public MIBENIX_DataTable DeviceCashe { get { return (MIBENIX_DataTable)this["DeviceCashe"]; } }
		public MIBENIX_DataTable DeviceCasheRecord { get { return (MIBENIX_DataTable)this["DeviceCasheRecord"]; } }
		public MIBENIX_DataTable OrderList { get { return (MIBENIX_DataTable)this["OrderList"]; } }
		public MIBENIX_DataTable Trigger { get { return (MIBENIX_DataTable)this["Trigger"]; } }
		public MIBENIX_DataTable CommandList { get { return (MIBENIX_DataTable)this["CommandList"]; } }
		public MIBENIX_DataTable ActionList { get { return (MIBENIX_DataTable)this["ActionList"]; } }
		public MIBENIX_DataTable ProjectCommon { get { return (MIBENIX_DataTable)this["ProjectCommon"]; } }
		public MIBENIX_DataTable ProjectCommonComunication { get { return (MIBENIX_DataTable)this["ProjectCommonComunication"]; } }
		public MIBENIX_DataTable GlobalDefinition { get { return (MIBENIX_DataTable)this["GlobalDefinition"]; } }
		public MIBENIX_DataTable MibenixLog { get { return (MIBENIX_DataTable)this["MibenixLog"]; } }
		public MIBENIX_DataTable RelationDocument { get { return (MIBENIX_DataTable)this["RelationDocument"]; } }
		public MIBENIX_DataTable VersionInfo { get { return (MIBENIX_DataTable)this["VersionInfo"]; } }
		public MIBENIX_DataTable UsedIDTable { get { return (MIBENIX_DataTable)this["UsedIDTable"]; } }
		public MIBENIX_DataTable Compatibility { get { return (MIBENIX_DataTable)this["Compatibility"]; } }

		/// <summary>
		/// Starts a new project from the empty template, with a new project ID and revision 1.
		/// </summary>
		public void New()
		{
			MIBENIXFactory.Load(this, MIBENIXRegistryInfo.GetInitNPJDBPath());
			NewMIBENIX();
		}

		/// <summary>
		/// Reads the project file.
		/// </summary>
		public void Open(string file_path)
		{
			MIBENIXFactory.Load(this, file_path);
			m_OpenFilePath = file_path;
		}

		public string OpenFilePath()
		{
			return m_OpenFilePath;
		}

		public string OpenFileName()
		{
			return Path.GetFileName(m_OpenFilePath);
		}

		/// <summary>
		/// Writes the project to its file; returns a MIBENIXFactory.SAVE_RTN.
		/// </summary>
		public int Save()
		{
			return SaveAs(m_OpenFilePath);
		}

		/// <summary>
		/// Writes the project to the file, which becomes the project's file; returns a
		/// MIBENIXFactory.SAVE_RTN.
		/// </summary>
		public int SaveAs(string file_path)
		{
			MIBENIXFactory.SAVE_RTN rtn = MIBENIXFactory.Write(this, file_path);
			m_OpenFilePath = file_path;
			SaveOp();
			return (int)rtn;
		}
	}
}
