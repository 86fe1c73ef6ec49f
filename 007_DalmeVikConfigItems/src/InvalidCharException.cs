/*
 * Exception for a parameter value that holds characters it may not contain. It keeps those
 * characters and builds its message from error text that ProEasyAPI loads for the error code. That
 * text gets the parameter title and the characters joined by single spaces.
 */
using DalmeVik.Config.ProEasy;

namespace DalmeVik.Config.Items
{
    public class InvalidCharException : InvalidValueException
    {
        char[] _InvalidChars;

        public InvalidCharException(string paramName, object value, char[] invalidChars)
            : base(paramName, value, ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALID_CHAR)
        {
            InvalidChars = invalidChars;
        }

        public char[] InvalidChars
        {
            get
            {
                // A null list reads as an empty array, so the Message loop and callers need no
                // null check.
                if (_InvalidChars == null)
                {
                    return new char[] { };
                }
                return _InvalidChars;
            }
            private set
            {
                _InvalidChars = value;
            }
        }

        public override string Message
        {
            get
            {
                System.Text.StringBuilder invChars = new System.Text.StringBuilder();
                char[] chars = InvalidChars;
                for (int i = 0; i < chars.Length; i++)
                {
                    invChars.Append(chars[i]);
                    // A space goes only between characters, so {'<','>'} becomes "< >" with no
                    // trailing space.
                    if (i < chars.Length - 1)
                        invChars.Append(" ");
                }
                string errorMessage = ProEasyAPI.EasyLoadErrorMessage(this.ErrorCode);
                // Format index 0 receives the parameter title and index 1 the joined characters.
                return string.Format(errorMessage, ParamTitle, invChars.ToString());
            }
        }
    }
}
