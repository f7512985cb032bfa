namespace Advantech.Motion
{
    /// <summary>
    /// 0 disables and 1 enables; NOT_SUPPORT is 2, not a flag.
    /// </summary>
    public enum BacklashEnable : uint
    {
        BKSH_DIS,
        BKSH_EN,
        NOT_SUPPORT
    }
}
