/*
 * Tests the managed wrappers of the motion driver through the driver's simulated cards:
 * enumerating devices and opening and closing each one, writing and reading back SDO values of
 * every supported type, a string register, and an I/O map download and upload. Each test that
 * needs a card opens the master card through OpenMaster and closes the handle in a finally block,
 * so a failed assertion still releases it. Every check compares a return code with success (0) or
 * with a named error code before it looks at any data.
 */
using System;
using Advantech.Motion;
using Xunit;

namespace Tests
{
    // 002's own wrappers against the motion driver stand-in (stubs/motion)
    public class MotionTests
    {
        /// <summary>
        /// OpenMaster passes this number straight to mAcm_DevOpen, so it must equal a DeviceNum
        /// that the device list reports; the SDO, register and map tests use only this card.
        /// </summary>
        const uint MasterCard = 0x62001000;   // the simulated EtherCAT master card, "PCI-1203(M1)"

        [Fact]
        public void DeviceListMarshalsNumbersAndNames()
        {
            // The 10 passed next is the capacity of this array, and the driver reports through
            // count how many entries it filled.
            DEV_LIST[] list = new DEV_LIST[10];
            uint count = 0;
            Assert.Equal(0, Motion.mAcm_GetAvailableDevs(list, 10, ref count));
            Assert.True(count >= 2);
            for (int i = 0; i < count; i++)
            {
                // the name carries the board id in brackets; the number is (type << 24) | (board << 12)
                string name = list[i].DeviceName;
                // For a name ending "(M1)", Substring after "(M" gives "1)", TrimEnd drops the
                // bracket and board is 1; uint.Parse throws, failing the test, if the bracket text
                // is not a number.
                uint board = uint.Parse(name.Substring(name.IndexOf("(M") + 2).TrimEnd(')'));
                // Bits 12 to 23 of DeviceNum must equal that board, so the number and the name
                // describe the same card.
                Assert.Equal(board, (list[i].DeviceNum >> 12) & 0xFFF);
                IntPtr h = IntPtr.Zero;
                // Every listed device must open and close on its own, one at a time, with only one
                // handle open.
                Assert.Equal((uint)ErrorCode.SUCCESS, Motion.mAcm_DevOpen(list[i].DeviceNum, ref h));
                Assert.Equal((uint)ErrorCode.SUCCESS, Motion.mAcm_DevClose(ref h));
                // The close takes the handle by ref and must return it zeroed.
                Assert.Equal(IntPtr.Zero, h);
            }
        }

        /// <summary>
        /// Fails the calling test at once if the card does not open; the caller owns the handle and
        /// closes it.
        /// </summary>
        static IntPtr OpenMaster()
        {
            IntPtr h = IntPtr.Zero;
            Assert.Equal((uint)ErrorCode.SUCCESS, Motion.mAcm_DevOpen(MasterCard, ref h));
            return h;
        }

