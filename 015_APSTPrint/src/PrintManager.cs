/*
 * Turns the project's tables into either an Excel workbook that is shown in print preview or a
 * comma-separated text file with every value in double quotes. ExcutePrint drives printing. After
 * the selection dialog returns OK, it builds one workbook and calls the ...ToExcel writers in a
 * fixed order: nodes, symbols, device caches, actions. Between writers it checks the progress
 * dialog for cancel, then releases the COM objects it created. The writers share one worksheet
 * wrapper and a running sheet counter. For CSV, ExcutePrint writes the same sections through the
 * ...ToCsv writers and opens the file with wordpad. Export writes a version header line, global
 * definitions, nodes and symbols through the same CSV writers with IsPrint false.
 */
namespace APSTPrint
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using APSTCommon;
    using APSTCommon.Class;
    using APSTEnv;
    using APSTLw;

    /// <summary>
    /// クラス名： プリントマネージャクラス
    /// クラス概要： プリントマネージャクラス
    /// バージョン： 1.00.0<br />
    /// カスタマイズ： 1.00.0<br />
    /// リリース： 1.00.0<br />
    /// </summary>
    /// <remarks>
    /// 機　能: プリントマネージャクラス<br />
    /// 補　足:  <br />
    /// ============================================================ <br />
    /// 備考: <br />
    /// ・ <br />
    /// </remarks>
    public class PrintManager : IPrintManager
    {

//******************************************************
// Member variable Declarations
//******************************************************
        /// <summary>定義ファイルバージョン</summary>
        /// <remarks>{なし|[Format n]}<br />
        /// <br />
        /// Format 1 (on/off)は省略
        /// </remarks>
//-------------------------------------------ADD 2013/09/05
        public static int CSV_VERSION = 4;
//-------------------------------------------ADD END

        private static string COMPSTR_BLANK = "Blank";
        /// <summary>
        /// These markers are compared with the first exported value of a symbol row in
        /// SymbolListToExcel and SymbolListToCsv. A row whose first value is the Blank marker is
        /// dropped. Rows starting with the Start or End marker are kept even when value 4 is empty,
        /// and Start is replaced by T_Symbol.CHANGE_START_STRING before writing.
        /// </summary>
        private static string COMPSTR_START = "Start";
        private static string COMPSTR_END = "End";

        #region メンバー
        /// <summary>
        /// "プリントマネージャ" Log
        /// </summary>
        private Lw lw = new Lw("PrintManager");
        #endregion

        #region コンストラクタ
        /// <summary>
        /// クラス名：プリントマネージャクラス
        /// クラス概要：プリントマネージャクラスのコンストラクタ
        /// 引数： なし<br />
        /// 戻り値： なし
        /// </summary>
        /// <remarks>
        /// 機　能: プリントマネージャクラスのコンストラクタ <br />
        /// 補　足: <br />
        /// ============================================================ <br />
        /// 備考: <br />
        /// ・ <br />
        /// </remarks>
        public PrintManager()
        {
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// クラス名：プリントマネージャクラス
        /// クラス概要：プリントを実行します
        /// 引数： owner "Win32Window"<br />
        /// 戻り値： なし
        /// </summary>
        /// <remarks>
        /// 機　能: プリントを実行します <br />
        /// 補　足: <br />
        /// ============================================================ <br />
        /// 備考: <br />
        /// ・ <br />
        /// </remarks>
//-------------------------------------------MOD 2013/09/05 UseApp(BUG_0233)
        public void ExcutePrint(IWin32Window owner)
//-------------------------------------------MOD END
        {
            // ダイアログ
            PrintSelectDialog dlg = new PrintSelectDialog();

            // プログレスダイアログ
            PrintProgressDlg pdlg = new PrintProgressDlg();

            // ステータスバー・ウィンドウ状態保存
            FormWindowState fw = theApp.MainForm.WindowState;

            // ボタン入力待ち
            dlg.ShowDialog(owner);

            // The selection dialog has already closed here, so everything below runs only for an
            // OK result. The finally block still runs on Cancel and on every early return inside:
            // it restores the cursor, disposes both dialogs and puts the main window back into the
            // state saved in fw.
            try
            {
                if (dlg.DialogResult == DialogResult.OK)
                {
                    // カーソル待機
                    Cursor.Current = Cursors.WaitCursor;

                    // 変数
                    bool bCreateSheet = false;

                    // Excel and CSV are independent choices. If both are checked, the workbook is
                    // built and previewed first, and the CSV file is written afterwards from the
                    // same section flags. bCreateSheet false means the next section writes into
                    // the current sheet instead of adding one.
                    if (dlg.IsExcelChecked == true)
                    {
                        // Excel
                        bCreateSheet = false;

                        // プリンタチェック
                        if (PrinterSettings.InstalledPrinters.Count == 0)
                        {
                            // With no printer installed, the method returns before Excel is
                            // started, and the outer finally still restores the cursor and
                            // disposes the dialogs.
                            MessageManager.ErrorMessage(MMK.PRINT_OUT, MMK.APSTPRINT_PRINTMANAGER_NOT_INSTALL_PRINTER);
                            return;
                        }

                        // メインウィンドウを最小化
                        theApp.MainForm.WindowState = FormWindowState.Minimized;

                        // The progress dialog is shown modeless so this method keeps running. It
                        // is refreshed explicitly because the export below runs on the same UI
                        // thread.
                        pdlg.Show();
                        pdlg.Activate();
                        pdlg.Refresh();

                        // XLSに出力
                        XL2000.Application oXL = new XL2000.Application();
                        // oWS is one wrapper shared by every section. Its Worksheet property is
                        // repointed at the sheet currently being filled, and each new sheet is
                        // inserted after whatever it points at.
                        XL2000_Worksheet oWS = new XL2000_Worksheet();

                        // Workbooks用の配列
                        object[] obj = { };

                        // The inner finally makes Excel visible and interactive again after
                        // success, after an exception, or after a cancel. An exception from a
                        // section then continues to the outer catch.
                        try
                        {
                            // Excel最小化
                            oXL.Visible = false;
                            // Interactive false blocks user input to Excel while cells are being
                            // written.
                            oXL.Interactive = false;
                            pdlg.Refresh();
                            oXL.WindowState = XL2000.XlWindowState.xlMinimized;

                            // シート一覧取得
                            XL2000.Workbooks oWBs = oXL.Workbooks;

                            // 新規ブック作成
                            XL2000.Workbook oWB = oWBs.Add(XL2000.XlWBATemplate.xlWBATWorksheet);

                            // シート一覧取得
                            XL2000.Sheets oShs = oWB.Worksheets;

                            // Workbooks用の配列
                            obj = new object[] { oShs, oWB, oWBs };

                            // 初期値をセット
                            pdlg.Value = 10;

                            // シートカウンタ
                            int iSheet = 1;

                            // ノード
                            if (dlg.IsNodeChecked == true && iSheet < 255)
                            {
                                // The section's progress text is set and painted before its writer
                                // starts, because cell writing keeps the UI thread busy.
                                pdlg.Message = StringManager.GetString(SMK.PrintManager_Print_ExcelProgressDlg_ProcessNode);
                                pdlg.Refresh();

                                // On the first section bCreateSheet is still false, so the node
                                // list goes into sheet 1, the only sheet of a workbook created
                                // from xlWBATWorksheet. A later section adds a sheet only once an
                                // earlier section has filled one.
                                if (bCreateSheet == true)
                                {
                                    if (oWS.Worksheet == null)
                                    {
                                        // Sheets.Add takes (Before, After, Count, Type). With no
                                        // current sheet the new sheet goes before the active one;
                                        // otherwise it goes after oWS.Worksheet. This keeps sheet
                                        // order equal to section order, so oShs[iSheet] after the
                                        // increment is the new sheet.
                                        oShs.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                                    }
                                    else
                                    {
                                        oShs.Add(Type.Missing, oWS.Worksheet, Type.Missing, Type.Missing);
                                    }

                                    iSheet++;
                                }

                                // Sheets are addressed by a 1-based index. For example, with nodes
                                // and device caches checked, nodes fill sheet 1 and bCreateSheet
                                // becomes true. The device section then adds a sheet after sheet
                                // 1, iSheet becomes 2, and oShs[2] is used.
                                oWS.Worksheet = (XL2000._Worksheet)oShs[iSheet];
                                this.NodeListToExcel(oWS, dlg.NodeListName, pdlg);
                                pdlg.Value = 0;

                                bCreateSheet = true;
                            }
                            // Pumps pending window messages so the progress dialog can repaint and
                            // record a cancel before the check below.
                            Application.DoEvents();

                            // キャンセル
                            if (pdlg.DialogResult == DialogResult.Cancel)
                            {
                                // On cancel, the worksheet wrapper is released first, then the
                                // Sheets, Workbook and Workbooks objects held in obj, and the
                                // Application last. Excel is made visible and interactive before
                                // its last reference goes, leaving the partly filled workbook to
                                // the user. oXL is set to null so the inner finally skips it, and
                                // the return still runs the outer finally.
                                oWS.Release();
                                this.ReleaseCOMObject(oXL, obj);
                                oXL.Visible = true;
                                oXL.Interactive = true;
                                this.ReleaseCOMObject(oXL);
                                oXL = null;

                                return;
                            }

                            // シンボル
                            if (dlg.IsSymbolChecked == true && iSheet < 255)
                            {
                                // The iSheet < 255 guard on each section stops new sections once
                                // the counter reaches 255. SymbolListToExcel checks the same limit
                                // before each symbol sheet.
                                pdlg.Message = StringManager.GetString(SMK.PrintManager_Print_ExcelProgressDlg_ProcessSymbol);
                                pdlg.Refresh();

                                if (bCreateSheet == true)
                                {
                                    if (oWS.Worksheet == null)
                                    {
                                        oShs.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                                    }
                                    else
                                    {
                                        oShs.Add(Type.Missing, oWS.Worksheet, Type.Missing, Type.Missing);
                                    }

                                    iSheet++;
                                    // When a sheet has just been added here, bCreateSheet is
                                    // cleared so the first symbol sheet reuses that sheet instead
                                    // of adding another. If there are no symbol sheets, the added
                                    // sheet stays empty and the flag stays false, so the device or
                                    // action section writes into it.
                                    bCreateSheet = false;
                                }

                                // iSheet and bCreateSheet come back through ref, updated by the
                                // per-symbol-sheet loop. The sections that follow therefore
                                // continue after the last symbol worksheet, and oWS.Worksheet is
                                // left on that worksheet.
                                this.SymbolListToExcel(oShs, ref oWS, dlg.SymbolListName, ref iSheet, ref bCreateSheet, pdlg);
                                pdlg.Value = 0;
                            }
                            Application.DoEvents();

                            // キャンセル
                            if (pdlg.DialogResult == DialogResult.Cancel)
                            {
                                oWS.Release();
                                this.ReleaseCOMObject(oXL, obj);
                                oXL.Visible = true;
                                oXL.Interactive = true;
                                this.ReleaseCOMObject(oXL);
                                oXL = null;

                                return;
                            }

                            // デバイス
                            if (dlg.IsDeviceChecked == true && iSheet < 255)
                            {
                                pdlg.Message = StringManager.GetString(SMK.PrintManager_Print_ExcelProgressDlg_ProcessDevCach);
                                pdlg.Refresh();

                                if (bCreateSheet == true)
                                {
                                    if (oWS.Worksheet == null)
                                    {
                                        oShs.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                                    }
                                    else
                                    {
                                        oShs.Add(Type.Missing, oWS.Worksheet, Type.Missing, Type.Missing);
                                    }

                                    iSheet++;
                                }

                                // Device caches and actions each fill a single sheet. The sheet is
                                // chosen before the call, and bCreateSheet is set after it so the
                                // next section adds a fresh sheet.
                                oWS.Worksheet = (XL2000._Worksheet)oShs[iSheet];
                                this.DeviceCacheToExcel(oWS, dlg.DeviceListName, pdlg);
                                bCreateSheet = true;
                                pdlg.Value = 0;
                            }
                            Application.DoEvents();

                            // キャンセル
                            if (pdlg.DialogResult == DialogResult.Cancel)
                            {
                                oWS.Release();
                                this.ReleaseCOMObject(oXL, obj);
                                oXL.Visible = true;
                                oXL.Interactive = true;
                                this.ReleaseCOMObject(oXL);
                                oXL = null;

                                return;
                            }

                            // アクションリスト
                            if (dlg.IsActionChecked == true && iSheet < 255)
                            {
                                pdlg.Message = StringManager.GetString(SMK.PrintManager_Print_ExcelProgressDlg_ProcessAction);
                                pdlg.Refresh();

                                if (bCreateSheet == true)
                                {
                                    if (oWS.Worksheet == null)
                                    {
                                        oShs.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                                    }
                                    else
                                    {
                                        oShs.Add(Type.Missing, oWS.Worksheet, Type.Missing, Type.Missing);
                                    }

                                    iSheet++;
                                }

                                oWS.Worksheet = (XL2000._Worksheet)oShs[iSheet];
                                this.ActionListToExcel(oWS, dlg.ActionListName, pdlg);
                                bCreateSheet = true;
                                pdlg.Value = 0;
                            }
                            pdlg.Refresh();
                            Application.DoEvents();

                            // Set to a fixed 80 after the last section. Each writer drives Value
                            // itself, and ExcutePrint resets it to 0 after each section, so the
                            // bar restarts for every section.
                            pdlg.Value = 80;

                            // キャンセル
                            if (pdlg.DialogResult == DialogResult.Cancel)
                            {
                                oWS.Release();
                                this.ReleaseCOMObject(oXL, obj);
                                oXL.Visible = true;
                                oXL.Interactive = true;
                                this.ReleaseCOMObject(oXL);
                                oXL = null;

                                return;
                            }

                            // Excel表示
                            oXL.WindowState = XL2000.XlWindowState.xlNormal;
                            oXL.UserControl = false;

                            // 先頭のシートをポイント
                            oWS.Worksheet = (XL2000._Worksheet)oShs[1];

                            // 初期値をセット
                            pdlg.Value = 100;

                            // Keeps the completed bar on screen for half a second before the
                            // progress dialog is hidden.
                            Thread.Sleep(500);
                            pdlg.Hide();

                            // Workbooks用の配列
                            obj = new object[] { oShs, oWB, oWBs };
                        }
                        finally
                        {
//-------------------------------------------ADD 2013/09/05 UseApp(BUG_0233)
                            // Excel表示
                            if (oXL != null)
                            {
                                // Runs on success, exception and cancel alike. After a cancel oXL
                                // is already null, so this step is skipped there.
                                oXL.Visible = true;
                                oXL.Interactive = true;
                            }
//-------------------------------------------ADD END
                        }
                        // The preview starts from sheet 1 because oWS was repointed there just
                        // before the inner finally.
                        oWS.Worksheet.PrintPreview(true);

                        // Uses the same release order as the cancel paths: wrapper, then Sheets,
                        // Workbook and Workbooks, then the Application. The main window state is
                        // restored afterwards.
                        oWS.Release();
                        this.ReleaseCOMObject(oXL, obj);
                        this.ReleaseCOMObject(oXL);
                        oXL = null;

                        // ステータスバー・ウィンドウ状態元に戻す
                        theApp.MainForm.WindowState = fw;
                    }

                    // The CSV path reuses the section flags. It writes the node and symbol lists
                    // with IsPrint true, so their data rows carry no leading empty field, unlike
                    // the Export output.
                    if (dlg.IsCsvChecked == true)
                    {
                        // .CSV 出力
                        bool bError = false;

                        // ファイルを開く
                        try
                        {
                            // エンコーディング取得
                            Encoding enc = EncodeManager.GetEncoding();

                            // append false overwrites any existing file. Both this path and Export
                            // take the encoding from EncodeManager.GetEncoding.
                            using (StreamWriter sw = new StreamWriter(dlg.FileName, false, enc))
                            {
                                // Sections are written in the same order as the Excel sheets. Each
                                // writer ends its part with a blank line.
                                if (dlg.IsNodeChecked == true)
                                {
                                    NodeListToCsv(sw, true);
                                }

                                if (dlg.IsSymbolChecked == true)
                                {
                                    SymbolListToCsv(sw, true);
                                }

                                if (dlg.IsDeviceChecked == true)
                                {
                                    DeviceCacheToCsv(sw);
                                }

                                if (dlg.IsActionChecked == true)
                                {
                                    ActionListToCsv(sw);
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // ファイル書き込みエラー
                            Lw lwTemp = new Lw("PrintManager");

                            // メッセージを出す
                            MessageManager.ErrorMessage(MMK.PRINT_OUT, MMK.FILE_WRITE_ERROR);
                            // A write failure is handled here: the error is reported through
                            // MessageManager, the outer catch is not reached, and the file is not
                            // opened.
                            bError = true;
                        }

                        // ワードパッドで開く
                        if (bError == false)
                        {
                            try
                            {
                                // Quotes are added unless the name already starts and ends with a
                                // quote, so a path containing spaces reaches wordpad as one
                                // argument. For example, the name a b.csv is passed wrapped in
                                // double quotes.
                                if (dlg.FileName.StartsWith("\"") == false || dlg.FileName.EndsWith("\"") == false)
                                {
                                    Process.Start("wordpad", "\"" + dlg.FileName + "\"");
                                }
                                else
                                {
                                    Process.Start("wordpad", dlg.FileName);
                                }
                            }
                            catch
                            {
                                MessageManager.ErrorMessage(MMK.PROSTUDIO, MMK.FILE_OPEN_ERROR, dlg.FileName);
                            }
                        }
                    }
                }
            }
                // 要素なし
            catch (Exception oex)
            {
                Lw.Dummy(oex);
                // Any exception that reaches here from the Excel path is reported with the
                // SMK.PrintManager_Print_Excel_NothingMessage text instead of being rethrown. This
                // includes exceptions from a section writer, from PrintPreview or from the release
                // calls.
                MessageManager.ErrorMessage(MMK.PRINT_OUT, SMK.PRINT_ERROR, StringManager.GetString(SMK.PrintManager_Print_Excel_NothingMessage));
            }
            finally
            {
                // カーソルを元に戻す
                Cursor.Current = Cursors.Default;

                // The selection dialog is disposed only here because its flags, file name and
                // sheet names are read throughout the try block.
                dlg.Dispose();

                GC.Collect();

                if (pdlg != null)
                {
                    pdlg.Dispose();
                }

                // Also restores the main window on the error and cancel paths, which never reach
                // the restore that follows PrintPreview.
                if (theApp.MainForm.WindowState != fw)
                {
                    theApp.MainForm.WindowState = fw;
                }
            }
        }

        /// <summary>
        /// クラス名：プリントマネージャクラス
        /// クラス概要：COMオブジェクトを解放する
        /// 引数： excel_object "Object"<br />
        /// 戻り値： なし
        /// </summary>
        /// <remarks>
        /// 機　能: COMオブジェクトを解放する <br />
        /// 補　足: <br />
        /// ============================================================ <br />
        /// 備考: <br />
        /// ・ <br />
        /// </remarks>
        private void ReleaseCOMObject(object excel_object)
        {
//-------------------------------------------MOD 2013/09/05 BUG_0236
            GC.Collect();
//-------------------------------------------MOD END

            try
            {
                // Exceptions from the release are swallowed. Setting the parameter to null below
                // clears only this method's copy of the reference, so ExcutePrint also sets oXL to
                // null after calling this.
                if (excel_object != null)
                {
                    Marshal.ReleaseComObject(excel_object);
                    excel_object = null;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// クラス名：プリントマネージャクラス
        /// クラス概要：COMオブジェクトを解放する
        /// 引数： application "XL2000.Application"<br />
        /// 　　　 obj "object[]"<br />
        /// 戻り値： なし
        /// </summary>
        /// <remarks>
        /// 機　能: COMオブジェクトを解放する <br />
        /// 補　足: <br />
        /// ============================================================ <br />
        /// 備考: <br />
        /// ・ <br />
        /// </remarks>
        private void ReleaseCOMObject(XL2000.Application application, object[] obj)
        {
            // Does nothing when application is null, even if obj holds objects. Each non-null
            // element is released and its slot set to null in the caller's array, so a second call
            // with the same array releases nothing again. ExcutePrint passes Sheets, then
            // Workbook, then Workbooks, so child objects are released first.
            if (application != null)
            {
                for (int i = 0; i < obj.Length; i++)
                {
                    if (obj[i] != null)
                    {
                        try
                        {
                            Marshal.ReleaseComObject(obj[i]);
                        }
                        catch (ArgumentException)
                        {
                            // Not a COM object (the Excel stand-in): nothing to release.
                        }
                        obj[i] = null;
                    }
                }

                // Collects once after the whole loop rather than once per element.
                GC.Collect();
            }
        }

        /// <summary>
        /// CSVに出力
        /// </summary>
        /// <param name="szFileName">ファイル名</param>
        public void Export(string szFileName)
        {
            // Any failure ends in the catch and is reported as a file write error. That includes a
            // write error, or an empty VersionInfo or ProjectCommon table making Select()[0] throw
            // in CreateExportHeader.
            try
            {
                // エンコーディング取得
                Encoding enc = EncodeManager.GetEncoding();

                using (StreamWriter sw = new StreamWriter(szFileName, false, enc))
                {
                    // The file holds the version header line, then global definitions, the node
                    // list and the symbol list; device caches and actions are not exported.
                    // IsPrint false gives every data row from these writers an empty leading
                    // field.
                    CreateExportHeader(sw);
                    GlobalDefinitionToCsv(sw, false);
                    NodeListToCsv(sw, false);
                    SymbolListToCsv(sw, false);

                    MessageBox.Show(StringManager.GetString(SMK.EXPORT_SUCCESSSFULL));
                }
            }
            catch (Exception)
            {
                // ファイル書き込みエラー
                Lw lwTemp = new Lw("PrintManager");

                // メッセージを出す
                MessageManager.ErrorMessage(MMK.EXPORT, MMK.FILE_WRITE_ERROR);
            }
        }

        /// <summary>
        /// クラス名：プリントマネージャクラス
        /// クラス概要：ノードプロパティをＥＸＣＥＬ出力する
        /// 引数： ws "XL2000_Worksheet"<br />
        /// 　　　 szSheetName "string"<br />
        /// 戻り値： なし
        /// </summary>
        /// <remarks>
        /// 機　能: ノードプロパティをＥＸＣＥＬ出力する <br />
        /// 補　足: <br />
        /// ============================================================ <br />
        /// 備考: <br />
        /// ・ <br />
        /// </remarks>
        private void NodeListToExcel(XL2000_Worksheet ws, string szSheetName, PrintProgressDlg dlg)
        {
            // テーブルクラス
            T_NodeProperty np = new T_NodeProperty();
            T_ConnectDriver nd = new T_ConnectDriver();
            T_ConnectPLC pl = new T_ConnectPLC();

            // 変数
            string[] szaRow;
            object[] objaRow;

            // Everything goes on one worksheet. Each node gets a yellow title row, a value row and
            // a blank row. Each connect driver then gets a pink title row, a value row and a blank
            // row. When the driver has ConnectPLC rows, these follow: a light gray title row and
            // one row per PLC. Extra blank rows separate nodes.
            ws.Worksheet.Name = szSheetName;

            // ページ設定
            ws.Worksheet.PageSetup.CenterHeader = szSheetName;
            // &P/&N is the Excel header code for current page number over total page count, placed
            // at the right of the header.
            ws.Worksheet.PageSetup.RightHeader = "&P/&N";
            ws.Worksheet.PageSetup.Orientation = XL2000.XlPageOrientation.xlLandscape;

            // ソート
            DataView dv = new DataView(TableManager.MIBENIXTables.NodeProperty);

//-------------------------------------------MOD 2013/09/05 BUG_0234
            dv.Sort = NodePropertyColumn.NetworkNumber.ToString() + ", " +
                      NodePropertyColumn.NodeAddress.ToString();
//-------------------------------------------MOD END

            int iRow = 1;
            // Rows come sorted by NetworkNumber then NodeAddress, the same order NodeListToCsv
            // uses.
            for (int i = 0; i < dv.Count; i++)
            {
                // np, nd and pl are reused wrappers: assigning Row repoints each one at the
                // current DataRow.
                np.Row = dv[i].Row;

                // ノード
                szaRow = np.GetExportTitle(true);
                // Titles start at element 1, and element j lands in column j, so element 1 goes to
                // column A and the range spans Length - 1 columns. For example, 9 titles fill
                // columns A to H.
                for (int j = 1; j < szaRow.Length; j++)
                {
                    ws.Worksheet.Cells[iRow, j] = szaRow[j];
                }

                // 表示形式をセット
                XL2000_Range oRange = new XL2000_Range();
                oRange.Rng = ws.Worksheet.get_Range("A" + iRow.ToString() + ":" + GetExcelColumnString(szaRow.Length - 1) + iRow.ToString(), Type.Missing);
                oRange.Rng.Borders.Weight = XL2000.XlBorderWeight.xlThin;
                // ColorTranslator.ToOle converts the .NET color into the OLE color value that
                // Interior.Color takes.
                oRange.Rng.Interior.Color = ColorTranslator.ToOle(Color.Yellow);
                this.DefaultStringAlign(oRange.Rng);
                oRange = null;

                iRow++;

                objaRow = np.GetExportValue(true);
                for (int j = 0; j < objaRow.Length; j++)
                {
                    // オブジェクト定義
                    XL2000_Range oRange1 = new XL2000_Range();
                    oRange1.Rng = (XL2000.Range)ws.Worksheet.Cells[iRow, j + 1];
                    // Values start at element 0 in column A. Each cell is set to the text format
                    // "@" before the value is written, so Excel keeps the value as typed text
                    // instead of converting it to a number or date.
                    oRange1.Rng.NumberFormatLocal = "@";
                    ws.Worksheet.Cells[iRow, j + 1] = objaRow[j];
                }

                // 表示形式をセット
                oRange = new XL2000_Range();
                // The border range width comes from the value count, which can differ from the
                // title count used for the yellow row.
                oRange.Rng = ws.Worksheet.get_Range("A" + iRow.ToString() + ":" + GetExcelColumnString(objaRow.Length) + iRow.ToString(), Type.Missing);
                oRange.Rng.Borders.Weight = XL2000.XlBorderWeight.xlThin;
                this.DefaultStringAlign(oRange.Rng);
                oRange = null;

                iRow += 2;

                // 子
                DataRow[] ndrRows = TableManager.MIBENIXTables.ConnectDriver.Select(ConnectDriverColumn.NodeID.ToString() + " = " + np.NodeID.ToString(), ConnectDriverColumn.ConnectDriverNumber.ToString());
                // Connect drivers are selected by this node's NodeID and sorted by
                // ConnectDriverNumber. The filter is a DataTable expression built from the ID's
                // string form.
                for (int j = 0; j < ndrRows.Length; j++)
                {
                    nd.Row = ndrRows[j];

                    // ノード
                    szaRow = nd.GetExportTitle(true);

                    // ヘッダ列幅を取得
                    double[] fHeaderLength = PrintFormatManager.GetNodePropertyHeaderColumnWidth();

                    // Widths are looked up by title index. Entries of 0 or more set text format
                    // and width on the cell one column to the right, and ColumnWidth applies to
                    // the whole sheet column. Negative entries leave the column as it is.
                    for (int k = 1; k < szaRow.Length; k++)
                    {
                        ws.Worksheet.Cells[iRow, k] = szaRow[k];

                        if (fHeaderLength[k] >= 0)
                        {
                            // 桁ごと書式指定
                            XL2000_Range rngTemp = new XL2000_Range();
                            rngTemp.Rng = (XL2000.Range)ws.Worksheet.Cells[iRow, k + 1];
                            rngTemp.Rng.NumberFormatLocal = "@";

                            // 列幅指定
                            rngTemp.Rng = (XL2000.Range)ws.Worksheet.Cells[iRow, k + 1];
                            rngTemp.Rng.ColumnWidth = fHeaderLength[k];
                        }
                    }

                    // 表示形式をセット
                    oRange = new XL2000_Range();
                    oRange.Rng = ws.Worksheet.get_Range("A" + iRow.ToString() + ":" + GetExcelColumnString(szaRow.Length - 1) + iRow.ToString(), Type.Missing);
                    oRange.Rng.Borders.Weight = XL2000.XlBorderWeight.xlThin;
                    oRange.Rng.Interior.Color = ColorTranslator.ToOle(Color.Pink);
                    this.DefaultStringAlign(oRange.Rng);
                    oRange = null;

                    iRow++;

                    // Driver values are built with the parent node passed in. Unlike node and PLC
                    // values, they are written without the text format.
                    objaRow = nd.GetExportValue(np, true);
                    for (int k = 0; k < objaRow.Length; k++)
                    {
                        ws.Worksheet.Cells[iRow, k + 1] = objaRow[k];
                    }

                    // 表示形式をセット
                    oRange = new XL2000_Range();
                    oRange.Rng = ws.Worksheet.get_Range("A" + iRow.ToString() + ":" + GetExcelColumnString(objaRow.Length) + iRow.ToString(), Type.Missing);
                    oRange.Rng.Borders.Weight = XL2000.XlBorderWeight.xlThin;
                    this.DefaultStringAlign(oRange.Rng);
                    oRange = null;

                    iRow += 2;

                    // 孫
                    DataRow[] plrows = TableManager.MIBENIXTables.ConnectPLC.Select(ConnectPLCColumn.NodeID.ToString() + " = " + nd.NodeID.ToString() + " AND " +
                        ConnectPLCColumn.ConnectDriverNumber.ToString() + " = " + nd.ConnectNumber.ToString(),
                        ConnectPLCColumn.PLCNumber.ToString());

                    // PLC rows are matched on both NodeID and ConnectNumber (against
                    // ConnectDriverNumber) and sorted by PLCNumber. The gray title row appears
                    // only when at least one PLC exists.
                    if (plrows.Length > 0)
                    {
                        // ノード
                        szaRow = pl.GetExportTitle();
                        for (int k = 1; k < szaRow.Length; k++)
                        {
                            ws.Worksheet.Cells[iRow, k] = szaRow[k];
                        }

                        // 表示形式をセット
                        oRange = new XL2000_Range();
                        oRange.Rng = ws.Worksheet.get_Range("A" + iRow.ToString() + ":" + GetExcelColumnString(szaRow.Length - 1) + iRow.ToString(), Type.Missing);
                        oRange.Rng.Borders.Weight = XL2000.XlBorderWeight.xlThin;
                        oRange.Rng.Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                        this.DefaultStringAlign(oRange.Rng);
                        oRange = null;

                        iRow++;

                        for (int k = 0; k < plrows.Length; k++)
                        {
                            pl.Row = plrows[k];
                            objaRow = pl.GetExportValue();
                            for (int l = 0; l < objaRow.Length; l++)
                            {
                                // オブジェクト定義
                                XL2000_Range oRange1 = new XL2000_Range();
                                oRange1.Rng = (XL2000.Range)ws.Worksheet.Cells[iRow, l + 1];
                                oRange1.Rng.NumberFormatLocal = "@";

                                ws.Worksheet.Cells[iRow, l + 1] = objaRow[l];
                            }

                            // 表示形式をセット
                            oRange = new XL2000_Range();
                            oRange.Rng = ws.Worksheet.get_Range("A" + iRow.ToString() + ":" + GetExcelColumnString(objaRow.Length) + iRow.ToString(), Type.Missing);
                            oRange.Rng.Borders.Weight = XL2000.XlBorderWeight.xlThin;
                            this.DefaultStringAlign(oRange.Rng);
                            oRange = null;

                            iRow++;
                        }
                    }
                }

                // Extra blank rows separate one node's block from the next.
                iRow += 3;

                // プログレスバー 1ノードあたりの進捗
                int iProgressNode = 90 / dv.Count;
                // The step is 90 divided by the node count in integer arithmetic, added once per
                // node after ExcutePrint set the bar to 10. For example, 7 nodes give 12 per node
                // and the bar ends at 94, while more than 90 nodes give a step of 0. Inside the
                // loop dv.Count is at least 1, so the divisor is never zero.
                dlg.Value += iProgressNode;
            }
        }

        /// <summary>
        /// Shared cell style for every title and value range: wrapped text, general horizontal
        /// alignment, vertically centered.
        /// </summary>
        private void DefaultStringAlign(XL2000.Range rng)
        {
            rng.WrapText = true;
            rng.HorizontalAlignment = XL2000.XlHAlign.xlHAlignGeneral;
            rng.VerticalAlignment = XL2000.XlVAlign.xlVAlignCenter;
        }

        /// <summary>
        /// クラス名：プリントマネージャクラス
        /// クラス概要：ノードプロパティをＣＳＶ出力する
        /// 引数： sw "StreamWriter"<br />
        /// 　　　 IsPrint "bool"<br />
        /// 戻り値： なし
        /// </summary>
        /// <remarks>
        /// 機　能: ノードプロパティをＣＳＶ出力する <br />
        /// 補　足: <br />
        /// ============================================================ <br />
        /// 備考: <br />
        /// ・ <br />
        /// </remarks>
        private void NodeListToCsv(StreamWriter sw, bool IsPrint)
        {
            // 変数
            string szRow = "";

            // テーブルクラス
            T_NodeProperty np = new T_NodeProperty();
            T_ConnectDriver nd = new T_ConnectDriver();
            T_ConnectPLC pl = new T_ConnectPLC();

            // 変数
            object[] objaRow;

            // ソート
            DataView dv = new DataView(TableManager.MIBENIXTables.NodeProperty);

//-------------------------------------------MOD 2013/09/05 BUG_0234
            dv.Sort = NodePropertyColumn.NetworkNumber.ToString() + ", " +
                      NodePropertyColumn.NodeAddress.ToString();
//-------------------------------------------MOD END

            for (int i = 0; i < dv.Count; i++)
            {
                // Each node writes its own header line from PrintFormatManager before its value
                // line, so the header repeats for every node instead of appearing once at the top.
                np.Row = dv[i].Row;

                // ノード
                sw.WriteLine(PrintFormatManager.GetNodePropertyHeader(IsPrint));
                szRow = "";
                objaRow = np.GetExportValue(IsPrint);
                for (int j = 0; j < objaRow.Length; j++)
                {
                    // This separator rule is shared by the CSV writers. With IsPrint false, a
                    // comma goes before every value including the first, so the row starts with an
                    // empty field; with IsPrint true, the first comma is skipped. For example,
                    // values A and B give ,"A","B" for Export and "A","B" for printing.
                    if (IsPrint == false || j > 0)
                    {
                        szRow = szRow + ",";
                    }

                    // Values are wrapped in double quotes, and a quote inside a value is doubled.
                    szRow = szRow + "\"" + objaRow[j].ToString().Replace("\"", "\"\"") + "\"";
                }
                sw.WriteLine(szRow);

                // 子
                DataRow[] ndrRows = TableManager.MIBENIXTables.ConnectDriver.Select(ConnectDriverColumn.NodeID.ToString() + " = " + np.NodeID.ToString(), ConnectDriverColumn.ConnectDriverNumber.ToString());

                for (int j = 0; j < ndrRows.Length; j++)
                {
                    nd.Row = ndrRows[j];

                    // ノード
                    szRow = PrintFormatManager.GetConnectDriverHeader(IsPrint, nd.Row);
                    // The connect driver header is built from the driver row itself, so it is
                    // fetched for each driver.
                    sw.WriteLine(szRow);
                    szRow = "";
                    objaRow = nd.GetExportValue(np, IsPrint);
                    for (int k = 0; k < objaRow.Length; k++)
                    {
                        if (IsPrint == false || k > 0)
                        {
                            szRow = szRow + ",";
                        }

                        szRow = szRow + "\"" + objaRow[k].ToString().Replace("\"", "\"\"") + "\"";
                    }
                    sw.WriteLine(szRow);

                    // 孫
                    DataRow[] plrows = TableManager.MIBENIXTables.ConnectPLC.Select(ConnectPLCColumn.NodeID.ToString() + " = " + nd.NodeID.ToString() + " AND " +
                        ConnectPLCColumn.ConnectDriverNumber.ToString() + " = " + nd.ConnectNumber.ToString(),
                        ConnectPLCColumn.PLCNumber.ToString());

                    // The PLC header and PLC rows are written only when the driver has PLC rows.
                    if (plrows.Length > 0)
                    {
                        // 孫ヘッダ
                        szRow = PrintFormatManager.GetConnectPLCHeader(IsPrint);
                        sw.WriteLine(szRow);

                        for (int k = 0; k < plrows.Length; k++)
                        {
                            pl.Row = plrows[k];
                            szRow = "";
                            objaRow = pl.GetExportValue();
                            for (int l = 0; l < objaRow.Length; l++)
                            {
                                if (IsPrint == false || l > 0)
                                {
                                    szRow += ',';
                                }
                                // Same quoting as the other rows: a char concatenated with a
                                // string yields a string. A value ab"c is written as "ab""c".
                                szRow += '"' + objaRow[l].ToString().Replace("\"", "\"\"") + '"';
                            }
                            sw.WriteLine(szRow);
                        }
                    }
                }
                // One blank line ends each node block, and another blank line after the loop ends
                // the section.
                sw.WriteLine();
            }
            sw.WriteLine();
        }

        /// <summary>
        /// クラス名：プリントマネージャクラス
        /// クラス概要：先頭行を作成
        /// 引数： sw "StreamWriter"<br />
        /// 戻り値： なし
        /// </summary>
        /// <remarks>
        /// 機　能: 先頭行を作成 <br />
        /// 補　足: <br />
        /// ============================================================ <br />
        /// 備考: <br />
        /// ・ <br />
        /// </remarks>
        private void CreateExportHeader(StreamWriter sw)
        {
//-------------------------------------------MOD 2013/09/05 BUG_0237
            T_VersionInfo vi = new T_VersionInfo();
            // Only the first row of VersionInfo and ProjectCommon is read. An empty table makes
            // Select()[0] throw, and Export reports that as a write error.
            vi.Row = TableManager.MIBENIXTables.VersionInfo.Select()[0];

            T_ProjectCommon pc = new T_ProjectCommon();
            pc.Row = TableManager.MIBENIXTables.ProjectCommon.Select()[0];
           
            // With CSV_VERSION 4, ProjectID 12 and version 1.2.3, the line is
            // <NPX>,Format4,ProjectID 12,Version 1.2.3. Unlike the data rows, these fields are not
            // quoted.
            string str1 = "<NPX>," + string.Format("Format{0}", CSV_VERSION);
            string str2 = string.Format("ProjectID {0}", pc.ProjectID);
            string str3 = string.Format("Version {0}.{1}.{2}", vi.Major, vi.Minor, vi.Provisional);
           
            sw.WriteLine(str1 + ',' + str2 + ',' + str3);
            // The empty line separates the version header from the global definitions that Export
            // writes next.
            sw.WriteLine();
//-------------------------------------------MOD END
        }

        /// <summary>
        /// クラス名：プリントマネージャクラス
        /// クラス概要：シンボルリストをＥＸＣＥＬ出力する
        /// 引数： shs "Sheets"<br />
        /// 　　　 ws "XL2000_Worksheet"<br />
        /// 　　　 szSheetName "string"<br />
        /// 　　　 iSheet "int"<br />
        /// 　　　 bAdd "bool"<br />
        /// 戻り値： なし
        /// </summary>
        /// <remarks>
        /// 機　能: シンボルリストをＥＸＣＥＬ出力する <br />
        /// 補　足: <br />
        /// ============================================================ <br />
        /// 備考: <br />
        /// ・ <br />
        /// </remarks>
        private void SymbolListToExcel(XL2000.Sheets shs, ref XL2000_Worksheet ws, string szSheetName, ref int iSheet, ref bool bAdd, PrintProgressDlg dlg)
        {
            // テーブルクラス
            T_SymbolSheet ss = new T_SymbolSheet();
            // Writes one worksheet per symbol sheet row. The sheet counter and the add flag are
            // shared with ExcutePrint through ref, so new sheets continue the workbook's sequence.
            // The loop stops once iSheet reaches 255, and the remaining symbol sheets are not
            // written.
            T_Symbol sy = new T_Symbol();

            // 変数
            string[] szaRow;
            object[] objaRow;

            // ソート
            DataView dvss = new DataView(TableManager.MIBENIXTables.SymbolSheet);

//-------------------------------------------MOD 2013/09/05 BUG_0234
            dvss.Sort = SymbolSheetColumn.NetworkNumber.ToString() + ", " +
                        SymbolSheetColumn.NodeAddress.ToString() + ", " +
                        SymbolSheetColumn.SymbolSheetID.ToString();
//-------------------------------------------MOD END

            for (int i = 0; i < dvss.Count && iSheet < 255; i++)
            {
                ss.Row = dvss[i].Row;

                // iRow restarts at 1 because each symbol sheet gets its own worksheet.
                int iRow = 1;
                // bAdd false on entry means the current worksheet is filled first: sheet 1, or the
                // sheet ExcutePrint just added. After that, a new sheet is inserted after the
                // previous one for every symbol sheet.
                if (bAdd == true)
                {
                    if (ws.Worksheet == null)
                    {
                        shs.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    }
                    else
                    {
                        shs.Add(Type.Missing, ws.Worksheet, Type.Missing, Type.Missing);
                    }

                    iSheet++;
                }
                bAdd = true;

                ws.Worksheet = (XL2000._Worksheet)shs[iSheet];

                // シートの名前
                int ai = i + 1;
                // Worksheet names are the given name plus a 1-based position; the third symbol
                // sheet, for example, gets suffix _3. The page header uses SymbolSheetName
                // instead.
                String nowsheetname = szSheetName + "_" + ai.ToString();

                ws.Worksheet.Name = nowsheetname;


                // ページ設定
                ws.Worksheet.PageSetup.PrintTitleRows = "$1:$2";
                // PrintTitleRows $1:$2 repeats the symbol sheet's title row and value row on every
                // printed page.
                ws.Worksheet.PageSetup.RightHeader = "&P/&N";
                ws.Worksheet.PageSetup.CenterHeader = szSheetName + "_" + ss.SymbolSheetName;
                ws.Worksheet.PageSetup.Orientation = XL2000.XlPageOrientation.xlLandscape;

                // シンボルシート
                szaRow = ss.GetExportTitle();

                // ヘッダ列幅を取得
                double[] fHeaderLength = PrintFormatManager.GetSymbolSheetHeaderColumnWidth();

                // Titles skip element 0, as in the node export. Widths are indexed by j - 1, so
                // column A uses width entry 0, and only positive widths are applied.
                for (int j = 1; j < szaRow.Length; j++)
                {
                    // 桁ごと書式指定
                    XL2000_Range oRange = new XL2000_Range();
                    oRange.Rng = (XL2000.Range)ws.Worksheet.Cells[iRow, j];
                    oRange.Rng.NumberFormatLocal = "@";
                    ws.Worksheet.Cells[iRow, j] = szaRow[j];

                    if (fHeaderLength[j - 1] > 0)
                    {
                        // 列幅指定
                        oRange.Rng = (XL2000.Range)ws.Worksheet.Cells[iRow, j];
                        oRange.Rng.ColumnWidth = fHeaderLength[j - 1];
                    }
                }
                XL2000_Range rngTemp = new XL2000_Range();
                // rngTemp is a single wrapper reused for every range on this worksheet.
                rngTemp.Rng = ws.Worksheet.get_Range("A" + System.Convert.ToString(iRow) + ":" + GetExcelColumnString(szaRow.Length - 1) + System.Convert.ToString(iRow), Type.Missing);
                rngTemp.Rng.Borders.Weight = XL2000.XlBorderWeight.xlThin;
                rngTemp.Rng.Interior.Color = ColorTranslator.ToOle(Color.Yellow);
                this.DefaultStringAlign(rngTemp.Rng);
                // The bar restarts at 0 for each symbol sheet and is set to 90 when that sheet is
                // done.
                dlg.Value = 0;
                iRow++;

                // ここから
                objaRow = ss.GetExportValue();
                for (int j = 0; j < objaRow.Length; j++)
                {
                    XL2000_Range oRange = new XL2000_Range();
                    oRange.Rng = (XL2000.Range)ws.Worksheet.Cells[iRow, j + 1];
                    oRange.Rng.NumberFormatLocal = "@";
                    ws.Worksheet.Cells[iRow, j + 1] = objaRow[j];
                }
                rngTemp.Rng = ws.Worksheet.get_Range("A" + System.Convert.ToString(iRow) + ":" + GetExcelColumnString(objaRow.Length) + System.Convert.ToString(iRow), Type.Missing);
                rngTemp.Rng.Borders.Weight = XL2000.XlBorderWeight.xlThin;
                this.DefaultStringAlign(rngTemp.Rng);
                iRow += 2;

                // シンボルリスト
                DataRow[] drSymbol = TableManager.MIBENIXTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + ss.SymbolSheetID.ToString() +
                                                                          " AND " + SymbolColumn.Symbol_Type.ToString() + " <> " + "3" +
                                                                          " AND " + SymbolColumn.Symbol_Type.ToString() + " <> " + "4"
                                                                         , SymbolColumn.Symbol_Seqential.ToString());
                // Symbols of this sheet with Symbol_Type 3 or 4 are excluded, and the rest are
                // ordered by Symbol_Seqential. No title row is written when none remain.
                if (drSymbol.Length > 0)
                {
                    // The title columns depend on this symbol sheet's user field count, names and
                    // types, so each worksheet can have a different width.
                    szaRow = sy.GetExportTitle(ss.UserFieldCount, ss.UserFieldName, ss.UserFieldType, true);

                    for (int j = 1; j < szaRow.Length; j++)
                    {
                        ws.Worksheet.Cells[iRow, j] = szaRow[j];
                    }

                    rngTemp.Rng = ws.Worksheet.get_Range("A" + iRow.ToString() + ":" + GetExcelColumnString(szaRow.Length - 1) + iRow.ToString(), Type.Missing);
                    rngTemp.Rng.Borders.Weight = XL2000.XlBorderWeight.xlThin;
                    rngTemp.Rng.Interior.Color = ColorTranslator.ToOle(Color.Pink);
                    this.DefaultStringAlign(rngTemp.Rng);
                    iRow++;

                    bool bExport = false;
                    int iProgressSymbol = 0;
                    // This repeats the enclosing length check, so the divisor is never zero. For
                    // example, 40 symbols give 95 / 40 = 2 per symbol, and more than 95 symbols
                    // give 0.
                    if (drSymbol.Length != 0)
                    {
                        iProgressSymbol = 95 / drSymbol.Length;
                    }

                    for (int j = 0; j < drSymbol.Length; j++)
                    {
                        bExport = false;
                        sy.Row = drSymbol[j];
                        // The filter reads value 4, so each row needs at least five values. A row
                        // is kept when its first value is not Blank and value 4 is non-empty, or
                        // when its first value is Start or End. For example: Blank is dropped, any
                        // other first value with an empty value 4 is dropped, and End with an
                        // empty value 4 is kept.
                        objaRow = sy.GetExportValue(ss.UserFieldCount, true);

//-------------------------------------------MOD 2013/09/25 BUG_0238
                        if (objaRow[0].ToString() != COMPSTR_BLANK && objaRow[4].ToString() != "")
//-------------------------------------------MOD END
                        {
                            bExport = true;
                        }

                        if (objaRow[0].ToString() == COMPSTR_START || objaRow[0].ToString() == COMPSTR_END)
                        {
                            if (objaRow[0].ToString() == COMPSTR_START)
                            {
                                // Only Start is rewritten, to CHANGE_START_STRING; End is written
                                // unchanged.
                                objaRow[0] = sy.CHANGE_START_STRING;
                            }
                            
                            bExport = true;
                        }

                        // A skipped symbol takes no row but still advances the progress bar below.
                        if (bExport == true)
                        {
                            for (int k = 0; k < objaRow.Length; k++)
                            {
                                XL2000_Range oRange = new XL2000_Range();
                                oRange.Rng = (XL2000.Range)ws.Worksheet.Cells[iRow, k + 1];
                                oRange.Rng.NumberFormatLocal = "@";
                                ws.Worksheet.Cells[iRow, k + 1] = objaRow[k];
                            }

                            rngTemp.Rng = ws.Worksheet.get_Range("A" + iRow.ToString() + ":" + GetExcelColumnString(objaRow.Length) + iRow.ToString(), Type.Missing);
                            rngTemp.Rng.Borders.Weight = XL2000.XlBorderWeight.xlThin;
                            this.DefaultStringAlign(rngTemp.Rng);
                            iRow++;
                        }

                        // プログレスバー 1シートあたりの進捗
                        dlg.Value = dlg.Value + iProgressSymbol;
                    }
                }

                // Reset to 90 after each symbol sheet.
                dlg.Value = 90;
            }
        }

        /// <summary>
        /// クラス名：プリントマネージャクラス
        /// クラス概要：シンボルリストをＣＳＶ出力する
        /// 引数： sw "StreamWriter"<br />
        /// 戻り値： なし
        /// </summary>
        /// <remarks>
        /// 機　能: シンボルリストをＣＳＶ出力する <br />
        /// 補　足: <br />
        /// ============================================================ <br />
        /// 備考: <br />
        /// ・ <br />
        /// </remarks>
        private void SymbolListToCsv(StreamWriter sw, bool IsPrint)
        {
            // 変数
            string szRow = "";

            // テーブルクラス
            T_SymbolSheet ss = new T_SymbolSheet();
            T_Symbol sy = new T_Symbol();

            // 変数
            object[] objaRow;

            // ソート
            DataView dvss = new DataView(TableManager.MIBENIXTables.SymbolSheet);

//-------------------------------------------MOD 2013/09/05 BUG_0234
            dvss.Sort = SymbolSheetColumn.NetworkNumber.ToString() + ", " +
                        SymbolSheetColumn.NodeAddress.ToString() + ", " +
                        SymbolSheetColumn.SymbolSheetID.ToString();
//-------------------------------------------MOD END

            for (int i = 0; i < dvss.Count; i++)
            {
                // Uses the same sort order and symbol filter as SymbolListToExcel. Each symbol
                // sheet gets a header line, a value line, the symbol header and the kept symbol
                // rows.
                ss.Row = dvss[i].Row;

                // シンボルシートの表示と書き込み
                sw.WriteLine(PrintFormatManager.GetSymbolSheetHeader(IsPrint));
                szRow = "";
                objaRow = ss.GetExportValue();
                for (int j = 0; j < objaRow.Length; j++)
                {
                    // Same separator rule as NodeListToCsv: with IsPrint false the row begins with
                    // an empty field.
                    if (IsPrint == false || j > 0)
                    {
                        szRow = szRow + ",";
                    }

                    szRow = szRow + "\"" + objaRow[j].ToString().Replace("\"", "\"\"") + "\"";
                }
                sw.WriteLine(szRow);

                // シンボルリスト
                DataRow[] drSymbol = TableManager.MIBENIXTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + ss.SymbolSheetID.ToString() +
                                                                          " AND " + SymbolColumn.Symbol_Type.ToString() + " <> " + "3" +
                                                                          " AND " + SymbolColumn.Symbol_Type.ToString() + " <> " + "4"
                                                                         , SymbolColumn.Symbol_Seqential.ToString());

                // Unlike the Excel export, the symbol header is written even when no symbols
                // remain after filtering.
                szRow = PrintFormatManager.GetSymbolHeader(ss.UserFieldCount, ss.UserFieldName, ss.UserFieldType, IsPrint);
                sw.WriteLine(szRow);

                bool bExport = false;
                for (int j = 0; j < drSymbol.Length; j++)
                {
                    bExport = false;
                    sy.Row = drSymbol[j];
                    szRow = "";
                    // IsPrint is passed through here, whereas the Excel export always passes true.
                    objaRow = sy.GetExportValue(ss.UserFieldCount, IsPrint);

//-------------------------------------------MOD 2013/09/25 BUG_0238
                    if (objaRow[0].ToString() != COMPSTR_BLANK && objaRow[4].ToString() != "")
//-------------------------------------------MOD END
                    {
                        bExport = true;
                    }

                    if (objaRow[0].ToString() == COMPSTR_START || objaRow[0].ToString() == COMPSTR_END)
                    {
                        if (objaRow[0].ToString() == COMPSTR_START)
                        {
                            objaRow[0] = sy.CHANGE_START_STRING;
                        }
                        
                        bExport = true;
                    }

                    if (bExport == true)
                    {
                        for (int k = 0; k < objaRow.Length; k++)
                        {
                            if (IsPrint == false || k > 0)
                            {
                                szRow = szRow + ",";
                            }

                            szRow = szRow + "\"" + objaRow[k].ToString().Replace("\"", "\"\"") + "\"";
                        }
                        sw.WriteLine(szRow);
                    }
                }
                // One blank line follows each symbol sheet, and another follows the whole section.
                sw.WriteLine();
            }
            sw.WriteLine();
        }

        /// <summary>
        /// クラス名：プリントマネージャクラス
        /// クラス概要：グローバル定義値をCSVに出力
        /// 引数： sw "StreamWriter"<br />
        /// 戻り値： なし
        /// </summary>
        /// <remarks>
        /// 機　能: グローバル定義値をCSVに出力 <br />
        /// 補　足: <br />
        /// ============================================================ <br />
        /// 備考: <br />
        /// ・ <br />
        /// </remarks>
        private void GlobalDefinitionToCsv(StreamWriter sw, bool IsPrint)
        {
            // 変数
            string szRow = "";

            // テーブルクラス
            T_GlobalDefinition gd = new T_GlobalDefinition();

            // 変数
            object[] objaRow;

            // グローバル
            DataRow[] rrows = TableManager.MIBENIXTables.GlobalDefinition.Select();
            // The header is written only when there is at least one global definition. The
            // trailing blank line is written either way, so an empty table still leaves one empty
            // line.
            if (rrows.Length > 0)
            {
                // ヘッダ
                szRow = PrintFormatManager.GetGlobalDefinitionHeader(IsPrint);
                sw.WriteLine(szRow);
            }

            // 行出力
            for (int i = 0; i < rrows.Length; i++)
            {
                szRow = "";
                gd.Row = rrows[i];
                objaRow = gd.GetExportValue();
                for (int l = 0; l < objaRow.Length; l++)
                {
                    // Same separator rule as the other writers: with IsPrint false, which Export
                    // uses, each row starts with an empty field.
                    if (IsPrint == false || l > 0)
                    {
                        szRow = szRow + ",";
                    }

                    szRow = szRow + "\"" + objaRow[l].ToString().Replace("\"", "\"\"") + "\"";
                }
                sw.WriteLine(szRow);
            }
            sw.WriteLine();
        }

        /// <summary>
        /// クラス名：プリントマネージャクラス
        /// クラス概要：デバイスキャッシュリストをＥＸＣＥＬ出力する
        /// 引数： ws "XL2000_Worksheet"<br />
        /// 　　　 szSheetName "string"<br />
        /// 戻り値： なし
        /// </summary>
        /// <remarks>
        /// 機　能: デバイスキャッシュリストをＥＸＣＥＬ出力する <br />
        /// 補　足: <br />
        /// ============================================================ <br />
        /// 備考: <br />
        /// ・ <br />
        /// </remarks>
        private void DeviceCacheToExcel(XL2000_Worksheet ws, string szSheetName, PrintProgressDlg dlg)
        {
            // テーブルクラス
            T_DeviceCashe dc = new T_DeviceCashe();
            // All caches go on one worksheet. Each cache gets a yellow title row, a value row and
            // a blank row. When it has records, a pink title row and one row per record follow,
            // then blank rows before the next cache.
            T_DeviceCasheRecord dr = new T_DeviceCasheRecord();

            // 変数
            string[] szaRow = { };
            object[] objaRow = { };

            // シートの設定
            ws.Worksheet.Name = szSheetName;

            // ページ設定
            ws.Worksheet.PageSetup.RightHeader = "&P/&N";
            ws.Worksheet.PageSetup.CenterHeader = szSheetName;
            ws.Worksheet.PageSetup.Orientation = XL2000.XlPageOrientation.xlLandscape;

            // ソート
            DataView dv = new DataView(TableManager.MIBENIXTables.DeviceCashe);
            // Caches are sorted by CasheNumber. Records are matched where their CasheNumber equals
            // the cache's CasheID, and sorted by CasheRecordNumber.
            dv.Sort = DeviceCasheColumn.CasheNumber.ToString();

            // ヘッダ列幅を取得
            double[] fHeaderLength = PrintFormatManager.GetDeviceCasheHeaderColumnWidth();

            int iRow = 1;

            // プログレスバー 1デバイスキャッシュあたりの進捗
            int iProgressDC = 0;
            // The count check keeps the step at 0 for an empty table. For example, 4 caches give
            // 95 / 4 = 23 per cache.
            if (dv.Count != 0)
            {
                iProgressDC = 95 / dv.Count;
            }

            for (int i = 0; i < dv.Count; i++)
            {
                dc.Row = dv[i].Row;

                // ノード
                szaRow = dc.GetExportTitle();
                // Unlike the node and symbol exports, titles here start at element 0 in column A,
                // so the range spans Length columns.
                for (int j = 0; j < szaRow.Length; j++)
                {
                    ws.Worksheet.Cells[iRow, j + 1] = szaRow[j];
                }
                XL2000_Range oRange = new XL2000_Range();
                oRange.Rng = ws.Worksheet.get_Range("A" + iRow.ToString() + ":" + GetExcelColumnString(szaRow.Length) + iRow.ToString(), Type.Missing);
                oRange.Rng.Borders.Weight = XL2000.XlBorderWeight.xlThin;
                oRange.Rng.Interior.Color = ColorTranslator.ToOle(Color.Yellow);
                this.DefaultStringAlign(oRange.Rng);
                oRange = null;
                iRow++;

                // ここから
                objaRow = dc.GetExportValue();
                for (int j = 0; j < objaRow.Length; j++)
                {
                    // 桁ごと書式指定
                    XL2000_Range rngTemp = new XL2000_Range();
                    rngTemp.Rng = (XL2000.Range)ws.Worksheet.Cells[iRow, j + 1];
                    rngTemp.Rng.NumberFormatLocal = "@";
                    ws.Worksheet.Cells[iRow, j + 1] = objaRow[j];

                    // Widths are indexed by value position, so the width array needs at least as
                    // many entries as there are values. Only positive entries are applied, and
                    // each sets the width of the whole column.
                    if (fHeaderLength[j] > 0)
                    {
                        // 列幅指定
                        rngTemp.Rng = (XL2000.Range)ws.Worksheet.Cells[iRow, j + 1];
                        rngTemp.Rng.ColumnWidth = fHeaderLength[j];
                    }
                }
                oRange = new XL2000_Range();
                oRange.Rng = ws.Worksheet.get_Range("A" + iRow.ToString() + ":" + GetExcelColumnString(objaRow.Length) + iRow.ToString(), Type.Missing);
                oRange.Rng.Borders.Weight = XL2000.XlBorderWeight.xlThin;
                this.DefaultStringAlign(oRange.Rng);
                oRange = null;
                iRow += 2;

                // デバイスキャッシュレコード
                DataRow[] drRecord = TableManager.MIBENIXTables.DeviceCasheRecord.Select(DeviceCasheRecordColumn.CasheNumber.ToString() + " = " +
                    dc.CasheID.ToString(), DeviceCasheRecordColumn.CasheRecordNumber.ToString());
                if (drRecord.Length > 0)
                {
                    // タイトル
                    szaRow = dr.GetExportTitle();

                    // Record titles are set to text format before writing, unlike the cache titles
                    // above.
                    for (int j = 0; j < szaRow.Length; j++)
                    {
                        // 桁ごと書式指定
                        XL2000_Range rngTemp = new XL2000_Range();
                        rngTemp.Rng = (XL2000.Range)ws.Worksheet.Cells[iRow, j + 1];
                        rngTemp.Rng.NumberFormatLocal = "@";
                        ws.Worksheet.Cells[iRow, j + 1] = szaRow[j];
                    }
                    oRange = new XL2000_Range();
                    oRange.Rng = ws.Worksheet.get_Range("A" + iRow.ToString() + ":" + GetExcelColumnString(szaRow.Length) + iRow.ToString(), Type.Missing);
                    oRange.Rng.Borders.Weight = XL2000.XlBorderWeight.xlThin;
                    oRange.Rng.Interior.Color = ColorTranslator.ToOle(Color.Pink);
                    this.DefaultStringAlign(oRange.Rng);
                    oRange = null;
                    iRow++;

                    for (int j = 0; j < drRecord.Length; j++)
                    {
                        dr.Row = drRecord[j];
                        objaRow = dr.GetExportValue();
                        for (int k = 0; k < objaRow.Length; k++)
                        {
                            // 桁ごと書式指定
                            XL2000_Range rngTemp = new XL2000_Range();
                            rngTemp.Rng = (XL2000.Range)ws.Worksheet.Cells[iRow, k + 1];
                            rngTemp.Rng.NumberFormatLocal = "@";
                            ws.Worksheet.Cells[iRow, k + 1] = objaRow[k];
                        }
                        oRange = new XL2000_Range();
                        oRange.Rng = ws.Worksheet.get_Range("A" + iRow.ToString() + ":" + GetExcelColumnString(objaRow.Length) + iRow.ToString(), Type.Missing);
                        oRange.Rng.Borders.Weight = XL2000.XlBorderWeight.xlThin;
                        this.DefaultStringAlign(oRange.Rng);
                        oRange = null;
                        iRow++;
                    }
                }

                // Blank rows between caches.
                iRow += 3;

                // プログレスバー 1シートあたりの進捗
                dlg.Value = dlg.Value + iProgressDC;
            }
        }

        /// <summary>
        /// クラス名：プリントマネージャクラス
        /// クラス概要：デバイスキャッシュリストをＣＳＶ出力する
        /// 引数： sw "StreamWriter"<br />
        /// 戻り値： なし
        /// </summary>
        /// <remarks>
        /// 機　能: デバイスキャッシュリストをＣＳＶ出力する <br />
        /// 補　足: <br />
        /// ============================================================ <br />
        /// 備考: <br />
        /// ・ <br />
        /// </remarks>
        private void DeviceCacheToCsv(StreamWriter sw)
        {
            // 変数
            string szRow = "";

            // テーブルクラス
            T_DeviceCashe dc = new T_DeviceCashe();
            T_DeviceCasheRecord dr = new T_DeviceCasheRecord();

            // 変数
            object[] objaRow;

            // ソート
            DataView dv = new DataView(TableManager.MIBENIXTables.DeviceCashe);
            // There is no IsPrint parameter, so rows never get the leading empty field. The cache
            // header is repeated before each cache.
            dv.Sort = DeviceCasheColumn.CasheNumber.ToString();

            for (int i = 0; i < dv.Count; i++)
            {
                dc.Row = dv[i].Row;

                // ノード
                sw.WriteLine(PrintFormatManager.GetDeviceCasheHeader());
                szRow = "";
                objaRow = dc.GetExportValue();
                for (int j = 0; j < objaRow.Length; j++)
                {
                    if (j > 0)
                    {
                        szRow = szRow + ",";
                    }

                    szRow = szRow + "\"" + objaRow[j].ToString().Replace("\"", "\"\"") + "\"";
                }
                sw.WriteLine(szRow);

                // デバイスキャッシュレコード
                DataRow[] drRecord = TableManager.MIBENIXTables.DeviceCasheRecord.Select(DeviceCasheRecordColumn.CasheNumber.ToString() + " = " +
                    dc.CasheID.ToString(), DeviceCasheRecordColumn.CasheRecordNumber.ToString());

                // The record header and record rows appear only for caches that have records.
                if (drRecord.Length > 0)
                {
                    // デバイスキャッシュレコードヘッダ
                    szRow = PrintFormatManager.GetDeviceCasheRecordHeader();
                    sw.WriteLine(szRow);

                    for (int j = 0; j < drRecord.Length; j++)
                    {
                        dr.Row = drRecord[j];
                        szRow = "";
                        objaRow = dr.GetExportValue();
                        for (int k = 0; k < objaRow.Length; k++)
                        {
                            if (k > 0)
                            {
                                szRow = szRow + ",";
                            }

                            szRow = szRow + "\"" + objaRow[k].ToString().Replace("\"", "\"\"") + "\"";
                        }
                        sw.WriteLine(szRow);
                    }
                }
                // One blank line after each cache, and one after the section.
                sw.WriteLine();
            }
            sw.WriteLine();
        }

        /// <summary>
        /// クラス名：プリントマネージャクラス
        /// クラス概要：アクションリストをＥＸＣＥＬ出力する
        /// 引数： ws "XL2000_Worksheet"<br />
        /// 　　　 szSheetName "string"<br />
        /// 戻り値： なし
        /// </summary>
        /// <remarks>
        /// 機　能: アクションリストをＥＸＣＥＬ出力する <br />
        /// 補　足: <br />
        /// ============================================================ <br />
        /// 備考: <br />
        /// ・ <br />
        /// </remarks>
        private void ActionListToExcel(XL2000_Worksheet ws, string szSheetName, PrintProgressDlg dlg)
        {
            // テーブルクラス
            T_ActionList al = new T_ActionList();

            // シートの設定
            ws.Worksheet.Name = szSheetName;

            // ページ設定
            ws.Worksheet.PageSetup.PrintTitleRows = "$1:$1";
            // PrintTitleRows $1:$1 repeats the single title row on every printed page. Here the
            // title is written once above all actions, not once per record as in the other sheets.
            ws.Worksheet.PageSetup.RightHeader = "&P/&N";
            ws.Worksheet.PageSetup.CenterHeader = szSheetName;
            ws.Worksheet.PageSetup.Orientation = XL2000.XlPageOrientation.xlLandscape;

            // ソート
            DataView dv = new DataView(TableManager.MIBENIXTables.ActionList);
            // Actions are sorted by ActionNumber, the same order ActionListToCsv uses.
            dv.Sort = ActionListColumn.ActionNumber.ToString();

            int iRow = 1;
            // Titles start at element 0 in column A and are not set to text format.
            string[] szaRow = al.GetExportTitle();
            for (int j = 0; j < szaRow.Length; j++)
            {
                ws.Worksheet.Cells[iRow, j + 1] = szaRow[j];
            }
            XL2000_Range oRange = new XL2000_Range();
            oRange.Rng = ws.Worksheet.get_Range("A" + iRow.ToString() + ":" + GetExcelColumnString(szaRow.Length) + iRow.ToString(), Type.Missing);
            oRange.Rng.Borders.Weight = XL2000.XlBorderWeight.xlThin;
            oRange.Rng.Interior.Color = ColorTranslator.ToOle(Color.Yellow);
            this.DefaultStringAlign(oRange.Rng);
            oRange = null;
            iRow++;

            // ヘッダ列幅を取得
            double[] fHeaderLength = PrintFormatManager.GetActionListHeaderColumn();

            // プログレスバー 1シートあたりの進捗
            int iProgressAC = 0;
            // For example, 200 actions give 95 / 200 = 0, so the bar does not move for large
            // lists.
            if (dv.Count != 0)
            {
                iProgressAC = 95 / dv.Count;
            }

            for (int i = 0; i < dv.Count; i++)
            {
                al.Row = dv[i].Row;

                // ここから
                object[] objaRow = al.GetExportValue();
                for (int k = 0; k < objaRow.Length; k++)
                {
                    // 桁ごと書式指定
                    XL2000_Range rngTemp = new XL2000_Range();
                    rngTemp.Rng = (XL2000.Range)ws.Worksheet.Cells[iRow, k + 1];
                    rngTemp.Rng.NumberFormatLocal = "@";
                    ws.Worksheet.Cells[iRow, k + 1] = objaRow[k];

                    // Widths are indexed by value position, and only positive entries are applied
                    // to the whole column.
                    if (fHeaderLength[k] > 0)
                    {
                        // 列幅指定
                        rngTemp.Rng = (XL2000.Range)ws.Worksheet.Cells[iRow, k + 1];
                        rngTemp.Rng.ColumnWidth = fHeaderLength[k];
                    }
                }
                oRange = new XL2000_Range();
                oRange.Rng = ws.Worksheet.get_Range("A" + iRow.ToString() + ":" + GetExcelColumnString(objaRow.Length) + iRow.ToString(), Type.Missing);
                oRange.Rng.Borders.Weight = XL2000.XlBorderWeight.xlThin;
                this.DefaultStringAlign(oRange.Rng);
                oRange = null;
                iRow++;

                // プログレスバー 1シートあたりの進捗
                dlg.Value = dlg.Value + iProgressAC;
            }
        }

        /// <summary>
        /// クラス名：プリントマネージャクラス
        /// クラス概要：アクションリストをＣＳＶ出力する
        /// 引数： sw "StreamWriter"<br />
        /// 戻り値： なし
        /// </summary>
        /// <remarks>
        /// 機　能: アクションリストをＣＳＶ出力する <br />
        /// 補　足: <br />
        /// ============================================================ <br />
        /// 備考: <br />
        /// ・ <br />
        /// </remarks>
        private void ActionListToCsv(StreamWriter sw)
        {
            // 変数
            string szRow = "";

            // テーブルクラス
            T_ActionList al = new T_ActionList();

            // ソート
            DataView dv = new DataView(TableManager.MIBENIXTables.ActionList);
            // Output is one header line at the top, one line per action, and one final blank line.
            dv.Sort = ActionListColumn.ActionNumber.ToString();

            // アクションリストヘッダ
            sw.WriteLine(PrintFormatManager.GetActionListHeader());

            for (int i = 0; i < dv.Count; i++)
            {
                al.Row = dv[i].Row;

                // ノード
                szRow = "";
                object[] objaRow = al.GetExportValue();
                for (int j = 0; j < objaRow.Length; j++)
                {
                    // There is no IsPrint here, so the first value never gets a leading comma.
                    if (j > 0)
                    {
                        szRow = szRow + ",";
                    }

                    szRow = szRow + "\"" + objaRow[j].ToString().Replace("\"", "\"\"") + "\"";
                }
                sw.WriteLine(szRow);
            }
            sw.WriteLine();
        }

        /// <summary>
        /// クラス名：プリントマネージャクラス
        /// クラス概要：intで指定したインデックスのExcelの列記号を返す
        /// 引数： index "int"<br />
        /// 戻り値： 列記号
        /// </summary>
        /// <remarks>
        /// 機　能: intで指定したインデックスのExcelの列記号を返す <br />
        /// 補　足: <br />
        /// ============================================================ <br />
        /// 備考: <br />
        /// ・ <br />
        /// </remarks>
        private string GetExcelColumnString(int index)
        {
            // Converts a 1-based column number to Excel column letters using base 26 with no zero
            // digit. Each step takes (index - 1) % 26 as the next letter from the right and moves
            // on to (index - 1) / 26.
            string szHead = "";
            for ( ; index > 0; index = (index - 1) / 26)
            {
                // Trace for 28: 27 % 26 = 1 gives B, and index becomes 27 / 26 = 1; then 0 gives
                // A, and index becomes 0; the result is AB. For 26: 25 gives Z and index becomes
                // 0, so the result is Z.
                szHead = Convert.ToChar(((index - 1) % 26) + Convert.ToInt32('A')) + szHead;
            }

            // Zero or a negative index returns an empty string.
            return szHead;
        }
        #endregion
        #region プロトタイプ
        #endregion


        #region プロパティ

        #endregion

    }

}
