/*
 * Holds the message-box keys as static read-only KeyStringWithArg fields, each made once when the
 * class is first used and then handed, as caption or text, to MessageManager calls such as
 * ActionMain2.AskName's. The string table is searched with the quoted key text, not the field
 * name, so a field can be renamed freely while its quoted text has to stay exactly as written to
 * keep finding its entry.
 */
namespace APSTEnv
{
	/// <summary>
	/// Message keys: the captions and texts of the message boxes.
	/// </summary>
	public class MMK
	{
		// The dialog component (VeldaLor) and the studio's station and trigger edits.
		public static readonly KeyStringWithArg INPUT_VALUE_CHECK = new KeyStringWithArg("INPUT.VALUE.CHECK");
		public static readonly KeyStringWithArg TEXTVALUE_ERROR = new KeyStringWithArg("TEXTVALUE.ERROR");
		/// <summary>
		/// ActionMain2.AskName shows this text under the INPUT_VALUE_CHECK caption when the trimmed
		/// name typed is empty, passing no argument, and then asks again.
		/// </summary>
		public static readonly KeyStringWithArg TRIGGER_NAME_EMPTY = new KeyStringWithArg("TRIGGER.NAME.EMPTY");
		/// <summary>
		/// Shown by AskName under the same caption when another, non-deleted trigger already has
		/// the name; the rejected name is its one format argument, e.g. typing "T1" while a trigger
		/// "T1" exists passes "T1".
		/// </summary>
		public static readonly KeyStringWithArg TRIGGER_NAME_USED = new KeyStringWithArg("TRIGGER.NAME.USED");
		/// <summary>
		/// The NPJDB keys are the member names unchanged, since those names hold no '_' to turn
		/// into '.'; NPJDBFILE_COPY_ERROR_PATH_TOO_LONG below is the one among them in the dotted
		/// form.
		/// </summary>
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
		/// <summary>
		/// NPJV4ConvertErrorException and the two MIBENIX undo and redo keys follow the same
		/// undotted pattern.
		/// </summary>
		public static readonly KeyStringWithArg NPJV4ConvertErrorException = new KeyStringWithArg("NPJV4ConvertErrorException");
		public static readonly KeyStringWithArg MIBENIXRedoException = new KeyStringWithArg("MIBENIXRedoException");
		public static readonly KeyStringWithArg MIBENIXUndoException = new KeyStringWithArg("MIBENIXUndoException");
			public static readonly KeyStringWithArg APPLICATION_CANNOT_EXECUTE = new KeyStringWithArg("APPLICATION.CANNOT.EXECUTE");
		public static readonly KeyStringWithArg BAK_FILE_CAN_NOT_SAVING = new KeyStringWithArg("BAK.FILE.CAN.NOT.SAVING");
		/// <summary>
		/// Key texts are matched letter for letter, so any change to the quoted spelling points the
		/// field at a different entry.
		/// </summary>
		public static readonly KeyStringWithArg CALLEVO_TRNSFERMAIN_CONNECTION_ERROR_INTERUPTED_CONTIUE_QUESTION = new KeyStringWithArg("CALLEVO.TRNSFERMAIN.CONNECTION.ERROR.INTERUPTED.CONTIUE.QUESTION");
		/// <summary>
		/// A key of its own, ending in .LAST, looked up separately from the one above.
		/// </summary>
		public static readonly KeyStringWithArg CALLEVO_TRNSFERMAIN_CONNECTION_ERROR_INTERUPTED_CONTIUE_QUESTION_LAST = new KeyStringWithArg("CALLEVO.TRNSFERMAIN.CONNECTION.ERROR.INTERUPTED.CONTIUE.QUESTION.LAST");
		public static readonly KeyStringWithArg COM_FILE_PATH_CHECK = new KeyStringWithArg("COM.FILE.PATH.CHECK");
		public static readonly KeyStringWithArg COM_SAVE_AS_CAPTION = new KeyStringWithArg("COM.SAVE.AS.CAPTION");
		public static readonly KeyStringWithArg CONFIRM_NODE_STATE_NOT_SELECTED_NODE = new KeyStringWithArg("CONFIRM.NODE.STATE.NOT.SELECTED.NODE");
		public static readonly KeyStringWithArg DEL_NETWORKPROJECT_NOT_SELECTED_NODE = new KeyStringWithArg("DEL.NETWORKPROJECT.NOT.SELECTED.NODE");
		public static readonly KeyStringWithArg FILE_BACKUP_ERROR = new KeyStringWithArg("FILE.BACKUP.ERROR");
		public static readonly KeyStringWithArg FILE_NOT_EXIST = new KeyStringWithArg("FILE.NOT.EXIST");
		public static readonly KeyStringWithArg FILE_OPEN_ERROR = new KeyStringWithArg("FILE.OPEN.ERROR");
		public static readonly KeyStringWithArg LOADING_BEFORE_IT_EXECUTES = new KeyStringWithArg("LOADING.BEFORE.IT.EXECUTES");
		public static readonly KeyStringWithArg MIBENIX_SAVE_ERROR = new KeyStringWithArg("MIBENIX.SAVE.ERROR");
		/// <summary>
		/// The model name is part of the key, so the two models are two separate entries.
		/// </summary>
		public static readonly KeyStringWithArg NODE_TYPE_ERROR_GP2000 = new KeyStringWithArg("NODE.TYPE.ERROR.GP2000");
		public static readonly KeyStringWithArg NODE_TYPE_ERROR_GP3000 = new KeyStringWithArg("NODE.TYPE.ERROR.GP3000");
		public static readonly KeyStringWithArg NOW_PASSWORD_ERROR = new KeyStringWithArg("NOW.PASSWORD.ERROR");
		public static readonly KeyStringWithArg PASSWORD_CHANGE = new KeyStringWithArg("PASSWORD.CHANGE");
		public static readonly KeyStringWithArg PASSWORD_SURE = new KeyStringWithArg("PASSWORD.SURE");
		public static readonly KeyStringWithArg PASSWORD_SURE_ERROR = new KeyStringWithArg("PASSWORD.SURE.ERROR");
		public static readonly KeyStringWithArg PROSREVER_NOT_RUNNING_MESSAGE = new KeyStringWithArg("PROSREVER.NOT.RUNNING.MESSAGE");
		/// <summary>
		/// A one-word key; with no '_' in the name, the key text equals it.
		/// </summary>
		public static readonly KeyStringWithArg PROSTUDIO = new KeyStringWithArg("PROSTUDIO");
		public static readonly KeyStringWithArg SAVING_BOFORE_IT_EXECUTES = new KeyStringWithArg("SAVING.BOFORE.IT.EXECUTES");
		public static readonly KeyStringWithArg SHOW_MIBENIX_FILE_NOT_SAVING_BECAUSEOF_RELOADING_TO_PROSERVER = new KeyStringWithArg("SHOW.MIBENIX.FILE.NOT.SAVING.BECAUSEOF.RELOADING.TO.PROSERVER");
		public static readonly KeyStringWithArg STARTING_BEFORE_IT_EXECUTES = new KeyStringWithArg("STARTING.BEFORE.IT.EXECUTES");
		public static readonly KeyStringWithArg TRANSFER_MIBENIX_NOT_SELECTED_NODE = new KeyStringWithArg("TRANSFER.MIBENIX.NOT.SELECTED.NODE");
		// Print, export and import of the project lists (APSTPrint).
		public static readonly KeyStringWithArg APSTPRINT_PRINTMANAGER_NOT_INSTALL_PRINTER = new KeyStringWithArg("APSTPRINT.PRINTMANAGER.NOT.INSTALL.PRINTER");
		/// <summary>
		/// These print keys are looked up like the rest: by the quoted text, with '_' turned into
		/// '.' wherever the name has one.
		/// </summary>
		public static readonly KeyStringWithArg DEVICE_STRING_ERROR = new KeyStringWithArg("DEVICE.STRING.ERROR");
		/// <summary>
		/// EXPORT and IMPORT are one-word keys, equal to their member names.
		/// </summary>
		public static readonly KeyStringWithArg EXPORT = new KeyStringWithArg("EXPORT");
		public static readonly KeyStringWithArg FILE_WRITE_ERROR = new KeyStringWithArg("FILE.WRITE.ERROR");
		public static readonly KeyStringWithArg IMPORT = new KeyStringWithArg("IMPORT");
		public static readonly KeyStringWithArg IMPORT_ERROR = new KeyStringWithArg("IMPORT.ERROR");
		public static readonly KeyStringWithArg PRINT_OUT = new KeyStringWithArg("PRINT.OUT");
	}
}
