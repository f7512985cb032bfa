/*
 * Keeps a drawing of blue reference shapes (solid lines, dashed lines and arcs) and a black
 * polyline of tool points, and renders both with GDI+ fitted to the visible area. Each Add method
 * appends to its list and widens the shared XMax/XMin/YMax/YMin bounding box, which starts at zero
 * and so always contains the origin. Draw turns those bounds into a fit ratio and an origin. It
 * combines them with the pan offsets and the wheel scale in one matrix that also flips Y upward.
 * AutoSize chooses between the fit computed on each draw and a frozen copy of it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LorveNex
{
    /// <summary>
    /// A mutable tool-path point; AddBlackPoint reads and compares its fields directly when merging
    /// collinear points.
    /// </summary>
    class GmcPoint
    {
        public float x;
        public float y;
        public GmcPoint(float fx, float fy)
        {
            x = fx;
            y = fy;
        }
    }
    class GmcLine
    {
        public float x1;
        public float y1;
        public float x2;
        public float y2;
        public GmcLine(float fx1, float fy1, float fx2, float fy2)
        {
            x1 = fx1;
            y1 = fy1;
            x2 = fx2;
            y2 = fy2;
        }
    }
    /// <summary>
    /// Holds the bounding rectangle and angles that Graphics.DrawArc takes, plus extreme points
    /// that AddArc and BlackPathClear use for the bounding box instead of the rectangle.
    /// </summary>
    class GmcArc
    {
        public float x;
        public float y;
        public float width;
        public float height;
        public float startAngle;
        public float sweepAngle;
        public PointF maxPoint;
        public PointF minPoint;
        public GmcArc(float X, float Y, float Width, float Height, float StartAngle, float SweepAngle, PointF Maxpoint, PointF Minpoint)
        {
            x = X;
            y = Y;
            width = Width;
            height = Height;
            startAngle = StartAngle;
            sweepAngle = SweepAngle;
            maxPoint = Maxpoint;
            minPoint = Minpoint;
        }
    }
    public class GmcPathList
    {
        /// <summary>
        /// Entry i is a GmcLine or GmcArc and is cast by the tag in TypesList[i], so both lists
        /// must be added to and cleared together.
        /// </summary>
        private ArrayList BluePathList; //蓝色路径数据
        private List<PathTypes> TypesList; //图形类型，方便绘图
        private List<GmcPoint> BlackPathList; //实际刀具路径，黑色路径
        public float XMax; //最大X坐标值
        public float XMin; //最小X坐标值
        public float YMax; //最大Y坐标值
        public float YMin; //最小Y坐标值
        public PointF offset; //用于刀具路径偏离图形
        public PointF offset2; //用于鼠标对图像进行平移
        private PointF user_origin; //自动调整大小后的坐标原点偏移量，如果手动放大缩小，则原点偏移量会调整为新数据
        private PointF auto_origin; //最初未偏移缩放的坐标原点偏移量，用于从手动调整恢复到自动调整时使用
        private float user_ratio; //手动放大缩小图形的比例
        private float auto_ratio; //最初未放大缩小的图形的比例，用于从手动调整恢复到自动调整时使用
        public float scale; //用于滚轮对图像进行放大缩小
        private bool autoSize;
        public bool AutoSize //自动缩放图形属性
        {
            get
            {
                return autoSize;
            }
            // Turning auto-size on drops both pans and the wheel zoom. Turning it off copies the
            // fit from the latest Draw into the user values, so manual mode starts from the same
            // view. Before any Draw, auto_ratio is still 0.
            set
            {
                autoSize = value;
                if (autoSize)
                {
                    offset.X = 0;
                    offset.Y = 0;
                    offset2.X = 0;
                    offset2.Y = 0;
                    scale = 1;
                }
                else
                {
                    user_ratio = auto_ratio;
                    user_origin = auto_origin;
                }
            }
        }
        public GmcPathList()
        {
            BluePathList = new ArrayList();
            TypesList = new List<PathTypes>();
            BlackPathList = new List<GmcPoint>();
            offset = new PointF(0, 0);
            offset2 = new PointF(0, 0);
            // Bounds start at zero rather than at the first shape, so XMin and YMin never rise
            // above zero and XMax and YMax never fall below it.
            XMax = XMin = YMax = YMin = 0;
            scale = 1;
            autoSize = true;
        }
        /// <summary>
        /// Same as AddLine except for the type tag, which makes Draw use the dashed pen.
        /// </summary>
        public void AddDashLine(float x1, float y1, float x2, float y2)
        {
            BluePathList.Add(new GmcLine(x1, y1, x2, y2));
            TypesList.Add(PathTypes.DashLine);
            XMax = Math.Max(Math.Max(x1, x2), XMax);
            XMin = Math.Min(Math.Min(x1, x2), XMin);
            YMax = Math.Max(Math.Max(y1, y2), YMax);
            YMin = Math.Min(Math.Min(y1, y2), YMin);
        }
        public void AddLine(float x1, float y1, float x2, float y2)
        {
            BluePathList.Add(new GmcLine(x1, y1, x2, y2));
            TypesList.Add(PathTypes.Line);
            XMax = Math.Max(Math.Max(x1, x2), XMax);
            XMin = Math.Min(Math.Min(x1, x2), XMin);
            YMax = Math.Max(Math.Max(y1, y2), YMax);
            YMin = Math.Min(Math.Min(y1, y2), YMin);
        }
        /// <summary>
        /// Bounds come from the caller's maxPoint and minPoint, not from rectf, because DrawArc's
        /// rectangle bounds the whole ellipse while the arc may cover only part of it.
        /// </summary>
        public void AddArc(RectangleF rectf, float startAngle, float sweepAngle, PointF maxPoint, PointF minPoint)
        {
            BluePathList.Add(new GmcArc(rectf.X, rectf.Y, rectf.Width, rectf.Height, startAngle, sweepAngle, maxPoint, minPoint));
            TypesList.Add(PathTypes.Arc);
            XMax = Math.Max(maxPoint.X, XMax);
            YMax = Math.Max(maxPoint.Y, YMax);
            XMin = Math.Min(minPoint.X, XMin);
            YMin = Math.Min(minPoint.Y, YMin);
        }
        /// <summary>
        /// Appends a tool point, merging it with the last two points where it only extends or
        /// retraces them. It then widens the bounding box.
        /// </summary>
        public void AddBlackPoint(float x, float y)
        {
            int count = BlackPathList.Count;

            if (count > 1)
            {
                GmcPoint p1 = BlackPathList[count - 2];
                GmcPoint p2 = BlackPathList[count - 1];

                // A point equal to the one before last is dropped, so going back over the last
                // segment adds nothing.
                if (p1.x == x && p1.y == y)
                {
                    return;
                }

                // Collinearity is tested by comparing the X-per-Y ratios from the new point to
                // each of the last two points. A zero denominator gives infinity or NaN by float
                // rules, and NaN never compares equal.
                if ((x - p2.x) / (y - p2.y) == (x - p1.x) / (y - p1.y))
                {
                    // The collinear point lying between the other two in X is removed, so a
                    // straight run stays one segment. For example, p1=(0,0), p2=(1,1) and new
                    // (2,2) remove p2 and leave (0,0) to (2,2). A new point lying between them in
                    // X removes nothing.
                    if (p1.x < p2.x)
                    {
                        if (x < p1.x)
                        {
                            BlackPathList.RemoveAt(count - 2);
                        }
                        else if (x > p2.x)
                        {
                            BlackPathList.RemoveAt(count - 1);
                        }
                    }
                    else
                    {
                        if (x < p2.x)
                        {
                            BlackPathList.RemoveAt(count - 1);
                        }
                        else if (x > p1.x)
                        {
                            BlackPathList.RemoveAt(count - 2);
                        }
                    }
                }
            }
            BlackPathList.Add(new GmcPoint(x, y));

            XMax = Math.Max(x, XMax);
            XMin = Math.Min(x, XMin);
            YMax = Math.Max(y, YMax);
            YMin = Math.Min(y, YMin);
        }
        public void Clear()
        {
            BluePathList.Clear();
            TypesList.Clear();
            // RemoveRange keeps only the last tool point, so the next added point starts a segment
            // from it. With zero or one point nothing is removed.
            if (BlackPathList.Count >= 2)
            {
                BlackPathList.RemoveRange(0, BlackPathList.Count - 1);
            }
            offset = new PointF(0, 0);
            offset2 = new PointF(0, 0);
            XMax = XMin = YMax = YMin = 0;
            scale = 1;
        }

            /// <summary>
            /// Keeps the last tool point and rebuilds the bounding box from zero using only the
            /// blue shapes, so the next Draw refits to the drawing without the old tool path.
            /// </summary>
            public void BlackPathClear()
            {

                if (BlackPathList.Count >= 2)
                {
                    BlackPathList.RemoveRange(0, BlackPathList.Count - 1);
                }

                XMax = XMin = YMax = YMin = 0;
                for (int i = 0; i < BluePathList.Count; i++ )
                {
                    switch (TypesList[i])
                    {
                        case PathTypes.DashLine:
                            {
                                GmcLine pl = (GmcLine)BluePathList[i];
                                XMax = Math.Max(Math.Max(pl.x1, pl.x2), XMax);
                                XMin = Math.Min(Math.Min(pl.x1, pl.x2), XMin);
                                YMax = Math.Max(Math.Max(pl.y1, pl.y2), YMax);
                                YMin = Math.Min(Math.Min(pl.y1, pl.y2), YMin);
                                break;
                            }
                        case PathTypes.Line:
                            {
                                GmcLine pl = (GmcLine)BluePathList[i];
                                XMax = Math.Max(Math.Max(pl.x1, pl.x2), XMax);
                                XMin = Math.Min(Math.Min(pl.x1, pl.x2), XMin);
                                YMax = Math.Max(Math.Max(pl.y1, pl.y2), YMax);
                                YMin = Math.Min(Math.Min(pl.y1, pl.y2), YMin);
                                break;
                            }
                        case PathTypes.Arc:
                            {
                                GmcArc pa = (GmcArc)BluePathList[i];
                                XMax = Math.Max(pa.maxPoint.X, XMax);
                                YMax = Math.Max(pa.maxPoint.Y, YMax);
                                XMin = Math.Min(pa.minPoint.X, XMin);
                                YMin = Math.Min(pa.minPoint.Y, YMin);
                                break;
                            }
                    }
                }
            }
        
        /// <summary>
        /// Redraws from scratch on every call. It clears to white, drops any earlier transform and
        /// recomputes the auto fit from the current bounds. It then draws the axes, the blue shapes
        /// and the black path in that order, so the tool path lies on top.
        /// </summary>
        public void Draw(Graphics g)
        {
            g.Clear(Color.White);
            g.ResetTransform();

            GmcLine pline;
            GmcArc parc;
            float ratio;
            PointF origin;
            PointF visiblespace;
            PointF workspace;
            Matrix myMatrix;
            Pen Bluepen;
            Pen blackpen;
            Pen dashpen;
            //计算绘图区域和比例
            visiblespace = new PointF((float)(g.VisibleClipBounds.Width * 0.05), (float)(g.VisibleClipBounds.Height * 0.05));
            // A zero-width or zero-height extent would divide by zero, so the other axis sets the
            // ratio. If both extents are zero, the raw pixel size is used as the ratio instead.
            if (XMax == XMin && YMax == YMin)
            {
                workspace = new PointF(g.VisibleClipBounds.Width - 2 * visiblespace.X, g.VisibleClipBounds.Height - 2 * visiblespace.Y);
            }
            else if (XMax == XMin)
            {
                float r = (g.VisibleClipBounds.Height - 2 * visiblespace.Y) / (YMax - YMin);
                workspace = new PointF(r, r);
            }
            else if (YMax == YMin)
            {
                float r = (g.VisibleClipBounds.Width - 2 * visiblespace.X) / (XMax - XMin);
                workspace = new PointF(r, r);
            }
            else
            {
                workspace = new PointF((g.VisibleClipBounds.Width - 2 * visiblespace.X) / (XMax - XMin), (g.VisibleClipBounds.Height - 2 * visiblespace.Y) / (YMax - YMin));
            }
            // The smaller axis ratio is used so the whole box fits. For example, a 400x300 view
            // has 20x15 margins, and bounds X 0..100, Y -50..50 give 3.6 and 2.7, so the ratio is
            // 2.7.
            auto_ratio = (workspace.X < workspace.Y) ? workspace.X : workspace.Y;
            // Since XMin and YMin are never positive, Math.Abs gives their distance below the
            // origin; shifting by it plus the margin puts the minimum at the margin. The height is
            // subtracted because of the later Y flip. In the example the origin is (20, -150),
            // which maps y=-50 to pixel 285 and y=50 to pixel 15.
            auto_origin = new PointF(Math.Abs(XMin) * auto_ratio + visiblespace.X, Math.Abs(YMin) * auto_ratio + visiblespace.Y - g.VisibleClipBounds.Height);
            if (autoSize)
            {
                ratio = auto_ratio;
                origin = auto_origin;
            }
            else
            {
                ratio = user_ratio;
                origin = user_origin;
            }
            //启用矩阵变换对图像进行放大(鼠标滚轮)、平移(左键+鼠标移动)
            myMatrix = new Matrix();
            // Matrix calls prepend by default, so a point goes through the steps in reverse order.
            // That order is the offset2 pan in drawing units, then the wheel scale, fit ratio,
            // origin shift and Y flip, and last the offset in pixels.
            myMatrix.Translate(offset.X, offset.Y);
            //画面上下颠倒
            myMatrix.Scale(1, -1);
            myMatrix.Translate(origin.X, origin.Y);
            myMatrix.Scale(ratio, ratio);
            myMatrix.Scale(scale, scale);
            myMatrix.Translate(offset2.X, offset2.Y);

            g.MultiplyTransform(myMatrix);
            // Widths are divided by the total zoom because the matrix scales pens too, which keeps
            // strokes about 2 pixels wide at any zoom.
            Bluepen = new Pen(Color.SkyBlue, 2 / (ratio * scale));
            blackpen = new Pen(Color.Black, 2 / (ratio * scale));
            dashpen = new Pen(Color.SkyBlue, 2 / (ratio * scale));
            dashpen.DashStyle = DashStyle.Dash;
            //画坐标系
            g.DrawLine(blackpen, g.VisibleClipBounds.X, 0, g.VisibleClipBounds.X + g.VisibleClipBounds.Width, 0);
            g.DrawLine(blackpen, 0, g.VisibleClipBounds.Y, 0, g.VisibleClipBounds.Y + g.VisibleClipBounds.Height);
            //逐个绘制
            for (int i = 0; i < BluePathList.Count; i++)
            {
                switch (TypesList[i])
                {
                    case PathTypes.DashLine:
                        {
                            pline = (GmcLine)BluePathList[i];
                            g.DrawLine(dashpen, pline.x1, pline.y1, pline.x2, pline.y2);
                            break;
                        }
                    case PathTypes.Line:
                        {
                            pline = (GmcLine)BluePathList[i];
                            g.DrawLine(Bluepen, pline.x1, pline.y1, pline.x2, pline.y2);
                            break;
                        }
                    case PathTypes.Arc:
                        {
                            parc = (GmcArc)BluePathList[i];
                            // Any exception from DrawArc is swallowed so that one arc that cannot
                            // be drawn does not stop the remaining shapes.
                            try
                            {
                                g.DrawArc(Bluepen, parc.x, parc.y, parc.width, parc.height, parc.startAngle, parc.sweepAngle);
                            }
                            catch (Exception)
                            { }
                            break;
                        }
                    default:
                        break;
                }
            }
            // A single point makes no segment, so the tool path needs at least two points.
            // Consecutive points are joined into one GraphicsPath and stroked in a single call.
            if (BlackPathList.Count >= 2)
            {
                GraphicsPath mypath = new GraphicsPath();
                GmcPoint first = BlackPathList[0];
                for (int i = 1; i < BlackPathList.Count; ++i)
                {
                    GmcPoint second = BlackPathList[i];
                    mypath.AddLine(first.x, first.y, second.x, second.y);
                    first = second;
                }
                g.DrawPath(blackpen, mypath);
            }
        }
    }
}
