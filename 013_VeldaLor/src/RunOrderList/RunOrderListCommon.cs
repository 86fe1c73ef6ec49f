
/*
 * Shared string constants for run-order action values: the separator that splits an action into
 * its parts, the mark that begins Excel command names, the Excel commands built on that mark,
 * export format names, and the action-type and data keywords. RunOrderList.ActionAreaJudgment
 * splits values on ROL_VALUE_SEPARATOR and skips any value beginning with
 * ACTION_TYPE_EXCEL_HEADER.
 */
namespace VeldaLor.RunOrderList
{
    public class RunOrderListCommon
    {
        #region 定数
        /// <summary>
        /// 分割文字：アクションタイプ
        /// </summary>
        public static string ROL_VALUE_SEPARATOR = "|";
        public static string ROL_DISP_SEPARATOR = ":";

        public const string ACTION_TYPE_EXCEL = "excel";
        /// <summary>
        /// Every ACTION_TYPE_EXCEL_ command name below begins with this character, which is what
        /// lets ActionAreaJudgment pass over them with a one-character check.
        /// </summary>
        public const string ACTION_TYPE_EXCEL_HEADER = "#";
        public const string ACTION_TYPE_EXCEL_COPY_SHEET = "#CopySheet";
        public const string ACTION_TYPE_EXCEL_PRINT_SHEET = "#PrintSheet";
        public const string ACTION_TYPE_EXCEL_NEW_BOOK = "#NewBook";
        public const string ACTION_TYPE_EXCEL_DISP_BOOK = "#DispBook";
        public const string ACTION_TYPE_EXCEL_HIDE_BOOK = "#HideBook";
        public const string ACTION_TYPE_EXCEL_PRINT_BOOK = "#PrintBook";
        public const string ACTION_TYPE_EXCEL_QUIT_EXCEL = "#QuitExcel";
        public const string ACTION_TYPE_EXCEL_RUN_MACRO = "#RunMacro";
        public const string ACTION_TYPE_EXCEL_EXPORT = "#Export";

        public const string EXPORT_CSV = "CSV";
        public const string EXPORT_HTML = "HTML";

        public const string ACTION_TYPE_OS = "OS";

        public const string ACTION_TYPE_LG = "LG";
        public const string ACTION_TYPE_RP = "RP";
        public const string ACTION_TYPE_GP = "GP";
        public const string ACTION_TYPE_SP = "SP";
        public const string ACTION_TYPE_SP_DISPTIME = "SPDispTime";
        public const string ACTION_TYPE_SP_DISPNODE = "SPDispNode";
        public const string ACTION_TYPE_SP_CELLARROW = "SPCellArrow";

        public const string ACTION_DEVICE_ONESHOT_FIRST_DATA = "Read";
        public const string ACTION_DEVICE_ONESHOT_SECOND_DATA = "Write";
        public const string ACTION_DEVICE_LOGGING_FIRST_DATA = "Logging";
        public const string ACTION_DEVICE_LOGGING_SECOND_DATA = "ClearArea";

        public const string ACTION_RECIPE_FIRST_DATA = "WriteRecipe";
        public const string ACTION_RECIPE_SECOND_DATA = "ReadResult";

        /// <summary>
        /// These share their text with the device keywords above (Read, ClearArea), so the strings
        /// alone do not tell the two groups apart.
        /// </summary>
        public const string ACTION_LOGDATA_FIRST_DATA = "Read";
        public const string ACTION_LOGDATA_SECOND_DATA = "ClearArea";


        #endregion
    }
}
