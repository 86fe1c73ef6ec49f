namespace CALLEVO
{
	using System;
	using System.IO;
	using System.Windows.Forms;
	using APSTCommon.Class;
	using APSTCommon.Controls;
	using APSTCommon.Services;
	using APSTEnv;
	using APSTTools.Action;
	using APSTTools.Interfaces;
	using APSTTools.Station;
	using CALLEVO.AdvanceMenu;
	using CALLEVO.Save;
	using CALLEVO.Start;
	using CALLEVO.Status;
	using CALLEVO.Transfer;
	using MIBENIXDb.Exceptions;

	/// <summary>
	/// The studio's main window: the step bar at the top and, under it, the panel of the chosen
	/// step. The panels sit directly on this form, which they reach as their Parent. The station and
	/// action editors, which have no step here, are kept for the dialog component (IVeldaLorFrom).
	/// </summary>
	public class MainForm : Form, IVeldaLorFrom
	{
		private AdvanceMenuControl ucAdvanceMenu;
		private StartMenu ucStartMenu;
		private SaveMain ucSaveMain;
		private TransferMain ucTransferMain;
		private StatusMain ucStatusMain;
		private StationMain ucStationMain;
		private ActionMain2 ucActionMain;

		/// <summary>
		/// Starts the studio with the project file named on the command line, or a new project.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.Run(new MainForm(args.Length > 0 ? args[0] : ""));
		}

		/// <summary>
		/// Opens the project file ("" = a new project), then builds the panels on it and tells
		/// them the project is open.
		/// </summary>
		public MainForm(string file_path)
		{
			OpenProject(file_path);
			theApp.MainForm = this;

			InitializeComponent();

			if (OpenService.PrePareOpen())
			{
				OpenService.Opened();
			}
			ucSaveMain.Reset();
			ucStartMenu.Reset();

			// The step bar starts on START with its button checked already, so setting it raises
			// no change: the START panel is shown here.
			ucAdvanceMenu.ActiveMenu = ADVANCENUMBER.START;
			ShowStep(ADVANCENUMBER.START);
			TitleOpenFileNameUpdate();
		}

		private void InitializeComponent()
		{
			ucAdvanceMenu = new AdvanceMenuControl();
			ucStartMenu = new StartMenu();
			ucSaveMain = new SaveMain();
			ucTransferMain = new TransferMain();
			ucStatusMain = new StatusMain();
			ucStationMain = new StationMain();
			ucActionMain = new ActionMain2();
			// Not on the form: their window handles are made so that calls can be invoked on them.
			foreach (Control editor in new Control[] { ucStationMain, ucActionMain })
			{
				editor.Visible = false;
				editor.Handle.ToInt32();
			}

			SuspendLayout();
			foreach (Control panel in new Control[] { ucStartMenu, ucSaveMain, ucTransferMain, ucStatusMain })
			{
				panel.Dock = DockStyle.Fill;
				panel.Visible = false;
				Controls.Add(panel);
			}
			ucAdvanceMenu.Dock = DockStyle.Top;
			Controls.Add(ucAdvanceMenu);

			ucAdvanceMenu.SelectedIndexChanged += new EventHandler(ucAdvanceMenu_SelectedIndexChanged);
			ucAdvanceMenu.BeforeChange += new BeforeChangeEventHandler(ucAdvanceMenu_BeforeChange);
			ucStartMenu.WizardExecute += new EventHandler(ProjectDataChanged);
			ucSaveMain.SymbolResetRequest += new EventHandler(ProjectDataChanged);
			ucSaveMain.ReloadRequest += new EventHandler(ucSaveMain_ReloadRequest);

			ClientSize = new System.Drawing.Size(876, 600);
			StartPosition = FormStartPosition.CenterScreen;
			ResumeLayout(false);
		}

		/// <summary>
		/// Saves the project as the SAVE panel does (Save As when NewFile); false when it was not
		/// saved.
		/// </summary>
		public bool Save(bool NewFile, bool IsHistoryDialogShow)
		{
			return ucSaveMain.Save(NewFile, IsHistoryDialogShow);
		}

		public StationMain GetStationMain()
		{
			return ucStationMain;
		}

		public ActionMain2 GetActionMain()
		{
			return ucActionMain;
		}

		/// <summary>
		/// Shows the open project's file name in the title.
		/// </summary>
		public void TitleOpenFileNameUpdate()
		{
			string file_name = Path.GetFileName(APSTManager.MibenixFile);
			Text = StringManager.GetString(MMK.PROSTUDIO) + (file_name == "" ? "" : " - " + file_name);
		}

		private static void OpenProject(string file_path)
		{
			if (file_path != "")
			{
				try
				{
					TableManager.Open(Path.GetFullPath(file_path));
					return;
				}
				catch (NPJDBException e)
				{
					MessageManager.ErrorMessageNPJDB(MMK.PROSTUDIO, MMK.FILE_OPEN_ERROR, e, file_path);
				}
			}
			TableManager.New();
		}

		private void ShowStep(ADVANCENUMBER step)
		{
			ucStartMenu.Visible = (step == ADVANCENUMBER.START);
			ucSaveMain.Visible = (step == ADVANCENUMBER.SAVE);
			ucTransferMain.Visible = (step == ADVANCENUMBER.FORWORD);
			ucStatusMain.Visible = (step == ADVANCENUMBER.STATUS);
		}

		private void ucAdvanceMenu_SelectedIndexChanged(object sender, EventArgs e)
		{
			ShowStep(ucAdvanceMenu.ActiveMenu);
		}

		/// <summary>
		/// The step is left only once the panel's edit in progress has been taken.
		/// </summary>
		private void ucAdvanceMenu_BeforeChange(object sender, BeforeChangeEventArgs e)
		{
			e.Cancel = !Validate();
		}

		/// <summary>
		/// A wizard or the save's symbol renumbering changed the project: the panels showing its
		/// data read it again.
		/// </summary>
		private void ProjectDataChanged(object sender, EventArgs e)
		{
			ucStartMenu.Reset();
			ucTransferMain.Reset();
		}

		private void ucSaveMain_ReloadRequest(object sender, EventArgs e)
		{
			ucStatusMain.ReloadNPX();
		}
	}
}
