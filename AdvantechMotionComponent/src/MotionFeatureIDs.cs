/*
 * Gives the library its own names for driver constants, so call sites read by meaning rather than
 * by raw ID. Most enums take each member's value straight from a driver constant, so casting a
 * member to uint yields the number the driver uses, and a feature-map value can be tested against
 * a member with a bitwise AND. The capability masks in the first namespace are instead written as
 * literal single bits, and UIMotionErr lists literal result codes. Nothing here holds state or
 * runs code; the enums are only names for values.
 */
using Advantech.Motion;

namespace Advantech.Motion
{
    // Names the Axis files give to driver property IDs and feature bits. Each ID is the
    // PropertyID of the same meaning.

    internal enum ParameterID : uint
    {
        /// <summary>
        /// Mixes PAR_ and CFG_ IDs in one enum: the first five members name PAR_ properties while
        /// the CfgMax and PulseIn members name CFG_ ones, so the member alone decides which family
        /// a read or write touches.
        /// </summary>
        VelLow = PropertyID.PAR_AxVelLow,
        VelHigh = PropertyID.PAR_AxVelHigh,
        Acc = PropertyID.PAR_AxAcc,
        Dec = PropertyID.PAR_AxDec,
        Jerk = PropertyID.PAR_AxJerk,
        CfgMaxVel = PropertyID.CFG_AxMaxVel,
        CfgMaxAcc = PropertyID.CFG_AxMaxAcc,
        CfgMaxDec = PropertyID.CFG_AxMaxDec,
        CfgMaxJerk = PropertyID.CFG_AxMaxJerk,
        PulseInMode = PropertyID.CFG_AxPulseInMode,
        PulseInLogic = PropertyID.CFG_AxPulseInLogic
    }

    internal enum FeatureID : uint
    {
        /// <summary>
        /// Holds FT_ IDs only, kept in a type separate from ParameterID so the two kinds of ID
        /// cannot be passed for each other without a cast.
        /// </summary>
        ExtMasterSrcMap = PropertyID.FT_AxExtMasterSrcMap,
        GenDOMap = PropertyID.FT_AxGenDOMap,
        GenDIMap = PropertyID.FT_AxGenDIMap,
        SimStartSourceMap = PropertyID.FT_AxSimStartSourceMap,
        HomeModeMap = PropertyID.FT_AxHomeModeMap,
        JogMap = PropertyID.FT_AxJogMap
    }

    /// <summary>
    /// SD feature bits of FtSdMap.
    /// </summary>
    internal enum PT_SupportSdSignal : uint
    {
        /// <summary>
        /// Test a feature map with (map &amp; (uint)member) != 0; each member is one SdMap
        /// constant, so the test follows whatever bit that constant holds.
        /// </summary>
        SDENABLE = SdMap.AX_SD_EN,
        SDLOGIC = SdMap.AX_SD_LOGIC,
        SDREACT = SdMap.AX_SD_REACT,
        SDLATCH = SdMap.AX_SD_LATCH
    }

    // Model default feature masks that Axis.SpeedConfig reports while no axis is open, one bit per
    // capability in the order the models list them.

    internal enum HomeModeSetting : uint
    {
        /// <summary>
        /// Fifteen single bits, 0x1 up to 0x4000, each double the last, so members combine with OR
        /// without overlapping; for example a mask of 0x401 reports Index and ZIndex and nothing
        /// else.
        /// </summary>
        Index = 0x1,
        PosLimit = 0x2,
        PosMELimit = 0x4,
        NegLimit = 0x8,
        NegMELimit = 0x10,
        OffExpiousHomeCompensation = 0x20,
        NoneMomentHomeMode = 0x40,
        MatchRootIndex = 0x80,
        PosLMTSchProtection = 0x100,
        NegLMTSchProtection = 0x200,
        ZIndex = 0x400,
        SearchHomeDistance = 0x800,
        ResumeSetting = 0x1000,
        CurvePlaning = 0x2000,
        BackOriginSetting = 0x4000
    }

    internal enum JogSetting : uint
    {
        /// <summary>
        /// Four bits; a mask of 0x3 means HighSpeed and LowSpeed but neither HSLS nor
        /// DigitalPotentiometer.
        /// </summary>
        HighSpeed = 0x1,
        LowSpeed = 0x2,
        HSLS = 0x4,
        DigitalPotentiometer = 0x8
    }

