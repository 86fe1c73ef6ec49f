namespace APSTCommon.Class
{
	/// <summary>
	/// Node types (NodeProperty.NodeType): 1 is a GP (display) node, GPROSD a PLC node that runs
	/// the project, EX a node outside the network project's transfers. NODETYPE_FP (the first,
	/// 1) to EX is the range VeldaLor's ParameterTable accepts.
	/// </summary>
	public enum NodeTypeNumber
	{
		NODETYPE_FP = 1,
		GPROSD = 2,
		EX = 3,
	}

	/// <summary>
	/// Device models (NodeProperty.NodeTypeEx), as a device reports itself.
	/// </summary>
	public enum NodeTypeNumberEx
	{
		FP_HMI3 = 1,
		FP7CPU = 2,
		FP0R = 3,
		FP7CPUEXHS = 4,
	}

	public class NodeTypeExUtl
	{
		/// <summary>
		/// The regular model number of a model's variants. The models known here have no
		/// variants, so each is its own regular number.
		/// </summary>
		public static NodeTypeNumberEx RegularNodeTypeNumberEx(NodeTypeNumberEx node_type_ex)
		{
			return node_type_ex;
		}
	}
}
