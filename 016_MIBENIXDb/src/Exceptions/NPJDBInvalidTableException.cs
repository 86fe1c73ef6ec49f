/*
 * Invalid-table exception, thrown by DataSetWriter when a required table is missing, no version
 * could be read, or no compatibility row matches. Key: MMK.NPJDBInvalidTableException.
 */
using System;
using APSTEnv;

namespace MIBENIXDb.Exceptions
{
    /// <summary>
    /// NPJの不正なテーブル操作例外
    /// </summary>
    public class NPJDBInvalidTableException : NPJDBException
    {
        public NPJDBInvalidTableException()
        {
        }

        public NPJDBInvalidTableException(string message)
            : base(message)
        {
        }

        public NPJDBInvalidTableException(string message, Exception inner_exception)
            : base(message, inner_exception)
        {
        }

        public override KeyString MessageManager_Key
        {
            get
            {
                return MMK.NPJDBInvalidTableException;
            }
        }
    }
}
