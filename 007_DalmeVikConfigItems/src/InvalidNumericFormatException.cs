/*
 * Value exception that adds nothing to its base except passing the numeric-format error code.
 */
using DalmeVik.Config.ProEasy;

namespace DalmeVik.Config.Items
{
    public class InvalidNumericFormatException : InvalidValueException
    {
        public InvalidNumericFormatException(string paramName, object value)
            : base(paramName, value, ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALID_NUMERIC_FORMAT)
        { }
    }
}
