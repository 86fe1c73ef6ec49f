/*
 * Disk-not-ready exception, thrown by NPJDBException.IOExceptionToNPJDBException for one specific
 * IOException HResult. It adds no state, forwards its constructors and returns
 * MMK.NPJDBDiskNotReadyException as key.
 */
using System;

using APSTEnv;

namespace MIBENIXDb.Exceptions
{
    /// <summary>
    /// ディスクなし
    /// </summary>
    public class NPJDBDiskNotReadyException : NPJDBException
    {
        public NPJDBDiskNotReadyException()
        {
        }

        public NPJDBDiskNotReadyException(string message)
            : base(message)
        {
        }

        public NPJDBDiskNotReadyException(string message, Exception inner_exception)
            : base(message, inner_exception)
        {
        }

        public override KeyString MessageManager_Key
        {
            get
            {
                return MMK.NPJDBDiskNotReadyException;
            }
        }
    }
}
