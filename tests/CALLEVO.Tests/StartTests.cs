/*
 * Checks the start panel and the step bar of the main form, each test on a fresh Studio. It covers
 * which panel a step button shows, what the start panel's buttons and labels open, and which help
 * or intro text the panel displays. Modal forms are answered and recorded through Ui.Modal. Help
 * and explanation controls are driven by calling their On... methods through reflection, as the
 * pointer would.
 */
using System;
using System.IO;
using System.Windows.Forms;
using APSTCommon.Class;
using APSTCommon.Controls;
using APSTEnv;
using CALLEVO.AdvanceMenu;
using CALLEVO.Save;
using CALLEVO.Start;
using CALLEVO.Status;
using CALLEVO.Transfer;
using Xunit;

namespace CALLEVO.Tests
{
	public class StartTests
	{
		[Fact]
		public void StepBarShowsThePanelOfTheStepChosen()
		{
			using (var studio = new Studio())
			{
				var bar = studio.Panel<AdvanceMenuControl>("ucAdvanceMenu");
				Assert.True(studio.Panel<StartMenu>("ucStartMenu").Visible);
				// The window title is the program's name followed by the project file's name, here
				// the Project.npx that Studio writes.
				Assert.Equal("Studio - Project.npx", studio.Form.Text);

				// PerformClick raises the radio button's Click as a user's click would, so
				// ActiveMenu and each panel's Visible follow it.
				Ui.Get<RadioButtonExt>(bar, "rbeSave").PerformClick();
				Assert.Equal(ADVANCENUMBER.SAVE, bar.ActiveMenu);
				Assert.True(studio.Panel<SaveMain>("ucSaveMain").Visible);
				Assert.False(studio.Panel<StartMenu>("ucStartMenu").Visible);

				Ui.Get<RadioButtonExt>(bar, "rbeForword").PerformClick();
				Assert.True(studio.Panel<TransferMain>("ucTransferMain").Visible);
				Ui.Get<RadioButtonExt>(bar, "rbeStatus").PerformClick();
				Assert.True(studio.Panel<StatusMain>("ucStatusMain").Visible);

				// STATION has no panel: none is shown.
				Ui.Get<RadioButtonExt>(bar, "rbeStation").PerformClick();
				// The step still becomes active and its button checked, and the previously checked
				// step button is cleared.
				Assert.Equal(ADVANCENUMBER.STATION, bar.ActiveMenu);
				Assert.False(studio.Panel<StatusMain>("ucStatusMain").Visible);
				Assert.True(Ui.Get<RadioButtonExt>(bar, "rbeStation").Checked);
				Assert.False(Ui.Get<RadioButtonExt>(bar, "rbeStatus").Checked);
			}
		}

		[Fact]
		public void WizardButtonsRunTheirWizardAndReportAFinishedOne()
		{
			using (var studio = new Studio())
			{
				var start = studio.Panel<StartMenu>("ucStartMenu");
				int executed = 0;
				// Counts WizardExecute raises. Each wizard that ends with Finish should raise it
				// once.
				start.WizardExecute += (sender, e) => executed++;
				foreach (string name in new[] { "Report", "Recipe", "Logging", "Mail" })
				{
					// Each button opens one modal form titled with its wizard's name, and Finish
					// is pressed on it.
					Assert.Equal(new[] { name + " wizard" }, Ui.Modal(() => Ui.Click(start, "btn" + name), Ui.Press("Finish")));
				}
				Assert.Equal(4, executed);
				// A wizard left with Cancel raises nothing, so the count stays at four.
				Ui.Modal(() => Ui.Click(start, "btnMail"), Ui.Press("Cancel"));
				Assert.Equal(4, executed);
			}
		}

		[Fact]
		public void ExplanationsShowTheirText()
		{
			using (var studio = new Studio())
			{
				var start = studio.Panel<StartMenu>("ucStartMenu");
				foreach (string name in new[] { "Communication", "Watch", "Application", "Debug" })
				{
					string shown = null;
					// OnClick is called on the label. The answer copies the text of the info box
					// in the window that opens and then closes that window. The window's title
					// must be the label's own text.
					var titles = Ui.Modal(() => Ui.Raise(Ui.Get<Label>(start, "lbl" + name), "OnClick", EventArgs.Empty),
						form => { shown = Ui.Find<RichTextBox>(form, "rtbInfo").Text; form.Close(); });
					Assert.Equal(Ui.Get<Label>(start, "lbl" + name).Text, titles[0]);
					// Debug is the one explanation whose text does not follow the "<name>
					// programming" pattern.
					Assert.Contains(name == "Debug" ? "Debugging" : name + " programming", shown);
				}
			}
		}

		[Fact]
		public void ReferenceManualIsOpenedFromTheProgramFolder()
		{
			using (var studio = new Studio())
			{
				// The manual's path is the start-up folder joined with a file name from the string
				// table, and the file must exist before the button is tried.
				string reference = Path.Combine(APSTApplicationInfo.GetStartUpPath(), StringManager.GetString(SMK.REFERENCEFILENAME));
				Assert.True(File.Exists(reference));
				// Opened by the desktop's program; where there is none, the error names the file.
				var boxes = Ui.Modal(() => Ui.Click(studio.Panel<StartMenu>("ucStartMenu"), "btnGuid"));
				// Assert.All passes on an empty list, so the test holds whether or not a program
				// opened the file; any box that does appear must be the error naming the full
				// path.
				Assert.All(boxes, text => Assert.Equal("The file " + reference + " could not be opened.", text));
			}
		}

		[Fact]
		public void HoveringShowsTheHelpPageOfTheControl()
		{
			using (var studio = new Studio())
			{
				var start = studio.Panel<StartMenu>("ucStartMenu");
				// The help page's text is read from the first child control of the DsplayHtml.
				var page = Ui.Get<DsplayHtml>(start, "dsplayHtml1").Controls[0];
				Assert.StartsWith("The device server", page.Text);
				Ui.Raise(Ui.Get<Button>(start, "btnRecipe"), "OnMouseEnter", EventArgs.Empty);
				Assert.StartsWith("Recipe\r\nAdds recipe handling", page.Text);
				Ui.Raise(Ui.Get<Label>(start, "lblWatch"), "OnMouseEnter", EventArgs.Empty);
				Assert.StartsWith("Watch programming", page.Text);
				// Hovering over the main panel brings back the default page.
				Ui.Raise(Ui.Get<Panel>(start, "pnlMain"), "OnMouseHover", EventArgs.Empty);
				Assert.StartsWith("The device server", page.Text);
			}
		}

		[Fact]
		public void IntroTextFollowsTheNodeCount()
		{
			// With with_nodes false, the project has no NodeProperty rows and gets the no-stations
			// text; the default Studio has four nodes and gets the next-step text.
			using (var studio = new Studio(with_nodes: false))
			{
				Assert.StartsWith("This project has no stations yet.", Ui.Get<Label>(studio.Panel<StartMenu>("ucStartMenu"), "lblInfo").Text);
			}
			using (var studio = new Studio())
			{
				Assert.StartsWith("Continue with the next step", Ui.Get<Label>(studio.Panel<StartMenu>("ucStartMenu"), "lblInfo").Text);
			}
		}
	}
}
