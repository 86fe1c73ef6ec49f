/*
 * Looks up UpdatePlcInfo's text by name in the ConstValue resources through one ResourceManager
 * shared by every property. Each static property calls Get with a fixed key, and Get builds the
 * manager on its first call and then returns the string it finds.
 */
using System.Resources;

namespace UpdatePlcInfo.Resources
{
    /// <summary>
    /// Localised strings of UpdatePlcInfo (ConstValue.resx), looked up in the current UI culture.
    /// </summary>
    public class ConstValue
    {
        /// <summary>
        /// Null until the first Get creates it; every later lookup reuses the same manager.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// Private so no instance is made; the class only holds static lookups.
        /// </summary>
        private ConstValue()
        {
        }

        /// <summary>
        /// Returns the resource string of that name, or null when the resources have no entry by
        /// that name.
        /// </summary>
        private static string Get(string name)
        {
            // Checked on each lookup, so the resources load only when a string is first needed.
            if (resourceMan == null)
            {
                // typeof(ConstValue) makes the manager look for resources named after this class's
                // full name, UpdatePlcInfo.Resources.ConstValue, in its assembly.
                resourceMan = new ResourceManager(typeof(ConstValue));
            }
            // No culture is passed, so each call follows the thread's current UI culture at the
            // time of that call, not at the time the manager was created.
            return resourceMan.GetString(name);
        }

        /// <summary>
        /// Each property passes its own name as the key, so renaming a property or a resx entry on
        /// its own makes the lookup return null.
        /// </summary>
        public static string UsageMessage { get { return Get("UsageMessage"); } }

        public static string Argument_F_Overlap { get { return Get("Argument_F_Overlap"); } }

        public static string Argument_C_Overlap { get { return Get("Argument_C_Overlap"); } }

        public static string Argument_Q_Overlap { get { return Get("Argument_Q_Overlap"); } }

        public static string Argument_L_Overlap { get { return Get("Argument_L_Overlap"); } }

        public static string Argument_NL_Overlap { get { return Get("Argument_NL_Overlap"); } }

        public static string Argument_NS_Overlap { get { return Get("Argument_NS_Overlap"); } }

        public static string IllegalArgument { get { return Get("IllegalArgument"); } }

        public static string ExistDriverNameOnFileMode { get { return Get("ExistDriverNameOnFileMode"); } }

        public static string NothingProtocolDirectory { get { return Get("NothingProtocolDirectory"); } }

        public static string NothingLangName { get { return Get("NothingLangName"); } }

        public static string NothingDriverName { get { return Get("NothingDriverName"); } }

        public static string NothingFileName { get { return Get("NothingFileName"); } }

        public static string Argument { get { return Get("Argument"); } }

        public static string CaptionProtocolDirectory { get { return Get("CaptionProtocolDirectory"); } }

        public static string CaptionDriver { get { return Get("CaptionDriver"); } }

        public static string CaptionOption { get { return Get("CaptionOption"); } }

        public static string CaptionLanguage { get { return Get("CaptionLanguage"); } }

        public static string Option_F { get { return Get("Option_F"); } }

        public static string Option_L { get { return Get("Option_L"); } }

        public static string Option_C { get { return Get("Option_C"); } }

        public static string Option_Q { get { return Get("Option_Q"); } }

        public static string Option_NS { get { return Get("Option_NS"); } }

        public static string Option_NL { get { return Get("Option_NL"); } }

        public static string ErrorTextDirectoryNotFound { get { return Get("ErrorTextDirectoryNotFound"); } }

        public static string ErrorTextFileDontWrite { get { return Get("ErrorTextFileDontWrite"); } }

        /// <summary>
        /// Used as a format string with the unreadable list file's path as {0}, and the result is
        /// written both to the console and to the log.
        /// </summary>
        public static string ErrorTextFileDontRead { get { return Get("ErrorTextFileDontRead"); } }

        public static string ErrorTextProtocolDriver { get { return Get("ErrorTextProtocolDriver"); } }

        public static string ErrorTextCreateDriver { get { return Get("ErrorTextCreateDriver"); } }

        public static string ErrorCertification { get { return Get("ErrorCertification"); } }

        public static string AddMakerEntry { get { return Get("AddMakerEntry"); } }

        public static string UpdateMakerEntry { get { return Get("UpdateMakerEntry"); } }

        public static string RemoveMakerEntry { get { return Get("RemoveMakerEntry"); } }

        public static string AddDriverEntry { get { return Get("AddDriverEntry"); } }

        public static string RemoveDriverEntry { get { return Get("RemoveDriverEntry"); } }

        public static string UpdateDriverEntry { get { return Get("UpdateDriverEntry"); } }

        public static string DontUpdateDriverEntry { get { return Get("DontUpdateDriverEntry"); } }

        public static string CreatedXmlFile { get { return Get("CreatedXmlFile"); } }

        public static string RegistMessage { get { return Get("RegistMessage"); } }

        public static string RemoveMessage { get { return Get("RemoveMessage"); } }

        public static string RegistMessageForVendor { get { return Get("RegistMessageForVendor"); } }

        public static string CaptionDialog { get { return Get("CaptionDialog"); } }

        public static string ConsoleWindowCaption { get { return Get("ConsoleWindowCaption"); } }
    }
}
