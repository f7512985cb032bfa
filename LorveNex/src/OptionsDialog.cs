/*
 * Builds the dialog at run time with three drop-down lists, filled with one entry per axis and the
 * two position sources. The constructor preselects the current choice, the three properties read
 * the selections back, and OnFormClosing copies them into the shared options only when the dialog
 * ends with OK; Cancel leaves them untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.MotionComponent;

namespace LorveNex
{
    /// <summary>
    /// Chooses the two axes the path view shows and whether it follows command or feedback
    /// positions. OK also stores the choice in GCodeGlobalVar.GCodeInFo, which is written to the
    /// ini file when the G-code system closes.
    /// </summary>
    public class OptionsDialog : Form
    {
        private ComboBox cbAbscissa;
        private ComboBox cbOrdinate;
        private ComboBox cbTracking;

        public OptionsDialog(Axis[] axes, int abscissa, int ordinate, int tracking)
        {
            this.Text = "Display Options";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ClientSize = new Size(250, 140);

            cbAbscissa = new ComboBox { Name = "cbAbscissa", Location = new Point(110, 12), Width = 125, DropDownStyle = ComboBoxStyle.DropDownList };
            cbOrdinate = new ComboBox { Name = "cbOrdinate", Location = new Point(110, 42), Width = 125, DropDownStyle = ComboBoxStyle.DropDownList };
            cbTracking = new ComboBox { Name = "cbTracking", Location = new Point(110, 72), Width = 125, DropDownStyle = ComboBoxStyle.DropDownList };
            // Only the length of axes is used: entry i names axis index i, so a list index equals
            // the axis index stored as OperateAxisID_X or OperateAxisID_Y.
            for (int i = 0; i < axes.Length; i++)
            {
                cbAbscissa.Items.Add(i + "-Axis");
                cbOrdinate.Items.Add(i + "-Axis");
            }
            cbTracking.Items.AddRange(new object[] { "Command", "Feedback" });
            // SelectedIndex must be -1 or below the number of axes, or it throws; with 3 axes an
            // abscissa of 3 fails here.
            cbAbscissa.SelectedIndex = abscissa;
            cbOrdinate.SelectedIndex = ordinate;
            // Any tracking value other than 0 maps to Feedback at index 1, matching the 0 for
            // command and 1 for feedback meaning of OperateCommOrFeedBack.
            cbTracking.SelectedIndex = (tracking == 0) ? 0 : 1;

            Button btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(70, 106), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(155, 106), DialogResult = DialogResult.Cancel };
            this.Controls.AddRange(new Control[] {
                new Label { Text = "Abscissa (X)", Location = new Point(12, 15), AutoSize = true },
                new Label { Text = "Ordinate (Y)", Location = new Point(12, 45), AutoSize = true },
                new Label { Text = "Position", Location = new Point(12, 75), AutoSize = true },
                cbAbscissa, cbOrdinate, cbTracking, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// Each property reads its list's current selection, so it reflects the user's choice even
        /// after Cancel; only OnFormClosing ties the stored values to OK.
        /// </summary>
        public int AbscissaAxis { get { return cbAbscissa.SelectedIndex; } }
        public int OrdinateAxis { get { return cbOrdinate.SelectedIndex; } }
        public int PositionTracking { get { return cbTracking.SelectedIndex; } }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (this.DialogResult == DialogResult.OK)
            {
                // Only the shared GCodeInFo in memory changes here; nothing is written to disk by
                // this dialog.
                GCodeGlobalVar.GCodeInFo.Form_Option_Param.OperateAxisID_X = AbscissaAxis;
                GCodeGlobalVar.GCodeInFo.Form_Option_Param.OperateAxisID_Y = OrdinateAxis;
                GCodeGlobalVar.GCodeInFo.Form_Option_Param.OperateCommOrFeedBack = PositionTracking;
            }
        }
    }
}
