using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using APSTCommon.Class;
using APSTCommon.Services;
using Xunit;

namespace CALLEVO.Tests
{
	// The studio as Main starts it, on a project file of the test's own (or a copy of 017's example), with the process-wide state
	// (services, licence flags, the device server stand-in) as at a program start.
	class Studio : IDisposable
	{
		public readonly MainForm Form;
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "callevo-tests-" + Guid.NewGuid().ToString("N"));

		public Studio(bool with_file = true, bool with_nodes = true, bool example = false)
		{
			Directory.CreateDirectory(Folder);
			Ui.Set(typeof(OpenService), "m_Items", new ArrayList());
			Ui.Set(typeof(SaveService), "m_Items", new ArrayList());
			APSTManager.IsExperience = false;
			APSTManager.IsTimeup = true;
			APSTManager.IsChanged = false;
			Type server = typeof(LibWrap).Assembly.GetType("APSTCommon.Class.DeviceServer");
			Ui.Set(server, "Running", false);
			Ui.Set(server, "Project", null);
			Ui.Set(server, "ProjectFile", "");
			Ui.Set(server, "m_Devices", null);
			string file = "";
			if (with_file)
			{
				file = Path.Combine(Folder, "Project.npx");
				if (example)
					File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example.npx"), file);
				else
					MakeProject(file, with_nodes);
			}
			Form = new MainForm(file);
			Form.Show();
			Application.DoEvents();
		}

		// A project file: nodes HMI1 (device answers), PLC1 (device answers, PLCs 1 and 2 wired), HMI2 (no
		// device at its address) and HMI3 (a device of another model), as Devices.txt lists them.
		public static void MakeProject(string file, bool with_nodes)
		{
			TableManager.New();
			MIBENIXTables t = TableManager.MIBENIXTables;
			t.SelfOpStart();
			if (with_nodes)
			{
				t.NodeProperty.Rows.Add(1, (byte)1, (byte)1, "HMI1", "127.0.0.2", 1, 1);
				t.NodeProperty.Rows.Add(2, (byte)2, (byte)2, "PLC1", "127.0.0.3", 1, 2);
				t.NodeProperty.Rows.Add(3, (byte)1, (byte)1, "HMI2", "127.0.0.4", 1, 3);
				t.NodeProperty.Rows.Add(4, (byte)1, (byte)1, "HMI3", "127.0.0.5", 1, 4);
				t.ConnectPLC.Rows.Add(1, 2, 1, 1);
				t.ConnectPLC.Rows.Add(2, 2, 1, 2);
			}
			t.SelfOpEnd();
			t.SaveAs(file);
		}

		public T Panel<T>(string name) where T : class
		{
			return Ui.Get<T>(Form, name);
		}

		// A change of the project as an editor panel makes it (recorded, so the project is edited).
		public void Edit()
		{
			TableManager.MIBENIXTables.VersionInfo.Rows[0]["Title"] = "edited " + Guid.NewGuid().ToString("N");
		}

		public void Dispose()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				form.Close();
			Form.Dispose();
			Application.DoEvents();
			try
			{
				Directory.Delete(Folder, true);
			}
			catch (IOException)
			{
			}
		}
	}
}
