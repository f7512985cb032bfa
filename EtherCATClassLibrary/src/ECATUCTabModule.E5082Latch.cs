/*
 * Event handlers for the latch, compare and overflow settings of a two-channel module, each
 * turning a UI action into an SDO access on object 8576 plus the channel of the module's parent
 * slave. Every handler acts only when the selected tree node is a module, takes the slave from the
 * node's parent, and reads the channel (0 or 1) from the digit at position 11 of the sender
 * control's name. Values pass through a small unmanaged buffer to drabetix, with up to 11 attempts
 * spaced 10 ms apart. A failure is logged in red to m_ListView when one is attached and reported
 * in a message box. A success updates indicator picture boxes, whose Text of "white" or "yellow"
 * doubles as the on/off state the next click reads back.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
    internal partial class ECATUCTabModule : UserControl
    {
        /// <summary>
        /// Checks the channel's overflow maximum text and writes it as a 4-byte unsigned value to
        /// subindex 18 of the channel's object, after the user confirms the counter range that the
        /// selected overflow mode implies.
        /// </summary>
        private void bt_E5082_OverflowMax(object sender, EventArgs e)
        {
            var value = m_TreeView.SelectedNode.GetType();
            var typeName = value.Name;
            // The match is on the exact runtime type name, so only an instance whose class is
            // named EtherCATNode_Module passes, not a subclass; any other selection makes the
            // click do nothing.
            if (typeName == "EtherCATNode_Module")
            {
                var eCATNode_Slave = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                // The channel digit sits at character 11 of the control name, so a name with "ch1"
                // there gives 1 - 1 = 0 and one with "ch2" gives 1; this index selects both the
                // text boxes below and the SDO object index.
                var num = (ushort) (Convert.ToUInt16(((Button) sender).Name.Substring(11, 1)) - 1);
                var num2 = 0U;
                try
                {
                    if (num == 0)
                    {
                        // Convert.ToUInt32 throws on empty, non-numeric, negative or
                        // above-4,294,967,295 text; every such case lands in the catch below,
                        // which shows the same range message and writes nothing.
                        num2 = Convert.ToUInt32(tb_E5082_ch1_OverflowMax.Text);
                        // Values from 2,147,483,648 up parse as uint but are refused here, which
                        // keeps the written value within the positive Int32 range the message
                        // advertises.
                        if (num2 > 2147483647U)
                        {
                            MessageBox.Show("Value range : 0 ~ 2,147,483,647", "Error", MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                            return;
                        }

                        // Normal mode makes the counter span -(Max+1) to Max, ring mode spans 0 to
                        // Max; Cancel leaves before any SDO write. When neither or both mode
                        // buttons are checked, no prompt appears and the write proceeds.
                        if (rb_E5082_ch1_OverflowNormal.Checked && !rb_E5082_ch1_OverflowRing.Checked)
                        {
                            if (MessageBox.Show("The range of counter is -(Max. Value +1) ~ Max. Value!", "Information",
                                MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                        else if (!rb_E5082_ch1_OverflowNormal.Checked && rb_E5082_ch1_OverflowRing.Checked)
                        {
                            if (MessageBox.Show("The range of counter is  0 ~ Max. Value!", "Information",
                                MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        num2 = Convert.ToUInt32(tb_E5082_ch2_OverflowMax.Text);
                        if (num2 > 2147483647U)
                        {
                            MessageBox.Show("Value range : 0 ~ 2,147,483,647", "Error", MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                            return;
                        }

                        // Same checks as the channel-0 branch, against the channel-2 controls.
                        if (rb_E5082_ch2_OverflowNormal.Checked && !rb_E5082_ch2_OverflowRing.Checked)
                        {
                            if (MessageBox.Show("The range of counter is -(Max. Value +1) ~ Max. Value!", "Information",
                                MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                        else if (!rb_E5082_ch2_OverflowNormal.Checked && rb_E5082_ch2_OverflowRing.Checked &&
                                 MessageBox.Show("The range of counter is  0 ~ Max. Value!", "Information",
                                     MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }
                catch
                {
                    // A parse exception from either channel's text box ends the handler here; no
                    // buffer has been allocated yet, so there is nothing to free.
                    MessageBox.Show("Value range : 0 ~ 2,147,483,647", "Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    return;
                }

                var num3 = 0U;
                var b = 0;
                var num4 = 1U;
                var num5 = 0U;
                var array = new byte[1];
                var intPtr = IntPtr.Zero;
                array = new byte[4];
                // The buffer size comes from the 4-byte array, which equals the length
                // BitConverter.GetBytes returns for a uint, so the copy below fills it exactly in
                // machine byte order.
                intPtr = Marshal.AllocHGlobal(array.Length);
                array = BitConverter.GetBytes(num2);
                Marshal.Copy(array, 0, intPtr, array.Length);
                do
                {
                    // The size argument is passed by ref and the call may overwrite it, so it is
                    // reset to 4 before each attempt.
                    num4 = 4U;
                    // nic index, alias and position address the slave; the object index is 8576 or
                    // 8577 for channel 0 or 1, and num5 receives the SDO abort code used in the
                    // error text.
                    num3 = drabetix.aec_SetSDOData(eCATNode_Slave.m_nicIndex, eCATNode_Slave.m_alias,
                        eCATNode_Slave.m_position, 8576U + num, 18, ref num4, ref num5, intPtr);
                    // b counts failed attempts: after the 11th failure b reaches 11 and the loop
                    // ends, so there are at most 11 calls with a 10 ms pause after each failure,
                    // about 110 ms of waiting on the handler's thread.
                    if (num3 != 0U)
                    {
                        b += 1;
                        Thread.Sleep(10);
                    }
                } while (num3 != 0U && b < 11);

                // The buffer is freed once after the loop on both outcomes, so it has to stay
                // after the last SDO call.
                Marshal.FreeHGlobal(intPtr);
                intPtr = IntPtr.Zero;
                if (num3 != 0U)
                {
                    // The log line combines the text for the API return code with the text for the
                    // SDO abort code, both formatted according to the slave's m_hideTab setting.
                    var listViewItem = new ListViewItem("[Error] Failed to set Overflow Maximum Value. " +
                                                        ErrorCode.APIErrorString(num3, eCATNode_Slave.m_hideTab) +
                                                        " " + ErrorCode.SdoAbortString(num5, eCATNode_Slave.m_hideTab));
                    listViewItem.ForeColor = Color.Red;
                    // Logging is skipped when no list view is attached, but the failure message
                    // box is shown either way.
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(listViewItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }

                    MessageBox.Show("Change slot configuration [Overflow Maximum Value] fail!", "Information",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                MessageBox.Show("Change slot configuration [Overflow Maximum Value] done!", "Information",
                    MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Toggles latch enable for the clicked channel by writing 1 or 0 as a 2-byte value to
        /// subindex 10, then flips the channel's indicator only if the write succeeded.
        /// </summary>
        private void pb_E5082_Latch(object sender, EventArgs e)
        {
            var value = m_TreeView.SelectedNode.GetType();
            var typeName = value.Name;
            if (typeName == "EtherCATNode_Module")
            {
                var eCATNode_Slave = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                var num = (ushort) (Convert.ToUInt16(((PictureBox) sender).Name.Substring(11, 1)) - 1);
                ushort num2;
                // The indicator's Text holds the current state: "white" means off, so 1 is written
                // to turn the latch on; any other text writes 0 to turn it off.
                if (num == 0)
                {
                    if (pb_E5082_ch1_Latch.Text.Equals("white"))
                    {
                        num2 = 1;
                    }
                    else
                    {
                        num2 = 0;
                    }
                }
                else if (pb_E5082_ch2_Latch.Text.Equals("white"))
                {
                    num2 = 1;
                }
                else
                {
                    num2 = 0;
                }

                var num3 = 0U;
                var b = 0;
                var num4 = 1U;
                var num5 = 0U;
                var array = new byte[1];
                var intPtr = IntPtr.Zero;
                array = new byte[2];
                // Two bytes match the length of BitConverter.GetBytes for a ushort, so the copy
                // fills the buffer exactly.
                intPtr = Marshal.AllocHGlobal(array.Length);
                array = BitConverter.GetBytes(num2);
                Marshal.Copy(array, 0, intPtr, array.Length);
                b = 0;
                do
                {
                    num4 = 2U;
                    num3 = drabetix.aec_SetSDOData(eCATNode_Slave.m_nicIndex, eCATNode_Slave.m_alias,
                        eCATNode_Slave.m_position, 8576U + num, 10, ref num4, ref num5, intPtr);
                    if (num3 != 0U)
                    {
                        b += 1;
                        Thread.Sleep(10);
                    }
                } while (num3 != 0U && b < 11);

                Marshal.FreeHGlobal(intPtr);
                intPtr = IntPtr.Zero;
                // On failure the indicator keeps its old image and text, so it still reflects the
                // last state the module accepted.
                if (num3 != 0U)
                {
                    var listViewItem = new ListViewItem("[Error] Failed to Enable Latch. " +
                                                        ErrorCode.APIErrorString(num3, eCATNode_Slave.m_hideTab) + " " +
                                                        ErrorCode.SdoAbortString(num5, eCATNode_Slave.m_hideTab));
                    listViewItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(listViewItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }

                    MessageBox.Show("Change slot configuration [Enable Latch] fail!", "Information",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // The indicator Text has not changed since the value was chosen, so reading it
                // again flips it to the state just written: white, after writing 1, becomes
                // yellow.
                if (num == 0)
                {
                    if (pb_E5082_ch1_Latch.Text.Equals("white"))
                    {
                        pb_E5082_ch1_Latch.Image = Properties.Resources.yellow;
                        pb_E5082_ch1_Latch.Text = "yellow";
                    }
                    else
                    {
                        pb_E5082_ch1_Latch.Image = Properties.Resources.white;
                        pb_E5082_ch1_Latch.Text = "white";
                    }
                }
                else if (pb_E5082_ch2_Latch.Text.Equals("white"))
                {
                    pb_E5082_ch2_Latch.Image = Properties.Resources.yellow;
                    pb_E5082_ch2_Latch.Text = "yellow";
                }
                else
                {
                    pb_E5082_ch2_Latch.Image = Properties.Resources.white;
                    pb_E5082_ch2_Latch.Text = "white";
                }

                MessageBox.Show("Change slot configuration [Enable Latch] done!", "Information", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Reads the channel's latched counter value, a signed 32-bit integer at subindex 19, into
        /// the channel's text box.
        /// </summary>
        private void bt_E5082_LatchGetData(object sender, EventArgs e)
        {
            var value = m_TreeView.SelectedNode.GetType();
            var typeName = value.Name;
            if (typeName == "EtherCATNode_Module")
            {
                var eCATNode_Slave = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                var num = (ushort) (Convert.ToUInt16(((Button) sender).Name.Substring(11, 1)) - 1);
                try
                {
                    // The parse result is discarded; it only stops the read when the text box
                    // holds something that is not a valid Int32.
                    if (num == 0)
                    {
                        Convert.ToInt32(tb_E5082_ch1_LatchData.Text);
                    }
                    else
                    {
                        Convert.ToInt32(tb_E5082_ch2_LatchData.Text);
                    }
                }
                catch
                {
                    MessageBox.Show("Value range : -2,147,483,648 ~ 2,147,483,647", "Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    return;
                }

                var num2 = 0U;
                var b = 0;
                var num3 = 1U;
                var num4 = 0U;
                var array = new byte[1];
                var intPtr = IntPtr.Zero;
                // Only the buffer size matters for a read; nothing is copied into it before the
                // call.
                array = new byte[4];
                intPtr = Marshal.AllocHGlobal(array.Length);
                b = 0;
                do
                {
                    num3 = 4U;
                    // num3 starts at 4 as the buffer size for each attempt and is passed by ref to
                    // the call.
                    num2 = drabetix.aec_GetSDOData(eCATNode_Slave.m_nicIndex, eCATNode_Slave.m_alias,
                        eCATNode_Slave.m_position, 8576U + num, 19, ref num3, ref num4, intPtr);
                    if (num2 != 0U)
                    {
                        b += 1;
                        Thread.Sleep(10);
                    }
                } while (num2 != 0U && b < 11);

                if (num2 == 0U)
                {
                    // The four bytes are read as a signed Int32 in machine byte order; on a
                    // little-endian host the bytes FF FF FF FF show as -1 and 10 00 00 00 as 16.
                    Marshal.Copy(intPtr, array, 0, 4);
                    if (num == 0)
                    {
                        tb_E5082_ch1_LatchData.Text = Convert.ToString(BitConverter.ToInt32(array, 0));
                    }
                    else
                    {
                        tb_E5082_ch2_LatchData.Text = Convert.ToString(BitConverter.ToInt32(array, 0));
                    }
                }
                else
                {
                    // On failure the text box keeps its previous content.
                    var listViewItem = new ListViewItem("[Error] Failed to read Latch Data. " +
                                                        ErrorCode.APIErrorString(num2, eCATNode_Slave.m_hideTab) +
                                                        " " + ErrorCode.SdoAbortString(num4, eCATNode_Slave.m_hideTab));
                    listViewItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(listViewItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }
                }

                // Freed only after the copy above, since that copy reads from this buffer.
                Marshal.FreeHGlobal(intPtr);
                intPtr = IntPtr.Zero;
                // This confirmation is reached after both the success and the failure branch.
                MessageBox.Show("Read slot configuration [Latch Data] done!", "Information", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Clears the channel's latch flag by writing a 2-byte value of 1 to subindex 5, then shows
        /// the flag indicator as white.
        /// </summary>
        private void pb_E5082_LatchFlagReset(object sender, EventArgs e)
        {
            var value = m_TreeView.SelectedNode.GetType();
            var typeName = value.Name;
            if (typeName == "EtherCATNode_Module")
            {
                var eCATNode_Slave = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                var num = (ushort) (Convert.ToUInt16(((PictureBox) sender).Name.Substring(11, 1)) - 1);
                // A flag indicator already showing white counts as clear, so the handler returns
                // without any SDO write or message.
                if (num == 0)
                {
                    if (pb_E5082_ch1_LatchFlag.Text.Equals("white"))
                    {
                        return;
                    }
                }
                else if (pb_E5082_ch2_LatchFlag.Text.Equals("white"))
                {
                    return;
                }

                var num2 = 0U;
                var b = 0;
                var num3 = 1U;
                var num4 = 0U;
                var array = new byte[1];
                var intPtr = IntPtr.Zero;
                array = new byte[2];
                intPtr = Marshal.AllocHGlobal(array.Length);
                // Convert.ToInt16 makes GetBytes produce exactly two bytes, matching the buffer
                // allocated just above.
                array = BitConverter.GetBytes(Convert.ToInt16(1));
                Marshal.Copy(array, 0, intPtr, array.Length);
                b = 0;
                do
                {
                    num3 = 2U;
                    num2 = drabetix.aec_SetSDOData(eCATNode_Slave.m_nicIndex, eCATNode_Slave.m_alias,
                        eCATNode_Slave.m_position, 8576U + num, 5, ref num3, ref num4, intPtr);
                    if (num2 != 0U)
                    {
                        b += 1;
                        Thread.Sleep(10);
                    }
                } while (num2 != 0U && b < 11);

                Marshal.FreeHGlobal(intPtr);
                intPtr = IntPtr.Zero;
                if (num2 != 0U)
                {
                    var listViewItem = new ListViewItem("[Error] Failed to reset Latch Flag. " +
                                                        ErrorCode.APIErrorString(num2, eCATNode_Slave.m_hideTab) +
                                                        " " + ErrorCode.SdoAbortString(num4, eCATNode_Slave.m_hideTab));
                    listViewItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(listViewItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }

                    MessageBox.Show("Change slot configuration [Reset Latch Flag] fail!", "Information",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // The indicator is cleared only after the module accepted the reset; on failure it
                // keeps its yellow state.
                if (num == 0)
                {
                    pb_E5082_ch1_LatchFlag.Image = Properties.Resources.white;
                    pb_E5082_ch1_LatchFlag.Text = "white";
                }
                else
                {
                    pb_E5082_ch2_LatchFlag.Image = Properties.Resources.white;
                    pb_E5082_ch2_LatchFlag.Text = "white";
                }

                MessageBox.Show("Change slot configuration [Reset Latch Flag] done!", "Information", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Writes the latch edge type for the channel to subindex 11 as a 2-byte code chosen from
        /// the radio button's name.
        /// </summary>
        private void rb_E5082_LatchType_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being unchecked as well as the one being
            // checked, and also when code sets Checked; this return leaves one SDO write per
            // selection change, made by the newly checked button.
            if (!((RadioButton) sender).Checked)
            {
                return;
            }

            var value = m_TreeView.SelectedNode.GetType();
            var typeName = value.Name;
            if (typeName == "EtherCATNode_Module")
            {
                var eCATNode_Slave = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                var num = (ushort) (Convert.ToUInt16(((RadioButton) sender).Name.Substring(11, 1)) - 1);
                // Everything from character 18 of the control name on selects the code, and it
                // must match a case label exactly.
                var text = ((RadioButton) sender).Name.Substring(18);
                var num2 = 0U;
                var b = 0;
                var num3 = 1U;
                var num4 = 0U;
                var array = new byte[1];
                var intPtr = IntPtr.Zero;
                // Rising writes 0, Falling 1, Both 2; any other suffix falls back to 0, the same
                // code as Rising.
                switch (text)
                {
                    case "Rising":
                        array = BitConverter.GetBytes(Convert.ToInt16(0));
                        break;
                    case "Falling":
                        array = BitConverter.GetBytes(Convert.ToInt16(1));
                        break;
                    case "Both":
                        array = BitConverter.GetBytes(Convert.ToInt16(2));
                        break;
                    default:
                        array = BitConverter.GetBytes(Convert.ToInt16(0));
                        break;
                }

                // Each case yields a 2-byte array from an Int16, so the buffer is always 2 bytes
                // and the size argument below matches it.
                intPtr = Marshal.AllocHGlobal(array.Length);
                Marshal.Copy(array, 0, intPtr, array.Length);
                b = 0;
                do
                {
                    num3 = 2U;
                    num2 = drabetix.aec_SetSDOData(eCATNode_Slave.m_nicIndex, eCATNode_Slave.m_alias,
                        eCATNode_Slave.m_position, 8576U + num, 11, ref num3, ref num4, intPtr);
                    if (num2 != 0U)
                    {
                        b += 1;
                        Thread.Sleep(10);
                    }
                } while (num2 != 0U && b < 11);

                Marshal.FreeHGlobal(intPtr);
                intPtr = IntPtr.Zero;
                // A failed write does not touch the radio buttons, so the newly checked button
                // stays checked.
                if (num2 != 0U)
                {
                    var listViewItem = new ListViewItem("[Error] Failed to set Latch Type. " +
                                                        ErrorCode.APIErrorString(num2, eCATNode_Slave.m_hideTab) +
                                                        " " + ErrorCode.SdoAbortString(num4, eCATNode_Slave.m_hideTab));
                    listViewItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(listViewItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }

                    MessageBox.Show("Change slot configuration [Latch Type] fail!", "Information", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    return;
                }

                MessageBox.Show("Change slot configuration [Latch Type] done!", "Information", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Writes the compare type for the channel to subindex 14 as a 2-byte code, following the
        /// same pattern as the latch type handler.
        /// </summary>
        private void rb_E5082_CompareType_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard as the latch type handler: only the button that became checked writes.
            if (!((RadioButton) sender).Checked)
            {
                return;
            }

            var value = m_TreeView.SelectedNode.GetType();
            var typeName = value.Name;
            if (typeName == "EtherCATNode_Module")
            {
                var eCATNode_Slave = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                var num = (ushort) (Convert.ToUInt16(((RadioButton) sender).Name.Substring(11, 1)) - 1);
                // The code is chosen from the name suffix starting at character 20.
                var text = ((RadioButton) sender).Name.Substring(20);
                var num2 = 0U;
                var b = 0;
                var num3 = 1U;
                var num4 = 0U;
                var array = new byte[1];
                var intPtr = IntPtr.Zero;
                // Greater writes 0, Smaller 1, Both 2; an unmatched suffix writes 0.
                switch (text)
                {
                    case "Greater":
                        array = BitConverter.GetBytes(Convert.ToInt16(0));
                        break;
                    case "Smaller":
                        array = BitConverter.GetBytes(Convert.ToInt16(1));
                        break;
                    case "Both":
                        array = BitConverter.GetBytes(Convert.ToInt16(2));
                        break;
                    default:
                        array = BitConverter.GetBytes(Convert.ToInt16(0));
                        break;
                }

                intPtr = Marshal.AllocHGlobal(array.Length);
                Marshal.Copy(array, 0, intPtr, array.Length);
                b = 0;
                do
                {
                    num3 = 2U;
                    num2 = drabetix.aec_SetSDOData(eCATNode_Slave.m_nicIndex, eCATNode_Slave.m_alias,
                        eCATNode_Slave.m_position, 8576U + num, 14, ref num3, ref num4, intPtr);
                    if (num2 != 0U)
                    {
                        b += 1;
                        Thread.Sleep(10);
                    }
                } while (num2 != 0U && b < 11);

                Marshal.FreeHGlobal(intPtr);
                intPtr = IntPtr.Zero;
                if (num2 != 0U)
                {
                    var listViewItem = new ListViewItem("[Error] Failed to set Compare Type. " +
                                                        ErrorCode.APIErrorString(num2, eCATNode_Slave.m_hideTab) +
                                                        " " + ErrorCode.SdoAbortString(num4, eCATNode_Slave.m_hideTab));
                    listViewItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(listViewItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }

                    MessageBox.Show("Change slot configuration [Compare Type] fail!", "Information",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                MessageBox.Show("Change slot configuration [Compare Type] done!", "Information", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Toggles compare enable at subindex 12, adjusts which output controls are usable, then
        /// reads the module's output data back to resync the DO indicators and the node's DO
        /// arrays.
        /// </summary>
        private void pb_E5082_Compare(object sender, EventArgs e)
        {
            var value = m_TreeView.SelectedNode.GetType();
            var typeName = value.Name;
            if (typeName == "EtherCATNode_Module")
            {
                // The module node is kept for its RxPDO list and its DOIsClicked and m_DOdata
                // arrays used after the write.
                var node = m_TreeView.SelectedNode as EtherCATNode_Module;
                var eCATNode_Slave = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
                var num = (ushort) (Convert.ToUInt16(((PictureBox) sender).Name.Substring(11, 1)) - 1);
                ushort num2;
                // As with the latch toggle, a white indicator means compare is off, so 1 is
                // written to enable it; otherwise 0 disables it.
                if (num == 0)
                {
                    if (pb_E5082_ch1_Compare.Text.Equals("white"))
                    {
                        num2 = 1;
                    }
                    else
                    {
                        num2 = 0;
                    }
                }
                else if (pb_E5082_ch2_Compare.Text.Equals("white"))
                {
                    num2 = 1;
                }
                else
                {
                    num2 = 0;
                }

                var num3 = 0U;
                var b = 0;
                var num4 = 1U;
                var num5 = 0U;
                var array = new byte[1];
                var intPtr = IntPtr.Zero;
                array = new byte[2];
                intPtr = Marshal.AllocHGlobal(array.Length);
                array = BitConverter.GetBytes(num2);
                Marshal.Copy(array, 0, intPtr, array.Length);
                b = 0;
                do
                {
                    num4 = 2U;
                    // A 2-byte value at subindex 12, retried like the other writes.
                    num3 = drabetix.aec_SetSDOData(eCATNode_Slave.m_nicIndex, eCATNode_Slave.m_alias,
                        eCATNode_Slave.m_position, 8576U + num, 12, ref num4, ref num5, intPtr);
                    if (num3 != 0U)
                    {
                        b += 1;
                        Thread.Sleep(10);
                    }
                } while (num3 != 0U && b < 11);

                Marshal.FreeHGlobal(intPtr);
                intPtr = IntPtr.Zero;
                // A failed write returns before any indicator or output control changes.
                if (num3 != 0U)
                {
                    var listViewItem = new ListViewItem("[Error] Failed to Enable Compare. " +
                                                        ErrorCode.APIErrorString(num3, eCATNode_Slave.m_hideTab) +
                                                        " " + ErrorCode.SdoAbortString(num5, eCATNode_Slave.m_hideTab));
                    listViewItem.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(listViewItem);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }

                    MessageBox.Show("Change slot configuration [Enable Compare] fail!", "Information",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Enabling compare enables the channel's compare-DO and trigger controls and
                // disables that channel's entry in pb_E5082_DO; disabling reverses this.
                if (num == 0)
                {
                    if (pb_E5082_ch1_Compare.Text.Equals("white"))
                    {
                        pb_E5082_ch1_Compare.Image = Properties.Resources.yellow;
                        pb_E5082_ch1_Compare.Text = "yellow";
                        pb_E5082_ch1_CompareDO.Enabled = true;
                        pb_E5082_DO[0].Enabled = false;
                        pb_E5082_ch1_CompareTrigger.Enabled = true;
                    }
                    else
                    {
                        pb_E5082_ch1_Compare.Image = Properties.Resources.white;
                        pb_E5082_ch1_Compare.Text = "white";
                        pb_E5082_ch1_CompareDO.Enabled = false;
                        // When compare is turned off, the compare-DO indicator is also reset to
                        // white so it does not show a stale output state.
                        pb_E5082_ch1_CompareDO.Image = Properties.Resources.white;
                        pb_E5082_ch1_CompareDO.Text = "white";
                        pb_E5082_DO[0].Enabled = true;
                        pb_E5082_ch1_CompareTrigger.Enabled = false;
                    }
                }
                else if (pb_E5082_ch2_Compare.Text.Equals("white"))
                {
                    pb_E5082_ch2_Compare.Image = Properties.Resources.yellow;
                    pb_E5082_ch2_Compare.Text = "yellow";
                    pb_E5082_ch2_CompareDO.Enabled = true;
                    pb_E5082_DO[1].Enabled = false;
                    pb_E5082_ch2_CompareTrigger.Enabled = true;
                }
                else
                {
                    pb_E5082_ch2_Compare.Image = Properties.Resources.white;
                    pb_E5082_ch2_Compare.Text = "white";
                    pb_E5082_ch2_CompareDO.Enabled = false;
                    pb_E5082_ch2_CompareDO.Image = Properties.Resources.white;
                    pb_E5082_ch2_CompareDO.Text = "white";
                    pb_E5082_DO[1].Enabled = true;
                    pb_E5082_ch2_CompareTrigger.Enabled = false;
                }

                // The output state is taken from the first entry of the module's first RxPDO, with
                // its bits indexed by channel below.
                var eCATNode_ModulePDOEntry =
                    (node.m_RxPdoNodeList[0] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[0] as
                    EtherCATNode_ModulePDOEntry;
                var value2 = "";
                var num6 = 0;
                try
                {
                    // An upload failure logs and returns without the done message, even though the
                    // compare write and the control changes above have already been applied.
                    value2 = eCATNode_ModulePDOEntry.SdoUpload();
                }
                catch
                {
                    var listViewItem2 = new ListViewItem("[Error] Failed to upload SDO!");
                    listViewItem2.ForeColor = Color.Red;
                    if (m_ListView != null)
                    {
                        m_ListView.Items.Add(listViewItem2);
                        m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                    }

                    return;
                }

                // A null result leaves num6 at 0, so every channel's output bit reads as off.
                if (value2 != null)
                {
                    // A "0x" prefix is parsed as hex after stripping it, anything else as decimal:
                    // "0x2" and "2" both give 2.
                    if (value2.StartsWith("0x"))
                    {
                        num6 = Convert.ToInt32(value2.Substring(2), 16);
                    }
                    else
                    {
                        num6 = Convert.ToInt32(value2, 10);
                    }
                }

                // BitArray numbers bits from the lowest bit of the first byte, so on a
                // little-endian host bit n is bit n of the value: with 2, channel 0 reads off and
                // channel 1 reads on.
                var bitArray = new BitArray(BitConverter.GetBytes(num6));
                // Both node arrays take the same bit, keeping the stored output data and the
                // clicked state in step with the module's reported value.
                node.DOIsClicked[(int) num] = bitArray[(int) num];
                node.m_DOdata[(int) num] = bitArray[(int) num];
                // The channel's DO indicator and compare-DO indicator follow the bit; the
                // compare-DO text stores the same white/yellow state as its image.
                if (node.DOIsClicked[(int) num])
                {
                    pb_E5082_DO[(int) num].Image = Properties.Resources.yellow;
                    if (num == 0)
                    {
                        pb_E5082_ch1_CompareDO.Image = Properties.Resources.yellow;
                        pb_E5082_ch1_CompareDO.Text = "yellow";
                    }
                    else if (num == 1)
                    {
                        pb_E5082_ch2_CompareDO.Image = Properties.Resources.yellow;
                        pb_E5082_ch2_CompareDO.Text = "yellow";
                    }
                }
                else
                {
                    pb_E5082_DO[(int) num].Image = Properties.Resources.white;
                    if (num == 0)
                    {
                        pb_E5082_ch1_CompareDO.Image = Properties.Resources.white;
                        pb_E5082_ch1_CompareDO.Text = "white";
                    }
                    else if (num == 1)
                    {
                        pb_E5082_ch2_CompareDO.Image = Properties.Resources.white;
                        pb_E5082_ch2_CompareDO.Text = "white";
                    }
                }

                // When compare was just disabled, the compare-DO indicator is forced back to white
                // whatever the output bit showed, matching the reset done in the toggle step.
                if (num2 == 0)
                {
                    if (num == 0)
                    {
                        pb_E5082_ch1_CompareDO.Image = Properties.Resources.white;
                        pb_E5082_ch1_CompareDO.Text = "white";
                    }
                    else if (num == 1)
                    {
                        pb_E5082_ch2_CompareDO.Image = Properties.Resources.white;
                        pb_E5082_ch2_CompareDO.Text = "white";
                    }
                }

                // Reached only when both the SDO write and the PDO upload succeeded.
                MessageBox.Show("Change slot configuration [Enable Compare] done!", "Information", MessageBoxButtons.OK);
            }
        }
    }
}
