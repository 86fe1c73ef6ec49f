/*
 * Runs each device cache sample form on PC1.LS600. Start opens a modal monitor whose three value
 * columns must go from 0 to a newly written value. Once the form is disposed, the cache's update
 * counter must no longer be readable.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ProEasyDotNet;
using Xunit;

namespace Samples.Tests
{
	// 006 (the VB port) and 012: the monitor dialog of the device cache.
	public class DeviceCacheTests
	{
		public static readonly object[][] Forms =
		{
			new object[] { typeof(DevcieCacheSample.Form1) },
			new object[] { typeof(DeviceCacheSample.DeviceCacheSample) }
		};

		[Theory, MemberData(nameof(Forms))]
		public void TheMonitorFollowsAWriteInAllThreeColumnsAndClosingDestroysTheCache(Type type)
		{
			// Next(1, 30000) gives 1 to 29999 and never 0, so the columns can only match this
			// value after the write.
			short value = (short)new Random().Next(1, 30000);
			Ui.Set16("PC1", "LS600", 0);
			string[] columns = { "txtConstantCycleValue1", "txtCounterUpdateValue1", "txtReceiveNotifyValue1" };
			bool opened = false, followed = false;
			using (var form = Ui.Show((Form)Activator.CreateInstance(type)))
			{
				Ui.Type(form, "txtDevice1", "LS600");
				Ui.WithModal(() => Ui.Click(form, "btnStart"), monitor =>
				{
					// Until every column has shown 0 once, each tick only checks and keeps the
					// monitor open.
					if (!opened)
					{
						opened = columns.All(column => Ui.Text(monitor, column) == "0");
						return false;
					}
					// Writes only once, on the first tick after the monitor showed 0; later ticks
					// just wait for all three columns.
					if (Ui.Read16("PC1", "LS600") == 0)
						Ui.Set16("PC1", "LS600", value);
					return followed = columns.All(column => Ui.Text(monitor, column) == value.ToString());
				});
			}
			Assert.True(followed);
			int counter = 0;
			// Ui's helpers treat 0 as success, so a nonzero result here means Cache1 no longer
			// answers after the form is gone.
			Assert.NotEqual(0, ProEasy.PS_GetUpdateCounter("Cache1", ref counter));
		}
	}
}
