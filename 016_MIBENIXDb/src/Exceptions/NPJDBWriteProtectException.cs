/*
 * Write-protect exception, produced by IOExceptionToNPJDBException for one specific IOException
 * HResult. Constructors forward to the base, and the message key is
 * MMK.NPJDBWriteProtectException.
 */
using System;

using APSTEnv;

namespace MIBENIXDb.Exceptions
{
    /// <summary>
    /// 書き込み禁止
    /// </summary>
    public class NPJDBWriteProtectException : NPJDBException
    {
        public NPJDBWriteProtectException()
        {
        }

        public NPJDBWriteProtectException(string message)
            : base(message)
        {
        }

        public NPJDBWriteProtectException(string message, Exception inner_exception)
            : base(message, inner_exception)
        {
        }

        public override KeyString MessageManager_Key
        {
            get
            {
                return MMK.NPJDBWriteProtectException;
            }
        }
    }
}
