/*
 * Exposes a set of read-only uint feature values for one motion axis, each grouped under
 * "Features" in a property grid through its Description and Category attributes. Every getter
 * works the same way in outline. When the axis has a nonzero Handle, it asks the driver through
 * Motion.mAcm_GetProperty, using a fixed numeric property ID and a 4-byte size, and returns the
 * matching m_Ft field that the call writes into. Without a handle, it picks a fixed value from a
 * switch on the DeviceType string of m_MotionDevice. It returns 0 when there is no device or the
 * type is not listed. The getters differ in the order of the two checks and in how a nonzero
 * status from the driver is handled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Motion;

namespace Advantech.MotionComponent
{
    public partial class Axis : Component
    {
        /// <summary>
        /// With a handle, this value is queried with property ID 327. Without one, it comes from a
        /// device-type table in which PCI1240, PCI1220 and PCI1244 give 7, every other listed type
        /// gives 29, and anything else gives 0.
        /// </summary>
        [DescriptionAttribute("The External Drive features supported by this motion axis."), CategoryAttribute("Features")]
        public uint FtExtDriveMap
        {
            // Handle is tested before m_MotionDevice, so an axis with an open handle is queried
            // even when m_MotionDevice is null.
            get
            {
                uint m_Size;
                uint result;
                if (Handle != IntPtr.Zero)
                {
                    // m_Size gives the byte size of the uint buffer passed by ref. It is also
                    // passed by ref, so it is set to 4 again on each read rather than trusting
                    // whatever an earlier call left in it.
                    m_Size = 4;
                    // The driver writes into the instance field m_FtExtDriveMap rather than a
                    // local, so the last value written stays stored on the Axis between reads.
                    result = Advantech.Motion.Motion.mAcm_GetProperty(Handle, 327, ref m_FtExtDriveMap, ref m_Size);
                    // Any nonzero status becomes 0, so a caller cannot tell a failed query from an
                    // axis that reports 0. For example, status 0 with the field holding 29 returns
                    // 29, while any other status returns 0 whatever the field holds.
                    result = ((result != 0) ? 0 : m_FtExtDriveMap);
                    return result;
                }
                // With neither a handle nor a device object there is nothing to look the type up
                // in, so the getter answers 0 instead of dereferencing null in the switch below.
                if (m_MotionDevice == null)
                {
                    return 0;
                }
                // C# matches a string switch by exact, case-sensitive comparison. "pci1245" or a
                // type string with a trailing space falls to default and yields 0, and a null
                // DeviceType also reaches default.
                switch (m_MotionDevice.DeviceType)
                {
                    case "PCI1240":
                    case "PCI1220":
                    case "PCI1244":
                        // For example, a PCI1244 device read before the axis has a handle returns
                        // 7.
                        return 7;
                    case "PCI1245":
                    case "PCI1265":
                    case "PCI1245HP":
                    case "MVP3245":
                    case "MVP3245P":
                    case "V_PCI1245":
                    case "V_PCI1265":
                        // This group, the one at the next return and the one after it all return
                        // 29. A change to one group's value leaves the other two as they are.
                        return 29;
                    case "PCI1245E":
                    case "PCI1245V":
                    case "PCIE1245":
                    case "PCIE1245E":
                    case "PCIE1245V":
                    case "PCI1245L":
                    case "PCI1245LIO":
                    case "V_PCI1245E":
                    case "V_PCI1245V":
                    case "V_PCI1245L":
                    case "PCI1274_12AE":
                    case "PCI1274_16AE":
                        return 29;
                    case "PCI1285E":
                    case "PCI1285V":
                    case "PCI1285HT":
                    case "PCI1285":
                    case "V_PCI1285E":
                    case "V_PCI1285V":
                    case "V_PCI1285":
                    case "MIC3245":
                    case "MIC3285":
                        return 29;
                    // Types not listed, including AMAX2210 and AMAX2240 that several later getters
                    // do list, read 0 here.
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// With a handle, this value is queried with property ID 326. The PCI1203 family appears
        /// only in this getter's table, and it gets the largest value, 159.
        /// </summary>
        [DescriptionAttribute("The CamDO features supported by this motion axis."), CategoryAttribute("Features")]
        public uint FtCamDOMap
        {
            get
            {
                uint m_Size;
                uint result;
                // Same order as FtExtDriveMap: an open handle is queried even if m_MotionDevice is
                // null.
                if (Handle != IntPtr.Zero)
                {
                    m_Size = 4;
                    // Writes into m_FtCamDOMap, which keeps the driver's value on the instance
                    // after the read.
                    result = Advantech.Motion.Motion.mAcm_GetProperty(Handle, 326, ref m_FtCamDOMap, ref m_Size);
                    // A failed query reads as 0, the same as the "no support" entries in the table
                    // below.
                    result = ((result != 0) ? 0 : m_FtCamDOMap);
                    return result;
                }
                if (m_MotionDevice == null)
                {
                    return 0;
                }
                // The split here does not follow the FtExtDriveMap grouping. For example, the base
                // PCI1285 and V_PCI1285 sit with PCI1245 at 31, while PCI1285E and PCI1285V sit
                // with the E/V/L and PCIE models at 0.
                switch (m_MotionDevice.DeviceType)
                {
                    case "PCI1240":
                    case "PCI1220":
                    case "PCI1244":
                        return 0;
                    case "PCI1245":
                    case "PCI1265":
                    case "PCI1285":
                    case "PCI1245HP":
                    case "MVP3245":
                    case "MVP3245P":
                    case "V_PCI1245":
                    case "V_PCI1265":
                    case "V_PCI1285":
                    case "MIC3245":
                    case "MIC3285":
                        // For example, a MIC3285 with no handle yet reads 31, but a PCI1285E reads
                        // 0.
                        return 31;
                    case "PCI1245E":
                    case "PCI1245V":
                    case "PCIE1245":
                    case "PCIE1245E":
                    case "PCIE1245V":
                    case "PCI1285E":
                    case "PCI1285V":
                    case "PCI1285HT":
                    case "PCI1245L":
                    case "PCI1245LIO":
                    case "V_PCI1245E":
                    case "V_PCI1245V":
                    case "V_PCI1285E":
                    case "V_PCI1285V":
                    case "V_PCI1245L":
                    case "PCI1274_12AE":
                    case "PCI1274_16AE":
                        return 0;
                    case "PCI1203":
                    case "PCI1203L":
                    case "PCIE1203":
                    case "PCIE1203E":
                    case "PCIE1203V":
                    case "PCIE1203L":
                        // Every PCI1203 and PCIE1203 variant, including the L, E and V ones,
                        // returns 159.
                        return 159;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// With a handle, this value is queried with property ID 325. Without one, the same
        /// 31-versus-0 split as FtCamDOMap applies, but the supported group gets 255.
        /// </summary>
        [DescriptionAttribute("The Latch features supported by this motion axis."), CategoryAttribute("Features")]
        public uint FtLatchMap
        {
            get
            {
                uint m_Size;
                uint result;
                if (Handle != IntPtr.Zero)
                {
                    m_Size = 4;
                    // The driver writes into m_FtLatchMap, and the status is checked on the next
                    // line.
                    result = Advantech.Motion.Motion.mAcm_GetProperty(Handle, 325, ref m_FtLatchMap, ref m_Size);
                    // A nonzero status yields 0 rather than the field.
                    result = ((result != 0) ? 0 : m_FtLatchMap);
                    return result;
                }
                if (m_MotionDevice == null)
                {
                    return 0;
                }
                // PCI1285HT is not in the 255 group above its own case. It has a separate case
                // further down with the same value.
                switch (m_MotionDevice.DeviceType)
                {
                    case "PCI1240":
                    case "PCI1220":
                    case "PCI1244":
                        return 0;
                    case "PCI1245":
                    case "PCI1265":
                    case "PCI1285":
                    case "PCI1245HP":
                    case "MVP3245":
                    case "MVP3245P":
                    case "V_PCI1245":
                    case "V_PCI1265":
                    case "V_PCI1285":
                    case "MIC3245":
                    case "MIC3285":
                        return 255;
                    case "PCI1245E":
                    case "PCI1285E":
                    case "PCI1285V":
                    case "PCI1245L":
                    case "PCI1245LIO":
                    case "PCI1245V":
                    case "PCIE1245":
                    case "PCIE1245E":
                    case "PCIE1245V":
                    case "V_PCI1245E":
                    case "V_PCI1285E":
                    case "V_PCI1285V":
                    case "V_PCI1245L":
                    case "V_PCI1245V":
                    case "PCI1274_12AE":
                    case "PCI1274_16AE":
                        return 0;
                    // PCI1285HT gets 255 even though its siblings PCI1285E and PCI1285V in the
                    // block above get 0. Moving it into that block would change its result to 0.
                    case "PCI1285HT":
                        return 255;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// With a handle, this value is queried with property ID 324. In the table,
        /// PCI1240/PCI1220/PCI1244 give 13, the base PCI1245/1265/1285 group (here including
        /// PCI1285HT) gives 63, and the E/V/L/PCIE group gives 0.
        /// </summary>
        [DescriptionAttribute("The compare features supported by this motion axis."), CategoryAttribute("Features")]
        public uint FtCompareMap
        {
            get
            {
                uint m_Size;
                uint result;
                if (Handle != IntPtr.Zero)
                {
                    m_Size = 4;
                    // The driver writes into m_FtCompareMap, and the status is checked on the next
                    // line.
                    result = Advantech.Motion.Motion.mAcm_GetProperty(Handle, 324, ref m_FtCompareMap, ref m_Size);
                    // A nonzero status yields 0.
                    result = ((result != 0) ? 0 : m_FtCompareMap);
                    return result;
                }
                if (m_MotionDevice == null)
                {
                    return 0;
                }
                switch (m_MotionDevice.DeviceType)
                {
                    case "PCI1240":
                    case "PCI1220":
                    case "PCI1244":
                        return 13;
                    case "PCI1245":
                    case "PCI1265":
                    case "PCI1285HT":
                    case "PCI1285":
                    case "PCI1245HP":
                    case "MVP3245":
                    case "MVP3245P":
                    case "V_PCI1245":
                    case "V_PCI1265":
                    case "V_PCI1285":
                    case "MIC3245":
                    case "MIC3285":
                        // For example, a PCI1285HT read without a handle returns 63 here, while a
                        // PCI1285V returns 0.
                        return 63;
                    case "PCI1245E":
                    case "PCI1245V":
                    case "PCIE1245":
                    case "PCIE1245E":
                    case "PCIE1245V":
                    case "PCI1285E":
                    case "PCI1285V":
                    case "PCI1245L":
                    case "PCI1245LIO":
                    case "V_PCI1245E":
                    case "V_PCI1245V":
                    case "V_PCI1285E":
                    case "V_PCI1285V":
                    case "V_PCI1245L":
                    case "PCI1274_12AE":
                    case "PCI1274_16AE":
                        return 0;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// With a handle, this value is queried with property ID 322. In the fallback table, only
        /// AMAX2210 and AMAX2240 produce a nonzero value (7). Every other listed type returns 0,
        /// exactly as unlisted types do through default.
        /// </summary>
        [DescriptionAttribute("The vibration features supported by this motion axis."), CategoryAttribute("Features")]
        public uint FtVibrationMap
        {
            get
            {
                uint m_Size;
                uint result;
                if (Handle != IntPtr.Zero)
                {
                    m_Size = 4;
                    // The driver writes into m_FtVibrationMap, and the status is checked on the
                    // next line.
                    result = Advantech.Motion.Motion.mAcm_GetProperty(Handle, 322, ref m_FtVibrationMap, ref m_Size);
                    // A nonzero status yields 0.
                    result = ((result != 0) ? 0 : m_FtVibrationMap);
                    return result;
                }
                if (m_MotionDevice == null)
                {
                    return 0;
                }
                switch (m_MotionDevice.DeviceType)
                {
                    case "PCI1240":
                    case "PCI1220":
                    case "PCI1244":
                        return 0;
                    case "AMAX2210":
                    case "AMAX2240":
                        return 7;
                    // This long list returns the same 0 as default, so adding or removing a type
                    // here changes nothing unless the returned value is also changed.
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
                    case "PCI1274_12AE":
                    case "PCI1274_16AE":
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
                        return 0;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// With a handle, this value is queried with property ID 321. In the fallback table,
        /// AMAX2210/2240 give 3, both PCI1245 and PCI1285 groups give 7, and
        /// PCI1240/PCI1220/PCI1244 give 0.
        /// </summary>
        [DescriptionAttribute("The backlash features supported by this motion axis."), CategoryAttribute("Features")]
        public uint FtBacklashMap
        {
            get
            {
                uint m_Size;
                uint result;
                if (Handle != IntPtr.Zero)
                {
                    m_Size = 4;
                    // The driver writes into m_FtBacklashMap, and the status is checked on the
                    // next line.
                    result = Advantech.Motion.Motion.mAcm_GetProperty(Handle, 321, ref m_FtBacklashMap, ref m_Size);
                    // A nonzero status yields 0.
                    result = ((result != 0) ? 0 : m_FtBacklashMap);
                    return result;
                }
                if (m_MotionDevice == null)
                {
                    return 0;
                }
                switch (m_MotionDevice.DeviceType)
                {
                    case "PCI1240":
                    case "PCI1220":
                    case "PCI1244":
                        return 0;
                    case "AMAX2210":
                    case "AMAX2240":
                        return 3;
                    case "PCI1245":
                    case "PCI1265":
                    case "PCI1245E":
                    case "PCI1245V":
                    case "PCIE1245":
                    case "PCIE1245E":
                    case "PCIE1245V":
                    case "V_PCI1245":
                    case "V_PCI1265":
                    case "V_PCI1245E":
                    case "V_PCI1245V":
                    case "PCI1245HP":
                    case "MVP3245":
                    case "MVP3245P":
                        // This group and the next both return 7, so the two case blocks currently
                        // behave as one.
                        return 7;
                    case "PCI1285E":
                    case "PCI1285V":
                    case "PCI1285HT":
                    case "PCI1285":
                    case "PCI1245L":
                    case "PCI1245LIO":
                    case "V_PCI1285E":
                    case "V_PCI1285V":
                    case "V_PCI1285":
                    case "V_PCI1245L":
                    case "MIC3245":
                    case "MIC3285":
                    case "PCI1274_12AE":
                    case "PCI1274_16AE":
                        return 7;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// With a handle, this value is queried with property ID 320. Unlike the getters above,
        /// this one tests m_MotionDevice first. An axis with a valid handle but a null
        /// m_MotionDevice returns 0 without querying the driver.
        /// </summary>
        [DescriptionAttribute("The home features supported by this motion axis."), CategoryAttribute("Features")]
        public uint FtHomeMap
        {
            get
            {
                uint m_Size;
                uint result;
                // Because of this check, a read with no device object never reaches
                // mAcm_GetProperty, whatever Handle holds.
                if (m_MotionDevice == null)
                {
                    return 0;
                }
                if (Handle != IntPtr.Zero)
                {
                    m_Size = 4;
                    // The driver writes into m_FtHomeMap, and the status is checked on the next
                    // line.
                    result = Advantech.Motion.Motion.mAcm_GetProperty(Handle, 320, ref m_FtHomeMap, ref m_Size);
                    // A nonzero status yields 0.
                    result = ((result != 0) ? 0 : m_FtHomeMap);
                    return result;
                }
                switch (m_MotionDevice.DeviceType)
                {
                    case "PCI1240":
                    case "PCI1220":
                    case "PCI1244":
                        // PCI1240/PCI1220/PCI1244 and the AMAX types both give 15, and both
                        // PCI1245/1285 groups give 127. For example, an AMAX2240 without a handle
                        // reads 15.
                        return 15;
                    case "AMAX2210":
                    case "AMAX2240":
                        return 15;
                    case "PCI1245":
                    case "PCI1265":
                    case "PCI1245E":
                    case "PCI1245V":
                    case "PCIE1245":
                    case "PCIE1245E":
                    case "PCIE1245V":
                    case "PCI1245HP":
                    case "MVP3245":
                    case "MVP3245P":
                    case "V_PCI1245":
                    case "V_PCI1265":
                    case "V_PCI1245E":
                    case "V_PCI1245V":
                        return 127;
                    case "PCI1285E":
                    case "PCI1285V":
                    case "PCI1285HT":
                    case "PCI1285":
                    case "PCI1245L":
                    case "PCI1245LIO":
                    case "V_PCI1285E":
                    case "V_PCI1285V":
                    case "V_PCI1285":
                    case "V_PCI1245L":
                    case "MIC3245":
                    case "MIC3285":
                    case "PCI1274_12AE":
                    case "PCI1274_16AE":
                        return 127;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// With a handle, this value is queried with property ID 319. Here the usual PCI1240 trio
        /// is split: PCI1240 and PCI1220 give 5, PCI1244 gives 0, and AMAX types and all listed
        /// PCI1245/1285 models give 7.
        /// </summary>
        [DescriptionAttribute("The software plus features supported by this motion axis."), CategoryAttribute("Features")]
        public uint FtSwPelMap
        {
            get
            {
                uint m_Size;
                uint result;
                if (Handle != IntPtr.Zero)
                {
                    m_Size = 4;
                    // The driver writes into m_FtSwPelMap, and the status is checked on the next
                    // line.
                    result = Advantech.Motion.Motion.mAcm_GetProperty(Handle, 319, ref m_FtSwPelMap, ref m_Size);
                    // A nonzero status yields 0 silently. FtSwMelMap below uses the same table but
                    // reports failures differently.
                    result = ((result != 0) ? 0 : m_FtSwPelMap);
                    return result;
                }
                if (m_MotionDevice == null)
                {
                    return 0;
                }
                switch (m_MotionDevice.DeviceType)
                {
                    case "PCI1240":
                    case "PCI1220":
                        // For example, a PCI1220 with no handle reads 5, and a PCI1244 reads 0.
                        return 5;
                    case "PCI1244":
                        return 0;
                    case "AMAX2210":
                    case "AMAX2240":
                        return 7;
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
                    case "PCI1274_12AE":
                    case "PCI1274_16AE":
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
                        return 7;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// With a handle, this value is queried with property ID 318. Its fallback table matches
        /// FtSwPelMap entry for entry. The difference is that a failed driver query shows a message
        /// box before returning 0.
        /// </summary>
        [DescriptionAttribute("The software minus limit features supported by this motion axis."), CategoryAttribute("Features")]
        public uint FtSwMelMap
        {
            get
            {
                uint m_Size;
                // text is only assigned when the driver returns a nonzero status.
                string text;
                if (Handle != IntPtr.Zero)
                {
                    m_Size = 4;
                    uint num;
                    // The status is stored in num and tested in the same expression. Zero means
                    // the field now holds the driver's answer, and it is returned directly.
                    if ((num = Advantech.Motion.Motion.mAcm_GetProperty(Handle, 318, ref m_FtSwMelMap, ref m_Size)) == 0)
                    {
                        return m_FtSwMelMap;
                    }
                    // Convert.ToString(long, 16) gives lowercase hex without padding, and casting
                    // to ErrorCode prints the member name, or the decimal number if no member has
                    // that value. For example, a status of 4660 gives "Error Code[0x1234]:"
                    // followed by that text.
                    text = "Error Code[0x" + Convert.ToString((long)num, 16) + "]:" + (ErrorCode)num;
                    // MessageBox.Show is modal, so the property read blocks until the user presses
                    // OK. Each failing read, including one made by a property grid refreshing its
                    // display, opens another dialog.
                    MessageBox.Show(text, "Advantech.MotionComponent", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    // After the dialog closes, the failure is reported to the caller as 0, like
                    // the silent getters.
                    return 0;
                }
                if (m_MotionDevice == null)
                {
                    return 0;
                }
                switch (m_MotionDevice.DeviceType)
                {
                    case "PCI1240":
                    case "PCI1220":
                        return 5;
                    case "PCI1244":
                        return 0;
                    case "AMAX2210":
                    case "AMAX2240":
                        return 7;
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
                    case "PCI1274_12AE":
                    case "PCI1274_16AE":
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
                        return 7;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// With a handle, this value is queried with property ID 317. The backing field is spelled
        /// m_FtHelMap, which differs in case from the property name FtHELMap, so a search for one
        /// spelling misses the other.
        /// </summary>
        [DescriptionAttribute("The hardware limit features supported by this motion axis."), CategoryAttribute("Features")]
        public uint FtHELMap
        {
            get
            {
                uint m_Size;
                uint result;
                if (Handle != IntPtr.Zero)
                {
                    m_Size = 4;
                    // The driver writes into m_FtHelMap, and the status is checked on the next
                    // line.
                    result = Advantech.Motion.Motion.mAcm_GetProperty(Handle, 317, ref m_FtHelMap, ref m_Size);
                    // A nonzero status yields 0.
                    result = ((result != 0) ? 0 : m_FtHelMap);
                    return result;
                }
                if (m_MotionDevice == null)
                {
                    return 0;
                }
                switch (m_MotionDevice.DeviceType)
                {
                    case "PCI1240":
                    case "PCI1220":
                        // Fallback values: PCI1240 and PCI1220 give 6, PCI1244 gives 0, AMAX types
                        // give 4, and every listed PCI1245/1285 model gives 7.
                        return 6;
                    case "PCI1244":
                        return 0;
                    case "AMAX2210":
                    case "AMAX2240":
                        return 4;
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
                    case "PCI1274_12AE":
                    case "PCI1274_16AE":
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
                        return 7;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// With a handle, this value is queried with property ID 316. The status is kept in num but
        /// only compared with zero. A failure returns 0 with no dialog, unlike FtSwMelMap.
        /// </summary>
        [DescriptionAttribute("The Slow-Down(SD) features supported by this motion axis."), CategoryAttribute("Features")]
        public uint FtSdMap
        {
            get
            {
                uint m_Size;
                if (Handle != IntPtr.Zero)
                {
                    m_Size = 4;
                    uint num;
                    // A zero status means m_FtSdMap now holds the driver's value.
                    if ((num = Advantech.Motion.Motion.mAcm_GetProperty(Handle, 316, ref m_FtSdMap, ref m_Size)) == 0)
                    {
                        return m_FtSdMap;
                    }
                    // Any nonzero status reaches here, and its code is not passed on.
                    return 0;
                }
                if (m_MotionDevice == null)
                {
                    return 0;
                }
                switch (m_MotionDevice.DeviceType)
                {
                    case "PCI1240":
                    case "PCI1220":
                        // Here PCI1240 and PCI1220 give 0 while PCI1244 gives 15, the reverse of
                        // FtSwPelMap's split. AMAX types also give 15, and all PCI1245/1285 models
                        // give 0.
                        return 0;
                    case "PCI1244":
                        return 15;
                    case "AMAX2210":
                    case "AMAX2240":
                        return 15;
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
                    case "PCI1274_12AE":
                    case "PCI1274_16AE":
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
                        return 0;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// With a handle, this value is queried with property ID 315. From this getter on, the
        /// status returned by mAcm_GetProperty is discarded, and the field is returned whatever the
        /// call reported.
        /// </summary>
        [DescriptionAttribute("The ERC-Off-Time features supported by this motion axis."), CategoryAttribute("Features")]
        public uint FtErcOffTimeMap
        {
            get
            {
                uint m_Size;
                if (Handle != IntPtr.Zero)
                {
                    m_Size = 4;
                    // The result is whatever this call left in m_FtErcOffTimeMap. That may be a
                    // value stored by an earlier read of this property, or the field's default 0
                    // if it has never been written.
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, 315, ref m_FtErcOffTimeMap, ref m_Size);
                    return m_FtErcOffTimeMap;
                }
                if (m_MotionDevice == null)
                {
                    return 0;
                }
                switch (m_MotionDevice.DeviceType)
                {
                    case "PCI1240":
                    case "PCI1220":
                    case "PCI1244":
                        return 0;
                    case "AMAX2210":
                    case "AMAX2240":
                        // Only AMAX2210 and AMAX2240 give a nonzero fallback (15). Every listed
                        // PCI model returns 0, the same as default.
                        return 15;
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
                    case "PCI1274_12AE":
                    case "PCI1274_16AE":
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
                        return 0;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// With a handle, this value is queried with property ID 314, and the call's status is
        /// discarded in the same way as FtErcOffTimeMap. In the fallback table, only the AMAX types
        /// give a nonzero value, 255.
        /// </summary>
        [DescriptionAttribute("The ERC-On-Time features supported by this motion axis."), CategoryAttribute("Features")]
        public uint FtErcOnTimeMap
        {
            get
            {
                uint m_Size;
                if (Handle != IntPtr.Zero)
                {
                    m_Size = 4;
                    // m_FtErcOnTimeMap is returned whether or not the call reported success.
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, 314, ref m_FtErcOnTimeMap, ref m_Size);
                    return m_FtErcOnTimeMap;
                }
                if (m_MotionDevice == null)
                {
                    return 0;
                }
                switch (m_MotionDevice.DeviceType)
                {
                    case "PCI1240":
                    case "PCI1220":
                    case "PCI1244":
                        return 0;
                    case "AMAX2210":
                    case "AMAX2240":
                        // For example, an AMAX2210 read before a handle exists returns 255, and a
                        // PCI1245 returns 0.
                        return 255;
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
                    case "PCI1274_12AE":
                    case "PCI1274_16AE":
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
                        return 0;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// With a handle, this value is queried with property ID 313, and the status is discarded.
        /// In the fallback table, AMAX types give 15, both PCI1245/1285 groups give 1, and the
        /// PCI1240 trio gives 0.
        /// </summary>
        [DescriptionAttribute("The ERC-Enable-Mode features supported by this motion axis."), CategoryAttribute("Features")]
        public uint FtErcEnableModeMap
        {
            get
            {
                uint m_Size;
                if (Handle != IntPtr.Zero)
                {
                    m_Size = 4;
                    // m_FtErcEnableModeMap is returned whether or not the call reported success.
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, 313, ref m_FtErcEnableModeMap, ref m_Size);
                    return m_FtErcEnableModeMap;
                }
                if (m_MotionDevice == null)
                {
                    return 0;
                }
                switch (m_MotionDevice.DeviceType)
                {
                    case "PCI1240":
                    case "PCI1220":
                    case "PCI1244":
                        return 0;
                    case "AMAX2210":
                    case "AMAX2240":
                        return 15;
                    case "PCI1245":
                    case "PCI1265":
                    case "PCI1245E":
                    case "PCI1245V":
                    case "PCIE1245":
                    case "PCIE1245E":
                    case "PCIE1245V":
                    case "PCI1245HP":
                    case "MVP3245":
                    case "MVP3245P":
                    case "V_PCI1245":
                    case "V_PCI1265":
                    case "V_PCI1245E":
                    case "V_PCI1245V":
                        // This group and the next both return 1, so they currently differ only in
                        // where the types are listed.
                        return 1;
                    case "PCI1285E":
                    case "PCI1285V":
                    case "PCI1285HT":
                    case "PCI1285":
                    case "PCI1245L":
                    case "PCI1245LIO":
                    case "PCI1274_12AE":
                    case "PCI1274_16AE":
                    case "V_PCI1285E":
                    case "V_PCI1285V":
                    case "V_PCI1285":
                    case "V_PCI1245L":
                    case "MIC3245":
                    case "MIC3285":
                        return 1;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// With a handle, this value is queried with property ID 312, and the status is discarded.
        /// The null-device test is written as a positive check wrapping the switch. A null
        /// m_MotionDevice skips the switch and reaches the final return 0, the same result the
        /// other getters give.
        /// </summary>
        [DescriptionAttribute("The ERC features supported by this motion axis."), CategoryAttribute("Features")]
        public uint FtErcMap
        {
            get
            {
                uint m_Size;
                if (Handle != IntPtr.Zero)
                {
                    m_Size = 4;
                    // m_FtErcMap is returned whether or not the call reported success.
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, 312, ref m_FtErcMap, ref m_Size);
                    return m_FtErcMap;
                }
                if (m_MotionDevice != null)
                {
                    switch (m_MotionDevice.DeviceType)
                    {
                        case "PCI1240":
                        case "PCI1220":
                            return 0;
                        case "PCI1244":
                            // PCI1244 differs from PCI1240 and PCI1220 here: it gives 9, while the
                            // other two give 0. AMAX types give 15, and all listed PCI1245/1285
                            // models give 3.
                            return 9;
                        case "AMAX2210":
                        case "AMAX2240":
                            return 15;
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
                        case "PCI1274_12AE":
                        case "PCI1274_16AE":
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
                            return 3;
                        default:
                            return 0;
                    }
                }
                // Reached only when m_MotionDevice is null. Every path through the switch returns
                // before this line.
                return 0;
            }
        }
        /// <summary>
        /// With a handle, this value is queried with property ID 311. Like FtHomeMap, this getter
        /// checks m_MotionDevice before Handle, so a null device returns 0 even when a handle is
        /// open. The call's status is discarded.
        /// </summary>
        [DescriptionAttribute("The In-Position features supported by this motion axis."), CategoryAttribute("Features")]
        public uint FtInpMap
        {
            get
            {
                uint m_Size;
                if (m_MotionDevice == null)
                {
                    return 0;
                }
                if (Handle != IntPtr.Zero)
                {
                    m_Size = 4;
                    // m_FtInpMap is returned whether or not the call reported success.
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, 311, ref m_FtInpMap, ref m_Size);
                    return m_FtInpMap;
                }
                switch (m_MotionDevice.DeviceType)
                {
                    case "PCI1240":
                    case "PCI1220":
                    case "PCI1244":
                        // The PCI1240 trio and every listed PCI1245/1285 model give 3, and the
                        // AMAX types give 2. For example, a PCI1244 with no handle reads 3.
                        return 3;
                    case "AMAX2210":
                    case "AMAX2240":
                        return 2;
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
                    case "PCI1274_12AE":
                    case "PCI1274_16AE":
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
                        return 3;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// With a handle, this value is queried with property ID 337, and the status is discarded.
        /// m_MotionDevice is checked first, as in FtHomeMap. The table has no case for the PCI1240
        /// trio or the AMAX types, so they reach default and read 0.
        /// </summary>
        [DescriptionAttribute("The IN5 features supported by this motion axis."), CategoryAttribute("Features")]
        public uint FtIN5Map
        {
            get
            {
                uint m_Size;
                if (m_MotionDevice == null)
                {
                    return 0;
                }
                if (Handle != IntPtr.Zero)
                {
                    m_Size = 4;
                    // m_FtIN5Map is returned whether or not the call reported success.
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, 337, ref m_FtIN5Map, ref m_Size);
                    return m_FtIN5Map;
                }
                switch (m_MotionDevice.DeviceType)
                {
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
                    case "PCI1274_12AE":
                    case "PCI1274_16AE":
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
                        // Every listed type gives 7. For example, a PCIE1245V without a handle
                        // reads 7, and a PCI1240 reads 0 through default.
                        return 7;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// With a handle, this value is queried with property ID 336. The getter follows FtIN5Map
        /// exactly: device check first, status discarded, and the same list of types returning 7,
        /// with everything else giving 0.
        /// </summary>
        [DescriptionAttribute("The IN4 features supported by this motion axis."), CategoryAttribute("Features")]
        public uint FtIN4Map
        {
            get
            {
                uint m_Size;
                if (m_MotionDevice == null)
                {
                    return 0;
                }
                if (Handle != IntPtr.Zero)
                {
                    m_Size = 4;
                    // m_FtIN4Map is returned whether or not the call reported success.
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, 336, ref m_FtIN4Map, ref m_Size);
                    return m_FtIN4Map;
                }
                switch (m_MotionDevice.DeviceType)
                {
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
                    case "PCI1274_12AE":
                    case "PCI1274_16AE":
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
                        // This table matches FtIN5Map's, so a type added to one that should also
                        // count for the other has to be added to both.
                        return 7;
                    default:
                        return 0;
                }
            }
        }
    }
}