        [Fact]
        public void TypedSdoValuesRoundTrip()
        {
            IntPtr h = OpenMaster();
            // The finally closes the handle even when an assertion throws, so the card is not left
            // open for the tests that follow.
            try
            {
                // each typed wrapper sends its own type code and size; every byte must come back
                byte b = 0; short s = 0; uint u = 0; long l = 0; ulong ul = 0; float f = 0; double d = 0; bool flag = false; string text = null;
                // Every value goes to slave 1, object 0x2000, on its own subindex 1 to 9, and all
                // the writes come before any read. A wrapper that sent the wrong size or type code
                // would therefore fail here or return a different value. The constants set the
                // sign bit or fill every byte, so sign or width mistakes change the result.
                Assert.Equal(0u, Motion.mAcm_DevWriteSDOData(h, 0, 1, 0x2000, 1, (byte)0xA5));
                Assert.Equal(0u, Motion.mAcm_DevWriteSDOData(h, 0, 1, 0x2000, 2, (short)-12345));
                Assert.Equal(0u, Motion.mAcm_DevWriteSDOData(h, 0, 1, 0x2000, 3, 0xDEADBEEFu));
                Assert.Equal(0u, Motion.mAcm_DevWriteSDOData(h, 0, 1, 0x2000, 4, -0x0102030405060708L));
                Assert.Equal(0u, Motion.mAcm_DevWriteSDOData(h, 0, 1, 0x2000, 5, 0xF1F2F3F4F5F6F7F8UL));
                Assert.Equal(0u, Motion.mAcm_DevWriteSDOData(h, 0, 1, 0x2000, 6, 1.25f));
                Assert.Equal(0u, Motion.mAcm_DevWriteSDOData(h, 0, 1, 0x2000, 7, Math.PI));
                Assert.Equal(0u, Motion.mAcm_DevWriteSDOData(h, 0, 1, 0x2000, 8, true));
                Assert.Equal(0u, Motion.mAcm_DevWriteSDOData(h, 0, 1, 0x2000, 9, "axis-1"));
                Assert.Equal(0u, Motion.mAcm_DevReadSDOData(h, 0, 1, 0x2000, 1, ref b));
                Assert.Equal(0u, Motion.mAcm_DevReadSDOData(h, 0, 1, 0x2000, 2, ref s));
                Assert.Equal(0u, Motion.mAcm_DevReadSDOData(h, 0, 1, 0x2000, 3, ref u));
                Assert.Equal(0u, Motion.mAcm_DevReadSDOData(h, 0, 1, 0x2000, 4, ref l));
                Assert.Equal(0u, Motion.mAcm_DevReadSDOData(h, 0, 1, 0x2000, 5, ref ul));
                Assert.Equal(0u, Motion.mAcm_DevReadSDOData(h, 0, 1, 0x2000, 6, ref f));
                Assert.Equal(0u, Motion.mAcm_DevReadSDOData(h, 0, 1, 0x2000, 7, ref d));
                Assert.Equal(0u, Motion.mAcm_DevReadSDOData(h, 0, 1, 0x2000, 8, ref flag));
                // text starts null, and the read must replace it through the ref argument.
                Assert.Equal(0u, Motion.mAcm_DevReadSDOData(h, 0, 1, 0x2000, 9, ref text));
                Assert.Equal((byte)0xA5, b);
                Assert.Equal((short)-12345, s);
                Assert.Equal(0xDEADBEEFu, u);
                Assert.Equal(-0x0102030405060708L, l);
                Assert.Equal(0xF1F2F3F4F5F6F7F8UL, ul);
                Assert.Equal(1.25f, f);
                Assert.Equal(Math.PI, d);
                Assert.True(flag);
                Assert.Equal("axis-1", text);
                // a slave that is not on the ring
                Assert.Equal((uint)ErrorCode.SlaveNotExist, Motion.mAcm_DevReadSDOData(h, 0, 40, 0x2000, 1, ref b));
            }
            finally { Motion.mAcm_DevClose(ref h); }
        }

        [Fact]
        public void StringRegisterReadsWhatWasWritten()
        {
            IntPtr h = OpenMaster();
            try
            {
                string value = null;
                // The read uses the same two leading arguments and address, 0x0F80, as the write,
                // and value starts null so the string must come from the read.
                Assert.Equal(0u, Motion.mAcm_DevWriteRegData(h, 1, 0, 0x0F80, "station A"));
                Assert.Equal(0u, Motion.mAcm_DevReadRegData(h, 1, 0, 0x0F80, ref value));
                Assert.Equal("station A", value);
            }
            finally { Motion.mAcm_DevClose(ref h); }
        }

        [Fact]
        public void MapInfoUploadsWhatWasDownloaded()
        {
            IntPtr h = OpenMaster();
            try
            {
                DEV_IO_MAP_INFO[] map = new DEV_IO_MAP_INFO[2];
                // Name, offset, channel index and description differ per entry, so an upload that
                // swapped or shifted entries fails the comparisons below.
                for (uint i = 0; i < 2; i++)
                    map[i] = new DEV_IO_MAP_INFO { Name = "Valve" + i, Port_Chan_Index = i, Offset = 4 * i, ByteLength = 1, SlotID = 3, Port_Chan_Index_Module = i, ModuleID = 0x3016, ModuleName = "DO16", Description = "valve output " + i };
                // The last argument is the number of entries sent, matching the array's length.
                Assert.Equal(0u, Motion.mAcm_DevDownLoadMapInfo(h, (ushort)MapType.DO, map, 2));
                DEV_IO_MAP_INFO[] back = new DEV_IO_MAP_INFO[5];
                // length goes in as the capacity of back, 5, and must come out as 2, the number of
                // DO entries downloaded.
                uint length = 5;
                Assert.Equal(0u, Motion.mAcm_DevUpLoadMapInfo(h, (ushort)MapType.DO, back, ref length));
                Assert.Equal(2u, length);
                for (int i = 0; i < 2; i++)
                {
                    Assert.Equal(map[i].Name, back[i].Name);
                    Assert.Equal(map[i].Offset, back[i].Offset);
                    Assert.Equal(map[i].ModuleID, back[i].ModuleID);
                    Assert.Equal(map[i].ModuleName, back[i].ModuleName);
                    Assert.Equal(map[i].Description, back[i].Description);
                }
                // Entries past the returned count keep their default state, and the ?? accepts
                // either a null or an empty name there.
                Assert.Equal("", back[2].Name ?? "");
            }
            finally { Motion.mAcm_DevClose(ref h); }
        }
    }
}
