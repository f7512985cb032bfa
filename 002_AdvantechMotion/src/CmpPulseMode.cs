namespace Advantech.Motion
{
    /// <summary>
    /// 0 pulses, 1 toggles; NOT_SUPPORT is 2, after both modes.
    /// </summary>
    public enum CmpPulseMode : uint
    {
        CMP_PULSE,
        CMP_TOGGLE,
        NOT_SUPPORT
    }
}
