/*
 * Extends the Axis component with thin wrappers over Advantech.Motion.Motion calls and with
 * SaveConfig, which writes the axis's settings as key/value entries into one section of an INI
 * file. Each wrapper passes this axis's Handle (and, for the coupling calls, the master axis's
 * Handle) plus its arguments straight to the library and returns the library's uint code
 * unchanged. SaveConfig first checks that the component has a device and a non-zero handle, then
 * reads properties defined elsewhere in the class and writes one entry per setting through
 * IniFile. Many double settings are formatted by DoubleToString, and the result is 0 on success or
 * a non-zero code on either failure path.
 */
using System;
using System.ComponentModel;
using Advantech.Motion;

namespace Advantech.MotionComponent
{
    ///<summary>
    ///Soft motion component that provides a secondary development package for motion products. 
    ///You can use this class to access motion related functionality in visual studio.
    ///</summary>
    public partial class Axis:System.ComponentModel.Component
    {
        /// <summary>
        /// Couples this axis as slave to MasAxis through the cam table identified by CamTableID.
        /// MasAxis is dereferenced for its Handle before the call, so passing null throws
        /// NullReferenceException instead of returning a code.
        /// </summary>
        public uint CamInAx(Axis MasAxis, double MasterOffset, double SlaveOffset, double MasterScaling, double SlaveScaling, uint CamTableID, uint RefSrc) 
        { 
            return Advantech.Motion.Motion.mAcm_AxCamInAx(this.Handle, MasAxis.Handle, MasterOffset, SlaveOffset, MasterScaling, SlaveScaling, CamTableID, RefSrc); 
        }
        /// <summary>
        /// Gear coupling to MasAxis with the ratio given as Numerator over Denominator. The
        /// integers reach the library as they are: the wrapper neither reduces the ratio nor checks
        /// for a zero denominator. A null MasAxis throws, as in CamInAx.
        /// </summary>
        public uint GearInAx(Axis MasAxis, int Numerator, int Denominator, uint RefSrc, uint Absolute) 
        {
            return Advantech.Motion.Motion.mAcm_AxGearInAx(this.Handle, MasAxis.Handle, Numerator, Denominator, RefSrc, Absolute); 
        }
        /// <summary>
        /// Gantry coupling to MasAxis; RefMasterSrc and Direction are Int16 here, unlike the uint
        /// options of the other coupling calls. A null MasAxis throws.
        /// </summary>
        public uint GantryInAx(Axis MasAxis, Int16 RefMasterSrc, Int16 Direction) 
        {
            return Advantech.Motion.Motion.mAcm_AxGantryInAx(this.Handle, MasAxis.Handle, RefMasterSrc, Direction); 
        }
        /// <summary>
        /// Rate is handed over as an unsigned integer; its unit and allowed range are left entirely
        /// to the library.
        /// </summary>
        public uint ChangeVelByRate(uint Rate)
        {
            return Advantech.Motion.Motion.mAcm_AxChangeVelByRate(this.Handle, Rate);
        }
        /// <summary>
        /// All four motion values are forwarded without any sign or range check.
        /// </summary>
        public uint PhaseAx(double Acc, double Dec, double PhaseSpeed, double PhaseDist)
        {
            return Advantech.Motion.Motion.mAcm_AxPhaseAx(this.Handle, Acc, Dec, PhaseSpeed, PhaseDist);
        }
        /// <summary>
        /// Passes the new velocity, acceleration and deceleration together in one call, instead of
        /// changing the velocity alone.
        /// </summary>
        public uint ChangeVelEx(double NewVel, double NewAcc, double NewDec)
        {
            return Advantech.Motion.Motion.mAcm_AxChangeVelEx(this.Handle, NewVel, NewAcc, NewDec);
        }
        public uint StopDecEx(double NewDec)
        {
            return Advantech.Motion.Motion.mAcm_AxStopDecEx(this.Handle, NewDec);
        }
        /// <summary>
        /// Combines the rate-based velocity change with new acceleration and deceleration values in
        /// a single library call.
        /// </summary>
        public uint ChangeVelExByRate(uint Rate, double NewAcc, double NewDec)
        {
            return Advantech.Motion.Motion.mAcm_AxChangeVelExByRate(this.Handle, Rate, NewAcc, NewDec);
        }
        /// <summary>
        /// The caller owns LatchDataArray and must allocate it before the call; DataCnt is passed
        /// by reference, so the library can both read and update it.
        /// </summary>
        public uint ReadLatchBuffer(double[] LatchDataArray, ref uint DataCnt) 
        {
            return Advantech.Motion.Motion.mAcm_AxReadLatchBuffer(this.Handle, LatchDataArray, ref DataCnt);
        }
        public uint ResetLatchBuffer() 
        {
            return Advantech.Motion.Motion.mAcm_AxResetLatchBuffer(this.Handle);
        }
        /// <summary>
        /// Both counters are ref parameters that the library writes, so their values on entry do
        /// not matter to this wrapper.
        /// </summary>
        public uint GetLatchBufferStatus(ref uint RemainCnt, ref uint SpaceCnt) 
        {
            return Advantech.Motion.Motion.mAcm_AxGetLatchBufferStatus(this.Handle, ref RemainCnt, ref SpaceCnt);
        }
        /// <summary>
        /// Direction is forwarded as a UInt16 code; the wrapper does not map or check its values.
        /// </summary>
        public uint Jog(UInt16 Direction) 
        {
            return Advantech.Motion.Motion.mAcm_AxJog(this.Handle, Direction);
        }
        /// <summary>
        /// The result comes back through the ref parameter Position; the return value is only the
        /// status code.
        /// </summary>
        public uint GetMachPosition(ref double Position) 
        {
            return Advantech.Motion.Motion.mAcm_AxGetMachPosition(this.Handle, ref Position);
        }
        /// <summary>
        /// homeMode and DirMode are raw codes handed to the library, not enum values checked here.
        /// </summary>
        public uint MoveHome(uint homeMode, uint DirMode) 
        {
            return Advantech.Motion.Motion.mAcm_AxMoveHome(this.Handle, homeMode, DirMode);
        }
        /// <summary>
        /// Takes the position as a signed integer, so negative pulse counts can be set.
        /// </summary>
        public uint SetCmdPosi_Pulse(int CmdPosition)
        {
            return Advantech.Motion.Motion.mAcm_AxSetCmdPosi_Pulse(this.Handle, CmdPosition);
        }

