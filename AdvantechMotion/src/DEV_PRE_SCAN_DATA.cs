/*
 * Three 8-byte doubles marshaled in X, Y, Z order, 24 bytes in all.
 */
using System.Runtime.InteropServices;

namespace Advantech.Motion
{
    public struct DEV_PRE_SCAN_DATA
    {
        [MarshalAs(UnmanagedType.R8)]
        public double XScanData;    
        [MarshalAs(UnmanagedType.R8)]
        public double YScanData;    
        [MarshalAs(UnmanagedType.R8)]
        public double ZScanData;
    }
}
