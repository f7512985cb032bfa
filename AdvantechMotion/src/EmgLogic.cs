/*
 * EMG input active level: 0 low, 1 high, 2 no support.
 */
namespace Advantech.Motion
{
    public enum EmgLogic : uint
    {
        EMG_ACT_LOW,
        EMG_ACT_HIGH,
        NOT_SUPPORT
    }
}
