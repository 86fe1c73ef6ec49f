/*
 * Access-denied exception that DataSetWriter throws when a file copy raises
 * UnauthorizedAccessException. Constructors only forward to NPJDBException, and the message key is
 * MMK.NPJDBAccessDeniedException.
 */
using System;

using APSTEnv;

namespace MIBENIXDb.Exceptions
{
    /// <summary>
    /// ファイルアクセス権限なし
    /// </summary>
    public class NPJDBAccessDeniedException : NPJDBException
    {
        public NPJDBAccessDeniedException()
        {
        }

        public NPJDBAccessDeniedException(string message)
            : base(message)
        {
        }

        public NPJDBAccessDeniedException(string message, Exception inner_exception)
            : base(message, inner_exception)
        {
        }

        public override KeyString MessageManager_Key
        {
            get
            {
                return MMK.NPJDBAccessDeniedException;
            }
        }
    }
}
