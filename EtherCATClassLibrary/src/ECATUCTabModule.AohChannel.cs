/*
 * Lets the user set, trim and apply the output of one channel of an analog output module from a
 * WinForms tab. Choosing a channel loads its row from lvModule_AOH into the edit controls and sets
 * the track bar range and trim buttons for that channel's output range. The text box and track bar
 * are kept in step in thousandths of a volt or milliamp. The three trim handlers drive the output
 * to the low, middle or high end of the range, write it through the module's first RxPDO, update
 * the list row, then open m_formCaliAO modally. The apply handler moves the slave to state 0x02,
 * writes one SDO and requests state 0x08 again, retrying each driver call.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

namespace EtherCATClassLibrary
{
    internal partial class ECATUCTabModule:UserControl
    {

     /// <summary>
     /// Runs three steps in order (state 0x02, SDO write, state 0x08), with chk recording whether
     /// the steps before the final state change succeeded. Only when chk is still true are the
     /// success box and the list update done.
     /// </summary>
     private void bt_AOH_ApplyFSV_Click(object sender, EventArgs e)
        {
            bool chk = true;
            // Compares the runtime type name as a string, so a node of any type with a different
            // name skips the whole handler.
            Type tp = m_TreeView.SelectedNode.GetType();
            if (tp.Name == "EtherCATNode_Module")
            {
                TreeNode selNode = m_TreeView.SelectedNode;
                // The module's tree parent is taken as the slave; its m_nicIndex, m_alias and
                // m_position address every driver call below.
                EtherCATNode_Slave selModule = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                EtherCATNode_NIC devNode = m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_NIC;
                UInt32 u32Bytelength = 0x01;
                UInt32 u32abortCode = 0;
                uint ret = 0;
                byte errCount = 0;
                byte[] btValue = new byte[1];
                System.IntPtr pValue = IntPtr.Zero;

                errCount = 0;
                // Makes up to 11 calls in total, since errCount reaches 11 after the eleventh
                // failure. Each failure is followed by a 10 ms pause, so about 110 ms at most.
                do
                {
                    ret = drabetix.aec_SetDeviceState(selModule.m_nicIndex, selModule.m_alias, selModule.m_position, 0x02);
                    if (ret != 0)
                    {
                        errCount++;
                        Thread.Sleep(10);
                    }
                }
                while (ret != 0 && errCount < 11);

                // A nonzero ret here means every attempt failed. chk false skips the polling and
                // the SDO write, but the slave is still sent the state 0x08 request further down.
                if (ret != 0)
                {
                    MessageBox.Show("Change slot configuration [AO FSV Value] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    chk = false;
                }

                // errCount is reset before this loop, so it has its own limit of 5.
                errCount = 0;
                byte byteValue = 0;
                if (chk == true)
                {
                    // check the driver states
                    do
                    {
                        // get the current states
                        ret = drabetix.aec_GetDeviceState(selModule.m_nicIndex, selModule.m_alias, selModule.m_position, ref byteValue);
                        // not good state
                        if (byteValue != 0x02)
                        {
                            // try again after delay
                            Thread.Sleep(200);
                            errCount++;
                        }
                    }
                    while (byteValue != 0x02 && errCount < 5);

                    // Reaching 5 means five reads, 200 ms apart (about one second), never reported
                    // state 0x02. The return code of the read is not checked, only the reported
                    // state.
                    if (errCount >= 5)
                    {
                        MessageBox.Show("Change slot configuration [AO FSV Value] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        chk = false;
                    }
                }

                if (chk == true)
                {
                    // Holds the two bytes of the Int16 0x13FE in the machine's byte order; the
                    // value written is this constant, not anything taken from the text boxes.
                    btValue = System.BitConverter.GetBytes(Convert.ToInt16(0x13FE));
                    // The driver takes the data as an unmanaged pointer, so the bytes are copied
                    // into an AllocHGlobal block, which must be released with FreeHGlobal after
                    // the loop.
                    pValue = Marshal.AllocHGlobal(btValue.Length);
                    Marshal.Copy(btValue, 0, pValue, btValue.Length);

                    errCount = 0;
                    do
                    {
                        // Reset on every attempt because the length is passed by ref and may be
                        // overwritten by the driver. The target object index is 0x2180 plus the
                        // channel number parsed from the combo box text (channel 3 gives 0x2183),
                        // with subindex 0x05.
                        u32Bytelength = 0x02;
                        // set the value
                        ret = drabetix.aec_SetSDOData(selModule.m_nicIndex, selModule.m_alias, selModule.m_position
                            , (UInt32)(0x2180 + (Convert.ToUInt32(cb_AOH_ChannelIndex.Text))), 0x05, ref u32Bytelength, ref u32abortCode, pValue);
                        if (ret != 0)
                        {
                            errCount++;
                            Thread.Sleep(10);
                        }
                    }
                    while (ret != 0 && errCount < 11);

                    // Freed once after all attempts, so the same buffer serves every retry.
                    Marshal.FreeHGlobal(pValue);
                    pValue = IntPtr.Zero;

                    if (ret != 0)
                    {
                        // The log line joins the API error text for ret and the SDO abort text for
                        // u32abortCode, both formatted by ErrorCode with the slave's m_hideTab
                        // flag.
                        ListViewItem lv = new ListViewItem("[Error] Failed to set Startup Value. " + ErrorCode.APIErrorString(ret, selModule.m_hideTab)
                            + " " + ErrorCode.SdoAbortString(u32abortCode, selModule.m_hideTab));
                        lv.ForeColor = Color.Red;
                        // When m_ListView is null the failure is shown only in the message box.
                        if (m_ListView != null)
                        {
                            m_ListView.Items.Add(lv);
                            m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                        }
                        MessageBox.Show("Change slot configuration [AO FSV Value] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        chk = false;
                    }
                }

                // Runs whether or not the earlier steps succeeded, so the slave is asked to return
                // to state 0x08 after a failed write as well.
                errCount = 0;
                // ensure slave in op state
                do
                {
                    ret = drabetix.aec_SetDeviceState(selModule.m_nicIndex, selModule.m_alias, selModule.m_position, 0x08);
                    if (ret != 0)
                    {
                        errCount++;
                        Thread.Sleep(10);
                    }
                }
                while (ret != 0 && errCount < 11);

                // If every request for state 0x08 fails, the handler ends with no message at all,
                // even when chk is still true.
                if (ret != 0)
                {
                    // API fail
                    return;
                }
                byteValue = 0;
                // Up to 10 reads 200 ms apart, about two seconds. The outcome is not checked, so
                // the message below depends only on chk.
                errCount = 0;
                // check the driver states
                do
                {
                    // get the current states
                    ret = drabetix.aec_GetDeviceState(selModule.m_nicIndex, selModule.m_alias, selModule.m_position, ref byteValue);
                    // not op state
                    if (byteValue != 0x08)
                    {
                        // try again after delay
                        Thread.Sleep(200);
                        errCount++;
                    }
                }
                while (byteValue != 0x08 && errCount < 10);

                if (chk == true)
                {
                    MessageBox.Show("Change slot configuration [AO FSV Value] done!", "Information", MessageBoxButtons.OK);
                    // The row is picked by SelectedIndex while the SDO index came from the combo
                    // box text, so the two must name the same channel. Column 5 gets
                    // tb_AOH_CurrentValue's text, which carries a unit suffix.
                    lvModule_AOH.Items[(Int32)cb_AOH_ChannelIndex.SelectedIndex].SubItems[5].Text = (tb_AOH_CurrentValue).Text;
                }
				
            }
        }

     /// <summary>
     /// Decides whether the set-value panel may be used. With all channels following channel 0,
     /// every channel must already have the range shown in cb_AOH_OutputRange; otherwise only the
     /// selected channel is checked.
     /// </summary>
     private void cb_AOH_AllfollowCH0_CheckedChanged(object sender, EventArgs e)
        {
            Type tp = m_TreeView.SelectedNode.GetType();
            if (tp.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module selnode = m_TreeView.SelectedNode as EtherCATNode_Module;
                EtherCATNode_Slave selModule = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                EtherCATNode_NIC devNode = m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_NIC;
                int StartIndex = 0;
                int FinishIndex = 0;
                if (cb_AOH_AllfollowCH0.Checked == true)
                {
                    // Forces channel 0 and locks the combo box, so the edit controls act on
                    // channel 0.
                    cb_AOH_ChannelIndex.SelectedIndex = 0;
                    cb_AOH_ChannelIndex.Enabled = false;
                    StartIndex = 0;
                    EtherCATNode_ModulePDO tmpPDO = selnode.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO;
                    // Counts the 16-bit channels in the module's first RxPDO: a 64-bit PDO gives
                    // 64 / 8 = 8 bytes and 8 / 2 = 4 channels, rows 0 to 3. If the count is 0 the
                    // loop does not run and the panel keeps its current state.
                    FinishIndex = (Int32)(tmpPDO.m_bitLength / 8) / 2;
                    for (int i = StartIndex; i < FinishIndex; i++)
                    {
                        // The first row whose range column differs from the combo box text
                        // disables the panel and stops the loop. The panel therefore ends enabled
                        // only if all rows match.
                        if (lvModule_AOH.Items[i].SubItems[3].Text != (cb_AOH_OutputRange.Text))
                        {
                            panel_AOH_SetValue.Enabled = false;
                            break;
                        }
                        else
                            panel_AOH_SetValue.Enabled = true;
                    }
                }
                else
                {
                    cb_AOH_ChannelIndex.Enabled = true;
                    // Uses SelectedIndex as the row index, so it relies on a channel being
                    // selected.
                    if (lvModule_AOH.Items[(Int32)cb_AOH_ChannelIndex.SelectedIndex].SubItems[3].Text == (cb_AOH_OutputRange.Text))
                    {
                        panel_AOH_SetValue.Enabled = true;
                    }
                    else
                        panel_AOH_SetValue.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Keeps the track bar in step with the typed value scaled by 1000: "2.5" gives 2500 and
        /// "-3.2" gives -3200. Values outside the track bar limits are clamped.
        /// </summary>
        private void tb_AOH_Value_TextChanged(object sender, EventArgs e)
        {
            // Text that does not parse as a number makes Convert.ToSingle throw. The empty catch
            // ignores it and leaves the track bar where it was. Parsing uses the current culture's
            // decimal separator.
            try
            {
                Int32 tmp = 0;
                // Empty text leaves tmp at 0, which is then clamped to the minimum where needed,
                // for example to 4000 in the 4~20 mA range.
                if ((tb_AOH_Value).Text.Equals("") == false)
                    tmp = Convert.ToInt32(Convert.ToSingle((tb_AOH_Value).Text) * 1000);

                if (tmp < trackBarAOH.Minimum)
                    trackBarAOH.Value = trackBarAOH.Minimum;
                else if (tmp > trackBarAOH.Maximum)
                {
                    // Only the upper clamp rewrites the text: 12.7 in the 0~10 V range becomes
                    // "10.000". A value below the minimum moves the track bar but leaves the typed
                    // text as it is.
                    trackBarAOH.Value = trackBarAOH.Maximum;
                    (tb_AOH_Value).Text = string.Format("{0:F3}", ((double)trackBarAOH.Maximum / 1000));
                }
                else
                    trackBarAOH.Value = tmp;
            }
            catch { }
        }

     /// <summary>
     /// Loads the chosen channel's row into the controls. The panel is disabled first and enabled
     /// again only at the end, so it stays disabled when the selected node is not a module.
     /// </summary>
     private void cb_AOH_ChannelIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            panel_AOH_SetValue.Enabled = false;
            Type tp = m_TreeView.SelectedNode.GetType();
            if (tp.Name == "EtherCATNode_Module")
            {
 
                (tb_AOH_CurrentValue).Text = lvModule_AOH.Items[(Int32)cb_AOH_ChannelIndex.SelectedIndex].SubItems[1].Text;
                // Matches the range column text exactly. Any text not listed falls to the default,
                // which sets the controls the same way as "+/- 10 V".
                switch (lvModule_AOH.Items[(Int32)cb_AOH_ChannelIndex.SelectedIndex].SubItems[3].Text)
                {
                    case "+/- 10 V":
                        cb_AOH_OutputRange.SelectedIndex = 0;
                        (tb_AOH_CurrentValue).Text = (tb_AOH_CurrentValue).Text + " V";
                        bt_AOH_CaliSpanNeg.Visible = true;
                        bt_AOH_CaliZero.Visible = true;
                        bt_AOH_CaliSpanPos.Visible = true;
                        bt_AOH_CaliSpanNeg.Text = "Trim for -10 V";
                        bt_AOH_CaliZero.Text = "Trim for 0 V";
                        bt_AOH_CaliSpanPos.Text = "Trim for 10 V";
                        lb_trackbarAOHMin.Text = "-10 V";
                        lb_trackbarAOHMax.Text = "10 V";
                        // Track bar units are thousandths, so -10000..10000 spans -10 V to 10 V.
                        trackBarAOH.Minimum = -10000;
                        trackBarAOH.Maximum = 10000;
                        break;
                    case "+/- 5 V":
                        cb_AOH_OutputRange.SelectedIndex = 1;
                        (tb_AOH_CurrentValue).Text = (tb_AOH_CurrentValue).Text + " V";
                        bt_AOH_CaliSpanNeg.Visible = true;
                        bt_AOH_CaliZero.Visible = true;
                        bt_AOH_CaliSpanPos.Visible = true;
                        bt_AOH_CaliSpanNeg.Text = "Trim for -5 V";
                        bt_AOH_CaliZero.Text = "Trim for 0 V";
                        bt_AOH_CaliSpanPos.Text = "Trim for 5 V";
                        lb_trackbarAOHMin.Text = "-5 V";
                        lb_trackbarAOHMax.Text = "5 V";
                        trackBarAOH.Minimum = -5000;
                        trackBarAOH.Maximum = 5000;
                        break;
                    case "0~10 V":
                        cb_AOH_OutputRange.SelectedIndex = 2;
                        (tb_AOH_CurrentValue).Text = (tb_AOH_CurrentValue).Text + " V";
                        // For the unipolar voltage ranges only the upper trim button is shown; the
                        // hidden buttons still get their labels.
                        bt_AOH_CaliSpanNeg.Visible = false;
                        bt_AOH_CaliZero.Visible = false;
                        bt_AOH_CaliSpanPos.Visible = true;
                        bt_AOH_CaliSpanNeg.Text = "Trim for 0 V";
                        bt_AOH_CaliZero.Text = "Trim for 5 V";
                        bt_AOH_CaliSpanPos.Text = "Trim for 10 V";
                        lb_trackbarAOHMin.Text = "0 V";
                        lb_trackbarAOHMax.Text = "10 V";
                        trackBarAOH.Minimum = 0;
                        trackBarAOH.Maximum = 10000;
                        break;
                    case "0~5 V":
                        cb_AOH_OutputRange.SelectedIndex = 3;
                        (tb_AOH_CurrentValue).Text = (tb_AOH_CurrentValue).Text + " V";
                        bt_AOH_CaliSpanNeg.Visible = false;
                        bt_AOH_CaliZero.Visible = false;
                        bt_AOH_CaliSpanPos.Visible = true;
                        bt_AOH_CaliSpanNeg.Text = "Trim for 0 V";
                        bt_AOH_CaliZero.Text = "Trim for 2.5 V";
                        bt_AOH_CaliSpanPos.Text = "Trim for 5 V";
                        lb_trackbarAOHMin.Text = "0 V";
                        lb_trackbarAOHMax.Text = "5 V";
                        trackBarAOH.Minimum = 0;
                        trackBarAOH.Maximum = 5000;
                        break;
                    case "0~20 mA":
                        cb_AOH_OutputRange.SelectedIndex = 4;
                        (tb_AOH_CurrentValue).Text = (tb_AOH_CurrentValue).Text + " mA";
                        bt_AOH_CaliSpanNeg.Visible = false;
                        bt_AOH_CaliZero.Visible = false;
                        bt_AOH_CaliSpanPos.Visible = true;
                        bt_AOH_CaliSpanNeg.Text = "Trim for 0 mA";
                        bt_AOH_CaliZero.Text = "Trim for 10 mA";
                        bt_AOH_CaliSpanPos.Text = "Trim for 20 mA";
                        lb_trackbarAOHMin.Text = "0 mA";
                        lb_trackbarAOHMax.Text = "20 mA";
                        trackBarAOH.Minimum = 0;
                        trackBarAOH.Maximum = 20000;
                        break;
                    case "4~20 mA":
                        cb_AOH_OutputRange.SelectedIndex = 5;
                        (tb_AOH_CurrentValue).Text = (tb_AOH_CurrentValue).Text + " mA";
                        // The 4~20 mA range shows the low and high trim buttons and hides the
                        // middle one.
                        bt_AOH_CaliSpanNeg.Visible = true;
                        bt_AOH_CaliZero.Visible = false;
                        bt_AOH_CaliSpanPos.Visible = true;
                        bt_AOH_CaliSpanNeg.Text = "Trim for 4 mA";
                        bt_AOH_CaliZero.Text = "Trim for 12 mA";
                        bt_AOH_CaliSpanPos.Text = "Trim for 20 mA";
                        lb_trackbarAOHMin.Text = "4 mA";
                        lb_trackbarAOHMax.Text = "20 mA";
                        // 4000 is the 4 mA floor, so a stored value below 4 is clamped up to 4000
                        // on the track bar by tb_AOH_Value_TextChanged.
                        trackBarAOH.Minimum = 4000;
                        trackBarAOH.Maximum = 20000;
                        break;
                    default:
                        cb_AOH_OutputRange.SelectedIndex = 0;
                        (tb_AOH_CurrentValue).Text = (tb_AOH_CurrentValue).Text + " V";
                        bt_AOH_CaliSpanNeg.Visible = true;
                        bt_AOH_CaliZero.Visible = true;
                        bt_AOH_CaliSpanPos.Visible = true;
                        bt_AOH_CaliSpanNeg.Text = "Trim for -10 V";
                        bt_AOH_CaliZero.Text = "Trim for 0 V";
                        bt_AOH_CaliSpanPos.Text = "Trim for 10 V";
                        lb_trackbarAOHMin.Text = "-10 V";
                        lb_trackbarAOHMax.Text = "10 V";
                        trackBarAOH.Minimum = -10000;
                        trackBarAOH.Maximum = 10000;
                        break;
                }
                (tb_AOH_Value).Text = lvModule_AOH.Items[(Int32)cb_AOH_ChannelIndex.SelectedIndex].SubItems[1].Text;
                (tb_AOH_StartupValue).Text = lvModule_AOH.Items[(Int32)cb_AOH_ChannelIndex.SelectedIndex].SubItems[4].Text;
                // Called directly so the track bar picks up the loaded value. It runs after the
                // limits above are set, so clamping uses the new channel's range.
                tb_AOH_Value_TextChanged(null, null);
				(tb_AOH_CurrentValue1).Text = (tb_AOH_CurrentValue).Text; 
                panel_AOH_SetValue.Enabled = true;
            }
        }

        /// <summary>
        /// Runs the same panel check as cb_AOH_AllfollowCH0_CheckedChanged when another range is
        /// picked. The panel is usable only while the chosen range equals the stored range of every
        /// channel being edited.
        /// </summary>
        private void cb_AOH_OutputRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            Type tp = m_TreeView.SelectedNode.GetType();
            if (tp.Name == "EtherCATNode_Module")
            {

                EtherCATNode_Module selnode = m_TreeView.SelectedNode as EtherCATNode_Module;
                EtherCATNode_Slave selModule = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                EtherCATNode_NIC devNode = m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_NIC;
                int StartIndex = 0;
                int FinishIndex = 0;
                if (cb_AOH_AllfollowCH0.Checked == true)
                {
                    StartIndex = 0;
                    EtherCATNode_ModulePDO tmpPDO = selnode.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO;
                    // Same count as in the checked-change handler: RxPDO bits / 8 / 2 gives the
                    // number of channels.
                    FinishIndex = (Int32)(tmpPDO.m_bitLength / 8) / 2;
                    for (int i = StartIndex; i < FinishIndex; i++)
                    {
                        if (lvModule_AOH.Items[i].SubItems[3].Text != (cb_AOH_OutputRange.Text))
                        {
                            panel_AOH_SetValue.Enabled = false;
                            break;
                        }
                        else
                            panel_AOH_SetValue.Enabled = true;
                    }
                }
                else
                {
                    if (lvModule_AOH.Items[(Int32)cb_AOH_ChannelIndex.SelectedIndex].SubItems[3].Text == (cb_AOH_OutputRange.Text))
                    {
                        panel_AOH_SetValue.Enabled = true;
                    }
                    else
                        panel_AOH_SetValue.Enabled = false;
                }

            }
        }
		/// <summary>
		/// Drives the channel to the bottom of its range, writes that output, records it in the
		/// list row, then opens m_formCaliAO modally with SelectCali 3 and the slot and channel to
		/// trim.
		/// </summary>
		private void bt_AOH_CaliSpanNeg_Click(object sender, EventArgs e)
        {
            Type tp = m_TreeView.SelectedNode.GetType();
            if (tp.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module selNode = m_TreeView.SelectedNode as EtherCATNode_Module;
				EtherCATNode_ModulePDOEntry tmpPDOEntry = null;
                // Uses the track bar minimum as the target and writes it back as text divided by
                // 1000 with three decimals, e.g. -5000 gives "-5.000".
                trackBarAOH.Value = trackBarAOH.Minimum;
                (tb_AOH_Value).Text = string.Format("{0:F3}", ((double)trackBarAOH.Value / 1000));
                UInt32 tmpNum = 0;
                UInt16 ConvertDataTmp = 0;
                // Scales the value to a 16-bit code by the span of each range index: 0 and 4
                // divide by 20, 1 and 2 by 10, 3 by 5, and 5 subtracts 4 then divides by 16. For
                // example, index 3 at 2.5 V gives 2.5 * 65535 / 5 = 32767.5, truncated to 32767.
                // Any other index leaves the code at 0.
                if (cb_AOH_OutputRange.SelectedIndex == 0)
                    ConvertDataTmp = (UInt16)((Convert.ToSingle((tb_AOH_Value).Text)) * 65535.0 / 20);
                else if (cb_AOH_OutputRange.SelectedIndex == 1)
                    ConvertDataTmp = (UInt16)((Convert.ToSingle((tb_AOH_Value).Text)) * 65535.0 / 10);
                else if (cb_AOH_OutputRange.SelectedIndex == 2)
                    ConvertDataTmp = (UInt16)((Convert.ToSingle((tb_AOH_Value).Text)) * 65535.0 / 10);
                else if (cb_AOH_OutputRange.SelectedIndex == 3)
                    ConvertDataTmp = (UInt16)((Convert.ToSingle((tb_AOH_Value).Text)) * 65535.0 / 5);
                else if (cb_AOH_OutputRange.SelectedIndex == 4)
                    ConvertDataTmp = (UInt16)((Convert.ToSingle((tb_AOH_Value).Text)) * 65535.0 / 20);
                else if (cb_AOH_OutputRange.SelectedIndex == 5)
                    ConvertDataTmp = (UInt16)((Convert.ToSingle((tb_AOH_Value).Text) - 4) * 65535.0 / 16);
				
                // Takes the PDO entry whose position in the first RxPDO equals the channel number
                // in the combo box text.
                tmpPDOEntry = (((selNode.m_RxPdoNodeList[0]) as EtherCATNode_ModulePDO).m_pdoEntryNodeList[Convert.ToInt32((cb_AOH_ChannelIndex).Text)]) as EtherCATNode_ModulePDOEntry;
                // WriteValue gets "0x" plus lowercase hex with no padding, e.g. 32767 gives
                // "0x7fff" and 0 gives "0x0". A return of 0 is treated as a failed write.
                tmpNum = tmpPDOEntry.WriteValue(Convert.ToString("0x" + Convert.ToString(ConvertDataTmp, 16)));
                // A failed write is only logged; the labels and list row are still updated and the
                // dialog still opens.
                if (tmpNum == 0)
                {
                    ListViewItem lv = new ListViewItem("[Error] Failed to write value!");
                    lv.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(lv);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                }
                // Indexes 0 to 3 are the voltage ranges and 4 and 5 the current ranges, in the
                // order cb_AOH_ChannelIndex_SelectedIndexChanged assigns them.
                if ((cb_AOH_OutputRange.SelectedIndex >= 0) && (cb_AOH_OutputRange.SelectedIndex <= 3))
                {
                    (tb_AOH_CurrentValue).Text = (tb_AOH_Value).Text + " V";
					(tb_AOH_CurrentValue1).Text = (tb_AOH_Value).Text + " V";
                }
                else
                {
                    (tb_AOH_CurrentValue).Text = (tb_AOH_Value).Text + " mA";
					(tb_AOH_CurrentValue1).Text = (tb_AOH_Value).Text + " mA";
                }
                lvModule_AOH.Items[(Int32)cb_AOH_ChannelIndex.SelectedIndex].SubItems[1].Text = (tb_AOH_Value).Text;
                // Column 2 shows the same code padded to four uppercase digits, e.g. "0x7FFF".
                lvModule_AOH.Items[(Int32)cb_AOH_ChannelIndex.SelectedIndex].SubItems[2].Text = Convert.ToString("0x" + string.Format("{0:X4}", ConvertDataTmp));

                // The dialog gets the module and its slave node before it is shown. SelectCali is
                // 3 here, 1 in the middle handler and 2 in the top handler.
                m_formCaliAO.selNode = selNode;
                m_formCaliAO.slaveNode = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                m_formCaliAO.SelectCali = 3;

                // Title and startup text name the low point of each range; for 0~10 V and 0~5 V
                // that point is 0 V.
                if (cb_AOH_OutputRange.SelectedIndex == 0)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for -10V";
                    m_formCaliAO.tb_StartupOutput.Text = "-10 V";
                }
                else if (cb_AOH_OutputRange.SelectedIndex == 1)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for -5V";
                    m_formCaliAO.tb_StartupOutput.Text = "-5 V";
                }
                else if (cb_AOH_OutputRange.SelectedIndex == 2)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for 0V";
                    m_formCaliAO.tb_StartupOutput.Text = "0 V";
                }
                else if (cb_AOH_OutputRange.SelectedIndex == 3)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for 0V";
                    m_formCaliAO.tb_StartupOutput.Text = "0 V";
                }
                else if (cb_AOH_OutputRange.SelectedIndex == 4)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for 0mA";
                    m_formCaliAO.tb_StartupOutput.Text = "0 mA";
                }
                else if (cb_AOH_OutputRange.SelectedIndex == 5)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for 4mA";
                    m_formCaliAO.tb_StartupOutput.Text = "4 mA";
                }

                // The slot shown is m_moduleIndex minus 1, so module index 1 shows slot 0.
                m_formCaliAO.tb_Slot.Text = Convert.ToString(selNode.m_moduleIndex - 1);
                m_formCaliAO.tb_Channel.Text = Convert.ToString((cb_AOH_ChannelIndex).Text);

                // ShowDialog blocks this handler until the dialog closes.
                m_formCaliAO.ShowDialog();
            }

        }
        /// <summary>
        /// Does the same steps as bt_AOH_CaliSpanNeg_Click, but at the midpoint of the track bar
        /// range and with SelectCali 1.
        /// </summary>
        private void bt_AOH_CaliSpanZero_Click(object sender, EventArgs e)
        {
           Type tp = m_TreeView.SelectedNode.GetType();
            if (tp.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module selNode = m_TreeView.SelectedNode as EtherCATNode_Module;
				EtherCATNode_ModulePDOEntry tmpPDOEntry = null;
                // Takes the integer midpoint of the limits: -10000..10000 gives 0, 0..5000 gives
                // 2500, and 4000..20000 gives 12000, i.e. 12 mA.
                trackBarAOH.Value = (trackBarAOH.Maximum + trackBarAOH.Minimum) / 2;
                (tb_AOH_Value).Text = string.Format("{0:F3}", ((double)trackBarAOH.Value / 1000));
                UInt32 tmpNum = 0;
                UInt16 ConvertDataTmp = 0;
                // For example, index 2 (0~10 V) at 5.000 gives 5 * 65535 / 10 = 32767.5, truncated
                // to 32767 and written as "0x7fff".
                if (cb_AOH_OutputRange.SelectedIndex == 0)
                    ConvertDataTmp = (UInt16)((Convert.ToSingle((tb_AOH_Value).Text)) * 65535.0 / 20);
                else if (cb_AOH_OutputRange.SelectedIndex == 1)
                    ConvertDataTmp = (UInt16)((Convert.ToSingle((tb_AOH_Value).Text)) * 65535.0 / 10);
                else if (cb_AOH_OutputRange.SelectedIndex == 2)
                    ConvertDataTmp = (UInt16)((Convert.ToSingle((tb_AOH_Value).Text)) * 65535.0 / 10);
                else if (cb_AOH_OutputRange.SelectedIndex == 3)
                    ConvertDataTmp = (UInt16)((Convert.ToSingle((tb_AOH_Value).Text)) * 65535.0 / 5);
                else if (cb_AOH_OutputRange.SelectedIndex == 4)
                    ConvertDataTmp = (UInt16)((Convert.ToSingle((tb_AOH_Value).Text)) * 65535.0 / 20);
                else if (cb_AOH_OutputRange.SelectedIndex == 5)
                    ConvertDataTmp = (UInt16)((Convert.ToSingle((tb_AOH_Value).Text) - 4) * 65535.0 / 16);
                tmpPDOEntry = (((selNode.m_RxPdoNodeList[0]) as EtherCATNode_ModulePDO).m_pdoEntryNodeList[Convert.ToInt32((cb_AOH_ChannelIndex).Text)]) as EtherCATNode_ModulePDOEntry;
                tmpNum = tmpPDOEntry.WriteValue(Convert.ToString("0x" + Convert.ToString(ConvertDataTmp, 16)));
                if (tmpNum == 0)
                {
                    ListViewItem lv = new ListViewItem("[Error] Failed to write value!");
                    lv.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(lv);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                }
                if ((cb_AOH_OutputRange.SelectedIndex >= 0) && (cb_AOH_OutputRange.SelectedIndex <= 3))
                    {
                        (tb_AOH_CurrentValue).Text = (tb_AOH_Value).Text + " V";
                        (tb_AOH_CurrentValue1).Text = (tb_AOH_Value).Text + " V";
					}
                else
                    {
                        (tb_AOH_CurrentValue).Text = (tb_AOH_Value).Text + " mA";
                        (tb_AOH_CurrentValue1).Text = (tb_AOH_Value).Text + " mA";
					}
                lvModule_AOH.Items[(Int32)cb_AOH_ChannelIndex.SelectedIndex].SubItems[1].Text = (tb_AOH_Value).Text;
                lvModule_AOH.Items[(Int32)cb_AOH_ChannelIndex.SelectedIndex].SubItems[2].Text = Convert.ToString("0x" + string.Format("{0:X4}", ConvertDataTmp));

                m_formCaliAO.selNode = selNode;
                m_formCaliAO.slaveNode = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                m_formCaliAO.SelectCali = 1;
				
                // The labels name the midpoint of each range, such as 2.5 V for 0~5 V and 12 mA
                // for 4~20 mA.
                if (cb_AOH_OutputRange.SelectedIndex == 0)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for 0V";
                    m_formCaliAO.tb_StartupOutput.Text = "0 V";
                }
                else if (cb_AOH_OutputRange.SelectedIndex == 1)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for 0V";
                    m_formCaliAO.tb_StartupOutput.Text = "0 V";
                }
                else if (cb_AOH_OutputRange.SelectedIndex == 2)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for 5V";
                    m_formCaliAO.tb_StartupOutput.Text = "5 V";
                }
                else if (cb_AOH_OutputRange.SelectedIndex == 3)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for 2.5V";
                    m_formCaliAO.tb_StartupOutput.Text = "2.5 V";
                }
                else if (cb_AOH_OutputRange.SelectedIndex == 4)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for 10mA";
                    m_formCaliAO.tb_StartupOutput.Text = "10 mA";
                }
                else if (cb_AOH_OutputRange.SelectedIndex == 5)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for 12mA";
                    m_formCaliAO.tb_StartupOutput.Text = "12 mA";
                }

                m_formCaliAO.tb_Slot.Text = Convert.ToString(selNode.m_moduleIndex - 1);
                m_formCaliAO.tb_Channel.Text = Convert.ToString((cb_AOH_ChannelIndex).Text);

                m_formCaliAO.ShowDialog();

            }

        }

        /// <summary>
        /// Does the same steps as the other two trim handlers, at the track bar maximum and with
        /// SelectCali 2.
        /// </summary>
        private void bt_AOH_CaliSpanPos_Click(object sender, EventArgs e)
        {
            Type tp = m_TreeView.SelectedNode.GetType();
            if (tp.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module selNode = m_TreeView.SelectedNode as EtherCATNode_Module;
				EtherCATNode_ModulePDOEntry tmpPDOEntry = null;
                // The maximum is 10000, 5000 or 20000 for the listed ranges, giving text such as
                // "20.000".
                trackBarAOH.Value = trackBarAOH.Maximum;
                (tb_AOH_Value).Text = string.Format("{0:F3}", ((double)trackBarAOH.Value / 1000));
                UInt32 tmpNum = 0;
                UInt16 ConvertDataTmp = 0;
                // For example, index 5 at 20.000 mA gives (20 - 4) * 65535 / 16 = 65535, code
                // 0xFFFF. Index 0 at 10.000 V gives 10 * 65535 / 20 = 32767.5, truncated to 32767.
                if (cb_AOH_OutputRange.SelectedIndex == 0)
                    ConvertDataTmp = (UInt16)((Convert.ToSingle((tb_AOH_Value).Text)) * 65535.0 / 20);
                else if (cb_AOH_OutputRange.SelectedIndex == 1)
                    ConvertDataTmp = (UInt16)((Convert.ToSingle((tb_AOH_Value).Text)) * 65535.0 / 10);
                else if (cb_AOH_OutputRange.SelectedIndex == 2)
                    ConvertDataTmp = (UInt16)((Convert.ToSingle((tb_AOH_Value).Text)) * 65535.0 / 10);
                else if (cb_AOH_OutputRange.SelectedIndex == 3)
                    ConvertDataTmp = (UInt16)((Convert.ToSingle((tb_AOH_Value).Text)) * 65535.0 / 5);
                else if (cb_AOH_OutputRange.SelectedIndex == 4)
                    ConvertDataTmp = (UInt16)((Convert.ToSingle((tb_AOH_Value).Text)) * 65535.0 / 20);
                else if (cb_AOH_OutputRange.SelectedIndex == 5)
                    ConvertDataTmp = (UInt16)((Convert.ToSingle((tb_AOH_Value).Text) - 4) * 65535.0 / 16);

                tmpPDOEntry = (((selNode.m_RxPdoNodeList[0]) as EtherCATNode_ModulePDO).m_pdoEntryNodeList[Convert.ToInt32((cb_AOH_ChannelIndex).Text)]) as EtherCATNode_ModulePDOEntry;
                tmpNum = tmpPDOEntry.WriteValue(Convert.ToString("0x" + Convert.ToString(ConvertDataTmp, 16)));
                if (tmpNum == 0)
                {
                    ListViewItem lv = new ListViewItem("[Error] Failed to write value!");
                    lv.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(lv);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                }

                if ((cb_AOH_OutputRange.SelectedIndex >= 0) && (cb_AOH_OutputRange.SelectedIndex <= 3))
                    {
                        (tb_AOH_CurrentValue).Text = (tb_AOH_Value).Text + " V";
                        (tb_AOH_CurrentValue1).Text = (tb_AOH_Value).Text + " V";
					}
                else
                    {
                        (tb_AOH_CurrentValue).Text = (tb_AOH_Value).Text + " mA";
						(tb_AOH_CurrentValue1).Text = (tb_AOH_Value).Text + " mA";
					}
                lvModule_AOH.Items[(Int32)cb_AOH_ChannelIndex.SelectedIndex].SubItems[1].Text = (tb_AOH_Value).Text;
                lvModule_AOH.Items[(Int32)cb_AOH_ChannelIndex.SelectedIndex].SubItems[2].Text = Convert.ToString("0x" + string.Format("{0:X4}", ConvertDataTmp));

                m_formCaliAO.selNode = selNode;
                m_formCaliAO.slaveNode = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                m_formCaliAO.SelectCali = 2;

                // The titles name the top of each range; both current ranges end at 20 mA.
                if (cb_AOH_OutputRange.SelectedIndex == 0)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for 10V";
                    m_formCaliAO.tb_StartupOutput.Text = "10 V";
                }
                else if (cb_AOH_OutputRange.SelectedIndex == 1)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for 5V";
                    m_formCaliAO.tb_StartupOutput.Text = "5 V";
                }
                else if (cb_AOH_OutputRange.SelectedIndex == 2)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for 10V";
                    m_formCaliAO.tb_StartupOutput.Text = "10 V";
                }
                else if (cb_AOH_OutputRange.SelectedIndex == 3)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for 5V";
                    m_formCaliAO.tb_StartupOutput.Text = "5 V";
                }
                else if (cb_AOH_OutputRange.SelectedIndex == 4)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for 20mA";
                    m_formCaliAO.tb_StartupOutput.Text = "20 mA";
                }
                else if (cb_AOH_OutputRange.SelectedIndex == 5)
                {
                    m_formCaliAO.Text = selNode.m_moduleType + " trim for 20mA";
                    m_formCaliAO.tb_StartupOutput.Text = "20 mA";
                }

                m_formCaliAO.tb_Slot.Text = Convert.ToString(selNode.m_moduleIndex - 1);
                m_formCaliAO.tb_Channel.Text = Convert.ToString((cb_AOH_ChannelIndex).Text);

                // Opened modally only after the output and list row are updated, as in the other
                // two trim handlers.
                m_formCaliAO.ShowDialog();
            }


        }
    }
}
