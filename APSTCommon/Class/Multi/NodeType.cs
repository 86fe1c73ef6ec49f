namespace APSTCommon.Class.Multi
{
	/// <summary>
	/// Node types (NodeProperty.NodeType) by their part in the network: a logical node keeps its
	/// system area in a PLC it connects to (see NodeTypeNumber for the others).
	/// </summary>
	public enum NodeType : short
	{
		LOGICAL = 1,
	}
}
