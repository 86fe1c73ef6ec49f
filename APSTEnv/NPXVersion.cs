namespace APSTEnv
{
	/// <summary>
	/// Compatibility of a project file with a program version; the values are the
	/// CorrespondenceAction numbers kept in the file's Compatibility table.
	/// </summary>
	public enum eCompativlitySupportValue
	{
		DFV_CA_SUPPORT = 0,
		DFV_CA_OLD_UNSUPPORT_PART_OF_FUNC = 1,
		DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC = 2,
		DFV_CA_OLD_UNSUPPORT = 3,
		DFV_CA_NEW_UNSUPPORT = 4,
		DFV_CA_SPECIAL_SUPPORT = 5,
	}

	/// <summary>
	/// The network project (NPX) file format versions.
	/// </summary>
	public class NPXVersion
	{
		public enum Number
		{
			eVer520,
			eVer530,
		}
	}

	/// <summary>
	/// The NPX format version this program writes.
	/// </summary>
	public class NPXVersionManager
	{
		public static NPXVersion.Number CurrentVersion
		{
			get { return NPXVersion.Number.eVer530; }
		}
	}
}
