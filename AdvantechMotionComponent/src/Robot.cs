/*
 * Wraps a robot group of the motion library as a designer component. RbItemCollection holds the
 * Axis objects edited through the designer's collection editor. Robot keeps its motion settings in
 * private fields that also serve as a cache: while RbHandle is non-zero each setting property
 * reads from or writes to the driver through mAcm_GetProperty or mAcm_SetProperty under a fixed
 * numeric ID, and otherwise touches only the field. Open is abstract, so opening is left to
 * subclasses; every other method passes whatever RbHandle currently holds, with its arguments, to
 * the matching mAcm_Rb call and returns that call's status code unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using Advantech.Motion;
using System.Windows.Forms;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// Typed list of Axis objects built on CollectionBase; items are stored in the untyped List and
    /// cast back on read.
    /// </summary>
    public class RbItemCollection : CollectionBase
    {
        private Robot m_Parent;
        /// <summary>
        /// Only stored and returned here; no member of this class reads it.
        /// </summary>
        private bool m_bSuspendEvents;

        public RbItemCollection(Robot newParent)
        {
            Parent = newParent;
        }

        [Browsable(false)]
        [Description("Parent")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Robot Parent
        {
            get { return m_Parent; }
            set
            {
                m_Parent = value;
            }
        }

        [Browsable(false)]
        [Description("Axis list information.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SuspendEvents
        {
            get { return m_bSuspendEvents; }
            set { m_bSuspendEvents = value; }
        }

        /// <summary>
        /// A bad index throws from the underlying list, and a read throws on cast if a non-Axis was
        /// placed in List by other means.
        /// </summary>
        [Description("Item Collection")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Axis this[int nItemIndex]
        {
            get
            {
                return (Axis)List[nItemIndex];
            }
            set
            {
                List[nItemIndex] = value;
            }
        }

        /// <summary>
        /// Appends in array order under the list's SyncRoot, so another caller locking the same
        /// root cannot interleave its items. A null array throws on items.Length. Duplicates are
        /// appended again, because Add performs no check.
        /// </summary>
        public void AddRange(Axis[] items)
        {
            lock (List.SyncRoot)
            {
                for (int i = 0; i < items.Length; i++)
                    Add(items[i]);
            }
        }

        /// <summary>
        /// Passing -1 makes Insert append, and the index returned is the new item's position at the
        /// end.
        /// </summary>
        public int Add(Axis item)
        {
            return Insert(-1, item);
        }

        /// <summary>
        /// Any negative index appends; otherwise the item is placed before nIndex and later items
        /// shift up. An index above Count throws from List.Insert. For example, with 3 items
        /// Insert(1, a) puts a at 1 and returns 1.
        /// </summary>
        public int Insert(int nIndex, Axis item)
        {
            if (nIndex < 0)
            {
                nIndex = List.Add(item);
            }
            else
            {
                List.Insert(nIndex, item);
            }
            return nIndex;
        }


        /// <summary>
        /// An out-of-range index is ignored silently instead of throwing, unlike the indexer.
        /// </summary>
        public void Remove(int nItemIndex)
        {
            if (nItemIndex >= Count || nItemIndex < 0)
                return;
            List.RemoveAt(nItemIndex);
        }

        /// <summary>
        /// Removes only the first occurrence; an item that is not in the list is ignored.
        /// </summary>
        public void Remove(Axis item)
        {
            List.Remove(item);
        }

        /// <summary>
        /// Linear scan that returns the first matching position, so with duplicate entries the
        /// earliest one wins; returns -1 when there is no match or the list is empty.
        /// </summary>
        public int FindItemIndex(Axis item)
        {
            for (int i = 0; i < Count; i++)
            {
                if (item == this[i])
                {
                    return i;
                }
            }
            return -1;
        }
    }

    /// <summary>
    /// Component base class for a robot group. Settings are cached in fields and, while RbHandle is
    /// non-zero, pushed to or pulled from the driver.
    /// </summary>
    [DefaultProperty("MotionDevice")]
    public abstract class Robot : Component
    {
        /// <summary>
        /// Zero means no robot is open; the properties test this before any device access, but the
        /// methods pass it through unchecked.
        /// </summary>
        public IntPtr RbHandle = IntPtr.Zero;
        /// <summary>
        /// Status of the latest property write, shared by every setter, so it holds the code from
        /// whichever setter ran last.
        /// </summary>
        uint Result;
        private IContainer components;

        /// <summary>
        /// Abstract so each subclass supplies its own opening; the returned uint is a driver status
        /// code like the other methods.
        /// </summary>
        public abstract uint Open();

        /// <summary>
        /// Both constructors create the axis collection with this robot as Parent, so AxisList is
        /// never null after construction.
        /// </summary>
        public Robot()
        {
            InitializeComponent();
            m_Items = new RbItemCollection(this);
        }

        public Robot(IContainer container)
        {
            // Registers with the designer container before the rest of setup, so the container
            // disposes this component along with its own.
            container.Add(this);
            InitializeComponent();
            m_Items = new RbItemCollection(this);
        }

        #region Properties
        /// <summary>
        /// Exposed read-only; the Content serialization flag makes the designer write out the axes
        /// inside the collection rather than replace the collection object.
        /// </summary>
        private RbItemCollection m_Items;
        [Editor(typeof(CollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Add/Remove axes to/froom this robot.")]
        [Category("System")]
        public RbItemCollection AxisList { get { return m_Items; } }
        private MotionDevice m_MotionDevice;
        [Description("The motion device of this robot.")]
        [Category("System")]
        public MotionDevice MotionDevice
        {
            get { return m_MotionDevice; }
            set { m_MotionDevice = value; }
        }
        /// <summary>
        /// Each setting property below follows one pattern: the field is the value while no robot
        /// is open, and with a handle it is refreshed from or written to the driver.
        /// </summary>
        private uint m_SFEnable;
        [Description("Enables/Disables the speed forward function.")]
        [DefaultValue(typeof(uint), "0")]
        [Category("Path")]
        public uint SFEnable
        {
            get
            {
                if (RbHandle != IntPtr.Zero)
                {
                    // 4 is the byte size of a uint, telling the driver how much to copy into
                    // m_SFEnable.
                    uint PROPERTY_Length = 4;
                    // The field is passed by ref, so the driver writes the current device value
                    // straight into the cache before it is returned.
                    Motion.Motion.mAcm_GetProperty(RbHandle, 1204, ref m_SFEnable, ref PROPERTY_Length);
                    return m_SFEnable;
                }
                return m_SFEnable;
            }
            set
            {
                // Stored first, so the value survives even when no handle exists or the driver
                // write fails.
                m_SFEnable = value;
                if (RbHandle != IntPtr.Zero)
                {
                    uint PROPERTY_Length = 4;
                    Result = Motion.Motion.mAcm_SetProperty(RbHandle, 1204, ref m_SFEnable, PROPERTY_Length);
                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        // The code is shown in lowercase hexadecimal with no padding; for example
                        // a Result of 255 appears as "0xff". The cached field keeps the rejected
                        // value.
                        MessageBox.Show("Set SFEnable Failed With Error Code:0x" + Convert.ToString((long)Result, 16), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Double settings use a length of 8, the byte size of a double; the default here must
        /// agree with the DefaultValue attribute for the designer to treat 1000 as unchanged.
        /// </summary>
        private double m_VelLow = 1000.0;
        [Description("Sets/Gets the low velocity (start velocity) of this robot(Unit:PPU/s).")]
        [DefaultValue(typeof(double), "1000")]
        [Category("Speed Pattern")]
        public double VelLow
        {
            get
            {
                if (RbHandle != IntPtr.Zero)
                {
                    uint PROPERTY_Length = 8;
                    Motion.Motion.mAcm_GetProperty(RbHandle, 1000, ref m_VelLow, ref PROPERTY_Length);
                    return m_VelLow;
                }
                return m_VelLow;
            }
            // With a zero handle only the cache changes and no error can be reported.
            set
            {
                m_VelLow = value;
                if (RbHandle != IntPtr.Zero)
                {
                    uint PROPERTY_Length = 8;
                    Result = Motion.Motion.mAcm_SetProperty(RbHandle, 1000, ref m_VelLow, PROPERTY_Length);
                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        MessageBox.Show("Set VelLow Failed With Error Code:0x" + Convert.ToString((long)Result, 16), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private double m_VelHigh = 8000.0;
        [Description("Sets/Gets the high velocity (driving velocity) of this robot(Unit:PPU/s).")]
        [DefaultValue(typeof(double), "8000")]
        [Category("Speed Pattern")]
        public double VelHigh
        {
            get
            {
                if (RbHandle != IntPtr.Zero)
                {
                    uint PROPERTY_Length = 8;
                    Motion.Motion.mAcm_GetProperty(RbHandle, 1001, ref m_VelHigh, ref PROPERTY_Length);
                    return m_VelHigh;
                }
                return m_VelHigh;
            }
            set
            {
                m_VelHigh = value;
                if (RbHandle != IntPtr.Zero)
                {
                    uint PROPERTY_Length = 8;
                    Result = Motion.Motion.mAcm_SetProperty(RbHandle, 1001, ref m_VelHigh, PROPERTY_Length);
                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        MessageBox.Show("Set VelHigh Failed With Error Code:0x" + Convert.ToString((long)Result, 16), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private double m_Acc = 50000.0;
        [Description("Sets/Gets the acceleration of this robot(Unit:PPU/s2).")]
        [DefaultValue(typeof(double), "50000")]
        [Category("Speed Pattern")]
        public double Acc
        {
            get
            {
                if (RbHandle != IntPtr.Zero)
                {
                    uint PROPERTY_Length = 8;
                    Motion.Motion.mAcm_GetProperty(RbHandle, 1002, ref m_Acc, ref PROPERTY_Length);
                    return m_Acc;
                }
                return m_Acc;
            }
            set
            {
                m_Acc = value;
                if (RbHandle != IntPtr.Zero)
                {
                    uint PROPERTY_Length = 8;
                    Result = Motion.Motion.mAcm_SetProperty(RbHandle, 1002, ref m_Acc, PROPERTY_Length);
                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        MessageBox.Show("Set Acc Failed With Error Code:0x" + Convert.ToString((long)Result, 16), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private double m_Dec = 50000.0;
        [Description("Sets/Gets the deceleration of this robot(Unit:PPU/s2).")]
        [DefaultValue(typeof(double), "50000")]
        [Category("Speed Pattern")]
        public double Dec
        {
            get
            {
                if (RbHandle != IntPtr.Zero)
                {
                    uint PROPERTY_Length = 8;
                    Motion.Motion.mAcm_GetProperty(RbHandle, 1003, ref m_Dec, ref PROPERTY_Length);
                    return m_Dec;
                }
                return m_Dec;
            }
            set
            {
                m_Dec = value;
                if (RbHandle != IntPtr.Zero)
                {
                    uint PROPERTY_Length = 8;
                    Result = Motion.Motion.mAcm_SetProperty(RbHandle, 1003, ref m_Dec, PROPERTY_Length);
                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        MessageBox.Show("Set Dec Failed With Error Code:0x" + Convert.ToString((long)Result, 16), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }


        /// <summary>
        /// Stored as a double and sent with an 8-byte length, even though the description lists
        /// only 0 and 1.
        /// </summary>
        private double m_Jerk;
        [Description("Sets/Gets the type of velocity profile:0(t-curve) /1(s-curve).")]
        [Category("Speed Pattern")]
        [DefaultValue(typeof(double), "0")]
        public double Jerk
        {
            get
            {
                if (RbHandle != IntPtr.Zero)
                {
                    uint PROPERTY_Length = 8;
                    Motion.Motion.mAcm_GetProperty(RbHandle, 1004, ref m_Jerk, ref PROPERTY_Length);
                    return m_Jerk;
                }
                return m_Jerk;
            }
            set
            {
                m_Jerk = value;
                if (RbHandle != IntPtr.Zero)
                {
                    uint PROPERTY_Length = 8;
                    Result = Motion.Motion.mAcm_SetProperty(RbHandle, 1004, ref m_Jerk, PROPERTY_Length);
                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        MessageBox.Show("Set Jerk Failed With Error Code:0x" + Convert.ToString((long)Result, 16), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Uint settings such as this one use a 4-byte length; valid values are decided by the
        /// driver, not checked here.
        /// </summary>
        private uint m_RefPlane;
        [Description("Sets/Gets the RefPlane(0:XY,1:YZ,2:XZ)")]
        [DefaultValue(typeof(uint), "0")]
        [Category("Path")]
        public uint RefPlane
        {
            get
            {
                if (RbHandle != IntPtr.Zero)
                {
                    uint PROPERTY_Length = 4;
                    Motion.Motion.mAcm_GetProperty(RbHandle, 1005, ref m_RefPlane, ref PROPERTY_Length);
                    return m_RefPlane;
                }
                return m_RefPlane;
            }
            set
            {
                m_RefPlane = value;
                if (RbHandle != IntPtr.Zero)
                {
                    uint PROPERTY_Length = 4;
                    Result = Motion.Motion.mAcm_SetProperty(RbHandle, 1005, ref m_RefPlane, PROPERTY_Length);
                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        MessageBox.Show("Set RefPlane Failed With Error Code:0x" + Convert.ToString((long)Result, 16), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private uint m_CSys;
        [Description("Selects the coordinate system for Robot.")]
        [DefaultValue(typeof(uint), "0")]
        [Category("Application")]
        public uint CSys
        {
            get
            {
                if (RbHandle != IntPtr.Zero)
                {
                    uint PROPERTY_Length = 4;
                    Motion.Motion.mAcm_GetProperty(RbHandle, 1207, ref m_CSys, ref PROPERTY_Length);
                    return m_CSys;
                }
                return m_CSys;
            }
            set
            {
                m_CSys = value;
                if (RbHandle != IntPtr.Zero)
                {
                    uint PROPERTY_Length = 4;
                    Result = Motion.Motion.mAcm_SetProperty(RbHandle, 1207, ref m_CSys, PROPERTY_Length);
                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        MessageBox.Show("Set CSys  Failed With Error Code:0x" + Convert.ToString((long)Result, 16), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Written and read under its own property ID; the failure message calls it CurrentAxis.
        /// </summary>
        private uint m_JogAxis;
        [Description("Selects the current operating axis in JOG motion for Robot.")]
        [DefaultValue(typeof(uint), "0")]
        [Category("Application")]
        public uint JogAxis
        {
            get
            {
                if (RbHandle != IntPtr.Zero)
                {
                    uint PROPERTY_Length = 4;
                    Motion.Motion.mAcm_GetProperty(RbHandle, 1208, ref m_JogAxis, ref PROPERTY_Length);
                    return m_JogAxis;
                }
                return m_JogAxis;
            }
            set
            {
                m_JogAxis = value;
                if (RbHandle != IntPtr.Zero)
                {
                    uint PROPERTY_Length = 4;
                    Result = Motion.Motion.mAcm_SetProperty(RbHandle, 1208, ref m_JogAxis, PROPERTY_Length);
                    if (Result != (uint)ErrorCode.SUCCESS)
                    {
                        MessageBox.Show("Set CurrentAxis  Failed With Error Code:0x" + Convert.ToString((long)Result, 16), "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Cached only as a side effect of the getter; there is no setter.
        /// </summary>
        private uint m_LastError;
        [Description("The last error of this robot.")]
        [Category("System")]
        public uint LastError
        {
            get
            {
                if (RbHandle != IntPtr.Zero)
                {
                    m_LastError = Motion.Motion.mAcm_GetLastError(RbHandle);
                    return m_LastError;
                }
                // Without a handle the driver is not asked and 0 is returned, not the last cached
                // error.
                return 0;
            }
        }
        #endregion

        #region Methods of Robot

        /// <summary>
        /// RbHandle goes in by ref, so the driver can rewrite the field itself rather than only
        /// receive a copy.
        /// </summary>
        public uint Close()
        {
            return Motion.Motion.mAcm_RbClose(ref RbHandle);
        }

        public uint ResetError()
        {
            return Motion.Motion.mAcm_RbResetError(this.RbHandle);
        }

        /// <summary>
        /// The state comes back through the ref argument; the return value is only the call's
        /// status code.
        /// </summary>
        public uint GetState(ref ushort RbState)
        {
            return Motion.Motion.mAcm_RbGetState(this.RbHandle, ref RbState);
        }

        /// <summary>
        /// ArrayElement is the count of entries in PositionArray the driver should use; the array
        /// is passed as it stands.
        /// </summary>
        public uint SetActPosition(double[] PositionArray, uint ArrayElement)
        {
            return Motion.Motion.mAcm_RbSetActPosition(this.RbHandle, PositionArray, ArrayElement);
        }

        public uint GetCmdPosition(double[] PositionArray, uint ArrayElement)
        {
            return Motion.Motion.mAcm_RbGetCmdPosition(this.RbHandle, PositionArray, ArrayElement);
        }

        public uint GetActualPosition(double[] PositionArray, uint ArrayElement)
        {
            return Motion.Motion.mAcm_RbGetActualPosition(this.RbHandle, PositionArray, ArrayElement);
        }

        public uint GetArmCmdPosition(ushort ArmID, double[] CurPosi)
        {
            return Motion.Motion.mAcm_RbGetArmCmdPosition(this.RbHandle, ArmID, CurPosi);
        }

        public uint GetArmActualPosition(ushort ArmID, double[] CurPosi)
        {
            return Motion.Motion.mAcm_RbGetArmActualPosition(this.RbHandle, ArmID, CurPosi);
        }

        /// <summary>
        /// The Move methods pass ArrayElement by ref, so the driver can report a count back through
        /// it.
        /// </summary>
        public uint MoveRel(double[] PosArray, ref uint ArrayElement)
        {
            return Motion.Motion.mAcm_RbMoveRel(this.RbHandle, PosArray, ref ArrayElement);
        }

        public uint MoveAbs(double[] PosArray, ref uint ArrayElement)
        {
            return Motion.Motion.mAcm_RbMoveAbs(this.RbHandle, PosArray, ref ArrayElement);
        }

        public uint MoveDirectRel(double[] PositionArray, ref uint ArrayElement)
        {
            return Motion.Motion.mAcm_RbMoveDirectRel(this.RbHandle, PositionArray, ref ArrayElement);
        }

        public uint MoveDirectAbs(double[] PositionArray, ref uint ArrayElement)
        {
            return Motion.Motion.mAcm_RbMoveDirectAbs(this.RbHandle, PositionArray, ref ArrayElement);
        }

        public uint MoveLineRel(double[] PositionArray, ref uint ArrayElement)
        {
            return Motion.Motion.mAcm_RbMoveLineRel(this.RbHandle, PositionArray, ref ArrayElement);
        }

        public uint MoveLineAbs(double[] PositionArray, ref uint ArrayElement)
        {
            return Motion.Motion.mAcm_RbMoveLineAbs(this.RbHandle, PositionArray, ref ArrayElement);
        }

        /// <summary>
        /// Center and end points go in separate arrays sharing one element count; Direction is a
        /// short passed through unchanged.
        /// </summary>
        public uint MoveArcRel(double[] CenPosArray, double[] EndPositionArray, ref uint pArrayElements, short Direction)
        {
            return Motion.Motion.mAcm_RbMoveArcRel(this.RbHandle, CenPosArray, EndPositionArray, ref pArrayElements, Direction);
        }

        public uint MoveArcAbs(double[] CenPosArray, double[] EndPositionArray, ref uint pArrayElements, short Direction)
        {
            return Motion.Motion.mAcm_RbMoveArcAbs(this.RbHandle, CenPosArray, EndPositionArray, ref pArrayElements, Direction);
        }

        /// <summary>
        /// Same shape as MoveArcRel, but the first array is a reference point on the arc instead of
        /// its center.
        /// </summary>
        public uint MoveArcRel_3P(double[] RefPosArray, double[] EndPositionArray, ref uint pArrayElements, short Direction)
        {
            return Motion.Motion.mAcm_RbMoveArcRel_3P(this.RbHandle, RefPosArray, EndPositionArray, ref pArrayElements, Direction);
        }

        public uint MoveArcAbs_3P(double[] RefPosArray, double[] EndPositionArray, ref uint pArrayElements, short Direction)
        {
            return Motion.Motion.mAcm_RbMoveArcAbs_3P(this.RbHandle, RefPosArray, EndPositionArray, ref pArrayElements, Direction);
        }

        public uint StopDec()
        {
            return Motion.Motion.mAcm_RbStopDec(RbHandle);
        }

        public uint StopEmg()
        {
            return Motion.Motion.mAcm_RbStopEmg(RbHandle);
        }

        /// <summary>
        /// Appends one segment with its own high and low speeds, FH and FL; the center array is
        /// passed even for moves that may not use it.
        /// </summary>
        public uint AddPath(ushort MoveCmd, ushort MoveMode, double FH, double FL, double[] EndPoint_DataArray, double[] CenPoint_DataArray, ref uint ArrayElements)
        {
            return Motion.Motion.mAcm_RbAddPath(this.RbHandle, MoveCmd, MoveMode, FH, FL, EndPoint_DataArray, CenPoint_DataArray, ref ArrayElements);
        }

        /// <summary>
        /// Passes RbHandle by ref, like Close, so the driver may update the field.
        /// </summary>
        public uint ResetPath()
        {
            return Motion.Motion.mAcm_RbResetPath(ref RbHandle);
        }

        /// <summary>
        /// All four counters come back through ref arguments; the caller's values are overwritten
        /// by the driver.
        /// </summary>
        public uint GetPathStatus(ref uint CurIndex, ref uint CurCmdFunc, ref uint RemainCount, ref uint FreeSpaceCount)
        {
            return Motion.Motion.mAcm_RbGetPathStatus(this.RbHandle, ref CurIndex, ref CurCmdFunc, ref RemainCount, ref FreeSpaceCount);
        }

        public uint MovePath(IntPtr PathHandle)
        {
            return Motion.Motion.mAcm_RbMovePath(this.RbHandle, PathHandle);
        }

        public uint ChangeVel(double NewVelocity)
        {
            return Motion.Motion.mAcm_RbChangeVel(this.RbHandle, NewVelocity);
        }

        public uint ChangeVelByRate(uint Rate)
        {
            return Motion.Motion.mAcm_RbChangeVelByRate(this.RbHandle, Rate);
        }

        public uint GetCmdVel(ref double CmdVel)
        {
            return Motion.Motion.mAcm_RbGetCmdVel(this.RbHandle, ref CmdVel);
        }

        public uint PauseMotion()
        {
            return Motion.Motion.mAcm_RbPauseMotion(this.RbHandle);
        }

        public uint ResumeMotion()
        {
            return Motion.Motion.mAcm_RbResumeMotion(this.RbHandle);
        }

        /// <summary>
        /// The driver fills PathHandle and TotalCount; the same handle is later given to MovePath
        /// or MoveSelPath and released with UnloadPath.
        /// </summary>
        public uint LoadPath(string FilePath, ref IntPtr PathHandle, ref uint TotalCount)
        {
            return Motion.Motion.mAcm_RbLoadPath(this.RbHandle, FilePath, ref PathHandle, ref TotalCount);
        }


        /// <summary>
        /// Runs the loaded path from StartIndex to EndIndex; Repeat is a byte passed as given.
        /// </summary>
        public uint MoveSelPath(IntPtr PathHandle, uint StartIndex, uint EndIndex, byte Repeat)
        {
            return Motion.Motion.mAcm_RbMoveSelPath(this.RbHandle, PathHandle, StartIndex, EndIndex, Repeat);
        }


        /// <summary>
        /// By ref so the driver can change the caller's path handle while releasing it.
        /// </summary>
        public uint UnloadPath(ref IntPtr PathHandle)
        {
            return Motion.Motion.mAcm_RbUnloadPath(this.RbHandle, ref PathHandle);
        }

        /// <summary>
        /// Reads back one stored path entry by index; scalar fields return through ref and the
        /// point data is written into the caller's arrays.
        /// </summary>
        public uint GetPathIndexStatus(uint Index, ref ushort CmdFunc, ref ushort MoveMode, ref double FH, ref double FL, double[] EndPoint_DataArray, double[] CenPoint_DataArray, ref uint ArrayElements)
        {
            return Motion.Motion.mAcm_RbGetPathIndexStatus(this.RbHandle, Index, ref CmdFunc, ref MoveMode, ref FH, ref FL, EndPoint_DataArray, CenPoint_DataArray, ref ArrayElements);
        }

        public uint Jog(ushort Direction)
        {
            return Motion.Motion.mAcm_RbJog(this.RbHandle, Direction);
        }

        public uint SetExtDrive(ushort ExtDrvMode)
        {
            return Motion.Motion.mAcm_RbSetExtDrive(this.RbHandle, ExtDrvMode);
        }

        /// <summary>
        /// Converts a joint position into world coordinates, writing into the caller's
        /// WorldPosition array.
        /// </summary>
        public uint GetWorldPosFromJoint(double[] JointPosition, double[] WorldPosition)
        {
            return Motion.Motion.mAcm_RbGetWorldPosFromJoint(this.RbHandle, JointPosition, WorldPosition);
        }
        
        
        #endregion

        /// <summary>
        /// Disposes the components container created in InitializeComponent before the base
        /// Component cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
