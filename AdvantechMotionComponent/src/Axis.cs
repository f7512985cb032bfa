/*
 * Wraps one motion axis as a designer-visible component whose properties either query the motion
 * driver or fall back to built-in lookup tables. When the public Handle is non-zero, getters read
 * live values through mAcm_GetProperty, mAcm_GetLastError or mAcm_AxGetState into private cache
 * fields and return those fields. When Handle is zero, the feature getters choose a fixed value by
 * matching the attached MotionDevice's DeviceType string, and configuration getters return the
 * cached field. Writes such as PPU update the cache first, push to the driver if a handle exists,
 * and copy the value into designValue only on success or when there is no handle. A MotionDevice
 * must be attached before most feature properties report anything but zero, and a handle must be
 * assigned for any value to come from hardware.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

using Advantech.Motion;

namespace Advantech.MotionComponent
{
    #region Axis Class
    ///<summary>
    /// Axis Class
    ///</summary>
    [DefaultProperty("MotionDevice")]
    [DefaultEvent("MotionDone")]
    [Designer(typeof(Advantech.MotionComponent.AxisDesigner))]
    [ToolboxBitmap(typeof(Advantech.MotionComponent.Axis), "Resources.Axis.bmp")]
    public partial class Axis : System.ComponentModel.Component
    {
        //--------------- Constants ----------------
        public const uint MotionIOUnmapped = 0xFFFFFFFF;
        #region Private Componets
        /// <summary>
        /// Created by InitializeComponent and released from Dispose(true). It holds any child
        /// components the designer adds to this axis.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        //--------------- Member Variables -------------
        private MotionDevice m_MotionDevice;
        /// <summary>
        /// Status of the most recent checked driver call, which is either the PPU write or the
        /// state read. IsSucceed is consulted right after each assignment. Because the field is
        /// shared, a later read of it reflects whichever of those calls ran last.
        /// </summary>
        private UInt32 result;
        /// <summary>
        /// Receives values that are accepted at design time or written to the driver successfully.
        /// Both constructors prepare it through InitializeDesignValue, right after
        /// InitializeComponent.
        /// </summary>
        private DesignValue designValue;
        #region Private Management Fields Property Values
        /// <summary>
        /// Backing store for UseDesignValue. It starts false, which matches the property's
        /// DefaultValue(false), so the designer does not serialize an unchanged flag.
        /// </summary>
        private bool m_UseDesignValue;
        /// <summary>
        /// Cache of the code last fetched by LastError. It is refreshed only while a handle is open
        /// and is not returned when there is none.
        /// </summary>
        private UInt32 m_LastError;
        /// <summary>
        /// Buffer passed by reference to the driver for FtFunctionMap. It is four bytes wide, so
        /// the size argument used with it is 4.
        /// </summary>
        private UInt32 m_FunctionMap;
        /// <summary>
        /// Starts at AxID value 0. ResetPhyID restores this same value, and ShouldSerializePhyID
        /// treats it as the default.
        /// </summary>
        private Advantech.Motion.AxID m_PhyID;
        /// <summary>
        /// 16-bit buffer that mAcm_AxGetState fills. State casts it to AxisState.
        /// </summary>
        private UInt16 m_State;
        #endregion

        #region Private Features Property Values--
        /// <summary>
        /// The double-valued feature buffers are read with a size of 8 bytes. The UInt32 ones that
        /// follow are read with 4, which matches the width of each field passed by reference.
        /// </summary>
        private double m_FtMaxVel;
        private double m_FtMaxAcc;
        private double m_FtMaxDec;
        private double m_FtMaxJerk;
        /// <summary>
        /// UInt32 feature bitmaps. Their bit layouts come from the driver or from the fixed tables
        /// in the getters; this class only returns them and never combines or tests bits.
        /// </summary>
        private UInt32 m_FtPulseInMap;
        private UInt32 m_FtPulseInModeMap;
        private UInt32 m_FtPulseOutMap;
        private UInt32 m_FtPulseOutModeMap;
        private UInt32 m_FtAlarmMap;
        private UInt32 m_FtIN1Map;
        private UInt32 m_FtIN2Map;
        private UInt32 m_FtIN4Map;
        private UInt32 m_FtIN5Map;
        private UInt32 m_FtInpMap;
        private UInt32 m_FtErcMap;
        private UInt32 m_FtErcEnableModeMap;
        private UInt32 m_FtErcOnTimeMap;
        private UInt32 m_FtErcOffTimeMap;
        private UInt32 m_FtSdMap;
        private UInt32 m_FtHelMap;
        private UInt32 m_FtSwMelMap;
        private UInt32 m_FtSwPelMap;
        private UInt32 m_FtHomeMap;
        private UInt32 m_FtBacklashMap;
        private UInt32 m_FtVibrationMap;
        private UInt32 m_FtCompareMap;
        private UInt32 m_FtLatchMap;
        private UInt32 m_FtCamDOMap;
        private UInt32 m_FtExtDriveMap;
        private UInt32 m_FtExtMasterSrcMap;
        private UInt32 m_FtGenDOMap;
        private UInt32 m_FtGenDIMap;
        private UInt32 m_FtSimStartSourceMap;
        private UInt32 m_FtHomeModeMap;
        private UInt32 m_FtJogMap;
        #endregion

        #region Private Configure Property Values--
        /// <summary>
        /// Has no initializer, so it starts at 0.0, unlike the velocity, acceleration and
        /// deceleration limits that are given starting values further down.
        /// </summary>
        private double m_CfgMaxJerk;
        #endregion

        #region Private Parameter Property Values--
        /// <summary>
        /// Parameter backing fields without initializers start at 0 or 0.0. The parameters that
        /// need a non-zero starting value are declared and initialized in the groups below Handle.
        /// </summary>
        private double m_ParJerk;
        private uint m_PulseInLogic;
        private uint m_PulseInSource;
        private uint m_AlarmLogic;
        private uint m_AlarmEnable;
        private uint m_InpEnable;
        private uint m_ErcEnableMode;
        private uint m_ErcOnTime;
        private uint m_ErcOffTime;
        private uint m_SdLogic;
        private uint m_SdEnable;
        private uint m_SdReact;
        private uint m_SdLatch;
        private uint m_MelEnable;
        private uint m_PelEnable;
        private uint m_ElLogic;
        private uint m_PelLogic;
        private uint m_MelLogic;
        private uint m_ElReact;
        private uint m_PelToleranceEnable;
        private uint m_MelToleranceEnable;
        private uint m_SwMelEnable;
        private uint m_SwPelEnable;
        private uint m_SwPelToleranceEnable;
        private uint m_SwMelToleranceEnable;
        private uint m_IN1StopEnable;
        private uint m_IN1StopLogic;
        private uint m_IN2StopEnable;
        private uint m_IN2StopLogic;
        private uint m_IN4StopEnable;
        private uint m_IN4StopLogic;
        private uint m_IN5StopEnable;
        private uint m_IN5StopLogic;
        private uint m_OrgLogic;
        private uint m_EzLogic;
        /// <summary>
        /// Home offset distance is a double, while the home cross distance declared later is also a
        /// double, unlike the surrounding uint selectors.
        /// </summary>
        private double m_HomeOffsetDistance;
        private uint m_BacklashEnable;
        private uint m_VibrationEnable;
        private uint m_VibrationReverseTime;
        private uint m_VibrationForwardTime;
        private uint m_ExtMasterSrc;
        private uint m_ExtSelEnable;
        private uint m_GenDoEnable;
        private uint m_CompareSource;
        private uint m_CompareMethod;
        private uint m_ComparePulseMode;
        private uint m_ComparePulseLogic;
        private uint m_ComparePulseWidth;
        private uint m_ComparePulseWidthEx;
        private uint m_MultiCmpDeviation;
        private uint m_CompareEnable;
        private uint m_LatchLogic;
        private uint m_LatchEnable;
        private uint m_LatchBufEnable;
        private uint m_LatchBufMinDist;
        private uint m_LatchBufEventNum;
        private uint m_LatchBufSource;
        private uint m_LatchBufAxisID;
        private uint m_LatchBufEdge;
        private uint m_CamDOEnable;
        private uint m_CamDOMode;
        private uint m_CamDODir;
        private uint m_CamDOCmpSrc;
        private uint m_ModuleRange;
        private uint m_SimStartSource;
        /// <summary>
        /// Although named like a feature map, this is declared among the parameter fields and
        /// starts at 0 like its neighbours.
        /// </summary>
        private uint m_FtDIFilterTimeMap;
        private uint m_ALMFilterTime;
        private uint m_LMTPFilterTime;
        private uint m_LMTNFilterTime;
        private uint m_IN1FilterTime;
        private uint m_IN2FilterTime;
        private uint m_ORGFilterTime;
        private uint m_IN4FilterTime;
        private uint m_IN5FilterTime;
        /// <summary>
        /// Gantry difference limit and the error count below are doubles and start at 0.0.
        /// </summary>
        private double m_GantryMaxDiffValue;
        private uint m_PulseOutReverse;
        private uint m_JogVLTime;
        private double m_ParJogJerk;
        private double m_ParHomeJerk;
        private double m_MaxErrorCnt;
        #endregion

        // payload
        public IntPtr Handle =  IntPtr.Zero;
        /// <summary>
        /// Starts as the empty string. This matches Alias's DefaultValue(""), so an untouched alias
        /// is not written into designer code.
        /// </summary>
        private string m_Alias="";				
        /// <summary>
        /// Starts at 1 to agree with PPU's DefaultValue of 1. The same field is the buffer passed
        /// by reference to both mAcm_GetProperty and mAcm_SetProperty.
        /// </summary>
        private UInt32 m_PPU=1;

        // config & range
        private double m_CfgMaxVel=80000;
        /// <summary>
        /// Acceleration and deceleration limits start at 1000000. The velocity limit just above
        /// starts at 80000. These stand until a device supplies its own values.
        /// </summary>
        private double m_CfgMaxAcc = 1000000;
        private double m_CfgMaxDec = 1000000;

        // param
        private double m_ParVelLow=2000;
        /// <summary>
        /// Default motion profile: a low velocity of 2000 sits below a high velocity of 8000, and
        /// acceleration equals deceleration at 10000. The jog and home profiles further down repeat
        /// the same four numbers.
        /// </summary>
        private double m_ParVelHigh=8000;
        private double m_ParAcc=10000;
        private double m_ParDec=10000;
        /// <summary>
        /// Mode and logic selectors are stored as raw uint values rather than enum types, so no
        /// range check happens when they are assigned.
        /// </summary>
        private uint m_PulseInMode=2;
        private uint m_PulseOutMode=16;
        private uint m_AlarmReact=1;
        private uint m_InpLogic=1;
        private uint m_ErcLogic=1;
        private uint m_RstLogic=1;
        // param 2
        private uint m_ElEnable=1;
        /// <summary>
        /// The hardware positive and negative limit tolerances share 5000 as their starting value,
        /// as do the software limit tolerances below.
        /// </summary>
        private uint m_PelToleranceValue=5000;
        private uint m_MelToleranceValue=5000;
        private uint m_SwMelReact=(uint)1;
        /// <summary>
        /// The software limit window starts symmetric, at -10000000 on the negative side and
        /// 10000000 on the positive side. These fields are int so that the negative bound can be
        /// held.
        /// </summary>
        private int m_SwMelValue=-10000000;
        private uint m_SwPelReact=(uint)1;
        private int m_SwPelValue=10000000;
        private uint m_SwPelToleranceValue=5000;
        private uint m_SwMelToleranceValue=5000;
        /// <summary>
        /// Constant int literals convert implicitly to uint, so the explicit casts on these
        /// initializers do not change the stored values.
        /// </summary>
        private uint m_IN1StopReact=(uint)(1);
        private uint m_IN2StopReact=(uint)(1);
        private uint m_IN4StopReact=(uint)(1);
        private uint m_IN5StopReact=(uint)(1);
        /// <summary>
        /// Home cross distance starts at 100, and the home offset velocity below starts at 8000,
        /// equal to the default high velocity.
        /// </summary>
        private double m_HomeCrossDistance=100;
        private uint m_HomeAdjustTime=500;
        private uint m_HomeExSwitchMode=2;
        private uint m_OrgReact=1;
        private uint m_HomeResetEnable=1;
        private double m_HomeOffsetVel=8000;
        /// <summary>
        /// Backlash compensation starts at 10 pulses with a backlash velocity of 1000, which is
        /// declared a few lines below as a uint.
        /// </summary>
        private uint m_BacklashPulses=(uint)(10);
        private uint m_ExtPulseNum=1;
        private uint m_ExtPresetNum=1;
        private uint m_AuxOutEnable=(uint)(2);
        private uint m_AuxOutTime=(uint)(1);
        private uint m_BacklashVel=(uint)(1000);
        private uint m_ExtPulseInMode=2;
        private uint m_CamDOLogic=1;
        /// <summary>
        /// The CamDO window starts with a low limit of 10000, which is below its high limit of
        /// 20000. Both are int, so negative limits can be held.
        /// </summary>
        private int m_CamDOLoLimit=10000;
        private int m_CamDOHiLimit=20000;
        private uint m_PulseInMaxFreq=1;
        /// <summary>
        /// Starts at 1, the same as m_PPU.
        /// </summary>
        private uint m_PPUDenominator=1;
        // Emg
        private double m_KillDec=10000;
        // Jogging
        private double m_ParJogVelLow=2000;
        /// <summary>
        /// The jog profile repeats the default motion profile: 2000 and 8000 for low and high
        /// velocity, and 10000 for both acceleration and deceleration.
        /// </summary>
        private double m_ParJogVelHigh=8000;
        private double m_ParJogAcc=10000;
        private double m_ParJogDec=10000;
        // Home
        private double m_ParHomeVelLow=2000;
        /// <summary>
        /// The home profile uses the same numbers as the default and jog profiles. The home jerk is
        /// declared earlier without an initializer and starts at 0.0.
        /// </summary>
        private double m_ParHomeVelHigh = 8000;
        private double m_ParHomeAcc = 10000;
        private double m_ParHomeDec = 10000;

        // events
        private Advantech.MotionComponent.LatchBufDoneEventHandler m_LatchBufDoneHandler;
        /// <summary>
        /// Delegate fields for the handler types in this namespace. Each stays null until a handler
        /// is assigned.
        /// </summary>
        private Advantech.MotionComponent.ErrorStopEventHandler m_ErrorStopHandler;
        private Advantech.MotionComponent.PositionLatchEventHandler m_PositionLatchHandler;
        private Advantech.MotionComponent.VelHighEndEventHandler m_VelHighEndHandler;
        private Advantech.MotionComponent.VelHighStartEventHandler m_VelHighStartHandler;
        private Advantech.MotionComponent.PositionCompareEventHandler m_PositionCompareHandler;
        private Advantech.MotionComponent.MotionDoneEventHandler m_MotionDoneHandler;

        /// <summary>
        /// Standard component dispose pattern. Managed resources, here the components container,
        /// are released only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is null if InitializeComponent never ran, so this check avoids a
                // NullReferenceException during disposal.
                if(components != null)
                {
                    components.Dispose();
                }
            }

            // Runs in both paths so Component's own cleanup takes place, including leaving any
            // container it was sited in and raising Disposed.
            base.Dispose(disposing);
        }
		 
        //--------------- Constructors ----------------
        public Axis()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Both constructors use the same sequence: InitializeComponent first, then
            // InitializeDesignValue.
            InitializeDesignValue();
        }

        /// <summary>
        /// Designer constructor. The axis is added to the container first, so disposing the
        /// container also disposes this axis. A null container throws at the Add call before any
        /// initialization happens.
        /// </summary>
        public Axis(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            // After joining the container, the same two initialization calls as the parameterless
            // constructor run in the same order.
            InitializeComponent();
            InitializeDesignValue();
        }

        // Component Designer generated code
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        //--------------- Private Property Set/Get -------------

        /// <summary>
        /// The motion device of this motion axis.
        /// </summary>
        [DescriptionAttribute("The motion device of this motion axis.")]
        [CategoryAttribute("System")]
        public MotionDevice MotionDevice
        {
            get{
                // Most feature getters read DeviceType from this object. While it is null, they
                // return 0; FtMaxAcc does so only when no handle is open.
                return m_MotionDevice;
            }
            set{
                // No validation and no driver call. Changing the device only changes which table
                // the handle-less feature getters consult.
                m_MotionDevice = value;
            }
        }


        //--------------- 3 Block Illustration Zone -------------

        #region Axis Payload
        #region Axis.UseDesignValue Property: use the value you set in design stage
        ///<summary>
        ///</summary>
        [CategoryAttribute("Application")]
        [DefaultValue(false)]
        [DescriptionAttribute("Whether or not use value in design stage")]
        public bool UseDesignValue
        {
            get{
                // Only the flag is stored; nothing in these accessors reads it.
                return m_UseDesignValue;
            }
            set{
                m_UseDesignValue = value;
            }
        }
        #endregion

        #region Axis.Alias Property: an alternative of the assigned axis name
        ///<summary>
        ///</summary>
        [CategoryAttribute("Application")]
        [DescriptionAttribute("An alternative given name of this motion axis.")]
        [DefaultValue("")]
        public string Alias
        {
            set
            {
                // The alias is kept locally and is never sent to the driver.
                m_Alias = value;
            }
            get
            {
                return m_Alias ;
            }
        }
        #endregion

        #region Axis.LastError Property: Get the axis last error code
        ///<summary>
        ///</summary>
        [CategoryAttribute("System")]
        [DescriptionAttribute("The last error of this motion axis.")]
        public UInt32 LastError
        {
            get
            {
                // With no handle there is no driver to ask, so 0 is returned and m_LastError keeps
                // whatever it held before.
                if(Handle != IntPtr.Zero)
                {
                    // The freshly read code is cached in m_LastError as well as being returned.
                    m_LastError=Advantech.Motion.Motion.mAcm_GetLastError(Handle);
                    return m_LastError;
                }
                return 0;
            }
        }
        #endregion

        #region Axis.FtFunctionMap Property: the functions supported 
        [CategoryAttribute("Features")]
        [DescriptionAttribute("The function map of this motion axis.")]
        public uint FtFunctionMap
        {
            get
            {
                // The device is checked before the handle, so even an open handle reports 0 when
                // no device object is attached.
                if (m_MotionDevice == null)
                {
                    return 0;
                }

                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 4;
                    // The driver's return status is not examined. Whatever m_FunctionMap holds
                    // after the call is returned.
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (UInt32)PropertyID.FT_AxFunctionMap,
                        ref m_FunctionMap, ref size);
                    return m_FunctionMap;
                }
                else
                {
                    // A string switch compares with ordinal, case-sensitive equality. A null or
                    // unlisted DeviceType matches no case and falls through to 0. For example,
                    // "AMAX2210" gets 0 here, even though FtMaxVel has an entry for it.
                    switch (m_MotionDevice.DeviceType)
                    {
                        case "PCI1240":
                        case "PCI1220":
                            // The map is written as a sum of two constants. The compiler folds
                            // 92499 + 11168 into the single value 103667.
                            return 92499 + 11168;
                        case "PCI1244":
                            return 1247; 
                        case "PCI1245":
                        case "PCI1265":
                        case "V_PCI1245":
                        case "V_PCI1265":
                        case "PCI1245HP":
                        case "MVP3245":
                        case "MVP3245P":
                            // The PCI1245-style group and the PCI1285/MIC group returned further
                            // down yield the same sum.
                            return 3557631 + 111864;
                        case "PCI1245E":
                        case "PCI1245V":
                        case "PCIE1245":
                        case "PCIE1245E":
                        case "PCIE1245V":
                        case "PCI1285E":
                        case "PCI1285V":
                        case "V_PCI1245E":
                        case "V_PCI1245V":
                        case "V_PCI1285E":
                        case "V_PCI1285V":
                            // The second group differs from the first only in the first addend;
                            // the added constant 111864 is the same.
                            return 3461375 + 111864;
                        // PCI1285HT is listed on its own line but returns exactly the value of the
                        // group above it.
                        case "PCI1285HT": return 3461375 + 111864;
                        case "PCI1285":
                        case "V_PCI1285":
                        case "MIC3245":
                        case "MIC3285":
                            return 3557631 + 111864;
                        case "PCI1245L":
                        case "PCI1245LIO":
                        case "V_PCI1245L":
                        case "PCI1274_12AE":
                        case "PCI1274_16AE":
                            // The last group returns a single literal rather than a sum.
                            return 99831;
                    }
                    // Reached for a null DeviceType or any type not listed, including PCI1203 and
                    // AMAX models.
                    return 0;
                }
            }
        }
        #endregion

        #region Axis.PhyID Property: the axis physical ID
        /// <summary>
        /// The value is stored only. The designer writes it into generated code only when
        /// ShouldSerializePhyID returns true.
        /// </summary>
        [CategoryAttribute("System")]
        [DefaultValue((Advantech.Motion.AxID)0)]
        [Description("The physical ID of this motion axis.")]
        public Advantech.Motion.AxID PhyID
        {
            set
            {
                m_PhyID = value;
            }
            get
            {
                return m_PhyID;
            }
        }
        /// <summary>
        /// Windows Forms designer convention: a Reset method named after the property lets the
        /// property grid's Reset command restore PhyID to 0.
        /// </summary>
        public void ResetPhyID()
        {
            PhyID = 0;
        }

        /// <summary>
        /// Designer convention: code generation emits PhyID only when this returns true, which is
        /// when the value differs from AxID 0.
        /// </summary>
        public bool ShouldSerializePhyID()
        {
            return m_PhyID != 0;
        }
        #endregion
        
        #region Axis.PPU Property: pulse per unit
        #region Axis.PPU Property: Get/Set the axis PPU/CPU
        ///<summary>
        ///</summary>
        [CategoryAttribute("Basic Info")]
        [DefaultValue(typeof(UInt32), "1")]
        [DescriptionAttribute("The pulse per unit(PPU) of this motion axis.")]
        public UInt32 PPU
        {
            get
            {
                // With a handle, the driver value overwrites m_PPU, so the cache follows the
                // device. Without one, the last assigned value or the initial 1 is returned.
                if(Handle != IntPtr.Zero)
                {
                    UInt32 size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (UInt32)PropertyID.CFG_AxPPU,
                        ref m_PPU, ref size);
                    return m_PPU;
                }
               
                else
                {
                    return m_PPU;
                }
            }

            set
            {
                // m_PPU is updated before the driver call and is not restored if the write fails.
                // A later handle-less read then returns the rejected value, while a read with a
                // handle returns the device's value.
                m_PPU = value;
                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 4;
                    // The same field serves as the source buffer, with a size of 4 for its UInt32
                    // width. The status is kept in result for IsSucceed.
                    result = Advantech.Motion.Motion.mAcm_SetProperty(Handle, (UInt32)PropertyID.CFG_AxPPU,
                                        ref m_PPU, size);
                    if (IsSucceed)
                    {
                        // designValue takes the new PPU only once the driver has accepted it.
                        designValue.PPU = value;
                    }
                    else if (result != (UInt32)ErrorCode.ErrorBoardClosed)
                    {
                        // A closed board fails silently; any other error shows a modal dialog on
                        // the calling thread. The code is printed in hex from its Int32 form. For
                        // example, result 0x1F prints as "1f", and a value with the top bit set
                        // prints as the eight hex digits of its two's-complement form.
                        MessageBox.Show("Set PPU=" + m_PPU.ToString() +
                            " failed with Error Code[0x" + Convert.ToString((Int32)result, 16) + "]:" + (ErrorCode)result,
                            "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // With no handle, the value is treated as a design-time setting and recorded
                    // directly.
                    designValue.PPU = value;
                }
            }
        }
        #endregion
        #endregion
        #endregion




        #region Axis.State: Get the motion state of the axis
        /// <summary>
        /// Hidden from the property grid, so the state is queried only from code and not repeatedly
        /// by the designer.
        /// </summary>
        [Browsable(false)]
        [Description("The current state of this motion axis.")]
        public AxisState State
        {
            get
            {
                if(Handle != IntPtr.Zero)
                {
                    // The driver fills the 16-bit m_State, and result records the call's status
                    // for IsSucceed.
                    result = Advantech.Motion.Motion.mAcm_AxGetState(Handle, ref m_State);
                    if (IsSucceed)
                    {
                        // The raw 16-bit value is cast straight to AxisState, with no check that
                        // it names a defined member.
                        return (AxisState)m_State;
                    }
                    else
                    {
                        // On failure, as with no handle, the getter returns (AxisState)0. Callers
                        // cannot tell this from a real state of 0 unless they also check
                        // LastError.
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
        }
        #endregion

        //--------------- Features Functions
        #region Features Functions (固有功能)
        #region Axis.FtMaxVel/FtMaxAcc Property: The max speed/acc. of the axis
        [CategoryAttribute("Features")]
        [DescriptionAttribute("The max velocity feature supported by this motion axis.")]
        public double FtMaxVel
        {
            get
            {
                // As with FtFunctionMap, a missing device short-circuits to 0 before the handle is
                // considered.
                if (m_MotionDevice == null)
                {
                    return 0;
                }

                if (Handle != IntPtr.Zero)
                {
                    // The property is a double, so the byte size passed with the buffer is 8.
                    UInt32 size = 8;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (UInt32)PropertyID.FT_AxMaxVel,
                        ref m_FtMaxVel, ref size);
                    return m_FtMaxVel;
                }
                else
                {
                    // Per-type fallback maxima in the same units the driver would report. Types
                    // with no case, such as PCI1203, yield 0.
                    switch (m_MotionDevice.DeviceType)
                    {
                        case "PCI1240":
                        case "PCI1220":
                            return 4000000;
                        case "PCI1244":
                            // Multiplying by 1e0 only turns the int literal into a double; the
                            // value is unchanged.
                            return 2457525 * 1e0;
                        case "AMAX2210":
                        case "AMAX2240":
                            // 500000000 fits in an int, so the multiplication is done in double
                            // without overflow.
                            return 500000000 * 1e0;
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
                            // This group and the PCI1285/MIC group below both return 5000000.
                            return 5000000;
                        case "PCI1285E":
                        case "PCI1285V":
                        case "PCI1285HT":
                        case "PCI1285":
                        case "V_PCI1285E":
                        case "V_PCI1285V":
                        case "V_PCI1285":
                        case "MIC3245":
                        case "MIC3285":
                            return 5000000;
                        case "PCI1245L":
                        case "PCI1245LIO":
                        case "V_PCI1245L":
                        case "PCI1274_12AE":
                        case "PCI1274_16AE":
                            // The PCI1245L and PCI1274 group has the lowest non-zero maximum in
                            // this table, 1000000.
                            return 1000000;
                    }

                    return 0;
                }
            }
        }

        [CategoryAttribute("Features")]
        [DescriptionAttribute("The max acceleration feature supported by this motion axis.")]
        public double FtMaxAcc
        {
            get
            {
                // Unlike most feature getters, this one tests the handle before the device. A live
                // read therefore happens even when MotionDevice is null, and the null check only
                // guards the table lookup.
                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 8;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (UInt32)PropertyID.FT_AxMaxAcc,
                        ref m_FtMaxAcc, ref size);
                    return m_FtMaxAcc;
                }
                else
                {
                    if (m_MotionDevice == null)
                    {
                        return 0;
                    }

                    // Same string-match rules as the other tables. An unlisted or null DeviceType
                    // reaches the final return of 0.
                    switch (m_MotionDevice.DeviceType)
                    {
                        case "PCI1240":
                        case "PCI1220":
                            return 500000000 * 1e0;
                        case "PCI1244":
                            return 92160000 * 1e0;
                        case "AMAX2210":
                        case "AMAX2240":
                            return 200000000 * 1e0;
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
                        case "MIC3245":
                        case "MIC3285":
                            // A plain int literal converts implicitly to the double return type.
                            return 500000000;
                        case "PCI1245L":
                        case "PCI1245LIO":
                        case "V_PCI1245L":
                        case "PCI1274_12AE":
                        case "PCI1274_16AE":
                            // The PCI1245L and PCI1274 group returns one fifth of the large
                            // group's value.
                            return 100000000;
                    }

                    return 0;
                }
            }
        }
        #endregion

        #region Axis.FtMaxDec Property: The max deceleration
        [CategoryAttribute("Features")]
        [DescriptionAttribute("The max deceleration feature supported by this motion axis.")]
        public double FtMaxDec
        {
            get
            {
                // Its table matches FtMaxAcc entry for entry, but here the device null check comes
                // first, as in the other feature getters.
                if (m_MotionDevice == null)
                {
                    return 0;
                }

                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 8;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (UInt32)PropertyID.FT_AxMaxDec,
                        ref m_FtMaxDec, ref size);
                    return m_FtMaxDec;
                }
                else
                {
                    // PCI1244 and the AMAX models have their own rows, and unlisted types return
                    // 0.
                    switch (m_MotionDevice.DeviceType)
                    {
                        case "PCI1240":
                        case "PCI1220":
                            return 500000000 * 1e0;
                        case "PCI1244":
                            return 92160000 * 1e0;
                        case "AMAX2210":
                        case "AMAX2240":
                            return 200000000 * 1e0;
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
                        case "MIC3245":
                        case "MIC3285":
                            return 500000000;
                        case "PCI1245L":
                        case "PCI1245LIO":
                        case "V_PCI1245L":
                        case "PCI1274_12AE":
                        case "PCI1274_16AE":
                            return 100000000;
                    }
                    return 0;
                }
            }
        }
        #endregion

        #region Axis.FtMaxJerk: The max jerk
        [CategoryAttribute("Features")]
        [DescriptionAttribute("The max jerk feature supported by this motion axis.")]
        public double FtMaxJerk
        {
            get
            {
                // A null device returns 0 before any handle read, as in FtMaxVel and FtMaxDec.
                if (m_MotionDevice == null)
                {
                    return 0;
                }

                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 8;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (UInt32)PropertyID.FT_AxMaxJerk,
                        ref m_FtMaxJerk, ref size);
                    return m_FtMaxJerk;
                }
                else
                {
                    // PCI1244 and the AMAX models have no entry here, so they report 0 even though
                    // the velocity and acceleration tables list them.
                    switch (m_MotionDevice.DeviceType)
                    {
                        case "PCI1240":
                        case "PCI1220":
                            // 31250000000 is outside the Int32 range, so the literal is typed long
                            // and converted to double on return.
                            return 31250000000;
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
                            // Every type in this large group returns 1.
                            return 1;
                    }
                    return 0;
                }
            }
        }
        #endregion

        #region Axis.FtPulseInMap/FtPulseInModeMap: Pulse input map
        [CategoryAttribute("Features")]
        [DescriptionAttribute("The pulse input features supported by this motion axis.")]
        public UInt32 FtPulseInMap
        {
            get
            {
                // A null device returns 0 regardless of the handle.
                if (m_MotionDevice == null)
                {
                    return 0;
                }

                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (UInt32)PropertyID.FT_AxPulseInMap,
                        ref m_FtPulseInMap, ref size);
                    return m_FtPulseInMap;
                }
                else
                {
                    // PCI1244 shares the first group here. The AMAX models are absent and return
                    // 0.
                    switch (m_MotionDevice.DeviceType)
                    {
                        case "PCI1240":
                        case "PCI1220":
                        case "PCI1244":
                            return 1;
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
                            // The PCI1245-style group and the PCI1285/PCI1245L group below both
                            // return 0xB.
                            return 0xB;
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
                            return 0xB;
                    }

                    return 0;
                }
            }
        }

        [CategoryAttribute("Features")]
        [DescriptionAttribute("The pulse input modes supported by this motion axis.")]
        public UInt32 FtPulseInModeMap
        {
            get
            {
                if (m_MotionDevice == null)
                {
                    return 0;
                }

                // Read from motion card
                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (UInt32)PropertyID.FT_AxPulseInModeMap,
                        ref m_FtPulseInModeMap, ref size);
                    return m_FtPulseInModeMap;
                }
                else
                {
                    // Every listed type, including AMAX2210 and AMAX2240, returns 0xF. Only an
                    // unlisted or null DeviceType gives 0.
                    switch (m_MotionDevice.DeviceType)
                    {
                        case "PCI1240":   
                        case "PCI1220":   
                        case "PCI1244":     
                        case "AMAX2210":   
                        case "AMAX2240": 
                            return 0xF;  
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
                            return 0xF;   
                    }
                    return 0;
                }
            }
        }
        #endregion

        #region Axis.FtPulseOutMap/FtPulseOutModeMap: Pulse output map
        [CategoryAttribute("Features")]
        [DescriptionAttribute("The pulse output features supported by this motion axis.")]
        public UInt32 FtPulseOutMap
        {
            get
            {
                if (m_MotionDevice == null)
                {
                    return 0;
                }


                // Read from motion card
                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (UInt32)PropertyID.FT_AxPulseOutMap,
                        ref m_FtPulseOutMap, ref size);
                    return m_FtPulseOutMap;
                }
                else
                {
                    // The older PCI types and the AMAX models return 1. The PCI1245/1285 family,
                    // the PCI1274 variants and MIC types return 3.
                    switch (m_MotionDevice.DeviceType)
                    {
                        case "PCI1240":
                        case "PCI1220":
                        case "PCI1244":
                        case "AMAX2210":
                        case "AMAX2240":
                            return 1;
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
                    }
                    return 0;
                }
            }
        }

        [CategoryAttribute("Features")]
        [DescriptionAttribute("The pulse output modes supported by this motion axis.")]
        public UInt32 FtPulseOutModeMap
        {
            get
            {
                if (m_MotionDevice == null)
                {
                    return 0;
                }

                // Read from motion card
                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (UInt32)PropertyID.FT_AxPulseOutModeMap,
                        ref m_FtPulseOutModeMap, ref size);
                    return m_FtPulseOutModeMap;
                }
                else
                {
                    // AMAX2210 and AMAX2240 return 0xFF. Every other listed type returns 0x3F.
                    switch (m_MotionDevice.DeviceType)
                    {
                        case "PCI1240":
                        case "PCI1220":
                        case "PCI1244":
                            return 0x3F;
                        case "AMAX2210":
                        case "AMAX2240":
                            return 0xFF;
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
                            return 0x3F;
                    }

                    return 0;
                }
            }
        }
        #endregion

        #region Axis.FtAlarmMap: The alarm features
        [CategoryAttribute("Features")]
        [DescriptionAttribute("The alarm features supported by this motion axis.")]
        public UInt32 FtAlarmMap
        {
            get
            {
                if (m_MotionDevice == null)
                {
                    return 0;
                }


                // Read from motion card
                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (UInt32)PropertyID.FT_AxAlarmMap,
                        ref m_FtAlarmMap, ref size);
                    return m_FtAlarmMap;
                }
                else
                {
                    // Three outcomes: 0x3 for PCI1240/PCI1220, 0x6 for PCI1244 and the AMAX
                    // models, and 0x7 for the large PCI1245/1285 group.
                    switch (m_MotionDevice.DeviceType)
                    {
                        case "PCI1240":
                        case "PCI1220":
                            return 0x3;
                        case "PCI1244":
                        case "AMAX2210":
                        case "AMAX2240":
                            return 0x6;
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
                            return 0x7;
                    }
                    return 0;
                }
            }
        }
        #endregion

        #region Axis.FtIN1/FtIN2/FtIN4/FtIN5: IN1 input features
        [CategoryAttribute("Features")]
        [DescriptionAttribute("The IN1 features supported by this motion axis.")]
        public UInt32 FtIN1Map
        {
            get
            {
                if (m_MotionDevice == null)
                {
                    return 0;
                }

                // Read from motion card
                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (UInt32)PropertyID.FT_AxIN1Map,
                        ref m_FtIN1Map, ref size);
                    return m_FtIN1Map;
                }
                else
                {
                    // The PCI1240, PCI1220, PCI1244 and AMAX types are absent and report 0. The
                    // PCI1203 family is listed here with 0xF but does not appear in FtIN2Map.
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
                            return 0x7;
                        case "PCI1203":
                        case "PCI1203L":
                        case "PCIE1203":
                        case "PCIE1203E":
                        case "PCIE1203V":
                        case "PCIE1203L":
                            return 0xF;
                    }
                    return 0;
                }
            }
        }

        [CategoryAttribute("Features")]
        [DescriptionAttribute("The IN2 features supported by this motion axis.")]
        public UInt32 FtIN2Map
        {
            get
            {
                if (m_MotionDevice == null)
                {
                    return 0;
                }

                // Read from motion card
                if (Handle != IntPtr.Zero)
                {
                    UInt32 size = 4;
                    Advantech.Motion.Motion.mAcm_GetProperty(Handle, (UInt32)PropertyID.FT_AxIN2Map,
                        ref m_FtIN2Map, ref size);
                    return m_FtIN2Map;
                }
                else
                {
                    // Only the PCI1245/1285 group is listed, and it returns 0x7. The PCI1203
                    // family, although present in FtIN1Map, falls through to 0 here.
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
                            return 0x7; 
                    }
                    // Reached for a null DeviceType or any type not in the group above.
                    return 0;
                }
            }
        }
        #endregion
        #endregion




    }
    #endregion
}
