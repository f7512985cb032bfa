/*
 * Connects one motion axis component to the Advantech Motion library and to an INI configuration
 * file. The nested IniFile class reads and writes single values through the Windows profile-string
 * functions, keeping nothing but a file path. Seven axis events share one pattern: add and remove
 * are synchronized and store combined delegates in handler fields, and internal On* methods raise
 * them. The DI/DO wrappers pass the component's Handle to the Motion library and return its uint
 * result code without throwing. The private DesignValue struct holds one field per axis setting,
 * and three EventArgs classes carry data for group events.
 */
namespace Advantech.MotionComponent
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Text;
	using System.Windows.Forms;
	using Advantech.Motion;

	public partial class Axis : Component
	{
	    /// <summary>
	    /// Holds only the file path; each read or write passes that path to Windows, so no file
	    /// content is cached between calls and edits made by other programs are seen on the next
	    /// read.
	    /// </summary>
	    public class IniFile
	    {
	        /// <summary>
	        /// Public and writable, so changing it redirects every later read and write; Windows
	        /// looks up a bare file name without a full path in the Windows directory rather than
	        /// the working directory.
	        /// </summary>
	        public string path;
	
	        public IniFile(string INIPath)
	        {
	            this.path = INIPath;
	        }
	
	        /// <summary>
	        /// No CharSet is given, so the string parameters are marshaled as ANSI and the ANSI
	        /// variants are bound; characters outside the current code page may not survive a round
	        /// trip.
	        /// </summary>
	        [DllImport("kernel32")]
	        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filepath);
	        [DllImport("kernel32")]
	        private static extern long WritePrivateProfileString(string section, string key, string val, string filepath);
	        /// <summary>
	        /// Windows creates the file, section and key if they are missing, so one call to a new
	        /// path yields a file with a single entry.
	        /// </summary>
	        public void IniWriteValue(string Section, string Key, string Value)
	        {
	            // A failed write (bad path, no access) throws, which SaveConfig reports as an error.
	            // A null Key or Value is passed straight to the Windows call.
	            if ((int)WritePrivateProfileString(Section, Key, Value, this.path) == 0)
	                throw new System.IO.IOException("Writing to the configuration file failed.");
	        }
	
	        public string IniReadValue(string Section, string Key)
	        {
	            StringBuilder retVal = new StringBuilder(0xff);
	            // Both the buffer and the size passed are 255 characters, so a longer value is cut
	            // off without error, e.g. a 300-character value comes back as its first 254
	            // characters; a missing file, section or key falls back to the empty default, so
	            // the caller cannot tell a missing key from an empty value.
	            GetPrivateProfileString(Section, Key, "", retVal, 0xff, this.path);
	            return retVal.ToString();
	        }
	    }
	
	    // Events
	    public event LatchBufDoneEventHandler LatchBufDone
	    {
	        // Synchronized locks on the Axis instance, so concurrent add and remove calls cannot
	        // lose a handler; subscribing the same handler twice adds it twice and it then runs
	        // twice per raise.
	        [MethodImpl(MethodImplOptions.Synchronized)]
	        add
	        {
	            this.m_LatchBufDoneHandler = (LatchBufDoneEventHandler) Delegate.Combine(this.m_LatchBufDoneHandler, value);
	        }
	        [MethodImpl(MethodImplOptions.Synchronized)]
	        remove
	        {
	            // Delegate.Remove drops only the last matching entry and leaves the field
	            // unchanged if the handler was never added; removing the last handler sets the
	            // field to null, which OnLatchBufDone checks for.
	            this.m_LatchBufDoneHandler = (LatchBufDoneEventHandler) Delegate.Remove(this.m_LatchBufDoneHandler, value);
	        }
	    }
	
	    /// <summary>
	    /// Uses the same locking and combine/remove pattern as LatchBufDone, with its own handler
	    /// field, so subscribers of different events never affect each other.
	    /// </summary>
	    public event ErrorStopEventHandler ErrorStop
	    {
	        [MethodImpl(MethodImplOptions.Synchronized)]
	        add
	        {
	            this.m_ErrorStopHandler = (ErrorStopEventHandler) Delegate.Combine(this.m_ErrorStopHandler, value);
	        }
	        [MethodImpl(MethodImplOptions.Synchronized)]
	        remove
	        {
	            this.m_ErrorStopHandler = (ErrorStopEventHandler) Delegate.Remove(this.m_ErrorStopHandler, value);
	        }
	    }
	
	    public event MotionDoneEventHandler MotionDone
	    {
	        [MethodImpl(MethodImplOptions.Synchronized)]
	        add
	        {
	            this.m_MotionDoneHandler = (MotionDoneEventHandler) Delegate.Combine(this.m_MotionDoneHandler, value);
	        }
	        [MethodImpl(MethodImplOptions.Synchronized)]
	        remove
	        {
	            this.m_MotionDoneHandler = (MotionDoneEventHandler) Delegate.Remove(this.m_MotionDoneHandler, value);
	        }
	    }
	
	    public event PositionCompareEventHandler PositionCompare
	    {
	        [MethodImpl(MethodImplOptions.Synchronized)]
	        add
	        {
	            this.m_PositionCompareHandler = (PositionCompareEventHandler) Delegate.Combine(this.m_PositionCompareHandler, value);
	        }
	        [MethodImpl(MethodImplOptions.Synchronized)]
	        remove
	        {
	            this.m_PositionCompareHandler = (PositionCompareEventHandler) Delegate.Remove(this.m_PositionCompareHandler, value);
	        }
	    }
	
	    public event PositionLatchEventHandler PositionLatch
	    {
	        [MethodImpl(MethodImplOptions.Synchronized)]
	        add
	        {
	            this.m_PositionLatchHandler = (PositionLatchEventHandler) Delegate.Combine(this.m_PositionLatchHandler, value);
	        }
	        [MethodImpl(MethodImplOptions.Synchronized)]
	        remove
	        {
	            this.m_PositionLatchHandler = (PositionLatchEventHandler) Delegate.Remove(this.m_PositionLatchHandler, value);
	        }
	    }
	
	    public event VelHighEndEventHandler VelHighEnd
	    {
	        [MethodImpl(MethodImplOptions.Synchronized)]
	        add
	        {
	            this.m_VelHighEndHandler = (VelHighEndEventHandler) Delegate.Combine(this.m_VelHighEndHandler, value);
	        }
	        [MethodImpl(MethodImplOptions.Synchronized)]
	        remove
	        {
	            this.m_VelHighEndHandler = (VelHighEndEventHandler) Delegate.Remove(this.m_VelHighEndHandler, value);
	        }
	    }
	
	    public event VelHighStartEventHandler VelHighStart
	    {
	        [MethodImpl(MethodImplOptions.Synchronized)]
	        add
	        {
	            this.m_VelHighStartHandler = (VelHighStartEventHandler) Delegate.Combine(this.m_VelHighStartHandler, value);
	        }
	        [MethodImpl(MethodImplOptions.Synchronized)]
	        remove
	        {
	            this.m_VelHighStartHandler = (VelHighStartEventHandler) Delegate.Remove(this.m_VelHighStartHandler, value);
	        }
	    }
	
	    /// <summary>
	    /// Copies the field into a local before the null check, so a concurrent remove that sets
	    /// the field to null between check and call cannot cause a NullReferenceException. Handlers
	    /// run synchronously on the calling thread; if one throws, later handlers are skipped and
	    /// the exception reaches the caller.
	    /// </summary>
	    internal virtual void OnLatchBufDone(LatchBufDoneEventArgs e)
	    {
	        LatchBufDoneEventHandler latchBufDone = this.m_LatchBufDoneHandler;
	        if (latchBufDone != null)
	        {
	            latchBufDone(this, e);
	        }
	    }
	
	    /// <summary>
	    /// Same snapshot-then-invoke pattern as OnLatchBufDone; being internal virtual, it can be
	    /// overridden only by a subclass in the same assembly.
	    /// </summary>
	    internal virtual void OnErrorStop(ErrorStopEventArgs e)
	    {
	        ErrorStopEventHandler errorStop = this.m_ErrorStopHandler;
	        if (errorStop != null)
	        {
	            errorStop(this, e);
	        }
	    }
	
	    internal virtual void OnMotionDone(MotionDoneEventArgs e)
	    {
	        MotionDoneEventHandler motionDone = this.m_MotionDoneHandler;
	        if (motionDone != null)
	        {
	            motionDone(this, e);
	        }
	    }
	
	    internal virtual void OnPositionCompare(PositionCompareEventArgs e)
	    {
	        PositionCompareEventHandler positionCompare = this.m_PositionCompareHandler;
	        if (positionCompare != null)
	        {
	            positionCompare(this, e);
	        }
	    }
	
	    internal virtual void OnPositionLatch(PositionLatchEventArgs e)
	    {
	        PositionLatchEventHandler positionLatch = this.m_PositionLatchHandler;
	        if (positionLatch != null)
	        {
	            positionLatch(this, e);
	        }
	    }
	
	    internal virtual void OnVelHighEnd(VelHighEndEventArgs e)
	    {
	        VelHighEndEventHandler velHighEnd = this.m_VelHighEndHandler;
	        if (velHighEnd != null)
	        {
	            velHighEnd(this, e);
	        }
	    }
	
	    internal virtual void OnVelHighStart(VelHighStartEventArgs e)
	    {
	        VelHighStartEventHandler velHighStart = this.m_VelHighStartHandler;
	        if (velHighStart != null)
	        {
	            velHighStart(this, e);
	        }
	    }
	
	    /// <summary>
	    /// The port byte is returned through the ref parameter and the result code is the only
	    /// error signal, so callers must check the code before using ByteData.
	    /// </summary>
	    public uint DiGetByte(ushort DiPort, ref byte ByteData)
	    {
	        return Motion.mAcm_AxDiGetByte(this.Handle, DiPort, ref ByteData);
	    }
	
	    /// <summary>
	    /// Reads back the output port byte through the ref parameter, which is the starting point
	    /// for changing single bits with DoSetByte.
	    /// </summary>
	    public uint DoGetByte(ushort DOPort, ref byte ByteData)
	    {
	        return Motion.mAcm_AxDoGetByte(this.Handle, DOPort, ref ByteData);
	    }
	
	    /// <summary>
	    /// Passes the whole byte at once; to change one bit and keep the others, combine it with
	    /// the value from DoGetByte, e.g. read 0x05, OR with 0x02 and write 0x07.
	    /// </summary>
	    public uint DoSetByte(ushort DOPort, byte ByteData)
	    {
	        return Motion.mAcm_AxDoSetByte(this.Handle, DOPort, ByteData);
	    }
	
	    /// <summary>
	    /// The value goes to the library unchecked, so any range check on DOValue happens in the
	    /// library, whose code is returned.
	    /// </summary>
	    public uint SetCmpDO(uint DOValue)
	    {
	        return Motion.mAcm_AxSetCmpDO(this.Handle, DOValue);
	    }
	
	
	    // Nested Types
	    private struct DesignValue
	    {
	        /// <summary>
	        /// A value type with one field per axis setting, most typed by Motion library enums;
	        /// assigning or passing the struct copies every field, so changes to a copy do not
	        /// reach the original.
	        /// </summary>
	        public uint PPU;
	        public double CfgMaxVel;
	        public double CfgMaxAcc;
	        public double CfgMaxDec;
	        public double CfgMaxJerk;
	        public double VelLow;
	        public double VelHigh;
	        public double Acc;
	        public double Dec;
	        public double Jerk;
	        public PulseInMode PulseInMode;
	        public PulseInLogic PulseInLogic;
	        public PulseInSource PulseInSource;
	        public PulseInMaxFreq PulseInMaxFreq;
	        public PulseOutMode PulseOutMode;
	        public AlarmReact AlarmReact;
	        public AlarmLogic AlarmLogic;
	        public AlarmEnable AlarmEnable;
	        public InPositionEnable InpEnable;
	        public InPositionLogic InpLogic;
	        public ERCLogic ErcLogic;
	        public ERCModeEnable ErcEnableMode;
	        public ERCOnTime ErcOnTime;
	        public ERCOffTime ErcOffTime;
	        public RstLogic RstLogic;
	        public SDLogic SdLogic;
	        public SDEnable SdEnable;
	        public SDReact SdReact;
	        public SDLatch SdLatch;
	        public HLmtEnable ElEnable;
	        public HLmtEnable PelEnable;
	        public HLmtEnable MelEnable;
	        public HLmtLogic ElLogic;
	        public HLmtReact ElReact;
	        public HLmtToleranceEnable PelToleranceEnable;
	        public uint PelToleranceValue;
	        public HLmtToleranceEnable MelToleranceEnable;
	        public uint MelToleranceValue;
	        public SwLmtEnable SwMelEnable;
	        public SwLmtReact SwMelReact;
	        public int SwMelValue;
	        public SwLmtEnable SwPelEnable;
	        public SwLmtReact SwPelReact;
	        public int SwPelValue;
	        public SwLmtToleranceEnable SwPelToleranceEnable;
	        public uint SwPelToleranceValue;
	        public SwLmtToleranceEnable SwMelToleranceEnable;
	        public uint SwMelToleranceValue;
	        public double HomeCrossDistance;
	        public uint HomeAdjustTime;
	        public HomeExSwitchMode HomeExSwitchMode;
	        public ORGLogic OrgLogic;
	        public ORGReact OrgReact;
	        public EZLogic EzLogic;
	        public HomeReset HomeResetEnable;
	        public double HomeOffsetDistance;
	        public double HomeOffsetVel;
	        public BacklashEnable BacklashEnable;
	        public uint BacklashVel;
	        public uint BacklashPulses;
	        public VIBRAEnable VibrationEnable;
	        public uint VibrationReverseTime;
	        public uint VibrationForwardTime;
	        public ExtMasterSrc ExtMasterSrc;
	        public uint ExtPulseNum;
	        public ExtSelEnable ExtSelEnable;
	        /// <summary>
	        /// The only reference-typed field: it can hold any boxed value, and struct copies share
	        /// the same object rather than a separate one.
	        /// </summary>
	        public object ExtPresetNum;
	        public ExtPulseInMode ExtPulseInMode;
	        public AuxOutEnable AuxOutEnable;
	        public uint AuxOutTime;
	        public GenDoEnable GenDoEnable;
	        public CmpSource CompareSource;
	        public CmpMethod CompareMethod;
	        public CmpPulseMode ComparePulseMode;
	        public CmpPulseLogic ComparePulseLogic;
	        public CmpPulseWidth ComparePulseWidth;
	        public uint ComparePulseWidthEx;
	        public uint MultiCmpDeviation;
	        public CmpEnable CompareEnable;
	        public LatchLogic LatchLogic;
	        public LatchEnable LatchEnable;
	        public LatchBufEnable LatchBufEnable;
	        public uint LatchBufMinDist;
	        public uint LatchBufEventNum;
	        public LatchBufSource LatchBufSource;
	        public LatchBufAxisID LatchBufAxisID;
	        public LatchBufEdge LatchBufEdge;
	        public CamDOEnable CamDOEnable;
	        public CamDOLogic CamDOLogic;
	        public int CamDOLoLimit;
	        public int CamDOHiLimit;
	        public CamDOMode CamDOMode;
	        public CamDODir CamDODir;
	        public CamDOCmpSrc CamDOCmpSrc;
	        public uint ModuleRange;
	        public SimStartSource SimStartSource;
	        public IN1StopEnable IN1StopEnable;
	        public IN1StopReact IN1StopReact;
	        public IN1StopLogic IN1StopLogic;
	        public IN2StopEnable IN2StopEnable;
	        public IN2StopReact IN2StopReact;
	        public IN2StopLogic IN2StopLogic;
	        public IN4StopEnable IN4StopEnable;
	        public IN4StopReact IN4StopReact;
	        public IN4StopLogic IN4StopLogic;
	        public IN5StopEnable IN5StopEnable;
	        public IN5StopReact IN5StopReact;
	        public IN5StopLogic IN5StopLogic;
	        public DIFilterTime ALMFilterTime;
	        public DIFilterTime LMTPFilterTime;
	        public DIFilterTime LMTNFilterTime;
	        public DIFilterTime IN1FilterTime;
	        public DIFilterTime IN2FilterTime;
	        public DIFilterTime ORGFilterTime;
	        public DIFilterTime IN4FilterTime;
	        public DIFilterTime IN5FilterTime;
	        public double KillDec;
	        public double GantryMaxDiffValue;
	        public uint PPUDenominator;
	        public PulseOutReverse PulseOutReverse;
	        public uint JogVLTime;
	        public double JogVelLow;
	        public double JogVelHigh;
	        public double JogAcc;
	        public double JogDec;
	        public double JogJerk;
	        public double HomeVelLow;
	        public double HomeVelHigh;
	        public double HomeAcc;
	        public double HomeDec;
	        public double HomeJerk;
	        public double MaxErrorCnt;
	        /// <summary>
	        /// PelLogic and MelLogic share ElLogic's type, so the positive and negative limits can
	        /// each hold a logic setting apart from the shared ElLogic.
	        /// </summary>
	        public HLmtLogic PelLogic;
	        public HLmtLogic MelLogic;
	    }
	}
	
	
	/// <summary>
	/// Gp is internal, so handlers outside this assembly cannot read the group from these arguments
	/// and see only MotionIOStatus.
	/// </summary>
	public class GroupMotionDoneEventArgs : EventArgs
	{
	    internal Group Gp;
	    private uint[] m_MotionIOStatus;
	
	    public GroupMotionDoneEventArgs(Group Group, uint[] MotionIOStatus)
	    {
	        this.Gp = Group;
	        this.m_MotionIOStatus = MotionIOStatus;
	    }

	    /// <summary>
	    /// Returns the array passed to the constructor, not a copy, so a handler that changes an
	    /// element changes it for every later handler and for the creator; a null array is passed
	    /// through unchanged.
	    /// </summary>
	    public uint[] MotionIOStatus
	    {
	        get
	        {
	            return this.m_MotionIOStatus;
	        }
	    }
	}

	/// <summary>
	/// Carries only the internal group reference, so to code outside this assembly it holds no
	/// readable data.
	/// </summary>
	public class GroupVelHighEndEventArgs : EventArgs
	{
	    internal Group Gp;
	
	    public GroupVelHighEndEventArgs(Group VHEndGp)
	    {
	        this.Gp = VHEndGp;
	    }
	}
	
	public class GroupVelHighStartEventArgs : EventArgs
	{
	    internal Group Gp;
	    private double m_GpVelHigh;
	
	    public GroupVelHighStartEventArgs(Group VHStartGp, double GpVelHigh)
	    {
	        this.Gp = VHStartGp;
	        this.m_GpVelHigh = GpVelHigh;
	    }
	
	    /// <summary>
	    /// Returns the value given at construction, so it shows the velocity at the time the
	    /// arguments were built even if the group changes later.
	    /// </summary>
	    public double VelHigh
	    {
	        get
	        {
	            return this.m_GpVelHigh;
	        }
	    }
	}
}
