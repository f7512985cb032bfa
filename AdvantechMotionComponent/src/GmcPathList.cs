/*
 * Keeps a planned machining path, made of lines, dashed lines and arcs, alongside a trail of
 * points the tool has actually passed through, and draws the planned part on a ZedGraph pane.
 * Every Add method extends one shared bounding box (XMax, XMin, YMax, YMin) that starts at zero,
 * so the box always contains the origin. The planned segments live in two parallel lists: the
 * index of a segment in the type list decides how its entry is cast in BlackPathClear and Draw.
 * Draw only reads the planned lists; it widens the pane's axes segment by segment through
 * scaleRevise and then zooms around the chart centre.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ZedGraph;
using System.Drawing;

namespace Advantech.MotionComponent
{
    public class GmcPathList
    {
        /// <summary>
        /// Holds GmcLine and GmcArc objects; entry i must match TypesList[i], since readers cast on
        /// that type.
        /// </summary>
        private ArrayList BluePathList;     //紀錄SED003所預計的軌跡
        private List<PathTypes> TypesList;          //紀錄SED003所預計的軌跡型態
        /// <summary>
        /// Successive collinear points are merged by AddBlackPoint, so this holds corners rather
        /// than every sample.
        /// </summary>
        private List<GmcPoint> BlackPathList;       //紀錄當前實際走過軌跡的點
        /// <summary>
        /// All four start at zero and only grow outward. Adding the line (2,3)-(5,7) gives X 0..5
        /// and Y 0..7, not 2..5 and 3..7.
        /// </summary>
        public float XMax, XMin, YMax, YMin;        //用來控制畫軌跡的縮放及偏移

        public PointF offset;
        public PointF offset2;
        public Single scale;


        private bool autoSize;
        /// <summary>
        /// 讓軌跡自動縮放
        /// </summary>
        public bool AutoSize
        {
            get { return autoSize; }
            // Turning auto size on puts both offsets back to zero and the scale back to 1; turning
            // it off leaves them as they are.
            set 
            { 
                autoSize = value;
                //若自動縮放則一開始的offset及縮放比例跳回預設值
                if (autoSize)
                {
                    offset.X = 0;
                    offset.Y = 0;
                    offset2.X = 0;
                    offset2.Y = 0;
                    scale = 1;
                }
            }
        }

        ///<summary>
        ///構立氏 建構一個物件 
        ///</summary>
        public GmcPathList()
        {
            BluePathList = new ArrayList();
            TypesList = new List<PathTypes>();
            BlackPathList = new List<GmcPoint>();

            offset = new PointF(0,0);
            offset2 = new PointF(0, 0);
            XMax = XMin = YMax = YMin = 0;
            scale = 1;
            // Goes through the property, so the offset and scale reset runs once more here.
            AutoSize = true;
        }

        ///<summary>設定Dash軌跡
        ///功能:預計欲畫出之走刀軌跡 
        ///</summary>
        ///<param name="x1">
        ///起點X座標
        ///</param> 
        ///<param name="y1">
        ///起點Y座標 
        ///</param>
        ///<param name="x2">
        ///終點X座標
        ///</param> 
        ///<param name="y2">
        ///終點Y座標 
        ///</param>
        public void AddDashLine(float x1, float y1, float x2, float y2)
        {
            // Stored the same way as AddLine; only the type tag differs, and Draw uses it to pick
            // the dash style.
            BluePathList.Add(new GmcLine(x1, y1, x2, y2));
            TypesList.Add(PathTypes.DashLine);

            XMax = Math.Max(Math.Max(x1, x2), XMax);
            XMin = Math.Min(Math.Min(x1, x2), XMin);
            YMax = Math.Max(Math.Max(y1, y2), YMax);
            YMin = Math.Min(Math.Min(y1, y2), YMin);
        }

        ///<summary>設定直線軌跡
        ///功能:預計欲畫出之走刀軌跡 
        ///</summary>
        ///<param name="x1">
        ///起點X座標
        ///</param> 
        ///<param name="y1">
        ///起點Y座標 
        ///</param>
        ///<param name="x2">
        ///終點X座標
        ///</param> 
        ///<param name="y2">
        ///終點Y座標 
        ///</param>
        public void AddLine(float x1, float y1, float x2, float y2)
        {
            BluePathList.Add(new GmcLine(x1, y1, x2, y2));
            TypesList.Add(PathTypes.Line);

            XMax = Math.Max(Math.Max(x1, x2), XMax);
            XMin = Math.Min(Math.Min(x1, x2), XMin);
            YMax = Math.Max(Math.Max(y1, y2), YMax);
            YMin = Math.Min(Math.Min(y1, y2), YMin);
        }
        ///<summary>設定弧形軌跡
        ///功能:預計欲畫出之走刀軌跡 
        ///</summary>
        ///<param name="rectf">
        ///用以表示弧形之Rect資料
        ///</param>
        ///<param name="startAngle">
        ///起始角度
        ///</param>
        ///<param name="sweepAngle">
        ///連接角度
        ///</param>
        ///<param name="maxPoint">
        ///此弧形之最高處與最右端之交界點
        ///</param>
        ///<param name="minPoint">
        ///此弧形之最低處與最左端之交界點
        ///</param>
        public void AddArc(RectangleF rectf, float startAngle, float sweepAngle,
                            PointF maxPoint, PointF minPoint)
        {
            // The arc keeps its extreme points so that the bounding box can be rebuilt later
            // without arc geometry.
            BluePathList.Add(new GmcArc(rectf.X, rectf.Y, rectf.Width, rectf.Height, startAngle, sweepAngle,maxPoint,minPoint));
            TypesList.Add(PathTypes.Arc);

            // The bounds come from the caller's maxPoint and minPoint, not from the rectangle, so
            // they are only as tight as those points.
            XMax = Math.Max(maxPoint.X,XMax);
            YMax = Math.Max(maxPoint.Y,YMax);
            XMin = Math.Min(minPoint.X,XMin);
            YMin = Math.Min(minPoint.Y,YMin);
            
        }

        ///<summary>設定實際軌跡點
        ///</summary>
        ///<param name="x">
        ///X座標點
        ///</param>
        ///<param name="y">
        ///Y座標點
        ///</param>
        public void AddBlackPoint(float x, float y)
        {
            // Fewer than two stored points means there is nothing to compare against, and the
            // point is simply appended.
            int i = BlackPathList.Count;
            if (i > 1)
            {
                GmcPoint first = BlackPathList[i - 2];
                GmcPoint second = BlackPathList[i - 1];
                // A point equal to the second-to-last one is dropped without updating anything.
                if (first.x == x && first.y == y)
                {
                    return;
                }
                // Collinearity test comparing dx/dy from the new point to each of the last two.
                // Float division by zero gives an infinity rather than an exception.
                if (((x - second.x) / (y - second.y)) == ((x - first.x) / (y - first.y)))
                {
                    // Of the last two points, removes whichever lies between the other and the new
                    // point in x. Example: stored (0,0),(1,1), add (2,2): both ratios are 1, and
                    // 0<1 with x=2>1, so (1,1) is removed and the list ends (0,0),(2,2).
                    if (first.x < second.x)
                    {
                        if (x < first.x)
                        {
                            BlackPathList.RemoveAt(i - 2);
                        }
                        else if (x > second.x)
                        {
                            BlackPathList.RemoveAt(i - 1);
                        }
                    }
                    else
                    {
                        // Mirror case for points moving toward smaller x: second ≤ first, so a new
                        // x below second makes second the middle one.
                        if (x < second.x)
                        {
                            BlackPathList.RemoveAt(i - 1);
                        }
                        else if (x > first.x)
                        {
                            BlackPathList.RemoveAt(i - 2);
                        }
                    }
                }
            }
            // The bounds are extended only by the new point; a removed middle point lay between
            // its neighbours in x.
            BlackPathList.Add(new GmcPoint(x, y));
            XMax = Math.Max(x, XMax);
            XMin = Math.Min(x, XMin);
            YMax = Math.Max(y, YMax);
            YMin = Math.Min(y, YMin);
        }
        /// <summary>
        /// 清空所有軌跡
        /// </summary>
        public void Clear()
        {
            BluePathList.Clear();
            TypesList.Clear();
            // Keeps only the most recent actual point, so the next AddBlackPoint continues from
            // the current position. With 0 or 1 points nothing is removed.
            if (BlackPathList.Count >= 2)
            {
                BlackPathList.RemoveRange(0, BlackPathList.Count-1);
            }
            offset = new PointF(0, 0);
            offset2 = new PointF(0, 0);
            // The bounds go back to zero even though one actual point may remain in the list.
            XMax = XMin = YMax = YMin = 0;
            scale = 1;
        }
        /// <summary>
        /// 清空黑色軌跡
        /// </summary>
        public void BlackPathClear()
        {
            if (BlackPathList.Count >= 2)
            {
                BlackPathList.RemoveRange(0, BlackPathList.Count - 1);
            }
            // Unlike Clear, this keeps the planned path, the offsets and the scale. The bounds are
            // rebuilt from the planned segments only, starting from zero.
            XMax = XMin = YMax = YMin = 0;   

            // Relies on TypesList and BluePathList having the same length and order.
            for(int i=0; i<BluePathList.Count; i++)
            {
                switch(TypesList[i])
                {
                    case PathTypes.DashLine:
                        GmcLine line_3 = (GmcLine)BluePathList[i];
                        XMax = Math.Max(Math.Max(line_3.x1, line_3.x2), XMax);
                        XMin = Math.Min(Math.Min(line_3.x1, line_3.x2), XMin);
                        YMax = Math.Max(Math.Max(line_3.y1, line_3.y2), YMax);
                        YMin = Math.Min(Math.Min(line_3.y1, line_3.y2), YMin);
                        break;
                    case PathTypes.Line:
                        GmcLine line_4 = (GmcLine)BluePathList[i];
                        XMax = Math.Max(Math.Max(line_4.x1, line_4.x2), XMax);
                        XMin = Math.Min(Math.Min(line_4.x1, line_4.x2), XMin);
                        YMax = Math.Max(Math.Max(line_4.y1, line_4.y2), YMax);
                        YMin = Math.Min(Math.Min(line_4.y1, line_4.y2), YMin);
                        break;
                    case PathTypes.Arc:
                        GmcArc arc_2 = (GmcArc)BluePathList[i];
                        XMax = Math.Max(arc_2.maxPoint.X, XMax);
                        YMax = Math.Max(arc_2.maxPoint.Y, YMax);
                        XMin = Math.Min(arc_2.minPoint.X, XMin);
                        YMin = Math.Min(arc_2.minPoint.Y, YMin);
                        break;

                }
            }
        }
        /// <summary>
        /// 將預計軌跡畫在GraphControl上
        /// </summary>
        /// <param name="GraphControlPath">要畫的GraphControl原件</param>
        /// <param name="Alpha">顏色的Alpha值</param>
        public bool Draw(AdvGraphControl GraphControlPath, Int32 Alpha)
        {
            GraphPane myPane = GraphControlPath.GraphPane;

            // Each call starts from a 0..1 range, and scaleRevise only ever pushes these limits
            // outward.
            myPane.XAxis.Scale.Min = 0;
            myPane.XAxis.Scale.Max = 1;
            myPane.YAxis.Scale.Min = 0;
            myPane.YAxis.Scale.Max = 1;

            // Objects are added to the existing GraphObjList without clearing it, so repeated
            // calls stack further copies.
            for (int i = 0; i < BluePathList.Count; i++)
                
            {
                switch (TypesList[i])
                {
                    case PathTypes.DashLine:
                        GmcLine pathLine_1 = (GmcLine)BluePathList[i];
                        scaleRevise(myPane, pathLine_1);
                        LineObj DashLine = new LineObj(pathLine_1.x1, pathLine_1.y1, pathLine_1.x2, pathLine_1.y2);
                        DashLine.Line.Color = Color.FromArgb(Alpha, Color.SkyBlue);
                        DashLine.ZOrder = ZOrder.D_BehindAxis;
                        DashLine.IsClippedToChartRect = true;
                        DashLine.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
                        DashLine.Line.Width = 2;
                        myPane.GraphObjList.Add(DashLine);
                        break;
                    case PathTypes.Line:
                        GmcLine pathLine_2 = (GmcLine)BluePathList[i];
                        scaleRevise(myPane, pathLine_2);
                        LineObj Line = new LineObj(pathLine_2.x1, pathLine_2.y1, pathLine_2.x2, pathLine_2.y2);
                        Line.Line.Color = Color.FromArgb(Alpha, Color.SkyBlue);
                        Line.ZOrder = ZOrder.D_BehindAxis;
                        Line.IsClippedToChartRect = true;
                        Line.Line.Width = 2;
                        myPane.GraphObjList.Add(Line);
                        break;
                    case PathTypes.Arc:
                        GmcArc pathArc = (GmcArc)BluePathList[i];
                        try
                        {
                            scaleRevise(myPane, pathArc);
                            // Passes the rectangle's upper edge, y + height, as the arc's
                            // location, while the rectangle itself is stored by its lower y.
                            ArcObj Arc = new ArcObj(pathArc.x, pathArc.y + pathArc.height, pathArc.width, pathArc.height, pathArc.startAngle, pathArc.sweepAngle);
                            Arc.Border.Color = Color.FromArgb(Alpha, Color.SkyBlue);
                            Arc.ZOrder = ZOrder.D_BehindAxis;
                            Arc.IsClippedToChartRect = true;
                            Arc.Border.Width = 2;
                            myPane.GraphObjList.Add(Arc);
                        }
                        catch (System.Exception)
                        {
                            // Returns at the first failing arc; segments added before it stay in
                            // the pane, along with the widened axes.
                            return false;
                        }
                        break;
                    default:
                        break;
                }
   
            }
            // Zooms by a factor of 1.05 about the centre of the chart rectangle.
            GraphControlPath.ZoomPane(myPane, 1.05, new PointF(myPane.Chart.Rect.Width / 2 + myPane.Chart.Rect.X, myPane.Chart.Rect.Height / 2 + myPane.Chart.Rect.Y), true);
            return true;
        }
        /// <summary>
        /// Widens an axis limit only when the segment passes beyond it, and then adds a margin of
        /// 1. Example: with X max at 1, a line reaching x=5 sets the max to 6, and a later line
        /// reaching 5.5 leaves it at 6.
        /// </summary>
        private void scaleRevise(GraphPane myPane, GmcLine gmcLine)
        {
            //調整最大X值
            if (Math.Max(gmcLine.x1, gmcLine.x2) > myPane.XAxis.Scale.Max)
            {
                myPane.XAxis.Scale.Max = Math.Max(gmcLine.x1, gmcLine.x2) + 1;
            }
            //調整最小X值
            if (Math.Min(gmcLine.x1, gmcLine.x2) < myPane.XAxis.Scale.Min)
            {
                myPane.XAxis.Scale.Min = Math.Min(gmcLine.x1, gmcLine.x2) - 1;
            }
            //調整最大Y值
            if (Math.Max(gmcLine.y1, gmcLine.y2) > myPane.YAxis.Scale.Max)
            {
                myPane.YAxis.Scale.Max = Math.Max(gmcLine.y1, gmcLine.y2) + 1;
            }
            //調整最小Y值
            if (Math.Min(gmcLine.y1, gmcLine.y2) < myPane.YAxis.Scale.Min)
            {
                myPane.YAxis.Scale.Min = Math.Min(gmcLine.y1, gmcLine.y2) - 1;
            }
        }
        /// <summary>
        /// Uses the whole bounding rectangle of the ellipse, not only the swept part, so a short
        /// arc can still widen the axes to the full rectangle plus 1.
        /// </summary>
        private void scaleRevise(GraphPane myPane, GmcArc gmcArc)
        {
            //調整最大X值
            if ((gmcArc.x + gmcArc.width) > myPane.XAxis.Scale.Max)
            {
                myPane.XAxis.Scale.Max = gmcArc.x + gmcArc.width + 1;
            }
            //調整最小X值
            if (gmcArc.x < myPane.XAxis.Scale.Min)
            {
                myPane.XAxis.Scale.Min = gmcArc.x - 1;
            }
            //調整最大Y值
            if ((gmcArc.y + gmcArc.height) > myPane.YAxis.Scale.Max)
            {
                myPane.YAxis.Scale.Max = gmcArc.y + gmcArc.height + 1;
            }
            //調整最小Y值
            if (gmcArc.y < myPane.YAxis.Scale.Min)
            {
                myPane.YAxis.Scale.Min = gmcArc.y - 1;
            }
        }
    }
}
