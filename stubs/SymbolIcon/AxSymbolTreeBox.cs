// Stand-in for the device server maker's ActiveX symbol tree box (AxSymbolIconLib.AxSymbolTreeBox): the symbol or
// device address of a tag, typed or picked from the tree of the symbol sheets, symbols and members of a machine of
// the loaded network project (through DalmeVik.Config.ProEasy.ProEasyAPI), checked against that project.
// Linked to a data type box and a numeric up-down, it sets both from a picked symbol and passes its own DataType
// and DataCount on to them.
//
// Events: AfterSymbolSelect when the text names a valid symbol or address (picked, typed or set); InputSymbolError
// when what the user types (or the data type chosen for a typed address) fails the check; OnError with the reason
// when a text set by the program fails, when a typed one still fails as the user leaves the box or presses Enter,
// and when the project can't be browsed.
using System;
using System.Drawing;
using System.Windows.Forms;
using DalmeVik.Config.ProEasy;
using SymbolIconLib;

namespace AxSymbolIconLib
{
	public delegate void __SymbolTreeBox_OnErrorEventHandler(object sender, __SymbolTreeBox_OnErrorEvent e);

	public class __SymbolTreeBox_OnErrorEvent : EventArgs
	{
		public string errMessage;

		public __SymbolTreeBox_OnErrorEvent(string errMessage)
		{
			this.errMessage = errMessage;
		}
	}

	public class AxSymbolTreeBox : AxPickerControl
	{
		private const string SEPARATOR = ".";

		private AxDataTypeTextBox _DataTypeBox;
		private AxNumericUpDown _NumericUpDown;
		private easyAppKind _DataType = easyAppKind.easyData;
		private int _DataCount = 1;
		private bool _SymbolTextEnabled = true;
		private InputModeType _InputMode;
		private bool _Setting;     // the program sets the text or the data type
		private bool _Quiet;       // a pick sets several values: check once at the end
		private string _Error;     // why the text failed its check
		private bool _Reported;    // _Error has been raised by OnError, or needn't be

		public event EventHandler AfterSymbolSelect;
		public event __SymbolTreeBox_OnErrorEventHandler OnError;
		public event EventHandler InputSymbolError;

		public AxSymbolTreeBox()
		{
			TextBox.TextChanged += delegate
			{
				if (!_Setting)
				{
					Report(true);
				}
			};
			TextBox.Leave += delegate { Commit(); };
			TextBox.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
				{
					Commit();
				}
			};
			SymbolName = DeviceAddress = Description = "";
		}

		public string NodeName { get; set; }
		public string MachineName { get; set; }

		/// <summary>The only sheet the pick tree shows; empty for every sheet of the machine.</summary>
		public string TargetSheet { get; set; }

		/// <summary>The pick tree selects the first symbol it can take when the text names none it can take.</summary>
		public bool SelectFirstSymbol { get; set; }

		public bool EnableGroup { get; set; }
		public bool EnableGroupArraySymbol { get; set; }
		public SymbolTreeBoxStyleType SymbolStyle { get; set; }

		public InputModeType InputMode
		{
			get { return _InputMode; }
			set
			{
				_InputMode = value;
				UpdateLinkedControls();
			}
		}

		/// <summary>Whether the user may change the symbol (and, for a device address, the data type and count).</summary>
		public bool SymbolTextEnabled
		{
			get { return _SymbolTextEnabled; }
			set
			{
				_SymbolTextEnabled = value;
				TextBox.ReadOnly = !value;
				PickButton.Enabled = value;
				UpdateLinkedControls();
			}
		}

		public object DataTypeTextControl
		{
			get { return _DataTypeBox; }
			set
			{
				if (_DataTypeBox != null)
				{
					_DataTypeBox.OnDataTypeChanged -= DataTypeBox_DataTypeChanged;
				}
				_DataTypeBox = value as AxDataTypeTextBox;
				if (_DataTypeBox != null)
				{
					_DataTypeBox.OnDataTypeChanged += DataTypeBox_DataTypeChanged;
				}
				UpdateLinkedControls();
			}
		}

		public object NumericUpDownControl
		{
			get { return _NumericUpDown; }
			set
			{
				_NumericUpDown = value as AxNumericUpDown;
				UpdateLinkedControls();
			}
		}

		public string SymbolText
		{
			get { return TextBox.Text; }
			set
			{
				_Setting = true;
				try
				{
					TextBox.Text = value;
				}
				finally
				{
					_Setting = false;
				}
				Report(false);
			}
		}

		public bool SymbolCheckResult { get; private set; }

		/// <summary>The symbol's own name (a symbol name only).</summary>
		public string SymbolName { get; private set; }

