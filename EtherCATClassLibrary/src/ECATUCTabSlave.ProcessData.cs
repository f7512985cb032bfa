/*
 * Fills the process-data tab for a slave: one method lists the slave's sync managers and all of
 * its PDOs, both its own and those of its modules, and two selection handlers fill the PDO
 * assignment and PDO content lists from the row the user picks. All three read the slave through
 * the selNode field and first check that the tree view's selected node has the runtime type name
 * EtherCATNode_Slave. PDO rows are added in a fixed order: slave RxPDOs, module RxPDOs, slave
 * TxPDOs, then module TxPDOs. The content handler finds its PDO again by parsing the hex index
 * text back out of the selected row, so the text format written in the show method is what it
 * depends on. The show method ends by selecting the first row of each list, which gives any
 * handler attached to that list's selection change a row to work from.
 */
using EtherCATClassLibrary;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
    internal partial class ECATUCTabSlave
    {
        /// <summary>
        /// Rebuilds the sync manager list and the PDO list for the current slave; both lists are
        /// cleared and refilled on every call, so calling it again replaces the rows rather than
        /// adding to them.
        /// </summary>
        void TabSlave_ProcessData_Show()
        {
            // Any exception in the body is swallowed, so the lists keep whatever columns and rows
            // were added before the failure and the method returns quietly.
            try
            {

                // ListView.Clear removes the columns as well as the items, which is why the four
                // columns are added again on every call.
                this.lvSlaveProData_SM.Clear();
                // Each column gets a quarter of the control width less 2; for example, a width of
                // 400 gives 400 / 4 - 2 = 98.
                lvSlaveProData_SM.Columns.Add("SM", lvSlaveProData_SM.Width / 4 - 2, HorizontalAlignment.Center);
                lvSlaveProData_SM.Columns.Add("Size", lvSlaveProData_SM.Width / 4 - 2, HorizontalAlignment.Center);
                lvSlaveProData_SM.Columns.Add("Type", lvSlaveProData_SM.Width / 4 - 2, HorizontalAlignment.Center);
                lvSlaveProData_SM.Columns.Add("Enable", lvSlaveProData_SM.Width / 4 - 2, HorizontalAlignment.Center);

                // SelectedNode must be set here, and the guard compares the exact runtime type
                // name, so a node of any other class, including a subclass, returns with only the
                // empty headed columns shown.
                Type typeSelNode = (Type)this.m_TreeView.SelectedNode.GetType();
                if ("EtherCATNode_Slave" != typeSelNode.Name) return;

                // One row per sync manager, with m_syncCount giving the number of entries that
                // m_SyncMList must hold.
                ListViewItem[] synclvvar = new ListViewItem[selNode.m_syncCount];
                for (int i = 0; i < selNode.m_syncCount; i++)
                {
                    // The shift binds tighter than the mask, so this is (control_register >> 2) &
                    // 3; for example, 0x26 >> 2 = 9, and 9 & 3 = 1.
                    int smMode = ((drabetix.aec_sync_t)selNode.m_SyncMList[i]).control_register >> 2 & 3;
                    // Bit 2 alone decides Inputs versus Outputs; it is the low bit of smMode, so
                    // an odd smMode always shows as Outputs; for example, 0x26 & 4 = 4.
                    int D2 = ((drabetix.aec_sync_t)selNode.m_SyncMList[i]).control_register & 4;
                    string synctypestr = "";
                    if (D2 > 0)
                        synctypestr = "Outputs";
                    else
                        synctypestr = "Inputs";
                    // Only the first two sync managers can be shown as mailboxes: smMode 0 becomes
                    // MbxIn and smMode 1 becomes MbxOut, while modes 2 and 3 keep the Inputs or
                    // Outputs text.
                    if (i < 2)
                    {
                        switch (smMode)
                        {
                            case 0:
                                synctypestr = "MbxIn";
                                break;
                            case 1:
                                synctypestr = "MbxOut";
                                break;
                        }
                    }
                    // Any positive enable value shows as TRUE, and zero shows as FALSE.
                    string syncenable = "";
                    if (((drabetix.aec_sync_t)selNode.m_SyncMList[i]).enable > 0)
                        syncenable = "TRUE";
                    else
                        syncenable = "FALSE";
                    // The first column holds the loop position as text, and the assignment handler
                    // later reads it back with Convert.ToInt16, so it must stay a plain decimal
                    // number.
                    synclvvar[i] = new ListViewItem(new string[4] { Convert.ToString(i), Convert.ToString(((drabetix.aec_sync_t)selNode.m_SyncMList[i]).default_size), synctypestr, syncenable });
                    this.lvSlaveProData_SM.Items.Add(synclvvar[i]);
                }
                // The list may be empty when m_syncCount is 0, which is why the count is checked
                // before item 0 is selected.
                if(lvSlaveProData_SM.Items.Count>0)
                lvSlaveProData_SM.Items[0].Selected = true;

                // Same rebuild as above, with five columns each sized at a fifth of the width less
                // 2.
                this.lvSlaveProData_PDOList.Clear();
                lvSlaveProData_PDOList.Columns.Add("Index", lvSlaveProData_PDOList.Width / 5 - 2, HorizontalAlignment.Center);
                lvSlaveProData_PDOList.Columns.Add("Size", lvSlaveProData_PDOList.Width / 5 - 2, HorizontalAlignment.Center);
                lvSlaveProData_PDOList.Columns.Add("Name", lvSlaveProData_PDOList.Width / 5 - 2, HorizontalAlignment.Center);
                lvSlaveProData_PDOList.Columns.Add("Enable", lvSlaveProData_PDOList.Width / 5 - 2, HorizontalAlignment.Center);
                lvSlaveProData_PDOList.Columns.Add("SM", lvSlaveProData_PDOList.Width / 5 - 2, HorizontalAlignment.Center);
                // The total counts the slave's Tx and Rx PDOs plus, for each module, the lengths
                // of its Rx and Tx node lists; the array below is sized from this total.
                uint num = selNode.m_TxPdoCount + selNode.m_RxPdoCount;
                // A slave without a module list (m_moduleNodeList null) adds no module objects.
                for (int i = 0; selNode.m_moduleNodeList != null && i < selNode.m_moduleNodeList.Count; i++)
                {
                    // This total uses the node list lengths, while the module loops below iterate
                    // m_RxPdoCount and m_TxPdoCount, so each module's counts must not exceed its
                    // list lengths.
                    num += (uint)((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_RxPdoNodeList.Count + (selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_TxPdoNodeList.Count);
                }
                    
                // The array only holds references to the rows; the ListView is what displays them,
                // and n tracks the next free slot across all four loops.
                ListViewItem[] pofvar = new ListViewItem[num];
                int n = 0;
                // The slave's own RxPDOs come first, followed by module RxPDOs, then slave TxPDOs,
                // then module TxPDOs.
                for (int i = 0; i < selNode.m_RxPdoNodeList.Count; i++)
                {
                    // The index is written as upper-case hex with a 0x prefix; for example, 5632
                    // becomes "0x1600". The content handler parses this text back to find the PDO,
                    // and this row also shows the slave PDO's sync size, its name and an enable
                    // flag.
                    pofvar[n] = new ListViewItem(new string[5] {"0x"+Convert.ToString((long)(selNode.m_RxPdoNodeList[i] as EtherCATNode_PDO).m_index, 16).ToUpper(),Convert.ToString((selNode.m_RxPdoNodeList[i] as EtherCATNode_PDO).m_syncSize),(selNode.m_RxPdoNodeList[i] as EtherCATNode_PDO).m_xdoName,
                        ((selNode.m_RxPdoNodeList[i] as EtherCATNode_PDO).m_syncEnable>0)?"TRUE":"FALSE",Convert.ToString((selNode.m_RxPdoNodeList[i] as EtherCATNode_PDO).m_pdoSMNum)});
                    lvSlaveProData_PDOList.Items.Add(pofvar[n]);
                    n++;
                }
                for (int i = 0; selNode.m_moduleNodeList != null && i < selNode.m_moduleNodeList.Count; i++)
                {
                    // The loop bound is the module's m_RxPdoCount, while the entries are read from
                    // m_RxPdoNodeList by position.
                    for (int j = 0; j < (selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_RxPdoCount; j++)
                    {
                        // For module PDOs, the size column is the bit length divided by 8 with
                        // integer division (16 bits gives 2, 12 bits gives 1), the name column
                        // shows the module type, and enable is always TRUE.
                        pofvar[n] = new ListViewItem(new string[5] {"0x"+Convert.ToString((long)((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_RxPdoNodeList[j] as EtherCATNode_ModulePDO).m_index, 16).ToUpper(),Convert.ToString(((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_RxPdoNodeList[j] as EtherCATNode_ModulePDO).m_bitLength/8),
                            (selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_moduleType,"TRUE",Convert.ToString(((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_RxPdoNodeList[j] as EtherCATNode_ModulePDO).m_pdoSMNum)});
                        lvSlaveProData_PDOList.Items.Add(pofvar[n]);
                        n++;
                    }
                }
                // The slave's own TxPDOs use the same column layout as its RxPDOs above.
                for (int i = 0; i < selNode.m_TxPdoNodeList.Count; i++)
                {
                    pofvar[n] = new ListViewItem(new string[5] {"0x"+Convert.ToString((long)(selNode.m_TxPdoNodeList[i] as EtherCATNode_PDO).m_index, 16).ToUpper(),Convert.ToString((selNode.m_TxPdoNodeList[i] as EtherCATNode_PDO).m_syncSize),(selNode.m_TxPdoNodeList[i] as EtherCATNode_PDO).m_xdoName,
                        ((selNode.m_TxPdoNodeList[i] as EtherCATNode_PDO).m_syncEnable>0)?"TRUE":"FALSE",Convert.ToString((selNode.m_TxPdoNodeList[i] as EtherCATNode_PDO).m_pdoSMNum)});
                    lvSlaveProData_PDOList.Items.Add(pofvar[n]);
                    n++;
                }
                // Module TxPDOs come last and use the same layout as the module RxPDOs.
                for (int i = 0; selNode.m_moduleNodeList != null && i < selNode.m_moduleNodeList.Count; i++)
                {
                    for (int j = 0; j < (selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_TxPdoCount; j++)
                    {
                        pofvar[n] = new ListViewItem(new string[5] {"0x"+Convert.ToString((long)((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_TxPdoNodeList[j] as EtherCATNode_ModulePDO).m_index, 16).ToUpper(),Convert.ToString(((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_TxPdoNodeList[j] as EtherCATNode_ModulePDO).m_bitLength/8),
                            (selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_moduleType,"TRUE",Convert.ToString(((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_TxPdoNodeList[j] as EtherCATNode_ModulePDO).m_pdoSMNum)});
                        lvSlaveProData_PDOList.Items.Add(pofvar[n]);
                        n++;
                    }
                }

                // Selecting the first PDO row gives the content view a row to show when its
                // handler is attached to this list's selection change.
                if (lvSlaveProData_PDOList.Items.Count > 0)
                    lvSlaveProData_PDOList.Items[0].Selected = true;

            }
            catch
            {

            }
        }
        /// <summary>
        /// Shows the PDO indexes assigned to the selected sync manager, matching each PDO's
        /// m_pdoSMNum against the selected row's position.
        /// </summary>
        void lvSlaveProData_SM_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Clearing happens before the guards, so a non-slave selection or an empty SM
            // selection leaves the list empty with only its single column.
            this.lvSlaveProData_PDOAsm.Clear();
            // A single column spans the width less 10.
            lvSlaveProData_PDOAsm.Columns.Add("Index", lvSlaveProData_PDOAsm.Width-10, HorizontalAlignment.Center);
            Type typeSelNode = (Type)this.m_TreeView.SelectedNode.GetType();
            if ("EtherCATNode_Slave" != typeSelNode.Name) return;
            // With nothing selected there is nothing to show, and returning here keeps the scan
            // below from running past the rows.
            if (this.lvSlaveProData_SM.SelectedIndices.Count == 0) return;
            int selectIndex = 0;
            

            // The loop finds the first selected row by position; the guard above ensures a
            // selection exists, and the loop stops at m_syncCount, which matches the number of
            // rows the show method added.
            for (selectIndex = 0; selectIndex < selNode.m_syncCount; ++selectIndex)
            {
                if (this.lvSlaveProData_SM.Items[selectIndex].Selected)
                    break;
            }
            // The label adds 7184 to the SM number shown in the row and prints the sum in
            // upper-case hex; for example, SM 2 gives 7186, shown as "0x1C12".
            this.text_PDOAssignment.Text = "PDO Assignment (0x" + Convert.ToString(Convert.ToInt16(this.lvSlaveProData_SM.Items[selectIndex].SubItems[0].Text) + 7184, 16).ToUpper() + "):";
            // The sync manager's pdo_count both gates the fill and sizes the array; a count of 0
            // leaves the label set and the list empty.
            int pdoCount = ((drabetix.aec_sync_t)this.selNode.m_SyncMList[selectIndex]).pdo_count;
            if (pdoCount < 1) return;
            // The array is sized by pdo_count, so the number of matching PDOs across all four
            // groups must not exceed it.
            ListViewItem[] pdoMaplvvar = new ListViewItem[pdoCount];
            int pdoMapIndex = 0;
            // The groups are searched in the same order as the PDO list: slave Rx, module Rx,
            // slave Tx, module Tx.
            for (int i = 0; i < selNode.m_RxPdoNodeList.Count; i++)
            {
                if ((selNode.m_RxPdoNodeList[i] as EtherCATNode_PDO).m_pdoSMNum == selectIndex)
                {
                    pdoMaplvvar[pdoMapIndex] = new ListViewItem(new string[1] { "0x" + Convert.ToString((long)(selNode.m_RxPdoNodeList[i] as EtherCATNode_PDO).m_index, 16).ToUpper() });
                    this.lvSlaveProData_PDOAsm.Items.Add(pdoMaplvvar[pdoMapIndex]);
                    pdoMapIndex++;
                }
            }
            // Module PDOs are searched only when the slave has a module list.
            if (selNode.m_moduleNodeList != null)
            {
                 for(int i=0;i<selNode.m_moduleNodeList.Count;i++)
                {
                    for(int j=0;j<(selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_RxPdoCount;j++)
                    {
                        if (((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_RxPdoNodeList[j] as EtherCATNode_ModulePDO).m_pdoSMNum == selectIndex)
                        {
                            pdoMaplvvar[pdoMapIndex] = new ListViewItem(new string[1] { "0x" + Convert.ToString((long)((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_RxPdoNodeList[j] as EtherCATNode_ModulePDO).m_index, 16).ToUpper() });
                            this.lvSlaveProData_PDOAsm.Items.Add(pdoMaplvvar[pdoMapIndex]);
                            pdoMapIndex++;
                        }
                    }
                }
            }
            // The slave's TxPDOs assigned to this sync manager are appended after all the Rx
            // matches.
            for (int i = 0; i < selNode.m_TxPdoNodeList.Count; i++)
            {
                if ((selNode.m_TxPdoNodeList[i] as EtherCATNode_PDO).m_pdoSMNum == selectIndex)
                {
                    pdoMaplvvar[pdoMapIndex] = new ListViewItem(new string[1] { "0x" + Convert.ToString((long)(selNode.m_TxPdoNodeList[i] as EtherCATNode_PDO).m_index, 16).ToUpper() });
                    this.lvSlaveProData_PDOAsm.Items.Add(pdoMaplvvar[pdoMapIndex]);
                    pdoMapIndex++;
                }
            }
            // Module TxPDOs assigned to this sync manager are appended last.
            if (selNode.m_moduleNodeList != null)
            {
                for (int i = 0; i < selNode.m_moduleNodeList.Count; i++)
                {
                    for (int j = 0; j < (selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_TxPdoCount; j++)
                    {
                        if (((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_TxPdoNodeList[j] as EtherCATNode_ModulePDO).m_pdoSMNum == selectIndex)
                        {
                            pdoMaplvvar[pdoMapIndex] = new ListViewItem(new string[1] { "0x" + Convert.ToString((long)((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_TxPdoNodeList[j] as EtherCATNode_ModulePDO).m_index, 16).ToUpper() });
                            this.lvSlaveProData_PDOAsm.Items.Add(pdoMaplvvar[pdoMapIndex]);
                            pdoMapIndex++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fills the content list with the entries of the PDO selected in the PDO list, finding
        /// that PDO by the hex index shown in the row.
        /// </summary>
        void lvSlaveProData_PDOList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Here the guard runs before Clear, so for a non-slave node the content list keeps its
            // previous rows.
            Type typeSelNode = (Type)this.m_TreeView.SelectedNode.GetType();
            if ("EtherCATNode_Slave" != typeSelNode.Name) return;
            this.lvSlaveProData_PDOContent.Clear();
            lvSlaveProData_PDOContent.Columns.Add("Index", lvSlaveProData_PDOContent.Width / 5 - 2, HorizontalAlignment.Center);
            lvSlaveProData_PDOContent.Columns.Add("SubIndex", lvSlaveProData_PDOContent.Width / 5 - 2, HorizontalAlignment.Center);
            lvSlaveProData_PDOContent.Columns.Add("Bit Length", lvSlaveProData_PDOContent.Width / 5 - 2, HorizontalAlignment.Center);
            lvSlaveProData_PDOContent.Columns.Add("Name", lvSlaveProData_PDOContent.Width / 5 - 2, HorizontalAlignment.Center);
            lvSlaveProData_PDOContent.Columns.Add("Type", lvSlaveProData_PDOContent.Width / 5 - 2, HorizontalAlignment.Center);
            // Columns are rebuilt even when nothing is selected, so an empty selection leaves only
            // the headers.
            if (this.lvSlaveProData_PDOList.SelectedIndices.Count == 0) return;
            int selectIndex = 0;
            // This recomputes the same total as the show method, giving the number of rows to
            // scan.
            uint countPDO = selNode.m_TxPdoCount + selNode.m_RxPdoCount;
            if (selNode.m_moduleNodeList != null)
            {
                for (int i = 0; i < selNode.m_moduleNodeList.Count; i++)
                {
                    countPDO += (uint)((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_RxPdoNodeList.Count + (selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_TxPdoNodeList.Count);
                }
            }
            // The loop finds the position of the first selected row among the PDO rows.
            for (selectIndex = 0; selectIndex < countPDO; ++selectIndex)
            {
                if (this.lvSlaveProData_PDOList.Items[selectIndex].Selected)
                    break;
            }
            // The label copies the row's index text unchanged, for example "PDO Content
            // (0x1A00):".
            this.text_PDOContent.Text = "PDO Content (" + this.lvSlaveProData_PDOList.Items[selectIndex].SubItems[0].Text + "):";
            for (int i = 0; i < selNode.m_RxPdoNodeList.Count; i++)
            {
                // Convert.ToUInt32 with base 16 accepts the 0x prefix, so "0x1A00" parses back to
                // 6656 and is compared with each slave RxPDO index.
                if (Convert.ToUInt32(lvSlaveProData_PDOList.Items[selectIndex].SubItems[0].Text, 16) == (selNode.m_RxPdoNodeList[i] as EtherCATNode_PDO).m_index)
                {
                    uint PdoEntryCount = (selNode.m_RxPdoNodeList[i] as EtherCATNode_PDO).m_entryCount;
                    // A PDO with no entries returns from the whole handler, so none of the later
                    // groups are searched.
                    if (PdoEntryCount < 1) return;
                    // The array is sized by m_entryCount while the loop runs over the entry list,
                    // so the list must not hold more entries than m_entryCount.
                    ListViewItem[] lvlist = new ListViewItem[PdoEntryCount];
                    int lvlistIndex = 0;
                    for (int j = 0; j < (selNode.m_RxPdoNodeList[i] as EtherCATNode_PDO).m_pdoEntryNodeList.Count; j++)
                    {
                        lvlist[lvlistIndex] = new ListViewItem(new string[5] {"0x"+Convert.ToString((long)((selNode.m_RxPdoNodeList[i] as EtherCATNode_PDO).m_pdoEntryNodeList[j] as EtherCATNode_Entry).m_index, 16).ToUpper(),
                                                                            Convert.ToString(((selNode.m_RxPdoNodeList[i] as EtherCATNode_PDO).m_pdoEntryNodeList[j] as EtherCATNode_Entry).m_subIndex),
                                                                            Convert.ToString(((selNode.m_RxPdoNodeList[i] as EtherCATNode_PDO).m_pdoEntryNodeList[j] as EtherCATNode_Entry).m_bitLength),
                                                                            ((selNode.m_RxPdoNodeList[i] as EtherCATNode_PDO).m_pdoEntryNodeList[j] as EtherCATNode_Entry).m_entryName,
                                                                            ((selNode.m_RxPdoNodeList[i] as EtherCATNode_PDO).m_pdoEntryNodeList[j] as EtherCATNode_Entry).m_entryType});
                        this.lvSlaveProData_PDOContent.Items.Add(lvlist[lvlistIndex]);
                        lvlistIndex++;
                    }
                    // The search stops at the first matching slave RxPDO, but the module and Tx
                    // groups below are still searched, so the same index found in another group
                    // adds more rows.
                    break;
                }
            }
            // Module RxPDOs are checked next, each compared against the same parsed index.
            if (selNode.m_moduleNodeList != null)
            {
                for (int i = 0; i < selNode.m_moduleNodeList.Count; i++)
                {
                    for (int j = 0; j < (selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_RxPdoCount; j++)
                    {
                        if (Convert.ToUInt32(lvSlaveProData_PDOList.Items[selectIndex].SubItems[0].Text, 16) == ((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_RxPdoNodeList[j] as EtherCATNode_ModulePDO).m_index)
                        {
                            uint PdoEntryCount = ((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_RxPdoNodeList[j] as EtherCATNode_ModulePDO).m_entryCount;
                            if (PdoEntryCount < 1) return;
                            ListViewItem[] lvlist = new ListViewItem[PdoEntryCount];
                            int lvlistIndex = 0;
                            // The entries are read by lvlistIndex rather than m; both start at 0
                            // and advance together, so they pick the same entry.
                            for (int m = 0; m < ((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_RxPdoNodeList[j] as EtherCATNode_ModulePDO).m_pdoEntryNodeList.Count; m++)
                            {
                                lvlist[lvlistIndex] = new ListViewItem(new string[5] {"0x"+Convert.ToString((long)(((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_RxPdoNodeList[j] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[lvlistIndex] as EtherCATNode_ModulePDOEntry).m_index, 16).ToUpper(),
                                                                            Convert.ToString((((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_RxPdoNodeList[j] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[lvlistIndex] as EtherCATNode_ModulePDOEntry).m_subIndex),
                                                                            Convert.ToString((((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_RxPdoNodeList[j] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[lvlistIndex] as EtherCATNode_ModulePDOEntry).m_bitLength),
                                                                            (((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_RxPdoNodeList[j] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[lvlistIndex] as EtherCATNode_ModulePDOEntry).m_entryName,
                                                                            (((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_RxPdoNodeList[j] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[lvlistIndex] as EtherCATNode_ModulePDOEntry).m_entryType});
                                this.lvSlaveProData_PDOContent.Items.Add(lvlist[lvlistIndex]);
                                lvlistIndex++;
                            }
                            // This break leaves only the current module's PDO loop, so later
                            // modules are still searched for the same index.
                            break;
                        }
                    }
                }
            }
            // The slave TxPDOs are searched the same way as the RxPDOs, with the first match
            // ending the loop.
            for (int i = 0; i < selNode.m_TxPdoNodeList.Count; i++)
            {
                if (Convert.ToUInt32(lvSlaveProData_PDOList.Items[selectIndex].SubItems[0].Text, 16) == (selNode.m_TxPdoNodeList[i] as EtherCATNode_PDO).m_index)
                {
                    uint PdoEntryCount = (selNode.m_TxPdoNodeList[i] as EtherCATNode_PDO).m_entryCount;
                    if (PdoEntryCount < 1) return;
                    ListViewItem[] lvlist = new ListViewItem[PdoEntryCount];
                    int lvlistIndex = 0;
                    for (int j = 0; j < (selNode.m_TxPdoNodeList[i] as EtherCATNode_PDO).m_pdoEntryNodeList.Count; j++)
                    {
                        lvlist[lvlistIndex] = new ListViewItem(new string[5] {"0x"+Convert.ToString((long)((selNode.m_TxPdoNodeList[i] as EtherCATNode_PDO).m_pdoEntryNodeList[j] as EtherCATNode_Entry).m_index, 16).ToUpper(),
                                                                            Convert.ToString(((selNode.m_TxPdoNodeList[i] as EtherCATNode_PDO).m_pdoEntryNodeList[j] as EtherCATNode_Entry).m_subIndex),
                                                                            Convert.ToString(((selNode.m_TxPdoNodeList[i] as EtherCATNode_PDO).m_pdoEntryNodeList[j] as EtherCATNode_Entry).m_bitLength),
                                                                            ((selNode.m_TxPdoNodeList[i] as EtherCATNode_PDO).m_pdoEntryNodeList[j] as EtherCATNode_Entry).m_entryName,
                                                                            ((selNode.m_TxPdoNodeList[i] as EtherCATNode_PDO).m_pdoEntryNodeList[j] as EtherCATNode_Entry).m_entryType});
                        this.lvSlaveProData_PDOContent.Items.Add(lvlist[lvlistIndex]);
                        lvlistIndex++;
                    }
                    break;
                }
            }
            // Module TxPDOs are searched last, with the same per-module break as the Rx modules.
            if (selNode.m_moduleNodeList != null)
            {
                for (int i = 0; i < selNode.m_moduleNodeList.Count; i++)
                {
                    for (int j = 0; j < (selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_TxPdoCount; j++)
                    {
                        if (Convert.ToUInt32(lvSlaveProData_PDOList.Items[selectIndex].SubItems[0].Text, 16) == ((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_TxPdoNodeList[j] as EtherCATNode_ModulePDO).m_index)
                        {
                            uint PdoEntryCount = ((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_TxPdoNodeList[j] as EtherCATNode_ModulePDO).m_entryCount;
                            if (PdoEntryCount < 1) return;
                            ListViewItem[] lvlist = new ListViewItem[PdoEntryCount];
                            int lvlistIndex = 0;
                            for (int m = 0; m < ((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_TxPdoNodeList[j] as EtherCATNode_ModulePDO).m_pdoEntryNodeList.Count; m++)
                            {
                                // Each entry row shows the hex index, subindex, bit length, name
                                // and type, the same columns used for slave PDO entries.
                                lvlist[lvlistIndex] = new ListViewItem(new string[5] {"0x"+Convert.ToString((long)(((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_TxPdoNodeList[j] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[lvlistIndex] as EtherCATNode_ModulePDOEntry).m_index, 16).ToUpper(),
                                                                            Convert.ToString((((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_TxPdoNodeList[j] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[lvlistIndex] as EtherCATNode_ModulePDOEntry).m_subIndex),
                                                                            Convert.ToString((((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_TxPdoNodeList[j] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[lvlistIndex] as EtherCATNode_ModulePDOEntry).m_bitLength),
                                                                            (((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_TxPdoNodeList[j] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[lvlistIndex] as EtherCATNode_ModulePDOEntry).m_entryName,
                                                                            (((selNode.m_moduleNodeList[i] as EtherCATNode_Module).m_TxPdoNodeList[j] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[lvlistIndex] as EtherCATNode_ModulePDOEntry).m_entryType});
                                this.lvSlaveProData_PDOContent.Items.Add(lvlist[lvlistIndex]);
                                lvlistIndex++;
                            }
                            // This break ends only the current module's search; the outer loop
                            // goes on to the next module.
                            break;
                        }
                    }
                }
            }
        }
    }
}
