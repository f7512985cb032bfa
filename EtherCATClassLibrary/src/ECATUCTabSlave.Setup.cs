/*
 * Fills a slave detail panel from a selected slave node. It rebuilds the tab pages, applies the
 * parent NIC's hide settings and refreshes the online, process data and SII tabs. It then copies
 * the node's identity fields into the text boxes, formatting numeric values as hex. The rest of
 * the file holds a hex-only key filter, an advanced settings dialog that refreshes the shown ID on
 * OK, and a helper that appends red lines to a shared list view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace EtherCATClassLibrary
{
    internal partial class ECATUCTabSlave : UserControl
    {
        //=================================================================================
        //
        //                               [ Create Slave UI ]
        //
        //=================================================================================         
        public void TabSlaveSetting(EtherCATNode_Slave selNode, int centerX, int centerY)
        {
            // Tabs are rebuilt on every call, so the firmware page is present only while the
            // selected node has vendor ID 0x13FE.
            TabSlave.SelectedIndex = 0;
            TabSlave.TabPages.Clear();
            TabSlave.TabPages.Add(TabSlave_Information);
            if (selNode.m_vendorID == 0x13FE)
            {
                TabSlave.TabPages.Add(TabSlave_FW);
            }
            // The hide flags come from the parent node, so every slave under one NIC shows the
            // same tab set.
            selNode.m_hideTab = (selNode.Parent as EtherCATNode_NIC).m_hideTab;
            CheckHidePage(selNode.m_hideTab);
            TabSlave_Online_Show();
            TabSlave_ProcessData_Show();
            TabSlave_SIIInfor_Show();
            m_formLocation = new Point(centerX, centerY);       // for application Slave Advance Settings window form location

            // Convert.ToString with base 16 gives lowercase digits, so 0x13FE becomes "13fe" and
            // then "13FE".
            text_VendorName.Text = selNode.m_vendorName + " ( ID : 0x" + Convert.ToString((long)(selNode.m_vendorID), 16).ToUpper() + " )";

            if(selNode.m_slaveLogo != null)
                pb_vendor.Image = IconTransfer.StringToBitmap(selNode.m_slaveLogo);

            text_DeviceName.Text = selNode.m_slaveName;
            text_DeviceType.Text = selNode.m_slaveType;
            // X8 pads to eight uppercase digits, so 0x1A shows as 0x0000001A.
            text_ProductCode.Text = "0x" + String.Format("{0:X8}", selNode.m_productCode);
            text_RevisionNo.Text = "0x" + String.Format("{0:X8}", selNode.m_revisionNo);
            text_SerialNo.Text = "0x" + String.Format("{0:X8}", selNode.m_serialNo);

            nb_SetID.Value = selNode.m_ID;

            text_firmwareVersion.Text = selNode.m_FWVersion;

            tvSlave_SDOInfor.Nodes.Clear();
        }

        public void SetImage(ImageList im)
        {
            this.tvSlave_SDOInfor.ImageList = im;
        }

        private void tb_hex_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only backspace (char 8), 0-9, A-F and a-f get through. Setting Handled to true
            // suppresses any other key.
            if ((e.KeyChar == 8) || Char.IsDigit(e.KeyChar) ||
                ((e.KeyChar >= 'A') && (e.KeyChar <= 'F')) ||
                ((e.KeyChar >= 'a') && (e.KeyChar <= 'f')))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        //=================================================================================
        //
        //                               [ Slave Advanced Setting ]
        //
        //=================================================================================          
        private void bt_AdvancedSettings_Click(object sender, EventArgs e)
        {
            this.m_formSlaveAdv.m_TreeView = this.m_TreeView;
            if(this.m_formSlaveAdv.ShowDialog() == DialogResult.OK)
            {
                // The ID box is refreshed only when the dialog returns OK.
                nb_SetID.Value = selNode.m_ID;
            }
        }

        private void ListDelegate(string aString)
        {
            ListViewItem lvItem = new ListViewItem(aString);
            lvItem.ForeColor = System.Drawing.Color.Red;
            // If no list view is attached, the message is dropped.
            if (m_ListView != null)
            {
                m_ListView.Items.Add(lvItem);
                // Scrolls so that the newest line stays visible.
                m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
