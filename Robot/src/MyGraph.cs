/*
 * Draws a planar three-link robot arm inside a WinForms control. The drawing has a scaled X/Y
 * grid, four joints and three links, two polyline paths, optional end and reference markers, and
 * an optional outline of the arm's reach. Callers set the public joint fields, path lists, arm
 * lengths, angle limits and flags, then trigger a repaint. Each paint redraws everything into one
 * off-screen buffer and copies that buffer to the screen. The resize handler recomputes the axis
 * end points and reallocates the buffer, and each paint recomputes the world-to-pixel ratios, so a
 * world point maps to pixels as x = center + x·Ratio, y = center − y·Ratio1.
 */
namespace Robot
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D; 

	/// <summary>
	/// Custom-painted surface: all drawing goes through ManagedBackBuffer, and every pixel position
	/// is derived from the five axis points below.
	/// </summary>
	public class MyGraph : System.Windows.Forms.Control
	{
		private const BufferedGraphics NO_MANAGED_BACK_BUFFER = null;
		/// <summary>
		/// Pixel position of the world origin, which the resize handler puts at the middle of the
		/// client area.
		/// </summary>
		private PointF CenterXY = new PointF(0, 0); 
		/// <summary>
		/// Right end of the X axis, 20 pixels in from the right edge; LMidXY is its mirror on the
		/// left.
		/// </summary>
		private PointF MidXY = new PointF(0, 0);
		/// <summary>
		/// Top end of the Y axis, 20 pixels below the top edge; DAxisY is the bottom end, 20 pixels
		/// above the bottom edge.
		/// </summary>
		private PointF AxisY = new PointF(0, 0); 
		private PointF LMidXY = new PointF(0, 0);
		private PointF DAxisY = new PointF(0, 0); 
		private int e = 10;                            
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Robot path in world units, drawn in blue after the arm; each entry must be a boxed
		/// PointF.
		/// </summary>
		public ArrayList curveArrayXY = new ArrayList();
		/// <summary>
		/// Second path, drawn the same way but before the joints and links so that they paint over
		/// it.
		/// </summary>
		public ArrayList curveArrayZU = new ArrayList();
		/// <summary>
		/// Joint positions in world units, the same units as CoordinateMax; joint0 to joint3 are
		/// joined in order by three links.
		/// </summary>
		public PointF joint0 = new PointF(0,0);
		public PointF joint1 = new PointF(0,0);
		public PointF joint2 = new PointF(0,0);
		public PointF joint3 = new PointF(0,0);
		// Another name for EndPoint, which is what drawEndPoint reads.
		public PointF endPoint
		{
			// Reads elements 0 and 1, so an EndPoint array shorter than two throws
			// IndexOutOfRangeException.
			get{ return new PointF((float)m_EndPoint[0], (float)m_EndPoint[1]); }
			// Replaces the array instead of writing into it, so an array taken earlier from
			// EndPoint no longer moves the marker.
			set{ m_EndPoint = new double[] { value.X, value.Y }; }
		}
		public PointF endPoint1 = new PointF(0,0);

		// Robot arm length
		private double m_Arm1Length = 25;
		private double m_Arm2Length = 25;
		private double m_Arm3Length = 10;
		// Arm angle range
		private double m_Arm1PosAngle = 180;
		private double m_Arm1NegAngle = 180;
		private double m_Arm2PosAngle = 180;
		private double m_Arm2NegAngle = 180;
		private double m_Arm3PosAngle = 180;
		private double m_Arm3NegAngle = 180;

		// coordinate max
		private uint m_CoordinateMax = 70; 

		// coordinate scale
		private uint m_CoordinateScale = 5;

		private uint m_LineCount = 14;

		/// <summary>
		/// Pixels per world unit on X and on Y. Both are recomputed at the start of each drawCurve,
		/// and every world-to-screen conversion reads them.
		/// </summary>
		private float Ratio;
		private float Ratio1;
		private double originDistanceTemp;
		private Graphics g;
		private BufferedGraphicsContext GraphicManager;
		private BufferedGraphics ManagedBackBuffer;

		// show endpoint
		private bool m_EnableDrawRange;
		private bool m_EnableDrawEndPoint;
		private bool m_EnableDrawRefPoint;
		/// <summary>
		/// World coordinates of the orange end marker and the gold reference marker; index 0 is X
		/// and index 1 is Y.
		/// </summary>
		private double[] m_EndPoint = new double[2];
		private double[] m_RefPoint = new double[2];

		public MyGraph()
		{
			// Control  object
			InitializeComponent();	
					
			// User painting only inside WM_PAINT, with double buffering, so OnPaint does all of
			// the drawing.
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer,true);
			

			// The buffer is sized to the client area and bound to the control's own graphics; the
			// resize handler repeats these steps whenever the size changes.
			GraphicManager	= BufferedGraphicsManager.Current;
			GraphicManager.MaximumBuffer = new Size(Width + 1, Height + 1);
			ManagedBackBuffer = GraphicManager.Allocate(CreateGraphics(), ClientRectangle);

			// The back buffer is released when the application exits, through MemoryCleanup.
			Application.ApplicationExit += new System.EventHandler(this.MemoryCleanup);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.Resize += new System.EventHandler(this.MyGraph_Resize);
			this.ResumeLayout(false);
		}
		#endregion


		protected override void OnPaint(PaintEventArgs e)
		{
			// In the designer only the base painting runs, so the buffer is never touched at
			// design time.
			if (this.DesignMode == true)
			{
				base.OnPaint (e);
				return;
			}

			try
			{
				// drawXY clears the buffer, so it must run before the curve drawing; Render then
				// copies the finished frame to the screen in one step.
				this.drawXY();
				this.drawRealTimeCurve(ManagedBackBuffer.Graphics);
				this.ManagedBackBuffer.Render(e.Graphics);
			}
			catch(Exception ex)
			{
				// Any drawing error is shown in a message box, and that frame is not rendered.
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary> 
		/// 绘制X、Y 坐标轴
		/// </summary>
		private void drawXY()
		{
			// drawX comes first because it clears the buffer; drawY then adds to what drawX drew.
			drawX(ManagedBackBuffer.Graphics);
			drawY(ManagedBackBuffer.Graphics);
			
		}

		/// <summary>
		/// 绘制X轴
		/// </summary>
		/// <param name="g">Graphics  对象</param>
		private void drawX(Graphics g)
		{
			Pen pen = new Pen(Color.Black,(float)(1));
			// Clearing here wipes the previous frame, so anything drawn earlier in the same paint
			// is lost.
			g.Clear(Color.FromArgb((int)255,(int)255,192));
			g.DrawLine(pen,CenterXY,MidXY); 
			g.DrawLine(pen,CenterXY,LMidXY);
			g.DrawLine(pen,MidXY.X-5,MidXY.Y+5,MidXY.X,MidXY.Y);
			g.DrawLine(pen,MidXY.X-5,MidXY.Y-5,MidXY.X,MidXY.Y);
			g.DrawString("O" , new Font("Arial", (float)(8)), Brushes.Black, new PointF(CenterXY.X-10,CenterXY.Y));  
			g.DrawString("X",new Font("Arial", (float)(8)), Brushes.Black, new PointF(MidXY.X+5,MidXY.Y+5)); 
			pen.DashStyle = DashStyle.Dot;
			
			// Draws one dotted vertical line per tick on each side of the Y axis and labels every
			// second tick. With the defaults there are 70 / 5 = 14 ticks, labelled 10, 20, …, 70
			// and −10 … −70.
			for(int i=1;i<=this.LineCount;i++)
			{
				if(i % 2 == 0)
				{
					double xscale = i*this.CoordinateScale;
					double xscaleD = -1*i*this.CoordinateScale;
					// The outermost pair of labels is placed differently from the inner ones so
					// that both stay inside the control.
					if (i != this.LineCount)
					{
						// Tick i sits at CenterXY.X + i·(half-axis length / LineCount). For
						// example, a 400-pixel-wide control has a 180 px half-axis, so ticks are
						// about 12.9 px apart.
						g.DrawString(xscale.ToString("0") , new Font("Arial", (float)(6)), Brushes.Black, new PointF(CenterXY.X+i*((MidXY.X-CenterXY.X)/(float)LineCount)-10,CenterXY.Y)); 
						g.DrawString(xscaleD.ToString("0") , new Font("Arial", (float)(6)), Brushes.Black, new PointF(CenterXY.X+i*((LMidXY.X-CenterXY.X)/(float)LineCount)-14,CenterXY.Y)); 
					}
					else
					{
						g.DrawString(xscale.ToString("0") , new Font("Arial", (float)(6)), Brushes.Black, new PointF(CenterXY.X+i*((MidXY.X-CenterXY.X)/(float)LineCount)-15,CenterXY.Y)); 
						g.DrawString(xscaleD.ToString("0") , new Font("Arial", (float)(6)), Brushes.Black, new PointF(CenterXY.X+i*((LMidXY.X-CenterXY.X)/(float)LineCount),CenterXY.Y)); 
					}

				}
				g.DrawLine(pen, CenterXY.X+i*((MidXY.X-CenterXY.X)/(float)LineCount), CenterXY.Y,
					CenterXY.X+i*((MidXY.X-CenterXY.X)/(float)LineCount),AxisY.Y);
				g.DrawLine(pen, CenterXY.X+i*((MidXY.X-CenterXY.X)/(float)LineCount), CenterXY.Y,
					CenterXY.X+i*((MidXY.X-CenterXY.X)/(float)LineCount),DAxisY.Y);
				g.DrawLine(pen, CenterXY.X+i*((LMidXY.X-CenterXY.X)/(float)LineCount), CenterXY.Y,
					CenterXY.X+i*((LMidXY.X-CenterXY.X)/(float)LineCount),AxisY.Y);
				g.DrawLine(pen, CenterXY.X+i*((LMidXY.X-CenterXY.X)/(float)LineCount), CenterXY.Y,
					CenterXY.X+i*((LMidXY.X-CenterXY.X)/(float)LineCount),DAxisY.Y);
			}
			
			//恢复画笔DashStyle　为　DashStyle.Dash
			pen.DashStyle = DashStyle.Dash;
		}

		/// <summary>
		/// 绘制Y轴
		/// </summary>
		/// <param name="g">Graphics  对象</param>
		private void drawY(Graphics g)
		{
			Pen pen = new Pen(Color.Black,(float)(1));
			g.DrawLine(pen,CenterXY,AxisY); 
			g.DrawLine(pen,CenterXY,DAxisY);
			if(g==null)
				return;;
			g.DrawLine(pen,AxisY.X-5,AxisY.Y+5,AxisY.X,AxisY.Y);
			g.DrawLine(pen,AxisY.X+5,AxisY.Y+5,AxisY.X,AxisY.Y);
			g.DrawString("Y" , new Font("Arial", (float)(8)), Brushes.Black, new PointF(AxisY.X-15,AxisY.Y-8)); 

			pen.DashStyle = DashStyle.Dot;
			// Draws dotted horizontal lines at each tick above and below the origin, spanning the
			// full X axis, with labels on even ticks as in drawX.
			for(int i=1;i<=this.LineCount;i++)
			{
				if(i % 2 == 0)
				{
					double yscale = i*this.CoordinateScale;
					double yscaleD = -1*i*this.CoordinateScale;
					// The outermost labels are nudged down at the top and up at the bottom so that
					// they stay inside the control.
					if (i != this.LineCount)
					{
						g.DrawString(yscale.ToString("0"), new Font("Arial", (float)(6)), Brushes.Black, new PointF(CenterXY.X-10,CenterXY.Y-i*((CenterXY.Y-AxisY.Y)/(float)LineCount))); 
						g.DrawString(yscaleD.ToString("0"), new Font("Arial", (float)(6)), Brushes.Black, new PointF(CenterXY.X-13,CenterXY.Y-i*((CenterXY.Y-DAxisY.Y)/(float)LineCount))); 
					}
					else
					{
						g.DrawString(yscale.ToString("0"), new Font("Arial", (float)(6)), Brushes.Black, new PointF(CenterXY.X-10,CenterXY.Y-i*((CenterXY.Y-AxisY.Y)/(float)LineCount)+5)); 
						g.DrawString(yscaleD.ToString("0"), new Font("Arial", (float)(6)), Brushes.Black, new PointF(CenterXY.X-13,CenterXY.Y-i*((CenterXY.Y-DAxisY.Y)/(float)LineCount)-10)); 
					}
				}

				g.DrawLine(pen,CenterXY.X,CenterXY.Y-i*((CenterXY.Y-AxisY.Y)/(float)LineCount),
					MidXY.X,CenterXY.Y-i*((CenterXY.Y-AxisY.Y)/(float)LineCount));
				g.DrawLine(pen,CenterXY.X,CenterXY.Y-i*((CenterXY.Y-DAxisY.Y)/(float)LineCount),
					MidXY.X,CenterXY.Y-i*((CenterXY.Y-DAxisY.Y)/(float)LineCount));
				g.DrawLine(pen,CenterXY.X,CenterXY.Y-i*((CenterXY.Y-AxisY.Y)/(float)LineCount),
					LMidXY.X,CenterXY.Y-i*((CenterXY.Y-AxisY.Y)/(float)LineCount));
				g.DrawLine(pen,CenterXY.X,CenterXY.Y-i*((CenterXY.Y-DAxisY.Y)/(float)LineCount),
					LMidXY.X,CenterXY.Y-i*((CenterXY.Y-DAxisY.Y)/(float)LineCount));
			}

			//恢复画笔DashStyle　为　DashStyle.Dash
			pen.DashStyle = DashStyle.Dash;
		}

		/// <summary>
		/// 绘制实时曲线
		/// </summary>
		/// <param name="g">Graphics  对象</param>
		private void drawRealTimeCurve(Graphics g)
		{
			// Anti-aliasing is on only for the arm, the paths and the markers; the axes and grid
			// are drawn without it.
			g.SmoothingMode = SmoothingMode.AntiAlias;
			if(g!=null)
			{
			    drawCurve(g);
			}
			g.SmoothingMode = SmoothingMode.Default ;
		}

		// 绘制曲线
		private void drawCurve(Graphics g)
		{
			if (g == null) return;
			// Pixels per world unit is the half-axis length divided by CoordinateMax. A 180 px
			// half-axis with the default 70 gives a Ratio of about 2.57. Both ratios are set here,
			// before every helper below that converts coordinates.
			Ratio = ((MidXY.X-CenterXY.X)/CoordinateMax);
			Ratio1 = ((CenterXY.Y-AxisY.Y)/CoordinateMax);

			// draw motion path
			if (EnableDrawRange)
			{
				// The reach outline is drawn first, so the paths, links and joints paint over it.
				drawRange(g);
			}
			drawPreMotionPath(g);

			// draw joints
			drawJoint(g, joint0);
			drawJoint(g, joint1);
			drawJoint(g, joint2);
			drawJoint(g, joint3);

			// draw link
			drawArm(g, joint0, joint1);
			drawArm(g, joint1, joint2);
			drawArm(g, joint2, joint3);

			// draw robot motion path
			drawMotionPath(g, curveArrayXY);

			// draw endpoint
			if (EnableDrawEndPoint)
			{
				// The markers come last, so they sit on top of everything else.
				drawEndPoint(g);
			}			
			if (EnableDrawRefPoint)
			{
				drawRefPoint(g);
			}			
		}

		private void drawPreMotionPath(Graphics g)
		{
			drawMotionPath(g, curveArrayZU);
		}

		private void drawLine(Graphics g, PointF p1, PointF p2)
		{
			drawArm(g, p1, p2);
		}
	
		// 绘制运动路径
		private void drawMotionPath(Graphics g, ArrayList ArrayVar)
		{
			PointF q0  = new PointF(0,0);
			PointF q1  = new PointF(0,0);

			// Fewer than two points draw nothing; n points draw n − 1 connected segments.
			if(ArrayVar.Count>1)
			{
				for(int i = 0 ; i < ArrayVar.Count-1 ; i ++)
				{
					try
					{
						// Unboxing a null entry throws NullReferenceException, which ends the path
						// at that point. An entry of another type throws InvalidCastException,
						// which reaches the handler in OnPaint.
						q0 = (PointF)ArrayVar[i];
						q0.X = CenterXY.X +q0.X*Ratio;
						// Y is subtracted because screen Y grows downward while world Y grows
						// upward.
						q0.Y = CenterXY.Y -q0.Y*Ratio1;

						q1 = (PointF)ArrayVar[i+1];
						q1.X = CenterXY.X +q1.X*Ratio;
						q1.Y = CenterXY.Y -q1.Y*Ratio1;
					}
					catch(NullReferenceException)
					{
						break;
					}
					g.DrawLine(new Pen(Color.Blue,(float)(1)), q0, q1);
				}
			} 
		}

		// 绘制直线
		private void drawArm(Graphics g, PointF jointStart, PointF jointEnd)
		{
			// Draws a 1-pixel black segment between two world points, using the same
			// world-to-screen conversion as the other helpers.
			Pen bPen=new Pen(Color.Black,1);
			PointF pStart = new PointF(CenterXY.X +jointStart.X*Ratio,
				CenterXY.Y -jointStart.Y*Ratio1);
			PointF pEnd = new PointF(CenterXY.X +jointEnd.X*Ratio,
				CenterXY.Y -jointEnd.Y*Ratio1);
			g.DrawLine(bPen, pStart, pEnd);
		}

		private void RealToScreen(PointF screenF)
		{
			double tempX;
			double tempY;
			tempX = (screenF.X - this.CenterXY.X) ;
			tempY = (screenF.Y - this.CenterXY.Y) ;
		}

		// 绘制关节
		private void drawJoint(Graphics g, PointF mPoint)
		{
			float mX = CenterXY.X + (mPoint.X * Ratio);
			float mY = CenterXY.Y - (mPoint.Y * Ratio1);
			// The size scales with CoordinateMax but ends up as one of two values: below 12 it
			// becomes 12, and otherwise 16. The default of 70 gives 0.22857143·70 ≈ 16, so the
			// joint is 16 pixels across.
			float radius = 0.22857143f * CoordinateMax;
			if (radius < 12)
			{
				radius = 12;
			}
			else
			{
				radius = 16;
			}
			// Offsetting by half the diameter centres the circle on the joint.
			PointF pF = new PointF(mX- radius/2, mY-radius/2);
			Size s = new Size(Convert.ToInt32(radius), Convert.ToInt32(radius));
			g.FillEllipse(new SolidBrush(Color.Black), new Rectangle(Point.Round(pF), s));
		}

		//垃圾回收控制器，以提高性能
		private void MemoryCleanup(object sender, EventArgs e)
		{
			// Runs on ApplicationExit and frees the back buffer.
			if (ManagedBackBuffer != null)
			{ 
				ManagedBackBuffer.Dispose();
			}
		}

		//Control 大小改变时触发
		private void MyGraph_Resize(object sender, EventArgs e)
		{  
			// Uses integer division, so a 401-pixel width puts the origin at x = 200. The axes
			// stop 20 pixels short of each edge.
			CenterXY=new PointF(Width/2,Height/2);
			MidXY=new PointF(Width-20,Height/2);
			LMidXY.X=20;
			LMidXY.Y=MidXY.Y;
			AxisY=new PointF(Width/2,20);
			DAxisY.X=AxisY.X;
			DAxisY.Y=Height-20;

			GraphicManager.MaximumBuffer = new Size(Width + 1, Height + 1);

			// The old buffer is disposed and replaced by one matching the new client size, then
			// Refresh repaints at once.
			if (ManagedBackBuffer != null)
			{ 
				ManagedBackBuffer.Dispose();
			}
			ManagedBackBuffer = GraphicManager.Allocate(CreateGraphics(), ClientRectangle);
			
			Refresh();
		}

		// 可读写属性
		public double Arm1Length
		{
			// Setting an arm length or an angle limit does not repaint; the next paint reads the
			// new value in drawRange.
			get{ return m_Arm1Length; }
			set{ m_Arm1Length = value; }
		}
		
		public double Arm2Length
		{
			get{ return m_Arm2Length; }
			set{ m_Arm2Length = value; }
		}

        public double Arm3Length
		{
			get{ return m_Arm3Length; }
			set{ m_Arm3Length = value; }
		}

		public double Arm1PosAngle
		{
			// Angle limits are in degrees. The Pos values bound the outline drawn above the X axis
			// and the Neg values the one below; a value of 180 on Arm1 draws only the outer
			// half-circle.
			get{ return m_Arm1PosAngle; }
			set{ m_Arm1PosAngle = value; }
		}

		public double Arm1NegAngle
		{
			get{ return m_Arm1NegAngle; }
			set{ m_Arm1NegAngle = value; }
		}

		public double Arm2PosAngle
		{
			get{ return m_Arm2PosAngle; }
			set{ m_Arm2PosAngle = value; }
		}

		public double Arm2NegAngle
		{
			get{ return m_Arm2NegAngle; }
			set{ m_Arm2NegAngle = value; }
		}

		public double Arm3PosAngle
		{
			get{ return m_Arm3PosAngle; }
			set{ m_Arm3PosAngle = value; }
		}

		public double Arm3NegAngle
		{
			get{ return m_Arm3NegAngle; }
			set{ m_Arm3NegAngle = value; }
		}

		private void drawArmRange(Graphics g, float x, float y,
			float width, float height, float startAngle, float sweepAngle)
		{
			Pen bPen=new Pen(Color.GreenYellow, 2);
			// Converts the arc's world bounding box to pixels: the top-left corner maps like any
			// point, and the width and height are scaled by Ratio and Ratio1. GDI+ measures angles
			// clockwise on screen, so positive sweeps go below the X axis and negative ones go
			// above it.
			float lx = CenterXY.X + (x * Ratio);
			float ly = CenterXY.Y - (y * Ratio1);
			float lWidth = width * Ratio;
			float lHeight = height * Ratio1;
			g.DrawArc(bPen, lx, ly, lWidth, lHeight, startAngle, sweepAngle);
		}

		private void drawLineRange(Graphics g, float x1, float y1, float x2, float y2)
		{
			Pen bPen=new Pen(Color.GreenYellow, 2);
			float lX1 = CenterXY.X + (x1 * Ratio);
			float lY1 = CenterXY.Y - (y1 * Ratio1);
			float lX2 = CenterXY.X + (x2 * Ratio);
			float lY2 = CenterXY.Y - (y2 * Ratio1);
			g.DrawLine(bPen, x1, y1, x2, y2);
		}

		public bool EnableDrawRange
		{
			get{ return m_EnableDrawRange; }
			set{ m_EnableDrawRange = value; }
		}

		/// <summary>
		/// 绘制关节范围
		/// </summary>
		private void drawRange(Graphics g)
		{
			// The outer arc is centred on the origin, with a radius equal to all three links
			// together; its box runs from (−maxLen, maxLen) to (maxLen, −maxLen) in world units.
			float maxLen = (float)(Arm1Length + Arm2Length + Arm3Length);
			float x = -maxLen;
			float y = maxLen;
			float width = maxLen * 2;
			float height = maxLen * 2;

			// 绘制第一关节
			if (Arm1NegAngle == 180)
			{
				// At 180 only the first joint's full half-turn is drawn, and the inner arcs are
				// skipped.
				drawArmRange(g, x, y, width, height, 0, (float)Arm1NegAngle);
			}
			else
			{
				drawArmRange(g, x, y, width, height, 0, (float)Arm1NegAngle);

				// 第一关节画完后，求第一关节终点的位置
				maxLen = (float)(Arm2Length + Arm3Length);
				double posX = 0;
				double posY = 0;
				// Both branches give (L1·cos a, L1·sin a), the end of the first link at angle a;
				// past a right angle the code uses sin and cos of a − 90 to get the same values.
				if (Arm1NegAngle <= 90)
				{
					double radla1 = 3.1415926535898 * Arm1NegAngle / 180;
					posX = Arm1Length * Math.Cos(radla1);
					posY = Arm1Length * Math.Sin(radla1);
				}
				else
				{
					double radla2 = 3.1415926535898 * (Arm1NegAngle - 90) / 180;
					posX = -Arm1Length * Math.Sin(radla2);
					posY = Arm1Length * Math.Cos(radla2);
				}

				// 绘制第二关节
				x = (float)(-maxLen + posX);
				y = (float)(maxLen - posY);
				width = maxLen * 2;
				height = maxLen * 2;
				float lsweepAngle = (float)0;
				double lposAngle =((180 - Arm1NegAngle) / 180 * 3.1415926535898);
				// ldR = L1·sin(180 − a)/(L2 + L3). It is used only when posY ≤ L2 + L3, and posY =
				// L1·sin a there, so ldR ≤ 1 and Asin is defined.
				double ldR = Arm1Length * Math.Sin(lposAngle) / (Arm2Length +Arm3Length);
				double ldA = Math.Asin(ldR) / 3.1415926535898 * 180;
				float dRadal = 0;

				// Computes the sweep limit for the second arc. With default lengths and a = 90:
				// posY = 25 ≤ 35, ldR = 25/35 ≈ 0.714 and ldA ≈ 45.6, so dRadal ≈ 135.6 degrees.
				if (posY <= (Arm2Length + Arm3Length))
				{
					dRadal = (float)(180 - Arm1NegAngle + ldA);
				}
				else
				{
					dRadal = (float)(180);
				}
				

				// If the second joint's limit reaches dRadal, the arc is capped there and no third
				// arc is drawn. Otherwise the arc uses the limit, starting from angle a, and the
				// third link's arc follows.
				if (Arm2NegAngle >= dRadal )
				{
					lsweepAngle = dRadal;
					drawArmRange(g, x, y, width, height, 
						(float) Arm1NegAngle, (float)lsweepAngle);
				}
				else
				{
					lsweepAngle = (float)Arm2NegAngle;
					drawArmRange(g, x, y, width, height, 
						(float) Arm1NegAngle, (float)lsweepAngle);

					maxLen = (float)Arm3Length;
					if (maxLen > 0)
					{
						double restY = posY;
						double posY3 = 0;
						double posRadla1 = 0;
						double posRadla = 0;
						// All three branches give posY3 = L2·sin(a + b), so posY becomes L1·sin a
						// + L2·sin(a + b), the height of the second link's end.
						if (Arm1NegAngle + Arm2NegAngle <= 180)
						{
							if (Arm1NegAngle + Arm2NegAngle <=90)
							{
								posRadla1 = Arm1NegAngle + Arm2NegAngle;
							}
							else
							{
								posRadla1 = 180 - Arm1NegAngle - Arm2NegAngle;
							}
							posRadla = posRadla1 / 180 * 3.1415926535898;

							posY3 = Arm2Length * Math.Sin(posRadla);
						}
						else
						{
							posRadla1 = (Arm1NegAngle + Arm2NegAngle) - 180;
							posRadla = posRadla1 / 180 * 3.1415926535898;
							posY3 = -Arm2Length * Math.Sin(posRadla);
						}
						posY = restY + posY3;
						
						double posRadla2 = Arm1NegAngle / 180 * 3.1415926535898;
						double posRadla3 = (Arm2NegAngle + Arm1NegAngle) / 180 * 3.1415926535898;
						// posX = L1·cos a + L2·cos(a + b). With a = b = 90 and default lengths,
						// the third arc of radius 10 is centred at world (−25, −25).
						posX = Arm1Length * Math.Cos(posRadla2) + 
							Arm2Length * Math.Cos(posRadla3);


						// 绘制第三关节
						x = (float)(-maxLen +posX);
						y = (float)(maxLen - posY);
						width = maxLen * 2;
						height = maxLen * 2;
						// When the second link's end is at least Arm3Length from the axis, dRadal
						// is 180 if Arm3Length ≤ Arm2Length, and otherwise 180 − b +
						// asin(L2·sin(180 − b)/L3). The sweep is the smaller of dRadal and
						// Arm3NegAngle. With a = b = 90 and default lengths, dRadal is 180.
						if (posY >= Arm3Length)
						{
							if (Arm3Length <= Arm2Length)
							{
								dRadal = 180;
							}
							else
							{
								double radla = 3.1415926535898 * (180 - Arm2NegAngle) / 180;
								double R2 = Arm2Length * Math.Sin(radla) / Arm3Length;
								double Degr2 = (180 * Math.Asin(R2) / 3.1415926535898);
								dRadal = (float)(180 -Arm2NegAngle + Degr2);
							}
							if (dRadal >= Arm3NegAngle)
							{
								lsweepAngle = (float)Arm3NegAngle;
							}
							else
							{
								lsweepAngle = dRadal;
							}
							drawArmRange(g, x, y, width, height,
								(float)(Arm1NegAngle + Arm2NegAngle), (float)lsweepAngle);
						}
						else
						{
							// When the end is closer than Arm3Length, the limit is 270 − a − b −
							// acos(posY/L3). For a = 160, b = 30 and default lengths: posY ≈ 8.55
							// − 4.34 = 4.21 and acos(0.421) ≈ 65.1, so dRadal ≈ 14.9.
							double _R = System.Math.Acos(posY / Arm3Length) / 3.1415926535898 * 180;
							dRadal = (float)(270 - Arm1NegAngle - Arm2NegAngle - _R );
							if (dRadal >= Arm3NegAngle)
							{
								lsweepAngle = (float)Arm3NegAngle;
							}
							else
							{
								lsweepAngle = dRadal;
							}
							drawArmRange(g, x, y, width, height,
								(float)(Arm1NegAngle + Arm2NegAngle), (float)lsweepAngle);
						}

					}
				}
			}

			//----------------------------------------------------------------------------
			// 绘制角度范围的另一半
			maxLen = (float)(Arm1Length + Arm2Length + Arm3Length);
			// Repeats the same steps for the upper half using the Pos limits, with start angles
			// and sweeps negated so that the arcs open upward.
			x = -maxLen;
			y = maxLen;
			width = maxLen * 2;
			height = maxLen * 2;

			// 绘制第一关节
			if (Arm1PosAngle == 180)
			{
				drawArmRange(g, x, y, width, height, 0, -(float)Arm1PosAngle);
			}
			else
			{
				drawArmRange(g, x, y, width, height, 0, -(float)Arm1PosAngle);

				// 第一关节画完后，求第一关节终点的位置
				maxLen = (float)(Arm2Length + Arm3Length);
				double posX = 0;
				double posY = 0;
				if (Arm1PosAngle <= 90)
				{
					double radla1 = 3.1415926535898 * Arm1PosAngle / 180;
					posX = Arm1Length * Math.Cos(radla1);
					posY = Arm1Length * Math.Sin(radla1);
				}
				else
				{
					double radla2 = 3.1415926535898 * (Arm1PosAngle - 90) / 180;
					posX = -Arm1Length * Math.Sin(radla2);
					posY = Arm1Length * Math.Cos(radla2);
				}

				// 绘制第二关节
				x = (float)(-maxLen + posX);
				// Centres the arc at (posX, posY) above the axis, the mirror of the lower half's
				// (posX, −posY).
				y = (float)(maxLen + posY);
				width = maxLen * 2;
				height = maxLen * 2;
				float lsweepAngle = (float)0;
				double lposAngle =((180 - Arm1PosAngle) / 180 * 3.1415926535898);
				double ldR = Arm1Length * Math.Sin(lposAngle) / (Arm2Length + Arm3Length);
				float ldA = (float)(Math.Asin(ldR) / 3.1415926535898 * 180);
				float dRadal = 0;

				if (posY <= (Arm2Length+ Arm3Length))
				{
					dRadal = (float)(180 - Arm1PosAngle + ldA);
				}
				else
				{
					dRadal = (float)180;
				}

				if (Arm2PosAngle >= dRadal)
				{
					lsweepAngle = dRadal;
					drawArmRange(g, x, y, width, height, 
						-(float) Arm1PosAngle, -lsweepAngle);
				}
				else
				{
					lsweepAngle = (float)Arm2PosAngle;
					drawArmRange(g, x, y, width, height, 
						-(float) Arm1PosAngle, -lsweepAngle);

					maxLen = (float)Arm3Length;
					if (maxLen > 0)
					{
						double restY = posY;
						double posY3 = 0;
						double posRadla1 = 0;
						double posRadla = 0;
						if (Arm1PosAngle + Arm2PosAngle <= 180)
						{
							if (Arm1PosAngle + Arm2PosAngle <= 90)
							{
								posRadla1 =Arm1PosAngle + Arm2PosAngle;
							}
							else
							{
								posRadla1 = 180 - Arm1PosAngle - Arm2PosAngle;
							}
							posRadla = posRadla1 / 180 * 3.1415926535898;
							posY3 = Arm2Length * Math.Sin(posRadla);
						}
						else
						{
							posRadla1 = Arm1PosAngle + Arm2PosAngle - 180;
							posRadla = posRadla1 / 180 * 3.1415926535898;
							posY3 = -Arm2Length * Math.Sin(posRadla);
						}
						posY = restY + posY3;
						double posRadla2 = Arm1PosAngle / 180 * 3.1415926535898;
						double posRadla3 = (Arm2PosAngle + Arm1PosAngle) / 180 * 3.1415926535898;
						posX = Arm1Length * Math.Cos(posRadla2)
							+ Arm2Length * Math.Cos(posRadla3);

						// 绘制第三关节
						x = (float)(-maxLen + posX);
						y = (float)(maxLen + posY);
						width = maxLen * 2;
						height = maxLen * 2;
						if (posY >= Arm3Length)
						{
							if (Arm3Length <= Arm2Length)
							{
								dRadal = 180;
							}
							else
							{
								double radla = 3.1415926535898 * (180 - Arm2PosAngle) / 180;
								double __R = Arm2Length * Math.Sin(radla) / Arm3Length;  
								double Degr = (180 * Math.Asin(__R) / 3.1415926535898);
								dRadal = (float)(180 -Arm2PosAngle + Degr);
							}
							if (dRadal >= Arm3PosAngle)
							{
								lsweepAngle = (float)Arm3PosAngle;
							}
							else
							{
								lsweepAngle = dRadal;
							}
							drawArmRange(g, x, y, width, height,
								-(float)(Arm1PosAngle + Arm2PosAngle), -lsweepAngle);
						}
						else
						{
							double _R2 = System.Math.Acos(posY / Arm3Length) / 3.1415926535898 * 180;
							dRadal = (float)(270 - Arm1PosAngle - Arm2PosAngle - _R2 );
							if (dRadal >= Arm3PosAngle)
							{
								lsweepAngle = (float)Arm3PosAngle;
							}
							else
							{
								lsweepAngle = dRadal;
							}
							drawArmRange(g, x, y, width, height,
								-(float)(Arm1PosAngle + Arm2PosAngle), -lsweepAngle);
						}

					}
				}
			}
		}

		// 坐标轴最大值
		public uint CoordinateMax
		{
			get{ return m_CoordinateMax; }
			set{ m_CoordinateMax = value; }
		}

		// 坐标轴比例
		public uint CoordinateScale
		{
			get{ return m_CoordinateScale; }
			set{ m_CoordinateScale = value; }
		}

		public uint LineCount
		{
			get
			{ 
				// Uses integer division: 70 / 5 gives 14 ticks, and 72 / 5 also gives 14 because
				// the remainder is dropped. A scale of 0 throws DivideByZeroException.
				return m_CoordinateMax / m_CoordinateScale;
			}
		}

        public bool EnableDrawEndPoint
		{
			get{ return m_EnableDrawEndPoint; }
			set{ m_EnableDrawEndPoint = value; }
		}

		public bool EnableDrawRefPoint
		{
			get{ return m_EnableDrawRefPoint; }
			set{ m_EnableDrawRefPoint = value; }
		}

		public double[] EndPoint
		{
			// Returns the live array, so writing to its elements moves the marker on the next
			// paint.
			get{ return m_EndPoint; }
			set{ m_EndPoint = value; }
		}


		public double[] RefPoint
		{
			get{ return m_RefPoint; }
			set{ m_RefPoint = value; }
		}
		
		private void drawEndPoint(Graphics g)
		{
			PointF endPoint = new PointF((float)m_EndPoint[0],(float)m_EndPoint[1]);
			float mX = CenterXY.X + (endPoint.X * Ratio);
			float mY = CenterXY.Y - (endPoint.Y * Ratio1);
			// Drawn the same way as a joint, but 0.17142858·CoordinateMax gives 10 below 10 and 12
			// otherwise; the default of 70 gives 12.
			float radius = (float)0.17142858f * this.CoordinateMax;
			if (radius < 10)
			{
				radius = 10;
			}
			else
			{
				radius = 12;
			}
			PointF pF = new PointF(mX- radius/2, mY-radius/2);
			Size s = new Size(Convert.ToInt32(radius), Convert.ToInt32(radius));
			g.FillEllipse(new SolidBrush(Color.DarkOrange), new Rectangle(Point.Round(pF), s));
		}
		

		private void drawRefPoint(Graphics g)
		{
			// Same as drawEndPoint, except that it reads RefPoint and fills the circle in gold.
			PointF endPoint = new PointF((float)m_RefPoint[0],(float)m_RefPoint[1]);
			float mX = CenterXY.X + (endPoint.X * Ratio);
			float mY = CenterXY.Y - (endPoint.Y * Ratio1);
			float radius = (float)0.17142858f * this.CoordinateMax;
			if (radius < 10)
			{
				radius = 10;
			}
			else
			{
				radius = 12;
			}
			PointF pF = new PointF(mX- radius/2, mY-radius/2);
			Size s = new Size(Convert.ToInt32(radius), Convert.ToInt32(radius));
			g.FillEllipse(new SolidBrush(Color.Gold), new Rectangle(Point.Round(pF), s));
		}
	}
}
