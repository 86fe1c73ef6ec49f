using APSTEnv;

namespace MIBENIXDb
{
	/// <summary>
	/// The tables of a network project, by file format version.
	/// </summary>
	public class MIBENIXTablesFactory
	{
		/// <summary>
		/// The table names of the given version. Each one names a field "m_" + name of MIBENIX_API.
		/// </summary>
		public static string[] GetMIBENIXTablesName(NPXVersion.Number version)
		{
			return new string[] {
				"NodeProperty", "ConnectDriver", "ConnectPLC", "SymbolSheet", "Symbol",
				"DeviceCashe", "DeviceCasheRecord", "OrderList", "Trigger", "CommandList",
				"ActionList", "ProjectCommon", "ProjectCommonComunication", "GlobalDefinition",
				"MibenixLog", "RelationDocument", "VersionInfo", "UsedIDTable", "Compatibility" };
		}
	}
}
