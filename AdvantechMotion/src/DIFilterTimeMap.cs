/*
 * One bit per input filter; for example, alarm plus origin is 1 | 32 = 33.
 */
namespace Advantech.Motion
{
    public enum DIFilterTimeMap : uint
    {
        AX_ALM_FILTER_TIME = 1,
        AX_LMTP_FILTER_TIME = 2,
        AX_LMTN_FILTER_TIME = 4,
        AX_IN1_FILTER_TIME = 8,
        AX_IN2_FILTER_TIME = 16,
        AX_ORG_FILTER_TIME = 32,
        AX_IN4_FILTER_TIME = 64,
        AX_IN5_FILTER_TIME = 128
    }
}
