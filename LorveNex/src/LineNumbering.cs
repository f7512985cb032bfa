/*
 * Builds a modal dialog with two numeric boxes and OK/Cancel buttons; the caller reads startNumber
 * and increment after it closes. OnLoad copies the fields into the boxes, and OnFormClosing copies
 * them back only on OK, so Cancel or closing the window keeps the previous values for the next
 * showing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNex
{
    /// <summary>
    /// Asks for the first line number and the step used to number the program's lines. The
    /// fields keep the last accepted values (default 1 and 1).
    /// </summary>
    public class LineNumbering : Form
    {
        public int startNumber = 1;
        public int increment = 1;

        private NumericUpDown nudStart;
        private NumericUpDown nudIncrement;

        public LineNumbering()
        {
            this.Text = "Line Numbering";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(230, 110);

            nudStart = new NumericUpDown { Name = "nudStart", Location = new Point(110, 12), Width = 100, Maximum = 99999 };
            // Minimum 1 keeps the step positive, so numbered lines always increase, while the
            // start number may be anything from 0 to 99999.
            nudIncrement = new NumericUpDown { Name = "nudIncrement", Location = new Point(110, 42), Width = 100, Minimum = 1, Maximum = 9999 };
            Button btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(40, 76), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(125, 76), DialogResult = DialogResult.Cancel };
            this.Controls.AddRange(new Control[] {
                new Label { Text = "Start number", Location = new Point(12, 14), AutoSize = true },
                new Label { Text = "Increment", Location = new Point(12, 44), AutoSize = true },
                nudStart, nudIncrement, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Setting Value outside a box's Minimum..Maximum throws, so fields set by the caller
            // must stay in range; an increment of 0, for example, fails here.
            nudStart.Value = startNumber;
            nudIncrement.Value = increment;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (this.DialogResult == DialogResult.OK)
            {
                startNumber = (int)nudStart.Value;
                increment = (int)nudIncrement.Value;
            }
        }
    }
}
