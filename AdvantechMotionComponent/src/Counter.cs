/*
 * Exposes one hardware counter channel as a Windows Forms component. The designer can edit its
 * settings before any device exists, and a program can later push them to the driver. Each setting
 * property first tests its bit in one of the feature maps. It then either talks to the driver
 * through Handle and ChannelID or falls back to its private field, and designValue records what
 * Open should replay when UseDesignValue is set. The expected order of calls is to assign
 * MotionDevice and ChannelID, call Open, use the properties and the pass-through counter calls,
 * then call Close. SaveConfig and LoadConfig copy the same settings to and from one section of an
 * INI file through the nested IniFile class, and both need an opened counter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;


namespace Advantech.MotionComponent
{
    using Advantech.Motion;


    /// <summary>
    /// Wraps one counter channel of a MotionDevice. While Handle is Zero, properties keep values
    /// locally and in designValue. Once opened, they read and write the device channel directly.
    /// </summary>
    [DefaultEvent("MotionDone")]
    [DefaultProperty("MotionDevice")]
    [Designer(typeof(CounterDesigner), typeof(System.ComponentModel.Design.IDesigner))]
    [ToolboxBitmap(typeof(Counter), "Resources.Axis.bmp")]
    public class Counter : Component
    {

        #region " Design Set Struct "
        /// <summary>
        /// Snapshot of the settings that Open replays when UseDesignValue is true. Setters always
        /// update it while closed, and while open only after the device accepted the value.
        /// </summary>
        struct DesignValue
        {
            /// <summary>
            /// The struct members are typed enums, while the matching private fields hold the same
            /// settings as UInt32. InitializeDesignValue and the setters cast between the two
            /// forms, so any numeric value survives the round trip, even one outside the enum.
            /// </summary>
            public DevPulseInMode PulseInMode;
            public PulseInLogic PulseInLogic;
            public DevPulseInMaxFreq PulseInMaxFreq;
            /// <summary>
            /// The plain UInt32 members have no NoSupport marker. Open passes them to their setters
            /// as they are, and each setter then applies whatever feature check it has of its own.
            /// </summary>
            public UInt32 ExtPulseNum;
            public ExtPulseInMode ExtPulseInMode;
            public CmpEnable CmpDoEnable;
            public CmpPulseMode CmpDoOutputMode;
            public CmpPulseLogic CmpDoLogic;
            public UInt32 CmpDoPulseWidth;
            public UInt32 CmpDoLinkPulseIn;
            public UInt32 MultiCmpDeviation;
            public LatchLogic LatchLogic;
            public LatchEnable LatchEnable;
            public UInt32 LatchBufMinDist;
            public LatchBufEdge LatchBufEdge;
            public DIFilterTime ALMFilterTime;
        }
        #endregion


        #region " Private Values "
        /// <summary>
        /// Non-zero means opened. The handle is copied from MotionDevice in Open and only zeroed in
        /// Close. Zero switches every property to its local value.
        /// </summary>
        public IntPtr Handle = IntPtr.Zero;
        /// <summary>
        /// This reference supplies both the handle that Open copies and the DeviceType string that
        /// the closed-state feature tables switch on. Replacing it changes what a closed counter
        /// reports as supported.
        /// </summary>
        private MotionDevice m_MotionDevice = null;
        /// <summary>
        /// Last driver code from a setter or SaveConfig; each call overwrites it.
        /// </summary>
        private UInt32 result;
        /// <summary>
        /// As a struct field it is stored inline, and every member starts at its zero value. It
        /// holds the real defaults only once the constructor has called InitializeDesignValue.
        /// </summary>
        private DesignValue designValue;
        /// <summary>
        /// Defaults to false, so Open copies the handle and replays nothing unless the user turns
        /// this on.
        /// </summary>
        private bool m_UseDesignValue = false;

        #region " Feature Value "
        /// <summary>
        /// Caches for the feature maps. They are filled only while open, and each read overwrites
        /// them.
        /// </summary>
        private UInt32	m_FtPulseInMap = 0;
        /// <summary>
        /// Only the FtPulseInModeMap getter writes this cache. That getter gates no property and is
        /// read by LoadConfig to check the PlsInMde value bit by bit.
        /// </summary>
        private UInt32	m_FtPulseInModeMap = 0;
        private UInt32	m_FtCompareMap = 0;
        private UInt32	m_FtLatchMap = 0;
        /// <summary>
        /// Unlike the other feature caches, this value is handed back only when the driver query
        /// reports SUCCESS. A failed query makes the getter return 0 instead of the field.
        /// </summary>
        private UInt32 m_FtExtDriveMap = 0;
        #endregion

        #region " Configuration Value "
        /// <summary>
        /// Channel 0 is both the start value and what ResetChannelID restores, which is why
        /// ShouldSerializeChannelID skips it.
        /// </summary>
        private ushort m_ChannelID = 0;
        #endregion " Configuration Value "

        #region " Pulse In Value "
        /// <summary>
        /// These defaults must agree with the Reset and ShouldSerialize methods, which treat the
        /// same values as default when the feature is supported.
        /// </summary>
        private UInt32 m_PulseInMode = (UInt32)DevPulseInMode.PlsInOneFAHDir;
        private UInt32 m_PulseInLogic = (UInt32)PulseInLogic.PosLogic;
        /// <summary>
        /// PulseInMaxFreq has no DefaultValue attribute and no Reset or ShouldSerialize methods.
        /// The designer serializer therefore writes it out whatever its value. CmpDoPulseWidth and
        /// CmpDoLinkPulseIn share this treatment.
        /// </summary>
        private UInt32 m_PulseInMaxFreq = 0;
        #endregion " Pulse In "

        #region " External Drive "
        /// <summary>
        /// AB_1X is also the value ResetExtPulseInMode picks when the InMode bit of FtExtDriveMap
        /// is set, and ShouldSerializeExtPulseInMode treats it as the default.
        /// </summary>
        private UInt32 m_ExtPulseInMode = (UInt32)ExtPulseInMode.AB_1X;
        /// <summary>
        /// 1 matches the DefaultValue attribute and the unsupported fallback of ExtPulseNum.
        /// </summary>
        private UInt32 m_ExtPulseNum = 1;
        #endregion

        #region " Compare DO Value "
        /// <summary>
        /// These three enum start values match what ResetCmpDoEnable, ResetCmpDoOutputMode and
        /// ResetCmpDoLogic choose when the matching FtCompareMap bit is set. An untouched,
        /// supported counter is therefore not serialized.
        /// </summary>
        private UInt32 m_CmpDoEnable = (UInt32)CmpEnable.Disable;
        private UInt32 m_CmpDoOutputMode = (UInt32)CmpPulseMode.CMP_PULSE;
        private UInt32 m_CmpDoLogic  = (UInt32)CmpPulseLogic.LowActive;
        private UInt32 m_CmpDoPulseWidth  = 0;
        private UInt32 m_CmpDoLinkPulseIn = 0;
        /// <summary>
        /// 0 matches the DefaultValue attribute on MultiCmpDeviation, so a fresh counter leaves
        /// this property out of the designer code.
        /// </summary>
        private UInt32 m_MultiCmpDeviation = 0;
        #endregion " Compare DO Value "

        #region " Latch Value "
        /// <summary>
        /// ActiveLow and Disable match the supported defaults in ResetLatchLogic and
        /// ResetLatchEnable.
        /// </summary>
        private UInt32	m_LatchLogic    = (UInt32)LatchLogic.ActiveLow;
        private UInt32	m_LatchEnable    = (UInt32)LatchEnable.Disable;
        private UInt32	m_LatchBufMinDist = 0;
        /// <summary>
        /// LATCH_BUF_RISING_EDGE is the supported default that ResetLatchBufEdge restores and
        /// ShouldSerializeLatchBufEdge compares against.
        /// </summary>
        private UInt32	m_LatchBufEdge    = (UInt32)LatchBufEdge.LATCH_BUF_RISING_EDGE;
        #endregion " Latch Value "

        #endregion " Private Values "



        #region " Public Values "
        #region " Feature Value "
        /// <summary>
        /// Setting this does not change Handle. Open copies the device handle only when not already
        /// open.
        /// </summary>
        [Category("System"), Description("The motion device of this motion axis.")]
        public MotionDevice MotionDevice
        {
            get { return m_MotionDevice; }
            set
            {
                // Changing the device changes which DeviceType table the closed-state feature maps
                // use. Feature-gated getters on a closed counter can therefore switch to or from
                // NoSupport as soon as this is assigned.
                m_MotionDevice = value;
            }
        }

        /// <summary>
        /// Read only in Open, and only on the change from closed to open.
        /// </summary>
        [Category("Application"), DefaultValue(false), Description("Whether or not use value in design stage")]
        public bool UseDesignValue
        {
            get
            {
                return m_UseDesignValue;
            }
            set
            {
                m_UseDesignValue = value;
            }
        }

        /// <summary>
        /// Feature bitmask. While open it is read from the device. While closed it comes from a
        /// fixed table per DeviceType, so the designer can show options without hardware. A null
        /// MotionDevice gives 0, which makes every dependent property report NoSupport.
        /// </summary>
        [Category("Features"), Description("The pulse input features supported by this motion axis.")]
        public UInt32	FtPulseInMap
        {
            get
            {
                // This check comes before the Handle test, so a null device gives 0 even on an
                // opened counter. FtExtDriveMap orders these two checks the other way round.
                if ( m_MotionDevice == null )
                {
                    return 0;
                }
                UInt32 pSize = 4;
                // While open, the device answer replaces the DeviceType table. A device that
                // reports fewer bits than the table hides properties that the designer showed as
                // supported.
                if(Handle != System.IntPtr.Zero)
                {
                    // pSize is the byte size of the UInt32 buffer. The return code is not checked,
                    // so the cached field is returned whatever the call reports.
                    Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CNT_FT_PulseInMap, ref m_FtPulseInMap, ref pSize);     
                    return	m_FtPulseInMap;
                }
                else
                {
                    // Only "PCIE1203" has a table entry; any other device type gives 0.
                    switch ( m_MotionDevice.DeviceType)
                    {
                        case "PCIE1203":
                            // The whole mask is returned. Each gated property tests only its own
                            // bit of it with a bitwise AND.
                            return 11;
                    }                    
                }
                return 0;
            }
        }

        /// <summary>
        /// No property getter is gated on this map. LoadConfig alone reads it, to reject a
        /// PlsInMode value that uses any bit the map lacks.
        /// </summary>
        [Category("Features"), Description("The pulse input modes supported by this motion axis.")]
        public UInt32	FtPulseInModeMap
        {
            get
            {
                if ( m_MotionDevice == null )
                {
                    return 0;
                }
                UInt32 pSize = 4;
                if(Handle != System.IntPtr.Zero)
                {
                    // The driver is queried again on every read, including the one that each
                    // LoadConfig call makes, and the return code is not examined.
                    Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CNT_FT_PulseInModeMap, ref m_FtPulseInModeMap, ref pSize);     
                    return	m_FtPulseInModeMap;
                }
                else
                {
                    // As in FtPulseInMap, only the PCIE1203 type has an entry here. Any other
                    // type, or an unrecognised string, falls through to 0.
                    switch ( m_MotionDevice.DeviceType)
                    {
                        case "PCIE1203":
                            return 15;
                    }                    
                }
                return 0;
            }
        }

        /// <summary>
        /// The compare properties, apart from MultiCmpDeviation, are gated on bits of this map.
        /// CmpDoEnable and CmpDoLinkPulseIn both test the Do_ENABLE bit.
        /// </summary>
        [Category("Features"), Description("The compare features supported by this motion axis.")]
        public UInt32	FtCompareMap
        {
            get
            {
                if ( m_MotionDevice == null )
                {
                    return 0;
                }
                UInt32 pSize = 4;
                if(Handle != System.IntPtr.Zero)
                {
                    // While open, every compare getter, setter check, Reset and ShouldSerialize
                    // call goes through this query, so one property read may cost two driver
                    // calls.
                    Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CNT_FT_CompareMap, ref m_FtCompareMap, ref pSize);     
                    return	m_FtCompareMap;
                }
                else
                {
                    switch ( m_MotionDevice.DeviceType)
                    {
                        case "PCIE1203":
                            return 63;
                    }                    
                }
                return 0;
            }
        }

        /// <summary>
        /// LatchLogic, LatchEnable, LatchBufMinDist and LatchBufEdge each test a different bit of
        /// this map: LatchLogic, Latch, LatchBuf and LatchBufEQU respectively.
        /// </summary>
        [Category("Features"), Description("The Latch features supported by this motion axis.")]
        public UInt32 FtLatchMap
        {
            get
            {
                if ( m_MotionDevice == null )
                {
                    return 0;
                }
                UInt32 pSize = 4;
                if(Handle != System.IntPtr.Zero)
                {
                    Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CNT_FT_LatchMap, ref m_FtLatchMap, ref pSize);     
                    return	m_FtLatchMap;
                }
                else
                {
                    switch ( m_MotionDevice.DeviceType)
                    {
                        case "PCIE1203":
                            return 255;
                    }                    
                }
                return 0;

            }
        }

        /// <summary>
        /// ExtPulseInMode tests the InMode bit of this map and ExtPulseNum tests the PlsNum bit.
        /// </summary>
        [Category("Features"), Description("The External Drive features supported by this motion axis.")]
        public UInt32 FtExtDriveMap
        {
            get
            {
                if(Handle != System.IntPtr.Zero)
                {
                    UInt32 pSize = 4;
                    UInt32 controlValue = 0;
                    // Unlike the other feature maps, the return code is checked here and any
                    // failure yields 0. The device is queried even when MotionDevice is null, as
                    // long as Handle is set.
                    controlValue = Motion.mAcm_GetProperty(Handle, (uint)PropertyID.CNT_FT_ExtDriveMap, ref m_FtExtDriveMap, ref pSize);     
                    if( controlValue == (uint)ErrorCode.SUCCESS )
                    {
                        return m_FtExtDriveMap;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    // On a closed counter with a null device this returns 0, the same as the other
                    // feature maps.
                    if ( m_MotionDevice != null )
                    {
                        switch ( m_MotionDevice.DeviceType)
                        {

                            case "PCIE1203":
                                return 29;
                        }                    
                    }
                    return 0;

                }
            }
        }
            
        #endregion

        #region " Configuration Value "
        /// <summary>
        /// Every channel property and driver call addresses this ID. Changing it while open writes
        /// nothing; later calls simply address the new channel.
        /// </summary>
        [Category("System"), Description("The physical ID of this motion axis.")]
        public UInt16 ChannelID
        {
            get { return m_ChannelID; }
            set	{ m_ChannelID = value; }
        }

        /// <summary>
        /// The designer finds ResetChannelID and ShouldSerializeChannelID by name; 0 counts as the
        /// default and is not serialized.
        /// </summary>
        public void ResetChannelID()
        {
            ChannelID = 0;
        }

        public bool ShouldSerializeChannelID()
        {
            return (ChannelID != 0);
        }

        #endregion " Configuration Value "

        #region " Pulse In "

        [Category("Pulse In"), Description("Sets the encoder feedback pulse input mode for this axis.")]
        public DevPulseInMode PulseInMode
        {
            get 
            {
                // Every feature check calls a FtXxxMap getter, which queries the device while
                // open, so a read costs two driver calls. On a UInt32, <= 0 is the same as == 0,
                // and a missing bit reports NoSupport before the channel is touched.
                if ( (this.FtPulseInMap & (uint)FtPulseIn.PulseIn) <=0 )
                {
                    return DevPulseInMode.NoSupport;
                } 
            
                if(Handle != System.IntPtr.Zero)
                {
                    // temp starts at 0.0, so if the driver leaves it untouched the getter returns
                    // enum value 0 and also stores 0 in the field.
                    Double temp = 0.0;
                    // The driver returns channel values as Double, which the cast truncates toward
                    // zero. The return code of this call is not checked.
                    Motion.mAcm_GetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_PulseInMde, ref temp);
                    // The device value replaces the local field. After Close, the getter therefore
                    // returns the last value read from the hardware rather than the last one
                    // assigned.
                    m_PulseInMode = (UInt32)temp;						
                    return	(DevPulseInMode)m_PulseInMode;
                }
                else
                {
                    // A closed counter returns whatever was last assigned, NoSupport included if
                    // that was set.
                    return	(DevPulseInMode)m_PulseInMode;
                }
            }

            set 
            {   
                // The local field is updated before the device call. After a rejected write, a
                // later read while closed returns the rejected value. designValue changes only on
                // success while open, and always while closed.
                m_PulseInMode = (UInt32)value;
                if(Handle != System.IntPtr.Zero)
                {
                    // Every UInt32 converts to Double exactly, so the driver receives the same
                    // integer that was assigned.
                    Double temp = (Double)m_PulseInMode;
                    // NoSupport is never sent to the device, but it has already been stored in
                    // m_PulseInMode.
                    if ( m_PulseInMode == (UInt32)DevPulseInMode.NoSupport )
                    {
                        return;
                    }
                                                       
                    result = Motion.mAcm_SetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_PulseInMde, temp);				   
                    if( result == (uint)ErrorCode.SUCCESS)
                    {
                        // Only a confirmed write reaches designValue. A later replay by Open
                        // therefore sends the last value the device accepted, not merely the last
                        // one assigned.
                        designValue.PulseInMode = value;
                    }
                    else
                    {
                        // ERR_AlreadyOpened and ERR_DigitalIOChannelNotOpened are passed over
                        // without a message; any other code is shown in a message box. The setter
                        // never throws, and the code is kept only in the result field.
                        if ( result != (uint)ErrorCode.ERR_AlreadyOpened && result != (uint)ErrorCode.ERR_DigitalIOChannelNotOpened )
                        {
                            // The code is printed in hexadecimal, e.g. 255 shows as 0xff, followed
                            // by the ErrorCode name.
                            MessageBox.Show( "Set PulseInMode=" + m_PulseInMode.ToString() + " failed with Error Code[0x" + System.Convert.ToString((int)result, 16 ) + 
                                "]:" + (ErrorCode)result , "Advantech Motion Component",
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );
                           
                        }
                    }
                                       
                }   
                else
                {
                    // Closed assignments, including those made by designer-generated code, go
                    // straight into designValue. They become the values Open replays when
                    // UseDesignValue is true.
                    designValue.PulseInMode = value;                   
                }
            }
        }

        /// <summary>
        /// Restores the default that fits the feature map: NoSupport without pulse input,
        /// PlsInOneFAHDir otherwise. While open this writes the device through the setter.
        /// </summary>
        public void ResetPulseInMode()
        {           
            // FtPulseInMap is read here, so on a closed counter the chosen default depends on
            // MotionDevice.DeviceType. It is NoSupport when no device is set.
            if ( (FtPulseInMap & (UInt32)FtPulseIn.PulseIn ) == 0)
            {
                PulseInMode = DevPulseInMode.NoSupport;
            }
            else
            {
                PulseInMode = DevPulseInMode.PlsInOneFAHDir;				
            }
        }

        /// <summary>
        /// Serialized only when the value differs from the default chosen by ResetPulseInMode, so
        /// the two must stay in step.
        /// </summary>
        public bool ShouldSerializePulseInMode()
        {
            // While open, both the feature map and PulseInMode are read from the device here. The
            // answer then reflects the hardware state rather than what the designer assigned.
            if ( (FtPulseInMap & (UInt32)FtPulseIn.PulseIn ) == 0)
            {
                return ( PulseInMode != DevPulseInMode.NoSupport );
            }
            return (PulseInMode != DevPulseInMode.PlsInOneFAHDir);
        }

        [Category("Pulse In"), Description("Sets the active logic for encoder feedback pulse input signal.")]
        public PulseInLogic PulseInLogic
        {
            get		
            {
                // PulseInLogic tests its own bit of FtPulseInMap, separate from the one
                // PulseInMode uses, so either can be unsupported alone.
                if ((FtPulseInMap & (uint)FtPulseIn.PulseInLogic) <= 0)
                {
                    return PulseInLogic.NoSupport;
                }

                if (Handle != System.IntPtr.Zero)
                {
                    Double temp = 0.0;
                    // As in PulseInMode, the return code is ignored. A failed read returns
                    // whatever temp holds, which is 0.0 unless the driver wrote it.
                    Motion.mAcm_GetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_PulseInLogic, ref temp);
                    m_PulseInLogic = (UInt32)temp;			
                    return	(PulseInLogic)m_PulseInLogic;
                }
                else
                {
                    return	(PulseInLogic)m_PulseInLogic;
                }
            }

            set
            {
                // The value is stored before the Handle test, so a closed counter keeps any value,
                // even one outside the enum, until Open replays it.
                m_PulseInLogic = (UInt32)value;
                if(Handle != System.IntPtr.Zero)
                {
                    Double temp = (Double)m_PulseInLogic;
                    if ( m_PulseInLogic == (UInt32)PulseInLogic.NoSupport )
                    {
                        return;
                    }
                    result = Motion.mAcm_SetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_PulseInLogic, temp);				   
                    if( result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.PulseInLogic = value;                     
                    }
                    else
                    {
                        if ( result != (uint)ErrorCode.ERR_AlreadyOpened && result != (uint)ErrorCode.ERR_DigitalIOChannelNotOpened )
                        {
                            MessageBox.Show( "Set PulseInLogic=" + m_PulseInLogic.ToString() + " failed with Error Code[0x" + System.Convert.ToString((int)result, 16 ) + 
                                "]:" + (ErrorCode)result , "Advantech Motion Component",
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );
                            
                        }
                    }
                }  
                else
                {
                    designValue.PulseInLogic = value;                   
                }
            }
        }

        public void ResetPulseInLogic()
        {
            if ( (FtPulseInMap & (UInt32)FtPulseIn.PulseInLogic ) == 0)
            {
                PulseInLogic = PulseInLogic.NoSupport;
            }
            else
            {                
                // PosLogic matches the field initializer and the comparison in
                // ShouldSerializePulseInLogic. Changing one of the three means changing all of
                // them.
                PulseInLogic = PulseInLogic.PosLogic;   
            }
        }

        public bool ShouldSerializePulseInLogic()
        {
            if ( (FtPulseInMap & (UInt32)FtPulseIn.PulseInLogic) == 0)
            {
                return ( PulseInLogic != PulseInLogic.NoSupport );
            }
            return (PulseInLogic != PulseInLogic.PosLogic);			
        }

        [Category("Pulse In"), Description("Sets the maximum frequency of encoder pulse.")]
        public DevPulseInMaxFreq PulseInMaxFreq
        {
            get
            {
                // The feature gate applies only to reading. The setter below accepts and stores
                // values whatever this bit says.
                if ((FtPulseInMap & (uint)FtPulseIn.PulseInMaxFreq ) <= 0)
                {
                    return DevPulseInMaxFreq.NoSupport;
                }
                if(Handle != System.IntPtr.Zero)
                {
                    UInt32 reVal;
                    Double temp = 0.0;
                    // The cached field is overwritten before the return code is checked. On
                    // ERR_AlreadyOpened the getter reports NoSupport while m_PulseInMaxFreq keeps
                    // whatever temp held. Other error codes are not checked.
                    reVal = Motion.mAcm_GetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_PulseInMaxFreq, ref temp);
                    m_PulseInMaxFreq	= (UInt32)temp;
                    if ( reVal == (UInt32)ErrorCode.ERR_AlreadyOpened )
                    {
                        return DevPulseInMaxFreq.NoSupport;
                    }
                    return	(DevPulseInMaxFreq)m_PulseInMaxFreq;
                }
                else
                {
                    return	(DevPulseInMaxFreq)m_PulseInMaxFreq;

                }
            }
            set
            {
                // This setter has no NoSupport or feature check, so while open every value,
                // NoSupport included, is sent to the device.
                m_PulseInMaxFreq = (UInt32)value;
                if(Handle != System.IntPtr.Zero)
                {
                    Double temp = (Double)m_PulseInMaxFreq;
                    // When Open replays designValue.PulseInMaxFreq, it comes through here
                    // unfiltered. If designValue holds NoSupport, that value is sent to the
                    // driver, and a rejection brings up a message box.
                    result = Motion.mAcm_SetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_PulseInMaxFreq, temp);
                                                  
                    if( result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.PulseInMaxFreq = value;                         
                    }
                    else
                    {
                       
                        if ( result != (uint)ErrorCode.ERR_AlreadyOpened && result != (uint)ErrorCode.ERR_DigitalIOChannelNotOpened )
                        {
                            MessageBox.Show( "Set PulseInMaxFreq=" + m_PulseInMaxFreq.ToString() + " failed with Error Code[0x" + System.Convert.ToString((int)result, 16 ) + 
                                "]:" + (ErrorCode)result , "Advantech Motion Component",
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );
                            
                        }
                    }
                }
                else
                {
                    designValue.PulseInMaxFreq = value;                   
                }
            }
        }

        #endregion " Pulse In "

        #region " External Drive "
        [Category("External Drive"), Description("Sets the pulse input mode for external drive.")]
        public ExtPulseInMode ExtPulseInMode
        {
            get
            {
                // This property is gated on FtExtDriveMap, whose query does check the driver
                // return code. A failed feature query therefore makes this getter report NoSupport
                // without touching the channel.
                if ( ( this.FtExtDriveMap & (uint)FtExternalDrive.InMode) <= 0 )
                {
                    return ExtPulseInMode.NoSupport;
                }
                if(Handle != System.IntPtr.Zero)
                {
                    UInt32 reVal;
                    Double temp = 0.0;
                    reVal = Motion.mAcm_GetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_ExtPulseInMde, ref temp);
                    m_ExtPulseInMode = (UInt32)temp;
                    if ( reVal == (UInt32)ErrorCode.ERR_AlreadyOpened )
                    {
                        return ExtPulseInMode.NoSupport;
                    }                    
                    return	(ExtPulseInMode)m_ExtPulseInMode;
                }
                else
                {
                    return	(ExtPulseInMode)m_ExtPulseInMode;
                }
            }
            set
            {
                m_ExtPulseInMode = (UInt32)value;
                if(Handle != System.IntPtr.Zero)
                {
                    if ( m_ExtPulseInMode == (UInt32)ExtPulseInMode.NoSupport )
                    {
                        return;
                    }

                    Double temp = (Double)m_ExtPulseInMode;				
                    result = Motion.mAcm_SetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_ExtPulseInMde, temp);
                    if( result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.ExtPulseInMode = value;                          
                    }
                    else
                    {
                        if ( result != (uint)ErrorCode.ERR_AlreadyOpened && result != (uint)ErrorCode.ERR_DigitalIOChannelNotOpened )
                        {
                            MessageBox.Show( "Set ExtPulseInMode=" + m_ExtPulseInMode.ToString() + " failed with Error Code[0x" + System.Convert.ToString((int)result, 16 ) + 
                                "]:" + (ErrorCode)result , "Advantech Motion Component",
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );
                           
                        }
                    }
                }
                else
                {
                    designValue.ExtPulseInMode = value;                   
                }
            }
        }
        public void ResetExtPulseInMode()
        {
            if ( (this.FtExtDriveMap & (uint)FtExternalDrive.InMode) == 0 )
            {
                ExtPulseInMode = ExtPulseInMode.NoSupport;
            }
            else
            {
                // AB_1X matches the m_ExtPulseInMode initializer, so a fresh supported counter is
                // not serialized.
                ExtPulseInMode = ExtPulseInMode.AB_1X;

            }
        }

        public bool ShouldSerializeExtPulseInMode()
        {
            if ( (this.FtExtDriveMap & (uint)FtExternalDrive.InMode) == 0 )
            {
                return ( this.ExtPulseInMode != ExtPulseInMode.NoSupport );
            }
            return (this.ExtPulseInMode != ExtPulseInMode.AB_1X);

        }

        /// <summary>
        /// The DefaultValue attribute takes the place of Reset and ShouldSerialize methods here.
        /// The designer writes the property only when the getter returns something other than 1,
        /// and Reset in the property grid sets it back to 1.
        /// </summary>
        [Category("External Drive"), DefaultValue(typeof(UInt32), "1") , Description("The number of output driving pulses when an active edge of input pulse is accept in Hand Wheel mode. Range is from 1 to 10,000 other values are invalid.")]
        public UInt32 ExtPulseNum
        {
            get
            {
                if ( ( this.FtExtDriveMap & (uint)FtExternalDrive.PlsNum) <= 0 )
                {
                    // Unsupported reports 1, the DefaultValue, so the designer does not serialize
                    // it.
                    return 1;
                }
                if(Handle != System.IntPtr.Zero)
                {
                    Double temp = 0.0;
                    // The return code is not checked. If the driver leaves temp untouched,
                    // m_ExtPulseNum becomes 0 from temp's start value.
                    Motion.mAcm_GetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_ExtPulseNum, ref temp);
                    m_ExtPulseNum = (UInt32)temp;			
                    return	m_ExtPulseNum;
                }
                else
                {
                    return	m_ExtPulseNum;
                }
            }
            set
            {
                m_ExtPulseNum = value;
                if(Handle != System.IntPtr.Zero)
                {
                    // Without the PlsNum feature, the value stays in m_ExtPulseNum but is neither
                    // sent to the device nor copied into designValue.
                    if ( (this.FtExtDriveMap & (uint)FtExternalDrive.PlsNum) <= 0 )
                    {
                        return;
                    }
                    
                    // Zero is raised to 1 only while open. When closed, 0 is kept in designValue
                    // and becomes 1 when Open replays it through this setter. Values above 10,000
                    // are not corrected here.
                    if ( m_ExtPulseNum == 0 )
                    {
                        // Both the field and the incoming value are raised to 1. On a successful
                        // write designValue therefore records 1, not the 0 that was assigned; for
                        // example, assigning 0 while open sends 1.0 to the driver.
                        m_ExtPulseNum = 1;
                        value = 1;
                    }
                    
                    Double temp = (Double)m_ExtPulseNum;
                    result = Motion.mAcm_SetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_ExtPulseNum, temp);
                    if( result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.ExtPulseNum = value;
                        
                    }
                    else
                    {
                        if ( result != (uint)ErrorCode.ERR_AlreadyOpened && result != (uint)ErrorCode.ERR_DigitalIOChannelNotOpened )
                        {
                            MessageBox.Show( "Set ExtPulseNum=" + m_ExtPulseNum.ToString() + " failed with Error Code[0x" + System.Convert.ToString((int)result, 16 ) + 
                                "]:" + (ErrorCode)result , "Advantech Motion Component",
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );
                           
                        }
                    }
                                      
                }
                else
                {
                    designValue.ExtPulseNum = value;
                }
            }
        }
        #endregion

        #region " Compare "

        [Category("Compare"), Description ("Enables/Disables comapre DO function for this axis.")]
        public CmpEnable CmpDoEnable
        {
            get
            {
                // CmpDoEnable tests the Do_ENABLE bit, the same bit that gates the
                // CmpDoLinkPulseIn getter, so the two appear and disappear together.
                if ( ( this.FtCompareMap & (uint)FtCompare.Do_ENABLE) <= 0 )
                {
                    return CmpEnable.NoSupport;
                }
                if(Handle != System.IntPtr.Zero)
                {
                    UInt32 reVal;
                    Double temp = 0.0;
                    reVal = Motion.mAcm_GetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_CmpDoEnable, ref temp);
                    m_CmpDoEnable = (UInt32)temp;			
                    if ( reVal == (UInt32)ErrorCode.ERR_AlreadyOpened )
                    {
                        return CmpEnable.NoSupport;
                    }                    
                    return	(CmpEnable)m_CmpDoEnable;
                }
                else
                {
                    return	(CmpEnable)m_CmpDoEnable;
                }
            }

            set
            {
                m_CmpDoEnable = (UInt32)value;
                if(Handle != System.IntPtr.Zero)
                {
                    if ( m_CmpDoEnable == (UInt32)CmpEnable.NoSupport )
                    {
                        return;
                    }
                    Double temp = (Double)m_CmpDoEnable;
                    result = Motion.mAcm_SetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_CmpDoEnable, temp);
                    if( result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.CmpDoEnable = value;                      
                    }
                    else
                    {
                        if ( result != (uint)ErrorCode.ERR_AlreadyOpened && result != (uint)ErrorCode.ERR_DigitalIOChannelNotOpened)
                        {
                            // CmpDoEnable is the only setter that asks the driver for error text.
                            // It fills a 300-character buffer and shows the ErrorCode name
                            // followed by that text on a new line, instead of a hexadecimal code.
                            StringBuilder str = new StringBuilder(300);
                            Motion.mAcm_GetErrorMessage(result, str, 300);
                            MessageBox.Show( "Setting property CmpDoEnable = " + m_CmpDoEnable.ToString() + " failed with error code " + (ErrorCode)result + ":\n" +str, "Advantech Motion Component",
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                           
                        }                         
                    }                    
                }
                else
                {
                    designValue.CmpDoEnable = value;                   
                }
                
            }
        }
        public void ResetCmpDoEnable()
        {
            if ( ( this.FtCompareMap & (uint)FtCompare.Do_ENABLE ) == 0 )
            {
                CmpDoEnable = CmpEnable.NoSupport;
            }
            else
            {
                // Disable matches the m_CmpDoEnable initializer, so a supported counter with
                // compare output off is not serialized.
                CmpDoEnable = CmpEnable.Disable;
            }
        }

        public bool ShouldSerializeCmpDoEnable()
        {
            if ( ( this.FtCompareMap & (uint)FtCompare.Do_ENABLE) == 0 )
            {
                return ( this.CmpDoEnable != CmpEnable.NoSupport );
            }
            return ( this.CmpDoEnable != CmpEnable.Disable);
            
        }

        [Category("Compare"), Description ("Enables/Disables comapre DO function for this axis.")]
        public CmpPulseMode CmpDoOutputMode
        {
            get
            { 
                if ( ( this.FtCompareMap & (uint)FtCompare.Do_Method) <= 0 )
                {
                    return CmpPulseMode.NoSupport;
                }

                if(Handle != System.IntPtr.Zero)
                {
                    UInt32 reVal;
                    Double temp = 0.0;
                    reVal = Motion.mAcm_GetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_CmpDoOutputMode, ref temp);
                    m_CmpDoOutputMode = (UInt32)temp;			
                    if ( reVal == (UInt32)ErrorCode.ERR_AlreadyOpened )
                    {
                        return CmpPulseMode.NoSupport;
                    }          
                    return	(CmpPulseMode)m_CmpDoOutputMode;
                }
                else
                {
                    return	(CmpPulseMode)m_CmpDoOutputMode;
                }
            }

            set
            {
                m_CmpDoOutputMode = (UInt32)value;
                if(Handle != System.IntPtr.Zero)
                {
                    if ( m_CmpDoOutputMode == (UInt32)CmpPulseMode.NoSupport )
                    {
                        return;
                    }
                    Double temp = (Double)m_CmpDoOutputMode;
                    result = Motion.mAcm_SetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_CmpDoOutputMode, temp);
                    if( result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.CmpDoOutputMode = value;                                       
                    }
                    else
                    {
                        if ( result != (uint)ErrorCode.ERR_AlreadyOpened && result != (uint)ErrorCode.ERR_DigitalIOChannelNotOpened)
                        {
                            MessageBox.Show( "Set CmpDoOutputMode=" + m_CmpDoOutputMode.ToString() + " failed with Error Code[0x" + System.Convert.ToString((int)result, 16 ) + 
                                "]:" + (ErrorCode)result , "Advantech Motion Component",
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );
                            
                        }
                    }
                }
                else
                {
                    designValue.CmpDoOutputMode = value;
                }
            }
        }
        public void ResetCmpDoOutputMode()
        {
            if ( ( this.FtCompareMap & (uint)FtCompare.Do_Method ) == 0 )
            {
                CmpDoOutputMode = CmpPulseMode.NoSupport;
            }
            else
            {
                // CMP_PULSE matches the m_CmpDoOutputMode initializer and the comparison in
                // ShouldSerializeCmpDoOutputMode.
                CmpDoOutputMode = CmpPulseMode.CMP_PULSE;
            }
        }

        public bool ShouldSerializeCmpDoOutputMode()
        {
            if ( ( this.FtCompareMap & (uint)FtCompare.Do_Method) == 0 )
            {
                return ( this.CmpDoOutputMode != CmpPulseMode.NoSupport );
            }
            return ( this.CmpDoOutputMode != CmpPulseMode.CMP_PULSE);
        }

        [Category("Compare"), Description ("Enables/Disables comapre DO function for this axis.")]
        public CmpPulseLogic CmpDoLogic
        {
            get
            {
                if ( ( this.FtCompareMap & (uint)FtCompare.Do_LOGIC) <= 0 )
                {
                    return CmpPulseLogic.NoSupport;
                }

                if(Handle != System.IntPtr.Zero)
                {
                    UInt32 reVal;
                    Double temp = 0.0;
                    reVal = Motion.mAcm_GetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_CmpDoLogic, ref temp);
                    m_CmpDoLogic = (UInt32)temp;			
                    if ( reVal == (UInt32)ErrorCode.ERR_AlreadyOpened )
                    {
                        return CmpPulseLogic.NoSupport;
                    }                  
                    return	(CmpPulseLogic)m_CmpDoLogic;
                }
                else
                {
                    return	(CmpPulseLogic)m_CmpDoLogic;
                }
            }

            set
            {
                m_CmpDoLogic = (UInt32)value;
                if(Handle != System.IntPtr.Zero)
                {
                    if ( m_CmpDoLogic == (UInt32)CmpPulseLogic.NoSupport )
                    {
                        return;
                    }
                    Double temp = (Double)m_CmpDoLogic;
                    result = Motion.mAcm_SetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_CmpDoLogic, temp);
                    if( result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.CmpDoLogic = value;                         
                    }
                    else
                    {
                        if ( result != (uint)ErrorCode.ERR_AlreadyOpened && result != (uint)ErrorCode.ERR_DigitalIOChannelNotOpened)
                        {
                            MessageBox.Show( "Set CmpDoLogic=" + m_CmpDoLogic.ToString() + " failed with Error Code[0x" + System.Convert.ToString((int)result, 16 ) + 
                                "]:" + (ErrorCode)result , "Advantech Motion Component",
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );
                            
                        }
                    }
                }
                else
                {
                    designValue.CmpDoLogic = value; 
                }
            }
        }
        public void ResetCmpDoLogic()
        {
            if ( ( this.FtCompareMap & (uint)FtCompare.Do_LOGIC ) == 0 )
            {
                CmpDoLogic = CmpPulseLogic.NoSupport;
            }
            else
            {
                // LowActive matches the m_CmpDoLogic initializer, keeping Reset, ShouldSerialize
                // and the start value consistent.
                CmpDoLogic = CmpPulseLogic.LowActive;
            }
        }

        public bool ShouldSerializeCmpDoLogic()
        {
            if ( ( this.FtCompareMap & (uint)FtCompare.Do_LOGIC ) == 0 )
            {
                return ( this.CmpDoLogic != CmpPulseLogic.NoSupport );
            }
            return ( this.CmpDoLogic != CmpPulseLogic.LowActive );
        }

        [Category("Compare"), Description ("Enables/Disables comapre DO function for this axis.")]
        public UInt32 CmpDoPulseWidth
        {
            get
            { 
                if ( ( this.FtCompareMap & (uint)FtCompare.Do_PulseWidth) <= 0 )
                {
                    // An unsupported width reports 0, which is also the field's start value. A
                    // SaveConfig on such a device therefore writes 0.
                    return 0;
                }
                if(Handle != System.IntPtr.Zero)
                {
                    Double temp = 0.0;
                    Motion.mAcm_GetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_CmpDoPulseWidth, ref temp);
                    m_CmpDoPulseWidth = (UInt32)temp;			

                    return	m_CmpDoPulseWidth;
                }
                else
                {
                    return	m_CmpDoPulseWidth;
                }
            }

            set
            {
                m_CmpDoPulseWidth = value;
                if(Handle != System.IntPtr.Zero)
                {
                    // While open and without the Do_PulseWidth feature, the value stays local and
                    // designValue is unchanged.
                    if ( (this.FtCompareMap & (uint)FtCompare.Do_PulseWidth)<= 0 )
                    {
                        return;
                    }
                    Double temp = (Double)m_CmpDoPulseWidth;
                    result	= Motion.mAcm_SetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_CmpDoPulseWidth, temp);
                    if( result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.CmpDoPulseWidth = value;                       
                    }     
                    else
                    {
                        if ( result != (uint)ErrorCode.ERR_AlreadyOpened && result != (uint)ErrorCode.ERR_DigitalIOChannelNotOpened)
                        {
                            MessageBox.Show( "Set CmpDoPulseWidth=" + m_CmpDoPulseWidth.ToString() + " failed with Error Code[0x" + System.Convert.ToString((int)result, 16 ) + 
                                "]:" + (ErrorCode)result , "Advantech Motion Component",
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );
                            
                        }
                    }
                }
                else
                {
                    // A closed assignment is not range-checked. Of the code shown, only LoadConfig
                    // limits this value, to 1,000,000.
                    designValue.CmpDoPulseWidth = value;
                }
            }
        }

        [Category("Compare"), Description ("Enables/Disables comapre DO function for this axis.")]
        public UInt32 CmpDoLinkPulseIn
        {
            get
            { 
                // The getter is gated on the Do_ENABLE feature bit, and unsupported reports 0; the
                // setter has no feature check.
                if ( ( this.FtCompareMap & (uint)FtCompare.Do_ENABLE) <= 0 )
                {
                    return 0;
                }
                if(Handle != System.IntPtr.Zero)
                {
                    Double temp = 0.0;
                    Motion.mAcm_GetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_CmpDoLinkPlsIn, ref temp);
                    m_CmpDoLinkPulseIn = (UInt32)temp;			
                    return  m_CmpDoLinkPulseIn;
                }
                else
                {
                    return	m_CmpDoLinkPulseIn;
                }
            }

            set
            {
                // With no feature check, the value is stored and sent even when the Do_ENABLE bit
                // is missing. The driver alone decides whether to accept it, including during the
                // replay in Open.
                m_CmpDoLinkPulseIn = value;
                if(Handle != System.IntPtr.Zero)
                {
                    Double temp = (Double)m_CmpDoLinkPulseIn;
                    result = Motion.mAcm_SetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_CmpDoLinkPlsIn, temp);
                    if( result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.CmpDoLinkPulseIn = value;                        
                    }
                    else
                    {
                        if ( result != (uint)ErrorCode.ERR_AlreadyOpened && result != (uint)ErrorCode.ERR_DigitalIOChannelNotOpened)
                        {
                            MessageBox.Show( "Set CmpDoLinkPulseIn=" + m_CmpDoLinkPulseIn.ToString() + " failed with Error Code[0x" + System.Convert.ToString((int)result, 16 ) + 
                                "]:" + (ErrorCode)result , "Advantech Motion Component",
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );


                        }
                    }
                }
                else
                {
                    designValue.CmpDoLinkPulseIn = value;                    
                }
            }
        }
        #endregion " Compare "

        #region " Multi-axis Compare "

        [Category("Multi-axis compare"), DefaultValue(typeof(UInt32), "0"), Description ("Sets the deviation when in multi-comparison for this axis(Unit:pulse,Range:0-31).")]
        public UInt32 MultiCmpDeviation
        {
            get
            {   
                // No feature bit gates this property, so while open it always queries the device.
                if(Handle != System.IntPtr.Zero)
                {
                    Double temp = 0.0;
                    // The return code is ignored. The device value, truncated to UInt32, replaces
                    // the cache on every read.
                    Motion.mAcm_GetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_MultiCmpDeviation, ref temp);
                    m_MultiCmpDeviation = (UInt32)temp;			
                    return  m_MultiCmpDeviation;
                }
                else
                {
                    return	m_MultiCmpDeviation;
                }
            }

            set
            {
                m_MultiCmpDeviation = value;
                if(Handle != System.IntPtr.Zero)
                {
                    Double temp = (Double)m_MultiCmpDeviation;
                    // No range check is made before the call. If the driver rejects the value, a
                    // message box appears and designValue keeps its previous value.
                    result = Motion.mAcm_SetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_MultiCmpDeviation, temp);
                    if( result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.MultiCmpDeviation = value;                       
                    }
                    else
                    {
                        if ( result != (uint)ErrorCode.ERR_AlreadyOpened && result != (uint)ErrorCode.ERR_DigitalIOChannelNotOpened)
                        {
                            MessageBox.Show( "Set MultiCmpDeviation=" + m_MultiCmpDeviation.ToString() + " failed with Error Code[0x" + System.Convert.ToString((int)result, 16 ) + 
                                "]:" + (ErrorCode)result , "Advantech Motion Component",
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );


                        }
                    }
                }
                else
                {
                    designValue.MultiCmpDeviation = value;                   
                }
            }
        }

        #endregion " Multi-axis Compare  "

        #region " Latch "

        [Category("Latch"), Description ("Sets the active logic for latch signal.")]
        public LatchLogic LatchLogic
        {
            get
            {
                if ( (FtLatchMap & (uint)FtLatch.LatchLogic ) == 0)
                {
                    return LatchLogic.NoSupport;
                }
                if(Handle != System.IntPtr.Zero)
                {
                    UInt32 reVal;
                    Double temp = 0.0;
                    reVal = Motion.mAcm_GetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_LatchLogic, ref temp);
                    m_LatchLogic = (UInt32)temp;			
                    if ( reVal == (UInt32)ErrorCode.ERR_AlreadyOpened )
                    {
                        return LatchLogic.NoSupport;
                    }                  
                    return (LatchLogic)m_LatchLogic;
                }
                else
                {
                    return (LatchLogic)m_LatchLogic;
                }
            }

            set
            {
                m_LatchLogic = (UInt32)value;
                if(Handle != System.IntPtr.Zero)
                {
                    if ( m_LatchLogic == (UInt32)LatchLogic.NoSupport )
                    {
                        return;
                    }
                    Double temp = (Double)m_LatchLogic;
                    result = Motion.mAcm_SetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_LatchLogic, temp);
					
                    if( result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.LatchLogic = value;												
                    }
					
                    else
                    {
                        if ( result != (uint)ErrorCode.ERR_AlreadyOpened && result != (uint)ErrorCode.ERR_DigitalIOChannelNotOpened)
                        {
                            MessageBox.Show( "Set LatchLogic=" + m_LatchLogic.ToString() + " failed with Error Code[0x" + System.Convert.ToString((int)result, 16 ) + 
                                "]:" + (ErrorCode)result , "Advantech Motion Component",
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );


                        }
                    }
                }
                else
                {
                    designValue.LatchLogic = value;                    
                }
            }
        }
        public void ResetLatchLogic()
        {
            if ( (FtLatchMap & (uint)FtLatch.LatchLogic ) == 0)
            {
                LatchLogic = LatchLogic.NoSupport;							
            }
            else
            {
                // ActiveLow matches the m_LatchLogic initializer, so a supported but untouched
                // counter is not serialized.
                LatchLogic = LatchLogic.ActiveLow;								
            }
        }

        public bool ShouldSerializeLatchLogic()
        {
            if ( (FtLatchMap & (uint)FtLatch.LatchLogic ) == 0)
            {
                return ( this.LatchLogic != LatchLogic.NoSupport );							
            }
            return ( this.LatchLogic != LatchLogic.ActiveLow );
        }

        [Category("Latch"), Description ("Enables/Disables latch function for this axis.")]
        public LatchEnable LatchEnable
        {
            get
            {
                // This is gated on the Latch bit, not the LatchLogic bit, so LatchEnable and
                // LatchLogic can report NoSupport independently of each other.
                if ( (FtLatchMap & (uint)FtLatch.Latch ) == 0)
                {
                    return LatchEnable.NoSupport;
                }
                if(Handle != System.IntPtr.Zero)
                {
                    UInt32 reVal;
                    Double temp = 0.0;
                    reVal = Motion.mAcm_GetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_LatchEnable, ref temp);
                    m_LatchEnable = (UInt32)temp;			
                    if ( reVal == (UInt32)ErrorCode.ERR_AlreadyOpened )
                    {
                        return LatchEnable.NoSupport;
                    }                    
                    return	(LatchEnable)m_LatchEnable;
                }
                else
                {
                    return	(LatchEnable)m_LatchEnable;
                }
            }

            set
            {
                m_LatchEnable = (UInt32)value;
                if(Handle != System.IntPtr.Zero)
                {
                    if ( m_LatchEnable == (UInt32)LatchEnable.NoSupport )
                    {
                        return;
                    }
                    Double temp = (Double)m_LatchEnable;
                    result = Motion.mAcm_SetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_LatchEnable, temp);
                    if( result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.LatchEnable = value;                         
                    }
                    else
                    {                       
                        if ( result != (uint)ErrorCode.ERR_AlreadyOpened && result != (uint)ErrorCode.ERR_DigitalIOChannelNotOpened)
                        {
                            MessageBox.Show( "Set LatchEnable=" + m_LatchEnable.ToString() + " failed with Error Code[0x" + System.Convert.ToString((int)result, 16 ) + 
                                "]:" + (ErrorCode)result , "Advantech Motion Component",
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );


                        }
                    }
                }
                else
                {
                    designValue.LatchEnable = value;                   
                }
            }
        }

        public void ResetLatchEnable()
        {
            if ( (FtLatchMap & (uint)FtLatch.Latch ) == 0)
            {
                LatchEnable = LatchEnable.NoSupport;							
            }
            else
            {
                // Disable matches the m_LatchEnable initializer and the comparison in
                // ShouldSerializeLatchEnable.
                LatchEnable = LatchEnable.Disable;								
            }
        }

        public bool ShouldSerializeLatchEnable()
        {
            if ( (FtLatchMap & (uint)FtLatch.Latch ) == 0)
            {
                return ( this.LatchEnable != LatchEnable.NoSupport );							
            }
            return ( this.LatchEnable != LatchEnable.Disable );
        }

        [Category("Latch"), DefaultValue(typeof(UInt32), "0") ,Description ("Sets the minimal interval(Unit:Pulse) of latch buffer for this axis.")]
        public UInt32 LatchBufMinDist
        {
            get
            { 
                if ( (this.FtLatchMap & (uint)FtLatch.LatchBuf) <= 0 )
                {
                    // Without the LatchBuf feature this reports UInt32.MaxValue (4294967295), not
                    // 0, and SaveConfig writes that number to the file.
                    return UInt32.MaxValue;
                }
                if(Handle != System.IntPtr.Zero)
                {
                    Double temp = 0.0;
                    Motion.mAcm_GetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_LatchBufMinDist, ref temp);
                    m_LatchBufMinDist = (UInt32)temp;			

                    return	m_LatchBufMinDist;
                }
                else
                {
                    return	m_LatchBufMinDist;
                }
            }

            set
            {
                m_LatchBufMinDist = value;
                if(Handle != System.IntPtr.Zero)
                {
                    // A plain UInt32 has no NoSupport marker to test, so this setter uses the
                    // feature bit to decide whether to skip the device write.
                    if ( (this.FtLatchMap & (uint)FtLatch.LatchBuf) <= 0 )
                    {
                        return;
                    }
                    Double temp = (Double)m_LatchBufMinDist;
                    result = Motion.mAcm_SetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_LatchBufMinDist, temp);
                    if( result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.LatchBufMinDist = value;                       
                    }
                    else
                    {

                        if ( result != (uint)ErrorCode.ERR_AlreadyOpened && result != (uint)ErrorCode.ERR_DigitalIOChannelNotOpened)
                        {
                            MessageBox.Show( "Set LatchBufMinDist=" + m_LatchBufMinDist.ToString() + " failed with Error Code[0x" + System.Convert.ToString((int)result, 16 ) + 
                                "]:" + (ErrorCode)result , "Advantech Motion Component",
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );


                        }
                    }
                }
                else
                {
                    designValue.LatchBufMinDist = value;                                      
                }
            }
        }

        [Category("Latch"), Description ("Sets trigger method of latch buffer for this axis.")]
        public LatchBufEdge LatchBufEdge
        {
            get
            {
                // This is gated on LatchBufEQU, a different bit from the LatchBuf bit that
                // LatchBufMinDist tests.
                if ( ( this.FtLatchMap & (uint)FtLatch.LatchBufEQU) <= 0 )
                {
                    return LatchBufEdge.NoSupport;
                }
                if(Handle != System.IntPtr.Zero)
                {
                    UInt32 reVal;
                    Double temp = 0.0;
                    reVal = Motion.mAcm_GetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_LatchBufEdge, ref temp);
                    m_LatchBufEdge = (UInt32)temp;
                    // Unlike the other getters, ERR_DigitalIOChannelNotOpened also maps to
                    // NoSupport here.
                    if ( reVal == (UInt32)ErrorCode.ERR_AlreadyOpened || reVal == (UInt32)ErrorCode.ERR_DigitalIOChannelNotOpened )
                    {
                        return LatchBufEdge.NoSupport;
                    }                    
                    return	(LatchBufEdge)m_LatchBufEdge;
                }
                else
                {
                    return	(LatchBufEdge)m_LatchBufEdge;
                }
            }

            set
            {
                m_LatchBufEdge = (UInt32)value;
                if(Handle != System.IntPtr.Zero)
                {
                    if ( m_LatchBufEdge == (UInt32)LatchBufEdge.NoSupport )
                    {
                        return;
                    }
                    Double temp = (Double)m_LatchBufEdge;
                    result = Motion.mAcm_SetChannelProperty(Handle, m_ChannelID, (uint)ChannelPara.CNT_CH_LatchBufEdge, temp);
                    if( result == (uint)ErrorCode.SUCCESS)
                    {
                        designValue.LatchBufEdge = value;                         
                    }
                    else
                    {
                        if ( result != (uint)ErrorCode.ERR_AlreadyOpened && result != (uint)ErrorCode.ERR_DigitalIOChannelNotOpened)
                        {
                            MessageBox.Show( "Set LatchBufEdge=" + m_LatchBufEdge.ToString() + " failed with Error Code[0x" + System.Convert.ToString((int)result, 16 ) + 
                                "]:" + (ErrorCode)result , "Advantech Motion Component",
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );
                          

                        }
                    }
                }
                else
                {
                    designValue.LatchBufEdge = value;                                        
                }
            }
        }
        public void ResetLatchBufEdge()
        {
            if ( ( this.FtLatchMap & (uint)FtLatch.LatchBufEQU) <= 0 )
            {
                LatchBufEdge = LatchBufEdge.NoSupport;                
            }
            else
            {
                // LATCH_BUF_RISING_EDGE matches the m_LatchBufEdge initializer.
                LatchBufEdge = LatchBufEdge.LATCH_BUF_RISING_EDGE;                
            }
        }

        public bool ShouldSerializeLatchBufEdge()
        {
            if ( ( this.FtLatchMap & (uint)FtLatch.LatchBufEQU) <= 0 )
            {
                return ( this.LatchBufEdge != LatchBufEdge.NoSupport );
                
            }
            return ( this.LatchBufEdge != LatchBufEdge.LATCH_BUF_RISING_EDGE );
        }
        #endregion " Latch "




        #endregion


        #region " Constructor And Destructor "
        /// <summary>
        /// InitializeDesignValue runs after the field initializers. designValue therefore starts
        /// equal to the defaults, and Open replays those defaults even if nothing was set.
        /// </summary>
        public Counter()
        {
            // for component draw in Form
            InitializeComponent();

            InitializeDesignValue();
        }
        /// <summary>
        /// Adding to the container lets the container dispose this component along with its owner.
        /// </summary>
        public Counter(System.ComponentModel.IContainer	container)
        {
            // for component draw in Component tray
            container.Add(this);
            InitializeComponent();
            InitializeDesignValue();

        }


        #endregion " Constructor And Destructor "

        #region " Operations "

        /// <summary>
        /// Copies the current local fields into designValue. Calling it later also captures values
        /// whose device write was rejected, because the setters store the local field first.
        /// </summary>
        public void InitializeDesignValue()
        {
            // Each enum member is cast back from its UInt32 field, so a value outside the enum is
            // copied unchanged and is sent to the driver on the next replay.
            designValue.PulseInMode = (DevPulseInMode)m_PulseInMode;
            designValue.PulseInLogic = (PulseInLogic)m_PulseInLogic;
            designValue.PulseInMaxFreq = (DevPulseInMaxFreq)m_PulseInMaxFreq;
            designValue.CmpDoEnable = (CmpEnable)m_CmpDoEnable;
            designValue.CmpDoOutputMode = (CmpPulseMode)m_CmpDoOutputMode;
            designValue.CmpDoLogic = (CmpPulseLogic)m_CmpDoLogic;
            designValue.CmpDoPulseWidth = m_CmpDoPulseWidth;
            designValue.CmpDoLinkPulseIn = m_CmpDoLinkPulseIn;
            designValue.MultiCmpDeviation = m_MultiCmpDeviation;
            designValue.ExtPulseNum = m_ExtPulseNum;
            designValue.ExtPulseInMode = (ExtPulseInMode)m_ExtPulseInMode;
            designValue.LatchLogic = (LatchLogic)m_LatchLogic;
            designValue.LatchBufMinDist = m_LatchBufMinDist;
            designValue.LatchBufEdge = (LatchBufEdge)m_LatchBufEdge;
            designValue.LatchEnable = (LatchEnable)m_LatchEnable;
        }

        #region " Set And Get "
        /// <summary>
        /// <para>Before operating on a motion axis, the motion axis must be opened, which will 
        /// allow for accessing the corresponding motion axis.</para>
        /// </summary>
        public UInt32	Open()
        {

            // retVal is never changed, so Open always returns SUCCESS. A second call while Handle
            // is non-zero does nothing, so design values are replayed only when going from closed
            // to open. MotionDevice must be set first; a null MotionDevice throws
            // NullReferenceException.
            UInt32 retVal= (UInt32)ErrorCode.SUCCESS;
            if(Handle == System.IntPtr.Zero)
            {
                // If MotionDevice.Handle is Zero, Handle stays Zero. The replay below then only
                // rewrites designValue and the local fields.
                Handle = m_MotionDevice.Handle;
				
                // retVal is still SUCCESS at this point, so UseDesignValue alone decides whether
                // the replay runs.
                if ( retVal == (UInt32)ErrorCode.SUCCESS && UseDesignValue)
                {

                    // Each assignment goes through its property setter with Handle now set. Values
                    // are written to the device and NoSupport values are skipped. A rejected write
                    // shows a message box but does not stop the replay. CmpDoEnable is applied
                    // before the other compare settings, and LatchEnable after the other latch
                    // settings.
                    PulseInMode					= designValue.PulseInMode;
                    PulseInLogic				= designValue.PulseInLogic;
                    PulseInMaxFreq				= designValue.PulseInMaxFreq;
                    CmpDoEnable					= designValue.CmpDoEnable;
                    CmpDoOutputMode				= designValue.CmpDoOutputMode;
                    CmpDoLogic					= designValue.CmpDoLogic;
                    CmpDoPulseWidth				= designValue.CmpDoPulseWidth;
                    // The CmpDoLinkPulseIn setter has no feature check, so during replay this
                    // value is written even on a device without the Do_ENABLE bit.
                    CmpDoLinkPulseIn			= designValue.CmpDoLinkPulseIn;
                    MultiCmpDeviation			= designValue.MultiCmpDeviation;
                    // ExtPulseNum is replayed before ExtPulseInMode, the reverse of the order
                    // LoadConfig uses. A stored 0 becomes 1 here because Handle is already set.
                    ExtPulseNum					= designValue.ExtPulseNum;
                    ExtPulseInMode				= designValue.ExtPulseInMode;
                    LatchLogic					= designValue.LatchLogic;
                    // LatchBufMinDist goes before LatchBufEdge and LatchEnable. Its setter stores
                    // the value but skips the device write when the LatchBuf bit is missing.
                    LatchBufMinDist				= designValue.LatchBufMinDist;
                    LatchBufEdge				= designValue.LatchBufEdge;
                    LatchEnable					= designValue.LatchEnable;
                }
            }

            return retVal;
        }

        /// <summary>
        /// <para>Before operating to complete, the motion axis must be closed.</para>
        /// </summary>
        public UInt32 Close()
        {
            // Only the reference is cleared; the handle is copied from MotionDevice and is not
            // released here. This local result hides the result field.
            UInt32 result = (UInt32)ErrorCode.SUCCESS;
            if(Handle != System.IntPtr.Zero)
            {
                // From here on, every getter returns its local field, which holds the last value
                // read from or written to the device. Calling Open again replays designValue.
                Handle = System.IntPtr.Zero;
            }
            return result;
        }


        /// <summary>
        /// These calls pass Handle and ChannelID to the driver and return its code unchanged. A
        /// Zero Handle is passed as is.
        /// </summary>
        public	UInt32 SetActualPosition(double Position)
        {
            // None of these pass-through calls touches the cached fields or designValue.
            // Properties read while closed therefore do not reflect what they did.
            return		Motion.mAcm_DaqCntSetCounterData(Handle, m_ChannelID, Position);
        }

        /// <summary>
        /// The counter value comes back through the ref argument, and the return value is only the
        /// driver code.
        /// </summary>
        public	UInt32 GetActualPosition(ref	Double Position)
        {
            return	Motion.mAcm_DaqCntGetCounterData(Handle, m_ChannelID, ref Position);
        }

        public	UInt32 SetExtDrivePosition(Double Position)
        {
            return	Motion.mAcm_DaqCntSetExtDriveData(Handle, m_ChannelID, Position);
        }

        public	UInt32	GetExtDrivePosition(ref	Double Position)
        {
            return Motion.mAcm_DaqCntGetExtDriveData(Handle, m_ChannelID, ref Position);
        }

        public	UInt32	TriggerLatch()
        {
            return Motion.mAcm_DaqCntTriggerLatch(Handle, m_ChannelID);
        }

        public	UInt32	SetCmpData(Double CmpPosition)
        {
            return Motion.mAcm_DaqCntSetCmpData(Handle, m_ChannelID, CmpPosition);
        }

        /// <summary>
        /// ArrayCount is passed as given and is not compared with TableArray.Length.
        /// </summary>
        public	UInt32	SetCmpTable(Double[] TableArray, Int32 ArrayCount)
        {
            return Motion.mAcm_DaqCntSetCmpTable(Handle, m_ChannelID, TableArray, ArrayCount);
        }

        public	UInt32	SetCmpAuto(Double Start, Double End, Double Interval)
        {
            // Start, End and Interval go to the driver without any check here.
            return Motion.mAcm_DaqCntSetCmpAuto(Handle, m_ChannelID, Start, End, Interval);
        }

        public	UInt32	GetCmpData(ref   Double CmpPosition)
        {
            return Motion.mAcm_DaqCntGetCmpData(Handle, m_ChannelID, ref CmpPosition);
        }

        public	UInt32	ResetLatch()
        {
            return Motion.mAcm_DaqCntResetLatch(Handle, m_ChannelID);
        }

        /// <summary>
        /// The caller's array and DataCnt go to the driver by reference.
        /// </summary>
        public UInt32	ReadLatchBuffer(double [] LatchDataArray, ref UInt32 DataCnt)
        {
            return Motion.mAcm_DaqCntReadLatchBuffer(Handle, m_ChannelID, LatchDataArray, ref DataCnt);
        }

        public UInt32 ResetLatchBuffer()
        {
            // This issues the same driver call, mAcm_DaqCntResetLatch, as ResetLatch above.
            return Motion.mAcm_DaqCntResetLatch(Handle, m_ChannelID);
        }

        public UInt32	GetLatchBufferStatus(ref UInt32 RemainCnt, ref UInt32 SpaceCnt)
        {
            // Both counts are filled in by the driver through the ref arguments, and the caller
            // should read them only after checking the returned code.
            return Motion.mAcm_DaqCntGetLatchBufferStatus(Handle, m_ChannelID, ref RemainCnt, ref SpaceCnt);
        }

        #endregion

        #region " Configuration File Operations "

        /// <summary>
        /// Wrapper over the Win32 private profile functions. A failed write throws IOException,
        /// which SaveConfig reports as ERR_ConfigFile.
        /// </summary>
        public class	IniFile
        {
            /// <summary>
            /// Set by the constructor, this field is passed unchanged to Windows on every read and
            /// write. Since it is public, changing it redirects later calls to another file.
            /// </summary>
            public  string path;
            [System.Runtime.InteropServices.DllImport("kernel32")]
            private static extern long WritePrivateProfileString(string section, string key, string val, string filepath);
            [System.Runtime.InteropServices.DllImport("kernel32")]
            private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filepath);
            public IniFile(string	INIPath)
            {
                // Windows looks for a path with no directory part in the Windows directory, not
                // the working directory.
                path = INIPath;
            }
            public void	 IniWriteValue(string Section, string Key, string Value)
            {
                // A zero return from WritePrivateProfileString means the write failed, and the
                // exception lets the caller stop at the first key that could not be written.
                if ((int)WritePrivateProfileString(Section, Key, Value, this.path) == 0)
                {
                    throw new IOException("Writing to the configuration file failed.");
                }
            }

            public string	IniReadValue(string Section, string Key)
            {
                // The 255-character buffer holds at most 254 characters, so longer values are
                // truncated. A missing key or section returns the empty default, which LoadConfig
                // treats as invalid.
                System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
                // The value, or the empty default, is copied into temp. The character count the
                // API returns is not used.
                GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
                return temp.ToString();
            }
        }
        /// <summary>
        /// <para>Saves the motion axis configuration to a file.</para>
        /// </summary>
        /// <param name="ConfigPath">Full path of the configuration file.</param>
        /// <param name="SectionName">The section name of the motion axis configuration in this file.</param>
        public UInt32	SaveConfig(String ConfigPath, String SectionName)
        {
            // Requires an opened counter; otherwise it returns ERR_DeviceHandleInvalid and nothing
            // is written. Every value is read through its getter, so it comes from the device.
            // Unsupported features are written as their fallback, e.g. 1 for ExtPulseNum and
            // UInt32.MaxValue for LatchBufMinDist.
            if ( MotionDevice != null && Handle != System.IntPtr.Zero)
            {				
                // Each key is written in its own call, so an exception midway leaves the keys
                // written before it in the file.
                try
                {
                    // Constructing the wrapper does not touch the file. Windows creates the file
                    // on the first write if it does not yet exist.
                    IniFile pFile = new	IniFile(ConfigPath);

                    // These key names must match those read in LoadConfig; PlsInMde and LatchEn
                    // differ from their property names.
                    pFile.IniWriteValue(SectionName, "PlsInMde",		((UInt32)PulseInMode).ToString());
                    // Enum properties are cast to UInt32 and plain ones written with ToString(),
                    // so every stored value is a decimal integer that LoadConfig can hand to
                    // Convert.ToUInt32.
                    pFile.IniWriteValue(SectionName, "PlsInLogic",		((UInt32)PulseInLogic).ToString());
                    pFile.IniWriteValue(SectionName, "PlsInMaxFreq",	((UInt32)PulseInMaxFreq).ToString());

                    // The latch keys are written before the external drive and compare keys. Their
                    // order in the file has no effect, because LoadConfig looks each key up by
                    // name.
                    pFile.IniWriteValue(SectionName, "LatchEn",			((UInt32)LatchEnable).ToString());
                    pFile.IniWriteValue(SectionName, "LatchLogic",		((UInt32)LatchLogic).ToString());
                    pFile.IniWriteValue(SectionName, "LatchBufMinDist",	LatchBufMinDist.ToString());
                    pFile.IniWriteValue(SectionName, "LatchBufEdge",	((UInt32)LatchBufEdge).ToString());


                    pFile.IniWriteValue(SectionName, "ExtPulseInMode",	 ((UInt32)ExtPulseInMode).ToString());
                    pFile.IniWriteValue(SectionName, "ExtPulseNum",				ExtPulseNum.ToString());

                    pFile.IniWriteValue(SectionName, "CmpDoEnable",		((UInt32)CmpDoEnable).ToString());
                    pFile.IniWriteValue(SectionName, "CmpDoOutputMode",	((UInt32)CmpDoOutputMode).ToString());
                    pFile.IniWriteValue(SectionName, "CmpDoLogic",		((UInt32)CmpDoLogic).ToString());
                    pFile.IniWriteValue(SectionName, "CmpDoPulseWidth",			CmpDoPulseWidth.ToString());
                    pFile.IniWriteValue(SectionName, "CmpDoLinkPulseIn",		CmpDoLinkPulseIn.ToString());
                    pFile.IniWriteValue(SectionName, "MultiCmpDeviation",		MultiCmpDeviation.ToString());


                    // The shared result field carries the return value, overwriting the last
                    // setter code.
                    result				= (UInt32)ErrorCode.SUCCESS;
                }
                catch(Exception)
                {
                    // Any exception raised in the try block is reported as this single code, and
                    // whatever was written before it stays in the file.
                    result	= (UInt32)ErrorCode.ERR_ConfigFile;
                }
            }
            else
            {
                return	(UInt32)ErrorCode.ERR_DeviceHandleInvalid;
            }
            // This returns the code just stored in the shared result field by either the try or
            // the catch branch.
            return result;

        }

        /// <summary>
        /// Builds a number string of at most 20 characters. With 12.5, iValue is 12 and dNum is
        /// 0.5; ".5" is appended to "12", giving "12.5". Results of 16 characters or fewer return
        /// dValue.ToString() instead. Those of 17 to 20 characters come back as built, and longer
        /// ones are cut to the first 20. For a whole number dNum is 0, and Substring(1) of "0" is
        /// empty.
        /// </summary>
        private string DoubleToString(Double dValue)
        {
            // Math.Floor rounds toward negative infinity, so for -1.25 iValue is -2 and dNum is
            // 0.75. The built text "-2.75" has 5 characters, so the method returns
            // dValue.ToString(), "-1.25".
            Double iValue = Math.Floor(dValue);
            Double dNum = dValue - iValue;
            // Substring(1) drops the leading "0" of the fraction text; for example 0.75 gives
            // ".75", which is appended directly after the whole part.
            string strdNum = dNum.ToString().Substring(1);
            
            string strValue = iValue.ToString() + strdNum;
            if(strValue.Length <= 16)
            {
                return dValue.ToString();
            }
            if(strValue.Length <= 20)
            {
                return strValue;
            }
            return strValue.Substring(0, 20);
        }

        /// <summary>
        /// <para>Loads the motion axis configuration from a file.</para>
        /// </summary>
        /// <param name="ConfigPath">Full path of the configuration file.</param>
        /// <param name="SectionName">The section name of the motion axis configuration in this file.</param>
        public UInt32	LoadConfig(String ConfigPath, String SectionName)
        {
            // Requires an opened counter, otherwise it returns ERR_DeviceHandleInvalid. Keys are
            // applied one at a time as they are read. An invalid or empty key returns its error
            // after all earlier keys have already gone through their setters, and nothing is
            // rolled back. Text that is not a non-negative integer makes Convert throw, and the
            // catch turns that into ERR_ConfigFile.
            if ( MotionDevice != null && Handle != System.IntPtr.Zero)
            {
                // A missing file is reported up front, since every read would otherwise return the
                // empty default.
                if (!File.Exists(ConfigPath))
                {
                    return	(UInt32)ErrorCode.ERR_ConfigFile;
                }
                try
                {
                    IniFile pFile = new	IniFile(ConfigPath);
                    // Every key is read twice, once into temp for validation and again for the
                    // assignment. The file is therefore read twice per key, and a change to the
                    // file in between would go unchecked.
                    string temp = pFile.IniReadValue (SectionName, "PlsInMde").ToString();
                    // The mode is accepted only if each of its set bits is also set in
                    // FtPulseInModeMap. With a map of 15, a value of 4 gives 4|15 = 15, which is
                    // not above 15, so it passes. A value of 16 gives 16|15 = 31, so it fails. A
                    // map of 0 admits only 0.
                    if( temp  == "" || (Convert.ToUInt32(temp) | FtPulseInModeMap) > FtPulseInModeMap )				
                    {
                        return	(UInt32)ErrorCode.ERR_InvalidPulseInMode;
                    }                    
                    // Assigning through PulseInMode runs its setter. That setter writes the device
                    // and updates designValue on success, or shows a message box on failure
                    // without stopping the load.
                    this.PulseInMode	    = (DevPulseInMode)Convert.ToUInt32(pFile.IniReadValue (SectionName, "PlsInMde"));
                    
                    temp = pFile.IniReadValue (SectionName, "PlsInLogic").ToString();
                    // Enum keys accept values from 0 up to the numeric value of their NoSupport
                    // member, NoSupport included.
                    if( temp  == "" || Convert.ToUInt32(temp) > (UInt32)PulseInLogic.NoSupport|| Convert.ToInt32(temp) < 0 )				
                    {
                        return	(UInt32)ErrorCode.ERR_InvalidPulseInLogic;
                    }
                    this.PulseInLogic	    = (PulseInLogic)Convert.ToUInt32(pFile.IniReadValue (SectionName, "PlsInLogic"));
                    temp = pFile.IniReadValue (SectionName, "PlsInMaxFreq").ToString();
                    // Accepts 0 to 4.
                    if( temp  == "" || Convert.ToUInt32(temp) > 4 || Convert.ToInt32(temp) < 0 )				
                    {
                        return	(UInt32)ErrorCode.ERR_InvalidPulseInMaxFreq;
                    }                    
                    this.PulseInMaxFreq	    = (DevPulseInMaxFreq)Convert.ToUInt32(pFile.IniReadValue (SectionName, "PlsInMaxFreq"));

                    temp = pFile.IniReadValue (SectionName, "ExtPulseInMode").ToString();
                    if( temp  == "" || Convert.ToUInt32(temp) > (UInt32)ExtPulseInMode.NoSupport || Convert.ToInt32(temp) < 0 )				
                    {
                        return	(UInt32)ErrorCode.ERR_InvalidExtPulseInMode;
                    }                    
                    // ExtPulseInMode is applied before ExtPulseNum, so the mode reaches the device
                    // before the pulse count.
                    this.ExtPulseInMode	    = (ExtPulseInMode)Convert.ToUInt32(pFile.IniReadValue (SectionName, "ExtPulseInMode"));

                    temp = pFile.IniReadValue (SectionName, "ExtPulseNum").ToString();
                    // Accepts 0 to 10,000; 0 passes here and the ExtPulseNum setter raises it to
                    // 1.
                    if( temp == "" || Convert.ToUInt32(temp) > 10000 || Convert.ToInt32(temp) < 0 )				
                    {
                        return (UInt32)ErrorCode.ERR_InvalidExtPulseNum;
                    }                    
                    ExtPulseNum				= Convert.ToUInt32(pFile.IniReadValue (SectionName, "ExtPulseNum"));



                    // The compare keys follow. CmpDoEnable is applied before the other compare
                    // settings, the same order Open uses.
                    temp = pFile.IniReadValue (SectionName, "CmpDoEnable").ToString();
                    if( temp  == "" || Convert.ToUInt32(temp) > (UInt32)CmpEnable.NoSupport || Convert.ToInt32(temp) < 0 )				
                    {
                        return	(UInt32)ErrorCode.ERR_InvalidCmpDoEnable;
                    }                    
                    this.CmpDoEnable		= (CmpEnable)Convert.ToUInt32(pFile.IniReadValue (SectionName, "CmpDoEnable"));

                    temp = pFile.IniReadValue (SectionName, "CmpDoOutputMode").ToString();
                    if( temp  == "" || Convert.ToUInt32(temp) > (UInt32)CmpPulseMode.NoSupport || Convert.ToInt32(temp) < 0 )				
                    {
                        return	(UInt32)ErrorCode.ERR_InvalidCmpDoOutputMode;
                    }                    
                    this.CmpDoOutputMode  = (CmpPulseMode)Convert.ToUInt32(pFile.IniReadValue (SectionName, "CmpDoOutputMode"));
                    temp = pFile.IniReadValue (SectionName, "CmpDoLogic").ToString();
                    if( temp  == "" || Convert.ToUInt32(temp) > (UInt32)CmpPulseLogic.NoSupport || Convert.ToInt32(temp) < 0 )				
                    {
                        return	(UInt32)ErrorCode.ERR_InvalidCmpDoLogic;
                    }                    
                    this.CmpDoLogic			= (CmpPulseLogic)Convert.ToUInt32(pFile.IniReadValue (SectionName, "CmpDoLogic"));

                    temp = pFile.IniReadValue (SectionName, "CmpDoPulseWidth").ToString();
                    // Accepts 0 to 1,000,000.
                    if( temp  == "" || Convert.ToUInt32(temp) > 1000000 || Convert.ToInt32(temp) < 0 )				
                    {
                        return	(UInt32)ErrorCode.ERR_InvalidCmpDoPulseWidth;
                    }                    
                    CmpDoPulseWidth		= Convert.ToUInt32(pFile.IniReadValue (SectionName, "CmpDoPulseWidth"));					

                    temp = pFile.IniReadValue (SectionName, "CmpDoLinkPulseIn").ToString();
                    if( temp  == "" || Convert.ToUInt32(temp) > (UInt32)CmpEnable.NoSupport  || Convert.ToInt32(temp) < 0 )				
                    {
                        return	(UInt32)ErrorCode.ERR_InvalidCmpDoLogic;
                    }                    
                    CmpDoLinkPulseIn		= Convert.ToUInt32(pFile.IniReadValue (SectionName, "CmpDoLinkPulseIn"));


                    temp = pFile.IniReadValue (SectionName, "MultiCmpDeviation").ToString();
                    // Accepts 0 to 65535.
                    if( temp  == "" || Convert.ToUInt32(temp) > 65535 || Convert.ToInt32(temp) < 0 )				
                    {
                        return	(UInt32)ErrorCode.ERR_InvalidMultiCmpDeviation;
                    }                    
                    MultiCmpDeviation		= Convert.ToUInt32(pFile.IniReadValue (SectionName, "MultiCmpDeviation"));


                    temp = pFile.IniReadValue (SectionName, "LatchLogic").ToString();
                    if( temp  == "" || Convert.ToUInt32(temp) > (UInt32)LatchLogic.NoSupport || Convert.ToInt32(temp) < 0 )				
                    {
                        return	(UInt32)ErrorCode.ERR_InvalidLatchLogic;
                    }                    
                    LatchLogic			= (LatchLogic)Convert.ToUInt32(pFile.IniReadValue (SectionName, "LatchLogic"));

                    temp = pFile.IniReadValue (SectionName, "LatchBufMinDist").ToString();
                    // Only emptiness is checked, so any value up to UInt32.MaxValue is accepted.
                    if( temp  == "" )				
                    {
                        return	(UInt32)ErrorCode.ERR_InvalidLatchBufMinDist;
                    }                    
                    // The UInt32.MaxValue that SaveConfig writes for an unsupported LatchBuf
                    // passes this check. It reaches the setter, which stores it but skips the
                    // device write because the LatchBuf bit is missing.
                    LatchBufMinDist		= Convert.ToUInt32(pFile.IniReadValue (SectionName, "LatchBufMinDist"));

                    temp = pFile.IniReadValue (SectionName, "LatchBufEdge").ToString();
                    if( temp  == "" || Convert.ToUInt32(temp) > (UInt32)LatchBufEdge.NoSupport || Convert.ToInt32(temp) < 0 )				
                    {
                        return	(UInt32)ErrorCode.ERR_InvalidLatchBufEdge;
                    }                    
                    LatchBufEdge			= (LatchBufEdge)Convert.ToUInt32(pFile.IniReadValue (SectionName, "LatchBufEdge"));

                    // LatchEn is applied last, after the other latch settings have been written.
                    temp = pFile.IniReadValue (SectionName, "LatchEn").ToString();
                    if( temp  == "" || Convert.ToUInt32(temp) > (UInt32)LatchEnable.NoSupport || Convert.ToInt32(temp) < 0 )				
                    {
                        return	(UInt32)ErrorCode.ERR_InvalidLatchEnable;
                    }                    
                    LatchEnable			= (LatchEnable)Convert.ToUInt32(pFile.IniReadValue (SectionName, "LatchEn"));




                    // Setters report device failures only by a message box and never throw. So 0
                    // is returned here even when the driver rejected some of the writes above.
                    return 0;
                }
                catch(Exception)
                {
                    // Format errors and overflows from Convert land here, as does any other
                    // exception raised in the try block. Settings applied before the failing key
                    // stay in effect.
                    return (UInt32)ErrorCode.ERR_ConfigFile;

                }						
            }
            else
            {
                return  (UInt32)ErrorCode.ERR_DeviceHandleInvalid;
            }
        }


        #endregion " Configuration File Operations "

        #region " Component Code "
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the components container is disposed; Handle is not cleared here.
            if( disposing )
            {
                // This holds the Container built in InitializeComponent, and disposing it disposes
                // whatever was added to it.
                if( components != null )
                    components.Dispose();
            }
            // When disposing, the base Component call removes this component from the container it
            // was added to and raises the Disposed event.
            base.Dispose( disposing );
        }


        #region " Component Designer generated code "
        /// <summary>
        /// Both constructors call this before InitializeDesignValue, so components always exists
        /// once construction finishes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        private System.ComponentModel.IContainer	components = null;
        #endregion


        #endregion " Component Code "
        #endregion " Operations "
    }
}
