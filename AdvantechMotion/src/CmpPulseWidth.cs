/*
 * Pulse widths are indices, not microseconds: CP_5us is 0, CP_20us is 2, CP_1000us is 7 and
 * NOT_SUPPORT is 8.
 */
namespace Advantech.Motion
{
    public enum CmpPulseWidth : uint
    {
        CP_5us,
        CP_10us,
        CP_20us,
        CP_50us,
        CP_100us,
        CP_200us,
        CP_500us,
        CP_1000us,
        NOT_SUPPORT,
        // other spellings used by 001 (AxP)
        PulseWidth20us = CP_20us,
        Unmapped = NOT_SUPPORT,
    }
}
