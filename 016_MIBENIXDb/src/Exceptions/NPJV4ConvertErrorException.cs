/*
 * Exception type with no state of its own; constructors forward to NPJDBException, and
 * MessageManager_Key returns MMK.NPJV4ConvertErrorException.
 */
using System;
using APSTEnv;

namespace MIBENIXDb.Exceptions
{
    /// <summary>
    /// Ver.4 例外処理
    /// </summary>
    public class NPJV4ConvertErrorException : NPJDBException
    {
        public NPJV4ConvertErrorException()
        {
        }

        public NPJV4ConvertErrorException(string message)
            : base(message)
        {
        }

        public NPJV4ConvertErrorException(string message, Exception inner_exception)
            : base(message, inner_exception)
        {
        }

        public override KeyString MessageManager_Key
        {
            get
            {
                return MMK.NPJV4ConvertErrorException;
            }
        }
    }
}
