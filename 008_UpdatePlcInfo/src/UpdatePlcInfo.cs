using System;
using System.IO;
using System.Collections;
using System.Threading;
using System.Globalization;
using System.Diagnostics;
using System.Windows.Forms;

using ComSystem.BaseClasses.EditDriver;

namespace UpdatePlcInfo
{
    /// <summary>
    /// Exit status code
    /// </summary>
    public enum ExitStatusCode
    {
        /// <summary>
        /// Normal end
        /// </summary>
        NORMAL_END = 0,
        /// <summary>
        /// System, Error
        /// </summary>
        SYSTEM_ERROR = -9,
        /// <summary>
        /// Option, Error
        /// </summary>
        OPTION_ERROR = -1,
        /// <summary>
        /// Certified, Error
        /// </summary>
        CERTIFIED_ERROR = 1,
    }

    /// <summary>
    /// Regist result
    /// </summary>
    public enum RegistResult
    {
        /// <summary>
        /// Regist complete.
        /// </summary>
        REGIST,
        /// <summary>
        /// Remove complete.
        /// </summary>
        REMOVE,
    }

    /// <summary>
    /// Log status code
    /// </summary>
    public enum StatusCode
    {
        /// <summary>
        /// OK
        /// </summary>
        OK,
        /// <summary>
        /// SKIP
        /// </summary>
        SKIP,
        /// <summary>
        /// NG
        /// </summary>
        NG,
    }

    /// <summary>
    /// Summary description for UpdatePlcInfoApp.
    /// </summary>
    public class UpdatePlcInfoApp
    {
        /// <summary>
        /// Vendor name compared with prop.VenderName in MessageOut. A driver from any other vendor
        /// gets an extra vendor line in both the register and the remove message.
        /// </summary>
        private const string DIGITAL_COPP_NAME = "Sample Works Ltd.";
        /// <summary>
        /// This is a relative path, so it resolves against the current working directory. All
        /// console output of the run is captured here and shown in a window before exit.
        /// </summary>
        private const string SOUTFILE = "UpdatePlcInfo.out";

        /// <summary>
        /// Default culture
        /// </summary>
        private static CultureInfo defaultCulture;


        /// <summary>
        /// Class Constructor
        /// </summary>
        private UpdatePlcInfoApp()
        {
        }

