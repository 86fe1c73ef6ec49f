/*
 * Disk-full exception, thrown by NPJDBException.IOExceptionToNPJDBException for one specific
 * IOException HResult. It adds no state, forwards its constructors and returns
 * MMK.NPJDBDiskFullException as key.
 */
using System;

using APSTEnv;

namespace MIBENIXDb.Exceptions
{
    /// <summary>
    /// ディスクフル
    /// </summary>
    public class NPJDBDiskFullException : NPJDBException
    {

        public NPJDBDiskFullException()
        {
        }

        public NPJDBDiskFullException(string message)
            : base(message)
        {
        }

        public NPJDBDiskFullException(string message, Exception inner_exception)
            : base(message, inner_exception)
        {
        }

        public override KeyString MessageManager_Key
        {
            get
            {
                return MMK.NPJDBDiskFullException;
            }
        }
    }
}
