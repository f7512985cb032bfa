/*
 * A Windows Forms dialog that trims one analog output channel of an EtherCAT slave through SDO
 * writes, with the object index always 0x2180 plus the channel number from tb_Channel. Showing the
 * form requests device state 2, polls until the slave reports it, and writes SelectCali to the
 * channel's select subindex. Each step button then writes its signed step to the step subindex
 * while a local tally enforces the range limits. Apply writes 0x13fe to the commit subindex and
 * sets CaliDone. Hiding the form writes 0 to that same subindex unless CaliDone is set, then
 * requests state 8. Each SDO write and state request is retried on a nonzero error code.
 */
namespace EtherCATClassLibrary
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Runs a trim session on one analog output channel. On show, it sets the slave to state 2 and
    /// writes SelectCali. Each button writes a step, Apply commits, and on hide it optionally
    /// reverts and then sets state 8.
    /// </summary>
    internal class ECATformCaliAO : Form
    {
        private IContainer components;
        private Button bt_Apply;
        private Button bt_minus1;
        private Button bt_minus10;
        private Button bt_minus100;
        private Button bt_plus1;
        private Button bt_plus10;
        private Button bt_plus100;
        /// <summary>
        /// Set true by Apply, reset to false on every show, and read on hide to decide whether the
        /// revert write of 0 is sent.
        /// </summary>
        private bool CaliDone;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        /// <summary>
        /// selNode, slaveNode, SelectCali and tb_Channel must be set before the form becomes
        /// visible, because the show handler uses them at once.
        /// </summary>
        internal EtherCATNode_Module selNode;
        /// <summary>
        /// A 16-bit value written once per show, to subindex 3 on module 0x18 and to subindex 7 on
        /// other modules, before any step is sent.
        /// </summary>
        internal short SelectCali;
        /// <summary>
        /// Supplies the NIC index, alias and position used to address every device call in this
        /// form; selNode is consulted only for m_moduleIdent.
        /// </summary>
        internal EtherCATNode_Slave slaveNode;
        /// <summary>
        /// Parsed with Convert.ToUInt32 on every SDO write, from show through hide, so it must hold
        /// a number for the whole session; it is read-only, so the user cannot change it in the
        /// dialog.
        /// </summary>
        internal TextBox tb_Channel;
        /// <summary>
        /// Shows the tally after each step has been clamped; reset to "0" on show.
        /// </summary>
        internal TextBox tb_Count;
        internal TextBox tb_Slot;
        internal TextBox tb_StartupOutput;
        /// <summary>
        /// This is a local tally of the steps sent during this session. It is never read back from
        /// the device and is reset to 0 on every show.
        /// </summary>
        private short TotalCaliValue;

        /// <summary>
        /// Only builds the controls; no device call happens until the form becomes visible.
        /// </summary>
        public ECATformCaliAO()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All six step buttons share one Click handler that tells them apart by the Name set here,
        /// so each Name must match the strings tested in bt_TuneCaliValue_Click. Apply has its own
        /// handler, and VisibleChanged drives the start and end of the session.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ECATformCaliAO));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.tb_Slot = new TextBox();
            this.label5 = new Label();
            this.tb_Channel = new TextBox();
            this.tb_StartupOutput = new TextBox();
            this.bt_minus10 = new Button();
            this.bt_minus1 = new Button();
            this.bt_plus1 = new Button();
            this.bt_plus10 = new Button();
            this.bt_Apply = new Button();
            this.bt_minus100 = new Button();
            this.bt_plus100 = new Button();
            this.tb_Count = new TextBox();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(81, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Meter attachs to:";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(7, 53);
            this.label2.Name = "label2";
            this.label2.Size = new Size(102, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "Startup output value:";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(7, 90);
            this.label3.Name = "label3";
            this.label3.Size = new Size(75, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "Counts to trim:";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(153, 12);
            this.label4.Name = "label4";
            this.label4.Size = new Size(23, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "Slot";
            this.tb_Slot.Location = new Point(216, 13);
            this.tb_Slot.Name = "tb_Slot";
            this.tb_Slot.ReadOnly = true;
            this.tb_Slot.Size = new Size(19, 22);
            this.tb_Slot.TabIndex = 4;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(247, 12);
            this.label5.Name = "label5";
            this.label5.Size = new Size(44, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "Channel";
            this.tb_Channel.Location = new Point(313, 12);
            this.tb_Channel.Name = "tb_Channel";
            this.tb_Channel.ReadOnly = true;
            this.tb_Channel.Size = new Size(19, 22);
            this.tb_Channel.TabIndex = 6;
            this.tb_StartupOutput.Location = new Point(153, 50);
            this.tb_StartupOutput.Name = "tb_StartupOutput";
            this.tb_StartupOutput.ReadOnly = true;
            this.tb_StartupOutput.Size = new Size(113, 22);
            this.tb_StartupOutput.TabIndex = 7;
            this.bt_minus10.Location = new Point(153, 91);
            this.bt_minus10.Name = "bt_minus10";
            this.bt_minus10.Size = new Size(35, 23);
            this.bt_minus10.TabIndex = 8;
            this.bt_minus10.Text = "-10";
            this.bt_minus10.UseVisualStyleBackColor = true;
            this.bt_minus10.Click += new EventHandler(this.bt_TuneCaliValue_Click);
            this.bt_minus1.Location = new Point(187, 91);
            this.bt_minus1.Name = "bt_minus1";
            this.bt_minus1.Size = new Size(35, 23);
            this.bt_minus1.TabIndex = 9;
            this.bt_minus1.Text = "-1";
            this.bt_minus1.UseVisualStyleBackColor = true;
            this.bt_minus1.Click += new EventHandler(this.bt_TuneCaliValue_Click);
            this.bt_plus1.Location = new Point(221, 91);
            this.bt_plus1.Name = "bt_plus1";
            this.bt_plus1.Size = new Size(35, 23);
            this.bt_plus1.TabIndex = 10;
            this.bt_plus1.Text = "+1";
            this.bt_plus1.UseVisualStyleBackColor = true;
            this.bt_plus1.Click += new EventHandler(this.bt_TuneCaliValue_Click);
            this.bt_plus10.Location = new Point(255, 91);
            this.bt_plus10.Name = "bt_plus10";
            this.bt_plus10.Size = new Size(35, 23);
            this.bt_plus10.TabIndex = 11;
            this.bt_plus10.Text = "+10";
            this.bt_plus10.UseVisualStyleBackColor = true;
            this.bt_plus10.Click += new EventHandler(this.bt_TuneCaliValue_Click);
            this.bt_Apply.Location = new Point(111, 134);
            this.bt_Apply.Name = "bt_Apply";
            this.bt_Apply.Size = new Size(118, 30);
            this.bt_Apply.TabIndex = 12;
            this.bt_Apply.Text = "Apply";
            this.bt_Apply.UseVisualStyleBackColor = true;
            this.bt_Apply.Click += new EventHandler(this.bt_Apply_Click);
            this.bt_minus100.Location = new Point(119, 91);
            this.bt_minus100.Name = "bt_minus100";
            this.bt_minus100.Size = new Size(35, 23);
            this.bt_minus100.TabIndex = 13;
            this.bt_minus100.Text = "-100";
            this.bt_minus100.UseVisualStyleBackColor = true;
            this.bt_minus100.Click += new EventHandler(this.bt_TuneCaliValue_Click);
            this.bt_plus100.Location = new Point(289, 91);
            this.bt_plus100.Name = "bt_plus100";
            this.bt_plus100.Size = new Size(37, 23);
            this.bt_plus100.TabIndex = 14;
            this.bt_plus100.Text = "+100";
            this.bt_plus100.UseVisualStyleBackColor = true;
            this.bt_plus100.Click += new EventHandler(this.bt_TuneCaliValue_Click);
            this.tb_Count.Location = new Point(9, 105);
            this.tb_Count.Name = "tb_Count";
            this.tb_Count.ReadOnly = true;
            this.tb_Count.Size = new Size(73, 22);
            this.tb_Count.TabIndex = 15;
            this.tb_Count.Text = "0";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(347, 176);
            base.Controls.Add(this.tb_Count);
            base.Controls.Add(this.bt_plus100);
            base.Controls.Add(this.bt_minus100);
            base.Controls.Add(this.bt_Apply);
            base.Controls.Add(this.bt_plus10);
            base.Controls.Add(this.bt_plus1);
            base.Controls.Add(this.bt_minus1);
            base.Controls.Add(this.bt_minus10);
            base.Controls.Add(this.tb_StartupOutput);
            base.Controls.Add(this.tb_Channel);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.tb_Slot);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ECATformCaliAO";
            this.Text = "ECATformCaliAO";
            base.VisibleChanged += new EventHandler(this.ECATformCaliAO_VisibleChanged);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Commits the trim by writing 0x13fe to subindex 5 (module 0x18) or 9 (others), using the
        /// same retry pattern as the step writes.
        /// </summary>
        private void bt_Apply_Click(object sender, EventArgs e)
        {
            // Nothing is written unless the user answers Yes.
            if (MessageBox.Show("You have to use accurate instrument to calibrate the module,\rotherwise the channel value will be not accurate.\rContinue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                uint errCode;
                // Two bytes per write: this sizes the unmanaged block and is passed as the byte
                // count by ref.
                uint outputCnt = 2;
                uint elementsToSkip = 0;
                byte cCmdRes = 0;
                // This is set before the commit write, so even a failed commit skips the revert
                // when the form closes.
                this.CaliDone = true;
                byte[] buffer = new byte[outputCnt];
                IntPtr pData = IntPtr.Zero;
                pData = Marshal.AllocHGlobal(buffer.Length);
                // Converting to Int16 makes GetBytes return exactly 2 bytes, which fills the
                // 2-byte block allocated above.
                buffer = BitConverter.GetBytes(Convert.ToInt16(0x13fe));
                Marshal.Copy(buffer, 0, pData, buffer.Length);
                // The write is tried up to 11 times, with 10 ms after each failure. outputCnt is
                // reset on every pass because it is passed by ref.
                do
                {
                    outputCnt = 2;
                    if (this.selNode.m_moduleIdent == 0x18)
                    {
                        // Object index is 0x2180 plus the channel number; channel 3 gives 0x2183.
                        // Module 0x18 uses subindices 3/4/5 and other modules use 7/8/9 for
                        // select/step/commit. Convert.ToUInt32 throws if tb_Channel is empty or
                        // not numeric.
                        errCode = drabetix.aec_SetSDOData(this.slaveNode.m_nicIndex, this.slaveNode.m_alias, this.slaveNode.m_position, 0x2180 + Convert.ToUInt32(this.tb_Channel.Text), 5, ref outputCnt, ref elementsToSkip, pData);
                    }
                    else
                    {
                        errCode = drabetix.aec_SetSDOData(this.slaveNode.m_nicIndex, this.slaveNode.m_alias, this.slaveNode.m_position, 0x2180 + Convert.ToUInt32(this.tb_Channel.Text), 9, ref outputCnt, ref elementsToSkip, pData);
                    }
                    // Retry count example: each failure adds 1 and sleeps 10 ms, so after the 11th
                    // consecutive failure the counter is 11 and the loop stops; a success on any
                    // attempt ends it at once.
                    if (errCode != 0)
                    {
                        cCmdRes = (byte) (cCmdRes + 1);
                        Thread.Sleep(10);
                    }
                }
                while ((errCode != 0) && (cCmdRes < 11));
                // Freed once after the loop, whatever the outcome, so every write in the loop
                // reuses the same block.
                Marshal.FreeHGlobal(pData);
                pData = IntPtr.Zero;
                // The form closes only on a successful commit; on failure it stays open for
                // another try.
                if (errCode != 0)
                {
                    MessageBox.Show("Set calibration fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (MessageBox.Show("Set calibration done!", "Information", MessageBoxButtons.OK) == DialogResult.OK)
                {
                    // Closing hides the form and runs the hide branch of the visibility handler;
                    // because CaliDone is already true, only the state 8 request is sent there.
                    base.Close();
                }
            }
        }

        /// <summary>
        /// Each click sends only its own step (WriteValue), not the running total, so the device
        /// accumulates the nudges itself. The sender is matched by control Name, so renaming a
        /// button leaves WriteValue at 0 and a zero step is still written.
        /// </summary>
        private void bt_TuneCaliValue_Click(object sender, EventArgs e)
        {
            // Stays 0 if the sender's Name matches none of the six strings.
            short WriteValue = 0;
            if (((Button) sender).Name.Equals("bt_minus100"))
            {
                WriteValue = -100;
                // The sum is cast back to short; the clamps below keep the tally within ±255, so
                // it never comes near wrapping.
                this.TotalCaliValue = (short) (this.TotalCaliValue + -100);
            }
            else if (((Button) sender).Name.Equals("bt_minus10"))
            {
                WriteValue = -10;
                this.TotalCaliValue = (short) (this.TotalCaliValue + -10);
            }
            else if (((Button) sender).Name.Equals("bt_minus1"))
            {
                WriteValue = -1;
                this.TotalCaliValue = (short) (this.TotalCaliValue + -1);
            }
            else if (((Button) sender).Name.Equals("bt_plus1"))
            {
                WriteValue = 1;
                this.TotalCaliValue = (short) (this.TotalCaliValue + 1);
            }
            else if (((Button) sender).Name.Equals("bt_plus10"))
            {
                WriteValue = 10;
                this.TotalCaliValue = (short) (this.TotalCaliValue + 10);
            }
            else if (((Button) sender).Name.Equals("bt_plus100"))
            {
                WriteValue = 100;
                this.TotalCaliValue = (short) (this.TotalCaliValue + 100);
            }
            // Limits are checked after the step. Module 0x18 is held to ±95 and others to ±255;
            // the wide buttons are disabled early enough that their last allowed step lands
            // exactly on the limit. For example, 155 + 100 = 255, which then disables +100, +10
            // and +1.
            if (this.selNode.m_moduleIdent == 0x18)
            {
                // Only the four narrow buttons are handled here; the ±100 buttons are hidden on
                // show for this module and are left untouched.
                this.bt_minus10.Enabled = true;
                this.bt_minus1.Enabled = true;
                this.bt_plus1.Enabled = true;
                this.bt_plus10.Enabled = true;
                // Example: at -86, -10 would reach -96, past the -95 limit, so it is disabled. At
                // -85, -10 lands exactly on -95, which then disables -1 as well.
                if (this.TotalCaliValue < -85)
                {
                    this.bt_minus10.Enabled = false;
                }
                if (this.TotalCaliValue <= -95)
                {
                    this.bt_minus1.Enabled = false;
                    // The clamp only corrects the local tally. The step already chosen is still
                    // written unchanged.
                    this.TotalCaliValue = -95;
                }
                if (this.TotalCaliValue > 85)
                {
                    this.bt_plus10.Enabled = false;
                }
                if (this.TotalCaliValue >= 95)
                {
                    this.bt_plus1.Enabled = false;
                    this.TotalCaliValue = 95;
                }
            }
            else
            {
                // All six are re-enabled first, so stepping back from a limit restores the buttons
                // that were disabled there.
                this.bt_minus100.Enabled = true;
                this.bt_minus10.Enabled = true;
                this.bt_minus1.Enabled = true;
                this.bt_plus1.Enabled = true;
                this.bt_plus10.Enabled = true;
                this.bt_plus100.Enabled = true;
                // Example: at -156, -100 would reach -256, so it is disabled. At -155, -100 gives
                // -255, which triggers the -1 check below and disables -10 too.
                if (this.TotalCaliValue < -155)
                {
                    this.bt_minus100.Enabled = false;
                }
                if (this.TotalCaliValue < -245)
                {
                    this.bt_minus10.Enabled = false;
                }
                if (this.TotalCaliValue <= -255)
                {
                    this.bt_minus1.Enabled = false;
                    this.TotalCaliValue = -255;
                }
                if (this.TotalCaliValue > 155)
                {
                    this.bt_plus100.Enabled = false;
                }
                if (this.TotalCaliValue > 245)
                {
                    this.bt_plus10.Enabled = false;
                }
                if (this.TotalCaliValue >= 255)
                {
                    this.bt_plus1.Enabled = false;
                    this.TotalCaliValue = 255;
                }
            }
            // Shows the clamped tally, which may differ from the plain sum of the steps sent once
            // a limit was reached.
            this.tb_Count.Text = Convert.ToString(this.TotalCaliValue);
            // The tally and buttons are already updated before the write. A failed write is only
            // reported, so the tally can differ from what the device received.
            if (!this.WriteCaliValue(WriteValue))
            {
                MessageBox.Show("Set calibration fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Sends one step value to subindex 4 (module 0x18) or 8 (others) and returns true only
        /// when the last attempt returned error code 0. It retries the same way as Apply, up to 11
        /// attempts 10 ms apart.
        /// </summary>
        private bool WriteCaliValue(short CaliValue)
        {
            uint errCode = 0;
            byte cCmdRes = 0;
            uint outputCnt = 2;
            uint elementsToSkip = 0;
            byte[] buffer = new byte[outputCnt];
            IntPtr pData = IntPtr.Zero;
            pData = Marshal.AllocHGlobal(buffer.Length);
            // GetBytes on a short yields 2 bytes, matching the 2-byte allocation.
            buffer = BitConverter.GetBytes(CaliValue);
            Marshal.Copy(buffer, 0, pData, buffer.Length);
            do
            {
                // Reset before every attempt because the call may change the count it receives by
                // ref.
                outputCnt = 2;
                if (this.selNode.m_moduleIdent == 0x18)
                {
                    errCode = drabetix.aec_SetSDOData(this.slaveNode.m_nicIndex, this.slaveNode.m_alias, this.slaveNode.m_position, 0x2180 + Convert.ToUInt32(this.tb_Channel.Text), 4, ref outputCnt, ref elementsToSkip, pData);
                }
                else
                {
                    errCode = drabetix.aec_SetSDOData(this.slaveNode.m_nicIndex, this.slaveNode.m_alias, this.slaveNode.m_position, 0x2180 + Convert.ToUInt32(this.tb_Channel.Text), 8, ref outputCnt, ref elementsToSkip, pData);
                }
                if (errCode != 0)
                {
                    cCmdRes = (byte) (cCmdRes + 1);
                    Thread.Sleep(10);
                }
            }
            while ((errCode != 0) && (cCmdRes < 11));
            Marshal.FreeHGlobal(pData);
            pData = IntPtr.Zero;
            // After 11 failures this returns false, and the caller shows the failure message.
            return (errCode == 0);
        }

        /// <summary>
        /// This fires on both show and hide, including Close. The Visible branch starts a session
        /// and the other branch ends it.
        /// </summary>
        private void ECATformCaliAO_VisibleChanged(object sender, EventArgs e)
        {
            uint outputCnt;
            uint elementsToSkip;
            uint errCode;
            byte cDeviceState;
            byte cCmdRes;
            byte[] buffer;
            IntPtr pData;
            if (base.Visible)
            {
                // Re-enable every step button and zero the tally, since a previous session may
                // have left some buttons disabled at a limit.
                this.bt_minus100.Enabled = true;
                this.bt_minus10.Enabled = true;
                this.bt_minus1.Enabled = true;
                this.bt_plus1.Enabled = true;
                this.bt_plus10.Enabled = true;
                this.bt_plus100.Enabled = true;
                this.TotalCaliValue = 0;
                this.CaliDone = false;
                this.tb_Count.Text = Convert.ToString(this.TotalCaliValue);
                // The select-write values are set further down; these mainly give the locals a
                // starting value.
                outputCnt = 1;
                elementsToSkip = 0;
                errCode = 0;
                cDeviceState = 0;
                cCmdRes = 0;
                do
                {
                    // Requests state 2 with up to 11 attempts, 10 ms apart, in the same retry
                    // pattern as the SDO writes.
                    errCode = drabetix.aec_SetDeviceState(this.slaveNode.m_nicIndex, this.slaveNode.m_alias, this.slaveNode.m_position, 2);
                    if (errCode != 0)
                    {
                        cCmdRes = (byte) (cCmdRes + 1);
                        Thread.Sleep(10);
                    }
                }
                while ((errCode != 0) && (cCmdRes < 11));
                // On failure only a message is shown. The form stays open with its buttons
                // enabled, but no state poll or SelectCali write follows.
                if (errCode != 0)
                {
                    MessageBox.Show("Set calibration fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    cCmdRes = 0;
                    // Poll up to 5 times, 200 ms apart (about 1 s), until the slave reports state
                    // 2. The counter reaches 5 only when every poll missed.
                    do
                    {
                        // Only cDeviceState decides whether the loop goes on. It starts at 0, so a
                        // slave that already reports state 2 ends the loop on the first poll with
                        // no sleep.
                        errCode = drabetix.aec_GetDeviceState(this.slaveNode.m_nicIndex, this.slaveNode.m_alias, this.slaveNode.m_position, ref cDeviceState);
                        if (cDeviceState != 2)
                        {
                            Thread.Sleep(200);
                            cCmdRes = (byte) (cCmdRes + 1);
                        }
                    }
                    while ((cDeviceState != 2) && (cCmdRes < 5));
                    if (cCmdRes >= 5)
                    {
                        MessageBox.Show("Set calibration fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // Closing here hides the form and enters the hide branch. CaliDone is
                        // still false, so it writes the revert value 0 and then requests state 8.
                        base.Close();
                        return;
                    }
                    buffer = new byte[1];
                    pData = IntPtr.Zero;
                    outputCnt = 2;
                    // The earlier one-byte buffer is replaced; the final buffer and the allocation
                    // are both 2 bytes.
                    buffer = new byte[outputCnt];
                    pData = Marshal.AllocHGlobal(buffer.Length);
                    // SelectCali goes out as 2 bytes in BitConverter's machine byte order. This is
                    // the same layout used for the step and commit values.
                    buffer = BitConverter.GetBytes(this.SelectCali);
                    Marshal.Copy(buffer, 0, pData, buffer.Length);
                    // Reset because the counter still holds the poll count from the loop above.
                    cCmdRes = 0;
                    do
                    {
                        outputCnt = 2;
                        if (this.selNode.m_moduleIdent == 0x18)
                        {
                            // Subindex 3 selects on module 0x18; other modules use 7 below.
                            errCode = drabetix.aec_SetSDOData(this.slaveNode.m_nicIndex, this.slaveNode.m_alias, this.slaveNode.m_position, 0x2180 + Convert.ToUInt32(this.tb_Channel.Text), 3, ref outputCnt, ref elementsToSkip, pData);
                        }
                        else
                        {
                            errCode = drabetix.aec_SetSDOData(this.slaveNode.m_nicIndex, this.slaveNode.m_alias, this.slaveNode.m_position, 0x2180 + Convert.ToUInt32(this.tb_Channel.Text), 7, ref outputCnt, ref elementsToSkip, pData);
                        }
                        if (errCode != 0)
                        {
                            cCmdRes = (byte) (cCmdRes + 1);
                            Thread.Sleep(10);
                        }
                    }
                    while ((errCode != 0) && (cCmdRes < 11));
                    Marshal.FreeHGlobal(pData);
                    pData = IntPtr.Zero;
                    if (errCode != 0)
                    {
                        MessageBox.Show("Set calibration fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // Execution goes on past Close, so the ±100 visibility below is still set.
                        base.Close();
                    }
                    // The ±100 buttons are only offered on modules other than 0x18, which matches
                    // their ±95 range.
                    if (this.selNode.m_moduleIdent == 0x18)
                    {
                        this.bt_minus100.Visible = false;
                        this.bt_plus100.Visible = false;
                    }
                    else
                    {
                        this.bt_minus100.Visible = true;
                        this.bt_plus100.Visible = true;
                    }
                }
            }
            else
            {
                // The suffixed names keep this branch's values apart from the locals declared for
                // the show branch.
                uint outputCnt_ = 2;
                uint pAbortCode = 0;
                uint errCode_ = 0;
                byte cDeviceState_ = 0;
                byte cCmdRes_ = 0;
                // The closing path reverts only when Apply was not confirmed, writing 0 to the
                // same subindex that Apply uses for 0x13fe.
                if (!this.CaliDone)
                {
                    byte[] buffer_ = new byte[outputCnt_];
                    IntPtr pData_ = IntPtr.Zero;
                    pData_ = Marshal.AllocHGlobal(buffer_.Length);
                    // The revert value is 0 as a 2-byte short, written with the same layout as the
                    // commit value.
                    buffer_ = BitConverter.GetBytes(Convert.ToInt16(0));
                    Marshal.Copy(buffer_, 0, pData_, buffer_.Length);
                    do
                    {
                        outputCnt_ = 2;
                        if (this.selNode.m_moduleIdent == 0x18)
                        {
                            // Uses subindex 5 or 9, the same subindices Apply writes, so the
                            // revert replaces the commit value with 0.
                            errCode_ = drabetix.aec_SetSDOData(this.slaveNode.m_nicIndex, this.slaveNode.m_alias, this.slaveNode.m_position, 0x2180 + Convert.ToUInt32(this.tb_Channel.Text), 5, ref outputCnt_, ref pAbortCode, pData_);
                        }
                        else
                        {
                            errCode_ = drabetix.aec_SetSDOData(this.slaveNode.m_nicIndex, this.slaveNode.m_alias, this.slaveNode.m_position, 0x2180 + Convert.ToUInt32(this.tb_Channel.Text), 9, ref outputCnt_, ref pAbortCode, pData_);
                        }
                        if (errCode_ != 0)
                        {
                            cCmdRes_ = (byte) (cCmdRes_ + 1);
                            Thread.Sleep(10);
                        }
                    }
                    while ((errCode_ != 0) && (cCmdRes_ < 11));
                    Marshal.FreeHGlobal(pData_);
                    pData_ = IntPtr.Zero;
                }
                // The state 8 request runs on every hide, whether or not the revert was sent or
                // succeeded.
                cCmdRes_ = 0;
                do
                {
                    errCode_ = drabetix.aec_SetDeviceState(this.slaveNode.m_nicIndex, this.slaveNode.m_alias, this.slaveNode.m_position, 8);
                    if (errCode_ != 0)
                    {
                        cCmdRes_ = (byte) (cCmdRes_ + 1);
                        Thread.Sleep(10);
                    }
                }
                while ((errCode_ != 0) && (cCmdRes_ < 11));
                // If state 8 could not be requested after 11 attempts, the state poll is skipped.
                if (errCode_ != 0)
                {
                    return;
                }
                cCmdRes_ = 0;
                // Wait up to 10 polls, 200 ms apart (about 2 s), for the slave to report state 8.
                do
                {
                    // After 10 misses the loop simply ends. No message is shown, and the form
                    // finishes hiding in either case.
                    errCode_ = drabetix.aec_GetDeviceState(this.slaveNode.m_nicIndex, this.slaveNode.m_alias, this.slaveNode.m_position, ref cDeviceState_);
                    if (cDeviceState_ != 8)
                    {
                        Thread.Sleep(200);
                        cCmdRes_ = (byte) (cCmdRes_ + 1);
                    }
                }
                while ((cDeviceState_ != 8) && (cCmdRes_ < 10));
            }
        }
    }
}
