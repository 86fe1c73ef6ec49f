using System;
using System.Drawing;
using System.Windows.Forms;

namespace VeldaLor.RunOrderList.Dialog.Controls
{
	/// <summary>
	/// データグリッドのコンボボックス列の選択リスト。DataGridComboBox のデータソースを表示メンバで
	/// 並べ、選ばれた行の値メンバを SelectedValue に返す。
	/// </summary>
	public class DataGridComboBoxDlg : Form
	{
		private ListBox m_ListBox;
		private object m_objSelectedValue;

		public DataGridComboBoxDlg(DataGridComboBox source, int intColumnType)
		{
			m_ListBox = new ListBox();
			m_ListBox.Name = "m_ListBox";
			m_ListBox.Dock = DockStyle.Fill;
			m_ListBox.DisplayMember = source.DisplayMember;
			m_ListBox.ValueMember = source.ValueMember;
			m_ListBox.DataSource = source.DataSource;
			m_ListBox.Click += new EventHandler(ListBox_Click);
			m_ListBox.KeyDown += new KeyEventHandler(ListBox_KeyDown);
			this.Controls.Add(m_ListBox);
			this.FormBorderStyle = FormBorderStyle.None;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Size = new Size(200, Math.Min(source.DataSource.Count, 10) * m_ListBox.ItemHeight + 4);
			this.Deactivate += new EventHandler(Dlg_Deactivate);
			if (source.SelectedValue != null)
			{
				m_ListBox.SelectedValue = source.SelectedValue;
			}
		}

		/// <summary>
		/// 選ばれた行の値メンバ
		/// </summary>
		public object SelectedValue
		{
			get { return m_objSelectedValue; }
		}

		private void ListBox_Click(object sender, EventArgs e)
		{
			if (m_ListBox.SelectedIndex < 0)
				return;
			m_objSelectedValue = m_ListBox.SelectedValue;
			this.DialogResult = DialogResult.OK;
		}

		private void ListBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				ListBox_Click(sender, e);
			else if (e.KeyCode == Keys.Escape)
				this.DialogResult = DialogResult.Cancel;
		}

		// リストの外をクリックしたら閉じる
		private void Dlg_Deactivate(object sender, EventArgs e)
		{
			if (this.DialogResult == DialogResult.None)
				this.DialogResult = DialogResult.Cancel;
		}
	}
}
