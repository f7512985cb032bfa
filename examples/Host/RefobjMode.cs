using System;
using System.Threading;
using Advantech.Motion;
using AdvRefFunc;

namespace Host
{
    /// <summary>
    /// refobj: 003's CDeviceObject, CAxisObject and CGroupObject on device 0 (the first entry of
    /// the device list); prints what comes back.
    /// </summary>
    static class RefobjMode
    {
        public static int Run(string[] args)
        {
            DEV_LIST[] devs = new DEV_LIST[10];
            uint count = 0;
            // A nonzero return and an empty list both end here.
            if (Motion.mAcm_GetAvailableDevs(devs, (uint)devs.Length, ref count) != 0 || count == 0)
            {
                Console.Error.WriteLine("no device");
                return 1;
            }
            CDeviceObject dev = new CDeviceObject(devs[0].DeviceNum);
            if (!dev.DeviceOpen())
            {
                Console.Error.WriteLine("device 0 did not open");
                return 1;
            }
            Console.WriteLine("device 0: {0} (0x{1:X8}), {2} axes, board {3}, DI {4}, DO {5}",
                devs[0].DeviceName, devs[0].DeviceNum, dev.DevAxesCount, dev.DevBoardID, dev.DevDiMaxChan, dev.DevDoMaxChan);

            byte doByte = 0, diByte = 0, diBit = 0;
            // Byte 0 is cleared first, so the byte read back differs from zero only by what
            // DoSetBit changed.
            dev.DoSetByte(0, 0x00);
            dev.DoSetBit(1, 1);
            dev.DoGetByte(0, ref doByte);
            dev.DiGetByte(0, ref diByte);
            dev.DiGetBit(0, ref diBit);
            Console.WriteLine("DO bit 1 set: DO byte 0 = 0x{0:X2}; DI byte 0 = 0x{1:X2}, DI bit 0 = {2}", doByte, diByte, diBit);

            CAxisObject ax0 = new CAxisObject(dev, 0);
            CAxisObject ax1 = new CAxisObject(dev, 1);
            // Because of short-circuiting, axis 1 is opened only when axis 0 opened.
            if (!ax0.AxisOpen() || !ax1.AxisOpen())
            {
                Console.Error.WriteLine("axes did not open");
                dev.DeviceClose();
                return 1;
            }
            foreach (CAxisObject ax in new[] { ax0, ax1 })
            {
                ax.ServoON(true);
                ax.VelLow = 100;
                ax.VelHigh = 5000;
                ax.Acc = 50000;
                ax.Dec = 50000;
                // The counters start at zero, so the printed positions are measured from here.
                ax.ResetCounter();
            }

            // Each move is followed by Report, which waits for READY. The next move starts only
            // once READY is reached or the wait runs out.
            ax0.RelativeMove(1000);
            Report(ax0, "relative +1000");
            ax0.AbsolutionMove(-500);
            Report(ax0, "absolute -500");
            ax0.HomeStart(0);
            Report(ax0, "home");
            // A continuous move does not end by itself. The 100 ms sleep lets the velocity be read
            // while it runs, before Stop.
            ax0.ContinueMove(0);
            Thread.Sleep(100);
            Console.WriteLine("axis 0 continuous: state {0}, velocity {1}", (AxisState)ax0.GetAxisState(), ax0.CmdVelocity);
            ax0.Stop();
            Report(ax0, "stop");

            CGroupObject gp = new CGroupObject();
            gp.AddAxis(ax0);
            gp.AddAxis(ax1);
            gp.GpVelHigh = 5000;
            gp.LineEndArray[0] = 1000;
            gp.LineEndArray[1] = 2000;
            gp.Line(false);
            Report(gp, ax0, ax1, "line to 1000,2000");
            gp.CenterArray[0] = 1000;
            gp.CenterArray[1] = 0;
            gp.EndArray[0] = 2000;
            gp.EndArray[1] = 0;
            gp.Arc(true);
            Report(gp, ax0, ax1, "arc by 2000,0 around +1000,0");

            gp.RemoveAxis(ax1);
            Console.WriteLine("group after removing axis 1: {0} axis", gp.AxisCount);
            gp.GroupClose();
            ax0.AxisClose();
            ax1.AxisClose();
            dev.DeviceClose();
            return 0;
        }

        static void Report(CAxisObject ax, string what)
        {
            // This waits at most 200 × 10 ms = 2 s. On timeout it prints whatever state the axis
            // is in.
            for (int i = 0; i < 200 && ax.GetAxisState() != (ushort)AxisState.STA_AX_READY; i++)
                Thread.Sleep(10);
            Console.WriteLine("axis 0 {0}: state {1}, command {2}, feedback {3}",
                what, (AxisState)ax.GetAxisState(), ax.CommandCounter, ax.FeedbackCounter);
        }

        static void Report(CGroupObject gp, CAxisObject ax0, CAxisObject ax1, string what)
        {
            // The group gets the same 2 s limit, and on timeout the state is printed as it is.
            for (int i = 0; i < 200 && gp.GroupState() != (uint)GroupState.STA_Gp_Ready; i++)
                Thread.Sleep(10);
            Console.WriteLine("group {0}: state {1}, axes at {2}, {3}",
                what, (GroupState)gp.GroupState(), ax0.CommandCounter, ax1.CommandCounter);
        }
    }
}
