/*
 * A WinForms form that drives EtherCAT network adapters through the drabetix native API and shows
 * them as a tree of NIC, slave, module, PDO and entry nodes under the root node EtherCATNode. The
 * host assigns m_TreeView, m_ListView, m_panelMain, Parent and EtherCATNode, then calls
 * ECATMain_Setting to build the detail tabs and ECATMain_Load to attach the root and initialise
 * the native resources. Selecting a node swaps the matching tab control into m_panelMain and
 * rebuilds the tree's context menu, which leads to scan, rescan, start, stop and close handlers.
 * Each of those first walks the selection up to the owning NIC by runtime type name. Native
 * callbacks arrive off the UI thread and are handed to Parent.BeginInvoke, which runs list
 * logging, tab updates and the topology dialog on the UI thread. m_nicSelected records which NIC
 * indexes are open with callbacks registered, and the cb_* arrays hold the delegates given to the
 * native side.
 */
using System.Collections;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;

namespace EtherCATClassLibrary
{
    /// <summary>
    /// Node kinds are told apart by comparing GetType().Name with exact class names, so a subclass
    /// of a node type matches none of the branches below.
    /// </summary>
    public class ECATMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sets the length of m_nicSelected and the range of the close loop in ECAT_NICScan_Click,
        /// and gives the limit of ten NICs under the root during a scan.
        /// </summary>
        const int MAX_NDIS_DEVICE_NUMBER =10;
        public System.Windows.Forms.TreeView m_TreeView;
        public System.Windows.Forms.ListView m_ListView;
        public System.Windows.Forms.Panel m_panelMain;
        /// <summary>
        /// Signature of ListDelegate, so a log line built on a callback thread can be posted to the
        /// UI thread with BeginInvoke.
        /// </summary>
        private delegate void myDelegate(string aString);
        /// <summary>
        /// Signature of ErrDlgDelegate; cbForTopoChange posts it through Parent.BeginInvoke with
        /// the NIC index, slave ID, match flag and topology state.
        /// </summary>
        private delegate  void ErrorDlgDelegate(uint Num, ushort Alias, bool match, drabetix.TOPOLOGY_STATE STATE);
        /// <summary>
        /// Hosting form. Every callback posts its work through Parent.BeginInvoke, and the scan and
        /// topology dialogs are placed relative to its bounds, so it must be set before a scan
        /// starts.
        /// </summary>
        public Form Parent;

        /// <summary>
        /// Geometry stored by ECATMain_Setting; half of each extent is added to the left and top
        /// offsets to give the point passed to the slave tab and the scan dialog.
        /// </summary>
        int m_Left;
        int m_Width;
        int m_Top;
        int m_Height;

        /// <summary>
        /// Root of the NIC tree, supplied by the host. ECATMain_Load adds it to m_TreeView, and
        /// aecOnlineInitNetwork receives it by ref.
        /// </summary>
        public EtherCATNode_Root EtherCATNode;
        /// <summary>
        /// Context menu for the selected node; ECATMain_TreeView_AfterSelect clears and disposes
        /// the old one and builds a new one on every selection.
        /// </summary>
        private ContextMenu menu_MainItem;
        private System.ComponentModel.IContainer components;
        private ImageList ECATImageList;
        /// <summary>
        /// Last highlighted node, so that Set_Node_BackColor can return it to normal colours before
        /// it highlights the new selection.
        /// </summary>
        private TreeNode pre_SelectedNode;
        private ECATUCTabSlave TabSlave;
        private ECATUCTabModule TabModule;
        private ECATUCTabXDO TabXDO;
        private ECATUCTabEntry TabEntry;
        private ECATUCTabMaster TabMaster;
        /// <summary>
        /// Scan dialog created anew on each scan; it fills the nodeNIC array and m_nicSelected that
        /// it receives.
        /// </summary>
        private ECATformScanNIC m_formScanNIC;
        /// <summary>
        /// One topology dialog per NIC index. The array gets a length equal to the adapter count
        /// from the last scan, so any index used here must be below that count.
        /// </summary>
        private ECATformErrReopen[] m_formErrReopen;
        /// <summary>
        /// Callback delegates handed to the native register calls, indexed by NIC index. Storing
        /// them in fields keeps them referenced, so the garbage collector cannot reclaim a delegate
        /// the native side may still call.
        /// </summary>
        private drabetix.CALLBACKFORDevState[] cb_devState;
        private drabetix.CALLBACKFORTopoChange[] cb_topoChange;
        private drabetix.CALLBACKFOREmergency[] cb_emergency;
        private drabetix.CALLBACKFORTransferStatus[] cb_transferstatus;
        /// <summary>
        /// Signature of UpdateState, posted by cbForDevStateChange to reach the UI thread.
        /// </summary>
        private delegate  void UpdateStateDelegate(uint NICIndex, ushort Alias, ushort Position, byte State);
        /// <summary>
        /// Signature of UpdateTransferStatus, posted by cbForTransferStatus with the counters of
        /// one NIC.
        /// </summary>
        private delegate  void UpdateTransferStatusDelegate(uint NICIndex, ulong TxCount, ulong RxCount, int FrameRates, uint corrupted, uint timeouts, uint unmatched);

        /// <summary>
        /// Number of ECAT images placed ahead of the host's images by BackupOriginalImageList.
        /// ECATMain_FormClosed and ECAT_CloseAllNic subtract it to restore node image indexes.
        /// </summary>
        private int originalImageListOffset;
        /// <summary>
        /// True at index n once NIC n has been opened and its callbacks registered. The scan loop
        /// closes every marked index, and a successful close clears the mark.
        /// </summary>
        private bool[] m_nicSelected;
        /// <summary>
        /// True only while ECATMain_TreeView_AfterSelect rebuilds the panel; the value is copied to
        /// TabXDO and TabEntry at the start and at the end of that method.
        /// </summary>
        private bool m_selectNodeOnChanged;

        /// <summary>
        /// Creates only the designer parts, which means the image list. The tab controls and
        /// m_nicSelected are created later by ECATMain_Setting.
        /// </summary>
        public ECATMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run after the host assigns m_TreeView and m_ListView and before ECATMain_Load or
        /// any selection. Each tab takes the view references only if they are non-null when this
        /// runs, so views assigned later never reach the tabs.
        /// </summary>
        public void ECATMain_Setting(int Left, int Width, int Top, int Height)
        {
            m_Left = Left;
            m_Width = Width;
            m_Top = Top;
            m_Height = Height;
            // Each tab is docked to fill, so it takes the whole of m_panelMain when added there.
            TabMaster = new ECATUCTabMaster();
            if (m_TreeView != null)
            {
                TabMaster.m_TreeView = m_TreeView;
            }
            if (m_ListView != null)
            {
                TabMaster.m_ListView = m_ListView;
            }
            TabMaster.Dock = DockStyle.Fill;

            TabSlave = new ECATUCTabSlave();
            // TabSlave calls back into this form through four slots: 0 full scan, 1 rescan of the
            // NIC, 2 stop CoE, 3 close the NIC. ErrDlgDelegate wires its dialog in the same order.
            TabSlave.ECATFunction[0] = new ECATUCTabSlave.ECATDelegate(ECAT_NICScan_Click);
            TabSlave.ECATFunction[1] = new ECATUCTabSlave.ECATDelegate(ECAT_NICReScan_Click);
            TabSlave.ECATFunction[2] = new ECATUCTabSlave.ECATDelegate(ECAT_StopOP_Click);
            TabSlave.ECATFunction[3] = new ECATUCTabSlave.ECATDelegate(ECAT_CloseNIC_Click);
            if (m_TreeView != null)
            {
                TabSlave.m_TreeView = m_TreeView;
            }
            if (m_ListView != null)
            {
                TabSlave.m_ListView = m_ListView;
            }
            TabSlave.Dock = DockStyle.Fill;

            TabModule = new ECATUCTabModule();
            if (m_TreeView != null)
            {
                TabModule.m_TreeView = m_TreeView;
            }
            if (m_ListView != null)
            {
                TabModule.m_ListView = m_ListView;
            }
            TabModule.Dock = DockStyle.Fill;

            TabXDO = new ECATUCTabXDO();
            if (m_TreeView != null)
            {
                TabXDO.m_TreeView = m_TreeView;
            }
            if (m_ListView != null)
            {
                TabXDO.m_ListView = m_ListView;
            }
            TabXDO.Dock = DockStyle.Fill;

            TabEntry = new ECATUCTabEntry();
            if (m_TreeView != null)
            {
                TabEntry.m_TreeView = m_TreeView;
            }
            if (m_ListView != null)
            {
                TabEntry.m_ListView = m_ListView;
            }
            TabEntry.Dock = DockStyle.Fill;

            // Holds one flag for each possible NIC index, 0 to 9; all start false, so a first scan
            // has nothing to close.
            m_nicSelected = new bool[(int)MAX_NDIS_DEVICE_NUMBER];

        }

        /// <summary>
        /// Needs a non-null SelectedNode. It resets the colours of the previous node and keeps the
        /// new node for the next call.
        /// </summary>
        private void Set_Node_BackColor()
        {
            if (pre_SelectedNode != null)
            {
                pre_SelectedNode.BackColor = Color.Transparent;
                pre_SelectedNode.ForeColor = Color.Black;
            }

            m_TreeView.SelectedNode.BackColor = Color.CornflowerBlue;
            m_TreeView.SelectedNode.ForeColor = Color.Transparent;
            pre_SelectedNode = m_TreeView.SelectedNode;
        }
        /// <summary>
        /// Runs as the tree's AfterSelect handler through ECAT_Select. StartOP, StopOP and
        /// ECAT_NICScanSpecificNIC_Click also call it directly to refresh the panel and menu after
        /// a state change. The arguments are never read. The branch for the selected node's type
        /// picks the tab, and for the root and NIC branches the context menu.
        /// </summary>
        private void ECATMain_TreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Set before any tab work and reset at the end, so TabXDO and TabEntry see true only
            // while a selection is being set up.
            m_selectNodeOnChanged = true;
            TabXDO.m_selectNodeOnChanged = m_selectNodeOnChanged;
            TabEntry.m_selectNodeOnChanged = m_selectNodeOnChanged;

