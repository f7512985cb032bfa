/*
 * Exercises the module pages of the modular coupler at position 1 and the CoE, SDO information and
 * advanced-settings views of single slaves, all through the EcatHost host. Each UI test scans the
 * bus, seeds module settings with SetCfg, opens a page with Page or SlavePage, and checks that the
 * controls show those values. It then edits the controls, clicks with Click, and reads the result
 * back over SDO with Cfg or from the first RxPDO with Output. Cfg and SetCfg always write the
 * module selector 0x217F:01 before touching 0x2180+channel, so no test depends on the selector
 * state another left behind.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EtherCATClassLibrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 004's module pages (ECATUCTabModule) on the modular coupler of stubs/drabetix (position 1,
    /// slots 1-10: DO8, DO16, DO32, DI16, DI32, AI, AI universal, AO, AO 16 bit, counter) and the
    /// CoE views of ECATUCTabSlave, driven through the host of EcatTests. Module settings live in
    /// 0x2180+channel of the module chosen in 0x217F:01 (slot - 1), as the pages address them.
    /// </summary>
    public class EcatModuleTests
    {
        const ushort Mdp = 1;

        /// <summary>
        /// Reads an SDO value of size bytes into an 8-byte buffer that is zeroed first, so bytes
        /// beyond len stay 0. The low size bytes are then masked out, for example size 2 keeps v
        /// &amp; 0xFFFF. A nonzero return code fails the test.
        /// </summary>
        static uint Sdo(ushort pos, uint index, uint sub, int size)
        {
            IntPtr p = Marshal.AllocHGlobal(8);
            Marshal.WriteInt64(p, 0);
            uint len = (uint)size, abort = 0;
            uint ret = drabetix.aec_GetSDOData(0, 0, pos, index, sub, ref len, ref abort, p);
            long v = Marshal.ReadInt64(p);
            Marshal.FreeHGlobal(p);
            Assert.Equal(0u, ret);
            return (uint)(v & (size == 4 ? 0xFFFFFFFFL : (1L << (8 * size)) - 1));
        }

        /// <summary>
        /// The value is written as a 64-bit integer and len tells the call to take size bytes from
        /// the buffer. On a little-endian host those are the value's low bytes, so value 0x81 with
        /// size 1 sends the byte 0x81.
        /// </summary>
        static void SetSdo(ushort pos, uint index, uint sub, uint value, int size)
        {
            IntPtr p = Marshal.AllocHGlobal(8);
            Marshal.WriteInt64(p, value);
            uint len = (uint)size, abort = 0;
            uint ret = drabetix.aec_SetSDOData(0, 0, pos, index, sub, ref len, ref abort, p);
            Marshal.FreeHGlobal(p);
            Assert.Equal(0u, ret);
        }

        /// <summary>
        /// The selector takes the 0-based slot, then the module's channel object is read. For
        /// example, slot 4 and channel 1 write 3 to 0x217F:01 and read 0x2181.
        /// </summary>
        static uint Cfg(int slot, int ch, uint sub, int size = 2)
        {
            SetSdo(Mdp, 0x217F, 1, (uint)(slot - 1), 1);
            return Sdo(Mdp, (uint)(0x2180 + ch), sub, size);
        }

        /// <summary>
        /// The selector is written on every call, so each SetCfg addresses its own slot even when
        /// calls for different slots are interleaved.
        /// </summary>
        static void SetCfg(int slot, int ch, uint sub, uint value, int size = 2)
        {
            SetSdo(Mdp, 0x217F, 1, (uint)(slot - 1), 1);
            SetSdo(Mdp, (uint)(0x2180 + ch), sub, value, size);
        }

        /// <summary>Selects the module in slot (1-based) and returns the module panel.</summary>
        static ECATUCTabModule Page(EcatHost h, int slot)
        {
            // The module nodes sit under the coupler's node in slot order, so slot 1 is Nodes[0].
            h.Select(h.Slave(Mdp).Nodes[slot - 1]);
            return h.Tab<ECATUCTabModule>("TabModule");
        }

        static T F<T>(object o, string name) { return EcatHost.Get<T>(o, name); }

        /// <summary>A click as the user makes it: the control's Click event.</summary>
        static void Click(Control c)
        {
            // OnClick is protected, so it is invoked through reflection; this runs the page's
            // Click handlers without needing a visible window. The 50 ms pump lets messages and
            // boxes that the handler posted be processed before the test asserts.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
            EcatHost.Pump(50);
        }

        static void Click(object page, string control) { Click(F<Control>(page, control)); }

        static string Output(EtherCATNode_Module module, int entry)
        {
            // Only the first RxPDO of the module is read, and entry is the index of the PDO entry
            // within it; ReadValue returns the value as a decimal string.
            return ((EtherCATNode_ModulePDOEntry)((EtherCATNode_ModulePDO)module.m_RxPdoNodeList[0]).m_pdoEntryNodeList[entry]).ReadValue();
        }

        [Fact]
        public void ModuleEntry_SignedByteReadsAndWritesNegative()
        {
            // A bare entry with an 8-bit length is enough to check the conversion helpers without
            // a bus. The byte 0xFF read as SINT must give "-1", and "-1" written as SINT must give
            // back 0xFF.
            EtherCATNode_ModulePDOEntry entry = new EtherCATNode_ModulePDOEntry();
            entry.m_bitLength = 8;
            IntPtr p = Marshal.AllocHGlobal(1);
            Marshal.WriteByte(p, 0xFF);
            Assert.Equal("-1", entry.GetReturnValueString(p, "SINT"));
            Marshal.FreeHGlobal(p);
            Assert.Equal(new byte[] { 0xFF }, entry.GetWriteValue("-1", "SINT"));
        }

        [Fact]
        public void DI16Page_ReadsAndWritesInvertAndFilter()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                // The invert mask of channel 0 is 0x05 (bits 0 and 2) and of channel 1 is 0x80
                // (bit 7 of the second byte, that is input 15). Filter low is sub 3 = 7 and filter
                // high is sub 4 = 9.
                SetCfg(4, 0, 2, 0x05); SetCfg(4, 1, 2, 0x80); SetCfg(4, 0, 3, 7); SetCfg(4, 0, 4, 9);
                ECATUCTabModule page = Page(h, 4);
                CheckBox[] invert = F<CheckBox[]>(page, "cb_DI16_Invert");
                Assert.Equal(new[] { true, false, true }, invert.Take(3).Select(c => c.Checked));
                Assert.True(invert[15].Checked);
                Assert.Equal("7", F<TextBox>(page, "tb_DI16_DIFilterLow").Text);
                Assert.Equal("9", F<TextBox>(page, "tb_DI16_DIFilterHigh").Text);

                // Checking input 1 turns the channel 0 mask 0x05 into 0x07, while channel 1 must
                // keep 0x80.
                invert[1].Checked = true;
                F<TextBox>(page, "tb_DI16_DIFilterLow").Text = "12";
                Click(page, "bt_DI16_ApplyInvert");
                Click(page, "bt_DI16_DIFilterApply");
                Assert.Equal(0x07u, Cfg(4, 0, 2));
                Assert.Equal(0x80u, Cfg(4, 1, 2));
                Assert.Equal(12u, Cfg(4, 0, 3));
                Assert.Contains("Information: Change slot configuration [DI Invert Mask] done!", h.Boxes);
                Assert.Contains("Information: Change slot configuration [DI Digital Filter Width] done!", h.Boxes);
            }
        }

        [Fact]
        public void DI32Page_ReadsInvertAndWritesFilter()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                // Bit 7 of channel 3 is input 3*8+7 = 31.
                SetCfg(5, 3, 2, 0x80);
                ECATUCTabModule page = Page(h, 5);
                Assert.True(F<CheckBox[]>(page, "cb_DI32_Invert")[31].Checked);
                F<TextBox>(page, "tb_DI32_DIFilterHigh").Text = "300";
                Click(page, "bt_DI32_DIFilterApply");
                // The high filter width lives in channel 0 sub 4, the same place as on DI16, and
                // 300 is written as a 2-byte value.
                Assert.Equal(300u, Cfg(5, 0, 4));
            }
        }

        [Fact]
        public void DO8Page_TogglesSendsHexAndWritesFsv()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                // The fail-safe mask 0x81 sets bits 0 and 7, which the FSV boxes must show.
                SetCfg(1, 0, 2, 0x81);
                ECATUCTabModule page = Page(h, 1);
                EtherCATNode_Module module = (EtherCATNode_Module)h.Tree.SelectedNode;
                CheckBox[] fsv = F<CheckBox[]>(page, "cb_DO8_FSV");
                Assert.True(fsv[0].Checked && fsv[7].Checked && !fsv[1].Checked);

                // 0x5A is read from the output as decimal 90. Toggling bit 3 gives 0x5A ^ 0x08 =
                // 0x52, that is 82, and the raw-data box is rewritten in hex.
                F<TextBox>(page, "tb_DO8_RawData").Text = "0x5A";
                Click(page, "bt_DO8_HexSend");
                Assert.Equal("90", Output(module, 0));
                Click(F<Button[]>(page, "bt_DO8")[3]);
                Assert.Equal("82", Output(module, 0));
                Assert.Equal("0x52", F<TextBox>(page, "tb_DO8_RawData").Text);
                // Adding bit 1 to 0x81 gives 0x83.
                fsv[1].Checked = true;
                Click(page, "bt_DO8_ApplyFSV");
                Assert.Equal(0x83u, Cfg(1, 0, 2));
            }
        }

        /// <summary>DO16 (slot 2) is wired to DI16 (slot 4): the DI page's timer shows the output.</summary>
        [Fact]
        public void DO16Page_OutputShowsOnDI16LiveValues()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                // Both DI16 invert masks are cleared so the input reads exactly what DO16 drives.
                SetCfg(4, 0, 2, 0); SetCfg(4, 1, 2, 0);
                ECATUCTabModule page = Page(h, 2);
                // Sending 0x0000 first resets all outputs, so toggling picture 9 alone sets bit 9
                // and yields 0x0200.
                F<TextBox>(page, "tb_DO16_RawData").Text = "0x0000";
                Click(page, "bt_DO16_HexSend");
                Click(F<PictureBox[]>(page, "pb_DO16")[9]);
                Assert.Equal("0x0200", F<TextBox>(page, "tb_DO16_RawData").Text);

                page = Page(h, 4);
                Assert.True(F<Timer>(page, "TabModuleInfor_Timer").Enabled);
                // The DI page's timer refreshes the live values, so the test waits 400 ms before
                // checking the raw text and the yellow pixel of input 9.
                EcatHost.Pump(400);
                Assert.Equal("0x0200", F<TextBox>(page, "tb_DI16_RawData").Text);
                Assert.Equal(System.Drawing.Color.Yellow.ToArgb(), ((System.Drawing.Bitmap)F<PictureBox[]>(page, "pb_DI16")[9].Image).GetPixel(10, 10).ToArgb());
            }
        }

        [Fact]
        public void DO32Page_SendsHexToAllFourBytes()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                ECATUCTabModule page = Page(h, 3);
                EtherCATNode_Module module = (EtherCATNode_Module)h.Tree.SelectedNode;
                // The four output entries take the bytes low byte first: 0x78, 0x56, 0x34 and
                // 0x12, shown as 120, 86, 52 and 18.
                F<TextBox>(page, "tb_DO32_RawData").Text = "0x12345678";
                Click(page, "bt_DO328_HexSend");
                Assert.Equal(new[] { "120", "86", "52", "18" }, Enumerable.Range(0, 4).Select(i => Output(module, i)));
            }
        }

        [Fact]
        public void AIPage_ReadsAndWritesRangeIntegrationAndMask()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                // Sub 4 is the input range, sub 5 the integration time and sub 3 the channel mask;
                // mask 0x0F enables channels 0 to 3.
                SetCfg(6, 0, 4, 9); SetCfg(6, 0, 5, 128); SetCfg(6, 0, 3, 0x0F);
                ECATUCTabModule page = Page(h, 6);
                Assert.Equal("+/- 5 V", F<ComboBox>(page, "cb_AI_InputRange").Text);
                Assert.Equal("50Hz", F<ComboBox>(page, "cb_AI_IntegrationTime").Text);
                CheckBox[] mask = F<CheckBox[]>(page, "cb_AI_Mask");
                Assert.Equal(new[] { true, true, true, true, false, false, false, false }, mask.Select(c => c.Checked));
                Assert.Equal(8, F<ListView>(page, "lvModule_AI").Items.Count);

                // Range index 6 is stored as 7 and integration index 0 is stored as 0, as the
                // following Cfg reads check.
                F<ComboBox>(page, "cb_AI_InputRange").SelectedIndex = 6;
                F<ComboBox>(page, "cb_AI_IntegrationTime").SelectedIndex = 0;
                Click(page, "bt_AI_Apply");
                Assert.Equal(7u, Cfg(6, 0, 4));
                Assert.Equal(0u, Cfg(6, 0, 5));
                // Enabling channel 7 adds 0x80 to 0x0F, giving 0x8F.
                mask[7].Checked = true;
                Click(page, "bt_AI_Mask_Apply");
                Assert.Equal(0x8Fu, Cfg(6, 0, 3));
            }
        }

        [Fact]
        public void AIUniversalPage_ReadsAndWritesRangesAndEnable()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                // Each channel keeps its own range in sub 4. Channel 0 is set to 8 and channel 1
                // to 0x48, and the list shows them in its fourth column. The enable mask 0xFF in
                // channel 0 sub 3 turns on all eight channels.
                SetCfg(7, 0, 4, 8); SetCfg(7, 1, 4, 0x48); SetCfg(7, 0, 3, 0xFF);
                ECATUCTabModule page = Page(h, 7);
                ListView list = F<ListView>(page, "lvModule_AIPUH");
                Assert.Equal("0~10 V", list.Items[1].SubItems[3].Text);
                Assert.Equal("+/- 10 V", list.Items[0].SubItems[3].Text);

                // The range is written only to the channel picked in the index box, here channel
                // 2, which becomes 0x46.
                F<ComboBox>(page, "cb_AIPUH_ChannelIndex").SelectedIndex = 2;
                F<ComboBox>(page, "cb_AIPUH_InputRange").SelectedIndex = 3;
                Click(page, "bt_AIPUH_ApplyInputRange");
                Assert.Equal(0x46u, Cfg(7, 2, 4));
                // Unchecking list item 5 clears bit 5 of 0xFF, giving 0xDF.
                list.Items[5].Checked = false;
                Click(page, "bt_AIPUH_ApplyEnable");
                Assert.Equal(0xDFu, Cfg(7, 0, 3));
            }
        }

        /// <summary>The calibration dialog of the AI pages writes the key to the channel's object:
        /// subindex 7 for zero, 8 for span.</summary>
        [Fact]
        public void AICalibration_WritesZeroAndSpanOfTheChosenChannel()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                ECATUCTabModule page = Page(h, 7);
                F<ComboBox>(page, "cb_AIPUH_ChannelIndex").SelectedIndex = 2;
                bool calibrate = false;
                // The handler confirms Confirm boxes and records each Information box's text
                // before closing it. It presses Calibrate on the calibration dialog only while the
                // flag is set.
                h.Answer = f =>
                {
                    if (f.Text == "Confirm")
                        f.DialogResult = DialogResult.Yes;
                    else if (f.Text == "Information")
                    {
                        h.Boxes.Add("Information: " + F<string>(f, "msgbox_text"));
                        f.DialogResult = DialogResult.OK;
                    }
                    else if (f is ECATformCaliAI && calibrate)
                    {
                        // The flag is cleared first so that each button press triggers exactly one
                        // calibration, even if the dialog is shown again.
                        calibrate = false;
                        // later, so that the watcher answers the boxes it opens
                        f.BeginInvoke((Action)(() => Click(F<Button>(f, "bt_Calibrate"))));
                    }
                    return true;
                };
                // Zero is written to sub 7 and span to sub 8 of channel 2. Both must hold 0x13FE
                // and must each have produced one "Set calibration done!" box.
                calibrate = true;
                Click(page, "bt_AIPUH_CaliZero");
                calibrate = true;
                Click(page, "bt_AIPUH_CaliSpan");
                Assert.Equal(0x13FEu, Cfg(7, 2, 7));
                Assert.Equal(0x13FEu, Cfg(7, 2, 8));
                Assert.Equal(2, h.Boxes.Count(b => b == "Information: Set calibration done!"));
                Assert.Equal(8, EcatHost.State(Mdp));
                // The page keeps the dialog in m_formCaliAI, so the test disposes it itself.
                F<Form>(page, "m_formCaliAI").Dispose();   // a shown dialog must not be left to the finalizer
            }
        }

        [Fact]
        public void AOPage_ReadsRangesAndWritesRangeAndOutput()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                // Output ranges live in sub 2 of each channel: 0x30 on channel 0 and 0x31 on
                // channel 1.
                SetCfg(8, 0, 2, 0x30); SetCfg(8, 1, 2, 0x31);
                ECATUCTabModule page = Page(h, 8);
                ListView list = F<ListView>(page, "lvModule_AO");
                Assert.Equal("4~20 mA", list.Items[1].SubItems[3].Text);
                Assert.Equal("0~20 mA", list.Items[0].SubItems[3].Text);

                // Range index 2 is stored as 0x32 in channel 0.
                F<ComboBox>(page, "cb_AO_OutputRange").SelectedIndex = 2;
                Click(page, "bt_AO_ApplyChannel");
                Assert.Equal(0x32u, Cfg(8, 0, 2));
                // The page is fetched again after the range change before the output value is
                // written. The value 5 must then appear as 2047 in output entry 0.
                page = Page(h, 8);
                F<TextBox>(page, "tb_AO_Value").Text = "5";
                Click(page, "bt_AO_ApplyOutput");
                Assert.Equal("2047", Output((EtherCATNode_Module)h.Tree.SelectedNode, 0));
            }
        }

        [Fact]
        public void AO16Page_ReadsRangeAndWritesRangeAndStartup()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                // The AO 16-bit module keeps its range in sub 4, not sub 2 as AO does. 0x32 shows
                // as "0~10 V", and index 1 is stored as 0x37.
                SetCfg(9, 0, 4, 0x32);
                ECATUCTabModule page = Page(h, 9);
                Assert.Equal("0~10 V", F<ListView>(page, "lvModule_AOH").Items[0].SubItems[3].Text);

                F<ComboBox>(page, "cb_AOH_OutputRange").SelectedIndex = 1;
                Click(page, "bt_AOH_ApplyChannel");
                Assert.Equal(0x37u, Cfg(9, 0, 4));
                // Only the confirmation box is checked for the startup value; no SDO value is read
                // back.
                Click(page, "bt_AOH_ApplyStartup");
                Assert.Contains("Information: Change slot configuration [AO Startup Value] done!", h.Boxes);
            }
        }

        [Fact]
        public void CounterPage_ReadsAndWritesModeEnableAndOverflow()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                // Channel 0 mode (sub 1) is 4 and is shown as combo index 2. Channel 1 overflow
                // max (sub 0x12) is the 4-byte value 1000. The channel 0 enable (sub 7) and
                // channel 1 overflow mode (sub 9) start at 0.
                SetCfg(10, 0, 1, 4); SetCfg(10, 1, 0x12, 1000, 4); SetCfg(10, 0, 7, 0); SetCfg(10, 1, 9, 0);
                ECATUCTabModule page = Page(h, 10);
                Assert.Equal(2, F<ComboBox>(page, "cb_E5082_ch1_Mode").SelectedIndex);
                Assert.Equal("1000", F<TextBox>(page, "tb_E5082_ch2_OverflowMax").Text);

                // Mode index 3 is stored as 5. Clicking the status picture sets enable 0 to 1, and
                // checking the ring radio button sets sub 9 of channel 1 to 1 through its own
                // event, hence the pump.
                F<ComboBox>(page, "cb_E5082_ch1_Mode").SelectedIndex = 3;
                Click(page, "bt_E5082_ch1_Mode");
                Click(page, "pb_E5082_ch1_Status");
                F<RadioButton>(page, "rb_E5082_ch2_OverflowRing").Checked = true;
                EcatHost.Pump(50);
                Assert.Equal(5u, Cfg(10, 0, 1));
                Assert.Equal(1u, Cfg(10, 0, 7));
                Assert.Equal(1u, Cfg(10, 1, 9));
                // The value box is filled by the page's refresh, so the test waits before checking
                // it is non-empty.
                EcatHost.Pump(300);
                Assert.NotEqual("", F<TextBox>(page, "tb_E5082_ch1_Value").Text);
            }
        }

        [Fact]
        public void ModuleConfig_SavesAndLoadsTheDI16Settings()
        {
            // The file is deleted first, so the XML checks cannot pass on content left by an
            // earlier run.
            string file = Path.Combine(Path.GetTempPath(), "ecat-test-CFG_SIM-DI16.xml");
            File.Delete(file);
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                // Filter low 21 and invert mask 0x01 must appear in the XML as DiFilterLow 21 and
                // Ch0 True.
                SetCfg(4, 0, 3, 21); SetCfg(4, 0, 2, 0x01);
                ECATUCTabModule page = Page(h, 4);
                h.FileDialogAnswer(file);
                Click(page, "bt_DI16_Save");
                string xml = File.ReadAllText(file);
                Assert.Contains("<DiFilterLow>21</DiFilterLow>", xml);
                Assert.Contains("<Ch0>True</Ch0>", xml);

                // Both settings are zeroed before loading, so reading 21 and 1 back proves the
                // load wrote them.
                SetCfg(4, 0, 3, 0); SetCfg(4, 0, 2, 0);
                h.FileDialogAnswer(file);
                Click(page, "bt_DI16_Load");
                Assert.Equal(21u, Cfg(4, 0, 3));
                Assert.Equal(1u, Cfg(4, 0, 2));
            }
        }

        /// <summary>Expert mode (Ctrl+Alt+P) shows the CoE and SDO pages of a slave; the SDO page
        /// follows the slave state read on the previous visit, so the slave is visited twice.</summary>
        static ECATUCTabSlave SlavePage(EcatHost h, ushort pos, string tab)
        {
            // Clearing m_hideTab makes the CoE and SDO pages visible. The slave, network and slave
            // selections follow the double visit described above.
            h.Nic.m_hideTab = false;
            h.Select(h.Slave(pos));
            h.Select(h.Nic);
            h.Select(h.Slave(pos));
            ECATUCTabSlave slave = h.Tab<ECATUCTabSlave>("TabSlave");
            TabControl tabs = slave.TabSlave;
            // Single throws if the tab name is missing or repeated, so a wrong name fails fast.
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Name == tab);
            EcatHost.Pump(100);
            return slave;
        }

        [Fact]
        public void SetSdoValue_KeepsANegativeIntAndReturnsUint64AsHex()
        {
            using (ECATformSetSDOValue f = new ECATformSetSDOValue())
            {
                // A 16-bit INT of "-1" is shown as 0xFFFF in hex and stays "-1" in decimal.
                f.m_bitsize = 16; f.m_value = "-1"; f.lb_entryType.Text = "INT";
                Assert.Equal("0xFFFF", F<TextBox>(f, "tb_hex").Text);
                Assert.Equal("-1", F<TextBox>(f, "tb_dec").Text);
                f.m_bitsize = 64; f.m_value = "0x10"; f.lb_entryType.Text = "UINT64";
                // For UINT64 the OK handler stores the value as 0x with 16 hex digits, so 0x10
                // becomes 0x0000000000000010.
                EcatHost.Call(f, "bt_OK_Click", null, EventArgs.Empty);
                Assert.Equal("0x0000000000000010", f.m_value);
            }
        }

        [Fact]
        public void CoEOnline_ListsObjectsAndDownloadsAnEditedEntry()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                // The entry is set to 10 before the page opens, so the grid must show the seeded
                // value.
                SetSdo(0, 0x8000, 1, 10, 2);
                ECATUCTabSlave slave = SlavePage(h, 0, "TabSlave_CoEOnline");
                DataGridView grid = F<DataGridView>(slave, "dataGrid_CoEOnline");
                // Before expansion the grid has one row per object of the slave.
                Assert.Equal(h.Slave(0).m_sdoNodeList.Count, grid.RowCount);
                DataGridViewRow name = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "0x1008");
                Assert.Equal("Sim 8DI/8DO", name.Cells[3].Value);

                DataGridViewRow settings = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "0x8000");
                // Clicking the object's row expands it, and the row after it is sub 1, which must
                // show 10 and RW.
                grid.CurrentCell = settings.Cells[0];
                Click(grid);
                DataGridViewRow filter = grid.Rows[settings.Index + 1];
                Assert.Equal("10", filter.Cells[3].Value);
                Assert.Equal("RW", filter.Cells[2].Value);
                grid.CurrentCell = filter.Cells[0];
                // Only the value dialog is handled: 0x14 (20) is entered and confirmed. The
                // download must then reach both the slave and the grid cell.
                h.Answer = f =>
                {
                    if (!(f is ECATformSetSDOValue)) return false;
                    F<TextBox>(f, "tb_hex").Text = "0x14";
                    Click(F<Button>(f, "bt_OK"));
                    return true;
                };
                // OnDoubleClick is protected like OnClick and is invoked the same way to open the
                // editor.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { EventArgs.Empty });
                Assert.Equal(20u, Sdo(0, 0x8000, 1, 2));
                Assert.Equal("20", filter.Cells[3].Value);
                F<Form>(slave, "m_formSetSDOValue").Dispose();
            }
        }

        [Fact]
        public void SdoInformation_ShowsTheObjectTreeAndReadsAnObjectsEntries()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                SetSdo(0, 0x8000, 1, 33, 2);
                ECATUCTabSlave slave = SlavePage(h, 0, "TabSlave_SDOInfor");
                TreeView tree = slave.tvSlave_SDOInfor;
                TreeNode root = tree.Nodes.Cast<TreeNode>().Single();
                Assert.Equal(h.Slave(0).m_sdoNodeList.Count, root.Nodes.Count);
                TreeNode settings = root.Nodes.Cast<EtherCATNode_SDO>().Single(n => n.m_index == 0x8000);
                tree.SelectedNode = settings;
                EcatHost.Pump(50);
                Click(slave, "pnSlave_SDOInfor_btShowList");
                ListView list = F<ListView>(slave, "TabSlave_SDOInfor_lvNodeInfor");
                // The entry list is read in the background. The loop waits up to 100 × 20 ms for
                // the button text to change before the two rows are checked.
                for (int i = 0; i < 100 && F<Button>(slave, "pnSlave_SDOInfor_btShowList").Text != "Detail Data List"; i++)
                    EcatHost.Pump(20);
                Assert.Equal(2, list.Items.Count);
                Assert.Equal("33", list.Items[1].SubItems[4].Text);
            }
        }

        [Fact]
        public void AdvancedSettings_WritesTheSlaveIdAndTheSlavePageShowsIt()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                ECATUCTabSlave slave = SlavePage(h, 2, "TabSlave_Information");
                // The dialog sets the ID to 0x55 and confirms. The alias, the page's ID box and
                // the node text must all follow.
                h.Answer = f =>
                {
                    if (!(f is ECATformSlaveAdv)) return false;
                    F<NumericUpDown>(f, "nb_ID").Value = 0x55;
                    Click(F<Button>(f, "bt_OK"));
                    return true;
                };
                ushort alias = 0;
                try
                {
                    Click(slave, "bt_AdvancedSettings");
                    drabetix.aec_GetAliasByPosition(0, 2, ref alias);
                    Assert.Equal(0x55, alias);
                    Assert.Equal(0x55, F<NumericUpDown>(slave, "nb_SetID").Value);
                    Assert.Equal("Sim 2AI (0x55)", h.Slave(2).Text);
                }
                finally
                {
                    // Alias 3 is written back even when an assertion fails, so later tests do not
                    // see 0x55. The dialog kept in m_formSlaveAdv is disposed here as well.
                    drabetix.aec_SetAliasByPosition(0, 2, 3, 60000);
                    F<Form>(slave, "m_formSlaveAdv").Dispose();
                }
            }
        }
    }
}
