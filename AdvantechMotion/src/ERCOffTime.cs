/*
 * Off times as indices 0 to 3; Time_100ms is another name for ERC_OFF_104MS, which is 3.
 */
namespace Advantech.Motion
{
    public enum ERCOffTime : uint
    {
        ERC_OFF_0US,
        ERC_OFF_12US,
        ERC_OFF_1600US,
        ERC_OFF_104MS,
        NOT_SUPPORT,
        // other spellings used by 001 (Axis.DriveSignals)
        NotSupport = NOT_SUPPORT,
        Time_100ms = ERC_OFF_104MS,
    }
}
