/*
 * Each test drives the motion components the way a host program would: it opens a "PCI1245(M0)"
 * MotionDevice (or a DAQDevice), then the Axis, Group, SCARA, GMSystem or Counter that sit on it.
 * It starts motion, polls state with WaitFor, and checks positions, I/O and the events raised from
 * the device's event loop. Each test opens its own card and closes the components before the
 * device in a finally block. Tests that write ini, G-code or DXF files put them in the temp folder
 * and delete them afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Advantech.Motion;
using Advantech.MotionComponent;
using Xunit;

namespace Tests
{
    // 001's components as a host uses them, on the motion driver stand-in (stubs/motion):
    // "PCI-1245(M0)" is the 4-axis card, "PCI-1203(M1)" the I/O card.
    public class ComponentTests
    {
        /// <summary>
        /// Polls up to 500 times with a 10 ms sleep, so it waits about five seconds at the least.
        /// It checks once more after the loop, so a condition that turns true during the last sleep
        /// still counts.
        /// </summary>
        static bool WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++) Thread.Sleep(10);
            return done();
        }

        /// <summary>
        /// Open returns 0 on success; the device must be open before any axis, group, robot or
        /// counter on it is opened.
        /// </summary>
        internal static MotionDevice OpenCard()
        {
            MotionDevice dev = new MotionDevice();
            dev.DeviceType = "PCI1245(M0)";
            Assert.Equal(0u, dev.Open());
            return dev;
        }

        /// <summary>
        /// MotionDevice and PhyID have to be set before Open. Servo is switched on so that the move
        /// calls in the tests are accepted.
        /// </summary>
        internal static Axis OpenAxis(MotionDevice dev, AxID id)
        {
            Axis ax = new Axis();
            ax.MotionDevice = dev;
            ax.PhyID = id;
            Assert.Equal(0u, ax.Open());
            Assert.Equal(0u, ax.SetSvOn(1));
            return ax;
        }

        /// <summary>
        /// Asserts that the read succeeded, so a failing call stops the test instead of returning
        /// 0.
        /// </summary>
        internal static double CmdPos(Axis ax)
        {
            double p = 0;
            Assert.Equal(0u, ax.GetCmdPosition(ref p));
            return p;
        }

        [Fact]
        public void MotionDeviceListsOpensByTypeOrNumberAndCloses()
        {
            // The TypeConverter is asked for its list with a null context; the card's type name
            // must appear among the standard values.
            string[] names = new MotionDevice.DeviceTypes().GetStandardValues(null).Cast<string>().ToArray();
            Assert.Contains("PCI1245(M0)", names);

            MotionDevice dev = OpenCard();
            // Opening by type fills in the number, the bare type name without its "(M0)" suffix,
            // the axis count and the driver version.
            Assert.Equal(0x27000000u, dev.DeviceNumber);
            Assert.Equal("PCI1245", dev.DeviceType);
            Assert.Equal(4u, dev.AxesCount);
            Assert.False(string.IsNullOrEmpty(dev.DriverVersion) || dev.DriverVersion == "Error");
            Assert.NotEqual(0u, dev.FunctionMap);
            Assert.Equal(0u, dev.Close());
            // A closed device gives its handle back as zero.
            Assert.Equal(IntPtr.Zero, dev.Handle);

            // a name the type list does not know leaves DeviceNumber as the host set it
            MotionDevice byNumber = new MotionDevice();
            byNumber.DeviceType = "Card";
            byNumber.DeviceNumber = 0x27000000;
            Assert.Equal(0u, byNumber.Open());
            Assert.Equal(4u, byNumber.AxesCount);
            Assert.Equal(0u, byNumber.Close());
        }

        [Fact]
        public void FunctionMapOfAClosedDeviceFollowsItsOwnType()
        {
            MotionDevice card = new MotionDevice();
            card.DeviceType = "PCI1245(M0)";
            DAQDevice io = new DAQDevice();
            // The test expects each component, still closed, to report the function map of its own
            // type: the card the one set by DeviceType, the DAQDevice that of its default type.
            Assert.Equal(0x1807u, card.FunctionMap);
            Assert.Equal(0x1B87u, io.FunctionMap);
        }

        [Fact]
        public void AxisMovesAndReportsPositionStateAndIO()
        {
            MotionDevice dev = OpenCard();
            Axis ax = OpenAxis(dev, AxID.AXIS_0);
            try
            {
                int done = 0;
                // MotionDone is counted with Interlocked because the event comes from the device's
                // event loop rather than from the test thread.
                ax.MotionDone += (s, e) => Interlocked.Increment(ref done);
                double start = CmdPos(ax);
                Assert.Equal(0u, ax.MoveRel(250));
                // Read right after the call, before any wait: the move must already show as
                // point-to-point motion.
                Assert.Equal(AxisState.STA_AX_PTP_MOT, ax.State);
                Assert.True(WaitFor(() => ax.State == AxisState.STA_AX_READY));
                // The 6 is a precision in decimal places: the position must be start + 250 to
                // within half a millionth.
                Assert.Equal(start + 250, CmdPos(ax), 6);
                double act = 0;
                ax.GetActualPosition(ref act);
                Assert.Equal(start + 250, act, 6);
                Assert.True(WaitFor(() => done == 1), "MotionDone raised by the device's event loop");

                // The axis is expected to stay in continuous motion until StopDec brings it back
                // to ready.
                Assert.Equal(0u, ax.MoveVel(0));
                Assert.True(WaitFor(() => ax.State == AxisState.STA_AX_CONTI_MOT));
                Assert.Equal(0u, ax.StopDec());
                Assert.True(WaitFor(() => ax.State == AxisState.STA_AX_READY));

                ax.JogVelHigh = 1500;
                Assert.Equal(0u, ax.Jog(1));
                Assert.True(WaitFor(() => ax.State == AxisState.STA_AX_EXT_JOG));
                double vel = 0;
                ax.GetCmdVelocity(ref vel);
                // Jog(1) is expected to run at JogVelHigh with a negative sign: 1500 set, -1500
                // read back.
                Assert.Equal(-1500, vel, 6);                          // the axis's own jog speed
                Assert.Equal(0u, ax.StopDec());
                Assert.True(WaitFor(() => ax.State == AxisState.STA_AX_READY));

                // After homing, the command position is expected to be 0 whatever the earlier
                // moves left.
                Assert.Equal(0u, ax.Home(0, 0));
                Assert.True(WaitFor(() => ax.State == AxisState.STA_AX_READY));
                Assert.Equal(0, CmdPos(ax), 6);

                byte bit = 0;
                // The bit written to output 4 is expected to read back as 1 on input 4.
                Assert.Equal(0u, ax.DoSetBit(4, 1));
                ax.DiGetBit(4, ref bit);
                Assert.Equal(1, bit);
                uint io = 0;
                // Only the success of the call is checked, not the bits returned.
                Assert.Equal(0u, ax.GetMotionIO(ref io));
            }
            finally
            {
                // Closed in reverse order of opening: the axis first, then the device it runs on.
                ax.Close();
                dev.Close();
            }
        }

        [Fact]
        public void AxisComparesAndLatches()
        {
            MotionDevice dev = OpenCard();
            Axis ax = OpenAxis(dev, AxID.AXIS_1);
            try
            {
                int compared = 0;
                ax.PositionCompare += (s, e) => Interlocked.Increment(ref compared);
                double start = CmdPos(ax);
                // The compare point start + 50 lies inside the 100-unit move below, so the move
                // passes it exactly once and one PositionCompare event is expected.
                Assert.Equal(0u, ax.SetCmpData(start + 50));
                double cmp = 0;
                ax.GetCmpData(ref cmp);
                Assert.Equal(start + 50, cmp, 6);
                Assert.Equal(0u, ax.MoveRel(100));
                Assert.True(WaitFor(() => ax.State == AxisState.STA_AX_READY));
                Assert.True(WaitFor(() => compared == 1), "PositionCompare raised by the device's event loop");

                // The latch is taken after the axis has stopped, so it captures the final position
                // start + 100 and sets the latch flag to 1.
                Assert.Equal(0u, ax.TriggerLatch());
                byte flag = 0;
                double latched = 0;
                ax.GetLatchFlag(ref flag);
                ax.GetLatchData(0, ref latched);
                Assert.Equal(1, flag);
                Assert.Equal(start + 100, latched, 6);
            }
            finally
            {
                ax.Close();
                dev.Close();
            }
        }

        [Fact]
        public void AxisRunsPTAndPVTTables()
        {
            MotionDevice dev = OpenCard();
            Axis ax = OpenAxis(dev, AxID.AXIS_2);
            try
            {
                // The position is zeroed first, so the result can only be 150 if the table
                // positions are absolute; 200 + 150 would give 350 if they were relative.
                Assert.Equal(0u, ax.SetCmdPosition(0));
                Assert.Equal(0u, ax.ResetPTData());
                Assert.Equal(0u, ax.AddPTData(200, 0.05));
                Assert.Equal(0u, ax.AddPTData(150, 0.05));
                Assert.Equal(0u, ax.StartPT(0));
                Assert.True(WaitFor(() => ax.State == AxisState.STA_AX_READY));
                Assert.Equal(150, CmdPos(ax), 6);

                Assert.Equal(0u, ax.ResetPVTTable());
                // Three PVT points, as positions 0, 10, 30, velocities 0, 100, 0 and times 0,
                // 0.05, 0.1 s: the axis must come to rest at the last position, 30.
                Assert.Equal(0u, ax.LoadPVTTable(new double[] { 0, 10, 30 }, new double[] { 0, 100, 0 }, new double[] { 0, 0.05, 0.1 }, 3));
                Assert.Equal(0u, ax.StartPVT(0));
                Assert.True(WaitFor(() => ax.State == AxisState.STA_AX_READY));
                Assert.Equal(30, CmdPos(ax), 6);
            }
            finally
            {
                ax.Close();
                dev.Close();
            }
        }

        [Fact]
        public void AxisPushesDesignValuesOnOpen()
        {
            MotionDevice dev = OpenCard();
            Axis ax = new Axis();
            ax.MotionDevice = dev;
            ax.PhyID = AxID.AXIS_3;
            // With design values on, the settings made below while the axis is closed are written
            // to the card when Open runs.
            ax.UseDesignValue = true;
            // set while closed: only the design values hold them
            ax.PPU = 7;
            ax.VelHigh = 3456;
            ax.AlarmLogic = AlarmLogic.ALM_ACT_HIGH;
            ax.JogJerk = 1;
            try
            {
                Assert.Equal(0u, ax.Open());
                // JogJerk read after Open must still be the value set while closed.
                Assert.Equal(1, ax.JogJerk);
                ax.SwPelEnable = SwLmtEnable.SOFT_LIMIT_ENABLE;
                ax.SwPelEnable = SwLmtEnable.SOFT_LIMIT_DISABLE;   // written while open
                // Of two writes made while the axis is open, the last one is the one read back.
                Assert.Equal(SwLmtEnable.SOFT_LIMIT_DISABLE, ax.SwPelEnable);
                // read back from the card
                Assert.Equal(7u, ax.PPU);
                Assert.Equal(3456, ax.VelHigh);
                Assert.Equal(AlarmLogic.ALM_ACT_HIGH, ax.AlarmLogic);
            }
            finally
            {
                ax.Close();
                dev.Close();
            }
        }

        [Fact]
        public void AxisConfigRoundTripsThroughAnIniFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "ComponentTests_axis.ini");
            // Removes a file left by an earlier run so the save starts fresh.
            File.Delete(file);
            MotionDevice dev = OpenCard();
            Axis ax = OpenAxis(dev, AxID.AXIS_3);
            try
            {
                ax.PPU = 20;
                ax.VelHigh = 2500;
                ax.AlarmLogic = AlarmLogic.ALM_ACT_HIGH;
                Assert.Equal(0u, ax.SaveConfig(file, "Axis3"));
                ax.PPU = 3;
                ax.VelHigh = 100;
                ax.AlarmLogic = AlarmLogic.ALM_ACT_LOW;
                // The three values changed after the save must all be brought back by the load.
                Assert.Equal(0u, ax.LoadConfig(file, "Axis3"));
                Assert.Equal(20u, ax.PPU);
                Assert.Equal(2500, ax.VelHigh);
                Assert.Equal(AlarmLogic.ALM_ACT_HIGH, ax.AlarmLogic);
                // Loading from a file that does not exist fails with this code.
                Assert.Equal(0x80000042u, ax.LoadConfig(file + ".missing", "Axis3"));
                ax.VelHigh = 2500.00001;   // its fraction prints with an exponent
                Assert.Equal(0u, ax.SaveConfig(file, "Axis3"));
                Assert.Equal(0u, ax.LoadConfig(file, "Axis3"));
                // The value with the exponent must survive the write and read to within 6 decimal
                // places.
                Assert.Equal(2500.00001, ax.VelHigh, 6);
                // The target lies under a path that is a file, so its folder cannot exist and the
                // save fails with the same code as the missing-file load.
                Assert.Equal(0x80000042u, ax.SaveConfig(Path.Combine(file, "a.ini"), "Axis3"));   // not written
            }
            finally
            {
                ax.Close();
                dev.Close();
                File.Delete(file);
            }
        }

        [Fact]
        public void GroupMovesItsAxesTogether()
        {
            MotionDevice dev = OpenCard();
            Axis x = OpenAxis(dev, AxID.AXIS_0), y = OpenAxis(dev, AxID.AXIS_1);
            Group gp = new Group();
            // Axes go into AxisList before Open, and AxesCount is expected to equal the number
            // added.
            gp.AxisList.Add(x);
            gp.AxisList.Add(y);
            try
            {
                int done = 0;
                gp.MotionDone += (s, e) => Interlocked.Increment(ref done);
                Assert.Equal(0u, gp.Open());
                Assert.Equal(2u, gp.AxesCount);
                double x0 = CmdPos(x), y0 = CmdPos(y);
                ushort state = 0;
                // n carries the number of coordinates in the array, one per axis in AxisList
                // order; it is passed by ref and is set again before the next move.
                uint n = 2;
                Assert.Equal(0u, gp.MoveLinearRel(new double[] { 100, 200 }, ref n));
                // Group state is read through GetState in each poll and compared with the ready
                // value.
                Assert.True(WaitFor(() => { gp.GetState(ref state); return state == (ushort)GroupState.STA_Gp_Ready; }));
                Assert.Equal(x0 + 100, CmdPos(x), 6);
                Assert.Equal(y0 + 200, CmdPos(y), 6);
                Assert.True(WaitFor(() => done == 1), "group MotionDone raised by the device's event loop");
                // half a circle about (x + 50, y): ends 100 further along x
                n = 2;
                // The centre is (50, 0) and the end (100, 0) from the start, with direction 0:
                // half a circle of radius 50 that ends at x0 + 200 after the linear move's + 100.
                Assert.Equal(0u, gp.MoveCircularRel(new double[] { 50, 0 }, new double[] { 100, 0 }, ref n, 0));
                Assert.True(WaitFor(() => { gp.GetState(ref state); return state == (ushort)GroupState.STA_Gp_Ready; }));
                Assert.Equal(x0 + 200, CmdPos(x), 6);
                Assert.True(WaitFor(() => done == 2), "and again for the second move");
            }
            finally
            {
                gp.Close();
                x.Close();
                y.Close();
                dev.Close();
            }
        }

        [Fact]
        public void GroupOpenedAfterAnotherClosedMovesAndRaisesMotionDone()
        {
            MotionDevice dev = OpenCard();
            Axis[] ax = { OpenAxis(dev, AxID.AXIS_0), OpenAxis(dev, AxID.AXIS_1), OpenAxis(dev, AxID.AXIS_2), OpenAxis(dev, AxID.AXIS_3) };
            Group first = new Group(), second = new Group();
            first.AxisList.Add(ax[0]);
            first.AxisList.Add(ax[1]);
            second.AxisList.Add(ax[2]);
            second.AxisList.Add(ax[3]);
            try
            {
                // Opening and closing one group first checks that its close does not stop events
                // for a group opened later, or for the axes.
                Assert.Equal(0u, first.Open());
                Assert.Equal(0u, first.Close());
                int done = 0;
                second.MotionDone += (s, e) => Interlocked.Increment(ref done);
                Assert.Equal(0u, second.Open());
                uint n = 2;
                Assert.Equal(0u, second.MoveLinearRel(new double[] { 100, 200 }, ref n));
                Assert.True(WaitFor(() => done == 1), "group MotionDone after the other group closed");
                int axisDone = 0;
                // The handler is attached after the group move, so only the single axis move below
                // counts.
                ax[0].MotionDone += (s, e) => Interlocked.Increment(ref axisDone);
                Assert.Equal(0u, ax[0].MoveRel(50));
                Assert.True(WaitFor(() => axisDone == 1), "axis events keep coming");
            }
            finally
            {
                second.Close();
                foreach (Axis a in ax)
                    a.Close();
                dev.Close();
            }
        }

        [Fact]
        public void ScaraMovesToAWorldPoint()
        {
            MotionDevice dev = OpenCard();
            SCARA robot = new SCARA();
            robot.MotionDevice = dev;
            try
            {
                Assert.Equal(0u, robot.Open());
                // Three world coordinates are passed, and the robot is expected to reach X 150 and
                // Y 100.
                uint n = 3;
                Assert.Equal(0u, robot.MoveLineAbs(new double[] { 150, 100, 0 }, ref n));
                ushort state = 0;
                // Polls until GetState reports 1.
                Assert.True(WaitFor(() => { robot.GetState(ref state); return state == 1; }));
                double[] pos = new double[4];
                // The position array holds four entries, but only the first two are compared with
                // the target.
                Assert.Equal(0u, robot.GetCmdPosition(pos, 4));
                Assert.Equal(150, pos[0], 6);
                Assert.Equal(100, pos[1], 6);
            }
            finally
            {
                robot.Close();
                dev.Close();
            }
        }

        [Fact]
        public void GMSystemRunsALoadedJob()
        {
            string job = Path.Combine(Path.GetTempPath(), "ComponentTests_job.nc");
            // The job is four lines: absolute mode, a move to (10, 10) at feed 6000, a move back
            // to (0, 0) and the end of the program.
            File.WriteAllText(job, "G90\nG01 X10 Y10 F6000\nG01 X0 Y0\nM30\n");
            MotionDevice dev = OpenCard();
            // All four axes (AxID 0 to 3) are opened on the card before the GMSystem that uses
            // them.
            Axis[] axes = Enumerable.Range(0, 4).Select(i => OpenAxis(dev, (AxID)i)).ToArray();
            GMSystem gm = new GMSystem();
            gm.MotionDevice = dev;
            try
            {
                Assert.Equal(0u, gm.Open());
                // the defaults of a GMSystem nobody configured reach the card
                Assert.Equal(1.0, gm.FeedRateRatio);
                Assert.Equal(3600u, gm.ModuleRange);
                uint errorRow = 0;
                Assert.Equal(0u, gm.LoadJob(job, ref errorRow));
                StringBuilder text = new StringBuilder(256);
                // length gives the buffer's capacity; the uploaded text must contain the job's
                // first move.
                uint length = 256;
                Assert.Equal(0u, gm.UploadJob(text, ref length));
                Assert.Contains("G01 X10 Y10", text.ToString());
                Assert.Equal(0u, gm.Start());
                // Right after Start the state must already be executing.
                Assert.Equal(GALDALORState.MTS_Executing, gm.State);
                Assert.True(WaitFor(() => gm.State == GALDALORState.MTS_Ready));
                // Once ready, the current row is expected to be 3, and axis 0 back at X 0, where
                // the job's last move ends.
                Assert.Equal(3u, gm.CurrentRow);
                Assert.Equal(0, CmdPos(axes[0]), 6);
            }
            finally
            {
                gm.Close();
                foreach (Axis ax in axes) ax.Close();
                dev.Close();
                File.Delete(job);
            }
        }

        [Fact]
        public void GMSystemConvertsDxfToGCode()
        {
            string dxf = Path.Combine(Path.GetTempPath(), "ComponentTests.dxf");
            // A DXF ENTITIES section with one LINE on layer 0: codes 10 and 20 give its start (0,
            // 0), codes 11 and 21 its end (10, 5).
            File.WriteAllText(dxf, "0\nSECTION\n2\nENTITIES\n0\nLINE\n8\n0\n10\n0\n20\n0\n11\n10\n21\n5\n0\nENDSEC\n0\nEOF\n");
            try
            {
                StringBuilder code = new StringBuilder(1024);
                uint length = 1024;
                // With 2.0 the line's end (10, 5) is expected to come out as X20 and Y10 in the
                // G-code.
                Assert.Equal(0u, GMSystem.DxfToGCodeText(dxf, 2.0, code, ref length));
                Assert.Contains("X20", code.ToString());
                Assert.Contains("Y10", code.ToString());
            }
            finally
            {
                File.Delete(dxf);
            }
        }

        [Fact]
        public void DAQDeviceSetsAndReadsBackItsIO()
        {
            DAQDevice io = new DAQDevice();
            io.DeviceType = "PCI1203(M1)";
            Assert.Equal(0u, io.Open());
            try
            {
                byte b = 0;
                // The byte 0xA5 written to output port 1 is expected to read back from input port
                // 1.
                Assert.Equal(0u, io.DoSetByte(1, 0xA5));
                Assert.Equal(0u, io.DiGetByte(1, ref b));
                Assert.Equal(0xA5, b);
                float volt = 0;
                Assert.Equal(0u, io.AoSetVoltData(1, 2.5f));
                Assert.Equal(0u, io.AoGetVoltData(1, ref volt));
                // The voltage is a float, so it is compared to 2 decimal places.
                Assert.Equal(2.5, volt, 2);
                // The calibration calls are only checked for success.
                Assert.Equal(0u, io.AiZeroCalibration(0));
                Assert.Equal(0u, io.AoCaliDone(0));
            }
            finally
            {
                io.Close();
            }
        }

        [Fact]
        public void CounterOnAChannelTheCardLacksPassesOverTheSetSilently()
        {
            // the card has counters 0-3: for channel 6 the driver answers 0x8000000A, which the
            // setter passes over without a message box and the getter reports as NoSupport
            MotionDevice dev = OpenCard();
            Counter cnt = new Counter();
            cnt.MotionDevice = dev;
            cnt.ChannelID = 6;
            try
            {
                Assert.Equal(0u, cnt.Open());
                // The set goes through without a message box; the following read shows that the
                // card did not take the value.
                cnt.PulseInMaxFreq = DevPulseInMaxFreq.FREQ_1MHZ;
                Assert.Equal(DevPulseInMaxFreq.NoSupport, cnt.PulseInMaxFreq);
            }
            finally
            {
                cnt.Close();
                dev.Close();
            }
        }

        [Fact]
        public void CounterCountsComparesLatchesAndKeepsItsConfig()
        {
            string file = Path.Combine(Path.GetTempPath(), "ComponentTests_counter.ini");
            File.Delete(file);
            MotionDevice dev = OpenCard();
            Counter cnt = new Counter();
            cnt.MotionDevice = dev;
            cnt.ChannelID = 1;
            cnt.UseDesignValue = true;
            // Set while closed with design values on, so Open writes it to the counter, as the
            // assertion after Open checks.
            cnt.CmpDoLogic = CmpPulseLogic.CP_ACT_HIGH;
            try
            {
                Assert.Equal(0u, cnt.Open());
                Assert.Equal(CmpPulseLogic.CP_ACT_HIGH, cnt.CmpDoLogic);
                double value = 0;
                Assert.Equal(0u, cnt.SetActualPosition(123));
                cnt.GetActualPosition(ref value);
                Assert.Equal(123, value, 6);
                Assert.Equal(0u, cnt.SetCmpData(50));
                cnt.GetCmpData(ref value);
                Assert.Equal(50, value, 6);
                Assert.Equal(0u, cnt.TriggerLatch());
                double[] latched = new double[4];
                uint count = 4;
                // count goes in as the buffer's capacity (4) and comes back as the number of
                // entries latched: one latch, holding the position 123 set above.
                Assert.Equal(0u, cnt.ReadLatchBuffer(latched, ref count));
                Assert.Equal(1u, count);
                Assert.Equal(123, latched[0], 6);

                Assert.Equal(0u, cnt.SaveConfig(file, "Counter1"));
                cnt.CmpDoLogic = CmpPulseLogic.CP_ACT_LOW;
                // Loading must restore the active-high compare logic saved before the change to
                // active low.
                Assert.Equal(0u, cnt.LoadConfig(file, "Counter1"));
                Assert.Equal(CmpPulseLogic.CP_ACT_HIGH, cnt.CmpDoLogic);
                // As with the axis, a file under a path that is itself a file cannot be written;
                // here the failure is compared with ErrorCode.ERR_ConfigFile.
                Assert.Equal((uint)ErrorCode.ERR_ConfigFile, cnt.SaveConfig(Path.Combine(file, "c.ini"), "Counter1"));
            }
            finally
            {
                cnt.Close();
                dev.Close();
                File.Delete(file);
            }
        }
    }
}
