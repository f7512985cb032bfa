namespace Advantech.Motion
{
    /// <summary>
    /// Zero-initialised values read as CAM_DO_DIS; NOT_SUPPORT is 2.
    /// </summary>
    public enum CamDOEnable : uint
    {
        CAM_DO_DIS,
        CAM_DO_EN,
        NOT_SUPPORT,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.LatchCamDO)
        CamDODisable = CAM_DO_DIS,
        Disable = CAM_DO_DIS,
        NA = NOT_SUPPORT,
    }
}
