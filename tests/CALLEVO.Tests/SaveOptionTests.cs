/*
 * Tests the Save panel of a Studio: the save password, the backup copy, save history, title and
 * build number, and related documents. Save shows the panel by setting the advance menu to SAVE
 * and then finds it by name. The tests check what Studio.Form.Save returns, APSTManager.IsChanged,
 * the password on the project common row, the MibenixLog rows and the saved Project.npx.
 * studio.Edit comes before each save, and IsChanged stays true until a save succeeds.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using APSTCommon.Class;
using APSTEnv;
using CALLEVO.Save;
using Xunit;

namespace CALLEVO.Tests
{
	public class SaveOptionTests
	{
		static SaveMain Save(Studio studio)
		{
			studio.Panel<CALLEVO.AdvanceMenu.AdvanceMenuControl>("ucAdvanceMenu").ActiveMenu = ADVANCENUMBER.SAVE;
			return studio.Panel<SaveMain>("ucSaveMain");
		}

		static string PassWord()
		{
			// The password is read again from the project's common row on each call, so it
			// reflects what the dialogs stored.
			T_ProjectCommon common = new T_ProjectCommon();
			common.SetRow();
			return common.MibenixSavePassword;
		}

		[Fact]
		public void SavePasswordIsSetChangedAskedForAndRemoved()
		{
			using (var studio = new Studio())
			{
				APSTManager.IsExperience = true;
				var menu = Ui.Get<CALLEVO.Save.MenuBox>(Save(studio), "ucMenuBox");
				var check = Ui.Get<CheckBox>(menu, "chkPassWord");
				var change = Ui.Get<Button>(menu, "btnPassWord");
				// The change button stays disabled while no password is set.
				Assert.False(change.Enabled);

				// Set: a new password, typed twice.
				Assert.Equal(new[] { "Save Password" }, Ui.Modal(() => Ui.Raise(check, "OnClick", EventArgs.Empty), Ui.Fill("btnChange", "txtNewPassWord", "abc", "txtSurePassWord", "abc")));
				Assert.Equal("abc", PassWord());
				Assert.True(check.Checked);
				Assert.True(change.Enabled);

				// Change: the current password must be right and the new one confirmed.
				var boxes = Ui.Modal(() => Ui.Click(menu, "btnPassWord"),
					Ui.Fill("btnChange", "txtNowPassWord", "xyz", "txtNewPassWord", "new", "txtSurePassWord", "new"), Ui.Press("OK"),
					Ui.Fill("btnChange", "txtNowPassWord", "abc", "txtNewPassWord", "new", "txtSurePassWord", "neu"), Ui.Press("OK"),
					Ui.Fill("btnChange", "txtSurePassWord", "new"));
				Assert.Equal(new[] { "Save Password", StringManager.GetString(MMK.NOW_PASSWORD_ERROR), "Save Password",
					StringManager.GetString(MMK.PASSWORD_SURE_ERROR), "Save Password" }, boxes);
				Assert.Equal("new", PassWord());

				// Save: asked for; a wrong one is refused, a cancel saves nothing, the right one saves.
				studio.Edit();
				// The old password abc is refused, and the Cancel that follows makes Save return
				// false without saving.
				boxes = Ui.Modal(() => Assert.False(studio.Form.Save(false, false)),
					Ui.Fill("btnOK", "txtPassWord", "abc"), Ui.Press("OK"), Ui.Press("Cancel"));
				Assert.Equal(new[] { "Save Password", StringManager.GetString(MMK.NOW_PASSWORD_ERROR), "Save Password" }, boxes);
				Assert.True(APSTManager.IsChanged);
				Ui.Modal(() => Assert.True(studio.Form.Save(false, false)), Ui.Fill("btnOK", "txtPassWord", "new"));
				Assert.False(APSTManager.IsChanged);

				// Remove: asked for; a wrong one keeps it.
				Ui.Modal(() => Ui.Raise(check, "OnClick", EventArgs.Empty), Ui.Fill("btnOK", "txtPassWord", "abc"), Ui.Press("OK"), Ui.Press("Cancel"));
				Assert.True(check.Checked);
				Assert.Equal("new", PassWord());
				Ui.Modal(() => Ui.Raise(check, "OnClick", EventArgs.Empty), Ui.Fill("btnOK", "txtPassWord", "new"));
				Assert.False(check.Checked);
				Assert.False(change.Enabled);
				Assert.Equal("", PassWord());
			}
		}

		[Fact]
		public void BackupOptionCopiesTheFileBeforeItIsOverwritten()
		{
			using (var studio = new Studio())
			{
				APSTManager.IsExperience = true;
				string file = Path.Combine(studio.Folder, "Project.npx");
				string before = File.ReadAllText(file);
				var backup = Ui.Get<CheckBox>(Ui.Get<CALLEVO.Save.MenuBox>(Save(studio), "ucMenuBox"), "chkBackFile");
				backup.Checked = true;
				// Setting Checked from code does not reach the bound data until the binding is
				// written, so WriteValue pushes the option to the project.
				backup.DataBindings["Checked"].WriteValue();
				studio.Edit();
				// No dialog appears. The .bak file keeps the text from before the save, and the
				// project file itself changes.
				Assert.Empty(Ui.Modal(() => Assert.True(studio.Form.Save(false, false))));
				Assert.Equal(before, File.ReadAllText(file + ".bak"));
				Assert.NotEqual(before, File.ReadAllText(file));
			}
		}

		[Fact]
		public void HistoryIsEnteredOnThePanelOrInTheDialogAndListed()
		{
			using (var studio = new Studio())
			{
				APSTManager.IsExperience = true;
				var save = Save(studio);
				// With the history option off, the number and comment typed on the panel are saved
				// without a dialog.
				Ui.Get<TextBox>(save, "txtManageNumber").Text = "2.1";
				Ui.Get<TextBox>(save, "txtComment").Text = "first";
				Assert.Empty(Ui.Modal(() => Assert.True(studio.Form.Save(false, true))));
				// Listed under its nine columns on the History tab, chosen in the tab strip.
				var tabs = Ui.Get<TabControl>(save, "tcSave");
				Rectangle tab = tabs.GetTabRect(1);
				// A left mouse-down at the centre of the second tab's rectangle selects the
				// History page, just as a click would.
				Ui.Raise(tabs, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, tab.X + tab.Width / 2, tab.Y + tab.Height / 2, 0));
				Assert.Same(Ui.Get<TabPage>(save, "tpHistory"), tabs.SelectedTab);
				var history = Ui.Get<DataGrid>(save, "dgHistory");
				Assert.Equal(9, history.VisibleColumnCount);
				Assert.Equal(new object[] { 1, "2.1", 1, "first" }, new[] { history[0, 0], history[0, 1], history[0, 3], history[0, 4] });

				// With the history option on, the dialog asks for it; Cancel saves nothing.
				save.IsHistorySave = true;
				studio.Edit();
				Assert.Equal(new[] { "Save History" }, Ui.Modal(() => Assert.False(studio.Form.Save(false, true)), Ui.Press("Cancel")));
				Ui.Modal(() => Assert.True(studio.Form.Save(false, true)),
					Ui.Fill("btnRegister", "txtManageNumber", "2.2", "txtComment", "second", "txtCompany", "Works", "txtCharge", "Ann"));
				// The dialog's entries land in the second log row with ReconizeID 2 and build
				// number 2.
				DataRow last = TableManager.MIBENIXTables.MibenixLog.Rows[1];
				Assert.Equal(new object[] { 2, "2.2", "second", "Works", "Ann", 2 },
					new[] { last["ReconizeID"], last["VerMIBENIX"], last["Commnet"], last["Company"], last["Charged"], last["MIBENIXBuildNumber"] });
				Assert.Equal("second", Ui.Get<TextBox>(save, "txtComment").Text);
				// The same history again adds no entry.
				studio.Edit();
				// Pressing Register on the unchanged entries leaves the log at two rows.
				Ui.Modal(() => Assert.True(studio.Form.Save(false, true)), Ui.Press("Register"));
				Assert.Equal(2, TableManager.MIBENIXTables.MibenixLog.Rows.Count);
			}
		}

		[Fact]
		public void TitleAndBuildNumberFollowTheProject()
		{
			using (var studio = new Studio())
			{
				APSTManager.IsExperience = true;
				var save = Save(studio);
				var build = Ui.Get<TextBox>(save, "txtBuild");
				Assert.Equal("1", build.Text);
				var title = Ui.Get<TextBox>(save, "txtTitle");
				title.Text = "Line 3";
				// Writing the title through its binding raises the build shown from 1 to 2. An
				// edit after the save raises it to 3.
				title.DataBindings["Text"].WriteValue();
				Assert.Equal("2", build.Text);
				Assert.Empty(Ui.Modal(() => Assert.True(studio.Form.Save(false, false))));
				var saved = new DataSet();
				// Project.npx is read back as a DataSet XML file to find the title in its
				// VersionInfo table.
				saved.ReadXml(Path.Combine(studio.Folder, "Project.npx"));
				Assert.Equal("Line 3", saved.Tables["VersionInfo"].Rows[0]["Title"]);
				studio.Edit();
				Assert.Equal("3", build.Text);
			}
		}

		[Fact]
		public void RelatedDocumentsAreAddedByDropOpenedAndRemoved()
		{
			using (var studio = new Studio())
			{
				var save = Save(studio);
				var grid = Ui.Get<DataGrid>(save, "dgDocument");
				string doc = Path.Combine(studio.Folder, "Wiring.txt");
				// A name of 251 characters puts the whole path past the 250-character limit.
				string longer = Path.Combine(studio.Folder, new string('d', 251));
				Action<string[]> drop = paths => Ui.Raise(grid, "OnDragDrop",
					new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

				// Dropping the same file twice with one overlong path gives one message and one
				// row, so the duplicate is added only once.
				var boxes = Ui.Modal(() => drop(new[] { doc, doc, longer }));
				Assert.Equal(new[] { "The path of " + longer + " is too long (more than 250 characters)." }, boxes);
				DataTable documents = TableManager.MIBENIXTables.RelationDocument;
				Assert.Equal(1, documents.Rows.Count);
				Assert.Equal(new object[] { "Wiring.txt", studio.Folder }, new[] { documents.Rows[0]["DocFile"], documents.Rows[0]["DocFolder"] });
				// Listed in the grid under its three columns.
				Assert.Equal(3, grid.VisibleColumnCount);
				Assert.Equal(new object[] { "Wiring.txt", studio.Folder }, new[] { grid[0, 1], grid[0, 2] });
				Assert.True(APSTManager.IsChanged);

				// Opened with a click in its file cell: a file that is not there is reported.
				grid.CurrentRowIndex = 0;
				var file_cell = Ui.Get<DataGridTextBoxColumn>(save, "dgcDocFile").TextBox;
				Assert.Equal(new[] { "The file " + doc + " does not exist." }, Ui.Modal(() => Ui.Raise(file_cell, "OnClick", EventArgs.Empty)));

				// Removed with Delete in its relation cell.
				Ui.Raise(Ui.Get<DataGridTextBoxColumn>(save, "dgcRelation").TextBox, "OnKeyDown", new KeyEventArgs(Keys.Delete));
				Assert.Equal(0, documents.Rows.Count);
			}
		}
	}
}
