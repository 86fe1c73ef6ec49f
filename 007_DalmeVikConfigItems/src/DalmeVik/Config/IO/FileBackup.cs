using System.IO;

namespace DalmeVik.Config.IO
{
    /// <summary>
    /// Keeps the last version of a file before it is overwritten.
    /// </summary>
    public static class FileBackup
    {
        public static readonly string BACKUP_EXTENSION = ".bak";

        /// <summary>
        /// Copies the file to the same name with ".bak" added; does nothing when there is no file yet.
        /// </summary>
        public static void Backup(string fileName)
        {
            if (File.Exists(fileName))
            {
                File.Copy(fileName, fileName + BACKUP_EXTENSION, true);
            }
        }
    }
}
