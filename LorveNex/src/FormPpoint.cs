/*
 * Builds a form at run time with a point-number box, a one-row grid holding one value per axis,
 * and three buttons that call the motion driver through GmHandle. Read fills the grid from the
 * driver, Write sends the grid's cell values, and Reset clears all points; each reports through
 * ShowResult. The grid's column count must match uAxisCount, since the column loop, the cell loops
 * and the value arrays all use it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Motion;

namespace LorveNex
{
    /// <summary>
    /// The G-code system's P points: reads, writes or resets the stored position (one value per
    /// axis) under a point number. Driver errors are shown in the status line.
    /// </summary>
    public class FormPpoint : Form
    {
        private IntPtr GmHandle;
        private uint uAxisCount;
        private NumericUpDown nudPoint;
        private DataGridView gridPoint;
        private Label lblStatus;

        public FormPpoint(IntPtr gmHandle, uint axisCount)
        {
            GmHandle = gmHandle;
            uAxisCount = axisCount;
            this.Text = "P Point";
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            // The width grows 70 pixels per axis on top of a 60-pixel margin, with 300 as a floor:
            // 4 axes give 60+280=340, while 2 axes give 200, which is raised to 300.
            this.ClientSize = new Size(Math.Max(300, 60 + 70 * (int)axisCount), 150);

            nudPoint = new NumericUpDown { Name = "nudPoint", Location = new Point(60, 10), Width = 80, Maximum = 9999 };
            gridPoint = new DataGridView
            {
                Name = "gridPoint", Location = new Point(10, 40), Size = new Size(this.ClientSize.Width - 20, 50),
                AllowUserToAddRows = false, RowHeadersVisible = false, ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize
            };
            for (int i = 0; i < axisCount; i++)
                gridPoint.Columns.Add("Axis" + i, i + "-Axis");
            gridPoint.Rows.Add();
            for (int i = 0; i < axisCount; i++)
                gridPoint.Rows[0].Cells[i].Value = 0.0;
            Button btnRead = new Button { Name = "btnRead", Text = "Read", Location = new Point(10, 96) };
            Button btnWrite = new Button { Name = "btnWrite", Text = "Write", Location = new Point(90, 96) };
            Button btnReset = new Button { Name = "btnReset", Text = "Reset All", Location = new Point(170, 96) };
            lblStatus = new Label { Name = "lblStatus", Location = new Point(10, 126), AutoSize = true };
            btnRead.Click += btnRead_Click;
            btnWrite.Click += btnWrite_Click;
            btnReset.Click += btnReset_Click;
            this.Controls.AddRange(new Control[] {
                new Label { Text = "Point", Location = new Point(10, 13), AutoSize = true },
                nudPoint, gridPoint, btnRead, btnWrite, btnReset, lblStatus });
        }

        private void ShowResult(uint ret, string done)
        {
            // A zero return reads as success; otherwise the code is shown in hex and then as its
            // ErrorCode name, so a return of 255 shows as Error Code[0xff]: followed by that name,
            // or by the number if the enum has no such member.
            lblStatus.Text = (ret == 0) ? done : "Error Code[0x" + Convert.ToString((Int64)ret, 16) + "]:" + (ErrorCode)ret;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            double[] values = new double[uAxisCount];
            uint ret = Motion.mAcm_GmGetPoint(GmHandle, (uint)nudPoint.Value, values);
            // On a failed driver call the grid keeps its previous values and only the status line
            // changes.
            if (ret == 0)
                for (int i = 0; i < uAxisCount; i++)
                    gridPoint.Rows[0].Cells[i].Value = values[i];
            ShowResult(ret, "Read P" + nudPoint.Value);
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            double[] values = new double[uAxisCount];
            for (int i = 0; i < uAxisCount; i++)
                values[i] = Convert.ToDouble(gridPoint.Rows[0].Cells[i].Value);
            ShowResult(Motion.mAcm_GmSetPoint(GmHandle, (uint)nudPoint.Value, values), "Wrote P" + nudPoint.Value);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reset takes no point number, so nudPoint plays no part in it.
            ShowResult(Motion.mAcm_GmResetPoint(GmHandle), "Points reset");
        }
    }
}
