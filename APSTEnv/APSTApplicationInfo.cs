using System;
using System.IO;

namespace APSTEnv
{
	/// <summary>
	/// Facts about the installed program.
	/// </summary>
	public class APSTApplicationInfo
	{
		/// <summary>
		/// The program's folder (without a trailing separator), where its data files lie.
		/// </summary>
		public static string GetStartUpPath()
		{
			return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
		}
	}
}
