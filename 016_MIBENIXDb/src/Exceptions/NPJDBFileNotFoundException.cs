/*
 * Database-file-not-found exception; DBCommonUtil throws it when the open fails with the checked
 * OLE DB error and the file does not exist. Constructors forward to the base, and the key is
 * MMK.NPJDBFileNotFoundException.
 */
using System;

using APSTEnv;

namespace MIBENIXDb.Exceptions
{
    /// <summary>
    /// NPJのデータベースファイル未検出クラス
    /// </summary>
    public class NPJDBFileNotFoundException : NPJDBException
    {
        public NPJDBFileNotFoundException()
        {
        }
        public NPJDBFileNotFoundException(string message)
            : base(message)
        {
        }

        public NPJDBFileNotFoundException(string message, Exception inner_exception)
            : base(message, inner_exception)
        {
        }

        public override KeyString MessageManager_Key
        {
            get
            {
                return MMK.NPJDBFileNotFoundException;
            }
        }
    }
}
