using System.Diagnostics;
using System.IO;
using Xunit;

namespace Samples.Tests
{
	// 014: the console test started as a program; its passes of two threads with queued reads go on and it
	// prints its count every 1000 passes (an error would stop it at a message box).
	public class ConsoleTests
	{
		[Fact]
		public void TheConsoleTestPrintsItsCountEveryThousandPasses()
		{
			string exe = Path.Combine(Path.GetDirectoryName(new System.Uri(typeof(Test_ConsoleVer1.TestBuff).Assembly.CodeBase).LocalPath), "TestConsoleVer1.exe");
			var start = new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName, "\"" + exe + "\"")
			{
				UseShellExecute = false,
				RedirectStandardOutput = true
			};
			using (Process program = Process.Start(start))
			{
				try
				{
					Assert.Equal("Count =0 ", program.StandardOutput.ReadLine());
					Assert.Equal("Count =1000 ", program.StandardOutput.ReadLine());
				}
				finally
				{
					program.Kill();
				}
			}
		}
	}
}
