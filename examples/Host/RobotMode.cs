using System;
using System.Drawing;
using System.Windows.Forms;
using Robot;

namespace Host
{
    /// <summary>robot: 007's MyGraph in a form, with an arm pose, paths, ranges and points set as a host would.</summary>
    static class RobotMode
    {
        public static int Run(string[] args)
        {
            var form = new Form { Text = "Robot", ClientSize = new Size(600, 600) };
            var graph = new MyGraph { Dock = DockStyle.Fill };
            graph.Arm1PosAngle = graph.Arm1NegAngle = 120;
            graph.Arm2PosAngle = graph.Arm2NegAngle = 90;
            graph.Arm3PosAngle = graph.Arm3NegAngle = 150;
            // joints from the angles 30, 45 and -30 degrees with the default links 25, 25 and 10
            graph.joint1 = Add(graph.joint0, graph.Arm1Length, 30);
            // Link directions add up: 30 + 45 = 75 degrees for link 2.
            graph.joint2 = Add(graph.joint1, graph.Arm2Length, 75);
            // 75 - 30 = 45 degrees for link 3.
            graph.joint3 = Add(graph.joint2, graph.Arm3Length, 45);
            // These are 21 points from 10 to 100 degrees (10 + 4.5 × 20), on radius 45 for ZU and
            // 40 for XY around the origin.
            for (int i = 0; i <= 20; i++)
            {
                graph.curveArrayZU.Add(Add(new PointF(0, 0), 45, 10 + 4.5 * i));
                graph.curveArrayXY.Add(Add(new PointF(0, 0), 40, 10 + 4.5 * i));
            }
            // The end point sits at joint3, the arm's tip.
            graph.EndPoint = new double[] { graph.joint3.X, graph.joint3.Y };
            graph.RefPoint = new double[] { -30, 30 };
            graph.EnableDrawRange = graph.EnableDrawEndPoint = graph.EnableDrawRefPoint = true;
            form.Controls.Add(graph);
            Application.Run(form);
            return 0;
        }

        static PointF Add(PointF p, double length, double degrees)
        {
            double r = degrees * Math.PI / 180;
            return new PointF(p.X + (float)(length * Math.Cos(r)), p.Y + (float)(length * Math.Sin(r)));
        }
    }
}
