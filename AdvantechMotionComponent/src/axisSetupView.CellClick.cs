/*
 * Turns a click on the value column of the axis-parameter grid into an editor for that row: either
 * a drop-down list laid over the cell, or a numeric keypad. The row's name text in column 0
 * chooses the case. List cases refill the shared cmb_Temp from a fixed integer range or a
 * capability bitmap on m_Axis, and show only NOT_SUPPORT when the axis reports that value. Numeric
 * cases call one of three typed helpers at the end of the file. Each helper passes the clicked
 * cell's text to GlobalCS and writes the result back only when the call returns true. After the
 * switch the combo is always moved over the cell and given the cell's text, but it is made visible
 * only for list cases, and any exception in the handler is swallowed by the empty catch.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Advantech.Motion;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Runtime.Serialization.Json;
using Advantech.MotionComponent;
namespace Advantech.MotionComponent
{
    /// <summary>
    /// axisSetup control
    /// </summary>
    public partial class axisSetupView : UserControl
    {
        /// <summary>
        /// Runs on each cell click and only builds an editor for column 1; the row's column-0 text
        /// picks which one. Example: clicking the value cell of a row named "Alarm Logic" fills
        /// cmb_Temp with AlarmLogic values 0 and 1 and shows it over that cell. Clicking the value
        /// cell of a row named "Acc" opens the double keypad when ShowNumKeypad is set and leaves
        /// the combo hidden.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Starts true so that list cases end with the combo shown. Every keypad case and the
            // default case set it to false, and that is the only way a column-1 click that reaches
            // the end of the switch leaves the combo hidden.
            bool ShowCmb = true;
            // Cleared at the start of every click, before the column test. It is therefore false
            // after this handler whatever column was clicked, and even when the empty catch
            // swallows an exception later on.
            IsDTInit = false;
            // cmb_Temp select change Text property will equals to current cell value
            try
            {
                // Reads the column from CurrentCell, not from e. The keypad helpers at the end of
                // the file read e's column and row indices instead. Any exception from here to the
                // end of the try, such as a null name or value cell, is caught by the empty catch,
                // and the handler simply stops.
                if (dataGridView1.CurrentCell.ColumnIndex == 1)
                {
                    
                    // Computed before the switch with cutOverflow set to false, so the rectangle
                    // covers the whole cell even when part of it is scrolled out of view. It is
                    // only used after the switch, to size and place cmb_Temp.
                    Rectangle rectangle = dataGridView1.GetCellDisplayRectangle(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentCell.RowIndex, false);
                    // One combo serves every row, so the previous row's entries are removed before
                    // this row's are added. Without this, successive clicks would stack their
                    // lists. If the switch line below throws, the combo is left empty and its
                    // visibility is not changed.
                    cmb_Temp.Items.Clear();
                    // The match is exact and case-sensitive, so a name that differs in spacing or
                    // case falls to the default branch and gets no editor. A null name cell makes
                    // ToString throw here, and the handler ends in the empty catch.
                    switch (dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString())
                    {
                        case "PhyID":
                            // The only list built from strings rather than enum values. It holds
                            // 32 entries, "0" through "31", formatted in decimal, and is offered
                            // without checking any m_Axis property.
                            for (uint i = 0; i <= 31; i++) // phy id
                            {
                                cmb_Temp.Items.Add(string.Format("{0:d}", i));
                            }
                            break;
                        case "Pulse In Mode": // pulse in mode
                            // Pattern used by each list case except PhyID: when the axis reports
                            // NOT_SUPPORT for the property, the list holds only that single entry.
                            // Otherwise it holds each enum value the loop casts from its integer
                            // range, here 0 to 3, giving four PulseInMode entries.
                            if (m_Axis.PulseInMode == PulseInMode.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(PulseInMode.NOT_SUPPORT);
                            }
                            else
                            {
                                // The bounds are written into the code, not taken from the enum,
                                // so values outside 0 to 3 are never offered, whatever else
                                // PulseInMode defines.
                                for (uint i = 0; i <= 3; i++)
                                {
                                    cmb_Temp.Items.Add((PulseInMode)i);// pulse in mode
                                }
                            }
                            break;
                        case "Pulse In Logic": // pulse in logic
                            // The check reads m_Axis.PulseInLogic at click time, so the list
                            // reflects the axis object as it is now, not as it was when the grid
                            // was filled.
                            if (m_Axis.PulseInLogic == PulseInLogic.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(PulseInLogic.NOT_SUPPORT);
                            }
                            else
                            {
                                // Two entries, PulseInLogic 0 and 1. Most two-state rows below
                                // follow this same 0 to 1 loop.
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((PulseInLogic)i);
                                }
                            }
                            break;
                        case "Pulse In Source": // pulse in source
                            // Same single-entry or two-entry choice, driven by
                            // m_Axis.PulseInSource.
                            if (m_Axis.PulseInSource == PulseInSource.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(PulseInSource.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((PulseInSource)i);
                                }
                            }
                            break;
                        case "Pulse In Max Frequency": // pulse in max freq
                            if (m_Axis.PulseInMaxFreq == PulseInMaxFreq.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(PulseInMaxFreq.NOT_SUPPORT);
                            }
                            else
                            {
                                // Four entries, PulseInMaxFreq 0 to 3.
                                for (uint i = 0; i <= 3; i++)
                                {
                                    cmb_Temp.Items.Add((PulseInMaxFreq)i);
                                }
                            }
                            break;
                        case "Pulse Out Mode": // Pulse Output Mode  
                            // This case differs from the fixed-range cases. When the mode is
                            // supported, the entries come from the FtPulseOutModeMap bitmap rather
                            // than from a plain range.
                            if (m_Axis.PulseOutMode == PulseOutMode.NOT_SUPPORT) // NOT SUPPORT
                            {
                                cmb_Temp.Items.Add(PulseOutMode.NOT_SUPPORT);
                            }
                            else
                            {
                                // Only bits 0 to 9 of the map are tested. Each set bit i adds the
                                // enum value 2^i, not i. Example: a map of 0x205 (bits 0, 2 and 9)
                                // adds the values 1, 4 and 512. A map with none of these bits set
                                // leaves the list empty, so the combo shows with no choices.
                                for (uint i = 0; i <= 9; i++)
                                {
                                    // Shifts the map right by i and keeps the lowest bit, so the
                                    // test is true exactly when bit i is set. With i = 2 and a map
                                    // of 0x205, (0x205 >> 2) & 1 equals 1.
                                    if (((m_Axis.FtPulseOutModeMap >> (int)i) & 1) == 1)
                                    {
                                        // Math.Pow returns a double, which is cast straight to the
                                        // enum. For i up to 9 the power is at most 512 and is
                                        // exact.
                                        cmb_Temp.Items.Add((PulseOutMode)System.Math.Pow(2.0, i));
                                    }
                                }
                            }
                            break;
                        case "Alarm Logic": // Alarm Logic
                            // Same pattern, reading m_Axis.AlarmLogic. Note that the list depends
                            // on the property's current value only to detect NOT_SUPPORT; any
                            // other current value yields the full two-entry list.
                            if (m_Axis.AlarmLogic == AlarmLogic.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(AlarmLogic.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((AlarmLogic)i);
                                }
                            }
                            break;
                        case "Alarm Enable": // Alarm Enable
                            // Reads m_Axis.AlarmEnable and offers AlarmEnable 0 and 1 when it is
                            // supported.
                            if (m_Axis.AlarmEnable == AlarmEnable.NOT_SUPPORT )
                            {
                                cmb_Temp.Items.Add(AlarmEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((AlarmEnable)i);
                                }
                            }
                            break;
                        case "Alarm React": // Alarm React
                            // Reads m_Axis.AlarmReact and offers AlarmReact 0 and 1 when it is
                            // supported.
                            if (m_Axis.AlarmReact == AlarmReact.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(AlarmReact.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((AlarmReact)i);
                                }
                            }
                            break;
                        case "IN1 Stop Logic": // IN1Stop Logic
                            // IN1, IN2, IN4 and IN5 each have Logic, Enable and React rows. Each
                            // row tests its own m_Axis property and lists values 0 and 1 of its
                            // own enum type, so one input's row can show NOT_SUPPORT while
                            // another's offers both values.
                            if (m_Axis.IN1StopLogic == IN1StopLogic.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(IN1StopLogic.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((IN1StopLogic)i);
                                }
                            }
                            break;
                        case "IN1 Stop Enable": // IN1Stop Enable
                            if (m_Axis.IN1StopEnable == IN1StopEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(IN1StopEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((IN1StopEnable)i);
                                }
                            }
                            break;
                        case "IN1 Stop React": // IN1Stop React
                            if (m_Axis.IN1StopReact == IN1StopReact.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(IN1StopReact.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((IN1StopReact)i);
                                }
                            }
                            break;
                        case "IN2 Stop Logic": // IN2Stop Logic
                            // IN2 rows, same shape as IN1, reading the IN2StopLogic, IN2StopEnable
                            // and IN2StopReact properties.
                            if (m_Axis.IN2StopLogic == IN2StopLogic.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(IN2StopLogic.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((IN2StopLogic)i);
                                }
                            }
                            break;
                        case "IN2 Stop Enable": // IN2Stop Enable
                            if (m_Axis.IN2StopEnable == IN2StopEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(IN2StopEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((IN2StopEnable)i);
                                }
                            }
                            break;
                        case "IN2 Stop React": // IN2Stop React
                            if (m_Axis.IN2StopReact == IN2StopReact.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(IN2StopReact.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((IN2StopReact)i);
                                }
                            }
                            break;
                        case "IN4 Stop Logic": // IN4Stop Logic
                            // IN4 rows, same shape, reading the IN4 properties.
                            if (m_Axis.IN4StopLogic == IN4StopLogic.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(IN4StopLogic.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((IN4StopLogic)i);
                                }
                            }
                            break;
                        case "IN4 Stop Enable": // IN4Stop Enable
                            if (m_Axis.IN4StopEnable == IN4StopEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(IN4StopEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((IN4StopEnable)i);
                                }
                            }
                            break;
                        case "IN4 Stop React": // IN4Stop React
                            if (m_Axis.IN4StopReact == IN4StopReact.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(IN4StopReact.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((IN4StopReact)i);
                                }
                            }
                            break;
                        case "IN5 Stop Logic": // IN5Stop Logic
                            // IN5 rows, same shape, reading the IN5 properties.
                            if (m_Axis.IN5StopLogic == IN5StopLogic.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(IN5StopLogic.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((IN5StopLogic)i);
                                }
                            }
                            break;
                        case "IN5 Stop Enable": // IN5Stop Enable
                            if (m_Axis.IN5StopEnable == IN5StopEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(IN5StopEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((IN5StopEnable)i);
                                }
                            }
                            break;
                        case "IN5 Stop React": // IN5Stop React
                            if (m_Axis.IN5StopReact == IN5StopReact.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(IN5StopReact.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((IN5StopReact)i);
                                }
                            }
                            break;
                        case "Inp Enable": // InPositionEnable
                            // The row name "Inp Enable" maps to property InpEnable and enum type
                            // InPositionEnable; the two names differ, so searches by one will not
                            // find the other.
                            if (m_Axis.InpEnable == InPositionEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(InPositionEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((InPositionEnable)i);
                                }
                            }
                            break;
                        case "Inp Logic": // InPosition Logic
                            // Reads InpLogic and lists InPositionLogic 0 and 1.
                            if (m_Axis.InpLogic == InPositionLogic.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(InPositionLogic.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((InPositionLogic)i);
                                }
                            }
                            break;
                        case "Erc Logic": // ERC logic
                            // Reads ErcLogic and lists ERCLogic 0 and 1.
                            if (m_Axis.ErcLogic == ERCLogic.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(ERCLogic.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((ERCLogic)i);
                                }
                            }
                            break;
                        case "Erc On Time": // ERC On Time
                            // Eight entries, ERCOnTime 0 to 7, one of the widest fixed ranges
                            // here.
                            if (m_Axis.ErcOnTime == ERCOnTime.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(ERCOnTime.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 7; i++)
                                {
                                    cmb_Temp.Items.Add((ERCOnTime)i);
                                }
                            }
                            break;
                        case "Erc Off Time": // ERC Off Time
                            // Four entries, ERCOffTime 0 to 3.
                            if (m_Axis.ErcOffTime == ERCOffTime.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(ERCOffTime.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 3; i++)
                                {
                                    cmb_Temp.Items.Add((ERCOffTime)i);
                                }
                            }
                            break;
                        case "Erc Enable Mode": // ERC Enable Mode
                            // The second bitmap-driven list. Its entries come from
                            // FtErcEnableModeMap, followed by a fixed DISABLE entry.
                            if (m_Axis.ErcEnableMode == ERCModeEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(ERCModeEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                // Only bits 0 to 2 are tested, and bit i adds ERCModeEnable value
                                // i + 1, so the loop never produces value 0. Example: a map of
                                // 0b101 adds the values 1 and 3.
                                for (uint i = 0; i <= 2; i++)
                                {
                                    if (((m_Axis.FtErcEnableModeMap >> (int)i) & 1) == 1)
                                    {
                                        cmb_Temp.Items.Add((ERCModeEnable)(i + 1));
                                    }
                                }
                                // DISABLE is appended after the map entries whatever the map
                                // holds. It is always last, and it is the only entry when the low
                                // three bits of the map are all zero.
                                cmb_Temp.Items.Add(ERCModeEnable.DISABLE);
                            }
                            break;
                        case "Rst Logic": // RST Logic
                            // Reads RstLogic and lists RstLogic 0 and 1.
                            if (m_Axis.RstLogic == RstLogic.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(RstLogic.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((RstLogic)i);
                                }
                            }
                            break;
                        case "Sd Enable": // SD Enable
                            // The four Sd rows, Enable, Logic, React and Latch, each read their
                            // own property and offer values 0 and 1 of their own enum type.
                            if (m_Axis.SdEnable == SDEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(SDEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((SDEnable)i);
                                }
                            }
                            break;
                        case "Sd Logic": // SD Logic
                            if (m_Axis.SdLogic == SDLogic.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(SDLogic.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((SDLogic)i);
                                }
                            }
                            break;
                        case "Sd React": // SD React
                            if (m_Axis.SdReact == SDReact.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(SDReact.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((SDReact)i);
                                }
                            }
                            break;
                        case "Sd Latch": // SD Latch
                            if (m_Axis.SdLatch == SDLatch.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(SDLatch.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((SDLatch)i);
                                }
                            }
                            break;
                        case "HLMT React": // HLMT React
                            // The row "HLMT React" is backed by property ElReact and enum
                            // HLmtReact; the match is by row text, not by property name.
                            if (m_Axis.ElReact == HLmtReact.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(HLmtReact.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((HLmtReact)i);
                                }
                            }
                            break;
                        case "HLMT Logic": // HLMT Logic
                            // The rows "HLMT Logic", "HLMT+ Logic" and "HLMT- Logic" share the
                            // HLmtLogic type but test ElLogic, PelLogic and MelLogic in turn. The
                            // three rows can therefore differ in whether they show NOT_SUPPORT.
                            if (m_Axis.ElLogic == HLmtLogic.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(HLmtLogic.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((HLmtLogic)i);
                                }
                            }
                            break;
                        case "HLMT+ Logic": // HLMT+ Logic
                            if (m_Axis.PelLogic == HLmtLogic.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(HLmtLogic.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((HLmtLogic)i);
                                }
                            }
                            break;
                        case "HLMT- Logic": //HLMT- Logic
                            if (m_Axis.MelLogic == HLmtLogic.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(HLmtLogic.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((HLmtLogic)i);
                                }
                            }
                            break;                            
                        case "HLMT Enable": //HLMT Enable
                            // The three HLMT Enable rows follow the same scheme with HLmtEnable,
                            // testing ElEnable, PelEnable and MelEnable.
                            if (m_Axis.ElEnable == HLmtEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(HLmtEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((HLmtEnable)i);
                                }
                            }
                            break;
                        case "HLMT+ Enable": //HLMT+ Enable
                            if (m_Axis.PelEnable == HLmtEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(HLmtEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((HLmtEnable)i);
                                }
                            }
                            break;
                        case "HLMT- Enable": // HLMT- Enable
                            if (m_Axis.MelEnable == HLmtEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(HLmtEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((HLmtEnable)i);
                                }
                            }
                            break;
                        case "HLMT- Tolerance Enable": // HLMT- Tolerance Enable
                            // The "HLMT- Tolerance Enable" row tests MelToleranceEnable, and the
                            // "HLMT+" row below tests PelToleranceEnable. Both offer
                            // HLmtToleranceEnable 0 and 1.
                            if (m_Axis.MelToleranceEnable == HLmtToleranceEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(HLmtToleranceEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((HLmtToleranceEnable)i);
                                }
                            }
                            break;
                        case "HLMT+ Tolerance Enable": // HLMT+ Tolerance Enable
                            if (m_Axis.PelToleranceEnable == HLmtToleranceEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(HLmtToleranceEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((HLmtToleranceEnable)i);
                                }
                            }
                            break;
                        case "SLMT Mel Enable": //SLMT Mel Enable
                            // The "SLMT Mel Enable" row tests SwMelEnable, and the "SLMT Pel
                            // Enable" row tests SwPelEnable. Both use the SwLmtEnable type.
                            if (m_Axis.SwMelEnable == SwLmtEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(SwLmtEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((SwLmtEnable)i);
                                }
                            }
                            break;
                        case "SLMT Pel Enable": //SLMT Pel Enable
                            if (m_Axis.SwPelEnable == SwLmtEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(SwLmtEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((SwLmtEnable)i);
                                }
                            }
                            break;
                        case "SLMT- Tolerance Enable": // SLMT- Tolerance Enable
                            // The two SLMT tolerance rows test SwMelToleranceEnable and
                            // SwPelToleranceEnable, sharing the SwLmtToleranceEnable type.
                            if (m_Axis.SwMelToleranceEnable == SwLmtToleranceEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(SwLmtToleranceEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((SwLmtToleranceEnable)i);
                                }
                            }
                            break;
                        case "SLMT+ Tolerance Enable": // SLMT+ Tolerance Enable
                            if (m_Axis.SwPelToleranceEnable == SwLmtToleranceEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(SwLmtToleranceEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((SwLmtToleranceEnable)i);
                                }
                            }
                            break;
                        // This row's text is "SLMTP React", not "SLMT+ React", and it tests
                        // SwPelReact. The next row, "SLMTN React", tests SwMelReact. A grid row
                        // spelled any other way reaches the default branch.
                        case "SLMTP React": // SLMT+ React
                            if (m_Axis.SwPelReact == SwLmtReact.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(SwLmtReact.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((SwLmtReact)i);
                                }
                            }
                            break;
                        case "SLMTN React": // SLMTN React
                            if (m_Axis.SwMelReact == SwLmtReact.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(SwLmtReact.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((SwLmtReact)i);
                                }
                            }
                            break;
                        case "Home Ex Switch Mode":
                            if (m_Axis.HomeExSwitchMode == HomeExSwitchMode.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(HomeExSwitchMode.NOT_SUPPORT);
                            }
                            else
                            {
                                // Four entries, HomeExSwitchMode 0 to 3.
                                for (uint i = 0; i <= 3; i++)
                                {
                                    cmb_Temp.Items.Add((HomeExSwitchMode)i);
                                }
                            }
                            break;
                        case "ORG Logic":
                            // ORG Logic, ORG React and EZ Logic are plain two-entry lists driven
                            // by OrgLogic, OrgReact and EzLogic.
                            if (m_Axis.OrgLogic == ORGLogic.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(ORGLogic.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((ORGLogic)i);
                                }
                            }
                            break;
                        case "ORG React":
                            if (m_Axis.OrgReact == ORGReact.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(ORGReact.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((ORGReact)i);
                                }
                            }
                            break;
                        case "EZ Logic":
                            if (m_Axis.EzLogic == EZLogic.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(EZLogic.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((EZLogic)i);
                                }
                            }
                            break;
                        case "Home Reset Enable":
                            // The row "Home Reset Enable" tests property HomeResetEnable but lists
                            // values of the HomeReset type.
                            if (m_Axis.HomeResetEnable == HomeReset.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(HomeReset.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((HomeReset)i);
                                }
                            }
                            break;
                        case "Backlash Enable":
                            // Backlash Enable and Vibration Enable are two-entry lists, using
                            // BacklashEnable and VIBRAEnable respectively.
                            if (m_Axis.BacklashEnable == BacklashEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(BacklashEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((BacklashEnable)i);
                                }
                            }
                            break;
                        case "Vibration Enable":
                            if (m_Axis.VibrationEnable == VIBRAEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(VIBRAEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((VIBRAEnable)i);
                                }
                            }
                            break;
                        case "Ext Master Src":
                            // The third bitmap-driven list, built from FtExtMasterSrcMap.
                            if (m_Axis.ExtMasterSrc == ExtMasterSrc.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(ExtMasterSrc.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 3; i++)
                                {
                                    // Unlike Pulse Out Mode, a set bit i here adds the enum value
                                    // i itself, not 2^i. Example: a map of 0b1010 adds values 1
                                    // and 3. Bits above 3 are ignored, and a map with none of bits
                                    // 0 to 3 set leaves the list empty.
                                    if (((m_Axis.FtExtMasterSrcMap >> (int)i) & 1) == 1)
                                    {
                                        cmb_Temp.Items.Add((ExtMasterSrc)i);
                                    }
                                }
                            }
                            break;
                        case "Ext Sel Enable":
                            // Reads ExtSelEnable and lists ExtSelEnable 0 and 1.
                            if (m_Axis.ExtSelEnable == ExtSelEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(ExtSelEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((ExtSelEnable)i);
                                }
                            }
                            break;
                        case "Ext Pulse In Mode":
                            if (m_Axis.ExtPulseInMode == ExtPulseInMode.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(ExtPulseInMode.NOT_SUPPORT);
                            }
                            else
                            {
                                // Four entries, ExtPulseInMode 0 to 3.
                                for (uint i = 0; i <= 3; i++)
                                {
                                    cmb_Temp.Items.Add((ExtPulseInMode)i);
                                }
                            }
                            break;
                        case "AuxOut Enable":
                            // Reads AuxOutEnable and lists AuxOutEnable 0 and 1.
                            if (m_Axis.AuxOutEnable == AuxOutEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(AuxOutEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                {
                                    cmb_Temp.Items.Add((AuxOutEnable)i);
                                }
                            }
                            break;
                        case "GenDo Enable":
                            if (m_Axis.GenDoEnable == GenDoEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(GenDoEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                // From here on, many loops have no braces; the single Add line is
                                // the whole loop body.
                                for (uint i = 0; i <= 1; i++)
                                    cmb_Temp.Items.Add((GenDoEnable)i);
                            }
                            break;
                        case "Compare Source":
                            // Reads CompareSource and lists CmpSource 0 and 1.
                            if (m_Axis.CompareSource == CmpSource.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(CmpSource.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                    cmb_Temp.Items.Add((CmpSource)i);
                            }
                            break;
                        case "Compare Method":
                            if (m_Axis.CompareMethod == CmpMethod.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(CmpMethod.NOT_SUPPORT);
                            }
                            else
                            {
                                // Four entries, CmpMethod 0 to 3.
                                for (uint i = 0; i <= 3; i++)
                                    cmb_Temp.Items.Add((CmpMethod)i);
                            }
                            break;
                        case "Compare Pulse Mode":
                            if (m_Axis.ComparePulseMode == CmpPulseMode.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(CmpPulseMode.NOT_SUPPORT);
                            }
                            else
                            {
                                // The Compare Pulse Mode, Logic and Enable rows are two-entry
                                // lists.
                                for (uint i = 0; i <= 1; i++)
                                    cmb_Temp.Items.Add((CmpPulseMode)i);
                            }
                            break;
                        case "Compare Pulse Logic":
                            if (m_Axis.ComparePulseLogic == CmpPulseLogic.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(CmpPulseLogic.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                    cmb_Temp.Items.Add((CmpPulseLogic)i);
                            }
                            break;
                        case "Compare Pulse Width":
                            if (m_Axis.ComparePulseWidth == CmpPulseWidth.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(CmpPulseWidth.NOT_SUPPORT);
                            }
                            else
                            {
                                // Eight entries, CmpPulseWidth 0 to 7.
                                for (uint i = 0; i <= 7; i++)
                                    cmb_Temp.Items.Add((CmpPulseWidth)i);
                            }
                            break;
                        case "Compare Enable":
                            if (m_Axis.CompareEnable == CmpEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(CmpEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                    cmb_Temp.Items.Add((CmpEnable)i);
                            }
                            break;
                        case "Latch Enable":
                            // Latch Enable, Latch Logic, Latch Buf Enable and Latch Buf Source are
                            // two-entry lists, each testing its own property.
                            if (m_Axis.LatchEnable == LatchEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(LatchEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                    cmb_Temp.Items.Add((LatchEnable)i);
                            }
                            break;
                        case "Latch Logic":
                            if (m_Axis.LatchLogic == LatchLogic.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(LatchLogic.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                    cmb_Temp.Items.Add((LatchLogic)i);
                            }
                            break;
                        case "Latch Buf Enable":
                            if (m_Axis.LatchBufEnable == LatchBufEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(LatchBufEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                    cmb_Temp.Items.Add((LatchBufEnable)i);
                            }
                            break;
                        case "Latch Buf Source":
                            if (m_Axis.LatchBufSource == LatchBufSource.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(LatchBufSource.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                    cmb_Temp.Items.Add((LatchBufSource)i);
                            }
                            break;
                        case "Latch Buf AxisID":
                            if (m_Axis.LatchBufAxisID == LatchBufAxisID.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(LatchBufAxisID.NOT_SUPPORT);
                            }
                            else
                            {
                                // Eight entries, LatchBufAxisID 0 to 7.
                                for (uint i = 0; i <= 7; i++)
                                    cmb_Temp.Items.Add((LatchBufAxisID)i);
                            }
                            break;
                        case "Latch Buf Edge":
                            if (m_Axis.LatchBufEdge == LatchBufEdge.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(LatchBufEdge.NOT_SUPPORT);
                            }
                            else
                            {
                                // Three entries, LatchBufEdge 0 to 2, the only fixed range of
                                // three.
                                for (uint i = 0; i <= 2; i++)
                                    cmb_Temp.Items.Add((LatchBufEdge)i);
                            }
                            break;
                        case "Latch Buf Min Dist":
                            // The only case that checks support through the cell's displayed text
                            // instead of an m_Axis property. When the cell reads exactly
                            // "NOT_SUPPORT", the cell is marked read-only, and nothing in this
                            // handler sets it back.
                            if (((DataGridView)sender).CurrentCell.Value.ToString() == "NOT_SUPPORT")
                                ((DataGridView)sender).CurrentCell.ReadOnly = true;

                            #region call cBoxKeypadEvent.cs
                            // Uses the same unsigned keypad path as the group further down, with
                            // the same write-back rule.
                            if (ShowNumKeypad)
                            {
                                uint updownNum = 0;
                                // The keypad result replaces the cell value only when the helper
                                // returns true; otherwise the cell is unchanged.
                                if (TouchBox_UInt(sender, e, out updownNum))
                                {
                                    dataGridView1.CurrentCell.Value = updownNum;
                                }
                            }
                            #endregion
                            // No list is offered for this row, so the combo stays hidden.
                            ShowCmb = false;
                            break;
                        case "CamDO Enable":
                            // The CamDO Enable, Logic, Compare Source, Mode and Direction rows are
                            // two-entry lists. Compare Source tests CamDOCmpSrc and Direction
                            // tests CamDODir.
                            if (m_Axis.CamDOEnable == CamDOEnable.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(CamDOEnable.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                    cmb_Temp.Items.Add((CamDOEnable)i);
                            }
                            break;
                        case "CamDO Logic":
                            if (m_Axis.CamDOLogic == CamDOLogic.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(CamDOLogic.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                    cmb_Temp.Items.Add((CamDOLogic)i);
                            }
                            break;
                        case "CamDO Compare Source":
                            if (m_Axis.CamDOCmpSrc == CamDOCmpSrc.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(CamDOCmpSrc.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                    cmb_Temp.Items.Add((CamDOCmpSrc)i);
                            }
                            break;
                        case "CamDO Mode":
                            if (m_Axis.CamDOMode == CamDOMode.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(CamDOMode.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                    cmb_Temp.Items.Add((CamDOMode)i);
                            }
                            break;
                        case "CamDO Direction":
                            if (m_Axis.CamDODir == CamDODir.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(CamDODir.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                    cmb_Temp.Items.Add((CamDODir)i);
                            }
                            break;
                        case "Simulate Start Source":
                            // Built like Pulse Out Mode, but from FtSimStartSourceMap and over a
                            // wider bit range.
                            if (m_Axis.SimStartSource == SimStartSource.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(SimStartSource.NOT_SUPPORT);
                            }
                            else
                            {
                                // Walks all 32 bit positions, the widest loop in this handler.
                                // Each set bit i adds the enum value 2^i. Example: a map of 0x6
                                // (bits 1 and 2) adds the values 2 and 4.
                                for (uint i = 0; i <= 31; i++)
                                {
                                    if (((m_Axis.FtSimStartSourceMap >> (int)i) & 1) == 1)
                                    {
                                        cmb_Temp.Items.Add((SimStartSource)System.Math.Pow(2.0, i));
                                    }
                                }

                                // SIM_DISABLE is always appended after the map-driven entries, even when no
                                // bits are set.
                                cmb_Temp.Items.Add(SimStartSource.SIM_DISABLE);
                            }
                            break;
                        case "ALM Filter Time":
                            // Eight filter-time rows share DIFilterTime and its four values 0 to
                            // 3: ALM, LMT+, LMT-, IN1, IN2, ORG, IN4 and IN5. Each tests its own
                            // m_Axis property, ALMFilterTime through IN5FilterTime.
                            if (m_Axis.ALMFilterTime == DIFilterTime.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(DIFilterTime.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 3; i++)
                                    cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            break;
                        case "LMT+ Filter Time":
                            // The LMT+ row tests LMTPFilterTime, and the LMT- row below tests
                            // LMTNFilterTime.
                            if (m_Axis.LMTPFilterTime == DIFilterTime.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(DIFilterTime.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 3; i++)
                                    cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            break;
                        case "LMT- Filter Time":
                            if (m_Axis.LMTNFilterTime == DIFilterTime.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(DIFilterTime.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 3; i++)
                                    cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            break;
                        case "IN1 Filter Time":
                            if (m_Axis.IN1FilterTime == DIFilterTime.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(DIFilterTime.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 3; i++)
                                    cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            break;
                        case "IN2 Filter Time":
                            if (m_Axis.IN2FilterTime == DIFilterTime.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(DIFilterTime.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 3; i++)
                                    cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            break;
                        case "ORG Filter Time":
                            if (m_Axis.ORGFilterTime == DIFilterTime.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(DIFilterTime.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 3; i++)
                                    cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            break;
                        case "IN4 Filter Time":
                            if (m_Axis.IN4FilterTime == DIFilterTime.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(DIFilterTime.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 3; i++)
                                    cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            break;
                        case "IN5 Filter Time":
                            if (m_Axis.IN5FilterTime == DIFilterTime.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(DIFilterTime.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 3; i++)
                                    cmb_Temp.Items.Add((DIFilterTime)i);
                            }
                            break;
                        case "Pulse Out Reverse":
                            // Reads PulseOutReverse and lists PulseOutReverse 0 and 1. This is the
                            // last list case; the remaining rows use the keypad.
                            if (m_Axis.PulseOutReverse == PulseOutReverse.NOT_SUPPORT)
                            {
                                cmb_Temp.Items.Add(PulseOutReverse.NOT_SUPPORT);
                            }
                            else
                            {
                                for (uint i = 0; i <= 1; i++)
                                    cmb_Temp.Items.Add((PulseOutReverse)i);
                            }
                            break;
                        // can enter 32 bit data
                        case "PPU":
                        // These rows, together with "PPU" just above, share one unsigned keypad
                        // body. When ShowNumKeypad is false, none of them gets any editor from
                        // this handler, neither a keypad nor the combo.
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
                        case "Latch Buf Event Num":
                        case "Home Offset Distance":
                        case "Home offset Velocity":
                        case "Compare Pulse Width Ex":
                        case "HLMT- Tolerance Value":
                        case "HLMT+ Tolerance Value":
                        case "SLMT- Tolerance Value":
                        case "SLMT+ Tolerance Value":
                        case "PPU Denominator":
                        case "Jog VLTime":
                        case "Home Adjust Time":
                            // number key pad start 
                            #region call cBoxKeypadEvent.cs
                            if (ShowNumKeypad)
                            {
                                // Set to 0 only because the variable must be assigned; the
                                // helper's out parameter overwrites it.
                                uint updownNum = 0;
                                // Opens the keypad on the clicked cell's current text. Example: a
                                // cell showing "1000" that the user changes to 2500 ends up
                                // holding the uint 2500. If the helper returns false, the cell
                                // keeps 1000.
                                if (TouchBox_UInt(sender, e, out updownNum))
                                {
                                    // Stores a boxed uint rather than a string. The ToString after
                                    // the switch then renders it in decimal for cmb_Temp.Text.
                                    dataGridView1.CurrentCell.Value = updownNum;
                                }
                            }
                            #endregion
                            // Keeps the combo hidden, although it is still moved over the cell
                            // below.
                            ShowCmb = false;
                            break;
                        // can enter signed 32 bit data
                        case "SLMTN Value":
                        // The only two rows that accept negative whole numbers.
                        case "SLMTP Value":
                            // number key pad start 
                            #region call cBoxKeypadEvent.cs
                            if (ShowNumKeypad)
                            {
                                int updownNum = 0;
                                // Uses the int helper, so a value such as -500 can be entered,
                                // which the uint path above cannot hold.
                                if (TouchBox_Int(sender, e, out updownNum))
                                {
                                    dataGridView1.CurrentCell.Value = updownNum;
                                }
                            }
                            #endregion
                            // Hides the combo, as in the other keypad groups.
                            ShowCmb = false;
                            break;
                        // can enter double type data
                        case "Max Velocity":
                        case "Max Acc":
                        case "Max Dec":
                        case "Vel Low":
                        case "Vel High":
                        case "Acc":
                        case "Dec":
                        case "Home Cross Distance":
                        case "Kill Dec":
                        case "Jog VelLow":
                        case "Jog VelHigh":
                        case "Jog Acc":
                        case "Jog Dec":
                        case "Home Vel Low":
                        case "Home Vel High":
                        case "Home Acc":
                        case "Home Dec":
                        // All eighteen rows from "Max Velocity" to here share the double keypad.
                        case "Max Error Count":
                            // number key pad start 
                            #region call cBoxKeypadEvent.cs
                            if(ShowNumKeypad)
                            {
                                double updownNum = 0;
                                // Example: entering 1500.5 stores the double 1500.5. The ToString
                                // after the switch formats it with the current culture, so the
                                // decimal separator depends on regional settings.
                                if (TouchBox_Double(sender, e, out updownNum))
                                {
                                    // Writes the value only on a true result; otherwise the cell's
                                    // previous value stays.
                                    dataGridView1.CurrentCell.Value = updownNum;
                                }
                            }
                            #endregion
                            ShowCmb = false;
                            break;
                        case "Max Jerk":
                        case "Jerk":
                        case "Jog Jerk":
                        // The four jerk rows take an unsigned number from the keypad but store
                        // only 0 or 1.
                        case "Home Jerk":
                            {
                                if (ShowNumKeypad)
                                {
                                    uint updownNum = 0;
                                    if (TouchBox_UInt(sender, e, out updownNum))
                                    {
                                        // 0 stays 0, and any value of 1 or more, such as 7,
                                        // becomes 1.
                                        if (updownNum < 1)
                                        {
                                            // Stores a boxed int, 0 or 1, not the uint that was
                                            // entered.
                                            dataGridView1.CurrentCell.Value = 0;
                                        }
                                        else
                                        {
                                            dataGridView1.CurrentCell.Value = 1;
                                        }
                                    }
                                }
                                // Hides the combo, as in the other keypad groups.
                                ShowCmb = false;
                            }
                            break;
                        default:
                            // Any row name not listed above, including blank or misspelled names,
                            // gets neither a keypad nor a combo.
                            ShowCmb = false;
                            break;
                    }
                    // Runs after keypad cases too, once the cell may already hold the new value,
                    // so even the hidden combo carries that value as its text. A null cell value
                    // throws here and skips the placement and visibility lines.
                    cmb_Temp.Text = dataGridView1.CurrentCell.Value.ToString();
                    // The four bounds copy the cell rectangle taken before the switch, so the
                    // combo sits over that cell.
                    cmb_Temp.Left = rectangle.Left;
                    cmb_Temp.Top = rectangle.Top;
                    cmb_Temp.Width = rectangle.Width;
                    cmb_Temp.Height = rectangle.Height;
                    // Only list cases reach this with ShowCmb still true, so only they show the
                    // combo.
                    cmb_Temp.Visible = ShowCmb;
                }
                else
                {
                    // A click in any column other than 1 hides the combo, for example a click on a
                    // name cell in column 0. The combo's items stay as last filled.
                    cmb_Temp.Visible = false;
                }
            }
            catch { }
        }
        
        /// <summary>
        /// The keypad forms of the grid: they open GlobalCS's keypad on the clicked cell's value
        /// and return true with the entered value on OK.
        /// </summary>
        private bool TouchBox_UInt(object sender, DataGridViewCellEventArgs e, out uint value)
        {
            // Assigned before the call because GlobalCS.TouchBox_UInt takes the value by ref. The
            // caller receives 0 unless that call writes a value.
            value = 0;
            // The sender is cast to a DataGridView and indexed by e's column and row.
            // Convert.ToString turns a null cell value into an empty string rather than throwing,
            // so the keypad still opens on an empty cell.
            return GlobalCS.TouchBox_UInt(Convert.ToString(((DataGridView)sender)[e.ColumnIndex, e.RowIndex].Value), ref value);
        }

        /// <summary>
        /// The signed counterpart of the helper above, used only by the two SLMT value rows.
        /// </summary>
        private bool TouchBox_Int(object sender, DataGridViewCellEventArgs e, out int value)
        {
            // Assigned first, as in the unsigned helper, because GlobalCS receives it by ref.
            value = 0;
            // The cell's text is passed as the starting text, and the int comes back through the
            // ref argument.
            return GlobalCS.TouchBox_Int(Convert.ToString(((DataGridView)sender)[e.ColumnIndex, e.RowIndex].Value), ref value);
        }

        /// <summary>
        /// The floating-point counterpart of the helpers above, used by the velocity, acceleration
        /// and home-speed rows.
        /// </summary>
        private bool TouchBox_Double(object sender, DataGridViewCellEventArgs e, out double value)
        {
            // Starts at 0.0 so the ref argument is assigned before GlobalCS reads or replaces it.
            value = 0;
            // Returns GlobalCS's result unchanged. The caller uses it to decide whether the
            // entered double replaces the cell value.
            return GlobalCS.TouchBox_Double(Convert.ToString(((DataGridView)sender)[e.ColumnIndex, e.RowIndex].Value), ref value);
        }
    }
}
