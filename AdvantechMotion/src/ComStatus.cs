/*
 * Connection status as ushort values 0 to 5, where 3 is COM_ST_IDLE.
 */
namespace Advantech.Motion
{
    public enum ComStatus : ushort
    {
        COM_ST_DISCONNECTED,
        COM_ST_CONNECTED,
        COM_ST_SLAVE_ERROR,
        COM_ST_IDLE,
        COM_ST_ERROR,
        NOT_SUPPORT
    }
}
