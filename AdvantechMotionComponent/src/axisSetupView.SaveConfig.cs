/*
 * Saves a motion axis's configuration to an INI file and formats double values for that file.
 * SaveConfig first checks that the view's m_Axis, its MotionDevice and its Handle are present. It
 * then reads more than a hundred axis properties and writes each one as a key in a single section
 * named after the device type, and returns 0 on success or an error code. Most floating-point
 * settings go through DoubleToString, which writes long values as fixed-point text of at most 20
 * characters. Enum-like settings are cast to uint so the file holds numbers.
 */
using System;
using System.Windows.Forms;

namespace Advantech.MotionComponent
{
    public partial class axisSetupView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Returns 0 after every key is written, 0x80000042 if anything inside the try throws, and
        /// 0x80000005 when the axis, its device or its handle is missing. The exception is
        /// swallowed, so callers only see the code. Nothing here undoes keys already written before
        /// a throw. ConfigPath is handed to IniFile without any check in this method.
        /// </summary>
        public uint SaveConfig(string ConfigPath)
        {
            uint ret;

            // The order matters: the && operators short-circuit, so m_Axis is tested for null
            // before MotionDevice and Handle are read from it. The axis properties below are only
            // read when Handle is non-zero.
            if((m_Axis != null) && (m_Axis.MotionDevice != null) && m_Axis.Handle != IntPtr.Zero)
            {
                try
                {
                    IniFile ini = new IniFile(ConfigPath);
                    // The section name depends only on the device type. Saving a second axis of
                    // the same device type into the same file therefore writes the same keys in
                    // the same section, while axes of other device types get their own sections.
                    string section = m_Axis.MotionDevice.DeviceType + " Axis Config";

                    ini.IniWriteValue(section, "PlsPerUnit", m_Axis.PPU.ToString());

                    // Doubles pass through DoubleToString. Values whose fixed-point form is longer
                    // than 16 characters are written as fixed-point text instead of the default
                    // format; the length rules are in that method.
                    ini.IniWriteValue(section, "MaxVel", DoubleToString(m_Axis.CfgMaxVel));
                    ini.IniWriteValue(section, "MaxAcc", DoubleToString(m_Axis.CfgMaxAcc));
                    ini.IniWriteValue(section, "MaxDec", DoubleToString(m_Axis.CfgMaxDec));
                    // Jerk values are cast to double and written with the default ToString(), not
                    // DoubleToString. They keep the default format at any length, and the same
                    // holds for Jerk, JogJerk and HomeJerk below.
                    ini.IniWriteValue(section, "MaxJerk", ((double)m_Axis.CfgMaxJerk).ToString());

                    ini.IniWriteValue(section, "VelLow", DoubleToString(m_Axis.VelLow));
                    ini.IniWriteValue(section, "VelHigh", DoubleToString(m_Axis.VelHigh));
                    ini.IniWriteValue(section, "Acc", DoubleToString(m_Axis.Acc));
                    ini.IniWriteValue(section, "Dec", DoubleToString(m_Axis.Dec));
                    ini.IniWriteValue(section, "Jerk", ((double)m_Axis.Jerk).ToString());

                    // Enum-like settings are cast to uint, so the file stores their numeric value
                    // rather than a name. Code that reads the file back has to convert the number
                    // to the matching setting.
                    ini.IniWriteValue(section, "PlsInMde", ((uint)m_Axis.PulseInMode).ToString());
                    ini.IniWriteValue(section, "PlsInLogic", ((uint)m_Axis.PulseInLogic).ToString());
                    ini.IniWriteValue(section, "PlsInSrc", ((uint)m_Axis.PulseInSource).ToString());
                    ini.IniWriteValue(section, "PlsInMaxFreq", ((uint)m_Axis.PulseInMaxFreq).ToString());
                    ini.IniWriteValue(section, "PlsOutMde", ((uint)m_Axis.PulseOutMode).ToString());

                    ini.IniWriteValue(section, "AlmEnable", ((uint)m_Axis.AlarmEnable).ToString());
                    ini.IniWriteValue(section, "AlmLogic", ((uint)m_Axis.AlarmLogic).ToString());
                    ini.IniWriteValue(section, "AlmReact", ((uint)m_Axis.AlarmReact).ToString());

                    ini.IniWriteValue(section, "IN1StopEnable", ((uint)m_Axis.IN1StopEnable).ToString());
                    ini.IniWriteValue(section, "IN1StopReact", ((uint)m_Axis.IN1StopReact).ToString());
                    ini.IniWriteValue(section, "IN1StopLogic", ((uint)m_Axis.IN1StopLogic).ToString());

                    ini.IniWriteValue(section, "IN2StopEnable", ((uint)m_Axis.IN2StopEnable).ToString());
                    ini.IniWriteValue(section, "IN2StopReact", ((uint)m_Axis.IN2StopReact).ToString());
                    ini.IniWriteValue(section, "IN2StopLogic", ((uint)m_Axis.IN2StopLogic).ToString());

                    ini.IniWriteValue(section, "IN4StopEnable", ((uint)m_Axis.IN4StopEnable).ToString());
                    ini.IniWriteValue(section, "IN4StopReact", ((uint)m_Axis.IN4StopReact).ToString());
                    ini.IniWriteValue(section, "IN4StopLogic", ((uint)m_Axis.IN4StopLogic).ToString());

                    ini.IniWriteValue(section, "IN5StopEnable", ((uint)m_Axis.IN5StopEnable).ToString());
                    ini.IniWriteValue(section, "IN5StopReact", ((uint)m_Axis.IN5StopReact).ToString());
                    ini.IniWriteValue(section, "IN5StopLogic", ((uint)m_Axis.IN5StopLogic).ToString());

                    ini.IniWriteValue(section, "InpEnable", ((uint)m_Axis.InpEnable).ToString());
                    ini.IniWriteValue(section, "InpLogic", ((uint)m_Axis.InpLogic).ToString());

                    ini.IniWriteValue(section, "ErcLogic", ((uint)m_Axis.ErcLogic).ToString());
                    ini.IniWriteValue(section, "ErcOnTime", ((uint)m_Axis.ErcOnTime).ToString());
                    ini.IniWriteValue(section, "ErcOffTime", ((uint)m_Axis.ErcOffTime).ToString());
                    ini.IniWriteValue(section, "ErcEnMde", ((uint)m_Axis.ErcEnableMode).ToString());

                    ini.IniWriteValue(section, "SdEnable", ((uint)m_Axis.SdEnable).ToString());
                    ini.IniWriteValue(section, "SdLogic", ((uint)m_Axis.SdLogic).ToString());
                    ini.IniWriteValue(section, "SdReact", ((uint)m_Axis.SdReact).ToString());
                    ini.IniWriteValue(section, "SdLatch", ((uint)m_Axis.SdLatch).ToString());

                    ini.IniWriteValue(section, "LatchEn", ((uint)m_Axis.LatchEnable).ToString());
                    ini.IniWriteValue(section, "LatchLogic", ((uint)m_Axis.LatchLogic).ToString());

                    ini.IniWriteValue(section, "LatchBufEnable", ((uint)m_Axis.LatchBufEnable).ToString());
                    ini.IniWriteValue(section, "LatchBufMinDist", m_Axis.LatchBufMinDist.ToString());
                    ini.IniWriteValue(section, "LatchBufEventNum", m_Axis.LatchBufEventNum.ToString());
                    ini.IniWriteValue(section, "LatchBufSource", ((uint)m_Axis.LatchBufSource).ToString());
                    ini.IniWriteValue(section, "LatchBufAxisID", ((uint)m_Axis.LatchBufAxisID).ToString());
                    ini.IniWriteValue(section, "LatchBufEdge", ((uint)m_Axis.LatchBufEdge).ToString());

                    ini.IniWriteValue(section, "ElEnable", ((uint)m_Axis.ElEnable).ToString());
                    ini.IniWriteValue(section, "PelEnable", ((uint)m_Axis.PelEnable).ToString());
                    ini.IniWriteValue(section, "MelEnable", ((uint)m_Axis.MelEnable).ToString());
                    ini.IniWriteValue(section, "ElLogic", ((uint)m_Axis.ElLogic).ToString());
                    ini.IniWriteValue(section, "PelLogic", ((uint)m_Axis.PelLogic).ToString());
                    ini.IniWriteValue(section, "MelLogic", ((uint)m_Axis.MelLogic).ToString());
                    ini.IniWriteValue(section, "ElReact", ((uint)m_Axis.ElReact).ToString());

                    ini.IniWriteValue(section, "PelToleranceEnable", ((uint)m_Axis.PelToleranceEnable).ToString());
                    ini.IniWriteValue(section, "PelToleranceValue", m_Axis.PelToleranceValue.ToString());
                    ini.IniWriteValue(section, "MelToleranceEnable", ((uint)m_Axis.MelToleranceEnable).ToString());
                    ini.IniWriteValue(section, "MelToleranceValue", m_Axis.MelToleranceValue.ToString());
                    
                    ini.IniWriteValue(section, "SwMelEnable", ((uint)m_Axis.SwMelEnable).ToString());
                    ini.IniWriteValue(section, "SwPelEnable", ((uint)m_Axis.SwPelEnable).ToString());
                    ini.IniWriteValue(section, "SwMelReact", ((uint)m_Axis.SwMelReact).ToString());
                    ini.IniWriteValue(section, "SwPelReact", ((uint)m_Axis.SwPelReact).ToString());
                    ini.IniWriteValue(section, "SwMelValue", m_Axis.SwMelValue.ToString());
                    ini.IniWriteValue(section, "SwPelValue", m_Axis.SwPelValue.ToString());

                    ini.IniWriteValue(section, "SwMelToleranceEnable", ((uint)m_Axis.SwMelToleranceEnable).ToString());
                    ini.IniWriteValue(section, "SwPelToleranceEnable", ((uint)m_Axis.SwPelToleranceEnable).ToString());
                    // These two tolerance values are cast to int before writing. If the property
                    // holds a floating-point value, the cast drops its fractional part toward
                    // zero, for example 3.7 is written as 3.
                    ini.IniWriteValue(section, "SwMelToleranceValue", ((int)m_Axis.SwMelToleranceValue).ToString());
                    ini.IniWriteValue(section, "SwPelToleranceValue", ((int)m_Axis.SwPelToleranceValue).ToString());

                    ini.IniWriteValue(section, "HomeCrossDistance", DoubleToString(m_Axis.HomeCrossDistance));
                    ini.IniWriteValue(section, "HomeAdjustTime", DoubleToString(m_Axis.HomeAdjustTime));
                    ini.IniWriteValue(section, "HomeExSwitchMode", ((uint)m_Axis.HomeExSwitchMode).ToString());
                    ini.IniWriteValue(section, "OrgLogic", ((uint)m_Axis.OrgLogic).ToString());
                    ini.IniWriteValue(section, "OrgReact", ((uint)m_Axis.OrgReact).ToString());
                    ini.IniWriteValue(section, "EzLogic", ((uint)m_Axis.EzLogic).ToString());
                    ini.IniWriteValue(section, "HomeOffsetDistance", DoubleToString(m_Axis.HomeOffsetDistance));
                    ini.IniWriteValue(section, "HomeOffsetVel", DoubleToString(m_Axis.HomeOffsetVel));
                    ini.IniWriteValue(section, "HomeResetEnable", ((uint)m_Axis.HomeResetEnable).ToString());

                    ini.IniWriteValue(section, "BacklashEnable", ((uint)m_Axis.BacklashEnable).ToString());
                    ini.IniWriteValue(section, "BacklashPulses", m_Axis.BacklashPulses.ToString());
                    ini.IniWriteValue(section, "BacklashVel", m_Axis.BacklashVel.ToString());

                    ini.IniWriteValue(section, "VibrationEnable", ((uint)m_Axis.VibrationEnable).ToString());
                    ini.IniWriteValue(section, "VibrationReverseTime", m_Axis.VibrationReverseTime.ToString());
                    ini.IniWriteValue(section, "VibrationForwardTime", m_Axis.VibrationForwardTime.ToString());

                    ini.IniWriteValue(section, "ExtMasterSrc", ((uint)m_Axis.ExtMasterSrc).ToString());
                    ini.IniWriteValue(section, "ExtSelEnable", ((uint)m_Axis.ExtSelEnable).ToString());
                    ini.IniWriteValue(section, "ExtPulseInMode", ((uint)m_Axis.ExtPulseInMode).ToString());
                    ini.IniWriteValue(section, "ExtPulseNum", m_Axis.ExtPulseNum.ToString());
                    // When ExtPresetNum is null, the key is still written with the value 0, so a
                    // reader always finds an ExtPresetNum entry in the section.
                    if (m_Axis.ExtPresetNum != null)
                    {
                        ini.IniWriteValue(section, "ExtPresetNum", m_Axis.ExtPresetNum.ToString());
                    }
                    else
                    {
                        ini.IniWriteValue(section, "ExtPresetNum", "0");
                    }
                    ini.IniWriteValue(section, "AuxOutEnable", ((uint)m_Axis.AuxOutEnable).ToString());
                    ini.IniWriteValue(section, "AuxOutTime", m_Axis.AuxOutTime.ToString());
                    ini.IniWriteValue(section, "GenDoEnable", ((uint)m_Axis.GenDoEnable).ToString());

                    ini.IniWriteValue(section, "CmpEnable", ((uint)m_Axis.CompareEnable).ToString());
                    ini.IniWriteValue(section, "CmpSrc", ((uint)m_Axis.CompareSource).ToString());
                    ini.IniWriteValue(section, "CmpMethod", ((uint)m_Axis.CompareMethod).ToString());
                    ini.IniWriteValue(section, "CmpPulseMode", ((uint)m_Axis.ComparePulseMode).ToString());
                    ini.IniWriteValue(section, "CmpPulseLogic", ((uint)m_Axis.ComparePulseLogic).ToString());
                    ini.IniWriteValue(section, "CmpPulseWidth", ((uint)m_Axis.ComparePulseWidth).ToString());
                    ini.IniWriteValue(section, "CmpPulseWidthEx", m_Axis.ComparePulseWidthEx.ToString());

                    ini.IniWriteValue(section, "CamDOEnable", ((uint)m_Axis.CamDOEnable).ToString());
                    ini.IniWriteValue(section, "CamDOLogic", ((uint)m_Axis.CamDOLogic).ToString());
                    ini.IniWriteValue(section, "CamDOCmpSrc", ((uint)m_Axis.CamDOCmpSrc).ToString());
                    ini.IniWriteValue(section, "CamDOMode", ((uint)m_Axis.CamDOMode).ToString());
                    ini.IniWriteValue(section, "CamDODir", ((uint)m_Axis.CamDODir).ToString());
                    ini.IniWriteValue(section, "CamDOLoLimit", m_Axis.CamDOLoLimit.ToString());
                    ini.IniWriteValue(section, "CamDOHiLimit", m_Axis.CamDOHiLimit.ToString());

                    ini.IniWriteValue(section, "ModuleRange", m_Axis.ModuleRange.ToString());
                    ini.IniWriteValue(section, "SimStartSource", ((uint)m_Axis.SimStartSource).ToString());

                    ini.IniWriteValue(section, "ALMFilterTime", ((uint)m_Axis.ALMFilterTime).ToString());
                    ini.IniWriteValue(section, "LMTPFilterTime", ((uint)m_Axis.LMTPFilterTime).ToString());
                    ini.IniWriteValue(section, "LMTNFilterTime", ((uint)m_Axis.LMTNFilterTime).ToString());
                    ini.IniWriteValue(section, "IN1FilterTime", ((uint)m_Axis.IN1FilterTime).ToString());
                    ini.IniWriteValue(section, "IN2FilterTime", ((uint)m_Axis.IN2FilterTime).ToString());
                    ini.IniWriteValue(section, "ORGFilterTime", ((uint)m_Axis.ORGFilterTime).ToString());
                    ini.IniWriteValue(section, "IN4FilterTime", ((uint)m_Axis.IN4FilterTime).ToString());
                    ini.IniWriteValue(section, "IN5FilterTime", ((uint)m_Axis.IN5FilterTime).ToString());

                    ini.IniWriteValue(section, "KillDec", DoubleToString(m_Axis.KillDec));
                    ini.IniWriteValue(section, "PPUDenominator", m_Axis.PPUDenominator.ToString());
                    ini.IniWriteValue(section, "PulseOutReverse", ((uint)m_Axis.PulseOutReverse).ToString());

                    ini.IniWriteValue(section, "JogVLTime", m_Axis.JogVLTime.ToString());
                    ini.IniWriteValue(section, "JogVelLow", DoubleToString(m_Axis.JogVelLow));
                    ini.IniWriteValue(section, "JogVelHigh", DoubleToString(m_Axis.JogVelHigh));
                    ini.IniWriteValue(section, "JogAcc", DoubleToString(m_Axis.JogAcc));
                    ini.IniWriteValue(section, "JogDec", DoubleToString(m_Axis.JogDec));
                    ini.IniWriteValue(section, "JogJerk", ((double)m_Axis.JogJerk).ToString());

                    ini.IniWriteValue(section, "HomeVelLow", DoubleToString(m_Axis.HomeVelLow));
                    ini.IniWriteValue(section, "HomeVelHigh", DoubleToString(m_Axis.HomeVelHigh));
                    ini.IniWriteValue(section, "HomeAcc", DoubleToString(m_Axis.HomeAcc));
                    ini.IniWriteValue(section, "HomeDec", DoubleToString(m_Axis.HomeDec));
                    ini.IniWriteValue(section, "HomeJerk", ((double)m_Axis.HomeJerk).ToString());
                    // MaxErrorCnt is converted to double to fit DoubleToString's parameter, so it
                    // follows the same length rules as the other doubles.
                    ini.IniWriteValue(section, "MaxErrorCnt", DoubleToString(m_Axis.MaxErrorCnt));

                    // This is reached only when every property read and every write above returned
                    // without throwing.
                    ret = 0u;
                }
                catch (System.Exception)
                {
                    // Any exception lands here, whether it comes from reading an axis property or
                    // from IniFile. Its type and message are discarded.
                    ret = 0x80000042u;
                }

            }
            else
            {
                // No IniFile is created on this path, so the file at ConfigPath is not touched.
                ret = 0x80000005u;
            }

            return ret;
        }

