/*
 * Declares the numeric values used for axis numbers, alarm and auxiliary-output settings, arc
 * direction, Ares run states, analog input and output ranges with matching bit masks, analog input
 * status bits, and memory modes. Several enums add alias members that share a value with an
 * existing member, so either name compiles to the same number.
 */
namespace Advantech.Motion
{
    public enum AxID : uint
    {
        /// <summary>
        /// AXIS_0 through AXIS_31 take the values 0 to 31 in order. AxIdNotMapped is 0xFFFFFFFF,
        /// which is uint.MaxValue and lies far outside that range, so it cannot equal a real axis
        /// number.
        /// </summary>
        AXIS_0 = 0,
        AXIS_1,
        AXIS_2,
        AXIS_3,
        AXIS_4,
        AXIS_5,
        AXIS_6,
        AXIS_7,
        AXIS_8,
        AXIS_9,
        AXIS_10,
        AXIS_11,
        AXIS_12,
        AXIS_13,
        AXIS_14,
        AXIS_15,
        AXIS_16,
        AXIS_17,
        AXIS_18,
        AXIS_19,
        AXIS_20,
        AXIS_21,
        AXIS_22,
        AXIS_23,
        AXIS_24,
        AXIS_25,
        AXIS_26,
        AXIS_27,
        AXIS_28,
        AXIS_29,
        AXIS_30,
        AXIS_31,
        // other spellings used by 001 (axisSetupView.GridRows)
        AxIdNotMapped = 0xFFFFFFFF,
    }

