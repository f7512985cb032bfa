namespace Advantech.Motion
{
    /// <summary>
    /// Zero-initialised values read as CMP_DIS; NOT_SUPPORT is 2.
    /// </summary>
    public enum CmpEnable : uint
    {
        CMP_DIS,
        CMP_EN,
        NOT_SUPPORT
    }
}
