/*
 * Bit masks, one bit per backlash setting, combined with OR; for example 1 | 4 = 5.
 */
namespace Advantech.Motion
{
    public enum BackLashMap : uint
    {
        AX_BKSH_EN = 1,
        AX_BKSH_VALUE = 2,
        AX_BKSH_VEL = 4
    }
}
