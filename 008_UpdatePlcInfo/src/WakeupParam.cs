using System;
using System.Collections;

namespace UpdatePlcInfo
{
    /// <summary>
    /// Processing mode
    /// </summary>
    public enum ProcessingMode
    {
        /// <summary>
        /// Direct mode
        /// </summary>
        DIRECT_MODE,
        /// <summary>
        /// File mode
        /// </summary>
        FILE_MODE,
    }

    /// <summary>
    /// Command line argument of UpdatePlcInfo.
    /// Usage:UpdatePlcInfo.exe &lt;Protocol driver directory&gt; &lt;DLL name&gt;[-f &lt;file name&gt;] [-c] [-q]
    /// </summary>
    public class WakeupParam
    {
        // Confirmation argument
        private bool _isOk;
        // Processing mode (direct, file mode)
        private ProcessingMode _mode;
        // Analyze argument error
        private string _errArg;
        // Property directory
        private string _protocolDir;
        // DLL name (direct mode)
        private string _driverName;
        // File name (file mode with the -f option)
        private string _fileName;
        // Language name (with -l option)
        private string _langName;
        // Optional setting with startup option
        private Hashtable _options;

        /// <summary>
        /// Class Constructor
        /// </summary>
        /// <param name="args">args</param>
        public WakeupParam(string[] args)
        {
            _isOk = false;
            _mode = ProcessingMode.DIRECT_MODE;
            _errArg = null;
            _protocolDir = null;
            _driverName = null;
            _fileName = null;
            _langName = null;
            _options = new Hashtable();
            // With no arguments the usage text is kept as the error, and IsValid stays false.
            if (args.Length == 0)
            {
                _errArg = string.Format(Resources.ConstValue.UsageMessage, GetType().Namespace, GetType().Namespace);
                return;
            }
            _isOk = AnalizeArgs(args);
            return;
        }

        #region Properrty

        /// <summary>
        /// Approval-result
        /// </summary>
        public bool IsValid
        {
            get { return _isOk; }
        }

        /// <summary>
        /// Whether to create a XML property again (-rebuild option)
        /// </summary>
        public bool IsRebuild
        {
            get { return _options.Contains("r"); }
        }

        /// <summary>
        /// Whether specification of the language (-l option) is an object
        /// </summary>
        public bool IsSelectLang
        {
            get { return _options.Contains("l"); }
        }
        /// <summary>
        /// Whether the file-path including a driver list (-f option) is an object
        /// </summary>
        public bool IsLoadDriverList
        {
            get { return _options.Contains("f"); }
        }
        /// <summary>
        /// Direct mode
        /// </summary>
        public bool IsDirectMode
        {
            get { return _mode == ProcessingMode.DIRECT_MODE; }
        }
        /// <summary>
        /// File mode (DLL name storage option)
        /// </summary>
        public bool IsFileMode
        {
            get { return _mode == ProcessingMode.FILE_MODE; }
        }

        /// <summary>
        /// Analyze argument-error
        /// </summary>
        public string ErrorArg
        {
            get { return _errArg; }
        }
        /// <summary>
        /// Property-directory
        /// </summary>
        public string ProtocolDir
        {
            get { return _protocolDir; }
        }
        /// <summary>
        /// DLL-name (direct mode)
        /// </summary>
        public string DriverName
        {
            get { return _driverName; }
        }

        /// <summary>
        /// File-name
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
        }
        /// <summary>
        /// Language-name
        /// </summary>
        public string LanguageName
        {
            get { return _langName; }
        }
        /// <summary>
        /// Whether it is a console mode (-C option)
        /// </summary>
        public bool IsConsoleMode
        {
            get { return _options.Contains("c"); }
        }
        /// <summary>
        /// Whether it is a quiet mode (-q option)
        /// </summary>
        public bool IsQuietMode
        {
            get { return _options.Contains("q"); }
        }
        /// <summary>
        /// Whether to provide documents to a log file
        /// </summary>
        public bool IsGovernLogFileMode
        {
            get { return _options.Contains("nl"); }
        }
        /// <summary>
        /// Whether to provide documents to status file
        /// </summary>
        public bool IsGovernStatusFileMode
        {
            get { return _options.Contains("ns"); }
        }
        #endregion

