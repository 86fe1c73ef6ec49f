/*
 * Checks saving of the project from the save panel's menu buttons and from the main form's Save
 * call. Each test gets a fresh Studio, whose constructor leaves no licence and a timed-up trial,
 * and sets the APSTManager flags it needs. Studio.Edit makes a change to the project. Ui.Modal
 * drives the message boxes and file dialogs and returns the text of each modal form in the order
 * it came up. The written file is then read back as a DataSet to check what was saved.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using APSTCommon.Class;
using APSTEnv;
using CALLEVO.Save;
using CALLEVO.Utility;
using Xunit;

namespace CALLEVO.Tests
{
	public class SaveTests
	{
		static SaveMain Save(Studio studio)
		{
			// Selects SAVE on the step bar before the panel is fetched, as a user would before
			// using it.
			studio.Panel<CALLEVO.AdvanceMenu.AdvanceMenuControl>("ucAdvanceMenu").ActiveMenu = ADVANCENUMBER.SAVE;
			return studio.Panel<SaveMain>("ucSaveMain");
		}

		static CALLEVO.Save.MenuBox Menu(Studio studio)
		{
			return Ui.Get<CALLEVO.Save.MenuBox>(Save(studio), "ucMenuBox");
		}

		static string File(Studio studio)
		{
			return Path.Combine(studio.Folder, "Project.npx");
		}

		[Fact]
		public void SaveIsRefusedWithoutLicenceOrTrial()
		{
			using (var studio = new Studio())
			{
				studio.Edit();
				// The write time is taken before the attempt, so an equal time afterwards shows
				// the refused save left the file alone.
				DateTime written = System.IO.File.GetLastWriteTimeUtc(File(studio));
				// Studio leaves IsExperience false and IsTimeup true, so neither licence nor trial
				// allows the save, and the click brings up exactly one box, the trial error.
				var boxes = Ui.Modal(() => Ui.Click(Menu(studio), "btnSave"));
				Assert.Equal(new[] { StringManager.GetString(SMK.SaveMain_Trial_ErrorMessage) }, boxes);
				Assert.Equal(written, System.IO.File.GetLastWriteTimeUtc(File(studio)));
				Assert.True(APSTManager.IsChanged);
				// The refused save adds no MibenixLog row.
				Assert.Equal(0, TableManager.MIBENIXTables.MibenixLog.Rows.Count);
				// The same refusal through MainForm.Save returns false and shows one box.
				Assert.Single(Ui.Modal(() => Assert.False(studio.Form.Save(false, false))));
			}
		}

		[Fact]
		public void SaveWritesTheProjectWithItsHistoryAndEditionMark()
		{
			using (var studio = new Studio())
			{
				// IsExperience alone lets the save through, even with the trial timed up as Studio
				// leaves it.
				APSTManager.IsExperience = true;
				studio.Edit();
				Assert.Empty(Ui.Modal(() => Ui.Click(Menu(studio), "btnSave")));
				// The save clears IsChanged and puts the file first in the registry's recent-file
				// list.
				Assert.False(APSTManager.IsChanged);
				Assert.Equal(File(studio), RegEntryManager.GetString("Recent File List", "File1"));
				var saved = new DataSet();
				saved.ReadXml(File(studio));
				DataRow log = saved.Tables["MibenixLog"].Rows[0];
				// The log row saved with the project holds the file's name and its folder as
				// separate values.
				Assert.Equal(new object[] { 1, "", 2, "Project.npx", studio.Folder },
					new object[] { log["ReconizeID"], log["VerMIBENIX"], log["MIBENIXBuildNumber"], log["FileName"], log["FileFolder"] });
				// A save made with IsExperience set writes Provisional 0; the trial save below
				// writes 128 instead.
				Assert.Equal((byte)0, saved.Tables["VersionInfo"].Rows[0]["Provisional"]);

				// A copy whose trial is still running saves, and marks the file as made by an unlicensed copy.
				APSTManager.IsExperience = false;
				APSTManager.IsTimeup = false;
				// Edited again, so the second save has a change to write.
				studio.Edit();
				Assert.Empty(Ui.Modal(() => Assert.True(studio.Form.Save(false, false))));
				saved = new DataSet();
				saved.ReadXml(File(studio));
				Assert.Equal((byte)128, saved.Tables["VersionInfo"].Rows[0]["Provisional"]);
			}
		}

		[Fact]
		public void ChoosingAFileSavesTheProjectThere()
		{
			using (var studio = new Studio())
			{
				APSTManager.IsExperience = true;
				string other = Path.Combine(studio.Folder, "Other.npx");
				Ui.Modal(() => Ui.Click(Save(studio), "btnRef"), Ui.FileName(other));
				// After the save the new file is the project: APSTManager.MibenixFile, the panel's
				// file box and the window title all name Other.npx.
				Assert.True(System.IO.File.Exists(other));
				Assert.Equal(other, APSTManager.MibenixFile);
				Assert.Equal("Other.npx", Ui.Get<TextBox>(Save(studio), "txtFile").Text);
				Assert.Equal("Studio - Other.npx", studio.Form.Text);
			}
		}

		[Fact]
		public void SaveOfANewProjectAsksForTheFileAndRefusesABackupName()
		{
			// With with_file false, MainForm gets an empty path, so the first save has no file and
			// must ask for one.
			using (var studio = new Studio(with_file: false))
			{
				APSTManager.IsExperience = true;
				string bak = Path.Combine(studio.Folder, "New.npx.bak");
				// The Save As dialog is answered with the .bak name and the refusal box with OK;
				// the list holds the dialog's title and then the refusal text.
				var boxes = Ui.Modal(() => Ui.Click(Menu(studio), "btnSave"), Ui.FileName(bak), Ui.Press("OK"));
				Assert.Equal(new[] { "Save As", StringManager.GetString(MMK.BAK_FILE_CAN_NOT_SAVING) }, boxes);
				Assert.False(System.IO.File.Exists(bak));
				// Cancelled file dialog: nothing saved.
				Assert.Equal(new[] { "Save As" }, Ui.Modal(() => Assert.False(studio.Form.Save(false, false))));
				string file = Path.Combine(studio.Folder, "New.npx");
				Ui.Modal(() => Assert.True(studio.Form.Save(false, false)), Ui.FileName(file));
				// The chosen path becomes the open file of the project's tables.
				Assert.Equal(file, TableManager.MIBENIXTables.OpenFilePath());
			}
		}

		[Fact]
		public void AFailedWriteIsReportedAndLeavesTheProjectUnsaved()
		{
			using (var studio = new Studio())
			{
				APSTManager.IsExperience = true;
				studio.Edit();
				// Removing the project folder makes the write fail.
				Directory.Delete(studio.Folder, true);
				var boxes = Ui.Modal(() => Assert.False(studio.Form.Save(false, false)));
				Assert.Single(boxes);
				// The error starts with a fixed sentence, a newline and the target path; anything
				// after that is not checked.
				Assert.StartsWith("The project could not be saved.\n" + File(studio), boxes[0]);
				// A failed save leaves the project marked as changed.
				Assert.True(APSTManager.IsChanged);
			}
		}

		[Fact]
		public void SaveAndReloadLoadsTheSavedProjectIntoTheServer()
		{
			using (var studio = new Studio())
			{
				APSTManager.IsExperience = true;
				studio.Edit();
				// The button saves and then loads the file into the device server; the only box is
				// the reload success.
				var boxes = Ui.Modal(() => Ui.Click(Menu(studio), "btnSaveAndReload"));
				Assert.Equal(new[] { StringManager.GetString(SMK.ProServerEx_ReLoad_Success) }, boxes);
				string file = "";
				int build = 0;
				// IsProServerRunning fills file and build by ref: the server holds the saved file,
				// and its build is 2, the value the saved MibenixLog row carries in the test
				// above.
				Assert.True(UnManageDLLCaller.IsProServerRunning(ref file, ref build));
				Assert.Equal(File(studio), file);
				Assert.Equal(2, build);
			}
		}
	}
}
