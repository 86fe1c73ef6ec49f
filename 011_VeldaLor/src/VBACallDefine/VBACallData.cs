/*
 * Holds the add-in file name and the names of macros as public static strings, so they are read
 * through the class itself without an instance.
 */
namespace VeldaLor.VBACallDefine
{
		public class VBACallData
		{
			public static string xlaFilename = "ProEasyExcel.xla";
			public static string RecipeNumberingFunctionName = "RunRecipeNumberingMacro";
			public static string TriggerButtonFunctionName = "RunCreateTriggerBtn";
			public static string OCXAreaVisibleFunctionName = "RunOCXAreaVisibleMacro";
			public static string TriggerButtonReloadFunctionName = "RunTriggerButtonReloadMacro";
			public VBACallData()
			{
			}
		}
}
