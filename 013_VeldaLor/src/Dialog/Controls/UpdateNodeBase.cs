using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VeldaLor.Dialog.Controls
{
	// Base class for all control that need to observe current NodeList data.
	public class UpdateNodeBase : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Static: one invocation list shared by all derived controls. Subscribers must unsubscribe
        /// when disposed, or the list keeps them alive and keeps calling them.
        /// </summary>
        protected static NodeListUpdateDelegateLocal NodeListUpdate;

		private System.ComponentModel.Container components = null;

		public UpdateNodeBase()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UpdateNodeBase));
            //
            // UpdateNodeBase
            //
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "UpdateNodeBase";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));

        }
		#endregion
        /// <summary>
        /// Carries the control that raised the notice so subscribers can skip their own.
        /// </summary>
        protected delegate void NodeListUpdateDelegateLocal(System.Windows.Forms.Control control);                                

	}
}
