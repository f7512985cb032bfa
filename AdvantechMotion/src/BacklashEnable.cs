/*
 * Backlash switch: 0 disables, 1 enables, 2 marks no support, and the later names repeat 0 or 2.
 */
namespace Advantech.Motion
{
    public enum BacklashEnable : uint
    {
        BKSH_DIS,
        BKSH_EN,
        NOT_SUPPORT,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.HomeBacklash)
        BacklashDisable = BKSH_DIS,
        Disable = BKSH_DIS,
        MOT_BACKLASH_DISABLE = BKSH_DIS,
        MOT_BACKLASH_USELESS = NOT_SUPPORT,
    }
}
