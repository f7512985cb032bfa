/*
 * Drives the WinForms motion views and the axis property editor end to end. Each test opens a card
 * and its axes through the ComponentTests helpers, hosts the view in a shown form and binds it. It
 * then changes values through the view's controls or through the axis, pumping the message loop
 * until the view's timers and events have shown the result. The helpers find nested controls by
 * name, pick tree nodes and grid rows by their text, and raise a cell click through reflection.
 * Cleanup runs in finally blocks and closes the form first, then the group, the axes and the card,
 * the reverse of the order they were opened in.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Advantech.Motion;
using Advantech.MotionComponent;
using Xunit;
using ZedGraph;
using Axis = Advantech.MotionComponent.Axis;

namespace Tests
{
    // 001's views and axis editor in a host form, bound to components on the motion driver
    // stand-in's 4-axis card "PCI1245(M0)" as examples/Host's motion mode binds them.
    public class ViewTests
    {
        void Close(Form form)
        {
            // Disposing the form also disposes the views it hosts.
            form.Dispose();
        }

        // Runs the form's message loop (the views' timers and events) until done or 5 s.
        static bool Pump(Func<bool> done)
        {
            Stopwatch w = Stopwatch.StartNew();
            // Sleeping 10 ms between passes keeps the loop from spinning while timers are due.
            while (!done() && w.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Checks once more after the loop, so a condition that became true during the last
            // pass still counts; a false result lets the test fail by assertion rather than by an
            // exception.
            return done();
        }

        static T Find<T>(Control view, string name) where T : Control
        {
            // Searches all nested controls; a missing name throws IndexOutOfRangeException, and a
            // control of another type throws InvalidCastException.
            return (T)view.Controls.Find(name, true)[0];
        }

        static Form Host(params Control[] views)
        {
            Form form = new Form();
            form.Controls.AddRange(views);
            // Showing the form creates the window handles, and the DoEvents after it lets the load
            // and layout messages run before a test touches the controls.
            form.Show();
            Application.DoEvents();
            return form;
        }

        // the host form with the view, bound to an axis of the card it opens; all closed after the job
        void OnAxis(AxID id, Control view, Action<Axis> job)
        {
            // The card and the axis are opened before the form, so a view bound inside the job
            // sees an axis that is already open.
            MotionDevice dev = ComponentTests.OpenCard();
            Axis x = ComponentTests.OpenAxis(dev, id);
            Form form = Host(view);
            try
            {
                job(x);
            }
            finally
            {
                // The form closes before the axis and the card, so no view timer reads an axis
                // that has already been closed.
                Close(form);
                x.Close();
                dev.Close();
            }
        }

        static int Row(DataGridView grid, string name)
        {
            // Matches the text in column 0; the first match wins, and a missing name throws,
            // failing the test.
            for (int i = 0; i < grid.Rows.Count; i++)
                if (Convert.ToString(grid[0, i].Value) == name)
                    return i;
            throw new Exception("no row " + name);
        }

        static void Select(TreeView tree, string text)
        {
            // Searches the top level and one level of children only; when several nodes match, the
            // last one found stays selected.
            foreach (TreeNode node in tree.Nodes)
            {
                if (node.Text == text)
                    tree.SelectedNode = node;
                foreach (TreeNode child in node.Nodes)
                    if (child.Text == text)
                        tree.SelectedNode = child;
            }
        }

        // a click on a value cell, as the grid raises it
        static void ClickCell(DataGridView grid, int row)
        {
            grid.CurrentCell = grid[1, row];
            // OnCellClick is protected, so reflection calls it on the grid itself; the grid's
            // CellClick handlers run with the cell already current.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, row) });
        }

        [Fact]
        public void AxisSetupViewShowsTheAxisAndWritesAnEditBack()
        {
            axisSetupView view = new axisSetupView();
            OnAxis(AxID.AXIS_0, view, x =>
            {
                // Set before binding, so the grid must show the axis's value as it is when the
                // view is bound.
                x.VelHigh = 2100;
                view.Axis = x;
                DataGridView grid = Find<DataGridView>(view, "dataGridView1");
                // Selecting the category node fills the grid with that category's rows, so Row can
                // find "Vel High".
                Select(Find<TreeView>(view, "treeView1"), "Speed Pattern");
                int row = Row(grid, "Vel High");
                Assert.Equal(2100, Convert.ToDouble(grid[1, row].Value));
                ClickCell(grid, row);
                // Only the edit of the cell's value should reach the axis; nothing else is called
                // between the edit and the check.
                grid.CurrentCell.Value = "3000";
                Assert.Equal(3000, x.VelHigh);
            });
        }

        [Fact]
        public void AxisSetupViewSavesAndLoadsItsConfigFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "ViewTests_axis.ini");
            axisSetupView view = new axisSetupView();
            try
            {
                OnAxis(AxID.AXIS_1, view, x =>
                {
                    view.Axis = x;
                    // The check after the load compares to 6 decimal places, so the value must
                    // survive being written to the file and parsed back.
                    x.VelHigh = 1234.00001;   // its fraction prints with an exponent
                    x.Acc = 5678;
                    // The values are changed after the save, so the load below can only restore
                    // them from the file.
                    Assert.Equal(0u, view.SaveConfig(file));
                    x.VelHigh = 2000;
                    x.Acc = 10000;
                    Assert.Equal(0u, view.LoadConfig(file));
                    Assert.Equal(1234.00001, x.VelHigh, 6);
                    Assert.Equal(5678, x.Acc);
                    // a missing file, and a file whose first key is bad
                    Assert.Equal(0x80000042u, view.LoadConfig(file + ".none"));
                    // This needs the saved file to hold the exact text "PlsPerUnit=1"; if it did
                    // not, Replace would change nothing, the load would succeed and the next
                    // assertion would fail.
                    File.WriteAllText(file, File.ReadAllText(file).Replace("PlsPerUnit=1", "PlsPerUnit=0"));
                    Assert.Equal(0x82000000u, view.LoadConfig(file));
                });
            }
            finally
            {
                // File.Delete does not throw when the file does not exist, so this is harmless if
                // the save never ran.
                File.Delete(file);
            }
        }

        [Fact]
        public void AxisSpeedParamsShowsAndSetsTheSpeeds()
        {
            AxisSpeedParams view = new AxisSpeedParams();
            OnAxis(AxID.AXIS_0, view, x =>
            {
                x.VelHigh = 2000;
                view.Axis = x;
                // Refresh copies the axis's current values into the text boxes, so txtVelHigh
                // shows 2000 printed with no decimals.
                view.Refresh();
                Assert.Equal("2000", Find<TextBox>(view, "txtVelHigh").Text);
                Find<TextBox>(view, "txtVelHigh").Text = "2500";
                Find<TextBox>(view, "txtAcc").Text = "20000";
                Find<TextBox>(view, "txtDec").Text = "30000";
                // One click writes all three boxes to the axis.
                Find<Button>(view, "btnSetParameters").PerformClick();
                Assert.Equal(2500, x.VelHigh);
                Assert.Equal(20000, x.Acc);
                Assert.Equal(30000, x.Dec);
            });
        }

        [Fact]
        public void AxisPositionShowsPositionsAndResetsTheCounters()
        {
            AxisPosition view = new AxisPosition();
            OnAxis(AxID.AXIS_2, view, x =>
            {
                view.Axis = x;
                Assert.Equal(0u, x.MoveRel(300));
                // MoveRel only starts the move; the pump waits until the axis is ready again and
                // the command position has its final value.
                Assert.True(Pump(() => x.State == AxisState.STA_AX_READY));
                view.Refresh();
                Assert.Equal(ComponentTests.CmdPos(x).ToString(), Find<TextBox>(view, "txtCmdPosition").Text);
                // Ensures that the move changed the position, so the reset below has something to
                // clear.
                Assert.NotEqual("0", Find<TextBox>(view, "txtCmdPosition").Text);
                // The reset clears the axis's command counter as well as the two boxes.
                Find<Button>(view, "btnResetCounter").PerformClick();
                Assert.Equal("0", Find<TextBox>(view, "txtCmdPosition").Text);
                Assert.Equal("0", Find<TextBox>(view, "txtActPosition").Text);
                Assert.Equal(0, ComponentTests.CmdPos(x));
            });
        }

        [Fact]
        public void AxisDiagViewShowsStateAndIOAfterAMove()
        {
            AxisDiagView view = new AxisDiagView();
            OnAxis(AxID.AXIS_3, view, x =>
            {
                view.Axis = x;
                Assert.Equal(0u, x.MoveRel(150));
                ListView list = Find<ListView>(view, "listView1");
                Func<string, string> value = name => list.Items.Cast<ListViewItem>().First(i => i.Text == name).SubItems[1].Text;
                // refreshed by the view's own timer
                Assert.True(Pump(() => value("State") == "STA_AX_READY" && value("Command Position") == ComponentTests.CmdPos(x).ToString()));
                Assert.Equal("ON", value("SVON"));
                // PhyID shows the enum name of the axis that was opened, AXIS_3.
                Assert.Equal("AXIS_3", value("PhyID"));
            });
        }

        [Fact]
        public void GroupPathViewTracesAGroupMove()
        {
            MotionDevice dev = ComponentTests.OpenCard();
            // Both axes come from the same card, which a group needs.
            Axis x = ComponentTests.OpenAxis(dev, AxID.AXIS_0), y = ComponentTests.OpenAxis(dev, AxID.AXIS_1);
            Group group = new Group();
            group.AxisList.Add(x);
            group.AxisList.Add(y);
            GroupPathView view = new GroupPathView();
            Form form = Host(view);
            try
            {
                // The group opens only after its axes are added, and the view is bound to a group
                // that is already open.
                Assert.Equal(0u, group.Open());
                view.Group = group;
                // Start begins the trace before the move, so the curve records the whole path.
                view.Start();
                double x0 = ComponentTests.CmdPos(x), y0 = ComponentTests.CmdPos(y);
                // n is the number of entries in each array passed next, and it is passed by ref.
                uint n = 2;
                // The end lies 200 units along X with no change in Y, and the centre lies 100
                // units along X. The path is therefore a half circle of radius 100 that ends at
                // (x0 + 200, y0).
                Assert.Equal(0u, group.MoveCircularRel(new double[] { 100, 0 }, new double[] { 200, 0 }, ref n, 0));
                IPointList points = ((ZedGraphControl)view.Controls[0]).GraphPane.CurveList[0].Points;
                // the trace passes the end point and the top of the half circle
                Assert.True(Pump(() => points.Count > 0 && points[points.Count - 1].X == x0 + 200 && points[points.Count - 1].Y == y0));
                double top = Enumerable.Range(0, points.Count).Max(i => Math.Abs(points[i].Y - y0));
                // A half circle of radius 100 peaks 100 units from y0; because the trace is
                // sampled, the highest recorded point may fall a little short, so anything from 90
                // to 100 is accepted.
                Assert.InRange(top, 90, 100);
            }
            finally
            {
                Close(form);
                group.Close();
                x.Close();
                y.Close();
                dev.Close();
            }
        }

        [Fact]
        public void GCodeGraphViewDrawsTheJobsPathThenTheToolPath()
        {
            string job = Path.Combine(Path.GetTempPath(), "ViewTests_job.nc");
            // G90 makes the coordinates absolute. The job is a rapid move to the origin, a line to
            // X100 and a counter-clockwise arc back to the origin.
            File.WriteAllText(job, "G90\nG00 X0 Y0\nG01 X100 Y0 F60000\nG03 X0 Y0 I50 J0\nM30\n");
            MotionDevice dev = ComponentTests.OpenCard();
            Axis[] axes = { ComponentTests.OpenAxis(dev, AxID.AXIS_0), ComponentTests.OpenAxis(dev, AxID.AXIS_1), ComponentTests.OpenAxis(dev, AxID.AXIS_2), ComponentTests.OpenAxis(dev, AxID.AXIS_3) };
            GMSystem gm = new GMSystem();
            GCodeGraphView view = new GCodeGraphView();
            gm.MotionDevice = dev;
            gm.GCodeGraphView = view;
            Form form = Host(view);
            try
            {
                // The system opens with all four axes of the card already open.
                Assert.Equal(0u, gm.Open());
                foreach (Axis ax in axes)
                {
                    // Zeroing both counters on every axis makes the tool trace start at the job's
                    // origin, so trace points can be compared with the job's absolute coordinates.
                    Assert.Equal(0u, ax.SetCmdPosition(0));
                    Assert.Equal(0u, ax.SetActualPosition(0));
                }
                // Loading the file draws the planned path before any motion happens.
                Assert.True(view.LoadPathFile(job));
                GraphPane pane = ((ZedGraphControl)view.Controls[0]).GraphPane;
                // the rapid move, the line and the arc
                Assert.Equal(3, pane.GraphObjList.Count);
                // Only the third object, the G03 arc, is drawn as an arc object; the rapid move
                // and the line come before it.
                Assert.IsType<ArcObj>(pane.GraphObjList[2]);
                uint errorRow = 0;
                // errorRow is passed by ref to receive the row of a failing line; the load must
                // succeed here.
                Assert.Equal(0u, gm.LoadJob(job, ref errorRow));
                Assert.Equal(0u, gm.Start());
                IPointList tool = pane.CurveList[0].Points;
                // Waits for the system to finish the job and for the last traced point to be back
                // at the origin, where the arc ends.
                Assert.True(Pump(() => gm.State == GALDALORState.MTS_Ready && tool.Count > 0 && tool[tool.Count - 1].X == 0 && tool[tool.Count - 1].Y == 0));
                // the tool went along the line and over the top of the arc
                Assert.Contains(Enumerable.Range(0, tool.Count), i => tool[i].X > 50 && tool[i].Y == 0);
                // The arc's highest traced Y must fall between 45 and 50, so the tool went over
                // the arc and not along the straight line back.
                Assert.InRange(Enumerable.Range(0, tool.Count).Max(i => tool[i].Y), 45, 50);
            }
            finally
            {
                Close(form);
                gm.Close();
                foreach (Axis ax in axes) ax.Close();
                dev.Close();
                File.Delete(job);
            }
        }

        [Fact]
        public void AxisPropertiesEditorPagesEditAPropertyAndSaveTheTree()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ViewTests_editor");
            Directory.CreateDirectory(dir);
            // The editor writes TreeView.ini in the current directory, so the test runs in a
            // temporary directory and puts the old one back afterwards.
            string cwd = Environment.CurrentDirectory;
            Container components = new Container();
            MotionDevice dev = new MotionDevice();
            dev.DeviceType = "PCI1245(M0)";
            Axis x = new Axis();
            // Adding the components to a container names them, which is how the editor's combo box
            // shows "motionDevice1".
            components.Add(dev, "motionDevice1");
            components.Add(x, "axisX");
            x.MotionDevice = dev;
            x.PhyID = AxID.AXIS_0;
            AxisPropertiesEditor editor = null;
            try
            {
                Environment.CurrentDirectory = dir;
                Assert.Equal(0u, dev.Open());
                Assert.Equal(0u, x.Open());
                editor = new AxisPropertiesEditor(x);
                editor.Show();
                Application.DoEvents();
                Assert.Equal("motionDevice1", Find<ComboBox>(editor, "cmbMotionDevice").Text);
                // The first Next leads to the page where categories move between the advanced and
                // basic lists.
                Find<Button>(editor, "btnNext").PerformClick();
                ListBox advance = Find<ListBox>(editor, "lstAdvance");
                advance.SelectedItem = "Speed Pattern";
                // Moving "Speed Pattern" to the basic list is what the saved file must record when
                // the editor closes.
                Find<Button>(editor, "btnRight").PerformClick();
                Assert.Contains("Speed Pattern", Find<ListBox>(editor, "lstBasic").Items.Cast<string>());
                Find<Button>(editor, "btnNext").PerformClick();
                Select(Find<TreeView>(editor, "treeView1"), "Speed Pattern");
                DataGridView grid = Find<DataGridView>(editor, "dataGridView1");
                int row = Row(grid, "Vel High");
                // Unlike ClickCell, this sets the current cell directly before editing its value;
                // the edit alone must reach the axis and leave the cell showing "2500".
                grid.CurrentCell = grid[1, row];
                grid.CurrentCell.Value = "2500";
                Assert.Equal(2500, x.VelHigh);
                Assert.Equal("2500", grid[1, row].Value);
                // Closing the editor writes TreeView.ini into the temporary directory, which the
                // next line reads.
                editor.Close();
                Assert.Contains("SpeedPattern=Basic", File.ReadAllText(Path.Combine(dir, "TreeView.ini")));
            }
            finally
            {
                // The directory is restored first, so later tests do not resolve relative paths
                // against the directory that is deleted below.
                Environment.CurrentDirectory = cwd;
                if (editor != null) Close(editor);
                x.Close();
                dev.Close();
                Directory.Delete(dir, true);
            }
        }
    }
}