        /// <summary>
        /// The wrapper enforces no order among ResetPTData, AddPTData, CheckPTBuffer and StartPT;
        /// any required sequence is up to the caller and the library.
        /// </summary>
        public uint ResetPTData() 
        { 
            return Advantech.Motion.Motion.mAcm_AxResetPTData(this.Handle); 
        }
        /// <summary>
        /// rNum is a byte, so only values from 0 to 255 can be passed.
        /// </summary>
        public uint StartPT(byte rNum) 
        { 
            return Advantech.Motion.Motion.mAcm_AxStartPT(this.Handle, rNum); 
        }
        /// <summary>
        /// Adds a single Pos/Time pair on each call; building a full sequence takes repeated calls.
        /// </summary>
        public uint AddPTData(double Pos, double Time) 
        { 
            return Advantech.Motion.Motion.mAcm_AxAddPTData(this.Handle, Pos, Time); 
        }
        /// <summary>
        /// FreeBlock is written by the library through the ref parameter.
        /// </summary>
        public uint CheckPTBuffer(ref UInt16 FreeBlock) 
        { 
            return Advantech.Motion.Motion.mAcm_AxCheckPTBuffer(this.Handle, ref FreeBlock); 
        }
        public uint ResetPVTTable() 
        { 
            return Advantech.Motion.Motion.mAcm_AxResetPVTTable(this.Handle); 
        }
        /// <summary>
        /// The three arrays and Num are passed as they are; the wrapper does not check that the
        /// arrays hold at least Num entries or match each other in length.
        /// </summary>
        public uint LoadPVTTable(double[] Pos, double[] Vel, double[] Time, uint Num) 
        { 
            return Advantech.Motion.Motion.mAcm_AxLoadPVTTable(this.Handle, Pos, Vel, Time, Num); 
        }
        /// <summary>
        /// Like StartPT, the count arrives as a byte and is not validated here.
        /// </summary>
        public uint StartPVT(byte rNum) 
        { 
            return Advantech.Motion.Motion.mAcm_AxStartPVT(this.Handle, rNum); 
        }

