/*
 * Handles three Apply buttons on the analog-output module tab: changing a channel's output range,
 * writing an output value, and writing a startup value. The range and startup handlers follow one
 * sequence through drabetix: request device state 0x02 with retries, poll until the slave reports
 * it, write SDO subentries of object 0x2180 plus the channel number, then request state 0x08 and
 * poll again. The output-value handler does not change state; it writes through the entries of the
 * module's first RxPDO instead. All three read the selected tree node, the range combo box and the
 * channel list view lvModule_AOH, whose columns hold value text, raw hex, range name, startup text
 * and current text. The range handler also keeps nodeModule.AOOutputRange in step with what it
 * wrote.
 */
using System;
using System.Text;
using System.Windows.Forms;
using EtherCATClassLibrary;
using System.Runtime.InteropServices;

namespace EtherCATClassLibrary
{
    internal partial class ECATUCTabModule : UserControl
    {
        /// <summary>
        /// Changes the output range of the selected channel, or of every channel when
        /// cb_AOH_AllfollowCH0 is checked, then redraws each changed channel's list row in the new
        /// range.
        /// </summary>
        private void bt_AOH_ApplyChannel_Click(object sender, EventArgs e)
        {
            // Acts as a success flag: once a step fails it turns false, later device writes are
            // skipped and the final "done" box is not shown, but the slave is still asked back to
            // state 0x08 at the end.
            bool fg_MessageBox = true;

            // Only module nodes are handled; for any other selected node the click does nothing.
            // Because the type name is compared as a string, a subclass of EtherCATNode_Module
            // would also be turned away.
            Type type = m_TreeView.SelectedNode.GetType();
            if (type.Name != "EtherCATNode_Module")
                return;

            EtherCATNode_Module nodeModule = m_TreeView.SelectedNode as EtherCATNode_Module;
            // The module's tree parent supplies the NIC index, alias and position used for every
            // device call below.
            EtherCATNode_Slave nodeSlave = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
            TreeNode nodeMaster = m_TreeView.SelectedNode.Parent.Parent;

            // The trackbar works in thousandths of a volt or milliamp, so ±10 V becomes
            // -10000..10000. A selected index outside 0..5 leaves the bounds and labels as they
            // were.
            if (cb_AOH_OutputRange.SelectedIndex == 0) // -10..10v
            {
                lb_trackbarAOHMin.Text = "-10 V";
                lb_trackbarAOHMax.Text = "10 V";
                trackBarAOH.Minimum = -10000;
                trackBarAOH.Maximum = 10000;
            }
            else if (cb_AOH_OutputRange.SelectedIndex == 1) // -5..5v
            {
                lb_trackbarAOHMin.Text = "-5 V";
                lb_trackbarAOHMax.Text = "5 V";
                trackBarAOH.Minimum = -5000;
                trackBarAOH.Maximum = 5000;
            }
            else if (cb_AOH_OutputRange.SelectedIndex == 2) // 0..10v
            {
                lb_trackbarAOHMin.Text = "0 V";
                lb_trackbarAOHMax.Text = "10 V";
                trackBarAOH.Minimum = 0;
                trackBarAOH.Maximum = 10000;
            }
            else if (cb_AOH_OutputRange.SelectedIndex == 3) // 0..5v
            {
                lb_trackbarAOHMin.Text = "0 V";
                lb_trackbarAOHMax.Text = "5 V";
                trackBarAOH.Minimum = 0;
                trackBarAOH.Maximum = 5000;
            }
            else if (cb_AOH_OutputRange.SelectedIndex == 4) // 0..20mA
            {
                lb_trackbarAOHMin.Text = "0 mA";
                lb_trackbarAOHMax.Text = "20 mA";
                trackBarAOH.Minimum = 0;
                trackBarAOH.Maximum = 20000;
            }
            else if (cb_AOH_OutputRange.SelectedIndex == 5) // 4..20mA
            {
                lb_trackbarAOHMin.Text = "4 mA";
                lb_trackbarAOHMax.Text = "20 mA";
                trackBarAOH.Minimum = 4000;
                trackBarAOH.Maximum = 20000;
            }
            // Enabled before any device access, so the value panel stays enabled even if the range
            // change later fails.
            panel_AOH_SetValue.Enabled = true;

            UInt32 sdoSize = 1;
            UInt32 sdoAbort = 0;

            UInt32 startIndex = 0;
            UInt32 endIndex = 0;
            if (cb_AOH_AllfollowCH0.Checked)
            {
                startIndex = 0;
                // The channel count comes from the first RxPDO's bit length at 16 bits per
                // channel: a 64-bit PDO gives 64 / 8 / 2 = 4, so channels 0..3 are rewritten.
                endIndex = (UInt32)(nodeModule.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength / 8 / 2;
            }
            else
            {
                // Single-channel mode takes the channel number from the combo text; UInt32.Parse
                // throws on text that is not a number.
                startIndex = UInt32.Parse(cb_AOH_ChannelIndex.Text);
                endIndex = startIndex + 1;
                // Leaves before the slave's state is touched when the chosen range already matches
                // the one stored for this channel, so nothing is written and no message appears.
                if (cb_AOH_OutputRange.SelectedIndex == nodeModule.AOOutputRange[startIndex])
                    return;
            }

            UInt32 result = 0;
            byte retry = 0;
            // Starts as one byte only as a placeholder; the switch below replaces it with two
            // bytes before any use.
            byte[] data = new byte[1] { 0 };
            IntPtr sdoBuffer = IntPtr.Zero;
            retry = 0;
            do
            {
                // Up to 11 requests for state 0x02, 10 ms apart; retry counts failed requests and
                // the loop stops at the first AECAT_RESULT_OK.
                result = drabetix.aec_SetDeviceState(nodeSlave.m_nicIndex, nodeSlave.m_alias, nodeSlave.m_position, 0x02);
                if (result != ErrorCode.AECAT_RESULT_OK)
                {
                    retry++;
                    System.Threading.Thread.Sleep(10);
                }
            } while (result != ErrorCode.AECAT_RESULT_OK && retry < 11);
            if (result != ErrorCode.AECAT_RESULT_OK)
            {
                MessageBox.Show("Change slot configuration [AO Output Range] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                fg_MessageBox = false;
            }

            byte state = 0x00;
            if (fg_MessageBox)
            {
                // This loop polls until the device reports 0x02, waiting 200 ms between reads, up
                // to 5 times.
                retry = 0;
                do
                {
                    // The return code of aec_GetDeviceState is not examined; only the state value
                    // decides. state starts at 0x00, so a first read is always taken.
                    result = drabetix.aec_GetDeviceState(nodeSlave.m_nicIndex, nodeSlave.m_alias, nodeSlave.m_position, ref state);
                    if (state != 0x02)
                    {
                        System.Threading.Thread.Sleep(200);
                        retry++;
                    }
                } while (state != 0x02 && retry < 5);
                // retry rises only on reads that did not show 0x02, so reaching 5 means five reads
                // in a row missed the state.
                if (retry >= 5)
                {
                    MessageBox.Show("Change slot configuration [AO Output Range] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    fg_MessageBox = false;
                }
            }

            if (fg_MessageBox)
            {
                // For each channel: write the range code to subindex 4, write the channel's
                // current raw output back to subindex 2, refresh the list row if the range
                // changed, then record the new range. A failed range write leaves the loop, so
                // later channels and this channel's AOOutputRange entry keep their old values.
                for (UInt32 i = startIndex; i < endIndex; i++)
                {
                    // Each range index maps to its own 16-bit code for subindex 4 and sets which
                    // trim buttons show and their labels. The buttons depend only on the selected
                    // range, so every pass sets them the same way; default behaves like case 0.
                    switch (cb_AOH_OutputRange.SelectedIndex)
                    {
                        case 0:
                            data = BitConverter.GetBytes(System.Convert.ToInt16(57));
                            bt_AOH_CaliSpanNeg.Visible = true;
                            bt_AOH_CaliZero.Visible = true;
                            bt_AOH_CaliSpanPos.Visible = true;
                            bt_AOH_CaliSpanNeg.Text = "Trim for -10 V";
                            bt_AOH_CaliZero.Text = "Trim for 0 V";
                            bt_AOH_CaliSpanPos.Text = "Trim for 10 V";
                            break;
                        case 1:
                            data = BitConverter.GetBytes(System.Convert.ToInt16(55));
                            bt_AOH_CaliSpanNeg.Visible = true;
                            bt_AOH_CaliZero.Visible = true;
                            bt_AOH_CaliSpanPos.Visible = true;
                            bt_AOH_CaliSpanNeg.Text = "Trim for -5 V";
                            bt_AOH_CaliZero.Text = "Trim for 0 V";
                            bt_AOH_CaliSpanPos.Text = "Trim for 5 V";
                            break;
                        case 2:
                            data = BitConverter.GetBytes(System.Convert.ToInt16(50));
                            bt_AOH_CaliSpanNeg.Visible = false;
                            bt_AOH_CaliZero.Visible = false;
                            bt_AOH_CaliSpanPos.Visible = true;
                            bt_AOH_CaliSpanNeg.Text = "Trim for 0 V";
                            bt_AOH_CaliZero.Text = "Trim for 5 V";
                            bt_AOH_CaliSpanPos.Text = "Trim for 10 V";
                            break;
                        case 3:
                            data = BitConverter.GetBytes(System.Convert.ToInt16(51));
                            bt_AOH_CaliSpanNeg.Visible = false;
                            bt_AOH_CaliZero.Visible = false;
                            bt_AOH_CaliSpanPos.Visible = true;
                            bt_AOH_CaliSpanNeg.Text = "Trim for 0 V";
                            bt_AOH_CaliZero.Text = "Trim for 2.5 V";
                            bt_AOH_CaliSpanPos.Text = "Trim for 5 V";
                            break;
                        case 4:
                            data = BitConverter.GetBytes(System.Convert.ToInt16(48));
                            bt_AOH_CaliSpanNeg.Visible = false;
                            bt_AOH_CaliZero.Visible = false;
                            bt_AOH_CaliSpanPos.Visible = true;
                            bt_AOH_CaliSpanNeg.Text = "Trim for 0 mA";
                            bt_AOH_CaliZero.Text = "Trim for 10 mA";
                            bt_AOH_CaliSpanPos.Text = "Trim for 20 mA";
                            break;
                        case 5:
                            data = BitConverter.GetBytes(System.Convert.ToInt16(49));
                            bt_AOH_CaliSpanNeg.Visible = true;
                            bt_AOH_CaliZero.Visible = false;
                            bt_AOH_CaliSpanPos.Visible = true;
                            bt_AOH_CaliSpanNeg.Text = "Trim for 4 mA";
                            bt_AOH_CaliZero.Text = "Trim for 12 mA";
                            bt_AOH_CaliSpanPos.Text = "Trim for 20 mA";
                            break;
                        default:
                            data = BitConverter.GetBytes(System.Convert.ToInt16(57));
                            bt_AOH_CaliSpanNeg.Visible = true;
                            bt_AOH_CaliZero.Visible = true;
                            bt_AOH_CaliSpanPos.Visible = true;
                            bt_AOH_CaliSpanNeg.Text = "Trim for -10 V";
                            bt_AOH_CaliZero.Text = "Trim for 0 V";
                            bt_AOH_CaliSpanPos.Text = "Trim for 10 V";
                            break;
                    }
                    // The native call takes an unmanaged buffer, so data is copied into one here;
                    // it is freed right after the retries, whatever their result.
                    sdoBuffer = Marshal.AllocHGlobal(data.Length);
                    Marshal.Copy(data, 0, sdoBuffer, data.Length);
                    retry = 0;
                    do
                    {
                        sdoSize = 2;
                        // The object index is 0x2180 plus the channel, so channel 3 writes 0x2183
                        // subindex 4. sdoSize is passed by reference, so it is set back to 2
                        // before every try.
                        result = drabetix.aec_SetSDOData(nodeSlave.m_nicIndex, nodeSlave.m_alias, nodeSlave.m_position, 0x2180 + i, 4, ref sdoSize, ref sdoAbort, sdoBuffer);
                        if (result != ErrorCode.AECAT_RESULT_OK)
                        {
                            retry++;
                            System.Threading.Thread.Sleep(10);
                        }
                    } while (result != ErrorCode.AECAT_RESULT_OK && retry < 11);
                    Marshal.FreeHGlobal(sdoBuffer);
                    sdoBuffer = IntPtr.Zero;
                    // On failure the API and SDO abort texts go to the log list (when one exists),
                    // the user is told, and the channel loop ends.
                    if (result != ErrorCode.AECAT_RESULT_OK)
                    {
                        ListViewItem item = new ListViewItem("[Error] Failed to set Output Range. " + ErrorCode.APIErrorString(result, nodeSlave.m_hideTab) + " " + ErrorCode.SdoAbortString(sdoAbort, nodeSlave.m_hideTab));
                        item.ForeColor = System.Drawing.Color.Red;
                        if (m_ListView != null)
                        {
                            m_ListView.Items.Add(item);
                            m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                        }
                        MessageBox.Show("Change slot configuration [AO Output Range] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        fg_MessageBox = false;
                        break;
                    }

                    // data still holds the two bytes from BitConverter, so index 1 exists. Column
                    // 2 holds text such as "0x1A2B": characters 4..5 give 0x2B for data[0] and
                    // characters 2..3 give 0x1A for data[1], so the raw value goes out low byte
                    // first.
                    data[0] = Convert.ToByte(lvModule_AOH.Items[Convert.ToInt32(i)].SubItems[2].Text.Substring(4, 2), 16);
                    data[1] = Convert.ToByte(lvModule_AOH.Items[Convert.ToInt32(i)].SubItems[2].Text.Substring(2, 2), 16);
                    sdoBuffer = Marshal.AllocHGlobal(data.Length);
                    Marshal.Copy(data, 0, sdoBuffer, data.Length);
                    retry = 0;
                    do
                    {
                        sdoSize = 2;
                        // Sends the channel's current raw value to subindex 2 of the same object;
                        // the outcome of these retries is not checked, and the row update below
                        // runs either way.
                        result = drabetix.aec_SetSDOData(nodeSlave.m_nicIndex, nodeSlave.m_alias, nodeSlave.m_position, 0x2180 + i, 2, ref sdoSize, ref sdoAbort, sdoBuffer);
                        if (result != ErrorCode.AECAT_RESULT_OK)
                        {
                            retry++;
                            System.Threading.Thread.Sleep(10);
                        }
                    } while (result != ErrorCode.AECAT_RESULT_OK && retry < 11);
                    Marshal.FreeHGlobal(sdoBuffer);
                    sdoBuffer = IntPtr.Zero;

                    // Update user interface object
                    if (cb_AOH_OutputRange.SelectedIndex != nodeModule.AOOutputRange[i])
                    {
                        UInt16 newValue16 = 0;
                        Int16 newValue = 0;
                        // The raw code from column 2 is kept and only reinterpreted. Bipolar
                        // ranges 0 and 1 parse it as signed Int16, so "0xFFFF" becomes -1; the
                        // others parse it as UInt16.
                        if (cb_AOH_OutputRange.SelectedIndex == 0 || cb_AOH_OutputRange.SelectedIndex == 1)
                            newValue = Convert.ToInt16(lvModule_AOH.Items[Convert.ToInt32(i)].SubItems[2].Text.Substring(2), 16);
                        else
                            newValue16 = Convert.ToUInt16(lvModule_AOH.Items[Convert.ToInt32(i)].SubItems[2].Text.Substring(2), 16);
                        // Each range spreads the 16-bit span over its width. For range 0, 0x4000 =
                        // 16384 gives 16384 * 20 / 65535 = 5.000. For 4..20 mA, 32767 gives 32767
                        // * 16 / 65535 + 4 = 12.000.
                        if (cb_AOH_OutputRange.SelectedIndex == 0) // -10..10v
                            tb_AOH_Value.Text = String.Format("{0:F3}", (newValue * 20.0) / 65535);
                        else if (cb_AOH_OutputRange.SelectedIndex == 1) // -5..5v
                            tb_AOH_Value.Text = String.Format("{0:F3}", (newValue * 10.0) / 65535);
                        else if (cb_AOH_OutputRange.SelectedIndex == 2) // 0..10v
                            tb_AOH_Value.Text = String.Format("{0:F3}", (newValue16 * 10.0) / 65535);
                        else if (cb_AOH_OutputRange.SelectedIndex == 3) // 0..5v
                            tb_AOH_Value.Text = String.Format("{0:F3}", (newValue16 * 5.0) / 65535);
                        else if (cb_AOH_OutputRange.SelectedIndex == 4) // 0..20mA
                            tb_AOH_Value.Text = String.Format("{0:F3}", (newValue16 * 20.0) / 65535);
                        else if (cb_AOH_OutputRange.SelectedIndex == 5) // 4..20mA
                            tb_AOH_Value.Text = String.Format("{0:F3}", (newValue16 * 16.0) / 65535 + 4.0);
                        UInt16 oldValue16 = 0;
                        string oldValueStr = "";
                        // Column 4 holds the startup value with its unit, such as "2.500 V"; the
                        // number before the first space is turned back into a raw code using the
                        // old range and then shown under the new one. Example: old range 3 (0..5
                        // V) with "2.500" gives 2.5 * 65535 / 5 = 32767.5, truncated to 32767,
                        // which under range 2 (0..10 V) shows as 32767 * 10 / 65535 = 5.000. Text
                        // without a space makes IndexOf return -1, and Substring then throws.
                        string oldRangeStr = lvModule_AOH.Items[Convert.ToInt32(i)].SubItems[4].Text.Substring(0, lvModule_AOH.Items[Convert.ToInt32(i)].SubItems[4].Text.IndexOf(" "));
                        switch (nodeModule.AOOutputRange[i] /* old output range */)
                        {
                            case 0: // -10..10v
                                oldValue16 = (UInt16)((System.Convert.ToSingle(oldRangeStr)) * 65535 / 20.0);
                                break;
                            case 1: // -5..5v
                                oldValue16 = (UInt16)((System.Convert.ToSingle(oldRangeStr)) * 65535 / 10.0);
                                break;
                            case 2: // 0..10v
                                oldValue16 = (UInt16)((System.Convert.ToSingle(oldRangeStr)) * 65535 / 10.0);
                                break;
                            case 3: // 0..5v
                                oldValue16 = (UInt16)((System.Convert.ToSingle(oldRangeStr)) * 65535 / 5.0);
                                break;
                            case 4: // 0..20mA
                                oldValue16 = (UInt16)((System.Convert.ToSingle(oldRangeStr)) * 65535 / 20.0);
                                break;
                            case 5: // 4..20mA
                                oldValue16 = (UInt16)((System.Convert.ToSingle(oldRangeStr) - 4f) * 65535 / 16.0);
                                break;
                        }
                        // For bipolar target ranges the code is read as Int16, so codes of 0x8000
                        // and above show as negative values.
                        if (cb_AOH_OutputRange.SelectedIndex == 0) // -10..10v
                            oldValueStr = String.Format("{0:F3}", ((Int16)oldValue16 * 20.0) / 65535);
                        else if (cb_AOH_OutputRange.SelectedIndex == 1) // -5..5v
                            oldValueStr = String.Format("{0:F3}", ((Int16)oldValue16 * 10.0) / 65535);
                        else if (cb_AOH_OutputRange.SelectedIndex == 2) // 0..10v
                            oldValueStr = String.Format("{0:F3}", (oldValue16 * 10.0) / 65535);
                        else if (cb_AOH_OutputRange.SelectedIndex == 3) // 0..5v
                            oldValueStr = String.Format("{0:F3}", (oldValue16 * 5.0) / 65535);
                        else if (cb_AOH_OutputRange.SelectedIndex == 4) // 0..20mA
                            oldValueStr = String.Format("{0:F3}", (oldValue16 * 20.0) / 65535);
                        else if (cb_AOH_OutputRange.SelectedIndex == 5) // 4..20mA
                            oldValueStr = String.Format("{0:F3}", (oldValue16 * 16.0) / 65535 + 4.0);
                        UInt16 currentValue16 = 0;
                        string currentValueStr = "";
                        // Repeats the same conversion for column 5, the current value text;
                        // oldRangeStr is reused to hold that column's number.
                        oldRangeStr = lvModule_AOH.Items[Convert.ToInt32(i)].SubItems[5].Text.Substring(0, lvModule_AOH.Items[Convert.ToInt32(i)].SubItems[5].Text.IndexOf(" "));
                        switch (nodeModule.AOOutputRange[i])
                        {
                            case 0: // -10..10v
                                currentValue16 = (UInt16)((System.Convert.ToSingle(oldRangeStr)) * 65535 / 20.0);
                                break;
                            case 1: // -5..5v
                                currentValue16 = (UInt16)((System.Convert.ToSingle(oldRangeStr)) * 65535 / 10.0);
                                break;
                            case 2: // 0..10v
                                currentValue16 = (UInt16)((System.Convert.ToSingle(oldRangeStr)) * 65535 / 10.0);
                                break;
                            case 3: // 0..5v
                                currentValue16 = (UInt16)((System.Convert.ToSingle(oldRangeStr)) * 65535 / 5.0);
                                break;
                            case 4: // 0..20mA
                                currentValue16 = (UInt16)((System.Convert.ToSingle(oldRangeStr)) * 65535 / 20.0);
                                break;
                            case 5: // 4..20mA
                                currentValue16 = (UInt16)((System.Convert.ToSingle(oldRangeStr) - 4f) * 65535 / 16.0);
                                break;
                        }
                        if (cb_AOH_OutputRange.SelectedIndex == 0) // -10..10v
                            currentValueStr = String.Format("{0:F3}", ((Int16)currentValue16 * 20.0) / 65535);
                        else if (cb_AOH_OutputRange.SelectedIndex == 1) // -5..5v
                            currentValueStr = String.Format("{0:F3}", ((Int16)currentValue16 * 10.0) / 65535);
                        else if (cb_AOH_OutputRange.SelectedIndex == 2) // 0..10v
                            currentValueStr = String.Format("{0:F3}", (currentValue16 * 10.0) / 65535);
                        else if (cb_AOH_OutputRange.SelectedIndex == 3) // 0..5v
                            currentValueStr = String.Format("{0:F3}", (currentValue16 * 5.0) / 65535);
                        else if (cb_AOH_OutputRange.SelectedIndex == 4) // 0..20mA
                            currentValueStr = String.Format("{0:F3}", (currentValue16 * 20.0) / 65535);
                        else if (cb_AOH_OutputRange.SelectedIndex == 5) // 4..20mA
                            currentValueStr = String.Format("{0:F3}", (currentValue16 * 16.0) / 65535 + 4.0);
                        // Only the first channel in the span fills the value text boxes and adds a
                        // unit to currentValueStr: V for indexes 0..3, mA otherwise.
                        if (i == startIndex)
                        {
                            if (cb_AOH_OutputRange.SelectedIndex >= 0 && cb_AOH_OutputRange.SelectedIndex <= 3) // -10..10v -5..5v 0..10v 0..5v
                            {
                                tb_AOH_CurrentValue.Text = tb_AOH_Value.Text + " V";
                                tb_AOH_CurrentValue1.Text = tb_AOH_Value.Text + " V";
                                tb_AOH_StartupValue.Text = oldValueStr + " V";
                                currentValueStr = currentValueStr + " V";
                            }
                            else // 0..20mA 4..20mA
                            {
                                tb_AOH_CurrentValue.Text = tb_AOH_Value.Text + " mA";
                                tb_AOH_CurrentValue1.Text = tb_AOH_Value.Text + " mA";
                                tb_AOH_StartupValue.Text = oldValueStr + " mA";
                                currentValueStr = currentValueStr + " mA";
                            }
                        }
                        // Column 1 takes tb_AOH_Value.Text, which was just set for this channel.
                        // Column 4 copies tb_AOH_StartupValue.Text, which is set only when i
                        // equals startIndex, so every row in the span receives the first channel's
                        // startup text.
                        lvModule_AOH.Items[Convert.ToInt32(i)].SubItems[1].Text = tb_AOH_Value.Text;
                        // Four hex digits; a negative Int16 prints as its two's complement, so -1
                        // becomes "0xFFFF".
                        if (cb_AOH_OutputRange.SelectedIndex >= 0 && cb_AOH_OutputRange.SelectedIndex <= 1)
                            lvModule_AOH.Items[Convert.ToInt32(i)].SubItems[2].Text = String.Format("0x{0:X4}", newValue);
                        else
                            lvModule_AOH.Items[Convert.ToInt32(i)].SubItems[2].Text = String.Format("0x{0:X4}", newValue16);
                        lvModule_AOH.Items[Convert.ToInt32(i)].SubItems[3].Text = cb_AOH_OutputRange.Text;
                        lvModule_AOH.Items[Convert.ToInt32(i)].SubItems[4].Text = tb_AOH_StartupValue.Text;
                        lvModule_AOH.Items[Convert.ToInt32(i)].SubItems[5].Text = currentValueStr;
                    }
                    
                    // Stored even when the range did not change; the single-channel early return
                    // compares against this value on the next click.
                    nodeModule.AOOutputRange[i] = (byte)cb_AOH_OutputRange.SelectedIndex;
                }
            }

            // Runs whether or not the earlier steps succeeded, so the slave is asked for state
            // 0x08 even after a failed range write. If all 11 requests fail, the method returns
            // without any message.
            retry = 0;
            do
            {
                result = drabetix.aec_SetDeviceState(nodeSlave.m_nicIndex, nodeSlave.m_alias, nodeSlave.m_position, 0x08);
                if (result != ErrorCode.AECAT_RESULT_OK)
                {
                    retry++;
                    System.Threading.Thread.Sleep(10);
                }
            } while (result != ErrorCode.AECAT_RESULT_OK && retry < 11);
            if (result != ErrorCode.AECAT_RESULT_OK)
                return;

            state = 0x00;
            retry = 0;
            // Waits for up to 10 reads, 200 ms apart, for state 0x08. The method carries on
            // whether or not the state arrives, and the "done" box depends only on fg_MessageBox.
            do
            {
                result = drabetix.aec_GetDeviceState(nodeSlave.m_nicIndex, nodeSlave.m_alias, nodeSlave.m_position, ref state);
                if (state != 0x08)
                {
                    System.Threading.Thread.Sleep(200);
                    retry++;
                }
            } while (state != 0x08 && retry < 10);

            if (fg_MessageBox)
            {
                MessageBox.Show("Change slot configuration [AO Output Range] done!", "Information", MessageBoxButtons.OK);
            }
            return;
        }

        /// <summary>
        /// Writes one output value, typed in tb_AOH_Value in volts or milliamps, to the selected
        /// channel, or to all channels when AllfollowCH0 is checked. The text is clamped to the
        /// selected range and scaled to a 16-bit code. That code is then converted back, so the
        /// value displayed is the one actually sent.
        /// </summary>
        private void bt_AOH_ApplyOutput_Click(object sender, EventArgs e)
        {
            Type type = m_TreeView.SelectedNode.GetType();
            if (type.Name != "EtherCATNode_Module")
                return;
            // Unlike the range and startup handlers, this one never changes the slave's state, so
            // no slave node is needed here.
            EtherCATNode_Module nodeModule = m_TreeView.SelectedNode as EtherCATNode_Module;

            // Set Output Value to device
            UInt16 sendValueUi16 = 0;
            // Each check parses the text again because clamping may just have rewritten it;
            // Convert.ToSingle throws FormatException on non-numeric text, which ends the click
            // before anything is written. Example: 12 in the 0..10 V range becomes "10.000" and
            // scales to 10 * 65535 / 10 = 65535.
            if (cb_AOH_OutputRange.SelectedIndex == 0) // -10..10v
            {
                if (System.Convert.ToSingle(tb_AOH_Value.Text) < -10) tb_AOH_Value.Text = "-10.000";
                if (System.Convert.ToSingle(tb_AOH_Value.Text) > 10) tb_AOH_Value.Text = "10.000";
                sendValueUi16 = (UInt16)((System.Convert.ToSingle(tb_AOH_Value.Text)) * 65535 / 20.0);
            }
            else if (cb_AOH_OutputRange.SelectedIndex == 1) // -5..5v
            {
                if (System.Convert.ToSingle(tb_AOH_Value.Text) < -5) tb_AOH_Value.Text = "-5.000";
                if (System.Convert.ToSingle(tb_AOH_Value.Text) > 5) tb_AOH_Value.Text = "5.000";
                sendValueUi16 = (UInt16)((System.Convert.ToSingle(tb_AOH_Value.Text)) * 65535 / 10.0);
            }
            else if (cb_AOH_OutputRange.SelectedIndex == 2) // 0..10v
            {
                if (System.Convert.ToSingle(tb_AOH_Value.Text) < 0) tb_AOH_Value.Text = "0.000";
                if (System.Convert.ToSingle(tb_AOH_Value.Text) > 10) tb_AOH_Value.Text = "10.000";
                sendValueUi16 = (UInt16)((System.Convert.ToSingle(tb_AOH_Value.Text)) * 65535 / 10.0);
            }
            else if (cb_AOH_OutputRange.SelectedIndex == 3) // 0..5v
            {
                if (System.Convert.ToSingle(tb_AOH_Value.Text) < 0) tb_AOH_Value.Text = "0.000";
                if (System.Convert.ToSingle(tb_AOH_Value.Text) > 5) tb_AOH_Value.Text = "5.000";
                sendValueUi16 = (UInt16)((System.Convert.ToSingle(tb_AOH_Value.Text)) * 65535 / 5.0);
            }
            else if (cb_AOH_OutputRange.SelectedIndex == 4) // 0..20mA
            {
                if (System.Convert.ToSingle(tb_AOH_Value.Text) < 0) tb_AOH_Value.Text = "0.000";
                if (System.Convert.ToSingle(tb_AOH_Value.Text) > 20) tb_AOH_Value.Text = "20.000";
                sendValueUi16 = (UInt16)((System.Convert.ToSingle(tb_AOH_Value.Text)) * 65535 / 20.0);
            }
            else if (cb_AOH_OutputRange.SelectedIndex == 5) // 4..20mA
            {
                if (System.Convert.ToSingle(tb_AOH_Value.Text) < 4) tb_AOH_Value.Text = "4.000";
                if (System.Convert.ToSingle(tb_AOH_Value.Text) > 20) tb_AOH_Value.Text = "20.000";
                // The 4 mA offset is removed first: 12 mA gives 8 * 65535 / 16 = 32767.5,
                // truncated to 32767.
                sendValueUi16 = (UInt16)((System.Convert.ToSingle(tb_AOH_Value.Text) - 4.0) * 65535 / 16.0);
            }
            // Converting the truncated code back makes the shown text match what was sent; bipolar
            // ranges read the code as Int16, as the range handler does. 32767 in the 4..20 mA
            // range shows "12.000".
            string sendValueStr = "";
            if (cb_AOH_OutputRange.SelectedIndex == 0) // -10..10v
                sendValueStr = String.Format("{0:F3}", (Int16)sendValueUi16 * 20.0 / 65535);
            else if (cb_AOH_OutputRange.SelectedIndex == 1) // -5..5v
                sendValueStr = String.Format("{0:F3}", (Int16)sendValueUi16 * 10.0 / 65535);
            else if (cb_AOH_OutputRange.SelectedIndex == 2) // 0..10v
                sendValueStr = String.Format("{0:F3}", sendValueUi16 * 10.0 / 65535);
            else if (cb_AOH_OutputRange.SelectedIndex == 3) // 0..5v
                sendValueStr = String.Format("{0:F3}", sendValueUi16 * 5.0 / 65535);
            else if (cb_AOH_OutputRange.SelectedIndex == 4) // 0..20mA
                sendValueStr = String.Format("{0:F3}", sendValueUi16 * 20.0 / 65535);
            else if (cb_AOH_OutputRange.SelectedIndex == 5) // 4..20mA
                sendValueStr = String.Format("{0:F3}", sendValueUi16 * 16.0 / 65535 + 4.0);
            // Both current-value boxes get the unit: V for range indexes 0..3, mA for the others.
            if (cb_AOH_OutputRange.SelectedIndex >= 0 && cb_AOH_OutputRange.SelectedIndex <= 3) // -10..10v -5..5v 0..10v 0..5v
            {
                tb_AOH_CurrentValue.Text = sendValueStr + " V";
                tb_AOH_CurrentValue1.Text = sendValueStr + " V";
            }
            else // 0..20mA 4..20mA
            {
                tb_AOH_CurrentValue.Text = sendValueStr + " mA";
                tb_AOH_CurrentValue1.Text = sendValueStr + " mA";
            }

            UInt32 startIndex = 0;
            UInt32 endIndex = 0;
            if (cb_AOH_AllfollowCH0.Checked)
            {
                startIndex = 0;
                // Uses the same channel count rule as the range handler: the first RxPDO's bit
                // length divided by 16.
                endIndex = (UInt32)(nodeModule.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength / 8 / 2;
            }
            else
            {
                startIndex = UInt32.Parse(cb_AOH_ChannelIndex.Text);
                endIndex = startIndex + 1;
            }

            EtherCATNode_ModulePDOEntry PDOEntry = null;
            UInt32 result = ErrorCode.AECAT_RESULT_OK;
            for (UInt32 i = startIndex; i < endIndex; i++)
            {
                // Entry i of the first RxPDO is treated as channel i's output and matches row i of
                // lvModule_AOH.
                PDOEntry = (nodeModule.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[Convert.ToInt32(i)] as EtherCATNode_ModulePDOEntry;
                // The code is passed as "0x" followed by lowercase hex without padding, so 32767
                // becomes "0x7fff". A zero return counts as a failed write: it is logged, and that
                // channel's row keeps its old text.
                result = PDOEntry.WriteValue("0x" + Convert.ToString(sendValueUi16, 16));
                if (result == 0)
                {
                    ListViewItem item = new ListViewItem("[Error] Failed to write Output Value!");
                    item.ForeColor = System.Drawing.Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(item);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                    continue;
                }

                // Update UI list
                lvModule_AOH.Items[Convert.ToInt32(i)].SubItems[1].Text = sendValueStr;
                lvModule_AOH.Items[Convert.ToInt32(i)].SubItems[2].Text = String.Format("0x{0:X4}", sendValueUi16);
            }
            // Shown after the loop whatever the per-channel results; failures appear only in the
            // log list.
            MessageBox.Show("Change slot configuration [AO Output Value] done!", "Information", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Writes a fixed 16-bit code (5118) to subindex 3 of object 0x2180 plus the selected
        /// channel, wrapped in the same state 0x02 / 0x08 sequence used for range changes. Only the
        /// channel in cb_AOH_ChannelIndex is written; AllfollowCH0 is not consulted. On success the
        /// text in tb_AOH_CurrentValue becomes that channel's startup value in the list and in the
        /// startup text box.
        /// </summary>
        private void bt_AOH_ApplyStartup_Click(object sender, EventArgs e)
        {
            // Plays the same success-flag role as in the range handler: a failure suppresses later
            // writes and the "done" message, but not the return to state 0x08.
            bool fg_MessageBox = true;

            // Only module nodes are handled; other selections leave the method at once.
            Type type = m_TreeView.SelectedNode.GetType();
            if (type.Name != "EtherCATNode_Module")
                return;
            EtherCATNode_Module module = m_TreeView.SelectedNode as EtherCATNode_Module;
            EtherCATNode_Slave slaveInfo = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
            TreeNode ecatInfo = m_TreeView.SelectedNode.Parent.Parent;

            UInt32 sdoSize = 1;
            UInt32 sdoAbort = 0;

            UInt32 result = 0;
            byte retry = 0;
            byte[] data = new byte[1] { 0 };
            IntPtr sdoBuffer = IntPtr.Zero;
            retry = 0;
            // Up to 11 requests for state 0x02, 10 ms apart, stopping at the first
            // AECAT_RESULT_OK.
            do
            {
                result = drabetix.aec_SetDeviceState(slaveInfo.m_nicIndex, slaveInfo.m_alias, slaveInfo.m_position, 0x02);
                if (result != ErrorCode.AECAT_RESULT_OK)
                {
                    retry++;
                    System.Threading.Thread.Sleep(10);
                }
            } while (result != ErrorCode.AECAT_RESULT_OK && retry < 11);
            if (result != ErrorCode.AECAT_RESULT_OK)
            {
                MessageBox.Show("Change slot configuration [AO Startup Value] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                fg_MessageBox = false;
            }

            byte state = 0x00;
            if (fg_MessageBox)
            {
                retry = 0;
                // Up to 5 reads, 200 ms apart; only the reported state decides, not the call's
                // return code.
                do
                {
                    result = drabetix.aec_GetDeviceState(slaveInfo.m_nicIndex, slaveInfo.m_alias, slaveInfo.m_position, ref state);
                    if (state != 0x02)
                    {
                        System.Threading.Thread.Sleep(200);
                        retry++;
                    }
                } while (state != 0x02 && retry < 5);
                if (retry >= 5)
                {
                    MessageBox.Show("Change slot configuration [AO Startup Value] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    fg_MessageBox = false;
                }
            }

            if (fg_MessageBox)
            {
                // BitConverter yields the two bytes of the Int16 in machine byte order, and both
                // are copied into the unmanaged buffer.
                data = BitConverter.GetBytes(System.Convert.ToInt16(5118));
                sdoBuffer = Marshal.AllocHGlobal(data.Length);
                Marshal.Copy(data, 0, sdoBuffer, data.Length);
                retry = 0;
                do
                {
                    sdoSize = 2;
                    // The channel number comes from the combo text; Convert.ToUInt32 throws on
                    // text that is not a number. sdoSize is set back to 2 before every try because
                    // it is passed by reference.
                    result = drabetix.aec_SetSDOData(slaveInfo.m_nicIndex, slaveInfo.m_alias, slaveInfo.m_position, 0x2180 + Convert.ToUInt32(cb_AOH_ChannelIndex.Text), 3, ref sdoSize, ref sdoAbort, sdoBuffer);
                    if (result != ErrorCode.AECAT_RESULT_OK)
                    {
                        retry++;
                        System.Threading.Thread.Sleep(10);
                    }
                } while (result != ErrorCode.AECAT_RESULT_OK && retry < 11);
                Marshal.FreeHGlobal(sdoBuffer);
                sdoBuffer = IntPtr.Zero;
                // On failure the API and SDO abort texts are logged, the user is told, and the
                // list row is later left unchanged.
                if (result != ErrorCode.AECAT_RESULT_OK)
                {
                    ListViewItem item = new ListViewItem("[Error] Failed to set Startup Value. " + ErrorCode.APIErrorString(result, slaveInfo.m_hideTab) + " " + ErrorCode.SdoAbortString(sdoAbort, slaveInfo.m_hideTab));
                    item.ForeColor = System.Drawing.Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(item);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                    MessageBox.Show("Change slot configuration [AO Startup Value] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    fg_MessageBox = false;
                }
            }

            // Also runs after a failed step, so the slave is asked back to state 0x08; if all 11
            // requests fail, the method returns silently.
            retry = 0;
            do
            {
                result = drabetix.aec_SetDeviceState(slaveInfo.m_nicIndex, slaveInfo.m_alias, slaveInfo.m_position, 0x08);
                if (result != ErrorCode.AECAT_RESULT_OK)
                {
                    retry++;
                    System.Threading.Thread.Sleep(10);
                }
            } while (result != ErrorCode.AECAT_RESULT_OK && retry < 11);
            if (result != ErrorCode.AECAT_RESULT_OK)
                return;

            state = 0x00;
            retry = 0;
            // Waits up to 10 reads, 200 ms apart, for state 0x08; the outcome does not change what
            // follows.
            do
            {
                result = drabetix.aec_GetDeviceState(slaveInfo.m_nicIndex, slaveInfo.m_alias, slaveInfo.m_position, ref state);
                if (state != 0x08)
                {
                    System.Threading.Thread.Sleep(200);
                    retry++;
                }
            } while (state != 0x08 && retry < 10);

            // The list row is picked by the combo's SelectedIndex, while the SDO object came from
            // its Text. The current value text, unit included, is copied as the new startup value.
            if (fg_MessageBox)
            {
                MessageBox.Show("Change slot configuration [AO Startup Value] done!", "Information", MessageBoxButtons.OK);
                lvModule_AOH.Items[cb_AOH_ChannelIndex.SelectedIndex].SubItems[4].Text = tb_AOH_CurrentValue.Text;
                tb_AOH_StartupValue.Text = tb_AOH_CurrentValue.Text;
            }
            return;
        }
    }
}
