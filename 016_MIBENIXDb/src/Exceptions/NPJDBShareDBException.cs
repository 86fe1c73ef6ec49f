/*
 * Exception type with no state of its own; it forwards its constructors to NPJDBException and
 * reports MMK.NPJDBShareDBException as its message key.
 */
using System;
using APSTEnv;

namespace MIBENIXDb.Exceptions
{
    /// <summary>
    /// 編集不能例外
    /// </summary>
    public class NPJDBShareDBException : NPJDBException
    {
        public NPJDBShareDBException()
        {
        }

        public NPJDBShareDBException(string message)
            : base(message)
        {
        }

        public NPJDBShareDBException(string message, Exception inner_exception)
            : base(message, inner_exception)
        {
        }

        public override KeyString MessageManager_Key
        {
            get
            {
                return MMK.NPJDBShareDBException;
            }
        }
    }
}
