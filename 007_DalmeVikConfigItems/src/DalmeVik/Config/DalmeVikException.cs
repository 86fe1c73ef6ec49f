using System;
using DalmeVik.Config.ProEasy;

namespace DalmeVik.Config
{
    /// <summary>
    /// Base of the configuration's exceptions. Built from an error code, its message is the device server's
    /// text for that code, a format string that subclasses fill; built around another exception, it stands in
    /// its place, with its message and its cause, so that the message is not shown twice.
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
            : base(innerException.Message, innerException.InnerException)
        {
        }

        public int ErrorCode
        {
            get { return _ErrorCode; }
        }
    }
}
