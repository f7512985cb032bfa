using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;


namespace Advantech.MotionComponent
{
	/// <summary>
	/// Axis Component - Provide all the necessary functions for one single 
	/// motion axis to generate a linear point-to-point motion in trapezoidal
    /// or S-curve velocity profile.(1.Move, 2.Go Home, 3.Go SV, 4.Jog, 
    /// 5.Trigger_IO, 6.Change_Position, 7.Change_Speed, 8.Go_Continuous, 
    /// 9.E_Stop, 10.Get_Parameter, 11.Set_Parameter, 12.Get_State, 
    /// 13.Get_Command, 14.Get_Position, 15.Get_Speed)
	/// </summary>
	public partial class Axis : System.ComponentModel.Component
	{

		#region get functions
		/// <summary>
		/// Get Function - Get the external drive master source from features 
		/// register. 
		/// It is a get-only property.
		/// </summary>
		[Category("Features"), Description("The external drive master source  features supported by this motion axis.")]
		public UInt32 FtExtMasterSrcMap
		{
			// With an open handle the card is the only source: a failed read yields 0, not the
			// model default below. With no handle and no device the getter yields 0.
			get
			{
				// Call the mAcm_Get SDK function when this axis is searched already.
				if( Handle != System.IntPtr.Zero )
				{
					UInt32 size = 4;
					UInt32 functionResultFlag = 0;

					// The SDK writes into the backing field, so after a failed read
					// m_FtExtMasterSrcMap may hold the last good value even though 0 is returned.
					functionResultFlag = Advantech.Motion.Motion.mAcm_GetProperty( Handle, (UInt32)Advantech.Motion.FeatureID.ExtMasterSrcMap, ref m_FtExtMasterSrcMap, ref size );
					if( functionResultFlag==(UInt32)Advantech.Motion.ErrorCode.SaSuccess )
					{
						return m_FtExtMasterSrcMap;
					}
					else
					{
						return 0;
					}
				}
				else if( m_MotionDevice != null )
				{
					// Model defaults used before the axis is opened. A model string not listed
					// here falls to default and reports no external master source.
					switch( m_MotionDevice.DeviceType )
					{
						case "PCI1220":
							return (UInt32)(Advantech.Motion.ExtMasterSrcSetting.EA | Advantech.Motion.ExtMasterSrcSetting.EB);
						case "PCI1240":
						case "PCI1244":
							return (UInt32)(Advantech.Motion.ExtMasterSrcSetting.EA1 | 
								Advantech.Motion.ExtMasterSrcSetting.EA2 | 
								Advantech.Motion.ExtMasterSrcSetting.EB1 | 
								Advantech.Motion.ExtMasterSrcSetting.EB2);
						case "PCI1245":
						case "PCI1265":
						case "PCI1245HP":
						case "MVP3245":
						case "MVP3245P":
						case "V_PCI1245":
						case "V_PCI1265":
							return (UInt32)(Advantech.Motion.ExtMasterSrcSetting.Pulser);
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
							return (UInt32)(Advantech.Motion.ExtMasterSrcSetting.Pulser);
						case "PCI1285E":
						case "PCI1285V":
						case "PCI1285HT":
						case "PCI1285":
						case "V_PCI1285E":
						case "V_PCI1285V":
						case "V_PCI1285":
						case "MIC3245":
						case "MIC3285":
							return (UInt32)(Advantech.Motion.ExtMasterSrcSetting.Pulser);
						default:
							return (UInt32)(0);
					}
				}
				return 0;
			}
		}

		/// <summary>
		/// Get Function - Get the general digital output  features supported 
		/// by this motion axis.
		/// It is a get-only property.
		/// </summary>
		[Category("Features"), Description("The general digital output  features supported by this motion axis.")]
		public UInt32 FtGenDOMap
		{
			// Same order as FtExtMasterSrcMap: the card's answer when the handle is open, 0 on a
			// failed read, else a per-model default, else 0.
			get
			{
				// Call the mAcm_Get SDK function when this axis is searched already.
				if( Handle != System.IntPtr.Zero )
				{
					UInt32 size = 4;
					UInt32 functionResultFlag = 0;

					functionResultFlag = Advantech.Motion.Motion.mAcm_GetProperty( Handle, (UInt32)Advantech.Motion.FeatureID.GenDOMap, ref m_FtGenDOMap, ref size );
					if( functionResultFlag==(UInt32)Advantech.Motion.ErrorCode.SaSuccess )
					{
						return m_FtGenDOMap;
					}
					else
					{
						return 0;
					}
				}
				else if( m_MotionDevice != null )
				{
					// Every listed model reports the same four outputs; unlisted models report
					// none.
					switch( m_MotionDevice.DeviceType )
					{
						case "PCI1240":
						case "PCI1220":
						case "PCI1244":
							return (UInt32)(Advantech.Motion.GeneralDOSetting.Cmp | 
								Advantech.Motion.GeneralDOSetting.Gp1 | 
								Advantech.Motion.GeneralDOSetting.Gp2 | 
								Advantech.Motion.GeneralDOSetting.Gp3);
						case "PCI1245":
						case "PCI1265":
						case "PCI1245HP":
						case "MVP3245":
						case "MVP3245P":
						case "V_PCI1245":
						case "V_PCI1265":
							return (UInt32)(Advantech.Motion.GeneralDOSetting.Cmp | 
								Advantech.Motion.GeneralDOSetting.Gp1 | 
								Advantech.Motion.GeneralDOSetting.Gp2 | 
								Advantech.Motion.GeneralDOSetting.Gp3);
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
							return (UInt32)(Advantech.Motion.GeneralDOSetting.Cmp | 
								Advantech.Motion.GeneralDOSetting.Gp1 | 
								Advantech.Motion.GeneralDOSetting.Gp2 | 
								Advantech.Motion.GeneralDOSetting.Gp3);
						case "PCI1285E":
						case "PCI1285V":
						case "PCI1285HT":
						case "PCI1285":
						case "V_PCI1285E":
						case "V_PCI1285V":
						case "V_PCI1285":
						case "MIC3245":						
						case "MIC3285":						
							return (UInt32)(Advantech.Motion.GeneralDOSetting.Cmp | 
								Advantech.Motion.GeneralDOSetting.Gp1 | 
								Advantech.Motion.GeneralDOSetting.Gp2 | 
								Advantech.Motion.GeneralDOSetting.Gp3);	
						default:
							return (UInt32)(0);					
					}
				}
				return 0;
			}
		}

