/*
 * Wraps one multi-axis motion group from the Advantech Motion library as a designer component,
 * built from the Axis objects in AxisList. Handle starts at zero; Open opens any unopened listed
 * axis, adds each one to the group through mAcm_GpAddAxis, records membership in a 64-bit mask
 * indexed by PhyID, and registers the group with the MotionDevice of the lowest-numbered member.
 * Each setting property keeps a cached field and, once Handle is non-zero, also reads or writes
 * the library property; a failed write shows a MessageBox. The motion and path methods pass Handle
 * and their arguments to the library and return its code unchanged, and Close releases the handle
 * and clears the list and mask.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Advantech.Motion;

namespace Advantech.MotionComponent {
    using Motion = Advantech.Motion.Motion;

    /// <summary>
    /// MotionDone is the event and AxisList the property the designer selects first for this
    /// component.
    /// </summary>
    [DefaultEvent("MotionDone"), ToolboxBitmap(typeof(Group), "Resources.Group.bmp"), DefaultProperty("AxisList")]
    public class Group : Component {
        /// <summary>
        /// Created by InitializeComponent and disposed only when Dispose is called with disposing
        /// true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing) { if (disposing && components != null) components.Dispose(); base.Dispose(disposing); }
        private void InitializeComponent() { this.components = new System.ComponentModel.Container(); }

        /// <summary>
        /// Axes that make up the group: Open walks it to build the group, AddAxis and RemAxis keep
        /// it in step with the library, and Close clears it.
        /// </summary>
        private GLItemCollection m_Items;
        /// <summary>
        /// Zero means no library group yet, and every property then uses only its cached field.
        /// Within this class it becomes non-zero only through the ref argument of mAcm_GpAddAxis,
        /// and Close sets it back to zero.
        /// </summary>
        public IntPtr Handle = IntPtr.Zero;

        /// <summary>
        /// Bit n is set when the axis with PhyID n is in the group. For example, axes with PhyID 0
        /// and 2 give 0b101 = 5, and AxesCount then reports 2.
        /// </summary>
        private UInt64 m_GpAxesInGroup = 0;
        /// <summary>
        /// Refreshed only by the GroupID getter while a handle exists.
        /// </summary>
        private UInt32 m_GpGroupID = (UInt32)(ushort)0xFFFF;
        /// <summary>
        /// The cached path settings hold a value assigned before a handle exists; getters overwrite
        /// them with the library value when a handle is present.
        /// </summary>
        private UInt32 m_GpBldTime = 0;
        private UInt32 m_GpSFEnable = 0;
        private UInt32 m_GpRefPlane = 0;

        /// <summary>
        /// Speed defaults match the DefaultValue attributes below and are returned as long as
        /// Handle is zero.
        /// </summary>
        private double m_ParVelLow = 1000;
        private double m_ParVelHigh = 8000;
        private double m_ParAcc = 50000;
        private double m_ParDec = 50000;
        private double m_ParJerk = 0;

        /// <summary>
        /// Updated only by the LastError getter.
        /// </summary>
        private uint m_LastError;

        public Group() { InitializeComponent(); m_Items = new GLItemCollection(this); }
        /// <summary>
        /// Adding to the container lets the container dispose this component along with the rest of
        /// the form.
        /// </summary>
        public Group(System.ComponentModel.IContainer container) { container.Add(this); InitializeComponent(); m_Items = new GLItemCollection(this); }

        /// <summary>
        /// Content serialization makes the designer write out the axes in the collection; the
        /// property itself is read-only and always returns the same collection.
        /// </summary>
        [Description("Add/Remove axes to/from this group."), Category("System"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Editor(typeof(System.ComponentModel.Design.CollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public GLItemCollection AxisList { get { return m_Items; } }

        [DefaultValue(typeof(UInt32), "0"), Description("The ID of this group."), Category("System")]
        public object GroupID {
            get {
                // Without a handle this returns null rather than the cached ID. The size argument
                // is 4, the byte size of the UInt32 being read.
                if (Handle != IntPtr.Zero) { UInt32 uintSize = 4; Motion.mAcm_GetProperty(Handle, 706u, ref m_GpGroupID, ref uintSize); return m_GpGroupID; }
                else return null;
            }
        }

        [Category("System"), DefaultValue(typeof(UInt64), "0"), Description("Get information about which axis(axes) is (are) in this group.")]
        public UInt64 AxesInGroup {
            get {
                // With no handle the getter returns the mask built by Open, AddAxis and RemAxis;
                // with a handle it rebuilds that cached mask from the library, so Open's
                // membership check sees the library's view afterwards.
                UInt32 data = 0, uintSize = 4;
                if (Handle != IntPtr.Zero) {
                    // The value read first ends up in the high 32 bits after the shift on the next
                    // line. For example, reads of 1 then 3 give 0x0000000100000003. Neither return
                    // code is checked.
                    Motion.mAcm_GetProperty(Handle, 820u, ref data, ref uintSize); m_GpAxesInGroup = (ulong)data;
                    Motion.mAcm_GetProperty(Handle, 806u, ref data, ref uintSize); m_GpAxesInGroup = (m_GpAxesInGroup << 32) | (ulong)data;
                }
                return m_GpAxesInGroup;
            }
        }

        [Category("System"), DefaultValue(typeof(UInt32), "0"), Description("The axis count in this group.")]
        public UInt32 AxesCount {
            get {
                uint cnt = 0;
                // Counts the set bits of the 64-bit mask, so 0b1011 gives 3. AxesInGroup is read
                // again on each pass, so with an open handle every iteration repeats both library
                // reads.
                for (int i = 0; i < 64; i++) { if ((AxesInGroup & (1uL << i)) > 0) cnt++; }
                return cnt;
            }
        }

        [Category("Path"), DefaultValue(typeof(UInt32), "0"), Description("Sets the blending time when moving in blending mode.")]
        public UInt32 BldTime {
            get {
                if (Handle != IntPtr.Zero) {
                    uint ret, uintSize = 4;
                    // That one return code makes the getter report 0. Any other failure is ignored
                    // and the field's current value is returned.
                    ret = Motion.mAcm_GetProperty(Handle, 808u, ref m_GpBldTime, ref uintSize); if (ret == 0x8000000A) return 0;
                }
                return m_GpBldTime;
            }
            set {
                // The field is assigned before the handle check, so a value set before Open is
                // still reported by the getter.
                m_GpBldTime = value;
                if (Handle != IntPtr.Zero) {
                    UInt32 uintSize = 4;
                    uint ret = Motion.mAcm_SetProperty(Handle, 808u, ref m_GpBldTime, uintSize);
                    // Success and the two listed codes are accepted silently. Anything else shows
                    // a modal error box with the code in lowercase hex and its ErrorCode name; the
                    // cached value keeps the new setting either way.
                    if (ret != (UInt32)ErrorCode.SUCCESS && ret != 0x8000000A && ret != 0x80005002)
                        System.Windows.Forms.MessageBox.Show("Set BldTime=" + m_GpBldTime + " failed with Error Code[0x" + Convert.ToString((Int64)ret, 16) + "]:" + (ErrorCode)ret, "Advantech Motion Component", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        [Category("Path"), Description("Enables/Disables the speed forward function.")]
        public SFEnable SFEnable {
            get {
                if (Handle != IntPtr.Zero) {
                    uint ret, uintSize = 4;
                    // That return code is reported as the enum value 2, not the cached field.
                    ret = Motion.mAcm_GetProperty(Handle, 809u, ref m_GpSFEnable, ref uintSize); if (ret == 0x8000000A) return (SFEnable)2;
                }
                return (SFEnable)m_GpSFEnable;
            }
            set { m_GpSFEnable = (uint)value;
                if (Handle != IntPtr.Zero) {
                    UInt32 uintSize = 4;
                    uint ret = Motion.mAcm_SetProperty(Handle, 809u, ref m_GpSFEnable, uintSize);
                    if (ret != (UInt32)ErrorCode.SUCCESS && ret != 0x8000000A && ret != 0x80005002)
                        System.Windows.Forms.MessageBox.Show("Set SFEnable=" + m_GpSFEnable + " failed with Error Code[0x" + Convert.ToString((Int64)ret, 16) + "]:" + (ErrorCode)ret, "Advantech Motion Component", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The designer uses this Reset/ShouldSerialize pair: 0 counts as the default, so a zero
        /// value is not written out. Both read through the getter, so with a handle they see the
        /// library's value.
        /// </summary>
        public void ResetSFEnable() { this.SFEnable = 0; }
        public bool ShouldSerializeSFEnable() { if (this.SFEnable == 0) return false; else return true; }

        [Category("Path"), Description("Sets the reference plane for spiral motion.")]
        public RefPlane RefPlane {
            get {
                if (Handle != IntPtr.Zero) {
                    uint ret, uintSize = 4;
                    // That return code is reported as plane 0.
                    ret = Motion.mAcm_GetProperty(Handle, 709u, ref m_GpRefPlane, ref uintSize); if (ret == 0x8000000A) return (RefPlane)0;
                }
                return (RefPlane)m_GpRefPlane;
            }
            set {
                m_GpRefPlane = (uint)value;
                if (Handle != IntPtr.Zero) {
                    UInt32 uintSize = 4;
                    uint ret = Motion.mAcm_SetProperty(Handle, 709u, ref m_GpRefPlane, uintSize);
                    if (ret != (UInt32)ErrorCode.SUCCESS && ret != 0x8000000A && ret != 0x80005002)
                        System.Windows.Forms.MessageBox.Show("Set RefPlane=" + m_GpRefPlane + " failed with Error Code[0x" + Convert.ToString((Int64)ret, 16) + "]:" + (ErrorCode)ret, "Advantech Motion Component", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same designer pattern as SFEnable, with plane 0 treated as the default.
        /// </summary>
        public void ResetRefPlane() { this.RefPlane = 0; }
        public bool ShouldSerializeRefPlane() { if (this.RefPlane == 0) return false; else return true; }

        [Category("Speed Pattern"), DefaultValue(typeof(double), "1000"), Description("Sets/Gets the low velocity (start velocity) of this group(Unit:PPU/s).")]
        public double VelLow {
            get {
                if (Handle != IntPtr.Zero) {
                    UInt32 doubleSize = 8;
                    // Reads 8 bytes, the size of a double, straight into the cached field. The
                    // return code is not checked, and whatever the field then holds is returned.
                    Motion.mAcm_GetProperty(Handle, 701u, ref m_ParVelLow, ref doubleSize);
                    return m_ParVelLow;
                }
                else return m_ParVelLow;
            }
            set {
                m_ParVelLow = value;
                if (Handle != IntPtr.Zero) {
                    UInt32 doubleSize = 8;
                    // The same 8-byte size is passed for the write, and error handling matches the
                    // other setters.
                    uint ret = Motion.mAcm_SetProperty(Handle, 701u, ref m_ParVelLow, doubleSize);
                    if (ret != (UInt32)ErrorCode.SUCCESS && ret != 0x8000000A && ret != 0x80005002)
                        System.Windows.Forms.MessageBox.Show("Set VelLow=" + m_ParVelLow + " failed with Error Code[0x" + Convert.ToString((Int64)ret, 16) + "]:" + (ErrorCode)ret, "Advantech Motion Component", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        [Category("Speed Pattern"), DefaultValue(typeof(double), "8000"), Description("Sets/Gets the high velocity (driving velocity) of this group(Unit:PPU/s).")]
        public double VelHigh {
            get
            {
                if (Handle != IntPtr.Zero) {
                    UInt32 doubleSize = 8;
                    // Same read pattern as VelLow, on a different property ID.
                    Motion.mAcm_GetProperty(Handle, 702u, ref m_ParVelHigh, ref doubleSize);
                    return m_ParVelHigh;
                }
                else return m_ParVelHigh;
            }
            set {
                m_ParVelHigh = value;
                if (Handle != IntPtr.Zero) {
                    UInt32 doubleSize = 8;
                    uint ret = Motion.mAcm_SetProperty(Handle, 702u, ref m_ParVelHigh, doubleSize);
                    if (ret != (UInt32)ErrorCode.SUCCESS && ret != 0x8000000A && ret != 0x80005002)
                        System.Windows.Forms.MessageBox.Show("Set VelHigh=" + m_ParVelHigh + " failed with Error Code[0x" + Convert.ToString((Int64)ret, 16) + "]:" + (ErrorCode)ret, "Advantech Motion Component", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        [Category("Speed Pattern"), DefaultValue(typeof(double), "50000"), Description("Sets/Gets the acceleration of this group(Unit:PPU/s2).")]
        public double Acc {
            get
            {
                if (Handle != IntPtr.Zero) {
                    UInt32 doubleSize = 8;
                    // Same unchecked 8-byte read into the cached field as the velocity getters.
                    Motion.mAcm_GetProperty(Handle, 703u, ref m_ParAcc, ref doubleSize);
                    return m_ParAcc;
                }
                else return m_ParAcc;
            }
            set {
                m_ParAcc = value;
                if (Handle != IntPtr.Zero) {
                    UInt32 doubleSize = 8;
                    uint ret = Motion.mAcm_SetProperty(Handle, 703u, ref m_ParAcc, doubleSize);
                    if (ret != (UInt32)ErrorCode.SUCCESS && ret != 0x8000000A && ret != 0x80005002)
                        System.Windows.Forms.MessageBox.Show("Set Acc=" + m_ParAcc + " failed with Error Code[0x" + Convert.ToString((Int64)ret, 16) + "]:" + (ErrorCode)ret, "Advantech Motion Component", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        [Category("Speed Pattern"), DefaultValue(typeof(double), "50000"), Description("Sets/Gets the deceleration of this group(Unit:PPU/s2).")]
        public double Dec {
            get
            {
                if (Handle != IntPtr.Zero) {
                    UInt32 doubleSize = 8;
                    // Same unchecked 8-byte read into the cached field as Acc.
                    Motion.mAcm_GetProperty(Handle, 704u, ref m_ParDec, ref doubleSize);
                    return m_ParDec;
                }
                else return m_ParDec;
            }
            set {
                m_ParDec = value;
                if (Handle != IntPtr.Zero) {
                    UInt32 doubleSize = 8;
                    uint ret = Motion.mAcm_SetProperty(Handle, 704u, ref m_ParDec, doubleSize);
                    if (ret != (UInt32)ErrorCode.SUCCESS && ret != 0x8000000A && ret != 0x80005002)
                        System.Windows.Forms.MessageBox.Show("Set Dec=" + m_ParDec + " failed with Error Code[0x" + Convert.ToString((Int64)ret, 16) + "]:" + (ErrorCode)ret, "Advantech Motion Component", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Described as a 0/1 profile selector but stored and transferred as an 8-byte double like
        /// the other speed values.
        /// </summary>
        [Category("Speed Pattern"), DefaultValue(typeof(double), "0"), Description("Sets/Gets the type of velocity profile:0(t-curve) /1(s-curve).")]
        public double Jerk {
            get
            {
                if (Handle != IntPtr.Zero) {
                    UInt32 doubleSize = 8;
                    Motion.mAcm_GetProperty(Handle, 705u, ref m_ParJerk, ref doubleSize);
                    return m_ParJerk;
                }
                else return m_ParJerk;
            }
            set {
                m_ParJerk = value;
                if (Handle != IntPtr.Zero) {
                    UInt32 doubleSize = 8;
                    uint ret = Motion.mAcm_SetProperty(Handle, 705u, ref m_ParJerk, doubleSize);
                    if (ret != (UInt32)ErrorCode.SUCCESS && ret != 0x8000000A && ret != 0x80005002)
                        System.Windows.Forms.MessageBox.Show("Set Jerk=" + m_ParJerk + " failed with Error Code[0x" + Convert.ToString((Int64)ret, 16) + "]:" + (ErrorCode)ret, "Advantech Motion Component", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        [Description("The last error of this group."), Category("System")]
        public uint LastError {
            get
            {
                // Without a handle this returns 0 and leaves the cached error untouched.
                if (Handle != IntPtr.Zero) { m_LastError = Motion.mAcm_GetLastError(Handle); return m_LastError; }
                return 0;
            }
        }
        
        /// <summary>
        /// Returns SUCCESS, or the first failing code from opening an axis or adding it to the
        /// group. An early return leaves axes added so far in the group and their bits set in the
        /// mask.
        /// </summary>
        public UInt32 Open() {
            uint ret;
            UInt64 tmpAxesInGroup = 0; int firstLogicAxis;
            foreach (Axis iAxis in m_Items) {
                // Only axes without a handle are opened, so axes that are already open are reused
                // as they are.
                if (iAxis.Handle == IntPtr.Zero) {
                    ret = iAxis.Open();
                    if (ret != (UInt32)ErrorCode.SUCCESS) return ret;
                }
                // An axis whose PhyID bit is already set is not added again, so calling Open a
                // second time does not re-add existing members.
                if ((m_GpAxesInGroup & (1uL << (int)iAxis.PhyID)) == 0)
                {
                    ret = Motion.mAcm_GpAddAxis(ref Handle, iAxis.Handle);
                    if (ret != (UInt32)ErrorCode.SUCCESS) return ret;
                    // Because the bit was clear, adding 2^PhyID sets exactly that bit. For
                    // example, PhyID 3 adds 8.
                    m_GpAxesInGroup += (ulong)Math.Pow(2, ((UInt32)iAxis.PhyID));
                }
            }
            tmpAxesInGroup = m_GpAxesInGroup;
            // Finds the lowest set bit: for mask 0b1100 the loop stops at 2. For an empty mask it
            // ends at 64, no axis matches below, and nothing is registered.
            for (firstLogicAxis = 0; firstLogicAxis < 64; firstLogicAxis++) {
                if ((tmpAxesInGroup & (1uL << firstLogicAxis)) > 0) break;
            }
            // Only the device of the lowest-PhyID member gets this group registered, and the loop
            // stops at the first match.
            foreach (Axis iAxis in m_Items) { if ((int)iAxis.PhyID == firstLogicAxis) { iAxis.MotionDevice.RegisterGroup(this); break; } }
            return (UInt32)ErrorCode.SUCCESS;
        }

        /// <summary>
        /// State is cleared only when the library close succeeds; on failure the handle, list and
        /// mask stay as they were.
        /// </summary>
        public UInt32 Close() {
            uint ret = Motion.mAcm_GpClose(ref Handle);
            // The group is removed from each member's device OpenedGp list before the list is
            // emptied, since the axes are no longer reachable afterwards.
            if (ret == (UInt32)ErrorCode.SUCCESS) { foreach (Axis iAxis in m_Items) iAxis.MotionDevice.OpenedGp.Remove(this); m_Items.Clear(); m_GpAxesInGroup = 0; Handle = IntPtr.Zero; }
            return ret;
        }

        public UInt32 ResetError() {
            uint ret;
            // Each axis is reset first, in list order. The first axis failure returns at once, and
            // the group-level reset is then not attempted.
            foreach (Axis iAxis in this.AxisList) { ret = iAxis.ResetError(); if (ret != (UInt32)ErrorCode.SUCCESS) return ret; }
            ret = Motion.mAcm_GpResetError(Handle);
            if (ret != (UInt32)ErrorCode.SUCCESS) return ret;
            return (UInt32)ErrorCode.SUCCESS;
        }

        /// <summary>
        /// The methods from here on pass Handle and their arguments to the matching library call
        /// and return its code unchanged. They do not check Handle themselves, and array counts go
        /// by ref.
        /// </summary>
        public UInt32 GetState(ref UInt16 GpState) { return Motion.mAcm_GpGetState(Handle, ref GpState); }
        public UInt32 StopDec() { return Motion.mAcm_GpStopDec(Handle); }
        public UInt32 StopEmg() { return Motion.mAcm_GpStopEmg(Handle); }
        public UInt32 MoveLinearRel(Double[] DistanceArray, ref UInt32 ArrayElements) { return Motion.mAcm_GpMoveLinearRel(Handle, DistanceArray, ref ArrayElements); }
        public UInt32 MoveLinearAbs(Double[] PositionArray, ref UInt32 ArrayElements) { return Motion.mAcm_GpMoveLinearAbs(Handle, PositionArray, ref ArrayElements); }
        public UInt32 MoveCircularRel(Double[] CenterArray, Double[] EndArray, ref UInt32 ArrayElements, Int16 Direction) { return Motion.mAcm_GpMoveCircularRel(Handle, CenterArray, EndArray, ref ArrayElements, Direction); }
        public UInt32 MoveCircularAbs(Double[] CenterArray, Double[] EndArray, ref UInt32 ArrayElements, Int16 Direction) { return Motion.mAcm_GpMoveCircularAbs(Handle, CenterArray, EndArray, ref ArrayElements, Direction); }
        public UInt32 MoveCircularRel_3P(Double[] RefArray, Double[] EndArray, ref UInt32 ArrayElements, Int16 Direction) { return Motion.mAcm_GpMoveCircularRel_3P(Handle, RefArray, EndArray, ref ArrayElements, Direction); }
        public UInt32 MoveCircularAbs_3P(Double[] RefArray, Double[] EndArray, ref UInt32 ArrayElements, Int16 Direction) { return Motion.mAcm_GpMoveCircularAbs_3P(Handle, RefArray, EndArray, ref ArrayElements, Direction); }
        public UInt32 MoveDirectRel(Double[] DistanceArray, ref UInt32 ArrayElements) { return Motion.mAcm_GpMoveDirectRel(Handle, DistanceArray, ref ArrayElements); }
        public UInt32 MoveDirectAbs(Double[] PositionArray, ref UInt32 ArrayElements) { return Motion.mAcm_GpMoveDirectAbs(Handle, PositionArray, ref ArrayElements); }
        public UInt32 MoveSyncRel(Double[] DistanceArray, ref UInt32 ArrayElements) { return Motion.mAcm_GpMoveSyncRel(Handle, DistanceArray, ref ArrayElements); }
        public UInt32 MoveSyncAbs(Double[] PositionArray, ref UInt32 ArrayElements) { return Motion.mAcm_GpMoveSyncAbs(Handle, PositionArray, ref ArrayElements); }
        public UInt32 AddPath(UInt16 MoveCmd, UInt16 MoveMode, Double FH, Double FL, Double[] EndPoint_DataArray, Double[] CenPoint_DataArray, ref UInt32 ArrayElements) { return Motion.mAcm_GpAddPath(Handle, MoveCmd, MoveMode, FH, FL, EndPoint_DataArray, CenPoint_DataArray, ref ArrayElements); }
        public UInt32 AddPathDwell(Double DelayTime, Byte EnableAuxOutput) { return Motion.mAcm_GpAddPathDwell(Handle, DelayTime, EnableAuxOutput); }
        /// <summary>
        /// Unlike the other path calls, the handle is passed by ref here.
        /// </summary>
        public UInt32 ResetPath() { return Motion.mAcm_GpResetPath(ref Handle); }
        /// <summary>
        /// The PathHandle filled in here is the one MovePath, MoveSelPath and UnloadPath take
        /// afterwards.
        /// </summary>
        public UInt32 LoadPath(String FilePath, ref IntPtr PathHandle, ref UInt32 TotalCount) { return Motion.mAcm_GpLoadPath(Handle, FilePath, ref PathHandle, ref TotalCount); }
        public UInt32 UnloadPath(ref IntPtr PathHandle) { return Motion.mAcm_GpUnloadPath(Handle, ref PathHandle); }
        public UInt32 MovePath(IntPtr PathHandle) { return Motion.mAcm_GpMovePath(Handle, PathHandle); }
        public UInt32 GetPathStatus(ref UInt32 CurIndex, ref UInt32 CurCmdFunc, ref UInt32 RemainCount, ref UInt32 FreeSpaceCount) { return Motion.mAcm_GpGetPathStatus(Handle, ref CurIndex, ref CurCmdFunc, ref RemainCount, ref FreeSpaceCount); }
        public UInt32 ChangeVel(Double NewVelocity) { return Motion.mAcm_GpChangeVel(Handle, NewVelocity); }
        public UInt32 StopDecEx(Double NewDec) { return Motion.mAcm_GpStopDecEx(Handle, NewDec); }
        /// <summary>
        /// Fills MotionIOArray in AxisList order, one entry per axis. The first axis failure
        /// returns at once, leaving later entries untouched.
        /// </summary>
        public UInt32 GetMotionIO(UInt32[] MotionIOArray, UInt32 ArrayLength) {
            uint ret, index = 0;
            // The array must hold at least one slot per axis. For example, with 3 axes and
            // ArrayLength 2 this returns 0x8000004E before any axis is read.
            if((uint)ArrayLength < AxisList.Count) return 0x8000004E;
            foreach (Axis iAxis in AxisList) { ret = iAxis.GetMotionIO(ref MotionIOArray[index]); if (ret != (UInt32)ErrorCode.SUCCESS) return ret; index++; }
            return (UInt32)ErrorCode.SUCCESS;
        }
        /// <summary>
        /// The mask bit and the AxisList entry are added only when the library accepts the axis, so
        /// they track the library's membership.
        /// </summary>
        public UInt32 AddAxis(Axis AxisObject) {
            uint ret = Motion.mAcm_GpAddAxis(ref Handle, AxisObject.Handle);
            if (ret == (UInt32)ErrorCode.SUCCESS) { m_GpAxesInGroup += (ulong)Math.Pow(2, ((UInt32)AxisObject.PhyID)); AxisList.Add(AxisObject); }
            return ret;
        }
        /// <summary>
        /// Mirrors AddAxis: the PhyID bit is subtracted and the axis removed from AxisList only on
        /// success.
        /// </summary>
        public UInt32 RemAxis(Axis AxisObject) {
            uint ret = Motion.mAcm_GpRemAxis(Handle, AxisObject.Handle);
            if (ret == (UInt32)ErrorCode.SUCCESS) { m_GpAxesInGroup -= (ulong)Math.Pow(2, ((UInt32)AxisObject.PhyID)); AxisList.Remove(AxisObject); }
            return ret;
        }
        public UInt32 MoveSelPath(IntPtr PathHandle, UInt32 StartIndex, UInt32 EndIndex, byte Repeat) { return Motion.mAcm_GpMoveSelPath(Handle, PathHandle, StartIndex, EndIndex, Repeat); }
        public UInt32 GetPathIndexStatus(UInt32 Index, ref UInt16 CmdFunc, ref UInt16 MoveMode, ref Double FH, ref Double FL, Double[] EndPoint_DataArray, Double[] CenPoint_DataArray, ref UInt32 ArrayElements) { return Motion.mAcm_GpGetPathIndexStatus(Handle, Index, ref CmdFunc, ref MoveMode, ref FH, ref FL, EndPoint_DataArray, CenPoint_DataArray, ref ArrayElements); }
        public UInt32 MoveHelixRel(Double[] CenterArray, Double[] EndArray, ref UInt32 ArrayElements, Int16 Direction) { return Motion.mAcm_GpMoveHelixRel(Handle, CenterArray, EndArray, ref ArrayElements, Direction); }
        public UInt32 MoveHelixAbs(Double[] CenterArray, Double[] EndArray, ref UInt32 ArrayElements, Int16 Direction) { return Motion.mAcm_GpMoveHelixAbs(Handle, CenterArray, EndArray, ref ArrayElements, Direction); }
        public UInt32 MoveHelixRel_3P(Double[] RefArray, Double[] EndArray, ref UInt32 ArrayElements, Int16 Direction) { return Motion.mAcm_GpMoveHelixRel_3P(Handle, RefArray, EndArray, ref ArrayElements, Direction); }
        public UInt32 MoveHelixAbs_3P(Double[] RefArray, Double[] EndArray, ref UInt32 ArrayElements, Int16 Direction) { return Motion.mAcm_GpMoveHelixAbs_3P(Handle, RefArray, EndArray, ref ArrayElements, Direction); }
        public UInt32 GetCmdVel(ref double CmdVel) { return Motion.mAcm_GpGetCmdVel(Handle, ref CmdVel); }
        public UInt32 MoveCircularRel_Angle(Double[] CenterArray, UInt16 Degree, ref UInt32 ArrayElements, Int16 Direction) { return Motion.mAcm_GpMoveCircularRel_Angle(Handle, CenterArray, Degree, ref ArrayElements, Direction); }
        public UInt32 MoveCircularAbs_Angle(Double[] CenterArray, UInt16 Degree, ref UInt32 ArrayElements, Int16 Direction) { return Motion.mAcm_GpMoveCircularAbs_Angle(Handle, CenterArray, Degree, ref ArrayElements, Direction); }
        public UInt32 MoveArcRel_Angle(Double[] CenterArray, double Degree, ref UInt32 ArrayElements, Int16 Direction) { return Motion.mAcm_GpMoveArcRel_Angle(Handle, CenterArray, Degree, ref ArrayElements, Direction); }
        public UInt32 MoveArcAbs_Angle(Double[] CenterArray, double Degree, ref UInt32 ArrayElements, Int16 Direction) { return Motion.mAcm_GpMoveArcAbs_Angle(Handle, CenterArray, Degree, ref ArrayElements, Direction); }
        public UInt32 ResumeMotion() { return Motion.mAcm_GpResumeMotion(Handle); }
        public UInt32 PauseMotion() { return Motion.mAcm_GpPauseMotion(Handle); }
        public UInt32 ChangeVelByRate(UInt32 Rate) { return Motion.mAcm_GpChangeVelByRate(Handle, Rate); }
        public UInt32 MoveHelixRel_Angle(Double[] CenterArray, Double[] EndArray, ref UInt32 ArrayElements, Int16 Direction) { return Motion.mAcm_GpMoveHelixRel_Angle(Handle, CenterArray, EndArray, ref ArrayElements, Direction); }
        public UInt32 MoveHelixAbs_Angle(Double[] CenterArray, Double[] EndArray, ref UInt32 ArrayElements, Int16 Direction) { return Motion.mAcm_GpMoveHelixAbs_Angle(Handle, CenterArray, EndArray, ref ArrayElements, Direction); }

        public UInt32 Move3DArcAbs(Double[] CenterArray, Double[] EndArray, ref UInt32 ArrayElements, Int16 Direction) { return Motion.mAcm_GpMove3DArcAbs(Handle, CenterArray, EndArray, ref ArrayElements, Direction); }
        public UInt32 Move3DArcRel(Double[] CenterArray, Double[] EndArray, ref UInt32 ArrayElements, Int16 Direction) { return Motion.mAcm_GpMove3DArcRel(Handle, CenterArray, EndArray, ref ArrayElements, Direction); }
        public UInt32 Move3DArcAbs_V(Double[] CenterArray, Double[] NormalVectorArray, Double Degree, ref UInt32 ArrayElements, Int16 Direction) { return Motion.mAcm_GpMove3DArcAbs_V(Handle, CenterArray, NormalVectorArray, Degree, ref ArrayElements, Direction); }
        public UInt32 Move3DArcRel_V(Double[] CenterArray, Double[] NormalVectorArray, Double Degree, ref UInt32 ArrayElements, Int16 Direction) { return Motion.mAcm_GpMove3DArcRel_V(Handle, CenterArray, NormalVectorArray, Degree, ref ArrayElements, Direction); }

        public event GroupMotionDoneEventHandler MotionDone;
        /// <summary>
        /// The delegate is copied to a local before the null check, so an unsubscribe between the
        /// check and the call cannot cause a null invocation. The raise methods are internal, so
        /// only code in this assembly fires these events.
        /// </summary>
        internal virtual void OnMotionDone(GroupMotionDoneEventArgs e) { GroupMotionDoneEventHandler handler = MotionDone; if (handler != null) handler(this, e); }
        public event GroupVelHighEndEventHandler VelHighEnd;
        /// <summary>
        /// Same copy-then-invoke pattern as OnMotionDone.
        /// </summary>
        internal virtual void OnVelHighEnd(GroupVelHighEndEventArgs e) { GroupVelHighEndEventHandler handler = VelHighEnd; if (handler != null) handler(this, e); }
        public event GroupVelHighStartEventHandler VelHighStart;
        /// <summary>
        /// Same copy-then-invoke pattern as OnMotionDone.
        /// </summary>
        internal virtual void OnVelHighStart(GroupVelHighStartEventArgs e) { GroupVelHighStartEventHandler handler = VelHighStart; if (handler != null) handler(this, e); }
    }
}
