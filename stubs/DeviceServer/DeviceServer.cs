// Stand-in for the device server (the runtime server process that ProEasy.dll starts and commands)
// and for the devices on its network. The server lives as long as the program: it runs or not,
// holds the project file it loaded, and keeps a log. The devices are those listed in Devices.txt
// beside the program (address, port, model, the PLC numbers wired to it); each keeps the project
// transferred to it. Nothing goes over the network.
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;

namespace APSTCommon.Class
{
	internal class DeviceServer
	{
		internal const uint ERROR_NOT_RUNNING = 0xC0B00010u;
		internal const uint ERROR_PROJECT_UNREADABLE = 0xC0B00011u;
		internal const uint ERROR_NO_PROJECT = 0xC0B00012u;
		internal const uint ERROR_OTHER_PORT = 0xC0B00280u;
		internal const uint ERROR_NO_ANSWER = 0xC0B0028Eu;
		internal const uint ERROR_WRONG_DEVICE = 0xC0B002A1u;

		internal static bool Running = false;
		internal static string ProjectFile = "";
		internal static DataSet Project = null;
		internal static int SystemDownCode = 0;
		internal static ArrayList ServerLog = new ArrayList();
		internal static ArrayList AccessLog = new ArrayList();
		private static Hashtable m_Devices = null;

		/// <summary>
		/// Starts the server if it is not running and loads the project file ("" = none).
		/// </summary>
		internal static uint Load(string path)
		{
			if (!Running)
			{
				Running = true;
				Log(ServerLog, "server started");
			}
			if (path == "" || path == null)
			{
				Project = null;
				ProjectFile = "";
				SystemDownCode = 0;
				return 0;
			}
			DataSet project = new DataSet();
			try
			{
				project.ReadXml(path, XmlReadMode.ReadSchema);
				if (project.Tables["ProjectCommon"] == null || project.Tables["ProjectCommon"].Rows.Count == 0)
				{
					throw new InvalidDataException();
				}
			}
			catch (Exception)
			{
				SystemDownCode = unchecked((int)ERROR_PROJECT_UNREADABLE);
				Log(ServerLog, "could not load " + path);
				return ERROR_PROJECT_UNREADABLE;
			}
			Project = project;
			ProjectFile = path;
			SystemDownCode = 0;
			Log(ServerLog, "loaded " + path + " build " + Build);
			return 0;
		}

		internal static uint Stop()
		{
			if (!Running)
			{
				return ERROR_NOT_RUNNING;
			}
			Running = false;
			Project = null;
			ProjectFile = "";
			Log(ServerLog, "server stopped");
			return 0;
		}

		/// <summary>
		/// The build number (revision) of the loaded project, 0 with none.
		/// </summary>
		internal static int Build
		{
			get { return (Project == null) ? 0 : Convert.ToInt32(Project.Tables["ProjectCommon"].Rows[0]["MibenixRevisionNumber"]); }
		}

		/// <summary>
		/// The device at the address, null when none answers there.
		/// </summary>
		internal static Device GetDevice(string ip_address)
		{
			if (m_Devices == null)
			{
				m_Devices = new Hashtable();
				string list = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Devices.txt");
				foreach (string line in File.Exists(list) ? File.ReadAllLines(list) : new string[0])
				{
					string[] fields = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
					if (fields.Length < 3 || fields[0].StartsWith("#"))
					{
						continue;
					}
					Device device = new Device();
					device.IPAddress = fields[0];
					device.Port = ushort.Parse(fields[1]);
					device.NodeTypeEx = byte.Parse(fields[2]);
					device.WiredPLCs = (fields.Length > 3) ? fields[3] : "";
					m_Devices[device.IPAddress] = device;
				}
			}
			return (Device)m_Devices[APSTCommon.Data.StringOperator.AddressConvert(ip_address)];
		}

		/// <summary>
		/// The addresses of the devices, in order.
		/// </summary>
		internal static string[] DeviceAddresses()
		{
			GetDevice("");
			string[] addresses = new string[m_Devices.Count];
			m_Devices.Keys.CopyTo(addresses, 0);
			Array.Sort(addresses);
			return addresses;
		}

		/// <summary>
		/// The PLC numbers connected to a node in a project ("1,2"), in MachineID order.
		/// </summary>
		internal static string PLCNumbers(DataTable connect_plc, int node_id)
		{
			ArrayList numbers = new ArrayList();
			foreach (DataRow row in connect_plc.Select("NodeID = " + node_id, "MachineID"))
			{
				numbers.Add(row["PLCNumber"].ToString());
			}
			return string.Join(",", (string[])numbers.ToArray(typeof(string)));
		}

		/// <summary>
		/// A device string as the server's drivers take it: a device name of one to three capital
		/// letters and a decimal word address below 65536 (D100, LS0010), for a driver DLL.
		/// </summary>
		internal static bool IsDeviceString(string driver_dll, string device)
		{
			Match match = Regex.Match(device, "^[A-Z]{1,3}([0-9]{1,5})$");
			return driver_dll.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) && match.Success && int.Parse(match.Groups[1].Value) < 65536;
		}

		/// <summary>
		/// A name as the server takes it for a symbol or command: 1 to 32 letters, digits or '_', not
		/// starting with a digit, and not a device address (IsDeviceAddress).
		/// </summary>
		internal static bool IsName(string name)
		{
			return Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]{0,31}$") && !IsDeviceAddress(name);
		}

		/// <summary>
		/// A device address of the server's devices: a device name of one to three letters and a word
		/// number below 65536 (D100, LS1000), a bit adding its bit number 0-15 (LS1002.0).
		/// </summary>
		internal static bool IsDeviceAddress(string text)
		{
			Match match = Regex.Match(text, @"^[A-Za-z]{1,3}([0-9]{1,5})(\.([0-9]{1,2}))?$");
			return match.Success && int.Parse(match.Groups[1].Value) < 65536 && (!match.Groups[3].Success || int.Parse(match.Groups[3].Value) < 16);
		}

		internal static void Log(ArrayList log, string text)
		{
			log.Add(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "  " + text);
		}
	}

	/// <summary>
	/// A device on the network and the project transferred to it.
	/// </summary>
	internal class Device
	{
		internal string IPAddress;
		internal ushort Port;
		internal byte NodeTypeEx;
		internal string WiredPLCs;
		internal string FileName = "";
		internal string VerMIBENIX = "";
		internal int Build = 0;
		internal long CompileTime = 0;
		internal uint ProjectID = 0;
		internal string ProjectPLCs = "";

		internal bool HasProject
		{
			get { return FileName != ""; }
		}
	}
}
