/*
 * EZ active level: 0 low, 1 high, 2 no support; the four aliases name 0 or 2.
 */
namespace Advantech.Motion
{
    public enum EZLogic : uint
    {
        EZ_ACT_LOW,
        EZ_ACT_HIGH,
        NOT_SUPPORT,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.HomeBacklash)
        EZLogic_NotInverted = EZ_ACT_LOW,
        Low = EZ_ACT_LOW,
        MOT_EZ_LOW = EZ_ACT_LOW,
        MOT_EZ_USELESS = NOT_SUPPORT,
    }
}
