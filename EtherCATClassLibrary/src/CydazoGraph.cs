using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
    /// <summary>
    /// Trend chart of the entry page: the last BufferSize values, drawn from left to right across
    /// the plot area between LinearMin and LinearMax, over a grid of GridSpacingX by GridSpacingY
    /// pixels.
    /// </summary>
    public class CydazoGraph : UserControl
    {
        private const int MarginLeft = 50;
        private const int MarginBottom = 20;
        private const int MarginTop = 20;

        private List<float> m_values = new List<float>();
        private int m_bufferSize = 100;

        public float LinearMax = 100;
        public float LinearMin = 0;
        public float YGridInterval = 10;
        public int GridSpacingX = 40;
        public int GridSpacingY = 40;
        public string XAxisHeader = "";
        public string YAxisHeader = "";
        private string m_yAxisValue = "";

        public CydazoGraph()
        {
            this.DoubleBuffered = true;
            this.BackColor = Color.Black;
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Number of values kept; setting it clears the chart.
        /// </summary>
        public int BufferSize
        {
            get { return m_bufferSize; }
            set
            {
                m_bufferSize = Math.Max(2, value);
                m_values.Clear();
                Invalidate();
            }
        }

        public int PlotAreaWidth
        {
            get { return Math.Max(1, Width - MarginLeft); }
        }

        private int PlotAreaHeight
        {
            get { return Math.Max(1, Height - MarginTop - MarginBottom); }
        }

        public int NoOfYGrids
        {
            get { return Math.Max(1, PlotAreaHeight / Math.Max(1, GridSpacingY)); }
        }

        /// <summary>
        /// The latest value, shown as text above the plot.
        /// </summary>
        public string YAxisValue
        {
            get { return m_yAxisValue; }
            set { m_yAxisValue = value; Invalidate(); }
        }

        /// <summary>
        /// Appends one value; the oldest drops out once BufferSize values are held. The chart has
        /// one line, so line and label are not kept.
        /// </summary>
        public void Add(float value, int line, string label)
        {
            m_values.Add(value);
            if (m_values.Count > m_bufferSize)
            {
                m_values.RemoveAt(0);
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int width = PlotAreaWidth;
            int height = PlotAreaHeight;
            Pen gridPen = new Pen(Color.DarkGreen);
            for (int x = MarginLeft; x <= MarginLeft + width; x += Math.Max(1, GridSpacingX))
            {
                g.DrawLine(gridPen, x, MarginTop, x, MarginTop + height);
            }
            for (int i = 0; i <= NoOfYGrids; i++)
            {
                int y = MarginTop + height - i * height / NoOfYGrids;
                g.DrawLine(gridPen, MarginLeft, y, MarginLeft + width, y);
                g.DrawString(Convert.ToString(LinearMin + i * YGridInterval), Font, Brushes.White, 0, y - 6);
            }
            g.DrawString(YAxisHeader + " " + m_yAxisValue, Font, Brushes.Yellow, MarginLeft, 2);
            g.DrawString(XAxisHeader, Font, Brushes.White, MarginLeft, MarginTop + height + 4);

            float range = LinearMax - LinearMin;
            if (m_values.Count < 2 || range <= 0)
            {
                return;
            }
            PointF[] points = new PointF[m_values.Count];
            for (int i = 0; i < m_values.Count; i++)
            {
                float v = Math.Max(LinearMin, Math.Min(LinearMax, m_values[i]));
                points[i] = new PointF(MarginLeft + (float)i * width / (m_bufferSize - 1), MarginTop + height - (v - LinearMin) * height / range);
            }
            g.DrawLines(Pens.Lime, points);
        }
    }
}
