/*
 * Edits one axis's motion settings through a two-column table. Column 0 of the table holds a
 * setting's name and column 1 holds its value. Assigning Axis or selecting a tree node clears the
 * table, sets IsDTInit, and refills it through InitSelectNodeProperties. When a row changes while
 * IsDTInit is false, DT_RowChanged looks the setting up by name and writes it to the axis. Numbers
 * come from the row, and enumerated choices come from the shared combo box cmb_Temp. The combo box
 * handler copies its text into the current grid cell and, for the pulse output mode row, shows a
 * picture for the chosen mode.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms; 
using System.Data;
using System.Management; 
using Advantech.Motion;
namespace Advantech.MotionComponent
{
	public partial class axisSetupView : System.Windows.Forms.UserControl
	{
		#region Attribute
		/// <summary>
		/// This AxisSetupView belongs to which axis.
		/// </summary>
		[Description("This AxisSetupView belongs to which axis.")]
		[Category("System")]
		public Axis Axis
		{
			get
			{
				return m_Axis;
			}
			set
			{
				// The new axis is stored before InitDT runs, so the reload reads the newly
				// assigned axis; with no tree nodes the table is left empty.
				m_Axis = value;
				InitDT();
			}
		}
		#endregion 

		#region Function
		/// <summary>
		/// Empties the table and refills it for the currently selected tree node, with row-to-axis
		/// writes held off by IsDTInit.
		/// </summary>
		private void InitDT()
		{
			DT.Clear ();
			// The flag is set before any rows are loaded, so rows filled from the axis's current
			// values are not sent back to the axis as edits.
			IsDTInit = true ;
			
			// With an empty tree there is nothing to load, so the table stays empty and IsDTInit
			// stays true.
			if (this.treeView1.Nodes.Count == 0)
				return;
			InitSelectNodeProperties();
		}

		/// <summary>
		/// Runs after a table row changes and pushes that row's value to the axis. The push happens
		/// only when IsDTInit is false and the axis exists, has a device and has a non-zero handle;
		/// otherwise the change stays in the table alone.
		/// </summary>
		private void DT_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
		{
			if (! IsDTInit)
			{
				// Each missing prerequisite returns quietly: no message is shown and the edited
				// row keeps its value.
				if (m_Axis == null)
				{
					return;
				}
				if (m_Axis.MotionDevice == null)
				{
					return;
				}
				if (m_Axis.Handle != IntPtr.Zero)
				{
					try
					{
						// Column 0 selects the case, so names must match the labels below exactly,
						// including spaces, case and signs such as in "HLMT+ Logic".
						string propertyName = Convert.ToString (e.Row.ItemArray[0]);
						switch (propertyName)
						{
							case "PhyID":        
								// Convert.ToUInt16 throws an OverflowException for values below 0
								// or above 65535, for example 70000; the outer catch reports it.
								m_Axis.PhyID = (Advantech.Motion.AxID)(Convert.ToUInt16(e.Row.ItemArray[1]));
								break;
							case "PPU":       
								// Convert.ToUInt32 rejects negative and non-numeric text by
								// throwing, so such input never reaches the axis.
								m_Axis.PPU = Convert.ToUInt32(e.Row.ItemArray[1]);
								break;
							case "PPU Denominator":
								m_Axis.PPUDenominator = Convert.ToUInt32(e.Row.ItemArray[1]);
								break;
							case "Module Range":            
								m_Axis.ModuleRange = Convert.ToUInt32(e.Row.ItemArray[1]);
								break;
							case "Max Velocity":
								// Velocity, acceleration and similar settings are converted to
								// double, so fractional values are accepted.
								m_Axis.CfgMaxVel = Convert.ToDouble(e.Row.ItemArray[1]);
								break;
							case "Max Acc":
								m_Axis.CfgMaxAcc = Convert.ToDouble(e.Row.ItemArray[1]);
								break;
							case "Max Dec":
								m_Axis.CfgMaxDec = Convert.ToDouble(e.Row.ItemArray[1]);
								break;
							case "Max Jerk":
								m_Axis.CfgMaxJerk = Convert.ToDouble(e.Row.ItemArray[1]);
							
								break;
							case "Vel High":
								m_Axis.VelHigh = Convert.ToDouble(e.Row.ItemArray[1]);
								break;				
							case "Vel Low":
								m_Axis.VelLow = Convert.ToDouble(e.Row.ItemArray[1]);
								break;
							case "Acc":
								m_Axis.Acc = Convert.ToDouble(e.Row.ItemArray[1]);
								break;
							case "Dec":
								m_Axis.Dec = Convert.ToDouble(e.Row.ItemArray[1]);
							
								break;
							case "Jerk":
								m_Axis.Jerk = Convert.ToDouble(e.Row.ItemArray[1]);
								
								break;
							case "Kill Dec":
								m_Axis.KillDec = Convert.ToDouble(e.Row.ItemArray[1]);
								break;
							case "Pulse In Mode":
								// Enumerated settings take cmb_Temp.SelectedIndex as the enum
								// value, not the text in the row. The combo box items must
								// therefore be listed in the enum's numeric order: the item at
								// index 1 becomes value 1. With nothing selected the index is -1,
								// and that is the value cast.
								m_Axis.PulseInMode = (Advantech.Motion.PulseInMode)this.cmb_Temp.SelectedIndex;
								break;
							case "Pulse In Logic":
								m_Axis.PulseInLogic = (Advantech.Motion.PulseInLogic)this.cmb_Temp.SelectedIndex;
								break;
							case "Pulse In Source":
								m_Axis.PulseInSource = (Advantech.Motion.PulseInSource)this.cmb_Temp.SelectedIndex;
								break;							
							case "Pulse In Max Frequency":
								m_Axis.PulseInMaxFreq = (Advantech.Motion.PulseInMaxFreq)this.cmb_Temp.SelectedIndex;
								break;
							case "Pulse Out Mode":
								// Here the index is a bit position rather than a value: index 0
								// gives 1, index 2 gives 0x04, and index 3 gives 0x08.
								m_Axis.PulseOutMode = (Advantech.Motion.PulseOutMode)(0x01<<this.cmb_Temp.SelectedIndex);
								break;
							case "Pulse Out Reverse":
								m_Axis.PulseOutReverse = (Advantech.Motion.PulseOutReverse)this.cmb_Temp.SelectedIndex;
								break;
							case "Alarm Logic":
								m_Axis.AlarmLogic = (Advantech.Motion.AlarmLogic)this.cmb_Temp.SelectedIndex;
								break;
							case "Alarm Enable":
								m_Axis.AlarmEnable = (Advantech.Motion.AlarmEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "Alarm React":
								m_Axis.AlarmReact = (Advantech.Motion.AlarmReact)this.cmb_Temp.SelectedIndex;
								break;
							case "IN1 Stop Logic":
								m_Axis.IN1StopLogic = (Advantech.Motion.IN1StopLogic)this.cmb_Temp.SelectedIndex;
								break;
							case "IN1 Stop Enable":
								m_Axis.IN1StopEnable = (Advantech.Motion.IN1StopEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "IN1 Stop React":
								m_Axis.IN1StopReact = (Advantech.Motion.IN1StopReact)this.cmb_Temp.SelectedIndex;
								break;
							case "IN2 Stop Logic":
								m_Axis.IN2StopLogic = (Advantech.Motion.IN2StopLogic)this.cmb_Temp.SelectedIndex;
								break;
							case "IN2 Stop Enable":
								m_Axis.IN2StopEnable = (Advantech.Motion.IN2StopEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "IN2 Stop React":
								m_Axis.IN2StopReact = (Advantech.Motion.IN2StopReact)this.cmb_Temp.SelectedIndex;
								break;
							case "IN4 Stop Logic":
								m_Axis.IN4StopLogic = (Advantech.Motion.IN4StopLogic)this.cmb_Temp.SelectedIndex;
								break;
							case "IN4 Stop Enable":
								m_Axis.IN4StopEnable = (Advantech.Motion.IN4StopEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "IN4 Stop React":
								m_Axis.IN4StopReact = (Advantech.Motion.IN4StopReact)this.cmb_Temp.SelectedIndex;
								break;
							case "IN5 Stop Logic":
								m_Axis.IN5StopLogic = (Advantech.Motion.IN5StopLogic)this.cmb_Temp.SelectedIndex;
								break;
							case "IN5 Stop Enable":
								m_Axis.IN5StopEnable = (Advantech.Motion.IN5StopEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "IN5 Stop React":
								m_Axis.IN5StopReact = (Advantech.Motion.IN5StopReact)this.cmb_Temp.SelectedIndex;
								break;
							case "Inp Enable":
								m_Axis.InpEnable = (Advantech.Motion.InPositionEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "Inp Logic":
								m_Axis.InpLogic = (Advantech.Motion.InPositionLogic)this.cmb_Temp.SelectedIndex;
								break;
							case "Erc Logic":
								m_Axis.ErcLogic = (Advantech.Motion.ERCLogic)this.cmb_Temp.SelectedIndex;
								break;
							case "Erc On Time":
								m_Axis.ErcOnTime = (Advantech.Motion.ERCOnTime)this.cmb_Temp.SelectedIndex;
								break;
							case "Erc Off Time":
								m_Axis.ErcOffTime = (Advantech.Motion.ERCOffTime)this.cmb_Temp.SelectedIndex;
								break;
							case "Erc Enable Mode":
								// This setting is chosen by the item's text, not its index, and
								// each name maps to a fixed value from 0 to 4. Text matching none
								// of the names leaves the axis setting unchanged.
								switch (this.cmb_Temp.Text)
								{
									case "ERC_ON_DISABLE":
										m_Axis.ErcEnableMode = (Advantech.Motion.ERCModeEnable)0;
										break;
									case "ERC_ON_HOME":
										m_Axis.ErcEnableMode = (Advantech.Motion.ERCModeEnable)1;
										break;
									case "ERC_ON_MIO":
										m_Axis.ErcEnableMode = (Advantech.Motion.ERCModeEnable)2;
										break;
									case "ERC_ON_HOME_MIO":
										m_Axis.ErcEnableMode = (Advantech.Motion.ERCModeEnable)3;
										break;
									case "NOT_SUPPORT":
										m_Axis.ErcEnableMode = (Advantech.Motion.ERCModeEnable)4;
										break;
								}
								break;
							case "Rst Logic":
								m_Axis.RstLogic = (Advantech.Motion.RstLogic)this.cmb_Temp.SelectedIndex;
								break;
							case "Sd Enable":
								m_Axis.SdEnable = (Advantech.Motion.SDEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "Sd Logic":
								m_Axis.SdLogic = (Advantech.Motion.SDLogic)this.cmb_Temp.SelectedIndex;
								break;
							case "Sd React":
								m_Axis.SdReact = (Advantech.Motion.SDReact)this.cmb_Temp.SelectedIndex;
								break;
							case "Sd Latch":
								m_Axis.SdLatch = (Advantech.Motion.SDLatch)this.cmb_Temp.SelectedIndex;
								break;
							case "HLMT React":
								// The HLMT rows write the axis's El, Pel and Mel properties; the
								// row names and property names differ, so any new case needs both
								// looked up.
								m_Axis.ElReact = (Advantech.Motion.HLmtReact)this.cmb_Temp.SelectedIndex;
								break;
							case "HLMT Logic":
								m_Axis.ElLogic = (Advantech.Motion.HLmtLogic)this.cmb_Temp.SelectedIndex;
								// After the combined logic is written, both one-sided rows are
								// refreshed from what the axis now reports for each side. These
								// two helpers write their rows without changing IsDTInit.
								UpdatePelLogic();
								UpdateMelLogic();
								break;
							case "HLMT+ Logic":
								m_Axis.PelLogic = (Advantech.Motion.HLmtLogic)this.cmb_Temp.SelectedIndex;			
								// A change to one side's logic can change the combined value the
								// axis reports, so the combined row is refreshed. This does not
								// loop back through the HLMT Logic case, because that row is
								// written while row events are not sent to the axis.
								UpdateElLogic();
								break;
							case "HLMT- Logic":
								m_Axis.MelLogic = (Advantech.Motion.HLmtLogic)this.cmb_Temp.SelectedIndex;
								UpdateElLogic();
								break;
							case "HLMT Enable":
								m_Axis.ElEnable = (Advantech.Motion.HLmtEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "HLMT+ Enable":
								m_Axis.PelEnable = (Advantech.Motion.HLmtEnable)this.cmb_Temp.SelectedIndex;		
								break;
							case "HLMT- Enable":
								m_Axis.MelEnable = (Advantech.Motion.HLmtEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "HLMT- Tolerance Enable":
								m_Axis.MelToleranceEnable = (Advantech.Motion.HLmtToleranceEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "HLMT+ Tolerance Enable":
								m_Axis.PelToleranceEnable = (Advantech.Motion.HLmtToleranceEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "HLMT- Tolerance Value":
								// Tolerance values are read from the row as unsigned numbers,
								// while their enable settings come from the combo box.
								m_Axis.MelToleranceValue = Convert.ToUInt32(e.Row.ItemArray[1]);
								break;
							case "HLMT+ Tolerance Value":	
								m_Axis.PelToleranceValue = Convert.ToUInt32(e.Row.ItemArray[1]);
								break;
							case "SLMT Mel Enable":
								m_Axis.SwMelEnable = (Advantech.Motion.SwLmtEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "SLMT Pel Enable":
								m_Axis.SwPelEnable = (Advantech.Motion.SwLmtEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "SLMTP React":
								m_Axis.SwPelReact = (Advantech.Motion.SwLmtReact)this.cmb_Temp.SelectedIndex;
								break;
							case "SLMTN React":
								m_Axis.SwMelReact = (Advantech.Motion.SwLmtReact)this.cmb_Temp.SelectedIndex;
								break;
							case "SLMTP Value":
								// Software limit positions are converted as signed 32-bit
								// integers, so negative positions such as -5000 are accepted.
								m_Axis.SwPelValue = (int)Convert.ToInt32(e.Row.ItemArray[1]);
								break;
							case "SLMTN Value":
								m_Axis.SwMelValue = (int)Convert.ToInt32(e.Row.ItemArray[1]);
								break;
							case "SLMT- Tolerance Enable":
								m_Axis.SwMelToleranceEnable = (Advantech.Motion.SwLmtToleranceEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "SLMT+ Tolerance Enable":
								m_Axis.SwPelToleranceEnable = (Advantech.Motion.SwLmtToleranceEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "SLMT- Tolerance Value":
								m_Axis.SwMelToleranceValue = Convert.ToUInt32(e.Row.ItemArray[1]);
								break;
							case "SLMT+ Tolerance Value":	
								m_Axis.SwPelToleranceValue = Convert.ToUInt32(e.Row.ItemArray[1]);
								break;
							case "Home Cross Distance":	
								m_Axis.HomeCrossDistance = Convert.ToDouble(e.Row.ItemArray[1]);
								break;
							case "Home Adjust Time":	
								m_Axis.HomeAdjustTime = Convert.ToUInt32(e.Row.ItemArray[1]);
								break;
							case "Home Ex Switch Mode":	
								m_Axis.HomeExSwitchMode = (Advantech.Motion.HomeExSwitchMode)this.cmb_Temp.SelectedIndex;
								break;
							case "ORG Logic":	
								m_Axis.OrgLogic = (Advantech.Motion.ORGLogic)this.cmb_Temp.SelectedIndex;
								break;
							case "ORG React":	
								m_Axis.OrgReact = (Advantech.Motion.ORGReact)this.cmb_Temp.SelectedIndex;
								break;
							case "EZ Logic":	
								m_Axis.EzLogic = (Advantech.Motion.EZLogic)this.cmb_Temp.SelectedIndex;
								break;
							case "Home Reset Enable":
								m_Axis.HomeResetEnable = (Advantech.Motion.HomeReset)this.cmb_Temp.SelectedIndex;
								break;
							case "Home Offset Distance":
								m_Axis.HomeOffsetDistance = Convert.ToDouble(e.Row.ItemArray[1]);
								break;
							case "Home Offset Velocity":
								m_Axis.HomeOffsetVel = Convert.ToDouble(e.Row.ItemArray[1]);
								break;
							case "Backlash Enable":
								m_Axis.BacklashEnable = (Advantech.Motion.BacklashEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "Backlash Pulses":
								m_Axis.BacklashPulses = (Convert.ToUInt32(e.Row.ItemArray[1]));
								break;
							case "Backlash Velocity":
								m_Axis.BacklashVel = Convert.ToUInt32(e.Row.ItemArray[1]);
								break;
							case "Vibration Enable":
								m_Axis.VibrationEnable = (Advantech.Motion.VIBRAEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "Vibration Reverse Time":
								m_Axis.VibrationReverseTime = Convert.ToUInt32(e.Row.ItemArray[1]);
								break;
							case "Vibration Forward Time":
								m_Axis.VibrationForwardTime = Convert.ToUInt32(e.Row.ItemArray[1]);
								break;
							case "Ext Master Src":	
								m_Axis.ExtMasterSrc = (Advantech.Motion.ExtMasterSrc)this.cmb_Temp.SelectedIndex;
								break;
							case "Ext Sel Enable":	
								m_Axis.ExtSelEnable = (Advantech.Motion.ExtSelEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "Ext Pulse In Mode":	
								m_Axis.ExtPulseInMode = (Advantech.Motion.ExtPulseInMode)this.cmb_Temp.SelectedIndex;
								break;
							case "Ext Pulse Num":	
								m_Axis.ExtPulseNum = Convert.ToUInt32(e.Row.ItemArray[1]);
								break;
							case "Ext Preset Num":	
								m_Axis.ExtPresetNum = Convert.ToUInt32(e.Row.ItemArray[1]);
								break;
							case "AuxOut Enable":	
								m_Axis.AuxOutEnable = (Advantech.Motion.AuxOutEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "AuxOut Time":	
								m_Axis.AuxOutTime = Convert.ToUInt32(e.Row.ItemArray[1]);
								break;
							case "GenDo Enable":	
								m_Axis.GenDoEnable = (Advantech.Motion.GenDoEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "Compare Source":
								m_Axis.CompareSource = (Advantech.Motion.CmpSource)this.cmb_Temp.SelectedIndex;
								break;
							case "Compare Method":
								m_Axis.CompareMethod = (Advantech.Motion.CmpMethod)this.cmb_Temp.SelectedIndex;
								break;
							case "Compare Pulse Mode":
								m_Axis.ComparePulseMode = (Advantech.Motion.CmpPulseMode)this.cmb_Temp.SelectedIndex;
								break;
							case "Compare Pulse Logic":
								m_Axis.ComparePulseLogic = (Advantech.Motion.CmpPulseLogic)this.cmb_Temp.SelectedIndex;
								break;
							case "Compare Pulse Width":	
								m_Axis.ComparePulseWidth = (Advantech.Motion.CmpPulseWidth)this.cmb_Temp.SelectedIndex;
								break;
							case "Compare Pulse Width Ex":
								m_Axis.ComparePulseWidthEx = Convert.ToUInt32(e.Row.ItemArray[1]);
								break;
							case "Compare Enable":	
								m_Axis.CompareEnable = (Advantech.Motion.CmpEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "Latch Enable":	
								m_Axis.LatchEnable = (Advantech.Motion.LatchEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "Latch Logic":	
								m_Axis.LatchLogic = (Advantech.Motion.LatchLogic)this.cmb_Temp.SelectedIndex;
								break;	
							case "Latch Buf Enable":
								m_Axis.LatchBufEnable = (Advantech.Motion.LatchBufEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "Latch Buf Min Dist":
								// This case has its own try block. A bad value or a rejected write
								// returns at once without the message box the other cases show.
								try
								{
									m_Axis.LatchBufMinDist = Convert.ToUInt32(e.Row.ItemArray[1]);
								}
								catch (Exception ex)
								{
									ex.ToString ();
									return;
								}
								break;
							// Like the other row-valued numbers, the event count is converted as
							// unsigned 32-bit, so a negative entry throws and is reported.
							case "Latch Buf Event Num":
								m_Axis.LatchBufEventNum = Convert.ToUInt32(e.Row.ItemArray[1]);
								break;
							case "Latch Buf Source":	
								m_Axis.LatchBufSource = (Advantech.Motion.LatchBufSource)this.cmb_Temp.SelectedIndex;
								break;
							case "Latch Buf AxisID":		
								m_Axis.LatchBufAxisID = (Advantech.Motion.LatchBufAxisID)this.cmb_Temp.SelectedIndex;
								break;
							case "Latch Buf Edge":	
								m_Axis.LatchBufEdge = (Advantech.Motion.LatchBufEdge)this.cmb_Temp.SelectedIndex;
								break;
							case "CamDO Enable":
								m_Axis.CamDOEnable = (Advantech.Motion.CamDOEnable)this.cmb_Temp.SelectedIndex;
								break;
							case "CamDO Logic":	
								m_Axis.CamDOLogic = (Advantech.Motion.CamDOLogic)this.cmb_Temp.SelectedIndex;
								break;
							case "CamDO Compare Source":	
								m_Axis.CamDOCmpSrc = (Advantech.Motion.CamDOCmpSrc)this.cmb_Temp.SelectedIndex;
								break;
							case "CamDO Mode":	
								m_Axis.CamDOMode = (Advantech.Motion.CamDOMode)this.cmb_Temp.SelectedIndex;
								break;
							case "CamDO Direction":	
								m_Axis.CamDODir = (Advantech.Motion.CamDODir)this.cmb_Temp.SelectedIndex;
								break;
							case "CamDO Low Limit":	
								// The CamDO limits are signed 32-bit positions taken from the row
								// value.
								m_Axis.CamDOLoLimit = (int)Convert.ToInt32(e.Row.ItemArray[1]);
								break;
							case "CamDO High Limit":	
								m_Axis.CamDOHiLimit = (int)Convert.ToInt32(e.Row.ItemArray[1]);
								break;
							case "Simulate Start Source":		
								// Matched by text. The trigger items are 0x100 shifted left by the
								// axis number, so "SIM_TRIGP_AX2" gives 0x400. The stop items
								// start at 0x10000, so "SIM_STOP_AX2" gives 0x40000. NOT_SUPPORT
								// gives 0x02, and any other text leaves the setting unchanged.
								switch (this.cmb_Temp.Text)
								{
									case "SIM_DISABLE":
										m_Axis.SimStartSource = (Advantech.Motion.SimStartSource)(0x00);
										break;
									case "SIM_ON_START":
										m_Axis.SimStartSource = (Advantech.Motion.SimStartSource)(0x01);
										break;
									case "SIM_TRIGP_AX0":
										m_Axis.SimStartSource = (Advantech.Motion.SimStartSource)(0x100);
										break;
									case "SIM_TRIGP_AX1":
										m_Axis.SimStartSource = (Advantech.Motion.SimStartSource)(0x200);
										break;
									case "SIM_TRIGP_AX2":
										m_Axis.SimStartSource = (Advantech.Motion.SimStartSource)(0x400);
										break;
									case "SIM_TRIGP_AX3":
										m_Axis.SimStartSource = (Advantech.Motion.SimStartSource)(0x800);
										break;
									case "SIM_TRIGP_AX4":
										m_Axis.SimStartSource = (Advantech.Motion.SimStartSource)(0x1000);
										break;
									case "SIM_TRIGP_AX5":
										m_Axis.SimStartSource = (Advantech.Motion.SimStartSource)(0x2000);
										break;
									case "SIM_TRIGP_AX6":
										m_Axis.SimStartSource = (Advantech.Motion.SimStartSource)(0x4000);
										break;
									case "SIM_TRIGP_AX7":
										m_Axis.SimStartSource = (Advantech.Motion.SimStartSource)(0x8000);
										break;
									case "SIM_STOP_AX0":
										m_Axis.SimStartSource = (Advantech.Motion.SimStartSource)(0x10000);
										break;
									case "SIM_STOP_AX1":
										m_Axis.SimStartSource = (Advantech.Motion.SimStartSource)(0x20000);
										break;
									case "SIM_STOP_AX2":
										m_Axis.SimStartSource = (Advantech.Motion.SimStartSource)(0x40000);
										break;
									case "SIM_STOP_AX3":
										m_Axis.SimStartSource = (Advantech.Motion.SimStartSource)(0x80000);
										break;
									case "SIM_STOP_AX4":
										m_Axis.SimStartSource = (Advantech.Motion.SimStartSource)(0x100000);
										break;
									case "SIM_STOP_AX5":
										m_Axis.SimStartSource = (Advantech.Motion.SimStartSource)(0x200000);
										break;
									case "SIM_STOP_AX6":
										m_Axis.SimStartSource = (Advantech.Motion.SimStartSource)(0x400000);
										break;
									case "SIM_STOP_AX7":
										m_Axis.SimStartSource = (Advantech.Motion.SimStartSource)(0x800000);
										break;
									case "NOT_SUPPORT":
										m_Axis.SimStartSource = (Advantech.Motion.SimStartSource)(0x02);
										break;
								}
								break;
							case "ALM Filter Time":	
								// Every input filter row shares the DIFilterTime enum, so each of
								// these combo boxes needs the same item order.
								m_Axis.ALMFilterTime = (Advantech.Motion.DIFilterTime)this.cmb_Temp.SelectedIndex;
								break;
							case "LMT+ Filter Time":	
								m_Axis.LMTPFilterTime = (Advantech.Motion.DIFilterTime)this.cmb_Temp.SelectedIndex;
								break;
							case "LMT- Filter Time":	
								m_Axis.LMTNFilterTime = (Advantech.Motion.DIFilterTime)this.cmb_Temp.SelectedIndex;
								break;
							case "IN1 Filter Time":	
								m_Axis.IN1FilterTime = (Advantech.Motion.DIFilterTime)this.cmb_Temp.SelectedIndex;
								break;
							case "IN2 Filter Time":	
								m_Axis.IN2FilterTime = (Advantech.Motion.DIFilterTime)this.cmb_Temp.SelectedIndex;
								break;
							case "ORG Filter Time":	
								m_Axis.ORGFilterTime = (Advantech.Motion.DIFilterTime)this.cmb_Temp.SelectedIndex;
								break;
							case "IN4 Filter Time":	
								m_Axis.IN4FilterTime = (Advantech.Motion.DIFilterTime)this.cmb_Temp.SelectedIndex;
								break;
							case "IN5 Filter Time":	
								m_Axis.IN5FilterTime = (Advantech.Motion.DIFilterTime)this.cmb_Temp.SelectedIndex;
								break;
							case "Jog VLTime":	
								// Jog and homing speed settings below follow the same rule:
								// numbers come from the row, converted to unsigned integer or
								// double.
								m_Axis.JogVLTime = Convert.ToUInt32(e.Row.ItemArray[1]);
								break;
							case "Jog Vel Low":	
								m_Axis.JogVelLow = Convert.ToDouble(e.Row.ItemArray[1]);
								break;
							case "Jog Vel High":	
								m_Axis.JogVelHigh = Convert.ToDouble(e.Row.ItemArray[1]);
								break;
							case "Jog Acc":	
								m_Axis.JogAcc = Convert.ToDouble(e.Row.ItemArray[1]);
								break;
							case "Jog Dec":	
								m_Axis.JogDec = Convert.ToDouble(e.Row.ItemArray[1]);
								break;
							case "Jog Jerk":	
								m_Axis.JogJerk = Convert.ToDouble(e.Row.ItemArray[1]);
								break;
							case "Home Vel Low":	
								m_Axis.HomeVelLow = Convert.ToDouble(e.Row.ItemArray[1]);
								break;
							case "Home Vel High":	
								m_Axis.HomeVelHigh = Convert.ToDouble(e.Row.ItemArray[1]);
								break;
							case "Home Acc":	
								m_Axis.HomeAcc = Convert.ToDouble(e.Row.ItemArray[1]);
								break;
							case "Home Dec":	
								m_Axis.HomeDec = Convert.ToDouble(e.Row.ItemArray[1]);
								break;
							case "Home Jerk":	
								m_Axis.HomeJerk = Convert.ToDouble(e.Row.ItemArray[1]);
								break;
							case "Max Error Count":
								// The error count is converted as a double, so a value such as
								// 12.5 passes the conversion.
								m_Axis.MaxErrorCnt = Convert.ToDouble(e.Row.ItemArray[1]);
								break;
							// Rows whose names match no case are ignored and the axis is not
							// touched.
							default:
								break;
						}
					}
					catch (Exception ex)
					{
					   // Any conversion or property write that throws ends here with the full
					   // exception text shown. The row is not reverted, so the table can show a
					   // value that the axis did not take.
					   MessageBox.Show (ex.ToString (),"AdvantechMotion",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
		} 

		/// <summary>
		/// Finds the first row named "HLMT Logic" and rewrites its value from the axis. The string
		/// forms are compared first, so an unchanged value causes no write. With no such row the
		/// method does nothing.
		/// </summary>
		void UpdateElLogic ()
		{
			for (int i =0;i <DT.Rows.Count ; i++)
			{
				if (DT.Rows [i][0].ToString () ==  "HLMT Logic")
				{ 
					// Writing a row raises RowChanged again. The row is written with IsDTInit set,
					// so that nested call does not write the axis.
					if (DT.Rows [i][1].ToString () != ( m_Axis.ElLogic).ToString ())
					{
						// The earlier flag value is restored rather than false, so a caller
						// already loading rows stays suppressed. The finally block restores it
						// even if the row write throws.
						bool wasInit = IsDTInit;
						IsDTInit = true;
						try
						{
							DT.Rows [i][1] = m_Axis.ElLogic;
						}
						finally
						{
							IsDTInit = wasInit;
						}
					}
					break;
				}
			}
		}

		/// <summary>
		/// Finds the first row named "HLMT+ Logic" and rewrites it from the axis only when the
		/// string forms differ. IsDTInit is left as it is, so the write raises RowChanged under the
		/// current flag.
		/// </summary>
		void UpdatePelLogic ()
		{
			for (int i = 0; i<DT.Rows.Count ; i++)
			{
				if ( DT.Rows [i][0].ToString () == "HLMT+ Logic")
				{
					if (DT.Rows [i][1].ToString () != (m_Axis.PelLogic).ToString ())
					{
						DT.Rows [i][1] = m_Axis.PelLogic;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Same as UpdatePelLogic but for the "HLMT- Logic" row and the axis's MelLogic value.
		/// </summary>
		void UpdateMelLogic ()
		{
			for (int i= 0 ; i<DT.Rows.Count ; i++)
			{
				if (	DT.Rows [i][0].ToString () == "HLMT- Logic")
				{
					if (DT.Rows [i][1].ToString () != ( m_Axis.MelLogic).ToString ())
					{
						DT.Rows [i][1] = m_Axis.MelLogic;
					}
					break;
				}
			}
		}

		

		#endregion


		#region treeView1_AfterSelect
		/// <summary>
		/// Rebuilds the table for the newly selected node. The table is cleared and the flag set
		/// before loading, so rows from the previous node and freshly loaded values are never
		/// written to the axis.
		/// </summary>
		private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			this.DT.Clear ();
			IsDTInit  = true ;
			// The shared combo box and picture panel belong to the previous row and are hidden
			// until a new cell uses them.
			this.cmb_Temp.Visible = false;
			this.panel1.Height = 0;
		  
			InitSelectNodeProperties();
			// The node index is recorded only after the table has been refilled for that node.
			SelectedNodeIndex = this.treeView1.SelectedNode.Index;
    
		}
		#endregion

		#region pictureBox

		/// <summary>
		/// Shows or hides the picture panel. A height of 110 opens the panel and 0 collapses it.
		/// When shown, ImageIndex picks an image from one of two lists, chosen by the axis's
		/// current PulseOutReverse setting. Both lists must hold an image at that index.
		/// </summary>
		private void ShowPulseOutPic(bool ShowPic,int ImageIndex)
		{
			if (ShowPic)
			{
				this.panel1.Height = 110;
				// Reads m_Axis directly, so a picture can only be shown once an axis has been
				// assigned. The image reflects the reverse setting the axis currently holds, not
				// one still being edited.
				if (m_Axis.PulseOutReverse != PulseOutReverse.Reverse)
				{
					this.pictureBox1.Image = this.imageList_Pic.Images[ImageIndex];
				}
				else
				{
					this.pictureBox1.Image = this.imageList_PulseOutReverse.Images[ImageIndex];		
				}
			}
			else
			{
				this.pictureBox1.Image = null;
				this.panel1.Height = 0;
			}
		}
		#endregion
	
		
		#region private event DataGrid
		private void cmb_Temp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The combo's text, not its index, is copied into the current cell; DT_RowChanged
			// reads the index from the combo itself.
			this.dataGridView1.CurrentCell.Value = (sender as ComboBox).Text;
			// The row is identified by the name in column 0 of the current cell's row, the same
			// names DT_RowChanged switches on.
			if (this.dataGridView1.Rows[this.dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString()=="Pulse Out Mode")
			{
				if (this.cmb_Temp.Text != "NOT_SUPPORT")
				{
					// The picture index is the same SelectedIndex used as the shift count for
					// Pulse Out Mode. The image lists must therefore follow the combo's item
					// order.
					this.ShowPulseOutPic(true,this.cmb_Temp.SelectedIndex);
				}
				else
				{
					// NOT_SUPPORT has no picture, so the panel is collapsed.
					this.ShowPulseOutPic(false,this.cmb_Temp.SelectedIndex);
					return;
				}
			}
			else
			{
				// Any row other than Pulse Out Mode clears the picture left from an earlier
				// selection.
				this.pictureBox1.Image = null;
				this.panel1.Height = 0;
			}
		}
		#endregion


		#region DataGridView

		private void dataGridView1_CurrentCellChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Supplies a tooltip for value cells only, naming the setting taken from column 0 of the
		/// same row.
		/// </summary>
		private void dataGridView1_CellToolTipTextNeeded(object sender, System.Windows.Forms.DataGridViewCellToolTipTextNeededEventArgs e)
		{
			if (e.ColumnIndex==1)
			{
				// A row index of -1 is the column header, which has no name cell to read.
				if (e.RowIndex>=0)
				{
					// The text is appended with +=, so any tooltip already set for the cell is
					// kept in front of it.
					e.ToolTipText += "Click here,you can set axis' " + this.dataGridView1[0,e.RowIndex].Value.ToString();
				}
			}
		}
		#endregion
	}
}
