/*
 * Refreshes the selected module's detail page from the slave device each time the tab changes,
 * using blocking SDO calls through drabetix. The handler first checks that the tree selection is a
 * module node. It takes the parent slave node's NIC index, alias and position, and retries until
 * the slave reports state 0x08 (OP). It then writes the module number to object 0x217F sub 1, and
 * only if that write succeeds it reads the objects from 0x2180 up that the selected tab needs,
 * filling page controls and arrays kept on the module node. Failed reads become red lines in
 * m_ListView, and the refresh timer is switched on only for input and counter classes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace EtherCATClassLibrary
{
    // Module oprtion are very similar, but some operation are vary.
    // E5082(counter), ADAM_DO, ADAM_DI, ADAM_AO, PUH_AI(universal AI), ADAM_AI belong tp TabModule(page control)
    // every TabPage deal with different Operation.
    // Every module class has some same command but also have different operation command.
    internal partial class ECATUCTabModule : UserControl
    {
        #region TabModuleDetail

        /// <summary>
        /// Read the settings of the selected module into its page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabModule_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When no tab is selected there is no page to fill, so the handler leaves before
            // touching the tree or the device.
            if (TabModule.SelectedTab == null)
            {
                return;
            }
            // The test compares the exact runtime type name. Only a node whose class is exactly
            // EtherCATNode_Module passes; a subclass or any other node type in m_TreeView makes
            // the handler return without any device access.
            Type TreeDevice = m_TreeView.SelectedNode.GetType();
            if (TreeDevice.Name != "EtherCATNode_Module")
                return;
            else
            {
                // The module node holds the module's own data: class string, ident, index, PDO
                // lists and the state arrays filled below. Its parent, cast on the next line,
                // supplies the NIC index, alias and position that address the slave in every
                // drabetix call of this handler.
                EtherCATNode_Module m_TreeSlave = m_TreeView.SelectedNode as EtherCATNode_Module;
                EtherCATNode_Slave m_TreeMaster = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                // Check Slave State
                uint iRet = 0;
                // iCount is a byte reused as the retry counter of every loop below and is set back
                // to 0 before each one. Its largest bound here is 101, well inside the byte range.
                byte iCount = 0;

                do
                {
                    // Reads the slave state by ref straight into the parent node's m_currentState
                    // field. A failure sleeps 200 ms and counts: after the fifth failure iCount is
                    // 5 and the loop stops. If no attempt succeeds, the OP test below still runs
                    // on whatever m_currentState then holds.
                    iRet = drabetix.aec_GetDeviceState(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, ref m_TreeMaster.m_currentState);
                    if (iRet != 0)
                    {
                        // These sleeps run on the thread that raised the tab event, so the window
                        // does not respond while they last. In the worst case this loop alone
                        // waits 5 × 200 ms = 1 s.
                        System.Threading.Thread.Sleep(200);
                        iCount++;
                    }
                }
                while (iRet != 0 && iCount < 5);

                // Check the state is OP or not!
                if (m_TreeMaster.m_currentState != 0x08)
                {
                    // Reached only when the state is not 0x08, which the comments here call OP.
                    // Module objects are read only from a slave in that state, so the handler
                    // first tries to put it there.
                    iCount = 0;

                    // Set Slave to OP
                    do
                    {
                        // Requests state 0x08, with up to 10 attempts 10 ms apart. The return
                        // value of this loop is not acted on; whether the change worked is decided
                        // by the state polling that follows.
                        iRet = drabetix.aec_SetDeviceState(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, 0x08);
                        if (iRet != 0)
                        {
                            System.Threading.Thread.Sleep(10);
                            iCount++;
                        }
                    }
                    while (iRet != 0 && iCount < 10);

                    // A fixed 100 ms pause lets the slave change state before the first poll. The
                    // poll loop below then allows up to 5 more reads, 200 ms apart.
                    System.Threading.Thread.Sleep(100);

                    // Check Slave Status
                    iCount = 0;
                    do
                    {
                        // This loop tests m_currentState rather than iRet, so it ends as soon as a
                        // read leaves 0x08 in the field. iCount rises only on a poll that does not
                        // see 0x08. Five misses give iCount 5 and the error below; seeing OP on
                        // the fifth poll leaves iCount at 4, and reading goes on.
                        iRet = drabetix.aec_GetDeviceState(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, ref m_TreeMaster.m_currentState);
                        if (m_TreeMaster.m_currentState != 0x08)
                        {
                            System.Threading.Thread.Sleep(200);
                            iCount++;
                        }
                    }
                    while (m_TreeMaster.m_currentState != 0x08 && iCount < 5);

                    // if the state is not OP then show information
                    if (iCount >= 5)
                    {
                        // The message box and return skip every SDO read and also the timer update
                        // at the end of the try. The timer therefore keeps whatever Enabled state
                        // it had before this tab change.
                        MessageBox.Show("Slave status error", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Everything from here runs inside a try whose catch is empty. Any exception, such
                // as a failed Convert, ends the refresh without a message. The page is then left
                // as far as it was filled, and the timer is left unchanged.
                try
                {
                    // fsvStatus collects fixed-value bits for digital output modules, and
                    // invertStatus collects invert bits for digital input modules; the DO and DI
                    // tab branches later turn them into checkboxes. bytessend, bytesrqst and
                    // bytesWrite go by ref to the drabetix calls. bytesWrite is the value each
                    // error line hands to ErrorCode.SdoAbortString.
                    uint fsvStatus = 0, invertStatus = 0, bytessend = 1, bytesWrite = 0, bytesrqst = 0;
                    iCount = 0;
                    byte[] read_buffer;
                    // write_buffer and hByte hold blocks from Marshal.AllocHGlobal. Each block is
                    // freed right after its call and the pointer is set back to IntPtr.Zero, so a
                    // pointer is non-zero only while its own call is in progress.
                    IntPtr write_buffer = IntPtr.Zero;
                    IntPtr hByte = IntPtr.Zero;
                    //change device index
                    byte[] bByte = new byte[1];
                    write_buffer = Marshal.AllocHGlobal(bByte.Length);
                    // The node keeps a 1-based module index, and the device is sent one less:
                    // m_moduleIndex 3 is written as byte 2. Convert.ToByte throws for a result
                    // below 0 or above 255, and the empty catch then ends the refresh.
                    bByte[0] = Convert.ToByte(m_TreeSlave.m_moduleIndex - 1);
                    Marshal.Copy(bByte, 0, write_buffer, bByte.Length);

                    do
                    {
                        bytessend = 1;
                        // Writes the single byte to object 0x217F sub 1. bytessend is set back to
                        // 1 on each attempt because the call takes it by ref and can change it. Up
                        // to 101 attempts are made 10 ms apart, about one second of waiting before
                        // the write counts as failed.
                        iRet = drabetix.aec_SetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, 0x217F, 0x01,
                                                    ref bytessend, ref bytesWrite, write_buffer);
                        if (iRet != 0)
                        {
                            iCount += 1;
                            System.Threading.Thread.Sleep(10);
                        }
                    }
                    while (iRet != 0 && iCount < 101);

                    // The buffer is freed whether or not the write worked. Only iRet from the last
                    // attempt is kept, and it selects the branch below.
                    Marshal.FreeHGlobal(write_buffer);
                    write_buffer = IntPtr.Zero;

                    // Every read below goes to objects from 0x2180 upward and runs only after the
                    // module index write succeeded. On failure the else branch at the end logs the
                    // error, shows a message box and returns without reading anything or touching
                    // the timer.
                    if (iRet == 0)
                    {
                        // A 50 ms pause separates the module index write from the first read of
                        // the module's objects.
                        System.Threading.Thread.Sleep(50);

                        #region Get FSV status
                        // This test looks at the module class, not at the selected tab. For a
                        // digital output module the fixed-value masks are read here, and they are
                        // used only if the DO8, DO16 or DO32 tab is the one showing.
                        if (m_TreeSlave.m_moduleClass.Equals("adam_dig_out"))
                        {
                            // One pass per output byte of the first RxPDO: m_bitLength 16 gives i
                            // = 0 and 1, which read 0x2180 sub 2 and 0x2181 sub 2.
                            for (int i = 0; i < (m_TreeSlave.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength / 8; i++)
                            {
                                read_buffer = new byte[2];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 2;
                                    // i is an int in this loop, hence the (uint) cast on the
                                    // index. bytesrqst is set back to 2 before each attempt
                                    // because the call takes it by ref. A failure sleeps 10 ms and
                                    // counts, and the eleventh failure (iCount 11) ends the loop,
                                    // so a read gets 11 attempts in all.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, (uint)(0x2180 + i), 0x02,
                                                                 ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    // Marshal.Copy moves the two bytes into read_buffer.
                                    // BitConverter then reads them in host byte order, which is
                                    // low byte first on little-endian x86 and x64 machines.
                                    Marshal.Copy(hByte, read_buffer, 0, 2);
                                    // Each 16-bit result is shifted left by 8·i bits before the
                                    // OR, so read i lands from byte i upward. Example: read 0 =
                                    // 0x0005 and read 1 = 0x0003 give 0x0005 | 0x0300 = 0x0305.
                                    // The high byte of read i overlaps the low byte of read i+1 in
                                    // the result.
                                    fsvStatus |= (uint)(BitConverter.ToUInt16(read_buffer, 0) << (i * 8));
                                }
                                else
                                {
                                    // A failed read leaves its part of fsvStatus at 0. It only
                                    // adds a red line to m_ListView, and only when that list
                                    // exists; the loop then goes on with the next byte.
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to read FSV status. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }

                                // Freed on every pass, so each byte read gets its own fresh 2-byte
                                // block.
                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;
                            }
                        }
                        #endregion
                        #region Get Invert and Filter status
                        else if (m_TreeSlave.m_moduleClass.Equals("adam_dig_in"))
                        {
                            // Same byte loop as the output case, but sized by the first TxPDO and
                            // collecting invert bits. m_bitLength 32 gives four reads, 0x2180 to
                            // 0x2183 sub 2.
                            for (int i = 0; i < (m_TreeSlave.m_TxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength / 8; i++)
                            {
                                read_buffer = new byte[2];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 2;
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, (uint)(0x2180 + i), 0x02,
                                                                 ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 2);
                                    // Combined the same way as fsvStatus: read i is shifted by 8·i
                                    // bits. Reads 0 and 1 returning 0x0001 and 0x0080 give 0x0001
                                    // | 0x8000 = 0x8001.
                                    invertStatus |= (uint)(BitConverter.ToUInt16(read_buffer, 0) << (i * 8));
                                }
                                else
                                {
                                    // As with the FSV reads, a failed invert read adds a log line
                                    // and leaves that part of invertStatus at 0, so its boxes show
                                    // unchecked later.
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to read Invert Status. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }

                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;
                            }

                            // Get Filter Low
                            read_buffer = new byte[2];
                            hByte = Marshal.AllocHGlobal(read_buffer.Length);
                            iCount = 0;
                            do
                            {
                                bytesrqst = 2;
                                iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, 0x2180, 0x03,
                                                             ref bytesrqst, ref bytesWrite, hByte);
                                if (iRet != 0)
                                {
                                    iCount++;
                                    System.Threading.Thread.Sleep(10);
                                }
                            }
                            while (iRet != 0 && iCount < 11);

                            if (iRet == 0)
                            {
                                Marshal.Copy(hByte, read_buffer, 0, 2);
                                // The value is displayed only for module idents 17 and 83, which
                                // select the DI16 or DI32 page text box. For any other ident the
                                // read is still made but nothing shows it.
                                if (m_TreeSlave.m_moduleIdent == 17)
                                {
                                    // Shown as unsigned decimal text: bytes 0xE8 0x03 read on a
                                    // little-endian host become 0x03E8 = 1000.
                                    tb_DI16_DIFilterLow.Text = Convert.ToString(BitConverter.ToUInt16(read_buffer, 0));
                                }
                                else if (m_TreeSlave.m_moduleIdent == 83)
                                {
                                    tb_DI32_DIFilterLow.Text = Convert.ToString(BitConverter.ToUInt16(read_buffer, 0));
                                }
                            }
                            else
                            {
                                // A failed filter read adds a log line and leaves the text box
                                // holding whatever it showed before.
                                ListViewItem ErrorLog = new ListViewItem("[Error] Failed to read Filter Status. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                ErrorLog.ForeColor = Color.Red;
                                if (m_ListView != null)
                                {
                                    m_ListView.Items.Add(ErrorLog);
                                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                }
                            }

                            Marshal.FreeHGlobal(hByte);

                            hByte = IntPtr.Zero;

                            // Get Filter High
                            read_buffer = new byte[2];
                            hByte = Marshal.AllocHGlobal(read_buffer.Length);
                            iCount = 0;
                            do
                            {
                                bytesrqst = 2;
                                // Same retry pattern as the low filter value, on sub 4 of 0x2180.
                                iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, 0x2180, 0x04,
                                                             ref bytesrqst, ref bytesWrite, hByte);
                                if (iRet != 0)
                                {
                                    iCount++;
                                    System.Threading.Thread.Sleep(10);
                                }
                            }
                            while (iRet != 0 && iCount < 11);

                            if (iRet == 0)
                            {
                                Marshal.Copy(hByte, read_buffer, 0, 2);
                                // The same ident test as for the low value picks the DI16 or DI32
                                // text box.
                                if (m_TreeSlave.m_moduleIdent == 17)
                                {
                                    tb_DI16_DIFilterHigh.Text = Convert.ToString(BitConverter.ToUInt16(read_buffer, 0));
                                }
                                else if (m_TreeSlave.m_moduleIdent == 83)
                                {
                                    tb_DI32_DIFilterHigh.Text = Convert.ToString(BitConverter.ToUInt16(read_buffer, 0));
                                }
                            }
                            else
                            {
                                ListViewItem ErrorLog = new ListViewItem("[Error] Failed to read Filter Status. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                ErrorLog.ForeColor = Color.Red;
                                if (m_ListView != null)
                                {
                                    m_ListView.Items.Add(ErrorLog);
                                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                }
                            }

                            Marshal.FreeHGlobal(hByte);

                            hByte = IntPtr.Zero;
                        }
                        #endregion

                        #region AO
                        // The AO tab is tested with a plain if, separate from the else-if chain
                        // that starts at the AOH test below. This branch and that chain are
                        // therefore each evaluated on every refresh.
                        if (TabModule.SelectedTab.Name.Equals("TabModule_AO"))
                        {
                            // ListView.Clear removes the columns as well as the items, which is
                            // why the four columns are added again on each refresh.
                            lvModule_AO.Clear();
                            lvModule_AO.Columns.Add("Channel", 62, HorizontalAlignment.Left);
                            lvModule_AO.Columns.Add("Value", 60, HorizontalAlignment.Left);
                            lvModule_AO.Columns.Add("Raw", 60, HorizontalAlignment.Left);
                            lvModule_AO.Columns.Add("OutputRange", 190, HorizontalAlignment.Left);
                            // The channel combo is rebuilt from scratch. It gets an entry only for
                            // channels whose current value is read successfully, so its item
                            // positions equal channel numbers only when every value read works.
                            cb_AO_ChannelIndex.Items.Clear();
                            // Two bytes per channel in the first RxPDO: m_bitLength 64 gives 64 /
                            // 8 / 2 = 4 channels, i = 0 to 3, each at its own object 0x2180 + i.
                            for (uint i = 0; i < (uint)(m_TreeSlave.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength / 8 / 2; i++)
                            {
                                // Get Output Range
                                read_buffer = new byte[2];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 2;

                                    // On this page sub 2 of the channel object holds the output
                                    // range code that the switch below maps.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias,
                                        m_TreeMaster.m_position, (0x2180 + i), 0x02, ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);
                                // If get Output range successfully. Change the GUI of outputRange, and save outputRange in AOOutputRange to check how to trim and how 
                                // to calculate floating format.
                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 2);
                                    // Sets AOOutputRange[i], which later picks the scaling of the
                                    // value column, and sets up the shared trim buttons. 0x30
                                    // gives 0 (0~20 mA, buttons off), 0x31 gives 1 (4~20 mA,
                                    // buttons on), 0x32 gives 2 (0~10 V, buttons off). Any other
                                    // code is treated like 0x30.
                                    switch (BitConverter.ToInt16(read_buffer, 0))
                                    {
                                        case 0x30:
                                            m_TreeSlave.AOOutputRange[i] = 0;
                                            // The trim buttons are shared by all channels. After
                                            // the loop, their Enabled and Text reflect the range
                                            // of the last channel whose range was read
                                            // successfully.
                                            bt_AO_CaliSpanNeg.Enabled = false;
                                            bt_AO_CaliSpanPos.Enabled = false;
                                            bt_AO_CaliSpanNeg.Text = "Trim for 4 mA";
                                            bt_AO_CaliSpanPos.Text = "Trim for 20 mA";
                                            break;
                                        case 0x31:
                                            m_TreeSlave.AOOutputRange[i] = 1;
                                            // The 4~20 mA range is the only one here that enables
                                            // the two trim buttons.
                                            bt_AO_CaliSpanNeg.Enabled = true;
                                            bt_AO_CaliSpanPos.Enabled = true;
                                            bt_AO_CaliSpanNeg.Text = "Trim for 4 mA";
                                            bt_AO_CaliSpanPos.Text = "Trim for 20 mA";
                                            break;
                                        case 0x32:
                                            m_TreeSlave.AOOutputRange[i] = 2;
                                            bt_AO_CaliSpanNeg.Enabled = false;
                                            bt_AO_CaliSpanPos.Enabled = false;
                                            bt_AO_CaliSpanNeg.Text = "Trim for 0 V";
                                            bt_AO_CaliSpanPos.Text = "Trim for 10 V";
                                            break;
                                        default:
                                            m_TreeSlave.AOOutputRange[i] = 0;
                                            bt_AO_CaliSpanNeg.Enabled = false;
                                            bt_AO_CaliSpanPos.Enabled = false;
                                            bt_AO_CaliSpanNeg.Text = "Trim for 4 mA";
                                            bt_AO_CaliSpanPos.Text = "Trim for 20 mA";
                                            break;
                                    }
                                }
                                else
                                {
                                    // On a failed range read AOOutputRange[i] is not updated. The
                                    // current value below is then scaled with whatever range code
                                    // the array already held for that channel.
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to upload Output Range. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }
                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;

                                // Get Current Value
                                read_buffer = new byte[2];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 2;

                                    // Sub 1 of the channel object holds the current output value,
                                    // read as an unsigned count and scaled against a full count of
                                    // 4095 below.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias,
                                        m_TreeMaster.m_position, (0x2180 + i), 0x01, ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 2);
                                    ListViewItem item = new ListViewItem();
                                    // The channel number goes into the combo only here, after a
                                    // good value read. A channel whose value read fails gets
                                    // neither a combo entry nor a list row.
                                    cb_AO_ChannelIndex.Items.Add(i);
                                    if (m_TreeSlave.AOOutputRange[i] == 0) // 0x30 -> 0~20 mA
                                    {
                                        // Scale is raw × 20 / 4095 mA: raw 0x0FFF (4095) shows
                                        // 20.000 and raw 2048 shows 10.002. The Raw column prints
                                        // the unsigned value as four hex digits, so 2048 becomes
                                        // 0x0800.
                                        string[] stringItem = { Convert.ToString(i) , string.Format("{0:F3}", BitConverter.ToUInt16(read_buffer, 0) * 20.0 / 4095.0) , string.Format("0x{0:X4}", BitConverter.ToUInt16(read_buffer, 0)), "0~20 mA" };
                                        item = new ListViewItem(stringItem);
                                        lvModule_AO.Items.Add(item);

                                    }
                                    else if (m_TreeSlave.AOOutputRange[i] == 1)//0x31 -> 4~20mA
                                    {
                                        // The 4~20 mA scale is raw × 16 / 4095 + 4: raw 0 shows
                                        // 4.000, and raw 2048 shows 2048 × 16 / 4095 + 4 = 12.002.
                                        string[] stringItem = {
                                                                  Convert.ToString(i) ,
                                                                  string.Format("{0:F3}", BitConverter.ToUInt16(read_buffer, 0) * (20.0-4.0) / 4095.0 + 4.0 ),
                                                                  string.Format("0x{0:X4}", BitConverter.ToUInt16(read_buffer, 0)),
                                                                  "4~20 mA"
                                                              };
                                        item = new ListViewItem(stringItem);
                                        lvModule_AO.Items.Add(item);
                                    }
                                    else if (m_TreeSlave.AOOutputRange[i] == 2)//0~10V
                                    {
                                        // The 0~10 V scale is raw × 10 / 4095: raw 2048 shows
                                        // 5.001 and raw 4095 shows 10.000.
                                        string[] stringItem = {
                                                                  Convert.ToString(i) ,
                                                                  string.Format("{0:F3}" , BitConverter.ToUInt16(read_buffer,0) * 10.0 / 4095.0) ,
                                                                  string.Format("0x{0:X4}", BitConverter.ToUInt16(read_buffer, 0)),
                                                                  "0~10 V"
                                                              };
                                        item = new ListViewItem(stringItem);
                                        lvModule_AO.Items.Add(item);
                                    }
                                }
                                else
                                {
                                    // A failed value read logs the error with the API and SDO
                                    // abort texts and adds nothing to the page for this channel.
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to get Current Value. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }
                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;
                            }
                            // Points the channel combo at its first entry, which is channel 0 when
                            // that channel's value read succeeded.
                            cb_AO_ChannelIndex.SelectedIndex = 0;
                        }
                        #endregion

                        #region AOH
                        // This if starts the else-if chain that the AI, AIPUH, DO, DI and E5082
                        // branches belong to. Within the chain only the selected tab's name
                        // decides which branch runs.
                        if (TabModule.SelectedTab.Name.Equals("TabModule_AOH"))
                        {
                            // Same rebuild as the AO page, with two extra columns for each
                            // channel's startup value and FSV.
                            lvModule_AOH.Clear();
                            lvModule_AOH.Columns.Add("Channel", 62, HorizontalAlignment.Left);
                            lvModule_AOH.Columns.Add("Value", 60, HorizontalAlignment.Left);
                            lvModule_AOH.Columns.Add("Raw", 60, HorizontalAlignment.Left);
                            lvModule_AOH.Columns.Add("OutputRange", 70, HorizontalAlignment.Left);
                            lvModule_AOH.Columns.Add("Startup Value", 60, HorizontalAlignment.Left);
                            lvModule_AOH.Columns.Add("FSV", 60, HorizontalAlignment.Left);
                            cb_AOH_ChannelIndex.Items.Clear();

                            // The channel count again comes from the first RxPDO at two bytes per
                            // channel. Each channel reads four sub-indices of 0x2180 + i: 4 for
                            // the range, 3 for the startup value, 5 for the FSV and 1 for the
                            // current value.
                            for (uint i = 0; i < (uint)(m_TreeSlave.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength / 8 / 2; i++)
                            {
                                // Signed and unsigned copies are declared per channel and reset to
                                // 0, because the channel's range decides which one is filled. A
                                // failed read leaves its copy at 0, and the row then shows what 0
                                // scales to: 0.000, or 4.000 in the 4~20 mA range.
                                Int16 iStartUpValue = 0, iFSV = 0;
                                UInt16 uiStartUpValue = 0, uiFSV = 0;

                                //Get Output Range
                                read_buffer = new byte[2];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 2;
                                    // On this page the range code sits at sub 4, not at sub 2 as
                                    // on the AO page.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias,
                                        m_TreeMaster.m_position, (0x2180 + i), 0x04, ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                // If get output range successfully. Change the related parameters
                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 2);
                                    // Maps the range code to AOOutputRange[i] and shows the trim
                                    // buttons that range uses. 0x39 gives 0 (±10 V) and 0x37 gives
                                    // 1 (±5 V), each with three buttons. 0x32 gives 2 (0~10 V),
                                    // 0x33 gives 3 (0~5 V) and 0x30 gives 4 (0~20 mA), each with
                                    // one span button. 0x31 gives 5 (4~20 mA) with both span
                                    // buttons. Unknown codes fall back to the ±10 V setup.
                                    switch (BitConverter.ToInt16(read_buffer, 0))
                                    {
                                        case 0x39:
                                            m_TreeSlave.AOOutputRange[i] = 0;
                                            bt_AOH_CaliSpanNeg.Visible = true;
                                            bt_AOH_CaliZero.Visible = true;
                                            bt_AOH_CaliSpanPos.Visible = true;
                                            bt_AOH_CaliSpanNeg.Text = "Trim for -10 V";
                                            bt_AOH_CaliZero.Text = "Trim for 0 V";
                                            bt_AOH_CaliSpanPos.Text = "Trim for 10 V";
                                            break;
                                        case 0x37:
                                            m_TreeSlave.AOOutputRange[i] = 1;
                                            bt_AOH_CaliSpanNeg.Visible = true;
                                            bt_AOH_CaliZero.Visible = true;
                                            bt_AOH_CaliSpanPos.Visible = true;
                                            bt_AOH_CaliSpanNeg.Text = "Trim for -5 V";
                                            bt_AOH_CaliZero.Text = "Trim for 0 V";
                                            bt_AOH_CaliSpanPos.Text = "Trim for 5 V";
                                            break;
                                        case 0x32:
                                            m_TreeSlave.AOOutputRange[i] = 2;
                                            // Unipolar voltage ranges hide the negative and zero
                                            // trim buttons. The Text of the hidden buttons is left
                                            // as it was.
                                            bt_AOH_CaliSpanNeg.Visible = false;
                                            bt_AOH_CaliZero.Visible = false;
                                            bt_AOH_CaliSpanPos.Visible = true;
                                            bt_AOH_CaliSpanPos.Text = "Trim for 10 V";
                                            break;
                                        case 0x33:
                                            m_TreeSlave.AOOutputRange[i] = 3;
                                            bt_AOH_CaliSpanNeg.Visible = false;
                                            bt_AOH_CaliZero.Visible = false;
                                            bt_AOH_CaliSpanPos.Visible = true;
                                            bt_AOH_CaliSpanPos.Text = "Trim for 5 V";
                                            break;
                                        case 0x30:
                                            m_TreeSlave.AOOutputRange[i] = 4;
                                            bt_AOH_CaliSpanNeg.Visible = false;
                                            bt_AOH_CaliZero.Visible = false;
                                            bt_AOH_CaliSpanPos.Visible = true;
                                            bt_AOH_CaliSpanPos.Text = "Trim for 20 mA";
                                            break;
                                        case 0x31:
                                            m_TreeSlave.AOOutputRange[i] = 5;
                                            // 4~20 mA shows the span buttons for both ends but
                                            // hides the zero button.
                                            bt_AOH_CaliSpanNeg.Visible = true;
                                            bt_AOH_CaliZero.Visible = false;
                                            bt_AOH_CaliSpanPos.Visible = true;
                                            bt_AOH_CaliSpanNeg.Text = "Trim for 4 mA";
                                            bt_AOH_CaliSpanPos.Text = "Trim for 20 mA";
                                            break;
                                        default:
                                            m_TreeSlave.AOOutputRange[i] = 0;
                                            bt_AOH_CaliSpanNeg.Visible = true;
                                            bt_AOH_CaliZero.Visible = true;
                                            bt_AOH_CaliSpanPos.Visible = true;
                                            bt_AOH_CaliSpanNeg.Text = "Trim for -10 V";
                                            bt_AOH_CaliZero.Text = "Trim for 0 V";
                                            bt_AOH_CaliSpanPos.Text = "Trim for 10 V";
                                            break;
                                    }
                                }
                                else
                                {
                                    // As on the AO page, a failed range read keeps the channel's
                                    // earlier AOOutputRange value, and that value then picks the
                                    // signed or unsigned decode and the scaling below.
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to upload Output Range. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }
                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;


                                // Get Startup Value 
                                read_buffer = new byte[2];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 2;
                                    // Sub 3 holds the channel's startup value, decoded below
                                    // according to the range just read.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias,
                                        m_TreeMaster.m_position, (0x2180 + i), 0x03, ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 2);
                                    // If the channel output range is -10~10V or -5~5V. The Start-up value is Int data
                                    // Else, Start-up value is UInt16.
                                    if (m_TreeSlave.AOOutputRange[i] >= 0x00 && m_TreeSlave.AOOutputRange[i] <= 0x01)
                                    {
                                        iStartUpValue = BitConverter.ToInt16(read_buffer, 0);
                                    }
                                    else
                                    {
                                        uiStartUpValue = BitConverter.ToUInt16(read_buffer, 0);
                                    }
                                }
                                else
                                {
                                    // A failed startup read leaves both copies at 0 for this
                                    // channel, and the row shows the zero-scaled value.
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to get Startup Value. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }
                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;


                                // Get FSV
                                read_buffer = new byte[2];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 2;
                                    // Sub 5 holds the FSV, decoded with the same signed or
                                    // unsigned rule as the startup value.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias,
                                        m_TreeMaster.m_position, (0x2180 + i), 0x05, ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 2);
                                    if (m_TreeSlave.AOOutputRange[i] >= 0x00 && m_TreeSlave.AOOutputRange[i] <= 0x01)
                                    {
                                        iFSV = BitConverter.ToInt16(read_buffer, 0);
                                    }
                                    else
                                    {
                                        uiFSV = BitConverter.ToUInt16(read_buffer, 0);
                                    }
                                }
                                else
                                {
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to get FSV Value. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }
                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;

                                // Get Current Value
                                read_buffer = new byte[2];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 2;
                                    // Sub 1 holds the current output value. The row below scales
                                    // it, the startup value and the FSV with one formula per
                                    // range, over a full count of 65535.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias,
                                        m_TreeMaster.m_position, (0x2180 + i), 0x01, ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 2);
                                    ListViewItem item = new ListViewItem();
                                    // As on the AO page, the channel enters the combo only after
                                    // its value read succeeds.
                                    cb_AOH_ChannelIndex.Items.Add(i);
                                    if (m_TreeSlave.AOOutputRange[i] == 0)
                                    {
                                        // ±10 V is scaled as signed raw × 20 / 65535: raw 16384
                                        // shows 5.000 V and raw -16384 shows -5.000 V. The Raw
                                        // column prints the Int16 as four hex digits, so -16384
                                        // appears as 0xC000.
                                        string[] stringItem = {
                                                                  Convert.ToString(i) ,
                                                                  string.Format("{0:F3}", BitConverter.ToInt16(read_buffer, 0) * 20.0 / 65535.0),
                                                                  string.Format("0x{0:X4}", BitConverter.ToInt16(read_buffer, 0)),
                                                                  "+/- 10 V",
                                                                  string.Format("{0:F3}", iStartUpValue * 20.0 / 65535.0) + " V",
                                                                  string.Format("{0:F3}", iFSV * 20.0 / 65535.0) + " V"
                                                              };
                                        item = new ListViewItem(stringItem);
                                        lvModule_AOH.Items.Add(item);
                                    }
                                    else if (m_TreeSlave.AOOutputRange[i] == 1)
                                    {
                                        // ±5 V uses signed raw × 10 / 65535, so raw 32767 shows
                                        // 5.000 V and raw -32768 shows -5.000 V.
                                        string[] stringItem = {
                                                                  Convert.ToString(i) ,
                                                                  string.Format("{0:F3}",BitConverter.ToInt16(read_buffer, 0) * 10.0 / 65535.0),
                                                                  string.Format("0x{0:X4}", BitConverter.ToInt16(read_buffer, 0)),
                                                                  "+/- 5 V",
                                                                  string.Format("{0:F3}", iStartUpValue * 10.0 / 65535.0) + " V",
                                                                  string.Format("{0:F3}", iFSV * 10.0 / 65535.0) + " V"                                                                                                            
                                                              };
                                        item = new ListViewItem(stringItem);
                                        lvModule_AOH.Items.Add(item);
                                    }
                                    else if (m_TreeSlave.AOOutputRange[i] == 2)
                                    {
                                        // From here on the unsigned decode is used: 0~10 V raw
                                        // 65535 shows 10.000 V and raw 32768 shows 5.000 V.
                                        string[] stringItem = {
                                                                  Convert.ToString(i) ,
                                                                  string.Format("{0:F3}", BitConverter.ToUInt16(read_buffer, 0) * 10.0 / 65535.0),
                                                                  string.Format("0x{0:X4}", BitConverter.ToUInt16(read_buffer, 0)),
                                                                  "0~10 V",
                                                                  string.Format("{0:F3}", uiStartUpValue * 10.0 / 65535.0) + " V",
                                                                  string.Format("{0:F3}", uiFSV * 10.0 / 65535.0) + " V"
                                                              };
                                        item = new ListViewItem(stringItem);
                                        lvModule_AOH.Items.Add(item);
                                    }
                                    else if (m_TreeSlave.AOOutputRange[i] == 3)
                                    {
                                        // 0~5 V is raw × 5 / 65535, so raw 13107 shows exactly
                                        // 1.000 V.
                                        string[] stringItem = {
                                                                  Convert.ToString(i) ,
                                                                  string.Format("{0:F3}", BitConverter.ToUInt16(read_buffer, 0) * 5.0 / 65535.0),
                                                                  string.Format("0x{0:X4}", BitConverter.ToUInt16(read_buffer, 0)),
                                                                  "0~5 V",
                                                                  string.Format("{0:F3}", uiStartUpValue * 5.0 / 65535.0) + " V",
                                                                  string.Format("{0:F3}", uiFSV * 5.0 / 65535.0) + " V"
                                                              };
                                        item = new ListViewItem(stringItem);
                                        lvModule_AOH.Items.Add(item);
                                    }
                                    else if (m_TreeSlave.AOOutputRange[i] == 4)
                                    {
                                        // 0~20 mA is raw × 20 / 65535, and the startup and FSV
                                        // columns carry an mA suffix instead of V. uiFSV 32768
                                        // shows 10.000 mA.
                                        string[] stringItem = {
                                                                  Convert.ToString(i) ,
                                                                  string.Format("{0:F3}", BitConverter.ToUInt16(read_buffer, 0) * 20.0 / 65535.0),
                                                                  string.Format("0x{0:X4}", BitConverter.ToUInt16(read_buffer, 0)),
                                                                  "0~20 mA",
                                                                  string.Format("{0:F3}", uiStartUpValue * 20.0 / 65535.0) + " mA",
                                                                  string.Format("{0:F3}", uiFSV * 20.0 / 65535.0) + " mA"
                                                              };
                                        item = new ListViewItem(stringItem);
                                        lvModule_AOH.Items.Add(item);
                                    }
                                    else if (m_TreeSlave.AOOutputRange[i] == 5)
                                    {
                                        // 4~20 mA is raw × 16 / 65535 + 4: raw 0 shows 4.000 and
                                        // raw 32768 shows 12.000 mA.
                                        string[] stringItem = {
                                                                  Convert.ToString(i) ,
                                                                  string.Format("{0:F3}", BitConverter.ToUInt16(read_buffer, 0) * (20.0-4.0) / 65535.0+4.0),
                                                                  string.Format("0x{0:X4}", BitConverter.ToUInt16(read_buffer, 0)),
                                                                  "4~20 mA",
                                                                  string.Format("{0:F3}", uiStartUpValue * (20.0-4.0) / 65535.0 + 4.0) + " mA",
                                                                  string.Format("{0:F3}", uiFSV * (20.0-4.0) / 65535.0 + 4.0) + " mA"
                                                              };
                                        item = new ListViewItem(stringItem);
                                        lvModule_AOH.Items.Add(item);
                                    }
                                }
                                else
                                {
                                    // A failed value read adds no row and no combo entry for the
                                    // channel, even though its range, startup and FSV reads were
                                    // made.
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to get Current Value. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }
                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;
                            }
                            // Points the channel combo at its first entry once all channels are
                            // listed.
                            cb_AOH_ChannelIndex.SelectedIndex = 0;
                        }
                        #endregion

                        #region AI
                        else if (TabModule.SelectedTab.Name.Equals("TabModule_AI"))
                        {
                            // The AI page has one input range and one integration time for the
                            // whole module, each read once from 0x2180. The list rows below only
                            // repeat those settings per channel.
                            lvModule_AI.Clear();
                            lvModule_AI.Columns.Add("Channel", 62, HorizontalAlignment.Left);
                            lvModule_AI.Columns.Add("Value", 99, HorizontalAlignment.Left);
                            lvModule_AI.Columns.Add("Raw", 99, HorizontalAlignment.Left);
                            lvModule_AI.Columns.Add("Input range", 100, HorizontalAlignment.Left);
                            lvModule_AI.Columns.Add("Integration time", 100, HorizontalAlignment.Left);

                            // Get Input Range
                            read_buffer = new byte[2];
                            hByte = Marshal.AllocHGlobal(read_buffer.Length);
                            iCount = 0;
                            do
                            {
                                bytesrqst = 2;
                                // 0x02180 is the same number as 0x2180; on this page sub 4 holds
                                // the input range code.
                                iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, 0x02180, 0x04,
                                                             ref bytesrqst, ref bytesWrite, hByte);
                                if (iRet != 0)
                                {
                                    iCount++;
                                    System.Threading.Thread.Sleep(10);
                                }
                            }
                            while (iRet != 0 && iCount < 11);

                            if (iRet == 0)
                            {
                                Marshal.Copy(hByte, read_buffer, 0, 2);

                                // Only codes 7 to 13 (0x07..0x0D) change anything; other codes
                                // leave the combo and AIInputRange as they were. Code 7 maps to
                                // index 6, and codes 8..13 map to indices 0..5, so 0x0A gives 10 -
                                // 8 = 2.
                                if (BitConverter.ToInt16(read_buffer, 0) >= 0x07 && BitConverter.ToInt16(read_buffer, 0) <= 0x0D)
                                {
                                    if (BitConverter.ToInt16(read_buffer, 0) == 7)
                                        cb_AI_InputRange.SelectedIndex = BitConverter.ToInt16(read_buffer, 0) - 1;
                                    else
                                        cb_AI_InputRange.SelectedIndex = BitConverter.ToInt16(read_buffer, 0) - 8;
                                    // AIInputRange stores the combo index, not the device code.
                                    m_TreeSlave.AIInputRange = (byte)cb_AI_InputRange.SelectedIndex;
                                }
                            }
                            else
                            {
                                ListViewItem ErrorLog = new ListViewItem("[Error] Failed to get Input Range. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                ErrorLog.ForeColor = Color.Red;
                                if (m_ListView != null)
                                {
                                    m_ListView.Items.Add(ErrorLog);
                                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                }
                            }

                            Marshal.FreeHGlobal(hByte);

                            hByte = IntPtr.Zero;

                            // Get Integration Time
                            read_buffer = new byte[2];
                            hByte = Marshal.AllocHGlobal(read_buffer.Length);
                            iCount = 0;
                            do
                            {
                                bytesrqst = 2;
                                // Sub 5 holds the integration time. A value of 0 selects combo
                                // entry 0 and any other value selects entry 1.
                                iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, 0x02180, 0x05,
                                                             ref bytesrqst, ref bytesWrite, hByte);
                                if (iRet != 0)
                                {
                                    iCount++;
                                    System.Threading.Thread.Sleep(10);
                                }
                            }
                            while (iRet != 0 && iCount < 11);

                            if (iRet == 0)
                            {
                                Marshal.Copy(hByte, read_buffer, 0, 2);
                                if (BitConverter.ToInt16(read_buffer, 0) == 0)
                                {
                                    this.cb_AI_IntegrationTime.SelectedIndex = 0;
                                }
                                else
                                {
                                    this.cb_AI_IntegrationTime.SelectedIndex = 1;
                                }
                            }
                            else
                            {
                                ListViewItem ErrorLog = new ListViewItem("[Error] Failed to get Integration Time. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                ErrorLog.ForeColor = Color.Red;
                                if (m_ListView != null)
                                {
                                    m_ListView.Items.Add(ErrorLog);
                                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                }
                            }

                            Marshal.FreeHGlobal(hByte);

                            hByte = IntPtr.Zero;

                            // Get Mask status
                            read_buffer = new byte[2];
                            hByte = Marshal.AllocHGlobal(read_buffer.Length);
                            iCount = 0;
                            do
                            {
                                bytesrqst = 2;

                                // Sub 3 holds the channel mask. Only its low 8 bits are looked at,
                                // with bit i driving cb_AI_Mask[i].
                                iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias,
                                    m_TreeMaster.m_position, 0x2180, 0x03, ref bytesrqst, ref bytesWrite, hByte);
                                if (iRet != 0)
                                {
                                    iCount++;
                                    System.Threading.Thread.Sleep(10);
                                }
                            }
                            while (iRet != 0 && iCount < 11);

                            if (iRet == 0)
                            {
                                Marshal.Copy(hByte, read_buffer, 0, 2);
                                for (int i = 0; i < 8; i++)
                                {
                                    // A set bit i means checked: 0x0005 checks masks 0 and 2 and
                                    // clears the other six. AIMaskIsClicked[i] is copied from the
                                    // checkbox, so the node holds the same 8 flags as the page.
                                    if (((BitConverter.ToInt16(read_buffer, 0) >> i) & 0x0001) == 1)
                                    {
                                        cb_AI_Mask[i].Checked = true;
                                    }
                                    else
                                    {
                                        cb_AI_Mask[i].Checked = false;
                                    }
                                    m_TreeSlave.AIMaskIsClicked[i] = cb_AI_Mask[i].Checked;
                                }
                            }
                            else
                            {
                                // A failed mask read leaves the eight checkboxes and
                                // AIMaskIsClicked exactly as they were.
                                ListViewItem ErrorLog = new ListViewItem("[Error] Failed to get Mask status. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                ErrorLog.ForeColor = Color.Red;
                                if (m_ListView != null)
                                {
                                    m_ListView.Items.Add(ErrorLog);
                                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                }
                            }
                            Marshal.FreeHGlobal(hByte);

                            hByte = IntPtr.Zero;

                            // List view
                            for (uint i = 0; i < (uint)(m_TreeSlave.m_TxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength / 2 / 8; i++)
                            {
                                ListViewItem item = new ListViewItem();
                                string[] stringItem = { Convert.ToString(i), "", "", cb_AI_InputRange.Text, cb_AI_IntegrationTime.Text };
                                item = new ListViewItem(stringItem);
                                lvModule_AI.Items.Add(item);
                            }
                        }
                        #endregion

                        #region AIPUH
                        else if (TabModule.SelectedTab.Name.Equals("TabModule_AIPUH"))
                        {
                            // The universal AI page shows a checkbox on each row, and the mask
                            // read below sets these boxes.
                            lvModule_AIPUH.Clear();
                            lvModule_AIPUH.CheckBoxes = true;
                            lvModule_AIPUH.Columns.Add("Channel", 62, HorizontalAlignment.Left);
                            lvModule_AIPUH.Columns.Add("Value", 99, HorizontalAlignment.Left);
                            lvModule_AIPUH.Columns.Add("Raw", 99, HorizontalAlignment.Left);
                            lvModule_AIPUH.Columns.Add("InputRange", 120, HorizontalAlignment.Left);
                            cb_AIPUH_ChannelIndex.Items.Clear();
                            cb_AIPUH_InputRange.Items.Clear();

                            // The range list depends on the module ident. Ident 12 gets fifteen
                            // entries and shows the data format and integration time controls;
                            // ident 23 gets five entries and hides them. For any other ident the
                            // combo stays empty.
                            if (m_TreeSlave.m_moduleIdent == 12)
                            {
                                this.cb_AIPUH_InputRange.Items.AddRange(new object[] {
                                "4~20 mA",
                                "+/- 10 V",
                                "+/- 5 V",
                                "+/- 1 V",
                                "+/- 500 mV",
                                "+/- 150 mV",
                                "+/- 20 mA",
                                "+/- 15 V",
                                "0~10 V",
                                "0~5 V",
                                "0~1 V",
                                "0~500 mV",
                                "0~150 mV",
                                "0~20 mA",
                                "0~15 V"});
                                label36.Visible = true;
                                label35.Visible = true;
                                cb_AIP_DataFormat.Visible = true;
                                tb_AIP_IntegrationTime.Visible = true;
                                bt_AIP_ApplyDataFormat.Visible = true;
                            }
                            else if (m_TreeSlave.m_moduleIdent == 23)
                            {
                                this.cb_AIPUH_InputRange.Items.AddRange(new object[] {
                                "4~20 mA",
                                "+/- 10 V",
                                "0~500 mV",
                                "0~20 mA",
                                "0~10 V"});
                                label36.Visible = false;
                                label35.Visible = false;
                                cb_AIP_DataFormat.Visible = false;
                                tb_AIP_IntegrationTime.Visible = false;
                                bt_AIP_ApplyDataFormat.Visible = false;
                            }


                            // For each channel, sub 4 of 0x2180 + i gives the input range code,
                            // which is mapped into the one shared range combo. The channel count
                            // comes from the first TxPDO at two bytes per channel.
                            for (uint i = 0; i < (uint)(m_TreeSlave.m_TxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength / 8 / 2; i++)
                            {
                                // Get Input Range
                                read_buffer = new byte[2];

                                hByte = Marshal.AllocHGlobal(read_buffer.Length);

                                iCount = 0;
                                do
                                {
                                    bytesrqst = 2;
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias,
                                        m_TreeMaster.m_position, (0x2180 + i), 0x04, ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 2);
                                    // The channel enters cb_AIPUH_ChannelIndex only when its range
                                    // read succeeds.
                                    cb_AIPUH_ChannelIndex.Items.Add(i);

                                    if (m_TreeSlave.m_moduleIdent == 12)
                                    {
                                        // Ident 12 maps codes in list order: 0x07 to 4~20 mA
                                        // (index 0), 0x08..0x0D to indices 1..6 (±10 V through ±20
                                        // mA), 0x15 to ±15 V (7), 0x48..0x4D to indices 8..13
                                        // (0~10 V through 0~20 mA), and 0x55 to 0~15 V (14).
                                        // Unknown codes show 4~20 mA.
                                        switch (BitConverter.ToInt16(read_buffer, 0))
                                        {
                                            case 0x07:
                                                cb_AIPUH_InputRange.SelectedIndex = 0;
                                                break;
                                            case 0x08:
                                                cb_AIPUH_InputRange.SelectedIndex = 1;
                                                break;
                                            case 0x09:
                                                cb_AIPUH_InputRange.SelectedIndex = 2;
                                                break;
                                            case 0x0A:
                                                cb_AIPUH_InputRange.SelectedIndex = 3;
                                                break;
                                            case 0x0B:
                                                cb_AIPUH_InputRange.SelectedIndex = 4;
                                                break;
                                            case 0x0C:
                                                cb_AIPUH_InputRange.SelectedIndex = 5;
                                                break;
                                            case 0x0D:
                                                cb_AIPUH_InputRange.SelectedIndex = 6;
                                                break;
                                            case 0x15:
                                                cb_AIPUH_InputRange.SelectedIndex = 7;
                                                break;
                                            case 0x48:
                                                cb_AIPUH_InputRange.SelectedIndex = 8;
                                                break;
                                            case 0x49:
                                                cb_AIPUH_InputRange.SelectedIndex = 9;
                                                break;
                                            case 0x4A:
                                                cb_AIPUH_InputRange.SelectedIndex = 10;
                                                break;
                                            case 0x4B:
                                                cb_AIPUH_InputRange.SelectedIndex = 11;
                                                break;
                                            case 0x4C:
                                                cb_AIPUH_InputRange.SelectedIndex = 12;
                                                break;
                                            case 0x4D:
                                                cb_AIPUH_InputRange.SelectedIndex = 13;
                                                break;
                                            case 0x55:
                                                cb_AIPUH_InputRange.SelectedIndex = 14;
                                                break;
                                            default:
                                                cb_AIPUH_InputRange.SelectedIndex = 0;
                                                break;
                                        }
                                    }
                                    else if (m_TreeSlave.m_moduleIdent == 23)
                                    {
                                        // Ident 23 maps 0x07 to 4~20 mA, 0x08 to ±10 V, 0x43 to
                                        // 0~500 mV, 0x46 to 0~20 mA and 0x48 to 0~10 V. 0x47
                                        // shares the default case and shows 4~20 mA.
                                        switch (BitConverter.ToInt16(read_buffer, 0))
                                        {
                                            case 0x07:
                                                cb_AIPUH_InputRange.SelectedIndex = 0;
                                                break;
                                            case 0x08:
                                                cb_AIPUH_InputRange.SelectedIndex = 1;
                                                break;
                                            case 0x43:
                                                cb_AIPUH_InputRange.SelectedIndex = 2;
                                                break;
                                            case 0x46:
                                                cb_AIPUH_InputRange.SelectedIndex = 3;
                                                break;
                                            case 0x48:
                                                cb_AIPUH_InputRange.SelectedIndex = 4;
                                                break;
                                            case 0x47:
                                            default:
                                                cb_AIPUH_InputRange.SelectedIndex = 0;
                                                break;
                                        }
                                    }

                                    // AIPUHInputRange keeps the combo index per channel. A failed
                                    // read leaves that channel's slot unchanged.
                                    m_TreeSlave.AIPUHInputRange[i] = (byte)cb_AIPUH_InputRange.SelectedIndex;
                                }
                                else
                                {
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to get Input Range. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }

                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;

                                // The row is added even when the range read failed. It takes the
                                // combo's current text, which in that case is still the previous
                                // channel's range.
                                ListViewItem item = new ListViewItem();
                                string[] stringItem = { Convert.ToString(i) , "", "", cb_AIPUH_InputRange.Text };
                                item = new ListViewItem(stringItem);
                                lvModule_AIPUH.Items.Add(item);
                            }

                            // Get Mask status
                            read_buffer = new byte[2];

                            hByte = Marshal.AllocHGlobal(read_buffer.Length);

                            iCount = 0;
                            do
                            {
                                bytesrqst = 2;
                                // The mask is one value for the module, at 0x2180 sub 3. Here bit
                                // i checks row i of the list rather than a separate checkbox.
                                iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, 0x2180, 0x03,
                                                             ref bytesrqst, ref bytesWrite, hByte);
                                if (iRet != 0)
                                {
                                    iCount++;
                                    System.Threading.Thread.Sleep(10);
                                }
                            }
                            while (iRet != 0 && iCount < 11);

                            if (iRet == 0)
                            {
                                Marshal.Copy(hByte, read_buffer, 0, 2);
                                // The loop addresses rows 0 to 7, so it expects the list built
                                // above to hold at least eight rows. Each row's Checked state is
                                // copied into AIMaskIsClicked[i].
                                for (int i = 0; i < 8; i++)
                                {
                                    if (((BitConverter.ToInt16(read_buffer, 0) >> i) & 0x0001) == 1)
                                    {
                                        lvModule_AIPUH.Items[i].Checked = true;
                                    }
                                    else
                                    {
                                        lvModule_AIPUH.Items[i].Checked = false;
                                    }
                                    m_TreeSlave.AIMaskIsClicked[i] = lvModule_AIPUH.Items[i].Checked;
                                }
                            }
                            else
                            {
                                ListViewItem ErrorLog = new ListViewItem("[Error] Failed to get Mask status. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                ErrorLog.ForeColor = Color.Red;
                                if (m_ListView != null)
                                {
                                    m_ListView.Items.Add(ErrorLog);
                                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                }
                            }
                            Marshal.FreeHGlobal(hByte);

                            hByte = IntPtr.Zero;

                            // After the loop the shared range combo shows the last channel read.
                            // These lines point both combos back at the first entry, display
                            // channel 0's stored range, and set the data format combo to entry 0.
                            cb_AIPUH_ChannelIndex.SelectedIndex = 0;

                            cb_AIPUH_InputRange.SelectedIndex = (int)m_TreeSlave.AIPUHInputRange[0];
                            cb_AIP_DataFormat.SelectedIndex = 0;
                        }
                        #endregion

                        #region DO
                        else if (TabModule.SelectedTab.Name.Equals("TabModule_DO8"))
                        {
                            // fsvStatus is filled above only for the adam_dig_out class; for any
                            // other class it is 0 and every FSV box is cleared. Convert.ToUInt16
                            // keeps two bytes, which gives a 16-bit BitArray for the 8- and
                            // 16-point pages.
                            BitArray FSVStatus = new BitArray(BitConverter.GetBytes(Convert.ToUInt16(fsvStatus)));
                            // The loop counts output bits of the first RxPDO, one picture and one
                            // FSV box per bit, so m_bitLength 8 covers outputs 0..7. The pictures
                            // follow DOIsClicked, the output state kept on the node, not a fresh
                            // read from the device.
                            for (int i = 0; i < (m_TreeSlave.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength; i++)
                            {
                                if (m_TreeSlave.DOIsClicked[i])
                                {
                                    pb_DO8[i].Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                                }
                                else
                                {
                                    pb_DO8[i].Image = global::EtherCATClassLibrary.Properties.Resources.white;
                                }
                                // FSVStatus holds 16 bits here, so on this page the loop relies on
                                // m_bitLength being at most 16.
                                if (FSVStatus[i])
                                {
                                    cb_DO8_FSV[i].Checked = true;
                                }
                                else
                                {
                                    cb_DO8_FSV[i].Checked = false;
                                }
                            }
                            // The raw text is two hex digits of getIntFromBitArray over flags 0 to
                            // 7 of DOIsClicked. The 16- and 32-point pages below use lengths 16
                            // and 32 with four and eight digits.
                            tb_DO8_RawData.Text = "0x" + string.Format("{0:X2}", getIntFromBitArray(m_TreeSlave.DOIsClicked, 0, 8));
                        }
                        else if (TabModule.SelectedTab.Name.Equals("TabModule_DO16"))
                        {
                            BitArray FSVStatus = new BitArray(BitConverter.GetBytes(Convert.ToUInt16(fsvStatus)));
                            for (int i = 0; i < (m_TreeSlave.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength; i++)
                            {
                                if (m_TreeSlave.DOIsClicked[i])
                                {
                                    pb_DO16[i].Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                                }
                                else
                                {
                                    pb_DO16[i].Image = global::EtherCATClassLibrary.Properties.Resources.white;
                                }
                                if (FSVStatus[i])
                                {
                                    cb_DO16_FSV[i].Checked = true;
                                }
                                else
                                {
                                    cb_DO16_FSV[i].Checked = false;
                                }
                            }
                            tb_DO16_RawData.Text = "0x" + string.Format("{0:X4}", getIntFromBitArray(m_TreeSlave.DOIsClicked, 0, 16));
                        }
                        else if (TabModule.SelectedTab.Name.Equals("TabModule_DO32"))
                        {
                            // The 32-point page converts with ToUInt32, which gives four bytes and
                            // a 32-bit BitArray, so FSV bits 16..31 are available to its loop.
                            BitArray FSVStatus = new BitArray(BitConverter.GetBytes(Convert.ToUInt32(fsvStatus)));
                            for (int i = 0; i < (m_TreeSlave.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength; i++)
                            {
                                if (m_TreeSlave.DOIsClicked[i])
                                {
                                    pb_DO32[i].Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                                }
                                else
                                {
                                    pb_DO32[i].Image = global::EtherCATClassLibrary.Properties.Resources.white;
                                }
                                if (FSVStatus[i])
                                {
                                    cb_DO32_FSV[i].Checked = true;
                                }
                                else
                                {
                                    cb_DO32_FSV[i].Checked = false;
                                }
                            }
                            tb_DO32_RawData.Text = "0x" + string.Format("{0:X8}", getIntFromBitArray(m_TreeSlave.DOIsClicked, 0, 32));
                        }
                        #endregion

                        #region DI
                        else if (TabModule.SelectedTab.Name.Equals("TabModule_DI16"))
                        {
                            // invertStatus is non-zero only for the adam_dig_in class read above.
                            // Bit i checks cb_DI16_Invert[i], for as many bits as the first TxPDO
                            // has.
                            BitArray InvertStatus = new BitArray(BitConverter.GetBytes(Convert.ToUInt16(invertStatus)));
                            for (int i = 0; i < (m_TreeSlave.m_TxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength; i++)
                            {
                                if (InvertStatus[i])
                                {
                                    cb_DI16_Invert[i].Checked = true;
                                }
                                else
                                {
                                    cb_DI16_Invert[i].Checked = false;
                                }
                            }
                        }
                        else if (TabModule.SelectedTab.Name.Equals("TabModule_DI32"))
                        {
                            // Same as the 16-point page, but ToUInt32 gives 32 bits, so the invert
                            // bits of all four bytes read above reach the boxes.
                            BitArray InvertStatus = new BitArray(BitConverter.GetBytes(Convert.ToUInt32(invertStatus)));
                            for (int i = 0; i < (m_TreeSlave.m_TxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength; i++)
                            {
                                if (InvertStatus[i])
                                {
                                    cb_DI32_Invert[i].Checked = true;
                                }
                                else
                                {
                                    cb_DI32_Invert[i].Checked = false;
                                }
                            }
                        }
                        #endregion

                        #region E5082
                        else if (TabModule.SelectedTab.Name.Equals("TabModule_E5082"))
                        {
                            // The counter page reads its digital outputs differently, through the
                            // first entry of the first RxPDO, whose SdoUpload returns the value as
                            // text.
                            EtherCATNode_ModulePDOEntry m_pdoEntryNode = (m_TreeSlave.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[0] as EtherCATNode_ModulePDOEntry;
                            String Output_data = "";
                            int OutputData_Int = 0;
                            // Get DO
                            try
                            {
                                // A failure here is logged and ends the handler at once. Every
                                // counter read below and the timer update are skipped.
                                Output_data = m_pdoEntryNode.SdoUpload();
                            }
                            catch
                            {
                                ListViewItem ErrorLog = new ListViewItem("[Error] Failed to upload SDO!");
                                ErrorLog.ForeColor = Color.Red;
                                if (m_ListView != null)
                                {
                                    m_ListView.Items.Add(ErrorLog);
                                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                }
                                return;
                            }

                            // The text is parsed as hex when it starts with 0x and as decimal
                            // otherwise; "0x0A" and "10" both give 10, which sets outputs 1 and 3.
                            // A null result leaves OutputData_Int at 0 and shows all outputs off.
                            // Text in neither form throws, and the outer catch ends the refresh.
                            if (Output_data != null)
                            {
                                if (Output_data.StartsWith("0x"))
                                {
                                    OutputData_Int = Convert.ToInt32(Output_data.Substring(2), 16);
                                }
                                else
                                {
                                    OutputData_Int = Convert.ToInt32(Output_data, 10);
                                }
                            }
                            // GetBytes of an int gives 32 bits, and only bits 0 to 3 are used.
                            // They are copied into both DOIsClicked and m_DOdata, so the node's
                            // two arrays agree with the device, and painted on the four output
                            // pictures.
                            BitArray DOStatus = new BitArray(BitConverter.GetBytes(OutputData_Int));
                            for (int i = 0; i < 4; i++)
                            {
                                m_TreeSlave.DOIsClicked[i] = DOStatus[i];
                                m_TreeSlave.m_DOdata[i] = DOStatus[i];
                                if (m_TreeSlave.DOIsClicked[i])
                                {
                                    pb_E5082_DO[i].Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                                }
                                else
                                {
                                    pb_E5082_DO[i].Image = global::EtherCATClassLibrary.Properties.Resources.white;
                                }
                            }

                            // Get Channel Status
                            for (int i = 0; i < 2; i++)
                            {
                                read_buffer = new byte[2];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 0x02;
                                    // Sub 7 of 0x2180 (channel 1) and of 0x2181 (channel 2) is
                                    // shown as a picture: 0 gives white and any other value gives
                                    // yellow.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, (uint)(0x2180 + i), 0x07,
                                                                 ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 2);
                                    // i picks which channel's controls are set; apart from that,
                                    // the code for the two channels is the same.
                                    if (i == 0)
                                    {
                                        switch (BitConverter.ToInt16(read_buffer, 0))
                                        {
                                            case 0x00:
                                                pb_E5082_ch1_Status.Image = global::EtherCATClassLibrary.Properties.Resources.white;
                                                break;
                                            case 0x01:
                                                pb_E5082_ch1_Status.Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                                                break;
                                            default:
                                                pb_E5082_ch1_Status.Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (BitConverter.ToInt16(read_buffer, 0))
                                        {
                                            case 0x00:
                                                pb_E5082_ch2_Status.Image = global::EtherCATClassLibrary.Properties.Resources.white;
                                                break;
                                            case 0x01:
                                                pb_E5082_ch2_Status.Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                                                break;
                                            default:
                                                pb_E5082_ch2_Status.Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to read Counter Status. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }

                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;
                            }

                            for (int i = 0; i < 2; i++)
                            {
                                read_buffer = new byte[2];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 0x02;
                                    // Sub 1 of each channel object holds the counter mode code.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, (uint)(0x2180 + i), 0x01,
                                                                 ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 2);
                                    if (i == 0)
                                    {
                                        // Channel 1 maps codes 0, 1, 4, 5 and 6 to combo entries
                                        // 0..4; any other code shows entry 0.
                                        switch (BitConverter.ToInt16(read_buffer, 0))
                                        {
                                            case 0x00:
                                                cb_E5082_ch1_Mode.SelectedIndex = 0;
                                                break;
                                            case 0x01:
                                                cb_E5082_ch1_Mode.SelectedIndex = 1;
                                                break;
                                            case 0x04:
                                                cb_E5082_ch1_Mode.SelectedIndex = 2;
                                                break;
                                            case 0x05:
                                                cb_E5082_ch1_Mode.SelectedIndex = 3;
                                                break;
                                            case 0x06:
                                                cb_E5082_ch1_Mode.SelectedIndex = 4;
                                                break;
                                            default:
                                                cb_E5082_ch1_Mode.SelectedIndex = 0;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // Channel 2 maps codes 0, 1, 4 and 5 to entries 0..3; any
                                        // other code, 6 included, shows entry 0.
                                        switch (BitConverter.ToInt16(read_buffer, 0))
                                        {
                                            case 0x00:
                                                cb_E5082_ch2_Mode.SelectedIndex = 0;
                                                break;
                                            case 0x01:
                                                cb_E5082_ch2_Mode.SelectedIndex = 1;
                                                break;
                                            case 0x04:
                                                cb_E5082_ch2_Mode.SelectedIndex = 2;
                                                break;
                                            case 0x05:
                                                cb_E5082_ch2_Mode.SelectedIndex = 3;
                                                break;
                                            default:
                                                cb_E5082_ch2_Mode.SelectedIndex = 0;
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to read Counter Mode. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }

                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;
                            }

                            read_buffer = new byte[2];
                            hByte = Marshal.AllocHGlobal(read_buffer.Length);
                            iCount = 0;
                            do
                            {
                                bytesrqst = 0x02;
                                // The invert mask for the counter's inputs is a single value at
                                // 0x2180 sub 2, read once for both channels.
                                iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, 0x2180, 0x02,
                                                             ref bytesrqst, ref bytesWrite, hByte);
                                if (iRet != 0)
                                {
                                    iCount++;
                                    System.Threading.Thread.Sleep(10);
                                }
                            }
                            while (iRet != 0 && iCount < 11);

                            if (iRet == 0)
                            {
                                Marshal.Copy(hByte, read_buffer, 0, 2);
                                // invertStatus is overwritten here with the counter's 16-bit mask.
                                // GetBytes of that uint then gives a 32-bit BitArray.
                                invertStatus = BitConverter.ToUInt16(read_buffer, 0);
                                // DIInvertIsClicked is replaced, and its low 8 bits are spread
                                // over the checkboxes in a fixed order: bits 0-2 to boxes 1-3,
                                // bits 3-5 to boxes 5-7, bit 6 to box 0 and bit 7 to box 4. For
                                // example, 0x0041 checks boxes 1 and 0.
                                m_TreeSlave.DIInvertIsClicked = new BitArray(BitConverter.GetBytes(invertStatus));
                                cb_E5082_Invert[1].Checked = m_TreeSlave.DIInvertIsClicked[0];
                                cb_E5082_Invert[2].Checked = m_TreeSlave.DIInvertIsClicked[1];
                                cb_E5082_Invert[3].Checked = m_TreeSlave.DIInvertIsClicked[2];
                                cb_E5082_Invert[5].Checked = m_TreeSlave.DIInvertIsClicked[3];
                                cb_E5082_Invert[6].Checked = m_TreeSlave.DIInvertIsClicked[4];
                                cb_E5082_Invert[7].Checked = m_TreeSlave.DIInvertIsClicked[5];
                                cb_E5082_Invert[0].Checked = m_TreeSlave.DIInvertIsClicked[6];
                                cb_E5082_Invert[4].Checked = m_TreeSlave.DIInvertIsClicked[7];
                            }
                            else
                            {
                                ListViewItem ErrorLog = new ListViewItem("[Error] Failed to read Invert Status. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                ErrorLog.ForeColor = Color.Red;
                                if (m_ListView != null)
                                {
                                    m_ListView.Items.Add(ErrorLog);
                                    m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                }
                            }

                            Marshal.FreeHGlobal(hByte);

                            hByte = IntPtr.Zero;

                            for (int i = 0; i < 2; i++)
                            {
                                read_buffer = new byte[4];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 4;
                                    // Sub 0x11 holds the startup value: four bytes, so bytesrqst
                                    // is 4 and the value is decoded as a signed Int32.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, (uint)(0x2180 + i), 0x11,
                                                                 ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 4);
                                    if (i == 0)
                                    {
                                        // Shown as signed decimal text, so four 0xFF bytes display
                                        // as -1.
                                        tb_E5082_ch1_Startup.Text = Convert.ToString(BitConverter.ToInt32(read_buffer, 0));
                                    }
                                    else
                                    {
                                        tb_E5082_ch2_Startup.Text = Convert.ToString(BitConverter.ToInt32(read_buffer, 0));
                                    }
                                }
                                else
                                {
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to read Startup Value. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }

                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;
                            }

                            for (int i = 0; i < 2; i++)
                            {
                                read_buffer = new byte[2];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 0x02;
                                    // Sub 9 holds the overflow mode: 0 is normal, 1 is ring, and
                                    // any other value is shown as normal.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, (uint)(0x2180 + i), 0x09,
                                                                 ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 2);
                                    if (i == 0)
                                    {
                                        // The CheckedChanged handlers are detached while the
                                        // buttons are set from the device value, so
                                        // rb_E5082_OverflowMode_CheckedChanged does not run for
                                        // these changes, and they are attached again after the
                                        // switch. Removing with a new delegate works because
                                        // delegates for the same method on the same instance
                                        // compare equal.
                                        rb_E5082_ch1_OverflowNormal.CheckedChanged -= new EventHandler(rb_E5082_OverflowMode_CheckedChanged);
                                        rb_E5082_ch1_OverflowRing.CheckedChanged -= new EventHandler(rb_E5082_OverflowMode_CheckedChanged);
                                        switch (BitConverter.ToInt16(read_buffer, 0))
                                        {
                                            case 0x00:
                                                rb_E5082_ch1_OverflowNormal.Checked = true;
                                                rb_E5082_ch1_OverflowRing.Checked = false;
                                                break;
                                            case 0x01:
                                                rb_E5082_ch1_OverflowNormal.Checked = false;
                                                rb_E5082_ch1_OverflowRing.Checked = true;
                                                break;
                                            default:
                                                rb_E5082_ch1_OverflowNormal.Checked = true;
                                                rb_E5082_ch1_OverflowRing.Checked = false;
                                                break;
                                        }
                                        rb_E5082_ch1_OverflowNormal.CheckedChanged += new EventHandler(rb_E5082_OverflowMode_CheckedChanged);
                                        rb_E5082_ch1_OverflowRing.CheckedChanged += new EventHandler(rb_E5082_OverflowMode_CheckedChanged);
                                    }
                                    else
                                    {
                                        rb_E5082_ch2_OverflowNormal.CheckedChanged -= new EventHandler(rb_E5082_OverflowMode_CheckedChanged);
                                        rb_E5082_ch2_OverflowRing.CheckedChanged -= new EventHandler(rb_E5082_OverflowMode_CheckedChanged);
                                        switch (BitConverter.ToInt16(read_buffer, 0))
                                        {
                                            case 0x00:
                                                rb_E5082_ch2_OverflowNormal.Checked = true;
                                                rb_E5082_ch2_OverflowRing.Checked = false;
                                                break;
                                            case 0x01:
                                                rb_E5082_ch2_OverflowNormal.Checked = false;
                                                rb_E5082_ch2_OverflowRing.Checked = true;
                                                break;
                                            default:
                                                rb_E5082_ch2_OverflowNormal.Checked = true;
                                                rb_E5082_ch2_OverflowRing.Checked = false;
                                                break;
                                        }
                                        rb_E5082_ch2_OverflowNormal.CheckedChanged += new EventHandler(rb_E5082_OverflowMode_CheckedChanged);
                                        rb_E5082_ch2_OverflowRing.CheckedChanged += new EventHandler(rb_E5082_OverflowMode_CheckedChanged);
                                    }
                                }
                                else
                                {
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to read Counter Mode. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }

                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;
                            }

                            for (int i = 0; i < 2; i++)
                            {
                                read_buffer = new byte[4];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 4;
                                    // Sub 0x12 holds the overflow maximum: four bytes decoded as
                                    // unsigned.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, (uint)(0x2180 + i), 0x12,
                                                                 ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 4);
                                    if (i == 0)
                                    {
                                        // Unsigned decode: the four 0xFF bytes that show -1 for
                                        // the startup value would show 4294967295 here.
                                        tb_E5082_ch1_OverflowMax.Text = Convert.ToString(BitConverter.ToUInt32(read_buffer, 0));
                                    }
                                    else
                                    {
                                        tb_E5082_ch2_OverflowMax.Text = Convert.ToString(BitConverter.ToUInt32(read_buffer, 0));
                                    }
                                }
                                else
                                {
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to read Overflow Maximum Value. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }

                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;
                            }

                            for (int i = 0; i < 2; i++)
                            {
                                read_buffer = new byte[2];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 0x02;
                                    // Sub 0x0A holds the latch status: 0 gives white and any other
                                    // value gives yellow. Each picture box's Text is set to the
                                    // same colour name as its image.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, (uint)(0x2180 + i), 0x0A,
                                                                 ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 2);
                                    if (i == 0)
                                    {
                                        switch (BitConverter.ToInt16(read_buffer, 0))
                                        {
                                            case 0x00:
                                                pb_E5082_ch1_Latch.Image = global::EtherCATClassLibrary.Properties.Resources.white;
                                                pb_E5082_ch1_Latch.Text = "white";
                                                break;
                                            case 0x01:
                                                pb_E5082_ch1_Latch.Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                                                pb_E5082_ch1_Latch.Text = "yellow";
                                                break;
                                            default:
                                                pb_E5082_ch1_Latch.Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                                                pb_E5082_ch1_Latch.Text = "yellow";
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (BitConverter.ToInt16(read_buffer, 0))
                                        {
                                            case 0x00:
                                                pb_E5082_ch2_Latch.Image = global::EtherCATClassLibrary.Properties.Resources.white;
                                                pb_E5082_ch2_Latch.Text = "white";
                                                break;
                                            case 0x01:
                                                pb_E5082_ch2_Latch.Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                                                pb_E5082_ch2_Latch.Text = "yellow";
                                                break;
                                            default:
                                                pb_E5082_ch2_Latch.Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                                                pb_E5082_ch2_Latch.Text = "yellow";
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to read Counter Status. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }

                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;
                            }

                            for (int i = 0; i < 2; i++)
                            {
                                read_buffer = new byte[4];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 4;
                                    // Sub 0x13 holds the latch data, a signed 32-bit value.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, (uint)(0x2180 + i), 0x13,
                                                                 ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 4);
                                    if (i == 0)
                                    {
                                        tb_E5082_ch1_LatchData.Text = Convert.ToString(BitConverter.ToInt32(read_buffer, 0));
                                    }
                                    else
                                    {
                                        tb_E5082_ch2_LatchData.Text = Convert.ToString(BitConverter.ToInt32(read_buffer, 0));
                                    }
                                }
                                else
                                {
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to read Latch Data. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }

                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;
                            }

                            for (int i = 0; i < 2; i++)
                            {
                                read_buffer = new byte[2];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 2;
                                    // Sub 0x0B holds the latch type: 0 is rising, 1 falling, 2
                                    // both, and any other value is shown as rising.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, (uint)(0x2180 + i), 0x0B,
                                                                 ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 2);
                                    if (i == 0)
                                    {
                                        // The three handlers are detached for the same reason as
                                        // on the overflow buttons:
                                        // rb_E5082_LatchType_CheckedChanged does not run while the
                                        // device value is being shown.
                                        rb_E5082_ch1_LatchRising.CheckedChanged -= new EventHandler(rb_E5082_LatchType_CheckedChanged);
                                        rb_E5082_ch1_LatchFalling.CheckedChanged -= new EventHandler(rb_E5082_LatchType_CheckedChanged);
                                        rb_E5082_ch1_LatchBoth.CheckedChanged -= new EventHandler(rb_E5082_LatchType_CheckedChanged);
                                        switch (BitConverter.ToInt16(read_buffer, 0))
                                        {
                                            case 0x00:
                                                rb_E5082_ch1_LatchRising.Checked = true;
                                                rb_E5082_ch1_LatchFalling.Checked = false;
                                                rb_E5082_ch1_LatchBoth.Checked = false;
                                                break;
                                            case 0x01:
                                                rb_E5082_ch1_LatchRising.Checked = false;
                                                rb_E5082_ch1_LatchFalling.Checked = true;
                                                rb_E5082_ch1_LatchBoth.Checked = false;
                                                break;
                                            case 0x02:
                                                rb_E5082_ch1_LatchRising.Checked = false;
                                                rb_E5082_ch1_LatchFalling.Checked = false;
                                                rb_E5082_ch1_LatchBoth.Checked = true;
                                                break;
                                            default:
                                                rb_E5082_ch1_LatchRising.Checked = true;
                                                rb_E5082_ch1_LatchFalling.Checked = false;
                                                rb_E5082_ch1_LatchBoth.Checked = false;
                                                break;
                                        }
                                        rb_E5082_ch1_LatchRising.CheckedChanged += new EventHandler(rb_E5082_LatchType_CheckedChanged);
                                        rb_E5082_ch1_LatchFalling.CheckedChanged += new EventHandler(rb_E5082_LatchType_CheckedChanged);
                                        rb_E5082_ch1_LatchBoth.CheckedChanged += new EventHandler(rb_E5082_LatchType_CheckedChanged);
                                    }
                                    else
                                    {
                                        rb_E5082_ch2_LatchRising.CheckedChanged -= new EventHandler(rb_E5082_LatchType_CheckedChanged);
                                        rb_E5082_ch2_LatchFalling.CheckedChanged -= new EventHandler(rb_E5082_LatchType_CheckedChanged);
                                        rb_E5082_ch2_LatchBoth.CheckedChanged -= new EventHandler(rb_E5082_LatchType_CheckedChanged);
                                        switch (BitConverter.ToInt16(read_buffer, 0))
                                        {
                                            case 0x00:
                                                rb_E5082_ch2_LatchRising.Checked = true;
                                                rb_E5082_ch2_LatchFalling.Checked = false;
                                                rb_E5082_ch2_LatchBoth.Checked = false;
                                                break;
                                            case 0x01:
                                                rb_E5082_ch2_LatchRising.Checked = false;
                                                rb_E5082_ch2_LatchFalling.Checked = true;
                                                rb_E5082_ch2_LatchBoth.Checked = false;
                                                break;
                                            case 0x02:
                                                rb_E5082_ch2_LatchRising.Checked = false;
                                                rb_E5082_ch2_LatchFalling.Checked = false;
                                                rb_E5082_ch2_LatchBoth.Checked = true;
                                                break;
                                            default:
                                                rb_E5082_ch2_LatchRising.Checked = true;
                                                rb_E5082_ch2_LatchFalling.Checked = false;
                                                rb_E5082_ch2_LatchBoth.Checked = false;
                                                break;
                                        }
                                        rb_E5082_ch2_LatchRising.CheckedChanged += new EventHandler(rb_E5082_LatchType_CheckedChanged);
                                        rb_E5082_ch2_LatchFalling.CheckedChanged += new EventHandler(rb_E5082_LatchType_CheckedChanged);
                                        rb_E5082_ch2_LatchBoth.CheckedChanged += new EventHandler(rb_E5082_LatchType_CheckedChanged);
                                    }
                                }
                                else
                                {
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to read Latch Type. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }

                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;
                            }

                            for (int i = 0; i < 2; i++)
                            {
                                read_buffer = new byte[2];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 2;
                                    // Sub 0x0C holds the compare status, shown the same way as the
                                    // latch status, picture and Text together.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, (uint)(0x2180 + i), 0x0C,
                                                                 ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 2);
                                    if (i == 0)
                                    {
                                        switch (BitConverter.ToInt16(read_buffer, 0))
                                        {
                                            case 0x00:
                                                pb_E5082_ch1_Compare.Image = global::EtherCATClassLibrary.Properties.Resources.white;
                                                pb_E5082_ch1_Compare.Text = "white";
                                                break;
                                            case 0x01:
                                                pb_E5082_ch1_Compare.Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                                                pb_E5082_ch1_Compare.Text = "yellow";
                                                break;
                                            default:
                                                pb_E5082_ch1_Compare.Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                                                pb_E5082_ch1_Compare.Text = "yellow";
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (BitConverter.ToInt16(read_buffer, 0))
                                        {
                                            case 0x00:
                                                pb_E5082_ch2_Compare.Image = global::EtherCATClassLibrary.Properties.Resources.white;
                                                pb_E5082_ch2_Compare.Text = "white";
                                                break;
                                            case 0x01:
                                                pb_E5082_ch2_Compare.Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                                                pb_E5082_ch2_Compare.Text = "yellow";
                                                break;
                                            default:
                                                pb_E5082_ch2_Compare.Image = global::EtherCATClassLibrary.Properties.Resources.yellow;
                                                pb_E5082_ch2_Compare.Text = "yellow";
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to read Compare Status. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }

                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;
                            }

                            for (int i = 0; i < 2; i++)
                            {
                                read_buffer = new byte[4];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 4;
                                    // Sub 0x14 holds the compare data, a signed 32-bit value.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, (uint)(0x2180 + i), 0x14,
                                                                 ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 4);
                                    if (i == 0)
                                    {
                                        tb_E5082_ch1_CompareData.Text = Convert.ToString(BitConverter.ToInt32(read_buffer, 0));
                                    }
                                    else
                                    {
                                        tb_E5082_ch2_CompareData.Text = Convert.ToString(BitConverter.ToInt32(read_buffer, 0));
                                    }
                                }
                                else
                                {
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to read Compare Data. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }

                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;
                            }

                            for (int i = 0; i < 2; i++)
                            {
                                read_buffer = new byte[2];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 2;
                                    // Sub 0x0E holds the compare type: 0 is greater, 1 smaller, 2
                                    // both, and any other value is shown as greater.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, (uint)(0x2180 + i), 0x0E,
                                                                 ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 2);
                                    if (i == 0)
                                    {
                                        // rb_E5082_CompareType_CheckedChanged is detached from the
                                        // three buttons while they are set, and attached again
                                        // after the switch.
                                        rb_E5082_ch1_CompareGreater.CheckedChanged -= new EventHandler(rb_E5082_CompareType_CheckedChanged);
                                        rb_E5082_ch1_CompareSmaller.CheckedChanged -= new EventHandler(rb_E5082_CompareType_CheckedChanged);
                                        rb_E5082_ch1_CompareBoth.CheckedChanged -= new EventHandler(rb_E5082_CompareType_CheckedChanged);
                                        switch (BitConverter.ToInt16(read_buffer, 0))
                                        {
                                            case 0x00:
                                                rb_E5082_ch1_CompareGreater.Checked = true;
                                                rb_E5082_ch1_CompareSmaller.Checked = false;
                                                rb_E5082_ch1_CompareBoth.Checked = false;
                                                break;
                                            case 0x01:
                                                rb_E5082_ch1_CompareGreater.Checked = false;
                                                rb_E5082_ch1_CompareSmaller.Checked = true;
                                                rb_E5082_ch1_CompareBoth.Checked = false;
                                                break;
                                            case 0x02:
                                                rb_E5082_ch1_CompareGreater.Checked = false;
                                                rb_E5082_ch1_CompareSmaller.Checked = false;
                                                rb_E5082_ch1_CompareBoth.Checked = true;
                                                break;
                                            default:
                                                rb_E5082_ch1_CompareGreater.Checked = true;
                                                rb_E5082_ch1_CompareSmaller.Checked = false;
                                                rb_E5082_ch1_CompareBoth.Checked = false;
                                                break;
                                        }
                                        rb_E5082_ch1_CompareGreater.CheckedChanged += new EventHandler(rb_E5082_CompareType_CheckedChanged);
                                        rb_E5082_ch1_CompareSmaller.CheckedChanged += new EventHandler(rb_E5082_CompareType_CheckedChanged);
                                        rb_E5082_ch1_CompareBoth.CheckedChanged += new EventHandler(rb_E5082_CompareType_CheckedChanged);
                                    }
                                    else
                                    {
                                        rb_E5082_ch2_CompareGreater.CheckedChanged -= new EventHandler(rb_E5082_CompareType_CheckedChanged);
                                        rb_E5082_ch2_CompareSmaller.CheckedChanged -= new EventHandler(rb_E5082_CompareType_CheckedChanged);
                                        rb_E5082_ch2_CompareBoth.CheckedChanged -= new EventHandler(rb_E5082_CompareType_CheckedChanged);
                                        switch (BitConverter.ToInt16(read_buffer, 0))
                                        {
                                            case 0x00:
                                                rb_E5082_ch2_CompareGreater.Checked = true;
                                                rb_E5082_ch2_CompareSmaller.Checked = false;
                                                rb_E5082_ch2_CompareBoth.Checked = false;
                                                break;
                                            case 0x01:
                                                rb_E5082_ch2_CompareGreater.Checked = false;
                                                rb_E5082_ch2_CompareSmaller.Checked = true;
                                                rb_E5082_ch2_CompareBoth.Checked = false;
                                                break;
                                            case 0x02:
                                                rb_E5082_ch2_CompareGreater.Checked = false;
                                                rb_E5082_ch2_CompareSmaller.Checked = false;
                                                rb_E5082_ch2_CompareBoth.Checked = true;
                                                break;
                                            default:
                                                rb_E5082_ch2_CompareGreater.Checked = true;
                                                rb_E5082_ch2_CompareSmaller.Checked = false;
                                                rb_E5082_ch2_CompareBoth.Checked = false;
                                                break;
                                        }
                                        rb_E5082_ch2_CompareGreater.CheckedChanged += new EventHandler(rb_E5082_CompareType_CheckedChanged);
                                        rb_E5082_ch2_CompareSmaller.CheckedChanged += new EventHandler(rb_E5082_CompareType_CheckedChanged);
                                        rb_E5082_ch2_CompareBoth.CheckedChanged += new EventHandler(rb_E5082_CompareType_CheckedChanged);
                                    }
                                }
                                else
                                {
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to read Compare Type. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }

                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;
                            }

                            for (int i = 0; i < 2; i++)
                            {
                                read_buffer = new byte[2];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 2;
                                    // Sub 0x0D holds the compare output level: 0 is normal, 1 is
                                    // reverse, and any other value is shown as normal.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, (uint)(0x2180 + i), 0x0D,
                                                                 ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 2);
                                    if (i == 0)
                                    {
                                        // rb_E5082_CompareLevel_CheckedChanged is detached from
                                        // both buttons while they are set from the device, then
                                        // attached again.
                                        rb_E5082_ch1_CompareLevelNormal.CheckedChanged -= new EventHandler(rb_E5082_CompareLevel_CheckedChanged);
                                        rb_E5082_ch1_CompareLevelReverse.CheckedChanged -= new EventHandler(rb_E5082_CompareLevel_CheckedChanged);
                                        switch (BitConverter.ToInt16(read_buffer, 0))
                                        {
                                            case 0x00:
                                                rb_E5082_ch1_CompareLevelNormal.Checked = true;
                                                rb_E5082_ch1_CompareLevelReverse.Checked = false;
                                                break;
                                            case 0x01:
                                                rb_E5082_ch1_CompareLevelNormal.Checked = false;
                                                rb_E5082_ch1_CompareLevelReverse.Checked = true;
                                                break;
                                            default:
                                                rb_E5082_ch1_CompareLevelNormal.Checked = true;
                                                rb_E5082_ch1_CompareLevelReverse.Checked = false;
                                                break;
                                        }
                                        rb_E5082_ch1_CompareLevelNormal.CheckedChanged += new EventHandler(rb_E5082_CompareLevel_CheckedChanged);
                                        rb_E5082_ch1_CompareLevelReverse.CheckedChanged += new EventHandler(rb_E5082_CompareLevel_CheckedChanged);
                                    }
                                    else
                                    {
                                        rb_E5082_ch2_CompareLevelNormal.CheckedChanged -= new EventHandler(rb_E5082_CompareLevel_CheckedChanged);
                                        rb_E5082_ch2_CompareLevelReverse.CheckedChanged -= new EventHandler(rb_E5082_CompareLevel_CheckedChanged);
                                        switch (BitConverter.ToInt16(read_buffer, 0))
                                        {
                                            case 0x00:
                                                rb_E5082_ch2_CompareLevelNormal.Checked = true;
                                                rb_E5082_ch2_CompareLevelReverse.Checked = false;
                                                break;
                                            case 0x01:
                                                rb_E5082_ch2_CompareLevelNormal.Checked = false;
                                                rb_E5082_ch2_CompareLevelReverse.Checked = true;
                                                break;
                                            default:
                                                rb_E5082_ch2_CompareLevelNormal.Checked = true;
                                                rb_E5082_ch2_CompareLevelReverse.Checked = false;
                                                break;
                                        }
                                        rb_E5082_ch2_CompareLevelNormal.CheckedChanged += new EventHandler(rb_E5082_CompareLevel_CheckedChanged);
                                        rb_E5082_ch2_CompareLevelReverse.CheckedChanged += new EventHandler(rb_E5082_CompareLevel_CheckedChanged);
                                    }
                                }
                                else
                                {
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to read Compare Output Level. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }

                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;
                            }

                            for (int i = 0; i < 2; i++)
                            {
                                read_buffer = new byte[2];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;
                                do
                                {
                                    bytesrqst = 2;
                                    // Sub 0x0F holds the compare output mode, shown as combo entry
                                    // 0, 1 or 2; any other value shows entry 0.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, (uint)(0x2180 + i), 0x0F,
                                                                 ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 2);
                                    if (i == 0)
                                    {
                                        // Detaching cb_E5082_CompareMode_SelectedIndexChanged
                                        // keeps the SelectedIndex change below from running that
                                        // handler. It is attached again after the switch.
                                        cb_E5082_ch1_CompareMode.SelectedIndexChanged -= new EventHandler(cb_E5082_CompareMode_SelectedIndexChanged);

                                        switch (BitConverter.ToInt16(read_buffer, 0))
                                        {
                                            case 0x00:
                                                cb_E5082_ch1_CompareMode.SelectedIndex = 0;
                                                break;
                                            case 0x01:
                                                cb_E5082_ch1_CompareMode.SelectedIndex = 1;
                                                break;
                                            case 0x02:
                                                cb_E5082_ch1_CompareMode.SelectedIndex = 2;
                                                break;
                                            default:
                                                cb_E5082_ch1_CompareMode.SelectedIndex = 0;
                                                break;
                                        }

                                        cb_E5082_ch1_CompareMode.SelectedIndexChanged += new EventHandler(cb_E5082_CompareMode_SelectedIndexChanged);
                                    }
                                    else
                                    {
                                        cb_E5082_ch2_CompareMode.SelectedIndexChanged -= new EventHandler(cb_E5082_CompareMode_SelectedIndexChanged);

                                        switch (BitConverter.ToInt16(read_buffer, 0))
                                        {
                                            case 0x00:
                                                cb_E5082_ch2_CompareMode.SelectedIndex = 0;
                                                break;
                                            case 0x01:
                                                cb_E5082_ch2_CompareMode.SelectedIndex = 1;
                                                break;
                                            case 0x02:
                                                cb_E5082_ch2_CompareMode.SelectedIndex = 2;
                                                break;
                                            default:
                                                cb_E5082_ch2_CompareMode.SelectedIndex = 0;
                                                break;
                                        }

                                        cb_E5082_ch2_CompareMode.SelectedIndexChanged += new EventHandler(cb_E5082_CompareMode_SelectedIndexChanged);
                                    }
                                }
                                else
                                {
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to read Compare Output Mode. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }

                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;
                            }

                            for (int i = 0; i < 2; i++)
                            {
                                read_buffer = new byte[4];
                                hByte = Marshal.AllocHGlobal(read_buffer.Length);
                                iCount = 0;

                                do
                                {
                                    bytesrqst = 4;
                                    // Sub 0x15 holds the compare pulse width, four bytes decoded
                                    // as unsigned.
                                    iRet = drabetix.aec_GetSDOData(m_TreeMaster.m_nicIndex, m_TreeMaster.m_alias, m_TreeMaster.m_position, (uint)(0x2180 + i), 0x15,
                                                                 ref bytesrqst, ref bytesWrite, hByte);
                                    if (iRet != 0)
                                    {
                                        iCount++;
                                        System.Threading.Thread.Sleep(10);
                                    }
                                }
                                while (iRet != 0 && iCount < 11);

                                if (iRet == 0)
                                {
                                    Marshal.Copy(hByte, read_buffer, 0, 4);
                                    if (i == 0)
                                    {
                                        tb_E5082_ch1_ComparePulseWidth.Text = Convert.ToString(BitConverter.ToUInt32(read_buffer, 0));
                                    }
                                    else
                                    {
                                        tb_E5082_ch2_ComparePulseWidth.Text = Convert.ToString(BitConverter.ToUInt32(read_buffer, 0));
                                    }
                                }
                                else
                                {
                                    ListViewItem ErrorLog = new ListViewItem("[Error] Failed to read Compare Pulse Width. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                                    ErrorLog.ForeColor = Color.Red;
                                    if (m_ListView != null)
                                    {
                                        m_ListView.Items.Add(ErrorLog);
                                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                                    }
                                }

                                Marshal.FreeHGlobal(hByte);

                                hByte = IntPtr.Zero;
                            }

                        }
                        #endregion
                    }
                    else
                    {
                        // Reached when the module index write failed after all its attempts. The
                        // error is logged with the API and abort texts, a message box is shown,
                        // and the handler returns before the timer update.
                        ListViewItem ErrorLog = new ListViewItem("[Error] Failed to set Module Index. " + ErrorCode.APIErrorString(iRet, m_TreeMaster.m_hideTab) + " " + ErrorCode.SdoAbortString(bytesWrite, m_TreeMaster.m_hideTab));
                        ErrorLog.ForeColor = Color.Red;
                        if (m_ListView != null)
                        {
                            m_ListView.Items.Add(ErrorLog);
                            m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                        }
                        MessageBox.Show("Read module fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The timer runs only for the adam_dig_in, adam_ana_in and adam_counter
                    // classes, at 100 ms; for any other class, adam_dig_out included, it is
                    // switched off. This point is reached only after the index write succeeded and
                    // no earlier return was taken.
                    if (m_TreeSlave.m_moduleClass.Equals("adam_dig_in") || m_TreeSlave.m_moduleClass.Equals("adam_ana_in") || m_TreeSlave.m_moduleClass.Equals("adam_counter"))
                    {
                        TabModuleInfor_Timer.Enabled = true;
                        TabModuleInfor_Timer.Interval = 100;
                    }
                    else
                    {
                        TabModuleInfor_Timer.Enabled = false;
                    }
                }

                catch (Exception)
                {

                }
            }
        }

        #endregion
    }
}
