/*
 * Position source for cam DO: 0 is command, 1 is actual, 2 is no support, and the aliases reuse
 * these values.
 */
namespace Advantech.Motion
{
    public enum CamDOCmpSrc : uint
    {
        SRC_COMMAND_POSITION,
        SRC_ACTUAL_POSITION,
        NOT_SUPPORT,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, Axis.DIFilters)
        CmdPos = SRC_COMMAND_POSITION,
        CommandPostion = SRC_COMMAND_POSITION,
        Unable = NOT_SUPPORT,
    }
}
