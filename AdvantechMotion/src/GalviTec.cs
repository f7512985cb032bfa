/*
 * Declares the interop vocabulary for a motion-control library: callback delegate signatures that
 * return uint codes, enums whose uint or ushort values travel as raw numbers, and a sequential
 * Unicode struct describing a network adapter. No type here holds state or calls another; they
 * only fix names, numeric values and memory layout. Several enums add alias members that reuse
 * existing values, so either spelling compiles to the same number.
 */
namespace Advantech.Motion {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Each callback delegate returns a uint; if an instance is handed to unmanaged code, the
    /// caller must keep a reference to it alive, because the marshalled function pointer does not
    /// stop garbage collection.
    /// </summary>
    public delegate uint ptrExtDiFunctionCallback(uint uDiCh);
    
    public delegate uint ptrExtDoFunctionCallback(uint uDoCh, uint uDoLevel);
    
    public delegate uint ptrMotionCustomFunctionCallback(uint motionCmd, double track_length);
    
    public delegate uint ptrCustomFunctionCallback(uint CustomMCommand, uint TWordValue);
    
    /// <summary>
    /// Values are not contiguous, so casting an arbitrary integer to TypeID can give an undefined
    /// member; check with Enum.IsDefined when the number comes from outside.
    /// </summary>
    public enum TypeID : ushort {
        
        Adv_ADAM5202 = 0,
        
        Adv_ADAM5240 = 1,
        
        Adv_APAX5202 = 2,
        
        Adv_PCI1240 = 32,
        
        Adv_PCM3240 = 33,
        
        Adv_PCI1202 = 34,
        
        Adv_PCI2050 = 35,
        
        Adv_PCM3202 = 36,
        
        Adv_PCI1220 = 37,
        
        Adv_AMAX2210 = 64,
        
        Adv_AMAX2240 = 65,
        
        Adv_AMAX2710 = 66,
        
        Adv_AMAX2754 = 67,
        
        Adv_AMAX2730 = 68,
        
        Adv_AMAX2756 = 69,
        
        Adv_AMAX2752 = 70,
    }
    
    public enum SlaveDataType : uint {
        
        DO = 0,
        
        DI = 1,
        
        AO = 2,
        
        AI = 3,
        
        INPUT = 4,
        
        OUTPUT = 5,
        
        AXIS = 6,
    }
    
    public enum VelMoveDir : uint {
        
        DIR_POSITIVE = 0,
        
        DIR_NEGATIVE = 1,
        
        NOT_SUPPORT = 2,
    }
    
    public enum SwLmtEnable : uint {
        
        SLMT_DIS = 0,
        
        SLMT_EN = 1,
        
        NOT_SUPPORT = 2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.SoftLimits)
        Disable = SLMT_DIS,
        /// <summary>
        /// Because aliases share a value, ToString on 0 may return any name set to 0, so compare
        /// values rather than names.
        /// </summary>
        SOFT_LIMIT_DISABLE = SLMT_DIS,
        SOFT_LIMIT_ENABLE = SLMT_EN,
        SwLmtDisable = SLMT_DIS,
        SLMT_ENABLE = SLMT_EN, // the name 006 (LorveNex) uses
    }
    
    public enum SwLmtReact : uint {
        
        SLMT_IMMED_STOP = 0,
        
        SLMT_DEC_TO_STOP = 1,
        
        NOT_SUPPORT = 2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.SoftLimits)
        DecStop = SLMT_DEC_TO_STOP,
        SOFT_LIMIT_ACT_IMMEDIATELY = SLMT_IMMED_STOP,
        SwLmtReactSlowDown = SLMT_DEC_TO_STOP,
    }
    
    public enum SwLmtToleranceEnable : uint {
        
        TOLERANCE_DISABLE = 0,
        
        TOLERANCE_ENABLE = 1,
        
        NOT_SUPPORT = 2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.SoftLimits)
        Disable = TOLERANCE_DISABLE,
        SOFT_LIMIT_TOLERANCE_DISABLE = TOLERANCE_DISABLE,
        SOFT_LIMIT_TOLERANCE_ENABLE = TOLERANCE_ENABLE,
        SwLmtToleranceDisable = TOLERANCE_DISABLE,
    }
    
    /// <summary>
    /// Powers of two, so members can be ORed into one mask, for example AX_SW_PEL_EN |
    /// AX_SW_PEL_VALUE = 5; without a Flags attribute, ToString on such a combination yields only
    /// the number.
    /// </summary>
    public enum SwPelLmtMap : uint {
        
        AX_SW_PEL_EN = 1,
        
        AX_SW_PEL_REACT = 2,
        
        AX_SW_PEL_VALUE = 4,
        
        Ax_SW_PEL_TOLERANCE = 8,
    }
    
    public enum SwMelLmtMap : uint {
        
        AX_SW_MEL_EN = 1,
        
        AX_SW_MEL_REACT = 2,
        
        AX_SW_MEL_VALUE = 4,
        
        Ax_SW_MEL_TOLERANCE = 8,
    }
    
    public enum VIBRAEnable : uint {
        
        VIBRA_DIS = 0,
        
        VIBRA_EN = 1,
        
        NOT_SUPPORT = 2,
        // other spellings used by 001 (AxisPropertiesEditor.GridRows, axisSetupView.GridRows, Axis.HomeBacklash)
        Disable = VIBRA_DIS,
        MOT_VIBRA_SUPPRESS_DISABLE = VIBRA_DIS,
        /// <summary>
        /// This alias maps to NOT_SUPPORT (2), not to an enable or disable setting.
        /// </summary>
        MOT_VIBRA_SUPPRESS_USELESS = NOT_SUPPORT,
        VIBRADisable = VIBRA_DIS,
    }
    
    public enum VibrationMap : uint {
        
        AX_VIBRA_EN = 1,
        
        AX_VIBRA_FWD_VALUE = 2,
        
        AX_VIBRA_REV_VALUE = 4,
    }
    
    /// <summary>
    /// Numbering differs from SwLmtReact: immediate stop is 2 here but 0 there, so reaction values
    /// cannot be cast between the two enums.
    /// </summary>
    public enum WATCHDOG_REACT : uint {
        
        WDG_DEC_TO_STOP = 0,
        
        WDG_IGNORE = 1,
        
        WDG_IMMED_STOP = 2,
    }
    
    /// <summary>
    /// Sequential layout with Unicode strings makes each ByValTStr field an inline buffer of
    /// SizeConst two-byte characters, counting the terminating null.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    public struct tagNicInfoStruct {
        
        /// <summary>
        /// Holds at most 255 characters; longer strings are truncated when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public string Name;
        
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=128)]
        public string Description;
        
        /// <summary>
        /// Inline six-byte array, the length of a MAC address.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=6)]
        public byte[] MacAddr;
        
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
        public string IP;
    }
    
    /// <summary>
    /// The IntPtr parameter is opaque to this signature; its meaning is set by whoever registers
    /// and invokes the callback.
    /// </summary>
    public delegate uint ptrRegCallBack(uint EvtValue, IntPtr UserParameter);
}
