/*
 * Builds a fixed-size print-choice dialog: an Excel/CSV radio pair, a file box with a browse
 * button, four list checkboxes each with a sheet-name box, and OK/Cancel. Callers show it and then
 * read the choices through the read-only properties. Each property reads its control when it is
 * called. Picking a file with the browse button also switches the choice to CSV.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using APSTCommon.Class;
using APSTEnv;

namespace APSTPrint
{
	/// <summary>
	/// The choices of a print: to Excel or to a CSV file (and which file), which lists, and the
	/// names of their sheets.
	/// </summary>
	public class PrintSelectDialog : Form
	{
		private RadioButton rbExcel = new RadioButton();
		private RadioButton rbCsv = new RadioButton();
		private TextBox txtFile = new TextBox();
		private Button btnFile = new Button();
		/// <summary>
		/// The two arrays are parallel by index: 0 Node, 1 Symbol, 2 Device, 3 Action. The
		/// Is...Checked and ...ListName properties depend on this order.
		/// </summary>
		private CheckBox[] m_Lists = new CheckBox[4];
		private TextBox[] m_Names = new TextBox[4];
		private Button btnOK = new Button();
		private Button btnCancel = new Button();

		public PrintSelectDialog()
		{
			Text = StringManager.GetString(SMK.APSTPrint_PrintSelectDialog_Text);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(380, 230);
			// Place only takes ButtonBase controls, so text boxes are set up by hand.
			Place(rbExcel, "rbExcel", SMK.APSTPrint_PrintSelectDialog_rbExcel_Text, 12, 12, 120);
			Place(rbCsv, "rbCsv", SMK.APSTPrint_PrintSelectDialog_rbCsv_Text, 12, 40, 120);
			// Both radio buttons sit directly on the form, so checking one unchecks the other.
			// Excel is the starting choice.
			rbExcel.Checked = true;
			txtFile.Name = "txtFile";
			txtFile.SetBounds(140, 40, 190, 20);
			btnFile.Name = "btnFile";
			btnFile.Text = "...";
			btnFile.SetBounds(336, 39, 32, 22);
			btnFile.Click += new EventHandler(btnFile_Click);
			Controls.AddRange(new Control[] { txtFile, btnFile });
			KeyString[] texts = { SMK.APSTPrint_PrintSelectDialog_chkNode_Text, SMK.APSTPrint_PrintSelectDialog_chkSymbol_Text,
				SMK.APSTPrint_PrintSelectDialog_chkDevice_Text, SMK.APSTPrint_PrintSelectDialog_chkAction_Text };
			string[] names = { "Node", "Symbol", "Device", "Action" };
			string[] sheets = { "NodeList", "SymbolList", "DeviceCacheList", "ActionList" };
			// Rows are 28 pixels apart from y 76, so the last row (i = 3) sits at 160, above the
			// buttons at 196. Every list starts checked, with its default sheet name.
			for (int i = 0; i < 4; i++)
			{
				m_Lists[i] = new CheckBox();
				Place(m_Lists[i], "chk" + names[i], texts[i], 12, 76 + 28 * i, 150);
				m_Lists[i].Checked = true;
				m_Names[i] = new TextBox();
				m_Names[i].Name = "txt" + names[i];
				m_Names[i].Text = sheets[i];
				m_Names[i].SetBounds(170, 76 + 28 * i, 198, 20);
				Controls.Add(m_Names[i]);
			}
			// A DialogResult on a button closes the dialog with that result without a Click
			// handler. AcceptButton and CancelButton tie Enter and Esc to the same buttons.
			Place(btnOK, "btnOK", SMK.btnOK_Text, 212, 196, 75);
			btnOK.DialogResult = DialogResult.OK;
			Place(btnCancel, "btnCancel", SMK.btnCancel_Text, 293, 196, 75);
			btnCancel.DialogResult = DialogResult.Cancel;
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		private void Place(ButtonBase control, string name, KeyString text, int x, int y, int width)
		{
			control.Name = name;
			control.Text = StringManager.GetString(text);
			// Every control placed here gets the fixed height of 23.
			control.SetBounds(x, y, width, 23);
			Controls.Add(control);
		}

		private void btnFile_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = "CSV (*.csv)|*.csv|Text (*.txt)|*.txt";
				// If the save dialog is cancelled, the file box and the radio choice stay as they
				// were.
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					txtFile.Text = dialog.FileName;
					rbCsv.Checked = true;
				}
			}
		}

		public bool IsExcelChecked
		{
			get { return rbExcel.Checked; }
		}

		public bool IsCsvChecked
		{
			get { return rbCsv.Checked; }
		}

		/// <summary>
		/// The CSV file to print to.
		/// </summary>
		public string FileName
		{
			// Returned exactly as typed or browsed, possibly empty, even when Excel is chosen.
			// Nothing here checks it.
			get { return txtFile.Text; }
		}

		public bool IsNodeChecked
		{
			get { return m_Lists[0].Checked; }
		}

		public bool IsSymbolChecked
		{
			get { return m_Lists[1].Checked; }
		}

		public bool IsDeviceChecked
		{
			get { return m_Lists[2].Checked; }
		}

		public bool IsActionChecked
		{
			get { return m_Lists[3].Checked; }
		}

		public string NodeListName
		{
			get { return m_Names[0].Text; }
		}

		public string SymbolListName
		{
			get { return m_Names[1].Text; }
		}

		public string DeviceListName
		{
			get { return m_Names[2].Text; }
		}

		public string ActionListName
		{
			get { return m_Names[3].Text; }
		}
	}
}
