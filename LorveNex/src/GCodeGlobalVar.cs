using System;
using System.Collections.Generic;
using System.IO;

namespace LorveNex
{
    /// <summary>
    /// Settings shared by the G-code windows: the axis count of the open device and the display
    /// options, kept in GCode&lt;device number&gt;.ini beside the program.
    /// </summary>
    public static class GCodeGlobalVar
    {
        public static uint uAxisCount = 0;
        /// <summary>
        /// True when the display options were read from the ini file.
        /// </summary>
        public static bool LoadOperateForm = false;
        public static GCodeInfo GCodeInFo = new GCodeInfo();
    }

    /// <summary>
    /// Display axes and position source chosen in OptionsDialog: axis indexes for X and Y, and 0
    /// for command or 1 for feedback positions.
    /// </summary>
    public class FormOptionParam
    {
        public int OperateAxisID_X = 0;
        public int OperateAxisID_Y = 1;
        public int OperateCommOrFeedBack = 0;
    }

    public class GCodeInfo
    {
        private const string SECTION = "[Form_Option]";

        public FormOptionParam Form_Option_Param = new FormOptionParam();

        public void WriteToIniFile(string strPath, uint uAxisCount)
        {
            File.WriteAllLines(strPath, new string[] {
                SECTION,
                "AxisCount=" + uAxisCount,
                "OperateAxisID_X=" + Form_Option_Param.OperateAxisID_X,
                "OperateAxisID_Y=" + Form_Option_Param.OperateAxisID_Y,
                "OperateCommOrFeedBack=" + Form_Option_Param.OperateCommOrFeedBack });
        }

        /// <summary>
        /// Reads the options; false (and nothing changed) unless all three are there and both
        /// axes are below uAxisCount.
        /// </summary>
        public bool ReadFromIniFile(string strPath, uint uAxisCount)
        {
            Dictionary<string, int> values = new Dictionary<string, int>();
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(strPath))
            {
                string line = raw.Trim();
                if (line.StartsWith("["))
                    inSection = (line == SECTION);
                int eq = line.IndexOf('=');
                int value;
                if (inSection && eq > 0 && int.TryParse(line.Substring(eq + 1).Trim(), out value))
                    values[line.Substring(0, eq).Trim()] = value;
            }
            int x, y, track;
            if (!values.TryGetValue("OperateAxisID_X", out x) || !values.TryGetValue("OperateAxisID_Y", out y) ||
                !values.TryGetValue("OperateCommOrFeedBack", out track) ||
                x < 0 || y < 0 || x >= uAxisCount || y >= uAxisCount)
                return false;
            Form_Option_Param.OperateAxisID_X = x;
            Form_Option_Param.OperateAxisID_Y = y;
            Form_Option_Param.OperateCommOrFeedBack = track;
            return true;
        }
    }
}
