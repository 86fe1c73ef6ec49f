using System;
using System.Collections;
using System.IO;

using UpdatePlcInfo.Resources;

namespace UpdatePlcInfo
{
    /// <summary>
    /// The drivers one run processes: those to certify and register, and the DLL names whose
    /// catalog entries are removed because the DLL is not in the protocol driver directory.
    /// </summary>
    public class DriversInfo
    {
        private string[] _drivers;
        private string[] _nothingDrivers;

        /// <summary>
        /// Class Constructor
        /// </summary>
        /// <param name="log">Logger object</param>
        /// <param name="wp">WakeupParam object</param>
        public DriversInfo(Logger log, WakeupParam wp)
        {
            string[] names;
            if (wp.IsFileMode)
            {
                // -f: the list file holds one DLL name a line.
                try
                {
                    names = File.ReadAllLines(wp.FileName);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(string.Format(ConstValue.ErrorTextFileDontRead, wp.FileName));
                    log.Put(string.Format(ConstValue.ErrorTextFileDontRead, wp.FileName));
                    log.Put(ex.Message);
                    names = new string[0];
                }
            }
            else if (wp.IsRebuild)
            {
                // -rebuild: every driver DLL of the protocol driver directory
                string[] files = Directory.GetFiles(wp.ProtocolDir, "*.dll");
                Array.Sort(files);
                names = new string[files.Length];
                for (int i = 0; i < files.Length; i++)
                {
                    names[i] = Path.GetFileName(files[i]);
                }
            }
            else
            {
                names = new string[] { wp.DriverName };
            }

            ArrayList drivers = new ArrayList();
            ArrayList nothingDrivers = new ArrayList();
            foreach (string line in names)
            {
                string name = line.Trim();
                if (name.Length == 0)
                {
                    continue;
                }
                if (File.Exists(Path.Combine(wp.ProtocolDir, name)))
                {
                    drivers.Add(name);
                }
                else
                {
                    nothingDrivers.Add(name);
                }
            }
            _drivers = (string[])drivers.ToArray(typeof(string));
            _nothingDrivers = (string[])nothingDrivers.ToArray(typeof(string));
        }

        /// <summary>
        /// DLL names to certify and register (present in the protocol driver directory)
        /// </summary>
        public string[] Drivers
        {
            get { return _drivers; }
        }

        /// <summary>
        /// DLL names not present in the protocol driver directory: their entries are removed
        /// </summary>
        public string[] NothingDriverList
        {
            get { return _nothingDrivers; }
        }
    }
}
