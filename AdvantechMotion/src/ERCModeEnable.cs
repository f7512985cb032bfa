/*
 * ERC modes as indices 0 to 3. ERC_ON_HOME_MIO is 3 here but 4 in ErcModeMap, so values do not
 * carry over between the two.
 */
namespace Advantech.Motion
{
    public enum ERCModeEnable : uint
    {
        ERC_ON_DISABLE,
        ERC_ON_HOME,
        ERC_ON_MIO,
        ERC_ON_HOME_MIO,
        NOT_SUPPORT,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.CellClick, Axis.DriveSignals)
        DISABLE = ERC_ON_DISABLE,
        Disable = ERC_ON_DISABLE,
        NotSupport = NOT_SUPPORT,
    }
}
