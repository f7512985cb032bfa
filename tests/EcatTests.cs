/*
 * Drives the EtherCAT configuration UI, ECATMain, end to end against the simulated network of the
 * drabetix library, and checks both what the UI shows and what the simulated slaves hold
 * afterwards. EcatHost builds a form around ECATMain and runs a 50 ms timer that answers modal
 * dialogs through its replaceable Answer delegate and records message-box texts in Boxes. Each
 * test creates a fresh host, calls Scan first so that NIC 0 and its three slaves exist, and then
 * calls private handlers by reflection. Tests then read results back either from controls or
 * directly from the native API. Tests that change slave EEPROM, aliases or SII data restore them
 * in finally blocks, and Dispose closes the device and raises the link so the next test starts
 * from the same network.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using EtherCATClassLibrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The host of 004's ECATMain as examples/Host's ecat mode builds it, on the simulated network of
    /// stubs/drabetix (NIC 0: 8DI/8DO slave, modular coupler, 2AI slave; NIC 1: nothing). Modal
    /// dialogs are answered by Answer; message boxes are closed and their texts kept in Boxes.
    /// </summary>
    sealed class EcatHost : IDisposable
    {
        /// <summary>
        /// Form, tree, list and panel are handed to ECATMain in the constructor, so the UI code
        /// draws into these controls.
        /// </summary>
        public Form Form = new Form { Width = 1000, Height = 720 };
        public TreeView Tree = new TreeView { Dock = DockStyle.Left, Width = 280, HideSelection = false };
        public ListView List = new ListView { Dock = DockStyle.Bottom, Height = 150, View = View.Details };
        public Panel Panel = new Panel { Dock = DockStyle.Fill };
        /// <summary>
        /// The UI under test; every test reaches its handlers and fields through Call and Get.
        /// </summary>
        public ECATMain Main = new ECATMain();
        /// <summary>
        /// Title and text of each message box closed by AnswerDialogs, in the order seen; tests
        /// search it for success or failure messages.
        /// </summary>
        public List<string> Boxes = new List<string>();
        /// <summary>
        /// Called for each visible dialog other than Form; returning true means the delegate
        /// handled it. The default handles nothing, so only message boxes are closed.
        /// </summary>
        public Func<Form, bool> Answer = f => false;
        /// <summary>
        /// Ticks inside the message loops of modal dialogs too, which is how a dialog opened by a
        /// synchronous handler call is answered without blocking the test.
        /// </summary>
        Timer watcher = new Timer { Interval = 50 };
        /// <summary>
        /// Captured before the constructor replaces it, so Dispose can put it back.
        /// </summary>
        readonly System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;

        /// <summary>
        /// Raises or drops the simulated link at a slave position; tests pass 0 for up to cut the
        /// network in front of that slave.
        /// </summary>
        [DllImport("drabetix.dll")]
        public static extern uint aecsim_SetLink(uint nic, ushort position, int up);

        public EcatHost()
        {
            // Panel is added first, so it is docked last and fills the space that Tree (left) and
            // List (bottom) leave.
            Form.Controls.Add(Panel);
            Form.Controls.Add(List);
            Form.Controls.Add(Tree);
            Main.m_TreeView = Tree;
            Main.m_ListView = List;
            Main.m_panelMain = Panel;
            Main.Parent = Form;
            // The root node must exist before ECATMain_Load and before Scan, which selects it.
            Main.EtherCATNode = new EtherCATNode_Root("EtherCAT");
            Main.SetESIPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ethercat_slave_files"));
            // Passes the form's bounds so ECATMain can size its own windows.
            Main.ECATMain_Setting(Form.Left, Form.Width, Form.Top, Form.Height);
            // Selecting a tree node is what switches the page shown in Panel; Select relies on
            // this handler.
            Tree.AfterSelect += Main.ECAT_Select;
            watcher.Tick += Watch;
            watcher.Start();
            // The form is shown before the context is switched and Load runs, so the control
            // behind ControlContext has a handle.
            Form.Show();
            // the firmware upgrade's worker reports to this thread, as to the program's UI thread
            System.Threading.SynchronizationContext.SetSynchronizationContext(new ControlContext(Form));
            // Load may post work to the message loop, so Pump gives it 100 ms to settle before a
            // test starts.
            Main.ECATMain_Load(null, EventArgs.Empty);
            Pump(100);
        }

        /// <summary>
        /// A timer does not tick again while its handler runs, so an answer that opens another
        /// dialog gets a second watcher for as long as it lasts.
        /// </summary>
        void Watch(object sender, EventArgs e)
        {
            // A snapshot is taken because answering dialogs opens and closes forms while the loop
            // runs.
            Form[] open = Application.OpenForms.Cast<Form>().ToArray();
            // Nothing is answered while a WaitForm is open, or when no form other than the host is
            // visible.
            if (open.Any(f => f is WaitForm) || !open.Any(f => f != Form && f.Visible))
                return;
            // The nested timer covers dialogs opened while an answer runs, for example a message
            // box raised by a scan confirmation. It is disposed once AnswerDialogs returns.
            Timer nested = new Timer { Interval = 50 };
            nested.Tick += Watch;
            nested.Start();
            try { AnswerDialogs(open); }
            finally { nested.Dispose(); }
        }

        void AnswerDialogs(Form[] open)
        {
            foreach (Form f in open)
            {
                // Answer sees each dialog first; a dialog it claims is skipped here, and dialogs
                // that are neither answered nor message boxes stay open.
                if (f == Form || !f.Visible || Answer(f))
                    continue;
                if (f.GetType().Name.Contains("MessageBox"))
                {
                    // The text is read from a private field by reflection; if the field is absent
                    // only the caption is recorded, as "caption: ".
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Boxes.Add(f.Text + ": " + (text == null ? "" : text.GetValue(f)));
                    // Clicking OK lets the box close as a user would; Close is the fallback for
                    // boxes without an OK button.
                    Button ok = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
                    if (ok != null)
                        ok.PerformClick();
                    else
                        f.Close();
                }
            }
        }

        public static void Pump(int ms)
        {
            // Runs the message loop at least once, sleeping 5 ms between passes, until ms
            // milliseconds have passed. Timers, posted work and dialog answers happen only during
            // these pumps.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); System.Threading.Thread.Sleep(5); } while (DateTime.Now < end);
        }

        /// <summary>Root menu "Scan/Refresh", confirming the adapters the dialog ticks.</summary>
        public void Scan()
        {
            // Replaces any earlier Answer. While the scan dialog is open, the watcher confirms it
            // through its OK handler and closes it, keeping the adapters the dialog ticked by
            // default.
            Answer = f =>
            {
                if (!(f is ECATformScanNIC)) return false;
                Call(f, "btScan_OK_Click", null, EventArgs.Empty);
                f.Close();
                return true;
            };
            // ECAT_Scan acts on the root, so the root is selected first.
            Tree.SelectedNode = Main.EtherCATNode;
            Main.ECAT_Scan(null, null);
            // Gives the scan time to finish building the NIC and slave nodes before the test reads
            // them.
            Pump(200);
        }

        /// <summary>Answers the next file dialog with path.</summary>
        public void FileDialogAnswer(string path)
        {
            Answer = f =>
            {
                // Matches the common file dialogs by type name. The file-name box is the drop-down
                // combo whose type name lacks "Dir", and the dialog is confirmed with whichever of
                // Save or Open it shows.
                if (!f.GetType().FullName.Contains("CommonDialog")) return false;
                ComboBox name = f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && !(c.GetType().Name.Contains("Dir")));
                name.Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                // Answers only once: resetting Answer leaves later dialogs, including a scan
                // dialog, unanswered unless a test sets Answer again.
                Answer = g => false;
                return true;
            };
        }

        /// <summary>
        /// Valid only after a scan has added a NIC under the root. After the firmware upgrade
        /// closes the NIC, the root is empty and this throws.
        /// </summary>
        public EtherCATNode_NIC Nic { get { return (EtherCATNode_NIC)Main.EtherCATNode.Nodes[0]; } }
        /// <summary>
        /// i is the slave's position in scan order: 0 is the 8DI/8DO slave, 1 the coupler and 2 the
        /// 2AI slave.
        /// </summary>
        public EtherCATNode_Slave Slave(int i) { return (EtherCATNode_Slave)Nic.Nodes[i]; }
        /// <summary>
        /// Joins the text of each ListView row with newlines so tests can search every logged
        /// message at once.
        /// </summary>
        public string Log { get { return string.Join("\n", List.Items.Cast<ListViewItem>().Select(i => i.Text)); } }

        /// <summary>
        /// Pages such as TabMaster and TabSlave are fields of ECATMain, read by name.
        /// </summary>
        public T Tab<T>(string name) { return Get<T>(Main, name); }

        public void Select(TreeNode node)
        {
            Tree.SelectedNode = node;
            // The AfterSelect handler swaps the page in Panel; pumping lets it fill the page
            // before the test reads it.
            Pump(100);
        }

        public static object Call(object o, string name, params object[] args)
        {
            // Finds an instance method of any visibility by name; pass null args for methods
            // without parameters, as ProcessData_Show is called.
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        public static T Get<T>(object o, string name)
        {
            // Reads an instance field of any visibility by name and casts it to T; a wrong name or
            // type throws.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static byte State(ushort position)
        {
            // Starts at 0, so a call that does not write state returns 0. Values follow the
            // EtherCAT AL states the tests expect: 1 Init, 2 Pre-Op, 4 Safe-Op, 8 Op.
            byte state = 0;
            drabetix.aec_GetDeviceState(0, 0, position, ref state);
            return state;
        }

        public void Dispose()
        {
            // The watcher is stopped first so no dialog is answered during teardown. The NICs are
            // closed and device 0 released before the simulated link is raised, leaving the next
            // test a fresh, linked network.
            watcher.Stop();
            Main.ECAT_CloseAllNic();
            drabetix.aec_CloseDevice(0);
            aecsim_SetLink(0, 0, 1);
            Form.Close();
            Pump(50);
            // Restores the context captured at construction, so the ControlContext does not
            // outlive this host.
            System.Threading.SynchronizationContext.SetSynchronizationContext(context);
        }
    }

    public class EcatTests
    {
        /// <summary>
        /// For example, Temp("fw.bin") gives "ecat-test-fw.bin" in the temp directory; the firmware
        /// test relies on that exact name.
        /// </summary>
        static string Temp(string name)
        {
            return Path.Combine(Path.GetTempPath(), "ecat-test-" + name);
        }

        [Fact]
        public void Scan_FindsEtherCatAdapterAndSlavesMatchedWithEsi()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                // Only NIC 0 has slaves, so the scan adds one NIC node; NIC 1 is not reported as
                // an EtherCAT network.
                Assert.Single(h.Main.EtherCATNode.Nodes);
                Assert.Contains("The NIC 0 (Simulated EtherCAT adapter) is an EtherCAT network", h.Log);
                Assert.DoesNotContain("NIC 1", h.Log);
                // Each slave is named from its ESI entry, followed by its alias in hex.
                Assert.Equal(new[] { "Sim 8DI/8DO (0x1)", "Sim modular coupler (0x2)", "Sim 2AI (0x3)" }, h.Nic.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The coupler gets 10 child nodes; later tests index them as slots, so Nodes[5] is
                // slot 6 and Nodes[7] is slot 8.
                Assert.Equal(10, h.Slave(1).Nodes.Count);
                Assert.True(h.Nic.m_runFlag);
                Assert.Empty(h.Boxes);
            }
        }

        [Fact]
        public void Rescan_ReadsTheNetworkAgain()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                // Suppresses the topology-change callback, so pulling the link does not open the
                // reopen dialog that the topology test expects.
                h.Nic.m_disable_cb_topoChange = true;
                // Cutting the link at position 2 leaves the first two slaves, so the rescan counts
                // 2.
                EcatHost.aecsim_SetLink(0, 2, 0);
                h.Select(h.Slave(1));
                EcatHost.Call(h.Main, "ECAT_NICReScan_Click", null, EventArgs.Empty);
                EcatHost.Pump(100);
                Assert.Equal(2, h.Nic.Nodes.Count);
                Assert.Equal(2u, h.Nic.m_slaveCount);
                Assert.True(h.Nic.m_runFlag);
            }
        }

        [Fact]
        public void StopAndStartCoE_LeaveAndEnterOp()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                h.Select(h.Nic);
                // Stopping CoE leaves Op: slave 1 is checked to be in Pre-Op (2), then back in Op
                // (8) after the restart.
                EcatHost.Call(h.Main, "ECAT_StopOP_Click", null, EventArgs.Empty);
                Assert.False(h.Nic.m_runFlag);
                Assert.Equal(2, EcatHost.State(1));
                Assert.Contains("Stop COE communication of NIC 0 successfully", h.Log);
                EcatHost.Call(h.Main, "ECAT_StartOP_Click", null, EventArgs.Empty);
                Assert.True(h.Nic.m_runFlag);
                Assert.Equal(8, EcatHost.State(1));
            }
        }

        [Fact]
        public void NicPage_ShowsAdapterAndSetsAllSlaveStates()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                h.Select(h.Nic);
                ECATUCTabMaster tab = h.Tab<ECATUCTabMaster>("TabMaster");
                Assert.Equal("Simulated EtherCAT adapter", EcatHost.Get<TextBox>(tab, "tb_Description").Text);
                Assert.Equal("02:00:00:00:00:01", EcatHost.Get<TextBox>(tab, "tb_MACAddress").Text);
                // The NIC page reports the three simulated slaves and the adapter's description
                // and MAC as the simulator defines them.
                Assert.Equal("3", EcatHost.Get<TextBox>(tab, "tb_SlaveCount").Text);
                EcatHost.Call(tab, "TabNICOnline_StatePreOp_Click", null, EventArgs.Empty);
                // The NIC-level state buttons apply to every slave, positions 0 to 2.
                Assert.Equal(new byte[] { 2, 2, 2 }, new[] { EcatHost.State(0), EcatHost.State(1), EcatHost.State(2) });
                EcatHost.Call(tab, "TabNICOnline_StateOp_Click", null, EventArgs.Empty);
                Assert.Equal("Op", EcatHost.Get<TextBox>(tab, "tb_CurrentState").Text);
                Assert.Equal(new byte[] { 8, 8, 8 }, new[] { EcatHost.State(0), EcatHost.State(1), EcatHost.State(2) });
            }
        }

        [Fact]
        public void CycleTime_SetsTheFrameRate()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                h.Select(h.Nic);
                ECATUCTabMaster tab = h.Tab<ECATUCTabMaster>("TabMaster");
                // A cycle time of 5 should give about 1000 / 5 = 200 frames per second. The
                // 100–210 range allows for timer jitter, and 1.5 s of pumping lets the rate
                // display update.
                EcatHost.Get<NumericUpDown>(tab, "tb_CycleTime").Value = 5;
                EcatHost.Call(tab, "bt_setCycleTime_Click", null, EventArgs.Empty);
                EcatHost.Pump(1500);
                double rate = Convert.ToDouble(EcatHost.Get<TextBox>(tab, "tb_FrameRate").Text);
                Assert.InRange(rate, 100, 210);
                Assert.Equal(5f, h.Nic.m_cycleTime);
            }
        }

        [Fact]
        public void FrameStatistics_CountAndReset()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                h.Select(h.Nic);
                ECATUCTabMaster tab = h.Tab<ECATUCTabMaster>("TabMaster");
                // About 1.2 s of cyclic traffic is expected to send well over 300 frames. Every
                // frame sent comes back, so the Tx and Rx counters match.
                EcatHost.Pump(1200);
                long before = Convert.ToInt64(EcatHost.Get<TextBox>(tab, "tb_TxFrame").Text);
                Assert.True(before > 300);
                Assert.Equal(before, Convert.ToInt64(EcatHost.Get<TextBox>(tab, "tb_RxFrame").Text));
                EcatHost.Call(tab, "bt_TransferReset_Click", null, EventArgs.Empty);
                EcatHost.Pump(700);
                // After the reset the counter starts again from zero, so 0.7 s later it is still
                // below the earlier count.
                Assert.True(Convert.ToInt64(EcatHost.Get<TextBox>(tab, "tb_TxFrame").Text) < before);
            }
        }

        /// <summary>Selects the slave and turns on the expert pages (Ctrl+Alt+P).</summary>
        static ECATUCTabSlave ExpertSlave(EcatHost h, int position)
        {
            h.Select(h.Slave(position));
            ECATUCTabSlave tab = h.Tab<ECATUCTabSlave>("TabSlave");
            // The page shows its expert pages only after this key combination, which tests reach
            // by calling the KeyDown handler directly.
            EcatHost.Call(tab, "ECATUCTabSlave_KeyDown", null, new KeyEventArgs(Keys.Control | Keys.Alt | Keys.P));
            return tab;
        }

        static ushort Alias(ushort position)
        {
            ushort alias = 0;
            // Reads the station alias at a position on device 0 and returns 0 if the call does not
            // write it.
            drabetix.aec_GetAliasByPosition(0, position, ref alias);
            return alias;
        }

        [Fact]
        public void SlaveInfo_ShowsIdentityAndChangesTheId()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                h.Select(h.Slave(0));
                ECATUCTabSlave tab = h.Tab<ECATUCTabSlave>("TabSlave");
                // The identity labels come from the slave and its ESI entry, and the vendor logo
                // has to load.
                Assert.Equal("Simulated vendor ( ID : 0x13FE )", EcatHost.Get<Label>(tab, "text_VendorName").Text);
                Assert.Equal("0x00051001", EcatHost.Get<Label>(tab, "text_ProductCode").Text);
                Assert.Equal("V01.00.00", EcatHost.Get<Label>(tab, "text_firmwareVersion").Text);
                Assert.NotNull(EcatHost.Get<PictureBox>(tab, "pb_vendor").Image);
                try
                {
                    EcatHost.Get<NumericUpDown>(tab, "nb_SetID").Value = 0x21;
                    // The sender passed is the page's own button, since the handler may look at
                    // which button raised it.
                    EcatHost.Call(tab, "bt_SetAlias_Click", EcatHost.Get<Button>(tab, "bt_SetID"), EventArgs.Empty);
                    Assert.Equal(0x21, Alias(0));
                    // The tree node is renamed with the new alias: 0x21 replaces 0x1.
                    Assert.Equal("Sim 8DI/8DO (0x21)", h.Slave(0).Text);
                    // The alias is changed behind the UI, so bt_GetAlias has to read it from the
                    // slave: 0x22 is shown in decimal as "34".
                    drabetix.aec_SetAliasByPosition(0, 0, 0x22, 0);
                    EcatHost.Call(tab, "bt_GetAlias_Click", EcatHost.Get<Button>(tab, "bt_GetAlias"), EventArgs.Empty);
                    Assert.Equal("34", EcatHost.Get<TextBox>(tab, "tb_GetAlias").Text);
                }
                finally
                {
                    // Puts alias 1 back so later tests see "Sim 8DI/8DO (0x1)".
                    drabetix.aec_SetAliasByPosition(0, 0, 1, 0);
                }
            }
        }

        [Fact]
        public void SlaveStates_FollowTheButtons()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                ECATUCTabSlave tab = ExpertSlave(h, 2);
                TextBox current = EcatHost.Get<TextBox>(tab, "TabSlaveOnline_CurrentState");
                // The state buttons act on the slave whose page is open, here position 2.
                EcatHost.Call(tab, "TabSlaveOnline_StateInit_Click", null, EventArgs.Empty);
                EcatHost.Pump(100);
                Assert.Equal(1, EcatHost.State(2));
                Assert.Equal("Init", current.Text);
                EcatHost.Call(tab, "TabSlaveOnline_StatePreOp_Click", null, EventArgs.Empty);
                // Pre-Op is requested first, since Safe-Op is reached from Pre-Op; the end state
                // is 4, shown as "Safe-Op".
                EcatHost.Call(tab, "TabSlaveOnline_StateSafeOp_Click", null, EventArgs.Empty);
                EcatHost.Pump(100);
                Assert.Equal(4, EcatHost.State(2));
                Assert.Equal("Safe-Op", current.Text);
                EcatHost.Call(tab, "TabSlaveOnline_StateOp_Click", null, EventArgs.Empty);
                EcatHost.Pump(100);
                Assert.Equal("Op", current.Text);
                // The simulated slave refuses Boot, so an error is logged and the slave stays in
                // Op (8).
                EcatHost.Call(tab, "TabSlaveOnline_StateBoot_Click", null, EventArgs.Empty);
                Assert.Contains("[Error] Can not set the state of slave to Boot", h.Log);
                Assert.Equal(8, EcatHost.State(2));
            }
        }

        [Fact]
        public void ProcessData_ListsSyncManagersAndPdos()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                ECATUCTabSlave tab = ExpertSlave(h, 0);
                EcatHost.Call(tab, "TabSlave_ProcessData_Show");
                ListView sm = EcatHost.Get<ListView>(tab, "lvSlaveProData_SM");
                // Column 1 holds each sync manager's size and column 2 its type. The two 128-byte
                // mailboxes come first, then 1 output byte and 3 input bytes.
                Assert.Equal(new[] { "128", "128", "1", "3" }, sm.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                Assert.Equal(new[] { "MbxOut", "MbxIn", "Outputs", "Inputs" }, sm.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
                ListView pdos = EcatHost.Get<ListView>(tab, "lvSlaveProData_PDOList");
                Assert.Equal(new[] { "0x1600", "0x1A00" }, pdos.Items.Cast<ListViewItem>().Select(i => i.Text));
                // The TxPDO 0x1A00 maps 3 entries.
                Assert.Equal("3", pdos.Items[1].SubItems[1].Text);
            }
        }

        [Fact]
        public void SdoEntry_DownloadAndUpload()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                ECATUCTabSlave tab = ExpertSlave(h, 0);
                EcatHost.Call(tab, "TabSlave_Online_Show");
                TabControl pages = EcatHost.Get<TabControl>(tab, "TabSlave");
                // The SDO dictionary tree is filled for the selected tab, so the SDO page is
                // selected and pumped before the tree is read.
                pages.SelectedTab = EcatHost.Get<TabPage>(tab, "TabSlave_SDOInfor");
                EcatHost.Pump(100);
                TreeView tree = EcatHost.Get<TreeView>(tab, "tvSlave_SDOInfor");
                // Object 0x8000 subindex 1 is a 2-byte entry, matching the 2-byte buffer used
                // below.
                EtherCATNode_SDO settings = tree.Nodes[0].Nodes.Cast<EtherCATNode_SDO>().Single(n => n.m_index == 0x8000);
                tree.SelectedNode = settings.Nodes.Cast<EtherCATNode_SDOEntry>().Single(n => n.m_subIndex == 1);
                TextBox value = EcatHost.Get<TextBox>(tab, "tabSDOEntryInfor_Value");
                value.Text = "1234";
                EcatHost.Call(tab, "tabSDOEntryInfor_DownLoad_Click", null, EventArgs.Empty);
                // len is both the buffer size passed in and the size returned, and the same 2
                // bytes are reused for the write.
                uint len = 2, abort = 0;
                IntPtr buf = Marshal.AllocHGlobal(2);
                drabetix.aec_GetSDOData(0, 0, 0, 0x8000, 1, ref len, ref abort, buf);
                Assert.Equal(1234, Marshal.ReadInt16(buf));
                // Writes 10 straight to the simulated slave, so the upload has to fetch it rather
                // than echo the UI's "1234".
                Marshal.WriteInt16(buf, 10);
                drabetix.aec_SetSDOData(0, 0, 0, 0x8000, 1, ref len, ref abort, buf);
                Marshal.FreeHGlobal(buf);
                value.Text = "";
                EcatHost.Call(tab, "tabSDOEntryInfor_Upload_Click", null, EventArgs.Empty);
                // The page may show the value in decimal or in hex, so each form it can take is
                // accepted.
                Assert.Contains(value.Text, new[] { "10", "0xA", "0x000A" });
                Assert.DoesNotContain("[Error]", h.Log);
            }
        }

        [Fact]
        public void Eeprom_UploadEditDownload()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                ECATUCTabSlave tab = ExpertSlave(h, 2);
                try
                {
                    EcatHost.Call(tab, "bt_SIIUpload_Click", null, EventArgs.Empty);
                    RichTextBox hex = EcatHost.Get<RichTextBox>(tab, "m_edtHex");
                    // The hex view holds the whole EEPROM: 2048 bytes, i.e. 1024 words, with the
                    // low byte of word n at byte 2n.
                    string[] bytes = hex.Text.Split(new[] { ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    Assert.Equal(2048, bytes.Length);
                    // The bytes AA 0A 00 00 read little-endian give vendor 0x00000AAA.
                    Assert.Equal(new[] { "AA", "0A", "00", "00" }, bytes.Skip(16).Take(4));   // vendor ID, word 8
                    bytes[8] = "07";                                                         // station alias, word 4
                    hex.Text = string.Join(" ", bytes);
                    // Downloading the edited text writes the EEPROM, and the slave then reports
                    // alias 7.
                    EcatHost.Call(tab, "bt_SIIDownload_Click", null, EventArgs.Empty);
                    Assert.Equal(7, Alias(2));
                }
                finally
                {
                    // Restores alias 3 at position 2, which the topology and ESI tests rely on.
                    drabetix.aec_SetAliasByPosition(0, 2, 3, 0);
                }
            }
        }

        [Fact]
        public void EscMemory_ReadAndWriteRegisters()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                ECATUCTabSlave tab = ExpertSlave(h, 2);
                // Offset and length are entered as hex text: 2 bytes from 0x0120.
                EcatHost.Get<TextBox>(tab, "tb_MemoryOffset").Text = "0120";
                EcatHost.Get<TextBox>(tab, "tb_MemoryLength").Text = "0002";
                EcatHost.Call(tab, "bt_MemoryReload_Click", null, EventArgs.Empty);
                DataGridView grid = EcatHost.Get<DataGridView>(tab, "dataGrid_Memory");
                Assert.Equal("0008", grid.Rows[0].Cells[3].Value);          // AL control: OP
                grid.Rows[0].Cells[3].Value = "0002";                       // request PREOP
                EcatHost.Call(tab, "bt_MemoryWrite_Click", null, EventArgs.Empty);
                EcatHost.Pump(100);
                // Writing 2 to the AL control register makes the slave go to Pre-Op, and the
                // online page follows.
                Assert.Equal(2, EcatHost.State(2));
                Assert.Equal("Pre-Op", EcatHost.Get<TextBox>(tab, "TabSlaveOnline_CurrentState").Text);
            }
        }

        [Fact]
        public void FirmwareUpgrade_SendsTheFileByFoeInBoot()
        {
            string file = Temp("fw.bin");
            // 6000 bytes of a repeating pattern (i * 7 truncated to a byte), large enough that the
            // transfer takes more than one FoE segment.
            byte[] firmware = Enumerable.Range(0, 6000).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(file, firmware);
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                h.Select(h.Slave(0));
                ECATUCTabSlave tab = h.Tab<ECATUCTabSlave>("TabSlave");
                EcatHost.Get<TextBox>(tab, "tb_FWFile").Text = file;
                // The handler runs the upgrade on a worker that reports back through the host's
                // ControlContext; the success message box is closed by the watcher.
                EcatHost.Call(tab, "bt_FWUpgrade_Click", null, EventArgs.Empty);
                Assert.Contains(h.Boxes, b => b.Contains("Firmware upgrade success"));
                Assert.Empty(h.Main.EtherCATNode.Nodes);                  // NIC closed for the rescan

                // The UI has closed the NIC, so the test opens device 0 itself to read the file
                // the simulated slave received.
                Assert.Equal(0u, drabetix.aec_OpenDevice(0, UIntPtr.Zero, false));
                // The FoE file name is the temp file's name without its directory, and the
                // 8000-byte buffer holds the whole 6000-byte image.
                drabetix.aec_foe_t foe = new drabetix.aec_foe_t { file_name = "ecat-test-fw.bin", buffer_size = 8000, buffer = Marshal.AllocHGlobal(8000) };
                Assert.Equal(0u, drabetix.aec_GetFoE(0, ref foe));
                byte[] back = new byte[foe.data_size];
                Marshal.Copy(foe.buffer, back, 0, back.Length);
                Marshal.FreeHGlobal(foe.buffer);
                Assert.Equal(firmware, back);
            }
        }

        static ushort InputWord(ushort position, ushort index, byte sub)
        {
            // Reads one 2-byte PDO entry of a slave into unmanaged memory and frees it before
            // returning the value.
            drabetix.aec_pdo_data_t[] data = { new drabetix.aec_pdo_data_t { Index = index, SubIndex = sub, DataLen = 2, pValue = Marshal.AllocHGlobal(2) } };
            drabetix.aec_GetPDOData(0, 0, position, data, 1);
            ushort value = (ushort)Marshal.ReadInt16(data[0].pValue);
            Marshal.FreeHGlobal(data[0].pValue);
            return value;
        }

        [Fact]
        public void PdoPage_ShowsTheModulePdo()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                h.Select(h.Slave(1).Nodes[5].Nodes[0]);                    // AI module in slot 6: its inputs
                ECATUCTabXDO tab = h.Tab<ECATUCTabXDO>("TabXDO");
                // Selecting a PDO node shows the XDO page in the panel instead of the slave page.
                Assert.Same(tab, h.Panel.Controls[0]);
                Assert.Equal("TxPDO", EcatHost.Get<ComboBox>(tab, "TabXDOInfor_Type").Text);
                Assert.Equal("0x1A05", EcatHost.Get<TextBox>(tab, "TabXDOInfor_Index").Text);
                Assert.Equal("8", EcatHost.Get<TextBox>(tab, "TabXDOInfor_EntryCount").Text);
                // 128 bits are 16 bytes of module inputs.
                Assert.Equal("128", EcatHost.Get<TextBox>(tab, "TabXDOInfor_BitLength").Text);
            }
        }

        [Fact]
        public void EntryValueAndTrend_WriteAnOutputAndPlotTheInputWiredToIt()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                // The same page object is reused for each entry node, so it can be fetched before
                // the entries are selected.
                ECATUCTabEntry tab = h.Tab<ECATUCTabEntry>("TabEntry");
                h.Select(h.Slave(1).Nodes[7].Nodes[0].Nodes[0]);          // AO module, slot 8: "AO 1"
                EcatHost.Get<TextBox>(tab, "TabEntryInfor_ValReadWrite").Text = "1000";
                EcatHost.Call(tab, "TabEntryInfor_RW_Click", null, EventArgs.Empty);
                EcatHost.Pump(50);
                // 0x6050 subindex 1 on the coupler is read straight from the process image,
                // showing that the output written by the page has reached the input wired to it.
                Assert.Equal(1000, InputWord(1, 0x6050, 1));                // AI 1 of slot 6 is wired to AO 1

                h.Select(h.Slave(1).Nodes[5].Nodes[0].Nodes[0]);          // AI module, slot 6: "AI 1"
                // Page 1 is the trend view; 1 s of pumping gives it time to sample the input
                // several times.
                EcatHost.Get<TabControl>(tab, "TabEntry").SelectedIndex = 1;
                EcatHost.Pump(1000);
                CydazoGraph trend = EcatHost.Get<CydazoGraph>(tab, "TabEntry_advTrend");
                Assert.Equal("1000", trend.YAxisValue);
                Assert.True(EcatHost.Get<List<float>>(trend, "m_values").Count >= 4);
                Assert.DoesNotContain("[Error]", h.Log);
            }
        }

        [Fact]
        public void TopologyChange_OpensTheErrorDialogWhichReopensTheNic()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                string dialog = null;
                // The earlier Answer, which confirms the scan dialog, is kept and called for every
                // other dialog, since reopening the NIC scans again.
                Func<Form, bool> scan = h.Answer;
                h.Answer = f =>
                {
                    ECATformErrReopen err = f as ECATformErrReopen;
                    if (err == null) return scan(f);
                    dialog = err.LinkState;
                    // Reopen is chosen, which closes the NIC and scans it again with the link
                    // still down.
                    EcatHost.Call(err, "bt_linkReopen_Click", null, EventArgs.Empty);
                    return true;
                };
                // The link stays down for the rest of the test; Dispose raises it again.
                EcatHost.aecsim_SetLink(0, 2, 0);                          // cable pulled in front of the 2AI slave
                EcatHost.Pump(1500);
                Assert.Contains("[Error] Slave ID: 0x0003 on NIC: 0 Link down! Please check!", h.Log);
                // 0x0003 is the alias of the 2AI slave at position 2, the first slave behind the
                // cut.
                Assert.Equal("Slave ID: 0x0003 on NIC: 0 link down! Close or Reopen!", dialog);
                Assert.Equal(2, h.Nic.Nodes.Count);                       // reopened and scanned again
                Assert.True(h.Nic.m_runFlag);
            }
        }

        [Fact]
        public void EsiMatching_NeedsVendorAndProductCode()
        {
            ArrayList esi = new ArrayList();
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ethercat_slave_files"), "*.xml"))
                Assert.True(new Xml().scanESI(ref esi, file));
            // Each entry is keyed as vendor:product in hex and sorted, so the order of files on
            // disk does not matter.
            Assert.Equal(new[] { "0AAA:00000201", "13FE:00051001", "13FE:00051002" },
                esi.Cast<EtherCATNode_ESI>().Select(e => string.Format("{0:X4}:{1:X8}", e.m_vendorID, e.m_productCode)).OrderBy(s => s));

            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                // The SII of position 2 is read so it can be changed and then restored.
                drabetix.aec_sii_t sii = new drabetix.aec_sii_t { slave_position = 2 };
                drabetix.aec_GetSII(0, ref sii);
                byte[] original = (byte[])sii.sii_words.Clone();
                try
                {
                    // sii_words is indexed by byte here: index 20 is the low byte of word 10.
                    // Changing it gives a product code that no ESI entry has.
                    sii.sii_words[20] = 0x99;                               // product code, word 10
                    drabetix.aec_SetSII(0, ref sii, 0);
                    h.Select(h.Nic);
                    EcatHost.Call(h.Main, "ECAT_NICReScan_Click", null, EventArgs.Empty);
                    EcatHost.Pump(100);
                    // With vendor and product code not matching, the slave is reported in a
                    // message box and named from its own SII, as "SIM-2AI", while the other slaves
                    // still match.
                    Assert.Contains(h.Boxes, b => b.Contains("Cannot find the ESI file of SIM-2AI(ID : 0x0003)"));
                    Assert.Equal("Sim 8DI/8DO (0x1)", h.Slave(0).Text);
                    Assert.Equal("SIM-2AI (0x3)", h.Slave(2).Text);
                }
                finally
                {
                    // Writes back the cloned original, since changing sii_words above changed the
                    // array inside sii.
                    sii.sii_words = original;
                    drabetix.aec_SetSII(0, ref sii, 0);
                }
            }
        }

        static string[][] Rows(DataGridView grid)
        {
            // Converts each cell value with Convert.ToString, which turns empty cells into "", so
            // grids can be compared as plain string arrays.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToArray();
        }

        [Fact]
        public void ExportEni_WritesEverySlaveWithItsIdentityAndProcessData()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                h.Select(h.Nic);
                // Deleted first, so the test cannot pass by loading a file left from an earlier
                // run.
                File.Delete(Temp("eni.xml"));
                h.FileDialogAnswer(Temp("eni.xml"));
                EcatHost.Call(h.Tab<ECATUCTabMaster>("TabMaster"), "bt_ENI_Click", null, EventArgs.Empty);
                XmlDocument eni = new XmlDocument();
                eni.Load(Temp("eni.xml"));
                XmlNodeList slaves = eni.SelectNodes("/EtherCATConfig/Config/Slave");
                Assert.Equal(new[] { "Sim 8DI/8DO", "Sim modular coupler", "Sim 2AI" }, slaves.Cast<XmlNode>().Select(s => s.SelectSingleNode("Info/Name").InnerText));
                // IDs are written in decimal: 0x13FE is 5118 and 0x0AAA is 2730.
                Assert.Equal(new[] { "5118", "5118", "2730" }, slaves.Cast<XmlNode>().Select(s => s.SelectSingleNode("Info/VendorId").InnerText));
                // 331778 is 0x00051002, the coupler's product code from the ESI set.
                Assert.Equal("331778", slaves[1].SelectSingleNode("Info/ProductCode").InnerText);
                // outputs then inputs, as the master maps them: the coupler's outputs follow the
                // 8DI/8DO slave's output byte, its inputs follow all 25 output bytes and 3 input bytes
                Assert.Equal((0x1A + 1) * 8, Convert.ToInt32(slaves[1].SelectSingleNode("ProcessData/Send/BitStart").InnerText));
                // 0x1A is 26: the send data starts at byte 27 (216 bits) and the receive data at
                // byte 54 (432 bits).
                Assert.Equal((0x1A + 25 + 3) * 8, Convert.ToInt32(slaves[1].SelectSingleNode("ProcessData/Recv/BitStart").InnerText));
                Assert.Equal(6, slaves[1].SelectNodes("ProcessData/RxPdo").Count);
                // The coupler, at position 1, is addressed by position in its init commands.
                Assert.Equal("1", slaves[1].SelectSingleNode("InitCmds/InitCmd[Comment='clear sms']/Adp").InnerText);
                Assert.EndsWith("000101000000", slaves[1].SelectSingleNode("InitCmds/InitCmd[Comment='Set fmmu 1 (inputs)']/Data").InnerText);
                // the cyclic frame: 25 output bytes, then 3 + 50 + 4 input bytes in a command placed after them
                XmlNodeList cmds = eni.SelectNodes("/EtherCATConfig/Config/Cyclic/Frame/Cmd");
                // The input command carries 3 + 50 + 4 = 57 bytes, after the 25-byte output
                // command.
                Assert.Equal(new[] { "25", "57" }, cmds.Cast<XmlNode>().Select(c => c.SelectSingleNode("DataLength").InnerText));
                Assert.Equal("53", cmds[1].SelectSingleNode("InputOffs").InnerText);
            }
        }

        [Fact]
        public void MappingTable_ListsMappedEntriesExportsAndImportsThem()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                h.Select(h.Nic);
                ECATUCTabMaster tab = h.Tab<ECATUCTabMaster>("TabMaster");
                // Page 1 is the mapping table, filled when it is shown.
                EcatHost.Get<TabControl>(tab, "TabMaster").SelectedIndex = 1;
                EcatHost.Pump(100);
                string[][] dos = Rows(EcatHost.Get<DataGridView>(tab, "dataGridView_RxPDOMapping_DO"));
                // The first five columns of the first DO row are checked: address, description and
                // three layout fields, as the simulator's mapping gives them.
                Assert.Equal(new[] { "0x0002", "DO0 ~ DO7 on SIM-DO8", "0", "1", "1" }, dos[0].Take(5));
                Assert.Equal(8, dos.Length);
                // Counts follow the mapped entries of the simulated slaves: 2 + 4 + 2 DI rows and
                // 8 + 8 AI rows.
                Assert.Equal(2 + 4 + 2, EcatHost.Get<DataGridView>(tab, "dataGridView_TxPDOMapping_DI").Rows.Count);
                Assert.Equal(8 + 8, EcatHost.Get<DataGridView>(tab, "dataGridView_TxPDOMapping_AI").Rows.Count);
                File.Delete(Temp("map.xml"));
                h.FileDialogAnswer(Temp("map.xml"));
                EcatHost.Call(tab, "bt_MappingTableXML_Click", null, EventArgs.Empty);
                XmlDocument map = new XmlDocument();
                map.Load(Temp("map.xml"));
                Assert.Equal("DO0 ~ DO7 on SIM-DO8", map.SelectSingleNode("/CFG_Offset/DO/Port0/Description").InnerText);
                // The export writes one Port element for each DO row, 8 in all.
                Assert.Equal(8, map.SelectSingleNode("/CFG_Offset/DO").ChildNodes.Count);
                // the import restores what was exported
                DataGridView ao = EcatHost.Get<DataGridView>(tab, "dataGridView_RxPDOMapping_AO");
                string[][] exported = Rows(ao);
                // One row is removed so the check proves the import rebuilt the grid rather than
                // leaving it untouched.
                ao.Rows.RemoveAt(0);
                h.FileDialogAnswer(Temp("map.xml"));
                EcatHost.Call(tab, "bt_ImportMappingTableXML_Click", null, EventArgs.Empty);
                Assert.Equal(exported, Rows(ao));
                Assert.DoesNotContain(h.Boxes, b => b.Contains("Fail"));
            }
        }

        [Fact]
        public void Topology_DrawsTheLineOfSlavesAndSavesIt()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                h.Select(h.Nic);
                ECATUCTabMaster tab = h.Tab<ECATUCTabMaster>("TabMaster");
                // Page 2 draws the topology, one PictureBox for each slave in m_devLab.
                EcatHost.Get<TabControl>(tab, "TabMaster").SelectedIndex = 2;
                EcatHost.Pump(100);
                PictureBox[] devices = EcatHost.Get<PictureBox[]>(tab, "m_devLab");
                Assert.Equal(3, devices.Length);
                // The slaves are drawn in a line from left to right in position order.
                Assert.True(devices[0].Left < devices[1].Left && devices[1].Left < devices[2].Left);
                File.Delete(Temp("topo.png"));
                h.FileDialogAnswer(Temp("topo.png"));
                EcatHost.Call(tab, "SaveTopology_Click", null, EventArgs.Empty);
                using (System.Drawing.Image png = System.Drawing.Image.FromFile(Temp("topo.png")))
                    Assert.True(png.Width > devices[2].Right);
            }
        }
    }
}
