using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// Dialog of AxisSpeedParams' "Range" button: shows the axis's speed limits (CfgMaxVel,
    /// CfgMaxAcc, CfgMaxDec) and writes edited ones back to the axis on Set.
    /// </summary>
    internal class FormAxisSpeedRange : Form
    {
        private Axis m_Axis;
        private bool m_ShowNumKeypad;
        private TextBox[] txtRange = new TextBox[3];

        public FormAxisSpeedRange(Axis axis, bool showNumKeypad)
        {
            m_Axis = axis;
            m_ShowNumKeypad = showNumKeypad;

            this.Text = "Axis Speed Range";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(260, 150);

            string[] names = { "Max Velocity", "Max Acc", "Max Dec" };
            for (int i = 0; i < 3; i++)
            {
                Label lbl = new Label();
                lbl.Text = names[i];
                lbl.Location = new Point(10, 14 + i * 30);
                lbl.Size = new Size(100, 20);
                this.Controls.Add(lbl);

                txtRange[i] = new TextBox();
                txtRange[i].Location = new Point(115, 10 + i * 30);
                txtRange[i].Size = new Size(135, 20);
                txtRange[i].Enter += new EventHandler(this.txtRange_Enter);
                txtRange[i].Click += new EventHandler(this.txtRange_Enter);
                this.Controls.Add(txtRange[i]);
            }
            txtRange[0].Text = m_Axis.CfgMaxVel.ToString();
            txtRange[1].Text = m_Axis.CfgMaxAcc.ToString();
            txtRange[2].Text = m_Axis.CfgMaxDec.ToString();

            Button btnSet = new Button();
            btnSet.Text = "Set";
            btnSet.Location = new Point(94, 112);
            btnSet.Size = new Size(75, 26);
            btnSet.Click += new EventHandler(this.btnSet_Click);
            this.Controls.Add(btnSet);

            Button btnClose = new Button();
            btnClose.Text = "Close";
            btnClose.Location = new Point(175, 112);
            btnClose.Size = new Size(75, 26);
            btnClose.DialogResult = DialogResult.Cancel;
            this.Controls.Add(btnClose);
            this.CancelButton = btnClose;
        }

        private void txtRange_Enter(object sender, EventArgs e)
        {
            GlobalCS.NumKeyPad_Double(sender, m_ShowNumKeypad);
        }

        /// <summary>
        /// Each box is checked on its own; a rejected entry shows a message and keeps that limit.
        /// The boxes are then reloaded from the axis.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            if (GlobalCS.RegularToDouble(txtRange[0].Text, this.Text))
                m_Axis.CfgMaxVel = Convert.ToDouble(txtRange[0].Text);
            if (GlobalCS.RegularToDouble(txtRange[1].Text, this.Text))
                m_Axis.CfgMaxAcc = Convert.ToDouble(txtRange[1].Text);
            if (GlobalCS.RegularToDouble(txtRange[2].Text, this.Text))
                m_Axis.CfgMaxDec = Convert.ToDouble(txtRange[2].Text);
            txtRange[0].Text = m_Axis.CfgMaxVel.ToString();
            txtRange[1].Text = m_Axis.CfgMaxAcc.ToString();
            txtRange[2].Text = m_Axis.CfgMaxDec.ToString();
        }
    }
}
