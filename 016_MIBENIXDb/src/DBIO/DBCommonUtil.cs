/*
 * Opens OLE DB connections to Jet database files and turns open failures into the module's NPJDB
 * exceptions. The read and write entry points differ only in the extra connection-string text they
 * pass to GetConnectionForAccess. That method first makes sure the process's current directory
 * exists, then builds the connection string and opens it. It hands the open connection to the
 * caller, who must close and dispose it.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

using APSTLw;
using APSTEnv;
using MIBENIXDb.Exceptions;

namespace MIBENIXDb.DBIO
{
    /// <summary>
    /// DBへのコネクション取得
    /// </summary>
    public class DBCommonUtil
    {
        /// <summary>
        /// プロバイダ名
        /// </summary>
        public const string CONNECT_OLEDB_PROVIDER = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";

        private static Lw lw = new Lw("DBCommonUtil");

        /// <summary>
        /// 参照のみ行うとき用のコネクションをとる
        ///  ダイアログ表示を行わない
        /// </summary>
        /// <param name="file_path">コネクション対象となるファイル名</param>
        /// <returns>コネクション</returns>
        public static OleDbConnection GetConnectionForRead(string file_path)
        {
            return GetConnectionForAccess(file_path, "");
        }
        /// <summary>
        /// ファイルに書き込むとき用のコネクションをとる
        ///  ダイアログ表示を行わない
        /// </summary>
        /// <param name="file_path">コネクション対象となるファイル名</param>
        /// <returns>コネクション</returns>
        public static OleDbConnection GetConnectionForWrite(string file_path)
        {
            // Share Deny Read|Share Deny Write keeps other openers from reading or writing the
            // file while this connection is open, so a second open of the same file fails until
            // this one closes.
            return GetConnectionForAccess(file_path, ";Mode=Share Deny Read|Share Deny Write");
        }

        /// <summary>
        /// カレントフォルダが存在するかを確認し
        /// なければNpxDatabaseフォルダを含んだパスをカレントフォルダに設定する
        /// </summary>
        private static void CheckCurrentDirectory()
        {
            string NpxDatabasePath = "";
            try
            {
                // 起動フォルダパス・データベースフォルダ生成
                NpxDatabasePath = APSTApplicationInfo.GetStartUpPath();
                NpxDatabasePath = Path.Combine(NpxDatabasePath, "NpxDatabase");

                // The current directory is process-wide state, so a change made here affects every
                // relative path the program resolves afterwards.
                string CurrentDirectoryPath = Directory.GetCurrentDirectory();
                bool isExistsDirectory = true;
                try
                {
                    DirectoryInfo NpxDBDirInfo = new DirectoryInfo(CurrentDirectoryPath);
                    if (!NpxDBDirInfo.Exists)
                    {
                        isExistsDirectory = false;
                    }
                }
                catch (Exception)
                {
                    isExistsDirectory = false;
                }

                // Only a missing or unreadable current directory triggers the switch; an existing
                // one is left as it is.
                if (!isExistsDirectory)
                {
                    Directory.SetCurrentDirectory(NpxDatabasePath);
                }
            }
            catch (Exception e)
            {
                // Reached when building the path fails or SetCurrentDirectory throws, for example
                // when the NpxDatabase folder does not exist; the start-up folder is used instead.
                Lw.Dummy(e);
                // If this fallback also throws, the exception leaves CheckCurrentDirectory and
                // GetConnectionForAccess wraps it in NPJDBException.
                Directory.SetCurrentDirectory(APSTApplicationInfo.GetStartUpPath());
            }
        }

        /// <summary>
        /// ファイル名からコネクションをとる
        ///  ダイアログ表示を行わない
        /// </summary>
        /// <param name="file_path">コネクション対象となるファイル名</param>
        /// <param name="AddConStr">コネクション接続時の共通パタメータ</param>
        /// <returns>コネクション</returns>
        public static OleDbConnection GetConnectionForAccess(string file_path, string AddConStr)
        {
            OleDbConnection conn = null;

            try
            {
                //カレントフォルダ確認
                CheckCurrentDirectory();

                // ファイルパスを「" "」で囲む
                // プロバイダ設定
                string str = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + file_path + "\"" + AddConStr;
                // The path is wrapped in double quotes so that spaces or semicolons in it are not
                // read as separate connection-string keywords.
                conn = new System.Data.OleDb.OleDbConnection(str);

                // オープン
                conn.Open();

                return conn;
            }
            catch (OleDbException e)
            {
                if (conn != null)
                {
                    conn.Dispose();
                }
                // This one error code is resolved by checking the file: an existing file that
                // cannot be opened is reported as invalid data, and a missing one as not found.
                // Any other OleDbException is wrapped with the original as inner exception.
                if (e.ErrorCode == -2147467259)
                {
                    FileInfo fileInfo = new FileInfo(file_path);
                    if (fileInfo.Exists)
                    {
                        throw new NPJDBInvalidDataException();
                    }
                    else
                    {
                        throw new NPJDBFileNotFoundException();
                    }
                }
                else
                {
                    throw new NPJDBException("", e);
                }
            }
            catch (IOException e)
            {
                if (conn != null)
                {
                    conn.Dispose();
                }
                // IOExceptionToNPJDBException always throws, so every catch block ends in a throw.
                // Callers get either an open connection or an NPJDBException; the return null
                // below is not reached.
                NPJDBException.IOExceptionToNPJDBException(e);
            }
            catch (Exception e)
            {
                if (conn != null)
                {
                    conn.Dispose();
                }
                throw new NPJDBException("", e);
            }
            return null;
        }
    }
}
