/*
 * Shows a list grid under a title label and makes the two act as one focusable control. The title
 * uses inactive colours when the control loads or loses focus, and active colours when focus
 * enters anywhere inside it. The grid's double-click and key-down are re-raised as this control's
 * own events, so subclasses handle them by overriding OnDoubleClick and OnKeyDown. A mouse press
 * on a grid cell first moves the current row to that cell, so a following double-click or Enter
 * acts on the pressed row.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using DalmeVik.Config.Items;
namespace DalmeVik.Config.Tool
{
    /// <summary>
    /// gridにタイトル(ラベル)をつけたコントロールです。
    /// </summary>
    public class GridWithTitle : UserControl
    {
        private System.ComponentModel.IContainer components;
        #region Form デザイナで生成されたコード

        protected System.Windows.Forms.Label lblTitle;
        protected FlexGridEX grdList;

        /// <summary>
        /// リソースをクリーンアップする
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.grdList = new FlexGridEX();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(367, 15);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // grdList
            // 
            this.grdList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdList.AllowEditing = false;
            this.grdList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.grdList.ColumnInfo = "1,0,0,0,0,80,Columns:0{Width:190;}\t";
            this.grdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdList.ExtendLastCol = true;
            this.grdList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdList.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.grdList.Location = new System.Drawing.Point(0, 15);
            this.grdList.Name = "grdList";
            this.grdList.Rows.Count = 1;
            this.grdList.Rows.DefaultSize = 16;
            this.grdList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdList.Size = new System.Drawing.Size(367, 102);
            this.grdList.TabIndex = 1;
            this.grdList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdList_KeyDown);
            this.grdList.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.grdList_BeforeMouseDown);
            this.grdList.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdList_AfterResizeColumn);
            this.grdList.DoubleClick += new System.EventHandler(this.grdList_DoubleClick);
            // 
            // GridWithTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdList);
            this.Controls.Add(this.lblTitle);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "GridWithTitle";
            this.Size = new System.Drawing.Size(367, 117);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public GridWithTitle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// このコントロールのタイトルです。
        /// </summary>
        public string Text
        {
            // The title lives in the label, so this property reads and writes the label text
            // rather than the control's own text.
            get { return this.lblTitle.Text; }
            set { this.lblTitle.Text = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Starts in the inactive colours, and only OnEnter switches them to the active ones.
            this.SetActiveTitleColor(false);
            base.OnLoad(e);
        }
        protected override void OnEnter(EventArgs e)
        {
            this.SetActiveTitleColor(true);
            base.OnEnter(e);
        }
        protected override void OnLeave(EventArgs e)
        {
            this.SetActiveTitleColor(false);
            base.OnLeave(e);
        }

        /// <summary>
        /// 色をセットします。
        /// </summary>
        private void SetActiveTitleColor(bool active)
        {
            this.lblTitle.ForeColor = active ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText;
            this.lblTitle.BackColor = active ? SystemColors.ActiveCaption : SystemColors.InactiveCaption;
        }

        /// <summary>
        /// リストの表示を消します。
        /// </summary>
        public virtual void Clear()
        {
            this.grdList.Clear();
        }

        private void grdList_DoubleClick(object sender, EventArgs e)
        {
            this.OnDoubleClick(e);
        }

        private void grdList_BeforeMouseDown(object sender, C1.Win.C1FlexGrid.BeforeMouseDownEventArgs e)
        {
            C1.Win.C1FlexGrid.HitTestInfo hit = this.grdList.HitTest(e.X, e.Y);
            // Presses on headers, borders or empty space leave the current row unchanged.
            if (hit.Type == C1.Win.C1FlexGrid.HitTestTypeEnum.Cell)
            {
                this.grdList.Row = hit.Row;
            }
        }
        private void grdList_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }
        private void grdList_AfterResizeColumn(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Column width changes how cell text wraps, so row heights are recomputed after each
            // resize.
            this.grdList.AutoSizeRows();
        }
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking the title moves focus to this control, so the title can select it just as
            // the grid can.
            this.Focus();
        }
    }
}
