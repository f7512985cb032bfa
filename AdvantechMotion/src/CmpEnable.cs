namespace Advantech.Motion
{
    /// <summary>
    /// Zero-initialised values read as CMP_DIS; NOT_SUPPORT is 2.
    /// </summary>
    public enum CmpEnable : uint
    {
        CMP_DIS,
        CMP_EN,
        NOT_SUPPORT,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, AxP, Counter)
        CmpDisable = CMP_DIS,
        Disable = CMP_DIS,
        Disabled = CMP_DIS,
        NoSupport = NOT_SUPPORT,
        Unmapped = NOT_SUPPORT,
    }
}
