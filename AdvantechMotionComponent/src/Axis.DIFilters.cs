/*
 * Exposes per-axis configuration properties to the Windows Forms designer and to code:
 * digital-input filter times for the alarm, limit, IN and ORG signals, CAM DO direction and
 * compare source, encoder pulse maximum frequency, module range and simulate-start source. Most of
 * these properties first test a feature map (FtDIFilterTimeMap, FtCamDOMap, FtPulseInMap or
 * FtSimStartSourceMap) and report a sentinel such as NoSupport or Unable when the feature is
 * absent; ModuleRange has no such gate. When the axis Handle is non-zero, getters read the value
 * from the driver through Motion.mAcm_GetProperty into a cached m_ field. In the same case,
 * setters push the value with Motion.mAcm_SetProperty and record it in designValue only on
 * success. With a zero Handle, values live only in the m_ fields and designValue. Each Reset and
 * ShouldSerialize method pairs with its property by name, so the designer can restore a default
 * and skip writing unchanged values; both repeat the getter's feature check.
 */
using System;
using System.Security;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Advantech.Motion;

namespace Advantech.MotionComponent{
    using Motion = Advantech.Motion.Motion;

    /// <summary>
    /// Represent a motion axis.
    /// </summary>
    public partial class Axis : Component {

        #region General properties

        #region Feature

        #region DI Filter Features
        /// <summary>
        /// The filter map of DIs supported by this motion axis.
        /// </summary>
        /// <returns>A bitmap to represent the DI filter features of this motion axis.</returns>
        [Description("The filter time of digital input signals supported by this motion axis."),
        Category("Features")]
        public uint FtDIFilterTimeMap {
            // Works out which DI filter features this axis has, so each filter-time property and
            // its Reset and ShouldSerialize companions can test one bit of the result before going
            // near the driver.
            get {

                // With no motion device there is nothing to query and no device type to look up,
                // so every filter property gated on this map then reports NoSupport.
                if (m_MotionDevice == null) return 0;

                // A non-zero Handle means the driver can be asked directly, and its live answer is
                // used instead of the static table below.
                if (Handle != IntPtr.Zero) {
                    uint size = sizeof(uint);
                    // The query writes into m_FtDIFilterTimeMap by reference and its return code
                    // is not checked, so whatever the field holds after the call is what gets
                    // returned.
                    Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.FT_DIFilterTimeMap, ref m_FtDIFilterTimeMap, ref size);
                    return m_FtDIFilterTimeMap;
                } else {
                    // Without a handle, the map is inferred from the device type string; as with
                    // any C# string switch, matching is exact and case-sensitive.
                    switch (m_MotionDevice.DeviceType) {
                        case "PCI1240":
                            // These families report no DI filter support, so a PCI1240 axis edited
                            // in the designer shows NoSupport for every filter time.
                            return 0;
                        case "PCI1220":
                            return 0;
                        case "PCI1244":
                        case "AMAX2210":
                        case "AMAX2240":
                            return 0;
                        case "PCI1245":
                        case "PCI1265":
                        case "PCI1245E":
                        case "PCI1245V":
                        case "PCIE1245":
                        case "PCIE1245E":
                        case "PCIE1245V":
                        case "PCI1285E":
                        case "PCI1285V":
                        case "PCI1285HT":
                        case "PCI1285":
                        case "PCI1245L":
                        case "PCI1245LIO":
                        case "PCI1245HP":
                        case "MVP3245":
                        case "MVP3245P":
                        case "V_PCI1245":
                        case "V_PCI1265":
                        case "V_PCI1245E":
                        case "V_PCI1245V":
                        case "V_PCI1285E":
                        case "V_PCI1285V":
                        case "V_PCI1285":
                        case "V_PCI1245L":
                        case "MIC3245":
                        case "MIC3285":
                        case "PCI1274_12AE":
                        case "PCI1274_16AE":
                            // 255 sets the low eight bits, so a per-signal test such as
                            // FtDIFilterTimeMap & FM_ALM passes whenever that signal's flag lies
                            // within those bits.
                            return 255;
                        default:
                            // Any device type not listed above falls back to no DI filter support
                            // until it is added to one of the cases.
                            return 0;
                    }//switch()
                }
            }
            
        }

        /// <summary>
        /// Filter time for the alarm input. Reads are gated on the FM_ALM bit; writes are not, and
        /// skip the driver only for the NoSupport sentinel.
        /// </summary>
        [Category("DI Filter")]
        [Description("Sets filter time of Alarm signal for this axis.")]
        public DIFilterTime ALMFilterTime {
            get {
                // The map is a uint, so <= 0 holds only when the masked result is zero, meaning
                // the FM_ALM bit is clear. A map of 0 (no device, or an unlisted type) returns
                // NoSupport here without a driver call.
                if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_ALM) <= 0) {
                    return DIFilterTime.NoSupport;
                }

