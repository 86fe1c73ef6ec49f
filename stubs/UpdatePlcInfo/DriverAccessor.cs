// Stand-in for the protocol driver DLLs and the native driver interface that loads them, which
// cannot be had here. A stand-in driver is a file <name>.dll in the protocol driver directory with
// its properties in <name>.ini beside it: "Key=Value" lines whose keys are the members of Property,
// then [<culture>] sections whose lines replace those values for that culture (e.g. [ja] for "ja"
// and "ja-JP").
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;

namespace UpdatePlcInfo
{
    /// <summary>
    /// Stand-in accessor of the protocol drivers of one directory
    /// </summary>
    public class DriverAccessor
    {
        /// <summary>
        /// Error code of Create when the driver or its properties are not found
        /// </summary>
        private const uint ERROR_FILE_NOT_FOUND = 2;

        private string _protocolDir;
        private bool _enabled;
        private string _dllName;
        private string[] _lines;

        public DriverAccessor(string cultureName, Logger logger, string protocolDir)
        {
            _protocolDir = protocolDir;
            _enabled = Directory.Exists(protocolDir);
        }

        public bool Enabled
        {
            get { return _enabled; }
        }

        public uint Create(string dllName)
        {
            string iniFile = Path.Combine(_protocolDir, Path.ChangeExtension(dllName, ".ini"));
            if (!File.Exists(Path.Combine(_protocolDir, dllName)) || !File.Exists(iniFile))
            {
                return ERROR_FILE_NOT_FOUND;
            }
            _dllName = dllName;
            _lines = File.ReadAllLines(iniFile);
            return 0;
        }

        public Property GetProperty(string cultureName)
        {
            Property prop = new Property();
            prop.DllName = _dllName;
            string section = string.Empty;
            foreach (string raw in _lines)
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.StartsWith("["))
                {
                    section = line.Trim('[', ']');
                }
                else if (eq > 0 && !line.StartsWith(";")
                    && (section.Length == 0 || section == cultureName || cultureName.StartsWith(section + "-")))
                {
                    PropertyInfo pi = typeof(Property).GetProperty(line.Substring(0, eq).Trim());
                    if (pi != null && pi.CanWrite)
                    {
                        TypeConverter tc = TypeDescriptor.GetConverter(pi.PropertyType);
                        pi.SetValue(prop, tc.ConvertFromInvariantString(line.Substring(eq + 1).Trim()), null);
                    }
                }
            }
            return prop;
        }

        public void Release()
        {
            _dllName = null;
            _lines = null;
        }

        public void Terminate()
        {
            _enabled = false;
        }
    }
}
