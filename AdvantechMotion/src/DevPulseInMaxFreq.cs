/*
 * Pulse input limit: 0 is FILTER_OFF, 1 to 4 are limits and 5 is no support.
 */
namespace Advantech.Motion
{
    public enum DevPulseInMaxFreq : uint
    {
        FILTER_OFF,
        FREQ_2_5MHZ,
        FREQ_1_25MHZ,
        FREQ_1MHZ,
        FREQ_500KHZ,
        NOT_SUPPORT,
        // other spellings used by 001 (Counter)
        NoSupport = NOT_SUPPORT,
    }
}
