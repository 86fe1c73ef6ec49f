/*
 * Runs the queuing sample's batch write and read against the default project. It then runs against
 * projects where AGP1 is missing, or declared but failing, checking the box and the result text
 * each time.
 */
using EasySample_QueuingAccess;
using Xunit;

namespace Samples.Tests
{
	// 001: the queued batch of PC1.LS100, PC1.LS200 and AGP1.USR300.
	public class QueuingAccessTests
	{
		[Fact]
		public void QueuingWriteWritesOneToEachDeviceAndQueuingReadShowsThem()
		{
			// Zeroing first makes each 1 read back afterwards a result of this write.
			Ui.Set16("PC1", "LS100", 0);
			Ui.Set16("PC1", "LS200", 0);
			Ui.Set16("PC1", "LS201", 0);
			Ui.Set16("AGP1", "USR300", 0);
			using (var form = Ui.Show(new QueuingAccess()))
			{
				Assert.Empty(Ui.Boxes(() => Ui.Click(form, "QueuingWriteButton")));
				Assert.Equal("Access all succeeded", Ui.Text(form, "ResultData_Edit"));
				Assert.Empty(Ui.Boxes(() => Ui.Click(form, "QueuingReadButton")));
				Assert.Equal("PC1.LS100   = 1 \r\nPC1.LS200   = 1 \r\nAGP1.USR300 = 1 \r\n", Ui.Text(form, "ResultData_Edit"));
			}
		}

		[Fact]
		public void ARequestOnANodeOutsideTheProjectIsAParameterError()
		{
			// This project has no AGP1 node, so the read is refused as a parameter error and the
			// result text stays empty.
			using (new Project("node PC1 ProServerEX\nmachine PLC1 \"Memory Link\"\n"))
			using (var form = Ui.Show(new QueuingAccess()))
			{
				Assert.Equal(new[] { "AGP1 is parameter error!" }, Ui.Boxes(() => Ui.Click(form, "QueuingReadButton")));
				Assert.Equal("", Ui.Text(form, "ResultData_Edit"));
			}
		}

		[Fact]
		public void ANodeThatDoesNotAnswerFailsItsQueueIndex()
		{
			// AGP1 is declared here, but the write on it fails with an access error.
			using (new Project("node PC1 ProServerEX\nmachine PLC1 \"Memory Link\"\nnode AGP1 AGP\n"))
			using (var form = Ui.Show(new QueuingAccess()))
			{
				Assert.Equal(new[] { "AGP1 is access error!" }, Ui.Boxes(() => Ui.Click(form, "QueuingWriteButton")));
				Assert.Equal("Access error!", Ui.Text(form, "ResultData_Edit"));
			}
		}
	}
}
