namespace Advantech.Motion
{
    /// <summary>
    /// CP_ACT_LOW is 0, so it is the zero-initialised value; NOT_SUPPORT is 2.
    /// </summary>
    public enum CmpPulseLogic : uint
    {
        CP_ACT_LOW,
        CP_ACT_HIGH,
        NOT_SUPPORT
    }
}
