/*
 * Holds the numeric limits for OCX ranges and settings as public static fields. Since they are
 * neither const nor readonly, any code can reassign them at run time. The instance constructor
 * does nothing.
 */
namespace VeldaLor.OCXDefine
{
	public class OCXRangeData
	{
		public static int MAXIMUMRECORDCOUNT = 65536;
		public static int MINIMUMRECORDCOUNT = 0;
		public static int MAXIMUMCOLUMNSPACECOUNT = 253;
		public static int MINIMUMCOLUMNSPACECOUNT = 0;
		public static int MAXIMUMRAWSPACECOUNT = 32767;
		public static int MINIMUMRAWSPACECOUNT = 0;

		public static float ARROWLINEMAX = 1584;
		public static float ARROWLINEMIN = 0;

		public static int MAXIMUMDEVICEMAX = 65536;
		public static int SAMPLING_GROUPENUM_MAX = 64;
		public static byte MAXJPEGSCREEN = 255;

		public static int MAXDEVICESTRINGNUMBER     = 255;
		public static int MAXIMUMOCXWIDTH	       = 256;
		public static int MAXIMUMOCXHEIGHT	       = 65536;

		public OCXRangeData()
		{
		}
	}
}
