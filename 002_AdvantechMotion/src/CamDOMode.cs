namespace Advantech.Motion
{
    /// <summary>
    /// Zero-initialised values read as CamDOByPosition; NOT_SUPPORT is 2.
    /// </summary>
    public enum CamDOMode : uint
    {
        CamDOByPosition,
        CamDOByTime,
        NOT_SUPPORT
    }
}
