/*
 * Draws a G-code path on a ZedGraph pane for two chosen axes of a motion device, then traces those
 * axes' live command positions over it. Assigning MotionDevice opens both Axis objects and starts
 * a 10 ms timer. LoadPathFile needs that device: it reads the file, seeds the planner's start
 * point from the two axes and draws the planned path. Only after a successful load does the timer
 * append points to pathCurve, widening the pane as it goes. Changing either axis ID reopens that
 * axis, renames its pane title and reloads the current file.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using ZedGraph;
using System.IO;
using System.Timers;
using Advantech.Motion;
using System.Text;

namespace Advantech.MotionComponent
{
    [ToolboxBitmap(typeof(GCodeGraphView), "Resources.GCodeGraphView.bmp")]
    public partial class GCodeGraphView : GraphViewControl
    {
        #region# Customized properties#
        [Browsable(false)]
        [Description("The horizontal data source of curve. Must be set before operation.")]
        [Category("System")]
        public ushort HorizontalAxisID
        {
            get { return m_HorizontalAxisID; }
            set
            {
                m_HorizontalAxisID = value;
                // Without a device the ID is only stored; the MotionDevice setter opens the axis
                // later using this value.
                if (this.MotionDevice != null)
                {
                    changeHorizontalAxis();
                    ((ZedGraph.Label)(((ZedGraph.Axis)(this.myPane.XAxis)).Title)).Text = ((GCodeAxis)m_HorizontalAxisID).ToString() + " Axis"; ;
                    GraphControlPath.Refresh();
                    // Reloading redraws the planned path for the new axis pair, because GetPath
                    // takes the axis indices as arguments.
                    if (CurrentPath != "")
                    {
                        LoadPathFile(CurrentPath);
                    }
                }
            }
        }
        [Browsable(false)]
        [Description("The vertical data source of curve.Must be set before operation.")]
        [Category("System")]
        public ushort VerticalAxisID
        {
            get { return m_VerticalAxisID; }
            set
            {
                m_VerticalAxisID = value;
                if (this.MotionDevice != null)
                {
                    changeVerticalAxis();
                    ((ZedGraph.Label)(((ZedGraph.Axis)(this.myPane.YAxis)).Title)).Text = ((GCodeAxis)m_VerticalAxisID).ToString() + " Axis"; ;
                    GraphControlPath.Refresh();
                    if (CurrentPath != "")
                    {
                        LoadPathFile(CurrentPath);
                    }
                }
            }
        }
        [Description("The color of curve.")]
        [Category("Appearance")]
        public Color CurveColor
        {
            get { return this.pathCurve.Color; }
            // The refresh makes the new color show at once instead of on the next redraw.
            set { this.pathCurve.Color = value; GraphControlPath.Refresh(); }
        }
        #endregion
        public GCodeGraphView()
        {
            this.timer1 = new System.Windows.Forms.Timer();
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // Stays off until MotionDevice is assigned, because each tick reads from the Axis
            // objects opened there.
            this.timer1.Enabled = false;

            #region Create pane object
            myPane.Title.Text = "GCodeGraph";
            #endregion

            #region Create curve object
            // The curve is bound to the base class's Pathlist and m_PathColor, so the live trace
            // uses them until CurveColor is set.
            pathCurve = myPane.AddCurve("My Path Curve", Pathlist, m_PathColor, SymbolType.Default);
            pathCurve.Line.Width = 2.0f;
            GraphControlPath.Refresh();
            #endregion
        }
        #region RefreshPoint Timer:Trigger redrawing while running
        private System.Windows.Forms.Timer timer1;
        #endregion

        #region#Private members#
        private ZedGraph.LineItem pathCurve;
        private double lastX;
        private double lastY;
        private double CurX;
        private double CurY;
        /// <summary>
        /// Set by a successful LoadPathFile; until then every timer tick returns at once.
        /// </summary>
        private bool IsStart;
        private IntPtr RbHandle;
        private MotionDevice m_MotionDevice;
        /// <summary>
        /// The defaults pair axis 0 horizontally with axis 1 vertically.
        /// </summary>
        private ushort m_HorizontalAxisID = 0;
        private ushort m_VerticalAxisID = 1;
        Axis HorizontalAxis;
        Axis VerticalAxis;
        double[] EndPositinArray = new double[4];
        #endregion

        #region methods
        #region Curve methods
        public override bool LoadPathFile(string strFilePath)
        {
            string FileInfo = File.ReadAllText(strFilePath, Encoding.UTF8);
            string strTemp = FileInfo;
            // Splitting on '\n' alone leaves any trailing '\r' on each line passed to GetPath.
            string[] vPath = strTemp.Split('\n');
            // Needs MotionDevice to be assigned first, since its AxesCount sizes the planner and
            // the two Axis objects are read below.
            this.GMCSystemOpen(this.MotionDevice.AxesCount);
            this.Clear();
            int hIndex = this.HorizontalAxisID;
            int vIndex = this.VerticalAxisID;
            double CmdPosition = 0;
            double CmdPosition1 = 0;
            HorizontalAxis.GetCmdPosition(ref CmdPosition);
            VerticalAxis.GetCmdPosition(ref CmdPosition1);
            // Seeding the current location makes the path start at the axes' present command
            // positions. For example, a horizontal axis at 5.0 starts the drawing at x = 5.
            gmcSystem.CurrentLocation[hIndex] = CmdPosition;
            gmcSystem.CurrentLocation[vIndex] = CmdPosition1;
            if (gmcSystem.GetPath(vPath, GMPath, hIndex, vIndex) == false)
            {
                return false;
            }
            if (this.CreateImage(GMPath, ImageAlpha) == false)
            {
                return false;
            }
            // Stored only after success, so the axis ID setters reload only a file that loaded and
            // drew correctly.
            CurrentPath = strFilePath;
            this.IsStart = true;
            return true;
        }
        public override void Clear()
        {
            // Removes the drawn path image objects as well as the live curve points and the
            // planned path data.
            this.GraphControlPath.GraphPane.GraphObjList.Clear();
            this.pathCurve.Clear();
            this.GMPath.Clear();
            this.GraphControlPath.Refresh();
        }
        public void ClearCurve()
        {
            this.pathCurve.Clear();
        }
        private void changePaneXY(PointPair point)
        {
            // The scale only grows, with a margin of one unit. For example, with Max = 10, a point
            // at X = 12 sets Max to 13, and later smaller points leave it there.
            if (point.X > this.myPane.XAxis.Scale.Max)
            {
                this.myPane.XAxis.Scale.Max = point.X + 1;
            }
            if (point.X < this.myPane.XAxis.Scale.Min)
            {
                this.myPane.XAxis.Scale.Min = point.X - 1;
            }
            if (point.Y > this.myPane.YAxis.Scale.Max)
            {
                this.myPane.YAxis.Scale.Max = point.Y + 1;
            }
            if (point.Y < this.myPane.YAxis.Scale.Min)
            {
                this.myPane.YAxis.Scale.Min = point.Y - 1;
            }
        }
        /// <summary>
        /// The live tool path: once a path file is drawn, each tick adds the command positions of
        /// the two chosen axes to the curve when they have moved since the last point.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!IsStart)
            {
                return;
            }
            HorizontalAxis.GetCmdPosition(ref CurX);
            VerticalAxis.GetCmdPosition(ref CurY);
            // The empty-curve check forces a first point after Clear, even when the axes still sit
            // at the stale lastX and lastY.
            if (CurX != lastX || CurY != lastY || pathCurve.Points.Count == 0)
            {
                PointPair point = new PointPair(CurX, CurY);
                pathCurve.AddPoint(point);
                changePaneXY(point);
                lastX = CurX;
                lastY = CurY;
                GraphControlPath.Refresh();
            }
        }
        #endregion
        #region Coordinate system property
        internal MotionDevice MotionDevice
        {
            set
            {
                m_MotionDevice = value;
                if (m_MotionDevice != null)
                {
                    timer1.Enabled = true;
                    changeHorizontalAxis();
                    changeVerticalAxis();
                    // If either of these two bits is set in IPOTypeMap, mAcm_RbOpen is called with
                    // the device handle and its handle is written into RbHandle.
                    if ((m_MotionDevice.IPOTypeMap & 0x2000000) > 0 || (m_MotionDevice.IPOTypeMap & 0x4000000) > 0)
                    {
                        Advantech.Motion.Motion.mAcm_RbOpen(m_MotionDevice.Handle, ref RbHandle);
                    }
                }
            }
            get
            {
                return m_MotionDevice;
            }
        }
        private void changeHorizontalAxis()
        {
            // Each call builds and opens a fresh Axis for the current device and ID, replacing the
            // reference that the ticks and LoadPathFile read.
            HorizontalAxis = new Axis();
            HorizontalAxis.MotionDevice = m_MotionDevice;
            HorizontalAxis.PhyID = (AxID)this.HorizontalAxisID;
            HorizontalAxis.Open();
        }
        private void changeVerticalAxis()
        {
            VerticalAxis = new Axis();
            VerticalAxis.MotionDevice = m_MotionDevice;
            VerticalAxis.PhyID = (AxID)this.VerticalAxisID;
            VerticalAxis.Open();
        }
        #endregion
        #endregion
    }
}
