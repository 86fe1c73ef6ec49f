using System.Data;

namespace APSTCommon.Class
{
	/// <summary>
	/// One entry of the project's save history (MibenixLog), the last one being the latest save.
	/// </summary>
	public class T_MibenixLog : TableRow
	{
		protected override DataTable Table
		{
			get { return TableManager.MIBENIXTables.MibenixLog; }
		}

		public int ReconizeID
		{
			get { return GetInt("ReconizeID"); }
			set { Set("ReconizeID", value); }
		}

		public string VerMIBENIX
		{
			get { return GetString("VerMIBENIX"); }
			set { Set("VerMIBENIX", value); }
		}

		public int MIBENIXBuildNumber
		{
			get { return GetInt("MIBENIXBuildNumber"); }
			set { Set("MIBENIXBuildNumber", value); }
		}

		public string Commnet
		{
			get { return GetString("Commnet"); }
			set { Set("Commnet", value); }
		}

		public string Company
		{
			get { return GetString("Company"); }
			set { Set("Company", value); }
		}

		public string Charged
		{
			get { return GetString("Charged"); }
			set { Set("Charged", value); }
		}

		public string LogDate
		{
			get { return GetString("LogDate"); }
			set { Set("LogDate", value); }
		}

		public string FileName
		{
			get { return GetString("FileName"); }
			set { Set("FileName", value); }
		}

		public string FileFolder
		{
			get { return GetString("FileFolder"); }
			set { Set("FileFolder", value); }
		}

		/// <summary>
		/// The highest ReconizeID in the history, 0 when it is empty.
		/// </summary>
		public static int GetMaxReconizeID()
		{
			int max = 0;
			T_MibenixLog log = new T_MibenixLog();
			foreach (DataRow row in log.Table.Rows)
			{
				log.Row = row;
				if (log.ReconizeID > max)
				{
					max = log.ReconizeID;
				}
			}
			return max;
		}

		/// <summary>
		/// The version of the latest save, "" when there is none.
		/// </summary>
		public static string GetLastVerMIBENIX()
		{
			T_MibenixLog log = Last();
			return (log == null) ? "" : log.VerMIBENIX;
		}

		/// <summary>
		/// The build number of the latest save, 0 when there is none.
		/// </summary>
		public static int GetLastMibenixBuildNumber()
		{
			T_MibenixLog log = Last();
			return (log == null) ? 0 : log.MIBENIXBuildNumber;
		}

		private static T_MibenixLog Last()
		{
			T_MibenixLog log = new T_MibenixLog();
			if (log.Table.Rows.Count == 0)
			{
				return null;
			}
			log.Row = log.Table.Rows[log.Table.Rows.Count - 1];
			return log;
		}
	}
}
