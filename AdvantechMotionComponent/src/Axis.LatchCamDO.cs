/*
 * Adds designer-visible settings to the Axis component for latch buffering, backlash velocity,
 * external pulse input and CAM DO output, each tied to a numeric driver property ID. Every
 * property follows the same path: a capability bit in FtLatchMap, FtBacklashMap, FtExtDriveMap or
 * FtCamDOMap decides whether the feature exists at all. When Handle is non-zero, the getter reads
 * the device through mAcm_GetProperty into an m_ cache field and the setter writes through
 * mAcm_SetProperty. When Handle is zero, only the cache and designValue change. Matching Reset and
 * ShouldSerialize methods share each property's default, so the Windows Forms designer can reset a
 * value and decide whether to write it into designer code.
 */
using Advantech.Motion;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// Motion axis component.
    /// </summary>
    public partial class Axis : System.ComponentModel.Component
    {
        #region Latch

        /// <summary>
        /// Determine if any new value will be applied to property  LatchEnable of Axis component.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeLatchEnable()
        {
            // The designer finds this method by its name. The default depends on capability bit
            // 0x1 of FtLatchMap: without the bit the expected value is NA, with it Disable, and
            // any other value counts as changed and is serialized. The mask is non-negative, so <=
            // 0 acts as == 0. Example: FtLatchMap = 0x6 gives 0x6 & 0x1 = 0, so only a value other
            // than NA is written.
            if ((FtLatchMap & 0x1) <= 0)
                return LatchEnable != LatchEnable.NA;
            else
                return LatchEnable != LatchEnable.Disable;
        }

        /// <summary>
        /// Enables/Disables latch buffer function for this axis.
        /// </summary>
        [Description("Enables/Disables latch buffer function for this axis.")]
        [Category("Latch")]
        public LatchBufEnable LatchBufEnable
        {
            // The getter works in three tiers. It returns NA when bit 0x4 is clear, the live
            // device value when a handle is open, and otherwise the last value cached in
            // m_LatchBufEnable. The device read overwrites the cache through the ref argument, so
            // later reads without a handle return that device value.
            get
            {
                // This check comes before the handle check, so an axis without the capability
                // reports NA even while connected, and no driver call is made. Example: FtLatchMap
                // = 0x9 gives 0x9 & 0x4 = 0, so the result is NA.
                if ((FtLatchMap & 0x4) <= 0) return LatchBufEnable.NA;

                if (this.Handle != IntPtr.Zero)
                {
                    // This is the buffer length for a 32-bit value. It is passed by ref, so the
                    // call may rewrite it, which is why it is a fresh local on every read.
                    uint valBufferEnable = 4;
                    // Property ID 647 carries the latch buffer enable state. This local result
                    // shadows the result that the setters assign, so a read never overwrites the
                    // status of the last set.
                    uint result = Advantech.Motion.Motion.mAcm_GetProperty(Handle, 647, ref m_LatchBufEnable, ref valBufferEnable);
                    // These two codes are turned into NA for display. Any other failure falls
                    // through to the cast of m_LatchBufEnable and shows no message.
                    if (result == 0x8000000A || result == 0x80005002)
                    {
                        return LatchBufEnable.NA;
                    }
                }
                // This is a plain cast of the raw uint. A device value with no matching member
                // still comes back as an undefined LatchBufEnable number rather than an error.
                return (LatchBufEnable)m_LatchBufEnable;
            }
            set
            {
                // The cache is updated before any handle or NA check. Without a handle, the getter
                // therefore returns this value as long as capability bit 0x4 is set, even though
                // the device never received it.
                m_LatchBufEnable = (uint)value;
                // A zero Handle means no device is open. In that case the value only goes to
                // designValue in the else branch.
                if (this.Handle != IntPtr.Zero)
                {
                    // NA is a display-only value, so it is never sent to the driver. designValue
                    // is not updated on this path either, so it keeps its previous setting.
                    if (m_LatchBufEnable.Equals((uint)LatchBufEnable.NA)) return; //this property doesn't need to set
                    uint valBufferEnable = 4;
                    // The driver receives m_LatchBufEnable rather than value, so the cache must be
                    // assigned before this call. The status lands in the shared result rather than
                    // a local.
                    result = Advantech.Motion.Motion.mAcm_SetProperty(Handle, 647, ref m_LatchBufEnable, valBufferEnable);
                    // Only a zero result counts as success. designValue follows only values the
                    // device accepted, while m_LatchBufEnable keeps the requested value either
                    // way.
                    if (result == 0)
                    {
                        designValue.LatchBufEnable = value;
                    }
                    else
                    {
                        // The two codes the getter maps to NA are dropped silently here. Every
                        // other failure opens a modal dialog, which blocks the setter until it is
                        // closed. Example: a result of 0x1F4 is formatted by Convert.ToString(...,
                        // 16) as "0x1f4" (lowercase, no padding), followed by its ErrorCode name,
                        // or by the bare number if ErrorCode has no such member.
                        if (result != 0x8000000A &&
                            result != 0x80005002)
                        {
                            // UI can not be changed while all results are affected by this return code.
                            MessageBox.Show("Set LatchBufEnable=" + m_LatchBufEnable.ToString() + " failed with Error Code[0x"
                                + Convert.ToString((uint)result, 16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    // Without a handle the value is recorded in designValue with no capability
                    // check, so NA or an unsupported setting is kept as given.
                    designValue.LatchBufEnable = value;
                }
            }
        }
        /// <summary>
        /// Reset the property LatchBufEnable's value
        /// </summary>
        public void ResetLatchBufEnable()
        {
            // Reset must pick the same default that ShouldSerializeLatchBufEnable compares
            // against. Otherwise the designer would reset to a value it still treats as modified.
            // Assigning through the property runs the setter, so with an open handle a reset to
            // Disable is written to the device, while a reset to NA is skipped.
            if ((FtLatchMap & 0x4) <= 0)
                this.LatchBufEnable = LatchBufEnable.NA;
            else
                this.LatchBufEnable = LatchBufEnable.Disable;
        }
        /// <summary>
        /// Determine if any new value will be applied to property  LatchBufEnable of Axis component.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeLatchBufEnable()
        {
            // This reads LatchBufEnable through its getter, so with an open handle it compares the
            // device's current value, not just the cached one.
            if ((FtLatchMap & 0x4) <= 0)
                return LatchBufEnable != LatchBufEnable.NA;
            else
                return LatchBufEnable != LatchBufEnable.Disable;
        }

        /// <summary>
        /// Sets the velocity for backlash signal.
        /// </summary>
        [Description("Sets the velocity for backlash signal.")]
        [Category("BackLash")]
        [DefaultValue(typeof(uint), "1000")]
        public uint BacklashVel
        {
            // Unlike the enum properties, this getter does not look at the driver status.
            // m_BacklashVel is returned whether or not the read succeeded.
            get
            {
                // Without bit 0x4 of FtBacklashMap the getter returns 1000, the same number as
                // DefaultValue. The designer therefore treats it as the default and does not
                // serialize it.
                if ((FtBacklashMap & 0x4) <= 0) return 1000;
                if (this.Handle != IntPtr.Zero)
                {
                    uint valBufferMinDistance = 4;
                    // Property ID 630. The read writes straight into m_BacklashVel, so both return
                    // statements hand back the same field.
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, 630, ref m_BacklashVel, ref valBufferMinDistance);
                    return m_BacklashVel;
                }
                return m_BacklashVel;
            }
            set
            {
                // The value is cached first. With an open handle and bit 0x4 clear, the setter
                // returns right after this and leaves designValue unchanged.
                m_BacklashVel = value;
                if (this.Handle != IntPtr.Zero)
                {
                    // Here the capability gate sits inside the handle branch. Without a handle the
                    // value still reaches designValue even when the bit is clear.
                    if ((FtBacklashMap & 0x4) <= 0)
                        return;
                    uint valBufferMinDistance = 4;
                    // This sends the just-cached m_BacklashVel as a 4-byte value under ID 630. A
                    // zero result is the only case that updates designValue.
                    result = Advantech.Motion.Motion.mAcm_SetProperty(Handle, 630, ref m_BacklashVel, valBufferMinDistance);
                    if (result == 0)
                    {
                        designValue.BacklashVel = value;
                    }
                    else
                    {
                        if (result != 0x8000000A &&
                            result != 0x80005002)
                        {
                            // UI can not be changed while all results are affected by this return code.
                            MessageBox.Show("Set BacklashVel=" + m_BacklashVel.ToString() + " failed with Error Code[0x"
                                + Convert.ToString((uint)result, 16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    // This is the no-handle path: only the cache and designValue hold the velocity
                    // until a device is open.
                    designValue.BacklashVel = value;
                }
            }
        }

        /// <summary>
        /// Sets the minimal interval(Unit:Pulse) of latch buffer for this axis.
        /// </summary>
        [Category("Latch")]
        [Description("Sets the minimal interval(Unit:Pulse) of latch buffer for this axis.")]
        [DefaultValue(typeof(uint), "0")]
        public uint LatchBufMinDist
        {
            get
            {
                // When bit 0x8 of FtLatchMap is clear, the getter returns MotionIOUnmapped, a
                // member defined elsewhere in Axis, rather than the declared DefaultValue of 0.
                if ((FtLatchMap & 0x8) <= 0)
                    return MotionIOUnmapped;
                if (this.Handle != IntPtr.Zero)
                {
                    uint valBufferMinDistance = 4;
                    // Property ID 648. The status is not checked, so the field is returned as the
                    // driver left it.
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, 648, ref m_LatchBufMinDist, ref valBufferMinDistance);
                    return m_LatchBufMinDist;
                }
                return m_LatchBufMinDist;
            }
            set
            {
                // The value is cached before the checks. Without a handle it reaches designValue
                // regardless of bit 0x8. With a handle and no capability, the setter stops after
                // caching.
                m_LatchBufMinDist = value;
                if (this.Handle != IntPtr.Zero)
                {
                    if ((FtLatchMap & 0x8) <= 0)
                        return;
                    uint valBufferMinDistance = 4;
                    // This writes the cached minimum distance under ID 648. Success updates
                    // designValue, and failure leaves designValue at its previous value.
                    result = Advantech.Motion.Motion.mAcm_SetProperty(Handle, 648, ref m_LatchBufMinDist, valBufferMinDistance);
                    if (result == 0)
                    {
                        designValue.LatchBufMinDist = value;
                    }
                    else
                    {
                        if (result != 0x8000000A &&
                            result != 0x80005002)
                        {
                            // UI can not be changed while all results are affected by this return code.
                            MessageBox.Show("Set LatchBufMinDist=" + m_LatchBufMinDist.ToString() + " failed with Error Code[0x"
                                + Convert.ToString((uint)result, 16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    designValue.LatchBufMinDist = value;
                }
            }
        }

        /// <summary>
        /// Sets the number of latched data to trigger latch event for this axis.
        /// </summary>
        [Category("Latch")]
        [Description("Sets the number of latched data to trigger latch event for this axis.")]
        [DefaultValue(typeof(uint), "0")]
        public uint LatchBufEventNum
        {
            get
            {
                // When bit 0x10 of FtLatchMap is clear, the getter reports 0. That matches
                // DefaultValue, so the designer does not serialize the property for such an axis.
                if ((FtLatchMap & 0x10) <= 0)
                    return 0;
                if (this.Handle != IntPtr.Zero)
                {
                    uint valBufferMinDistance = 4;
                    // Property ID 649 follows the same unchecked read pattern as LatchBufMinDist:
                    // the cache is returned whether or not the call succeeded.
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, 649, ref m_LatchBufEventNum, ref valBufferMinDistance);
                    return m_LatchBufEventNum;
                }
                return m_LatchBufEventNum;
            }
            set
            {
                m_LatchBufEventNum = value;
                if (this.Handle != IntPtr.Zero)
                {
                    // The capability gate applies only while a handle is open. At design time the
                    // event count is stored in designValue even without bit 0x10.
                    if ((FtLatchMap & 0x10) <= 0)
                        return;
                    uint valBufferMinDistance = 4;
                    result = Advantech.Motion.Motion.mAcm_SetProperty(Handle, 649, ref m_LatchBufEventNum, valBufferMinDistance);
                    if (result == 0)
                    {
                        designValue.LatchBufEventNum = value;
                    }
                    else
                    {
                        if (result != 0x8000000A &&
                            result != 0x80005002)
                        {
                            // UI can not be changed while all results are affected by this return code.
                            MessageBox.Show("Set LatchBufEventNum=" + m_LatchBufEventNum.ToString() + " failed with Error Code[0x"
                                + Convert.ToString((uint)result, 16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    designValue.LatchBufEventNum = value;
                }
            }
        }

        /// <summary>
        /// Sets the source of latch buffer for this axis.
        /// </summary>
        [Category("Latch")]
        [Description("Sets the source of latch buffer for this axis.")]
        public LatchBufSource LatchBufSource
        {
            get
            {
                // Bit 0x20 of FtLatchMap gates the source setting. Without the bit the getter
                // returns NA and makes no driver call.
                if ((FtLatchMap & 0x20) <= 0) return LatchBufSource.NA;
                if (this.Handle != IntPtr.Zero)
                {
                    uint valBufferSource = 4;
                    // Property ID 650. The status is kept in a local, so only the two NA codes
                    // change the return value.
                    uint result = Advantech.Motion.Motion.mAcm_GetProperty(Handle, 650, ref m_LatchBufSource, ref valBufferSource);
                    if (result == 0x8000000A || result == 0x80005002)
                    {
                        return LatchBufSource.NA;
                    }
                }
                return (LatchBufSource)m_LatchBufSource;
            }
            set
            {
                m_LatchBufSource = (uint)value;
                if (this.Handle != IntPtr.Zero)
                {
                    // NA is never sent to the driver, and designValue also stays unchanged on this
                    // path.
                    if (m_LatchBufSource.Equals((uint)LatchBufSource.NA)) return; //this property dosen't need to set 
                    uint valBufferSource = 4;
                    result = Advantech.Motion.Motion.mAcm_SetProperty(Handle, 650, ref m_LatchBufSource, valBufferSource);
                    if (result == 0)
                    {
                        designValue.LatchBufSource = value;
                    }
                    else
                    {
                        if (result != 0x8000000A &&
                            result != 0x80005002)
                        {
                            // UI can not be changed while all results are affected by this return code.
                            MessageBox.Show("Set LatchBufSource=" + m_LatchBufSource.ToString() + " failed with Error Code[0x"
                                + Convert.ToString((uint)result, 16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    designValue.LatchBufSource = value;
                }
            }
        }

        /// <summary>
        /// Reset the property LatchBufSource's value
        /// </summary>
        public void ResetLatchBufSource()
        {
            // default(LatchBufSource) is the enum's zero value. With the capability present, a
            // reset therefore sends 0 to property 650 when a handle is open.
            if ((FtLatchMap & 0x20) <= 0)
                this.LatchBufSource = LatchBufSource.NA;
            else
                this.LatchBufSource = default(LatchBufSource);
        }
        /// <summary>
        /// Determine if any new value will be applied to property  LatchBufSource of Axis component.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeLatchBufSource()
        {
            // This compares against the same two defaults that ResetLatchBufSource assigns.
            // Example: with bit 0x20 set and the device reporting the zero value, it returns false
            // and nothing is serialized.
            if ((FtLatchMap & 0x20) <= 0)
                return LatchBufSource != LatchBufSource.NA;
            else
                return LatchBufSource != default(LatchBufSource);
        }

        /// <summary>
        /// Sets Axis ID of which data to latch from of latch buffer for this axis.
        /// </summary>
        [Category("Latch")]
        [Description("Sets Axis ID of which data to latch from of latch buffer for this axis.")]
        public LatchBufAxisID LatchBufAxisID
        {
            get
            {
                // Bit 0x40 of FtLatchMap gates the axis-ID setting. Without the bit the getter
                // returns NA even while connected.
                if ((FtLatchMap & 0x40) <= 0) return LatchBufAxisID.NA;
                if (this.Handle != IntPtr.Zero)
                {
                    uint valBufferAxisID = 4;
                    // Property ID 651. Either NA code reported by the driver turns into NA, and
                    // other failures return the cached value.
                    uint result = Advantech.Motion.Motion.mAcm_GetProperty(Handle, 651, ref m_LatchBufAxisID, ref valBufferAxisID);
                    if (result == 0x8000000A || result == 0x80005002)
                    {
                        return LatchBufAxisID.NA;
                    }
                }
                return (LatchBufAxisID)m_LatchBufAxisID;
            }
            set
            {
                m_LatchBufAxisID = (uint)value;
                if (this.Handle != IntPtr.Zero)
                {
                    uint valBufferAxisID = 4;
                    // The buffer length is declared above the NA check. This has no effect,
                    // because NA returns before any driver call.
                    if (m_LatchBufAxisID.Equals((uint)LatchBufAxisID.NA)) return; //this property dosen't need to set 
                    // This writes the cached axis ID under ID 651. Only a zero result copies the
                    // value into designValue.
                    result = Advantech.Motion.Motion.mAcm_SetProperty(Handle, 651, ref m_LatchBufAxisID, valBufferAxisID);
                    if (result == 0)
                    {
                        designValue.LatchBufAxisID = value;
                    }
                    else
                    {
                        if (result != 0x8000000A &&
                            result != 0x80005002)
                        {
                            // UI can not be changed while all results are affected by this return code.
                            MessageBox.Show("Set LatchBufAxisID=" + m_LatchBufAxisID.ToString() + " failed with Error Code[0x"
                                + Convert.ToString((uint)result, 16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    designValue.LatchBufAxisID = value;
                }
            }
        }

        /// <summary>
        /// Reset the property LatchBufAxisID's value
        /// </summary>
        public void ResetLatchBufAxisID()
        {
            // The reset value is LATCH_BUF_AX0 when the capability is present.
            // ShouldSerializeLatchBufAxisID must use the same value.
            if ((FtLatchMap & 0x40) <= 0)
                this.LatchBufAxisID = LatchBufAxisID.NA;
            else
                this.LatchBufAxisID = LatchBufAxisID.LATCH_BUF_AX0;
        }
        /// <summary>
        /// Determine if any new value will be applied to property  LatchBufAxisID of Axis component.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeLatchBufAxisID()
        {
            // This reads through the getter, so with an open handle the comparison uses the device
            // value. Example: with bit 0x40 set and the device reporting LATCH_BUF_AX0, it returns
            // false and no designer code is written.
            if ((FtLatchMap & 0x40) <= 0)
                return LatchBufAxisID != LatchBufAxisID.NA;
            else
                return LatchBufAxisID != LatchBufAxisID.LATCH_BUF_AX0;
        }

        /// <summary>
        /// Sets trigger method of latch buffer for this axis.
        /// </summary>
        [Category("Latch")]
        [Description("Sets trigger method of latch buffer for this axis.")]
        public LatchBufEdge LatchBufEdge
        {
            get
            {
                // Bit 0x80 of FtLatchMap gates the trigger-edge setting. Without the bit the
                // getter returns NA.
                if ((FtLatchMap & 0x80) <= 0) return LatchBufEdge.NA;
                if (this.Handle != IntPtr.Zero)
                {
                    uint valBufferEdge = 4;
                    // Property ID 652. Both known codes turn into NA, and any other failure
                    // returns the cached m_LatchBufEdge.
                    uint result = Advantech.Motion.Motion.mAcm_GetProperty(Handle, 652, ref m_LatchBufEdge, ref valBufferEdge);
                    if (result == 0x8000000A || result == 0x80005002)
                    {
                        return LatchBufEdge.NA;
                    }
                }
                return (LatchBufEdge)m_LatchBufEdge;
            }
            set
            {
                m_LatchBufEdge = (uint)value;
                if (this.Handle != IntPtr.Zero)
                {
                    // NA is skipped, so a reset on an axis without the capability never reaches
                    // the driver.
                    if (m_LatchBufEdge.Equals((uint)LatchBufEdge.NA)) return; //this property dosen't need to set 
                    uint valBufferEdge = 4;
                    result = Advantech.Motion.Motion.mAcm_SetProperty(Handle, 652, ref m_LatchBufEdge, valBufferEdge);
                    if (result == 0)
                    {
                        designValue.LatchBufEdge = value;
                    }
                    else
                    {
                        if (result != 0x8000000A &&
                            result != 0x80005002)
                        {
                            // UI can not be changed while all results are affected by this return code.
                            MessageBox.Show("Set LatchBufEdge=" + m_LatchBufEdge.ToString() + " failed with Error Code[0x"
                                + Convert.ToString((uint)result, 16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    designValue.LatchBufEdge = value;
                }
            }
        }
        /// <summary>
        /// Reset the property LatchBufEdge's value
        /// </summary>
        public void ResetLatchBufEdge()
        {
            // Rising is the default only when bit 0x80 is set. ShouldSerializeLatchBufEdge tests
            // the same pair of values.
            if ((FtLatchMap & 0x80) <= 0)
                this.LatchBufEdge = LatchBufEdge.NA;
            else
                this.LatchBufEdge = LatchBufEdge.Rising;
        }
        /// <summary>
        /// Determine if any new value will be applied to property  LatchBufEdge of Axis component.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeLatchBufEdge()
        {
            // With the capability present, only a non-Rising edge is serialized. Without it, only
            // a value other than NA is serialized.
            if ((FtLatchMap & 0x80) <= 0)
                return LatchBufEdge != LatchBufEdge.NA;
            else
                return LatchBufEdge != LatchBufEdge.Rising;
        }
        #endregion

        #region External Drive

        /// <summary>
        /// Sets the pulse input mode for external drive.
        /// </summary>
        [Category("External Drive")]
        [Description("Sets the pulse input mode for external drive.")]
        public ExtPulseInMode ExtPulseInMode
        {
            get
            {
                // The external-drive capability is bit 0x8 of FtExtDriveMap. Without the bit the
                // getter returns NA before touching the driver.
                if ((FtExtDriveMap & 0x8) <= 0)
                    return ExtPulseInMode.NA;
                if (this.Handle != IntPtr.Zero)
                {
                    uint valExtPulseInMode = 4;
                    uint result = Advantech.Motion.Motion.mAcm_GetProperty(Handle, 617, ref m_ExtPulseInMode, ref valExtPulseInMode);
                    // Only 0x8000000A maps to NA here. A read returning 0x80005002 falls through
                    // and returns the cached cast, even though the setter stays silent for both
                    // codes.
                    if (result == 0x8000000A)
                    {
                        return ExtPulseInMode.NA;
                    }
                }
                return (ExtPulseInMode)m_ExtPulseInMode;
            }
            set
            {
                m_ExtPulseInMode = (uint)value;
                if (this.Handle != IntPtr.Zero)
                {
                    // NA is never written. With a handle open, designValue then keeps its previous
                    // mode.
                    if (m_ExtPulseInMode.Equals((uint)ExtPulseInMode.NA)) return; //this property dosen't need to set 
                    uint valExtPulseInMode = 4;
                    // This writes the cached mode as a 4-byte value under property ID 617.
                    result = Advantech.Motion.Motion.mAcm_SetProperty(Handle, 617, ref m_ExtPulseInMode, valExtPulseInMode);
                    if (result == 0)
                    {
                        designValue.ExtPulseInMode = value;
                    }
                    else
                    {
                        // Both codes are silenced on set. Other non-zero results show the modal
                        // error dialog, and m_ExtPulseInMode still holds the rejected value.
                        if (result != 0x8000000A &&
                            result != 0x80005002)
                        {
                            // UI can not be changed while all results are affected by this return code.
                            MessageBox.Show("Set ExtPulseInMode=" + m_ExtPulseInMode.ToString() + " failed with Error Code[0x"
                                + Convert.ToString((uint)result, 16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    designValue.ExtPulseInMode = value;
                }
            }
        }
        /// <summary>
        /// Reset the property ExtPulseInMode's value
        /// </summary>
        public void ResetExtPulseInMode()
        {
            //ExtPulseInMode propety set to ExtPulseInMode.NA when:
            //1. no cap 
            //Property set to ExtPulseInMode.AB_4X when:
            //1. have cap
            if ((FtExtDriveMap & 0x8) <= 0)
                this.ExtPulseInMode = ExtPulseInMode.NA;
            else
                this.ExtPulseInMode = ExtPulseInMode.AB_4X;
        }
        /// <summary>
        /// Determine if any new value will be applied to property  ExtPulseInMode of Axis component.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeExtPulseInMode()
        {
            //Cap not exist
            if ((FtExtDriveMap & 0x8) <= 0)
                return ExtPulseInMode != ExtPulseInMode.NA;
            else
            //Cap exist
                return ExtPulseInMode != ExtPulseInMode.AB_4X;
        }
        #endregion

        #region CAMDO
        //CAMDO function

        /// <summary>
        /// Enables/Disables CAM DO function for this axis.
        /// </summary>
        [Category("CAMDO")]
        [Description("Enables/Disables CAM DO function for this axis.")]
        public CamDOEnable CamDOEnable
        {
            get
            {
                // Bit 0x1 of FtCamDOMap gates CAM DO enable. Without the bit the getter reports
                // NA.
                if ((FtCamDOMap & 0x1) <= 0)
                    return CamDOEnable.NA;

                if (this.Handle != IntPtr.Zero)
                {
                    uint valCamDOEnable = 4;
                    // Property ID 622. Only 0x8000000A is treated as NA on this read.
                    uint result = Advantech.Motion.Motion.mAcm_GetProperty(Handle, 622, ref m_CamDOEnable, ref valCamDOEnable);
                    if (result == 0x8000000A)
                    {
                        return CamDOEnable.NA;
                    }
                }
                return (CamDOEnable)m_CamDOEnable;
            }
            set
            {
                m_CamDOEnable = (uint)value;
                if (this.Handle != IntPtr.Zero)
                {
                    // NA is skipped on the device path, so designValue keeps its previous setting.
                    if (m_CamDOEnable.Equals((uint)CamDOEnable.NA)) return; //this property dosen't need to set 
                    uint valCamDOEnable = 4;
                    result = Advantech.Motion.Motion.mAcm_SetProperty(Handle, 622, ref m_CamDOEnable, valCamDOEnable);
                    if (result == 0)
                    {
                        designValue.CamDOEnable = value;
                    }
                    else
                    {
                        if (result != 0x8000000A &&
                            result != 0x80005002)
                        {
                            // UI can not be changed while all results are affected by this return code.
                            MessageBox.Show("Set CamDOEnable=" + m_CamDOEnable.ToString() + " failed with Error Code[0x"
                                + Convert.ToString((uint)result, 16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    designValue.CamDOEnable = value;
                }
            }
        }

        /// <summary>
        /// Reset the property CamDOEnable's value
        /// </summary>
        public void ResetCamDOEnable()
        {
            // The reset default is Disable when the capability exists. ShouldSerializeCamDOEnable
            // must use the same value, or a reset property would still be serialized.
            if ((FtCamDOMap & 0x1) <= 0)
                this.CamDOEnable = CamDOEnable.NA;
            else
                this.CamDOEnable = CamDOEnable.Disable;
        }
        /// <summary>
        /// Determine if any new value will be applied to property  CamDOEnable of Axis component.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeCamDOEnable()
        {
            // Example: with bit 0x1 set and the device reporting Enable, this returns true and the
            // value is written to designer code.
            if ((FtCamDOMap & 0x1) <= 0)
                return CamDOEnable != CamDOEnable.NA;
            else
                return CamDOEnable != CamDOEnable.Disable;
        }

        /// <summary>
        /// Sets the active logic for CAM DO signal.
        /// </summary>
        [Category("CAMDO")]
        [Description("Sets the active logic for CAM DO signal.")]
        public CamDOLogic CamDOLogic
        {
            get
            {
                // Bit 0x2 of FtCamDOMap gates the active-logic setting. Without the bit the getter
                // returns NA.
                if ((FtCamDOMap & 0x2) <= 0)
                    return CamDOLogic.NA;

                if (this.Handle != IntPtr.Zero)
                {
                    uint valCamDOLogic = 4;
                    // Property ID 628. Only 0x8000000A is turned into NA here, and other failures
                    // return the cached m_CamDOLogic.
                    uint result = Advantech.Motion.Motion.mAcm_GetProperty(Handle, 628, ref m_CamDOLogic, ref valCamDOLogic);
                    if (result == 0x8000000A)
                    {
                        return CamDOLogic.NA;
                    }
                }
                return (CamDOLogic)m_CamDOLogic;
            }
            set
            {
                m_CamDOLogic = (uint)value;
                if (this.Handle != IntPtr.Zero)
                {
                    // NA is never sent, so a reset on an axis without the capability leaves the
                    // device untouched.
                    if (m_CamDOLogic.Equals((uint)CamDOLogic.NA)) return; //this property dosen't need to set 
                    uint valCamDOLogic = 4;
                    result = Advantech.Motion.Motion.mAcm_SetProperty(Handle, 628, ref m_CamDOLogic, valCamDOLogic);
                    if (result == 0)
                    {
                        designValue.CamDOLogic = value;
                    }
                    else
                    {
                        if (result != 0x8000000A &&
                            result != 0x80005002)
                        {
                            // UI can not be changed while all results are affected by this return code.
                            MessageBox.Show("Set CamDOLogic=" + m_CamDOLogic.ToString() + " failed with Error Code[0x"
                                + Convert.ToString((uint)result, 16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    designValue.CamDOLogic = value;
                }
            }
        }
        /// <summary>
        /// Reset the property CamDOLogic's value
        /// </summary>
        public void ResetCamDOLogic()
        {
            // ACTIVE_LOW is the default when bit 0x2 is set. ShouldSerializeCamDOLogic compares
            // against the same value.
            if ((FtCamDOMap & 0x2) <= 0)
                this.CamDOLogic = CamDOLogic.NA;
            else
                this.CamDOLogic = CamDOLogic.ACTIVE_LOW;
        }
        /// <summary>
        /// Determine if any new value will be applied to property  CamDOLogic of Axis component.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeCamDOLogic()
        {
            // The designer writes CamDOLogic only when it differs from the default chosen by the
            // capability bit.
            if ((FtCamDOMap & 0x2) <= 0)
                return CamDOLogic != CamDOLogic.NA;
            else
                return CamDOLogic != CamDOLogic.ACTIVE_LOW;
        }

        /// <summary>
        /// Sets the low limit for CAM DO signal.
        /// </summary>
        [Description("Sets the low limit for CAM DO signal.")]
        [Category("CAMDO")]
        [DefaultValue(typeof(int), "10000")]
        public int CamDOLoLimit
        {
            get
            {
                // When bit 0x8 of FtCamDOMap is clear, the getter returns 10000, matching
                // DefaultValue, so the designer treats the property as unchanged.
                if ((FtCamDOMap & 0x8) <= 0)
                    return 10000;

                if (this.Handle != IntPtr.Zero)
                {
                    uint valCamDOLoLimit = 4;
                    // Property ID 623 is read into a signed int field. The status is ignored, and
                    // the cache is returned either way.
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, 623, ref m_CamDOLoLimit, ref valCamDOLoLimit);
                    return m_CamDOLoLimit;
                }
                return m_CamDOLoLimit;
            }
            set
            {
                // The low limit is cached first. Neither this setter nor CamDOHiLimit compares the
                // two limits, so any ordering between them is left to the driver.
                m_CamDOLoLimit = value;
                if (this.Handle != IntPtr.Zero)
                {
                    // With a handle open and no capability, the setter returns after caching. At
                    // design time the value still reaches designValue.
                    if ((FtCamDOMap & 0x8) <= 0)
                        return;
                    uint valCamDOLoLimit = 4;
                    // This writes the cached signed limit under ID 623. designValue is updated
                    // only on a zero result.
                    result = Advantech.Motion.Motion.mAcm_SetProperty(Handle, 623, ref m_CamDOLoLimit, valCamDOLoLimit);
                    if (result == 0)
                    {
                        designValue.CamDOLoLimit = value;
                    }
                    else
                    {
                        if (result != 0x8000000A &&
                            result != 0x80005002)
                        {
                            // UI can not be changed while all results are affected by this return code.
                            MessageBox.Show("Set CamDOLoLimit=" + m_CamDOLoLimit.ToString() + " failed with Error Code[0x"
                                + Convert.ToString((uint)result, 16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    designValue.CamDOLoLimit = value;
                }
            }
        }

        /// <summary>
        /// Sets the high limit for CAM DO signal.
        /// </summary>
        [Description("Sets the high limit for CAM DO signal.")]
        [Category("CAMDO")]
        [DefaultValue(typeof(int), "20000")]
        public int CamDOHiLimit
        {
            get
            {
                // When bit 0x10 is clear, the getter returns 20000, matching DefaultValue.
                if ((FtCamDOMap & 0x10) <= 0)
                    return 20000;

                if (this.Handle != IntPtr.Zero)
                {
                    uint valCamDOHiLimit = 4;
                    // Property ID 624 uses the same unchecked read as CamDOLoLimit: the field is
                    // returned as the driver left it.
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, 624, ref m_CamDOHiLimit, ref valCamDOHiLimit);
                    return m_CamDOHiLimit;
                }
                return m_CamDOHiLimit;
            }
            set
            {
                m_CamDOHiLimit = value;
                if (this.Handle != IntPtr.Zero)
                {
                    // The capability gate applies only with a handle open. Without one,
                    // designValue receives the high limit unconditionally.
                    if ((FtCamDOMap & 0x10) <= 0)
                        return;
                    uint valCamDOHiLimit = 4;
                    result = Advantech.Motion.Motion.mAcm_SetProperty(Handle, 624, ref m_CamDOHiLimit, valCamDOHiLimit);
                    if (result == 0)
                    {
                        designValue.CamDOHiLimit = value;
                    }
                    else
                    {
                        if (result != 0x8000000A &&
                            result != 0x80005002)
                        {
                            // UI can not be changed while all results are affected by this return code.
                            MessageBox.Show("Set CamDOHiLimit=" + m_CamDOHiLimit.ToString() + " failed with Error Code[0x"
                                + Convert.ToString((uint)result, 16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    designValue.CamDOHiLimit = value;
                }
            }
        }

        /// <summary>
        /// Sets the mode for CAM DO signal.
        /// </summary>
        [Category("CAMDO")]
        [Description("Sets the mode for CAM DO signal.")]
        public CamDOMode CamDOMode
        {
            get
            {
                // Bit 0x20 of FtCamDOMap gates the CAM DO mode. Without the bit the getter reports
                // NA.
                if ((FtCamDOMap & 0x20) <= 0)
                    return CamDOMode.NA;

                if (this.Handle != IntPtr.Zero)
                {
                    uint valCamDOMode = 4;
                    // Property ID 625. Only 0x8000000A is mapped to NA on this read.
                    uint result = Advantech.Motion.Motion.mAcm_GetProperty(Handle, 625, ref m_CamDOMode, ref valCamDOMode);
                    if (result == 0x8000000A)
                    {
                        return CamDOMode.NA;
                    }
                }
                return (CamDOMode)m_CamDOMode;
            }
            set
            {
                m_CamDOMode = (uint)value;
                if (this.Handle != IntPtr.Zero)
                {
                    // NA is never sent to the driver, and designValue keeps its previous mode.
                    if (m_CamDOMode.Equals((uint)CamDOMode.NA)) return; //this property dosen't need to set 
                    uint valCamDOMode = 4;
                    result = Advantech.Motion.Motion.mAcm_SetProperty(Handle, 625, ref m_CamDOMode, valCamDOMode);
                    if (result == 0)
                    {
                        designValue.CamDOMode = value;
                    }
                    else
                    {
                        if (result != 0x8000000A &&
                            result != 0x80005002)
                        {
                            // UI can not be changed while all results are affected by this return code.
                            MessageBox.Show("Set CamDOMode=" + m_CamDOMode.ToString() + " failed with Error Code[0x"
                                + Convert.ToString((uint)result, 16) + "]:" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    designValue.CamDOMode = value;
                }
            }
        }
        /// <summary>
        /// Reset the property CamDOMode's value
        /// </summary>
        public void ResetCamDOMode()
        {
            // The reset value is CamDOByPosition when the capability exists, matching
            // ShouldSerializeCamDOMode.
            if ((FtCamDOMap & 0x20) <= 0)
                this.CamDOMode = CamDOMode.NA;
            else
                this.CamDOMode = CamDOMode.CamDOByPosition;
        }
        /// <summary>
        /// Determine if any new value will be applied to property  CamDOMode of Axis component.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeCamDOMode()
        {
            // This compares against the defaults that ResetCamDOMode assigns. Example: with bit
            // 0x20 set and the device in CamDOByPosition, it returns false, so the mode is not
            // serialized.
            if ((FtCamDOMap & 0x20) <= 0)
                return CamDOMode != CamDOMode.NA;
            else
                return CamDOMode != CamDOMode.CamDOByPosition;
        }
        #endregion
    }
}
