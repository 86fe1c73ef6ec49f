/*
 * A text column that records the row being edited and validates non-empty text on commit. The text
 * must be at most 32 characters long and accepted by LibWrap.IsName. Rejected text shows an error
 * and Commit returns false. Accepted text first resizes the column to its widest cell or header
 * text, and the base commit then stores it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace VeldaLor.RunOrderList.Dialog.Controls
{
	/// <summary>
	/// DataGridTextBoxColumnExt の概要の説明です。
	/// カラム幅自動調整用
	/// </summary>
	public class DataGridTextBoxColumnExt : DataGridTextBoxColumn
	{
		/// <summary>
		/// The row from the last Edit call.
		/// </summary>
		private int m_intRowNumber;
		/// <summary>
		/// The grid column index, used to read each row's shown text when sizing.
		/// </summary>
		private int m_intColumnIndex;

		public DataGridTextBoxColumnExt(int intColumnIndex)
		{
			m_intColumnIndex = intColumnIndex;
		}

		/// <summary>
		/// プロパティ
		/// </summary>
		public int CurrentRowIndex
		{
			get {return m_intRowNumber;}
		}
		/// <summary>
		/// 行を保持するために、Edit をオーバーライドします。
		/// </summary>
		protected override void Edit(CurrencyManager source,
			int rowNum,
			Rectangle bounds,
			bool readOnly,
			string instantText,
			bool cellIsVisible)
		{
			base.Edit(source, rowNum, bounds, readOnly, instantText,cellIsVisible);
			m_intRowNumber = rowNum;
		}

		/// <summary>
		/// コマンド名を検証して確定します。
		/// </summary>
		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			string strDispText = this.TextBox.Text;
			if (strDispText != string.Empty)
			{
				string strMsg = string.Empty;
				string strTitle = UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.ErrTitleError");
				// Length counts UTF-16 characters, so 32 passes and 33 is rejected.
				if (strDispText.Length > 32)
				{
					strMsg = UtilStr.RemoteStringManager.GetString("VeldaLor.ROLDialog.ErrCommandNameLength");
					MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				if (!APSTCommon.Class.LibWrap.IsName(this.TextBox.Text))
				{
					strMsg = UtilStr.RemoteStringManager.GetString("VeldaLor.ROLDialog.ErrCommandNameChar");
					MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			// Sizing happens before the base commit, so the new text is measured in place of the
			// row's stored value.
			UpdateWidth(rowNum, this.TextBox.Text);
			return base.Commit(dataSource, rowNum);
		}
		
		/// <summary>
		/// 列の幅を調整する。
		/// </summary>
		private void UpdateWidth(int intRow,
			string strNew)
		{
			DataGrid dg = this.DataGridTableStyle.DataGrid;
			Graphics grp = Graphics.FromHwnd(dg.Handle);
			StringFormat sf = new StringFormat(StringFormat.GenericTypographic);
			
			DataTable dt = (DataTable)dg.DataSource;
			// Counts the rows the grid shows, so the grid's DataSource must be a DataTable.
			int rowCount = ((CurrencyManager)dg.BindingContext[dg.DataSource, dg.DataMember]).Count;
			float maxWidth = 0;
			for(int ln = 0; ln < rowCount; ln++)
			{
				string strDispText = ln == intRow ? strNew : dg[ln, m_intColumnIndex].ToString();
				// 文字列の大きさの取得
				maxWidth = Math.Max (grp.MeasureString(strDispText, dg.Font, dg.Width, sf).Width, maxWidth);
			}
			// ヘッダーも含める
			maxWidth = Math.Max (grp.MeasureString(this.HeaderText, dg.Font, dg.Width, sf).Width, maxWidth);
			// 終了
			grp.Dispose();
			// Adds 32 pixels of padding with a floor of 100. For example, a widest text of 90.7
			// gives 122.
			this.Width = Math.Max((int)maxWidth + 32, 100);
		}
	}
}
