using System.Collections;
using System.Windows.Forms;

namespace APSTCommon.Class
{
	/// <summary>
	/// The screen data linked to the project's nodes (APSTManager.PRW), by NodeID.
	/// </summary>
	public class ScreenDataRelations
	{
		private Hashtable m_Relations = new Hashtable();

		public void Add(int node_id, string screen_data, Form owner)
		{
			m_Relations[node_id] = screen_data;
		}

	}
}