            // The previous menu is emptied and disposed first, so a node type with no menu branch
            // (slave, PDO, entry) ends with no fresh menu built here.
            if (menu_MainItem != null)
            {
                menu_MainItem.MenuItems.Clear();
                menu_MainItem.Dispose();
                menu_MainItem = null;
            }
            Set_Node_BackColor();

            Type type = m_TreeView.SelectedNode.GetType();
        
            // Root node: the panel is left empty and the menu offers only a full scan.
            if (type.Name.Equals("EtherCATNode_Root"))
            {
                m_panelMain.Controls.Clear();
                m_panelMain.Visible = true;

                menu_MainItem = new System.Windows.Forms.ContextMenu();
                System.Windows.Forms.MenuItem menuItem1 = new System.Windows.Forms.MenuItem();
                menuItem1.Text = "Scan/Refresh";
                menuItem1.Click += new System.EventHandler(ECAT_NICScan_Click);

                menu_MainItem.MenuItems.Add(menuItem1);
                m_TreeView.ContextMenu = menu_MainItem;
            }
            else if (type.Name.Equals("EtherCATNode_NIC"))
            {
                // NIC node: shows TabMaster and builds a menu whose first item depends on
                // m_runFlag.
                m_panelMain.Controls.Clear();
                m_panelMain.Visible = true;
            
                m_panelMain.Controls.Add(TabMaster);
                EtherCATNode_NIC nodeNIC = m_TreeView.SelectedNode as EtherCATNode_NIC;
                m_panelMain.Controls.Add(TabMaster);
                TabMaster.TabMasterSetting();

                // A running NIC offers "Stop CoE" and a stopped one "Start CoE"; m_hideTab removes
                // that first item. ReScan, Expand All and Collapse All are always added.
                if (nodeNIC.m_runFlag == true)
                {
                    menu_MainItem = new ContextMenu();
                    if (nodeNIC.m_hideTab == false)
                    {
                        MenuItem menuItem = new MenuItem();
                        menuItem.Text = "Stop CoE";
                        menuItem.Click += new EventHandler(ECAT_StopOP_Click);
                        menu_MainItem.MenuItems.Add(menuItem);
                    }
                    MenuItem menuItem1 = new MenuItem();
                    menuItem1.Text = "ReScan";
                    menuItem1.Click += new EventHandler(ECAT_NICReScan_Click);
                    menu_MainItem.MenuItems.Add(menuItem1);
                    MenuItem menuItem2 = new MenuItem();
                    menuItem2.Text = "Expand All Node";
                    menuItem2.Click += new EventHandler(ExpandAll_Click);
                    menu_MainItem.MenuItems.Add(menuItem2);
                    MenuItem menuItem3 = new MenuItem();
                    menuItem3.Text = "Collapse All Node";
                    menuItem3.Click += new EventHandler(CollapseAll_Click);
                    menu_MainItem.MenuItems.Add(menuItem3);
                    m_TreeView.ContextMenu = menu_MainItem;
                }
                else
                {
                    menu_MainItem = new ContextMenu();
                    if (nodeNIC.m_hideTab==false)
                    {
                        MenuItem menuItem = new MenuItem();
                        menuItem.Text = "Start CoE";
                        menuItem.Click += new EventHandler(ECAT_StartOP_Click);
                        menu_MainItem.MenuItems.Add(menuItem);

                    }
                    MenuItem menuItem1 = new MenuItem();
                    menuItem1.Text = "ReScan";
                    menuItem1.Click += new EventHandler(ECAT_NICReScan_Click);
                    menu_MainItem.MenuItems.Add(menuItem1);
                    MenuItem menuItem2 = new MenuItem();
                    menuItem2.Text = "Expand All Node";
                    menuItem2.Click += new EventHandler(ExpandAll_Click);
                    menu_MainItem.MenuItems.Add(menuItem2);
                    MenuItem menuItem3 = new MenuItem();
                    menuItem3.Text = "Collapse All Node";
                    menuItem3.Click += new EventHandler(CollapseAll_Click);
                    menu_MainItem.MenuItems.Add(menuItem3);
                    m_TreeView.ContextMenu = menu_MainItem;
                }
            }
            else if (type.Name.Equals("EtherCATNode_Slave"))
            {
                // Slave node: its parent is its NIC. The slave tab gets the centre point of the
                // stored geometry; for example Left 100 and Width 800 give an x of 100 + 400 =
                // 500.
                EtherCATNode_NIC node = m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;
                EtherCATNode_Slave nodeSlave = m_TreeView.SelectedNode as EtherCATNode_Slave;

                TabSlave.selNode = nodeSlave;
                m_panelMain.Controls.Clear();
                m_panelMain.Visible = true;
                m_panelMain.Controls.Add(TabSlave);

                TabSlave.TabSlaveSetting(nodeSlave, m_Left + m_Width / 2, m_Top + m_Height / 2);

            }
            else if (type.Name.Equals("EtherCATNode_Module"))
            {
                m_panelMain.Controls.Clear();
                m_panelMain.Visible = true;
                m_panelMain.Controls.Add(TabModule);
                EtherCATNode_Slave nodeSlave = m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_Slave;
                EtherCATNode_NIC node = m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;
                EtherCATNode_Module nodeModule = m_TreeView.SelectedNode as EtherCATNode_Module;
                // Pages from the previously shown module are removed before TabModuleSetting fills
                // the control for this module.
                TabModule.TabModule.TabPages.Clear();
                TabModule.TabModuleSetting(nodeModule);
            }
            else if (type.Name.Equals("EtherCATNode_PDO"))
            {
                // Any exception while the PDO view is set up is caught and dropped; the panel
                // keeps whatever was added before the throw.
                try
                {
                    m_panelMain.Controls.Clear();
                    m_panelMain.Visible = true;
                    m_panelMain.Controls.Add(TabXDO);
                
                    EtherCATNode_PDO nodePDO = m_TreeView.SelectedNode as EtherCATNode_PDO;

                    TabXDO.TabXDOSetting(nodePDO);
                }
                catch { }
            }
            else if (type.Name.Equals("EtherCATNode_ModulePDO"))
            {
                // The module PDO branch has no try block, so exceptions from TabXDOSetting reach
                // the caller.
                m_panelMain.Controls.Clear();
                m_panelMain.Visible = true;
                m_panelMain.Controls.Add(TabXDO);
            
                EtherCATNode_ModulePDO nodePDO = m_TreeView.SelectedNode as EtherCATNode_ModulePDO;
                TabXDO.TabXDOSetting(nodePDO);
            }
            else if (type.Name.Equals("EtherCATNode_PDOEntry"))
            {
                try
                {
                    m_panelMain.Controls.Clear();
                    m_panelMain.Visible = true;
                    m_panelMain.Controls.Add(TabEntry);

                    EtherCATNode_NIC node = m_TreeView.SelectedNode.Parent.Parent.Parent as EtherCATNode_NIC;
                    // The two online calls run before EntrySetting receives the entry node; the
                    // module entry branch below uses the same order.
                    TabEntry.TabEntry_Online_Action();
                    TabEntry.TabEntry_Online_Show();

                    EtherCATNode_PDOEntry nodePDOEntry = m_TreeView.SelectedNode as EtherCATNode_PDOEntry;
                    TabEntry.EntrySetting(nodePDOEntry);
                }
                catch { }
            }
            else if (type.Name.Equals("EtherCATNode_ModulePDOEntry"))
            {
                m_panelMain.Controls.Clear();
                m_panelMain.Visible = true;
                m_panelMain.Controls.Add(TabEntry);

                TabEntry.TabEntry_Online_Action();
                TabEntry.TabEntry_Online_Show();
                EtherCATNode_ModulePDOEntry nodePDOEntry = m_TreeView.SelectedNode as EtherCATNode_ModulePDOEntry;
                TabEntry.EntrySetting(nodePDOEntry);
            }

