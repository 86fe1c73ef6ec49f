using System.Windows.Forms;
using APSTEnv;
using MIBENIXDb.Exceptions;

namespace APSTCommon.Class
{
	/// <summary>
	/// Message boxes whose caption and text come from the string table; the arguments fill the
	/// text's {0}, {1} ...
	/// </summary>
	public class MessageManager
	{
		public static void ErrorMessage(KeyString caption, KeyString message, params object[] args)
		{
			Show(null, caption, Text(message, args), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// An error of the project file: the message, then what the exception's kind tells.
		/// </summary>
		public static void ErrorMessageNPJDB(KeyString caption, KeyString message, NPJDBException e, params object[] args)
		{
			string text = Text(message, args) + "\n\n" + StringManager.GetString(e.MessageManager_Key);
			Show(null, caption, text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
		}

		public static void WarningMessage(KeyString caption, KeyString message, params object[] args)
		{
			Show(null, caption, Text(message, args), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
		}

		public static void InformationMessage(KeyString caption, KeyString message, params object[] args)
		{
			InformationMessage(null, caption, message, args);
		}

		public static void InformationMessage(Control owner, KeyString caption, KeyString message, params object[] args)
		{
			Show(owner, caption, Text(message, args), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// True when the answer is Yes.
		/// </summary>
		public static bool YesNoMessage(KeyString caption, KeyString message, params object[] args)
		{
			return Show(null, caption, Text(message, args), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
		}

		/// <summary>
		/// As YesNoMessage, with No as the default answer.
		/// </summary>
		public static bool YesNoMessageNegative(KeyString caption, KeyString message, params object[] args)
		{
			return Show(null, caption, Text(message, args), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
		}

		public static DialogResult YesNoCancelMessage(KeyString caption, KeyString message, params object[] args)
		{
			return Show(null, caption, Text(message, args), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// An error code of the device server, with the server's text for it.
		/// </summary>
		public static void ProEasyErrorMessage(KeyString caption, int code)
		{
			ProEasyErrorMessage(null, caption, code);
		}

		public static void ProEasyErrorMessage(Control owner, KeyString caption, int code)
		{
			string text = "";
			UnManageDLLCaller.ProServerLoadErrorMessage(code, ref text);
			Show(owner, caption, string.Format("{0}\n(0x{1:X8})", text, code), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
		}

		private static string Text(KeyString message, object[] args)
		{
			string text = StringManager.GetString(message);
			return (args.Length == 0) ? text : string.Format(text, args);
		}

		private static DialogResult Show(Control owner, KeyString caption, string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton default_button)
		{
			IWin32Window window = (owner != null) ? (IWin32Window)owner : theApp.MainForm;
			return MessageBox.Show(window, text, StringManager.GetString(caption), buttons, icon, default_button);
		}
	}
}
