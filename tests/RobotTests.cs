using System.Drawing;
using Robot;
using Xunit;

namespace Tests
{
    public class RobotTests
    {
        // A 600x600 MyGraph puts the origin at pixel (300, 300) with 4 px per world unit.
        static Bitmap Render(MyGraph graph)
        {
            graph.Size = new Size(600, 600);
            var bitmap = new Bitmap(600, 600);
            graph.DrawToBitmap(bitmap, new Rectangle(0, 0, 600, 600));
            return bitmap;
        }

        static bool Near(Bitmap b, int x, int y, System.Func<Color, bool> match)
        {
            for (int dx = -1; dx <= 1; dx++)
                for (int dy = -1; dy <= 1; dy++)
                    if (match(b.GetPixel(x + dx, y + dy))) return true;
            return false;
        }

        [Fact]
        public void DrawsTheLinkBetweenTwoJointsAndTheEndPointWhereTheyAreSet()
        {
            using (var graph = new MyGraph())
            {
                graph.joint1 = new PointF(12, 7);
                graph.joint2 = graph.joint3 = new PointF(32, 27);
                graph.EndPoint = new double[] { -27, -33 };
                graph.EnableDrawEndPoint = true;
                using (var b = Render(graph))
                {
                    // midpoint of joint1-joint2, world (22, 17), off the grid lines
                    Assert.True(Near(b, 388, 232, c => c.R < 100 && c.G < 100 && c.B < 100));
                    Assert.Equal(Color.DarkOrange.ToArgb(), b.GetPixel(192, 432).ToArgb());
                    Assert.Equal(Color.FromArgb(255, 255, 192).ToArgb(), b.GetPixel(192, 232).ToArgb());
                }
            }
        }

        [Fact]
        public void ThirdJointRangeReachesTheFirstLinksLine()
        {
            using (var graph = new MyGraph())
            {
                graph.Arm1Length = 25; graph.Arm2Length = 10; graph.Arm3Length = 10.5;
                graph.Arm1NegAngle = 90; graph.Arm2NegAngle = 90; graph.Arm3NegAngle = 180;
                graph.EnableDrawRange = true;
                using (var b = Render(graph))
                {
                    // The third range circles the second link's end, world (-10, -25), radius 10.5;
                    // its tip meets link 1's line (the Y axis) after 162 degrees. 152 degrees on:
                    Assert.True(Near(b, 297, 380, c => c.G > 200 && c.B < 120));
                }
            }
        }
    }
}
