/*
 * Drives the main form of the configuration tool through its commands and checks the tree, the
 * item ID view, the lists, the window title and the files written. Each fact builds a little state
 * with the ToolTest helpers and registers answers for the message boxes, file choosers and dialogs
 * the command will open. It then clicks the menu item by name and asserts on the result. Answers
 * are registered before the click, in the order the dialogs come up.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using DalmeVik.Config.Items;
using DalmeVik.Config.OpcConfiguration;
using DalmeVik.Config.Tool;
using Xunit;

namespace DalmeVikConfigTool.Tests
{
    /// <summary>
    /// One test for each job of the configuration tool, from its menus, tool bar, context menus and dialogs.
    /// </summary>
    public class JobTests : ToolTest
    {
        /// <summary>
        /// Adding a tag group leaves unsaved changes, so New has to ask about saving. Answering No
        /// discards the group, which is why AGP1 then holds only its Global node again.
        /// </summary>
        [Fact]
        public void NewAsksToSaveTheChangedConfigurationAndShowsTheProjectAgain()
        {
            Select(AGP1);
            Click("miAddTagGroup");
            string question = null;
            // The callback captures the question so its exact wording can be checked after the
            // click.
            AnswerMessage(DialogResult.No, text => question = text);

            Click("miNew");

            Assert.Equal("The tag configuration has been changed. Save it?", question);
            Assert.Equal(new[] { "Global" }, Node(AGP1).Nodes.Cast<TreeNode>().Select(n => n.Name));
            Assert.False(Config.Changed);
            Assert.Equal("DalmeVik Configuration Tool - Untitled", Form.Text);
        }

        /// <summary>
        /// A configuration that was never saved has no file name, so Save takes the file from the
        /// answered chooser. Afterwards the title shows only the file name, not its folder.
        /// </summary>
        [Fact]
        public void SaveAsksForTheFileOfANewConfigurationAndWritesIt()
        {
            Select(AGP1);
            Click("miAddTagGroup");
            AnswerFile(TempFile("plant.xml"));

            Click("miSave");

            // The added group is written under its default name NewTagGroup 1 and enabled.
            Assert.Contains("<TagGroup Name=\"NewTagGroup 1\" Enable=\"true\"", File.ReadAllText(TempFile("plant.xml")));
            Assert.False(Config.Changed);
            Assert.Equal("DalmeVik Configuration Tool - plant.xml", Form.Text);
        }

        /// <summary>
        /// The first Save gives the configuration plant.xml as its file. Save As must still ask,
        /// and the title then follows the new file copy.xml.
        /// </summary>
        [Fact]
        public void SaveAsAsksForAnotherFileEvenWhenTheConfigurationHasOne()
        {
            AnswerFile(TempFile("plant.xml"));
            Click("miSave");
            AnswerFile(TempFile("copy.xml"));

            Click("miSaveAs");

            Assert.True(File.Exists(TempFile("copy.xml")));
            Assert.Equal("DalmeVik Configuration Tool - copy.xml", Form.Text);
        }

        [Fact]
        public void OpenShowsTheSavedConfiguration()
        {
            // Config.Save writes the file without the menu, and New clears the tree, so whatever
            // Open shows has to come from the file.
            AddTag(AGP1, DataType.Float, "Level", "LS100");
            Config.Save(TempFile("plant.xml"));
            Click("miNew");
            AnswerFile(TempFile("plant.xml"));

            Click("miOpen");

            // The item ID joins machine, PLC1 and tag name with dots. Finding it in the item ID
            // view shows that Open rebuilds that view too.
            Assert.Equal("AGP1.PLC1.Level", Node(Under(AGP1, "Level")).Tag.GetItemID());
            Assert.NotNull(IDView.Find("AGP1.PLC1.Level"));
            Assert.Equal("DalmeVik Configuration Tool - plant.xml", Form.Text);
        }

        /// <summary>
        /// Cancel aborts the exit and leaves the form visible. The second Exit, answered No, closes
        /// without saving and disposes the form.
        /// </summary>
        [Fact]
        public void ExitAsksToSaveAndKeepsTheWindowOpenOnCancel()
        {
            Select(AGP1);
            Click("miAddTagGroup");
            AnswerMessage(DialogResult.Cancel);
            Click("miExit");
            Assert.True(Form.Visible);

            AnswerMessage(DialogResult.No);
            Click("miExit");

            Assert.True(Form.IsDisposed);
        }

        [Fact]
        public void DeleteRemovesTheSelectedTagAfterConfirmation()
        {
            AddTag(AGP1, DataType.Float, "Level", "LS100");
            Select(Under(AGP1, "Level"));
            // OK answers the delete confirmation.
            AnswerMessage(DialogResult.OK);

            Click("miDelete");

            // The tag leaves the tree, the machine's item list (where only Global remains) and the
            // item ID view.
            Assert.Null(Node(AGP1).Nodes["Level"]);
            Assert.Equal(new[] { "Global" }, Node(AGP1).Tag.Items.Select(i => i.Name));
            Assert.Null(IDView.Find("AGP1.PLC1.Level"));
        }

        [Fact]
        public void RenameGivesTheTagGroupTheNameTypedInTheTree()
        {
            Select(AGP1);
            Click("miAddTagGroup");
            StationExplorerNode group = Node(Under(AGP1, "NewTagGroup 1"));

            // Invokes the tree's AfterLabelEdit handler with the label Tanks, as the tree does
            // when an in-place edit ends.
            Call(Explorer, "tvStationExplorer_AfterLabelEdit", null, new NodeLabelEditEventArgs(group, "Tanks"));

            Assert.Equal("Tanks", group.Tag.Name);
            // The same node object is now found under the new name, and the item ID view entry
            // takes the new path AGP1.PLC1.Tanks.
            Assert.Same(group, Node(Under(AGP1, "Tanks")));
            Assert.Equal("Tanks", IDView.Find("AGP1.PLC1.Tanks").Text);
        }

        [Fact]
        public void AddTagGroupAddsANewGroupUnderTheMachine()
        {
            Select(AGP1);

            Click("miAddTagGroup");

            TagGroup group = (TagGroup)Node(Under(AGP1, "NewTagGroup 1")).Tag;
            // The group's ParentItem is the machine item itself, and adding it marks the
            // configuration as changed.
            Assert.Same(Node(AGP1).Tag, group.ParentItem);
            Assert.NotNull(IDView.Find("AGP1.PLC1.NewTagGroup 1"));
            Assert.True(Config.Changed);
        }

        [Fact]
        public void TagFindListsTheTagsMatchingThePatternBelowTheSelectedItem()
        {
            // Pattern *E* selects Level and Speed but not Flow, so matching ignores case: the
            // upper-case E matches the lower-case e in both names.
            ImportSymbols(Local, "Flow", "Level", "Speed");
            Select(Local);
            Answer<TagSearchDialog>(dialog =>
            {
                Get<ComboBox>(dialog, "cmbTag").Text = "*E*";
                Get<Button>(dialog, "btnOK").PerformClick();
            });

            Click("miFind");

            // Results show full paths starting at ProServerEX. The search switches tcLists to its
            // second tab and saves the pattern beside the program in TagSearchList.xml.
            TagSearchResult result = Get<TagSearchResult>(Form, "tagSearchResult");
            Assert.Equal(new[] { "ProServerEX.PC1.PLC1.Local.Level", "ProServerEX.PC1.PLC1.Local.Speed" },
                Column(Get<FlexGridEX>(result, "grdList"), 0));
            Assert.Equal("Search Result: *E*", Get<Label>(result, "lblTitle").Text);
            Assert.Equal(1, Get<TabControl>(Form, "tcLists").SelectedIndex);
            Assert.Contains("<string>*E*</string>", File.ReadAllText(ProgramFile("TagSearchList.xml")));
        }

        [Fact]
        public void ImportAddsTheChosenSymbolsAndListsThoseThatCannotBeImported()
        {
            Select(PC1);
            // Three answers, in the order they appear: the source dialog picking Local, the
            // message box, then the error dialog, whose column 1 is read before it closes.
            Answer<NPXImportDialog>(dialog =>
            {
                Get<ListView>(dialog, "lvSourceItems").Items.Cast<ListViewItem>().Single(i => i.Text == "Local").Selected = true;
                Get<Button>(dialog, "btnOK").PerformClick();
            });
            string message = null;
            AnswerMessage(DialogResult.OK, text => message = text);
            string[] errors = null;
            Answer<NPXImportErrorDialog>(dialog =>
            {
                errors = Column(Get<FlexGridEX>(dialog, "grdImportError"), 1);
                Get<Button>(dialog, "btnClose").PerformClick();
            });

            Click("miNPXSymbolImport");

            // Current under Motor and Level were imported under Local, while Local.Pumps is the
            // only entry in the error list.
            Assert.NotNull(Node(Under(Local, "Motor", "Current")));
            Assert.NotNull(IDView.Find("PC1.PLC1.Local.Level"));
            Assert.Equal("Some items could not be imported. The list shows why.", message);
            Assert.Equal(new[] { "Local.Pumps" }, errors);
        }

        [Fact]
        public void EnableInTheContextMenuTakesAnItemOutOfTheItemIDViewAndBack()
        {
            ImportSymbols(Local, "Level");
            StationExplorerNode level = Select(Under(Local, "Level"));
            // One context-menu item both shows the state, as its check mark after a right click,
            // and toggles it.
            ToolStripMenuItem enable = Get<ToolStripMenuItem>(Explorer, "miEnable");

            RightClick(level);
            Assert.True(enable.Checked);
            enable.PerformClick();
            // Disabling removes the item from the item ID view, and enabling it again puts it back
            // under the same ID.
            Assert.False(level.Tag.Enable);
            Assert.Null(IDView.Find("PC1.PLC1.Local.Level"));

            RightClick(level);
            enable.PerformClick();
            Assert.True(level.Tag.Enable);
            Assert.NotNull(IDView.Find("PC1.PLC1.Local.Level"));
        }

        [Fact]
        public void ViewCommandsShowTheirTabsAndTheTreesFollowEachOthersSelection()
        {
            ImportSymbols(Local, "Level");
            ItemManager level = Select(Under(Local, "Level")).Tag;
            TabControl trees = Get<TabControl>(Form, "tcTrees");
            TabControl lists = Get<TabControl>(Form, "tcLists");

            // Switching to the item ID view selects tab 1 of tcTrees and selects there the item
            // chosen in the explorer.
            Click("miItemIDView");
            Assert.Equal(1, trees.SelectedIndex);
            Assert.Same(level, IDView.SelectedNode.Tag);

            // Moving the explorer to Local first shows that switching back reselects Level from
            // the item ID view's selection, not from the explorer's own.
            Explorer.SelectedNode = Node(Local);
            Click("miStationExplorer");
            Assert.Equal(0, trees.SelectedIndex);
            Assert.Same(level, Explorer.SelectedNode.Tag);

            // The lower tab control holds the error list at index 0 and the search result at index
            // 1.
            Click("miSearchResult");
            Assert.Equal(1, lists.SelectedIndex);
            Click("miErrorList");
            Assert.Equal(0, lists.SelectedIndex);
        }

        [Fact]
        public void ARowOfTheErrorListOrTheSearchResultLeadsToItsItem()
        {
            ImportSymbols(Local, "Level", "Speed");
            // With address 1LS this tag ends up in the error list after saving and reopening; the
            // message box shown during Open is acknowledged with OK.
            AddTag(AGP1, DataType.Float, "Broken", "1LS");
            Config.Save(TempFile("plant.xml"));
            AnswerFile(TempFile("plant.xml"));
            AnswerMessage(DialogResult.OK);
            Click("miOpen");
            ItemManager broken = Node(Under(AGP1, "Broken")).Tag;
            // Selecting PC1 first means each double click has to move the explorer selection to
            // pass.
            Select(PC1);
            ErrorList errors = Get<ErrorList>(Form, "errorList");
            TagSearchResult result = Get<TagSearchResult>(Form, "tagSearchResult");
            // Of Level and Speed only Speed matches S*, so row 1 of the result grid holds it.
            result.ShowItemList("S*", Node(Local).FindTag("S*"));

            Get<FlexGridEX>(errors, "grdList").Row = RowOf(Get<FlexGridEX>(errors, "grdList"), broken);
            // OnDoubleClick is a protected Control method, so the helper calls it by name on the
            // list control.
            Call(errors, "OnDoubleClick", EventArgs.Empty);
            Assert.Same(broken, Explorer.SelectedNode.Tag);

            Get<FlexGridEX>(result, "grdList").Row = 1;
            Call(result, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal("Speed", Explorer.SelectedNode.Tag.Name);
        }

        [Fact]
        public void ShutdownEndsTheRunningOpcServerAfterConfirmation()
        {
            // With no server running, the command only reports that.
            string text = null;
            AnswerMessage(DialogResult.OK, t => text = t);
            Click("miShutdown");
            Assert.Equal("The OPC server is not running.", text);

            // Copies /bin/sleep to a temporary file named DalmeVik and runs it for 60 seconds, so
            // a process of that name is running when Shutdown is clicked. Answering Yes must then
            // end it.
            string server = TempFile("DalmeVik");
            Process.Start("cp", "/bin/sleep " + server).WaitForExit();
            using (Process process = Process.Start(server, "60"))
            {
                AnswerMessage(DialogResult.Yes, t => text = t);

                Click("miShutdown");

                Assert.Equal("Shut down the OPC server? Its clients lose their connection.", text);
                // WaitForExit returns false if the process is still alive after 5000 ms.
                Assert.True(process.WaitForExit(5000));
            }
        }

        [Fact]
        public void OpcServerSettingsAreSavedBesideTheProgram()
        {
            // Values entered in the dialog end up in OpcConfig.CurrentConfig and in
            // OpcConfiguration.xml beside the program.
            Answer<OpcConfigDialog>(dialog =>
            {
                Get<TextBox>(dialog, "txtConfigFile").Text = TempFile("plant.xml");
                Get<CheckBox>(dialog, "chkSimulation").Checked = true;
                Get<NumericUpDown>(dialog, "udSimInterval").Value = 500;
                Get<Button>(dialog, "btnOK").PerformClick();
            });

            Click("miOpcServerSettings");

            OpcConfig settings = OpcConfig.CurrentConfig;
            Assert.Equal(TempFile("plant.xml"), settings.TagConfiguration.FileName);
            Assert.True(settings.Simulation.Enabled);
            Assert.Equal(500, settings.Simulation.Interval);
            Assert.Contains("<TagConfiguration File=\"" + TempFile("plant.xml") + "\" />", File.ReadAllText(ProgramFile("OpcConfiguration.xml")));
        }

        [Fact]
        public void ScanCycleSetupChangesAnEntryAndTheTagsAndDefaultsThatUseIt()
        {
            ImportSymbols(Local, "Level");
            string[] entries = null;
            Answer<ScanCycleSetupDialog>(dialog =>
            {
                // Index 4 holds 1 s. Modify opens a second dialog, after which the setup dialog is
                // answered again to read its entries and confirm.
                Get<ListBox>(dialog, "lstScanCycles").SelectedIndex = 4;
                Get<Button>(dialog, "btnModify").PerformClick();
            });
            Answer<ScanCycleModifyDialog>(dialog =>
            {
                Get<NumericUpDown>(dialog, "udScanCycle").Value = 1.5m;
                Get<Button>(dialog, "btnOK").PerformClick();
            });
            Answer<ScanCycleSetupDialog>(dialog =>
            {
                entries = Get<ListBox>(dialog, "lstScanCycles").Items.Cast<string>().ToArray();
                Get<Button>(dialog, "btnOK").PerformClick();
            });

            Click("miScanCycleListSetup");

            // The entry shows old and new value. The list keeps tenths of a second: 1 s was 10 and
            // becomes 15, and the Level tag and the Float default follow to 15.
            Assert.Equal("1 s --> 1.5 s", entries[4]);
            Assert.Equal(new ushort[] { 0, 1, 2, 5, 15, 20, 30, 50, 100, 300 }, OpcConfig.CurrentConfig.ScanCycles);
            Assert.Equal(15, Convert.ToInt32(((Tag)Node(Under(Local, "Level")).Tag).TagParameter.GetValue("ScanCycle")));
            Assert.Equal(15, Convert.ToInt32(DefaultParameter.GetDefaultParameter(DataType.Float).GetValue("ScanCycle")));
            Assert.Contains("<ScanCycle>15</ScanCycle>", File.ReadAllText(ProgramFile("OpcConfiguration.xml")));
        }

        [Fact]
        public void OptionChangesTheDefaultParametersOfADataTypeAndSavesThem()
        {
            Answer<OptionDialog>(dialog =>
            {
                // The edited OpenLabel row belongs to the Bit defaults, which are read back both
                // from memory and from UserDefaultValue.xml.
                FlexGridEX grid = Get<FlexGridEX>(Get<DetailsParamGrid>(dialog, "grdParams"), "grdDetailParam");
                Edit(grid, RowOf(grid, "OpenLabel"), "RUN");
                Get<Button>(dialog, "btnOK").PerformClick();
            });

            Click("miOption");

            Assert.Equal("RUN", DefaultParameter.GetDefaultParameter(DataType.Bit).GetValue("OpenLabel"));
            Assert.Contains("OpenLabel=\"RUN\"", File.ReadAllText(ProgramFile("UserDefaultValue.xml")));
        }

        [Fact]
        public void ReferenceManualThatIsNotInstalledIsReported()
        {
            string text = null;
            AnswerMessage(DialogResult.OK, t => text = t);

            Click("miReferenceManual");

            // The reported path is Manual/Missing.html under the startup folder.
            Assert.Equal("The file " + Path.Combine(Application.StartupPath, "Manual/Missing.html") + " could not be opened.", text);
        }

        [Fact]
        public void AboutShowsTheVersionDialogOfTheInstallation()
        {
            // No assertion: the fact passes when the click returns without an exception.
            Click("miAbout");
        }

        [Fact]
        public void WindowLayoutIsKeptForTheNextStart()
        {
            Form.Bounds = new System.Drawing.Rectangle(30, 40, 900, 700);
            Get<Splitter>(Form, "splitterV").SplitPosition = 300;
            Get<Splitter>(Form, "splitterH").SplitPosition = 150;
            // Closing the form stores its bounds and both splitter positions, and a new MainForm
            // must come up with the same values.
            Form.Close();

            using (MainForm next = new MainForm())
            {
                Assert.Equal(new System.Drawing.Rectangle(30, 40, 900, 700), next.Bounds);
                Assert.Equal(300, Get<Splitter>(next, "splitterV").SplitPosition);
                Assert.Equal(150, Get<Splitter>(next, "splitterH").SplitPosition);
            }
        }

        [Fact]
        public void AddTagAddsADeviceTagToAMachineAndASymbolGroupToASheet()
        {
            string next = null;
            Select(AGP1);
            Answer<TagEditDialog>(dialog =>
            {
                Get<TextBox>(dialog, "txtTag").Text = "Pressure";
                TypeSymbol(dialog, "LS100");
                Get<Button>(dialog, "btnAddOK").PerformClick();
                next = Get<TextBox>(dialog, "txtTag").Text;
                Get<Button>(dialog, "btnClose").PerformClick();
            });
            Click("miAddTag");
            Select(Local);
            Answer<TagEditDialog>(dialog =>
            {
                TypeSymbol(dialog, "Local.Motor");
                Get<Button>(dialog, "btnAddOK").PerformClick();
                Get<Button>(dialog, "btnClose").PerformClick();
            });

            Click("miAddTag");

            Tag pressure = (Tag)Node(Under(AGP1, "Pressure")).Tag;
            // Address LS100 gives the new tag the SignedWord type, and the name box then proposes
            // NewTag 1.
            Assert.Equal("LS100", pressure.DeviceAddress);
            Assert.Equal(DataType.SignedWord, pressure.DataType);
            Assert.Equal("NewTag 1", next);
            Assert.NotNull(IDView.Find("AGP1.PLC1.Pressure"));
            // The symbol group Motor brings its description and its children Current, On and
            // Speed, each with its own item ID.
            Assert.Equal("Motor block", Node(Under(Local, "Motor")).Tag.Description);
            Assert.Equal(new[] { "Current", "On", "Speed" }, Node(Under(Local, "Motor")).Nodes.Cast<TreeNode>().Select(n => n.Name));
            Assert.NotNull(IDView.Find("PC1.PLC1.Local.Motor.Current"));
        }

        [Fact]
        public void ModifyChangesTheTagWithItsDetailedParameters()
        {
            AddTag(AGP1, DataType.SignedWord, "Pressure", "LS100");
            Select(Under(AGP1, "Pressure"));
            Answer<TagEditDialog>(dialog =>
            {
                Get<TextBox>(dialog, "txtDescription").Text = "Inlet";
                // Detail opens the parameter grid inside the tag dialog. HighEU is edited there
                // before Add/OK applies both changes.
                Get<Button>(dialog, "btnDetail").PerformClick();
                FlexGridEX grid = Get<FlexGridEX>(Get<DetailsParamGrid>(dialog, "grdDetailParam"), "grdDetailParam");
                Edit(grid, RowOf(grid, "HighEU"), "250");
                Get<Button>(dialog, "btnAddOK").PerformClick();
            });

            Click("miModify");

            Tag pressure = (Tag)Node(Under(AGP1, "Pressure")).Tag;
            Assert.Equal("Inlet", pressure.Description);
            Assert.Equal(250.0, Convert.ToDouble(pressure.TagParameter.GetValue("HighEU")));
            // The machine still holds the same Tag object, so Modify changes the tag in place.
            Assert.Same(pressure, Node(AGP1).Tag.Items.Single(i => i.Name == "Pressure"));
            // Column 4 of the tag parameter view shows the new description right after the modify.
            Assert.Equal("Inlet", Get<FlexGridEX>(Get<TagParameterView>(Form, "tagParameterView"), "grdTagParams")[1, 4]);
        }
    }
}
