/*
 * Drives the analog-output tab of the module view by keeping a per-channel list in step with a
 * range combo, a value text box and a trackbar. The list columns are channel, value text, raw hex
 * and range text, and the trackbar holds thousandths of a mA or V. A range change is sent to the
 * slave as a service-data write at index 0x2180 plus the channel, subindex 2, after switching the
 * slave to PREOP and before switching it back to OP; the result is stored in the module's
 * AOOutputRange array. Output values become 12-bit raw counts (0 to 4095), written through the
 * first receive PDO's entries, one entry per channel. The trim buttons drive a channel to the
 * range's low or high end and open a modal trim dialog. Most handlers act only when the tree's
 * selected node has the runtime type name EtherCATNode_Module.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
    internal partial class ECATUCTabModule : UserControl // Module AO
    {

        #region Function for Analog Output Module
        /// <summary>
        /// Locking all channels to channel 0 pins the channel picker to index 0 and disables it.
        /// The set-value panel is then enabled only if every channel's applied range (list column
        /// 3) equals the range combo's text; otherwise it is disabled and the scan stops at the
        /// first mismatch. Unchecking re-enables the picker and checks only the picked channel.
        /// </summary>
        void cb_AO_AllfollowCH0_CheckedChanged(object sender, EventArgs e)
        {
            Type selType;
            // GetType().Name matches only the exact runtime type name, so a subclass with another
            // name does not pass the test below.
            selType = m_TreeView.SelectedNode.GetType();
            if (selType.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module selNode = m_TreeView.SelectedNode as EtherCATNode_Module;
                EtherCATNode_Slave slaveNode = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                EtherCATNode_NIC deviceNode = m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_NIC;
                int iStart = 0;
                int iEnd = 0;
                if (cb_AO_AllfollowCH0.Checked)
                {
                    // Channel 0 is forced so the editing controls show the reference channel that
                    // the others follow.
                    cb_AO_ChannelIndex.SelectedIndex = 0;
                    cb_AO_ChannelIndex.Enabled = false;
                    iStart = 0;
                    // The channel count comes from the first receive PDO's bit length at 16 bits
                    // per channel: 64 bits / 8 / 2 = 4 channels, so list rows 0 to 3 are checked.
                    // With a count of 0 the loop does nothing and the panel keeps its previous
                    // state.
                    iEnd = (int)(selNode.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength / 8 / 2;
                    for (int i = iStart; i < iEnd; i++)
                    {
                        if (lvModule_AO.Items[i].SubItems[3].Text == cb_AO_OutputRange.Text)
                        {
                            panel_AO_SetValue.Enabled = true;
                        }
                        else
                        {
                            panel_AO_SetValue.Enabled = false;
                            return;
                        }
                    }
                }
                else
                {
                    cb_AO_ChannelIndex.Enabled = true;
                    if (lvModule_AO.Items[cb_AO_ChannelIndex.SelectedIndex].SubItems[3].Text == cb_AO_OutputRange.Text)
                        panel_AO_SetValue.Enabled = true;
                    else
                        panel_AO_SetValue.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Keeps the trackbar in step with typed text. The value in mA or V is scaled by 1000 to
        /// trackbar units, so "12.5" becomes 12500. Empty text counts as 0. Below the minimum, the
        /// trackbar is pinned to its minimum and the text is left as typed. Text that fails to
        /// parse is swallowed by the empty catch, leaving the trackbar unchanged.
        /// </summary>
        void tb_AO_Value_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int DAValuemA = 0;
                if (!tb_AO_Value.Text.Equals(""))
                    DAValuemA = Convert.ToInt32(Convert.ToSingle(tb_AO_Value.Text) * 1000);
                if (DAValuemA < trackBarAO.Minimum)
                    trackBarAO.Value = trackBarAO.Minimum;
                else if (DAValuemA > trackBarAO.Maximum)
                {
                    trackBarAO.Value = trackBarAO.Maximum;
                    // Above the maximum the text is rewritten as well, so "25" in a 0 to 20000
                    // range becomes "20.000".
                    tb_AO_Value.Text = string.Format("{0:F3}", (trackBarAO.Maximum / 1000.0));
                }
                else trackBarAO.Value = DAValuemA;
            }
            catch { }
        }
        
        /// <summary>
        /// Loads the picked channel's row into the editing controls. The panel is disabled while
        /// the range combo, units, trim buttons and trackbar limits are set from column 3, then
        /// enabled again at the end. The picked index also serves as the list row, so rows must
        /// stay in channel order.
        /// </summary>
        private void cb_AO_ChannelIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            panel_AO_SetValue.Enabled = false;
            Type selType;
            selType = m_TreeView.SelectedNode.GetType();
            if (selType.Name == "EtherCATNode_Module")
            {
                // Column 1 holds the value text without a unit; the unit for the range is appended
                // below.
                tb_AO_CurrentValue.Text = lvModule_AO.Items[cb_AO_ChannelIndex.SelectedIndex].SubItems[1].Text;
                switch (lvModule_AO.Items[cb_AO_ChannelIndex.SelectedIndex].SubItems[3].Text)
                {
                    // Of the three known ranges, only 4~20 mA enables the trim buttons here; in
                    // 0~20 mA and 0~10 V they are disabled, though their captions are still set.
                    case "0~20 mA":
                        cb_AO_OutputRange.SelectedIndex = 0;
                        tb_AO_CurrentValue.Text += " mA";
                        bt_AO_CaliSpanNeg.Enabled = false;
                        bt_AO_CaliSpanPos.Enabled = false;
                        bt_AO_CaliSpanNeg.Text = "Trim for 4 mA";
                        bt_AO_CaliSpanPos.Text = "Trim for 20 mA";

                        lb_trackbarAOMin.Text = "0 mA";
                        lb_trackbarAOMax.Text = "20 mA";
                        // Trackbar limits are in thousandths, so 0 to 20000 stands for 0.000 to
                        // 20.000 mA.
                        trackBarAO.Minimum = 0;
                        trackBarAO.Maximum = 20000;
                        break;
                    case "4~20 mA":
                        cb_AO_OutputRange.SelectedIndex = 1;
                        tb_AO_CurrentValue.Text += " mA";
                        bt_AO_CaliSpanNeg.Enabled = true;
                        bt_AO_CaliSpanPos.Enabled = true;
                        bt_AO_CaliSpanNeg.Text = "Trim for 4 mA";
                        bt_AO_CaliSpanPos.Text = "Trim for 20 mA";

                        lb_trackbarAOMin.Text = "4 mA";
                        lb_trackbarAOMax.Text = "20 mA";
                        // A 4000 minimum keeps the trackbar from going below 4 mA.
                        trackBarAO.Minimum = 4000;
                        trackBarAO.Maximum = 20000;
                        break;
                    case "0~10 V":
                        cb_AO_OutputRange.SelectedIndex = 2;
                        tb_AO_CurrentValue.Text += " V";
                        bt_AO_CaliSpanNeg.Enabled = false;
                        bt_AO_CaliSpanPos.Enabled = false;
                        bt_AO_CaliSpanNeg.Text = "Trim for 0 V";
                        bt_AO_CaliSpanPos.Text = "Trim for 10 V";

                        lb_trackbarAOMin.Text = "0 V";
                        lb_trackbarAOMax.Text = "10 V";
                        trackBarAO.Minimum = 0;
                        trackBarAO.Maximum = 10000;
                        break;
                    // An unknown range text falls back to the 0~20 mA combo index, unit and
                    // limits, but leaves the trim buttons' state and captions as they were.
                    default:
                        cb_AO_OutputRange.SelectedIndex = 0;
                        tb_AO_CurrentValue.Text += " mA";

                        lb_trackbarAOMin.Text = "0 mA";
                        lb_trackbarAOMax.Text = "20 mA";
                        trackBarAO.Minimum = 0;
                        trackBarAO.Maximum = 20000;
                        break;
                }
                // Calling the text handler directly moves the trackbar to the loaded value within
                // the limits just set. The handler ignores its arguments, so nulls are fine.
                tb_AO_Value.Text = lvModule_AO.Items[cb_AO_ChannelIndex.SelectedIndex].SubItems[1].Text;
                tb_AO_Value_TextChanged(null, null);
                // The second current-value box mirrors the first, unit included.
                tb_AO_CurrentValue1.Text = tb_AO_CurrentValue.Text;
                panel_AO_SetValue.Enabled = true;
            }
        }

        /// <summary>
        /// Re-evaluates whether the set-value panel may be used after the range combo changes. The
        /// panel is enabled only when the chosen range equals the range already applied: for all
        /// channels when they follow channel 0, or for the picked channel otherwise. The value
        /// controls stay disabled while the combo shows a range that Apply Channel has not yet
        /// written.
        /// </summary>
        void cb_AO_OutputRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            Type selType;
            selType = m_TreeView.SelectedNode.GetType();
            if (selType.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module selNode = m_TreeView.SelectedNode as EtherCATNode_Module;
                EtherCATNode_Slave slaveNode = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                EtherCATNode_NIC deviceNode = m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_NIC;
                int iStart = 0;
                int iEnd = 0;
                if (cb_AO_AllfollowCH0.Checked)
                {
                    iStart = 0;
                    iEnd = (int)(selNode.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength / 8 / 2;
                    for (int i = iStart; i < iEnd; i++)
                    {
                        if (lvModule_AO.Items[i].SubItems[3].Text == cb_AO_OutputRange.Text)
                            panel_AO_SetValue.Enabled = true;
                        else
                        {
                            panel_AO_SetValue.Enabled = false;
                            return;
                        }
                    }
                }
                else
                {
                    if (lvModule_AO.Items[cb_AO_ChannelIndex.SelectedIndex].SubItems[3].Text == cb_AO_OutputRange.Text)
                        panel_AO_SetValue.Enabled = true;
                    else
                        panel_AO_SetValue.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Applies the chosen output range in a fixed order: request PREOP, poll until PREOP, write
        /// the range code per channel, then request OP and poll for it. The OP request runs even
        /// after an earlier step failed, and only the done message depends on bActionSucceed.
        /// </summary>
        private void bt_AO_ApplyChannel_Click(object sender, EventArgs e)
        {
            bool bActionSucceed = true;
            Type nodeType;
            nodeType = m_TreeView.SelectedNode.GetType();
            if (nodeType.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module selNode = m_TreeView.SelectedNode as EtherCATNode_Module;
                EtherCATNode_Slave slvNode = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                EtherCATNode_NIC dvcNode = m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_NIC;
                // Trackbar limits follow the combo at once, in thousandths of mA or V, before any
                // slave step; an index outside 0 to 2 leaves them unchanged.
                if (cb_AO_OutputRange.SelectedIndex == 0)
                {
                    lb_trackbarAOMin.Text = "0 mA";
                    lb_trackbarAOMax.Text = "20 mA";
                    trackBarAO.Minimum = 0;
                    trackBarAO.Maximum = 20000;
                }
                else if (cb_AO_OutputRange.SelectedIndex == 1)
                {
                    lb_trackbarAOMin.Text = "4 mA";
                    lb_trackbarAOMax.Text = "20 mA";
                    trackBarAO.Minimum = 4000;
                    trackBarAO.Maximum = 20000;
                }
                else if (cb_AO_OutputRange.SelectedIndex == 2)
                {
                    lb_trackbarAOMin.Text = "0 V";
                    lb_trackbarAOMax.Text = "10 V";
                    trackBarAO.Minimum = 0;
                    trackBarAO.Maximum = 10000;
                }
                panel_AO_SetValue.Enabled = true;
                UInt32 size = 1;
                UInt32 abortCode = 0;
                UInt32 startCh = 0;
                UInt32 endCh = 0;

                // The span is all channels, counted from the first receive PDO at 16 bits each, or
                // only the picked one; endCh is exclusive.
                if (cb_AO_AllfollowCH0.Checked)
                {
                    startCh = 0;
                    endCh = (selNode.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength / 8 / 2;
                }
                else
                {
                    startCh = Convert.ToUInt32(cb_AO_ChannelIndex.Text);
                    endCh = startCh + 1;
                    // For a single channel whose stored range already equals the selection, the
                    // method returns before touching the slave state. The all-channels path has no
                    // such test and always goes through PREOP and OP.
                    if (cb_AO_OutputRange.SelectedIndex == selNode.AOOutputRange[startCh])
                        return;    // No change
                }

                UInt32 res = 0;
                byte retryCount = 0;
                byte[] sdoData = new byte[1];
                IntPtr pSdoData = IntPtr.Zero;
                retryCount = 0;
                // Up to 11 attempts, 10 ms apart: retryCount rises on each failure and the loop
                // stops when it reaches 11 or a call succeeds.
                do
                {
                    res = drabetix.aec_SetDeviceState(slvNode.m_nicIndex, slvNode.m_alias, slvNode.m_position, (byte)drabetix.StateCode.AEC_SLAVE_STATE_PREOP);
                    if (res != (uint)ErrorCode.ECERR.SUCCESS)
                    {
                        retryCount++;
                        Thread.Sleep(10);
                    }
                } while (res != (uint)ErrorCode.ECERR.SUCCESS && retryCount < 11);
                // After 11 failed attempts the user is told and the channel writes are skipped,
                // but the return to OP below still runs.
                if (res != (uint)ErrorCode.ECERR.SUCCESS)
                {
                    MessageBox.Show("Change slot configuration [AO Output Range] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    bActionSucceed = false;
                }

                byte SlaveState = 0;
                if (bActionSucceed)
                {
                    retryCount = 0;
                    // The reported state is polled up to 5 times at 200 ms. The loop exits as soon
                    // as PREOP is seen; retryCount reaching 5 means it was never seen.
                    do
                    {
                        res = drabetix.aec_GetDeviceState(slvNode.m_nicIndex, slvNode.m_alias, slvNode.m_position, ref SlaveState);
                        if (SlaveState != (byte)drabetix.StateCode.AEC_SLAVE_STATE_PREOP)
                        {
                            Thread.Sleep(200);
                            retryCount++;
                        }
                    } while (SlaveState != (byte)drabetix.StateCode.AEC_SLAVE_STATE_PREOP && retryCount < 5);
                    if (retryCount >= 5)
                    {
                        MessageBox.Show("Change slot configuration [AO Output Range] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        bActionSucceed = false;
                    }
                }

                if (bActionSucceed)
                {
                    // Each channel's range has its own object at 0x2180 plus the channel number,
                    // subindex 2, so channel 3 goes to 0x2183.
                    for (uint i = startCh; i < endCh; i++)
                    {
                        switch (cb_AO_OutputRange.SelectedIndex)
                        {
                            case 0:
                                // Range codes go out as 2-byte Int16 values: 0x30 for 0~20 mA,
                                // 0x31 for 4~20 mA and 0x32 for 0~10 V. An unknown index sends the
                                // 0~20 mA code.
                                sdoData = BitConverter.GetBytes(Convert.ToInt16(0x30));
                                bt_AO_CaliSpanNeg.Enabled = false;
                                bt_AO_CaliSpanPos.Enabled = false;
                                bt_AO_CaliSpanNeg.Text = "Trim for 4 mA";
                                bt_AO_CaliSpanPos.Text = "Trim for 20 mA";
                                break;
                            case 1:
                                sdoData = BitConverter.GetBytes(Convert.ToInt16(0x31));
                                bt_AO_CaliSpanNeg.Enabled = true;
                                bt_AO_CaliSpanPos.Enabled = true;
                                bt_AO_CaliSpanNeg.Text = "Trim for 4 mA";
                                bt_AO_CaliSpanPos.Text = "Trim for 20 mA";
                                break;
                            case 2:
                                sdoData = BitConverter.GetBytes(Convert.ToInt16(0x32));
                                bt_AO_CaliSpanNeg.Enabled = false;
                                bt_AO_CaliSpanPos.Enabled = false;
                                bt_AO_CaliSpanNeg.Text = "Trim for 0 V";
                                bt_AO_CaliSpanPos.Text = "Trim for 10 V";
                                break;
                            default:
                                sdoData = BitConverter.GetBytes(Convert.ToInt16(0x30));
                                bt_AO_CaliSpanNeg.Enabled = false;
                                bt_AO_CaliSpanPos.Enabled = false;
                                bt_AO_CaliSpanNeg.Text = "Trim for 4 mA";
                                bt_AO_CaliSpanPos.Text = "Trim for 20 mA";
                                break;
                        }
                        // The native call takes a pointer, so the bytes are copied to unmanaged
                        // memory and freed after the retry loop, whether the write succeeded or
                        // not.
                        pSdoData = Marshal.AllocHGlobal(sdoData.Length);
                        Marshal.Copy(sdoData, 0, pSdoData, sdoData.Length);
                        retryCount = 0;
                        do
                        {
                            // size is set back to 2, the code's length, before every attempt
                            // because it goes in by reference.
                            size = 2;
                            res = drabetix.aec_SetSDOData(slvNode.m_nicIndex, slvNode.m_alias, slvNode.m_position, Convert.ToUInt32(0x2180 + i), 2, ref size, ref abortCode, pSdoData);
                            if (res != (uint)ErrorCode.ECERR.SUCCESS)
                            {
                                retryCount++;
                                Thread.Sleep(10);
                            }
                        } while (res != (uint)ErrorCode.ECERR.SUCCESS && retryCount < 11);
                        Marshal.FreeHGlobal(pSdoData);
                        pSdoData = IntPtr.Zero;

                        // A failed write is logged in red with the API error and SDO abort text.
                        // The break skips the remaining channels, whose stored ranges keep their
                        // old values, and the code still goes on to the return to OP.
                        if (res != (uint)ErrorCode.ECERR.SUCCESS)
                        {
                            ListViewItem errItem = new ListViewItem("[Error] Failed to set Output Range. "
                                                                    + ErrorCode.APIErrorString(res, slvNode.m_hideTab)
                                                                    + " " + ErrorCode.SdoAbortString(abortCode, slvNode.m_hideTab));
                            errItem.ForeColor = System.Drawing.Color.Red;
                            if (m_ListView != null)
                            {
                                m_ListView.Items.Add(errItem);
                                m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                            }
                            MessageBox.Show("Change slot configuration [AO Output Range] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            bActionSucceed = false;
                            break;
                        }


                        // When the range changes, the raw count already on the output (column 2,
                        // hex after "0x") is kept and only its meaning is shown in the new range.
                        // Raw 0x07FF = 2047 shows as 9.998 in 0~20 mA, 11.998 in 4~20 mA and 4.999
                        // in 0~10 V.
                        if (cb_AO_OutputRange.SelectedIndex != selNode.AOOutputRange[i])
                        {
                            ushort NowValue = Convert.ToUInt16(lvModule_AO.Items[(int)i].SubItems[2].Text.Substring(2), 16);
                            if (cb_AO_OutputRange.SelectedIndex == 0)
                            {
                                tb_AO_Value.Text = string.Format("{0:F3}", ((double)NowValue * 20 / 4095));
                            }
                            else if (cb_AO_OutputRange.SelectedIndex == 1)
                            {
                                tb_AO_Value.Text = string.Format("{0:F3}", ((double)NowValue * 16 / 4095 + 4));
                            }
                            else if (cb_AO_OutputRange.SelectedIndex == 2)
                            {
                                tb_AO_Value.Text = string.Format("{0:F3}", ((double)NowValue * 10 / 4095));
                            }

                            // Only the first channel in the span updates the current-value boxes,
                            // which show its value with the new unit.
                            if (i == startCh)
                            {
                                if (cb_AO_OutputRange.SelectedIndex == 2)
                                {
                                    tb_AO_CurrentValue.Text = tb_AO_Value.Text + " V";
                                    tb_AO_CurrentValue1.Text = tb_AO_Value.Text + " V";
                                }
                                else
                                {
                                    tb_AO_CurrentValue.Text = tb_AO_Value.Text + " mA";
                                    tb_AO_CurrentValue1.Text = tb_AO_Value.Text + " mA";
                                }
                            }


                            // Rows are replaced by a remove and an insert at the same index, which
                            // keeps row i matching channel i.
                            lvModule_AO.Items.RemoveAt((int)i);
                            ListViewItem afterItem = new ListViewItem(new string[] {Convert.ToString(i),
                                tb_AO_Value.Text,
                                string.Format("0x{0:X4}", NowValue),
                                cb_AO_OutputRange.Text});
                            lvModule_AO.Items.Insert((int)i, afterItem);
                        }
                        // The applied range is recorded per channel even when it did not change;
                        // this array is what the single-channel no-change test compares against.
                        selNode.AOOutputRange[i] = (byte)cb_AO_OutputRange.SelectedIndex;
                    }
                }

                // The return to OP uses the same 11-attempt request loop. If the request never
                // succeeds, the method returns without showing any message.
                retryCount = 0;
                do
                {
                    res = drabetix.aec_SetDeviceState(slvNode.m_nicIndex, slvNode.m_alias, slvNode.m_position, (byte)drabetix.StateCode.AEC_SLAVE_STATE_OP);
                    if (res != (uint)ErrorCode.ECERR.SUCCESS)
                    {
                        retryCount++;
                        Thread.Sleep(10);
                    }
                } while (res != (uint)ErrorCode.ECERR.SUCCESS && retryCount < 11);
                if (res != (uint)ErrorCode.ECERR.SUCCESS)
                    return;

                SlaveState = 0;
                retryCount = 0;
                // OP is polled up to 10 times at 200 ms; the poll's outcome does not affect the
                // message shown next.
                do
                {
                    res = drabetix.aec_GetDeviceState(slvNode.m_nicIndex, slvNode.m_alias, slvNode.m_position, ref SlaveState);
                    if (SlaveState != (byte)drabetix.StateCode.AEC_SLAVE_STATE_OP)
                    {
                        Thread.Sleep(200);
                        retryCount++;
                    }
                }
                while ((SlaveState != (byte)drabetix.StateCode.AEC_SLAVE_STATE_OP) && retryCount < 10);
                if (bActionSucceed)
                    MessageBox.Show("Change slot configuration [AO Output Range] done!", "Information", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Writes the typed value to the output. The text is first clamped to the range, so 25 in
        /// 0~20 mA becomes "20.000". The value is then scaled to a 12-bit count as value × 4095 /
        /// span, subtracting 4 mA first in 4~20 mA, and the ushort cast truncates the result.
        /// </summary>
        private void bt_AO_ApplyOutput_Click(object sender, EventArgs e)
        {
            Type nodeType = m_TreeView.SelectedNode.GetType();
            if (nodeType.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module module = m_TreeView.SelectedNode as EtherCATNode_Module;
                ushort ush = 0;
                if (cb_AO_OutputRange.SelectedIndex == 0)
                {
                    if (Convert.ToSingle(tb_AO_Value.Text) < 0)
                        tb_AO_Value.Text = "0.000";
                    if (Convert.ToSingle(tb_AO_Value.Text) > 20)
                        tb_AO_Value.Text = "20.000";
                    // For example, 10 mA gives 10 × 4095 / 20 = 2047.5, which truncates to 2047.
                    ush = (ushort)(Convert.ToSingle(tb_AO_Value.Text) * 4095.0 / 20);
                }
                else if (cb_AO_OutputRange.SelectedIndex == 1)
                {
                    if (Convert.ToSingle(tb_AO_Value.Text) < 4)
                        tb_AO_Value.Text = "4.000";
                    if (Convert.ToSingle(tb_AO_Value.Text) > 20)
                        tb_AO_Value.Text = "20.000";
                    ush = (ushort)((Convert.ToSingle(tb_AO_Value.Text) - 4) * 4095.0 / 16);
                }
                else if (cb_AO_OutputRange.SelectedIndex == 2)
                {
                    if (Convert.ToSingle(tb_AO_Value.Text) < 0)
                        tb_AO_Value.Text = "0.000";
                    if (Convert.ToSingle(tb_AO_Value.Text) > 10)
                        tb_AO_Value.Text = "10.000";
                    ush = (ushort)(Convert.ToSingle(tb_AO_Value.Text) * 4095.0 / 10);
                }

                // The count is turned back into text so the display shows what the 12-bit output
                // can produce: 2047 shows as 9.998 mA rather than the typed 10.
                string textValue = "";
                if (cb_AO_OutputRange.SelectedIndex == 0)
                {
                    textValue = string.Format("{0:F3}", ((double)ush * 20 / 4095));
                }
                else if (cb_AO_OutputRange.SelectedIndex == 1)
                {
                    textValue  = string.Format("{0:F3}", ((double)ush * 16 / 4095 + 4));
                }
                else if (cb_AO_OutputRange.SelectedIndex == 2)
                {
                    textValue = string.Format("{0:F3}", ((double)ush * 10 / 4095));
                }

                if (cb_AO_OutputRange.SelectedIndex == 2)
                {
                    tb_AO_CurrentValue.Text = textValue + " V";
                    tb_AO_CurrentValue1.Text = textValue + " V";
                }
                else
                {
                    tb_AO_CurrentValue.Text = textValue + " mA";
                    tb_AO_CurrentValue1.Text = textValue + " mA";
                }

                uint startCh = 0;
                uint endCh = 0;

                // The span is all channels when they follow channel 0, otherwise only the picked
                // one; every channel in the span gets the same count.
                if (cb_AO_AllfollowCH0.Checked)
                {
                    startCh = 0;
                    endCh = (module.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength / 8 / 2;
                }
                else
                {
                    startCh = Convert.ToUInt32(cb_AO_ChannelIndex.Text);
                    endCh = startCh + 1;
                }
                EtherCATNode_ModulePDOEntry sEntry = null;
                uint pdoReturn = 0;
                for (uint i = startCh; i < endCh; i++)
                {
                    // Channel i maps to entry i of the first receive PDO, the same PDO whose bit
                    // length sets the channel count.
                    sEntry = (module.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[(int)i] as EtherCATNode_ModulePDOEntry;
                    // The count is passed as a decimal string, and a return of 0 is treated as
                    // failure.
                    pdoReturn = sEntry.WriteValue(System.Convert.ToString(ush));
                    // A failed channel is logged and its row left unchanged. The loop goes on, and
                    // the done message below is shown in every case.
                    if (pdoReturn == 0)
                    {
                        ListViewItem errItem = new ListViewItem("[Error] Failed to write Output Value!");
                        errItem.ForeColor = System.Drawing.Color.Red;
                        if (m_ListView != null)
                        {
                            m_ListView.Items.Add(errItem);
                            m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                        }
                    }
                    else
                    {
                        lvModule_AO.Items.RemoveAt((int)i);
                        ListViewItem afterItem = new ListViewItem(new string[] {Convert.ToString(i),
                            textValue,
                            string.Format("0x{0:X4}", ush),
                            cb_AO_OutputRange.Text});
                        lvModule_AO.Items.Insert((int)i, afterItem);
                    }
                }
                MessageBox.Show("Change slot configuration [AO Output Value] done!", "Information", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Starts a low-end trim on the picked channel. The output is driven to the trackbar
        /// minimum, and its row and displays are updated. The modal trim dialog is then set up for
        /// that slave, slot and channel. Only the picked channel is written, whether or not all
        /// channels follow channel 0.
        /// </summary>
        private void bt_AO_CaliSpanNeg_Click(object sender, EventArgs e)
        {
            Type selType;
            selType = m_TreeView.SelectedNode.GetType();
            if (selType.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module selNode = m_TreeView.SelectedNode as EtherCATNode_Module;
                EtherCATNode_ModulePDOEntry sEntry = null;
                // The minimum is in thousandths, so 4000 becomes "4.000" and 0 becomes "0.000".
                trackBarAO.Value = trackBarAO.Minimum;
                tb_AO_Value.Text = string.Format("{0:F3}", (double)trackBarAO.Value / 1000);
                uint pdoReturn = 0;
                ushort ush = 0;
                if (cb_AO_OutputRange.SelectedIndex == 0)
                {
                    ush = (ushort)(Convert.ToSingle(tb_AO_Value.Text) * (4095.0 / 20));
                }
                else if (cb_AO_OutputRange.SelectedIndex == 1)
                {
                    // 4.000 − 4 = 0, so the low end of 4~20 mA is raw 0, the same as 0 V in 0~10
                    // V.
                    ush = (ushort)((Convert.ToSingle(tb_AO_Value.Text) - 4) * (4095.0 / 16));
                }
                else if (cb_AO_OutputRange.SelectedIndex == 2)
                {
                    ush = (ushort)(Convert.ToSingle(tb_AO_Value.Text) * (4095.0 / 10));
                }
                // The channel picker's text is used both as the PDO entry index and as the list
                // row.
                sEntry = (selNode.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[System.Convert.ToInt32(cb_AO_ChannelIndex.Text)] as EtherCATNode_ModulePDOEntry;
                pdoReturn = sEntry.WriteValue(System.Convert.ToString(ush));
                if (pdoReturn == 0)
                {
                    ListViewItem errItem = new ListViewItem("[Error] Failed to write value!");
                    errItem.ForeColor = System.Drawing.Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(errItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                }
                if (cb_AO_OutputRange.SelectedIndex == 2)
                {
                    tb_AO_CurrentValue.Text = tb_AO_Value.Text + " V";
                    tb_AO_CurrentValue1.Text = tb_AO_Value.Text + " V";
                }
                else
                {
                    tb_AO_CurrentValue.Text = tb_AO_Value.Text + " mA";
                    tb_AO_CurrentValue1.Text = tb_AO_Value.Text + " mA";
                }

                lvModule_AO.Items.RemoveAt(System.Convert.ToInt32(cb_AO_ChannelIndex.Text));
    
                ListViewItem afterItem = new ListViewItem(new string[] {Convert.ToString(System.Convert.ToInt32(cb_AO_ChannelIndex.Text)),
                    tb_AO_Value.Text,
                    string.Format("0x{0:X4}", ush),
                    cb_AO_OutputRange.Text});
                lvModule_AO.Items.Insert(System.Convert.ToInt32(cb_AO_ChannelIndex.Text), afterItem);


                m_formCaliAO.selNode = selNode;
                m_formCaliAO.slaveNode = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                // SelectCali carries the trim target in mA or V. For 0~20 mA nothing here sets the
                // dialog's caption, startup text or target, so they keep their previous values.
                if (cb_AO_OutputRange.SelectedIndex == 1)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for 4mA";
                    m_formCaliAO.tb_StartupOutput.Text = "4 mA";
                    m_formCaliAO.SelectCali = 4;
                }
                else if (cb_AO_OutputRange.SelectedIndex == 2)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for 0V";
                    m_formCaliAO.tb_StartupOutput.Text = "0 V";
                    m_formCaliAO.SelectCali = 0;
                }
                
                // The slot shown is the module index minus one.
                m_formCaliAO.tb_Slot.Text = System.Convert.ToString(selNode.m_moduleIndex - 1);
                m_formCaliAO.tb_Channel.Text = System.Convert.ToString(cb_AO_ChannelIndex.Text);
                // ShowDialog blocks until the trim dialog closes.
                m_formCaliAO.ShowDialog();
            }
        }

        /// <summary>
        /// Mirrors the low-end trim for the high end. The picked channel is driven to the trackbar
        /// maximum, 20 mA or 10 V, and both scale to raw 4095; for example, (20 − 4) × 4095 / 16 =
        /// 4095. The dialog target becomes 20 or 10.
        /// </summary>
        private void bt_AO_CaliSpanPos_Click(object sender, EventArgs e)
        {
            Type selType;
            selType = m_TreeView.SelectedNode.GetType();
            if (selType.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module selNode = m_TreeView.SelectedNode as EtherCATNode_Module;
                EtherCATNode_ModulePDOEntry sEntry = null;
                // The maximum is 20000 or 10000 thousandths, shown as "20.000" or "10.000".
                trackBarAO.Value = trackBarAO.Maximum;
                tb_AO_Value.Text = string.Format("{0:F3}", (double)trackBarAO.Value / 1000);
                uint pdoReturn = 0;
                ushort ush = 0;
                if (cb_AO_OutputRange.SelectedIndex == 0)
                {
                    ush = (ushort)(Convert.ToSingle(tb_AO_Value.Text) * (4095.0 / 20));
                }
                else if (cb_AO_OutputRange.SelectedIndex == 1)
                {
                    ush = (ushort)((Convert.ToSingle(tb_AO_Value.Text) - 4) * (4095.0 / 16));
                }
                else if (cb_AO_OutputRange.SelectedIndex == 2)
                {
                    ush = (ushort)(Convert.ToSingle(tb_AO_Value.Text) * (4095.0 / 10));
                }
                sEntry = (selNode.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[System.Convert.ToInt32(cb_AO_ChannelIndex.Text)] as EtherCATNode_ModulePDOEntry;
                pdoReturn = sEntry.WriteValue(System.Convert.ToString(ush));
                if (pdoReturn == 0)
                {
                    ListViewItem errItem = new ListViewItem("[Error] Failed to write value!");
                    errItem.ForeColor = System.Drawing.Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(errItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                }
                if (cb_AO_OutputRange.SelectedIndex == 2)
                {
                    tb_AO_CurrentValue.Text = tb_AO_Value.Text + " V";
                    tb_AO_CurrentValue1.Text = tb_AO_Value.Text + " V";
                }
                else
                {
                    tb_AO_CurrentValue.Text = tb_AO_Value.Text + " mA";
                    tb_AO_CurrentValue1.Text = tb_AO_Value.Text + " mA";
                }

                lvModule_AO.Items.RemoveAt(System.Convert.ToInt32(cb_AO_ChannelIndex.Text));

                ListViewItem afterItem = new ListViewItem(new string[] {Convert.ToString(System.Convert.ToInt32(cb_AO_ChannelIndex.Text)),
                    tb_AO_Value.Text,
                    string.Format("0x{0:X4}", ush),
                    cb_AO_OutputRange.Text});
                lvModule_AO.Items.Insert(System.Convert.ToInt32(cb_AO_ChannelIndex.Text), afterItem);


                m_formCaliAO.selNode = selNode;
                m_formCaliAO.slaveNode = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                if (cb_AO_OutputRange.SelectedIndex == 1)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for 20mA";
                    m_formCaliAO.tb_StartupOutput.Text = "20 mA";
                    m_formCaliAO.SelectCali = 20;
                }
                else if (cb_AO_OutputRange.SelectedIndex == 2)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for 10V";
                    m_formCaliAO.tb_StartupOutput.Text = "10 V";
                    m_formCaliAO.SelectCali = 10;
                }
                
                m_formCaliAO.tb_Slot.Text = System.Convert.ToString(selNode.m_moduleIndex - 1);
                m_formCaliAO.tb_Channel.Text = System.Convert.ToString(cb_AO_ChannelIndex.Text);
                m_formCaliAO.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the second trackbar's position in units with three decimals, so 12345 becomes
        /// "12.345".
        /// </summary>
        private void trackBarAOH_Scroll(object sender, EventArgs e)
        {
            tb_AOH_Value.Text = string.Format("{0:F3}", (double)trackBarAOH.Value / 1000);
        }
        #endregion
    }
}
