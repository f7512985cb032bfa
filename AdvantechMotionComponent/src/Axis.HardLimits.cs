/*
 * Exposes an axis's SD-signal and hardware-limit settings as designer properties that either talk
 * to the motion device or keep cached values. Each property first tests a feature bit in FtSdMap
 * or FtHELMap and reads as NotExist when that bit is clear. With a non-zero Handle, the getter
 * reads the device into a private backing field and the setter writes that field, copying it into
 * designValue on success. Without a handle, values live only in the field and designValue. Each
 * ResetX/ShouldSerializeX pair shares one default, which decides what the designer writes out and
 * restores.
 */
namespace Advantech.MotionComponent
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Advantech.Motion;
	using System.Management;
	public partial class Axis : System.ComponentModel.Component
	{
		/// <summary>
		/// Reports whether SdLogic differs from its default, for the designer's serialization: LOW
		/// when the SDLOGIC bit of FtSdMap is set, NotExist when it is clear. For example, with the
		/// bit clear and SdLogic reading NotExist, this returns false and nothing is written out.
		/// </summary>
		public bool ShouldSerializeSdLogic()
		{
			// A bitwise AND of uint values is never negative, so ">0" here and "<=0" elsewhere
			// just test whether the feature bit is set or clear.
			if((FtSdMap & (uint)Advantech.Motion.PT_SupportSdSignal.SDLOGIC)>0)
			{
				if(SdLogic!=Advantech.Motion.SDLogic.LOW) return true;
				else return false;
			}
			else
			{
				if(SdLogic!=Advantech.Motion.SDLogic.NotExist) return true;
				else return false;
			}
		}
		/// <summary>
		/// Gated by the SDENABLE bit of FtSdMap and stored on the device as CFG_AxEnableSd. When
		/// the bit is clear, the getter returns NotExist without touching m_SdEnable or the device.
		/// </summary>
		[Category("SD")]
		[Description("Enables/Disables the SD signal.")]
		public Advantech.Motion.SDEnable SdEnable
		{
			get	
			{
				if((FtSdMap & (uint)Advantech.Motion.PT_SupportSdSignal.SDENABLE)<=0)
					return Advantech.Motion.SDEnable.NotExist;
				else if(Handle!=System.IntPtr.Zero)
				{
					// dataLength is the 4-byte size of the uint being exchanged; it is passed by
					// ref, so the native call may change it.
					uint dataLength = 4;
					// The return code is ignored, so after a failed read the getter returns
					// whatever m_SdEnable holds once the call returns.
					Motion.mAcm_GetProperty(Handle,(uint)PropertyID.CFG_AxEnableSd,ref m_SdEnable,ref dataLength);
					// The uint goes through int into the enum; a C# enum cast never throws, so a
					// device value with no named SDEnable member comes back as an unnamed enum
					// value.
					return (Advantech.Motion.SDEnable)(int)m_SdEnable;
				}
				else
					return (Advantech.Motion.SDEnable)(int)m_SdEnable;
			}
			set
			{
				// The backing field is assigned before any handle or NotExist check, so a skipped
				// or failed write still leaves the requested value cached; with an open handle,
				// the next get replaces it with the device's value.
				m_SdEnable = (uint)value;
				if(Handle!=System.IntPtr.Zero)
				{
					// NotExist only marks an unsupported feature, so it is kept in the field but
					// never sent to the device, and designValue is not touched in that case.
					if(m_SdEnable==(uint)Advantech.Motion.SDEnable.NotExist) return ;
					uint dataLength = 4;
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxEnableSd,ref m_SdEnable,dataLength);
					// Only a successful write updates designValue. DeviceNotInitialized and
					// WarningOperateNotApplicable fail silently; any other code shows a modal
					// error box with the code in hex and as an ErrorCode name.
					// Convert.ToString((int)result,16) prints two's-complement hex, so a result of
					// 0x80000001 appears as 80000001.
					if(result==(uint)ErrorCode.SUCCESS) 
					{
						designValue.SdEnable = value;
						return ;
					}
					else if(result!=(uint)ErrorCode.DeviceNotInitialized && result!=(uint)ErrorCode.WarningOperateNotApplicable)
						MessageBox.Show("Set SdEnable="+m_SdEnable.ToString()+
						" failed with Error Code[0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)result,
						"Advantech Motion Component",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error,
						MessageBoxDefaultButton.Button1);
				}
				else
				{
					// With no handle there is nothing to write to, so the value, NotExist
					// included, is recorded as the design-time value unconditionally.
					designValue.SdEnable = value;
				}
			}
		}
		/// <summary>
		/// Restores the default that ShouldSerializeSdEnable compares against: NotExist without
		/// SDENABLE support, ENABLE with it. The assignment goes through the setter, so with an
		/// open handle ENABLE is written to the device immediately.
		/// </summary>
		public void ResetSdEnable()
		{
			if((FtSdMap & (uint)Advantech.Motion.PT_SupportSdSignal.SDENABLE)<=0)
				SdEnable = Advantech.Motion.SDEnable.NotExist;
			else
				SdEnable = Advantech.Motion.SDEnable.ENABLE;
		}

		/// <summary>
		/// Reads SdEnable through its getter, which queries the device when Handle is set, and
		/// returns true only when that differs from the default chosen by ResetSdEnable.
		/// </summary>
		public bool ShouldSerializeSdEnable()
		{
            if((FtSdMap & (uint)Advantech.Motion.PT_SupportSdSignal.SDENABLE)>0)
			{
				if(SdEnable!=Advantech.Motion.SDEnable.ENABLE) return true;
				else return false;
			}
			else
			{
				if(SdEnable!=Advantech.Motion.SDEnable.NotExist) return true;
				else return false;
			}
		}
		/// <summary>
		/// Same get/set pattern as SdEnable, gated by the SDREACT bit and stored on the device as
		/// CFG_AxSdStopMode.
		/// </summary>
		[Category("SD")]
		[Description("Sets the reacting mode for SD signal.")]
				public Advantech.Motion.SDReact SdReact
		{
			get
			{
				if((FtSdMap & (uint)Advantech.Motion.PT_SupportSdSignal.SDREACT)<=0)
					return Advantech.Motion.SDReact.NotExist;
				else if(Handle!=System.IntPtr.Zero)
				{
					uint dataLength = 4;
					// As in every getter here, the read's return code is ignored and the field's
					// content after the call is returned.
					Motion.mAcm_GetProperty(Handle,(uint)PropertyID.CFG_AxSdStopMode,ref m_SdReact,ref dataLength);
					return (Advantech.Motion.SDReact)(int)m_SdReact;
				}
				else
					return (Advantech.Motion.SDReact)(int)m_SdReact;
			}
			set
			{
				// Cached first, as in SdEnable, so a failed or skipped write still changes what
				// the no-handle getter returns.
				m_SdReact = (uint)value;
				if(Handle!=System.IntPtr.Zero)
				{
					if(m_SdReact==(uint)Advantech.Motion.SDReact.NotExist) return ;
					uint dataLength = 4;
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxSdStopMode,ref m_SdReact,dataLength);
					if(result==(uint)ErrorCode.SUCCESS) 
					{
						// Unlike SdEnable, the success branch does not return early, but nothing
						// follows the if/else, so the outcome is the same.
						designValue.SdReact = value;
					}
					else if(result!=(uint)ErrorCode.DeviceNotInitialized && result!=(uint)ErrorCode.WarningOperateNotApplicable)
						MessageBox.Show("Set SdReact="+m_SdReact.ToString()+
						" failed with Error Code[0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)result,
						"Advantech Motion Component",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error,
						MessageBoxDefaultButton.Button1);
				}
				else
				{
					// Without a handle, the value goes straight to designValue, NotExist included.
					designValue.SdReact = value;
				}
			}
		}
		/// <summary>
		/// The supported default is SD_DEC, and ShouldSerializeSdReact uses the same value.
		/// </summary>
		public void ResetSdReact()
		{
			if((FtSdMap & (uint)Advantech.Motion.PT_SupportSdSignal.SDREACT)<=0)
				SdReact = Advantech.Motion.SDReact.NotExist;
			else
				SdReact = Advantech.Motion.SDReact.SD_DEC;
		}

		/// <summary>
		/// With SDREACT support and the device reporting SD_DEC, this returns false; any other
		/// reaction returns true and is written out. Without support, the getter yields NotExist,
		/// so the result is false.
		/// </summary>
		public bool ShouldSerializeSdReact()
		{
			if((FtSdMap & (uint)Advantech.Motion.PT_SupportSdSignal.SDREACT)>0)
			{
				if(SdReact!=Advantech.Motion.SDReact.SD_DEC) return true;
				else return false;
			}
			else
			{
				if(SdReact!=Advantech.Motion.SDReact.NotExist) return true;
				else return false;
			}
		}
		/// <summary>
		/// Gated by the SDLATCH bit of FtSdMap and stored on the device as CFG_AxSdLatchControl;
		/// the default is NOT_LATCHED.
		/// </summary>
		[Category("SD")]
		[Description("Sets the latch control for SD signal.")]
		public Advantech.Motion.SDLatch SdLatch
		{
			get
			{
				// A clear SDLATCH bit short-circuits to NotExist, so m_SdLatch is neither read nor
				// refreshed in that case.
				if((FtSdMap & (uint)Advantech.Motion.PT_SupportSdSignal.SDLATCH)<=0)
					return Advantech.Motion.SDLatch.NotExist;
				else if(Handle!=System.IntPtr.Zero)
				{
					uint dataLength = 4;
					Motion.mAcm_GetProperty(Handle,(uint)PropertyID.CFG_AxSdLatchControl,ref m_SdLatch,ref dataLength);
					return (Advantech.Motion.SDLatch)(int)m_SdLatch;
				}
				else
					return (Advantech.Motion.SDLatch)(int)m_SdLatch;
			}
			set
			{
				// Cached before the handle check, so with no handle this value is what the getter
				// returns later.
				m_SdLatch = (uint)value;
				if(Handle!=System.IntPtr.Zero)
				{
					if(m_SdLatch==(uint)Advantech.Motion.SDLatch.NotExist) return ;
					uint dataLength = 4;
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxSdLatchControl,ref m_SdLatch,dataLength);
					if(result==(uint)ErrorCode.SUCCESS) 
					{
						designValue.SdLatch = value;
					}
					else if(result!=(uint)ErrorCode.DeviceNotInitialized && result!=(uint)ErrorCode.WarningOperateNotApplicable)
						MessageBox.Show("Set SdLatch="+m_SdLatch.ToString()+
						" failed with Error Code[0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)result,
						"Advantech Motion Component",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error,
						MessageBoxDefaultButton.Button1);
				}
				else
				{
					designValue.SdLatch = value;
				}
			}
		}
		/// <summary>
		/// Assigns through the setter, so with an open handle and SDLATCH support, NOT_LATCHED is
		/// written to the device; without support, NotExist is cached but not sent.
		/// </summary>
		public void ResetSdLatch()
		{
			if((FtSdMap & (uint)Advantech.Motion.PT_SupportSdSignal.SDLATCH)<=0)
				SdLatch = Advantech.Motion.SDLatch.NotExist;
			else
				SdLatch = Advantech.Motion.SDLatch.NOT_LATCHED;
		}

		/// <summary>
		/// True only when SdLatch, as read now, differs from the default ResetSdLatch assigns for
		/// the current FtSdMap.
		/// </summary>
		public bool ShouldSerializeSdLatch()
		{
			if((FtSdMap & (uint)Advantech.Motion.PT_SupportSdSignal.SDLATCH)>0)
			{
				if(SdLatch!=Advantech.Motion.SDLatch.NOT_LATCHED) return true;
				else return false;
			}
			else
			{
				if(SdLatch!=Advantech.Motion.SDLatch.NotExist) return true;
				else return false;
			}
		}
		/// <summary>
		/// Master switch for the hardware limits, gated by the ELEnable bit of FtHELMap and stored
		/// as CFG_AxEnableHardwareLimitEnable. The same bit also gates MelEnable and PelEnable.
		/// </summary>
		[Description("Enables/Disables the hardware limit signal.")]
		[Category("HLMT")]
		public Advantech.Motion.HLmtEnable ElEnable
		{
			get
			{
				if((FtHELMap & (uint)PT_SupportPosLimit.ELEnable)<=0)
					return Advantech.Motion.HLmtEnable.NotExist;
				else if(Handle!=System.IntPtr.Zero)
				{
					uint dataLength = 4;
					Motion.mAcm_GetProperty(Handle,(uint)PropertyID.CFG_AxEnableHardwareLimitEnable,ref m_ElEnable,ref dataLength);
					return (Advantech.Motion.HLmtEnable)(int)m_ElEnable;
				}
				else
					return (Advantech.Motion.HLmtEnable)(int)m_ElEnable;
			}
			set
			{
				// Cached first, so with a closed handle this field is what later gets return.
				m_ElEnable = (uint)value;
				if(Handle!=System.IntPtr.Zero)
				{
					// NotExist is never sent to the device; the early return also leaves
					// designValue unchanged.
					if(m_ElEnable==(uint)Advantech.Motion.HLmtEnable.NotExist) return;
					uint dataLength = 4;
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxEnableHardwareLimitEnable,ref m_ElEnable,dataLength);
					if(result==(uint)ErrorCode.SUCCESS)
					{
						designValue.ElEnable = value;
					}
					else if(result!=(uint)ErrorCode.DeviceNotInitialized && result!=(uint)ErrorCode.WarningOperateNotApplicable)
						MessageBox.Show("Set ElEnable="+this.ElEnable.ToString()+
						" failed with Error Code[0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)result,
						"Advantech Motion Component",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error,
						MessageBoxDefaultButton.Button1);
				}else
				{
					designValue.ElEnable = value;
				}
			}
		}

		/// <summary>
		/// Default ENABLE when the ELEnable bit is set, NotExist otherwise; ShouldSerializeElEnable
		/// uses the same pair.
		/// </summary>
		public void ResetElEnable()
		{
			if((FtHELMap & (uint)PT_SupportPosLimit.ELEnable)<=0)
				ElEnable = Advantech.Motion.HLmtEnable.NotExist;
			else
				ElEnable = Advantech.Motion.HLmtEnable.ENABLE;
		}

		/// <summary>
		/// Example: with ELEnable support and the device reporting DISABLE, this returns true and
		/// DISABLE is serialized.
		/// </summary>
		public bool ShouldSerializeElEnable()
		{

			if((FtHELMap & (uint)PT_SupportPosLimit.ELEnable)>0)
			{
				if(ElEnable!=Advantech.Motion.HLmtEnable.ENABLE) return true;
				else return false;
			}
			else
			{
				if(ElEnable!=Advantech.Motion.HLmtEnable.NotExist) return true;
				else return false;
			}
		}
		/// <summary>
		/// Per-side enable for the negative limit, stored as
		/// CFG_AxEnableNegativeHardwareLimitEnable. It shares the ELEnable support bit with
		/// ElEnable, but its default is DISABLE rather than ENABLE.
		/// </summary>
		[Category("HLMT")]
		[Description("Enables/Disables the negative hardware limit for this axis.")]
		public Advantech.Motion.HLmtEnable MelEnable
		{
			get
			{
				if((FtHELMap & (uint)PT_SupportPosLimit.ELEnable)<=0)
					return Advantech.Motion.HLmtEnable.NotExist;
				else if(Handle!=System.IntPtr.Zero)
				{
					uint dataLength = 4;
					Motion.mAcm_GetProperty(Handle,(uint)PropertyID.CFG_AxEnableNegativeHardwareLimitEnable,ref m_MelEnable,ref dataLength);
					return (Advantech.Motion.HLmtEnable)(int)m_MelEnable;
				}
				else
					return (Advantech.Motion.HLmtEnable)(int)m_MelEnable;
			}
			set
			{
				// Assigned before the handle check, like every setter in this class.
				m_MelEnable = (uint)value;
				if(Handle!=System.IntPtr.Zero)
				{
					if(m_MelEnable==(uint)Advantech.Motion.HLmtEnable.NotExist) return;
					uint dataLength = 4;
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxEnableNegativeHardwareLimitEnable,ref m_MelEnable,dataLength);
					if(result==(uint)ErrorCode.SUCCESS)
					{
						designValue.MelEnable = value;
					}
					else if(result!=(uint)ErrorCode.DeviceNotInitialized && result!=(uint)ErrorCode.WarningOperateNotApplicable)
						MessageBox.Show("Set MelEnable="+m_MelEnable.ToString()+
						" failed with Error Code[0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)result,
						"Advantech Motion Component",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error,
						MessageBoxDefaultButton.Button1);
				}else
				{
					designValue.MelEnable = value;
				}
			}
		}

		/// <summary>
		/// Default DISABLE when the ELEnable bit is set, NotExist otherwise; the assignment reaches
		/// the device if Handle is open.
		/// </summary>
		public void ResetMelEnable()
		{
			if((FtHELMap & (uint)PT_SupportPosLimit.ELEnable)<=0)
				MelEnable = Advantech.Motion.HLmtEnable.NotExist;
			else
				MelEnable = Advantech.Motion.HLmtEnable.DISABLE;
		}

		/// <summary>
		/// With ELEnable support, any value other than DISABLE, for example ENABLE, makes this
		/// return true.
		/// </summary>
		public bool ShouldSerializeMelEnable()
		{

			if((FtHELMap & (uint)PT_SupportPosLimit.ELEnable)>0)
			{
				if(MelEnable!=Advantech.Motion.HLmtEnable.DISABLE) return true;
				else return false;
			}
			else
			{
				if(MelEnable!=Advantech.Motion.HLmtEnable.NotExist) return true;
				else return false;
			}
		}
		/// <summary>
		/// Per-side enable for the positive limit, stored as
		/// CFG_AxEnablePositiveHardwareLimitEnable. It is gated by the same ELEnable bit and
		/// defaults to DISABLE, like MelEnable.
		/// </summary>
		[Category("HLMT")]
		[Description("Enables/Disables the positive hardware limit for this axis.")]
		public Advantech.Motion.HLmtEnable PelEnable
		{
			get
			{
				if((FtHELMap & (uint)PT_SupportPosLimit.ELEnable)<=0)
					return Advantech.Motion.HLmtEnable.NotExist;
				else if(Handle!=System.IntPtr.Zero)
				{
					uint dataLength = 4;
					Motion.mAcm_GetProperty(Handle,(uint)PropertyID.CFG_AxEnablePositiveHardwareLimitEnable,ref m_PelEnable,ref dataLength);
					return (Advantech.Motion.HLmtEnable)(int)m_PelEnable;
				}
				else
					return (Advantech.Motion.HLmtEnable)(int)m_PelEnable;
			}
			set
			{
				m_PelEnable = (uint)value;
				if(Handle!=System.IntPtr.Zero)
				{
					if(m_PelEnable==(uint)Advantech.Motion.HLmtEnable.NotExist) return;
					uint dataLength = 4;
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxEnablePositiveHardwareLimitEnable,ref m_PelEnable,dataLength);
					if(result==(uint)ErrorCode.SUCCESS)
					{
						designValue.PelEnable = value;
					}
					else if(result!=(uint)ErrorCode.DeviceNotInitialized && result!=(uint)ErrorCode.WarningOperateNotApplicable)
						MessageBox.Show("Set PelEnable="+m_PelEnable.ToString()+
						" failed with Error Code[0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)result,
						"Advantech Motion Component",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error,
						MessageBoxDefaultButton.Button1);
				}else
				{
					designValue.PelEnable = value;
				}
			}
		}

		/// <summary>
		/// Default DISABLE when the ELEnable bit is set, NotExist otherwise, matching
		/// ShouldSerializePelEnable.
		/// </summary>
		public void ResetPelEnable()
		{
			if((FtHELMap & (uint)PT_SupportPosLimit.ELEnable)<=0)
				PelEnable = Advantech.Motion.HLmtEnable.NotExist;
			else
				PelEnable = Advantech.Motion.HLmtEnable.DISABLE;
		}

		/// <summary>
		/// Reads through the getter, so with an open handle the answer reflects the device's
		/// current setting.
		/// </summary>
		public bool ShouldSerializePelEnable()
		{

			if((FtHELMap & (uint)PT_SupportPosLimit.ELEnable)>0)
			{
				if(PelEnable!=Advantech.Motion.HLmtEnable.DISABLE) return true;
				else return false;
			}
			else
			{
				if(PelEnable!=Advantech.Motion.HLmtEnable.NotExist) return true;
				else return false;
			}
		}

		/// <summary>
		/// Combined active level for both limits, gated by the LogicType bit and stored as
		/// CFG_AxHardwareLimitLevelMode. PelLogic and MelLogic hold the per-side levels under their
		/// own bits and device properties.
		/// </summary>
		[Category("HLMT")]
		[Description("Sets the active logic for hardware limit signal.")]
		public Advantech.Motion.HLmtLogic ElLogic
		{
			get
			{
				if((FtHELMap & (uint)PT_SupportPosLimit.LogicType)<=0)
					return Advantech.Motion.HLmtLogic.NotExist;
				else if(Handle!=System.IntPtr.Zero)
				{
					uint dataLength = 4;
					Motion.mAcm_GetProperty(Handle,(uint)PropertyID.CFG_AxHardwareLimitLevelMode,ref m_ElLogic,ref dataLength);
					return (Advantech.Motion.HLmtLogic)(int)m_ElLogic;
				}
				else
					return (Advantech.Motion.HLmtLogic)(int)m_ElLogic;
			}
			set
			{
				// Cached first; with no handle, only this field and designValue change, and
				// m_PelLogic and m_MelLogic are left as they were.
				m_ElLogic = (uint)value;
				if(Handle!=System.IntPtr.Zero)
				{
					if(m_ElLogic==(uint)Advantech.Motion.HLmtLogic.NotExist) return;
					uint dataLength = 4;
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxHardwareLimitLevelMode,ref m_ElLogic,dataLength);
					if(result==(uint)ErrorCode.SUCCESS)
					{
						designValue.ElLogic = value;
						uint	getResult;
						// After a successful combined write, both per-side level modes are read
						// back into m_PelLogic and m_MelLogic, so those cached fields match the
						// device. Their return codes land in getResult and are not checked.
						getResult =Motion.mAcm_GetProperty(Handle,(uint)PropertyID.CFG_AxPositiveHardwareLimitLevelMode,ref m_PelLogic,ref dataLength);
						getResult = Motion.mAcm_GetProperty(Handle,(uint)PropertyID.CFG_AxNegativeHardwareLimitLevelMode,ref m_MelLogic,ref dataLength);
					}else if(result!=(uint)ErrorCode.DeviceNotInitialized && result!=(uint)ErrorCode.WarningOperateNotApplicable)
						MessageBox.Show("Set ElLogic="+m_ElLogic.ToString()+
						" failed with Error Code[0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)result,
						"Advantech Motion Component",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error,
						MessageBoxDefaultButton.Button1);
				}
				else
				{
					designValue.ElLogic = value;
				}
			}
		}

		/// <summary>
		/// Default LOW when the LogicType bit is set, NotExist otherwise, mirroring
		/// ShouldSerializeElLogic.
		/// </summary>
		public void ResetElLogic()
		{
			if((FtHELMap & (uint)PT_SupportPosLimit.LogicType)<=0)
				ElLogic = Advantech.Motion.HLmtLogic.NotExist;
			else
				ElLogic = Advantech.Motion.HLmtLogic.LOW;
		}

		/// <summary>
		/// With LogicType support and the device reporting LOW, this returns false and nothing is
		/// serialized.
		/// </summary>
		public bool ShouldSerializeElLogic()
		{
			if((FtHELMap & (uint)PT_SupportPosLimit.LogicType)>0)
			{	
				if(ElLogic!=Advantech.Motion.HLmtLogic.LOW) return true;
				else return false;
			}
			else
			{
				if(ElLogic!=Advantech.Motion.HLmtLogic.NotExist) return true;
				else return false;
			}	
		}

		/// <summary>
		/// Positive-side active level, gated by the PELMT bit and stored as
		/// CFG_AxPositiveHardwareLimitLevelMode, with default LOW.
		/// </summary>
		[Category("HLMT")]
		[Description("Sets the active logic for hardware positive limit signal.")]
		public Advantech.Motion.HLmtLogic PelLogic
		{
			get
			{
				if((FtHELMap & (uint)PT_SupportPosLimit.PELMT)<=0)
					return Advantech.Motion.HLmtLogic.NotExist;
				else if(Handle!=System.IntPtr.Zero)
				{
					uint dataLength = 4;
					Motion.mAcm_GetProperty(Handle,(uint)PropertyID.CFG_AxPositiveHardwareLimitLevelMode,ref m_PelLogic,ref dataLength);
					return (Advantech.Motion.HLmtLogic)(int)m_PelLogic;
				}
				else
					return (Advantech.Motion.HLmtLogic)(int)m_PelLogic;
			}
			set
			{
				m_PelLogic = (uint)value;
				if(Handle!=System.IntPtr.Zero)
				{
					if(m_PelLogic==(uint)Advantech.Motion.HLmtLogic.NotExist) return;
					uint dataLength = 4;
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxPositiveHardwareLimitLevelMode,ref m_PelLogic,dataLength);
					if(result==(uint)ErrorCode.SUCCESS)
					{
						designValue.PelLogic = value;
						uint	getResult;
						// After a successful per-side write, the combined level mode is read back
						// into m_ElLogic, keeping that cache consistent with the device; the
						// result in getResult is not checked.
						getResult = Motion.mAcm_GetProperty(Handle,(uint)PropertyID.CFG_AxHardwareLimitLevelMode,ref m_ElLogic,ref dataLength);

					}else if(result!=(uint)ErrorCode.DeviceNotInitialized && result!=(uint)ErrorCode.WarningOperateNotApplicable)
						MessageBox.Show("Set PelLogic="+m_PelLogic.ToString()+
						" failed with Error Code[0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)result,
						"Advantech Motion Component",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error,
						MessageBoxDefaultButton.Button1);
				}else
				{
					designValue.PelLogic = value;
				}
			}
		}

		/// <summary>
		/// Default LOW when the PELMT bit is set, NotExist otherwise.
		/// </summary>
		public void ResetPelLogic()
		{
			if((FtHELMap & (uint)PT_SupportPosLimit.PELMT)<=0)
				PelLogic = Advantech.Motion.HLmtLogic.NotExist;
			else
				PelLogic = Advantech.Motion.HLmtLogic.LOW;
		}

		/// <summary>
		/// True only when the current positive level differs from the PELMT-dependent default.
		/// </summary>
		public bool ShouldSerializePelLogic()
		{

			if((FtHELMap & (uint)PT_SupportPosLimit.PELMT)>0)
			{
				if(PelLogic!=Advantech.Motion.HLmtLogic.LOW) return true;
				else return false;
			}
			else
			{
				if(PelLogic!=Advantech.Motion.HLmtLogic.NotExist) return true;
				else return false;
			}
		}
		/// <summary>
		/// Negative-side active level, gated by the MELMT bit and stored as
		/// CFG_AxNegativeHardwareLimitLevelMode, with default LOW.
		/// </summary>
		[Category("HLMT")]
		[Description("Sets the active logic for hardware negative limit signal.")]
		public Advantech.Motion.HLmtLogic MelLogic
		{
			get
			{
				if((FtHELMap & (uint)PT_SupportPosLimit.MELMT)<=0)
					return Advantech.Motion.HLmtLogic.NotExist;
				else if(Handle!=System.IntPtr.Zero)
				{
					uint dataLength = 4;
					Motion.mAcm_GetProperty(Handle,(uint)PropertyID.CFG_AxNegativeHardwareLimitLevelMode,ref m_MelLogic,ref dataLength);
					return (Advantech.Motion.HLmtLogic)(int)m_MelLogic;
				}
				else
					return (Advantech.Motion.HLmtLogic)(int)m_MelLogic;
			}
			set
			{
				m_MelLogic = (uint)value;
				if(Handle!=System.IntPtr.Zero)
				{
					if(m_MelLogic==(uint)Advantech.Motion.HLmtLogic.NotExist) return;
					uint dataLength = 4;
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxNegativeHardwareLimitLevelMode,ref m_MelLogic,dataLength);
					if(result==(uint)ErrorCode.SUCCESS)
					{
						designValue.MelLogic = value;
						uint	getResult;
						// As in PelLogic, a successful write is followed by reading the combined
						// mode into m_ElLogic, and the read's result is ignored.
						getResult = Motion.mAcm_GetProperty(Handle,(uint)PropertyID.CFG_AxHardwareLimitLevelMode,ref m_ElLogic,ref dataLength);

					}else if(result!=(uint)ErrorCode.DeviceNotInitialized && result!=(uint)ErrorCode.WarningOperateNotApplicable)
						MessageBox.Show("Set MelLogic="+m_MelLogic.ToString()+
						" failed with Error Code[0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)result,
						"Advantech Motion Component",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error,
						MessageBoxDefaultButton.Button1);
				}else
				{
					designValue.MelLogic = value;
				}
			}
		}

		/// <summary>
		/// Default LOW when the MELMT bit is set, NotExist otherwise.
		/// </summary>
		public void ResetMelLogic()
		{
			if((FtHELMap & (uint)PT_SupportPosLimit.MELMT)<=0)
				MelLogic = Advantech.Motion.HLmtLogic.NotExist;
			else
				MelLogic = Advantech.Motion.HLmtLogic.LOW;
		}

		/// <summary>
		/// With MELMT clear, the getter returns NotExist, so this returns false regardless of
		/// m_MelLogic.
		/// </summary>
		public bool ShouldSerializeMelLogic()
		{

			if((FtHELMap & (uint)PT_SupportPosLimit.MELMT)>0)
			{
				 if(MelLogic!=Advantech.Motion.HLmtLogic.LOW) return true;
				else return false;
			}
			else
			{
				if(MelLogic!=Advantech.Motion.HLmtLogic.NotExist) return true;
				else return false;
			}
		}
		/// <summary>
		/// Reaction when a hardware limit trips, gated by the ELSTOPMODE bit and stored as
		/// CFG_AxHardwareLimitStopMode, with default IMMEDIATELY.
		/// </summary>
		[Category("HLMT")]
		[Description("Sets the reacting mode for hardware limit signal.")]
		public Advantech.Motion.HLmtReact ElReact
		{
			get
			{
				if((FtHELMap & (uint)PT_SupportPosLimit.ELSTOPMODE)<=0)
					return Advantech.Motion.HLmtReact.NotExist;
				else if(Handle!=System.IntPtr.Zero)
				{
					uint dataLength = 4;
					Motion.mAcm_GetProperty(Handle,(uint)PropertyID.CFG_AxHardwareLimitStopMode,ref m_ElReact,ref dataLength);
					return (Advantech.Motion.HLmtReact)(int)m_ElReact;
				}
				else
					return (Advantech.Motion.HLmtReact)(int)m_ElReact;
			}
			set
			{
				// Cached before any check, so a rejected or skipped write still changes the field.
				m_ElReact = (uint)value;
				if(Handle!=System.IntPtr.Zero)
				{
					if(m_ElReact==(uint)Advantech.Motion.HLmtReact.NotExist) return;
					uint dataLength = 4;
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxHardwareLimitStopMode,ref m_ElReact,dataLength);
					if(result==(uint)ErrorCode.SUCCESS)
					{
						designValue.ElReact = value;
					}else if(result!=(uint)ErrorCode.DeviceNotInitialized && result!=(uint)ErrorCode.WarningOperateNotApplicable)
						MessageBox.Show("Set ElReact="+m_ElReact.ToString()+
						" failed with Error Code[0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)result,
						"Advantech Motion Component",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error,
						MessageBoxDefaultButton.Button1);
				}else
				{
					designValue.ElReact = value;
				}
			}
		}

		/// <summary>
		/// Default IMMEDIATELY when ELSTOPMODE is set, NotExist otherwise. With an open handle,
		/// NotExist is not sent, because the setter returns early.
		/// </summary>
		public void ResetElReact()
		{
			if((FtHELMap & (uint)PT_SupportPosLimit.ELSTOPMODE)<=0)
				ElReact = Advantech.Motion.HLmtReact.NotExist;
			else
				ElReact = Advantech.Motion.HLmtReact.IMMEDIATELY;
		}

		/// <summary>
		/// Example: ELSTOPMODE set and the device reporting IMMEDIATELY gives false; ELSTOPMODE
		/// clear gives NotExist from the getter, which also gives false.
		/// </summary>
		public bool ShouldSerializeElReact()
		{
			if((FtHELMap & (uint)PT_SupportPosLimit.ELSTOPMODE)>0)
			{
				if(ElReact!=Advantech.Motion.HLmtReact.IMMEDIATELY) return true;
				else return false;
			}
			else
			{
				if(ElReact!=Advantech.Motion.HLmtReact.NotExist) return true;
				else return false;
			}
		}
		/// <summary>
		/// Positive-limit tolerance switch, gated by the PELTORLANCE bit and stored as
		/// CFG_AxPositiveHardwareLimitToleranceEnable, with default DISABLE.
		/// </summary>
		[Category("HLMT")]
		[Description("Enables/Disables the hardware plus limit tolerance function for this axis.")]
		public Advantech.Motion.HLmtToleranceEnable PelToleranceEnable
		{
			get
			{
				if((FtHELMap & (uint)PT_SupportPosLimit.PELTORLANCE)<=0)
					return Advantech.Motion.HLmtToleranceEnable.NotExist;
				else if(Handle!=System.IntPtr.Zero)
				{
					uint dataLength = 4;
					Motion.mAcm_GetProperty(Handle,(uint)PropertyID.CFG_AxPositiveHardwareLimitToleranceEnable,ref m_PelToleranceEnable,ref dataLength);
					return (Advantech.Motion.HLmtToleranceEnable)(int)m_PelToleranceEnable;
				}
				else
					return (Advantech.Motion.HLmtToleranceEnable)(int)m_PelToleranceEnable;
			}
			set
			{
				// Cached first; with no handle, the value reaches only the field and designValue.
				m_PelToleranceEnable = (uint)value;
				if(Handle!=System.IntPtr.Zero)
				{
					if(m_PelToleranceEnable==(uint)Advantech.Motion.HLmtToleranceEnable.NotExist) return;
					uint dataLength = 4;
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxPositiveHardwareLimitToleranceEnable,ref m_PelToleranceEnable,dataLength);
					if(result==(uint)ErrorCode.SUCCESS)
					{
						designValue.PelToleranceEnable = value;
					}else if(result!=(uint)ErrorCode.DeviceNotInitialized && result!=(uint)ErrorCode.WarningOperateNotApplicable)
						MessageBox.Show("Set PelToleranceEnable="+m_PelToleranceEnable.ToString()+
							" failed with Error Code[0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)result,
							"Advantech Motion Component",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error,
							MessageBoxDefaultButton.Button1);
				}else
				{
					designValue.PelToleranceEnable = value;
				}
			}
		}

		/// <summary>
		/// Default DISABLE when PELTORLANCE is set, NotExist otherwise.
		/// </summary>
		public void ResetPelToleranceEnable()
		{
			if((FtHELMap & (uint)PT_SupportPosLimit.PELTORLANCE)<=0)
				PelToleranceEnable = Advantech.Motion.HLmtToleranceEnable.NotExist;
			else
				PelToleranceEnable = Advantech.Motion.HLmtToleranceEnable.DISABLE;
		}

		/// <summary>
		/// True only when the current tolerance switch differs from the PELTORLANCE-dependent
		/// default.
		/// </summary>
		public bool ShouldSerializePelToleranceEnable()
		{
			if((FtHELMap & (uint)PT_SupportPosLimit.PELTORLANCE)>0)
			{
				if(PelToleranceEnable!=Advantech.Motion.HLmtToleranceEnable.DISABLE) return true;
				else return false;
			}
			else
			{
				if(PelToleranceEnable!=Advantech.Motion.HLmtToleranceEnable.NotExist) return true;
				else return false;
			}
		}
		/// <summary>
		/// Plain numeric setting with no NotExist value; the DefaultValue attribute gives the
		/// designer 5000 to compare against.
		/// </summary>
		[Category("HLMT")]
		[Description("Sets the tolerance value for plus hardware software limit.")]
		[DefaultValue(typeof(uint),"5000")]
		public uint PelToleranceValue
		{
			get
			{
				if((FtHELMap & (uint)PT_SupportPosLimit.PELTORLANCE)<=0)
				{
					// Without PELTORLANCE support, the getter forces the cached field back to
					// 5000, so the property always matches its DefaultValue on such an axis.
					m_PelToleranceValue = 5000;
					return m_PelToleranceValue;
				}
				else if(Handle!=System.IntPtr.Zero)
				{
					uint dataLength = 4;
					// The read's return code is ignored; the value in m_PelToleranceValue after
					// the call is returned.
					Motion.mAcm_GetProperty(Handle,(uint)PropertyID.CFG_AxPositiveHardwareLimitToleranceValue,ref m_PelToleranceValue,ref dataLength);
					return (uint)m_PelToleranceValue;
				}
				else
				{
					return (uint)m_PelToleranceValue;
				}
			}
			set
			{
				// Any uint is accepted; no range check is made before caching or writing.
				m_PelToleranceValue = (uint)value;
				if(Handle!=System.IntPtr.Zero)
				{
					// With no NotExist sentinel available, support is tested on the feature bit
					// directly. An unsupported axis keeps the value only in the field, and the
					// next get resets it to 5000.
					if((FtHELMap & (uint)PT_SupportPosLimit.PELTORLANCE)<=0) return;
		
					uint dataLength = 4;
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxPositiveHardwareLimitToleranceValue,ref m_PelToleranceValue,dataLength);
					if(result==(uint)ErrorCode.SUCCESS) 
					{
						designValue.PelToleranceValue = value;
					}else if(result!=(uint)ErrorCode.DeviceNotInitialized && result!=(uint)ErrorCode.WarningOperateNotApplicable)
						MessageBox.Show("Set PelToleranceValue="+m_PelToleranceValue.ToString()+
							" failed with Error Code[0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)result,
							"Advantech Motion Component",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error,
							MessageBoxDefaultButton.Button1);
				}else
				{
					// Without a handle, the value is recorded in designValue even when PELTORLANCE
					// is clear.
					designValue.PelToleranceValue = value;
				}
			}
		}
		/// <summary>
		/// Negative-limit tolerance switch, stored as CFG_AxNegativeHardwareLimitToleranceEnable,
		/// with default DISABLE; it reads NotExist when its support test fails.
		/// </summary>
		[Category("HLMT")]
		[Description("Enables/Disables the minus hardware limit tolerance function for this axis.")]
		public Advantech.Motion.HLmtToleranceEnable MelToleranceEnable
		{
			get
			{
				if((FtHELMap & (uint)PT_SupportPosLimit.PELTORLANCE)<=0)
					return Advantech.Motion.HLmtToleranceEnable.NotExist;
				else if(Handle!=System.IntPtr.Zero)
				{
					uint dataLength = 4;
					Motion.mAcm_GetProperty(Handle,(uint)PropertyID.CFG_AxNegativeHardwareLimitToleranceEnable,ref m_MelToleranceEnable,ref dataLength);
					return (Advantech.Motion.HLmtToleranceEnable)(int)m_MelToleranceEnable;
				}
				else
					return (Advantech.Motion.HLmtToleranceEnable)(int)m_MelToleranceEnable;
			}
			set
			{
				// Cached before the handle and NotExist checks, like the other setters.
				m_MelToleranceEnable = (uint)value;
				if(Handle!=System.IntPtr.Zero)
				{
					if(m_MelToleranceEnable==(uint)Advantech.Motion.HLmtToleranceEnable.NotExist) return;
					uint dataLength = 4;
					result = Motion.mAcm_SetProperty(Handle,(uint)PropertyID.CFG_AxNegativeHardwareLimitToleranceEnable,ref m_MelToleranceEnable,dataLength);
					if(result==(uint)ErrorCode.SUCCESS)
					{
						designValue.MelToleranceEnable = value;
					}
					else  if(result!=(uint)ErrorCode.DeviceNotInitialized && result!=(uint)ErrorCode.WarningOperateNotApplicable)
						MessageBox.Show("Set MelToleranceEnable="+m_MelToleranceEnable.ToString()+
							" failed with Error Code[0x"+Convert.ToString((int)result,16)+"]:"+(ErrorCode)result,
							"Advantech Motion Component",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error,
							MessageBoxDefaultButton.Button1);
				}else
				{
					designValue.MelToleranceEnable = value;
				}
			}
		}

		/// <summary>
		/// Default DISABLE when the support bit is set, NotExist otherwise, matching
		/// ShouldSerializeMelToleranceEnable.
		/// </summary>
		public void ResetMelToleranceEnable()
		{
			if((FtHELMap & (uint)PT_SupportPosLimit.PELTORLANCE)<=0)
				MelToleranceEnable = Advantech.Motion.HLmtToleranceEnable.NotExist;
			else
				MelToleranceEnable = Advantech.Motion.HLmtToleranceEnable.DISABLE;
		}

		/// <summary>
		/// Reads through the getter, so with an open handle the comparison uses the device's
		/// current value.
		/// </summary>
		public bool ShouldSerializeMelToleranceEnable()
		{
			if((FtHELMap & (uint)PT_SupportPosLimit.PELTORLANCE)>0)
			{
                if(MelToleranceEnable!=Advantech.Motion.HLmtToleranceEnable.DISABLE) return true;
				else return false;
			}
			else
			{
				if(MelToleranceEnable!=Advantech.Motion.HLmtToleranceEnable.NotExist) return true;
				else return false;
			}
		}
	}
}
