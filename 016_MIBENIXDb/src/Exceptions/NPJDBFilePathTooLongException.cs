/*
 * Path-too-long exception with no state of its own. Its message key is
 * MMK.NPJDBFILE_COPY_ERROR_PATH_TOO_LONG, named after a copy error rather than after the class
 * like the other NPJDB keys.
 */
using System;
using APSTEnv;

namespace MIBENIXDb.Exceptions
{
    /// <summary>
    /// パス長超過例外
    /// </summary>
    public class NPJDBFilePathTooLongException : NPJDBException
    {
        public NPJDBFilePathTooLongException()
        {
        }

        public NPJDBFilePathTooLongException(string message)
            : base(message)
        {
        }

        public NPJDBFilePathTooLongException(string message, Exception inner_exception)
            : base(message, inner_exception)
        {
        }

        public override KeyString MessageManager_Key
        {
            get
            {
                return MMK.NPJDBFILE_COPY_ERROR_PATH_TOO_LONG;
            }
        }
    }
}
