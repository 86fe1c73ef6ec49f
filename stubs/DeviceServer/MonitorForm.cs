// Stand-in for the monitor programs the device server starts (status monitor, device monitor,
// symbol monitor, log viewer, device access log): a window listing what the server stand-in holds.
using System.Collections;
using System.Windows.Forms;

namespace APSTCommon.Class
{
	internal class MonitorForm : Form
	{
		internal ListBox lstLines = new ListBox();

		internal static int Open(string title, ICollection lines)
		{
			MonitorForm form = new MonitorForm();
			form.Text = title;
			form.lstLines.Dock = DockStyle.Fill;
			foreach (object line in lines)
			{
				form.lstLines.Items.Add(line);
			}
			form.Controls.Add(form.lstLines);
			form.ClientSize = new System.Drawing.Size(480, 240);
			form.Show();
			return 0;
		}
	}
}