    internal enum SimStartSourceSetting : uint
    {
        /// <summary>
        /// Six bits from 0x1 to 0x20; a mask of 0x21 reports SoftwareCmd and Ltc.
        /// </summary>
        SoftwareCmd = 0x1,
        Sync = 0x2,
        Inp = 0x4,
        Ex_Spr = 0x8,
        Ez = 0x10,
        Ltc = 0x20
    }

    internal enum GeneralDOSetting : uint
    {
        /// <summary>
        /// Gp1 is 0x2 here but 0x4 in GeneralDISetting, since the DI mask puts AlarmLevel and Index
        /// first; a DO mask must be tested with this enum and a DI mask with the other.
        /// </summary>
        Cmp = 0x1,
        Gp1 = 0x2,
        Gp2 = 0x4,
        Gp3 = 0x8
    }

    internal enum GeneralDISetting : uint
    {
        AlarmLevel = 0x1,
        Index = 0x2,
        Gp1 = 0x4,
        Gp2 = 0x8
    }

    internal enum ExtMasterSrcSetting : uint
    {
        /// <summary>
        /// Seven bits; a mask of 0x41 reports EA and Pulser only.
        /// </summary>
        EA = 0x1,
        EB = 0x2,
        EA1 = 0x4,
        EA2 = 0x8,
        EB1 = 0x10,
        EB2 = 0x20,
        Pulser = 0x40
    }
}

namespace Advantech.MotionComponent
{
    /// <summary>
    /// Property IDs of the IN2/IN4/IN5 stop and home settings (Axis.InputStops).
    /// </summary>
    internal enum ACMPROPERTYID : uint
    {
        /// <summary>
        /// IN1 appears only with its stop logic ID, while IN2, IN4 and IN5 each have enable, logic
        /// and react IDs. The last three members are home settings, and two of them are PAR_ IDs
        /// rather than CFG_ ones.
        /// </summary>
        PROPERTYID_IN1_STOPLOGIC = PropertyID.CFG_AxIN1StopLogic,
        PROPERTYID_IN2_STOPENABLE = PropertyID.CFG_AxIN2StopEnable,
        PROPERTYID_IN2_STOPLOGIC = PropertyID.CFG_AxIN2StopLogic,
        PROPERTYID_IN2_STOPREACT = PropertyID.CFG_AxIN2StopReact,
        PROPERTYID_IN4_STOPENABLE = PropertyID.CFG_AxIN4StopEnable,
        PROPERTYID_IN4_STOPLOGIC = PropertyID.CFG_AxIN4StopLogic,
        PROPERTYID_IN4_STOPREACT = PropertyID.CFG_AxIN4StopReact,
        PROPERTYID_IN5_STOPENABLE = PropertyID.CFG_AxIN5StopEnable,
        PROPERTYID_IN5_STOPLOGIC = PropertyID.CFG_AxIN5StopLogic,
        PROPERTYID_IN5_STOPREACT = PropertyID.CFG_AxIN5StopReact,
        PROPERTYID_HOME_ADJUST_TIME = PropertyID.CFG_AxHomeAdjustTime,
        PROPERTYID_HOME_DISTANCE = PropertyID.PAR_AxHomeCrossDistance,
        PROPERTYID_HOME_SWITCH_MODE = PropertyID.PAR_AxHomeExSwitchMode
    }

    /// <summary>
    /// Bits of the IN2/IN4/IN5 feature maps (the same layout for each input).
    /// </summary>
    internal enum DioFeatrue : uint
    {
        /// <summary>
        /// Only IN2Map constants are used, so testing an IN4 or IN5 map with these members depends
        /// on the driver keeping that shared layout.
        /// </summary>
        PROPERTYID_STOPENABLE = IN2Map.AX_IN2_EN,
        PROPERTYID_STOPLOGIC = IN2Map.AX_IN2_LOGIC,
        PROPERTYID_STOPREACT = IN2Map.AX_IN2_REACT
    }

    /// <summary>
    /// Bits of FtHELMap (hardware limits).
    /// </summary>
    internal enum PT_SupportPosLimit : uint
    {
        /// <summary>
        /// Six bits: enable, logic, react and tolerance for the limits as a whole, then separate
        /// positive and negative logic bits, so a device can report per-direction logic apart from
        /// the shared logic bit.
        /// </summary>
        ELEnable = HLmtMap.AX_EL_EN,
        LogicType = HLmtMap.AX_EL_LOGIC,
        ELSTOPMODE = HLmtMap.AX_EL_REACT,
        PELTORLANCE = HLmtMap.Ax_EL_TOLERANCE,
        PELMT = HLmtMap.Ax_EL_PELLOGIC,
        MELMT = HLmtMap.Ax_EL_MELLOGIC
    }

