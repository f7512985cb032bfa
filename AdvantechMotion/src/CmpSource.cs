/*
 * Compare source: 0 command position, 1 actual position, 2 no support. These match CamDOCmpSrc in
 * number, but the two types still need a cast.
 */
namespace Advantech.Motion
{
    public enum CmpSource : uint
    {
        SRC_COMMAND_POSITION,
        SRC_ACTUAL_POSITION,
        NOT_SUPPORT,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, AxP)
        CmdPos = SRC_COMMAND_POSITION,
        CmpSourceCommandPosition = SRC_COMMAND_POSITION,
        Feedback = SRC_ACTUAL_POSITION,
        Unmapped = NOT_SUPPORT,
    }
}
