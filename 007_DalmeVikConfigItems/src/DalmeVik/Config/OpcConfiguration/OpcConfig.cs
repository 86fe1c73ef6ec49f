/*
 * Holds the Opc tool settings and persists them as XML next to the entry assembly: the tag
 * configuration file, simulation options, a wait time, a log switch and a list of ten scan cycles.
 * A single process-wide instance is loaded lazily through Create or CurrentConfig, and defaults
 * are used when the file is missing or reads back empty. Scan cycles live in a ScanCycleValueList
 * that XML sees as a plain ushort array. Edits through ChangesScanCycles re-sort that list and
 * refresh the static ValidScanCycles enum, which is itself built from CurrentConfig on first use.
 */
using System;
using System.Xml.Serialization;
using DalmeVik.Config.Xml;
using System.IO;
using System.Reflection;
using DalmeVik.Config.Items;
using DalmeVik.Config.ProEasy;
using DalmeVik.Config.IO;


namespace DalmeVik.Config.OpcConfiguration
{
    //----------------------------------------------------------------
    //
    //----------------------------------------------------------------
    public class OpcConfig
    {
        /// <summary>
        /// File name only; GetFilePath joins it to the entry assembly's directory for both Save and
        /// Load.
        /// </summary>
        private static readonly string
            XML_OPC_CONFIG = "OpcConfiguration.xml";

        /// <summary>
        /// Exact length the ScanCycles setter demands; it matches the ten default entries below.
        /// </summary>
        public  static readonly int
            MAX_SCANCYCLE_LISTCOUNT = 10;

        /// <summary>
        /// Fallback list used whenever the stored list is null or has no entries.
        /// </summary>
        public static readonly ushort[]
            DEFAULT_SCNACYCLES = new ushort[]
                {0,1,2,5,10,20,30,50,100,300};

        private TagConfiguration
            _TagConfig;
        private Simulation
            _Simulation;
        private ushort
            _CTTWaitTime;
        private ScanCycleValueList
            _ScanCycles;
        private bool
            _OutputLogDisable;

        //----------------------------------------------------------------
        //
        //----------------------------------------------------------------
        private static OpcConfig 
            _CurrentConfig = null;
        /// <summary>
        /// Stays null until ValidScanCycles is first read, and until then UpdateValidScanCycles
        /// does nothing.
        /// </summary>
        private static ValidEnumValue 
            _ValidScanCycles = null;

        //----------------------------------------------------------------
        //
        //----------------------------------------------------------------
        public OpcConfig() { }

        //----------------------------------------------------------------
        //
        //----------------------------------------------------------------
        public TagConfiguration TagConfiguration
        {
            get 
            {
                // Created on first read, so callers and the serializer never get null.
                if ( _TagConfig == null )
                {
                    _TagConfig = new TagConfiguration();
                }
                return _TagConfig; 
            }
            set { _TagConfig = value; }
        }

        public Simulation Simulation 
        {
            get 
            {
                if (_Simulation == null)
                {
                    _Simulation = new Simulation();
                }
                return _Simulation;
            }
            set { _Simulation = value;}
        }

        public UInt16 CTTWaitTime
        {
            get { return _CTTWaitTime; }
            set { _CTTWaitTime = value; }
        }

        public Boolean OutputLogDisable
        {
            get { return _OutputLogDisable; }
            set { _OutputLogDisable = value; }
        }

        private ScanCycleValueList InternalScanCycles
        {
            get 
            {
                // A null list or one with no entries is replaced by the defaults, so readers never
                // get an empty list.
                if ((_ScanCycles == null ) || 
                    (_ScanCycles.Count <= 0))
                {
                    _ScanCycles = new ScanCycleValueList(DEFAULT_SCNACYCLES);
                }
                return _ScanCycles;
            }
            set { _ScanCycles = value; }
        }
        [XmlArrayItem("ScanCycle", IsNullable = false)]
        public UInt16[] ScanCycles
        {
            get 
            {
                // Returns a fresh array copied from the list, so changing the returned array does
                // not alter the configuration; the XML serializer writes each value as a ScanCycle
                // element.
                ScanCycleValueList scanCycles = InternalScanCycles;
                UInt16[] values = new UInt16[scanCycles.Count];

                for (int i = 0; i < scanCycles.Count; i++)
                {
                    values[i] = scanCycles[i].Value;
                }
                return values;
            }
            set
            {
                // Only a non-null array of exactly MAX_SCANCYCLE_LISTCOUNT values is accepted. For
                // example, nine or eleven values throw ArgumentOutOfRangeException and leave the
                // stored list untouched.
                if (value == null)
                    throw new ArgumentNullException();

                if (value.Length != MAX_SCANCYCLE_LISTCOUNT)
                    throw new ArgumentOutOfRangeException();

                ScanCycleValueList scanCycles = new ScanCycleValueList(value);
                // Sorted before storing, the same step ChangesScanCycles takes after edits; unlike
                // that method, this does not refresh ValidScanCycles.
                scanCycles.Sort();
                InternalScanCycles = scanCycles;
            }
        }

        /// <summary>
        /// Wraps each stored value in list order: entries flagged WritableOnly become a
        /// ScanCycleInfo, and all others a UserScanCycleInfo.
        /// </summary>
        public ScanCycleInfoList GetScanCycleInfos()
        {
            ScanCycleInfoList infos = new ScanCycleInfoList();
            ScanCycleInfo info;
            foreach (ScanCycleValue value in InternalScanCycles)
            {
                if (value.WritableOnly)
                {
                    info = new ScanCycleInfo(value);
                }
                else
                {
                    info = new UserScanCycleInfo(value);
                }
                infos.Add(info);
            }
            return infos;
        }

