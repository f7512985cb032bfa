/*
 * ERC mode bits 1, 2 and 4, one per mode, including the combined one.
 */
namespace Advantech.Motion
{
    public enum ErcModeMap : uint
    {
        AX_ERC_ON_HOME = 1,
        AX_ERC_ON_MIO = 2,
        AX_ERC_ON_HOME_MIO = 4
    }
}
