/*
 * Undo failure exception with no state of its own. Its constructors forward to NPJDBException, and
 * MessageManager_Key returns MMK.MIBENIXUndoException instead of the base key.
 */
using System;
using APSTEnv;

namespace MIBENIXDb.Exceptions
{
    /// <summary>
    /// NPJのUNDO例外
    /// </summary>
    public class MIBENIXUndoException : NPJDBException
    {
        public MIBENIXUndoException()
        {
        }

        public MIBENIXUndoException(string message)
            : base(message)
        {
        }

        public MIBENIXUndoException(string message, Exception inner_exception)
            : base(message, inner_exception)
        {
        }

        public override KeyString MessageManager_Key
        {
            get
            {
                return MMK.MIBENIXUndoException;
            }
        }
    }
}
