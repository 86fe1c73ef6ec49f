using System.Text;

namespace APSTCommon.Class
{
	/// <summary>
	/// The encoding of the project's CSV files (export, import, print): the system's.
	/// </summary>
	public class EncodeManager
	{
		public static Encoding GetEncoding()
		{
			return Encoding.Default;
		}
	}
}
