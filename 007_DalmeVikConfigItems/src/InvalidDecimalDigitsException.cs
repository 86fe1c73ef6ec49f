/*
 * Value exception that adds nothing to its base except passing the decimal-digits error code.
 */
using DalmeVik.Config.ProEasy;

namespace DalmeVik.Config.Items
{
    public class InvalidDecimalDigitsException : InvalidValueException
    {
        public InvalidDecimalDigitsException(string paramName, object value)
            : base(paramName, value, ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALID_DECIMAL_DIGITS)
        { }
    }
}
