/*
 * Maps a tagFunctionKindEnum value to a new proxy dialog and returns it as
 * ProxyWithSelectRegionDialog. Every call builds a fresh instance. Each of the six named function
 * kinds has its own proxy type. Any other value, including Item_tagFunctionKindEnum (6) and
 * out-of-range ints cast to the enum, falls back to DeviceMonitorDlgProxy.
 */
using VeldaLor.DialogProxy;
using VeldaLor.Util;
using VeldaLor.OCXDefine;

namespace VeldaLor.Factory
{
	public class ProxyDialogFactory
	{
		public ProxyDialogFactory()
			: base()
		{
		}
        
		public static ProxyWithSelectRegionDialog Create(tagFunctionKindEnum iDialogClass)
		{
			ProxyWithSelectRegionDialog instance;
			switch (iDialogClass)
			{
				case tagFunctionKindEnum.FUNKTIONKIND_DEVICEMONITOR		      :
					instance = new DeviceMonitorDlgProxy();
					break;

				case tagFunctionKindEnum.FUNKTIONKIND_DEVICELOGGOMG		      :
					instance = new DeviceLoggingDlgProxy();
					break;

				case tagFunctionKindEnum.FUNKTIONKIND_RECIPE		          :
					instance = new RecipeDlgProxy();
					break;

				case tagFunctionKindEnum.FUNKTIONKIND_GPLOGUPLOAD		      :
					instance = new GPLogDataDlgProxy();
					break;

                case tagFunctionKindEnum.FUNKTIONKIND_SPECIAL		          :
                    instance = new SPFunctionDlgProxy();
					break;

                case tagFunctionKindEnum.FUNKTIONKIND_RUNORDERLIST :
                    instance = new RunOrderListDlgProxy();
                    break;

				// With this fallback, Create never returns null.
				default:
                    instance = new DeviceMonitorDlgProxy();
					break;
			}
			return instance;
		}

	}
}
