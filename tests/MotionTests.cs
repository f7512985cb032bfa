using System;
using Advantech.Motion;
using Xunit;

namespace Tests
{
    public class MotionTests
    {
        [Fact]
        public void DeviceListMarshalsNumbersAndNames()
        {
            DEV_LIST[] list = new DEV_LIST[10];
            uint count = 0;
            Assert.Equal(0, Motion.mAcm_GetAvailableDevs(list, 10, ref count));
            Assert.True(count >= 2);
            for (int i = 0; i < count; i++)
            {
                // the name carries the board id in brackets; the number is (type << 24) | (board << 12)
                string name = list[i].DeviceName;
                uint board = uint.Parse(name.Substring(name.IndexOf("(#") + 2).TrimEnd(')'));
                Assert.Equal(board, (list[i].DeviceNum >> 12) & 0xFFF);
                IntPtr h = IntPtr.Zero;
                Assert.Equal((uint)ErrorCode.SUCCESS, Motion.mAcm_DevOpen(list[i].DeviceNum, ref h));
                Assert.Equal((uint)ErrorCode.SUCCESS, Motion.mAcm_DevClose(ref h));
                Assert.Equal(IntPtr.Zero, h);
            }
        }
    }
}
