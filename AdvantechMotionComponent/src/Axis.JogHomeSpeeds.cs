/*
 * Exposes per-axis motion settings as properties that forward to the motion driver by numeric
 * property ID: a DI filter time, the PPU denominator, stop deceleration, a gantry difference
 * limit, pulse-out reversal, the jog speed profile, the home speed profile and a maximum error
 * count. Each getter first refreshes its backing m_ field from the driver through mAcm_GetProperty
 * when Handle is non-zero, then returns that field, so with no open handle it returns the last
 * cached value. Each setter writes the backing field first. If a handle is open, it pushes the
 * value with mAcm_SetProperty, keeps the status in the shared result field, copies the value into
 * designValue only on a zero status, and shows most other statuses in a message box. Two
 * properties are gated by feature bit masks, and their Reset and ShouldSerialize methods pick the
 * designer default from the same bit.
 */
namespace Advantech.MotionComponent
{
    using Advantech.Motion;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class Axis : System.ComponentModel.Component
    {
        #region property
        /// <summary>
        /// Reports AxNotSupported instead of a driver value whenever bit 0x80 of FtDIFilterTimeMap
        /// is clear. For example, a map of 0x7F gives 0x7F &amp; 0x80 = 0, so the property reads as
        /// unsupported, while 0xFF gives 0x80 and enables the driver read.
        /// </summary>
        [Description("Sets filter time of IN5 signal for this axis."), Category("DI Filter")]
        public DIFilterTime IN5FilterTime
        {
            get
            {
                // The feature bit is checked before the handle, so an unsupported axis never
                // reaches mAcm_GetProperty, even with an open handle.
                if ((this.FtDIFilterTimeMap & 0x80) > 0)
                {
                    // Without an open handle, the getter falls through to the cached field, which
                    // holds whatever the setter last stored.
                    if (this.Handle != IntPtr.Zero)
                    {
                        // The size is passed by ref and matches the 4-byte uint backing field that
                        // the driver writes into.
                        uint SizeOfIN5FilterTime = 4;
                        // The return status is not checked, so a failed read leaves
                        // m_IN5FilterTime at its previous value and that value is returned as if
                        // it were current.
                        Motion.mAcm_GetProperty(this.Handle, 682, ref this.m_IN5FilterTime, ref SizeOfIN5FilterTime);
                    }

                    // The raw uint from the driver is cast straight to the enum, so a number with
                    // no matching member still comes back as that number.
                    return (DIFilterTime)this.m_IN5FilterTime;
                }

                // This branch touches neither the driver nor the backing field.
                return DIFilterTime.AxNotSupported;
            }
            set
            {
                // Stored before the handle check so a closed-handle getter can return it later. It
                // stays stored even when the driver rejects the write below, so m_IN5FilterTime
                // and designValue can then disagree.
                this.m_IN5FilterTime = (uint)value;
                if (this.Handle != System.IntPtr.Zero)
                {
                    // AxNotSupported is never sent to the driver. With an open handle, the method
                    // returns here without updating designValue, but the backing field already
                    // holds the sentinel.
                    if (this.m_IN5FilterTime == (uint)DIFilterTime.AxNotSupported)
                        return;
                    // sizeof(uint) is 4, the same size the getter passes for this ID.
                    uint SizeOfIN5FilterTime = sizeof(uint);
                    // The status goes into the shared result field, which every setter in this
                    // class overwrites, so it reflects only the most recent write.
                    this.result = Motion.mAcm_SetProperty(this.Handle, 682, ref this.m_IN5FilterTime, SizeOfIN5FilterTime);
                    if (this.result == 0)
                    {
                        // While a handle is open, designValue only records values the driver
                        // accepted with status 0.
                        this.designValue.IN5FilterTime = value;
                    }
                    else if (this.result != ((uint)ErrorCode.ErrorPropertyReadOnly) && this.result != ((uint)ErrorCode.ErrorUndefinedParameter))
                    {
                        // The status is shown in hexadecimal through Convert.ToString with base
                        // 16. For example, a result of 500 appears as "Error Code[0x1f4]" followed
                        // by the ErrorCode name, or the bare number if the enum has no such
                        // member. Read-only and undefined-parameter statuses are silently dropped.
                        MessageBox.Show("Set IN5FilterTime=" + this.m_IN5FilterTime + " failed with Error Code[0x" + System.Convert.ToString((int)this.result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    this.designValue.IN5FilterTime = value;
            }
        }
        /// <summary>
        /// Follows the designer's Reset&lt;Property&gt; naming convention. It assigns through the
        /// property setter, so with an open handle the reset value is also written to the driver.
        /// AxDIFilter0 is used only when the 0x80 feature bit is set.
        /// </summary>
        public void ResetIN5FilterTime()
        {
            if ((this.FtDIFilterTimeMap & 0x80) <= 0)
                this.IN5FilterTime = DIFilterTime.AxNotSupported;
            else
                this.IN5FilterTime = DIFilterTime.AxDIFilter0;
        }
        /// <summary>
        /// Follows the designer's ShouldSerialize&lt;Property&gt; convention and returns true only
        /// when the value differs from the default that ResetIN5FilterTime would pick. Reading
        /// IN5FilterTime here goes through the getter, so with an open handle it compares the
        /// driver's live value.
        /// </summary>
        public bool ShouldSerializeIN5FilterTime()
        {
            if ((this.FtDIFilterTimeMap & 0x80) <= 0)
                return (this.IN5FilterTime != DIFilterTime.AxNotSupported);
            else
                return (this.IN5FilterTime != DIFilterTime.AxDIFilter0);
        }

        /// <summary>
        /// PPUDenominator has no feature gate and declares a designer default of 1 through
        /// DefaultValue rather than Reset/ShouldSerialize methods.
        /// </summary>
        [Description("The denominator of pulse per unit(PPU) of this motion axis."), Category("Basic Info"), DefaultValue(typeof(uint), "1")]
        public uint PPUDenominator
        {
            get
            {
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfPPUDenominator = 4;
                    // As in the other getters, the read status is ignored and the cached field is
                    // returned either way.
                    Motion.mAcm_GetProperty(this.Handle, 657, ref this.m_PPUDenominator, ref SizeOfPPUDenominator);
                }
                return this.m_PPUDenominator;
            }
            set
            {
                this.m_PPUDenominator = value;
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfPPUDenominator = 4;
                    // A 4-byte size matches the uint backing field.
                    this.result = Motion.mAcm_SetProperty(this.Handle, 657, ref this.m_PPUDenominator, SizeOfPPUDenominator);
                    if (this.result == 0)
                    {
                        this.designValue.PPUDenominator = value;
                    }
                    else if (this.result != (uint)ErrorCode.ErrorPropertyReadOnly)
                    {
                        // Unlike most setters in this class, only ErrorPropertyReadOnly is
                        // suppressed here, so an undefined-parameter status still produces a
                        // message box.
                        MessageBox.Show("Set PPUDenominator=" + this.m_PPUDenominator + " failed with Error Code[0x" + System.Convert.ToString((int)this.result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    this.designValue.PPUDenominator = value;
            }
        }

        /// <summary>
        /// KillDec is a double, so both read and write pass an 8-byte size for property ID 694.
        /// </summary>
        [Description("Sets the deceleration for DI Stop of this axis (Unit: PPU/S2). This property value must be smaller than or equal to Max Dec. The default value is 10000."), Category("Speed Pattern"), DefaultValue(typeof(double), "10000")]
        public double KillDec
        {
            get
            {
                if (this.Handle != System.IntPtr.Zero)
                {
                    // The getter writes 8 as a literal while the setter uses sizeof(double); both
                    // equal 8.
                    uint SizeOfKillDec = 8;
                    Motion.mAcm_GetProperty(this.Handle, 694, ref this.m_KillDec, ref SizeOfKillDec);
                }
                return this.m_KillDec;
            }
            set
            {
                // The backing field changes first. A rejected write therefore still leaves the new
                // number visible to a later getter when the handle is closed.
                this.m_KillDec = value;
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfKillDec = sizeof(double);
                    this.result = Motion.mAcm_SetProperty(this.Handle, 694, ref this.m_KillDec, SizeOfKillDec);
                    if (this.result == 0)
                    {
                        this.designValue.KillDec = value;
                    }
                    else if (this.result != ((uint)ErrorCode.ErrorPropertyReadOnly) && this.result != ((uint)ErrorCode.ErrorUndefinedParameter))
                    {
                        // The value in the message is formatted through DoubleToString, whereas
                        // GantryMaxDiffValue, JogJerk, HomeJerk and MaxErrorCnt concatenate the
                        // double directly.
                        MessageBox.Show("Set KillDec=" + DoubleToString(this.m_KillDec) + " failed with Error Code[0x" + System.Convert.ToString((int)this.result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    this.designValue.KillDec = value;
            }
        }

        /// <summary>
        /// GantryMaxDiffValue follows the ungated double pattern, with property ID 658 and a
        /// declared designer default of 0.
        /// </summary>
        [Description("Sets max value of difference between slave axis's position and master axis's when in gantry, if greater than the value, alarm signal will be triggered"), Category("Gantry"), DefaultValue(typeof(double), "0")]
        public double GantryMaxDiffValue
        {
            get
            {
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfGantryMaxDiffValue = 8;
                    // With an open handle, every read goes to the driver, so repeated reads of
                    // this property each cost a driver call.
                    Motion.mAcm_GetProperty(this.Handle, 658, ref this.m_GantryMaxDiffValue, ref SizeOfGantryMaxDiffValue);
                }
                return this.m_GantryMaxDiffValue;

            }
            set
            {
                this.m_GantryMaxDiffValue = value;
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfGantryMaxDiffValue = sizeof(double);
                    this.result = Motion.mAcm_SetProperty(this.Handle, 658, ref this.m_GantryMaxDiffValue, SizeOfGantryMaxDiffValue);
                    if (this.result == 0)
                    {
                        this.designValue.GantryMaxDiffValue = value;
                    }
                    else if (this.result != ((uint)ErrorCode.ErrorPropertyReadOnly) && this.result != ((uint)ErrorCode.ErrorUndefinedParameter))
                    {
                        // Plain string concatenation uses the default double-to-string conversion
                        // for the value, not DoubleToString.
                        MessageBox.Show("Set GantryMaxDiffValue=" + this.m_GantryMaxDiffValue + " failed with Error Code[0x" + System.Convert.ToString((int)this.result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    this.designValue.GantryMaxDiffValue = value;
            }
        }

        /// <summary>
        /// Gated by bit 0x02 of FtPulseOutMap. For example, a map of 0x03 gives 0x03 &amp; 0x02 = 2
        /// and reads from the driver, while 0x01 gives 0 and reports AxNotSupported.
        /// </summary>
        [Description("Enables/Disables reverse pulse out pin function for this axis."), Category("Pulse Out")]
        public PulseOutReverse PulseOutReverse
        {
            get
            {
                if ((this.FtPulseOutMap & 0x02) > 0)
                {
                    if (this.Handle != IntPtr.Zero)
                    {
                        uint SizeOfPulseOutReverse = 4;
                        // The driver fills the 4-byte uint field directly through the ref
                        // argument, and the read status is not examined.
                        Motion.mAcm_GetProperty(this.Handle, 693, ref this.m_PulseOutReverse, ref SizeOfPulseOutReverse);
                    }

                    // The stored uint is cast to PulseOutReverse as is, with no range check
                    // against the enum members.
                    return (PulseOutReverse)this.m_PulseOutReverse;
                }
                return PulseOutReverse.AxNotSupported;
            }
            set
            {
                // Assigned before the sentinel check, so setting AxNotSupported with an open
                // handle still changes m_PulseOutReverse even though nothing is sent.
                this.m_PulseOutReverse = (uint)value;
                if (this.Handle != System.IntPtr.Zero)
                {
                    // Same rule as IN5FilterTime: the unsupported sentinel is never written to the
                    // driver, and designValue is left untouched in this path.
                    if (this.m_PulseOutReverse == (uint)PulseOutReverse.AxNotSupported)
                        return;
                    uint SizeOfPulseOutReverse = sizeof(uint);
                    this.result = Motion.mAcm_SetProperty(this.Handle, 693, ref this.m_PulseOutReverse, SizeOfPulseOutReverse);
                    if (this.result == 0)
                    {
                        // designValue receives the enum value passed in, not the uint copy, so
                        // both always name the same member.
                        this.designValue.PulseOutReverse = value;
                    }
                    else if (this.result != ((uint)ErrorCode.ErrorPropertyReadOnly) && this.result != ((uint)ErrorCode.ErrorUndefinedParameter))
                    {
                        MessageBox.Show("Set PulseOutReverse=" + this.m_PulseOutReverse + " failed with Error Code[0x" + System.Convert.ToString((int)this.result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    this.designValue.PulseOutReverse = value;
            }
        }
        /// <summary>
        /// Chooses AxPlsOutNoReverse as the reset value only when bit 0x02 is set, and
        /// AxNotSupported otherwise, so the reset matches what the getter would report for an
        /// unsupported axis.
        /// </summary>
        public void ResetPulseOutReverse()
        {
            if ((this.FtPulseOutMap & 0x02) <= 0)
                this.PulseOutReverse = PulseOutReverse.AxNotSupported;
            else
                this.PulseOutReverse = PulseOutReverse.AxPlsOutNoReverse;
        }
        /// <summary>
        /// Returns false exactly when the current value equals the reset value that
        /// ResetPulseOutReverse would choose for the same FtPulseOutMap. It reads through the
        /// getter, so an open handle makes this a driver query.
        /// </summary>
        public bool ShouldSerializePulseOutReverse()
        {
            if ((this.FtPulseOutMap & 0x02) <= 0)
                return (this.PulseOutReverse != PulseOutReverse.AxNotSupported);
            else
                return (this.PulseOutReverse != PulseOutReverse.AxPlsOutNoReverse);
        }

        /// <summary>
        /// JogVLTime is a uint in milliseconds, so both directions pass a 4-byte size for property
        /// ID 692.
        /// </summary>
        [Description("Sets the time of keeping low velocity (start velocity) after start when in Jog motion for this axis (Unit: ms)."), Category("Jog"), DefaultValue(typeof(double), "0")]
        public uint JogVLTime
        {
            get
            {
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfJogVLTime = 4;
                    Motion.mAcm_GetProperty(this.Handle, 692, ref this.m_JogVLTime, ref SizeOfJogVLTime);
                }
                // Returns the cached field, which the driver refreshed only if a handle was open.
                return this.m_JogVLTime;
            }
            set
            {
                this.m_JogVLTime = value;
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfJogVLTime = 4;
                    // The size is written as the literal 4 here, which equals sizeof(uint) used by
                    // the other uint setters.
                    this.result = Motion.mAcm_SetProperty(this.Handle, 692, ref this.m_JogVLTime, SizeOfJogVLTime);
                    if (this.result == 0)
                    {
                        this.designValue.JogVLTime = value;
                    }
                    else if (this.result != ((uint)ErrorCode.ErrorPropertyReadOnly) && this.result != ((uint)ErrorCode.ErrorUndefinedParameter))
                    {
                        // The uint is concatenated directly, so the message shows a plain decimal
                        // number.
                        MessageBox.Show("Set JogVLTime=" + this.m_JogVLTime + " failed with Error Code[0x" + System.Convert.ToString((int)this.result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    this.designValue.JogVLTime = value;
            }
        }

        /// <summary>
        /// The jog group, JogVelLow through JogJerk, uses consecutive property IDs 695 to 699 and
        /// identical get/set logic. Only the backing field and the message label differ between
        /// them.
        /// </summary>
        [Description("Sets the low velocity (start velocity) when in Jog motion for this axis (Unit: PPU/S). This property value must be smaller than or equal to JogVelHigh.The default value is 2000."), Category("Jog"), DefaultValue(typeof(double), "2000")]
        public double JogVelLow
        {
            get
            {
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfParJogVelLow = 8;
                    Motion.mAcm_GetProperty(this.Handle, 695, ref this.m_ParJogVelLow, ref SizeOfParJogVelLow);
                }
                // The backing field is named m_ParJogVelLow while the property and the designValue
                // member are named JogVelLow, so a search for one name will not find the other.
                return this.m_ParJogVelLow;
            }
            set
            {
                // No check against JogVelHigh is made here, so any relative-limit check on the jog
                // velocities has to come from the driver's status.
                this.m_ParJogVelLow = value;
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfParJogVelLow = sizeof(double);
                    this.result = Motion.mAcm_SetProperty(this.Handle, 695, ref this.m_ParJogVelLow, SizeOfParJogVelLow);
                    if (this.result == 0)
                    {
                        this.designValue.JogVelLow = value;
                    }
                    else if (this.result != ((uint)ErrorCode.ErrorPropertyReadOnly) && this.result != ((uint)ErrorCode.ErrorUndefinedParameter))
                    {
                        MessageBox.Show("Set JogVelLow=" + DoubleToString(this.m_ParJogVelLow) + " failed with Error Code[0x" + System.Convert.ToString((int)this.result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    this.designValue.JogVelLow = value;
            }
        }

        /// <summary>
        /// JogVelHigh is stored and written independently of JogVelLow, so the order in which the
        /// two are assigned determines which limits the driver sees at each step.
        /// </summary>
        [Description("Sets the high velocity (driving velocity) when in Jog motion for this axis (Unit:PPU/S). This property value must be smaller than CfgMaxVel and greater than JogVelLow.The default value is 8000."), Category("Jog"), DefaultValue(typeof(double), "8000")]
        public double JogVelHigh
        {
            get
            {
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfParJogVelHigh = 8;
                    Motion.mAcm_GetProperty(this.Handle, 696, ref this.m_ParJogVelHigh, ref SizeOfParJogVelHigh);
                }
                return this.m_ParJogVelHigh;
            }
            set
            {
                // The cached value is updated even if the driver later refuses it, for example
                // when it exceeds a limit the driver checks.
                this.m_ParJogVelHigh = value;
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfParJogVelHigh = sizeof(double);
                    this.result = Motion.mAcm_SetProperty(this.Handle, 696, ref this.m_ParJogVelHigh, SizeOfParJogVelHigh);
                    if (this.result == 0)
                    {
                        this.designValue.JogVelHigh = value;
                    }
                    else if (this.result != ((uint)ErrorCode.ErrorPropertyReadOnly) && this.result != ((uint)ErrorCode.ErrorUndefinedParameter))
                    {
                        // A rejection other than read-only or undefined-parameter shows a modal
                        // message box, so assigning this property from code can block until the
                        // user closes it.
                        MessageBox.Show("Set JogVelHigh=" + DoubleToString(this.m_ParJogVelHigh) + " failed with Error Code[0x" + System.Convert.ToString((int)this.result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    this.designValue.JogVelHigh = value;
            }
        }

        /// <summary>
        /// JogAcc is sent as an 8-byte double under property ID 697.
        /// </summary>
        [Description("Sets the acceleration when in Jog Motion for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxAcc.The default value is 10000."), Category("Jog"), DefaultValue(typeof(double), "10000")]
        public double JogAcc
        {
            get
            {
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfParJogAcc = 8;
                    Motion.mAcm_GetProperty(this.Handle, 697, ref this.m_ParJogAcc, ref SizeOfParJogAcc);
                }
                return this.m_ParJogAcc;
            }
            set
            {
                // Assigning the field first means a disconnected axis still keeps the value, and
                // designValue is updated in the else branch below.
                this.m_ParJogAcc = value;
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfParJogAcc = sizeof(double);
                    this.result = Motion.mAcm_SetProperty(this.Handle, 697, ref this.m_ParJogAcc, SizeOfParJogAcc);
                    if (this.result == 0)
                    {
                        this.designValue.JogAcc = value;
                    }
                    else if (this.result != ((uint)ErrorCode.ErrorPropertyReadOnly) && this.result != ((uint)ErrorCode.ErrorUndefinedParameter))
                    {
                        MessageBox.Show("Set JogAcc=" + DoubleToString(this.m_ParJogAcc) + " failed with Error Code[0x" + System.Convert.ToString((int)this.result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    this.designValue.JogAcc = value;
            }
        }

        /// <summary>
        /// JogDec follows the same pattern, with property ID 698 and the m_ParJogDec backing field.
        /// </summary>
        [Description("Sets the deceleration when in Jog motion for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxDec. The default value is 10000."), Category("Jog"), DefaultValue(typeof(double), "10000")]
        public double JogDec
        {
            get
            {
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfParJogDec = 8;
                    Motion.mAcm_GetProperty(this.Handle, 698, ref this.m_ParJogDec, ref SizeOfParJogDec);
                }
                return this.m_ParJogDec;
            }
            set
            {
                // No ordering or range check is done locally; whatever is assigned is cached and,
                // with an open handle, sent.
                this.m_ParJogDec = value;
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfParJogDec = sizeof(double);
                    this.result = Motion.mAcm_SetProperty(this.Handle, 698, ref this.m_ParJogDec, SizeOfParJogDec);
                    if (this.result == 0)
                    {
                        this.designValue.JogDec = value;
                    }
                    else if (this.result != ((uint)ErrorCode.ErrorPropertyReadOnly) && this.result != ((uint)ErrorCode.ErrorUndefinedParameter))
                    {
                        MessageBox.Show("Set JogDec=" + DoubleToString(this.m_ParJogDec) + " failed with Error Code[0x" + System.Convert.ToString((int)this.result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    this.designValue.JogDec = value;
            }
        }

        /// <summary>
        /// Although the description speaks of a profile type, the property is a double and is sent
        /// as 8 bytes under ID 699, so any number can be assigned.
        /// </summary>
        [Description("Sets the type of velocity profile: t-curve or s-curve when in Jog motion for this axis.The default value is 0(T-curve)."), Category("Jog"), DefaultValue(typeof(double), "0")]
        public double JogJerk
        {
            get
            {
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfParJogJerk = 8;
                    Motion.mAcm_GetProperty(this.Handle, 699, ref this.m_ParJogJerk, ref SizeOfParJogJerk);
                }
                return this.m_ParJogJerk;
            }
            set
            {
                this.m_ParJogJerk = value;
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfParJogJerk = sizeof(double);
                    this.result = Motion.mAcm_SetProperty(this.Handle, 699, ref this.m_ParJogJerk, SizeOfParJogJerk);
                    if (this.result == 0)
                    {
                        this.designValue.JogJerk = value;
                    }
                    else if (this.result != ((uint)ErrorCode.ErrorPropertyReadOnly) && this.result != ((uint)ErrorCode.ErrorUndefinedParameter))
                    {
                        // The double is concatenated directly, using the default conversion rather
                        // than DoubleToString.
                        MessageBox.Show("Set JogJerk=" + this.m_ParJogJerk + " failed with Error Code[0x" + System.Convert.ToString((int)this.result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    this.designValue.JogJerk = value;
            }
        }

        /// <summary>
        /// The home speed group, HomeVelLow through HomeJerk, mirrors the jog group with property
        /// IDs 415 to 419 and m_ParHome* backing fields.
        /// </summary>
        [Description("Sets the low velocity (start velocity) when in homing for this axis (Unit: PPU/S). This property value must be smaller than or equal to HomeVelHigh.The default value is 2000."), Category("Home Speed"), DefaultValue(typeof(double), "2000")]
        public double HomeVelLow
        {
            get
            {
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfParHomeVelLow = 8;
                    // The read result is discarded, so a failed driver read returns the previously
                    // cached HomeVelLow.
                    Motion.mAcm_GetProperty(this.Handle, 415, ref this.m_ParHomeVelLow, ref SizeOfParHomeVelLow);
                }
                return this.m_ParHomeVelLow;
            }
            set
            {
                this.m_ParHomeVelLow = value;
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfParHomeVelLow = sizeof(double);
                    // The 8-byte double is passed by ref from the backing field just assigned
                    // above.
                    this.result = Motion.mAcm_SetProperty(this.Handle, 415, ref this.m_ParHomeVelLow, SizeOfParHomeVelLow);
                    if (this.result == 0)
                    {
                        this.designValue.HomeVelLow = value;
                    }
                    else if (this.result != ((uint)ErrorCode.ErrorPropertyReadOnly) && this.result != ((uint)ErrorCode.ErrorUndefinedParameter))
                    {
                        MessageBox.Show("Set HomeVelLow=" + DoubleToString(this.m_ParHomeVelLow) + " failed with Error Code[0x" + System.Convert.ToString((int)this.result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    this.designValue.HomeVelLow = value;
            }
        }

        /// <summary>
        /// HomeVelHigh shares the same setter flow, and designValue.HomeVelHigh changes only on
        /// status 0 while a handle is open.
        /// </summary>
        [Description("Sets the high velocity (driving velocity) when in homing for this axis (Unit:PPU/S). This property value must be smaller than CfgMaxVel and greater than HomeVelLow.The default value is 8000."), Category("Home Speed"), DefaultValue(typeof(double), "8000")]
        public double HomeVelHigh
        {
            get
            {
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfParHomeVelHigh = 8;
                    Motion.mAcm_GetProperty(this.Handle, 416, ref this.m_ParHomeVelHigh, ref SizeOfParHomeVelHigh);
                }
                return this.m_ParHomeVelHigh;
            }
            set
            {
                // The cached value changes before the driver accepts it, so a rejected write still
                // alters what the getter returns without a handle.
                this.m_ParHomeVelHigh = value;
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfParHomeVelHigh = sizeof(double);
                    this.result = Motion.mAcm_SetProperty(this.Handle, 416, ref this.m_ParHomeVelHigh, SizeOfParHomeVelHigh);
                    if (this.result == 0)
                    {
                        this.designValue.HomeVelHigh = value;
                    }
                    else if (this.result != ((uint)ErrorCode.ErrorPropertyReadOnly) && this.result != ((uint)ErrorCode.ErrorUndefinedParameter))
                    {
                        MessageBox.Show("Set HomeVelHigh=" + DoubleToString(this.m_ParHomeVelHigh) + " failed with Error Code[0x" + System.Convert.ToString((int)this.result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    this.designValue.HomeVelHigh = value;
            }
        }

        /// <summary>
        /// HomeAcc is written with property ID 417.
        /// </summary>
        [Description("Sets the acceleration when in homing for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxAcc.The default value is 10000."), Category("Home Speed"), DefaultValue(typeof(double), "10000")]
        public double HomeAcc
        {
            get
            {
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfParHomeAcc = 8;
                    Motion.mAcm_GetProperty(this.Handle, 417, ref this.m_ParHomeAcc, ref SizeOfParHomeAcc);
                }
                return this.m_ParHomeAcc;
            }
            set
            {
                this.m_ParHomeAcc = value;
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfParHomeAcc = sizeof(double);
                    // The status replaces the shared result field, so code that inspects result
                    // afterward sees only this write's outcome.
                    this.result = Motion.mAcm_SetProperty(this.Handle, 417, ref this.m_ParHomeAcc, SizeOfParHomeAcc);
                    if (this.result == 0)
                    {
                        this.designValue.HomeAcc = value;
                    }
                    else if (this.result != ((uint)ErrorCode.ErrorPropertyReadOnly) && this.result != ((uint)ErrorCode.ErrorUndefinedParameter))
                    {
                        MessageBox.Show("Set HomeAcc=" + DoubleToString(this.m_ParHomeAcc) + " failed with Error Code[0x" + System.Convert.ToString((int)this.result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    this.designValue.HomeAcc = value;
            }
        }

        /// <summary>
        /// HomeDec is written with property ID 418 and follows the same success and error paths.
        /// </summary>
        [Description("Sets the deceleration when in homing for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxDec. The default value is 10000."), Category("Home Speed"), DefaultValue(typeof(double), "10000")]
        public double HomeDec
        {
            get
            {
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfParHomeDec = 8;
                    Motion.mAcm_GetProperty(this.Handle, 418, ref this.m_ParHomeDec, ref SizeOfParHomeDec);
                }
                return this.m_ParHomeDec;
            }
            set
            {
                this.m_ParHomeDec = value;
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfParHomeDec = sizeof(double);
                    this.result = Motion.mAcm_SetProperty(this.Handle, 418, ref this.m_ParHomeDec, SizeOfParHomeDec);
                    if (this.result == 0)
                    {
                        // designValue is updated only on success while connected, which keeps it
                        // as the last value the driver took.
                        this.designValue.HomeDec = value;
                    }
                    else if (this.result != ((uint)ErrorCode.ErrorPropertyReadOnly) && this.result != ((uint)ErrorCode.ErrorUndefinedParameter))
                    {
                        MessageBox.Show("Set HomeDec=" + DoubleToString(this.m_ParHomeDec) + " failed with Error Code[0x" + System.Convert.ToString((int)this.result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    this.designValue.HomeDec = value;
            }
        }

        /// <summary>
        /// Like JogJerk, this is a double sent as 8 bytes under property ID 419, and any numeric
        /// value can be assigned.
        /// </summary>
        [Description("Sets the type of velocity profile: t-curve or s-curve when in homing for this axis.The default value is 0(T-curve)."), Category("Home Speed"), DefaultValue(typeof(double), "0")]
        public double HomeJerk
        {
            get
            {
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfParHomeJerk = 8;
                    Motion.mAcm_GetProperty(this.Handle, 419, ref this.m_ParHomeJerk, ref SizeOfParHomeJerk);
                }
                return this.m_ParHomeJerk;
            }
            set
            {
                this.m_ParHomeJerk = value;
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfParHomeJerk = sizeof(double);
                    this.result = Motion.mAcm_SetProperty(this.Handle, 419, ref this.m_ParHomeJerk, SizeOfParHomeJerk);
                    if (this.result == 0)
                    {
                        this.designValue.HomeJerk = value;
                    }
                    else if (this.result != ((uint)ErrorCode.ErrorPropertyReadOnly) && this.result != ((uint)ErrorCode.ErrorUndefinedParameter))
                    {
                        // The value is concatenated directly rather than passed through
                        // DoubleToString.
                        MessageBox.Show("Set HomeJerk=" + this.m_ParHomeJerk + " failed with Error Code[0x" + System.Convert.ToString((int)this.result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    this.designValue.HomeJerk = value;
            }
        }

        /// <summary>
        /// MaxErrorCnt is handled as an ungated double under property ID 700, with a declared
        /// default of 0.
        /// </summary>
        [Description("Sets maximum error count between command position and feedback position for this axis)."), Category("Basic Info"), DefaultValue(typeof(double), "0")]
        public double MaxErrorCnt
        {
            get
            {
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfMaxErrorCnt = 8;
                    // The driver writes straight into m_MaxErrorCnt through the ref argument, and
                    // the status is not checked.
                    Motion.mAcm_GetProperty(this.Handle, 700, ref this.m_MaxErrorCnt, ref SizeOfMaxErrorCnt);
                }
                return this.m_MaxErrorCnt;
            }
            set
            {
                this.m_MaxErrorCnt = value;
                if (this.Handle != System.IntPtr.Zero)
                {
                    uint SizeOfMaxErrorCnt = sizeof(double);
                    // sizeof(double) is 8, matching the size the getter uses for ID 700.
                    this.result = Motion.mAcm_SetProperty(this.Handle, 700, ref this.m_MaxErrorCnt, SizeOfMaxErrorCnt);
                    if (this.result == 0)
                    {
                        this.designValue.MaxErrorCnt = value;
                    }
                    else if (this.result != ((uint)ErrorCode.ErrorPropertyReadOnly) && this.result != ((uint)ErrorCode.ErrorUndefinedParameter))
                    {
                        // Only read-only and undefined-parameter statuses are suppressed; any
                        // other non-zero status produces a modal message box.
                        MessageBox.Show("Set MaxErrorCnt=" + this.m_MaxErrorCnt + " failed with Error Code[0x" + System.Convert.ToString((int)this.result, 16) + "]:" + ((ErrorCode)result), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    this.designValue.MaxErrorCnt = value;
            }
        }
        #endregion
    }
}