        /// <summary>
        /// Formats a double for the INI file. Values whose rebuilt fixed-point text is 16
        /// characters or fewer use the default dValue.ToString(). Longer values are written as
        /// sign, integer part and up to 20 fractional digits, cut to 20 characters in total.
        /// </summary>
        private string DoubleToString(double dValue)
        {
            string str1;
            string str2;
            double dblTemp;

            // The parts are taken from the magnitude, so the fraction always lies in [0, 1) and
            // the sign is added back in front. For example, -2.25 gives dblTemp 2 and fraction
            // 0.25.
            dblTemp = System.Math.Floor(System.Math.Abs(dValue));
            // The custom format keeps up to 20 fractional digits and drops trailing zeros. A zero
            // fraction formats as just "0", and the decimal separator comes from the current
            // culture.
            str1 = (System.Math.Abs(dValue) - dblTemp).ToString("0.####################");
            // Removing the first character drops the leading 0, so "0.25" becomes ".25". For a
            // whole number, "0" becomes an empty string, so no separator is appended.
            str1 = str1.Substring(1);

            // For example, -2.25 gives "-" + "2" + ".25" = "-2.25", and 7.0 gives "7".
            str2 = (dValue < 0 ? "-" : "") + dblTemp.ToString() + str1;

            // The length of the rebuilt text picks the output. "-2.25" has 5 characters, so the
            // default dValue.ToString() is returned instead, and the fixed-point text is used only
            // when it is longer than 16 characters.
            if (str2.Length <= 16)
            {
                return dValue.ToString();
            }
            else if (str2.Length <= 20)
            {
                // Fixed-point text of 17 to 20 characters, counting the sign and separator, is
                // returned whole.
                return str2;
            }
            else
            {
                // Longer text is cut to its first 20 characters with no rounding. A 25-character
                // string, for example, loses its last 5 characters.
                return str2.Substring(0, 20);
            }
        }
    }
}
