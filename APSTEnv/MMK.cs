namespace APSTEnv
{
	/// <summary>
	/// Message keys: the captions and texts of the message boxes.
	/// </summary>
	public class MMK
	{
		public static readonly KeyStringWithArg NPJDBException = new KeyStringWithArg("NPJDBException");
		public static readonly KeyStringWithArg NPJDBAccessDeniedException = new KeyStringWithArg("NPJDBAccessDeniedException");
		public static readonly KeyStringWithArg NPJDBDiskFullException = new KeyStringWithArg("NPJDBDiskFullException");
		public static readonly KeyStringWithArg NPJDBDiskNotReadyException = new KeyStringWithArg("NPJDBDiskNotReadyException");
		public static readonly KeyStringWithArg NPJDBFileNotFoundException = new KeyStringWithArg("NPJDBFileNotFoundException");
		public static readonly KeyStringWithArg NPJDBFILE_COPY_ERROR_PATH_TOO_LONG = new KeyStringWithArg("NPJDBFILE.COPY.ERROR.PATH.TOO.LONG");
		public static readonly KeyStringWithArg NPJDBInvalidDataException = new KeyStringWithArg("NPJDBInvalidDataException");
		public static readonly KeyStringWithArg NPJDBInvalidFilePathException = new KeyStringWithArg("NPJDBInvalidFilePathException");
		public static readonly KeyStringWithArg NPJDBInvalidTableException = new KeyStringWithArg("NPJDBInvalidTableException");
		public static readonly KeyStringWithArg NPJDBOperationException = new KeyStringWithArg("NPJDBOperationException");
		public static readonly KeyStringWithArg NPJDBShareDBException = new KeyStringWithArg("NPJDBShareDBException");
		public static readonly KeyStringWithArg NPJDBSourceFileNameException = new KeyStringWithArg("NPJDBSourceFileNameException");
		public static readonly KeyStringWithArg NPJDBWriteProtectException = new KeyStringWithArg("NPJDBWriteProtectException");
		public static readonly KeyStringWithArg NPJV4ConvertErrorException = new KeyStringWithArg("NPJV4ConvertErrorException");
		public static readonly KeyStringWithArg MIBENIXRedoException = new KeyStringWithArg("MIBENIXRedoException");
		public static readonly KeyStringWithArg MIBENIXUndoException = new KeyStringWithArg("MIBENIXUndoException");
	}
}
