/*
 * Defines the numbers that managed code and a native motion library must agree on: masks that say
 * which settings a device or axis supports, value enums for each setting, state and event codes,
 * path command codes, and a few structs laid out for marshalling. Most *Map enums hold single-bit
 * masks that are combined with | into a capability word. Their companion value enums usually
 * reserve a NOT_SUPPORT number. Many value enums also carry extra names bound to existing numbers;
 * these aliases add no new values. Nothing here holds state or runs logic, so correctness rests on
 * every number staying in step with the native side.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Advantech.Motion
{
    #region For FL01E
    /// <summary>
    /// Five 32-bit unsigned fields, each marshalled as U4. A C# struct without a StructLayout
    /// attribute uses sequential layout, so this occupies 20 bytes in declaration order, and
    /// reordering or inserting a field changes what the native side reads.
    /// </summary>
    public struct PORT_INFO
    {
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 Descriptor;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 LinkUp;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 LoopClosed;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 NextSlave;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 DelayToNextDC;
    };
    /// <summary>
    /// The enum is not marked [Flags], but its values are built from bits. The four states are 1,
    /// 2, 4 and 8, and each ACK_ERR member is 16 plus one state, e.g. STATE_ACK_ERR_PREOP = 16 + 2
    /// = 18. So (status &amp; 16) != 0 detects any acknowledge error, and status &amp; 15 gives the
    /// state part (18 &amp; 15 = 2).
    /// </summary>
    public enum EtherCATComStatus : uint
    {
        /// <summary>
        /// Indicate that no information from master.
        /// </summary>
        STATE_UNKNOWN = 0,

        /// <summary>
        /// Indicate that master is in INIT state.
        /// </summary>
        STATE_INIT = 1,

        /// <summary>
        /// Indicate that master is in PRE OP state.
        /// </summary>
        STATE_PREOP = 2,

        /// <summary>
        /// Indicate that master is in SAFE OP state.
        /// </summary>
        STATE_SAFEOP = 4,

        /// <summary>
        /// Indicate that master is in OP state.
        /// </summary>
        STATE_OP = 8,

        /// <summary>
        /// Indicate that master INIT state transition went wrong.
        /// </summary>
        STATE_ACK_ERR = 16,

        /// <summary>
        /// Indicate that master INIT state transition went wrong.
        /// </summary>
        STATE_ACK_ERR_INIT = 17,

        /// <summary>
        /// Indicate that master was in INIT state and INIT->PREOP state transition went wrong.
        /// </summary>
        STATE_ACK_ERR_PREOP = 18,

        /// <summary>
        /// Indicate that master was in INIT state and INIT->SAFEOP state transition went wrong.
        /// </summary>
        STATE_ACK_ERR_SAFEOP = 20,

        /// <summary>
        /// Indicate that master was in INIT state and INIT->OP state transition went wrong.
        /// </summary>
        STATE_ACK_ERR_OP = 24
    };
    /// <summary>
    /// The layout matches EtherCATComStatus, with the addition of EC_SLAVE_STATE_BOOT = 3, which is
    /// not a single bit. Because 3 shares bits with INIT (1) and PREOP (2), compare states with ==
    /// rather than a mask: (3 &amp; 2) != 0 would also match PREOP. The error forms still add 16,
    /// e.g. EC_SLAVE_STATE_ACK_ERR_BOOT = 16 + 3 = 19.
    /// </summary>
    public enum EtherCATSlaveStates : uint
    {
        /// <summary>
        /// Indicate that no information from ESM.
        /// </summary>
        EC_SLAVE_STATE_UNKNOWN = 0,

        /// <summary>
        /// Indicate that ESM is in INIT state.
        /// </summary>
        EC_SLAVE_STATE_INIT = 1,

        /// <summary>
        /// Indicate that ESM is in PRE OP state.
        /// </summary>
        EC_SLAVE_STATE_PREOP = 2,

        /// <summary>
        /// Indicate that ESM is in BOOT state.
        /// </summary>
        EC_SLAVE_STATE_BOOT = 3,

        /// <summary>
        /// Indicate that ESM is in SAFE OP state.
        /// </summary>
        EC_SLAVE_STATE_SAFEOP = 4,

        /// <summary>
        /// Indicate that ESM is in OP state.
        /// </summary>
        EC_SLAVE_STATE_OP = 8,

        /// <summary>
        /// Indicate that ESM INIT state transition went wrong.
        /// </summary>
        EC_SLAVE_STATE_ACK_ERR = 16,

        /// <summary>
        /// Indicate that ESM INIT state transition went wrong.
        /// </summary>
        EC_SLAVE_STATE_ACK_ERR_INIT = 17,

        /// <summary>
        /// Indicate that ESM was in INIT state and INIT->PREOP state transition went wrong.
        /// </summary>
        EC_SLAVE_STATE_ACK_ERR_PREOP = 18,

        /// <summary>
        /// Indicate that ESM was in INIT state and INIT->BOOT state transition went wrong.
        /// </summary>
        EC_SLAVE_STATE_ACK_ERR_BOOT = 19,

        /// <summary>
        /// Indicate that ESM was in INIT state and INIT->SAFEOP state transition went wrong.
        /// </summary>
        EC_SLAVE_STATE_ACK_ERR_SAFEOP = 20,

        /// <summary>
        /// Indicate that ESM was in INIT state and INIT->OP state transition went wrong.
        /// </summary>
        EC_SLAVE_STATE_ACK_ERR_OP = 24
    };
    #endregion

    /// <summary>
    /// Despite the Map suffix, these are plain sequential codes 0 to 6 rather than bits, so they
    /// cannot be combined with | the way the mask enums can.
    /// </summary>
    public enum MapType : uint { DO = 0, DI = 1, AO = 2, AI = 3, INPUT = 4, OUTPUT = 5, AXIS = 6 };
    /// <summary>
    /// Each device function has one bit, so a capability word is the OR of members. For example,
    /// DEV_FUNC_MOT | DEV_FUNC_DI | DEV_FUNC_DO = 0x7, and a function is present when (word &amp;
    /// member) != 0. Without [Flags], ToString on such a combined value yields the number rather
    /// than names.
    /// </summary>
    public enum FuncMap : uint
    {
        DEV_FUNC_MOT = 0x00000001,
        DEV_FUNC_DI = 0x00000002,
        DEV_FUNC_DO = 0x00000004,
        DEV_FUNC_AI = 0x00000008,
        DEV_FUNC_AO = 0x00000010,
        DEV_FUNC_TMR = 0x00000020,
        DEV_FUNC_CNT = 0x00000040
    };
    /// <summary>
    /// Bits 0 to 7 are defined, and then bit 22 (0x00400000) for AX_FUNC_MAXTOR_LMT, so bits 8 to
    /// 21 have no member in this enum.
    /// </summary>
    public enum FeatureMap : uint
    {
        AX_FUNC_INP = 0x00000001,
        AX_FUNC_ALM = 0x00000002,
        AX_FUNC_ERC = 0x00000004,
        AX_FUNC_SD = 0x00000008,

        AX_FUNC_EL = 0x00000010,
        AX_FUNC_SW_EL = 0x00000020,
        AX_FUNC_ORG = 0x00000040,
        AX_FUNC_EZ = 0x00000080,

        AX_FUNC_MAXTOR_LMT = 0x00400000,
    };
    /// <summary>
    /// Two mask bits, 0x1 and 0x2. As with the other masks, they are tested with &amp;, while the
    /// settings' actual values come from separate value enums.
    /// </summary>
    public enum InPositionMap : uint
    {
        AX_INP_EN = 0x00000001,
        AX_INP_LOGIC = 0x00000002,
    };
    /// <summary>
    /// This follows the common pattern 0 = active low, 1 = active high, 2 = NOT_SUPPORT. The later
    /// members only add names for 0, 1 and 2, so Enum.GetValues returns the same number more than
    /// once. Enum.GetName or ToString on 0 may return any of INP_ACT_LOW,
    /// InPositionLogicNotInverted or NONE_Low, with no guarantee which.
    /// </summary>
    public enum InPositionLogic : uint
    {
        INP_ACT_LOW = 0x0,
        INP_ACT_HIGH = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.DriveSignals)
        ACTIVE_HIGH = INP_ACT_HIGH,
        InPositionLogicNotInverted = INP_ACT_LOW,
        NONE_Low = INP_ACT_LOW,
        NotSupport = NOT_SUPPORT,
    };
    /// <summary>
    /// The 0/1/2 shape matches InPositionLogic. Disable, Disabled and InPositionDisable are all 0,
    /// so a switch over this type cannot give them separate cases, because duplicate case labels do
    /// not compile.
    /// </summary>
    public enum InPositionEnable : uint
    {
        INP_DIS = 0x0,
        INP_EN = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.DriveSignals)
        Disable = INP_DIS,
        Disabled = INP_DIS,
        InPositionDisable = INP_DIS,
        NotSupport = NOT_SUPPORT,
    };
    /// <summary>
    /// Five single-bit masks, 0x1 to 0x10, combined with | in a capability word; all five set give
    /// 0x1F.
    /// </summary>
    public enum ExtDriveMap : uint
    {
        AX_EXT_MASTER_SRC = 0x1,
        AX_EXT_SEL_EN = 0x2,
        AX_EXT_PULSE_Num = 0x4,
        AX_EXT_PULSE_IN_MODE = 0x8,
        AX_EXT_PRESET_NUM = 0x10
    };
    /// <summary>
    /// Eight single-bit masks, 0x1 to 0x80, so every latch setting fits in the low byte of a
    /// capability word, which is 0xFF when all are present.
    /// </summary>
    public enum LatchMap : uint
    {
        AX_LATCH_EN = 0x1,
        AX_LATCH_LOGIC = 0x2,
        AX_LATCH_BUF_EN = 0x4,
        AX_LATCH_BUF_MINDST = 0x8,
        AX_LATCH_BUF_EVTNUM = 0x10,
        AX_LATCH_BUF_SRC = 0x20,
        AX_LATCH_BUF_AXID = 0x40,
        AX_LATCH_BUF_EDGE = 0x80,
    };
    /// <summary>
    /// Values are 0 = disabled, 1 = enabled and 2 = NOT_SUPPORT. NA, NoSupport and Unmapped are
    /// three more names for 2, so comparing against any of them gives the same result.
    /// </summary>
    public enum LatchEnable : uint
    {
        LATCH_DIS = 0x0,
        LATCH_EN = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, AxP, Axis.LatchCamDO, Counter)
        Disable = LATCH_DIS,
        Disabled = LATCH_DIS,
        LatchDisable = LATCH_DIS,
        NA = NOT_SUPPORT,
        NoSupport = NOT_SUPPORT,
        Unmapped = NOT_SUPPORT,
    };
    /// <summary>
    /// SpaceHigh_MarkLow, ActiveLow and LatchLogicOnLow are further names for 0 (active low);
    /// NoSupport and Unmapped equal 2.
    /// </summary>
    public enum LatchLogic : uint
    {
        LATCH_ACT_LOW = 0x0,
        LATCH_ACT_HIGH = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, AxP, Counter)
        ActiveLow = LATCH_ACT_LOW,
        LatchLogicOnLow = LATCH_ACT_LOW,
        NoSupport = NOT_SUPPORT,
        SpaceHigh_MarkLow = LATCH_ACT_LOW,
        Unmapped = NOT_SUPPORT,
    };
    /// <summary>
    /// The 0/1/2 shape matches LatchEnable, and NA here also equals 2.
    /// </summary>
    public enum LatchBufEnable : uint
    {
        LATCH_BUF_DIS = 0x0,
        LATCH_BUF_EN = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.LatchCamDO)
        Disable = LATCH_BUF_DIS,
        LatchBufDisable = LATCH_BUF_DIS,
        NA = NOT_SUPPORT,
    };
    /// <summary>
    /// Values are 0 = command position and 1 = actual position, with NOT_SUPPORT at 2 and NA as its
    /// other name.
    /// </summary>
    public enum LatchBufSource : uint
    {
        SRC_COMMAND_POSITION = 0x0,
        SRC_ACTUAL_POSITION = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (Axis.LatchCamDO)
        NA = NOT_SUPPORT,
    };
    /// <summary>
    /// Axis indices 0 to 7 take the values 0 to 7, so NOT_SUPPORT cannot be 2 here and is 0xFFFF
    /// instead. Code that treats 2 as unsupported across all these enums would misread
    /// LATCH_BUF_AX2. X is another name for axis 0.
    /// </summary>
    public enum LatchBufAxisID : uint
    {
        LATCH_BUF_AX0 = 0x0,
        LATCH_BUF_AX1 = 0x1,
        LATCH_BUF_AX2 = 0x2,
        LATCH_BUF_AX3 = 0x3,
        LATCH_BUF_AX4 = 0x4,
        LATCH_BUF_AX5 = 0x5,
        LATCH_BUF_AX6 = 0x6,
        LATCH_BUF_AX7 = 0x7,
        NOT_SUPPORT = 0xffff,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, Axis.LatchCamDO)
        NA = NOT_SUPPORT,
        X = LATCH_BUF_AX0,
    };
    /// <summary>
    /// BOTH_EDGE takes 2, so NOT_SUPPORT moves to 0xFFFF, as in LatchBufAxisID. Rising, RisingEdge
    /// and LatchBufRisingEdge are all 0.
    /// </summary>
    public enum LatchBufEdge : uint
    {
        LATCH_BUF_RISING_EDGE = 0x0,
        LATCH_BUF_FALLING_EDGE = 0x1,
        LATCH_BUF_BOTH_EDGE = 0x2,
        NOT_SUPPORT = 0xFFFF,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.LatchCamDO, Counter)
        LatchBufRisingEdge = LATCH_BUF_RISING_EDGE,
        NA = NOT_SUPPORT,
        NoSupport = NOT_SUPPORT,
        Rising = LATCH_BUF_RISING_EDGE,
        RisingEdge = LATCH_BUF_RISING_EDGE,
    };
    /// <summary>
    /// The values follow the 0/1/2 pattern. MOT_EXTSEL_USELESS is another name for NOT_SUPPORT (2),
    /// and MOT_EXTSEL_DISABLE is another name for 0.
    /// </summary>
    public enum ExtSelEnable : uint
    {
        EXT_SEL_DIS = 0x0,
        EXT_SEL_EN = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.HomeBacklash)
        Disable = EXT_SEL_DIS,
        ExtSelDisable = EXT_SEL_DIS,
        MOT_EXTSEL_DISABLE = EXT_SEL_DIS,
        MOT_EXTSEL_USELESS = NOT_SUPPORT,
    };
    /// <summary>
    /// Each source axis has one bit, and bit n = 1 &lt;&lt; n. For example, AX_2 = 0x4 = 1 &lt;&lt;
    /// 2, the same n that ExtMasterSrc.EXT_SIGNAL_FROM_AXIS_2 holds as a plain index. Only four
    /// axes are covered, so a full mask is 0xF.
    /// </summary>
    public enum ExtMasterSrcMap : uint
    {

        AX_0 = 0x00000001,
        AX_1 = 0x00000002,
        AX_2 = 0x00000004,
        AX_3 = 0x00000008
    };
    /// <summary>
    /// There are two sentinels: NOT_DEFINE = 0xFFFFFFFF (uint.MaxValue) and NOT_SUPPORT = 4, just
    /// past the axis indices 0 to 3. Declaring NOT_DEFINE first does not change any value, and
    /// Enum.GetValues sorts by unsigned magnitude, so it comes last there.
    /// </summary>
    public enum ExtMasterSrc : uint
    {
        NOT_DEFINE = 0xFFFFFFFF,
        EXT_SIGNAL_FROM_AXIS_0 = 0x0,
        EXT_SIGNAL_FROM_AXIS_1 = 0x1,
        EXT_SIGNAL_FROM_AXIS_2 = 0x2,
        EXT_SIGNAL_FROM_AXIS_3 = 0x3,
        NOT_SUPPORT = 0x4,
        // other spellings used by 001 (Axis.HomeBacklash)
        MOT_EXTSRC_USELESS = NOT_SUPPORT,
    };
    /// <summary>
    /// The four input modes take 0 to 3, which pushes NOT_SUPPORT to 4. ExtPulseInModeOneTimes and
    /// Mode0 both mean AB_1X (0), and NA and NoSupport both mean 4.
    /// </summary>
    public enum ExtPulseInMode : uint
    {
        AB_1X = 0x0,
        AB_2X = 0x1,
        AB_4X = 0x2,
        I_CW_CCW = 0x3,
        NOT_SUPPORT = 0x4,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.LatchCamDO, Counter)
        ExtPulseInModeOneTimes = AB_1X,
        Mode0 = AB_1X,
        NA = NOT_SUPPORT,
        NoSupport = NOT_SUPPORT,
    };
    /// <summary>
    /// ORGEnable, ORGInputMethod and ORGLogic all use 0, 1 and 2 = NOT_SUPPORT but are distinct
    /// types. An explicit cast between them keeps the number without checking its meaning.
    /// </summary>
    public enum ORGEnable : uint
    {
        ORG_DISABLE = 0x0,
        ORG_ENABLE = 0x1,
        NOT_SUPPORT = 0x2
    };
    public enum ORGInputMethod : uint
    {
        ORG_LATCH = 0x0,
        ORG_LEVEL = 0x1,
        NOT_SUPPORT = 0x2
    };
    public enum ORGLogic : uint
    {
        ORG_ACT_LOW = 0x0,
        ORG_ACT_HIGH = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.HomeBacklash)
        MOT_ORG_LOW = ORG_ACT_LOW,
        MOT_ORG_USELESS = NOT_SUPPORT,
        NONE_Low = ORG_ACT_LOW,
        ORGLogicOnLow = ORG_ACT_LOW,
    };
    /// <summary>
    /// Values are 0 = immediate stop and 1 = decelerate to stop. AlarmSlowDown is a further name
    /// for 1, not a separate reaction.
    /// </summary>
    public enum ORGReact : uint
    {
        ORG_IMMED_STOP = 0x0,
        ORG_DEC_TO_STOP = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (axisSetupView.GridRows, Axis.HomeBacklash)
        AlarmSlowDown = ORG_DEC_TO_STOP,
        MOT_ORG_REACT_USELESS = NOT_SUPPORT,
    };

    /// <summary>
    /// Seven single-bit masks, 0x1 to 0x40, for home settings; a word with all of them set is 0x7F.
    /// </summary>
    public enum HomeMap : uint
    {
        AX_HM_MODE = 0x00000001,
        AX_HM_ORG_LOGIC = 0x00000002,
        AX_HM_EZ_LOGIC = 0x00000004,
        AX_HM_RESET_ENABLE = 0x00000008,
        AX_HM_ORG_REACT = 0x00000010,
        AX_HM_OFFSET = 0x00000020,
        AX_HM_SPEED = 0x00000040,
    };

    /// <summary>
    /// This is the bit-mask form of HomeMode, with identical member names, and each bit is 1
    /// &lt;&lt; the HomeMode value. For example, HomeMode.MODE4_Abs_Ref = 3 gives
    /// HomeModeMap.MODE4_Abs_Ref = 1 &lt;&lt; 3 = 0x8, and MODE16 (0xF) gives 0x8000. Casting the
    /// number across does not convert; shift it, or map by name with Enum.Parse.
    /// </summary>
    public enum HomeModeMap : uint
    {
        MODE1_Abs = 0x00000001,
        MODE2_Lmt = 0x00000002,
        MODE3_Ref = 0x00000004,
        MODE4_Abs_Ref = 0x00000008,
        MODE5_Abs_NegRef = 0x00000010,
        MODE6_Lmt_Ref = 0x00000020,
        MODE7_AbsSearch = 0x00000040,
        MODE8_LmtSearch = 0x00000080,
        MODE9_AbsSearch_Ref = 0x00000100,
        MODE10_AbsSearch_NegRef = 0x00000200,
        MODE11_LmtSearch_Ref = 0x00000400,
        MODE12_AbsSearchReFind = 0x00000800,
        MODE13_LmtSearchReFind = 0x00001000,
        MODE14_AbsSearchReFind_Ref = 0x00002000,
        MODE15_AbsSearchReFind_NegRef = 0x00004000,
        MODE16_LmtSearchReFind_Ref = 0x00008000
    };

    /// <summary>
    /// The sixteen modes are numbered 0 to 15, so the index fits in four bits, and there is no
    /// NOT_SUPPORT member. A value above 0xF has no name.
    /// </summary>
    public enum HomeMode : uint
    {
        MODE1_Abs = 0x0,
        MODE2_Lmt = 0x1,
        MODE3_Ref = 0x2,
        MODE4_Abs_Ref = 0x3,
        MODE5_Abs_NegRef = 0x4,
        MODE6_Lmt_Ref = 0x5,
        MODE7_AbsSearch = 0x6,
        MODE8_LmtSearch = 0x7,
        MODE9_AbsSearch_Ref = 0x8,
        MODE10_AbsSearch_NegRef = 0x9,
        MODE11_LmtSearch_Ref = 0xA,
        MODE12_AbsSearchReFind = 0xB,
        MODE13_LmtSearchReFind = 0xC,
        MODE14_AbsSearchReFind_Ref = 0xD,
        MODE15_AbsSearchReFind_NegRef = 0xE,
        MODE16_LmtSearchReFind_Ref = 0xF
    };
    /// <summary>
    /// Values are 0/1/2, with None and Disable both 0 and MOT_LOGICAL_RESET_ENABLE equal to 1.
    /// </summary>
    public enum HomeReset : uint
    {
        HOME_RESET_DIS = 0x0,
        HOME_RESET_EN = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.HomeBacklash)
        Disable = HOME_RESET_DIS,
        MOT_LOGICAL_RESET_ENABLE = HOME_RESET_EN,
        MOT_LOGICAL_RESET_USELESS = NOT_SUPPORT,
        None = HOME_RESET_DIS,
    };

    /// <summary>
    /// The four directions take 0 to 3 with no NOT_SUPPORT member, unlike most value enums here, so
    /// default(HomeDir) is PosiDir.
    /// </summary>
    public enum HomeDir : uint
    {
        PosiDir = 0x0,
        NegDir = 0x1,
        SwitchPosi = 0x2,
        SwitchNeg = 0x3
    };

    /// <summary>
    /// The four switch modes take 0 to 3, so NOT_SUPPORT is 4, and Unsupported is that same 4.
    /// </summary>
    public enum HomeExSwitchMode : uint
    {
        LevelOn = 0x0,
        LevelOff = 0x1,
        EdgeOn = 0x2,
        EdgeOff = 0x3,
        NOT_SUPPORT = 0x4,
        // other spellings used by 001 (Axis.InputStops)
        Unsupported = NOT_SUPPORT,
    };

    /// <summary>
    /// The modes run from AbsSwitch 0 through Direct 3, with NOT_SUPPORT at 4.
    /// </summary>
    public enum HomeExMode : uint
    {
        AbsSwitch = 0x0,
        LmtSwitch = 0x1,
        RefPulse = 0x2,
        Direct = 0x3,
        NOT_SUPPORT = 0x4
    };
    /// <summary>
    /// Six single-bit masks, 0x1 to 0x20. The first three use the AX_ prefix and the last three
    /// Ax_, so searches by name must allow both.
    /// </summary>
    public enum HLmtMap : uint
    {
        AX_EL_EN = 0x00000001,
        AX_EL_LOGIC = 0x00000002,
        AX_EL_REACT = 0x00000004,
        Ax_EL_TOLERANCE = 0x00000008,
        Ax_EL_PELLOGIC = 0x00000010,
        Ax_EL_MELLOGIC = 0x00000020
    };
    /// <summary>
    /// DISABLE and Disable differ only in case. C# names are case-sensitive, so both are legal
    /// members, and both are 0.
    /// </summary>
    public enum HLmtToleranceEnable : uint
    {
        TOLERANCE_DISABLE = 0x0,
        TOLERANCE_ENABLE = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.HardLimits)
        DISABLE = TOLERANCE_DISABLE,
        Disable = TOLERANCE_DISABLE,
        HLmtToleranceDisable = TOLERANCE_DISABLE,
        NotExist = NOT_SUPPORT,
    };
    /// <summary>
    /// HLMT_ENABLE and ENABLE are both 1, and NotExist is 2, the same as NOT_SUPPORT.
    /// </summary>
    public enum HLmtEnable : uint
    {
        HLMT_DIS = 0x0,
        HLMT_EN = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.HardLimits)
        DISABLE = HLMT_DIS,
        Disable = HLMT_DIS,
        ENABLE = HLMT_EN,
        HLmtDisable = HLMT_DIS,
        NotExist = NOT_SUPPORT,
        HLMT_ENABLE = HLMT_EN, // the name 006 (LorveNex) uses
    };
    /// <summary>
    /// LOW, Low and three other extra names all equal 0, and NotExist equals 2; none of them adds a
    /// value.
    /// </summary>
    public enum HLmtLogic : uint
    {
        HLMT_ACT_LOW = 0x0,
        HLMT_ACT_HIGH = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.HardLimits)
        HLmtLogicOnLow = HLMT_ACT_LOW,
        HLmtLogicOnLowActiveLowBusy = HLMT_ACT_LOW,
        LOW = HLMT_ACT_LOW,
        Low = HLMT_ACT_LOW,
        NotExist = NOT_SUPPORT,
    };
    /// <summary>
    /// IMMEDIATELY is 0, while DecStop and HLmtActReactSlowDown are 1, so the enum has exactly two
    /// reactions besides NOT_SUPPORT.
    /// </summary>
    public enum HLmtReact : uint
    {
        HLMT_IMMED_STOP = 0x0,
        HLMT_DEC_TO_STOP = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.HardLimits)
        DecStop = HLMT_DEC_TO_STOP,
        HLmtActReactSlowDown = HLMT_DEC_TO_STOP,
        IMMEDIATELY = HLMT_IMMED_STOP,
        NotExist = NOT_SUPPORT,
    };

    /// <summary>
    /// This uses the same 0 = low, 1 = high, 2 = NOT_SUPPORT numbers as the other logic enums, with
    /// no aliases.
    /// </summary>
    public enum OutLogic : uint
    {
        OUT_ACT_LOW = 0x0,
        OUT_ACT_HIGH = 0x1,
        NOT_SUPPORT = 0x2
    };
    /// <summary>
    /// Disable, Disabled and GenDoDisable are all 0, and Unmapped is another name for 2.
    /// </summary>
    public enum GenDoEnable : uint
    {
        GEN_DO_DIS = 0x0,
        GEN_DO_EN = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, AxP)
        Disable = GEN_DO_DIS,
        Disabled = GEN_DO_DIS,
        GenDoDisable = GEN_DO_DIS,
        Unmapped = NOT_SUPPORT,
    };
    /// <summary>
    /// Four mask bits, 0x1 to 0x8, again mixing the AX_ and Ax_ prefixes.
    /// </summary>
    public enum JogMap : uint
    {
        AX_JOG_SPEED = 0x00000001,
        Ax_JOG_VLTIME = 0x00000002,
        Ax_JOG_SOFTJOG = 0x00000004,
        AX_JOG_ASSIGN = 0x00000008,

    };
    /// <summary>
    /// This enum is based on ushort, unlike the uint types around it; an unchecked cast from uint
    /// keeps only the low 16 bits. Values 0 to 8 are states, not bits: 5 = 4 | 1, so (state &amp;
    /// STA_Gp_Motion) would also be true for STA_GP_AX_MOTION. Compare with == instead. The STA_Gp_
    /// and STA_GP_ prefixes differ only in case.
    /// </summary>
    public enum GroupState : ushort
    {
        STA_Gp_Disable = 0x0,
        STA_Gp_Ready = 0x1,
        STA_Gp_Stopping = 0x2,
        STA_Gp_ErrorStop = 0x3,
        STA_Gp_Motion = 0x4,
        STA_GP_AX_MOTION = 0x5,
        STA_GP_Pathing = 0x6,
        STA_GP_PAUSE = 0x7,
        STA_GP_BUSY = 0x8
    };

    /// <summary>
    /// Only IN1Map has a fourth bit, AX_IN1_STOP_ASSIGN = 0x8. IN2Map, IN4Map and IN5Map stop at
    /// 0x4, so code looping over the inputs cannot assume the same mask set.
    /// </summary>
    public enum IN1Map : uint
    {
        AX_IN1_EN = 0x00000001,
        AX_IN1_LOGIC = 0x00000002,
        AX_IN1_REACT = 0x00000004,
        AX_IN1_STOP_ASSIGN = 0x00000008
    };
    public enum IN2Map : uint
    {
        AX_IN2_EN = 0x00000001,
        AX_IN2_LOGIC = 0x00000002,
        AX_IN2_REACT = 0x00000004
    };
    public enum IN4Map : uint
    {
        AX_IN4_EN = 0x00000001,
        AX_IN4_LOGIC = 0x00000002,
        AX_IN4_REACT = 0x00000004
    };
    public enum IN5Map : uint
    {
        AX_IN5_EN = 0x00000001,
        AX_IN5_LOGIC = 0x00000002,
        AX_IN5_REACT = 0x00000004

    };

    /// <summary>
    /// The IN1, IN2, IN4 and IN5 stop-enable enums repeat the same numbers (0 = disable, 1 =
    /// enable, 2 = NOT_SUPPORT) as separate types. This one adds IN1_Stop_Enable for 1, while the
    /// others add Unsupported for 2.
    /// </summary>
    public enum IN1StopEnable : uint
    {
        STOP_DISABLE = 0x0,
        STOP_ENABLE = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.SoftLimits)
        Disable = STOP_DISABLE,
        IN1StopDisable = STOP_DISABLE,
        IN1_Stop_Disable = STOP_DISABLE,
        IN1_Stop_Enable = STOP_ENABLE,
    };
    public enum IN2StopEnable : uint
    {
        STOP_DISABLE = 0x0,
        STOP_ENABLE = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.InputStops)
        Disable = STOP_DISABLE,
        IN2StopDisable = STOP_DISABLE,
        Unsupported = NOT_SUPPORT,
    };
    public enum IN4StopEnable : uint
    {
        STOP_DISABLE = 0x0,
        STOP_ENABLE = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.InputStops)
        Disable = STOP_DISABLE,
        IN4StopDisable = STOP_DISABLE,
        Unsupported = NOT_SUPPORT,
    };
    public enum IN5StopEnable : uint
    {
        STOP_DISABLE = 0x0,
        STOP_ENABLE = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.InputStops)
        Disable = STOP_DISABLE,
        IN5StopDisable = STOP_DISABLE,
        Unsupported = NOT_SUPPORT,
    };
    /// <summary>
    /// The four input logic enums share 0 = active low, 1 = active high and 2 = NOT_SUPPORT.
    /// ActiveLow, Low and the *NotInverted name all equal 0.
    /// </summary>
    public enum IN1StopLogic : uint
    {
        STOP_ACT_LOW = 0x0,
        STOP_ACT_HIGH = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.InputStops)
        ActiveLow = STOP_ACT_LOW,
        IN1StopLogicNotInverted = STOP_ACT_LOW,
        Low = STOP_ACT_LOW,
        Unsupported = NOT_SUPPORT,
    };
    public enum IN2StopLogic : uint
    {
        STOP_ACT_LOW = 0x0,
        STOP_ACT_HIGH = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.InputStops)
        ActiveLow = STOP_ACT_LOW,
        IN2StopLogicNotInverted = STOP_ACT_LOW,
        Low = STOP_ACT_LOW,
        Unsupported = NOT_SUPPORT,
    };
    public enum IN4StopLogic : uint
    {
        STOP_ACT_LOW = 0x0,
        STOP_ACT_HIGH = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.InputStops)
        ActiveLow = STOP_ACT_LOW,
        IN4StopLogicNotInverted = STOP_ACT_LOW,
        Low = STOP_ACT_LOW,
        Unsupported = NOT_SUPPORT,
    };
    public enum IN5StopLogic : uint
    {
        STOP_ACT_LOW = 0x0,
        STOP_ACT_HIGH = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.InputStops)
        ActiveLow = STOP_ACT_LOW,
        IN5StopLogicNotInverted = STOP_ACT_LOW,
        Low = STOP_ACT_LOW,
        Unsupported = NOT_SUPPORT,
    };
    /// <summary>
    /// Values are 0 = immediate stop and 1 = decelerate. IN1StopReact names 0 IN1_Stop_Immediately
    /// and has no Decel alias, which IN2, IN4 and IN5 carry.
    /// </summary>
    public enum IN1StopReact : uint
    {
        IMMED_STOP = 0x0,
        DEC_TO_STOP = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, Axis.SoftLimits)
        DecStop = DEC_TO_STOP,
        IN1_Stop_Immediately = IMMED_STOP,
    };
    public enum IN2StopReact : uint
    {
        IMMED_STOP = 0x0,
        DEC_TO_STOP = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, Axis.InputStops)
        DecStop = DEC_TO_STOP,
        Decel = DEC_TO_STOP,
        Unsupported = NOT_SUPPORT,
    };
    public enum IN4StopReact : uint
    {
        IMMED_STOP = 0x0,
        DEC_TO_STOP = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, Axis.InputStops)
        DecStop = DEC_TO_STOP,
        Decel = DEC_TO_STOP,
        Unsupported = NOT_SUPPORT,
    };
    public enum IN5StopReact : uint
    {
        IMMED_STOP = 0x0,
        DEC_TO_STOP = 0x1,
        NOT_SUPPORT = 0x2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, Axis.InputStops)
        DecStop = DEC_TO_STOP,
        Decel = DEC_TO_STOP,
        Unsupported = NOT_SUPPORT,
    };
    /// <summary>
    /// Event codes are reused across categories. For example, 0x0001 is at once an axis
    /// motion-done, a group-1 code and a device disconnect, so a value has meaning only together
    /// with the source it was read from. ToString or Enum.GetName on 0x0001 returns one of the five
    /// names, with no guarantee which.
    /// </summary>
    public enum EventType : uint
    {
        EVT_NO_EVENT = 0x0,

        EVT_GP1_VH_START = 0x0001,
        EVT_GP1_VH_END = 0x0001,
        EVT_DEV_DISCONNET = 0x0001,
        EVT_AX_MOTION_DONE = 0x0001,
        EVT_GP1_MOTION_DONE = 0x0001,

        EVT_AX_COMPARED = 0x0002,
        EVT_GP2_VH_START = 0x0002,
        EVT_GP2_MOTION_DONE = 0x0002,
        EVT_GP2_VH_END = 0x0002,
        EVT_GP_MOTION_DONE = 0x0002,
        EVT_DEV_IO_DISCONNET = 0x0002,


        EVT_GP3_VH_END = 0x0004,
        EVT_GP3_VH_START = 0x0004,
        EVT_GP3_MOTION_DONE = 0x0004,
        EVT_AX_LATCHED = 0x0004,
        EVT_AX_HOME_DONE = 0x0004,
        EVT_DEV_MODE_CHANGE = 0x0004,

        EVT_AX_ERROR = 0x0008,
        EVT_GP4_VH_END = 0x0008,
        EVT_GP4_MOTION_DONE = 0x0008,
        EVT_GP4_VH_START = 0x0008,
        EVT_DEV_IO_MODE_CHANGE = 0x0008,

        EVT_AX_VH_START = 0x0010,
        EVT_CANCELED = 0x0010,
        EVT_DEV_LOST_FRAME = 0x0010,
        EVT_AX_VH_END = 0x0020,
        EVT_DEV_IO_LOST_FRAME = 0x0020,
        EVT_AX_LATCHBUF_DONE = 0x0040,
        EVT_DEV_LOST_FRAME_WARN = 0x0040,
        EVT_DEV_IO_LOST_FRAME_WARN = 0x0080,

        EVT_DEV_COMM_RECOVERY = 0x0100,
        EVT_DEV_IO_COMM_RECOVERY = 0x0200,
        /// <summary>
        /// EVT_TIMEOUT = 0xFFFF sets all sixteen low bits, so a mask test such as (evt &amp;
        /// EVT_AX_ERROR) != 0 is also true for a timeout. Check for EVT_TIMEOUT with == before
        /// testing bits.
        /// </summary>
        EVT_TIMEOUT = 0xFFFF
    };
    #region Struct
    /// <summary>
    /// Sequential layout of two ushorts gives 4 bytes with no padding. The channel count follows as
    /// PortNum × BitLength; for example, 2 ports of 8 bits give 16 channels.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct IO_PORT_INFO
    {
        public ushort PortNum;     // Port          No. ( e.g. XPCIe-9188 has 8 DIs  ,PortNum = 8 )  
        public ushort BitLength;   // DIO Bit Count per Port (e.g. XPCIe-9188 is 8))
    }
    #endregion
    /// <summary>
    /// Codes 0 to 10 match PathCmd's first eleven members in number and order
    /// (DEV_IPO_ARC_REL_CW_2AX = 5 = Rel2DArcCW), so a cast between the two types keeps that
    /// pairing for this range only.
    /// </summary>
    public enum InterpolationTypeMap : uint
    {
        EndPath = 0,
        DEV_IPO_LINE_ABS_2AX = 1,
        DEV_IPO_LINE_REL_2AX = 2,
        DEV_IPO_ARC_ABS_CW_2AX = 3,
        DEV_IPO_ARC_ABS_CCW_2AX = 4,
        DEV_IPO_ARC_REL_CW_2AX = 5,
        DEV_IPO_ARC_REL_CCW_2AX = 6,
        DEV_IPO_LINE_ABS_3AX = 7,
        DEV_IPO_LINE_REL_3AX = 8,
        DEV_IPO_LINE_ABS_MULTAX = 9,
        DEV_IPO_LINE_REL_MULTAX = 10
    };
    /// <summary>
    /// Path command codes run from 0 (EndPath) to 124, and the numbering is not regular enough to
    /// compute. Codes 3 to 6 run Abs CW, Abs CCW, Rel CW, Rel CCW, while 21 to 24 run Abs CW, Rel
    /// CW, Abs CCW, Rel CCW, so 4 is absolute but 22 is relative. Look members up by name.
    /// </summary>
    public enum PathCmd : uint
    {
        EndPath = 0,
        Abs2DLine = 1,
        Rel2DLine = 2,
        Abs2DArcCW = 3,
        Abs2DArcCCW = 4,
        Rel2DArcCW = 5,
        Rel2DArcCCW = 6,
        Abs3DLine = 7,
        Rel3DLine = 8,
        AbsMultiLine = 9,
        RelMultiLine = 10,

        /// <summary>
        /// Direct moves for 2 to 6 axes take 11 to 20 in Abs/Rel pairs. The 7- and 8-axis forms sit
        /// at 82 to 85, and the 1-axis form at 91 and 92.
        /// </summary>
        Abs2DDirect = 11,
        Rel2DDirect = 12,
        Abs3DDirect = 13,
        Rel3DDirect = 14,
        Abs4DDirect = 15,
        Rel4DDirect = 16,
        Abs5DDirect = 17,
        Rel5DDirect = 18,
        Abs6DDirect = 19,
        Rel6DDirect = 20,
        Abs3DArcCW = 21,
        Rel3DArcCW = 22,
        Abs3DArcCCW = 23,
        Rel3DArcCCW = 24,
        Abs3DHelixCW = 25,      //RotationAx0_Axis1_3rLinearAxis
        Rel3DHelixCW = 26,
        Abs3DHelixCCW = 27,
        Rel3DHelixCCW = 28,

        /// <summary>
        /// GPDELAY takes 29, between the 3-axis helix block (25 to 28) and the 4-axis block, which
        /// therefore starts at 30.
        /// </summary>
        GPDELAY = 29,

        Abs4DHelixCW = 30,      //RotationAx0_Axis1_(3rLinear+Rotary)Axis
        Rel4DHelixCW = 31,
        Abs4DHelixCCW = 32,
        Rel4DHelixCCW = 33,
        Abs5DHelixCW = 34,      //RotationAx0_Axis1_(3rLinear+2Rotary)Axis
        Rel5DHelixCW = 35,
        Abs5DHelixCCW = 36,
        Rel5DHelixCCW = 37,
        Abs6DHelixCW = 38,      //RotationAx0_Axis1_(3rLinear+3Rotary)Axis
        Rel6DHelixCW = 39,
        Abs6DHelixCCW = 40,
        Rel6DHelixCCW = 41,
        Abs7DHelixCW = 42,      //RotationAx0_Axis1_(3rLinear+3Rotary+Aux_0)Axis
        Rel7DHelixCW = 43,
        Abs7DHelixCCW = 44,
        Rel7DHelixCCW = 45,
        Abs8DHelixCW = 46,      //RotationAx0_Axis1_(3rLinear+3Rotary+Aux_0+Aux_1)Axis
        Rel8DHelixCW = 47,
        Abs8DHelixCCW = 48,
        Rel8DHelixCCW = 49,
        /// <summary>
        /// Angle variants run in blocks of four from 50. The 2D arc is at 50 and the 3D arc at 54,
        /// then helix blocks follow every four codes from 58 (3D) to 78 (8D), ending at 81.
        /// </summary>
        Abs2DArcCWAngle = 50,
        Rel2DArcCWAngle = 51,
        Abs2DArcCCWAngle = 52,
        Rel2DArcCCWAngle = 53,
        Abs3DArcCWAngle = 54,
        Rel3DArcCWAngle = 55,
        Abs3DArcCCWAngle = 56,
        Rel3DArcCCWAngle = 57,
        Abs3DHelixCWAngle = 58,
        Rel3DHelixCWAngle = 59,
        Abs3DHelixCCWAngle = 60,
        Rel3DHelixCCWAngle = 61,
        Abs4DHelixCWAngle = 62,
        Rel4DHelixCWAngle = 63,
        Abs4DHelixCCWAngle = 64,
        Rel4DHelixCCWAngle = 65,
        Abs5DHelixCWAngle = 66,
        Rel5DHelixCWAngle = 67,
        Abs5DHelixCCWAngle = 68,
        Rel5DHelixCCWAngle = 69,
        Abs6DHelixCWAngle = 70,
        Rel6DHelixCWAngle = 71,
        Abs6DHelixCCWAngle = 72,
        Rel6DHelixCCWAngle = 73,
        Abs7DHelixCWAngle = 74,
        Rel7DHelixCWAngle = 75,
        Abs7DHelixCCWAngle = 76,
        Rel7DHelixCCWAngle = 77,
        Abs8DHelixCWAngle = 78,
        Rel8DHelixCWAngle = 79,
        Abs8DHelixCCWAngle = 80,
        Rel8DHelixCCWAngle = 81,

        Abs7DDirect = 82,
        Rel7DDirect = 83,
        Abs8DDirect = 84,
        Rel8DDirect = 85,

        /// <summary>
        /// Three-point arcs take 86 to 89 for 2D and 118 to 121 for 3D, both in the order Abs CW,
        /// Rel CW, Abs CCW, Rel CCW.
        /// </summary>
        Abs2DArcCW_3P = 86,
        Rel2DArcCW_3P = 87,
        Abs2DArcCCW_3P = 88,
        Rel2DArcCCW_3P = 89,

        /// <summary>
        /// Non-motion entries are interleaved with the motion codes: DOControl 90, WaitforAxis 117,
        /// AxDoControl 122, WaitforDI 123 and SetRefPlane 124, along with GPDELAY 29.
        /// </summary>
        DOControl = 90,

        Abs1DDirect = 91,
        Rel1DDirect = 92,

        /// <summary>
        /// Spiral blocks of four start at 93 (3D) and step by 4 per added axis up to 113 (8D), so
        /// the last block ends at 116.
        /// </summary>
        Abs3DSpiralCW_3P = 93,          //Spiral//RotationAx0_Axis1_3rLinearAxis
        Rel3DSpiralCW_3P = 94,
        Abs3DSpiralCCW_3P = 95,
        Rel3DSpiralCCW_3P = 96,
        Abs4DSpiralCW_3P = 97,          //Spiral//RotationAx0_Axis1_(3rLinear+Rotary)Axis
        Rel4DSpiralCW_3P = 98,
        Abs4DSpiralCCW_3P = 99,
        Rel4DSpiralCCW_3P = 100,
        Abs5DSpiralCW_3P = 101,         //Spiral//RotationAx0_Axis1_(3rLinear+2Rotary)Axis
        Rel5DSpiralCW_3P = 102,
        Abs5DSpiralCCW_3P = 103,
        Rel5DSpiralCCW_3P = 104,
        Abs6DSpiralCW_3P = 105,         //Spiral//RotationAx0_Axis1_(3rLinear+3Rotary)Axis
        Rel6DSpiralCW_3P = 106,
        Abs6DSpiralCCW_3P = 107,
        Rel6DSpiralCCW_3P = 108,
        Abs7DSpiralCW_3P = 109,         //Spiral//RotationAx0_Axis1_(3rLinear+3Rotary+Aux_0)Axis
        Rel7DSpiralCW_3P = 110,
        Abs7DSpiralCCW_3P = 111,
        Rel7DSpiralCCW_3P = 112,
        Abs8DSpiralCW_3P = 113,         //Spiral//RotationAx0_Axis1_(3rLinear+3Rotary+Aux_0+Aux_1)Axis
        Rel8DSpiralCW_3P = 114,
        Abs8DSpiralCCW_3P = 115,
        Rel8DSpiralCCW_3P = 116,

        WaitforAxis = 117,
        Abs3DArcCW_3P = 118,
        Rel3DArcCW_3P = 119,
        Abs3DArcCCW_3P = 120,
        Rel3DArcCCW_3P = 121,
        AxDoControl = 122,
        WaitforDI = 123,
        SetRefPlane = 124

    };
    /// <summary>
    /// Pause gets 1 implicitly from the previous member, so default(PauseType) is Not_Pause.
    /// </summary>
    public enum PauseType : int
    {
        Not_Pause = 0,
        Pause,
    };
    /// <summary>
    /// The values start at 1, so default(GALDALORPattern), which is 0, is not a named member, and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    public enum GALDALORPattern : int
    {
        GM_PATTERN_ID_RefPlane = 1,
        GM_PATTERN_ID_UNIT = 2,
        GM_PATTERN_ID_Coordinate = 3,
        GM_PATTERN_ID_PathControl = 4,
        GM_PATTERN_ID_DistanceMode = 5,
    };
    /// <summary>
    /// Values are implicit, 0 to 6 in declaration order, so inserting a member shifts every later
    /// number. An unset field reads as MTS_Stopping (0).
    /// </summary>
    public enum GALDALORState : int
    {
        MTS_Stopping = 0,
        MTS_UnReady,
        MTS_Ready,
        MTS_Executing,
        MTS_SinglePause,
        MTS_Pause,
        MTS_Error
    };
    /// <summary>
    /// Same numbers as GALDALORPattern but a 16-bit type, so the two must be kept in step by hand.
    /// </summary>
    public enum GM_PATTERN_ID : ushort
    {
        /// <summary>
        /// As in GALDALORPattern the numbering starts at 1, so 0 has no name here either, and a
        /// cast from int narrows to 16 bits.
        /// </summary>
        GM_PATTERN_ID_RefPlane = 1,
        GM_PATTERN_ID_UNIT = 2,
        GM_PATTERN_ID_Coordinate = 3,
        GM_PATTERN_ID_PathControl = 4,
        GM_PATTERN_ID_DistanceMode = 5,
    };

    /// <summary>
    /// A 32-bit word is followed by a double, each with an explicit marshal type. Under default
    /// packing the double is aligned, so padding may sit between the fields, and Marshal.SizeOf may
    /// report more than the 12 bytes of field data.
    /// </summary>
    public struct HToToolRadiusOffset
    {
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 DWord;
        [MarshalAs(UnmanagedType.R8)]
        public double ToolRadiusOffset;
    };
    /// <summary>
    /// The shape matches HToToolRadiusOffset, with HWord in place of DWord. The two are distinct
    /// types, so one cannot be passed where the other is declared.
    /// </summary>
    public struct HToToolLengthOffset
    {
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 HWord;
        [MarshalAs(UnmanagedType.R8)]
        public double ToolLengthOffset;
    };
}
