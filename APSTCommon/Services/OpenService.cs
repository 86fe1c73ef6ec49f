using System.Collections;
using APSTCommon.Interface;

namespace APSTCommon.Services
{
	/// <summary>
	/// Tells the registered parts of the studio before and after a project is opened.
	/// </summary>
	public class OpenService
	{
		private static ArrayList m_Items = new ArrayList();

		public static void RegistServiceItem(OpenServiceItemInterface item)
		{
			m_Items.Add(item);
		}

		/// <summary>
		/// Asks every part; false when one of them cannot let the project go.
		/// </summary>
		public static bool PrePareOpen()
		{
			bool ready = true;
			foreach (OpenServiceItemInterface item in m_Items)
			{
				ready &= item.PrePareOpen();
			}
			return ready;
		}

		public static void Opened()
		{
			foreach (OpenServiceItemInterface item in m_Items)
			{
				item.Opened();
			}
		}
	}
}
