using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using APSTCommon.Class;

namespace APSTTools.Symbol.Controls
{
	/// <summary>
	/// A box for a device of a node's PLC (NodeID, MachineID): a device address as the device server
	/// names devices (UnManageDLLCaller.IsDeviceAddress), or the name of a symbol of the PLC's symbol
	/// sheets in the open project. The "..." button lists those symbols to pick one from.
	/// </summary>
	public class SymbolEditTextBox : UserControl
	{
		private TextBox m_EditBox;
		private Button m_AddressButton;
		private ContextMenu m_SymbolMenu;
		private ToolTip m_ToolTip;
		private bool m_Edited = false;

		public event EventHandler SymbolTextChanged;
		public event EventHandler TextEdited;
		public event EventHandler AddressButtonClicked;

		/// <summary>A device address typed is written in capitals when the box is left.</summary>
		public bool AutoRegularAddress = false;
		/// <summary>Whether the text is coloured when it is no device of the PLC.</summary>
		public bool ValidatingEnabled = false;
		/// <summary>The data type the device is read as.</summary>
		public short DataType = 0;
		public int NodeID = -1;
		public int MachineID = -2;
		public DeviceAndSymbolInputLimitation InputLimitation = DeviceAndSymbolInputLimitation.AllDevice;
		private bool m_SymbolInputEnabled = true;
		private bool m_AddressInputEnabled = true;

		public SymbolEditTextBox()
		{
			m_EditBox = new TextBox();
			m_EditBox.Name = "EditBox";
			m_EditBox.Dock = DockStyle.Fill;
			m_AddressButton = new Button();
			m_AddressButton.Name = "AddressButton";
			m_AddressButton.Text = "...";
			m_AddressButton.Width = 28;
			m_AddressButton.Dock = DockStyle.Right;
			m_SymbolMenu = new ContextMenu();
			m_ToolTip = new ToolTip();
			Controls.Add(m_EditBox);
			Controls.Add(m_AddressButton);
			Size = new Size(160, 22);
			m_EditBox.TextChanged += new EventHandler(EditBox_TextChanged);
			m_EditBox.Leave += new EventHandler(EditBox_Leave);
			m_AddressButton.Click += new EventHandler(AddressButton_Click);
		}

		public TextBox EditBox
		{
			get { return m_EditBox; }
		}

		public override string Text
		{
			get { return m_EditBox.Text; }
			set { m_EditBox.Text = value; m_Edited = false; }
		}

		public bool ToolTipActive
		{
			get { return m_ToolTip.Active; }
			set { m_ToolTip.Active = value; }
		}

		public bool SymbolInputEnabled
		{
			get { return m_SymbolInputEnabled; }
			set { m_SymbolInputEnabled = value; SetInputEnabled(); }
		}

		public bool AddressInputEnabled
		{
			get { return m_AddressInputEnabled; }
			set { m_AddressInputEnabled = value; SetInputEnabled(); }
		}

		/// <summary>
		/// Whether the text is a device the box takes: an address (words only with PLCINPUT) while
		/// addresses may be entered, a symbol of the PLC while symbols may.
		/// </summary>
		public bool IsCollect
		{
			get
			{
				T_Symbol symbol = new T_Symbol();
				switch (GetDeviceSymbolState(ref symbol))
				{
					case eDeviceSymbolState.WORD:
						return m_AddressInputEnabled;
					case eDeviceSymbolState.ビット型式:
						return m_AddressInputEnabled && InputLimitation == DeviceAndSymbolInputLimitation.AllDevice;
					case eDeviceSymbolState.DEVICE:
						return m_SymbolInputEnabled;
				}
				return false;
			}
		}

		/// <summary>
		/// What the text is; for a symbol, symbol is set to its row.
		/// </summary>
		public eDeviceSymbolState GetDeviceSymbolState(ref T_Symbol symbol)
		{
			string text = m_EditBox.Text.Trim();
			if (text == "")
			{
				return eDeviceSymbolState.NoDevice;
			}
			if (UnManageDLLCaller.IsDeviceAddress(text))
			{
				return (text.IndexOf('.') < 0) ? eDeviceSymbolState.WORD : eDeviceSymbolState.ビット型式;
			}
			foreach (DataRow row in Symbols())
			{
				if (row["SymbolName"].ToString() == text)
				{
					symbol.Row = row;
					return eDeviceSymbolState.DEVICE;
				}
			}
			return eDeviceSymbolState.UnknownSymbol;
		}

		/// <summary>
		/// The symbols of the sheets of the node's PLC (of all its PLCs while none is chosen).
		/// </summary>
		private DataRow[] Symbols()
		{
			if (!TableManager.IsInitialized)
			{
				return new DataRow[0];
			}
			string sheets = "";
			string filter = "NodeID = " + NodeID + (MachineID > 0 ? " AND MachineID = " + MachineID : "");
			foreach (DataRow sheet in TableManager.MIBENIXTables.SymbolSheet.Select(filter))
			{
				sheets += (sheets == "" ? "" : ",") + sheet["SymbolSheetID"];
			}
			return (sheets == "") ? new DataRow[0]
				: TableManager.MIBENIXTables.Symbol.Select("SymbolSheetID IN (" + sheets + ") AND SymbolName IS NOT NULL", "Line");
		}

		private void SetInputEnabled()
		{
			m_EditBox.ReadOnly = !(m_SymbolInputEnabled || m_AddressInputEnabled);
			m_AddressButton.Enabled = m_SymbolInputEnabled;
		}

		private void EditBox_TextChanged(object sender, EventArgs e)
		{
			m_Edited = true;
			T_Symbol symbol = new T_Symbol();
			eDeviceSymbolState state = GetDeviceSymbolState(ref symbol);
			m_EditBox.ForeColor = (ValidatingEnabled && m_EditBox.Text != "" && !IsCollect) ? Color.Red : SystemColors.WindowText;
			m_ToolTip.SetToolTip(m_EditBox, (state == eDeviceSymbolState.DEVICE) ? symbol.Device : "");
			if (SymbolTextChanged != null)
			{
				SymbolTextChanged(this, e);
			}
		}

		private void EditBox_Leave(object sender, EventArgs e)
		{
			if (AutoRegularAddress && UnManageDLLCaller.IsDeviceAddress(m_EditBox.Text.Trim()))
			{
				m_EditBox.Text = m_EditBox.Text.Trim().ToUpper();
			}
			if (m_Edited && TextEdited != null)
			{
				TextEdited(this, e);
			}
			m_Edited = false;
		}

		private void AddressButton_Click(object sender, EventArgs e)
		{
			m_SymbolMenu.MenuItems.Clear();
			foreach (DataRow row in Symbols())
			{
				m_SymbolMenu.MenuItems.Add(row["SymbolName"].ToString(), new EventHandler(SymbolMenu_Click));
			}
			m_SymbolMenu.Show(m_AddressButton, new Point(0, m_AddressButton.Height));
		}

		private void SymbolMenu_Click(object sender, EventArgs e)
		{
			m_EditBox.Text = ((MenuItem)sender).Text;
			m_Edited = false;
			if (AddressButtonClicked != null)
			{
				AddressButtonClicked(this, e);
			}
		}
	}
}
