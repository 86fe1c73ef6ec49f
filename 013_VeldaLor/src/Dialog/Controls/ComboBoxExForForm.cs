/*
 * A combo box that can block keyboard typing while still allowing Tab and Up/Down navigation. With
 * InputEnabled false, the default, OnKeyDown passes only those three keys to the base handler and
 * OnKeyPress marks every character handled. With it true, both defer to the base unchanged.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// ComboBoxExForForm の概要の説明です。
	/// </summary>
	public class ComboBoxExForForm : System.Windows.Forms.ComboBox
	{
		bool	inputEnabled = false;
		private System.ComponentModel.Container components = null;


		public ComboBoxExForForm()
		{
			InitializeComponent();
		}

		// オーバーライド Dispose を実行して、コンポーネント一覧をクリーンアップします。
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナ生成コード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			if( inputEnabled )
			{
				base.OnKeyDown (e);
			}
			else
			{
				// Tabキー/カーソルキー
				switch( e.KeyCode )
				{
				case Keys.Tab:
				case Keys.Up:
				case Keys.Down:
					base.OnKeyDown(e);
					break;

				default:	// それ以外のキーは入力を抑制する
					e.Handled = true;
					// The original event is marked handled, and KeyDown subscribers receive
					// Keys.None instead of the real key.
					base.OnKeyDown(new KeyEventArgs(Keys.None));
					break;
				}
			}
		}


		protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
		{
			if( !inputEnabled )
			{
				e.Handled = true;
			}

			base.OnKeyPress (e);
		}


		[DefaultValue(false)]
		public bool InputEnabled
		{
			get{ return inputEnabled; }
			set{ inputEnabled = value;}
		}
	}
}
