/*
 * Shows, as a live ZedGraph curve, the 2D path traced by two axes of a motion group. A 20 ms timer
 * is switched on by Start and off by Stop. On each tick it reads a command or actual position from
 * the horizontal and vertical source axes, adds it as one point, widens the plotted range to
 * contain it and coarsens the grid steps. Setting Group picks that group's first two axes as
 * sources. HorizontalSource and VerticalSource then accept only axes found in that group's list,
 * so Group is expected to be set first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// Offer an user control to show multi-axes motion in two-dimentional space interactive motion, 
    /// such as cam functions, interpolation.
    /// </summary>
    [ToolboxBitmap(typeof(GroupPathView), "Resources.GroupPathView.bmp")]
    [DefaultProperty("Group")]
    public class GroupPathView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Container that owns timer1, so disposing the control also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Sampling clock for the path; 20 ms interval, and off until Start is called.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        private AdvGraphControl GraphControlPath;
        /// <summary>
        /// Point list bound to myCurve in the constructor; points added through myCurve.AddPoint
        /// and removed by Clear live here.
        /// </summary>
        private PointPairList Pathlist;
        private LineItem myCurve;
        private GraphPane myPane;

        private Group m_Group;
        private Axis m_HorizontalSource = null;
        /// <summary>
        /// Stores a PosSource value as uint; the tick reads command position only when this equals
        /// PosSource.Cmd, and actual position for any other value, including the default 0.
        /// </summary>
        private uint m_HorizontalPosType = 0;
        private double m_HorizontalMin = 0;
        private double m_HorizontalMax = 100000;
        private Axis m_VerticalSource = null;
        private uint m_VerticalPosType = 0;
        private double m_VerticalMin = 0;
        private double m_VerticalMax = 100000;
        /// <summary>
        /// Mirrors the curve colour for the PathCurveColor getter; Blue matches the colour the
        /// constructor gives the curve.
        /// </summary>
        private System.Drawing.Color m_CurveColor = Color.Blue;

        /// <summary>
        /// Disposing components releases timer1, which was created inside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the timer and a graph control docked to fill the user control, with all scroll
        /// limits set to zero.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.GraphControlPath = new AdvGraphControl();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // GraphControlPath
            // 
            this.GraphControlPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GraphControlPath.Location = new System.Drawing.Point(0, 0);
            this.GraphControlPath.Name = "GraphControlPath";
            this.GraphControlPath.ScrollGrace = 0;
            this.GraphControlPath.ScrollMaxX = 0;
            this.GraphControlPath.ScrollMaxY = 0;
            this.GraphControlPath.ScrollMaxY2 = 0;
            this.GraphControlPath.ScrollMinX = 0;
            this.GraphControlPath.ScrollMinY = 0;
            this.GraphControlPath.ScrollMinY2 = 0;
            this.GraphControlPath.Size = new System.Drawing.Size(345, 303);
            this.GraphControlPath.TabIndex = 31;
            // 
            // GroupPathView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GraphControlPath);
            this.Name = "GroupPathView";
            this.Size = new System.Drawing.Size(345, 303);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GroupPathView()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // The list must exist before AddCurve below, which binds the curve to it.
            Pathlist = new PointPairList();
            this.myPane = this.GraphControlPath.GraphPane;

            this.GraphControlPath.AutoSize = true;
            this.myPane.XAxis.MajorGrid.IsVisible = true;
            this.myPane.YAxis.MajorGrid.IsVisible = true;
            this.myPane.XAxis.MajorGrid.Color = Color.Black;
            this.myPane.YAxis.MajorGrid.Color = Color.Black;

            this.myPane.Title.Text = "Path Tracing";
            this.myPane.Title.FontSpec.FontColor = Color.DeepSkyBlue;
            
            this.myPane.XAxis.Title.FontSpec.FontColor = Color.Brown;
            this.myPane.YAxis.Title.FontSpec.FontColor = Color.Brown;

            // Starting view is -2000..8000 horizontally and -2000..2000 vertically; the tick only
            // ever widens these bounds.
            this.myPane.XAxis.Scale.Min = -2000;
            this.myPane.XAxis.Scale.Max = 8000;
            this.myPane.YAxis.Scale.Min = -2000;
            this.myPane.YAxis.Scale.Max = 2000;

            // Ten major divisions per axis to start: X major step (8000 - -2000) / 10 = 1000 with
            // minor 500, Y major step 4000 / 10 = 400 with minor 200.
            this.myPane.XAxis.Scale.MajorStep = (myPane.XAxis.Scale.Max - myPane.XAxis.Scale.Min) / 10;
            this.myPane.XAxis.Scale.MinorStep = myPane.XAxis.Scale.MajorStep / 2;
            this.myPane.YAxis.Scale.MajorStep = (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / 10;
            this.myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;

            // Set the curve
            myCurve = myPane.AddCurve("My Path Curve", Pathlist, Color.Blue, SymbolType.Default);
            // Point markers are drawn hollow-looking with a white fill.
            myCurve.Symbol.Fill = new Fill(Color.White);

            //Set the pane fill
            
            this.myPane.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow, 45.0f);
            this.myPane.Fill = new Fill(Color.White, Color.FromArgb(220, 220, 255), 45.0f);

            // Recomputes the axis layout after the scale values above were set by hand.
            this.GraphControlPath.AxisChange();
            // Sampling stays off until Start is called, even after Group is assigned.
            timer1.Enabled = false;
        }

        /// <summary>
        /// This GroupPathView belongs to which group.
        /// </summary>
        [Category("System")]
        [Description("This GroupPathView belongs to which group.")]
        public Group Group
        {
            get
            {
                return m_Group;
            }
            set
            {
                // The field is always replaced, but when the value is null or has no axes the
                // current sources and titles are left as they were.
                m_Group = value;
                if (m_Group != null
                    && m_Group.AxisList.Count > 0)
                {
                    // Axis 0 of the group becomes the horizontal source and axis 1 the vertical
                    // source; titles show each axis's PhyID.
                    this.myPane.XAxis.Title.Text = "H axis: " + Convert.ToString(m_Group.AxisList[0].PhyID);
                    m_HorizontalSource = m_Group.AxisList[0];

                    if (m_Group.AxisList.Count > 1)
                    {
                        this.myPane.YAxis.Title.Text = "V axis: " + Convert.ToString(m_Group.AxisList[1].PhyID);
                        m_VerticalSource = m_Group.AxisList[1];
                    }
                    else
                    {
                        // With a single-axis group only the title is reset; m_VerticalSource keeps
                        // whatever vertical source it held before.
                        this.myPane.YAxis.Title.Text = "V axis: ";
                    }
                }
            }
        }

        /// <summary>
        /// Sets/Gets the color of the path curve.
        /// </summary>
        [Category("Appearance")]
        [Description("Sets/Gets the color of the path curve.")]
        public Color PathCurveColor
        {
            set
            {
                // The curve, the stored copy and the display are updated together so the getter
                // matches what is drawn.
                myCurve.Color = value;
                m_CurveColor = value;
                GraphControlPath.Refresh();
            }
            get
            {
                return m_CurveColor;
            }
        }

        /// <summary>
        /// Sets/Gets the horizontal data source of the curve.
        /// </summary>
        [Category("Appearance")]
        [Description("Sets/Gets the horizontal data source of the curve.")]
        public Axis HorizontalSource
        {
            set
            {
                // null indicates there is no horizontal data source.
                if (value == null)
                {
                    // Clearing the source makes later ticks plot 0 for the horizontal coordinate.
                    m_HorizontalSource = null;

                    this.myPane.XAxis.Title.Text = "H axis: ";

                    GraphControlPath.Refresh();

                    return;
                }

                // An axis not found in the current group's list is ignored: source and title stay
                // unchanged, and no error is raised.
                if (m_Group.AxisList.FindItemIndex(value) >= 0)
                {
                    m_HorizontalSource = value;
                    this.myPane.XAxis.Title.Text = "H axis: " + Convert.ToString(value.PhyID);
                    GraphControlPath.Refresh();
                }
            }
            get
            {
                return m_HorizontalSource;
            }
        }

        /// <summary>
        /// Sets/Gets the horizontal position type.
        /// </summary>
        [Category("Appearance")]
        [Description("Sets/Gets the horizontal position type.")]
        public PosSource HorizontalPosType
        {
            set
            {
                // Only the numeric value is kept; the tick compares it against PosSource.Cmd.
                m_HorizontalPosType = (uint)value;
            }
            get
            {
                return (PosSource)m_HorizontalPosType;
            }
        }

        /// <summary>
        /// Sets/Gets the horizontal maximum coordinate.
        /// </summary>
        [Category("Appearance")]
        [Description("Sets/Gets the horizontal maximum coordinate.")]
        public double HorizontalMax
        {
            set
            {
                // Sets the pane bound directly; a later tick can still push it further out if a
                // sampled point exceeds it.
                this.myPane.XAxis.Scale.Max = value;
                GraphControlPath.AxisChange();
                GraphControlPath.Refresh();
            }
            get
            {
                // Reads the live pane scale, so it reflects any growth made by the tick rather
                // than the last value set.
                return this.myPane.XAxis.Scale.Max;
            }
        }

        /// <summary>
        /// Sets/Gets the horizontal minimum coordinate.
        /// </summary>
        [Category("Appearance")]
        [Description("Sets/Gets the horizontal minimum coordinate.")]
        public double HorizontalMin
        {
            set
            {
                this.myPane.XAxis.Scale.Min = value;
                GraphControlPath.AxisChange();
                GraphControlPath.Refresh();
            }
            get
            {
                return this.myPane.XAxis.Scale.Min;
            }
        }

        /// <summary>
        /// Sets/Gets the vertical data source of the curve.
        /// </summary>
        [Category("Appearance")]
        [Description("Sets/Gets the vertical data source of the curve.")]
        public Axis VerticalSource
        {
            set
            {
                // null indicates there is no vertical data source.
                if (value == null)
                {
                    // Clearing the source makes later ticks plot 0 for the vertical coordinate.
                    m_VerticalSource = null;

                    this.myPane.YAxis.Title.Text = "V axis: ";

                    GraphControlPath.Refresh();

                    return;
                }

                // Same membership rule as HorizontalSource: axes outside the group's list are
                // silently ignored.
                if (m_Group.AxisList.FindItemIndex(value) >= 0)
                {
                    m_VerticalSource = value;
                    this.myPane.YAxis.Title.Text = "V axis: " + Convert.ToString(value.PhyID);
                    GraphControlPath.Refresh();
                }
            }
            get 
            {
                return m_VerticalSource;
            }
        }

        /// <summary>
        /// Sets/Gets the vertical position type.
        /// </summary>
        [Category("Appearance")]
        [Description("Sets/Gets the vertical position type.")]
        public PosSource VerticalPosType
        {
            set
            {
                m_VerticalPosType = (uint)value;
            }
            get
            {
                return (PosSource)m_VerticalPosType;
            }
        }

        /// <summary>
        /// Sets/Gets the vertical maximum coordinate.
        /// </summary>
        [Category("Appearance")]
        [Description("Sets/Gets the vertical maximum coordinate.")]
        public double VerticalMax
        {
            set
            {
                this.myPane.YAxis.Scale.Max = value;
                GraphControlPath.AxisChange();
                GraphControlPath.Refresh();
            }
            get
            {
                return this.myPane.YAxis.Scale.Max;
            }
        }

        /// <summary>
        /// Sets/Gets the vertical minimum coordinate.
        /// </summary>
        [Category("Appearance")]
        [Description("Sets/Gets the vertical minimum coordinate.")]
        public double VerticalMin
        {
            set
            {
                this.myPane.YAxis.Scale.Min = value;
                GraphControlPath.AxisChange();
                GraphControlPath.Refresh();
            }
            get
            {
                return this.myPane.YAxis.Scale.Min;
            }
        }

        /// <summary>
        /// Whether show grid or not in this GroupPathView.
        /// </summary>
        [Category("Appearance")]
        [Description("Whether show grid or not in this GroupPathView.")]
        public bool IsGridVisible
        {
            set
            {
                // Both grids are switched together and the getter reports only the X grid. No
                // Refresh is made, so the change shows on the next redraw.
                this.myPane.XAxis.MajorGrid.IsVisible = value;
                this.myPane.YAxis.MajorGrid.IsVisible = value;
            }
            get
            {
                return this.myPane.XAxis.MajorGrid.IsVisible;
            }
        }

        /// <summary>
        /// Whether enable horizontal zoom or not in this GroupPathView.
        /// </summary>
        [Category("Behavior")]
        [Description("Whether enable horizontal zoom or not in this GroupPathView.")]
        public bool IsEnableHZoom
        {
            set
            {
                // Passed straight to the graph control; no copy is kept in this class.
                GraphControlPath.IsEnableHZoom = value;
            }
            get
            {
                return GraphControlPath.IsEnableHZoom;
            }
        }

        /// <summary>
        /// Whether enable vertical zoom or not in this GroupPathView.
        /// </summary>
        [Category("Behavior")]
        [Description("Whether enable vertical zoom or not in this GroupPathView.")]
        public bool IsEnableVZoom
        {
            set
            {
                GraphControlPath.IsEnableVZoom = value;
            }
            get
            {
                return GraphControlPath.IsEnableVZoom;
            }
        }

        /// <summary>
        /// Start to show the path curve.
        /// </summary>
        public void Start()
        {
            // Enabling alone does not plot anything: each tick returns early until a group with a
            // non-zero Handle is assigned.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Stop to show the path curve.
        /// </summary>
        public void Stop()
        {
            timer1.Enabled = false;
        }

        /// <summary>
        /// Save the curve.
        /// </summary>
        public void Save()
        {
            // Saving is delegated entirely to the graph control.
            this.GraphControlPath.SaveAsBitmap();
        }

        /// <summary>
        /// Clear the points of curve.
        /// </summary>
        public void Clear()
        {
            // Only the points are removed; axis bounds and steps widened by earlier ticks are
            // kept.
            if (myCurve != null)
            {
                myCurve.Clear();
            }
            GraphControlPath.Refresh();
        }

        /// <summary>
        /// Samples one point per tick, then widens the bounds and steps so that point and the whole
        /// path stay visible.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Defaults of 0 mean an axis with no source is drawn along the zero line.
            double h_pos = 0, v_pos = 0;
            PointPair myPoint = new PointPair();

            if (this.m_Group == null)
            {
                return;
            }

            // A group whose Handle is IntPtr.Zero is treated as not ready, and nothing is sampled.
            if (this.m_Group.Handle == System.IntPtr.Zero)
            {
                return;
            }

            if (myCurve != null)
            {
                //Get pos data.
                if (m_HorizontalSource != null)
                {
                    // Command position when the type is Cmd, otherwise actual position.
                    if (m_HorizontalPosType == (uint)PosSource.Cmd)
                    {
                        m_HorizontalSource.GetCmdPosition(ref h_pos);
                    }
                    else
                    {
                        m_HorizontalSource.GetActualPosition(ref h_pos);
                    }
                }

                if (m_VerticalSource != null)
                {
                    if (m_VerticalPosType == (uint)PosSource.Cmd)
                    {
                        m_VerticalSource.GetCmdPosition(ref v_pos);
                    }
                    else
                    {
                        m_VerticalSource.GetActualPosition(ref v_pos);
                    }
                }
                myPoint.X = h_pos;
                myPoint.Y = v_pos;

                // Each bound is moved just past the point with a margin of 1. For example, Max
                // 8000 and X = 9500 gives Max 9501.
                if (myPoint.X > myPane.XAxis.Scale.Max)
                {
                    myPane.XAxis.Scale.Max = myPoint.X + 1;
                }
                if (myPoint.X < myPane.XAxis.Scale.Min)
                {
                    myPane.XAxis.Scale.Min = myPoint.X - 1;
                }
                if (myPoint.Y > myPane.YAxis.Scale.Max)
                {
                    myPane.YAxis.Scale.Max = myPoint.Y + 1;
                }
                if (myPoint.Y < myPane.YAxis.Scale.Min)
                {
                    myPane.YAxis.Scale.Min = myPoint.Y - 1;
                }
                // The point is added after the bounds change, so it never lands outside the
                // visible range.
                myCurve.AddPoint(myPoint);

                //Change the step of axies, to adjust the scale, so that accelerate path displaying.
                if ((myPane.XAxis.Scale.Max - myPane.XAxis.Scale.Min) / myPane.XAxis.Scale.MajorStep > 10)
                {
                    myPane.XAxis.Scale.MajorStep = myPane.XAxis.Scale.MajorStep * 2;
                    myPane.XAxis.Scale.MinorStep = myPane.XAxis.Scale.MajorStep / 2;
                }
                // Same coarsening rule applied to the vertical axis.
                if ((myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min) / myPane.YAxis.Scale.MajorStep > 10)
                {
                    myPane.YAxis.Scale.MajorStep = myPane.YAxis.Scale.MajorStep * 2;
                    myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 2;
                }
                // Redrawn on every tick, even when the point did not move.
                GraphControlPath.Refresh();
            }
        }
    }
}
