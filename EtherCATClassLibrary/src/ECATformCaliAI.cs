/*
 * Calibrates one analog input channel of a module through CoE writes. The caller sets the internal
 * fields and then shows the form. Its VisibleChanged handler asks for Pre-Op and polls until the
 * slave reports that state, and it closes the form with an error message if the slave never does.
 * The Calibrate button writes a two-byte value by SDO download, retrying on error, and closes the
 * form on success, which hides it and sends the request for Operational.
 */
namespace EtherCATClassLibrary
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Runs a zero or span calibration of one analog input channel. On show, it sets the slave to
    /// state 2. Calibrate writes the calibration key to 0x2180 plus the channel, subindex 7 for
    /// zero and 8 for span, while the reference signal shown in tb_Calibration is applied to the
    /// channel. On hide it sets state 8 again.
    /// </summary>
    internal class ECATformCaliAI : Form
    {
        private Button bt_Calibrate;
        private Label label1;
        private Label label2;
        private Label label3;
        /// <summary>
        /// selNode, slaveNode, CaliZero, tb_Channel and tb_Calibration must be set before the form
        /// becomes visible, because the show handler and Calibrate use them.
        /// </summary>
        internal EtherCATNode_Module selNode;
        internal EtherCATNode_Slave slaveNode;
        internal bool CaliZero;
        internal TextBox tb_Channel;
        internal TextBox tb_Calibration;

        public ECATformCaliAI()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.tb_Channel = new TextBox();
            this.tb_Calibration = new TextBox();
            this.bt_Calibrate = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Channel:";
            this.tb_Channel.Location = new Point(153, 9);
            this.tb_Channel.Name = "tb_Channel";
            this.tb_Channel.ReadOnly = true;
            this.tb_Channel.Size = new Size(40, 22);
            this.tb_Channel.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(7, 45);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Reference signal:";
            this.tb_Calibration.Location = new Point(153, 42);
            this.tb_Calibration.Name = "tb_Calibration";
            this.tb_Calibration.ReadOnly = true;
            this.tb_Calibration.Size = new Size(113, 22);
            this.tb_Calibration.TabIndex = 3;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(7, 78);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Apply the reference signal to the channel, then press Calibrate.";
            this.bt_Calibrate.Location = new Point(111, 106);
            this.bt_Calibrate.Name = "bt_Calibrate";
            this.bt_Calibrate.Size = new Size(118, 30);
            this.bt_Calibrate.TabIndex = 5;
            this.bt_Calibrate.Text = "Calibrate";
            this.bt_Calibrate.UseVisualStyleBackColor = true;
            this.bt_Calibrate.Click += new EventHandler(this.bt_Calibrate_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(347, 148);
            base.Controls.Add(this.bt_Calibrate);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.tb_Calibration);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.tb_Channel);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ECATformCaliAI";
            this.Text = "ECATformCaliAI";
            base.VisibleChanged += new EventHandler(this.ECATformCaliAI_VisibleChanged);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Nothing is written unless the user answers Yes. The object index is 0x2180 plus the
        /// number parsed from tb_Channel, so channel 3 writes to 0x2183. Convert.ToUInt32 throws if
        /// that text is not a number.
        /// </summary>
        private void bt_Calibrate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("You have to use accurate instrument to calibrate the module,\rotherwise the channel value will be not accurate.\rContinue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return;
            }
            uint errCode;
            uint outputCnt = 2;
            uint abortCode = 0;
            byte cCmdRes = 0;
            // BitConverter gives the two bytes of the Int16 in the machine's byte order. They are
            // copied to unmanaged memory because aec_SetSDOData takes a pointer.
            byte[] buffer = BitConverter.GetBytes(Convert.ToInt16(0x13fe));
            IntPtr pData = Marshal.AllocHGlobal(buffer.Length);
            Marshal.Copy(buffer, 0, pData, buffer.Length);
            // The write is tried up to 11 times, with 10 ms after each failure.
            do
            {
                // outputCnt is passed by ref, so it is set back to the two-byte length before each
                // try.
                outputCnt = 2;
                errCode = drabetix.aec_SetSDOData(this.slaveNode.m_nicIndex, this.slaveNode.m_alias, this.slaveNode.m_position, 0x2180 + Convert.ToUInt32(this.tb_Channel.Text), this.CaliZero ? 7u : 8u, ref outputCnt, ref abortCode, pData);
                if (errCode != 0)
                {
                    cCmdRes++;
                    Thread.Sleep(10);
                }
            }
            while ((errCode != 0) && (cCmdRes < 11));
            // This runs once the loop ends, whether the write succeeded or not.
            Marshal.FreeHGlobal(pData);
            pData = IntPtr.Zero;
            if (errCode != 0)
            {
                MessageBox.Show("Set calibration fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (MessageBox.Show("Set calibration done!", "Information", MessageBoxButtons.OK) == DialogResult.OK)
            {
                base.Close();
            }
        }

        /// <summary>
        /// Fires on show and on hide. Showing moves the slave to state 2 for the calibration,
        /// hiding returns it to state 8.
        /// </summary>
        private void ECATformCaliAI_VisibleChanged(object sender, EventArgs e)
        {
            uint errCode = 0;
            byte cDeviceState = 0;
            byte cCmdRes = 0;
            // One handler serves both directions. The target is Pre-Op while the form is visible
            // and Operational once it is hidden.
            byte state = base.Visible ? drabetix.EC_STATE_PREOP : drabetix.EC_STATE_OPERATIONAL;
            do
            {
                errCode = drabetix.aec_SetDeviceState(this.slaveNode.m_nicIndex, this.slaveNode.m_alias, this.slaveNode.m_position, state);
                if (errCode != 0)
                {
                    cCmdRes++;
                    Thread.Sleep(10);
                }
            }
            while ((errCode != 0) && (cCmdRes < 11));
            if (errCode == 0)
            {
                // The retry counter is reused to count the polls.
                cCmdRes = 0;
                // Poll up to 5 times, 200 ms apart, until the slave reports the state.
                do
                {
                    errCode = drabetix.aec_GetDeviceState(this.slaveNode.m_nicIndex, this.slaveNode.m_alias, this.slaveNode.m_position, ref cDeviceState);
                    // If the state request still failed after 11 tries, polling is skipped and
                    // cDeviceState stays 0. It then differs from Pre-Op, so a visible form reports
                    // failure below.
                    if (cDeviceState != state)
                    {
                        Thread.Sleep(200);
                        cCmdRes++;
                    }
                }
                while ((cDeviceState != state) && (cCmdRes < 5));
            }
            // Only the show path acts on the result; after hiding, nothing is shown either way.
            if (base.Visible && cDeviceState != state)
            {
                MessageBox.Show("Set calibration fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                base.Close();
            }
        }
    }
}