        /// <summary>
        /// Writes every axis setting into section SectionName of the INI file at ConfigPath.
        /// Returns 0 when all writes finish, 0x80000005 when the component has no device or its
        /// handle is zero, and 0x80000042 when any exception occurs while entries are being built
        /// or written.
        /// </summary>
        public uint SaveConfig(string ConfigPath, string SectionName) 
        {
            uint ret;
            // Both conditions must hold before the file is touched. If either fails, no IniFile is
            // created and the method goes straight to the else branch.
            if ((this.MotionDevice != null) && (this.Handle != System.IntPtr.Zero))
            {
                try
                {
                    // One IniFile object serves every write that follows. The keys below are the
                    // strings shown, and some differ from the property names (CompareEnable is
                    // written as CmpEnable, JogPAssign as AxJogPAssign), so any reader of this
                    // section has to use the same keys.
                    IniFile Config = new IniFile(ConfigPath);
                    // PPU uses plain ToString. The limit and profile doubles use DoubleToString,
                    // which shortens long fractional forms.
                    Config.IniWriteValue(SectionName, "PlsPerUnit", this.PPU.ToString());
                    Config.IniWriteValue(SectionName, "MaxVel", DoubleToString(this.CfgMaxVel));
                    Config.IniWriteValue(SectionName, "MaxAcc", DoubleToString(this.CfgMaxAcc));
                    Config.IniWriteValue(SectionName, "MaxDec", DoubleToString(this.CfgMaxDec));
                    // Jerk values use plain ToString rather than DoubleToString, so their text
                    // follows the default numeric formatting with no length cap.
                    Config.IniWriteValue(SectionName, "MaxJerk", this.CfgMaxJerk.ToString());
                    Config.IniWriteValue(SectionName, "VelLow", DoubleToString(this.VelLow));
                    Config.IniWriteValue(SectionName, "VelHigh", DoubleToString(this.VelHigh));
                    Config.IniWriteValue(SectionName, "Acc", DoubleToString(this.Acc));
                    Config.IniWriteValue(SectionName, "Dec", DoubleToString(this.Dec));
                    Config.IniWriteValue(SectionName, "Jerk", this.Jerk.ToString());
                    // Casting to uint writes each mode, logic or enable setting as its numeric
                    // code instead of an enum name. For example, an underlying value of 1 is
                    // stored as "1".
                    Config.IniWriteValue(SectionName, "PlsInMde", ((uint)this.PulseInMode).ToString());
                    Config.IniWriteValue(SectionName, "PlsInLogic", ((uint)this.PulseInLogic).ToString());
                    Config.IniWriteValue(SectionName, "PlsInSrc", ((uint)this.PulseInSource).ToString());
                    Config.IniWriteValue(SectionName, "PlsInMaxFreq", ((uint)this.PulseInMaxFreq).ToString());
                    Config.IniWriteValue(SectionName, "PlsOutMde", ((uint)this.PulseOutMode).ToString());
                    Config.IniWriteValue(SectionName, "AlmEnable", ((uint)this.AlarmEnable).ToString());
                    Config.IniWriteValue(SectionName, "AlmLogic", ((uint)this.AlarmLogic).ToString());
                    Config.IniWriteValue(SectionName, "AlmReact", ((uint)this.AlarmReact).ToString());
                    Config.IniWriteValue(SectionName, "InpEnable", ((uint)this.InpEnable).ToString());
                    Config.IniWriteValue(SectionName, "InpLogic", ((uint)this.InpLogic).ToString());
                    Config.IniWriteValue(SectionName, "ErcLogic", ((uint)this.ErcLogic).ToString());
                    Config.IniWriteValue(SectionName, "ErcOnTime", ((uint)this.ErcOnTime).ToString());
                    Config.IniWriteValue(SectionName, "ErcOffTime", ((uint)this.ErcOffTime).ToString());
                    Config.IniWriteValue(SectionName, "ErcEnMde", ((uint)this.ErcEnableMode).ToString());
                    Config.IniWriteValue(SectionName, "SdEnable", ((uint)this.SdEnable).ToString());
                    Config.IniWriteValue(SectionName, "SdLogic", ((uint)this.SdLogic).ToString());
                    Config.IniWriteValue(SectionName, "SdReact", ((uint)this.SdReact).ToString());
                    Config.IniWriteValue(SectionName, "SdLatch", ((uint)this.SdLatch).ToString());
                    Config.IniWriteValue(SectionName, "LatchEn", ((uint)this.LatchEnable).ToString());
                    Config.IniWriteValue(SectionName, "LatchLogic", ((uint)this.LatchLogic).ToString());
                    Config.IniWriteValue(SectionName, "LatchBufEnable", ((uint)this.LatchBufEnable).ToString());
                    Config.IniWriteValue(SectionName, "LatchBufMinDist", this.LatchBufMinDist.ToString());
                    Config.IniWriteValue(SectionName, "LatchBufEventNum", this.LatchBufEventNum.ToString());
                    Config.IniWriteValue(SectionName, "LatchBufSource", ((uint)this.LatchBufSource).ToString());
                    Config.IniWriteValue(SectionName, "LatchBufAxisID", ((uint)this.LatchBufAxisID).ToString());
                    Config.IniWriteValue(SectionName, "LatchBufEdge", ((uint)this.LatchBufEdge).ToString());
                    Config.IniWriteValue(SectionName, "ElEnable", ((uint)this.ElEnable).ToString());
                    Config.IniWriteValue(SectionName, "PelEnable", ((uint)this.PelEnable).ToString());
                    Config.IniWriteValue(SectionName, "MelEnable", ((uint)this.MelEnable).ToString());
                    Config.IniWriteValue(SectionName, "ElLogic", ((uint)this.ElLogic).ToString());
                    Config.IniWriteValue(SectionName, "PelLogic", ((uint)this.PelLogic).ToString());
                    Config.IniWriteValue(SectionName, "MelLogic", ((uint)this.MelLogic).ToString());
                    Config.IniWriteValue(SectionName, "ElReact", ((uint)this.ElReact).ToString());
                    Config.IniWriteValue(SectionName, "PelToleranceEnable", ((uint)this.PelToleranceEnable).ToString());
                    Config.IniWriteValue(SectionName, "PelToleranceValue", this.PelToleranceValue.ToString());
                    Config.IniWriteValue(SectionName, "MelToleranceEnable", ((uint)this.MelToleranceEnable).ToString());
                    Config.IniWriteValue(SectionName, "MelToleranceValue", this.MelToleranceValue.ToString());
                    Config.IniWriteValue(SectionName, "SwMelEnable", ((uint)this.SwMelEnable).ToString());
                    Config.IniWriteValue(SectionName, "SwPelEnable", ((uint)this.SwPelEnable).ToString());
                    Config.IniWriteValue(SectionName, "SwMelReact", ((uint)this.SwMelReact).ToString());
                    Config.IniWriteValue(SectionName, "SwPelReact", ((uint)this.SwPelReact).ToString());
                    Config.IniWriteValue(SectionName, "SwMelValue", this.SwMelValue.ToString());
                    Config.IniWriteValue(SectionName, "SwPelValue", this.SwPelValue.ToString());
                    Config.IniWriteValue(SectionName, "SwMelToleranceEnable", ((uint)this.SwMelToleranceEnable).ToString());
                    Config.IniWriteValue(SectionName, "SwPelToleranceEnable", ((uint)this.SwPelToleranceEnable).ToString());
                    // The software limit tolerances are cast to Int32, not uint, so a negative
                    // value keeps its sign in the file.
                    Config.IniWriteValue(SectionName, "SwMelToleranceValue", ((Int32)this.SwMelToleranceValue).ToString());
                    Config.IniWriteValue(SectionName, "SwPelToleranceValue", ((Int32)this.SwPelToleranceValue).ToString());
                    Config.IniWriteValue(SectionName, "HomeCrossDistance", DoubleToString(this.HomeCrossDistance));
                    Config.IniWriteValue(SectionName, "HomeAdjustTime", DoubleToString(this.HomeAdjustTime));
                    Config.IniWriteValue(SectionName, "HomeExSwitchMode", ((uint)this.HomeExSwitchMode).ToString());
                    Config.IniWriteValue(SectionName, "OrgLogic", ((uint)this.OrgLogic).ToString());
                    Config.IniWriteValue(SectionName, "OrgReact", ((uint)this.OrgReact).ToString());
                    Config.IniWriteValue(SectionName, "EzLogic", ((uint)this.EzLogic).ToString());
                    Config.IniWriteValue(SectionName, "HomeOffsetDistance", DoubleToString(this.HomeOffsetDistance));
                    Config.IniWriteValue(SectionName, "HomeOffsetVel", DoubleToString(this.HomeOffsetVel));
                    Config.IniWriteValue(SectionName, "HomeResetEnable", ((uint)this.HomeResetEnable).ToString());
                    Config.IniWriteValue(SectionName, "BacklashEnable", ((uint)this.BacklashEnable).ToString());
                    Config.IniWriteValue(SectionName, "BacklashPulses", this.BacklashPulses.ToString());
                    Config.IniWriteValue(SectionName, "BacklashVel", this.BacklashVel.ToString());
                    Config.IniWriteValue(SectionName, "VibrationEnable", ((uint)this.VibrationEnable).ToString());
                    Config.IniWriteValue(SectionName, "VibrationReverseTime", this.VibrationReverseTime.ToString());
                    Config.IniWriteValue(SectionName, "VibrationForwardTime", this.VibrationForwardTime.ToString());
                    Config.IniWriteValue(SectionName, "ExtMasterSrc", ((uint)this.ExtMasterSrc).ToString());
                    Config.IniWriteValue(SectionName, "ExtSelEnable", ((uint)this.ExtSelEnable).ToString());
                    Config.IniWriteValue(SectionName, "ExtPulseInMode", ((uint)this.ExtPulseInMode).ToString());
                    Config.IniWriteValue(SectionName, "ExtPulseNum", this.ExtPulseNum.ToString());
                    // A null ExtPresetNum is stored as "0", so the key is always present in the
                    // section.
                    if (ExtPresetNum != null)
                    {
                        Config.IniWriteValue(SectionName, "ExtPresetNum", this.ExtPresetNum.ToString());
                    }
                    else
                    {
                        Config.IniWriteValue(SectionName, "ExtPresetNum", "0");
                    }
                    Config.IniWriteValue(SectionName, "AuxOutEnable", ((uint)this.AuxOutEnable).ToString());
                    Config.IniWriteValue(SectionName, "AuxOutTime", this.AuxOutTime.ToString());
                    Config.IniWriteValue(SectionName, "GenDoEnable", ((uint)this.GenDoEnable).ToString());
                    Config.IniWriteValue(SectionName, "CmpEnable", ((uint)this.CompareEnable).ToString());
                    Config.IniWriteValue(SectionName, "CmpSrc", ((uint)this.CompareSource).ToString());
                    Config.IniWriteValue(SectionName, "CmpMethod", ((uint)this.CompareMethod).ToString());
                    Config.IniWriteValue(SectionName, "CmpPulseMode", ((uint)this.ComparePulseMode).ToString());
                    Config.IniWriteValue(SectionName, "CmpPulseLogic", ((uint)this.ComparePulseLogic).ToString());
                    Config.IniWriteValue(SectionName, "CmpPulseWidth", ((uint)this.ComparePulseWidth).ToString());
                    Config.IniWriteValue(SectionName, "CmpPulseWidthEx", this.ComparePulseWidthEx.ToString());
                    Config.IniWriteValue(SectionName, "MultiCmpDeviation", this.MultiCmpDeviation.ToString());
                    Config.IniWriteValue(SectionName, "CamDOEnable", ((uint)this.CamDOEnable).ToString());
                    Config.IniWriteValue(SectionName, "CamDOLogic", ((uint)this.CamDOLogic).ToString());
                    Config.IniWriteValue(SectionName, "CamDOCmpSrc", ((uint)this.CamDOCmpSrc).ToString());
                    Config.IniWriteValue(SectionName, "CamDOMode", ((uint)this.CamDOMode).ToString());
                    Config.IniWriteValue(SectionName, "CamDODir", ((uint)this.CamDODir).ToString());
                    Config.IniWriteValue(SectionName, "CamDOLoLimit", this.CamDOLoLimit.ToString());
                    Config.IniWriteValue(SectionName, "CamDOHiLimit", this.CamDOHiLimit.ToString());
                    Config.IniWriteValue(SectionName, "ModuleRange", this.ModuleRange.ToString());
                    Config.IniWriteValue(SectionName, "SimStartSource", ((uint)this.SimStartSource).ToString());
                    Config.IniWriteValue(SectionName, "IN1StopEnable", ((uint)this.IN1StopEnable).ToString());
                    Config.IniWriteValue(SectionName, "IN1StopReact", ((uint)this.IN1StopReact).ToString());
                    Config.IniWriteValue(SectionName, "IN1StopLogic", ((uint)this.IN1StopLogic).ToString());
                    Config.IniWriteValue(SectionName, "IN2StopEnable", ((uint)this.IN2StopEnable).ToString());
                    Config.IniWriteValue(SectionName, "IN2StopReact", ((uint)this.IN2StopReact).ToString());
                    Config.IniWriteValue(SectionName, "IN2StopLogic", ((uint)this.IN2StopLogic).ToString());
                    Config.IniWriteValue(SectionName, "IN4StopEnable", ((uint)this.IN4StopEnable).ToString());
                    Config.IniWriteValue(SectionName, "IN4StopReact", ((uint)this.IN4StopReact).ToString());
                    Config.IniWriteValue(SectionName, "IN4StopLogic", ((uint)this.IN4StopLogic).ToString());
                    Config.IniWriteValue(SectionName, "IN5StopEnable", ((uint)this.IN5StopEnable).ToString());
                    Config.IniWriteValue(SectionName, "IN5StopReact", ((uint)this.IN5StopReact).ToString());
                    Config.IniWriteValue(SectionName, "IN5StopLogic", ((uint)this.IN5StopLogic).ToString());
                    Config.IniWriteValue(SectionName, "ALMFilterTime", ((uint)this.ALMFilterTime).ToString());
                    Config.IniWriteValue(SectionName, "LMTPFilterTime", ((uint)this.LMTPFilterTime).ToString());
                    Config.IniWriteValue(SectionName, "LMTNFilterTime", ((uint)this.LMTNFilterTime).ToString());
                    Config.IniWriteValue(SectionName, "IN1FilterTime", ((uint)this.IN1FilterTime).ToString());
                    Config.IniWriteValue(SectionName, "IN2FilterTime", ((uint)this.IN2FilterTime).ToString());
                    Config.IniWriteValue(SectionName, "ORGFilterTime", ((uint)this.ORGFilterTime).ToString());
                    Config.IniWriteValue(SectionName, "IN4FilterTime", ((uint)this.IN4FilterTime).ToString());
                    Config.IniWriteValue(SectionName, "IN5FilterTime", ((uint)this.IN5FilterTime).ToString());
                    Config.IniWriteValue(SectionName, "KillDec", DoubleToString(this.KillDec));
                    Config.IniWriteValue(SectionName, "PPUDenominator", this.PPUDenominator.ToString());
                    Config.IniWriteValue(SectionName, "PulseOutReverse", ((uint)this.PulseOutReverse).ToString());
                    Config.IniWriteValue(SectionName, "GantryMaxDiffValue", ((uint)this.GantryMaxDiffValue).ToString());

                    Config.IniWriteValue(SectionName, "JogVLTime", this.JogVLTime.ToString());
                    Config.IniWriteValue(SectionName, "JogVelLow", DoubleToString(this.JogVelLow));
                    Config.IniWriteValue(SectionName, "JogVelHigh", DoubleToString(this.JogVelHigh));
                    Config.IniWriteValue(SectionName, "JogAcc", DoubleToString(this.JogAcc));
                    Config.IniWriteValue(SectionName, "JogDec", DoubleToString(this.JogDec));
                    // JogJerk and HomeJerk are converted to Double but then use plain ToString,
                    // skipping the DoubleToString length handling applied to the jog velocities
                    // and accelerations.
                    Config.IniWriteValue(SectionName, "JogJerk", ((Double)this.JogJerk).ToString());

                    Config.IniWriteValue(SectionName, "HomeVelLow", DoubleToString(this.HomeVelLow));
                    Config.IniWriteValue(SectionName, "HomeVelHigh", DoubleToString(this.HomeVelHigh));
                    Config.IniWriteValue(SectionName, "HomeAcc", DoubleToString(this.HomeAcc));
                    Config.IniWriteValue(SectionName, "HomeDec", DoubleToString(this.HomeDec));
                    Config.IniWriteValue(SectionName, "HomeJerk", ((Double)this.HomeJerk).ToString());
                    // MaxErrorCnt goes through DoubleToString even though its name suggests a
                    // count.
                    Config.IniWriteValue(SectionName, "MaxErrorCnt", DoubleToString(this.MaxErrorCnt));
                    Config.IniWriteValue(SectionName, "AxJogPAssign", this.JogPAssign.ToString());
                    Config.IniWriteValue(SectionName, "AxJogNAssign", this.JogNAssign.ToString());
                    Config.IniWriteValue(SectionName, "AxCamDOAssign", this.CamDOAssign.ToString());
                    Config.IniWriteValue(SectionName, "AxIN1StopAssign", this.IN1StopAssign.ToString());
                    // Set only after the last write, so 0 means every statement in the try block
                    // ran without throwing.
                    ret = 0;
                }
                catch(Exception)
                {
                    // Any exception from IniFile or from a property getter ends up here. The
                    // exception is discarded, and only this code reports the failure.
                    ret = 0x80000042;
                }
   
            }
            else
            {
                // Returned when MotionDevice is null or Handle equals IntPtr.Zero; nothing is
                // written in that case.
                ret = 0x80000005;
            }
            return ret;
        }


