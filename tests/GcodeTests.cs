/*
 * Tests a G-code parser and path planner, and the window that edits, downloads, runs and polls
 * G-code programs on a motion device. The parser tests either parse one block with GmcBlock or run
 * a whole program through GmcSystem.GetPath via Plan, then check group slots, end positions and
 * path bounds. The window tests open the first listed device and all its axes, build FrmGMSystem
 * over them inside GcodeWindow, and reach its private handlers and fields by reflection. Tick and
 * Until stand in for the host's timer by calling TimerProcess. Modal dialogs are answered by
 * OnModal, which must be armed before the handler that opens the dialog is clicked.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Advantech.Motion;
using Advantech.MotionComponent;
using LorveNex;
using ScintillaNET;
using Xunit;
using GmcPathList = LorveNex.GmcPathList;

namespace Tests
{
    public class GcodeTests
    {
        // ---- parser: GmcBlock groups, GmcSystem.GetPath rules ----

        // Runs a program through the planner from (0, 0) on X/Y; returns the system and its path.
        static GmcSystem Plan(string program, out GmcPathList path, uint axes = 4)
        {
            var gmc = new GmcSystem(axes);
            path = new GmcPathList();
            // Removing carriage returns first lets a CRLF program split into the same lines as an
            // LF one, one block per array element.
            gmc.GetPath(program.Replace("\r", "").Split('\n'), path, 0, 1);
            return gmc;
        }

        [Theory]
        [InlineData("G01 G02 X1", -1)]   // two motion codes (group 1)
        [InlineData("M98 N1 M99", -1)]   // two flow codes (M group 1)
        [InlineData("G1.5 X1", -1)]      // unknown G code
        public void ParseRejectsTwoCodesOfOneGroup(string line, int expected)
        {
            var block = new GmcBlock(4);
            block.clear();
            // Spaces are stripped so parse sees packed words, as in the next test; parse returns 0
            // when it accepts a block and -1 for each of these rejections.
            Assert.Equal(expected, block.parse(line.Replace(" ", "")));
        }

        [Fact]
        public void ParseFilesCodesIntoTheirGroupSlots()
        {
            var block = new GmcBlock(4);
            block.clear();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Switching to a culture whose decimal separator is a comma checks that "1.5" is still
            // read as 1.5, so number parsing must not follow the thread culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");   // a machine with decimal commas
            int result = block.parse("G02G91G55X1.5Y-2I3R4L5");
            // The culture is restored before any assert runs, so a failing assert does not leave
            // the comma culture set for later tests.
            Thread.CurrentThread.CurrentCulture = culture;
            Assert.Equal(0, result);
            // Each group slot holds its code times ten: G02 gives 20, G91 gives 910 in slot 3, and
            // G55 gives 550 in slot 12.
            Assert.Equal(20, block.GCodeGroup[1]);
            Assert.Equal(910, block.GCodeGroup[3]);
            Assert.Equal(550, block.GCodeGroup[12]);
            Assert.Equal(new[] { 1.5, -2 }, new[] { block.AxisWord[0], block.AxisWord[1] });
            Assert.True(block.ArcAxisFlog[0] && block.RWordFlog && block.LWord == 5);
        }

        /// <summary>
        /// In G90 the last X wins (20); in G91 the moves add up (10 + 20 = 30); switching back to
        /// G90 makes X5 absolute again (5).
        /// </summary>
        [Theory]
        [InlineData("G90\nG1 X10\nG1 X20", 20)]
        [InlineData("G91\nG1 X10\nG1 X20", 30)]
        [InlineData("G91\nG1 X10\nG90\nG1 X5", 5)]
        public void AbsoluteAndIncrementalModes(string program, double endX)
        {
            GmcPathList path;
            Assert.Equal(endX, Plan(program, out path).CurrentLocation[0], 6);
        }

        [Fact]
        public void WorkOffsetsSetByG10AreSelectedByG55()
        {
            GmcPathList path;
            // G10 P550 stores the offset (100, 50) under the same number that G55 selects, so G1
            // X10 Y5 ends at (110, 55) in the path bounds.
            GmcSystem gmc = Plan("G10 P550 X100 Y50\nG55\nG1 X10 Y5", out path);
            Assert.Equal(110, path.XMax, 3);
            Assert.Equal(55, path.YMax, 3);
            Assert.Equal(10, gmc.CurrentLocation[0], 6);   // kept relative to the offset
        }

        [Fact]
        public void M98CallsTheLabelAndM99ReturnsAfterTheCall()
        {
            GmcPathList path;
            // The subroutine sits after M30, so it runs only through the call: M98 jumps to N100
            // (Y becomes 7), M99 returns to G1 X5, and M30 ends the program with both values kept.
            GmcSystem gmc = Plan("G90\nM98 N100\nG1 X5\nM30\nN100 G1 Y7\nM99", out path);
            Assert.Equal(5, gmc.CurrentLocation[0], 6);
            Assert.Equal(7, gmc.CurrentLocation[1], 6);
        }

        /// <summary>
        /// Each pass over N1 adds 1 in G91, so the first pass plus three M97 repeats ends at 4, and
        /// a single jump back ends at 2.
        /// </summary>
        [Theory]
        [InlineData("G91\nN1 G1 X1\nM97 N1 L3\nM30", 4)]   // M97 repeats L times
        [InlineData("G91\nN1 G1 X1\nM97 N1\nM30", 2)]      // no L: once
        [InlineData("G91\nN1 G1 X1\nM96 N1\nM30", 2)]      // M96 jumps back once
        [InlineData("G91\nN\nN1 G1 X1\nM97 N1\nM30", 2)]   // a bare N is no label
        public void LoopsAndJumps(string program, double endX)
        {
            GmcPathList path;
            Assert.Equal(endX, Plan(program, out path).CurrentLocation[0], 6);
        }

        /// <summary>
        /// For the chord from (0, 0) to (8, 0) with R5, the centre is 3 from the chord's middle:
        /// clockwise round (4, -3) tops out at -3 + 5 = 2, counter-clockwise round (4, 3) bottoms
        /// out at 3 - 5 = -2, and the larger arc round (4, 3) reaches 3 + 5 = 8 but never goes
        /// below the chord.
        /// </summary>
        [Theory]
        [InlineData("G2 X8 Y0 R5", 2, 0)]        // clockwise, centre (4, -3): bulges up
        [InlineData("G3 X8 Y0 R5", 0, -2)]       // counter-clockwise, centre (4, 3): bulges down
        [InlineData("G2 X8 Y0 R-5", 8, 0)]       // negative R: the larger arc round (4, 3)
        [InlineData("G2 X8 Y0 I4 J-3", 2, 0)]    // centre given by I/J (absolute in G90)
        public void ArcsBulgeToTheirSide(string line, double yMax, double yMin)
        {
            GmcPathList path;
            GmcSystem gmc = Plan("G90\n" + line, out path);
            Assert.Equal(yMax, path.YMax, 3);
            Assert.Equal(yMin, path.YMin, 3);
            // Every case ends at X8, whichever side the arc bulges to.
            Assert.Equal(8, gmc.CurrentLocation[0], 6);
        }

        [Fact]
        public void ArcOnTheOrdinateOnlyIsDrawnAlongItsYExtent()
        {
            // centre (0, 10) from (10, 0): the clockwise arc to (10, 20) reaches y = 10 + 14.14
            GmcPathList path;
            Plan("G1 X10\nG2 Y20 J10", out path);
            // YMax comes from the arc's highest point, 24.14, and not from its end point at Y20,
            // so the bounds must follow the curve itself.
            Assert.Equal(10 + Math.Sqrt(200), path.YMax, 3);
        }

        [Fact]
        public void LineOnTheOrdinateOnlyFitsTheView()
        {
            GmcPathList path;
            // Only Y moves, so the X extent is zero and the drawing scale has to come from the Y
            // extent alone.
            Plan("G1 Y100", out path);
            using (var bitmap = new Bitmap(200, 200))
            using (Graphics g = Graphics.FromImage(bitmap))
                path.Draw(g);
            // 100 units in the 180 pixels inside the 5% margins
            Assert.Equal(1.8f, (float)typeof(GmcPathList).GetField("auto_ratio", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(path), 3);
        }

        [Fact]
        public void PlansWithFewerThanFourAxes()
        {
            GmcPathList path;
            // A system built with three axes still plans X, Y and Z, and the later Z move leaves X
            // at 3.
            Assert.Equal(3, Plan("G0 X3 Y4\nG1 Z1", out path, 3).CurrentLocation[0], 6);
        }

        // ---- jobs: FrmGMSystem over the stand-in's first board, as the gcode start builds it ----

        sealed class GcodeWindow : IDisposable
        {
            /// <summary>
            /// The device opened from the first entry of the driver's device list; Dispose closes
            /// it last.
            /// </summary>
            public readonly MotionDevice Device;
            public readonly Axis[] Axes;
            /// <summary>
            /// The window under test; it is shown in the constructor and closed in Dispose.
            /// </summary>
            public readonly FrmGMSystem Form;

            /// <summary>
            /// A deviceNumber of 0 means the device's own number; any other value is given to the
            /// form and used in the ini file name in its place.
            /// </summary>
            public GcodeWindow(uint deviceNumber = 0)
            {
                var list = new DEV_LIST[10];
                uint count = 0;
                Motion.mAcm_GetAvailableDevs(list, 10, ref count);
                // MotionDevice is built from the top eight bits of the first listed DeviceNum,
                // whatever the count returned.
                Device = new MotionDevice((ushort)(list[0].DeviceNum >> 24));
                // Opened with no synchronization context, as in the host before its first window:
                // the device's event worker then reports on the thread pool rather than through
                // the test's context, which would wait for it after the test.
                SynchronizationContext context = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(null);
                Assert.Equal(0u, Device.Open());
                SynchronizationContext.SetSynchronizationContext(context);
                // One Axis is opened per axis the device reports, with its physical id equal to
                // its index.
                Axes = new Axis[Device.AxesCount];
                for (int i = 0; i < Axes.Length; i++)
                {
                    Axes[i] = new Axis { MotionDevice = Device, PhyID = (AxID)i };
                    Axes[i].Open();
                }
                // the display options the last window saved would change the axes shown
                File.Delete(Path.Combine(Application.StartupPath, "GCode" + string.Format("{0:X}", deviceNumber == 0 ? Device.DeviceNumber : deviceNumber) + ".ini"));
                Form = new FrmGMSystem(deviceNumber == 0 ? Device.DeviceNumber : deviceNumber, Device, (uint)Axes.Length, Axes, "en-GB");
                Form.Show();
                // One poll before returning means the form's first TimerProcess has already run
                // when a test starts acting.
                Tick();
            }

            public T Get<T>(string field)
            {
                // Reads a private instance field; a wrong name fails with a null reference and a
                // wrong type fails the cast.
                return (T)typeof(FrmGMSystem).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
            }

            public void Set(string field, object value)
            {
                typeof(FrmGMSystem).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
            }

            public void Click(string handler, EventArgs e = null)
            {
                // Calls a handler as WinForms would, with the form as sender and EventArgs.Empty
                // when no arguments are given.
                typeof(FrmGMSystem).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { Form, e ?? EventArgs.Empty });
            }

            /// <summary>
            /// These properties read the form's controls afresh on every call, so Until conditions
            /// see the latest poll.
            /// </summary>
            public Scintilla Editor { get { return Get<Scintilla>("GcodeEditorScintilla"); } }
            public string Terminal { get { return Get<RichTextBox>("TerminalTextBox").Text; } }
            public string State { get { return Get<TextBox>("tbGALDALORState").Text; } }
            public string Row { get { return Get<TextBox>("tbCurrentRow").Text; } }

            public void Tick()
            {
                // Pending messages are pumped first, so timers such as OnModal's and any queued
                // control updates run before the poll.
                Application.DoEvents();
                Form.TimerProcess(null);
            }

            // Polls the form (as the host's timer does) until cond holds, for at most ms.
            public bool Until(Func<bool> cond, int ms = 5000)
            {
                var watch = Stopwatch.StartNew();
                while (watch.ElapsedMilliseconds < ms)
                {
                    Tick();
                    // The condition is checked just after a poll, and the wait ends false once ms
                    // has passed; callers assert on the result.
                    if (cond())
                        return true;
                    Thread.Sleep(20);
                }
                return false;
            }

            // Writes a program to a file, names it as the form's file and downloads it.
            public string Download(string program)
            {
                // Every call uses the same temporary path; only the editor text changes between
                // downloads.
                string file = Path.Combine(Path.GetTempPath(), "gcode_test.nc");
                Editor.Text = program;
                Set("GcodeFileName", file);
                Click("btnDownload_Click");
                return file;
            }

            public void Dispose()
            {
                // The form is closed before the axes and the device, so its own use of them has
                // ended when they close.
                Form.Close();
                foreach (Axis axis in Axes)
                    axis.Close();
                Device.Close();
            }
        }

        // Runs act on the next modal window once the caller's handler has opened it.
        static void OnModal(Action<Form> act)
        {
            // A WinForms timer ticks on the UI thread, including inside a modal dialog's own
            // message loop, so act can run while the clicked handler is still waiting on the
            // dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Ticks that come before any dialog is open return early and try again 50 ms
                // later.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                // Stopping first means the dialog is handled once, even if act leaves it open.
                timer.Stop();
                act(dialog);
            };
            timer.Start();
        }

        static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            // Searches the control tree depth first and returns the first control of type T that
            // matches, or null when none does.
            foreach (Control c in parent.Controls)
            {
                // A control of type T that fails the match is still searched for matching
                // children.
                T hit = (c as T) != null && match((T)c) ? (T)c : Find(c, match);
                if (hit != null)
                    return hit;
            }
            return null;
        }

        // Answers a file dialog with a file name.
        static void ChooseFile(string file)
        {
            OnModal(dialog =>
            {
                Label label = Find<Label>(dialog, l => l.Text == "File name:");
                // The name box has no text of its own to match, so it is found as the combo box
                // within 10 pixels of the "File name:" label's height; these English captions must
                // match the dialog shown.
                Find<ComboBox>(dialog, c => Math.Abs(c.Top - label.Top) < 10).Text = file;
                Find<Button>(dialog, b => b.Text == "Open").PerformClick();
            });
        }

        [Fact]
        public void NewStartsANumberedProgramAndClearEmptiesIt()
        {
            using (var w = new GcodeWindow())
            {
                // New starts the editor with a first numbered line and enables it; Clear then
                // empties it and drops the file name, so the next save needs a new name.
                w.Click("btnNew_Click");
                Assert.Equal("N1 ", w.Editor.Text);
                Assert.True(w.Editor.Enabled);
                w.Click("btnClear_Click");
                Assert.Equal("", w.Editor.Text);
                Assert.Null(w.Get<string>("GcodeFileName"));
            }
        }

        [Fact]
        public void EditorColoursCodesAndComments()
        {
            using (var w = new GcodeWindow())
            {
                w.Editor.Text = "G[01] X1 ;feed\n; note\n";
                // In "G[01] X1 ;feed" offsets 1 and 2 are "[0", offsets 10 to 12 are "fee" inside
                // the trailing comment, and offsets 16 to 19 are " not" on the comment-only line.
                w.Editor.Select(1, 2);
                Assert.Equal(Color.Orange.ToArgb(), w.Editor.SelectionColor.ToArgb());
                w.Editor.Select(10, 3);
                Assert.Equal(Color.Green.ToArgb(), w.Editor.SelectionColor.ToArgb());
                w.Editor.Select(16, 4);
                Assert.Equal(Color.Green.ToArgb(), w.Editor.SelectionColor.ToArgb());
            }
        }

        [Fact]
        public void OpenLoadsANcFileAndPlansItsPath()
        {
            string file = Path.Combine(Path.GetTempPath(), "gcode_open.nc");
            File.WriteAllText(file, "G90\n\nG01 X30 Y20\nM30\n");
            using (var w = new GcodeWindow())
            {
                // The dialog answer is armed before the click, since the open handler waits in the
                // file dialog until it is answered.
                ChooseFile(file);
                w.Click("btnOpen_Click");
                // The blank line and the final newline are kept exactly as in the file.
                Assert.Equal("G90\n\nG01 X30 Y20\nM30\n", w.Editor.Text);
                Assert.Equal(file, w.Get<string>("GcodeFileName"));
                GmcPathList path = w.Get<GmcPathList>("GMPath");
                // The path is planned as soon as the file loads, with no download needed.
                Assert.True(path.XMax >= 30 && path.YMax >= 20);
            }
        }

        [Fact]
        public void OpenDxfConvertsItsLinesAndArcsThroughTheDriver()
        {
            string file = Path.Combine(Path.GetTempPath(), "gcode_open.dxf");
            // The entities use DXF group codes: a LINE from (0, 0) to (40, 0), and an ARC centred
            // at (40, 10) with radius 10 from 270 to 90 degrees.
            File.WriteAllText(file, string.Join("\n", "0", "SECTION", "2", "ENTITIES",
                "0", "LINE", "8", "0", "10", "0", "20", "0", "11", "40", "21", "0",
                "0", "ARC", "8", "0", "10", "40", "20", "10", "40", "10", "50", "270", "51", "90",
                "0", "ENDSEC", "0", "EOF") + "\n");
            using (var w = new GcodeWindow())
            {
                ChooseFile(file);
                w.Click("btnOpen_Click");
                string text = w.Editor.Text;
                Assert.StartsWith("HF 1200\n", text);
                Assert.Contains("G01 X40.0000 Y0.0000\n", text);
                Assert.Contains("G03 X40.0000 Y20.0000 I40.0000 J10.0000\n", text);
                Assert.EndsWith("M30", text);
                Assert.Null(w.Get<string>("GcodeFileName"));   // the next save asks for a name
            }
        }

        [Fact]
        public void SaveWritesTheEditorTextWithoutTheClosingNul()
        {
            string file = Path.Combine(Path.GetTempPath(), "gcode_save.nc");
            using (var w = new GcodeWindow())
            {
                w.Editor.Text = "G01 X1\nM30";
                w.Set("GcodeFileName", file);
                w.Click("btnSave_Click");
                // The file must equal the editor text exactly, with no extra trailing character.
                Assert.Equal("G01 X1\nM30", File.ReadAllText(file));
                // Saving clears the editor's modified flag.
                Assert.False(w.Editor.Modified);
            }
        }

        [Fact]
        public void DownloadReportsTheLineOfABadProgram()
        {
            using (var w = new GcodeWindow())
            {
                w.Download("G90\nG01 X5 $\nM30");
                Assert.Contains("Line 1: Error Code[0x81000205]:GmSyntaxError.", w.Terminal);
                Assert.EndsWith("Download failed.\n", w.Terminal);
                // A good download right after a failed one succeeds, so a failure does not stick.
                w.Download("G90\nG01 X5\nM30");
                Assert.EndsWith("Download succeeded.\n", w.Terminal);
            }
        }

        [Fact]
        public void UploadBringsTheDownloadedProgramBack()
        {
            using (var w = new GcodeWindow())
            {
                w.Download("G91\nG01 X1 Y2\nM30\n");
                w.Editor.Text = "";
                w.Click("btnUpload_Click");
                // The upload restores the text exactly, trailing newline included.
                Assert.Equal("G91\nG01 X1 Y2\nM30\n", w.Editor.Text);
                Assert.EndsWith("Upload succeeded.\n", w.Terminal);
            }
        }

        [Fact]
        public void ExecutePauseResumeAndStopDriveTheProgram()
        {
            using (var w = new GcodeWindow())
            {
                // At F60 the 20-unit move runs long enough that pause, resume and stop are all
                // seen while it is still moving.
                w.Download("G91\nG01 X20 F60\nM30");
                w.Click("btnExecute_Click");
                Assert.True(w.Until(() => w.State == "Executing..."));
                w.Click("btnPause_Click");
                Assert.True(w.Until(() => w.State == "Pause"));
                // While paused, the pause button reads Resume; it reads Pause again once execution
                // resumes.
                Assert.Equal("Resume", w.Get<Button>("btnPause").Text);
                w.Click("btnPause_Click");
                Assert.True(w.Until(() => w.State == "Executing..."));
                Assert.Equal("Pause", w.Get<Button>("btnPause").Text);
                w.Click("btnStop_Click");
                Assert.True(w.Until(() => w.State == "Ready"));
            }
        }

        [Fact]
        public void SingleLineRunsOneRowAndHolds()
        {
            using (var w = new GcodeWindow())
            {
                double start = 0, end = 0;
                // The start position is read before the run, since the expected end is measured
                // from it.
                w.Axes[0].GetCmdPosition(ref start);
                w.Download("G91 G01 X1 F6000\nG01 X1 F6000\nM30");
                w.Click("btnSingleLine_Click");
                Assert.True(w.Until(() => w.Form.uGmSystemState == 4));   // single-line pause
                w.Axes[0].GetCmdPosition(ref end);
                // Only the first row's G91 X1 has run, so axis 0 has moved exactly 1 and the
                // second row is held.
                Assert.Equal(start + 1, end, 6);
                w.Click("btnStop_Click");
            }
        }

        [Fact]
        public void TerminalHelpClearAndCommandsToTheDriver()
        {
            using (var w = new GcodeWindow())
            {
                ComboBox box = w.Get<ComboBox>("comboBoxCommand");
                Action<string> enter = text =>
                {
                    box.Text = text;
                    // Enter is simulated through the PreviewKeyDown handler, which takes the combo
                    // box's current text as the command.
                    w.Click("comboBoxCommand_PreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Enter));
                };
                enter("help");
                Assert.Contains("XQ     execute the downloaded program", w.Terminal);
                enter("clr");
                // clr empties the terminal, so the help text is gone.
                Assert.DoesNotContain("XQ", w.Terminal);
                double start = 0, end = 0;
                w.Axes[0].GetCmdPosition(ref start);
                enter("g91 g01 x2 f6000");      // sent upper-cased, run at once by the driver
                // The relative X2 ends at start + 2 and the state must be back to Ready before the
                // wait ends.
                Assert.True(w.Until(() => { w.Axes[0].GetCmdPosition(ref end); return end == start + 2 && w.State == "Ready"; }));
                enter("x1 $");
                Assert.Contains("Error Code[0x81000205]", w.Terminal);
            }
        }

        [Fact]
        public void PollingFillsTheWatchGridAndTheCurrentRow()
        {
            using (var w = new GcodeWindow())
            {
                double start = 0;
                w.Axes[0].GetCmdPosition(ref start);
                w.Download("G91\nG01 X1 F6000\nG01 X50 F600\nM30");
                w.Click("btnExecute_Click");
                // Row "3" is the third program line, the slow G01 X50, so the run is still in
                // progress when the grid is read.
                Assert.True(w.Until(() => w.Row == "3"));
                w.Tick();   // positions are read before the row, so poll once more
                Assert.Equal("Executing...", w.State);
                CustomDataGridView grid = w.Get<CustomDataGridView>("WatchGridView");
                double shown = (double)grid.Rows[0].Cells[1].Value;
                // By then axis 0 is past the first 1-unit move and short of the full 51.
                Assert.InRange(shown, start + 1, start + 51);
                Assert.Equal("Synchronous Driving", grid.Rows[2].Cells[1].Value);
                w.Click("btnStop_Click");
                // Stopping returns the state to Ready and resets the shown row to 0.
                Assert.True(w.Until(() => w.State == "Ready" && w.Row == "0"));
            }
        }

        [Fact]
        public void PathViewShowsThePlannedPath()
        {
            using (var w = new GcodeWindow())
            {
                // After G01 X10 Y-20 the R5 arc spans a chord of 10, a half circle ending at X+20
                // with Y unchanged, which gives the expected bounds.
                w.Download("G91\nG01 X10 Y-20\nG02 X10 Y0 R5\nM30");
                w.Click("btnPathCurve_Click");
                PathGraph view = w.Get<PathGraph>("m_PathGraphFrm");
                Assert.True(view.Visible);
                GmcPathList path = w.Get<GmcPathList>("GMPath");
                double x = 0, y = 0;
                w.Axes[0].GetCmdPosition(ref x);
                w.Axes[1].GetCmdPosition(ref y);
                // The command positions are read after the download and taken as the path's
                // starting point.
                Assert.Equal(Math.Max(0, x + 20), path.XMax, 3);   // the bounds always hold 0
                Assert.Equal(Math.Min(0, y - 20), path.YMin, 3);
                // The same button hides the view again.
                w.Click("btnPathCurve_Click");
                Assert.False(view.Visible);
            }
        }

        [Fact]
        public void OptionsChangeTheDisplayedAxesAndAreSaved()
        {
            using (var w = new GcodeWindow())
            {
                w.Download("G91\nG01 X10 Y30\nM30");
                Assert.Equal(2u, w.Form.uGmSystemState);   // options open only when ready
                OnModal(dialog =>
                {
                    // Index 1 puts axis 1 (Y) across and index 0 puts axis 0 up.
                    Find<ComboBox>(dialog, c => c.Name == "cbAbscissa").SelectedIndex = 1;
                    Find<ComboBox>(dialog, c => c.Name == "cbOrdinate").SelectedIndex = 0;
                    Find<Button>(dialog, b => b.Name == "btnOK").PerformClick();
                });
                // The answer is armed before the click, since the handler waits on the options
                // dialog.
                w.Click("btnOption_Click");
                Assert.Equal(1, w.Get<int>("AbscissaAxis"));
                Assert.Equal(0, w.Get<int>("OrdinateAxis"));
                double y = 0;
                w.Axes[1].GetCmdPosition(ref y);
                // With Y across, XMax now holds Y's travel: y + 30, or 0 if that is smaller.
                Assert.Equal(Math.Max(0, y + 30), w.Get<GmcPathList>("GMPath").XMax, 3);   // Y now across
                // The chosen horizontal axis is also kept in GCodeGlobalVar.
                Assert.Equal(1, GCodeGlobalVar.GCodeInFo.Form_Option_Param.OperateAxisID_X);
            }
        }

        [Fact]
        public void RenumberingUsesTheDialogsStartAndIncrement()
        {
            using (var w = new GcodeWindow())
            {
                w.Editor.Text = "G90\nN7 G01 X1\nM30";
                OnModal(dialog =>
                {
                    Find<NumericUpDown>(dialog, c => c.Name == "nudStart").Value = 10;
                    Find<NumericUpDown>(dialog, c => c.Name == "nudIncrement").Value = 5;
                    Find<Button>(dialog, b => b.Name == "btnOK").PerformClick();
                });
                w.Click("EditMenu_LineNumbering_Click");
                // Every line is renumbered from 10 in steps of 5, and the old N7 is replaced
                // rather than kept.
                Assert.Equal("N10 G90\nN15 G01 X1\nN20 M30", w.Editor.Text);
                // Enter on a new line numbers it with the same increment
                w.Editor.AppendText("\n");
                w.Editor.Select(w.Editor.TextLength, 0);
                // The caret sits at the end of the new empty line when the key-up handler runs, so
                // the number goes there: 20 + 5 = 25.
                w.Click("GcodeEditorScintilla_KeyUp", new KeyEventArgs(Keys.Return));
                Assert.EndsWith("N20 M30\nN25 ", w.Editor.Text);
            }
        }

        [Fact]
        public void EditMenuFindsUndoesRedoesCutsAndPastes()
        {
            using (var w = new GcodeWindow())
            {
                Scintilla editor = w.Editor;
                Assert.Same(w.Get<ContextMenuStrip>("EditMenuStrip"), editor.ContextMenuStrip);
                editor.Text = "G01 X1\nG01 Y2\n";
                // Emptying the undo buffer keeps the later undos from going back past this text.
                editor.UndoRedo.EmptyUndoBuffer();
                w.Click("EditMenu_FindTool_Click");
                Form find = Application.OpenForms.Cast<Form>().Last(f => f.Text == "Find");
                Find<TextBox>(find, t => true).Text = "y2";
                Find<Button>(find, b => b.Text == "Find Next").PerformClick();
                // The search ignores case: "y2" finds "Y2" and selects it.
                Assert.Equal("Y2", editor.SelectedText);
                find.Close();
                w.Click("cutToolStripMenuItem_Click");
                Assert.Equal("G01 X1\nG01 \n", editor.Text);
                editor.Select(0, 0);
                w.Click("pasteToolStripMenuItem_Click");
                Assert.Equal("Y2G01 X1\nG01 \n", editor.Text);
                w.Click("undoToolStripMenuItem_Click");
                Assert.Equal("G01 X1\nG01 \n", editor.Text);
                w.Click("undoToolStripMenuItem_Click");
                // The first undo removes the paste and the second restores the cut text; redo then
                // repeats the cut.
                Assert.Equal("G01 X1\nG01 Y2\n", editor.Text);
                w.Click("redoToolStripMenuItem_Click");
                Assert.Equal("G01 X1\nG01 \n", editor.Text);
                // a copied line is pasted as it was
                editor.Text = "G01 X1\nG01 Y2";
                // Offsets 7 to 12 are the whole second line "G01 Y2", with no newline.
                editor.Select(7, 6);
                w.Click("copyToolStripMenuItem_Click");
                editor.Select(editor.TextLength, 0);
                w.Click("pasteToolStripMenuItem_Click");
                // The copied text is pasted with no newline added.
                Assert.Equal("G01 X1\nG01 Y2G01 Y2", editor.Text);
            }
        }

        [Fact]
        public void HelpButtonsOpenTheirPanels()
        {
            using (var w = new GcodeWindow())
            {
                w.Click("btnEditHelp_Click");
                Form edit = w.Get<Form>("panelGCodeEditHint");
                Assert.True(edit.Visible);
                Assert.Contains("G02 / G03", Find<TextBox>(edit, t => true).Text);
                w.Click("btnTerminalHelp_Click");
                Form terminal = w.Get<Form>("panelGMSystemCmdHelp");
                Assert.True(terminal.Visible);
                Assert.Contains("SL     run a single line", Find<TextBox>(terminal, t => true).Text);
                // The help panels are separate forms, so they are closed here; Dispose closes only
                // the main window.
                edit.Close();
                terminal.Close();
            }
        }

        [Fact]
        public void PPointIsOfferedOnPci1245SAndStoresPoints()
        {
            using (var w = new GcodeWindow())
                Assert.False(w.Get<Button>("btn_Ppoint").Enabled);
            using (var w = new GcodeWindow(0x2E000000))
            {
                Assert.True(w.Get<Button>("btn_Ppoint").Enabled);
                w.Click("btn_Ppoint_Click");
                Form points = Application.OpenForms.Cast<Form>().Last(f => f is FormPpoint);
                DataGridView grid = Find<DataGridView>(points, g => true);
                Find<NumericUpDown>(points, c => c.Name == "nudPoint").Value = 3;
                grid.Rows[0].Cells[1].Value = 12.5;
                // 12.5 is written to point 3 and the cell is cleared, so a read that shows 12.5
                // again comes from the stored point.
                Find<Button>(points, b => b.Name == "btnWrite").PerformClick();
                grid.Rows[0].Cells[1].Value = 0.0;
                Find<Button>(points, b => b.Name == "btnRead").PerformClick();
                Assert.Equal(12.5, grid.Rows[0].Cells[1].Value);
                points.Close();
            }
        }
    }
}
