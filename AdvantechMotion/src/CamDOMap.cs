/*
 * Bit masks for cam DO settings on bits 0 to 7; all eight together make 255.
 */
namespace Advantech.Motion
{
    public enum CamDOMap : uint
    {
        AX_CAMDO_EN = 1,
        AX_CAMDO_LOGIC = 2,
        AX_CAMDO_CMP_SRC = 4,
        AX_CAMDO_LOW_LIMIT = 8,
        AX_CAMDO_HIGH_LIMIT = 16,
        AX_CAMDO_MODE = 32,
        AX_CAMDO_DIR = 64,
        AX_CAMDO_ASSIGN = 128
    }
}
