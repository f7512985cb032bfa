/*
 * Backs the slave tab of an EtherCAT configuration control. It moves a slave's SII (EEPROM) bytes
 * between a hex editor and the drabetix API, and draws hex offset labels beside the editor. It
 * also reads and writes a clamped register range into a memory grid whose rows split into bit
 * fields. A firmware file is sent over FoE on a BackgroundWorker. Other handlers set or read the
 * slave alias, toggle hidden tabs with Ctrl+Alt+P, and show the slave state. Most handlers return
 * early unless the selected tree node's type name is EtherCATNode_Slave. Firmware upgrade depends
 * on call order: FWUpgrade_Completed sets FWUpgradeOK and closes the modal progress form that
 * bt_FWUpgrade_Click is blocked on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

using HexEdit;

using System.Runtime.InteropServices;


namespace EtherCATClassLibrary
{
    partial class ECATUCTabSlave : System.Windows.Forms.UserControl
    {
        #region TabSlave

        #region TabSlave_SIIControl

        private void SetShowDetailText(String s)
        {
            this.pnSlave_SDOInfor_btShowDetail.Text = s;
        }

        /// <summary>
        /// Shows selNode's SII buffer in the hex editor, but only while the selected tree node is a
        /// slave; the type check compares the runtime type name as a string.
        /// </summary>
        public void TabSlave_SIIInfor_Show()
        {

            Type type = this.m_TreeView.SelectedNode.GetType();

            if ("EtherCATNode_Slave" != type.Name)
            {
                return;
            }

            #region
            try
            {
                // If loading the slave's buffer throws, the buffer is replaced with a new
                // 2048-byte zeroed array and that is loaded instead.
                this.m_edtHex.LoadData(this.selNode.m_aecSlaveSII.sii_words);
            }
            catch
            {
                this.selNode.m_aecSlaveSII.sii_words = new byte[2048];
                this.m_edtHex.LoadData(this.selNode.m_aecSlaveSII.sii_words);
            }
            #endregion
        }
        #endregion //TabSlave_SIIControl

        #region TabSlave_HexEdit

        /// <summary>
        /// Both editor events only invalidate the line-number panel, so its Paint handler
        /// recomputes the labels for the new scroll position or text.
        /// </summary>
        private void m_edtHex_VScroll(object sender, EventArgs e)
        {
            this.m_edtHexLineNo.Invalidate();
        }

        private void m_edtHex_TextChanged(object sender, EventArgs e)
        {
            this.m_edtHexLineNo.Invalidate();
        }

        /// <summary>
        /// Works out the first and last visible lines of m_edtASCII from its top-left and
        /// bottom-right corners. It then draws one offset label per visible line into an off-screen
        /// bitmap and copies that bitmap onto the panel in one step.
        /// </summary>
        private void TabSlave_HexEdit_Panel1_Paint(object sender, PaintEventArgs e)
        {
            int top = this.m_edtASCII.GetCharIndexFromPosition(Point.Empty);
            int firstLine = this.m_edtASCII.GetLineFromCharIndex(top);

            int bot = this.m_edtASCII.GetCharIndexFromPosition(new Point(this.m_edtASCII.Width, this.m_edtASCII.Height));
            int lastLine = this.m_edtASCII.GetLineFromCharIndex(bot);

            int numberOfDigits = Math.Max(firstLine.ToString().Length, lastLine.ToString().Length);

            // Create a temporary bitmap, draw our numbers to it, 
            // then draw it to the screen. This is necessary for
            // the panel to fill with the correct color when the
            // RichTextBox is scrolled horizontally.
            Bitmap bmp = new Bitmap(this.m_edtHexLineNo.Width, this.m_edtHexLineNo.Height);
            Graphics tempG = Graphics.FromImage(bmp);

            // The whole bitmap is filled with the control colour first, so stale labels from an
            // earlier scroll position do not show through.
            tempG.FillRectangle(new SolidBrush(SystemColors.Control), new Rectangle(0, 0, m_edtHexLineNo.Width, m_edtHexLineNo.Height));
            SolidBrush drawBrush = new SolidBrush(Color.Black);

            // Get the first visible character of the RichTextBox
            int start = this.m_edtASCII.GetFirstCharIndexFromLine(firstLine);

            // GetFirstCharIndexFromLine gives -1 for a line past the end of the text; in that case
            // no labels are drawn and only the blank background is copied to the screen.
            if (-1 != start)
            {
                // Get the point at which to start drawing
                Point startPoint = this.m_edtASCII.GetPositionFromCharIndex(start);

                // Get the first character of the second visible line
                int end = this.m_edtASCII.GetFirstCharIndexFromLine(firstLine + 1);

                // Determine how far apart to draw each line number,
                // based on where the second line is positioned.
                int addTop = 0;

                // With only one visible line there is no second line to measure, so addTop stays 0
                // and every label is drawn at the same Y.
                if (-1 != end)
                {
                    // The line pitch is the Y gap between the first two visible lines, for example
                    // 18 - 2 = 16 pixels, and each later label is shifted down by that amount.
                    addTop = this.m_edtASCII.GetPositionFromCharIndex(end).Y - startPoint.Y;
                }

                // Print a line number for each line in the ASCII
                for (int i = firstLine; i <= lastLine; i++)
                {
                    String lineNumber = String.Format("{0:x3}", i) + "0";
                    tempG.DrawString(lineNumber, this.m_edtASCII.Font, drawBrush, (PointF)startPoint);
                    startPoint.Y += addTop;
                }
              }

              // Draw bitmap to the screen
              e.Graphics.DrawImage(bmp, 0, 0);
        }

        #endregion //TabSlave_HexEdit

        #region TabSlave_SII

        /// <summary>
        /// Copies the editor's bytes into selNode's SII buffer and writes the whole structure to
        /// the slave with aec_SetSII. A non-zero result is reported in red in the message list.
        /// </summary>
        private void bt_SIIDownload_Click(object sender, EventArgs e)
        {
            Type type = this.m_TreeView.SelectedNode.GetType();

            if ("EtherCATNode_Slave" != type.Name)
            {
                return;
            }

            // The slave's parent is expected to be an EtherCATNode_NIC; if it is not, nicNode is
            // null and reading m_nicIndex throws.
            EtherCATNode_NIC nicNode = this.m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;

            // Precondition: sii_words must be at least as long as the editor's data, otherwise
            // Array.Copy throws before anything is sent.
            Array.Copy(this.m_edtHex.ArrayData, 0, this.selNode.m_aecSlaveSII.sii_words, 0, this.m_edtHex.ArrayData.Length);

            uint result = drabetix.aec_SetSII(nicNode.m_nicIndex, ref this.selNode.m_aecSlaveSII, 60000);

            #region  display error message
            if (result != 0)
            {
                // The message carries the slave position in decimal plus the text ErrorCode builds
                // from the result code and the node's m_hideTab flag.
                ListViewItem lvi = new ListViewItem("[Error] Failed to set the EEPROM information of slave " + string.Format("{0:D}", this.selNode.m_position) + " ! " + ErrorCode.APIErrorString(result, this.selNode.m_hideTab));
                lvi.ForeColor = Color.Red;

                // When no list view is attached, the failure is not shown anywhere.
                if (this.m_ListView != null)
                {
                    this.m_ListView.Items.Add(lvi);
                    this.m_ListView.EnsureVisible(this.m_ListView.Items.Count - 1);
                }
            }

        #endregion
        }

        /// <summary>
        /// Reads the SII of the selected slave into its own m_aecSlaveSII through the ref argument,
        /// then reloads the hex editor from it.
        /// </summary>
        private void bt_SIIUpload_Click(object sender, EventArgs e)
        {
            Type type = this.m_TreeView.SelectedNode.GetType();

            if ("EtherCATNode_Slave" != type.Name)
            {
                return;
            }

            EtherCATNode_NIC nicNode = this.m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;
            EtherCATNode_Slave slaveNode = this.m_TreeView.SelectedNode as EtherCATNode_Slave;

            uint result = drabetix.aec_GetSII(nicNode.m_nicIndex, ref slaveNode.m_aecSlaveSII);

            #region  display error message
            if (result != 0)
            {
                ListViewItem lvi = new ListViewItem("[Error] Failed to get the EEPROM information of slave " + string.Format("{0:D}", slaveNode.m_position) + " ! " + ErrorCode.APIErrorString(result, slaveNode.m_hideTab));
                lvi.ForeColor = Color.Red;

                if (this.m_ListView != null)
                {
                    this.m_ListView.Items.Add(lvi);
                    this.m_ListView.EnsureVisible(this.m_ListView.Items.Count - 1);
                }

                // On failure the handler returns before LoadData, so the editor keeps showing
                // whatever it held before.
                return;
            }
            #endregion

            this.m_edtHex.LoadData(slaveNode.m_aecSlaveSII.sii_words);
        }
        #endregion // TabSlave_SII

        #region TabSlave_Memory

        /// <summary>
        /// Replaces m_MemoryList with a new list, dropping any values uploaded earlier, and refills
        /// the memory grid from it. Columns are offset (4 hex digits), name, decimal value, hex
        /// value (4 digits) and character.
        /// </summary>
        private void UpdateData_Memory()
        {
            this.m_MemoryList = new treeNode_MemoryList();

            if (this.dataGrid_Memory.RowCount > 0)
            {
                this.dataGrid_Memory.Rows.Clear();
            }
            // Any exception while adding rows is swallowed, which can leave the grid partly
            // filled.
            try
            {
                foreach (treeNode_Memory data in this.m_MemoryList.m_memoryNode)
                {

                    String[] temp = new String[] { string.Format("{0:x4}", data.m_Offs), data.Text, System.Convert.ToString(data.m_Dec), string.Format("{0:x4}", data.m_Dec), data.m_Char };
                    this.dataGrid_Memory.Rows.Add(temp);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the sub-field grid for the memory row that holds the first selected cell. The row
        /// is found by matching its hex offset text against each node's m_Offs. Any exception, such
        /// as a selection with no cells, is swallowed and leaves the sub grid empty or partial.
        /// </summary>
        void dataGrid_Memory_SelectionChanged(object sender, EventArgs e)
        {
            try
            {


                if (this.dataGrid_SubMemory.Rows.Count > 0)
                {
                    this.dataGrid_SubMemory.Rows.Clear();
                }

                int selOffs = System.Convert.ToInt32((String)this.dataGrid_Memory.Rows[this.dataGrid_Memory.SelectedCells[0].RowIndex].Cells[0].Value, 16);

                foreach (treeNode_Memory data in this.m_MemoryList.m_memoryNode)
                {
                    if (selOffs == data.m_Offs)
                    {
                        if (data.m_submemoryNode == null)
                        {
                            // A register with no sub-fields leaves the sub grid empty.
                            break;
                        }
                        ushort startIndex = 0;
                        foreach (treeNode_SubMemory temp in data.m_submemoryNode)
                        {
                            String[] sub = new String[] {
                            Convert.ToString(startIndex),
                            temp.Text,
                            Convert.ToString(temp.Value)};
                            // The label is taken before startIndex advances, and fields wider than
                            // one bit get a range. For example, Bits 1, 3 and 4 give labels "0",
                            // "1-3" and "4-7".
                            startIndex += temp.Bits;
                            if (temp.Bits != 1)
                                sub[0] += "-" + (startIndex - 1);
                            this.dataGrid_SubMemory.Rows.Add(sub);
                        }
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads a register block from the slave and rebuilds the memory grid from it. Offset and
        /// length come from the two hex text boxes and are clamped and written back before the
        /// read.
        /// </summary>
        private void bt_MemoryReload_Click(object sender, EventArgs e)
        {

            Type type = this.m_TreeView.SelectedNode.GetType();
            if ("EtherCATNode_Slave" != type.Name)
            {
                return;
            }
            EtherCATNode_NIC nicNode = this.m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;

            // Both boxes are parsed as hex outside the try block, so empty or non-hex text makes
            // Convert throw from the handler.
            UInt16 MemOffs = System.Convert.ToUInt16(this.tb_MemoryOffset.Text, 16);
            UInt32 MemSize = System.Convert.ToUInt32(this.tb_MemoryLength.Text, 16);


            // Clamping keeps the offset at most 65534 and the size between 2 and 1024 bytes. A
            // block running past 65534 is shortened to 65534 - offset + 2, and odd sizes are
            // rounded up. For example, offset 0xFFF0 (65520) with size 0x40 gives 65534 - 65520 +
            // 2 = 16 bytes; size 3 becomes 4.
            if (MemOffs < 0)
            {
                MemOffs = 0;
            }
            else if (MemOffs > 65534)
            {
                MemOffs = 65534;
            }
            if (MemSize > 1024)
            {
                MemSize = 1024;
            }
            else if (MemSize < 2)
            {
                MemSize = 2;
            }
            if ((MemOffs + MemSize) > 65534)
            {
                MemSize = Convert.ToUInt32(65534 - MemOffs + 2);
            }
            if ((MemSize % 2) == 1)
            {
                MemSize += 1;
            }
            // The clamped values are written back as 4-digit hex, so the boxes show the range
            // actually used.
            this.tb_MemoryOffset.Text = string.Format("{0:x4}", MemOffs);
            this.tb_MemoryLength.Text = string.Format("{0:x4}", MemSize);

            if (this.m_MemoryList == null)
            {
                this.m_MemoryList = new treeNode_MemoryList();
            }

            #region UploadRegister
            // The register request names the slave by alias and position and points at an
            // unmanaged buffer of MemSize bytes allocated below.
            drabetix.aec_reg_t aecRegs;
            aecRegs.slave_alias = this.selNode.m_alias;
            aecRegs.slave_position = this.selNode.m_position;
            aecRegs.address = MemOffs;
            aecRegs.size = MemSize;
            aecRegs.data = IntPtr.Zero;

            try
            {
                // The unmanaged buffer is freed either on the failure path just below or after the
                // grid is rebuilt at the end of the handler.
                aecRegs.data = System.Runtime.InteropServices.Marshal.AllocHGlobal(Convert.ToInt32(MemSize));
                uint result = drabetix.aec_GetRegister(nicNode.m_nicIndex, ref aecRegs);

                // On a failed read the grid is left untouched and the buffer is released before
                // returning.
                if (result != 0)
                {
                    MessageBox.Show("Register Upload failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    System.Runtime.InteropServices.Marshal.FreeHGlobal(aecRegs.data);
                    aecRegs.data = System.IntPtr.Zero;
                    return;
                }
            }
            catch (Exception ex)
            {
            }
            #endregion
            // MemoryUpload receives the offset, size and buffer pointer and updates m_MemoryList.
            // The grid is then rebuilt from it with the same five columns as UpdateData_Memory.
            this.m_MemoryList.MemoryUpload(MemOffs, MemSize, ref aecRegs.data);

            if (this.dataGrid_Memory.Rows.Count > 0)
            {
                this.dataGrid_Memory.Rows.Clear();
            }
            foreach (treeNode_Memory data in this.m_MemoryList.m_memoryNode)
            {

                String[] temp = new String[] { string.Format("{0:x4}", data.m_Offs), data.Text, System.Convert.ToString(data.m_Dec), string.Format("{0:x4}", data.m_Dec), data.m_Char};
                this.dataGrid_Memory.Rows.Add(temp);
            }

            // The pointer is zeroed after freeing so the struct no longer refers to released
            // memory.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(aecRegs.data);
            aecRegs.data = System.IntPtr.Zero;
        }


        /// <summary>
        /// Key filter for hex entry: backspace (8), digits, 'A'-'F' (65-70) and 'a'-'f' (97-102)
        /// pass, and every other key is marked handled so it is dropped.
        /// </summary>
        private void tb_MemoryOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)//number back
            {
                e.Handled = false;
                return;
            }
            if (Char.IsDigit(e.KeyChar))//number 0-9
            {
                e.Handled = false;
                return;
            }
            if ((e.KeyChar >= 65 && e.KeyChar <= 70)
                || (e.KeyChar >= 97 && e.KeyChar <= 102))
            {        //number A-F or a-f
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Writes the memory grid back to the slave. It uses the same offset and length clamping as
        /// the reload handler, then packs each row's hex column into consecutive 16-bit words and
        /// calls aec_SetRegister.
        /// </summary>
        private void bt_MemoryWrite_Click(object sender, EventArgs e)
        {
            Type type = this.m_TreeView.SelectedNode.GetType();
            if ("EtherCATNode_Slave" != type.Name)
            {
                return;
            }
            EtherCATNode_NIC nicNode = this.m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;

            UInt16 MemOffs = System.Convert.ToUInt16(this.tb_MemoryOffset.Text, 16);
            UInt32 MemSize = System.Convert.ToUInt32(this.tb_MemoryLength.Text, 16);

            if (MemOffs < 0)
            {
                MemOffs = 0;
            }
            else if (MemOffs > 65534)
            {
                MemOffs = 65534;
            }
            if (MemSize > 1024)
            {
                MemSize = 1024;
            }
            else if (MemSize < 2)
            {
                MemSize = 2;
            }
            if ((MemOffs + MemSize) > 65534)
            {
                MemSize = Convert.ToUInt32(65534 - MemOffs + 2);
            }
            if ((MemSize % 2) == 1)
            {
                MemSize += 1;
            }
            this.tb_MemoryOffset.Text = string.Format("{0:x4}", MemOffs);
            this.tb_MemoryLength.Text = string.Format("{0:x4}", MemSize);

            if (this.m_MemoryList == null)
            {
                this.m_MemoryList = new treeNode_MemoryList();
            }

            #region DownloadRegister
            drabetix.aec_reg_t aecRegs;
            aecRegs.slave_alias = this.selNode.m_alias;
            aecRegs.slave_position = this.selNode.m_position;
            aecRegs.address = MemOffs;
            aecRegs.size = MemSize;
            aecRegs.data = IntPtr.Zero;
            try
            {
                aecRegs.data = System.Runtime.InteropServices.Marshal.AllocHGlobal(Convert.ToInt32(MemSize));
                IntPtr i = System.IntPtr.Zero;

                int k = 0, j = 0;
                // The loop stops at whichever comes first, the last grid row or a full buffer. For
                // example, size 8 with 10 rows writes rows 0-3 at byte offsets 0, 2, 4 and 6. With
                // fewer rows than words, the tail of the buffer is not written by this loop.
                while (k < this.dataGrid_Memory.Rows.Count && j + 2 <= MemSize)
                {
                    i = new IntPtr(aecRegs.data.ToInt64() + j);
                    // Column 3 holds hex text; values above 0x7FFF parse as negative Int16, for
                    // example "8001" gives -32767, which still stores the bit pattern 0x8001.
                    // WriteInt16 uses the machine's byte order.
                    Marshal.WriteInt16(i, Convert.ToInt16(Convert.ToString(this.dataGrid_Memory.Rows[k].Cells[3].Value), 16));
                    k++;
                    j += 2;
                }

                // A non-zero result shows an error box and frees the buffer before returning.
                uint result = drabetix.aec_SetRegister(nicNode.m_nicIndex, ref aecRegs);
                if (result != 0)
                {
                    MessageBox.Show("Register Download failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(aecRegs.data);
                    aecRegs.data = System.IntPtr.Zero;
                    return;
                }
            }
            catch (Exception ex)
            {
            }
            #endregion

            // Reached on success, and also after an exception swallowed by the catch above.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(aecRegs.data);
            aecRegs.data = System.IntPtr.Zero;
        }

        /// <summary>
        /// Keeps the decimal (column 2) and hex (column 3) views of a memory row in step after
        /// either is edited. Each edit updates m_Dec, re-splits it into the sub-field values and
        /// marks the row red. Grid rows were added in m_memoryNode order, so e.RowIndex indexes the
        /// matching node.
        /// </summary>
        private void dataGrid_Memory_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                // Input that is not a number from 0 to 65535 makes Convert throw, and nothing here
                // catches it.
                this.m_MemoryList.m_memoryNode[e.RowIndex].m_Dec = System.Convert.ToUInt16(this.dataGrid_Memory.Rows[e.RowIndex].Cells[2].Value);
                if (this.m_MemoryList.m_memoryNode[e.RowIndex].m_submemoryNode != null)
                {
                    int i;
                    int k = 0;


                    // Each sub-field takes the next Bits bits from the low end, masked with 2^Bits
                    // - 1. For example, m_Dec 0xB5 with Bits 1, 3 and 4 gives 1, 2 and 11.
                    // Convert.ToByte throws for a field wider than 8 bits whose value is above
                    // 255.
                    for (i = 0; i < this.m_MemoryList.m_memoryNode[e.RowIndex].m_submemoryNode.Length; i++)
                    {

                        ushort bit = System.Convert.ToUInt16(this.m_MemoryList.m_memoryNode[e.RowIndex].m_submemoryNode[i].Bits);
                        int pw = (int)Math.Pow(2, bit);
                        pw -= 1;
                        this.m_MemoryList.m_memoryNode[e.RowIndex].m_submemoryNode[i].Value = System.Convert.ToByte((0x0001 * this.m_MemoryList.m_memoryNode[e.RowIndex].m_Dec >> k) & pw);
                        k += bit;
                    }
                }
                this.dataGrid_Memory.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:x4}", this.m_MemoryList.m_memoryNode[e.RowIndex].m_Dec);
                // Red marks rows edited since the last reload; the reload handler clears all rows,
                // which removes the marking.
                this.dataGrid_Memory.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;

            }
            else if (e.ColumnIndex == 3)
            {
                // The hex column is parsed base 16, and the decimal column is refreshed from the
                // result.
                this.m_MemoryList.m_memoryNode[e.RowIndex].m_Dec = System.Convert.ToUInt16(this.dataGrid_Memory.Rows[e.RowIndex].Cells[3].Value as string, 16);
                if (this.m_MemoryList.m_memoryNode[e.RowIndex].m_submemoryNode != null)
                {
                    int i;
                    int k = 0;
                    for (i = 0; i < this.m_MemoryList.m_memoryNode[e.RowIndex].m_submemoryNode.Length; i++)
                    {
                        ushort bit = System.Convert.ToUInt16(this.m_MemoryList.m_memoryNode[e.RowIndex].m_submemoryNode[i].Bits);
                        int pw = (int)Math.Pow(2, bit);
                        pw -= 1;
                        this.m_MemoryList.m_memoryNode[e.RowIndex].m_submemoryNode[i].Value = System.Convert.ToByte((0x0001 * this.m_MemoryList.m_memoryNode[e.RowIndex].m_Dec >> k) & pw);
                        k += bit;
                    }
                }
                this.dataGrid_Memory.Rows[e.RowIndex].Cells[2].Value = System.Convert.ToString(this.m_MemoryList.m_memoryNode[e.RowIndex].m_Dec);
                this.dataGrid_Memory.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;

            }
        }


        #endregion //TabSlave_Memory

        #region TabSlave_FW

        /// <summary>
        /// Lets the user pick a firmware file; cancelling leaves tb_FWFile unchanged.
        /// </summary>
        private void bt_FWOpen_Click(object sender, EventArgs e)
        {
            Type type = this.m_TreeView.SelectedNode.GetType();

            if ("EtherCATNode_Slave" != type.Name)
            {
                return;
            }
            OpenFileDialog fileDlg = new OpenFileDialog();

            fileDlg.FileName = "";
            fileDlg.Filter = "Firmware file (*.bin)|*.bin|All files (*.*)|*.*";

            if (fileDlg.ShowDialog() == DialogResult.OK)
            {
                tb_FWFile.Text = fileDlg.FileName;
            }
        }

        /// <summary>
        /// Puts the slave into Boot state if needed, then runs the firmware transfer on
        /// backgroundWorker_FWUpgrade. A modal progress form is shown meanwhile, and the NIC node
        /// is removed afterwards so the bus can be scanned again. Nothing happens when no file path
        /// has been chosen.
        /// </summary>
        private void bt_FWUpgrade_Click(object sender, EventArgs e)
        {
            if (tb_FWFile.Text.Equals(""))
            {
                return;
            }

            this.wait1 = new ProgressForm();
            wait1.StartPosition = FormStartPosition.Manual;
            // The progress form is centred on m_formLocation.
            wait1.Location = new Point(this.m_formLocation.X - wait1.Width / 2, this.m_formLocation.Y - wait1.Height / 2);
            wait1.Size = new Size(263, 68);

            Type type = this.m_TreeView.SelectedNode.GetType();

            if (type.Name == "EtherCATNode_Slave")
            {
                EtherCATNode_NIC nicNode = this.m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;

                #region RequestSlave state to boot
                if (this.selNode.m_currentState != (byte)drabetix.StateCode.AEC_SLAVE_STATE_BOOT)
                {

                    uint result;

                    // The Boot request is tried up to 11 times with 10 ms pauses, about 110 ms of
                    // waiting at most, before the error is logged and the upgrade is abandoned.
                    byte count = 0;

                    do
                    {
                        result = drabetix.aec_SetDeviceState(nicNode.m_nicIndex, this.selNode.m_alias, this.selNode.m_position, (byte)drabetix.StateCode.AEC_SLAVE_STATE_BOOT);
                        if (result != 0)
                        {
                            count++;
                            Thread.Sleep(10);
                        }
                    } while (result != 0 && count < 11);
                    if (result != 0)
                    {
                        ListViewItem lvi = new ListViewItem("[Error] Can not set the state of slave to Boot. Please do it later! " + ErrorCode.APIErrorString(result, this.selNode.m_hideTab));
                        lvi.ForeColor = Color.Red;

                        if (this.m_ListView != null)
                        {
                            this.m_ListView.Items.Add(lvi);
                            this.m_ListView.EnsureVisible(this.m_ListView.Items.Count - 1);
                        }
                        return;
                    }
                    //Wait
                    byte aState = 0;
                    count = 0;

                    // The state is polled up to 10 times, 200 ms apart, so the upgrade gives up
                    // after about 2 s without reading Boot.
                    do
                    {
                        result = drabetix.aec_GetDeviceState(nicNode.m_nicIndex, this.selNode.m_alias, this.selNode.m_position, ref aState);
                        if (aState != (byte)drabetix.StateCode.AEC_SLAVE_STATE_BOOT)
                        {
                            Thread.Sleep(200);
                            count++;
                        }
                    } while ((aState != (byte)drabetix.StateCode.AEC_SLAVE_STATE_BOOT) && count < 10);
                    // Only a count of 10 failed reads leads here; Boot seen on the tenth poll or
                    // earlier leaves count at 9 or less.
                    if (count >= 10)
                    {
                        MessageBox.Show("Firmware upgrade fail.  Please do it later!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return;
                    }
                    if (this.m_ListView != null)
                    {
                        this.m_ListView.Items.Add(new ListViewItem("Request slave state to boot successfully! "));
                        this.m_ListView.EnsureVisible(this.m_ListView.Items.Count - 1);
                    }
                    this.TabSlaveOnline_RequestedState.Text = "Boot";

                    this.selNode.m_requestState = (byte)drabetix.StateCode.AEC_SLAVE_STATE_BOOT;
                    #region Hide CoE tabpage
                    // The SDO information and CoE online tabs are removed while the slave is in
                    // Boot, and the firmware tab stays selected.
                    if (this.TabSlave.TabPages.Contains(this.TabSlave_SDOInfor))
                    {
                        this.TabSlave.TabPages.Remove(this.TabSlave_SDOInfor);
                        this.TabSlave.SelectedTab = this.TabSlave_FW;
                    }
                    if (this.TabSlave.TabPages.Contains(this.TabSlave_CoEOnline))
                    {
                        this.TabSlave.TabPages.Remove(this.TabSlave_CoEOnline);
                        this.TabSlave.SelectedTab = this.TabSlave_FW;
                    }
                    #endregion  Hide CoE tabpage
                    // Short pause after entering Boot before the transfer starts.
                    Thread.Sleep(100);
                }
                #endregion

                // The progress timer interval scales with the file size: bytes / 116 / 24 / 100 *
                // 1000 ms. For example, a 278400-byte file gives 2400 / 24 / 100 * 1000 = 1000 ms.
                wait1.timer_FW.Interval = (int)(System.IO.File.ReadAllBytes(tb_FWFile.Text).Length / 116.0 / 24.0 / 100.0 * 1000.0);
                wait1.timer_FW.Start();

                // The NIC node travels to FWUpgrade_DoWork as the worker argument.
                this.backgroundWorker_FWUpgrade.RunWorkerAsync(nicNode);
                // ShowDialog blocks this handler until FWUpgrade_Completed sets the form's
                // DialogResult, so FWUpgradeOK is set by the time the next lines run.
                wait1.ShowDialog();//理论要等到结果返回后触发wait1的关闭消息
                wait1.timer_FW.Stop();

                // FWUpgradeOK is 1 after a zero result and 2 after an error or non-zero result.
                if (this.FWUpgradeOK == 1)
                {
                    uint result;

                    byte count = 0;

                    // After success the slave is asked to go to Init with the same 11-attempt
                    // retry; the final result is not checked.
                    do
                    {
                        result = drabetix.aec_SetDeviceState(nicNode.m_nicIndex, this.selNode.m_alias, this.selNode.m_position, (byte)drabetix.StateCode.AEC_SLAVE_STATE_INIT);
                        if (result != 0)
                        {
                            count++;
                            Thread.Sleep(10);
                        }
                    } while (result != 0 && count < 11);

                    if (DialogResult.OK == System.Windows.Forms.MessageBox.Show("Firmware upgrade success, make sure this slave restart successfully and rescan the slaves", "Information"))
                    {
                        EtherCATNode_Root rootNode;

                        rootNode = this.m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_Root;

                        // The delegates at slots 2 and 3 of ECATFunction are called with two null
                        // arguments before the tree is changed.
                        this.ECATFunction[2].Invoke(null, null);
                        this.ECATFunction[3].Invoke(null, null);

                        //卸载该网卡上的从站，重扫
                        nicNode.Nodes.Clear();
                        // The NIC node and all its slave nodes leave the tree, and the root
                        // becomes the selected node.
                        nicNode.Remove();
                        this.m_TreeView.SelectedNode = rootNode;

                        return;
                    }

                }
                else if (this.FWUpgradeOK == 2)
                {
                    // On failure the selected node is checked again before the NIC node is removed
                    // from the root's children.
                    if (DialogResult.OK == System.Windows.Forms.MessageBox.Show("Firmware upgrade fail, re-power the slave and upgrade again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error))
                    {
                        if (!this.m_TreeView.SelectedNode.GetType().Name.Equals("EtherCATNode_Slave"))
                            return;

                        EtherCATNode_Root rootNode;
                        rootNode = this.m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_Root;

                        this.ECATFunction[2].Invoke(null, null);
                        this.ECATFunction[3].Invoke(null, null);

                        rootNode.Nodes.Remove(nicNode);
                        this.m_TreeView.SelectedNode = rootNode;
                    }
                }

            }
        }

        /// <summary>
        /// Runs on the worker thread. The uint from FWUpgrade becomes e.Result, and a cancel
        /// request is only looked at after the transfer has returned.
        /// </summary>
        private void FWUpgrade_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = FWUpgrade((EtherCATNode_NIC)e.Argument, worker, e);
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
        }

        private void FWUpgrade_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // The || short-circuits, so e.Result, which throws when Error is set, is read only
            // when the work finished without an exception.
            if (e.Error != null || (uint)e.Result != 0)
            {
                this.FWUpgradeOK = 2;
            }
            else if ((uint)e.Result == 0)
            {
                this.FWUpgradeOK = 1;
            }

            wait1.timer_FW.Stop();
            // Setting DialogResult closes the modal progress form and lets bt_FWUpgrade_Click
            // continue after ShowDialog.
            wait1.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Builds the FoE request from the chosen file and sends it with aec_SetFoE. It returns the
        /// API result, or a fixed non-zero code when copying or sending throws. The file name is
        /// sent without its directory.
        /// </summary>
        private uint FWUpgrade(EtherCATNode_NIC nicNode, BackgroundWorker worker, DoWorkEventArgs e)
        {
            uint result;

            byte[] data_buffer = System.IO.File.ReadAllBytes(tb_FWFile.Text);

            System.IO.FileInfo fileInfo = new System.IO.FileInfo(tb_FWFile.Text);

            drabetix.aec_foe_t fwFile = new drabetix.aec_foe_t();
            fwFile.slave_alias = this.selNode.m_alias;
            fwFile.slave_position = this.selNode.m_position;
            fwFile.buffer_size = Convert.ToUInt32(data_buffer.Length);
            // The first two characters, the "0x" prefix that tb_FWPassword_TextChanged keeps, are
            // dropped and the rest is parsed as hex: "0x1A2B" gives 0x1A2B. An exception here
            // surfaces as e.Error and counts as a failed upgrade.
            fwFile.password = Convert.ToUInt32(tb_FWPassword.Text.Substring(2), 16);
            fwFile.file_name = fileInfo.Name;
            fwFile.buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(data_buffer.Length);
            try
            {
                System.Runtime.InteropServices.Marshal.Copy(data_buffer, 0, fwFile.buffer, data_buffer.Length);

                // m_disable_cb_topoChange is set before the transfer and is not cleared in this
                // method.
                nicNode.m_disable_cb_topoChange = true;
                result = drabetix.aec_SetFoE(nicNode.m_nicIndex, ref fwFile);


                if (result != 0)
                {
                    // BeginInvoke posts the message to the UI thread, since this code runs on the
                    // worker thread. The text joins the API error with the FoE result and abort
                    // code.
                    this.BeginInvoke(new myDelegate(this.ListViewMsg), "[Error] Failed to upgrade firmware. " + ErrorCode.APIErrorString(result, nicNode.m_hideTab) + ErrorCode.FoEResultString(fwFile.result, fwFile.AbortCode, nicNode.m_hideTab));
                }
                System.Runtime.InteropServices.Marshal.FreeHGlobal(fwFile.buffer);
                fwFile.buffer = IntPtr.Zero;
            }
            catch
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(fwFile.buffer);
                fwFile.buffer = IntPtr.Zero;
                // Any non-zero value makes FWUpgrade_Completed set FWUpgradeOK to 2.
                result = 0x30300001;
            }


            return result;
        }

        /// <summary>
        /// Keeps the password box in "0x..." form. Text without the prefix is rebuilt from its
        /// digits, text shorter than 2 characters becomes "0x", and a bare "0x" becomes "0x0". For
        /// example, "1f" becomes "0x1F" and "1" ends as "0x0". Setting Text re-raises this handler,
        /// which handles the second step.
        /// </summary>
        private void tb_FWPassword_TextChanged(object sender, EventArgs e)
        {
            String s = this.tb_FWPassword.Text;
            if (!this.tb_FWPassword.Text.StartsWith("0x"))
            {
                if (this.tb_FWPassword.Text.Length < 2)
                {
                    this.tb_FWPassword.Text = "0x";
                }
                else
                {
                    // Text without the "0x" prefix is rebuilt as "0x" plus its digits, in upper
                    // case.
                    this.tb_FWPassword.Text = "0x" + s.Replace("0x", "").Replace("x", "").ToUpper();
                }
                // The caret moves to the end so typing continues after the rebuilt text.
                this.tb_FWPassword.SelectionStart = this.tb_FWPassword.Text.Length;
            }

            if (this.tb_FWPassword.Text.Length == 2)
            {
                this.tb_FWPassword.Text = "0x0";
            }


        }
        #endregion //TabSlave_FW

        #region TabSlave_AdvancedSettings

        #region TabSlave_ID

        /// <summary>
        /// Shared by two buttons, told apart by the sender's Name. bt_SetAlias uses tb_SetAlias and
        /// bt_SetID uses nb_SetID, and both write the value as the alias of the slave at selNode's
        /// position. A button with neither name makes no call, leaves result at 0 and only
        /// refreshes the node text.
        /// </summary>
        private void bt_SetAlias_Click(object sender, EventArgs e)
        {
            Type type = this.m_TreeView.SelectedNode.GetType();

            if ("EtherCATNode_Slave" != type.Name)
            {
                return;
            }

            EtherCATNode_NIC nicNode = this.m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;
            uint result = 0;

            byte count = 0;

            // Same retry pattern as the state requests: up to 11 attempts with 10 ms pauses.
            do
            {
                if (((Button)sender).Name.Equals("bt_SetAlias"))
                    result = drabetix.aec_SetAliasByPosition(nicNode.m_nicIndex, this.selNode.m_position, System.Convert.ToUInt16(this.tb_SetAlias.Value), 60 * 1000);
                else if (((Button)sender).Name.Equals("bt_SetID"))
                    result = drabetix.aec_SetAliasByPosition(nicNode.m_nicIndex, this.selNode.m_position, System.Convert.ToUInt16(this.nb_SetID.Value), 60 * 1000);

                if (result != 0)
                {
                    count++;
                    Thread.Sleep(10);
                }
            } while (result != 0 && count < 11);

            if (result != 0)
            {
                ListViewItem lvi = new ListViewItem("[Error] Communication busy, change slave ID fail ! Wait a while (30s) and retry again." + ErrorCode.APIErrorString(result, this.selNode.m_hideTab));
                lvi.ForeColor = Color.Red;

                if (this.m_ListView != null)
                {
                    this.m_ListView.Items.Add(lvi);
                    this.m_ListView.EnsureVisible(this.m_ListView.Items.Count - 1);
                }
                return;
            }
            else
            {
                if (((Button)sender).Name.Equals("bt_SetAlias"))
                    this.selNode.m_ID = System.Convert.ToUInt16(this.tb_SetAlias.Value);
                else if (((Button)sender).Name.Equals("bt_SetID"))
                    this.selNode.m_ID = System.Convert.ToUInt16(this.nb_SetID.Value);

                // The node label becomes the slave name plus the ID in upper-case hex; ID 26 shows
                // as " (0x1A)".
                this.selNode.Text = this.selNode.m_slaveName + " (0x" + System.Convert.ToString(this.selNode.m_ID, 16).ToUpper() + ")";

                if (this.selNode.m_vendorID == 5118)
                {
                    MessageBox.Show("The rotate switch on slave must be changed to keep the setting of last three digits", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Reads the alias of the slave at selNode's position into tb_GetAlias; on a non-zero
        /// result the box keeps its previous text and nothing is reported.
        /// </summary>
        private void bt_GetAlias_Click(object sender, EventArgs e)
        {
            Type type = this.m_TreeView.SelectedNode.GetType();

            if ("EtherCATNode_Slave" != type.Name)
            {
                return;
            }

            EtherCATNode_NIC nicNode = this.m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;

            UInt16 alias = 0;

            uint result = drabetix.aec_GetAliasByPosition(nicNode.m_nicIndex, this.selNode.m_position, ref alias);

            if (result != 0)
            {
                return;
            }
            else
            {
                this.tb_GetAlias.Text = System.Convert.ToString(alias);
            }
        }
        #endregion TabSlave_ID
        /// <summary>
        /// Ctrl+Alt+P flips m_hideTab on both the NIC and the slave node, then shows or hides the
        /// tabs according to the slave's new flag. Each flag flips separately, so two flags that
        /// differ stay different.
        /// </summary>
        private void ECATUCTabSlave_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Alt && e.KeyCode == Keys.P)
            {
                Type type = m_TreeView.SelectedNode.GetType();

                if ("EtherCATNode_Slave" != type.Name)
                {
                    return;
                }

                EtherCATNode_NIC nicNode = m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;
                EtherCATNode_Slave slaveNode = m_TreeView.SelectedNode as EtherCATNode_Slave;

                nicNode.m_hideTab = !nicNode.m_hideTab;
                slaveNode.m_hideTab = !slaveNode.m_hideTab;
                 
                this.CheckHidePage(slaveNode.m_hideTab);
            }
        }

        /// <summary>
        /// Hiding removes the process data, EEPROM, memory and CoE online tabs and hides panel7,
        /// bt_AdvancedSettings, label48 and tb_FWPassword. Showing adds the missing tabs back at
        /// the end of the tab list. The Contains checks make repeated calls harmless, and FWUpgrade
        /// still reads tb_FWPassword's text while the box is hidden.
        /// </summary>
        private void CheckHidePage(Boolean m_hideTab)
        {

            if (m_hideTab)
            {
                //隐藏
                if (this.TabSlave.TabPages.Contains(this.TabSlave_ProcessData))
                {
                    this.TabSlave.TabPages.Remove(this.TabSlave_ProcessData);
                }
                if (this.TabSlave.TabPages.Contains(this.TabSlave_EEPROM))
                {
                    this.TabSlave.TabPages.Remove(this.TabSlave_EEPROM);
                }
                if (this.TabSlave.TabPages.Contains(this.TabSlave_Memory))
                {
                    this.TabSlave.TabPages.Remove(this.TabSlave_Memory);
                }
                if (TabSlave.TabPages.Contains(this.TabSlave_CoEOnline))
                {
                    TabSlave.TabPages.Remove(this.TabSlave_CoEOnline);
                }
                this.panel7.Visible = false;
                this.bt_AdvancedSettings.Visible = false;
                this.label48.Visible = false;
                this.tb_FWPassword.Visible = false;
            }
            else
            {
                if (!this.TabSlave.TabPages.Contains(this.TabSlave_ProcessData))
                {
                    this.TabSlave.TabPages.Add(this.TabSlave_ProcessData);
                }
                if (!this.TabSlave.TabPages.Contains(this.TabSlave_EEPROM))
                {
                    this.TabSlave.TabPages.Add(this.TabSlave_EEPROM);
                }
                if (!this.TabSlave.TabPages.Contains(this.TabSlave_Memory))
                {
                    this.TabSlave.TabPages.Add(this.TabSlave_Memory);
                }
                if (!this.TabSlave.TabPages.Contains(this.TabSlave_CoEOnline))
                {
                    this.TabSlave.TabPages.Add(this.TabSlave_CoEOnline);
                }
                this.panel7.Visible = true;
                this.bt_AdvancedSettings.Visible = true;
                this.label48.Visible = true;
                this.tb_FWPassword.Visible = true;
            }
        }
        #endregion //TabSlave_AdvancedSettings


        #endregion //TabSlave

        /// <summary>
        /// Enables the Safe-Op and Op controls; StateStop disables the same pair.
        /// </summary>
        public void StateStart()
        {
            this.TabSlaveOnline_StateSafeOp.Enabled = true;
            this.TabSlaveOnline_StateOp.Enabled = true;
        }

        public void StateStop()
        {
            this.TabSlaveOnline_StateSafeOp.Enabled = false;
            this.TabSlaveOnline_StateOp.Enabled = false;
        }

        /// <summary>
        /// Maps a state byte to its label: 0x01 Init, 0x02 Pre-Op, 0x03 Boot, 0x04 Safe-Op, 0x08
        /// Op. Any other value returns without touching the label or the node.
        /// </summary>
        public void StateChange(EtherCATNode_Slave selNode, byte State)
        {
            switch (State)
            {
                case 0x01:
                    this.TabSlaveOnline_CurrentState.Text = "Init";

                    break;
                case 0x02:
                    this.TabSlaveOnline_CurrentState.Text = "Pre-Op";

                    break;
                case 0x03:
                    this.TabSlaveOnline_CurrentState.Text = "Boot";
                    break;
                case 0x04:
                    this.TabSlaveOnline_CurrentState.Text = "Safe-Op";

                    break;
                case 0x08:
                    this.TabSlaveOnline_CurrentState.Text = "Op";

                    break;
                default:
                    return;
            }

            // m_currentState is the field bt_FWUpgrade_Click compares with Boot before deciding
            // whether to request that state.
            selNode.m_currentState = State;
        }

    }

}
