/*
 * Bit masks for ERC settings: mode, logic, on time and off time.
 */
namespace Advantech.Motion
{
    public enum ERCMap : uint
    {
        AX_ERC_EN_MODE = 1,
        AX_ERC_LOGIC = 2,
        AX_ERC_ON_TIME = 4,
        AX_ERC_OFF_TIME = 8
    }
}
