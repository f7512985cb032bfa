/*
 * Loads one axis's settings from an INI file into the bound axis object, group by group, and
 * checks each value before writing it. Values are read as text from the section named after the
 * device type plus " Axis Config". Only the groups whose m_...Visible flag is set are read. Each
 * value passes a range or bitmask check against the axis's own feature limits and is then assigned
 * to an m_Axis property. The groups run in a fixed order because later checks read values written
 * earlier, such as PPU, CfgMaxVel, CfgMaxAcc, CfgMaxDec and VelLow. The first bad key stops the
 * load with its own error code, and every value written before it stays on the axis.
 */
using System;
using System.Windows.Forms;
using System.IO;

using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

using Advantech.Motion;

namespace Advantech.MotionComponent
{
    public partial class axisSetupView : System.Windows.Forms.UserControl
    {
        #region EXTERNAL CONFIG
        /// <summary>
        /// Load Configuration
        /// </summary>
        /// <param name="ConfigPath">Configuration Path</param>
        public uint LoadConfig(string ConfigPath)
        {
            // Returns 0 when every visible group loads, otherwise a UIMotionErr code cast to uint.
            // The axis must have a device and a nonzero handle. If any of the three is missing,
            // nothing is read and the outer else returns ERR_UiAxisNotInitialed. The null tests
            // short-circuit from left to right, so MotionDevice and Handle are only read once
            // m_Axis is known to be non-null.
            if (m_Axis != null && m_Axis.MotionDevice != null && m_Axis.Handle != IntPtr.Zero)
            {
                // A missing file is reported before IniFile is created, so no axis value can
                // change on this path.
                if (!System.IO.File.Exists(ConfigPath))
                {
                    return (uint)UIMotionErr.ERR_UiConfigFileNotExist;
                }
                // Every Convert call in this block can throw FormatException on non-numeric text
                // or OverflowException on text outside the target type. Both derive from
                // SystemException, so the catch at the end turns them into
                // ERR_UiConfigFileNotExist, not into the code for the key being read.
                try
                {
                    IniFile ParaFile = new IniFile(ConfigPath);
                    
                    string strDeviceType = m_Axis.MotionDevice.DeviceType;
                    // All keys come from this one section, whose name is the device type with "
                    // Axis Config" appended; a device type of "PCI1240" reads the section "PCI1240
                    // Axis Config".
                    string section = strDeviceType + " Axis Config";
                    // Holds the raw text of the key being checked. Each test compares it with ""
                    // first, and the short-circuit || then keeps Convert from ever parsing empty
                    // text in that condition.
                    string strValueTemp;

                    
                    // Basic info runs first because PPU, written here, scales the velocity and
                    // acceleration checks in the speed pattern group. When this group is hidden,
                    // those checks use whatever PPU the axis already holds.
                    if (m_BasicInfoVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "PlsPerUnit");
                        // PlsPerUnit must be a positive integer: it is parsed as Int64 for the
                        // test, so "0" and "-5" return ERR_UiConfigPlsPerUnitInvalid. It is then
                        // stored through UInt32, so positive text above UInt32.MaxValue passes the
                        // test but throws OverflowException at the store and ends in the catch.
                        if (strValueTemp == "" || Convert.ToInt64(strValueTemp) <= 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigPlsPerUnitInvalid;
                        }
                        else
                        {
                            m_Axis.PPU = Convert.ToUInt32(ParaFile.IniReadValue(section, "PlsPerUnit"));
                        }


                        strValueTemp = ParaFile.IniReadValue(section, "PPUDenominator");
                        // PPUDenominator is only checked for presence. Whether it parses as UInt32
                        // is decided by the Convert call in the store, and a failure there is
                        // caught below.
                        if (strValueTemp == "")
                        {
                            return (uint)UIMotionErr.ERR_UiConfigPPUDenominatorInvalid;
                        }
                        else
                        {
                            m_Axis.PPUDenominator = Convert.ToUInt32(ParaFile.IniReadValue(section, "PPUDenominator"));
                        }
                        strValueTemp = ParaFile.IniReadValue(section, "ModuleRange");
                       
                        // ModuleRange must lie between 0 and 8000000 inclusive: "8000000" is
                        // accepted and "8000001" returns ERR_UiConfigModuleRangeInvalid. The text
                        // is parsed as Int64 for both bounds and again as UInt32 when stored.
                        if (strValueTemp == "" || Convert.ToInt64(strValueTemp) < 0 || Convert.ToInt64(strValueTemp) > 8000000)
                            return (uint)UIMotionErr.ERR_UiConfigModuleRangeInvalid;
                        else
                            m_Axis.ModuleRange = Convert.ToUInt32(ParaFile.IniReadValue(section, "ModuleRange"));
                    
                        strValueTemp = ParaFile.IniReadValue(section, "MaxErrorCnt");
                        
                        if (strValueTemp == "" || Convert.ToDouble(strValueTemp) < 0)
                            return (uint)UIMotionErr.ERR_UiConfigMaxErrorCntInvalid;
                        else
                            m_Axis.MaxErrorCnt = Convert.ToDouble(strValueTemp);
                    }

                    // Speed pattern keys are checked in dependency order. MaxVel is checked
                    // against the hardware limit, then MaxAcc and MaxDec against a window built
                    // from the new CfgMaxVel, then the command speeds against these configured
                    // maxima. Moving a block earlier would make its check read a maximum that has
                    // not been loaded yet.
                    if (m_SpeedPatternVisible == true)
                    {
                        //====================
                        // MaxVel
                        strValueTemp = ParaFile.IniReadValue(section, "MaxVel");
                        double min_value=0;
                        // min_value is the lower bound for MaxVel multiplied by PPU. It is 8000
                        // for the two device types named here and 0 for every other type, so on
                        // other devices any nonnegative product up to FtMaxVel passes.
                        if (m_Axis.MotionDevice.DeviceType=="PCI1220" || m_Axis.MotionDevice.DeviceType=="PCI1240")
                        {
                            min_value = 8000.0;
                        }
                        // MaxVel is given per unit and compared after multiplying by PPU. With PPU
                        // 1000 and FtMaxVel 4000000, MaxVel 4000 gives exactly 4000000 and passes,
                        // while 4000.5 fails. On PCI1220 or PCI1240, MaxVel 7.9 gives 7900, below
                        // 8000, and also fails.
                        if (strValueTemp == "" || Convert.ToDouble(strValueTemp) * m_Axis.PPU > m_Axis.FtMaxVel
                            || Convert.ToDouble(strValueTemp) * m_Axis.PPU < min_value)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigMaxVelInvalid;
                        }
                        else
                        {
                            // CfgMaxVel has to be written before the MaxAcc block, which reads it
                            // back from the axis to build its window.
                            m_Axis.CfgMaxVel = Convert.ToDouble(ParaFile.IniReadValue(section, "MaxVel"));
                        }
                        //====================
                        // MaxAcc
                        strValueTemp = ParaFile.IniReadValue(section, "MaxAcc");
                        // The acceleration window defaults to 1 through FtMaxAcc, in the same
                        // PPU-scaled terms as the MaxVel test, and the MaxDec block reuses it
                        // unchanged.
                        double min_value_tmp=1,max_value_tmp=m_Axis.FtMaxAcc;
                        if (m_Axis.MotionDevice.DeviceType=="PCI1220" || m_Axis.MotionDevice.DeviceType=="PCI1240")
                        {
                            // For the two listed device types, the window follows the CfgMaxVel
                            // just loaded instead. With CfgMaxVel 100 and PPU 1000 the product is
                            // 100000, which gives a floor of 125*100000/8000 = 1562.5 and a
                            // ceiling of 100000*125 = 12500000. FtMaxAcc plays no part on these
                            // devices.
                            min_value_tmp = 125.0 * m_Axis.CfgMaxVel * (double)m_Axis.PPU / 8000.0;
                            max_value_tmp = m_Axis.CfgMaxVel * (double)m_Axis.PPU * 125.0 ;
                        }
                        // MaxAcc is multiplied by PPU before comparison. In the example above,
                        // MaxAcc 1.5 gives 1500, under 1562.5, and returns
                        // ERR_UiConfigMaxAccInvalid, while MaxAcc 2 gives 2000 and is stored as
                        // CfgMaxAcc.
                        if (strValueTemp == "" || Convert.ToDouble(strValueTemp) * m_Axis.PPU > max_value_tmp 
                            || Convert.ToDouble(strValueTemp) * m_Axis.PPU < min_value_tmp)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigMaxAccInvalid;
                        }
                        else
                        {
                            m_Axis.CfgMaxAcc = Convert.ToDouble(ParaFile.IniReadValue(section, "MaxAcc"));
                        }
                        //====================
                        // MaxDec
                        strValueTemp = ParaFile.IniReadValue(section, "MaxDec");
                        // MaxDec is tested against exactly the floor and ceiling computed for
                        // MaxAcc. Only its error code and its target property, CfgMaxDec, differ.
                        if (strValueTemp == "" || Convert.ToDouble(strValueTemp) * m_Axis.PPU > max_value_tmp 
                            || Convert.ToDouble(strValueTemp) * m_Axis.PPU < min_value_tmp)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigMaxDecInvalid;
                        }
                        else
                        {
                            m_Axis.CfgMaxDec = Convert.ToDouble(ParaFile.IniReadValue(section, "MaxDec"));
                        }
                        //====================
                        // MaxJerk
                        strValueTemp = ParaFile.IniReadValue(section, "MaxJerk");
                        // MaxJerk has no upper bound; any nonnegative double is stored.
                        if (strValueTemp == "" || Convert.ToDouble(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigMaxJerkInvalid;
                        }
                        else
                        {
                            m_Axis.CfgMaxJerk = Convert.ToDouble(ParaFile.IniReadValue(section, "MaxJerk"));
                        }
                        //====================
                        // Velocity Low & High
                        if (ParaFile.IniReadValue(section, "VelLow") == "" 
                            || ParaFile.IniReadValue(section, "VelHigh")==""
                            || Convert.ToDouble(ParaFile.IniReadValue(section, "VelLow")) > Convert.ToDouble(ParaFile.IniReadValue(section, "VelHigh")) )
                        {
                            return (uint)UIMotionErr.ERR_UiConfigCmdSpeedInvalid;
                        }
                        else
                        {
                            // VelLow is stored before VelHigh is compared with CfgMaxVel, so a
                            // VelHigh above the configured maximum returns an error with the new
                            // VelLow already on the axis. On success the order VelLow <= VelHigh
                            // <= CfgMaxVel holds.
                            m_Axis.VelLow = Convert.ToDouble(ParaFile.IniReadValue(section, "VelLow"));
                            if (Convert.ToDouble(ParaFile.IniReadValue(section, "VelHigh")) > m_Axis.CfgMaxVel)
                            {
                                return (uint)UIMotionErr.ERR_UiConfigVelHighInvalid;
                            }
                            m_Axis.VelHigh = Convert.ToDouble(ParaFile.IniReadValue(section, "VelHigh"));
                        }
                        strValueTemp = ParaFile.IniReadValue(section, "Acc");
                        // Command Acc and Dec have two limits. In user units they must not exceed
                        // CfgMaxAcc or CfgMaxDec. Multiplied by PPU they must reach
                        // min_value_tmp1, which is 125 on the two listed device types and 1
                        // elsewhere.
                        double min_value_tmp1 = 1;
                        if (m_Axis.MotionDevice.DeviceType=="PCI1220" || m_Axis.MotionDevice.DeviceType=="PCI1240")
                        {
                            min_value_tmp1 = 125;
                        }
                        // With PPU 1000, Acc 0.001 scales to 1, which passes the floor on most
                        // devices but fails on PCI1220 or PCI1240, where Acc must be at least
                        // 0.125. The ceiling test compares the unscaled Acc directly with
                        // CfgMaxAcc.
                        if (strValueTemp == "" || Convert.ToDouble(strValueTemp) > m_Axis.CfgMaxAcc 
                            || Convert.ToDouble(strValueTemp) * m_Axis.PPU < min_value_tmp1)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigCmdAccInvalid;
                        }
                        else
                        {
                            m_Axis.Acc = Convert.ToDouble(ParaFile.IniReadValue(section, "Acc"));
                        }
                        
