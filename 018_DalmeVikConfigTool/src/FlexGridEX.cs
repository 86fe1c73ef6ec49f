/*
 * Extends C1FlexGrid so the selection highlight turns gray while the grid lacks focus. EndInit
 * (outside design mode) and OnLeave save the current highlight colors into a BackupStyle, then
 * apply WindowText on Control. OnEnter copies the saved colors back. The grid also auto-sizes a
 * column when its header is double-clicked, finds rows by UserData, and clears its data rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

namespace DalmeVik.Config.Tool
{
		public class FlexGridEX : C1FlexGrid
		{

				/// <summary>
				/// Stays null until the first save. An OnEnter before any save leaves the highlight
				/// unchanged.
				/// </summary>
				private BackupStyle HighlightStyle;

				public FlexGridEX()
				{
				}
				public override void EndInit()
				{
						if (!base.DesignMode)
						{
								SetHighlightColor(false);
						}
						// The Normal style takes the control's Font, so cells use the font set on
						// the grid.
						Styles["Normal"].Font = this.Font;

						base.EndInit();
				}

				protected override void OnEnter(EventArgs e)
				{
						SetHighlightColor(true);

						base.OnEnter(e);
				}
				protected override void OnLeave(EventArgs e)
				{
						SetHighlightColor(false);

						base.OnLeave(e);
				}

				protected override void OnBeforeDoubleClick(BeforeMouseDownEventArgs e)
				{
						if (e.Button != MouseButtons.Left)
								return;

						HitTestInfo hit = HitTest(e.X, e.Y);
						if (hit.Type == HitTestTypeEnum.ColumnHeader)
						{

								if (hit.Column > -1)
								{
										AutoSizeCol(hit.Column);
										base.AutoSizeRows();
								}

								// Cancelling stops the grid's own double-click handling for any
								// header hit, whether or not a column was found.
								e.Cancel = true;
						}

						base.OnBeforeDoubleClick(e);
				}

				private void SetHighlightColor(bool active)
				{
						CellStyle highlight = base.Styles.Highlight;

						if (active)
						{
								if (HighlightStyle != null)
								{
										if (highlight.ForeColor != HighlightStyle.ForeColor)
												highlight.ForeColor = HighlightStyle.ForeColor;
										if (highlight.BackColor != HighlightStyle.BackColor)
												highlight.BackColor = HighlightStyle.BackColor;
								}
						}
						else
						{
								if (HighlightStyle == null)
										HighlightStyle = new BackupStyle();
								HighlightStyle.Backup(highlight);

								highlight.ForeColor = SystemColors.WindowText;
								highlight.BackColor = SystemColors.Control;
						}
				}

				public Row FindRow(object userdata)
				{
						if (userdata == null)
						{
								return null;
						}
						// Compares UserData by reference and returns the first matching row. A
						// null key returns null before the search.
						foreach (Row row in this.Rows)
						{
								if (row != null && row.UserData == userdata)
								{
										return row;
								}
						}
						return null;
				}

				public void Clear()
				{
						// Moves the cursor to row 0, then cuts the row count back to the fixed
						// rows. Header rows stay and all data rows are removed.
						Row = 0;
						Rows.Count = Rows.Fixed;
				}

				
				private class BackupStyle
				{
						private Color _ForeColor = SystemColors.WindowText;
						private Color _BackColor = SystemColors.Window;

						public Color ForeColor{
								get { return _ForeColor; }
								set
								{
										if (value != _ForeColor)
												_ForeColor = value;
								}
						}

						public Color BackColor
						{
								get { return _BackColor; }
								set
								{
										if (value != _BackColor)
												_BackColor = value;
								}
						}

						public void Backup(CellStyle style)
						{
								if (style == null)
										return;

								ForeColor = style.ForeColor;
								BackColor = style.BackColor;
						}
				}
		}
}
