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
	}

	public enum SymbolColumn
	{
		SymbolID = 0,
		DataType = 2,
		Line = 3,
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
