/*
 * Builds a fixed-size, topmost box with no control buttons that shows a centred wait label; it has
 * no logic of its own.
 */
namespace EtherCATClassLibrary
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Small "please wait" box shown while a scan or an SDO read blocks the window.
    /// </summary>
    internal class WaitForm : Form
    {
        private Label label1;

        public WaitForm()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            base.SuspendLayout();
            this.label1.Dock = DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.Text = "Please wait...";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            base.ClientSize = new Size(200, 60);
            base.ControlBox = false;
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "WaitForm";
            base.ShowInTaskbar = false;
            base.TopMost = true;
            base.ResumeLayout(false);
        }
    }
}
