namespace APSTCommon.Class
{
	/// <summary>
	/// An action as the action list gives it.
	/// </summary>
	public partial class T_ActionList
	{
		public string[] GetExportTitle()
		{
			return new string[] { "ActionNumber", "ActionName" };
		}

		public string[] GetExportTitleColumnWidth()
		{
			return new string[] { "12", "30" };
		}

		public object[] GetExportValue()
		{
			return new object[] { ActionNo, GetString("ActionName") };
		}
	}

	/// <summary>
	/// The format version of the project (Major.Minor.Provisional).
	/// </summary>
	public partial class T_VersionInfo
	{
		public byte Major
		{
			get { return (byte)GetInt("Major"); }
		}

		public byte Minor
		{
			get { return (byte)GetInt("Minor"); }
		}
	}

	public partial class T_ProjectCommon
	{
		public uint ProjectID
		{
			get { return System.Convert.ToUInt32(Row["ProjectID"]); }
		}
	}
}
