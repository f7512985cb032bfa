namespace EtherCATClassLibrary
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Progress box of the firmware upgrade. The caller sets timer_FW's interval to a hundredth of
    /// the expected transfer time, so each tick moves the bar by one percent; the caller closes it
    /// by setting DialogResult.
    /// </summary>
    internal class ProgressForm : Form
    {
        private IContainer components;
        private ProgressBar progressBar1;
        internal Timer timer_FW;

        public ProgressForm()
        {
            this.InitializeComponent();
        }

        private void timer_FW_Tick(object sender, EventArgs e)
        {
            if (this.progressBar1.Value < this.progressBar1.Maximum)
            {
                this.progressBar1.Value++;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.progressBar1 = new ProgressBar();
            this.timer_FW = new Timer(this.components);
            base.SuspendLayout();
            this.progressBar1.Dock = DockStyle.Fill;
            this.progressBar1.Maximum = 100;
            this.progressBar1.Name = "progressBar1";
            this.timer_FW.Tick += new EventHandler(this.timer_FW_Tick);
            base.ClientSize = new Size(255, 30);
            base.ControlBox = false;
            base.Controls.Add(this.progressBar1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "ProgressForm";
            base.ShowInTaskbar = false;
            this.Text = "Firmware upgrading...";
            base.ResumeLayout(false);
        }
    }
}
