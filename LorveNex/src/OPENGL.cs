/*
 * Four structs hold segment and arc geometry, and each one draws itself onto a caller-supplied
 * GDI+ Graphics with a new one-pixel red pen. They handle Y differently. LINE flips Y about the
 * height the caller passes in, Line and Arc flip it about 480, and ARC passes Y through unchanged.
 * Line and Arc store Z values, but drawing uses only X and Y.
 */
using System;
using System.Drawing;
using LorveNex;
using System.Drawing.Drawing2D;

namespace LorveNex
{
    public struct LINE
    {
        public string LName;
        public double StartX;
        public double StartY;
        public double EndX;
        public double EndY;
        public string colornum;
        public string lwidth;
        /// <summary>
        /// Height should be the pixel height of the surface. For example, with height 480, a StartY
        /// of 100 lands on pixel row 380.
        /// </summary>
        public void Draw(Graphics GX, double height)
        {
            Pen penn = new Pen(System.Drawing.Color.Red, 1);

            // Subtracts Y from height so Y grows upward on screen.
            GX.DrawLine(penn, (float)this.StartX, (float)(height - this.StartY), (float)this.EndX, (float)(height - this.EndY));
        }
    }

    /// <summary>
    /// Draw projects this segment onto the XY plane by dropping StartZ and EndZ.
    /// </summary>
    public struct Line
    {
      

        public double StartX;
        public double StartY;
        public double StartZ;
        public double EndX;
        public double EndY;
        public double EndZ;
        public void Draw(Graphics GX, double height)
        {
            Pen penn = new Pen(System.Drawing.Color.Red, 1);

          float  stax =(float)this.StartX;
            // Y is flipped about a fixed 480, not the height argument.
            float stay= (float)(480 - this.StartY);
            float enx = (float)this.EndX;
            float EndY = (float)(480 - this.EndY);
            GX.DrawLine(penn, stax,stay,enx,EndY);
        }
    }

    //XY同平面的平面圆
    public struct ARC
    {
        public string LName;
        public double CenterX;
        public double CenterY;
        public double Radiu;
        public double SAngle;
        public double EAngle;
        public string lwidth;
        public void Draw(Graphics GX)
        {
            Pen penn = new Pen(System.Drawing.Color.Red, 1);
            
            // A negative difference is wrapped by 360. With SAngle 300 and EAngle 60, the
            // difference is -240, which becomes a sweep of 120 starting at 300.
            double sweep = this.EAngle - this.SAngle;
            if (sweep < 0) sweep += 360;
            // GDI+ takes the bounding square of the circle. Its top-left corner is the centre
            // minus Radiu, and its side is 2 * Radiu.
            GX.DrawArc(penn, (float)(this.CenterX - this.Radiu), (float)(this.CenterY - this.Radiu), (float)(2 * this.Radiu), (float)(2 * this.Radiu), (float)this.SAngle, (float)sweep);
        }
    }

    public struct Arc
    {
        public double CenterX;
        public double CenterY;
        public double CenterZ;
        public double Radiu;
        public double Start_X;
        public double Start_Y;
        public double End_X;
        public double End_Y;
        public UInt32 MoveDirection;
        public double SAngle;
        public double EAngle; 

        public void Draw(Graphics GX)
        {
            Pen penn = new Pen(System.Drawing.Color.Red, 1);
            // In the first branch, SAngle 30 and EAngle 90 give a start of 330 and a sweep of 300.
            // The bounding square is built around the flipped centre.
            float centerX = (float)(this.CenterX);
            // Flips the centre Y about 480, as in Line.
            float CenterY = (float)(480 - this.CenterY);
            // GDI+ measures angles clockwise, so the start becomes 360 minus SAngle. With SAngle
            // 90 and EAngle 30, the else branch draws from 270 with a sweep of 60.
            if (this.EAngle > this.SAngle)
                GX.DrawArc(
                   penn,
                  (float)(centerX - Radiu),
                  (float)(CenterY - Radiu),
                  (float)(2 * this.Radiu),
                  (float)(2 * this.Radiu),
                  (float)(360 - SAngle),
                  (float)(360 - (this.EAngle - this.SAngle))
                  ) ;
            else

                GX.DrawArc(
                    penn,
                 (float)(centerX - this.Radiu),
                 (float)(CenterY - Radiu),
                 (float)(2 * this.Radiu),
                 (float)(2 * this.Radiu),
                 (float)(360 - SAngle),
                 (float)(SAngle - this.EAngle)
                 );
        }
    }
}