    /// <summary>
    /// Bits of FtDIFilterTimeMap.
    /// </summary>
    internal enum DIFilterMap : uint
    {
        /// <summary>
        /// One bit per filtered input, in the order ALM, LMTP, LMTN, IN1, IN2, ORG, IN4; each is
        /// tested with AND like the other maps.
        /// </summary>
        FM_ALM = DIFilterTimeMap.AX_ALM_FILTER_TIME,
        FM_LMTP = DIFilterTimeMap.AX_LMTP_FILTER_TIME,
        FM_LMTN = DIFilterTimeMap.AX_LMTN_FILTER_TIME,
        FM_IN1 = DIFilterTimeMap.AX_IN1_FILTER_TIME,
        FM_IN2 = DIFilterTimeMap.AX_IN2_FILTER_TIME,
        FM_ORG = DIFilterTimeMap.AX_ORG_FILTER_TIME,
        FM_IN4 = DIFilterTimeMap.AX_IN4_FILTER_TIME
    }

    /// <summary>
    /// Bits of FtCompareMap.
    /// </summary>
    internal enum FtCompareMapBitMap : uint
    {
        /// <summary>
        /// SupportCmpMethod and SupportCmpPulseMode are distinct CompareMap constants here;
        /// FtCompare below reuses some of the same constants under other names.
        /// </summary>
        SupportCmpEnable = CompareMap.AX_CMP_EN,
        SupportCmpPulseLogic = CompareMap.AX_CMP_LOGIC,
        SupportCmpSrc = CompareMap.AX_CMP_SRC,
        SupportCmpMethod = CompareMap.AX_CMP_METHOD,
        SupportCmpPulseMode = CompareMap.AX_CMP_PULSE_MODE,
        SupportCmpPulseWidthCfg = CompareMap.AX_CMP_PULSE_WIDTH
    }

    /// <summary>
    /// Bits of FtLatchMap.
    /// </summary>
    internal enum FtLatchMapBitMap : uint
    {
        /// <summary>
        /// Both members share their values with FtLatch.Latch and FtLatch.LatchLogic, which also
        /// adds the two buffer bits.
        /// </summary>
        SupportLatchEnable = LatchMap.AX_LATCH_EN,
        SupportLatchLogic = LatchMap.AX_LATCH_LOGIC
    }

    /// <summary>
    /// Bits of FtExtDriveMap.
    /// </summary>
    internal enum ExtDriveMask : uint
    {
        /// <summary>
        /// Preset-number bit only; the pulse-number and input-mode bits of the same ExtDriveMap are
        /// in FtExternalDrive.
        /// </summary>
        SupportExtPresetNum = ExtDriveMap.AX_EXT_PRESET_NUM
    }

    /// <summary>
    /// Bits of FtPulseInMap.
    /// </summary>
    internal enum FtPulseInSupport : uint
    {
        /// <summary>
        /// Same value as FtPulseIn.PulseInMaxFreq, so either member tests the same bit.
        /// </summary>
        MAX_FREQ = PulseInMap.AX_PI_MAX_FREQ
    }

    /// <summary>
    /// Bits of FtCamDOMap.
    /// </summary>
    internal enum CamDOSupport : uint
    {
        CMP_SRC = CamDOMap.AX_CAMDO_CMP_SRC,
        DIRECTION = CamDOMap.AX_CAMDO_DIR
    }

