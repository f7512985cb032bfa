/*
 * Wraps a native G-code motion system handle from Advantech.Motion in a designer component. The
 * handle stays zero until a MotionDevice is assigned and Open succeeds. Parameter properties read
 * and write the native system while a handle exists. Without a handle they keep values locally in
 * designValue, and Open replays those values into the native side once it has a handle. Status
 * properties return zero or cached values without a handle, Close releases the handle, and the
 * remaining methods forward to native calls and return their status codes unchanged.
 */
#region using declarations
using System;

using System.ComponentModel; // for class Component

using System.Drawing; // for ToolboxBitmap

using System.Text; // for StringBuilder

using Advantech.Motion;
#endregion

//======== GMSystem =========
namespace Advantech.MotionComponent
{
    using Motion = Advantech.Motion.Motion;

    /// <summary>
    /// Deriving from Component lets the class sit on a form designer, and DefaultProperty makes
    /// MotionDevice the first property selected in the property grid.
    /// </summary>
    [ToolboxBitmap(typeof(GMSystem), "Resources.GMSystem.bmp")]
    [DefaultProperty("MotionDevice")]
    public class GMSystem : System.ComponentModel.Component
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds parameter values chosen while no handle is open so Open can push them to the
        /// native system. The initial numbers repeat the m_ field defaults (1.0, -1.0, -1.0, 3600),
        /// and OptionPause and OptionSkip start at their enum zero values like m_OptionPause and
        /// m_OptionSkip.
        /// </summary>
        private GMSystem.DesignValue designValue = new GMSystem.DesignValue { FeedRateRatio = 1.0, FeedRate = -1.0, FastFeedRate = -1.0, ModuleRange = 3600 };
        /// <summary>
        /// Shared status slot for the parameter setters; each setter overwrites it, and it is only
        /// used to decide whether designValue gets updated.
        /// </summary>
        private uint result;

        /// <summary>
        /// Only the container made in InitializeComponent is disposed here; the native handle is
        /// released by Close, not by this method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Zero means no native system is open: Open fills it through a ref argument and Close
        /// resets it to zero only when the native close succeeds. Every guarded property tests it
        /// against IntPtr.Zero to choose between native access and local storage.
        /// </summary>
        IntPtr m_GALDALORHandle = IntPtr.Zero;
        MotionDevice m_MotionDevice;
        GCodeGraphView m_GCodeGraphView;
        /// <summary>
        /// One buffer with capacity 999 is reused for every CurrentCommand read, so callers all
        /// receive the same StringBuilder instance.
        /// </summary>
        StringBuilder m_CurrentCmd = new StringBuilder("", 999);
        double m_FeedRateRatio = 1.0;
        double m_FeedRate = -1.0;
        double m_FastFeedRate = -1.0;
        /// <summary>
        /// m_CurrentFeedRate and m_CurrentRow serve as ref targets for the native reads; the status
        /// codes of those reads are not checked, so after a failed read the getter returns whatever
        /// the field last held.
        /// </summary>
        double m_CurrentFeedRate;
        uint m_ModuleRange = 3600;
        uint m_CurrentRow;
        GALDALORState m_State;
        PauseType m_OptionPause;
        SkipType m_OptionSkip;

        [Category("System"), Description("GMSystem's Handle")]
        public IntPtr GALDALORHandle
        {
            get
            {
                return this.m_GALDALORHandle;
            }
        }


        [Category("System"), Description("Must be set before operation")]
        public MotionDevice MotionDevice
        {
            get { return m_MotionDevice; }
            set { m_MotionDevice = value; }
        }

        [Description("Set/Get the GCodeGraphView for GMSystem")]
        [Category("System")]
        public GCodeGraphView GCodeGraphView
        {
            get
            {
                return m_GCodeGraphView;
            }
            set
            {
                m_GCodeGraphView = value;
            }
        }


