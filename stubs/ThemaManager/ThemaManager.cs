// Stand-in for the EasyInstall wizards (report, recipe, logging, mail) that add a ready-made
// function to the project. Their code is not in this program: each wizard here is a dialog that
// says so and changes nothing; Finish returns true as a finished wizard does, Cancel false.
using System.Drawing;
using System.Windows.Forms;

namespace APSTTools.Thema
{
	public class ThemaManager
	{
		public bool ReportWizard(IWin32Window owner)
		{
			return Wizard(owner, "Report");
		}

		public bool RecipeWizard(IWin32Window owner)
		{
			return Wizard(owner, "Recipe");
		}

		public bool LoggingWizard(IWin32Window owner)
		{
			return Wizard(owner, "Logging");
		}

		public bool MailWizard(IWin32Window owner)
		{
			return Wizard(owner, "Mail");
		}

		private static bool Wizard(IWin32Window owner, string name)
		{
			using (Form form = new Form())
			{
				Label label = new Label();
				label.Text = "The " + name.ToLower() + " EasyInstall wizard is not part of this program (stand-in): it adds nothing to the project.";
				label.Dock = DockStyle.Fill;
				label.Padding = new Padding(12);
				Button finish = new Button();
				finish.Text = "Finish";
				finish.DialogResult = DialogResult.OK;
				finish.Location = new Point(180, 100);
				Button cancel = new Button();
				cancel.Text = "Cancel";
				cancel.DialogResult = DialogResult.Cancel;
				cancel.Location = new Point(270, 100);
				form.Controls.Add(finish);
				form.Controls.Add(cancel);
				form.Controls.Add(label);
				form.Text = name + " wizard";
				form.ClientSize = new Size(360, 136);
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterParent;
				form.AcceptButton = finish;
				form.CancelButton = cancel;
				return form.ShowDialog(owner) == DialogResult.OK;
			}
		}
	}
}