            // Reset after the branch, so later changes made inside the tabs do not count as
            // selection-driven.
            m_selectNodeOnChanged = false;
            TabXDO.m_selectNodeOnChanged = m_selectNodeOnChanged;
            TabEntry.m_selectNodeOnChanged = m_selectNodeOnChanged;
        }

        /// <summary>
        /// Expands every node in the whole tree, not only the selected NIC.
        /// </summary>
        private void ExpandAll_Click(object sender, EventArgs e)
        {
            m_TreeView.ExpandAll();
        }

        /// <summary>
        /// Acts only when a NIC is selected and collapses just that NIC's subtree; any other
        /// selection makes it a no-op.
        /// </summary>
        private void CollapseAll_Click(object sender, EventArgs e)
        {
            Type type = m_TreeView.SelectedNode.GetType();
            if ("EtherCATNode_NIC" != type.Name)
            {
                return;
            }

            EtherCATNode_NIC theNIC = m_TreeView.SelectedNode as EtherCATNode_NIC;
            m_TreeView.SelectedNode = theNIC;
            m_TreeView.SelectedNode.Collapse();
        }

        /// <summary>
        /// Runs on the UI thread through BeginInvoke. It appends one red line and scrolls to it,
        /// and when m_ListView is null the text is dropped.
        /// </summary>
        private void ListDelegate(string aString)
        {
            ListViewItem dataItem = new ListViewItem(aString);
            dataItem.ForeColor = Color.Red;

            if (m_ListView != null)
            {
                m_ListView.Items.Add(dataItem);
                m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
            }
        }

        /// <summary>
        /// Runs on the UI thread, posted by cbForTopoChange. It stops CoE on the affected NIC,
        /// replaces any earlier dialog for that index, wires the dialog's four action slots to this
        /// form's handlers and shows it modally.
        /// </summary>
        private void ErrDlgDelegate(uint NICIndex, ushort Alias, bool match, drabetix.TOPOLOGY_STATE STATE)
        {
            // Selecting the matching NIC first matters because ECAT_StopOP_Click works on the
            // current selection; the dialog below also receives whatever node ends up selected.
            foreach (EtherCATNode_NIC node in EtherCATNode.Nodes)
            {
                if (node.m_nicIndex == NICIndex)
                {
                    m_TreeView.SelectedNode = node;
                    ECAT_StopOP_Click(null, null);

                }
            }

            // An earlier dialog for the same NIC is disposed before a new one takes its slot, so
            // each index holds at most one dialog.
            if ( m_formErrReopen[NICIndex] !=null)
            {
                m_formErrReopen[NICIndex].Dispose();
            }
            m_formErrReopen[NICIndex] = new ECATformErrReopen(NICIndex, Alias, match, STATE,m_TreeView.SelectedNode);
            m_formErrReopen[NICIndex].ECATFunction[0] = new ECATformErrReopen.ECATDelegate(ECAT_NICScan_Click);
            m_formErrReopen[NICIndex].ECATFunction[1] = new ECATformErrReopen.ECATDelegate(ECAT_NICReScan_Click);
            m_formErrReopen[NICIndex].ECATFunction[2] = new ECATformErrReopen.ECATDelegate(ECAT_StopOP_Click);
            m_formErrReopen[NICIndex].ECATFunction[3] = new ECATformErrReopen.ECATDelegate(ECAT_CloseNIC_Click);

            // If the new dialog already carries a result other than None, it is not configured or
            // shown.
            if (m_formErrReopen[NICIndex].DialogResult != DialogResult.None)
            {
                return;
            }

            // Exactly one of the three topology methods runs when STATE is link down, link up or
            // change. For any other state the dialog is shown without one.
            if (STATE == drabetix.TOPOLOGY_STATE.TOPO_LINKDOWN)
            {
                m_formErrReopen[NICIndex].TOPO_LINKDOWN(NICIndex, Alias);
            }

            if (STATE == drabetix.TOPOLOGY_STATE.TOPO_LINKUP)
            {
                m_formErrReopen[NICIndex].TOPO_LINKUP(NICIndex, Alias);
            }

            if (STATE == drabetix.TOPOLOGY_STATE.TOPO_CHANGE)
            {
                m_formErrReopen[NICIndex].TOPO_CHANGE(NICIndex, Alias, match);
            }
            m_formErrReopen[NICIndex].StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            // Centred on Parent. For example, Parent at Left 0 and Width 1000 with a 400-pixel
            // dialog puts the dialog at x = (1000 - 400) / 2 = 300.
            m_formErrReopen[NICIndex].Location = new System.Drawing.Point(Parent.Left + (Parent.Width - m_formErrReopen[NICIndex].Width) / 2, Parent.Top + (Parent.Height - m_formErrReopen[NICIndex].Height) / 2);
            
            m_formErrReopen[NICIndex].ShowDialog();
        }

        /// <summary>
        /// Called by native code, so it builds the text here and posts it to the UI thread. For
        /// Alias 0x12, Errorcode 0x8130, ErrorData1 0x10 and ErrorDataOther 0x44332211 the data
        /// part reads "10  11 22  33 44", lowest byte first.
        /// </summary>
        private void cbForEmergency(uint NICIndex, ushort Alias, ushort Position, ushort Errorcode, byte ErrorRegister, byte ErrorData1, UInt32 ErrorDataOther, IntPtr pObj)
        {
            myDelegate addLogLine = new myDelegate(ListDelegate);
            // Each field is zero-padded hex, four digits for the ID and the error code and two for
            // every data byte; only the NIC index is printed in decimal.
            Parent.BeginInvoke(addLogLine, new object[] { "[CoE - Emergency] Slave ID: 0x" + string.Format("{0:X4}", Alias) + " on NIC: " + string.Format("{0:D}", NICIndex) + " ErrorCode: 0x" + string.Format("{0:X4}", Errorcode) + " ErrorRegister: 0x" + string.Format("{0:X2}", ErrorRegister) + " Data: " + string.Format("{0:X2}", ErrorData1) + "  " + string.Format("{0:X2}", (ErrorDataOther & 0x000000FF)) + " " + string.Format("{0:X2}", (ErrorDataOther & 0x0000FF00) >> 8) + "  " + string.Format("{0:X2}", (ErrorDataOther & 0x00FF0000) >> 16) + " " + string.Format("{0:X2}", (ErrorDataOther & 0xFF000000) >> 24) });

            string errorString = "";
            // A second log line with the decoded text is posted only when
            // ErrorCode.EmergencyString returns any text.
            errorString = ErrorCode.EmergencyString(Errorcode, ErrorRegister, ErrorData1);
            if (errorString!="")
            {
                Parent.BeginInvoke(addLogLine, new object[] { "[CoE - Emergency] Emergency message : " + errorString });
            }

        }

        /// <summary>
        /// Native topology callback. It finds the NIC by index and returns at once if that NIC has
        /// topology handling disabled. It then looks up the slave at the reported position to get
        /// its ID, logs a message for the state and posts ErrDlgDelegate.
        /// </summary>
        private void cbForTopoChange(uint NICIndex, ushort position, drabetix.TOPOLOGY_STATE STATE, IntPtr pObj)
        {
            // Without a slave at the position, match stays false and the ID stays 0, so a
            // link-down message then shows "Slave ID: 0x0000".
            ushort matchAlias = 0x0000;
            bool match = false;
            foreach (EtherCATNode_NIC theNIC in EtherCATNode.Nodes)
            {
                if (NICIndex == theNIC.m_nicIndex)
                {
                    if (theNIC.m_disable_cb_topoChange == true)
                    {
                        return;
                    }
                    foreach (EtherCATNode_Slave slv in theNIC.Nodes)
                    {
                        // The first slave whose m_position equals the reported position supplies
                        // its m_ID; later slaves are not examined.
                        if (position == slv.m_position)
                        {
                            matchAlias = slv.m_ID;
                            match = true;
                            break;
                        }
                    }
                }
            }
            myDelegate myDelegate = new myDelegate(ListDelegate);
            // For a change, a known position is logged as an error for that slave and an unknown
            // one as a new slave.
            if (STATE == drabetix.TOPOLOGY_STATE.TOPO_CHANGE)
            {
                if (match == true)
                {
                    Parent.BeginInvoke(myDelegate, new object[] { "[Error] Slave ID: 0x" + string.Format("{0:X4}", matchAlias) + " on NIC: " + string.Format("{0:D}", NICIndex) + " Topology changed! Please check" });
                }
                else
                {
                    Parent.BeginInvoke(myDelegate, new object[] { "[Info] New slave found on NIC: " + string.Format("{0:D}", NICIndex) + " Topology changed! Please check" });
                }
            }
            else if (STATE == drabetix.TOPOLOGY_STATE.TOPO_LINKDOWN)
            {
                Parent.BeginInvoke(myDelegate, new object[] { "[Error] Slave ID: 0x" + string.Format("{0:X4}", matchAlias) + " on NIC: " + string.Format("{0:D}", NICIndex) + " Link down! Please check!" });
            }
            else if (STATE == drabetix.TOPOLOGY_STATE.TOPO_LINKUP)
            {
                Parent.BeginInvoke(myDelegate, new object[] { "[Info] New slave link up on NIC: " + string.Format("{0:D}", NICIndex) + " after down!" });
            }
            ErrorDlgDelegate errDlg = new ErrorDlgDelegate(ErrDlgDelegate);

            // The dialog is posted for every state, including one that produced no log line above.
            Parent.BeginInvoke(errDlg, new object[] {NICIndex, matchAlias, match, STATE});
        }
        /// <summary>
        /// Runs on the UI thread. A state change is passed to TabSlave only when the selected node
        /// is a slave whose parent NIC index and position both match; changes for other slaves are
        /// not shown.
        /// </summary>
        private void UpdateState(uint NICIndex, ushort Alias, ushort Position, byte State)
        {
            Type type = m_TreeView.SelectedNode.GetType();
            if ("EtherCATNode_Slave" == type.Name)
            {
                EtherCATNode_Slave nodeSlave = m_TreeView.SelectedNode as EtherCATNode_Slave;
                EtherCATNode_NIC nodeNIC = m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;
                if (nodeNIC.m_nicIndex == NICIndex &&
                  nodeSlave.m_position == Position)
                {
                    
                    TabSlave.StateChange(nodeSlave, State);
                }
            }


        }
        /// <summary>
        /// Native device-state callback. It only forwards its arguments to UpdateState on the UI
        /// thread; pvArg is not used.
        /// </summary>
        private void cbForDevStateChange(uint NICIndex, ushort Alias, ushort Position, byte State, IntPtr pvArg)
        {
            UpdateStateDelegate myDelegate = new UpdateStateDelegate(UpdateState);
            Parent.BeginInvoke(myDelegate, new object[] { NICIndex, Alias, Position, State });
        }


        /// <summary>
        /// Runs on the UI thread. The counters reach TabMaster only when the selected node is the
        /// NIC they belong to.
        /// </summary>
        private void UpdateTransferStatus(uint NICIndex, ulong TxCount, ulong RxCount, int FrameRates, uint corrupted, uint timeouts, uint unmatched)
        {
            Type type = m_TreeView.SelectedNode.GetType();
            if ("EtherCATNode_NIC" == type.Name)
            {
                EtherCATNode_NIC nodeNIC = m_TreeView.SelectedNode as EtherCATNode_NIC;
                if (nodeNIC.m_nicIndex == NICIndex)
                {

                    TabMaster.TransferStatusChange(nodeNIC, TxCount, RxCount, FrameRates, corrupted, timeouts, unmatched);
                }
            }


        }
        /// <summary>
        /// Native transfer-status callback. It forwards the counters of one NIC to
        /// UpdateTransferStatus through Parent.BeginInvoke.
        /// </summary>
        private void cbForTransferStatus(uint NICIndex, ulong TxCount, ulong RxCount, int FrameRates, uint corrupted, uint timeouts, uint unmatched, IntPtr pObj)
        {
            UpdateTransferStatusDelegate myDelegate = new UpdateTransferStatusDelegate(UpdateTransferStatus);
            Parent.BeginInvoke(myDelegate, new object[] { NICIndex, TxCount, RxCount, FrameRates, corrupted, timeouts, unmatched });
        }

        /// <summary>
        /// Full rescan. It clears the root, queries the adapter count and resizes the per-NIC
        /// arrays to it, the callback arrays only after it closes every NIC still marked open. It
        /// then shows the scan dialog.
        /// Afterwards it opens, registers and starts each NIC the dialog put into nodeNIC.
        /// </summary>
        private void ECAT_NICScan_Click(object sender, EventArgs e)
        {
            // The root is emptied before anything else, so every NIC node leaves the tree even if
            // the count query then fails.
            EtherCATNode.Nodes.Clear();
            uint Num = 0;
            // Num is the adapter count reported by the native layer, and it sizes every per-NIC
            // array created below.
            UInt32 ret = drabetix.aec_GetNumberOfNIC(ref Num);
            if (ret != 0)
            {
                ListViewItem dataItem = new ListViewItem("[Error] Failed to get the number of NIC! " + ErrorCode.APIErrorString(ret, false));
                dataItem.ForeColor = Color.Red;
                if (m_ListView != null)
                {
                    m_ListView.Items.Add(dataItem);
                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                }
                EtherCATNode.Nodes.Clear();
                return;
            }

            m_formErrReopen = null;
            // Earlier dialog references are dropped and not disposed; the new array has one empty
            // slot per adapter.
            m_formErrReopen = new ECATformErrReopen[Num];
            EtherCATNode_NIC[] nodeNIC = new EtherCATNode_NIC[Num];
            // The selected node's type is read once here. It later decides whether opened NICs are
            // added straight to the root or first detached from their current parent.
            Type type = m_TreeView.SelectedNode.GetType();
            if ("EtherCATNode_Root" == type.Name)
            {

                // With the root selected, every entry starts null and is filled by the scan
                // dialog.
                for (int i = 0; i < Num; i++)
                {
                    nodeNIC[i] = null;
                }
            }
            else
            {
                // Otherwise the selection moves up to its NIC for slave, PDO and PDO entry nodes;
                // other node types keep their selection.
                if ("EtherCATNode_Slave" == type.Name)
                {
                    m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent;
                }
                if ("EtherCATNode_PDO" == type.Name)
                {
                    m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent;
                }
                if ("EtherCATNode_PDOEntry" == type.Name)
                {
                    m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent.Parent;
                }

            }
            // Every index marked open goes through unregistering the four callbacks and closing. A
            // failed unregister is only logged and the remaining steps go ahead.
            for (uint NICIndex = 0; NICIndex < MAX_NDIS_DEVICE_NUMBER; NICIndex++)
            {
                if (m_nicSelected[NICIndex] == true)
                {
                    uint theNICIndex = NICIndex;
                    ret = drabetix.aec_UnRegCallBackDevState(theNICIndex);
                    if (ret != 0)
                    {
                        ListViewItem errItem = new ListViewItem("[Error] Failed to unregister the callback function for slave state! " + ErrorCode.APIErrorString(ret, false));
                        errItem.ForeColor = Color.Red;
                        if (m_ListView != null)
                        {
                            m_ListView.Items.Add(errItem);
                            m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                        }
                    }
                    ret = drabetix.aec_UnRegCallBackTransferStatus(theNICIndex);
                    if (ret != 0)
                    {
                        ListViewItem errItem = new ListViewItem("[Error] Failed to unregister the callback function for transfer status! " + ErrorCode.APIErrorString(ret, false));
                        errItem.ForeColor = Color.Red;
                        if (m_ListView != null)
                        {
                            m_ListView.Items.Add(errItem);
                            m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                        }
                    }
                    ret = drabetix.aec_UnRegCallBackEmergency(theNICIndex);
                    if (ret != 0)
                    {
                        ListViewItem errItem = new ListViewItem("[Error] Failed to unregister the callback function for emergency! " + ErrorCode.APIErrorString(ret, false));
                        errItem.ForeColor = Color.Red;
                        if (m_ListView != null)
                        {
                            m_ListView.Items.Add(errItem);
                            m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                        }
                    }
                    ret = drabetix.aec_UnRegCallBackTopoChange(theNICIndex);
                    if (ret != 0)
                    {
                        ListViewItem errItem = new ListViewItem("[Error] Failed to register the callback function for topology! " + ErrorCode.APIErrorString(ret, false));
                        errItem.ForeColor = Color.Red;
                        if (m_ListView != null)
                        {
                            m_ListView.Items.Add(errItem);
                            m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                        }
                    }
                    ret = drabetix.aec_CloseDevice(theNICIndex);
                    if (ret != 0)
                    {
                        ListViewItem errItem = new ListViewItem("[Error] Failed to close NIC " + string.Format("{0:D}", theNICIndex) + " ! " + ErrorCode.APIErrorString(ret, false));
                        errItem.ForeColor = Color.Red;
                        if (m_ListView != null)
                        {
                            m_ListView.Items.Add(errItem);
                            m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                        }

                        // A close failure ends the whole scan. Later NICs stay open, the dialog is
                        // not shown, m_formErrReopen stays resized and the callback arrays keep
                        // their delegates.
                        return;
                    }
                    // Cleared only after a successful close, so the mark goes on showing which
                    // devices are still open.
                    m_nicSelected[theNICIndex] = false;
                }
            }

            // Created here, after every close has unregistered the earlier delegates, so those
            // delegates stay referenced for as long as the native side could call them.
            cb_devState = new drabetix.CALLBACKFORDevState[Num];
            cb_topoChange = new drabetix.CALLBACKFORTopoChange[Num];
            cb_emergency = new drabetix.CALLBACKFOREmergency[Num];
            cb_transferstatus = new drabetix.CALLBACKFORTransferStatus[Num];
            // The dialog receives nodeNIC and m_nicSelected, the latter by ref, and puts the
            // chosen NIC nodes into nodeNIC.
            m_formScanNIC = new ECATformScanNIC(nodeNIC, ref m_nicSelected);
            m_formScanNIC.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            m_formScanNIC.Location = new System.Drawing.Point(Parent.Left + 100, Parent.Top+100);
            m_formScanNIC.ECATformScanNICSetting(m_ListView, Parent.Left + m_Width / 2, Parent.Top + m_Height / 2);
            m_formScanNIC.ShowDialog();
            // Set whether or not the dialog ends with OK.
            EtherCATNode.nicCount = Num;

            if (m_formScanNIC.DialogResult == DialogResult.OK)
            {

                // Stops at the first null entry. With Num 3 and only entry 0 filled, NIC 0 is
                // opened and the method returns at i = 1.
                for (int i = 0; i < Num; i++)
                {
                    if (nodeNIC[i] == null)
                    {
                        return;
                    }
                    if ("EtherCATNode_Root" == type.Name)
                    {
                        // Only with the root selected: if the root already holds ten or more NICs,
                        // the scan stops with a message.
                        if (EtherCATNode.Nodes.Count > ((int)MAX_NDIS_DEVICE_NUMBER) - 1)
                        {
                            MessageBox.Show("Can not open more project then ten!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                    }
                    uint theNICIndex = nodeNIC[i].m_nicIndex;
                    // A failed open shows a message box and clears the entry, and the loop goes on
                    // to the next entry.
                    ret = drabetix.aec_OpenDevice(theNICIndex, (UIntPtr)UIntPtr.Zero, false); 
                    if (ret != 0)
                    {
                        MessageBox.Show("[Error] Failed to open NIC " + string.Format("{0:D}", theNICIndex) + "! " + ErrorCode.APIErrorString(ret, nodeNIC[i].m_hideTab), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        nodeNIC[i] = null;
                    }
                    else
                    {
                        nodeNIC[i].m_listView_Msg = m_ListView;
                        // If network initialisation fails, the device is closed and every NIC node
                        // is removed from the root, including those added earlier in this loop,
                        // and the scan ends.
                        ret = nodeNIC[i].aecOnlineInitNetwork(ref EtherCATNode);
                        if (ret != 0)
                        {
                            drabetix.aec_CloseDevice(theNICIndex);
                            EtherCATNode.Nodes.Clear();
                            return;
                        }
                        // The callback arrays are indexed by the NIC's own index, not by i, so
                        // that index must be below Num.
                        cb_devState[theNICIndex] = new drabetix.CALLBACKFORDevState(this.cbForDevStateChange);
                        ret = drabetix.aec_RegCallBackDevState(theNICIndex, cb_devState[theNICIndex], IntPtr.Zero);
                        if (ret != 0)
                        {
                            ListViewItem errItem = new ListViewItem("[Error] Failed to register the callback function for slave state! " + ErrorCode.APIErrorString(ret, nodeNIC[i].m_hideTab));
                            errItem.ForeColor = Color.Red;
                            if (m_ListView != null)
                            {
                                m_ListView.Items.Add(errItem);
                                m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                            }
                        }
                        cb_transferstatus[theNICIndex] = new drabetix.CALLBACKFORTransferStatus(this.cbForTransferStatus);
                        ret = drabetix.aec_RegCallBackTransferStatus(theNICIndex, cb_transferstatus[theNICIndex], IntPtr.Zero);
                        if (ret != 0)
                        {
                            ListViewItem errItem = new ListViewItem("[Error] Failed to register the callback function for transfer status! " + ErrorCode.APIErrorString(ret, nodeNIC[i].m_hideTab));
                            errItem.ForeColor = Color.Red;
                            if (m_ListView != null)
                            {
                                m_ListView.Items.Add(errItem);
                                m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                            }
                        }

                        cb_emergency[theNICIndex] = new drabetix.CALLBACKFOREmergency(this.cbForEmergency);
                        ret = drabetix.aec_RegCallBackEmergency(theNICIndex, cb_emergency[theNICIndex], IntPtr.Zero);
                        if (ret != 0)
                        {
                            ListViewItem errItem = new ListViewItem("[Error] Failed to register the callback function for emergency! " + ErrorCode.APIErrorString(ret, nodeNIC[i].m_hideTab));
                            errItem.ForeColor = Color.Red;
                            if (m_ListView != null)
                            {
                                m_ListView.Items.Add(errItem);
                                m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                            }
                        }
                        cb_topoChange[theNICIndex] = new drabetix.CALLBACKFORTopoChange(this.cbForTopoChange);
                        ret = drabetix.aec_RegCallBackTopoChange(theNICIndex, cb_topoChange[theNICIndex], IntPtr.Zero);
                        if (ret != 0)
                        {
                            ListViewItem errItem = new ListViewItem("[Error] Failed to register the callback function for topology! " + ErrorCode.APIErrorString(ret, nodeNIC[i].m_hideTab));
                            errItem.ForeColor = Color.Red;
                            if (m_ListView != null)
                            {
                                m_ListView.Items.Add(errItem);
                                m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                            }
                        }

                        m_nicSelected[theNICIndex] = true;
                        // Label built from the index, for example NIC 2 becomes "NIC 2 (
                        // 0x60020000 )".
                        nodeNIC[i].Text = "NIC " + theNICIndex + " ( 0x60" + string.Format("{0:X2}", theNICIndex) + "0000 )";
                
                        // Turns topology handling on for this NIC, so cbForTopoChange no longer
                        // returns early for it.
                        nodeNIC[i].m_disable_cb_topoChange = false;

                        // With the root selected the node is added directly; otherwise it is first
                        // detached from any parent so it can be added under the root, and the root
                        // is then selected.
                        if ("EtherCATNode_Root" == type.Name)
                        {
                            EtherCATNode.Nodes.Add(nodeNIC[i]);
                        }
                        else
                        {
                            nodeNIC[i].Remove();
                            EtherCATNode.Nodes.Add(nodeNIC[i]);
                            m_TreeView.SelectedNode = EtherCATNode;
                        }
                        // Image 1 is used when the node is not selected and image 15 when it is;
                        // both carry the key "PCI.png" in ECATImageList.
                        nodeNIC[i].ImageIndex = 1;
                        nodeNIC[i].SelectedImageIndex = 15;

                        // Selecting the NIC matters because ECAT_StartOP_Click acts on the
                        // selected node; it starts CoE on this NIC right after opening.
                        m_TreeView.SelectedNode = nodeNIC[i];
                        m_TreeView.SelectedNode.Expand();
                        ECAT_StartOP_Click(null, null);

                    }
                }
            }
        }



        /// <summary>
        /// Acts only when the root is selected, and opens each NIC already under it through
        /// ECAT_NICScanSpecificNIC_Click.
        /// </summary>
        private void ECAT_NICScanAllNIC_Click(object sender, EventArgs e)
        {
            Type type = m_TreeView.SelectedNode.GetType();
            if ("EtherCATNode_Root" != type.Name)
            {
                return;
            }

            EtherCATNode_Root root = m_TreeView.SelectedNode as EtherCATNode_Root;

            foreach (EtherCATNode_NIC theNIC in root.Nodes)
            {
                ECAT_NICScanSpecificNIC_Click(theNIC, null);
            }

        }

        /// <summary>
        /// Opens one existing NIC node and registers its callbacks without clearing the tree. The
        /// NIC comes from the selection when sender is a MenuItem, or is sender itself when sender
        /// is a NIC node; any other sender leaves it null.
        /// </summary>
        private void ECAT_NICScanSpecificNIC_Click(object sender, EventArgs e)
        {
            EtherCATNode_NIC theNIC = null;

            if (sender.GetType().Name == "MenuItem")
            {
                theNIC = m_TreeView.SelectedNode as EtherCATNode_NIC;
            }
            else if (sender.GetType().Name == "EtherCATNode_NIC")
            {
                theNIC = sender as EtherCATNode_NIC;
            }

            uint theNICIndex = theNIC.m_nicIndex;
            uint ret = drabetix.aec_OpenDevice(theNICIndex, (UIntPtr)UIntPtr.Zero, false); 
            if (ret != 0)
            {
                MessageBox.Show("[Error] Failed to open NIC " + string.Format("{0:D}", theNICIndex) + "! " + ErrorCode.APIErrorString(ret, theNIC.m_hideTab), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {

                theNIC.m_listView_Msg = m_ListView;
                // The result of network initialisation is not checked here, so callback
                // registration always follows a successful open.
                theNIC.aecOnlineInitNetwork(ref EtherCATNode);


                // The cb_* arrays must already exist from an earlier scan, and the index must be
                // below their length.
                cb_devState[theNICIndex] = new drabetix.CALLBACKFORDevState(this.cbForDevStateChange);
                ret = drabetix.aec_RegCallBackDevState(theNICIndex, cb_devState[theNICIndex], IntPtr.Zero);
                if (ret != 0)
                {
                    ListViewItem errItem = new ListViewItem("[Error] Failed to register the callback function for slave state! " + ErrorCode.APIErrorString(ret, theNIC.m_hideTab));
                    errItem.ForeColor = Color.Red;
                    m_ListView.Items.Add(errItem);
                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                }
                cb_transferstatus[theNICIndex] = new drabetix.CALLBACKFORTransferStatus(this.cbForTransferStatus);
                ret = drabetix.aec_RegCallBackTransferStatus(theNICIndex, cb_transferstatus[theNICIndex], IntPtr.Zero);
                if (ret != 0)
                {
                    ListViewItem errItem = new ListViewItem("[Error] Failed to register the callback function for transfer status! " + ErrorCode.APIErrorString(ret, theNIC.m_hideTab));
                    errItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(errItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                }
                cb_emergency[theNICIndex] = new drabetix.CALLBACKFOREmergency(this.cbForEmergency);
                ret = drabetix.aec_RegCallBackEmergency(theNICIndex, cb_emergency[theNICIndex], IntPtr.Zero);
                if (ret != 0)
                {
                    ListViewItem errItem = new ListViewItem("[Error] Failed to register the callback function for emergency! " + ErrorCode.APIErrorString(ret, theNIC.m_hideTab));
                    errItem.ForeColor = Color.Red;
                    m_ListView.Items.Add(errItem);
                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                }
                cb_topoChange[theNICIndex] = new drabetix.CALLBACKFORTopoChange(this.cbForTopoChange);
                ret = drabetix.aec_RegCallBackTopoChange(theNICIndex, cb_topoChange[theNICIndex], IntPtr.Zero);
                if (ret != 0)
                {
                    ListViewItem errItem = new ListViewItem("[Error] Failed to register the callback function for topology! " + ErrorCode.APIErrorString(ret, theNIC.m_hideTab));
                    errItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(errItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                }
                // Marked open like in a full scan, so a later scan or ECAT_CloseAllNic will close
                // it.
                m_nicSelected[theNICIndex] = true;
                theNIC.Text = "NIC " + theNICIndex + " ( 0x60" + string.Format("{0:X2}", theNICIndex) + "0000 )";
       
                theNIC.m_disable_cb_topoChange = false;
                theNIC.ImageIndex = 1;
                theNIC.SelectedImageIndex = 1;
                m_TreeView.SelectedNode =  theNIC;
                m_TreeView.SelectedNode.ExpandAll();
                // The panel and menu are rebuilt directly; CoE is not started by this path.
                ECATMain_TreeView_AfterSelect(m_TreeView, null);

            }
        }
        /// <summary>
        /// Needs ECATMain_Setting to have run, because TabSlave is used here. The root is added
        /// only if absent, and ECATImageList becomes the tree's image list only when the tree has
        /// none.
        /// </summary>
        public void ECATMain_Load(object sender, System.EventArgs e)
        {

            if (m_TreeView.Nodes.Contains((TreeNode)EtherCATNode) == false)
            {
                m_TreeView.Nodes.Add((TreeNode)EtherCATNode);
            }
            if (m_TreeView.ImageList == null)
            {
                m_TreeView.ImageList = ECATImageList;
            }

            m_TreeView.SelectedNode = EtherCATNode;

            TabSlave.SetImage(ECATImageList);

            if (m_ListView != null)
            {
                // Adds a column spanning the list's width each time this runs.
                m_ListView.Columns.Add("Information", m_ListView.Width, System.Windows.Forms.HorizontalAlignment.Center);
            }
            // The native resource setup result 0x30300022 is accepted in the same way as 0; any
            // other nonzero code is logged.
            uint ret = drabetix.aec_InitResource();
            switch (ret)
            {
                case 0:
                    break;
                case 0x30300022:
                    break;
                default:
                    ListViewItem dataItem = new ListViewItem("[Error] Failed to List Network Devices  ! " + ErrorCode.APIErrorString(ret, false));
                    dataItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(dataItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                    break;
            }

        }

        /// <summary>
        /// Builds a new image list holding the ECAT images first and then the tree's current
        /// images. It shifts every node's indexes past the ECAT block and installs the new list,
        /// then returns the old list to the caller. The tree must already have an ImageList.
        /// </summary>
        public ImageList BackupOriginalImageList()
        {
            ImageList newImageList = new ImageList();
            ImageList originalImageList = m_TreeView.ImageList;

            foreach (Image image in ECATImageList.Images)
            {
                newImageList.Images.Add(image);
            }
            // The offset equals the ECAT image count; with 19 images a node at index 2 moves to
            // 21.
            originalImageListOffset = newImageList.Images.Count;
            foreach (Image image in m_TreeView.ImageList.Images)
            {
                newImageList.Images.Add(image);
            }

            m_TreeView.ImageList = newImageList;

            foreach (var node in AllNodeCollect(m_TreeView.Nodes))
            {

                // A negative index becomes the offset itself, which is the first of the host's
                // images; for example -1 becomes 19.
                if (node.SelectedImageIndex >= 0)
                    node.SelectedImageIndex += originalImageListOffset;
                else
                    node.SelectedImageIndex = originalImageListOffset;
                if (node.ImageIndex >= 0)
                    node.ImageIndex += originalImageListOffset;
                else
                    node.ImageIndex = originalImageListOffset;
            }

            return originalImageList;
        }
        /// <summary>
        /// Stores the path in the static Global.ESIPath, which every user of Global shares.
        /// </summary>
        public void SetESIPath(string path)
        {
            Global.ESIPath = path;
        }

        /// <summary>
        /// Full reopen of the selected NIC. The selection climbs to the NIC: one level for a slave,
        /// two for a module or PDO, three for a module PDO or PDO entry, four for a module PDO
        /// entry. The NIC is then stopped, closed, emptied, reinitialised, opened, registered and
        /// started.
        /// </summary>
        private void ECAT_NICReScan_Click(object sender, EventArgs e)
        {
            Type type = m_TreeView.SelectedNode.GetType();
            if ("EtherCATNode_Slave" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent;
            }
            else if ("EtherCATNode_Module" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent;
            }
            else if ("EtherCATNode_ModulePDO" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent.Parent;
            }
            else if ("EtherCATNode_ModulePDOEntry" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent.Parent.Parent;
            }
            else if ("EtherCATNode_PDO" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent;
            }
            else if ("EtherCATNode_PDOEntry" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent.Parent;
            }

            EtherCATNode_NIC theNIC = m_TreeView.SelectedNode as EtherCATNode_NIC;
            uint theNICIndex = theNIC.m_nicIndex;

           
            // Only the reference is dropped; the dialog is not disposed.
            if (m_formErrReopen[theNICIndex] != null)
            {
                m_formErrReopen[theNICIndex] = null;
            }

            // Both calls act on the selected NIC, which is why the selection is moved first. A
            // successful close selects the root, so the NIC is kept in theNIC and selected again
            // later.
            ECAT_StopOP_Click(null, null);
            ECAT_CloseNIC_Click(null, null);

            // The NIC's children are removed before aecOnlineReScanInit and the new open.
            theNIC.Nodes.Clear();
            theNIC.aecOnlineReScanInit();

            uint ret = drabetix.aec_OpenDevice(theNICIndex, (UIntPtr)UIntPtr.Zero, false); 
            if (ret != 0)
            {
                // If reopening fails, the NIC node is removed from the tree; its m_nicSelected
                // mark, cleared by a successful close, stays false.
                theNIC.Remove();
                MessageBox.Show("[Error] Failed to open NIC " + string.Format("{0:D}", theNICIndex) + "! " + ErrorCode.APIErrorString(ret, theNIC.m_hideTab), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                theNIC = null;
            }
            else
            {
                theNIC.m_listView_Msg = m_ListView;
                theNIC.aecOnlineInitNetwork(ref EtherCATNode);
                cb_devState[theNICIndex] = new drabetix.CALLBACKFORDevState(this.cbForDevStateChange);
                ret = drabetix.aec_RegCallBackDevState(theNICIndex, cb_devState[theNICIndex], IntPtr.Zero);
                if (ret != 0)
                {
                    ListViewItem errItem = new ListViewItem("[Error] Failed to register the callback function for slave state! " + ErrorCode.APIErrorString(ret, theNIC.m_hideTab));
                    errItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(errItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                }
                cb_transferstatus[theNICIndex] = new drabetix.CALLBACKFORTransferStatus(this.cbForTransferStatus);
                ret = drabetix.aec_RegCallBackTransferStatus(theNICIndex, cb_transferstatus[theNICIndex], IntPtr.Zero);
                if (ret != 0)
                {
                    ListViewItem errItem = new ListViewItem("[Error] Failed to register the callback function for transfer status! " + ErrorCode.APIErrorString(ret, theNIC.m_hideTab));
                    errItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(errItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                }
                cb_emergency[theNICIndex] = new drabetix.CALLBACKFOREmergency(this.cbForEmergency);
                ret = drabetix.aec_RegCallBackEmergency(theNICIndex, cb_emergency[theNICIndex], IntPtr.Zero);
                if (ret != 0)
                {
                    ListViewItem errItem = new ListViewItem("[Error] Failed to register the callback function for emergency! " + ErrorCode.APIErrorString(ret, theNIC.m_hideTab));
                    errItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(errItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                }
                cb_topoChange[theNICIndex] = new drabetix.CALLBACKFORTopoChange(this.cbForTopoChange);
                ret = drabetix.aec_RegCallBackTopoChange(theNICIndex, cb_topoChange[theNICIndex], IntPtr.Zero);
                if (ret != 0)
                {
                    ListViewItem errItem = new ListViewItem("[Error] Failed to register the callback function for topology! " + ErrorCode.APIErrorString(ret, theNIC.m_hideTab));
                    errItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(errItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                }
                m_nicSelected[theNICIndex] = true;
                theNIC.Text = "NIC " + theNICIndex + " ( 0x60" + string.Format("{0:X2}", theNICIndex) + "0000 )";
        
                theNIC.m_disable_cb_topoChange = false;
                theNIC.ImageIndex = 1;
                theNIC.SelectedImageIndex = 1;
                m_TreeView.SelectedNode = theNIC;
                m_TreeView.SelectedNode.Expand();
                // The NIC was selected on the line before, so CoE restarts on it.
                ECAT_StartOP_Click(null, null);
            }

        }
        /// <summary>
        /// Asks the native layer to rescan the selected NIC's devices without closing or reopening
        /// it. On success it only clears m_runFlag and logs; the tree and panel are not refreshed.
        /// </summary>
        private void ECAT_ReScanDevice_Click(object sender, EventArgs e)
        {
            Type type = m_TreeView.SelectedNode.GetType();
            if ("EtherCATNode_Slave" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent;
            }
            else if ("EtherCATNode_Module" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent;
            }
            else if ("EtherCATNode_ModulePDO" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent.Parent;
            }
            else if ("EtherCATNode_ModulePDOEntry" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent.Parent.Parent;
            }
            else if ("EtherCATNode_PDO" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent;
            }
            else if ("EtherCATNode_PDOEntry" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent.Parent;
            }

            EtherCATNode_NIC theNIC = m_TreeView.SelectedNode as EtherCATNode_NIC;
            uint theNICIndex = theNIC.m_nicIndex;
            uint ret = drabetix.aec_RescanDevice(theNICIndex);
            if (ret != 0)
            {
                ListViewItem errItem = new ListViewItem("[Error] Failed to rescan NIC " + string.Format("{0:D}", theNICIndex) + "! " + ErrorCode.APIErrorString(ret, theNIC.m_hideTab));
                errItem.ForeColor = Color.Red;
                if (m_ListView != null)
                {
                    m_ListView.Items.Add(errItem);
                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                }
            }
            else
            {
                theNIC.m_runFlag = false;
                if (m_ListView != null)
                {
                    m_ListView.Items.Add(new ListViewItem("[Info] Rescan NIC " + string.Format("{0:D}", theNICIndex) + " successfully!"));
                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                }
            }
        }

        /// <summary>
        /// Closes the NIC that owns the selection: it stops CoE if running, unregisters the four
        /// callbacks, logging failures, then closes the device. Any exception, such as a selection
        /// outside any NIC, which leaves theNIC null, is caught and ignored.
        /// </summary>
        private void ECAT_CloseNIC_Click(object sender, EventArgs e)
        {
            try
            {
                Type type = m_TreeView.SelectedNode.GetType();
                if ("EtherCATNode_Slave" == type.Name)
                {
                    m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent;
                }
                else if ("EtherCATNode_Module" == type.Name)
                {
                    m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent;
                }
                else if ("EtherCATNode_ModulePDO" == type.Name)
                {
                    m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent.Parent;
                }
                else if ("EtherCATNode_ModulePDOEntry" == type.Name)
                {
                    m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent.Parent.Parent;
                }
                else if ("EtherCATNode_PDO" == type.Name)
                {
                    m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent;
                }
                else if ("EtherCATNode_PDOEntry" == type.Name)
                {
                    m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent.Parent;
                }

                EtherCATNode_NIC theNIC = m_TreeView.SelectedNode as EtherCATNode_NIC;

                uint theNICIndex = theNIC.m_nicIndex;

                // Stop runs only for a running NIC, so closing an idle NIC skips straight to
                // unregistering.
                if (theNIC.m_runFlag == true)
                {
                    ECAT_StopOP_Click(null, null);
                }
                uint ret = drabetix.aec_UnRegCallBackDevState(theNICIndex);
                if (ret != 0)
                {
                    ListViewItem errItem = new ListViewItem("[Error] Failed to unregister the callback function for slave state! " + ErrorCode.APIErrorString(ret, theNIC.m_hideTab));
                    errItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(errItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                }
                ret = drabetix.aec_UnRegCallBackTopoChange(theNICIndex);
                if (ret != 0)
                {
                    ListViewItem errItem = new ListViewItem("[Error] Failed to register the callback function for topology! " + ErrorCode.APIErrorString(ret, theNIC.m_hideTab));
                    errItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(errItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                }
                ret = drabetix.aec_UnRegCallBackEmergency(theNICIndex);
                if (ret != 0)
                {
                    ListViewItem errItem = new ListViewItem("[Error] Failed to unregister the callback function for emergency! " + ErrorCode.APIErrorString(ret, theNIC.m_hideTab));
                    errItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(errItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                }
                ret = drabetix.aec_UnRegCallBackTransferStatus(theNICIndex);
                if (ret != 0)
                {
                    ListViewItem errItem = new ListViewItem("[Error] Failed to unregister the callback function for transfer status! " + ErrorCode.APIErrorString(ret, theNIC.m_hideTab));
                    errItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(errItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                }
                // A failed close logs and returns, so the m_nicSelected mark stays true and the
                // NIC stays selected.
                ret = drabetix.aec_CloseDevice(theNICIndex);
                if (ret != 0)
                {
                    ListViewItem errItem = new ListViewItem("[Error] Failed to close NIC " + string.Format("{0:D}", theNICIndex) + " ! " + ErrorCode.APIErrorString(ret, theNIC.m_hideTab));
                    errItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(errItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                    return;
                }
                m_nicSelected[theNICIndex] = false;
                // After a successful close the root is selected, which moves the selection away
                // from the closed NIC.
                m_TreeView.SelectedNode = EtherCATNode;
            }
            catch { }
        }
        /// <summary>
        /// Starts CoE on the NIC that owns the selection. An already running NIC returns at once.
        /// Cycle time and read timeout are set first, and either failing ends the call without
        /// starting. The PDO settings are then copied to unmanaged memory for aec_StartOpMode.
        /// </summary>
        private void ECAT_StartOP_Click(object sender, EventArgs e)
        {
            Type type = m_TreeView.SelectedNode.GetType();
            if ("EtherCATNode_Slave" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent;
            }
            else if ("EtherCATNode_Module" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent;
            }
            else if ("EtherCATNode_ModulePDO" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent.Parent;
            }
            else if ("EtherCATNode_ModulePDOEntry" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent.Parent.Parent;
            }
            else if ("EtherCATNode_PDO" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent;
            }
            else if ("EtherCATNode_PDOEntry" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent.Parent;
            }

            EtherCATNode_NIC theNIC = m_TreeView.SelectedNode as EtherCATNode_NIC;

            if (theNIC.m_runFlag == true)
            {
                return;
            }
            uint ret = drabetix.aec_SetFrequence(theNIC.m_nicIndex, theNIC.m_cycleTime);
            if (ret != 0)
            {
                ListViewItem errItem = new ListViewItem("[Error] Failed to set the cycle time of NIC " + string.Format("{0:D}", theNIC.m_nicIndex) + " ! " + ErrorCode.APIErrorString(ret, theNIC.m_hideTab));
                errItem.ForeColor = Color.Red;
                if (m_ListView != null)
                {
                    m_ListView.Items.Add(errItem);
                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                }
                return;
            }

            ret = drabetix.aec_SetReadFileTimeout(theNIC.m_nicIndex, theNIC.m_readFileTimeout);
            if (ret != 0)
            {
                ListViewItem errItem = new ListViewItem("[Error] Failed to set the read file timeout of " + string.Format("{0:D}", theNIC.m_nicIndex) + " ! " + ErrorCode.APIErrorString(ret, theNIC.m_hideTab));
                errItem.ForeColor = Color.Red;
                if (m_ListView != null)
                {
                    m_ListView.Items.Add(errItem);
                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                }
                return;
            }

            // The settings list is copied into a typed array, one cast per element.
            drabetix.aec_pdo_Setting_t[] setting = new drabetix.aec_pdo_Setting_t[theNIC.m_pdoSettingList.Count];
            int i;
            for (i = 0; i < theNIC.m_pdoSettingList.Count; i++)
            {
                setting[i] = (drabetix.aec_pdo_Setting_t)(theNIC.m_pdoSettingList[i]);
            }
            // The block is entry size times count. For example 3 entries of 16 bytes need 48
            // bytes, with entry i written at offset 16 * i.
            int size = Marshal.SizeOf(typeof(drabetix.aec_pdo_Setting_t)) * theNIC.m_pdoSettingList.Count;
            IntPtr setting_ptr = Marshal.AllocHGlobal(size);

            for (i = 0; i < setting.Length; i++)
            {
                IntPtr aPointer = new IntPtr(setting_ptr.ToInt64() + i * Marshal.SizeOf(typeof(drabetix.aec_pdo_Setting_t)));
                Marshal.StructureToPtr(setting[i], aPointer, false);
            }
            // With no settings the zero-size block is freed at once, and IntPtr.Zero with a count
            // of 0 goes to the native call.
            if (theNIC.m_pdoSettingList.Count == 0)
            {
                Marshal.FreeHGlobal(setting_ptr);
                setting_ptr = IntPtr.Zero;
            }

            ret = drabetix.aec_StartOpMode(theNIC.m_nicIndex, setting_ptr,
                                         theNIC.m_pdoSettingList.Count,
                                         false);

            // On failure the block is freed and the method returns, so m_runFlag stays false.
            if (ret != 0)
            {
                ListViewItem errItem = new ListViewItem("[Error] Failed to start COE communication of NIC " + string.Format("{0:D}", theNIC.m_nicIndex) + " ! " + ErrorCode.APIErrorString(ret, theNIC.m_hideTab));
                errItem.ForeColor = Color.Red;
                if (m_ListView != null)
                {
                    m_ListView.Items.Add(errItem);
                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                }
                Marshal.FreeHGlobal(setting_ptr);
                setting_ptr = IntPtr.Zero;
                return;
            }
            else
            {
                if (m_ListView != null)
                {
                    m_ListView.Items.Add(new ListViewItem("[Info] Start COE communication of NIC " + string.Format("{0:D}", theNIC.m_nicIndex) + " successfully!"));
                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                }
            }

            // On success the block is released only when settings were present, since the empty
            // case was freed above.
            if (theNIC.m_pdoSettingList.Count != 0)
            {
                Marshal.DestroyStructure(setting_ptr, typeof(drabetix.aec_pdo_Setting_t));
                Marshal.FreeHGlobal(setting_ptr);
                setting_ptr = IntPtr.Zero;
            }

            // The flag is set only after a successful start, and the refresh below then builds the
            // "Stop CoE" menu.
            theNIC.m_runFlag = true;

            TabMaster.StateStart();

            TabSlave.StateStart();

            ECATMain_TreeView_AfterSelect(null, null);

        }
        /// <summary>
        /// Writes the structures one after another into a single unmanaged block by pointer
        /// arithmetic, giving the same layout that StartOP builds. The caller owns the returned
        /// block and must free it with Marshal.FreeHGlobal.
        /// </summary>
        unsafe IntPtr MarshalArray(ref drabetix.aec_pdo_Setting_t[] inputOP)
        {
            int iStructSize = Marshal.SizeOf(typeof(drabetix.aec_pdo_Setting_t));
            int iTotalBytes = iStructSize * inputOP.Length;
            IntPtr iptrMemory = Marshal.AllocHGlobal(iTotalBytes);
            byte* pData = (byte*)iptrMemory.ToPointer();            
            for (int i = 0; i < inputOP.Length; i++)
            {
                IntPtr iptrOffSet = new IntPtr(pData);
                Marshal.StructureToPtr(inputOP[i], iptrOffSet, false);
                pData += iStructSize;
            }
            return iptrMemory;  
        }
        /// <summary>
        /// Stops CoE on the NIC that owns the selection; a NIC that is not running returns at once.
        /// On failure it logs and returns with m_runFlag still true. On success it clears the flag,
        /// stops both tabs and refreshes the panel so the menu offers "Start CoE".
        /// </summary>
        private void ECAT_StopOP_Click(object sender, EventArgs e)
        {
            Type type = m_TreeView.SelectedNode.GetType();
            if ("EtherCATNode_Slave" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent;
            }
            else if ("EtherCATNode_Module" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent;
            }
            else if ("EtherCATNode_ModulePDO" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent.Parent;
            }
            else if ("EtherCATNode_ModulePDOEntry" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent.Parent.Parent;
            }
            else if ("EtherCATNode_PDO" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent;
            }
            else if ("EtherCATNode_PDOEntry" == type.Name)
            {
                m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent.Parent;
            }

            EtherCATNode_NIC theNIC = m_TreeView.SelectedNode as EtherCATNode_NIC;
            if (theNIC.m_runFlag == false)
            {
                
                return;
            }
            uint ret = drabetix.aec_StopOpMode(theNIC.m_nicIndex);
            if (ret != 0)
            {
                ListViewItem errItem = new ListViewItem("[Error] Failed stop COE communication of NIC " + string.Format("{0:D}", theNIC.m_nicIndex) + " ! " + ErrorCode.APIErrorString(ret, theNIC.m_hideTab));
                errItem.ForeColor = Color.Red;
                if (m_ListView != null)
                {
                    m_ListView.Items.Add(errItem);
                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                }
                return;
            }
            else
            {
                theNIC.m_runFlag = false;

                TabMaster.StateStop();

                TabSlave.StateStop();
                if (m_ListView != null)
                {
                    m_ListView.Items.Add(new ListViewItem("[Info] Stop COE communication of NIC " + string.Format("{0:D}", theNIC.m_nicIndex) + " successfully!"));
                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                }
            }

            ECATMain_TreeView_AfterSelect(null, null);

        }

        /// <summary>
        /// Runs through ECAT_Closed. It first takes the image offset away from every node, then
        /// handles only the NIC that owns the selection: every slave is set to INIT and the NIC is
        /// stopped and closed. If the selection is the root, theNIC is null, the exception is
        /// caught, and no NIC is stopped.
        /// </summary>
        private void ECATMain_FormClosed(object sender, EventArgs e)
        {
            try
            {
                foreach (var node in AllNodeCollect(m_TreeView.Nodes))
                {

                    // Only indexes at or above the offset are lowered; with an offset of 19, index
                    // 21 becomes 2 and index 5 is left unchanged.
                    if (node.SelectedImageIndex >= originalImageListOffset)
                        node.SelectedImageIndex -= originalImageListOffset;
                    if (node.ImageIndex >= originalImageListOffset)
                        node.ImageIndex -= originalImageListOffset;
                }


                Type type = m_TreeView.SelectedNode.GetType();
                if ("EtherCATNode_Slave" == type.Name)
                {
                    m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent;
                }
                else if ("EtherCATNode_Module" == type.Name)
                {
                    m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent;
                }
                else if ("EtherCATNode_ModulePDO" == type.Name)
                {
                    m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent.Parent;
                }
                else if ("EtherCATNode_ModulePDOEntry" == type.Name)
                {
                    m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent.Parent.Parent;
                }
                else if ("EtherCATNode_PDO" == type.Name)
                {
                    m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent;
                }
                else if ("EtherCATNode_PDOEntry" == type.Name)
                {
                    m_TreeView.SelectedNode = m_TreeView.SelectedNode.Parent.Parent.Parent;
                }

                EtherCATNode_NIC theNIC = m_TreeView.SelectedNode as EtherCATNode_NIC;
                
                // Positions 0 to m_slaveCount - 1 are set to INIT one at a time, and the return
                // codes are not checked.
                for (uint i = 0; i < theNIC.m_slaveCount; i++)
                    drabetix.aec_SetDeviceState(theNIC.m_nicIndex, 0, (ushort)i, (byte)drabetix.StateCode.AEC_SLAVE_STATE_INIT);

                ECAT_StopOP_Click(null, null);
                ECAT_CloseNIC_Click(null, null);
            }
            catch { }
        }


        /// <summary>
        /// Public entry points so the host can wire its own tree and form events to this form's
        /// handlers.
        /// </summary>
        public void ECAT_Select(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            ECATMain_TreeView_AfterSelect(sender, e);
        }
        public void ECAT_Scan(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // The event arguments are ignored; a full scan runs against the current selection.
            ECAT_NICScan_Click(null, null);
        }
        public void ECAT_Closed(object sender, System.EventArgs e)
        {
            ECATMain_FormClosed(sender, e);
        }
        /// <summary>
        /// For every NIC in the tree, all slaves are set to INIT. Only a running NIC is stopped.
        /// Unregistering and closing happen after a successful stop or for an open NIC that is not
        /// running, and a close failure moves on to the next node.
        /// </summary>
        public void ECAT_CloseAllNic()
        {
            // Walks every node in depth-first order, lowering image indexes that are at or above
            // the offset along the way.
            foreach (var node in AllNodeCollect(m_TreeView.Nodes))
            {

                if (node.SelectedImageIndex >= originalImageListOffset)
                    node.SelectedImageIndex -= originalImageListOffset;
                if (node.ImageIndex >= originalImageListOffset)
                    node.ImageIndex -= originalImageListOffset;
                if (node is EtherCATNode_NIC)
                {
                    System.Windows.Forms.ListViewItem dataItem;
                    EtherCATNode_NIC theNIC = node as EtherCATNode_NIC;
                    // Slaves are set to INIT by position before the NIC is stopped, and the
                    // results are ignored.
                    for (uint i = 0; i < theNIC.m_slaveCount; i++)
                    {
                        drabetix.aec_SetDeviceState(theNIC.m_nicIndex, 0, (ushort)i, (byte)drabetix.StateCode.AEC_SLAVE_STATE_INIT);
                    }

                    if (theNIC.m_runFlag == true)
                    {
                        uint ret2 = drabetix.aec_StopOpMode(theNIC.m_nicIndex);
                        if (ret2 != 0)
                        {
                            ListViewItem errItem = new ListViewItem("[Error] Failed stop COE communication of NIC " + string.Format("{0:D}", theNIC.m_nicIndex) + " ! " + ErrorCode.APIErrorString(ret2, theNIC.m_hideTab));
                            errItem.ForeColor = Color.Red;
                            if (m_ListView != null)
                            {
                                m_ListView.Items.Add(errItem);
                                m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                            }
                        }
                        else
                        {
                            theNIC.m_runFlag = false;

                            TabMaster.StateStop();

                            TabSlave.StateStop();
                            if (m_ListView != null)
                            {
                                m_ListView.Items.Add(new ListViewItem("[Info] Stop COE communication of NIC " + string.Format("{0:D}", theNIC.m_nicIndex) + " successfully!"));
                                m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                            }
                        }
                    }
                    // Covers a NIC stopped just above or one that was idle but open; a NIC whose
                    // stop failed is still running and is skipped.
                    if (theNIC.m_runFlag == false && m_nicSelected[theNIC.m_nicIndex] == true)
                    {
                        {
                            uint theNICIndex = theNIC.m_nicIndex;
                            uint ret2 = drabetix.aec_UnRegCallBackDevState(theNICIndex);
                            if (ret2 != 0)
                            {
                                dataItem = new ListViewItem("[Error] Failed to unregister the callback function for slave state! " + ErrorCode.APIErrorString(ret2, theNIC.m_hideTab));
                                dataItem.ForeColor = Color.Red;
                                if (m_ListView != null)
                                {
                                    m_ListView.Items.Add(dataItem);
                                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                }
                            }
                            ret2 = drabetix.aec_UnRegCallBackTopoChange(theNICIndex);
                            if (ret2 != 0)
                            {
                                dataItem = new ListViewItem("[Error] Failed to register the callback function for topology! " + ErrorCode.APIErrorString(ret2, theNIC.m_hideTab));
                                dataItem.ForeColor = Color.Red;
                                if (m_ListView != null)
                                {
                                    m_ListView.Items.Add(dataItem);
                                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                }
                            }
                            ret2 = drabetix.aec_UnRegCallBackEmergency(theNICIndex);
                            if (ret2 != 0)
                            {
                                dataItem = new ListViewItem("[Error] Failed to unregister the callback function for emergency! " + ErrorCode.APIErrorString(ret2, theNIC.m_hideTab));
                                dataItem.ForeColor = Color.Red;
                                if (m_ListView != null)
                                {
                                    m_ListView.Items.Add(dataItem);
                                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                }
                            }
                            ret2 = drabetix.aec_UnRegCallBackTransferStatus(theNICIndex);
                            if (ret2 != 0)
                            {
                                dataItem = new ListViewItem("[Error] Failed to unregister the callback function for transfer status! " + ErrorCode.APIErrorString(ret2, theNIC.m_hideTab));
                                dataItem.ForeColor = Color.Red;
                                if (m_ListView != null)
                                {
                                    m_ListView.Items.Add(dataItem);
                                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                }
                            }
                            ret2 = drabetix.aec_CloseDevice(theNICIndex);
                            if (ret2 != 0)
                            {
                                dataItem = new ListViewItem("[Error] Failed to close NIC " + string.Format("{0:D}", theNICIndex) + " ! " + ErrorCode.APIErrorString(ret2, theNIC.m_hideTab));
                                dataItem.ForeColor = Color.Red;
                                if (m_ListView != null)
                                {
                                    m_ListView.Items.Add(dataItem);
                                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                }
                                // A close failure skips clearing the mark, so this index stays
                                // recorded as open.
                                continue;
                            }

                            m_nicSelected[theNICIndex] = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Lazy pre-order traversal: each node is yielded before its descendants, so a root with
        /// NIC 0 (slaves A, B) and NIC 1 gives root, NIC 0, A, B, NIC 1.
        /// </summary>
        private IEnumerable<System.Windows.Forms.TreeNode> AllNodeCollect(System.Windows.Forms.TreeNodeCollection nodes)
        {
            foreach (System.Windows.Forms.TreeNode node in nodes)
            {

                yield return node;


                foreach (System.Windows.Forms.TreeNode child in AllNodeCollect(node.Nodes))
                    yield return child;

            }
        }

        /// <summary>
        /// Disposes the designer container, and with it the image list, only for an explicit
        /// dispose; the base class handles the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills ECATImageList with 19 entries of 16 by 16 pixels and gives each index a key. Both
        /// 1 and 15 carry "PCI.png", the two indexes the scan gives NIC nodes. The count of 19
        /// becomes originalImageListOffset when BackupOriginalImageList runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ECATMain));
            this.ECATImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // ECATImageList
            // 
            // The image stream is not shipped: 19 blank placeholder images stand in for it.
            for (int i = 0; i < 19; i++)
                this.ECATImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.ECATImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ECATImageList.Images.SetKeyName(0, "resource12.png");
            this.ECATImageList.Images.SetKeyName(1, "PCI.png");
            this.ECATImageList.Images.SetKeyName(2, "1.png");
            this.ECATImageList.Images.SetKeyName(3, "resource17.png");
            this.ECATImageList.Images.SetKeyName(4, "resource18.png");
            this.ECATImageList.Images.SetKeyName(5, "2.png");
            this.ECATImageList.Images.SetKeyName(6, "resource20.png");
            this.ECATImageList.Images.SetKeyName(7, "resource21.png");
            this.ECATImageList.Images.SetKeyName(8, "resource22.png");
            this.ECATImageList.Images.SetKeyName(9, "resource23.png");
            this.ECATImageList.Images.SetKeyName(10, "resource24.png");
            this.ECATImageList.Images.SetKeyName(11, "resource25.png");
            this.ECATImageList.Images.SetKeyName(12, "resource13.png");
            this.ECATImageList.Images.SetKeyName(13, "resource14.png");
            this.ECATImageList.Images.SetKeyName(14, "resource19.png");
            this.ECATImageList.Images.SetKeyName(15, "PCI.png");
            this.ECATImageList.Images.SetKeyName(16, "3.png");
            this.ECATImageList.Images.SetKeyName(17, "5.png");
            this.ECATImageList.Images.SetKeyName(18, "4.png");
            // 
            // ECATMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "ECATMain";
            this.Text = "ECATMain";
            this.ResumeLayout(false);
        }
    }
}
