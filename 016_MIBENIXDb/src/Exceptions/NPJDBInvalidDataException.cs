/*
 * Invalid-database exception, thrown when an existing file fails to open with the checked OLE DB
 * error and for other OLE DB read failures in GetCompatibilityInfo. Key:
 * MMK.NPJDBInvalidDataException.
 */
using System;
using APSTEnv;

namespace MIBENIXDb.Exceptions
{
    /// <summary>
    /// NPJの不正なデータベース例外
    /// </summary>
    public class NPJDBInvalidDataException : NPJDBException
    {
        public NPJDBInvalidDataException()
        {
        }

        public NPJDBInvalidDataException(string message)
            : base(message)
        {
        }

        public NPJDBInvalidDataException(string message, Exception inner_exception)
            : base(message, inner_exception)
        {
        }

        public override KeyString MessageManager_Key
        {
            get
            {
                return MMK.NPJDBInvalidDataException;
            }
        }
    }
}
