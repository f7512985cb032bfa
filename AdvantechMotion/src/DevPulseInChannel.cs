/*
 * Pulse input channels: PulseIn0 is 0 and PulseIn1 is 1.
 */
namespace Advantech.Motion
{
    public enum DevPulseInChannel : uint
    {
        PulseIn0,
        PulseIn1
    }
}
