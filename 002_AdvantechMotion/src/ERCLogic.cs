namespace Advantech.Motion
{
    /// <summary>
    /// ERC_ACT_LOW is 0; NOT_SUPPORT is 2.
    /// </summary>
    public enum ERCLogic : uint
    {
        ERC_ACT_LOW,
        ERC_ACT_HIGH,
        NOT_SUPPORT,
        // other spellings used by 001 (APE.2, ASV.3, Axis.4)
        ACTIVE_HIGH = ERC_ACT_HIGH,
        ERCLogicOnLow = ERC_ACT_LOW,
        NONE_Low = ERC_ACT_LOW,
        NotSupport = NOT_SUPPORT,
    }
}
