/*
 * Displays and drives the EtherCAT master (NIC) node that is currently selected in the shared tree
 * view, as a tabbed WinForms user control. Most handlers first check that the selected node's
 * runtime type name is "EtherCATNode_NIC", cast it, and then read or write that node's fields:
 * index, description, MAC address, slave count and cycle time. The state buttons walk every slave
 * through drabetix.aec_SetDeviceState with retries, and the cycle time button pushes the node's
 * stored value through aec_SetFrequence. Failures are appended in red to the shared m_ListView.
 * Changing tabs fills the mapping tables or rebuilds the topology view. The ENI button exports the
 * node through the Xml helper.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;

namespace EtherCATClassLibrary
{
    #region UCTabMaster
    internal partial class ECATUCTabMaster : UserControl
    {
        /// <summary>
        /// Public so the owning form can read and change the selected page; TabNIC_Online_Action
        /// forces it back to index 0.
        /// </summary>
        public TabControl              TabMaster;
        private TabPage                TabMaster_Online;
        /// <summary>
        /// Shared tree whose SelectedNode decides which NIC every handler works on; it must be set,
        /// with a node selected, before any handler here runs.
        /// </summary>
        public TreeView                m_TreeView;
        /// <summary>
        /// Shared log list; every error path checks it for null before adding, so the control still
        /// works without a log, only silently.
        /// </summary>
        public ListView                m_ListView;
        private Label                  label5;
        private Label                  label4;
        private Panel                  panel2;
        private TextBox                tb_RequestedState;
        /// <summary>
        /// Holds "Init", "Pre-Op", "Safe-Op", "Op" after a full success of the matching state
        /// button, or "Unknow" once any slave fails.
        /// </summary>
        internal TextBox               tb_CurrentState;
        private Label                  label11;
        private Label                  label10;
        /// <summary>
        /// Internal, together with the Safe-Op button below, because StateStart and StateStop
        /// enable and disable exactly these two.
        /// </summary>
        internal Button                tabNICOnline_StateOp;
        internal Button                tabNICOnline_StateSafeOp;
        private Button                 tabNICOnline_StatePreOp;
        private Button                 tabNICOnline_StateInit;
        private Label                  label19;
        internal TextBox               tabNICInfor_Index;
        private Label                  label18;
        internal TextBox               tb_SlaveCount;
        private Label                  label1;
        internal TextBox               tb_MACAddress;
        private Label                  label3;
        internal TextBox               tb_Description;
        private Label                  label9;
        private Button                 bt_setCycleTime;
        /// <summary>
        /// Edits the NIC cycle time as a whole number; TabNIC_Infor_Show loads it from the node and
        /// the ValueChanged handler writes it back.
        /// </summary>
        private NumericUpDown          tb_CycleTime;
        private Button                 bt_ENI;
        private TabPage                TabMaster_MappingTable;

        private Button                 bt_ExportMappingTableXML;
        private TabControl             TabMaster_MappintTable;
        private TabPage                TabMaster_MappingTable_Output;
        private Panel                  panel8;
        private Panel                  panel9;
        private Panel                  panel10;
        private DataGridView           dataGridView_RxPDOMapping_AO;
        private Panel                  panel11;
        private Panel                  panel12;
        private Label                  label13;

        private Panel panel1;
        private Panel panel6;
        private Panel panel3;
        private Panel panel4;
        private DataGridView dataGridView_RxPDOMapping_DO;
        private Panel panel7;
        private Label label12;
        private TabPage TabMaster_MappingTable_Input;
        private Panel panel18;
        private Panel panel19;
        private DataGridView dataGridView_TxPDOMapping_AI;
        private Panel panel20;
        private Panel panel21;
        private Panel panel22;
        private Label label16;
        private Panel panel13;
        private Panel panel14;
        private Panel panel15;
        private DataGridView dataGridView_TxPDOMapping_DI;
        private Panel panel16;
        private Panel panel17;
        private Label label15;
        private TabPage TabMaster_MappingTable_Other;
        private Panel panel23;
        private Panel panel24;
        private Panel panel25;
        private DataGridView dataGridView_TxPDOMapping_Other;
        private Panel panel26;
        private Panel panel27;
        private Label label14;
        private Panel panel28;
        private Panel panel29;
        private Panel panel30;
        private Panel panel31;
        private DataGridView dataGridView_RxPDOMapping_Other;
        private Panel panel32;
        private Label label17;
        private Panel panel34;
        private Panel panel33;
        private Panel panel36;
        private Panel panel35;
        private Panel panel37;
        private Panel panel38;
        private DataGridViewTextBoxColumn Rx_DO_ID;
        private DataGridViewTextBoxColumn Rx_DO_Description;
        private DataGridViewTextBoxColumn Rx_DO_Slot;
        private DataGridViewTextBoxColumn Rx_DO_Offset;
        private DataGridViewTextBoxColumn Rx_DO_ByteSize;
        private DataGridViewComboBoxColumn Rx_DO_PortNo;
        private DataGridViewTextBoxColumn Tx_AI_ID;
        private DataGridViewTextBoxColumn Tx_AI_Description;
        private DataGridViewTextBoxColumn Tx_AI_Slot;
        private DataGridViewTextBoxColumn Tx_AI_Offset;
        private DataGridViewTextBoxColumn Tx_AI_ByteSize;
        private DataGridViewComboBoxColumn Tx_AI_ChannelNo;
        private DataGridViewTextBoxColumn Tx_Other_ID;
        private DataGridViewTextBoxColumn Tx_Other_Description;
        private DataGridViewTextBoxColumn Tx_Other_Slot;
        private DataGridViewTextBoxColumn Tx_Other_Offset;
        private DataGridViewTextBoxColumn Tx_Other_ByteSize;
        private DataGridViewComboBoxColumn Tx_Other_ChannelNo;
        private DataGridViewTextBoxColumn Rx_Other_ID;
        private DataGridViewTextBoxColumn Rx_Other_Description;
        private DataGridViewTextBoxColumn Rx_Other_Slot;
        private DataGridViewTextBoxColumn Rx_Other_Offset;
        private DataGridViewTextBoxColumn Rx_Other_ByteSize;
        private DataGridViewComboBoxColumn Rx_Other_PortNo;
        private DataGridViewTextBoxColumn Tx_DI_ID;
        private DataGridViewTextBoxColumn Tx_DI_Description;
        private DataGridViewTextBoxColumn Tx_DI_Slot;
        private DataGridViewTextBoxColumn Tx_DI_Offset;
        private DataGridViewTextBoxColumn Tx_DI_ByteSize;
        private DataGridViewComboBoxColumn Tx_DI_PortNo;
        private Button bt_ImportMappingTableXML;

        /// <summary>
        /// Drag and hover item indexes use -1 to mean that no item is targeted.
        /// </summary>
        private int indexOfItemUnderMouseToDrag = -1;
        private int indexOfItemUnderMouseToDrop = -1;
        private int indexOfItemUnderMouseOver = -1;
        /// <summary>
        /// Rectangle.Empty means no drag rectangle has been recorded.
        /// </summary>
        private Rectangle dragBoxFromMouseDown = Rectangle.Empty;

        private EtherCATNode_NIC m_nicNode = null;
        private ContextMenu menu_MainItem;

        /// <summary>
        /// Each of these maps holds uint keys that a SortedDictionary keeps in ascending order, so
        /// enumerating one yields the entries sorted by key.
        /// </summary>
        SortedDictionary<uint, uint> dic_doMapping = new SortedDictionary<uint, uint>();
        SortedDictionary<uint, uint> dic_aoMapping = new SortedDictionary<uint, uint>();
        SortedDictionary<uint, uint> dic_diMapping = new SortedDictionary<uint, uint>();
        SortedDictionary<uint, uint> dic_aiMapping = new SortedDictionary<uint, uint>();
        SortedDictionary<uint, uint> dic_cntMapping = new SortedDictionary<uint, uint>();
        SortedDictionary<uint, uint> dic_cntdoMapping = new SortedDictionary<uint, uint>();
        SortedDictionary<uint, uint> dic_cntdiMapping = new SortedDictionary<uint, uint>();
        SortedDictionary<uint, uint> dic_outputMapping = new SortedDictionary<uint, uint>();
        SortedDictionary<uint, uint> dic_inputMapping = new SortedDictionary<uint, uint>();


        private TabPage TabMaster_Topology;
        private ImageBox pnTopology;
        private Label lb_Infor;
        private ImageList imageList_topology;
        private Label lb_DeviceNumber;
        private Label label2;
        private Panel panel5;
        private TextBox tb_ErrorUnmatched;
        private TextBox tb_ErrorCorrupted;
        private Label label25;
        private Label label23;
        private TextBox tb_FrameRate;
        private TextBox tb_RxFrame;
        private TextBox tb_TxFrame;
        private Label label20;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label24;
        private TextBox tb_ErrorTimeouts;
        private Label label21;
        private Button bt_TransferReset;
        private Label label33;

        private System.ComponentModel.IContainer components;
        private string m_filePath;
        private TabPage TabMaster_MappingTable_Cnt;
        private Panel panel45;
        private Panel panel46;
        private DataGridView dataGridView_TxPDOMapping_CNT;
        private Panel panel47;
        private Panel panel48;
        private Panel panel49;
        private Panel panel50;
        private Label label26;
        private DataGridViewTextBoxColumn Tx_CNT_ID;
        private DataGridViewTextBoxColumn Tx_CNT_Description;
        private DataGridViewTextBoxColumn Tx_CNT_Slot;
        private DataGridViewTextBoxColumn Tx_CNT_Offset;
        private DataGridViewTextBoxColumn Tx_CNT_ByteSize;
        private DataGridViewComboBoxColumn Tx_CNT_ChannelNo;
        private DataGridViewTextBoxColumn Rx_AO_ID;
        private DataGridViewTextBoxColumn Rx_AO_Description;
        private DataGridViewTextBoxColumn Rx_AO_Slot;
        private DataGridViewTextBoxColumn Rx_AO_Offset;
        private DataGridViewTextBoxColumn Rx_AO_ByteSize;
        private DataGridViewComboBoxColumn Rx_AO_ChannelNo;

        /// <summary>
        /// Internal reference set from outside; it stays null until assigned.
        /// </summary>
        internal Control m_Control = null;

        /// <summary>
        /// Width and height units for topology layout, internal so owning code can change them
        /// before a topology is drawn.
        /// </summary>
        internal int WidthUnit = 100;
        internal int HeigthUnit = 90;

        private uint m_slaveCount;

        /// <summary>
        /// Per-slave data for the topology view, sized from m_slaveCount.
        /// </summary>
        slave[] m_slave;

        PictureBox[] m_devLab = null;
        PictureBox m_masterLab = null; /* Picture label of master */
        DataGridView orginal;

        Graphics m_graphicPanel; /* Graphic for panel to show topology */
        Bitmap m_img; /* Image to show in panel */
        Size m_bitmapSize; /* Size of bitmap */

        Pen m_pen;

        Color m_backgroundColor;

        uint maxDepth;

        /// <summary>
        /// Builds the designer controls first, because the loop below indexes grid columns that
        /// InitializeComponent must already have created.
        /// </summary>
        public ECATUCTabMaster()
        {
            this.InitializeComponent();
            // Only column indexes 0 to 4 of each of the seven mapping grids get the system control
            // background, and any later column keeps its default style; a grid with fewer than
            // five columns would throw here.
            for (int i = 0; i < 5; i++)
            {
                this.dataGridView_RxPDOMapping_DO.Columns[i].DefaultCellStyle.BackColor = SystemColors.Control;
                this.dataGridView_TxPDOMapping_DI.Columns[i].DefaultCellStyle.BackColor = SystemColors.Control;
                this.dataGridView_RxPDOMapping_AO.Columns[i].DefaultCellStyle.BackColor = SystemColors.Control;
                this.dataGridView_TxPDOMapping_AI.Columns[i].DefaultCellStyle.BackColor = SystemColors.Control;
                this.dataGridView_TxPDOMapping_CNT.Columns[i].DefaultCellStyle.BackColor = SystemColors.Control;
                this.dataGridView_RxPDOMapping_Other.Columns[i].DefaultCellStyle.BackColor = SystemColors.Control;
                this.dataGridView_TxPDOMapping_Other.Columns[i].DefaultCellStyle.BackColor = SystemColors.Control;
            }
        }

        #region NIC
        /// <summary>
        /// Enables the Online page and, for a NIC selection, refreshes the tab that is current
        /// before switching the view back to page 0.
        /// </summary>
        private void TabNIC_Online_Action()
        {
            this.TabMaster_Online.Enabled = true;

            // Compares the type name as a string, so a class derived from EtherCATNode_NIC does
            // not pass this check.
            if (m_TreeView.SelectedNode.GetType().Name != "EtherCATNode_NIC")
            {
                return;
            }

            // Null sender and args are accepted because TabNIC_SelectedIndexChange reads neither.
            TabNIC_SelectedIndexChange(null, null);
            TabMaster.SelectedIndex = 0;
        }

        /// <summary>
        /// Blanks the NIC text fields and the device number label without touching the selected
        /// node or its stored values.
        /// </summary>
        public void TabNIC_Clear()
        {
            this.tabNICInfor_Index.Text = "";
            this.tb_Description.Text = "";
            this.tb_MACAddress.Text = "";
            this.tb_SlaveCount.Text = "";
            this.tb_CurrentState.Text = "";
            this.tb_RequestedState.Text = "";
            this.tb_CycleTime.Text = "";

            this.lb_DeviceNumber.Text = "";
        }

        /// <summary>
        /// Copies the selected NIC's fields into the info boxes; it does nothing when a non-NIC
        /// node is selected.
        /// </summary>
        private void TabNIC_Infor_Show()
        {
            if (m_TreeView.SelectedNode.GetType().Name != "EtherCATNode_NIC")
            {
                return;
            }
            EtherCATNode_NIC nicNode = this.m_TreeView.SelectedNode as EtherCATNode_NIC;
            this.tb_Description.Text = nicNode.m_nicDescription;
            this.tb_MACAddress.Text = nicNode.m_nicMacAddr;
            // "{0:D}" writes the integer in plain decimal with no grouping, e.g. 12 slaves shows
            // "12".
            this.tb_SlaveCount.Text = String.Format("{0:D}", nicNode.m_slaveCount);
            this.tabNICInfor_Index.Text = String.Format("{0:D}", nicNode.m_nicIndex);
            // Builds a label from the NIC index as two uppercase hex digits between fixed text,
            // e.g. index 3 gives "0x60030000" and index 26 gives "0x601A0000".
            this.lb_DeviceNumber.Text = "0x60" + String.Format("{0:X2}", nicNode.m_nicIndex) + "0000";
            // The node stores the cycle time as a float; Convert.ToInt32 rounds to the nearest
            // integer with ties to even (2.5 becomes 2), and NumericUpDown throws
            // ArgumentOutOfRangeException if the result lies outside its Minimum to Maximum.
            this.tb_CycleTime.Value = Convert.ToInt32(nicNode.m_cycleTime);

        }

        /// <summary>
        /// Requests Init on each slave in turn, from position 0 up to m_slaveCount - 1, and reports
        /// the first slave that will not switch.
        /// </summary>
        private void TabNICOnline_StateInit_Click(object sender, EventArgs e)
        {
            if (m_TreeView.SelectedNode.GetType().Name != "EtherCATNode_NIC")
            {
                return;
            }
            // The requested state is shown before any call is made, so it stays visible even when
            // the request fails.
            this.tb_RequestedState.Text = "Init";

            uint rtval = 0;
            EtherCATNode_NIC nodeNIC = (m_TreeView.SelectedNode as EtherCATNode_NIC);
            for (uint i = 0; i < nodeNIC.m_slaveCount; i++)
            {
                // Retry counter reset for each slave, so every slave gets its own full set of
                // attempts.
                byte count = 0;
                /*Retry if fail */
                do
                {
                    // Slaves are addressed by zero-based position cast to ushort; the last
                    // argument 1 is the Init code, as the trailing comment marks.
                    rtval = drabetix.aec_SetDeviceState(nodeNIC.m_nicIndex, 0, (ushort)(i), 1);  /* Init */
                    if (rtval != 0)
                    {
                        // Each failure counts and waits 10 ms; with the loop test below a slave
                        // gets at most 11 attempts (count reaches 11 after the eleventh failure),
                        // and up to about 110 ms of sleeping, all on the UI thread.
                        count++;
                        System.Threading.Thread.Sleep(10);
                    }
                } while ((rtval != 0) && (count < 11));

                /*Show error if fail*/
                if (rtval != 0)
                {
                    // The error text names the slave position and appends the library's
                    // description of the return code, formatted with the node's m_hideTab setting.
                    ListViewItem NewItem = new ListViewItem("[Error] Can not set the state of slave " + String.Format(" {0:D}", i) + " to Init. Please do it later! " + ErrorCode.APIErrorString(rtval, nodeNIC.m_hideTab));
                    NewItem.ForeColor = Color.Red;
                    if (this.m_ListView != null)
                    {
                        this.m_ListView.Items.Add(NewItem);
                        // Scrolls so the newest log line is visible.
                        this.m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                    // Stops at the first failing slave: earlier slaves have already been switched,
                    // later ones are never asked, so the real bus state is mixed and shown as
                    // "Unknow".
                    this.tb_CurrentState.Text = "Unknow";
                    return;
                }
            }
            // Reached only when every slave returned 0; with a slave count of 0 the loop body
            // never runs and the state is reported as Init at once.
            this.tb_CurrentState.Text = "Init";
        }

        /// <summary>
        /// Same per-slave retry loop as the Init button, but requesting Pre-Op with code 2.
        /// </summary>
        private void TabNICOnline_StatePreOp_Click(object sender, EventArgs e)
        {
            if (m_TreeView.SelectedNode.GetType().Name != "EtherCATNode_NIC")
            {
                return;
            }
            this.tb_RequestedState.Text = "Pre-Op";
            uint rtval = 0;
            EtherCATNode_NIC nodeNIC = (m_TreeView.SelectedNode as EtherCATNode_NIC);
            for (uint i = 0; i < nodeNIC.m_slaveCount; i++)

            {
                byte count = 0;
                do
                {
                    rtval = drabetix.aec_SetDeviceState(nodeNIC.m_nicIndex, 0, (ushort)(i), 2);  /* Pre-Op*/
                    if (rtval != 0)
                    {
                        count++;
                        System.Threading.Thread.Sleep(10);
                    }
                } while ((rtval != 0) && (count < 11));


                // After 11 failed attempts the error is logged and the remaining slaves are left
                // unchanged.
                if (rtval != 0)
                {
                    ListViewItem NewItem = new ListViewItem("[Error] Can not set the state of slave " + String.Format(" {0:D}", i) + " to Pre-Op. Please do it later! " + ErrorCode.APIErrorString(rtval, nodeNIC.m_hideTab));
                    NewItem.ForeColor = Color.Red;
                    if (this.m_ListView != null)
                    {
                        this.m_ListView.Items.Add(NewItem);
                        this.m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                    this.tb_CurrentState.Text = "Unknow";
                    return;
                }
            }
            this.tb_CurrentState.Text = "Pre-Op";
        }
        /// <summary>
        /// Same per-slave retry loop, requesting Safe-Op with code 4; this button is enabled only
        /// between StateStart and StateStop.
        /// </summary>
        private void TabNICOnline_StateSafeOp_Click(object sender, EventArgs e)
        {
            if (m_TreeView.SelectedNode.GetType().Name != "EtherCATNode_NIC")
            {
                return;
            }
            this.tb_RequestedState.Text = "Safe-Op";
            uint rtval = 0;
            EtherCATNode_NIC nodeNIC = (m_TreeView.SelectedNode as EtherCATNode_NIC);
            for (uint i = 0; i < nodeNIC.m_slaveCount; i++)
            {
                byte count = 0;
                do
                {
                    rtval = drabetix.aec_SetDeviceState(nodeNIC.m_nicIndex, 0, (ushort)(i), 4);  /* Safe-Op */
                    if (rtval != 0)
                    {
                        count++;
                        System.Threading.Thread.Sleep(10);
                    }
                } while ((rtval != 0) && (count < 11));

                if (rtval != 0)
                {
                    // Unlike the Init and Pre-Op messages, this format string has no leading space
                    // before the slave number.
                    ListViewItem NewItem = new ListViewItem("[Error] Can not set the state of slave " + String.Format("{0:D}", i) + " to Safe-Op. Please do it later! " + ErrorCode.APIErrorString(rtval, nodeNIC.m_hideTab));
                    NewItem.ForeColor = Color.Red;
                    if (this.m_ListView != null)
                    {
                        this.m_ListView.Items.Add(NewItem);
                        this.m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                    this.tb_CurrentState.Text = "Unknow";
                    return;
                }
            }
            this.tb_CurrentState.Text = "Safe-Op";
        }

        /// <summary>
        /// Same per-slave retry loop, requesting Op with code 8; like Safe-Op, it is switched on by
        /// StateStart and off by StateStop.
        /// </summary>
        private void TabNICOnline_StateOp_Click(object sender, EventArgs e)
        {
            if (m_TreeView.SelectedNode.GetType().Name != "EtherCATNode_NIC")
            {
                return;
            }
            this.tb_RequestedState.Text = "Op";
            uint rtval = 0;
            EtherCATNode_NIC nodeNIC = (m_TreeView.SelectedNode as EtherCATNode_NIC);
            for (uint i = 0; i < nodeNIC.m_slaveCount; i++)
            {
                byte count = 0;
                do
                {
                    rtval = drabetix.aec_SetDeviceState(nodeNIC.m_nicIndex, 0, (ushort)(i), 8);  /* Op */
                    if (rtval != 0)
                    {
                        count++;
                        System.Threading.Thread.Sleep(10);
                    }
                } while ((rtval != 0) && (count < 11));

                if (rtval != 0)
                {
                    // This message reads "slave N Op." without the word "to" used in the other
                    // state errors.
                    ListViewItem NewItem = new ListViewItem("[Error] Can not set the state of slave " + String.Format("{0:D}", i) + " Op. Please do it later! " + ErrorCode.APIErrorString(rtval, nodeNIC.m_hideTab));
                    NewItem.ForeColor = Color.Red;
                    if (this.m_ListView != null)
                    {
                        this.m_ListView.Items.Add(NewItem);
                        this.m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                    this.tb_CurrentState.Text = "Unknow";
                    return;
                }
            }
            this.tb_CurrentState.Text = "Op";
        }

        /// <summary>
        /// Keeps the node's stored cycle time in step with the spin box, so the node holds the
        /// edited value before the set button is pressed.
        /// </summary>
        private void tabNICInfor_CycleTime_ValueChanged(object sender, EventArgs e)
        {
            if (m_TreeView.SelectedNode.GetType().Name != "EtherCATNode_NIC")
            {
                return;
            }

            EtherCATNode_NIC nicNode = this.m_TreeView.SelectedNode as EtherCATNode_NIC;
            // The decimal spin value becomes a float on the node; no call to the library happens
            // here.
            nicNode.m_cycleTime = Convert.ToSingle(this.tb_CycleTime.Value);
        }

        /// <summary>
        /// Pushes the cycle time stored on the node, not the text typed in the box, to the NIC
        /// through aec_SetFrequence.
        /// </summary>
        private void bt_setCycleTime_Click(object sender, EventArgs e)
        {
            if (m_TreeView.SelectedNode.GetType().Name != "EtherCATNode_NIC")
            {
                return;
            }

            EtherCATNode_NIC nicNode = this.m_TreeView.SelectedNode as EtherCATNode_NIC;
            UInt32 rval = drabetix.aec_SetFrequence(nicNode.m_nicIndex, nicNode.m_cycleTime);
            if (rval != 0)
            {
                ListViewItem NewItem = new ListViewItem("[Error] Failed to set the cycle time of NIC " + String.Format("{0:D}", nicNode.m_nicIndex) + " ! " + ErrorCode.APIErrorString(rval, nicNode.m_hideTab));
                NewItem.ForeColor = Color.Red;
                if (this.m_ListView != null)
                {
                    this.m_ListView.Items.Add(NewItem);
                    this.m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                }
                // On failure both the node and the spin box fall back to 1, so a later click sends
                // 1 unless the user edits the value again.
                nicNode.m_cycleTime = 1;
                this.tb_CycleTime.Value = 1;
            }
        }

        /// <summary>
        /// Runs when the tab changes and also directly from TabNIC_Online_Action; the work depends
        /// on the selected page's Name string.
        /// </summary>
        private void TabNIC_SelectedIndexChange(object sender, EventArgs e)
        {
            if (TabMaster.SelectedTab == null)
            {
                return;
            }

            if (m_TreeView.SelectedNode.GetType().Name != "EtherCATNode_NIC")
            {
                return;
            }
            EtherCATNode_NIC selectedNode = m_TreeView.SelectedNode as EtherCATNode_NIC;

            // Mapping Table
            if ((TabMaster.SelectedTab.Name).Equals("TabMaster_MappingTable"))
            {
                // The mapping tables are filled only when all six listed grids are empty, so
                // existing rows are not rebuilt on each visit; the counter grid is not part of
                // this test, so rows in it alone do not prevent a refresh.
                if (this.dataGridView_RxPDOMapping_DO.Rows.Count == 0 &&
                    this.dataGridView_TxPDOMapping_DI.Rows.Count == 0 &&
                    this.dataGridView_RxPDOMapping_AO.Rows.Count == 0 &&
                    this.dataGridView_TxPDOMapping_AI.Rows.Count == 0 &&
                    this.dataGridView_RxPDOMapping_Other.Rows.Count == 0 &&
                    this.dataGridView_TxPDOMapping_Other.Rows.Count == 0)
                {
                    UpdateMappingTable();
                }
            }
            // Topology
            else if ((TabMaster.SelectedTab.Name).Equals("TabMaster_Topology"))
            {
                // Drawing needs a good port connection on the node; otherwise an error box is
                // shown and the topology page is left as it was.
                if (!selectedNode.m_portConnectState)
                {
                    MessageBox.Show("Can not show topology, port connecting error!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Initialisation runs before loading and is repeated on every visit to the
                // topology page, so the view is rebuilt from the node's current data each time.
                Topology_Initial(selectedNode);
                Topology_Load();
            }
        }

        #endregion //----------------------------NIC End-------------------------

        /// <summary>
        /// Makes the Safe-Op and Op buttons usable and refreshes the Online view; Init and Pre-Op
        /// keep whatever enabled state they already had.
        /// </summary>
        public void StateStart()
        {
            this.tabNICOnline_StateSafeOp.Enabled = true;
            this.tabNICOnline_StateOp.Enabled = true;

            this.TabNIC_Online_Action();
        }

        /// <summary>
        /// Disables only the Safe-Op and Op buttons, so Init and Pre-Op requests stay possible,
        /// then refreshes the Online view the same way as StateStart.
        /// </summary>
        public void StateStop()
        {
            this.tabNICOnline_StateSafeOp.Enabled = false;
            this.tabNICOnline_StateOp.Enabled = false;

            this.TabNIC_Online_Action();
        }

        /// <summary>
        /// Exports an ENI description for the selected NIC; nothing happens if another kind of node
        /// is selected.
        /// </summary>
        private void bt_ENI_Click(object sender, EventArgs e)
        {
            if (m_TreeView.SelectedNode.GetType().Name != "EtherCATNode_NIC")
            {
                return;
            }
            EtherCATNode_NIC nicNode = this.m_TreeView.SelectedNode as EtherCATNode_NIC;
            Xml xml = new Xml();

            // ENIExportInit runs before the export call, and the export is given the selected NIC
            // node.
            ENIExportInit();
            xml.exportENI(nicNode);
        }
    }
    #endregion

}
