/*
 * Exception type with no state of its own; all three constructors forward to NPJDBException, and
 * MessageManager_Key returns MMK.NPJDBSourceFileNameException.
 */
using System;
using APSTEnv;

namespace MIBENIXDb.Exceptions
{
    public class NPJDBSourceFileNameException : NPJDBException
    {
        public NPJDBSourceFileNameException()
        {
        }

        public NPJDBSourceFileNameException(string message)
            : base(message)
        {
        }

        public NPJDBSourceFileNameException(string message, Exception inner_exception)
            : base(message, inner_exception)
        {
        }

        public override KeyString MessageManager_Key
        {
            get
            {
                return MMK.NPJDBSourceFileNameException;
            }
        }
    }
}
