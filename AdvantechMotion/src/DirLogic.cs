/*
 * Direction signal active level: 0 low, 1 high, 2 no support.
 */
namespace Advantech.Motion
{
    public enum DirLogic : uint
    {
        DIR_ACT_LOW,
        DIR_ACT_HIGH,
        NOT_SUPPORT
    }
}