		/// <summary>
		///  Get Function - Get the general digital input  features supported 
		/// by this motion axis.
		/// It is a get-only property.
		/// </summary>
		[Category("Features"), Description("The general digital input  features supported by this motion axis.")]
		public UInt32 FtGenDIMap
		{
			// Same order as the other feature maps: card value when open, 0 on a failed read,
			// model default when closed.
			get
			{
				// Call the mAcm_Get SDK function when this axis is searched already.
				if( Handle != System.IntPtr.Zero )
				{
					UInt32 size = 4;
					UInt32 functionResultFlag = 0;

					functionResultFlag = Advantech.Motion.Motion.mAcm_GetProperty( Handle, (UInt32)Advantech.Motion.FeatureID.GenDIMap, ref m_FtGenDIMap, ref size );
					if( functionResultFlag==(UInt32)Advantech.Motion.ErrorCode.SaSuccess )
					{
						return m_FtGenDIMap;
					}
					else
					{
						return 0;
					}
				}
				else if( m_MotionDevice != null )
				{
					// The PCI1240, PCI1220 and PCI1244 group reports no general inputs even though
					// it is listed; unlisted models also report 0.
					switch( m_MotionDevice.DeviceType )
					{
						case "PCI1240":
						case "PCI1220":
						case "PCI1244":
							return (UInt32)(0);
						case "PCI1245":
						case "PCI1265":
						case "PCI1245HP":
						case "MVP3245":
						case "MVP3245P":
							{
								return (UInt32)(Advantech.Motion.GeneralDISetting.AlarmLevel | 
									Advantech.Motion.GeneralDISetting.Index | 
									Advantech.Motion.GeneralDISetting.Gp1 | 
									Advantech.Motion.GeneralDISetting.Gp2);
							}
						case "V_PCI1245":
						case "V_PCI1265":
							{
								return (UInt32)(Advantech.Motion.GeneralDISetting.AlarmLevel | 
									Advantech.Motion.GeneralDISetting.Index | 
									Advantech.Motion.GeneralDISetting.Gp1 | 
									Advantech.Motion.GeneralDISetting.Gp2);
							}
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
							{
								return (UInt32)(Advantech.Motion.GeneralDISetting.AlarmLevel | 
									Advantech.Motion.GeneralDISetting.Index | 
									Advantech.Motion.GeneralDISetting.Gp1 | 
									Advantech.Motion.GeneralDISetting.Gp2);
							}
						case "PCI1285E":
						case "PCI1285V":
						case "PCI1285HT":
						case "PCI1285":
						case "V_PCI1285E":
						case "V_PCI1285V":
						case "V_PCI1285":
						case "MIC3245":						
						case "MIC3285":						
							{
								return (UInt32)(Advantech.Motion.GeneralDISetting.AlarmLevel | 
									Advantech.Motion.GeneralDISetting.Index | 
									Advantech.Motion.GeneralDISetting.Gp1 | 
									Advantech.Motion.GeneralDISetting.Gp2);
							}
						default:
							return (UInt32)(0);					
					}
				}
				return 0;
			}
		}

		/// <summary>
		/// Get Function - Get the simulate start source features supported 
		/// by this motion axis.
		/// It is a get-only property.
		/// </summary>
		[Category("Features"), Description("The simulate start source features supported by this motion axis.")]
		public uint FtSimStartSourceMap
		{
			// Same order as the other feature maps: card value when open, 0 on a failed read,
			// model default when closed.
			get
			{
				// Call the mAcm_Get SDK function when this axis is searched already.
				if( Handle != System.IntPtr.Zero )
				{
					UInt32 size = 4;
					UInt32 functionResultFlag = 0;

					functionResultFlag = Advantech.Motion.Motion.mAcm_GetProperty( Handle, (UInt32)Advantech.Motion.FeatureID.SimStartSourceMap, ref m_FtSimStartSourceMap, ref size );
					if( functionResultFlag==(UInt32)Advantech.Motion.ErrorCode.SaSuccess )
					{
						return m_FtSimStartSourceMap;
					}
					else
					{
						return 0;
					}
				}
				else if( m_MotionDevice != null )
				{
					// Models differ here: some groups report no start sources, the PCI1285 group
					// adds Ltc, and the PCI1265 pair returns a raw mask instead of named flags.
					switch( m_MotionDevice.DeviceType )
					{
						case "PCI1240":
						case "PCI1220":
						case "PCI1244":
							return 0;
						case "PCI1245":
						case "PCI1245HP":
						case "MVP3245":
						case "MVP3245P":
						case "V_PCI1245":
							return (UInt32)(Advantech.Motion.SimStartSourceSetting.SoftwareCmd | 
								Advantech.Motion.SimStartSourceSetting.Sync | 
								Advantech.Motion.SimStartSourceSetting.Inp | 
								Advantech.Motion.SimStartSourceSetting.Ex_Spr | 
								Advantech.Motion.SimStartSourceSetting.Ez);					
						case "PCI1265":
						case "V_PCI1265":
							return (UInt32)(0x003F3F01);					
						case "PCI1245E":
						case "PCI1245V":
						case "PCIE1245":
						case "PCIE1245E":
						case "PCIE1245V":
						case "V_PCI1245E":
						case "V_PCI1245V":
							return (UInt32)(0);					
						case "PCI1285":
						case "V_PCI1285":
						case "MIC3245":
						case "MIC3285":
							return (UInt32)(Advantech.Motion.SimStartSourceSetting.SoftwareCmd | 
								Advantech.Motion.SimStartSourceSetting.Sync | 
								Advantech.Motion.SimStartSourceSetting.Ltc | 
								Advantech.Motion.SimStartSourceSetting.Inp | 
								Advantech.Motion.SimStartSourceSetting.Ex_Spr | 
								Advantech.Motion.SimStartSourceSetting.Ez);						
						case "PCI1245L":
						case "PCI1245LIO":
						case "V_PCI1245L":
						case "PCI1274_12AE":
						case "PCI1274_16AE":
							return (UInt32)(Advantech.Motion.SimStartSourceSetting.SoftwareCmd | 
								Advantech.Motion.SimStartSourceSetting.Sync | 
								Advantech.Motion.SimStartSourceSetting.Inp | 
								Advantech.Motion.SimStartSourceSetting.Ez | 
								Advantech.Motion.SimStartSourceSetting.Ex_Spr);						
						case "PCI1285E":
						case "PCI1285V":
						case "PCI1285HT":
						case "V_PCI1285E":
						case "V_PCI1285V":
							return (UInt32)(0);				
						default:
							return (UInt32)(0);					
					}
				}
				return 0;
			}
		}

