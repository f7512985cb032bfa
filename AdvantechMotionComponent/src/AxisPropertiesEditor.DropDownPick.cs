/*
 * Stores a drop-down pick from the axis property grid on the m_Axis object, then refreshes the
 * grid cell from that object. The label text in column 0 of the current row chooses which Axis
 * property is written. The write always goes by property name through the Axis component-model
 * descriptors. The value comes from the combo's selected item (as an enum or a boolean) or, for
 * the physical axis ID, from its index. After the write, the cell shows the value read back from
 * m_Axis, so the grid reflects what the property holds rather than the combo text. Last, a picture
 * panel opens only when the edited row is the pulse output mode and a supported mode was picked;
 * any other pick collapses it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Management;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Advantech.Motion;

namespace Advantech.MotionComponent
{
    public partial class AxisPropertiesEditor : System.Windows.Forms.Form, IMessageFilter
    {
        /// <summary>
        /// Runs when the drop-down selection changes, and casts sender to ComboBox. It edits
        /// whatever cell is current in dataGridView1, so that current cell must still be on the row
        /// the pick belongs to when the event fires.
        /// </summary>
        private void cmb_Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the combo text first so the cell shows the pick even for labels that match no
            // case below; every matched case later overwrites it with the value read back from
            // m_Axis.
            dataGridView1.CurrentCell.Value = ((ComboBox)sender).Text;
            // Dispatches on the row's display label, not on the property name. Labels such as
            // "HLMT React" are mapped by each case to an Axis property name. A label must match a
            // case exactly, including spacing and letter case, or the default branch leaves m_Axis
            // untouched.
            switch (dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString())
            {
                // Each case follows the same three steps: look up the Axis property descriptor by
                // name, set it on m_Axis with the converted pick, then show the value read back
                // from m_Axis. The string passed to the descriptor collection must exactly match
                // an Axis property name, since the string indexer returns null for an unknown
                // name.
                case "UseDesignValue":
                    // Convert.ToBoolean accepts a boxed bool or the strings "True" and "False" in
                    // any letter case, so this row's items may be either; any other text raises
                    // FormatException.
                    TypeDescriptor.GetProperties(typeof(Axis))["UseDesignValue"].SetValue(m_Axis, Convert.ToBoolean(((ComboBox)sender).SelectedItem));
                    // Reading the property back, rather than reusing the pick, lets the cell show
                    // whatever the setter actually stored.
                    dataGridView1.CurrentCell.Value = m_Axis.UseDesignValue;
                    break;
                case "PhyID":
                    // Unlike every other row, the physical ID comes from the list position rather
                    // than the item. Index 0 becomes (AxID)0 and index 3 becomes (AxID)3, so the
                    // combo's items must be listed in AxID numeric order starting at zero.
                    TypeDescriptor.GetProperties(typeof(Axis))["PhyID"].SetValue(m_Axis, (AxID)Convert.ToInt16(((ComboBox)sender).SelectedIndex));
                    // Shown as an unsigned number rather than an enum name, so picking index 3
                    // puts 3 in the cell.
                    dataGridView1.CurrentCell.Value = (uint)m_Axis.PhyID;
                    break;
                case "Pulse In Mode":
                    // From here on, every case unboxes SelectedItem straight to an enum type. This
                    // works only when the combo's items are the enum values themselves; unboxing a
                    // string item to an enum raises InvalidCastException.
                    TypeDescriptor.GetProperties(typeof(Axis))["PulseInMode"].SetValue(m_Axis, (PulseInMode)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.PulseInMode;
                    break;
                case "Pulse In Logic":
                    TypeDescriptor.GetProperties(typeof(Axis))["PulseInLogic"].SetValue(m_Axis, (PulseInLogic)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.PulseInLogic;
                    break;
                case "Pulse In Source":
                    TypeDescriptor.GetProperties(typeof(Axis))["PulseInSource"].SetValue(m_Axis, (PulseInSource)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.PulseInSource;
                    break;
                case "Pulse In Max Frequency":
                    TypeDescriptor.GetProperties(typeof(Axis))["PulseInMaxFreq"].SetValue(m_Axis, (PulseInMaxFreq)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.PulseInMaxFreq;
                    break;
                case "Pulse Out Mode":
                    // Pulse Out Mode is the only row that also drives the picture panel after the
                    // switch. The picture is chosen by the combo's SelectedIndex, not by the enum
                    // value stored here.
                    TypeDescriptor.GetProperties(typeof(Axis))["PulseOutMode"].SetValue(m_Axis, (PulseOutMode)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.PulseOutMode;
                    break;
                case "Alarm Logic":
                    TypeDescriptor.GetProperties(typeof(Axis))["AlarmLogic"].SetValue(m_Axis, (AlarmLogic)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.AlarmLogic;
                    break;
                case "Alarm Enable":
                    TypeDescriptor.GetProperties(typeof(Axis))["AlarmEnable"].SetValue(m_Axis, (AlarmEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.AlarmEnable;
                    break;
                case "Alarm React":
                    TypeDescriptor.GetProperties(typeof(Axis))["AlarmReact"].SetValue(m_Axis, (AlarmReact)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.AlarmReact;
                    break;
                case "IN1 Stop Logic":
                    // The IN1, IN2, IN4 and IN5 stop rows each cast to their own Logic, Enable and
                    // React enum types, so a combo filled for one input cannot serve another.
                    TypeDescriptor.GetProperties(typeof(Axis))["IN1StopLogic"].SetValue(m_Axis, (IN1StopLogic)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.IN1StopLogic;
                    break;
                case "IN1 Stop Enable":
                    TypeDescriptor.GetProperties(typeof(Axis))["IN1StopEnable"].SetValue(m_Axis, (IN1StopEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.IN1StopEnable;
                    break;
                case "IN1 Stop React":
                    TypeDescriptor.GetProperties(typeof(Axis))["IN1StopReact"].SetValue(m_Axis, (IN1StopReact)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.IN1StopReact;
                    break;
                case "IN2 Stop Logic":
                    TypeDescriptor.GetProperties(typeof(Axis))["IN2StopLogic"].SetValue(m_Axis, (IN2StopLogic)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.IN2StopLogic;
                    break;
                case "IN2 Stop Enable":
                    TypeDescriptor.GetProperties(typeof(Axis))["IN2StopEnable"].SetValue(m_Axis, (IN2StopEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.IN2StopEnable;
                    break;
                case "IN2 Stop React":
                    TypeDescriptor.GetProperties(typeof(Axis))["IN2StopReact"].SetValue(m_Axis, (IN2StopReact)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.IN2StopReact;
                    break;
                case "IN4 Stop Logic":
                    TypeDescriptor.GetProperties(typeof(Axis))["IN4StopLogic"].SetValue(m_Axis, (IN4StopLogic)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.IN4StopLogic;
                    break;
                case "IN4 Stop Enable":
                    TypeDescriptor.GetProperties(typeof(Axis))["IN4StopEnable"].SetValue(m_Axis, (IN4StopEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.IN4StopEnable;
                    break;
                case "IN4 Stop React":
                    TypeDescriptor.GetProperties(typeof(Axis))["IN4StopReact"].SetValue(m_Axis, (IN4StopReact)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.IN4StopReact;
                    break;
                case "IN5 Stop Logic":
                    TypeDescriptor.GetProperties(typeof(Axis))["IN5StopLogic"].SetValue(m_Axis, (IN5StopLogic)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.IN5StopLogic;
                    break;
                case "IN5 Stop Enable":
                    TypeDescriptor.GetProperties(typeof(Axis))["IN5StopEnable"].SetValue(m_Axis, (IN5StopEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.IN5StopEnable;
                    break;
                case "IN5 Stop React":
                    TypeDescriptor.GetProperties(typeof(Axis))["IN5StopReact"].SetValue(m_Axis, (IN5StopReact)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.IN5StopReact;
                    break;
                case "Inp Enable":
                    // The labels and properties say "Inp", but the enums are InPositionEnable and
                    // InPositionLogic, so these combos must hold values of those types.
                    TypeDescriptor.GetProperties(typeof(Axis))["InpEnable"].SetValue(m_Axis, (InPositionEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.InpEnable;
                    break;
                case "Inp Logic":
                    TypeDescriptor.GetProperties(typeof(Axis))["InpLogic"].SetValue(m_Axis, (InPositionLogic)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.InpLogic;
                    break;
                case "Erc Logic":
                    // The Erc rows cast to ERC-prefixed enums. "Erc Enable Mode" uses
                    // ERCModeEnable, whose words come in a different order from the property name.
                    TypeDescriptor.GetProperties(typeof(Axis))["ErcLogic"].SetValue(m_Axis, (ERCLogic)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.ErcLogic;
                    break;
                case "Erc On Time":
                    TypeDescriptor.GetProperties(typeof(Axis))["ErcOnTime"].SetValue(m_Axis, (ERCOnTime)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.ErcOnTime;
                    break;
                case "Erc Off Time":
                    TypeDescriptor.GetProperties(typeof(Axis))["ErcOffTime"].SetValue(m_Axis, (ERCOffTime)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.ErcOffTime;
                    break;
                case "Erc Enable Mode":
                    TypeDescriptor.GetProperties(typeof(Axis))["ErcEnableMode"].SetValue(m_Axis, (ERCModeEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.ErcEnableMode;
                    break;
                case "Rst Logic":
                    TypeDescriptor.GetProperties(typeof(Axis))["RstLogic"].SetValue(m_Axis, (RstLogic)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.RstLogic;
                    break;
                case "Sd Enable":
                    // The Sd rows cast to SD-prefixed enums, so search for SDEnable, SDLogic,
                    // SDReact and SDLatch rather than the property spelling.
                    TypeDescriptor.GetProperties(typeof(Axis))["SdEnable"].SetValue(m_Axis, (SDEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.SdEnable;
                    break;
                case "Sd Logic":
                    TypeDescriptor.GetProperties(typeof(Axis))["SdLogic"].SetValue(m_Axis, (SDLogic)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.SdLogic;
                    break;
                case "Sd React":
                    TypeDescriptor.GetProperties(typeof(Axis))["SdReact"].SetValue(m_Axis, (SDReact)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.SdReact;
                    break;
                case "Sd Latch":
                    TypeDescriptor.GetProperties(typeof(Axis))["SdLatch"].SetValue(m_Axis, (SDLatch)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.SdLatch;
                    break;
                case "HLMT React":
                    // The "HLMT" labels write the El, Pel and Mel properties rather than anything
                    // named HLMT. Renaming either the label or the property means updating both
                    // strings here.
                    TypeDescriptor.GetProperties(typeof(Axis))["ElReact"].SetValue(m_Axis, (HLmtReact)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.ElReact;
                    break;
                case "HLMT Logic":
                    TypeDescriptor.GetProperties(typeof(Axis))["ElLogic"].SetValue(m_Axis, (HLmtLogic)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.ElLogic;
                    break;
                case "HLMT Enable":
                    // The general, plus and minus hardware-limit enable rows all cast to
                    // HLmtEnable. Each of these three combos must therefore hold HLmtEnable
                    // values.
                    TypeDescriptor.GetProperties(typeof(Axis))["ElEnable"].SetValue(m_Axis, (HLmtEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.ElEnable;
                    break;
                case "HLMT+ Enable":
                    TypeDescriptor.GetProperties(typeof(Axis))["PelEnable"].SetValue(m_Axis, (HLmtEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.PelEnable;
                    break;
                case "HLMT- Enable":
                    TypeDescriptor.GetProperties(typeof(Axis))["MelEnable"].SetValue(m_Axis, (HLmtEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.MelEnable;
                    break;
                case "HLMT- Tolerance Enable":
                    // The minus label writes MelToleranceEnable and the plus label writes
                    // PelToleranceEnable. Both tolerance rows share the HLmtToleranceEnable enum,
                    // so only the property name tells them apart.
                    TypeDescriptor.GetProperties(typeof(Axis))["MelToleranceEnable"].SetValue(m_Axis, (HLmtToleranceEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.MelToleranceEnable;
                    break;
                case "HLMT+ Tolerance Enable":
                    TypeDescriptor.GetProperties(typeof(Axis))["PelToleranceEnable"].SetValue(m_Axis, (HLmtToleranceEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.PelToleranceEnable;
                    break;
                case "SLMT Mel Enable":
                    // The software-limit rows follow the same pairing as the hardware rows, Mel
                    // for minus and Pel for plus. For example, "SLMTP React" writes SwPelReact and
                    // "SLMTN React" writes SwMelReact.
                    TypeDescriptor.GetProperties(typeof(Axis))["SwMelEnable"].SetValue(m_Axis, (SwLmtEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.SwMelEnable;
                    break;
                case "SLMT Pel Enable":
                    TypeDescriptor.GetProperties(typeof(Axis))["SwPelEnable"].SetValue(m_Axis, (SwLmtEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.SwPelEnable;
                    break;
                case "SLMTP React":
                    TypeDescriptor.GetProperties(typeof(Axis))["SwPelReact"].SetValue(m_Axis, (SwLmtReact)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.SwPelReact;
                    break;
                case "SLMTN React":
                    TypeDescriptor.GetProperties(typeof(Axis))["SwMelReact"].SetValue(m_Axis, (SwLmtReact)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.SwMelReact;
                    break;
                case "SLMT- Tolerance Enable":
                    TypeDescriptor.GetProperties(typeof(Axis))["SwMelToleranceEnable"].SetValue(m_Axis, (SwLmtToleranceEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.SwMelToleranceEnable;
                    break;
                case "SLMT+ Tolerance Enable":
                    TypeDescriptor.GetProperties(typeof(Axis))["SwPelToleranceEnable"].SetValue(m_Axis, (SwLmtToleranceEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.SwPelToleranceEnable;
                    break;
                case "Home Ex Switch Mode":
                    TypeDescriptor.GetProperties(typeof(Axis))["HomeExSwitchMode"].SetValue(m_Axis, (HomeExSwitchMode)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.HomeExSwitchMode;
                    break;
                case "ORG Logic":
                    TypeDescriptor.GetProperties(typeof(Axis))["OrgLogic"].SetValue(m_Axis, (ORGLogic)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.OrgLogic;
                    break;
                case "ORG React":
                    TypeDescriptor.GetProperties(typeof(Axis))["OrgReact"].SetValue(m_Axis, (ORGReact)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.OrgReact;
                    break;
                case "EZ Logic":
                    TypeDescriptor.GetProperties(typeof(Axis))["EzLogic"].SetValue(m_Axis, (EZLogic)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.EzLogic;
                    break;
                case "Home Reset Enable":
                    // The label and property say HomeResetEnable, but the enum cast here is
                    // HomeReset.
                    TypeDescriptor.GetProperties(typeof(Axis))["HomeResetEnable"].SetValue(m_Axis, (HomeReset)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.HomeResetEnable;
                    break;
                case "Backlash Enable":
                    TypeDescriptor.GetProperties(typeof(Axis))["BacklashEnable"].SetValue(m_Axis, (BacklashEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.BacklashEnable;
                    break;
                case "Vibration Enable":
                    TypeDescriptor.GetProperties(typeof(Axis))["VibrationEnable"].SetValue(m_Axis, (VIBRAEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.VibrationEnable;
                    break;
                case "Ext Master Src":
                    TypeDescriptor.GetProperties(typeof(Axis))["ExtMasterSrc"].SetValue(m_Axis, (ExtMasterSrc)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.ExtMasterSrc;
                    break;
                case "Ext Sel Enable":
                    TypeDescriptor.GetProperties(typeof(Axis))["ExtSelEnable"].SetValue(m_Axis, (ExtSelEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.ExtSelEnable;
                    break;
                case "Ext Pulse In Mode":
                    TypeDescriptor.GetProperties(typeof(Axis))["ExtPulseInMode"].SetValue(m_Axis, (ExtPulseInMode)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.ExtPulseInMode;
                    break;
                case "AuxOut Enable":
                    TypeDescriptor.GetProperties(typeof(Axis))["AuxOutEnable"].SetValue(m_Axis, (AuxOutEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.AuxOutEnable;
                    break;
                case "GenDo Enable":
                    TypeDescriptor.GetProperties(typeof(Axis))["GenDoEnable"].SetValue(m_Axis, (GenDoEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.GenDoEnable;
                    break;
                case "Compare Source":
                    // The Compare rows cast to Cmp-prefixed enums, such as CmpSource and
                    // CmpMethod, while the properties use the full word Compare.
                    TypeDescriptor.GetProperties(typeof(Axis))["CompareSource"].SetValue(m_Axis, (CmpSource)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.CompareSource;
                    break;
                case "Compare Method":
                    TypeDescriptor.GetProperties(typeof(Axis))["CompareMethod"].SetValue(m_Axis, (CmpMethod)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.CompareMethod;
                    break;
                case "Compare Pulse Mode":
                    TypeDescriptor.GetProperties(typeof(Axis))["ComparePulseMode"].SetValue(m_Axis, (CmpPulseMode)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.ComparePulseMode;
                    break;
                case "Compare Pulse Logic":
                    TypeDescriptor.GetProperties(typeof(Axis))["ComparePulseLogic"].SetValue(m_Axis, (CmpPulseLogic)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.ComparePulseLogic;
                    break;
                case "Compare Pulse Width":
                    // Both pulse-width rows cast to CmpPulseWidth, so the combo for the Ex row
                    // must hold the same enum type as the plain one.
                    TypeDescriptor.GetProperties(typeof(Axis))["ComparePulseWidth"].SetValue(m_Axis, (CmpPulseWidth)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.ComparePulseWidth;
                    break;
                case "Compare Pulse Width Ex":
                    TypeDescriptor.GetProperties(typeof(Axis))["ComparePulseWidthEx"].SetValue(m_Axis, (CmpPulseWidth)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.ComparePulseWidthEx;
                    break;
                case "Compare Enable":
                    TypeDescriptor.GetProperties(typeof(Axis))["CompareEnable"].SetValue(m_Axis, (CmpEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.CompareEnable;
                    break;
                case "Latch Enable":
                    TypeDescriptor.GetProperties(typeof(Axis))["LatchEnable"].SetValue(m_Axis, (LatchEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.LatchEnable;
                    break;
                case "Latch Logic":
                    TypeDescriptor.GetProperties(typeof(Axis))["LatchLogic"].SetValue(m_Axis, (LatchLogic)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.LatchLogic;
                    break;
                case "Latch Buf Enable":
                    TypeDescriptor.GetProperties(typeof(Axis))["LatchBufEnable"].SetValue(m_Axis, (LatchBufEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.LatchBufEnable;
                    break;
                case "Latch Buf Source":
                    TypeDescriptor.GetProperties(typeof(Axis))["LatchBufSource"].SetValue(m_Axis, (LatchBufSource)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.LatchBufSource;
                    break;
                case "Latch Buf AxisID":
                    // LatchBufAxisID is an enum taken from the selected item, unlike PhyID above,
                    // which is built from the selected index.
                    TypeDescriptor.GetProperties(typeof(Axis))["LatchBufAxisID"].SetValue(m_Axis, (LatchBufAxisID)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.LatchBufAxisID;
                    break;
                case "Latch Buf Edge":
                    TypeDescriptor.GetProperties(typeof(Axis))["LatchBufEdge"].SetValue(m_Axis, (LatchBufEdge)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.LatchBufEdge;
                    break;
                case "CamDO Enable":
                    // The CamDO labels spell out "Compare Source" and "Direction", while the
                    // properties are the short CamDOCmpSrc and CamDODir.
                    TypeDescriptor.GetProperties(typeof(Axis))["CamDOEnable"].SetValue(m_Axis, (CamDOEnable)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.CamDOEnable;
                    break;
                case "CamDO Logic":
                    TypeDescriptor.GetProperties(typeof(Axis))["CamDOLogic"].SetValue(m_Axis, (CamDOLogic)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.CamDOLogic;
                    break;
                case "CamDO Compare Source":
                    TypeDescriptor.GetProperties(typeof(Axis))["CamDOCmpSrc"].SetValue(m_Axis, (CamDOCmpSrc)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.CamDOCmpSrc;
                    break;
                case "CamDO Mode":
                    TypeDescriptor.GetProperties(typeof(Axis))["CamDOMode"].SetValue(m_Axis, (CamDOMode)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.CamDOMode;
                    break;
                case "CamDO Direction":
                    TypeDescriptor.GetProperties(typeof(Axis))["CamDODir"].SetValue(m_Axis, (CamDODir)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.CamDODir;
                    break;
                case "Simulate Start Source":
                    // The label says "Simulate" while the property and enum say Sim.
                    TypeDescriptor.GetProperties(typeof(Axis))["SimStartSource"].SetValue(m_Axis, (SimStartSource)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.SimStartSource;
                    break;
                case "ALM Filter Time":
                    // All eight filter-time rows cast to DIFilterTime and differ only in the
                    // target property. The "+" and "-" in the LMT labels map to the P and N in
                    // LMTPFilterTime and LMTNFilterTime.
                    TypeDescriptor.GetProperties(typeof(Axis))["ALMFilterTime"].SetValue(m_Axis, (DIFilterTime)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.ALMFilterTime;
                    break;
                case "LMT+ Filter Time":
                    TypeDescriptor.GetProperties(typeof(Axis))["LMTPFilterTime"].SetValue(m_Axis, (DIFilterTime)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.LMTPFilterTime;
                    break;
                case "LMT- Filter Time":
                    TypeDescriptor.GetProperties(typeof(Axis))["LMTNFilterTime"].SetValue(m_Axis, (DIFilterTime)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.LMTNFilterTime;
                    break;
                case "IN1 Filter Time":
                    TypeDescriptor.GetProperties(typeof(Axis))["IN1FilterTime"].SetValue(m_Axis, (DIFilterTime)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.IN1FilterTime;
                    break;
                case "IN2 Filter Time":
                    TypeDescriptor.GetProperties(typeof(Axis))["IN2FilterTime"].SetValue(m_Axis, (DIFilterTime)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.IN2FilterTime;
                    break;
                case "ORG Filter Time":
                    TypeDescriptor.GetProperties(typeof(Axis))["ORGFilterTime"].SetValue(m_Axis, (DIFilterTime)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.ORGFilterTime;
                    break;
                case "IN4 Filter Time":
                    TypeDescriptor.GetProperties(typeof(Axis))["IN4FilterTime"].SetValue(m_Axis, (DIFilterTime)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.IN4FilterTime;
                    break;
                case "IN5 Filter Time":
                    TypeDescriptor.GetProperties(typeof(Axis))["IN5FilterTime"].SetValue(m_Axis, (DIFilterTime)((ComboBox)sender).SelectedItem);
                    dataGridView1.CurrentCell.Value = m_Axis.IN5FilterTime;
                    break;
                // Unknown labels end here. The cell keeps the raw combo text written at the top,
                // and m_Axis is unchanged.
                default:
                    break;
            }
            // Looks up the row label a second time. Whether the picture panel opens depends only
            // on this label and on cmb_Temp, not on which case ran above.
            if (dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString() == "Pulse Out Mode")
            {
                // Reads cmb_Temp directly rather than sender. "NOT_SUPPORT" is matched on the
                // displayed text with an exact, case-sensitive comparison.
                if (cmb_Temp.Text != "NOT_SUPPORT")
                {
                    // Opening the panel to a fixed 110 pixels makes room for the picture; a height
                    // of 0 collapses it.
                    this.pnlPageControl.Height = 110;
                    // Pictures are picked by position, so combo index 2 shows
                    // imageList_Pic.Images[2]. The image list must therefore follow the same order
                    // as the pulse-out combo's items.
                    pictureBox1.Image = imageList_Pic.Images[(int)cmb_Temp.SelectedIndex];
                }
                else
                {
                    // An unsupported mode clears the image as well as collapsing the panel, so no
                    // picture from an earlier pick stays behind.
                    pictureBox1.Image = null;
                    this.pnlPageControl.Height = 0;
                }
            }
            else
            {
                // Any other row hides the picture. A pick in a different row's drop-down therefore
                // clears a picture left from the pulse-out row.
                pictureBox1.Image = null;
                this.pnlPageControl.Height = 0;
            }
        }
    }

}
