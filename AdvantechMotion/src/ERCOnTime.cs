/*
 * On times as indices 0 to 7, with NOT_SUPPORT at 8; ERCOutputOnTime14ms is another name for
 * ERC_ON_13MS, index 4.
 */
namespace Advantech.Motion
{
    public enum ERCOnTime : uint
    {
        ERC_ON_12US,
        ERC_ON_102US,
        ERC_ON_409US,
        ERC_ON_1600US,
        ERC_ON_13MS,
        ERC_ON_52MS,
        ERC_ON_104MS,
        ERC_ON_LEVEL,
        NOT_SUPPORT,
        // other spellings used by 001 (axisSetupView.GridRows, Axis.DriveSignals)
        ERCOutputOnTime14ms = ERC_ON_13MS,
        NotSupport = NOT_SUPPORT,
    }
}