		/// <summary>
		/// Get Function - Get the home mode features supported by this motion 
		/// axis.
		/// It is a get-only property.
		/// </summary>
		[Category("Features"),Description("The home mode features supported by this motion axis.")]
		public UInt32 FtHomeModeMap
		{
			// Same order as the other feature maps: card value when open, 0 on a failed read,
			// model default when closed.
			get
			{
				// Call the mAcm_Get SDK function when this axis is searched already.
				if( Handle != System.IntPtr.Zero )
				{
					UInt32 size = 4;
					UInt32 functionResultFlag = 0;

					functionResultFlag = Advantech.Motion.Motion.mAcm_GetProperty( Handle, (UInt32)Advantech.Motion.FeatureID.HomeModeMap, ref m_FtHomeModeMap, ref size );
					if( functionResultFlag==(UInt32)Advantech.Motion.ErrorCode.SaSuccess )
					{
						return m_FtHomeModeMap;
					}
					else
					{
						return 0;
					}
				}
				else if( m_MotionDevice != null )
				{
					// All three listed groups share one fifteen-flag mask; only unlisted models
					// report 0.
					switch( m_MotionDevice.DeviceType )
					{
						case "PCI1240":
						case "PCI1220":
						case "PCI1244":
							return (UInt32)(Advantech.Motion.HomeModeSetting.Index | 
								Advantech.Motion.HomeModeSetting.PosLimit | 
								Advantech.Motion.HomeModeSetting.PosMELimit | 
								Advantech.Motion.HomeModeSetting.NegLimit | 
								Advantech.Motion.HomeModeSetting.NegMELimit | 
								Advantech.Motion.HomeModeSetting.OffExpiousHomeCompensation | 
								Advantech.Motion.HomeModeSetting.NoneMomentHomeMode | 
								Advantech.Motion.HomeModeSetting.MatchRootIndex | 
								Advantech.Motion.HomeModeSetting.PosLMTSchProtection | 
								Advantech.Motion.HomeModeSetting.NegLMTSchProtection | 
								Advantech.Motion.HomeModeSetting.ZIndex | 
								Advantech.Motion.HomeModeSetting.SearchHomeDistance | 
								Advantech.Motion.HomeModeSetting.ResumeSetting | 
								Advantech.Motion.HomeModeSetting.CurvePlaning | 
								Advantech.Motion.HomeModeSetting.BackOriginSetting);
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
							return (UInt32)(Advantech.Motion.HomeModeSetting.Index | 
								Advantech.Motion.HomeModeSetting.PosLimit | 
								Advantech.Motion.HomeModeSetting.PosMELimit | 
								Advantech.Motion.HomeModeSetting.NegLimit | 
								Advantech.Motion.HomeModeSetting.NegMELimit | 
								Advantech.Motion.HomeModeSetting.OffExpiousHomeCompensation | 
								Advantech.Motion.HomeModeSetting.NoneMomentHomeMode | 
								Advantech.Motion.HomeModeSetting.MatchRootIndex | 
								Advantech.Motion.HomeModeSetting.PosLMTSchProtection | 
								Advantech.Motion.HomeModeSetting.NegLMTSchProtection | 
								Advantech.Motion.HomeModeSetting.ZIndex | 
								Advantech.Motion.HomeModeSetting.SearchHomeDistance | 
								Advantech.Motion.HomeModeSetting.ResumeSetting | 
								Advantech.Motion.HomeModeSetting.CurvePlaning | 
								Advantech.Motion.HomeModeSetting.BackOriginSetting);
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
							return (UInt32)(Advantech.Motion.HomeModeSetting.Index | 
								Advantech.Motion.HomeModeSetting.PosLimit | 
								Advantech.Motion.HomeModeSetting.PosMELimit | 
								Advantech.Motion.HomeModeSetting.NegLimit | 
								Advantech.Motion.HomeModeSetting.NegMELimit | 
								Advantech.Motion.HomeModeSetting.OffExpiousHomeCompensation | 
								Advantech.Motion.HomeModeSetting.NoneMomentHomeMode | 
								Advantech.Motion.HomeModeSetting.MatchRootIndex | 
								Advantech.Motion.HomeModeSetting.PosLMTSchProtection | 
								Advantech.Motion.HomeModeSetting.NegLMTSchProtection | 
								Advantech.Motion.HomeModeSetting.ZIndex | 
								Advantech.Motion.HomeModeSetting.SearchHomeDistance | 
								Advantech.Motion.HomeModeSetting.ResumeSetting | 
								Advantech.Motion.HomeModeSetting.CurvePlaning | 
								Advantech.Motion.HomeModeSetting.BackOriginSetting);
						default:
							return (UInt32)(0);					
					}
				}
				return 0;
			}
		}

