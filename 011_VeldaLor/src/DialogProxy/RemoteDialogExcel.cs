/*
 * Five proxy classes share ProxyWithSelectRegionDialog as their base and differ only in the dialog
 * class name string that each constructor stores in dialog_class_name. Because base() runs first,
 * each assignment replaces any value set while the base was being built.
 */
using VeldaLor;

namespace VeldaLor.DialogProxy
{
	public class DeviceMonitorDlgProxy : ProxyWithSelectRegionDialog
	{

		public DeviceMonitorDlgProxy() : base()
		{
			dialog_class_name="VeldaLor.Dialog.PDeviceMonitor";
		}
	}


	// ﾃﾞﾊﾞｲｽﾛｷﾞﾝｸﾞﾀﾞｲｱﾛｸﾞ
	public class DeviceLoggingDlgProxy: ProxyWithSelectRegionDialog
	{

		public DeviceLoggingDlgProxy() : base()
		{
			dialog_class_name="VeldaLor.Dialog.PDeviceLogging";
		}
	}

	// ﾚｼﾋﾟﾀﾞｲｱﾛｸﾞ
	public class RecipeDlgProxy: ProxyWithSelectRegionDialog
	{

		public RecipeDlgProxy() : base()
		{
			dialog_class_name="VeldaLor.Dialog.PRecipe";
		}
	}

	public class GPLogDataDlgProxy: ProxyWithSelectRegionDialog
	{

		public GPLogDataDlgProxy() : base()
		{
			dialog_class_name="VeldaLor.Dialog.PGPLogData";
		}
	}

	// ｽﾍﾟｼｬﾙﾌｧﾝｸｼｮﾝﾀﾞｲｱﾛｸﾞ
	public class SPFunctionDlgProxy : ProxyWithSelectRegionDialog
	{

		public SPFunctionDlgProxy() : base()
		{
			dialog_class_name = "VeldaLor.Dialog.PSPFunc";
		}
	}

}
