using System.ComponentModel;

namespace APSTCommon.Class
{
	/// <summary>
	/// The studio's state: the open project file, whether it has unsaved changes, the edition, and
	/// the check of the save dialog.
	/// </summary>
	public class APSTManager
	{
		private static bool m_IsChanged = false;
		private static bool m_IsExperience = false;
		private static bool m_IsTimeup = true;
		private static bool m_Flag = false;

		/// <summary>
		/// The screen data linked to the nodes.
		/// </summary>
		public static readonly ScreenDataRelations PRW = new ScreenDataRelations();

		/// <summary>
		/// The open project's file ("" until a new project is first saved).
		/// </summary>
		public static string MibenixFile
		{
			get { return TableManager.IsInitialized ? TableManager.MIBENIXTables.OpenFilePath() : ""; }
		}

		/// <summary>
		/// Whether the project holds changes not saved yet: set by the panels, and by any
		/// recorded edit of the project.
		/// </summary>
		public static bool IsChanged
		{
			get { return m_IsChanged || (TableManager.IsInitialized && TableManager.MIBENIXTables.IsEdit()); }
			set { m_IsChanged = value; }
		}

		/// <summary>
		/// Whether this copy is licensed. The licence code is not in this program and nothing
		/// here grants a licence, so it stays false.
		/// </summary>
		public static bool IsExperience
		{
			get { return m_IsExperience; }
			set { m_IsExperience = value; }
		}

		/// <summary>
		/// Whether the trial period is over. No trial period is held here, so it stays true.
		/// </summary>
		public static bool IsTimeup
		{
			get { return m_IsTimeup; }
			set { m_IsTimeup = value; }
		}

		/// <summary>
		/// Whether the last save dialog was closed with a file chosen.
		/// </summary>
		public static bool Flag
		{
			get { return m_Flag; }
			set { m_Flag = value; }
		}

		/// <summary>
		/// The save dialog's FileOk: a file was chosen.
		/// </summary>
		public static void SaveFileDialogOK_Click(object sender, CancelEventArgs e)
		{
			m_Flag = !e.Cancel;
		}
	}
}
