/*
 * Declares the value sets used to read and write motion axis settings. Most setting enums use
 * small sequential codes, with a NOT_SUPPORT value just past the last real code. The *Map enums
 * are single-bit masks that are ORed together to say which properties or modes apply. Several
 * enums give extra names to values that already exist, so the other spellings resolve to the same
 * number without adding new values.
 */
namespace Advantech.Motion
{
  public enum RefPlane : uint
  {
    X_Y_PLANE = 0,
    Y_Z_PLANE = 1,
    X_Z_PLANE = 2,
  };

  public enum SDEnable : uint
  {
    /// <summary>
    /// Here 0 means enabled, while in SFEnable and SDLatch 0 means disabled, so default(SDEnable)
    /// reads as enabled.
    /// </summary>
    SD_EN = 0,
    SD_DIS = 1,
    NOT_SUPPORT = 2,
    // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.HardLimits)
    ENABLE = SD_EN,
    Enable = SD_EN,
    NotExist = NOT_SUPPORT,
    SDEnable = SD_EN,
  };

  public enum SDLatch : uint
  {
    SD_LATCH_DIS = 0,
    SD_LATCH_EN = 1,
    NOT_SUPPORT = 2,
    // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.HardLimits)
    Disable = SD_LATCH_DIS,
    NOT_LATCHED = SD_LATCH_DIS,
    NotExist = NOT_SUPPORT,
    SDLatchDisable = SD_LATCH_DIS,
  };

  public enum SDLogic : uint
  {
    SD_ACT_LOW = 0,
    SD_ACT_HIGH = 1,
    NOT_SUPPORT = 2,
    // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.DriveSignals, Axis.HardLimits)
    ACTIVE_LOW = SD_ACT_LOW,
    LOW = SD_ACT_LOW,
    Low_low = SD_ACT_LOW,
    NotExist = NOT_SUPPORT,
    NotSupport = NOT_SUPPORT,
    SDLogicOnLow = SD_ACT_LOW,
  };

  public enum SDReact : uint
  {
    SD_DEC = 0,
    SD_DEC_TO_STOP = 1,
    NOT_SUPPORT = 2,
    // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.HardLimits)
    DecStop = SD_DEC_TO_STOP,
    NotExist = NOT_SUPPORT,
    SDReactDecel = SD_DEC,
  }

  public enum SFEnable : uint
  {
    SF_DIS = 0,
    SF_EN = 1,
    NOT_SUPPORT = 2
  };

  public enum ServoState : uint
  {
    SV_OFF = 0,
    SV_ON = 1,
    NOT_SUPPORT = 2
  };

  public enum SimStartSource : uint
  {
    SIM_DISABLE = 0x00,
    SIM_ON_START = 0x01,

    /// <summary>
    /// Each axis trigger bit is 0x100 shifted left by the axis number; for example, axis 3 gives
    /// 0x100 &lt;&lt; 3 = 0x800. Stop bits follow the same scheme starting at 0x10000, so triggers
    /// and stops can be ORed into one value.
    /// </summary>
    SIM_TRIGP_AX0 = 0x100,
    SIM_TRIGP_AX1 = 0x200,
    SIM_TRIGP_AX2 = 0x400,
    SIM_TRIGP_AX3 = 0x800,
    SIM_TRIGP_AX4 = 0x1000,
    SIM_TRIGP_AX5 = 0x2000,
    SIM_TRIGP_AX6 = 0x4000,
    SIM_TRIGP_AX7 = 0x8000,

    SIM_STOP_AX0 = 0x10000,
    SIM_STOP_AX1 = 0x20000,
    SIM_STOP_AX2 = 0x40000,
    SIM_STOP_AX3 = 0x80000,
    SIM_STOP_AX4 = 0x100000,
    SIM_STOP_AX5 = 0x200000,
    SIM_STOP_AX6 = 0x400000,
    SIM_STOP_AX7 = 0x800000,
    /// <summary>
    /// Value 2 is a bit that no other member here uses, so it never overlaps a combination of the
    /// named sources.
    /// </summary>
    NOT_SUPPORT = 2,
    // other spellings used by 001 (axisSetupView.GridRows, Axis.DIFilters)
    Disable = SIM_DISABLE,
    SimStartSrcDisable = SIM_DISABLE,
    Unable = NOT_SUPPORT,

  };

