/*
 * Names axis states as consecutive uint values, STA_AX_DISABLE = 0 through STA_AX_WAIT_VEL = 14,
 * and the ACSM_ block gives second names to only the first ten (0 to 9).
 */
namespace Advantech.Motion
{
    public enum AxisState : uint
    {
        STA_AX_DISABLE,
        STA_AX_READY,
        STA_AX_STOPPING,
        STA_AX_ERROR_STOP,
        STA_AX_HOMING,
        STA_AX_PTP_MOT,
        STA_AX_CONTI_MOT,
        STA_AX_SYNC_MOT,
        STA_AX_EXT_JOG,
        STA_AX_EXT_MPG,
        STA_AX_PAUSE,
        STA_AX_BUSY,
        STA_AX_WAIT_DI,
        STA_AX_WAIT_PTP,
        STA_AX_WAIT_VEL,

        // The names 006 (LorveNex) uses for the same states.
        ACSM_AXIS_STATE_DISABLE = STA_AX_DISABLE,
        /// <summary>
        /// Aliases share values (READY is 1 under both names), so a switch can use only one name
        /// per value and ToString may return either.
        /// </summary>
        ACSM_AXIS_STATE_READY = STA_AX_READY,
        ACSM_AXIS_STATE_STOPPING = STA_AX_STOPPING,
        ACSM_AXIS_STATE_ERROR_STOP = STA_AX_ERROR_STOP,
        ACSM_AXIS_STATE_HOMING = STA_AX_HOMING,
        ACSM_AXIS_STATE_PTP_DRIVING = STA_AX_PTP_MOT,
        ACSM_AXIS_STATE_CONT_DRIVING = STA_AX_CONTI_MOT,
        ACSM_AXIS_STATE_SYNC_DRIVING = STA_AX_SYNC_MOT,
        ACSM_AXIS_STATE_JOG = STA_AX_EXT_JOG,
        ACSM_AXIS_STATE_MPG = STA_AX_EXT_MPG
    }
}
