/*
 * One device entry for native interop: a number, a fixed 50-character name buffer and a 16-bit
 * sub-device count.
 */
using System;
using System.Runtime.InteropServices;

namespace Advantech.Motion
{
    public struct DEV_LIST
    {
        public uint DeviceNum;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string DeviceName;//[50]
        public Int16 NumofSubDevice;
    }
}