    /// <summary>
    /// Channel property IDs of a counter channel.
    /// </summary>
    internal enum ChannelPara : uint
    {
        /// <summary>
        /// Every member is a CFG_CH_ ID, the channel family, unlike the CFG_Ax IDs of
        /// ACMPROPERTYID; both enums are uint-based, so only the enum type keeps them apart.
        /// </summary>
        CNT_CH_PulseInMde = PropertyID.CFG_CH_DaqCntPulseInMode,
        CNT_CH_PulseInLogic = PropertyID.CFG_CH_DaqCntPulseInLogic,
        CNT_CH_PulseInMaxFreq = PropertyID.CFG_CH_DaqCntPulseInMaxFreq,
        CNT_CH_ExtPulseInMde = PropertyID.CFG_CH_DaqCntExtPulseInMode,
        CNT_CH_ExtPulseNum = PropertyID.CFG_CH_DaqCntExtPulseNum,
        CNT_CH_CmpDoEnable = PropertyID.CFG_CH_DaqCmpDoEnable,
        CNT_CH_CmpDoOutputMode = PropertyID.CFG_CH_DaqCmpDoOutputMode,
        CNT_CH_CmpDoLogic = PropertyID.CFG_CH_DaqCmpDoLogic,
        CNT_CH_CmpDoPulseWidth = PropertyID.CFG_CH_DaqCmpDoPulseWidth,
        CNT_CH_CmpDoLinkPlsIn = PropertyID.CFG_CH_DaqCmpDoLinkPulseIn,
        CNT_CH_MultiCmpDeviation = PropertyID.CFG_CH_DaqCntMultiCmpDeviation,
        CNT_CH_LatchLogic = PropertyID.CFG_CH_DaqCntLatchLogic,
        CNT_CH_LatchEnable = PropertyID.CFG_CH_DaqCntLatchEnable,
        CNT_CH_LatchBufMinDist = PropertyID.CFG_CH_DaqCntLatchMinDist,
        CNT_CH_LatchBufEdge = PropertyID.CFG_CH_DaqCntLatchEdge
    }

    // Bits of a counter's feature maps (read from the axis feature IDs).

    internal enum FtPulseIn : uint
    {
        PulseIn = PulseInMap.AX_PI_MODE,
        PulseInLogic = PulseInMap.AX_PI_LOGIC,
        PulseInMaxFreq = PulseInMap.AX_PI_MAX_FREQ
    }

    internal enum FtCompare : uint
    {
        /// <summary>
        /// Do_Method takes AX_CMP_PULSE_MODE, not AX_CMP_METHOD, so it equals
        /// FtCompareMapBitMap.SupportCmpPulseMode and tests the same bit.
        /// </summary>
        Do_ENABLE = CompareMap.AX_CMP_EN,
        Do_LOGIC = CompareMap.AX_CMP_LOGIC,
        Do_Method = CompareMap.AX_CMP_PULSE_MODE,
        Do_PulseWidth = CompareMap.AX_CMP_PULSE_WIDTH
    }

    internal enum FtLatch : uint
    {
        Latch = LatchMap.AX_LATCH_EN,
        LatchLogic = LatchMap.AX_LATCH_LOGIC,
        LatchBuf = LatchMap.AX_LATCH_BUF_MINDST,
        LatchBufEQU = LatchMap.AX_LATCH_BUF_EDGE
    }

    internal enum FtExternalDrive : uint
    {
        PlsNum = ExtDriveMap.AX_EXT_PULSE_Num,
        InMode = ExtDriveMap.AX_EXT_PULSE_IN_MODE
    }

