// Under Mono, System.Runtime.InteropServices.Marshal.ReleaseComObject throws ArgumentException for an
// object that is not a COM object, such as the managed stand-in of Excel (stubs/XL2000) that
// Selectxlscell releases unguarded. This class, in Selectxlscell's own namespace, comes before the
// imported one: it releases COM objects as before and leaves managed ones to the garbage collector.
namespace VeldaLor.Dialog.Controls
{
	internal static class Marshal
	{
		public static int ReleaseComObject(object o)
		{
			return System.Runtime.InteropServices.Marshal.IsComObject(o) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(o) : 0;
		}
	}
}
