using System.Data;

namespace APSTCommon.Class
{
	/// <summary>
	/// The project's version row: its title and state flags.
	/// </summary>
	public partial class T_VersionInfo : TableRow
	{
		protected override DataTable Table
		{
			get { return TableManager.MIBENIXTables.VersionInfo; }
		}

		public string Title
		{
			get { return GetString("Title"); }
			set { Set("Title", value); }
		}

		/// <summary>
		/// State flags of the project file (bit 7: made by an unlicensed copy).
		/// </summary>
		public byte Provisional
		{
			get { return (byte)GetInt("Provisional"); }
			set { Set("Provisional", value); }
		}
	}
}
