/*
 * Offers static GetString overloads that fetch a resource string by key from one shared
 * StringManagerBase and, when arguments are given, pass it through String.Format.
 */
using System;
using System.Resources;

namespace VeldaLor.Util
{
	/// <summary>
	/// Thin static front over one shared StringManagerBase bound to the
	/// "VeldaLorBase.DefaultResource.DefaultResource" resources in this assembly.
	/// </summary>
	public class RemoteBaseStringManager
	{
		static StringManagerBase smb=null;

		/// <summary>
		/// The static constructor runs once, before the first GetString call, so every caller
		/// shares one ResourceManager. A wrong resource name does not fail here but surfaces when a
		/// string is looked up.
		/// </summary>
		static RemoteBaseStringManager()
		{
			smb = new StringManagerBase(typeof(RemoteBaseStringManager),"VeldaLorBase.DefaultResource.DefaultResource");
		}

		public static String GetString(String keyword)
		{
			return smb.GetString(keyword);
		}

		public static String GetString(String keyword, Object args0)
		{
			return String.Format(smb.GetString(keyword), args0);
		}

		public static String GetString(String keyword, Object args0, Object args1)
		{
		string format = smb.GetString(keyword);
		return String.Format(format, args0, args1);
		}

		public static String GetString(String keyword, Object args0, Object args1, Object args2)
		{
		return String.Format(smb.GetString(keyword), args0, args1, args2);
		}

		public static String GetString(String keyword, params Object[] args)
		{
			return String.Format(smb.GetString(keyword),args);
		}


	}
}
