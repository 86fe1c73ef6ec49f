/*
 * Wraps a ResourceManager for one named resource set and adds overloads that format the looked-up
 * string with one, two, three or any number of arguments.
 */
using System;
using System.Reflection;
using System.Resources;

namespace VeldaLor.Util
{
	public class StringManagerBase
	{
		private ResourceManager rm;

		/// <summary>
		/// Scope must be the full manifest name of the resources, as in
		/// "VeldaLorBase.DefaultResource.DefaultResource".
		/// </summary>
		public StringManagerBase(Type myType, string Scope)
		{
			// Resources are looked up in the assembly that defines myType, not the caller's. For a
			// key with no entry, rm.GetString returns null, and the formatting overloads then
			// throw ArgumentNullException from String.Format.
			Assembly assembly = Assembly.GetAssembly(myType);
			rm = new ResourceManager(Scope,assembly);
		}

		public String GetString(String keyword)
		{
			return rm.GetString(keyword);
		}

		public String GetString(String keyword, Object args0)
		{
			string format = rm.GetString(keyword);
			return String.Format( format, args0);
		}

		public String GetString(String keyword, Object args0, Object args1)
		{
			return String.Format(rm.GetString(keyword), args0, args1);
		}

		public String GetString(String keyword, Object args0, Object args1, Object args2)
		{
			string format = rm.GetString(keyword);
			return String.Format(format, args0, args1, args2);
		}

		public String GetString(String keyword, params Object[] args)
		{
			string format = rm.GetString(keyword);
			return String.Format(format, args);
		}
	}
}
