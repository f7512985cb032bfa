/*
 * Fills the master tab of a WinForms user control for a tree node whose runtime type name is
 * EtherCATNode_NIC. It picks which tab pages show, hides or shows a group of frame-rate controls
 * with Ctrl+Alt+P, shows transfer counters and resets them through drabetix. The mapping table
 * asks drabetix for the Rx and Tx PDO counts and copies each offset list out of unmanaged memory.
 * It looks each entry up in the selected NIC's slave, PDO and module node lists to build a name
 * and pin number, then sorts rows into per-category grids. Last, it numbers each grid's rows in
 * their sixth cell and the matching column item list.
 */
using System;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
    internal partial class ECATUCTabMaster : UserControl
    {
        /// <summary>
        /// Acts only on Ctrl+Alt+P. The hidden flag lives on the selected NIC node, so each NIC
        /// keeps its own setting, and TabMasterSetting applies it again whenever that node is
        /// selected.
        /// </summary>
        private void TabMaster_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Alt && (e.KeyCode == Keys.P))
            {
                // The test compares the runtime type's simple name, so only a node whose exact
                // type is named EtherCATNode_NIC gets through. A subclass has a different Name and
                // makes the handler return.
                Type type = this.m_TreeView.SelectedNode.GetType();

                if ("EtherCATNode_NIC" != type.Name)
                    return;

                EtherCATNode_NIC selNode = this.m_TreeView.SelectedNode as EtherCATNode_NIC;
                selNode.m_hideTab = !selNode.m_hideTab;
                // Applies the new flag at once, so the five controls flip on the current view
                // without reselecting the node.
                CheckHidePage(selNode.m_hideTab);
            }
        }

        /// <summary>
        /// The parameter is the bool passed in, not the node field of the same name. True hides the
        /// five controls and false shows them. Both branches touch the same set, so toggling twice
        /// restores the view.
        /// </summary>
        private void CheckHidePage(bool m_hideTab)
        {
            if (m_hideTab == true)
            {
                label4.Visible = false;
                panel2.Visible = false;
                label20.Visible = false;
                label33.Visible = false;
                tb_FrameRate.Visible = false;
            }
            else
            {
                label4.Visible = true;
                panel2.Visible = true;
                label20.Visible = true;
                label33.Visible = true;
                tb_FrameRate.Visible = true;
            }
        }


        /// <summary>
        /// Writes each counter as decimal text into its box. Nothing is accumulated here, so each
        /// call replaces what the previous call showed.
        /// </summary>
        internal void TransferStatusChange(EtherCATNode_NIC selNode, ulong TxCount,ulong RxCount,int FrameRates,uint corrupted,uint timeouts,uint unmatched)
        {
            this.tb_RxFrame.Text = System.Convert.ToString(RxCount);
            this.tb_TxFrame.Text = System.Convert.ToString(TxCount);
            // FrameRates is divided by 1000.0 before display. For example, 12345 becomes 12.345,
            // with the decimal separator taken from the current culture.
            this.tb_FrameRate.Text = System.Convert.ToString((double)FrameRates / 1000.0);
            this.tb_ErrorCorrupted.Text = System.Convert.ToString(corrupted);
            this.tb_ErrorTimeouts.Text = System.Convert.ToString(timeouts);
            this.tb_ErrorUnmatched.Text = System.Convert.ToString(unmatched);
        }

        /// <summary>
        /// Asks drabetix to reset the counters of the selected NIC only. The text boxes keep their
        /// old values until TransferStatusChange is next called.
        /// </summary>
        private void bt_TransferReset_Click(object sender, EventArgs e)
        {
            Type type = this.m_TreeView.SelectedNode.GetType();

            if ("EtherCATNode_NIC" != type.Name)
                return;

            EtherCATNode_NIC selNode = this.m_TreeView.SelectedNode as EtherCATNode_NIC;

            // m_nicIndex is cast to uint for the native call, so the node's index is passed
            // through unchanged when it is non-negative.
            drabetix.aec_ResetTransferStatus((uint)selNode.m_nicIndex);
        }

        /// <summary>
        /// Rebuilds the tab set from scratch each time. Pages are cleared first, so a node that is
        /// not a NIC leaves the control with no pages at all.
        /// </summary>
        internal void TabMasterSetting()
        {
            Type type = this.m_TreeView.SelectedNode.GetType();

            this.TabMaster.SelectedIndex = 0; // Use first tab, "Online"
            // Clear only takes the pages out of the collection. The page objects stay in their
            // fields and are added back below.
            this.TabMaster.TabPages.Clear();

            if (type.Name.Equals("EtherCATNode_NIC"))
            {
                // The online and info content is refreshed before the pages are added, so the
                // pages hold current data when they become visible.
                this.TabNIC_Online_Action();
                this.TabNIC_Infor_Show();
                // The order of the Add calls sets the tab order: Online, then MappingTable, then
                // Topology.
                this.TabMaster.TabPages.Add(this.TabMaster_Online);
                this.TabMaster.TabPages.Add(this.TabMaster_MappingTable);

                this.TabMaster.TabPages.Add(this.TabMaster_Topology);
                // Applies the node's own hide flag again, because the shared controls may still
                // reflect a NIC that was selected earlier.
                CheckHidePage(((EtherCATNode_NIC)this.m_TreeView.SelectedNode).m_hideTab);
            }
        }

        /// <summary>
        /// Builds the PDO mapping grids for the selected NIC in four steps: read the counts, copy
        /// both offset lists from native memory, resolve each entry to a name, category and pin,
        /// then number the rows in each grid.
        /// </summary>
        private void UpdateMappingTable()
        {
            Type type = this.m_TreeView.SelectedNode.GetType();

            if ("EtherCATNode_NIC" != type.Name)
                return;

            EtherCATNode_NIC selNode = this.m_TreeView.SelectedNode as EtherCATNode_NIC;

            uint[] Pdo_Infor = new uint[2]; //0: # of Rx Pdo, 1: # of Tx Pdo
            drabetix.aec_PDOMapping_List_t[] tempRxPDOList = null;
            drabetix.aec_PDOMapping_List_t[] tempTxPDOList = null;
            
            // drabetix fills both counts. These two values then size the managed arrays, the
            // unmanaged buffers and every loop bound below.
            drabetix.aec_GetPDOCount((uint)selNode.m_nicIndex, Pdo_Infor);

            // With a count of zero the array is empty and the loops over it do nothing.
            tempRxPDOList = new drabetix.aec_PDOMapping_List_t[Pdo_Infor[0]];
            tempTxPDOList = new drabetix.aec_PDOMapping_List_t[Pdo_Infor[1]];
            
            // Fills the arrays with default structs. Each element is then overwritten by the copy
            // loop that reads from native memory.
            for (uint i = 0; i < Pdo_Infor[0]; i++ )
            {
                tempRxPDOList[i] = new drabetix.aec_PDOMapping_List_t();
            }

            for (uint i = 0; i < Pdo_Infor[1]; i++)
            {
                tempTxPDOList[i] = new drabetix.aec_PDOMapping_List_t();
            }


            System.IntPtr IntPtr_Rx = System.IntPtr.Zero;
            // The buffer size is the marshalled struct size times the count. For example, if the
            // struct marshals to 16 bytes and there are 3 Rx entries, 48 bytes are allocated.
            IntPtr_Rx = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(drabetix.aec_PDOMapping_List_t)) * (int)Pdo_Infor[0]);
            // The native call writes the Rx entries one after another into the buffer, up to the
            // given count.
            drabetix.aec_GetPDOOffsetList((uint)selNode.m_nicIndex, drabetix.ECAT_PDO_TYPE.TYPE_RXPDO, Pdo_Infor[0], IntPtr_Rx);

            for (uint i = 0; i < Pdo_Infor[0]; i++)
            {
                // The address of element i is the base address plus i times the struct size. With
                // a 16-byte struct, element 2 sits at base + 32. ToInt64 keeps the sum in 64 bits.
                IntPtr curPtr = new System.IntPtr(IntPtr_Rx.ToInt64() + i * System.Runtime.InteropServices.Marshal.SizeOf(typeof(drabetix.aec_PDOMapping_List_t)));

                // PtrToStructure copies the element into a managed struct, so tempRxPDOList stays
                // valid after the buffer is freed below.
                tempRxPDOList[i] = (drabetix.aec_PDOMapping_List_t)(System.Runtime.InteropServices.Marshal.PtrToStructure(curPtr, typeof(drabetix.aec_PDOMapping_List_t)));

            }

            System.Runtime.InteropServices.Marshal.DestroyStructure(IntPtr_Rx, typeof(drabetix.aec_PDOMapping_List_t));
            // The buffer is freed as soon as it has been copied, and the pointer is set to zero
            // afterward.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(IntPtr_Rx);
            IntPtr_Rx = System.IntPtr.Zero;

            System.IntPtr IntPtr_Tx = System.IntPtr.Zero;
            IntPtr_Tx = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(drabetix.aec_PDOMapping_List_t)) * (int)Pdo_Infor[1]);
            // Same steps as for Rx, this time with the TXPDO type and the Tx count.
            drabetix.aec_GetPDOOffsetList((uint)selNode.m_nicIndex, drabetix.ECAT_PDO_TYPE.TYPE_TXPDO, Pdo_Infor[1], IntPtr_Tx);

            for (uint i = 0; i < Pdo_Infor[1]; i++)
            {
                IntPtr curPtr = new System.IntPtr(IntPtr_Tx.ToInt64() + i * System.Runtime.InteropServices.Marshal.SizeOf(typeof(drabetix.aec_PDOMapping_List_t)));

                tempTxPDOList[i] = (drabetix.aec_PDOMapping_List_t)(System.Runtime.InteropServices.Marshal.PtrToStructure(curPtr, typeof(drabetix.aec_PDOMapping_List_t)));

            }

            System.Runtime.InteropServices.Marshal.DestroyStructure(IntPtr_Tx, typeof(drabetix.aec_PDOMapping_List_t));
            System.Runtime.InteropServices.Marshal.FreeHGlobal(IntPtr_Tx);
            IntPtr_Tx = System.IntPtr.Zero;


            // list mapping items


            EtherCATNode_Slave Node = null;

            // These count the rows added to each grid during this call. The numbering loops at the
            // end use them as bounds.
            ushort rx_ao_idx = 0, rx_do_idx = 0, tx_ai_idx = 0, tx_di_idx = 0, rx_other_idx = 0, tx_other_idx = 0, tx_cnt_idx = 0;

            for (uint i = 0; i < Pdo_Infor[0]; i++)
            {
                // These defaults stay in place when no lookup matches: an empty name and the pin
                // "Unknown".
                string entryName = "";
                string portNum = "Unknown";
                // slave_position from the native entry is used directly as the index into the
                // NIC's slave list.
                Node = selNode.m_slavesNodeList[(int)tempRxPDOList[i].slave_position];

                // "Output" is the fallback category. Unless a module match changes it to AO or DO,
                // the row lands in the Other grid.
                string PdoType = "Output";

                // For vendor 0x13FE only profile 5001 is searched. Any other profile of that
                // vendor keeps the defaults and goes to the Other grid.
                if (Node.m_vendorID == 0x13FE)
                {
                    if (Node.m_profileNo == 5001)
                    {
                        // The first pass searches the slave's own Rx PDOs and matches on index
                        // only, ignoring subindex.
                        bool findFlag = false;

                        if (Node.m_RxPdoNodeList != null)
                        {
                            foreach (EtherCATNode_PDO curRxPdo in Node.m_RxPdoNodeList)
                            {
                                if (curRxPdo.m_pdoEntryNodeList != null)
                                {
                                    // This inner loop does not break on a match, so the last
                                    // matching entry in a PDO wins. The outer loop then stops
                                    // after that PDO.
                                    foreach (EtherCATNode_PDOEntry curPdoEntry in curRxPdo.m_pdoEntryNodeList)
                                    {
                                        if (curPdoEntry.m_index == tempRxPDOList[i].index)
                                        {
                                            entryName = curPdoEntry.m_entryName + " on " + "Unknown";
                                            findFlag = true;
                                        }
                                    }
                                    if (findFlag == true)
                                        break;
                                }
                            }
                        }

                        // Modules are searched only when the slave-level pass found nothing. Here
                        // both index and subindex must match.
                        if ((Node.m_moduleNodeList != null) && (findFlag == false))
                        {
                            foreach (EtherCATNode_Module curModule in Node.m_moduleNodeList)
                            {
                                if (curModule.m_RxPdoNodeList != null)
                                {
                                    foreach (EtherCATNode_ModulePDO curRxPdo in curModule.m_RxPdoNodeList)
                                    {
                                        if (curRxPdo.m_pdoEntryNodeList != null)
                                        {
                                            foreach (EtherCATNode_ModulePDOEntry curPdoEntry in curRxPdo.m_pdoEntryNodeList)
                                            {
                                                if ((curPdoEntry.m_index == tempRxPDOList[i].index) &&
                                                    (curPdoEntry.m_subIndex == tempRxPDOList[i].subindex))
                                                {
                                                    // The module class chooses the category, and the
                                                    // entry name maps to a channel range. For example,
                                                    // "Output 2" on an adam_dig_out module gives "DO8 ~
                                                    // DO15 on " plus the module type. Any other entry
                                                    // name leaves the name empty but still files the row
                                                    // as DO.
                                                    if (curModule.m_moduleClass.Equals("adam_dig_out"))
                                                    {
                                                        PdoType = "DO";
                                                        if (curPdoEntry.m_entryName == "Output 1")
                                                            entryName = "DO0 ~ DO7 on " + curModule.m_moduleType;
                                                        else if (curPdoEntry.m_entryName == "Output 2")
                                                            entryName = "DO8 ~ DO15 on " + curModule.m_moduleType;
                                                        else if (curPdoEntry.m_entryName == "Output 3")
                                                            entryName = "DO16 ~ DO23 on " + curModule.m_moduleType;
                                                        else if (curPdoEntry.m_entryName == "Output 4")
                                                            entryName = "DO24 ~ DO31 on " + curModule.m_moduleType;
                                                    }
                                                    else if (curModule.m_moduleClass.Equals("adam_ana_out"))
                                                    {
                                                        PdoType = "AO";
                                                        if (curPdoEntry.m_entryName == "AO 1")
                                                            entryName = "AO Channel 0 on " + curModule.m_moduleType;
                                                        else if (curPdoEntry.m_entryName == "AO 2")
                                                            entryName = "AO Channel 1 on " + curModule.m_moduleType;
                                                        else if (curPdoEntry.m_entryName == "AO 3")
                                                            entryName = "AO Channel 2 on " + curModule.m_moduleType;
                                                        else if (curPdoEntry.m_entryName == "AO 4")
                                                            entryName = "AO Channel 3 on " + curModule.m_moduleType;
                                                    }
                                                    else if (curModule.m_moduleIdent == 0x1A)
                                                    {
                                                        // For a module with ident 0x1A, every matched entry
                                                        // is filed as DO, but only "Output 1" gets a name.
                                                        PdoType = "DO";
                                                        if (curPdoEntry.m_entryName == "Output 1")
                                                        {
                                                            entryName = "DO0 ~ DO3 on " + curModule.m_moduleType;
                                                        }
                                                    }

                                                    // The pin is the module index minus one; a module
                                                    // index of 3 gives "2". It is set for every matched
                                                    // module, even one whose class matched no branch,
                                                    // and that row stays in the "Output" category.
                                                    portNum = System.Convert.ToString(curModule.m_moduleIndex - 1);
                                                    findFlag = true;
                                                    // The break and the findFlag checks after it stop
                                                    // all three loops at the first index and subindex
                                                    // match.
                                                    break;
                                                }
                                            }
                                            if (findFlag == true)
                                                break;
                                        }
                                    }
                                    if (findFlag == true)
                                        break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // For other vendors only the slave-level Rx PDOs are searched, by index. The
                    // pin stays "Unknown".
                    bool findFlag = false;

                    if (Node.m_RxPdoNodeList != null)
                    {
                        foreach (EtherCATNode_PDO curRxPdo in Node.m_RxPdoNodeList)
                        {
                            if (curRxPdo.m_pdoEntryNodeList != null)
                            {
                                foreach (EtherCATNode_PDOEntry curPdoEntry in curRxPdo.m_pdoEntryNodeList)
                                {
                                    if (curPdoEntry.m_index == tempRxPDOList[i].index)
                                    {
                                        entryName = curPdoEntry.m_entryName + " on " + "Unknown";
                                        findFlag = true;
                                    }
                                }
                                if (findFlag == true)
                                    break;
                            }
                        }
                    }
                }


                 // The node ID is shown as four hex digits, so 5 shows as 0x0005. The length is
                 // bit_length / 8 with integer division, so a 1-bit entry shows 0 and a 12-bit
                 // entry shows 1.
                 string[] tempStr = {  "0x" + String.Format("{0:X4}", Node.m_ID),  // Node ID
                                        entryName,  // PDO Entry Name
                                        portNum, // Pin Num
                                        System.Convert.ToString(tempRxPDOList[i].offset), // Byte Offset
                                        System.Convert.ToString(tempRxPDOList[i].bit_length / 8)  // length in byte
                                    };

                // Sends the row to the grid for its category and counts it, so that the grid's row
                // count matches the numbering loops below.
                if (PdoType.Equals("AO"))
                {
                    rx_ao_idx++;
                    this.dataGridView_RxPDOMapping_AO.Rows.Add(tempStr);
                }
                else if (PdoType.Equals("DO"))
                {
                    rx_do_idx++;
                    this.dataGridView_RxPDOMapping_DO.Rows.Add(tempStr);
                }
                else
                {
                    rx_other_idx++;
                    this.dataGridView_RxPDOMapping_Other.Rows.Add(tempStr);
                }
            }

            // add mapping items of tx
            for (uint i = 0; i < Pdo_Infor[1]; i++)
            {
                // The Tx pass mirrors the Rx pass. It uses Tx lists and the input module classes,
                // and adds counter categories.
                string entryName = "";
                string portNum = "Unknown";
                Node = selNode.m_slavesNodeList[(int)tempTxPDOList[i].slave_position];

                // "Input" is the fallback category and sends the row to the Other grid.
                string PdoType = "Input";

                // As for Rx, vendor 0x13FE entries are resolved only for profile 5001.
                if (Node.m_vendorID == 0x13FE)
                {
                    if (Node.m_profileNo == 5001)
                    {
                        bool findFlag = false;

                        if (Node.m_TxPdoNodeList != null)
                        {
                            foreach (EtherCATNode_PDO curTxPdo in Node.m_TxPdoNodeList)
                            {
                                if (curTxPdo.m_pdoEntryNodeList != null)
                                {
                                    foreach (EtherCATNode_PDOEntry curPdoEntry in curTxPdo.m_pdoEntryNodeList)
                                    {
                                        // This is an index-only match, and the last matching entry
                                        // in the PDO wins.
                                        if (curPdoEntry.m_index == tempTxPDOList[i].index)
                                        {
                                            entryName = curPdoEntry.m_entryName + " on " + "Unknown";
                                            findFlag = true;
                                        }
                                    }
                                    if (findFlag == true)
                                        break;
                                }
                            }
                        }

                        // Modules are searched only if the slave-level pass failed. Both index and
                        // subindex must match.
                        if ((Node.m_moduleNodeList != null) && (findFlag == false))
                        {
                            foreach (EtherCATNode_Module curModule in Node.m_moduleNodeList)
                            {
                                if (curModule.m_TxPdoNodeList != null)
                                {
                                    foreach (EtherCATNode_ModulePDO curTxPdo in curModule.m_TxPdoNodeList)
                                    {
                                        if (curTxPdo.m_pdoEntryNodeList != null)
                                        {
                                            foreach (EtherCATNode_ModulePDOEntry curPdoEntry in curTxPdo.m_pdoEntryNodeList)
                                            {
                                                if ((curPdoEntry.m_index == tempTxPDOList[i].index) &&
                                                    (curPdoEntry.m_subIndex == tempTxPDOList[i].subindex))
                                                {
                                                    // For example, "Input 3" on an adam_dig_in module
                                                    // becomes "DI16 ~ DI23 on " plus the module type,
                                                    // filed as DI.
                                                    if (curModule.m_moduleClass.Equals("adam_dig_in"))
                                                    {
                                                        PdoType = "DI";
                                                        if (curPdoEntry.m_entryName == "Input 1")
                                                            entryName = "DI0 ~ DI7 on " + curModule.m_moduleType;
                                                        else if (curPdoEntry.m_entryName == "Input 2")
                                                            entryName = "DI8 ~ DI15 on " + curModule.m_moduleType;
                                                        else if (curPdoEntry.m_entryName == "Input 3")
                                                            entryName = "DI16 ~ DI23 on " + curModule.m_moduleType;
                                                        else if (curPdoEntry.m_entryName == "Input 4")
                                                            entryName = "DI24 ~ DI31 on " + curModule.m_moduleType;
                                                    }
                                                    else if (curModule.m_moduleClass.Equals("adam_ana_in"))
                                                    {
                                                        // Analog input modules map "AI 1" through "AI 8" to
                                                        // channels 0 through 7. Other names leave the name
                                                        // empty but still file the row as AI.
                                                        PdoType = "AI";
                                                        if (curPdoEntry.m_entryName == "AI 1")
                                                            entryName = "AI Channel 0 on " + curModule.m_moduleType;
                                                        else if (curPdoEntry.m_entryName == "AI 2")
                                                            entryName = "AI Channel 1 on " + curModule.m_moduleType;
                                                        else if (curPdoEntry.m_entryName == "AI 3")
                                                            entryName = "AI Channel 2 on " + curModule.m_moduleType;
                                                        else if (curPdoEntry.m_entryName == "AI 4")
                                                            entryName = "AI Channel 3 on " + curModule.m_moduleType;
                                                        else if (curPdoEntry.m_entryName == "AI 5")
                                                            entryName = "AI Channel 4 on " + curModule.m_moduleType;
                                                        else if (curPdoEntry.m_entryName == "AI 6")
                                                            entryName = "AI Channel 5 on " + curModule.m_moduleType;
                                                        else if (curPdoEntry.m_entryName == "AI 7")
                                                            entryName = "AI Channel 6 on " + curModule.m_moduleType;
                                                        else if (curPdoEntry.m_entryName == "AI 8")
                                                            entryName = "AI Channel 7 on " + curModule.m_moduleType;
                                                    }
                                                    else if (curModule.m_moduleIdent == 0x1A)
                                                    {
                                                        // On a module with ident 0x1A, "Input 1" and "Input
                                                        // 2" become counters and "Input 3" becomes
                                                        // CounterDI. Any other name keeps "Input" and goes
                                                        // to the Other grid, though the pin is still set.
                                                        if (curPdoEntry.m_entryName == "Input 1")
                                                        {

                                                            PdoType = "Counter";
                                                            entryName = "Counter 0 on " + curModule.m_moduleType;
                                                        }
                                                        else if (curPdoEntry.m_entryName == "Input 2")
                                                        {
                                                            PdoType = "Counter";
                                                            entryName = "Counter 1 on " + curModule.m_moduleType;
                                                        }
                                                        else if (curPdoEntry.m_entryName == "Input 3")
                                                        {
                                                            PdoType = "CounterDI";
                                                            // For CounterDI the name holds only the module type.
                                                            // The split below adds a prefix to it for each row.
                                                            entryName = curModule.m_moduleType;
                                                        }
                                                    }
                                                    // The pin is again the module index minus one, and
                                                    // the break stops the search at the first match.
                                                    portNum = System.Convert.ToString(curModule.m_moduleIndex - 1);
                                                    findFlag = true;
                                                    break;
                                                }
                                            }
                                            if (findFlag == true)
                                                break;
                                        }
                                    }
                                    if (findFlag == true)
                                        break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Same fallback as for Rx: only the slave's own Tx PDOs are searched, by
                    // index, and the pin stays "Unknown".
                    bool findFlag = false;

                    if (Node.m_TxPdoNodeList != null)
                    {
                        foreach (EtherCATNode_PDO curTxPdo in Node.m_TxPdoNodeList)
                        {
                            if (curTxPdo.m_pdoEntryNodeList != null)
                            {
                                foreach (EtherCATNode_PDOEntry curPdoEntry in curTxPdo.m_pdoEntryNodeList)
                                {
                                    if (curPdoEntry.m_index == tempTxPDOList[i].index)
                                    {
                                        entryName = curPdoEntry.m_entryName + " on " + "Unknown";
                                        findFlag = true;
                                    }
                                }
                                if (findFlag == true)
                                    break;
                            }
                        }
                    }
                }


                 // The row layout is the same as for Rx: hex ID, name, pin, byte offset, and
                 // length from integer division of bits by 8.
                 string[] tempStr = {  "0x" + String.Format("{0:X4}", Node.m_ID),  // Node ID
                                        entryName,  // PDO Entry Name
                                        portNum, // Pin Num
                                        System.Convert.ToString(tempTxPDOList[i].offset), // Byte Offset
                                        System.Convert.ToString(tempTxPDOList[i].bit_length/8)  // length in byte
                                    };

                // Counter rows get their own grid. CounterDI rows are split into DI rows below.
                if (PdoType.Equals("AI"))
                {
                    tx_ai_idx++;
                    this.dataGridView_TxPDOMapping_AI.Rows.Add(tempStr);
                }
                else if (PdoType.Equals("DI"))
                {
                    tx_di_idx++;
                    this.dataGridView_TxPDOMapping_DI.Rows.Add(tempStr);
                }
                else if (PdoType.Equals("Counter"))
                {
                    tx_cnt_idx++;
                    this.dataGridView_TxPDOMapping_CNT.Rows.Add(tempStr);
                }
                else if (PdoType.Equals("CounterDI"))
                {
                    // A CounterDI entry becomes two 1-byte DI rows, a counter flag row and a "DI0
                    // ~ DI7" row, at the offset and the offset plus 2. For example, offset 10
                    // gives rows at 10 and 12. The same array is reused, and Rows.Add builds a row
                    // from the values at each call, so both rows keep their own text.
                    for (int j = 0; j < 2; j++)
                    {
                        if (j == 0)
                            tempStr[1] = "Counter Flag on " + entryName;
                        else
                            tempStr[1] = "DI0 ~ DI7 on " + entryName;
                        tempStr[3] = System.Convert.ToString(tempTxPDOList[i].offset + j * 2);
                        tempStr[4] = System.Convert.ToString(1);
                        // The DI counter goes up once for each added row, so one CounterDI entry
                        // adds 2 to it.
                        tx_di_idx++;
                        this.dataGridView_TxPDOMapping_DI.Rows.Add(tempStr);
                    }
                }
                else
                {
                    tx_other_idx++;
                    this.dataGridView_TxPDOMapping_Other.Rows.Add(tempStr);
                }
            }

            // update Rx DataGrids
            Rx_DO_PortNo.Items.Clear();
            // Clears the column's item list and refills it with "000", "001" and so on. The same
            // string goes into cell 5 of rows 0 up to the count added in this call, so each cell
            // value appears in the list.
            for (int i = 0; i < rx_do_idx; i++)
            {
                // The D3 format pads to at least three digits: 7 gives "007", while 1000 stays
                // "1000".
                Rx_DO_PortNo.Items.Add(string.Format("{0:D3}", i));
                dataGridView_RxPDOMapping_DO.Rows[i].Cells[5].Value = string.Format("{0:D3}", i);
            }

            Rx_AO_ChannelNo.Items.Clear();
            // The AO grid is numbered the same way, using the AO count.
            for (int i = 0; i < rx_ao_idx; i++)
            {
                Rx_AO_ChannelNo.Items.Add(string.Format("{0:D3}", i));
                dataGridView_RxPDOMapping_AO.Rows[i].Cells[5].Value = string.Format("{0:D3}", i);
            }

            Rx_Other_PortNo.Items.Clear();
            // The Other grid collects every Rx row that is neither AO nor DO, including unresolved
            // entries.
            for (int i = 0; i < rx_other_idx; i++)
            {
                Rx_Other_PortNo.Items.Add(string.Format("{0:D3}", i));
                dataGridView_RxPDOMapping_Other.Rows[i].Cells[5].Value = string.Format("{0:D3}", i);
            }
            // update Tx DataGrids
            Tx_DI_PortNo.Items.Clear();
            // The DI count includes two rows for each CounterDI entry, so those rows are numbered
            // as well.
            for (int i = 0; i < tx_di_idx; i++)
            {
                Tx_DI_PortNo.Items.Add(string.Format("{0:D3}", i));
                dataGridView_TxPDOMapping_DI.Rows[i].Cells[5].Value = string.Format("{0:D3}", i);
            }
            Tx_AI_ChannelNo.Items.Clear();
            // The AI grid is numbered the same way, from 000 upward.
            for (int i = 0; i < tx_ai_idx; i++)
            {
                Tx_AI_ChannelNo.Items.Add(string.Format("{0:D3}", i));
                dataGridView_TxPDOMapping_AI.Rows[i].Cells[5].Value = string.Format("{0:D3}", i);
            }
            Tx_CNT_ChannelNo.Items.Clear();
            // The counter grid is numbered from its own count, separate from the DI rows that came
            // from CounterDI entries.
            for (int i = 0; i < tx_cnt_idx; i++)
            {
                Tx_CNT_ChannelNo.Items.Add(string.Format("{0:D3}", i));
                dataGridView_TxPDOMapping_CNT.Rows[i].Cells[5].Value = string.Format("{0:D3}", i);
            }
            Tx_Other_ChannelNo.Items.Clear();
            // The Tx Other grid is numbered last, covering every Tx row that was not filed as AI,
            // DI or a counter.
            for (int i = 0; i < tx_other_idx; i++)
            {
                Tx_Other_ChannelNo.Items.Add(string.Format("{0:D3}", i));
                dataGridView_TxPDOMapping_Other.Rows[i].Cells[5].Value = string.Format("{0:D3}", i);
            }
        }
    }
}
