/*
 * Declares the managed side of a native EtherCAT master library: P/Invoke entry points into
 * drabetix.dll and two kernel32 wait functions, plus the constants, enums, callback delegates and
 * structs those calls exchange. Most calls take a NIC index first, and per-slave calls add an
 * alias and a position. Results come back through ref parameters, ref structs, caller-owned
 * buffers behind IntPtr, or StringBuilder buffers. Each import returns a uint status that callers
 * compare against ErrorCode, with EC_E_NOERROR meaning success. Field order, field types and
 * inline array sizes in the structs fix the byte layout the native side reads and writes, so
 * editing them changes what crosses the boundary.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
namespace EtherCATClassLibrary
{
    /// <summary>
    /// No access modifier is given, so the class is internal and its bindings are visible only
    /// inside this assembly. The public nested types can still be named only from code that can see
    /// this class.
    /// </summary>
    class drabetix
    {
        #region -------------    AEC SYSTEM FUNCTION    -------------

        internal const int MAX_Slave_NUMBER = 32;
        internal const int MAC_ADDR_LEN = 6;
        /// <summary>
        /// Used as the SizeConst of aec_nic_info_t.Name. With CharSet.Unicode, ByValTStr counts
        /// UTF-16 characters, so this reserves 512 bytes inline, and the marshaler keeps at most
        /// 255 characters plus the terminating null.
        /// </summary>
        internal const int MAX_NDIS_DEVICE_NAME_LEN = 256;
        /// <summary>
        /// Used as the SizeConst of aec_nic_info_t.Description: 128 characters, which is 256 bytes
        /// under CharSet.Unicode, so at most 127 characters survive marshaling.
        /// </summary>
        internal const int MAX_NDIS_DEVICE_DESC_LEN = 128;
        internal const int DEFAULT_NDIS_DEVICE_NAME_LEN = 256;
        internal const int DEFAULT_NDIS_DEVICE_DESC_LEN = 128;
        /// <summary>
        /// Doubled to size aec_PDO_List_t.entrylist at 256 slots. The (byte) cast there is a
        /// constant conversion, so compilation fails if this value is ever raised above 255.
        /// </summary>
        internal const int MAX_VALUE_SIZE = 128;
        /// <summary>
        /// Shared SizeConst for the name, description and file_name strings in the slave, PDO, SDO
        /// and FoE structs. Each field takes 64 UTF-16 characters (128 bytes) inline and holds up
        /// to 63 visible characters.
        /// </summary>
        internal const int DRABETIX_STRING_SIZE = 64;
        /// <summary>
        /// Sets aec_pdo_Setting_t.synclist to 8 slots (4 * 2). aec_slave_t spells out four port
        /// fields by hand, so its port count does not follow this constant.
        /// </summary>
        internal const int ECAT_MAX_PORTS = 4;
        internal const int AEC_STATE_STRING_SIZE = 64;
        /// <summary>
        /// Byte count of the inline aec_sii_t.sii_words array, which makes that struct 2052 bytes:
        /// two ushorts plus 2048 bytes.
        /// </summary>
        internal const int DRABETIX_SII_SIZE = 2048;

        /// <summary>
        /// Other names the callers use for ErrorCode.AEC_SUCCESS, ECAT_MBOX_TYPE.AEC_MBOX_COE and
        /// the StateCode values.
        /// </summary>
        internal const uint EC_E_NOERROR = (uint)ErrorCode.AEC_SUCCESS;
        /// <summary>
        /// ECAT_MBOX_TYPE values are distinct single bits, so they can be OR-ed together and tested
        /// with AND. For example, 0x0004 | 0x0008 gives 0x000C, which contains this CoE bit.
        /// </summary>
        internal const ushort EC_MBOX_TYPE_COE = (ushort)ECAT_MBOX_TYPE.AEC_MBOX_COE;
        /// <summary>
        /// These byte constants carry the StateCode values 1, 2, 3, 4 and 8, in the width used by
        /// the State parameters of aec_GetDeviceState and aec_SetDeviceState. Numerically,
        /// BOOTSTRAP (3) lies between PREOP (2) and SAFEOP (4).
        /// </summary>
        internal const byte EC_STATE_INIT = (byte)StateCode.AEC_SLAVE_STATE_INIT;
        internal const byte EC_STATE_PREOP = (byte)StateCode.AEC_SLAVE_STATE_PREOP;
        internal const byte EC_STATE_BOOTSTRAP = (byte)StateCode.AEC_SLAVE_STATE_BOOT;
        internal const byte EC_STATE_SAFEOP = (byte)StateCode.AEC_SLAVE_STATE_SAFEOP;
        internal const byte EC_STATE_OPERATIONAL = (byte)StateCode.AEC_SLAVE_STATE_OP;


        #region ----------------    AEC ERROR CONSTANT DEFINITION    --------------

        /// <summary>
        /// Every failure code is AEC_ERRBASE plus a small offset. For example, AEC_TIME_OUT is
        /// 0x30300000 + 0x16 = 0x30300016. Library failures therefore lie strictly between
        /// AEC_ERRBASE and AEC_ERREND (0x30300029, one past the last code). Zero is success. The
        /// imports return plain uint, so cast the result to this enum to compare or print it.
        /// </summary>
        public enum ErrorCode : uint
        {
            AEC_ERRBASE = 0x30300000,                // Error base
            AEC_SUCCESS = 0x00,                      // Success
            AEC_GENERAL_ERROR = AEC_ERRBASE + 0x01,  // General error
            AEC_SLAVE_NOT_FOUND = AEC_ERRBASE + 0x02,// Slave doesn't exist
            AEC_MEMORY_INSUFFICIENCY = AEC_ERRBASE + 0x03,// Memory insufficient
            AEC_XML_READ_FAILED = AEC_ERRBASE + 0x04,// XML loading fail
            AEC_PDO_NOT_FOUND = AEC_ERRBASE + 0x05,// PDO doesn't exist
            AEC_SDO_UPLOAD_FAILED = AEC_ERRBASE + 0x06,// SDO upload fail
            AEC_SDO_DOWNLOAD_FAILED = AEC_ERRBASE + 0x07,// SDO download fail
            AEC_ALIAS_NOT_FOUND = AEC_ERRBASE + 0x08,// Alias doesn't exist
            AEC_POSITION_NOT_FOUND = AEC_ERRBASE + 0x09,// Position doesn't exist
            AEC_ALIAS_SET_FAILED = AEC_ERRBASE + 0x0a,// Alias set fail
            AEC_GET_XML_INFO_FAILED = AEC_ERRBASE + 0x0b,// Get xml info fail
            AEC_CALLBACK_NOT_FOUND = AEC_ERRBASE + 0x0c,// Call back function doesn't   exist
            AEC_NETWORK_ERROR = AEC_ERRBASE + 0x0d,  // Network error
            AEC_PARAMETER_INVALID = AEC_ERRBASE + 0x0e,// Invalid parameter
            AEC_CALLBACK_REGISTERED = AEC_ERRBASE + 0x0f,// Call back function has been   registered
            AEC_SDO_NOT_FOUND = AEC_ERRBASE + 0x10,  // SDO doesn't exist
            AEC_PDO_ENTRY_NOT_FOUND = AEC_ERRBASE + 0x11,// PDO Entry doesn't exist
            AEC_SDO_ENTRY_NOT_FOUND = AEC_ERRBASE + 0x12,// SDO Entry doesn't exist
            AEC_NET_DEVICE_NOT_FOUND = AEC_ERRBASE + 0x13,// Network device doesn't exist
            AEC_NIC_RESOURCE_NOT_FOUND = AEC_ERRBASE + 0x14,// Missing NIC resource or the   hardware doesn't support
            AEC_SLAVE_CONFIG_NOT_FOUND = AEC_ERRBASE + 0x15,// Slave config doesn't exist
            AEC_TIME_OUT = AEC_ERRBASE + 0x16,       // Over time
            AEC_NOT_READY = AEC_ERRBASE + 0x17,      // Master has not been   initialized
            AEC_MASTER_NOT_FOUND = AEC_ERRBASE + 0x18,// Master doesn't exist
            AEC_MSGQUEUE_NOT_FOUND = AEC_ERRBASE + 0x19,// Msg queue doesn't exist
            AEC_MASTER_IN_USE = AEC_ERRBASE + 0x1a,  // Master existed has been   used
            AEC_NOT_SUPPORT = AEC_ERRBASE + 0x1b,    // Not supported
            AEC_NICINDEX_EXCEED = AEC_ERRBASE + 0x1c,// NICIndex exceeds corresponding   threshold
            AEC_NO_NIC_DEVICE = AEC_ERRBASE + 0x1d,  // NIC doesn't exist
            AEC_MASTER_HAS_STARTED = AEC_ERRBASE + 0x1e,// Master has been started
            AEC_LENGTH_INVALID = AEC_ERRBASE + 0x1f, // Invalid length
            AEC_WRONG_SLAVE_STATE = AEC_ERRBASE + 0x20,// Wrong slave state
            AEC_VALUE_OUT_OF_RANGE = AEC_ERRBASE + 0x21,// Value out of range
            AEC_ALREADY_INITIALIZED = AEC_ERRBASE + 0x22,// Has been initialized
            AEC_NOT_INITIALIZED = AEC_ERRBASE + 0x23,// Not initialized
            AEC_REG_UPLOAD_FAILED = AEC_ERRBASE + 0x24,// Register upload fail
            AEC_REG_DOWNLOAD_FAILED = AEC_ERRBASE + 0x25,// Register download fail
            AEC_FOE_UPLOAD_FAILED = AEC_ERRBASE + 0x26,// FoE upload fail
            AEC_FOE_DOWNLOAD_FAILED = AEC_ERRBASE + 0x27,// FoE download fail
            AEC_HANDEL_ERROR = AEC_ERRBASE + 0x28,// Invalid handel
            AEC_ERREND = AEC_ERRBASE + 0x29,          // Error end
        }
        /// <summary>
        /// A second, separate status channel. aec_GetSDOData and aec_SetSDOData write a uint
        /// through their ref AbortCode parameter, and casting it to this enum gives the names
        /// listed here. Any other value prints as a bare number. These codes are not offsets of
        /// AEC_ERRBASE and never overlap the ErrorCode range.
        /// </summary>
        internal enum AbortCode : uint
        {
            AEC_OD_SUCCESSFUL = 0,
            AEC_SDOABT_TOGGLE_NOT_ALTERNED = 0x05030000,
            AEC_SDOABT_UNKNOW_COMMAND = 0x05040001,
            AEC_OD_UNSUPPORT_OBJECT = 0x06010000,
            AEC_OD_WRITE_NOT_ALLOWED = 0x06010002,
            AEC_OD_NO_SUCH_OBJECT = 0x06020000,
            AEC_OD_NOT_MAPPABLE = 0x06040041,
            AEC_OD_LENGTH_EXCEED = 0x06040042,
            AEC_OD_PARAM_INCOMPATIBILITY = 0x06040043,
            AEC_OD_INTERNAL_INCOMPATIBILITY = 0x06040047,
            AEC_OD_HW_ERROR = 0x06060000,
            AEC_OD_LENGTH_DATA_INVALID = 0x06070010,
            AEC_OD_LENGTH_DATA_TOO_HIGH = 0x06070012,
            AEC_OD_LENGTH_DATA_TOO_LOW = 0x06070013,
            AEC_OD_NO_SUCH_SUBINDEX = 0x06090011,
            AEC_OD_VALUE_RANGE_EXCEED = 0x06090030,
            AEC_OD_VALUE_TOO_HIGH = 0x06090031,
            AEC_OD_VALUE_TOO_LOW = 0x06090032,
            AEC_OD_RESOURCE_ERROR = 0x060A0023,
            AEC_SDOABT_LOCAL_CTRL_ERROR = 0x08000021,
            AEC_SDOABT_LOCAL_STATUS_ERROR = 0x08000022,
        }



        #endregion

        #region ---------------    CALLBACK FUNCTION DEFINITION     -------------
        /// <summary>
        /// The attribute makes the function pointer the marshaler hands to native code use stdcall.
        /// A delegate passed to aec_RegCallBackDevState must stay referenced from a managed field
        /// until aec_UnRegCallBackDevState. If it is collected, the native pointer refers to a
        /// released thunk.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        internal unsafe delegate void CALLBACKFORDevState(uint NICIndex, ushort Alias, ushort Position, byte State, System.IntPtr pvArg);
        /// <summary>
        /// Same stdcall and lifetime rule for aec_RegCallBackEmergency. Keep the delegate instance
        /// alive for as long as it is registered.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        internal unsafe delegate void CALLBACKFOREmergency(uint NICINdex, ushort Alias, ushort Position, ushort ErrorCode, byte ErrorRegister, byte ErrorData1, uint ErrorDataOther, System.IntPtr pObj);//RegisterEmergencyCallback
        /// <summary>
        /// TOPOLOGY_STATE has an int underlying type, so it crosses as a 4-byte value that must be
        /// 0, 1 or 2 to map to a named member.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        internal unsafe delegate void CALLBACKFORTopoChange(uint NICIndex, ushort position, TOPOLOGY_STATE STATE, System.IntPtr pObj);//RegisterTopoChangeCallback
        /// <summary>
        /// TxCount and RxCount are 64-bit. The counters after them are 32-bit unsigned and
        /// FrameRates is signed. The delegate must be kept alive while registered with
        /// aec_RegCallBackTransferStatus.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        internal unsafe delegate void CALLBACKFORTransferStatus(uint NICINdex, ulong TxCount, ulong RxCount, int FrameRates, uint corrupted, uint timeouts, uint unmatched, System.IntPtr pObj);//RegisterTransferStatus
        #endregion

        #region Win API
        /// <summary>
        /// Win32 wait on one handle. It returns WAIT_OBJECT_0 (0) when the handle is signalled,
        /// WAIT_TIMEOUT (0x102) when dwMilliseconds runs out, or WAIT_FAILED (0xFFFFFFFF). Passing
        /// 0xFFFFFFFF (INFINITE) as the timeout waits without limit.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern uint WaitForSingleObject([In] IntPtr hHandle, uint dwMilliseconds);
        /// <summary>
        /// nCount tells Windows how many entries of lpHandles to read, so it must not exceed the
        /// array length; Win32 accepts at most 64 handles. With bWaitAll false, a return value
        /// minus WAIT_OBJECT_0 gives the signalled index, so a return of 2 means lpHandles[2]. The
        /// bool marshals as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("kernel32.dll")]
        internal static extern uint WaitForMultipleObjects(uint nCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
        IntPtr[] lpHandles, bool bWaitAll, uint dwMilliseconds);
        #endregion

        #region AEC_SYSTEM_FUNCTION
        /// <summary>
        /// Every drabetix.dll import uses stdcall and sets no CharSet. Plain string parameters
        /// therefore marshal as ANSI, and only the StringBuilder parameters, which are marked
        /// LPWStr, use UTF-16.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_InitResource();

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_ReleaseResource();

        /// <summary>
        /// Registration is per NIC index. The delegate and pvArg cross together, and the delegate's
        /// last parameter is also an IntPtr. Pair each registration with aec_UnRegCallBackDevState
        /// before dropping the delegate reference.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_RegCallBackDevState(uint NICIndex, CALLBACKFORDevState cb, IntPtr pvArg);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_UnRegCallBackDevState(uint NICIndex);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_RegCallBackTransferStatus(uint NICIndex, CALLBACKFORTransferStatus cb, IntPtr pvArg);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_UnRegCallBackTransferStatus(uint NICIndex);

        /// <summary>
        /// Takes only the NIC index. It acts on the same per-NIC transfer status that
        /// aec_RegCallBackTransferStatus reports through CALLBACKFORTransferStatus.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_ResetTransferStatus(uint NICIndex);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_RegCallBackEmergency(uint NICIndex, CALLBACKFOREmergency cb, IntPtr pvArg);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_UnRegCallBackEmergency(uint NICIndex);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_RegCallBackTopoChange(uint NICIndex, CALLBACKFORTopoChange cb, IntPtr pvArg);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_UnRegCallBackTopoChange(uint NICIndex);

        /// <summary>
        /// NICHandle is pointer-sized unsigned, so it is 4 bytes in a 32-bit process and 8 bytes in
        /// a 64-bit one. FirstScan is a managed Boolean and crosses as a 4-byte BOOL, as do the
        /// bools in aec_StartOpMode, aec_TimerInterrupt and aec_GetNetWorkState.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_OpenDevice(uint NICIndex, UIntPtr NICHandle, Boolean FirstScan);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_CloseDevice(uint NICIndex);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_RescanDevice(uint NICIndex);

        /// <summary>
        /// The count is written into the caller's variable through the ref parameter. Initialise it
        /// before the call so a failed status does not leave a stale value looking valid.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetNumberOfNIC(ref uint NumberOfNIC);

        /// <summary>
        /// aec_nic_info_t holds strings and a byte array, so it is not blittable. The marshaler
        /// copies it to native memory and back, and the strings arrive as new managed objects built
        /// from the inline UTF-16 buffers.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetNICInfoByIndex(uint NICIndex, ref aec_nic_info_t data);

        /// <summary>
        /// Alias and position are two separate ways to address a slave. This call and
        /// aec_GetPositionByAlias translate between them for one NIC, and each writes the result
        /// through its ref parameter.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetAliasByPosition(uint NICIndex, ushort Position, ref ushort Alias);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_SetAliasByPosition(uint NICIndex, ushort Position, ushort Alias, uint TimeOut);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetPositionByAlias(uint NICIndex, ushort Alias, ref ushort Position);

        /// <summary>
        /// The ushort written here can be tested bit by bit against ECAT_MBOX_TYPE. For example,
        /// (MailboxType &amp; EC_MBOX_TYPE_COE) != 0 checks for CoE.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetMailboxType(uint NICIndex, ushort Alias, ushort Position, ref ushort MailboxType);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetVendorID(uint NICIndex, ushort Alias, ushort Position, ref uint VendorID);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetProductCode(uint NICIndex, ushort Alias, ushort Position, ref uint ProductCode);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetRevisionNumber(uint NICIndex, ushort Alias, ushort Position, ref uint RevisionNumber);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetSerialNumber(uint NICIndex, ushort Alias, ushort Position, ref uint SerialNumber);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetNetWorkState(uint NICIndex, ref bool bNetWorkState);

        /// <summary>
        /// State travels as a single byte matching StateCode. The EC_STATE_* constants already have
        /// the byte type these two calls take, so no cast is needed.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetDeviceState(uint NICIndex, ushort Alias, ushort Position, ref byte State);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_SetDeviceState(uint NICIndex, ushort Alias, ushort Position, byte State);

        /// <summary>
        /// aec_slave_t carries strings, so it is copied in and out. Fields set before the call,
        /// such as position and slave_alias, reach native code, and every field is replaced by the
        /// native copy on return.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetSlave(uint NICIndex, ref aec_slave_t data);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetSlaveNumber(uint NICIndex, ref uint SlaveNumber);

        /// <summary>
        /// aec_foe_t.buffer is a raw pointer. The caller allocates it, for example with
        /// Marshal.AllocHGlobal, records its length in buffer_size, and frees it after the call.
        /// The marshaler does not manage that memory.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetFoE(uint NICIndex, ref aec_foe_t data);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_SetFoE(uint NICIndex, ref aec_foe_t data);

        /// <summary>
        /// CoESetting is an untyped pointer paired with an Int32 count. The caller lays out the
        /// memory it points to and keeps it allocated for the duration of the call.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_StartOpMode(uint NICIndex, IntPtr CoESetting, Int32 numberofCoE, Boolean m_useAlias);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_StopOpMode(uint NICIndex);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetPDO(uint NICIndex, ref aec_pdo_t data);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetPDOEntry(uint NICIndex, ref aec_pdo_entry_t data);

        /// <summary>
        /// pdo_type crosses as a 4-byte int, and only TYPE_TXPDO (0) and TYPE_RXPDO (1) are named.
        /// The count is written through sync_count.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetPDOEntryCount(uint NICIndex, ushort Alias, ushort Position, ECAT_PDO_TYPE pdo_type, ref uint sync_count);

        /// <summary>
        /// pValue must point to at least ByteLength bytes owned by the caller. This call reads from
        /// that buffer, and aec_GetPDODatabyOffest writes into one of the same size.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_SetPDODatabyOffest(uint NICIndex, IntPtr pValue, uint Offest, uint ByteLength);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetPDODatabyOffest(uint NICIndex, IntPtr pValue, uint Offest, uint ByteLength);

        /// <summary>
        /// uint[] is blittable, so the marshaler pins the array and passes its address. Native
        /// writes land directly in the managed array, so it must be long enough for every element
        /// the library fills.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetPDOCount(uint NICIndex, uint[] Count);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetPDOOffsetList(uint NICIndex, ECAT_PDO_TYPE pdo_type, uint DataLength, IntPtr pValue);

        /// <summary>
        /// aec_pdo_data_t is blittable, so the array is pinned and passed by address. numberofpdo
        /// must not exceed pdata.Length, and each element's pValue must point to a caller buffer of
        /// at least DataLen bytes.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetPDOData(uint NICIndex, ushort Alias, ushort Position, aec_pdo_data_t[] pdata, ushort numberofpdo);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_SetPDOData(uint NICIndex, ushort Alias, ushort Position, aec_pdo_data_t[] pdata, ushort numberofpdo);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint aec_SyncPDOData(uint NICIndex);

        /// <summary>
        /// aec_reg_t.data is a caller-owned pointer to at least size bytes. Set address and size
        /// before the call and keep the buffer alive until it returns.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetRegister(uint NICIndex, ref aec_reg_t Data);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_SetRegister(uint NICIndex, ref aec_reg_t Data);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetSDO(uint NICIndex, ref aec_sdo_t data);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetSDOCount(uint NICIndex, ushort Alias, ushort Position, ref uint sdo_count);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetSDOEntry(uint NICIndex, ref aec_sdo_entry_t data);

        /// <summary>
        /// DataLen and AbortCode are both in-out. Read DataLen back after the call instead of
        /// relying on the value passed in. AbortCode can be cast to the AbortCode enum, and Value
        /// must point to a caller buffer large enough for the data.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetSDOData(uint NICIndex, ushort Alias, ushort Position, uint Index, uint SubIndex, ref uint DataLen, ref uint AbortCode, IntPtr Value);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_SetSDOData(uint NICIndex, ushort Alias, ushort Position, uint Index, uint SubIndex, ref uint Datalen, ref uint AbortCode, IntPtr Value);

        /// <summary>
        /// The 2048-byte sii_words array is copied both ways with the struct, so each call moves
        /// about 2 KB across the boundary.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetSII(uint NICIndex, ref aec_sii_t data);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_SetSII(uint NICIndex, ref aec_sii_t data, uint TimeOut);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetSyncCount(uint NICIndex, ushort Alias, ushort Position, ref uint sync_count);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetSync(uint NICIndex, ref aec_sync_t data);

        /// <summary>
        /// The first parameter is named NumberOfNIC here, unlike the NICIndex of the other imports.
        /// The bool crosses as a 4-byte BOOL.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_TimerInterrupt(uint NumberOfNIC, Boolean bEnabled);

        /// <summary>
        /// Cycle times are unsigned 32-bit values and shift times are signed, so a negative shift
        /// can be passed for either sync signal.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_SetSlaveDCConfig(uint NICIndex, ushort Alias, ushort Position, ushort assign_activate, uint sync0_cycle_time, int sync0_shift_time, uint sync1_cycle_time, int sync1_shift_time);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_SetFrequence(uint NICIndex, float rs_internel);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_SetReadFileTimeout(uint NICIndex, uint time);

        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_SetSlaveConfigurationTimeout(uint NICIndex, uint time);

        /// <summary>
        /// The marshaler allocates a native buffer from the StringBuilder's Capacity, and it copies
        /// back only up to the first null. Create the builder with at least the capacity that
        /// plBufSize allows, and read plBufSize back after the call because it is passed by
        /// reference.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetMACString(uint NICIndex, ref uint plBufSize, [Out, MarshalAs(UnmanagedType.LPWStr)]StringBuilder buffer);

        /// <summary>
        /// Works the same way as aec_GetMACString, but it is keyed by a StateCode byte instead of a
        /// NIC index.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetStateString(byte State, ref uint plBufSize, [Out, MarshalAs(UnmanagedType.LPWStr)]StringBuilder buffer);

        /// <summary>
        /// File is a raw pointer rather than a string. The caller marshals and frees the path
        /// itself, unlike aec_ImportXmlFile.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_ExportXmlFile(uint NICIndex, ushort Alias, ushort Position, IntPtr File);

        /// <summary>
        /// With no CharSet set, File marshals as an ANSI string in the system code page, so
        /// characters outside that code page are replaced during conversion. pdoSetting is a
        /// caller-supplied pointer.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_ImportXmlFile(string File, IntPtr pdoSetting);

        /// <summary>
        /// Pass the uint returned by any import to get its text. The same StringBuilder capacity
        /// and ref-size rules apply as for aec_GetMACString.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetErrorString(uint ERRCode, ref uint plBufSize, [Out, MarshalAs(UnmanagedType.LPWStr)]StringBuilder errString);

        /// <summary>
        /// ECAT_TIMER_MODE has an int underlying type, so four bytes are written through the ref.
        /// </summary>
        [DllImport("drabetix.dll", CallingConvention = CallingConvention.StdCall)]
        internal static extern uint aec_GetCurrentTimerMode(uint NICIndex, ref ECAT_TIMER_MODE mode);
        #endregion
        #region Base Information

        /// <summary>
        /// Sequential Unicode layout: 256 + 128 characters (768 bytes), 6 MAC bytes and 16 IP
        /// characters (32 bytes), 806 bytes in all. Nothing needs padding because every field has
        /// 1- or 2-byte alignment.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct aec_nic_info_t
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_NDIS_DEVICE_NAME_LEN)]
            internal string Name;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_NDIS_DEVICE_DESC_LEN)]
            internal string Description;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAC_ADDR_LEN)]
            internal Byte[] MacAddr;

            /// <summary>
            /// Sixteen characters leave 15 for text after the null, which is exactly the length of
            /// the longest dotted IPv4 string, 255.255.255.255.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            internal string IP;
        }

        internal enum ECAT_ERR_ID
        {
            ERR_NO_DEFINE = 0,
            ERR_OPPSITE_PORT_CONN = 1
        }

        /// <summary>
        /// Used as a struct field, this enum takes 4 bytes because its underlying type is int.
        /// </summary>
        internal enum aec_slave_port_desc_t
        {
            ECAT_PORT_NOT_IMPLEMENTED = 0,
            ECAT_PORT_NOT_CONFIGURED = 1,
            ECAT_PORT_EBUS = 2,
            ECAT_PORT_MII = 3
        }

        internal struct aec_slave_port_link_t
        {
            internal Byte link_up;
            internal Byte loop_closed;
            internal Byte signal_detected;
        }

        /// <summary>
        /// No StructLayout attribute is given, but C# structs default to sequential layout. The
        /// offsets are desc 0, link 4–6, one padding byte, receive_time 8, next_slave 12, two
        /// padding bytes and delay_to_next_dc 16, giving 20 bytes.
        /// </summary>
        internal struct aec_port_t
        {
            internal aec_slave_port_desc_t desc;
            internal aec_slave_port_link_t link;
            internal uint receive_time;
            internal ushort next_slave;
            internal uint delay_to_next_dc;
        }

        internal struct aec_sii_general_flags_t
        {
            internal Byte enable_safeop; /* Safe-op Support */
            internal Byte enable_not_lrw; /* Support All Cat */
        }


        internal enum aec_slave_dc_range_t
        {
            ECAT_DC_32 = 0,
            ECAT_DC_64 = 1
        }
        /// <summary>
        /// The values are single distinct bits, which lets several protocols share one field. The
        /// cast in EC_MBOX_TYPE_COE narrows this int enum to ushort.
        /// </summary>
        internal enum ECAT_MBOX_TYPE
        {
            AEC_MBOX_AOE = 0x0001,
            AEC_MBOX_EOE = 0x0002,
            AEC_MBOX_COE = 0x0004,
            AEC_MBOX_FOE = 0x0008,
            AEC_MBOX_SOE = 0x0010,
            AEC_MBOX_VOE = 0x0020
        }

        internal struct aec_sii_coe_details_t
        {
            internal Byte enable_sdo;
            internal Byte enable_sdo_info;
            internal Byte enable_pdo_assign;
            internal Byte enable_pdo_configuration;
            internal Byte enable_upload_at_startup;
            internal Byte enable_sdo_complete_access;
        }
        #region -----------------------   Slave   ------------------------------
        /// <summary>
        /// Field order here defines the native layout. The four ports are separate fields rather
        /// than a ByValArray. The four 64-character strings at the end add 512 bytes, and
        /// CharSet.Unicode on this struct keeps them UTF-16.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct aec_slave_t
        {
            internal ushort position;
            internal ushort slave_alias;
            internal uint vendor_id;
            internal uint product_code;
            internal uint revision_number;
            internal uint serial_number;
            internal ushort alias;
            internal ushort boot_rx_mailbox_offset;
            internal ushort boot_rx_mailbox_size;
            internal ushort boot_tx_mailbox_offset;
            internal ushort boot_tx_mailbox_size;
            internal ushort std_rx_mailbox_offset;
            internal ushort std_rx_mailbox_size;
            internal ushort std_tx_mailbox_offset;
            internal ushort std_tx_mailbox_size;
            internal ushort mailbox_protocols;
            internal Byte has_general_category;
            internal aec_sii_coe_details_t coe_details;
            internal aec_sii_general_flags_t general_flags;
            internal short current_on_ebus;
            internal aec_port_t ports0;
            internal aec_port_t ports1;
            internal aec_port_t ports2;
            internal aec_port_t ports3;
            internal Byte fmmu_bit;
            internal Byte dc_supported;
            internal aec_slave_dc_range_t dc_range;
            internal Byte has_dc_system_time;
            internal uint transmission_delay;
            internal Byte al_state;
            internal Byte error_flag;
            internal Byte sync_count;
            internal ushort sdo_count;
            internal uint sii_nwords;
            /* Found in "General" category of SII. */
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = DRABETIX_STRING_SIZE)]
            internal string group;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = DRABETIX_STRING_SIZE)]
            internal string image;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = DRABETIX_STRING_SIZE)]
            internal string order;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = DRABETIX_STRING_SIZE)]
            internal string name;
        }
        #endregion
        #endregion

        #region PDO meta data
        /// <summary>
        /// Four bytes per entry: ushort index, byte subindex and byte bit_length, with no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct aec_PDO_Entry_List_t //原始数据
        {
            internal ushort index;
            internal byte subindex;
            internal byte bit_length;
        }

        /// <summary>
        /// The layout is index 0, two padding bytes, pdoType 4, n_entries 8 and entrylist 12. The
        /// 256 four-byte slots make 1024 bytes, so the struct is 1036 bytes no matter what
        /// n_entries holds.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct aec_PDO_List_t //原始数据
        {
            internal ushort index;
            internal uint pdoType; // TXPDO(0)/RXPDO(1)
            internal uint n_entries;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (byte)MAX_VALUE_SIZE * 2)]
            internal aec_PDO_Entry_List_t[] entrylist;
        }

        /// <summary>
        /// Three bytes, one padding byte, n_pdos at 4 and then 50 inline PDO lists of 1036 bytes
        /// each: 8 + 51800 = 51808 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct aec_Sync_List_t//原始数据
        {
            internal byte index;
            internal byte dir; // TXPDO(0)/RXPDO(1)
            internal byte watchdog_mode;
            internal uint n_pdos;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
            internal aec_PDO_List_t[] pdolist;
        }

        /// <summary>
        /// The header is 16 bytes (two ushorts and three uints), followed by 8 sync lists of 51808
        /// bytes. That makes 414480 bytes per marshaled instance, so copying or allocating one is
        /// costly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct aec_pdo_Setting_t//原始数据
        {
            internal ushort slave_position;

            internal ushort slave_alias;

            internal uint slave_vendorID;

            internal uint slave_productCode;

            internal uint n_syncs;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (byte)(ECAT_MAX_PORTS * 2))]
            internal aec_Sync_List_t[] synclist;
        }

        #endregion

        /// <summary>
        /// Crosses as a 4-byte int in aec_GetPDOEntryCount and aec_GetPDOOffsetList. Its 0 and 1
        /// match the pdoType and dir values noted on the list structs.
        /// </summary>
        internal enum ECAT_PDO_TYPE
        {
            TYPE_TXPDO = 0,
            TYPE_RXPDO = 1
        }
        #region PDO
        /// <summary>
        /// Copied in and out because of the name string. slave_position, slave_alias, sync_index
        /// and pdo_pos are plain fields set by the caller before the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct aec_pdo_t
        {
            internal ushort slave_position;
            internal ushort slave_alias;
            internal uint sync_index;
            internal uint pdo_pos;
            internal ushort index;
            internal Byte entry_count;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = DRABETIX_STRING_SIZE)]
            internal string name;
        }

        /// <summary>
        /// Same copy rule as aec_pdo_t, with entry_pos added as a further uint position field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct aec_pdo_entry_t
        {
            internal ushort slave_position;
            internal ushort slave_alias;
            internal uint sync_index;
            internal uint pdo_pos;
            internal uint entry_pos;
            internal ushort index;
            internal byte subindex;
            internal byte bit_length;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = DRABETIX_STRING_SIZE)]
            internal string name;
        }




        /// <summary>
        /// Offsets: alias 0, position 2, index 4, subindex 6, one padding byte, offset 8,
        /// bit_length 12, three padding bytes, pdoType 16. The struct is 20 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct aec_PDOMapping_List_t
        {
            internal ushort slave_alias;
            internal ushort slave_position;
            internal ushort index;
            internal Byte subindex;
            internal uint offset;
            internal Byte bit_length;
            internal uint pdoType; //TXPDO || RXPDO
        }
        /// <summary>
        /// All fields are blittable, so arrays of this struct are pinned rather than copied. Index
        /// 0, SubIndex 2, one padding byte, DataLen 4, pValue 8 give 12 bytes in a 32-bit process
        /// and 16 in a 64-bit one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct aec_pdo_data_t
        {
            internal ushort Index;
            internal Byte SubIndex;
            internal uint DataLen;
            internal IntPtr pValue;
        }

        #endregion
        #region REGISTER
        /// <summary>
        /// The pointer width changes the size. With two padding bytes after address and size at 8,
        /// data sits at 12 in a 32-bit process (16 bytes total) or at 16 in a 64-bit one (24
        /// bytes).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct aec_reg_t
        {
            internal ushort slave_position;
            internal ushort slave_alias;
            internal ushort address;
            internal uint size;
            internal IntPtr data;
        }
        #endregion
        #region SDO
        /// <summary>
        /// Copied in and out because of the name string. max_subindex is a single byte, so it
        /// ranges from 0 to 255.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct aec_sdo_t
        {
            internal ushort slave_position;
            internal ushort slave_alias;
            internal ushort sdo_position;
            internal ushort sdo_index;
            internal Byte max_subindex;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = DRABETIX_STRING_SIZE)]
            internal string name;
        }

        /// <summary>
        /// read_access and write_access each hold ECAT_SDO_ENTRY_ACCESS_COUNT bytes, one per state.
        /// For example, write_access[(int)ECAT_SDO_ENTRY_ACCESS.ECAT_SDO_ENTRY_ACCESS_SAFEOP] is
        /// element 1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct aec_sdo_entry_t
        {
            internal ushort slave_position;
            internal ushort slave_alias;
            /** \c <0.  Index of the sdo type (e.g. -1 indicates MC_VAR_INTEGER
                        or -7 for MC_VAR_OCTET_STRING).
                <0.. Same as above, for following indexes. If a SDO is off the
                     predefined range, then */
            internal Int32 sdo_spec;
            internal Byte sdo_entry_subindex;
            internal ushort data_type;
            internal ushort bit_length;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)ECAT_SDO_ENTRY_ACCESS.ECAT_SDO_ENTRY_ACCESS_COUNT)]
            internal Byte[] read_access;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)ECAT_SDO_ENTRY_ACCESS.ECAT_SDO_ENTRY_ACCESS_COUNT)]
            internal Byte[] write_access;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = DRABETIX_STRING_SIZE)]
            internal string description;
        }
        #endregion
        #region SII
        /// <summary>
        /// Despite the field name, sii_words is declared as 2048 bytes, not ushort words. Index it
        /// by byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct aec_sii_t
        {
            internal ushort slave_position;
            internal ushort slave_alias;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DRABETIX_SII_SIZE)]
            internal byte[] sii_words;
        }
        #endregion

        /// <summary>
        /// ECAT_SDO_ENTRY_ACCESS_COUNT takes the next implicit value, 3. Adding a state before it
        /// enlarges the access arrays in aec_sdo_entry_t and changes that struct's native layout.
        /// </summary>
        internal enum ECAT_SDO_ENTRY_ACCESS
        {
            ECAT_SDO_ENTRY_ACCESS_PREOP = 0x0, /**< Access in PREOP state. */
            ECAT_SDO_ENTRY_ACCESS_SAFEOP = 0x1, /**< Access in SAFEOP state. */
            ECAT_SDO_ENTRY_ACCESS_OP = 0x2,
            /**< Access in OP state.*/
            ECAT_SDO_ENTRY_ACCESS_COUNT
            /**Number of access definitions. */
        }

        #region OP_MODE
        internal enum ECAT_ROLE
        {
            ROLE_MASTER = 0,
            ROLE_SLAVE = 1
        }

        #endregion

        #region FoE
        /// <summary>
        /// The buffer pointer makes the size depend on pointer width. The file_name string forces a
        /// copy in and out, while the memory behind buffer is not copied.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct aec_foe_t
        {
            internal ushort slave_position;		//Slave Position
            internal ushort slave_alias;		//Slave alias address
            internal uint buffer_size;
            internal IntPtr buffer;
            internal uint password;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = DRABETIX_STRING_SIZE)]
            internal string file_name;
            internal uint data_size;		//总的文件字节数
            internal uint result;
            internal uint AbortCode;
        }

        #endregion

        #region SYNC
        /// <summary>
        /// This struct has no attribute, so it is sequential by default, and all its fields are
        /// blittable. A ref instance is pinned and passed directly. The layout is 15 bytes of
        /// fields padded to 16.
        /// </summary>
        public struct aec_sync_t
        {
            internal ushort slave_position;
            internal ushort slave_alias;
            internal uint sync_index;
            internal ushort physical_start_address;
            internal ushort default_size;
            internal Byte control_register;
            internal Byte enable;
            internal Byte pdo_count;
        }

        public struct aec_FMMU_t
        {
            internal ushort physical_start_address;
            internal ushort DefaultSize;
            internal string name;
        }

        /// <summary>
        /// Read back through aec_GetCurrentTimerMode, which writes one of these two int values.
        /// </summary>
        internal enum ECAT_TIMER_MODE
        {
            MODE_POLLING = 0,
            MODE_INTERRUPT = 1
        }

        #endregion

        #region --------------------------    STATE MACHINE MACRO DEFINITION    ------------------
        /// <summary>
        /// The byte underlying type matches the State byte parameters and the al_state field. The
        /// named values are 0, 1, 2, 3, 4, 8 and 16, and any other byte has no name.
        /// </summary>
        public enum StateCode : byte
        {
            AEC_SLAVE_STATE_UNKNOWN = 0,
            AEC_SLAVE_STATE_INIT = 1,
            AEC_SLAVE_STATE_PREOP = 2,
            AEC_SLAVE_STATE_BOOT = 3,
            AEC_SLAVE_STATE_SAFEOP = 4,
            AEC_SLAVE_STATE_OP = 8,
            AEC_SLAVE_STATE_ACK_ERR = 16,
        }

        /// <summary>
        /// Passed as the int third argument of CALLBACKFORTopoChange. Values outside 0–2 arrive as
        /// unnamed enum values.
        /// </summary>
        public enum TOPOLOGY_STATE
        {
            TOPO_LINKDOWN = 0,
            TOPO_LINKUP = 1,
            TOPO_CHANGE = 2
        }
        #endregion
        #endregion
    };
}
