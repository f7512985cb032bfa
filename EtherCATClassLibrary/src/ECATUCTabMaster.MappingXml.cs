/*
 * Exports the master tab's seven process-data mapping grids to an XML file, reads such a file back
 * into the grids, and handles dragging over the grids. Export first calls the Check* methods,
 * stops at the first false result, sorts each grid by column 5, builds the whole document in
 * memory under a CFG_Offset root, and only then asks where to save it. Import runs only when the
 * tree selection's runtime type is named EtherCATNode_NIC. It checks the root name, clears every
 * grid and its column-5 item list, then rebuilds rows from each category element. The element
 * prefixes written on export (Port, Channel, Input, Output) must match the Substring offsets used
 * on import, because import recovers each row's number from the element name. The drag handlers
 * hit-test the pointer and pass the grid and row index to OnRowDragOver.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Timers;


namespace EtherCATClassLibrary
{
    internal partial class ECATUCTabMaster : UserControl
    {
        /// <summary>
        /// Builds the complete XML document from the grids before any file dialog opens, so a false
        /// validation result or a thrown exception never leaves a partial file on disk. Any
        /// exception in the body ends in the single "Export Mapping Table Fail" message. That
        /// includes a cell in columns 0 to 4 that holds a non-string value at the (string) casts,
        /// or a column-5 value that is not a whole number.
        /// </summary>
        private void bt_MappingTableXML_Click(object sender, EventArgs e)
        {
            try
            {
                //Check I/O Mapping Setting
                bool ExistDup = false;
                // Each check runs in turn, and a false result returns at once, before anything is
                // sorted or written. Despite the variable's name, true is the result that lets
                // export continue, and later checks never run once one has returned false.
                ExistDup = CheckDOMappingInfo();
                if (ExistDup == false)
                    return;
                ExistDup = CheckAOMappingInfo();
                if (ExistDup == false)
                    return;
                ExistDup = CheckDIMappingInfo();
                if (ExistDup == false)
                    return;
                ExistDup = CheckAIMappingInfo();
                if (ExistDup == false)
                    return;
                ExistDup = CheckCNTMappingInfo();
                if (ExistDup == false)
                    return;
                // The two "Other" grids are checked last, after the five typed categories. This
                // order only decides which check runs first when several would fail.
                ExistDup = CheckOutputMappingInfo();
                if (ExistDup == false)
                    return;
                ExistDup = CheckInputMappingInfo();
                if (ExistDup == false)
                    return;
                //EXPORT I/O Mapping Setting to XML file
                dataGridView_RxPDOMapping_DO.Sort(dataGridView_RxPDOMapping_DO.Columns[5], System.ComponentModel.ListSortDirection.Ascending);
                // These sorts reorder the visible grids in place, which the success message
                // mentions. They run before the save dialog, so even a cancelled save leaves the
                // grids reordered. When column 5 holds equal-length numbers such as the "002" and
                // "010" that import writes, ascending order matches numeric order.
                dataGridView_TxPDOMapping_DI.Sort(dataGridView_TxPDOMapping_DI.Columns[5], System.ComponentModel.ListSortDirection.Ascending);
                dataGridView_RxPDOMapping_AO.Sort(dataGridView_RxPDOMapping_AO.Columns[5], System.ComponentModel.ListSortDirection.Ascending);
                dataGridView_TxPDOMapping_AI.Sort(dataGridView_TxPDOMapping_AI.Columns[5], System.ComponentModel.ListSortDirection.Ascending);
                dataGridView_TxPDOMapping_CNT.Sort(dataGridView_TxPDOMapping_CNT.Columns[5], System.ComponentModel.ListSortDirection.Ascending);
                dataGridView_TxPDOMapping_Other.Sort(dataGridView_TxPDOMapping_Other.Columns[5], System.ComponentModel.ListSortDirection.Ascending);
                dataGridView_RxPDOMapping_Other.Sort(dataGridView_RxPDOMapping_Other.Columns[5], System.ComponentModel.ListSortDirection.Ascending);
                // The document has a single root named CFG_Offset, and import rejects any file
                // whose root element has another name.
                XmlDocument xmldoc = new XmlDocument();
                XmlElement xmle_DO, xmle_AO, xmle_DI, xmle_AI, xmle_CNT, xmle_Other, xmle_TmpRoot;
                XmlElement xmle_Root;
                xmle_Root = xmldoc.CreateElement("CFG_Offset");
                xmldoc.AppendChild(xmle_Root);
                //DO
                if (this.dataGridView_RxPDOMapping_DO.RowCount > 0)
                {
                    // A category element is written only when its grid has rows. An empty grid
                    // produces no DO element at all, and importing that file leaves the DO grid
                    // empty.
                    xmle_TmpRoot = xmldoc.CreateElement("DO");
                    xmle_Root.AppendChild(xmle_TmpRoot);
                    xmle_DO = xmle_TmpRoot;
                    // xmle_DO works as a cursor. It steps down into each new Port element so the
                    // five field elements attach there, then steps back up to DO at the end of the
                    // row.
                    for (int i = 0; i < dataGridView_RxPDOMapping_DO.RowCount; i++)
                    {
                        // The element name is "Port" plus column 5 parsed as an integer, so a cell
                        // value "003" gives Port3 with the leading zeros dropped. Import strips
                        // the four-letter prefix, reads 3 and pads it back to "003". Two rows with
                        // the same number produce two sibling elements of the same name, and
                        // import reads both.
                        xmle_TmpRoot = xmldoc.CreateElement("Port" + Convert.ToString(Convert.ToInt32(dataGridView_RxPDOMapping_DO.Rows[i].Cells[5].Value)));
                        xmle_DO.AppendChild(xmle_TmpRoot);
                        xmle_DO = xmle_TmpRoot;
                        xmle_TmpRoot = xmldoc.CreateElement("SlaveID");
                        // Columns 0 to 4 become SlaveID, Description, Slot, ByteOffset and
                        // ByteSize in that order. Import matches these elements by name rather
                        // than position, so the names must stay identical in both handlers.
                        xmle_TmpRoot.InnerText = (string)dataGridView_RxPDOMapping_DO.Rows[i].Cells[0].Value;
                        xmle_DO.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("Description");
                        xmle_TmpRoot.InnerText = (string)dataGridView_RxPDOMapping_DO.Rows[i].Cells[1].Value;
                        xmle_DO.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("Slot");
                        xmle_TmpRoot.InnerText = (string)dataGridView_RxPDOMapping_DO.Rows[i].Cells[2].Value;
                        xmle_DO.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("ByteOffset");
                        xmle_TmpRoot.InnerText = (string)dataGridView_RxPDOMapping_DO.Rows[i].Cells[3].Value;
                        xmle_DO.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("ByteSize");
                        xmle_TmpRoot.InnerText = (string)dataGridView_RxPDOMapping_DO.Rows[i].Cells[4].Value;
                        xmle_DO.AppendChild(xmle_TmpRoot);
                        // Climbing back through ParentNode returns the cursor to the DO element,
                        // so the next row's Port element becomes a sibling of this one rather than
                        // its child.
                        xmle_DO = xmle_DO.ParentNode as XmlElement;
                    }
                }
                //DI
                if (this.dataGridView_TxPDOMapping_DI.RowCount > 0)
                {
                    // DI uses the same Port prefix and field layout as DO; only the grid read and
                    // the category name differ.
                    xmle_TmpRoot = xmldoc.CreateElement("DI");
                    xmle_Root.AppendChild(xmle_TmpRoot);
                    xmle_DI = xmle_TmpRoot;
                    for (int i = 0; i < dataGridView_TxPDOMapping_DI.RowCount; i++)
                    {
                        // Same naming as DO: a DI row numbered "007" is written as Port7 and read
                        // back by Substring(4).
                        xmle_TmpRoot = xmldoc.CreateElement("Port" + Convert.ToString(Convert.ToInt32(dataGridView_TxPDOMapping_DI.Rows[i].Cells[5].Value)));
                        xmle_DI.AppendChild(xmle_TmpRoot);
                        xmle_DI = xmle_TmpRoot;
                        xmle_TmpRoot = xmldoc.CreateElement("SlaveID");
                        xmle_TmpRoot.InnerText = (string)dataGridView_TxPDOMapping_DI.Rows[i].Cells[0].Value;
                        xmle_DI.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("Description");
                        xmle_TmpRoot.InnerText = (string)dataGridView_TxPDOMapping_DI.Rows[i].Cells[1].Value;
                        xmle_DI.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("Slot");
                        xmle_TmpRoot.InnerText = (string)dataGridView_TxPDOMapping_DI.Rows[i].Cells[2].Value;
                        xmle_DI.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("ByteOffset");
                        xmle_TmpRoot.InnerText = (string)dataGridView_TxPDOMapping_DI.Rows[i].Cells[3].Value;
                        xmle_DI.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("ByteSize");
                        xmle_TmpRoot.InnerText = (string)dataGridView_TxPDOMapping_DI.Rows[i].Cells[4].Value;
                        xmle_DI.AppendChild(xmle_TmpRoot);
                        // Resets the cursor to the DI element before the next row.
                        xmle_DI = xmle_DI.ParentNode as XmlElement;
                    }
                }
                //AO
                if (this.dataGridView_RxPDOMapping_AO.RowCount > 0)
                {
                    // Analog outputs are written under AO, with one element per row named by
                    // channel rather than port.
                    xmle_TmpRoot = xmldoc.CreateElement("AO");
                    xmle_Root.AppendChild(xmle_TmpRoot);
                    xmle_AO = xmle_TmpRoot;
                    for (int i = 0; i < dataGridView_RxPDOMapping_AO.RowCount; i++)
                    {
                        // "Channel" is seven letters, which import removes with Substring(7).
                        // Changing this prefix requires the same change in the AO, AI and CNT
                        // branches of import. For example, a column-5 value of "5" becomes
                        // Channel5.
                        xmle_TmpRoot = xmldoc.CreateElement("Channel" + Convert.ToString(Convert.ToInt32(dataGridView_RxPDOMapping_AO.Rows[i].Cells[5].Value)));
                        xmle_AO.AppendChild(xmle_TmpRoot);
                        xmle_AO = xmle_TmpRoot;
                        xmle_TmpRoot = xmldoc.CreateElement("SlaveID");
                        xmle_TmpRoot.InnerText = (string)dataGridView_RxPDOMapping_AO.Rows[i].Cells[0].Value;
                        xmle_AO.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("Description");
                        xmle_TmpRoot.InnerText = (string)dataGridView_RxPDOMapping_AO.Rows[i].Cells[1].Value;
                        xmle_AO.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("Slot");
                        xmle_TmpRoot.InnerText = (string)dataGridView_RxPDOMapping_AO.Rows[i].Cells[2].Value;
                        xmle_AO.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("ByteOffset");
                        xmle_TmpRoot.InnerText = (string)dataGridView_RxPDOMapping_AO.Rows[i].Cells[3].Value;
                        xmle_AO.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("ByteSize");
                        xmle_TmpRoot.InnerText = (string)dataGridView_RxPDOMapping_AO.Rows[i].Cells[4].Value;
                        xmle_AO.AppendChild(xmle_TmpRoot);
                        // Resets the cursor to the AO element so each Channel element sits
                        // directly under AO.
                        xmle_AO = xmle_AO.ParentNode as XmlElement;
                    }
                }
                //AI
                if (this.dataGridView_TxPDOMapping_AI.RowCount > 0)
                {
                    xmle_TmpRoot = xmldoc.CreateElement("AI");
                    xmle_Root.AppendChild(xmle_TmpRoot);
                    xmle_AI = xmle_TmpRoot;
                    for (int i = 0; i < dataGridView_TxPDOMapping_AI.RowCount; i++)
                    {
                        // AI entries use the same Channel prefix and seven-letter offset as AO.
                        xmle_TmpRoot = xmldoc.CreateElement("Channel" + Convert.ToString(Convert.ToInt32(dataGridView_TxPDOMapping_AI.Rows[i].Cells[5].Value)));
                        xmle_AI.AppendChild(xmle_TmpRoot);
                        xmle_AI = xmle_TmpRoot;
                        xmle_TmpRoot = xmldoc.CreateElement("SlaveID");
                        xmle_TmpRoot.InnerText = (string)dataGridView_TxPDOMapping_AI.Rows[i].Cells[0].Value;
                        xmle_AI.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("Description");
                        xmle_TmpRoot.InnerText = (string)dataGridView_TxPDOMapping_AI.Rows[i].Cells[1].Value;
                        xmle_AI.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("Slot");
                        xmle_TmpRoot.InnerText = (string)dataGridView_TxPDOMapping_AI.Rows[i].Cells[2].Value;
                        xmle_AI.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("ByteOffset");
                        xmle_TmpRoot.InnerText = (string)dataGridView_TxPDOMapping_AI.Rows[i].Cells[3].Value;
                        xmle_AI.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("ByteSize");
                        xmle_TmpRoot.InnerText = (string)dataGridView_TxPDOMapping_AI.Rows[i].Cells[4].Value;
                        xmle_AI.AppendChild(xmle_TmpRoot);
                        // Resets the cursor to the AI element before the next row.
                        xmle_AI = xmle_AI.ParentNode as XmlElement;
                    }
                }
                //CNT
                if (this.dataGridView_TxPDOMapping_CNT.RowCount > 0)
                {
                    xmle_TmpRoot = xmldoc.CreateElement("CNT");
                    xmle_Root.AppendChild(xmle_TmpRoot);
                    xmle_CNT = xmle_TmpRoot;
                    for (int i = 0; i < dataGridView_TxPDOMapping_CNT.RowCount; i++)
                    {
                        // Counter entries also use the Channel prefix, so import reads them with
                        // the same Substring(7) as the analog categories.
                        xmle_TmpRoot = xmldoc.CreateElement("Channel" + Convert.ToString(Convert.ToInt32(dataGridView_TxPDOMapping_CNT.Rows[i].Cells[5].Value)));
                        xmle_CNT.AppendChild(xmle_TmpRoot);
                        xmle_CNT = xmle_TmpRoot;
                        xmle_TmpRoot = xmldoc.CreateElement("SlaveID");
                        xmle_TmpRoot.InnerText = (string)dataGridView_TxPDOMapping_CNT.Rows[i].Cells[0].Value;
                        xmle_CNT.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("Description");
                        xmle_TmpRoot.InnerText = (string)dataGridView_TxPDOMapping_CNT.Rows[i].Cells[1].Value;
                        xmle_CNT.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("Slot");
                        xmle_TmpRoot.InnerText = (string)dataGridView_TxPDOMapping_CNT.Rows[i].Cells[2].Value;
                        xmle_CNT.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("ByteOffset");
                        xmle_TmpRoot.InnerText = (string)dataGridView_TxPDOMapping_CNT.Rows[i].Cells[3].Value;
                        xmle_CNT.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("ByteSize");
                        xmle_TmpRoot.InnerText = (string)dataGridView_TxPDOMapping_CNT.Rows[i].Cells[4].Value;
                        xmle_CNT.AppendChild(xmle_TmpRoot);
                        // Resets the cursor to the CNT element before the next row.
                        xmle_CNT = xmle_CNT.ParentNode as XmlElement;
                    }
                }
                //Input
                if (this.dataGridView_TxPDOMapping_Other.RowCount > 0)
                {
                    // The Tx "Other" grid is written under INPUT, and its entries are named Input
                    // plus the number. Import strips these five letters with Substring(5) and
                    // loads the entries back into the same grid.
                    xmle_TmpRoot = xmldoc.CreateElement("INPUT");
                    xmle_Root.AppendChild(xmle_TmpRoot);
                    xmle_Other = xmle_TmpRoot;
                    for (int i = 0; i < dataGridView_TxPDOMapping_Other.RowCount; i++)
                    {
                        // For example, a column-5 value of "012" yields Input12.
                        xmle_TmpRoot = xmldoc.CreateElement("Input" + Convert.ToString(Convert.ToInt32(dataGridView_TxPDOMapping_Other.Rows[i].Cells[5].Value)));
                        xmle_Other.AppendChild(xmle_TmpRoot);
                        xmle_Other = xmle_TmpRoot;
                        xmle_TmpRoot = xmldoc.CreateElement("SlaveID");
                        xmle_TmpRoot.InnerText = (string)dataGridView_TxPDOMapping_Other.Rows[i].Cells[0].Value;
                        xmle_Other.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("Description");
                        xmle_TmpRoot.InnerText = (string)dataGridView_TxPDOMapping_Other.Rows[i].Cells[1].Value;
                        xmle_Other.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("Slot");
                        // Slot is not read from the grid for these entries; this fixed text is
                        // written instead. Import replaces any Slot text under INPUT or OUTPUT
                        // with "Unknown", so the fixed text never reappears in a grid.
                        xmle_TmpRoot.InnerText = "SLOT_UNKOWN";
                        xmle_Other.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("ByteOffset");
                        xmle_TmpRoot.InnerText = (string)dataGridView_TxPDOMapping_Other.Rows[i].Cells[3].Value;
                        xmle_Other.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("ByteSize");
                        xmle_TmpRoot.InnerText = (string)dataGridView_TxPDOMapping_Other.Rows[i].Cells[4].Value;
                        xmle_Other.AppendChild(xmle_TmpRoot);
                        xmle_Other = xmle_Other.ParentNode as XmlElement;
                    }
                }
                //Output
                if (this.dataGridView_RxPDOMapping_Other.RowCount > 0)
                {
                    // The Rx "Other" grid goes under OUTPUT. It reuses xmle_Other, which is safe
                    // because the INPUT section is fully written before this point.
                    xmle_TmpRoot = xmldoc.CreateElement("OUTPUT");
                    xmle_Root.AppendChild(xmle_TmpRoot);
                    xmle_Other = xmle_TmpRoot;
                    for (int i = 0; i < dataGridView_RxPDOMapping_Other.RowCount; i++)
                    {
                        // "Output" is six letters, which matches Substring(6) in import; for
                        // example, Output3 is read back as 3.
                        xmle_TmpRoot = xmldoc.CreateElement("Output" + Convert.ToString(Convert.ToInt32(dataGridView_RxPDOMapping_Other.Rows[i].Cells[5].Value)));
                        xmle_Other.AppendChild(xmle_TmpRoot);
                        xmle_Other = xmle_TmpRoot;
                        xmle_TmpRoot = xmldoc.CreateElement("SlaveID");
                        xmle_TmpRoot.InnerText = (string)dataGridView_RxPDOMapping_Other.Rows[i].Cells[0].Value;
                        xmle_Other.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("Description");
                        xmle_TmpRoot.InnerText = (string)dataGridView_RxPDOMapping_Other.Rows[i].Cells[1].Value;
                        xmle_Other.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("Slot");
                        // Same fixed Slot text as INPUT, for the same reason.
                        xmle_TmpRoot.InnerText = "SLOT_UNKOWN"; 
                        xmle_Other.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("ByteOffset");
                        xmle_TmpRoot.InnerText = (string)dataGridView_RxPDOMapping_Other.Rows[i].Cells[3].Value;
                        xmle_Other.AppendChild(xmle_TmpRoot);
                        xmle_TmpRoot = xmldoc.CreateElement("ByteSize");
                        xmle_TmpRoot.InnerText = (string)dataGridView_RxPDOMapping_Other.Rows[i].Cells[4].Value;
                        xmle_Other.AppendChild(xmle_TmpRoot);
                        xmle_Other = xmle_Other.ParentNode as XmlElement;
                    }
                }
                // Reached only when every check passed and the whole document was built.
                // Cancelling the dialog returns without a message and without writing anything.
                SaveFileDialog saveDlg = new SaveFileDialog();
                // The dialog opens with CFG_Offset as the suggested name, and the filter limits
                // the listing to .xml files.
                saveDlg.FileName = "CFG_Offset";
                saveDlg.Filter = "xml files (*.xml)|*.xml";
                if (saveDlg.ShowDialog() == DialogResult.OK)
                {
                    // XmlDocument.Save writes the whole tree to the chosen path, replacing any
                    // existing file of that name.
                    xmldoc.Save(saveDlg.FileName);
                }
                else
                {
                    return;
                }
                // Shown only after a successful save.
                MessageBox.Show("Export Mapping Table Success, the mapping table have been sorted out.", "Information", MessageBoxButtons.OK);
            }//try
            catch
            {
                // The bare catch discards the exception's details; only this fixed text reaches
                // the user.
                MessageBox.Show("Export Mapping Table Fail.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }//catch
        }
        /// <summary>
        /// Replaces all seven mapping grids with the entries of a chosen file. It acts only when
        /// the tree's selected node has the runtime type name EtherCATNode_NIC; for any other
        /// selection the click does nothing. Grids are cleared only after the root name passes, so
        /// a file with a wrong root leaves the current mapping as it was.
        /// </summary>
        private void bt_ImportMappingTableXML_Click(object sender, EventArgs e)
        {
            // The test compares the short type name as a string, so a derived node type with a
            // different name does not pass.
            System.Type st = m_TreeView.SelectedNode.GetType();
            string strTypeName = st.Name;
            if (strTypeName == "EtherCATNode_NIC")
            {
                try
                {                
                    OpenFileDialog fileDlg = new OpenFileDialog();
                    fileDlg.FileName = "CFG_Offset";
                    fileDlg.Filter = "xml files (*.xml)|*.xml";
                    if (fileDlg.ShowDialog() == DialogResult.OK)
                    {
                        // Comments are dropped while loading because the loops below enumerate
                        // children with an XmlElement loop variable. A comment node among those
                        // children would fail that cast.
                        XmlReaderSettings xset = new XmlReaderSettings();//self defined Xml File Settings
                        xset.IgnoreComments = true;//read Xml File, ignore comments
                        XmlReader xreader = XmlReader.Create(fileDlg.FileName, xset);
                        XmlDocument doc = new XmlDocument();
                        doc.Load(xreader);
                        XmlElement xmle;
                        // doc.ChildNodes can also hold non-element nodes such as an XML
                        // declaration. The as-cast turns those into null so they are skipped, and
                        // only the root element is processed.
                        foreach (XmlNode xmlnode in doc.ChildNodes)//Read Root Element
                        {
                            xmle = xmlnode as XmlElement;
                            if (xmle != null)
                            {
                                // The name check is exact and case-sensitive. On a mismatch the
                                // method returns before any grid or item list is touched.
                                if (!xmle.Name.Equals("CFG_Offset"))
                                {
                                    MessageBox.Show("Load mapping file fail, this file is incorrect.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                // Every grid and every column-5 item list is emptied before
                                // reading. A category missing from the file therefore ends up
                                // empty rather than keeping its old rows.
                                dataGridView_RxPDOMapping_DO.Rows.Clear();
                                dataGridView_RxPDOMapping_AO.Rows.Clear();
                                dataGridView_TxPDOMapping_DI.Rows.Clear();
                                dataGridView_TxPDOMapping_AI.Rows.Clear();
                                dataGridView_TxPDOMapping_CNT.Rows.Clear();
                                dataGridView_RxPDOMapping_Other.Rows.Clear();
                                dataGridView_TxPDOMapping_Other.Rows.Clear();
                                // Each item list is refilled below with exactly the numbers read
                                // for its grid, in file order.
                                Rx_DO_PortNo.Items.Clear();
                                Rx_AO_ChannelNo.Items.Clear();
                                Tx_DI_PortNo.Items.Clear();
                                Tx_AI_ChannelNo.Items.Clear();
                                Tx_CNT_ChannelNo.Items.Clear();
                                Rx_Other_PortNo.Items.Clear();
                                Tx_Other_ChannelNo.Items.Clear();
                                // One counter per grid. Because each grid was just cleared, a
                                // counter's value before incrementing equals the index of the row
                                // just added, which is how Cells[5] finds that row.
                                ushort DO_Count = 0, AO_Count = 0, DI_Count = 0, AI_Count = 0, CNT_Count = 0;
                                ushort Other_Count_RX = 0, Other_Count_TX = 0;

                                // Root children are matched by exact name, so the categories may
                                // appear in any order and unknown names are skipped. A child that
                                // is not an element leaves secondLevelXmle null, and reading its
                                // Name throws into the catch.
                                foreach (XmlNode node in xmle.ChildNodes)
                                {
                                    XmlElement secondLevelXmle = node as XmlElement;
                                    // xmle is reused as a cursor from here on. The enclosing
                                    // foreach already holds the root's child list, so reassigning
                                    // xmle does not change which nodes that loop visits.
                                    xmle = secondLevelXmle;
                                    if (secondLevelXmle.Name.Equals("DO"))
                                    {
                                        // Every child of the category must be an element; a
                                        // non-element child fails the loop's cast and ends the
                                        // import in the catch.
                                        foreach (XmlElement threeLevelXmle in xmle.ChildNodes)
                                        {
                                            xmle = threeLevelXmle;
                                            // Five slots for columns 0 to 4. A field element
                                            // missing from the entry leaves its slot null, unknown
                                            // field names are ignored, and a repeated field keeps
                                            // the last value read.
                                            string[] stringRowValue = new string[5];
                                            // Substring(4) removes the Port prefix written on
                                            // export, so Port12 gives "12" and then 12. A name
                                            // shorter than four letters, or one with non-digits
                                            // after the prefix, throws and ends the import in the
                                            // catch.
                                            int index = Convert.ToInt32(threeLevelXmle.Name.Substring(4));
                                            foreach (XmlElement fourLevelXmle in xmle.ChildNodes)
                                            {
                                                if (fourLevelXmle.Name.Equals("SlaveID"))
                                                {
                                                    stringRowValue[0] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("Description"))
                                                {
                                                    stringRowValue[1] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("Slot"))
                                                {
                                                    stringRowValue[2] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("ByteOffset"))
                                                {
                                                    stringRowValue[3] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("ByteSize"))
                                                {
                                                    stringRowValue[4] = fourLevelXmle.InnerText;
                                                }
                                            }
                                            // Rows.Add receives the string array as the row's cell
                                            // values, filling columns 0 to 4; column 5 is assigned
                                            // separately below.
                                            dataGridView_RxPDOMapping_DO.Rows.Add(stringRowValue);
                                            // The number is added to the column's item list before
                                            // it is assigned to the cell, so the assigned value is
                                            // always one of the listed items. For example, 12
                                            // becomes "012" in both places.
                                            Rx_DO_PortNo.Items.Add(String.Format("{0:D3}", index));
                                            dataGridView_RxPDOMapping_DO.Rows[DO_Count].Cells[5].Value = String.Format("{0:D3}", index);
                                            DO_Count++;
                                            // Moves the cursor back to the DO element. The loop
                                            // keeps enumerating the child list it obtained before
                                            // the cursor moved.
                                            xmle = xmle.ParentNode as XmlElement;
                                        }//DO
                                    }
                                    else if (secondLevelXmle.Name.Equals("AO"))
                                    {
                                        foreach (XmlElement threeLevelXmle in xmle.ChildNodes)
                                        {
                                            xmle = threeLevelXmle;
                                            string[] stringRowValue = new string[5];
                                            // Channel is seven letters, so Channel5 yields "5",
                                            // then 5, which is shown as "005".
                                            int index = Convert.ToInt32(threeLevelXmle.Name.Substring(7));
                                            foreach (XmlElement fourLevelXmle in xmle.ChildNodes)
                                            {
                                                if (fourLevelXmle.Name.Equals("SlaveID"))
                                                {
                                                    stringRowValue[0] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("Description"))
                                                {
                                                    stringRowValue[1] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("Slot"))
                                                {
                                                    stringRowValue[2] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("ByteOffset"))
                                                {
                                                    stringRowValue[3] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("ByteSize"))
                                                {
                                                    stringRowValue[4] = fourLevelXmle.InnerText;
                                                }
                                            }
                                            dataGridView_RxPDOMapping_AO.Rows.Add(stringRowValue);
                                            Rx_AO_ChannelNo.Items.Add(String.Format("{0:D3}", index));
                                            // AO_Count is the index of the row just added, because
                                            // the AO grid was emptied before this loop.
                                            dataGridView_RxPDOMapping_AO.Rows[AO_Count].Cells[5].Value = String.Format("{0:D3}", index);
                                            AO_Count++;
                                            xmle = xmle.ParentNode as XmlElement;
                                        }
                                    }//AO
                                    else if (secondLevelXmle.Name.Equals("DI"))
                                    {
                                        foreach (XmlElement threeLevelXmle in xmle.ChildNodes)
                                        {
                                            xmle = threeLevelXmle;
                                            string[] stringRowValue = new string[5];
                                            // DI entries carry the Port prefix, like DO.
                                            int index = Convert.ToInt32(threeLevelXmle.Name.Substring(4));
                                            foreach (XmlElement fourLevelXmle in xmle.ChildNodes)
                                            {
                                                if (fourLevelXmle.Name.Equals("SlaveID"))
                                                {
                                                    stringRowValue[0] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("Description"))
                                                {
                                                    stringRowValue[1] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("Slot"))
                                                {
                                                    stringRowValue[2] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("ByteOffset"))
                                                {
                                                    stringRowValue[3] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("ByteSize"))
                                                {
                                                    stringRowValue[4] = fourLevelXmle.InnerText;
                                                }
                                            }
                                            dataGridView_TxPDOMapping_DI.Rows.Add(stringRowValue);
                                            Tx_DI_PortNo.Items.Add(String.Format("{0:D3}", index));
                                            // The row number used here comes from DI_Count, which
                                            // counts only DI rows.
                                            dataGridView_TxPDOMapping_DI.Rows[DI_Count].Cells[5].Value = String.Format("{0:D3}", index);
                                            DI_Count++;
                                            xmle = xmle.ParentNode as XmlElement;
                                        }
                                    }//DI
                                    else if (secondLevelXmle.Name.Equals("AI"))
                                    {
                                        foreach (XmlElement threeLevelXmle in xmle.ChildNodes)
                                        {
                                            xmle = threeLevelXmle;
                                            string[] stringRowValue = new string[5];
                                            // AI entries use the Channel prefix, like AO.
                                            int index = Convert.ToInt32(threeLevelXmle.Name.Substring(7));
                                            foreach (XmlElement fourLevelXmle in xmle.ChildNodes)
                                            {
                                                if (fourLevelXmle.Name.Equals("SlaveID"))
                                                {
                                                    stringRowValue[0] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("Description"))
                                                {
                                                    stringRowValue[1] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("Slot"))
                                                {
                                                    stringRowValue[2] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("ByteOffset"))
                                                {
                                                    stringRowValue[3] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("ByteSize"))
                                                {
                                                    stringRowValue[4] = fourLevelXmle.InnerText;
                                                }
                                            }
                                            dataGridView_TxPDOMapping_AI.Rows.Add(stringRowValue);
                                            Tx_AI_ChannelNo.Items.Add(String.Format("{0:D3}", index));
                                            // The cell and the item list both receive the same
                                            // three-digit string.
                                            dataGridView_TxPDOMapping_AI.Rows[AI_Count].Cells[5].Value = String.Format("{0:D3}", index);
                                            AI_Count++;
                                            xmle = xmle.ParentNode as XmlElement;
                                        }
                                    }//AI
                                    else if (secondLevelXmle.Name.Equals("CNT"))
                                    {
                                        foreach (XmlElement threeLevelXmle in xmle.ChildNodes)
                                        {
                                            xmle = threeLevelXmle;
                                            string[] stringRowValue = new string[5];
                                            // CNT entries use the Channel prefix, like AO and AI.
                                            int index = Convert.ToInt32(threeLevelXmle.Name.Substring(7));
                                            foreach (XmlElement fourLevelXmle in xmle.ChildNodes)
                                            {
                                                if (fourLevelXmle.Name.Equals("SlaveID"))
                                                {
                                                    stringRowValue[0] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("Description"))
                                                {
                                                    stringRowValue[1] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("Slot"))
                                                {
                                                    stringRowValue[2] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("ByteOffset"))
                                                {
                                                    stringRowValue[3] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("ByteSize"))
                                                {
                                                    stringRowValue[4] = fourLevelXmle.InnerText;
                                                }
                                            }
                                            dataGridView_TxPDOMapping_CNT.Rows.Add(stringRowValue);
                                            Tx_CNT_ChannelNo.Items.Add(String.Format("{0:D3}", index));
                                            // CNT_Count indexes the counter grid independently of
                                            // the other categories.
                                            dataGridView_TxPDOMapping_CNT.Rows[CNT_Count].Cells[5].Value = String.Format("{0:D3}", index);
                                            CNT_Count++;
                                            xmle = xmle.ParentNode as XmlElement;
                                        }
                                    }//CNT
                                    else if (secondLevelXmle.Name.Equals("OUTPUT"))
                                    {
                                        // OUTPUT entries go to the Rx "Other" grid, mirroring
                                        // export, which writes that grid under OUTPUT.
                                        foreach (XmlElement threeLevelXmle in xmle.ChildNodes)
                                        {
                                            xmle = threeLevelXmle;
                                            string[] stringRowValue = new string[5];
                                            // Output is six letters, so Output3 gives "3" and then
                                            // 3.
                                            int index = Convert.ToInt32(threeLevelXmle.Name.Substring(6));
                                            foreach (XmlElement fourLevelXmle in xmle.ChildNodes)
                                            {
                                                if (fourLevelXmle.Name.Equals("SlaveID"))
                                                {
                                                    stringRowValue[0] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("Description"))
                                                {
                                                    stringRowValue[1] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("Slot"))
                                                {
                                                    // The file's Slot text is not used for these
                                                    // entries. Any Slot element sets the cell to
                                                    // Unknown, and an entry without a Slot element
                                                    // leaves that cell null.
                                                    stringRowValue[2] = "Unknown";
                                                }
                                                else if (fourLevelXmle.Name.Equals("ByteOffset"))
                                                {
                                                    stringRowValue[3] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("ByteSize"))
                                                {
                                                    stringRowValue[4] = fourLevelXmle.InnerText;
                                                }
                                            }
                                            dataGridView_RxPDOMapping_Other.Rows.Add(stringRowValue);
                                            Rx_Other_PortNo.Items.Add(String.Format("{0:D3}", index));
                                            // Other_Count_RX is kept apart from Other_Count_TX
                                            // because each indexes a different grid.
                                            dataGridView_RxPDOMapping_Other.Rows[Other_Count_RX].Cells[5].Value = String.Format("{0:D3}", index);
                                            Other_Count_RX++;
                                            xmle = xmle.ParentNode as XmlElement;
                                        }
                                    }
                                    else if (secondLevelXmle.Name.Equals("INPUT"))
                                    {
                                        // INPUT entries go to the Tx "Other" grid, the grid export
                                        // writes under INPUT.
                                        foreach (XmlElement threeLevelXmle in xmle.ChildNodes)
                                        {
                                            xmle = threeLevelXmle;
                                            string[] stringRowValue = new string[5];
                                            // Input is five letters, so Input12 gives "12" and
                                            // then 12.
                                            int index = Convert.ToInt32(threeLevelXmle.Name.Substring(5));
                                            foreach (XmlElement fourLevelXmle in xmle.ChildNodes)
                                            {
                                                if (fourLevelXmle.Name.Equals("SlaveID"))
                                                {
                                                    stringRowValue[0] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("Description"))
                                                {
                                                    stringRowValue[1] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("Slot"))
                                                {
                                                    // As for OUTPUT, any Slot element under INPUT yields
                                                    // Unknown regardless of its text.
                                                    stringRowValue[2] = "Unknown";
                                                }
                                                else if (fourLevelXmle.Name.Equals("ByteOffset"))
                                                {
                                                    stringRowValue[3] = fourLevelXmle.InnerText;
                                                }
                                                else if (fourLevelXmle.Name.Equals("ByteSize"))
                                                {
                                                    stringRowValue[4] = fourLevelXmle.InnerText;
                                                }
                                            }
                                            dataGridView_TxPDOMapping_Other.Rows.Add(stringRowValue);
                                            Tx_Other_ChannelNo.Items.Add(String.Format("{0:D3}", index));
                                            dataGridView_TxPDOMapping_Other.Rows[Other_Count_TX].Cells[5].Value = String.Format("{0:D3}", index);
                                            Other_Count_TX++;
                                            xmle = xmle.ParentNode as XmlElement;
                                        }
                                    }
                                }//Second Level Loop
                            }
                        }//Read Root Element
                        // The reader is closed here, on the normal path, after every element has
                        // been processed.
                        xreader.Close();
                    }
                    else
                    {
                        // A cancelled open dialog returns with the grids unchanged.
                        return;
                    }
                }//try
                catch
                {
                    // The grids were cleared before reading, so a failure partway through leaves
                    // them holding only the rows added up to that point.
                    MessageBox.Show("Import Mapping Table Fail.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }//catch
            }
        }
        /// <summary>
        /// Takes the grid from sender, so one handler can serve any of the grids. It converts the
        /// pointer position to that grid's client coordinates, hit-tests it to find the row
        /// underneath, and passes the grid and row index to OnRowDragOver. The drop effect is
        /// always set to Move while the pointer is over the grid.
        /// </summary>
        private void dataGridView_DragOver(object sender, DragEventArgs e)
        {
            // DragEventArgs reports X and Y in screen coordinates, while HitTest expects client
            // coordinates, hence the conversion.
            Point clientPoint = ((DataGridView)sender).PointToClient(new Point(e.X, e.Y));
            // When the pointer is over the column header or the empty area below the rows,
            // RowIndex is -1, and that value is passed on unchanged.
            DataGridView.HitTestInfo hit = ((DataGridView)sender).HitTest(clientPoint.X, clientPoint.Y);
            e.Effect = DragDropEffects.Move;
            OnRowDragOver((DataGridView)sender, hit.RowIndex);      
        }

        /// <summary>
        /// Accepts every drag effect on entry; DragOver then sets Move on each move over the grid.
        /// </summary>
        private void dataGridView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }
    }
}