    /// <summary>
    /// Codes axisSetupView.LoadConfig returns for a missing file or the first bad key; the same
    /// codes Axis.LoadConfig returns for the same checks.
    /// </summary>
    internal enum UIMotionErr : uint
    {
        /// <summary>
        /// Literal uint codes rather than driver constants; match a returned code by casting a
        /// member, for example (uint)UIMotionErr.ERR_UiConfigFileNotExist. The members are not in
        /// numeric order, so look a code up by name, not by position.
        /// </summary>
        ERR_UiConfigFileNotExist = 0x80000042,
        ERR_UiConfigPlsPerUnitInvalid = 0x82000000,
        ERR_UiConfigPPUDenominatorInvalid = 0x82000035,
        ERR_UiConfigModuleRangeInvalid = 0x800000E4,
        ERR_UiConfigMaxErrorCntInvalid = 0x80000093,
        ERR_UiConfigMaxVelInvalid = 0x8000000D,
        ERR_UiConfigMaxAccInvalid = 0x8000000E,
        ERR_UiConfigMaxDecInvalid = 0x8000000F,
        ERR_UiConfigMaxJerkInvalid = 0x80000010,
        ERR_UiConfigCmdSpeedInvalid = 0x80000012,
        ERR_UiConfigVelHighInvalid = 0x80000011,
        ERR_UiConfigCmdAccInvalid = 0x80000013,
        ERR_UiConfigCmdDecInvalid = 0x80000014,
        ERR_UiConfigCmdJerkInvalid = 0x80000015,
        ERR_UiConfigKillDecInvalid = 0x8000008B,
        ERR_UiConfigPulseInModeInvalid = 0x80000016,
        ERR_UiConfigPulseInLogicInvalid = 0x80000057,
        ERR_UiConfigPulseInSrcInvalid = 0x80000058,
        ERR_UiConfigPulseInMaxFrqInvalid = 0x82000001,
        ERR_UiConfigPulseOutModeInvalid = 0x80000017,
        ERR_UiConfigPulseOutReverseInvalid = 0x82000036,
        ERR_UiConfigAlarmLogicInvalid = 0x80000019,
        ERR_UiConfigAlarmReactInvalid = 0x80000067,
        ERR_UiConfigAlarmEnableInvalid = 0x80000018,
        ERR_UiConfigIN1StopLogicInvalid = 0x82000011,
        ERR_UiConfigIN1StopReactInvalid = 0x82000012,
        ERR_UiConfigIN1StopEnableInvalid = 0x82000010,
        ERR_UiConfigIN2StopLogicInvalid = 0x82000014,
        ERR_UiConfigIN2StopReactInvalid = 0x82000015,
        ERR_UiConfigIN2StopEnableInvalid = 0x82000013,
        ERR_UiConfigIN4StopLogicInvalid = 0x82000017,
        ERR_UiConfigIN4StopReactInvalid = 0x82000018,
        ERR_UiConfigIN4StopEnableInvalid = 0x82000016,
        ERR_UiConfigIN5StopLogicInvalid = 0x8200001A,
        ERR_UiConfigIN5StopReactInvalid = 0x8200001B,
        ERR_UiConfigIN5StopEnableInvalid = 0x82000019,
        ERR_UiConfigInPositionLogicInvalid = 0x8000001B,
        ERR_UiConfigInPositionEnableInvalid = 0x8000001A,
        ERR_UiConfigSdLogicInvalid = 0x8000005E,
        ERR_UiConfigSdReactInvalid = 0x8000005F,
        ERR_UiConfigSdLatchInvalid = 0x80000060,
        ERR_UiConfigSdEnableInvalid = 0x8000005D,
        ERR_UiConfigElLogicInvalid = 0x8000001D,
        ERR_UiConfigPelLogicInvalid = 0x82000041,
        ERR_UiConfigMelLogicInvalid = 0x82000042,
        ERR_UiConfigElReactInvalid = 0x8000001E,
        ERR_UiConfigElEnableInvalid = 0x8000001C,
        ERR_UiConfigPelToleranceValueInvalid = 0x82000026,
        ERR_UiConfigPelToleranceEnableInvalid = 0x82000025,
        ERR_UiConfigMelToleranceValueInvalid = 0x82000028,
        ERR_UiConfigMelToleranceEnableInvalid = 0x82000027,
        ERR_UiConfigAuxOutTimeInvalid = 0x8200000C,
        ERR_UiConfigAuxOutEnableInvalid = 0x8200000B,
        ERR_UiConfigGenDoEnableInvalid = 0x8200000D,
        ERR_UiConfigCmpSrcInvalid = 0x80000074,
        ERR_UiConfigCmpMethodInvalid = 0x80000075,
        ERR_UiConfigCmpPulseModeInvalid = 0x80000076,
        ERR_UiConfigCmpPulseLogicInvalid = 0x80000077,
        ERR_UiConfigCmpPulseWidthInvalid = 0x80000078,
        ERR_UiConfigCmpPulseWidthExInvalid = 0x82000024,
        ERR_UiConfigCmpEnableInvalid = 0x8200000E,
        ERR_UiConfigMelReactInvalid = 0x80000023,
        ERR_UiConfigPelReactInvalid = 0x80000020,
        ERR_UiConfigMelValueInvalid = 0x80000024,
        ERR_UiConfigPelValueInvalid = 0x80000021,
        ERR_UiConfigMelEnableInvalid = 0x80000022,
        ERR_UiConfigPelEnableInvalid = 0x8000001F,
        ERR_UiConfigSwPelToleranceValueInvalid = 0x8200002A,
        ERR_UiConfigSwPelToleranceEnableInvalid = 0x82000029,
        ERR_UiConfigSwMelToleranceValueInvalid = 0x8200002C,
        ERR_UiConfigSwMelToleranceEnableInvalid = 0x8200002B,
        ERR_UiConfigHomeCrossDistanceInvalid = 0x82000002,
        ERR_UiConfigHomeAdjustTimeInvalid = 0x80000009,
        ERR_UiConfigHomeExSwitchModeInvalid = 0x82000003,
        ERR_UiConfigOrgLogicInvalid = 0x80000025,
        ERR_UiConfigOrgReactInvalid = 0x82000004,
        ERR_UiConfigEzLogicInvalid = 0x80000027,
        ERR_UiConfigHomeOffsetDistanceInvalid = 0x82000022,
        ERR_UiConfigHomeOffsetVelInvalid = 0x82000023,
        ERR_UiConfigHomeResetEnableInvalid = 0x80000061,
        ERR_UiConfigBacklashPulsesInvalid = 0x80000063,
        ERR_UiConfigBacklashVelInvalid = 0x82000005,
        ERR_UiConfigBacklashEnableInvalid = 0x80000062,
        ERR_UiConfigVibrationReverseTimeInvalid = 0x80000065,
        ERR_UiConfigVibrationForwardTimeInvalid = 0x80000066,
        ERR_UiConfigVibrationEnableInvalid = 0x80000064,
        ERR_UiConfigExtMasterSrcInvalid = 0x82000006,
        ERR_UiConfigExtSelEnableInvalid = 0x82000007,
        ERR_UiConfigExtPulseInModeInvalid = 0x82000008,
        ERR_UiConfigExtPulseNumInvalid = 0x82000009,
        ERR_UiConfigExtPresetNumInvalid = 0x8200000A,
        ERR_UiConfigErcLogicInvalid = 0x80000059,
        ERR_UiConfigErcOnTimeInvalid = 0x8000005A,
        ERR_UiConfigErcOffTimeInvalid = 0x8000005B,
        ERR_UiConfigErcEnableModeInvalid = 0x8000005C,
        ERR_UiConfigLatchLogicInvalid = 0x80000068,
        ERR_UiConfigLatchBufMinDistInvalid = 0x8200001D,
        ERR_UiConfigLatchBufEventNumInvalid = 0x8200001E,
        ERR_UiConfigLatchBufSourceInvalid = 0x8200001F,
        ERR_UiConfigLatchBufAxisIDInvalid = 0x82000020,
        ERR_UiConfigLatchBufEdgeInvalid = 0x82000021,
        ERR_UiConfigLatchBufEnableInvalid = 0x8200001C,
        ERR_UiConfigLatchEnableInvalid = 0x8200000F,
        ERR_UiConfigCamDOLogicInvalid = 0x8200003A,
        ERR_UiConfigCamDOCmpSrcInvalid = 0x8200003B,
        ERR_UiConfigCamDOModeInvalid = 0x8200003C,
        ERR_UiConfigCamDODirInvalid = 0x8200003D,
        ERR_UiConfigCamDOLimitInvalid = 0x8200003E,
        ERR_UiConfigCamDOEnableInvalid = 0x82000039,
        ERR_UiConfigSimStartSourceInvalid = 0x82000040,
        ERR_UiConfigALMFilterTimeInvalid = 0x8200002D,
        ERR_UiConfigLMTPFilterTimeInvalid = 0x8200002E,
        ERR_UiConfigLMTNFilterTimeInvalid = 0x8200002F,
        ERR_UiConfigIN1FilterTimeInvalid = 0x82000030,
        ERR_UiConfigIN2FilterTimeInvalid = 0x82000031,
        ERR_UiConfigORGFilterTimeInvalid = 0x82000032,
        ERR_UiConfigIN4FilterTimeInvalid = 0x82000033,
        ERR_UiConfigIN5FilterTimeInvalid = 0x82000034,
        ERR_UiConfigJogVLTimeInvalid = 0x82000038,
        ERR_UiConfigJogVelLowInvalid = 0x80000086,
        ERR_UiConfigJogVelHighInvalid = 0x80000087,
        ERR_UiConfigJogAccInvalid = 0x80000088,
        ERR_UiConfigJogDecInvalid = 0x80000089,
        ERR_UiConfigJogJerkInvalid = 0x8000008A,
        ERR_UiConfigHomeVelLowInvalid = 0x80000081,
        ERR_UiConfigHomeVelHighInvalid = 0x80000082,
        ERR_UiConfigHomeAccInvalid = 0x80000083,
        ERR_UiConfigHomeDecInvalid = 0x80000084,
        /// <summary>
        /// Shares the uint type with the config-key codes above, so one return value can carry
        /// either this code or a key check's code.
        /// </summary>
        ERR_UiAxisNotInitialed = 0x80000005
    }
}
