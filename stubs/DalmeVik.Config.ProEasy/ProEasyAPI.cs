// Stand-in: the device server's project API (DalmeVik.Config.ProEasy), the managed face of the server's native
// API over the network project it has loaded. The server can't be had, so this reads the network project itself:
// the file DalmeVik.npx beside the program, in the stand-ins' own format (stubs/NetworkProject/NetworkProject.cs).
// A symbol is named by its path "Sheet.Symbol.Member" (or "Symbol.Member", looked up in every sheet) within a
// machine named "Node.Machine". A device address is a device name and a word number (LS100); a bit tag's address
// adds the bit number 0-15 (LS100.3).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using StandIn.NetworkProject;

namespace DalmeVik.Config.ProEasy
{
    public static class ProEasyAPI
    {
        public static readonly string PROJECT_FILE = "DalmeVik.npx";

        // The stand-in's own codes; the configuration tool's codes (3001-3034) are its ConfigErrorCodes.
        public const int ERR_NODE_NOT_FOUND = 1001;
        public const int ERR_MACHINE_NOT_FOUND = 1002;
        public const int ERR_INVALID_SYMBOL_OR_DEVICE = 1003;

        private static readonly Dictionary<int, string> Messages = new Dictionary<int, string>
        {
            { ERR_NODE_NOT_FOUND, "The node {0} is not in the network project." },
            { ERR_MACHINE_NOT_FOUND, "The machine {0} is not in the network project." },
            { ERR_INVALID_SYMBOL_OR_DEVICE, "{0} is neither a symbol nor a valid device address." },
            { 3001, "The parameter {0} is invalid." },
            { 3002, "{0}The value '{1}' is invalid." },
            { 3003, "{0}'{1}' is not one of the allowed values." },
            { 3004, "{0}'{1}' is not a number." },
            { 3005, "{0}{1} does not fit the parameter's number type." },
            { 3006, "{0}The number of decimal places must not exceed {1}." },
            { 3007, "{0}The value must be from {1} to {2}." },
            { 3008, "{0}The value must be at least {1} and less than {2}." },
            { 3009, "{0}The value must be more than {1} and at most {2}." },
            { 3010, "{0}The length must be from {1} to {2} characters." },
            { 3011, "{0}These characters are not allowed: {1}" },
            { 3012, "The name {0} is already used." },
            { 3013, "{0} holds a group array and cannot be added." },
            { 3014, "The machine's tags are over the total size limit." },
            { 3015, "The machine holds more tags than its limit." },
            { 3016, "Adding this item would take the machine's tags over the total size limit." },
            { 3017, "Adding this item would take the machine over its tag count limit." },
            { 3018, "An item of another kind already has this name." },
            { 3019, "The node type differs from the network project's." },
            { 3020, "The node is not in the network project." },
            { 3021, "The machine is not in the network project." },
            { 3022, "The symbol sheet is not in the network project." },
            { 3023, "The symbol is not in the network project." },
            { 3024, "The device address differs from the symbol's." },
            { 3025, "The device address is invalid." },
            { 3026, "The tag name differs from the symbol name." },
            { 3027, "The data type differs from the symbol's." },
            { 3028, "The data count differs from the symbol's." },
            { 3029, "The data count is out of the range of the data type." },
            { 3030, "The name is that of a symbol sheet of the machine." },
            { 3031, "The symbol is a group array, which cannot be a tag group." },
            { 3032, "No network project is loaded: the configuration cannot be saved." },
            { 3033, "The file {0} could not be opened." },
            { 3034, "This scan cycle is already in the list." }
        };

        private static readonly Regex DeviceAddress = new Regex(@"^([A-Za-z]+)([0-9]+)(?:\.([0-9]+))?$");

        private static Project _Project;

        private static Project Project
        {
            get
            {
                if (_Project == null)
                {
                    Initialize();
                }
                return _Project;
            }
        }

