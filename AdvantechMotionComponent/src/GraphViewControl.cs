using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// The graph control the path views draw on: the ZedGraph control under this library's name.
    /// </summary>
    public class AdvGraphControl : ZedGraphControl
    {
    }

    /// <summary>
    /// An arc drawn in chart coordinates: (x, y) is the top-left corner of the arc's bounding
    /// rectangle in user units (y is the top, the larger value), the angles are in degrees,
    /// counter-clockwise as in the G-code plane. Screen Y grows downward, so the angles are
    /// mirrored when drawn.
    /// </summary>
    public class ArcObj : BoxObj
    {
        private float m_StartAngle;
        private float m_SweepAngle;

        public ArcObj(double x, double y, double width, double height, float startAngle, float sweepAngle)
            : base(x, y, width, height)
        {
            m_StartAngle = startAngle;
            m_SweepAngle = sweepAngle;
        }

        public override void Draw(Graphics g, PaneBase pane, float scaleFactor)
        {
            RectangleF rect = this.Location.TransformRect(pane);
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            using (Pen pen = this.Border.GetPen(pane, scaleFactor))
            {
                g.DrawArc(pen, rect, -m_StartAngle, -m_SweepAngle);
            }
        }
    }

    /// <summary>
    /// Base of the G-code path view: one graph control filling the view, its pane and live curve
    /// list, and the planned path that a G-code file gives for two axes.
    /// </summary>
    public class GraphViewControl : UserControl
    {
        protected AdvGraphControl GraphControlPath;
        protected GraphPane myPane;
        protected PointPairList Pathlist;
        protected Color m_PathColor = Color.Black;
        protected GmcPathList GMPath;
        internal GmcSystem gmcSystem;
        private string m_CurrentPath = "";
        private int m_ImageAlpha = 255;

        public GraphViewControl()
        {
            this.GraphControlPath = new AdvGraphControl();
            this.GraphControlPath.Dock = DockStyle.Fill;
            this.GraphControlPath.Name = "GraphControlPath";
            this.Controls.Add(this.GraphControlPath);
            this.Size = new Size(345, 303);
            this.myPane = this.GraphControlPath.GraphPane;
            this.Pathlist = new PointPairList();
            this.GMPath = new GmcPathList();
        }

        /// <summary>
        /// The file last drawn; empty until a file draws.
        /// </summary>
        public string CurrentPath
        {
            get { return m_CurrentPath; }
            set { m_CurrentPath = value; }
        }

        /// <summary>
        /// Alpha (0-255) of the planned path's colour.
        /// </summary>
        public int ImageAlpha
        {
            get { return m_ImageAlpha; }
            set { m_ImageAlpha = value; }
        }

        /// <summary>
        /// A fresh G-code interpreter for the given number of axes.
        /// </summary>
        internal void GMCSystemOpen(uint AxesCount)
        {
            gmcSystem = new GmcSystem(AxesCount);
        }

        /// <summary>
        /// Draws the planned path on the graph.
        /// </summary>
        protected bool CreateImage(GmcPathList Path, int Alpha)
        {
            if (Path.Draw(this.GraphControlPath, Alpha) == false)
            {
                return false;
            }
            this.GraphControlPath.AxisChange();
            this.GraphControlPath.Refresh();
            return true;
        }

        public virtual bool LoadPathFile(string strFilePath)
        {
            return false;
        }

        public virtual void Clear()
        {
            this.GraphControlPath.GraphPane.GraphObjList.Clear();
            this.GMPath.Clear();
            this.GraphControlPath.Refresh();
        }
    }
}
