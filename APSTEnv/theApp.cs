using System.Windows.Forms;

namespace APSTEnv
{
	/// <summary>
	/// The running application: its main window, and blocking user operation while a long job runs.
	/// </summary>
	public class theApp
	{
		private static Form m_MainForm = null;

		public static Form MainForm
		{
			get { return m_MainForm; }
			set { m_MainForm = value; }
		}

		public static void Disable()
		{
			if (m_MainForm != null)
			{
				m_MainForm.Enabled = false;
			}
		}

		public static void Enable()
		{
			if (m_MainForm != null)
			{
				m_MainForm.Enabled = true;
			}
		}
	}
}
