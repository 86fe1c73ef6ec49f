using System.Collections;
using APSTCommon.Interface;

namespace APSTCommon.Services
{
	/// <summary>
	/// Tells the registered parts of the studio before and after the project is saved.
	/// </summary>
	public class SaveService
	{
		private static ArrayList m_Items = new ArrayList();

		public static void RegistServiceItem(SaveServiceItemInterface item)
		{
			m_Items.Add(item);
		}

		/// <summary>
		/// Asks every part; false when one of them cannot be saved now.
		/// </summary>
		public static bool PrePareSaveServices()
		{
			bool ready = true;
			foreach (SaveServiceItemInterface item in m_Items)
			{
				ready &= item.PrePareSave();
			}
			return ready;
		}

		public static void SavedServices()
		{
			foreach (SaveServiceItemInterface item in m_Items)
			{
				item.Saved();
			}
		}
	}
}
