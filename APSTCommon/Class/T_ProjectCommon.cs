using System.Data;

namespace APSTCommon.Class
{
	/// <summary>
	/// The project's common settings (the one row of ProjectCommon).
	/// </summary>
	public partial class T_ProjectCommon : TableRow
	{
		protected override DataTable Table
		{
			get { return TableManager.MIBENIXTables.ProjectCommon; }
		}

		/// <summary>
		/// The password asked for before saving ("" = none).
		/// </summary>
		public string MibenixSavePassword
		{
			get { return GetString("MibenixSavePassword"); }
			set { Set("MibenixSavePassword", value); }
		}

		public bool IsExistMibenixPassWord
		{
			get { return MibenixSavePassword != ""; }
		}

		/// <summary>
		/// A password can be changed only once there is one.
		/// </summary>
		public bool CanMibenixPassWordEdit
		{
			get { return IsExistMibenixPassWord; }
		}

		/// <summary>
		/// Whether the file is copied to a .bak file before it is overwritten.
		/// </summary>
		public bool BackUP
		{
			get { return GetBool("BackUP"); }
			set { Set("BackUP", value); }
		}

		/// <summary>
		/// Whether the history dialog is shown when saving.
		/// </summary>
		public bool History
		{
			get { return GetBool("History"); }
			set { Set("History", value); }
		}

		/// <summary>
		/// The project's revision: raised by the first edit after a load or save.
		/// </summary>
		public int MibenixRevisionNumber
		{
			get { return GetInt("MibenixRevisionNumber"); }
		}

		/// <summary>
		/// The build number of the project: its revision.
		/// </summary>
		public int BuildNo
		{
			get { return MibenixRevisionNumber; }
		}

		/// <summary>
		/// The port of the PC/HMI nodes' main communication.
		/// </summary>
		public int ProNetPort_PC_HMI_MAIN
		{
			get { return GetInt("ProNetPort_PC_HMI_MAIN"); }
		}
	}
}
