/*
 * Exposes an axis's drive-signal settings on a motion card as designer-visible properties: pulse
 * input source, pulse output mode, alarm, in-position, ERC, Rst and SD logic. Every property
 * follows one pattern. A feature bitmask decides whether the getter reports NotSupport. With an
 * open Handle, the getter reads and the setter writes the card through mAcm_GetProperty and
 * mAcm_SetProperty, using a uint backing field. designValue keeps values assigned with no handle
 * or accepted by the card. The Reset and ShouldSerialize pairs give the designer its defaults, so
 * the feature maps and MotionDevice must be filled before they run.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Advantech.Motion;

namespace Advantech.MotionComponent
{
    public partial class Axis : Component
    {
        #region Properties

        /// <summary>
        /// Gated by bit 4 of FtPulseInMap. When that bit is clear, the getter always reports
        /// NotSupport. The reset and ShouldSerialize methods use the same bit, so the designer
        /// default follows what the card supports.
        /// </summary>
        [ Category("Pulse In"),
          Description("Sets the source for encoder feedback pulse input signal.")]
        public PulseInSource PulseInSource
        {
            // Example: an FtPulseInMap of 6 (binary 110) gives 6 & 4 = 4, so the feature counts as
            // supported. A map of 3 gives 0, and the getter falls through to NotSupport without
            // touching the field or the handle.
            get
            {
                // The card is asked for the value only when the feature bit is set. The read
                // writes straight into m_PulseInSource and its return code is ignored, so a failed
                // read hands back whatever the field held before.
                if ((FtPulseInMap & 4u) > 0)
                {
                    // With a handle open, every read of this property calls the driver, including
                    // the read made by ShouldSerializePulseInSource.
                    if (Handle != IntPtr.Zero)
                    {
                        // Four bytes, the size of the uint backing field. The length goes by ref,
                        // so the call may change it, but the value is not used afterwards.
                        uint iValueLen = sizeof(uint);
                        Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.PT_AxisPulseInSource, ref m_PulseInSource, ref iValueLen);
                        // The cast accepts any uint, so a code from the card that matches no named
                        // member comes back as an unnamed enum value, not as an error.
                        return (PulseInSource)m_PulseInSource;
                    }
                    // With no open handle, the cached field is returned. In design mode, that is
                    // the last value assigned through the setter.
                    return (PulseInSource)m_PulseInSource;
                }
                // The field is ignored here. A value assigned while bit 4 is clear is kept in
                // m_PulseInSource but never reported.
                return (PulseInSource)Advantech.Motion.PulseInSource.NotSupport;
            }
            // The setter does not test FtPulseInMap, so an assignment made while the feature bit
            // is clear still reaches the card when a handle is open.
            set
            {
                // The field is updated before the handle check. A value the card rejects still
                // stays in m_PulseInSource, and the getter returns it while no handle is open.
                m_PulseInSource = (uint)value;
                // With no handle, the value goes only to the field and designValue, through the
                // else branch. That includes NotSupport, which the open-handle path would leave
                // out of designValue.
                if (Handle != IntPtr.Zero)
                {                    
                    // The set call takes the length by value, since it only reads the four bytes
                    // of the field.
                    uint iValueLen = sizeof(uint);
                    // NotSupport is never sent to the card. It only marks an absent feature, so
                    // assigning it with an open handle changes the field but leaves the card and
                    // designValue as they were.
                    if (m_PulseInSource == (uint)Advantech.Motion.PulseInSource.NotSupport)
                        return;
                    // result is a member field that every setter in this file writes, so
                    // afterwards it holds the code of whichever set ran last.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)PropertyID.PT_AxisPulseInSource, ref m_PulseInSource, iValueLen);
                    // designValue follows only settings the card accepted. On any error code it
                    // keeps its previous value.
                    if (result == (uint)ErrorCode.SUCCESS)
                        designValue.PulseInSource = (PulseInSource)value;
                    else
                    {
                        // These two codes mean the card or axis has no such parameter, so they are
                        // dropped silently. Every other failure opens a modal dialog, with the
                        // code shown in hex. For example, a result of 255 is shown as "0xff".
                        if (result != (uint)ErrorCode.DevNotParameterSupport && result != (uint)ErrorCode.GetFeatureNotSupport)
                            MessageBox.Show("Set PulseInSource=" + m_PulseInSource.ToString() + " failed with Error Code[0x" + Convert.ToString((int)result, 16) + "]:" + (ErrorCode)result ,
                                "Advantech Motion Component",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1
                                );

                        
                    }
                }
                else
                    designValue.PulseInSource = (PulseInSource)value;
            }
        }
        /// <summary>
        /// Called by the designer's Reset command through the Reset&lt;Name&gt; naming pattern. It
        /// assigns through the property, so with an open handle the default is also written to the
        /// card.
        /// </summary>
        public void ResetPulseInSource()
        {
            // Command is the default when bit 4 is set. Because the assignment goes through the
            // setter, calling this with the bit clear and a handle open puts NotSupport in the
            // field only, and the card is not touched.
            if ((FtPulseInMap & 4u) > 0)
                PulseInSource = PulseInSource.Command;
            else
                PulseInSource = PulseInSource.NotSupport;
        }
        /// <summary>
        /// Found by the designer through its naming pattern. It returns true when the current value
        /// differs from the default that ResetPulseInSource would assign, so only non-default
        /// values are written to the designer code. The two methods must keep the same defaults, or
        /// a reset value would still be serialized.
        /// </summary>
        public bool ShouldSerializePulseInSource()
        {
            // The value is read through the getter, so with an open handle the card's current
            // setting is compared. If that read fails, the stale field is compared instead.
            if ((FtPulseInMap & 4u) > 0)
                return PulseInSource != PulseInSource.Command;
            else
                return PulseInSource != PulseInSource.NotSupport;
        }       

        /// <summary>
        /// Follows the same get and set pattern as PulseInSource, with FtPulseOutMap as the gate
        /// and PT_AxisPulseOutMode as the property ID.
        /// </summary>
        [Category("Pulse Out"),
        Description("Sets the command pulse output mode for this axis.")]
        public PulseOutMode PulseOutMode
        {
            get
            {
                // Unlike the other properties, any non-zero FtPulseOutMap counts as support, not
                // one particular bit.
                if (FtPulseOutMap > 0)
                {
                    // Example: an FtPulseOutMap of 1 or of 8 both pass the test above and reach
                    // this branch. Only 0 yields NotSupport.
                    if (Handle != IntPtr.Zero)
                    {
                        uint iValueLen = sizeof(uint);
                        // The return code is ignored, as in PulseInSource, so a failed read
                        // returns the earlier field value.
                        Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.PT_AxisPulseOutMode, ref m_PulseOutMode, ref iValueLen);
                        return (PulseOutMode)m_PulseOutMode;
                    }
                    return (PulseOutMode)m_PulseOutMode;
                }
                // With the gate closed, the answer is fixed and depends on neither the handle nor
                // the field.
                return PulseOutMode.NotSupport;
            }
            set
            {
                // The field is set before the handle check, so a rejected mode stays in
                // m_PulseOutMode and is what the no-handle getter later returns.
                m_PulseOutMode = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    uint iValueLen = sizeof(uint);
                    // NotSupport stops here before the driver call, so ResetPulseOutMode on a card
                    // without pulse output never writes to the card.
                    if (m_PulseOutMode == (uint)PulseOutMode.NotSupport)
						return;

                    // On success designValue follows the new mode. On failure it keeps the last
                    // accepted mode, while m_PulseOutMode already holds the rejected one.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)PropertyID.PT_AxisPulseOutMode, ref m_PulseOutMode, iValueLen);
                    if (result == (uint)ErrorCode.SUCCESS)
                        designValue.PulseOutMode = value;
                    else
                    {
                        // Convert.ToString((int)result, 16) formats through a signed int. A code
                        // with the top bit set therefore prints as its full 32-bit
                        // two's-complement form, so 0x80000001 shows as 80000001.
                        if (result != (uint)ErrorCode.DevNotParameterSupport && result != (uint)ErrorCode.GetFeatureNotSupport)
                            MessageBox.Show("Set PulseOutMode=" + m_PulseOutMode.ToString() + " failed with Error Code[0x" + Convert.ToString((int)result, 16) + "]:" + (ErrorCode)result,
                                "Advantech Motion Component",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1
                                );

                        
                    }
                }
                else
                    designValue.PulseOutMode = value;
            }
        }
        /// <summary>
        /// The default depends on the card type. The two device types named here get OUT2_CW_CCW
        /// and all other types get OUT_DIR. The comparison is exact and case-sensitive, and it
        /// reads MotionDevice, so MotionDevice must be set before this runs.
        /// </summary>
        public void ResetPulseOutMode()
        {
            // Any non-zero map selects a device-specific default. The device check runs only in
            // this branch, so MotionDevice is not read when pulse output is unsupported.
            if (FtPulseOutMap > 0)
            {
                // Example: DeviceType "PCI1240" gives OUT2_CW_CCW. "pci1240" or "PCI1240 " with a
                // trailing space fail the exact match and get OUT_DIR.
                if (MotionDevice.DeviceType == "PCI1220" || MotionDevice.DeviceType == "PCI1240")
                    PulseOutMode = PulseOutMode.OUT2_CW_CCW;
                else
                    PulseOutMode = PulseOutMode.OUT_DIR;
            }
            else
                PulseOutMode = PulseOutMode.NotSupport;
        }
        /// <summary>
        /// This must match the device-type test in ResetPulseOutMode. If a type is added to one
        /// method and not the other, the designer either writes the default into code or drops a
        /// real setting.
        /// </summary>
        public bool ShouldSerializePulseOutMode()
        {
            // PulseOutMode is read through its getter, so with an open handle this compares the
            // card's live mode against the device default.
            if (FtPulseOutMap > 0)
            {
                if (MotionDevice.DeviceType == "PCI1220" || MotionDevice.DeviceType=="PCI1240")
                    return PulseOutMode != PulseOutMode.OUT2_CW_CCW;
                else
                    return PulseOutMode != PulseOutMode.OUT_DIR;
            }
            else
                return PulseOutMode != PulseOutMode.NotSupport;
        }

        /// <summary>
        /// FtAlarmMap holds one bit per alarm option: bit 1 for enable, bit 2 for logic and bit 4
        /// for react. Each property and its reset and serialize methods test the same bit.
        /// </summary>
        [Category("Alarm"),
        Description("Sets the reacting mode for alarm signal.")]
        public AlarmReact AlarmReact
        {
            // Same read pattern, gated by bit 4 of FtAlarmMap. Example: an FtAlarmMap of 5 (binary
            // 101) supports react and enable, but logic reports NotSupport because 5 & 2 = 0.
            get
            {
                if ((FtAlarmMap & 4u) > 0)
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint iValueLen = sizeof(uint);
                        // The return code is ignored. A failed read leaves m_AlarmReact as it was,
                        // and that value is returned.
                        Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.PT_AxisAlarmReact, ref m_AlarmReact, ref iValueLen);
                        return (AlarmReact)m_AlarmReact;
                    }
                    else
                        return (AlarmReact)m_AlarmReact;
                }
                return AlarmReact.NotSupport;
            }
            set
            {
                // The field takes the value first, so a NotSupport or rejected value is kept in
                // m_AlarmReact even when the card is never changed.
                m_AlarmReact = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    uint iValueLen = sizeof(uint);
                    // NotSupport is filtered out before any driver call, and in that case
                    // designValue.AlarmReact keeps its old value.
                    if (m_AlarmReact == (uint)AlarmReact.NotSupport)
						return;
                    
                    // Writes the field, which already holds the new value, to PT_AxisAlarmReact.
                    // result keeps the code for the check and message below.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)PropertyID.PT_AxisAlarmReact, ref m_AlarmReact, iValueLen);
                    if (result == (uint)ErrorCode.SUCCESS)
                        designValue.AlarmReact = value;
                    else
                    {
                        // Not-supported codes are swallowed, so a card that lacks the parameter
                        // leaves designValue unchanged and shows no message.
                        if (result != (uint)ErrorCode.DevNotParameterSupport && result != (uint)ErrorCode.GetFeatureNotSupport)
                            MessageBox.Show("Set AlarmReact=" + m_AlarmReact.ToString() + " failed with Error Code[0x" + Convert.ToString((int)result, 16) + "]:" + (ErrorCode)result,
                                "Advantech Motion Component",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1
                                );

                        
                    }
                }
                else
                    designValue.AlarmReact = value;

            }
        }
        /// <summary>
        /// With react supported, the default is Stop.
        /// </summary>
        public void ResetAlarmReact()
        {
            // Stop when bit 4 of FtAlarmMap is set, NotSupport otherwise. Both go through the
            // setter, so with a handle open the default Stop is written to the card.
            if ((FtAlarmMap & 4u) > 0)
                AlarmReact = AlarmReact.Stop;
            else
                AlarmReact = AlarmReact.NotSupport;
        }
        /// <summary>
        /// Must use the same bit and default as ResetAlarmReact. It reads AlarmReact through the
        /// getter, so with a handle open the card's value is compared.
        /// </summary>
        public bool ShouldSerializeAlarmReact()
        {
            if ((FtAlarmMap & 4u) > 0)
                return AlarmReact != AlarmReact.Stop;
            else
                return AlarmReact != AlarmReact.NotSupport;
        }
        
        [ Category("Alarm"),
        Description("Sets the active logic for alarm signal")]
        public AlarmLogic AlarmLogic
        {
            get
            {
                // Bit 2 of FtAlarmMap gates logic. Example: maps of 2, 3 or 6 pass, while 1, 4 or
                // 5 give NotSupport.
                if ((FtAlarmMap & 2u) > 0)
                {
                    if (Handle != IntPtr.Zero)
                    {                        
                        uint iValueLen = sizeof(uint);
                        // As in the other getters, the read's result is ignored and the field is
                        // returned either way.
                        Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.PT_AxisAlarmLogic, ref m_AlarmLogic, ref iValueLen);
                        return (AlarmLogic)m_AlarmLogic;
                        
                    }
                    return (AlarmLogic)m_AlarmLogic;
                }
                return AlarmLogic.NotSupport;
            }
            set
            {
                // The field is assigned before the handle test, the same order as in the other
                // setters.
                m_AlarmLogic = (uint)value;
                if (Handle != IntPtr.Zero)
                {                    
                    uint iValueLen = sizeof(uint);
                    if(m_AlarmLogic == (uint)AlarmLogic.NotSupport)
						return;
                    // The driver gets the same four-byte field. On failure, designValue.AlarmLogic
                    // stays at the last accepted logic.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)PropertyID.PT_AxisAlarmLogic, ref m_AlarmLogic, iValueLen);
                    if (result == (uint)ErrorCode.SUCCESS)
                        designValue.AlarmLogic = value;
                    else
                    {
                        if (result != (uint)ErrorCode.DevNotParameterSupport && result != (uint)ErrorCode.GetFeatureNotSupport)
                            MessageBox.Show("Set AlarmLogic=" + m_AlarmLogic.ToString() + " failed with Error Code[0x" + Convert.ToString((int)result, 16) + "]:" + (ErrorCode)result,
                                "Advantech Motion Component",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1
                                );

                        
                    }
                }
                else
                    designValue.AlarmLogic = value;
            }
        }
        /// <summary>
        /// With alarm logic supported, the default is ACTIVE_LOW.
        /// </summary>
        public void ResetAlarmLogic()
        {
            // ACTIVE_LOW when bit 2 is set. This default must match the one in
            // ShouldSerializeAlarmLogic.
            if ((FtAlarmMap & 2u) > 0)
                AlarmLogic = AlarmLogic.ACTIVE_LOW;
            else
                AlarmLogic = AlarmLogic.NotSupport;
        }
        /// <summary>
        /// Compares against ACTIVE_LOW under bit 2 and against NotSupport otherwise. With a handle
        /// open, the getter queries the card first.
        /// </summary>
        public bool ShouldSerializeAlarmLogic()
        {
            if ((FtAlarmMap & 2u) > 0)
                return AlarmLogic != AlarmLogic.ACTIVE_LOW;
            else
                return AlarmLogic != AlarmLogic.NotSupport;
        }

        [Category("Alarm"),
        Description("Enables/Disables motion Alarm function for this axis. Alarm is a signal generated by motor drive when motor drive is in alarm status.")]
        public AlarmEnable AlarmEnable
        {
            get
            {
                // Bit 1 gates enable, so any odd FtAlarmMap, such as 1, 3 or 7, counts as
                // supported.
                if ((FtAlarmMap & 1u) > 0)
                {
                    if (Handle != IntPtr.Zero)
                    {                        
                        uint iValueLen = sizeof(uint);
                        // The return code is not checked, so a failed read reports the previous
                        // m_AlarmEnable.
                        Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.PT_AxisAlarmEnable, ref m_AlarmEnable, ref iValueLen);
                        return (AlarmEnable)m_AlarmEnable;
                        
                    }
                    return (AlarmEnable)m_AlarmEnable;
                }
                return Motion.AlarmEnable.NotSupport;
            }
            set
            {
                // Stored first. A NotSupport assigned while the handle is open stays here, but it
                // is neither sent to the card nor copied to designValue.
                m_AlarmEnable = (uint)value;
                if (Handle != IntPtr.Zero)
                {                    
                    uint iValueLen = sizeof(uint);
                    if (m_AlarmEnable == (uint)AlarmEnable.NotSupport)
						return;
                    // On success designValue.AlarmEnable follows. Otherwise only the field has
                    // changed.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)PropertyID.PT_AxisAlarmEnable, ref m_AlarmEnable, iValueLen);
                    if (result == (uint)ErrorCode.SUCCESS)
                        designValue.AlarmEnable = value;
                    else
                    {
                        if (result != (uint)ErrorCode.DevNotParameterSupport && result != (uint)ErrorCode.GetFeatureNotSupport)
                            MessageBox.Show("Set AlarmEnable=" + m_AlarmEnable.ToString() + " failed with Error Code[0x" + Convert.ToString((int)result, 16) + "]:" + (ErrorCode)result,
                                "Advantech Motion Component",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1
                                );

                        
                    }
                }
                else
                    designValue.AlarmEnable = value;
            }
        }
        /// <summary>
        /// With alarm supported, the default is Disabled.
        /// </summary>
        public void ResetAlarmEnable()
        {
            // Disabled when bit 1 is set. The assignment goes through the setter, so with an open
            // handle the card is told to disable the alarm.
            if ((FtAlarmMap & 1u) > 0)
                AlarmEnable = AlarmEnable.Disabled;
            else
                AlarmEnable = AlarmEnable.NotSupport;
        }
        /// <summary>
        /// Reads AlarmEnable through its getter and checks it against the same default that
        /// ResetAlarmEnable assigns.
        /// </summary>
        public bool ShouldSerializeAlarmEnable()
        {
            if ((FtAlarmMap & 1u) > 0)
                return AlarmEnable != AlarmEnable.Disabled;
            else
                return AlarmEnable != AlarmEnable.NotSupport;
        }

        /// <summary>
        /// FtInpMap bit 1 gates the enable option and bit 2 gates the logic option.
        /// </summary>
        [Category("In Position"),
        Description("Enables/Disables In-Position function for this axis.")]
        public InPositionEnable InpEnable
        {
            get
            {
                // Bit 1 of FtInpMap gates enable. An FtInpMap of 2 reports NotSupport here but
                // still supports InpLogic.
                if ((FtInpMap & 1u) > 0)
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint iValueLen = sizeof(uint);
                        // The read result is not checked, so the field is returned whether or not
                        // the read succeeded.
                        Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.PT_AxisInpEnable, ref m_InpEnable, ref iValueLen);
                        return (InPositionEnable)m_InpEnable;
                    }
                    return (InPositionEnable)m_InpEnable;
                }
                return Motion.InPositionEnable.NotSupport;
            }
            set
            {
                // The field is stored before the handle check, so a rejected value remains in
                // m_InpEnable.
                m_InpEnable = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    uint iValueLen = sizeof(uint);
                    if (m_InpEnable == (uint)InPositionEnable.NotSupport)
						return;
                    // The set goes to PT_AxisInpEnable. Only a SUCCESS code updates designValue.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)PropertyID.PT_AxisInpEnable, ref m_InpEnable, iValueLen);
                    if (result == (uint)ErrorCode.SUCCESS)
                        designValue.InpEnable = value;
                    else
                    {
                        if (result != (uint)ErrorCode.DevNotParameterSupport && result != (uint)ErrorCode.GetFeatureNotSupport)
                            MessageBox.Show("Set InpEnable=" + m_InpEnable.ToString() + " failed with Error Code[0x" + Convert.ToString((int)result, 16) + "]:" + (ErrorCode)result,
                                "Advantech Motion Component",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1
                                );

                        
                    }
                }
                else
                    designValue.InpEnable = value;
            }
        }
        /// <summary>
        /// With in-position supported, the default is Disabled.
        /// </summary>
        public void ResetInpEnable()
        {
            // Disabled when bit 1 is set. Through the setter this reaches the card when a handle
            // is open.
            if ((FtInpMap & 1u) > 0)
                InpEnable = InPositionEnable.Disabled;
            else
                InpEnable = InPositionEnable.NotSupport;
        }
        /// <summary>
        /// Must test the same bit and default as ResetInpEnable, or a reset value would be
        /// serialized.
        /// </summary>
        public bool ShouldSerializeInpEnable()
        {
            if ((FtInpMap & 1u) > 0)
                return InpEnable != InPositionEnable.Disabled;
            else
                return InpEnable != InPositionEnable.NotSupport;
        }

        [Category("In Position"),
        Description("Sets the active logic for In-Position signal.")]
        public InPositionLogic InpLogic
        {
            get
            {
                // Bit 2 of FtInpMap. Example: an FtInpMap of 3 supports both enable and logic.
                if ((FtInpMap & 2u) > 0)
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint iValueLen = sizeof(uint);
                        Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.PT_AxisInpLogic, ref m_InpLogic, ref iValueLen);
                        return (InPositionLogic)m_InpLogic;
                    }
                    return (InPositionLogic)m_InpLogic;
                }
                // Gate clear, so the fixed NotSupport is returned whatever the field holds.
                return InPositionLogic.NotSupport;
            }
            set
            {
                // Assigned before the handle check, like every other setter here.
                m_InpLogic = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    uint iValueLen = sizeof(uint);
                    if (m_InpLogic == (uint)InPositionLogic.NotSupport)
						return;
                    // On a not-supported code there is no message, and designValue.InpLogic keeps
                    // its old value.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)PropertyID.PT_AxisInpLogic, ref m_InpLogic, iValueLen);
                    if (result == (uint)ErrorCode.SUCCESS)
                        designValue.InpLogic = value;
                    else
                    {
                        if (result != (uint)ErrorCode.DevNotParameterSupport && result != (uint)ErrorCode.GetFeatureNotSupport)
                            MessageBox.Show("Set InpLogic=" + m_InpLogic.ToString() + " failed with Error Code[0x" + Convert.ToString((int)result, 16) + "]:" + (ErrorCode)result,
                                "Advantech Motion Component",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1
                                );

                        
                    }
                }
                else
                    designValue.InpLogic = value;
            }
        }
        /// <summary>
        /// With in-position logic supported, the default is ACTIVE_HIGH.
        /// </summary>
        public void ResetInpLogic()
        {
            // ACTIVE_HIGH here, while the AlarmLogic default is ACTIVE_LOW, so the two logic
            // defaults cannot be shared.
            if ((FtInpMap & 2u) > 0)
                InpLogic = InPositionLogic.ACTIVE_HIGH;
            else
                InpLogic = InPositionLogic.NotSupport;
        }
        /// <summary>
        /// Compares against ACTIVE_HIGH under bit 2, matching ResetInpLogic.
        /// </summary>
        public bool ShouldSerializeInpLogic()
        {
            if ((FtInpMap & 2u) > 0)
                return InpLogic != InPositionLogic.ACTIVE_HIGH;
            else
                return InpLogic != InPositionLogic.NotSupport;
        }

        /// <summary>
        /// FtErcMap holds bit 1 for the enable mode, bit 2 for the logic, bit 4 for the on-time and
        /// bit 8 for the off-time. Bit 2 also gates RstLogic below.
        /// </summary>
        [Category("ERC"),
        Description("Sets the active logic for ERC signal.")]
        public ERCLogic ErcLogic
        {
            get
            {
                // Example: an FtErcMap of 10 (binary 1010) supports logic (10 & 2 = 2) and
                // off-time (10 & 8 = 8). Enable and on-time report NotSupport.
                if ((FtErcMap & 2u) > 0)
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint iValueLen = sizeof(uint);
                        // The return code is ignored here, unlike in RstLogic, so a failed read
                        // returns the stale field.
                        Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.PT_AxisErcLogic, ref m_ErcLogic, ref iValueLen);
                        return (ERCLogic)m_ErcLogic;
                    }
                    return (ERCLogic)m_ErcLogic;
                }
                return ERCLogic.NotSupport;
            }
            set
            {
                // Stored first, so the field holds the requested logic even if the card rejects
                // it.
                m_ErcLogic = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    uint iValueLen = sizeof(uint);
                    if (m_ErcLogic == (uint)ERCLogic.NotSupport)
						return;
                    // Success copies the value into designValue.ErcLogic. Failure leaves
                    // designValue as it was.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)PropertyID.PT_AxisErcLogic, ref m_ErcLogic, iValueLen);
                    if (result == (uint)ErrorCode.SUCCESS)
                        designValue.ErcLogic = value;
                    else
                    {
                        if (result != (uint)ErrorCode.DevNotParameterSupport && result != (uint)ErrorCode.GetFeatureNotSupport)
                            MessageBox.Show("Set ErcLogic=" + m_ErcLogic.ToString() + " failed with Error Code[0x" + Convert.ToString((int)result, 16) + "]:" + (ErrorCode)result,
                                "Advantech Motion Component",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1
                                );

                        
                    }
                }
                else
                    designValue.ErcLogic = value;
            }
        }
        /// <summary>
        /// With ERC logic supported, the default is ACTIVE_HIGH.
        /// </summary>
        public void ResetErcLogic()
        {
            // ACTIVE_HIGH under bit 2 of FtErcMap. This is the same bit and default that RstLogic
            // uses.
            if ((FtErcMap & 2u) > 0)
                ErcLogic = ERCLogic.ACTIVE_HIGH;
            else
                ErcLogic = ERCLogic.NotSupport;
        }
        public bool ShouldSerializeErcLogic()
        {
            if ((FtErcMap & 2u) > 0)
                return ErcLogic != ERCLogic.ACTIVE_HIGH;
            else
                return ErcLogic != ERCLogic.NotSupport;
        }

        [Category("ERC"),
        Description("Enables/Disables ERC Output for this axis.")]
        public ERCModeEnable ErcEnableMode
        {
            get
            {
                // Bit 1 of FtErcMap. With an FtErcMap of 10, this branch is skipped and NotSupport
                // is returned.
                if ((FtErcMap & 1u) > 0)
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint iValueLen = sizeof(uint);
                        Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.PT_AxisErcEnableMode, ref m_ErcEnableMode, ref iValueLen);
                        return (ERCModeEnable)m_ErcEnableMode;
                    }
                    return (ERCModeEnable)m_ErcEnableMode;
                }
                return ERCModeEnable.NotSupport;
            }
            set
            {
                // The field is written before the handle test, so a NotSupport assignment is kept
                // here without reaching the card.
                m_ErcEnableMode = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    uint iValueLen = sizeof(uint);
                    if (m_ErcEnableMode == (uint)ERCModeEnable.NotSupport)
						return;
                    // The set goes to PT_AxisErcEnableMode, and the code lands in the shared
                    // result field.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)PropertyID.PT_AxisErcEnableMode, ref m_ErcEnableMode, iValueLen);
                    if (result == (uint)ErrorCode.SUCCESS)
                        designValue.ErcEnableMode = value;
                    else
                    {
                        if (result != (uint)ErrorCode.DevNotParameterSupport && result != (uint)ErrorCode.GetFeatureNotSupport)
                            MessageBox.Show("Set ErcEnableMode=" + m_ErcEnableMode.ToString() + " failed with Error Code[0x" + Convert.ToString((int)result, 16) + "]:" + (ErrorCode)result,
                                "Advantech Motion Component",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1
                                );

                        
                    }
                }
                else
                    designValue.ErcEnableMode = value;
            }
        }
        /// <summary>
        /// With the ERC enable mode supported, the default is ERC_ON_DISABLE.
        /// </summary>
        public void ResetErcEnableMode()
        {
            // ERC_ON_DISABLE under bit 1. Keep it equal to the value tested in
            // ShouldSerializeErcEnableMode.
            if ((FtErcMap & 1u) > 0)
                ErcEnableMode = ERCModeEnable.ERC_ON_DISABLE;
            else
                ErcEnableMode = ERCModeEnable.NotSupport;
        }
        public bool ShouldSerializeErcEnableMode()
        {
            if ((FtErcMap & 1u) > 0)
                return ErcEnableMode != ERCModeEnable.ERC_ON_DISABLE;
            else
                return ErcEnableMode != ERCModeEnable.NotSupport;
        }

        [Category("ERC"),
        Description("Sets the on-time length for ERC active.")]
        public ERCOnTime ErcOnTime
        {
            get
            {
                // Bit 4 of FtErcMap. Example: an FtErcMap of 12 (binary 1100) supports on-time and
                // off-time only.
                if ((FtErcMap & 4u) > 0)
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint iValueLen = sizeof(uint);
                        Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.PT_AxisErcOnTime, ref m_ErcOnTime, ref iValueLen);
                        return (ERCOnTime)m_ErcOnTime;
                    }
                    return (ERCOnTime)m_ErcOnTime;
                }
                return ERCOnTime.NotSupport;
            }
            set
            {
                // Stored before the handle check, same as the other setters.
                m_ErcOnTime = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    uint iValueLen = sizeof(uint);
                    if (m_ErcOnTime == (uint)ERCOnTime.NotSupport)
						return;
                    // Only a SUCCESS code moves designValue.ErcOnTime to the new value.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)PropertyID.PT_AxisErcOnTime, ref m_ErcOnTime, iValueLen);
                    if (result == (uint)ErrorCode.SUCCESS)
                        designValue.ErcOnTime = value;
                    else
                    {
                        if (result != (uint)ErrorCode.DevNotParameterSupport && result != (uint)ErrorCode.GetFeatureNotSupport)
                            MessageBox.Show("Set ErcOnTime=" + m_ErcOnTime.ToString() + " failed with Error Code[0x" + Convert.ToString((int)result, 16) + "]:" + (ErrorCode)result,
                                "Advantech Motion Component",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1
                                );

                        
                    }
                }
                else
                    designValue.ErcOnTime = value;
            }
        }
        /// <summary>
        /// With the ERC on-time supported, the default is ERC_ON_12US.
        /// </summary>
        public void ResetErcOnTime()
        {
            // ERC_ON_12US under bit 4, and NotSupport when that bit is clear.
            if ((FtErcMap & 4u) > 0)
                ErcOnTime = ERCOnTime.ERC_ON_12US;
            else
                ErcOnTime = ERCOnTime.NotSupport;
        }
        public bool ShouldSerializeErcOnTime()
        {
            if ((FtErcMap & 4u) > 0)
                return ErcOnTime != ERCOnTime.ERC_ON_12US;
            else
                return ErcOnTime != ERCOnTime.NotSupport;
        }

        [Category("ERC"),
        Description("Sets the off-time length for ERC active.")]
        public ERCOffTime ErcOffTime
        {
            get
            {
                // Bit 8 of FtErcMap. It is the highest bit this file tests in that map.
                if ((FtErcMap & 8u) > 0)
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint iValueLen = sizeof(uint);
                        Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.PT_AxisErcOffTime, ref m_ErcOffTime, ref iValueLen);
                        return (ERCOffTime)m_ErcOffTime;
                    }
                    return (ERCOffTime)m_ErcOffTime;
                }
                return ERCOffTime.NotSupport;
            }
            set
            {
                m_ErcOffTime = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    uint iValueLen = sizeof(uint);
                    if (m_ErcOffTime == (uint)ERCOffTime.NotSupport)
						return;
                    // The set goes to PT_AxisErcOffTime. A rejected value stays in the field but
                    // not in designValue.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)PropertyID.PT_AxisErcOffTime, ref m_ErcOffTime, iValueLen);
                    if (result == (uint)ErrorCode.SUCCESS)
                        designValue.ErcOffTime = value;
                    else
                    {
                        if (result != (uint)ErrorCode.DevNotParameterSupport && result != (uint)ErrorCode.GetFeatureNotSupport)
                            MessageBox.Show("Set ErcOffTime=" + m_ErcOffTime.ToString() + " failed with Error Code[0x" + Convert.ToString((int)result, 16) + "]:" + (ErrorCode)result,
                                "Advantech Motion Component",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1
                                );

                        
                    }
                }
                else
                    designValue.ErcOffTime = value;
            }
        }
        /// <summary>
        /// With the ERC off-time supported, the default is Time_100ms.
        /// </summary>
        public void ResetErcOffTime()
        {
            // Time_100ms under bit 8. It must match the value in ShouldSerializeErcOffTime.
            if ((FtErcMap & 8u) > 0)
                ErcOffTime = ERCOffTime.Time_100ms;
            else
                ErcOffTime = ERCOffTime.NotSupport;
        }
        public bool ShouldSerializeErcOffTime()
        {
            if ((FtErcMap & 8u) > 0)
                return ErcOffTime != ERCOffTime.Time_100ms;
            else
                return ErcOffTime != ERCOffTime.NotSupport;
        }

        /// <summary>
        /// This has no feature bit of its own. It shares bit 2 of FtErcMap with ErcLogic, so a card
        /// that supports ERC logic is also taken to support Rst logic.
        /// </summary>
        [Category("ERC"),
         Description("Sets the active logic for Rst signal.")]        
        public RstLogic RstLogic
        {
            get
            {
                // The gate is bit 2 of FtErcMap, the same as ErcLogic, so both properties report
                // NotSupport together.
                if ((FtErcMap & 2u) > 0)
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint iValueLen = sizeof(uint);
                        // Only this getter checks the read result. If the card rejects the read,
                        // it reports NotSupport, not the stale field. The field may still have
                        // been written by the call, so a later read with no handle can return it.
                        if (Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.PT_AxisRstLogic, ref m_RstLogic, ref iValueLen) == (uint)ErrorCode.SUCCESS)
                            return (RstLogic)m_RstLogic;
                        else
                            return Motion.RstLogic.NotSupport;
                    }
                    // With no handle there is no check at all, and the cached field is returned as
                    // in the other getters.
                    return (RstLogic)m_RstLogic;
                }
                return Motion.RstLogic.NotSupport;
            }
            set
            {
                // Stored first. Because of this, a value the card refuses is still kept in
                // m_RstLogic.
                m_RstLogic = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    uint iValueLen = sizeof(uint);
                    if (m_RstLogic == (uint)RstLogic.NotSupport)
						return;
                    // The set goes to PT_AxisRstLogic. A success copies the value into
                    // designValue.RstLogic.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)PropertyID.PT_AxisRstLogic, ref m_RstLogic, iValueLen);
                    if (result == (uint)ErrorCode.SUCCESS)
                        designValue.RstLogic = value;
                    else
                    {
                        if (result != (uint)ErrorCode.DevNotParameterSupport && result != (uint)ErrorCode.GetFeatureNotSupport)
                            MessageBox.Show("Set RstLogic=" + m_RstLogic.ToString() + " failed with Error Code[0x" + Convert.ToString((int)result, 16) + "]:" + (ErrorCode)result,
                                "Advantech Motion Component",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1
                                );

                        
                    }
                }
                else
                    designValue.RstLogic = value;
            }
        }
        /// <summary>
        /// With Rst logic supported, the default is ACTIVE_HIGH.
        /// </summary>
        public void ResetRstLogic()
        {
            // ACTIVE_HIGH under bit 2 of FtErcMap, the same default as ErcLogic.
            if ((FtErcMap & 2u) > 0)
                RstLogic = RstLogic.ACTIVE_HIGH;
            else
                RstLogic = RstLogic.NotSupport;
        }
        /// <summary>
        /// The getter returns NotSupport when an open-handle read fails. With bit 2 set, that
        /// differs from ACTIVE_HIGH, so a failed read makes this return true.
        /// </summary>
        public bool ShouldSerializeRstLogic()
        {
            if ((FtErcMap & 2u) > 0)
                return RstLogic != RstLogic.ACTIVE_HIGH;
            else
                return RstLogic != RstLogic.NotSupport;
        }

        /// <summary>
        /// Gated by bit 2 of FtSdMap.
        /// </summary>
        [Category("SD"),
        Description("Sets the active logic for SD signal.")]        
        public SDLogic SdLogic
        {
            get
            {
                // Bit 2 of FtSdMap. Example: an FtSdMap of 2 or 3 passes, while 1 gives
                // NotSupport.
                if ((FtSdMap & 2u) > 0)
                {
                    if (Handle != IntPtr.Zero)
                    {
                        uint iValueLen = sizeof(uint);
                        // The read result is ignored here, so a failed read returns the previous
                        // field value.
                        Motion.Motion.mAcm_GetProperty(Handle, (uint)PropertyID.PT_AxisSdLogic, ref m_SdLogic, ref iValueLen);                        
                        return (SDLogic)m_SdLogic;
                    }
                    return (SDLogic)m_SdLogic;
                }
                return Motion.SDLogic.NotSupport;
            }
            set
            {
                // The field is set before the handle check, so it holds the requested logic even
                // when no handle is open.
                m_SdLogic = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // This check runs before the length is set up, but the effect is the same as
                    // in the other setters. NotSupport is stored in the field and is never sent to
                    // the card.
                    if (m_SdLogic == (uint)SDLogic.NotSupport)
						return;
                    uint iValueLen = sizeof(uint);
                    // On success designValue.SdLogic follows. The not-supported codes are again
                    // ignored without a message.
                    result = Motion.Motion.mAcm_SetProperty(Handle, (uint)PropertyID.PT_AxisSdLogic, ref m_SdLogic, iValueLen);
                    if (result == (uint)ErrorCode.SUCCESS)
                        designValue.SdLogic = value;
                    else
                    {
                        if (result != (uint)ErrorCode.DevNotParameterSupport && result != (uint)ErrorCode.GetFeatureNotSupport)
                            MessageBox.Show("Set SdLogic=" + m_SdLogic.ToString() + " failed with Error Code[0x" + Convert.ToString((int)result, 16) + "]:" + (ErrorCode)result,
                                "Advantech Motion Component",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1
                                );

                        
                    }
                }
                else
                    designValue.SdLogic = value;
            }
        }
        /// <summary>
        /// With SD logic supported, the default is ACTIVE_LOW. When the bit is clear, it is
        /// NotSupport.
        /// </summary>
        public void ResetSdLogic()
        {
            // The assignment goes through the setter, so with a handle open ACTIVE_LOW is written
            // to the card and, if the card accepts it, to designValue.
            if ((FtSdMap & 2u) > 0)
                SdLogic = SDLogic.ACTIVE_LOW;
            else
                SdLogic = SDLogic.NotSupport;
        }
        #endregion
    }
}
