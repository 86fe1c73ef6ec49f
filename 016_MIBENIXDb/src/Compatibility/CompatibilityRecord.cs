/*
 * Maps application version IDs to compatibility support values for each NPX version, and builds an
 * application ID from a program version. DFV_CompatibilityRecord pairs one ID with one
 * eCompativlitySupportValue. CompatiblityUtil holds the ID constants and one static record table
 * per NPX version. A switch picks the table for a version number, and MakeProStudoExAppID packs a
 * major/minor program version on top of ProStudio_AppVerID.
 */
using APSTEnv;

namespace MIBENIXDb.Compatibility
{
    /// <summary>
    /// DFVレコードクラス
    /// </summary>
    public class DFV_CompatibilityRecord
    {
        /// <summary>
        /// Application version ID the record describes; the tables below fill it from the
        /// DFV_AppID_ constants.
        /// </summary>
        public int m_iDFV_AppID = 0;
        public eCompativlitySupportValue m_eDFV_CA = 0;

        public DFV_CompatibilityRecord(
              int iDFV_AppID
            , eCompativlitySupportValue eDFV_CA
        )
        {
            m_iDFV_AppID = iDFV_AppID;
            m_eDFV_CA = eDFV_CA;
        }
    }

    /// <summary>
    /// Has only constants and static members, so it is used without an instance; the two record
    /// tables are static arrays shared by every caller.
    /// </summary>
    public class CompatiblityUtil
    {
        /// <summary>
        /// ProStudio(AppVerID用)
        /// </summary>
        public const int ProStudio_AppVerID = 131072;
        /// <summary>
        /// ProServer(AppVerID用)
        /// </summary>
        public const int ProServer_AppVerID = 65536;

        //ProStudio:v1.1.0
        //ProServer:v1.1.0
        public const int DFV_AppID_ProServerEx_1_10 = 66832;
        /// <summary>
        /// In each version group, the ProServerEx, ProStudioEx, AGP and PC_HMI_MAIN IDs share the
        /// same remainder modulo 65536 (1296 for this group) and differ only in the multiple of
        /// 65536. For example, 66832 = 1 × 65536 + 1296 and 132368 = 2 × 65536 + 1296, the
        /// multiples matching ProServer_AppVerID and ProStudio_AppVerID.
        /// </summary>
        public const int DFV_AppID_ProStudioEx_1_10 = 132368;
        public const int DFV_AppID_AGP_1_10 = 197904;
        public const int DFV_AppID_PC_HMI_MAIN_1_10 = 263440;
        /// <summary>
        /// The two ECOM IDs differ from each other by one and use a different remainder (1108 and
        /// 1109) from the other IDs of this group.
        /// </summary>
        public const int DFV_AppID_ECOM_4_54 = 328788;
        public const int DFV_AppID_ECOM_4_55 = 328789;
        //ProStudio:v1.2.0
        //ProServer:v1.2.0
        public const int DFV_AppID_ProServerEx_1_20 = 66848;
        public const int DFV_AppID_ProStudioEx_1_20 = 132384;
        public const int DFV_AppID_AGP_1_20 = 197920;
        public const int DFV_AppID_PC_HMI_MAIN_1_20 = 263456;
        //ProStudio:v1.2.1
        //ProServer:v1.2.1
        public const int DFV_AppID_ProServerEx_1_21 = 66849;
        public const int DFV_AppID_ProStudioEx_1_21 = 132385;
        public const int DFV_AppID_AGP_1_21 = 197921;
        public const int DFV_AppID_PC_HMI_MAIN_1_21 = 263457;
        //ProStudio:v1.2.2
        //ProServer:v1.2.2
        public const int DFV_AppID_ProServerEx_1_22 = 66850;
        public const int DFV_AppID_ProStudioEx_1_22 = 132386;
        public const int DFV_AppID_AGP_1_22 = 197922;
        public const int DFV_AppID_PC_HMI_MAIN_1_22 = 263458;
        //ProStudio:v1.2.3
        //ProServer:v1.2.3
        public const int DFV_AppID_ProServerEx_1_23 = 66851;
        public const int DFV_AppID_ProStudioEx_1_23 = 132387;
        public const int DFV_AppID_AGP_1_23 = 197923;
        public const int DFV_AppID_PC_HMI_MAIN_1_23 = 263459;

