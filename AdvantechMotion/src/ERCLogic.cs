/*
 * ERC active level: 0 low, 1 high, 2 no support. ACTIVE_HIGH is 1, and the other aliases are 0 or
 * 2.
 */
namespace Advantech.Motion
{
    public enum ERCLogic : uint
    {
        ERC_ACT_LOW,
        ERC_ACT_HIGH,
        NOT_SUPPORT,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.DriveSignals)
        ACTIVE_HIGH = ERC_ACT_HIGH,
        ERCLogicOnLow = ERC_ACT_LOW,
        NONE_Low = ERC_ACT_LOW,
        NotSupport = NOT_SUPPORT,
    }
}