                // With a live handle, the driver's value overwrites the cached field, so a later
                // read without a handle still sees the last value fetched.
                if (Handle != IntPtr.Zero) {
                    uint size = sizeof(uint);
                    // The status of mAcm_GetProperty is discarded, and the cast gives whatever
                    // number the field holds the DIFilterTime type, whether or not that number
                    // names a member.
                    Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.CFG_AxDIFilterTime_ALM, ref m_ALMFilterTime, ref size);
                    return (DIFilterTime)m_ALMFilterTime;
                }

                    // Without a handle the cached field is returned; it holds what the setter
                    // stored or what the last driver read left there.
                    return (DIFilterTime)m_ALMFilterTime;

            }
            // The setter caches the value first, then either forwards it to the driver or, when
            // there is no handle, records it straight in designValue.
            set {
                // The field is updated before any check, so a sentinel or driver-rejected value
                // still becomes what the handle-less getter returns.
                m_ALMFilterTime = (uint)value;
                if (Handle != IntPtr.Zero) {
                    // NoSupport is a sentinel, not a real filter time; returning here keeps it
                    // away from the driver and also leaves designValue unchanged.
                    if (m_ALMFilterTime == (uint)DIFilterTime.NoSupport) {
                        return;
                    }

                    uint size = sizeof(uint);
                    // The status goes into the class-level result field, so after any setter in
                    // this class runs, that field holds the status of its last driver call.
                    result = Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.CFG_AxDIFilterTime_ALM, ref m_ALMFilterTime, size);
                    // Only a success code updates designValue, which keeps it in step with what
                    // the driver accepted.
                    if (result == (uint)ErrorCode.AdxMotSucceed) {
                        designValue.ALMFilterTime = value;
                    } else if (result != (uint)ErrorCode.AdxMotNotImplement && result != (uint)ErrorCode.AdxMotNoChanged) {
                        // Any other status is shown with the value, the code in hex and its
                        // ErrorCode name; a status of 26, for example, prints as [0x1a]. The box
                        // blocks until dismissed, and designValue is left as it was.
                        MessageBox.Show(
                            "Set ALMFilterTime=" + m_ALMFilterTime.ToString()
                            + " failed with Error Code[0x"
                            + Convert.ToString((int)result, 16)
                            + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    } else {
                        // AdxMotNotImplement and AdxMotNoChanged are quiet outcomes: nothing is
                        // shown and designValue keeps its previous value, though m_ALMFilterTime
                        // already holds the new one.
                        return;
                    }
                } else {
                    // With no handle there is no driver to check against, so any value, NoSupport
                    // included, is accepted and recorded.
                    designValue.ALMFilterTime = value;
                }
            }//set()
        }
       
        /// <summary>
        /// Reset ALMFilterTime.
        /// </summary>
        public void ResetALMFilterTime() {
            // Reset uses the getter's gate: an axis without the FM_ALM bit resets to NoSupport,
            // others to default(DIFilterTime), which is the enum's zero value.
            if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_ALM) <= 0) {
                ALMFilterTime = DIFilterTime.NoSupport;
            } else {
                // Assigning through the property runs the full setter, so with a handle this reset
                // writes the zero value to the driver and can raise the same error box.
                ALMFilterTime = default(DIFilterTime);
            }
        }

        /// <summary>
        /// Device-specified property serializaton method.
        /// </summary>
        public bool ShouldSerializeALMFilterTime() {
            // The designer writes the property out only when this returns true, that is when the
            // current value differs from what ResetALMFilterTime would assign. Reading
            // ALMFilterTime here may query the driver.
            if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_ALM) <= 0) {
                return (ALMFilterTime != DIFilterTime.NoSupport);
            } else {
                return (ALMFilterTime != default(DIFilterTime));
            }
        }//end of ShouldSerializeProperty();


        /// <summary>
        /// Same pattern as ALMFilterTime, but gated on FM_LMTP and bound to
        /// CFG_AxDIFilterTime_LMTP. The positive and negative limit inputs use separate bits,
        /// fields and driver properties.
        /// </summary>
        [Category("DI Filter")]
        [Description("Sets filter time of positive LMT signal for this axis.")]
        public DIFilterTime LMTPFilterTime {
            get {
                // A PCI1245 in the designer has a map of 255, so this test passes whenever FM_LMTP
                // lies in the low eight bits, and the cached m_LMTPFilterTime is returned.
                if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_LMTP) <= 0) {
                    return DIFilterTime.NoSupport;
                }

                if (Handle != IntPtr.Zero) {
                    uint size = sizeof(uint);
                    // The driver's status is ignored here too; only the by-reference write into
                    // m_LMTPFilterTime matters to the result.
                    Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.CFG_AxDIFilterTime_LMTP, ref m_LMTPFilterTime, ref size);
                    return (DIFilterTime)m_LMTPFilterTime;
                }

                    return (DIFilterTime)m_LMTPFilterTime;

            }
            set {
                m_LMTPFilterTime = (uint)value;
                if (Handle != IntPtr.Zero) {
                    // A NoSupport value with a live handle returns before the driver call, so
                    // resetting an unsupported axis never reaches mAcm_SetProperty.
                    if (m_LMTPFilterTime == (uint)DIFilterTime.NoSupport) {
                        return;
                    }

                    uint size = sizeof(uint);
                    // The cached field is passed by reference, so the driver receives exactly the
                    // value stored at the top of this setter.
                    result = Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.CFG_AxDIFilterTime_LMTP, ref m_LMTPFilterTime, size);
                    if (result == (uint)ErrorCode.AdxMotSucceed) {
                        designValue.LMTPFilterTime = value;
                    } else if (result != (uint)ErrorCode.AdxMotNotImplement && result != (uint)ErrorCode.AdxMotNoChanged) {
                        MessageBox.Show(
                            "Set LMTPFilterTime=" + m_LMTPFilterTime.ToString()
                            + " failed with Error Code[0x"
                            + Convert.ToString((int)result, 16)
                            + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    } else {
                        return;
                    }
                } else {
                    // Handle-less assignments, including those made while the designer loads a
                    // form, land here without validation against the feature map.
                    designValue.LMTPFilterTime = value;
                }
            }//set()
        }
       
        /// <summary>
        /// Reset LMTPFilterTime.
        /// </summary>
        public void ResetLMTPFilterTime() {
            // Unsupported axes reset to NoSupport and supported ones to the zero value, matching
            // the comparison in ShouldSerializeLMTPFilterTime.
            if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_LMTP) <= 0) {
                LMTPFilterTime = DIFilterTime.NoSupport;
            } else {
                LMTPFilterTime = default(DIFilterTime);
            }
        }

        /// <summary>
        /// Device-specified property serializaton method.
        /// </summary>
        public bool ShouldSerializeLMTPFilterTime() {
            // On an axis without FM_LMTP, the getter always reports NoSupport, so this branch
            // returns false and the property is never written out.
            if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_LMTP) <= 0) {
                return (LMTPFilterTime != DIFilterTime.NoSupport);
            } else {
                return (LMTPFilterTime != default(DIFilterTime));
            }
        }//end of ShouldSerializeProperty();

        /// <summary>
        /// Negative-limit counterpart of LMTPFilterTime. Only the FM_LMTN mask, the
        /// m_LMTNFilterTime field and the CFG_AxDIFilterTime_LMTN ID differ, so a change to one of
        /// the seven filter properties usually belongs in all of them.
        /// </summary>
        [Category("DI Filter")]
        [Description("Sets filter time of negative LMT signal for this axis.")]
        public DIFilterTime LMTNFilterTime {
            get {
                if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_LMTN) <= 0) {
                    return DIFilterTime.NoSupport;
                }

                if (Handle != IntPtr.Zero) {
                    uint size = sizeof(uint);
                    // The cached field is refreshed on every read while a handle exists, so reads
                    // cost one driver call each.
                    Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.CFG_AxDIFilterTime_LMTN, ref m_LMTNFilterTime, ref size);
                    return (DIFilterTime)m_LMTNFilterTime;
                }

                    return (DIFilterTime)m_LMTNFilterTime;

            }
            set {
                m_LMTNFilterTime = (uint)value;
                if (Handle != IntPtr.Zero) {
                    // The sentinel check comes after the field assignment, so the getter without a
                    // handle would report NoSupport even though the driver was never told.
                    if (m_LMTNFilterTime == (uint)DIFilterTime.NoSupport) {
                        return;
                    }

                    uint size = sizeof(uint);
                    // If the driver rejects the value, m_LMTNFilterTime still holds it; the next
                    // read with a handle replaces it with the driver's value.
                    result = Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.CFG_AxDIFilterTime_LMTN, ref m_LMTNFilterTime, size);
                    if (result == (uint)ErrorCode.AdxMotSucceed) {
                        designValue.LMTNFilterTime = value;
                    } else if (result != (uint)ErrorCode.AdxMotNotImplement && result != (uint)ErrorCode.AdxMotNoChanged) {
                        MessageBox.Show(
                            "Set LMTNFilterTime=" + m_LMTNFilterTime.ToString()
                            + " failed with Error Code[0x"
                            + Convert.ToString((int)result, 16)
                            + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    } else {
                        return;
                    }
                } else {
                    designValue.LMTNFilterTime = value;
                }
            }//set()
        }
       
        /// <summary>
        /// Reset LMTNFilterTime.
        /// </summary>
        public void ResetLMTNFilterTime() {
            // The feature test is evaluated again on each call, so a reset follows whatever the
            // map reports at that moment, live or from the device-type table.
            if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_LMTN) <= 0) {
                LMTNFilterTime = DIFilterTime.NoSupport;
            } else {
                LMTNFilterTime = default(DIFilterTime);
            }
        }

        /// <summary>
        /// Device-specified property serializaton method.
        /// </summary>
        public bool ShouldSerializeLMTNFilterTime() {
            // Both branches compare against the same value that ResetLMTNFilterTime would assign,
            // so a reset makes this return false.
            if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_LMTN) <= 0) {
                return (LMTNFilterTime != DIFilterTime.NoSupport);
            } else {
                return (LMTNFilterTime != default(DIFilterTime));
            }
        }//end of ShouldSerializeProperty();

        /// <summary>
        /// Filter time for the IN1 input, gated on FM_IN1 and bound to CFG_AxDIFilterTime_IN1;
        /// otherwise identical to the alarm filter property.
        /// </summary>
        [Category("DI Filter")]
        [Description("Sets filter time of IN1 signal for this axis.")]
        public DIFilterTime IN1FilterTime {
            get {
                // A cleared FM_IN1 bit short-circuits before any handle check, so neither the
                // driver nor the cached field is consulted.
                if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_IN1) <= 0) {
                    return DIFilterTime.NoSupport;
                }

                if (Handle != IntPtr.Zero) {
                    uint size = sizeof(uint);
                    Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.CFG_AxDIFilterTime_IN1, ref m_IN1FilterTime, ref size);
                    return (DIFilterTime)m_IN1FilterTime;
                }

                    return (DIFilterTime)m_IN1FilterTime;

            }
            set {
                m_IN1FilterTime = (uint)value;
                if (Handle != IntPtr.Zero) {
                    if (m_IN1FilterTime == (uint)DIFilterTime.NoSupport) {
                        return;
                    }

                    uint size = sizeof(uint);
                    // The driver sees the value only when a handle exists and the value is not
                    // NoSupport; both conditions are checked above.
                    result = Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.CFG_AxDIFilterTime_IN1, ref m_IN1FilterTime, size);
                    if (result == (uint)ErrorCode.AdxMotSucceed) {
                        designValue.IN1FilterTime = value;
                    } else if (result != (uint)ErrorCode.AdxMotNotImplement && result != (uint)ErrorCode.AdxMotNoChanged) {
                        // The message reports the raw number stored in m_IN1FilterTime rather than
                        // the enum name, because ToString is called on the uint field.
                        MessageBox.Show(
                            "Set IN1FilterTime=" + m_IN1FilterTime.ToString()
                            + " failed with Error Code[0x"
                            + Convert.ToString((int)result, 16)
                            + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    } else {
                        return;
                    }
                } else {
                    designValue.IN1FilterTime = value;
                }
            }//set()
        }
       
        /// <summary>
        /// Reset IN1FilterTime.
        /// </summary>
        public void ResetIN1FilterTime() {
            // Resetting assigns through the setter, so with a handle the driver's answer decides
            // whether designValue changes.
            if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_IN1) <= 0) {
                IN1FilterTime = DIFilterTime.NoSupport;
            } else {
                IN1FilterTime = default(DIFilterTime);
            }
        }

        /// <summary>
        /// Device-specified property serializaton method.
        /// </summary>
        public bool ShouldSerializeIN1FilterTime() {
            if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_IN1) <= 0) {
                return (IN1FilterTime != DIFilterTime.NoSupport);
            } else {
                return (IN1FilterTime != default(DIFilterTime));
            }
        }//end of ShouldSerializeProperty();

        /// <summary>
        /// Filter time for the IN2 input, gated on FM_IN2 and bound to CFG_AxDIFilterTime_IN2,
        /// following the same read, write and reset rules as the other filter inputs.
        /// </summary>
        [Category("DI Filter")]
        [Description("Sets filter time of IN2 signal for this axis.")]
        public DIFilterTime IN2FilterTime {
            get {
                if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_IN2) <= 0) {
                    return DIFilterTime.NoSupport;
                }

                if (Handle != IntPtr.Zero) {
                    uint size = sizeof(uint);
                    // Like the other filter getters, this read ignores the driver's status and
                    // returns the field as the call left it.
                    Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.CFG_AxDIFilterTime_IN2, ref m_IN2FilterTime, ref size);
                    return (DIFilterTime)m_IN2FilterTime;
                }

                    return (DIFilterTime)m_IN2FilterTime;

            }
            set {
                m_IN2FilterTime = (uint)value;
                if (Handle != IntPtr.Zero) {
                    if (m_IN2FilterTime == (uint)DIFilterTime.NoSupport) {
                        return;
                    }

                    uint size = sizeof(uint);
                    // The class-level result field receives this status, overwriting whatever the
                    // previous setter call left in it.
                    result = Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.CFG_AxDIFilterTime_IN2, ref m_IN2FilterTime, size);
                    if (result == (uint)ErrorCode.AdxMotSucceed) {
                        designValue.IN2FilterTime = value;
                    } else if (result != (uint)ErrorCode.AdxMotNotImplement && result != (uint)ErrorCode.AdxMotNoChanged) {
                        MessageBox.Show(
                            "Set IN2FilterTime=" + m_IN2FilterTime.ToString()
                            + " failed with Error Code[0x"
                            + Convert.ToString((int)result, 16)
                            + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    } else {
                        return;
                    }
                } else {
                    designValue.IN2FilterTime = value;
                }
            }//set()
        }
       
        /// <summary>
        /// Reset IN2FilterTime.
        /// </summary>
        public void ResetIN2FilterTime() {
            // Unsupported axes reset to the sentinel so that ShouldSerializeIN2FilterTime sees no
            // change from the default.
            if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_IN2) <= 0) {
                IN2FilterTime = DIFilterTime.NoSupport;
            } else {
                IN2FilterTime = default(DIFilterTime);
            }
        }

        /// <summary>
        /// Device-specified property serializaton method.
        /// </summary>
        public bool ShouldSerializeIN2FilterTime() {
            if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_IN2) <= 0) {
                return (IN2FilterTime != DIFilterTime.NoSupport);
            } else {
                return (IN2FilterTime != default(DIFilterTime));
            }
        }//end of ShouldSerializeProperty();

        /// <summary>
        /// Filter time for the ORG input, gated on FM_ORG and bound to CFG_AxDIFilterTime_ORG, with
        /// the same caching and error reporting as the other filter inputs.
        /// </summary>
        [Category("DI Filter")]
        [Description("Sets filter time of ORG signal for this axis.")]
        public DIFilterTime ORGFilterTime {
            get {
                if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_ORG) <= 0) {
                    return DIFilterTime.NoSupport;
                }

                if (Handle != IntPtr.Zero) {
                    uint size = sizeof(uint);
                    // Each read with a handle overwrites m_ORGFilterTime, so a value set while the
                    // driver rejected it does not survive the next live read.
                    Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.CFG_AxDIFilterTime_ORG, ref m_ORGFilterTime, ref size);
                    return (DIFilterTime)m_ORGFilterTime;
                }

                    return (DIFilterTime)m_ORGFilterTime;

            }
            set {
                m_ORGFilterTime = (uint)value;
                if (Handle != IntPtr.Zero) {
                    // The NoSupport value is dropped without notice once a handle exists, while
                    // without a handle it would still be recorded in designValue.
                    if (m_ORGFilterTime == (uint)DIFilterTime.NoSupport) {
                        return;
                    }

                    uint size = sizeof(uint);
                    result = Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.CFG_AxDIFilterTime_ORG, ref m_ORGFilterTime, size);
                    if (result == (uint)ErrorCode.AdxMotSucceed) {
                        designValue.ORGFilterTime = value;
                    } else if (result != (uint)ErrorCode.AdxMotNotImplement && result != (uint)ErrorCode.AdxMotNoChanged) {
                        MessageBox.Show(
                            "Set ORGFilterTime=" + m_ORGFilterTime.ToString()
                            + " failed with Error Code[0x"
                            + Convert.ToString((int)result, 16)
                            + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    } else {
                        return;
                    }
                } else {
                    designValue.ORGFilterTime = value;
                }
            }//set()
        }
       
        /// <summary>
        /// Reset ORGFilterTime.
        /// </summary>
        public void ResetORGFilterTime() {
            // The default for a supported ORG input is the enum's zero value, the same default as
            // every other DI filter property.
            if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_ORG) <= 0) {
                ORGFilterTime = DIFilterTime.NoSupport;
            } else {
                ORGFilterTime = default(DIFilterTime);
            }
        }

        /// <summary>
        /// Device-specified property serializaton method.
        /// </summary>
        public bool ShouldSerializeORGFilterTime() {
            if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_ORG) <= 0) {
                return (ORGFilterTime != DIFilterTime.NoSupport);
            } else {
                return (ORGFilterTime != default(DIFilterTime));
            }
        }//end of ShouldSerializeProperty();

        /// <summary>
        /// Filter time for the IN4 input, gated on FM_IN4 and bound to CFG_AxDIFilterTime_IN4,
        /// using the same pattern as the other filter inputs.
        /// </summary>
        [Category("DI Filter")]
        [Description("Sets filter time of IN4 signal for this axis.")]
        public DIFilterTime IN4FilterTime {
            get {
                if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_IN4) <= 0) {
                    return DIFilterTime.NoSupport;
                }

                if (Handle != IntPtr.Zero) {
                    uint size = sizeof(uint);
                    Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.CFG_AxDIFilterTime_IN4, ref m_IN4FilterTime, ref size);
                    return (DIFilterTime)m_IN4FilterTime;
                }

                    return (DIFilterTime)m_IN4FilterTime;

            }
            set {
                m_IN4FilterTime = (uint)value;
                if (Handle != IntPtr.Zero) {
                    if (m_IN4FilterTime == (uint)DIFilterTime.NoSupport) {
                        return;
                    }

                    uint size = sizeof(uint);
                    // As in the other filter setters, the value reaches the driver through the
                    // by-reference cached field rather than the value parameter.
                    result = Motion.mAcm_SetProperty(this.Handle, (uint)PropertyID.CFG_AxDIFilterTime_IN4, ref m_IN4FilterTime, size);
                    if (result == (uint)ErrorCode.AdxMotSucceed) {
                        designValue.IN4FilterTime = value;
                    } else if (result != (uint)ErrorCode.AdxMotNotImplement && result != (uint)ErrorCode.AdxMotNoChanged) {
                        MessageBox.Show(
                            "Set IN4FilterTime=" + m_IN4FilterTime.ToString()
                            + " failed with Error Code[0x"
                            + Convert.ToString((int)result, 16)
                            + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    } else {
                        return;
                    }
                } else {
                    designValue.IN4FilterTime = value;
                }
            }//set()
        }
       
        /// <summary>
        /// Reset IN4FilterTime.
        /// </summary>
        public void ResetIN4FilterTime() {
            if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_IN4) <= 0) {
                IN4FilterTime = DIFilterTime.NoSupport;
            } else {
                IN4FilterTime = default(DIFilterTime);
            }
        }

        /// <summary>
        /// Device-specified property serializaton method.
        /// </summary>
        public bool ShouldSerializeIN4FilterTime() {
            // Reading IN4FilterTime here may call the driver, so designer serialization itself
            // queries hardware when a handle exists.
            if ((FtDIFilterTimeMap & (uint)DIFilterMap.FM_IN4) <= 0) {
                return (IN4FilterTime != DIFilterTime.NoSupport);
            } else {
                return (IN4FilterTime != default(DIFilterTime));
            }
        }//end of ShouldSerializeProperty();



        #endregion DI Filter Features

        #endregion Feature
        
        #region CAMDO

        /// <summary>
        /// Sets the direction of CAM DO.
        /// </summary>
        [Category("CAMDO")]
        [Description("Sets the direction for CAM DO.")]
        public CamDODir CamDODir {
            // Unlike the DI filter getters, this one checks the driver's status:
            // AdxMotNotImplement maps to Unable, while any other status falls through to the
            // cached field.
            get {
                // Gated on the DIRECTION bit of FtCamDOMap; when that bit is clear, the property
                // reports Unable without a driver call.
                if ((FtCamDOMap & (uint)CamDOSupport.DIRECTION) <= 0) {
                    return CamDODir.Unable;
                }

                if (Handle != IntPtr.Zero) {
                    uint size = sizeof(uint);
                    // ret is a local here, so reading the property leaves the class-level result
                    // field that setters write untouched.
                    uint ret = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxCamDODir, ref m_CamDODir, ref size);
                    if (ret == (uint)ErrorCode.AdxMotNotImplement) {
                        return CamDODir.Unable;
                    }
                }

                // Reached both after a driver read and when there is no handle; in the latter case
                // it is the last value set or read.
                return (CamDODir)m_CamDODir;
            }
            set {
                m_CamDODir = (uint)value;
                if (Handle != IntPtr.Zero) {
                    // Unable is this property's sentinel and, once a handle exists, is never sent
                    // to the driver.
                    if (m_CamDODir == (uint)CamDODir.Unable) return;

                    uint size = sizeof(uint);
                    // On success designValue takes the enum value; a rejected direction stays only
                    // in m_CamDODir.
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxCamDODir, ref m_CamDODir, size);
                    if (result == (uint)ErrorCode.AdxMotSucceed) {
                        designValue.CamDODir = value;
                    } else if (result != (uint)ErrorCode.AdxMotNotImplement && result != (uint)ErrorCode.AdxMotNoChanged) {
                        MessageBox.Show(
                            "Set CamDODir=" + m_CamDODir.ToString()
                            + " failed with Error Code[0x"
                            + Convert.ToString((int)result, 16)
                            + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    } else {
                        return;
                    }
                } else {
                    designValue.CamDODir = value;
                }
            }//set()
        }

        /// <summary>
        /// Reset CamDODir.
        /// </summary>
        public void ResetCamDODir() {
            // Supported axes reset to Positive rather than the enum's zero value, and
            // ShouldSerializeCamDODir compares against Positive for the same reason.
            if ((FtCamDOMap & (uint)CamDOSupport.DIRECTION) <= 0) {
                CamDODir = CamDODir.Unable;
            } else {
                CamDODir = CamDODir.Positive;
            }
        }

        /// <summary>
        /// Device-specified property serializaton method.
        /// </summary>
        public bool ShouldSerializeCamDODir() {
            // Without the DIRECTION bit the getter returns Unable, so this returns false and the
            // property is not written out.
            if ((FtCamDOMap & (uint)CamDOSupport.DIRECTION) <= 0) {
                return (CamDODir != CamDODir.Unable);
            } else {
                return (CamDODir != CamDODir.Positive);
            }
        }//end of ShouldSerializeProperty();


        /// <summary>
        /// Sets the compare source of CAM DO signal.
        /// </summary>
        [Category("CAMDO")]
        [Description("Sets the compare source for CAM DO signal.")]
        public CamDOCmpSrc CamDOCmpSrc {
            // Same structure as CamDODir but gated on the CMP_SRC bit and bound to
            // CFG_AxCamDOCmpSrc, with Unable as the sentinel.
            get {
                if ((FtCamDOMap & (uint)CamDOSupport.CMP_SRC) <= 0) {
                    return CamDOCmpSrc.Unable;
                }

                if (Handle != IntPtr.Zero) {
                    uint size = sizeof(uint);
                    // A driver that does not implement the property makes the getter report Unable
                    // even when the feature bit is set.
                    uint ret = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxCamDOCmpSrc, ref m_CamDOCmpSrc, ref size);
                    if (ret == (uint)ErrorCode.AdxMotNotImplement) {
                        return CamDOCmpSrc.Unable;
                    }
                }

                return (CamDOCmpSrc)m_CamDOCmpSrc;
            }
            set {
                m_CamDOCmpSrc = (uint)value;
                if (Handle != IntPtr.Zero) {
                    // Sending Unable is suppressed only while a handle exists; without one it is
                    // recorded in designValue like any other value.
                    if (m_CamDOCmpSrc == (uint)CamDOCmpSrc.Unable) return;

                    uint size = sizeof(uint);
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxCamDOCmpSrc, ref m_CamDOCmpSrc, size);
                    if (result == (uint)ErrorCode.AdxMotSucceed) {
                        designValue.CamDOCmpSrc = value;
                    } else if (result != (uint)ErrorCode.AdxMotNotImplement && result != (uint)ErrorCode.AdxMotNoChanged) {
                        MessageBox.Show(
                            "Set CamDOCmpSrc=" + m_CamDOCmpSrc.ToString()
                            + " failed with Error Code[0x"
                            + Convert.ToString((int)result, 16)
                            + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    } else {
                        return;
                    }
                } else {
                    designValue.CamDOCmpSrc = value;
                }
            }//set()
        }

        /// <summary>
        /// Reset CamDOCmpSrc.
        /// </summary>
        public void ResetCamDOCmpSrc() {
            if ((FtCamDOMap & (uint)CamDOSupport.CMP_SRC) <= 0) {
                CamDOCmpSrc = CamDOCmpSrc.Unable;
            } else {
                // The default for a supported axis is CmdPos, and ShouldSerializeCamDOCmpSrc uses
                // the same value as its baseline.
                CamDOCmpSrc = CamDOCmpSrc.CmdPos;
            }
        }

        /// <summary>
        /// Device-specified property serializaton method.
        /// </summary>
        public bool ShouldSerializeCamDOCmpSrc() {
            if ((FtCamDOMap & (uint)CamDOSupport.CMP_SRC) <= 0) {
                return (CamDOCmpSrc != CamDOCmpSrc.Unable);
            } else {
                return (CamDOCmpSrc != CamDOCmpSrc.CmdPos);
            }
        }//end of ShouldSerializeProperty();
        #endregion CAMDO

        #region Pulse In
        /// <summary>
        /// Sets the maximum frequency of encoder pulse for this axis.
        /// </summary>
        [Category("Pulse In")]
        [Description("Sets the maximum frequency of encoder pulse.")]
        public PulseInMaxFreq PulseInMaxFreq {
            // Encoder pulse maximum frequency, gated on the MAX_FREQ bit of FtPulseInMap. Its
            // sentinel is spelled NonSupport, unlike the NoSupport used by the filter properties.
            get {
                if ((FtPulseInMap & (uint)FtPulseInSupport.MAX_FREQ) <= 0) {
                    return PulseInMaxFreq.NonSupport;
                }
                if (Handle != IntPtr.Zero) {
                    uint size = sizeof(uint);
                    // As with the CAM DO getters, only AdxMotNotImplement is turned into the
                    // sentinel; other failures return the cached field.
                    uint ret = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CFG_AxPulseInMaxFreq, ref m_PulseInMaxFreq, ref size);
                    if (ret == (uint)ErrorCode.AdxMotNotImplement) {
                        return PulseInMaxFreq.NonSupport;
                    }
                }

                return (PulseInMaxFreq)m_PulseInMaxFreq;
            }
            set {
                m_PulseInMaxFreq = (uint)value;
                if (Handle != IntPtr.Zero) {
                    // The NonSupport sentinel never reaches the driver once a handle exists, so
                    // resetting an unsupported axis makes no driver call.
                    if (m_PulseInMaxFreq == (uint)PulseInMaxFreq.NonSupport) return;

                    uint size = sizeof(uint);
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxPulseInMaxFreq, ref m_PulseInMaxFreq, size);
                    if (result == (uint)ErrorCode.AdxMotSucceed) {
                        designValue.PulseInMaxFreq = value;
                    } else if (result != (uint)ErrorCode.AdxMotNotImplement && result != (uint)ErrorCode.AdxMotNoChanged) {
                        MessageBox.Show(
                            "Set PulseInMaxFreq=" + m_PulseInMaxFreq.ToString()
                            + " failed with Error Code[0x"
                            + Convert.ToString((int)result, 16)
                            + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    } else {
                        return;
                    }
                } else {
                    designValue.PulseInMaxFreq = value;
                }

            }//set()
        }

        /// <summary>
        /// Reset PulseInMaxFreq.
        /// </summary>
        public void ResetPulseInMaxFreq() {
            if ((FtPulseInMap & (uint)FtPulseInSupport.MAX_FREQ) <= 0) {
                PulseInMaxFreq = PulseInMaxFreq.NonSupport;
            } else {
                // Supported axes reset to Freq1Mhz, which is also the value
                // ShouldSerializePulseInMaxFreq treats as unchanged.
                PulseInMaxFreq = PulseInMaxFreq.Freq1Mhz;
            }
        }

        /// <summary>
        /// Device-specified property serializaton method.
        /// </summary>
        public bool ShouldSerializePulseInMaxFreq() {
            // An axis without MAX_FREQ always reads NonSupport, so this branch returns false and
            // nothing is serialized.
            if ((FtPulseInMap & (uint)FtPulseInSupport.MAX_FREQ) <= 0) {
                return (PulseInMaxFreq != PulseInMaxFreq.NonSupport);
            } else {
                return (PulseInMaxFreq != PulseInMaxFreq.Freq1Mhz);
            }
        }//end of ShouldSerializeProperty();

        #endregion Pulse In

        #region Basic Info
        /// <summary>
        /// Sets the module range of this axis.
        /// </summary>
        [Category("Basic Info")]
        [DefaultValue(typeof(uint), "0")]
        [Description("Sets the module range for this axis.")]
        public uint ModuleRange {
            // No feature gate and no sentinel: every value, 0 included, is sent to the driver when
            // a handle exists. The DefaultValue attribute of 0 gives the designer its baseline
            // instead of Reset and ShouldSerialize methods.
            get {
                if (Handle != IntPtr.Zero) {
                    uint size = sizeof(uint);
                    // The status is ignored, so after any call m_ModuleRange is returned as the
                    // driver left it.
                    Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.CFG_AxModuleRange, ref m_ModuleRange, ref size);
                }

                return m_ModuleRange;
            }
            set {
                // Assigning 0 with a handle still performs a driver write, because no value is
                // skipped here.
                m_ModuleRange = value;
                if (Handle != IntPtr.Zero) {
                    uint size = sizeof(uint);
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxModuleRange, ref m_ModuleRange, size);
                    if (result == (uint)ErrorCode.AdxMotSucceed) {
                        designValue.ModuleRange = value;
                    } else if (result != (uint)ErrorCode.AdxMotNotImplement && result != (uint)ErrorCode.AdxMotNoChanged) {
                        MessageBox.Show(
                            "Set ModuleRange=" + m_ModuleRange.ToString()
                            + " failed with Error Code[0x"
                            + Convert.ToString((int)result, 16)
                            + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    } else {
                        return;
                    }
                } else {
                    designValue.ModuleRange = value;
                } 
            }//set()
        }
        #endregion

        #region Simulate Start
        /// <summary>
        /// Sets the  simulate start source of  this axis.
        /// </summary>
        [Category("Simulate Start")]
        [Description("Sets the simulate start source for this axis.")]
        public SimStartSource SimStartSource {
            // Gated on the whole FtSimStartSourceMap rather than one bit, so any non-zero map
            // enables the property.
            get {
                if (this.FtSimStartSourceMap <= 0) {
                    return SimStartSource.Unable;
                }

                if (Handle != IntPtr.Zero) {  
                    uint size = sizeof(uint);
                    // Unlike the CAM DO and pulse-input getters, the status is not checked, so
                    // AdxMotNotImplement does not turn into Unable here.
                    Motion.mAcm_GetProperty(this.Handle, (uint)PropertyID.CFG_AxSimStartSource, ref m_SimStartSource, ref size);
                   
                }
                return (SimStartSource)m_SimStartSource;
            }
            set {

                m_SimStartSource = (uint)value;
                if (Handle != IntPtr.Zero) {
                    // Unable is skipped only when a handle exists; without one it is stored in
                    // designValue like any other value.
                    if (m_SimStartSource == (uint)SimStartSource.Unable) {
                        return;
                    }

                    uint size = sizeof(uint);
                    result = Motion.mAcm_SetProperty(Handle, (uint)PropertyID.CFG_AxSimStartSource, ref m_SimStartSource, size);
                    if (result == (uint)ErrorCode.AdxMotSucceed) {
                        designValue.SimStartSource = value;
                    } else if (result != (uint)ErrorCode.AdxMotNotImplement && result != (uint)ErrorCode.AdxMotNoChanged) {
                        MessageBox.Show(
                            "Set SimStartSource=" + m_SimStartSource.ToString()
                            + " failed with Error Code[0x"
                            + Convert.ToString((int)result, 16)
                            + "]:" + (ErrorCode)result,
                            "Advantech Motion Component",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    } else {
                        return;
                    }
                } else {
                    designValue.SimStartSource = value;
                }

            }//set()
            }
       
        /// <summary>
        /// Reset SimStartSource.
        /// </summary>
        public void ResetSimStartSource() {
            // Supported axes reset to Disable rather than Unable; the two are distinct values, and
            // only Unable means the feature is absent.
            if (this.FtSimStartSourceMap <= 0) {
                SimStartSource = SimStartSource.Unable;
            } else {
                SimStartSource = SimStartSource.Disable;
            }
        }

        /// <summary>
        /// Device-specified property serializaton method.
        /// </summary>
        public bool ShouldSerializeSimStartSource() {
            // Serialization compares against the same value that ResetSimStartSource assigns, so
            // after a reset this returns false.
            if (this.FtSimStartSourceMap <= 0) {
                return (SimStartSource != SimStartSource.Unable);
            } else {
                return (SimStartSource != SimStartSource.Disable);
            }
        }//end of ShouldSerializeProperty();

        #endregion
        #endregion General properties

    }//class Axis
}//namespace Advantech.MotionComponent
