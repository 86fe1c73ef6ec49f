using System.Drawing;
using System.Windows.Forms;

namespace DalmeVik.Config.Tool
{
    /// <summary>
    /// アイテムＩＤの階層を表示するユーザーコントロールです。
    /// </summary>
    partial class ItemIDView
    {
        /// <summary>
        /// 未使用のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            tvItemIDView = new System.Windows.Forms.TreeView();

            SuspendLayout();

            // tvItemIDView
            tvItemIDView.BorderStyle = BorderStyle.None;
            tvItemIDView.Dock = DockStyle.Fill;
            tvItemIDView.HideSelection = false;
            tvItemIDView.ItemHeight = 17;
            tvItemIDView.Location = new Point(0, 0);
            tvItemIDView.Name = "tvItemIDView";
            tvItemIDView.Size = new Size(150, 150);
            tvItemIDView.TabIndex = 0;
            tvItemIDView.AfterSelect += new TreeViewEventHandler(tvItemIDView_AfterSelect);
            tvItemIDView.MouseDown += new MouseEventHandler(tvItemIDView_MouseDown);
            // ItemIDView
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(this.tvItemIDView);
            Name = "ItemIDView";
            ResumeLayout(false);
        }
        
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// アイテムの階層ツリーを表示するツリービュー。
        /// </summary>
        TreeView tvItemIDView = null;
        #endregion

        /// <summary>
        /// アイテムＩＤの選択変更イベントのデリゲートです。
        /// </summary>
        /// <param name="sender">イベントを発生させたインスタンス。</param>
        /// <param name="e">イベントに関する情報。</param>
        public delegate void AfterSelectEventHandler(object sender,
                                    TreeViewEventArgs e);

        /// <summary>
        /// TreeViewのノードが選択された時に発生します。
        /// </summary>
        event AfterSelectEventHandler d;

        /// <summary>
        /// TreeViewのノードが選択された時に発生します。
        /// </summary>
        public event AfterSelectEventHandler AfterSelect
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                d += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                d -= value;
            }
        }
    }
}
