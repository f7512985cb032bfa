/*
 * Exposes one motion axis as a component that holds a library handle and forwards calls to the
 * Advantech.Motion.Motion functions. InitializeDesignValue copies the m_ backing fields into
 * designValue. Open then obtains Handle for physical axis m_PhyID on m_MotionDevice and registers
 * the axis with its device. When UseDesignValue is set, Open also pushes the designValue snapshot
 * back through the axis's own property setters. Close zeroes Handle only on success, which the
 * Handle != IntPtr.Zero tests rely on. The four hidden assignment properties report unexpected set
 * failures in a message box, while the move, I/O, latch, compare and simulation wrappers return
 * the library's uint status code untouched.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using Advantech.MotionComponent;
using Advantech.Motion;
namespace Advantech.MotionComponent
{
  #region Main Components
  public partial class Axis : System.ComponentModel.Component
  {
    /// <summary>
    /// Browsable(false) hides this property from the designer's property grid, so it is only
    /// reached from code. It reads and writes axis property 721 as a 4-byte unsigned value. With no
    /// handle, the getter yields MotionIOUnmapped and the setter does nothing.
    /// </summary>
    [Browsable(false)]
    public uint JogPAssign
    {
      get
      {
        uint ret;
        // Handle stays zero until Open succeeds and returns to zero after a successful Close, so
        // the library is only queried for a live axis.
        if (this.Handle != IntPtr.Zero)
        {
          uint value = 0;
          // 4 is the byte size of a uint. It is passed by ref, so the call may overwrite it with
          // the length it actually used.
          uint valueLength = 4;
          // The status in ret is not consulted. The getter returns value as it stands after the
          // call, and value started at 0.
          ret = Advantech.Motion.Motion.mAcm_GetProperty((IntPtr)this.Handle, 721u, ref value, ref valueLength);
          return (uint)value;
        }
        else
        {
          // No library call is made here. MotionIOUnmapped is returned in place of a device
          // reading, so callers can tell a closed axis apart from a read value only by comparing
          // against it.
          return MotionIOUnmapped;
        }
      }
      // While the axis is closed, the assignment is dropped silently: no call is made, no message
      // is shown, and the result member keeps its previous status.
      set
      {
        if (this.Handle != IntPtr.Zero)
        {
          // This local copy is what the library receives by ref, and it is also what the error
          // text prints.
          uint propValue = value;
          uint valueLength = 4;
          // The status is stored in result, an instance member rather than a local, so the outcome
          // of the last assignment stays readable after the setter returns.
          result = Advantech.Motion.Motion.mAcm_SetProperty((IntPtr)this.Handle, 721u, ref propValue, valueLength);
          // Besides SUCCESS, the codes 0x8000000A and 0x80005002 also pass without a message. Any
          // other status opens an error box, and the setter still returns normally without
          // throwing.
          if ((result != (uint)(Advantech.Motion.ErrorCode.SUCCESS)) && (result != 0x8000000Au) && (result != 0x80005002u))
          {
            string printErrMesg = "";
            // Example: propValue 3 with result 0x80001000 gives "Set JogPAssign=3 failed with
            // Error Code[0x80001000]:" followed by the ErrorCode name for that value, or its
            // number when no name matches. Convert.ToString with base 16 writes lowercase hex. In
            // the default unchecked context, the (int) cast turns codes at or above 0x80000000
            // into negatives before the enum lookup.
            printErrMesg = "Set JogPAssign=" + propValue.ToString() + " failed with Error Code[0x" + Convert.ToString((long)(result), 16) + "]:" + (Advantech.Motion.ErrorCode)(int)result;
            // MessageBox.Show is modal and blocks the calling thread until OK is clicked, so a
            // rejected assignment pauses whatever code set the property.
            MessageBox.Show(printErrMesg, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
          }
        }
      }
    }
    /// <summary>
    /// This uses the same get/set pattern as JogPAssign, but against axis property 722. The message
    /// text names JogNAssign.
    /// </summary>
    [Browsable(false)]
    public uint JogNAssign
    {
      get
      {
        uint ret;
        if (this.Handle != IntPtr.Zero)
        {
          uint value = 0;
          uint valueLength = 4;
          // As in JogPAssign, ret is ignored and the getter returns value, which started at 0.
          ret = Advantech.Motion.Motion.mAcm_GetProperty((IntPtr)this.Handle, 722u, ref value, ref valueLength);
          return (uint)value;
        }
        else
        {
          return MotionIOUnmapped;
        }
      }
      set
      {
        if (this.Handle != IntPtr.Zero)
        {
          uint propValue = value;
          uint valueLength = 4;
          result = Advantech.Motion.Motion.mAcm_SetProperty((IntPtr)this.Handle, 722u, ref propValue, valueLength);
          // This is the same filter as JogPAssign: SUCCESS, 0x8000000A and 0x80005002 are accepted
          // quietly, and every other code is shown to the user.
          if ((result != (uint)(Advantech.Motion.ErrorCode.SUCCESS)) && (result != 0x8000000Au) && (result != 0x80005002u))
          {
            string printErrMesg = "";
            printErrMesg = "Set JogNAssign=" + propValue.ToString() + " failed with Error Code[0x" + Convert.ToString((long)(result), 16) + "]:" + (Advantech.Motion.ErrorCode)(int)result;
            MessageBox.Show(printErrMesg, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
          }
        }
      }
    }
    /// <summary>
    /// This uses the same pattern again, against axis property 723. Without a handle it reads
    /// MotionIOUnmapped and ignores writes.
    /// </summary>
    [Browsable(false)]
    public uint CamDOAssign
    {
      get
      {
        uint ret;
        if (this.Handle != IntPtr.Zero)
        {
          uint value = 0;
          uint valueLength = 4;
          ret = Advantech.Motion.Motion.mAcm_GetProperty((IntPtr)this.Handle, 723u, ref value, ref valueLength);
          return (uint)value;
        }
        else
        {
          return MotionIOUnmapped;
        }
      }
      set
      {
        if (this.Handle != IntPtr.Zero)
        {
          uint propValue = value;
          uint valueLength = 4;
          result = Advantech.Motion.Motion.mAcm_SetProperty((IntPtr)this.Handle, 723u, ref propValue, valueLength);
          // Failed writes other than the two tolerated codes produce a modal message naming
          // CamDOAssign and the attempted value.
          if ((result != (uint)(Advantech.Motion.ErrorCode.SUCCESS)) && (result != 0x8000000Au) && (result != 0x80005002u))
          {
            string printErrMesg = "";
            printErrMesg = "Set CamDOAssign=" + propValue.ToString() + " failed with Error Code[0x" + Convert.ToString((long)(result), 16) + "]:" + (Advantech.Motion.ErrorCode)(int)result;
            MessageBox.Show(printErrMesg, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
          }
        }
      }
    }
    /// <summary>
    /// This is the fourth assignment property, bound to axis property 724. Its getter and setter
    /// behave exactly like JogPAssign's.
    /// </summary>
    [Browsable(false)]
    public uint IN1StopAssign
    {
      get
      {
        uint ret;
        if (this.Handle != IntPtr.Zero)
        {
          uint value = 0;
          uint valueLength = 4;
          ret = Advantech.Motion.Motion.mAcm_GetProperty((IntPtr)this.Handle, 724u, ref value, ref valueLength);
          return (uint)value;
        }
        else
        {
          return MotionIOUnmapped;
        }
      }
      set
      {
        if (this.Handle != IntPtr.Zero)
        {
          uint propValue = value;
          uint valueLength = 4;
          result = Advantech.Motion.Motion.mAcm_SetProperty((IntPtr)this.Handle, 724u, ref propValue, valueLength);
          // The same three status codes count as acceptable here as in the other assignment
          // setters.
          if ((result != (uint)(Advantech.Motion.ErrorCode.SUCCESS)) && (result != 0x8000000Au) && (result != 0x80005002u))
          {
            string printErrMesg = "";
            printErrMesg = "Set IN1StopAssign=" + propValue.ToString() + " failed with Error Code[0x" + Convert.ToString((long)(result), 16) + "]:" + (Advantech.Motion.ErrorCode)(int)result;
            MessageBox.Show(printErrMesg, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
          }
        }
      }
    }
    /// <summary>
    /// Snapshots each m_ backing field into designValue, casting the stored numbers to the
    /// library's enum types. These casts do not check that the number is a defined enum member, so
    /// an out-of-range stored value passes through unchanged. Later changes to the m_ fields are
    /// not seen by designValue until this method runs again.
    /// </summary>
    public void InitializeDesignValue()       // Initializes design-time properties.
    {
      designValue.PPU = m_PPU;
      designValue.CfgMaxVel = m_CfgMaxVel;
      designValue.CfgMaxAcc = m_CfgMaxAcc;
      designValue.CfgMaxDec = m_CfgMaxDec;
      designValue.CfgMaxJerk = m_CfgMaxJerk;
      designValue.VelLow = m_ParVelLow;
      designValue.VelHigh = m_ParVelHigh;
      designValue.Acc = m_ParAcc;
      designValue.Dec = m_ParDec;
      designValue.Jerk = m_ParJerk;
      // From here, most fields are cast to their matching enum. The numeric values above copy
      // straight across.
      designValue.PulseInMode = (Advantech.Motion.PulseInMode)m_PulseInMode;
      designValue.PulseInLogic = (Advantech.Motion.PulseInLogic)m_PulseInLogic;
      designValue.PulseInSource = (Advantech.Motion.PulseInSource)m_PulseInSource;
      designValue.PulseInMaxFreq = (Advantech.Motion.PulseInMaxFreq)m_PulseInMaxFreq;
      designValue.PulseOutMode = (Advantech.Motion.PulseOutMode)m_PulseOutMode;
      designValue.AlarmLogic = (Advantech.Motion.AlarmLogic)m_AlarmLogic;
      designValue.AlarmReact = (Advantech.Motion.AlarmReact)m_AlarmReact;
      designValue.AlarmEnable = (Advantech.Motion.AlarmEnable)m_AlarmEnable;
      designValue.InpLogic = (Advantech.Motion.InPositionLogic)m_InpLogic;
      designValue.InpEnable = (Advantech.Motion.InPositionEnable)m_InpEnable;
      designValue.SdLogic = (Advantech.Motion.SDLogic)m_SdLogic;
      designValue.SdReact = (Advantech.Motion.SDReact)m_SdReact;
      designValue.SdLatch = (Advantech.Motion.SDLatch)m_SdLatch;
      designValue.SdEnable = (Advantech.Motion.SDEnable)m_SdEnable;
      // PelLogic, MelLogic and ElLogic share the HLmtLogic enum, and the three enable fields below
      // share HLmtEnable.
      designValue.PelLogic = (Advantech.Motion.HLmtLogic)m_PelLogic;
      designValue.MelLogic = (Advantech.Motion.HLmtLogic)m_MelLogic;
      designValue.ElLogic = (Advantech.Motion.HLmtLogic)m_ElLogic;
      designValue.ElReact = (Advantech.Motion.HLmtReact)m_ElReact;
      designValue.ElEnable = (Advantech.Motion.HLmtEnable)m_ElEnable;
      designValue.PelEnable = (Advantech.Motion.HLmtEnable)m_PelEnable;
      designValue.MelEnable = (Advantech.Motion.HLmtEnable)m_MelEnable;
      designValue.CompareMethod = (Advantech.Motion.CmpMethod)m_CompareMethod;
      designValue.ComparePulseLogic = (Advantech.Motion.CmpPulseLogic)m_ComparePulseLogic;
      designValue.ComparePulseMode = (Advantech.Motion.CmpPulseMode)m_ComparePulseMode;
      designValue.ComparePulseWidth = (Advantech.Motion.CmpPulseWidth)m_ComparePulseWidth;
      // ComparePulseWidthEx is copied as a plain number, unlike ComparePulseWidth just above,
      // which is cast to CmpPulseWidth.
      designValue.ComparePulseWidthEx = m_ComparePulseWidthEx;
      designValue.CompareSource = (Advantech.Motion.CmpSource)m_CompareSource;
      designValue.CompareEnable = (Advantech.Motion.CmpEnable)m_CompareEnable;
      designValue.MultiCmpDeviation = m_MultiCmpDeviation;
      designValue.SwMelReact = (Advantech.Motion.SwLmtReact)m_SwMelReact;
      designValue.SwMelValue = m_SwMelValue;
      designValue.SwMelEnable = (Advantech.Motion.SwLmtEnable)m_SwMelEnable;
      designValue.SwPelReact = (Advantech.Motion.SwLmtReact)m_SwPelReact;
      designValue.SwPelValue = m_SwPelValue;
      designValue.SwPelEnable = (Advantech.Motion.SwLmtEnable)m_SwPelEnable;
      designValue.GenDoEnable = (Advantech.Motion.GenDoEnable)m_GenDoEnable;
      designValue.ErcLogic = (Advantech.Motion.ERCLogic)m_ErcLogic;
      designValue.ErcOnTime = (Advantech.Motion.ERCOnTime)m_ErcOnTime;
      designValue.ErcOffTime = (Advantech.Motion.ERCOffTime)m_ErcOffTime;
      designValue.ErcEnableMode = (Advantech.Motion.ERCModeEnable)m_ErcEnableMode;
      designValue.RstLogic = (Advantech.Motion.RstLogic)m_RstLogic;
      designValue.HomeCrossDistance = m_HomeCrossDistance;
      designValue.HomeAdjustTime = m_HomeAdjustTime;
      designValue.HomeExSwitchMode = (Advantech.Motion.HomeExSwitchMode)m_HomeExSwitchMode;
      designValue.OrgLogic = (Advantech.Motion.ORGLogic)m_OrgLogic;
      designValue.OrgReact = (Advantech.Motion.ORGReact)m_OrgReact;
      designValue.EzLogic = (Advantech.Motion.EZLogic)m_EzLogic;
      designValue.HomeOffsetDistance = m_HomeOffsetDistance;
      designValue.HomeOffsetVel = m_HomeOffsetVel;
      designValue.HomeResetEnable = (Advantech.Motion.HomeReset)m_HomeResetEnable;
      designValue.BacklashVel = m_BacklashVel;
      designValue.BacklashPulses = m_BacklashPulses;
      designValue.BacklashEnable = (Advantech.Motion.BacklashEnable)m_BacklashEnable;
      designValue.VibrationForwardTime = m_VibrationForwardTime;
      designValue.VibrationReverseTime = m_VibrationReverseTime;
      designValue.VibrationEnable = (Advantech.Motion.VIBRAEnable)m_VibrationEnable;
      designValue.ExtMasterSrc = (Advantech.Motion.ExtMasterSrc)m_ExtMasterSrc;
      designValue.ExtPulseNum = m_ExtPulseNum;
      designValue.ExtPresetNum = m_ExtPresetNum;
      designValue.ExtPulseInMode = (Advantech.Motion.ExtPulseInMode)m_ExtPulseInMode;
      designValue.ExtSelEnable = (Advantech.Motion.ExtSelEnable)m_ExtSelEnable;
      designValue.AuxOutTime = m_AuxOutTime;
      designValue.AuxOutEnable = (Advantech.Motion.AuxOutEnable)m_AuxOutEnable;
      designValue.LatchLogic = (Advantech.Motion.LatchLogic)m_LatchLogic;
      designValue.LatchBufMinDist = m_LatchBufMinDist;
      designValue.LatchBufEventNum = m_LatchBufEventNum;
      designValue.LatchBufSource = (Advantech.Motion.LatchBufSource)m_LatchBufSource;
      designValue.LatchBufAxisID = (Advantech.Motion.LatchBufAxisID)m_LatchBufAxisID;
      designValue.LatchBufEdge = (Advantech.Motion.LatchBufEdge)m_LatchBufEdge;
      designValue.LatchBufEnable = (Advantech.Motion.LatchBufEnable)m_LatchBufEnable;
      designValue.LatchEnable = (Advantech.Motion.LatchEnable)m_LatchEnable;
      designValue.CamDOLogic = (Advantech.Motion.CamDOLogic)m_CamDOLogic;
      designValue.CamDOCmpSrc = (Advantech.Motion.CamDOCmpSrc)m_CamDOCmpSrc;
      designValue.CamDODir = (Advantech.Motion.CamDODir)m_CamDODir;
      designValue.CamDOMode = (Advantech.Motion.CamDOMode)m_CamDOMode;
      designValue.CamDOLoLimit = m_CamDOLoLimit;
      designValue.CamDOHiLimit = m_CamDOHiLimit;
      designValue.CamDOEnable = (Advantech.Motion.CamDOEnable)m_CamDOEnable;
      designValue.ModuleRange = m_ModuleRange;
      designValue.SimStartSource = (Advantech.Motion.SimStartSource)m_SimStartSource;
      designValue.IN1StopEnable = (Advantech.Motion.IN1StopEnable)m_IN1StopEnable;
      designValue.IN1StopReact = (Advantech.Motion.IN1StopReact)m_IN1StopReact;
      designValue.IN1StopLogic = (Advantech.Motion.IN1StopLogic)m_IN1StopLogic;
      designValue.IN2StopEnable = (Advantech.Motion.IN2StopEnable)m_IN2StopEnable;
      designValue.IN2StopReact = (Advantech.Motion.IN2StopReact)m_IN2StopReact;
      designValue.IN2StopLogic = (Advantech.Motion.IN2StopLogic)m_IN2StopLogic;
      designValue.IN4StopEnable = (Advantech.Motion.IN4StopEnable)m_IN4StopEnable;
      designValue.IN4StopReact = (Advantech.Motion.IN4StopReact)m_IN4StopReact;
      designValue.IN4StopLogic = (Advantech.Motion.IN4StopLogic)m_IN4StopLogic;
      designValue.IN5StopEnable = (Advantech.Motion.IN5StopEnable)m_IN5StopEnable;
      designValue.IN5StopReact = (Advantech.Motion.IN5StopReact)m_IN5StopReact;
      designValue.IN5StopLogic = (Advantech.Motion.IN5StopLogic)m_IN5StopLogic;
      // All eight input filter times map to the same DIFilterTime enum, so one set of values
      // covers ALM, both limits, ORG and the IN inputs.
      designValue.ALMFilterTime = (Advantech.Motion.DIFilterTime)m_ALMFilterTime;
      designValue.LMTPFilterTime = (Advantech.Motion.DIFilterTime)m_LMTPFilterTime;
      designValue.LMTNFilterTime = (Advantech.Motion.DIFilterTime)m_LMTNFilterTime;
      designValue.IN1FilterTime = (Advantech.Motion.DIFilterTime)m_IN1FilterTime;
      designValue.IN2FilterTime = (Advantech.Motion.DIFilterTime)m_IN2FilterTime;
      designValue.ORGFilterTime = (Advantech.Motion.DIFilterTime)m_ORGFilterTime;
      designValue.IN4FilterTime = (Advantech.Motion.DIFilterTime)m_IN4FilterTime;
      designValue.IN5FilterTime = (Advantech.Motion.DIFilterTime)m_IN5FilterTime;
      designValue.KillDec = m_KillDec;
      designValue.PPUDenominator = m_PPUDenominator;
      designValue.PulseOutReverse = (Advantech.Motion.PulseOutReverse)m_PulseOutReverse;
      designValue.GantryMaxDiffValue = m_GantryMaxDiffValue;
      designValue.JogVLTime = m_JogVLTime;
      // The jog and home speed and ramp values come from the m_ParJog and m_ParHome fields. This
      // follows the m_Par naming used for VelLow through Jerk.
      designValue.JogVelLow = m_ParJogVelLow;
      designValue.JogVelHigh = m_ParJogVelHigh;
      designValue.JogAcc = m_ParJogAcc;
      designValue.JogDec = m_ParJogDec;
      designValue.JogJerk = m_ParJogJerk;
      designValue.HomeVelLow = m_ParHomeVelLow;
      designValue.HomeVelHigh = m_ParHomeVelHigh;
      designValue.HomeAcc = m_ParHomeAcc;
      designValue.HomeDec = m_ParHomeDec;
      designValue.HomeJerk = m_ParHomeJerk;
    }
    #region [--Logical Axis Configuration & Control Functions--]
    //*********************************************************************
    //	Subroutine Name: Open	
    //					
    //	Input:		No
    //	Output:		status
    //***** **************************************************************
    public uint Open()
    {
      // ret starts at SUCCESS, so calling Open on an axis that already has a handle returns
      // success. In that case it neither reopens the axis nor reapplies the design values.
      uint ret = (uint)Advantech.Motion.ErrorCode.SUCCESS;

      if (this.Handle == IntPtr.Zero)
      {
        // m_MotionDevice must be set before this point, because reading its Handle on null throws
        // before any library call. The library writes the new axis handle straight into
        // this.Handle by ref.
        ret = Advantech.Motion.Motion.mAcm_AxOpen(m_MotionDevice.Handle, (System.UInt16)(m_PhyID), ref this.Handle);
        // Registration and the design-value copy both run only after a successful open. On
        // failure, ret carries the library's code back to the caller.
        if (ret == (uint)(Advantech.Motion.ErrorCode.SUCCESS))
        {
          // The axis registers with its device only once it holds a handle.
          this.MotionDevice.RegisterAxis(this);
          // When UseDesignValue is false, none of the assignments below run, and the axis keeps
          // its settings as they were when opened.
          if (this.UseDesignValue)
          {
            // The assignments run in this sequence: PPU and PPUDenominator first, then the CfgMax
            // limits, then VelLow through Jerk. None of them updates ret, so Open's return value
            // reflects only mAcm_AxOpen.
            this.PPU = this.designValue.PPU;
            this.PPUDenominator = this.designValue.PPUDenominator;
            this.CfgMaxVel = this.designValue.CfgMaxVel;
            this.CfgMaxAcc = this.designValue.CfgMaxAcc;
            this.CfgMaxDec = this.designValue.CfgMaxDec;
            this.CfgMaxJerk = this.designValue.CfgMaxJerk;
            this.VelLow = this.designValue.VelLow;
            this.VelHigh = this.designValue.VelHigh;
            this.Acc = this.designValue.Acc;
            this.Dec = this.designValue.Dec;
            this.Jerk = this.designValue.Jerk;
            this.PulseInMode = this.designValue.PulseInMode;
            this.PulseInLogic = this.designValue.PulseInLogic;
            this.PulseInSource = this.designValue.PulseInSource;
            this.PulseInMaxFreq = this.designValue.PulseInMaxFreq;
            this.PulseOutMode = this.designValue.PulseOutMode;
            this.AlarmLogic = this.designValue.AlarmLogic;
            this.AlarmReact = this.designValue.AlarmReact;
            this.AlarmEnable = this.designValue.AlarmEnable;
            this.InpLogic = this.designValue.InpLogic;
            this.InpEnable = this.designValue.InpEnable;
            this.SdLogic = this.designValue.SdLogic;
            this.SdReact = this.designValue.SdReact;
            this.SdLatch = this.designValue.SdLatch;
            this.SdEnable = this.designValue.SdEnable;
            this.ElLogic = this.designValue.ElLogic;
            this.PelLogic = this.designValue.PelLogic;
            this.MelLogic = this.designValue.MelLogic;
            this.ElReact = this.designValue.ElReact;
            this.ElEnable = this.designValue.ElEnable;
            this.PelEnable = this.designValue.PelEnable;
            this.MelEnable = this.designValue.MelEnable;
            this.PelToleranceValue = this.designValue.PelToleranceValue;
            this.PelToleranceEnable = this.designValue.PelToleranceEnable;
            this.MelToleranceValue = this.designValue.MelToleranceValue;
            this.MelToleranceEnable = this.designValue.MelToleranceEnable;
            this.CompareMethod = this.designValue.CompareMethod;
            this.ComparePulseLogic = this.designValue.ComparePulseLogic;
            this.ComparePulseMode = this.designValue.ComparePulseMode;
            this.ComparePulseWidth = this.designValue.ComparePulseWidth;
            this.ComparePulseWidthEx = this.designValue.ComparePulseWidthEx;
            this.CompareSource = this.designValue.CompareSource;
            this.CompareEnable = this.designValue.CompareEnable;
            this.MultiCmpDeviation = this.designValue.MultiCmpDeviation;
            this.SwMelReact = this.designValue.SwMelReact;
            this.SwMelValue = this.designValue.SwMelValue;
            this.SwMelEnable = this.designValue.SwMelEnable;
            this.SwMelToleranceValue = this.designValue.SwMelToleranceValue;
            this.SwMelToleranceEnable = this.designValue.SwMelToleranceEnable;
            this.SwPelReact = this.designValue.SwPelReact;
            this.SwPelValue = this.designValue.SwPelValue;
            this.SwPelEnable = this.designValue.SwPelEnable;
            this.SwPelToleranceValue = this.designValue.SwPelToleranceValue;
            this.SwPelToleranceEnable = this.designValue.SwPelToleranceEnable;
            this.GenDoEnable = this.designValue.GenDoEnable;
            this.ErcLogic = this.designValue.ErcLogic;
            this.ErcOnTime = this.designValue.ErcOnTime;
            this.ErcOffTime = this.designValue.ErcOffTime;
            this.ErcEnableMode = this.designValue.ErcEnableMode;
            this.RstLogic = this.designValue.RstLogic;
            this.HomeCrossDistance = this.designValue.HomeCrossDistance;
            this.HomeAdjustTime = this.designValue.HomeAdjustTime;
            this.HomeExSwitchMode = this.designValue.HomeExSwitchMode;
            this.OrgLogic = this.designValue.OrgLogic;
            this.OrgReact = this.designValue.OrgReact;
            this.EzLogic = this.designValue.EzLogic;
            this.HomeOffsetDistance = this.designValue.HomeOffsetDistance;
            this.HomeOffsetVel = this.designValue.HomeOffsetVel;
            this.HomeResetEnable = this.designValue.HomeResetEnable;
            this.BacklashVel = this.designValue.BacklashVel;
            this.BacklashPulses = this.designValue.BacklashPulses;
            this.BacklashEnable = this.designValue.BacklashEnable;
            this.VibrationForwardTime = this.designValue.VibrationForwardTime;
            this.VibrationReverseTime = this.designValue.VibrationReverseTime;
            this.VibrationEnable = this.designValue.VibrationEnable;
            this.ExtMasterSrc = this.designValue.ExtMasterSrc;
            this.ExtPulseNum = this.designValue.ExtPulseNum;
            this.ExtPresetNum = this.designValue.ExtPresetNum;
            this.ExtPulseInMode = this.designValue.ExtPulseInMode;
            this.ExtSelEnable = this.designValue.ExtSelEnable;
            this.AuxOutTime = this.designValue.AuxOutTime;
            this.AuxOutEnable = this.designValue.AuxOutEnable;
            this.LatchLogic = this.designValue.LatchLogic;
            this.LatchBufMinDist = this.designValue.LatchBufMinDist;
            this.LatchBufEventNum = this.designValue.LatchBufEventNum;
            this.LatchBufSource = this.designValue.LatchBufSource;
            this.LatchBufAxisID = this.designValue.LatchBufAxisID;
            this.LatchBufEdge = this.designValue.LatchBufEdge;
            this.LatchBufEnable = this.designValue.LatchBufEnable;
            this.LatchEnable = this.designValue.LatchEnable;
            this.CamDOLogic = this.designValue.CamDOLogic;
            this.CamDOCmpSrc = this.designValue.CamDOCmpSrc;
            this.CamDODir = this.designValue.CamDODir;
            this.CamDOMode = this.designValue.CamDOMode;
            this.CamDOLoLimit = this.designValue.CamDOLoLimit;
            this.CamDOHiLimit = this.designValue.CamDOHiLimit;
            this.CamDOEnable = this.designValue.CamDOEnable;
            this.ModuleRange = this.designValue.ModuleRange;
            this.SimStartSource = this.designValue.SimStartSource;
            // For each of IN1, IN2, IN4 and IN5, the react and logic values are assigned before
            // that input's enable.
            this.IN1StopReact = this.designValue.IN1StopReact;
            this.IN1StopLogic = this.designValue.IN1StopLogic;
            this.IN1StopEnable = this.designValue.IN1StopEnable;
            this.IN2StopReact = this.designValue.IN2StopReact;
            this.IN2StopLogic = this.designValue.IN2StopLogic;
            this.IN2StopEnable = this.designValue.IN2StopEnable;
            this.IN4StopReact = this.designValue.IN4StopReact;
            this.IN4StopLogic = this.designValue.IN4StopLogic;
            this.IN4StopEnable = this.designValue.IN4StopEnable;
            this.IN5StopReact = this.designValue.IN5StopReact;
            this.IN5StopLogic = this.designValue.IN5StopLogic;
            this.IN5StopEnable = this.designValue.IN5StopEnable;
            this.ALMFilterTime = this.designValue.ALMFilterTime;
            this.LMTPFilterTime = this.designValue.LMTPFilterTime;
            this.LMTNFilterTime = this.designValue.LMTNFilterTime;
            this.IN1FilterTime = this.designValue.IN1FilterTime;
            this.IN2FilterTime = this.designValue.IN2FilterTime;
            this.ORGFilterTime = this.designValue.ORGFilterTime;
            this.IN4FilterTime = this.designValue.IN4FilterTime;
            this.IN5FilterTime = this.designValue.IN5FilterTime;
            this.KillDec = this.designValue.KillDec;
            this.PulseOutReverse = this.designValue.PulseOutReverse;
            this.GantryMaxDiffValue = this.designValue.GantryMaxDiffValue;
            this.JogVLTime = this.designValue.JogVLTime;
            this.JogVelLow = this.designValue.JogVelLow;
            this.JogVelHigh = this.designValue.JogVelHigh;
            this.JogAcc = this.designValue.JogAcc;
            this.JogDec = this.designValue.JogDec;
            this.JogJerk = this.designValue.JogJerk;
            this.HomeVelLow = this.designValue.HomeVelLow;
            this.HomeVelHigh = this.designValue.HomeVelHigh;
            this.HomeAcc = this.designValue.HomeAcc;
            this.HomeDec = this.designValue.HomeDec;
            this.HomeJerk = this.designValue.HomeJerk;
            this.MaxErrorCnt = this.designValue.MaxErrorCnt;
          }
        }
      }

      // This is the open status, or SUCCESS when the axis was already open.
      return ret;
    }

    //*********************************************************************
    //	Subroutine Name: Close
    //						
    //	Input:		no
    //	Output:		ret
    //***** **************************************************************
    public uint Close()
    {
      // ret starts at SUCCESS, so closing an axis that was never opened, or is already closed,
      // does nothing and reports success.
      uint ret = (uint)Advantech.Motion.ErrorCode.SUCCESS;
      if (this.Handle != IntPtr.Zero)
      {
        // Handle is passed by ref, so the library may change it while closing.
        ret = Advantech.Motion.Motion.mAcm_AxClose(ref this.Handle);
        if (ret == (uint)(Advantech.Motion.ErrorCode.SUCCESS))
        {
          // Handle is zeroed explicitly on success so that Open will open again and the assignment
          // properties stop calling the library. If closing fails, the handle is kept: the axis is
          // still treated as open, and Close can be called again.
          this.Handle = IntPtr.Zero;
        }
      }

      return ret;
    }

    //*********************************************************************
    //	Subroutine Name:	ResetError
    //	
    //	Input:		no
    //	Output:		ret
    //***** **************************************************************
    public uint ResetError()
    {
      // Unlike Open, Close and the assignment properties, this method and every wrapper below pass
      // Handle through without checking it for zero. Each returns the library's status code
      // unchanged and shows nothing to the user.
      return Advantech.Motion.Motion.mAcm_AxResetError(this.Handle);

    }

    //*********************************************************************
    //	Subroutine Name: SetSvOn
    //						
    //	Input:		OnOff
    //	Output:		ret
    //***** **************************************************************
    public uint SetSvOn(uint OnOff)
    {
      // OnOff is forwarded as given; this wrapper does not limit it to 0 or 1.
      return Advantech.Motion.Motion.mAcm_AxSetSvOn(this.Handle, OnOff);
    }

    //*********************************************************************
    //	Subroutine Name: ResetAlm
    //						
    //	Input:		OnOff
    //	Output:		ret
    //***** **************************************************************
    public uint ResetAlm(uint OnOff)
    {
      // OnOff goes through unchanged, in the same way as SetSvOn.
      return Advantech.Motion.Motion.mAcm_AxResetAlm(this.Handle, OnOff);
    }

    //*********************************************************************
    //	Subroutine Name: SetErcOn
    //						
    //	Input:		OnOff
    //	Output:		ret
    //***** **************************************************************
    public uint SetErcOn(uint OnOff)
    {
      // This wrapper only forwards the handle and OnOff; it keeps no state of its own.
      return Advantech.Motion.Motion.mAcm_AxSetErcOn(this.Handle, OnOff);
    }

    //*********************************************************************
    //	Subroutine Name: GetMotionIO
    //						
    //	Input:		Status
    //	Output:		ret
    //***** **************************************************************
    public uint GetMotionIO(ref uint Status)
    {
      // Status is passed by ref for the call to fill. The return value is the call's status code,
      // not the I/O reading.
      return Advantech.Motion.Motion.mAcm_AxGetMotionIO(this.Handle, ref Status);
    }

    //*********************************************************************
    //	Subroutine Name: GetMotionStatus
    //						
    //	Input:		Status
    //	Output:		ret
    //***** **************************************************************
    public uint GetMotionStatus(ref uint Status)
    {
      // As with GetMotionIO, the reading arrives through Status and the returned uint is only the
      // status code.
      return Advantech.Motion.Motion.mAcm_AxGetMotionStatus(this.Handle, ref Status);
    }

    //*********************************************************************
    //	Subroutine Name: GetState
    //						
    //	Input:		State
    //	Output:		ret
    //***** **************************************************************
    public uint GetState(ref System.UInt16 State)
    {
      // State is a 16-bit value written by ref, which is narrower than the uint the other status
      // readers use.
      return Advantech.Motion.Motion.mAcm_AxGetState(this.Handle, ref State);
    }
    #endregion
    #region [--Motion Move Functions--]
    //*********************************************************************
    //	Subroutine Name: MoveVel
    //						
    //	Input:		Direction
    //	Output:		ret
    //***** **************************************************************
    public uint MoveVel(System.UInt16 Direction)
    {
      // Only the handle and Direction are passed; this method takes no speed argument.
      return Advantech.Motion.Motion.mAcm_AxMoveVel(this.Handle, Direction);
    }

    //*********************************************************************
    //	Subroutine Name: GetCmdVelocity
    //						
    //	Input:		Velocity
    //	Output:		ret
    //***** **************************************************************
    public uint GetCmdVelocity(ref System.Double Velocity)
    {
      // The velocity arrives by ref as a double. The returned uint is the status code.
      return Advantech.Motion.Motion.mAcm_AxGetCmdVelocity(this.Handle, ref Velocity);
    }

    //*********************************************************************
    //	Subroutine Name: MoveRel
    //						
    //	Input:	Distance
    //	Output:	ret
    //***** **************************************************************
    public uint MoveRel(System.Double Distance)
    {
      // Distance is forwarded as a double with no conversion or range check in this class.
      return Advantech.Motion.Motion.mAcm_AxMoveRel(this.Handle, Distance);
    }

    //*********************************************************************
    //	Subroutine Name: MoveAbs
    //						
    //	Input:		Position
    //	Output:		ret
    //***** **************************************************************
    public uint MoveAbs(System.Double Position)
    {
      // Position is forwarded exactly as given, in the same way as MoveRel's Distance.
      return Advantech.Motion.Motion.mAcm_AxMoveAbs(this.Handle, Position);
    }

    //*********************************************************************
    //	Subroutine Name: ChangeVel
    //						
    //	Input:		NewVel
    //	Output:		ret
    //***** **************************************************************
    public uint ChangeVel(System.Double NewVel)
    {
      // NewVel goes straight to the library; no comparison with the configured limits is made
      // here.
      return Advantech.Motion.Motion.mAcm_AxChangeVel(this.Handle, NewVel);
    }

    //*********************************************************************
    //	Subroutine Name: ChangePos
    //						
    //	Input:		NewPos
    //	Output:		ret
    //***** **************************************************************
    public uint ChangePos(System.Double NewPos)
    {
      // NewPos is forwarded unchanged.
      return Advantech.Motion.Motion.mAcm_AxChangePos(this.Handle, NewPos);
    }

    //*********************************************************************
    //	Subroutine Name: StopDec
    //						
    //	Input:		no
    //	Output:		ret
    //***** **************************************************************
    public uint StopDec()
    {
      // The method returns as soon as the library call returns; nothing here waits for the axis to
      // stop.
      return Advantech.Motion.Motion.mAcm_AxStopDec(this.Handle);
    }

    //*********************************************************************
    //	Subroutine Name: StopEmg
    //						
    //	Input:		no
    //	Output:		ret
    //***** **************************************************************
    public uint StopEmg()
    {
      // Like StopDec, this method only issues the call and returns its status without waiting for
      // motion to end.
      return Advantech.Motion.Motion.mAcm_AxStopEmg(this.Handle);
    }

    //*********************************************************************
    //	Subroutine Name: Home
    //						
    //	Input:		HomeMode DirMode
    //	Output:		ret
    //***** **************************************************************
    public uint Home(uint HomeMode, uint DirMode)
    {
      // HomeMode and DirMode are raw uints. No enum type constrains them here, so any number
      // reaches the library.
      return Advantech.Motion.Motion.mAcm_AxHome(this.Handle, HomeMode, DirMode);
    }

    //*********************************************************************
    //	Subroutine Name: SetCmdPosition
    //						
    //	Input:		Position
    //	Output:		ret
    //***** **************************************************************
    public uint SetCmdPosition(System.Double Position)
    {
      // Command and actual positions each have their own set and get wrappers. These pairs write
      // to or read from different library calls, so setting one does not change the other through
      // this class.
      return Advantech.Motion.Motion.mAcm_AxSetCmdPosition(this.Handle, Position);
    }

    //*********************************************************************
    //	Subroutine Name: GetCmdPosition
    //						
    //	Input:		Position
    //	Output:		ret
    //***** **************************************************************
    public uint GetCmdPosition(ref System.Double Position)
    {
      // The position is read into the caller's variable by ref.
      return Advantech.Motion.Motion.mAcm_AxGetCmdPosition(this.Handle, ref Position);
    }

    //*********************************************************************
    //	Subroutine Name: SetActualPosition
    //						
    //	Input:		Position
    //	Output:		ret
    //***** **************************************************************
    public uint SetActualPosition(System.Double Position)
    {
      // Position is forwarded as a double with no check.
      return Advantech.Motion.Motion.mAcm_AxSetActualPosition(this.Handle, Position);
    }

    //*********************************************************************
    //	Subroutine Name: GetActualPosition
    //						
    //	Input:		Position
    //	Output:		ret
    //***** **************************************************************
    public uint GetActualPosition(ref System.Double Position)
    {
      // The result is written through the ref parameter, and the return value is the status code.
      return Advantech.Motion.Motion.mAcm_AxGetActualPosition(this.Handle, ref Position);
    }

    //*********************************************************************
    //	Subroutine Name: GetLagCounter
    //						
    //	Input:		Position
    //	Output:		ret
    //***** **************************************************************
    public uint GetLagCounter(ref System.Double Position)
    {
      // The lag counter reading is returned through the parameter named Position.
      return Advantech.Motion.Motion.mAcm_AxGetLagCounter(this.Handle, ref Position);
    }
    #endregion
    #region [--Motion General Functions--]
    //*********************************************************************
    //	Subroutine Name: DoSetBit
    //						
    //	Input:		DoChannel, BitData
    //	Output:		ret
    //***** **************************************************************
    public uint DoSetBit(System.UInt16 DoChannel, System.Byte BitData)
    {
      // DoChannel and BitData are forwarded unchanged. Any byte value, 0 to 255, reaches the
      // library as given.
      return Advantech.Motion.Motion.mAcm_AxDoSetBit(this.Handle, DoChannel, BitData);
    }

    //*********************************************************************
    //	Subroutine Name: DoGetBit
    //						
    //	Input:		DoChannel, BitData
    //	Output:		ret
    //***** **************************************************************
    public uint DoGetBit(System.UInt16 DoChannel, ref System.Byte BitData)
    {
      // The output bit is read back into BitData by ref.
      return Advantech.Motion.Motion.mAcm_AxDoGetBit(this.Handle, DoChannel, ref BitData);
    }

    //*********************************************************************
    //	Subroutine Name: DiGetBit
    //						
    //	Input:		DiChannel, BitData
    //	Output:		ret
    //***** **************************************************************
    public uint DiGetBit(System.UInt16 DiChannel, ref System.Byte BitData)
    {
      // DiChannel is forwarded unchanged, and the input bit arrives through BitData.
      return Advantech.Motion.Motion.mAcm_AxDiGetBit(this.Handle, DiChannel, ref BitData);
    }

    //*********************************************************************
    //	Subroutine Name: GetLatchData
    //						
    //	Input:		PositionNo, Position
    //	Output:		ret
    //***** **************************************************************
    public uint GetLatchData(System.UInt32 PositionNo, ref System.Double Position)
    {
      // PositionNo is passed through as given, and the latched position is written into Position.
      return Advantech.Motion.Motion.mAcm_AxGetLatchData(this.Handle, PositionNo, ref Position);
    }

    //*********************************************************************
    //	Subroutine Name: TriggerLatch
    //						
    //	Input:		no
    //	Output:		ret
    //***** **************************************************************
    public uint TriggerLatch()
    {
      // Only the axis handle is passed.
      return Advantech.Motion.Motion.mAcm_AxTriggerLatch(this.Handle);
    }

    //*********************************************************************
    //	Subroutine Name: SetCmpData
    //						
    //	Input:		CmpPosition
    //	Output:		ret
    //***** **************************************************************
    public uint SetCmpData(System.Double CmpPosition)
    {
      // The compare position is forwarded as a double without a check.
      return Advantech.Motion.Motion.mAcm_AxSetCmpData(this.Handle, CmpPosition);
    }

    //*********************************************************************
    //	Subroutine Name: SetCmpTable
    //						
    //	Input:		TableArray,ArrayCount
    //	Output:		ret
    //***** **************************************************************
    public uint SetCmpTable(System.Double[] TableArray, int ArrayCount)
    {
      // ArrayCount is passed as given, independently of TableArray.Length, so the caller must keep
      // the two in step. A null TableArray is forwarded as null.
      return Advantech.Motion.Motion.mAcm_AxSetCmpTable(this.Handle, TableArray, ArrayCount);
    }

    //*********************************************************************
    //	Subroutine Name: SetCmpAuto
    //						
    //	Input:		Start,End,Interval
    //	Output:		ret
    //***** **************************************************************
    public uint SetCmpAuto(System.Double Start, System.Double End, System.Double Interval)
    {
      // Start, End and Interval are forwarded without checking their order or whether Interval is
      // zero.
      return Advantech.Motion.Motion.mAcm_AxSetCmpAuto(this.Handle, Start, End, Interval);
    }

    //*********************************************************************
    //	Subroutine Name: GetCmpData
    //						
    //	Input:		CmpPosition
    //	Output:		ret
    //***** **************************************************************
    public uint GetCmpData(ref System.Double CmpPosition)
    {
      // The current compare position arrives by ref.
      return Advantech.Motion.Motion.mAcm_AxGetCmpData(this.Handle, ref CmpPosition);
    }

    //*********************************************************************
    //	Subroutine Name: GetCmpTableStatus
    //						
    //	Input:		CurIndex,RemainCount
    //	Output:		ret
    //***** **************************************************************
    public uint GetCmpTableStatus(ref System.UInt32 CurIndex, ref System.UInt32 RemainCount)
    {
      // Both counters are written by ref in a single call.
      return Advantech.Motion.Motion.mAcm_AxGetCmpTableStatus(this.Handle, ref CurIndex, ref RemainCount);
    }

    //*********************************************************************
    //	Subroutine Name: StartSoftLatch
    //						
    //	Input:		no
    //	Output:		ret
    //***** **************************************************************
    public uint StartSoftLatch()
    {
      // Only the axis handle is passed.
      return Advantech.Motion.Motion.mAcm_AxStartSoftLatch(this.Handle);
    }

    //*********************************************************************
    //	Subroutine Name: SimStartSuspendVel
    //						
    //	Input:		DriveDir
    //	Output:		ret
    //***** **************************************************************
    public uint SimStartSuspendVel(System.UInt16 DriveDir)
    {
      // DriveDir is forwarded as a UInt16 unchanged.
      return Advantech.Motion.Motion.mAcm_AxSimStartSuspendVel(this.Handle, DriveDir);
    }

    //*********************************************************************
    //	Subroutine Name: SimStartSuspendRel
    //						
    //	Input:		Distance
    //	Output:		ret
    //***** **************************************************************
    public uint SimStartSuspendRel(System.Double Distance)
    {
      // Distance goes to the library as given.
      return Advantech.Motion.Motion.mAcm_AxSimStartSuspendRel(this.Handle, Distance);
    }

    //*********************************************************************
    //	Subroutine Name: SimulateStart
    //						
    //	Input:		no
    //	Output:		ret
    //***** **************************************************************
    public uint SimulateStart()
    {
      // This wrapper and SimulateStop below each issue one call and keep no record of whether a
      // simulated start is pending.
      return Advantech.Motion.Motion.mAcm_AxSimStart(this.Handle);
    }

    //*********************************************************************
    //	Subroutine Name: SimulateStop
    //						
    //	Input:		no
    //	Output:		ret
    //***** **************************************************************
    public uint SimulateStop()
    {
      // The stop is forwarded with only the handle.
      return Advantech.Motion.Motion.mAcm_AxSimStop(this.Handle);
    }

    //*********************************************************************
    //	Subroutine Name: SetExtDrive
    //						
    //	Input:		ExtDrvMode
    //	Output:		ret
    //***** **************************************************************
    public uint SetExtDrive(System.UInt16 ExtDrvMode)
    {
      // ExtDrvMode is forwarded unchanged; no enum restricts it here.
      return Advantech.Motion.Motion.mAcm_AxSetExtDrive(this.Handle, ExtDrvMode);
    }

    //*********************************************************************
    //	Subroutine Name: SimStartSuspendAbs
    //						
    //	Input:		EndPoint
    //	Output:		ret
    //***** **************************************************************
    public uint SimStartSuspendAbs(System.Double EndPoint)
    {
      // EndPoint goes through unchanged, in the same way as SimStartSuspendRel's Distance.
      return Advantech.Motion.Motion.mAcm_AxSimStartSuspendAbs(this.Handle, EndPoint);
    }

    //*********************************************************************
    //	Subroutine Name: MoveImpose
    //						
    //	Input:		Position, NewVel
    //	Output:		ret
    //***** **************************************************************
    public uint MoveImpose(System.Double Position, System.Double NewVel)
    {
      // Position and NewVel are both forwarded as doubles in a single call.
      return Advantech.Motion.Motion.mAcm_AxMoveImpose(this.Handle, Position, NewVel);
    }

    //*********************************************************************
    //	Subroutine Name: ResetLatch
    //						
    //	Input:		no
    //	Output:		ret
    //***** **************************************************************
    public uint ResetLatch()
    {
      // Only the axis handle is passed.
      return Advantech.Motion.Motion.mAcm_AxResetLatch(this.Handle);
    }

    //*********************************************************************
    //	Subroutine Name: GetLatchFlag
    //						
    //	Input:		LatchFlag
    //	Output:		ret
    //***** **************************************************************
    public uint GetLatchFlag(ref System.Byte LatchFlag)
    {
      // The flag byte is written by ref, and the return value is the status code.
      return Advantech.Motion.Motion.mAcm_AxGetLatchFlag(this.Handle, ref LatchFlag);
    }

    //*********************************************************************
    //	Subroutine Name: TangentInGp
    //						
    //	Input:		MasGroup, ZeroVectorArray, WorkingPlane, Direction
    //	Output:		ret
    //***** **************************************************************
    public uint TangentInGp(Advantech.MotionComponent.Group MasGroup, System.Int16[] ZeroVectorArray, System.Byte WorkingPlane, System.Int16 Direction)
    {
      // MasGroup.Handle is read before the call, so a null MasGroup throws NullReferenceException
      // without reaching the library. ZeroVectorArray, WorkingPlane and Direction pass through
      // unchanged.
      return Advantech.Motion.Motion.mAcm_AxTangentInGp(this.Handle, MasGroup.Handle, ZeroVectorArray, WorkingPlane, Direction);
    }

    #endregion
  }
  #endregion
}
