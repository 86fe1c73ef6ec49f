/*
 * Checks the device server controls of the status panel: start, reload and stop, and the save that
 * must come first when the project is new or edited. It also checks that the panel follows the
 * server state by itself and that the monitor windows open from its menu. Studio resets the
 * server's fields for each test. The server's state is read back through UnManageDLLCaller and the
 * panel's labels, and it is changed from outside through LibWrap. Ui.Modal answers the message
 * boxes in the order they appear.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using APSTCommon.Class;
using APSTEnv;
using CALLEVO.Status;
using Xunit;

namespace CALLEVO.Tests
{
	public class StatusTests
	{
		static StatusMain Status(Studio studio)
		{
			// Selects the STATUS step before the panel is fetched.
			studio.Panel<CALLEVO.AdvanceMenu.AdvanceMenuControl>("ucAdvanceMenu").ActiveMenu = ADVANCENUMBER.STATUS;
			return studio.Panel<StatusMain>("ucStatusMain");
		}

		/// <summary>
		/// Looks a text up by key, so the tests compare against the same string-table texts the
		/// panel shows.
		/// </summary>
		static string Text(KeyString key)
		{
			return StringManager.GetString(key);
		}

		static string State(StatusMain status)
		{
			return Ui.Get<Label>(status, "lblStatus").Text;
		}

		[Fact]
		public void StartReloadAndStopTheServer()
		{
			using (var studio = new Studio())
			{
				var status = Status(studio);
				// Before any start, the state label holds text 0 and the panel names the studio's
				// open project file.
				Assert.Equal(Text(SMK.APST_Status_StatusMain_lblStatus_Text_0), State(status));
				string file = Path.Combine(studio.Folder, "Project.npx");
				Assert.Equal(file, Ui.Get<Label>(status, "lblOpenNPXPathForStudio").Text);

				// Starting a stopped server shows only the load success. The state becomes text 2,
				// the loaded file is shown and the Start button turns into Reload.
				Assert.Equal(new[] { Text(SMK.ProServerEx_Load_Success) }, Ui.Modal(() => Ui.Click(status, "btnStart")));
				Assert.Equal(Text(SMK.APST_Status_StatusMain_lblStatus_Text_2), State(status));
				Assert.Equal(file, Ui.Get<Label>(status, "lblFile").Text);
				Assert.Equal("Reload", Ui.Get<Button>(status, "btnStart").Text);
				// A second press on the same button now reloads.
				Assert.Equal(new[] { Text(SMK.ProServerEx_ReLoad_Success) }, Ui.Modal(() => Ui.Click(status, "btnStart")));

				// Unsaved changes are saved first (behind the licence check).
				studio.Edit();
				// Yes to the save question runs the save. Studio's default licence flags refuse
				// it, so the trial error box follows.
				var boxes = Ui.Modal(() => Ui.Click(status, "btnStart"), Ui.Press("Yes"));
				Assert.Equal(new[] { "The project has unsaved changes. Save it before Reload?", Text(SMK.SaveMain_Trial_ErrorMessage) }, boxes);
				APSTManager.IsExperience = true;
				// With IsExperience set, the same Yes saves, and the last box is the reload
				// success.
				boxes = Ui.Modal(() => Ui.Click(status, "btnStart"), Ui.Press("Yes"));
				Assert.Equal(Text(SMK.ProServerEx_ReLoad_Success), boxes.Last());
				// After the reload, the build label shows 2.
				Assert.Equal("2", Ui.Get<Label>(status, "lblBuild").Text);

				// Stop shows no box. The state returns to text 0 and Stop is disabled.
				Ui.Click(status, "btnStop");
				Assert.Equal(Text(SMK.APST_Status_StatusMain_lblStatus_Text_0), State(status));
				Assert.False(Ui.Get<Button>(status, "btnStop").Enabled);
			}
		}

		[Fact]
		public void ANewProjectIsSavedBeforeTheServerLoadsIt()
		{
			using (var studio = new Studio(with_file: false))
			{
				var status = Status(studio);
				// With no file, Start first asks for a save; No leaves the server stopped.
				var boxes = Ui.Modal(() => Ui.Click(status, "btnStart"), Ui.Press("No"));
				Assert.Equal(new[] { "The project must be saved before it is loaded into the device server (Start). Save it now?" }, boxes);
				Assert.Equal(Text(SMK.APST_Status_StatusMain_lblStatus_Text_0), State(status));

				APSTManager.IsExperience = true;
				string file = Path.Combine(studio.Folder, "New.npx");
				// Yes opens Save As, which is answered with New.npx. The window title takes the
				// new name and the server ends up loaded.
				boxes = Ui.Modal(() => Ui.Click(status, "btnStart"), Ui.Press("Yes"), Ui.FileName(file));
				Assert.Equal(Text(SMK.ProServerEx_Load_Success), boxes.Last());
				Assert.Equal("Studio - New.npx", studio.Form.Text);
				Assert.Equal(Text(SMK.APST_Status_StatusMain_lblStatus_Text_2), State(status));
			}
		}

		[Fact]
		public void TheServerStateIsFollowedWhileThePanelIsShown()
		{
			using (var studio = new Studio())
			{
				var status = Status(studio);
				string other = Path.Combine(studio.Folder, "Other.npx");
				File.Copy(Path.Combine(studio.Folder, "Project.npx"), other);
				// Another file is loaded into the server from outside the panel; the call returns
				// 0 here.
				Assert.Equal(0, LibWrap.EasyLoadNetworkProjectWithErrorMessageW(other));
				// Ui.Pump runs the message loop for up to five seconds until the label changes
				// with no click. A different file gives text 3, and an empty name below gives text
				// 1.
				Assert.True(Ui.Pump(() => State(status) == Text(SMK.APST_Status_StatusMain_lblStatus_Text_3), 5000));
				Assert.Equal(0, LibWrap.EasyLoadNetworkProjectWithErrorMessageW(""));
				Assert.True(Ui.Pump(() => State(status) == Text(SMK.APST_Status_StatusMain_lblStatus_Text_1), 5000));
			}
		}

		[Fact]
		public void TheExampleProjectStartedInTheServerIsTheOneItsMonitorsShow()
		{
			// With example true, Studio copies the Example.npx beside the test binaries in as the
			// project.
			using (var studio = new Studio(example: true))
			{
				var status = Status(studio);
				Assert.Equal(new[] { Text(SMK.ProServerEx_Load_Success) }, Ui.Modal(() => Ui.Click(status, "btnStart")));
				Assert.Empty(Ui.Modal(() => Ui.Click(Ui.Get<CALLEVO.Status.MenuBox>(status, "ucMenuBox"), "btnStatusMonitor")));
				// OpenForms[1] is the first form opened after the main form.
				Assert.Equal("Status monitor", Application.OpenForms[1].Text);
			}
		}

		[Fact]
		public void MonitorsStartOnTheSavedProjectInTheServer()
		{
			using (var studio = new Studio())
			{
				APSTManager.IsExperience = true;
				// The project is saved first, so the monitors have a saved file to start the
				// server on.
				Assert.Empty(Ui.Modal(() => Assert.True(studio.Form.Save(false, false))));
				var menu = Ui.Get<CALLEVO.Status.MenuBox>(Status(studio), "ucMenuBox");
				// The server is stopped, so the monitor asks to start it. Yes loads the saved
				// project, and the state becomes text 2.
				var boxes = Ui.Modal(() => Ui.Click(menu, "btnStatusMonitor"), Ui.Press("Yes"));
				Assert.Equal(new[] { "The device server is not running. Start it with the saved project before Status Monitor?" }, boxes);
				Assert.Equal(Text(SMK.APST_Status_StatusMain_lblStatus_Text_2), State(Status(studio)));
				// With the server now running, each other monitor opens without any box.
				foreach (string button in new[] { "btnDeviceMonitor", "btnSymbolMonitor", "btnLogViewer", "btnDevAcsLog" })
					Assert.Empty(Ui.Modal(() => Ui.Click(menu, button)));
				// All five monitor windows are still open, listed in the order they were opened.
				Assert.Equal(new[] { "Status monitor", "Device monitor", "Symbol monitor", "Log viewer", "Device access log" },
					Application.OpenForms.Cast<Form>().Where(f => f != studio.Form).Select(f => f.Text).ToArray());

				// Edited since: saved and loaded again first.
				studio.Edit();
				// After an edit, the monitor asks for a save first. IsExperience is still set, so
				// Yes saves and loads again, and the server reports build 2.
				boxes = Ui.Modal(() => Ui.Click(menu, "btnDeviceMonitor"), Ui.Press("Yes"));
				Assert.Equal(new[] { "The project must be saved before it is loaded into the device server (Device Monitor). Save it now?" }, boxes);
				string file = "";
				int build = 0;
				UnManageDLLCaller.IsProServerRunning(ref file, ref build);
				Assert.Equal(2, build);
			}
		}
	}
}
