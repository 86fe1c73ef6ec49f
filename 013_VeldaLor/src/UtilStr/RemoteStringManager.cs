/*
 * Looks up localized strings by key from one shared resource manager, which the static constructor
 * creates once, and fills any placeholders with string.Format.
 */
using System.Resources;

namespace VeldaLor.UtilStr
{
	/// <summary>
	/// Summary description for RemoteStringManager.
	/// </summary>
	public class RemoteStringManager
	{
		private static Util.StringManagerBase  smb;

		static RemoteStringManager()
		{
			smb = new Util.StringManagerBase(typeof(RemoteStringManager),"VeldaLor.DefaultResource.DefaultResource");
		}

		public static string GetString(string keyword)
		{
			return smb.GetString(keyword);
		}

		public static string GetString(string keyword, object args0)
		{
			// The resource text is the format string, so a key whose text contains {0} gets args0
			// inserted there; a placeholder index beyond the supplied arguments throws
			// FormatException.
			return string.Format(smb.GetString(keyword), args0);
		}

		public static string GetString(string keyword, object args0, object args1)
		{
			return string.Format(smb.GetString(keyword), args0, args1);
		}

		public static string GetString(string keyword, object args0, object args1, object args2)
		{
			return string.Format(smb.GetString(keyword), args0, args1, args2);
		}

		public static string GetString(string keyword, params object[] args)
		{
			return string.Format(smb.GetString(keyword), args);
		}

	}
}
