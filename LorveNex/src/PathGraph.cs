using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNex
{
    /// <summary>
    /// Window that draws a GmcPathList: the planned path in blue and the tool path in black. Drag
    /// with the left button to pan, turn the wheel to zoom; a double click goes back to the fitted
    /// view. Closing only hides it, since the owner keeps and toggles it.
    /// </summary>
    public class PathGraph : Form
    {
        private GmcPathList path;
        private Point lastMouse;

        public PathGraph(GmcPathList pathList)
        {
            path = pathList;
            this.Text = "Path";
            this.ClientSize = new Size(480, 400);
            this.ShowInTaskbar = false;
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public void DrawImage()
        {
            this.Invalidate();
        }

        public void DrawImage(GmcPathList pathList)
        {
            path = pathList;
            this.Invalidate();
        }

        public void ClearImage()
        {
            path.AutoSize = true;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (path != null)
                path.Draw(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            lastMouse = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button != MouseButtons.Left)
                return;
            if (path.AutoSize)
                path.AutoSize = false;
            path.offset.X += e.X - lastMouse.X;
            path.offset.Y += e.Y - lastMouse.Y;
            lastMouse = e.Location;
            this.Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (path.AutoSize)
                path.AutoSize = false;
            path.scale *= (e.Delta > 0) ? 1.25f : 0.8f;
            this.Invalidate();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            path.AutoSize = true;
            this.Invalidate();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
