namespace Advantech.Motion
{
    /// <summary>
    /// Same numbers as CamDOCmpSrc: 0 command, 1 actual, 2 NOT_SUPPORT.
    /// </summary>
    public enum CmpSource : uint
    {
        SRC_COMMAND_POSITION,
        SRC_ACTUAL_POSITION,
        NOT_SUPPORT
    }
}
