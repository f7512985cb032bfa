/*
 * Homing modes as uint values from 101 to 137, each member one above the one before it.
 */
namespace Advantech.Motion
{
    public enum Cia402HomeMode : uint
    {
        /// <summary>
        /// Only this value is set, so Cia402HomeModeN equals 100 + N: Cia402HomeMode17 is 117 and
        /// Cia402HomeMode37 is 137. Inserting a member would shift every later value.
        /// </summary>
        Cia402HomeMode1 = 101,
        Cia402HomeMode2,
        Cia402HomeMode3,
        Cia402HomeMode4,
        Cia402HomeMode5,
        Cia402HomeMode6,
        Cia402HomeMode7,
        Cia402HomeMode8,
        Cia402HomeMode9,
        Cia402HomeMode10,
        Cia402HomeMode11,
        Cia402HomeMode12,
        Cia402HomeMode13,
        Cia402HomeMode14,
        Cia402HomeMode15,
        Cia402HomeMode16,
        Cia402HomeMode17,
        Cia402HomeMode18,
        Cia402HomeMode19,
        Cia402HomeMode20,
        Cia402HomeMode21,
        Cia402HomeMode22,
        Cia402HomeMode23,
        Cia402HomeMode24,
        Cia402HomeMode25,
        Cia402HomeMode26,
        Cia402HomeMode27,
        Cia402HomeMode28,
        Cia402HomeMode29,
        Cia402HomeMode30,
        Cia402HomeMode31,
        Cia402HomeMode32,
        Cia402HomeMode33,
        Cia402HomeMode34,
        Cia402HomeMode35,
        Cia402HomeMode36,
        Cia402HomeMode37
    }
}
