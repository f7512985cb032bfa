/*
 * Active level of the compare pulse: 0 low, 1 high, 2 no support. ActiveHigh is 1, while
 * CmpPulseLogicOnLow, LOW and LowActive are 0.
 */
namespace Advantech.Motion
{
    public enum CmpPulseLogic : uint
    {
        CP_ACT_LOW,
        CP_ACT_HIGH,
        NOT_SUPPORT,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, AxP, Counter)
        ActiveHigh = CP_ACT_HIGH,
        CmpPulseLogicOnLow = CP_ACT_LOW,
        LOW = CP_ACT_LOW,
        LowActive = CP_ACT_LOW,
        NoSupport = NOT_SUPPORT,
        Unmapped = NOT_SUPPORT,
    }
}
