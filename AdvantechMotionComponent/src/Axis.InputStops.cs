/*
 * Exposes the stop-input settings for inputs IN1, IN2, IN4 and IN5, plus three homing settings, of
 * an Axis component as designer-visible properties. Each property keeps a backing m_ field. When
 * Handle is non-zero, the getter refreshes that field from the device through
 * Motion.mAcm_GetProperty and the setter pushes it through Motion.mAcm_SetProperty; with a zero
 * Handle both touch only the field. A successful write, or any write made without a handle, is
 * mirrored into designValue, while failures other than the two not-initialized codes raise a
 * MessageBox. Stop properties first test a feature bit in a per-input mask (FtIN1Map, FtIN2Map,
 * FtIN4Map, FtIN5Map) and report Unsupported when it is clear. Paired ResetX and ShouldSerializeX
 * methods follow the ComponentModel naming convention, so the designer can restore each value and
 * decide whether to persist it.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Design;
using System.Drawing.Design;

namespace Advantech.MotionComponent
{
	using Advantech.Motion;

	#region Axis

	/// <summary>
	/// This control will presents a machine axis, it can be configured what 
	/// group and device the axis is located, and what's physical slot (PCI Bus-based) 
	/// device, also can specify the logical number of virtual or EtherCAT bus-based device. 
	/// </summary>
	public partial class Axis : Component
	{
		#region IN1 Stop

        #region IN1 StopLogic
        /// <summary>
        /// Active logic of the IN1 stop input, the only IN1 setting in this file. The enum is held
        /// as a uint in m_IN1StopLogic because the device property calls exchange a 4-byte value by
        /// reference.
        /// </summary>
        [Category("IN1 Stop")]
        [Description("Sets the active logic for IN1 Stop signal")]
        public IN1StopLogic IN1StopLogic 
		{
            get
            {
                // The feature test runs before any device access. An axis whose FtIN1Map lacks the
                // stop-logic bit therefore always reads Unsupported, whatever the field or device
                // holds; for example, an FtIN1Map of 0 gives Unsupported. A masked result of zero
                // or below counts as missing.
                if ((FtIN1Map & (int)DioFeatrue.PROPERTYID_STOPLOGIC) <= 0) 
                {
                    return IN1StopLogic.Unsupported;
                }
                // A non-zero Handle means there is a device to read. Otherwise the value last
                // stored by the setter is returned.
                if (Handle != IntPtr.Zero)
                {
                    // Marshal.SizeOf(typeof(uint)) is 4, the buffer size passed to the property
                    // call.
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    // The call writes straight into m_IN1StopLogic and its return code is not
                    // inspected. If the read fails, whatever the field already held is what gets
                    // returned.
                    Motion.mAcm_GetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_IN1_STOPLOGIC, ref m_IN1StopLogic, ref valSize);
                    return (IN1StopLogic)m_IN1StopLogic;
                }
                else
                {
                    // Without a device, the cached field is the only source of the value.
                    return (IN1StopLogic)m_IN1StopLogic;
                }
            }
            set
            {

                // The field takes the new value before any check. It keeps that value even when
                // the device write below is skipped or fails, until a later getter call with a
                // handle overwrites it from the device.
                m_IN1StopLogic = (uint)value;

                if (Handle != IntPtr.Zero)
                {
                    // Unsupported is a marker, not a device setting. With a handle it stays in the
                    // field but is neither sent to the device nor copied to designValue.
                    if (m_IN1StopLogic == (uint)IN1StopLogic.Unsupported)
                    {
                        return;
                    }
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    // result is a class member rather than a local, so after this call it holds
                    // the code of the most recent setter call made on any of these properties.
                    result = Motion.mAcm_SetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_IN1_STOPLOGIC, ref m_IN1StopLogic, (uint)valSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        // designValue is updated only when the device accepts the value. After a
                        // failed write it can therefore differ from m_IN1StopLogic.
                        designValue.IN1StopLogic = value;
                    }
                    else if (result != (uint)ErrorCode.DeviceNotInitialized && result != (uint)ErrorCode.AxisNotInitializeError)
                    {
                        // The two not-initialized codes produce no message and leave designValue
                        // unchanged; every other failure is shown. The code is printed with
                        // Convert.ToString(long, 16), which gives lowercase hex without leading
                        // zeros (a code of 255 appears as "[0xff]"). It is followed by the
                        // ErrorCode name, or by the plain number when the enum has no matching
                        // member.
                        MessageBox.Show("Set IN1StopLogic=" + m_IN1StopLogic.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // With no handle the value is accepted as given, Unsupported included, and
                    // recorded as the design value.
                    designValue.IN1StopLogic = value;
                }
            }
        }

        /// <summary>
        /// Restores the default that ShouldSerializeIN1StopLogic treats as not worth persisting:
        /// ActiveLow when the feature bit is set, Unsupported otherwise. Because it goes through
        /// the property setter, a device write happens when a handle exists, except for
        /// Unsupported, which the setter skips.
        /// </summary>
        public void ResetIN1StopLogic()
        {
            if ((FtIN1Map & (int)DioFeatrue.PROPERTYID_STOPLOGIC) <= 0)
            {
                IN1StopLogic = IN1StopLogic.Unsupported;
            }
            else
            {
                IN1StopLogic = IN1StopLogic.ActiveLow;
            }
        }

        /// <summary>
        /// True only when the current value differs from the ResetIN1StopLogic default, so both
        /// methods must change together. When the feature bit is clear the getter already returns
        /// Unsupported, so the first branch always yields false.
        /// </summary>
        public bool ShouldSerializeIN1StopLogic()
        {
            if ((FtIN1Map & (int)DioFeatrue.PROPERTYID_STOPLOGIC) <= 0)
            {
                return IN1StopLogic != IN1StopLogic.Unsupported;
            }
            // With a handle, this comparison reads the device through the getter, so whether the
            // value is persisted depends on the live device setting.
            return IN1StopLogic != IN1StopLogic.ActiveLow;//same with "ResetIN1StopLogic()"
        }
        #endregion
        #endregion


        #region IN2 Stop

        #region IN2 StopReact
        /// <summary>
        /// Reaction mode of the IN2 stop input. It uses the same read/write pattern as IN1StopLogic
        /// but is gated by the stop-react bit of FtIN2Map and uses the IN2 stop-react device
        /// property.
        /// </summary>
        [Category("IN2 Stop")]
        [Description("Sets the IN2 reacting mode for Stop signal.")]
        public IN2StopReact IN2StopReact
        {
            get
            {
                // Each IN2 property checks its own bit in FtIN2Map. React, enable and logic can
                // therefore be Unsupported independently on the same axis.
                if ((FtIN2Map & (int)DioFeatrue.PROPERTYID_STOPREACT) <= 0)
                {
                    return IN2StopReact.Unsupported;
                }
                if (Handle != IntPtr.Zero)
                {
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    // As with IN1, the read's return code is dropped, so a failed read returns the
                    // cached m_IN2StopReact.
                    Motion.mAcm_GetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_IN2_STOPREACT, ref m_IN2StopReact, ref valSize);
                    return (IN2StopReact)m_IN2StopReact;
                }
                else
                {
                    return (IN2StopReact)m_IN2StopReact;
                }
            }
            set
            {
                // The value is stored before the handle check, so a rejected device write still
                // leaves it in the field until the next read with a handle.
                m_IN2StopReact = (uint)value;

                if (Handle != IntPtr.Zero)
                {
                    // With a handle, Unsupported is kept locally but never written to the device
                    // or to designValue.
                    if (m_IN2StopReact == (uint)IN2StopReact.Unsupported)
                    {
                        return;
                    }
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    result = Motion.mAcm_SetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_IN2_STOPREACT, ref m_IN2StopReact, (uint)valSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        // Only a successful device write updates the design value.
                        designValue.IN2StopReact = value;
                    }
                    else if (result != (uint)ErrorCode.DeviceNotInitialized && result != (uint)ErrorCode.AxisNotInitializeError)
                    {
                        MessageBox.Show("Set IN2StopReact=" + m_IN2StopReact.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // Offline, the value goes straight to designValue, including Unsupported.
                    designValue.IN2StopReact = value;
                }
            }
        }

        /// <summary>
        /// Decel is the restore default when the react feature exists.
        /// </summary>
        public void ResetIN2StopReact()
        {
            if ((FtIN2Map & (int)DioFeatrue.PROPERTYID_STOPREACT) <= 0)
            {
                IN2StopReact = IN2StopReact.Unsupported;
            }
            else
            {
                IN2StopReact = IN2StopReact.Decel;
            }
        }

        /// <summary>
        /// The serialization default must match ResetIN2StopReact. Decel when the feature bit is
        /// set, Unsupported otherwise.
        /// </summary>
        public bool ShouldSerializeIN2StopReact()
        {
            // This branch can only return false, because the getter reports Unsupported whenever
            // this bit is clear.
            if ((FtIN2Map & (int)DioFeatrue.PROPERTYID_STOPREACT) <= 0)
            {
                return IN2StopReact != IN2StopReact.Unsupported;
            }
            return IN2StopReact != IN2StopReact.Decel;//same with "ResetIN2StopReact()"
        }
        #endregion

        #region IN2 StopEnable
        /// <summary>
        /// Switches the IN2 stop function on or off, gated by the stop-enable bit of FtIN2Map and
        /// read and written through the IN2 stop-enable device property.
        /// </summary>
        [Category("IN2 Stop")]
        [Description("Enables/Disables motion IN2 Stop function for this axis")]
        public IN2StopEnable IN2StopEnable
        {
            get
            {
                // A clear stop-enable bit makes the getter return Unsupported without touching the
                // device or the field.
                if ((FtIN2Map & (int)DioFeatrue.PROPERTYID_STOPENABLE) <= 0)
                {
                    return IN2StopEnable.Unsupported;
                }
                if (Handle != IntPtr.Zero)
                {
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    // The read result is not checked; a failed read leaves the earlier cached
                    // value to be returned.
                    Motion.mAcm_GetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_IN2_STOPENABLE, ref m_IN2StopEnable, ref valSize);
                    return (IN2StopEnable)m_IN2StopEnable;
                }
                else
                {
                    return (IN2StopEnable)m_IN2StopEnable;
                }
            }
            set
            {

                // The field is assigned first, as in the other setters, so it reflects the request
                // even if the device rejects it.
                m_IN2StopEnable = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    // The size is computed above, but an Unsupported value returns here before any
                    // device call is made.
                    if (m_IN2StopEnable == (uint)IN2StopEnable.Unsupported) 
                    {
                        return;
                    }
                    result = Motion.mAcm_SetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_IN2_STOPENABLE, ref m_IN2StopEnable, (uint)valSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        // designValue follows the device only on success.
                        designValue.IN2StopEnable = value;
                    }
                    else if (result != (uint)ErrorCode.DeviceNotInitialized && result != (uint)ErrorCode.AxisNotInitializeError)
                    {
                        MessageBox.Show("Set IN2StopEnable=" + m_IN2StopEnable.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.IN2StopEnable = value;
                }
            }
        }

        /// <summary>
        /// Disable is the restore default when the enable feature exists, so resetting turns the
        /// IN2 stop function off on a connected device.
        /// </summary>
        public void ResetIN2StopEnable()
        {
            if ((FtIN2Map & (int)DioFeatrue.PROPERTYID_STOPENABLE) <= 0)
            {
                IN2StopEnable = IN2StopEnable.Unsupported;
            }
            else
            {
                IN2StopEnable = IN2StopEnable.Disable;
            }
        }

        /// <summary>
        /// Persisted only when the value is something other than Disable. When the bit is clear the
        /// first branch gives false, because the getter returns Unsupported.
        /// </summary>
        public bool ShouldSerializeIN2StopEnable()
        {
            if ((FtIN2Map & (int)DioFeatrue.PROPERTYID_STOPENABLE) <= 0)
            {
                return IN2StopEnable != IN2StopEnable.Unsupported;
            }
            return IN2StopEnable != IN2StopEnable.Disable;//same with "ResetIN2StopEnable()"
        }
        #endregion

        #region IN2 StopLogic
        /// <summary>
        /// Active logic of the IN2 stop input, gated by the stop-logic bit of FtIN2Map.
        /// </summary>
        [Category("IN2 Stop")]
        [Description("Sets the active logic for IN2 Stop signal")]
        public IN2StopLogic IN2StopLogic
        {
            get
            {
                // A clear stop-logic bit returns Unsupported regardless of the field or device.
                if ((FtIN2Map & (int)DioFeatrue.PROPERTYID_STOPLOGIC) <= 0)
                {
                    return IN2StopLogic.Unsupported;
                }
                if (Handle != IntPtr.Zero)
                {
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    // Failure of this read is not detected, so the cached field is returned in
                    // that case.
                    Motion.mAcm_GetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_IN2_STOPLOGIC, ref m_IN2StopLogic, ref valSize);
                    return (IN2StopLogic)m_IN2StopLogic;
                }
                else
                {
                    return (IN2StopLogic)m_IN2StopLogic;
                }
            }
            set
            {
                // Stored before the handle check; see IN1StopLogic for how this interacts with
                // failed writes.
                m_IN2StopLogic = (uint)value;

                if (Handle != IntPtr.Zero)
                {
                    // Unsupported is not sent to the device.
                    if (m_IN2StopLogic == (uint)IN2StopLogic.Unsupported)
                    {
                        return;
                    }
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    result = Motion.mAcm_SetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_IN2_STOPLOGIC, ref m_IN2StopLogic, (uint)valSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.IN2StopLogic = value;
                    }
                    else if (result != (uint)ErrorCode.DeviceNotInitialized && result != (uint)ErrorCode.AxisNotInitializeError)
                    {
                        MessageBox.Show("Set IN2StopLogic=" + m_IN2StopLogic.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.IN2StopLogic = value;
                }
            }
        }

        /// <summary>
        /// ActiveLow is the restore default for IN2 logic, the same as for IN1, IN4 and IN5.
        /// </summary>
        public void ResetIN2StopLogic()
        {
            if ((FtIN2Map & (int)DioFeatrue.PROPERTYID_STOPLOGIC) <= 0)
            {
                IN2StopLogic = IN2StopLogic.Unsupported;
            }
            else
            {
                IN2StopLogic = IN2StopLogic.ActiveLow;
            }
        }

        /// <summary>
        /// True only when the value differs from the ResetIN2StopLogic default; the unsupported
        /// branch always gives false.
        /// </summary>
        public bool ShouldSerializeIN2StopLogic()
        {
            if ((FtIN2Map & (int)DioFeatrue.PROPERTYID_STOPLOGIC) <= 0)
            {
                return IN2StopLogic != IN2StopLogic.Unsupported;
            }
            return IN2StopLogic != IN2StopLogic.ActiveLow;//same with "ResetIN2StopLogic()"
        }
        #endregion
        #endregion


        #region IN4 Stop

        #region IN4 StopReact
        /// <summary>
        /// Reaction mode of the IN4 stop input, gated by the stop-react bit of FtIN4Map.
        /// </summary>
        [Category("IN4 Stop")]
        [Description("Sets the IN4 reacting mode for Stop signal.")]
        public IN4StopReact IN4StopReact
        {
            get
            {
                // The feature bit is checked before the device, so an axis without it reports
                // Unsupported even when a handle exists.
                if ((FtIN4Map & (int)DioFeatrue.PROPERTYID_STOPREACT) <= 0)
                {
                    return IN4StopReact.Unsupported;
                }

                if (Handle != IntPtr.Zero)
                {
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    // The read writes into m_IN4StopReact; its result is ignored, so a failed read
                    // returns the old cached value.
                    Motion.mAcm_GetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_IN4_STOPREACT, ref m_IN4StopReact, ref valSize);
                    return (IN4StopReact)m_IN4StopReact;
                }
                else
                {
                    return (IN4StopReact)m_IN4StopReact;
                }
            }
            set
            {
                // The field holds the requested value even if the write is skipped or fails.
                m_IN4StopReact = (uint)value;

                if (Handle != IntPtr.Zero)
                {
                    // Unsupported is a marker and is never written to the device.
                    if (m_IN4StopReact == (uint)IN4StopReact.Unsupported)
                    {
                        return;
                    }
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    result = Motion.mAcm_SetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_IN4_STOPREACT, ref m_IN4StopReact, (uint)valSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        // Only device-accepted values reach designValue.
                        designValue.IN4StopReact = value;
                    }
                    else if (result != (uint)ErrorCode.DeviceNotInitialized && result != (uint)ErrorCode.AxisNotInitializeError)
                    {
                        MessageBox.Show("Set IN4StopReact=" + m_IN4StopReact.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // Without a handle, every value, Unsupported included, is recorded as the
                    // design value.
                    designValue.IN4StopReact = value;
                }
            }
        }

        /// <summary>
        /// Decel is the restore default when the react feature exists; Unsupported otherwise.
        /// </summary>
        public void ResetIN4StopReact()
        {
            if ((FtIN4Map & (int)DioFeatrue.PROPERTYID_STOPREACT) <= 0)
            {
                IN4StopReact = IN4StopReact.Unsupported;
            }
            else
            {
                IN4StopReact = IN4StopReact.Decel;
            }
        }

        /// <summary>
        /// The serialization default must match ResetIN4StopReact.
        /// </summary>
        public bool ShouldSerializeIN4StopReact()
        {
            // This branch always yields false, since the getter returns Unsupported when the bit
            // is clear.
            if ((FtIN4Map & (int)DioFeatrue.PROPERTYID_STOPREACT) <= 0)
            {
                return IN4StopReact != IN4StopReact.Unsupported;
            }
            return IN4StopReact != IN4StopReact.Decel;//same with "ResetIN4StopReact()"
        }
        #endregion

        #region IN4 StopEnable
        /// <summary>
        /// Enables or disables the IN4 stop function, gated by the stop-enable bit of FtIN4Map.
        /// </summary>
        [Category("IN4 Stop")]
        [Description("Enables/Disables motion IN4 Stop function for this axis")]
        public IN4StopEnable IN4StopEnable
        {
            get
            {
                // A clear bit reports Unsupported without reading the device.
                if ((FtIN4Map & (int)DioFeatrue.PROPERTYID_STOPENABLE) <= 0)
                {
                    return IN4StopEnable.Unsupported;
                }

                if (Handle != IntPtr.Zero)
                {
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    // An unchecked read; failure leaves the cached enable state to be returned.
                    Motion.mAcm_GetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_IN4_STOPENABLE, ref m_IN4StopEnable, ref valSize);
                    return (IN4StopEnable)m_IN4StopEnable;
                }
                else
                {
                    return (IN4StopEnable)m_IN4StopEnable;
                }
            }
            set
            {
                m_IN4StopEnable = (uint)value;

                if (Handle != IntPtr.Zero)
                {
                    // With a handle, Unsupported is stored only in the field and nothing is sent.
                    if (m_IN4StopEnable == (uint)IN4StopEnable.Unsupported)
                    {
                        return;
                    }
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    result = Motion.mAcm_SetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_IN4_STOPENABLE, ref m_IN4StopEnable, (uint)valSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.IN4StopEnable = value;
                    }
                    else if (result != (uint)ErrorCode.DeviceNotInitialized && result != (uint)ErrorCode.AxisNotInitializeError)
                    {
                        MessageBox.Show("Set IN4StopEnable=" + m_IN4StopEnable.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.IN4StopEnable = value;
                }
            }
        }

        /// <summary>
        /// Disable is the restore default, so a reset switches the IN4 stop function off on a
        /// connected device.
        /// </summary>
        public void ResetIN4StopEnable()
        {
            if ((FtIN4Map & (int)DioFeatrue.PROPERTYID_STOPENABLE) <= 0)
            {
                IN4StopEnable = IN4StopEnable.Unsupported;
            }
            else
            {
                IN4StopEnable = IN4StopEnable.Disable;
            }
        }

        /// <summary>
        /// The value is persisted only when it is not Disable; the unsupported branch always
        /// returns false.
        /// </summary>
        public bool ShouldSerializeIN4StopEnable()
        {
            if ((FtIN4Map & (int)DioFeatrue.PROPERTYID_STOPENABLE) <= 0)
            {
                return IN4StopEnable != IN4StopEnable.Unsupported;
            }
            return IN4StopEnable != IN4StopEnable.Disable;//same with "ResetIN4StopEnable()"
        }
        #endregion 

        #region IN4 StopLogic

        /// <summary>
        /// Active logic of the IN4 stop input, gated by the stop-logic bit of FtIN4Map.
        /// </summary>
        [Category("IN4 Stop")]
        [Description("Sets the active logic for IN4 Stop signal")]
        public IN4StopLogic IN4StopLogic
        {
            get
            {
                // Reports Unsupported when the stop-logic feature is absent, before any device
                // access.
                if ((FtIN4Map & (int)DioFeatrue.PROPERTYID_STOPLOGIC) <= 0)
                {
                    return IN4StopLogic.Unsupported;
                }

                if (Handle != IntPtr.Zero)
                {
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    // The read result is ignored, so the field value is returned whether or not
                    // the call succeeded.
                    Motion.mAcm_GetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_IN4_STOPLOGIC, ref m_IN4StopLogic, ref valSize);
                    return (IN4StopLogic)m_IN4StopLogic;
                }
                else
                {
                    return (IN4StopLogic)m_IN4StopLogic;
                }
            }
            set
            {

                m_IN4StopLogic = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // Unsupported is not sent to the device.
                    if (m_IN4StopLogic == (uint)IN4StopLogic.Unsupported)
                    {
                        return;
                    }
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    result = Motion.mAcm_SetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_IN4_STOPLOGIC, ref m_IN4StopLogic, (uint)valSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.IN4StopLogic = value;
                    }
                    else if (result != (uint)ErrorCode.DeviceNotInitialized && result != (uint)ErrorCode.AxisNotInitializeError)
                    {
                        MessageBox.Show("Set IN4StopLogic=" + m_IN4StopLogic.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.IN4StopLogic = value;
                }
            }
        }

        /// <summary>
        /// ActiveLow is the restore default when the logic feature exists.
        /// </summary>
        public void ResetIN4StopLogic()
        {
            if ((FtIN4Map & (int)DioFeatrue.PROPERTYID_STOPLOGIC) <= 0)
            {
                IN4StopLogic = IN4StopLogic.Unsupported;
            }
            else
            {
                IN4StopLogic = IN4StopLogic.ActiveLow;
            }
        }

        /// <summary>
        /// This comparison must match the ResetIN4StopLogic default; the first branch always
        /// returns false.
        /// </summary>
        public bool ShouldSerializeIN4StopLogic()
        {
            if ((FtIN4Map & (int)DioFeatrue.PROPERTYID_STOPLOGIC) <= 0)
            {
                return IN4StopLogic != IN4StopLogic.Unsupported;
            }
            return IN4StopLogic != IN4StopLogic.ActiveLow;//same with "ResetIN4StopLogic()"
        }
        #endregion
        #endregion


        #region IN5 Stop

        #region IN5 StopReact

        /// <summary>
        /// Reaction mode of the IN5 stop input, gated by the stop-react bit of FtIN5Map.
        /// </summary>
        [Category("IN5 Stop")]
        [Description("Sets the IN5 reacting mode for Stop signal.")]
        public IN5StopReact IN5StopReact
        {
            get
            {
                // The feature gate runs before any device access, so an axis without the bit
                // always reads Unsupported.
                if ((FtIN5Map & (int)DioFeatrue.PROPERTYID_STOPREACT) <= 0)
                {
                    return IN5StopReact.Unsupported;
                }

                if (Handle != IntPtr.Zero)
                {
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    // The return code of the read is discarded, so the previous cached value is
                    // returned on failure.
                    Motion.mAcm_GetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_IN5_STOPREACT, ref m_IN5StopReact, ref valSize);
                    return (IN5StopReact)m_IN5StopReact;
                }
                else
                {
                    return (IN5StopReact)m_IN5StopReact;
                }
            }
            set
            {
                // Assigned before the handle and Unsupported checks, so the field reflects the
                // last request.
                m_IN5StopReact = (uint)value;

                if (Handle != IntPtr.Zero)
                {
                    // Unsupported is not written to the device.
                    if (m_IN5StopReact == (uint)IN5StopReact.Unsupported)
                    {
                        return;
                    }
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    result = Motion.mAcm_SetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_IN5_STOPREACT, ref m_IN5StopReact, (uint)valSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        // designValue changes only on a successful write.
                        designValue.IN5StopReact = value;
                    }
                    else if (result != (uint)ErrorCode.DeviceNotInitialized && result != (uint)ErrorCode.AxisNotInitializeError)
                    {
                        MessageBox.Show("Set IN5StopReact=" + m_IN5StopReact.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.IN5StopReact = value;
                }
            }
        }
 
        /// <summary>
        /// Decel is the restore default when the react feature exists.
        /// </summary>
        public void ResetIN5StopReact()
        {
            if ((FtIN5Map & (int)DioFeatrue.PROPERTYID_STOPREACT) <= 0)
            {
                IN5StopReact = IN5StopReact.Unsupported;
            }
            else
            {
                IN5StopReact = IN5StopReact.Decel;
            }
        }

        /// <summary>
        /// The serialization default must match ResetIN5StopReact.
        /// </summary>
        public bool ShouldSerializeIN5StopReact()
        {
            // The unsupported branch can only return false, because the getter yields Unsupported
            // there.
            if ((FtIN5Map & (int)DioFeatrue.PROPERTYID_STOPREACT) <= 0)
            {
                return IN5StopReact != IN5StopReact.Unsupported;
            }
            return IN5StopReact != IN5StopReact.Decel;//same with "ResetIN5StopReact()"
        }
        #endregion

        #region IN5 StopEnable

        /// <summary>
        /// Enables or disables the IN5 stop function, gated by the stop-enable bit of FtIN5Map.
        /// </summary>
        [Category("IN5 Stop")]
        [Description("Enables/Disables motion IN5 Stop function for this axis")]
        public IN5StopEnable IN5StopEnable
        {
            get
            {
                // A clear bit reports Unsupported without a device call.
                if ((FtIN5Map & (int)DioFeatrue.PROPERTYID_STOPENABLE) <= 0)
                {
                    return IN5StopEnable.Unsupported;
                }

                if (Handle != IntPtr.Zero)
                {
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    // This read is unchecked, so a failure returns the cached field.
                    Motion.mAcm_GetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_IN5_STOPENABLE, ref m_IN5StopEnable, ref valSize);
                    return (IN5StopEnable)m_IN5StopEnable;
                }
                else
                {
                    return (IN5StopEnable)m_IN5StopEnable;
                }
            }
            set
            {
                m_IN5StopEnable = (uint)value;

                if (Handle != IntPtr.Zero)
                {
                    // With a handle, Unsupported is never sent to the device.
                    if (m_IN5StopEnable == (uint)IN5StopEnable.Unsupported)
                    {
                        return;
                    }
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    result = Motion.mAcm_SetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_IN5_STOPENABLE, ref m_IN5StopEnable, (uint)valSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.IN5StopEnable = value;
                    }
                    else if (result != (uint)ErrorCode.DeviceNotInitialized && result != (uint)ErrorCode.AxisNotInitializeError)
                    {
                        MessageBox.Show("Set IN5StopEnable=" + m_IN5StopEnable.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.IN5StopEnable = value;
                }
            }
        }
 
        /// <summary>
        /// Disable is the restore default, so a reset turns the IN5 stop function off.
        /// </summary>
        public void ResetIN5StopEnable()
        {
            if ((FtIN5Map & (int)DioFeatrue.PROPERTYID_STOPENABLE) <= 0)
            {
                IN5StopEnable = IN5StopEnable.Unsupported;
            }
            else
            {
                IN5StopEnable = IN5StopEnable.Disable;
            }
        }

        /// <summary>
        /// The value is persisted only when it differs from Disable; the unsupported branch always
        /// gives false.
        /// </summary>
        public bool ShouldSerializeIN5StopEnable()
        {
            if ((FtIN5Map & (int)DioFeatrue.PROPERTYID_STOPENABLE) <= 0)
            {
                return IN5StopEnable != IN5StopEnable.Unsupported;
            }
            return IN5StopEnable != IN5StopEnable.Disable;//same with "ResetIN5StopEnable()"
        }
        #endregion 

        #region IN5 StopLogic

        /// <summary>
        /// Active logic of the IN5 stop input, gated by the stop-logic bit of FtIN5Map.
        /// </summary>
        [Category("IN5 Stop")]
        [Description("Sets the active logic for IN5 Stop signal")]
        public IN5StopLogic IN5StopLogic
        {
            get
            {
                // Unsupported is reported whenever the stop-logic bit is clear.
                if ((FtIN5Map & (int)DioFeatrue.PROPERTYID_STOPLOGIC) <= 0)
                {
                    return IN5StopLogic.Unsupported;
                }

                if (Handle != IntPtr.Zero)
                {
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    // The read result is not checked; on failure the cached field is returned.
                    Motion.mAcm_GetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_IN5_STOPLOGIC, ref m_IN5StopLogic, ref valSize);
                    return (IN5StopLogic)m_IN5StopLogic;
                }
                else
                {
                    return (IN5StopLogic)m_IN5StopLogic;
                }
            }
            set
            {

                m_IN5StopLogic = (uint)value; 
                if (Handle != IntPtr.Zero)
                {
                    // Unsupported is not sent to the device.
                    if (m_IN5StopLogic == (uint)IN5StopLogic.Unsupported)
                    {
                        return;
                    }
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    result = Motion.mAcm_SetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_IN5_STOPLOGIC, ref m_IN5StopLogic, (uint)valSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        // Only a device-accepted value is mirrored into designValue.
                        designValue.IN5StopLogic = value;
                    }
                    else if (result != (uint)ErrorCode.DeviceNotInitialized && result != (uint)ErrorCode.AxisNotInitializeError)
                    {
                        MessageBox.Show("Set DI5StopLogic=" + m_IN5StopLogic.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.IN5StopLogic = value;
                }
            }
        }

        /// <summary>
        /// ActiveLow is the restore default when the logic feature exists.
        /// </summary>
        public void ResetIN5StopLogic()
        {
            if ((FtIN5Map & (int)DioFeatrue.PROPERTYID_STOPLOGIC) <= 0)
            {
                IN5StopLogic = IN5StopLogic.Unsupported;
            }
            else
            {
                IN5StopLogic = IN5StopLogic.ActiveLow;
            }
        }

        /// <summary>
        /// Persisted only when the value differs from the ResetIN5StopLogic default; the first
        /// branch always gives false.
        /// </summary>
        public bool ShouldSerializeIN5StopLogic()
        {
            if ((FtIN5Map & (int)DioFeatrue.PROPERTYID_STOPLOGIC) <= 0)
            {
                return IN5StopLogic != IN5StopLogic.Unsupported;
            }
            return IN5StopLogic != IN5StopLogic.ActiveLow;//same with "ResetIN5StopLogic()"
        }
        #endregion 
        #endregion


		#region home
        /// <summary>
        /// DefaultValue 100 tells the designer to persist only values other than 100 and lets the
        /// property grid reset to 100, so no Reset or ShouldSerialize methods are needed here.
        /// Unlike the stop properties there is no feature gate, so the device is read whenever a
        /// handle exists.
        /// </summary>
        [DefaultValueAttribute(typeof(double), "100")]
        [Category("Home")]
        [Description("Sets the home cross distance (Unit: Pulse) for homing.")]
        public double HomeCrossDistance
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    // Marshal.SizeOf on the boxed double gives 8, the buffer size for the call.
                    // The same form in HomeAdjustTime gives 4 for its uint field.
                    uint valSize = (uint)Marshal.SizeOf(m_HomeCrossDistance);
                    Motion.mAcm_GetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_HOME_DISTANCE, ref m_HomeCrossDistance, ref valSize);
                    // As with the stop properties, the read's return code is ignored and the
                    // cached field is returned either way.
                    return m_HomeCrossDistance;
                }
                else
                {
                    return m_HomeCrossDistance;
                }
            }
            set
            {
                // No range check is made; any double is stored, and a value the device rejects
                // shows up only as a non-success result below.
                m_HomeCrossDistance = value;

                if (Handle != IntPtr.Zero)
                {
                    uint valSize = (uint)Marshal.SizeOf(m_HomeCrossDistance);
                    result = Motion.mAcm_SetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_HOME_DISTANCE, ref m_HomeCrossDistance, (uint)valSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.HomeCrossDistance = value;
                    }
                    else if (result != (uint)ErrorCode.DeviceNotInitialized && result != (uint)ErrorCode.AxisNotInitializeError)
                    {
                        // The value is formatted with DoubleToString for the error text.
                        MessageBox.Show("Set HomeCrossDistance=" + DoubleToString(m_HomeCrossDistance) + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.HomeCrossDistance = value;
                }
            }
        }

        /// <summary>
        /// DefaultValue 500 controls designer persistence and property-grid reset, just as 100 does
        /// for HomeCrossDistance.
        /// </summary>
        [Category("Home")]
        [DefaultValueAttribute(typeof(UInt32), "500")]
        [Description("Sets the home adjust time (Unit: ms) for homing.")]
        public uint HomeAdjustTime
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    uint valSize = (uint)Marshal.SizeOf(m_HomeAdjustTime);
                    // The 4-byte uint field is filled directly by the call; failure is not
                    // detected, so the cached value is returned.
                    Motion.mAcm_GetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_HOME_ADJUST_TIME, ref m_HomeAdjustTime, ref valSize);
                    return m_HomeAdjustTime;
                }
                else
                {
                    return m_HomeAdjustTime;
                }
            }
            set
            {
                // The field takes the new value even if the device write below fails.
                m_HomeAdjustTime = value;

                if (Handle != IntPtr.Zero)
                {
                    uint valSize = (uint)Marshal.SizeOf(m_HomeAdjustTime);
                    result = Motion.mAcm_SetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_HOME_ADJUST_TIME, ref m_HomeAdjustTime, (uint)valSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        // designValue follows the device only on success; offline the value is
                        // recorded directly.
                        designValue.HomeAdjustTime = value;
                    }
                    else if (result != (uint)ErrorCode.DeviceNotInitialized && result != (uint)ErrorCode.AxisNotInitializeError)
                    {
                        MessageBox.Show("Set HomeAdjustTime=" + DoubleToString(m_HomeAdjustTime) + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.HomeAdjustTime = value;
                }
            }
        }

		#region HomeExSwitchMode

        /// <summary>
        /// Stopping condition used by HomeEx. There is no feature mask here; instead the getter
        /// interprets the read's return code.
        /// </summary>
        [Category("Home")]
        [Description("Sets the stopping condition for HomeEx().")]
        public HomeExSwitchMode HomeExSwitchMode
        {
            get
            {
                if (Handle != IntPtr.Zero)
                {

                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    // The read code goes into a local getResult, so it does not overwrite the
                    // class-level result left by the last setter.
                    uint getResult = Motion.mAcm_GetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_HOME_SWITCH_MODE, ref m_HomeExSwitchMode, ref valSize);
                    if (getResult == (uint)ErrorCode.SUCCESS)
                    {
                        return (HomeExSwitchMode)m_HomeExSwitchMode;
                    }
                    else if (getResult == (uint)ErrorCode.DeviceNotInitialized)
                    {
                        // An uninitialized device is reported as Unsupported, the same marker the
                        // stop properties use for a missing feature.
                        return HomeExSwitchMode.Unsupported;
                    }
                    else
                    {
                        // Any other read failure falls back to the cached field.
                        return (HomeExSwitchMode)m_HomeExSwitchMode;
                    }
                }
                else
                {
                    return (HomeExSwitchMode)m_HomeExSwitchMode;
                }
            }
            set
            {
                // The field is assigned before the checks, matching the other setters.
                m_HomeExSwitchMode = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // Unsupported, which the getter can return for an uninitialized device, is
                    // never written back.
                    if (m_HomeExSwitchMode == (uint)HomeExSwitchMode.Unsupported)
                    {
                        return;
                    }
                    uint valSize = (uint)Marshal.SizeOf(typeof(uint));
                    result = Motion.mAcm_SetProperty(Handle, (uint)ACMPROPERTYID.PROPERTYID_HOME_SWITCH_MODE, ref m_HomeExSwitchMode, (uint)valSize);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.HomeExSwitchMode = value;
                    }
                    else if (result != (uint)ErrorCode.DeviceNotInitialized && result != (uint)ErrorCode.AxisNotInitializeError)
                    {
                        MessageBox.Show("Set HomeExSwitchMode=" + m_HomeExSwitchMode.ToString() + " failed with Error Code[0x" + Convert.ToString((long)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    designValue.HomeExSwitchMode = value;
                }
            }
        }

        /// <summary>
        /// Always restores EdgeOn, with no feature check; with a handle this writes EdgeOn to the
        /// device.
        /// </summary>
        public void ResetHomeExSwitchMode()
        {
            HomeExSwitchMode = HomeExSwitchMode.EdgeOn;
        }

        /// <summary>
        /// Only EdgeOn counts as the default. An Unsupported reading from an uninitialized device
        /// therefore also returns true here.
        /// </summary>
        public bool ShouldSerializeHomeExSwitchMode()
        {
            return this.HomeExSwitchMode != HomeExSwitchMode.EdgeOn;
        }
		#endregion
		#endregion
	}
	#endregion
}
