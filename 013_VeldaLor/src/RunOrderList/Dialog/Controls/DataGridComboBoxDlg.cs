using System;
using System.Drawing;
using System.Windows.Forms;

namespace VeldaLor.RunOrderList.Dialog.Controls
{
	/// <summary>
	/// The drop-down list of a run order grid's combo cell: the items of the column's source by
	/// display member, the one clicked (or chosen with Enter) returned as SelectedValue.
	/// </summary>
	public class DataGridComboBoxDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Items shown at most without scrolling.
		/// </summary>
		private const int VISIBLE_ITEM_MAX = 10;

		private System.Windows.Forms.ListBox lst_Selection;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The value chosen.
		/// </summary>
		private object m_objSelectedValue = DBNull.Value;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="source">the column's combo: source, members and current value</param>
		/// <param name="intColumnType">the column's type (DataGridComboBoxColumn.ColumnType)</param>
		public DataGridComboBoxDlg(DataGridComboBox source, int intColumnType)
		{
			InitializeComponent();

			lst_Selection.DataSource = source.DataSource;
			lst_Selection.DisplayMember = source.DisplayMember;
			lst_Selection.ValueMember = source.ValueMember;
			// The current value is shown chosen; a value that is no item leaves none chosen.
			lst_Selection.SelectedIndex = -1;
			for (int i = 0; i < source.DataSource.Count; i++)
			{
				if (source.DataSource[i][source.ValueMember].Equals(source.SelectedValue))
				{
					lst_Selection.SelectedIndex = i;
					break;
				}
			}
			int intItems = Math.Max(1, Math.Min(source.DataSource.Count, VISIBLE_ITEM_MAX));
			this.ClientSize = new Size(this.ClientSize.Width, lst_Selection.ItemHeight * intItems + 4);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The value member of the item chosen.
		/// </summary>
		public object SelectedValue
		{
			get { return m_objSelectedValue; }
		}

		private void InitializeComponent()
		{
			this.lst_Selection = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// lst_Selection
			// 
			this.lst_Selection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lst_Selection.IntegralHeight = false;
			this.lst_Selection.Name = "lst_Selection";
			this.lst_Selection.TabIndex = 0;
			this.lst_Selection.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lst_Selection_MouseClick);
			this.lst_Selection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lst_Selection_KeyDown);
			// 
			// DataGridComboBoxDlg
			// 
			this.ClientSize = new System.Drawing.Size(200, 100);
			this.Controls.Add(this.lst_Selection);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "DataGridComboBoxDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Deactivate += new System.EventHandler(this.DataGridComboBoxDlg_Deactivate);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Takes the chosen item and closes with OK; with none chosen it stays open.
		/// </summary>
		private void Choose()
		{
			if (lst_Selection.SelectedIndex < 0)
			{
				return;
			}
			m_objSelectedValue = lst_Selection.SelectedValue;
			this.DialogResult = DialogResult.OK;
		}

		private void lst_Selection_MouseClick(object sender, MouseEventArgs e)
		{
			if (lst_Selection.IndexFromPoint(e.Location) >= 0)
			{
				Choose();
			}
		}

		private void lst_Selection_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				Choose();
			}
			else if (e.KeyCode == Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// A click elsewhere closes the list with nothing chosen.
		/// </summary>
		private void DataGridComboBoxDlg_Deactivate(object sender, EventArgs e)
		{
			if (this.DialogResult == DialogResult.None)
			{
				this.DialogResult = DialogResult.Cancel;
			}
		}
	}
}
