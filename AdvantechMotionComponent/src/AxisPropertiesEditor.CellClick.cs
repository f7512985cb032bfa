/*
 * Decides how a clicked parameter cell in dataGridView1 is edited. For clicks in column 1 the
 * handler reads the parameter label in column 0 of the same row. It then either passes the cell to
 * one of the GlobalCS numeric keypad helpers together with m_ShowNumKeypad, or fills the shared
 * cmb_Temp combo box with the allowed values and lays it over the cell. Several value lists are
 * filtered by feature bit maps read from m_Axis, so the choices depend on that object's state at
 * click time. The single combo box is reused on every click: its items are cleared, refilled,
 * positioned and then shown or hidden, in that order.
 */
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
        /// Click handler for the grid. It runs in four steps: check the column, read the cell
        /// rectangle, choose an editor by the row's label, then place cmb_Temp over the cell and
        /// set its visibility. All of the combo's state is rewritten here on each column-1 click,
        /// so a later click fully replaces whatever list an earlier click built.
        /// </summary>
        private void dataGridView1_Click(object sender, EventArgs e)
        {
            // Starts as true so that every case that only fills the list leaves the combo shown.
            // The keypad cases and the default case set it to false, so the combo is still
            // repositioned and given text but ends up hidden.
            Boolean isShowComBox = true;

            // The catch below is empty, so any exception in this block ends the handler with no
            // message. Any combo changes made before the throw stay in place. This also covers the
            // case where there is no current cell.
            try
            {
                // Only column 1 gets an editor. Column 0 supplies the label that the switch
                // matches on, and a click in any other column takes the else branch and hides the
                // combo.
                if (dataGridView1.CurrentCell.ColumnIndex == 1)
                {
                    // With cutOverflow false, the rectangle covers the whole cell even when part
                    // of it is scrolled out of view. Its coordinates are relative to the grid, and
                    // they are copied straight into the combo's Left and Top below.
                    System.Drawing.Rectangle currentRec = dataGridView1.GetCellDisplayRectangle(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentCell.RowIndex, false);

                    // The list is cleared before the switch on every column-1 click, so entries
                    // never build up from an earlier click. The keypad and default cases therefore
                    // leave the combo with no items.
                    cmb_Temp.Items.Clear();
                    // The key is the label text in column 0 of the current row. It must match a
                    // case label exactly, including spaces, case and the + or - signs. Any label
                    // not listed here falls to the default case.
                    switch (dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString())
                    {
                        // The two entries are the strings "True" and "False" from
                        // Boolean.TrueString and FalseString, not Boolean values. The cell's
                        // current text is later copied into the combo as it stands.
                        case "UseDesignValue":
                            cmb_Temp.Items.Add(Boolean.TrueString);
                            cmb_Temp.Items.Add(Boolean.FalseString);
                            break;
                        // These labels are edited through GlobalCS.NumKeyPad_UInt, which receives
                        // the current cell and the m_ShowNumKeypad field. No combo list is built
                        // for them, so the combo ends up hidden.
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
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            isShowComBox = false;
                            break;
                        // The two SLMT value labels are the only ones sent to the signed-integer
                        // keypad helper. Every other integer label goes to the unsigned helper.
                        case "SLMTN Value":
                        case "SLMTP Value":
                            GlobalCS.NumKeyPad_Int(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            isShowComBox = false;
                            break;
                        // Velocity, acceleration and deceleration labels go to the Double keypad
                        // helper, so unlike the integer groups they may hold fractional values.
                        case "Max Velocity":
                        case "Max Acc":
                        case "Max Dec":
                        case "Vel Low":
                        case "Vel High":
                        case "Acc":
                        case "Dec":
                            GlobalCS.NumKeyPad_Double(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            isShowComBox = false;
                            break;
                        // Kept as a separate case, but it calls the same unsigned keypad helper as
                        // the first group and behaves the same way.
                        case "Max Jerk":
                        case "Jerk":
                            GlobalCS.NumKeyPad_UInt(dataGridView1.CurrentCell, m_ShowNumKeypad);
                            isShowComBox = false;
                            break;
                        case "PhyID":
                            // PhyID offers the fixed choices 0 to 31 as decimal text, with no
                            // NOT_SUPPORT entry.
                            for (UInt32 i = 0; i < 32; i++)
                            {
                                // The "{0:d}" format gives plain decimal text, so 7 becomes "7".
                                // Unlike the enum cases, these items are strings.
                                cmb_Temp.Items.Add(String.Format("{0:d}", i));
                            }
                            break;
                        case "Pulse In Mode":
                            // The enum lists follow one pattern. They run from 0 up to
                            // NOT_SUPPORT, with NOT_SUPPORT excluded, and then append NOT_SUPPORT
                            // separately, which the setters never send to the card.
                            for (UInt32 i = 0; i < (UInt32)PulseInMode.NOT_SUPPORT; i++)
                            {
                                // The item is the boxed enum value, so the combo shows its name as
                                // ToString returns it. An integer in the range that has no named
                                // member would show as the bare number.
                                cmb_Temp.Items.Add((PulseInMode)i);
                            }
                            cmb_Temp.Items.Add(PulseInMode.NOT_SUPPORT);
                            break;
                        // Same pattern as the previous case: every value from 0 below NOT_SUPPORT,
                        // then NOT_SUPPORT. Nothing about the axis filters this list.
                        case "Pulse In Logic":
                            for (UInt32 i = 0; i < (UInt32)PulseInLogic.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((PulseInLogic)i);
                            }
                            cmb_Temp.Items.Add(PulseInLogic.NOT_SUPPORT);
                            break;
                        case "Pulse In Source":
                            for (UInt32 i = 0; i < (UInt32)PulseInSource.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((PulseInSource)i);
                            }
                            cmb_Temp.Items.Add(PulseInSource.NOT_SUPPORT);
                            break;
                        // The list comes only from the enum, in the same way as the other pulse-in
                        // lists. m_Axis is not consulted.
                        case "Pulse In Max Frequency":
                            for (UInt32 i = 0; i < (UInt32)PulseInMaxFreq.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((PulseInMaxFreq)i);
                            }
                            cmb_Temp.Items.Add(PulseInMaxFreq.NOT_SUPPORT);
                            break;

                        case "Pulse Out Mode":
                            // Pulse Out Mode values are single-bit flags. Each bit i that is set
                            // in FtPulseOutModeMap offers the value 2^i. For example, a map of 0x5
                            // has bits 0 and 2 set, so the values 1 and 4 are listed. The loop
                            // runs only up to the bit of PulseOutMode.NOT_SUPPORT, so any mask bits
                            // at or above it are ignored.
                            for (UInt32 i = 0; (1u << (Int32)i) < (UInt32)PulseOutMode.NOT_SUPPORT; i++)
                            {
                                // Shifting the map right by i moves bit i into the lowest
                                // position, and masking with 1 tests only that bit. For example, a
                                // map of 0x6 with i = 1 gives 0x3, and 0x3 & 1 is 1, so the entry
                                // is added.
                                if (((m_Axis.FtPulseOutModeMap >> (Int32)i) & 1) == 1)
                                {
                                    // Math.Pow returns a double. For the whole numbers 2^i used
                                    // here, the cast back to UInt32 is exact, so i = 3 yields 8.
                                    cmb_Temp.Items.Add((PulseOutMode)(UInt32)(System.Math.Pow(2, i)));
                                }
                            }
                            // NOT_SUPPORT is appended even when the map is zero. In that case it
                            // is the only entry in the list.
                            cmb_Temp.Items.Add(PulseOutMode.NOT_SUPPORT);
                            break;
                        // The three Alarm lists are plain enum ranges that do not depend on the
                        // axis.
                        case "Alarm Logic":
                            for (UInt32 i = 0; i < (UInt32)AlarmLogic.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((AlarmLogic)i);
                            }
                            cmb_Temp.Items.Add(AlarmLogic.NOT_SUPPORT);
                            break;
                        case "Alarm Enable":
                            for (UInt32 i = 0; i < (UInt32)AlarmEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((AlarmEnable)i);
                            }
                            cmb_Temp.Items.Add(AlarmEnable.NOT_SUPPORT);
                            break;
                        case "Alarm React":
                            for (UInt32 i = 0; i < (UInt32)AlarmReact.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((AlarmReact)i);
                            }
                            cmb_Temp.Items.Add(AlarmReact.NOT_SUPPORT);
                            break;
                        // The IN1, IN2, IN4 and IN5 stop settings each have their own Logic,
                        // Enable and React enums, but all are built by the same full-range loop.
                        case "IN1 Stop Logic":
                            for (UInt32 i = 0; i < (UInt32)IN1StopLogic.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((IN1StopLogic)i);
                            }
                            cmb_Temp.Items.Add(IN1StopLogic.NOT_SUPPORT);
                            break;
                        case "IN1 Stop Enable":
                            for (UInt32 i = 0; i < (UInt32)IN1StopEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((IN1StopEnable)i);
                            }
                            cmb_Temp.Items.Add(IN1StopEnable.NOT_SUPPORT);
                            break;
                        case "IN1 Stop React":
                            for (UInt32 i = 0; i < (UInt32)IN1StopReact.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((IN1StopReact)i);
                            }
                            cmb_Temp.Items.Add(IN1StopReact.NOT_SUPPORT);
                            break;
                        case "IN2 Stop Logic":
                            for (UInt32 i = 0; i < (UInt32)IN2StopLogic.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((IN2StopLogic)i);
                            }
                            cmb_Temp.Items.Add(IN2StopLogic.NOT_SUPPORT);
                            break;
                        case "IN2 Stop Enable":
                            for (UInt32 i = 0; i < (UInt32)IN2StopEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((IN2StopEnable)i);
                            }
                            cmb_Temp.Items.Add(IN2StopEnable.NOT_SUPPORT);
                            break;
                        case "IN2 Stop React":
                            for (UInt32 i = 0; i < (UInt32)IN2StopReact.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((IN2StopReact)i);
                            }
                            cmb_Temp.Items.Add(IN2StopReact.NOT_SUPPORT);
                            break;
                        case "IN4 Stop Logic":
                            for (UInt32 i = 0; i < (UInt32)IN4StopLogic.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((IN4StopLogic)i);
                            }
                            cmb_Temp.Items.Add(IN4StopLogic.NOT_SUPPORT);
                            break;
                        case "IN4 Stop Enable":
                            for (UInt32 i = 0; i < (UInt32)IN4StopEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((IN4StopEnable)i);
                            }
                            cmb_Temp.Items.Add(IN4StopEnable.NOT_SUPPORT);
                            break;
                        case "IN4 Stop React":
                            for (UInt32 i = 0; i < (UInt32)IN4StopReact.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((IN4StopReact)i);
                            }
                            cmb_Temp.Items.Add(IN4StopReact.NOT_SUPPORT);
                            break;
                        case "IN5 Stop Logic":
                            for (UInt32 i = 0; i < (UInt32)IN5StopLogic.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((IN5StopLogic)i);
                            }
                            cmb_Temp.Items.Add(IN5StopLogic.NOT_SUPPORT);
                            break;
                        case "IN5 Stop Enable":
                            for (UInt32 i = 0; i < (UInt32)IN5StopEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((IN5StopEnable)i);
                            }
                            cmb_Temp.Items.Add(IN5StopEnable.NOT_SUPPORT);
                            break;
                        case "IN5 Stop React":
                            for (UInt32 i = 0; i < (UInt32)IN5StopReact.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((IN5StopReact)i);
                            }
                            cmb_Temp.Items.Add(IN5StopReact.NOT_SUPPORT);
                            break;
                        // The Inp labels map to the InPositionEnable and InPositionLogic enums and
                        // list their whole range.
                        case "Inp Enable":

                            for (UInt32 i = 0; i < (UInt32)InPositionEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((InPositionEnable)i);
                            }
                            cmb_Temp.Items.Add(InPositionEnable.NOT_SUPPORT);
                            break;
                        case "Inp Logic":

                            for (UInt32 i = 0; i < (UInt32)InPositionLogic.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((InPositionLogic)i);
                            }
                            cmb_Temp.Items.Add(InPositionLogic.NOT_SUPPORT);
                            break;
                        // The Erc Logic, On Time and Off Time lists are plain enum ranges. Only
                        // Erc Enable Mode below is filtered by a map.
                        case "Erc Logic":
                            for (UInt32 i = 0; i < (UInt32)ERCLogic.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((ERCLogic)i);
                            }
                            cmb_Temp.Items.Add(ERCLogic.NOT_SUPPORT);
                            break;
                        case "Erc On Time":
                            for (UInt32 i = 0; i < (UInt32)ERCOnTime.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((ERCOnTime)i);
                            }
                            cmb_Temp.Items.Add(ERCOnTime.NOT_SUPPORT);
                            break;
                        case "Erc Off Time":
                            for (UInt32 i = 0; i < (UInt32)ERCOffTime.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((ERCOffTime)i);
                            }
                            cmb_Temp.Items.Add(ERCOffTime.NOT_SUPPORT);
                            break;
                        case "Erc Enable Mode":
                            // ERC_ON_DISABLE is always offered, whatever FtErcEnableModeMap holds.
                            // The masked entries below are added after it.
                            cmb_Temp.Items.Add(ERCModeEnable.ERC_ON_DISABLE);
                            // The comparison uses the numeric value of ERC_ON_HOME_MIO, so that
                            // member is only reached through the i + 1 mapping, from the highest
                            // examined bit.
                            for (UInt32 i = 0; i < (UInt32)ERCModeEnable.ERC_ON_HOME_MIO; i++)
                            {
                                if (((m_Axis.FtErcEnableModeMap >> (Int32)i) & 1) == 1)
                                {
                                    // Bit i of FtErcEnableModeMap selects enum value i + 1, not i.
                                    // For example, with bit 2 set, the value 3 is added. Only
                                    // bits 0 to 2 are examined.
                                    cmb_Temp.Items.Add((ERCModeEnable)(i + 1));
                                }
                            }
                            // With a zero map, the list holds just ERC_ON_DISABLE followed by
                            // NOT_SUPPORT.
                            cmb_Temp.Items.Add(ERCModeEnable.NOT_SUPPORT);
                            break;
                        // The four Sd lists each use their own enum over its full range.
                        case "Sd Enable":
                            for (UInt32 i = 0; i < (UInt32)SDEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((SDEnable)i);
                            }
                            cmb_Temp.Items.Add(SDEnable.NOT_SUPPORT);
                            break;
                        case "Sd Logic":
                            for (UInt32 i = 0; i < (UInt32)SDLogic.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((SDLogic)i);
                            }
                            cmb_Temp.Items.Add(SDLogic.NOT_SUPPORT);
                            break;
                        case "Sd React":
                            for (UInt32 i = 0; i < (UInt32)SDReact.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((SDReact)i);
                            }
                            cmb_Temp.Items.Add(SDReact.NOT_SUPPORT);
                            break;
                        case "Sd Latch":
                            for (UInt32 i = 0; i < (UInt32)SDLatch.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((SDLatch)i);
                            }
                            cmb_Temp.Items.Add(SDLatch.NOT_SUPPORT);
                            break;
                        // The three HLMT labels use the HLmt enums, and the list order follows the
                        // numeric value.
                        case "HLMT React":
                            for (UInt32 i = 0; i < (UInt32)HLmtReact.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((HLmtReact)i);
                            }
                            cmb_Temp.Items.Add(HLmtReact.NOT_SUPPORT);
                            break;
                        case "HLMT Logic":
                            for (UInt32 i = 0; i < (UInt32)HLmtLogic.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((HLmtLogic)i);
                            }
                            cmb_Temp.Items.Add(HLmtLogic.NOT_SUPPORT);
                            break;
                        case "HLMT Enable":
                            for (UInt32 i = 0; i < (UInt32)HLmtEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((HLmtEnable)i);
                            }
                            cmb_Temp.Items.Add(HLmtEnable.NOT_SUPPORT);
                            break;
                        // HLMT+ Enable and HLMT- Enable reuse the HLmtEnable enum, so they offer
                        // exactly the same list as HLMT Enable.
                        case "HLMT+ Enable":
                            for (UInt32 i = 0; i < (UInt32)HLmtEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((HLmtEnable)i);
                            }
                            cmb_Temp.Items.Add(HLmtEnable.NOT_SUPPORT);
                            break;
                        case "HLMT- Enable":
                            for (UInt32 i = 0; i < (UInt32)HLmtEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((HLmtEnable)i);
                            }
                            cmb_Temp.Items.Add(HLmtEnable.NOT_SUPPORT);
                            break;
                        // Both HLMT tolerance-enable labels share HLmtToleranceEnable and produce
                        // the same list.
                        case "HLMT- Tolerance Enable":
                            for (UInt32 i = 0; i < (UInt32)HLmtToleranceEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((HLmtToleranceEnable)i);
                            }
                            cmb_Temp.Items.Add(HLmtToleranceEnable.NOT_SUPPORT);
                            break;
                        case "HLMT+ Tolerance Enable":
                            for (UInt32 i = 0; i < (UInt32)HLmtToleranceEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((HLmtToleranceEnable)i);
                            }
                            cmb_Temp.Items.Add(HLmtToleranceEnable.NOT_SUPPORT);
                            break;
                        // SLMT Mel Enable and SLMT Pel Enable share SwLmtEnable, and the two SLMT
                        // tolerance labels share SwLmtToleranceEnable.
                        case "SLMT Mel Enable":
                            for (UInt32 i = 0; i < (UInt32)SwLmtEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((SwLmtEnable)i);
                            }
                            cmb_Temp.Items.Add(SwLmtEnable.NOT_SUPPORT);
                            break;
                        case "SLMT Pel Enable":
                            for (UInt32 i = 0; i < (UInt32)SwLmtEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((SwLmtEnable)i);
                            }
                            cmb_Temp.Items.Add(SwLmtEnable.NOT_SUPPORT);
                            break;
                        case "SLMT- Tolerance Enable":
                            for (UInt32 i = 0; i < (UInt32)SwLmtToleranceEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((SwLmtToleranceEnable)i);
                            }
                            cmb_Temp.Items.Add(SwLmtToleranceEnable.NOT_SUPPORT);
                            break;
                        case "SLMT+ Tolerance Enable":
                            for (UInt32 i = 0; i < (UInt32)SwLmtToleranceEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((SwLmtToleranceEnable)i);
                            }
                            cmb_Temp.Items.Add(SwLmtToleranceEnable.NOT_SUPPORT);
                            break;
                        // SLMTP React and SLMTN React share SwLmtReact, so both offer the same
                        // choices.
                        case "SLMTP React":
                            for (UInt32 i = 0; i < (UInt32)SwLmtReact.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((SwLmtReact)i);
                            }
                            cmb_Temp.Items.Add(SwLmtReact.NOT_SUPPORT);
                            break;
                        case "SLMTN React":
                            for (UInt32 i = 0; i < (UInt32)SwLmtReact.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((SwLmtReact)i);
                            }
                            cmb_Temp.Items.Add(SwLmtReact.NOT_SUPPORT);
                            break;
                        // The homing-related lists from here to Home Reset Enable are full enum
                        // ranges.
                        case "Home Ex Switch Mode":
                            for (UInt32 i = 0; i < (UInt32)HomeExSwitchMode.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((HomeExSwitchMode)i);
                            }
                            cmb_Temp.Items.Add(HomeExSwitchMode.NOT_SUPPORT);
                            break;
                        case "ORG Logic":
                            for (UInt32 i = 0; i < (UInt32)ORGLogic.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((ORGLogic)i);
                            }
                            cmb_Temp.Items.Add(ORGLogic.NOT_SUPPORT);
                            break;
                        case "ORG React":
                            for (UInt32 i = 0; i < (UInt32)ORGReact.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((ORGReact)i);
                            }
                            cmb_Temp.Items.Add(ORGReact.NOT_SUPPORT);
                            break;
                        case "EZ Logic":
                            for (UInt32 i = 0; i < (UInt32)EZLogic.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((EZLogic)i);
                            }
                            cmb_Temp.Items.Add(EZLogic.NOT_SUPPORT);
                            break;
                        case "Home Reset Enable":
                            for (UInt32 i = 0; i < (UInt32)HomeReset.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((HomeReset)i);
                            }
                            cmb_Temp.Items.Add(HomeReset.NOT_SUPPORT);
                            break;
                        case "Backlash Enable":
                            for (UInt32 i = 0; i < (UInt32)BacklashEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((BacklashEnable)i);
                            }
                            cmb_Temp.Items.Add(BacklashEnable.NOT_SUPPORT);
                            break;
                        case "Vibration Enable":
                            for (UInt32 i = 0; i < (UInt32)VIBRAEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((VIBRAEnable)i);
                            }
                            cmb_Temp.Items.Add(VIBRAEnable.NOT_SUPPORT);
                            break;
                        case "Ext Master Src":
                            for (UInt32 i = 0; i < (UInt32)ExtMasterSrc.NOT_SUPPORT; i++)
                            {
                                // Unlike Pulse Out Mode, bit i here selects the enum value i
                                // itself, neither 2^i nor i + 1. For example, a map of 0x6 lists
                                // the values 1 and 2. Only bits below the value of NOT_SUPPORT are
                                // examined.
                                if (((m_Axis.FtExtMasterSrcMap >> (Int32)i) & 1) == 1)
                                {
                                    cmb_Temp.Items.Add((ExtMasterSrc)i);
                                }
                            }
                            // As with the other filtered lists, NOT_SUPPORT is added even if no
                            // bit is set.
                            cmb_Temp.Items.Add(ExtMasterSrc.NOT_SUPPORT);
                            break;
                        case "Ext Sel Enable":
                            for (UInt32 i = 0; i < (UInt32)ExtSelEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((ExtSelEnable)i);
                            }
                            cmb_Temp.Items.Add(ExtSelEnable.NOT_SUPPORT);
                            break;
                        case "Ext Pulse In Mode":
                            for (UInt32 i = 0; i < (UInt32)ExtPulseInMode.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((ExtPulseInMode)i);
                            }
                            cmb_Temp.Items.Add(ExtPulseInMode.NOT_SUPPORT);
                            break;
                        // AuxOut and GenDo enable lists are plain enum ranges.
                        case "AuxOut Enable":
                            for (UInt32 i = 0; i < (UInt32)AuxOutEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((AuxOutEnable)i);
                            }
                            cmb_Temp.Items.Add(AuxOutEnable.NOT_SUPPORT);
                            break;
                        case "GenDo Enable":
                            for (UInt32 i = 0; i < (UInt32)GenDoEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((GenDoEnable)i);
                            }
                            cmb_Temp.Items.Add(GenDoEnable.NOT_SUPPORT);
                            break;
                        // The five Compare lists each cover their enum's full range below
                        // NOT_SUPPORT. Compare Pulse Width Ex is handled by the keypad instead.
                        case "Compare Source":
                            for (UInt32 i = 0; i < (UInt32)CmpSource.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((CmpSource)i);
                            }
                            cmb_Temp.Items.Add(CmpSource.NOT_SUPPORT);
                            break;
                        case "Compare Method":
                            for (UInt32 i = 0; i < (UInt32)CmpMethod.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((CmpMethod)i);
                            }
                            cmb_Temp.Items.Add(CmpMethod.NOT_SUPPORT);
                            break;
                        case "Compare Pulse Mode":
                            for (UInt32 i = 0; i < (UInt32)CmpPulseMode.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((CmpPulseMode)i);
                            }

                            cmb_Temp.Items.Add(CmpPulseMode.NOT_SUPPORT);
                            break;
                        case "Compare Pulse Logic":
                            for (UInt32 i = 0; i < (UInt32)CmpPulseLogic.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((CmpPulseLogic)i);
                            }
                            cmb_Temp.Items.Add(CmpPulseLogic.NOT_SUPPORT);
                            break;
                        case "Compare Pulse Width":
                            for (UInt32 i = 0; i < (UInt32)CmpPulseWidth.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((CmpPulseWidth)i);
                            }
                            cmb_Temp.Items.Add(CmpPulseWidth.NOT_SUPPORT);
                            break;
                        case "Compare Enable":
                            for (UInt32 i = 0; i < (UInt32)CmpEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((CmpEnable)i);
                            }
                            cmb_Temp.Items.Add(CmpEnable.NOT_SUPPORT);
                            break;
                        // The Latch lists use their own enums. The two cases after Latch Buf
                        // Source use a different loop bound.
                        case "Latch Enable":
                            for (UInt32 i = 0; i < (UInt32)LatchEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((LatchEnable)i);
                            }
                            cmb_Temp.Items.Add(LatchEnable.NOT_SUPPORT);
                            break;
                        case "Latch Logic":
                            for (UInt32 i = 0; i < (UInt32)LatchLogic.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((LatchLogic)i);
                            }
                            cmb_Temp.Items.Add(LatchLogic.NOT_SUPPORT);
                            break;
                        case "Latch Buf Enable":
                            for (UInt32 i = 0; i < (UInt32)LatchBufEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((LatchBufEnable)i);
                            }
                            cmb_Temp.Items.Add(LatchBufEnable.NOT_SUPPORT);
                            break;
                        case "Latch Buf Source":
                            for (UInt32 i = 0; i < (UInt32)LatchBufSource.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((LatchBufSource)i);
                            }
                            cmb_Temp.Items.Add(LatchBufSource.NOT_SUPPORT);
                            break;
                        case "Latch Buf AxisID":
                            // This loop uses <= and a named member as its bound, not <
                            // NOT_SUPPORT. It therefore lists LATCH_BUF_AX7 itself and every value
                            // below it, which is the numeric value of LATCH_BUF_AX7 plus one
                            // entries.
                            for (UInt32 i = 0; i <= (UInt32)LatchBufAxisID.LATCH_BUF_AX7; i++)
                            {
                                cmb_Temp.Items.Add((LatchBufAxisID)i);
                            }
                            cmb_Temp.Items.Add(LatchBufAxisID.NOT_SUPPORT);
                            break;
                        case "Latch Buf Edge":
                            // This case is bounded inclusively by LATCH_BUF_BOTH_EDGE in the same
                            // way, so that member is the last one listed before NOT_SUPPORT.
                            for (UInt32 i = 0; i <= (UInt32)LatchBufEdge.LATCH_BUF_BOTH_EDGE; i++)
                            {
                                cmb_Temp.Items.Add((LatchBufEdge)i);
                            }
                            cmb_Temp.Items.Add(LatchBufEdge.NOT_SUPPORT);
                            break;
                        // The five CamDO lists are plain enum ranges. The CamDO limits are handled
                        // by the unsigned keypad.
                        case "CamDO Enable":
                            for (UInt32 i = 0; i < (UInt32)CamDOEnable.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((CamDOEnable)i);
                            }
                            cmb_Temp.Items.Add(CamDOEnable.NOT_SUPPORT);
                            break;
                        case "CamDO Logic":
                            for (UInt32 i = 0; i < (UInt32)CamDOLogic.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((CamDOLogic)i);
                            }
                            cmb_Temp.Items.Add(CamDOLogic.NOT_SUPPORT);
                            break;
                        case "CamDO Compare Source":
                            for (UInt32 i = 0; i < (UInt32)CamDOCmpSrc.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((CamDOCmpSrc)i);
                            }
                            cmb_Temp.Items.Add(CamDOCmpSrc.NOT_SUPPORT);
                            break;
                        case "CamDO Mode":
                            for (UInt32 i = 0; i < (UInt32)CamDOMode.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((CamDOMode)i);
                            }
                            cmb_Temp.Items.Add(CamDOMode.NOT_SUPPORT);
                            break;
                        case "CamDO Direction":
                            for (UInt32 i = 0; i < (UInt32)CamDODir.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((CamDODir)i);
                            }
                            cmb_Temp.Items.Add(CamDODir.NOT_SUPPORT);
                            break;
                        // This scans all 32 bits of FtSimStartSourceMap, independent of any enum
                        // bound. Each set bit i offers the flag value 2^i. For example, a map of
                        // 0x3 lists the values 1 and 2.
                        case "Simulate Start Source":
                            for (UInt32 i = 0; i < 32; i++)
                            {
                                if (((m_Axis.FtSimStartSourceMap >> (Int32)i) & 1) == 1)
                                {
                                    // The largest value is at i = 31. Math.Pow gives 2147483648.0
                                    // there, which still fits in UInt32, so the cast does not
                                    // wrap.
                                    cmb_Temp.Items.Add((SimStartSource)(UInt32)(System.Math.Pow(2, i)));
                                }
                            }
                            // SIM_DISABLE is added unconditionally after the masked sources, whether or
                            // not its bit is set in the map.
                            cmb_Temp.Items.Add(SimStartSource.SIM_DISABLE);
                            // NOT_SUPPORT follows SIM_DISABLE, so with an empty map the list is
                            // those two entries only.
                            cmb_Temp.Items.Add(SimStartSource.NOT_SUPPORT);
                            break;
                        // All eight filter-time labels share DIFilterTime and produce identical
                        // lists.
                        case "ALM Filter Time":
                            for (UInt32 i = 0; i < (UInt32)DIFilterTime.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(DIFilterTime.NOT_SUPPORT);
                            break;
                        case "LMT+ Filter Time":
                            for (UInt32 i = 0; i < (UInt32)DIFilterTime.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(DIFilterTime.NOT_SUPPORT);
                            break;
                        case "LMT- Filter Time":
                            for (UInt32 i = 0; i < (UInt32)DIFilterTime.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(DIFilterTime.NOT_SUPPORT);
                            break;
                        case "IN1 Filter Time":
                            for (UInt32 i = 0; i < (UInt32)DIFilterTime.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(DIFilterTime.NOT_SUPPORT);
                            break;
                        case "IN2 Filter Time":
                            for (UInt32 i = 0; i < (UInt32)DIFilterTime.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(DIFilterTime.NOT_SUPPORT);
                            break;
                        case "ORG Filter Time":
                            for (UInt32 i = 0; i < (UInt32)DIFilterTime.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(DIFilterTime.NOT_SUPPORT);
                            break;
                        case "IN4 Filter Time":
                            for (UInt32 i = 0; i < (UInt32)DIFilterTime.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(DIFilterTime.NOT_SUPPORT);
                            break;
                        case "IN5 Filter Time":
                            for (UInt32 i = 0; i < (UInt32)DIFilterTime.NOT_SUPPORT; i++)
                            {
                                cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            cmb_Temp.Items.Add(DIFilterTime.NOT_SUPPORT);
                            break;
                        // Unknown labels get neither a keypad nor a combo list. The combo is still
                        // positioned below but stays hidden, with its items already cleared.
                        default:
                            isShowComBox = false;
                            break;
                    }

                    // This runs after any keypad helper returns, so it copies whatever the cell
                    // holds at that point. For combo cases, it makes the box open showing the
                    // current setting. ToString throws on a null Value, and the catch then ends
                    // the handler before visibility is updated.
                    cmb_Temp.Text = dataGridView1.CurrentCell.Value.ToString();
                    // The four assignments put the combo over the cell rectangle read before the
                    // switch, so it covers the clicked cell.
                    cmb_Temp.Left = currentRec.Left;
                    cmb_Temp.Top = currentRec.Top;
                    cmb_Temp.Width = currentRec.Width;
                    cmb_Temp.Height = currentRec.Height;
                    // Visibility is applied last, after the list, text and bounds are set. The
                    // keypad and default cases therefore end with the combo hidden.
                    cmb_Temp.Visible = isShowComBox;
                    // Focus is called even when the combo has just been hidden. A hidden control
                    // cannot take focus, so in that case the call has no effect.
                    cmb_Temp.Focus();


                }
                else
                {
                    // A click outside column 1 hides any combo left over from an earlier click,
                    // but does not clear its items or text.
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
