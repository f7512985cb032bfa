/*
 * A WinForms user control that shows one EtherCAT slave, held in selNode, across a set of tabs,
 * and loads each tab's data from the drabetix API when that tab is chosen.
 * TabSlave_SelectedIndexChanged dispatches by tab page Name. The SDO and CoE tabs first check the
 * slave's mailbox type, then build the slave's SDO tree once and keep it in selNode until an error
 * clears it. The EEPROM and Memory tabs reload through their button handlers every time they are
 * shown. TabSlave_Online_Show polls the mailbox type and device state, adds or removes the SDO and
 * CoE tab pages, and fills in the state and port text boxes. Errors are written in red to the
 * shared m_ListView log, and the constructor wires a BackgroundWorker for firmware upgrade.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace EtherCATClassLibrary
{
    internal partial class ECATUCTabSlave : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Defining a delegate function to run the function in the main thread or other threads.
        /// This can avoid the cross-thread operation not valid error!!!
        /// </summary>
        myDelegate ListViewMsg;

        /// <summary>
        /// Public delegate function array. User can add its customized functions
        /// to the array for safely returning info to main thread from background thread.
        /// This can avoid the cross-thread operation not valid error!!!
        /// This array can hold 4 delegate functions.
        /// </summary>
        public ECATDelegate[] ECATFunction = new ECATDelegate[4];   // Can hold 4 delegate functions

        /// <summary>
        /// The slave every tab displays. This code reads it but does not assign it. A null
        /// m_slaveSDO_RootNode marks its SDO data as not loaded yet, and TabSlave_Online_Show
        /// overwrites its m_currentState through a ref argument.
        /// </summary>
        public EtherCATNode_Slave selNode;
        private treeNode_MemoryList m_MemoryList;
        /// <summary>
        /// Screen point used as the centre of the wait form shown while SDO data loads.
        /// </summary>
        private System.Drawing.Point m_formLocation;
        /// <summary>
        /// Both dialogs are created with the control, not when first opened.
        /// </summary>
        private ECATformSetSDOValue m_formSetSDOValue = new ECATformSetSDOValue();
        private ECATformSlaveAdv m_formSlaveAdv = new ECATformSlaveAdv();
        // Variables used for firmware upgade in background
        private System.ComponentModel.BackgroundWorker backgroundWorker_FWUpgrade = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// Starts at the drabetix no-error code. Every drabetix return value in this control is
        /// tested against EC_E_NOERROR.
        /// </summary>
        private uint FWUpgradeOK = drabetix.EC_E_NOERROR;
        private ProgressForm wait1;
        // Variables used for requesting SDO Thread
        private System.Threading.Thread requestSDOThread;
        /// <summary>
        /// Set to true on every tab change, so that an SDO request running elsewhere can see that
        /// it should stop.
        /// </summary>
        private bool bThreadShouldStop = false;
        // Local Variables
        private uint m_nicIndex;
        private uint m_slaveCurrentState;
        private uint m_slavePosition;
        private uint m_slaveAlias;
        private EtherCATNode_SDO m_sdoNode;
        private EtherCATNode_Slave m_slaveNode;
        // Defining controls
        public System.Windows.Forms.TreeView m_TreeView;
        /// <summary>
        /// Shared message log. It may be null, so each write below checks it before adding an item
        /// and scrolling to it.
        /// </summary>
        public System.Windows.Forms.ListView m_ListView;
        private MenuItem menu_ShowList;
        private TreeNode pre_SelectedNode = null;
        /// <summary>
        /// Built in code in TabSlave_Load rather than by the designer, so it is null until the
        /// control has loaded.
        /// </summary>
        private CollapseDataGridView dataGrid_CoEOnline;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabPage TabSlave_Information;
        private System.Windows.Forms.TabPage TabSlave_ProcessData;
        /// <summary>
        /// TabSlave_Online_Show adds this page and TabSlave_CoEOnline to TabSlave.TabPages or
        /// removes them, so either may be missing from the control at any time.
        /// </summary>
        private System.Windows.Forms.TabPage TabSlave_SDOInfor;
        private System.Windows.Forms.TabPage TabSlave_EEPROM;
        private System.Windows.Forms.TabPage TabSlave_Memory;
        private System.Windows.Forms.TabPage TabSlave_FW;
        private System.Windows.Forms.TabPage TabSlave_CoEOnline;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Tab pages are identified by their Name string in the selection handler, so renaming a
        /// page changes which loading branch runs.
        /// </summary>
        public System.Windows.Forms.TabControl TabSlave;
        private System.Windows.Forms.DataGridViewTextBoxColumn Info_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Info_Data;
        private System.Windows.Forms.DataGridViewTextBoxColumn Info_DataType;
        private System.Windows.Forms.Panel panel5;
        internal System.Windows.Forms.Label text_SerialNo;
        private System.Windows.Forms.Label label22;
        internal System.Windows.Forms.Label text_RevisionNo;
        private System.Windows.Forms.Label label25;
        internal System.Windows.Forms.Label text_ProductCode;
        private System.Windows.Forms.Label label23;
        internal System.Windows.Forms.Label text_DeviceName;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label text_Information;
        internal System.Windows.Forms.Label text_VendorName;
        internal System.Windows.Forms.Panel panel6;
        internal System.Windows.Forms.TextBox TabSlaveOnline_PortD;
        internal System.Windows.Forms.TextBox TabSlaveOnline_PortC;
        internal System.Windows.Forms.TextBox TabSlaveOnline_PortB;
        internal System.Windows.Forms.TextBox TabSlaveOnline_PortA;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        internal System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.TextBox TabSlaveOnline_RequestedState;
        internal System.Windows.Forms.TextBox TabSlaveOnline_CurrentState;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        internal System.Windows.Forms.Button TabSlaveOnline_StateOp;
        internal System.Windows.Forms.Button TabSlaveOnline_StateSafeOp;
        private System.Windows.Forms.Button TabSlaveOnline_StatePreOp;
        private System.Windows.Forms.Button TabSlaveOnline_StateInit;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ListView lvSlaveProData_PDOList;
        private System.Windows.Forms.Label text_PDOContent;
        private System.Windows.Forms.ListView lvSlaveProData_PDOContent;
        private System.Windows.Forms.Panel panel9;
        internal System.Windows.Forms.ListView lvSlaveProData_SM;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label text_PDOAssignment;
        private System.Windows.Forms.ListView lvSlaveProData_PDOAsm;
        /// <summary>
        /// Its AfterSelect handler is detached whenever a tab without its own branch (not SDO, CoE,
        /// EEPROM, Memory or FW) is selected.
        /// </summary>
        internal System.Windows.Forms.TreeView tvSlave_SDOInfor;
        private System.Windows.Forms.Panel pnSlave_pnSDOInfor;
        private System.Windows.Forms.Button pnSlave_SDOInfor_btShowDetail;
        private System.Windows.Forms.Panel pnSlave_SDOInfor_EntryNode;
        private System.Windows.Forms.Panel pnSlave_SDOInfor_SDONode;
        private System.Windows.Forms.Button pnSlave_SDOInfor_btShowList;
        internal System.Windows.Forms.TextBox tabSDOInfor_EntryCount;
        private System.Windows.Forms.Label label35;
        internal System.Windows.Forms.TextBox tabSDOInfor_BitLength;
        private System.Windows.Forms.Label label36;
        internal System.Windows.Forms.TextBox tabSDOInfor_Index;
        private System.Windows.Forms.Label label37;
        internal System.Windows.Forms.TextBox tabSDOInfor_Name;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Button tabSDOEntryInfor_HDConvert;
        private System.Windows.Forms.Button tabSDOEntryInfor_DownLoad;
        private System.Windows.Forms.Button tabSDOEntryInfor_Upload;
        private System.Windows.Forms.TextBox tabSDOEntryInfor_Value;
        private System.Windows.Forms.Label label34;
        internal System.Windows.Forms.TextBox tabSDOEntryInfor_BitSize;
        private System.Windows.Forms.Label label41;
        internal System.Windows.Forms.ComboBox tabSDOEntryInfor_Type;
        private System.Windows.Forms.Label label42;
        internal System.Windows.Forms.TextBox tabSDOEntryInfor_SubIndex;
        private System.Windows.Forms.Label label43;
        internal System.Windows.Forms.TextBox tabSDOEntryInfor_Des;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ListView TabSlave_SDOInfor_lvNodeInfor;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.CheckBox cbSDOEntryInfor_WAccessOp;
        private System.Windows.Forms.CheckBox cbSDOEntryInfor_WAccessSafeOp;
        private System.Windows.Forms.CheckBox cbSDOEntryInfor_WAccessPreOp;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.CheckBox cbSDOEntryInfor_RAccessOp;
        private System.Windows.Forms.CheckBox cbSDOEntryInfor_RAccessSafeOp;
        private System.Windows.Forms.CheckBox cbSDOEntryInfor_RAccessPreOp;
        internal System.Windows.Forms.Label text_DeviceType;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Button[] bt_DI;
        private System.Windows.Forms.PictureBox[] pb_DI;
        private System.Windows.Forms.CheckBox[] cb_DI_FSV;
        private System.Windows.Forms.CheckBox[] bt_DI_Invert;
        private System.Windows.Forms.Button[] bt_DO;
        private System.Windows.Forms.PictureBox[] pb_DO;
        private System.Windows.Forms.CheckBox[] cb_DO_FSV;
        private System.Windows.Forms.CheckBox[] bt_DO_Invert;
        private System.Windows.Forms.Splitter splitter1;
        private HexEdit.LinkedBox m_edtASCII;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Splitter splitter2;
        private HexEdit.HexEditBox m_edtHex;
        private System.Windows.Forms.SplitContainer TabSlave_HexEdit;
        private System.Windows.Forms.Panel m_edtHexLineNo;
        private System.Windows.Forms.Button bt_SIIDownload;
        private System.Windows.Forms.Button bt_SIIUpload;
        private System.Windows.Forms.DataGridView dataGrid_Memory;
        private System.Windows.Forms.Button bt_MemoryReload;
        private System.Windows.Forms.DataGridView dataGrid_SubMemory;
        private System.Windows.Forms.TextBox tb_MemoryLength;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox tb_MemoryOffset;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Button bt_MemoryWrite;
        private System.Windows.Forms.GroupBox gb_Firmware;
        private System.Windows.Forms.Button bt_FWUpgrade;
        private System.Windows.Forms.Button bt_FWOpen;
        private System.Windows.Forms.TextBox tb_FWFile;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button TabSlaveOnline_StateBoot;
        private System.Windows.Forms.NumericUpDown tb_SetAlias;
        private System.Windows.Forms.Button bt_SetAlias;
        private System.Windows.Forms.TextBox tb_GetAlias;
        private System.Windows.Forms.Button bt_GetAlias;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bits;
        private System.Windows.Forms.DataGridViewTextBoxColumn SubName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGrid_SubMemory_Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGrid_Memory_Offs;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGrid_Memory_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGrid_Memory_Dec;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGrid_Memory_Hex;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGrid_Memory_Char;
        private System.Windows.Forms.Panel panel15;
        internal System.Windows.Forms.Label text_IDNo;
        private System.Windows.Forms.Label label47;
        internal System.Windows.Forms.Label text_firmwareVersion;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.PictureBox pb_vendor;
        private System.Windows.Forms.NumericUpDown nb_SetID;
        private System.Windows.Forms.Button bt_SetID;
        private System.Windows.Forms.TextBox tb_FWPassword;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Button bt_AdvancedSettings;

        /// <summary>
        /// Constructor
        /// </summary>
        public ECATUCTabSlave()
        {
            // Must run first so that the designer controls exist before anything below or in
            // TabSlave_Load touches them.
            InitializeComponent();

            // Wraps ListDelegate so that a background thread can pass list messages to the UI
            // thread through Invoke.
            ListViewMsg = new myDelegate(ListDelegate);

            // Hooks up the backgroundWorker for Firmware upgrade process
            backgroundWorker_FWUpgrade.DoWork += new System.ComponentModel.DoWorkEventHandler(FWUpgrade_DoWork);
            // DoWork runs on a pool thread. RunWorkerCompleted is raised on the context that
            // started the worker, which lets the completion handler touch controls.
            backgroundWorker_FWUpgrade.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(FWUpgrade_Completed);

        }

        /// <summary>
        /// Initialization
        /// </summary>
        private void TabSlave_Load(object sender, EventArgs e)
        {
            // The hex and ASCII editors are initialised here, not in the constructor, and both
            // must be ready before LinkDisplay ties their views together.
            m_edtHex.InitializeComponent();
            m_edtASCII.InitializeComponent();
            // Link the Hex data and ASCII data
            m_edtHex.LinkDisplay(m_edtASCII);

            // CoE Tab
            dataGrid_CoEOnline = new CollapseDataGridView();

            // The CoE grid is read-only for structure: users cannot add, delete or resize rows,
            // and a click selects the whole row.
            dataGrid_CoEOnline.AllowUserToAddRows = false;
            dataGrid_CoEOnline.AllowUserToDeleteRows = false;
            dataGrid_CoEOnline.AllowUserToResizeRows = false;
            dataGrid_CoEOnline.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGrid_CoEOnline.Location = new System.Drawing.Point(30, 30);
            dataGrid_CoEOnline.Name = "CoEOnline";
            dataGrid_CoEOnline.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGrid_CoEOnline.RowTemplate.Height = 20;
            dataGrid_CoEOnline.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGrid_CoEOnline.Size = new System.Drawing.Size(500, 350);
            dataGrid_CoEOnline.TabIndex = 0;
            // The selection logic is hooked to Click, not SelectionChanged, so it runs only when
            // the user clicks and not on programmatic selection changes.
            dataGrid_CoEOnline.Click += new System.EventHandler(this.dataGrid_CoEOnline_SelectionChanged);
            dataGrid_CoEOnline.DoubleClick += new System.EventHandler(this.dataGrid_CoEOnline_DoubleClick);

            // Four read-only, unsortable text columns are added in the order Index, Name, Flags,
            // Value. Their widths are 60 + 200 + 40 + 160 = 460, which fits inside the
            // 500-pixel-wide grid.
            DataGridViewColumn index = new DataGridViewTextBoxColumn();
            index.HeaderText = "Index";
            index.Name = "Index";
            index.SortMode = DataGridViewColumnSortMode.NotSortable;
            index.ReadOnly = true;
            index.Width = 60;

            DataGridViewColumn name = new DataGridViewTextBoxColumn();
            name.HeaderText = "Name";
            name.Name = "Name";
            name.SortMode = DataGridViewColumnSortMode.NotSortable;
            name.ReadOnly = true;
            name.Width = 200;

            DataGridViewColumn flags = new DataGridViewTextBoxColumn();
            flags.HeaderText = "Flags";
            flags.Name = "Flags";
            flags.SortMode = DataGridViewColumnSortMode.NotSortable;
            flags.ReadOnly = true;
            flags.Width = 40;

            DataGridViewColumn Value = new DataGridViewTextBoxColumn();
            Value.HeaderText = "Value";
            Value.Name = "Value";
            Value.SortMode = DataGridViewColumnSortMode.NotSortable;
            Value.ReadOnly = true;
            Value.Width = 160;

            dataGrid_CoEOnline.Columns.Add(index);
            dataGrid_CoEOnline.Columns.Add(name);
            dataGrid_CoEOnline.Columns.Add(flags);
            dataGrid_CoEOnline.Columns.Add(Value);

            // The grid only becomes visible once it is placed on the CoE tab page.
            this.TabSlave_CoEOnline.Controls.Add(dataGrid_CoEOnline);
        }

        ////////////////////////////// Function for Tab Slave ////////////////////////////////////////////
        
        /// Fuction for selecting a tab item in Tab Slave
        private void TabSlave_SelectedIndexChanged(object sender, EventArgs e)
        {

            // SelectedTab is null when no page is selected, for example after all pages are
            // removed.
            if(TabSlave.SelectedTab == null) return;

            // In case of the requestSDOThread is running!
            bThreadShouldStop = true;
            // Assumes a node is selected in m_TreeView. The type is compared by its simple name
            // string, so only a node whose runtime class is named exactly EtherCATNode_Slave
            // passes.
            System.Type type = m_TreeView.SelectedNode.GetType();
            if(type.Name != "EtherCATNode_Slave")
            {
                // For any other node type, the control is pushed back to the first tab and nothing
                // is loaded.
                TabSlave.SelectedIndex = 0;
                return;
            }
            
            // Obtains the metworklayer by going through the tree nodes hierarchy.
            EtherCATNode_NIC root = null;
            // root stays null unless the slave sits directly under a NIC node. With a null root,
            // the first-time load below is skipped and the else branch only renders.
            if (m_TreeView.SelectedNode.Parent.GetType().Name == "EtherCATNode_NIC")
                root = m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;

            // Get Slave SDO
            if (TabSlave.SelectedTab.Name.Equals("TabSlave_SDOInfor") || TabSlave.SelectedTab.Name.Equals("TabSlave_CoEOnline"))
            {
                // The SDO tree is built only once per slave, while m_slaveSDO_RootNode is null.
                // Later visits go to the else branch and reuse the cached tree.
                if (root != null && selNode.m_slaveSDO_RootNode == null) // first time to request slave sdo
                {
                    // The wait form is centred on m_formLocation. With m_formLocation at (800,
                    // 400) and a 200x100 form, its top-left corner is placed at (700, 350).
                    WaitForm wait = new WaitForm();
                    wait.StartPosition = FormStartPosition.Manual;
                    wait.Location = new Point(m_formLocation.X - wait.Width / 2,
                        m_formLocation.Y - wait.Height / 2);
                    wait.Show();
                    // Lets the wait form paint before the blocking mailbox and SDO calls below
                    // hold the UI thread.
                    Application.DoEvents();

                    UInt32 ret = 0;
                    UInt16 mailboxType = 0;
                    byte tryCount = 0;

                    // Up to 11 calls are made, with a 10 ms sleep after each failure, so a slave
                    // that never answers blocks for about 110 ms. tryCount reaches 11 after the
                    // eleventh failure and ends the loop.
                    do
                    {
                        ret = drabetix.aec_GetMailboxType(root.m_nicIndex, selNode.m_alias, selNode.m_position, ref mailboxType);
                        if (ret != drabetix.EC_E_NOERROR)
                        {
                            tryCount++;
                            System.Threading.Thread.Sleep(10);
                        }
                    } while (ret != drabetix.EC_E_NOERROR && tryCount < 11);

                    if (ret != drabetix.EC_E_NOERROR)
                    {
                        // The message shows the position in decimal and m_ID in upper-case hex.
                        // Position 3 with m_ID 0x1A2 gives "Can not get slave 3 (0x1A2) current
                        // mailbox type!".
                        ListViewItem errorMsg = new ListViewItem("Can not get slave " + string.Format("{0:D}", selNode.m_position) +
                            " (0x" + Convert.ToString((System.Int32)selNode.m_ID, 16).ToUpper() + ") current mailbox type!");
                        errorMsg.ForeColor = System.Drawing.Color.Red;
                        if (m_ListView != null)
                        {
                            m_ListView.Items.Add(errorMsg);
                            m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                        }
                        wait.Close();
                        return;
                    }
                    // SDO access needs the CoE bit in the mailbox type bitmask and a state other
                    // than INIT. The state tested is the value cached in selNode, not a fresh
                    // read.
                    if ((mailboxType & drabetix.EC_MBOX_TYPE_COE) != drabetix.EC_MBOX_TYPE_COE || selNode.m_currentState == drabetix.EC_STATE_INIT)
                    {
                        TabSlave.SelectedIndex = 0;
                        ListViewItem errorMsg = new ListViewItem("[Error] Slave state is INIT or mailbox type dose not match!");
                        errorMsg.ForeColor = System.Drawing.Color.Red;
                        if (m_ListView != null)
                        {
                            m_ListView.Items.Add(errorMsg);
                            m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                        }
                        wait.Close();
                        return;
                    }
                    
                    // Hides the detail panels so that no stale SDO or entry details from another
                    // slave show while the tree reloads.
                    pnSlave_SDOInfor_SDONode.Visible = false;
                    pnSlave_SDOInfor_EntryNode.Visible = false;
                    try
                    {

                        Application.DoEvents();

                        // m_sdobyESI picks the source of the SDO list: the ESI description file
                        // offline, or the device online.
                        if (selNode.m_sdobyESI)
                            ret = selNode.OfflineInitSlaveSDO();       // offline get sdo info from ESI file
                        else
                            ret = selNode.OnlineInitSlaveSDO();        // online get sdo info from eeprom

                        // Only an online scan failure is reported. An ESI load error falls through
                        // and renders whatever was built.
                        if (ret != drabetix.EC_E_NOERROR && !selNode.m_sdobyESI)
                        {
                            // This dialog has only an OK button, so the reset below runs once it
                            // is dismissed.
                            if (MessageBox.Show("Scan SDO error! Wait a while (30s) and retry again.",
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                            {
                                wait.Close();
                                // Clearing the count and the root node makes the next visit to
                                // this tab repeat the whole scan.
                                selNode.m_sdoCount = 0; // Clear los SDO-Items
                                selNode.m_slaveSDO_RootNode = null;
                                return;
                            }
                        }

                        // Renders into the tab that triggered the load. Only the CoE path replaces
                        // ret with a result of its own.
                        if (TabSlave.SelectedTab.Name.Equals("TabSlave_SDOInfor"))
                            TabSlave_SDOInfor_Show();
                        else if (TabSlave.SelectedTab.Name.Equals("TabSlave_CoEOnline"))
                            ret = UpdateData_CoEOnline();

                        // After a CoE load, the grid should have exactly one row per entry in
                        // m_sdoNodeList. A mismatch is treated like an error code. For the SDO tab
                        // the grid is not refreshed here, so the count check is skipped there.
                        if (ret != drabetix.EC_E_NOERROR || (TabSlave.SelectedTab.Name.Equals("TabSlave_CoEOnline") && dataGrid_CoEOnline.RowCount != selNode.m_sdoNodeList.Count))
                        {
                            // As with the scan step, a render or row-count failure is reported and
                            // reset only for online SDO data.
                            if (!selNode.m_sdobyESI)
                            {
                                if (MessageBox.Show("Scan SDO error! Wait a while (30s) and retry again.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                                {
                                    wait.Close();
                                    selNode.m_sdoCount = 0; // Clear los SDO-Items
                                    selNode.m_slaveSDO_RootNode = null;
                                    return;
                                }
                            }
                        }
                    }
                    catch
                    {
                        // Any exception thrown during the scan or render lands here. OK clears the
                        // tree and re-enters this handler to rescan. Cancel only clears the tree.
                        if (MessageBox.Show("Scan SDO error! Rescan SDO Data.", "Error", 
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                        {
                            wait.Close();
                            selNode.m_slaveSDO_RootNode = null; // Clear SDO-Tree
                            // The recursive call passes nulls because the handler reads neither
                            // argument. Each OK starts another full load, with a new wait form.
                            TabSlave_SelectedIndexChanged(null, null);
                        }
                        else
                        {
                            wait.Close();
                            // With the tree cleared, the next visit to an SDO or CoE tab starts a
                            // fresh scan.
                            selNode.m_slaveSDO_RootNode = null; // Clear SDO-Tree
                        }
                    }

                    // Closes the wait form on the normal path once loading and rendering have
                    // finished.
                    wait.Close();
                }
                else
                {
                    // The tree is already cached, or there is no NIC parent: the tab is rendered
                    // from selNode without querying the slave.
                    if (TabSlave.SelectedTab.Name.Equals("TabSlave_SDOInfor"))
                        TabSlave_SDOInfor_Show();
                    else if (TabSlave.SelectedTab.Name.Equals("TabSlave_CoEOnline"))
                        UpdateData_CoEOnline();
                }
            }
            // Get Memory and SII
            else if (TabSlave.SelectedTab.Name.Equals("TabSlave_EEPROM"))
                bt_SIIUpload_Click(null, null);
            else if (TabSlave.SelectedTab.Name.Equals("TabSlave_Memory"))
                bt_MemoryReload_Click(null, null);
            else if (TabSlave.SelectedTab.Name.Equals("TabSlave_FW"))
            { }
            else
                // If "SDO" is not selected, cancle handler for "tvSlave_SDOInfor".
                tvSlave_SDOInfor.AfterSelect -= tvSlave_SDOInfor_AfterSelect;
        }


        /// <summary>
        /// Show Slave online information
        /// </summary>
        private void TabSlave_Online_Show()
        {
            // Check current type of treenode. function must exit if current typenode isn't Slave-Item
            System.Type type = m_TreeView.SelectedNode.GetType();
            // Refreshes the online view of the selected slave. Only slave nodes are handled, and
            // the parent is expected to be a NIC node, because root is dereferenced below without
            // a null check.
            if (type.Name != "EtherCATNode_Slave")
            {
                return;
            }

            // Obtains the metworklayer by going through the tree nodes hierarchy
            EtherCATNode_NIC root = m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;
            // Clear Textboxes
            TabSlaveOnline_PortA.Text = "";
            // The port boxes are cleared first, so that if the state switch below returns early
            // they stay blank rather than showing values from the previous slave.
            TabSlaveOnline_PortB.Text = "";
            TabSlaveOnline_PortC.Text = "";
            TabSlaveOnline_PortD.Text = "";

            // If every mailbox query fails, mailboxType stays 0. That has no CoE bit, so both
            // CoE-related tabs are removed below.
            UInt16 mailboxType = 0;
            UInt32 ret = 0;
            byte tryCount = 0;
            // Same retry pattern as the tab handler: at most 11 calls, 10 ms apart.
            do
            {
                ret = drabetix.aec_GetMailboxType(root.m_nicIndex, selNode.m_alias, selNode.m_position, ref mailboxType);
                if (ret != drabetix.EC_E_NOERROR)
                {
                    tryCount++;
                    System.Threading.Thread.Sleep(10);
                }
            } while (ret != drabetix.EC_E_NOERROR && tryCount < 11);

            // A failure is only logged. The method goes on with mailboxType still 0.
            if (ret != drabetix.EC_E_NOERROR)
            {
                ListViewItem errorMsg = new ListViewItem("Can not get slave " + string.Format("{0:D}", selNode.m_position) +
                    " (0x" + Convert.ToString((System.Int32)selNode.m_ID, 16).ToUpper() + ") current mailbox type!");
                errorMsg.ForeColor = System.Drawing.Color.Red;
                if (m_ListView != null)
                {
                    m_ListView.Items.Add(errorMsg);
                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                }
            }

            // The SDO tab is added when the slave has a CoE mailbox, is in PREOP, SAFEOP or OP, is
            // not shown yet and m_hideTab is not set. It is dropped when there is no CoE mailbox
            // or the slave is in INIT.
            if ((mailboxType & drabetix.EC_MBOX_TYPE_COE) != drabetix.EC_MBOX_TYPE_COE ||
                (selNode.m_currentState != drabetix.EC_STATE_PREOP && selNode.m_currentState != drabetix.EC_STATE_SAFEOP &&
                selNode.m_currentState != drabetix.EC_STATE_OPERATIONAL) ||
                TabSlave.TabPages.Contains(TabSlave_SDOInfor) || selNode.m_hideTab)
            {
                // Within the no-add branch, the SDO page is removed only for a missing CoE bit or
                // the INIT state. For example, a CoE slave in BOOTSTRAP, or a page that is already
                // present or hidden by m_hideTab, is left exactly as it is.
                if ((mailboxType & drabetix.EC_MBOX_TYPE_COE) != drabetix.EC_MBOX_TYPE_COE || selNode.m_currentState == drabetix.EC_STATE_INIT)
                    if (TabSlave.TabPages.Contains(TabSlave_SDOInfor))
                        TabSlave.TabPages.Remove(TabSlave_SDOInfor);
            }
            else
                TabSlave.TabPages.Add(TabSlave_SDOInfor);
            // The CoE page is added under the same rule as the SDO page: CoE mailbox, state PREOP,
            // SAFEOP or OP, not already present, and m_hideTab not set.
            if ((mailboxType & drabetix.EC_MBOX_TYPE_COE) == drabetix.EC_MBOX_TYPE_COE)
            {
                if (selNode.m_currentState == drabetix.EC_STATE_PREOP || selNode.m_currentState == drabetix.EC_STATE_SAFEOP ||
                    selNode.m_currentState == drabetix.EC_STATE_OPERATIONAL)
                {
                    if (!TabSlave.TabPages.Contains(TabSlave_CoEOnline) && !selNode.m_hideTab)
                        TabSlave.TabPages.Add(TabSlave_CoEOnline);
                }
            }
            // The removal rule mirrors the one for the SDO page: no CoE bit, or the slave is in
            // INIT.
            if ((mailboxType & drabetix.EC_MBOX_TYPE_COE) != drabetix.EC_MBOX_TYPE_COE || selNode.m_currentState == drabetix.EC_STATE_INIT)
                if (TabSlave.TabPages.Contains(TabSlave_CoEOnline))
                    TabSlave.TabPages.Remove(TabSlave_CoEOnline);

            // The tab decisions above used the cached m_currentState. The fresh state read here
            // only affects the display below. Up to 5 calls are made, 200 ms apart, so a failing
            // slave blocks the UI thread for about one second.
            tryCount = 0;
            do
            {
                // Passing selNode.m_currentState by ref stores the result directly in the shared
                // slave node, so other tabs see the new state.
                ret = drabetix.aec_GetDeviceState(root.m_nicIndex, selNode.m_alias, selNode.m_position, ref selNode.m_currentState);
                if (ret != drabetix.EC_E_NOERROR)
                {
                    tryCount++;
                    System.Threading.Thread.Sleep(200);
                }
            } while (ret != drabetix.EC_E_NOERROR && tryCount < 5);

            // On failure, the message is logged and the switch below shows whatever value
            // m_currentState now holds.
            if (ret != drabetix.EC_E_NOERROR)
            {
                ListViewItem errorMsg = new ListViewItem("Can not get slave " + string.Format("{0:D}", selNode.m_position) +
                    " (0x" + Convert.ToString((System.Int32)selNode.m_ID, 16).ToUpper() + ") current state!");
                errorMsg.ForeColor = System.Drawing.Color.Red;
                if (m_ListView != null)
                {
                    m_ListView.Items.Add(errorMsg);
                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                }
            }

            // Show state of slave
            switch (selNode.m_currentState)
            {
                // Maps the five EtherCAT states to display text. INIT, for example, shows as
                // "Init".
                case drabetix.EC_STATE_INIT:
                    TabSlaveOnline_CurrentState.Text = "Init";
                    break;
                case drabetix.EC_STATE_PREOP:
                    TabSlaveOnline_CurrentState.Text = "Pre-Op";
                    break;
                case drabetix.EC_STATE_BOOTSTRAP:
                    TabSlaveOnline_CurrentState.Text = "Boot";
                    break;
                case drabetix.EC_STATE_SAFEOP:
                    TabSlaveOnline_CurrentState.Text = "Safe-Op";
                    break;
                case drabetix.EC_STATE_OPERATIONAL:
                    TabSlaveOnline_CurrentState.Text = "Op";
                    break;
                // Any other value shows "UNKNOWN".
                default:
                    TabSlaveOnline_CurrentState.Text = "UNKNOWN";
                    // Returns before the buttons and ports are updated, so the port boxes stay
                    // blank from the clearing at the start.
                    return;
            }

            // The NIC's m_runFlag gates only the SafeOp and Op buttons. The Init, PreOp and Boot
            // buttons are not changed here.
            if (root.m_runFlag)
            {
                TabSlaveOnline_StateSafeOp.Enabled = true;
                TabSlaveOnline_StateOp.Enabled = true;
            }
            else
            {
                TabSlaveOnline_StateSafeOp.Enabled = false;
                TabSlaveOnline_StateOp.Enabled = false;
            }

            // Show port status
            if (selNode.m_aecSlave.ports0.link.link_up > 0)
            {
                // A closed loop takes priority in the text, while Enabled follows link_up alone.
                // For example, link_up 0 with loop_closed 1 shows "Loop closed" in a disabled box.
                if (selNode.m_aecSlave.ports0.link.loop_closed > 0)
                    TabSlaveOnline_PortA.Text = "Loop closed";
                else
                    TabSlaveOnline_PortA.Text = "Link up";
                TabSlaveOnline_PortA.Enabled = true;
            }
            else
            {
                if (selNode.m_aecSlave.ports0.link.loop_closed > 0)
                    TabSlaveOnline_PortA.Text = "Loop closed";
                else
                    TabSlaveOnline_PortA.Text = "Link down";
                TabSlaveOnline_PortA.Enabled = false;
            }

            // Port B repeats the port A logic using ports1.
            if (selNode.m_aecSlave.ports1.link.link_up > 0)
            {
                if (selNode.m_aecSlave.ports1.link.loop_closed > 0)
                    TabSlaveOnline_PortB.Text = "Loop closed";
                else
                    TabSlaveOnline_PortB.Text = "Link up";
                TabSlaveOnline_PortB.Enabled = true;
            }
            else
            {
                if (selNode.m_aecSlave.ports1.link.loop_closed > 0)
                    TabSlaveOnline_PortB.Text = "Loop closed";
                else
                    TabSlaveOnline_PortB.Text = "Link down";
                TabSlaveOnline_PortB.Enabled = false;
            }

            // Port C repeats the same logic using ports2.
            if (selNode.m_aecSlave.ports2.link.link_up > 0)
            {
                if (selNode.m_aecSlave.ports2.link.loop_closed > 0)
                    TabSlaveOnline_PortC.Text = "Loop closed";
                else
                    TabSlaveOnline_PortC.Text = "Link up";
                TabSlaveOnline_PortC.Enabled = true;
            }
            else
            {
                if (selNode.m_aecSlave.ports2.link.loop_closed > 0)
                    TabSlaveOnline_PortC.Text = "Loop closed";
                else
                    TabSlaveOnline_PortC.Text = "Link down";
                TabSlaveOnline_PortC.Enabled = false;
            }

            // Port D repeats the same logic using ports3.
            if (selNode.m_aecSlave.ports3.link.link_up > 0)
            {
                if (selNode.m_aecSlave.ports3.link.loop_closed > 0)
                    TabSlaveOnline_PortD.Text = "Loop closed";
                else
                    TabSlaveOnline_PortD.Text = "Link up";
                TabSlaveOnline_PortD.Enabled = true;
            }
            else
            {
                if (selNode.m_aecSlave.ports3.link.loop_closed > 0)
                    TabSlaveOnline_PortD.Text = "Loop closed";
                else
                    TabSlaveOnline_PortD.Text = "Link down";
                TabSlaveOnline_PortD.Enabled = false;
            }

            // When both C and D report a closed loop, their boxes and labels are hidden. The test
            // compares the displayed strings, so it depends on the exact "Loop closed" literal set
            // above.
            if (TabSlaveOnline_PortC.Text == "Loop closed" && TabSlaveOnline_PortD.Text == "Loop closed")
            {
                label24.Visible = false;
                label1.Visible = false;
                TabSlaveOnline_PortC.Visible = false;
                TabSlaveOnline_PortD.Visible = false;
            }
            else
            {
                label24.Visible = true;
                label1.Visible = true;
                TabSlaveOnline_PortC.Visible = true;
                TabSlaveOnline_PortD.Visible = true;
            }
        }

    }
}
