using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using UpdatePlcInfo;
using Xunit;

// Main redirects Console.Out, writes UpdatePlcInfo.out, .log and .sts: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UpdatePlcInfo.Tests
{
    /// <summary>
    /// Starts UpdatePlcInfo the way a user does, on a copy of the example driver folder of stubs/.
    /// </summary>
    public static class Run
    {
        public static readonly string ExePath = typeof(UpdatePlcInfoApp).Assembly.Location;
        public static readonly string ExeDir = Path.GetDirectoryName(ExePath);

        /// <summary>A fresh copy of stubs/UpdatePlcInfo/Protocol (SampleDrv.dll; OldDrv.dll only in the catalogs).</summary>
        public static string CopyOfProtocolDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "UpdatePlcInfoTest_" + Guid.NewGuid().ToString("N"));
            string src = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Protocol");
            foreach (string f in Directory.GetFiles(src, "*", SearchOption.AllDirectories))
            {
                string to = dir + f.Substring(src.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
            return dir;
        }

        /// <summary>Runs the program in its own process (its log and status files go beside the exe).</summary>
        public static int Program(params string[] args)
        {
            File.Delete(Path.Combine(ExeDir, "UpdatePlcInfo.log"));
            File.Delete(Path.Combine(ExeDir, "UpdatePlcInfo.sts"));
            StringBuilder line = new StringBuilder();
            foreach (string a in args)
            {
                line.Append(" \"").Append(a).Append('"');
            }
            bool mono = Type.GetType("Mono.Runtime") != null;
            ProcessStartInfo psi = new ProcessStartInfo(mono ? "mono" : ExePath, (mono ? "\"" + ExePath + "\"" : "") + line);
            psi.UseShellExecute = false;
            psi.WorkingDirectory = Path.GetTempPath();
            using (Process p = Process.Start(psi))
            {
                // a window left open (no quiet mode) would keep the program running
                if (!p.WaitForExit(60000))
                {
                    p.Kill();
                    throw new TimeoutException("UpdatePlcInfo did not end");
                }
                // the exit code is one byte under Mono on Linux (-1 comes back as 255)
                return mono ? (sbyte)p.ExitCode : p.ExitCode;
            }
        }

        /// <summary>
        /// Runs Main in this process and closes the window it shows; returns the text it showed.
        /// </summary>
        public static string MainShowingWindow(out int exitCode, params string[] args)
        {
            StringBuilder shown = new StringBuilder();
            Timer timer = new Timer();
            timer.Interval = 300;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    foreach (Control c in f.Controls)
                    {
                        shown.Append(c.Text).Append('\n');
                    }
                    f.Close();
                    return;
                }
            };
            TextWriter console = Console.Out;
            timer.Start();
            try
            {
                exitCode = (int)typeof(UpdatePlcInfoApp).Assembly.EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                timer.Dispose();
                Console.SetOut(console);
            }
            return shown.ToString();
        }

        public static string ReadBesideExe(string fileName)
        {
            string path = Path.Combine(ExeDir, fileName);
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        /// <summary>The catalog of a language: DB\PlcInfo.xml for "en", DB\&lt;lang&gt;\PlcInfo.xml otherwise.</summary>
        public static XmlDocument Catalog(string protocolDir, string lang)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(lang == "en" ? Path.Combine(protocolDir, "DB", "PlcInfo.xml") : Path.Combine(protocolDir, "DB", lang, "PlcInfo.xml"));
            return doc;
        }

        public static bool HasDriver(string protocolDir, string lang, string dllName)
        {
            return Catalog(protocolDir, lang).SelectSingleNode("/PlcInfo/Maker/Driver[@dllName='" + dllName + "']") != null;
        }
    }
}
