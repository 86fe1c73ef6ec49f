/*
 * Provides a check box that, when a click leaves it checked, hides its top-level window, shows a
 * Selectxlscell dialog modally and keeps the chosen book and sheet/cell. A click that leaves it
 * unchecked reports the cancellation through OnSelectxlscellClose. A single dialog instance,
 * created in the constructor and disposed with the control, holds the state that ReplaceRefBook
 * and ReplaceRefCell read and write.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// チェックボックスにエイリアスを設定できるようにしたもの
	/// エイリアスはセルの参照モードとする
	/// </summary>
	public class AliasCheckBox : System.Windows.Forms.CheckBox
	{
		//デフォルトのダイアログ	
		private Selectxlscell m_selectxlscell;

		//エイリアス設定を受け取るイベント
		public OnSelectxlscellCloseEvent OnSelectxlscellClose;

		// 必要なデザイナ変数です。
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// AliasCheckBox の概要の説明です。
		/// コンストラクタ
		/// </summary>
		public AliasCheckBox()
		{
			InitializeComponent();

			// One dialog is reused for every click, so its FileName and SheetAndCell persist
			// between selections.
			m_selectxlscell = new Selectxlscell();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The field is set to null after disposal, so a second Dispose call does not
				// dispose the dialog twice.
				if(m_selectxlscell != null){
					m_selectxlscell.Dispose();
					m_selectxlscell = null;
				}

				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.Click += new System.EventHandler(this.AliasCheckBox_Click);
		}
		#endregion

		/// <summary>
		/// チェックボックスをチェックしたときのエイリアスとして参照設定を行う
		/// </summary>
		private void AliasCheckBox_Click(object sender, System.EventArgs e)
		{
			if(this.Checked){
				TopLevelControl.Visible = false;
				m_selectxlscell.ShowDialog(TopLevelControl);

				//キャンセルされなば、親のブックを残す
				//セルの取得を行う
				if(m_selectxlscell.DialogResult != DialogResult.OK){
					// The click has already toggled Checked to true, so reverting it here keeps
					// the box checked only when the dialog returned OK.
					this.Checked = false;
				}else{
					//現在オープン中のブックからの入力の場合、FileNameはnothingとなる
					this.ReplaceRefBook = m_selectxlscell.FileName;
					this.ReplaceRefCell = m_selectxlscell.SheetAndCell;
				}

				//セルの参照先を設定するイベントを送信
				if(OnSelectxlscellClose != null){
					// Handlers receive the dialog's result only after Checked has been settled.
					OnSelectxlscellClose(m_selectxlscell.DialogResult);
				}
				TopLevelControl.Visible = true;
			}else{
				//キャンセルする
				if(OnSelectxlscellClose != null){
					// Unchecking opens no dialog and raises the event with DialogResult.Abort.
					OnSelectxlscellClose(DialogResult.Abort);
				}
			}
		}

		/// <summary>
		/// OnSelectBookプロパティ
		/// </summary>
		public string ReplaceRefBook
		{
			// Both properties pass straight through to the dialog, so setting them changes what
			// the dialog holds the next time it is shown.
			get
			{
				return m_selectxlscell.FileName;
			}
			set
			{
				m_selectxlscell.FileName = value;
			}
		}

		/// <summary>
		/// OnSHeetAndCellプロパティ
		/// </summary>
		public string ReplaceRefCell
		{
			get
			{
				return m_selectxlscell.SheetAndCell;
			}
			set
			{
				m_selectxlscell.SheetAndCell = value;
			}
		}
	}
}
