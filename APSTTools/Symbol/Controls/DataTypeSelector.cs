using System;
using System.Drawing;
using System.Windows.Forms;
using APSTCommon.Controls;

namespace APSTTools.Symbol.Controls
{
	/// <summary>
	/// A pop-up with a button per data type (SetText): a click picks that type (DataType) and closes
	/// it with OK. The type 0 (none) is offered only when CanNullSet.
	/// </summary>
	public class DataTypeSelector : OutRangeClickPanel
	{
		private Button[] m_Buttons = new Button[0];
		private bool m_CanNullSet = true;
		private short m_DataType = 0;

		public bool CanNullSet
		{
			get { return m_CanNullSet; }
			set { m_CanNullSet = value; }
		}

		public short DataType
		{
			get { return m_DataType; }
		}

		/// <summary>
		/// The button of the data type.
		/// </summary>
		public Button this[int data_type]
		{
			get { return m_Buttons[data_type]; }
		}

		/// <summary>
		/// Makes a button for each data type name (the index being its number).
		/// </summary>
		public void SetText(string[] names)
		{
			Controls.Clear();
			m_Buttons = new Button[names.Length];
			int top = 0;
			for (int i = 0; i < names.Length; i++)
			{
				m_Buttons[i] = new Button();
				m_Buttons[i].Text = names[i];
				m_Buttons[i].Tag = (short)i;
				m_Buttons[i].SetBounds(0, top, 120, 22);
				m_Buttons[i].Click += new EventHandler(DataTypeButton_Click);
				if (i > 0 || m_CanNullSet)
				{
					Controls.Add(m_Buttons[i]);
					top += 22;
				}
			}
			FormBorderStyle = FormBorderStyle.None;
			ClientSize = new Size(120, top);
		}

		private void DataTypeButton_Click(object sender, EventArgs e)
		{
			m_DataType = (short)((Button)sender).Tag;
			DialogResult = DialogResult.OK;
		}
	}
}
