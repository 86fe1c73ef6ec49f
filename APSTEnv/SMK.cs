namespace APSTEnv
{
	/// <summary>
	/// String-table keys.
	/// </summary>
	public class SMK
	{
		public static readonly KeyString NPJDB_Compatibility_DFV_CA_OLD_UNSUPPORT_PART_OF_FUNC = new KeyString("NPJDB.Compatibility.DFV.CA.OLD.UNSUPPORT.PART.OF.FUNC");
		public static readonly KeyString NPJDB_Compatibility_DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC = new KeyString("NPJDB.Compatibility.DFV.CA.NEW.UNSUPPORT.PART.OF.FUNC");
		public static readonly KeyString NPJDB_Compatibility_DFV_CA_OLD_UNSUPPORT = new KeyString("NPJDB.Compatibility.DFV.CA.OLD.UNSUPPORT");
		public static readonly KeyString NPJDB_Compatibility_DFV_CA_NEW_UNSUPPORT = new KeyString("NPJDB.Compatibility.DFV.CA.NEW.UNSUPPORT");
		public static readonly KeyString NPJDB_Compatibility_DFV_CA_SPECIAL_SUPPORT = new KeyString("NPJDB.Compatibility.DFV.CA.SPECIAL.SUPPORT");
	}
}
