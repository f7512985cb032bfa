namespace Advantech.Motion
{
    /// <summary>
    /// 0 pulses, 1 toggles; NOT_SUPPORT is 2, after both modes.
    /// </summary>
    public enum CmpPulseMode : uint
    {
        CMP_PULSE,
        CMP_TOGGLE,
        NOT_SUPPORT,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, AxP, Counter)
        NoSupport = NOT_SUPPORT,
        OneShoot = CMP_PULSE,
        PluseMode = CMP_PULSE,
        Unmapped = NOT_SUPPORT,
    }
}