        /// <summary>
        /// Builds a fixed-point text for dValue from its integer and fractional parts, and uses it
        /// only when the default ToString result would be replaced by something longer. Separators
        /// follow the current culture, as ToString does.
        /// </summary>
        private string DoubleToString(double dValue)
        {
            double absValue = Math.Abs(dValue);
            // Working on the absolute value lets Floor split off the integer part toward zero; the
            // sign is added back later. For -2.5, absValue is 2.5, Part1 is 2 and Part2 is 0.5.
            double Part1 = Math.Floor(absValue);
            double Part2 = absValue - Part1;
            // The custom format shows up to twenty fractional digits with no trailing zeros.
            // Substring(1) removes the leading "0", so 0.5 becomes ".5". When Part2 is 0 the
            // format gives "0", and Substring(1) leaves an empty string, so no separator is added.
            string s2 = Part2.ToString("0.####################").Substring(1);
            // For -2.5 this puts together "-" + "2" + ".5" = "-2.5".
            string Ret = (dValue < 0 ? "-" : "") + Part1.ToString() + s2;

            // Short results such as "-2.5" (4 characters) return dValue.ToString(). The composed
            // string is used only when it runs past 16 characters.
            if (Ret.Length <= 16)
            {
                return dValue.ToString();
            }
            else if (Ret.Length <= 20)
            {
                // A composed text of 17 to 20 characters is returned whole, keeping more
                // fractional digits than the default form might show.
                return Ret;
            }
            else
            {
                // Anything longer is cut to its first 20 characters, not rounded. For example, a
                // 22-character text loses its last two fractional digits.
                return Ret.Substring(0, 20);
            }

        }
    }
}
