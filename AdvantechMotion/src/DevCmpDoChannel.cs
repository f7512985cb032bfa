/*
 * Compare output channels numbered 0 to 2; Differential0 is 2.
 */
namespace Advantech.Motion
{
    public enum DevCmpDoChannel : uint
    {
        SingleEnded0,
        SingleEnded1,
        Differential0
    }
}
