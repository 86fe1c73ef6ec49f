/*
 * Compatibility exception whose message key and abort flag come from a compatibility support
 * value. Only the int constructor sets them; the other constructors leave the key null and
 * LoadAborted false.
 */
using System;
using APSTEnv;

namespace MIBENIXDb.Exceptions
{
    /// <summary>
    /// 互換性例外
    /// </summary>
    public class NPJDBImCompatibilityException : NPJDBException
    {
        private KeyString message_key = null;
        private bool m_bAboarted = false;

        public NPJDBImCompatibilityException()
        {
        }

        public NPJDBImCompatibilityException(int dfa_id)
        {
            SetStringManagerKeyKeyByDFACount(dfa_id);
        }

        public NPJDBImCompatibilityException(string message)
            : base(message)
        {
        }

        public NPJDBImCompatibilityException(string message, Exception inner_exception)
            : base(message, inner_exception)
        {
        }

        public bool LoadAborted
        {
            get
            {
                return m_bAboarted;
            }
        }


        /// <summary>
        /// The two PART_OF_FUNC values get a key and leave LoadAborted false. OLD_UNSUPPORT,
        /// NEW_UNSUPPORT and SPECIAL_SUPPORT get a key and set it true. Any other value, such as
        /// DFV_CA_SUPPORT, changes nothing, so the key stays null.
        /// </summary>
        internal void SetStringManagerKeyKeyByDFACount(int dfa_id)
        {
            if (dfa_id == (int)APSTEnv.eCompativlitySupportValue.DFV_CA_OLD_UNSUPPORT_PART_OF_FUNC)
            {
                message_key = SMK.NPJDB_Compatibility_DFV_CA_OLD_UNSUPPORT_PART_OF_FUNC;
                m_bAboarted = false;
            }
            else if (dfa_id == (int)APSTEnv.eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC)
            {
                message_key = SMK.NPJDB_Compatibility_DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC;
                m_bAboarted = false;
            }
            else if (dfa_id == (int)APSTEnv.eCompativlitySupportValue.DFV_CA_OLD_UNSUPPORT)
            {
                message_key = SMK.NPJDB_Compatibility_DFV_CA_OLD_UNSUPPORT;
                m_bAboarted = true;
            }
            else if (dfa_id == (int)APSTEnv.eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT)
            {
                message_key = SMK.NPJDB_Compatibility_DFV_CA_NEW_UNSUPPORT;
                m_bAboarted = true;
            }
            else if (dfa_id == (int)APSTEnv.eCompativlitySupportValue.DFV_CA_SPECIAL_SUPPORT)
            {
                message_key = SMK.NPJDB_Compatibility_DFV_CA_SPECIAL_SUPPORT;
                m_bAboarted = true;
            }
        }

        /// <summary>
        /// Unlike the other NPJDB exceptions, this key comes from SMK rather than MMK, and it can
        /// be null.
        /// </summary>
        public override KeyString MessageManager_Key
        {
            get
            {
                return message_key;
            }
        }
    }
}
