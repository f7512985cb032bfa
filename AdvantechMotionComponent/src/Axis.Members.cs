namespace Advantech.MotionComponent
{
    public partial class Axis
    {
        /// <summary>
        /// Index of each position in the text-box array of AxisPosition.
        /// </summary>
        public enum AxisPositionEnum
        {
            COMMAND = 0,
            ACTUAL = 1
        }

        /// <summary>
        /// True when the last driver call (its code is kept in result) succeeded.
        /// </summary>
        private bool IsSucceed
        {
            get { return result == (uint)Advantech.Motion.ErrorCode.SUCCESS; }
        }
    }

    /// <summary>
    /// The settings file the views and the editor read and write: Axis's own INI class under the
    /// name they use.
    /// </summary>
    internal class IniFile : Axis.IniFile
    {
        public IniFile(string INIPath) : base(INIPath)
        {
        }
    }
}
