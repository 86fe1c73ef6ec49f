/*
 * Supports a save-as that goes through a temporary copy, reads a project file's version, and looks
 * up its compatibility action for a program version. PrepareSaveAs picks the file to write (the
 * destination if it does not exist yet, otherwise a new temporary file) and fills it with a copy
 * of the initial database. PostSaveAs copies that file over the destination and deletes it.
 * GetVersionInfo and GetCompatibilityInfo each open a read connection through DBCommonUtil, query
 * one table and close the connection. They then turn a missing or unusable result into
 * NPJDBInvalidTableException.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Data.OleDb;

using System.ComponentModel;

using APSTLw;
using APSTEnv;

using MIBENIXDb.Util;
using MIBENIXDb.Exceptions;

namespace MIBENIXDb.DBIO
{
    /// <summary>
    /// DataSetに設定されたデータをファイルに書き込む
    /// </summary>
    public class DataSetWriter
    {
        private static Lw lw = new Lw("DataSetWriter");
        /// <summary>
        /// Message text passed to several wrapped exceptions in both PrepareSaveAs and PostSaveAs.
        /// </summary>
        private static String prompt = "PrepareSaveAs():";

        /// <summary>
        /// Database以外名前を付けて保存時の前準備
        ///   保存先に与えられたファイル名に空の実績DBを作成する。
        ///   そのファイルは使用してないファイルでないとこ場合もありえるのでテンポラリファイルを利用する。
        /// </summary>
        /// <param name="real_save_file_path">保存先となるパス</param>
        /// <param name="temp_file_path">保存先として利用するテンポラリファイルのパス</param>
        public static void PrepareSaveAs(String real_save_file_path, ref String temp_file_path)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(real_save_file_path);
                // A new destination is written directly, with no temporary file. An existing
                // destination stays untouched until PostSaveAs copies over it.
                if (!fileInfo.Exists)
                {
                    temp_file_path = real_save_file_path;
                }
                else
                {
                    // テンポラリファイル作成
                    temp_file_path = Path.GetTempFileName();
                }

                FileInfo TmpDB;	/* 一時保存ファイル */
                FileInfo InitDB;	/* 初期用データベースファイルパス */

                InitDB = new FileInfo(MIBENIXRegistryInfo.GetInitNPJDBPath());
                // Overwrite is true because GetTempFileName has already created an empty file at
                // the temporary path.
                TmpDB = InitDB.CopyTo(temp_file_path, true);

                // A read-only template passes its ReadOnly attribute to the copy; clearing it
                // keeps later writes, and the delete in TempSaveFileDel, from failing.
                if ((TmpDB.Attributes & FileAttributes.ReadOnly) != 0)
                {
                    TmpDB.Attributes &= ~(FileAttributes.ReadOnly);
                }
            }
            catch (UnauthorizedAccessException e)
            {
                throw new NPJDBAccessDeniedException("", e);
            }
            catch (ArgumentException e)
            {
                throw new NPJDBInvalidFilePathException(prompt, e);
            }
            catch (DirectoryNotFoundException e)
            {
                throw new NPJDBInvalidFilePathException(prompt, e);
            }
            catch (FileNotFoundException e)
            {
                // FileNotFoundException and DirectoryNotFoundException derive from IOException, so
                // they must be caught before the IOException handler; C# rejects the reverse
                // order.
                throw new NPJDBException(prompt, e);
            }
            catch (IOException e)
            {
                // IOExceptionToNPJDBException always throws, so this handler ends the method with
                // a classified NPJDB exception.
                NPJDBException.IOExceptionToNPJDBException(e);
            }
            catch (Exception e)
            {
                throw new NPJDBException("", e);
            }

        }

        /// <summary>
        /// Database以外名前を付けて保存時の後始末
        ///   テンポラリファイルを所望のファイルに上書きする
        /// </summary>
        /// <param name="real_save_file_path">保存先となるパス</param>
        /// <param name="temp_file_path">保存先として利用したテンポラリファイルのパス</param>
        public static void PostSaveAs(String real_save_file_path, String temp_file_path)
        {
            // When PrepareSaveAs wrote straight to the destination, both paths are the same
            // string, so there is nothing to copy or delete.
            if (temp_file_path == real_save_file_path)
            {
                return ;
            }
            FileInfo temp_save_file_info = null;
            try
            {
                // テンポラリファイル上書き
                temp_save_file_info = new FileInfo(temp_file_path);
                temp_save_file_info.CopyTo(real_save_file_path, true);
            }
            catch (UnauthorizedAccessException e)
            {
                throw new NPJDBAccessDeniedException("", e);
            }
            catch (ArgumentException e)
            {
                throw new NPJDBInvalidFilePathException(prompt, e);
            }
            catch (DirectoryNotFoundException e)
            {
                throw new NPJDBInvalidFilePathException(prompt, e);
            }
            catch (FileNotFoundException e)
            {
                throw new NPJDBException(prompt, e);
            }
            catch (IOException e)
            {
                NPJDBException.IOExceptionToNPJDBException(e);
            }
            catch (Exception e)
            {
                throw new NPJDBException("", e);
            }
            finally
            {
                // Runs whether or not the copy succeeded, so the temporary file is removed even on
                // failure. If the FileInfo constructor threw, the argument is null and
                // TempSaveFileDel swallows the resulting exception.
                TempSaveFileDel(temp_save_file_info);
            }
        }

        /// <summary>
        /// 一時保存ファイル削除
        /// </summary>
        /// <param name="temp_save_file_info">一時保存ファイル(FileInfo)</param>
        public static void TempSaveFileDel(FileInfo temp_save_file_info)
        {
            try
            {
                // Every failure here is swallowed, including a null argument or a file still in
                // use, so cleanup never replaces an exception that is already propagating.
                temp_save_file_info.Delete();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Version情報を取得する
        /// </summary>
        /// <param name="file_path">Version情報を読み込むファイルのパス</param>
        /// <param name="Major">メジャーVerを返す</param>
        /// <param name="Minor">マイナーVerを返す</param>
        /// <param name="Provisional">プロビジョナルVerを返す</param>
        public static void GetVersionInfo(String file_path, out int Major, out int Minor, out int Provisional)
        {
            // The outs get 0 first so they are set on every path; Provisional is never read from
            // the file and stays 0.
            Major = 0;
            Provisional = 0;
            Minor = 0;

            // Opened outside the try: if it throws, no connection exists and the finally below
            // does not run.
            OleDbConnection conn = DBCommonUtil.GetConnectionForRead(file_path);

            DataTable vi = new DataTable("VersionInfo");
            OleDbDataAdapter da = null;
            try
            {
                da = new OleDbDataAdapter("select * from VersionInfo", conn);
                da.Fill(vi);
                if (vi.Rows.Count >= 1)
                {
                    // The unboxing casts need byte-typed columns. Any other type throws, lands in
                    // the catch-all below and leaves Major at 0, unless only the Minor cast fails
                    // after Major was already set.
                    Major = (byte)vi.Rows[0]["Major"];
                    Minor = (byte)vi.Rows[0]["Minor"];
                }
                da.Dispose();
            }
            catch (OleDbException ec)
            {
                if (da != null)
                {
                    da.Dispose();
                }

                //Ver.4.xx以前のNPE、NPXではVERSION_INFテーブルがない。
                if (ec.ErrorCode == -2147217865)
                {
                    // Reached only for the one OLE DB error code checked above. Any row in
                    // ProjectCommon makes the file report major version 4, with Minor left at 0.
                    // Errors here are swallowed and Major stays 0.
                    DataTable proj_cmn = new DataTable("ProjectCommon");
                    OleDbDataAdapter da2 = null;
                    try
                    {
                        // ProjectCommonテーブルにレコードがあればVer.4.xxと判定する
                        da2 = new OleDbDataAdapter("select * from ProjectCommon", conn);
                        da2.Fill(proj_cmn);
                        if (proj_cmn.Rows.Count >= 1)
                        {
                            Major = 4;
                        }
                        da2.Dispose();
                    }
                    catch (Exception e)
                    {
                        if (da2 != null)
                        {
                            da2.Dispose();
                        }

                        Lw.Dummy(e);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs on every path after the connection opened, so the file is released before
                // the version check below can throw.
                conn.Close();
                conn.Dispose();
                conn = null;
                GC.Collect();
            }

            // Major 0 means no version could be established: VersionInfo was empty or held 0,
            // ProjectCommon was empty, or an error was swallowed.
            if (Major == 0)
            {
                // 対応不確かな場合、未対応とする
                string vmessage = "ファイルは未サポートのバージョンのファイルです。必要なデータテーブルがありません。";

                throw new NPJDBInvalidTableException(vmessage);
            }
        }

        /// <summary>
        /// 互換情報を取得する
        /// </summary>
        /// <param name="file_path"></param>
        /// <param name="ProgramMajorVer"></param>
        /// <param name="ProgramMinorVer"></param>
        /// <returns></returns>
        public static int GetCompatibilityInfo(
              String file_path
            , byte ProgramMajorVer
            , byte ProgramMinorVer
        )
        {
            // -1 marks "no matching row"; a stored CorrespondenceAction of -1 is therefore
            // reported the same way as a missing row.
            int iCorrespondenceAction = -1;
            // The ID to match comes from MakeProStudoExAppID; for example, major 12 and minor 34
            // give 135732.
            int iProStudioExVerValue = Compatibility.CompatiblityUtil.MakeProStudoExAppID(ProgramMajorVer, ProgramMinorVer);

            OleDbConnection conn = DBCommonUtil.GetConnectionForRead(file_path);
            DataTable vi = new DataTable("Compatibility");
            OleDbDataAdapter da = null;
            try
            {
                da = new OleDbDataAdapter("select * from Compatibility", conn);
                da.Fill(vi);
                DataRow[] targetRow = vi.Select();
                for (int nRowCt = 0; nRowCt < targetRow.Length; nRowCt++)
                {
                    // The first row whose AppVerID equals the computed ID wins. Both columns must
                    // hold Int32 values; otherwise the cast throws and the catch-all reports an
                    // unsupported file.
                    if ((int)targetRow[nRowCt]["AppVerID"] == iProStudioExVerValue)
                    {
                        iCorrespondenceAction = (int)targetRow[nRowCt]["CorrespondenceAction"];
                        break;
                    }
                }
            }
            catch (OleDbException ec)
            {
                // Exceptions thrown from this handler are not caught by the catch (Exception)
                // below, because sibling catch clauses only see exceptions from the try block.
                if (ec.ErrorCode == -2147217865)
                {
                    string vmessage = "Compatibilityテーブルが、ネットワークプロジェクトファイルに存在しません。不正な形式です。";
                    throw new NPJDBInvalidTableException(vmessage);
                }
                else
                {
                    string vmessage = "OleDbException発生により、ネットワークプロジェクトファイルを読み込む事が出来ませんでした。";
                    throw new NPJDBInvalidDataException(vmessage);
                }
            }
            // <<一応参照テーブルが読み込めていない条件の場合をかんがえる>>
            // 例)ファイルは正しいTableが存在しない場合。
            catch (Exception)
            {
                string vmessage = "予期せぬエラーが発生しました。ファイルは未サポートのバージョンのファイルです。";

                throw new NPJDBInvalidTableException(vmessage);
            }
            finally
            {
                // Runs before either a thrown exception or the -1 check leaves the method, so the
                // adapter and connection are released on every path.
                if (da != null)
                {
                    da.Dispose();
                }

                conn.Close();
                conn.Dispose();
                conn = null;
                GC.Collect();
            }

            if (iCorrespondenceAction == -1)
            {
                // 対応不確かな場合、未対応とする
                String vMsg = "対象のバージョン情報が存在しません。";
                throw new NPJDBInvalidTableException(vMsg);
            }
            return iCorrespondenceAction;
        }
    }
}
