/*
 * Handles edits to the axis property grid by storing each typed value into the Axis object held in
 * m_Axis, then showing back what that object now holds. The label in column 0 of the edited row
 * selects the target property, and the label is mapped to a property name by hand. Numeric text is
 * first checked by a GlobalCS.RegularToUInt, RegularToInt or RegularToDouble call, which also gets
 * the form's caption. Only if that check passes is the text converted and written through the
 * TypeDescriptor property descriptor. The m_InCellValueChanged flag is shared between calls so
 * that the handler's own write-back to the cell does not start a second, nested pass.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Design;
using System.Resources;
using System.Reflection;
using Microsoft.Win32;
namespace Advantech.MotionComponent
{
	/// <summary>
	/// Summary description for AxisPropertiesEditor.
	/// </summary>
	public partial class AxisPropertiesEditor : System.Windows.Forms.Form,System.Windows.Forms.IMessageFilter
	{
		/// <summary>
		/// Runs after a cell's value has been committed; e.RowIndex selects the row and
		/// e.ColumnIndex the edited cell. Each matched case follows the same order: validate,
		/// convert, store, then refresh the cell from m_Axis. The refresh means a rejected entry
		/// snaps back to the stored value rather than staying on screen as typed.
		/// </summary>
		private void dataGridView1_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
            // The match is exact and case-sensitive on the row label, so row captions must be
            // spelled exactly as the cases below ("Home offset Velocity" has a lower-case o). A
            // row with no matching case is left as typed and stores nothing. If the label or
            // edited cell holds null, ToString throws here or in the case.
            // Mono raises this event again for the write-back below even when the text is the same
            // (.NET does not), so a nested call is passed over.
            if (m_InCellValueChanged)
                return;
            // The flag is raised before any cell is written back, so every write-back inside the
            // switch already sees it set.
            m_InCellValueChanged = true;
            // The finally block below clears the flag even when ToString, a Convert call or
            // SetValue throws; without it, one failed edit would leave the flag set and every
            // later edit on this form would be ignored.
            try
            {
            // Column 0 holds the row's caption, which is the switch key; the edited value comes
            // from column e.ColumnIndex of the same row.
            switch (dataGridView1[0, e.RowIndex].Value.ToString())
            {
                case "PPU":
                    // The cell's text is checked before conversion; when the check returns false
                    // nothing is stored and only the refresh below runs. Example: typing "abc"
                    // fails the check, so PPU keeps its previous value, such as 2000, and the cell
                    // shows "2000" again.
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        // The descriptor is looked up by property name on each edit; a name with
                        // no matching Axis property makes the indexer return null, and SetValue
                        // then throws. Convert.ToUInt32 receives the cell's Value object, not the
                        // checked string, and parses a string with the current culture.
                        TypeDescriptor.GetProperties(typeof(Axis))[("PPU")].SetValue(m_Axis, Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    // Writing the cell again raises CellValueChanged; the flag makes that nested
                    // call return at once. Because the text comes from m_Axis.PPU, the cell shows
                    // whatever the setter actually kept.
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.PPU.ToString();
                    break;
                // The row caption and the property name differ here ("Module Range" maps to
                // ModuleRange), so renaming either side means editing this mapping by hand.
                case "Module Range":
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("ModuleRange")].SetValue(m_Axis, Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.ModuleRange.ToString();
                    break;
                case "Backlash Pulses":
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("BacklashPulses")].SetValue(m_Axis, Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.BacklashPulses.ToString();
                    break;
                // "Backlash Velocity" maps to the shorter property name BacklashVel; the
                // write-back reads the same property.
                case "Backlash Velocity":
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("BacklashVel")].SetValue(m_Axis, Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.BacklashVel.ToString();
                    break;
                // The two vibration time rows use the same unsigned check and conversion as the
                // pulse counts above them.
                case "Vibration Reverse Time":
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("VibrationReverseTime")].SetValue(m_Axis, Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.VibrationReverseTime.ToString();
                    break;
                case "Vibration Forward Time":
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("VibrationForwardTime")].SetValue(m_Axis, Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.VibrationForwardTime.ToString();
                    break;
                // "Ext Preset Num" and "Ext Pulse Num" are separate rows backed by the separate
                // properties ExtPresetNum and ExtPulseNum.
                case "Ext Preset Num":
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("ExtPresetNum")].SetValue(m_Axis, Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.ExtPresetNum.ToString();
                    break;
                case "Ext Pulse Num":
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("ExtPulseNum")].SetValue(m_Axis, Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.ExtPulseNum.ToString();
                    break;
                case "AuxOut Time":
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("AuxOutTime")].SetValue(m_Axis, Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.AuxOutTime.ToString();
                    break;
                // The CamDO limits are the first rows that use the signed check and
                // Convert.ToInt32, so negative text such as "-500" can pass here, where the
                // unsigned rows reject it.
                case "CamDO Low Limit":
                    if (GlobalCS.RegularToInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("CamDOLoLimit")].SetValue(m_Axis, Convert.ToInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.CamDOLoLimit.ToString();
                    break;
                // "CamDO High Limit" maps to CamDOHiLimit, again with the signed check and
                // conversion.
                case "CamDO High Limit":
                    if (GlobalCS.RegularToInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("CamDOHiLimit")].SetValue(m_Axis, Convert.ToInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.CamDOHiLimit.ToString();
                    break;
                // The latch buffer rows return to the unsigned check and conversion.
                case "Latch Buf Min Dist":
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("LatchBufMinDist")].SetValue(m_Axis, Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.LatchBufMinDist.ToString();
                    break;
                case "Latch Buf Event Num":
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("LatchBufEventNum")].SetValue(m_Axis, Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.LatchBufEventNum.ToString();
                    break;
                // Both home offset rows are unsigned; the velocity row below maps to
                // HomeOffsetVel.
                case "Home Offset Distance":
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("HomeOffsetDistance")].SetValue(m_Axis, Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.HomeOffsetDistance.ToString();
                    break;
                case "Home offset Velocity":
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("HomeOffsetVel")].SetValue(m_Axis, Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.HomeOffsetVel.ToString();
                    break;
                case "Compare Pulse Width Ex":
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("ComparePulseWidthEx")].SetValue(m_Axis, Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.ComparePulseWidthEx.ToString();
                    break;
                // "SLMTN Value" maps to SwMelValue and is signed, so a negative software limit
                // position can be entered.
                case "SLMTN Value":
                    if (GlobalCS.RegularToInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("SwMelValue")].SetValue(m_Axis, Convert.ToInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.SwMelValue.ToString();
                    break;
                // "SLMTP Value" maps to SwPelValue, also signed.
                case "SLMTP Value":
                    if (GlobalCS.RegularToInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("SwPelValue")].SetValue(m_Axis, Convert.ToInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.SwPelValue.ToString();
                    break;
                case "Max Velocity":
                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("CfgMaxVel")].SetValue(m_Axis, Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.CfgMaxVel.ToString();
                    break;
                // "Max Acc" maps to CfgMaxAcc and "Max Dec" below maps to CfgMaxDec; both are
                // stored as doubles.
                case "Max Acc":
                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("CfgMaxAcc")].SetValue(m_Axis, Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.CfgMaxAcc.ToString();
                    break;
                case "Max Dec":
                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("CfgMaxDec")].SetValue(m_Axis, Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.CfgMaxDec.ToString();
                    break;
                // "Vel Low" and "Vel High" hold the two velocity settings as doubles under
                // properties of the same names.
                case "Vel Low":
                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("VelLow")].SetValue(m_Axis, Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.VelLow.ToString();
                    break;
                case "Vel High":
                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("VelHigh")].SetValue(m_Axis, Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.VelHigh.ToString();
                    break;
                // "Acc" and "Dec" map to properties with exactly the same names, unlike the "Max"
                // rows above, which carry a Cfg prefix.
                case "Acc":
                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("Acc")].SetValue(m_Axis, Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.Acc.ToString();
                    break;
                case "Dec":
                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("Dec")].SetValue(m_Axis, Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.Dec.ToString();
                    break;
                // The home cross distance and home adjust time rows are stored as doubles, unlike
                // the unsigned home offset rows.
                case "Home Cross Distance":
                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("HomeCrossDistance")].SetValue(m_Axis, Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.HomeCrossDistance.ToString();
                    break;
                case "Home Adjust Time":
                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("HomeAdjustTime")].SetValue(m_Axis, Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.HomeAdjustTime.ToString();
                    break;
                // "Max Jerk" maps to CfgMaxJerk, while "Jerk" below maps to Jerk; both are
                // doubles.
                case "Max Jerk":
                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("CfgMaxJerk")].SetValue(m_Axis, Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.CfgMaxJerk.ToString();
                    break;
                case "Jerk":
                    if (GlobalCS.RegularToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("Jerk")].SetValue(m_Axis, Convert.ToDouble(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.Jerk.ToString();
                    break;
                // Alias has no format check, so any text, including an empty string, is passed
                // straight to the setter. The cell is then refreshed from m_Axis.Alias itself
                // rather than from a ToString result.
                case "Alias":
                    TypeDescriptor.GetProperties(typeof(Axis))[("Alias")].SetValue(m_Axis, dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString());
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.Alias;
                    break;
                // "HLMT- Tolerance Value" maps to MelToleranceValue and is unsigned.
                case "HLMT- Tolerance Value":
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("MelToleranceValue")].SetValue(m_Axis, Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.MelToleranceValue.ToString();
                    break;
                // "HLMT+ Tolerance Value" maps to PelToleranceValue, mirroring the row above.
                case "HLMT+ Tolerance Value":
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("PelToleranceValue")].SetValue(m_Axis, Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.PelToleranceValue.ToString();
                    break;
                // The software limit tolerance rows map to SwMelToleranceValue and
                // SwPelToleranceValue and are unsigned, unlike the signed SLMTN and SLMTP values
                // they go with.
                case "SLMT- Tolerance Value":
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("SwMelToleranceValue")].SetValue(m_Axis, Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.SwMelToleranceValue.ToString();
                    break;
                case "SLMT+ Tolerance Value":
                    if (GlobalCS.RegularToUInt(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), this.Text))
                    {
                        TypeDescriptor.GetProperties(typeof(Axis))[("SwPelToleranceValue")].SetValue(m_Axis, Convert.ToUInt32(dataGridView1[e.ColumnIndex, e.RowIndex].Value));
                    }
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_Axis.SwPelToleranceValue.ToString();
                    break;
            }
            }
            finally
            {
                // Clearing the flag on every exit, normal or by exception, means the next edit by
                // the user is handled again.
                m_InCellValueChanged = false;
            }
		}
		/// <summary>
		/// Guard for the cell-edit handler: true only while a call to that handler is running on
		/// this form instance. It is set before the switch and cleared in its finally block, and
		/// any call that arrives while it is true returns without changing anything.
		/// </summary>
		private bool m_InCellValueChanged = false;
    }
}
