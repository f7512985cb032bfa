/*
 * Digital output channels: Do0 is 0 and Do1 is 1.
 */
namespace Advantech.Motion
{
    public enum DevDoChannel : uint
    {
        Do0,
        Do1
    }
}