        /// <summary>
        /// Loads the network project file shipped beside the program.
        /// </summary>
        public static void Initialize()
        {
            _Project = Project.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, PROJECT_FILE));
        }

        public static string EasyLoadErrorMessage(int errorCode)
        {
            string message;
            if (Messages.TryGetValue(errorCode, out message))
            {
                return message;
            }
            return "Error " + errorCode + ".";
        }

        public static NPX_NPXInformation GetNPXInfo()
        {
            uint buildNumber;
            uint.TryParse(Project.BuildNumber, out buildNumber);
            return new NPX_NPXInformation
            {
                NPXFilePath = Project.Path,
                MIBENIXBuildNumber = buildNumber,
                NodeCount = Project.Nodes.Count
            };
        }

        public static NPX_NodeInformation[] GetNodeInfosFromIndex(int start, int count)
        {
            return Project.Nodes.GetRange(start, count).ConvertAll(ToInfo).ToArray();
        }

        public static NPX_NodeInformation GetNodeInfoFromNodeName(string nodeName)
        {
            return ToInfo(FindNode(nodeName));
        }

        public static NPX_MachineInformation[] GetMachineInfosFromIndex(string nodeName, int start, int count)
        {
            return FindNode(nodeName).Machines.GetRange(start, count).ConvertAll(
                m => new NPX_MachineInformation { MachineName = m.Name }).ToArray();
        }

        public static NPX_MachineInformation GetMachineInfoFromMachineName(string nodeName, string machineName)
        {
            return new NPX_MachineInformation { MachineName = FindMachine(nodeName, machineName).Name };
        }

        public static ProtocolDriverInformation GetProtoclDriverInfo(string nodeName, string machineName)
        {
            return new ProtocolDriverInformation { ProtoclDriverName = FindMachine(nodeName, machineName).Driver };
        }

        public static int GetCountOfSymbolSheet(string nodeName, string machineName, NPX_SymbolSheetTypes types)
        {
            return FindSheets(nodeName, machineName, types).Count;
        }

        public static NPX_SymbolSheetInformation[] GetSymbolSheetInfos(
            string nodeName, string machineName, NPX_SymbolSheetTypes types, int start, int count)
        {
            return FindSheets(nodeName, machineName, types).GetRange(start, count).ConvertAll(
                s => new NPX_SymbolSheetInformation { SymbolSheetName = s.Name }).ToArray();
        }

        /// <summary>
        /// The number of symbols of a sheet, or of members of a symbol.
        /// </summary>
        public static int GetCountOfSymbolMember(string nodeMachineName, string symbolName)
        {
            Sheet sheet;
            Symbol symbol = FindSymbol(FindMachine(nodeMachineName), symbolName, out sheet);
            return (symbol != null) ? symbol.Members.Count : sheet.Symbols.Count;
        }

        /// <summary>
        /// The named sheet or symbol first, then its symbols or members: count entries at most.
        /// </summary>
        public static NPX_SymbolInformationEX[] GetSymbolInformationEX(string nodeMachineName, string symbolName, int count)
        {
            Sheet sheet;
            Symbol symbol = FindSymbol(FindMachine(nodeMachineName), symbolName, out sheet);
            List<NPX_SymbolInformationEX> infos = new List<NPX_SymbolInformationEX>();
            if (symbol == null)
            {
                infos.Add(new NPX_SymbolInformationEX
                {
                    SymbolName = sheet.Name, AppKind = ProEasyDataType.SymbolSheet, DeviceAddress = "", Comment = ""
                });
            }
            foreach (Symbol s in (symbol == null) ? sheet.Symbols : new List<Symbol> { symbol }.Concat(symbol.Members))
            {
                infos.Add(ToInfo(s));
            }
            return infos.GetRange(0, Math.Min(count, infos.Count)).ToArray();
        }

        /// <summary>
        /// A symbol's device address, or a device address checked against the data type and written in its
        /// canonical form (upper-case device name, word number without leading zeros).
        /// </summary>
        public static string ChgSymbolToDevName(string nodeMachineName, string symbolOrAddress, int option, ushort appKind)
        {
            Machine machine = FindMachine(nodeMachineName);
            Match address = DeviceAddress.Match(symbolOrAddress);
            if (address.Success)
            {
                bool bit = appKind == (ushort)DataType.Bit;
                int word, bitNumber = 0;
                if (int.TryParse(address.Groups[2].Value, out word) && address.Groups[3].Success == bit &&
                    (!bit || int.TryParse(address.Groups[3].Value, out bitNumber) && bitNumber < 16))
                {
                    return address.Groups[1].Value.ToUpperInvariant() + word + (bit ? "." + bitNumber : "");
                }
            }
            Sheet sheet;
            Symbol symbol = FindSymbol(machine, symbolOrAddress, out sheet);
            if (symbol == null)
            {
                throw new InvalidSymbolOrDeviceException(symbolOrAddress);
            }
            return symbol.Address;
        }

        /// <summary>
        /// The size in bytes of count values of the data type.
        /// </summary>
        public static int GetSizeofBinData(ushort appKind, ushort count)
        {
            return (count * BitsPerValue(appKind) + 7) / 8;
        }

        /// <summary>
        /// The most values of the data type one device access reads: 256 words' worth.
        /// </summary>
        public static int GetDeviceAccessMaxFormAppkind(ushort appKind)
        {
            int bits = BitsPerValue(appKind);
            return (bits == 0) ? 0 : 256 * 16 / bits;
        }

        private static int BitsPerValue(ushort appKind)
        {
            switch ((DataType)appKind)
            {
                case DataType.Bit: return 1;
                case DataType.String: return 8;
                case DataType.SignedWord:
                case DataType.UnsignedWord:
                case DataType.HEXWord:
                case DataType.BCDWord: return 16;
                case DataType.SignedDWord:
                case DataType.UnsignedDWord:
                case DataType.HEXDWord:
                case DataType.BCDDWord:
                case DataType.Float: return 32;
                case DataType.Double: return 64;
                default: return 0;
            }
        }

        private static NPX_NodeInformation ToInfo(Node node)
        {
            return new NPX_NodeInformation { NodeName = node.Name, NodeType = (int)node.Type, MachineCount = node.Machines.Count };
        }

        private static NPX_SymbolInformationEX ToInfo(Symbol symbol)
        {
            return new NPX_SymbolInformationEX
            {
                SymbolName = symbol.Name, AppKind = (ushort)symbol.Type, DataCount = (ushort)symbol.Count,
                DeviceAddress = symbol.Address, Comment = symbol.Comment
            };
        }

        private static Node FindNode(string nodeName)
        {
            Node node = Project.FindNode(nodeName);
            if (node == null)
            {
                throw new NodeNotFoundException(nodeName);
            }
            return node;
        }

        private static Machine FindMachine(string nodeName, string machineName)
        {
            Machine machine = FindNode(nodeName).Machines.Find(m => Project.Same(m.Name, machineName));
            if (machine == null)
            {
                throw new MachineNotFoundException(nodeName + "." + machineName);
            }
            return machine;
        }

        /// <summary>
        /// The machine of a "Node.Machine" name.
        /// </summary>
        private static Machine FindMachine(string nodeMachineName)
        {
            int separator = nodeMachineName.IndexOf('.');
            if (separator < 0)
            {
                throw new MachineNotFoundException(nodeMachineName);
            }
            return FindMachine(nodeMachineName.Substring(0, separator), nodeMachineName.Substring(separator + 1));
        }

        private static List<Sheet> FindSheets(string nodeName, string machineName, NPX_SymbolSheetTypes types)
        {
            return FindMachine(nodeName, machineName).Sheets.FindAll(
                s => (types & (s.Type == SheetType.Local ? NPX_SymbolSheetTypes.Local : NPX_SymbolSheetTypes.Global)) != 0);
        }

        /// <summary>
        /// The symbol a path names, or null with the sheet when the path names a sheet.
        /// </summary>
        private static Symbol FindSymbol(Machine machine, string path, out Sheet sheet)
        {
            string[] names = path.Split('.');
            sheet = machine.Sheets.Find(s => Project.Same(s.Name, names[0]));
            Symbol symbol = null;
            List<Symbol> candidates = new List<Symbol>();
            if (sheet != null)
            {
                candidates = sheet.Symbols;
            }
            else
            {
                machine.Sheets.ForEach(s => candidates.AddRange(s.Symbols));
            }
            for (int i = (sheet != null) ? 1 : 0; i < names.Length; i++)
            {
                symbol = candidates.Find(s => Project.Same(s.Name, names[i]));
                if (symbol == null)
                {
                    throw new InvalidSymbolOrDeviceException(path);
                }
                candidates = symbol.Members;
            }
            return symbol;
        }
    }
}
