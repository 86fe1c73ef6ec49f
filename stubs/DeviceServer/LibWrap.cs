// Stand-in for the studio's wrapper of ProEasy.dll's server calls (start and load, stop, the
// monitor programs, time texts), answering from the device server stand-in (DeviceServer.cs).
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using APSTEnv;

namespace APSTCommon.Class
{
	public class LibWrap
	{
		/// <summary>
		/// Starts the server if needed and loads the project file ("" = start without one); shows
		/// the server's error text when it fails. 0 = done.
		/// </summary>
		public static int EasyLoadNetworkProjectWithErrorMessageW(string path)
		{
			uint code = DeviceServer.Load(path);
			if (code != 0)
			{
				string text = "";
				UnManageDLLCaller.ProServerLoadErrorMessage((int)code, ref text);
				MessageBox.Show(theApp.MainForm, text + "\n" + path, "Device server", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return (int)code;
		}

		/// <summary>
		/// Stops the server. 0 = done.
		/// </summary>
		public static int EasyTermServer2()
		{
			return (int)DeviceServer.Stop();
		}

		/// <summary>
		/// The code the server stopped loading with, 0 when the last load went through.
		/// </summary>
		public static int EasyGetSystemDownCode()
		{
			return DeviceServer.SystemDownCode;
		}

		/// <summary>
		/// The status monitor: the server and every device.
		/// </summary>
		public static int EasyForkStsMon()
		{
			if (!DeviceServer.Running)
			{
				return unchecked((int)DeviceServer.ERROR_NOT_RUNNING);
			}
			ArrayList lines = new ArrayList();
			lines.Add("Server running, project " + DeviceServer.ProjectFile + ", build " + DeviceServer.Build);
			foreach (DataRow node in Nodes())
			{
				Device device = DeviceServer.GetDevice((string)node["IPAdr"]);
				lines.Add(node["My"] + " " + node["IPAdr"] + ": " + (device == null ? "no answer"
					: device.HasProject ? device.FileName + " build " + device.Build : "no project"));
			}
			return MonitorForm.Open("Status monitor", lines);
		}

		/// <summary>
		/// The device monitor, given what to watch ("" = all nodes).
		/// </summary>
		public static int EasyForkDevMonW(string monitor_parameter)
		{
			if (!DeviceServer.Running)
			{
				return unchecked((int)DeviceServer.ERROR_NOT_RUNNING);
			}
			ArrayList lines = new ArrayList();
			foreach (DataRow node in Nodes())
			{
				if (monitor_parameter == "" || monitor_parameter == (string)node["My"])
				{
					lines.Add(node["My"] + " " + node["IPAdr"] + (DeviceServer.GetDevice((string)node["IPAdr"]) == null ? ": no answer" : ": answering"));
				}
			}
			return MonitorForm.Open("Device monitor", lines);
		}

		/// <summary>
		/// The symbol monitor: the symbols of the loaded project.
		/// </summary>
		public static int EasyForkSymMonW(string monitor_parameter)
		{
			if (!DeviceServer.Running)
			{
				return unchecked((int)DeviceServer.ERROR_NOT_RUNNING);
			}
			ArrayList lines = new ArrayList();
			if (DeviceServer.Project != null)
			{
				foreach (DataRow symbol in DeviceServer.Project.Tables["Symbol"].Rows)
				{
					lines.Add("sheet " + symbol["SymbolSheetID"] + " line " + symbol["Line"] + ": " + symbol["Device"]);
				}
			}
			return MonitorForm.Open("Symbol monitor", lines);
		}

		/// <summary>
		/// The server's log.
		/// </summary>
		public static int EasyForkLogViewer()
		{
			return MonitorForm.Open("Log viewer", DeviceServer.ServerLog);
		}

		/// <summary>
		/// The log of the devices' accesses.
		/// </summary>
		public static int EasyForkDevAcsLog()
		{
			if (!DeviceServer.Running)
			{
				return unchecked((int)DeviceServer.ERROR_NOT_RUNNING);
			}
			return MonitorForm.Open("Device access log", DeviceServer.AccessLog);
		}

		/// <summary>
		/// A time (seconds since 1970, UTC) as local time in a strftime format (%Y %m %d %H %M %S).
		/// </summary>
		public static void Time_tToStingW(long time, string format, StringBuilder buffer)
		{
			DateTime t = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(time).ToLocalTime();
			buffer.Append(format.Replace("%Y", t.ToString("yyyy")).Replace("%m", t.ToString("MM")).Replace("%d", t.ToString("dd"))
				.Replace("%H", t.ToString("HH")).Replace("%M", t.ToString("mm")).Replace("%S", t.ToString("ss")));
		}

		/// <summary>
		/// Whether the server takes the text as a name (see DeviceServer.IsName).
		/// </summary>
		public static bool IsName(string name)
		{
			return DeviceServer.IsName(name);
		}

		private static DataRow[] Nodes()
		{
			DataTable nodes = (DeviceServer.Project != null) ? DeviceServer.Project.Tables["NodeProperty"] : TableManager.MIBENIXTables.NodeProperty;
			return nodes.Select();
		}
	}
}
