/*
 * Link speeds: AMONET codes run 0 to 3 and CAN codes 0x10 to 0x17, leaving 4 to 15 unnamed.
 */
namespace Advantech.Motion
{
    public enum Baudrate : uint
    {
        BR_AMONET_2500K,
        BR_AMONET_5M,
        BR_AMONET_10M,
        BR_AMONET_20M,
        BR_CAN_10K = 0x10,
        BR_CAN_20K,
        BR_CAN_50K,
        BR_CAN_125K,
        BR_CAN_250K,
        BR_CAN_500K,
        BR_CAN_800K,
        BR_CAN_1000K
    }
}
