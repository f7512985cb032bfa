/*
 * Tests device, axis and group object wrappers over the motion driver, and the device-manager
 * helpers that remove and find a card. OpenDevice opens one entry of the driver's device list, and
 * OpenAxis opens an axis on it, turns its servo on, sets speeds and zeroes its counters. Moves run
 * on their own after the call returns, so each test waits in WaitReady for a ready state before
 * reading counters. Each test opens its own device and closes it at the end.
 */
using System;
using System.Threading;
using Advantech.Motion;
using AdvRefFunc;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 003's object layer on the motion driver stand-in and the device-manager stand-in.
    /// </summary>
    public class RefFuncTests
    {
        // A motion card of the simulated device table (stubs/Win32DeviceMgmt).
        const string Card = @"PCI\VEN_13FE&DEV_1245&SUBSYS_124513FE&REV_00\4&2A6C8E1&0&00E0";

        // entry 0 of the device list: the stand-in's motion card; entry 1: its EtherCAT master
        static CDeviceObject OpenDevice(int entry = 0)
        {
            DEV_LIST[] devs = new DEV_LIST[10];
            uint count = 0;
            // The driver call must return 0, and the requested entry is used as listed.
            Assert.Equal(0, Motion.mAcm_GetAvailableDevs(devs, (uint)devs.Length, ref count));
            CDeviceObject dev = new CDeviceObject(devs[entry].DeviceNum);
            Assert.True(dev.DeviceOpen());
            return dev;
        }

        static CAxisObject OpenAxis(CDeviceObject dev, ushort axis)
        {
            CAxisObject ax = new CAxisObject(dev, axis);
            Assert.True(ax.AxisOpen());
            ax.ServoON(true);
            ax.VelLow = 100;
            ax.VelHigh = 10000;
            ax.Acc = 100000;
            ax.Dec = 100000;
            // Counters are zeroed last, so the counter values asserted below are distances from
            // this point.
            ax.ResetCounter();
            return ax;
        }

        static void WaitReady(Func<uint> state, uint ready)
        {
            // Polls up to 300 times, 10 ms apart (about 3 seconds); the final assert shows the
            // actual state if it never became ready.
            for (int i = 0; i < 300 && state() != ready; i++)
                Thread.Sleep(10);
            Assert.Equal(ready, state());
        }

        [Fact]
        public void Device_DoBitsReadBackAndRingsStartStop()
        {
            CDeviceObject dev = OpenDevice();
            // The value starts at 0xFF, so a read that wrote nothing would not pass as 0x09.
            byte value = 0xFF;
            Assert.True(dev.DoSetByte(0, 0x01));
            Assert.True(dev.DoSetBit(3, 1));
            Assert.True(dev.DoGetByte(0, ref value));
            // Port 0 set to 0x01, then bit 3 set, reads back 0x01 | 0x08 = 0x09.
            Assert.Equal(0x09, value);

            // only the two boards with a firmware dialog reach the driver
            Assert.False(dev.ShowFirmWareDownloadDialog(0));
            Assert.True(dev.ShowFirmWareDownloadDialog((uint)ProductCode.PCI_1203));
            dev.DeviceClose();
            // Closing clears the device's init flag.
            Assert.False(dev.m_bDeviceInit);

            CDeviceObject mas = OpenDevice(1);
            Assert.True(mas.MasOpera_SetBaudRate(0, 10));
            Assert.True(mas.MasOpera_SetBaudRate(1, 20));
            // Each ring keeps its own baud rate.
            Assert.Equal(10u, mas.MasOpera_GetBaudRate(0));
            Assert.Equal(20u, mas.MasOpera_GetBaudRate(1));
            Assert.False(mas.MasOpera_StartRing(99));
            Assert.True(mas.MasOpera_StartRing(1));
            // A started ring reports 1, an idle ring 0.
            Assert.Equal(1, mas.MasOpera_GetComStatus(1));
            Assert.Equal(0, mas.MasOpera_GetComStatus(0));
            Assert.NotEqual(0, mas.MasOpera_GetComStatus(99));   // a failed read is no "no error"
            mas.MasOpera_StopRing(1);
            Assert.Equal(0, mas.MasOpera_GetComStatus(1));
            mas.DeviceClose();
        }

        [Fact]
        public void Axis_MovesEndWhereTheirInputsSay()
        {
            CDeviceObject dev = OpenDevice();
            CAxisObject ax = OpenAxis(dev, 0);
            ax.RelativeMove(1500);
            WaitReady(() => ax.GetAxisState(), (uint)AxisState.STA_AX_READY);
            // Counters follow each move: 0 + 1500, then 1500 - 500 = 1000, then the absolute move
            // sets -250 directly.
            Assert.Equal(1500, ax.CommandCounter);
            ax.RelativeMove(-500);
            WaitReady(() => ax.GetAxisState(), (uint)AxisState.STA_AX_READY);
            Assert.Equal(1000, ax.CommandCounter);
            ax.AbsolutionMove(-250);
            WaitReady(() => ax.GetAxisState(), (uint)AxisState.STA_AX_READY);
            Assert.Equal(-250, ax.CommandCounter);
            // The feedback counter matches the command counter once the axis is ready.
            Assert.Equal(-250, ax.FeedbackCounter);
            ax.AxisClose();
            Assert.False(ax.m_bAxisInit);

            // an axis built on a device that was not open refuses to open, without a message
            dev.DeviceClose();
            CAxisObject closed = new CAxisObject(dev, 0);
            Assert.False(closed.AxisOpen());
            // An axis that never opened reports state 0.
            Assert.Equal(0, closed.GetAxisState());
        }

        [Fact]
        public void Group_LineAndArcMoveBothAxes()
        {
            CDeviceObject dev = OpenDevice();
            CAxisObject ax0 = OpenAxis(dev, 0), ax1 = OpenAxis(dev, 1);
            CGroupObject gp = new CGroupObject();
            Assert.True(gp.AddAxis(ax0));
            Assert.True(gp.AddAxis(ax1));
            // the speed cached before the first axis joined reached the group
            Assert.Equal(8000, gp.GpVelHigh);
            gp.GpVelHigh = 20000;

            gp.LineEndArray[0] = 1000;
            gp.LineEndArray[1] = -2000;
            Assert.True(gp.Line(false));
            WaitReady(() => gp.GroupState(), (uint)GroupState.STA_Gp_Ready);
            Assert.Equal(1000, ax0.CommandCounter);
            // The line ends are relative distances from the zeroed counters, so the axes end at
            // (1000, -2000).
            Assert.Equal(-2000, ax1.CommandCounter);

            gp.CenterArray[0] = 500;
            gp.CenterArray[1] = 0;
            gp.EndArray[0] = 1000;
            gp.EndArray[1] = 0;
            // The centre and end are relative to the current point: a half circle of radius 500
            // from (1000, -2000) that ends 1000 further along X.
            Assert.True(gp.Arc(true));
            WaitReady(() => gp.GroupState(), (uint)GroupState.STA_Gp_Ready);
            Assert.Equal(2000, ax0.CommandCounter, 6);
            Assert.Equal(-2000, ax1.CommandCounter, 6);

            // the stand-in's path file: "cmd mode fh fl" then end and center points
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, "1 0 20000 100 -300 400 0 0\n2 0 20000 100 100 100 0 0\n0 0 0 0 0 0 0 0\n");
            uint total = 0;
            Assert.True(gp.PathMove(file, ref total));
            // The total is three, so the final all-zero row is counted too.
            Assert.Equal(3u, total);
            WaitReady(() => gp.GroupState(), (uint)GroupState.STA_Gp_Ready);
            Assert.Equal(-200, ax0.CommandCounter, 6);
            Assert.Equal(500, ax1.CommandCounter, 6);
            System.IO.File.Delete(file);

            Assert.True(gp.RemoveAxis(ax1));
            // Removing one of two axes leaves a single axis in the group.
            Assert.Equal(1u, gp.AxisCount);
            Assert.True(gp.GroupClose());
            ax0.AxisClose();
            ax1.AxisClose();
            dev.DeviceClose();
        }

        [Fact]
        public void DeviceManager_RemovedCardIsFoundAgainAfterAddDevice()
        {
            bool registryRemove = true;
            Assert.True(DevSubfun.IsGuidMatchInstanceID(Card));
            Assert.True(DevSubfun.RemoveDevice(Card, ref registryRemove));
            // Removing a present card returns true and tells the caller the registry needs no
            // cleaning.
            Assert.False(registryRemove);
            Assert.False(DevSubfun.IsGuidMatchInstanceID(Card));
            // a card that is gone already: nothing removed, the caller is told to clean the registry
            Assert.False(DevSubfun.RemoveDevice(Card, ref registryRemove));
            Assert.True(registryRemove);

            // AddDevice brings the card back, leaving it present as at the start of the test.
            Assert.True(DevSubfun.AddDevice());
            Assert.True(DevSubfun.IsGuidMatchInstanceID(Card));
        }

        [Theory]
        [InlineData(@"pci\ven_13fe&dev_1245&subsys_124513fe&rev_00\4&2a6c8e1&0&00e0", true)]
        [InlineData(@"PCI\VEN_13FE&DEV_1245\4&2A6C8E1&0&00E1", false)]
        [InlineData(@"PCI\VEN_8086&DEV_10D3&SUBSYS_00008086&REV_00\3&11583659&0&C8", false)]
        public void DeviceManager_MatchNeedsTheVendorDeviceAndSlot(string id, bool found)
        {
            // The lower-case form of Card is found, so matching ignores case; the other two ids
            // differ from Card and are not found.
            Assert.Equal(found, DevSubfun.IsGuidMatchInstanceID(id));
        }
    }
}
