namespace APSTCommon.Class
{
	// The column numbers of the project tables (the order of the project template), by name.

	public enum RelationDocumentColumn
	{
		DocFolder = 2,
		DocFile = 3,
	}

	public enum MibenixLogColumn
	{
		VerMIBENIX = 2,
		Commnet = 4,
		Company = 5,
		Charged = 6,
	}

	public enum NodePropertyColumn
	{
		NodeID = 0,
		NodeType = 1,
		My = 3,
		NetworkNumber = 5,
		NodeAddress = 6,
	}

	public enum SymbolColumn
	{
		SymbolID = 0,
		SymbolSheetID = 1,
		DataType = 2,
		Line = 3,
		Symbol_Type = 5,
		Symbol_Seqential = 6,
	}

	public enum ConnectDriverColumn
	{
		NodeID = 0,
		ConnectDriverNumber = 1,
	}

	public enum ConnectPLCColumn
	{
		NodeID = 1,
		ConnectDriverNumber = 2,
		PLCNumber = 3,
	}

	public enum SymbolSheetColumn
	{
		SymbolSheetID = 0,
		NetworkNumber = 3,
		NodeAddress = 4,
	}

	public enum DeviceCasheColumn
	{
		CasheNumber = 0,
	}

	public enum DeviceCasheRecordColumn
	{
		CasheNumber = 1,
		CasheRecordNumber = 2,
	}

	public enum ActionListColumn
	{
		ActionNumber = 1,
	}

	/// <summary>
	/// Node types (NodeProperty.NodeType) that the communication settings refer to.
	/// </summary>
	public enum NodeTypes : byte
	{
		SELECTOR = 4,
	}

	/// <summary>
	/// Data types of a symbol line (Symbol.DataType); the spacer marks come after all data types.
	/// </summary>
	public enum DataTypes : byte
	{
		NONE = 0,
		SPACER = 0xFE,
		DESPACER = 0xFF,
	}
}
