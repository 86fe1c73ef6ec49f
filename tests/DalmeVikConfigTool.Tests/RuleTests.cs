/*
 * Checks the rules behind the tool's commands by driving the main form and its dialogs, often as a
 * table of cases run in a loop. EnabledCommands reduces the enabled state of seven menu items to a
 * short string, so one assert compares a whole menu state. Other facts feed refused names,
 * addresses, parameter values and scan cycles, and check both the message shown and that nothing
 * changed. One fact edits the project file and restores it in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalmeVik.Config.Items;
using DalmeVik.Config.OpcConfiguration;
using DalmeVik.Config.ProEasy;
using DalmeVik.Config.Tool;
using Xunit;

namespace DalmeVikConfigTool.Tests
{
    /// <summary>
    /// The rules the tool's jobs rest on: which commands each item offers, the names and values it refuses, and
    /// what it does with files of another project and with errors.
    /// </summary>
    public class RuleTests : ToolTest
    {
        /// <summary>
        /// Order matters: EnabledCommands emits the codes in this order, which is how the two Add
        /// codes are told apart.
        /// </summary>
        private static readonly string[] Commands =
            { "miDelete", "miRename", "miModify", "miAddTagGroup", "miAddTag", "miFind", "miNPXSymbolImport" };

        private string EnabledCommands()
        {
            // Substring(2, 3) drops the mi prefix and keeps three letters: miDelete gives Del,
            // miNPXSymbolImport gives NPX, and both miAddTagGroup and miAddTag give Add. With only
            // Delete and Find enabled, the result is "Del Fin " with a trailing space.
            return string.Concat(Commands.Select(c => Menu(c).Enabled ? c.Substring(2, 3) + " " : ""));
        }

        [Fact]
        public void MenusOfferWhatTheSelectedItemAllows()
        {
            ImportSymbols(Local, "Level", "Motor");
            AddTag(AGP1, DataType.Float, "Flow", "LS10");
            Select(AGP1);
            Click("miAddTagGroup");
            // Ends a label edit on the new group with a null Label, as WinForms reports an edit
            // left without a new name.
            Call(Explorer, "tvStationExplorer_AfterLabelEdit", null, new NodeLabelEditEventArgs(Node(Under(AGP1, "NewTagGroup 1"))));

            // PC1 reads Add Add Fin NPX: tag group, tag, find and import. A tag group can be
            // renamed but a symbol tag under Local cannot; Motor allows delete and find, its child
            // Current only modify.
            var cases = new[]
            {
                new { Path = new string[0], Enabled = "Fin " },
                new { Path = new[] { "ProServerEX" }, Enabled = "Fin NPX " },
                new { Path = PC1, Enabled = "Add Add Fin NPX " },
                new { Path = Local, Enabled = "Add Fin NPX " },
                new { Path = Under(AGP1, "NewTagGroup 1"), Enabled = "Del Ren Add Add Fin " },
                new { Path = Under(AGP1, "Flow"), Enabled = "Del Ren Mod " },
                new { Path = Under(Local, "Level"), Enabled = "Del Mod " },
                new { Path = Under(Local, "Motor"), Enabled = "Del Fin " },
                new { Path = Under(Local, "Motor", "Current"), Enabled = "Mod " },
            };
            foreach (var c in cases)
            {
                Select(c.Path);
                Assert.Equal(c.Enabled, EnabledCommands());
            }

            // In the tag list: no rename, and no modify of several tags at once.
            AddTag(AGP1, DataType.Float, "Level", "LS20");
            Select(AGP1);
            TagParameterView view = Get<TagParameterView>(Form, "tagParameterView");
            FlexGridEX grid = Get<FlexGridEX>(view, "grdTagParams");
            // Focusing the tag list makes the menu follow that grid's selection instead of the
            // tree's.
            Form.ActiveControl = view;
            grid.Row = 1;
            Assert.Equal("Del Mod Add ", EnabledCommands());
            // Shift+Down extends the selection to two rows, which removes Mod.
            Press(grid, Keys.Down | Keys.Shift);
            Assert.Equal("Del Add ", EnabledCommands());
        }

        [Fact]
        public void RenameRefusesABadNameWithItsMessageAndKeepsTheOldOne()
        {
            Select(AGP1);
            Click("miAddTagGroup");
            StationExplorerNode group = Node(Under(AGP1, "NewTagGroup 1"));
            // Each refused name has its own message: a dot, an empty name outside the 1 to 32
            // length, and the sibling name Global.
            var cases = new[]
            {
                new { Name = "Tank.A", Message = "Tag Name: These characters are not allowed: . * ? \" < > | \\ / : ; &" },
                new { Name = "", Message = "Tag Name: The length must be from 1 to 32 characters." },
                new { Name = "Global", Message = "The name Global is already used." },
            };
            foreach (var c in cases)
            {
                string message = null;
                AnswerMessage(DialogResult.OK, text => message = text);

                Call(Explorer, "tvStationExplorer_AfterLabelEdit", null, new NodeLabelEditEventArgs(group, c.Name));

                Assert.Equal(c.Message, message);
                // The group keeps NewTagGroup 1 after every refusal.
                Assert.Equal("NewTagGroup 1", group.Tag.Name);
            }
        }

        [Fact]
        public void OpcServerSettingsWithAStoredIntervalOutOfRangeKeepTheirOtherFields()
        {
            OpcConfig settings = OpcConfig.CurrentConfig;
            settings.TagConfiguration.FileName = TempFile("plant.xml");
            // After OK the stored 50 comes back as 100, while the file name and the log flag set
            // here survive.
            settings.Simulation.Interval = 50;
            settings.OutputLogDisable = true;
            Answer<OpcConfigDialog>(dialog => Get<Button>(dialog, "btnOK").PerformClick());

            Click("miOpcServerSettings");

            Assert.Equal(TempFile("plant.xml"), settings.TagConfiguration.FileName);
            Assert.Equal(100, settings.Simulation.Interval);
            Assert.True(settings.OutputLogDisable);
        }

        [Fact]
        public void TagDialogRefusesABadNameAnUnknownAddressAndAClashWithItsMessage()
        {
            AddTag(AGP1, DataType.SignedWord, "Pressure", "LS100");
            Select(AGP1);
            string[] messages = new string[3];
            bool addEnabled = true;
            // Four dialog steps and three message answers, in the order they occur: a bad name, an
            // address that is not valid, a clashing name, then Close.
            Answer<TagEditDialog>(dialog =>
            {
                Get<TextBox>(dialog, "txtTag").Text = "Bad.Name";
                TypeSymbol(dialog, "LS200");
                Get<Button>(dialog, "btnAddOK").PerformClick();
            });
            AnswerMessage(DialogResult.OK, text => messages[0] = text);
            Answer<TagEditDialog>(dialog =>
            {
                Get<TextBox>(dialog, "txtTag").Text = "Temperature";
                TypeSymbol(dialog, "200LS");
                // The Add button is read while 200LS stands in the box, and it is disabled.
                addEnabled = Get<Button>(dialog, "btnAddOK").Enabled;
            });
            AnswerMessage(DialogResult.OK, text => messages[1] = text);
            Answer<TagEditDialog>(dialog =>
            {
                Get<TextBox>(dialog, "txtTag").Text = "Pressure";
                TypeSymbol(dialog, "LS200");
                Get<Button>(dialog, "btnAddOK").PerformClick();
            });
            AnswerMessage(DialogResult.OK, text => messages[2] = text);
            Answer<TagEditDialog>(dialog => Get<Button>(dialog, "btnClose").PerformClick());

            Click("miAddTag");

            Assert.Equal("Tag Name: These characters are not allowed: . * ? \" < > | \\ / : ; &", messages[0]);
            Assert.Equal("200LS is neither a symbol nor a valid device address.", messages[1]);
            Assert.False(addEnabled);
            Assert.Equal("The name Pressure is already used.", messages[2]);
            // None of the refused entries was added, and the existing Pressure keeps LS100.
            Assert.Equal(new[] { "Global", "Pressure" }, Node(AGP1).Tag.Items.Select(i => i.Name));
            Assert.Equal("LS100", ((Tag)Node(Under(AGP1, "Pressure")).Tag).DeviceAddress);
        }

        [Fact]
        public void SearchResultRowLeadsToTheTagAlsoAfterTheTagIsModified()
        {
            AddTag(AGP1, DataType.SignedWord, "Pressure", "LS100");
            TagSearchResult result = Get<TagSearchResult>(Form, "tagSearchResult");
            // The result is built before the tag is modified, so its row must still lead to the
            // modified tag. Select(AGP1) moves the selection away first.
            result.ShowItemList("P*", Node(AGP1).FindTag("P*"));
            Select(Under(AGP1, "Pressure"));
            Answer<TagEditDialog>(dialog =>
            {
                Get<TextBox>(dialog, "txtDescription").Text = "Inlet";
                Get<Button>(dialog, "btnAddOK").PerformClick();
            });
            Click("miModify");
            Select(AGP1);

            Get<FlexGridEX>(result, "grdList").Row = 1;
            Call(result, "OnDoubleClick", EventArgs.Empty);

            Assert.Equal("Inlet", Explorer.SelectedNode.Tag.Description);
        }

        [Fact]
        public void DetailedParameterOutOfItsRuleIsRefusedWithItsMessage()
        {
            string message = null;
            string shown = null;
            Answer<OptionDialog>(dialog =>
            {
                TreeView types = Get<TreeView>(dialog, "tvOptionItems");
                // Picks the 16 Bit Signed data type under the first root node of the option tree.
                types.SelectedNode = types.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "16 Bit Signed");
                FlexGridEX grid = Get<FlexGridEX>(Get<DetailsParamGrid>(dialog, "grdParams"), "grdDetailParam");
                Edit(grid, RowOf(grid, "DecimalPoint"), "9");
                // Read right after the edit: 9 is refused and the cell shows 0 again. Cancel then
                // leaves the SignedWord default at 0.
                shown = Convert.ToString(grid[RowOf(grid, "DecimalPoint"), 1]);
                Get<Button>(dialog, "btnCancel").PerformClick();
            });
            AnswerMessage(DialogResult.OK, text => message = text);

            Click("miOption");

            Assert.Equal("Decimal Places: The value must be from 0 to 6.", message);
            Assert.Equal("0", shown);
            Assert.Equal(0, Convert.ToInt32(DefaultParameter.GetDefaultParameter(DataType.SignedWord).GetValue("DecimalPoint")));
        }

        [Fact]
        public void OpenRefusesAnotherProjectsFileAndAsksAboutAnotherBuildWhileShowingProgress()
        {
            AddTag(AGP1, DataType.Float, "Level", "LS100");
            Config.Save(TempFile("plant.xml"));
            string xml = File.ReadAllText(TempFile("plant.xml"));
            // other.xml names another project file; build2.xml names another build number of the
            // same project.
            File.WriteAllText(TempFile("other.xml"), xml.Replace("DalmeVik.npx\"", "Other.npx\""));
            File.WriteAllText(TempFile("build2.xml"), xml.Replace("BuiledNumber=\"1\"", "BuiledNumber=\"2\""));
            Click("miNew");
            ToolStripItem status = Get<ToolStripItem>(Form, "statusLabel");
            string refusal = null, question = null, progress = null;

            AnswerFile(TempFile("other.xml"));
            // Another project is refused with an OK message.
            AnswerMessage(DialogResult.OK, text => refusal = text);
            Click("miOpen");
            AnswerFile(TempFile("build2.xml"));
            // For another build the user is asked, and No leaves the tree without Level.
            AnswerMessage(DialogResult.No, text => question = text);
            Click("miOpen");
            Assert.Null(Node(AGP1).Nodes["Level"]);

            AnswerFile(TempFile("build2.xml"));
            // The callback runs while the question is shown, so it records the status text and the
            // progress value, 30, at that stage of the load.
            AnswerMessage(DialogResult.Yes, text => progress = status.Text + " " + Get<ToolStripProgressBar>(Form, "statusProgress").Value);
            Click("miOpen");

            Assert.Equal("This configuration was made for the network project Other.npx, but the device server has loaded DalmeVik.npx. It cannot be opened.",
                refusal.Replace(Path.GetDirectoryName(Config.NPXInfo.BaseFileName) + "/", ""));
            Assert.Equal("This configuration was made for build 2 of the network project; the loaded project is build 1. Open it anyway?", question);
            Assert.Equal("Loading the tag configuration... 30", progress);
            Assert.NotNull(Node(Under(AGP1, "Level")));
            // Once loading ends, the status label is hidden.
            Assert.False(status.Visible);
        }

        [Fact]
        public void NewLeavesNoTagOfThePreviousConfigurationInTheListOrUnderAddTag()
        {
            AddTag(AGP1, DataType.Float, "Level", "LS100");
            // No to the save question discards the tag; New must then empty the tag list and
            // disable Add Tag.
            AnswerMessage(DialogResult.No);

            Click("miNew");

            Assert.Empty(Column(Get<FlexGridEX>(Get<TagParameterView>(Form, "tagParameterView"), "grdTagParams"), 0));
            Assert.False(Menu("miAddTag").Enabled);
        }

        [Fact]
        public void NodesWithoutMachineAreSavedAndOpenedAgain()
        {
            string npx = ProgramFile(ProEasyAPI.PROJECT_FILE);
            string project = File.ReadAllText(npx);
            try
            {
                // Appends two nodes, of types AGP and WinGP, to the project file and reloads it
                // with ProEasyAPI.Initialize.
                File.AppendAllText(npx, "node AGP2 AGP\nnode WinGP2 WinGP\n");
                ProEasyAPI.Initialize();
                Click("miNew");
                AnswerFile(TempFile("plant.xml"));
                Click("miSave");
                AnswerFile(TempFile("plant.xml"));

                Click("miOpen");

                // AGP2 is written as an empty GP3000Series element, and both nodes come back
                // without children after Open.
                Assert.Contains("<GP3000Series Name=\"AGP2\" Enable=\"true\" />", File.ReadAllText(TempFile("plant.xml")));
                Assert.Empty(Node("GP3000 Series", "AGP2").Nodes);
                Assert.Empty(Node("WinGP", "WinGP2").Nodes);
            }
            finally
            {
                // Restoring and reinitialising in finally keeps the added nodes out of later tests
                // even when an assert fails.
                File.WriteAllText(npx, project);
                ProEasyAPI.Initialize();
            }
        }

        [Fact]
        public void AnErrorIsShownWithItsCausesAndItsStackTraceLogged()
        {
            string log = Path.Combine(Application.StartupPath, "ErrorLog", "ConfigToolException.xml");
            // Deleting the log first means its content can only come from this Open.
            File.Delete(log);
            File.WriteAllText(TempFile("broken.xml"), "not a configuration");
            string message = null;
            AnswerFile(TempFile("broken.xml"));
            AnswerMessage(DialogResult.OK, text => message = text);

            Click("miOpen");

            // The message gives the outer and the inner exception message, separated by a blank
            // line. The log holds the stack trace, which passes through LoadTagConfiguration.
            Assert.Equal("There is an error in XML document (1, 1).\r\n\r\nData at the root level is invalid. Line 1, position 1.", message);
            Assert.Contains("LoadTagConfiguration", File.ReadAllText(log));
        }

        [Fact]
        public void ScanCycleAlreadyInTheListIsRefusedAndCancelChangesNothing()
        {
            string message = null;
            Answer<ScanCycleSetupDialog>(dialog =>
            {
                Get<ListBox>(dialog, "lstScanCycles").SelectedIndex = 4;
                Get<Button>(dialog, "btnModify").PerformClick();
            });
            Answer<ScanCycleModifyDialog>(dialog =>
            {
                // 2 s is already in the list as 20, so changing index 4 (1 s) to it is refused.
                Get<NumericUpDown>(dialog, "udScanCycle").Value = 2m;
                Get<Button>(dialog, "btnOK").PerformClick();
            });
            AnswerMessage(DialogResult.OK, text => message = text);
            string entry = null;
            Answer<ScanCycleSetupDialog>(dialog =>
            {
                entry = (string)Get<ListBox>(dialog, "lstScanCycles").Items[4];
                // Cancel closes the setup dialog: the list and entry 4 keep their values, and no
                // OpcConfiguration.xml is written.
                Get<Button>(dialog, "btnCancel").PerformClick();
            });

            Click("miScanCycleListSetup");

            Assert.Equal("This scan cycle is already in the list.", message);
            Assert.Equal("1 s", entry);
            Assert.Equal(new ushort[] { 0, 1, 2, 5, 10, 20, 30, 50, 100, 300 }, OpcConfig.CurrentConfig.ScanCycles);
            Assert.False(File.Exists(ProgramFile("OpcConfiguration.xml")));
        }

        [Fact]
        public void SavedSplitterPositionIsRestoredOnlyWhereItFits()
        {
            int listsHeight = Get<Splitter>(Form, "splitterH").SplitPosition;
            // Saves a horizontal splitter position of 600. The new form does not apply it and
            // keeps the height the splitter had before.
            new WindowSettings { SplitPosition = new SplitPosition { Horizontal = 600 } }.Save(ProgramFile("WindowSettings.xml"));

            using (MainForm next = new MainForm())
            {
                Assert.Equal(listsHeight, Get<Splitter>(next, "splitterH").SplitPosition);
            }
        }

        [Fact]
        public void ActivatedIsRaisedOnEveryActivation()
        {
            int activations = 0;
            Form.Activated += delegate { activations++; };

            // Each call to the protected OnActivated must reach the handler, so the count is 2 and
            // not 1.
            Call(Form, "OnActivated", EventArgs.Empty);
            Call(Form, "OnActivated", EventArgs.Empty);

            Assert.Equal(2, activations);
        }
    }
}
