namespace Advantech.Motion
{
    /// <summary>
    /// 0 is low, 1 high; NOT_SUPPORT (2) is not a level.
    /// </summary>
    public enum CamDOLogic : uint
    {
        CAM_DO_LOW,
        CAM_DO_HIGH,
        NOT_SUPPORT,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.LatchCamDO)
        ACTIVE_LOW = CAM_DO_LOW,
        CamDOLogicOnLow = CAM_DO_LOW,
        NA = NOT_SUPPORT,
        SpaceHigh_MarkLow = CAM_DO_LOW,
    }
}
