/*
 * Exposes an axis's hardware-limit tolerance, IN1 stop and software-limit settings as
 * designer-visible properties. Each property is backed by an m_ field, a device property read or
 * written through mAcm_GetProperty/mAcm_SetProperty, and a copy in designValue. A getter first
 * tests a bit in one of the feature maps (FtHELMap, FtIN1Map, FtSwMelMap, FtSwPelMap); without
 * that bit it returns a fixed value. Otherwise it reads the device when Handle is open, or returns
 * the cached field when it is not. A setter first stores into the cached field, then either writes
 * to the open device and copies the value to designValue only on success, or, with no handle,
 * copies it straight into designValue.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Advantech.Motion;

namespace Advantech.MotionComponent
{
	public partial class Axis : System.ComponentModel.Component
	{
		#region	[HLMT] : HARDWARE LIMIT PROPERTIES
		/// <summary>
		/// Sets the tolerance value of the minus hardware limit for this axis.
		/// Property type   : uint; default value(5000) 
		/// </summary>
		[Category("HLMT")]
		
		[DefaultValue(typeof(uint),"5000")]
		[Description("Sets the tolerance value for minus hardware software limit.")]
		public uint MelToleranceValue 
		{
			// Without bit 3 of FtHELMap the cached field is forced back to 5000, the DefaultValue,
			// so a value the setter stored while the feature was absent is discarded on the next
			// read.
			get 
			{
				
				if ((FtHELMap & (1 << 3))<=0)
				{
					m_MelToleranceValue =5000;
					return m_MelToleranceValue;
				}
				if (Handle != IntPtr.Zero)
				{
					uint len = 4;
					// The return code of the read is not checked, so the property returns whatever
					// the call leaves in m_MelToleranceValue; len is 4 because the buffer is a
					// 32-bit uint.
					Advantech.Motion.Motion.mAcm_GetProperty(Handle, 672,ref m_MelToleranceValue,ref(len));
					return m_MelToleranceValue; 
				}
				else 
				{
					// With no device handle the last value stored in the field by the setter or an
					// earlier read is returned.
					return m_MelToleranceValue; 
				}
			}
			set 
			{
				// The cached field is updated before any check, so it holds the new value even
				// when the device write is skipped or fails.
				m_MelToleranceValue=value;
				if(Handle != IntPtr.Zero)
				{
                    // Open handle but no tolerance feature: nothing is sent and designValue keeps
                    // its old value, and the getter will then overwrite the field with 5000.
                    if ((FtHELMap & (1 << 3)) <= 0)
                    {
                        return;
                    }
					uint len = 4;
					// The write uses the same property ID as the getter, 672, with the field
					// passed by ref as the buffer.
					result=Advantech.Motion.Motion.mAcm_SetProperty(Handle, 672,ref m_MelToleranceValue,len); 
					// designValue changes only after the device accepts the value, so a rejected
					// value never reaches it.
					if (result == (uint)ErrorCode.SUCCESS) 
					{ 
						designValue.MelToleranceValue=value;

					}
					else 
					{ 
						// The two codes 0x8000000A and 0x80005002 are dropped silently; any other
						// failure is shown to the user, and in both cases the setter returns
						// without throwing.
						if((result != 0x8000000A) &&(result != 0x80005002))
						{
							// Convert.ToString((int)result,16) prints the raw bits in lowercase
							// hex: a result of 0x80000001 cast to a negative int still prints as
							// 80000001. Casting to ErrorCode then appends the member name, or the
							// number if the code is not a defined member.
							string str= "Set MelToleranceValue="+m_MelToleranceValue.ToString()+" failed with Error Code[0x" +Convert.ToString((int)result,16) + "]:" + (Advantech.Motion.ErrorCode)result;
							// MessageBox.Show blocks until dismissed, so a failing assignment made
							// in code pauses the calling thread.
							MessageBox.Show(str,"Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							return;
						}
					}
				}
				else
				{
					// With no handle the value goes straight to designValue even when the feature
					// bit is clear, because the bit is only tested when open.
					designValue.MelToleranceValue=value;
				}
			}
		}	
			
		

		#endregion	
		#region	[IN1] : IN1 LIMIT PROPERTIES

		/// <summary>
		/// Sets the type of IN1 signal stop for this axis.
		/// Property type   : IN1StopReact[enum].
		/// </summary>
		[Category("IN1 Stop")]
		[Description("Sets the IN1 reacting mode for Stop signal.")]
		public Advantech.Motion.IN1StopReact IN1StopReact 
		{
			get 
			{
				// Bit 2 of FtIN1Map gates the reaction mode; without it the property always reads
				// NOT_SUPPORT.
				if ((FtIN1Map & (1 << 2))<=0)
					return Advantech.Motion.IN1StopReact.NOT_SUPPORT; 

				// An open axis refreshes m_IN1StopReact from property 636 on every get, so the
				// cache follows the device.
				if (Handle != IntPtr.Zero)
				{
					uint len = 4;
					Advantech.Motion.Motion.mAcm_GetProperty(Handle, 636,ref m_IN1StopReact,ref(len));
					return (IN1StopReact)m_IN1StopReact; 
				}
				else 
				{
					return (IN1StopReact)m_IN1StopReact; 
				}
			}
			set 
			{
				// The enum is kept as a uint so the same field can serve as the by-ref buffer for
				// both mAcm_GetProperty and mAcm_SetProperty.
				m_IN1StopReact=(uint)value;
				// Unlike the tolerance-value setters, this one does not test the feature bit; only
				// the NOT_SUPPORT value is filtered.
				if(Handle != IntPtr.Zero)
				{
					uint len = 4;
					// Assigning NOT_SUPPORT while open is never sent to the device and leaves
					// designValue unchanged, although the cached field already holds it.
					if (m_IN1StopReact==(uint)IN1StopReact.NOT_SUPPORT)
						return;
					result=Advantech.Motion.Motion.mAcm_SetProperty(Handle, 636,ref m_IN1StopReact,len); 
					if (result == (uint)ErrorCode.SUCCESS) 
					{ 
						designValue.IN1StopReact=value;

					}
					else 
					{ 
						
						if((result != 0x8000000A) &&(result != 0x80005002))
						{
							string str= "Set IN1StopReact="+m_IN1StopReact.ToString()+" failed with Error Code[0x" +Convert.ToString((int)result,16) + "]:" + (Advantech.Motion.ErrorCode)result;
							MessageBox.Show(str,"Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							return;
						}
					}
				}
				else
				{
					// Offline, NOT_SUPPORT itself is accepted into designValue, because the filter
					// only runs with an open handle.
					designValue.IN1StopReact=value;
				}
			}
		}
		/// <summary>
		/// Resets to NOT_SUPPORT on hardware without the feature bit and to IN1_Stop_Immediately
		/// otherwise; this must stay matched with ShouldSerializeIN1StopReact.
		/// </summary>
		public void ResetIN1StopReact()
		{
			if ((FtIN1Map & (1 << 2))<=0)
				IN1StopReact=IN1StopReact.NOT_SUPPORT; 
			else
                IN1StopReact = IN1StopReact.IN1_Stop_Immediately;
		}

		/// <summary>
		/// The designer persists the value only when it differs from the same feature-dependent
		/// default that ResetIN1StopReact restores.
		/// </summary>
		public bool ShouldSerializeIN1StopReact()
		{
			if ((FtIN1Map & (1 << 2))<=0)
				return (IN1StopReact!=IN1StopReact.NOT_SUPPORT);
			else
                return (IN1StopReact != IN1StopReact.IN1_Stop_Immediately);
		}
		/// <summary>
		/// Enables/Disables the IN1 stop function for this axis.
		/// Property type   : IN1StopEnable[enum].
		/// </summary>
		[Category("IN1 Stop")]
		[Description("Enables/Disables motion IN1Stop function for this axis")]
		public Advantech.Motion.IN1StopEnable IN1StopEnable 
		{
			// Bit 0 of FtIN1Map gates the enable flag; without it the getter reports
			// IN1_Stop_Disable rather than NOT_SUPPORT.
			get 
			{
				if ((FtIN1Map & 0x1)<=0)
					return Advantech.Motion.IN1StopEnable.IN1_Stop_Disable; 

				if (Handle != IntPtr.Zero)
				{
					uint len = 4;
					Advantech.Motion.Motion.mAcm_GetProperty(Handle, 635,ref m_IN1StopEnable,ref(len));
					return (IN1StopEnable)m_IN1StopEnable; 
				}
				else 
				{
					return (IN1StopEnable)m_IN1StopEnable; 
				}
			}
			set 
			{
				// As in the other setters, the field takes the value first, so a failed device
				// write still leaves it here until the next get with an open handle rereads
				// property 635.
				m_IN1StopEnable=(uint)value;
				if(Handle != IntPtr.Zero)
				{
					// NOT_SUPPORT is never written to the device while open.
					if (m_IN1StopEnable==(uint)IN1StopEnable.NOT_SUPPORT)
						return;
					uint len = 4;
					result=Advantech.Motion.Motion.mAcm_SetProperty(Handle, 635,ref m_IN1StopEnable,len); 
					if (result == (uint)ErrorCode.SUCCESS) 
					{ 
						designValue.IN1StopEnable=value;

					}
					else 
					{ 
						if((result != 0x8000000A) &&(result != 0x80005002))
						{
							string str= "Set IN1StopEnable="+m_IN1StopEnable.ToString()+" failed with Error Code[0x" +Convert.ToString((int)result,16) + "]:" + (Advantech.Motion.ErrorCode)result;
							MessageBox.Show(str,"Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							return;
						}
					}
				}
				else
				{
					designValue.IN1StopEnable=value;
				}
			}
		}	
		/// <summary>
		/// Designer reset target is IN1_Stop_Disable when bit 0 of FtIN1Map is clear and
		/// IN1_Stop_Enable when it is set; since it assigns through the property, an open axis
		/// writes the value to the device.
		/// </summary>
		public void ResetIN1StopEnable()
		{
			if ((FtIN1Map & 0x1)<=0)
				this.IN1StopEnable=IN1StopEnable.IN1_Stop_Disable; 
			else
                this.IN1StopEnable = IN1StopEnable.IN1_Stop_Enable;
		}
		/// <summary>
		/// Paired with ResetIN1StopEnable: the value is persisted only when it differs from the
		/// default that method would restore. Because it reads the property, an open axis is
		/// queried each time the designer asks.
		/// </summary>
		public bool ShouldSerializeIN1StopEnable()
		{
			if ((FtIN1Map & 0x1)<=0)
				return (IN1StopEnable!=IN1StopEnable.IN1_Stop_Disable);
			else
                return (IN1StopEnable != IN1StopEnable.IN1_Stop_Enable);
		}
		#endregion
	
		#region	[SLMT] : SOFTWARE LIMIT PROPERTIES
		#region	sw minus limit
		/// <summary>
		/// Enables/Disables the minus software limit for this axis.
		/// Property type   : SwLmtEnable[enum].
		/// </summary>
		[Category("SLMT")]
		[Description("Enables/Disables the minus software limit for this axis.")]
		public Advantech.Motion.SwLmtEnable SwMelEnable 
		{
			// Bit 0 of FtSwMelMap gates the minus-limit enable; the same map gates the react mode
			// with 0x2, the limit value with 0x4 and the tolerance settings with bit 3.
			get 
			{
				if ((FtSwMelMap & 0x1)<=0)
					return SwLmtEnable.SOFT_LIMIT_DISABLE; 

				if (Handle != IntPtr.Zero)
				{
					uint len = 4;
					// Property 577 holds the minus enable; its plus counterpart SwPelEnable uses
					// 578.
					Advantech.Motion.Motion.mAcm_GetProperty(Handle, 577,ref m_SwMelEnable,ref(len));
					return (SwLmtEnable)m_SwMelEnable; 
				}
				else 
				{
					return (SwLmtEnable)m_SwMelEnable; 
				}
			}


            set 
			{
				// The field is written before the handle check, so even an offline NOT_SUPPORT or
				// an unsupported axis keeps the assigned value in m_SwMelEnable.
				m_SwMelEnable=(uint)value;
				if(Handle != IntPtr.Zero)
				{
					// NOT_SUPPORT is never written to the device while open, and
					// designValue keeps its previous value.
					if (m_SwMelEnable==(uint)SwLmtEnable.NOT_SUPPORT)
						return;
					uint len = 4;
					result=Advantech.Motion.Motion.mAcm_SetProperty(Handle, 577,ref m_SwMelEnable,len); 
					if (result == (uint)ErrorCode.SUCCESS) 
					{ 
						designValue.SwMelEnable=value;

					}
					else 
					{
						if((result != 0x8000000A) &&(result != 0x80005002))
						{
							string str= "Set SwMelEnable="+m_SwMelEnable.ToString()+" failed with Error Code[0x" +Convert.ToString((int)result,16) + "]:" + (Advantech.Motion.ErrorCode)result;
							MessageBox.Show(str,"Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							return;
						}
					}
				}
				else
				{
					// No handle: designValue takes the value unconditionally, so it can be written
					// back once the device is open.
					designValue.SwMelEnable=value;
				}
			}
		}
		/// <summary>
		/// Resets to SOFT_LIMIT_DISABLE on an axis without bit 0 and to SOFT_LIMIT_ENABLE
		/// otherwise; ShouldSerializeSwMelEnable below compares against the same choice.
		/// </summary>
		public void ResetSwMelEnable()
		{
			if ((FtSwMelMap & 0x1)<=0)
				SwMelEnable=SwLmtEnable.SOFT_LIMIT_DISABLE; 
			else
                SwMelEnable = SwLmtEnable.SOFT_LIMIT_ENABLE;
		}

		/// <summary>
		/// Persist only values that differ from the feature-dependent default chosen by
		/// ResetSwMelEnable.
		/// </summary>
		public bool ShouldSerializeSwMelEnable()
		{
			if ((FtSwMelMap & 0x1)<=0)
				return (SwMelEnable!=SwLmtEnable.SOFT_LIMIT_DISABLE);
			else
                return (SwMelEnable != SwLmtEnable.SOFT_LIMIT_ENABLE);
		}
	

		#endregion
		
		#region	sw plus limit
		/// <summary>
		/// Enables/Disables the plus software limit for this axis.
		/// Property type   : SwLmtEnable[enum].
		/// </summary>
		[Category("SLMT")]
		[Description("Enables/Disables the plus software limit for this axis.")]
		public Advantech.Motion.SwLmtEnable SwPelEnable 
		{
			// Mirrors SwMelEnable against FtSwPelMap, reading and writing property 578 instead of
			// 577.
			get 
			{
				if ((FtSwPelMap & 0x1)<=0)
					return SwLmtEnable.SOFT_LIMIT_DISABLE; 

				if (Handle != IntPtr.Zero)
				{
					uint len = 4;
					Advantech.Motion.Motion.mAcm_GetProperty(Handle, 578,ref m_SwPelEnable,ref(len));
					return (SwLmtEnable)m_SwPelEnable; 
				}
				else 
				{
					return (SwLmtEnable)m_SwPelEnable; 
				}
			}
			set 
			{
				// Same order as the minus side: cache first, then filter NOT_SUPPORT, then the
				// device write.
				m_SwPelEnable=(uint)value;
				if(Handle != IntPtr.Zero)
				{
					uint len = 4;
					// As on the minus side, NOT_SUPPORT is never sent to the device.
					if (m_SwPelEnable==(uint)SwLmtEnable.NOT_SUPPORT)
						return;
					result=Advantech.Motion.Motion.mAcm_SetProperty(Handle, 578,ref m_SwPelEnable,len); 
					if (result == (uint)ErrorCode.SUCCESS) 
					{ 
						designValue.SwPelEnable=value;

					}
					else 
					{
						if((result != 0x8000000A) &&(result != 0x80005002))
						{
							string str= "Set SwPelEnable="+m_SwPelEnable.ToString()+" failed with Error Code[0x" +Convert.ToString((int)result,16) + "]:" + (Advantech.Motion.ErrorCode)result;
							MessageBox.Show(str,"Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							return;
						}
					}
				}
				else
				{
					designValue.SwPelEnable=value;
				}
			}
		}
		/// <summary>
		/// The reset default follows bit 0 of FtSwPelMap, exactly as ResetSwMelEnable follows
		/// FtSwMelMap.
		/// </summary>
		public void ResetSwPelEnable()
		{
			if ((FtSwPelMap & 0x1)<=0)
				this.SwPelEnable=SwLmtEnable.SOFT_LIMIT_DISABLE; 
			else
                this.SwPelEnable = SwLmtEnable.SOFT_LIMIT_ENABLE;
		}
		/// <summary>
		/// Must keep the same defaults as ResetSwPelEnable so that resetting clears the persisted
		/// value.
		/// </summary>
		public bool ShouldSerializeSwPelEnable()
		{
			if ((FtSwPelMap & 0x1)<=0)
				return (SwPelEnable!=SwLmtEnable.SOFT_LIMIT_DISABLE);
			else
                return (SwPelEnable != SwLmtEnable.SOFT_LIMIT_ENABLE);
		}
		#endregion


		#region SW minus limit ACTION

		/// <summary>
		/// Sets the motion reaction mode for the minus software limit of this axis.
		/// Property type   : SwLmtReact[enum].
		/// </summary>
		[Category("SLMT")]
		[Description("Sets the reacting mode for minus software limit.")]
		public Advantech.Motion.SwLmtReact SwMelReact 
		{
			get 
			{
				// When bit 0x2 is clear the getter returns the raw enum value 2, which the setter
				// below refuses to send.
				if ((FtSwMelMap & 0x2)<=0)
					return (Advantech.Motion.SwLmtReact)2; // no support 

				if (Handle != IntPtr.Zero)
				{
					uint len = 4;
					Advantech.Motion.Motion.mAcm_GetProperty(Handle, 579,ref m_SwMelReact,ref(len));
					return (SwLmtReact)m_SwMelReact; 
				}
				else 
				{
					return (SwLmtReact)m_SwMelReact; 
				}
			}
			set 
			{
				m_SwMelReact=(uint)value;
				if(Handle != IntPtr.Zero)
				{
					uint len = 4;
					// Value 2 is filtered by number rather than by enum member, matching the cast
					// the getter returns; assigning it while open only changes m_SwMelReact.
					if (m_SwMelReact==2)
						return;
					result=Advantech.Motion.Motion.mAcm_SetProperty(Handle, 579,ref m_SwMelReact,len); 
					if (result == (uint)ErrorCode.SUCCESS) 
					{ 
						designValue.SwMelReact=value;

					}
					else 
					{
						if((result != 0x8000000A) &&(result != 0x80005002))
						{
							string str= "Set SwMelReact="+m_SwMelReact.ToString()+" failed with Error Code[0x" +Convert.ToString((int)result,16) + "]:" + (Advantech.Motion.ErrorCode)result;
							MessageBox.Show(str,"Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							return;
						}
					}
				}
				else
				{
					designValue.SwMelReact=value;
				}
			}
		}
		/// <summary>
		/// When the react bit is clear the reset assigns (SwLmtReact)2, so with an open handle the
		/// setter filters it and nothing is written.
		/// </summary>
		public void ResetSwMelReact()
		{
			if ((FtSwMelMap & 0x2)<=0)
				SwMelReact=(SwLmtReact)2; 
			else
				SwMelReact=SwLmtReact.SOFT_LIMIT_ACT_IMMEDIATELY; 
		}
		/// <summary>
		/// The serialize test compares with the same two defaults ResetSwMelReact uses: value 2
		/// without bit 0x2, SOFT_LIMIT_ACT_IMMEDIATELY with it.
		/// </summary>
		public bool ShouldSerializeSwMelReact()
		{
			if ((FtSwMelMap & 0x2)<=0)
				return (SwMelReact!=(SwLmtReact)2);
			else
				return (SwMelReact!=SwLmtReact.SOFT_LIMIT_ACT_IMMEDIATELY);
		}
		#endregion		

		#region SW malus limit value 
		/// <summary>
		/// Sets the minus software limit of this axis. 
		/// </summary>
		[Category("SLMT")]
		[Description("Sets the value for minus software limit.")]
		[DefaultValue(typeof(int),"-10000000")]
		public int SwMelValue 
		{
			// Bit 0x4 gates the limit value; without it the field is reset to -10000000, matching
			// the DefaultValue attribute so the designer does not persist it.
			get 
			{
				if ((FtSwMelMap & 0x4)<=0)
				{
					m_SwMelValue =-10000000;
					return m_SwMelValue;
				}
				if (Handle != IntPtr.Zero)
				{
					uint len = 4;
					// The limit is a signed int, so negative positions pass through the same
					// 4-byte buffer unchanged.
					Advantech.Motion.Motion.mAcm_GetProperty(Handle, 581,ref m_SwMelValue,ref(len));
					return m_SwMelValue; 
				}
				else 
				{
					return m_SwMelValue; 
				}
			}
			set 
			{
				m_SwMelValue=value;
				if(Handle != IntPtr.Zero)
				{
                    // Open handle but no value feature: the setter stops here, and the next get
                    // replaces the stored value with -10000000.
                    if ((FtSwMelMap & 0x4) <= 0)
                    {
                        return;
                    }
					uint len = 4;
					result=Advantech.Motion.Motion.mAcm_SetProperty(Handle, 581,ref m_SwMelValue,len); 
					if (result == (uint)ErrorCode.SUCCESS) 
					{ 
						designValue.SwMelValue=value;

					}
					else 
					{ 
						if((result != 0x8000000A) &&(result != 0x80005002))
						{
							string str= "Set SwMelValue="+m_SwMelValue.ToString()+" failed with Error Code[0x" +Convert.ToString((int)result,16) + "]:" + (Advantech.Motion.ErrorCode)result;
							MessageBox.Show(str,"Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else 
						{
							return; 
						}
					}
				}
				else
				{
					// Offline the value is kept in designValue even when bit 0x4 is clear, since
					// that bit is only checked with a handle.
					designValue.SwMelValue=value;
				}
			}
		}	

		#endregion
		#region sw plus limit ACTION

		/// <summary>
		/// Sets the motion reaction mode for the plus software limit of this axis.
		/// Property type   : SwLmtReact[enum].
		/// </summary>
		[Category("SLMT")]
		[Description("Sets the reacting mode for plus software limit.")]
		public Advantech.Motion.SwLmtReact SwPelReact 
		{
			get 
			{
				// Plus-side react mode, gated by bit 0x2 of FtSwPelMap and read from property 580.
				if ((FtSwPelMap & 0x2)<=0)
					return (Advantech.Motion.SwLmtReact)2; // no support 

				if (Handle != IntPtr.Zero)
				{
					uint len = 4;
					Advantech.Motion.Motion.mAcm_GetProperty(Handle, 580,ref m_SwPelReact,ref(len));
					return (SwLmtReact)m_SwPelReact; 
				}
				else 
				{
					return (SwLmtReact)m_SwPelReact; 
				}
			}
			set 
			{
				m_SwPelReact=(uint)value;
				if(Handle != IntPtr.Zero)
				{
					uint len = 4;
					// As with SwMelReact, the number 2 returned by the getter without the feature
					// is never written to the device.
					if (m_SwPelReact==2)
						return;
					result=Advantech.Motion.Motion.mAcm_SetProperty(Handle, 580,ref m_SwPelReact,len); 
					if (result == (uint)ErrorCode.SUCCESS) 
					{ 
						designValue.SwPelReact=value;

					}
					else 
					{
						if((result != 0x8000000A) &&(result != 0x80005002))
						{
							string str= "Set SwPelReact="+m_SwPelReact.ToString()+" failed with Error Code[0x" +Convert.ToString((int)result,16) + "]:" + (Advantech.Motion.ErrorCode)result;
							MessageBox.Show(str,"Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else 
						{
							return; 
						}
					}
				}
				else
				{
					designValue.SwPelReact=value;
				}
			}
		}
		/// <summary>
		/// Assigning through the property means the reset value is also written to an open axis,
		/// unless it is the filtered value 2.
		/// </summary>
		public void ResetSwPelReact()
		{
			if ((FtSwPelMap & 0x2)<=0)
				SwPelReact=(SwLmtReact)2; 
			else
				SwPelReact=SwLmtReact.SOFT_LIMIT_ACT_IMMEDIATELY; 
		}
		/// <summary>
		/// The serialize test mirrors ResetSwPelReact's two defaults so the designer persists only
		/// changes from them.
		/// </summary>
		public bool ShouldSerializeSwPelReact()
		{
			if ((FtSwPelMap & 0x2)<=0)
				return (SwPelReact!=(SwLmtReact)2);
			else
				return (SwPelReact!=SwLmtReact.SOFT_LIMIT_ACT_IMMEDIATELY);
		}
		#endregion	
		#region sw plus limit value
		/// <summary>
		/// Sets the plus software limit of this axis. 
		/// </summary>
		[Category("SLMT")]
		[Description("Sets the value for plus software limit.")]
		[DefaultValue(typeof(int),"10000000")]
		public int SwPelValue 
		{
			get 
			{
				// Without bit 0x4 the field is forced to 10000000, the declared DefaultValue; with
				// the minus-side default this gives a symmetric range of -10000000 to 10000000.
				if ((FtSwPelMap & 0x4)<=0)
				{
					m_SwPelValue=10000000;
					return m_SwPelValue; 
				}
				if (Handle != IntPtr.Zero)
				{
					uint len = 4;
					// Property 582 holds the plus limit; the minus limit uses 581.
					Advantech.Motion.Motion.mAcm_GetProperty(Handle, 582,ref m_SwPelValue,ref(len));
					return m_SwPelValue; 
				}
				else 
				{
					return m_SwPelValue; 
				}
			}
			set 
			{
				m_SwPelValue=value;
				if(Handle != IntPtr.Zero)
				{
                    // Like the other value setters, this one checks the feature bit only when a
                    // handle is open.
                    if ((FtSwPelMap & 0x4) <= 0)
                    {
                        return;
                    }
					uint len = 4;
					result=Advantech.Motion.Motion.mAcm_SetProperty(Handle, 582,ref m_SwPelValue,len); 
					if (result == (uint)ErrorCode.SUCCESS) 
					{ 
						designValue.SwPelValue=value;

					}
					else 
					{ 
						if((result != 0x8000000A) &&(result != 0x80005002))
						{
							string str= "Set SwPelValue="+m_SwPelValue.ToString()+" failed with Error Code[0x" +Convert.ToString((int)result,16) + "]:" + (Advantech.Motion.ErrorCode)result;
							MessageBox.Show(str,"Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							return;
						}
					}
				}
				else
				{
					// No handle: the value is recorded in designValue without any range or feature
					// check.
					designValue.SwPelValue=value;
				}
			}
		}
		#endregion
		#region	sw plusLimit tolerance enable
		/// <summary>
		/// Enables/Disables the plus software limit tolerance function for this axis.
		/// Property type   : SwLmtToleranceEnable[enum].
		/// </summary>
		[Category("SLMT")]
		[Description("Enables/Disables the plus software limit tolerance function for this axis.")]
		public Advantech.Motion.SwLmtToleranceEnable SwPelToleranceEnable 
		{
			get 
			{
				// When bit 3 of FtSwPelMap is clear the getter reports
				// SOFT_LIMIT_TOLERANCE_ENABLE, but with the bit set the designer default is
				// SOFT_LIMIT_TOLERANCE_DISABLE; Reset and ShouldSerialize below follow the same
				// split.
				if ((FtSwPelMap & (1 << 3))<=0)
					return SwLmtToleranceEnable.SOFT_LIMIT_TOLERANCE_ENABLE; 
				if (Handle != IntPtr.Zero)
				{
					uint len = 4;
					Advantech.Motion.Motion.mAcm_GetProperty(Handle, 668,ref m_SwPelToleranceEnable,ref(len));
					return (SwLmtToleranceEnable)m_SwPelToleranceEnable; 
				}
				else 
				{
					return (SwLmtToleranceEnable)m_SwPelToleranceEnable; 
				}
			}
			set 
			{
				// Unlike SwPelToleranceValue, this setter ignores the feature bit and filters only
				// NOT_SUPPORT, so with bit 3 clear it still calls mAcm_SetProperty.
				m_SwPelToleranceEnable=(uint)value;
				if(Handle != IntPtr.Zero)
				{
					// NOT_SUPPORT is never written to the device while open.
					if (m_SwPelToleranceEnable==(uint)SwLmtToleranceEnable.NOT_SUPPORT)
						return;
					uint len = 4;
					result=Advantech.Motion.Motion.mAcm_SetProperty(Handle, 668,ref m_SwPelToleranceEnable,len); 
					if (result == (uint)ErrorCode.SUCCESS) 
					{ 
						designValue.SwPelToleranceEnable=value;

					}
					else 
					{
						if((result != 0x8000000A) &&(result != 0x80005002))
						{
							string str= "Set SwPelToleranceEnable="+m_SwPelToleranceEnable.ToString()+" failed with Error Code[0x" +Convert.ToString((int)result,16) + "]:" + (Advantech.Motion.ErrorCode)result;
							MessageBox.Show(str,"Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							return;
						}
					}
				}
				else
				{
					designValue.SwPelToleranceEnable=value;
				}
			}
		}

		/// <summary>
		/// The reset target depends on bit 3: ENABLE when it is clear, DISABLE when it is set.
		/// </summary>
		public void ResetSwPelToleranceEnable()
		{
			if ((FtSwPelMap & (1 << 3))<=0)
				this.SwPelToleranceEnable=SwLmtToleranceEnable.SOFT_LIMIT_TOLERANCE_ENABLE; 
			else
                this.SwPelToleranceEnable = SwLmtToleranceEnable.SOFT_LIMIT_TOLERANCE_DISABLE;
		}
		/// <summary>
		/// Returns false for whichever default ResetSwPelToleranceEnable would assign, so only a
		/// changed value is persisted.
		/// </summary>
		public bool ShouldSerializeSwPelToleranceEnable()
		{
			if ((FtSwPelMap & (1 << 3))<=0)
				return (SwPelToleranceEnable!=SwLmtToleranceEnable.SOFT_LIMIT_TOLERANCE_ENABLE);
			else 
				return (SwPelToleranceEnable!=SwLmtToleranceEnable.SOFT_LIMIT_TOLERANCE_DISABLE);
		}
		#endregion
		
		#region HFW plusLimit tolerance value
		/// <summary>
		/// Sets the tolerance value of the plus software limit for this axis.
		/// Property type   : uint
		/// </summary>
		[Category("SLMT")]
		[Description("Sets the tolerance value for plus software limit.")]
		[DefaultValue(typeof(uint),"5000")]
		public uint SwPelToleranceValue 
		{
			get 
			{
				// Without bit 3 the plus tolerance reads as 5000, the same fallback
				// MelToleranceValue uses.
				if ((FtSwPelMap & (1 << 3))<=0)
				{
					m_SwPelToleranceValue=5000;
					return m_SwPelToleranceValue;
				}
				if (Handle != IntPtr.Zero)
				{
					uint len = 4;
					// Property 669 holds the plus tolerance; the enable flag uses 668.
					Advantech.Motion.Motion.mAcm_GetProperty(Handle, 669,ref m_SwPelToleranceValue,ref(len));
					return m_SwPelToleranceValue; 
				}
				else 
				{
					return m_SwPelToleranceValue; 
				}
			}
			set 
			{
				m_SwPelToleranceValue=value;
				if(Handle != IntPtr.Zero)
				{
                    // The value is not sent when bit 3 is clear, even though the enable setter
                    // above would still send its value.
                    if ((FtSwPelMap & (1 << 3)) <= 0)
                    {
                        return;
                    }
					uint len = 4;
					result=Advantech.Motion.Motion.mAcm_SetProperty(Handle, 669,ref m_SwPelToleranceValue,len); 
					if (result == (uint)ErrorCode.SUCCESS) 
					{ 
						designValue.SwPelToleranceValue=value;

					}
					else 
					{ 
						if((result != 0x8000000A) &&(result != 0x80005002))
						{
							string str= "Set SwPelToleranceValue="+m_SwPelToleranceValue.ToString()+" failed with Error Code[0x" +Convert.ToString((int)result,16) + "]:" + (Advantech.Motion.ErrorCode)result;
							MessageBox.Show(str,"Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							return;
						}
					}
				}
				else
				{
					// Offline the value is kept in designValue regardless of the feature bit.
					designValue.SwPelToleranceValue=value;
				}
			}
		}			
		#endregion
		#region Isw minusLimit tolerance enable
		/// <summary>
		/// Enables/Disables the minus software limit tolerance function for this axis.
		/// Property type   : SwLmtToleranceEnable[enum].
		/// </summary>
		[Category("SLMT")]
		[Description("Enables/Disables the minus software limit tolerance function for this axis.")]
		public Advantech.Motion.SwLmtToleranceEnable SwMelToleranceEnable 
		{
			get 
			{
				// Minus tolerance enable follows the plus side: ENABLE is reported when bit 3 of
				// FtSwMelMap is clear.
				if ((FtSwMelMap & (1 << 3))<=0)
					return SwLmtToleranceEnable.SOFT_LIMIT_TOLERANCE_ENABLE; 

				if (Handle != IntPtr.Zero)
				{
					uint len = 4;
					Advantech.Motion.Motion.mAcm_GetProperty(Handle, 673,ref m_SwMelToleranceEnable,ref(len));
					return (SwLmtToleranceEnable)m_SwMelToleranceEnable; 
				}
				else 
				{
					return (SwLmtToleranceEnable)m_SwMelToleranceEnable; 
				}
			}
			set 
			{
				// The feature bit is not consulted here; with an open handle any value other than
				// NOT_SUPPORT goes to property 673.
				m_SwMelToleranceEnable=(uint)value;
				if(Handle != IntPtr.Zero)
				{
					// NOT_SUPPORT is skipped here, the same as on the plus side.
					if (m_SwMelToleranceEnable==(uint)SwLmtToleranceEnable.NOT_SUPPORT)
						return;
					uint len = 4;
					result=Advantech.Motion.Motion.mAcm_SetProperty(Handle, 673,ref m_SwMelToleranceEnable,len); 
					if (result == (uint)ErrorCode.SUCCESS) 
					{ 
						this.designValue.SwMelToleranceEnable=value;

					}
					else 
					{
						if((result != 0x8000000A) &&(result != 0x80005002))
						{
							string str= "Set SwMelToleranceEnable="+m_SwMelToleranceEnable.ToString()+" failed with Error Code[0x" +Convert.ToString((int)result,16) + "]:" + (Advantech.Motion.ErrorCode)result;
							MessageBox.Show(str,"Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							return;
						}
					}
				}
				else
				{
					designValue.SwMelToleranceEnable=value;
				}
			}
		}

		/// <summary>
		/// Same feature-dependent defaults as ResetSwPelToleranceEnable, applied to the minus side.
		/// </summary>
		public void ResetSwMelToleranceEnable()
		{
			if ((FtSwMelMap & (1 << 3))<=0)
				this.SwMelToleranceEnable=SwLmtToleranceEnable.SOFT_LIMIT_TOLERANCE_ENABLE; 
        
			else
                this.SwMelToleranceEnable = SwLmtToleranceEnable.SOFT_LIMIT_TOLERANCE_DISABLE;
		}
		/// <summary>
		/// Must stay matched with ResetSwMelToleranceEnable so a reset value is not persisted.
		/// </summary>
		public bool ShouldSerializeSwMelToleranceEnable()
		{
			if ((FtSwMelMap & (1 << 3))<=0)
				return (SwMelToleranceEnable!=SwLmtToleranceEnable.SOFT_LIMIT_TOLERANCE_ENABLE);
			else 
				return (SwMelToleranceEnable!=SwLmtToleranceEnable.SOFT_LIMIT_TOLERANCE_DISABLE);
		}
		#endregion


		#region HFW minusLimit tolerance value
		/// <summary>
		/// Sets the tolerance value of the minus software limit for this axis.
		/// Property type   : uint
		/// </summary>
		[Category("SLMT")]
		[Description("Sets the tolerance value for minus software limit.")]
		[DefaultValue(typeof(uint),"5000")]
		public uint SwMelToleranceValue 
		{
			get 
			{
				// Same tolerance fallback as MelToleranceValue, but gated by bit 3 of FtSwMelMap
				// and read from property 674 rather than the hardware-limit map and 672.
				if ((FtSwMelMap & (1 << 3))<=0)
				{
					m_SwMelToleranceValue=5000;
					return m_SwMelToleranceValue;
				}
				if (Handle != IntPtr.Zero)
				{
					uint len = 4;
					// The uint is read into the cached field, so an open axis replaces any earlier
					// assignment with the device's value.
					Advantech.Motion.Motion.mAcm_GetProperty(Handle, 674,ref m_SwMelToleranceValue,ref(len));
					return m_SwMelToleranceValue; 
				}
				else 
				{
					return m_SwMelToleranceValue; 
				}
			}
			set 
			{
				m_SwMelToleranceValue=value;
				if(Handle != IntPtr.Zero)
				{
                    // Open handle without the tolerance feature: the write is skipped and
                    // designValue keeps its previous value.
                    if ((FtSwMelMap & (1 << 3)) <= 0)
                    {
                        return;
                    }
					uint len = 4;
					// Property 674 is the same ID the getter reads, so a successful write is read
					// back on the next get.
					result=Advantech.Motion.Motion.mAcm_SetProperty(Handle, 674,ref m_SwMelToleranceValue,len); 
					if (result == (uint)ErrorCode.SUCCESS) 
					{ 
						designValue.SwMelToleranceValue=value;

					}
					else 
					{ 
						if((result != 0x8000000A) &&(result != 0x80005002))
						{
							string str= "Set SwMelToleranceValue="+m_SwMelToleranceValue.ToString()+" failed with Error Code[0x" +Convert.ToString((int)result,16) + "]:" + (Advantech.Motion.ErrorCode)result;
							MessageBox.Show(str,"Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							return;
						}
					}
				}
				else
				{
					// Offline assignments land in designValue, including ones made while bit 3 of
					// FtSwMelMap is clear.
					designValue.SwMelToleranceValue=value;
				}
			}
		}
		#endregion

		#endregion
	}
}
