/*
 * Bit 1 << n marks ERCOffTime index n; for example, ERC_OFF_1600US (2) is 4.
 */
namespace Advantech.Motion
{
    public enum ErcOffTimeMap : uint
    {
        AX_ERC_OFF_0US = 1,
        AX_ERC_OFF_12US = 2,
        AX_ERC_OFF_1600US = 4,
        AX_ERC_OFF_104MS = 8
    }
}
