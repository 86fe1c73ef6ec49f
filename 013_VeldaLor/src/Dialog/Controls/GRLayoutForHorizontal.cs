/*
 * Two image radio buttons let the user choose between the inline and build-up group symbol layouts
 * for the horizontal drawing. The images are loaded from the class's resources. Pattern converts
 * between the checked button and tagGroupSymbolLayoutEnum. Each click on either button is passed
 * on as GroupLayoutChange, so the owner can read Pattern. The three interface initialisers do
 * nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VeldaLor.Interface;
using VeldaLor.OCXDefine;
using VeldaLor.Util;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// Groupのレイアウトの平面描画のレイアウトを設定するユーザーコントロールです。
	/// 平面描画でのみ表示されます。
	/// <seealso cref="VeldaLor.Dialog.FormGraphic.cs"/>
	/// </summary>
	public class GRLayoutForHorizontal : System.Windows.Forms.UserControl, VeldaLor.Interface.IVeldaLorDialogInit
	{
		private System.Windows.Forms.RadioButton InlineBtn;
		private System.Windows.Forms.RadioButton BuildupBtn;
		#region デザイナで生成されたフィールド/プロパティ
		//デザイナ変数
		private System.ComponentModel.Container components = null;

		#endregion デザイナで生成されたフィールド/プロパティ

		#region オーバーライドされましたフィールド
        /// <summary>
        /// パターンの設定および取得を行います。
        /// </summary>
        public tagGroupSymbolLayoutEnum Pattern
        {
            get
            {
                // Only InlineBtn is tested, so the result is BUILDUP whenever it is unchecked,
                // even when BuildupBtn is unchecked too.
                if (InlineBtn.Checked == true)
                    return tagGroupSymbolLayoutEnum.GROUPSYMBOLLAYOUT_INLINE;
                else
                    return tagGroupSymbolLayoutEnum.GROUPSYMBOLLAYOUT_BUILDUP;
            }
            set
            {
                switch (value)
                {
                    case tagGroupSymbolLayoutEnum.GROUPSYMBOLLAYOUT_INLINE:
                        InlineBtn.Checked = true;
                        BuildupBtn.Checked = false;
                        break;
                    case tagGroupSymbolLayoutEnum.GROUPSYMBOLLAYOUT_BUILDUP:
                        InlineBtn.Checked = false;
                        BuildupBtn.Checked = true;
                        break;
                    // Any value other than the two handled layouts falls back to the inline
                    // choice, exactly as GROUPSYMBOLLAYOUT_INLINE does.
                    default:
                        InlineBtn.Checked = true;
                        BuildupBtn.Checked = false;
                        break;
                }
            }
        }
		#endregion

		#region プロパティ
		public GRLayoutForHorizontal() : base()
		{
			this.InitializeComponent();
		}

        /// <summary>
        /// This property is write-only: it shows or hides both buttons, while the control itself
        /// keeps its own visibility.
        /// </summary>
        public bool VisibleSet
		{
			set 
			{
				this.InlineBtn.Visible = value;
				this.BuildupBtn.Visible = value;
			}
		}

		#endregion

		#region 初期化/後始末のメソッド
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

				// The button images came from the ResourceManager in InitializeComponent, so they
				// are released here together with their buttons.
				if (this.InlineBtn !=null)
				{
					if (this.InlineBtn.Image != null)
					{
						this.InlineBtn.Image.Dispose();
					}
					InlineBtn.Dispose();
				}
				if (this.BuildupBtn !=null)
				{
					if (this.BuildupBtn.Image != null)
					{
						this.BuildupBtn.Image.Dispose();
					}
					BuildupBtn.Dispose();
				}


			}
			base.Dispose( disposing );
		}
		#endregion

		#region コンポーネント デザイナで生成されたコード 

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GRLayoutForHorizontal));
			this.InlineBtn = new System.Windows.Forms.RadioButton();
			this.BuildupBtn = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// InlineBtn
			// 
			this.InlineBtn.Image = ((System.Drawing.Image)(resources.GetObject("InlineBtn.Image")));
			this.InlineBtn.Location = new System.Drawing.Point(8, 8);
			this.InlineBtn.Name = "InlineBtn";
			this.InlineBtn.Size = new System.Drawing.Size(176, 16);
			this.InlineBtn.TabIndex = 0;
			this.InlineBtn.Click += new System.EventHandler(this.LayoutBtn_Click);
			// 
			// BuildupBtn
			// 
			this.BuildupBtn.Image = ((System.Drawing.Image)(resources.GetObject("BuildupBtn.Image")));
			this.BuildupBtn.Location = new System.Drawing.Point(8, 32);
			this.BuildupBtn.Name = "BuildupBtn";
			this.BuildupBtn.Size = new System.Drawing.Size(168, 56);
			this.BuildupBtn.TabIndex = 0;
			this.BuildupBtn.Click += new System.EventHandler(this.LayoutBtn_Click);
			// 
			// GRLayoutForHorizontal
			// 
			this.Controls.Add(this.InlineBtn);
			this.Controls.Add(this.BuildupBtn);
			this.Name = "GRLayoutForHorizontal";
			this.Size = new System.Drawing.Size(184, 96);
			this.ResumeLayout(false);

		}

		#endregion

        #region IVeldaLorDialogInit メンバ

        public void InitializeString()
        {
		}

        public void InitializeControls()
        {
		}

        public void InitializeDataBindings()
        {
		}

		#endregion

        /// <summary>
        /// With AutoCheck, the clicked button is already checked when Click fires, so a handler
        /// reading Pattern sees the new choice; sender is the clicked button.
        /// </summary>
        private void LayoutBtn_Click(object sender, EventArgs e)
        {
            this.GroupLayoutChange(sender, e);
        }

        public event EventHandler GroupLayoutChange;
	}
}
