/*
 * Lets the user set the two compare channels of a module from a tab page, and chooses which module
 * tab page to show. Each handler acts only when the tree's selected node is an
 * EtherCATNode_Module. It takes the slave's addressing from that node's parent, works out the
 * channel from the sender control's name, packs one value into unmanaged memory and writes it with
 * drabetix.aec_SetSDOData, retrying on failure. A failed write is logged in red to m_ListView and
 * reported in a message box. On success a confirmation is shown, and for the compare output and
 * the compare flag the indicator images are updated.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Threading;

namespace EtherCATClassLibrary
{
	/// <summary>
	/// EtherCAT Slave(Module) property setting
	/// </summary>
    partial class ECATUCTabModule : UserControl
    {
        /// <summary>
        /// Toggles the compare output of one channel. The indicator's current colour decides the
        /// value written, and the indicators change only after the write succeeds, so a failed
        /// write leaves the display as it was.
        /// </summary>
        private void pb_E5082_CompareDO(object sender, System.EventArgs e)
        {
            // This compares the runtime type name, so a selected node of any other type, including
            // a subclass of EtherCATNode_Module, makes the click do nothing.
            if (m_TreeView.SelectedNode.GetType().Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module mModNode = m_TreeView.SelectedNode as EtherCATNode_Module;
                // The NIC index, alias and position used to address the slave all come from the
                // module's parent node.
                EtherCATNode_Slave mSlaveNode = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;

                // The channel is the character at position 11 of the sender's name: for
                // pb_E5082_ch1_CompareDO that is '1', which gives AIndex 0, and "ch2" gives 1.
                // Sender names must keep this layout, because a non-digit there makes
                // Convert.ToUInt16 throw.
                UInt16 AIndex = (UInt16)(Convert.ToUInt16(((PictureBox)sender).Name.Substring(11, 1)) - 1);
                UInt16 Para = 0;
                // Para is 1 when the indicator currently reads "white" and 0 otherwise, so each
                // click asks for the opposite of the state shown. The picture box's Text property
                // stores that state as a colour word.
                if (AIndex == 0)
                {
                    if (pb_E5082_ch1_CompareDO.Text.Equals("white"))
                        Para = 1;
                    else
                        Para = 0;
                }
                else
                {
                    if (pb_E5082_ch2_CompareDO.Text.Equals("white"))
                        Para = 1;
                    else
                        Para = 0;
                }

                UInt32 Result = 0;
                Byte WriteCount = 0;
                UInt32 InSize = 1; //dummy size
                UInt32 OutSize = 0;
                Byte[] ByteArray = new Byte[1];
                IntPtr Data = IntPtr.Zero;

                // The two-byte array only sets the size of the unmanaged block. It is then
                // replaced by the two bytes of the UInt16 Para in host byte order, so the
                // allocation and the copy match only while Para stays a 16-bit type.
                ByteArray = new Byte[2];
                Data = Marshal.AllocHGlobal(ByteArray.Length);
                ByteArray = BitConverter.GetBytes(Para);
                Marshal.Copy(ByteArray, 0, Data, ByteArray.Length);

                WriteCount = 0;
                // Up to 11 attempts are made. Each failure increments WriteCount and sleeps 10 ms,
                // and the loop ends on the first success or once WriteCount reaches 11. A slave
                // that never answers therefore holds this handler for 110 ms of sleep plus call
                // time, all on the thread that raised the event.
                do
                {
                    // InSize is passed by reference, so it is reset before every attempt;
                    // otherwise a value left by a failed call could change the length of the next
                    // write.
                    InSize = 2;
                    // Writes to index 8576 plus the channel (8576 for channel 1, 8577 for channel
                    // 2) at subindex 3, the entry this handler uses for the compare output.
                    Result = drabetix.aec_SetSDOData(mSlaveNode.m_nicIndex, mSlaveNode.m_alias, mSlaveNode.m_position, (UInt32)(8576 + AIndex), 3, ref InSize, ref OutSize, Data);
                    if (Result != 0)
                    {
                        WriteCount++;
                        Thread.Sleep(10);
                    }
                }
                while (Result != 0 && WriteCount < 11);
                // The block is freed after the loop and before the result is checked, so it is
                // released on both the success path and the error path.
                Marshal.FreeHGlobal(Data);
                Data = IntPtr.Zero;

                // On failure, Result holds the last API error and OutSize holds whatever the call
                // left in it, which ErrorCode.SdoAbortString turns into abort text. Both lookups
                // use the slave's m_hideTab setting.
                if (Result != 0)
                {
                    ListViewItem mListMsg = new ListViewItem("[Error] Failed to set Compare DO. " + ErrorCode.APIErrorString(Result, mSlaveNode.m_hideTab) + " " + ErrorCode.SdoAbortString(OutSize, mSlaveNode.m_hideTab));
                    mListMsg.ForeColor = Color.Red;
                    // m_ListView may be null. The message box below is shown either way, and the
                    // early return keeps the indicators unchanged.
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(mListMsg);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                    MessageBox.Show("Change slot configuration [Compare DO] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Flips the channel indicator and copies the new colour onto the matching
                // pb_E5082_DO entry (index 0 or 1), so both pictures show the value just written:
                // yellow after writing 1, white after writing 0.
                if (AIndex == 0)
                {
                    if (pb_E5082_ch1_CompareDO.Text.Equals("white"))
                    {
                        pb_E5082_ch1_CompareDO.Image = Properties.Resources.yellow;
                        pb_E5082_ch1_CompareDO.Text = "yellow";
                        pb_E5082_DO[0].Image = Properties.Resources.yellow;
                    }
                    else
                    {
                        pb_E5082_ch1_CompareDO.Image = Properties.Resources.white;
                        pb_E5082_ch1_CompareDO.Text = "white";
                        pb_E5082_DO[0].Image = Properties.Resources.white;
                    }
                }
                else
                {
                    if (pb_E5082_ch2_CompareDO.Text.Equals("white"))
                    {
                        pb_E5082_ch2_CompareDO.Image = Properties.Resources.yellow;
                        pb_E5082_ch2_CompareDO.Text = "yellow";
                        pb_E5082_DO[1].Image = Properties.Resources.yellow;
                    }
                    else
                    {
                        pb_E5082_ch2_CompareDO.Image = Properties.Resources.white;
                        pb_E5082_ch2_CompareDO.Text = "white";
                        pb_E5082_DO[1].Image = Properties.Resources.white;
                    }
                }
                MessageBox.Show("Change slot configuration [Compare DO] done!", "Information", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Sends one trigger to a channel by writing the 16-bit value 1 to subindex 4 of that
        /// channel's index. Nothing on screen changes; only the result is reported.
        /// </summary>
        private void bt_E5082_CompareTrigger(object sender, System.EventArgs e)
        {
            if (m_TreeView.SelectedNode.GetType().Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module mModNode = m_TreeView.SelectedNode as EtherCATNode_Module;
                EtherCATNode_Slave mSlaveNode = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;

                // The sender here is a Button, but the same rule applies as for the picture box
                // handlers: the channel digit sits at position 11 of the name.
                UInt16 AIndex = (UInt16)(Convert.ToUInt16(((Button)sender).Name.Substring(11, 1)) - 1);

                UInt32 Result = 0;
                Byte WriteCount = 0;
                UInt32 InSize = 1; //dummy size
                UInt32 OutSize = 0;
                Byte[] ByteArray = new Byte[1];
                IntPtr Data = IntPtr.Zero;

                ByteArray = new Byte[2];
                Data = Marshal.AllocHGlobal(ByteArray.Length);
                // Convert.ToInt16(1) gives a two-byte value, which matches the two-byte allocation
                // above and the InSize of 2 in the loop.
                ByteArray = BitConverter.GetBytes(Convert.ToInt16(1));
                Marshal.Copy(ByteArray, 0, Data, ByteArray.Length);

                WriteCount = 0;
                do
                {
                    InSize = 2;
                    // Uses the same addressing and retry rule as the compare output write, but at
                    // subindex 4.
                    Result = drabetix.aec_SetSDOData(mSlaveNode.m_nicIndex, mSlaveNode.m_alias, mSlaveNode.m_position, (UInt32)(8576 + AIndex), 4, ref InSize, ref OutSize, Data);
                    if (Result != 0)
                    {
                        WriteCount++;
                        Thread.Sleep(10);
                    }
                }
                while (Result != 0 && WriteCount < 11);
                Marshal.FreeHGlobal(Data);
                Data = IntPtr.Zero;

                if (Result != 0)
                {
                    ListViewItem mListMsg = new ListViewItem("[Error] Failed to Trigger compare signal. " + ErrorCode.APIErrorString(Result, mSlaveNode.m_hideTab) + " " + ErrorCode.SdoAbortString(OutSize, mSlaveNode.m_hideTab));
                    mListMsg.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(mListMsg);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                    MessageBox.Show("Change slot configuration [Trigger Compare Signal] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                MessageBox.Show("Change slot configuration [Trigger Compare Signal] done!", "Information", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Writes a channel's compare value as a signed 32-bit number to subindex 20, read from
        /// that channel's text box at the moment of the click.
        /// </summary>
        private void bt_E5082_CompareData(object sender, System.EventArgs e)
        {
            if (m_TreeView.SelectedNode.GetType().Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module mModNode = m_TreeView.SelectedNode as EtherCATNode_Module;
                EtherCATNode_Slave mSlaveNode = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;

                UInt16 AIndex = (UInt16)(Convert.ToUInt16(((Button)sender).Name.Substring(11, 1)) - 1);

                int setValue = 0;
                // Every parse failure lands here. Empty or non-numeric text throws a format error,
                // and a number outside Int32, such as "2147483648", throws an overflow error. The
                // handler then stops before any memory is allocated or any write is made.
                try
                {
                    if (AIndex == 0)
                        setValue = Convert.ToInt32(tb_E5082_ch1_CompareData.Text);
                    else
                        setValue = Convert.ToInt32(tb_E5082_ch2_CompareData.Text);
                }
                catch
                {
                    MessageBox.Show("Value range : -2,147,483,648 ~ 2,147,483,647", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                UInt32 Result = 0;
                Byte WriteCount = 0;
                UInt32 InSize = 1; //dummy size
                UInt32 OutSize = 0;
                Byte[] ByteArray = new Byte[1];
                IntPtr Data = IntPtr.Zero;

                // Four bytes this time, matching BitConverter.GetBytes of an int and the InSize of
                // 4 below; for example -1 is sent as the bytes FF FF FF FF.
                ByteArray = new Byte[4];
                Data = Marshal.AllocHGlobal(ByteArray.Length);
                ByteArray = BitConverter.GetBytes(setValue);
                Marshal.Copy(ByteArray, 0, Data, ByteArray.Length);
                WriteCount = 0;
                do
                {
                    InSize = 4;
                    Result = drabetix.aec_SetSDOData(mSlaveNode.m_nicIndex, mSlaveNode.m_alias, mSlaveNode.m_position, (UInt32)(8576 + AIndex), 20, ref InSize, ref OutSize, Data);
                    if (Result != 0)
                    {
                        WriteCount++;
                        Thread.Sleep(10);
                    }
                }
                while (Result != 0 && WriteCount < 11);
                Marshal.FreeHGlobal(Data);
                Data = IntPtr.Zero;

                if (Result != 0)
                {
                    ListViewItem mListMsg = new ListViewItem("[Error] Failed to set Compare Data. " + ErrorCode.APIErrorString(Result, mSlaveNode.m_hideTab) + " " + ErrorCode.SdoAbortString(OutSize, mSlaveNode.m_hideTab));
                    mListMsg.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(mListMsg);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                    MessageBox.Show("Change slot configuration [Compare Data] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                MessageBox.Show("Change slot configuration [Compare Data] done!", "Information", MessageBoxButtons.OK);
            }
        }        

        /// <summary>
        /// Clears one channel's compare flag by writing 1 to subindex 6, then shows the flag as
        /// white.
        /// </summary>
        private void pb_E5082_CompareFlagReset(object sender, System.EventArgs e)
        {
            if (m_TreeView.SelectedNode.GetType().Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module mModNode = m_TreeView.SelectedNode as EtherCATNode_Module;
                EtherCATNode_Slave mSlaveNode = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;

                UInt16 AIndex = (UInt16)(Convert.ToUInt16(((PictureBox)sender).Name.Substring(11, 1)) - 1);

                // A flag already shown as white returns at once, so clicking a cleared flag sends
                // nothing to the slave and shows no message.
                if (AIndex == 0)
                {
                    if (pb_E5082_ch1_CompareFlag.Text.Equals("white"))
                        return;
                }
                else
                {
                    if (pb_E5082_ch2_CompareFlag.Text.Equals("white"))
                        return;
                }
                
                UInt32 Result = 0;
                Byte WriteCount = 0;
                UInt32 InSize = 1; //dummy size
                UInt32 OutSize = 0;
                Byte[] ByteArray = new Byte[1];
                IntPtr Data = IntPtr.Zero;

                ByteArray = new Byte[2];
                Data = Marshal.AllocHGlobal(ByteArray.Length);
                ByteArray = BitConverter.GetBytes(Convert.ToInt16(1));
                Marshal.Copy(ByteArray, 0, Data, ByteArray.Length);

                WriteCount = 0;
                do
                {
                    InSize = 2;
                    Result = drabetix.aec_SetSDOData(mSlaveNode.m_nicIndex, mSlaveNode.m_alias, mSlaveNode.m_position, (UInt32)(8576 + AIndex), 6, ref InSize, ref OutSize, Data);
                    if (Result != 0)
                    {
                        WriteCount++;
                        Thread.Sleep(10);
                    }
                }
                while (Result != 0 && WriteCount < 11);
                Marshal.FreeHGlobal(Data);
                Data = IntPtr.Zero;

                if (Result != 0)
                {
                    ListViewItem mListMsg = new ListViewItem("[Error] Failed to reset Compare Flag. " + ErrorCode.APIErrorString(Result, mSlaveNode.m_hideTab) + " " + ErrorCode.SdoAbortString(OutSize, mSlaveNode.m_hideTab));
                    mListMsg.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(mListMsg);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                    MessageBox.Show("Change slot configuration [Reset Compare Flag] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Only the flag picture changes; the compare output indicators set by
                // pb_E5082_CompareDO are left as they are.
                if (AIndex == 0)
                {
                    pb_E5082_ch1_CompareFlag.Image = Properties.Resources.white;
                    pb_E5082_ch1_CompareFlag.Text = "white";
                }
                else
                {
                    pb_E5082_ch2_CompareFlag.Image = Properties.Resources.white;
                    pb_E5082_ch2_CompareFlag.Text = "white";
                }
                MessageBox.Show("Change slot configuration [Reset Compare Flag] done!", "Information", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Writes a channel's output level, 0 or 1, to subindex 13 when one of its radio buttons
        /// becomes checked.
        /// </summary>
        private void rb_E5082_CompareLevel_CheckedChanged(object sender, System.EventArgs e)
        {
            // CheckedChanged fires for the button losing its check as well as the one gaining it.
            // Returning for the unchecked one means a switch between buttons writes only once,
            // with the new value.
            if (!((RadioButton)sender).Checked)
                return;

            if (m_TreeView.SelectedNode.GetType().Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module mModNode = m_TreeView.SelectedNode as EtherCATNode_Module;
                EtherCATNode_Slave mSlaveNode = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;

                UInt16 AIndex = (UInt16)(Convert.ToUInt16(((RadioButton)sender).Name.Substring(11, 1)) - 1);
                // The text from position 25 of the radio button's name picks the value: "Normal"
                // gives 0, "Reverse" gives 1, and any other suffix falls back to 0.
                String BIndex = ((RadioButton)sender).Name.Substring(25);

                UInt32 Result = 0;
                Byte WriteCount = 0;
                UInt32 InSize = 1; //dummy size
                UInt32 OutSize = 0;
                Byte[] ByteArray = new Byte[1];
                IntPtr Data = IntPtr.Zero;

                switch (BIndex)
                {
                    case "Normal":
                        ByteArray = BitConverter.GetBytes(Convert.ToInt16(0));
                        break;
                    case "Reverse":
                        ByteArray = BitConverter.GetBytes(Convert.ToInt16(1));
                        break;
                    default:
                        ByteArray = BitConverter.GetBytes(Convert.ToInt16(0));
                        break;
                }
                // Here the allocation size is taken directly from the chosen byte array, which is
                // two bytes in every case because each case converts an Int16.
                Data = Marshal.AllocHGlobal(ByteArray.Length);
                Marshal.Copy(ByteArray, 0, Data, ByteArray.Length);

                WriteCount = 0;
                do
                {
                    InSize = 2;
                    Result = drabetix.aec_SetSDOData(mSlaveNode.m_nicIndex, mSlaveNode.m_alias, mSlaveNode.m_position, (UInt32)(8576 + AIndex), 13, ref InSize, ref OutSize, Data);
                    if (Result != 0)
                    {
                        WriteCount++;
                        Thread.Sleep(10);
                    }
                }
                while (Result != 0 && WriteCount < 11);
                Marshal.FreeHGlobal(Data);
                Data = IntPtr.Zero;

                if (Result != 0)
                {
                    ListViewItem mListMsg = new ListViewItem("[Error] Failed to set Output Level. " + ErrorCode.APIErrorString(Result, mSlaveNode.m_hideTab) + " " + ErrorCode.SdoAbortString(OutSize, mSlaveNode.m_hideTab));
                    mListMsg.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(mListMsg);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                    MessageBox.Show("Change slot configuration [Output Level] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                MessageBox.Show("Change slot configuration [Output Level] done!", "Information", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Writes the compare output mode chosen in a channel's combo box to subindex 15 each time
        /// its selection changes.
        /// </summary>
        private void cb_E5082_CompareMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_TreeView.SelectedNode.GetType().Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module mModNode = m_TreeView.SelectedNode as EtherCATNode_Module;
                EtherCATNode_Slave mSlaveNode = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;

                // The sender is cast to Control, so the name rule works for whichever control
                // raises the event; the channel digit is still at position 11.
                UInt16 AIndex = (UInt16)(Convert.ToUInt16(((Control)sender).Name.Substring(11, 1)) - 1);

                // The combo box is read by channel, not through sender, and its SelectedIndex is
                // used directly as the mode value.
                int BIndex = 0;
                if (AIndex == 0)
                    BIndex = cb_E5082_ch1_CompareMode.SelectedIndex;
                else
                    BIndex = cb_E5082_ch2_CompareMode.SelectedIndex;

                UInt32 Result = 0;
                Byte WriteCount = 0;
                UInt32 InSize = 1; //dummy size
                UInt32 OutSize = 0;
                Byte[] ByteArray = new Byte[1];
                IntPtr Data = IntPtr.Zero;

                // Indexes 0, 1 and 2 are written unchanged. Any other index, including -1 when
                // nothing is selected, is written as 0.
                switch (BIndex)
                {
                    case 0:
                        ByteArray = BitConverter.GetBytes(Convert.ToInt16(0));
                        break;
                    case 1:
                        ByteArray = BitConverter.GetBytes(Convert.ToInt16(1));
                        break;
                    case 2:
                        ByteArray = BitConverter.GetBytes(Convert.ToInt16(2));
                        break;
                    default:
                        ByteArray = BitConverter.GetBytes(Convert.ToInt16(0));
                        break;
                }
                Data = Marshal.AllocHGlobal(ByteArray.Length);
                Marshal.Copy(ByteArray, 0, Data, ByteArray.Length);

                WriteCount = 0;
                do
                {
                    InSize = 2;
                    Result = drabetix.aec_SetSDOData(mSlaveNode.m_nicIndex, mSlaveNode.m_alias, mSlaveNode.m_position, (UInt32)(8576 + AIndex), 15, ref InSize, ref OutSize, Data);
                    if (Result != 0)
                    {
                        WriteCount++;
                        Thread.Sleep(10);
                    }
                }
                while (Result != 0 && WriteCount < 11);
                Marshal.FreeHGlobal(Data);
                Data = IntPtr.Zero;
                
                if (Result != 0)
                {
                    ListViewItem mListMsg = new ListViewItem("[Error] Failed to set Compare Output Mode. " + ErrorCode.APIErrorString(Result, mSlaveNode.m_hideTab) + " " + ErrorCode.SdoAbortString(OutSize, mSlaveNode.m_hideTab));
                    mListMsg.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(mListMsg);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                    MessageBox.Show("Change slot configuration [Compare Output Mode] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                MessageBox.Show("Change slot configuration [Compare Output Mode] done!", "Information", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Writes a channel's output pulse width as an unsigned 32-bit number to subindex 21.
        /// </summary>
        private void bt_E5082_ComparePulseWidth(object sender, System.EventArgs e)
        {
            if (m_TreeView.SelectedNode.GetType().Name == "EtherCATNode_Module")
            {
                EtherCATNode_Module mModNode = m_TreeView.SelectedNode as EtherCATNode_Module;
                EtherCATNode_Slave mSlaveNode = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;

                UInt16 AIndex = (UInt16)(Convert.ToUInt16(((Button)sender).Name.Substring(11, 1)) - 1);

                UInt32 setValue = 0;
                // Negative text such as "-5" throws an overflow error for UInt32 and lands in the
                // catch, as empty or non-numeric text does, so only values from 0 to 4,294,967,295
                // reach the slave.
                try
                {
                    if (AIndex == 0)
                        setValue = Convert.ToUInt32(tb_E5082_ch1_ComparePulseWidth.Text);
                    else
                        setValue = Convert.ToUInt32(tb_E5082_ch2_ComparePulseWidth.Text);
                }
                catch
                {
                    MessageBox.Show("Value range : 0 ~ 4,294,967,295", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                UInt32 Result = 0;
                Byte WriteCount = 0;
                UInt32 InSize = 1; //dummy size
                UInt32 OutSize = 0;
                Byte[] ByteArray = new Byte[1];
                IntPtr Data = IntPtr.Zero;

                ByteArray = new Byte[4];
                Data = Marshal.AllocHGlobal(ByteArray.Length);
                // GetBytes of a UInt32 yields four bytes, matching the block allocated from the
                // four-byte placeholder and the InSize of 4.
                ByteArray = BitConverter.GetBytes(setValue);
                Marshal.Copy(ByteArray, 0, Data, ByteArray.Length);

                WriteCount = 0;
                do
                {
                    InSize = 4;
                    Result = drabetix.aec_SetSDOData(mSlaveNode.m_nicIndex, mSlaveNode.m_alias, mSlaveNode.m_position, (UInt32)(8576 + AIndex), 21, ref InSize, ref OutSize, Data);
                    if (Result != 0)
                    {
                        WriteCount++;
                        Thread.Sleep(10);
                    }
                }
                while (Result != 0 && WriteCount < 11);
                Marshal.FreeHGlobal(Data);
                Data = IntPtr.Zero;

                if (Result != 0)
                {
                    ListViewItem mListMsg = new ListViewItem("[Error] Failed to set Output Pulse Width. " + ErrorCode.APIErrorString(Result, mSlaveNode.m_hideTab) + " " + ErrorCode.SdoAbortString(OutSize, mSlaveNode.m_hideTab));
                    mListMsg.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(mListMsg);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                    MessageBox.Show("Change slot configuration [Output Pulse Width] fail!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                MessageBox.Show("Change slot configuration [Output Pulse Width] done!", "Information", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Key filters for text boxes. Setting Handled to true drops the typed character. Character
        /// 8 is backspace, kept so the user can still delete. This filter keeps only digits.
        /// </summary>
        private void tb_Digit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 8 || Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Also lets '-' through. Its position and count are not checked here, so a misplaced minus
        /// sign is left for the later text conversion to reject.
        /// </summary>
        private void tb_MinusDigit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 8 || Char.IsDigit(e.KeyChar) || e.KeyChar == '-')
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Lets '.' through as well, without limiting how many times it appears.
        /// </summary>
        private void tb_Float_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 8 || Char.IsDigit(e.KeyChar) || e.KeyChar == '.')
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Accepts hexadecimal digits in either case (0-9, A-F and a-f) plus backspace.
        /// </summary>
        private void tb_hex_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 8 || Char.IsDigit(e.KeyChar) ||
                ('A' <= e.KeyChar && e.KeyChar <= 'F') ||
                ('a' <= e.KeyChar && e.KeyChar <= 'f'))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Shows the page for the selected module by inserting it at position 0 of TabModule,
        /// chosen first by m_moduleClass and then by m_moduleIdent. For example, class
        /// "adam_counter" with ident 26 inserts TabModule_E5082, the page the handlers above serve.
        /// A class or ident not listed here inserts nothing.
        /// </summary>
        public void TabModuleSetting(EtherCATNode_Module selNode)
        {
            if (selNode.m_moduleClass.Equals("adam_dig_in")) //DI
            {
                if (selNode.m_moduleIdent == 17)
                    TabModule.TabPages.Insert(0, TabModule_DI16);
                else if (selNode.m_moduleIdent == 83)
                    TabModule.TabPages.Insert(0, TabModule_DI32);
            }
            else if (selNode.m_moduleClass.Equals("adam_dig_out")) //DO
            {
                if (selNode.m_moduleIdent == 105)
                    TabModule.TabPages.Insert(0, TabModule_DO8);
                else if (selNode.m_moduleIdent == 18)
                    TabModule.TabPages.Insert(0, TabModule_DO16);
                else if (selNode.m_moduleIdent == 87)
                    TabModule.TabPages.Insert(0, TabModule_DO32);
            }
            else if (selNode.m_moduleClass.Equals("adam_ana_in")) //AI
            {
                if (selNode.m_moduleIdent == 4)
                    TabModule.TabPages.Insert(0, TabModule_AI);
                else if (selNode.m_moduleIdent == 23)
                    TabModule.TabPages.Insert(0, TabModule_AIPUH);
            }
            else if (selNode.m_moduleClass.Equals("adam_ana_out")) //AO
            {
                if (selNode.m_moduleIdent == 24)
                    TabModule.TabPages.Insert(0, TabModule_AO);
                else if (selNode.m_moduleIdent == 25)
                    TabModule.TabPages.Insert(0, TabModule_AOH);
            }
            else if (selNode.m_moduleClass.Equals("adam_counter")) //Counter
            {
                if (selNode.m_moduleIdent == 26)
                    TabModule.TabPages.Insert(0, TabModule_E5082);
            }

            // Runs after the insert so the selection handler sees the new page at index 0; it
            // receives null for both sender and event arguments.
            TabModule_SelectedIndexChanged(null, null);

            // Tab hiding is applied only when the module's parent is an EtherCATNode_Slave. It
            // uses that slave's m_hideTab, the same setting the error texts above use.
            if (selNode.Parent.GetType().Name == "EtherCATNode_Slave")
            {
                EtherCATNode_Slave mSlaveNode = selNode.Parent as EtherCATNode_Slave;
                CheckHidePage(mSlaveNode.m_hideTab);
            }
        }
    }
}