  /// <summary>
  /// Each per-axis value here sits one bit higher than the member with the same name in
  /// SimStartSource, for example SIM_TRIGP_AX0 is 0x200 rather than 0x100. Only axes 0 to 5 are
  /// named, so a plain cast between the two enums lands on a different bit.
  /// </summary>
  public enum SimStartSourceMap : uint
  {
    SIM_ON_START = 0x01,
    SIM_TRIGP_AX0 = 0x200,
    SIM_TRIGP_AX1 = 0x400,
    SIM_TRIGP_AX2 = 0x800,
    SIM_TRIGP_AX3 = 0x1000,
    SIM_TRIGP_AX4 = 0x2000,
    SIM_TRIGP_AX5 = 0x4000,
    SIM_STOP_AX0 = 0x20000,
    SIM_STOP_AX1 = 0x40000,
    SIM_STOP_AX2 = 0x80000,
    SIM_STOP_AX3 = 0x100000,
    SIM_STOP_AX4 = 0x200000,
    SIM_STOP_AX5 = 0x400000,
  };

  /// <summary>
  /// No underlying type is given, so this enum is an int, unlike the uint and ushort enums around
  /// it.
  /// </summary>
  public enum SkipType
  {
    Not_Skip=0,
    Skip=1
  }

  /// <summary>
  /// These are sequential state codes, not flags, so test them with equality rather than bit masks.
  /// </summary>
  public enum RobotState : ushort
  {
    STA_RB_DISABLE = 0x0000,
    STA_RB_READY = 0x0001,
    STA_RB_STOPPING = 0x0002,
    STA_RB_ERROR_STOP = 0x0003,
    STA_RB_MOTION = 0x0004,
    STA_RB_AX_MOTION = 0x0005,
    STA_RB_MOTION_PATH = 0x0006,
    STA_RB_PAUSE = 0x0007,
    STA_RB_BUSY = 0x0008,
    STA_RB_EXT_JOG = 0x0009,
    STA_RB_EXT_MPG = 0x000A,
    STA_RB_EXT_JOG_MOVING = 0x000B,

  }

  public enum RobotPathCmd : uint
  {
		 EndPath,
		 AbsMove,
		 RelMove,
		 AbsMoveDirect,
		 RelMoveDirect,
		 AbsMoveLine,
		 RelMoveLine,
		 AbsMoveArcCW,
		 RelMoveArcCW,
		 AbsMoveArcCCW,
		 RelMoveArcCCW,
		 AbsMoveArcCW_3P,
		 RelMoveArcCW_3P,
		 AbsMoveArcCCW_3P,
		 RelMoveArcCCW_3P,
		 /// <summary>
		 /// The members before this one take 0 through 14 implicitly. Delay is pinned to 20 and
		 /// DOControl follows as 21, leaving 15 to 19 unnamed.
		 /// </summary>
		 Delay = 20,
		 DOControl

  }



  public enum SdMap : uint
  {
    /// <summary>
    /// Bit mask naming which of the four SD properties apply; for example, AX_SD_EN | AX_SD_LATCH =
    /// 0x9.
    /// </summary>
    AX_SD_EN = 0x1 ,
    AX_SD_LOGIC = 0x2, 
    AX_SD_REACT= 0x4, 
    AX_SD_LATCH= 0x8, 
  };

  public enum PulseInMode : uint
  {
    AB_1X = 0,
    AB_2X = 1,
    AB_4X = 2,
    I_CW_CCW = 3,
    NOT_SUPPORT = 4,
    // other spellings used by 001 (axisSetupView.GridRows, Axis.SpeedConfig)
    ABmode4XPositiveLogic = AB_4X,
    PulseInModeFourPhaseFourTimes = AB_4X,
  };

  public enum PulseInModeMap : uint
  {
    /// <summary>
    /// The first four bits equal 1 shifted left by the matching PulseInMode code; for example,
    /// AB_4X = 2 gives 1 &lt;&lt; 2 = 4, which is AX_PIM_4XAB.
    /// </summary>
    AX_PIM_1XAB = 1,
    AX_PIM_2XAB = 2,
    AX_PIM_4XAB = 4,
    AX_PIM_CWCCW = 8,
    AX_PIM_PULSE_DIR = 0x10,
  };

