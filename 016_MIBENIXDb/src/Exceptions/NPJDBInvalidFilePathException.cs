/*
 * Invalid-path exception that DataSetWriter throws for ArgumentException and
 * DirectoryNotFoundException during file copies. It only forwards constructors and returns
 * MMK.NPJDBInvalidFilePathException as its message key.
 */
using System;

using APSTEnv;

namespace MIBENIXDb.Exceptions
{
    /// <summary>
    /// 無効なパス操作例外
    /// </summary>
    public class NPJDBInvalidFilePathException : NPJDBException
    {
        public NPJDBInvalidFilePathException()
        {
        }

        public NPJDBInvalidFilePathException(string message)
            : base(message)
        {
        }

        public NPJDBInvalidFilePathException(string message, Exception inner_exception)
            : base(message, inner_exception)
        {
        }

        public override KeyString MessageManager_Key
        {
            get
            {
                return MMK.NPJDBInvalidFilePathException;
            }
        }
    }
}
