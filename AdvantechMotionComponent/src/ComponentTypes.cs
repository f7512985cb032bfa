using System.Windows.Forms;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// How AxisDiagView updates: by its own timer, or only when RefreshInfo is called.
    /// </summary>
    public enum RefreshMode
    {
        AUTOMATICALLY,
        MANUALLY
    }

    /// <summary>
    /// Which position GroupPathView plots: command or actual (feedback).
    /// </summary>
    public enum PosSource
    {
        Cmd,
        Act
    }

    /// <summary>
    /// A motion I/O signal as AxisDiagView shows it.
    /// </summary>
    public enum SignalStatus
    {
        OFF,
        ON
    }

    /// <summary>
    /// The controls of AxisSpeedParams by index (VelLow, VelHigh, Acc, Dec; T- and S-curve)
    /// and the axis they edit.
    /// </summary>
    internal struct AXISSPEEDPARAMS_COMS
    {
        public TextBox[] txtName;
        public RadioButton[] rdoName;
        public Axis axis;
    }
}