        /// <summary>
        /// Entry point
        /// </summary>
        /// <param name="args">Parameters</param>
        [STAThread]
        static int Main(string[] args)
        {
            // File and StreamWriter object are generated,
            // and the output destination of standard is changed
            if (System.IO.File.Exists(SOUTFILE))
            {
                // Any earlier capture is deleted first, so the window shows only this run's
                // output.
                System.IO.File.Delete(SOUTFILE);
            }
            // AutoFlush pushes each line to the file as it is written. Wrapping the writer with
            // TextWriter.Synchronized serialises writes, and Console.SetOut sends every
            // Console.WriteLine into the capture file.
            StreamWriter sw = new System.IO.StreamWriter(SOUTFILE);
            sw.AutoFlush = true;
            TextWriter tw = TextWriter.Synchronized(sw);
            Console.SetOut(tw);

            // Backup locale culture
            defaultCulture = Thread.CurrentThread.CurrentUICulture;

            // Check of the argument
            WakeupParam wp = new WakeupParam(args);
            // On invalid arguments the error or usage text from WakeupParam becomes the only
            // output, and the exit code is OPTION_ERROR.
            if (!wp.IsValid)
            {
                string usageMessage = wp.ErrorArg;
                Console.WriteLine(usageMessage);
                // ShowConsoleOut closes both writers and removes the capture file, so it has to
                // run before every return from Main.
                ShowConsoleOut(sw, tw, wp);
                return (int)ExitStatusCode.OPTION_ERROR;
            }

            try
            {
                // Update closes its own logger, so only the console capture is left to close here.
                int ret = Update(wp);
                ShowConsoleOut(sw, tw, wp);
                return ret;
            }
            catch (Exception obj)
            {
                // Any exception that escapes Update is shown in a dialog with its stack trace, and
                // the run ends with SYSTEM_ERROR.
                MessageBox.Show(string.Format("{0}\n{1}", obj.Message, obj.StackTrace), "SYSTEM ERROR");
                ShowConsoleOut(sw, tw, wp);
                return (int)ExitStatusCode.SYSTEM_ERROR;
            }
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <returns>Exit-value</returns>
        private static int Update(WakeupParam wp)
        {
            // Exit-value
            ExitStatusCode exitStatus = ExitStatusCode.NORMAL_END;

            // Creation of a Logger object
            Logger theLog = new Logger(Application.StartupPath, wp.IsGovernLogFileMode, wp.IsGovernStatusFileMode);

            // Write argument
            PutArgumentToLog(theLog, wp);

            // Check of the property directory
            if (CheckProtocolDir(wp.ProtocolDir))
            {
                // edit-language acquisition
                ArrayList langList = new ArrayList();
                // With -l and a non-empty name only that language is processed; otherwise every
                // editor language is.
                if (wp.IsSelectLang && wp.LanguageName.Length > 0)
                {
                    langList.Add(wp.LanguageName);
                }
                else
                {
                    EditorLangs langs = new EditorLangs();
                    foreach (string lang in langs.EditorLangList)
                    {
                        langList.Add(lang);
                    }
                }

                // Acquisition of the driver list to be processed
                DriversInfo di = new DriversInfo(theLog, wp);

                // Deletion of information on the driver specified on the driver list
                if (di.NothingDriverList.Length > 0)
                {
                    // Entries of drivers on NothingDriverList are removed from each language
                    // catalog before any update. The first catalog that fails to save ends the
                    // whole run with SYSTEM_ERROR.
                    foreach (string lang in langList)
                    {
                        PlcInfos pi = new PlcInfos(theLog, wp.ProtocolDir, lang, false);
                        if (pi.Document != null)
                        {
                            foreach (string dllName in di.NothingDriverList)
                            {
                                pi.RemoveEntry(lang, dllName);
                            }
                            // Save and log
                            if (!pi.Write())
                            {
                                Console.WriteLine(string.Format(Resources.ConstValue.ErrorTextFileDontWrite, pi.XmlFileName));
                                theLog.Put(string.Format(Resources.ConstValue.ErrorTextFileDontWrite, pi.XmlFileName));
                                theLog.Close();
                                return (int)ExitStatusCode.SYSTEM_ERROR;
                            }
                        }
                    }
                }

                // If there is no driver to process, the exit code is OPTION_ERROR even when
                // removals succeeded.
                if (di.Drivers.Length > 0)
                {
                    // Start of update processing
                    foreach (string dllName in di.Drivers)
                    {
                        // DoCertification always sets prop, to the DLL name alone when the driver
                        // could not be loaded.
                        Property prop = null;
                        string sn = string.Empty;

                        // Approval process
                        if (DoCertification(theLog, wp, dllName, ref prop, out sn))
                        {
                            // Update to XML option
                            bool isRegisted = false;
                            // A new Processor runs for each language. One language that changes
                            // its catalog is enough to report the driver as registered. A failure
                            // in one language sets OPTION_ERROR, but the loop still goes on with
                            // the other languages.
                            foreach (string lang in langList)
                            {
                                Processor pr = new Processor(theLog, wp, sn);
                                ProcessStatusCode procStatus = pr.DoUpdate(lang, dllName);
                                if (procStatus == ProcessStatusCode.UPDATE_END)
                                {
                                    isRegisted = true;
                                }
                                // A program failed
                                else if (procStatus != ProcessStatusCode.NORMAL_END)
                                {
                                    exitStatus = ExitStatusCode.OPTION_ERROR;
                                }
                            }
                            // log, message
                            if (isRegisted)
                            {
                                // OK and the registration message appear only when at least one
                                // catalog changed. SKIP means every language was already current.
                                theLog.PutStatus(prop.DllName, StatusCode.OK);
                                MessageOut(wp, prop, RegistResult.REGIST);
                            }
                            else
                            {
                                theLog.PutStatus(prop.DllName, StatusCode.SKIP);
                            }
                        }
                        else
                        {
                            // A driver that fails certification is removed from every language
                            // catalog, logged as NG, and announced as removed. A driver that could
                            // not be loaded (PLCID 0, only its DLL name) is removed and logged the
                            // same way but reported by its load error alone. exitStatus keeps
                            // whichever failure code was set last across drivers.
                            exitStatus = ExitStatusCode.CERTIFIED_ERROR;
                            foreach (string lang in langList)
                            {
                                Processor pr = new Processor(theLog, wp);
                                pr.DoRemove(lang, prop);
                            }
                            theLog.PutStatus(prop.DllName, StatusCode.NG);
                            if (prop.PLCID != 0)
                            {
                                MessageOut(wp, prop, RegistResult.REMOVE);
                            }
                        }
                    }
                }
                else
                {
                    exitStatus = ExitStatusCode.OPTION_ERROR;
                }
            }
            else
            {
                exitStatus = ExitStatusCode.OPTION_ERROR;
                Console.WriteLine(string.Format(Resources.ConstValue.ErrorTextDirectoryNotFound, wp.ProtocolDir));
                theLog.Put(string.Format(Resources.ConstValue.ErrorTextDirectoryNotFound, wp.ProtocolDir));
            }

            // The early return on a failed removal write closes the log itself; every other path
            // ends here.
            theLog.Close();

            return (int)exitStatus;
        }

        /// <summary>
        /// Approval process
        /// </summary>
        /// <param name="logger">Logger object</param>
        /// <param name="wp">WakeupParam object</param>
        /// <param name="dllName">Target driver name</param>
        /// <param name="prop">Property object (REF)</param>
        /// <param name="seriesName">Series name described in XML (OUT)</param>
        /// <returns>Being OK by approval (true)</returns>
        private static bool DoCertification(Logger logger, WakeupParam wp, string dllName, ref Property prop, out string seriesName)
        {
            bool ret = false;
            seriesName = string.Empty;

            // The accessor uses the startup UI culture, not a per-language one. The series name
            // and the certification data therefore come from that culture.
            DriverAccessor da = new DriverAccessor(defaultCulture.Name, logger, wp.ProtocolDir);
            if (da != null && da.Enabled)
            {
                // Using culture-name to be used for the CurrentUiCulture of edit
                uint ret2 = da.Create(dllName);
                // A non-zero result from Create means the driver was not instantiated. prop then
                // holds only its DLL name, and the method returns false.
                if (ret2 == 0)
                {
                    prop = da.GetProperty(defaultCulture.Name);
                    seriesName = prop.Name;
                    // Approval process
                    Certifier cf = new Certifier();
                    // Certification takes the key, PLCID, vendor and DLL name. On failure the log
                    // shows MakerID and TypeID as four hex digits; for example PLCID 0x00120034
                    // gives "0012" and "0034".
                    cf.SetCertification(prop.AttestationKey, prop.PLCID, prop.VenderName, prop.DllName);
                    if (!cf.IsCertifiedByRaw)
                    {
                        logger.Put(string.Format(Resources.ConstValue.ErrorCertification,
                            prop.MakerID.ToString("X04"),
                            prop.TypeID.ToString("X04"),
                            prop.DllName));
                    }
                    else
                    {
                        ret = true;
                    }
                    // Release pairs only with a successful Create. Terminate runs whenever the
                    // accessor was enabled.
                    da.Release();
                }
                else
                {
                    prop = new Property();
                    prop.DllName = dllName;
                    Console.WriteLine(string.Format(Resources.ConstValue.ErrorTextCreateDriver, dllName, ret2));
                    logger.Put(string.Format(Resources.ConstValue.ErrorTextCreateDriver, dllName, ret2));
                }
                da.Terminate();
            }
            else
            {
                prop = new Property();
                prop.DllName = dllName;
                Console.WriteLine(Resources.ConstValue.ErrorTextProtocolDriver);
                logger.Put(Resources.ConstValue.ErrorTextProtocolDriver);
            }
            return ret;
        }

        /// <summary>
        /// Putting of the argument
        /// </summary>
        /// <param name="logger">Logger object</param>
        /// <param name="wp">WakeupParam object</param>
        private static void PutArgumentToLog(Logger logger, WakeupParam wp)
        {
            logger.Put(string.Format("{0}:{1}={2}", Resources.ConstValue.Argument, Resources.ConstValue.CaptionProtocolDirectory, wp.ProtocolDir));
            // The driver name is logged only in direct mode without -rebuild, the one case where a
            // name is required.
            if (!wp.IsFileMode && !wp.IsRebuild)
            {
                logger.Put(string.Format("{0}:{1}={2}", Resources.ConstValue.Argument, Resources.ConstValue.CaptionDriver, wp.DriverName));
            }
            string captionOption = Resources.ConstValue.Argument + ":" + Resources.ConstValue.CaptionOption + "=";
            if (wp.IsLoadDriverList)
            {
                logger.Put(captionOption + "-f:" + Resources.ConstValue.Option_F + "(" + wp.FileName + ")");
            }
            if (wp.IsSelectLang)
            {
                logger.Put(captionOption + "-l:" + Resources.ConstValue.Option_L + "(" + wp.LanguageName + ")");
            }
            if (wp.IsConsoleMode)
            {
                logger.Put(captionOption + "-c:" + Resources.ConstValue.Option_C);
            }
            if (wp.IsQuietMode)
            {
                logger.Put(captionOption + "-q:" + Resources.ConstValue.Option_Q);
            }
            if (wp.IsGovernStatusFileMode)
            {
                logger.Put(captionOption + "-ns:" + Resources.ConstValue.Option_NS);
            }
            if (wp.IsGovernLogFileMode)
            {
                logger.Put(captionOption + "-nl:" + Resources.ConstValue.Option_NL);
            }
        }

        /// <summary>
        /// Check of the directory
        /// </summary>
        /// <param name="protocolDir">Property directory</param>
        /// <returns>Check result (OK:true, NG:false)</returns>
        private static bool CheckProtocolDir(string protocolDir)
        {
            if (!System.IO.Directory.Exists(protocolDir))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Output of the message
        /// </summary>
        /// <param name="wp">WakeupParam object</param>
        /// <param name="prop">Property object</param>
        /// <param name="result">Regist result</param>
        private static void MessageOut(WakeupParam wp, Property prop, RegistResult result)
        {
            // -q suppresses messages, and -f and -rebuild imply it.
            if (wp.IsQuietMode)
            {
                return;
            }
            // Return locale culture
            Thread.CurrentThread.CurrentUICulture = defaultCulture;

            // Preparation of a message
            string msg = string.Empty;
            string msgForVendor = string.Empty;
            if (result == RegistResult.REGIST)
            {
                msg = string.Format(Resources.ConstValue.RegistMessage, prop.MakerName, prop.Name, prop.Version);
                if (!prop.VenderName.Equals(DIGITAL_COPP_NAME))
                {
                    msgForVendor = string.Format(Resources.ConstValue.RegistMessageForVendor, prop.VenderName);
                }
            }
            else
            {
                msg = string.Format(Resources.ConstValue.RemoveMessage, prop.MakerName, prop.Name, prop.Version);
                if (!prop.VenderName.Equals(DIGITAL_COPP_NAME))
                {
                    msgForVendor = string.Format(Resources.ConstValue.RegistMessageForVendor, prop.VenderName);
                }
            }

            // In console mode the text goes into the capture file and appears later in the console
            // window, not right away.
            if (wp.IsConsoleMode)
            {
                Console.WriteLine(@"--------------------------------------------------------------");
                Console.WriteLine(msg);
                if (msgForVendor.Length != 0)
                {
                    Console.WriteLine("");
                    Console.WriteLine(msgForVendor);
                }
                Console.WriteLine(@"--------------------------------------------------------------");
            }
            else
            {
                // Outputs the message to the GUI
                GuiMessage gui = new GuiMessage();
                gui.MessageOut(msg, msgForVendor);
            }
        }

        /// <summary>
        /// Window display of standard output
        /// </summary>
        /// <param name="wp">Startup parameter</param>
        private static void ShowConsoleOut(StreamWriter sw, TextWriter tw, WakeupParam wp)
        {
            // Both writers must be closed before the capture file is read and deleted. The window
            // is shown only when there was output and quiet mode is off.
            sw.Close();
            tw.Close();
            if (File.Exists(SOUTFILE))
            {
                StreamReader strRdr = new StreamReader(SOUTFILE);
                string str = strRdr.ReadToEnd();
                strRdr.Close();
                File.Delete(SOUTFILE);
                if (str.Length > 0 && !wp.IsQuietMode)
                {
                    ConsoleWindow cw = new ConsoleWindow();
                    cw.SetResource(Resources.ConstValue.ConsoleWindowCaption, str);
                    cw.ShowDialog();
                }
            }
        }
    }
}
