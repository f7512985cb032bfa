using System;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// Kinds of planned path GmcPathList keeps: rapid moves (dashed), feed lines and arcs.
    /// </summary>
    internal enum PathTypes
    {
        DashLine,
        Line,
        Arc
    }

    /// <summary>
    /// The axis letters of a G-code line, by axis index.
    /// </summary>
    public enum GCodeAxis
    {
        X,
        Y,
        Z,
        A,
        B,
        C
    }

    internal class GmcPoint
    {
        public float x;
        public float y;
        public GmcPoint(float fx, float fy)
        {
            x = fx;
            y = fy;
        }
    }

    internal class GmcLine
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
    /// An arc's bounding square, start and sweep angles in degrees, and its extreme points.
    /// </summary>
    internal class GmcArc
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

    /// <summary>
    /// Reads G-code lines and adds the planned path of two chosen axes to a GmcPathList: G0 as
    /// dashed lines, G1 as lines, G2/G3 as arcs (by R, or by I/J/K: absolute in G90, relative to
    /// the start in G91). G90/G91, G20/G21 (inches are kept as mm) and M2/M30 (end) are followed;
    /// other words are read and passed over. CurrentLocation is the start and, after GetPath, the
    /// end position.
    /// </summary>
    internal class GmcSystem
    {
        private const string AxisLetters = "XYZABC";
        private uint AXIS_NUM;
        public double[] CurrentLocation;

        public GmcSystem(uint AxesNum)
        {
            AXIS_NUM = AxesNum;
            CurrentLocation = new double[AxesNum];
        }

        /// <summary>
        /// Returns false at the first word whose number cannot be read (such as X1.2.3); what was
        /// added before it stays in Path.
        /// </summary>
        public bool GetPath(string[] Lines, GmcPathList Path, int AbscissaAxis, int OrdinateAxis)
        {
            bool absolute = true;
            double unit = 1;
            int motion = 1;
            foreach (string text in Lines)
            {
                // Comments in brackets or after ';' are not part of the line.
                string line = Regex.Replace(text.Split(';')[0], @"\([^)]*\)", "").ToUpperInvariant();
                double[] ends = (double[])CurrentLocation.Clone();
                double[] arc = new double[3];
                bool[] arcFlag = new bool[3];
                double radius = 0;
                bool hasRadius = false, hasAxis = false, end = false;
                foreach (Match m in Regex.Matches(line, @"([A-Z])\s*([^A-Z\s]*)"))
                {
                    char letter = m.Groups[1].Value[0];
                    double value;
                    // A letter with no number (the letters of a word such as SSPND) is passed over.
                    if (m.Groups[2].Value.Length == 0)
                        continue;
                    if (!double.TryParse(m.Groups[2].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                        return false;
                    int axis = AxisLetters.IndexOf(letter);
                    switch (letter)
                    {
                        case 'G':
                            int code = (int)Math.Round(value * 10);
                            if (code == 0 || code == 10 || code == 20 || code == 30)
                                motion = code / 10;
                            else if (code == 900 || code == 910)
                                absolute = (code == 900);
                            else if (code == 200 || code == 210)
                                unit = (code == 200) ? 25.4 : 1;
                            break;
                        case 'M':
                            end |= (value == 2 || value == 30);
                            break;
                        case 'R':
                            radius = value * unit;
                            hasRadius = true;
                            break;
                        case 'I':
                        case 'J':
                        case 'K':
                            arc[letter - 'I'] = value * unit;
                            arcFlag[letter - 'I'] = true;
                            break;
                        default:
                            if (axis >= 0 && axis < AXIS_NUM)
                            {
                                ends[axis] = (absolute ? 0 : CurrentLocation[axis]) + value * unit;
                                hasAxis = true;
                            }
                            break;
                    }
                }
                if (hasAxis || (motion >= 2 && (arcFlag[0] || arcFlag[1] || arcFlag[2])))
                {
                    float sx = (float)CurrentLocation[AbscissaAxis], sy = (float)CurrentLocation[OrdinateAxis];
                    float ex = (float)ends[AbscissaAxis], ey = (float)ends[OrdinateAxis];
                    if (motion == 0)
                        Path.AddDashLine(sx, sy, ex, ey);
                    else if (motion == 1)
                        Path.AddLine(sx, sy, ex, ey);
                    else
                        AddArc(Path, motion == 2, AbscissaAxis, OrdinateAxis, ends, hasRadius, radius, arc, absolute);
                    CurrentLocation = ends;
                }
                if (end)
                    break;
            }
            return true;
        }

        private void AddArc(GmcPathList Path, bool clockwise, int h, int v, double[] ends, bool hasRadius, double radius, double[] arc, bool absolute)
        {
            double spX = CurrentLocation[h], spY = CurrentLocation[v];
            double epX = ends[h], epY = ends[v];
            double cx, cy;
            if (hasRadius)
            {
                // The centre lies on the chord's bisector, sqrt(R^2 - h^2) from its middle; the
                // sign of R picks the side.
                double r = Math.Abs(radius);
                double midX = (spX + epX) / 2, midY = (spY + epY) / 2;
                double half = Math.Min(Math.Sqrt((epX - midX) * (epX - midX) + (epY - midY) * (epY - midY)), r);
                double angle = Math.Atan2(epY - spY, epX - spX) + ((clockwise == radius > 0) ? -Math.PI / 2 : Math.PI / 2);
                double dist = Math.Sqrt(r * r - half * half);
                cx = midX + dist * Math.Cos(angle);
                cy = midY + dist * Math.Sin(angle);
            }
            else
            {
                cx = (h < 3 ? arc[h] : 0) + (absolute ? 0 : spX);
                cy = (v < 3 ? arc[v] : 0) + (absolute ? 0 : spY);
            }
            double rad = Math.Sqrt((spX - cx) * (spX - cx) + (spY - cy) * (spY - cy));
            float start = (float)(180 * Math.Atan2(spY - cy, spX - cx) / Math.PI);
            float sweep = (float)(180 * Math.Atan2(epY - cy, epX - cx) / Math.PI) - start;
            // G2 turns clockwise when the horizontal axis comes first, counter-clockwise when the
            // pair is reversed; equal start and end give a full circle.
            if (clockwise == (h < v))
            {
                if (sweep >= 0) sweep -= 360;
            }
            else if (sweep <= 0)
            {
                sweep += 360;
            }
            PointF max = new PointF((float)Math.Max(spX, epX), (float)Math.Max(spY, epY));
            PointF min = new PointF((float)Math.Min(spX, epX), (float)Math.Min(spY, epY));
            // Each quarter point (0, 90, 180, 270 degrees) the arc passes widens the extremes.
            for (int q = -720; q <= 720; q += 90)
            {
                if ((sweep > 0) ? (q > start && q < start + sweep) : (q < start && q > start + sweep))
                {
                    float px = (float)(cx + rad * Math.Cos(q * Math.PI / 180));
                    float py = (float)(cy + rad * Math.Sin(q * Math.PI / 180));
                    max = new PointF(Math.Max(max.X, px), Math.Max(max.Y, py));
                    min = new PointF(Math.Min(min.X, px), Math.Min(min.Y, py));
                }
            }
            RectangleF rect = new RectangleF((float)(cx - rad), (float)(cy - rad), (float)(2 * rad), (float)(2 * rad));
            Path.AddArc(rect, start, sweep, max, min);
        }
    }
}
