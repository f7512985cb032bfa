/*
 * A Windows Forms dialog lists the network adapters reported by the drabetix library and probes
 * each one the caller has not already flagged by opening and closing it. It shows each adapter as
 * a checkbox so the user can pick which ones to use. On load it builds one checkbox per adapter
 * and sizes the form to the adapter count. On OK it copies the index, name, description, MAC and
 * IP of each ticked adapter into the caller's node array, in order. ECATformScanNICSetting should
 * be called before the form is shown, because the load handler uses the point and log list view it
 * stores.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
    class ECATformScanNIC : System.Windows.Forms.Form
    {

        /// <summary>
        /// The caller's array: ticked adapters fill entries from index 0 upward, reusing any node
        /// already there, so the caller sees every write.
        /// </summary>
        EtherCATNode_NIC[] m_nicPreOnlineNode;
        uint m_netDeviceNum;
        /// <summary>
        /// The caller's flags, indexed by adapter index and only read here. A true entry shows that
        /// adapter as EtherCAT, disabled and unchecked, without probing it, so the array must be at
        /// least as long as the adapter count.
        /// </summary>
        bool[] m_checked;

        /// <summary>
        /// Caps the loop indices. The checkbox array is sized by the real count, so every loop
        /// stops at whichever bound is smaller.
        /// </summary>
        public int MAX_NDIS_DEVICE_NUMBER = 50;

        internal ListView m_ListView;
        internal Point m_formLocation;

        public ECATformScanNIC(EtherCATNode_NIC[] nicNode, ref bool[] selected)
        {
            InitializeComponent();

            m_nicPreOnlineNode = nicNode;
            m_checked = selected;
            m_netDeviceNum = 0;
        }

        private void formScanNIC_Load(object sender, EventArgs e)
        {
            WaitForm waitFrm = new WaitForm();
            waitFrm.StartPosition = FormStartPosition.Manual;
            // Centers the wait form on the stored point: a point of (400,300) and a 200x100 wait
            // form give (300,250).
            waitFrm.Location = new Point(m_formLocation.X - waitFrm.Width / 2, m_formLocation.Y - waitFrm.Height / 2);
            waitFrm.Show();


            drabetix.aec_nic_info_t nicInfo = new drabetix.aec_nic_info_t();
            uint nicNum = 0;
            uint result = drabetix.aec_GetNumberOfNIC(ref nicNum);
            if (result != 0)
            {
                waitFrm.Close();
                MessageBox.Show("Get NIC device number failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            m_netDeviceNum = nicNum;
            ScanNIC_Check = new CheckBox[m_netDeviceNum];

            // Leaves room for one row of 40 per adapter plus one row for the button, so 3 adapters
            // give 65 + 40*4 = 225.
            this.Height = 65 + 40 * ((int)m_netDeviceNum + 1);

            for (uint i = 0; i < m_netDeviceNum && i < MAX_NDIS_DEVICE_NUMBER; i++)
            {
                // Keeps the wait form painting between the slow driver calls.
                Application.DoEvents();
                this.ScanNIC_Check[i] = new CheckBox();
                result = drabetix.aec_GetNICInfoByIndex(i, ref nicInfo);
                if (result == 0)
                {
                    string name;
                    string desc = (string)nicInfo.Description;
                    if (m_checked[i])
                    {
                        ScanNIC_Check[i].Checked = false;
                        ScanNIC_Check[i].Enabled = false;
                        name = "(EtherCAT) " + desc;
                    }
                    else
                    {
                        Application.DoEvents();
                        // A successful open is taken to mean the adapter is on an EtherCAT
                        // network. It is then ticked by default and closed again straight away.
                        result = drabetix.aec_OpenDevice(i, UIntPtr.Zero, true);
                        if (result == 0)
                        {
                            string desc2 = (string)nicInfo.Description;
                            if (m_ListView != null)
                            {
                                m_ListView.Items.Add(new ListViewItem("[Info] The NIC " + string.Format("{0:D} (", i) + desc2 + ") is an EtherCAT network."));
                                m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                            }
                            name = "(EtherCAT) " + desc;

                            ScanNIC_Check[i].Checked = true;
                            ScanNIC_Check[i].Enabled = true;
                            result = drabetix.aec_CloseDevice(i);
                            if (result != 0)
                            {
                                ListViewItem lvi = new ListViewItem("Scan NIC " + string.Format("{0:D}", i) + " failed! Can't close it.");
                                lvi.ForeColor = Color.Red;

                                if (m_ListView != null)
                                {
                                    m_ListView.Items.Add(lvi);
                                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                }
                            }
                        }
                        else
                        {
                            // Adapters that fail to open are shown disabled, so the user cannot
                            // select them.
                            name = desc;
                            ScanNIC_Check[i].Enabled = false;
                        }
                    }

                    ScanNIC_Check[i].AutoSize = true;
                    ScanNIC_Check[i].Text = name;
                    ScanNIC_Check[i].Text += "\r\n MAC Address : " + string.Format(" {0:X2}", nicInfo.MacAddr[0])
                        + string.Format(":{0:X2}", nicInfo.MacAddr[1])
                        + string.Format(":{0:X2}", nicInfo.MacAddr[2])
                        + string.Format(":{0:X2}", nicInfo.MacAddr[3])
                        + string.Format(":{0:X2}", nicInfo.MacAddr[4])
                        + string.Format(":{0:X2}", nicInfo.MacAddr[5]);

                    // Spaces the boxes evenly using the height set above. With 3 adapters and
                    // Height 225 the step is (225-45)/4 = 45, giving tops of 35, 80 and 125.
                    ScanNIC_Check[i].Top = (int)(i + 1) * (Height - 25 - 20) / (int)((m_netDeviceNum + 1)) - 10;
                    ScanNIC_Check[i].Left = 20;
                    ScanNIC_Check[i].Width = 400;
                    ScanNIC_Check[i].Visible = true;
                    this.Controls.Add(ScanNIC_Check[i]);
                }
            }

            // Puts the button 65 above the bottom edge, at 160 for a height of 225.
            btScan_OK.Top = this.Height - 25 - 40;

            waitFrm.Close();
        }

        private void btScan_OK_Click(object sender, EventArgs e)
        {
            // Stays Cancel unless the info read succeeds for at least one ticked adapter.
            this.DialogResult = DialogResult.Cancel;

            drabetix.aec_nic_info_t nicInfo = new drabetix.aec_nic_info_t();
            uint num = 0;
            for (uint i = 0; (i < m_netDeviceNum && i < MAX_NDIS_DEVICE_NUMBER); i++)
            {
                if (ScanNIC_Check[i].Checked)
                {
                    num++;
                }
                // When node 0 already exists, only one adapter may be ticked. The check sits
                // inside the loop, so it rejects the click as soon as a second ticked box is
                // counted.
                if (num > 1 && m_nicPreOnlineNode[0] != null)
                {
                    MessageBox.Show("Scan for a project!Please select one NIC!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // With nothing ticked the dialog returns Cancel and leaves the node array untouched.
            if (num == 0)
            {
                return;
            }

            num = 0;
            for (uint i = 0; (i < m_netDeviceNum && i < MAX_NDIS_DEVICE_NUMBER); i++)
            {
                if (ScanNIC_Check[i].Checked)
                {
                    // Reuses an existing node, or creates one that logs to the same list view.
                    if (m_nicPreOnlineNode[num] == null)
                    {
                        m_nicPreOnlineNode[num] = new EtherCATNode_NIC("Device");
                        m_nicPreOnlineNode[num].m_listView_Msg = m_ListView;
                    }

                    m_nicPreOnlineNode[num].m_nicIndex = i;

                    uint result = drabetix.aec_GetNICInfoByIndex(i, ref nicInfo);
                    if (result == 0)
                    {
                        m_nicPreOnlineNode[num].m_nicName = nicInfo.Name;
                        m_nicPreOnlineNode[num].m_nicDescription = nicInfo.Description;
                        for (int j = 0; j < 6; j++)
                        {
                            // Appends six two-digit hex bytes joined by colons, such as
                            // 00:1B:21:AA:03:7F, to the field's current value.
                            m_nicPreOnlineNode[num].m_nicMacAddr += string.Format("{0:X2}", nicInfo.MacAddr[j]);
                            if (j != 5)
                            {
                                m_nicPreOnlineNode[num].m_nicMacAddr += ":";
                            }
                        }

                        m_nicPreOnlineNode[num].m_nicIP = nicInfo.IP;
                        // The slot index advances only after a successful info read, so a failed
                        // read leaves that slot for the next ticked adapter.
                        num++;
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the log list view, which may be null since logging is skipped then, and the point
        /// the wait form is centered on.
        /// </summary>
        public void ECATformScanNICSetting(ListView lv, int x, int y)
        {
            m_ListView = lv;
            m_formLocation = new Point(x, y);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ECATformScanNIC));
            this.btScan_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // btScan_OK
            // 
            this.btScan_OK.Location = new System.Drawing.Point(264, 60);
            this.btScan_OK.Name = "btScan_OK";
            this.btScan_OK.Size = new System.Drawing.Size(72, 20);
            this.btScan_OK.TabIndex = 0;
            this.btScan_OK.Text = "OK";
            this.btScan_OK.Click += new System.EventHandler(this.btScan_OK_Click);
            // 
            // formScanNIC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(594, 92);
            this.Controls.Add(this.btScan_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ECATformScanNIC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Scan EtherCAT Network";
            this.Load += new System.EventHandler(this.formScanNIC_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btScan_OK;
        private System.Windows.Forms.CheckBox[] ScanNIC_Check;
    }
}
