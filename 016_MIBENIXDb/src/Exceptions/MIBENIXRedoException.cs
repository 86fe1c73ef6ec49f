/*
 * Redo failure exception with no state of its own. Its constructors forward to NPJDBException, and
 * MessageManager_Key returns MMK.MIBENIXRedoException instead of the base key.
 */
using System;
using APSTEnv;

namespace MIBENIXDb.Exceptions
{
    /// <summary>
    /// NPJのREDO例外
    /// </summary>
    public class MIBENIXRedoException : NPJDBException
    {
        public MIBENIXRedoException()
        {
        }
        public MIBENIXRedoException(string message)
            : base(message)
        {
        }

        public MIBENIXRedoException(string message, Exception inner_exception)
            : base(message, inner_exception)
        {
        }
        
        public override KeyString MessageManager_Key
        {
            get
            {
                return MMK.MIBENIXRedoException;
            }
        }
    }
}
