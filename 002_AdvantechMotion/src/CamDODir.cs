namespace Advantech.Motion
{
    /// <summary>
    /// DIR_CW is 0, so a zero-initialised value reads as clockwise.
    /// </summary>
    public enum CamDODir : uint
    {
        DIR_CW,
        DIR_CCW,
        NOT_SUPPORT
    }
}
