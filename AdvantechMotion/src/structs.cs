/*
 * Defines sequential-layout structures for exchanging slave and Ares name data with native code,
 * with fixed-size inline arrays and strings.
 */
using System;
using System.Runtime.InteropServices;

namespace Advantech.Motion
{
    [StructLayout(LayoutKind.Sequential)]
    public struct ADV_SLAVE_INFO
    {
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 SlaveID;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 Position;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 VendorID;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 ProductID;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 RevisionNo;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 SerialNo;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 DriverCount;
        /// <summary>
        /// ByValArray with SizeConst 4 embeds exactly four PORT_INFO entries inline, and the
        /// managed array must hold 4 when the struct is marshaled out.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public PORT_INFO[] PortInfo;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 TransmissionDelay;
        /// <summary>
        /// ByValTStr embeds a 256-character buffer, which holds at most 255 characters plus a
        /// terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Name;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ARES_NAME
    {
        /// <summary>
        /// This is a 32-character inline buffer, so names are limited to 31 characters when
        /// marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Name;
    }
}
