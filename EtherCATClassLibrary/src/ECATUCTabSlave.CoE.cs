using System;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
    internal partial class ECATUCTabSlave : UserControl
    {
        //=================================================================================
        //
        //                               [ SDO Information / CoE Online ]
        //
        //=================================================================================

        /// <summary>
        /// Shows the slave's SDO tree (built once by OnlineInitSlaveSDO or OfflineInitSlaveSDO)
        /// in tvSlave_SDOInfor. The tab handler drops the AfterSelect handler whenever another tab
        /// is chosen, so it is attached again here, once.
        /// </summary>
        private void TabSlave_SDOInfor_Show()
        {
            tvSlave_SDOInfor.AfterSelect -= tvSlave_SDOInfor_AfterSelect;
            tvSlave_SDOInfor.AfterSelect += tvSlave_SDOInfor_AfterSelect;
            tvSlave_SDOInfor.Nodes.Clear();
            TabSlave_SDOInfor_lvNodeInfor.Visible = false;
            if (selNode.m_slaveSDO_RootNode == null)
                return;
            tvSlave_SDOInfor.Nodes.Add(selNode.m_slaveSDO_RootNode);
            selNode.m_slaveSDO_RootNode.Expand();
        }

        /// <summary>
        /// Fills the CoE grid with one row per object of m_sdoNodeList: index, name, access flags
        /// and the value of its first entry (sub-index 0), read from the slave when the entry is
        /// readable in the current state. Returns 0 on success.
        /// </summary>
        private uint UpdateData_CoEOnline()
        {
            dataGrid_CoEOnline.Rows.Clear();
            if (selNode.m_sdoNodeList == null)
                return (uint)drabetix.ErrorCode.AEC_GENERAL_ERROR;

            foreach (EtherCATNode_SDO sdo in selNode.m_sdoNodeList)
            {
                EtherCATNode_SDOEntry entry = null;
                if (sdo.m_sdoEntryNodeList != null && sdo.m_sdoEntryNodeList.Count > 0)
                    entry = sdo.m_sdoEntryNodeList[0] as EtherCATNode_SDOEntry;
                int row = dataGrid_CoEOnline.Rows.Add("0x" + String.Format("{0:X4}", sdo.m_index), sdo.m_xdoName,
                    CoEFlags(entry), CoEValue(entry));
                dataGrid_CoEOnline.Rows[row].Tag = sdo;
            }
            return 0;
        }

        /// <summary>
        /// A click on an object with sub-entries opens its entries (sub-index 1 up) as rows under
        /// it; a second click closes them again.
        /// </summary>
        private void dataGrid_CoEOnline_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGrid_CoEOnline.CurrentRow == null)
                return;
            EtherCATNode_SDO sdo = dataGrid_CoEOnline.CurrentRow.Tag as EtherCATNode_SDO;
            if (sdo == null || sdo.m_sdoEntryNodeList == null || sdo.m_sdoEntryNodeList.Count < 2)
                return;

            int row = dataGrid_CoEOnline.CurrentRow.Index;
            if (row + 1 < dataGrid_CoEOnline.RowCount && dataGrid_CoEOnline.Rows[row + 1].Tag is EtherCATNode_SDOEntry)
            {
                while (row + 1 < dataGrid_CoEOnline.RowCount && dataGrid_CoEOnline.Rows[row + 1].Tag is EtherCATNode_SDOEntry)
                    dataGrid_CoEOnline.Rows.RemoveAt(row + 1);
                return;
            }
            for (int k = 1; k < sdo.m_sdoEntryNodeList.Count; k++)
            {
                EtherCATNode_SDOEntry entry = sdo.m_sdoEntryNodeList[k] as EtherCATNode_SDOEntry;
                dataGrid_CoEOnline.Rows.Insert(row + k, "  :" + String.Format("{0:X2}", entry.m_subIndex), entry.m_entryName,
                    CoEFlags(entry), CoEValue(entry));
                dataGrid_CoEOnline.Rows[row + k].Tag = entry;
            }
        }

        /// <summary>
        /// Edits the value of the double-clicked entry (or of an object that has only one entry) in
        /// ECATformSetSDOValue and downloads it to the slave, then shows the value read back.
        /// </summary>
        private void dataGrid_CoEOnline_DoubleClick(object sender, EventArgs e)
        {
            if (dataGrid_CoEOnline.CurrentRow == null)
                return;
            DataGridViewRow row = dataGrid_CoEOnline.CurrentRow;
            EtherCATNode_SDOEntry entry = row.Tag as EtherCATNode_SDOEntry;
            EtherCATNode_SDO sdo = row.Tag as EtherCATNode_SDO;
            if (entry == null && sdo != null && sdo.m_sdoEntryNodeList != null && sdo.m_sdoEntryNodeList.Count == 1)
                entry = sdo.m_sdoEntryNodeList[0] as EtherCATNode_SDOEntry;
            if (entry == null || !CoEAccess(entry.m_writeAccess))
                return;

            // m_bitsize and m_value must be set before the type label, whose TextChanged handler
            // reads them; an unchanged type raises no TextChanged, so the handler is called.
            m_formSetSDOValue.m_bitsize = entry.m_bitLength;
            m_formSetSDOValue.m_value = Convert.ToString(row.Cells["Value"].Value);
            if (m_formSetSDOValue.lb_entryType.Text == entry.m_entryType)
                m_formSetSDOValue.lb_entryType_TextChanged(null, null);
            else
                m_formSetSDOValue.lb_entryType.Text = entry.m_entryType;
            if (m_formSetSDOValue.ShowDialog() != DialogResult.OK)
                return;

            EtherCATNode_NIC root = m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;
            int done = 0;
            try
            {
                done = entry.SdoDownLoad(root.m_nicIndex, selNode.m_alias, selNode.m_position, m_formSetSDOValue.m_value);
            }
            catch
            {
            }
            if (done == 0)
            {
                ListViewItem errorMsg = new ListViewItem("[Error] Failed to download SDO!");
                errorMsg.ForeColor = System.Drawing.Color.Red;
                if (m_ListView != null)
                {
                    m_ListView.Items.Add(errorMsg);
                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                }
                return;
            }
            row.Cells["Value"].Value = CoEValue(entry);
        }

        /// <summary>
        /// Thread body of "Detail Data List" on an SDO node: reads every entry of m_sdoNode and
        /// adds one row per entry to the list until done or bThreadShouldStop is set.
        /// </summary>
        private void tabSDOInfor_SDOListShow()
        {
            try
            {
                foreach (EtherCATNode_SDOEntry entry in m_sdoNode.m_sdoEntryNodeList)
                {
                    if (bThreadShouldStop)
                        break;
                    ListViewItem item = new ListViewItem(new string[] { entry.m_entryName, Convert.ToString(entry.m_subIndex),
                        entry.m_entryType, Convert.ToString(entry.m_bitLength), SDOListValue(entry, m_slaveAlias) });
                    TabSlave_SDOInfor_lvNodeInfor.Invoke(new itemAdd(ItemAdd), item);
                }
                TabSlave_SDOInfor_lvNodeInfor.Invoke(new setButtonText(SetShowListText), "Detail Data List");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Thread body of "Detail Data List" on the slave node: the same for every object under
        /// m_slaveNode, with the object name in front.
        /// </summary>
        private void tabSDOInfor_AllSDOListShow()
        {
            try
            {
                foreach (TreeNode node in m_slaveNode.Nodes)
                {
                    EtherCATNode_SDO sdo = node as EtherCATNode_SDO;
                    if (sdo == null || sdo.m_sdoEntryNodeList == null)
                        continue;
                    foreach (EtherCATNode_SDOEntry entry in sdo.m_sdoEntryNodeList)
                    {
                        if (bThreadShouldStop)
                            break;
                        ListViewItem item = new ListViewItem(new string[] { sdo.m_xdoName, entry.m_entryName, Convert.ToString(entry.m_subIndex),
                            entry.m_entryType, Convert.ToString(entry.m_bitLength), SDOListValue(entry, m_slaveNode.m_alias) });
                        TabSlave_SDOInfor_lvNodeInfor.Invoke(new itemAdd(ItemAdd), item);
                    }
                    if (bThreadShouldStop)
                        break;
                }
                TabSlave_SDOInfor_lvNodeInfor.Invoke(new setButtonText(SetShowDetailText), "Detail Data List");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Value column of the detail lists: read only when the entry is readable in the state the
        /// slave had when the list was started (2 Pre-Op, 4 Safe-Op, 8 Op).
        /// </summary>
        private string SDOListValue(EtherCATNode_SDOEntry entry, uint alias)
        {
            int i = m_slaveCurrentState == drabetix.EC_STATE_PREOP ? (int)drabetix.ECAT_SDO_ENTRY_ACCESS.ECAT_SDO_ENTRY_ACCESS_PREOP : m_slaveCurrentState == drabetix.EC_STATE_SAFEOP ? (int)drabetix.ECAT_SDO_ENTRY_ACCESS.ECAT_SDO_ENTRY_ACCESS_SAFEOP : m_slaveCurrentState == drabetix.EC_STATE_OPERATIONAL ? (int)drabetix.ECAT_SDO_ENTRY_ACCESS.ECAT_SDO_ENTRY_ACCESS_OP : -1;
            if (i < 0 || entry.m_readAccess == null || entry.m_readAccess[i] == 0)
                return "";
            try
            {
                return entry.SdoUpload(m_nicIndex, alias, m_slavePosition) ?? "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// True when the access array (Pre-Op, Safe-Op, Op) allows the selected slave's current
        /// state.
        /// </summary>
        private bool CoEAccess(byte[] access)
        {
            int i = selNode.m_currentState == drabetix.EC_STATE_PREOP ? (int)drabetix.ECAT_SDO_ENTRY_ACCESS.ECAT_SDO_ENTRY_ACCESS_PREOP : selNode.m_currentState == drabetix.EC_STATE_SAFEOP ? (int)drabetix.ECAT_SDO_ENTRY_ACCESS.ECAT_SDO_ENTRY_ACCESS_SAFEOP : selNode.m_currentState == drabetix.EC_STATE_OPERATIONAL ? (int)drabetix.ECAT_SDO_ENTRY_ACCESS.ECAT_SDO_ENTRY_ACCESS_OP : -1;
            return access != null && i >= 0 && access[i] > 0;
        }

        private string CoEFlags(EtherCATNode_SDOEntry entry)
        {
            if (entry == null || entry.m_writeAccess == null)
                return "";
            return (entry.m_writeAccess[0] > 0 || entry.m_writeAccess[1] > 0 || entry.m_writeAccess[2] > 0) ? "RW" : "RO";
        }

        private string CoEValue(EtherCATNode_SDOEntry entry)
        {
            if (entry == null || !CoEAccess(entry.m_readAccess))
                return "";
            EtherCATNode_NIC root = m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;
            try
            {
                return entry.SdoUpload(root.m_nicIndex, selNode.m_alias, selNode.m_position) ?? "";
            }
            catch
            {
                return "";
            }
        }
    }
}
