using System.Resources;
using APSTEnv;

namespace APSTCommon.Class
{
	/// <summary>
	/// The studio's string table (StringManager.resx): the texts of the screens and messages by key.
	/// </summary>
	public class StringManager
	{
		private static ResourceManager m_Table = new ResourceManager(typeof(StringManager));

		public static string GetString(KeyString key_string)
		{
			return GetString(key_string.key);
		}

		/// <summary>
		/// The text of the key with its {0}, {1} ... filled by the arguments.
		/// </summary>
		public static string GetString(KeyString key_string, params object[] args)
		{
			return string.Format(GetString(key_string.key), args);
		}

		/// <summary>
		/// The text of the key; a key the table lacks is returned as it is.
		/// </summary>
		public static string GetString(string key)
		{
			string text = m_Table.GetString(key);
			return (text == null) ? key : text;
		}
	}
}
