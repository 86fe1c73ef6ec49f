/*
 * Shows a read-only unique ID and two grids, primary and secondary, that edit one shared run order
 * list. At runtime the constructor loads the trigger list from the RunOrderListManager singleton
 * and gives the same IRunOrder to both grids. SetParameter passes the unique ID to both grids and
 * refreshes them. SetRunOrderList commits both grids, then either assigns or pushes the list,
 * depending on the state of the dialog three parents up. Editing a trigger hides the top-level
 * window and reloads the lists afterward. It then tells every other live instance through a static
 * delegate, and raises NodeListUpdate when the node property rows changed.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using APSTCommon.Class;
using VeldaLor.RunOrderList;
using APSTLw;
using VeldaLor.UtilStr;
using VeldaLor.Interface;
using VeldaLor.Util;
using APSTEnv;
using APSTTools;


namespace VeldaLor.Dialog.Controls
{
	public class TriggerSetupCtrl : UpdateNodeBase, IVeldaLorDialogInit
	{
		private Lw lw = new Lw("TriggerSetupCtrl");
		#region フィールド

		private System.Windows.Forms.Label lbl_UniqueID;
		/// <summary>
		/// Holds the unique ID as text, and GetUniqueID parses it back, so it must always hold a
		/// valid long.
		/// </summary>
		private System.Windows.Forms.TextBox txtBoxUnigqueID;
		private System.Windows.Forms.Label lbl_TriggerExplanation;
		private System.Windows.Forms.Button btn_NewTrigger;
		private System.Windows.Forms.Button btn_NewButton;
		private System.Windows.Forms.GroupBox grSecondlyFunction;
		private System.Windows.Forms.GroupBox grPrimaryFunction;
		private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbl_RunOrderListExplanation;
        public TriggerSetupGridCtrl triggerSetupGridCtrlPrimary;
        /// <summary>
        /// Unlike the primary grid, the designer gives this grid ActionOperation "Write" rather
        /// than null.
        /// </summary>
        public TriggerSetupGridCtrl triggerSetupGridCtrlSecondly;
		private System.ComponentModel.Container components = null;
		#endregion

		#region メンバー変数
        /// <summary>
        /// The one run order list that both grids edit, and what SetRunOrderList hands to the
        /// manager. It stays null when the constructor runs outside runtime mode.
        /// </summary>
        IRunOrder m_infRunOrder = null;
        private IDialogState m_Owner = null;
        #endregion

        #region デリゲート
        /// <summary>
        /// トリガーリストを更新するデリゲートのリストを表します｡
        /// </summary>
        /// <param name="control">  更新を要求したControl </param>
        delegate void TriggerListUpdateDelegateLocal(Control control);

        #endregion
        /// <summary>
        /// Static, so it is shared by every instance in the process. Each constructor adds its own
        /// handler and Dispose removes it. The removal matches because delegate equality compares
        /// target and method, not the delegate instance.
        /// </summary>
        static private TriggerListUpdateDelegateLocal TriggerListUpdate;

        #region プロパティ
        public string PrimaryFunctionText 
        {
            get { return this.grPrimaryFunction.Text; }
            set { this.grPrimaryFunction.Text = value; }
        }

        public string SecondlyFunctionText
        {
            get { return this.grSecondlyFunction.Text; }
            set { this.grSecondlyFunction.Text = value; }
        }

        [DefaultValue(true)]
        public bool SecondlyFunctionEnabled
        {
            // True only when both the group box and the grid are visible. Control.Visible also
            // reflects the parent chain, so this can read false while the control is hidden even
            // though it was set true.
            get { return this.grSecondlyFunction.Visible && this.triggerSetupGridCtrlSecondly.Visible; }
            set
            {
                this.grSecondlyFunction.Visible = value;
                this.triggerSetupGridCtrlSecondly.Visible = value;
            }
        }

        #endregion

        #region コンストラクタ・デストラクタ

        public TriggerSetupCtrl()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
            // In design mode the manager is not touched, so the grids get no run order list.
            if ( VisualStudioProperty.IsRuntimeMode() )
            {
                // Must run before CurrentRunOrderList is read, so the grids start from a freshly
                // loaded list.
                RunOrderListManager.Instance.LoadTriggerList();
                m_infRunOrder = RunOrderListManager.Instance.CurrentRunOrderList;

                triggerSetupGridCtrlPrimary.InitializeRunOrderList(m_infRunOrder);
                triggerSetupGridCtrlSecondly.InitializeRunOrderList(m_infRunOrder);
            }
            // Subscribed in both design and runtime mode, and undone only by Dispose(true).
            TriggerListUpdate += new TriggerListUpdateDelegateLocal(TriggerUpdateLocal);
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{

				if( components != null )
					components.Dispose();
                TriggerListUpdate -= new TriggerListUpdateDelegateLocal(TriggerUpdateLocal);
			}
			base.Dispose( disposing );
		}

		#endregion
        
		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TriggerSetupCtrl));
            this.lbl_UniqueID = new System.Windows.Forms.Label();
            this.txtBoxUnigqueID = new System.Windows.Forms.TextBox();
            this.lbl_TriggerExplanation = new System.Windows.Forms.Label();
            this.btn_NewTrigger = new System.Windows.Forms.Button();
            this.btn_NewButton = new System.Windows.Forms.Button();
            this.grSecondlyFunction = new System.Windows.Forms.GroupBox();
            this.triggerSetupGridCtrlSecondly = new VeldaLor.Dialog.Controls.TriggerSetupGridCtrl();
            this.grPrimaryFunction = new System.Windows.Forms.GroupBox();
            this.triggerSetupGridCtrlPrimary = new VeldaLor.Dialog.Controls.TriggerSetupGridCtrl();
            this.lbl_RunOrderListExplanation = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.grSecondlyFunction.SuspendLayout();
            this.grPrimaryFunction.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_UniqueID
            // 
            this.lbl_UniqueID.AccessibleDescription = resources.GetString("lbl_UniqueID.AccessibleDescription");
            this.lbl_UniqueID.AccessibleName = resources.GetString("lbl_UniqueID.AccessibleName");
            this.lbl_UniqueID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_UniqueID.Anchor")));
            this.lbl_UniqueID.AutoSize = ((bool)(resources.GetObject("lbl_UniqueID.AutoSize")));
            this.lbl_UniqueID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_UniqueID.Dock")));
            this.lbl_UniqueID.Enabled = ((bool)(resources.GetObject("lbl_UniqueID.Enabled")));
            this.lbl_UniqueID.Font = ((System.Drawing.Font)(resources.GetObject("lbl_UniqueID.Font")));
            this.lbl_UniqueID.Image = ((System.Drawing.Image)(resources.GetObject("lbl_UniqueID.Image")));
            this.lbl_UniqueID.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_UniqueID.ImageAlign")));
            this.lbl_UniqueID.ImageIndex = ((int)(resources.GetObject("lbl_UniqueID.ImageIndex")));
            this.lbl_UniqueID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_UniqueID.ImeMode")));
            this.lbl_UniqueID.Location = ((System.Drawing.Point)(resources.GetObject("lbl_UniqueID.Location")));
            this.lbl_UniqueID.Name = "lbl_UniqueID";
            this.lbl_UniqueID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_UniqueID.RightToLeft")));
            this.lbl_UniqueID.Size = ((System.Drawing.Size)(resources.GetObject("lbl_UniqueID.Size")));
            this.lbl_UniqueID.TabIndex = ((int)(resources.GetObject("lbl_UniqueID.TabIndex")));
            this.lbl_UniqueID.Text = resources.GetString("lbl_UniqueID.Text");
            this.lbl_UniqueID.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_UniqueID.TextAlign")));
            this.lbl_UniqueID.Visible = ((bool)(resources.GetObject("lbl_UniqueID.Visible")));
            // 
            // txtBoxUnigqueID
            // 
            this.txtBoxUnigqueID.AccessibleDescription = resources.GetString("txtBoxUnigqueID.AccessibleDescription");
            this.txtBoxUnigqueID.AccessibleName = resources.GetString("txtBoxUnigqueID.AccessibleName");
            this.txtBoxUnigqueID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtBoxUnigqueID.Anchor")));
            this.txtBoxUnigqueID.AutoSize = ((bool)(resources.GetObject("txtBoxUnigqueID.AutoSize")));
            this.txtBoxUnigqueID.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtBoxUnigqueID.BackgroundImage")));
            this.txtBoxUnigqueID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtBoxUnigqueID.Dock")));
            this.txtBoxUnigqueID.Enabled = ((bool)(resources.GetObject("txtBoxUnigqueID.Enabled")));
            this.txtBoxUnigqueID.Font = ((System.Drawing.Font)(resources.GetObject("txtBoxUnigqueID.Font")));
            this.txtBoxUnigqueID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtBoxUnigqueID.ImeMode")));
            this.txtBoxUnigqueID.Location = ((System.Drawing.Point)(resources.GetObject("txtBoxUnigqueID.Location")));
            this.txtBoxUnigqueID.MaxLength = ((int)(resources.GetObject("txtBoxUnigqueID.MaxLength")));
            this.txtBoxUnigqueID.Multiline = ((bool)(resources.GetObject("txtBoxUnigqueID.Multiline")));
            this.txtBoxUnigqueID.Name = "txtBoxUnigqueID";
            this.txtBoxUnigqueID.PasswordChar = ((char)(resources.GetObject("txtBoxUnigqueID.PasswordChar")));
            this.txtBoxUnigqueID.ReadOnly = true;
            this.txtBoxUnigqueID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtBoxUnigqueID.RightToLeft")));
            this.txtBoxUnigqueID.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtBoxUnigqueID.ScrollBars")));
            this.txtBoxUnigqueID.Size = ((System.Drawing.Size)(resources.GetObject("txtBoxUnigqueID.Size")));
            this.txtBoxUnigqueID.TabIndex = ((int)(resources.GetObject("txtBoxUnigqueID.TabIndex")));
            this.txtBoxUnigqueID.Text = resources.GetString("txtBoxUnigqueID.Text");
            this.txtBoxUnigqueID.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtBoxUnigqueID.TextAlign")));
            this.txtBoxUnigqueID.Visible = ((bool)(resources.GetObject("txtBoxUnigqueID.Visible")));
            this.txtBoxUnigqueID.WordWrap = ((bool)(resources.GetObject("txtBoxUnigqueID.WordWrap")));
            // 
            // lbl_TriggerExplanation
            // 
            this.lbl_TriggerExplanation.AccessibleDescription = resources.GetString("lbl_TriggerExplanation.AccessibleDescription");
            this.lbl_TriggerExplanation.AccessibleName = resources.GetString("lbl_TriggerExplanation.AccessibleName");
            this.lbl_TriggerExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_TriggerExplanation.Anchor")));
            this.lbl_TriggerExplanation.AutoSize = ((bool)(resources.GetObject("lbl_TriggerExplanation.AutoSize")));
            this.lbl_TriggerExplanation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_TriggerExplanation.Dock")));
            this.lbl_TriggerExplanation.Enabled = ((bool)(resources.GetObject("lbl_TriggerExplanation.Enabled")));
            this.lbl_TriggerExplanation.Font = ((System.Drawing.Font)(resources.GetObject("lbl_TriggerExplanation.Font")));
            this.lbl_TriggerExplanation.Image = ((System.Drawing.Image)(resources.GetObject("lbl_TriggerExplanation.Image")));
            this.lbl_TriggerExplanation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_TriggerExplanation.ImageAlign")));
            this.lbl_TriggerExplanation.ImageIndex = ((int)(resources.GetObject("lbl_TriggerExplanation.ImageIndex")));
            this.lbl_TriggerExplanation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_TriggerExplanation.ImeMode")));
            this.lbl_TriggerExplanation.Location = ((System.Drawing.Point)(resources.GetObject("lbl_TriggerExplanation.Location")));
            this.lbl_TriggerExplanation.Name = "lbl_TriggerExplanation";
            this.lbl_TriggerExplanation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_TriggerExplanation.RightToLeft")));
            this.lbl_TriggerExplanation.Size = ((System.Drawing.Size)(resources.GetObject("lbl_TriggerExplanation.Size")));
            this.lbl_TriggerExplanation.TabIndex = ((int)(resources.GetObject("lbl_TriggerExplanation.TabIndex")));
            this.lbl_TriggerExplanation.Text = resources.GetString("lbl_TriggerExplanation.Text");
            this.lbl_TriggerExplanation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_TriggerExplanation.TextAlign")));
            this.lbl_TriggerExplanation.Visible = ((bool)(resources.GetObject("lbl_TriggerExplanation.Visible")));
            // 
            // btn_NewTrigger
            // 
            this.btn_NewTrigger.AccessibleDescription = resources.GetString("btn_NewTrigger.AccessibleDescription");
            this.btn_NewTrigger.AccessibleName = resources.GetString("btn_NewTrigger.AccessibleName");
            this.btn_NewTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_NewTrigger.Anchor")));
            this.btn_NewTrigger.BackColor = System.Drawing.SystemColors.Window;
            this.btn_NewTrigger.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_NewTrigger.BackgroundImage")));
            this.btn_NewTrigger.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_NewTrigger.Dock")));
            this.btn_NewTrigger.Enabled = ((bool)(resources.GetObject("btn_NewTrigger.Enabled")));
            this.btn_NewTrigger.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_NewTrigger.FlatStyle")));
            this.btn_NewTrigger.Font = ((System.Drawing.Font)(resources.GetObject("btn_NewTrigger.Font")));
            this.btn_NewTrigger.Image = ((System.Drawing.Image)(resources.GetObject("btn_NewTrigger.Image")));
            this.btn_NewTrigger.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_NewTrigger.ImageAlign")));
            this.btn_NewTrigger.ImageIndex = ((int)(resources.GetObject("btn_NewTrigger.ImageIndex")));
            this.btn_NewTrigger.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_NewTrigger.ImeMode")));
            this.btn_NewTrigger.Location = ((System.Drawing.Point)(resources.GetObject("btn_NewTrigger.Location")));
            this.btn_NewTrigger.Name = "btn_NewTrigger";
            this.btn_NewTrigger.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_NewTrigger.RightToLeft")));
            this.btn_NewTrigger.Size = ((System.Drawing.Size)(resources.GetObject("btn_NewTrigger.Size")));
            this.btn_NewTrigger.TabIndex = ((int)(resources.GetObject("btn_NewTrigger.TabIndex")));
            this.btn_NewTrigger.Text = resources.GetString("btn_NewTrigger.Text");
            this.btn_NewTrigger.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_NewTrigger.TextAlign")));
            this.btn_NewTrigger.Visible = ((bool)(resources.GetObject("btn_NewTrigger.Visible")));
            this.btn_NewTrigger.Click += new System.EventHandler(this.btn_NewTrigger_Click);
            // 
            // btn_NewButton
            // 
            this.btn_NewButton.AccessibleDescription = resources.GetString("btn_NewButton.AccessibleDescription");
            this.btn_NewButton.AccessibleName = resources.GetString("btn_NewButton.AccessibleName");
            this.btn_NewButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_NewButton.Anchor")));
            this.btn_NewButton.BackColor = System.Drawing.SystemColors.Window;
            this.btn_NewButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_NewButton.BackgroundImage")));
            this.btn_NewButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_NewButton.Dock")));
            this.btn_NewButton.Enabled = ((bool)(resources.GetObject("btn_NewButton.Enabled")));
            this.btn_NewButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_NewButton.FlatStyle")));
            this.btn_NewButton.Font = ((System.Drawing.Font)(resources.GetObject("btn_NewButton.Font")));
            this.btn_NewButton.Image = ((System.Drawing.Image)(resources.GetObject("btn_NewButton.Image")));
            this.btn_NewButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_NewButton.ImageAlign")));
            this.btn_NewButton.ImageIndex = ((int)(resources.GetObject("btn_NewButton.ImageIndex")));
            this.btn_NewButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_NewButton.ImeMode")));
            this.btn_NewButton.Location = ((System.Drawing.Point)(resources.GetObject("btn_NewButton.Location")));
            this.btn_NewButton.Name = "btn_NewButton";
            this.btn_NewButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_NewButton.RightToLeft")));
            this.btn_NewButton.Size = ((System.Drawing.Size)(resources.GetObject("btn_NewButton.Size")));
            this.btn_NewButton.TabIndex = ((int)(resources.GetObject("btn_NewButton.TabIndex")));
            this.btn_NewButton.Text = resources.GetString("btn_NewButton.Text");
            this.btn_NewButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_NewButton.TextAlign")));
            this.btn_NewButton.Visible = ((bool)(resources.GetObject("btn_NewButton.Visible")));
            this.btn_NewButton.Click += new System.EventHandler(this.btn_NewButton_Click);
            // 
            // grSecondlyFunction
            // 
            this.grSecondlyFunction.AccessibleDescription = resources.GetString("grSecondlyFunction.AccessibleDescription");
            this.grSecondlyFunction.AccessibleName = resources.GetString("grSecondlyFunction.AccessibleName");
            this.grSecondlyFunction.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grSecondlyFunction.Anchor")));
            this.grSecondlyFunction.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grSecondlyFunction.BackgroundImage")));
            this.grSecondlyFunction.Controls.Add(this.triggerSetupGridCtrlSecondly);
            this.grSecondlyFunction.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grSecondlyFunction.Dock")));
            this.grSecondlyFunction.Enabled = ((bool)(resources.GetObject("grSecondlyFunction.Enabled")));
            this.grSecondlyFunction.Font = ((System.Drawing.Font)(resources.GetObject("grSecondlyFunction.Font")));
            this.grSecondlyFunction.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grSecondlyFunction.ImeMode")));
            this.grSecondlyFunction.Location = ((System.Drawing.Point)(resources.GetObject("grSecondlyFunction.Location")));
            this.grSecondlyFunction.Name = "grSecondlyFunction";
            this.grSecondlyFunction.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grSecondlyFunction.RightToLeft")));
            this.grSecondlyFunction.Size = ((System.Drawing.Size)(resources.GetObject("grSecondlyFunction.Size")));
            this.grSecondlyFunction.TabIndex = ((int)(resources.GetObject("grSecondlyFunction.TabIndex")));
            this.grSecondlyFunction.TabStop = false;
            this.grSecondlyFunction.Text = resources.GetString("grSecondlyFunction.Text");
            this.grSecondlyFunction.Visible = ((bool)(resources.GetObject("grSecondlyFunction.Visible")));
            // 
            // triggerSetupGridCtrlSecondly
            // 
            this.triggerSetupGridCtrlSecondly.AccessibleDescription = resources.GetString("triggerSetupGridCtrlSecondly.AccessibleDescription");
            this.triggerSetupGridCtrlSecondly.AccessibleName = resources.GetString("triggerSetupGridCtrlSecondly.AccessibleName");
            this.triggerSetupGridCtrlSecondly.ActionAreaNumber = 0;
            this.triggerSetupGridCtrlSecondly.ActionOperation = "Write";
            this.triggerSetupGridCtrlSecondly.ActionType = null;
            this.triggerSetupGridCtrlSecondly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("triggerSetupGridCtrlSecondly.Anchor")));
            this.triggerSetupGridCtrlSecondly.AutoScroll = ((bool)(resources.GetObject("triggerSetupGridCtrlSecondly.AutoScroll")));
            this.triggerSetupGridCtrlSecondly.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("triggerSetupGridCtrlSecondly.AutoScrollMargin")));
            this.triggerSetupGridCtrlSecondly.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("triggerSetupGridCtrlSecondly.AutoScrollMinSize")));
            this.triggerSetupGridCtrlSecondly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("triggerSetupGridCtrlSecondly.BackgroundImage")));
            this.triggerSetupGridCtrlSecondly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("triggerSetupGridCtrlSecondly.Dock")));
            this.triggerSetupGridCtrlSecondly.Enabled = ((bool)(resources.GetObject("triggerSetupGridCtrlSecondly.Enabled")));
            this.triggerSetupGridCtrlSecondly.Font = ((System.Drawing.Font)(resources.GetObject("triggerSetupGridCtrlSecondly.Font")));
            this.triggerSetupGridCtrlSecondly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("triggerSetupGridCtrlSecondly.ImeMode")));
            this.triggerSetupGridCtrlSecondly.Location = ((System.Drawing.Point)(resources.GetObject("triggerSetupGridCtrlSecondly.Location")));
            this.triggerSetupGridCtrlSecondly.Name = "triggerSetupGridCtrlSecondly";
            this.triggerSetupGridCtrlSecondly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("triggerSetupGridCtrlSecondly.RightToLeft")));
            this.triggerSetupGridCtrlSecondly.Size = ((System.Drawing.Size)(resources.GetObject("triggerSetupGridCtrlSecondly.Size")));
            this.triggerSetupGridCtrlSecondly.TabIndex = ((int)(resources.GetObject("triggerSetupGridCtrlSecondly.TabIndex")));
            this.triggerSetupGridCtrlSecondly.Visible = ((bool)(resources.GetObject("triggerSetupGridCtrlSecondly.Visible")));
            this.triggerSetupGridCtrlSecondly.TriggerEdit += new VeldaLor.Dialog.Controls.TriggerEditEventHandler(this.TriggerEditEventHandler);
            // 
            // grPrimaryFunction
            // 
            this.grPrimaryFunction.AccessibleDescription = resources.GetString("grPrimaryFunction.AccessibleDescription");
            this.grPrimaryFunction.AccessibleName = resources.GetString("grPrimaryFunction.AccessibleName");
            this.grPrimaryFunction.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grPrimaryFunction.Anchor")));
            this.grPrimaryFunction.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grPrimaryFunction.BackgroundImage")));
            this.grPrimaryFunction.Controls.Add(this.triggerSetupGridCtrlPrimary);
            this.grPrimaryFunction.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grPrimaryFunction.Dock")));
            this.grPrimaryFunction.Enabled = ((bool)(resources.GetObject("grPrimaryFunction.Enabled")));
            this.grPrimaryFunction.Font = ((System.Drawing.Font)(resources.GetObject("grPrimaryFunction.Font")));
            this.grPrimaryFunction.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grPrimaryFunction.ImeMode")));
            this.grPrimaryFunction.Location = ((System.Drawing.Point)(resources.GetObject("grPrimaryFunction.Location")));
            this.grPrimaryFunction.Name = "grPrimaryFunction";
            this.grPrimaryFunction.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grPrimaryFunction.RightToLeft")));
            this.grPrimaryFunction.Size = ((System.Drawing.Size)(resources.GetObject("grPrimaryFunction.Size")));
            this.grPrimaryFunction.TabIndex = ((int)(resources.GetObject("grPrimaryFunction.TabIndex")));
            this.grPrimaryFunction.TabStop = false;
            this.grPrimaryFunction.Text = resources.GetString("grPrimaryFunction.Text");
            this.grPrimaryFunction.Visible = ((bool)(resources.GetObject("grPrimaryFunction.Visible")));
            // 
            // triggerSetupGridCtrlPrimary
            // 
            this.triggerSetupGridCtrlPrimary.AccessibleDescription = resources.GetString("triggerSetupGridCtrlPrimary.AccessibleDescription");
            this.triggerSetupGridCtrlPrimary.AccessibleName = resources.GetString("triggerSetupGridCtrlPrimary.AccessibleName");
            this.triggerSetupGridCtrlPrimary.ActionAreaNumber = 0;
            this.triggerSetupGridCtrlPrimary.ActionOperation = null;
            this.triggerSetupGridCtrlPrimary.ActionType = null;
            this.triggerSetupGridCtrlPrimary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("triggerSetupGridCtrlPrimary.Anchor")));
            this.triggerSetupGridCtrlPrimary.AutoScroll = ((bool)(resources.GetObject("triggerSetupGridCtrlPrimary.AutoScroll")));
            this.triggerSetupGridCtrlPrimary.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("triggerSetupGridCtrlPrimary.AutoScrollMargin")));
            this.triggerSetupGridCtrlPrimary.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("triggerSetupGridCtrlPrimary.AutoScrollMinSize")));
            this.triggerSetupGridCtrlPrimary.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("triggerSetupGridCtrlPrimary.BackgroundImage")));
            this.triggerSetupGridCtrlPrimary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("triggerSetupGridCtrlPrimary.Dock")));
            this.triggerSetupGridCtrlPrimary.Enabled = ((bool)(resources.GetObject("triggerSetupGridCtrlPrimary.Enabled")));
            this.triggerSetupGridCtrlPrimary.Font = ((System.Drawing.Font)(resources.GetObject("triggerSetupGridCtrlPrimary.Font")));
            this.triggerSetupGridCtrlPrimary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("triggerSetupGridCtrlPrimary.ImeMode")));
            this.triggerSetupGridCtrlPrimary.Location = ((System.Drawing.Point)(resources.GetObject("triggerSetupGridCtrlPrimary.Location")));
            this.triggerSetupGridCtrlPrimary.Name = "triggerSetupGridCtrlPrimary";
            this.triggerSetupGridCtrlPrimary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("triggerSetupGridCtrlPrimary.RightToLeft")));
            this.triggerSetupGridCtrlPrimary.Size = ((System.Drawing.Size)(resources.GetObject("triggerSetupGridCtrlPrimary.Size")));
            this.triggerSetupGridCtrlPrimary.TabIndex = ((int)(resources.GetObject("triggerSetupGridCtrlPrimary.TabIndex")));
            this.triggerSetupGridCtrlPrimary.Visible = ((bool)(resources.GetObject("triggerSetupGridCtrlPrimary.Visible")));
            this.triggerSetupGridCtrlPrimary.TriggerEdit += new VeldaLor.Dialog.Controls.TriggerEditEventHandler(this.TriggerEditEventHandler);
            // 
            // lbl_RunOrderListExplanation
            // 
            this.lbl_RunOrderListExplanation.AccessibleDescription = resources.GetString("lbl_RunOrderListExplanation.AccessibleDescription");
            this.lbl_RunOrderListExplanation.AccessibleName = resources.GetString("lbl_RunOrderListExplanation.AccessibleName");
            this.lbl_RunOrderListExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_RunOrderListExplanation.Anchor")));
            this.lbl_RunOrderListExplanation.AutoSize = ((bool)(resources.GetObject("lbl_RunOrderListExplanation.AutoSize")));
            this.lbl_RunOrderListExplanation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_RunOrderListExplanation.Dock")));
            this.lbl_RunOrderListExplanation.Enabled = ((bool)(resources.GetObject("lbl_RunOrderListExplanation.Enabled")));
            this.lbl_RunOrderListExplanation.Font = ((System.Drawing.Font)(resources.GetObject("lbl_RunOrderListExplanation.Font")));
            this.lbl_RunOrderListExplanation.Image = ((System.Drawing.Image)(resources.GetObject("lbl_RunOrderListExplanation.Image")));
            this.lbl_RunOrderListExplanation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_RunOrderListExplanation.ImageAlign")));
            this.lbl_RunOrderListExplanation.ImageIndex = ((int)(resources.GetObject("lbl_RunOrderListExplanation.ImageIndex")));
            this.lbl_RunOrderListExplanation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_RunOrderListExplanation.ImeMode")));
            this.lbl_RunOrderListExplanation.Location = ((System.Drawing.Point)(resources.GetObject("lbl_RunOrderListExplanation.Location")));
            this.lbl_RunOrderListExplanation.Name = "lbl_RunOrderListExplanation";
            this.lbl_RunOrderListExplanation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_RunOrderListExplanation.RightToLeft")));
            this.lbl_RunOrderListExplanation.Size = ((System.Drawing.Size)(resources.GetObject("lbl_RunOrderListExplanation.Size")));
            this.lbl_RunOrderListExplanation.TabIndex = ((int)(resources.GetObject("lbl_RunOrderListExplanation.TabIndex")));
            this.lbl_RunOrderListExplanation.Text = resources.GetString("lbl_RunOrderListExplanation.Text");
            this.lbl_RunOrderListExplanation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_RunOrderListExplanation.TextAlign")));
            this.lbl_RunOrderListExplanation.Visible = ((bool)(resources.GetObject("lbl_RunOrderListExplanation.Visible")));
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = resources.GetString("pictureBox1.AccessibleDescription");
            this.pictureBox1.AccessibleName = resources.GetString("pictureBox1.AccessibleName");
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox1.Anchor")));
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox1.Dock")));
            this.pictureBox1.Enabled = ((bool)(resources.GetObject("pictureBox1.Enabled")));
            this.pictureBox1.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox1.Font")));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox1.ImeMode")));
            this.pictureBox1.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox1.Location")));
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox1.RightToLeft")));
            this.pictureBox1.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox1.Size")));
            this.pictureBox1.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox1.SizeMode")));
            this.pictureBox1.TabIndex = ((int)(resources.GetObject("pictureBox1.TabIndex")));
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Text = resources.GetString("pictureBox1.Text");
            this.pictureBox1.Visible = ((bool)(resources.GetObject("pictureBox1.Visible")));
            // 
            // TriggerSetupCtrl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbl_RunOrderListExplanation);
            this.Controls.Add(this.grSecondlyFunction);
            this.Controls.Add(this.btn_NewButton);
            this.Controls.Add(this.btn_NewTrigger);
            this.Controls.Add(this.lbl_TriggerExplanation);
            this.Controls.Add(this.txtBoxUnigqueID);
            this.Controls.Add(this.lbl_UniqueID);
            this.Controls.Add(this.grPrimaryFunction);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "TriggerSetupCtrl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.grSecondlyFunction.ResumeLayout(false);
            this.grPrimaryFunction.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        #region データ転送
        /// <summary>
        /// 表示文字列をセットする。
        /// </summary>
        public void InitializeString()
        {
            // Replaces the resource texts set by InitializeComponent with remote strings, then
            // lets each grid do the same.
            this.lbl_UniqueID.Text = RemoteStringManager.GetString("VeldaLor.Dialog.lbl_UniqueID");
            this.lbl_TriggerExplanation.Text = RemoteStringManager.GetString("VeldaLor.Dialog.lbl_TriggerExplanation");
            this.lbl_RunOrderListExplanation.Text = RemoteStringManager.GetString("VeldaLor.Dialog.lbl_RunOrderListExplanation");
            this.btn_NewTrigger.Text = RemoteStringManager.GetString("VeldaLor.Dialog.btn_NewTrigger");
            this.btn_NewButton.Text = RemoteStringManager.GetString("VeldaLor.Dialog.btn_NewButton");
            this.triggerSetupGridCtrlPrimary.InitializeString();
            this.triggerSetupGridCtrlSecondly.InitializeString();
        }

        public void SetOwner(IDialogState inOwner)
        {
            this.m_Owner = inOwner;
        }

        /// <summary>
        /// コントロールの表示を初期化する
        /// </summary>
        public void InitializeControls()
        {
            //特に処理なし。
        }

        /// <summary>
        /// コントロールとDataBindingの登録を行う
        /// </summary>
        public void InitializeDataBindings()
        {
            //特に処理なし。
        }
        #endregion
        #region パブリックメソッド

        public IRunOrder GetRunOrderInterface()
        {
            return m_infRunOrder;
        }

        /// <summary>
        /// ユニークIDと該当トリガーの設定値表示
        /// </summary>
        public void SetParameter(ParameterTable paramTbl)
        {
            // ユニックIDを表示
            this.txtBoxUnigqueID.Text = paramTbl.UniqueID.ToString();
            // ユニックIDを設定
            this.triggerSetupGridCtrlPrimary.ActionAreaNumber = paramTbl.UniqueID;
            // Both grids get the same ID as ActionAreaNumber before they rebuild their selections.
            this.triggerSetupGridCtrlSecondly.ActionAreaNumber = paramTbl.UniqueID;
            // 選択値設定
            this.triggerSetupGridCtrlPrimary.InitializeControls();
            // The grids re-read their selections first, and only then is the manager's rebuild
            // flag cleared.
            this.triggerSetupGridCtrlSecondly.InitializeControls();
            // リストアイテムの再構築要求フラグクリア
            RunOrderListManager.Instance.ClearCacheRunOrderList();
        }

        public long GetUniqueID()
        {
           // Throws if the text box does not hold a number, for example before SetParameter has
           // filled it.
           return long.Parse( this.txtBoxUnigqueID.Text);
        }
        #endregion

        #region イベント系

        /// <summary>
        /// ボタン新規作成クリック時に動く
        /// </summary>
        public event TriggerEditEventHandler NewButton_Click;
        #endregion

		#region イベント
        private void btn_NewTrigger_Click(object sender, System.EventArgs e)
        {
            // The buttons use the same paths as grid edit events, but pass an empty name instead
            // of an existing one.
            TriggerEditCall("");
        }

        private void btn_NewButton_Click(object sender, System.EventArgs e)
        {
            ButonEditCall("");
        }
        #endregion

        /// <summary>
        /// トリガー編集ダイアログを開く状態に変更する。
        /// </summary>
        private void SetFormStateWhileShowTriggerDialog()
        {
            // The whole window is hidden and disabled while the edit dialog is open. TopMost is
            // cleared so the window cannot stay above the dialog.
            Control oFormCtrl = this.TopLevelControl;

            oFormCtrl.Visible = false;
            oFormCtrl.Enabled = false;
            if (oFormCtrl is Form)
            {
                ((Form)oFormCtrl).TopMost = false;
            }
        }

        /// <summary>
        /// トリガー編集ダイアログを閉じる状態に変更する。
        /// </summary>
        private void SetFormStateWhileNotShowTriggerDialog()
        {

            Control oFormCtrl = this.TopLevelControl;
            // Reverses the hide step, enabling before showing. TopMost is set to true whatever it
            // was before the dialog opened.
            oFormCtrl.Enabled = true;
            oFormCtrl.Visible = true;
            if (oFormCtrl is Form)
            {
                ((Form)oFormCtrl).TopMost = true;
            }
        }


        /// <summary>
        /// 入力情報をタブコントロールから取得し、トリガーリストを更新する。
        /// </summary>
        /// <returns>リスト更新の成功／失敗を示す論値</returns>
        public bool SetRunOrderList()
        {

            //入力情報をタブコントロールから取得し、コミットする
            if (!CommitSetupToRunOrderList())
            {
                // CommitSetupToRunOrderList has already shown the message, and the manager is left
                // unchanged.
                return false;
            }

            // The control three levels up must implement IDialogState. For example, in state
            // Modaless the list replaces the current one, and every other state pushes it.
            switch ((this.Parent.Parent.Parent as IDialogState).DialogState)
            {
                //モードレスダイアログから呼ばれた場合は現在のトリガーリストをセットする
                case   DIALOG_RTN.Modaless:
                    RunOrderListManager.Instance.CurrentRunOrderList = m_infRunOrder;
                    break;

                //モーダルダイアログから呼ばれた場合はトリガーリストをプッシュする
                default:
                    RunOrderListManager.Instance.PushCurrentRunOrderList(m_infRunOrder);
                    break;
            }
            return true;
        }


        /// <summary>
        /// グリット内のデータをトリガーリストから削除します。
        /// </summary>
        /// <returns>トリガーリスト更新の成功／失敗</returns>
        public bool ResetRunOrderList(IRunOrder iRunOrder)
        {
            // If the primary grid fails, the message is shown and the secondary grid is not
            // touched. The secondary grid is processed only while SecondlyFunctionEnabled is true.
            if (!triggerSetupGridCtrlPrimary.RemoveDataFromRunOrderList(iRunOrder))
            {
                MessageBox.Show(RemoteStringManager.GetString("VeldaLor.CannotSetRunOrderListWhenClose"));
                return false;
            }

            if(SecondlyFunctionEnabled)
            {
                if (!triggerSetupGridCtrlSecondly.RemoveDataFromRunOrderList(iRunOrder))
                {
                    MessageBox.Show(RemoteStringManager.GetString("VeldaLor.CannotSetRunOrderListWhenClose"));
                    return false;
                }
            }
            return true;
        }
		

        /// <summary>
        /// グリット内のデータをトリガーにセットします。
        /// </summary>
        /// <returns>トリガーリスト更新の成功／失敗</returns>
        private bool CommitSetupToRunOrderList()
        {
            //入力情報をタブコントロールから取得し、コミットする
            if (!triggerSetupGridCtrlPrimary.CommitSetupToRunOrderList())
            {
                MessageBox.Show(RemoteStringManager.GetString("VeldaLor.CannotSetRunOrderListWhenClose"));
                return false;
            }
            // Unlike ResetRunOrderList, the secondary grid is committed whether or not it is
            // visible. A primary failure returns before this point.
            if (!triggerSetupGridCtrlSecondly.CommitSetupToRunOrderList())
            {
                MessageBox.Show(RemoteStringManager.GetString("VeldaLor.CannotSetRunOrderListWhenClose"));
                return false;
            }
            return true;
        }

		/// <summary>
		/// トリガー編集ダイアログの表示
		/// </summary>
		void TriggerEditCall(string Name)
		{
            // フォームの無効化と隠蔽
            SetFormStateWhileShowTriggerDialog();

            ArrayList lstPrevNode = new ArrayList();
            // Snapshot of the node rows taken before the dialog opens, to compare against
            // afterward.
            lstPrevNode = GetNodeList();

            APSTFunctionsCaller caller = new APSTFunctionsCaller(this);
            caller.ShowTriggerEditDialog(Name);
            // The dialog may have changed triggers or buttons, so the list is reloaded and both
            // grids rebuild their choices.
            RunOrderListManager.Instance.LoadTriggerList();
            this.triggerSetupGridCtrlPrimary.ReCreateTriggerAndButtonSelectionTable();
            this.triggerSetupGridCtrlSecondly.ReCreateTriggerAndButtonSelectionTable();

            if (TriggerListUpdate != null)
            {
                // Every subscribed instance is called, but this one skips itself in
                // TriggerUpdateLocal because its grids were just rebuilt.
                TriggerListUpdate(this);
            }

            //ノードデータが更新されたか確認し必要ならばノードグラフィップのリロードを促す
            ArrayList lstNewNode = new ArrayList();
            lstNewNode = GetNodeList();

            // The window is restored before NodeListUpdate is raised.
            SetFormStateWhileNotShowTriggerDialog();

            // NodeListUpdate is raised only when the before and after snapshots differ.
            if (!CompareNodeList(lstPrevNode, lstNewNode))
            {
                //差があれば、グラフィカルノードのリロードを行わせる
                if (NodeListUpdate != null)
                {
                    NodeListUpdate(this);
                }
            }
		}
        /// <summary>
        /// 現在のノードデータを取得
        /// </summary>
        /// <returns></returns>
        ArrayList GetNodeList()
        {
            ArrayList lstNode = new ArrayList();
            DataTable TNodeProperty = TableManager.MIBENIXTables.NodeProperty;
            // One wrapper is re-pointed at each row in turn, and each row's My is collected in
            // table order.
            T_NodeProperty cNodeProp = new T_NodeProperty();
            foreach (DataRow dtRow in TNodeProperty.Rows)
            {
                cNodeProp.Row = dtRow;
                lstNode.Add(cNodeProp.My);
            }
            return lstNode;
        }
        /// <summary>
        /// ノードリストを比較する、不一致ならばfalseを、一致していればtrueを返値する
        /// </summary>
        /// <param name="prevNode">編集ダイアログ表示前のリスト</param>
        /// <param name="newNode">編集ダイアログ表示後のリスト</param>
        /// <returns></returns>
        bool CompareNodeList(ArrayList prevNode, ArrayList newNode)
        {
            // Lists of different sizes count as different without further checks.
            if (prevNode.Count != newNode.Count)
            {
                return false;
            }

            foreach (Object objMy in prevNode)
            {
                // Removes the first Equals match from newNode, so newNode is emptied when the
                // lists match. For example, [A,B] against [B,A] leaves nothing and returns true.
                // [A,A] against [A,B] leaves [B] and returns false.
                newNode.Remove(objMy);
            }
            
            if (newNode.Count == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 新規ボタン編集ダイアログを表示
        /// </summary>
        void ButonEditCall(string buttonName)
        {
            // With no subscribers, the button click does nothing.
            if (NewButton_Click != null)
            {
                this.NewButton_Click(buttonName);
            }
        }

        private void TriggerEditEventHandler(string Name)
        {
            //トリガーイベントだったら
            if (RunOrderListManager.Instance.IsIncludeTrigger(Name))
            {
                TriggerEditCall(Name);
                return;
            }
            //ボタンイベントだったら
            if (RunOrderListManager.Instance.IsIncludeButton(Name))
            {
                ButonEditCall(Name);
                return;
            }
        }
        /// <summary>
        /// トリガーのリストが更新された時、呼び出されるデリゲートを解決する
        /// </summary>
        /// <param name="control">  更新を要求したコントロール</param>
        private void TriggerUpdateLocal(Control control)
        {
            //自コントロールからの呼び出しであれば、以下の処理を行わない
            if (control.Equals(this))
            {
                // The calling instance has already rebuilt its own grids in TriggerEditCall.
                return;
            }
            this.triggerSetupGridCtrlPrimary.ReCreateTriggerAndButtonSelectionTable();
            this.triggerSetupGridCtrlSecondly.ReCreateTriggerAndButtonSelectionTable();
        }
    }
}
