namespace ComSystem.BaseClasses.EditDriver
{
    /// <summary>
    /// Languages of the editor whose driver catalogs (PlcInfo.xml) are kept up to date.
    /// </summary>
    public class EditorLangs
    {
        /// <summary>
        /// Culture names. A name starting with "en" uses the top-level catalog DB\PlcInfo.xml,
        /// every other one DB\&lt;name&gt;\PlcInfo.xml.
        /// </summary>
        private static readonly string[] LANGS = { "en", "ja" };

        /// <summary>
        /// Editor language list (culture names)
        /// </summary>
        public string[] EditorLangList
        {
            get { return LANGS; }
        }
    }
}