        [Description("The current feedrate of GMSystem")]
        [Category("Status"), DefaultValue(typeof(double), "0")]
        public double CurrentFeedRate
        {
            get
            {
                // Without a handle the getter returns 0 and does not touch the cached field.
                if (GALDALORHandle != IntPtr.Zero)
                {
                    Motion.mAcm_GmGetCurrentFeedRate(GALDALORHandle, ref m_CurrentFeedRate);
                    return m_CurrentFeedRate;
                }
                return (double)0;
            }

        }


        [Description("The current row of GMSystem")]
        [Category("Status"), DefaultValue(typeof(uint), "0")]

        public uint CurrentRow
        {
            get
            {
                if (GALDALORHandle != IntPtr.Zero)
                {
                    Motion.mAcm_GmGetCurrentRow(GALDALORHandle, ref m_CurrentRow);
                    return m_CurrentRow;
                }
                return (uint)0;
            }

        }

        [Description("The current row of GMSystem")]
        [Category("Status"), DefaultValue(typeof(StringBuilder), "")]

        public StringBuilder CurrentCommand
        {
            get
            {
                if (GALDALORHandle != IntPtr.Zero)
                {
						// Buflength starts at 0 and both calls take it by reference, so the second
						// call receives whatever length the first one wrote back; neither call's
						// status code is examined.
						uint Buflength = 0;
                        Motion.mAcm_GmGetCurrentCommand(GALDALORHandle, m_CurrentCmd , ref Buflength);
                        Motion.mAcm_GmGetCurrentCommand(GALDALORHandle, m_CurrentCmd , ref Buflength);
                }
                // Without a handle the buffer is returned as it stands: empty before any read, or
                // holding the last command read while a handle existed.
                return m_CurrentCmd;
            }

        }

        [Description("The current state of GMSystem")]
        [Category("Status"), DefaultValue(typeof(GALDALORState), "0")]
        public GALDALORState State
        {
            get
            {
                // Without a handle this returns the last state read, which is the enum's zero
                // value if none was ever read.
                if (GALDALORHandle != IntPtr.Zero)
                {
                    uint temp = 0;
                    // The native call reports the state as a uint through temp, which is then cast
                    // to GALDALORState.
                    Motion.mAcm_GmGetState(GALDALORHandle, ref temp);
                    m_State = (GALDALORState)temp;
                }
                return m_State;
            }

        }


