/*
 * Splash window: a centred, fixed-size dialog form with no control box, icon or taskbar entry. Its
 * only content is a background image taken from its resources.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DalmeVik.Config.Tool {
	//--------------------------------------------------------------------------
	// SplashForm Class
	//--------------------------------------------------------------------------
	public class SplashForm :
		System.Windows.Forms.Form {
		#region Class members
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
		#region Constructor

		public SplashForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region dispose

		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
			this.SuspendLayout();
			// 
			// SplashForm
			// 
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(674, 268);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SplashForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
