/*
 * Builds the parameter grid for one motion axis, one group at a time, from whichever node is
 * selected in the tree view. The private method in this part of axisSetupView reads the selected
 * node's text, picks the matching group and appends rows to the shared DataTable DT, with the
 * parameter label in column 0 and its value in column 1. A value is read from m_Axis only when
 * that axis exists, has a MotionDevice and has a nonzero Handle; otherwise a fixed default written
 * in the code is shown. The method also drives ShowPulseOutPic: it hides the pulse-output picture
 * first and shows it again only for the Pulse Out group.
 */
namespace Advantech.MotionComponent
{
    using Advantech.Motion;
    using System;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Management;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    public partial class axisSetupView : UserControl
    {
        /// <summary>
        /// Works entirely on the shared fields treeView1, DT and m_Axis and returns nothing; its
        /// effects are the rows it appends to DT and its calls to ShowPulseOutPic. It never clears
        /// DT, so any rows DT already holds stay in front of the new ones. Calling it twice for the
        /// same node without emptying DT in between lists every parameter of that group twice. Each
        /// group appends its rows in a fixed order, and that order is the order in which they
        /// appear in DT.
        /// </summary>
        private void InitSelectNodeProperties()
        {
            // When nothing is selected, the method does nothing at all: no rows are added and
            // ShowPulseOutPic is not called, so the pulse-output picture keeps whatever state an
            // earlier call left it in.
            if (this.treeView1.SelectedNode != null)
            {
                // Hiding the picture before the switch means it stays hidden after moving from
                // Pulse Out to any other group, or to a node whose text matches no case. Only the
                // Pulse Out case calls ShowPulseOutPic again, with true, after its rows are added.
                // Moving this call below the switch would hide the picture that case has just
                // shown.
                this.ShowPulseOutPic(false, 0);
                // The C# string switch compares the node text ordinally and case-sensitively
                // against each label. A node reading "basic info", or "Basic Info" with a trailing
                // space, matches nothing; since there is no default branch, such a node adds no
                // rows. A node text and its case label here must therefore be changed together.
                switch (this.treeView1.SelectedNode.Text)
                {
                    // Five rows, in order: PhyID, PPU, PPU Denominator, Module Range and Max Error
                    // Count. With a live axis, the first four are written through the "d"
                    // interpolation format and the last through DoubleToString. Without one, the
                    // cells read the number of AxID.AxIdNotMapped, then "1", "1", "0" and "0".
                    case "Basic Info":
                    {
                        // One DataRow variable is reused for the whole group. NewRow returns a
                        // detached row with DT's columns, the code fills it, and Rows.Add attaches
                        // it. Because a fresh NewRow call comes before each fill, the same row
                        // object is never added twice, which DataTable would reject with an
                        // exception.
                        DataRow row;
                        row = this.DT.NewRow();
                        // Both cells are set by position, so this code depends on DT having at
                        // least two columns, the label first and the value second; the label text
                        // written here is exactly what column 0 holds.
                        row[0] = "PhyID";
                        // This guard and the nested handle check decide between a live value and a
                        // default, and every row of every group below repeats the same shape. The
                        // && short-circuits, so MotionDevice is never read when m_Axis is null.
                        // Because the handle test sits inside, a missing axis, a missing device
                        // and a zero handle all reach a default. The two else branches hold
                        // identical defaults and must be changed together, or the missing-axis and
                        // zero-handle cases will disagree.
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            // A zero Handle sends the row to its default even when both the axis
                            // and its device exist, so such an axis looks the same in the grid as
                            // no axis at all.
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // The "d" specifier writes an integral value as plain decimal
                                // digits; for an enum it writes the underlying number instead of
                                // the member name. It throws FormatException for float or double,
                                // so PhyID, PPU, PPU Denominator and Module Range must be integral
                                // or enum-typed for these rows to build.
                                row[1] = $"{this.m_Axis.PhyID:d}";
                            }
                            else
                            {
                                // Formatting AxID.AxIdNotMapped with "d" gives its underlying
                                // number as text. The cell is therefore numeric text in the live
                                // branch and in both fallbacks alike.
                                row[1] = $"{AxID.AxIdNotMapped:d}";
                            }
                        }
                        else
                        {
                            row[1] = $"{AxID.AxIdNotMapped:d}";
                        }
                        this.DT.Rows.Add(row);
                        row = this.DT.NewRow();
                        // The PPU row follows the same pattern as PhyID: the live value goes
                        // through "d" interpolation and the fallback is a string literal, so this
                        // row's cell holds a string in every branch.
                        row[0] = "PPU";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row[1] = $"{this.m_Axis.PPU:d}";
                            }
                            else
                            {
                                // The fallback "1" is a string literal, not the integer 1, which
                                // matches the string type that the interpolated live branch
                                // produces.
                                row[1] = "1";
                            }
                        }
                        else
                        {
                            row[1] = "1";
                        }
                        this.DT.Rows.Add(row);
                        row = this.DT.NewRow();
                        // PPU Denominator mirrors the PPU row exactly, including its "1" fallback.
                        // When the grid shows both PPU and its denominator as 1, that is also what
                        // an axis without a usable handle produces.
                        row[0] = "PPU Denominator";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row[1] = $"{this.m_Axis.PPUDenominator:d}";
                            }
                            else
                            {
                                // This is the handle-zero fallback; the identical "1" in the outer
                                // else covers a missing axis or device.
                                row[1] = "1";
                            }
                        }
                        else
                        {
                            row[1] = "1";
                        }
                        this.DT.Rows.Add(row);
                        row = this.DT.NewRow();
                        // Module Range uses the same "d" format as the rows above but falls back
                        // to "0", whereas PPU and its denominator fall back to "1".
                        row[0] = "Module Range";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row[1] = $"{this.m_Axis.ModuleRange:d}";
                            }
                            else
                            {
                                // With no live handle, Module Range shows "0", the same text as
                                // the no-axis branch just below.
                                row[1] = "0";
                            }
                        }
                        else
                        {
                            row[1] = "0";
                        }
                        this.DT.Rows.Add(row);
                        row = this.DT.NewRow();
                        // Max Error Count is the only Basic Info row whose live value goes through
                        // DoubleToString instead of the "d" format, so its text takes whatever
                        // form that helper gives.
                        row[0] = "Max Error Count";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // DoubleToString is a member of this control. Every row in this
                                // method that calls it changes together if its output format
                                // changes, while rows using "d" or Convert are unaffected.
                                row[1] = this.DoubleToString(this.m_Axis.MaxErrorCnt);
                            }
                            else
                            {
                                // The plain literal "0" is shown here, not a DoubleToString
                                // result, so its text form need not match a live zero.
                                row[1] = "0";
                            }
                        }
                        else
                        {
                            row[1] = "0";
                        }
                        this.DT.Rows.Add(row);
                        break;
                    }
                    // Ten rows: Max Velocity, Max Acc, Max Dec, Max Jerk, Vel Low, Vel High, Acc,
                    // Dec, Jerk and Kill Dec. The first four read the CfgMax properties and the
                    // rest read working values. Every live value is formatted by DoubleToString.
                    // The defaults are literal strings, most written with two decimals, and do not
                    // pass through that helper.
                    case "Speed Pattern":
                    {
                        DataRow row2 = this.DT.NewRow();
                        row2[0] = "Max Velocity";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // Max Velocity reads CfgMaxVel, the configured ceiling, not the
                                // VelLow and VelHigh working values further down the group.
                                row2[1] = this.DoubleToString(this.m_Axis.CfgMaxVel);
                            }
                            else
                            {
                                // Fallback ceilings for an axis without a live handle are 80000.00
                                // for velocity and 1000000.00 for acceleration and deceleration.
                                // The working-value fallbacks further down (Vel Low 2000.00, Vel
                                // High 8000.00, Acc, Dec and Kill Dec 10000.00) all stay under
                                // these, so the default set shown is self-consistent.
                                row2[1] = "80000.00";
                            }
                        }
                        else
                        {
                            row2[1] = "80000.00";
                        }
                        this.DT.Rows.Add(row2);
                        row2 = this.DT.NewRow();
                        row2[0] = "Max Acc";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // Max Acc and Max Dec read CfgMaxAcc and CfgMaxDec; both rows
                                // share the fallback "1000000.00".
                                row2[1] = this.DoubleToString(this.m_Axis.CfgMaxAcc);
                            }
                            else
                            {
                                // Same ceiling as the velocity row's order of magnitude times
                                // 12.5: 1000000.00 against 80000.00, and the same value is
                                // repeated for Max Dec below.
                                row2[1] = "1000000.00";
                            }
                        }
                        else
                        {
                            row2[1] = "1000000.00";
                        }
                        this.DT.Rows.Add(row2);
                        row2 = this.DT.NewRow();
                        row2[0] = "Max Dec";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row2[1] = this.DoubleToString(this.m_Axis.CfgMaxDec);
                            }
                            else
                            {
                                row2[1] = "1000000.00";
                            }
                        }
                        else
                        {
                            row2[1] = "1000000.00";
                        }
                        this.DT.Rows.Add(row2);
                        row2 = this.DT.NewRow();
                        row2[0] = "Max Jerk";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // Max Jerk reads CfgMaxJerk through DoubleToString like the other
                                // ceilings.
                                row2[1] = this.DoubleToString(this.m_Axis.CfgMaxJerk);
                            }
                            else
                            {
                                // The Max Jerk fallback is "1", written without decimals unlike
                                // the surrounding ".00" defaults, and it differs from the "0"
                                // fallback of the working Jerk row below.
                                row2[1] = "1";
                            }
                        }
                        else
                        {
                            row2[1] = "1";
                        }
                        this.DT.Rows.Add(row2);
                        row2 = this.DT.NewRow();
                        row2[0] = "Vel Low";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // Vel Low and Vel High read the working VelLow and VelHigh
                                // properties rather than the Cfg ceiling.
                                row2[1] = this.DoubleToString(this.m_Axis.VelLow);
                            }
                            else
                            {
                                // The fallbacks 2000.00 and 8000.00 keep low below high, a ratio
                                // of 1 to 4, and both sit under the 80000.00 ceiling fallback.
                                row2[1] = "2000.00";
                            }
                        }
                        else
                        {
                            row2[1] = "2000.00";
                        }
                        this.DT.Rows.Add(row2);
                        row2 = this.DT.NewRow();
                        row2[0] = "Vel High";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row2[1] = this.DoubleToString(this.m_Axis.VelHigh);
                            }
                            else
                            {
                                row2[1] = "8000.00";
                            }
                        }
                        else
                        {
                            row2[1] = "8000.00";
                        }
                        this.DT.Rows.Add(row2);
                        row2 = this.DT.NewRow();
                        row2[0] = "Acc";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // Acc and Dec read the working Acc and Dec properties, separate
                                // from CfgMaxAcc and CfgMaxDec above.
                                row2[1] = this.DoubleToString(this.m_Axis.Acc);
                            }
                            else
                            {
                                // Both Acc and Dec fall back to "10000.00", one hundredth of the
                                // 1000000.00 ceiling fallbacks.
                                row2[1] = "10000.00";
                            }
                        }
                        else
                        {
                            row2[1] = "10000.00";
                        }
                        this.DT.Rows.Add(row2);
                        row2 = this.DT.NewRow();
                        row2[0] = "Dec";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row2[1] = this.DoubleToString(this.m_Axis.Dec);
                            }
                            else
                            {
                                row2[1] = "10000.00";
                            }
                        }
                        else
                        {
                            row2[1] = "10000.00";
                        }
                        this.DT.Rows.Add(row2);
                        row2 = this.DT.NewRow();
                        row2[0] = "Jerk";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // Jerk reads the working Jerk property; it is the only Speed
                                // Pattern row other than Max Jerk without a two-decimal fallback.
                                row2[1] = this.DoubleToString(this.m_Axis.Jerk);
                            }
                            else
                            {
                                // The working Jerk falls back to "0", whereas Max Jerk falls back
                                // to "1".
                                row2[1] = "0";
                            }
                        }
                        else
                        {
                            row2[1] = "0";
                        }
                        this.DT.Rows.Add(row2);
                        row2 = this.DT.NewRow();
                        row2[0] = "Kill Dec";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // Kill Dec is the last Speed Pattern row and reads KillDec from
                                // the axis.
                                row2[1] = this.DoubleToString(this.m_Axis.KillDec);
                            }
                            else
                            {
                                // Kill Dec falls back to the same "10000.00" as Dec, so the two
                                // cells match when no live axis is shown.
                                row2[1] = "10000.00";
                            }
                        }
                        else
                        {
                            row2[1] = "10000.00";
                        }
                        this.DT.Rows.Add(row2);
                        break;
                    }
                    // Four rows: mode, logic, source and maximum frequency of the pulse input.
                    // Unlike the numeric groups, the live branch stores the enum value read from
                    // the axis as an object in column 1. The fallback stores a member of the same
                    // enum, so the cell holds an enum in both branches; how it is displayed
                    // depends on DT's column type.
                    case "Pulse In":
                    {
                        DataRow row3 = this.DT.NewRow();
                        row3[0] = "Pulse In Mode";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // PulseInMode is stored as read, with no "d" or DoubleToString
                                // formatting.
                                row3[1] = this.m_Axis.PulseInMode;
                            }
                            else
                            {
                                // The mode fallback is PulseInModeFourPhaseFourTimes, repeated in
                                // the no-axis branch below.
                                row3[1] = PulseInMode.PulseInModeFourPhaseFourTimes;
                            }
                        }
                        else
                        {
                            row3[1] = PulseInMode.PulseInModeFourPhaseFourTimes;
                        }
                        this.DT.Rows.Add(row3);
                        row3 = this.DT.NewRow();
                        row3[0] = "Pulse In Logic";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row3[1] = this.m_Axis.PulseInLogic;
                            }
                            else
                            {
                                // The logic fallback is PulseLogicNotInverted.
                                row3[1] = PulseInLogic.PulseLogicNotInverted;
                            }
                        }
                        else
                        {
                            row3[1] = PulseInLogic.PulseLogicNotInverted;
                        }
                        this.DT.Rows.Add(row3);
                        row3 = this.DT.NewRow();
                        row3[0] = "Pulse In Source";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row3[1] = this.m_Axis.PulseInSource;
                            }
                            else
                            {
                                // The source fallback is the EXTERNAL_FEEBACK member, written
                                // exactly as the enum declares it.
                                row3[1] = PulseInSource.EXTERNAL_FEEBACK;
                            }
                        }
                        else
                        {
                            row3[1] = PulseInSource.EXTERNAL_FEEBACK;
                        }
                        this.DT.Rows.Add(row3);
                        row3 = this.DT.NewRow();
                        row3[0] = "Pulse In Max Frequency";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row3[1] = this.m_Axis.PulseInMaxFreq;
                            }
                            else
                            {
                                // The maximum-frequency fallback is ENC_1MHZ.
                                row3[1] = PulseInMaxFreq.ENC_1MHZ;
                            }
                        }
                        else
                        {
                            row3[1] = PulseInMaxFreq.ENC_1MHZ;
                        }
                        this.DT.Rows.Add(row3);
                        break;
                    }
                    // Two rows, Pulse Out Mode and Pulse Out Reverse, then the picture; this is
                    // the only case that shows it. The rows follow the usual live-or-default
                    // guard, and the picture index is worked out separately below.
                    case "Pulse Out":
                    {
                        DataRow row4 = this.DT.NewRow();
                        row4[0] = "Pulse Out Mode";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // The live mode goes into the cell as the axis reports it. The
                                // picture step below reads PulseOutMode from the axis again rather
                                // than reusing this cell.
                                row4[1] = this.m_Axis.PulseOutMode;
                            }
                            else
                            {
                                // The mode fallback is O_CW_CCW, used both for a zero handle and,
                                // in the else below, for a missing axis or device.
                                row4[1] = PulseOutMode.O_CW_CCW;
                            }
                        }
                        else
                        {
                            row4[1] = PulseOutMode.O_CW_CCW;
                        }
                        this.DT.Rows.Add(row4);
                        row4 = this.DT.NewRow();
                        row4[0] = "Pulse Out Reverse";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row4[1] = this.m_Axis.PulseOutReverse;
                            }
                            else
                            {
                                // The reverse fallback is PulseOutReverseNotInverted.
                                row4[1] = PulseOutReverse.PulseOutReverseNotInverted;
                            }
                        }
                        else
                        {
                            row4[1] = PulseOutReverse.PulseOutReverseNotInverted;
                        }
                        this.DT.Rows.Add(row4);
                        // index starts at 0 and keeps that value when there is no axis or when the
                        // axis mode is PulseOutModeAB, so both situations pass 0 to
                        // ShowPulseOutPic.
                        int index = 0;
                        // This test reads PulseOutMode whenever m_Axis is non-null and does not
                        // check MotionDevice or Handle. With an axis present but a zero handle,
                        // the Mode row shows the fallback O_CW_CCW, while the picture index comes
                        // from whatever PulseOutMode the axis itself returns.
                        if ((this.m_Axis != null) && (this.m_Axis.PulseOutMode != PulseOutMode.PulseOutModeAB))
                        {
                            // The enum is cast to its underlying integer so it can be passed to
                            // Math.Log.
                            index = (int) this.m_Axis.PulseOutMode;
                            // Math.Log(x, 2.0) is the base-2 logarithm, which maps a power of two
                            // to its exponent, and the int cast truncates toward zero. For
                            // example, a mode value of 1 gives index 0, 2 gives 1, 4 gives 2 and
                            // 16 gives 4. A value that is not a power of two, such as 6, gives
                            // about 2.58 and truncates to 2, the same index as 4.
                            index = (int) Math.Log((double) index, 2.0);
                        }
                        // Called after both rows are in DT, with true to undo the hide done before
                        // the switch, and with the index computed above.
                        this.ShowPulseOutPic(true, index);
                        break;
                    }
                    // Three rows, Alarm Enable, Alarm Logic and Alarm React, each holding the enum
                    // value read from the axis.
                    case "Alarm":
                    {
                        DataRow row5 = this.DT.NewRow();
                        row5[0] = "Alarm Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row5[1] = this.m_Axis.AlarmEnable;
                            }
                            else
                            {
                                // With no live handle, the alarm shows as AlarmDisable.
                                row5[1] = AlarmEnable.AlarmDisable;
                            }
                        }
                        else
                        {
                            row5[1] = AlarmEnable.AlarmDisable;
                        }
                        this.DT.Rows.Add(row5);
                        row5 = this.DT.NewRow();
                        row5[0] = "Alarm Logic";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row5[1] = this.m_Axis.AlarmLogic;
                            }
                            else
                            {
                                // The alarm logic fallback is AlarmLogicNotInverted.
                                row5[1] = AlarmLogic.AlarmLogicNotInverted;
                            }
                        }
                        else
                        {
                            row5[1] = AlarmLogic.AlarmLogicNotInverted;
                        }
                        this.DT.Rows.Add(row5);
                        row5 = this.DT.NewRow();
                        row5[0] = "Alarm React";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row5[1] = this.m_Axis.AlarmReact;
                            }
                            else
                            {
                                // The reaction fallback is AlarmSlowdownAndStop.
                                row5[1] = AlarmReact.AlarmSlowdownAndStop;
                            }
                        }
                        else
                        {
                            row5[1] = AlarmReact.AlarmSlowdownAndStop;
                        }
                        this.DT.Rows.Add(row5);
                        break;
                    }
                    // Two rows for the in-position signal, read from InpEnable and InpLogic and
                    // stored as enum values.
                    case "In Position":
                    {
                        DataRow row6 = this.DT.NewRow();
                        row6[0] = "Inp Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row6[1] = this.m_Axis.InpEnable;
                            }
                            else
                            {
                                // With no live handle, in-position shows as InPositionDisable.
                                row6[1] = InPositionEnable.InPositionDisable;
                            }
                        }
                        else
                        {
                            row6[1] = InPositionEnable.InPositionDisable;
                        }
                        this.DT.Rows.Add(row6);
                        row6 = this.DT.NewRow();
                        row6[0] = "Inp Logic";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row6[1] = this.m_Axis.InpLogic;
                            }
                            else
                            {
                                // The in-position logic fallback is InPositionLogicNotInverted.
                                row6[1] = InPositionLogic.InPositionLogicNotInverted;
                            }
                        }
                        else
                        {
                            row6[1] = InPositionLogic.InPositionLogicNotInverted;
                        }
                        this.DT.Rows.Add(row6);
                        break;
                    }
                    // Five rows: Erc Logic, Erc On Time, Erc Off Time, Erc Enable Mode and, last,
                    // Rst Logic, which is also listed under this group. All five store enum values
                    // as read from the axis.
                    case "ERC":
                    {
                        DataRow row7 = this.DT.NewRow();
                        row7[0] = "Erc Logic";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row7[1] = this.m_Axis.ErcLogic;
                            }
                            else
                            {
                                // The ERC logic fallback is ERCLogicOnLow.
                                row7[1] = ERCLogic.ERCLogicOnLow;
                            }
                        }
                        else
                        {
                            row7[1] = ERCLogic.ERCLogicOnLow;
                        }
                        this.DT.Rows.Add(row7);
                        row7 = this.DT.NewRow();
                        row7[0] = "Erc On Time";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row7[1] = this.m_Axis.ErcOnTime;
                            }
                            else
                            {
                                // The on-time fallback is ERCOutputOnTime14ms and the off-time
                                // fallback two rows down is ERC_OFF_0US; both are enum members,
                                // not numbers.
                                row7[1] = ERCOnTime.ERCOutputOnTime14ms;
                            }
                        }
                        else
                        {
                            row7[1] = ERCOnTime.ERCOutputOnTime14ms;
                        }
                        this.DT.Rows.Add(row7);
                        row7 = this.DT.NewRow();
                        row7[0] = "Erc Off Time";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row7[1] = this.m_Axis.ErcOffTime;
                            }
                            else
                            {
                                row7[1] = ERCOffTime.ERC_OFF_0US;
                            }
                        }
                        else
                        {
                            row7[1] = ERCOffTime.ERC_OFF_0US;
                        }
                        this.DT.Rows.Add(row7);
                        row7 = this.DT.NewRow();
                        row7[0] = "Erc Enable Mode";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row7[1] = this.m_Axis.ErcEnableMode;
                            }
                            else
                            {
                                // The enable-mode fallback is ERC_ON_DISABLE.
                                row7[1] = ERCModeEnable.ERC_ON_DISABLE;
                            }
                        }
                        else
                        {
                            row7[1] = ERCModeEnable.ERC_ON_DISABLE;
                        }
                        this.DT.Rows.Add(row7);
                        row7 = this.DT.NewRow();
                        // Rst Logic reads RstLogic from the axis and takes its fallback from its
                        // own RstLogic enum, not from one of the ERC enums.
                        row7[0] = "Rst Logic";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row7[1] = this.m_Axis.RstLogic;
                            }
                            else
                            {
                                // The reset logic fallback is RstLogicOnLow.
                                row7[1] = RstLogic.RstLogicOnLow;
                            }
                        }
                        else
                        {
                            row7[1] = RstLogic.RstLogicOnLow;
                        }
                        this.DT.Rows.Add(row7);
                        break;
                    }
                    // Four rows: Sd Enable, Sd Logic, Sd React and Sd Latch, all stored as enum
                    // values.
                    case "SD":
                    {
                        DataRow row8 = this.DT.NewRow();
                        row8[0] = "Sd Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row8[1] = this.m_Axis.SdEnable;
                            }
                            else
                            {
                                // The enable fallback here is the member SDEnable of the enum
                                // SDEnable, not a disable member as in the Alarm and HLMT groups,
                                // so with no live axis this row reads as enabled.
                                row8[1] = SDEnable.SDEnable;
                            }
                        }
                        else
                        {
                            row8[1] = SDEnable.SDEnable;
                        }
                        this.DT.Rows.Add(row8);
                        row8 = this.DT.NewRow();
                        row8[0] = "Sd Logic";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row8[1] = this.m_Axis.SdLogic;
                            }
                            else
                            {
                                // The remaining fallbacks are SDLogicOnLow here, then SDReactDecel
                                // and SDLatchDisable.
                                row8[1] = SDLogic.SDLogicOnLow;
                            }
                        }
                        else
                        {
                            row8[1] = SDLogic.SDLogicOnLow;
                        }
                        this.DT.Rows.Add(row8);
                        row8 = this.DT.NewRow();
                        row8[0] = "Sd React";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row8[1] = this.m_Axis.SdReact;
                            }
                            else
                            {
                                row8[1] = SDReact.SDReactDecel;
                            }
                        }
                        else
                        {
                            row8[1] = SDReact.SDReactDecel;
                        }
                        this.DT.Rows.Add(row8);
                        row8 = this.DT.NewRow();
                        row8[0] = "Sd Latch";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row8[1] = this.m_Axis.SdLatch;
                            }
                            else
                            {
                                row8[1] = SDLatch.SDLatchDisable;
                            }
                        }
                        else
                        {
                            row8[1] = SDLatch.SDLatchDisable;
                        }
                        this.DT.Rows.Add(row8);
                        break;
                    }
                    // Up to eleven rows for the hardware limits. The three Enable rows come first,
                    // then an HLMT Logic row that appears only under the condition below, then the
                    // + and - logic rows, one reaction row, and pairs of tolerance enables and
                    // tolerance values. In the tolerance pairs the minus side is listed before the
                    // plus side.
                    case "HLMT":
                    {
                        DataRow row9 = this.DT.NewRow();
                        row9[0] = "HLMT Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // The row labelled "HLMT Enable" reads ElEnable, "HLMT+ Enable"
                                // reads PelEnable and "HLMT- Enable" reads MelEnable; the El, Pel
                                // and Mel prefixes carry the same split through the logic rows.
                                row9[1] = this.m_Axis.ElEnable;
                            }
                            else
                            {
                                row9[1] = HLmtEnable.HLmtDisable;
                            }
                        }
                        else
                        {
                            // All three enable rows fall back to HLmtDisable from the same
                            // HLmtEnable enum.
                            row9[1] = HLmtEnable.HLmtDisable;
                        }
                        this.DT.Rows.Add(row9);
                        row9 = this.DT.NewRow();
                        row9[0] = "HLMT+ Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row9[1] = this.m_Axis.PelEnable;
                            }
                            else
                            {
                                row9[1] = HLmtEnable.HLmtDisable;
                            }
                        }
                        else
                        {
                            row9[1] = HLmtEnable.HLmtDisable;
                        }
                        this.DT.Rows.Add(row9);
                        row9 = this.DT.NewRow();
                        row9[0] = "HLMT- Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row9[1] = this.m_Axis.MelEnable;
                            }
                            else
                            {
                                row9[1] = HLmtEnable.HLmtDisable;
                            }
                        }
                        else
                        {
                            row9[1] = HLmtEnable.HLmtDisable;
                        }
                        this.DT.Rows.Add(row9);
                        // The combined HLMT Logic row is added only when an axis exists and both
                        // PelLogic and MelLogic equal HLmtLogicOnLowActiveLowBusy. This test reads
                        // those two properties without the device and handle checks. For example,
                        // with m_Axis null the condition fails, the row is skipped, and the group
                        // has ten rows instead of eleven, so every row after HLMT- Enable moves up
                        // one position.
                        if ((this.m_Axis != null) && (this.m_Axis.PelLogic == HLmtLogic.HLmtLogicOnLowActiveLowBusy) && (this.m_Axis.MelLogic == HLmtLogic.HLmtLogicOnLowActiveLowBusy))
                        {
                            row9 = this.DT.NewRow();
                            row9[0] = "HLMT Logic";
                            // Inside the condition m_Axis is already known to be non-null, so only
                            // a missing device or a zero handle can send this row to its
                            // HLmtLogicOnLow fallback.
                            if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                            {
                                if (this.m_Axis.Handle != IntPtr.Zero)
                                {
                                    row9[1] = this.m_Axis.ElLogic;
                                }
                                else
                                {
                                    row9[1] = HLmtLogic.HLmtLogicOnLow;
                                }
                            }
                            else
                            {
                                row9[1] = HLmtLogic.HLmtLogicOnLow;
                            }
                            this.DT.Rows.Add(row9);
                        }
                        // HLMT+ Logic and HLMT- Logic are added regardless of whether the combined
                        // row above was added, and both fall back to HLmtLogicOnLow.
                        row9 = this.DT.NewRow();
                        row9[0] = "HLMT+ Logic";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row9[1] = this.m_Axis.PelLogic;
                            }
                            else
                            {
                                row9[1] = HLmtLogic.HLmtLogicOnLow;
                            }
                        }
                        else
                        {
                            row9[1] = HLmtLogic.HLmtLogicOnLow;
                        }
                        this.DT.Rows.Add(row9);
                        row9 = this.DT.NewRow();
                        row9[0] = "HLMT- Logic";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row9[1] = this.m_Axis.MelLogic;
                            }
                            else
                            {
                                row9[1] = HLmtLogic.HLmtLogicOnLow;
                            }
                        }
                        else
                        {
                            row9[1] = HLmtLogic.HLmtLogicOnLow;
                        }
                        this.DT.Rows.Add(row9);
                        row9 = this.DT.NewRow();
                        // A single reaction row, read from ElReact, covers both limit directions;
                        // its fallback is HLmtActReactSlowDown.
                        row9[0] = "HLMT React";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row9[1] = this.m_Axis.ElReact;
                            }
                            else
                            {
                                row9[1] = HLmtReact.HLmtActReactSlowDown;
                            }
                        }
                        else
                        {
                            row9[1] = HLmtReact.HLmtActReactSlowDown;
                        }
                        this.DT.Rows.Add(row9);
                        row9 = this.DT.NewRow();
                        // The tolerance rows list the minus side before the plus side, the reverse
                        // of the enable and logic rows above; both enables fall back to
                        // HLmtToleranceDisable.
                        row9[0] = "HLMT- Tolerance Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row9[1] = this.m_Axis.MelToleranceEnable;
                            }
                            else
                            {
                                row9[1] = HLmtToleranceEnable.HLmtToleranceDisable;
                            }
                        }
                        else
                        {
                            row9[1] = HLmtToleranceEnable.HLmtToleranceDisable;
                        }
                        this.DT.Rows.Add(row9);
                        row9 = this.DT.NewRow();
                        row9[0] = "HLMT+ Tolerance Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row9[1] = this.m_Axis.PelToleranceEnable;
                            }
                            else
                            {
                                row9[1] = HLmtToleranceEnable.HLmtToleranceDisable;
                            }
                        }
                        else
                        {
                            row9[1] = HLmtToleranceEnable.HLmtToleranceDisable;
                        }
                        this.DT.Rows.Add(row9);
                        row9 = this.DT.NewRow();
                        row9[0] = "HLMT- Tolerance Value";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // Convert.ToUInt32 turns the tolerance into an unsigned integer. A
                                // value already of type uint passes through unchanged. A floating
                                // value is rounded to the nearest integer, with ties going to the
                                // even one (2.5 becomes 2 and 3.5 becomes 4). A negative or
                                // too-large value throws OverflowException, which leaves this
                                // method with this row not added and the earlier rows still in DT.
                                row9[1] = Convert.ToUInt32(this.m_Axis.MelToleranceValue);
                            }
                            else
                            {
                                // Both tolerance values fall back to the string "5000" while the
                                // live branch stores a uint, so the boxed type in this cell
                                // differs between the branches.
                                row9[1] = "5000";
                            }
                        }
                        else
                        {
                            row9[1] = "5000";
                        }
                        this.DT.Rows.Add(row9);
                        row9 = this.DT.NewRow();
                        row9[0] = "HLMT+ Tolerance Value";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row9[1] = Convert.ToUInt32(this.m_Axis.PelToleranceValue);
                            }
                            else
                            {
                                row9[1] = "5000";
                            }
                        }
                        else
                        {
                            row9[1] = "5000";
                        }
                        this.DT.Rows.Add(row9);
                        break;
                    }
                    // Ten rows for the software limits, with the minus side first in each pair:
                    // two enables, two reactions, two limit values, two tolerance enables and two
                    // tolerance values. The labels use two namings: "SLMT Mel" and "SLMTN" rows
                    // read the SwMel properties, while "SLMT Pel" and "SLMTP" rows read the SwPel
                    // ones.
                    case "SLMT":
                    {
                        DataRow row10 = this.DT.NewRow();
                        row10[0] = "SLMT Mel Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // SwMelEnable is stored as read, with no formatting, like the
                                // other enum rows.
                                row10[1] = this.m_Axis.SwMelEnable;
                            }
                            else
                            {
                                // Both software-limit enables fall back to SwLmtDisable.
                                row10[1] = SwLmtEnable.SwLmtDisable;
                            }
                        }
                        else
                        {
                            row10[1] = SwLmtEnable.SwLmtDisable;
                        }
                        this.DT.Rows.Add(row10);
                        row10 = this.DT.NewRow();
                        row10[0] = "SLMT Pel Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row10[1] = this.m_Axis.SwPelEnable;
                            }
                            else
                            {
                                row10[1] = SwLmtEnable.SwLmtDisable;
                            }
                        }
                        else
                        {
                            row10[1] = SwLmtEnable.SwLmtDisable;
                        }
                        this.DT.Rows.Add(row10);
                        row10 = this.DT.NewRow();
                        row10[0] = "SLMTN React";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row10[1] = this.m_Axis.SwMelReact;
                            }
                            else
                            {
                                // Both reactions fall back to SwLmtReactSlowDown from the shared
                                // SwLmtReact enum.
                                row10[1] = SwLmtReact.SwLmtReactSlowDown;
                            }
                        }
                        else
                        {
                            row10[1] = SwLmtReact.SwLmtReactSlowDown;
                        }
                        this.DT.Rows.Add(row10);
                        row10 = this.DT.NewRow();
                        row10[0] = "SLMTP React";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row10[1] = this.m_Axis.SwPelReact;
                            }
                            else
                            {
                                row10[1] = SwLmtReact.SwLmtReactSlowDown;
                            }
                        }
                        else
                        {
                            row10[1] = SwLmtReact.SwLmtReactSlowDown;
                        }
                        this.DT.Rows.Add(row10);
                        row10 = this.DT.NewRow();
                        row10[0] = "SLMTN Value";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // The limit values use Convert.ToInt32, which keeps the sign, so a
                                // negative limit is shown as a negative number. The tolerance
                                // values further down use Convert.ToUInt32, so only they throw
                                // OverflowException for a negative value. A live value outside int
                                // range throws here too.
                                row10[1] = Convert.ToInt32(this.m_Axis.SwMelValue);
                            }
                            else
                            {
                                // Both limit values fall back to the string "0", while the live
                                // branch stores an int.
                                row10[1] = "0";
                            }
                        }
                        else
                        {
                            row10[1] = "0";
                        }
                        this.DT.Rows.Add(row10);
                        row10 = this.DT.NewRow();
                        row10[0] = "SLMTP Value";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row10[1] = Convert.ToInt32(this.m_Axis.SwPelValue);
                            }
                            else
                            {
                                row10[1] = "0";
                            }
                        }
                        else
                        {
                            row10[1] = "0";
                        }
                        this.DT.Rows.Add(row10);
                        row10 = this.DT.NewRow();
                        row10[0] = "SLMT- Tolerance Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row10[1] = this.m_Axis.SwMelToleranceEnable;
                            }
                            else
                            {
                                // Both software tolerance enables fall back to
                                // SwLmtToleranceDisable.
                                row10[1] = SwLmtToleranceEnable.SwLmtToleranceDisable;
                            }
                        }
                        else
                        {
                            row10[1] = SwLmtToleranceEnable.SwLmtToleranceDisable;
                        }
                        this.DT.Rows.Add(row10);
                        row10 = this.DT.NewRow();
                        row10[0] = "SLMT+ Tolerance Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row10[1] = this.m_Axis.SwPelToleranceEnable;
                            }
                            else
                            {
                                row10[1] = SwLmtToleranceEnable.SwLmtToleranceDisable;
                            }
                        }
                        else
                        {
                            row10[1] = SwLmtToleranceEnable.SwLmtToleranceDisable;
                        }
                        this.DT.Rows.Add(row10);
                        row10 = this.DT.NewRow();
                        row10[0] = "SLMT- Tolerance Value";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // These rows use the same unsigned conversion as the hardware
                                // tolerance values.
                                row10[1] = Convert.ToUInt32(this.m_Axis.SwMelToleranceValue);
                            }
                            else
                            {
                                // The "5000" fallback matches the HLMT tolerance values, so with
                                // no live axis the hardware and software tolerances show the same
                                // number.
                                row10[1] = "5000";
                            }
                        }
                        else
                        {
                            row10[1] = "5000";
                        }
                        this.DT.Rows.Add(row10);
                        row10 = this.DT.NewRow();
                        row10[0] = "SLMT+ Tolerance Value";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row10[1] = Convert.ToUInt32(this.m_Axis.SwPelToleranceValue);
                            }
                            else
                            {
                                row10[1] = "5000";
                            }
                        }
                        else
                        {
                            row10[1] = "5000";
                        }
                        this.DT.Rows.Add(row10);
                        break;
                    }
                    // Nine rows of homing settings. Cross distance, adjust time, offset distance
                    // and offset velocity go through DoubleToString. The switch mode, ORG logic,
                    // ORG reaction, EZ logic and reset enable are stored as enum values.
                    case "Home":
                    {
                        DataRow row11 = this.DT.NewRow();
                        row11[0] = "Home Cross Distance";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // HomeCrossDistance and, in the next row, HomeAdjustTime are both
                                // formatted by DoubleToString, even though their fallbacks are
                                // whole-number strings.
                                row11[1] = this.DoubleToString(this.m_Axis.HomeCrossDistance);
                            }
                            else
                            {
                                // The fallbacks are "100" for cross distance and "500" for adjust
                                // time, written without decimals.
                                row11[1] = "100";
                            }
                        }
                        else
                        {
                            row11[1] = "100";
                        }
                        this.DT.Rows.Add(row11);
                        row11 = this.DT.NewRow();
                        row11[0] = "Home Adjust Time";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row11[1] = this.DoubleToString(this.m_Axis.HomeAdjustTime);
                            }
                            else
                            {
                                row11[1] = "500";
                            }
                        }
                        else
                        {
                            row11[1] = "500";
                        }
                        this.DT.Rows.Add(row11);
                        row11 = this.DT.NewRow();
                        row11[0] = "Home Ex Switch Mode";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // The switch mode is stored as read; its fallback is
                                // HomeExSwitchMode.EdgeOn.
                                row11[1] = this.m_Axis.HomeExSwitchMode;
                            }
                            else
                            {
                                row11[1] = HomeExSwitchMode.EdgeOn;
                            }
                        }
                        else
                        {
                            row11[1] = HomeExSwitchMode.EdgeOn;
                        }
                        this.DT.Rows.Add(row11);
                        row11 = this.DT.NewRow();
                        row11[0] = "ORG Logic";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row11[1] = this.m_Axis.OrgLogic;
                            }
                            else
                            {
                                row11[1] = ORGLogic.ORGLogicOnLow;
                            }
                        }
                        else
                        {
                            row11[1] = ORGLogic.ORGLogicOnLow;
                        }
                        this.DT.Rows.Add(row11);
                        row11 = this.DT.NewRow();
                        row11[0] = "ORG React";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row11[1] = this.m_Axis.OrgReact;
                            }
                            else
                            {
                                // The ORG reaction fallback is the AlarmSlowDown member of the
                                // ORGReact enum; ORG logic above falls back to ORGLogicOnLow and
                                // EZ logic below falls back to EZLogic_NotInverted.
                                row11[1] = ORGReact.AlarmSlowDown;
                            }
                        }
                        else
                        {
                            row11[1] = ORGReact.AlarmSlowDown;
                        }
                        this.DT.Rows.Add(row11);
                        row11 = this.DT.NewRow();
                        row11[0] = "EZ Logic";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row11[1] = this.m_Axis.EzLogic;
                            }
                            else
                            {
                                row11[1] = EZLogic.EZLogic_NotInverted;
                            }
                        }
                        else
                        {
                            row11[1] = EZLogic.EZLogic_NotInverted;
                        }
                        this.DT.Rows.Add(row11);
                        row11 = this.DT.NewRow();
                        row11[0] = "Home Reset Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // Home Reset Enable reads HomeResetEnable, but its fallback comes
                                // from the HomeReset enum, the member None.
                                row11[1] = this.m_Axis.HomeResetEnable;
                            }
                            else
                            {
                                row11[1] = HomeReset.None;
                            }
                        }
                        else
                        {
                            row11[1] = HomeReset.None;
                        }
                        this.DT.Rows.Add(row11);
                        row11 = this.DT.NewRow();
                        // The two offset rows close the group. With no live axis, the offset
                        // distance is "0" and the offset velocity is "1000", half of the "2000"
                        // fallback used by Home Vel Low in the Home Speed group.
                        row11[0] = "Home Offset Distance";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row11[1] = this.DoubleToString(this.m_Axis.HomeOffsetDistance);
                            }
                            else
                            {
                                row11[1] = "0";
                            }
                        }
                        else
                        {
                            row11[1] = "0";
                        }
                        this.DT.Rows.Add(row11);
                        row11 = this.DT.NewRow();
                        row11[0] = "Home Offset Velocity";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row11[1] = this.DoubleToString(this.m_Axis.HomeOffsetVel);
                            }
                            else
                            {
                                row11[1] = "1000";
                            }
                        }
                        else
                        {
                            row11[1] = "1000";
                        }
                        this.DT.Rows.Add(row11);
                        break;
                    }
                    // Three rows: Backlash Enable, which falls back to BacklashDisable, then the
                    // pulse count and the velocity.
                    case "Backlash":
                    {
                        DataRow row12 = this.DT.NewRow();
                        row12[0] = "Backlash Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row12[1] = this.m_Axis.BacklashEnable;
                            }
                            else
                            {
                                row12[1] = BacklashEnable.BacklashDisable;
                            }
                        }
                        else
                        {
                            row12[1] = BacklashEnable.BacklashDisable;
                        }
                        this.DT.Rows.Add(row12);
                        row12 = this.DT.NewRow();
                        row12[0] = "Backlash Pulses";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // The pulse count and, in the next row, the velocity both use
                                // Convert.ToUInt32 and both fall back to "0". As with the
                                // tolerance rows, a negative or out-of-range live value throws
                                // OverflowException and the method exits before adding the row.
                                row12[1] = Convert.ToUInt32(this.m_Axis.BacklashPulses);
                            }
                            else
                            {
                                row12[1] = "0";
                            }
                        }
                        else
                        {
                            row12[1] = "0";
                        }
                        this.DT.Rows.Add(row12);
                        row12 = this.DT.NewRow();
                        row12[0] = "Backlash Velocity";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row12[1] = Convert.ToUInt32(this.m_Axis.BacklashVel);
                            }
                            else
                            {
                                row12[1] = "0";
                            }
                        }
                        else
                        {
                            row12[1] = "0";
                        }
                        this.DT.Rows.Add(row12);
                        break;
                    }
                    // Three rows: Vibration Enable, which falls back to VIBRADisable, then the
                    // reverse time and the forward time.
                    case "Vibration":
                    {
                        DataRow row13 = this.DT.NewRow();
                        row13[0] = "Vibration Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row13[1] = this.m_Axis.VibrationEnable;
                            }
                            else
                            {
                                row13[1] = VIBRAEnable.VIBRADisable;
                            }
                        }
                        else
                        {
                            row13[1] = VIBRAEnable.VIBRADisable;
                        }
                        this.DT.Rows.Add(row13);
                        row13 = this.DT.NewRow();
                        row13[0] = "Vibration Reverse Time";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // Both vibration times are unsigned conversions with a "0"
                                // fallback, so a fractional live time is rounded to the nearest
                                // whole number, with ties going to the even one.
                                row13[1] = Convert.ToUInt32(this.m_Axis.VibrationReverseTime);
                            }
                            else
                            {
                                row13[1] = "0";
                            }
                        }
                        else
                        {
                            row13[1] = "0";
                        }
                        this.DT.Rows.Add(row13);
                        row13 = this.DT.NewRow();
                        row13[0] = "Vibration Forward Time";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row13[1] = Convert.ToUInt32(this.m_Axis.VibrationForwardTime);
                            }
                            else
                            {
                                row13[1] = "0";
                            }
                        }
                        else
                        {
                            row13[1] = "0";
                        }
                        this.DT.Rows.Add(row13);
                        break;
                    }
                    // Five rows for the external drive: master source, select enable, pulse-in
                    // mode, pulse number and preset number.
                    case "External Drive":
                    {
                        DataRow row14 = this.DT.NewRow();
                        row14[0] = "Ext Master Src";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row14[1] = this.m_Axis.ExtMasterSrc;
                            }
                            else
                            {
                                // The enum fallbacks are EXT_SIGNAL_FROM_AXIS_0 here, then
                                // ExtSelDisable and ExtPulseInModeOneTimes.
                                row14[1] = ExtMasterSrc.EXT_SIGNAL_FROM_AXIS_0;
                            }
                        }
                        else
                        {
                            row14[1] = ExtMasterSrc.EXT_SIGNAL_FROM_AXIS_0;
                        }
                        this.DT.Rows.Add(row14);
                        row14 = this.DT.NewRow();
                        row14[0] = "Ext Sel Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row14[1] = this.m_Axis.ExtSelEnable;
                            }
                            else
                            {
                                row14[1] = ExtSelEnable.ExtSelDisable;
                            }
                        }
                        else
                        {
                            row14[1] = ExtSelEnable.ExtSelDisable;
                        }
                        this.DT.Rows.Add(row14);
                        row14 = this.DT.NewRow();
                        row14[0] = "Ext Pulse In Mode";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row14[1] = this.m_Axis.ExtPulseInMode;
                            }
                            else
                            {
                                row14[1] = ExtPulseInMode.ExtPulseInModeOneTimes;
                            }
                        }
                        else
                        {
                            row14[1] = ExtPulseInMode.ExtPulseInModeOneTimes;
                        }
                        this.DT.Rows.Add(row14);
                        row14 = this.DT.NewRow();
                        row14[0] = "Ext Pulse Num";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // Ext Pulse Num and Ext Preset Num are unsigned conversions; both
                                // fall back to "1", not "0" as most count fallbacks in this method
                                // do.
                                row14[1] = Convert.ToUInt32(this.m_Axis.ExtPulseNum);
                            }
                            else
                            {
                                row14[1] = "1";
                            }
                        }
                        else
                        {
                            row14[1] = "1";
                        }
                        this.DT.Rows.Add(row14);
                        row14 = this.DT.NewRow();
                        row14[0] = "Ext Preset Num";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row14[1] = Convert.ToUInt32(this.m_Axis.ExtPresetNum);
                            }
                            else
                            {
                                row14[1] = "1";
                            }
                        }
                        else
                        {
                            row14[1] = "1";
                        }
                        this.DT.Rows.Add(row14);
                        break;
                    }
                    // Three rows: AuxOut Enable, AuxOut Time and GenDo Enable. The two enables
                    // fall back to AuxOutDisable and GenDoDisable.
                    case "Aux/Gen Output":
                    {
                        DataRow row15 = this.DT.NewRow();
                        row15[0] = "AuxOut Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row15[1] = this.m_Axis.AuxOutEnable;
                            }
                            else
                            {
                                row15[1] = AuxOutEnable.AuxOutDisable;
                            }
                        }
                        else
                        {
                            row15[1] = AuxOutEnable.AuxOutDisable;
                        }
                        this.DT.Rows.Add(row15);
                        row15 = this.DT.NewRow();
                        row15[0] = "AuxOut Time";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // AuxOut Time is an unsigned conversion whose fallback is "1".
                                row15[1] = Convert.ToUInt32(this.m_Axis.AuxOutTime);
                            }
                            else
                            {
                                row15[1] = "1";
                            }
                        }
                        else
                        {
                            row15[1] = "1";
                        }
                        this.DT.Rows.Add(row15);
                        row15 = this.DT.NewRow();
                        row15[0] = "GenDo Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row15[1] = this.m_Axis.GenDoEnable;
                            }
                            else
                            {
                                row15[1] = GenDoEnable.GenDoDisable;
                            }
                        }
                        else
                        {
                            row15[1] = GenDoEnable.GenDoDisable;
                        }
                        this.DT.Rows.Add(row15);
                        break;
                    }
                    // Seven rows for the comparator: enable, source, method, pulse mode, pulse
                    // logic, pulse width and extended pulse width. The first six store enum values
                    // as read.
                    case "Comparator":
                    {
                        DataRow row16 = this.DT.NewRow();
                        row16[0] = "Compare Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row16[1] = this.m_Axis.CompareEnable;
                            }
                            else
                            {
                                row16[1] = CmpEnable.CmpDisable;
                            }
                        }
                        else
                        {
                            row16[1] = CmpEnable.CmpDisable;
                        }
                        this.DT.Rows.Add(row16);
                        row16 = this.DT.NewRow();
                        row16[0] = "Compare Source";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // The enum fallbacks are CmpDisable above,
                                // CmpSourceCommandPosition here, then CmpDataGreaterThanTable,
                                // CMP_PULSE, CmpPulseLogicOnLow and CP_5us.
                                row16[1] = this.m_Axis.CompareSource;
                            }
                            else
                            {
                                row16[1] = CmpSource.CmpSourceCommandPosition;
                            }
                        }
                        else
                        {
                            row16[1] = CmpSource.CmpSourceCommandPosition;
                        }
                        this.DT.Rows.Add(row16);
                        row16 = this.DT.NewRow();
                        row16[0] = "Compare Method";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row16[1] = this.m_Axis.CompareMethod;
                            }
                            else
                            {
                                row16[1] = CmpMethod.CmpDataGreaterThanTable;
                            }
                        }
                        else
                        {
                            row16[1] = CmpMethod.CmpDataGreaterThanTable;
                        }
                        this.DT.Rows.Add(row16);
                        row16 = this.DT.NewRow();
                        row16[0] = "Compare Pulse Mode";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row16[1] = this.m_Axis.ComparePulseMode;
                            }
                            else
                            {
                                row16[1] = CmpPulseMode.CMP_PULSE;
                            }
                        }
                        else
                        {
                            row16[1] = CmpPulseMode.CMP_PULSE;
                        }
                        this.DT.Rows.Add(row16);
                        row16 = this.DT.NewRow();
                        row16[0] = "Compare Pulse Logic";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row16[1] = this.m_Axis.ComparePulseLogic;
                            }
                            else
                            {
                                row16[1] = CmpPulseLogic.CmpPulseLogicOnLow;
                            }
                        }
                        else
                        {
                            row16[1] = CmpPulseLogic.CmpPulseLogicOnLow;
                        }
                        this.DT.Rows.Add(row16);
                        row16 = this.DT.NewRow();
                        row16[0] = "Compare Pulse Width";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row16[1] = this.m_Axis.ComparePulseWidth;
                            }
                            else
                            {
                                row16[1] = CmpPulseWidth.CP_5us;
                            }
                        }
                        else
                        {
                            row16[1] = CmpPulseWidth.CP_5us;
                        }
                        this.DT.Rows.Add(row16);
                        row16 = this.DT.NewRow();
                        row16[0] = "Compare Pulse Width Ex";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // Compare Pulse Width Ex stores a uint from Convert.ToUInt32 in
                                // the live branch.
                                row16[1] = Convert.ToUInt32(this.m_Axis.ComparePulseWidthEx);
                            }
                            else
                            {
                                // This fallback is the int literal 0 rather than a string, so the
                                // boxed value is uint in one branch and int in the other.
                                row16[1] = 0;
                            }
                        }
                        else
                        {
                            row16[1] = 0;
                        }
                        this.DT.Rows.Add(row16);
                        break;
                    }

                    // Eight rows: Latch Enable, Latch Logic, Latch Buf Enable, Latch Buf Min Dist,
                    // Latch Buf Event Num, Latch Buf Source, Latch Buf AxisID and Latch Buf Edge.
                    case "Latch":
                    {
                        DataRow row17 = this.DT.NewRow();
                        row17[0] = "Latch Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row17[1] = this.m_Axis.LatchEnable;
                            }
                            else
                            {
                                // The enable, logic and buffer-enable rows fall back to
                                // LatchDisable, LatchLogicOnLow and LatchBufDisable.
                                row17[1] = LatchEnable.LatchDisable;
                            }
                        }
                        else
                        {
                            row17[1] = LatchEnable.LatchDisable;
                        }
                        this.DT.Rows.Add(row17);
                        row17 = this.DT.NewRow();
                        row17[0] = "Latch Logic";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row17[1] = this.m_Axis.LatchLogic;
                            }
                            else
                            {
                                row17[1] = LatchLogic.LatchLogicOnLow;
                            }
                        }
                        else
                        {
                            row17[1] = LatchLogic.LatchLogicOnLow;
                        }
                        this.DT.Rows.Add(row17);
                        row17 = this.DT.NewRow();
                        row17[0] = "Latch Buf Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row17[1] = this.m_Axis.LatchBufEnable;
                            }
                            else
                            {
                                row17[1] = LatchBufEnable.LatchBufDisable;
                            }
                        }
                        else
                        {
                            row17[1] = LatchBufEnable.LatchBufDisable;
                        }
                        this.DT.Rows.Add(row17);
                        row17 = this.DT.NewRow();
                        row17[0] = "Latch Buf Min Dist";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // The minimum distance is stored as a uint, and its fallbacks
                                // below are the integer 0.
                                row17[1] = Convert.ToUInt32(this.m_Axis.LatchBufMinDist);
                            }
                            else
                            {
                                row17[1] = 0;
                            }
                        }
                        else
                        {
                            row17[1] = 0;
                        }
                        // The value just stored is read back and tested before the row is added.
                        // Only the live branch can reach uint.MaxValue (4294967295), because the
                        // fallback is 0. Convert.ToUInt32 accepts the boxed uint, and also its
                        // numeric string form if DT's column stores text.
                        if (Convert.ToUInt32(row17[1]) == uint.MaxValue)
                        {
                            // When the test matches, the number is replaced by the text
                            // "NOT_SUPPORT", so this one row can hold a string while its fallback
                            // holds the integer 0.
                            row17[1] = "NOT_SUPPORT";
                        }
                        this.DT.Rows.Add(row17);
                        row17 = this.DT.NewRow();
                        row17[0] = "Latch Buf Event Num";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // Latch Buf Event Num uses the same unsigned conversion and
                                // integer 0 fallback; the uint.MaxValue replacement above applies
                                // only to the minimum-distance row.
                                row17[1] = Convert.ToUInt32(this.m_Axis.LatchBufEventNum);
                            }
                            else
                            {
                                row17[1] = 0;
                            }
                        }
                        else
                        {
                            row17[1] = 0;
                        }
                        this.DT.Rows.Add(row17);
                        row17 = this.DT.NewRow();
                        row17[0] = "Latch Buf Source";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // Source and axis rows store enum values, with fallbacks
                                // SRC_COMMAND_POSITION from LatchBufSource and LATCH_BUF_AX0; the
                                // edge row falls back to LatchBufRisingEdge.
                                row17[1] = this.m_Axis.LatchBufSource;
                            }
                            else
                            {
                                row17[1] = LatchBufSource.SRC_COMMAND_POSITION;
                            }
                        }
                        else
                        {
                            row17[1] = LatchBufSource.SRC_COMMAND_POSITION;
                        }
                        this.DT.Rows.Add(row17);
                        row17 = this.DT.NewRow();
                        row17[0] = "Latch Buf AxisID";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row17[1] = this.m_Axis.LatchBufAxisID;
                            }
                            else
                            {
                                row17[1] = LatchBufAxisID.LATCH_BUF_AX0;
                            }
                        }
                        else
                        {
                            row17[1] = LatchBufAxisID.LATCH_BUF_AX0;
                        }
                        this.DT.Rows.Add(row17);
                        row17 = this.DT.NewRow();
                        row17[0] = "Latch Buf Edge";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row17[1] = this.m_Axis.LatchBufEdge;
                            }
                            else
                            {
                                row17[1] = LatchBufEdge.LatchBufRisingEdge;
                            }
                        }
                        else
                        {
                            row17[1] = LatchBufEdge.LatchBufRisingEdge;
                        }
                        this.DT.Rows.Add(row17);
                        break;
                    }
                    // Seven rows for Cam DO: enable, logic, compare source, mode, direction, then
                    // the low and high limits.
                    case "Cam DO":
                    {
                        DataRow row18 = this.DT.NewRow();
                        row18[0] = "CamDO Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row18[1] = this.m_Axis.CamDOEnable;
                            }
                            else
                            {
                                // The enum fallbacks are CamDODisable here, then CamDOLogicOnLow,
                                // SRC_COMMAND_POSITION from CamDOCmpSrc, CamDOByPosition and
                                // CamDodirPositive.
                                row18[1] = CamDOEnable.CamDODisable;
                            }
                        }
                        else
                        {
                            row18[1] = CamDOEnable.CamDODisable;
                        }
                        this.DT.Rows.Add(row18);
                        row18 = this.DT.NewRow();
                        row18[0] = "CamDO Logic";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row18[1] = this.m_Axis.CamDOLogic;
                            }
                            else
                            {
                                row18[1] = CamDOLogic.CamDOLogicOnLow;
                            }
                        }
                        else
                        {
                            row18[1] = CamDOLogic.CamDOLogicOnLow;
                        }
                        this.DT.Rows.Add(row18);
                        row18 = this.DT.NewRow();
                        row18[0] = "CamDO Compare Source";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row18[1] = this.m_Axis.CamDOCmpSrc;
                            }
                            else
                            {
                                row18[1] = CamDOCmpSrc.SRC_COMMAND_POSITION;
                            }
                        }
                        else
                        {
                            row18[1] = CamDOCmpSrc.SRC_COMMAND_POSITION;
                        }
                        this.DT.Rows.Add(row18);
                        row18 = this.DT.NewRow();
                        row18[0] = "CamDO Mode";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row18[1] = this.m_Axis.CamDOMode;
                            }
                            else
                            {
                                row18[1] = CamDOMode.CamDOByPosition;
                            }
                        }
                        else
                        {
                            row18[1] = CamDOMode.CamDOByPosition;
                        }
                        this.DT.Rows.Add(row18);
                        row18 = this.DT.NewRow();
                        row18[0] = "CamDO Direction";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row18[1] = this.m_Axis.CamDODir;
                            }
                            else
                            {
                                row18[1] = CamDODir.CamDodirPositive;
                            }
                        }
                        else
                        {
                            row18[1] = CamDODir.CamDodirPositive;
                        }
                        this.DT.Rows.Add(row18);
                        row18 = this.DT.NewRow();
                        row18[0] = "CamDO Low Limit";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // Both limits use Convert.ToInt32, so negative positions keep
                                // their sign; a value outside int range throws OverflowException.
                                row18[1] = Convert.ToInt32(this.m_Axis.CamDOLoLimit);
                            }
                            else
                            {
                                // The low-limit fallback is the integer 0, not the string "0".
                                row18[1] = 0;
                            }
                        }
                        else
                        {
                            row18[1] = 0;
                        }
                        this.DT.Rows.Add(row18);
                        row18 = this.DT.NewRow();
                        row18[0] = "CamDO High Limit";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row18[1] = Convert.ToInt32(this.m_Axis.CamDOHiLimit);
                            }
                            else
                            {
                                // The high-limit fallback is the int literal 0xffff, 65535 in
                                // decimal, so with no live axis the two limits read 0 and 65535
                                // and both cells hold ints.
                                row18[1] = 0xffff;
                            }
                        }
                        else
                        {
                            row18[1] = 0xffff;
                        }
                        this.DT.Rows.Add(row18);
                        break;
                    }
                    // A single row, Simulate Start Source, stored as the enum value read from the
                    // axis.
                    case "Simulate Start":
                    {
                        DataRow row19 = this.DT.NewRow();
                        row19[0] = "Simulate Start Source";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row19[1] = this.m_Axis.SimStartSource;
                            }
                            else
                            {
                                // The fallback is SimStartSrcDisable.
                                row19[1] = SimStartSource.SimStartSrcDisable;
                            }
                        }
                        else
                        {
                            row19[1] = SimStartSource.SimStartSrcDisable;
                        }
                        this.DT.Rows.Add(row19);
                        break;
                    }
                    // IN1 Stop and the IN2, IN4 and IN5 cases after it share one layout of three
                    // rows (enable, logic and reaction), each with its own enum types.
                    case "IN1 Stop":
                    {
                        DataRow row20 = this.DT.NewRow();
                        row20[0] = "IN1 Stop Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row20[1] = this.m_Axis.IN1StopEnable;
                            }
                            else
                            {
                                // Fallbacks for this group are IN1StopDisable, then
                                // IN1StopLogicNotInverted and IN1StopReact.DEC_TO_STOP.
                                row20[1] = IN1StopEnable.IN1StopDisable;
                            }
                        }
                        else
                        {
                            row20[1] = IN1StopEnable.IN1StopDisable;
                        }
                        this.DT.Rows.Add(row20);
                        row20 = this.DT.NewRow();
                        row20[0] = "IN1 Stop Logic";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row20[1] = this.m_Axis.IN1StopLogic;
                            }
                            else
                            {
                                row20[1] = IN1StopLogic.IN1StopLogicNotInverted;
                            }
                        }
                        else
                        {
                            row20[1] = IN1StopLogic.IN1StopLogicNotInverted;
                        }
                        this.DT.Rows.Add(row20);
                        row20 = this.DT.NewRow();
                        row20[0] = "IN1 Stop React";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row20[1] = this.m_Axis.IN1StopReact;
                            }
                            else
                            {
                                row20[1] = IN1StopReact.DEC_TO_STOP;
                            }
                        }
                        else
                        {
                            row20[1] = IN1StopReact.DEC_TO_STOP;
                        }
                        this.DT.Rows.Add(row20);
                        break;
                    }
                    // Same three-row layout as IN1 Stop, reading the IN2 properties; the fallbacks
                    // are IN2StopDisable, IN2StopLogicNotInverted and IN2StopReact.DEC_TO_STOP.
                    case "IN2 Stop":
                    {
                        DataRow row21 = this.DT.NewRow();
                        row21[0] = "IN2 Stop Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row21[1] = this.m_Axis.IN2StopEnable;
                            }
                            else
                            {
                                row21[1] = IN2StopEnable.IN2StopDisable;
                            }
                        }
                        else
                        {
                            row21[1] = IN2StopEnable.IN2StopDisable;
                        }
                        this.DT.Rows.Add(row21);
                        row21 = this.DT.NewRow();
                        row21[0] = "IN2 Stop Logic";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row21[1] = this.m_Axis.IN2StopLogic;
                            }
                            else
                            {
                                row21[1] = IN2StopLogic.IN2StopLogicNotInverted;
                            }
                        }
                        else
                        {
                            row21[1] = IN2StopLogic.IN2StopLogicNotInverted;
                        }
                        this.DT.Rows.Add(row21);
                        row21 = this.DT.NewRow();
                        row21[0] = "IN2 Stop React";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row21[1] = this.m_Axis.IN2StopReact;
                            }
                            else
                            {
                                row21[1] = IN2StopReact.DEC_TO_STOP;
                            }
                        }
                        else
                        {
                            row21[1] = IN2StopReact.DEC_TO_STOP;
                        }
                        this.DT.Rows.Add(row21);
                        break;
                    }
                    // Same layout again for IN4, with fallbacks IN4StopDisable,
                    // IN4StopLogicNotInverted and IN4StopReact.DEC_TO_STOP.
                    case "IN4 Stop":
                    {
                        DataRow row22 = this.DT.NewRow();
                        row22[0] = "IN4 Stop Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row22[1] = this.m_Axis.IN4StopEnable;
                            }
                            else
                            {
                                row22[1] = IN4StopEnable.IN4StopDisable;
                            }
                        }
                        else
                        {
                            row22[1] = IN4StopEnable.IN4StopDisable;
                        }
                        this.DT.Rows.Add(row22);
                        row22 = this.DT.NewRow();
                        row22[0] = "IN4 Stop Logic";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row22[1] = this.m_Axis.IN4StopLogic;
                            }
                            else
                            {
                                row22[1] = IN4StopLogic.IN4StopLogicNotInverted;
                            }
                        }
                        else
                        {
                            row22[1] = IN4StopLogic.IN4StopLogicNotInverted;
                        }
                        this.DT.Rows.Add(row22);
                        row22 = this.DT.NewRow();
                        row22[0] = "IN4 Stop React";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row22[1] = this.m_Axis.IN4StopReact;
                            }
                            else
                            {
                                row22[1] = IN4StopReact.DEC_TO_STOP;
                            }
                        }
                        else
                        {
                            row22[1] = IN4StopReact.DEC_TO_STOP;
                        }
                        this.DT.Rows.Add(row22);
                        break;
                    }
                    // Same layout for IN5, with fallbacks IN5StopDisable, IN5StopLogicNotInverted
                    // and IN5StopReact.DEC_TO_STOP.
                    case "IN5 Stop":
                    {
                        DataRow row23 = this.DT.NewRow();
                        row23[0] = "IN5 Stop Enable";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row23[1] = this.m_Axis.IN5StopEnable;
                            }
                            else
                            {
                                row23[1] = IN5StopEnable.IN5StopDisable;
                            }
                        }
                        else
                        {
                            row23[1] = IN5StopEnable.IN5StopDisable;
                        }
                        this.DT.Rows.Add(row23);
                        row23 = this.DT.NewRow();
                        row23[0] = "IN5 Stop Logic";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row23[1] = this.m_Axis.IN5StopLogic;
                            }
                            else
                            {
                                row23[1] = IN5StopLogic.IN5StopLogicNotInverted;
                            }
                        }
                        else
                        {
                            row23[1] = IN5StopLogic.IN5StopLogicNotInverted;
                        }
                        this.DT.Rows.Add(row23);
                        row23 = this.DT.NewRow();
                        row23[0] = "IN5 Stop React";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row23[1] = this.m_Axis.IN5StopReact;
                            }
                            else
                            {
                                row23[1] = IN5StopReact.DEC_TO_STOP;
                            }
                        }
                        else
                        {
                            row23[1] = IN5StopReact.DEC_TO_STOP;
                        }
                        this.DT.Rows.Add(row23);
                        break;
                    }
                    // Eight rows of input filter times, in this order: ALM, LMT+, LMT-, IN1, IN2,
                    // ORG, IN4 and IN5. The ORG row sits between IN2 and IN4 rather than with the
                    // limit inputs. Each live value is stored as read, without conversion.
                    case "DI Filter":
                    {
                        DataRow row24 = this.DT.NewRow();
                        row24[0] = "ALM Filter Time";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row24[1] = this.m_Axis.ALMFilterTime;
                            }
                            else
                            {
                                row24[1] = DIFilterTime.DIFilterTimeFive;
                            }
                        }
                        else
                        {
                            row24[1] = DIFilterTime.DIFilterTimeFive;
                        }
                        this.DT.Rows.Add(row24);
                        row24 = this.DT.NewRow();
                        row24[0] = "LMT+ Filter Time";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // LMT+ and LMT- read LMTPFilterTime and LMTNFilterTime; P pairs
                                // with the plus label and N with the minus label.
                                row24[1] = this.m_Axis.LMTPFilterTime;
                            }
                            else
                            {
                                row24[1] = DIFilterTime.DIFilterTimeFive;
                            }
                        }
                        else
                        {
                            row24[1] = DIFilterTime.DIFilterTimeFive;
                        }
                        this.DT.Rows.Add(row24);
                        row24 = this.DT.NewRow();
                        row24[0] = "LMT- Filter Time";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row24[1] = this.m_Axis.LMTNFilterTime;
                            }
                            else
                            {
                                row24[1] = DIFilterTime.DIFilterTimeFive;
                            }
                        }
                        else
                        {
                            row24[1] = DIFilterTime.DIFilterTimeFive;
                        }
                        this.DT.Rows.Add(row24);
                        row24 = this.DT.NewRow();
                        row24[0] = "IN1 Filter Time";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // Like every row of this group, the IN1 row falls back to
                                // DIFilterTimeFive from the shared DIFilterTime enum.
                                row24[1] = this.m_Axis.IN1FilterTime;
                            }
                            else
                            {
                                row24[1] = DIFilterTime.DIFilterTimeFive;
                            }
                        }
                        else
                        {
                            row24[1] = DIFilterTime.DIFilterTimeFive;
                        }
                        this.DT.Rows.Add(row24);
                        row24 = this.DT.NewRow();
                        row24[0] = "IN2 Filter Time";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row24[1] = this.m_Axis.IN2FilterTime;
                            }
                            else
                            {
                                row24[1] = DIFilterTime.DIFilterTimeFive;
                            }
                        }
                        else
                        {
                            row24[1] = DIFilterTime.DIFilterTimeFive;
                        }
                        this.DT.Rows.Add(row24);
                        row24 = this.DT.NewRow();
                        row24[0] = "ORG Filter Time";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // The ORG filter row reads ORGFilterTime; it is the only filter
                                // row not tied to a limit, alarm or numbered input.
                                row24[1] = this.m_Axis.ORGFilterTime;
                            }
                            else
                            {
                                row24[1] = DIFilterTime.DIFilterTimeFive;
                            }
                        }
                        else
                        {
                            row24[1] = DIFilterTime.DIFilterTimeFive;
                        }
                        this.DT.Rows.Add(row24);
                        row24 = this.DT.NewRow();
                        row24[0] = "IN4 Filter Time";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row24[1] = this.m_Axis.IN4FilterTime;
                            }
                            else
                            {
                                row24[1] = DIFilterTime.DIFilterTimeFive;
                            }
                        }
                        else
                        {
                            row24[1] = DIFilterTime.DIFilterTimeFive;
                        }
                        this.DT.Rows.Add(row24);
                        row24 = this.DT.NewRow();
                        row24[0] = "IN5 Filter Time";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row24[1] = this.m_Axis.IN5FilterTime;
                            }
                            else
                            {
                                row24[1] = DIFilterTime.DIFilterTimeFive;
                            }
                        }
                        else
                        {
                            row24[1] = DIFilterTime.DIFilterTimeFive;
                        }
                        this.DT.Rows.Add(row24);
                        break;
                    }

                    // Six rows of jog settings: VL time, low and high velocity, acceleration,
                    // deceleration and jerk.
                    case "Jog":
                    {
                        DataRow row25 = this.DT.NewRow();
                        row25[0] = "Jog VLTime";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // Jog VLTime goes through Convert.ToUInt32 rather than
                                // DoubleToString, so it shows as a whole number. A fractional
                                // source is rounded to the nearest whole number, ties to even, and
                                // a negative source throws OverflowException.
                                row25[1] = Convert.ToUInt32(this.m_Axis.JogVLTime);
                            }
                            else
                            {
                                row25[1] = "0";
                            }
                        }
                        else
                        {
                            row25[1] = "0";
                        }
                        this.DT.Rows.Add(row25);
                        row25 = this.DT.NewRow();
                        row25[0] = "Jog Vel Low";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // The velocities, acceleration, deceleration and jerk go through
                                // DoubleToString. Their fallbacks (2000, 8000, 10000, 10000 and 0)
                                // have the same values as the Speed Pattern defaults for Vel Low,
                                // Vel High, Acc, Dec and Jerk, but are written without the ".00"
                                // decimals.
                                row25[1] = this.DoubleToString(this.m_Axis.JogVelLow);
                            }
                            else
                            {
                                row25[1] = "2000";
                            }
                        }
                        else
                        {
                            row25[1] = "2000";
                        }
                        this.DT.Rows.Add(row25);
                        row25 = this.DT.NewRow();
                        row25[0] = "Jog Vel High";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row25[1] = this.DoubleToString(this.m_Axis.JogVelHigh);
                            }
                            else
                            {
                                row25[1] = "8000";
                            }
                        }
                        else
                        {
                            row25[1] = "8000";
                        }
                        this.DT.Rows.Add(row25);
                        row25 = this.DT.NewRow();
                        row25[0] = "Jog Acc";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row25[1] = this.DoubleToString(this.m_Axis.JogAcc);
                            }
                            else
                            {
                                row25[1] = "10000";
                            }
                        }
                        else
                        {
                            row25[1] = "10000";
                        }
                        this.DT.Rows.Add(row25);
                        row25 = this.DT.NewRow();
                        row25[0] = "Jog Dec";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row25[1] = this.DoubleToString(this.m_Axis.JogDec);
                            }
                            else
                            {
                                row25[1] = "10000";
                            }
                        }
                        else
                        {
                            row25[1] = "10000";
                        }
                        this.DT.Rows.Add(row25);
                        row25 = this.DT.NewRow();
                        row25[0] = "Jog Jerk";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row25[1] = this.DoubleToString(this.m_Axis.JogJerk);
                            }
                            else
                            {
                                row25[1] = "0";
                            }
                        }
                        else
                        {
                            row25[1] = "0";
                        }
                        this.DT.Rows.Add(row25);
                        break;
                    }
                    // Five rows of homing speeds, read from HomeVelLow, HomeVelHigh, HomeAcc,
                    // HomeDec and HomeJerk, each formatted by DoubleToString.
                    case "Home Speed":
                    {
                        DataRow row26 = this.DT.NewRow();
                        row26[0] = "Home Vel Low";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                // The fallbacks "2000", "8000", "10000", "10000" and "0" are the
                                // same literals the Jog group uses.
                                row26[1] = this.DoubleToString(this.m_Axis.HomeVelLow);
                            }
                            else
                            {
                                row26[1] = "2000";
                            }
                        }
                        else
                        {
                            row26[1] = "2000";
                        }
                        this.DT.Rows.Add(row26);
                        row26 = this.DT.NewRow();
                        row26[0] = "Home Vel High";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row26[1] = this.DoubleToString(this.m_Axis.HomeVelHigh);
                            }
                            else
                            {
                                row26[1] = "8000";
                            }
                        }
                        else
                        {
                            row26[1] = "8000";
                        }
                        this.DT.Rows.Add(row26);
                        row26 = this.DT.NewRow();
                        row26[0] = "Home Acc";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row26[1] = this.DoubleToString(this.m_Axis.HomeAcc);
                            }
                            else
                            {
                                row26[1] = "10000";
                            }
                        }
                        else
                        {
                            row26[1] = "10000";
                        }
                        this.DT.Rows.Add(row26);
                        row26 = this.DT.NewRow();
                        row26[0] = "Home Dec";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row26[1] = this.DoubleToString(this.m_Axis.HomeDec);
                            }
                            else
                            {
                                row26[1] = "10000";
                            }
                        }
                        else
                        {
                            row26[1] = "10000";
                        }
                        this.DT.Rows.Add(row26);
                        row26 = this.DT.NewRow();
                        row26[0] = "Home Jerk";
                        if ((this.m_Axis != null) && (this.m_Axis.MotionDevice != null))
                        {
                            if (this.m_Axis.Handle != IntPtr.Zero)
                            {
                                row26[1] = this.DoubleToString(this.m_Axis.HomeJerk);
                            }
                            else
                            {
                                row26[1] = "0";
                            }
                        }
                        else
                        {
                            row26[1] = "0";
                        }
                        this.DT.Rows.Add(row26);
                        // This is the last case in the switch. A new group needs its own case
                        // label matching the node text exactly, its own rows appended to DT, and
                        // its own break.
                        break;
                    }
                }
            }
        }
    }
}
