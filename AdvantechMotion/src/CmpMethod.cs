/*
 * Compare methods: MTD_NOT_DEFINE holds 0xFFFFFFFF while MTD_NOT_DEFINED is 3, and NOT_SUPPORT
 * follows the latter as 4.
 */
namespace Advantech.Motion
{
    public enum CmpMethod : uint
    {
        MTD_NOT_DEFINE = 0xFFFFFFFF,
        MTD_GREATER_POSITION = 0,
        MTD_SMALLER_POSITION = 1,
        MTD_DIRECTIONLESS = 2,
        MTD_NOT_DEFINED = 3,
        NOT_SUPPORT,
        // other spellings used by 001 (axisSetupView.GridRows, AxP)
        CmpDataGreaterThanTable = MTD_GREATER_POSITION,
        Unmapped = NOT_SUPPORT,
    }
}
