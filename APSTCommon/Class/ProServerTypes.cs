namespace APSTCommon.Class
{
	// What the device server and the devices report about a transfer, an erase or a check.

	/// <summary>
	/// A node's state as the transfer panel shows it.
	/// </summary>
	public enum Node_StateOrFileName
	{
		UnConfirm,
		Interrupted,
		InvalidNodeType,
		Aborted,
		NotMibenixLoaded,
		MibenixLoaded,
	}

	/// <summary>
	/// How a transfer or an erase to one node ended.
	/// </summary>
	public enum PROTRANSFERENDTYPE
	{
		PRO_TRANSFERTYPE_END,
		PRO_TRANSFERTYPE_ABORT,
	}

	/// <summary>
	/// The result of comparing the PLCs wired to a node with the project's.
	/// </summary>
	public enum EPLCCheckResult
	{
		EPLC_CHECK_RESULT_OK_NOT_CALLED,
		EPLC_CHECK_RESULT_OK_0,
		EPLC_CHECK_RESULT_OK_1,
		EPLC_CHECK_RESULT_WARNING_0,
		EPLC_CHECK_RESULT_ERR_0,
		EPLC_CHECK_RESULT_ERR_1,
		EPLC_CHECK_RESULT_ERR_2,
		EPLC_CHECK_RESULT_ERR_3,
		EPLC_CHECK_RESULT_ERR_4,
		EPLC_CHECK_RESULT_ERR_5,
		UNKNOWN,
		DISCONNECT,
	}

	/// <summary>
	/// The result of a transfer or an erase for one node (UnManageDLLCaller.m_saTransfer).
	/// </summary>
	public struct TransferResult
	{
		public PROTRANSFERENDTYPE m_eTransferStatus;
		public uint m_dwResult;
		public int m_eoPLCCheckResult;
	}

	/// <summary>
	/// What a device answers about itself.
	/// </summary>
	public struct SGetNodePropertyEXW
	{
		public byte m_bNodeTypeEx;
		public uint m_dwProjectID;
	}

	/// <summary>
	/// The project a device holds (EResponse 0: it holds one, 1: wrong device, 2: none).
	/// </summary>
	public struct NPXProperty
	{
		public int EResponse;
		public string m_NPXFileName;
		public string m_staVerMIBENIX;
		public int m_dwMIBENIXBuildNumber;
		public long m_t_CompileTime;
	}

	/// <summary>
	/// The attributes of a project file as a device keeps it.
	/// </summary>
	public struct AttributeOfNPX
	{
		public int m_eAttributeOfNPX_Ver;
		public int m_eMedia;
		public int m_eProjectNo;
		public int m_eFormat;
		public string m_NPXFileName;
		public string m_staVerMIBENIX;
		public uint m_dwValidity;
	}

	/// <summary>
	/// A node to reach, with the options of the transfer or check and its result.
	/// </summary>
	public struct TransferNodeList
	{
		public int m_NodeID;
		public string m_IPAddress;
		public int m_fPassiveMode;
		public int m_fPLCCheck;
		public uint m_dwResult;
		public int m_eoPLCCheckResult;
	}

	/// <summary>
	/// A PLC connected to a node.
	/// </summary>
	public struct ShortPLCInfo
	{
		public int m_ConnectDriverNumber;
		public int m_PLCNumber;
	}
}
