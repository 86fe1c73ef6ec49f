/*
 * Builds comma-separated header text and column-width tables for several table types used in
 * printing or export. Each header method creates a fresh T_ table object, gets its export titles
 * and joins them with commas. Some go through CreaterHeaderString, which drops the first title
 * when IsPrint is true, and others use an inline loop that keeps every title. The width methods
 * convert the table object's width strings into doubles and mark missing widths with -1. No state
 * is kept between calls, so the methods can be called in any order.
 */
using System;
using System.Data;
using APSTCommon.Class;

namespace APSTPrint
{
    /// <summary>
    /// 印刷用のデータフォーマッと処理を行う。
    /// </summary>
    public class PrintFormatManager
    {
        /// <summary>
        /// ノードプロパティのヘッダー文字列を出力します。
        /// </summary>
        /// <param name="IsPrint">印刷フォーマットの指定</param>
        /// <returns>ヘッダー文字列を返す。</returns>
        public static string GetNodePropertyHeader(bool IsPrint)
        {
            T_NodeProperty NodeProperty =
                new T_NodeProperty();
            string[] t =
                NodeProperty.GetExportTitle(IsPrint);
            // IsPrint goes to both calls: it can shape the title list from GetExportTitle, and it
            // also makes CreaterHeaderString leave out that list's first entry.
            return CreaterHeaderString(t, IsPrint);

        }

        /// <summary>
        /// Joins titles with commas. When IsPrint is true, index 0 is skipped and hidecunt becomes
        /// 1. Example: ["ID","Name","Type"] gives "Name,Type" when printing and "ID,Name,Type"
        /// otherwise. An empty array gives an empty string, and so does a one-element array when
        /// printing.
        /// </summary>
        internal static string CreaterHeaderString(string[] szTitle, bool IsPrint)
        {
            int hidecunt = 0;
            string strColumn = string.Empty;
            for (int i = 0; i < szTitle.Length; i++)
            {
                if (IsPrint == true && i == 0)
                {
                    hidecunt++;
                    continue;
                }
                // Comparing i with hidecunt rather than 0 keeps a comma from being written before
                // the first title that is kept.
                if (i > hidecunt)
                {
                    strColumn += ",";
                }
                strColumn += szTitle[i];
            }
            return strColumn;
        }

        /// <summary>
        /// Returns one width for each entry of GetExportTitleColumnWidth, in the same order, with
        /// no entry skipped for print.
        /// </summary>
        internal static double[] GetNodePropertyHeaderColumnWidth()
        {
            T_NodeProperty NodeProperty =
                new T_NodeProperty();
            string[] t = NodeProperty.GetExportTitleColumnWidth();
            double[] szRet = new double[t.Length];
            for (int i = 0; i < t.Length; i++)
            {
                if (t[i] != null)
                {
                    // double.Parse uses the current culture and throws on text that is not a
                    // number, so each non-null width string must parse as a number.
                    szRet[i] = double.Parse(t[i]);
                }
                else
                {
                    // -1 marks a null width string.
                    szRet[i] = -1;
                }
            }
            return szRet;
        }

        internal static string GetConnectDriverHeader(bool IsPrint, DataRow connect_driver_row)
        {
            T_ConnectDriver ConnectDriver =
                new T_ConnectDriver();

            // Row is assigned before GetExportTitle is called, so the title call runs on an
            // instance that already holds this row.
            ConnectDriver.Row = connect_driver_row;
            string[] t =
                ConnectDriver.GetExportTitle(IsPrint);
            return CreaterHeaderString(t, IsPrint);
        }

        internal static string GetConnectPLCHeader(bool IsPrint)
        {
            T_ConnectPLC ConnectPLC =
                new T_ConnectPLC();
            // GetExportTitle takes no print flag here, so IsPrint only decides whether the first
            // title is dropped.
            string[] t =
                ConnectPLC.GetExportTitle();
            return CreaterHeaderString(t, IsPrint);
        }

        internal static string GetSymbolSheetHeader(Boolean IsPrint)
        {
            T_SymbolSheet SymbolSheet =
                new T_SymbolSheet();
            string[] t =
                SymbolSheet.GetExportTitle();
            return CreaterHeaderString(t, IsPrint);
        }

