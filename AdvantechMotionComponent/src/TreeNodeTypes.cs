namespace Advantech.MotionComponent
{
    /// <summary>
    /// Which parameter groups the axis editor's tree shows (set from the axis' feature maps).
    /// </summary>
    public class TN_VISIBLE
    {
        public bool AlarmVisible, ApplicationVisible, AuxOutVisible, BacklashVisible, BasicInfoVisible,
            CamDOVisible, ComparatorVisible, DIFilterVisible, ErcVisible, ExtDriveVisible, HlmtVisible,
            HomeVisible, IN1StopVisible, IN2StopVisible, IN4StopVisible, IN5StopVisible, InPositionVisible,
            LatchVisible, PulseInVisible, PulseOutVisible, SdVisible, SimulateStartVisible, SlmtVisible,
            SpeedPatternVisible, VibrationVisible;
    }

    /// <summary>
    /// The parent node ("Basic" or "Advance") of each parameter group in the axis editor's tree.
    /// </summary>
    public class TN_NAME
    {
        public string Alarm, Application, AuxGenOutput, Backlash, BasicInfo, CamDO, Comparator, DIFilter,
            ERC, ExternalDrive, HLMT, Home, IN1Stop, IN2Stop, IN4Stop, IN5Stop, InPosition, Latch, PulseIn,
            PulseOut, SD, SLMT, SimulateStart, SpeedPattern, Vibration;
    }
}
