/*
 * A user control holding one button opens an AddNodePanel popup beside that button, and the popup
 * offers add, find and cancel choices as labels. Picking add or find hides and disables the
 * top-level owner, runs a station dialog through APSTFunctionsCaller, then restores the owner and
 * closes with OK. On OK the button control calls its own public delegate and then raises the
 * static NodeListUpdate inherited from UpdateNodeBase. Because that delegate is static, every live
 * subclass instance receives it, and NodeUpdateLocal makes each instance other than the sender
 * call its own delegate.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VeldaLor.UtilStr;
using VeldaLor.Util;
namespace VeldaLor.Dialog.Controls
{
	public class AddNodeBtnCtrl : UpdateNodeBase,VeldaLor.Interface.IVeldaLorDialogInit
	{
		private System.Windows.Forms.Button AddNodeBtn;

		private System.ComponentModel.Container components = null;
        public NodeListUpdateDelegate NodeListUpdateDelegateEvent; 
		public AddNodeBtnCtrl()
		{
			// 이 호출은 Windows.Forms 디자이너에 필요합니다.
			InitializeComponent();
            InitializeString();
            // Every instance adds itself to the one static delegate, so a raise from any instance
            // reaches all instances created so far.
            NodeListUpdate +=new NodeListUpdateDelegateLocal(NodeUpdateLocal);
            

		}
		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
				if(this.AddNodeBtn != null)
				{
                    // The button's image is disposed explicitly before the button itself.
                    if(AddNodeBtn.Image != null)AddNodeBtn.Image.Dispose();
                    AddNodeBtn.Dispose();
				}

                // Without this removal the static delegate would keep a reference to the disposed
                // control and still invoke it; removing a new delegate with the same target and
                // method drops the matching entry.
                NodeListUpdate -=new NodeListUpdateDelegateLocal(NodeUpdateLocal);
			}
			base.Dispose( disposing );
		}
		#region 구성 요소 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AddNodeBtnCtrl));
            this.AddNodeBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // AddNodeBtn
            // 
            this.AddNodeBtn.AccessibleDescription = ((string)(resources.GetObject("AddNodeBtn.AccessibleDescription")));
            this.AddNodeBtn.AccessibleName = ((string)(resources.GetObject("AddNodeBtn.AccessibleName")));
            this.AddNodeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AddNodeBtn.Anchor")));
            this.AddNodeBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AddNodeBtn.BackgroundImage")));
            this.AddNodeBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AddNodeBtn.Dock")));
            this.AddNodeBtn.Enabled = ((bool)(resources.GetObject("AddNodeBtn.Enabled")));
            this.AddNodeBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AddNodeBtn.FlatStyle")));
            this.AddNodeBtn.Font = ((System.Drawing.Font)(resources.GetObject("AddNodeBtn.Font")));
            this.AddNodeBtn.Image = ((System.Drawing.Image)(resources.GetObject("AddNodeBtn.Image")));
            this.AddNodeBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddNodeBtn.ImageAlign")));
            this.AddNodeBtn.ImageIndex = ((int)(resources.GetObject("AddNodeBtn.ImageIndex")));
            this.AddNodeBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AddNodeBtn.ImeMode")));
            this.AddNodeBtn.Location = ((System.Drawing.Point)(resources.GetObject("AddNodeBtn.Location")));
            this.AddNodeBtn.Name = "AddNodeBtn";
            this.AddNodeBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AddNodeBtn.RightToLeft")));
            this.AddNodeBtn.Size = ((System.Drawing.Size)(resources.GetObject("AddNodeBtn.Size")));
            this.AddNodeBtn.TabIndex = ((int)(resources.GetObject("AddNodeBtn.TabIndex")));
            this.AddNodeBtn.Text = resources.GetString("AddNodeBtn.Text");
            this.AddNodeBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddNodeBtn.TextAlign")));
            this.AddNodeBtn.Visible = ((bool)(resources.GetObject("AddNodeBtn.Visible")));
            this.AddNodeBtn.Click += new System.EventHandler(this.button_Click);
            // 
            // AddNodeBtnCtrl
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.AddNodeBtn);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "AddNodeBtnCtrl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

        }
		#endregion
        private void button_Click(object sender, System.EventArgs e)
        {
            // The top-level control becomes the panel's owner, which the panel hides and disables
            // while a station dialog is open.
            AddNodePanel f = new AddNodePanel(this.TopLevelControl);

            f.ShowDialog(AddNodeBtn);

            // OK is set only by the add and find labels, so cancelling adds no refresh.
            if (f.DialogResult == DialogResult.OK)
            {
                // This instance's delegate is called directly here, because NodeUpdateLocal
                // ignores the sender and the call would otherwise be skipped for this instance.
                if(NodeListUpdateDelegateEvent != null)
                    NodeListUpdateDelegateEvent();
                if(NodeListUpdate != null)
                    NodeListUpdate(this);
            }
            f.Dispose();

        }
		#region NodeInformation 추가에 따른 NodeList UpdateEvent 처리
		// Request To Reload Node Information
        private void NodeUpdateLocal(Control control)
        {
            // 자신이 나올 경우 무시
            if(control.Equals(this))
                return;

            // Reached only by instances other than the sender, which then reload through their own
            // delegate.
            if(NodeListUpdateDelegateEvent != null)
                    NodeListUpdateDelegateEvent();
        }
		#endregion

        public void InitializeString()
        {
            // The remote string replaces the resource text, so this must run after
            // InitializeComponent has created the button.
            this.AddNodeBtn.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.AddNodeBtn");
        }
        public void InitializeControls()
        {

        }
        public void InitializeDataBindings()
        {

        }
	}
    public class AddNodePanel : APSTCommon.Controls.OutRangeClickPanel, VeldaLor.Interface.IVeldaLorDialogInit
    {
        private System.Windows.Forms.Label FindNodelabel;
        private System.Windows.Forms.Label AddNodelabel;
        private System.Windows.Forms.Label CancelNodelabel;
        private readonly System.Drawing.Color DefaultColor = System.Drawing.SystemColors.ControlLight;
        private readonly System.Drawing.Color SelectColor = System.Drawing.SystemColors.ControlLightLight;
        private readonly System.Drawing.Color ActiveColor = System.Drawing.SystemColors.InactiveCaption;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Control ownerForm = null;

        public AddNodePanel(System.Windows.Forms.Control form)
        {
            // 이 호출은 Windows Form 디자이너에 필요합니다.
            InitializeComponent();
            InitializeString();
            this.ownerForm = form;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// With a null control nothing is shown. Example: on a screen whose right edge is 1920, a
        /// 200-wide panel with the button's corner at (1850, 100) gives 2050 &gt; 1920, so x
        /// becomes 1720 and y drops by the button height to sit below the button.
        /// </summary>
        public virtual void ShowDialog(Control control)
        {
            if (control != null)
            {
                Screen screen = Screen.FromControl(control);
                Rectangle rect = screen.Bounds;
                // This is the button's top-right corner in client coordinates, so the panel opens
                // flush to the button's right side.
                Point p = new Point(control.Width, 0);
                Point p1 = control.PointToScreen(p);
                int x = p1.X;
                int y = p1.Y;
                int width = Width;
                int height = Height;

                // If we've clicked toward the right edge of the screen, we
                // want our popup menu to appear to the left of the actual point
                if (x + width > rect.Right)
                {
                    x = rect.Right - width;
                    y = y + control.Height;
                }

                // Same with the bottom of the screen.  We need to move our menu
                // up if neccessary
                if (y + height > rect.Bottom)
                    y = rect.Bottom - height;

                Location = new Point(x, y);
                TopMost = true;
                base.ShowDialog(control.Parent);
            }
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AddNodePanel));
            this.FindNodelabel = new System.Windows.Forms.Label();
            this.AddNodelabel = new System.Windows.Forms.Label();
            this.CancelNodelabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // FindNodelabel
            // 
            this.FindNodelabel.AccessibleDescription = ((string)(resources.GetObject("FindNodelabel.AccessibleDescription")));
            this.FindNodelabel.AccessibleName = ((string)(resources.GetObject("FindNodelabel.AccessibleName")));
            this.FindNodelabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FindNodelabel.Anchor")));
            this.FindNodelabel.AutoSize = ((bool)(resources.GetObject("FindNodelabel.AutoSize")));
            this.FindNodelabel.BackColor = System.Drawing.SystemColors.Control;
            this.FindNodelabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FindNodelabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FindNodelabel.Dock")));
            this.FindNodelabel.Enabled = ((bool)(resources.GetObject("FindNodelabel.Enabled")));
            this.FindNodelabel.Font = ((System.Drawing.Font)(resources.GetObject("FindNodelabel.Font")));
            this.FindNodelabel.Image = ((System.Drawing.Image)(resources.GetObject("FindNodelabel.Image")));
            this.FindNodelabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FindNodelabel.ImageAlign")));
            this.FindNodelabel.ImageIndex = ((int)(resources.GetObject("FindNodelabel.ImageIndex")));
            this.FindNodelabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FindNodelabel.ImeMode")));
            this.FindNodelabel.Location = ((System.Drawing.Point)(resources.GetObject("FindNodelabel.Location")));
            this.FindNodelabel.Name = "FindNodelabel";
            this.FindNodelabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FindNodelabel.RightToLeft")));
            this.FindNodelabel.Size = ((System.Drawing.Size)(resources.GetObject("FindNodelabel.Size")));
            this.FindNodelabel.TabIndex = ((int)(resources.GetObject("FindNodelabel.TabIndex")));
            this.FindNodelabel.Text = resources.GetString("FindNodelabel.Text");
            this.FindNodelabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FindNodelabel.TextAlign")));
            this.FindNodelabel.Visible = ((bool)(resources.GetObject("FindNodelabel.Visible")));
            this.FindNodelabel.MouseEnter += new System.EventHandler(this.AddNodelabel_MouseEnter);
            this.FindNodelabel.MouseLeave += new System.EventHandler(this.AddNodelabel_MouseLeave);
            this.FindNodelabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Nodelabel_MouseDown);
            // 
            // AddNodelabel
            // 
            this.AddNodelabel.AccessibleDescription = ((string)(resources.GetObject("AddNodelabel.AccessibleDescription")));
            this.AddNodelabel.AccessibleName = ((string)(resources.GetObject("AddNodelabel.AccessibleName")));
            this.AddNodelabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AddNodelabel.Anchor")));
            this.AddNodelabel.AutoSize = ((bool)(resources.GetObject("AddNodelabel.AutoSize")));
            this.AddNodelabel.BackColor = System.Drawing.SystemColors.Control;
            this.AddNodelabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AddNodelabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AddNodelabel.Dock")));
            this.AddNodelabel.Enabled = ((bool)(resources.GetObject("AddNodelabel.Enabled")));
            this.AddNodelabel.Font = ((System.Drawing.Font)(resources.GetObject("AddNodelabel.Font")));
            this.AddNodelabel.Image = ((System.Drawing.Image)(resources.GetObject("AddNodelabel.Image")));
            this.AddNodelabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddNodelabel.ImageAlign")));
            this.AddNodelabel.ImageIndex = ((int)(resources.GetObject("AddNodelabel.ImageIndex")));
            this.AddNodelabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AddNodelabel.ImeMode")));
            this.AddNodelabel.Location = ((System.Drawing.Point)(resources.GetObject("AddNodelabel.Location")));
            this.AddNodelabel.Name = "AddNodelabel";
            this.AddNodelabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AddNodelabel.RightToLeft")));
            this.AddNodelabel.Size = ((System.Drawing.Size)(resources.GetObject("AddNodelabel.Size")));
            this.AddNodelabel.TabIndex = ((int)(resources.GetObject("AddNodelabel.TabIndex")));
            this.AddNodelabel.Text = resources.GetString("AddNodelabel.Text");
            this.AddNodelabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddNodelabel.TextAlign")));
            this.AddNodelabel.Visible = ((bool)(resources.GetObject("AddNodelabel.Visible")));
            this.AddNodelabel.MouseEnter += new System.EventHandler(this.AddNodelabel_MouseEnter);
            this.AddNodelabel.MouseLeave += new System.EventHandler(this.AddNodelabel_MouseLeave);
            this.AddNodelabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Nodelabel_MouseDown);
            // 
            // CancelNodelabel
            // 
            this.CancelNodelabel.AccessibleDescription = ((string)(resources.GetObject("CancelNodelabel.AccessibleDescription")));
            this.CancelNodelabel.AccessibleName = ((string)(resources.GetObject("CancelNodelabel.AccessibleName")));
            this.CancelNodelabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CancelNodelabel.Anchor")));
            this.CancelNodelabel.AutoSize = ((bool)(resources.GetObject("CancelNodelabel.AutoSize")));
            this.CancelNodelabel.BackColor = System.Drawing.SystemColors.Control;
            this.CancelNodelabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CancelNodelabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CancelNodelabel.Dock")));
            this.CancelNodelabel.Enabled = ((bool)(resources.GetObject("CancelNodelabel.Enabled")));
            this.CancelNodelabel.Font = ((System.Drawing.Font)(resources.GetObject("CancelNodelabel.Font")));
            this.CancelNodelabel.Image = ((System.Drawing.Image)(resources.GetObject("CancelNodelabel.Image")));
            this.CancelNodelabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CancelNodelabel.ImageAlign")));
            this.CancelNodelabel.ImageIndex = ((int)(resources.GetObject("CancelNodelabel.ImageIndex")));
            this.CancelNodelabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CancelNodelabel.ImeMode")));
            this.CancelNodelabel.Location = ((System.Drawing.Point)(resources.GetObject("CancelNodelabel.Location")));
            this.CancelNodelabel.Name = "CancelNodelabel";
            this.CancelNodelabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CancelNodelabel.RightToLeft")));
            this.CancelNodelabel.Size = ((System.Drawing.Size)(resources.GetObject("CancelNodelabel.Size")));
            this.CancelNodelabel.TabIndex = ((int)(resources.GetObject("CancelNodelabel.TabIndex")));
            this.CancelNodelabel.Text = resources.GetString("CancelNodelabel.Text");
            this.CancelNodelabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CancelNodelabel.TextAlign")));
            this.CancelNodelabel.Visible = ((bool)(resources.GetObject("CancelNodelabel.Visible")));
            this.CancelNodelabel.MouseEnter += new System.EventHandler(this.AddNodelabel_MouseEnter);
            this.CancelNodelabel.MouseLeave += new System.EventHandler(this.AddNodelabel_MouseLeave);
            this.CancelNodelabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Nodelabel_MouseDown);
            // 
            // AddNodePanel
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.CancelNodelabel);
            this.Controls.Add(this.AddNodelabel);
            this.Controls.Add(this.FindNodelabel);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "AddNodePanel";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ResumeLayout(false);

        }
        #endregion
        public void InitializeString()
        {
            this.AddNodelabel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.AddNodePanel.AddNode");
            this.FindNodelabel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.AddNodePanel.FincNode");
            this.CancelNodelabel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Cancel");
        }
        public void InitializeControls()
        {

        }
        public void InitializeDataBindings()
        {

        }
        private void AddNodelabel_MouseLeave(object sender, System.EventArgs e)
        {
            Label l = (Label)sender;
            l.BackColor = DefaultColor;
        }

        private void AddNodelabel_MouseEnter(object sender, System.EventArgs e)
        {
            Label l = (Label)sender;
            l.BackColor = SelectColor;

        }
        private void Nodelabel_MouseDown(object sender, MouseEventArgs e)
        {
            // A new caller is built on each click, with this panel passed in.
            APSTFunctionsCaller callevoFunctionsCaller = new APSTFunctionsCaller(this);
            if (sender.Equals(this.AddNodelabel))
            {
                SetFormStateWhileShowNodeDialog();
                // The panel is hidden before the modal station dialog opens so it does not stay on
                // top of that dialog.
                Visible = false;
                callevoFunctionsCaller.ShowStationAddDialog();
                // OK is set after the station dialog returns, whatever that dialog's outcome was.
                DialogResult = DialogResult.OK;
            }
            else if (sender.Equals(this.FindNodelabel))
            {
                SetFormStateWhileShowNodeDialog();
                Visible = false;
                callevoFunctionsCaller.ShowStationFindDialog();
                DialogResult = DialogResult.OK;
            }
            else if (sender.Equals(this.CancelNodelabel))
            {
                DialogResult = DialogResult.Cancel;
            }
            // This runs for every label, including cancel, so the owner is always made visible,
            // enabled and topmost before the panel closes.
            SetFormStateWhileNotShowNodeDialog();
            Close();
        }
        private void SetFormStateWhileShowNodeDialog()
        {
            this.ownerForm.Visible = false;
            this.ownerForm.Enabled = false;
            // Only a Form owner has TopMost, so other control types are just hidden and disabled.
            Form f = this.ownerForm as Form;
            if (f != null)
            {
                f.TopMost = false;
            }
        }
        private void SetFormStateWhileNotShowNodeDialog()
        {
            this.ownerForm.Enabled = true;
            this.ownerForm.Visible = true;
            Form f = this.ownerForm as Form;
            if (f != null)
            {
                f.TopMost = true;
            }
        }
    }
}
