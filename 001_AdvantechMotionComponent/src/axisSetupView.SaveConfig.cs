using System;
using System.Windows.Forms;

namespace Advantech.MotionComponent
{
    public partial class axisSetupView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Writes every current axis setting as a key in one settings-file section and returns a
        /// status code. It returns 0 on success, 0x80000005 when no open axis is available, and
        /// 0x80000042 when any write throws.
        /// </summary>
        public uint SaveConfig(string ConfigPath)
        {
            uint ret;

            // The && operators short-circuit from left to right. MotionDevice and Handle are only
            // read once m_Axis is known to be non-null, and a zero Handle counts as no axis.
            if((m_Axis != null) && (m_Axis.MotionDevice != null) && m_Axis.Handle != IntPtr.Zero)
            {
                try
                {
                    IniFile ini = new IniFile(ConfigPath);
                    // The section is named by device type only. Every axis of the same device type
                    // saves into the same section, so the last save overwrites the earlier keys.
                    string devType = m_Axis.MotionDevice.DeviceType + " Axis Config";

                    // Keys are written one at a time. If a write throws partway through, the keys
                    // already written stay in the file and the method still reports the failure
                    // code.
                    ini.IniWriteValue(devType, "PlsPerUnit", m_Axis.PPU.ToString());

                    ini.IniWriteValue(devType, "MaxVel", DoubleToString(m_Axis.CfgMaxVel));
                    ini.IniWriteValue(devType, "MaxAcc", DoubleToString(m_Axis.CfgMaxAcc));
                    ini.IniWriteValue(devType, "MaxDec", DoubleToString(m_Axis.CfgMaxDec));
                    // Jerk values are cast to double and written with plain ToString. They do not
                    // go through the twenty-character shortening used for the speeds and
                    // accelerations.
                    ini.IniWriteValue(devType, "MaxJerk", ((double)m_Axis.CfgMaxJerk).ToString());

                    ini.IniWriteValue(devType, "VelLow", DoubleToString(m_Axis.VelLow));
                    ini.IniWriteValue(devType, "VelHigh", DoubleToString(m_Axis.VelHigh));
                    ini.IniWriteValue(devType, "Acc", DoubleToString(m_Axis.Acc));
                    ini.IniWriteValue(devType, "Dec", DoubleToString(m_Axis.Dec));
                    ini.IniWriteValue(devType, "Jerk", ((double)m_Axis.Jerk).ToString());

                    ini.IniWriteValue(devType, "PlsInMde", ((uint)m_Axis.PulseInMode).ToString());
                    ini.IniWriteValue(devType, "PlsInLogic", ((uint)m_Axis.PulseInLogic).ToString());
                    ini.IniWriteValue(devType, "PlsInSrc", ((uint)m_Axis.PulseInSource).ToString());
                    ini.IniWriteValue(devType, "PlsInMaxFreq", ((uint)m_Axis.PulseInMaxFreq).ToString());
                    ini.IniWriteValue(devType, "PlsOutMde", ((uint)m_Axis.PulseOutMode).ToString());

                    ini.IniWriteValue(devType, "AlmEnable", ((uint)m_Axis.AlarmEnable).ToString());
                    ini.IniWriteValue(devType, "AlmLogic", ((uint)m_Axis.AlarmLogic).ToString());
                    ini.IniWriteValue(devType, "AlmReact", ((uint)m_Axis.AlarmReact).ToString());

                    ini.IniWriteValue(devType, "IN1StopEnable", ((uint)m_Axis.IN1StopEnable).ToString());
                    ini.IniWriteValue(devType, "IN1StopReact", ((uint)m_Axis.IN1StopReact).ToString());
                    ini.IniWriteValue(devType, "IN1StopLogic", ((uint)m_Axis.IN1StopLogic).ToString());

                    ini.IniWriteValue(devType, "IN2StopEnable", ((uint)m_Axis.IN2StopEnable).ToString());
                    ini.IniWriteValue(devType, "IN2StopReact", ((uint)m_Axis.IN2StopReact).ToString());
                    ini.IniWriteValue(devType, "IN2StopLogic", ((uint)m_Axis.IN2StopLogic).ToString());

                    ini.IniWriteValue(devType, "IN4StopEnable", ((uint)m_Axis.IN4StopEnable).ToString());
                    ini.IniWriteValue(devType, "IN4StopReact", ((uint)m_Axis.IN4StopReact).ToString());
                    ini.IniWriteValue(devType, "IN4StopLogic", ((uint)m_Axis.IN4StopLogic).ToString());

                    ini.IniWriteValue(devType, "IN5StopEnable", ((uint)m_Axis.IN5StopEnable).ToString());
                    ini.IniWriteValue(devType, "IN5StopReact", ((uint)m_Axis.IN5StopReact).ToString());
                    ini.IniWriteValue(devType, "IN5StopLogic", ((uint)m_Axis.IN5StopLogic).ToString());

                    ini.IniWriteValue(devType, "InpEnable", ((uint)m_Axis.InpEnable).ToString());
                    ini.IniWriteValue(devType, "InpLogic", ((uint)m_Axis.InpLogic).ToString());

                    ini.IniWriteValue(devType, "ErcLogic", ((uint)m_Axis.ErcLogic).ToString());
                    ini.IniWriteValue(devType, "ErcOnTime", ((uint)m_Axis.ErcOnTime).ToString());
                    ini.IniWriteValue(devType, "ErcOffTime", ((uint)m_Axis.ErcOffTime).ToString());
                    ini.IniWriteValue(devType, "ErcEnMde", ((uint)m_Axis.ErcEnableMode).ToString());

                    ini.IniWriteValue(devType, "SdEnable", ((uint)m_Axis.SdEnable).ToString());
                    ini.IniWriteValue(devType, "SdLogic", ((uint)m_Axis.SdLogic).ToString());
                    ini.IniWriteValue(devType, "SdReact", ((uint)m_Axis.SdReact).ToString());
                    ini.IniWriteValue(devType, "SdLatch", ((uint)m_Axis.SdLatch).ToString());

                    ini.IniWriteValue(devType, "LatchEn", ((uint)m_Axis.LatchEnable).ToString());
                    ini.IniWriteValue(devType, "LatchLogic", ((uint)m_Axis.LatchLogic).ToString());

                    ini.IniWriteValue(devType, "LatchBufEnable", ((uint)m_Axis.LatchBufEnable).ToString());
                    ini.IniWriteValue(devType, "LatchBufMinDist", m_Axis.LatchBufMinDist.ToString());
                    ini.IniWriteValue(devType, "LatchBufEventNum", m_Axis.LatchBufEventNum.ToString());
                    ini.IniWriteValue(devType, "LatchBufSource", ((uint)m_Axis.LatchBufSource).ToString());
                    ini.IniWriteValue(devType, "LatchBufAxisID", ((uint)m_Axis.LatchBufAxisID).ToString());
                    ini.IniWriteValue(devType, "LatchBufEdge", ((uint)m_Axis.LatchBufEdge).ToString());

                    ini.IniWriteValue(devType, "ElEnable", ((uint)m_Axis.ElEnable).ToString());
                    ini.IniWriteValue(devType, "PelEnable", ((uint)m_Axis.PelEnable).ToString());
                    ini.IniWriteValue(devType, "MelEnable", ((uint)m_Axis.MelEnable).ToString());
                    ini.IniWriteValue(devType, "ElLogic", ((uint)m_Axis.ElLogic).ToString());
                    ini.IniWriteValue(devType, "PelLogic", ((uint)m_Axis.PelLogic).ToString());
                    ini.IniWriteValue(devType, "MelLogic", ((uint)m_Axis.MelLogic).ToString());
                    ini.IniWriteValue(devType, "ElReact", ((uint)m_Axis.ElReact).ToString());

                    ini.IniWriteValue(devType, "PelToleranceEnable", ((uint)m_Axis.PelToleranceEnable).ToString());
                    ini.IniWriteValue(devType, "PelToleranceValue", m_Axis.PelToleranceValue.ToString());
                    ini.IniWriteValue(devType, "MelToleranceEnable", ((uint)m_Axis.MelToleranceEnable).ToString());
                    ini.IniWriteValue(devType, "MelToleranceValue", m_Axis.MelToleranceValue.ToString());
                    
                    ini.IniWriteValue(devType, "SwMelEnable", ((uint)m_Axis.SwMelEnable).ToString());
                    ini.IniWriteValue(devType, "SwPelEnable", ((uint)m_Axis.SwPelEnable).ToString());
                    ini.IniWriteValue(devType, "SwMelReact", ((uint)m_Axis.SwMelReact).ToString());
                    ini.IniWriteValue(devType, "SwPelReact", ((uint)m_Axis.SwPelReact).ToString());
                    ini.IniWriteValue(devType, "SwMelValue", m_Axis.SwMelValue.ToString());
                    ini.IniWriteValue(devType, "SwPelValue", m_Axis.SwPelValue.ToString());

                    ini.IniWriteValue(devType, "SwMelToleranceEnable", ((uint)m_Axis.SwMelToleranceEnable).ToString());
                    ini.IniWriteValue(devType, "SwPelToleranceEnable", ((uint)m_Axis.SwPelToleranceEnable).ToString());
                    ini.IniWriteValue(devType, "SwMelToleranceValue", ((int)m_Axis.SwMelToleranceValue).ToString());
                    ini.IniWriteValue(devType, "SwPelToleranceValue", ((int)m_Axis.SwPelToleranceValue).ToString());

                    ini.IniWriteValue(devType, "HomeCrossDistance", DoubleToString(m_Axis.HomeCrossDistance));
                    ini.IniWriteValue(devType, "HomeAdjustTime", DoubleToString(m_Axis.HomeAdjustTime));
                    ini.IniWriteValue(devType, "HomeExSwitchMode", ((uint)m_Axis.HomeExSwitchMode).ToString());
                    ini.IniWriteValue(devType, "OrgLogic", ((uint)m_Axis.OrgLogic).ToString());
                    ini.IniWriteValue(devType, "OrgReact", ((uint)m_Axis.OrgReact).ToString());
                    ini.IniWriteValue(devType, "EzLogic", ((uint)m_Axis.EzLogic).ToString());
                    ini.IniWriteValue(devType, "HomeOffsetDistance", DoubleToString(m_Axis.HomeOffsetDistance));
                    ini.IniWriteValue(devType, "HomeOffsetVel", DoubleToString(m_Axis.HomeOffsetVel));
                    ini.IniWriteValue(devType, "HomeResetEnable", ((uint)m_Axis.HomeResetEnable).ToString());

                    ini.IniWriteValue(devType, "BacklashEnable", ((uint)m_Axis.BacklashEnable).ToString());
                    ini.IniWriteValue(devType, "BacklashPulses", m_Axis.BacklashPulses.ToString());
                    ini.IniWriteValue(devType, "BacklashVel", m_Axis.BacklashVel.ToString());

                    ini.IniWriteValue(devType, "VibrationEnable", ((uint)m_Axis.VibrationEnable).ToString());
                    ini.IniWriteValue(devType, "VibrationReverseTime", m_Axis.VibrationReverseTime.ToString());
                    ini.IniWriteValue(devType, "VibrationForwardTime", m_Axis.VibrationForwardTime.ToString());

                    ini.IniWriteValue(devType, "ExtMasterSrc", ((uint)m_Axis.ExtMasterSrc).ToString());
                    ini.IniWriteValue(devType, "ExtSelEnable", ((uint)m_Axis.ExtSelEnable).ToString());
                    ini.IniWriteValue(devType, "ExtPulseInMode", ((uint)m_Axis.ExtPulseInMode).ToString());
                    ini.IniWriteValue(devType, "ExtPulseNum", m_Axis.ExtPulseNum.ToString());
                    // A null ExtPresetNum is written as "0" so the key is always present in the
                    // section.
                    if (m_Axis.ExtPresetNum != null)
                    {
                        ini.IniWriteValue(devType, "ExtPresetNum", m_Axis.ExtPresetNum.ToString());
                    }
                    else
                    {
                        ini.IniWriteValue(devType, "ExtPresetNum", "0");
                    }
                    ini.IniWriteValue(devType, "AuxOutEnable", ((uint)m_Axis.AuxOutEnable).ToString());
                    ini.IniWriteValue(devType, "AuxOutTime", m_Axis.AuxOutTime.ToString());
                    ini.IniWriteValue(devType, "GenDoEnable", ((uint)m_Axis.GenDoEnable).ToString());

                    ini.IniWriteValue(devType, "CmpEnable", ((uint)m_Axis.CompareEnable).ToString());
                    ini.IniWriteValue(devType, "CmpSrc", ((uint)m_Axis.CompareSource).ToString());
                    ini.IniWriteValue(devType, "CmpMethod", ((uint)m_Axis.CompareMethod).ToString());
                    ini.IniWriteValue(devType, "CmpPulseMode", ((uint)m_Axis.ComparePulseMode).ToString());
                    ini.IniWriteValue(devType, "CmpPulseLogic", ((uint)m_Axis.ComparePulseLogic).ToString());
                    ini.IniWriteValue(devType, "CmpPulseWidth", ((uint)m_Axis.ComparePulseWidth).ToString());
                    ini.IniWriteValue(devType, "CmpPulseWidthEx", m_Axis.ComparePulseWidthEx.ToString());

                    ini.IniWriteValue(devType, "CamDOEnable", ((uint)m_Axis.CamDOEnable).ToString());
                    ini.IniWriteValue(devType, "CamDOLogic", ((uint)m_Axis.CamDOLogic).ToString());
                    ini.IniWriteValue(devType, "CamDOCmpSrc", ((uint)m_Axis.CamDOCmpSrc).ToString());
                    ini.IniWriteValue(devType, "CamDOMode", ((uint)m_Axis.CamDOMode).ToString());
                    ini.IniWriteValue(devType, "CamDODir", ((uint)m_Axis.CamDODir).ToString());
                    ini.IniWriteValue(devType, "CamDOLoLimit", m_Axis.CamDOLoLimit.ToString());
                    ini.IniWriteValue(devType, "CamDOHiLimit", m_Axis.CamDOHiLimit.ToString());

                    ini.IniWriteValue(devType, "ModuleRange", m_Axis.ModuleRange.ToString());
                    ini.IniWriteValue(devType, "SimStartSource", ((uint)m_Axis.SimStartSource).ToString());

                    ini.IniWriteValue(devType, "ALMFilterTime", ((uint)m_Axis.ALMFilterTime).ToString());
                    ini.IniWriteValue(devType, "LMTPFilterTime", ((uint)m_Axis.LMTPFilterTime).ToString());
                    ini.IniWriteValue(devType, "LMTNFilterTime", ((uint)m_Axis.LMTNFilterTime).ToString());
                    ini.IniWriteValue(devType, "IN1FilterTime", ((uint)m_Axis.IN1FilterTime).ToString());
                    ini.IniWriteValue(devType, "IN2FilterTime", ((uint)m_Axis.IN2FilterTime).ToString());
                    ini.IniWriteValue(devType, "ORGFilterTime", ((uint)m_Axis.ORGFilterTime).ToString());
                    ini.IniWriteValue(devType, "IN4FilterTime", ((uint)m_Axis.IN4FilterTime).ToString());
                    ini.IniWriteValue(devType, "IN5FilterTime", ((uint)m_Axis.IN5FilterTime).ToString());

                    ini.IniWriteValue(devType, "KillDec", DoubleToString(m_Axis.KillDec));
                    ini.IniWriteValue(devType, "PPUDenominator", m_Axis.PPUDenominator.ToString());
                    ini.IniWriteValue(devType, "PulseOutReverse", ((uint)m_Axis.PulseOutReverse).ToString());

                    ini.IniWriteValue(devType, "JogVLTime", m_Axis.JogVLTime.ToString());
                    ini.IniWriteValue(devType, "JogVelLow", DoubleToString(m_Axis.JogVelLow));
                    ini.IniWriteValue(devType, "JogVelHigh", DoubleToString(m_Axis.JogVelHigh));
                    ini.IniWriteValue(devType, "JogAcc", DoubleToString(m_Axis.JogAcc));
                    ini.IniWriteValue(devType, "JogDec", DoubleToString(m_Axis.JogDec));
                    ini.IniWriteValue(devType, "JogJerk", ((double)m_Axis.JogJerk).ToString());

                    ini.IniWriteValue(devType, "HomeVelLow", DoubleToString(m_Axis.HomeVelLow));
                    ini.IniWriteValue(devType, "HomeVelHigh", DoubleToString(m_Axis.HomeVelHigh));
                    ini.IniWriteValue(devType, "HomeAcc", DoubleToString(m_Axis.HomeAcc));
                    ini.IniWriteValue(devType, "HomeDec", DoubleToString(m_Axis.HomeDec));
                    ini.IniWriteValue(devType, "HomeJerk", ((double)m_Axis.HomeJerk).ToString());
                    // MaxErrorCnt is shortened the same way as the decimal speeds.
                    ini.IniWriteValue(devType, "MaxErrorCnt", DoubleToString(m_Axis.MaxErrorCnt));

                    // Success is only reported after every key above has been written without an
                    // exception.
                    ret = 0u;
                }
                catch (System.Exception)
                {
                    // Any exception from opening the file or from a single write ends up here, so
                    // the caller cannot tell which key failed.
                    ret = 0x80000042u;
                }

            }
            else
            {
                ret = 0x80000005u;
            }

            return ret;
        }