        /// <summary>
        /// Analysis of arguments
        /// </summary>
        /// <param name="args">arguments</param>
        /// <returns>Result of an approval</returns>
        private bool AnalizeArgs(string[] args)
        {
            string lastOp = string.Empty;
            foreach (string arg in args)
            {
                // Every argument that starts with a dash is treated as an option.
                if (arg.StartsWith("-"))
                {
                    // -rebuild option
                    if (arg.ToLower().StartsWith("-rebuild"))
                    {
                        if (_options.Contains("q"))
                        {
                            _errArg = Resources.ConstValue.Argument_Q_Overlap;
                            return false;
                        }
                        _options.Add("r", true);
                        _options.Add("q", true);
                        continue;
                    }
                    // The option name is the text after the dash in lower case, so -C and -c mean
                    // the same.
                    string opStr = arg.Substring(1, arg.Length - 1).ToLower();
                    // -f option-the file-name where a drive list is stored
                    if (opStr.Equals("f"))
                    {
                        if (_options.Contains(opStr))
                        {
                            _errArg = Resources.ConstValue.Argument_F_Overlap;
                            return false;
                        }
                        else if (_options.Contains("q"))
                        {
                            _errArg = Resources.ConstValue.Argument_Q_Overlap;
                            return false;
                        }
                        else
                        {
                            _options.Add(opStr, true);
                            _mode = ProcessingMode.FILE_MODE;
                            // -f switches to file mode and also turns on quiet mode.
                            _options.Add("q", true);  // Quiet option
                        }
                    }
                    // -c option
                    else if (opStr.Equals("c") && !lastOp.Equals("f") && !lastOp.Equals("l"))
                    {
                        if (_options.Contains(opStr))
                        {
                            _errArg = Resources.ConstValue.Argument_C_Overlap;
                            return false;
                        }
                        else
                        {
                            _options.Add(opStr, true);
                        }
                    }
                    // -q option
                    else if (opStr.Equals("q") && !lastOp.Equals("f") && !lastOp.Equals("l"))
                    {
                        if (_options.Contains(opStr))
                        {
                            _errArg = Resources.ConstValue.Argument_Q_Overlap;
                            return false;
                        }
                        else
                        {
                            _options.Add(opStr, true);
                        }
                    }
                    // -l option
                    else if (opStr.Equals("l") && !lastOp.Equals("f"))
                    {
                        if (_options.Contains(opStr))
                        {
                            _errArg = Resources.ConstValue.Argument_L_Overlap;
                            return false;
                        }
                        else
                        {
                            _options.Add(opStr, true);
                        }
                    }
                    // -nl option
                    else if (opStr.Equals("nl"))
                    {
                        if (_options.Contains(opStr))
                        {
                            _errArg = Resources.ConstValue.Argument_NL_Overlap;
                            return false;
                        }
                        else
                        {
                            _options.Add(opStr, true);
                        }
                    }
                    // -ns option
                    else if (opStr.Equals("ns"))
                    {
                        if (_options.Contains(opStr))
                        {
                            _errArg = Resources.ConstValue.Argument_NS_Overlap;
                            return false;
                        }
                        else
                        {
                            _options.Add(opStr, true);
                        }
                    }
                    else
                    {
                        _errArg = string.Format(Resources.ConstValue.IllegalArgument, arg);
                        return false;
                    }
                    // lastOp remembers an option that still expects its value in the next
                    // argument.
                    lastOp = opStr;
                }
                else
                {
                    // in the case of the file mode
                    if (lastOp.Equals("f") && _fileName == null)
                    {
                        _fileName = arg;
                        lastOp = string.Empty;
                        if (_driverName != null)
                        {
                            _errArg = Resources.ConstValue.ExistDriverNameOnFileMode;
                            return false;
                        }
                        continue;
                    }
                    // in the case of the language mode
                    else if (lastOp.Equals("l") && _langName == null)
                    {
                        _langName = arg;
                        lastOp = string.Empty;
                        continue;
                    }
                    else if (!lastOp.Equals("f") && !lastOp.Equals("l") && _protocolDir == null)
                    {
                        _protocolDir = arg;
                    }
                    else if (!lastOp.Equals("f") && !lastOp.Equals("l") && _driverName == null)
                    {
                        _driverName = arg;
                    }
                    else
                    {
                        _errArg = arg;
                        return false;
                    }
                }
            }

            // Confirmation of an argument
            if (_protocolDir == null)
            {
                _errArg = Resources.ConstValue.NothingProtocolDirectory;
                return false;
            }
            if (IsSelectLang && _langName == null)
            {
                _errArg = Resources.ConstValue.NothingLangName;
                return false;
            }
            // -rebuild needs neither a driver name nor a file name.
            if (!IsRebuild)
            {
                if (IsDirectMode)
                {
                    if (_driverName == null)
                    {
                        _errArg = Resources.ConstValue.NothingDriverName;
                        return false;
                    }
                }
                else
                {
                    if (_fileName == null)
                    {
                        _errArg = Resources.ConstValue.NothingFileName;
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
