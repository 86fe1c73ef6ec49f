/*
 * Shows captured console text in a read-only, monospaced, unwrapped box that grows with the
 * window. SetResource fills the caption and text after construction, and OK or Escape closes the
 * window with Cancel.
 */
using System.Windows.Forms;

namespace UpdatePlcInfo
{
    /// <summary>
    /// Window that shows the console output captured during the run.
    /// </summary>
    public class ConsoleWindow : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox txtOut;
        private System.Windows.Forms.Button btnOk;

        /// <summary>
        /// Class Constructor
        /// </summary>
        public ConsoleWindow()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtOut = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // txtOut
            //
            this.txtOut.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.txtOut.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtOut.Location = new System.Drawing.Point(8, 8);
            this.txtOut.Multiline = true;
            this.txtOut.Name = "txtOut";
            this.txtOut.ReadOnly = true;
            this.txtOut.ScrollBars = ScrollBars.Both;
            this.txtOut.Size = new System.Drawing.Size(704, 320);
            this.txtOut.TabIndex = 1;
            this.txtOut.WordWrap = false;
            //
            // btnOk
            //
            this.btnOk.Anchor = AnchorStyles.Bottom;
            this.btnOk.DialogResult = DialogResult.Cancel;
            this.btnOk.Location = new System.Drawing.Point(322, 336);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            //
            // ConsoleWindow
            //
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(720, 367);
            this.Controls.Add(this.txtOut);
            this.Controls.Add(this.btnOk);
            this.Name = "ConsoleWindow";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets the window caption and the captured text
        /// </summary>
        /// <param name="caption">Window caption</param>
        /// <param name="text">Captured console output</param>
        public void SetResource(string caption, string text)
        {
            this.Text = caption;
            txtOut.Text = text;
            // Leaves nothing selected and puts the caret at the start of the text.
            txtOut.Select(0, 0);
        }
    }
}
