/*
 * Drives the group access sample for each of four groups through Write, Read, ZeroWrite and Read.
 * It checks the result text and that no message box appears. It also checks the single message a
 * project with only PC1 and PLC1 gives on Read.
 */
using EasySample_GroupAccess;
using Xunit;

namespace Samples.Tests
{
	// 010: Read, Write and ZeroWrite of the group variables of PC1.
	public class GroupAccessTests
	{
		// The last member of the group's last element: a DWord (written 1, or 2 in the second element of group 4) and the string.
		[Theory]
		[InlineData(0, "SampleGroup1.Sym2_DWord     =  ", "1", "SampleGroup1.Sym4_String    = \"", "TestWrite_")]
		[InlineData(1, "SampleGroup2[1].Sym2_DWord     =  ", "1", "SampleGroup2[1].Sym4_String    = \"", "TestWrite_")]
		[InlineData(2, "SampleGroup3_1.SampleGroup3_2.Sym2_DWord    =  ", "1", "SampleGroup3_1.Sym4_String\t\t\t\t\t= \"", "TestWrite_")]
		[InlineData(3, "SampleGroup4_1[1].SampleGroup4_2[1].Sym2_DWord =  ", "2", "SampleGroup4_1[1].Sym4_String                  = \"", "TestWrite2")]
		public void WriteThenReadShowsTheTestValuesAndZeroWriteClearsThem(int group, string dword, string written, string text, string writtenText)
		{
			using (var form = Ui.Show(new EasySampleGroupAccessForm()))
			{
				// The row's group index picks the group before any button is clicked.
				Ui.Get<System.Windows.Forms.ComboBox>(form, "SampleGroupList").SelectedIndex = group;
				Assert.Empty(Ui.Boxes(() => Ui.Click(form, "WriteSymbolButton")));
				Assert.Empty(Ui.Boxes(() => Ui.Click(form, "ReadSymbolButton")));
				string read = Ui.Text(form, "ResultData");
				// The space after the value keeps a written 1 from matching a longer number such
				// as 10.
				Assert.Contains(dword + written + " ", read);
				Assert.Contains(text + writtenText + "\"", read);
				// After the write no member may read False, and after the zero write none may read
				// True.
				Assert.DoesNotContain("False", read);
				Assert.Empty(Ui.Boxes(() => Ui.Click(form, "ZeroWriteButton")));
				Assert.Empty(Ui.Boxes(() => Ui.Click(form, "ReadSymbolButton")));
				read = Ui.Text(form, "ResultData");
				Assert.Contains(dword + "0 ", read);
				// A zeroed string reads back as spaces inside the quotes.
				Assert.Contains(text + "          \"", read);
				Assert.DoesNotContain("True", read);
			}
		}

		[Fact]
		public void AGroupTheNodeDoesNotDefineShowsTheMessage()
		{
			// The project is opened before the form and disposed after it, so the form sees only
			// this project and the default one is loaded again at the end.
			using (new Project("node PC1 ProServerEX\nmachine PLC1 \"Memory Link\"\n"))
			using (var form = Ui.Show(new EasySampleGroupAccessForm()))
			{
				// Message(5) takes the library's own text for code 5, so the wording is not
				// repeated here.
				Assert.Equal(new[] { Ui.Message(5) }, Ui.Boxes(() => Ui.Click(form, "ReadSymbolButton")));
			}
		}
	}
}
