/*
 * Marshals as twelve ARES_NAME elements stored inline in the struct.
 */
using System.Runtime.InteropServices;

namespace Advantech.Motion
{
    public struct DEV_ARES_INFO
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public ARES_NAME[] Name;//[12]
    }
}