    public enum AlarmEnable : uint
    {
        /// <summary>
        /// Because the aliases share values, Enum.ToString on 0 may return any of ALM_DIS,
        /// AlarmDisable, Disable or Disabled, so compare values rather than names.
        /// </summary>
        ALM_DIS,
        ALM_EN,
        NOT_SUPPORT,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.DriveSignals)
        AlarmDisable = ALM_DIS,
        Disable = ALM_DIS,
        Disabled = ALM_DIS,
        NotSupport = NOT_SUPPORT,
        /// <summary>
        /// ALARM_ENABLE has the value 1, the same as ALM_EN.
        /// </summary>
        ALARM_ENABLE = ALM_EN, // the name 006 (LorveNex) uses
    }

    public enum AlarmLogic : uint
    {
        ALM_ACT_LOW,
        ALM_ACT_HIGH,
        NOT_SUPPORT,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.DriveSignals)
        ACTIVE_LOW = ALM_ACT_LOW,
        AlarmLogicNotInverted = ALM_ACT_LOW,
        Low = ALM_ACT_LOW,
        NotSupport = NOT_SUPPORT,
    }

    public enum AlarmReact : uint
    {
        ALM_IMMED_STOP,
        ALM_DEC_TO_STOP,
        NOT_SUPPORT,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.DriveSignals)
        AlarmSlowdownAndStop = ALM_DEC_TO_STOP,
        DecStop = ALM_DEC_TO_STOP,
        NotSupport = NOT_SUPPORT,
        Stop = ALM_DEC_TO_STOP,
    }

    public enum AlarmMap : uint
    {
        /// <summary>
        /// These are single-bit values meant to be combined with OR, e.g. AX_ALM_EN | AX_ALM_REACT
        /// is 0x5. The enum has no [Flags] attribute, so ToString on 5 prints the number.
        /// </summary>
        AX_ALM_EN = 0x1,
        AX_ALM_LOGIC = 0x2,
        AX_ALM_REACT = 0x4
    }

    public enum AuxOutEnable : uint
    {
        AUX_OUT_DIS,
        AUX_OUT_EN,
        NOT_SUPPORT,
        // other spellings used by 001 (APE, AxisPropertiesEditor.GridRows, axisSetupView.GridRows, AxP)
        AuxOutDisable = AUX_OUT_DIS,
        Disable = AUX_OUT_DIS,
        /// <summary>
        /// False aliases 0, and Unmapped aliases NOT_SUPPORT, which is 2.
        /// </summary>
        False = AUX_OUT_DIS,
        Unmapped = NOT_SUPPORT,
    }

    public enum ArcDir : uint
    {
        DIR_CW,
        DIR_CCW,
        NOT_SUPPORT
    }

    /// <summary>
    /// No base type is given, so these values are int, 0 to 5, unlike the uint enums around it.
    /// </summary>
    public enum AresState
    {
        IDLE,
        FREE_RUN,
        DEBUG_RUN,
        HOLD,
        STEP_RUN,
        ERROR,
    }
    public enum AiRange : uint
    {
        AI_NEG_10V_TO_10V,
        AI_NEG_5V_TO_5V,
        AI_NEG_2500MV_TO_2500MV,
        AI_NEG_1250MV_TO_1250MV,
        AI_NEG_625MV_TO_625MV,
        AI_NEG_1V_TO_1V,
        AI_NEG_500MV_TO_500MV,
        AI_NEG_150MV_TO_150MV,
        AI_NEG_0_TO_10V,
        AI_NEG_0_TO_500MV,
        AI_NEG_0_TO_150MV,
        AI_NEG_0_TO_1V,
        AI_NEG_0_TO_5V,
        /// <summary>
        /// The voltage ranges run from 0 to 12, and the current ranges restart at 0x10, so the
        /// values 13 to 15 are unused.
        /// </summary>
        AI_0MA_TO_20MA = 0x10,
        AI_4MA_TO_20MA,
        AI_NEG_20MA_TO_20MA,
    }

    public enum AiRangeMap : uint
    {
        /// <summary>
        /// Each mask is 1 shifted left by the AiRange value of the same name. For example,
        /// AI_NEG_0_TO_5V is 12 in AiRange and 0x1000, which is 1 &lt;&lt; 12, here.
        /// </summary>
        AI_NEG_10V_TO_10V = 0x01,
        AI_NEG_5V_TO_5V = 0x02,
        AI_NEG_2500MV_TO_2500MV = 0x04,
        AI_NEG_1250MV_TO_1250MV = 0x08,
        AI_NEG_625MV_TO_625MV = 0x10,
        AI_NEG_1V_TO_1V = 0x20,
        AI_NEG_500MV_TO_500MV = 0x40,
        AI_NEG_150MV_TO_150MV = 0x80,
        AI_NEG_0_TO_10V = 0x100,
        AI_NEG_0_TO_500MV = 0x200,
        AI_NEG_0_TO_150MV = 0x400,
        AI_NEG_0_TO_1V = 0x800,
        AI_NEG_0_TO_5V = 0x1000,
        /// <summary>
        /// AI_0MA_TO_20MA is 16 in AiRange, so its mask is 1 &lt;&lt; 16, which is 0x10000.
        /// </summary>
        AI_0MA_TO_20MA = 0x10000,
        AI_4MA_TO_20MA = 0x20000,
        AI_NEG_20MA_TO_20MA = 0x40000,
    }

    public enum AiStatus : uint
    {
        /// <summary>
        /// 0 means no status bit is set. The other values are separate bits that can occur
        /// together.
        /// </summary>
        AI_NORMAL = 0x0000,
        AI_CURRENT_OVER_RANGE = 0x0002,
        AI_CURRENT_UNDER_RANGE = 0x0004,
        AI_BURN_OUT = 0x0008,
    }

    public enum AoRange : uint
    {
        AO_NEG_10V_TO_10V,
        AO_NEG_5V_TO_5V,
        AO_NEG_2500MV_TO_2500MV,
        AO_NEG_1250MV_TO_1250MV,
        AO_NEG_625MV_TO_625MV,
        AO_NEG_0V_TO_10V,
        AO_NEG_0V_TO_5V,
        AO_0MA_TO_20MA = 0x10,
        AO_4MA_TO_20MA,
    }

    public enum AoRangeMap : uint
    {
        /// <summary>
        /// This follows the same rule as AiRangeMap: AO_NEG_0V_TO_5V is 6, giving 0x40, and
        /// AO_4MA_TO_20MA is 0x11, giving 0x20000.
        /// </summary>
        AO_NEG_10V_TO_10V = 0x01,
        AO_NEG_5V_TO_5V = 0x02,
        AO_NEG_2500MV_TO_2500MV = 0x04,
        AO_NEG_1250MV_TO_1250MV = 0x08,
        AO_NEG_625MV_TO_625MV = 0x10,
        AO_NEG_0V_TO_10V = 0x20,
        AO_NEG_0V_TO_5V = 0x40,
        AO_0MA_TO_20MA = 0x10000,
        AO_4MA_TO_20MA = 0x20000,
    }

    public enum A2242 : uint
    {
        A2242_MEM_MODE0 = 0x00,
        A2242_MEM_MODE1,
        A2242_MEM_MODE2,
        A2242_MEM_MODE3,
    }

    /// <summary>
    /// This enum has the same four values as A2242 but is a distinct type, so converting between
    /// the two needs a cast.
    /// </summary>
    public enum A2242_FW_MEMORY : uint
    {
        A2242_MEM_MODE0 = 0x00,
        A2242_MEM_MODE1,
        A2242_MEM_MODE2,
        A2242_MEM_MODE3,
    }
}
