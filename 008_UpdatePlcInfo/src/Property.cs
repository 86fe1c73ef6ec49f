using System;

using ComSystem.BaseClasses.EditDriver;

namespace UpdatePlcInfo
{
    /// <summary>
    /// Model class of the property information
    /// </summary>
    public class Property
    {
        /// <summary>
        /// String fields start empty rather than null, so callers can compare and format them
        /// without null checks.
        /// </summary>
        private string _name;
        private string _dllName;
        private uint _plcId;
        private string _makerName;
        private string _venderName;
        private string _version;
        private string _runTimeVersion;
        private string _attestationKey;
        private string _stringMode;
        private string _deviceItemSize;
        private string _systemDeviceInfo;
        private string _portSio;
        private string _portUdp;
        private string _portTcp;
        private string _portGmu;
        private string _portUsb;
        private bool _isSoftPlcType;
        private ushort _hmiPlatform;

        /// <summary>
        /// Constructor
        /// </summary>
        public Property()
        {
            _name = string.Empty;
            _dllName = string.Empty;
            _plcId = 0;
            _makerName = string.Empty;
            _venderName = string.Empty;
            _version = string.Empty;
            _runTimeVersion = string.Empty;
            _attestationKey = string.Empty;
            _stringMode = string.Empty;
            _deviceItemSize = string.Empty;
            _systemDeviceInfo = string.Empty;
            _portSio = string.Empty;
            _portUdp = string.Empty;
            _portTcp = string.Empty;
            _portGmu = string.Empty;
            _portUsb = string.Empty;
            _isSoftPlcType = false;
            // HmiPlatform defaults to 1; every other field defaults to empty or zero.
            _hmiPlatform = 1;
        }

        /// <summary>
        /// Property-name
        /// </summary>
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        /// <summary>
        /// DLL-name
        /// </summary>
        public string DllName
        {
            set { _dllName = value; }
            get { return _dllName; }
        }

        /// <summary>
        /// Property ID (Maker ID + PLC type ID)
        /// </summary>
        public uint PLCID
        {
            // PLCID packs the maker ID into the high 16 bits and the type ID into the low 16 bits.
            set { _plcId = value; }
            get { return _plcId; }
        }
        /// <summary>
        /// Maker ID
        /// </summary>
        public uint MakerID
        {
            // For example, 0x00120034 gives maker ID 0x12.
            get { return ((_plcId & 0xFFFF0000) >> 16); }
        }
        /// <summary>
        /// PLC type ID
        /// </summary>
        public uint TypeID
        {
            // For the same value, 0x00120034 gives type ID 0x34.
            get { return ((_plcId & 0x0000FFFF)); }
        }

        /// <summary>
        /// Maker name
        /// </summary>
        public string MakerName
        {
            set { _makerName = value; }
            get { return _makerName; }
        }
        /// <summary>
        /// Company of edition name (Drivers, for manufacturer)
        /// </summary>
        public string VenderName
        {
            set { _venderName = value; }
            get { return _venderName; }
        }
        /// <summary>
        /// Edition revision (DLL file name)
        /// </summary>
        public string Version
        {
            set { _version = value; }
            get { return _version; }
        }
        /// <summary>
        /// Version information
        /// </summary>
        public string RunTimeVersion
        {
            set { _runTimeVersion = value; }
            get { return _runTimeVersion; }
        }
        /// <summary>
        /// Attestation key
        /// </summary>
        public string AttestationKey
        {
            set { _attestationKey = value; }
            get { return _attestationKey; }
        }
        /// <summary>
        /// BCD code/binary code
        /// </summary>
        public string StringMode
        {
            set { _stringMode = value; }
            get { return _stringMode; }
        }
        /// <summary>
        /// Maximum value/Device address size of a device number
        /// </summary>
        public string DeviceItemSize
        {
            set { _deviceItemSize = value; }
            get { return _deviceItemSize; }
        }
        /// <summary>
        /// SystemDeviceInfo
        /// </summary>
        public string SystemDeviceInfo
        {
            set { _systemDeviceInfo = value; }
            get { return _systemDeviceInfo; }
        }
        /// <summary>
        /// Number of SIO ports
        /// </summary>
        public string PortSIO
        {
            set { _portSio = value; }
            get { return _portSio; }
        }
        /// <summary>
        /// UDP port number
        /// </summary>
        public string PortUDP
        {
            set { _portUdp = value; }
            get { return _portUdp; }
        }
        /// <summary>
        /// TCP port number
        /// </summary>
        public string PortTCP
        {
            set { _portTcp = value; }
            get { return _portTcp; }
        }
        /// <summary>
        /// GMU port no.
        /// </summary>
        public string PortGMU
        {
            set { _portGmu = value; }
            get { return _portGmu; }
        }
        /// <summary>
        /// USB port no.
        /// </summary>
        public string PortUSB
        {
            set { _portUsb = value; }
            get { return _portUsb; }
        }
        /// <summary>
        /// Whether it is SoftPLC
        /// </summary>
        public bool IsSoftPlcType
        {
            set { _isSoftPlcType = value; }
            get { return _isSoftPlcType; }
        }
        /// <summary>
        /// Target HMI
        /// </summary>
        public ushort HmiPlatform
        {
            set { _hmiPlatform = value; }
            get { return _hmiPlatform; }
        }
    }
}