        /// <summary>
        /// Maps old values to new ones. Each list position is looked up once by its current value,
        /// so a table such as {1→2, 2→1} swaps the two entries instead of chaining them. For
        /// example, an entry 2→200 replaces the ScanCycleValue holding 2 with one holding 200.
        /// Values absent from the table stay as they are, and a null table does nothing.
        /// </summary>
        public void ChangesScanCycles(ChangedScanCycleValueTable changesTable)
        {
            if (changesTable == null)
            {
                return;
            }
            bool changed = false;
            ScanCycleValueList scanCycles = InternalScanCycles;

            for (int i = 0; i < scanCycles.Count; i++)
            {
                UInt16 newValue = 0;
                if (changesTable.TryGetValue(scanCycles[i].Value, out newValue))
                {
                    changed = true;
                    scanCycles[i] = new ScanCycleValue(newValue);
                }
            }
            // The list is re-sorted and the static ValidScanCycles rebuilt only when something was
            // replaced; the rebuild reads CurrentConfig's list, not this instance's.
            if (changed)
            {
                scanCycles.Sort();
                UpdateValidScanCycles();
            }
        }

        //----------------------------------------------------------------
        //
        //----------------------------------------------------------------
        public void Save()
        {
            // Writes this instance to the same path that Load reads.
            ConfigSerializer.Serialize(this, GetFilePath());
        }

        private static string GetFilePath()
        {
            // The path follows the entry assembly's location, so a different host executable reads
            // and writes a different file.
            Assembly assy = Assembly.GetEntryAssembly();
            return Path.Combine(
                Path.GetDirectoryName(assy.Location), XML_OPC_CONFIG);
        }

        private static OpcConfig Load(string fileName)
        {
            OpcConfig config = null;

            try
            {
                // The as cast turns a result of another type into null, which the default branch
                // below then handles.
                config = ConfigSerializer.Deserialize(typeof(OpcConfig), fileName)
                        as OpcConfig;
            }
            catch (DalmeVikFileNotFoundException)
            {
                //## ignore error
            }

            // A missing file and a null or mismatched result both yield a default OpcConfig; any
            // other exception from deserialization propagates to the caller of Create.
            if (config == null)
            {
                //## create default setting .
                config = new OpcConfig();
            }

            return config;
        }

        //----------------------------------------------------------------
        //
        //----------------------------------------------------------------
        public static OpcConfig CurrentConfig
        {
            get
            {
                // Loads on first access; afterwards the cached instance is returned and the file
                // is not read again, so later edits to it are not seen here.
                Create();
                return _CurrentConfig;
            }
        }

        //----------------------------------------------------------------
        //
        //----------------------------------------------------------------
        public static void Create()
        {
            // Only the first call reads the file; later calls leave the cached instance in place.
            if (_CurrentConfig == null)
            {
                _CurrentConfig = Load(GetFilePath());
            }
        }

        //----------------------------------------------------------------
        //
        //----------------------------------------------------------------
        private static void UpdateValidScanCycles()
        {
            if (_ValidScanCycles == null)
            {
                return;
            }

            // Reading CurrentConfig here may itself trigger the initial Load.
            ScanCycleValueList scanCycles = CurrentConfig.InternalScanCycles;

            // Cleared and refilled so the entries follow the list order, each keyed by the value's
            // ToString text with the numeric cycle as its value.
            _ValidScanCycles.Clear();
            foreach (ScanCycleValue scanCycle in scanCycles)
            {
                _ValidScanCycles.Add(scanCycle.ToString(), scanCycle.Value);
            }
        }

        public static ValidEnumValue ValidScanCycles
        {
            get {
                // Built on first access and filled at once from the current configuration; later
                // ChangesScanCycles calls keep it in step.
                if (_ValidScanCycles == null) {
                    _ValidScanCycles = new ValidEnumValue("ScanCycle");
                    UpdateValidScanCycles();
                }
                return _ValidScanCycles;
            }
        }
    }

    //----------------------------------------------------------------
    //
    //----------------------------------------------------------------
    public class TagConfiguration
    {
        private string _FileName;

        public TagConfiguration() { }

        [XmlAttribute("File")]
        public string FileName
        {
            // A missing File attribute reads back as an empty string rather than null.
            get { return (_FileName != null) ? _FileName : string.Empty; }
            set { _FileName = value; }
        }
    }

    public class Simulation
    {
        /// <summary>
        /// Interval bounds and step in milliseconds; the Interval setter stores any value
        /// unchanged, so these constants are not applied there.
        /// </summary>
        public static readonly int
            MinInterval = 100;      // [ms]
        public static readonly int
            MaxInterval = 100000;   // [ms]
        public static readonly int
            IncrementUnit = 100;    // [ms]

        private bool
            _Enabled;
        private string
            _FileName;
        /// <summary>
        /// A new Simulation, or one whose XML lacks an Interval attribute, starts at MinInterval
        /// (100 ms).
        /// </summary>
        private int
            _Interval = MinInterval;

        public Simulation() { }

        [XmlAttribute("Enabled")]
        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }

        [XmlAttribute("Interval")]
        public int Interval
        {
            get { return _Interval; }
            set { _Interval = value; }
        }

        [XmlAttribute("File")]
        public string FileName
        {
            // Same null-to-empty rule as TagConfiguration.FileName.
            get { return (_FileName != null) ? _FileName : string.Empty; }
            set { _FileName = value; }
        }
    }
}
