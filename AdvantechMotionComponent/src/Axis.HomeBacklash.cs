/*
 * Exposes the axis's homing, backlash, vibration-suppression and external-drive settings as
 * designer-visible properties, each backed by a cached field and a designValue entry. Every getter
 * first tests a bit in a feature map (FtHomeMap, FtBacklashMap, FtVibrationMap or FtExtDriveMap);
 * when the bit is clear it returns a fixed "useless" or default value without touching the device.
 * When Handle is non-zero, getters read the live value through mAcm_GetProperty and setters write
 * through mAcm_SetProperty. Without a handle, setters only update the cached field and
 * designValue. The Reset/ShouldSerialize pairs give the Windows Forms designer the default each
 * property should take for the axis's supported features.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using Advantech.Motion;
using Advantech.MotionComponent;
using System.Windows.Forms;

namespace Advantech.MotionComponent
{
    using Motion = Advantech.Motion.Motion;

    public partial class Axis : System.ComponentModel.Component
    {
    #region Home Properties
        /// <summary>
        /// Bit 2 of FtHomeMap marks ORG logic as supported; when it is clear the getter reports
        /// MOT_ORG_USELESS and the setter's sentinel check keeps that value from being written to
        /// the device.
        /// </summary>
        [Category("Home"), Description("Sets the active logic for ORG signal.")]
        public ORGLogic OrgLogic
        {
            get
            {
                // The masked value is either 0 or 2, so this test is true exactly when the bit is
                // clear, whatever the sign of FtHomeMap.
                if ((FtHomeMap & 2) <= 0)
                    return ORGLogic.MOT_ORG_USELESS;
                // Four bytes is the width of the uint backing field that the native call fills;
                // size is passed by ref, so the call may change it.
                uint size = 4;
                if (Handle != IntPtr.Zero)
                {
                    // The return code is not checked, so the getter returns whatever m_OrgLogic
                    // holds after the call, which is the last cached value if the read did not
                    // overwrite it.
                    Motion.mAcm_GetProperty(Handle, (int)PropertyID.PAR_AxORGLogic, ref m_OrgLogic, ref size);
                    return (ORGLogic)m_OrgLogic;
                }
                // With no device handle, the last value assigned through the setter, or the
                // field's initial value, is reported.
                return (ORGLogic)m_OrgLogic;
            }
            set
            {
                // The cache is updated before any device check, so it holds the requested value
                // even when the write below is skipped or rejected.
                m_OrgLogic = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // The sentinel stands for an unsupported setting, and writing it to the device
                    // is skipped; designValue is also left unchanged in this case.
                    if (m_OrgLogic == (uint)ORGLogic.MOT_ORG_USELESS)
                        return;
                    uint size = 4;
                    result = Motion.mAcm_SetProperty(Handle, (int)PropertyID.PAR_AxORGLogic, ref m_OrgLogic, size);
                    // designValue is updated only after the device accepts the value, so it keeps
                    // the last value actually applied to hardware.
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.OrgLogic = value;
                        return;
                    }
                    // ConfigFail and ReadOnlyProperty fail without a message, and designValue
                    // keeps its earlier value; every other non-success code shows a modal error
                    // box.
                    if (result != (uint)ErrorCode.ERR_ConfigFail && result != (uint)ErrorCode.ERR_ReadOnlyProperty)
                    {
                        // The code is shown as lowercase hexadecimal followed by its ErrorCode
                        // name; for example, a result of 26 is printed as "0x1a".
                        MessageBox.Show("Set OrgLogic=" + m_OrgLogic.ToString() + " failed with Error Code[0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.OrgLogic = value;
            }
        }
        /// <summary>
        /// Found by the designer through its ResetOrgLogic name. It assigns through the property
        /// setter, so with an open handle it also writes to the device. The default is MOT_ORG_LOW
        /// when the feature is supported and the sentinel otherwise.
        /// </summary>
        public void ResetOrgLogic()
        {
            if ((FtHomeMap & 2) <= 0)
                this.OrgLogic = ORGLogic.MOT_ORG_USELESS;
            else
                this.OrgLogic = ORGLogic.MOT_ORG_LOW;
            return;
        }
        /// <summary>
        /// Returns true only when the current value differs from the default ResetOrgLogic would
        /// choose, so the designer writes this property to generated code only in that case.
        /// </summary>
        public bool ShouldSerializeOrgLogic()
        {
            if ((FtHomeMap & 2) <= 0)
                return this.OrgLogic != ORGLogic.MOT_ORG_USELESS;
            else
                return this.OrgLogic != ORGLogic.MOT_ORG_LOW;
        }

        /// <summary>
        /// Same get/set pattern as OrgLogic, gated on bit 16 of FtHomeMap; the supported default is
        /// ORG_DEC_TO_STOP.
        /// </summary>
        [Category("Home"), Description("Sets the reacting mode for ORG signal.")]
        public ORGReact OrgReact
        {
            get
            {
                if ((FtHomeMap & 16) <= 0)
                    return ORGReact.MOT_ORG_REACT_USELESS;
                uint size = 4;
                if (Handle != IntPtr.Zero)
                {
                    Motion.mAcm_GetProperty(Handle, (int)PropertyID.PAR_AxORGReact, ref m_OrgReact, ref size);
                    return (ORGReact)m_OrgReact;
                }
                return (ORGReact)m_OrgReact;
            }
            set
            {
                m_OrgReact = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    if (m_OrgReact == (uint)ORGReact.MOT_ORG_REACT_USELESS)
                        return;
                    uint size = 4;
                    result = Motion.mAcm_SetProperty(Handle, (int)PropertyID.PAR_AxORGReact, ref m_OrgReact, size);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.OrgReact = value;
                        return;
                    }
                    if (result != (uint)ErrorCode.ERR_ConfigFail && result != (uint)ErrorCode.ERR_ReadOnlyProperty)
                    {
                        MessageBox.Show("Set OrgReact=" + m_OrgReact.ToString() + " failed with Error Code[0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.OrgReact = value;
            }
        }
        /// <summary>
        /// The designer uses this to restore OrgReact. It picks the sentinel when bit 16 is clear
        /// and ORG_DEC_TO_STOP otherwise, and writes through the setter.
        /// </summary>
        public void ResetOrgReact()
        {
            if ((FtHomeMap & 16) <= 0)
                this.OrgReact = ORGReact.MOT_ORG_REACT_USELESS;
            else
                this.OrgReact = ORGReact.ORG_DEC_TO_STOP;
            return;
        }
        /// <summary>
        /// Mirrors ResetOrgReact's choice of default, so a value equal to that default is left out
        /// of designer output.
        /// </summary>
        public bool ShouldSerializeOrgReact()
        {
            if ((FtHomeMap & 16) <= 0)
                return this.OrgReact != ORGReact.MOT_ORG_REACT_USELESS;
            else
                return this.OrgReact != ORGReact.ORG_DEC_TO_STOP;
        }

        /// <summary>
        /// EZ logic is gated on bit 4 of FtHomeMap, with MOT_EZ_USELESS as the unsupported value
        /// and MOT_EZ_LOW as the supported default.
        /// </summary>
        [Category("Home"), Description("Sets the active logic for EZ signal.")]
        public EZLogic EzLogic
        {
            get
            {
                if ((FtHomeMap & 4) <= 0)
                    return EZLogic.MOT_EZ_USELESS;
                uint size = 4;
                if (Handle != IntPtr.Zero)
                {
                    Motion.mAcm_GetProperty(Handle, (int)PropertyID.PAR_AxEZLogic, ref m_EzLogic, ref size);
                    return (EZLogic)m_EzLogic;
                }
                return (EZLogic)m_EzLogic;
            }
            set
            {
                m_EzLogic = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    if (m_EzLogic == (uint)EZLogic.MOT_EZ_USELESS)
                        return;
                    uint size = 4;
                    result = Motion.mAcm_SetProperty(Handle, (int)PropertyID.PAR_AxEZLogic, ref m_EzLogic, size);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.EzLogic = value;
                        return;
                    }
                    if (result != (uint)ErrorCode.ERR_ConfigFail && result != (uint)ErrorCode.ERR_ReadOnlyProperty)
                    {
                        MessageBox.Show("Set EzLogic=" + m_EzLogic.ToString() + " failed with Error Code[0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.EzLogic = value;
            }
        }
        /// <summary>
        /// The designer uses this to restore EzLogic. It chooses the default from bit 4 of
        /// FtHomeMap and assigns through the setter, so an open device is updated too.
        /// </summary>
        public void ResetEzLogic()
        {
            if ((FtHomeMap & 4) <= 0)
                this.EzLogic = EZLogic.MOT_EZ_USELESS;
            else
                this.EzLogic = EZLogic.MOT_EZ_LOW;
            return;
        }
        public bool ShouldSerializeEzLogic()
        {
            if ((FtHomeMap & 4) <= 0)
                return this.EzLogic != EZLogic.MOT_EZ_USELESS;
            else
                return this.EzLogic != EZLogic.MOT_EZ_LOW;
        }

        /// <summary>
        /// Gated on bit 8 of FtHomeMap. When the feature is supported, MOT_LOGICAL_RESET_ENABLE is
        /// the default used by the Reset and ShouldSerialize methods below.
        /// </summary>
        [Category("Home"), Description("Enables/Disables reset logical counter after homing for this axis.")]
        public HomeReset HomeResetEnable
        {
            get
            {
                if ((FtHomeMap & 8) <= 0)
                    return HomeReset.MOT_LOGICAL_RESET_USELESS;
                uint size = 4;
                if (Handle != IntPtr.Zero)
                {
                    // Unlike the logic getters, this has a single return after the optional device
                    // read, but the result is the same: the field's content, read or cached.
                    Motion.mAcm_GetProperty(Handle, (int)PropertyID.PAR_AxHomeResetEnable, ref m_HomeResetEnable, ref size);
                }
                return (HomeReset)m_HomeResetEnable;
            }
            set
            {
                // Converts the enum to its underlying numeric value so it can be passed by ref as
                // the 4-byte property buffer.
                m_HomeResetEnable = Convert.ToUInt32(value);
                if (Handle != IntPtr.Zero)
                {
                    if (m_HomeResetEnable == (uint)HomeReset.MOT_LOGICAL_RESET_USELESS)
                        return;
                    uint size = 4;
                    result = Motion.mAcm_SetProperty(Handle, (int)PropertyID.PAR_AxHomeResetEnable, ref m_HomeResetEnable, size);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        this.designValue.HomeResetEnable = value;
                        return;
                    }
                    if (result != (uint)ErrorCode.ERR_ConfigFail && result != (uint)ErrorCode.ERR_ReadOnlyProperty)
                    {
                        MessageBox.Show("Set HomeResetEnable=" + m_HomeResetEnable.ToString() + " failed with Error Code[0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.HomeResetEnable = value;
            }
        }
        /// <summary>
        /// The designer uses this to restore HomeResetEnable. It assigns the default for the
        /// current feature bit through the setter.
        /// </summary>
        public void ResetHomeResetEnable()
        {
            if ((FtHomeMap & 8) <= 0)
                this.HomeResetEnable = HomeReset.MOT_LOGICAL_RESET_USELESS;
            else
                this.HomeResetEnable = HomeReset.MOT_LOGICAL_RESET_ENABLE;
            return;
        }
        public bool ShouldSerializeHomeResetEnable()
        {
            if ((FtHomeMap & 8) <= 0)
                return this.HomeResetEnable != HomeReset.MOT_LOGICAL_RESET_USELESS;
            else
                return this.HomeResetEnable != HomeReset.MOT_LOGICAL_RESET_ENABLE;
        }

        /// <summary>
        /// This property relies on DefaultValue instead of Reset/ShouldSerialize methods. The
        /// getter's unsupported result of 0 equals that declared default, so an unsupported axis
        /// never looks changed in the designer.
        /// </summary>
        [Category("Home"), Description("Sets the distance of home offset for this axis.")]
        [DefaultValue(typeof(double), "0")]
        public double HomeOffsetDistance
        {
            get
            {
                // Bit 32 of FtHomeMap gates both the offset distance and the offset velocity.
                if ((FtHomeMap & 32) <= 0)
                    return 0;
                // Eight bytes matches the double backing field.
                uint size = 8;
                if (Handle != IntPtr.Zero)
                {
                    Motion.mAcm_GetProperty(Handle, (int)PropertyID.PAR_AxHomeOffsetDistance, ref m_HomeOffsetDistance, ref size);

                }
                return m_HomeOffsetDistance;
            }
            set
            {
                m_HomeOffsetDistance = Convert.ToDouble(value);
                if (Handle != IntPtr.Zero)
                {
                    // Doubles have no sentinel value, so the setter does not check the feature bit
                    // and sends the value to the device whenever a handle exists.
                    uint size = 8;
                    result = Motion.mAcm_SetProperty(Handle, (int)PropertyID.PAR_AxHomeOffsetDistance, ref m_HomeOffsetDistance, size);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.HomeOffsetDistance = value;
                        return;
                    }
                    if (result != (uint)ErrorCode.ERR_ConfigFail && result != (uint)ErrorCode.ERR_ReadOnlyProperty)
                    {
                        // DoubleToString formats the value for the message in place of the default
                        // double formatting used elsewhere.
                        MessageBox.Show("Set HomeOffsetDistance=" + DoubleToString(m_HomeOffsetDistance) + " failed with Error Code[0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.HomeOffsetDistance = value;
            }
        }


        /// <summary>
        /// Shares feature bit 32 with HomeOffsetDistance. When unsupported, it reports 8000, which
        /// is the value given in its DefaultValue attribute.
        /// </summary>
        [Category("Home"), Description("Sets the velocity of home offset for this axis."),
        DefaultValue(typeof(double), "8000")]
        public double HomeOffsetVel
        {
            get
            {
                // Returning the declared default here keeps designer serialization from seeing a
                // change on axes without this feature.
                if ((FtHomeMap & 32) <= 0)
                    return 8000;
                uint size = 8;
                if (Handle != IntPtr.Zero)
                {
                    Motion.mAcm_GetProperty(Handle, (int)PropertyID.PAR_AxHomeOffsetVel, ref m_HomeOffsetVel, ref size);
                }
                return (double)m_HomeOffsetVel;
            }
            set
            {
                m_HomeOffsetVel = Convert.ToDouble(value);
                if (Handle != IntPtr.Zero)
                {
                    uint size = 8;
                    result = Motion.mAcm_SetProperty(Handle, (int)PropertyID.PAR_AxHomeOffsetVel, ref m_HomeOffsetVel, size);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.HomeOffsetVel = value;
                        return;
                    }
                    if (result != (uint)ErrorCode.ERR_ConfigFail && result != (uint)ErrorCode.ERR_ReadOnlyProperty)
                    {
                        MessageBox.Show("Set HomeOffsetVel=" + DoubleToString(m_HomeOffsetVel) + " failed with Error Code[0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.HomeOffsetVel = value;
            }
        }

        #endregion
        #region BackLash Properties
        /// <summary>
        /// Backlash enable is gated on bit 1 of FtBacklashMap. MOT_BACKLASH_DISABLE is the
        /// supported default and MOT_BACKLASH_USELESS the unsupported marker.
        /// </summary>
        [Category("BackLash"), Description("Enables/Disables corrective backlash for this axis.")]
        public BacklashEnable BacklashEnable
        {
            get
            {
                if ((FtBacklashMap & 1) <= 0)
                    return BacklashEnable.MOT_BACKLASH_USELESS;
                uint size = 4;
                if (Handle != IntPtr.Zero)
                {
                    Motion.mAcm_GetProperty(Handle, (int)PropertyID.PAR_AxBacklashEnable, ref m_BacklashEnable, ref size);
                    return (BacklashEnable)m_BacklashEnable;
                }
                return (BacklashEnable)m_BacklashEnable;
            }
            set
            {
                m_BacklashEnable = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    if (m_BacklashEnable == (uint)BacklashEnable.MOT_BACKLASH_USELESS)
                        return;
                    uint size = 4;
                    result = Motion.mAcm_SetProperty(Handle, (int)PropertyID.PAR_AxBacklashEnable, ref m_BacklashEnable, size);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.BacklashEnable = value;
                        return;
                    }
                    if (result != (uint)ErrorCode.ERR_ConfigFail && result != (uint)ErrorCode.ERR_ReadOnlyProperty)
                    {
                        MessageBox.Show("Set BacklashEnable=" + m_BacklashEnable.ToString() + " failed with Error Code[0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.BacklashEnable = value;
            }
        }
        /// <summary>
        /// The designer uses this to restore BacklashEnable. Assigning through the setter means an
        /// open device receives MOT_BACKLASH_DISABLE when the feature is supported.
        /// </summary>
        public void ResetBacklashEnable()
        {
            if ((FtBacklashMap & 1) <= 0)
                this.BacklashEnable = BacklashEnable.MOT_BACKLASH_USELESS;
            else
                this.BacklashEnable = BacklashEnable.MOT_BACKLASH_DISABLE;
            return;
        }
        /// <summary>
        /// Compares against the same feature-dependent default that ResetBacklashEnable assigns.
        /// </summary>
        public bool ShouldSerializeBacklashEnable()
        {
            if ((FtBacklashMap & 1) <= 0)
                return this.BacklashEnable != BacklashEnable.MOT_BACKLASH_USELESS;
            else
                return this.BacklashEnable != BacklashEnable.MOT_BACKLASH_DISABLE;
        }

        /// <summary>
        /// Gated on bit 2 of FtBacklashMap. When that bit is clear, the getter returns 10, matching
        /// the DefaultValue attribute.
        /// </summary>
        [Category("BackLash"),
        Description("Sets the compensation pulse numbers for this axis.Whenever direction change occurs, the axis outputs backlash corrective pulses before sending commands."),
        DefaultValue(typeof(uint), "10")]
        public uint BacklashPulses
        {
            get
            {
                if ((FtBacklashMap & 2) <= 0)
                    return 10;
                uint size = 4;
                if (Handle != IntPtr.Zero)
                {
                    // The read's return code is ignored, so the cached m_BacklashPulses is what
                    // gets returned if the device does not supply a value.
                    Motion.mAcm_GetProperty(Handle, (int)PropertyID.PAR_AxBacklashPulses, ref m_BacklashPulses, ref size);
                    return m_BacklashPulses;
                }
                return m_BacklashPulses;
            }
            set
            {
                m_BacklashPulses = value;
                if (Handle != IntPtr.Zero)
                {
                    // A uint has no sentinel to test, so the setter checks the feature bit
                    // directly. When the bit is clear, it skips the write and leaves designValue
                    // unchanged, though the cache already holds the new value.
                    if ((FtBacklashMap & 2) <= 0)
                        return;
                    uint size = 4;
                    result = Motion.mAcm_SetProperty(Handle, (int)PropertyID.PAR_AxBacklashPulses, ref m_BacklashPulses, size);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.BacklashPulses = value;
                        return;
                    }
                    if (result != (uint)ErrorCode.ERR_ConfigFail && result != (uint)ErrorCode.ERR_ReadOnlyProperty)
                    {
                        MessageBox.Show("Set BacklashPulses=" + m_BacklashPulses.ToString() + " failed with Error Code[0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.BacklashPulses = value;
            }
        }


        #endregion

        /// <summary>
        /// Gated on bit 1 of FtVibrationMap. MOT_VIBRA_SUPPRESS_DISABLE is the supported default
        /// used by Reset and ShouldSerialize.
        /// </summary>
        [Category("Vibration"), Description("Enables/Disables suppress vibration of mechanical system for this axis.")]
        public VIBRAEnable VibrationEnable
        {
            get
            {
                if ((FtVibrationMap & 1) <= 0)
                    return VIBRAEnable.MOT_VIBRA_SUPPRESS_USELESS;
                uint size = 4;
                if (Handle != IntPtr.Zero)
                {
                    Motion.mAcm_GetProperty(Handle, (int)PropertyID.PAR_AxVibrationEnable, ref m_VibrationEnable, ref size);
                    return (VIBRAEnable)m_VibrationEnable;
                }
                return (VIBRAEnable)m_VibrationEnable;
            }
            set
            {
                m_VibrationEnable = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    // Writing the sentinel would request an unsupported setting, so it is dropped
                    // before reaching the device.
                    if (m_VibrationEnable == (uint)VIBRAEnable.MOT_VIBRA_SUPPRESS_USELESS)
                        return;
                    uint size = 4;
                    result = Motion.mAcm_SetProperty(Handle, (int)PropertyID.PAR_AxVibrationEnable, ref m_VibrationEnable, size);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.VibrationEnable = value;
                        return;
                    }
                    if (result != (uint)ErrorCode.ERR_ConfigFail && result != (uint)ErrorCode.ERR_ReadOnlyProperty)
                    {
                        MessageBox.Show("Set VibrationEnable=" + m_VibrationEnable.ToString() + " failed with Error Code[0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.VibrationEnable = value;
            }
        }
        /// <summary>
        /// The designer uses this to restore VibrationEnable. It sets the feature-dependent default
        /// through the setter.
        /// </summary>
        public void ResetVibrationEnable()
        {
            if ((FtVibrationMap & 1) <= 0)
                this.VibrationEnable = VIBRAEnable.MOT_VIBRA_SUPPRESS_USELESS;
            else
                this.VibrationEnable = VIBRAEnable.MOT_VIBRA_SUPPRESS_DISABLE;
            return;
        }
        public bool ShouldSerializeVibrationEnable()
        {
            if ((FtVibrationMap & 1) <= 0)
                return this.VibrationEnable != VIBRAEnable.MOT_VIBRA_SUPPRESS_USELESS;
            else
                return this.VibrationEnable != VIBRAEnable.MOT_VIBRA_SUPPRESS_DISABLE;
        }


        /// <summary>
        /// Gated on bit 4 of FtVibrationMap. When unsupported, it reports 0, equal to its
        /// DefaultValue, so designer output omits it.
        /// </summary>
        [Category("Vibration"),
        Description("Sets the vibration suppressing timing for this axis.This function is used to suppress vibration of mechanical system by outputting single pulse for negative direction and then single pulse for positive direction right after completion of command movement."),
        DefaultValue(typeof(uint), "0")]
        public uint VibrationReverseTime
        {
            get
            {
                if ((FtVibrationMap & 4) <= 0)
                    return 0;
                uint size = 4;
                if (Handle != IntPtr.Zero)
                {
                    Motion.mAcm_GetProperty(Handle, (int)PropertyID.PAR_AxVibrationReverseTime, ref m_VibrationReverseTime, ref size);
                    return m_VibrationReverseTime;
                }
                return m_VibrationReverseTime;
            }
            set
            {
                m_VibrationReverseTime = value;
                if (Handle != IntPtr.Zero)
                {
                    // As with BacklashPulses, the feature bit itself decides whether the write
                    // happens, since any uint is a legal value.
                    if ((FtVibrationMap & 4) <= 0)
                        return;
                    uint size = 4;
                    result = Motion.mAcm_SetProperty(Handle, (int)PropertyID.PAR_AxVibrationReverseTime, ref m_VibrationReverseTime, size);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.VibrationReverseTime = value;
                        return;
                    }
                    if (result != (uint)ErrorCode.ERR_ConfigFail && result != (uint)ErrorCode.ERR_ReadOnlyProperty)
                    {
                        MessageBox.Show("Set VibrationReverseTime=" + m_VibrationReverseTime.ToString() + " failed with Error Code[0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.VibrationReverseTime = value;
            }
        }

        /// <summary>
        /// Gated on bit 2 of FtVibrationMap, not bit 4 as for the reverse time, and otherwise
        /// identical in its get/set flow.
        /// </summary>
        [Category("Vibration"), Description("Sets the vibration suppressing timing for this axis.This function is used to suppress vibration of mechanical system by outputting single pulse for negative direction and then single pulse for positive direction right after completion of command movement."),
        DefaultValue(typeof(uint), "0")]
        public uint VibrationForwardTime
        {
            get
            {
                if ((FtVibrationMap & 2) <= 0)
                    return 0;
                uint size = 4;
                if (Handle != IntPtr.Zero)
                {
                    Motion.mAcm_GetProperty(Handle, (int)PropertyID.PAR_AxVibrationForwardTime, ref m_VibrationForwardTime, ref size);
                    return m_VibrationForwardTime;
                }
                return m_VibrationForwardTime;
            }
            set
            {
                m_VibrationForwardTime = value;
                if (Handle != IntPtr.Zero)
                {
                    // Skips the device write when this axis lacks the forward-time feature; the
                    // cache and designValue are treated as in VibrationReverseTime.
                    if ((FtVibrationMap & 2) <= 0)
                        return;
                    uint size = 4;
                    result = Motion.mAcm_SetProperty(Handle, (int)PropertyID.PAR_AxVibrationForwardTime, ref m_VibrationForwardTime, size);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.VibrationForwardTime = value;
                        return;
                    }
                    if (result != (uint)ErrorCode.ERR_ConfigFail && result != (uint)ErrorCode.ERR_ReadOnlyProperty)
                    {
                        MessageBox.Show("Set VibrationForwardTime=" + m_VibrationForwardTime.ToString() + " failed with Error Code[0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.VibrationForwardTime = value;
            }
        }


        #region External Drive Properties
        /// <summary>
        /// Gated on bit 1 of FtExtDriveMap. This is the only getter here that inspects the native
        /// return code.
        /// </summary>
        [Category("External Drive"), Description("Indicates that axis is controlled by which physical axis's external signal.")]
        public ExtMasterSrc ExtMasterSrc
        {
            get
            {
                if ((FtExtDriveMap & 1) <= 0)
                    return ExtMasterSrc.MOT_EXTSRC_USELESS;
                uint size = 4;
                if (Handle != IntPtr.Zero)
                {
                    // A ConfigFail read is reported as MOT_EXTSRC_USELESS instead of the cached
                    // field. Other failure codes fall through and return the cache.
                    uint ret = Motion.mAcm_GetProperty(Handle, (int)PropertyID.PAR_AxExtMasterSrc, ref m_ExtMasterSrc, ref size);
                    if (ret == (uint)ErrorCode.ERR_ConfigFail)
                        return ExtMasterSrc.MOT_EXTSRC_USELESS;
                }
                return (ExtMasterSrc)m_ExtMasterSrc;
            }
            set
            {
                m_ExtMasterSrc = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    if (m_ExtMasterSrc == (uint)ExtMasterSrc.MOT_EXTSRC_USELESS)//this property doesn't change
                        return;
                    uint size = 4;
                    // The MotionIOUnmapped value is rewritten to 0 before the write. For example,
                    // assigning MotionIOUnmapped with an open handle sends 0 to the device and
                    // records (ExtMasterSrc)0 in designValue.
                    if (m_ExtMasterSrc == MotionIOUnmapped)
                    {
                        m_ExtMasterSrc = 0;
                        // value is changed as well so that designValue matches what was actually
                        // written, not the unmapped marker.
                        value = (ExtMasterSrc)0;
                    }
                    result = Motion.mAcm_SetProperty(Handle, (int)PropertyID.PAR_AxExtMasterSrc, ref m_ExtMasterSrc, size);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.ExtMasterSrc = value;
                        return;
                    }
                    if (result != (uint)ErrorCode.ERR_ConfigFail && result != (uint)ErrorCode.ERR_ReadOnlyProperty)
                    {
                        MessageBox.Show("Set ExtMasterSrc=" + m_ExtMasterSrc.ToString() + " failed with Error Code[0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.ExtMasterSrc = value;
            }
        }
        /// <summary>
        /// When supported, the default is EXT_SIGNAL_FROM_AXIS_0.
        /// </summary>
        public void ResetExtMasterSrc()
        {
            if ((FtExtDriveMap & 1) <= 0)
                this.ExtMasterSrc = ExtMasterSrc.MOT_EXTSRC_USELESS;
            else
                this.ExtMasterSrc = ExtMasterSrc.EXT_SIGNAL_FROM_AXIS_0;
            return;
        }
        /// <summary>
        /// Uses the same defaults as ResetExtMasterSrc: the sentinel when bit 1 of FtExtDriveMap is
        /// clear, EXT_SIGNAL_FROM_AXIS_0 otherwise.
        /// </summary>
        public bool ShouldSerializeExtMasterSrc()
        {
            if ((FtExtDriveMap & 1) <= 0)
                return this.ExtMasterSrc != ExtMasterSrc.MOT_EXTSRC_USELESS;
            else
                return this.ExtMasterSrc != ExtMasterSrc.EXT_SIGNAL_FROM_AXIS_0;
        }
        /// <summary>
        /// Gated on bit 4 of FtExtDriveMap. When unsupported, it reports 1, equal to its
        /// DefaultValue.
        /// </summary>
        [Category("External Drive"),
        Description("The number of output driving pulses when an active edge of input pulse is accept in Hand Wheel mode. Range is from 1 to 10,000 other values are invalid."),
        DefaultValue(typeof(uint), "1")]
        public uint ExtPulseNum
        {
            get
            {
                if ((FtExtDriveMap & 4) <= 0)
                    return 1;
                uint size = 4;
                if (Handle != IntPtr.Zero)
                {
                    Motion.mAcm_GetProperty(Handle, (int)PropertyID.PAR_AxExtPulseNum, ref m_ExtPulseNum, ref size);
                    return m_ExtPulseNum;
                }
                return m_ExtPulseNum;
            }
            set
            {
                m_ExtPulseNum = value;
                if (Handle != IntPtr.Zero)
                {
                    // The setter checks the feature bit because there is no uint sentinel;
                    // unsupported axes skip the write.
                    if ((FtExtDriveMap & 4) <= 0)
                        return;
                    uint size = 4;
                    // Zero is raised to 1 before the write, for example 0 becomes 1 on both the
                    // device and designValue. This happens only with an open handle; other values,
                    // including those above 10,000, are passed to the device unchanged.
                    if (m_ExtPulseNum == 0)
                    {
                        m_ExtPulseNum = 1;
                        value = 1;
                    }
                    result = Motion.mAcm_SetProperty(Handle, (int)PropertyID.PAR_AxExtPulseNum, ref m_ExtPulseNum, size);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.ExtPulseNum = value;
                        return;
                    }
                    if (result != (uint)ErrorCode.ERR_ConfigFail && result != (uint)ErrorCode.ERR_ReadOnlyProperty)
                    {
                        MessageBox.Show("Set ExtPulseNum=" + m_ExtPulseNum.ToString() + " failed with Error Code[0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.ExtPulseNum = value;
            }
        }
        /// <summary>
        /// Gated on bit 2 of FtExtDriveMap. MOT_EXTSEL_DISABLE is the supported default and
        /// MOT_EXTSEL_USELESS the unsupported marker.
        /// </summary>
        [Category("External Drive"), Description("When Ext.drive is enabled. This property enables driving axis selection by digital input channel.")]
        public ExtSelEnable ExtSelEnable
        {
            get
            {
                if ((FtExtDriveMap & 2) <= 0)
                    return ExtSelEnable.MOT_EXTSEL_USELESS;
                uint size = 4;
                if (Handle != IntPtr.Zero)
                {
                    Motion.mAcm_GetProperty(Handle, (int)PropertyID.PAR_AxExtSelEnable, ref m_ExtSelEnable, ref size);
                    return (ExtSelEnable)m_ExtSelEnable;
                }
                return (ExtSelEnable)m_ExtSelEnable;
            }
            set
            {
                m_ExtSelEnable = (uint)value;
                if (Handle != IntPtr.Zero)
                {
                    if (m_ExtSelEnable == (uint)ExtSelEnable.MOT_EXTSEL_USELESS)//this property doesn’t change
                        return;
                    uint size = 4;
                    result = Motion.mAcm_SetProperty(Handle, (int)PropertyID.PAR_AxExtSelEnable, ref m_ExtSelEnable, size);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.ExtSelEnable = value;
                        return;
                    }
                    if (result != (uint)ErrorCode.ERR_ConfigFail && result != (uint)ErrorCode.ERR_ReadOnlyProperty)
                    {
                        MessageBox.Show("Set ExtSelEnable=" + m_ExtSelEnable.ToString() + " failed with Error Code[0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    designValue.ExtSelEnable = value;
            }
        }
        /// <summary>
        /// The designer uses this to restore ExtSelEnable. It assigns the feature-dependent default
        /// through the setter, which also writes it to an open device.
        /// </summary>
        public void ResetExtSelEnable()
        {
            if ((FtExtDriveMap & 2) <= 0)
                this.ExtSelEnable = ExtSelEnable.MOT_EXTSEL_USELESS;
            else
                this.ExtSelEnable = ExtSelEnable.MOT_EXTSEL_DISABLE;
            return;
        }
        /// <summary>
        /// Returns true only for values that differ from ResetExtSelEnable's default, so default
        /// values stay out of generated designer code.
        /// </summary>
        public bool ShouldSerializeExtSelEnable()
        {
            if ((FtExtDriveMap & 2) <= 0)
                return this.ExtSelEnable != ExtSelEnable.MOT_EXTSEL_USELESS;
            else
                return this.ExtSelEnable != ExtSelEnable.MOT_EXTSEL_DISABLE;
        }
        #endregion


    }
}
