/*
 * Imports a project CSV file into the shared MIBENIXTables data set, replacing existing node,
 * driver, PLC, symbol sheet and symbol data. Import first calls PreImport_DataManager, which takes
 * a NodePlc_DataTank snapshot and clears the tables, then shows a progress dialog and reads the
 * file line by line. The first line is checked by IsFormat. After that, header lines classified by
 * GetStringType set the current section, and the data lines under it go to per-section helpers
 * that enforce count limits. After reading, Import verifies node connection targets, checks and
 * recalculates the symbol sheets, matches against the snapshot, repairs consistency and reports.
 * Closing the dialog sets m_stop_flag, which the read loop polls.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.IO;
using APSTCommon;
using APSTCommon.Action;
using APSTCommon.Class;
using APSTCommon.Class.Print;
using APSTCommon.Data;
using APSTCommon.Class.Symbol;
using APSTCommon.Class.Consistency;
using APSTCommon.Class.Multi;
using APSTCommon.Info.Symbol;
using APSTCommon.Info.GlobalDefinition;
using APSTCommon.Class.Subsidiary.DriverControl;
using APSTCommon.Class.Import;
using APSTCommon.Class.Import.Data;
using APSTEnv;

namespace APSTPrint.CSVImport
{
	/// <summary>
	/// CSVファイルからのIMPORT実行を行うクラス
	/// </summary>
	public class ImportReadercs
	{
		/// <summary>
		/// Set to true by OnStopFlag when the progress dialog raises Closed. The read loop checks
		/// it only after a line that set setuprow. Nothing in this class sets it back to false.
		/// </summary>
		private bool m_stop_flag = false; // STOPフラグ

		// Log
		private APSTLw.Lw lw = new APSTLw.Lw( "ImportReadercs" );

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ImportReadercs()
		{
		}

		/// <summary>
		/// インポート実行前のデータテンク作成
		/// </summary>
		private NodePlc_DataTank PreImport_DataManager()
		{
			// The tank is built over NodeProperty and ConnectPLC before they are cleared below.
			// Import later hands it to ImportDataMatching.Match once the file has been processed.
			NodePlc_DataTank tank = new NodePlc_DataTank( TableManager.MIBENIXTables.NodeProperty , TableManager.MIBENIXTables.ConnectPLC );

			// 全テーブルをクリア
			TableManager.MIBENIXTables.PackStart();
			// All clearing happens between PackStart and PackEnd, which batch the table changes.
			TableManager.MIBENIXTables.NodeProperty.Rows.Clear();
			// Starts at index 1, so the row at index 0 of ProjectCommonComunication is never
			// deleted by this loop.
			for ( int i = 1 ; i < TableManager.MIBENIXTables.ProjectCommonComunication.Rows.Count ; i++ )
			{
				TableManager.MIBENIXTables.ProjectCommonComunication.Rows[i].Delete();
			}
			// ProjectCommunicationPropertyは、デフォルト行（ID = 1）を削除しない。
			TableManager.MIBENIXTables.ConnectDriver.Rows.Clear();
			// Native driver extension files are removed together with the ConnectDriver rows, so
			// the two stay in step. The same pair of calls appears wherever ConnectDriver is
			// cleared.
			MIBENIXDb.UnManaged.LibSoftPLCAPIWrapper.RemoveAllConnectDriverExtFile( ( byte ) 0 );
			TableManager.MIBENIXTables.ConnectPLC.Rows.Clear();
			TableManager.MIBENIXTables.SymbolSheet.Rows.Clear();
			TableManager.MIBENIXTables.Symbol.Rows.Clear();
			// SymbolIDの初期化
			T_UsedIDTable id_table = new T_UsedIDTable();
			id_table.SetRow();
			int i_SymbolID = id_table.SymbolID;
			id_table.SymbolID = i_SymbolID + 1;
			id_table.SymbolID = i_SymbolID;

			// PackEnd closes the batch opened by PackStart, and PackClear runs after it.
			TableManager.MIBENIXTables.PackEnd();
			TableManager.MIBENIXTables.PackClear();

			return tank;
		}

		/// <summary>
		/// インポート動作
		/// </summary>
		/// <param name="szFileName">取り込むファイル名</param>
		public void Import( string szFileName )
		{
			// 取り込むファイルチェック
			if ( !File.Exists( szFileName ) )
			{
				// A missing file returns before the dialog is shown or PreImport_DataManager runs,
				// so the existing tables are left as they were.
				MessageManager.WarningMessage( MMK.IMPORT , MMK.FILE_NOT_EXIST , szFileName );
				return;
			}

			// タイマーコントロール表示
			ImportProgressBar ipg = new ImportProgressBar();
			// The dialog's Closed event is the only path that sets m_stop_flag.
			// Application.DoEvents in the loop lets that event be delivered while the import runs.
			ipg.Closed += new EventHandler( this.OnStopFlag );
			ipg.Show();
			ipg.Refresh();

			// 取り込み前の論理バー接続情報を保存する
			NodePlc_DataTank tank = this.PreImport_DataManager();

			// By this point the tables are already cleared. The finally block closes the dialog,
			// re-enables the application and ends SelfOp whether the import succeeds, fails or
			// throws.
			try
			{
				// 操作禁止フラグセット
				theApp.Disable();

				// Import実行中であることを示すフラグをONにする
				TableManager.MIBENIXTables.SelfOpStart();

				// 各変数の初期化
				// ノードプロパティ
				T_NodeProperty Tnp = new T_NodeProperty();

				// 通信ドライバ
				T_ConnectDriver Tcd = new T_ConnectDriver();

				// 通信PLC
				T_ConnectPLC Tcp = new T_ConnectPLC();

				// 記号シート
				T_SymbolSheet Tss = new T_SymbolSheet();

				// 記号
				T_Symbol Ts = new T_Symbol();

				// グローバル定義
				T_GlobalDefinition Tgd = new T_GlobalDefinition();

				// 今回取り込んだSystemAreaMachineの情報
				ArrayList al_sysmachine = new ArrayList();

				// 今回取り込んだSymbolSheetのセットアップを行うための情報
				ArrayList al_SymbolSheetID = new ArrayList();

				// 読込んだ行数の取得
				int linenumber = 0;

				// 記号シートのセットアップ行かどうか
				bool setuprow = false;

				// 記号シートのグループのネスト回数
				int iDepth = 0;

				// 記号シートのレコードのカウント
				int sheetcount = 0;

				// 記号のレコードのカウント
				int symbolcount = 0;

				// 論理アドレスの数
				int nodecount = 0;

				// ファイルの読み込み開始位置
				double startbyte = 0;

				// return値
				bool bReturn = true;
				// bReturn tracks the node, driver and PLC sections, while bStatus tracks the
				// format check, symbol sheet, symbol and global definition sections. After the
				// loop, a false bReturn clears the node-side tables and a false bStatus clears the
				// symbol-side tables.
				bool bStatus = true;

				// インポートスキップフラグ
				bool bSkipFlag = false;

				// エラー記号を保持
				string sz_error = string.Empty;

				// グローバル定義があるか
				bool bGlobal = false;

				// プログレスバー用スキップ理由メッセージ格納用文字列
				String strSkipDispmsg = "";

				// スキップ開始情報
				bool bSkipStart = false;
				// iSkipStartLine holds the line number of the latest unregistered header.
				// iDispCount counts how many skip ranges SetSkipMessage has added to
				// strSkipDispmsg.
				int	 iSkipStartLine = 0;
				int iDispCount = 0;

				// CSVファイルのオープン
				try
				{
					// プログレスバーの初期化
					FileInfo fn = new FileInfo(szFileName);
					// File length in bytes, used as the denominator for the read-phase progress
					// percentage.
					double allsize = fn.Length;
					ipg.MessageTxt = StringManager.GetString( SMK.PRG_DO_IMPORT );

					Encoding con = EncodeManager.GetEncoding();

					// CSV読込開始
					using ( StreamReader sr = new StreamReader(szFileName, con) )
					{
						// CSVから抜き出した一行分のデータ
						string s_string2 = "";

						// 読込んだデータのヘッダ部分のファイルフォーマット
						ImportHeaderType HE = ImportHeaderType.NONE;
						// Each pass counts the line, trims tabs and spaces and checks the format
						// on the first line. It then either switches the section on a header or
						// sends the data line to the current section HE. It leaves the loop on
						// failure, and otherwise updates progress and polls the stop flag.
						while ((s_string2 = sr.ReadLine()) != null )
						{
							// 現在の行数を保存
							linenumber++;

							// Trim
							s_string2 = s_string2.Trim(new char[] { '\t', ' ' });

							// フォーマットのチェック
							if ( !bSkipFlag )
							{
								// bSkipFlag stays false only until IsFormat succeeds and sets it
								// through isData, so only the first line is format-checked. That
								// first line, beginning with "<NPX>", then falls through as
								// NOT_HEADER while HE is NONE, and it is ignored.
								if ( this.IsFormat( s_string2 , ref bStatus , ref bSkipFlag ) )
								{
									break;
								}
							}

							// 空行か
							if( s_string2 != ""  )
							{
								// Classification looks only at the first CSV field of the line.
								ImportHeaderType ChangeHE = this.GetStringType( s_string2 );

								// ヘッダ行が記述されているか
								if ( ChangeHE != ImportHeaderType.NOT_HEADER )
								{
									// Every later data line is handled by this section until the
									// next header line appears.
									HE = ChangeHE;

									// 未登録のヘッダの場合
									if ( HE == ImportHeaderType.UNREGIST_HEADER )
									{
										// インポートスキップの処理
										bSkipStart = true;
										iSkipStartLine = linenumber;
										HE = ImportHeaderType.NONE;
									}
										// インポートスキップ後の場合
									else if ( bSkipStart )
									{
										bSkipStart = false;
										SetSkipMessage( ref strSkipDispmsg , iSkipStartLine , linenumber , ref iDispCount  );
									}

									// 記号シートのCSVの位置情報取得
									if ( HE == ImportHeaderType.SYMBOL )
									{
										if ( Tss.Row != null )
										{
											// The symbol column layout is set from this header and
											// the group depth is reset, but only when a symbol
											// sheet row is current. SYMBOL data lines with no
											// current sheet are ignored in the switch below.
											Ts.SetSheetHeader( s_string2 , Tss , false );
											iDepth = 0;
										}
									}
								}
									// ヘッダ行が設定されているか
								else if ( HE != ImportHeaderType.NONE )
								{
									// 取り込まれたヘッダのフォーマットによって取込み動作を行う
									switch ( HE )
									{
										// setuprow makes the loop update progress and check the
										// stop flag after this line.
										case ImportHeaderType.NODEPROPERTY:
											setuprow = true;
											// 論理アドレスのインポート
											bReturn = this.NodePropertyImport( Tnp , s_string2 , linenumber , ref sz_error , ref al_sysmachine, ref nodecount );

											// 準備と共にSymbolSheetの更新を行う
											if ( bReturn && Tnp.ScreenDataUpdate && Tnp.ScreenDataLink )
											{
												// A node is registered with APSTManager.PRW only
												// when its import succeeded and both
												// ScreenDataUpdate and ScreenDataLink are set.
												APSTManager.PRW.Add( Tnp.NodeID , Tnp.ScreenData , theApp.MainForm );
											}
											break;

										case ImportHeaderType.CONNECCTDRIVER:
											// 通信ドライバのインポート
											if ( Tnp.Row != null )
											{
												// Tcd.Import receives Tnp, so a driver row is tied
												// to the most recently imported node. Without a
												// current node row, the line is skipped and bReturn
												// is left unchanged.
												bReturn = Tcd.Import( s_string2 , Tnp , linenumber );
											}
											break;

										case ImportHeaderType.CONNECTPLC:
											// 通信PLCのインポート
											if ( Tnp.Row != null && Tcd.Row != null )
											{
												// PLC lines need both a current node row and a
												// current driver row; otherwise they are skipped.
												bReturn = Tcp.Import( s_string2 , Tcd );
											}
											break;

										case ImportHeaderType.SYMBOLSHEET:
											// ---- イベント管理はここで行うこと
											setuprow = true;
											// 記号シートのインポート
											bStatus = this.SymbolSheetImport( Tss , s_string2 , linenumber , iDepth , ref al_SymbolSheetID , ref sheetcount );
											// symbolcount goes back to zero for each new sheet, so
											// SymbolImport's 1500 limit counts symbols per sheet.
											if ( symbolcount > 0 )
											{
												symbolcount = 0;
											}
											break;

										case ImportHeaderType.SYMBOL:
											// 記号のインポート
											if ( Tss.Row != null )
											{
												// ---- イベント管理はここで行うこと
												setuprow = true;

												// 記号のインポート
												bStatus = this.SymbolImport( Ts , Tss , s_string2 , linenumber , ref symbolcount , ref iDepth );
											}
											break;

										case ImportHeaderType.GLOBALDEFINITION:
											// The first global definition line in the file clears
											// the existing definitions once, and later lines
											// append to them. A file with no such section keeps
											// the current global definitions, since
											// PreImport_DataManager does not clear them.
											if ( !bGlobal )
											{
												// グローバル定義がある場合のテーブルクリア
												TableManager.MIBENIXTables.GlobalDefinition.Clear();

												bGlobal = true;
											}

											// ---- イベント管理はここで行うこと
											setuprow = true;

											// グローバル定義のインポート
											bStatus = GlobalDefinitionImport( Tgd , s_string2 , linenumber );
											break;
									}
								}
							}

							// 取込み時のエラーでインポート処理を抜ける
							if ( !bStatus || !bReturn )
							{
								// Leaves the loop on the first failure. Rows already inserted
								// remain until the clearing steps after the loop.
								break;
							}

							// Progress is updated only after node, symbol sheet, global definition
							// and accepted symbol lines. Driver and PLC lines do not set setuprow.
							if ( bStatus )
							{
								if ( bReturn )
								{
									// 途中経過の反映
									if ( setuprow )
									{
										// プログレスバー用途中経過
										startbyte = sr.BaseStream.Position;
										// Example: a position of 51200 in a 102400-byte file gives
										// 50. StreamReader reads ahead in blocks, so the position
										// can run past the current line; the check below keeps
										// values over 100 out of the bar.
										int progress = (int)( ( startbyte / allsize ) * 100 );
										ipg.ByteStr = ( int ) startbyte + " byte";

										// プログレスバーの表示
										ipg.Refresh();
										ipg.Activate();
										Application.DoEvents();

										{
											if ( progress <= 100 )
											{
												ipg.Value = progress;
											}
										}

										// 途中でSTOPボタン又はエラー発生時
										if ( m_stop_flag == true )
										{
											// A stop makes both flags false, so the node-side and
											// symbol-side tables are both cleared after the loop.
											// Clearing al_sysmachine empties the list the
											// connection check would walk.
											bStatus = false;
											bReturn = false;
											al_sysmachine.Clear();
											break;
										}

										setuprow = false;
									}
								}
							}
						}

						if ( bSkipStart )
						{
							bSkipStart = false;

							// 行カウント数を SkipFlagOn 前にする。
							linenumber++;

							SetSkipMessage( ref strSkipDispmsg , iSkipStartLine , linenumber , ref iDispCount  );
						}

						// ファイルの読込が終了
						// エラーがなければ論理アドレスの接続先をチェック
						if ( bReturn )
						{
							// Checks each node read from the file. A named PLC must resolve and
							// pass the device-string check. A logical node with no PLC name must
							// use driver number 1 with a "#MEMLINK" PLC registered. The first
							// failure ends the loop with both flags false.
							for ( int count = 0 ; count < al_sysmachine.Count ; count++ )
							{
								// 論理アドレスの行を指定。取り込んだ行の中から、コネクションが合っているかを調べる。
								Tnp.SetRow( ((ImportSystemMachine)al_sysmachine[count]).NodeID );

								// 通信ドライバをセットする
								if ( Tnp.Row != null )
								{
									// With a PLC name, the machine ID is looked up by node ID and
									// name and stored on the node. The Tcp and Tcd current rows
									// are then set from that ID and the PLC's ConnectNumber.
									if ( ( ( ImportSystemMachine )al_sysmachine[ count ] ).PLCName != "" )
									{
										// 通信PLC
										Tnp.SystemAreaMachineID = T_ConnectPLC.GetMachineID( Tnp.NodeID , ( ( ImportSystemMachine )al_sysmachine[ count ] ).PLCName );

										// 通信ドライバが
										Tcp.SetRow( T_ConnectPLC.GetMachineID( Tnp.NodeID , ( ( ImportSystemMachine )al_sysmachine[ count ] ).PLCName ) );
										Tcd.SetRow( ( ( ImportSystemMachine )al_sysmachine[ count ] ).NodeID , Tcp.ConnectNumber );

										// IsMceInfo(コネクション情報があるかどうか)はここで行う
										if ( Tcd.Row != null && Tcp.Row != null )
										{
											// The device string is accepted only if the unmanaged
											// check passes and SystemAreaDevice is also non-empty.
											// Any other outcome reports DEVICE_STRING_ERROR.
											if ( UnManageDLLCaller.IsDeviceString( Tcd.ProtoclDriverDLLName ,
												Tnp.NodeType ,
												Tnp.SystemAreaMachineID ,
												( short ) 6 ,
												Tnp.SystemAreaDevice ,
												Tcp.DriverConnectPoint  ) )
											{
												if ( Tnp.SystemAreaDevice != "" )
												{
													// 取込み成功
													continue;
												}
											}

											MessageManager.ErrorMessage( MMK.IMPORT , MMK.DEVICE_STRING_ERROR , Tnp.SystemAreaDevice.ToString() );
											bReturn = false;
											bStatus = false;
											break;
										}
										// SystemAreaMachine名がDriverに登録されていない
										else if ( Tcp.Row == null )
										{
											MessageManager.ErrorMessage( MMK.IMPORT , SMK.APSTPrint_CSVImport_ImportReadercs_UnKnownSystemAreaMachineName , ( ( ImportSystemMachine )al_sysmachine[ count ] ).PLCName );
											bReturn = false;
											bStatus = false;
											break;
										}

										// 通信PLCは登録済みのため次へ
										continue;
									}

									// 論理アドレスの接続先が未指定の場合
									Tnp.SetRow( ( ( ImportSystemMachine )al_sysmachine[ count ] ).NodeID );
									// Only LOGICAL nodes without a PLC name are checked; other
									// node types pass. A machine ID of -2 from GetMachineID is
									// treated as "no #MEMLINK PLC registered".
									if ( Tnp.NodeType == ( short )NodeType.LOGICAL )
									{
										// 通信ドライバの番号を取得
										int iTdc = Tnp.GetDriverNumber();

										// メモリリンクのドライバの場合
										if( iTdc == 1 )
										{
											int iMachineId = T_ConnectPLC.GetMachineID( Tnp.NodeID , "#MEMLINK" );
											// メモリリンクの通信PLCが登録されている場合
											if( iMachineId != -2 )
											{
												// 取込み成功
												continue;
											}
											// メモリリンクの通信PLCが登録されていない場合
											else
											{
												MessageManager.ErrorMessage( MMK.IMPORT , MMK.DEVICE_STRING_ERROR , StringManager.GetString( SMK.DEVICE_STR_NULL ) );
												bReturn = false;
												bStatus = false;
												break;
											}
										}
											// その他のドライバの場合は接続先の指定が必要
										else
										{
											MessageManager.ErrorMessage( MMK.IMPORT , SMK.APSTPrint_CSVImport_ImportReadercs_NotSpecyfySystemAreaMachine );
											bReturn = false;
											bStatus = false;
											break;
										}
									}
								}
							}
						}

						// Node-side tables are cleared on any node, driver, PLC, stop or
						// connection failure.
						if ( !bReturn )
						{
							// NodePropertyテーブルクリア
							TableManager.MIBENIXTables.NodeProperty.Rows.Clear();

							// ConnectDriverテーブルクリア
							TableManager.MIBENIXTables.ConnectDriver.Rows.Clear();
							MIBENIXDb.UnManaged.LibSoftPLCAPIWrapper.RemoveAllConnectDriverExtFile( ( byte ) 0 );

							// ConnectPLCテーブルクリア
							TableManager.MIBENIXTables.ConnectPLC.Rows.Clear();
						}

						// Symbol-side tables are cleared on a format, symbol sheet, symbol, global
						// definition or stop failure.
						if ( !bStatus )
						{
							// SymbolSheetテーブルクリア
							TableManager.MIBENIXTables.SymbolSheet.Rows.Clear();

							// Symbolテーブルクリア
							TableManager.MIBENIXTables.Symbol.Rows.Clear();
						}

						// 記号シートの階層をチェック
						if( bStatus && !CheckGroupEdge( iDepth , Tss.SymbolSheetName ) )
						{
							bStatus	 = false;
							bReturn = false;
						}
					}
				}
				catch
				{
					// Any exception from reading or from the section helpers ends up here and is
					// reported as a file-open error. The post-loop clearing steps are not reached
					// on this path.
					bStatus = false;
					bReturn = false;
					MessageManager.ErrorMessage( MMK.IMPORT , MMK.FILE_OPEN_ERROR , szFileName );
				}

				// 一旦トランザクションを終了する（この時点まででエラーにならなれば、記号シート＋記号は登録されている）
				TableManager.MIBENIXTables.Symbol.DataSet.AcceptChanges();

				// Symbol sheet verification runs only if the whole read phase succeeded.
				if ( bStatus )
				{
					// 取り込んだ記号シートの要素をチェック
					if ( bReturn )
					{
						// プログレスバーの初期化
						ipg.Value = 0;
						ipg.MessageTxt = StringManager.GetString( SMK.PRG_DO_VERIFY_SYMBOL );
						ipg.ByteStr = "";
						// The cancel button is disabled, so the verification and calculation
						// phases cannot be stopped from the dialog.
						ipg.CancelBtnEnable = false;
						ipg.Refresh();

						// Each sheet ID collected during the read is checked with SymbolDataCheck.
						// A failing sheet is deleted and its deletion accepted, and the loop moves
						// on, so the import can still report success. Example: with 4 sheets,
						// progress goes 25, 50, 75, 100.
						int allsymbolsheet		= 1;
						int err_countbase		= 1;
						int err_count			= 0;
						foreach ( int selectedid in al_SymbolSheetID )
						{
							// 記号シートに含まれる要素のチェック
							SymbolDataCheck symcheck = new SymbolDataCheck( selectedid );

							if ( !symcheck.Check() )
							{
								err_count++;

								// エラーが出た記号シートの削除を行う
								Tss.SetRow( selectedid );
								if ( err_count < err_countbase )
								{
									MessageManager.ErrorMessage( MMK.IMPORT , SMK.IMPORT_FILE_ERROR );
								}
								else if ( err_count == err_countbase )
								{
									MessageManager.ErrorMessage( MMK.IMPORT , SMK.IMPORT_FILE_ERROR );
								}
								// Tss.SetRow selects the failing sheet by ID so that Delete
								// removes that sheet.
								Tss.Delete();
								TableManager.MIBENIXTables.SymbolSheet.DataSet.AcceptChanges();
							}

							// プログレスバーの表示
							int progress = ( int ) ( ( ( double )allsymbolsheet / ( double ) al_SymbolSheetID.Count ) * 100 );
							allsymbolsheet++;

							{
								if ( progress <= 100 )
								{
									ipg.Value = progress;
								}
							}

							// プログレスバーの表示
							ipg.Refresh();
							ipg.Activate();
							Application.DoEvents();
						}
					}
				}

				// 記号シートに表示式があれば、すべて演算する
				if ( bStatus )
				{
					if ( bReturn )
					{
						// プログレスバーの初期化
						ipg.Value = 0;
						ipg.MessageTxt = StringManager.GetString( SMK.PRG_END_IMPORT );
						ipg.ByteStr = "";
						ipg.Refresh();

						// Runs AllCalcOperation for every row in SymbolSheet. Because the table
						// was cleared before the read, these are the sheets that survived import
						// and verification.
						int symbolsheetcount = 1;
						foreach ( DataRow dr in TableManager.MIBENIXTables.SymbolSheet.Rows )
						{
							Tss.Row = dr;
							SymbolCalcOperation SCO = new SymbolCalcOperation( Tss.SymbolSheetID );

							// 全演算
							SCO.AllCalcOperation( 2 );

							// プログレスバーの表示
							int progress = ( int ) ( ( ( double )symbolsheetcount / ( double )TableManager.MIBENIXTables.SymbolSheet.Rows.Count ) * 100 );
							symbolsheetcount++;

							{
								if ( progress <= 100 )
								{
									ipg.Value = progress;
								}
							}

							// プログレスバーの表示
							ipg.Refresh();
							ipg.Activate();
							Application.DoEvents();
						}
					}
				}

				// 一時的なデータテンクの削除と現在のデータテーブルとの
				// マッチングを行う
				ImportDataMatching IDM = new ImportDataMatching();
				// Matching against the pre-import snapshot runs on every path, success or failure.
				// Exceptions from RepairData are swallowed, so the completion message and the
				// finally block still run.
				IDM.Match( tank );

				// マッチング後に整合性の破壊がないかチェックするため、CheckAndRepairを呼ぶ
				try
				{
					// 整合性チェック
					ActionDataConsistency action_consistency = new ActionDataConsistency();
					// チェック＆修正
					action_consistency.RepairData();
				}
				catch ( Exception )
				{
				}

				// インポート完了通知
				if ( bStatus && bReturn )
				{
					// With no skipped ranges, a plain success box is shown. Otherwise a warning
					// lists the skipped line ranges.
					if ( strSkipDispmsg == "" )
					{
						MessageBox.Show( StringManager.GetString( SMK.IMPROT_SUCCESSFULL ) );
					}
					else
					{
						MessageManager.WarningMessage( MMK.IMPORT , SMK.IMPORT_SKIP , strSkipDispmsg );
					}
				}
			}
			finally
			{
				if ( ipg != null )
				{
					ipg.Close();
					ipg.Dispose();
				}

				// 操作可フラグセット
				theApp.Enable();

				// mainFormのアクティブ化
				theApp.MainForm.Activate();

				// Import実行のフラグをOFFにする
				TableManager.MIBENIXTables.SelfOpEnd();
			}
		}

		/// <summary>
		/// フォーマットが正しいかのチェック
		/// </summary>
		/// <param name="target_string_line">取り込んだ一行の文字列</param>
		private bool IsFormat( string target_string_line , ref bool bStatus , ref bool isData)
		{
			// A true return tells Import to stop reading, with bStatus set false and an error
			// shown. The line must have "<NPX>" as its first field and "FormatN" as its second,
			// with N from 3 to PrintManager.CSV_VERSION. Example: "Format2" is reported as too
			// old, "FormatX" fails int.Parse, and a line with one field fails indexing and is
			// caught below.
			try
			{
				string[] split_string = CsvOperator.LineSplit( target_string_line );
				if( split_string[ 0 ] != "<NPX>" )
				{
					bStatus = false;
					MessageManager.ErrorMessage( MMK.IMPORT , SMK.IMPORT_CANNOT_READ_FILE_FORMAT_VERSION );
					return true;
				}
				else if( split_string[ 1 ].StartsWith( "Format" ) )
				{
					try
					{
						// Takes the text after the "Format" prefix, so "Format3" yields "3".
						string strNumber = split_string[ 1 ].Substring( "Format".Length , split_string[ 1 ].Length - "Format".Length );
						int iNumber = int.Parse( strNumber );
						if( iNumber < 3 )
						{
							bStatus = false;
							MessageManager.ErrorMessage( MMK.IMPORT , SMK.IMPORT_FILE_FORMAT_OLD );
							return true;
						}
						else if( iNumber > PrintManager.CSV_VERSION )
						{
							bStatus = false;
							MessageManager.ErrorMessage( MMK.IMPORT , SMK.IMPORT_FILE_FORMAT_NEW );
							return true;
						}
					}
					catch
					{
						bStatus = false;
						MessageManager.ErrorMessage( MMK.IMPORT , SMK.IMPORT_CANNOT_READ_FILE_FORMAT_VERSION );
						return true;
					}
				}
				else
				{
					bStatus = false;
					MessageManager.ErrorMessage( MMK.IMPORT , SMK.IMPORT_CANNOT_READ_FILE_FORMAT_VERSION );
					return true;
				}
			}
			catch
			{
				bStatus = false;
				MessageManager.ErrorMessage( MMK.IMPORT , SMK.IMPORT_CANNOT_READ_FILE_FORMAT_VERSION );
				return true;
			}

			// isData is set only on success, which tells Import to skip the format check on later
			// lines.
			isData = true;

			return false;
		}


		/// <summary>
		/// 中止ボタンが押された時に呼ばれるルーチン
		/// </summary>
		private void OnStopFlag( object sender , EventArgs e )
		{
			// Raised by the dialog's Closed event and read by the read loop after its DoEvents
			// call.
			m_stop_flag = true;
		}


		/// <summary>
		/// 取り込み時の文字列からヘッダ部分を判断する(論理ドライバ)
		/// </summary>
		/// <param name="sz2">取り込んだ文字列</param>
		/// <returns>論理ドライバ記号名</returns>
		private ImportHeaderType GetStringType(string sz2)
		{
			// Only the first field is compared, against the first field of each export header from
			// PrintFormatManager. The ConnectDriver section is matched as "<" + table name + ">".
			// Checks run in order and the first match wins.
			string[] split_head = CsvOperator.LineSplit( sz2 );
			string l_sz2;
						
			// 論理アドレスの場合
			l_sz2 = ( split_head[ 0 ] );
			string NodePropHead = PrintFormatManager.GetNodePropertyHeader( false );
			if( l_sz2 == NodePropHead.Split( ',' )[ 0 ] )
			{
				return ImportHeaderType.NODEPROPERTY;
			}

			// 通信ドライバの場合
			l_sz2 = ( split_head[ 0 ] );
			if( l_sz2 == "<" + TableManager.MIBENIXTables.ConnectDriver.TableName + ">" )
			{
				return ImportHeaderType.CONNECCTDRIVER;
			}

			// 通信PLCの場合
			l_sz2 = ( split_head[ 0 ] );
			string ConnPLCHead = PrintFormatManager.GetConnectPLCHeader( false );
			if( l_sz2 == ConnPLCHead.Split( ',' )[ 0 ] )
			{
				return ImportHeaderType.CONNECTPLC;
			}

			// 記号シートの場合
			l_sz2 = ( split_head[ 0 ] );
			string SymbSheetHead = PrintFormatManager.GetSymbolSheetHeader( false );
			if( l_sz2 == SymbSheetHead.Split( ',' )[ 0 ] )
			{
				return ImportHeaderType.SYMBOLSHEET;
			}

			// 記号の場合
			l_sz2 = ( split_head[ 0 ] );
			string SymbolHead = PrintFormatManager.GetSymbolHeader();
			if( l_sz2 == SymbolHead.Split( ',' )[ 0 ] )
			{
				return ImportHeaderType.SYMBOL;
			}

			// グローバル定義の場合
			l_sz2 = ( split_head[ 0 ] );
			string GlobalDefinitionHead = PrintFormatManager.GetGlobalDefinitionHeader( false );
			if( l_sz2 == GlobalDefinitionHead.Split( ',' )[ 0 ] )
			{
				return ImportHeaderType.GLOBALDEFINITION;
			}

			// 未登録ヘッダの場合
			if( split_head[ 0 ].Length != 0 && split_head[ 0 ].Substring( 0 , 1 ) == "<" &&
				split_head[ 0 ].Substring( split_head[ 0 ].Length-1 , 1 ) == ">" &&
				split_head[ 0 ] != "<NPX>" )
			{
				return ImportHeaderType.UNREGIST_HEADER;
			}

			// ヘッダ行ではない場合
			return ImportHeaderType.NOT_HEADER;
		}

		/// <summary>
		/// スキップメッセージをためる
		/// </summary>
		/// <param name="skip_string">スキップメッセージ</param>
		/// <param name="iSkipStartLine">スキップ開始行</param>
		/// <param name="linenumber">現在の行数</param>
		/// <param name="iDispCount">表示済みのメッセージ数</param>
		private void SetSkipMessage( ref String skip_string , int iSkipStartLine , int linenumber , ref int iDispCount )
		{
			if( iDispCount == 4 )
			{
				skip_string += " etc...";
				iDispCount++;
			}
			else if( iDispCount < 4 )
			{
				if( skip_string == "" )
				{
					if( iSkipStartLine == linenumber - 1 )
					{
						skip_string = StringManager.GetString( SMK.IMPORT_SKIP_LINE , iSkipStartLine );
					}
					else
					{
						skip_string = APSTCommon.Class.StringManager.GetString( APSTEnv.SMK.IMPORT_SKIP_LINES , iSkipStartLine , linenumber - 1 );
					}
				}
				else
				{
					if( iSkipStartLine == linenumber - 1 )
					{
						skip_string = skip_string + ", " + StringManager.GetString( SMK.IMPORT_SKIP_LINE , iSkipStartLine );
					}
					else
					{
						skip_string = skip_string + ", " + APSTCommon.Class.StringManager.GetString( APSTEnv.SMK.IMPORT_SKIP_LINES , iSkipStartLine , linenumber - 1 );
					}
				}

				iDispCount++;
			}
		}

		/// <summary>
		/// 記号シートの階層をチェック
		/// </summary>
		/// <param name="iDepth">記号シートのネストの深さ</param>
		/// <param name="ssName">記号シート名</param>
		/// <returns>チェック結果</returns>
		private bool CheckGroupEdge (int iDepth, string ssName)
		{
			// A non-zero depth means a symbol group was left open. The error names the sheet, and
			// the symbol sheet and symbol tables are cleared.
			if (iDepth != 0)
			{
				MessageManager.ErrorMessage(MMK.IMPORT, MMK.FILE_OPEN_ERROR, StringManager.GetString(SMK.IMPROT_SYMBOL_EDGEERROR,ssName));

				// SymbolSheetテーブルクリア
				TableManager.MIBENIXTables.SymbolSheet.Rows.Clear();

				// Symbolテーブルクリア
				TableManager.MIBENIXTables.Symbol.Rows.Clear();
				return false;
			}
			return true;
		}

		/// <summary>
		/// 論理アドレスのインポート処理
		/// </summary>
		/// <param name="np">論理アドレス情報を取り扱うクラス</param>
		/// <param name="sz2">取り込んだ一行分の文字列</param>
		///  <param name="linenumber" >行数</param>
		/// <param name="error_str">エラー表示文字列</param>
		/// <param name="al_sysmachine">SystemMachineの情報</param>
		///  <param name="nodecount" >行数</param>
		/// <returns>取込み成功か失敗か</returns>
		private bool NodePropertyImport( T_NodeProperty np , string sz2 , int linenumber , ref string error_str , ref ArrayList al_sysmachine, ref int nodecount )
		{
			// The ImportSystemMachine is added to the list even when np.Import fails. Import's
			// later connection check then uses one entry per node line.
			ImportSystemMachine ISM = new ImportSystemMachine();
		
			// 論理アドレス用ファイルの読込み
			bool bReturn = np.Import( sz2 , ref ISM , linenumber );

			// CSVファイル読み込み時に制限チェック
			nodecount++;
			// Counts node lines in the whole file. The 1023rd line clears the node, driver and PLC
			// tables and fails the import.
			if ( nodecount > 1022 )
			{
				int iMax = 1022;
				MessageManager.ErrorMessage( MMK.IMPORT , SMK.IMPORT_MAX_NODEPROP , iMax.ToString() );
				// NodePropertyテーブルクリア
				TableManager.MIBENIXTables.NodeProperty.Rows.Clear();

				// ConnectDriverテーブルクリア
				TableManager.MIBENIXTables.ConnectDriver.Rows.Clear();
				MIBENIXDb.UnManaged.LibSoftPLCAPIWrapper.RemoveAllConnectDriverExtFile( ( byte ) 0 );

				// ConnectPLCテーブルクリア
				TableManager.MIBENIXTables.ConnectPLC.Rows.Clear();
				bReturn = false;
			}

			// ISMは常に追加する
			al_sysmachine.Add( ISM );

			return bReturn;
		}

		/// <summary>
		/// 記号シートのインポート処理
		/// </summary>
		/// <param name="ss">記号シート情報を取り扱うクラス</param>
		/// <param name="sz2">取り込んだ一行分の文字列</param>
		/// <param name="linenumber">行数</param>
		/// <param name="iDepth">記号シートのグループ</param>
		/// <param name="sb_idList">SymbolSheetIDの配列</param>
		/// <param name="sheetcount">記号シートの行数</param>
		/// <returns>true:成功 false:失敗</returns>
		private bool SymbolSheetImport(T_SymbolSheet ss, string sz2, int linenumber, int iDepth, ref ArrayList sb_idList, ref int sheetcount)
		{
			// 取り込み前のNodeIDを取得
			int	nodeID = ss.NodeID;

			// Runs before ss.Import, so it checks the depth left by the previous sheet's symbols.
			// The iDepth passed by value is still that sheet's final depth. A failure returns
			// false without importing the new sheet.
			if( CheckGroupEdge( iDepth , ss.SymbolSheetName ) )
			{
				// 記号シートのインポート
				bool bReturn = ss.Import(sz2, linenumber);

				// 取り込み後のNodeIDを取得
				int nodeID2 = ss.NodeID;

				// 取り込む行が前回の行と同じだった場合
				if( nodeID == nodeID2 )
				{
					// sheetcount counts consecutive sheets with the same NodeID and restarts at 1
					// when the NodeID changes. Example: the 141st consecutive sheet for one node
					// clears the symbol tables.
					sheetcount++;
				}
				else
				{
					sheetcount = 1;
				}

				// CSVファイル読み込み時に制限チェック
				if ( sheetcount > 140 )
				{
					int iMax = 140;
					MessageManager.ErrorMessage( MMK.IMPORT , SMK.IMPORT_MAX_SYMBOLSHEET , iMax.ToString() , ss.NodeName.ToString() );

					// SymbolSheetテーブルクリア
					TableManager.MIBENIXTables.SymbolSheet.Rows.Clear();

					// Symbolテーブルクリア
					TableManager.MIBENIXTables.Symbol.Rows.Clear();
					bReturn = false;
				}

				if ( bReturn )
				{
					// Only successfully imported sheets are queued for the SymbolDataCheck pass in
					// Import.
					sb_idList.Add( ss.SymbolSheetID );
				}

				return bReturn;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 記号のインポート処理
		/// </summary>
		/// <param name="sb">記号情報を扱うクラス</param>
		/// <param name="ss">記号シート情報を扱うクラス</param>
		/// <param name="sz2">取り込んだ一行分の文字列</param>
		/// <param name="linenumber">行数</param>
		/// <param name="symbolcount">記号のレコード数</param>
		/// <param name="iDepth">記号シートのグループのネスト数</param>
		/// <returns>true:成功 false:失敗</returns>
		private bool SymbolImport( T_Symbol sb , T_SymbolSheet ss , string sz2 , int linenumber , ref int symbolcount , ref int iDepth )
		{
			// 記号データの変換クラス
			SymbolDataReproduction SDR = new SymbolDataReproduction();

			// Export形式のものをImport形式に文字列を変換
			if ( !SDR.Initialize( sz2 , true , false ) )
			{
				MessageManager.ErrorMessage( MMK.IMPORT , MMK.FILE_OPEN_ERROR , 
					StringManager.GetString( SMK.IMPORT_ATTRIBUTE_ERROR , ss.SymbolSheetName.ToString() ) );

				return false;
			}

			// 記号のを変換
			object[] osz = new object[ 15 ];
			// Reproduction fills the 15-element array for sb.Import and updates iDepth by
			// reference. This is how group nesting is tracked for CheckGroupEdge.
			if ( !SDR.Reproduction( ss.SymbolSheetID , linenumber , ref iDepth , ref osz ) )
			{
				return false;
			}

			// 記号のインポートを行う
			if ( !sb.Import( osz , ss.SymbolSheetID , false , linenumber ) )
			{
				return false;
			}

			// 記号の更新
			// アウトオブザビュー、アウトオブザビューコントロール記号
			// アウトオブザビュー記号はカウントしない
			if ( sb.Attribute != ( short )SymbolAttribute.IDT_OUT_OF_VIEW &&
				sb.Attribute != ( short )SymbolAttribute.IDT_OUT_OF_VIEW_CONTROL )
			{
				symbolcount++;
			}

			// CSVファイル読み込み時に制限チェック
			if ( symbolcount > 1500 )
			{
				int iMax = 1500;
				MessageManager.ErrorMessage( MMK.IMPORT , SMK.IMPORT_MAX_SYMBOL , iMax.ToString() , ss.SymbolSheetName.ToString() );

				// SymbolSheetテーブルクリア
				TableManager.MIBENIXTables.SymbolSheet.Rows.Clear();

				// Symbolテーブルクリア
				TableManager.MIBENIXTables.Symbol.Rows.Clear();
				return false;
			}
			return true;
		}

		/// <summary>
		/// グローバル定義情報のインポート処理
		/// </summary>
		/// <param name="gd">グローバル定義情報を扱うクラス</param>
		/// <param name="sz2">取り込んだ一行分の文字列</param>
		/// <param name="linenumber">現在の行数</param>
		/// <returns>インポート結果</returns>
		private bool GlobalDefinitionImport(T_GlobalDefinition gd, string sz2, int linenumber)
		{
			object[] osz = new object[ 10 ];
			GlobalDefinitionReproduction SGDR = new GlobalDefinitionReproduction();
			// Only an Initialize failure reports a warning with the line number here. Reproduction
			// and gd.Import failures return false without a message at this level.
			if( !( SGDR.Initialize( sz2 ) ) )
			{
				MessageManager.WarningMessage( MMK.IMPORT , 
													MMK.IMPORT_ERROR , 
													StringManager.GetString( SMK.GLOBALDEFINITION ) , 
													StringManager.GetString( SMK.ERROR_LINE , linenumber.ToString() ) );
				return false;
			}
			if( !( SGDR.Reproduction( linenumber , ref osz ) ) )
			{
				return false;
			}
			if( !( gd.Import( osz , false , linenumber ) ) )
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// グローバル定義をCSVから受ける
		/// </summary>
		/// <param name="s_string2">受け取ったデータ</param>
		/// <param name="oValue">格納先</param>
		/// <returns>結果</returns>
		public bool GlobalDefinitionDataSet( string s_string2 , ref object[] oValue)
		{
			bool bReturn = true;

			string[] arrData1 = CsvOperator.LineSplit( s_string2 );

			// Needs at least four fields. Fields 1 to 3 go to oValue[1] to oValue[3] and oValue[0]
			// is left as is, so the caller's array must have at least four elements.
			if( arrData1.Length < 4 )
			{
				return false;
			}
			// NamedID
			oValue[1] = arrData1[1];
			// Name
			oValue[2] = arrData1[2];
			// Value
			oValue[3] = arrData1[3];

			return bReturn;
		}
	}
}
