/*
 * ERC output switch: 0 disables and 1 enables.
 */
namespace Advantech.Motion
{
    public enum ERCIOEnable : uint
    {
        ERC_ERRMIO_DISABLE = 0,
        ERC_ERRMIO_ENABLE = 1       
    }
}
