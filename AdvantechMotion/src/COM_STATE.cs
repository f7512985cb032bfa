/*
 * Connection states coded 0 to 4 in declaration order.
 */
namespace Advantech.Motion
{
    public enum COM_STATE : uint
    {
        COM_ST_DISCONNECTED,
        COM_ST_CONNECTED,
        COM_ST_SLAVE_ERROR,
        COM_ST_BUSY,
        COM_ST_ERROR
    }
}
