/*
 * Copies the current project file to a backup beside it before work starts, and returns false if
 * the copy fails so the caller can stop.
 */
using APSTEnv;

using APSTCommon.Class;

using MIBENIXDb.Util;
using MIBENIXDb.Exceptions;

namespace CALLEVO.Save.IO
{
    public class MIBENIXFileUtilModules
    {
        private static APSTLw.Lw lw = new APSTLw.Lw("MIBENIXFileUtilModules");

        #region 作業前のバックアップ

        //作業前バックアップ処理
        public static bool OperationBackUp()
        {
            string sOrgFile = APSTManager.MibenixFile;
            if (!System.IO.File.Exists(sOrgFile))
                return true;    //元のファイルがないなら、完了したことにする
            string sDstFile = sOrgFile + ".bak";

            try
            {
                // The backup name is the project path plus ".bak", so "a.mibenix" is copied to
                // "a.mibenix.bak".
                FileIO.Copy(sOrgFile, sDstFile);
            }
            catch (NPJDBException exception)
            {
                // Only NPJDBException is caught, so any other exception from the copy reaches the
                // caller instead of producing this message and a false result.
                MessageManager.ErrorMessageNPJDB
                    (
                     MMK.PROSTUDIO,
                     MMK.FILE_BACKUP_ERROR,
                     exception,
                     sDstFile
                    );
                return false;
            }

            return true;

        }

        #endregion
    }
}