                        strValueTemp = ParaFile.IniReadValue(section, "Dec");
                        // Dec mirrors Acc, with CfgMaxDec as its ceiling and the same
                        // min_value_tmp1 floor.
                        if (strValueTemp == "" || Convert.ToDouble(strValueTemp) > m_Axis.CfgMaxDec
                            || Convert.ToDouble(strValueTemp)*m_Axis.PPU < min_value_tmp1)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigCmdDecInvalid;
                        }
                        else
                        {
                            m_Axis.Dec = Convert.ToDouble(ParaFile.IniReadValue(section, "Dec"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "Jerk");
                        // Jerk, like MaxJerk, only has to be a nonnegative double.
                        if (strValueTemp == "" || Convert.ToDouble(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigCmdJerkInvalid;
                        }
                        else
                        {
                            m_Axis.Jerk = Convert.ToDouble(ParaFile.IniReadValue(section, "Jerk"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "KillDec");
                        // KillDec is checked only against CfgMaxDec, in user units and without PPU
                        // scaling.
                        if (strValueTemp == "" || Convert.ToDouble(strValueTemp) > m_Axis.CfgMaxDec)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigKillDecInvalid;
                        }
                        else
                        {
                            m_Axis.KillDec = Convert.ToDouble(ParaFile.IniReadValue(section, "KillDec"));
                        }
                    }

                    // Pulse input keys depend on no value loaded earlier, only on the axis's
                    // FtPulseInModeMap.
                    if (m_PulseInVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "PlsInMde");
                        // PlsInMde may only use bits present in FtPulseInModeMap. OR-ing the value
                        // into the map leaves the map unchanged exactly when every set bit is
                        // allowed. With a map of 0x0F, the value 0x04 gives 0x0F and passes, while
                        // 0x10 gives 0x1F, which is greater, and fails. A value of 0 always
                        // passes.
                        if ( strValueTemp == "" 
                            || ((Convert.ToUInt32(strValueTemp) | m_Axis.FtPulseInModeMap) > m_Axis.FtPulseInModeMap))
                        {
                            return (uint)UIMotionErr.ERR_UiConfigPulseInModeInvalid;
                        }
                        else
                        {
                            m_Axis.PulseInMode = (PulseInMode)Convert.ToUInt32(ParaFile.IniReadValue(section, "PlsInMde"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "PlsInLogic");
                        // This is the common pattern for enumerated keys: the text must be present
                        // and parse to 0, 1 or 2, and the number is then cast directly to the
                        // matching enum type. Text such as "-1" cannot be converted to UInt32, so
                        // Convert.ToUInt32 throws OverflowException and the load ends in the
                        // catch.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2 
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigPulseInLogicInvalid;
                        }
                        else
                        {
                            m_Axis.PulseInLogic = (PulseInLogic)Convert.ToUInt32(ParaFile.IniReadValue(section, "PlsInLogic"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "PlsInSrc");
                        // PlsInSrc follows the 0-to-2 pattern and is cast to PulseInSource.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigPulseInSrcInvalid;
                        }
                        else
                        {
                            m_Axis.PulseInSource = (PulseInSource)Convert.ToUInt32(ParaFile.IniReadValue(section, "PlsInSrc"));
                        }
                       
                        strValueTemp = ParaFile.IniReadValue(section, "PlsInMaxFreq");
                        // PlsInMaxFreq allows a wider range, 0 to 4, before the cast to
                        // PulseInMaxFreq.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 4
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigPulseInMaxFrqInvalid;
                        }
                        else
                        {
                            m_Axis.PulseInMaxFreq = (PulseInMaxFreq)Convert.ToUInt32(ParaFile.IniReadValue(section, "PlsInMaxFreq"));
                        } 
                    }

                    // Pulse output keys depend only on the axis's FtPulseOutModeMap.
                    if (m_PulseOutVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "PlsOutMde");
                        // PlsOutMde uses the same OR bitmask test as PlsInMde, here against
                        // FtPulseOutModeMap.
                        if ( strValueTemp == "" 
                            || (Convert.ToUInt32(strValueTemp) | m_Axis.FtPulseOutModeMap) > m_Axis.FtPulseOutModeMap)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigPulseOutModeInvalid;
                        }
                        else
                        {
                            m_Axis.PulseOutMode = (PulseOutMode)Convert.ToUInt32(ParaFile.IniReadValue(section, "PlsOutMde"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "PulseOutReverse");
                        // PulseOutReverse accepts 0, 1 or 2 and is cast to PulseOutReverse.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) < 0 || Convert.ToUInt32(strValueTemp) > 2)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigPulseOutReverseInvalid;
                        }
                        else
                        {
                            m_Axis.PulseOutReverse = (PulseOutReverse)Convert.ToUInt32(ParaFile.IniReadValue(section, "PulseOutReverse"));
                        }
                    }

                    // Alarm group: logic, reaction and enable, each 0 to 2 with its own error
                    // code. They are checked in that order, so the first bad key is the one
                    // reported, and the keys before it are already written.
                    if (m_AlarmVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "AlmLogic");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigAlarmLogicInvalid;
                        }
                        else
                        {
                            m_Axis.AlarmLogic = (AlarmLogic)Convert.ToUInt32(ParaFile.IniReadValue(section, "AlmLogic"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "AlmReact");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigAlarmReactInvalid;
                        }
                        else
                        {
                            m_Axis.AlarmReact = (AlarmReact)Convert.ToUInt32(ParaFile.IniReadValue(section, "AlmReact"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "AlmEnable");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigAlarmEnableInvalid;
                        }
                        else
                        {
                            m_Axis.AlarmEnable = (AlarmEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "AlmEnable"));
                        } 
                    }

                    // IN1 stop group: logic, react and enable, each 0 to 2 and each cast to its
                    // IN1Stop enum.
                    if (m_IN1StopVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "IN1StopLogic");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigIN1StopLogicInvalid;
                        }
                        else
                        {
                            m_Axis.IN1StopLogic = (IN1StopLogic)Convert.ToUInt32(ParaFile.IniReadValue(section, "IN1StopLogic"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "IN1StopReact");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigIN1StopReactInvalid;
                        }
                        else
                        {
                            m_Axis.IN1StopReact = (IN1StopReact)Convert.ToUInt32(ParaFile.IniReadValue(section, "IN1StopReact"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "IN1StopEnable");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToUInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigIN1StopEnableInvalid;
                        }
                        else
                        {
                            m_Axis.IN1StopEnable = (IN1StopEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "IN1StopEnable"));
                        } 
                    }