		public string DeviceAddress { get; private set; }

		/// <summary>The symbol's comment (a symbol name only).</summary>
		public string Description { get; private set; }

		/// <summary>The data type, kept in the linked data type box when there is one.</summary>
		public easyAppKind DataType
		{
			get { return (_DataTypeBox != null) ? _DataTypeBox.DataType : _DataType; }
			set
			{
				bool changed = value != DataType;
				_DataType = value;
				_Setting = true;
				try
				{
					if (_DataTypeBox != null)
					{
						_DataTypeBox.DataType = value;
					}
					else if (changed)
					{
						DataTypeBox_DataTypeChanged(this, EventArgs.Empty);
					}
				}
				finally
				{
					_Setting = false;
				}
			}
		}

		/// <summary>The data count, kept in the linked numeric up-down when there is one.</summary>
		public int DataCount
		{
			get { return (_NumericUpDown != null) ? _NumericUpDown.value : _DataCount; }
			set
			{
				_DataCount = value;
				if (_NumericUpDown != null)
				{
					_NumericUpDown.value = value;
				}
			}
		}

		private string NodeMachineName
		{
			get { return NodeName + SEPARATOR + MachineName; }
		}

		/// <summary>A symbol's data type and count follow the symbol; only a device address leaves them to the user.</summary>
		private void UpdateLinkedControls()
		{
			bool enabled = _SymbolTextEnabled && _InputMode == InputModeType.address;
			if (_DataTypeBox != null)
			{
				_DataTypeBox.Enabled = enabled;
			}
			if (_NumericUpDown != null)
			{
				_NumericUpDown.Enabled = enabled;
			}
		}

		/// <summary>A device address is checked for its data type: check it again when that changes.</summary>
		private void DataTypeBox_DataTypeChanged(object sender, EventArgs e)
		{
			if (_InputMode == InputModeType.address)
			{
				bool byUser = !_Setting;
				Report(byUser);
				if (byUser)
				{
					_Reported = true;
				}
			}
		}

		/// <summary>
		/// Checks the text against the network project and raises what the result calls for: AfterSymbolSelect when
		/// it passes, InputSymbolError when the user's input fails, OnError when the program's fails.
		/// </summary>
		private void Report(bool byUser)
		{
			if (_Quiet)
			{
				return;
			}
			if (Check())
			{
				if (AfterSymbolSelect != null)
				{
					AfterSymbolSelect(this, EventArgs.Empty);
				}
			}
			else if (byUser)
			{
				if (InputSymbolError != null)
				{
					InputSymbolError(this, EventArgs.Empty);
				}
			}
			else
			{
				RaiseError();
			}
		}

		/// <summary>The user leaves the box or presses Enter: a failed input not yet told is told now.</summary>
		private void Commit()
		{
			if (!_Reported)
			{
				RaiseError();
			}
		}

		private void RaiseError()
		{
			_Reported = true;
			if (_Error != null && OnError != null)
			{
				OnError(this, new __SymbolTreeBox_OnErrorEvent(_Error));
			}
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Commit();
		}

		/// <summary>
		/// Sets SymbolCheckResult, DeviceAddress and, for a symbol name, SymbolName, Description and the symbol's data
		/// type and count. An empty text fails without a reason.
		/// </summary>
		private bool Check()
		{
			SymbolCheckResult = false;
			SymbolName = DeviceAddress = Description = "";
			_Error = null;
			_Reported = false;
			string text = TextBox.Text.Trim();
			if (text.Length > 0)
			{
				try
				{
					if (_InputMode == InputModeType.tag)
					{
						NPX_SymbolInformationEX info = ProEasyAPI.GetSymbolInformationEX(NodeMachineName, text, 1)[0];
						_Error = Refusal(info, text);
						if (_Error == null)
						{
							SymbolName = text.Substring(text.LastIndexOf(SEPARATOR) + 1);
							DeviceAddress = info.DeviceAddress;
							Description = info.Comment;
							DataType = (easyAppKind)info.AppKind;
							DataCount = info.DataCount;
						}
					}
					else
					{
						DeviceAddress = ProEasyAPI.ChgSymbolToDevName(NodeMachineName, text, 0, (ushort)DataType);
					}
				}
				catch (Exception ex)
				{
					_Error = ex.Message;
				}
				SymbolCheckResult = _Error == null;
			}
			TextBox.ForeColor = (SymbolCheckResult || text.Length == 0) ? SystemColors.WindowText : Color.Red;
			return SymbolCheckResult;
		}