		/// <summary>
		/// Get Function - Get the jog features supported 
		/// by this motion axis.
		/// It is a get-only property.
		/// </summary>
		[Category("Features"), Description("The jog features supported by this motion axis.")]
		public uint FtJogMap
		{
			// Same order as the other feature maps: card value when open, 0 on a failed read,
			// model default when closed.
			get
			{
				// Call the mAcm_Get SDK function when this axis is searched already.
				if( Handle != System.IntPtr.Zero )
				{
					UInt32 size = 4;
					UInt32 functionResultFlag = 0;

					functionResultFlag = Advantech.Motion.Motion.mAcm_GetProperty( Handle, (UInt32)Advantech.Motion.FeatureID.JogMap, ref m_FtJogMap, ref size );
					if( functionResultFlag==(UInt32)Advantech.Motion.ErrorCode.SaSuccess )
					{
						return m_FtJogMap;
					}
					else
					{
						return 0;
					}
				}
				else if( m_MotionDevice != null )
				{				
					// Only the PCI1203 group offers DigitalPotentiometer in place of HSLS; the
					// first group reports no jog features.
					switch( m_MotionDevice.DeviceType )
					{
						case "PCI1240":
						case "PCI1220":
						case "PCI1244":
							return 0;
						case "PCI1245":
						case "V_PCI1245":
						case "PCI1245HP":
						case "MVP3245":
						case "MVP3245P":
							return (UInt32)(Advantech.Motion.JogSetting.HighSpeed | 
								Advantech.Motion.JogSetting.LowSpeed | 
								Advantech.Motion.JogSetting.HSLS);						
						case "PCI1265":
						case "V_PCI1265":
							return (UInt32)(Advantech.Motion.JogSetting.HighSpeed | 
								Advantech.Motion.JogSetting.LowSpeed | 
								Advantech.Motion.JogSetting.HSLS);						
						case "PCI1245E":
						case "PCI1245V":
						case "PCIE1245":
						case "PCIE1245E":
						case "PCIE1245V":
						case "V_PCI1245E":
						case "V_PCI1245V":
							return (UInt32)(Advantech.Motion.JogSetting.HighSpeed | 
								Advantech.Motion.JogSetting.LowSpeed | 
								Advantech.Motion.JogSetting.HSLS);						
						case "PCI1285":
						case "V_PCI1285":
						case "MIC3245":
						case "MIC3285":
							return (UInt32)(Advantech.Motion.JogSetting.HighSpeed | 
								Advantech.Motion.JogSetting.LowSpeed | 
								Advantech.Motion.JogSetting.HSLS);						
						case "PCI1245L":
						case "PCI1245LIO":
						case "V_PCI1245L":
						case "PCI1274_12AE":
						case "PCI1274_16AE":
							return (UInt32)(Advantech.Motion.JogSetting.HighSpeed | 
								Advantech.Motion.JogSetting.LowSpeed | 
								Advantech.Motion.JogSetting.HSLS);						
						case "PCI1285E":
						case "PCI1285V":
						case "PCI1285HT":
						case "V_PCI1285E":
						case "V_PCI1285V":
							return (UInt32)(Advantech.Motion.JogSetting.HighSpeed | 
								Advantech.Motion.JogSetting.LowSpeed | 
								Advantech.Motion.JogSetting.HSLS);		
						case "PCI1203":
						case "PCI1203L":
						case "PCIE1203":
						case "PCIE1203E":
						case "PCIE1203V":
						case "PCIE1203L":
							return (UInt32)(Advantech.Motion.JogSetting.HighSpeed | 
								Advantech.Motion.JogSetting.LowSpeed | 
								Advantech.Motion.JogSetting.DigitalPotentiometer);
						default:
							return (UInt32)(0);					
					}
				}
				return 0;
			}
		}
		#endregion

