/*
 * Runs every test on both the VB and the C# read/write sample forms, created by reflection from
 * Forms. Each test types node, device and data into the form and clicks its buttons. It then
 * checks the message boxes, the answer text and, through Ui's own library calls, the device value.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Samples.Tests
{
	// 002 (the VB port) and 005: one device read and written through the node and device typed in.
	public class ReadWriteTests
	{
		public static readonly object[][] Forms =
		{
			new object[] { typeof(EasySample_VBDotNET.Form1) },
			new object[] { typeof(EasySample_CSharpDotNET.Form1) }
		};

		/// <summary>
		/// The VB form's button is Write16 and the C# form's Write_16; the tests use the same names
		/// for all other buttons.
		/// </summary>
		static string Write16(Form form)
		{
			return form is EasySample_VBDotNET.Form1 ? "Write16" : "Write_16";
		}

		static Form Open(Type type)
		{
			return Ui.Show((Form)Activator.CreateInstance(type));
		}

		/// <summary>
		/// Both forms name their text boxes as a side prefix, Write or Read, followed by Node or
		/// Device.
		/// </summary>
		static void Fill(Form form, string side, string node, string device)
		{
			Ui.Type(form, side + "Node", node);
			Ui.Type(form, side + "Device", device);
		}

		[Theory, MemberData(nameof(Forms))]
		public void WriteDevice16WritesTheNumberAndReadDevice16ShowsIt(Type type)
		{
			short value = (short)new Random().Next(1, 30000);
			using (Form form = Open(type))
			{
				Fill(form, "Write", "PC1", "LS500");
				Ui.Type(form, "WriteData", value.ToString());
				Assert.Equal(new[] { "Write OK!" }, Ui.Boxes(() => Ui.Click(form, Write16(form))));
				Fill(form, "Read", "PC1", "LS500");
				Assert.Equal(new[] { "Read OK!" }, Ui.Boxes(() => Ui.Click(form, "Read_16")));
				Assert.Equal(value.ToString(), Ui.Text(form, "ReadAnswer"));
			}
		}

		[Theory, MemberData(nameof(Forms))]
		public void WriteDeviceVariantWritesTheNumberAndReadDeviceVariantShowsIt(Type type)
		{
			// A negative value checks that the variant write and read keep the sign.
			short value = (short)-new Random().Next(1, 30000);
			using (Form form = Open(type))
			{
				Fill(form, "Write", "PC1", "LS501");
				Ui.Type(form, "WriteData", value.ToString());
				Assert.Equal(new[] { "Write OK!" }, Ui.Boxes(() => Ui.Click(form, "Write_Variant")));
				Fill(form, "Read", "PC1", "LS501");
				Assert.Equal(new[] { "Read OK!" }, Ui.Boxes(() => Ui.Click(form, "Read_Variant")));
				Assert.Equal(value.ToString(), Ui.Text(form, "ReadAnswer"));
			}
		}

		[Theory, MemberData(nameof(Forms))]
		public void ATextThatIsNoShortIsNotWritten(Type type)
		{
			// Presetting 7 makes a refused write visible as an unchanged device.
			Ui.Set16("PC1", "LS502", 7);
			using (Form form = Open(type))
			{
				Fill(form, "Write", "PC1", "LS502");
				// 40000 is above short.MaxValue (32767), so it is no 16-bit value.
				Ui.Type(form, "WriteData", "40000");
				Assert.Equal(new[] { "Not 16Bit Value!" }, Ui.Boxes(() => Ui.Click(form, Write16(form))));
				Assert.Equal(7, Ui.Read16("PC1", "LS502"));
			}
		}

		[Theory, MemberData(nameof(Forms))]
		public void AnEmptyNodeOrAnUnknownNodeIsRefusedWithItsMessage(Type type)
		{
			using (Form form = Open(type))
			{
				Fill(form, "Read", "", "LS100");
				// The empty-node text ends with a space, as the form shows it.
				Assert.Equal(new[] { "Node Name is not input " }, Ui.Boxes(() => Ui.Click(form, "Read_16")));
				Fill(form, "Read", "PC9", "LS100");
				// An unknown node gives the library's text for code 1, and ReadAnswer stays empty.
				Assert.Equal(new[] { Ui.Message(1) }, Ui.Boxes(() => Ui.Click(form, "Read_Variant")));
				Assert.Equal("", Ui.Text(form, "ReadAnswer"));
			}
		}

		[Theory, MemberData(nameof(Forms))]
		public void LoadLoadsTheNetworkProjectTyped(Type type)
		{
			// With load false the project is only written; the form's Load button loads it, and
			// reading PC7, a node of this project, shows that it did.
			using (var project = new Project("node PC7 GP\nmachine PLC1 \"Memory Link\"\n", false))
			using (Form form = Open(type))
			{
				Ui.Type(form, "NetWorkProject", project.Path);
				Assert.Equal(new[] { "Load OK!" }, Ui.Boxes(() => Ui.Click(form, "LoadBtn")));
				Fill(form, "Read", "PC7", "LS100");
				Assert.Equal(new[] { "Read OK!" }, Ui.Boxes(() => Ui.Click(form, "Read_16")));
			}
		}

		[Theory, MemberData(nameof(Forms))]
		public void AutoIncrementCountsTheDeviceUpUntilStop(Type type)
		{
			Ui.Set16("PC1", "LS503", 5);
			using (Form form = Open(type))
			{
				Fill(form, "Read", "PC1", "LS503");
				Fill(form, "Write", "PC1", "LS503");
				Ui.Click(form, "AutoBtn");
				// From 5, WriteData reaches 7 after two increments; Pump allows up to 5 seconds.
				Assert.True(Ui.Pump(() => Ui.Text(form, "WriteData") == "7", 5000));
				Ui.Click(form, "StopBtn");
				short stopped = Ui.Read16("PC1", "LS503");
				// Pumping messages for 1.2 seconds with nothing to wait for gives a still-running
				// job time to tick; neither the device nor WriteData may move.
				Ui.Pump(() => false, 1200);
				Assert.Equal(stopped, Ui.Read16("PC1", "LS503"));
				Assert.Equal(stopped.ToString(), Ui.Text(form, "WriteData"));
			}
		}

		[Fact]
		public void ExitEndsTheProgram()
		{
			// Only the C# form is tried; one DoEvents pass after the click must leave it hidden.
			Form form = Open(typeof(EasySample_CSharpDotNET.Form1));
			Ui.Click(form, "ExitBtn");
			Application.DoEvents();
			Assert.False(form.Visible);
		}
	}
}
