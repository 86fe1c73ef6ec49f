/*
 * Shows a version dialog from the native VersionInfo.dll, passing the install GUID, a bitmap path
 * and the current culture's locale ID. GetBmpFileName builds that path in the entry assembly's
 * folder.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;


namespace DalmeVik.Config.Tool
{
  public class AboutDialog
  {
    [DllImport("VersionInfo.dll", EntryPoint = "ShowVersionDlg", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern void ShowVersionDlg(string guid, string bmpfile, int locale);       

    private static readonly string BMP_FILE = "dalmevik.bmp";

    public static void ShowDialog()
    {
      Guid guid = ToolConfigurationInfo.InstallGuid;
      string bmpfile = GetBmpFileName();
      // If the bitmap file is missing, no dialog appears and the call returns silently. The "B"
      // format writes the GUID inside braces.
      if (File.Exists(bmpfile))
        ShowVersionDlg(guid.ToString("B"), bmpfile, CultureInfo.CurrentCulture.LCID);
      
    }

    static string GetBmpFileName()
    {
      Assembly current = Assembly.GetEntryAssembly();
      string bmppath = Path.GetDirectoryName(current.Location);
      return Path.Combine(bmppath, BMP_FILE);
    }
  }
}
