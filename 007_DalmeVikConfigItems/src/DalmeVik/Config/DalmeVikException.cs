using System;
using DalmeVik.Config.ProEasy;

namespace DalmeVik.Config
{
    /// <summary>
    /// Base of the configuration's exceptions. Built from an error code, its message is the device server's
    /// text for that code, a format string that subclasses fill; built around another exception, it carries
    /// that exception's message.
    /// </summary>
    public class DalmeVikException : Exception
    {
        private int _ErrorCode;

        public DalmeVikException(int errorCode)
            : base(ProEasyAPI.EasyLoadErrorMessage(errorCode))
        {
            _ErrorCode = errorCode;
        }

        public DalmeVikException(Exception innerException)
            : base(innerException.Message, innerException)
        {
        }

        public int ErrorCode
        {
            get { return _ErrorCode; }
        }
    }
}
