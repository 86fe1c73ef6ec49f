/*
 * Names the configuration tool's error codes as integer constants running from 3001 to 3034
 * without a gap. Nothing here acts on them. DalmeVikException passes a code to
 * ProEasyAPI.EasyLoadErrorMessage for its message and keeps it in ErrorCode, so each constant is
 * only a key into the device server's table.
 */
namespace DalmeVik.Config
{
    /// <summary>
    /// The configuration tool's codes in the device server's error table; ProEasyAPI.EasyLoadErrorMessage gives
    /// the text of each.
    /// </summary>
    public static class ConfigErrorCodes
    {
        /// <summary>
        /// The message lookup takes the number alone, so each value must stay distinct. Changing a
        /// value changes which text an exception built from that constant shows.
        /// </summary>
        public const int TERRCODE_OPC_TOOL_INVALID_PARAMETER = 3001;
        public const int TERRCODE_OPC_TOOL_INVALIDVALUE = 3002;
        public const int TERRCODE_OPC_TOOL_INVALID_ENUM = 3003;
        public const int TERRCODE_OPC_TOOL_INVALID_NUMERIC = 3004;
        public const int TERRCODE_OPC_TOOL_INVALID_NUMERIC_FORMAT = 3005;
        public const int TERRCODE_OPC_TOOL_INVALID_DECIMAL_DIGITS = 3006;
        public const int TERRCODE_OPC_TOOL_INVALID_RANGE = 3007;
        public const int TERRCODE_OPC_TOOL_INVALID_RANGE_GE_LT = 3008;
        public const int TERRCODE_OPC_TOOL_INVALID_RANGE_GT_LE = 3009;
        public const int TERRCODE_OPC_TOOL_INVALID_LENGHT = 3010;
        public const int TERRCODE_OPC_TOOL_INVALID_CHAR = 3011;
        public const int TERRCODE_OPC_TOOL_ITEMNAME_EXIST = 3012;
        public const int TERRCODE_OPC_TOOL_CONTAINS_GROUPARRAY = 3013;
        public const int TERRCODE_OPC_TOOL_TAGS_SIZE_OVER = 3014;
        public const int TERRCODE_OPC_TOOL_TAGS_COUNT_OVER = 3015;
        public const int TERRCODE_OPC_TOOL_CHECK_TAGS_SIZE = 3016;
        public const int TERRCODE_OPC_TOOL_CHECK_TAGS_COUNT = 3017;
        public const int TERRCODE_OPC_TOOL_IMPORT_ITEMTYPE_UNMATCH = 3018;
        public const int TERRCODE_OPC_TOOL_NODETYPE_NOT_EQUAL = 3019;
        public const int TERRCODE_OPC_TOOL_NODE_NOT_FOUND = 3020;
        public const int TERRCODE_OPC_TOOL_MACHINE_NOT_FOUND = 3021;
        public const int TERRCODE_OPC_TOOL_SYMBOLSHEET_NOT_FOUND = 3022;
        public const int TERRCODE_OPC_TOOL_SYMBOL_NOT_FOUND = 3023;
        public const int TERRCODE_OPC_TOOL_DEVICEADDRESS_NOT_EQUAL = 3024;
        public const int TERRCODE_OPC_TOOL_INVALID_DEVICEADDRESS = 3025;
        public const int TERRCODE_OPC_TOOL_NOTEQUAL_NAME = 3026;
        public const int TERRCODE_OPC_TOOL_NOTEQUAL_DATATYPE = 3027;
        public const int TERRCODE_OPC_TOOL_NOTEQUAL_DATACOUNT = 3028;
        public const int TERRCODE_OPC_TOOL_DATACOUNT_RANGE = 3029;
        public const int TERRCODE_OPC_TOOL_DUPLICATE_NAME = 3030;
        public const int TERRCODE_OPC_TOOL_NPX_GROUPARRAY = 3031;
        public const int TERRCODE_OPC_TOOL_SAVE_EMPTY_NPX = 3032;
        /// <summary>
        /// DalmeVikFileNotFoundException is built on this code and passes its text to string.Format
        /// with the file name as the only argument, so this entry's text is read as a format
        /// string.
        /// </summary>
        public const int TERRCODE_OPC_TOOL_FILE_OPEN_FAILED = 3033;
        public const int TERRCODE_OPC_TOOL_DUPLICATION_SCANCYCLE = 3034;
    }
}