        /// <summary>
        /// Follows the same steps and gives the same result as GetSymbolSheetHeaderColumnWidth
        /// below.
        /// </summary>
        internal static double[] GGetSymbolSheetHeaderColumnWidth()
        {
            T_SymbolSheet SymbolSheet =
                new T_SymbolSheet();
            string[] t = SymbolSheet.GetExportTitleColumnWidth();
            double[] szRet = new double[t.Length];
            for (int i = 0; i < t.Length; i++)
            {
                if (t[i] != null)
                {
                    szRet[i] = double.Parse(t[i]);
                }
                else
                {
                    szRet[i] = -1;
                }
            }
            return szRet;
        }

        internal static double[] GetSymbolSheetHeaderColumnWidth()
        {
            T_SymbolSheet SymbolSheet =
                new T_SymbolSheet();
            string[] t = SymbolSheet.GetExportTitleColumnWidth();
            double[] szRet = new double[t.Length];
            for (int i = 0; i < t.Length; i++)
            {
                if (t[i] != null)
                {
                    szRet[i] = double.Parse(t[i]);
                }
                else
                {
                    szRet[i] = -1;
                }
            }
            return szRet;
        }

        internal static string GetSymbolHeader()
        {
            // Calls the full overload with a user-defined count of 0, an empty name and type, and
            // IsPrint false, so no title is dropped.
            return GetSymbolHeader(
                0, "", "", false);
        }

        internal static string GetSymbolHeader(int UDefCount, string UDefName, string UDefType, bool IsPrint)
        {
            T_Symbol Symbol =
                new T_Symbol();

            string[] t =
                Symbol.GetExportTitle(
                    UDefCount,
                    UDefName,
                    UDefType,
                    IsPrint);

            // The user-defined count, name and type only reach GetExportTitle; the joining step
            // uses only IsPrint.
            return CreaterHeaderString(t, IsPrint);
        }

        internal static string GetDeviceCasheHeader()
        {
            T_DeviceCashe DeviceCashe =
                new T_DeviceCashe();

            string strRet = "";
            string[] t =
                DeviceCashe.GetExportTitle();
            // Joins every title with commas and skips none, which gives the same result as
            // CreaterHeaderString with IsPrint false.
            for (int i = 0; i < t.Length; i++)
            {

                if (i > 0)
                {
                    strRet += ",";
                }
                strRet += t[i];
            }
            return strRet;
        }

        internal static double[] GetDeviceCasheHeaderColumnWidth()
        {
            T_DeviceCashe DeviceCashe =
                new T_DeviceCashe();
            // Null width strings become -1 and all others are parsed, in the same way as the other
            // width methods.
            string[] t = DeviceCashe.GetExportTitleColumnWidth();
            double[] szRet = new double[t.Length];
            for (int i = 0; i < t.Length; i++)
            {
                if (t[i] != null)
                {
                    szRet[i] = double.Parse(t[i]);
                }
                else
                {
                    szRet[i] = -1;
                }
            }
            return szRet;
        }

        internal static string GetDeviceCasheRecordHeader()
        {
            T_DeviceCasheRecord DeviceCasheRecord =
                new T_DeviceCasheRecord();

            string strRet = "";
            string[] t =
                DeviceCasheRecord.GetExportTitle();
            // Every record title is kept, with a comma before each title after the first.
            for (int i = 0; i < t.Length; i++)
            {

                if (i > 0)
                {
                    strRet += ",";
                }
                strRet += t[i];
            }
            return strRet;
        }

        internal static string GetActionListHeader()
        {
            T_ActionList ActionList =
                new T_ActionList();

            string strRet = "";
            string[] t =
                ActionList.GetExportTitle();
            // The action list header has no print flag, so it always includes the first title.
            for (int i = 0; i < t.Length; i++)
            {
                if (i > 0)
                {
                    strRet += ",";
                }
                strRet += t[i];
            }
            return strRet;
        }

        internal static double[] GetActionListHeaderColumn()
        {
            T_ActionList ActionList =
                new T_ActionList();
            // Widths come back in title order, one for each entry, with -1 for null entries.
            string[] t = ActionList.GetExportTitleColumnWidth();
            double[] szRet = new double[t.Length];
            for (int i = 0; i < t.Length; i++)
            {
                if (t[i] != null)
                {
                    szRet[i] = double.Parse(t[i]);
                }
                else
                {
                    szRet[i] = -1;
                }
            }
            return szRet;
        }

        internal static string GetGlobalDefinitionHeader(bool IsPrint)
        {
            T_GlobalDefinition GlobalDefinition =
                new T_GlobalDefinition();

            string[] t =
                GlobalDefinition.GetExportTitle();

            // The titles do not depend on IsPrint; the flag only decides whether the first title
            // is left out.
            return CreaterHeaderString(t, IsPrint);
        }
    }
}
