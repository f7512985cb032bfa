/*
 * Describes one I/O map entry for native interop. Fields marshal in declared order, strings as
 * fixed inline buffers and numbers as 4-byte unsigned values.
 */
using System.Runtime.InteropServices;

namespace Advantech.Motion
{
    public struct DEV_IO_MAP_INFO
    {
        /// <summary>
        /// ByValTStr sizes include the terminating null, so Name holds up to 49 characters,
        /// ModuleName 15 and Description 99.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string Name;//[50]
        [MarshalAs(UnmanagedType.U4)]
        public uint Port_Chan_Index;
        [MarshalAs(UnmanagedType.U4)]
        public uint Offset;
        [MarshalAs(UnmanagedType.U4)]
        public uint ByteLength;
        [MarshalAs(UnmanagedType.U4)]
        public uint SlotID;
        [MarshalAs(UnmanagedType.U4)]
        public uint Port_Chan_Index_Module;
        [MarshalAs(UnmanagedType.U4)]
        public uint ModuleID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string ModuleName;//[16]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
        public string Description;//[100]
    }
}
