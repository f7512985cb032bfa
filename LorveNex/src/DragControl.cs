using System.Drawing;
using System.Windows.Forms;

namespace LorveNex.DragControl
{
    /// <summary>
    /// Lets the user move a control inside its parent by dragging it with the left mouse button.
    /// </summary>
    public class MoveControl
    {
        private Control control;
        private Point downPoint;

        public MoveControl(Control ctrl)
        {
            control = ctrl;
            control.MouseDown += MouseDown;
            control.MouseMove += MouseMove;
        }

        private void MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                downPoint = e.Location;
        }

        private void MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                control.Location = new Point(control.Left + e.X - downPoint.X, control.Top + e.Y - downPoint.Y);
        }
    }
}
