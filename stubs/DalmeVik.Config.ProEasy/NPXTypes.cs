// Stand-in: the data types and exceptions of the device server's project API (DalmeVik.Config.ProEasy), the
// managed face of the server's native API over the network project it has loaded. See ProEasyAPI.cs.
using System;

namespace DalmeVik.Config.ProEasy
{
    /// <summary>
    /// The loaded network project: its file, build number and node count.
    /// </summary>
    public class NPX_NPXInformation
    {
        public string NPXFilePath;
        public uint MIBENIXBuildNumber;
        public int NodeCount;
    }

    /// <summary>
    /// A node; NodeType is 0 ProServerEX, 1 AGP, 2 GP, 3 WinGP.
    /// </summary>
    public class NPX_NodeInformation
    {
        public string NodeName;
        public int NodeType;
        public int MachineCount;
    }

    public class NPX_MachineInformation
    {
        public string MachineName;
    }

    public class ProtocolDriverInformation
    {
        public string ProtoclDriverName;
    }

    public class NPX_SymbolSheetInformation
    {
        public string SymbolSheetName;
    }

    /// <summary>
    /// A symbol's kind: the data type code of a value (Bit 1 … String 12, Group 0x8000), or
    /// ProEasyDataType.SymbolSheet for a sheet.
    /// </summary>
    public class NPX_SymbolInformation
    {
        public ushort AppKind;
    }

    public class NPX_SymbolInformationEX : NPX_SymbolInformation
    {
        public string SymbolName;
        public ushort DataCount;
        public string DeviceAddress;
        public string Comment;
    }

    [Flags]
    public enum NPX_SymbolSheetTypes
    {
        Local = 1,
        Global = 2
    }

    public static class ProEasyDataType
    {
        /// <summary>
        /// The AppKind of a symbol sheet, apart from every data type code.
        /// </summary>
        public const ushort SymbolSheet = 0x4000;
    }

    public class NodeNotFoundException : Exception
    {
        public NodeNotFoundException(string nodeName)
            : base(string.Format(ProEasyAPI.EasyLoadErrorMessage(ProEasyAPI.ERR_NODE_NOT_FOUND), nodeName))
        {
        }
    }

    public class MachineNotFoundException : Exception
    {
        public MachineNotFoundException(string machineName)
            : base(string.Format(ProEasyAPI.EasyLoadErrorMessage(ProEasyAPI.ERR_MACHINE_NOT_FOUND), machineName))
        {
        }
    }

    public class InvalidSymbolOrDeviceException : Exception
    {
        public InvalidSymbolOrDeviceException(string symbolOrDevice)
            : base(string.Format(ProEasyAPI.EasyLoadErrorMessage(ProEasyAPI.ERR_INVALID_SYMBOL_OR_DEVICE), symbolOrDevice))
        {
        }
    }
}
