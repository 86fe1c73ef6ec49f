using System;

namespace VeldaLor.CommonIF
{
    /// <summary>
    /// Shared key strings for passing dialog and display-name data between sides. Both sides must
    /// use the same text. The fields are writable, so reassigning one changes it everywhere.
    /// </summary>
    public class ICBProxyStub
    {
        /// <summary>
        /// Key word to tranfer Dialog Class name
        /// </summary>
        public static String DialogClassName = "DIALOG_CLASS_NAME";

        /// <summary>
        /// Key word to transfer DialogRtn data
        /// </summary>
        public static String DialogRtn = "DIALOG_RTN";

        /// <summary>
        /// Key word to transfer Dialog current page
        /// </summary>
        public static String DialogCurrentPage = "DIALOG_CURRENT_PAGE";

        /// <summary>
        /// Key word to transfer Dialog current page's index
        /// </summary>
        public static String DialogCurrentPageIndex = "DIALOG_CURRENT_PAGE_INDEX";

        /// <summary>
        /// Key word to transfer Dialog current control
        /// </summary>
        public static String DialogCurrentCtrl = "DIALOG_CURRENT_CTRL";

        /// <summary>
        /// Key word to transfer new button name
        /// </summary>
        public static String NewButtonName = "NEW_BUTTON_NAME";

        /// <summary>
        /// Key word to transfer name table
        /// </summary>
        public static String OCXDisplayNamesTable = "OCX_DISPLAYNAMES_TABLE";

        /// <summary>
        /// Unlike the other keys, this value is mixed case, so lookups must match it exactly.
        /// </summary>
        public static String OCXDisplayNamesResponse = "OCXDisplayNamesResponse";


    }
}
