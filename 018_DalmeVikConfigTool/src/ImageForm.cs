/*
 * Holds an ImageList loaded from the form's embedded resources and exposes it through the
 * ImageList property, so other code can use the icons without showing the form.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DalmeVik.Config.Tool
{
	/// <summary>
	/// Summary description for ImageForm.
	/// </summary>
	public class ImageForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList;
		public ImageForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Images can be looked up by index 0 to 46 or by the key names set in InitializeComponent.
		/// </summary>
		public ImageList ImageList{get{return imageList;}}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The image list was created inside components, so disposing the container also
				// releases it.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}




		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageForm));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Pro.PNG");
            this.imageList.Images.SetKeyName(1, "New.png");
            this.imageList.Images.SetKeyName(2, "open.png");
            this.imageList.Images.SetKeyName(3, "save.png");
            this.imageList.Images.SetKeyName(4, "Delete.png");
            this.imageList.Images.SetKeyName(5, "NewGroup.png");
            this.imageList.Images.SetKeyName(6, "NewTag.png");
            this.imageList.Images.SetKeyName(7, "Find.png");
            this.imageList.Images.SetKeyName(8, "Help.PNG");
            this.imageList.Images.SetKeyName(9, "Opc.png");
            this.imageList.Images.SetKeyName(10, "TreeOpen.png");
            this.imageList.Images.SetKeyName(11, "TreeClose.png");
            this.imageList.Images.SetKeyName(12, "PC.png");
            this.imageList.Images.SetKeyName(13, "PC-NG.png");
            this.imageList.Images.SetKeyName(14, "PC-Disable.PNG");
            this.imageList.Images.SetKeyName(15, "AGP.png");
            this.imageList.Images.SetKeyName(16, "AGP-NG.png");
            this.imageList.Images.SetKeyName(17, "AGP-Disable.PNG");
            this.imageList.Images.SetKeyName(18, "GP.png");
            this.imageList.Images.SetKeyName(19, "GP-NG.png");
            this.imageList.Images.SetKeyName(20, "GP-Disable.PNG");
            this.imageList.Images.SetKeyName(21, "WinGP.PNG");
            this.imageList.Images.SetKeyName(22, "WinGP-NG.PNG");
            this.imageList.Images.SetKeyName(23, "WinGP-Disable.PNG");
            this.imageList.Images.SetKeyName(24, "Device.png");
            this.imageList.Images.SetKeyName(25, "Device-NG.png");
            this.imageList.Images.SetKeyName(26, "Device-Disable.PNG");
            this.imageList.Images.SetKeyName(27, "Sheet.png");
            this.imageList.Images.SetKeyName(28, "Sheet-NG.png");
            this.imageList.Images.SetKeyName(29, "Sheet-Disable.PNG");
            this.imageList.Images.SetKeyName(30, "Group.png");
            this.imageList.Images.SetKeyName(31, "Group-NG.png");
            this.imageList.Images.SetKeyName(32, "Group-Disable.PNG");
            this.imageList.Images.SetKeyName(33, "SymbolGroup.png");
            this.imageList.Images.SetKeyName(34, "SymbolGroup-NG.png");
            this.imageList.Images.SetKeyName(35, "SymbolGroup-Disable.PNG");
            this.imageList.Images.SetKeyName(36, "Analog.png");
            this.imageList.Images.SetKeyName(37, "Analog-NG.png");
            this.imageList.Images.SetKeyName(38, "Analog-Disable.PNG");
            this.imageList.Images.SetKeyName(39, "digital.png");
            this.imageList.Images.SetKeyName(40, "digital-NG.png");
            this.imageList.Images.SetKeyName(41, "digital-Disable.PNG");
            this.imageList.Images.SetKeyName(42, "string.PNG");
            this.imageList.Images.SetKeyName(43, "string-NG.png");
            this.imageList.Images.SetKeyName(44, "string-Disable.PNG");
            this.imageList.Images.SetKeyName(45, "Branch.png");
            this.imageList.Images.SetKeyName(46, "Tag.png");
            // 
            // ImageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(170, 108);
            this.Name = "ImageForm";
            this.Text = "Resources";
            this.ResumeLayout(false);

		}
	}
}
