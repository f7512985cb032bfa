/*
 * Wraps native motion-library calls so managed callers can pass and receive strings, typed scalars
 * and arrays of structures instead of raw buffers. String results go through a fixed-capacity
 * StringBuilder that is then copied into a ref string. Array wrappers allocate one unmanaged block
 * sized for the whole managed array and address each element by its byte offset. Read-style
 * wrappers copy the block back into the array only when the native status is 0, while write-style
 * wrappers fill the block first and free it in a finally. The SDO and register overloads attach a
 * type code and a size to each C# type and forward to the overload that takes those two extra
 * arguments.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Advantech.Motion
{
    public partial class Motion
    {
        // Public function
        // DevMgt
        public static uint mAcm_DevGetRunningAresName(IntPtr DeviceHandle, UInt32 Id, ref string FileName)
        {
            // FileName is cleared before the call, so a failed call hands back an empty string and
            // not the caller's old value.
            FileName = "";
            // The builder's capacity of 32 sets the size of the buffer the native call writes the
            // name into.
            StringBuilder filename = new StringBuilder(32);
            uint errCode = mAcm_DevGetRunningAresName_(DeviceHandle, Id, filename);
            // On a nonzero code the method returns before the buffer is read, which leaves
            // FileName as the empty string set above.
            if (errCode != 0) return (errCode);
            FileName = filename.ToString();
            return (errCode);
        }

        /// <summary>
        /// Unlike the running-name wrapper, this one copies the buffer into FileName whether or not
        /// the call succeeded, so on failure FileName holds whatever text the buffer has. ErrCode
        /// and ErrLine pass straight through by reference.
        /// </summary>
        public static uint mAcm_DevGetAresErrorMsg(IntPtr DeviceHandle, UInt32 Id, ref UInt32 ErrCode, ref UInt32 ErrLine, ref string FileName)
        {
            StringBuilder filename = new StringBuilder(32);
            // This resolves to the overload whose last parameter is a StringBuilder, not back to
            // this method, because the argument types differ.
            uint errCode = mAcm_DevGetAresErrorMsg(DeviceHandle, Id, ref ErrCode, ref ErrLine, filename);
            FileName = filename.ToString();
            return (errCode);
        }

        /// <summary>
        /// Fills DevList from the native device list. A null or empty array returns 0 without
        /// calling the native function, and OutEntries then keeps its incoming value, so a status
        /// of 0 alone does not show that the native call ran.
        /// </summary>
        public static Int32 mAcm_GetAvailableDevs(DEV_LIST[] DevList, UInt32 MaxEntries, ref UInt32 OutEntries)
        {
            Int32 status = 0;
            if (DevList == null || DevList.Length < 1) return status;
            // Declare the new structure pointer
            Int32 DevList_Size = Marshal.SizeOf(typeof(DEV_LIST)) * DevList.Length;
            // The block holds one DEV_LIST per managed slot. For example, a 100-byte marshaled
            // size with 4 slots gives 400 bytes. MaxEntries is passed separately and is not
            // compared with this size here.
            IntPtr DevLists_Pointer = Marshal.AllocHGlobal(DevList_Size);
            // Obtain the return value
            status = (Int32)Acm_GetAvailableDevs(DevLists_Pointer, MaxEntries, ref OutEntries);
            // On failure the block is freed and DevList is left exactly as the caller passed it.
            if (status != 0) { Marshal.FreeHGlobal(DevLists_Pointer); return status; }
            // Every slot of DevList is overwritten from the block, whatever value OutEntries comes
            // back with.
            for (int Count = 0; Count < DevList.Length; Count++)
            {
                // The element address is the base plus size × index, computed through ToInt64 so
                // the arithmetic is 64-bit in both 32- and 64-bit processes. With 100-byte
                // elements, index 2 starts 200 bytes into the block.
                IntPtr DevList_Element_Point = new IntPtr(DevLists_Pointer.ToInt64() + Marshal.SizeOf(typeof(DEV_LIST)) * Count);
                // Convert structure pointer to structure element
                DevList[Count] = (DEV_LIST)Marshal.PtrToStructure(DevList_Element_Point, typeof(DEV_LIST));
            }
            // Free the global memory of DevListPtr pointer
            Marshal.FreeHGlobal(DevLists_Pointer);
            return status;
        }
        // Dev
        public static uint mAcm_GmGetToolLengthOffset(IntPtr GALDALORHandle, HToToolLengthOffset[] pToolLengthOffset, ref uint pTLOArrayLength)
        {
            // Uses the same copy-out pattern as the device list. A null or empty array returns 0
            // with no native call, and pTLOArrayLength goes by reference so the native side can
            // read or update it.
            uint status = 0;
            if (pToolLengthOffset == null || pToolLengthOffset.Length < 1) return status;
            // Declare the new structure pointer
            Int32 HToTooLengthOffset_Size = Marshal.SizeOf(typeof(HToToolLengthOffset)) * pToolLengthOffset.Length;
            // The block has one HToToolLengthOffset slot per managed element. The native call
            // receives only the pointer and pTLOArrayLength, never the managed array's own length.
            IntPtr HToToolLengthOffset_Pointer = Marshal.AllocHGlobal(HToTooLengthOffset_Size);
            // Obtain the return value
            status = Acm_GmGetToolLengthOffset(GALDALORHandle, HToToolLengthOffset_Pointer, ref pTLOArrayLength);
            // A nonzero status frees the block and leaves pToolLengthOffset unchanged.
            if (status != 0) { Marshal.FreeHGlobal(HToToolLengthOffset_Pointer); return status; }
            // All slots are read back, regardless of what pTLOArrayLength holds after the call.
            for (int Count = 0; Count < pToolLengthOffset.Length; Count++)
            {
                IntPtr HToToolLengthOffset_Element_Point = new IntPtr(HToToolLengthOffset_Pointer.ToInt64() + Marshal.SizeOf(typeof(HToToolLengthOffset)) * Count);
                // Convert structure pointer to structure element
                pToolLengthOffset[Count] = (HToToolLengthOffset)Marshal.PtrToStructure(HToToolLengthOffset_Element_Point, typeof(HToToolLengthOffset));
            }
            // The block is freed only after the loop, because PtrToStructure reads every element
            // from it.
            Marshal.FreeHGlobal(HToToolLengthOffset_Pointer);
            return status;
        }
         /// <summary>
         /// Mirrors the tool-length wrapper for HToToolRadiusOffset entries, with pCRArrayLength
         /// passed by reference. Null or empty input returns 0 with no native call, and a nonzero
         /// status leaves the array untouched.
         /// </summary>
         public static uint mAcm_GmGetCompensationRadius(IntPtr GALDALORHandle, HToToolRadiusOffset[] pToolRadiusOffset, ref uint pCRArrayLength)
        {
            uint status = 0;
            if (pToolRadiusOffset == null || pToolRadiusOffset.Length < 1) return status;
            // Declare the new structure pointer
            Int32 HToToolRadiusOffset_Size = Marshal.SizeOf(typeof(HToToolRadiusOffset)) * pToolRadiusOffset.Length;
            // The block is sized from pToolRadiusOffset.Length, not from pCRArrayLength.
            IntPtr HToToolRadiusOffset_Pointer = Marshal.AllocHGlobal(HToToolRadiusOffset_Size);
            // Obtain the return value
            status = Acm_GmGetCompensationRadius(GALDALORHandle, HToToolRadiusOffset_Pointer, ref pCRArrayLength);
            if (status != 0) { Marshal.FreeHGlobal(HToToolRadiusOffset_Pointer); return status; }
            // On success every managed slot is replaced from the block, in index order.
            for (int Count = 0; Count < pToolRadiusOffset.Length; Count++)
            {
                IntPtr HToToolRadiusOffset_Element_Point = new IntPtr(HToToolRadiusOffset_Pointer.ToInt64() + Marshal.SizeOf(typeof(HToToolRadiusOffset)) * Count);
                // Convert structure pointer to structure element
                pToolRadiusOffset[Count] = (HToToolRadiusOffset)Marshal.PtrToStructure(HToToolRadiusOffset_Element_Point, typeof(HToToolRadiusOffset));
            }
            Marshal.FreeHGlobal(HToToolRadiusOffset_Pointer);
            return status;
        }


        // Map and Scan 
        public static uint mAcm_DevUpLoadMapInfo(IntPtr DeviceHandle, UInt16 MapType, DEV_IO_MAP_INFO[] MapInfoArray, ref uint ArrayLength)
        {
            // Copy-out wrapper for I/O map entries of the given MapType. ArrayLength goes to the
            // native call by reference, and on status 0 every MapInfoArray slot is replaced from
            // the unmanaged block.
            uint status = 0;
            if (MapInfoArray == null || MapInfoArray.Length < 1) return status;
            // The size is computed from the managed array, e.g. 8 entries of a 12-byte marshaled
            // struct need 96 bytes.
            Int32 Map_Size = Marshal.SizeOf(typeof(DEV_IO_MAP_INFO)) * MapInfoArray.Length;
            IntPtr Map_Pointer = Marshal.AllocHGlobal(Map_Size);
            status = Acm_DevUpLoadMapInfo(DeviceHandle, MapType, Map_Pointer, ref ArrayLength);
            // On failure the block is released before returning, and MapInfoArray keeps its old
            // contents.
            if (status != 0) { Marshal.FreeHGlobal(Map_Pointer); return status; }
            for (int Count = 0; Count < MapInfoArray.Length; Count++)
            {
                IntPtr DevData_Element_Point = new IntPtr(Map_Pointer.ToInt64() + Marshal.SizeOf(typeof(DEV_IO_MAP_INFO)) * Count);
                MapInfoArray[Count] = (DEV_IO_MAP_INFO)Marshal.PtrToStructure(DevData_Element_Point, typeof(DEV_IO_MAP_INFO));
            }
            Marshal.FreeHGlobal(Map_Pointer);
            return status;
        }
        /// <summary>
        /// Works in the reverse direction: the managed entries are written into unmanaged memory
        /// first, then the block goes to the native call. ArrayLength is passed by value and is
        /// independent of MapInfoArray.Length, while the block holds exactly MapInfoArray.Length
        /// entries. Null or empty input returns 0 without calling the native side.
        /// </summary>
        public static uint mAcm_DevDownLoadMapInfo(IntPtr DeviceHandle, UInt16 MapType, DEV_IO_MAP_INFO[] MapInfoArray, uint ArrayLength)
        {
            uint status = 0;
            if (MapInfoArray == null || MapInfoArray.Length < 1) return status;
            Int32 Map_Size = Marshal.SizeOf(typeof(DEV_IO_MAP_INFO)) * MapInfoArray.Length;
            IntPtr Map_Pointer = Marshal.AllocHGlobal(Map_Size);
            // The try/finally makes sure the block is freed even if StructureToPtr or the native
            // call throws.
            try
            {
                for (uint Count = 0; Count < MapInfoArray.Length; Count++)
                {
                    // Count is a uint, so size × Count is evaluated as a long, which matches the
                    // 64-bit base address it is added to.
                    IntPtr DevData_Element_Point = new IntPtr(Map_Pointer.ToInt64() + Marshal.SizeOf(typeof(DEV_IO_MAP_INFO)) * Count);
                    Marshal.StructureToPtr(MapInfoArray[Count], DevData_Element_Point, true);
                }
                // The native call runs only after every element has been marshaled into its slot.
                status = Acm_DevDownLoadMapInfo(DeviceHandle, MapType, Map_Pointer, ArrayLength);
            }
            finally
            {
                Marshal.FreeHGlobal(Map_Pointer);
            }
            return status;
        }
        /// <summary>
        /// Follows the same download pattern as the map wrapper, for DEV_PRE_SCAN_DATA. The block
        /// is filled from ScanDataArray, then passed with ArrayLength by value. Null or empty input
        /// returns 0 without a native call.
        /// </summary>
        public static uint mAcm_DevDownloadScanData(IntPtr DeviceHandle, DEV_PRE_SCAN_DATA[] ScanDataArray, uint ArrayLength)
        {
            uint status = 0;
            if (ScanDataArray == null || ScanDataArray.Length < 1) return status;
            Int32 Data_Size = Marshal.SizeOf(typeof(DEV_PRE_SCAN_DATA)) * ScanDataArray.Length;
            IntPtr Data_Pointer = Marshal.AllocHGlobal(Data_Size);
            // The finally releases Data_Pointer on both the normal and the exception path.
            try
            {
                for (uint Count = 0; Count < ScanDataArray.Length; Count++)
                {
                    IntPtr DevData_Element_Point = new IntPtr(Data_Pointer.ToInt64() + Marshal.SizeOf(typeof(DEV_PRE_SCAN_DATA)) * Count);
                    Marshal.StructureToPtr(ScanDataArray[Count], DevData_Element_Point, true);
                }
                // The native status is returned unchanged after the block is freed.
                status = Acm_DevDownloadScanData(DeviceHandle, Data_Pointer, ArrayLength);
            }
            finally
            {
                Marshal.FreeHGlobal(Data_Pointer);
            }
            return status;
        }
        // SDO Write/Read
        public static uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, byte value)
        {
            // Each typed write passes a type code and a size with the value. The codes are 1
            // sbyte, 2 byte, 3 Int16, 4 UInt16, 5 Int32, 6 UInt32, 7 Int64, 8 UInt64, 9 string, 10
            // bool, 11 float and 12 double. The size is the value's byte count, e.g. 1 here for a
            // byte and 4 for an Int32.
            return mAcm_DevWriteSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)2, (Int16)1, ref value);
        }
        public static uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, UInt16 value)
        {
            return mAcm_DevWriteSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)4, (Int16)2, ref value);
        }
        public static uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, UInt32 value)
        {
            return mAcm_DevWriteSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)6, (Int16)4, ref value);
        }
        public static uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, UInt64 value)
        {
            // UInt64 and Int64 both send 8 bytes, and only the code, 8 versus 7, separates
            // unsigned from signed.
            return mAcm_DevWriteSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)8, (Int16)8, ref value);
        }
        public static uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, sbyte value)
        {
            return mAcm_DevWriteSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)1, (Int16)1, ref value);
        }
        public static uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, Int16 value)
        {
            return mAcm_DevWriteSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)3, (Int16)2, ref value);
        }
        public static uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, Int32 value)
        {
            return mAcm_DevWriteSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)5, (Int16)4, ref value);
        }
        public static uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, Int64 value)
        {
            return mAcm_DevWriteSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)7, (Int16)8, ref value);
        }
        public static uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, string value)
        {
            // For strings the size is value.Length in characters, not a fixed byte count, and the
            // string goes by value, not by ref. A null value throws NullReferenceException here
            // before any native call.
            return mAcm_DevWriteSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)9, (Int16)value.Length, value);
        }
        public static uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, bool value)
        {
            // A bool is sent as a single byte, 1 for true and 0 for false, under code 10.
            byte bValue = value ? (byte)1 : (byte)0;
            return mAcm_DevWriteSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)10, (Int16)1, ref bValue);
        }
        public static uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, float value)
        {
            // Float and double use codes 11 and 12 with sizes 4 and 8.
            return mAcm_DevWriteSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)11, (Int16)4, ref value);
        }
        public static uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, double value)
        {
            return mAcm_DevWriteSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)12, (Int16)8, ref value);
        }
        /// <summary>
        /// The read overloads reuse the write table of codes and sizes, and the result is returned
        /// through the ref value.
        /// </summary>
        public static uint mAcm_DevReadSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, ref byte value)
        {
            return mAcm_DevReadSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)2, (Int16)1, ref value);
        }
        public static uint mAcm_DevReadSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, ref UInt16 value)
        {
            return mAcm_DevReadSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)4, (Int16)2, ref value);
        }
        public static uint mAcm_DevReadSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, ref UInt32 value)
        {
            return mAcm_DevReadSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)6, (Int16)4, ref value);
        }
        public static uint mAcm_DevReadSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, ref UInt64 value)
        {
            return mAcm_DevReadSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)8, (Int16)8, ref value);
        }
        public static uint mAcm_DevReadSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, ref sbyte value)
        {
            return mAcm_DevReadSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)1, (Int16)1, ref value);
        }
        public static uint mAcm_DevReadSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, ref Int16 value)
        {
            return mAcm_DevReadSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)3, (Int16)2, ref value);
        }
        public static uint mAcm_DevReadSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, ref Int32 value)
        {
            return mAcm_DevReadSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)5, (Int16)4, ref value);
        }
        public static uint mAcm_DevReadSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, ref Int64 value)
        {
            return mAcm_DevReadSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)7, (Int16)8, ref value);
        }
        public static uint mAcm_DevReadSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, ref string value)
        {
            // The capacity of 129 is one more than the 128 size passed, which leaves a spare place
            // beyond the requested length.
            StringBuilder str = new StringBuilder(129);
            uint errCode = mAcm_DevReadSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)9, (Int16)128, str);
            // value is assigned even when errCode is nonzero, so after a failure it holds whatever
            // text the buffer contains.
            value = str.ToString();
            return errCode;
        }
        public static uint mAcm_DevReadSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, ref bool value)
        {
            // bValue starts at 0, so if the native call leaves it unwritten, value comes back
            // false.
            byte bValue = 0;
            uint errCode = mAcm_DevReadSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)10, (Int16)1, ref bValue);
            // Any nonzero byte reads as true, e.g. both 1 and 255 give true.
            value = (bValue == 0) ? false : true;
            return errCode;
        }
        public static uint mAcm_DevReadSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, ref float value)
        {
            return mAcm_DevReadSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)11, (Int16)4, ref value);
        }
        public static uint mAcm_DevReadSDOData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Index, UInt16 SubIndex, ref double value)
        {
            return mAcm_DevReadSDOData(DeviceHandle, RingNo, SlaveIP, Index, SubIndex, (UInt16)12, (Int16)8, ref value);
        }
        // Register access write/read function
        public static uint mAcm_DevWriteRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, byte value)
        {
            // Register writes use the same type codes and sizes as the SDO writes, but they
            // address the slave by Address instead of Index and SubIndex.
            return mAcm_DevWriteRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)2, (Int16)1, ref value);
        }
        public static uint mAcm_DevWriteRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, UInt16 value)
        {
            return mAcm_DevWriteRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)4, (Int16)2, ref value);
        }
        public static uint mAcm_DevWriteRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, UInt32 value)
        {
            return mAcm_DevWriteRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)6, (Int16)4, ref value);
        }
        public static uint mAcm_DevWriteRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, UInt64 value)
        {
            return mAcm_DevWriteRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)8, (Int16)8, ref value);
        }
        public static uint mAcm_DevWriteRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, sbyte value)
        {
            return mAcm_DevWriteRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)1, (Int16)1, ref value);
        }
        public static uint mAcm_DevWriteRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, Int16 value)
        {
            return mAcm_DevWriteRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)3, (Int16)2, ref value);
        }
        public static uint mAcm_DevWriteRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, Int32 value)
        {
            return mAcm_DevWriteRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)5, (Int16)4, ref value);
        }
        public static uint mAcm_DevWriteRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, Int64 value)
        {
            return mAcm_DevWriteRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)7, (Int16)8, ref value);
        }
        public static uint mAcm_DevWriteRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, string value)
        {
            // As with SDO strings, the size is value.Length and a null value throws before the
            // native call.
            return mAcm_DevWriteRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)9, (Int16)value.Length, value);
        }
        public static uint mAcm_DevWriteRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, bool value)
        {
            // A bool becomes one byte, 1 or 0, under code 10, exactly as in the SDO write.
            byte bValue = value ? (byte)1 : (byte)0;
            return mAcm_DevWriteRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)10, (Int16)1, ref bValue);
        }
        public static uint mAcm_DevWriteRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, float value)
        {
            return mAcm_DevWriteRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)11, (Int16)4, ref value);
        }
        public static uint mAcm_DevWriteRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, double value)
        {
            return mAcm_DevWriteRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)12, (Int16)8, ref value);
        }
        /// <summary>
        /// Register reads mirror the SDO reads and use the same code and size for each C# type.
        /// </summary>
        public static uint mAcm_DevReadRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, ref byte value)
        {
            return mAcm_DevReadRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)2, (Int16)1, ref value);
        }
        public static uint mAcm_DevReadRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, ref UInt16 value)
        {
            return mAcm_DevReadRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)4, (Int16)2, ref value);
        }
        public static uint mAcm_DevReadRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, ref UInt32 value)
        {
            return mAcm_DevReadRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)6, (Int16)4, ref value);
        }
        public static uint mAcm_DevReadRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, ref UInt64 value)
        {
            return mAcm_DevReadRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)8, (Int16)8, ref value);
        }
        public static uint mAcm_DevReadRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, ref sbyte value)
        {
            return mAcm_DevReadRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)1, (Int16)1, ref value);
        }
        public static uint mAcm_DevReadRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, ref Int16 value)
        {
            return mAcm_DevReadRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)3, (Int16)2, ref value);
        }
        public static uint mAcm_DevReadRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, ref Int32 value)
        {
            return mAcm_DevReadRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)5, (Int16)4, ref value);
        }
        public static uint mAcm_DevReadRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, ref Int64 value)
        {
            return mAcm_DevReadRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)7, (Int16)8, ref value);
        }
        public static uint mAcm_DevReadRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, ref string value)
        {
            // The 129-character buffer with a 128 size matches the SDO string read.
            StringBuilder str = new StringBuilder(129);
            uint errCode = mAcm_DevReadRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)9, (Int16)128, str);
            // The string is copied out regardless of errCode.
            value = str.ToString();
            return (errCode);
        }
        public static uint mAcm_DevReadRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, ref bool value)
        {
            // Starting at 0 means an unwritten byte reads back as false.
            byte bValue = 0;
            uint errCode = mAcm_DevReadRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)10, (Int16)1, ref bValue);
            // Any nonzero byte maps to true.
            value = (bValue == 0) ? false : true;
            return errCode;
        }
        public static uint mAcm_DevReadRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, ref float value)
        {
            return mAcm_DevReadRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)11, (Int16)4, ref value);
        }
        public static uint mAcm_DevReadRegData(IntPtr DeviceHandle, UInt16 RingNo, UInt16 SlaveIP, UInt16 Address, ref double value)
        {
            return mAcm_DevReadRegData(DeviceHandle, RingNo, SlaveIP, Address, (UInt16)12, (Int16)8, ref value);
        }
    }
}
