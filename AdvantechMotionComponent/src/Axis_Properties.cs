/*
 * Exposes per-axis comparator, latch, external-drive and auxiliary/general output settings of a
 * motion device as designer-visible properties. Each property keeps a cached m_ field; when Handle
 * is non-zero it reads or writes that field through Motion.mAcm_GetProperty or mAcm_SetProperty
 * with a numeric property ID and a 4-byte length. Otherwise it works only on the cache. A setter
 * records the value in designValue only when the device write returns 0, or when there is no
 * handle. Any other result code except 0x8000000A and 0x80005002 is reported in a message box.
 * Feature masks (FtCompareMap, FtLatchMap, FtExtDriveMap, FtGenDOMap) decide whether a setting
 * counts as supported, and the Reset/ShouldSerialize pairs give the Windows Forms designer a
 * default that depends on that support.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
namespace Advantech.MotionComponent
{
    using Advantech.Motion;

    public partial class Axis
    {
        /// <summary>
        /// Follows the designer's ResetX convention. The default is Unmapped when FtGenDOMap is
        /// zero or less, and Disabled otherwise. It assigns through the GenDoEnable setter, so with
        /// an open handle Disabled is written to the device, while Unmapped is only cached because
        /// the setter returns before writing.
        /// </summary>
        public void ResetGenDoEnable()
        {
            if (FtGenDOMap <= 0) GenDoEnable = GenDoEnable.Unmapped;
            else GenDoEnable = GenDoEnable.Disabled;
        }
        /// <summary>
        /// Must mirror ResetGenDoEnable: the property is serialized only when its current value
        /// differs from what Reset would assign. Reading GenDoEnable queries the device when a
        /// handle is open, so the answer can change with the hardware state.
        /// </summary>
        public bool ShouldSerializeGenDoEnable()
        {
            if (FtGenDOMap <= 0) return GenDoEnable != GenDoEnable.Unmapped;
            else return GenDoEnable != GenDoEnable.Disabled;
        }
        /// <summary>
        /// The AND with SupportCmpSrc is zero when that capability bit is clear. That case takes
        /// the Unmapped branch; a set bit makes Feedback the reset value. The assignment goes
        /// through the CompareSource setter, so an open handle receives Feedback immediately.
        /// </summary>
        public void ResetCompareSource()
        {
            if ((FtCompareMap & (UInt32)FtCompareMapBitMap.SupportCmpSrc) <= 0) CompareSource = CmpSource.Unmapped;
            else CompareSource = CmpSource.Feedback;
        }
        /// <summary>
        /// Uses the same capability test as ResetCompareSource, so a value equal to the reset
        /// default is never written to designer code. Changing either default requires changing
        /// both methods.
        /// </summary>
        public bool ShouldSerializeCompareSource()
        {
            if ((FtCompareMap & (UInt32)FtCompareMapBitMap.SupportCmpSrc) <= 0) return CompareSource != CmpSource.Unmapped;
            else return CompareSource != CmpSource.Feedback;
        }
        /// <summary>
        /// default(CmpMethod) is the enum's zero value, which becomes the reset target whenever the
        /// SupportCmpMethod bit is set.
        /// </summary>
        public void ResetCompareMethod()
        {
            if ((FtCompareMap & (UInt32)FtCompareMapBitMap.SupportCmpMethod) <= 0) CompareMethod = CmpMethod.Unmapped;
            else CompareMethod = default(CmpMethod);
        }
        /// <summary>
        /// Compares against the same two defaults as ResetCompareMethod, Unmapped or the zero value
        /// of CmpMethod.
        /// </summary>
        public bool ShouldSerializeCompareMethod()
        {
            if ((FtCompareMap & (UInt32)FtCompareMapBitMap.SupportCmpMethod) <= 0) return CompareMethod != CmpMethod.Unmapped;
            else return CompareMethod != default(CmpMethod);
        }
        /// <summary>
        /// With pulse-mode support the reset value is OneShoot; without it the value is Unmapped,
        /// which the setter keeps out of the device.
        /// </summary>
        public void ResetComparePulseMode()
        {
            if ((FtCompareMap & (UInt32)FtCompareMapBitMap.SupportCmpPulseMode) <= 0) ComparePulseMode = CmpPulseMode.Unmapped;
            else ComparePulseMode = CmpPulseMode.OneShoot;
        }
        /// <summary>
        /// Serializes ComparePulseMode only when it differs from the capability-dependent default
        /// chosen by ResetComparePulseMode.
        /// </summary>
        public bool ShouldSerializeComparePulseMode()
        {
            if ((FtCompareMap & (UInt32)FtCompareMapBitMap.SupportCmpPulseMode) <= 0) return ComparePulseMode != CmpPulseMode.Unmapped;
            else return ComparePulseMode != CmpPulseMode.OneShoot;
        }
        /// <summary>
        /// With SupportCmpPulseLogic set the reset value is ActiveHigh; this default must match the
        /// one in ShouldSerializeComparePulseLogic.
        /// </summary>
        public void ResetComparePulseLogic()
        {
            if ((FtCompareMap & (UInt32)FtCompareMapBitMap.SupportCmpPulseLogic) <= 0) ComparePulseLogic = CmpPulseLogic.Unmapped;
            else ComparePulseLogic = CmpPulseLogic.ActiveHigh;
        }
        /// <summary>
        /// Mirrors ResetComparePulseLogic: Unmapped is the default for unsupported hardware,
        /// ActiveHigh otherwise.
        /// </summary>
        public bool ShouldSerializeComparePulseLogic()
        {
            if ((FtCompareMap & (UInt32)FtCompareMapBitMap.SupportCmpPulseLogic) <= 0) return ComparePulseLogic != CmpPulseLogic.Unmapped;
            else return ComparePulseLogic != CmpPulseLogic.ActiveHigh;
        }
        /// <summary>
        /// Pulse-width support is signalled by SupportCmpPulseWidthCfg, the same bit that gates
        /// ComparePulseWidthEx. The reset value is PulseWidth20us when that bit is set.
        /// </summary>
        public void ResetComparePulseWidth()
        {
            if ((FtCompareMap & (UInt32)FtCompareMapBitMap.SupportCmpPulseWidthCfg) <= 0) ComparePulseWidth = CmpPulseWidth.Unmapped;
            else ComparePulseWidth = CmpPulseWidth.PulseWidth20us;
        }
        /// <summary>
        /// Mirrors ResetComparePulseWidth; both read the SupportCmpPulseWidthCfg bit.
        /// </summary>
        public bool ShouldSerializeComparePulseWidth()
        {
            if ((FtCompareMap & (UInt32)FtCompareMapBitMap.SupportCmpPulseWidthCfg) <= 0) return ComparePulseWidth != CmpPulseWidth.Unmapped;
            else return ComparePulseWidth != CmpPulseWidth.PulseWidth20us;
        }
        /// <summary>
        /// Gets or sets the number of preset-value in external drive.
        /// </summary>
        [Category("External Drive"), Description("The number of output driving pulses when an active edge of input pulse is accept in JOG mode."), DefaultValue(typeof(UInt32), "1")]
        public object ExtPresetNum
        {
            // Returns null when there is no device object or when FtExtDriveMap lacks
            // SupportExtPresetNum. The property is typed object, which lets it return null instead
            // of a number. Only this getter checks m_MotionDevice.
            get
            {
                if (m_MotionDevice == null) return null;
                if ((FtExtDriveMap & (UInt32)ExtDriveMask.SupportExtPresetNum) <= 0) return null;
                if (Handle != IntPtr.Zero)
                {
                    UInt32 len = sizeof(UInt32);
                    // The return code of mAcm_GetProperty is not examined here, and m_ExtPresetNum
                    // is returned whatever the call produced. len is 4, the size of the UInt32
                    // being transferred.
                    Motion.mAcm_GetProperty(Handle, 618/*_PD_ExtPresetNum*/, ref m_ExtPresetNum, ref len);
                    return m_ExtPresetNum;
                }
                // Without a handle the getter returns the value last stored by the setter, or the
                // field's initial value.
                return m_ExtPresetNum;
            }
            set
            {
                // Assigning null changes nothing: neither the cache nor designValue is touched,
                // and no device call is made.
                if (value == null) return;
                // The value must be a boxed UInt32. Unboxing, for example, a boxed Int32 through
                // this cast throws InvalidCastException before anything is stored.
                m_ExtPresetNum = (UInt32)value;
                if (Handle != IntPtr.Zero)
                {
                    // The capability check here comes after the cache was already updated. An
                    // unsupported feature with an open handle therefore changes m_ExtPresetNum but
                    // neither the device nor designValue.
                    if ((FtExtDriveMap & (UInt32)ExtDriveMask.SupportExtPresetNum) <= 0) return;
                    UInt32 len = sizeof(UInt32);
                    // result is a member of the class, not a local, so after the call it holds the
                    // code of whichever setter ran last.
                    result = (UInt32)Motion.mAcm_SetProperty(Handle, 618, ref m_ExtPresetNum, len);
                    if (result == 0)
                    {
                        // designValue is updated only on success, so a rejected value stays in the
                        // cache but never becomes the recorded design value.
                        designValue.ExtPresetNum = value;
                    }
                    else if ((result != 0x8000000A) && (result != 0x80005002))
                    {
                        // Shows the failing value and code. For result 0x80000001 the text reads
                        // "0x80000001" followed by the ErrorCode enum name, or by the number when
                        // the enum has no such member. The Int64 cast keeps Convert.ToString from
                        // printing a negative value.
                        MessageBox.Show("Set ExtPresetNum=" + m_ExtPresetNum + " failed with Error Code["
                             + "0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component",
                             MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                             );
                    }
                }
                else designValue.ExtPresetNum = value;
            }
        }
        /// <summary>
        /// Gets or sets the enabling flag for axis AUX-output in group's AddWait().
        /// </summary>
        [Category("Aux/Gen Output"), Description("Enables/Disables axis's Aux-Output in group's AddPathDwell() for this axis.")]
        public AuxOutEnable AuxOutEnable
        {
            // Has no capability mask. Lack of support is detected only when the driver returns
            // 0x8000000A, in which case Unmapped is returned whatever the cache holds. Without a
            // handle the cached value is cast back to the enum.
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    UInt32 ret;
                    UInt32 len = sizeof(UInt32);
                    // ret is checked only for 0x8000000A; any other failure falls through and
                    // returns m_AuxOutEnable as the call left it.
                    ret = (UInt32)Motion.mAcm_GetProperty(Handle, 620/*_PD_AUX_OutEnable */, ref m_AuxOutEnable, ref len);
                    if (ret == 0x8000000A) return AuxOutEnable.Unmapped;
                }
                return (AuxOutEnable)m_AuxOutEnable;
            }
            set
            {
                // The cache is written before the handle test, so even a value that is never sent
                // to the device is what the getter returns when no handle is open.
                m_AuxOutEnable = (UInt32)value;
                if (Handle != IntPtr.Zero)
                {
                    // Unmapped is a designer-side marker and is never passed to mAcm_SetProperty.
                    // The method returns without touching designValue.
                    if (m_AuxOutEnable == (uint)AuxOutEnable.Unmapped) return;
                    UInt32 len = sizeof(UInt32);
                    result = (UInt32)Motion.mAcm_SetProperty(Handle, 620/*_PD_AUX_OutEnable */, ref m_AuxOutEnable, len);
                    if (result == 0)
                    {
                        designValue.AuxOutEnable = value;
                    }
                    else if ((result != 0x8000000A) && (result != 0x80005002))
                    {
                        MessageBox.Show("Set AuxOutEnable=" + m_AuxOutEnable + " failed with Error Code["
                             + "0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component",
                             MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                             );
                    }
                }
                else designValue.AuxOutEnable = value;
            }
        }
        /// <summary>
        /// Unlike the other Reset methods, this one does not look at any capability mask. It always
        /// assigns Unmapped, which with an open handle leaves the device setting as it was.
        /// </summary>
        public void ResetAuxOutEnable()
        {
            AuxOutEnable = AuxOutEnable.Unmapped;
        }
        /// <summary>
        /// With an open handle this depends on the live read: a 0x8000000A reply makes the getter
        /// return Unmapped, so nothing is serialized.
        /// </summary>
        public bool ShouldSerializeAuxOutEnable()
        {
            return AuxOutEnable != AuxOutEnable.Unmapped;
        }
        /// <summary>
        /// Gets or sets the on-time of Aux-Output in group's AddWait().
        /// </summary>
        [Category("Aux/Gen Output"), Description("Sets axis's Aux-Output on time in group's AddPathDwell() for this axis."), DefaultValue(typeof(UInt32), "1")]
        public uint AuxOutTime
        {
            // No capability gate applies. With DefaultValue 1, the designer serializes AuxOutTime
            // only when it differs from 1.
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    UInt32 len = sizeof(UInt32);
                    // The getter does not inspect the driver's return code.
                    Motion.mAcm_GetProperty(Handle, 621/*_PD_AUX_OutTime */, ref m_AuxOutTime, ref len);
                    return m_AuxOutTime;
                }
                return m_AuxOutTime;
            }
            set
            {
                // Being a plain uint, AuxOutTime has no Unmapped marker. Every value, including 0,
                // is sent to the device when a handle is open.
                m_AuxOutTime = value;
                if (Handle != IntPtr.Zero)
                {
                    UInt32 len = sizeof(UInt32);
                    result = (UInt32)Motion.mAcm_SetProperty(Handle, 621/*_PD_AUX_OutTime */, ref m_AuxOutTime, len);
                    if (result == 0)
                    {
                        designValue.AuxOutTime = value;
                    }
                    else if ((result != 0x8000000A) && (result != 0x80005002))
                    {
                        MessageBox.Show("Set AuxOutTime=" + m_AuxOutTime + " failed with Error Code["
                             + "0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component",
                             MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                             );
                    }
                }
                else designValue.AuxOutTime = value;
            }
        }
        /// <summary>
        /// Gets or sets the enabling/disabling flag for axis general DO.
        /// </summary>
        [Category("Aux/Gen Output"), Description("Enables/Disables axis DO as general DO function for this axis.")]
        public GenDoEnable GenDoEnable
        {
            // Support is judged by FtGenDOMap being greater than zero, not by a bit test. When the
            // map is zero or less, Unmapped is returned without querying the device.
            get
            {
                if (FtGenDOMap <= 0) return GenDoEnable.Unmapped;
                if (Handle != IntPtr.Zero)
                {
                    UInt32 len = sizeof(UInt32);
                    // The return code of this read is not inspected, and the cast turns whatever
                    // number the device left in m_GenDoEnable into the enum.
                    Motion.mAcm_GetProperty(Handle, 610/*_PD_DO_GenDoEnable */, ref m_GenDoEnable, ref len);
                    return (GenDoEnable)m_GenDoEnable;
                }
                return (GenDoEnable)m_GenDoEnable;
            }
            set
            {
                // The setter does not consult FtGenDOMap itself. It relies on the Unmapped check
                // below to keep unsupported values out of the device.
                m_GenDoEnable = (UInt32)value;
                if (Handle != IntPtr.Zero)
                {
                    if (m_GenDoEnable == (uint)GenDoEnable.Unmapped) return;
                    UInt32 len = sizeof(UInt32);
                    result = (UInt32)Motion.mAcm_SetProperty(Handle, 610/*_PD_DO_GenDoEnable */, ref m_GenDoEnable, len);
                    if (result == 0)
                    {
                        designValue.GenDoEnable = value;
                    }
                    else if ((result != 0x8000000A) && (result != 0x80005002))
                    {
                        MessageBox.Show("Set GenDoEnable=" + m_GenDoEnable + " failed with Error Code["
                             + "0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component",
                             MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                             );
                    }
                }
                else designValue.GenDoEnable = value;
            }
        }
        /// <summary>
        /// Gets or sets the source for comparator.
        /// </summary>
        [Category("Comparator"), Description("Sets the source for comparator.")]
        public CmpSource CompareSource
        {
            // Support is judged in two stages: the SupportCmpSrc bit first, then a 0x8000000A
            // reply from the live read. Either one yields Unmapped.
            get
            {
                if ((FtCompareMap & (UInt32)FtCompareMapBitMap.SupportCmpSrc) <= 0) return CmpSource.Unmapped;
                if (Handle != IntPtr.Zero)
                {
                    UInt32 ret;
                    UInt32 len = sizeof(UInt32);
                    ret = (UInt32)Motion.mAcm_GetProperty(Handle, 603/*_PD_CMP_Source */, ref m_CompareSource, ref len);
                    if (ret == 0x8000000A) return CmpSource.Unmapped;
                }
                return (CmpSource)m_CompareSource;
            }
            set
            {
                // The cast stores the enum's numeric value, which is what the device receives by
                // reference.
                m_CompareSource = (UInt32)value;
                if (Handle != IntPtr.Zero)
                {
                    // Returning here skips designValue, so a value of Unmapped set with an open
                    // handle exists only in the cache.
                    if (m_CompareSource == (uint)CmpSource.Unmapped) return;
                    UInt32 len = sizeof(UInt32);
                    result = (UInt32)Motion.mAcm_SetProperty(Handle, 603/*_PD_CMP_Source */, ref m_CompareSource, len);
                    if (result == 0)
                    {
                        designValue.CompareSource = value;
                    }
                    else if ((result != 0x8000000A) && (result != 0x80005002))
                    {
                        MessageBox.Show("Set CompareSource=" + m_CompareSource + " failed with Error Code["
                             + "0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component",
                             MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                             );
                    }
                }
                else designValue.CompareSource = value;
            }
        }
        /// <summary>
        /// Gets or sets the method for comparator.
        /// </summary>
        [Category("Comparator"), Description("Sets the method for comparator.")]
        public CmpMethod CompareMethod
        {
            // Follows the same two-stage support test as CompareSource, using the SupportCmpMethod
            // bit and ID 604.
            get
            {
                if ((FtCompareMap & (UInt32)FtCompareMapBitMap.SupportCmpMethod) <= 0) return CmpMethod.Unmapped;
                if (Handle != IntPtr.Zero)
                {
                    UInt32 ret;
                    UInt32 len = sizeof(UInt32);
                    ret = (UInt32)Motion.mAcm_GetProperty(Handle, 604/*_PD_CMP_Method */, ref m_CompareMethod, ref len);
                    if (ret == 0x8000000A) return CmpMethod.Unmapped;
                }
                return (CmpMethod)m_CompareMethod;
            }
            set
            {
                m_CompareMethod = (UInt32)value;
                if (Handle != IntPtr.Zero)
                {
                    // This Unmapped test runs before the MotionIOUnmapped substitution below, so
                    // the substitution only sees values other than CmpMethod.Unmapped.
                    if (m_CompareMethod == (uint)CmpMethod.Unmapped) return;
                    UInt32 len = sizeof(UInt32);
                    // Only a value equal to MotionIOUnmapped is replaced: it becomes MTD_GREATER_POSITION
                    // before the write, and value is updated too, so the stored design value
                    // matches what was sent to the device.
                    if (m_CompareMethod == MotionIOUnmapped)
                    {
                        m_CompareMethod = (UInt32)CmpMethod.MTD_GREATER_POSITION;//because, this feature is not supported
                        value = (CmpMethod)m_CompareMethod;
                    }
                    // The device receives m_CompareMethod after any substitution, and the message
                    // box reports that substituted number, not the originally assigned one.
                    result = (UInt32)Motion.mAcm_SetProperty(Handle, 604/*_PD_CMP_Method */, ref m_CompareMethod, len);
                    if (result == 0)
                    {
                        designValue.CompareMethod = value;
                    }
                    else if ((result != 0x8000000A) && (result != 0x80005002))
                    {
                        MessageBox.Show("Set CompareMethod=" + m_CompareMethod + " failed with Error Code["
                             + "0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component",
                             MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                             );
                    }
                }
                else designValue.CompareMethod = value;
            }
        }
        /// <summary>
        /// Gets or sets the pulse mode for comparator.
        /// </summary>
        [Category("Comparator"), Description("Sets the pulse mode for comparator.")]
        public CmpPulseMode ComparePulseMode
        {
            // Gated by SupportCmpPulseMode and by a 0x8000000A reply, both mapped to Unmapped.
            get
            {
                if ((FtCompareMap & (UInt32)FtCompareMapBitMap.SupportCmpPulseMode) <= 0) return CmpPulseMode.Unmapped;
                if (Handle != IntPtr.Zero)
                {
                    UInt32 ret;
                    UInt32 len = sizeof(UInt32);
                    ret = (UInt32)Motion.mAcm_GetProperty(Handle, 605/*_PD_CMP_PulseMode */, ref m_ComparePulseMode, ref len);
                    if (ret == 0x8000000A) return CmpPulseMode.Unmapped;
                }
                return (CmpPulseMode)m_ComparePulseMode;
            }
            set
            {
                // The cache is updated before the handle and Unmapped tests, as in the other enum
                // setters.
                m_ComparePulseMode = (UInt32)value;
                if (Handle != IntPtr.Zero)
                {
                    if (m_ComparePulseMode == (uint)CmpPulseMode.Unmapped) return;
                    UInt32 len = sizeof(UInt32);
                    result = (UInt32)Motion.mAcm_SetProperty(Handle, 605/*_PD_CMP_PulseMode */, ref m_ComparePulseMode, len);
                    if (result == 0)
                    {
                        designValue.ComparePulseMode = value;
                    }
                    else if ((result != 0x8000000A) && (result != 0x80005002))
                    {
                        MessageBox.Show("Set ComparePulseMode=" + m_ComparePulseMode + " failed with Error Code["
                             + "0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component",
                             MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                             );
                    }
                }
                else designValue.ComparePulseMode = value;
            }
        }
        /// <summary>
        /// Gets or sets the active logic for comparator's pulse.
        /// </summary>
        [Category("Comparator"), Description("Sets the active logic for comparator's pulse.")]
        public CmpPulseLogic ComparePulseLogic
        {
            // Gated by SupportCmpPulseLogic, ID 606. The enum cast does not validate the number
            // read from the device.
            get
            {
                if ((FtCompareMap & (UInt32)FtCompareMapBitMap.SupportCmpPulseLogic) <= 0) return CmpPulseLogic.Unmapped;
                if (Handle != IntPtr.Zero)
                {
                    UInt32 ret;
                    UInt32 len = sizeof(UInt32);
                    ret = (UInt32)Motion.mAcm_GetProperty(Handle, 606/* _PD_CMP_PulseLogic */, ref m_ComparePulseLogic, ref len);
                    if (ret == 0x8000000A) return CmpPulseLogic.Unmapped;
                }
                return (CmpPulseLogic)m_ComparePulseLogic;
            }
            set
            {
                // A failed write other than the two silenced codes leaves m_ComparePulseLogic
                // holding the refused value until the next read refreshes it.
                m_ComparePulseLogic = (UInt32)value;
                if (Handle != IntPtr.Zero)
                {
                    if (m_ComparePulseLogic == (uint)CmpPulseLogic.Unmapped) return;
                    UInt32 len = sizeof(UInt32);
                    result = (UInt32)Motion.mAcm_SetProperty(Handle, 606/* _PD_CMP_PulseLogic */, ref m_ComparePulseLogic, len);
                    if (result == 0)
                    {
                        designValue.ComparePulseLogic = value;
                    }
                    else if ((result != 0x8000000A) && (result != 0x80005002))
                    {
                        MessageBox.Show("Set ComparePulseLogic=" + m_ComparePulseLogic + " failed with Error Code["
                             + "0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component",
                             MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                             );
                    }
                }
                else designValue.ComparePulseLogic = value;
            }
        }
        /// <summary>
        /// Gets or sets the pulse width for comparator.
        /// </summary>
        [Category("Comparator"), Description("Sets the pulse width for comparator.")]
        public CmpPulseWidth ComparePulseWidth
        {
            // Gated by SupportCmpPulseWidthCfg, ID 607. With no handle the cached value is
            // returned and the device is not queried.
            get
            {
                if ((FtCompareMap & (UInt32)FtCompareMapBitMap.SupportCmpPulseWidthCfg) <= 0) return CmpPulseWidth.Unmapped;

                if (Handle != IntPtr.Zero)
                {
                    UInt32 ret;
                    UInt32 len = sizeof(UInt32);
                    ret = (UInt32)Motion.mAcm_GetProperty(Handle, 607/*_PD_CMP_PulseWidth */, ref m_ComparePulseWidth, ref len);
                    if (ret == 0x8000000A) return CmpPulseWidth.Unmapped;
                }
                return (CmpPulseWidth)m_ComparePulseWidth;
            }
            set
            {
                // Any enum value except Unmapped is sent as its underlying number.
                m_ComparePulseWidth = (UInt32)value;
                if (Handle != IntPtr.Zero)
                {
                    if (m_ComparePulseWidth == (uint)CmpPulseWidth.Unmapped) return;
                    UInt32 len = sizeof(UInt32);
                    result = (UInt32)Motion.mAcm_SetProperty(Handle, 607/*_PD_CMP_PulseWidth */, ref m_ComparePulseWidth, len);
                    if (result == 0)
                    {
                        designValue.ComparePulseWidth = value;
                    }
                    else if ((result != 0x8000000A) && (result != 0x80005002))
                    {
                        MessageBox.Show("Set ComparePulseWidth=" + m_ComparePulseWidth + " failed with Error Code["
                             + "0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component",
                             MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                             );
                    }
                }
                else designValue.ComparePulseWidth = value;
            }
        }

        /// <summary>
        /// Gets or sets the pulse width for comparator.
        /// </summary>
        [Category("Comparator"), Description("Sets the pulse width for comparator."), DefaultValue(typeof(UInt32), "0")]
        public uint ComparePulseWidthEx
        {
            // Shares the SupportCmpPulseWidthCfg bit with ComparePulseWidth but reads ID 670 as a
            // plain number. When the bit is clear it returns 0, which equals DefaultValue 0, so
            // the designer does not serialize it.
            get
            {
                if ((FtCompareMap & (UInt32)FtCompareMapBitMap.SupportCmpPulseWidthCfg) <= 0) return 0;

                if (Handle != IntPtr.Zero)
                {
                    UInt32 len = sizeof(UInt32);
                    // The return code is not inspected, so a failed read returns the cached value
                    // the call left behind.
                    Motion.mAcm_GetProperty(Handle, 670/*_PD_CMP_PulseWidthEx */, ref m_ComparePulseWidthEx, ref len);
                }
                return m_ComparePulseWidthEx;
            }
            set
            {
                m_ComparePulseWidthEx = value;
                if (Handle != IntPtr.Zero)
                {
                    // The capability check sits inside the handle branch. Without a handle the
                    // value is accepted into designValue even on unsupported hardware.
                    if ((FtCompareMap & (UInt32)FtCompareMapBitMap.SupportCmpPulseWidthCfg) <= 0) return;
                    UInt32 len = sizeof(UInt32);
                    result = (UInt32)Motion.mAcm_SetProperty(Handle, 670/*_PD_CMP_PulseWidthEx */, ref m_ComparePulseWidthEx, len);
                    if (result == 0)
                    {
                        designValue.ComparePulseWidthEx = value;
                    }
                    else if ((result != 0x8000000A) && (result != 0x80005002))
                    {
                        MessageBox.Show("Set ComparePulseWidthEx=" + m_ComparePulseWidthEx + " failed with Error Code["
                             + "0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component",
                             MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                             );
                    }
                }
                else designValue.ComparePulseWidthEx = value;
            }
        }
        /// <summary>
        /// Gets or sets the deviation when in multi-comparison for this axis.
        /// </summary>
        /// <remarks>
        /// The range of this member: 0..31(Unit:pulse).
        /// </remarks>
        [Category("Multi-axis compare"), Description("Sets the deviation when in multi-comparison for this axis(Unit:pulse,Range:0-31)."), DefaultValue(typeof(UInt32), "0")]
        public uint MultiCmpDeviation
        {
            // No capability mask gates this property, so the device is queried whenever a handle
            // is open.
            get
            {
                if (Handle != IntPtr.Zero)
                {
                    UInt32 len = sizeof(UInt32);
                    Motion.mAcm_GetProperty(Handle, 687/*_PD_MultiCmpDeviation */, ref m_MultiCmpDeviation, ref len);
                }
                return m_MultiCmpDeviation;
            }
            set
            {
                // No range check is done here. A value outside 0..31 is passed to mAcm_SetProperty
                // unchanged, and the driver's result code decides whether it is accepted.
                m_MultiCmpDeviation = value;
                if (Handle != IntPtr.Zero)
                {
                    UInt32 len = sizeof(UInt32);
                    result = (UInt32)Motion.mAcm_SetProperty(Handle, 687/*_PD_MultiCmpDeviation */, ref m_MultiCmpDeviation, len);
                    if (result == 0)
                    {
                        designValue.MultiCmpDeviation = value;
                    }
                    else if ((result != 0x8000000A) && (result != 0x80005002))
                    {
                        MessageBox.Show("Set MultiCmpDeviation=" + m_MultiCmpDeviation + " failed with Error Code["
                             + "0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component",
                             MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                             );
                    }
                }
                else designValue.MultiCmpDeviation = value;
            }
        }
        /// <summary>
        /// Gets or sets the enabling/disabling flag for comparator.
        /// </summary>
        [Category("Comparator"), Description("Enables/Disables latch function for this axis.")]
        public CmpEnable CompareEnable
        {
            // Gated by the SupportCmpEnable bit of FtCompareMap and by a 0x8000000A reply from ID
            // 608.
            get
            {
                if ((FtCompareMap & (UInt32)FtCompareMapBitMap.SupportCmpEnable) <= 0) return CmpEnable.Unmapped;

                if (Handle != IntPtr.Zero)
                {
                    UInt32 ret;
                    UInt32 len = sizeof(UInt32);
                    ret = (UInt32)Motion.mAcm_GetProperty(Handle, 608/*_PD_CMP_Enable */, ref m_CompareEnable, ref len);
                    if (ret == 0x8000000A) return CmpEnable.Unmapped;
                }
                return (CmpEnable)m_CompareEnable;
            }
            set
            {
                // As in the other setters, the value is cached first. Unmapped then returns early
                // while any other value is written.
                m_CompareEnable = (UInt32)value;
                if (Handle != IntPtr.Zero)
                {
                    if (m_CompareEnable == (uint)CmpEnable.Unmapped) return;
                    UInt32 len = sizeof(UInt32);
                    result = (UInt32)Motion.mAcm_SetProperty(Handle, 608/*_PD_CMP_Enable */, ref m_CompareEnable, len);
                    if (result == 0)
                    {
                        designValue.CompareEnable = value;
                    }
                    else if ((result != 0x8000000A) && (result != 0x80005002))
                    {
                        MessageBox.Show("Set CompareEnable=" + m_CompareEnable + " failed with Error Code["
                             + "0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component",
                             MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                             );
                    }
                }
                else designValue.CompareEnable = value;
            }
        }
        /// <summary>
        /// With an open handle and comparator support, resetting writes Disabled to the device, so
        /// a reset in the designer switches the comparator off on the live axis.
        /// </summary>
        public void ResetCompareEnable()
        {
            if ((FtCompareMap & (UInt32)FtCompareMapBitMap.SupportCmpEnable) <= 0) CompareEnable = CmpEnable.Unmapped;
            else CompareEnable = CmpEnable.Disabled;
        }
        /// <summary>
        /// Must stay aligned with ResetCompareEnable's defaults, Unmapped or Disabled.
        /// </summary>
        public bool ShouldSerializeCompareEnable()
        {
            if ((FtCompareMap & (UInt32)FtCompareMapBitMap.SupportCmpEnable) <= 0) return CompareEnable != CmpEnable.Unmapped;
            else return CompareEnable != CmpEnable.Disabled;
        }
        /// <summary>
        /// Gets or sets the active logic for latch signal.
        /// </summary>
        [Category("Latch"), Description("Sets the active logic for latch signal.")]
        public LatchLogic LatchLogic
        {
            // Latch settings use FtLatchMap, not FtCompareMap. The SupportLatchLogic bit gates
            // this one, and a 0x8000000A reply from ID 601 also yields Unmapped.
            get
            {
                if ((FtLatchMap & (UInt32)FtLatchMapBitMap.SupportLatchLogic) <= 0) return LatchLogic.Unmapped;
                if (Handle != IntPtr.Zero)
                {
                    UInt32 ret;
                    UInt32 len = sizeof(UInt32);
                    ret = (UInt32)Motion.mAcm_GetProperty(Handle, 601/*_PD_LTC_LatchLogic */, ref m_LatchLogic, ref len);
                    if (ret == 0x8000000A) return LatchLogic.Unmapped;
                }
                return (LatchLogic)m_LatchLogic;
            }
            set
            {
                // Shares the cache-then-write order of the other setters. designValue changes only
                // on success or when no handle is open.
                m_LatchLogic = (UInt32)value;
                if (Handle != IntPtr.Zero)
                {
                    if (m_LatchLogic == (uint)LatchLogic.Unmapped) return;
                    UInt32 len = sizeof(UInt32);
                    result = (UInt32)Motion.mAcm_SetProperty(Handle, 601/*_PD_LTC_LatchLogic */, ref m_LatchLogic, len);
                    if (result == 0)
                    {
                        designValue.LatchLogic = value;
                    }
                    else if ((result != 0x8000000A) && (result != 0x80005002))
                    {
                        MessageBox.Show("Set LatchLogic=" + m_LatchLogic + " failed with Error Code["
                             + "0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component",
                             MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                             );
                    }
                }
                else designValue.LatchLogic = value;
            }
        }
        /// <summary>
        /// With latch-logic support the reset value is ActiveLow, unlike the comparator pulse
        /// logic, which resets to ActiveHigh.
        /// </summary>
        public void ResetLatchLogic()
        {
            if ((FtLatchMap & (UInt32)FtLatchMapBitMap.SupportLatchLogic) <= 0) LatchLogic = LatchLogic.Unmapped;
            else LatchLogic = LatchLogic.ActiveLow;
        }
        /// <summary>
        /// Mirrors ResetLatchLogic: Unmapped without support, ActiveLow with it.
        /// </summary>
        public bool ShouldSerializeLatchLogic()
        {
            if ((FtLatchMap & (UInt32)FtLatchMapBitMap.SupportLatchLogic) <= 0) return LatchLogic != LatchLogic.Unmapped;
            else return LatchLogic != LatchLogic.ActiveLow;
        }

        /// <summary>
        /// Gets or sets the enabling/disabling flag for latch function.
        /// </summary>
        [Category("Latch"), Description("Enables/Disables latch function for this axis.")]
        public LatchEnable LatchEnable
        {
            // Gated by the SupportLatchEnable bit and by a 0x8000000A reply from ID 631.
            get
            {
                if ((FtLatchMap & (UInt32)FtLatchMapBitMap.SupportLatchEnable) <= 0) return LatchEnable.Unmapped;
                if (Handle != IntPtr.Zero)
                {
                    UInt32 ret;
                    UInt32 len = sizeof(UInt32);
                    ret = (UInt32)Motion.mAcm_GetProperty(Handle, 631/*_PD_LTC_Enable */, ref m_LatchEnable, ref len);
                    if (ret == 0x8000000A) return LatchEnable.Unmapped;
                }
                return (LatchEnable)m_LatchEnable;
            }
            set
            {
                // An Unmapped value is cached but not sent. Other values go to ID 631, and the
                // result is handled as in the other setters.
                m_LatchEnable = (UInt32)value;
                if (Handle != IntPtr.Zero)
                {
                    if (m_LatchEnable == (uint)LatchEnable.Unmapped) return;
                    UInt32 len = sizeof(UInt32);
                    result = (UInt32)Motion.mAcm_SetProperty(Handle, 631/*_PD_LTC_Enable */, ref m_LatchEnable, len);
                    if (result == 0)
                    {
                        designValue.LatchEnable = value;
                    }
                    else if ((result != 0x8000000A) && (result != 0x80005002))
                    {
                        MessageBox.Show("Set LatchEnable=" + m_LatchEnable + " failed with Error Code["
                             + "0x" + Convert.ToString((Int64)result, 16) + "]:" + (ErrorCode)result, "Advantech Motion Component",
                             MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1
                             );
                    }
                }
                else designValue.LatchEnable = value;
            }
        }
        /// <summary>
        /// With an open handle and latch support, the reset writes Disabled through the setter and
        /// so turns latching off on the device.
        /// </summary>
        public void ResetLatchEnable()
        {
            if ((FtLatchMap & (UInt32)FtLatchMapBitMap.SupportLatchEnable) <= 0) LatchEnable = LatchEnable.Unmapped;
            else LatchEnable = LatchEnable.Disabled;
        }
    }
}
