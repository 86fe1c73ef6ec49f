/*
 * Lists the nodes of a StationExplorer's tree as a flat combo-box list drawn to look like a tree,
 * with each node's icon and text. Assigning StationExplorer rebuilds the items depth-first and
 * preselects the explorer's current node. Tag nodes with a device or symbol are left out, together
 * with their subtrees. OnDrawItem indents each entry by its node level and takes icons from the
 * explorer tree's ImageList.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DalmeVik.Config.Tool
{
	/// <summary>
	/// ツリーコンボ
	/// 2005.12 adds
	/// </summary>
	public class TreeComboBox : ComboBox
	{
		private StationExplorer _StationExplorer;

		/// <summary>
		/// TreeComboBox クラスのインスタンスを初期化する
		/// </summary>
		public TreeComboBox()
		{
		   // With OwnerDrawFixed, OnDrawItem paints every entry instead of the default text
		   // rendering.
		   DrawMode = DrawMode.OwnerDrawFixed;
		}

		/// <summary>
		/// ステーションエクスプローラー。
		/// </summary>
		public StationExplorer StationExplorer
		{
			get { return this._StationExplorer; }
			set
			{
				// The items are cleared before the null checks, so assigning null leaves the list
				// empty.
				this.Items.Clear();

				_StationExplorer = value;
				if (_StationExplorer == null)
				{
					return;
				}

				TreeView tree = this._StationExplorer.View;
				if (tree == null)
				{
					return;
				}

				// Adding in pre-order puts each parent directly before its children, which makes
				// the indentation read as a tree.
				foreach (ItemNode node in tree.Nodes)
				{
					this.AddNode(node);
				}

				this.SelectedItem = this._StationExplorer.SelectedNode;
			}
		}

		/// <summary>
		/// ステーションエクスプローラーのツリービュー。
		/// </summary>
		private TreeView TreeView
		{
			get
			{
				StationExplorer tree = this.StationExplorer;
				if (tree == null)
				{
					return null;
				}
				return tree.View;
			}
		}

		/// <summary>
		/// ノードとその子ノードをコンボボックスに追加する
		/// </summary>
		/// <param name="node">TreeNode</param>
		private void AddNode(ItemNode node)
		{
			if (node == null)
			{
				return;
			}

			// Returning here also skips the recursion, so the children of such nodes are never
			// listed.
			if (node.IsTagWithDevice || node.IsTagWithSymbol)
			{
				//DeviceTag or SymbolTagは除く
				return;
			}
			this.Items.Add(node);

			foreach (ItemNode child in node.Nodes)
			{
				this.AddNode(child);
			}
		}

		/// <summary>
		/// アイテム描画
		/// </summary>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			base.OnDrawItem(e);

			if (this.Items.Count == 0)
			{
				return;
			}
			// An index of -1 means there is no item to draw, for instance an empty selection in
			// the edit area.
			if (e.Index <= -1)
			{
				return;
			}

			//状態を調べる
			bool isSelected = ((e.State &
				DrawItemState.Selected) == DrawItemState.Selected);
			// The edit area is drawn without indentation. In the drop-down list each level adds 16
			// pixels, so a level-2 node starts at X+32, its icon is a square as tall as the item,
			// and the text begins 2 pixels to the right of the icon.
			bool forEdit = (e.State &
				DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit;

			//BackColorとForeColorを決定する
			System.Drawing.Color backColor, foreColor;
			if (isSelected)
			{
				backColor = SystemColors.Highlight;
				foreColor = SystemColors.HighlightText;
			}
			else
			{
				backColor = this.BackColor;
				foreColor = this.ForeColor;
			}

			//TreeNodeを取得
			TreeNode node = (TreeNode)this.Items[e.Index];

			//X座標増分
			int indentDx = forEdit ? 0 : node.Level * 16;

			//アイコンを描くところ
			Rectangle rectIcon = new Rectangle(
				e.Bounds.X + indentDx,
				e.Bounds.Y,
				e.Bounds.Height,
				e.Bounds.Height);

			//アイコンを取得
			Image icon = this.GetIcon(node.ImageIndex);

			if (icon != null)
			{
				//アイコンを描画
				e.Graphics.DrawImage(icon, rectIcon);
			}

			//文字列を描くのに必要なサイズ
			SizeF sizeText = e.Graphics.MeasureString(node.Text, e.Font);

			//文字列を描くところ
			Rectangle textRect = new Rectangle(
				rectIcon.Right + 2,
				e.Bounds.Y,
				(int)sizeText.Width,
				e.Bounds.Height);

			//文字列を描く背景を描画
			e.Graphics.FillRectangle(new SolidBrush(backColor), textRect);

			//必要ならフォーカス
			if (isSelected)
			{
				// The focus rectangle covers only the text area, not the icon.
				ControlPaint.DrawFocusRectangle(e.Graphics, textRect, foreColor, backColor);
			}

			//文字列を描画
			e.Graphics.DrawString(node.Text, e.Font, new SolidBrush(foreColor),
				rectIcon.Right + 2, e.Bounds.Y + (e.Bounds.Height - sizeText.Height) / 2 + 1);
		}

		/// <summary>
		/// 指定したアイコンを取得する。
		/// </summary>
		/// <param name="imageIndex"></param>
		/// <returns></returns>
		private Image GetIcon(int imageIndex)
		{
			// Returns null for a negative index, a missing explorer or a missing ImageList;
			// otherwise the image at that index.
			if (imageIndex < 0)
			{
				return null;
			}
			TreeView tree = this.TreeView;
			if (tree == null)
			{
				return null;
			}
			ImageList imgs = tree.ImageList;
			if (imgs == null)
			{
				return null;
			}
			return imgs.Images[imageIndex];
		}
	}
}
