namespace Advantech.Motion
{
    /// <summary>
    /// ERC_ACT_LOW is 0; NOT_SUPPORT is 2.
    /// </summary>
    public enum ERCLogic : uint
    {
        ERC_ACT_LOW,
        ERC_ACT_HIGH,
        NOT_SUPPORT
    }
}
