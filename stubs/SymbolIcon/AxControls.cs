// Stand-in for the device server maker's ActiveX symbol controls (AxSymbolIconLib, the AxHost wrappers of
// SymbolIconLib). ActiveX can't be hosted here, so each is a plain Windows Forms control: the common part (the
// designer's Begin/EndInit and OcxState, ControlObject), a text with a "..." button that opens a pick window, the
// data type box, the numeric up-down and the node and machine list boxes (empty: no form of the tool shows them).
// The symbol box is in AxSymbolTreeBox.cs.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SymbolIconLib;

namespace AxSymbolIconLib
{
	/// <summary>
	/// The part every control shares. OcxState holds what the designer saved for the ActiveX control; the stand-in
	/// keeps its settings in its properties and does not read it. Begin/EndInit defer nothing.
	/// </summary>
	public class AxControl : UserControl, ISupportInitialize
	{
		public AxHost.State OcxState { get; set; }

		/// <summary>The control itself, as another control takes it to be linked to it.</summary>
		public object ControlObject
		{
			get { return this; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>
	/// A text with a "..." button that opens a tree to pick from (double-click, or OK), shown as DlgModal says.
	/// </summary>
	public abstract class AxPickerControl : AxControl
	{
		protected readonly TextBox TextBox = new TextBox();
		protected readonly Button PickButton = new Button();
		private Form _Picker;

		protected AxPickerControl()
		{
			PickButton.Text = "...";
			PickButton.Dock = DockStyle.Right;
			PickButton.Width = 24;
			PickButton.Click += delegate { OpenPicker(); };
			TextBox.Dock = DockStyle.Fill;
			Controls.Add(TextBox);
			Controls.Add(PickButton);
			Height = TextBox.Height;
		}

		public DlgModalType DlgModal { get; set; }

		/// <summary>Fills the tree and selects the current entry; false when there is nothing to pick.</summary>
		protected abstract bool FillPicker(TreeView tree);

		/// <summary>Takes the picked entry; false when it can't be taken (the window stays open).</summary>
		protected abstract bool Pick(TreeNode node);

		private void OpenPicker()
		{
			if (_Picker != null)
			{
				_Picker.Close();
			}
			TreeView tree = new TreeView();
			tree.Dock = DockStyle.Fill;
			tree.HideSelection = false;
			if (!FillPicker(tree))
			{
				return;
			}
			tree.ExpandAll();
			Form picker = new Form();
			Button ok = new Button();
			ok.Text = "OK";
			ok.Dock = DockStyle.Bottom;
			ok.Click += delegate
			{
				if (tree.SelectedNode != null && Pick(tree.SelectedNode))
				{
					picker.Close();
				}
			};
			tree.NodeMouseDoubleClick += delegate(object sender, TreeNodeMouseClickEventArgs e)
			{
				if (Pick(e.Node))
				{
					picker.Close();
				}
			};
			picker.Text = Name;
			picker.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			picker.ShowInTaskbar = false;
			picker.StartPosition = FormStartPosition.Manual;
			picker.Location = PointToScreen(new Point(0, Height));
			picker.Size = new Size(Math.Max(Width, 260), 320);
			picker.Controls.Add(tree);
			picker.Controls.Add(ok);
			picker.AcceptButton = ok;
			picker.KeyPreview = true;
			picker.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Escape)
				{
					picker.Close();
				}
			};
			picker.FormClosed += delegate { _Picker = null; };
			_Picker = picker;
			if (DlgModal == DlgModalType.modal)
			{
				picker.ShowDialog(FindForm());
			}
			else
			{
				picker.Show(FindForm());
			}
		}
	}

	/// <summary>
	/// The data type of a tag: shown by name, picked from the list of value types (a symbol box linked to it may
	/// also set Group). OnDataTypeChanged is raised whenever the data type changes.
	/// </summary>
	public class AxDataTypeTextBox : AxPickerControl
	{
		private easyAppKind _DataType = easyAppKind.easyData;

		public event EventHandler OnDataTypeChanged;

		public AxDataTypeTextBox()
		{
			TextBox.ReadOnly = true;
			TextBox.Text = AppKindText.Get(_DataType);
		}

		public easyAppKind DataType
		{
			get { return _DataType; }
			set
			{
				if (value == _DataType)
				{
					return;
				}
				_DataType = value;
				TextBox.Text = AppKindText.Get(value);
				if (OnDataTypeChanged != null)
				{
					OnDataTypeChanged(this, EventArgs.Empty);
				}
			}
		}

		protected override bool FillPicker(TreeView tree)
		{
			for (easyAppKind kind = easyAppKind.easyBit; kind <= easyAppKind.easyString; kind++)
			{
				TreeNode node = tree.Nodes.Add(AppKindText.Get(kind));
				node.Tag = kind;
				if (kind == _DataType)
				{
					tree.SelectedNode = node;
				}
			}
			return true;
		}

		protected override bool Pick(TreeNode node)
		{
			DataType = (easyAppKind)node.Tag;
			return true;
		}
	}

	/// <summary>The data count of a tag, 1 to 65535.</summary>
	public class AxNumericUpDown : AxControl
	{
		private readonly System.Windows.Forms.NumericUpDown _UpDown = new System.Windows.Forms.NumericUpDown();

		public AxNumericUpDown()
		{
			_UpDown.Minimum = 1;
			_UpDown.Maximum = ushort.MaxValue;
			_UpDown.Dock = DockStyle.Fill;
			Controls.Add(_UpDown);
			Height = _UpDown.Height;
		}

		/// <summary>The count; a value out of range is taken as the nearest bound.</summary>
		public int value
		{
			get { return (int)_UpDown.Value; }
			set { _UpDown.Value = Math.Max(_UpDown.Minimum, Math.Min(_UpDown.Maximum, value)); }
		}
	}

	/// <summary>The node list box: no form of the tool shows one, so it lists nothing.</summary>
	public class AxNodeListBox : AxControl
	{
	}

	/// <summary>The machine list box: no form of the tool shows one, so it lists nothing.</summary>
	public class AxMachineListBox : AxControl
	{
	}
}
