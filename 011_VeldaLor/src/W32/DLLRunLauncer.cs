/*
 * Declares DLLRunLauncer as an empty public class with no members.
 */
using VeldaLor.Util;
using VeldaLor.OCXDefine;

namespace VeldaLor.W32
{
	public class DLLRunLauncer
	{
	}
}
