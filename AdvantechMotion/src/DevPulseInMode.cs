/*
 * Pulse input modes 0 to 4, with NOT_SUPPORT at 5; PlsInOneFAHDir equals I_PULSE_DIR, which is 4.
 */
namespace Advantech.Motion
{
    public enum DevPulseInMode : uint
    {
        AB_1X,
        AB_2X,
        AB_4X,
        I_CW_CCW,
        I_PULSE_DIR,
        NOT_SUPPORT,
        // other spellings used by 001 (Counter)
        NoSupport = NOT_SUPPORT,
        PlsInOneFAHDir = I_PULSE_DIR,
    }
}
