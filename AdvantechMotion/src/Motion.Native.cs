/*
 * Binds the native motion driver library to C# through platform invoke, so managed code can open a
 * device, open axis, G-code and robot objects on it, and then move, read and configure them.
 * Handles flow one way: mAcm_DevOpen writes a device handle, and mAcm_AxOpen, mAcm_GmOpen and
 * mAcm_RbOpen take it to write the handles that the Ax, Gm and Rb calls need; mAcm_GpAddAxis
 * builds group handles from axis handles. Each call goes straight to the library with no managed
 * checks in between. Results come back as a uint status, which can be compared with ErrorCode by a
 * cast, or through ref arguments, pinned arrays and StringBuilder buffers that the native side
 * writes in place. The only managed state is the library name.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Advantech.Motion
{
    /// <summary>
    /// The driver's native entry points. Each mAcm_X binds the entry point Acm_X of the motion
    /// driver library; every one returns the driver's status code, where 0 means success.
    /// </summary>
    public partial class Motion
    {
        /// <summary>
        /// Library name only, with no extension. The runtime's loader resolves it on the first use
        /// of any binding in the class, adding .dll on Windows. A missing library shows up as
        /// DllNotFoundException at that first call, not at startup, and a missing entry point shows
        /// up as EntryPointNotFoundException on the first call to that binding. Every binding below
        /// keeps the DllImport defaults: ANSI strings, the Winapi calling convention, and
        /// SetLastError off. Because of that last default, Marshal.GetLastWin32Error holds nothing
        /// from these calls.
        /// </summary>
        const string DriverDll = "AdvMotDrv";

        /// <summary>
        /// Private and pointer-based. Map_Pointer is a raw address, so the marshaler neither copies
        /// nor sizes anything. The caller must pass memory that stays valid and does not move for
        /// the whole call, for example from Marshal.AllocHGlobal or a pinned array. ArrayLength
        /// goes by value, so the native side cannot report back a length here.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevDownLoadMapInfo")]
        private static extern uint Acm_DevDownLoadMapInfo(IntPtr DeviceHandle, ushort MapType, IntPtr Map_Pointer, uint ArrayLength);

        /// <summary>
        /// Same raw-pointer contract as the map download above: Data_Pointer must point at memory
        /// that outlives the call. Only members of Motion can reach this binding because it is
        /// private.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevDownloadScanData")]
        private static extern uint Acm_DevDownloadScanData(IntPtr DeviceHandle, IntPtr Data_Pointer, uint ArrayLength);

        /// <summary>
        /// Upload counterpart of the map download. Here ArrayLength goes by address, so the native
        /// side reads the caller's length and may overwrite it before returning. Read the variable
        /// again after the call rather than relying on the value passed in.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevUpLoadMapInfo")]
        private static extern uint Acm_DevUpLoadMapInfo(IntPtr DeviceHandle, ushort MapType, IntPtr Map_Pointer, ref uint ArrayLength);

        /// <summary>
        /// Takes the handle by address, so the native side can rewrite the caller's variable during
        /// the close. mAcm_AxClose, mAcm_GpClose and mAcm_RbClose work the same way. mAcm_GmClose
        /// takes its handle by value and leaves the caller's variable as it was.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevClose")]
        public static extern uint mAcm_DevClose(ref IntPtr DeviceHandle);

        /// <summary>
        /// CamTableID is the same identifier that mAcm_DevDownloadCAMTable,
        /// mAcm_DevLoadCAMTableFile and mAcm_AxCamInAx take, which is how a table set up on the
        /// device is tied to a cam-following axis. Periodic, MasterAbsolute and SlaveAbsolute pass
        /// as plain uint values with no managed conversion.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevConfigCAMTable")]
        public static extern uint mAcm_DevConfigCAMTable(IntPtr DeviceHandle, uint CamTableID, uint Periodic, uint MasterAbsolute, uint SlaveAbsolute);

        /// <summary>
        /// Firmware download is split into three bindings that each take the same device handle.
        /// mAcm_GetDSPFrmWareDwnLoadRate reads a double percentage for that same handle.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevDownLoadDSPFrmWare_STP1")]
        public static extern uint mAcm_DevDownLoadDSPFrmWare_STP1(IntPtr DeviceHandle);

        /// <summary>
        /// The only step of the three that carries a file path. A .NET string path is converted to
        /// the system ANSI code page for the call, so characters outside that code page do not
        /// reach the driver intact. The same conversion applies to every string parameter in this
        /// class.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevDownLoadDSPFrmWare_STP2")]
        public static extern uint mAcm_DevDownLoadDSPFrmWare_STP2(IntPtr DeviceHandle, string FilePath);

        [DllImport(DriverDll, EntryPoint = "Acm_DevDownLoadDSPFrmWare_STP3")]
        public static extern uint mAcm_DevDownLoadDSPFrmWare_STP3(IntPtr DeviceHandle);

        /// <summary>
        /// The four double arrays are blittable, so they are pinned and passed as pointers to their
        /// first elements without a copy. ArrayElements is a separate count, and the managed side
        /// does not compare it with the arrays' real lengths.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevDownloadCAMTable")]
        public static extern uint mAcm_DevDownloadCAMTable(IntPtr DeviceHandle, uint CamTableID, double[] MasterArray, double[] SlaveArray, double[] PointRangeArray, double[] PointSlopeArray, uint ArrayElements);

        /// <summary>
        /// Filename has no length argument beside it, so the StringBuilder's capacity alone bounds
        /// what the native side may write. new StringBuilder(260) gives a buffer of 260 characters
        /// plus the terminator. ErrCode and ErrLine come back through their addresses.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevGetAresErrorMsg")]
        public static extern uint mAcm_DevGetAresErrorMsg(IntPtr DeviceHandle, uint Id, ref uint ErrCode, ref uint ErrLine, StringBuilder Filename);

        /// <summary>
        /// SlaveCount goes by address, so the caller's count goes in and the native side may write
        /// back another. SlaveIDInfo is a pinned ushort array written in place, so entries the
        /// native side does not fill keep their earlier values.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevGetMasInfo")]
        public static extern uint mAcm_DevGetMasInfo(IntPtr DeviceHandle, ref ushort RingNo, ushort[] SlaveIDInfo, ref uint SlaveCount);

        /// <summary>
        /// RingNo and SlaveID pass by value as ushorts. ModuleIDArray is filled in place like
        /// SlaveIDInfo above, and ModuleCount goes by address.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevGetModuleInfo")]
        public static extern uint mAcm_DevGetModuleInfo(IntPtr DeviceHandle, ushort RingNo, ushort SlaveID, uint[] ModuleIDArray, ref uint ModuleCount);

        /// <summary>
        /// Private, with a trailing underscore in its managed name, which keeps the plain name free
        /// for another member of the class. Like mAcm_DevGetAresErrorMsg, its Filename buffer is
        /// bounded only by the StringBuilder's capacity.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevGetRunningAresName")]
        private static extern uint mAcm_DevGetRunningAresName_(IntPtr DeviceHandle, uint Id, StringBuilder Filename);

        /// <summary>
        /// DataType is a byte here, so only values 0 through 255 can be passed. DataCnt is written
        /// back through its address.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevGetSlaveDataCnt")]
        public static extern uint mAcm_DevGetSlaveDataCnt(IntPtr DeviceHandle, ushort RingNo, ushort SlaveID, byte DataType, ref uint DataCnt);

        /// <summary>
        /// VersionInfo has no length argument beside it, so the StringBuilder's capacity is the
        /// only bound on the text the native side writes.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevGetSlaveFwVersion")]
        public static extern uint mAcm_DevGetSlaveFwVersion(IntPtr DeviceHandle, ushort RingNo, ushort SlaveID, StringBuilder VersionInfo);

        /// <summary>
        /// ADV_SLAVE_INFO travels by address. The bytes the native side writes are read back
        /// through that struct's managed field layout, so the layout decides which field each value
        /// lands in.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevGetSlaveInfo")]
        public static extern uint mAcm_DevGetSlaveInfo(IntPtr DeviceHandle, ushort RingNo, ushort SlaveID, ref ADV_SLAVE_INFO SlaveInfo);

        /// <summary>
        /// Range and PointsCount are passed by address and come back written. FilePath is converted
        /// to an ANSI string. CamTableID is the identifier later given to mAcm_DevConfigCAMTable
        /// and mAcm_AxCamInAx.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevLoadCAMTableFile")]
        public static extern uint mAcm_DevLoadCAMTableFile(IntPtr DeviceHandle, string FilePath, uint CamTableID, ref uint Range, ref uint PointsCount);

        /// <summary>
        /// ConfigPath is a plain ANSI path string. The returned status is the only sign of success
        /// or failure, since no managed exception is raised for a driver-side error.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevLoadConfig")]
        public static extern uint mAcm_DevLoadConfig(IntPtr DeviceHandle, string ConfigPath);

        [DllImport(DriverDll, EntryPoint = "Acm_DevLoadMapFile")]
        public static extern uint mAcm_DevLoadMapFile(IntPtr DeviceHandle, string FilePath);

        /// <summary>
        /// Sets one channel, picked by ChannelID, with five values. mAcm_DevMDaqGetConfig reads the
        /// same five back by address in the same order, which allows a round-trip comparison after
        /// setting them.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevMDaqConfig")]
        public static extern uint mAcm_DevMDaqConfig(IntPtr DeviceHandle, ushort ChannelID, uint Period, uint AxisNo, uint Method, uint ChanType, uint Count);

        [DllImport(DriverDll, EntryPoint = "Acm_DevMDaqGetConfig")]
        public static extern uint mAcm_DevMDaqGetConfig(IntPtr DeviceHandle, ushort ChannelID, ref uint Period, ref uint AxisNo, ref uint Method, ref uint ChanType, ref uint Count);

        /// <summary>
        /// StartIndex and MaxCount are ushorts, so each ranges from 0 to 65535. DataBuffer is a
        /// pinned int array written in place, and the managed side does not check that it holds
        /// MaxCount entries.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevMDaqGetData")]
        public static extern uint mAcm_DevMDaqGetData(IntPtr DeviceHandle, ushort ChannelID, ushort StartIndex, ushort MaxCount, int[] DataBuffer);

        /// <summary>
        /// CurrentCnt comes back as a ushort and Status as a single byte, both through their
        /// addresses.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevMDaqGetStatus")]
        public static extern uint mAcm_DevMDaqGetStatus(IntPtr DeviceHandle, ushort ChannelID, ref ushort CurrentCnt, ref byte Status);

        [DllImport(DriverDll, EntryPoint = "Acm_DevMDaqReset")]
        public static extern uint mAcm_DevMDaqReset(IntPtr DeviceHandle, ushort ChannelID);

        /// <summary>
        /// Start and stop take only the device handle. Config, status, data and reset take a
        /// ChannelID as well.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevMDaqStart")]
        public static extern uint mAcm_DevMDaqStart(IntPtr DeviceHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_DevMDaqStop")]
        public static extern uint mAcm_DevMDaqStop(IntPtr DeviceHandle);

        /// <summary>
        /// DOValue passes as a full uint with no managed masking. mAcm_DevMultiTrigSetCmpDO has the
        /// same shape.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevMultiTrigForceCmpOut")]
        public static extern uint mAcm_DevMultiTrigForceCmpOut(IntPtr DeviceHandle, uint DOValue);

        [DllImport(DriverDll, EntryPoint = "Acm_DevMultiTrigSetCmpDO")]
        public static extern uint mAcm_DevMultiTrigSetCmpDO(IntPtr DeviceHandle, uint DOValue);

        /// <summary>
        /// The start of the handle chain. DeviceNumber picks the device, and the handle comes back
        /// through the caller's variable. That variable must be definitely assigned before the call
        /// because it goes by ref, and IntPtr.Zero is the usual start value. Every Dev, Daq and Mas
        /// binding, and mAcm_AxOpen, mAcm_GmOpen and mAcm_RbOpen, take the handle afterwards.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevOpen")]
        public static extern uint mAcm_DevOpen(uint DeviceNumber, ref IntPtr DeviceHandle);

        /// <summary>
        /// Takes the handle by value, not by address, so unlike mAcm_DevOpen it cannot hand back a
        /// different handle. The caller keeps using the one it already holds.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevReOpen")]
        public static extern uint mAcm_DevReOpen(IntPtr DeviceHandle);

        /// <summary>
        /// Address and value are both 16-bit, so addresses range from 0 to 65535. The value read
        /// comes back through ReaValue's address.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevReadEEPROM")]
        public static extern uint mAcm_DevReadEEPROM(IntPtr DeviceHandle, ushort EEPROMAddr, ref ushort ReaValue);

        /// <summary>
        /// The password and read arrays are pinned uint arrays, with their counts passed
        /// separately. The managed side does not tie PassArrayCnt or BufferLength to the arrays'
        /// real lengths.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevReadEEPROM_Ex")]
        public static extern uint mAcm_DevReadEEPROM_Ex(IntPtr DeviceHandle, ushort PrivateID, uint[] PassWordArray, uint PassArrayCnt, uint[] ReadArray, uint BufferLength);

        /// <summary>
        /// First of eleven overloads that all bind one native entry point. The C# compiler picks
        /// one from the type of Value. Each overload hands the native side an address: either the
        /// StringBuilder's buffer or the caller's variable.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevReadRegData")]
        public static extern uint mAcm_DevReadRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, StringBuilder Value);

        /// <summary>
        /// The variable behind the address is 1 byte for byte and sbyte, 2 for short and ushort, 4
        /// for int, uint and float, and 8 for long, ulong and double. DataType and DataSize pass
        /// alongside as given, and nothing on the managed side relates them to the type the
        /// compiler chose.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevReadRegData")]
        public static extern uint mAcm_DevReadRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, ref byte Value);

        /// <summary>
        /// A ref argument must be definitely assigned before the call: declare double v = 0, then
        /// pass ref v. After the call, v holds whatever the native side left at that address.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevReadRegData")]
        public static extern uint mAcm_DevReadRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, ref double Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevReadRegData")]
        public static extern uint mAcm_DevReadRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, ref float Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevReadRegData")]
        public static extern uint mAcm_DevReadRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, ref int Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevReadRegData")]
        public static extern uint mAcm_DevReadRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, ref long Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevReadRegData")]
        public static extern uint mAcm_DevReadRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, ref sbyte Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevReadRegData")]
        public static extern uint mAcm_DevReadRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, ref short Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevReadRegData")]
        public static extern uint mAcm_DevReadRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, ref uint Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevReadRegData")]
        public static extern uint mAcm_DevReadRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, ref ulong Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevReadRegData")]
        public static extern uint mAcm_DevReadRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, ref ushort Value);

        /// <summary>
        /// Same overload scheme as the register reads, with Index and SubIndex in place of Address.
        /// In the StringBuilder overload, the builder's capacity bounds the buffer whatever
        /// DataSize says.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevReadSDOData")]
        public static extern uint mAcm_DevReadSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, StringBuilder Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevReadSDOData")]
        public static extern uint mAcm_DevReadSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, ref byte Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevReadSDOData")]
        public static extern uint mAcm_DevReadSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, ref double Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevReadSDOData")]
        public static extern uint mAcm_DevReadSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, ref float Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevReadSDOData")]
        public static extern uint mAcm_DevReadSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, ref int Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevReadSDOData")]
        public static extern uint mAcm_DevReadSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, ref long Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevReadSDOData")]
        public static extern uint mAcm_DevReadSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, ref sbyte Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevReadSDOData")]
        public static extern uint mAcm_DevReadSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, ref short Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevReadSDOData")]
        public static extern uint mAcm_DevReadSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, ref uint Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevReadSDOData")]
        public static extern uint mAcm_DevReadSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, ref ulong Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevReadSDOData")]
        public static extern uint mAcm_DevReadSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, ref ushort Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevSetSlaveID")]
        public static extern uint mAcm_DevSetSlaveID(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort SlaveNewIP);

        /// <summary>
        /// FileName and FilePath are both converted to ANSI strings. Password is a plain uint
        /// passed by value.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevSlaveFwDownload")]
        public static extern uint mAcm_DevSlaveFwDownload(IntPtr DeviceHandle, ushort RingNo, ushort Position, string FileName, string FilePath, uint Password);

        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteEEPROM")]
        public static extern uint mAcm_DevWriteEEPROM(IntPtr DeviceHandle, ushort EEPROMAddr, ushort WriteValue);

        /// <summary>
        /// Mirrors mAcm_DevReadEEPROM_Ex, with WriteArray as the data going in. The array is pinned
        /// and passed as a pointer, so the native side reads it in place without a copy.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteEEPROM_Ex")]
        public static extern uint mAcm_DevWriteEEPROM_Ex(IntPtr DeviceHandle, ushort PrivateID, uint[] PassWordArray, uint PassArrayCnt, uint[] WriteArray, uint BufferLength);

        /// <summary>
        /// The write overloads still pass Value by ref. The caller's variable therefore goes by
        /// address, must be assigned before the call, and nothing in the signature stops the native
        /// side from writing to it.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteRegData")]
        public static extern uint mAcm_DevWriteRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, ref byte Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteRegData")]
        public static extern uint mAcm_DevWriteRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, ref double Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteRegData")]
        public static extern uint mAcm_DevWriteRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, ref float Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteRegData")]
        public static extern uint mAcm_DevWriteRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, ref int Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteRegData")]
        public static extern uint mAcm_DevWriteRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, ref long Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteRegData")]
        public static extern uint mAcm_DevWriteRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, ref sbyte Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteRegData")]
        public static extern uint mAcm_DevWriteRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, ref short Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteRegData")]
        public static extern uint mAcm_DevWriteRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, ref uint Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteRegData")]
        public static extern uint mAcm_DevWriteRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, ref ulong Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteRegData")]
        public static extern uint mAcm_DevWriteRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, ref ushort Value);

        /// <summary>
        /// Among the register writes, only this overload passes its value without ref. The
        /// marshaler makes a temporary ANSI copy that is freed after the call, so the pointer is
        /// valid only during the call.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteRegData")]
        public static extern uint mAcm_DevWriteRegData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Address, ushort DataType, short DataSize, string Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteSDOData")]
        public static extern uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, ref byte Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteSDOData")]
        public static extern uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, ref double Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteSDOData")]
        public static extern uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, ref float Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteSDOData")]
        public static extern uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, ref int Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteSDOData")]
        public static extern uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, ref long Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteSDOData")]
        public static extern uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, ref sbyte Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteSDOData")]
        public static extern uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, ref short Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteSDOData")]
        public static extern uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, ref uint Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteSDOData")]
        public static extern uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, ref ulong Value);

        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteSDOData")]
        public static extern uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, ref ushort Value);

        /// <summary>
        /// As with the register write, the text goes in as a temporary ANSI copy that is valid only
        /// for this call.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DevWriteSDOData")]
        public static extern uint mAcm_DevWriteSDOData(IntPtr DeviceHandle, ushort RingNo, ushort SlaveIP, ushort Index, ushort SubIndex, ushort DataType, short DataSize, string Value);

        /// <summary>
        /// RingNum picks the ring. Status comes back as a ushort through its address.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_MasGetComStatus")]
        public static extern uint mAcm_MasGetComStatus(IntPtr DeviceHandle, ushort RingNum, ref ushort Status);

        /// <summary>
        /// Start and stop take only the device handle and the ring number, and report back only
        /// through the returned status.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_MasStartRing")]
        public static extern uint mAcm_MasStartRing(IntPtr DeviceHandle, ushort RingNum);

        [DllImport(DriverDll, EntryPoint = "Acm_MasStopRing")]
        public static extern uint mAcm_MasStopRing(IntPtr DeviceHandle, ushort RingNum);

        /// <summary>
        /// The Daq bindings reach channels by ushort number through the device handle, not through
        /// an axis handle. The Ax input and output bindings further down work through an axis
        /// handle instead.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DaqAiGetChannelStatus")]
        public static extern uint mAcm_DaqAiGetChannelStatus(IntPtr DeviceHandle, ushort AiChannel, ref uint ChannelStatus);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqAiGetCurrData")]
        public static extern uint mAcm_DaqAiGetCurrData(IntPtr DeviceHandle, ushort AiChannel, ref float AiData);

        /// <summary>
        /// Raw reads come back as a ushort from 0 to 65535, while current and voltage reads come
        /// back as a float. The raw and scaled forms of one channel therefore need variables of
        /// different types.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DaqAiGetRawData")]
        public static extern uint mAcm_DaqAiGetRawData(IntPtr DeviceHandle, ushort AiChannel, ref ushort AiData);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqAiGetVoltData")]
        public static extern uint mAcm_DaqAiGetVoltData(IntPtr DeviceHandle, ushort AiChannel, ref float AiData);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqAiSpanCalibration")]
        public static extern uint mAcm_DaqAiSpanCalibration(IntPtr DeviceHandle, ushort AiChannel);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqAiZeroCalibration")]
        public static extern uint mAcm_DaqAiZeroCalibration(IntPtr DeviceHandle, ushort AiChannel);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqAoCaliDefault")]
        public static extern uint mAcm_DaqAoCaliDefault(IntPtr DeviceHandle, ushort AoChannel);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqAoCaliDone")]
        public static extern uint mAcm_DaqAoCaliDone(IntPtr DeviceHandle, ushort AoChannel);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqAoGetCurrData")]
        public static extern uint mAcm_DaqAoGetCurrData(IntPtr DeviceHandle, ushort AoChannel, ref float AoData);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqAoGetRawData")]
        public static extern uint mAcm_DaqAoGetRawData(IntPtr DeviceHandle, ushort AoChannel, ref ushort AoData);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqAoGetVoltData")]
        public static extern uint mAcm_DaqAoGetVoltData(IntPtr DeviceHandle, ushort AoChannel, ref float AoData);

        /// <summary>
        /// TrimType and the calibration value are both ushorts, so each is limited to 0 through
        /// 65535.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DaqAoSetCaliType")]
        public static extern uint mAcm_DaqAoSetCaliType(IntPtr DeviceHandle, ushort AoChannel, ushort TrimType);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqAoSetCaliValue")]
        public static extern uint mAcm_DaqAoSetCaliValue(IntPtr DeviceHandle, ushort AoChannel, ushort AoData);

        /// <summary>
        /// Set calls take a float by value, and the matching get calls write a float through an
        /// address, so values cross at single precision. For example, 1.1 set here reads back as
        /// about 1.10000002.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DaqAoSetCurrData")]
        public static extern uint mAcm_DaqAoSetCurrData(IntPtr DeviceHandle, ushort AoChannel, float AoData);

        /// <summary>
        /// The raw form takes a ushort, so a value above 65535 cannot be written at all without an
        /// explicit cast, which wraps it.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DaqAoSetRawData")]
        public static extern uint mAcm_DaqAoSetRawData(IntPtr DeviceHandle, ushort AoChannel, ushort AoData);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqAoSetVoltData")]
        public static extern uint mAcm_DaqAoSetVoltData(IntPtr DeviceHandle, ushort AoChannel, float AoData);

        /// <summary>
        /// Counter, compare and external-drive values all travel as doubles, by address for reads
        /// and by value for writes.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DaqCntGetCmpData")]
        public static extern uint mAcm_DaqCntGetCmpData(IntPtr DeviceHandle, ushort ChannelID, ref double CmpPosition);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqCntGetCounterData")]
        public static extern uint mAcm_DaqCntGetCounterData(IntPtr DeviceHandle, ushort ChannelID, ref double Position);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqCntGetExtDriveData")]
        public static extern uint mAcm_DaqCntGetExtDriveData(IntPtr DeviceHandle, ushort ChannelID, ref double Position);

        /// <summary>
        /// RemainCnt and SpaceCnt both come back from this one call, each through its own address.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DaqCntGetLatchBufferStatus")]
        public static extern uint mAcm_DaqCntGetLatchBufferStatus(IntPtr DeviceHandle, ushort ChannelID, ref uint RemainCnt, ref uint SpaceCnt);

        /// <summary>
        /// LatchDataArray is a pinned double array filled in place. DataCnt goes by address: set it
        /// before the call and read it again afterwards, because the native side may overwrite it.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DaqCntReadLatchBuffer")]
        public static extern uint mAcm_DaqCntReadLatchBuffer(IntPtr DeviceHandle, ushort ChannelID, double[] LatchDataArray, ref uint DataCnt);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqCntResetLatch")]
        public static extern uint mAcm_DaqCntResetLatch(IntPtr DeviceHandle, ushort ChannelID);

        /// <summary>
        /// Start, End and Interval are doubles passed by value, with no managed check of how they
        /// relate to each other.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DaqCntSetCmpAuto")]
        public static extern uint mAcm_DaqCntSetCmpAuto(IntPtr DeviceHandle, ushort ChannelID, double Start, double End, double Interval);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqCntSetCmpData")]
        public static extern uint mAcm_DaqCntSetCmpData(IntPtr DeviceHandle, ushort ChannelID, double CmpPosition);

        /// <summary>
        /// TableArray is pinned and read in place. ArrayCount is a signed int here, while most
        /// counts in this class are uint.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DaqCntSetCmpTable")]
        public static extern uint mAcm_DaqCntSetCmpTable(IntPtr DeviceHandle, ushort ChannelID, double[] TableArray, int ArrayCount);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqCntSetCounterData")]
        public static extern uint mAcm_DaqCntSetCounterData(IntPtr DeviceHandle, ushort ChannelID, double Position);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqCntSetExtDriveData")]
        public static extern uint mAcm_DaqCntSetExtDriveData(IntPtr DeviceHandle, ushort ChannelID, double Position);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqCntTriggerLatch")]
        public static extern uint mAcm_DaqCntTriggerLatch(IntPtr DeviceHandle, ushort ChannelID);

        /// <summary>
        /// A bit read returns one byte per channel through BitData's address. A byte read returns a
        /// whole port in one byte.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DaqDiGetBit")]
        public static extern uint mAcm_DaqDiGetBit(IntPtr DeviceHandle, ushort DiChannel, ref byte BitData);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqDiGetByte")]
        public static extern uint mAcm_DaqDiGetByte(IntPtr DeviceHandle, ushort DiPort, ref byte ByteData);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqDoGetBit")]
        public static extern uint mAcm_DaqDoGetBit(IntPtr DeviceHandle, ushort DoChannel, ref byte BitData);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqDoGetByte")]
        public static extern uint mAcm_DaqDoGetByte(IntPtr DeviceHandle, ushort DoPort, ref byte ByteData);

        /// <summary>
        /// Set calls pass BitData or ByteData by value, so the caller's variable is left as it was.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DaqDoSetBit")]
        public static extern uint mAcm_DaqDoSetBit(IntPtr DeviceHandle, ushort DoChannel, byte BitData);

        [DllImport(DriverDll, EntryPoint = "Acm_DaqDoSetByte")]
        public static extern uint mAcm_DaqDoSetByte(IntPtr DeviceHandle, ushort DoPort, byte ByteData);

        /// <summary>
        /// The only Daq binding without a channel or port number. IOLinkStatus comes back as one
        /// uint through its address.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DaqGetIOLinkStatus")]
        public static extern uint mAcm_DaqGetIOLinkStatus(IntPtr DeviceHandle, ref uint IOLinkStatus);

        /// <summary>
        /// Each PT point pairs a Pos with a Time, both doubles passed by value.
        /// mAcm_AxCheckPTBuffer, mAcm_AxResetPTData and mAcm_AxStartPT take the same axis handle.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxAddPTData")]
        public static extern uint mAcm_AxAddPTData(IntPtr AxisHandle, double Pos, double Time);

        /// <summary>
        /// MasterAxisHandle is a second axis handle from mAcm_AxOpen, passed by value. The four
        /// offsets and scalings are doubles. CamTableID is the identifier used with the Dev CAM
        /// table bindings.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxCamInAx")]
        public static extern uint mAcm_AxCamInAx(IntPtr AxisHandle, IntPtr MasterAxisHandle, double MasterOffset, double SlaveOffset, double MasterScaling, double SlaveScaling, uint CamTableID, uint RefSrc);

        [DllImport(DriverDll, EntryPoint = "Acm_AxChangePos")]
        public static extern uint mAcm_AxChangePos(IntPtr AxisHandle, double NewPos);

        /// <summary>
        /// mAcm_AxChangeVel takes a double. The ByRate form below takes a uint Rate, so it accepts
        /// only whole non-negative values: 50.5 needs an explicit cast and arrives as 50.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxChangeVel")]
        public static extern uint mAcm_AxChangeVel(IntPtr AxisHandle, double NewVel);

        [DllImport(DriverDll, EntryPoint = "Acm_AxChangeVelByRate")]
        public static extern uint mAcm_AxChangeVelByRate(IntPtr AxisHandle, uint Rate);

        [DllImport(DriverDll, EntryPoint = "Acm_AxChangeVelEx")]
        public static extern uint mAcm_AxChangeVelEx(IntPtr AxisHandle, double NewVel, double NewAcc, double NewDec);

        [DllImport(DriverDll, EntryPoint = "Acm_AxChangeVelExByRate")]
        public static extern uint mAcm_AxChangeVelExByRate(IntPtr AxisHandle, uint Rate, double NewAcc, double NewDec);

        /// <summary>
        /// FreeBlock is a ushort written through its address, so the most it can report is 65535.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxCheckPTBuffer")]
        public static extern uint mAcm_AxCheckPTBuffer(IntPtr AxisHandle, ref ushort FreeBlock);

        [DllImport(DriverDll, EntryPoint = "Acm_AxClose")]
        public static extern uint mAcm_AxClose(ref IntPtr AxisHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_AxDiGetBit")]
        public static extern uint mAcm_AxDiGetBit(IntPtr AxisHandle, ushort DiChannel, ref byte BitData);

        [DllImport(DriverDll, EntryPoint = "Acm_AxDiGetByte")]
        public static extern uint mAcm_AxDiGetByte(IntPtr AxisHandle, ushort DiPort, ref byte ByteData);

        [DllImport(DriverDll, EntryPoint = "Acm_AxDoGetBit")]
        public static extern uint mAcm_AxDoGetBit(IntPtr AxisHandle, ushort DoChannel, ref byte BitData);

        [DllImport(DriverDll, EntryPoint = "Acm_AxDoGetByte")]
        public static extern uint mAcm_AxDoGetByte(IntPtr AxisHandle, ushort DOPort, ref byte ByteData);

        [DllImport(DriverDll, EntryPoint = "Acm_AxDoSetBit")]
        public static extern uint mAcm_AxDoSetBit(IntPtr AxisHandle, ushort DoChannel, byte BitData);

        [DllImport(DriverDll, EntryPoint = "Acm_AxDoSetByte")]
        public static extern uint mAcm_AxDoSetByte(IntPtr AxisHandle, ushort DOPort, byte ByteData);

        /// <summary>
        /// RefMasterSrc and Direction are signed shorts. mAcm_AxJog and mAcm_AxMoveVel take an
        /// unsigned ushort Direction instead.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxGantryInAx")]
        public static extern uint mAcm_AxGantryInAx(IntPtr AxisHandle, IntPtr MasterAxisHandle, short RefMasterSrc, short Direction);

        /// <summary>
        /// Numerator and Denominator are signed ints passed by value, so either one may be
        /// negative. RefSrc and Absolute are uints.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxGearInAx")]
        public static extern uint mAcm_AxGearInAx(IntPtr AxisHandle, IntPtr MasterAxisHandle, int Numerator, int Denominator, uint RefSrc, uint Absolute);

        /// <summary>
        /// Each position read writes one double through its address. The actual, command, machine
        /// and lag readings each bind their own entry point.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxGetActualPosition")]
        public static extern uint mAcm_AxGetActualPosition(IntPtr AxisHandle, ref double Position);

        [DllImport(DriverDll, EntryPoint = "Acm_AxGetCmdPosition")]
        public static extern uint mAcm_AxGetCmdPosition(IntPtr AxisHandle, ref double Position);

        [DllImport(DriverDll, EntryPoint = "Acm_AxGetCmdVelocity")]
        public static extern uint mAcm_AxGetCmdVelocity(IntPtr AxisHandle, ref double Velocity);

        [DllImport(DriverDll, EntryPoint = "Acm_AxGetCmpData")]
        public static extern uint mAcm_AxGetCmpData(IntPtr AxisHandle, ref double CmpPosition);

        /// <summary>
        /// CurIndex and RemainCount both come back from one call through their addresses.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxGetCmpTableStatus")]
        public static extern uint mAcm_AxGetCmpTableStatus(IntPtr AxisHandle, ref uint CurIndex, ref uint RemainCount);

        [DllImport(DriverDll, EntryPoint = "Acm_AxGetLagCounter")]
        public static extern uint mAcm_AxGetLagCounter(IntPtr AxisHandle, ref double Position);

        [DllImport(DriverDll, EntryPoint = "Acm_AxGetLatchBufferStatus")]
        public static extern uint mAcm_AxGetLatchBufferStatus(IntPtr AxisHandle, ref uint RemainCnt, ref uint SpaceCnt);

        /// <summary>
        /// PositionNo passes as a uint by value. The latched value comes back through Position's
        /// address.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxGetLatchData")]
        public static extern uint mAcm_AxGetLatchData(IntPtr AxisHandle, uint PositionNo, ref double Position);

        [DllImport(DriverDll, EntryPoint = "Acm_AxGetLatchFlag")]
        public static extern uint mAcm_AxGetLatchFlag(IntPtr AxisHandle, ref byte LatchFlag);

        [DllImport(DriverDll, EntryPoint = "Acm_AxGetMachPosition")]
        public static extern uint mAcm_AxGetMachPosition(IntPtr AxisHandle, ref double Position);

        /// <summary>
        /// Status comes back as one uint through its address. mAcm_AxGetMotionStatus has the same
        /// shape.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxGetMotionIO")]
        public static extern uint mAcm_AxGetMotionIO(IntPtr AxisHandle, ref uint Status);

        [DllImport(DriverDll, EntryPoint = "Acm_AxGetMotionStatus")]
        public static extern uint mAcm_AxGetMotionStatus(IntPtr AxisHandle, ref uint Status);

        /// <summary>
        /// Reads the axis state into a ushort through its address. mAcm_GpGetState and
        /// mAcm_RbGetState do the same for group and robot handles.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxGetState")]
        public static extern uint mAcm_AxGetState(IntPtr AxisHandle, ref ushort State);

        /// <summary>
        /// mAcm_AxHome and mAcm_AxMoveHome share one signature, with HomeMode and DirMode as uints,
        /// but bind different native entry points.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxHome")]
        public static extern uint mAcm_AxHome(IntPtr AxisHandle, uint HomeMode, uint DirMode);

        [DllImport(DriverDll, EntryPoint = "Acm_AxJog")]
        public static extern uint mAcm_AxJog(IntPtr AxisHandle, ushort Direction);

        /// <summary>
        /// Pos, Vel and Time are three pinned double arrays that share one count, Num. The managed
        /// side does not check that all three hold Num entries.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxLoadPVTTable")]
        public static extern uint mAcm_AxLoadPVTTable(IntPtr AxisHandle, double[] Pos, double[] Vel, double[] Time, uint Num);

        [DllImport(DriverDll, EntryPoint = "Acm_AxMoveAbs")]
        public static extern uint mAcm_AxMoveAbs(IntPtr AxisHandle, double Position);

        [DllImport(DriverDll, EntryPoint = "Acm_AxMoveHome")]
        public static extern uint mAcm_AxMoveHome(IntPtr AxisHandle, uint HomeMode, uint DirMode);

        [DllImport(DriverDll, EntryPoint = "Acm_AxMoveImpose")]
        public static extern uint mAcm_AxMoveImpose(IntPtr AxisHandle, double Position, double NewVel);

        [DllImport(DriverDll, EntryPoint = "Acm_AxMoveRel")]
        public static extern uint mAcm_AxMoveRel(IntPtr AxisHandle, double Distance);

        [DllImport(DriverDll, EntryPoint = "Acm_AxMoveVel")]
        public static extern uint mAcm_AxMoveVel(IntPtr AxisHandle, ushort Direction);

        /// <summary>
        /// Opens one axis of a device. DeviceHandle comes from mAcm_DevOpen, and PhyAxis picks the
        /// axis as a ushort. The new handle is written into the caller's AxisHandle variable, which
        /// every Ax binding and mAcm_GpAddAxis take from then on.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxOpen")]
        public static extern uint mAcm_AxOpen(IntPtr DeviceHandle, ushort PhyAxis, ref IntPtr AxisHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_AxPhaseAx")]
        public static extern uint mAcm_AxPhaseAx(IntPtr AxisHandle, double Acc, double Dec, double PhaseSpeed, double PhaseDist);

        /// <summary>
        /// Same shape as the Daq latch-buffer read. The double array is filled in place, and
        /// DataCnt goes by address, so it can change during the call.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxReadLatchBuffer")]
        public static extern uint mAcm_AxReadLatchBuffer(IntPtr AxisHandle, double[] LatchDataArray, ref uint DataCnt);

        /// <summary>
        /// OnOff is a uint, as it is in mAcm_AxSetErcOn and mAcm_AxSetSvOn, and passes by value.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxResetAlm")]
        public static extern uint mAcm_AxResetAlm(IntPtr AxisHandle, uint OnOff);

        [DllImport(DriverDll, EntryPoint = "Acm_AxResetError")]
        public static extern uint mAcm_AxResetError(IntPtr AxisHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_AxResetLatch")]
        public static extern uint mAcm_AxResetLatch(IntPtr AxisHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_AxResetLatchBuffer")]
        public static extern uint mAcm_AxResetLatchBuffer(IntPtr AxisHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_AxResetPTData")]
        public static extern uint mAcm_AxResetPTData(IntPtr AxisHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_AxResetPVTTable")]
        public static extern uint mAcm_AxResetPVTTable(IntPtr AxisHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_AxSetActualPosition")]
        public static extern uint mAcm_AxSetActualPosition(IntPtr AxisHandle, double Position);

        /// <summary>
        /// Takes an int, while mAcm_AxSetCmdPosition takes a double. This form therefore carries
        /// only whole values from -2147483648 to 2147483647.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxSetCmdPosi_Pulse")]
        public static extern uint mAcm_AxSetCmdPosi_Pulse(IntPtr AxisHandle, int CmdPosition);

        [DllImport(DriverDll, EntryPoint = "Acm_AxSetCmdPosition")]
        public static extern uint mAcm_AxSetCmdPosition(IntPtr AxisHandle, double Position);

        [DllImport(DriverDll, EntryPoint = "Acm_AxSetCmpAuto")]
        public static extern uint mAcm_AxSetCmpAuto(IntPtr AxisHandle, double Start, double End, double Interval);

        [DllImport(DriverDll, EntryPoint = "Acm_AxSetCmpDO")]
        public static extern uint mAcm_AxSetCmpDO(IntPtr AxisHandle, uint DOValue);

        [DllImport(DriverDll, EntryPoint = "Acm_AxSetCmpData")]
        public static extern uint mAcm_AxSetCmpData(IntPtr AxisHandle, double CmpPosition);

        /// <summary>
        /// Same shape as mAcm_DaqCntSetCmpTable: a pinned double array read in place, with a signed
        /// int count.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxSetCmpTable")]
        public static extern uint mAcm_AxSetCmpTable(IntPtr AxisHandle, double[] TableArray, int ArrayCount);

        [DllImport(DriverDll, EntryPoint = "Acm_AxSetErcOn")]
        public static extern uint mAcm_AxSetErcOn(IntPtr AxisHandle, uint OnOff);

        [DllImport(DriverDll, EntryPoint = "Acm_AxSetExtDrive")]
        public static extern uint mAcm_AxSetExtDrive(IntPtr AxisHandle, ushort ExtDrvMode);

        [DllImport(DriverDll, EntryPoint = "Acm_AxSetSvOn")]
        public static extern uint mAcm_AxSetSvOn(IntPtr AxisHandle, uint OnOff);

        /// <summary>
        /// The simulation start bindings differ only in their extra argument: none here, then an
        /// absolute end point, a relative distance, or a ushort drive direction. mAcm_AxSimStop
        /// takes just the handle.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxSimStart")]
        public static extern uint mAcm_AxSimStart(IntPtr AxisHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_AxSimStartSuspendAbs")]
        public static extern uint mAcm_AxSimStartSuspendAbs(IntPtr AxisHandle, double EndPoint);

        [DllImport(DriverDll, EntryPoint = "Acm_AxSimStartSuspendRel")]
        public static extern uint mAcm_AxSimStartSuspendRel(IntPtr AxisHandle, double Distance);

        [DllImport(DriverDll, EntryPoint = "Acm_AxSimStartSuspendVel")]
        public static extern uint mAcm_AxSimStartSuspendVel(IntPtr AxisHandle, ushort DriveDir);

        [DllImport(DriverDll, EntryPoint = "Acm_AxSimStop")]
        public static extern uint mAcm_AxSimStop(IntPtr AxisHandle);

        /// <summary>
        /// RNum is a byte, so 0 to 255 is the whole range that can be passed. mAcm_AxStartPVT takes
        /// the same type.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxStartPT")]
        public static extern uint mAcm_AxStartPT(IntPtr AxisHandle, byte RNum);

        [DllImport(DriverDll, EntryPoint = "Acm_AxStartPVT")]
        public static extern uint mAcm_AxStartPVT(IntPtr AxisHandle, byte RNum);

        [DllImport(DriverDll, EntryPoint = "Acm_AxStartSoftLatch")]
        public static extern uint mAcm_AxStartSoftLatch(IntPtr AxisHandle);

        /// <summary>
        /// mAcm_AxStopDecEx adds a NewDec double, while mAcm_AxStopDec and mAcm_AxStopEmg take only
        /// the handle.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxStopDec")]
        public static extern uint mAcm_AxStopDec(IntPtr AxisHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_AxStopDecEx")]
        public static extern uint mAcm_AxStopDecEx(IntPtr AxisHandle, double NewDec);

        [DllImport(DriverDll, EntryPoint = "Acm_AxStopEmg")]
        public static extern uint mAcm_AxStopEmg(IntPtr AxisHandle);

        /// <summary>
        /// StartVectorArray is a pinned short array, and WorkingPlane is a byte. MasterGroupHandle
        /// is a group handle built through mAcm_GpAddAxis, so this call ties an axis to a group.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_AxTangentInGp")]
        public static extern uint mAcm_AxTangentInGp(IntPtr AxisHandle, IntPtr MasterGroupHandle, short[] StartVectorArray, byte WorkingPlane, short Direction);

        [DllImport(DriverDll, EntryPoint = "Acm_AxTriggerLatch")]
        public static extern uint mAcm_AxTriggerLatch(IntPtr AxisHandle);

        /// <summary>
        /// The group handle goes by address, so the native side can write a group handle into the
        /// caller's variable. This binding and mAcm_GpClose are the only Gp bindings that take the
        /// group handle by address. The variable needs a starting value, such as IntPtr.Zero,
        /// because it goes by ref.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GpAddAxis")]
        public static extern uint mAcm_GpAddAxis(ref IntPtr GroupHandle, IntPtr AxisHandle);

        /// <summary>
        /// MoveCmd and MoveMode are ushorts, and FH and FL are doubles. The end-point and
        /// center-point arrays are pinned and read in place, with ArrayElements by address.
        /// mAcm_GpGetPathIndexStatus returns the same set of fields for one entry, by address.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GpAddPath")]
        public static extern uint mAcm_GpAddPath(IntPtr GroupHandle, ushort MoveCmd, ushort MoveMode, double FH, double FL, double[] EndPoint_DataArray, double[] CenPoint_DataArray, ref uint ArrayElements);

        [DllImport(DriverDll, EntryPoint = "Acm_GpAddPathDwell")]
        public static extern uint mAcm_GpAddPathDwell(IntPtr GroupHandle, double DelayTime, byte EnableAuxOutput);

        [DllImport(DriverDll, EntryPoint = "Acm_GpChangeVel")]
        public static extern uint mAcm_GpChangeVel(IntPtr GroupHandle, double NewVelocity);

        [DllImport(DriverDll, EntryPoint = "Acm_GpChangeVelByRate")]
        public static extern uint mAcm_GpChangeVelByRate(IntPtr GroupHandle, uint Rate);

        [DllImport(DriverDll, EntryPoint = "Acm_GpClose")]
        public static extern uint mAcm_GpClose(ref IntPtr GroupHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_GpGetCmdVel")]
        public static extern uint mAcm_GpGetCmdVel(IntPtr GroupHandle, ref double CmdVel);

        [DllImport(DriverDll, EntryPoint = "Acm_GpGetPathIndexStatus")]
        public static extern uint mAcm_GpGetPathIndexStatus(IntPtr GroupHandle, uint Index, ref ushort CmdFunc, ref ushort MoveMode, ref double FH, ref double FL, double[] EndPoint_DataArray, double[] CenPoint_DataArray, ref uint ArrayElements);

        /// <summary>
        /// CurIndex, CurCmdFunc, RemainCount and FreeSpaceCount come back from one call, each
        /// through its own address.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GpGetPathStatus")]
        public static extern uint mAcm_GpGetPathStatus(IntPtr GroupHandle, ref uint CurIndex, ref uint CurCmdFunc, ref uint RemainCount, ref uint FreeSpaceCount);

        [DllImport(DriverDll, EntryPoint = "Acm_GpGetState")]
        public static extern uint mAcm_GpGetState(IntPtr GroupHandle, ref ushort GpState);

        /// <summary>
        /// Writes a new path handle and a total count into the caller's variables. mAcm_GpMovePath,
        /// mAcm_GpMoveSelPath and mAcm_GpUnloadPath take that path handle. FilePath is converted to
        /// ANSI.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GpLoadPath")]
        public static extern uint mAcm_GpLoadPath(IntPtr GroupHandle, string FilePath, ref IntPtr PathHandle, ref uint TotalCount);

        /// <summary>
        /// Takes a center array and an end array, a count by address, and a signed short Direction.
        /// The circular and helix bindings below share this shape, and the _3P forms use RefArray
        /// in place of CenterArray.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GpMove3DArcAbs")]
        public static extern uint mAcm_GpMove3DArcAbs(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, ref uint ArrayElements, short Direction);

        /// <summary>
        /// The _V forms replace the end array with a normal-vector array and add a double Degree.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GpMove3DArcAbs_V")]
        public static extern uint mAcm_GpMove3DArcAbs_V(IntPtr GroupHandle, double[] CenterArray, double[] NormalVectorArray, double Degree, ref uint ArrayElements, short Direction);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMove3DArcRel")]
        public static extern uint mAcm_GpMove3DArcRel(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, ref uint ArrayElements, short Direction);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMove3DArcRel_V")]
        public static extern uint mAcm_GpMove3DArcRel_V(IntPtr GroupHandle, double[] CenterArray, double[] NormalVectorArray, double Degree, ref uint ArrayElements, short Direction);

        /// <summary>
        /// Takes an array of group handles plus its count. An IntPtr array is blittable, so it is
        /// pinned and passed as a pointer to its first handle.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveAllPath")]
        public static extern uint mAcm_GpMoveAllPath(IntPtr[] GroupHandleArray, uint HandleCount);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveArcAbs_Angle")]
        public static extern uint mAcm_GpMoveArcAbs_Angle(IntPtr GroupHandle, double[] CenterArray, double Degree, ref uint ArrayElements, short Direction);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveArcRel_Angle")]
        public static extern uint mAcm_GpMoveArcRel_Angle(IntPtr GroupHandle, double[] CenterArray, double Degree, ref uint ArrayElements, short Direction);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveCircularAbs")]
        public static extern uint mAcm_GpMoveCircularAbs(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, ref uint ArrayElements, short Direction);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveCircularAbs_3P")]
        public static extern uint mAcm_GpMoveCircularAbs_3P(IntPtr GroupHandle, double[] RefArray, double[] EndArray, ref uint ArrayElements, short Direction);

        /// <summary>
        /// Degree is a ushort here, while the arc _Angle bindings above take a double. A value of
        /// 90.5 needs an explicit cast and arrives as 90, and a negative angle cannot be passed.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveCircularAbs_Angle")]
        public static extern uint mAcm_GpMoveCircularAbs_Angle(IntPtr GroupHandle, double[] CenterArray, ushort Degree, ref uint ArrayElements, short Direction);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveCircularRel")]
        public static extern uint mAcm_GpMoveCircularRel(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, ref uint ArrayElements, short Direction);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveCircularRel_3P")]
        public static extern uint mAcm_GpMoveCircularRel_3P(IntPtr GroupHandle, double[] RefArray, double[] EndArray, ref uint ArrayElements, short Direction);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveCircularRel_Angle")]
        public static extern uint mAcm_GpMoveCircularRel_Angle(IntPtr GroupHandle, double[] CenterArray, ushort Degree, ref uint ArrayElements, short Direction);

        /// <summary>
        /// The direct, linear and sync moves all take one double array and a count by address. They
        /// differ only in the entry point they bind.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveDirectAbs")]
        public static extern uint mAcm_GpMoveDirectAbs(IntPtr GroupHandle, double[] PositionArray, ref uint ArrayElements);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveDirectRel")]
        public static extern uint mAcm_GpMoveDirectRel(IntPtr GroupHandle, double[] DistanceArray, ref uint ArrayElements);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveHelixAbs")]
        public static extern uint mAcm_GpMoveHelixAbs(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, ref uint ArrayElements, short Direction);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveHelixAbs_3P")]
        public static extern uint mAcm_GpMoveHelixAbs_3P(IntPtr GroupHandle, double[] RefArray, double[] EndArray, ref uint ArrayElements, short Direction);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveHelixAbs_Angle")]
        public static extern uint mAcm_GpMoveHelixAbs_Angle(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, ref uint ArrayElements, short Direction);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveHelixRel")]
        public static extern uint mAcm_GpMoveHelixRel(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, ref uint ArrayElements, short Direction);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveHelixRel_3P")]
        public static extern uint mAcm_GpMoveHelixRel_3P(IntPtr GroupHandle, double[] RefArray, double[] EndArray, ref uint ArrayElements, short Direction);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveHelixRel_Angle")]
        public static extern uint mAcm_GpMoveHelixRel_Angle(IntPtr GroupHandle, double[] CenterArray, double[] EndArray, ref uint ArrayElements, short Direction);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveLinearAbs")]
        public static extern uint mAcm_GpMoveLinearAbs(IntPtr GroupHandle, double[] PositionArray, ref uint ArrayElements);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveLinearRel")]
        public static extern uint mAcm_GpMoveLinearRel(IntPtr GroupHandle, double[] DistanceArray, ref uint ArrayElements);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMovePath")]
        public static extern uint mAcm_GpMovePath(IntPtr GroupHandle, IntPtr PathHandle);

        /// <summary>
        /// StartIndex and EndIndex are uints, and Repeat is a byte from 0 to 255.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveSelPath")]
        public static extern uint mAcm_GpMoveSelPath(IntPtr GroupHandle, IntPtr PathHandle, uint StartIndex, uint EndIndex, byte Repeat);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveSyncAbs")]
        public static extern uint mAcm_GpMoveSyncAbs(IntPtr GroupHandle, double[] PositionArray, ref uint ArrayElements);

        [DllImport(DriverDll, EntryPoint = "Acm_GpMoveSyncRel")]
        public static extern uint mAcm_GpMoveSyncRel(IntPtr GroupHandle, double[] DistanceArray, ref uint ArrayElements);

        /// <summary>
        /// Pause, resume, both stops and reset error take only the group handle. mAcm_GpStopDecEx
        /// also takes a NewDec double.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GpPauseMotion")]
        public static extern uint mAcm_GpPauseMotion(IntPtr GroupHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_GpRemAxis")]
        public static extern uint mAcm_GpRemAxis(IntPtr GroupHandle, IntPtr AxisHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_GpResetError")]
        public static extern uint mAcm_GpResetError(IntPtr GroupHandle);

        /// <summary>
        /// Takes the path handle by address, so the native side can rewrite the caller's variable.
        /// mAcm_RbResetPath does the same for robot paths.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GpResetPath")]
        public static extern uint mAcm_GpResetPath(ref IntPtr PathHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_GpResumeMotion")]
        public static extern uint mAcm_GpResumeMotion(IntPtr GroupHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_GpStopDec")]
        public static extern uint mAcm_GpStopDec(IntPtr GroupHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_GpStopDecEx")]
        public static extern uint mAcm_GpStopDecEx(IntPtr GroupHandle, double NewDec);

        [DllImport(DriverDll, EntryPoint = "Acm_GpStopEmg")]
        public static extern uint mAcm_GpStopEmg(IntPtr GroupHandle);

        /// <summary>
        /// The group handle goes by value but the path handle by address, so the unload can change
        /// the caller's path variable.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GpUnloadPath")]
        public static extern uint mAcm_GpUnloadPath(IntPtr GroupHandle, ref IntPtr PathHandle);

        /// <summary>
        /// Private and pointer-based, like the map bindings. The caller supplies the buffer as raw
        /// memory, and the length goes by address so the native side can update it.
        /// mAcm_GmGetToolLengthOffset below has the same contract.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GmGetCompensationRadius")]
        private static extern uint Acm_GmGetCompensationRadius(IntPtr GmHandle, IntPtr HToToolRadiusOffset_Pointer, ref uint CRArrayLength);

        [DllImport(DriverDll, EntryPoint = "Acm_GmGetToolLengthOffset")]
        private static extern uint Acm_GmGetToolLengthOffset(IntPtr GmHandle, IntPtr HToToolLengthOffset_Pointer, ref uint TLOArrayLength);

        /// <summary>
        /// Each Gm binding takes the handle written by mAcm_GmOpen. Break points are addressed by a
        /// uint number.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GmAddBreakPoint")]
        public static extern uint mAcm_GmAddBreakPoint(IntPtr GmHandle, uint UBreakPoint);

        [DllImport(DriverDll, EntryPoint = "Acm_GmClearBreakPoint")]
        public static extern uint mAcm_GmClearBreakPoint(IntPtr GmHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_GmClose")]
        public static extern uint mAcm_GmClose(IntPtr GmHandle);

        /// <summary>
        /// InputCmd passes as a temporary ANSI string that is valid only for the duration of the
        /// call.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GmCommand")]
        public static extern uint mAcm_GmCommand(IntPtr GmHandle, string InputCmd);

        /// <summary>
        /// The DXF conversion bindings take no handle, so they need nothing from mAcm_DevOpen. Each
        /// one passes ArrayLength by address.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GmDxfToGCodeFile")]
        public static extern uint mAcm_GmDxfToGCodeFile(string DxfFilePath, double DxfProportion, string GCodeFilePath, ref uint ArrayLength);

        [DllImport(DriverDll, EntryPoint = "Acm_GmDxfToGCodeFileEx")]
        public static extern uint mAcm_GmDxfToGCodeFileEx(string DxfFilePath, double DxfProportion, uint Ellipse_Cut_Min_Angel, uint Spline_Cut_Step, string GCodeFilePath, ref uint ArrayLength);

        /// <summary>
        /// The text forms write G-code into a StringBuilder. ArrayLength goes by address as well,
        /// but the marshaler allocates only what the builder's capacity allows.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GmDxfToGCodeText")]
        public static extern uint mAcm_GmDxfToGCodeText(string DxfFilePath, double DxfProportion, StringBuilder GCodeBuffer, ref uint ArrayLength);

        /// <summary>
        /// The Ex forms add two uint settings before the output argument. Otherwise they match the
        /// plain forms.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GmDxfToGCodeTextEx")]
        public static extern uint mAcm_GmDxfToGCodeTextEx(string DxfFilePath, double DxfProportion, uint Ellipse_Cut_Min_Angel, uint Spline_Cut_Step, StringBuilder GCodeBuffer, ref uint ArrayLength);

        /// <summary>
        /// CurrentCmd is a StringBuilder buffer, and Buflength goes by address beside it.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GmGetCurrentCommand")]
        public static extern uint mAcm_GmGetCurrentCommand(IntPtr GmHandle, StringBuilder CurrentCmd, ref uint Buflength);

        [DllImport(DriverDll, EntryPoint = "Acm_GmGetCurrentFeedRate")]
        public static extern uint mAcm_GmGetCurrentFeedRate(IntPtr GmHandle, ref double CurrentFeedRate);

        [DllImport(DriverDll, EntryPoint = "Acm_GmGetCurrentRow")]
        public static extern uint mAcm_GmGetCurrentRow(IntPtr GmHandle, ref uint CurrentRow);

        /// <summary>
        /// ErrorCode here is a uint parameter name, not the ErrorCode enum. To compare a returned
        /// value, cast it, as in (ErrorCode)code == ErrorCode.GmSyntaxError.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GmGetError")]
        public static extern uint mAcm_GmGetError(IntPtr GmHandle, ref uint ErrorCode, ref uint LastError);

        [DllImport(DriverDll, EntryPoint = "Acm_GmGetErrorMessage")]
        public static extern uint mAcm_GmGetErrorMessage(IntPtr GmHandle, StringBuilder ErrorMessage, ref uint MessageLength);

        [DllImport(DriverDll, EntryPoint = "Acm_GmGetFastFeedRate")]
        public static extern uint mAcm_GmGetFastFeedRate(IntPtr GmHandle, ref double FastFeedRate);

        /// <summary>
        /// UAxis picks the axis as a uint, and the ratio comes back as a double through its
        /// address.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GmGetFastFeedRateRatio")]
        public static extern uint mAcm_GmGetFastFeedRateRatio(IntPtr GmHandle, uint UAxis, ref double FastFeedRateRatio);

        [DllImport(DriverDll, EntryPoint = "Acm_GmGetFeedRate")]
        public static extern uint mAcm_GmGetFeedRate(IntPtr GmHandle, ref double FeedRate);

        [DllImport(DriverDll, EntryPoint = "Acm_GmGetFeedRateRatio")]
        public static extern uint mAcm_GmGetFeedRateRatio(IntPtr GmHandle, ref double FeedRateRatio);

        [DllImport(DriverDll, EntryPoint = "Acm_GmGetMacro")]
        public static extern uint mAcm_GmGetMacro(IntPtr GmHandle, uint UMacroCmd, StringBuilder MacroCmdContent, ref uint MarcoCmdContentLength);

        /// <summary>
        /// MacroArray is an IntPtr array filled in place. The marshaler treats each entry as an
        /// opaque pointer and does not read what it points to.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GmGetMacroArray")]
        public static extern uint mAcm_GmGetMacroArray(IntPtr GmHandle, IntPtr[] MacroArray, ref uint MacroArrayLength);

        [DllImport(DriverDll, EntryPoint = "Acm_GmGetModuleRange")]
        public static extern uint mAcm_GmGetModuleRange(IntPtr GmHandle, ref uint ModuleRange);

        [DllImport(DriverDll, EntryPoint = "Acm_GmGetOptionPause")]
        public static extern uint mAcm_GmGetOptionPause(IntPtr GmHandle, ref uint Temp);

        [DllImport(DriverDll, EntryPoint = "Acm_GmGetOptionSkip")]
        public static extern uint mAcm_GmGetOptionSkip(IntPtr GmHandle, ref uint Temp);

        /// <summary>
        /// Buffer is declared as one ref uint rather than an array, so the address handed over is
        /// that of a single 4-byte variable. BufferLength also goes by address.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GmGetPattern")]
        public static extern uint mAcm_GmGetPattern(IntPtr GmHandle, uint GaldalorPatternId, ref uint Buffer, ref uint BufferLength);

        /// <summary>
        /// PointArray is a pinned double array that this call fills in place and mAcm_GmSetPoint
        /// reads, each for the uint PointID given.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GmGetPoint")]
        public static extern uint mAcm_GmGetPoint(IntPtr GmHandle, uint PointID, double[] PointArray);

        [DllImport(DriverDll, EntryPoint = "Acm_GmGetState")]
        public static extern uint mAcm_GmGetState(IntPtr GmHandle, ref uint Temp);

        /// <summary>
        /// JobFilePath is converted to ANSI. ErrorRow is written back through its address alongside
        /// the returned status.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GmLoadJob")]
        public static extern uint mAcm_GmLoadJob(IntPtr GmHandle, string JobFilePath, ref uint ErrorRow);

        [DllImport(DriverDll, EntryPoint = "Acm_GmLoadPoint")]
        public static extern uint mAcm_GmLoadPoint(IntPtr GmHandle, string FilePath);

        /// <summary>
        /// Writes the new handle into GmHandle for all the Gm bindings. The DeviceHandle it takes
        /// comes from mAcm_DevOpen, so that call must succeed first.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GmOpen")]
        public static extern uint mAcm_GmOpen(IntPtr DeviceHandle, ref IntPtr GmHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_GmRemoveAxisFromSystem")]
        public static extern uint mAcm_GmRemoveAxisFromSystem(IntPtr GmHandle, uint UAxisId);

        [DllImport(DriverDll, EntryPoint = "Acm_GmRemoveBreakPoint")]
        public static extern uint mAcm_GmRemoveBreakPoint(IntPtr GmHandle, uint UBreakPoint);

        [DllImport(DriverDll, EntryPoint = "Acm_GmResetJob")]
        public static extern uint mAcm_GmResetJob(IntPtr GmHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_GmResetPoint")]
        public static extern uint mAcm_GmResetPoint(IntPtr GmHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_GmSavePoint")]
        public static extern uint mAcm_GmSavePoint(IntPtr GmHandle, string FilePath);

        [DllImport(DriverDll, EntryPoint = "Acm_GmSetCompensationRadius")]
        public static extern uint mAcm_GmSetCompensationRadius(IntPtr GmHandle, uint DValue, double Radius);

        [DllImport(DriverDll, EntryPoint = "Acm_GmSetFastFeedRate")]
        public static extern uint mAcm_GmSetFastFeedRate(IntPtr GmHandle, double FastFeedRate);

        [DllImport(DriverDll, EntryPoint = "Acm_GmSetFastFeedRateRatio")]
        public static extern uint mAcm_GmSetFastFeedRateRatio(IntPtr GmHandle, uint UAxis, double FastFeedRateRatio);

        [DllImport(DriverDll, EntryPoint = "Acm_GmSetFeedRate")]
        public static extern uint mAcm_GmSetFeedRate(IntPtr GmHandle, double FeedRate);

        [DllImport(DriverDll, EntryPoint = "Acm_GmSetFeedRateRatio")]
        public static extern uint mAcm_GmSetFeedRateRatio(IntPtr GmHandle, double FeedRateRatio);

        /// <summary>
        /// The delegate is turned into a native function pointer for the call. That pointer stays
        /// valid only while the delegate object is reachable, so the caller must keep a reference,
        /// for example in a field, for as long as the driver may call back. Otherwise the garbage
        /// collector can reclaim it. mAcm_GmSetPreCustomFunction and
        /// mAcm_GmSetPreMotionCustomFunctionKauto follow the same rule.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GmSetFinalCustomFunction")]
        public static extern uint mAcm_GmSetFinalCustomFunction(IntPtr GmHandle, ptrCustomFunctionCallback CallBack);

        [DllImport(DriverDll, EntryPoint = "Acm_GmSetMacro")]
        public static extern uint mAcm_GmSetMacro(IntPtr GmHandle, uint UMacroCmd, string MacroCmdContent);

        [DllImport(DriverDll, EntryPoint = "Acm_GmSetModuleRange")]
        public static extern uint mAcm_GmSetModuleRange(IntPtr GmHandle, uint ModuleRange);

        [DllImport(DriverDll, EntryPoint = "Acm_GmSetOptionPause")]
        public static extern uint mAcm_GmSetOptionPause(IntPtr GmHandle, uint OptionPause);

        [DllImport(DriverDll, EntryPoint = "Acm_GmSetOptionSkip")]
        public static extern uint mAcm_GmSetOptionSkip(IntPtr GmHandle, uint OptionSkip);

        [DllImport(DriverDll, EntryPoint = "Acm_GmSetPoint")]
        public static extern uint mAcm_GmSetPoint(IntPtr GmHandle, uint PointID, double[] PointArray);

        [DllImport(DriverDll, EntryPoint = "Acm_GmSetPreCustomFunction")]
        public static extern uint mAcm_GmSetPreCustomFunction(IntPtr GmHandle, ptrCustomFunctionCallback CallBack);

        [DllImport(DriverDll, EntryPoint = "Acm_GmSetPreMotionCustomFunctionKauto")]
        public static extern uint mAcm_GmSetPreMotionCustomFunctionKauto(IntPtr GmHandle, ptrMotionCustomFunctionCallback Callback);

        [DllImport(DriverDll, EntryPoint = "Acm_GmSetToolLengthOffset")]
        public static extern uint mAcm_GmSetToolLengthOffset(IntPtr GmHandle, uint HValue, double ToolLengthOffset);

        /// <summary>
        /// GCodeBuffer receives text, with GCodeLength by address. The StringBuilder's capacity is
        /// what bounds the native writes.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GmUploadJob")]
        public static extern uint mAcm_GmUploadJob(IntPtr GmHandle, StringBuilder GCodeBuffer, ref uint GCodeLength);

        /// <summary>
        /// The Rb bindings mirror the Gp path, move, state and velocity bindings. They take the
        /// handle written by mAcm_RbOpen in place of a group handle.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_RbAddPath")]
        public static extern uint mAcm_RbAddPath(IntPtr RobotHandle, ushort MoveCmd, ushort MoveMode, double FH, double FL, double[] EndPoint_DataArray, double[] CenPoint_DataArray, ref uint ArrayElements);

        [DllImport(DriverDll, EntryPoint = "Acm_RbChangeVel")]
        public static extern uint mAcm_RbChangeVel(IntPtr RobotHandle, double NewVelocity);

        [DllImport(DriverDll, EntryPoint = "Acm_RbChangeVelByRate")]
        public static extern uint mAcm_RbChangeVelByRate(IntPtr RobotHandle, uint Rate);

        [DllImport(DriverDll, EntryPoint = "Acm_RbClose")]
        public static extern uint mAcm_RbClose(ref IntPtr RobotHandle);

        /// <summary>
        /// PositionArray is filled in place, and ArrayElement goes by value here. The Rb move
        /// bindings pass their count by address instead.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_RbGetActualPosition")]
        public static extern uint mAcm_RbGetActualPosition(IntPtr RobotHandle, double[] PositionArray, uint ArrayElement);

        /// <summary>
        /// ArmID picks the arm as a ushort. CurPosi has no count beside it, so its length is
        /// whatever the caller allocated.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_RbGetArmActualPosition")]
        public static extern uint mAcm_RbGetArmActualPosition(IntPtr RobotHandle, ushort ArmID, double[] CurPosi);

        [DllImport(DriverDll, EntryPoint = "Acm_RbGetArmCmdPosition")]
        public static extern uint mAcm_RbGetArmCmdPosition(IntPtr RobotHandle, ushort ArmID, double[] CurPosi);

        [DllImport(DriverDll, EntryPoint = "Acm_RbGetCmdPosition")]
        public static extern uint mAcm_RbGetCmdPosition(IntPtr RobotHandle, double[] PositionArray, uint ArrayElement);

        [DllImport(DriverDll, EntryPoint = "Acm_RbGetCmdVel")]
        public static extern uint mAcm_RbGetCmdVel(IntPtr RobotHandle, ref double CmdVel);

        [DllImport(DriverDll, EntryPoint = "Acm_RbGetPathIndexStatus")]
        public static extern uint mAcm_RbGetPathIndexStatus(IntPtr RobotHandle, uint Index, ref ushort CmdFunc, ref ushort MoveMode, ref double FH, ref double FL, double[] EndPoint_DataArray, double[] CenPoint_DataArray, ref uint ArrayElements);

        [DllImport(DriverDll, EntryPoint = "Acm_RbGetPathStatus")]
        public static extern uint mAcm_RbGetPathStatus(IntPtr RobotHandle, ref uint CurIndex, ref uint CurCmdFunc, ref uint RemainCount, ref uint FreeSpaceCount);

        [DllImport(DriverDll, EntryPoint = "Acm_RbGetState")]
        public static extern uint mAcm_RbGetState(IntPtr RobotHandle, ref ushort RbState);

        /// <summary>
        /// Both arrays are pinned: JointPosition is read in place and WorldPosition is written in
        /// place. Neither has a count argument.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_RbGetWorldPosFromJoint")]
        public static extern uint mAcm_RbGetWorldPosFromJoint(IntPtr RobotHandle, double[] JointPosition, double[] WorldPosition);

        [DllImport(DriverDll, EntryPoint = "Acm_RbJog")]
        public static extern uint mAcm_RbJog(IntPtr RobotHandle, ushort Direction);

        [DllImport(DriverDll, EntryPoint = "Acm_RbLoadPath")]
        public static extern uint mAcm_RbLoadPath(IntPtr RobotHandle, string FilePath, ref IntPtr PathHandle, ref uint TotalCount);

        [DllImport(DriverDll, EntryPoint = "Acm_RbMoveAbs")]
        public static extern uint mAcm_RbMoveAbs(IntPtr RobotHandle, double[] PosArray, ref uint ArrayElement);

        [DllImport(DriverDll, EntryPoint = "Acm_RbMoveArcAbs")]
        public static extern uint mAcm_RbMoveArcAbs(IntPtr RobotHandle, double[] CenPosArray, double[] EndPositionArray, ref uint ArrayElements, short Direction);

        [DllImport(DriverDll, EntryPoint = "Acm_RbMoveArcAbs_3P")]
        public static extern uint mAcm_RbMoveArcAbs_3P(IntPtr RobotHandle, double[] RefPosArray, double[] EndPositionArray, ref uint ArrayElements, short Direction);

        [DllImport(DriverDll, EntryPoint = "Acm_RbMoveArcRel")]
        public static extern uint mAcm_RbMoveArcRel(IntPtr RobotHandle, double[] CenPosArray, double[] EndPositionArray, ref uint ArrayElements, short Direction);

        [DllImport(DriverDll, EntryPoint = "Acm_RbMoveArcRel_3P")]
        public static extern uint mAcm_RbMoveArcRel_3P(IntPtr RobotHandle, double[] RefPosArray, double[] EndPositionArray, ref uint ArrayElements, short Direction);

        [DllImport(DriverDll, EntryPoint = "Acm_RbMoveDirectAbs")]
        public static extern uint mAcm_RbMoveDirectAbs(IntPtr RobotHandle, double[] PositionArray, ref uint ArrayElement);

        [DllImport(DriverDll, EntryPoint = "Acm_RbMoveDirectRel")]
        public static extern uint mAcm_RbMoveDirectRel(IntPtr RobotHandle, double[] PositionArray, ref uint ArrayElement);

        [DllImport(DriverDll, EntryPoint = "Acm_RbMoveLineAbs")]
        public static extern uint mAcm_RbMoveLineAbs(IntPtr RobotHandle, double[] PositionArray, ref uint ArrayElement);

        [DllImport(DriverDll, EntryPoint = "Acm_RbMoveLineRel")]
        public static extern uint mAcm_RbMoveLineRel(IntPtr RobotHandle, double[] PositionArray, ref uint ArrayElement);

        [DllImport(DriverDll, EntryPoint = "Acm_RbMovePath")]
        public static extern uint mAcm_RbMovePath(IntPtr RobotHandle, IntPtr PathHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_RbMoveRel")]
        public static extern uint mAcm_RbMoveRel(IntPtr RobotHandle, double[] PosArray, ref uint ArrayElement);

        [DllImport(DriverDll, EntryPoint = "Acm_RbMoveSelPath")]
        public static extern uint mAcm_RbMoveSelPath(IntPtr RobotHandle, IntPtr PathHandle, uint StartIndex, uint EndIndex, byte Repeat);

        /// <summary>
        /// Writes the robot handle into the caller's variable. DeviceHandle comes from
        /// mAcm_DevOpen.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_RbOpen")]
        public static extern uint mAcm_RbOpen(IntPtr DeviceHandle, ref IntPtr RobotHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_RbPauseMotion")]
        public static extern uint mAcm_RbPauseMotion(IntPtr RobotHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_RbResetError")]
        public static extern uint mAcm_RbResetError(IntPtr RobotHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_RbResetPath")]
        public static extern uint mAcm_RbResetPath(ref IntPtr PathHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_RbResumeMotion")]
        public static extern uint mAcm_RbResumeMotion(IntPtr RobotHandle);

        /// <summary>
        /// ArrayElement goes by value, and the position array is pinned and read in place.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_RbSetActPosition")]
        public static extern uint mAcm_RbSetActPosition(IntPtr RobotHandle, double[] PositionArray, uint ArrayElement);

        [DllImport(DriverDll, EntryPoint = "Acm_RbSetExtDrive")]
        public static extern uint mAcm_RbSetExtDrive(IntPtr RobotHandle, ushort ExtDrvMode);

        [DllImport(DriverDll, EntryPoint = "Acm_RbStopDec")]
        public static extern uint mAcm_RbStopDec(IntPtr RobotHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_RbStopEmg")]
        public static extern uint mAcm_RbStopEmg(IntPtr RobotHandle);

        [DllImport(DriverDll, EntryPoint = "Acm_RbUnloadPath")]
        public static extern uint mAcm_RbUnloadPath(IntPtr RobotHandle, ref IntPtr PathHandle);

        /// <summary>
        /// Channel properties go through the device handle with a uint channel number and a uint
        /// property number. The single form writes one double through its address, and the multi
        /// form fills a pinned double array in place.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GetChannelProperty")]
        public static extern uint mAcm_GetChannelProperty(IntPtr DeviceHandle, uint ChannelID, uint PropertyID, ref double Value);

        [DllImport(DriverDll, EntryPoint = "Acm_GetMultiChannelProperty")]
        public static extern uint mAcm_GetMultiChannelProperty(IntPtr DeviceHandle, uint PropertyID, uint StartChannelID, uint ChannelCount, double[] ValueArray);

        /// <summary>
        /// Five overloads on one entry point, chosen by the type of Value: a StringBuilder buffer,
        /// a double, int or uint variable by address, or a pinned uint array. Handle is typed as a
        /// plain IntPtr, so the compiler accepts any handle the caller holds.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GetProperty")]
        public static extern uint mAcm_GetProperty(IntPtr Handle, uint PropertyID, StringBuilder Value, ref uint BufferLength);

        /// <summary>
        /// BufferLength goes by address in every get overload, so the native side can update it.
        /// The variable behind Value is 8 bytes for a double and 4 bytes for an int or uint.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GetProperty")]
        public static extern uint mAcm_GetProperty(IntPtr Handle, uint PropertyID, ref double Value, ref uint BufferLength);

        [DllImport(DriverDll, EntryPoint = "Acm_GetProperty")]
        public static extern uint mAcm_GetProperty(IntPtr Handle, uint PropertyID, ref int Value, ref uint BufferLength);

        [DllImport(DriverDll, EntryPoint = "Acm_GetProperty")]
        public static extern uint mAcm_GetProperty(IntPtr Handle, uint PropertyID, ref uint Value, ref uint BufferLength);

        [DllImport(DriverDll, EntryPoint = "Acm_GetProperty")]
        public static extern uint mAcm_GetProperty(IntPtr Handle, uint PropertyID, uint[] Value, ref uint BufferLength);

        [DllImport(DriverDll, EntryPoint = "Acm_SetChannelProperty")]
        public static extern uint mAcm_SetChannelProperty(IntPtr DeviceHandle, uint ChannelID, uint PropertyID, double Value);

        [DllImport(DriverDll, EntryPoint = "Acm_SetMultiChannelProperty")]
        public static extern uint mAcm_SetMultiChannelProperty(IntPtr DeviceHandle, uint PropertyID, uint StartChannelID, uint ChannelCount, double[] ValueArray);

        /// <summary>
        /// The set overloads pass Value by address and BufferLength by value, so a set call cannot
        /// report a length back. The set side has only the double, int and uint forms.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_SetProperty")]
        public static extern uint mAcm_SetProperty(IntPtr Handle, uint PropertyID, ref double Value, uint BufferLength);

        [DllImport(DriverDll, EntryPoint = "Acm_SetProperty")]
        public static extern uint mAcm_SetProperty(IntPtr Handle, uint PropertyID, ref int Value, uint BufferLength);

        [DllImport(DriverDll, EntryPoint = "Acm_SetProperty")]
        public static extern uint mAcm_SetProperty(IntPtr Handle, uint PropertyID, ref uint Value, uint BufferLength);

        /// <summary>
        /// Private and pointer-based. DevListPtr is raw memory that the caller allocates and keeps
        /// valid through the call. MaxEntries passes as a uint, and OutEntries comes back through
        /// its address.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GetAvailableDevs")]
        private static extern uint Acm_GetAvailableDevs(IntPtr DevListPtr, uint MaxEntries, ref uint OutEntries);

        /// <summary>
        /// AxEvtStatusArray and GpEvtStatusArray are pinned uint arrays written in place, with
        /// their counts passed separately. Millisecond is a uint, so it spans 0 to 4294967295. If a
        /// call returns WaitEventTimeout, the test (ErrorCode)ret == ErrorCode.WaitEventTimeout
        /// tells it apart from other failures.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_CheckMotionEvent")]
        public static extern uint mAcm_CheckMotionEvent(IntPtr DeviceHandle, uint[] AxEvtStatusArray, uint[] GpEvtStatusArray, uint AxArrayElements, uint GpArrayElements, uint Millisecond);

        /// <summary>
        /// The CPLD and MCU downloads are each split into two bindings, and only the second takes a
        /// file path. Their progress is read as a double percentage through
        /// mAcm_GetCPLDDownLoadRate and mAcm_GetMCUDownLoadRate.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DownLoadCPLD_ST1")]
        public static extern uint mAcm_DownLoadCPLD_ST1(IntPtr DeviceHandle, ushort CPLDNo);

        [DllImport(DriverDll, EntryPoint = "Acm_DownLoadCPLD_ST2")]
        public static extern uint mAcm_DownLoadCPLD_ST2(IntPtr DeviceHandle, ushort CPLDNo, string FilePath);

        [DllImport(DriverDll, EntryPoint = "Acm_DownLoadMCU_ST1")]
        public static extern uint mAcm_DownLoadMCU_ST1(IntPtr DeviceHandle, ushort McuNo);

        [DllImport(DriverDll, EntryPoint = "Acm_DownLoadMCU_ST2")]
        public static extern uint mAcm_DownLoadMCU_ST2(IntPtr DeviceHandle, ushort McuNo, string FilePath);

        /// <summary>
        /// The only binding here that does not return a uint. MarshalAs(UnmanagedType.Bool) reads a
        /// 4-byte value in which any nonzero value becomes true and zero becomes false.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_DownloadDialog")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool mAcm_DownloadDialog(uint DeviceType, IntPtr DeviceHandle);

        /// <summary>
        /// Same array shape as mAcm_CheckMotionEvent, but the arrays are read rather than filled,
        /// and there is no timeout argument.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_EnableMotionEvent")]
        public static extern uint mAcm_EnableMotionEvent(IntPtr DeviceHandle, uint[] AxEnableEvtArray, uint[] GpEnableEvtArray, uint AxArrayElements, uint GpArrayElements);

        [DllImport(DriverDll, EntryPoint = "Acm_GetCPLDDownLoadRate")]
        public static extern uint mAcm_GetCPLDDownLoadRate(IntPtr DeviceHandle, ref double Percentage);

        [DllImport(DriverDll, EntryPoint = "Acm_GetDSPFrmWareDwnLoadRate")]
        public static extern uint mAcm_GetDSPFrmWareDwnLoadRate(IntPtr DeviceHandle, ref double Percentage);

        /// <summary>
        /// BufferSize is given separately from the StringBuilder, so keep it no larger than the
        /// builder's capacity, as with new StringBuilder(256) and BufferSize 256. ErrorCode here is
        /// a uint, so an enum value is passed with a cast, as in (uint)ErrorCode.InvalidState.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GetErrorMessage")]
        public static extern uint mAcm_GetErrorMessage(uint ErrorCode, StringBuilder Buffer, uint BufferSize);

        /// <summary>
        /// Returns a uint for any handle kind. Cast it to ErrorCode to compare, or test bit 31:
        /// 0x80000051 &amp; 0x80000000 is nonzero, while SUCCESS gives 0.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_GetLastError")]
        public static extern uint mAcm_GetLastError(IntPtr Handle);

        [DllImport(DriverDll, EntryPoint = "Acm_GetMCUDownLoadRate")]
        public static extern uint mAcm_GetMCUDownLoadRate(IntPtr DeviceHandle, ref double Percentage);

        /// <summary>
        /// FileName is converted to an ANSI string, and the only result is the returned status.
        /// </summary>
        [DllImport(DriverDll, EntryPoint = "Acm_LoadENI")]
        public static extern uint mAcm_LoadENI(IntPtr DeviceHandle, string FileName);
    }
}
