/*
 * Bit masks for EMG settings: filter time is 1 and logic is 2.
 */
namespace Advantech.Motion
{
    public enum DevEmgMap : uint
    {
        DEV_EMG_FILTER_TIME = 1,
        DEV_EMG_LOGIC = 2
    }
}