  public enum PulseInLogic : uint
  {
    NO_INV_DIR = 0,
    INV_DIR = 1,
    NOT_SUPPORT = 2,
    // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Counter)
    NoSupport = NOT_SUPPORT,
    Normal = NO_INV_DIR,
    PosLogic = NO_INV_DIR,
    PulseLogicNotInverted = NO_INV_DIR,
  };

  public enum PulseInSource : uint
  {
    EXTERNAL_FEEBACK = 0,
    COMMAND_PULSE = 1,
    NOT_SUPPORT = 2,
    // other spellings used by 001 (Axis.DriveSignals)
    Command = COMMAND_PULSE,
    NotSupport = NOT_SUPPORT,
  };

  public enum RstLogic : uint
  {
    RST_ACT_LOW = 0,
    RST_ACT_HIGH = 1,
    NOT_SUPPORT = 2,
    // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.DriveSignals)
    ACTIVE_HIGH = RST_ACT_HIGH,
    Low = RST_ACT_LOW,
    NotSupport = NOT_SUPPORT,
    RstLogicOnLow = RST_ACT_LOW,
  };

  public enum PulseInMap : uint
  {
    /// <summary>
    /// Bit mask selecting which pulse-in properties apply; for example, mode plus max frequency is
    /// 0x01 | 0x08 = 0x09.
    /// </summary>
    AX_PI_MODE = 0x01, 
    AX_PI_LOGIC = 0x02, 
    AX_PI_SOURCE = 0x04, 
    AX_PI_MAX_FREQ = 0x08,
  }

  public enum PulseOutMode : uint
  {
    /// <summary>
    /// Each mode is its own bit. The first eight match PulseOutModeMap value for value, while the
    /// last three lie beyond that map.
    /// </summary>
    OUT_DIR = 0x01,
    OUT_DIR_OUT_NEG = 0x02,
    OUT_DIR_DIR_NEG = 0x04,
    OUT_DIR_ALL_NEG = 0x08,
    O_CW_CCW = 0x10  ,           
    CW_CCW_ALL_NEG = 0x20 ,
    AB_PHASE = 0x40,
    BA_PHASE = 0x80,
    CW_CCW_OUT_NEG = 0x100,     
    CW_CCW_DIR_NEG = 0x200,     
    NOT_SUPPORT = 0x400,
    // other spellings used by 001 (axisSetupView.GridRows, Axis.DriveSignals)
    NotSupport = NOT_SUPPORT,
    OUT2_CW_CCW = O_CW_CCW,
    PulseOutModeAB = AB_PHASE,
  };

  public enum PulseOutMap : uint
  {
    AX_PO_MODE = 0x01, 
    AX_PO_PIN_REVERSE = 0x02,
  }

  public enum PulseOutModeMap : uint
  {
    AX_POM_OUT_DIR = 0x01,
    AX_POM_OUT_DIR_OUTNEG = 0x02,
    AX_POM_OUT_DIR_DIRNEG = 0x04,
    AX_POM_OUT_DIR_ALLNEG = 0x08,
    AX_POM_CW_CCW = 0x10,            
    AX_POM_CW_CCW_ALLNEG = 0x20,  
    AX_POM_AB = 0x40,
    AX_POM_BA = 0x80,
  };

  public enum PulseInMaxFreq : uint
  {
    /// <summary>
    /// These codes are indexes, not frequencies; each step doubles the limit, from 500 kHz up to 4
    /// MHz.
    /// </summary>
    ENC_500KHZ = 0,
    ENC_1MHZ = 1,
    ENC_2MHZ = 2, 
    ENC_4MHZ = 3,
    NOT_SUPPORT = 4,
    // other spellings used by 001 (Axis.DIFilters)
    Freq1Mhz = ENC_1MHZ,
    NonSupport = NOT_SUPPORT,
  };

  public enum PulseOutReverse : uint
  {
    REVERSE_DISABLE = 0,
    REVERSE_ENABLE = 1,
    NOT_SUPPORT = 2,
    // other spellings used by 001 (axisSetupView.GridRows, axisSetupView.Editing, Axis.JogHomeSpeeds)
    AxNotSupported = NOT_SUPPORT,
    AxPlsOutNoReverse = REVERSE_DISABLE,
    PulseOutReverseNotInverted = REVERSE_DISABLE,
    Reverse = REVERSE_ENABLE,
  };
}
