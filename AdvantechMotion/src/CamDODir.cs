namespace Advantech.Motion
{
    /// <summary>
    /// DIR_CW is 0, so a zero-initialised value reads as clockwise.
    /// </summary>
    public enum CamDODir : uint
    {
        DIR_CW,
        DIR_CCW,
        NOT_SUPPORT,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.DIFilters)
        CamDodirPositive = DIR_CW,
        CountUp = DIR_CW,
        Positive = DIR_CW,
        Unable = NOT_SUPPORT,
    }
}
