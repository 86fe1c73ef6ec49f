using System.IO;

namespace DalmeVik.Config.IO
{
    /// <summary>
    /// Where a file dialog for a configuration file starts.
    /// </summary>
    public static class ConfigDirectory
    {
        /// <summary>
        /// The folder of the file when that folder exists, else the current folder (the program starts in its
        /// TagConfigurationFiles folder or on the desktop).
        /// </summary>
        public static string SelectTargetDirectory(string fileName)
        {
            if (!string.IsNullOrEmpty(fileName))
            {
                string directory = Path.GetDirectoryName(Path.GetFullPath(fileName));
                if (Directory.Exists(directory))
                {
                    return directory;
                }
            }
            return Directory.GetCurrentDirectory();
        }
    }
}
