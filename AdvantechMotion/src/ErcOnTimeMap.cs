/*
 * Bit 1 << n marks ERCOnTime index n; for example, ERC_ON_13MS (4) is 16 and ERC_ON_LEVEL (7) is
 * 128.
 */
namespace Advantech.Motion
{
    public enum ErcOnTimeMap : uint
    {
        AX_ERC_ON_12US = 1,
        AX_ERC_ON_102US = 2,
        AX_ERC_ON_409US = 4,
        AX_ERC_ON_1600US = 8,
        AX_ERC_ON_13MS = 16,
        AX_ERC_ON_52MS = 32,
        AX_ERC_ON_104MS = 64,
        AX_ERC_ON_LEVEL = 128
    }
}
