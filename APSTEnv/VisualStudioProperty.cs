using System.Diagnostics;

namespace APSTEnv
{
	/// <summary>
	/// Whether the code runs in the program or in the Visual Studio designer (devenv), where the
	/// controls must not reach the open project.
	/// </summary>
	public class VisualStudioProperty
	{
		public static bool IsDesignMode()
		{
			return Process.GetCurrentProcess().ProcessName == "devenv";
		}

		public static bool IsRuntimeMode()
		{
			return !IsDesignMode();
		}
	}
}
