using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Advantech.Motion;


namespace Advantech.MotionComponent
{
    #region Axis Property Editor
    public partial class AxisPropertiesEditor : System.Windows.Forms.Form, IMessageFilter
    {

        /// <summary>
        /// Opens an inline editor over a clicked value cell. Enumerated parameters get a drop-down
        /// of their allowed options, where capability masks on m_Axis limit some of those lists.
        /// Numeric parameters get the keypad that matches their type, and every other row gets no
        /// editor.
        /// </summary>
        private void dataGridView1_Click(object sender, EventArgs e)
        {
            // This starts true. Keypad rows and unrecognised labels clear it, so the drop-down is
            // shown only for rows that filled cmb_Temp.
            Boolean isShowComBox = true;

            // Any exception in this handler is swallowed by the empty catch, and the click then
            // does nothing further. That covers a null CurrentCell, a null label in column 0 and a
            // null cell value. When the throw happens before the visibility line, cmb_Temp keeps
            // whatever visibility and position it had from the previous click.
            try
            {
                // Only column 1 holds editable values. A click in any other column hides the
                // drop-down instead.
                if (dataGridView1.CurrentCell.ColumnIndex == 1)
                {
                    // With cutOverflow false, the full cell rectangle is returned even when the
                    // cell is partly scrolled out of view. The overlay therefore matches the whole
                    // cell size.
                    System.Drawing.Rectangle currentRec = dataGridView1.GetCellDisplayRectangle(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentCell.RowIndex, false);

                    // The list is cleared first so that options from the previously clicked row
                    // never carry over. Numeric rows are left with an empty list.
                    cmb_Temp.Items.Clear();
                    // Rows are told apart only by the label text in column 0. A label must match a
                    // case string exactly, including spaces, case and the +/- signs. Otherwise it
                    // falls to the default branch and gets no editor.
                    switch (dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString())
                    {
                        case "UseDesignValue":
                            // These add the literal strings "True" and "False". They match the
                            // text produced by Boolean.ToString.
                            cmb_Temp.Items.Add(Boolean.TrueString);
                            cmb_Temp.Items.Add(Boolean.FalseString);
                            break;
                        case "PPU":
                        case "Module Range":
                        case "Backlash Pulses":
                        case "Backlash Velocity":
                        case "Vibration Reverse Time":
                        case "Vibration Forward Time":
                        case "Ext Preset Num":
                        case "Ext Pulse Num":
                        case "AuxOut Time":
                        case "CamDO Low Limit":
                        case "CamDO High Limit":
                        case "Latch Buf Min Dist":
                        case "Latch Buf Event Num":
                        case "Home Offset Distance":
                        case "Home Offset Velocity":
                        case "Home Cross Distance":
                        case "Home Adjust Time":
                        case "Compare Pulse Width Ex":
                        case "HLMT- Tolerance Value":
                        case "HLMT+ Tolerance Value":
                        case "SLMT- Tolerance Value":
                        case "SLMT+ Tolerance Value":
                            // These parameters take unsigned integers through the keypad, so the
                            // drop-down stays hidden.
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            isShowComBox = false;
                            break;
                        case "SLMTN Value":
                        case "SLMTP Value":
                            // The soft-limit positions use the signed keypad, unlike the tolerance
                            // values listed above them, which are unsigned.
                            GlobalCS.NumKeyPad_Int(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            isShowComBox = false;
                            break;
                        case "Max Velocity":
                        case "Max Acc":
                        case "Max Dec":
                        case "Vel Low":
                        case "Vel High":
                        case "Acc":
                        case "Dec":
                            // Velocity, acceleration and deceleration accept fractional values
                            // through the double keypad.
                            GlobalCS.NumKeyPad_Double(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            isShowComBox = false;
                            break;
                        case "Max Jerk":
                        case "Jerk":
                            // Jerk values go through the unsigned keypad, not the double one used
                            // for the other motion rates.
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            isShowComBox = false;
                            break;
                        case "PhyID":
                            // PhyID offers the fixed choices 0 to 31 as decimal text, with no
                            // Default entry.
                            for (UInt32 i = 0; i < 32; i++)
                            {
                                cmb_Temp.Items.Add(String.Format("{0:d}", i));
                            }
                            break;
                        case "Pulse In Mode":
                            // The enum lists follow one pattern. They run from the first named
                            // member up to Max, with Max excluded, and then append Default
                            // separately. A new member placed before Max is picked up
                            // automatically. Default is listed exactly once, as long as its value
                            // lies outside that range.
                            for (UInt32 i = (UInt32)PulseInMode.CW_CCW_X1; i < (UInt32)PulseInMode.Max; i++)
                            {
                                cmb_Temp.Items.Add((PulseInMode)i);
                            }
                            cmb_Temp.Items.Add(PulseInMode.Default);
                            break;
                        case "Pulse In Logic":
                            for (UInt32 i = (UInt32)PulseInLogic.Positive; i < (UInt32)PulseInLogic.Max; i++)
                            {
                                cmb_Temp.Items.Add((PulseInLogic)i);
                            }
                            cmb_Temp.Items.Add(PulseInLogic.Default);
                            break;
                        case "Pulse In Source":
                            for (UInt32 i = (UInt32)PulseInSource.ExPP_ExNP_Fixed; i < (UInt32)PulseInSource.Max; i++)
                            {
                                cmb_Temp.Items.Add((PulseInSource)i);
                            }
                            cmb_Temp.Items.Add(PulseInSource.Default);
                            break;
                        case "Pulse In Max Frequency":
                            for (UInt32 i = (UInt32)PulseInMaxFreq.MHz_1; i < (UInt32)PulseInMaxFreq.Max; i++)
                            {
                                cmb_Temp.Items.Add((PulseInMaxFreq)i);
                            }
                            cmb_Temp.Items.Add(PulseInMaxFreq.Default);
                            break;

                        case "Pulse Out Mode":
                            // Pulse Out Mode values are single-bit flags. Each bit i that is set
                            // in FtPulseOutModeMap offers the value 2^i. For example, a map of 0x5
                            // has bits 0 and 2 set, so the values 1 and 4 are listed. The loop
                            // runs only up to PulseOutMode.Max, so any mask bits at or above Max
                            // are ignored.
                            for (UInt32 i = 0; i < (UInt32)PulseOutMode.Max; i++)
                            {
                                if (((m_Axis.FtPulseOutModeMap >> (Int32)i) & 1) == 1)
                                {
                                    // Math.Pow returns a double. It is exact for i below 32, so
                                    // the cast to UInt32 loses nothing before the enum cast.
                                    cmb_Temp.Items.Add((PulseOutMode)(UInt32)(System.Math.Pow(2, i)));
                                }
                            }
                            cmb_Temp.Items.Add(PulseOutMode.Default);
                            break;
                        case "Alarm Logic":
                            for (UInt32 i = (UInt32)AlarmLogic.Negative; i < (UInt32)AlarmLogic.Max; i++)
                            {
                                cmb_Temp.Items.Add((AlarmLogic)i);
                            }
                            cmb_Temp.Items.Add(AlarmLogic.Default);
                            break;
                        case "Alarm Enable":
                            for (UInt32 i = (UInt32)AlarmEnable.Disable; i < (UInt32)AlarmEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((AlarmEnable)i);
                            }
                            cmb_Temp.Items.Add(AlarmEnable.Default);
                            break;
                        case "Alarm React":
                            for (UInt32 i = (UInt32)AlarmReact.Immediate; i < (UInt32)AlarmReact.Max; i++)
                            {
                                cmb_Temp.Items.Add((AlarmReact)i);
                            }
                            cmb_Temp.Items.Add(AlarmReact.Default);
                            break;
                        case "IN1 Stop Logic":
                            for (UInt32 i = (UInt32)IN1StopLogic.Negative; i < (UInt32)IN1StopLogic.Max; i++)
                            {
                                cmb_Temp.Items.Add((IN1StopLogic)i);
                            }
                            cmb_Temp.Items.Add(IN1StopLogic.Default);
                            break;
                        case "IN1 Stop Enable":
                            for (UInt32 i = (UInt32)IN1StopEnable.Disable; i < (UInt32)IN1StopEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((IN1StopEnable)i);
                            }
                            cmb_Temp.Items.Add(IN1StopEnable.Default);
                            break;
                        case "IN1 Stop React":
                            for (UInt32 i = (UInt32)IN1StopReact.Immediate; i < (UInt32)IN1StopReact.Max; i++)
                            {
                                cmb_Temp.Items.Add((IN1StopReact)i);
                            }
                            cmb_Temp.Items.Add(IN1StopReact.Default);
                            break;
                        case "IN2 Stop Logic":
                            for (UInt32 i = (UInt32)IN2StopLogic.Negative; i < (UInt32)IN2StopLogic.Max; i++)
                            {
                                cmb_Temp.Items.Add((IN2StopLogic)i);
                            }
                            cmb_Temp.Items.Add(IN2StopLogic.Default);
                            break;
                        case "IN2 Stop Enable":
                            for (UInt32 i = (UInt32)IN2StopEnable.Disable; i < (UInt32)IN2StopEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((IN2StopEnable)i);
                            }
                            cmb_Temp.Items.Add(IN2StopEnable.Default);
                            break;
                        case "IN2 Stop React":
                            for (UInt32 i = (UInt32)IN2StopReact.Immediate; i < (UInt32)IN2StopReact.Max; i++)
                            {
                                cmb_Temp.Items.Add((IN2StopReact)i);
                            }
                            cmb_Temp.Items.Add(IN2StopReact.Default);
                            break;
                        case "IN4 Stop Logic":
                            for (UInt32 i = (UInt32)IN4StopLogic.Negative; i < (UInt32)IN4StopLogic.Max; i++)
                            {
                                cmb_Temp.Items.Add((IN4StopLogic)i);
                            }
                            cmb_Temp.Items.Add(IN4StopLogic.Default);
                            break;
                        case "IN4 Stop Enable":
                            for (UInt32 i = (UInt32)IN4StopEnable.Disable; i < (UInt32)IN4StopEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((IN4StopEnable)i);
                            }
                            cmb_Temp.Items.Add(IN4StopEnable.Default);
                            break;
                        case "IN4 Stop React":
                            for (UInt32 i = (UInt32)IN4StopReact.Immediate; i < (UInt32)IN4StopReact.Max; i++)
                            {
                                cmb_Temp.Items.Add((IN4StopReact)i);
                            }
                            cmb_Temp.Items.Add(IN4StopReact.Default);
                            break;
                        case "IN5 Stop Logic":
                            for (UInt32 i = (UInt32)IN5StopLogic.Negative; i < (UInt32)IN5StopLogic.Max; i++)
                            {
                                cmb_Temp.Items.Add((IN5StopLogic)i);
                            }
                            cmb_Temp.Items.Add(IN5StopLogic.Default);
                            break;
                        case "IN5 Stop Enable":
                            for (UInt32 i = (UInt32)IN5StopEnable.Disable; i < (UInt32)IN5StopEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((IN5StopEnable)i);
                            }
                            cmb_Temp.Items.Add(IN5StopEnable.Default);
                            break;
                        case "IN5 Stop React":
                            for (UInt32 i = (UInt32)IN5StopReact.Immediate; i < (UInt32)IN5StopReact.Max; i++)
                            {
                                cmb_Temp.Items.Add((IN5StopReact)i);
                            }
                            cmb_Temp.Items.Add(IN5StopReact.Default);
                            break;
                        case "Inp Enable":

                            for (UInt32 i = (UInt32)InPositionEnable.Disable; i < (UInt32)InPositionEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((InPositionEnable)i);
                            }
                            cmb_Temp.Items.Add(InPositionEnable.Default);
                            break;
                        case "Inp Logic":

                            for (UInt32 i = (UInt32)InPositionLogic.Positive; i < (UInt32)InPositionLogic.Max; i++)
                            {
                                cmb_Temp.Items.Add((InPositionLogic)i);
                            }
                            cmb_Temp.Items.Add(InPositionLogic.Default);
                            break;
                        case "Erc Logic":
                            for (UInt32 i = (UInt32)ERCLogic.Negative; i < (UInt32)ERCLogic.Max; i++)
                            {
                                cmb_Temp.Items.Add((ERCLogic)i);
                            }
                            cmb_Temp.Items.Add(ERCLogic.Default);
                            break;
                        case "Erc On Time":
                            for (UInt32 i = (UInt32)ERCOnTime.ms_1; i < (UInt32)ERCOnTime.Max; i++)
                            {
                                cmb_Temp.Items.Add((ERCOnTime)i);
                            }
                            cmb_Temp.Items.Add(ERCOnTime.Default);
                            break;
                        case "Erc Off Time":
                            for (UInt32 i = (UInt32)ERCOffTime.ms_0; i < (UInt32)ERCOffTime.Max; i++)
                            {
                                cmb_Temp.Items.Add((ERCOffTime)i);
                            }
                            cmb_Temp.Items.Add(ERCOffTime.Default);
                            break;
                        case "Erc Enable Mode":
                            // Off_On_Off_On is always offered, whatever FtErcEnableModeMap holds.
                            // The masked entries below are added after it.
                            cmb_Temp.Items.Add(ERCModeEnable.Off_On_Off_On);
                            for (UInt32 i = (UInt32)ERCModeEnable.Off_On_Off; i < (UInt32)ERCModeEnable.Max; i++)
                            {
                                if (((m_Axis.FtErcEnableModeMap >> (Int32)i) & 1) == 1)
                                {
                                    // Bit i of FtErcEnableModeMap selects enum value i + 1, not i.
                                    // For example, with bit 2 set, the value 3 is added. Unlike
                                    // the other masked lists, the loop starts at Off_On_Off's
                                    // value rather than 0, so the bits below that start are never
                                    // examined.
                                    cmb_Temp.Items.Add((ERCModeEnable)(i + 1));
                                }
                            }
                            cmb_Temp.Items.Add(ERCModeEnable.Default);
                            break;
                        case "Sd Enable":
                            for (UInt32 i = (UInt32)SDEnable.Disable; i < (UInt32)SDEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((SDEnable)i);
                            }
                            cmb_Temp.Items.Add(SDEnable.Default);
                            break;
                        case "Sd Logic":
                            for (UInt32 i = (UInt32)SDLogic.Negative; i < (UInt32)SDLogic.Max; i++)
                            {
                                cmb_Temp.Items.Add((SDLogic)i);
                            }
                            cmb_Temp.Items.Add(SDLogic.Default);
                            break;
                        case "Sd React":
                            for (UInt32 i = (UInt32)SDReact.Immediate; i < (UInt32)SDReact.Max; i++)
                            {
                                cmb_Temp.Items.Add((SDReact)i);
                            }
                            cmb_Temp.Items.Add(SDReact.Default);
                            break;
                        case "Sd Latch":
                            for (UInt32 i = (UInt32)SDLatch.Disable; i < (UInt32)SDLatch.Max; i++)
                            {
                                cmb_Temp.Items.Add((SDLatch)i);
                            }
                            cmb_Temp.Items.Add(SDLatch.Default);
                            break;
                        case "HLMT React":
                            for (UInt32 i = (UInt32)HLmtReact.Immediate; i < (UInt32)HLmtReact.Max; i++)
                            {
                                cmb_Temp.Items.Add((HLmtReact)i);
                            }
                            cmb_Temp.Items.Add(HLmtReact.Default);
                            break;
                        case "HLMT Logic":
                            for (UInt32 i = (UInt32)HLmtLogic.Negative; i < (UInt32)HLmtLogic.Max; i++)
                            {
                                cmb_Temp.Items.Add((HLmtLogic)i);
                            }
                            cmb_Temp.Items.Add(HLmtLogic.Default);
                            break;
                        case "HLMT Enable":
                            for (UInt32 i = (UInt32)HLmtEnable.Disable; i < (UInt32)HLmtEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((HLmtEnable)i);
                            }
                            cmb_Temp.Items.Add(HLmtEnable.Default);
                            break;
                        // HLMT+ Enable and HLMT- Enable share the HLmtEnable enum with HLMT
                        // Enable, so all three offer identical lists.
                        case "HLMT+ Enable":
                            for (UInt32 i = (UInt32)HLmtEnable.Disable; i < (UInt32)HLmtEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((HLmtEnable)i);
                            }
                            cmb_Temp.Items.Add(HLmtEnable.Default);
                            break;
                        case "HLMT- Enable":
                            for (UInt32 i = (UInt32)HLmtEnable.Disable; i < (UInt32)HLmtEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((HLmtEnable)i);
                            }
                            cmb_Temp.Items.Add(HLmtEnable.Default);
                            break;
                        case "HLMT- Tolerance Enable":
                            for (UInt32 i = (UInt32)HLmtToleranceEnable.Disable; i < (UInt32)HLmtToleranceEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((HLmtToleranceEnable)i);
                            }
                            cmb_Temp.Items.Add(HLmtToleranceEnable.Default);
                            break;
                        // Both hardware-limit tolerance enables share HLmtToleranceEnable.
                        case "HLMT+ Tolerance Enable":
                            for (UInt32 i = (UInt32)HLmtToleranceEnable.Disable; i < (UInt32)HLmtToleranceEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((HLmtToleranceEnable)i);
                            }
                            cmb_Temp.Items.Add(HLmtToleranceEnable.Default);
                            break;
                        case "SLMT Mel Enable":
                            for (UInt32 i = (UInt32)SwLmtEnable.Disable; i < (UInt32)SwLmtEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((SwLmtEnable)i);
                            }
                            cmb_Temp.Items.Add(SwLmtEnable.Default);
                            break;
                        // Both soft-limit enables share SwLmtEnable.
                        case "SLMT Pel Enable":
                            for (UInt32 i = (UInt32)SwLmtEnable.Disable; i < (UInt32)SwLmtEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((SwLmtEnable)i);
                            }
                            cmb_Temp.Items.Add(SwLmtEnable.Default);
                            break;
                        case "SLMT- Tolerance Enable":
                            for (UInt32 i = (UInt32)SwLmtToleranceEnable.Disable; i < (UInt32)SwLmtToleranceEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((SwLmtToleranceEnable)i);
                            }
                            cmb_Temp.Items.Add(SwLmtToleranceEnable.Default);
                            break;
                        case "SLMT+ Tolerance Enable":
                            for (UInt32 i = (UInt32)SwLmtToleranceEnable.Disable; i < (UInt32)SwLmtToleranceEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((SwLmtToleranceEnable)i);
                            }
                            cmb_Temp.Items.Add(SwLmtToleranceEnable.Default);
                            break;
                        case "SLMTP React":
                            for (UInt32 i = (UInt32)SwLmtReact.Immediate; i < (UInt32)SwLmtReact.Max; i++)
                            {
                                cmb_Temp.Items.Add((SwLmtReact)i);
                            }
                            cmb_Temp.Items.Add(SwLmtReact.Default);
                            break;
                        // Both soft-limit react rows share SwLmtReact.
                        case "SLMTN React":
                            for (UInt32 i = (UInt32)SwLmtReact.Immediate; i < (UInt32)SwLmtReact.Max; i++)
                            {
                                cmb_Temp.Items.Add((SwLmtReact)i);
                            }
                            cmb_Temp.Items.Add(SwLmtReact.Default);
                            break;
                        case "Home Ex Switch Mode":
                            for (UInt32 i = (UInt32)HomeExSwitchMode.Pel; i < (UInt32)HomeExSwitchMode.Max; i++)
                            {
                                cmb_Temp.Items.Add((HomeExSwitchMode)i);
                            }
                            cmb_Temp.Items.Add(HomeExSwitchMode.Default);
                            break;
                        case "ORG Logic":
                            for (UInt32 i = (UInt32)ORGLogic.Negative; i < (UInt32)ORGLogic.Max; i++)
                            {
                                cmb_Temp.Items.Add((ORGLogic)i);
                            }
                            cmb_Temp.Items.Add(ORGLogic.Default);
                            break;
                        case "ORG React":
                            for (UInt32 i = (UInt32)ORGReact.Immediate; i < (UInt32)ORGReact.Max; i++)
                            {
                                cmb_Temp.Items.Add((ORGReact)i);
                            }
                            cmb_Temp.Items.Add(ORGReact.Default);
                            break;
                        case "EZ Logic":
                            for (UInt32 i = (UInt32)EZLogic.Negative; i < (UInt32)EZLogic.Max; i++)
                            {
                                cmb_Temp.Items.Add((EZLogic)i);
                            }
                            cmb_Temp.Items.Add(EZLogic.Default);
                            break;
                        case "Home Reset Enable":
                            for (UInt32 i = (UInt32)HomeReset.Disable; i < (UInt32)HomeReset.Max; i++)
                            {
                                cmb_Temp.Items.Add((HomeReset)i);
                            }
                            cmb_Temp.Items.Add(HomeReset.Default);
                            break;
                        case "Backlash Enable":
                            for (UInt32 i = (UInt32)BacklashEnable.Disable; i < (UInt32)BacklashEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((BacklashEnable)i);
                            }
                            cmb_Temp.Items.Add(BacklashEnable.Default);
                            break;
                        case "Vibration Enable":
                            for (UInt32 i = (UInt32)VIBRAEnable.Disable; i < (UInt32)VIBRAEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((VIBRAEnable)i);
                            }
                            cmb_Temp.Items.Add(VIBRAEnable.Default);
                            break;
                        case "Ext Master Src":
                            for (UInt32 i = (UInt32)ExtMasterSrc.Index0; i < (UInt32)ExtMasterSrc.Max; i++)
                            {
                                // Here bit i of FtExtMasterSrcMap maps directly to enum value i,
                                // with no shift or power of two. This differs from both the Pulse
                                // Out Mode list and the Erc Enable Mode list.
                                if (((m_Axis.FtExtMasterSrcMap >> (Int32)i) & 1) == 1)
                                {
                                    cmb_Temp.Items.Add((ExtMasterSrc)i);
                                }
                            }
                            cmb_Temp.Items.Add(ExtMasterSrc.Default);
                            break;
                        case "Ext Sel Enable":
                            for (UInt32 i = (UInt32)ExtSelEnable.Disable; i < (UInt32)ExtSelEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((ExtSelEnable)i);
                            }
                            cmb_Temp.Items.Add(ExtSelEnable.Default);
                            break;
                        case "Ext Pulse In Mode":
                            for (UInt32 i = (UInt32)ExtPulseInMode.CW_CCW_X1; i < (UInt32)ExtPulseInMode.Max; i++)
                            {
                                cmb_Temp.Items.Add((ExtPulseInMode)i);
                            }
                            cmb_Temp.Items.Add(ExtPulseInMode.Default);
                            break;
                        case "AuxOut Enable":
                            for (UInt32 i = (UInt32)AuxOutEnable.Disable; i < (UInt32)AuxOutEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((AuxOutEnable)i);
                            }
                            cmb_Temp.Items.Add(AuxOutEnable.Default);
                            break;
                        case "GenDo Enable":
                            for (UInt32 i = (UInt32)GenDoEnable.PWM; i < (UInt32)GenDoEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((GenDoEnable)i);
                            }
                            cmb_Temp.Items.Add(GenDoEnable.Default);
                            break;
                        case "Compare Source":
                            for (UInt32 i = (UInt32)CmpSource.RegCmd; i < (UInt32)CmpSource.Max; i++)
                            {
                                cmb_Temp.Items.Add((CmpSource)i);
                            }
                            cmb_Temp.Items.Add(CmpSource.Default);
                            break;
                        case "Compare Method":
                            for (UInt32 i = (UInt32)CmpMethod.LinearF; i < (UInt32)CmpMethod.Max; i++)
                            {
                                cmb_Temp.Items.Add((CmpMethod)i);
                            }
                            cmb_Temp.Items.Add(CmpMethod.Default);
                            break;
                        case "Compare Pulse Mode":
                            for (UInt32 i = (UInt32)CmpPulseMode.Level; i < (UInt32)CmpPulseMode.Max; i++)
                            {
                                cmb_Temp.Items.Add((CmpPulseMode)i);
                            }

                            cmb_Temp.Items.Add(CmpPulseMode.Default);
                            break;
                        case "Compare Pulse Logic":
                            for (UInt32 i = (UInt32)CmpPulseLogic.Negative; i < (UInt32)CmpPulseLogic.Max; i++)
                            {
                                cmb_Temp.Items.Add((CmpPulseLogic)i);
                            }
                            cmb_Temp.Items.Add(CmpPulseLogic.Default);
                            break;
                        case "Compare Pulse Width":
                            for (UInt32 i = (UInt32)CmpPulseWidth.us_500; i < (UInt32)CmpPulseWidth.Max; i++)
                            {
                                cmb_Temp.Items.Add((CmpPulseWidth)i);
                            }
                            cmb_Temp.Items.Add(CmpPulseWidth.Default);
                            break;
                        case "Compare Enable":
                            for (UInt32 i = (UInt32)CmpEnable.Disable; i < (UInt32)CmpEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((CmpEnable)i);
                            }
                            cmb_Temp.Items.Add(CmpEnable.Default);
                            break;
                        case "Latch Enable":
                            for (UInt32 i = (UInt32)LatchEnable.Disable; i < (UInt32)LatchEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((LatchEnable)i);
                            }
                            cmb_Temp.Items.Add(LatchEnable.Default);
                            break;
                        case "Latch Logic":
                            for (UInt32 i = (UInt32)LatchLogic.Negative; i < (UInt32)LatchLogic.Max; i++)
                            {
                                cmb_Temp.Items.Add((LatchLogic)i);
                            }
                            cmb_Temp.Items.Add(LatchLogic.Default);
                            break;
                        case "Latch Buf Enable":
                            for (UInt32 i = (UInt32)LatchBufEnable.Disable; i < (UInt32)LatchBufEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((LatchBufEnable)i);
                            }
                            cmb_Temp.Items.Add(LatchBufEnable.Default);
                            break;
                        case "Latch Buf Source":
                            for (UInt32 i = (UInt32)LatchBufSource.MPG; i < (UInt32)LatchBufSource.Max; i++)
                            {
                                cmb_Temp.Items.Add((LatchBufSource)i);
                            }
                            cmb_Temp.Items.Add(LatchBufSource.Default);
                            break;
                        case "Latch Buf AxisID":
                            for (UInt32 i = (UInt32)LatchBufAxisID.Index0; i < (UInt32)LatchBufAxisID.Max; i++)
                            {
                                cmb_Temp.Items.Add((LatchBufAxisID)i);
                            }
                            cmb_Temp.Items.Add(LatchBufAxisID.Default);
                            break;
                        case "Latch Buf Edge":
                            for (UInt32 i = (UInt32)LatchBufEdge.Rising; i < (UInt32)LatchBufEdge.Max; i++)
                            {
                                cmb_Temp.Items.Add((LatchBufEdge)i);
                            }
                            cmb_Temp.Items.Add(LatchBufEdge.Default);
                            break;
                        case "CamDO Enable":
                            for (UInt32 i = (UInt32)CamDOEnable.Disable; i < (UInt32)CamDOEnable.Max; i++)
                            {
                                cmb_Temp.Items.Add((CamDOEnable)i);
                            }
                            cmb_Temp.Items.Add(CamDOEnable.Default);
                            break;
                        case "CamDO Logic":
                            for (UInt32 i = (UInt32)CamDOLogic.Negative; i < (UInt32)CamDOLogic.Max; i++)
                            {
                                cmb_Temp.Items.Add((CamDOLogic)i);
                            }
                            cmb_Temp.Items.Add(CamDOLogic.Default);
                            break;
                        case "CamDO Compare Source":
                            for (UInt32 i = (UInt32)CamDOCmpSrc.CmdPos; i < (UInt32)CamDOCmpSrc.Max; i++)
                            {
                                cmb_Temp.Items.Add((CamDOCmpSrc)i);
                            }
                            cmb_Temp.Items.Add(CamDOCmpSrc.Default);
                            break;
                        case "CamDO Mode":
                            for (UInt32 i = (UInt32)CamDOMode.Range; i < (UInt32)CamDOMode.Max; i++)
                            {
                                cmb_Temp.Items.Add((CamDOMode)i);
                            }
                            cmb_Temp.Items.Add(CamDOMode.Default);
                            break;
                        case "CamDO Direction":
                            for (UInt32 i = (UInt32)CamDODir.Increase; i < (UInt32)CamDODir.Max; i++)
                            {
                                cmb_Temp.Items.Add((CamDODir)i);
                            }
                            cmb_Temp.Items.Add(CamDODir.Default);
                            break;
                        // This scans all 32 bits of FtSimStartSourceMap, independent of any Max
                        // member. Each set bit i offers the flag value 2^i. For example, a map of
                        // 0x3 lists the values 1 and 2.
                        case "Simulate Start Source":
                            for (UInt32 i = 0; i < 32; i++)
                            {
                                if (((m_Axis.FtSimStartSourceMap >> (Int32)i) & 1) == 1)
                                {
                                    cmb_Temp.Items.Add((SimStartSource)(UInt32)(System.Math.Pow(2, i)));
                                }
                            }
                            // MPG is added unconditionally after the masked sources, whether or
                            // not its bit is set in the map.
                            cmb_Temp.Items.Add(SimStartSource.MPG);
                            cmb_Temp.Items.Add(SimStartSource.Default);
                            break;
                        // Every digital-input filter-time row offers the same DIFilterTime list.
                        case "ALM Filter Time":
                            for (UInt32 i = (UInt32)DIFilterTime.us_0; i < (UInt32)DIFilterTime.Max; i++)
                            {
                                cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(DIFilterTime.Default);
                            break;
                        case "LMT+ Filter Time":
                            for (UInt32 i = (UInt32)DIFilterTime.us_0; i < (UInt32)DIFilterTime.Max; i++)
                            {
                                cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(DIFilterTime.Default);
                            break;
                        case "LMT- Filter Time":
                            for (UInt32 i = (UInt32)DIFilterTime.us_0; i < (UInt32)DIFilterTime.Max; i++)
                            {
                                cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(DIFilterTime.Default);
                            break;
                        case "IN1 Filter Time":
                            for (UInt32 i = (UInt32)DIFilterTime.us_0; i < (UInt32)DIFilterTime.Max; i++)
                            {
                                cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(DIFilterTime.Default);
                            break;
                        case "IN2 Filter Time":
                            for (UInt32 i = (UInt32)DIFilterTime.us_0; i < (UInt32)DIFilterTime.Max; i++)
                            {
                                cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(DIFilterTime.Default);
                            break;
                        case "ORG Filter Time":
                            for (UInt32 i = (UInt32)DIFilterTime.us_0; i < (UInt32)DIFilterTime.Max; i++)
                            {
                                cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(DIFilterTime.Default);
                            break;
                        case "IN4 Filter Time":
                            for (UInt32 i = (UInt32)DIFilterTime.us_0; i < (UInt32)DIFilterTime.Max; i++)
                            {
                                cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(DIFilterTime.Default);
                            break;
                        case "IN5 Filter Time":
                            for (UInt32 i = (UInt32)DIFilterTime.us_0; i < (UInt32)DIFilterTime.Max; i++)
                            {
                                cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(DIFilterTime.Default);
                            break;
                        // An unrecognised label gets no editor. The code after the switch still
                        // runs for it, but leaves the combo hidden.
                        default:
                            isShowComBox = false;
                            break;
                    }

                    // Text is set after the items are filled, so the box shows the cell's current
                    // value even when that value is not one of the listed options. This line also
                    // runs for keypad rows and unknown rows. The combo is positioned there too,
                    // but stays hidden.
                    cmb_Temp.Text = dataGridView1.CurrentCell.Value.ToString();
                    cmb_Temp.Left = currentRec.Left;
                    cmb_Temp.Top = currentRec.Top;
                    cmb_Temp.Width = currentRec.Width;
                    cmb_Temp.Height = currentRec.Height;
                    // Visibility is applied last, after the geometry has been set, so the list
                    // appears already on top of the clicked cell. Keypad rows and unknown rows
                    // leave it hidden.
                    cmb_Temp.Visible = isShowComBox;
                    // Focus is requested even when the box is hidden.
                    cmb_Temp.Focus();


                }
                else
                {
                    // Clicking any other column hides an open drop-down without changing the cell.
                    cmb_Temp.Visible = false;
                }
            }
            catch
            {
            }
        }
    }
    #endregion
}
