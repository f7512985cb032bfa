/*
 * Wraps one axis of a motion-control device driven through the Advantech.Motion library. The
 * constructor copies the parent device's handle and init flag. AxisOpen turns those into an axis
 * handle, and every later call goes through that handle. Command methods such as ServoON,
 * HomeStart, and the move and simulation calls stop at an m_bAxisInit check and report any
 * non-success code through ADM_SUCCESS, which shows a message box. Most properties read or write
 * one numbered axis parameter through mAcm_GetProperty and mAcm_SetProperty. The expected order
 * is: open the parent device, construct the axis, call AxisOpen, configure and move, then call
 * AxisClose.
 */
using System;
using Advantech.Motion;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AdvRefFunc
{
    public class CAxisObject
    {
        /// <summary>
        /// Maps readable names to the numeric parameter IDs passed to mAcm_GetProperty and
        /// mAcm_SetProperty. Only the uint cast of each member reaches the library, so each number
        /// must match the library's ID for that parameter. A wrong number reads or writes a
        /// different parameter, and most setters here never check the result.
        /// </summary>
        private enum AxisProperty : uint
        {
            VelLow = 401,
            VelHigh = 402,
            Acc = 403,
            Dec = 404,
            Jerk = 405,
            HomeSwitchMode = 407,
            HomeCrossDistance = 408,
            PulsePerUnit = 551,
            MaxVel = 553,
            MaxAcc = 554,
            MaxDec = 555,
            MaxJerk = 556,
            PulseInMode = 557,
            PulseInLogic = 558,
            PulseInSource = 559,
            PulseOutMode = 560,
            AlmEnable = 561,
            AlmLogic = 562,
            AlmReact = 563,
            InpEnable = 564,
            InpLogic = 565,
            ErcLogic = 566,
            ErcOnTime = 567,
            ErcOffTime = 568,
            ErcEnableMode = 569,
            SdEnable = 570,
            SdLogic = 571,
            SdReact = 572,
            SdLatch = 573,
            ElLogic = 575,
            ElReact = 576,
            SwMelEnable = 577,
            SwPelEnable = 578,
            SwMelValue = 581,
            SwPelValue = 582,
            OrgLogic = 589,
            EzLogic = 591,
            HomeAutoErrClr = 602,
            OrgLatch = 614,
            OutLogic = 615,
            DirLogic = 616
        }

        /// <summary>
        /// Axis index on the parent device, passed to mAcm_AxOpen. Changing it after AxisOpen does
        /// not affect the handle that is already open.
        /// </summary>
        public ushort m_PhyAxis;
        /// <summary>
        /// Starts as IntPtr.Zero and is filled by mAcm_AxOpen through ref. It is passed to every
        /// later call, including the property getters and setters, which do not check m_bAxisInit
        /// first.
        /// </summary>
        public IntPtr m_AxisHandle;
        private IntPtr m_DeviceHandle;
        /// <summary>
        /// A snapshot of the parent's m_bDeviceInit taken at construction. AxisOpen reads only this
        /// copy, not the parent.
        /// </summary>
        private bool m_bParentsDeviceInit;
        /// <summary>
        /// The gate for the command methods. It is set only by a successful AxisOpen and cleared
        /// only by a successful AxisClose. Being public, outside code can also flip it.
        /// </summary>
        public bool m_bAxisInit;
        /// <summary>
        /// One length buffer shared by all property accessors. Because the library receives it by
        /// ref in GetProperty, each accessor sets it to its own size (4 or 8) right before its
        /// call.
        /// </summary>
        private uint m_ParaLengthUint;
        /// <summary>
        /// Backing fields for the double-valued settings. A setter stores the new value here so it
        /// can be passed by ref. The getters ignore these fields and read the device instead, so a
        /// field holds the last value written or the constructor default, not necessarily the
        /// device's current value.
        /// </summary>
        private double m_MaxVel, m_MaxAcc, m_MaxDec, m_MaxJerk, m_VelLow, m_VelHigh, m_Acc, m_Dec, m_Jerk, m_JerkL;
        private uint m_Ppu, m_PlsInMd, m_PlsOutMd, m_AlmEn, m_AlmLogic, m_AlmReact, m_InpLogic, m_InpEn, m_OrgLogic, m_OrgLatch, m_EzLogic;
        private uint m_ElLogic, m_ElReact, m_OutLogic, m_DirLogic, m_SwMelEn, m_SwPelEn;
        private Int32 m_SwPelValue, m_SwMelValue;
        /// <summary>
        /// Ref targets that the position and velocity getters fill from the library and then
        /// return.
        /// </summary>
        private double m_cmdPosition, m_feedbackPosition,m_CmdVelocity;
        /// <summary>
        /// Tracks the last servo state that ServoON switched successfully. Nothing reads the
        /// hardware to refresh it.
        /// </summary>
        public bool m_bSevoStatus;
        public double m_Ptpdistance;
        public short m_moveMode;
        /// <summary>
        /// Homing mode used by HomeStart. It is never written to the device as a property.
        /// </summary>
        public uint m_homeMode;
        /// <summary>
        /// Public field that also backs the HomeSwitchMode property. Assigning the field directly
        /// does not reach the device; only the property setter does.
        /// </summary>
        public uint m_HomeSwitchMode;
        public double m_HomeCrossDistance;
        /// <summary>
        /// More backing fields for 4-byte settings. Like the others, they are ref buffers for the
        /// setters and are not read back by the getters.
        /// </summary>
        private uint m_ErcEnableMode, m_ErcLogic, m_ErcOnTime, m_ErcOffTime,m_SdEnable, m_SdLogic, m_SdReact, m_SdLatch, m_AxPulseInLogic, m_AxPulseInSource;

        /// <summary>
        /// Copies the parent device's handle and init flag and fills the backing fields with
        /// defaults, but sends nothing to the hardware. The axis still needs AxisOpen. The defaults
        /// reach the device only if the matching property setters are called later.
        /// </summary>
        public CAxisObject(CDeviceObject ParentsDevice, ushort AxisNumber)
        {

            m_PhyAxis = AxisNumber;
            // Both values are copied now, so the parent device must already be open when the axis
            // is built. If the parent opens later, AxisOpen still sees the false flag and refuses.
            m_DeviceHandle = ParentsDevice.m_DeviceHandle;
            m_bParentsDeviceInit = ParentsDevice.m_bDeviceInit;
            m_MaxVel = 8000;
            m_MaxAcc = 10000;
            m_MaxJerk = 65535;
            m_MaxDec = 10000;
            m_VelLow = 2000;
            m_VelHigh = 8000;
            m_Acc = 5000;
            m_Dec = 5000;
            m_Jerk = 0;
            m_Ppu = 1;
            m_PlsInMd = 1;
            m_PlsOutMd = 16;
            m_AlmEn = 0;
            m_AlmLogic = 0;
            m_InpLogic = 0;
            m_InpEn = 0;
            m_OrgLogic = 0;
            m_EzLogic = 0;
            m_ElLogic = 0;
            m_ElReact = 0;
            m_SwMelEn = 0;
            m_SwPelEn = 0;
            // Default software limits are symmetric around zero, +20000 and -20000. Like the other
            // defaults, they stay local until SwPelValue and SwMelValue are set.
            m_SwPelValue = 20000;
            m_SwMelValue = -20000;
            m_cmdPosition = 0.0;
            m_feedbackPosition = 0.0;
            m_CmdVelocity = 0.0;
            m_homeMode = 0;
            m_HomeSwitchMode = 2;
            m_HomeCrossDistance = 100;
            m_bSevoStatus = false;
            m_Ptpdistance = 10000;

            m_moveMode = 1;

            m_ErcEnableMode = 0;
            m_ErcLogic = 0;
            m_ErcOnTime = 0;
            m_ErcOffTime = 0;
            m_SdEnable = 0;
            m_SdLogic = 0;
            m_SdReact = 0;
            m_SdLatch = 0;

            m_AxPulseInLogic = 0;
            m_AxPulseInSource = 0;
        }

        /// <summary>
        /// Leaves every field at its type default. m_bParentsDeviceInit is false, so AxisOpen
        /// returns false without calling the library, and every command method stops at its
        /// m_bAxisInit check.
        /// </summary>
        public CAxisObject()
        {
            // Nothing
        }

        /// <summary>
        /// The empty finalizer does not close the axis handle, so AxisClose has to be called
        /// explicitly.
        /// </summary>
        ~CAxisObject()
        {
        }

        /// <summary>
        /// Runs without checking m_bAxisInit and shows no message on failure. The init flag is
        /// cleared only when the library returns SUCCESS, so after a failed close the command
        /// methods stay enabled.
        /// </summary>
        public void AxisClose()
        {
            if (Motion.mAcm_AxClose(ref m_AxisHandle) == (uint)ErrorCode.SUCCESS)
            {
                m_bAxisInit = false;
            }
        }

        /// <summary>
        /// Returns false at once if the parent device was not initialised at construction.
        /// Otherwise it opens m_PhyAxis on the device handle. On a failure code, ADM_SUCCESS shows
        /// the message box and false is returned with m_bAxisInit left as it was. Only a success
        /// sets the flag and returns true.
        /// </summary>
        public bool AxisOpen()
        {
            if (m_bParentsDeviceInit == false)
                return false;
            
            uint ret = Motion.mAcm_AxOpen(m_DeviceHandle, m_PhyAxis, ref m_AxisHandle);

            if (!ADM_SUCCESS(ret))
                return false;
            else
            {
                m_bAxisInit = true;    
            }
            return true;
        }

        /// <summary>
        /// Returns true for ErrorCode.SUCCESS. For anything else it shows a modal message box with
        /// the code in lowercase hex without leading zeros, plus its ErrorCode name, and returns
        /// false. For example, ret = 255 shows "Error Code[0xff]:" followed by the enum member
        /// name, or by 255 when ErrorCode has no member with that value, since enum ToString prints
        /// the number for undefined values.
        /// </summary>
        private bool ADM_SUCCESS(uint ret)
        {
            if (ret == (uint)ErrorCode.SUCCESS)
                return true;

            // Convert.ToString here takes the long overload (uint widens to long), so the hex text
            // never has a sign or padding.
            MessageBox.Show("Error Code[0x" + Convert.ToString(ret, 16) + "]:" + (ErrorCode)ret, "Advantech Motion", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            return false;
        }

        /// <summary>
        /// Sends 1 to turn the servo on and 0 to turn it off. m_bSevoStatus follows the request
        /// only when the library call succeeds, so after a failure it still shows the previous
        /// state.
        /// </summary>
        public void ServoON(Boolean bServoOn)
        {
            if (!m_bAxisInit)
            {
                MessageBox.Show("Axis doesn't be initialed", "Advantech Motion", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			    return;
            }
            uint ret;

            if (bServoOn) 
            {
                ret = Motion.mAcm_AxSetSvOn(m_AxisHandle, 1);
                if (!ADM_SUCCESS(ret)) 
                    return;
                
                m_bSevoStatus = true;
            }
            else 
            {
                ret = Motion.mAcm_AxSetSvOn(m_AxisHandle, 0);
                if (!ADM_SUCCESS(ret)) 
                    return;
               
                m_bSevoStatus = false;
            }
        }
        
        /// <summary>
        /// Asks the library for a decelerating stop. A failure is shown in a message box but not
        /// returned, so callers cannot tell whether the stop was accepted.
        /// </summary>
        public void Stop()
        {
             if (!m_bAxisInit)
            {
                MessageBox.Show("Axis doesn't be initialed", "Advantech Motion", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			    return;
            }

             uint ret = Motion.mAcm_AxStopDec(m_AxisHandle);
             ADM_SUCCESS(ret);
   
        }

        /// <summary>
        /// Enables the HomeAutoErrClr parameter first, then starts homing with the mode last stored
        /// through HomeMode and the given direction. Set HomeMode before calling this, because the
        /// mode is read here and nowhere else.
        /// </summary>
        public void HomeStart(ushort direction)
        {
            if (!m_bAxisInit)
            {
                MessageBox.Show("Axis doesn't be initialed", "Advantech Motion", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            // lpData must be a variable because SetProperty takes it by ref. The write's result is
            // not checked, so homing is started even if this property write fails.
            uint lpData = 1;
            Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.HomeAutoErrClr, ref lpData, (uint)Marshal.SizeOf(typeof(uint)));
            uint ret = Motion.mAcm_AxHome(m_AxisHandle, m_homeMode, direction);
            ADM_SUCCESS(ret);
        }

        /// <summary>
        /// Starts a velocity move with direction passed through unchanged, so its meaning is
        /// whatever mAcm_AxMoveVel assigns to it. As with the other move calls, only the start is
        /// checked.
        /// </summary>
        public void ContinueMove(ushort direction)
        {
            if (!m_bAxisInit)
            {
                MessageBox.Show("Axis doesn't be initialed", "Advantech Motion", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            uint ret = Motion.mAcm_AxMoveVel(m_AxisHandle, direction);
            ADM_SUCCESS(ret);
        }

        /// <summary>
        /// Passes distance straight to mAcm_AxMoveRel. A non-success code is shown by ADM_SUCCESS
        /// but not returned to the caller.
        /// </summary>
        public void RelativeMove(double distance)
        {
            if (!m_bAxisInit)
            {
                MessageBox.Show("Axis doesn't be initialed", "Advantech Motion", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            uint ret = Motion.mAcm_AxMoveRel(m_AxisHandle, distance);
            ADM_SUCCESS(ret);
        }

        /// <summary>
        /// The parameter is named distance, but it is handed to mAcm_AxMoveAbs, the absolute-move
        /// call, rather than the relative one used by RelativeMove.
        /// </summary>
        public void AbsolutionMove(double distance)
        {
             if (!m_bAxisInit)
            {
                MessageBox.Show("Axis doesn't be initialed", "Advantech Motion", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			    return;
            }

            uint ret = Motion.mAcm_AxMoveAbs(m_AxisHandle, distance);
            ADM_SUCCESS(ret);
        }

        /// <summary>
        /// This and the two simulation methods that follow share the move methods' pattern: a guard
        /// on m_bAxisInit, one library call, and failures reported only by message box. vel arrives
        /// as a ushort and is passed as-is.
        /// </summary>
        public void SimuSuspendStartVel(ushort vel)
        {
            if (!m_bAxisInit)
            {
                MessageBox.Show("Axis doesn't be initialed", "Advantech Motion", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            uint ret = Motion.mAcm_AxSimStartSuspendVel(m_AxisHandle, vel);
            ADM_SUCCESS(ret);
        }

        public void SimulateStop()
        {
            if (!m_bAxisInit)
            {
                MessageBox.Show("Axis doesn't be initialed", "Advantech Motion", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            uint ret = Motion.mAcm_AxSimStop(m_AxisHandle);
            ADM_SUCCESS(ret);
        }

        public void SimulateStart()
        {
            if (!m_bAxisInit)
            {
                MessageBox.Show("Axis doesn't be initialed", "Advantech Motion", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            uint ret = Motion.mAcm_AxSimStart(m_AxisHandle);
            ADM_SUCCESS(ret);
        }

        /// <summary>
        /// Zeroes both counters through the CommandCounter and FeedbackCounter setters, command
        /// position first and actual position second. Neither library result is checked, and
        /// nothing is shown if either write fails.
        /// </summary>
        public void ResetCounter()
        {
            if (!m_bAxisInit)
            {
                MessageBox.Show("Axis doesn't be initialed", "Advantech Motion", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            CommandCounter = 0;
            FeedbackCounter = 0;
        }

        /// <summary>
        /// Clears the axis error state through the library. A failure is reported by message box.
        /// </summary>
        public void ResetError()
        {
            if (!m_bAxisInit)
            {
                MessageBox.Show("Axis doesn't be initialed", "Advantech Motion", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            ADM_SUCCESS(Motion.mAcm_AxResetError(m_AxisHandle));
        }

        /// <summary>
        /// Returns 0 without calling the library when the axis is not open. pAxState also starts at
        /// 0, and the call's return code is discarded, so a result of 0 alone does not show whether
        /// the axis is open.
        /// </summary>
        public ushort GetAxisState()
        {
            if (!m_bAxisInit)
            {
                return 0;
            }

            ushort pAxState = 0;
            Motion.mAcm_AxGetState(m_AxisHandle, ref pAxState);
            return pAxState;
        }

        /// <summary>
        /// Returns 0 without calling the library when the axis is not open. Otherwise it returns
        /// whatever mAcm_GetLastError reports for this handle.
        /// </summary>
        public uint GetAxLastErrorCode()
        {
            if (!m_bAxisInit)
            {
                return 0;
            }

            uint pStatus = Motion.mAcm_GetLastError(m_AxisHandle);
            return pStatus;
        }

        /// <summary>
        /// Returns the raw motion I/O word from mAcm_AxGetMotionIO without decoding any bits. It is
        /// 0 when the axis is not open or when the library leaves the starting value unchanged.
        /// </summary>
        public uint MotionIOStatus()
        {
            if (!m_bAxisInit)
            {
                return 0;
            }

            uint pIOStatus = 0;
            Motion.mAcm_AxGetMotionIO(m_AxisHandle, ref pIOStatus);
            return pIOStatus;
        }

        /// <summary>
        /// Turns the motion status word into display text. It assumes one bit is set and uses that
        /// bit's index to pick a string. Before AxisOpen, it returns the same text used for a zero
        /// word and for out-of-range indices.
        /// </summary>
        public string MotionStatus()
        {
            if (!m_bAxisInit)
            {
                return "Motion is stopped";
            }

            uint pStatus = 0;
            string sMotionStatus;
            Motion.mAcm_AxGetMotionStatus(m_AxisHandle, ref pStatus);
            // A zero word is reported as stopped before any logarithm is taken, since log(0) would
            // be negative infinity and could not be converted to a uint.
            if (pStatus > 0)
            {
                // Computes the bit index as log2, rounded to the nearest integer by
                // Convert.ToUInt32. For example, 1 gives 0 (Stop), 256 gives 8 (Accelerating) and
                // 2048 gives 11 (Waiting for INP input). With several bits set, the rounded log
                // need not be the top bit: 768 gives 9.58, which rounds to 10 (Decelerating).
                pStatus = Convert.ToUInt32(Math.Log(Convert.ToDouble(pStatus)) / Math.Log(2.0));
                switch (pStatus)
                {
                    case 0:
                        sMotionStatus = "Stop";
                        break;
                    case 1:
                        sMotionStatus = "Reserved";
                        break;
                    case 2:
                        sMotionStatus = "Wait ERC finished";
                        break;
                    case 3:
                        sMotionStatus = "Reserved";
                        break;
                    case 4:
                        sMotionStatus = "Correcting Backlash";
                        break;
                    case 5:
                        sMotionStatus = "Reserve";
                        break;
                    case 6:
                        sMotionStatus = "Feeding in return velocity(FA)";
                        break;
                    case 7:
                        sMotionStatus = "Feeding in Low speed(FL)";
                        break;
                    case 8:
                        sMotionStatus = "Accelerating";
                        break;
                    case 9:
                        sMotionStatus = "Feeding in High speed(FH)";
                        break;
                    case 10:
                        sMotionStatus = "Decelerating";
                        break;
                    case 11:
                        sMotionStatus = "Waiting for INP input";
                        break;
                    // Indices above 11, which come from words of roughly 2^11.5 and up, read as
                    // stopped. This is the same text as an unopened axis or a zero word.
                    default:
                        sMotionStatus = "Motion is stopped";
                        break;
                }
            }
            else
            {
                sMotionStatus = "Motion is stopped";
            }
            return sMotionStatus;
        }
        /// <summary>
        /// The getter reads the device every time rather than returning m_Ppu. The setter writes
        /// m_Ppu first because SetProperty needs a ref to a variable. Neither side checks
        /// m_bAxisInit or the library's return code, so a failed read returns the starting value 0.
        /// </summary>
        public UInt32 PulsePerUnit
        {
            get
            {
                uint lpData = 0;
                
                // Reset to 4, the size of a uint, before each call. The length goes by ref and
                // this one field is shared with the 8-byte double properties, so a stale size from
                // another accessor must not be reused.
                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.PulsePerUnit, ref lpData, ref m_ParaLengthUint);
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_Ppu = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.PulsePerUnit, ref m_Ppu, m_ParaLengthUint);
            }

        }
        /// <summary>
        /// Same pattern as PulsePerUnit. The constructor's default of 16 sits in m_PlsOutMd but
        /// reaches the device only when this setter runs.
        /// </summary>
        public UInt32 PulseOutMode
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.PulseOutMode, ref lpData, ref m_ParaLengthUint);
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_PlsOutMd = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.PulseOutMode, ref m_PlsOutMd, m_ParaLengthUint);    
            }
        }
        /// <summary>
        /// Reads and writes the pulse-input mode as a 4-byte value. m_PlsInMd's constructor default
        /// of 1 is not sent until this setter is used.
        /// </summary>
        public UInt32 PulseInMode
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.PulseInMode, ref lpData, ref m_ParaLengthUint);  
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_PlsInMd = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.PulseInMode, ref m_PlsInMd, m_ParaLengthUint);
            }
        }
       
        /// <summary>
        /// AlmEnable, AlmLogic and AlmReact each map to their own parameter ID with a 4-byte value,
        /// and each is written independently. Setting one does not touch the others.
        /// </summary>
        public UInt32 AlmEnable
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.AlmEnable, ref lpData, ref m_ParaLengthUint); 
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_AlmEn = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.AlmEnable, ref m_AlmEn, m_ParaLengthUint);
            }
        }

        public UInt32 AlmLogic
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.AlmLogic, ref lpData, ref m_ParaLengthUint);
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_AlmLogic = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.AlmLogic, ref m_AlmLogic, m_ParaLengthUint);
            }
        }

        /// <summary>
        /// m_AlmReact has no constructor default, so the field reads 0 until this setter runs. The
        /// getter still reports the device's value.
        /// </summary>
        public UInt32 AlmReact
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.AlmReact, ref lpData, ref m_ParaLengthUint);
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_AlmReact = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.AlmReact, ref m_AlmReact, m_ParaLengthUint);
            }
        }

        /// <summary>
        /// InpLogic and InpEnable follow the same unchecked get/set pattern. Both backing fields
        /// default to 0 in the constructor.
        /// </summary>
        public UInt32 InpLogic
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.InpLogic, ref lpData, ref m_ParaLengthUint); 
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_InpLogic = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.InpLogic, ref m_InpLogic, m_ParaLengthUint);
            }
        }

        public UInt32 InpEnable
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.InpEnable, ref lpData, ref m_ParaLengthUint);  
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_InpEn = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.InpEnable, ref m_InpEn, m_ParaLengthUint);
            }
        }

        /// <summary>
        /// The four Sd properties (enable, logic, latch, react) use consecutive IDs 570 to 573 in
        /// AxisProperty and share the 4-byte pattern. Their constructor defaults of 0 are local
        /// only.
        /// </summary>
        public UInt32 SdEnable
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.SdEnable, ref lpData, ref m_ParaLengthUint);
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_SdEnable = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.SdEnable, ref m_SdEnable, m_ParaLengthUint);
            }
        }

        public UInt32 SdLogic
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.SdLogic, ref lpData, ref m_ParaLengthUint); 
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_SdLogic = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.SdLogic, ref m_SdLogic, m_ParaLengthUint);
            }
        }

        public UInt32 SdLatch
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.SdLatch, ref lpData, ref m_ParaLengthUint); 
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_SdLatch = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.SdLatch, ref m_SdLatch, m_ParaLengthUint);
            }
        }

        public UInt32 SdReact
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.SdReact, ref lpData, ref m_ParaLengthUint);  
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_SdReact = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.SdReact, ref m_SdReact, m_ParaLengthUint);
            }
        }

        /// <summary>
        /// m_OutLogic and m_DirLogic get no constructor default. They stay 0 until OutLogic or
        /// DirLogic is set, while the getters always read the device.
        /// </summary>
        public UInt32 OutLogic
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.OutLogic, ref lpData, ref m_ParaLengthUint);  
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_OutLogic = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.OutLogic, ref m_OutLogic, m_ParaLengthUint);
            }
        }

        public UInt32 DirLogic
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.DirLogic, ref lpData, ref m_ParaLengthUint);   
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_DirLogic = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.DirLogic, ref m_DirLogic, m_ParaLengthUint);
            }
        }

        /// <summary>
        /// Spelled OrgLactch but bound to AxisProperty.OrgLatch. Callers use this spelling, so
        /// renaming the property breaks them at compile time.
        /// </summary>
        public UInt32 OrgLactch
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.OrgLatch, ref lpData, ref m_ParaLengthUint);  
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_OrgLatch = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.OrgLatch, ref m_OrgLatch, m_ParaLengthUint);
            }
        }

        public UInt32 OrgLogic
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.OrgLogic, ref lpData, ref m_ParaLengthUint);  
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_OrgLogic = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.OrgLogic, ref m_OrgLogic, m_ParaLengthUint);
            }
        }

        public UInt32 EzLogic
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.EzLogic, ref lpData, ref m_ParaLengthUint);   
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_EzLogic = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.EzLogic, ref m_EzLogic, m_ParaLengthUint);
            }
        }

        /// <summary>
        /// ElLogic and ElReact write independent parameters. As with the other setters here, a
        /// rejected value is neither reported nor undone in the backing field.
        /// </summary>
        public UInt32 ElLogic
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.ElLogic, ref lpData, ref m_ParaLengthUint);  
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_ElLogic = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.ElLogic, ref m_ElLogic, m_ParaLengthUint);
            }
        }

        public UInt32 ElReact
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.ElReact, ref lpData, ref m_ParaLengthUint);  
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_ElReact = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.ElReact, ref m_ElReact, m_ParaLengthUint);
            }
        }

        /// <summary>
        /// SwPelEnable and SwMelEnable switch the two software limits separately from their values.
        /// SwPelValue and SwMelValue hold the positions themselves.
        /// </summary>
        public UInt32 SwPelEnable
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.SwPelEnable, ref lpData, ref m_ParaLengthUint);   
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_SwPelEn = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.SwPelEnable, ref m_SwPelEn, m_ParaLengthUint);
            }
        }

        public UInt32 SwMelEnable
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.SwMelEnable, ref lpData, ref m_ParaLengthUint);  
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_SwMelEn = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.SwMelEnable, ref m_SwMelEn, m_ParaLengthUint);
            }
        }

        /// <summary>
        /// A signed 32-bit value, still 4 bytes. It is read into an int so that negative limits
        /// such as the -20000 default come back with their sign.
        /// </summary>
        public Int32 SwMelValue
        {
            get
            {
                int lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.SwMelValue, ref lpData, ref m_ParaLengthUint);   
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_SwMelValue = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.SwMelValue, ref m_SwMelValue, m_ParaLengthUint);
            }
        }

        public Int32 SwPelValue
        {
            get
            {
                int lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.SwPelValue, ref lpData, ref m_ParaLengthUint);   
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_SwPelValue = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.SwPelValue, ref m_SwPelValue, m_ParaLengthUint);
            }
        }

        /// <summary>
        /// Kept only in m_homeMode and never sent as a device property. It takes effect when
        /// HomeStart passes it to mAcm_AxHome, and the getter returns the stored field, not a
        /// device value.
        /// </summary>
        public UInt32 HomeMode
        {
            get
            {
               UInt32 lpData = m_homeMode;
                return lpData;
            }
            set
            {
                m_homeMode = value;
            }
        }

        /// <summary>
        /// Unlike HomeMode, this one is a real device property. The getter reads the device, while
        /// the public field m_HomeSwitchMode only reflects the last setter call or direct
        /// assignment.
        /// </summary>
        public UInt32 HomeSwitchMode
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.HomeSwitchMode, ref lpData, ref m_ParaLengthUint);   
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_HomeSwitchMode = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.HomeSwitchMode, ref m_HomeSwitchMode, m_ParaLengthUint);
            }
        }

        /// <summary>
        /// A double-valued property, so the shared length is set to 8 rather than 4.
        /// </summary>
        public Double HomeCrossDistance
        {
            get
            {
                Double lpData = 0;

                m_ParaLengthUint = 8;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.HomeCrossDistance, ref lpData, ref m_ParaLengthUint);  
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 8;
                m_HomeCrossDistance = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.HomeCrossDistance, ref m_HomeCrossDistance, m_ParaLengthUint);
            }
        }

        /// <summary>
        /// The getter reads the command position into m_cmdPosition by ref and returns that field.
        /// The setter writes the new position through mAcm_AxSetCmdPosition. ResetCounter depends
        /// on this setter, and neither path checks the library result.
        /// </summary>
        public Double CommandCounter
        {
            get
            {
                Motion.mAcm_AxGetCmdPosition(m_AxisHandle, ref m_cmdPosition);
                return m_cmdPosition;
            }
            set
            {
                m_cmdPosition = value;
                Motion.mAcm_AxSetCmdPosition(m_AxisHandle, m_cmdPosition);
            }
        }

        /// <summary>
        /// Same shape as CommandCounter, but for the actual position. It uses
        /// mAcm_AxGetActualPosition and mAcm_AxSetActualPosition with m_feedbackPosition as the ref
        /// target.
        /// </summary>
        public Double FeedbackCounter
        {
            get
            {

                Motion.mAcm_AxGetActualPosition(m_AxisHandle, ref m_feedbackPosition);
                return m_feedbackPosition;

            }
            set
            {
                m_feedbackPosition = value;
                Motion.mAcm_AxSetActualPosition(m_AxisHandle, m_feedbackPosition);      
            }
        }

        /// <summary>
        /// Read-only. Each access asks the library for the current command velocity and returns it
        /// through m_CmdVelocity.
        /// </summary>
        public Double CmdVelocity
        {
            get
            {
                Motion.mAcm_AxGetCmdVelocity(m_AxisHandle, ref m_CmdVelocity);
                return m_CmdVelocity;
            }
        }

        /// <summary>
        /// MaxVel, MaxAcc, MaxDec and MaxJerk are 8-byte doubles whose writes are not checked.
        /// Their constructor defaults (8000, 10000, 10000, 65535) stay local until the setters run.
        /// </summary>
        public Double MaxVel
        {
            get
            {
                Double lpData = 0;

                m_ParaLengthUint = 8;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.MaxVel, ref lpData, ref m_ParaLengthUint);  
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 8;
                m_MaxVel = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.MaxVel, ref m_MaxVel, m_ParaLengthUint);
            }
        }

        public Double MaxAcc
        {
            get
            {
                Double lpData = 0;

                m_ParaLengthUint = 8;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.MaxAcc, ref lpData, ref m_ParaLengthUint);   
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 8;
                m_MaxAcc = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.MaxAcc, ref m_MaxAcc, m_ParaLengthUint);
            }
        }

        public Double MaxDec
        {
            get
            {
                Double lpData = 0;

                m_ParaLengthUint = 8;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.MaxDec, ref lpData, ref m_ParaLengthUint);   
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 8;
                m_MaxDec = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.MaxDec, ref m_MaxDec, m_ParaLengthUint);
            }
        }

        public Double MaxJerk
        {
            get
            {
                Double lpData = 0;

                m_ParaLengthUint = 8;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.MaxJerk, ref lpData, ref m_ParaLengthUint); 
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 8;
                m_MaxJerk = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.MaxJerk, ref m_MaxJerk, m_ParaLengthUint);
            }
        }

        /// <summary>
        /// Unlike most setters, VelLow, VelHigh, Acc and Dec pass the library result to
        /// ADM_SUCCESS, so a rejected value pops a message box. The backing field keeps the new
        /// value even when the device refused it.
        /// </summary>
        public Double VelLow
        {
            get
            {
                Double lpData = 0;

                m_ParaLengthUint = 8;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.VelLow, ref lpData, ref m_ParaLengthUint);   
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 8;
                m_VelLow = value; 
                ADM_SUCCESS(Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.VelLow, ref m_VelLow, m_ParaLengthUint));
            }
        }

        /// <summary>
        /// Checked the same way as VelLow. The field default of 8000 equals the m_MaxVel default,
        /// but nothing here compares the two before writing.
        /// </summary>
        public Double VelHigh
        {
            get
            {
                Double lpData = 0;

                m_ParaLengthUint = 8;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.VelHigh, ref lpData, ref m_ParaLengthUint);    
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 8;
                m_VelHigh = value;
                ADM_SUCCESS(Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.VelHigh, ref m_VelHigh, m_ParaLengthUint));
            }
        }

        public Double Acc
        {
            get
            {
                Double lpData = 0;

                m_ParaLengthUint = 8;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.Acc, ref lpData, ref m_ParaLengthUint);   
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 8;
                m_Acc = value; 
                ADM_SUCCESS(Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.Acc, ref m_Acc, m_ParaLengthUint));
            }
        }

        public Double Dec
        {
            get
            {
                Double lpData = 0;

                m_ParaLengthUint = 8;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.Dec, ref lpData, ref m_ParaLengthUint);    
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 8;
                m_Dec = value;
                ADM_SUCCESS(Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.Dec, ref m_Dec, m_ParaLengthUint));
            }
        }
        /// <summary>
        /// Like MaxJerk, the write result is ignored here, and the constructor's default of 0 for
        /// m_Jerk is not sent unless this setter runs.
        /// </summary>
        public Double Jerk
        {
            get
            {
                Double lpData = 0;

                m_ParaLengthUint = 8;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.Jerk, ref lpData, ref m_ParaLengthUint);   
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 8;
                m_Jerk = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.Jerk, ref m_Jerk, m_ParaLengthUint);
            }
        }

        /// <summary>
        /// The four Erc properties (enable mode, logic, on time, off time) are 4-byte values with
        /// IDs 566 to 569. All default to 0 locally and are written only through their setters.
        /// </summary>
        public UInt32 ErcEnableMode
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.ErcEnableMode, ref lpData, ref m_ParaLengthUint);    
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_ErcEnableMode = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.ErcEnableMode, ref m_ErcEnableMode, m_ParaLengthUint);
            }
        }

        public UInt32 ErcLogic
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.ErcLogic, ref lpData, ref m_ParaLengthUint);   
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_ErcLogic = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.ErcLogic, ref m_ErcLogic, m_ParaLengthUint);
            }
        }

        public UInt32 ErcOnTime
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.ErcOnTime, ref lpData, ref m_ParaLengthUint);  
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_ErcOnTime = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.ErcOnTime, ref m_ErcOnTime, m_ParaLengthUint);
            }
        }

        public UInt32 ErcOffTime
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.ErcOffTime, ref lpData, ref m_ParaLengthUint);   
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_ErcOffTime = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.ErcOffTime, ref m_ErcOffTime, m_ParaLengthUint);
            }
        }

        /// <summary>
        /// PulseInLogic and PulseInSource use m_AxPulseInLogic and m_AxPulseInSource as ref
        /// buffers. Both default to 0 in the constructor, but only the setters send a value to the
        /// device.
        /// </summary>
        public UInt32 PulseInLogic
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.PulseInLogic, ref lpData, ref m_ParaLengthUint); 
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_AxPulseInLogic = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.PulseInLogic, ref m_AxPulseInLogic, m_ParaLengthUint);
            }
        }

        /// <summary>
        /// Same 4-byte get/set pattern. Reads always come from the device through the shared length
        /// buffer, never from m_AxPulseInSource.
        /// </summary>
        public UInt32 PulseInSource
        {
            get
            {
                uint lpData = 0;

                m_ParaLengthUint = 4;
                Motion.mAcm_GetProperty(m_AxisHandle, (uint)AxisProperty.PulseInSource, ref lpData, ref m_ParaLengthUint); 
                return lpData;
            }
            set
            {
                m_ParaLengthUint = 4;
                m_AxPulseInSource = value;
                Motion.mAcm_SetProperty(m_AxisHandle, (uint)AxisProperty.PulseInSource, ref m_AxPulseInSource, m_ParaLengthUint);
            }
        }
    }
}
