/*
 * Loads a module's saved settings from an XML file chosen by the user, shows them in this tab's
 * controls and sends them on to the device. The Load handler checks the selected tree node, opens
 * the file, checks the root element name against the module type, then branches on the module
 * identifier. Some branches only fill check boxes, text boxes or combo boxes and then call the
 * tab's own apply handlers, which do the writing. Three branches drive the parent slave through a
 * state change, write each channel's range by SDO with retries, then update list views and the
 * module's AOOutputRange array. A visibility handler turns off the tab's refresh timer.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Xml;
using System.Runtime.InteropServices;

namespace EtherCATClassLibrary
{
    partial class ECATUCTabModule : UserControl
    {
        /// <summary>
        /// Reads the chosen settings file and applies it to the module selected in m_TreeView. The
        /// form controls serve as the hand-off: this method writes values into them, and the apply
        /// handlers it calls afterwards read them back. It does nothing unless the selected node's
        /// runtime type is named exactly EtherCATNode_Module.
        /// </summary>
        private void bt_Load_Click(object sender, EventArgs e)
        {
            // The check compares the type's simple name only, so a subclass of EtherCATNode_Module
            // would not pass. SelectedNode must be set, because GetType is called on it directly.
            Type type = m_TreeView.SelectedNode.GetType();

            if (type.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module node_module = m_TreeView.SelectedNode as EtherCATNode_Module;
                // Only the state-change and SDO branches use the parent slave, through its NIC
                // index, alias and position. The parent must therefore be an EtherCATNode_Slave
                // for those branches, or node is null.
                EtherCATNode_Slave node = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;

                // These locals are shared by all the SDO branches below. u8_count is reused as the
                // retry or poll counter for each loop, and pData holds unmanaged memory only
                // between an allocation and the matching FreeHGlobal.
                uint u32_status = 0;
                uint data_len = 1;
                uint Abortcode = 0;
                byte u8_count = 0;
                byte[] u8_temp = new byte[1] { 0 };
                IntPtr pData = IntPtr.Zero;

                OpenFileDialog ofd = new OpenFileDialog();

                // The suggested file name is "CFG_" plus the module type up to its first "/". For
                // example, a type "AB/2" gives "CFG_AB", and a type with no slash is used whole.
                if (node_module.m_moduleType.IndexOf("/") != -1)
                {
                    ofd.FileName = "CFG_" + node_module.m_moduleType.Substring(0, node_module.m_moduleType.IndexOf("/"));
                }
                else
                {
                    ofd.FileName = "CFG_" + node_module.m_moduleType;
                }
                // Only .xml files are offered. Cancelling the dialog leaves the tab and the device
                // untouched.
                ofd.Filter = "xml files (*.xml)|*.xml";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // 读取指定文件的内容   
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // Comments are dropped at read time. The loops below cast every child node to
                    // XmlElement, so an XML comment left in the tree would break that cast.
                    settings.IgnoreComments = true;//忽略文档里面的注释   
                    XmlReader reader = XmlReader.Create(ofd.FileName, settings);
                    XmlDocument doc = new XmlDocument();
                    // Load throws on malformed XML. Nothing catches it here, so a bad file ends
                    // the handler before any control or device value changes.
                    doc.Load(reader);

                    string s_strXml = null;
                    // The expected root prefix is built the same way as the default file name, so
                    // a file saved under the suggested name for this module type passes the check
                    // below.
                    if (node_module.m_moduleType.IndexOf("/") != -1)
                    {
                        s_strXml = "CFG_" + node_module.m_moduleType.Substring(0, node_module.m_moduleType.IndexOf("/"));
                    }
                    else
                    {
                        s_strXml = "CFG_" + node_module.m_moduleType;
                    }

                    // The document's children include any XML declaration as well as the root.
                    // Only element nodes pass the null check, so the declaration is skipped and
                    // the root element does the work.
                    foreach (XmlNode parentnode in doc.ChildNodes)
                    {
                        XmlElement n = parentnode as XmlElement;
                        if (n != null)
                        {
                            // The match is a prefix test on the root element name, so "CFG_AB"
                            // also accepts a root named "CFG_ABC". On a mismatch the handler
                            // returns with an error box before anything is applied.
                            if (!n.Name.StartsWith(s_strXml))
                            {
                                MessageBox.Show("Load config file fail, this file is improper for this module", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            // Each identifier branch knows which child elements its module uses.
                            // Elements it does not recognize are skipped, and an identifier with
                            // no branch leaves the file loaded but unused.
                            if (node_module.m_moduleIdent == 0x00000011)
                            {
                                // Every direct child of the root must be an element, because
                                // foreach casts each one to XmlElement. A text node at this level
                                // would throw.
                                foreach (XmlElement xn in n.ChildNodes)
                                {
                                    //在这里我已经拿到了指定的节点,可以做你想要做的事了   
                                    if (xn.Name.Equals("Module"))
                                    {
                                        foreach (XmlElement child in xn.ChildNodes)
                                        {
                                            // The filter values are copied as raw text. They are
                                            // checked only when bt_DI_DIFilterApply_Click reads
                                            // the text boxes.
                                            if (child.Name.Equals("DiFilterLow"))
                                            {
                                                tb_DI16_DIFilterLow.Text = child.InnerText;
                                            }
                                            else if (child.Name.Equals("DiFilterHigh"))
                                            {
                                                tb_DI16_DIFilterHigh.Text = child.InnerText;
                                            }
                                        }
                                    }
                                    else if (xn.Name.Equals("InvertMask"))
                                    {
                                        // Child k of InvertMask drives check box k. The mask must
                                        // hold no more entries than cb_DI16_Invert, or the index
                                        // goes out of range; entries beyond the file's count keep
                                        // their current state.
                                        for (int k = 0; k < xn.ChildNodes.Count; k++)
                                        {
                                            // The comparison is exact and case-sensitive: only the
                                            // text "True" checks the box. "true", "1" or an empty
                                            // element all clear it.
                                            cb_DI16_Invert[k].Checked = ((xn.ChildNodes.Item(k) as XmlElement).InnerText == "True" ? true : false);
                                        }
                                    }
                                }
                                // The apply handlers are reused to send the loaded values, with
                                // null sender and args. They must not rely on either argument. The
                                // inversion mask goes first, then the filter values.
                                bt_DI_ApplyInvert_Click(null, null);
                                bt_DI_DIFilterApply_Click(null, null);
                            }
                            else if (node_module.m_moduleIdent == 0x00000053)
                            {
                                // This branch has the same layout as the one above, but targets
                                // the controls for the larger channel set. The same two apply
                                // handlers send the values.
                                foreach (XmlElement xn in n.ChildNodes)
                                {
                                    //在这里我已经拿到了指定的节点,可以做你想要做的事了   
                                    if (xn.Name.Equals("Module"))
                                    {
                                        foreach (XmlElement child in xn.ChildNodes)
                                        {
                                            if (child.Name.Equals("DiFilterLow"))
                                            {
                                                tb_DI32_DIFilterLow.Text = child.InnerText;
                                            }
                                            else if (child.Name.Equals("DiFilterHigh"))
                                            {
                                                tb_DI32_DIFilterHigh.Text = child.InnerText;
                                            }
                                        }
                                    }
                                    else if (xn.Name.Equals("InvertMask"))
                                    {
                                        // cb_DI32_Invert must hold at least as many boxes as the
                                        // file's InvertMask has entries.
                                        for (int k = 0; k < xn.ChildNodes.Count; k++)
                                        {
                                            cb_DI32_Invert[k].Checked = ((xn.ChildNodes.Item(k) as XmlElement).InnerText == "True" ? true : false);
                                        }
                                    }
                                }
                                bt_DI_ApplyInvert_Click(null, null);
                                bt_DI_DIFilterApply_Click(null, null);
                            }
                            else if (node_module.m_moduleIdent == 0x00000012)
                            {
                                // This branch reads only the FSV element. Each entry sets one box
                                // in cb_DO16_FSV, and any other element at this level is ignored.
                                foreach (XmlElement xn in n.ChildNodes)
                                {
                                    //在这里我已经拿到了指定的节点,可以做你想要做的事了   
                                    if (xn.Name.Equals("FSV"))
                                    {
                                        for (int k = 0; k < xn.ChildNodes.Count; k++)
                                        {
                                            // As with the masks above, only the exact text "True"
                                            // checks a box. The FSV list must not be longer than
                                            // the check-box array.
                                            cb_DO16_FSV[k].Checked = ((xn.ChildNodes.Item(k) as XmlElement).InnerText == "True" ? true : false);
                                        }
                                    }
                                }
                                // One apply handler sends the FSV boxes. The same handler is
                                // called by the two FSV branches that follow, which fill different
                                // check-box arrays.
                                bt_DO_ApplyFSV_Click(null, null);
                            }
                            else if (node_module.m_moduleIdent == 0x00000057)
                            {
                                // Same FSV handling as above, filling cb_DO32_FSV.
                                foreach (XmlElement xn in n.ChildNodes)
                                {
                                    //在这里我已经拿到了指定的节点,可以做你想要做的事了   
                                    if (xn.Name.Equals("FSV"))
                                    {
                                        for (int k = 0; k < xn.ChildNodes.Count; k++)
                                        {
                                            cb_DO32_FSV[k].Checked = ((xn.ChildNodes.Item(k) as XmlElement).InnerText == "True" ? true : false);
                                        }
                                    }
                                }
                                bt_DO_ApplyFSV_Click(null, null);
                            }
                            else if (node_module.m_moduleIdent == 0x00000069)
                            {
                                // Same FSV handling again, filling cb_DO8_FSV. That array must
                                // hold at least as many boxes as the file lists.
                                foreach (XmlElement xn in n.ChildNodes)
                                {
                                    //在这里我已经拿到了指定的节点,可以做你想要做的事了   
                                    if (xn.Name.Equals("FSV"))
                                    {
                                        for (int k = 0; k < xn.ChildNodes.Count; k++)
                                        {
                                            cb_DO8_FSV[k].Checked = ((xn.ChildNodes.Item(k) as XmlElement).InnerText == "True" ? true : false);
                                        }
                                    }
                                }
                                bt_DO_ApplyFSV_Click(null, null);
                            }
                            else if (node_module.m_moduleIdent == 0x00000004)
                            {
                                // This branch maps stored byte codes to combo box indexes rather
                                // than copying text. It then reads a per-channel mask from
                                // WDTMask.
                                foreach (XmlElement xn in n.ChildNodes)
                                {
                                    //在这里我已经拿到了指定的节点,可以做你想要做的事了   
                                    if (xn.Name.Equals("Module"))
                                    {
                                        foreach (XmlElement child in xn.ChildNodes)
                                        {
                                            if (child.Name.Equals("IntegrationTime"))
                                            {
                                                // IntegrationTime must parse as a decimal byte.
                                                // Convert.ToByte throws on text such as "0x80", and
                                                // on any value above 255. Only 0 and 128 select an
                                                // item; any other value keeps the previous
                                                // selection.
                                                switch (Convert.ToByte(child.InnerText))
                                                {
                                                    case 0x00:
                                                        cb_AI_IntegrationTime.SelectedIndex = 0;
                                                        break;
                                                    case 0x80:
                                                        cb_AI_IntegrationTime.SelectedIndex = 1;
                                                        break;
                                                }
                                            }
                                            else if (child.Name.Equals("InputRange"))
                                            {
                                                // InputRange codes map to combo indexes in the order
                                                // listed. For example, 10 (0x0A) selects index 2,
                                                // and 7 is placed last at index 6. An unlisted code
                                                // leaves the current selection as it was.
                                                switch (Convert.ToByte(child.InnerText))
                                                {
                                                    case 0x08:
                                                        cb_AI_InputRange.SelectedIndex = 0;
                                                        break;
                                                    case 0x09:
                                                        cb_AI_InputRange.SelectedIndex = 1;
                                                        break;
                                                    case 0x0A:
                                                        cb_AI_InputRange.SelectedIndex = 2;
                                                        break;
                                                    case 0x0B:
                                                        cb_AI_InputRange.SelectedIndex = 3;
                                                        break;
                                                    case 0x0C:
                                                        cb_AI_InputRange.SelectedIndex = 4;
                                                        break;
                                                    case 0x0D:
                                                        cb_AI_InputRange.SelectedIndex = 5;
                                                        break;
                                                    case 0x07:
                                                        cb_AI_InputRange.SelectedIndex = 6;
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                    else if (xn.Name.Equals("WDTMask"))
                                    {
                                        // Child k sets cb_AI_Mask[k], using the same exact "True"
                                        // rule as the other masks.
                                        for (int k = 0; k < xn.ChildNodes.Count; k++)
                                        {
                                            cb_AI_Mask[k].Checked = ((xn.ChildNodes.Item(k) as XmlElement).InnerText == "True" ? true : false);
                                        }
                                    }
                                }
                                // The combo settings are sent first, then the mask, both through
                                // the tab's own handlers.
                                bt_AI_Apply_Click(null, null);
                                bt_AI_Mask_Apply_Click(null, null);
                            }
                            else if (node_module.m_moduleIdent == 0x00000017)
                            {
                                // OK records whether the slave reached the state needed for SDO
                                // writes. Once it is false, the channel loop still updates the
                                // combo box and list view but skips the device writes.
                                bool OK = true;

                                u8_count = 0;
                                // The PREOP request is retried up to 11 times, 10 ms apart. The
                                // first success exits through break. After the 11th failure
                                // u8_count is 11 and u32_status stays non-zero, which the check
                                // below reports.
                                do
                                {
                                    u32_status = drabetix.aec_SetDeviceState(node.m_nicIndex, node.m_alias, node.m_position, (byte)drabetix.StateCode.AEC_SLAVE_STATE_PREOP);
                                    if (u32_status != 0)
                                    {
                                        u8_count++;
                                        System.Threading.Thread.Sleep(10);
                                        continue;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                while ((u32_status != 0) && (u8_count < 11));
                                // A failed request shows an error but does not return. The code
                                // still waits for the state below and still updates the controls.
                                if (u32_status != 0)
                                {
                                    MessageBox.Show("Change slot configuration fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    OK = false;
                                }
                                byte i_state = 0;
                                u8_count = 0;
                                // Polls the slave's state until it reads 2. Each miss sleeps 200
                                // ms, and u8_count stops the loop at 5, so the wait lasts about a
                                // second. If the 5th read matches, u8_count stays at 4 and no
                                // failure is reported.
                                do
                                {
                                    u32_status = drabetix.aec_GetDeviceState(node.m_nicIndex, node.m_alias, node.m_position, ref i_state);
                                    if (i_state != 2)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                        u8_count++;
                                    }
                                }
                                while ((i_state != 2) && (u8_count < 5));
                                // Only a timeout sets OK false here; the return code of the last
                                // read is not checked. Both failure paths can show an error box,
                                // so the user may see two.
                                if (u8_count >= 5)
                                {
                                    MessageBox.Show("Change slot configuration fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    OK = false;
                                }

                                // Only InputRange and WDTMask are read. Child k of InputRange is
                                // the range for channel k, which also selects the SDO index and
                                // the list-view row.
                                foreach (XmlElement xn in n.ChildNodes)
                                {
                                    //在这里我已经拿到了指定的节点,可以做你想要做的事了   
                                    if (xn.Name.Equals("InputRange"))
                                    {
                                        // Each entry is handled fully before the next one: combo
                                        // selection, SDO write, then the list-view row. A failed
                                        // write for one channel does not stop later channels.
                                        for (int k = 0; k < xn.ChildNodes.Count; k++)
                                        {
                                            String InputRangeString = (xn.ChildNodes.Item(k) as XmlElement).InnerText;
                                            // The decimal byte code picks the combo index. 71
                                            // (0x47) is accepted but leaves the combo box
                                            // unchanged, so the row text copied below is whatever
                                            // was selected before.
                                            switch (Convert.ToByte(InputRangeString))
                                            {
                                                case 0x07: cb_AIPUH_InputRange.SelectedIndex = 0; break;
                                                case 0x08: cb_AIPUH_InputRange.SelectedIndex = 1; break;
                                                case 0x43: cb_AIPUH_InputRange.SelectedIndex = 2; break;
                                                case 0x46: cb_AIPUH_InputRange.SelectedIndex = 3; break;
                                                case 0x48: cb_AIPUH_InputRange.SelectedIndex = 4; break;
                                                case 0x47: break;

                                            }

                                            // With OK false, no SDO is sent, but execution still
                                            // reaches the row update below, so the screen shows
                                            // the file's range without the device having it.
                                            if (OK == true)
                                            {
                                                // Int16 yields two bytes in the machine's byte
                                                // order. For example, "8" on a little-endian host
                                                // becomes {0x08, 0x00}. The text must parse as a
                                                // 16-bit integer.
                                                u8_temp = BitConverter.GetBytes(Convert.ToInt16(InputRangeString));

                                                // The buffer is freed right after the retry loop
                                                // whatever the result. pData is cleared so no stale
                                                // pointer stays in the shared local.
                                                pData = Marshal.AllocHGlobal(u8_temp.Length);
                                                Marshal.Copy(u8_temp, 0, pData, u8_temp.Length);
                                                u8_count = 0;
                                                do
                                                {
                                                    // data_len is passed by reference, so it is reset to
                                                    // the 2-byte payload size before every attempt in
                                                    // case the previous call changed it.
                                                    data_len = 2;
                                                    // The object index is 0x2180 plus the channel
                                                    // number: channel 3 writes 0x2183, subindex 0x04.
                                                    // Abortcode is also passed by reference, so after a
                                                    // failure it holds the code that the log line
                                                    // formats.
                                                    u32_status = drabetix.aec_SetSDOData(node.m_nicIndex, node.m_alias, node.m_position, (uint)(0x2180 + k), 0x04, ref data_len, ref Abortcode, pData);
                                                    if (u32_status != 0)
                                                    {
                                                        u8_count++;
                                                        System.Threading.Thread.Sleep(10);
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        break;
                                                    }

                                                }
                                                while ((u32_status != 0) && (u8_count < 11));

                                                Marshal.FreeHGlobal(pData);
                                                pData = IntPtr.Zero;
                                                // The error goes to m_ListView when one is attached,
                                                // and is scrolled into view. A message box is shown
                                                // as well.
                                                if (u32_status != 0)
                                                {
                                                    ListViewItem item = new ListViewItem("[Error] Failed to set Input Range. " + ErrorCode.APIErrorString(u32_status, node.m_hideTab) + " " + ErrorCode.SdoAbortString(Abortcode, node.m_hideTab));
                                                    item.ForeColor = System.Drawing.Color.Red;
                                                    if (m_ListView != null)
                                                    {
                                                        m_ListView.Items.Add(item);
                                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                                    }
                                                    MessageBox.Show("Change slot configuration fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                    OK = false;
                                                    // continue skips the row update, so a channel whose
                                                    // write failed keeps its old range text. Setting OK
                                                    // false here also stops the device writes for every
                                                    // later channel.
                                                    continue;
                                                }
                                            }
                                            // Column 3 of row k gets the combo box's current text.
                                            // lvModule_AIPUH must have at least as many rows as
                                            // the file lists channels.
                                            lvModule_AIPUH.Items[k].SubItems[3].Text = cb_AIPUH_InputRange.Text;
                                        }
                                    }

                                    else if (xn.Name.Equals("WDTMask"))
                                    {
                                        // WDTMask sets the check state of each channel row
                                        // directly. bt_AIPUH_ApplyEnable_Click then reads these
                                        // rows.
                                        for (int k = 0; k < xn.ChildNodes.Count; k++)
                                        {
                                            lvModule_AIPUH.Items[k].Checked = ((xn.ChildNodes.Item(k) as XmlElement).InnerText == "True" ? true : false);
                                        }
                                    }
                                }
                                // This handler is called even when earlier steps failed, so the
                                // check-box states are sent while the slave may still be in PREOP.
                                bt_AIPUH_ApplyEnable_Click(null, null);

                                u8_count = 0;
                                // After the channel writes, the OP request uses the same 11-try,
                                // 10 ms loop. If all tries fail, the handler returns at once,
                                // skipping the state poll and reader.Close.
                                do
                                {
                                    u32_status = drabetix.aec_SetDeviceState(node.m_nicIndex, node.m_alias, node.m_position, (byte)drabetix.StateCode.AEC_SLAVE_STATE_OP);
                                    if (u32_status != 0)
                                    {
                                        u8_count++;
                                        System.Threading.Thread.Sleep(10);
                                        continue;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                while ((u32_status != 0) && (u8_count < 11));
                                if (u32_status != 0)
                                {
                                    return;
                                }

                                i_state = 0;
                                u8_count = 0;
                                // Waits for the state to read 8, polling at most 5 times, 200 ms
                                // apart. Unlike the PREOP wait, a timeout here is not reported.
                                do
                                {
                                    u32_status = drabetix.aec_GetDeviceState(node.m_nicIndex, node.m_alias, node.m_position, ref i_state);
                                    if (i_state != 8)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                        u8_count++;
                                    }
                                    if (i_state == 8) break;
                                }
                                while (u8_count < 5);
                            }
                            else if (node_module.m_moduleIdent == 0x00000018)
                            {
                                // This branch uses the same PREOP handshake and OK flag as the
                                // branch above. For each channel it then writes an output range at
                                // SDO subindex 0x02 and rescales the displayed value.
                                bool OK = true;

                                u8_count = 0;
                                do
                                {
                                    u32_status = drabetix.aec_SetDeviceState(node.m_nicIndex, node.m_alias, node.m_position, (byte)drabetix.StateCode.AEC_SLAVE_STATE_PREOP);
                                    if (u32_status != 0)
                                    {
                                        u8_count++;
                                        System.Threading.Thread.Sleep(10);
                                        continue;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                while ((u32_status != 0) && (u8_count < 11));
                                if (u32_status != 0)
                                {
                                    MessageBox.Show("Change slot configuration fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    OK = false;
                                }
                                // The same bounded poll as in the branch above: up to 5 reads for
                                // state 2, with a 200 ms pause after each miss.
                                byte i_state = 0;
                                u8_count = 0;
                                do
                                {
                                    u32_status = drabetix.aec_GetDeviceState(node.m_nicIndex, node.m_alias, node.m_position, ref i_state);
                                    if (i_state != 2)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                        u8_count++;
                                    }
                                }
                                while ((i_state != 2) && (u8_count < 5));
                                if (u8_count >= 5)
                                {
                                    MessageBox.Show("Change slot configuration fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    OK = false;
                                }

                                foreach (XmlElement xn in n.ChildNodes)
                                {
                                    //在这里我已经拿到了指定的节点,可以做你想要做的事了   
                                    if (xn.Name.Equals("AoRange"))
                                    {
                                        // Child k of AoRange is the stored code for channel k.
                                        // lvModule_AO and node_module.AOOutputRange must both
                                        // cover every listed channel.
                                        for (int k = 0; k < xn.ChildNodes.Count; k++)
                                        {
                                            String AORangeString = (xn.ChildNodes.Item(k) as XmlElement).InnerText;
                                            byte AORange = 0;
                                            // The decimal codes 48, 49 and 50 (0x30 to 0x32)
                                            // become combo indexes 0 to 2. Any other code leaves
                                            // AORange at 0, while the raw string is still what
                                            // gets written to the device.
                                            switch (Convert.ToByte(AORangeString))
                                            {
                                                case 0x30: AORange = 0; break;
                                                case 0x31: AORange = 1; break;
                                                case 0x32: AORange = 2; break;
                                            }

                                            if (OK == true)
                                            {
                                                // The original string, not the mapped index, is
                                                // sent. For example, "49" goes out as the 16-bit
                                                // value 49, not 1.
                                                u8_temp = BitConverter.GetBytes(Convert.ToInt16(AORangeString));

                                                pData = Marshal.AllocHGlobal(u8_temp.Length);
                                                Marshal.Copy(u8_temp, 0, pData, u8_temp.Length);
                                                u8_count = 0;
                                                do
                                                {
                                                    data_len = 2;
                                                    // Same index scheme as the input-range writes:
                                                    // channel k writes object 0x2180 + k, here at
                                                    // subindex 0x02.
                                                    u32_status = drabetix.aec_SetSDOData(node.m_nicIndex, node.m_alias, node.m_position, (uint)(0x2180 + k), 0x02, ref data_len, ref Abortcode, pData);
                                                    if (u32_status != 0)
                                                    {
                                                        u8_count++;
                                                        System.Threading.Thread.Sleep(10);
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        break;
                                                    }
                                                }
                                                while ((u32_status != 0) && (u8_count < 11));
                                                Marshal.FreeHGlobal(pData);
                                                pData = IntPtr.Zero;
                                                if (u32_status != 0)
                                                {
                                                    ListViewItem item = new ListViewItem("[Error] Failed to set Output Range. " + ErrorCode.APIErrorString(u32_status, node.m_hideTab) + " " + ErrorCode.SdoAbortString(Abortcode, node.m_hideTab));
                                                    item.ForeColor = System.Drawing.Color.Red;
                                                    if (m_ListView != null)
                                                    {
                                                        m_ListView.Items.Add(item);
                                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                                    }
                                                    MessageBox.Show("Change slot configuration fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                    OK = false;
                                                    // Skips both the rescaling and the AOOutputRange
                                                    // update for this channel, so the stored range still
                                                    // matches what the device last accepted.
                                                    continue;
                                                }
                                            }

                                            // The row is rebuilt only when the range differs from
                                            // the one recorded for this channel. Loading a file
                                            // whose ranges are unchanged leaves the list view as
                                            // it is.
                                            if (AORange != node_module.AOOutputRange[k])
                                            {
                                                // Column 2 holds text such as "0x0800"; Substring(2)
                                                // drops the "0x" and the rest is parsed as hex. The
                                                // column must keep that prefix and hold at least two
                                                // characters.
                                                UInt16 AO_Value = Convert.ToUInt16(lvModule_AO.Items[k].SubItems[2].Text.Substring(2), 16);
                                                // Rescales the 12-bit raw count for the new range.
                                                // For raw 2048: index 0 gives 2048*20/4095 = 10.002,
                                                // index 1 gives 2048*16/4095 + 4 = 12.002, and index
                                                // 2 gives 5.001. Raw 4095 gives 20.000, 20.000 and
                                                // 10.000.
                                                if (AORange == 0) tb_AO_Value.Text = String.Format("{0:F3}", (Double)AO_Value * 20 / 4095);
                                                else if (AORange == 1) tb_AO_Value.Text = String.Format("{0:F3}", (Double)AO_Value * 16 / 4095 + 4);
                                                else if (AORange == 2) tb_AO_Value.Text = String.Format("{0:F3}", (Double)AO_Value * 10 / 4095);

                                                // Only channel 0 feeds the two current-value text
                                                // boxes. Index 2 is labelled in volts and the other
                                                // two in milliamps.
                                                if(k==0)
                                                {
                                                    if (AORange == 2)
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

                                                // The row is removed and a new one inserted at the
                                                // same position with four columns: channel, scaled
                                                // value, raw hex and range text. The range text is
                                                // taken from cb_AO_OutputRange at AORange, so that
                                                // combo box must have at least three items.
                                                lvModule_AO.Items.RemoveAt(k);
                                                ListViewItem item = new ListViewItem(new string[] {
												Convert.ToString(k),
												tb_AO_Value.Text,
												String.Format("0x{0:X4}", AO_Value),
												cb_AO_OutputRange.Items[AORange].ToString()
												});
                                                lvModule_AO.Items.Insert(k, item);
                                            }

                                            // AOOutputRange[k] is what the comparison above reads
                                            // on the next load. It is updated even when OK was
                                            // false and nothing was written.
                                            node_module.AOOutputRange[k] = AORange;
                                        }
                                    }
                                }

                                u8_count = 0;
                                do
                                {
                                    // Same OP request and silent 5-poll wait as in the branch
                                    // above. A failed request returns before the wait and before
                                    // reader.Close.
                                    u32_status = drabetix.aec_SetDeviceState(node.m_nicIndex, node.m_alias, node.m_position, (byte)drabetix.StateCode.AEC_SLAVE_STATE_OP);
                                    if (u32_status != 0)
                                    {
                                        u8_count++;
                                        System.Threading.Thread.Sleep(10);
                                        continue;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                while ((u32_status != 0) && (u8_count < 11));
                                if (u32_status != 0)
                                {
                                    return;
                                }

                                i_state = 0;
                                u8_count = 0;
                                do
                                {
                                    u32_status = drabetix.aec_GetDeviceState(node.m_nicIndex, node.m_alias, node.m_position, ref i_state);
                                    if (i_state != 8)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                        u8_count++;
                                    }
                                    if (i_state == 8) break;
                                }
                                while (u8_count < 5);
                            }
                            else if (node_module.m_moduleIdent == 0x00000019)
                            {
                                // This branch has the same PREOP, write and OP sequence as the two
                                // above, with six range codes. Two of them read the raw value as
                                // signed, and the list row is edited in place instead of replaced.
                                bool OK = true;

                                u8_count = 0;
                                do
                                {
                                    u32_status = drabetix.aec_SetDeviceState(node.m_nicIndex, node.m_alias, node.m_position, (byte)drabetix.StateCode.AEC_SLAVE_STATE_PREOP);
                                    if (u32_status != 0)
                                    {
                                        u8_count++;
                                        System.Threading.Thread.Sleep(10);
                                        continue;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                while ((u32_status != 0) && (u8_count < 11));
                                if (u32_status != 0)
                                {
                                    MessageBox.Show("Change slot configuration fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    OK = false;
                                }
                                // Same wait for state 2 as the branches above: at most 5 reads,
                                // 200 ms apart.
                                byte i_state = 0;
                                u8_count = 0;
                                do
                                {
                                    u32_status = drabetix.aec_GetDeviceState(node.m_nicIndex, node.m_alias, node.m_position, ref i_state);
                                    if (i_state != 2)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                        u8_count++;
                                    }
                                }
                                while ((i_state != 2) && (u8_count < 5));
                                if (u8_count >= 5)
                                {
                                    MessageBox.Show("Change slot configuration fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    OK = false;
                                }

                                foreach (XmlElement xn in n.ChildNodes)
                                {
                                    //在这里我已经拿到了指定的节点,可以做你想要做的事了   
                                    if (xn.Name.Equals("AoRange"))
                                    {
                                        for (int k = 0; k < xn.ChildNodes.Count; k++)
                                        {
                                            String AORangeString = (xn.ChildNodes.Item(k) as XmlElement).InnerText;
                                            byte AORange = 0;
                                            // The decimal codes map to combo indexes in this
                                            // order: 57→0, 55→1, 50→2, 51→3, 48→4, 49→5. Any other
                                            // code leaves AORange at 0, which then selects the
                                            // signed reading below.
                                            switch (Convert.ToByte(AORangeString))
                                            {
                                                case 0x39: AORange = 0; break;
                                                case 0x37: AORange = 1; break;
                                                case 0x32: AORange = 2; break;
                                                case 0x33: AORange = 3; break;
                                                case 0x30: AORange = 4; break;
                                                case 0x31: AORange = 5; break;

                                            }

                                            if (OK == true)
                                            {
                                                // As in the branch above, the raw code string is
                                                // sent as a 16-bit value, here at subindex 0x04.
                                                u8_temp = BitConverter.GetBytes(Convert.ToInt16(AORangeString));

                                                pData = Marshal.AllocHGlobal(u8_temp.Length);
                                                Marshal.Copy(u8_temp, 0, pData, u8_temp.Length);
                                                u8_count = 0;
                                                do
                                                {
                                                    data_len = 2;
                                                    // Channel k writes object 0x2180 + k. The retry
                                                    // rules match the other SDO loops: 11 tries, 10 ms
                                                    // apart, with data_len reset to 2 before each try.
                                                    u32_status = drabetix.aec_SetSDOData(node.m_nicIndex, node.m_alias, node.m_position, (uint)(0x2180 + k), 0x04, ref data_len, ref Abortcode, pData);
                                                    if (u32_status != 0)
                                                    {
                                                        u8_count++;
                                                        System.Threading.Thread.Sleep(10);
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        break;
                                                    }
                                                }
                                                while ((u32_status != 0) && (u8_count < 11));
                                                Marshal.FreeHGlobal(pData);
                                                pData = IntPtr.Zero;
                                                if (u32_status != 0)
                                                {
                                                    ListViewItem item = new ListViewItem("[Error] Failed to set Output Range. " + ErrorCode.APIErrorString(u32_status, node.m_hideTab) + " " + ErrorCode.SdoAbortString(Abortcode, node.m_hideTab));
                                                    item.ForeColor = System.Drawing.Color.Red;
                                                    if (m_ListView != null)
                                                    {
                                                        m_ListView.Items.Add(item);
                                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                                    }
                                                    MessageBox.Show("Change slot configuration fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                    OK = false;
                                                    continue;
                                                }
                                            }

                                            // As above, the value is rescaled only when the range
                                            // changes. Only one of AO_Value and AO_Value_Signed is
                                            // filled; the other stays 0 and is not used for this
                                            // range.
                                            if (AORange != node_module.AOOutputRange[k])
                                            {
                                                ushort AO_Value = 0;
                                                Int16 AO_Value_Signed = 0;
                                                // Combo indexes 0 and 1 read the raw value as a
                                                // signed 16-bit count, and the others as unsigned.
                                                // The choice follows the range loaded from the
                                                // file.
                                                if (AORange >= 0 && AORange <= 1)
                                                    AO_Value_Signed = Convert.ToInt16(lvModule_AOH.Items[k].SubItems[2].Text.Substring(2), 16);
                                                else
                                                    AO_Value = Convert.ToUInt16(lvModule_AOH.Items[k].SubItems[2].Text.Substring(2), 16);
                                                // Divides by 65535 for the 16-bit count. For
                                                // example, raw 0x8000 read as signed is -32768,
                                                // giving -10.000 at index 0 and -5.000 at index 1.
                                                // Raw 0xFFFF read as unsigned gives 10.000 at index
                                                // 2, 5.000 at index 3, 20.000 at index 4 and 20.000
                                                // at index 5 (16 + 4).
                                                if (AORange == 0) tb_AOH_Value.Text = String.Format("{0:F3}", (Double)AO_Value_Signed * 20 / 65535);
                                                else if (AORange == 1) tb_AOH_Value.Text = String.Format("{0:F3}", (Double)AO_Value_Signed * 10 / 65535);
                                                else if (AORange == 2) tb_AOH_Value.Text = String.Format("{0:F3}", (Double)AO_Value * 10 / 65535);
                                                else if (AORange == 3) tb_AOH_Value.Text = String.Format("{0:F3}", (Double)AO_Value * 5 / 65535);
                                                else if (AORange == 4) tb_AOH_Value.Text = String.Format("{0:F3}", (Double)AO_Value * 20 / 65535);
                                                else if (AORange == 5) tb_AOH_Value.Text = String.Format("{0:F3}", (Double)AO_Value * 16 / 65535 + 4);

                                                // For channel 0 only, indexes 0 to 3 are labelled in
                                                // volts and indexes 4 and 5 in milliamps.
                                                if (k == 0)
                                                {
                                                    if (AORange >= 0 && AORange <= 3)
                                                    {
                                                        tb_AOH_CurrentValue.Text = tb_AOH_Value.Text + " V";
                                                        tb_AOH_CurrentValue1.Text = tb_AOH_Value.Text + " V";
                                                    }
                                                    else
                                                    {
                                                        tb_AOH_CurrentValue.Text = tb_AOH_Value.Text + " mA";
                                                        tb_AOH_CurrentValue1.Text = tb_AOH_Value.Text + " mA";
                                                    }
                                                }

                                                // Updates the existing row's cells in place, so the
                                                // row keeps its position and check state.
                                                lvModule_AOH.Items[k].SubItems[1].Text = tb_AOH_Value.Text;
                                                // X4 writes a negative Int16 as its 16-bit
                                                // two's-complement form, so -32768 is shown as
                                                // "0x8000" again, matching what the parse above
                                                // reads back.
                                                if (AORange >= 0 && AORange <= 1)
                                                    lvModule_AOH.Items[k].SubItems[2].Text = String.Format("0x{0:X4}", AO_Value_Signed);
                                                else
                                                    lvModule_AOH.Items[k].SubItems[2].Text = String.Format("0x{0:X4}", AO_Value);
                                                // The range text comes from cb_AOH_OutputRange at
                                                // AORange, so that combo box needs all six items.
                                                lvModule_AOH.Items[k].SubItems[3].Text = cb_AOH_OutputRange.Items[AORange].ToString();
                                            }

                                            // As in the branch above, a failed SDO write never
                                            // reaches this line, but skipped writes while OK is
                                            // false still record the file's range.
                                            node_module.AOOutputRange[k] = AORange;
                                        }
                                    }
                                }

                                u8_count = 0;
                                do
                                {
                                    // Same bounded OP request; after 11 failed tries the handler
                                    // returns without the state poll.
                                    u32_status = drabetix.aec_SetDeviceState(node.m_nicIndex, node.m_alias, node.m_position, (byte)drabetix.StateCode.AEC_SLAVE_STATE_OP);
                                    if (u32_status != 0)
                                    {
                                        u8_count++;
                                        System.Threading.Thread.Sleep(10);
                                        continue;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                while ((u32_status != 0) && (u8_count < 11));
                                if (u32_status != 0)
                                {
                                    return;
                                }

                                i_state = 0;
                                u8_count = 0;
                                // Waits for state 8, up to 5 reads 200 ms apart. A timeout is not
                                // reported.
                                do
                                {
                                    u32_status = drabetix.aec_GetDeviceState(node.m_nicIndex, node.m_alias, node.m_position, ref i_state);
                                    if (i_state != 8)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                        u8_count++;
                                    }
                                }
                                while ((i_state != 8) && (u8_count < 5));
                            }
                        }
                    }
                    // Closes the file once the root has been handled. The early returns above
                    // leave the handler before this line.
                    reader.Close();
                }
            }

        }

        /// <summary>
        /// Runs when the control is shown as well as when it is hidden, so the refresh timer is off
        /// after either change until other code turns it back on.
        /// </summary>
        private void ECATUCTabModule_VisibleChanged(object sender, EventArgs e)
        {
            //禁用 刷新模块信息 Timer
            TabModuleInfor_Timer.Enabled = false;
        }
    }
}
