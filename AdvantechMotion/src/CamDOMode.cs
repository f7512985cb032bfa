namespace Advantech.Motion
{
    /// <summary>
    /// Zero-initialised values read as CamDOByPosition; NOT_SUPPORT is 2.
    /// </summary>
    public enum CamDOMode : uint
    {
        CamDOByPosition,
        CamDOByTime,
        NOT_SUPPORT,
        // other spellings used by 001 (Axis.LatchCamDO)
        NA = NOT_SUPPORT,
    }
}
