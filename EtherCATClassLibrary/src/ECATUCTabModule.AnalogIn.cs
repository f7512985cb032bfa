/*
 * Handles the module tab's analog controls: it writes analog-output calibration defaults,
 * analog-input range, integration time, the channel enable mask and per-channel input ranges, and
 * it opens the zero and span calibration dialog. Each write handler follows the same order. It
 * checks that the selected tree node is a module and takes its parent slave, requests device state
 * 2 with up to 11 tries, then polls until the slave reports state 2. It then writes one or more
 * two-byte values by SDO through unmanaged memory, and finally requests state 8 and polls for it.
 * A failed step clears bOK, so later writes are skipped, but the return to state 8 is still tried.
 * Chosen input ranges and the enable mask are stored on the EtherCATNode_Module, and errors are
 * logged in red to m_ListView when that list exists.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace EtherCATClassLibrary {
    #pragma warning disable 1591

    internal partial class ECATUCTabModule : UserControl
    {

        /// <summary>
        /// Writes the fixed value 0x13FE to subindex 6 of object 0x2180 plus the channel picked in
        /// cb_AOH_ChannelIndex. The write sits between the state 2 request and the return to state
        /// 8, and the handler keeps nothing on the module node.
        /// </summary>
        private void bt_AOH_CaliDefault_Click(object sender, EventArgs e)
        {
            Boolean bOK = true;
            // Compares the runtime type's short name, so only nodes whose class is named exactly
            // EtherCATNode_Module pass. For any other selected node the click does nothing.
            Type nodeType = m_TreeView.SelectedNode.GetType();
            if (nodeType.Name == "EtherCATNode_Module")
            {
                TreeNode selNode = m_TreeView.SelectedNode;
                // The parent slave supplies m_nicIndex, m_alias and m_position, which address
                // every device call below.
                EtherCATNode_Slave tempNode_Slave = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                TreeNode tempNode_Device = m_TreeView.SelectedNode.Parent.Parent;

                // uint_DataSize and uint_abortCode are passed by ref to the SDO call, which can
                // report back through them. The abort code feeds the error text.
                uint uint_DataSize = 1;
                uint uint_ErrCode = 0;
                uint uint_abortCode = 0;
                // One byte counter serves every retry and poll loop and is reset to zero before
                // each of them.
                byte cntErrLimit = 0;
                byte[] arytemp = new byte[1];
                IntPtr ptrArray = IntPtr.Zero;

                cntErrLimit = 0;
                // Requests state 2 up to 11 times. Each failure adds one to cntErrLimit and waits
                // 10 ms, so after 11 failures the count is 11, the loop ends, and about 110 ms
                // have passed.
                do
                {
                    uint_ErrCode = drabetix.aec_SetDeviceState((UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias, tempNode_Slave.m_position, 2);
                    if (uint_ErrCode != 0)
                    {
                        cntErrLimit++;
                        Thread.Sleep(10);
                    }
                } while ((uint_ErrCode != 0) && (cntErrLimit < 11));

                // Only the last attempt's code is kept. A nonzero value here means all 11 tries
                // failed, and bOK false skips both the poll and the SDO write.
                if (uint_ErrCode != 0)
                {
                    MessageBox.Show("Change slot configuration [AO Calibration] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bOK = false;
                }

                // Receives the state read back from the slave on each poll.
                byte devState = 0;
                if (bOK)
                {
                    cntErrLimit = 0;
                    // Polls until the slave reads back 2, waiting 200 ms after each other reading.
                    // Only devState ends the loop; the returned error code is not checked. That
                    // gives at most 5 reads, about one second.
                    do
                    {
                        uint_ErrCode = drabetix.aec_GetDeviceState((UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias, tempNode_Slave.m_position, ref devState);
                        if (devState != 2)
                        {
                            Thread.Sleep(200);
                            cntErrLimit = (byte)(cntErrLimit + 1);
                        }
                    } while ((devState != 2) && (cntErrLimit < 5));

                    // The count reaches 5 only if the fifth read also missed. If reads 1 to 4 miss
                    // and read 5 hits, the count stays at 4 and this is treated as success.
                    if (cntErrLimit >= 5)
                    {
                        MessageBox.Show("Change slot configuration [AO Calibration] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bOK = false;
                    }
                }

                if (bOK)
                {
                    // BitConverter gives the two bytes of the Int16 in the machine's byte order.
                    // They are copied to unmanaged memory because the SDO call takes a pointer.
                    arytemp = BitConverter.GetBytes(Convert.ToInt16(0x13FE));
                    ptrArray = System.Runtime.InteropServices.Marshal.AllocHGlobal(arytemp.Length);
                    System.Runtime.InteropServices.Marshal.Copy(arytemp, 0, ptrArray, arytemp.Length);

                    cntErrLimit = 0;
                    do
                    {
                        // Set again before every attempt because the call takes it by ref and can
                        // change it. The value 2 matches the two bytes held at ptrArray.
                        uint_DataSize = 2;
                        // The object index is 0x2180 plus the channel number in the combo box
                        // text, so channel 3 gives 0x2183. Convert.ToUInt32 throws on text that is
                        // not a whole number.
                        uint_ErrCode = drabetix.aec_SetSDOData
                            ((UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias,
                                tempNode_Slave.m_position,
                                (UInt32)(0x2180 + Convert.ToUInt32(cb_AOH_ChannelIndex.Text)), 0x06, ref uint_DataSize, ref uint_abortCode, ptrArray);

                        if (uint_ErrCode != 0)
                        {
                            cntErrLimit++;
                            Thread.Sleep(10);
                        }
                    } while ((uint_ErrCode != 0) && (cntErrLimit < 11));

                    // Freed once after the retry loop, whatever its outcome, and then set to zero.
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrArray);
                    ptrArray = IntPtr.Zero;

                    if (uint_ErrCode != 0)
                    {
                        // The log line joins the API error text and the SDO abort text, and both
                        // lookups take m_hideTab from the slave.
                        ListViewItem newItem = new ListViewItem
                            ("[Error] Failed to set calibration. " +
                            ErrorCode.APIErrorString(uint_ErrCode, tempNode_Slave.m_hideTab) + " " +
                            ErrorCode.SdoAbortString(uint_abortCode, tempNode_Slave.m_hideTab));

                        newItem.ForeColor = Color.Red;
                        // When m_ListView is null, only the message box below reports the failure.
                        if (m_ListView != null)
                        {
                            m_ListView.Items.Add(newItem);
                            // Scrolls the log so the newly added red line is visible.
                            m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                        }

                        MessageBox.Show("Change slot configuration [AO Calibration] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bOK = false;
                    }
                }

                // Runs whether or not bOK is still true, so the slave is asked back to state 8
                // even after a failed step, with the same 11 tries as the state 2 request.
                cntErrLimit = 0;
                do
                {
                    uint_ErrCode = drabetix.aec_SetDeviceState((UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias, tempNode_Slave.m_position, 8);
                    if (uint_ErrCode != 0)
                    {
                        cntErrLimit++;
                        Thread.Sleep(10);
                    }
                } while ((uint_ErrCode != 0) && (cntErrLimit < 11));

                // If state 8 cannot be requested, the handler returns with no message at all,
                // neither success nor failure.
                if (uint_ErrCode != 0)
                    return;

                devState = 0;
                cntErrLimit = 0;
                // Waits up to 10 reads at 200 ms each, about two seconds, for state 8. The result
                // of this poll is not used, so the message below depends only on bOK.
                do
                {
                    uint_ErrCode = drabetix.aec_GetDeviceState((UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias, tempNode_Slave.m_position, ref devState);
                    if (devState != 8)
                    {
                        Thread.Sleep(200);
                        cntErrLimit = (byte)(cntErrLimit + 1);
                    }
                } while ((devState != 8) && (cntErrLimit < 10));

                if (bOK)
                {
                    MessageBox.Show("Change slot configuration [AO Calibration] done!", "Information", MessageBoxButtons.OK);
                }
            }
        }

        //- AI Apply
        private void bt_AI_Apply_Click(object sender, EventArgs e)
        {
            // Sets the module's input range and then its integration time, both as subindexes of
            // object 0x2180 with no channel offset. Any exception jumps to the catch, which shows
            // a failure and skips the state 8 request.
            try
            {
                Boolean bOK = true;
                Type nodeType = m_TreeView.SelectedNode.GetType();
                if (nodeType.Name == "EtherCATNode_Module")
                {
                    // sel_Node is where the chosen range index is kept for the calibration
                    // dialogs.
                    EtherCATNode_Module sel_Node = m_TreeView.SelectedNode as EtherCATNode_Module;
                    EtherCATNode_Slave tempNode_Slave = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                    TreeNode tempNode_Device = m_TreeView.SelectedNode.Parent.Parent;

                    uint uint_ErrCode = 0;
                    uint uint_DataSize = 1;
                    uint uint_abortCode = 0;
                    byte cntErrLimit = 0;
                    byte[] arytemp = new byte[1];
                    IntPtr ptrArray = IntPtr.Zero;

                    // Same state 2 request as the other handlers. A failure skips both writes but
                    // not the return to state 8.
                    cntErrLimit = 0;
                    do
                    {
                        uint_ErrCode = drabetix.aec_SetDeviceState((UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias, tempNode_Slave.m_position, 2);
                        if (uint_ErrCode != 0)
                        {
                            cntErrLimit++;
                            Thread.Sleep(10);
                        }
                    } while ((uint_ErrCode != 0) && (cntErrLimit < 11));

                    if (uint_ErrCode != 0)
                    {
                        MessageBox.Show("Change slot configuration [AI] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bOK = false;
                    }

                    byte devState = 0;
                    if (bOK)
                    {
                        cntErrLimit = 0;
                        do
                        {
                            // Only devState decides when this poll ends, at most 5 reads about 200
                            // ms apart.
                            uint_ErrCode = drabetix.aec_GetDeviceState((UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias, tempNode_Slave.m_position, ref devState);
                            if (devState != 2)
                            {
                                Thread.Sleep(200);
                                cntErrLimit = (byte)(cntErrLimit + 1);
                            }
                        } while ((devState != 2) && (cntErrLimit < 5));

                        if (cntErrLimit >= 5)
                        {
                            MessageBox.Show("Change slot configuration [AI] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bOK = false;
                        }
                    }

                    if (bOK)
                    {
                        // Maps the combo index to the value written: indexes 0 to 5 give 8 to 13,
                        // and index 6 gives 7. AIInputRange keeps the combo index, not the written
                        // value. Any other index, including -1 for no selection, writes 8 and
                        // stores 0.
                        int select = cb_AI_InputRange.SelectedIndex;
                        switch (select)
                        {
                            case 0:
                                arytemp = BitConverter.GetBytes(Convert.ToInt16(8));
                                // bt_AI_CaliZero_Click and bt_AI_CaliSpan_Click read AIInputRange
                                // to pick their reference text, so the index stored here decides
                                // their labels.
                                sel_Node.AIInputRange = 0;
                                break;
                            case 1:
                                arytemp = BitConverter.GetBytes(Convert.ToInt16(9));
                                sel_Node.AIInputRange = 1;
                                break;
                            case 2:
                                arytemp = BitConverter.GetBytes(Convert.ToInt16(10));
                                sel_Node.AIInputRange = 2;
                                break;
                            case 3:
                                arytemp = BitConverter.GetBytes(Convert.ToInt16(11));
                                sel_Node.AIInputRange = 3;
                                break;
                            case 4:
                                arytemp = BitConverter.GetBytes(Convert.ToInt16(12));
                                sel_Node.AIInputRange = 4;
                                break;
                            case 5:
                                arytemp = BitConverter.GetBytes(Convert.ToInt16(13));
                                sel_Node.AIInputRange = 5;
                                break;
                            case 6:
                                arytemp = BitConverter.GetBytes(Convert.ToInt16(7));
                                sel_Node.AIInputRange = 6;
                                break;
                            default:
                                arytemp = BitConverter.GetBytes(Convert.ToInt16(8));
                                sel_Node.AIInputRange = 0;
                                break;
                        }

                        // Two bytes are allocated for the chosen Int16 and released right after
                        // the retry loop.
                        ptrArray = System.Runtime.InteropServices.Marshal.AllocHGlobal(arytemp.Length);
                        System.Runtime.InteropServices.Marshal.Copy(arytemp, 0, ptrArray, arytemp.Length);

                        cntErrLimit = 0;
                        do
                        {
                            uint_DataSize = 2;
                            // The input range goes to subindex 4 of object 0x2180 itself. One
                            // write covers the module, and on success every channel row in the
                            // list is updated to match.
                            uint_ErrCode = drabetix.aec_SetSDOData
                            ((UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias,
                                tempNode_Slave.m_position,
                                (UInt32)(0x2180), 0x04, ref uint_DataSize, ref uint_abortCode, ptrArray);

                            if (uint_ErrCode != 0)
                            {
                                cntErrLimit++;
                                Thread.Sleep(10);
                            }
                        } while ((uint_ErrCode != 0) && (cntErrLimit < 11));

                        System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrArray);
                        ptrArray = IntPtr.Zero;

                        // AIInputRange was already set above, so it keeps the new index even when
                        // this write fails. bOK false also skips the integration-time write.
                        if (uint_ErrCode != 0)
                        {
                            ListViewItem newItem = new ListViewItem
                                ("[Error] Failed to set Input Range. " +
                                ErrorCode.APIErrorString(uint_ErrCode, tempNode_Slave.m_hideTab) + " " +
                                ErrorCode.SdoAbortString(uint_abortCode, tempNode_Slave.m_hideTab));

                            newItem.ForeColor = Color.Red;
                            if (m_ListView != null)
                            {
                                m_ListView.Items.Add(newItem);
                                m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                            }

                            MessageBox.Show("Change slot configuration [AI Input Range] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bOK = false;
                        }
                        else
                        {
                            // Column 3 of the first m_entryCount rows shows the new range text.
                            // m_entryCount comes from the module's first TxPDO, so lvModule_AI
                            // must hold at least that many rows or Items[idx] throws.
                            for (int idx = 0; idx < ((m_TreeView.SelectedNode as EtherCATNode_Module).m_TxPdoNodeList[0] as EtherCATNode_ModulePDO).m_entryCount; idx++)
                            {
                                lvModule_AI.Items[idx].SubItems[3].Text = cb_AI_InputRange.Text;
                            }
                        }
                    }

                    if (bOK)
                    {
                        // Index 1 writes 128 and index 0 writes 0. Any other index, including no
                        // selection, also writes 0. Unlike the range, this choice is not stored on
                        // the module node.
                        int select = cb_AI_IntegrationTime.SelectedIndex;
                        switch (select)
                        {
                            case 0:
                                arytemp = BitConverter.GetBytes(Convert.ToInt16(0));
                                break;
                            case 1:
                                arytemp = BitConverter.GetBytes(Convert.ToInt16(128));
                                break;
                            default:
                                arytemp = BitConverter.GetBytes(Convert.ToInt16(0));
                                break;
                        }
                        
                        ptrArray = System.Runtime.InteropServices.Marshal.AllocHGlobal(arytemp.Length);
                        System.Runtime.InteropServices.Marshal.Copy(arytemp, 0, ptrArray, arytemp.Length);

                        cntErrLimit = 0;
                        do
                        {
                            uint_DataSize = 2;
                            // The integration time goes to subindex 5 of the same object 0x2180.
                            uint_ErrCode = drabetix.aec_SetSDOData
                            ((UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias,
                                tempNode_Slave.m_position,
                                (UInt32)(0x2180), 0x05, ref uint_DataSize, ref uint_abortCode, ptrArray);

                            if (uint_ErrCode != 0)
                            {
                                cntErrLimit++;
                                Thread.Sleep(10);
                            }
                        } while ((uint_ErrCode != 0) && (cntErrLimit < 11));

                        System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrArray);
                        ptrArray = IntPtr.Zero;

                        // A failure here logs the error and clears bOK, but the range written
                        // before it stays in effect.
                        if (uint_ErrCode != 0)
                        {
                            ListViewItem newItem = new ListViewItem
                                ("[Error] Failed to set Integration Time. " +
                                ErrorCode.APIErrorString(uint_ErrCode, tempNode_Slave.m_hideTab) + " " +
                                ErrorCode.SdoAbortString(uint_abortCode, tempNode_Slave.m_hideTab));

                            newItem.ForeColor = Color.Red;
                            if (m_ListView != null)
                            {
                                m_ListView.Items.Add(newItem);
                                m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                            }

                            MessageBox.Show("Change slot configuration [AI Integration Time] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bOK = false;
                        }
                        else
                        {
                            // Column 4 of each channel row shows the integration-time text.
                            for (int idx = 0; idx < ((m_TreeView.SelectedNode as EtherCATNode_Module).m_TxPdoNodeList[0] as EtherCATNode_ModulePDO).m_entryCount; idx++)
                            {
                                lvModule_AI.Items[idx].SubItems[4].Text = cb_AI_IntegrationTime.Text;
                            }
                        }
                    }

                    // Asks for state 8 even if a write failed, so the slave is not left in state
                    // 2.
                    cntErrLimit = 0;
                    do
                    {
                        uint_ErrCode = drabetix.aec_SetDeviceState((UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias, tempNode_Slave.m_position, 8);
                        if (uint_ErrCode != 0)
                        {
                            cntErrLimit++;
                            Thread.Sleep(10);
                        }
                    } while ((uint_ErrCode != 0) && (cntErrLimit < 11));

                    if (uint_ErrCode != 0)
                        return;

                    devState = 0;
                    cntErrLimit = 0;
                    // Waits up to 10 reads, about two seconds, for state 8, and its result does
                    // not change the message below.
                    do
                    {
                        uint_ErrCode = drabetix.aec_GetDeviceState((UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias, tempNode_Slave.m_position, ref devState);
                        if (devState != 8)
                        {
                            Thread.Sleep(200);
                            cntErrLimit = (byte)(cntErrLimit + 1);
                        }
                    } while ((devState != 8) && (cntErrLimit < 10));

                    if (bOK)
                    {
                        MessageBox.Show("Change slot configuration [AI] done!", "Information", MessageBoxButtons.OK);
                    }
                }
            }
            catch
            {
                // Reached from any exception, for example a null parent slave or a list row index
                // out of range. It shows a failure without the error icon and does not request
                // state 8.
                MessageBox.Show("Change slot configuration [AI] fail!", "Information", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Prepares the shared m_formCaliAI dialog for a zero calibration of the selected module
        /// and shows it modally. selNode, slaveNode and CaliZero are set first so they are in place
        /// when the dialog opens.
        /// </summary>
        private void bt_AI_CaliZero_Click(object sender, EventArgs e)
        {
            Type nodeType = m_TreeView.SelectedNode.GetType();
            if (nodeType.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module sel_Node = m_TreeView.SelectedNode as EtherCATNode_Module;
                m_formCaliAI.selNode = sel_Node;
                m_formCaliAI.slaveNode = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                m_formCaliAI.Text = sel_Node.m_moduleType + " zero calibration";
                m_formCaliAI.CaliZero = true;
                // The dialog always starts on channel 0.
                m_formCaliAI.tb_Channel.Text = "0";
                // AIInputRange 0 to 4 carry the voltage texts and 5 and 6 the current texts in
                // bt_AI_CaliSpan_Click. So range 3 shows 0 mV and range 5 shows 0 mA, and any
                // value above 4 counts as current.
                if (sel_Node.AIInputRange <= 4)
                {
                    m_formCaliAI.tb_Calibration.Text = "0 mV";
                }
                else
                {
                    m_formCaliAI.tb_Calibration.Text = "0 mA";
                }
                // Blocks until the dialog closes. The same form instance is reused on each click.
                m_formCaliAI.ShowDialog();
            }
        }

        /// <summary>
        /// Prepares the same shared dialog for a span calibration, with the full-scale value of the
        /// stored range as the reference text.
        /// </summary>
        private void bt_AI_CaliSpan_Click(object sender, EventArgs e)
        {
            Type nodeType = m_TreeView.SelectedNode.GetType();
            if (nodeType.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module sel_Node = m_TreeView.SelectedNode as EtherCATNode_Module;
                m_formCaliAI.selNode = sel_Node;
                m_formCaliAI.slaveNode = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                m_formCaliAI.Text = sel_Node.m_moduleType + " span calibration";
                // CaliZero false tells the reused dialog it is in span mode, since the zero
                // handler sets it to true.
                m_formCaliAI.CaliZero = false;

                m_formCaliAI.tb_Channel.Text = "0";
                // The reference follows the stored range index; for example, range 1 gives 5 V and
                // range 4 gives 150 mV. There is no default branch, so any other value leaves the
                // text from the dialog's previous use.
                switch (sel_Node.AIInputRange)
                {
                    case 0:
                        m_formCaliAI.tb_Calibration.Text= "10 V";
                        break;
                    case 1:
                        m_formCaliAI.tb_Calibration.Text = "5 V";
                        break;
                    case 2:
                        m_formCaliAI.tb_Calibration.Text = "1 V";
                        break;
                    case 3:
                        m_formCaliAI.tb_Calibration.Text = "500 mV";
                        break;
                    case 4:
                        m_formCaliAI.tb_Calibration.Text = "150 mV";
                        break;
                    case 5:
                        m_formCaliAI.tb_Calibration.Text = "20 mA";
                        break;
                    case 6:
                        m_formCaliAI.tb_Calibration.Text = "20 mA";
                        break;
                }

                m_formCaliAI.ShowDialog();
            }
        }

        /// <summary>
        /// Writes the channel enable mask built from the eight cb_AI_Mask check boxes to subindex 3
        /// of object 0x2180, between the usual state 2 request and return to state 8.
        /// </summary>
        private void bt_AI_Mask_Apply_Click(object sender, EventArgs e)
        {
            try
            {
                Boolean bOK = true;
                Type nodeType = m_TreeView.SelectedNode.GetType();
                if (nodeType.Name == "EtherCATNode_Module")
                {
                    EtherCATNode_Module sel_Node = m_TreeView.SelectedNode as EtherCATNode_Module;
                    EtherCATNode_Slave tempNode_Slave = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                    TreeNode tempNode_Device = m_TreeView.SelectedNode.Parent.Parent;

                    uint uint_ErrCode = 0;
                    uint uint_DataSize = 1;
                    uint uint_abortCode = 0;
                    byte cntErrLimit = 0;
                    byte[] arytemp = new byte[1];
                    IntPtr ptrArray = IntPtr.Zero;

                    cntErrLimit = 0;
                    do
                    {
                        // A failed state 2 request here skips the mask write but still leads to
                        // the state 8 request below.
                        uint_ErrCode = drabetix.aec_SetDeviceState((UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias, tempNode_Slave.m_position, 2);
                        if (uint_ErrCode != 0)
                        {
                            cntErrLimit++;
                            Thread.Sleep(10);
                        }
                    } while ((uint_ErrCode != 0) && (cntErrLimit < 11));

                    if (uint_ErrCode != 0)
                    {
                        MessageBox.Show("Change slot configuration [AI Enable] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bOK = false;
                    }

                    byte devState = 0;
                    if (bOK)
                    {
                        cntErrLimit = 0;
                        do
                        {
                            uint_ErrCode = drabetix.aec_GetDeviceState((UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias, tempNode_Slave.m_position, ref devState);
                            if (devState != 2)
                            {
                                Thread.Sleep(200);
                                cntErrLimit = (byte)(cntErrLimit + 1);
                            }
                        } while ((devState != 2) && (cntErrLimit < 5));

                        if (cntErrLimit >= 5)
                        {
                            MessageBox.Show("Change slot configuration [AI Enable] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bOK = false;
                        }
                    }

                    if (bOK)
                    {
                        // The node's AIMaskIsClicked is filled from all eight boxes before the
                        // write, so it holds the new mask even if the write fails.
                        for (int i = 0; i < 8; i++)
                        {
                            if (cb_AI_Mask[i].Checked)
                            {
                                sel_Node.AIMaskIsClicked[i] = true;
                            }
                            else
                            {
                                sel_Node.AIMaskIsClicked[i] = false;
                            }
                        }

                        // The result of getIntFromBitArray over the flags is narrowed with
                        // Convert.ToUInt16, which throws outside the UInt16 range and so ends in
                        // the catch. The two resulting bytes are sent.
                        arytemp = BitConverter.GetBytes(Convert.ToUInt16(getIntFromBitArray(sel_Node.AIMaskIsClicked, 0, 8)));

                        ptrArray = System.Runtime.InteropServices.Marshal.AllocHGlobal(arytemp.Length);
                        System.Runtime.InteropServices.Marshal.Copy(arytemp, 0, ptrArray, arytemp.Length);

                        cntErrLimit = 0;
                        do
                        {
                            uint_DataSize = 2;
                            // The mask goes to subindex 3 of object 0x2180 with no channel offset,
                            // with the size reset to 2 on each attempt.
                            uint_ErrCode = drabetix.aec_SetSDOData(
                                (UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias,
                                tempNode_Slave.m_position, 0x2180, 0x03, ref uint_DataSize,
                                ref uint_abortCode, ptrArray);

                            if (uint_ErrCode != 0)
                            {
                                cntErrLimit++;
                                Thread.Sleep(10);
                            }
                        } while ((uint_ErrCode != 0) && (cntErrLimit < 11));

                        System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrArray);
                        ptrArray = IntPtr.Zero;

                        // On failure the error is logged and bOK cleared. Unlike the range
                        // handlers, no list view column is updated on success.
                        if (uint_ErrCode != 0)
                        {
                            ListViewItem newItem = new ListViewItem
                                ("[Error] Failed to set Enable. " +
                                ErrorCode.APIErrorString(uint_ErrCode, tempNode_Slave.m_hideTab) + " " +
                                ErrorCode.SdoAbortString(uint_abortCode, tempNode_Slave.m_hideTab));

                            newItem.ForeColor = Color.Red;
                            if (m_ListView != null)
                            {
                                m_ListView.Items.Add(newItem);
                                m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                            }

                            MessageBox.Show("Change slot configuration [AI Enable] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bOK = false;
                        }
                    }

                    cntErrLimit = 0;
                    do
                    {
                        // Always asks for state 8 after the mask step, whatever bOK holds.
                        uint_ErrCode = drabetix.aec_SetDeviceState((UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias, tempNode_Slave.m_position, 8);
                        if (uint_ErrCode != 0)
                        {
                            cntErrLimit++;
                            Thread.Sleep(10);
                        }
                    } while ((uint_ErrCode != 0) && (cntErrLimit < 11));

                    if (uint_ErrCode != 0)
                        return;

                    devState = 0;
                    cntErrLimit = 0;
                    // This handler waits at most 5 reads, about one second, for state 8, half of
                    // what the AI apply handler allows.
                    do
                    {
                        uint_ErrCode = drabetix.aec_GetDeviceState((UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias, tempNode_Slave.m_position, ref devState);
                        if (devState != 8)
                        {
                            Thread.Sleep(200);
                            cntErrLimit = (byte)(cntErrLimit + 1);
                        }
                    } while ((devState != 8) && (cntErrLimit < 5));

                    if (bOK)
                    {
                        MessageBox.Show("Change slot configuration [AI Enable] done!", "Information", MessageBoxButtons.OK);
                    }
                }
            }
            catch
            {
                // Any exception shows the failure with the error icon and skips the state 8
                // request.
                MessageBox.Show("Change slot configuration [AI Enable] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// When this box is ticked, the channel combo is forced to its first entry and locked, and
        /// bt_AIPUH_ApplyInputRange_Click writes every channel instead of the one picked.
        /// </summary>
        private void cb_AIPUH_AllfollowCH0_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_AIPUH_AllfollowCH0.Checked)
            {
                cb_AIPUH_ChannelIndex.SelectedIndex = 0;
                cb_AIPUH_ChannelIndex.Enabled = false;
            }
            else
            {
                cb_AIPUH_ChannelIndex.Enabled = true;
            }
        }

        /// <summary>
        /// Writes one input range per channel to subindex 4 of object 0x2180 plus the channel
        /// index, for one channel or for all. The value table depends on the module ident.
        /// </summary>
        private void bt_AIPUH_ApplyInputRange_Click(object sender, EventArgs e)
        {
            try
            {
                Boolean bOK = true;
                Type nodeType = m_TreeView.SelectedNode.GetType();
                if (nodeType.Name == "EtherCATNode_Module")
                {
                    EtherCATNode_Module sel_Node = m_TreeView.SelectedNode as EtherCATNode_Module;
                    EtherCATNode_Slave tempNode_Slave = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                    TreeNode tempNode_Device = m_TreeView.SelectedNode.Parent.Parent;

                    uint uint_ErrCode = 0;
                    uint uint_DataSize = 1;
                    uint uint_abortCode = 0;
                    byte cntErrLimit = 0;
                    byte[] arytemp = new byte[1];
                    IntPtr ptrArray = IntPtr.Zero;
                    uint tmpChannelMin = 0, tmpChannelMax = 0;

                    // For all channels, the end bound is the first TxPDO's bit length divided by 8
                    // and then by 2 in integer division, one 16-bit value per channel. A 128-bit
                    // PDO gives 8, so channels 0 to 7. Otherwise the range [n, n+1) covers only
                    // the picked channel.
                    if (cb_AIPUH_AllfollowCH0.Checked)
                    {
                        tmpChannelMin = 0;
                        tmpChannelMax = (uint)((m_TreeView.SelectedNode as EtherCATNode_Module).m_TxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength / 8 / 2;
                    }
                    else
                    {
                        // Parsed before any device call, so text that is not a number reaches the
                        // catch with the slave state unchanged.
                        tmpChannelMin = Convert.ToUInt32(cb_AIPUH_ChannelIndex.Text);
                        tmpChannelMax = tmpChannelMin + 0x1;
                    }

                    cntErrLimit = 0;
                    do
                    {
                        // State 2 is requested once for the whole channel loop, not once per
                        // channel.
                        uint_ErrCode = drabetix.aec_SetDeviceState((UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias, tempNode_Slave.m_position, 2);
                        if (uint_ErrCode != 0)
                        {
                            cntErrLimit++;
                            Thread.Sleep(10);
                        }
                    } while ((uint_ErrCode != 0) && (cntErrLimit < 11));

                    if (uint_ErrCode != 0)
                    {
                        MessageBox.Show("Change slot configuration [AI Input Range] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bOK = false;
                    }

                    byte devState = 0;
                    if (bOK)
                    {
                        cntErrLimit = 0;
                        do
                        {
                            // At most 5 reads about 200 ms apart; only devState ends the poll.
                            uint_ErrCode = drabetix.aec_GetDeviceState((UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias, tempNode_Slave.m_position, ref devState);
                            if (devState != 2)
                            {
                                Thread.Sleep(200);
                                cntErrLimit = (byte)(cntErrLimit + 1);
                            }
                        } while ((devState != 2) && (cntErrLimit < 5));

                        if (cntErrLimit >= 5)
                        {
                            MessageBox.Show("Change slot configuration [AI] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bOK = false;
                        }
                    }

                    if (bOK)
                    {
                        // Each channel gets its own allocation, SDO write and free. The first
                        // failure breaks out, leaving earlier channels written and later ones
                        // untouched.
                        for (uint chidx = tmpChannelMin; chidx < tmpChannelMax; chidx++)
                        {
                            if (bOK)
                            {
                                // Ident 0xC offers 15 choices and ident 0x17 offers five. In both,
                                // the stored AIPUHInputRange entry is the combo index, not the
                                // written value.
                                if (sel_Node.m_moduleIdent == 0xC)
                                {
                                    // For ident 0xC, indexes 0 to 6 write 7 to 13, index 7 writes
                                    // 21, indexes 8 to 13 write 72 to 77, and index 14 writes 85.
                                    // Any other index writes 7 and stores 0.
                                    int select = cb_AIPUH_InputRange.SelectedIndex;
                                    switch (select)
                                    {
                                        case 0:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(7));
                                            sel_Node.AIPUHInputRange[chidx] = 0;
                                            break;
                                        case 1:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(8));
                                            sel_Node.AIPUHInputRange[chidx] = 1;
                                            break;
                                        case 2:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(9));
                                            sel_Node.AIPUHInputRange[chidx] = 2;
                                            break;
                                        case 3:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(10));
                                            sel_Node.AIPUHInputRange[chidx] = 3;
                                            break;
                                        case 4:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(11));
                                            sel_Node.AIPUHInputRange[chidx] = 4;
                                            break;
                                        case 5:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(12));
                                            sel_Node.AIPUHInputRange[chidx] = 5;
                                            break;
                                        case 6:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(13));
                                            sel_Node.AIPUHInputRange[chidx] = 6;
                                            break;
                                        case 7:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(21));
                                            sel_Node.AIPUHInputRange[chidx] = 7;
                                            break;
                                        case 8:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(72));
                                            sel_Node.AIPUHInputRange[chidx] = 8;
                                            break;
                                        case 9:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(73));
                                            sel_Node.AIPUHInputRange[chidx] = 9;
                                            break;
                                        case 10:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(74));
                                            sel_Node.AIPUHInputRange[chidx] = 10;
                                            break;
                                        case 11:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(75));
                                            sel_Node.AIPUHInputRange[chidx] = 11;
                                            break;
                                        case 12:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(76));
                                            sel_Node.AIPUHInputRange[chidx] = 12;
                                            break;
                                        case 13:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(77));
                                            sel_Node.AIPUHInputRange[chidx] = 13;
                                            break;
                                        case 14:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(85));
                                            sel_Node.AIPUHInputRange[chidx] = 14;
                                            break;
                                        default:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(7));
                                            sel_Node.AIPUHInputRange[chidx] = 0;
                                            break;
                                    }
                                }
                                else if (sel_Node.m_moduleIdent == 0x17)
                                {
                                    // For ident 0x17, indexes 0 to 4 write 7, 8, 67, 70 and 72.
                                    // Any other index writes 7 and stores 0.
                                    switch (cb_AIPUH_InputRange.SelectedIndex)
                                    {
                                        case 0:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(7));
                                            sel_Node.AIPUHInputRange[chidx] = 0;
                                            break;
                                        case 1:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(8));
                                            sel_Node.AIPUHInputRange[chidx] = 1;
                                            break;
                                        case 2:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(67));
                                            sel_Node.AIPUHInputRange[chidx] = 2;
                                            break;
                                        case 3:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(70));
                                            sel_Node.AIPUHInputRange[chidx] = 3;
                                            break;
                                        case 4:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(72));
                                            sel_Node.AIPUHInputRange[chidx] = 4;
                                            break;
                                        default:
                                            arytemp = BitConverter.GetBytes(Convert.ToInt16(7));
                                            sel_Node.AIPUHInputRange[chidx] = 0;
                                            break;
                                    }
                                }

                                ptrArray = System.Runtime.InteropServices.Marshal.AllocHGlobal(arytemp.Length);
                                System.Runtime.InteropServices.Marshal.Copy(arytemp, 0, ptrArray, arytemp.Length);

                                cntErrLimit = 0;
                                do
                                {
                                    uint_DataSize = 2;
                                    // Channel 2 gives object 0x2182, subindex 4, the same subindex
                                    // bt_AI_Apply_Click uses at 0x2180 without an offset.
                                    uint_ErrCode = drabetix.aec_SetSDOData
                                    ((UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias,
                                        tempNode_Slave.m_position,
                                        (UInt32)(0x2180 + chidx), 0x04, ref uint_DataSize, ref uint_abortCode, ptrArray);

                                    if (uint_ErrCode != 0)
                                    {
                                        cntErrLimit++;
                                        Thread.Sleep(10);
                                    }
                                } while ((uint_ErrCode != 0) && (cntErrLimit < 11));

                                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrArray);
                                ptrArray = IntPtr.Zero;

                                if (uint_ErrCode != 0)
                                {
                                    ListViewItem newItem = new ListViewItem
                                        ("[Error] Failed to set Input Range. " +
                                        ErrorCode.APIErrorString(uint_ErrCode, tempNode_Slave.m_hideTab) + " " +
                                        ErrorCode.SdoAbortString(uint_abortCode, tempNode_Slave.m_hideTab));

                                    newItem.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(newItem);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }

                                    MessageBox.Show("Change slot configuration [AI Input Range] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // Clearing bOK and breaking stops the channel loop at the
                                    // first failed channel.
                                    bOK = false;
                                    break;
                                }
                                else
                                {
                                    // Row chidx, column 3 shows the applied text, so
                                    // lvModule_AIPUH must hold at least tmpChannelMax rows or the
                                    // indexer throws.
                                    lvModule_AIPUH.Items[(int)chidx].SubItems[3].Text = cb_AIPUH_InputRange.Text;
                                }
                            }
                        }
                    }

                    // Requested even after a failed channel, so the slave is asked back to state
                    // 8.
                    cntErrLimit = 0;
                    do
                    {
                        uint_ErrCode = drabetix.aec_SetDeviceState((UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias, tempNode_Slave.m_position, 8);
                        if (uint_ErrCode != 0)
                        {
                            cntErrLimit++;
                            Thread.Sleep(10);
                        }
                    } while ((uint_ErrCode != 0) && (cntErrLimit < 11));

                    if (uint_ErrCode != 0)
                        return;

                    devState = 0;
                    cntErrLimit = 0;
                    // At most 5 reads, about one second, for state 8. Its outcome does not affect
                    // the message below.
                    do
                    {
                        uint_ErrCode = drabetix.aec_GetDeviceState((UInt32)tempNode_Slave.m_nicIndex, tempNode_Slave.m_alias, tempNode_Slave.m_position, ref devState);
                        if (devState != 8)
                        {
                            Thread.Sleep(200);
                            cntErrLimit = (byte)(cntErrLimit + 1);
                        }
                    } while ((devState != 8) && (cntErrLimit < 5));

                    if (bOK)
                    {
                        MessageBox.Show("Change slot configuration [AI Input Range] done!", "Information", MessageBoxButtons.OK);
                    }
                }
            }
            catch
            {
                // Any exception, including bad channel text, shows the failure and skips the state
                // 8 request.
                MessageBox.Show("Change slot configuration [AI Input Range] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Ticks or clears the first eight rows of lvModule_AIPUH to match the sender check box,
        /// and only while a module node is selected. The list must hold at least eight rows or
        /// Items[i] throws.
        /// </summary>
        private void cb_AIPUH_EnableAll_CheckedChanged(object sender, EventArgs e)
        {
            Type nodeType = m_TreeView.SelectedNode.GetType();
            if (nodeType.Name == "EtherCATNode_Module")
            {
                if ((sender as CheckBox).Checked)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        lvModule_AIPUH.Items[i].Checked = true;
                    }
                }
                else
                {
                    for (int i = 0; i < 8; i++)
                    {
                        lvModule_AIPUH.Items[i].Checked = false;
                    }
                }
            }
        }
        
        #pragma warning restore 1591
    }
}
