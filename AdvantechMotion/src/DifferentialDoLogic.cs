/*
 * Differential output logic: 0 default, 1 inverted, 2 not supported.
 */
namespace Advantech.Motion
{
    public enum DifferentialDoLogic : uint
    {
        Default,
        Inverted,
        NotSupported
    }
}
