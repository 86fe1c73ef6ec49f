/*
 * Operation exception that ActionInfo throws when a column-change event comes from a sender that
 * is not a MIBENIX_DataTable. Constructors forward to the base; the key is
 * MMK.NPJDBOperationException.
 */
using System;
using APSTEnv;

namespace MIBENIXDb.Exceptions
{
    /// <summary>
    /// 操作不能例外
    /// </summary>
    public class NPJDBOperationException : NPJDBException
    {
        public NPJDBOperationException()
        {
        }

        public NPJDBOperationException(string message)
            : base(message)
        {
        }

        public NPJDBOperationException(string message, Exception inner_exception)
            : base(message, inner_exception)
        {
        }

        public override KeyString MessageManager_Key
        {
            get
            {
                return MMK.NPJDBOperationException;
            }
        }
    }
}
