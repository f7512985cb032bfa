/*
 * Lets a user enter a bounded number by tapping buttons. The constructor builds every control in
 * code; each key edits the text box string directly, and m_NumValue changes only through the
 * NumValue setter or a passing OK. OK parses and range-checks the text before closing, while
 * Cancel closes and leaves the stored value as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// On-screen numeric keypad. The caller sets the limits and the starting NumValue, shows it as
    /// a dialog and, on OK, reads NumValue back; OK is accepted only for a number within
    /// NLimit..PLimit.
    /// </summary>
    internal class NumKeypad : Form
    {
        /// <summary>
        /// Defaults span the whole double range, so until a caller narrows them any parsed number
        /// passes.
        /// </summary>
        public double NLimit = double.MinValue;
        public double PLimit = double.MaxValue;
        private double m_NumValue;
        private TextBox txtValue;

        public double NumValue
        {
            get { return m_NumValue; }
            set
            {
                m_NumValue = value;
                // ToString here and the TryParse in btnOK_Click both use the current culture, so a
                // value set here parses back.
                txtValue.Text = value.ToString();
            }
        }

        public NumKeypad()
        {
            this.Text = "Numeric Keypad";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(196, 250);

            txtValue = new TextBox();
            txtValue.Location = new Point(8, 8);
            txtValue.Size = new Size(180, 20);
            txtValue.TextAlign = HorizontalAlignment.Right;
            this.Controls.Add(txtValue);

            string[] keys = { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0", ".", "-", "C", "<-" };
            for (int i = 0; i < keys.Length; i++)
            {
                Button btn = new Button();
                btn.Text = keys[i];
                // Three columns: i % 3 picks the column and i / 3 the row; the last key, "<-" at i
                // = 13, lands at column 1, row 4, so x = 70 and y = 180.
                btn.Location = new Point(8 + (i % 3) * 62, 36 + (i / 3) * 36);
                btn.Size = new Size(56, 30);
                btn.Click += new EventHandler(this.btnKey_Click);
                this.Controls.Add(btn);
            }

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Location = new Point(70, 216);
            btnOK.Size = new Size(56, 28);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(btnOK);
            this.AcceptButton = btnOK;

            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(132, 216);
            btnCancel.Size = new Size(56, 28);
            // Closes the modal dialog without touching m_NumValue, so the caller still sees the
            // value it set.
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(btnCancel);
            this.CancelButton = btnCancel;
        }

        private void btnKey_Click(object sender, EventArgs e)
        {
            string key = ((Button)sender).Text;
            // Dispatch is on the button caption, so changing a key's text changes what it does.
            if (key == "C")
                txtValue.Text = "";
            else if (key == "<-")
            {
                if (txtValue.Text.Length > 0)
                    txtValue.Text = txtValue.Text.Substring(0, txtValue.Text.Length - 1);
            }
            else if (key == "-")
                txtValue.Text = txtValue.Text.StartsWith("-") ? txtValue.Text.Substring(1) : "-" + txtValue.Text;
            else
                txtValue.Text += key;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double value;
            // On failure the dialog stays open with the typed text intact, so the user can correct
            // it.
            if (double.TryParse(txtValue.Text, out value) && value >= NLimit && value <= PLimit)
            {
                m_NumValue = value;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("The value must be a number from " + NLimit + " to " + PLimit + ".", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
