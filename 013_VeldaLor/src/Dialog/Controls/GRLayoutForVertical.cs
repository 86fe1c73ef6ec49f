/*
 * Two image radio buttons, placed side by side, let the user choose the inline or build-up group
 * symbol layout for the vertical drawing. Pattern converts between the checked button and
 * tagGroupSymbolLayoutEnum. LoadDataFromParameterTable checks the button matching
 * ParameterTable.GRSymLayout. Every click on either button is raised again as GroupLayoutChange.
 * SaveDataToParameterTable leaves the table as it is and returns VeldaLorOK.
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
    /// Groupのレイアウトの縦型描画のレイアウトを設定するユーザーコントロールです。
    /// 縦型描画でのみ表示されます。
    /// <seealso cref="VeldaLor.Dialog.FormGraphic.cs"/>
    /// </summary>
    public class GRLayoutForVertical : System.Windows.Forms.UserControl, IVeldaLorDialogInit, IVeldaLorDialogDataExchange
	{
		#region デザイナで生成されたフィールド/プロパティ
		#endregion デザイナで生成されたフィールド/プロパティ

		#region オーバーライドされましたフィールド
        /// <summary>
        /// パターンの設定および取得を行います。
        /// </summary>
        public tagGroupSymbolLayoutEnum Pattern
        {
            get
            {
                // Only InlineBtn is read, so the result is BUILDUP when InlineBtn is unchecked,
                // even if neither button is checked.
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
                    // Any value that is neither layout selects the inline button.
                    default:
                        InlineBtn.Checked = true;
                        BuildupBtn.Checked = false;
                        break;
                }
            }
        }
		#endregion

		#region プロパティ
		public GRLayoutForVertical() :base()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// This property is write-only and changes only the two buttons' visibility, not the
		/// control's own.
		/// </summary>
		public bool VisibleSet
		{
            set {
                this.InlineBtn.Visible  = value;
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

				// Each button's resource image is disposed before the button itself; base.Dispose
				// then releases whatever remains.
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
		private System.Windows.Forms.RadioButton BuildupBtn;
		private System.Windows.Forms.RadioButton InlineBtn;
		private System.ComponentModel.Container components = null;

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GRLayoutForVertical));
			this.InlineBtn = new System.Windows.Forms.RadioButton();
			this.BuildupBtn = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// InlineBtn
			// 
			this.InlineBtn.Image = ((System.Drawing.Image)(resources.GetObject("InlineBtn.Image")));
			this.InlineBtn.Location = new System.Drawing.Point(8, 0);
			this.InlineBtn.Name = "InlineBtn";
			this.InlineBtn.Size = new System.Drawing.Size(64, 72);
			this.InlineBtn.TabIndex = 0;
			this.InlineBtn.Click += new System.EventHandler(this.LayoutBtn_Click);
			// 
			// BuildupBtn
			// 
			this.BuildupBtn.Image = ((System.Drawing.Image)(resources.GetObject("BuildupBtn.Image")));
			this.BuildupBtn.Location = new System.Drawing.Point(80, 8);
			this.BuildupBtn.Name = "BuildupBtn";
			this.BuildupBtn.Size = new System.Drawing.Size(120, 56);
			this.BuildupBtn.TabIndex = 1;
			this.BuildupBtn.Click += new System.EventHandler(this.LayoutBtn_Click);
			// 
			// GRLayoutForVertical
			// 
			this.Controls.Add(this.BuildupBtn);
			this.Controls.Add(this.InlineBtn);
			this.Name = "GRLayoutForVertical";
			this.Size = new System.Drawing.Size(208, 72);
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

        #region IVeldaLorDialogDataExchange メンバ

        public int LoadDataFromParameterTable(ParameterTable paramTbl)
        {
            // Each button gets its own comparison. For example, INLINE gives InlineBtn true and
            // BuildupBtn false. A GRSymLayout matching neither value leaves both buttons
            // unchecked, and Pattern then reads BUILDUP.
            InlineBtn.Checked = (paramTbl.GRSymLayout == tagGroupSymbolLayoutEnum.GROUPSYMBOLLAYOUT_INLINE);
            BuildupBtn.Checked = (paramTbl.GRSymLayout == tagGroupSymbolLayoutEnum.GROUPSYMBOLLAYOUT_BUILDUP);
            return VeldaLorErrMgr.VeldaLorOK;
        }

        public int SaveDataToParameterTable(ParameterTable paramTbl)
        {
            return VeldaLorErrMgr.VeldaLorOK;
        }

        #endregion

        /// <summary>
        /// AutoCheck has already checked the clicked button before Click is raised, so a handler
        /// reading Pattern gets the new layout; sender is that button.
        /// </summary>
        private void LayoutBtn_Click(object sender, EventArgs e)
        {
            this.GroupLayoutChange(sender, e);
        }

        #region Events

        public event EventHandler GroupLayoutChange;
        #endregion
    }
}
