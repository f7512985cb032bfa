namespace Advantech.Motion
{
    /// <summary>
    /// Zero-initialised values read as CAM_DO_DIS; NOT_SUPPORT is 2.
    /// </summary>
    public enum CamDOEnable : uint
    {
        CAM_DO_DIS,
        CAM_DO_EN,
        NOT_SUPPORT
    }
}