        [Category("Parameters"), Description("Set/Get the FeedRateRatio for GMSystem")]
        [DefaultValue(typeof(double), "1")]
        public double FeedRateRatio
        {
            get
            {
                if (GALDALORHandle != IntPtr.Zero)
                {
                    Motion.mAcm_GmGetFeedRateRatio(GALDALORHandle, ref m_FeedRateRatio);
                }
                return m_FeedRateRatio;
            }
            // The m_ field always takes the new value first. With a handle, designValue changes
            // only if the native set returns SUCCESS, so after a failure m_FeedRateRatio holds the
            // new value and designValue keeps the old one, and the getter re-reads the native
            // value anyway. Without a handle, setting 0.5 stores 0.5 in designValue, and Open
            // later sends it through this same setter.
            set
            {
                m_FeedRateRatio = value;
                if (GALDALORHandle != IntPtr.Zero)
                {
                    result = Motion.mAcm_GmSetFeedRateRatio(GALDALORHandle, m_FeedRateRatio);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.FeedRateRatio = value;
                    }
                }               
                else
                {
                    designValue.FeedRateRatio = value;
                }
            }
        }

        [Category("Parameters"), Description("Set/Get the FeedRate for GMSystem")]
        [DefaultValue(typeof(double), "-1")]
        public double FeedRate
        {
            get
            {
                if (GALDALORHandle != IntPtr.Zero)
                {
                    Motion.mAcm_GmGetFeedRate(GALDALORHandle, ref m_FeedRate);
                }
                return m_FeedRate;
            }
            // Same pattern as FeedRateRatio: without a handle the value is parked in designValue,
            // and with a handle designValue follows only a successful native set.
            set
            {
                m_FeedRate = value;
                if (GALDALORHandle != IntPtr.Zero)
                {
                    result = Motion.mAcm_GmSetFeedRate(GALDALORHandle, m_FeedRate);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.FeedRate = value;
                    }
                }
                else
                {
                    designValue.FeedRate = value;
                }
            }
        }

        [Category("Parameters"), Description("Set/Get the FastFeedRate for GMSystem")]    
        [DefaultValue(typeof(double), "-1")]
        public double FastFeedRate
        {
            get
            {
                if (GALDALORHandle != IntPtr.Zero)
                {
                    Motion.mAcm_GmGetFastFeedRate(GALDALORHandle, ref m_FastFeedRate);
                }
                return m_FastFeedRate;
            }
            // Same store-or-forward pattern; the default of -1.0 is also what designValue starts
            // with, so Open sends -1.0 if the property was never set.
            set
            {
                m_FastFeedRate = value;
                if (GALDALORHandle != IntPtr.Zero)
                {                    
                    result = Motion.mAcm_GmSetFastFeedRate(GALDALORHandle, m_FastFeedRate);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.FastFeedRate = value;
                    }
                }
                else
                {
                    designValue.FastFeedRate = value;
                }
            }
        }

        [Category("Parameters"), Description("Set/Get the ModuleRange for GMSystem")]
        [DefaultValue(typeof(uint), "3600")]
        public uint ModuleRange
        {
            get
            {
                if (GALDALORHandle != IntPtr.Zero)
                {
                    // The default of 3600 is what Open sends when ModuleRange was never set before
                    // opening.
                    Motion.mAcm_GmGetModuleRange(GALDALORHandle, ref m_ModuleRange);
                }
                return m_ModuleRange;
            }
            set
            {
                m_ModuleRange = value;
                if (GALDALORHandle != IntPtr.Zero)
                {
                    result = Motion.mAcm_GmSetModuleRange(GALDALORHandle, m_ModuleRange);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.ModuleRange = value;
                    }
                }
                else
                {
                    designValue.ModuleRange = value;
                }
            }
        }


        [Description("Set/Get the OptionPause for GMSystem")]
        [Category("Parameters"), DefaultValue(typeof(PauseType), "0")]
        public PauseType OptionPause
        {
            get
            {
                if (GALDALORHandle != IntPtr.Zero)
                {
                    uint temp = 0;
                    // The native getter reports the option as a uint, so it is read into temp and
                    // cast back to PauseType; the setter casts the other way.
                    Motion.mAcm_GmGetOptionPause(GALDALORHandle, ref temp);
                    m_OptionPause = (PauseType)temp;
                }
                return m_OptionPause;
            }
            set
            {
                m_OptionPause = value;
                if (GALDALORHandle != IntPtr.Zero)
                {
                    result = Motion.mAcm_GmSetOptionPause(GALDALORHandle, (uint)m_OptionPause);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.OptionPause = value;
                    }
                }
                else
                {
                    designValue.OptionPause = value;
                }              
            }
        }

        [Category("Parameters"), Description("Set/Get the OptionSkip for GMSystem")]
        [DefaultValue(typeof(SkipType), "0")]
        public SkipType OptionSkip
        {
            get
            {
                if (GALDALORHandle != IntPtr.Zero)
                {
                    uint temp = 0;
                    // Same uint round trip as OptionPause, here for SkipType.
                    Motion.mAcm_GmGetOptionSkip(GALDALORHandle, ref temp);
                    m_OptionSkip = (SkipType)temp;
                }
                return m_OptionSkip;
            }
            set
            {
                m_OptionSkip = value;
                if (GALDALORHandle != IntPtr.Zero)
                {
                    result = Motion.mAcm_GmSetOptionSkip(GALDALORHandle, (uint)m_OptionSkip);
                    if (result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.OptionSkip = value;
                    }
                }
                else
                {
                    designValue.OptionSkip = value;
                }
            }
        }

        /// <summary>
        /// Returns the native status of mAcm_GmOpen. When MotionDevice is null no native call is
        /// made, and the preset error code assigned below is returned instead.
        /// </summary>
        public uint Open()
        {
            uint result = 0x80000048;
            if (MotionDevice != null)
            {
                // The native call writes the new handle directly into m_GALDALORHandle through the
                // ref argument, so the guarded properties switch to native access as soon as it
                // returns.
                result = Motion.mAcm_GmOpen(MotionDevice.Handle, ref m_GALDALORHandle);
                if (result == (uint)ErrorCode.SUCCESS)
                {
                    // A linked GCodeGraphView is given the same MotionDevice, but only after the
                    // open succeeds.
                    if (GCodeGraphView != null)
                    {
                        GCodeGraphView.MotionDevice = MotionDevice;
                    }
                    // This replay relies on the handle already being set: each setter now takes
                    // its native branch. Their status codes are not collected, so Open still
                    // reports SUCCESS even if one of these sets fails, and a failed value simply
                    // stays unchanged in designValue.
                    FeedRateRatio = designValue.FeedRateRatio;
                    FeedRate = designValue.FeedRate;
                    FastFeedRate = designValue.FastFeedRate;
                    ModuleRange = designValue.ModuleRange;
                    OptionPause = designValue.OptionPause;
                    OptionSkip = designValue.OptionSkip;
                }
            }
            return result;

        }

        /// <summary>
        /// Returns SUCCESS without a native call when nothing is open, so calling it twice is
        /// harmless.
        /// </summary>
        public uint Close()
        {
            uint result = (uint)ErrorCode.SUCCESS;
            if (GALDALORHandle != IntPtr.Zero)
            {
                // The graph view is detached before the native close and stays detached even if
                // the close fails.
                if (GCodeGraphView != null)
                { 
                    GCodeGraphView.MotionDevice = null ;
                }
                result = Motion.mAcm_GmClose(m_GALDALORHandle);
                if (result == (uint)ErrorCode.SUCCESS)
                {
                    // If the close fails the handle is kept, so the properties keep using the
                    // native system and Close can be called again.
                    m_GALDALORHandle = IntPtr.Zero;
                }
            }
            return result;
        }

        /// <summary>
        /// Like the other pass-throughs below, this does not check GALDALORHandle and returns the native
        /// status code unchanged.
        /// </summary>
        public uint LoadJob(String JobFilePath, ref uint ErrorRow)
        {
            return Motion.mAcm_GmLoadJob(GALDALORHandle, JobFilePath, ref ErrorRow);
        }
        public uint UploadJob(StringBuilder GCodeBuffer, ref uint GCodeLength)
        {
            return Motion.mAcm_GmUploadJob(GALDALORHandle, GCodeBuffer, ref GCodeLength);
        }
        public uint ResetJob()
        {
            return Motion.mAcm_GmResetJob(GALDALORHandle);
        }
        /// <summary>
        /// Sends a text command to the open system. Start, Stop, Pause, Resume, Single and
        /// ResetError below only pass a fixed two-letter string through here and return its status.
        /// </summary>
        public uint Command(String InputCmd)
        {
            return Motion.mAcm_GmCommand(GALDALORHandle, InputCmd);
        }

        public uint Start()
        {
            return Command("XQ");
        }
        public uint Stop()
        {
            return Command("ST");
        }
        public uint Pause()
        {
            return Command("PS");
        }
        public uint Resume()
        {
            return Command("RE");
        }
        public uint Single()
        {
            return Command("SL");
        }
        public uint ResetError()
        {
            return Command("RS");
        }

        /// <summary>
        /// This and the offset, radius, macro, callback, breakpoint, pattern and error methods
        /// below all forward to the native function of matching name using the current handle.
        /// </summary>
        public uint RemoveAxisFromSystem(uint uAxisId)
        {
            return Motion.mAcm_GmRemoveAxisFromSystem(GALDALORHandle, uAxisId);
        }

        public uint SetToolLengthOffset(uint HValue, double ToolLengthOffset)
        {
            return Motion.mAcm_GmSetToolLengthOffset(GALDALORHandle, HValue, ToolLengthOffset);
        }
        /// <summary>
        /// The caller allocates the array and passes its length by reference; the native call
        /// receives both as given, and this method adds nothing to them.
        /// </summary>
        public uint GetToolLengthOffset(HToToolLengthOffset[] pToolLengthOffset, ref uint pTLOArrayLength)
        {
            return Motion.mAcm_GmGetToolLengthOffset(GALDALORHandle, pToolLengthOffset, ref pTLOArrayLength);
        }
        public uint SetCompensationRadius(uint DValue, double Radius)
        {
            return Motion.mAcm_GmSetCompensationRadius(GALDALORHandle, DValue, Radius);
        }
        public uint GetCompensationRadius(HToToolRadiusOffset[] pToolRadiusOffset, ref uint pCRArrayLength)
        {
            return Motion.mAcm_GmGetCompensationRadius(GALDALORHandle, pToolRadiusOffset, ref pCRArrayLength);
        }

        public uint SetMacro(uint uMacroCmd, String MacroCmdContent)
        {
            return Motion.mAcm_GmSetMacro(GALDALORHandle, uMacroCmd, MacroCmdContent);
        }

        public uint GetMacro(uint uMacroCmd, StringBuilder MacroCmdContent, ref uint pMarcoCmdContentLength)
        {
            return Motion.mAcm_GmGetMacro(GALDALORHandle, uMacroCmd, MacroCmdContent, ref pMarcoCmdContentLength);
        }
        public uint GetMacroArray(IntPtr[] pMacroArray, ref uint pMacroArrayLength)
        {
            return Motion.mAcm_GmGetMacroArray(GALDALORHandle, pMacroArray, ref pMacroArrayLength);
        }
        /// <summary>
        /// The callback delegate goes straight to the native layer; this class keeps no reference
        /// to it.
        /// </summary>
        public uint SetPreCustomFunction(ptrCustomFunctionCallback pCallBack)
        {
            return Motion.mAcm_GmSetPreCustomFunction(GALDALORHandle, pCallBack);
        }
        public uint SetPreMotionCustomFunctionKauto(ptrMotionCustomFunctionCallback pCallback)
        {
            return Motion.mAcm_GmSetPreMotionCustomFunctionKauto(GALDALORHandle, pCallback);
        }
        public uint SetFinalCustomFunction(ptrCustomFunctionCallback pCallBack)
        {
            return Motion.mAcm_GmSetFinalCustomFunction(GALDALORHandle, pCallBack);
        }
        public uint AddBreakPoint(uint uBreakPoint)
        {
            return Motion.mAcm_GmAddBreakPoint(GALDALORHandle, uBreakPoint);
        }
        public uint RemoveBreakPoint(uint uBreakPoint)
        {
            return Motion.mAcm_GmRemoveBreakPoint(GALDALORHandle, uBreakPoint);
        }
        public uint ClearBreakPoint()
        {
            return Motion.mAcm_GmClearBreakPoint(GALDALORHandle);
        }
        public uint GetPattern(uint GaldalorPatternId, ref uint Buffer, ref uint BufferLength)
        {
            return Motion.mAcm_GmGetPattern(GALDALORHandle, GaldalorPatternId, ref Buffer, ref BufferLength);
        }
        /// <summary>
        /// The ErrorCode parameter shadows the ErrorCode enum inside this method, which is harmless
        /// here because the body only forwards it.
        /// </summary>
        public uint GetError(ref uint ErrorCode, ref uint LastError)
        {
            return Motion.mAcm_GmGetError(GALDALORHandle, ref ErrorCode, ref LastError);
        }
        public uint SetFastFeedRateRatio(uint uAxis, double FastFeedRateRatio)
        {
            return Motion.mAcm_GmSetFastFeedRateRatio(GALDALORHandle, uAxis, FastFeedRateRatio);
        }
        public uint GetFastFeedRateRatio(uint uAxis, ref double FastFeedRateRatio)
        {
            return Motion.mAcm_GmGetFastFeedRateRatio(GALDALORHandle, uAxis, ref FastFeedRateRatio);
        }
        public uint GetErrorMessage(StringBuilder ErrorMessage, ref uint MessageLength)
        {
            return Motion.mAcm_GmGetErrorMessage(GALDALORHandle, ErrorMessage, ref MessageLength);
        }
        /// <summary>
        /// The DXF conversion methods are static and take no handle, so they work without a
        /// MotionDevice and before Open.
        /// </summary>
        public static uint DxfToGCodeFileEx(String DxfFilePath, double DxfProportion, uint Ellipse_Cut_Min_Angel, uint Spline_Cut_Step, String GCodeFilePath, ref uint Length)
        {
            return Motion.mAcm_GmDxfToGCodeFileEx(DxfFilePath, DxfProportion, Ellipse_Cut_Min_Angel, Spline_Cut_Step, GCodeFilePath, ref Length);
        }
        public static uint DxfToGCodeTextEx(String DxfFilePath, double DxfProportion, uint Ellipse_Cut_Min_Angel, uint Spline_Cut_Step, StringBuilder GCodeBuffer, ref uint Length)
        {
            return Motion.mAcm_GmDxfToGCodeTextEx(DxfFilePath, DxfProportion, Ellipse_Cut_Min_Angel, Spline_Cut_Step, GCodeBuffer, ref Length);
        }
        /// <summary>
        /// This shorter form omits the ellipse and spline parameters that DxfToGCodeFileEx takes;
        /// it forwards to its own native function.
        /// </summary>
        public static uint DxfToGCodeFile(String DxfFilePath, double DxfProportion, String GCodeFilePath, ref uint Length)
        {
            return Motion.mAcm_GmDxfToGCodeFile(DxfFilePath, DxfProportion, GCodeFilePath, ref Length);
        }
        public static uint DxfToGCodeText(String DxfFilePath, double DxfProportion, StringBuilder GCodeBuffer, ref uint Length)
        {
            return Motion.mAcm_GmDxfToGCodeText(DxfFilePath, DxfProportion, GCodeBuffer, ref Length);
        }

        /// <summary>
        /// PointArray is handed to the native call as is; its length is neither checked nor passed
        /// separately.
        /// </summary>
        public uint SetPoint(uint PointID, Double[] PointArray)
        {
            return Motion.mAcm_GmSetPoint(GALDALORHandle, PointID, PointArray);
        }
        public uint GetPoint(uint PointID, Double[] PointArray)
        {
            return Motion.mAcm_GmGetPoint(GALDALORHandle, PointID, PointArray);
        }
        /// <summary>
        /// LoadPoint, SavePoint and ResetPoint act on the point table of the current handle, like
        /// SetPoint and GetPoint.
        /// </summary>
        public uint LoadPoint(String FilePath)
        {
            return Motion.mAcm_GmLoadPoint(GALDALORHandle, FilePath);
        }
        public uint SavePoint(String FilePath)
        {
            return Motion.mAcm_GmSavePoint(GALDALORHandle, FilePath);
        }
        public uint ResetPoint()
        {
            return Motion.mAcm_GmResetPoint(GALDALORHandle);
        }


        /// <summary>
        /// The parameterless constructor only creates the components container; the native side is
        /// not touched until Open.
        /// </summary>
        public GMSystem()
        {
            InitializeComponent();
        }

        public GMSystem(System.ComponentModel.IContainer container)
        {
            // Adding itself to the designer container first lets that container dispose this
            // component; a null container throws here before InitializeComponent runs.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Members start at the property defaults (the m_ field values) until the matching setter runs.
        /// </summary>
        struct DesignValue
        {
            /// <summary>
            /// Each member is written either directly by a setter while no handle is open, or by a
            /// setter after a successful native set, and Open reads all six in this order.
            /// </summary>
            public double FeedRateRatio;
            public double FeedRate;
            public double FastFeedRate;
            public uint ModuleRange;
            public PauseType OptionPause;
            public SkipType OptionSkip;
        }
    }
}
