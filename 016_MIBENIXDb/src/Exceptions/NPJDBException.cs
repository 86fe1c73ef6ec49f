/*
 * Base class for the module's file and database exceptions. It supplies the message key property
 * that subclasses override and exposes HResult as Result. Message also carries the inner
 * exception's text. A static helper classifies IOExceptions by HResult into write-protect,
 * disk-not-ready, disk-full or the base type.
 */
using System;
using System.Reflection;

using APSTEnv;

namespace MIBENIXDb.Exceptions
{
    /// <summary>
    /// NPJファイル系例外のベースクラス
    /// </summary>
    public class NPJDBException : Exception
    {
        public NPJDBException()
        {
        }

        public NPJDBException(Exception e)
        {
        }

        public NPJDBException(string message)
            : base(message)
        {
        }

        public NPJDBException(string message, Exception inner_exception)
            : base(message, inner_exception)
        {
        }

        public virtual KeyString MessageManager_Key
        {
            get
            {
                return MMK.NPJDBException;
            }
        }

        public int Result
        {
            get
            {
                return base.HResult;
            }
        }

        public override String Message
        {
            get
            {
                // Adds one level: the inner message is taken as is, so a nested NPJDBException
                // contributes its own combined message.
                if (InnerException != null)
                {
                    String vRtnMes = base.Message + "\nInnerException:\n" + InnerException.Message;
                    return vRtnMes;
                }
                else
                {
                    return base.Message;
                }
            }
        }

        /// <summary>
        /// IO系のExceptionを種類分けする
        /// </summary>
        public static void IOExceptionToNPJDBException(System.IO.IOException e)
        {
            //
            // IOExceptionのHRESULTを取り出す
            //
            int value = e.HResult;
            // Cast to uint so the hexadecimal case labels, which are above int.MaxValue, can be
            // used. Every branch throws, so the method never returns normally, and the callers'
            // catch blocks depend on that.
            switch ((uint)value)
            {
                case 0x80070013:
                    throw (new NPJDBWriteProtectException("", e));

                case 0x80070015:
                    throw (new NPJDBDiskNotReadyException("", e));

                case 0x80070070:
                    throw (new NPJDBDiskFullException("", e));

                default:
                    throw (new NPJDBException("", e));
            }
        }
    }
}
