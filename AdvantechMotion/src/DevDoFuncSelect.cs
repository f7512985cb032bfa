/*
 * Output function choice from 0 to 3, with NOT_SUPPORT at 3.
 */
namespace Advantech.Motion
{
    public enum DevDoFuncSelect : uint
    {
        Disable,
        General,
        Comparator,
        NOT_SUPPORT
    }
}
