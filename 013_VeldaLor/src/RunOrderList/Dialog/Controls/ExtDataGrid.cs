using System.Windows.Forms;

namespace VeldaLor.RunOrderList.Dialog.Controls
{
	/// <summary>
	/// スクロールバーと行数を公開する DataGrid
	/// </summary>
	internal class ExtDataGrid : DataGrid
	{
		public ExtDataGrid()
		{
		}

		/// <summary>
		/// 縦スクロールバーが表示されているか
		/// </summary>
		public bool VertScrollBarVisible
		{
			// Exposes the protected scrollbar so column layout can reserve room for it.
			get { return this.VertScrollBar.Visible; }
		}

		/// <summary>
		/// リストマネージャの行数
		/// </summary>
		public int ListManagerCount
		{
			// Exposes the protected list manager's row count for width fitting.
			get { return this.ListManager.Count; }
		}
	}
}
