/*
 * Bit masks for compare settings, one bit each from 1 to 32.
 */
namespace Advantech.Motion
{
    public enum CompareMap : uint
    {
        AX_CMP_EN = 1,
        AX_CMP_LOGIC = 2,
        AX_CMP_SRC = 4,
        AX_CMP_METHOD = 8,
        AX_CMP_PULSE_MODE = 16,
        AX_CMP_PULSE_WIDTH = 32
    }
}