                    // IN2 stop group: the same three keys and limits as IN1, reported with the IN2
                    // error codes.
                    if (m_IN2StopVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "IN2StopLogic");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigIN2StopLogicInvalid;
                        }
                        else
                        {
                            m_Axis.IN2StopLogic = (IN2StopLogic)Convert.ToUInt32(ParaFile.IniReadValue(section, "IN2StopLogic"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "IN2StopReact");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigIN2StopReactInvalid;
                        }
                        else
                        {
                            m_Axis.IN2StopReact = (IN2StopReact)Convert.ToUInt32(ParaFile.IniReadValue(section, "IN2StopReact"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "IN2StopEnable");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToUInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigIN2StopEnableInvalid;
                        }
                        else
                        {
                            m_Axis.IN2StopEnable = (IN2StopEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "IN2StopEnable"));
                        } 
                    }

                    // IN4 stop group: the same three keys and limits as IN1, reported with the IN4
                    // error codes.
                    if (m_IN4StopVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "IN4StopLogic");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigIN4StopLogicInvalid;
                        }
                        else
                        {
                            m_Axis.IN4StopLogic = (IN4StopLogic)Convert.ToUInt32(ParaFile.IniReadValue(section, "IN4StopLogic"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "IN4StopReact");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigIN4StopReactInvalid;
                        }
                        else
                        {
                            m_Axis.IN4StopReact = (IN4StopReact)Convert.ToUInt32(ParaFile.IniReadValue(section, "IN4StopReact"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "IN4StopEnable");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToUInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigIN4StopEnableInvalid;
                        }
                        else
                        {
                            m_Axis.IN4StopEnable = (IN4StopEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "IN4StopEnable"));
                        } 
                    }

                    // IN5 stop group: the same three keys and limits as IN1, reported with the IN5
                    // error codes.
                    if (m_IN5StopVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "IN5StopLogic");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigIN5StopLogicInvalid;
                        }
                        else
                        {
                            m_Axis.IN5StopLogic = (IN5StopLogic)Convert.ToUInt32(ParaFile.IniReadValue(section, "IN5StopLogic"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "IN5StopReact");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigIN5StopReactInvalid;
                        }
                        else
                        {
                            m_Axis.IN5StopReact = (IN5StopReact)Convert.ToUInt32(ParaFile.IniReadValue(section, "IN5StopReact"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "IN5StopEnable");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToUInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigIN5StopEnableInvalid;
                        }
                        else
                        {
                            m_Axis.IN5StopEnable = (IN5StopEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "IN5StopEnable"));
                        } 
                    }

                    // In-position group: InpLogic, then InpEnable, each 0 to 2.
                    if (m_InPositionVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "InpLogic");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2 
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigInPositionLogicInvalid;
                        }
                        else
                        {
                            m_Axis.InpLogic = (InPositionLogic)Convert.ToUInt32(ParaFile.IniReadValue(section, "InpLogic"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "InpEnable");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigInPositionEnableInvalid;
                        }
                        else
                        {
                            m_Axis.InpEnable = (InPositionEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "InpEnable"));
                        } 
                    }

                    // SD group: four keys in order, logic, react, latch and enable, all 0 to 2 and
                    // each cast to its SD enum.
                    if (m_SdVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "SdLogic");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2 
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigSdLogicInvalid;
                        }
                        else
                        {
                            m_Axis.SdLogic = (SDLogic)Convert.ToUInt32(ParaFile.IniReadValue(section, "SdLogic"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "SdReact");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2 
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigSdReactInvalid;
                        }
                        else
                        {
                            m_Axis.SdReact = (SDReact)Convert.ToUInt32(ParaFile.IniReadValue(section, "SdReact"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "SdLatch");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2 
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigSdLatchInvalid;
                        }
                        else
                        {
                            m_Axis.SdLatch = (SDLatch)Convert.ToUInt32(ParaFile.IniReadValue(section, "SdLatch"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "SdEnable");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2 
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigSdEnableInvalid;
                        }
                        else
                        {
                            m_Axis.SdEnable = (SDEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "SdEnable"));
                        } 
                    }

                    // Hardware limit group. ElLogic is always required, while PelLogic and
                    // MelLogic are required only when FtHELMap sets their bits.
                    if (m_HlmtVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "ElLogic");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigElLogicInvalid;
                        }
                        else
                        {
                            m_Axis.ElLogic = (HLmtLogic)Convert.ToUInt32(ParaFile.IniReadValue(section, "ElLogic"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "PelLogic");
                        // PelLogic is required only when the bit with value 16 in FtHELMap is set.
                        // With that bit clear, an empty value is skipped and PelLogic keeps its
                        // current setting. Any non-empty value must still be 0 to 2. For example,
                        // FtHELMap 0x10 with an empty PelLogic returns
                        // ERR_UiConfigPelLogicInvalid, while FtHELMap 0 with an empty PelLogic
                        // moves on to MelLogic.
                        if( (((m_Axis.FtHELMap & 16u) >0)
                                && (strValueTemp == "")) 
                            || (strValueTemp != "" && (Convert.ToUInt32(strValueTemp) > 2
                                    || Convert.ToInt32(strValueTemp) < 0)))
                        {
                            return (uint)UIMotionErr.ERR_UiConfigPelLogicInvalid;
                        }
                        else if (strValueTemp != "")
                        {
                            m_Axis.PelLogic = (HLmtLogic)Convert.ToUInt32(ParaFile.IniReadValue(section, "PelLogic"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "MelLogic");
                        // MelLogic follows the same rule, using the bit with value 32 in FtHELMap.
                        if( (((m_Axis.FtHELMap & 32u)>0) 
                                && (strValueTemp == "")) 
                            || (strValueTemp != "" && (Convert.ToUInt32(strValueTemp) > 2 
                                || Convert.ToInt32(strValueTemp) < 0)))
                        {
                            return (uint)UIMotionErr.ERR_UiConfigMelLogicInvalid;
                        }
                        else if (strValueTemp != "")
                        {
                            m_Axis.MelLogic = (HLmtLogic)Convert.ToUInt32(ParaFile.IniReadValue(section, "MelLogic"));
                        }

                        // ElReact and the three enable keys below are required whatever FtHELMap
                        // holds.
                        strValueTemp = ParaFile.IniReadValue(section, "ElReact");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigElReactInvalid;
                        }
                        else
                        {
                            m_Axis.ElReact = (HLmtReact)Convert.ToUInt32(ParaFile.IniReadValue(section, "ElReact"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "ElEnable");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigElEnableInvalid;
                        }
                        else
                        {
                            m_Axis.ElEnable = (HLmtEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "ElEnable"));
                        }

                        // PelEnable failures return ERR_UiConfigElEnableInvalid, the same code as
                        // ElEnable, so the code alone does not say which enable key was refused.
                        strValueTemp = ParaFile.IniReadValue(section, "PelEnable");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigElEnableInvalid;
                        }
                        else
                        {
                            m_Axis.PelEnable = (HLmtEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "PelEnable"));
                        }

                        // MelEnable likewise reports ERR_UiConfigElEnableInvalid.
                        strValueTemp = ParaFile.IniReadValue(section, "MelEnable");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigElEnableInvalid;
                        }
                        else
                        {
                            m_Axis.MelEnable = (HLmtEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "MelEnable"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "PelToleranceValue");
                        // Tolerance values are parsed as Int64 so that the full UInt32 range, 0 to
                        // 0xFFFFFFFF, can be tested before the UInt32 store. "4294967296"
                        // therefore returns ERR_UiConfigPelToleranceValueInvalid and does not
                        // overflow in the store.
                        if (strValueTemp == "" || Convert.ToInt64(strValueTemp) > 0xFFFFFFFF || Convert.ToInt64(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigPelToleranceValueInvalid;
                        }
                        else
                        {
                            m_Axis.PelToleranceValue = Convert.ToUInt32(ParaFile.IniReadValue(section, "PelToleranceValue"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "PelToleranceEnable");
                        // PelToleranceEnable accepts 0 to 2 and is cast to HLmtToleranceEnable.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigPelToleranceEnableInvalid;
                        }
                        else
                        {
                            m_Axis.PelToleranceEnable = (HLmtToleranceEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "PelToleranceEnable"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "MelToleranceValue");
                        // MelToleranceValue has the same 0 to 0xFFFFFFFF window as
                        // PelToleranceValue.
                        if (strValueTemp == "" || Convert.ToInt64(strValueTemp) > 0xFFFFFFFF || Convert.ToInt64(strValueTemp) < 0)
                        {
                           return (uint)UIMotionErr.ERR_UiConfigMelToleranceValueInvalid;
                        }
                        else
                        {
                            m_Axis.MelToleranceValue = Convert.ToUInt32(ParaFile.IniReadValue(section, "MelToleranceValue"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "MelToleranceEnable");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigMelToleranceEnableInvalid;
                        }
                        else
                        {
                            m_Axis.MelToleranceEnable = (HLmtToleranceEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "MelToleranceEnable"));
                        } 
                    }

                    // Auxiliary output group: one timed value followed by two enable flags.
                    if (m_AuxOutVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "AuxOutTime");
                        // AuxOutTime must be 1 to 65535; at the low end, "0" is the only
                        // nonnegative integer refused.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 65535 || Convert.ToInt32(strValueTemp) < 1)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigAuxOutTimeInvalid;
                        }
                        else
                        {
                            m_Axis.AuxOutTime = Convert.ToUInt32(ParaFile.IniReadValue(section, "AuxOutTime"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "AuxOutEnable");
                        // AuxOutEnable here and GenDoEnable below follow the 0-to-2 pattern.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigAuxOutEnableInvalid;
                        }
                        else
                        {
                            m_Axis.AuxOutEnable = (AuxOutEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "AuxOutEnable"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "GenDoEnable");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigGenDoEnableInvalid;
                        }
                        else
                        {
                            m_Axis.GenDoEnable = (GenDoEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "GenDoEnable"));
                        }
                    }
                    // Comparator group: source, method, pulse shape and enable, read in that
                    // order.
                    if (m_ComparatorVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "CmpSrc");
                        // CmpSrc accepts 0 to 2 and is cast to CmpSource.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2 
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigCmpSrcInvalid;
                        }
                        else
                        {
                            m_Axis.CompareSource = (CmpSource)Convert.ToUInt32(ParaFile.IniReadValue(section, "CmpSrc"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "CmpMethod");
                        // CmpMethod accepts 0 to 4, and also exactly 0xFFFFFFFF. Out-of-range text
                        // reaches the inner test, which returns the error only when the number is
                        // not 0xFFFFFFFF. The store after this if runs on both paths. Empty text
                        // also enters the block, where Convert.ToUInt32 throws FormatException and
                        // the catch takes over.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 4 
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            if (Convert.ToUInt32(strValueTemp) != 0xFFFFFFFF)
                            {
                                return (uint)UIMotionErr.ERR_UiConfigCmpMethodInvalid;
                            }
                        }
                        m_Axis.CompareMethod = (CmpMethod)Convert.ToUInt32(ParaFile.IniReadValue(section, "CmpMethod"));

                        strValueTemp = ParaFile.IniReadValue(section, "CmpPulseMode");
                        // CmpPulseMode here and CmpPulseLogic below each accept 0 to 2.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2 
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigCmpPulseModeInvalid;
                        }
                        else
                        {
                            m_Axis.ComparePulseMode = (CmpPulseMode)Convert.ToUInt32(ParaFile.IniReadValue(section, "CmpPulseMode"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "CmpPulseLogic");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigCmpPulseLogicInvalid;
                        }
                        else
                        {
                            m_Axis.ComparePulseLogic = (CmpPulseLogic)Convert.ToUInt32(ParaFile.IniReadValue(section, "CmpPulseLogic"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "CmpPulseWidth");
                        // CmpPulseWidth accepts 0 to 8 before the cast to CmpPulseWidth.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 8 
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigCmpPulseWidthInvalid;
                        }
                        else
                        {
                            m_Axis.ComparePulseWidth = (CmpPulseWidth)Convert.ToUInt32(ParaFile.IniReadValue(section, "CmpPulseWidth"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "CmpPulseWidthEx");
                        // CmpPulseWidthEx is stored as a plain UInt32, not an enum, and may not
                        // exceed 0x51EB851.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 0x51EB851
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigCmpPulseWidthExInvalid;
                        }
                        else
                        {
                            m_Axis.ComparePulseWidthEx = Convert.ToUInt32(ParaFile.IniReadValue(section, "CmpPulseWidthEx"));
                        }
 
                        strValueTemp = ParaFile.IniReadValue(section, "CmpEnable");
                        // CmpEnable accepts 0 to 2.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2 
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigCmpEnableInvalid;
                        }
                        else
                        {
                            m_Axis.CompareEnable = (CmpEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "CmpEnable"));
                        } 
                    }

                    // Software limit group: the reaction for each side, then the positions, then
                    // the enables, then the tolerance value and enable for each side.
                    if (m_SlmtVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "SwMelReact");
                        // SwMelReact here and SwPelReact below accept 0 to 2 and are cast to
                        // SwLmtReact.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigMelReactInvalid;
                        }
                        else
                        {
                            m_Axis.SwMelReact = (SwLmtReact)Convert.ToUInt32(ParaFile.IniReadValue(section, "SwMelReact"));
                        }
                        strValueTemp = ParaFile.IniReadValue(section, "SwPelReact");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigPelReactInvalid;
                        }
                        else
                        {
                            m_Axis.SwPelReact = (SwLmtReact)Convert.ToUInt32(ParaFile.IniReadValue(section, "SwPelReact"));
                        }
                        strValueTemp = ParaFile.IniReadValue(section, "SwMelValue");
                        // Limit positions are signed. They are parsed as Int64 and kept within
                        // -0x80000000 to 0x7FFFFFFF, the Int32 range, before Convert.ToInt32
                        // stores them. "2147483648" therefore returns ERR_UiConfigMelValueInvalid
                        // and does not overflow.
                        if (strValueTemp == "" || Convert.ToInt64(strValueTemp) > 0x7fffffff || Convert.ToInt64(strValueTemp) < -0x7fffffff - 1)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigMelValueInvalid;
                        }
                        else
                        {
                            m_Axis.SwMelValue = Convert.ToInt32(ParaFile.IniReadValue(section, "SwMelValue"));
                        }
                        strValueTemp = ParaFile.IniReadValue(section, "SwPelValue");
                        // SwPelValue uses the same Int32 window as SwMelValue.
                        if (strValueTemp == "" || Convert.ToInt64(strValueTemp) > 0x7fffffff || Convert.ToInt64(strValueTemp) < -0x7fffffff - 1)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigPelValueInvalid;
                        }
                        else
                        {
                            m_Axis.SwPelValue = Convert.ToInt32(ParaFile.IniReadValue(section, "SwPelValue"));
                        }
                        strValueTemp = ParaFile.IniReadValue(section, "SwMelEnable");
                        // Enable flags for each software limit side, 0 to 2, cast to SwLmtEnable.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigMelEnableInvalid;
                        }
                        else
                        {
                            m_Axis.SwMelEnable = (SwLmtEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "SwMelEnable"));
                        }
                        strValueTemp = ParaFile.IniReadValue(section, "SwPelEnable");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigPelEnableInvalid;
                        }
                        else
                        {
                            m_Axis.SwPelEnable = (SwLmtEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "SwPelEnable"));
                        }
                        strValueTemp = ParaFile.IniReadValue(section, "SwPelToleranceValue");
                        // Software limit tolerances use the same 0 to 0xFFFFFFFF Int64 window as
                        // the hardware limit tolerances.
                        if (strValueTemp == "" || Convert.ToInt64(strValueTemp) > 0xFFFFFFFF || Convert.ToInt64(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigSwPelToleranceValueInvalid;
                        }
                        else
                        {
                            m_Axis.SwPelToleranceValue = Convert.ToUInt32(ParaFile.IniReadValue(section, "SwPelToleranceValue"));
                        }
                        strValueTemp = ParaFile.IniReadValue(section, "SwPelToleranceEnable");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigSwPelToleranceEnableInvalid;
                        }
                        else
                        {
                            m_Axis.SwPelToleranceEnable = (SwLmtToleranceEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "SwPelToleranceEnable"));
                        }
                        strValueTemp = ParaFile.IniReadValue(section, "SwMelToleranceValue");
                        if (strValueTemp == "" || Convert.ToInt64(strValueTemp) > 0xFFFFFFFF || Convert.ToInt64(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigSwMelToleranceValueInvalid;
                        }
                        else
                        {
                            m_Axis.SwMelToleranceValue = Convert.ToUInt32(ParaFile.IniReadValue(section, "SwMelToleranceValue"));
                        }
                        strValueTemp = ParaFile.IniReadValue(section, "SwMelToleranceEnable");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigSwMelToleranceEnableInvalid;
                        }
                        else
                        {
                            m_Axis.SwMelToleranceEnable = (SwLmtToleranceEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "SwMelToleranceEnable"));
                        }
                    }
                    // Home group. HomeOffsetVel near the end is compared with CfgMaxVel and
                    // VelLow, which the speed pattern group may just have written.
                    if (m_HomeVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "HomeCrossDistance");
                        // HomeCrossDistance accepts any nonnegative double.
                        if (strValueTemp == "" || Convert.ToDouble(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigHomeCrossDistanceInvalid;
                        }
                        else
                        {
                            m_Axis.HomeCrossDistance = Convert.ToDouble(ParaFile.IniReadValue(section, "HomeCrossDistance"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "HomeAdjustTime");
                        // HomeAdjustTime is tested as a double but stored through
                        // Convert.ToUInt32. Text such as "1.5" passes the test, then throws
                        // FormatException in the store and ends in the catch.
                        if (strValueTemp == "" || Convert.ToDouble(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigHomeAdjustTimeInvalid;
                        }
                        else
                        {
                            m_Axis.HomeAdjustTime = Convert.ToUInt32(ParaFile.IniReadValue(section, "HomeAdjustTime"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "HomeExSwitchMode");
                        // HomeExSwitchMode accepts 0 to 4.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 4
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                             return (uint)UIMotionErr.ERR_UiConfigHomeExSwitchModeInvalid;
                        }
                        else
                        {
                            m_Axis.HomeExSwitchMode = (HomeExSwitchMode)Convert.ToUInt32(ParaFile.IniReadValue(section, "HomeExSwitchMode"));
                        }
                        strValueTemp = ParaFile.IniReadValue(section, "OrgLogic");
                        // OrgLogic here and OrgReact and EzLogic below each accept 0 to 2.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigOrgLogicInvalid;
                        }
                        else
                        {
                            m_Axis.OrgLogic = (ORGLogic)Convert.ToUInt32(ParaFile.IniReadValue(section, "OrgLogic"));
                        }
                        strValueTemp = ParaFile.IniReadValue(section, "OrgReact");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigOrgReactInvalid;
                        }
                        else
                        {
                            m_Axis.OrgReact = (ORGReact)Convert.ToUInt32(ParaFile.IniReadValue(section, "OrgReact"));
                        }
                        strValueTemp = ParaFile.IniReadValue(section, "EzLogic");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigEzLogicInvalid;
                        }
                        else
                        {
                            m_Axis.EzLogic = (EZLogic)Convert.ToUInt32(ParaFile.IniReadValue(section, "EzLogic"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "HomeOffsetDistance");
                        // HomeOffsetDistance may be any double, negative included; only its
                        // presence is checked before parsing.
                        if (strValueTemp == "")
                        {
                            return (uint)UIMotionErr.ERR_UiConfigHomeOffsetDistanceInvalid;
                        }
                        else
                        {
                            m_Axis.HomeOffsetDistance = Convert.ToDouble(ParaFile.IniReadValue(section, "HomeOffsetDistance"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "HomeOffsetVel");
                        // HomeOffsetVel is range-checked only when the bit with value 32 in
                        // FtHomeMap is set. It must then lie between VelLow and CfgMaxVel
                        // inclusive. With VelLow 10 and CfgMaxVel 500 and the bit set, 5 and 600
                        // are refused and 10 passes. With the bit clear, any parsable value, 600
                        // included, is stored.
                        if (strValueTemp == "" 
                            || (((m_Axis.FtHomeMap & 32u) > 0) 
                                    && (Convert.ToDouble(strValueTemp) > m_Axis.CfgMaxVel)) 
                            || (((m_Axis.FtHomeMap & 32u) > 0) 
                                    && (Convert.ToDouble(strValueTemp) < m_Axis.VelLow)))
                        {
                            return (uint)UIMotionErr.ERR_UiConfigHomeOffsetVelInvalid;
                        }
                        else
                        {
                            m_Axis.HomeOffsetVel = Convert.ToDouble(ParaFile.IniReadValue(section, "HomeOffsetVel"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "HomeResetEnable");
                        // HomeResetEnable accepts 0 to 2 and is cast to HomeReset.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigHomeResetEnableInvalid;
                        }
                        else
                        {
                            m_Axis.HomeResetEnable = (HomeReset)Convert.ToUInt32(ParaFile.IniReadValue(section, "HomeResetEnable"));
                        } 
                    }

                    // Backlash group: a pulse count, a velocity and an enable flag.
                    if (m_BacklashVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "BacklashPulses");
                        // BacklashPulses accepts 0 to 4095.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 4095 || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigBacklashPulsesInvalid;
                        }
                        else
                        {
                            m_Axis.BacklashPulses = Convert.ToUInt32(ParaFile.IniReadValue(section, "BacklashPulses"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "BacklashVel");
                        // BacklashVel is an integer from 0 to 0xFFFF stored as UInt32, so
                        // fractional text fails to parse and ends in the catch.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 0xffff || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigBacklashVelInvalid;
                        }
                        else
                        {
                            m_Axis.BacklashVel = Convert.ToUInt32(ParaFile.IniReadValue(section, "BacklashVel"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "BacklashEnable");
                        // BacklashEnable accepts 0 to 2.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigBacklashEnableInvalid;
                        }
                        else
                        {
                            m_Axis.BacklashEnable = (BacklashEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "BacklashEnable"));
                        } 
                    }
                    // Vibration group: reverse and forward times, each 0 to 65535, then an enable
                    // of 0 to 2.
                    if (m_VibrationVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "VibrationReverseTime");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 65535 || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigVibrationReverseTimeInvalid;
                        }
                        else
                        {
                            m_Axis.VibrationReverseTime = Convert.ToUInt32(ParaFile.IniReadValue(section, "VibrationReverseTime"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "VibrationForwardTime");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 65535 || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigVibrationForwardTimeInvalid;
                        }
                        else
                        {
                            m_Axis.VibrationForwardTime = Convert.ToUInt32(ParaFile.IniReadValue(section, "VibrationForwardTime"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "VibrationEnable");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigVibrationEnableInvalid;
                        }
                        else
                        {
                            m_Axis.VibrationEnable = (VIBRAEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "VibrationEnable"));
                        } 
                    }

                    // External drive group: master source, selection enable, pulse input mode and
                    // two counts.
                    if (m_ExtDriveVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "ExtMasterSrc");
                        // ExtMasterSrc uses the same escape as CmpMethod: 0 to 4 or exactly
                        // 0xFFFFFFFF are stored, any other number returns
                        // ERR_UiConfigExtMasterSrcInvalid, and empty text ends in the catch.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 4 
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            if (Convert.ToUInt32(strValueTemp) != 0xFFFFFFFF)
                            {
                                return (uint)UIMotionErr.ERR_UiConfigExtMasterSrcInvalid;
                            }
                        }
                        m_Axis.ExtMasterSrc = (ExtMasterSrc)Convert.ToUInt32(ParaFile.IniReadValue(section, "ExtMasterSrc"));

                        strValueTemp = ParaFile.IniReadValue(section, "ExtSelEnable");
                        // ExtSelEnable accepts 0 to 2, and ExtPulseInMode below accepts 0 to 4.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigExtSelEnableInvalid;
                        }
                        else
                        {
                            m_Axis.ExtSelEnable = (ExtSelEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "ExtSelEnable"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "ExtPulseInMode");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 4 
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigExtPulseInModeInvalid;
                        }
                        else
                        {
                            m_Axis.ExtPulseInMode = (ExtPulseInMode)Convert.ToUInt32(ParaFile.IniReadValue(section, "ExtPulseInMode"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "ExtPulseNum");
                        // ExtPulseNum accepts 0 to 10000.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 10000 || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigExtPulseNumInvalid;
                        }
                        else
                        {
                            m_Axis.ExtPulseNum = Convert.ToUInt32(ParaFile.IniReadValue(section, "ExtPulseNum"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "ExtPresetNum");
                        // ExtPresetNum is tested through Int32 and stored through UInt32, so it
                        // accepts 0 to Int32.MaxValue. Larger text overflows Int32 in the test and
                        // ends in the catch.
                        if (strValueTemp == "" ||Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigExtPresetNumInvalid;
                        }
                        else
                        {
                            m_Axis.ExtPresetNum = Convert.ToUInt32(ParaFile.IniReadValue(section, "ExtPresetNum"));
                        }    
                    }
                    // ERC group: ErcLogic 0 to 2, ErcOnTime 0 to 8, ErcOffTime and ErcEnMde 0 to
                    // 4.
                    if (m_ErcVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "ErcLogic");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2 
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigErcLogicInvalid;
                        }
                        else
                        {
                            m_Axis.ErcLogic = (ERCLogic)Convert.ToUInt32(ParaFile.IniReadValue(section, "ErcLogic"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "ErcOnTime");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 8
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigErcOnTimeInvalid;
                        }
                        else
                        {
                            m_Axis.ErcOnTime = (ERCOnTime)Convert.ToUInt32(ParaFile.IniReadValue(section, "ErcOnTime"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "ErcOffTime");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 4
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigErcOffTimeInvalid;
                        }
                        else
                        {
                            m_Axis.ErcOffTime = (ERCOffTime)Convert.ToUInt32(ParaFile.IniReadValue(section, "ErcOffTime"));
                        }
                        // The key in the file is spelled ErcEnMde, while the property it fills is
                        // ErcEnableMode.
                        strValueTemp = ParaFile.IniReadValue(section, "ErcEnMde");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 4
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigErcEnableModeInvalid;
                        }
                        else
                        {
                            m_Axis.ErcEnableMode = (ERCModeEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "ErcEnMde"));
                        }
                    }

                    // Latch group: logic, two buffer counts, buffer source, axis and edge, then
                    // two enable flags.
                    if (m_LatchVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "LatchLogic");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2 
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigLatchLogicInvalid;
                        }
                        else
                        {
                            m_Axis.LatchLogic = (LatchLogic)Convert.ToUInt32(ParaFile.IniReadValue(section, "LatchLogic"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "LatchBufMinDist");
                        // LatchBufMinDist here and LatchBufEventNum below are only tested for
                        // presence. Their allowed range is whatever Convert.ToUInt32 accepts.
                        if (strValueTemp == "")
                        {
                            return (uint)UIMotionErr.ERR_UiConfigLatchBufMinDistInvalid;
                        }
                        else
                        {
                            m_Axis.LatchBufMinDist = Convert.ToUInt32(ParaFile.IniReadValue(section, "LatchBufMinDist"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "LatchBufEventNum");
                        if (strValueTemp == "")
                        {
                            return (uint)UIMotionErr.ERR_UiConfigLatchBufEventNumInvalid;
                        }
                        else
                        {
                            m_Axis.LatchBufEventNum = Convert.ToUInt32(ParaFile.IniReadValue(section, "LatchBufEventNum"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "LatchBufSource");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigLatchBufSourceInvalid;
                        }
                        else
                        {
                            m_Axis.LatchBufSource = (LatchBufSource)Convert.ToUInt32(ParaFile.IniReadValue(section, "LatchBufSource"));
                        }
                        strValueTemp = ParaFile.IniReadValue(section, "LatchBufAxisID");
                        // LatchBufAxisID here and LatchBufEdge below accept 0 to 65535 and are
                        // cast to their enum types.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 65535
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigLatchBufAxisIDInvalid;
                        }
                        else
                        {
                            m_Axis.LatchBufAxisID = (LatchBufAxisID)Convert.ToUInt32(ParaFile.IniReadValue(section, "LatchBufAxisID"));
                        }
                        strValueTemp = ParaFile.IniReadValue(section, "LatchBufEdge");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 65535
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigLatchBufEdgeInvalid;
                        }
                        else
                        {
                            m_Axis.LatchBufEdge = (LatchBufEdge)Convert.ToUInt32(ParaFile.IniReadValue(section, "LatchBufEdge"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "LatchBufEnable");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2 
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigLatchBufEnableInvalid;
                        }
                        else
                        {
                            m_Axis.LatchBufEnable = (LatchBufEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "LatchBufEnable"));
                        }

                        // The key in the file is LatchEn; the property it feeds is LatchEnable.
                        strValueTemp = ParaFile.IniReadValue(section, "LatchEn");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigLatchEnableInvalid;
                        }
                        else
                        {
                            m_Axis.LatchEnable = (LatchEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "LatchEn"));
                        } 
                    }

                    // Cam DO group: logic, compare source, mode, direction, a low and high limit
                    // pair, then enable.
                    if (m_CamDOVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "CamDOLogic");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigCamDOLogicInvalid;
                        }
                        else
                        {
                            m_Axis.CamDOLogic = (CamDOLogic)Convert.ToUInt32(ParaFile.IniReadValue(section, "CamDOLogic"));
                        }
                        strValueTemp = ParaFile.IniReadValue(section, "CamDOCmpSrc");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigCamDOCmpSrcInvalid;
                        }
                        else
                        {
                            m_Axis.CamDOCmpSrc = (CamDOCmpSrc)Convert.ToUInt32(ParaFile.IniReadValue(section, "CamDOCmpSrc"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "CamDOMode");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigCamDOModeInvalid;
                        }
                        else
                        {
                            m_Axis.CamDOMode = (CamDOMode)Convert.ToUInt32(ParaFile.IniReadValue(section, "CamDOMode"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "CamDODir");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2 
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigCamDODirInvalid;
                        }
                        else
                        {
                            m_Axis.CamDODir = (CamDODir)Convert.ToUInt32(ParaFile.IniReadValue(section, "CamDODir"));
                        }
                        strValueTemp = ParaFile.IniReadValue(section, "CamDOLoLimit");
                        // Declared inside this block, so the jog and home speed blocks below can
                        // declare the same name again.
                        string strValueTemp1 = ParaFile.IniReadValue(section, "CamDOHiLimit");
                        // Both limits must be present, and CamDOLoLimit may not exceed
                        // CamDOHiLimit when both are read as Int32. Lo -100 with Hi 100 passes, Lo
                        // 5 with Hi 5 passes, and Lo 6 with Hi 5 returns
                        // ERR_UiConfigCamDOLimitInvalid. The two are stored together, so either
                        // both change or neither does.
                        if (strValueTemp == "" || strValueTemp1 == "" 
                            || Convert.ToInt32(strValueTemp) > Convert.ToInt32(strValueTemp1))
                        {
                            return (uint)UIMotionErr.ERR_UiConfigCamDOLimitInvalid;
                        }
                        else
                        {
                            m_Axis.CamDOLoLimit = Convert.ToInt32(ParaFile.IniReadValue(section, "CamDOLoLimit"));
                            m_Axis.CamDOHiLimit = Convert.ToInt32(ParaFile.IniReadValue(section, "CamDOHiLimit"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "CamDOEnable");
                        // CamDOEnable accepts 0 to 2.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 2
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigCamDOEnableInvalid;
                        }
                        else
                        {
                            m_Axis.CamDOEnable = (CamDOEnable)Convert.ToUInt32(ParaFile.IniReadValue(section, "CamDOEnable"));
                        } 
                    }

                    // Simulated start group, one key.
                    if (m_SimulateStartVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "SimStartSource");
                        // SimStartSource may only use bits allowed by FtSimStartSourceMap, tested
                        // with the same OR comparison as the pulse mode keys.
                        if (strValueTemp == "" 
                            || (Convert.ToUInt32(strValueTemp) | m_Axis.FtSimStartSourceMap) > m_Axis.FtSimStartSourceMap)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigSimStartSourceInvalid;
                        }
                        else
                        {
                            m_Axis.SimStartSource = (SimStartSource)Convert.ToUInt32(ParaFile.IniReadValue(section, "SimStartSource"));
                        } 
                    }
                    // Digital input filter group: seven filter times, each 0 to 4 and each cast to
                    // DIFilterTime, checked in order ALM, LMTP, LMTN, IN1, IN2, ORG, IN4, IN5.
                    if (m_DIFilterVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "ALMFilterTime");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 4
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigALMFilterTimeInvalid;
                        }
                        else
                        {
                            m_Axis.ALMFilterTime = (DIFilterTime)Convert.ToUInt32(ParaFile.IniReadValue(section, "ALMFilterTime"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "LMTPFilterTime");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 4 
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigLMTPFilterTimeInvalid;
                        }
                        else
                        {
                            m_Axis.LMTPFilterTime = (DIFilterTime)Convert.ToUInt32(ParaFile.IniReadValue(section, "LMTPFilterTime"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "LMTNFilterTime");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 4
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigLMTNFilterTimeInvalid;
                        }
                        else
                        {
                            m_Axis.LMTNFilterTime = (DIFilterTime)Convert.ToUInt32(ParaFile.IniReadValue(section, "LMTNFilterTime"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "IN1FilterTime");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 4
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigIN1FilterTimeInvalid;
                        }
                        else
                        {
                            m_Axis.IN1FilterTime = (DIFilterTime)Convert.ToUInt32(ParaFile.IniReadValue(section, "IN1FilterTime"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "IN2FilterTime");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 4
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigIN2FilterTimeInvalid;
                        }
                        else
                        {
                            m_Axis.IN2FilterTime = (DIFilterTime)Convert.ToUInt32(ParaFile.IniReadValue(section, "IN2FilterTime"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "ORGFilterTime");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 4
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigORGFilterTimeInvalid;
                        }
                        else
                        {
                            m_Axis.ORGFilterTime = (DIFilterTime)Convert.ToUInt32(ParaFile.IniReadValue(section, "ORGFilterTime"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "IN4FilterTime");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 4
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigIN4FilterTimeInvalid;
                        }
                        else
                        {
                            m_Axis.IN4FilterTime = (DIFilterTime)Convert.ToUInt32(ParaFile.IniReadValue(section, "IN4FilterTime"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "IN5FilterTime");
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) > 4
                            || Convert.ToInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigIN5FilterTimeInvalid;
                        }
                        else
                        {
                            m_Axis.IN5FilterTime = (DIFilterTime)Convert.ToUInt32(ParaFile.IniReadValue(section, "IN5FilterTime"));
                        } 
                    }

                    // Jog group. Its speeds are bounded by the CfgMaxVel, CfgMaxAcc and CfgMaxDec
                    // held by the axis at this point.
                    if(m_JogVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "JogVLTime");
                        // JogVLTime has no range test beyond parsing as UInt32; non-numeric or
                        // negative text throws and ends in the catch.
                        if (strValueTemp == "" || Convert.ToUInt32(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigJogVLTimeInvalid;
                        }
                        else
                        {
                            m_Axis.JogVLTime = Convert.ToUInt32(ParaFile.IniReadValue(section, "JogVLTime"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "JogVelLow");
                        string strValueTemp1 = ParaFile.IniReadValue(section, "JogVelHigh");
                        if (strValueTemp == "" || Convert.ToDouble(strValueTemp) > m_Axis.CfgMaxVel
                            || Convert.ToDouble(strValueTemp) > Convert.ToDouble(strValueTemp1))
                        {
                            return (uint)UIMotionErr.ERR_UiConfigJogVelLowInvalid;
                        }
                        else
                        {
                            // JogVelLow is stored before JogVelHigh is checked, so a JogVelHigh
                            // above CfgMaxVel returns an error with JogVelLow already updated.
                            m_Axis.JogVelLow = Convert.ToDouble(ParaFile.IniReadValue(section, "JogVelLow"));
                        }
                        if (strValueTemp1 == "" || Convert.ToDouble(strValueTemp1) > m_Axis.CfgMaxVel)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigJogVelHighInvalid;
                        }
                        else
                        {
                            m_Axis.JogVelHigh = Convert.ToDouble(ParaFile.IniReadValue(section, "JogVelHigh"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "JogAcc");
                        // JogAcc here and JogDec below are compared unscaled with CfgMaxAcc and
                        // CfgMaxDec. Only their ceilings are tested.
                        if (strValueTemp == "" || Convert.ToDouble(strValueTemp) > m_Axis.CfgMaxAcc)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigJogAccInvalid;
                        }
                        else
                        {
                            m_Axis.JogAcc = Convert.ToDouble(ParaFile.IniReadValue(section, "JogAcc"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "JogDec");
                        if (strValueTemp == "" || Convert.ToDouble(strValueTemp) > m_Axis.CfgMaxDec)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigJogDecInvalid;
                        }
                        else
                        {
                            m_Axis.JogDec = Convert.ToDouble(ParaFile.IniReadValue(section, "JogDec"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "JogJerk");
                        // JogJerk only has to be a nonnegative double.
                        if (strValueTemp == "" || Convert.ToDouble(strValueTemp) < 0)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigJogJerkInvalid;
                        }
                        else
                        {
                            m_Axis.JogJerk = Convert.ToDouble(ParaFile.IniReadValue(section, "JogJerk"));
                        } 
                    }

                    // Home speed group. It has the same shape and order as the jog group,
                    // including parsing HomeVelHigh inside the HomeVelLow condition before
                    // HomeVelHigh's own test.
                    if (m_HomeSpeedVisible == true)
                    {
                        strValueTemp = ParaFile.IniReadValue(section, "HomeVelLow");
                        string strValueTemp1 = ParaFile.IniReadValue(section, "HomeVelHigh");
                        if (strValueTemp == "" || Convert.ToDouble(strValueTemp) > m_Axis.CfgMaxVel
                            || Convert.ToDouble(strValueTemp) > Convert.ToDouble(strValueTemp1))
                        {
                            return (uint)UIMotionErr.ERR_UiConfigHomeVelLowInvalid;
                        }
                        else
                        {
                            m_Axis.HomeVelLow = Convert.ToDouble(ParaFile.IniReadValue(section, "HomeVelLow"));
                        }

                        // HomeVelHigh may not exceed CfgMaxVel; HomeVelLow is already stored when
                        // this fails.
                        if (strValueTemp1 == "" || Convert.ToDouble(strValueTemp1) > m_Axis.CfgMaxVel)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigHomeVelHighInvalid;
                        }
                        else
                        {
                            m_Axis.HomeVelHigh = Convert.ToDouble(ParaFile.IniReadValue(section, "HomeVelHigh"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "HomeAcc");
                        // HomeAcc here and HomeDec below are bounded above by CfgMaxAcc and
                        // CfgMaxDec in user units.
                        if (strValueTemp == "" || Convert.ToDouble(strValueTemp) > m_Axis.CfgMaxAcc)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigHomeAccInvalid;
                        }
                        else
                        {
                            m_Axis.HomeAcc = Convert.ToDouble(ParaFile.IniReadValue(section, "HomeAcc"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "HomeDec");
                        if (strValueTemp == "" || Convert.ToDouble(strValueTemp) > m_Axis.CfgMaxDec)
                        {
                            return (uint)UIMotionErr.ERR_UiConfigHomeDecInvalid;
                        }
                        else
                        {
                            m_Axis.HomeDec = Convert.ToDouble(ParaFile.IniReadValue(section, "HomeDec"));
                        }

                        strValueTemp = ParaFile.IniReadValue(section, "HomeJerk");
                        if (strValueTemp == "" || Convert.ToDouble(strValueTemp) < 0)
                        {
                            // HomeJerk failures report ERR_UiConfigJogJerkInvalid, the same code
                            // as JogJerk.
                            return (uint)UIMotionErr.ERR_UiConfigJogJerkInvalid;
                        }
                        else
                        {
                            m_Axis.HomeJerk = Convert.ToDouble(ParaFile.IniReadValue(section, "HomeJerk"));
                        } 
                    }

                    // Reached only when every visible group loaded. Hidden groups were not read,
                    // so their axis values are unchanged.
                    return 0;
                }
                catch (SystemException)
                {
                    // Any SystemException raised in the try, including the Convert parse and
                    // overflow failures, is reported with the same code as a missing file. Values
                    // written before the exception stay on the axis.
                    return (uint)UIMotionErr.ERR_UiConfigFileNotExist;
                }
            }
            else
            {
                // Nothing is read from the file on this path, so every axis value is left as it
                // was.
                return (uint)UIMotionErr.ERR_UiAxisNotInitialed;
            }
        }
        #endregion
    }
}