        /// <summary>
        /// Formats a double so its text is at most twenty characters long. Short values keep the
        /// default ToString form; longer ones are rebuilt from the integer and fractional parts and
        /// cut to twenty characters.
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
            str1 = (System.Math.Abs(dValue) - dblTemp).ToString("0.####################");
            // Dropping the first character removes the leading "0" of "0.xxx", leaving the decimal
            // separator and the digits. For a whole number the fraction prints as "0", so this
            // leaves an empty string and str2 is just the integer part.
            str1 = str1.Substring(1);

            // Example: 12.5 gives "12" + ".5" = "12.5". Both parts are formatted with the current
            // culture, so the separator follows that culture.
            str2 = (dValue < 0 ? "-" : "") + dblTemp.ToString() + str1;

            // When the rebuilt text is 16 characters or fewer, the default formatting of the whole
            // value is returned instead. For 12.5 that returns "12.5".
            if (str2.Length <= 16)
            {
                return dValue.ToString();
            }
            else if (str2.Length <= 20)
            {
                // Between 17 and 20 characters, the rebuilt text is returned unchanged.
                return str2;
            }
            else
            {
                // Beyond 20 characters, the text is cut to its first 20 characters. This truncates
                // the trailing fractional digits rather than rounding them. For example, an
                // integer part of 10 digits with a fraction string of 17 characters is cut from 27
                // characters down to 20.
                return str2.Substring(0, 20);
            }
        }
    }
}
