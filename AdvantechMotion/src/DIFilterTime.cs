/*
 * Input filter times are indices 0 to 3, not microseconds, with NOT_SUPPORT at 4; the four aliases
 * reuse 0 or 4.
 */
namespace Advantech.Motion
{
    public enum DIFilterTime : uint
    {
        DI_FILTER_5us,
        DI_FILTER_100us,
        DI_FILTER_200us,
        DI_FILTER_500us,
        NOT_SUPPORT,
        // other spellings used by 001 (axisSetupView.GridRows, Axis.DIFilters, Axis.JogHomeSpeeds)
        AxDIFilter0 = DI_FILTER_5us,
        AxNotSupported = NOT_SUPPORT,
        DIFilterTimeFive = DI_FILTER_5us,
        NoSupport = NOT_SUPPORT,
    }
}