		#region set functions
		/// <summary>
		/// Get Function - Get the configuration max velocity from parameter 
		/// register.
		/// Set Function - Set the configuration max velocity from parameter 
		/// register.
		/// </summary>
		[Category("Speed Pattern"), Description("Configures the max velocity for this motion axis."),DefaultValue(typeof(Double), "5000000")]
		public Double CfgMaxVel
		{
			// The SDK return code is not checked here, so a failed read returns whatever the
			// backing field held before, such as the last value set.
			get
			{
				// Call the mAcm_Get SDK function when this axis is searched already.
				if( Handle != System.IntPtr.Zero )
				{					
					// 8 bytes is the size of a Double; the same size is used for every Double
					// parameter below.
					uint size = 8;
					Advantech.Motion.Motion.mAcm_GetProperty(
						Handle, (uint)Advantech.Motion.ParameterID.CfgMaxVel, ref m_CfgMaxVel, ref size);
					return m_CfgMaxVel;
				}				
				return m_CfgMaxVel;
			}
			// The backing field is updated before the SDK call, so it keeps the new value even
			// when the card rejects it.
			set
			{
				// Call the mAcm_Set SDK function when this axis is searched already.
				m_CfgMaxVel = value;
								
				if( Handle != System.IntPtr.Zero )
				{
					uint size =8;
					result = Advantech.Motion.Motion.mAcm_SetProperty(
						Handle, (uint)Advantech.Motion.ParameterID.CfgMaxVel, ref m_CfgMaxVel, size);					
					if( result == (UInt32)(Advantech.Motion.ErrorCode.SaSuccess ))
					{
						// designValue only records values the card accepted, or any value while no
						// handle is open.
						designValue.CfgMaxVel = value;
					}
					else
					{ //Error Display
						// The out-of-range and conflict warnings are silent: no message box is
						// shown and designValue keeps its old value.
						if(result != (uint)Advantech.Motion.ErrorCode.WarningParamOutOfRange && result != (uint)Advantech.Motion.ErrorCode.WarningParamConfilct)
						{	//SetProperty failure message.
							// Example text: "Set CfgMaxVel=... failed with Error Code[0x...]:"
							// followed by the ErrorCode name; the code is shown in hexadecimal.
							System.Windows.Forms.MessageBox.Show("Set CfgMaxVel=" + DoubleToString(m_CfgMaxVel) + " failed with Error Code" + new String('[', 1) + "0x" + Convert.ToString((long)result, 16) + new String(']', 1) + ":" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
					}
				}
				else
				{
					designValue.CfgMaxVel = value;
				}
			}
		}

		/// <summary>
		/// Get Function - Get the configuration max acceleration from parameter 
		/// register.
		/// Set Function -Set the configuration max acceleration from parameter 
		/// register.
		/// </summary>
		[Category("Speed Pattern"), Description("Configures the max acceleration for this motion axis."),DefaultValue(typeof(Double), "50000000")]
		public Double CfgMaxAcc
		{
			// Same pattern as CfgMaxVel: the read result is not checked, so a failed read returns
			// the cached value.
			get
			{
				// Call the mAcm_Get SDK function when this axis is searched already.
				if( Handle != System.IntPtr.Zero )
				{
					uint size = 8;
						Advantech.Motion.Motion.mAcm_GetProperty(
						Handle, (uint)Advantech.Motion.ParameterID.CfgMaxAcc, ref m_CfgMaxAcc, ref size);
					return m_CfgMaxAcc;
				}
				return m_CfgMaxAcc;
			}
			// Same set order as CfgMaxVel: cache first, then the card, and designValue only on
			// success or when closed.
			set
			{
				// Call the mAcm_Set SDK function when this axis is searched already.
				m_CfgMaxAcc = value;	
				
				if( Handle != System.IntPtr.Zero )
				{
					uint size = 8;
					result = Advantech.Motion.Motion.mAcm_SetProperty(
						Handle, (uint)Advantech.Motion.ParameterID.CfgMaxAcc, ref m_CfgMaxAcc, size);
					if( result == (UInt32)(Advantech.Motion.ErrorCode.SaSuccess ))
					{
						designValue.CfgMaxAcc = value;
					}
					else
					{ //Error Display
						if(result != (uint)Advantech.Motion.ErrorCode.WarningParamOutOfRange && result != (uint)Advantech.Motion.ErrorCode.WarningParamConfilct)
						{	//SetProperty failure message.
							System.Windows.Forms.MessageBox.Show("Set CfgMaxAcc=" + DoubleToString(m_CfgMaxAcc) + " failed with Error Code" + new String('[', 1) + "0x" + Convert.ToString((long)result, 16) + new String(']', 1) + ":" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
					}
				}
				else
				{
					designValue.CfgMaxAcc = value;
				}
			}
		}

		/// <summary>
		/// Get Function - Get the configuration max deceleration from parameter 
		/// register.
		/// Set Function - Set the configuration max deceleration from parameter 
		/// register.
		/// </summary>
		[Category("Speed Pattern"), Description("Configures the max deceleration for this motion axis."),DefaultValue(typeof(Double), "50000000")]
		public Double CfgMaxDec
		{
			// Same pattern as CfgMaxVel: the read result is not checked.
			get
			{
				// Call the mAcm_Get SDK function when this axis is searched already.
				if( Handle != System.IntPtr.Zero )
				{
					uint size = 8;
					Advantech.Motion.Motion.mAcm_GetProperty(
						Handle, (uint)Advantech.Motion.ParameterID.CfgMaxDec, ref m_CfgMaxDec, ref size);
					return m_CfgMaxDec;
				}
				return m_CfgMaxDec;
			}
			// Same set order as CfgMaxVel: cache first, then the card, and designValue only on
			// success or when closed.
			set
			{
				// Call the mAcm_Set SDK function when this axis is searched already.
				m_CfgMaxDec = value;
								
				if( Handle != System.IntPtr.Zero )
				{
					uint size = 8;
					result = Advantech.Motion.Motion.mAcm_SetProperty(
						Handle, (uint)Advantech.Motion.ParameterID.CfgMaxDec, ref m_CfgMaxDec, size);
					if( result == (UInt32)(Advantech.Motion.ErrorCode.SaSuccess ))
					{
						designValue.CfgMaxDec = value;
					}
					else
					{ //Error Display
						if(result != (uint)Advantech.Motion.ErrorCode.WarningParamOutOfRange && result != (uint)Advantech.Motion.ErrorCode.WarningParamConfilct)
						{	//SetProperty failure message.
                            System.Windows.Forms.MessageBox.Show("Set CfgMaxDec=" + DoubleToString(m_CfgMaxDec) + " failed with Error Code" + new String('[', 1) + "0x" + Convert.ToString((long)result, 16) + new String(']', 1) + ":" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
					}
				}
				else
				{
					designValue.CfgMaxDec = value;
				}
			}
		}

		/// <summary>
		/// Get Function - Get the configuration max jerk from parameter 
		/// register.
		/// Set Function - Set the configuration max jerk from parameter 
		/// register.
		/// </summary>
		[Category("Speed Pattern"), Description("Configures the max jerk for this motion axis."),DefaultValue(typeof(Double), "0")]
		public Double CfgMaxJerk
		{
			// Same pattern as CfgMaxVel: the read result is not checked.
			get
			{
				// Call the mAcm_Get SDK function when this axis is searched already.
				if( Handle != System.IntPtr.Zero )
				{
					uint size = 8;
					Advantech.Motion.Motion.mAcm_GetProperty(
						Handle, (uint)Advantech.Motion.ParameterID.CfgMaxJerk, ref m_CfgMaxJerk, ref size);
					return m_CfgMaxJerk;
				}
				return m_CfgMaxJerk;
			}
			// Unlike the other speed settings, a failed set never shows a message, but designValue
			// still keeps its old value.
			set
			{
				// Call the mAcm_Set SDK function when this axis is searched already.
				m_CfgMaxJerk = value;
								
				if( Handle != System.IntPtr.Zero )
				{
					uint size = 8;
					result = Advantech.Motion.Motion.mAcm_SetProperty(
						Handle, (uint)Advantech.Motion.ParameterID.CfgMaxJerk, ref m_CfgMaxJerk, size);
					if( result == (UInt32)(Advantech.Motion.ErrorCode.SaSuccess ))
					{
						designValue.CfgMaxJerk = value;
					}
					else
					{
						// This branch is left empty, so every error code is ignored for this
						// property.
						if(result != (uint)Advantech.Motion.ErrorCode.WarningParamOutOfRange && result != (uint)Advantech.Motion.ErrorCode.WarningParamConfilct)
						{
                            // Do not display error message. Because some device do not support this feature.
						}
					}
				}
				else
				{
					designValue.CfgMaxJerk = value;
				}
			}
		}

		/// <summary>
		///  Get Function - Get the low velocity (start velocity) for this axis 
		/// from parameter register.
		/// Set Function - Set the low velocity (start velocity) for this axis 
		/// from parameter register.
		/// </summary>
		[Category("Speed Pattern"), Description("Sets the low velocity (start velocity) for this axis (Unit: PPU/S). This property value must be smaller than or equal to Vel High.The default value is 2000."),DefaultValue(typeof(Double), "2000")]
		public Double VelLow
		{
			// Same pattern as CfgMaxVel: the read result is not checked.
			get
			{
				// Call the mAcm_Get SDK function when this axis is searched already.
				if( Handle != System.IntPtr.Zero )
				{
					uint size = 8;
					Advantech.Motion.Motion.mAcm_GetProperty(
						Handle, (uint)Advantech.Motion.ParameterID.VelLow, ref m_ParVelLow, ref size);
					return m_ParVelLow;
				}
				return m_ParVelLow;
			}
			// The ordering rule against VelHigh stated in the description is not enforced here;
			// the card decides, and a conflict is only a silent warning.
			set
			{
				// Call the mAcm_Set SDK function when this axis is searched already.
				m_ParVelLow = value;
				if( Handle != System.IntPtr.Zero )
				{
					uint size = 8;
					result = Advantech.Motion.Motion.mAcm_SetProperty(
						Handle, (uint)Advantech.Motion.ParameterID.VelLow, ref m_ParVelLow, size);
					if( result == (UInt32)(Advantech.Motion.ErrorCode.SaSuccess ))
					{
						designValue.VelLow = value;
					}
					else
					{ //Error Display
						if(result != (uint)Advantech.Motion.ErrorCode.WarningParamOutOfRange && result != (uint)Advantech.Motion.ErrorCode.WarningParamConfilct)
						{	//SetProperty failure message.
							System.Windows.Forms.MessageBox.Show("Set VelLow=" + DoubleToString(m_ParVelLow) + " failed with Error Code" + new String('[', 1) + "0x" + Convert.ToString((long)result, 16) + new String(']', 1) + ":" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
					}
				}
				else
				{
					designValue.VelLow = value;
				}
			}
		}

		/// <summary>
		/// Get Function - Get the high velocity (driving velocity) for this axis 
		/// from parameter register.
		/// Set Function - Set the high velocity (driving velocity) for this axis 
		/// from parameter register.
		/// </summary>
		[Category("Speed Pattern"), Description("Sets the high velocity (driving velocity) for this axis (Unit:PPU/S). This property value must be smaller than Max Velocity and greater than Vel Low.The default value is 8000."),DefaultValue(typeof(Double), "8000")]
		public Double VelHigh
		{
			// Same pattern as CfgMaxVel: the read result is not checked.
			get
			{
				// Call the mAcm_Get SDK function when this axis is searched already.
				if( Handle != System.IntPtr.Zero )
				{
					uint size = 8;
					Advantech.Motion.Motion.mAcm_GetProperty(
						Handle, (uint)Advantech.Motion.ParameterID.VelHigh, ref m_ParVelHigh, ref size);
					return m_ParVelHigh;
				}
				return m_ParVelHigh;
			}
			// Same set order as CfgMaxVel: cache first, then the card, and designValue only on
			// success or when closed.
			set
			{
				// Call the mAcm_Set SDK function when this axis is searched already.
				m_ParVelHigh = value;
								
				if( Handle != System.IntPtr.Zero )
				{
					uint size = 8;
					result = Advantech.Motion.Motion.mAcm_SetProperty(
						Handle, (uint)Advantech.Motion.ParameterID.VelHigh, ref m_ParVelHigh, size);
					if( result == (UInt32)(Advantech.Motion.ErrorCode.SaSuccess ))
					{
						designValue.VelHigh = value;
					}
					else
					{ //Error Display
						if(result != (uint)Advantech.Motion.ErrorCode.WarningParamOutOfRange && result != (uint)Advantech.Motion.ErrorCode.WarningParamConfilct)
						{	//SetProperty failure message.
							System.Windows.Forms.MessageBox.Show("Set VelHigh=" + DoubleToString(m_ParVelHigh) + " failed with Error Code" + new String('[', 1) + "0x" + Convert.ToString((long)result, 16) + new String(']', 1) + ":" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
					}
				}
				else
				{
					designValue.VelHigh = value;
				}
			}
		}

		/// <summary>
		/// Get Function - Get the acceleration for this axis from parameter register.
		/// Set Function - Set the acceleration for this axis from parameter register.
		/// </summary>
		[Category("Speed Pattern"), Description("Sets the acceleration for this axis (Unit: PPU/S2). This property value must be smaller than or equal to Max Acc.The default value is 10000."),DefaultValue(typeof(Double), "10000")]
		public Double Acc
		{
			// Same pattern as CfgMaxVel: the read result is not checked.
			get
			{
				// Call the mAcm_Get SDK function when this axis is searched already.
				if( Handle != System.IntPtr.Zero )
				{
					uint size = 8;
					Advantech.Motion.Motion.mAcm_GetProperty(
						Handle, (uint)Advantech.Motion.ParameterID.Acc, ref m_ParAcc, ref size);
					return m_ParAcc;
				}
				return m_ParAcc;
			}
			// Same set order as CfgMaxVel: cache first, then the card, and designValue only on
			// success or when closed.
			set
			{
				// Call the mAcm_Set SDK function when this axis is searched already.
				m_ParAcc = value;
								
				if( Handle != System.IntPtr.Zero )
				{
					uint size = 8;
					result = Advantech.Motion.Motion.mAcm_SetProperty(
						Handle, (uint)Advantech.Motion.ParameterID.Acc, ref m_ParAcc, size);
					if( result == (UInt32)(Advantech.Motion.ErrorCode.SaSuccess ))
					{
						designValue.Acc = value;
					}
					else
					{ //Error Display
						if(result != (uint)Advantech.Motion.ErrorCode.WarningParamOutOfRange && result != (uint)Advantech.Motion.ErrorCode.WarningParamConfilct)
						{	//SetProperty failure message.
							System.Windows.Forms.MessageBox.Show("Set Acc=" + DoubleToString(m_ParAcc) + " failed with Error Code" + new String('[', 1) + "0x" + Convert.ToString((long)result, 16) + new String(']', 1) + ":" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
					}
				}
				else
				{
					designValue.Acc = value;
				}
			}
		}




		/// <summary>
		/// Get Function - Get the deceleration for this axis from parameter register.
		/// Set Function - Set the deceleration for this axis from parameter register.
		/// </summary>
		[Category("Speed Pattern"), Description("Sets the deceleration for this axis (Unit: PPU/S2). This property value must be smaller than or equal to Max Dec. The default value is 10000."),DefaultValue(typeof(Double), "10000")]
		public Double Dec
		{
			// Same pattern as CfgMaxVel: the read result is not checked.
			get
			{
				// Call the mAcm_Get SDK function when this axis is searched already.
				if( Handle != System.IntPtr.Zero )
				{
					uint size = 8;
					Advantech.Motion.Motion.mAcm_GetProperty(
						Handle, (uint)Advantech.Motion.ParameterID.Dec, ref m_ParDec, ref size);
					return m_ParDec;
				}
				return m_ParDec;
			}
			// Same set order as CfgMaxVel: cache first, then the card, and designValue only on
			// success or when closed.
			set
			{
				// Call the mAcm_Set SDK function when this axis is searched already.
				m_ParDec = value;
								
				if( Handle != System.IntPtr.Zero )
				{
					uint size = 8;
					result = Advantech.Motion.Motion.mAcm_SetProperty(
						Handle, (uint)Advantech.Motion.ParameterID.Dec, ref m_ParDec, size);
					if( result == (UInt32)(Advantech.Motion.ErrorCode.SaSuccess ))
					{
						designValue.Dec = value;
					}
					else
					{ //Error Display
						if(result != (uint)Advantech.Motion.ErrorCode.WarningParamOutOfRange && result != (uint)Advantech.Motion.ErrorCode.WarningParamConfilct)
						{	//SetProperty failure message.
							System.Windows.Forms.MessageBox.Show("Set Dec=" + DoubleToString(m_ParDec) + " failed with Error Code" + new String('[', 1) + "0x" + Convert.ToString((long)result, 16) + new String(']', 1) + ":" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
					}
				}
				else
				{
					designValue.Dec = value;
				}
			}
		}

		/// <summary>
		/// Get Function - Get the type of velocity profile: t-curve or s-curve 
		/// for this axis from parameter register.
		/// Set Function - Set the type of velocity profile: t-curve or s-curve 
		/// for this axis from parameter register.
		/// </summary>
		[Category("Speed Pattern"), Description("Sets the type of velocity profile: t-curve or s-curve for this axis.The default value is 0(T-curve)."),DefaultValue(typeof(Double), "0")]
		public Double Jerk
		{
			// Same pattern as CfgMaxVel: the read result is not checked.
			get
			{
				// Call the mAcm_Get SDK function when this axis is searched already.
				if( Handle != System.IntPtr.Zero )
				{
					uint size = 8;
					Advantech.Motion.Motion.mAcm_GetProperty(
						Handle, (uint)Advantech.Motion.ParameterID.Jerk, ref m_ParJerk, ref size);
					return m_ParJerk;
				}
				return m_ParJerk;
			}
			set
			{
				// Call the mAcm_Set SDK function when this axis is searched already.
				m_ParJerk = value;
								
				if( Handle != System.IntPtr.Zero )
				{
					uint size = 8;
					result = Advantech.Motion.Motion.mAcm_SetProperty(
						Handle, (uint)Advantech.Motion.ParameterID.Jerk, ref m_ParJerk, size);
					if( result == (UInt32)(Advantech.Motion.ErrorCode.SaSuccess ))
					{
						designValue.Jerk = value;
					}
					else
					{ //Error Display
						if(result != (uint)Advantech.Motion.ErrorCode.WarningParamOutOfRange && result != (uint)Advantech.Motion.ErrorCode.WarningParamConfilct)
						{	//SetProperty failure message.
							// Unlike the other speed settings, the value is formatted with
							// ToString rather than DoubleToString.
							System.Windows.Forms.MessageBox.Show("Set Jerk=" + m_ParJerk.ToString() + " failed with Error Code" + new String('[', 1) + "0x" + Convert.ToString((long)result, 16) + new String(']', 1) + ":" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
					}
				}
				else
				{
					designValue.Jerk = value;
				}
			}
		}

		/// <summary>
		/// Get Function - Get the encoder feedback pulse input mode 
		/// for this axis from parameter register.
		/// Set Function - Set the encoder feedback pulse input mode 
		/// for this axis from parameter register.
		/// </summary>
		[Category("Pulse In"), Description("Sets the encoder feedback pulse input mode for this axis.")]
		public Advantech.Motion.PulseInMode PulseInMode
		{
			get
			{				
				// Bit 0 of FtPulseInMap means the axis supports a pulse-in mode; without it the
				// getter returns NOT_SUPPORT and never queries the card.
				if((FtPulseInMap & 0x00000001) <= 0)
				{
					return Advantech.Motion.PulseInMode.NOT_SUPPORT;
				}
				else
				{
					// Call the mAcm_Get SDK function when this axis is searched already.
					if( Handle != System.IntPtr.Zero )
					{
						// 4 bytes, because the mode is held as a UInt32.
						uint size = 4;
						Advantech.Motion.Motion.mAcm_GetProperty(
							Handle, (uint)Advantech.Motion.ParameterID.PulseInMode, ref m_PulseInMode, ref size);
						return (Advantech.Motion.PulseInMode)(int)m_PulseInMode;
					}				
					return (Advantech.Motion.PulseInMode)(int)m_PulseInMode;
				}
			}
			// The backing field is updated before any check, so a value that is later skipped or
			// rejected still shows in the getter while no handle is open.
			set
			{
				m_PulseInMode = (UInt32)value;
				// Call the mAcm_Set SDK function when this axis is searched already.
				if( Handle != System.IntPtr.Zero )
				{
					uint size = 4;				
					// With an open handle, mode value 4 is never sent to the card and designValue
					// is not updated; when closed it is still stored.
					if(m_PulseInMode == 4)
					{
						return;
					}

					result = Advantech.Motion.Motion.mAcm_SetProperty(
						Handle, (uint)Advantech.Motion.ParameterID.PulseInMode, ref m_PulseInMode, size);
					if( result == (UInt32)(Advantech.Motion.ErrorCode.SaSuccess ))
					{
						designValue.PulseInMode = value;
					}
					else if(result != (uint)Advantech.Motion.ErrorCode.WarningParamOutOfRange && result != (uint)Advantech.Motion.ErrorCode.WarningParamConfilct)
					{	//SetProperty failure message.
						System.Windows.Forms.MessageBox.Show("Set PulseInMode=" + m_PulseInMode.ToString() + " failed with Error Code" + new String('[', 1) + "0x" + Convert.ToString((long)result, 16) + new String(']', 1) + ":" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
				}
				else
				{
					designValue.PulseInMode = value;
				}
			}
		}

		/// <summary>
		/// Reset(set to default value) the PulseInMode
		/// </summary>
		public void ResetPulseInMode()
		{
			// The default depends on the feature bit, so a reset gives a different result before
			// and after the axis is opened when the model default and the card differ.
			if((this.FtPulseInMap & 0x00000001) <= 0)
			{
				this.PulseInMode =Advantech.Motion.PulseInMode.NOT_SUPPORT;
			}
			else
			{
				this.PulseInMode = Advantech.Motion.PulseInMode.ABmode4XPositiveLogic;
			}
		}

		/// <summary>
		/// Indicate whether the value of the PulseInMode property needs to be persisted. 
		/// </summary>
		/// <returns>True if the property value has been changed from its default; 
		/// otherwise, false </returns>
		public bool ShouldSerializePulseInMode()
		{
			// Must use the same bit and defaults as ResetPulseInMode so the designer's reset and
			// serialize decisions agree.
			if((this.FtPulseInMap & 0x00000001) <= 0)
			{
				return (this.PulseInMode != Advantech.Motion.PulseInMode.NOT_SUPPORT);
			}
			else
			{
				return(this.PulseInMode != Advantech.Motion.PulseInMode.ABmode4XPositiveLogic);
			}
		}

		/// <summary>
		/// Get Function - Get the active logic for encoder feedback pulse input 
		/// signal for this axis from parameter register.
		/// Set Function - Set the active logic for encoder feedback pulse input 
		/// signal for this axis from parameter register.
		/// </summary>
		[Category("Pulse In"), Description("Sets the active logic for encoder feedback pulse input signal.")]
		public Advantech.Motion.PulseInLogic PulseInLogic
		{
			get
			{
				// Bit 1 of FtPulseInMap gates the logic setting; without it the getter returns
				// NOT_SUPPORT and never queries the card.
				if((FtPulseInMap & 0x00000002) <= 0)
				{
					return Advantech.Motion.PulseInLogic.NOT_SUPPORT;
				}
				else
				{
					// Call the mAcm_Get SDK function when this axis is searched already.
					if( Handle != System.IntPtr.Zero )
					{
						uint size = 4;
						Advantech.Motion.Motion.mAcm_GetProperty(
							Handle, (uint)Advantech.Motion.ParameterID.PulseInLogic, ref m_PulseInLogic, ref size);
						return (Advantech.Motion.PulseInLogic)(int)m_PulseInLogic;
					}				
					return (Advantech.Motion.PulseInLogic)(int)m_PulseInLogic;
				}
			}
			// The backing field is updated before any check, as in PulseInMode.
			set
			{
				m_PulseInLogic = (UInt32)value;
				if( Handle != System.IntPtr.Zero )
				{
					uint size = 4;
					// With an open handle, logic value 2 is never sent to the card and designValue
					// is not updated.
					if(m_PulseInLogic == 2)
					{
						return;
					}
					result = Advantech.Motion.Motion.mAcm_SetProperty(
						Handle, (uint)Advantech.Motion.ParameterID.PulseInLogic, ref m_PulseInLogic, size);
					if( result == (UInt32)(Advantech.Motion.ErrorCode.SaSuccess ))
					{
						designValue.PulseInLogic = value;
					}
					else if( result != (uint)Advantech.Motion.ErrorCode.WarningParamOutOfRange && result != (uint)Advantech.Motion.ErrorCode.WarningParamConfilct)
					{	//SetProperty failure message.
						System.Windows.Forms.MessageBox.Show("Set PulseInLogic=" + m_PulseInLogic.ToString() + " failed with Error Code" + new String('[', 1) + "0x" + Convert.ToString((long)result, 16) + new String(']', 1) + ":" + (Advantech.Motion.ErrorCode)result, "Advantech Motion Component", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
				}
				else
				{
					designValue.PulseInLogic = value;
				}
			}
		}                             

		/// <summary>
		/// Reset(set to default value) the PulseInLogic
		/// </summary>
		public void ResetPulseInLogic()
		{
			// The default depends on bit 1: NOT_SUPPORT when unsupported, NO_INV_DIR when supported.
			if((this.FtPulseInMap & 0x00000002) <= 0)
			{
				this.PulseInLogic = Advantech.Motion.PulseInLogic.NOT_SUPPORT;
			}
			else
			{
				this.PulseInLogic = Advantech.Motion.PulseInLogic.NO_INV_DIR;
			}
		}

		/// <summary>
		/// Indicate whether the value of the PulseInLogic property needs to be persisted. 
		/// </summary>
		/// <returns>True if the property value has been changed from its default; 
		/// otherwise, false </returns>
		public bool ShouldSerializePulseInLogic()
		{
			// Must use the same bit and defaults as ResetPulseInLogic so the designer's reset and
			// serialize decisions agree.
			if((this.FtPulseInMap & 0x00000002) <= 0)
			{
				return (this.PulseInLogic != Advantech.Motion.PulseInLogic.NOT_SUPPORT);
			}
			else
			{
				return(this.PulseInLogic != Advantech.Motion.PulseInLogic.NO_INV_DIR);
			}
		}
		#endregion
	}
}
