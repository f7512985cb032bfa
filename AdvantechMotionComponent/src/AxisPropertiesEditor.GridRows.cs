/*
 * Fills the property table DT with name/value rows for whichever tree node the user selects, so
 * the dialog shows one group of axis settings at a time. Each selection clears DT, resets the tree
 * images and side controls, and then the switch on the node's text adds one row per setting, with
 * the display name in column 0 and the value in column 1. A value is read from m_Axis only when
 * both m_Axis and its MotionDevice are set. Otherwise a fixed default is written, so the same rows
 * appear with or without hardware. The Pulse Out group also opens the page panel and picks a
 * picture from imageList_Pic based on the mode's highest set bit.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Motion;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// Form of dialog for users to change motion parameters runtime.
    /// It will accept any driven in properties table and let user to edit.
    /// </summary>
    public partial class AxisPropertiesEditor : Form, IMessageFilter
    {

		#region private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		/// <summary>
		/// Collect the information and advanced information of Axis
		/// </summary>
		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Rows from the previous selection are dropped first. Without this, each click would
			// add its rows below the old ones. Nodes that add no rows, such as Basic or Advance,
			// would also keep showing the previous group.
			DT.Clear();
			// initTreeNodeImage runs before the selected node is marked below. The StateImageIndex
			// set on e.Node is therefore applied after whatever that call changes.
			initTreeNodeImage();
			// Only the Basic and Advance nodes skip state image 0. Every other node text gets it,
			// including texts that match no case in the switch.
			if (e.Node.Text != "Basic" && e.Node.Text != "Advance")
			{
				e.Node.StateImageIndex = 0;
			}		

			// One DataRow variable is reused for every row. Each NewRow call returns a new
			// detached row shaped by DT's columns, and that row joins the table only when Rows.Add
			// is called at the end of its block.
			DataRow dr;//資料欄位

			// The temporary combo box is hidden and the page panel is collapsed to zero height on
			// every selection. Only the Pulse Out case raises the panel again, so every other
			// group shows with it closed.
			cmb_Temp.Visible = false;
			pnlPageControl.Height = 0;

			// Matching is by exact, case-sensitive node text. A text with no case leaves DT empty
			// and leaves lblDesp unchanged.
			switch (e.Node.Text)
			{
				#region Application
				// Application group: two rows, the alias and the UseDesignValue flag. Both are
				// stored as text through ToString when a device is present.
				case "Application":
					dr = DT.NewRow();
					dr[0] = "Alias";

					// The same guard is repeated before every row. Because && short-circuits,
					// MotionDevice is not read when m_Axis is null, and an axis with no device
					// shows the same defaults as no axis at all.
					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.Alias.ToString();
					}  
					else
					{
						// The no-device branch formats an empty string argument instead of reading
						// the axis, so no alias is shown.
						dr[1] = string.Format("{0:d}", "");
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "UseDesignValue";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						// UseDesignValue is turned into text here. Most later groups instead store
						// the axis's enum values as they are.
						dr[1] = m_Axis.UseDesignValue.ToString();
					}  
					else
					{
						dr[1] = string.Format("{0:d}", "");
					}

					DT.Rows.Add(dr);
					break;									
				#endregion

				#region Basic Info
				// Basic Info group: PhyID, PPU and Module Range, each formatted with the "d"
				// specifier. That specifier throws FormatException for non-integral types such as
				// double, so these properties must stay integral for the live branch to work.
				case "Basic Info":
					dr = DT.NewRow();
					dr[0] = "PhyID";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = string.Format("{0:d}", m_Axis.PhyID);
					}  
					else
					{
						// With no device, PhyID is formatted from 0. The next two defaults are
						// written as literal strings ("1" and "0") rather than formatted numbers.
						dr[1] = string.Format("{0:d}", 0);
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "PPU";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = string.Format("{0:d}", m_Axis.PPU);
					}  
					else
					{
						dr[1] = "1";
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Module Range";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						// ModuleRange goes through the same "d" format, so a range of 3600 shows
						// as "3600".
						dr[1] = string.Format("{0:d}", m_Axis.ModuleRange);
					}  
					else
					{
						dr[1] = "0";
					}

					DT.Rows.Add(dr);					
					break;				
				#endregion

				#region Speed Pattern
				// Speed Pattern group: nine rows. The four configured maxima come first, then the
				// working low and high velocity, Acc, Dec and Jerk. The "f" specifier gives
				// fixed-point text with the culture's default decimal count, e.g. 8000 becomes
				// "8000.00" under a culture that uses two decimals.
				case "Speed Pattern":

					dr = DT.NewRow();
					dr[0] = "Max Velocity";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = string.Format("{0:f}", m_Axis.CfgMaxVel);
					}  
					else
					{
						// No-device defaults are typed literally with two decimals and a dot to
						// match the usual "f" output. Live values follow the current culture, so
						// under a culture with a comma separator the live and default texts look
						// different.
						dr[1] = "80000.00";
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Max Acc";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = string.Format("{0:f}", m_Axis.CfgMaxAcc);
					}  
					else
					{
						dr[1] = "1000000.00";
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Max Dec";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = string.Format("{0:f}", m_Axis.CfgMaxDec);
					}  
					else
					{
						dr[1] = "1000000.00";
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Max Jerk";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = string.Format("{0:f}", m_Axis.CfgMaxJerk);
					}  
					else
					{
						dr[1] = "0.00";
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Vel Low";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = string.Format("{0:f}", m_Axis.VelLow);
					}  
					else
					{
						// The defaults keep Vel Low (2000) below Vel High (8000), and both below
						// the Max Velocity default of 80000.
						dr[1] = "2000.00";
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Vel High";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = string.Format("{0:f}", m_Axis.VelHigh);
					} 
					else
					{
						dr[1] = "8000.00";
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Acc";
					
					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = string.Format("{0:f}", m_Axis.Acc);
					}  
					else
					{
						// Acc and Dec share a default of 10000, a hundredth of the 1000000
						// defaults given for Max Acc and Max Dec.
						dr[1] = "10000.00";
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Dec";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = string.Format("{0:f}", m_Axis.Dec);
					}  
					else
					{
						dr[1] = "10000.00";
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Jerk";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = string.Format("{0:f}", m_Axis.Jerk);
					}  
					else
					{
						dr[1] = "0.00";
					}

					DT.Rows.Add(dr);
					break;
				#endregion

				#region Pulse In
				// Pulse In group: four rows. The live and default values are enum values stored
				// directly, not converted to text as in the groups above.
				case "Pulse In":
					dr = DT.NewRow();
					dr[0] = "Pulse In Mode";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.PulseInMode;
					} 
					else
					{
						dr[1] = PulseInMode.AB_4X;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Pulse In Logic";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.PulseInLogic;
					}
					else
					{
						dr[1] = PulseInLogic.Normal;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Pulse In Source";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.PulseInSource;
					}
					else
					{
						dr[1] = PulseInSource.EXTERNAL_FEEBACK;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Pulse In Max Frequency";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.PulseInMaxFreq;
					}
					else
					{
						dr[1] = PulseInMaxFreq.ENC_1MHZ;
					}

					DT.Rows.Add(dr);					
					break;
				#endregion

				#region Pulse Out
				// Pulse Out group: a single row plus a picture. This is the only case that gives
				// pnlPageControl a non-zero height (110), undoing the collapse made before the
				// switch.
				case "Pulse Out":
					dr = DT.NewRow();
					dr[0] = "Pulse Out Mode";

					pnlPageControl.Height = 110;

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						// Mode values of 64 and above are not shown as they are. The row displays
						// O_CW_CCW in their place.
						if((int)m_Axis.PulseOutMode < 64)
							dr[1] = m_Axis.PulseOutMode;
						else
							dr[1] = PulseOutMode.O_CW_CCW;
					}
					else
					{
						dr[1] = PulseOutMode.O_CW_CCW;
					}

					// Index ends as the zero-based position of the mode's highest set bit. Worked:
					// mode 8 is halved through 8, 4, 2, 1 to zero in four steps, which gives 4 and
					// then 3 after the decrement. Mode 1 gives 0.
					int Index = 0;
	
					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						// Modes of 256 and above skip the picture update, so pictureBox1 keeps the
						// image it already had. Modes from 64 to 255 still choose image 6 or 7,
						// while the row shows O_CW_CCW.
						if((int)m_Axis.PulseOutMode < 256)
						{
							for(int i = (int)m_Axis.PulseOutMode; i != 0; i /= 2)
								Index++;
							
							// The loop counts one step more than the bit position, so the
							// decrement turns the count into an image-list index.
							--Index;

							// imageList_Pic must hold at least Index + 1 images, or the
							// ImageCollection indexer throws ArgumentOutOfRangeException.
							this.pictureBox1.Image = this.imageList_Pic.Images[Index];
						}
					}
					else
					{
						// With no device, image 5 is shown next to the O_CW_CCW default. This is
						// the same index that mode 32 produces.
						this.pictureBox1.Image = this.imageList_Pic.Images[5];
					}

					DT.Rows.Add(dr);					
					break;
				#endregion

				#region Alarm/Limit/Stop
				#region Alarm
				// Alarm group: enable, logic and reaction rows, which default to Disable, Low and
				// DecStop when no device is present.
				case "Alarm":
					dr = DT.NewRow();
					dr[0] = "Alarm Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.AlarmEnable;
					}  
					else
					{
						dr[1] = AlarmEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Alarm Logic";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.AlarmLogic;
					}  
					else
					{
						dr[1] = AlarmLogic.Low;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Alarm React";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.AlarmReact;
					}  
					else
					{
						dr[1] = AlarmReact.DecStop;
					}

					DT.Rows.Add(dr);					
					break;
				#endregion

				#region In Position
				// In Position group: enable and logic only, defaulting to Disable and NONE_Low.
				case "In Position":
					dr = DT.NewRow();
					dr[0] = "Inp Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.InpEnable;
					}  
					else
					{
						dr[1] = InPositionEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Inp Logic";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.InpLogic;
					}
					else
					{
						dr[1] = InPositionLogic.NONE_Low;
					}

					DT.Rows.Add(dr);
					break;
				#endregion

				#region ERC
				// ERC group: five rows. The last one, Rst Logic, is listed with the Erc settings
				// but reads its own property, RstLogic.
				case "ERC":
					dr = DT.NewRow();
					dr[0] = "Erc Logic";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.ErcLogic;
					}  
					else
					{
						dr[1] = ERCLogic.NONE_Low;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Erc On Time";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.ErcOnTime;
					}
					else
					{
						// The on-time and off-time defaults are the enum members ERC_ON_12US and
						// ERC_OFF_0US, not numbers, so they stay enum values in column 1.
						dr[1] = ERCOnTime.ERC_ON_12US;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Erc Off Time";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.ErcOffTime;
					}
					else
					{
						dr[1] = ERCOffTime.ERC_OFF_0US;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Erc Enable Mode";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.ErcEnableMode;
					}  
					else
					{
						dr[1] = ERCModeEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Rst Logic";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.RstLogic;
					}  
					else
					{
						dr[1] = RstLogic.Low;
					}

					DT.Rows.Add(dr);
					break;
				#endregion

				#region SD
				// SD group: four rows. Unlike most groups, the no-device default for the enable
				// row is SDEnable.Enable, not Disable.
				case "SD":
					dr = DT.NewRow();
					dr[0] = "Sd Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.SdEnable;
					}
					else
					{
						dr[1] = SDEnable.Enable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Sd Logic";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.SdLogic;
					}
					else
					{
						dr[1] = SDLogic.Low_low;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Sd React";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.SdReact;
					}
					else
					{
						dr[1] = SDReact.DecStop;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Sd Latch";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.SdLatch;
					}
					else
					{
						dr[1] = SDLatch.Disable;
					}

					DT.Rows.Add(dr);
					break;
				#endregion

				#region HLMT
				// HLMT group: nine rows. The first row reads ElEnable. The rows marked + and -
				// read the Pel and Mel properties, and in each tolerance pair the - row comes
				// before the + row.
				case "HLMT":
					dr = DT.NewRow();
					dr[0] = "HLMT Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.ElEnable;
					}  
					else
					{
						dr[1] = HLmtEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "HLMT+ Enable";

					// PelEnable and MelEnable fall back to HLmtEnable.Disable like ElEnable, so
					// all three enable rows agree when no device is attached.
					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.PelEnable;
					}  
					else
					{
						dr[1] = HLmtEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "HLMT- Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.MelEnable;
					}  
					else
					{
						dr[1] = HLmtEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "HLMT Logic";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.ElLogic;
					}
					else
					{
						dr[1] = HLmtLogic.Low;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "HLMT React";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.ElReact;
					}
					else
					{
						dr[1] = HLmtReact.DecStop;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "HLMT- Tolerance Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.MelToleranceEnable;
					}
					else
					{
						dr[1] = HLmtToleranceEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "HLMT+ Tolerance Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.PelToleranceEnable;
					}
					else
					{
						dr[1] = HLmtToleranceEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "HLMT- Tolerance Value";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						// Tolerance values pass through Convert.ToUInt32, which throws
						// OverflowException if the stored value is negative or above
						// UInt32.MaxValue. With no device, each tolerance row defaults to the text
						// "5000".
						dr[1] = Convert.ToUInt32(m_Axis.MelToleranceValue);
					}
					else
					{
						dr[1] = "5000";
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "HLMT+ Tolerance Value";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = Convert.ToUInt32(m_Axis.PelToleranceValue);
					}
					else
					{
						dr[1] = "5000";
					}

					DT.Rows.Add(dr);
					break;
				#endregion

				#region SLMT
				// SLMT group: ten rows pairing the software Mel settings (marked - or N) with the
				// Pel settings (marked + or P).
				case "SLMT":
					dr = DT.NewRow();
					dr[0] = "SLMT Mel Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.SwMelEnable;
					}
					else
					{
						dr[1] = SwLmtEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "SLMT Pel Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.SwPelEnable;
					}
					else
					{
						dr[1] = SwLmtEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "SLMTN React";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.SwMelReact;
					}
					else
					{
						dr[1] = SwLmtReact.DecStop;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "SLMTP React";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.SwPelReact;
					}
					else
					{
						dr[1] = SwLmtReact.DecStop;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "SLMTN Value";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						// Limit positions use Convert.ToInt32, so negative positions pass through.
						// The tolerance rows further down use Convert.ToUInt32 instead. Both
						// position defaults are "0".
						dr[1] = Convert.ToInt32(m_Axis.SwMelValue);
					}
					else
					{
						dr[1] = "0";
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "SLMTP Value";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = Convert.ToInt32(m_Axis.SwPelValue);
					}
					else
					{
						dr[1] = "0";
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "SLMT- Tolerance Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.SwMelToleranceEnable;
					}
					else
					{
						dr[1] = SwLmtToleranceEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "SLMT+ Tolerance Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.SwPelToleranceEnable;
					}
					else
					{
						dr[1] = SwLmtToleranceEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "SLMT- Tolerance Value";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						// The software-limit tolerance defaults match the hardware-limit ones,
						// 5000 for each side.
						dr[1] = Convert.ToUInt32(m_Axis.SwMelToleranceValue);
					}
					else
					{
						dr[1] = "5000";
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "SLMT+ Tolerance Value";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = Convert.ToUInt32(m_Axis.SwPelToleranceValue);
					}
					else
					{
						dr[1] = "5000";
					}

					DT.Rows.Add(dr);
					break;
				#endregion
				#endregion

				#region Home
				// Home group: nine rows. Distances and the offset velocity are converted to double
				// and the adjust time to UInt32. The switch mode, ORG, EZ and reset rows hold enum
				// values.
				case "Home":
					dr = DT.NewRow();
					dr[0] = "Home Cross Distance";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = Convert.ToDouble(m_Axis.HomeCrossDistance);
					}
					else
					{
						// Defaults here are strings ("100", "500", "0", "1000") while live values
						// are numbers. The value assigned to column 1 therefore differs in kind
						// depending on whether a device is present.
						dr[1] = "100";
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Home Adjust Time";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = Convert.ToUInt32(m_Axis.HomeAdjustTime);
					}
					else
					{
						dr[1] = "500";
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Home Ex Switch Mode";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.HomeExSwitchMode;
					}
					else
					{
						dr[1] = HomeExSwitchMode.EdgeOn;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "ORG Logic";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.OrgLogic;
					}
					else
					{
						dr[1] = ORGLogic.NONE_Low;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "ORG React";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.OrgReact;
					}
					else
					{
						dr[1] = ORGReact.ORG_DEC_TO_STOP;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "EZ Logic";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.EzLogic;
					}
					else
					{
						dr[1] = EZLogic.Low;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Home Reset Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.HomeResetEnable;
					}
					else
					{
						dr[1] = HomeReset.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Home Offset Distance";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = Convert.ToDouble(m_Axis.HomeOffsetDistance);
					}
					else
					{
						dr[1] = "0";
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Home Offset Velocity";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = Convert.ToDouble(m_Axis.HomeOffsetVel);
					}
					else
					{
						dr[1] = "1000";
					}

					DT.Rows.Add(dr);					
					break;
				#endregion

				#region Backlash/Vibration
				#region Backlash
				// Backlash group: an enable row, then pulse count and velocity, both converted
				// with Convert.ToUInt32 and both defaulting to "0".
				case "Backlash":
					dr = DT.NewRow();
					dr[0] = "Backlash Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.BacklashEnable;
					}
					else
					{
						dr[1] = BacklashEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Backlash Pulses";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						// If a property read through Convert.ToUInt32 is floating-point, the value
						// is rounded to the nearest integer with ties to even, e.g. 2.5 becomes 2
						// and 3.5 becomes 4.
						dr[1] = Convert.ToUInt32(m_Axis.BacklashPulses);
					}
					else
					{
						dr[1] = "0";
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Backlash Velocity";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = Convert.ToUInt32(m_Axis.BacklashVel);
					}
					else
					{
						dr[1] = "0";
					}

					DT.Rows.Add(dr);					
					break;
				#endregion

				#region Vibration
				// Vibration group: an enable row, then reverse and forward times converted to
				// UInt32, each defaulting to "0".
				case "Vibration":
					dr = DT.NewRow();
					dr[0] = "Vibration Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.VibrationEnable;
					}
					else
					{
						dr[1] = VIBRAEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Vibration Reverse Time";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = Convert.ToUInt32(m_Axis.VibrationReverseTime);
					}
					else
					{
						dr[1] = "0";
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Vibration Forward Time";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = Convert.ToUInt32(m_Axis.VibrationForwardTime);
					}
					else
					{
						dr[1] = "0";
					}

					DT.Rows.Add(dr);					
					break;
				#endregion
				#endregion

				#region External Drive
				// External Drive group: five rows, the master source, selection enable, pulse-in
				// mode and two counts. The source defaults to EXT_SIGNAL_FROM_AXIS_0 and the mode
				// to Mode0.
				case "External Drive":
					dr = DT.NewRow();
					dr[0] = "Ext Master Src";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.ExtMasterSrc;
					}
					else
					{
						dr[1] = ExtMasterSrc.EXT_SIGNAL_FROM_AXIS_0;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Ext Sel Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.ExtSelEnable;
					}
					else
					{
						dr[1] = ExtSelEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Ext Pulse In Mode";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.ExtPulseInMode;
					}
					else
					{
						dr[1] = ExtPulseInMode.Mode0;
					}			

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Ext Pulse Num";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						// Ext Pulse Num and Ext Preset Num are both read through Convert.ToUInt32
						// and both default to "1", never 0.
						dr[1] = Convert.ToUInt32(m_Axis.ExtPulseNum);
					}
					else
					{
						dr[1] = "1";
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Ext Preset Num";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = Convert.ToUInt32(m_Axis.ExtPresetNum);
					}
					else
					{
						dr[1] = "1";
					}

					DT.Rows.Add(dr);					
					break;
				#endregion

				#region Aux/Gen Output
				// Aux/Gen Output group: AuxOut enable and time, followed by GenDo Enable. The time
				// defaults to "1" and both enables to Disable.
				case "Aux/Gen Output":
					dr = DT.NewRow();
					dr[0] = "AuxOut Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.AuxOutEnable;
					}
					else
					{
						dr[1] = AuxOutEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "AuxOut Time";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = Convert.ToUInt32(m_Axis.AuxOutTime);
					}
					else
					{
						dr[1] = "1";
					}

					DT.Rows.Add(dr);	
				
					dr = DT.NewRow();
					dr[0] = "GenDo Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.GenDoEnable;
					}
					else
					{
						dr[1] = GenDoEnable.Disable;
					}

					DT.Rows.Add(dr);
					break;
				#endregion

				#region Comparator
				// Comparator group: seven rows. Compare Pulse Width is an enum choice, defaulting
				// to CP_5us. Compare Pulse Width Ex is a separate UInt32 value whose default is
				// the integer 0 rather than a string.
				case "Comparator":
					dr = DT.NewRow();
					dr[0] = "Compare Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.CompareEnable;
					}
					else
					{
						dr[1] = CmpEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Compare Source";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.CompareSource;
					}
					else
					{
						dr[1] = CmpSource.CmdPos;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Compare Method";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.CompareMethod;
					}
					else
					{
						dr[1] = CmpMethod.MTD_GREATER_POSITION;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Compare Pulse Mode";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.ComparePulseMode;
					}
					else
					{
						dr[1] = CmpPulseMode.PluseMode;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Compare Pulse Logic";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.ComparePulseLogic;
					}
					else
					{
						dr[1] = CmpPulseLogic.LOW;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Compare Pulse Width";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.ComparePulseWidth;
					}
					else
					{
						dr[1] = CmpPulseWidth.CP_5us;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Compare Pulse Width Ex";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = Convert.ToUInt32(m_Axis.ComparePulseWidthEx);
					}
					else
					{
						dr[1] = 0;
					}

					DT.Rows.Add(dr);					
					break;
				#endregion

				#region Latch
				// Latch group: eight rows, an enable and a logic row followed by six Latch Buf
				// rows. The two numeric defaults are the integer 0, and the buffer axis defaults
				// to LatchBufAxisID.X.
				case "Latch":
					dr = DT.NewRow();
					dr[0] = "Latch Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.LatchEnable;
					}
					else
					{
						dr[1] = LatchEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Latch Logic";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.LatchLogic;
					}
					else
					{
						dr[1] = LatchLogic.SpaceHigh_MarkLow;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Latch Buf Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.LatchBufEnable;
					}
					else
					{
						dr[1] = LatchBufEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Latch Buf Min Dist";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						// Min distance and event count go through Convert.ToUInt32, so the same
						// overflow and rounding rules as the other unsigned rows apply.
						dr[1] = Convert.ToUInt32(m_Axis.LatchBufMinDist);
					}
					else
					{
						dr[1] = 0;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Latch Buf Event Num";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = Convert.ToUInt32(m_Axis.LatchBufEventNum);
					}
					else
					{
						dr[1] = 0;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Latch Buf Source";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.LatchBufSource;
					}
					else
					{
						dr[1] = LatchBufSource.SRC_COMMAND_POSITION;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Latch Buf AxisID";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.LatchBufAxisID;
					}
					else
					{
						dr[1] = LatchBufAxisID.X;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "Latch Buf Edge";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.LatchBufEdge;
					}
					else
					{
						dr[1] = LatchBufEdge.RisingEdge;
					}

					DT.Rows.Add(dr);					
					break;
				#endregion

				#region Cam DO
				// Cam DO group: seven rows. The two limits use Convert.ToInt32 and, with no
				// device, default to the integers 0 and 65535, so the default low limit sits below
				// the high one.
				case "Cam DO":
					dr = DT.NewRow();
					dr[0] = "CamDO Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.CamDOEnable;
					}
					else
					{
						dr[1] = CamDOEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "CamDO Logic";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.CamDOLogic;
					}
					else
					{
						dr[1] = CamDOLogic.SpaceHigh_MarkLow;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "CamDO Compare Source";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.CamDOCmpSrc;
					}
					else
					{
						// The no-device compare source is CamDOCmpSrc.CommandPostion, spelled as
						// the enum member is declared.
						dr[1] = CamDOCmpSrc.CommandPostion;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "CamDO Mode";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.CamDOMode;
					}
					else
					{
						dr[1] = CamDOMode.CamDOByPosition;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "CamDO Direction";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.CamDODir;
					}
					else
					{
						dr[1] = CamDODir.CountUp;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "CamDO Low Limit";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = Convert.ToInt32(m_Axis.CamDOLoLimit);
					}
					else
					{
						dr[1] = 0;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "CamDO High Limit";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = Convert.ToInt32(m_Axis.CamDOHiLimit);
					}
					else
					{
						dr[1] = 65535;
					}

					DT.Rows.Add(dr);					
					break;
				#endregion

				#region Simulate Start
				// Simulate Start group: a single row for the start source.
				case "Simulate Start":
					dr = DT.NewRow();
					dr[0] = "Simulate Start Source";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.SimStartSource;
					}
					else
					{
						// The simulated start source defaults to SIM_DISABLE.
						dr[1] = SimStartSource.SIM_DISABLE;
					}

					DT.Rows.Add(dr);					
					break;
				#endregion

				#region DI Stop
				#region IN1 Stop
				// IN1 Stop group: enable, logic and reaction. The IN2, IN4 and IN5 cases below
				// repeat this three-row layout with their own enums, each defaulting to Disable,
				// Low and DecStop.
				case "IN1 Stop":
					dr = DT.NewRow();
					dr[0] = "IN1 Stop Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.IN1StopEnable;
					}
					else
					{
						dr[1] = IN1StopEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "IN1 Stop Logic";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.IN1StopLogic;
					}
					else
					{
						dr[1] = IN1StopLogic.Low;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "IN1 Stop React";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.IN1StopReact;
					}
					else
					{
						dr[1] = IN1StopReact.DecStop;
					}

					DT.Rows.Add(dr);					
					break;
				#endregion

				#region IN2 Stop
				// Same layout as IN1 Stop, reading the IN2 properties and enums.
				case "IN2 Stop":
					dr = DT.NewRow();
					dr[0] = "IN2 Stop Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.IN2StopEnable;
					}
					else
					{
						dr[1] = IN2StopEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "IN2 Stop Logic";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.IN2StopLogic;
					}
					else
					{
						dr[1] = IN2StopLogic.Low;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "IN2 Stop React";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.IN2StopReact;
					}
					else
					{
						dr[1] = IN2StopReact.DecStop;
					}

					DT.Rows.Add(dr);					
					break;
				#endregion

				#region IN4 Stop
				// Same layout as IN1 Stop, reading the IN4 properties and enums.
				case "IN4 Stop":
					dr = DT.NewRow();
					dr[0] = "IN4 Stop Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.IN4StopEnable;
					}
					else
					{
						dr[1] = IN4StopEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "IN4 Stop Logic";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.IN4StopLogic;
					}
					else
					{
						dr[1] = IN4StopLogic.Low;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "IN4 Stop React";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.IN4StopReact;
					}
					else
					{
						dr[1] = IN4StopReact.DecStop;
					}

					DT.Rows.Add(dr);					
					break;
				#endregion

				#region IN5 Stop
				// Same layout as IN1 Stop, reading the IN5 properties and enums.
				case "IN5 Stop":
					dr = DT.NewRow();
					dr[0] = "IN5 Stop Enable";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.IN5StopEnable;
					}
					else
					{
						dr[1] = IN5StopEnable.Disable;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "IN5 Stop Logic";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.IN5StopLogic;
					}
					else
					{
						dr[1] = IN5StopLogic.Low;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "IN5 Stop React";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.IN5StopReact;
					}
					else
					{
						dr[1] = IN5StopReact.DecStop;
					}

					DT.Rows.Add(dr);					
					break;
				#endregion
				#endregion

				#region DI Filter
				// Every input filter defaults to DIFilterTime.DI_FILTER_5us when no device is attached.
				// The live values are read one by one for each input line.
				case "DI Filter":
					// Eight rows are added in a fixed order: ALM, LMT+, LMT-, IN1, IN2, ORG, IN4,
					// IN5. Each live value is stored as the enum the axis returns.
					dr = DT.NewRow();
					dr[0] = "ALM Filter Time";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.ALMFilterTime;
					}
					else
					{
						dr[1] = DIFilterTime.DI_FILTER_5us;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "LMT+ Filter Time";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.LMTPFilterTime;
					}
					else
					{
						dr[1] = DIFilterTime.DI_FILTER_5us;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "LMT- Filter Time";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.LMTNFilterTime;
					}
					else
					{
						dr[1] = DIFilterTime.DI_FILTER_5us;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "IN1 Filter Time";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.IN1FilterTime;
					}
					else
					{
						dr[1] = DIFilterTime.DI_FILTER_5us;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "IN2 Filter Time";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.IN2FilterTime;
					}
					else
					{
						dr[1] = DIFilterTime.DI_FILTER_5us;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "ORG Filter Time";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.ORGFilterTime;
					}
					else
					{
						dr[1] = DIFilterTime.DI_FILTER_5us;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "IN4 Filter Time";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.IN4FilterTime;
					}
					else
					{
						dr[1] = DIFilterTime.DI_FILTER_5us;
					}

					DT.Rows.Add(dr);

					dr = DT.NewRow();
					dr[0] = "IN5 Filter Time";

					if(m_Axis != null && m_Axis.MotionDevice != null)
					{
						dr[1] = m_Axis.IN5FilterTime;
					}
					else
					{
						dr[1] = DIFilterTime.DI_FILTER_5us;
					}

					DT.Rows.Add(dr);					
					break;
				#endregion

				// Basic and Advance add no rows, so the table stays empty after the Clear above.
				// They are also the only cases that blank the description label.
				case "Basic":
				case "Advance":
					lblDesp.Text = "";
					break;
			}
		}
		#endregion
	}
}
