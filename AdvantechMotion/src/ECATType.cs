/*
 * Data type tags start at 1, so default(ECATType), which is 0, matches no member.
 */
namespace Advantech.Motion
{
    public enum ECATType : uint
    {
        TypeI8 = 1,
        TypeU8 = 2,
        TypeI16 = 3,
        TypeU16 = 4,
        TypeI32 = 5,
        TypeU32 = 6,
        TypeI64 = 7,
        TypeU64 = 8,
        TypeString = 9,
        TypeBool = 10,
        TypeF32 = 11,
        TypeF64 = 12
    }
}
