using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Advantech.Motion;
using Advantech.MotionComponent;

namespace Host
{
    /// <summary>
    /// motion: 001's views on the stand-in's 4-axis card: a MotionDevice, axes X and Y, a group of
    /// both and a G-code system, each view bound to them as a host form does. "Move group" runs a
    /// half circle, "Run G-code" the job drawn in the G-code view (argument 2, or a small built-in
    /// job), "Edit axis X" opens the axis editor.
    /// </summary>
    static class MotionMode
    {
        public static int Run(string[] args)
        {
            using (MotionForm form = new MotionForm(args.Length > 1 ? args[1] : null))
                Application.Run(form);
            return 0;
        }
    }

    class MotionForm : Form
    {
        readonly IContainer components = new Container();
        internal readonly MotionDevice device = new MotionDevice();
        internal readonly Axis x = new Axis(), y = new Axis();
        internal readonly Group group = new Group();
        internal readonly GMSystem gm = new GMSystem();
        internal readonly axisSetupView setup = new axisSetupView { Dock = DockStyle.Fill };
        internal readonly AxisPosition position = new AxisPosition { Dock = DockStyle.Top };
        internal readonly AxisSpeedParams speed = new AxisSpeedParams { Dock = DockStyle.Top };
        internal readonly AxisDiagView diag = new AxisDiagView { Dock = DockStyle.Fill };
        internal readonly GroupPathView path = new GroupPathView { Dock = DockStyle.Fill };
        internal readonly GCodeGraphView gcode = new GCodeGraphView { Dock = DockStyle.Fill };
        readonly Timer timer = new Timer { Interval = 100 };
        readonly string job;

        public MotionForm(string jobFile)
        {
            Text = "Motion components";
            ClientSize = new Size(1180, 720);
            // named in the form's container as the designer does: the axis editor lists devices by name
            components.Add(device, "motionDevice1");
            components.Add(x, "axisX");
            components.Add(y, "axisY");
            components.Add(group, "group1");
            components.Add(gm, "gmSystem1");
            device.DeviceType = "PCI1245(M0)";
            x.MotionDevice = y.MotionDevice = device;
            x.PhyID = AxID.AXIS_0;
            y.PhyID = AxID.AXIS_1;
            // the axes' design values (pulse output mode, speeds, limits ...) go to the card on Open
            x.UseDesignValue = y.UseDesignValue = true;
            group.AxisList.Add(x);
            group.AxisList.Add(y);
            gm.MotionDevice = device;
            gm.GCodeGraphView = gcode;
            job = jobFile ?? Path.Combine(Path.GetTempPath(), "motion_demo.nc");
            if (jobFile == null)
                File.WriteAllText(job, "G90\nG00 X0 Y0\nG01 X1000 Y0 F60000\nG01 X1000 Y1000\nG03 X0 Y1000 I500 J1000\nG01 X0 Y0\nM30\n");

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            buttons.Controls.Add(MakeButton("Move group", MoveGroup));
            buttons.Controls.Add(MakeButton("Run G-code", RunGCode));
            buttons.Controls.Add(MakeButton("Edit axis X", EditAxis));
            Panel left = new Panel { Dock = DockStyle.Left, Width = 500 };
            left.Controls.Add(setup);
            left.Controls.Add(buttons);
            Panel middle = new Panel { Dock = DockStyle.Left, Width = 290 };
            middle.Controls.Add(diag);
            middle.Controls.Add(speed);
            middle.Controls.Add(position);
            SplitContainer graphs = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 350 };
            graphs.Panel1.Controls.Add(path);
            graphs.Panel2.Controls.Add(gcode);
            Controls.Add(graphs);
            Controls.Add(middle);
            Controls.Add(left);
            timer.Tick += delegate { position.Refresh(); };
        }

        static Button MakeButton(string text, EventHandler click)
        {
            Button b = new Button { Text = text, AutoSize = true };
            b.Click += click;
            return b;
        }

        static void Ok(uint rc, string what)
        {
            if (rc != 0)
                throw new InvalidOperationException(what + " failed: 0x" + rc.ToString("X8"));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // opened on the UI thread, so the device's events are raised on it
            Ok(device.Open(), "device Open");
            // before the axes: the G-code view opens axes of its own on X and Y, and the device
            // raises an axis's events on the one opened last
            Ok(gm.Open(), "G-code system Open");
            Ok(x.Open(), "axis X Open");
            Ok(y.Open(), "axis Y Open");
            Ok(x.SetSvOn(1), "servo on X");
            Ok(y.SetSvOn(1), "servo on Y");
            Ok(group.Open(), "group Open");
            setup.Axis = x;
            position.Axis = x;
            speed.Axis = x;
            speed.Refresh();
            diag.Axis = x;
            path.Group = group;
            path.Start();
            gcode.LoadPathFile(job);
            timer.Start();
        }

        internal void MoveGroup(object sender, EventArgs e)
        {
            uint n = 2;
            Ok(group.MoveCircularRel(new double[] { 2000, 0 }, new double[] { 4000, 0 }, ref n, 0), "group move");
        }

        internal void RunGCode(object sender, EventArgs e)
        {
            uint errorRow = 0;
            Ok(gm.LoadJob(job, ref errorRow), "LoadJob");
            gcode.LoadPathFile(job);
            Ok(gm.Start(), "G-code start");
        }

        internal void EditAxis(object sender, EventArgs e)
        {
            using (AxisPropertiesEditor editor = new AxisPropertiesEditor(x))
                editor.ShowDialog(this);
            setup.Axis = x;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer.Stop();
            path.Stop();
            gm.Close();
            group.Close();
            x.Close();
            y.Close();
            device.Close();
            components.Dispose();
            base.OnFormClosed(e);
        }
    }
}
