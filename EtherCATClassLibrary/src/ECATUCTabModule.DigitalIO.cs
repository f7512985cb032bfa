/*
 * Runs the digital I/O part of the module tab: it toggles output channels or writes a whole hex
 * word to them, writes the FSV, DI invert and DI filter settings over SDO, and keeps the raw-hex
 * text boxes in a "0x" plus fixed-digit form. Every click handler starts from the module node
 * selected in m_TreeView and takes the slave from its parent. The output handlers may first drive
 * the slave to state 0x08, then write through the entries of the module's first RxPDO and read
 * each entry back with SdoUpload. They then repaint the 8, 16 or 32 picture boxes and the raw text
 * from the read-back bits. The output handlers share two BitArrays on the module: m_DOdata holds
 * the bits the user asked for and DOIsClicked holds the bits read back from the device. Errors go
 * to m_ListView when it is present, and the settings handlers also report through a MessageBox.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace EtherCATClassLibrary
{
    partial class ECATUCTabModule:UserControl
    {
        /// <summary>
        /// Toggles one output channel, chosen by the clicked control's text. It rewrites the whole
        /// PDO entry that holds that channel, reads the entry back and repaints the channel
        /// indicators and raw-hex box for the module's size.
        /// </summary>
        private void bt_DO_Click(object sender, EventArgs e)
        {
            Type type = m_TreeView.SelectedNode.GetType();
            // Only module nodes go on. The slave is read from the node's parent, so a module node
            // is expected to sit directly under a slave node.
            if (type.Name == "EtherCATNode_Module")
            {//프로파일 노드를 선택하면 type.name이 module 이다. 
                EtherCATNode_Module module = m_TreeView.SelectedNode as EtherCATNode_Module;
                EtherCATNode_Slave slave = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;

                // The slave is asked for state 0x08 before any write. The set loop makes at most
                // 10 calls, 10 ms apart, and stops at the first call that returns 0.
                if (slave.m_currentState != 8)//0x08: OP
                {
                    uint result = 0;
                    byte rtryCnt = 0;
                    do
                    {
                        //SET OPERATIONAL STATE
                        result = drabetix.aec_SetDeviceState(slave.m_nicIndex, slave.m_alias, slave.m_position, 0x08);
                        if (result != 0)
                        {
                            System.Threading.Thread.Sleep(10);
                            rtryCnt++;
                        }
                    } while (result != 0 && rtryCnt < 10);

                    // The set calls' result is not checked on its own. After this pause the
                    // polling loop below decides whether the handler goes on.
                    System.Threading.Thread.Sleep(100);//100ms

                    rtryCnt = 0;
                    do
                    {
                        //GET STATE
                        result = drabetix.aec_GetDeviceState(slave.m_nicIndex, slave.m_alias, slave.m_position, ref slave.m_currentState);
                        // This polls up to 5 times, 200 ms apart. If the fifth poll still does not
                        // read 0x08, rtryCnt reaches 5 and the handler stops with a message. A
                        // success on the fifth poll leaves rtryCnt at 4 and the handler continues.
                        if (slave.m_currentState != 0x08)
                        {
                            System.Threading.Thread.Sleep(200);
                            rtryCnt++;
                        }
                    } while (slave.m_currentState != 0x08 && rtryCnt < 5);

                    if (rtryCnt >= 5)
                    {
                        MessageBox.Show("Slave status error", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                ushort ch = 0;
                // The sender is matched by its exact type name. A control of any other type,
                // including a subclass, leaves ch at 0.
                if (sender.GetType().Name.Equals("Button"))
                {
                    // Everything from the fourth character on must parse as a number. A text whose
                    // tail is "12" selects channel 12, and a shorter or non-numeric text throws.
                    ch = Convert.ToUInt16(((Button)sender).Text.Substring(3));
                }
                else if(sender.GetType().Name.Equals("PictureBox"))
                {
                    ch = Convert.ToUInt16(((PictureBox)sender).Text.Substring(3));
                }
                
                // The requested bit is flipped before the write so that the entry's value below
                // includes it. It is flipped back if the write fails.
                module.m_DOdata[ch] = !module.m_DOdata[ch];
                
                EtherCATNode_ModulePDOEntry entry = null;
                uint list_cnt = 0;
                uint read_bit_cnt = 0;
                // read_bit_cnt is the first bit of the current entry, the sum of the widths of all
                // earlier entries. For example, with 8-bit entries and ch 11, the first entry
                // covers 0..7 and is skipped, then read_bit_cnt becomes 8 and the second entry
                // (8..15) matches.
                for (list_cnt = 0; list_cnt < (module.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_entryCount; list_cnt++)
                {
                    entry = (module.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[(int)list_cnt] as EtherCATNode_ModulePDOEntry;

                    if (ch < read_bit_cnt + entry.m_bitLength && ch >= read_bit_cnt)
                    {
                        // The value is taken from m_DOdata starting at read_bit_cnt and spans the
                        // entry's full width. The whole entry is therefore rewritten, not only the
                        // toggled channel.
                        uint intValue = getIntFromBitArray(module.m_DOdata, (int)read_bit_cnt, entry.m_bitLength);

                        // The value is passed as a decimal string. This handler treats a result of
                        // 0 as a failed write.
                        uint result = entry.WriteValue(Convert.ToString(intValue));

                        if (result == 0)
                        {
                            ListViewItem item = new ListViewItem("[Error] Failed to write value!");
                            item.ForeColor = System.Drawing.Color.Red;
                            if (m_ListView != null)
                            {
                                m_ListView.Items.Add(item);
                                m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                            }
                            // Undoing the toggle keeps m_DOdata in line with what the device was
                            // last sent.
                            module.m_DOdata[ch] = !module.m_DOdata[ch];
                            return;
                        }

                        //--------Get value--------
                        string val = "";
                        int intVal = 0;

                        try
                        {
                            // The entry is read back from the device. If the upload throws, the
                            // handler logs the error and returns before DOIsClicked or the display
                            // are changed.
                            val = entry.SdoUpload();
				        }catch{
                            ListViewItem item = new ListViewItem("[Error] Failed to upload SDO!");
                            item.ForeColor = System.Drawing.Color.Red;
                            if (m_ListView != null)
                            {
                                m_ListView.Items.Add(item);
                                m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                            }
                            return;
                        }

                        // A "0x" prefix means the text is parsed as hex, otherwise as decimal. A
                        // null upload leaves intVal at 0, so every read-back bit of the entry
                        // becomes false.
                        if (val != null)
                        {
                            if (val.StartsWith("0x"))
                            {
                                intVal = Convert.ToInt32(val.Substring(2), 16);//hex
                            }
                            else
                            {
                                intVal = Convert.ToInt32(val, 10);//integer
                                
                            }
                        }
                        // BitConverter.GetBytes on an int gives 4 bytes, so the array has 32 bits.
                        // On a little-endian machine bitArray[i] is bit i of intVal: 0x05, for
                        // example, sets bits 0 and 2.
                        BitArray bitArray = new BitArray(BitConverter.GetBytes(intVal));

                        for (int i = 0; i < entry.m_bitLength; i++)
                        {
                            // Only the entry's own bits are copied, at the entry's offset, so
                            // DOIsClicked ends up holding the device's state for that entry.
                            module.DOIsClicked[i + (int)read_bit_cnt] = bitArray[i];
                        }
                        // Only the first matching entry is handled. If no entry covers ch, nothing
                        // is written, but the display below is still refreshed.
                        break;
                    }
                    read_bit_cnt = read_bit_cnt + entry.m_bitLength;
                }
                
                // Ident 105 uses the 8-channel controls, 18 the 16-channel ones and 87 the
                // 32-channel ones. The loop length comes from the first RxPDO's bit length, which
                // must fit the picture box array.
                if (module.m_moduleIdent == 105)
                {
                    for (int i = 0; i < (module.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength; i++)
                    {
                        if (module.DOIsClicked[i])
                        {
                            pb_DO8[i].Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                        }
                        else
                        {
                            pb_DO8[i].Image = global::EtherCATClassLibrary.Properties.Resources.white;
                        }
                        
                    }
                    // The low 8 read-back bits are shown as two hex digits; with bits 0 and 2 set
                    // the text is "0x05". Setting Text raises the TextChanged handler below, which
                    // leaves a text of this form unchanged.
                    tb_DO8_RawData.Text = "0x" + string.Format("{0:X2}", getIntFromBitArray(module.DOIsClicked, 0, 8)); 
                }
                else if (module.m_moduleIdent == 18)
                {
                    for (int i = 0; i < (module.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength; i++)
                    {
                        if (module.DOIsClicked[i])
                        {
                            pb_DO16[i].Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                        }
                        else
                        {
                            pb_DO16[i].Image = global::EtherCATClassLibrary.Properties.Resources.white;
                        }
                        
                    }
                    // X4 pads to four digits, so a read-back value of 0x12 shows as "0x0012".
                    tb_DO16_RawData.Text = "0x" + string.Format("{0:X4}", getIntFromBitArray(module.DOIsClicked, 0, 16)); 
                }
                else if (module.m_moduleIdent == 87)
                {
                    for (int i = 0; i < (module.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength; i++)
                    {
                        if (module.DOIsClicked[i])
                        {
                            pb_DO32[i].Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                        }
                        else
                        {
                            pb_DO32[i].Image = global::EtherCATClassLibrary.Properties.Resources.white;
                        }
                        
                    }
                    // X8 pads to eight digits, which matches the length kept by the 32-bit
                    // raw-text handler.
                    tb_DO32_RawData.Text = "0x" + string.Format("{0:X8}", getIntFromBitArray(module.DOIsClicked, 0, 32));
                }
            }
        }
        /// <summary>
        /// Sends the hex word typed in the raw-text box for the module's size, one byte per PDO
        /// entry. Each entry is read back, m_DOdata is brought in line with the device and the
        /// indicators are repainted.
        /// </summary>
        private void bt_DO_HexSend_Click(object sender, EventArgs e)
        {
            Type type = m_TreeView.SelectedNode.GetType();
            if (type.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module module = m_TreeView.SelectedNode as EtherCATNode_Module;
                EtherCATNode_Slave slave = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;

                // This is the same sequence as in the single-channel handler: up to 10 set calls,
                // then up to 5 state polls, and the handler stops if the slave never reads 0x08.
                if (slave.m_currentState != 8)//0x08: OP
                {
                    uint result = 0;
                    byte rtryCnt = 0;
                    do
                    {
                        //SET OPERATIONAL STATE
                        result = drabetix.aec_SetDeviceState(slave.m_nicIndex, slave.m_alias, slave.m_position, 0x08);
                        if (result != 0)
                        {
                            System.Threading.Thread.Sleep(10);
                            rtryCnt++;
                        }
                    } while (result != 0 && rtryCnt < 10);

                    System.Threading.Thread.Sleep(100);//100ms

                    rtryCnt = 0;
                    do
                    {
                        //GET STATE
                        result = drabetix.aec_GetDeviceState(slave.m_nicIndex, slave.m_alias, slave.m_position, ref slave.m_currentState);
                        if (slave.m_currentState != 0x08)
                        {
                            System.Threading.Thread.Sleep(200);
                            rtryCnt++;
                        }
                    } while (slave.m_currentState != 0x08 && rtryCnt < 5);

                    if (rtryCnt >= 5)
                    {
                        MessageBox.Show("Slave status error", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                EtherCATNode_ModulePDOEntry entry = null;
                // Entry list_cnt is treated as occupying bits list_cnt*8 onward in m_DOdata and
                // byte list_cnt of the typed value.
                for (uint list_cnt = 0; list_cnt < (module.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_entryCount; list_cnt++)
                {
                    entry = (module.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[(int)list_cnt] as EtherCATNode_ModulePDOEntry;
                    // The entry's current bits are saved so that they can be restored if the write
                    // fails.
                    uint befValue = getIntFromBitArray(module.m_DOdata, (int)list_cnt * 8, entry.m_bitLength);
                    uint v = 0;
                    try
                    {
                    // Substring(2) drops the "0x" prefix before parsing as hex. For "0x1234",
                    // entry 0 gets 0x34 and entry 1 gets 0x12. An empty or non-hex tail throws and
                    // is reported below; for an ident other than these three, v stays 0.
                    if (module.m_moduleIdent == 105)
                    {
                        v = (Convert.ToUInt32(tb_DO8_RawData.Text.Substring(2), 16) >> ((int)list_cnt * 8)) & 0xff;
                    }
                    else if (module.m_moduleIdent == 18)
                    {
                        v = (Convert.ToUInt32(tb_DO16_RawData.Text.Substring(2), 16) >> ((int)list_cnt * 8)) & 0xff;
                    }
                    else if (module.m_moduleIdent == 87)
                    {
                        v = (Convert.ToUInt32(tb_DO32_RawData.Text.Substring(2), 16) >> ((int)list_cnt * 8)) & 0xff;
                    }
                    }
                    catch (Exception)
                    {
                        ListViewItem item = new ListViewItem("[Error] Invalid hex value!");
                        item.ForeColor = System.Drawing.Color.Red;
                        if (m_ListView != null)
                        {
                            m_ListView.Items.Add(item);
                            m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                        }
                        return;
                    }
                    

                    // Entries written earlier in this loop stay written on the device when a later
                    // entry fails.
                    uint result = entry.WriteValue(Convert.ToString(v));//Send        
                    if (result == 0)
                    {
                        //failed
                        ListViewItem item = new ListViewItem("[Error] Failed to write value!");
                        item.ForeColor = System.Drawing.Color.Red;
                        if (m_ListView != null)
                        {
                            m_ListView.Items.Add(item);
                            m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                        }
                        // On a failed write, this entry's bits in m_DOdata are set back to the
                        // saved entry value, and the loop stops.
                        for (int i = 0; i < entry.m_bitLength; i++)
                        {
                            module.m_DOdata[i + ((int)list_cnt * 8)] = ((befValue >> i) & 1) != 0;
                        }
                        return;
                    }

                    //--------Get value--------
                    string val = "";
                    int intVal=0;
                    try
                    {
                        // The read-back works as in the single-channel handler: a failed upload
                        // logs an error and returns, and the text is parsed as hex when it starts
                        // with "0x", otherwise as decimal.
                        val = entry.SdoUpload();
				    }catch{
                        ListViewItem item = new ListViewItem("[Error] Failed to upload SDO!");
                        item.ForeColor = System.Drawing.Color.Red;
                        if (m_ListView != null)
                        {
                            m_ListView.Items.Add(item);
                            m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                        }
                        return;
                    }      
                    

                    if (val != null)
                    {
                        if (val.StartsWith("0x"))
                        {
                            intVal = Convert.ToInt32(val.Substring(2), 16);//hex
                        }
                        else
                        {
                            intVal = Convert.ToInt32(val, 10);//integer
                        }
                    }
                    // As above, the 4 bytes of intVal give 32 bits, and only the entry's own width
                    // is copied.
                    BitArray bitArray = new BitArray(BitConverter.GetBytes(intVal));

                    for (int i = 0; i < entry.m_bitLength; i++)
                    {
                        module.DOIsClicked[i + ((int)list_cnt * 8)] = bitArray[i];
                    }

                    // After this assignment both fields refer to the same BitArray, so a change
                    // made through one is seen through the other.
                    module.m_DOdata = module.DOIsClicked;
                }

                // The repaint uses the same ident-to-control mapping and hex widths as the
                // single-channel handler.
                if (module.m_moduleIdent == 105)
                {
                    for (int i = 0; i < (module.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength; i++)
                    {
                        if (module.DOIsClicked[i])
                        {
                            pb_DO8[i].Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                        }
                        else
                        {
                            pb_DO8[i].Image = global::EtherCATClassLibrary.Properties.Resources.white;
                        }

                    }
                    tb_DO8_RawData.Text = "0x" + string.Format("{0:X2}", getIntFromBitArray(module.DOIsClicked, 0, 8)); 
                }
                else if (module.m_moduleIdent == 18)
                {
                    for (int i = 0; i < (module.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength; i++)
                    {
                        if (module.DOIsClicked[i])
                        {
                            pb_DO16[i].Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                        }
                        else
                        {
                            pb_DO16[i].Image = global::EtherCATClassLibrary.Properties.Resources.white;
                        }
                    }
                    tb_DO16_RawData.Text = "0x" + string.Format("{0:X4}", getIntFromBitArray(module.DOIsClicked, 0, 16));
                }
                else if (module.m_moduleIdent == 87)
                {
                    for (int i = 0; i < (module.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength; i++)
                    {
                        if (module.DOIsClicked[i])
                        {
                            pb_DO32[i].Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                        }
                        else
                        {
                            pb_DO32[i].Image = global::EtherCATClassLibrary.Properties.Resources.white;
                        }
                    }
                    tb_DO32_RawData.Text = "0x" + string.Format("{0:X8}", getIntFromBitArray(module.DOIsClicked, 0, 32));
                }
            }
        }
        /// <summary>
        /// Packs the FSV checkboxes for the module's size into a value and writes it to the slave
        /// byte by byte over SDO. No state change is requested first, and the result is shown in a
        /// MessageBox.
        /// </summary>
        private void bt_DO_ApplyFSV_Click(object sender, EventArgs e)
        {
            Type type = m_TreeView.SelectedNode.GetType();
            if (type.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module module = m_TreeView.SelectedNode as EtherCATNode_Module;
                EtherCATNode_Slave slave = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                EtherCATNode_NIC master = m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_NIC;
                //get setting

                BitArray sendData = null;

                // Ident 105 gives 8 bits, 17 or 18 give 16 bits, and 83 or 87 give 32 bits. The
                // loop below needs sendData to be set, so the ident must be one of these.
                if (module.m_moduleIdent == 105)
                {
                    sendData = new BitArray(8);
                }
                else if (module.m_moduleIdent == 17 || module.m_moduleIdent == 18)
                {
                    sendData = new BitArray(16);
                }
                else if (module.m_moduleIdent == 83 || module.m_moduleIdent == 87)
                {
                    sendData = new BitArray(32);
                }

                // Checkbox i becomes bit i, read from the checkbox array that matches the chosen
                // size.
                for (int i = 0; i < sendData.Count; i++)
                {
                    if (sendData.Count == 8)
                    {
                        sendData[i] = this.cb_DO8_FSV[i].Checked;
                    }
                    else if (sendData.Count == 16)
                    {
                        sendData[i] = this.cb_DO16_FSV[i].Checked;
                    }
                    else if (sendData.Count == 32)
                    {
                        sendData[i] = this.cb_DO32_FSV[i].Checked;
                    }
                }

                // value holds the checkbox bits from bit 0 up to the size chosen above.
                uint value = getIntFromBitArray(sendData, 0, (uint)sendData.Count);

                //send
                uint result = 0;
                byte rtryCnt = 0;
                uint cbSize = 1;
                uint SdoAbortErrCode = 0;
                byte[] data = new byte[1];
                IntPtr unmanagedData = IntPtr.Zero;

                // One SDO write is made per byte of the first RxPDO's bit length, so 16 bits give
                // 2 writes. Byte i of value goes to index 0x2180 + i, subindex 2.
                for (int i = 0; i < (module.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength / 8; i++)
                {
                    cbSize = 2;
                    data = new byte[cbSize];
                    unmanagedData = System.Runtime.InteropServices.Marshal.AllocHGlobal(data.Length);
                    // The byte is widened to a ushort, so the high byte is 0. GetBytes returns 2
                    // bytes, matching the 2 bytes allocated. For example, 0xA5C3 sends 0x00C3
                    // first and then 0x00A5.
                    data = BitConverter.GetBytes(Convert.ToUInt16((value >> ((int)i * 8)) & 0xff));
                    System.Runtime.InteropServices.Marshal.Copy(data, 0, unmanagedData, data.Length);
                    
                    rtryCnt = 0;
                    do
                    {
                        // cbSize is passed by ref, so it is reset to 2 before every attempt.
                        cbSize = 2;
                        result = drabetix.aec_SetSDOData
                        (slave.m_nicIndex,
                        slave.m_alias,
                        slave.m_position,
                        (uint)(0x2180 + i),
                        0x02,
                        ref cbSize,
                        ref SdoAbortErrCode,
                        unmanagedData);

                        // A failed call is retried after 10 ms, for at most 11 calls in all.
                        if (result != 0)
                        {
                            rtryCnt++;
                            System.Threading.Thread.Sleep(10);
                        }
                    } while (result != 0 && rtryCnt < 11);

                    
                    // The buffer is freed after the retry loop and before the result check, so the
                    // failure path that returns below has already released it.
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedData);
                    unmanagedData = IntPtr.Zero;

                    if (result != 0)
                    {
                        // The log line joins the API error text and the SDO abort text for the
                        // last attempt.
                        ListViewItem item = new ListViewItem("[Error] Failed to set FSV. " +
                            ErrorCode.APIErrorString(result, slave.m_hideTab) +
                            " " + ErrorCode.SdoAbortString(SdoAbortErrCode, slave.m_hideTab));
                        item.ForeColor = System.Drawing.Color.Red;
                        if (m_ListView != null)
                        {
                            m_ListView.Items.Add(item);
                            m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                        }
                        // Bytes sent before the failing one stay written on the slave.
                        MessageBox.Show("Change slot configuration [DO WDT Mask] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                MessageBox.Show("Change slot configuration [DO WDT Mask] done!", "Information", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Keeps the 8-bit raw-hex box as "0x" plus two digits. Each Text assignment here raises
        /// this handler again, and it then sees a text it leaves alone. The characters are not
        /// checked as hex digits; the hex send handler rejects bad ones when it parses the text.
        /// </summary>
        private void tb_DO8_RawData_TextChanged(object sender, EventArgs e)
        {
            string value = tb_DO8_RawData.Text;

            // Text without the prefix is rebuilt with "0x" in front of everything from the fourth
            // character on, and text shorter than 3 characters becomes just "0x".
            if (!(tb_DO8_RawData.Text.StartsWith("0x")))
            {
                if (tb_DO8_RawData.Text.Length < 3)
                {
                    tb_DO8_RawData.Text = "0x";
                }
                else
                {
                    tb_DO8_RawData.Text = "0x" + value.Substring(3, value.Length - 3).ToUpper();
                }
                // The caret is moved to the end so that typing goes on after the last digit.
                tb_DO8_RawData.SelectionStart = tb_DO8_RawData.Text.Length;
            }

            // A bare "0x" is filled out to "0x00".
            if (tb_DO8_RawData.Text.Length == 2)
            {
                tb_DO8_RawData.Text = "0x00";
                tb_DO8_RawData.SelectionStart = tb_DO8_RawData.Text.Length;
            }
            else if (tb_DO8_RawData.Text.Length > 4)
            {
                // A digit typed after two existing ones shifts them left. "0xAB" plus "C" gives
                // "0xABC", Substring(3, 2) is "BC", and the text becomes "0xBC".
                tb_DO8_RawData.Text = "0x" + value.Substring(3, 2).ToUpper();
                tb_DO8_RawData.SelectionStart = tb_DO8_RawData.Text.Length;
            }
        }
        /// <summary>
        /// Keeps the 16-bit raw-hex box as "0x" plus four digits, by the same rules as the 8-bit
        /// box.
        /// </summary>
        private void tb_DO16_RawData_TextChanged(object sender, EventArgs e)
        {
            string value = tb_DO16_RawData.Text;

            // This uses the same prefix repair as the 8-bit handler.
            if (!(tb_DO16_RawData.Text.StartsWith("0x")))
            {
                if (tb_DO16_RawData.Text.Length < 3)
                {
                    tb_DO16_RawData.Text = "0x";
                }
                else
                {
                    tb_DO16_RawData.Text = "0x" + value.Substring(3, value.Length - 3).ToUpper();
                }
                tb_DO16_RawData.SelectionStart = tb_DO16_RawData.Text.Length;
            }

            // A bare "0x" is filled out to "0x0000".
            if (tb_DO16_RawData.Text.Length == 2)
            {
                tb_DO16_RawData.Text = "0x0000";
                tb_DO16_RawData.SelectionStart = tb_DO16_RawData.Text.Length;
            }
            else if (tb_DO16_RawData.Text.Length > 6)
            {
                // "0x1234" plus "5" gives "0x12345", Substring(3, 4) is "2345", and the text
                // becomes "0x2345".
                tb_DO16_RawData.Text = "0x" + value.Substring(3, 4).ToUpper();
                tb_DO16_RawData.SelectionStart = tb_DO16_RawData.Text.Length;
            }
        }
        /// <summary>
        /// Keeps the 32-bit raw-hex box as "0x" plus eight digits, by the same rules as the 8-bit
        /// box.
        /// </summary>
        private void tb_DO32_RawData_TextChanged(object sender, EventArgs e)
        {
            string value = tb_DO32_RawData.Text;

            if (!(tb_DO32_RawData.Text.StartsWith("0x")))
            {
                if (tb_DO32_RawData.Text.Length < 3)
                {
                    tb_DO32_RawData.Text = "0x";
                }
                else
                {
                    tb_DO32_RawData.Text = "0x" + value.Substring(3, value.Length - 3).ToUpper();
                }
                tb_DO32_RawData.SelectionStart = tb_DO32_RawData.Text.Length;
            }

            if (tb_DO32_RawData.Text.Length == 2)
            {
                // A bare "0x" is filled out to "0x00000000".
                tb_DO32_RawData.Text = "0x00000000";
                tb_DO32_RawData.SelectionStart = tb_DO32_RawData.Text.Length;
            }
            else if (tb_DO32_RawData.Text.Length > 10)
            {
                // A ninth digit drops the oldest one: the eight characters after the first digit
                // are kept.
                tb_DO32_RawData.Text = "0x" + value.Substring(3, 8).ToUpper();
                tb_DO32_RawData.SelectionStart = tb_DO32_RawData.Text.Length;
            }
        }
        /// <summary>
        /// Packs the DI invert checkboxes into a value and writes it byte by byte over SDO. The
        /// handler does nothing unless the slave already reads state 0x08.
        /// </summary>
        private void bt_DI_ApplyInvert_Click(object sender, EventArgs e)
        {
            Type type = m_TreeView.SelectedNode.GetType();
            if (type.Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module module = m_TreeView.SelectedNode as EtherCATNode_Module;
                EtherCATNode_Slave slave = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;

                if (slave.m_currentState != 0x08)
                {
                    return;//0x08: Operational
                }
                EtherCATNode_NIC master = m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_NIC;
                //get setting
                BitArray sendData = null;
                
                // The sizes match the FSV handler: 105 gives 8, 17 or 18 give 16, and 83 or 87
                // give 32. The loop below needs sendData to be set.
                if (module.m_moduleIdent == 105)
                {
                    sendData = new BitArray(8);
                }
                else if (module.m_moduleIdent == 17 || module.m_moduleIdent == 18)
                {
                    sendData = new BitArray(16);
                }
                else if (module.m_moduleIdent == 83 || module.m_moduleIdent == 87)
                {
                    sendData = new BitArray(32);
                }

                // For a 16-bit size the 16-channel invert checkboxes are read, and for a 32-bit
                // size the 32-channel ones.
                for (int i = 0; i < sendData.Count; i++)
                {
                    if (sendData.Count == 16)
                    {
                        sendData[i] = this.cb_DI16_Invert[i].Checked;
                    }
                    else if (sendData.Count == 32)
                    {
                        sendData[i] = this.cb_DI32_Invert[i].Checked;
                    }
                }
                
                uint value = getIntFromBitArray(sendData, 0, (uint)sendData.Count);

                //send
                uint result = 0;
                byte rtryCnt = 0;
                uint cbSize = 1;
                uint SdoAbortErrCode = 0;
                byte[] data = new byte[1];
                IntPtr unmanagedData = IntPtr.Zero;

                // The byte count comes from the first TxPDO's bit length. Each byte is sent as a
                // zero-extended ushort to index 0x2180 + i, subindex 2, with up to 11 attempts.
                for (int i = 0; i < (module.m_TxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength / 8; i++)
                {
                    data = new byte[2];
                    unmanagedData = System.Runtime.InteropServices.Marshal.AllocHGlobal(data.Length);
                    data = BitConverter.GetBytes(Convert.ToUInt16((value >> ((int)i * 8)) & 0xff));
                    System.Runtime.InteropServices.Marshal.Copy(data, 0, unmanagedData, data.Length);

                    rtryCnt = 0;

                    do
                    {
                        cbSize = 0x02;
                        result = drabetix.aec_SetSDOData
                        (slave.m_nicIndex,
                        slave.m_alias,
                        slave.m_position,
                        (uint)(0x2180 + i),
                        0x02,
                        ref cbSize,
                        ref SdoAbortErrCode,
                        unmanagedData);

                        if (result != 0)
                        {
                            rtryCnt++;
                            System.Threading.Thread.Sleep(10);
                        }
                    } while (result != 0 && rtryCnt < 11);

                    // The buffer is freed before the result check, as in the FSV handler.
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedData);
                    unmanagedData = IntPtr.Zero;

                    if (result != 0)
                    {
                        ListViewItem item = new ListViewItem("[Error] Failed to set Invert. " +
                            ErrorCode.APIErrorString(result, slave.m_hideTab) +
                            " " + ErrorCode.SdoAbortString(SdoAbortErrCode, slave.m_hideTab));
                        item.ForeColor = System.Drawing.Color.Red;
                        if (m_ListView != null)
                        {
                            m_ListView.Items.Add(item);
                            m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                        }
                        // Bytes sent before the failure stay written on the slave.
                        MessageBox.Show("Change slot configuration [DI Invert Mask] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                MessageBox.Show("Change slot configuration [DI Invert Mask] done!", "Information", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Reads a low and a high filter width for the module's size and writes them over SDO as
        /// two 16-bit values, the low one first.
        /// </summary>
        private void bt_DI_DIFilterApply_Click(object sender, EventArgs e)
        {
            try
            {
                Type type = m_TreeView.SelectedNode.GetType();
                if (type.Name == "EtherCATNode_Module")
                {
                    EtherCATNode_Module module = m_TreeView.SelectedNode as EtherCATNode_Module;
                    EtherCATNode_Slave slave = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                    EtherCATNode_NIC master = m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_NIC;

                    //get setting
                    ushort valueLow = 0;
                    ushort valueHigh = 0;

                    // Both low boxes, 16-bit and 32-bit, must be non-empty whatever the module's
                    // ident.
                    if (tb_DI16_DIFilterLow.Text.Equals("") || tb_DI32_DIFilterLow.Text.Equals(""))
                    {
                        MessageBox.Show("Value range : 0 ~ 65535", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Convert.ToUInt16 throws for text that is not a number, for a negative number
                    // and for anything above 65535, and the catch shows the range message. For an
                    // ident other than 17 or 83 both values stay 0 and are sent as 0.
                    if (module.m_moduleIdent == 17)
                    {
                        try
                        {
                            valueLow = Convert.ToUInt16(tb_DI16_DIFilterLow.Text);
                            valueHigh = Convert.ToUInt16(tb_DI16_DIFilterHigh.Text);
                        }
                        catch{
                            MessageBox.Show("Value range : 0 ~ 65535", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else if (module.m_moduleIdent == 83)
                    {
                        try
                        {
                            valueLow = Convert.ToUInt16(tb_DI32_DIFilterLow.Text);
                            valueHigh = Convert.ToUInt16(tb_DI32_DIFilterHigh.Text);
                        }
                        catch
                        {
                            MessageBox.Show("Value range : 0 ~ 65535", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    if (valueLow > 65535 || valueHigh > 65535)
                    {
                        MessageBox.Show("Value range : 0 ~ 65535", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    
                    //send
                    uint result = 0;
                    byte rtryCnt = 0;
                    uint cbSize = 1;
                    uint SdoAbortErrCode = 0;
                    byte[] data = new byte[1];
                    IntPtr unmanagedData = IntPtr.Zero;

                    //write low
                    data = new byte[2];
                    unmanagedData = System.Runtime.InteropServices.Marshal.AllocHGlobal(data.Length);
                    // GetBytes on a ushort gives 2 bytes in machine order; on a little-endian
                    // machine 1000 (0x03E8) is sent as E8 03.
                    data = BitConverter.GetBytes(valueLow);
                    System.Runtime.InteropServices.Marshal.Copy(data, 0, unmanagedData, data.Length);

                    rtryCnt = 0;
                    do
                    {
                        cbSize = 0x02;
                        // The low width goes to index 0x2180, subindex 3, and the high width to
                        // subindex 4. A failed low write returns before the high write is tried.
                        result = drabetix.aec_SetSDOData
                        (slave.m_nicIndex,
                        slave.m_alias,
                        slave.m_position,
                        0x2180,
                        0x03,
                        ref cbSize,
                        ref SdoAbortErrCode,
                        unmanagedData);

                        // A failed call is retried after 10 ms, for at most 11 calls per value.
                        if (result != 0)
                        {
                            rtryCnt++;
                            System.Threading.Thread.Sleep(10);
                        }
                    } while (result != 0 && rtryCnt < 11);

                    // The buffer is freed before the result check, so the failure return below
                    // does not skip the release.
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedData);
                    unmanagedData = IntPtr.Zero;

                    if (result != 0)
                    {
                        ListViewItem item = new ListViewItem("[Error] Failed to set DI Filter Low. " +
                            ErrorCode.APIErrorString(result, slave.m_hideTab) +
                            " " + ErrorCode.SdoAbortString(SdoAbortErrCode, slave.m_hideTab));
                        item.ForeColor = System.Drawing.Color.Red;
                        if (m_ListView != null)
                        {
                            m_ListView.Items.Add(item);
                            m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                        }
                        MessageBox.Show("Set digital filter width fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }


                    //write high
                    data = new byte[2];
                    unmanagedData = System.Runtime.InteropServices.Marshal.AllocHGlobal(data.Length);
                    data = BitConverter.GetBytes(valueHigh);
                    System.Runtime.InteropServices.Marshal.Copy(data, 0, unmanagedData, data.Length);

                    rtryCnt = 0;
                    do
                    {
                        cbSize = 0x02;
                        result = drabetix.aec_SetSDOData
                        (slave.m_nicIndex,
                        slave.m_alias,
                        slave.m_position,
                        0x2180,
                        0x04,
                        ref cbSize,
                        ref SdoAbortErrCode,
                        unmanagedData);

                        if (result != 0)
                        {
                            rtryCnt++;
                            System.Threading.Thread.Sleep(10);
                        }
                    } while (result != 0 && rtryCnt < 11);

                    System.Runtime.InteropServices.Marshal.FreeHGlobal(unmanagedData);
                    unmanagedData = IntPtr.Zero;

                    // If the high write fails, the low write has already taken effect on the
                    // slave.
                    if (result != 0)
                    {
                        ListViewItem item = new ListViewItem("[Error] Failed to set DI Filter High. " +
                            ErrorCode.APIErrorString(result, slave.m_hideTab) +
                            " " + ErrorCode.SdoAbortString(SdoAbortErrCode, slave.m_hideTab));
                        item.ForeColor = System.Drawing.Color.Red;
                        if (m_ListView != null)
                        {
                            m_ListView.Items.Add(item);
                            m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                        }
                        MessageBox.Show("Set digital filter width fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    MessageBox.Show("Change slot configuration [DI Digital Filter Width] done!", "Information", MessageBoxButtons.OK);
                }
            }catch{
                MessageBox.Show("Value range : 0 ~ 65535", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The track bar value is shown in thousandths with three decimals. A value of 1234 shows
        /// as "1.234", using the current culture's decimal separator.
        /// </summary>
        private void trackBarAO_Scroll(object sender, EventArgs e)
        {
            tb_AO_Value.Text = String.Format("{0:F3}", trackBarAO.Value / 1000.0);
        }
    }
}
