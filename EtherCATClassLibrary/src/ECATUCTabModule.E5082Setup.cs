/*
 * Event handlers for one module tab. They configure the slave that owns the selected module: an
 * analog-input enable mask, zero and span calibration, digital outputs, and per-channel counter
 * settings. Each handler takes the selected tree node as the module and that node's parent as the
 * slave. It writes through drabetix, retrying a failed call up to about ten times at 10 ms
 * intervals. Failures go to m_ListView in red, when that list exists, and to a message box. Module
 * fields such as AIMaskIsClicked, DIInvertIsClicked, m_DOdata and DOIsClicked hold the last
 * applied values, and the Text of each channel status picture box holds that channel's enable
 * state. The enable-mask write brackets itself with a drop to EtherCAT state 2 and a return to 8,
 * and the output toggle first brings the slave to state 8.
 */
using System;
using System.Collections;
using System.IO.Ports;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace EtherCATClassLibrary
{
    #region ECATUCTabModule
    internal partial class ECATUCTabModule : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Applies the 8-channel analog-input enable mask. It requests Pre-Operational (state 2),
        /// polls until the slave reports it, writes the mask packed from the lvModule_AIPUH check
        /// boxes to 0x2180 subindex 3, and then requests Operational (state 8) again. Any
        /// exception, such as a null SelectedNode or fewer than 8 list items, ends in the catch and
        /// its failure message.
        /// </summary>
        private void bt_AIPUH_ApplyEnable_Click(object sender, System.EventArgs e)
        {
            try
            {
                // flag stays true only while every step so far has succeeded, and it alone decides
                // whether the final success message appears.
                bool flag = true;
                // The match is on the exact runtime type name, so any other node type, including a
                // subclass, makes the handler do nothing.
                Type type = this.m_TreeView.SelectedNode.GetType();
                if (type.Name == "EtherCATNode_Module")
                {
                    EtherCATNode_Module eCATNode_ModbyIndex = this.m_TreeView.SelectedNode as EtherCATNode_Module;
                    // When the parent is not an EtherCATNode_Slave, parent is null and the first
                    // drabetix call throws into the catch below.
                    EtherCATNode_Slave parent = this.m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                    uint num = 0, abortCode = 0;
                    byte num1 = 0;
                    // num3 is passed by ref as the byte count of the buffer, so it is set again
                    // before every write attempt.
                    uint num3 = 1;
                    byte[] numArray = new byte[1];
                    IntPtr zero = IntPtr.Zero;
                    num1 = 0;
                    // Up to 11 attempts: num1 counts failures, and the loop stops once a call
                    // returns 0 or num1 reaches 11, with about 110 ms of sleep at most.
                    do
                    {
                        num = drabetix.aec_SetDeviceState(parent.m_nicIndex, parent.m_alias, parent.m_position, 2);
                        if (num != 0)
                        {
                            num1 = (byte)(num1 + 1);
                            Thread.Sleep(10);
                        }
                    }
                    while (num != 0 && num1 < 11);
                    // The switch to state 2 is not confirmed, so the mask write is skipped, yet
                    // the code below still asks for Operational.
                    if (num != 0)
                    {
                        MessageBox.Show("Change slot configuration [AI Enable] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        flag = false;
                    }
                    byte num4 = 0;
                    if (flag)
                    {
                        num1 = 0;
                        // Polls at most 5 times, 200 ms apart, for the reported state to equal 2.
                        // The poll's return code is not looked at, only num4.
                        do
                        {
                            num = drabetix.aec_GetDeviceState(parent.m_nicIndex, parent.m_alias, parent.m_position, ref num4);
                            if (num4 != 2)
                            {
                                Thread.Sleep(200);
                                num1 = (byte)(num1 + 1);
                            }
                        }
                        while ((num4 != 2) && (num1 < 5));
                        // num1 reaches 5 only when the fifth poll also missed state 2. A match on
                        // the fifth poll leaves num1 at 4 and counts as success.
                        if (num1 >= 5)
                        {
                            MessageBox.Show("Change slot configuration [AI Enable] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            flag = false;
                        }
                    }
                    if (flag)
                    {
                        // Indexes 0 to 7 of lvModule_AIPUH.Items become AIMaskIsClicked, so the
                        // stored mask follows the check boxes even when the write below fails.
                        for (int i = 0; i < 8; i++)
                        {
                            if (this.lvModule_AIPUH.Items[i].Checked)
                            {
                                eCATNode_ModbyIndex.AIMaskIsClicked[i] = true;
                            }
                            else
                            {
                                eCATNode_ModbyIndex.AIMaskIsClicked[i] = false;
                            }
                        }
                        // The packed mask is converted to UInt16 and split into two bytes in
                        // machine byte order, so the SDO write is two bytes long.
                        numArray = BitConverter.GetBytes(Convert.ToUInt16(getIntFromBitArray(eCATNode_ModbyIndex.AIMaskIsClicked, 0, 8)));
                        // The native call reads its data from unmanaged memory, so the bytes are
                        // copied into a buffer from AllocHGlobal, which is freed once the retries
                        // end.
                        zero = Marshal.AllocHGlobal(numArray.Length);
                        Marshal.Copy(numArray, 0, zero, (int)numArray.Length);
                        num1 = 0;
                        // Same 11-attempt retry as above, writing the 2-byte mask to index 0x2180,
                        // subindex 3. abortCode receives the SDO abort code used in the log text.
                        do
                        {
                            num3 = 2;
                            num = drabetix.aec_SetSDOData(parent.m_nicIndex, parent.m_alias, parent.m_position, 0x2180, 3, ref num3, ref abortCode, zero);
                            if (num != 0)
                            {
                                num1 = (byte)(num1 + 1);
                                Thread.Sleep(10);
                            }
                        }
                        while ((num != 0) && (num1 < 11));
                        // Freed right after the retries, on success and on failure alike. Zeroing
                        // the pointer keeps a stale address from being reused.
                        Marshal.FreeHGlobal(zero);
                        zero = IntPtr.Zero;
                        // On a failed mask write flag is cleared, and the step below still
                        // restores OP.
                        if (num != 0)
                        {
                            // The log line joins the API error text and the SDO abort text, both
                            // built by ErrorCode from num and abortCode.
                            ListViewItem listViewItem = new ListViewItem(('[' + "Error" + "] " + "Failed to set Enable. ") + ErrorCode.APIErrorString(num, parent.m_hideTab) + " " + ErrorCode.SdoAbortString(abortCode, parent.m_hideTab));
                            listViewItem.ForeColor = Color.Red;
                            if (m_ListView != null)
                            {
                                this.m_ListView.Items.Add(listViewItem);
                                this.m_ListView.EnsureVisible(this.m_ListView.Items.Count - 1);
                            }
                            MessageBox.Show("Change slot configuration [AI Enable] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            flag = false;
                        }
                    }
                    // This runs whether or not the earlier steps succeeded, so the slave is asked
                    // to return to Operational even after a failed mask write.
                    num1 = 0;
                    do
                    {
                        num = drabetix.aec_SetDeviceState(parent.m_nicIndex, parent.m_alias, parent.m_position, 8);
                        if (num != 0)
                        {
                            num1 = (byte)(num1 + 1);
                            Thread.Sleep(10);
                        }
                    }
                    while ((num != 0) && (num1 < 11));
                    // When state 8 cannot be requested after 11 attempts, the handler returns with
                    // no message, even if flag is still true.
                    if (num != 0)
                    {
                        return;
                    }
                    num4 = 0;
                    num1 = 0;
                    // Waits up to 5 × 200 ms for state 8. The outcome of this poll does not change
                    // the message below.
                    do
                    {
                        num = drabetix.aec_GetDeviceState(parent.m_nicIndex, parent.m_alias, parent.m_position, ref num4);
                        if (num4 != 8)
                        {
                            Thread.Sleep(200);
                            num1 = (byte)(num1 + 1);
                        }
                    }
                    while ((num4 != 8) && (num1 < 5));
                    // The success message depends only on flag, which was set before the state
                    // returned to Operational.
                    if (flag)
                    {
                        MessageBox.Show("Change slot configuration [AI Enable] done!", "Information", MessageBoxButtons.OK);
                    }
                }
            }
            catch
            {
                // Catches every exception in the handler and reports it as a failed AI Enable,
                // with no detail.
                MessageBox.Show("Change slot configuration [AI Enable] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Prepares the shared m_formCaliAI dialog for a zero calibration of the channel chosen in
        /// cb_AIPUH_ChannelIndex and shows it modally. CaliZero = true tells the dialog which of
        /// the two calibrations to run.
        /// </summary>
        private void bt_AIPUH_CaliZero_Click(object sender, System.EventArgs e)
        {
            Type type = this.m_TreeView.SelectedNode.GetType();
            if (type.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module eCATNode_ModbyIndex = this.m_TreeView.SelectedNode as EtherCATNode_Module;
                m_formCaliAI.Text = eCATNode_ModbyIndex.m_moduleType + " Zero calibration";
                m_formCaliAI.selNode = eCATNode_ModbyIndex;
                m_formCaliAI.slaveNode = this.m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                m_formCaliAI.CaliZero = true;
                m_formCaliAI.tb_Channel.Text = cb_AIPUH_ChannelIndex.Text;
                // cb_AIPUH_ChannelIndex.Text must parse as an integer index into AIPUHInputRange.
                // Convert.ToInt32 throws on empty or non-numeric text, and this handler has no
                // catch.
                switch (eCATNode_ModbyIndex.AIPUHInputRange[Convert.ToInt32(cb_AIPUH_ChannelIndex.Text)])
                {
                    // Each input-range code picks the zero reference label shown in the dialog. A
                    // code outside 0 to 4 leaves tb_Calibration with its previous text.
                    case 0:
                        {
                            m_formCaliAI.tb_Calibration.Text = "4 mA";
                            break;
                        }
                    case 1:
                        {
                            m_formCaliAI.tb_Calibration.Text = "-10 V";
                            break;
                        }
                    case 2:
                        {
                            m_formCaliAI.tb_Calibration.Text = "0 mV";
                            break;
                        }
                    case 3:
                        {
                            m_formCaliAI.tb_Calibration.Text = "0 mA";
                            break;
                        }
                    case 4:
                        {
                            m_formCaliAI.tb_Calibration.Text = "0 V";
                            break;
                        }
                }

                // ShowDialog blocks until the dialog closes, and the dialog keeps selNode,
                // slaveNode and CaliZero for its next use.
                m_formCaliAI.ShowDialog();
            }
        }

        /// <summary>
        /// Mirrors the zero-calibration handler but sets CaliZero = false and shows the span
        /// reference for each range code. For example, range 2 shows 500 mV here where the zero
        /// handler shows 0 mV.
        /// </summary>
        private void bt_AIPUH_CaliSpan_Click(object sender, System.EventArgs e)
        {
            Type type = this.m_TreeView.SelectedNode.GetType();
            if (type.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module eCATNode_ModbyIndex = this.m_TreeView.SelectedNode as EtherCATNode_Module;
                m_formCaliAI.Text = eCATNode_ModbyIndex.m_moduleType + " Span calibration";
                m_formCaliAI.selNode = eCATNode_ModbyIndex;
                m_formCaliAI.slaveNode = this.m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                m_formCaliAI.CaliZero = false;
                m_formCaliAI.tb_Channel.Text = cb_AIPUH_ChannelIndex.Text;
                // Uses the same channel parsing and the same throw on bad text as the zero
                // handler. Unmatched range codes again leave the earlier label.
                switch (eCATNode_ModbyIndex.AIPUHInputRange[Convert.ToInt32(cb_AIPUH_ChannelIndex.Text)])
                {
                    case 0:
                        {
                            m_formCaliAI.tb_Calibration.Text = "20 mA";
                            break;
                        }
                    case 1:
                        {
                            m_formCaliAI.tb_Calibration.Text = "10 V";
                            break;
                        }
                    case 2:
                        {
                            m_formCaliAI.tb_Calibration.Text = "500 mV";
                            break;
                        }
                    case 3:
                        {
                            m_formCaliAI.tb_Calibration.Text = "20 mA";
                            break;
                        }
                    case 4:
                        {
                            m_formCaliAI.tb_Calibration.Text = "10 V";
                            break;
                        }
                }

                m_formCaliAI.ShowDialog();
            }
        }

        /// <summary>
        /// Toggles one digital output of the module. It makes sure the slave is Operational, flips
        /// the bit in m_DOdata, and writes the 4 output bits through the first RxPDO entry. It then
        /// reads the entry back and shows the confirmed bit state on that output's picture box.
        /// </summary>
        private void bt_E5082_DO_Click(object sender, EventArgs e)
        {
            Type type = this.m_TreeView.SelectedNode.GetType();
            if (type.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module eCATNode_ModbyIndex = this.m_TreeView.SelectedNode as EtherCATNode_Module;
                EtherCATNode_Slave parent = this.m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                uint num = 0;
                // m_currentState is the cached state of the slave. The state change is requested
                // only when the cache does not already say 8.
                if (parent.m_currentState != 8)
                {
                    byte num1 = 0;
                    do
                    {
                        // Here at most 10 attempts are made, since num1++ runs after each failure
                        // and the loop stops at 10.
                        num = drabetix.aec_SetDeviceState(parent.m_nicIndex, parent.m_alias, parent.m_position, 8);
                        if (num != 0)
                        {
                            Thread.Sleep(10);
                            num1++;
                        }
                    }
                    while ((num != 0) && (num1 < 10));
                    // Gives the slave 100 ms before polling, whatever the request returned.
                    Thread.Sleep(100);
                    num1 = 0;
                    do
                    {
                        // Polling by ref writes into parent.m_currentState, so the cached state is
                        // refreshed as a side effect.
                        num = drabetix.aec_GetDeviceState(parent.m_nicIndex, parent.m_alias, parent.m_position, ref parent.m_currentState);
                        if (parent.m_currentState != 8)
                        {
                            Thread.Sleep(200);
                            num1++;
                        }
                    }
                    while ((parent.m_currentState != 8) && (num1 < 5));
                    // After 5 polls without state 8 the handler stops before touching m_DOdata, so
                    // the stored outputs stay unchanged.
                    if (num1 >= 5)
                    {
                        MessageBox.Show("Slave status error", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                // Characters from position 3 of the sender's Text give the bit number. A Text of
                // "DO_2", for example, would give 2. Non-numeric text throws, and the handler does
                // not catch it.
                ushort num_bit = Convert.ToUInt16(((PictureBox)sender).Text.Substring(3));
                // modify m_DOdata array
                eCATNode_ModbyIndex.m_DOdata[num_bit] = !eCATNode_ModbyIndex.m_DOdata[num_bit];
                // write to DO pdo directly
                EtherCATNode_ModulePDOEntry eCATNode_ModulePDOEntry = null;
                // The outputs are written through entry 0 of RxPDO 0, so the module needs at least
                // one RxPDO with at least one entry, or the indexing throws.
                eCATNode_ModulePDOEntry = (eCATNode_ModbyIndex.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[0] as EtherCATNode_ModulePDOEntry;
                // getIntFromBitArray builds the value from m_DOdata with arguments 0 and 4, and
                // WriteValue takes it as a decimal string.
                uint num2 = getIntFromBitArray(eCATNode_ModbyIndex.m_DOdata, 0, 4);
                num = eCATNode_ModulePDOEntry.WriteValue(Convert.ToString(num2));
                ListViewItem listViewItem;
                // For WriteValue a return of 0 is the failure case, the reverse of the drabetix
                // calls above.
                if (num == 0)
                {
                    listViewItem = new ListViewItem("[Error] " + "Failed to write value!");
                    listViewItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(listViewItem);
                        m_ListView.EnsureVisible(this.m_ListView.Items.Count - 1);
                    }
                    // Flips the bit back so that m_DOdata again matches what the device last
                    // accepted.
                    eCATNode_ModbyIndex.m_DOdata[num_bit] = !eCATNode_ModbyIndex.m_DOdata[num_bit];
                    return;
                }
                else
                {
                    string lastvalue = "";
                    try
                    {
                        // Reads the entry back so that the shown state comes from the device and
                        // not from the local toggle.
                        lastvalue = eCATNode_ModulePDOEntry.SdoUpload();
                    }
                    catch
                    {
                        listViewItem = new ListViewItem("[Error] " + "Failed to upload SDO!");
                        listViewItem.ForeColor = Color.Red;
                        if (m_ListView != null)
                        {
                            m_ListView.Items.Add(listViewItem);
                            m_ListView.EnsureVisible(this.m_ListView.Items.Count - 1);
                        }
                        return;
                    }

                    int i = 0;
                    // A null reply leaves i at 0, which shows all outputs off. A "0x" prefix is
                    // parsed as hexadecimal, and anything else as decimal, which throws on other
                    // text.
                    if (lastvalue != null)
                    {
                        if (lastvalue.StartsWith("0x"))
                        {
                            i = Convert.ToInt32(lastvalue.Substring(2), 16);
                        }

                        else
                        {
                            i = Convert.ToInt32(lastvalue, 10);
                        }
                    }
                    // BitArray index 0 is the lowest bit of the first byte. On a little-endian
                    // machine a reply of "0x5" gives DOIsClicked[0] = true, [1] = false, [2] =
                    // true and [3] = false.
                    BitArray objbits1 = new BitArray(BitConverter.GetBytes(i));
                    for (int j = 0; j < 4; j++)
                    {
                        eCATNode_ModbyIndex.DOIsClicked[j] = objbits1[j];
                    }
                }

                // Sets the image of the clicked output's picture box, pb_E5082_DO[num_bit], to
                // yellow when DOIsClicked marks the bit set and white when it is clear.
                for (int i = 0; i < 4; i++)
                {
                    if (eCATNode_ModbyIndex.DOIsClicked[num_bit])
                    {
                        pb_E5082_DO[num_bit].Image = Properties.Resources.yellow;
                    }
                    else
                    {
                        pb_E5082_DO[num_bit].Image = Properties.Resources.white;
                    }
                }
            }
        }

        /// <summary>
        /// Switches a counter channel's enable on or off. It writes 1 or 0 to subindex 7 of object
        /// 0x2180 + ch and, on success, swaps the picture box image and Text. The Text, "white" or
        /// "yellow", is the only record of the current state.
        /// </summary>
        private void pb_E5082_Status_Click(object sender, EventArgs e)
        {
            Type type = this.m_TreeView.SelectedNode.GetType();
            if (type.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Slave parent = this.m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                // The character at position 11 of the sender's Name is the 1-based channel digit.
                // A name like pb_E5082_ch1_Status gives '1', so ch is 0.
                ushort ch = (ushort)(Convert.ToUInt16(((PictureBox)sender).Name.Substring(11, 1)) - 1);
                ushort Enable = 0;
                // A channel showing "white" is taken as off, so the write asks for 1. Any other
                // Text asks for 0.
                if (ch == 0)
                {
                    if (pb_E5082_ch1_Status.Text.Equals("white"))
                    {
                        Enable = 1;
                    }
                    else
                    {
                        Enable = 0;
                    }
                }
                else
                {
                    if (pb_E5082_ch2_Status.Text.Equals("white"))
                    {
                        Enable = 1;
                    }
                    else
                    {
                        Enable = 0;
                    }
                }
                uint num = 0, abortCode = 0;
                byte num1 = 0;
                uint num2 = 1;
                byte[] numArray = new byte[1];
                IntPtr zero = IntPtr.Zero;
                numArray = new byte[2];
                zero = Marshal.AllocHGlobal(numArray.Length);
                // BitConverter replaces the 2-byte array, and the UInt16 value gives the same
                // 2-byte length the buffer was allocated with.
                numArray = BitConverter.GetBytes((UInt16)Enable);
                System.Runtime.InteropServices.Marshal.Copy(numArray, 0, zero, (int)numArray.Length);
                num1 = 0;
                do
                {
                    num2 = 2;
                    // The target object is 0x2180 for channel 1 and 0x2181 for channel 2, subindex
                    // 7, with 2 bytes and the usual 11 attempts.
                    num = drabetix.aec_SetSDOData(parent.m_nicIndex, parent.m_alias, parent.m_position, (ushort)(0x2180 + ch), 7, ref num2, ref abortCode, zero);
                    if (num != 0)
                    {
                        num1 = (byte)(num1 + 1);
                        Thread.Sleep(10);
                    }
                }
                while ((num != 0) && (num1 < 11));
                Marshal.FreeHGlobal(zero);
                zero = IntPtr.Zero;
                // On failure the picture box is left as it was, so the next click asks for the
                // same value again.
                if (num != 0)
                {
                    ListViewItem listViewItem = new ListViewItem(('[' + "Error" + "] " + "Failed to Enable Counter. ") + ErrorCode.APIErrorString(num, parent.m_hideTab) + " " + ErrorCode.SdoAbortString(abortCode, parent.m_hideTab));
                    listViewItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        this.m_ListView.Items.Add(listViewItem);
                        this.m_ListView.EnsureVisible(this.m_ListView.Items.Count - 1);
                    }
                    MessageBox.Show("Change slot configuration [Enable Counter] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else
                {
                    // The Text is updated together with the image because the next click reads its
                    // state from the Text.
                    if (ch == 0)
                    {
                        if (pb_E5082_ch1_Status.Text.Equals("white"))
                        {
                            pb_E5082_ch1_Status.Image = Properties.Resources.yellow;
                            pb_E5082_ch1_Status.Text = "yellow";
                        }
                        else
                        {
                            pb_E5082_ch1_Status.Image = Properties.Resources.white;
                            pb_E5082_ch1_Status.Text = "white";
                        }
                    }
                    else
                    {
                        if (pb_E5082_ch2_Status.Text.Equals("white"))
                        {
                            pb_E5082_ch2_Status.Image = Properties.Resources.yellow;
                            pb_E5082_ch2_Status.Text = "yellow";
                        }
                        else
                        {
                            pb_E5082_ch2_Status.Image = Properties.Resources.white;
                            pb_E5082_ch2_Status.Text = "white";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the counter mode chosen in the channel's combo box to subindex 1 of object 0x2180
        /// + ch as a 2-byte value. The sender's Name must carry the channel digit at position 11,
        /// as in a name of the form bt_E5082_ch1_...
        /// </summary>
        private void bt_E5082_Mode_Click(object sender, EventArgs e)
        {
            Type type = this.m_TreeView.SelectedNode.GetType();
            if (type.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Slave parent = this.m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                ushort ch = (ushort)(Convert.ToUInt16(((Button)sender).Name.Substring(11, 1)) - 1);
                ushort index = 0;
                if (ch == 0)
                {
                    // With nothing selected, SelectedIndex is -1, and the unchecked cast turns it
                    // into 65535, which falls to the default case below.
                    index = unchecked((ushort)cb_E5082_ch1_Mode.SelectedIndex);
                }
                else
                {
                    index = unchecked((ushort)cb_E5082_ch2_Mode.SelectedIndex);
                }
                uint num = 0, abortCode = 0;
                byte num1 = 0;
                uint num2 = 1;
                byte[] numArray = new byte[1];
                IntPtr zero = IntPtr.Zero;
                numArray = new byte[2];
                // Combo box positions map to device values, not to themselves: 0 → 0, 1 → 1, 2 →
                // 4, 3 → 5 and 4 → 6. Any other index writes 0.
                switch (index)
                {
                    case 0: { numArray = BitConverter.GetBytes((Int16)0); } break;
                    case 1: { numArray = BitConverter.GetBytes((Int16)1); } break;
                    case 2: { numArray = BitConverter.GetBytes((Int16)4); } break;
                    case 3: { numArray = BitConverter.GetBytes((Int16)5); } break;
                    case 4: { numArray = BitConverter.GetBytes((Int16)6); } break;
                    default: numArray = BitConverter.GetBytes((Int16)0); break;
                }
                zero = Marshal.AllocHGlobal(numArray.Length);
                System.Runtime.InteropServices.Marshal.Copy(numArray, 0, zero, (int)numArray.Length);
                num1 = 0;
                do
                {
                    num2 = 2;
                    // The same 11-attempt write as in the other handlers, to subindex 1, with the
                    // 2 bytes filled in by the switch.
                    num = drabetix.aec_SetSDOData(parent.m_nicIndex, parent.m_alias, parent.m_position, (ushort)(0x2180 + ch), 1, ref num2, ref abortCode, zero);
                    if (num != 0)
                    {
                        num1 = (byte)(num1 + 1);
                        Thread.Sleep(10);
                    }
                }
                while ((num != 0) && (num1 < 11));
                Marshal.FreeHGlobal(zero);
                zero = IntPtr.Zero;
                if (num != 0)
                {
                    ListViewItem listViewItem = null;
                    listViewItem = new ListViewItem(('[' + "Error" + "] " + "Failed to set Counter Mode. ") + ErrorCode.APIErrorString(num, parent.m_hideTab) + " " + ErrorCode.SdoAbortString(abortCode, parent.m_hideTab));
                    listViewItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        this.m_ListView.Items.Add(listViewItem);
                        this.m_ListView.EnsureVisible(this.m_ListView.Items.Count - 1);
                    }
                    MessageBox.Show("Change slot configuration [Counter Mode] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else
                {
                    MessageBox.Show("Change slot configuration [Counter Mode] done!", "Information", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Resets one counter channel by writing 1 as a 2-byte value to subindex 8 of object 0x2180
        /// + ch. No local state changes, so success and failure differ only in the log and the
        /// message.
        /// </summary>
        private void bt_E5082_Reset_Click(object sender, System.EventArgs e)
        {
            Type type = this.m_TreeView.SelectedNode.GetType();
            if (type.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Slave parent = this.m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                ushort ch = (ushort)(Convert.ToUInt16(((Button)sender).Name.Substring(11, 1)) - 1);
                uint num = 0;
                byte num1 = 0;
                uint num2 = 1;
                uint num3 = 0;
                byte[] numArray = new byte[1];
                IntPtr zero = IntPtr.Zero;
                numArray = new byte[2];
                zero = Marshal.AllocHGlobal(numArray.Length);
                numArray = BitConverter.GetBytes((Int16)1);
                System.Runtime.InteropServices.Marshal.Copy(numArray, 0, zero, (int)numArray.Length);
                num1 = 0;
                do
                {
                    num2 = 2;
                    // num3 here carries the SDO abort code, which the error text below reports.
                    num = drabetix.aec_SetSDOData(parent.m_nicIndex, parent.m_alias, parent.m_position, (ushort)(0x2180 + ch), 8, ref num2, ref num3, zero);
                    if (num != 0)
                    {
                        num1 = (byte)(num1 + 1);
                        Thread.Sleep(10);
                    }
                }
                while ((num != 0) && (num1 < 11));
                Marshal.FreeHGlobal(zero);
                zero = IntPtr.Zero;
                if (num != 0)
                {
                    ListViewItem listViewItem = null;
                    listViewItem = new ListViewItem(('[' + "Error" + "] " + "Failed to reset Counter. ") + ErrorCode.APIErrorString(num, parent.m_hideTab) + " " + ErrorCode.SdoAbortString(num3, parent.m_hideTab));
                    listViewItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        this.m_ListView.Items.Add(listViewItem);
                        this.m_ListView.EnsureVisible(this.m_ListView.Items.Count - 1);
                    }
                    MessageBox.Show("Change slot configuration [Reset Counter] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else
                {
                    MessageBox.Show("Change slot configuration [Reset Counter] done!", "Information", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Applies the digital-input invert mask for one counter channel. The mask has 8 bits, of
        /// which each channel owns 4, and all 8 go to 0x2180 subindex 2 in one write. The bits of
        /// the other channel are taken from DIInvertIsClicked, so an update to one channel does not
        /// change the other.
        /// </summary>
        private void bt_E5082_ApplyInvert(object sender, EventArgs e)
        {
            Type type = this.m_TreeView.SelectedNode.GetType();
            if (type.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module eCATNode_ModbyIndex = this.m_TreeView.SelectedNode as EtherCATNode_Module;
                EtherCATNode_Slave parent = this.m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                ushort ch = (ushort)(Convert.ToUInt16(((Button)sender).Name.Substring(11, 1)) - 1);
                // The 8-bit layout: check boxes 0 to 3 of channel 1 set bits 6, 0, 1 and 2, and
                // check boxes 4 to 7 of channel 2 set bits 7, 3, 4 and 5.
                BitArray BA_Invert = new BitArray(8);
                if (ch == 0)
                {
                    BA_Invert[6] = cb_E5082_Invert[0].Checked;
                    BA_Invert[0] = cb_E5082_Invert[1].Checked;
                    BA_Invert[1] = cb_E5082_Invert[2].Checked;
                    BA_Invert[2] = cb_E5082_Invert[3].Checked;

                    // These bits belong to channel 2 and are copied from the stored mask, so they
                    // keep their last applied values.
                    BA_Invert[3] = eCATNode_ModbyIndex.DIInvertIsClicked[3];
                    BA_Invert[4] = eCATNode_ModbyIndex.DIInvertIsClicked[4];
                    BA_Invert[5] = eCATNode_ModbyIndex.DIInvertIsClicked[5];
                    BA_Invert[7] = eCATNode_ModbyIndex.DIInvertIsClicked[7];
                }
                else
                {
                    BA_Invert[7] = cb_E5082_Invert[4].Checked;
                    BA_Invert[3] = cb_E5082_Invert[5].Checked;
                    BA_Invert[4] = cb_E5082_Invert[6].Checked;
                    BA_Invert[5] = cb_E5082_Invert[7].Checked;

                    // These bits belong to channel 1 and are copied from the stored mask.
                    BA_Invert[0] = eCATNode_ModbyIndex.DIInvertIsClicked[0];
                    BA_Invert[1] = eCATNode_ModbyIndex.DIInvertIsClicked[1];
                    BA_Invert[2] = eCATNode_ModbyIndex.DIInvertIsClicked[2];
                    BA_Invert[6] = eCATNode_ModbyIndex.DIInvertIsClicked[6];
                }
                // All 8 bits are packed together, including those of the channel not being
                // changed.
                uint Invert = getIntFromBitArray(BA_Invert, 0, (uint)BA_Invert.Count);
                uint num = 0, abortCode = 0;
                byte num1 = 0;
                uint num2 = 1;
                byte[] numArray = new byte[1];
                IntPtr zero = IntPtr.Zero;
                numArray = new byte[2];
                zero = Marshal.AllocHGlobal(numArray.Length);
                // Convert.ToUInt16 narrows the packed mask, and the write sends 2 bytes even
                // though only 8 bits are built.
                numArray = BitConverter.GetBytes(Convert.ToUInt16(Invert));
                System.Runtime.InteropServices.Marshal.Copy(numArray, 0, zero, (int)numArray.Length);
                num1 = 0;
                do
                {
                    num2 = 2;
                    num = drabetix.aec_SetSDOData(parent.m_nicIndex, parent.m_alias, parent.m_position, 0x2180, 2, ref num2, ref abortCode, zero);
                    if (num != 0)
                    {
                        num1 = (byte)(num1 + 1);
                        Thread.Sleep(10);
                    }
                }
                while ((num != 0) && (num1 < 11));
                Marshal.FreeHGlobal(zero);
                zero = IntPtr.Zero;
                if (num != 0)
                {
                    ListViewItem listViewItem = null;
                    listViewItem = new ListViewItem(('[' + "Error" + "] " + "Failed to set Invert. ") + ErrorCode.APIErrorString(num, parent.m_hideTab) + " " + ErrorCode.SdoAbortString(abortCode, parent.m_hideTab));
                    listViewItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        this.m_ListView.Items.Add(listViewItem);
                        this.m_ListView.EnsureVisible(this.m_ListView.Items.Count - 1);
                    }
                    MessageBox.Show("Change slot configuration [DI Invert Mask] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else
                {
                    // The stored mask is updated only after a successful write, so after a failure
                    // it still matches the device. The other channel's bits are left as they were.
                    if (ch == 0)
                    {
                        eCATNode_ModbyIndex.DIInvertIsClicked[6] = cb_E5082_Invert[0].Checked;
                        eCATNode_ModbyIndex.DIInvertIsClicked[0] = cb_E5082_Invert[1].Checked;
                        eCATNode_ModbyIndex.DIInvertIsClicked[1] = cb_E5082_Invert[2].Checked;
                        eCATNode_ModbyIndex.DIInvertIsClicked[2] = cb_E5082_Invert[3].Checked;
                    }
                    else
                    {
                        eCATNode_ModbyIndex.DIInvertIsClicked[7] = cb_E5082_Invert[4].Checked;
                        eCATNode_ModbyIndex.DIInvertIsClicked[3] = cb_E5082_Invert[5].Checked;
                        eCATNode_ModbyIndex.DIInvertIsClicked[4] = cb_E5082_Invert[6].Checked;
                        eCATNode_ModbyIndex.DIInvertIsClicked[5] = cb_E5082_Invert[7].Checked;
                    }
                    MessageBox.Show("Change slot configuration [DI Invert Mask] done!", "Information", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Writes the starting count entered for a channel to subindex 17 of object 0x2180 + ch as
        /// a 4-byte Int32.
        /// </summary>
        private void bt_E5082_Initial(object sender, System.EventArgs e)
        {
            Type type = this.m_TreeView.SelectedNode.GetType();
            if (type.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Slave parent = this.m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                ushort ch = (ushort)(Convert.ToUInt16(((Button)sender).Name.Substring(11, 1)) - 1);
                int value = 0;
                // Convert.ToInt32 throws on empty, non-numeric or out-of-range text. Such input
                // shows the accepted range and nothing is written.
                try
                {
                    if (ch == 0)
                    {
                        value = Convert.ToInt32(tb_E5082_ch1_Startup.Text);
                    }
                    else
                    {
                        value = Convert.ToInt32(tb_E5082_ch2_Startup.Text);
                    }
                }
                catch
                {
                    MessageBox.Show("Value range : -2,147,483,648 ~ 2,147,483,647", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                uint num = 0, abortCode = 0;
                byte num1 = 0;
                uint num2 = 1;
                byte[] numArray = new byte[1];
                IntPtr zero = IntPtr.Zero;
                // The buffer and the byte count are 4 bytes here, unlike the 2-byte writes in the
                // other handlers.
                numArray = new byte[4];
                zero = Marshal.AllocHGlobal(numArray.Length);
                // BitConverter lays out the Int32 in machine byte order. For example, -1 becomes
                // FF FF FF FF.
                numArray = BitConverter.GetBytes(value);
                System.Runtime.InteropServices.Marshal.Copy(numArray, 0, zero, (int)numArray.Length);
                num1 = 0;
                do
                {
                    num2 = 4;
                    num = drabetix.aec_SetSDOData(parent.m_nicIndex, parent.m_alias, parent.m_position, (ushort)(0x2180 + ch), 17, ref num2, ref abortCode, zero);
                    if (num != 0)
                    {
                        num1 = (byte)(num1 + 1);
                        Thread.Sleep(10);
                    }
                }
                while ((num != 0) && (num1 < 11));
                Marshal.FreeHGlobal(zero);
                zero = IntPtr.Zero;
                if (num != 0)
                {
                    ListViewItem listViewItem = null;
                    listViewItem = new ListViewItem(('[' + "Error" + "] " + "Failed to set Initial Value. ") + ErrorCode.APIErrorString(num, parent.m_hideTab) + " " + ErrorCode.SdoAbortString(abortCode, parent.m_hideTab));
                    listViewItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        this.m_ListView.Items.Add(listViewItem);
                        this.m_ListView.EnsureVisible(this.m_ListView.Items.Count - 1);
                    }
                    MessageBox.Show("Change slot configuration [Initial Value] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else
                {
                    MessageBox.Show("Change slot configuration [Initial Value] done!", "Information", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Writes the overflow behaviour of a counter channel, Normal as 0 or Ring as 1, to
        /// subindex 9 of object 0x2180 + ch as a 2-byte value. Both the channel and the mode come
        /// from the radio button's Name.
        /// </summary>
        private void rb_E5082_OverflowMode_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being cleared as well as for the one being set,
            // so returning early on unchecked makes one switch cause one write.
            if (((RadioButton)sender).Checked == false)
            {
                return;
            }
            Type type = this.m_TreeView.SelectedNode.GetType();
            if (type.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Slave parent = this.m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                // A name like rb_E5082_ch1_OverflowRing has '1' at position 11, so ch is 0, and
                // "Ring" from position 21 onward. A name shorter than 22 characters throws.
                ushort ch = (ushort)(Convert.ToUInt16(((RadioButton)sender).Name.Substring(11, 1)) - 1);
                string mode = ((RadioButton)sender).Name.Substring(21);
                uint num = 0;
                byte num1 = 0;
                uint num2 = 1;
                uint num3 = 0;
                byte[] numArray = new byte[1];
                IntPtr zero = IntPtr.Zero;
                // Any text after position 21 other than "Normal" or "Ring" writes 0, the same as
                // Normal.
                switch (mode)
                {
                    case "Normal": { numArray = BitConverter.GetBytes((Int16)0); } break;
                    case "Ring": { numArray = BitConverter.GetBytes((Int16)1); } break;
                    default: numArray = BitConverter.GetBytes((Int16)0); break;
                }
                zero = Marshal.AllocHGlobal(numArray.Length);
                System.Runtime.InteropServices.Marshal.Copy(numArray, 0, zero, (int)numArray.Length);
                num1 = 0;
                do
                {
                    num2 = 2;
                    // num3 receives the SDO abort code used in the failure text. num2 is reset to
                    // 2 bytes before every attempt.
                    num = drabetix.aec_SetSDOData(parent.m_nicIndex, parent.m_alias, parent.m_position, (ushort)(0x2180 + ch), 9, ref num2, ref num3, zero);
                    if (num != 0)
                    {
                        num1 = (byte)(num1 + 1);
                        Thread.Sleep(10);
                    }
                }
                while ((num != 0) && (num1 < 11));
                Marshal.FreeHGlobal(zero);
                zero = IntPtr.Zero;
                if (num != 0)
                {
                    ListViewItem listViewItem = null;
                    listViewItem = new ListViewItem(('[' + "Error" + "] " + "Failed to set Overflow Mode. ") + ErrorCode.APIErrorString(num, parent.m_hideTab) + " " + ErrorCode.SdoAbortString(num3, parent.m_hideTab));
                    listViewItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        this.m_ListView.Items.Add(listViewItem);
                        this.m_ListView.EnsureVisible(this.m_ListView.Items.Count - 1);
                    }
                    MessageBox.Show("Change slot configuration [Overflow Mode] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else
                {
                    MessageBox.Show("Change slot configuration [Overflow Mode] done!", "Information", MessageBoxButtons.OK);
                }
            }
        }

    } // endclass ECATUCTabModule
    #endregion
}
