/*
 * A WinForms user control that shows and edits the speed settings of one Axis: low and high
 * velocity, acceleration, deceleration, and a two-way speed profile stored in Jerk. The
 * constructor gathers the four text boxes and two radio buttons into an AXISSPEEDPARAMS_COMS
 * bundle, which also holds the axis. The static helpers work only through that bundle, never
 * through the control's own fields. Refresh copies axis values into the boxes, and Set Parameters
 * checks each box against GlobalCS.regularToUDouble before writing it back. View/Set Range opens
 * FormAxisSpeedRange, then clamps the boxes to the axis Cfg limits and writes them. Axis must be
 * assigned first; until then Refresh and both buttons do nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace Advantech.MotionComponent
{
    [DesignerAttribute(typeof(MyButtonDesigner))]
    [DefaultProperty("Axis")]
    [ToolboxBitmap(typeof(AxisSpeedParams), "Resources.AxisSpeedParams.bmp")]
    public class AxisSpeedParams : UserControl
    {
        /// <summary>
        /// The bundle handed to the static helpers; its arrays are filled in the constructor and
        /// its axis by the Axis setter.
        /// </summary>
        AXISSPEEDPARAMS_COMS m_AxisSpeedParamsComs;
        /// <summary>
        /// Null until Axis is set; btnRange_Click tests this field directly rather than the copy
        /// held in the bundle.
        /// </summary>
        private Axis m_Axis;
        /// <summary>
        /// Read at every Enter and Click of a text box and passed to FormAxisSpeedRange, so a
        /// change takes effect on the next event.
        /// </summary>
        private bool m_ShowNumKeypad;

        /// <summary>
        /// InitializeComponent must run before the arrays are filled, because it creates the
        /// controls they point to.
        /// </summary>
        public AxisSpeedParams()
        {
            InitializeComponent();

            // The static helpers address the controls by index. The order is VelLow, VelHigh, Acc,
            // Dec, and the radio buttons follow the Jerk values 0 and 1.
            m_AxisSpeedParamsComs.txtName = new TextBox[4];
            m_AxisSpeedParamsComs.txtName[0] = txtVelLow;
            m_AxisSpeedParamsComs.txtName[1] = txtVelHigh;
            m_AxisSpeedParamsComs.txtName[2] = txtAcc;
            m_AxisSpeedParamsComs.txtName[3] = txtDec;

            m_AxisSpeedParamsComs.rdoName = new RadioButton[2];
            m_AxisSpeedParamsComs.rdoName[0] = rdoTrapezia;
            m_AxisSpeedParamsComs.rdoName[1] = rdoScurve;
        }

        /// <summary>
        /// Assigning an axis does not update the boxes; call Refresh afterwards to show that axis's
        /// values.
        /// </summary>
        [Category("System"),
         Description("This AxisSpeedParams belongs to which axis.")]
        public Axis Axis
        {
            get
            {
                return m_Axis;
            }
            set
            {
                // The helpers read the axis only from the bundle, so it must be kept in step with
                // m_Axis.
                m_Axis = value;
                m_AxisSpeedParamsComs.axis = m_Axis;
            }
        }

        [Category("Behavior"),
         DefaultValue(typeof(bool), "false"),
         Description("If it is true, then when click the TextBox, a numeric-keypad form will show up.")]
        public bool ShowNumKeypad
        {
            get
            {
                return m_ShowNumKeypad;
            }
            set
            {
                m_ShowNumKeypad = value;
            }
        }

        /// <summary>
        /// Overrides Control.Refresh without calling base.Refresh, so this call only reloads the
        /// box texts from the axis.
        /// </summary>
        public override void Refresh()
        {
            AxisSpeedParams_Refresh(m_AxisSpeedParamsComs);
        }

        /// <summary>
        /// Does nothing unless an axis is set and its handle is non-zero.
        /// </summary>
        internal static void AxisSpeedParams_Refresh(AXISSPEEDPARAMS_COMS data)
        {
            if ((data.axis != null) && (data.axis.Handle != System.IntPtr.Zero))
            {
                data.txtName[0].Text = data.axis.VelLow.ToString();
                data.txtName[1].Text = data.axis.VelHigh.ToString();
                data.txtName[2].Text = data.axis.Acc.ToString();
                data.txtName[3].Text = data.axis.Dec.ToString();

                // A Jerk value other than 0 or 1 leaves the radio buttons as they are.
                if (data.axis.Jerk == 0)
                {
                    data.rdoName[0].Checked = true;
                }
                else if (data.axis.Jerk == 1)
                {
                    data.rdoName[1].Checked = true;
                }
            }
        }

        /// <summary>
        /// Each field is checked on its own. A rejected entry shows a message and leaves that axis
        /// value unchanged, while the other fields are still applied.
        /// </summary>
        internal static void SetParameters(AXISSPEEDPARAMS_COMS data)
        {
            if ((data.axis != null) && (data.axis.Handle != System.IntPtr.Zero))
            {
                // All four boxes, index 0 to 3, go through the same validate, write and rewrite
                // steps. Each rejected box raises its own message, so two bad boxes give two
                // messages.
                if (Regex.IsMatch(data.txtName[0].Text, GlobalCS.regularToUDouble) == false)
                {
                    MessageBox.Show("Illegal input", "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    data.axis.VelLow = Convert.ToDouble(data.txtName[0].Text);
                }
                // The box is rewritten from the axis in both cases, so a rejected entry reverts to
                // the value currently in effect.
                data.txtName[0].Text = data.axis.VelLow.ToString();

                if (Regex.IsMatch(data.txtName[1].Text, GlobalCS.regularToUDouble) == false)
                {
                    MessageBox.Show("Illegal input", "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    data.axis.VelHigh = Convert.ToDouble(data.txtName[1].Text);
                }
                data.txtName[1].Text = data.axis.VelHigh.ToString();

                if (Regex.IsMatch(data.txtName[2].Text, GlobalCS.regularToUDouble) == false)
                {
                    MessageBox.Show("Illegal input", "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    data.axis.Acc = Convert.ToDouble(data.txtName[2].Text);
                }
                data.txtName[2].Text = data.axis.Acc.ToString();

                if (Regex.IsMatch(data.txtName[3].Text, GlobalCS.regularToUDouble) == false)
                {
                    MessageBox.Show("Illegal input", "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    data.axis.Dec = Convert.ToDouble(data.txtName[3].Text);
                }
                data.txtName[3].Text = data.axis.Dec.ToString();

                // Jerk is written only when one of the profile buttons is checked. Trapezia maps
                // to 0 and S-curve to 1.
                if ((data.rdoName[0].Checked == true) || (data.rdoName[1].Checked == true))
                {
                    // Inside one group box only one radio button can be checked, so testing
                    // Trapezia alone chooses between 0 and 1.
                    data.axis.Jerk = data.rdoName[0].Checked ? 0 : 1;
                }
            }
        }
        
        /// <summary>
        /// Unlike SetParameters, validation here is all-or-nothing: the first box that fails the
        /// pattern shows one message and returns before any box or axis value changes. If every box
        /// passes, the velocities are clamped by device type, Acc and Dec are clamped, and all four
        /// box values are written to the axis. Jerk is not touched. This method does not check the
        /// axis for null or a zero handle; btnRange_Click does that before calling it.
        /// </summary>
        internal static void SetRange(AXISSPEEDPARAMS_COMS data)
        {
           // Read only in the PCI1240/PCI1220 branch, and only after it has been set there.
           double rate = 0;

            for (int i = 0; i < 4; i++)
            {
                if (Regex.IsMatch(data.txtName[i].Text, GlobalCS.regularToUDouble) == false)
                {
                    MessageBox.Show("Illegal input", "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
            }

            // Different Motion Device for different solution
            switch (data.axis.MotionDevice.DeviceType)
           {
               // For these two device types, a VelHigh above CfgMaxVel also scales VelLow down by
               // the same ratio, so the ratio between the two is kept. Example: VelHigh 8000,
               // VelLow 2000, CfgMaxVel 4000 gives rate 2, so VelHigh becomes 4000 and VelLow
               // 1000.
               case "PCI1240":
               case "PCI1220":
                   {
                       if (Convert.ToDouble(data.txtName[1].Text) > data.axis.CfgMaxVel)
                       {
                           rate = Convert.ToDouble(data.txtName[1].Text) / data.axis.CfgMaxVel;
                           data.txtName[1].Text = Convert.ToString(data.axis.CfgMaxVel);
                           // In this branch VelLow is scaled only when VelHigh was too high, and
                           // it is not otherwise compared with VelHigh.
                           data.txtName[0].Text = Convert.ToString(Convert.ToDouble(data.txtName[0].Text) / rate);
                       }
                       break;
                   }
               default:
                   {
                       // VelHigh is clamped first, so the VelLow check below compares against the
                       // clamped value. Example: CfgMaxVel 6000, VelHigh 8000, VelLow 7000 ends as
                       // 6000 and 6000.
                       if (Convert.ToDouble(data.txtName[1].Text) > data.axis.CfgMaxVel)
                       {
                           data.txtName[1].Text = Convert.ToString(data.axis.CfgMaxVel);
                       }
                       if (Convert.ToDouble(data.txtName[0].Text) > Convert.ToDouble(data.txtName[1].Text))
                       {
                           data.txtName[0].Text = data.txtName[1].Text;
                       }
                       break;
                   }
           }

            // Acc and Dec are clamped for every device type; a value at or below its limit is left
            // exactly as typed.
            if (Convert.ToDouble(data.txtName[2].Text) > data.axis.CfgMaxAcc)
            {
                data.txtName[2].Text = Convert.ToString(data.axis.CfgMaxAcc);
            }
            if (Convert.ToDouble(data.txtName[3].Text) > data.axis.CfgMaxDec)
            {
                data.txtName[3].Text = Convert.ToString(data.axis.CfgMaxDec);
            }

            // Set speed parameters
            data.axis.VelHigh = Convert.ToDouble(data.txtName[1].Text);
            // The clamped box texts are the only source for the axis values. VelHigh is written
            // before VelLow, and Dec before Acc.
            data.axis.VelLow = Convert.ToDouble(data.txtName[0].Text);
            data.axis.Dec = Convert.ToDouble(data.txtName[3].Text);
            data.axis.Acc = Convert.ToDouble(data.txtName[2].Text);
        }

        private void btnSetParameters_Click(object sender, EventArgs e)
        {
            // Goes through the bundle, so it acts on whatever axis was last assigned through the
            // Axis property.
            SetParameters(m_AxisSpeedParamsComs);
        }

        private void btnRange_Click(object sender, EventArgs e)
        {
            if ((m_Axis != null) && (m_Axis.Handle != System.IntPtr.Zero))
            {
                // ShowDialog blocks until the dialog closes. The form is disposed explicitly
                // because a form shown with ShowDialog is not disposed when it closes.
                FormAxisSpeedRange formAxisStatus = new FormAxisSpeedRange(m_Axis, m_ShowNumKeypad);
                formAxisStatus.ShowDialog(this);
                formAxisStatus.Dispose();

                // This runs after the dialog has closed, so the boxes are clamped against the Cfg
                // limits as they stand at that point.
                SetRange(m_AxisSpeedParamsComs);
            }
        }

        /// <summary>
        /// Enter covers focus arriving by keyboard. Click covers a click on a box that already has
        /// focus, which does not raise Enter again.
        /// </summary>
        private void txtVelLow_Enter(object sender, EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }

        private void txtVelHigh_Enter(object sender, EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }

        private void txtAcc_Enter(object sender, EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }

        private void txtDec_Enter(object sender, EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }
        /// <summary>
        /// Same call as the Enter handlers; the note above txtVelLow_Enter explains why both events
        /// are handled.
        /// </summary>
        private void txtVelLow_Click(object sender, EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }

        private void txtVelHigh_Click(object sender, EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }

        private void txtAcc_Click(object sender, EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }

        private void txtDec_Click(object sender, EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }

        /// <summary>
        /// Dispose releases this only when it is non-null; InitializeComponent never assigns it.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Until Refresh loads axis values, the boxes show 2000, 8000, 10000 and 10000, and
        /// Trapezia is checked. Each text box wires both Click and Enter to its own handler. label9
        /// and label10 draw a small "2" next to the PPU/S units of Acc and Dec, making them read as
        /// per second squared.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.txtVelLow = new TextBox();
            this.txtVelHigh = new TextBox();
            this.txtAcc = new TextBox();
            this.txtDec = new TextBox();
            this.groupBox1 = new GroupBox();
            this.rdoScurve = new RadioButton();
            this.rdoTrapezia = new RadioButton();
            this.btnSetParameters = new Button();
            this.btnRange = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(47, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "VelLow:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 33);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "VelHigh:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 60);
            this.label3.Name = "label3";
            this.label3.Size = new Size(35, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "Acc.:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(3, 87);
            this.label4.Name = "label4";
            this.label4.Size = new Size(35, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "Dec.:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(195, 6);
            this.label5.Name = "label5";
            this.label5.Size = new Size(35, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "PPU/S";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(195, 33);
            this.label6.Name = "label6";
            this.label6.Size = new Size(35, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "PPU/S";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(195, 60);
            this.label7.Name = "label7";
            this.label7.Size = new Size(35, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "PPU/S";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(195, 87);
            this.label8.Name = "label8";
            this.label8.Size = new Size(35, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "PPU/S";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("SimSun", 7F);
            this.label9.Location = new Point(230, 57);
            this.label9.Name = "label9";
            this.label9.Size = new Size(10, 10);
            this.label9.TabIndex = 9;
            this.label9.Text = "2";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("SimSun", 7F);
            this.label10.Location = new Point(230, 84);
            this.label10.Name = "label10";
            this.label10.Size = new Size(10, 10);
            this.label10.TabIndex = 13;
            this.label10.Text = "2";
            // 
            // txtVelLow
            // 
            this.txtVelLow.Location = new Point(65, 3);
            this.txtVelLow.Name = "txtVelLow";
            this.txtVelLow.Size = new Size(124, 21);
            this.txtVelLow.TabIndex = 1;
            this.txtVelLow.Text = "2000";
            this.txtVelLow.Click += new EventHandler(this.txtVelLow_Click);
            this.txtVelLow.Enter += new EventHandler(this.txtVelLow_Enter);
            // 
            // txtVelHigh
            // 
            this.txtVelHigh.Location = new Point(65, 30);
            this.txtVelHigh.Name = "txtVelHigh";
            this.txtVelHigh.Size = new Size(124, 21);
            this.txtVelHigh.TabIndex = 4;
            this.txtVelHigh.Text = "8000";
            this.txtVelHigh.Click += new EventHandler(this.txtVelHigh_Click);
            this.txtVelHigh.Enter += new EventHandler(this.txtVelHigh_Enter);
            // 
            // txtAcc
            // 
            this.txtAcc.Location = new Point(65, 57);
            this.txtAcc.Name = "txtAcc";
            this.txtAcc.Size = new Size(124, 21);
            this.txtAcc.TabIndex = 7;
            this.txtAcc.Text = "10000";
            this.txtAcc.Click += new EventHandler(this.txtAcc_Click);
            this.txtAcc.Enter += new EventHandler(this.txtAcc_Enter);
            // 
            // txtDec
            // 
            this.txtDec.Location = new Point(65, 84);
            this.txtDec.Name = "txtDec";
            this.txtDec.Size = new Size(124, 21);
            this.txtDec.TabIndex = 11;
            this.txtDec.Text = "10000";
            this.txtDec.Click += new EventHandler(this.txtDec_Click);
            this.txtDec.Enter += new EventHandler(this.txtDec_Enter);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoScurve);
            this.groupBox1.Controls.Add(this.rdoTrapezia);
            this.groupBox1.Location = new Point(5, 111);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(184, 48);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Speed Pattern";
            // 
            // rdoScurve
            // 
            this.rdoScurve.AutoSize = true;
            this.rdoScurve.Location = new Point(94, 20);
            this.rdoScurve.Name = "rdoScurve";
            this.rdoScurve.Size = new Size(65, 16);
            this.rdoScurve.TabIndex = 1;
            this.rdoScurve.Text = "S-curve";
            this.rdoScurve.UseVisualStyleBackColor = true;
            // 
            // rdoTrapezia
            // 
            this.rdoTrapezia.AutoSize = true;
            this.rdoTrapezia.Checked = true;
            this.rdoTrapezia.Location = new Point(6, 20);
            this.rdoTrapezia.Name = "rdoTrapezia";
            this.rdoTrapezia.Size = new Size(71, 16);
            this.rdoTrapezia.TabIndex = 0;
            this.rdoTrapezia.TabStop = true;
            this.rdoTrapezia.Text = "Trapezia";
            this.rdoTrapezia.UseVisualStyleBackColor = true;
            // 
            // btnSetParameters
            // 
            this.btnSetParameters.Location = new Point(5, 165);
            this.btnSetParameters.Name = "btnSetParameters";
            this.btnSetParameters.Size = new Size(105, 23);
            this.btnSetParameters.TabIndex = 15;
            this.btnSetParameters.Text = "Set Parameters";
            this.btnSetParameters.UseVisualStyleBackColor = true;
            this.btnSetParameters.Click += new EventHandler(this.btnSetParameters_Click);
            // 
            // btnRange
            // 
            this.btnRange.Location = new Point(116, 165);
            this.btnRange.Name = "btnRange";
            this.btnRange.Size = new Size(116, 23);
            this.btnRange.TabIndex = 16;
            this.btnRange.Text = "View/Set Range";
            this.btnRange.UseVisualStyleBackColor = true;
            this.btnRange.Click += new EventHandler(this.btnRange_Click);
            // 
            // AxisSpeedParams
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.btnRange);
            this.Controls.Add(this.btnSetParameters);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtDec);
            this.Controls.Add(this.txtAcc);
            this.Controls.Add(this.txtVelHigh);
            this.Controls.Add(this.txtVelLow);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "AxisSpeedParams";
            this.Size = new Size(243, 193);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The four text boxes and two radio buttons are also reachable through the bundle arrays,
        /// and the static helpers reach them only that way.
        /// </summary>
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private TextBox txtVelLow;
        private TextBox txtVelHigh;
        private TextBox txtAcc;
        private TextBox txtDec;
        private GroupBox groupBox1;
        private RadioButton rdoScurve;
        private RadioButton rdoTrapezia;
        private Button btnSetParameters;
        private Button btnRange;
    }
}