        /// <summary>
        /// NPX52対応テーブル
        /// </summary>
        public static DFV_CompatibilityRecord[] NPX52_DFVTbl = new DFV_CompatibilityRecord[]
        {
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_10, eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC),
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_10, eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC),
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_20, eCompativlitySupportValue.DFV_CA_SUPPORT),
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_20, eCompativlitySupportValue.DFV_CA_SUPPORT),
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_21, eCompativlitySupportValue.DFV_CA_SUPPORT),
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_21, eCompativlitySupportValue.DFV_CA_SUPPORT)
        };

        /// <summary>
        /// NPX53対応テーブル
        /// </summary>
        public static DFV_CompatibilityRecord[] NPX53_DFVTbl = new DFV_CompatibilityRecord[]
        {
            // Ver1.1.0
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_10, eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC),
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_10, eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT),
            // Ver1.2.0
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_20, eCompativlitySupportValue.DFV_CA_SUPPORT),
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_20, eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT),
            // Ver1.2.1
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_21, eCompativlitySupportValue.DFV_CA_SUPPORT),
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_21, eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT),
            // Ver1.2.2
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_22, eCompativlitySupportValue.DFV_CA_SUPPORT),
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_22, eCompativlitySupportValue.DFV_CA_SUPPORT),
            // Ver1.2.3
            new DFV_CompatibilityRecord(DFV_AppID_ProServerEx_1_23, eCompativlitySupportValue.DFV_CA_SUPPORT),
            new DFV_CompatibilityRecord(DFV_AppID_ProStudioEx_1_23, eCompativlitySupportValue.DFV_CA_SUPPORT),
        };

        /// <summary>
        /// DFVレコード配列を取得する
        /// </summary>
        /// <param name="eNPXVerNo"></param>
        /// <returns></returns>
        public static DFV_CompatibilityRecord[] GetDFV_CompatibilityRecords(NPXVersion.Number eNPXVerNo)
        {
            // Returns the shared static array itself, not a copy, so changing an element changes
            // the table for every later caller. eVer520 gets the NPX52 table, while eVer530 and
            // every other value fall through to the NPX53 table. The NPX52 table has no rows for
            // the 1.2.2 and 1.2.3 IDs. In the NPX53 table, ProStudioEx is NEW_UNSUPPORT up to
            // 1.2.1, while ProServerEx is SUPPORT from 1.2.0.
            switch (eNPXVerNo)
            {
                case NPXVersion.Number.eVer520:
                    return NPX52_DFVTbl;
                case NPXVersion.Number.eVer530:
                    return NPX53_DFVTbl;
                default:
                    return NPX53_DFVTbl;
            }
        }


        /// <summary>
        /// Splits each byte into tens and units and puts each digit in its own 4-bit slot above
        /// ProStudio_AppVerID: major tens × 4096, major units × 256, minor tens × 16, minor units ×
        /// 1. For example, major 12 and minor 34 give 131072 + 4096 + 512 + 48 + 4 = 135732. Only
        /// values 0 to 99 keep one digit per slot; a major of 255 adds 25 × 4096 = 102400, which
        /// spills into the bits at 65536 and above.
        /// </summary>
        public static int MakeProStudoExAppID(byte bProStudio_Program_Major_Ver, byte bProStudio_Program_Minor_Ver)
        {
            // ProStudioExバージョン決め
            int	iProStudioExVerValue = ProStudio_AppVerID +
                // MajorVerの10位
                bProStudio_Program_Major_Ver / 10 * 4096 +
                // MajorVerの1位
                bProStudio_Program_Major_Ver % 10 * 256 +
                // MinorVerの10位
                bProStudio_Program_Minor_Ver / 10 * 16 +
                // MinorVerの1位
                bProStudio_Program_Minor_Ver % 10;
            return (iProStudioExVerValue);
        }
    }
}