		/// <summary>Why a symbol can't be taken in the current input mode, or null.</summary>
		private string Refusal(NPX_SymbolInformationEX info, string name)
		{
			if (info.AppKind == ProEasyDataType.SymbolSheet)
			{
				return string.Format("{0} is a symbol sheet, not a symbol.", name);
			}
			if (info.AppKind == (ushort)easyAppKind.easyGroup)
			{
				if (_InputMode == InputModeType.address)
				{
					return string.Format("{0} is a group, which has no device address of its own.", name);
				}
				if (!EnableGroup)
				{
					return string.Format("{0} is a group, which can't be selected here.", name);
				}
				if (info.DataCount > 1 && !EnableGroupArraySymbol)
				{
					return string.Format("{0} is a group array, which can't be selected here.", name);
				}
			}
			return null;
		}

		/// <summary>
		/// The sheets of the machine (or TargetSheet alone), their symbols and the members of groups, by path
		/// (TreeNode.Name). What can't be taken is grey; a symbol name must be a symbol of a sheet, not a member.
		/// </summary>
		protected override bool FillPicker(TreeView tree)
		{
			try
			{
				NPX_SymbolSheetTypes types = NPX_SymbolSheetTypes.Local | NPX_SymbolSheetTypes.Global;
				int count = ProEasyAPI.GetCountOfSymbolSheet(NodeName, MachineName, types);
				foreach (NPX_SymbolSheetInformation sheet in ProEasyAPI.GetSymbolSheetInfos(NodeName, MachineName, types, 0, count))
				{
					if (string.IsNullOrEmpty(TargetSheet) ||
						string.Equals(sheet.SymbolSheetName, TargetSheet, StringComparison.OrdinalIgnoreCase))
					{
						TreeNode node = tree.Nodes.Add(sheet.SymbolSheetName, sheet.SymbolSheetName);
						node.ForeColor = SystemColors.GrayText;
						AddMembers(node);
					}
				}
			}
			catch (Exception ex)
			{
				_Error = ex.Message;
				RaiseError();
				return false;
			}
			TreeNode current = Find(tree.Nodes, TextBox.Text.Trim(), false);
			tree.SelectedNode = (SelectFirstSymbol && (current == null || !CanPick(current))) ? Find(tree.Nodes, null, true) : current;
			return true;
		}

		private void AddMembers(TreeNode parent)
		{
			int count = ProEasyAPI.GetCountOfSymbolMember(NodeMachineName, parent.Name);
			NPX_SymbolInformationEX[] infos = ProEasyAPI.GetSymbolInformationEX(NodeMachineName, parent.Name, count + 1);
			for (int i = 1; i < infos.Length; i++)
			{
				NPX_SymbolInformationEX info = infos[i];
				string path = parent.Name + SEPARATOR + info.SymbolName;
				string text = string.Format("{0}   {1}{2}   {3}", info.SymbolName, AppKindText.Get((easyAppKind)info.AppKind),
					(info.DataCount > 1) ? " [" + info.DataCount + "]" : "", info.DeviceAddress);
				TreeNode node = parent.Nodes.Add(path, text);
				node.Tag = info;
				if (!CanPick(node))
				{
					node.ForeColor = SystemColors.GrayText;
				}
				AddMembers(node);
			}
		}

		private bool CanPick(TreeNode node)
		{
			NPX_SymbolInformationEX info = node.Tag as NPX_SymbolInformationEX;
			return info != null && Refusal(info, node.Name) == null &&
				(_InputMode == InputModeType.address || node.Parent.Parent == null);
		}

		/// <summary>The entry of the path (case ignored), or with no path the first entry that can be taken.</summary>
		private TreeNode Find(TreeNodeCollection nodes, string path, bool firstToPick)
		{
			foreach (TreeNode node in nodes)
			{
				if (firstToPick ? CanPick(node) : string.Equals(node.Name, path, StringComparison.OrdinalIgnoreCase))
				{
					return node;
				}
				TreeNode found = Find(node.Nodes, path, firstToPick);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>A symbol name is the path; a device address is the symbol's, with its data type and count.</summary>
		protected override bool Pick(TreeNode node)
		{
			if (!CanPick(node))
			{
				return false;
			}
			NPX_SymbolInformationEX info = (NPX_SymbolInformationEX)node.Tag;
			_Quiet = true;
			try
			{
				if (_InputMode == InputModeType.address)
				{
					DataType = (easyAppKind)info.AppKind;
					DataCount = info.DataCount;
					SymbolText = info.DeviceAddress;
				}
				else
				{
					SymbolText = node.Name;
				}
			}
			finally
			{
				_Quiet = false;
			}
			Report(true);
			return true;
		}
	}
}
