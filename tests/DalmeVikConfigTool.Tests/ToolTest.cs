using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DalmeVik.Config.Items;
using DalmeVik.Config.OpcConfiguration;
using DalmeVik.Config.ProEasy;
using DalmeVik.Config.Tool;
using Xunit;

// The tests share the tool's tables and files, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalmeVikConfigTool.Tests
{
    /// <summary>
    /// The test assembly stands as the tool's program: started once (so that it is the entry assembly, beside
    /// which the tool keeps its settings), it sets up the tables as Program does and opens a main window for each
    /// test. The dialogs that a command opens are answered, in order, by a timer, as a user would answer them;
    /// a dialog no answer expects is closed and makes the test fail.
    /// </summary>
    public abstract class ToolTest : IDisposable
    {
        private static bool _Started;

        protected readonly string TempDirectory = Path.Combine(Path.GetTempPath(), "DalmeVikToolTests-" + Guid.NewGuid());
        protected readonly MainForm Form;

        private readonly Timer _Timer = new Timer { Interval = 50 };
        private readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> _Answers =
            new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        private readonly List<string> _Unexpected = new List<string>();
        private bool _Busy;
        private int _WaitingTicks;

        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        protected ToolTest()
        {
            if (!_Started)
            {
                _Started = true;
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(ToolTest).Assembly.Location);
                // The program's path (Application.StartupPath, where the tool keeps its layout, search list and
                // error log) is the first command line argument, which is the test host's: Mono's runtime is
                // told that it is the test assembly.
                mono_runtime_set_main_args(1, new[] { typeof(ToolTest).Assembly.Location });
                // A program's base directory ends with a separator, and the library adds file names to it; the
                // test runner's domain leaves the separator out (the property is Mono's).
                AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy",
                    BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
                if (!setup.ApplicationBase.EndsWith("/"))
                {
                    setup.ApplicationBase += "/";
                }
                // The tool's settings beside the program: its installation and a manual that is not installed.
                File.WriteAllText(ProgramFile(Path.GetFileNameWithoutExtension(typeof(ToolTest).Assembly.Location) + ".config.xml"),
                    "<ToolConfigInfo><InstallGuid>ec87d6a6-f52d-4946-bf12-74acaa33c130</InstallGuid>" +
                    "<JpManualPath>Manual/Missing.html</JpManualPath><EnManualPath>Manual/Missing.html</EnManualPath></ToolConfigInfo>");
                ProEasyAPI.Initialize();
                typeof(MainForm).Assembly.GetType("DalmeVik.Config.Tool.Program")
                    .GetMethod("GlobalTableInitialize", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            Directory.CreateDirectory(TempDirectory);
            foreach (string file in new[] { "WindowSettings.xml", "TagSearchList.xml", "OpcConfiguration.xml", "UserDefaultValue.xml" })
            {
                File.Delete(ProgramFile(file));
            }
            _Timer.Tick += AnswerDialog;
            _Timer.Start();
            Form = new MainForm();
            Form.Show();
            Application.DoEvents();
        }

        public static int Main()
        {
            return 0;
        }

        public virtual void Dispose()
        {
            _Timer.Dispose();
            if (!Form.IsDisposed)
            {
                Config.Changed = false;
                Form.Close();
                Form.Dispose();
            }
            Directory.Delete(TempDirectory, true);
            // The settings a test may have changed are read again, as at a new start of the program.
            Restart(typeof(OpcConfig), "_CurrentConfig");
            Restart(typeof(DefaultParameter), "_Instance");
            OpcConfig.Create();
            typeof(OpcConfig).GetMethod("UpdateValidScanCycles", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            DefaultParameter.Create();
            Assert.Empty(_Unexpected);
        }

        protected static string ProgramFile(string name)
        {
            return Path.Combine(Application.StartupPath, name);
        }

        protected string TempFile(string name)
        {
            return Path.Combine(TempDirectory, name);
        }

        protected static void Restart(Type type, string field)
        {
            type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        #region The tool's parts

        protected static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)
                .GetValue(owner);
        }

        protected static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        protected TagConfig Config
        {
            get { return Get<TagConfig>(Form, "_TagConfig"); }
        }

        protected StationExplorer Explorer
        {
            get { return Get<StationExplorer>(Form, "stationExplorer"); }
        }

        protected ItemIDView IDView
        {
            get { return Get<ItemIDView>(Form, "itemIDView"); }
        }

        protected ToolStripItem Menu(string name)
        {
            return Get<ToolStripItem>(Form, name);
        }

        /// <summary>
        /// A command of the main menu (miNew …), clicked as the user clicks it: nothing happens while it is disabled.
        /// </summary>
        protected void Click(string menu)
        {
            Menu(menu).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// The Station Explorer's node of the item at the path of names below the root ("ProServerEX", "PC1" …).
        /// </summary>
        protected StationExplorerNode Node(params string[] path)
        {
            TreeNode node = Explorer.RootNode;
            foreach (string name in path)
            {
                node = node.Nodes[name];
            }
            return (StationExplorerNode)node;
        }

        /// <summary>
        /// Selects the node in the Station Explorer, which has the focus then.
        /// </summary>
        protected StationExplorerNode Select(params string[] path)
        {
            StationExplorerNode node = Node(path);
            Explorer.SelectedNode = node;
            Form.ActiveControl = Explorer;
            return node;
        }

        protected static readonly string[] PC1 = { "ProServerEX", "PC1", "PLC1" };
        protected static readonly string[] Local = { "ProServerEX", "PC1", "PLC1", "Local" };
        protected static readonly string[] AGP1 = { "GP3000 Series", "AGP1", "PLC1" };

        protected static string[] Under(string[] path, params string[] names)
        {
            return path.Concat(names).ToArray();
        }

        /// <summary>
        /// A device tag added under the node as the tag dialog's Add hands it to the main window.
        /// </summary>
        protected StationExplorerNode AddTag(string[] path, DataType dataType, string name, string address)
        {
            Tag tag = (Tag)TagUtility.CreateInstance(dataType, false, Select(path).Tag, name);
            tag.DeviceAddress = address;
            tag.DataCount = 1;
            Call(Form, "tagEditDialog_ItemAdded", null, new ItemAddedEventArgs(tag));
            return Node(Under(path, name));
        }

        /// <summary>
        /// Symbols of the network project imported into the node, as the import dialog's OK does.
        /// </summary>
        protected void ImportSymbols(string[] path, params string[] names)
        {
            ItemManager target = Node(path).Tag;
            foreach (ItemManager item in target.GetNPXItems(false).Where(i => names.Contains(i.Name)))
            {
                target.Import(item);
            }
            Node(path).Update();
            IDView.Find(target.GetItemID()).Update();
        }

        /// <summary>
        /// Types the symbol or device address into the tag dialog's symbol box and presses Enter.
        /// </summary>
        protected static void TypeSymbol(Form dialog, string text)
        {
            TextBox box = Get<TextBox>(Get<Control>(dialog, "txtVariableName"), "TextBox");
            box.Text = text;
            Press(box, Keys.Enter);
        }

        /// <summary>
        /// A right click on the node, which opens the Station Explorer's context menu for it.
        /// </summary>
        protected void RightClick(TreeNode node)
        {
            Call(Explorer, "tvStationExplorer_MouseDown", null,
                new MouseEventArgs(MouseButtons.Right, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0));
        }

        /// <summary>
        /// Raises the control's key down, as a key of the keyboard does.
        /// </summary>
        protected static void Press(Control control, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>
        /// Types the value into the grid's value cell of the row, as F2, the text and Enter do.
        /// </summary>
        protected static void Edit(FlexGridEX grid, int row, string value)
        {
            grid.Row = row;
            Press(grid, Keys.F2);
            grid.Editor.Text = value;
            Press(grid.Editor, Keys.Enter);
        }

        protected static int RowOf(FlexGridEX grid, object userData)
        {
            return Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed).First(r => Equals(grid.Rows[r].UserData, userData));
        }

        protected static string[] Column(FlexGridEX grid, int col)
        {
            return Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed).Select(r => Convert.ToString(grid[r, col])).ToArray();
        }

        #endregion

        #region Dialogs

        /// <summary>
        /// Answers the next dialog of the type T that the command opens.
        /// </summary>
        protected void Answer<T>(Action<T> answer) where T : Form
        {
            Expect(f => f is T, f => answer((T)f));
        }

        /// <summary>
        /// Answers the next message box: hands its text to read and presses its button of the given result.
        /// </summary>
        protected void AnswerMessage(DialogResult press, Action<string> read = null)
        {
            Expect(f => f.GetType().Name == "MessageBoxForm", box =>
            {
                if (read != null)
                {
                    read(Get<string>(box, "msgbox_text"));
                }
                box.DialogResult = press;
            });
        }

        /// <summary>
        /// Answers the next file dialog with the file's path, as typed into its name box and confirmed.
        /// </summary>
        protected void AnswerFile(string path)
        {
            Expect(f => Controls(f).Any(c => c.GetType().Name == "DirComboBox"),
                dialog =>
                {
                    Controls(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    ((Button)dialog.AcceptButton).PerformClick();
                });
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Controls(child))
                {
                    yield return grandChild;
                }
            }
        }

        private void Expect(Func<Form, bool> match, Action<Form> answer)
        {
            _Answers.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(match, answer));
        }

        private void AnswerDialog(object sender, EventArgs e)
        {
            if (_Busy)
            {
                return;
            }
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None);
            if (dialog == null)
            {
                _WaitingTicks = 0;
                return;
            }
            if (_Answers.Count > 0 && _Answers.Peek().Key(dialog))
            {
                Action<Form> answer = _Answers.Dequeue().Value;
                _Busy = true;
                _WaitingTicks = 0;
                // Run from the dialog's own message loop, so that an answer may open the next dialog.
                dialog.BeginInvoke((MethodInvoker)delegate
                {
                    _Busy = false;
                    try
                    {
                        answer(dialog);
                    }
                    catch (Exception ex)
                    {
                        _Unexpected.Add("answer to " + dialog.GetType().Name + ": " + ex);
                        dialog.DialogResult = DialogResult.Cancel;
                    }
                });
            }
            else if (++_WaitingTicks > 100)
            {
                _WaitingTicks = 0;
                _Unexpected.Add(dialog.GetType().Name + ": " + (dialog.GetType().Name == "MessageBoxForm" ? Get<string>(dialog, "msgbox_text") : dialog.Text));
                dialog.DialogResult = DialogResult.Cancel;
            }
        }

        #endregion
    }
}
