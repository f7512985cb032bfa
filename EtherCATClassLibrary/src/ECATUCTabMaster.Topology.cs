/*
 * Gives the master tab three jobs: reordering data grid rows by drag and drop, checking the
 * mapping column of the PDO mapping grids, and drawing a tree of the slaves under a NIC node. Row
 * dragging passes through MouseDown, MouseMove, DragDrop and RowPostPaint, which share the dragged
 * row index, the hovered row index and the source grid. Topology_Initial must store the NIC node
 * before Topology_Load runs. Topology_Load copies each slave's links into m_slave, finds each
 * slave's depth and leaf count, then places one picture per slave and draws connecting lines on a
 * bitmap. Hover and click handlers find the slave again through the picture's Name, which holds
 * its index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace EtherCATClassLibrary
{
    internal partial class ECATUCTabMaster : UserControl
    {
        /// //////////////////////////////////////////////////////////
        ///// module:Process IO Mapping

        private void dataGridView_DragDrop(object sender, DragEventArgs e)
        {
            // Drag event coordinates are in screen space, so they are converted to grid client
            // space before the hit test.
            Point clientPoint = ((DataGridView)sender).PointToClient(new Point(e.X, e.Y));
            DataGridView.HitTestInfo myHitTest = ((DataGridView)sender).HitTest(clientPoint.X, clientPoint.Y);

            
            // Dropping onto the row just below the dragged one would put it back where it was, so
            // nothing changes.
            if (myHitTest.RowIndex == indexOfItemUnderMouseToDrag+1)
                return;
            
            indexOfItemUnderMouseToDrop = myHitTest.RowIndex;
            DataGridViewRow rowToMove = e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow;
            // The row is removed from the grid where the mouse went down, which MouseDown stored
            // in orginal; that grid can differ from the one receiving the drop.
            orginal.Rows.RemoveAt(indexOfItemUnderMouseToDrag);
            // When the source row was above the target, removing it shifts the target up by one.
            // For example, dragging row 1 onto row 4 removes row 1, the old row 4 becomes row 3,
            // and the row is inserted at 3, just above it.
            if (indexOfItemUnderMouseToDrag<indexOfItemUnderMouseToDrop)
            {
                indexOfItemUnderMouseToDrop--;
            }
                
            // A hit test outside any row gives -1, and then the row is appended at the end.
            if (indexOfItemUnderMouseToDrop != -1)
            {
                ((DataGridView)sender).Rows.Insert(indexOfItemUnderMouseToDrop, rowToMove);
            }
            else
                ((DataGridView)sender).Rows.Add(rowToMove);
            
        }
        /// <summary>
        /// Takes a point in screen coordinates and returns the first row whose visible display
        /// rectangle contains it, or -1. Rows scrolled out of view have an empty display rectangle,
        /// so they never match.
        /// </summary>
        private int GetRowFromPoint(DataGridView sender, int x, int y)
        {
            for (int i = 0; i < sender.RowCount; i++)
            {
                Rectangle rec = sender.GetRowDisplayRectangle(i, false);

                if (sender.RectangleToScreen(rec).Contains(x, y))
                {
                    return i;
                }

            }
            return -1;
        }

        /// <summary>
        /// A drag starts only while the left button is held, a row was under the pointer at
        /// MouseDown, and the pointer has left the small drag box around the press point. This
        /// keeps a plain click from turning into a drag.
        /// </summary>
        private void dataGridView_MouseMove(object sender, MouseEventArgs e)
        {

            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
                return;
            if (dragBoxFromMouseDown == Rectangle.Empty)
                return;
            if (dragBoxFromMouseDown.Contains(e.X, e.Y))
                return;
            if (indexOfItemUnderMouseToDrag < 0)
                return;
            
            ((DataGridView)sender).DoDragDrop(((DataGridView)sender).Rows[indexOfItemUnderMouseToDrag],
                                 DragDropEffects.All);
            // DoDragDrop returns only after the drag ends. Passing -1 then clears the red
            // insertion marker.
            OnRowDragOver((DataGridView)sender, -1);
        }
        /// <summary>
        /// Records the row under the pointer. A press outside the rows gives -1 and an empty drag
        /// box, and MouseMove then ignores the drag.
        /// </summary>
        private void dataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            indexOfItemUnderMouseToDrag = ((DataGridView)sender).HitTest(e.X, e.Y).RowIndex;
            if (indexOfItemUnderMouseToDrag > -1)
            {
                // The box uses the system drag size and is centred on the press point, so the
                // pointer must move half that size in some direction before the drag begins.
                Size dragSize = SystemInformation.DragSize;

                dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                                                               e.Y - (dragSize.Height / 2)),
                                                               dragSize);
            }
            else
            {
                dragBoxFromMouseDown = Rectangle.Empty;
            }
            
            // The pressed grid is stored here so DragDrop can remove the row from it later.
            orginal = (DataGridView)sender;
        }
        /// <summary>
        /// Moves the insertion marker to rowIndex. Only the old and the new marked rows are
        /// invalidated, so only those repaint. Calling it again with the same index does nothing.
        /// </summary>
        private void OnRowDragOver(DataGridView sender, int rowIndex)
        {
            if (indexOfItemUnderMouseOver == rowIndex)
                return;
            int originalValue = indexOfItemUnderMouseOver;

            indexOfItemUnderMouseOver = rowIndex;
            if (originalValue > -1)
                sender.InvalidateRow(originalValue);
            if (rowIndex > -1)
                sender.InvalidateRow(rowIndex);


        }
        /// <summary>
        /// Draws a 2 pixel red bar along the top edge of the marked row, which shows where the
        /// dragged row will go.
        /// </summary>
        private void dataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex == indexOfItemUnderMouseOver)
            {
                e.Graphics.FillRectangle(Brushes.Red, e.RowBounds.X, e.RowBounds.Y, e.RowBounds.Width, 2);
            }

        }

        //////check dataGrid functions
        private bool CheckDOMappingInfo()
        {
            // Column 5 of each row must be a distinct whole number below the row count. On
            // success, dic_doMapping maps each value to its row index. For three rows holding 2, 0
            // and 1 it becomes {2:0, 0:1, 1:2}, so the column is a permutation of 0 to n-1.
            uint maxRow = (uint)dataGridView_RxPDOMapping_DO.Rows.Count;
            

            if (maxRow > 0)
            {
                // The dictionary is cleared only when there are rows. On a failed check it keeps
                // the entries added before the failing row.
                dic_doMapping.Clear();
                for (int i = 0; i < maxRow; i++)
                {
                    // Convert.ToUInt32 turns a null cell into 0. Text that is not a number, or a
                    // negative value, throws instead of showing a message.
                    uint MappedValue = Convert.ToUInt32(dataGridView_RxPDOMapping_DO.Rows[i].Cells[5].Value);
                    // With 4 rows the allowed values are 0 to 3. A 4 stops the check here.
                    if (MappedValue >= maxRow)
                    {
                        MessageBox.Show("DO Row["+i.ToString()+"] Mapping value exceeds range.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // A value seen in an earlier row means two rows claim the same slot. The
                    // message names the later row.
                    if (!dic_doMapping.ContainsKey(MappedValue))
                    {
                        dic_doMapping[MappedValue] = (uint)i;
                    }
                    else
                    {
                        MessageBox.Show("DO Row[" + i.ToString() + "] Mapping value has repeated.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                return true;
            }
            // With an empty grid the check passes and dic_doMapping is left as it was.
            return true;

        }
        private bool CheckAOMappingInfo()
        {
            // Same rules as the DO check, applied to the AO output grid and stored in
            // dic_aoMapping.
            uint maxRow = (uint)dataGridView_RxPDOMapping_AO.Rows.Count;

            if (maxRow > 0)
            {
                dic_aoMapping.Clear();
                for (int i = 0; i < maxRow; i++)
                {
                    uint MappedValue = Convert.ToUInt32(dataGridView_RxPDOMapping_AO.Rows[i].Cells[5].Value);
                    if (MappedValue >= maxRow)
                    {
                        MessageBox.Show("AO Row[" + i.ToString() + "] Mapping value exceeds range.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (!dic_aoMapping.ContainsKey(MappedValue))
                    {
                        dic_aoMapping[MappedValue] = (uint)i;
                    }
                    else
                    {
                        MessageBox.Show("AO Row[" + i.ToString() + "] Mapping value has repeated.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                return true;
            }
            return true;
        }
        private bool CheckDIMappingInfo()
        {
            // Same rules as the DO check, applied to the DI input grid and stored in
            // dic_diMapping.
            uint maxRow = (uint)dataGridView_TxPDOMapping_DI.Rows.Count;

            if (maxRow > 0)
            {
                dic_diMapping.Clear();
                for (int i = 0; i < maxRow; i++)
                {
                    uint MappedValue = Convert.ToUInt32(dataGridView_TxPDOMapping_DI.Rows[i].Cells[5].Value);
                    if (MappedValue >= maxRow)
                    {
                        MessageBox.Show("DI Row[" + i.ToString() + "] Mapping value exceeds range.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (!dic_diMapping.ContainsKey(MappedValue))
                    {
                        dic_diMapping[MappedValue] = (uint)i;
                    }
                    else
                    {
                        MessageBox.Show("DI Row[" + i.ToString() + "] Mapping value has repeated.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                return true;
            }
            return true;
        }
        private bool CheckAIMappingInfo()
        {
            // Same rules as the DO check, applied to the AI input grid and stored in
            // dic_aiMapping.
            uint maxRow = (uint)dataGridView_TxPDOMapping_AI.Rows.Count;

            if (maxRow > 0)
            {
                dic_aiMapping.Clear();
                for (int i = 0; i < maxRow; i++)
                {
                    uint MappedValue = Convert.ToUInt32(dataGridView_TxPDOMapping_AI.Rows[i].Cells[5].Value);
                    if (MappedValue >= maxRow)
                    {
                        MessageBox.Show("AI Row[" + i.ToString() + "] Mapping value exceeds range.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (!dic_aiMapping.ContainsKey(MappedValue))
                    {
                        dic_aiMapping[MappedValue] = (uint)i;
                    }
                    else
                    {
                        MessageBox.Show("AI Row[" + i.ToString() + "] Mapping value has repeated.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                return true;
            }
            return true;
        }
        private bool CheckCNTMappingInfo()
        {
            // Same rules as the DO check, applied to the counter input grid and stored in
            // dic_cntMapping.
            uint maxRow = (uint)dataGridView_TxPDOMapping_CNT.Rows.Count;

            if (maxRow > 0)
            {
                dic_cntMapping.Clear();
                for (int i = 0; i < maxRow; i++)
                {
                    uint MappedValue = Convert.ToUInt32(dataGridView_TxPDOMapping_CNT.Rows[i].Cells[5].Value);
                    if (MappedValue >= maxRow)
                    {
                        MessageBox.Show("CNT Row[" + i.ToString() + "] Mapping value exceeds range.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (!dic_cntMapping.ContainsKey(MappedValue))
                    {
                        dic_cntMapping[MappedValue] = (uint)i;
                    }
                    else
                    {
                        MessageBox.Show("CNT Row[" + i.ToString() + "] Mapping value has repeated.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                return true;
            }
            return true;
        }
        /// <summary>
        /// Returns true without looking at any grid. This one and CheckCNTDIMappingInfo accept any
        /// state.
        /// </summary>
        private bool CheckCNTDOMappingInfo()
        {
            return true;
        }
        private bool CheckCNTDIMappingInfo()
        {
            return true;
        }
        private bool CheckInputMappingInfo()
        {
            // Same rules as the DO check, applied to the other Tx PDO grid and stored in
            // dic_inputMapping.
            uint maxRow = (uint)dataGridView_TxPDOMapping_Other.Rows.Count;

            if (maxRow > 0)
            {
                dic_inputMapping.Clear();
                for (int i = 0; i < maxRow; i++)
                {
                    uint MappedValue = Convert.ToUInt32(dataGridView_TxPDOMapping_Other.Rows[i].Cells[5].Value);
                    if (MappedValue >= maxRow)
                    {
                        MessageBox.Show("Input Row[" + i.ToString() + "] Mapping value exceeds range.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (!dic_inputMapping.ContainsKey(MappedValue))
                    {
                        dic_inputMapping[MappedValue] = (uint)i;
                    }
                    else
                    {
                        MessageBox.Show("Input Row[" + i.ToString() + "] Mapping value has repeated.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                return true;
            }
            return true;
        }
        private bool CheckOutputMappingInfo()
        {
            // Same rules as the DO check, applied to the other Rx PDO grid and stored in
            // dic_outputMapping.
            uint maxRow = (uint)dataGridView_RxPDOMapping_Other.Rows.Count;

            if (maxRow > 0)
            {
                dic_outputMapping.Clear();
                for (int i = 0; i < maxRow; i++)
                {
                    uint MappedValue = Convert.ToUInt32(dataGridView_RxPDOMapping_Other.Rows[i].Cells[5].Value);
                    if (MappedValue >= maxRow)
                    {
                        MessageBox.Show("Output Row[" + i.ToString() + "] Mapping value exceeds range.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (!dic_outputMapping.ContainsKey(MappedValue))
                    {
                        dic_outputMapping[MappedValue] = (uint)i;
                    }
                    else
                    {
                        MessageBox.Show("Output Row[" + i.ToString() + "] Mapping value has repeated.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                return true;
            }
            return true;
        }

        /// //////////////////////////////////////////////////////////
        ///// module:Topology

        private void Topology_Initial(EtherCATNode_NIC nicNode)
        {
            // Topology_Load and the hover and click handlers read this node for the slave list and
            // the master details.
            m_nicNode = nicNode;
        }
        
        //initial master/slave information
        private void Init_Slave_info(EtherCATNode_NIC nicNode)
        {
            
            // Builds one slave record per child node, indexed in the order the nodes are listed.
            // That index is what the topology code calls a position.
            m_slaveCount = (uint)nicNode.Nodes.Count;

            // A new array is made on each call, so the depths and widths from a previous load
            // start again from the slave type's defaults.
            m_slave = new slave[m_slaveCount];
            int tt = 0;
            foreach (EtherCATNode_Slave node in nicNode.Nodes)
            {
                m_slave[tt] = new slave();
                tt++;
                if (tt > m_slaveCount) break;
            }
            tt = 0;
            // The first loop filled every slot before this one, so a link can write slave_type
            // into a later slave's record.
            foreach (EtherCATNode_Slave node in nicNode.Nodes)
            {
                m_slave[tt].positon = (uint)tt;
                m_slave[tt].ID = node.m_ID;
                m_slave[tt].VendorID = node.m_vendorID;
                // A port's link is copied only if it is up and its loop is not closed. Otherwise
                // that port keeps its default next_slave.
                if (node.m_aecSlave.ports1.link.link_up > 0 && node.m_aecSlave.ports1.link.loop_closed == 0)
                {
                    m_slave[tt].port1.next_slave = node.m_aecSlave.ports1.next_slave;
                    m_slave[tt].port1.port_type = node.m_aecSlave.ports1.desc;
                    if (m_slave[tt].port1.next_slave < m_slaveCount)
                    {
                        // A slave's type is taken from the descriptor of the port that leads to
                        // it. Linked indexes at or beyond the slave count are skipped so the array
                        // index stays in range.
                        m_slave[m_slave[tt].port1.next_slave].slave_type = node.m_aecSlave.ports1.desc;
                    }
                }
                if (node.m_aecSlave.ports2.link.link_up > 0 && node.m_aecSlave.ports2.link.loop_closed == 0)
                {
                    m_slave[tt].port2.next_slave = node.m_aecSlave.ports2.next_slave;
                    m_slave[tt].port2.port_type = node.m_aecSlave.ports2.desc;
                    if (m_slave[tt].port2.next_slave < m_slaveCount)
                    {
                        m_slave[m_slave[tt].port2.next_slave].slave_type = node.m_aecSlave.ports2.desc;
                    }
                }
                if (node.m_aecSlave.ports3.link.link_up > 0 && node.m_aecSlave.ports3.link.loop_closed == 0)
                {
                    m_slave[tt].port3.next_slave = node.m_aecSlave.ports3.next_slave;
                    m_slave[tt].port3.port_type = node.m_aecSlave.ports3.desc;
                    if (m_slave[tt].port3.next_slave < m_slaveCount)
                    {
                        m_slave[m_slave[tt].port3.next_slave].slave_type = node.m_aecSlave.ports3.desc;
                    }
                }
                // Port 0 is not copied. Only ports 1 to 3 lead to further slaves in the tree.
                m_slave[tt].pre_slavePort = node.m_preSlavePortNo;
                m_slave[tt].slaveName = node.m_slaveName;
                m_slave[tt].trans_delay = node.m_aecSlave.transmission_delay;
                tt++;
                if (tt > m_slaveCount) 
                { 
                    break; 
                }
                // For every node except the last, the wiring message appears when all four of its
                // ports report 65535 as the next slave. The load carries on after the message.
                if(tt<m_slaveCount)
                    if (node.m_aecSlave.ports0.next_slave == 65535 && node.m_aecSlave.ports1.next_slave == 65535 && node.m_aecSlave.ports2.next_slave == 65535 && node.m_aecSlave.ports3.next_slave == 65535)
                {
                    MessageBox.Show("Display topology error due to incorrect network cable wiring", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //Compute depth & width of all slaves
        private void topology_compute(int slave_position , uint tmp_depth, ref uint tmp_width)
        {
            // Walks the tree depth-first from slave_position. It sets each slave's depth to one
            // more than its parent's, and its width to the number of leaf slaves below it. The
            // width is also returned through tmp_width, which the caller passes as one of its port
            // width fields.
            if (slave_position >= m_slaveCount) return;
            
            // The root receives tmp_depth 0, so slave 0 has depth 1. maxDepth tracks the deepest
            // slave for sizing the panel.
            m_slave[slave_position].depth = tmp_depth + 1;
            if (m_slave[slave_position].depth > maxDepth)
            {
                maxDepth = m_slave[slave_position].depth;
            }
            // A slave with no link on ports 1 to 3 is a leaf and takes exactly one row.
            if ((m_slave[slave_position].port1.next_slave < 0) && 
                (m_slave[slave_position].port2.next_slave < 0) &&
                (m_slave[slave_position].port3.next_slave < 0))
            {
                tmp_width = 1;
                m_slave[slave_position].width = tmp_width;
                return;
            }
            // Only links greater than zero are followed. A port pointing at slave 0 is not walked
            // again.
            if (m_slave[slave_position].port1.next_slave > 0)
            {
                topology_compute(m_slave[slave_position].port1.next_slave, m_slave[slave_position].depth, ref m_slave[slave_position].port1_width);
            }
            if (m_slave[slave_position].port2.next_slave > 0)
            {
                topology_compute(m_slave[slave_position].port2.next_slave, m_slave[slave_position].depth, ref m_slave[slave_position].port2_width);
            }
            if (m_slave[slave_position].port3.next_slave > 0)
            {
                topology_compute(m_slave[slave_position].port3.next_slave, m_slave[slave_position].depth, ref m_slave[slave_position].port3_width);
            }
            // The width is the sum of the three port widths. For example, port1 leading to a leaf
            // and port2 leading to a slave with two leaves give 1 + 2 + 0 = 3.
            tmp_width = m_slave[slave_position].port3_width + m_slave[slave_position].port2_width + m_slave[slave_position].port1_width;
            m_slave[slave_position].width = m_slave[slave_position].port3_width + m_slave[slave_position].port2_width + m_slave[slave_position].port1_width;
        }

        //Initial all parameter used to display topology
        private void init_compute_topology(int slave_position)
        {
            // Starts the walk from the given slave at depth 0. The start width is thrown away
            // because the root stores its own width.
            uint start_depth = 0;
            uint start_width = 0;
            topology_compute(slave_position, start_depth, ref start_width);
        }
        
        //load function
        private void Topology_Load()
        {
            // Order matters. The slave records must exist before depths and widths are computed,
            // and those values set the panel size and every picture's location below.
            Init_Slave_info(m_nicNode);

            // The depth walk only raises maxDepth, so it is reset first.
            maxDepth = 0;
            
            init_compute_topology(0);
            
            lb_Infor.Visible = false;
            lb_Infor.Width = 150;
            lb_Infor.Height = 100;
            lb_Infor.BackColor = Color.Orange;

            WidthUnit = imageList_topology.Images[0].Width;
            // The extra pixel leaves a one-pixel gap between stacked rows.
            HeigthUnit = imageList_topology.Images[0].Height + 1;
            pnTopology.Location = new Point(0, 0);
            pnTopology.Width = ClientSize.Width;
            pnTopology.Height = ClientSize.Height;

            // Slaves sit at x = depth × 2 × WidthUnit, so one more step of room is added. For
            // example, maxDepth 3 and WidthUnit 40 give (3 + 1) × 2 × 40 = 320 pixels. The panel
            // only grows and never shrinks below the client area.
            uint Width = (uint)((maxDepth + 1)*2 * WidthUnit);
            // The first slave's width is the total number of leaf rows; with no slave it is 0.
            uint Height = (uint)(m_slaveCount > 0 ? m_slave[0].width * HeigthUnit : 0);

            if (Width > pnTopology.Width)
            {
                pnTopology.Width = (int)Width;
            }
            if (Height > pnTopology.Height)
            {
                pnTopology.Height = (int)Height;
            }

            // Old pictures from an earlier load are removed. The info label is added back because
            // it lives on the same panel.
            pnTopology.Controls.Clear();
            pnTopology.Controls.Add(lb_Infor);

            m_Control = pnTopology;
            // The first bitmap is only a target for the size pass of add_contral. A second bitmap
            // is made after the real extent is known.
            m_img = new Bitmap(m_Control.Width, (m_Control.Height - 50));
            pnTopology.Image = m_img;
            
            m_bitmapSize.Width = m_Control.Width;
            m_bitmapSize.Height = m_Control.Height - 50;
            m_graphicPanel = Graphics.FromImage(m_img);
            m_backgroundColor = SystemColors.Control;
            m_graphicPanel.Clear(m_backgroundColor);

            // The panel paints by copying m_img, so whatever is drawn on the bitmap is what
            // appears behind the pictures.
            m_Control.Paint += new System.Windows.Forms.PaintEventHandler(this.control_Paint);

            m_pen = new Pen(Color.Red, 1.0f);

            // With no slave found, the cleared panel stays empty.
            if (m_slaveCount == 0)
                return;
            m_devLab = new PictureBox[m_slaveCount];
            
            int i;
            for (i = 0; i < m_slaveCount; i++)
            {
                m_devLab[i] = new PictureBox();
                // The name is the slave's array index. The click and hover handlers parse it back
                // with Convert.ToUInt32.
                m_devLab[i].Name = string.Format("{0:D}", i);
                m_devLab[i].Click += new EventHandler(PictureBox_Click);
                m_devLab[i].MouseMove += new MouseEventHandler(lb_Click);

                m_devLab[i].Width = WidthUnit;
                m_devLab[i].Height = HeigthUnit;
                m_devLab[i].BackColor = Color.Transparent;
                // Slaves with the vendor ID tested here get image 1 and all others get image 2.
                // Image 0 is kept for the master.
                if (m_slave[i].VendorID == 0x13fe)
                {
                    m_devLab[i].Image = imageList_topology.Images[1];
                }
                else
                {
                    m_devLab[i].Image = imageList_topology.Images[2];
                }
            }

            m_masterLab = new PictureBox();
            m_masterLab.Name = "master";
            m_masterLab.Click += new EventHandler(PictureBox_Click);
            m_masterLab.MouseMove += new MouseEventHandler(lb_Click);
            m_masterLab.Width = WidthUnit;
            m_masterLab.Height = HeigthUnit;
            m_masterLab.BackColor = Color.Transparent;
            m_masterLab.Image = imageList_topology.Images[0];
            
            //Graph compute & put
            add_contral(m_devLab, m_slave, 0, 0);
            // The first add_contral pass placed the pictures and grew m_bitmapSize to the farthest
            // one. The second pass redraws onto a bitmap of that size, with 100 extra pixels of
            // width.
            m_img = new Bitmap(m_bitmapSize.Width + 100, m_bitmapSize.Height);
            m_graphicPanel = Graphics.FromImage(m_img);
            m_graphicPanel.Clear(m_backgroundColor);
            add_contral(m_devLab, m_slave, 0, 0);

            // The master sits at the left edge, level with slave 0. Its line runs from its right
            // edge to slave 0's left edge at half the row height.
            m_masterLab.Location = new Point(5, m_devLab[0].Location.Y);

            m_Control.Controls.Add(m_masterLab);

            m_pen.Color = Color.Red;
            m_graphicPanel.DrawImage(m_masterLab.Image, m_masterLab.Location.X, m_masterLab.Location.Y);
            m_graphicPanel.DrawLine(m_pen, m_masterLab.Location.X + WidthUnit, m_masterLab.Location.Y + HeigthUnit / 2, m_devLab[0].Location.X, m_devLab[0].Location.Y + HeigthUnit / 2);

            // A right-click on the panel offers to save the drawn bitmap.
            menu_MainItem = new ContextMenu();
            MenuItem mi_SaveTopology = new MenuItem();
            mi_SaveTopology.Text = "Save Topology";
            mi_SaveTopology.Click += new EventHandler(SaveTopology_Click);
            menu_MainItem.MenuItems.Add(mi_SaveTopology);
            pnTopology.ContextMenu = menu_MainItem;
        }

        private void SaveTopology_Click(object sender, EventArgs e)
        {
            // The saved image is the m_img bitmap holding the pictures and lines. A cancelled
            // dialog leaves m_filePath unchanged.
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.FileName = "";
            saveFile.Filter = "project file (*.png)|*.png;";
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                m_filePath = saveFile.FileName;
                m_img.Save(m_filePath,ImageFormat.Png);
            }
        }
        //compose pictures
        private void add_contral(PictureBox[] tmp_devLab, slave[] tmp_slave, int slave_position, uint start_unit)
        {
            // Places slave_position and its subtree in pre-order. start_unit is the first row
            // index available to this subtree, measured in row heights.
            if (slave_position >= m_slaveCount) return;
            // The slave is centred among its subtree's rows using integer division. A slave of
            // width 3 starting at row 2 goes to row 3/2 + 2 = 3, so y = 3 × HeigthUnit. Its x is
            // depth × 2 × WidthUnit.
            tmp_devLab[slave_position].Location = new Point((int)(tmp_slave[slave_position].depth * WidthUnit * 2), (int)((tmp_slave[slave_position].width / 2 + start_unit) * HeigthUnit));
            // Keeps the largest picture origin seen, which Topology_Load uses to size the final
            // bitmap.
            if (m_bitmapSize.Width < (int)(tmp_slave[slave_position].depth * WidthUnit * 2))
            {
                m_bitmapSize.Width = (int)(tmp_slave[slave_position].depth * WidthUnit * 2);
            }
            if (m_bitmapSize.Height < (int)((tmp_slave[slave_position].width / 2 + start_unit) * HeigthUnit))
            {
                m_bitmapSize.Height = (int)((tmp_slave[slave_position].width / 2 + start_unit) * HeigthUnit);
            }

            m_Control.Controls.Add(tmp_devLab[slave_position]);
            // The image is drawn onto the bitmap as well as shown through the PictureBox, so the
            // saved PNG contains the slaves.
            m_graphicPanel.DrawImage(tmp_devLab[slave_position].Image, tmp_devLab[slave_position].Location.X, m_devLab[slave_position].Location.Y);
            //return if finished.
            if ((tmp_slave[slave_position].port1.next_slave < 0) &&
                (tmp_slave[slave_position].port2.next_slave < 0) &&
                (tmp_slave[slave_position].port3.next_slave < 0))
            {
                return;
            }
            //left branch,port1
            if (tmp_slave[slave_position].port1.next_slave > 0)
            {
                // Port 1's subtree starts on the parent's first row.
                add_contral(tmp_devLab, tmp_slave, tmp_slave[slave_position].port1.next_slave, start_unit);
                if (tmp_slave[slave_position].port1.next_slave < m_slaveCount)
                {
                    // The line is drawn after the recursion so the child's location is already
                    // set. It runs from the parent's right edge to the child's left edge at mid
                    // height.
                    m_graphicPanel.DrawLine(m_pen,
                        (tmp_devLab[slave_position].Location.X + WidthUnit),
                        (m_devLab[slave_position].Location.Y + HeigthUnit / 2), m_devLab[tmp_slave[slave_position].port1.next_slave].Location.X, m_devLab[tmp_slave[slave_position].port1.next_slave].Location.Y + HeigthUnit / 2);
                }
            }
            //mid branch,port2
            if (tmp_slave[slave_position].port2.next_slave > 0)
            {
                // Port 2's subtree starts below the rows used by port 1. With start_unit 0 and
                // port1_width 1, it starts at row 1.
                add_contral(tmp_devLab, tmp_slave, tmp_slave[slave_position].port2.next_slave, start_unit + tmp_slave[slave_position].port1_width);
                if (tmp_slave[slave_position].port2.next_slave < m_slaveCount)
                {
                    m_graphicPanel.DrawLine(m_pen,
                        (tmp_devLab[slave_position].Location.X + WidthUnit),
                        (m_devLab[slave_position].Location.Y + HeigthUnit / 2), m_devLab[tmp_slave[slave_position].port2.next_slave].Location.X, m_devLab[tmp_slave[slave_position].port2.next_slave].Location.Y + HeigthUnit / 2);
                }
            }
            //right branch, port3
            if (tmp_slave[slave_position].port3.next_slave > 0)
            {
                // Port 3's subtree starts below the rows of ports 1 and 2 together.
                add_contral(tmp_devLab, tmp_slave, tmp_slave[slave_position].port3.next_slave, start_unit + tmp_slave[slave_position].port1_width + tmp_slave[slave_position].port2_width);
                if (tmp_slave[slave_position].port3.next_slave < m_slaveCount)
                {
                    m_graphicPanel.DrawLine(m_pen,
                        (tmp_devLab[slave_position].Location.X + WidthUnit),
                        (m_devLab[slave_position].Location.Y + HeigthUnit / 2), m_devLab[tmp_slave[slave_position].port3.next_slave].Location.X, m_devLab[tmp_slave[slave_position].port3.next_slave].Location.Y + HeigthUnit / 2);
                }
            }
        }

        /// <summary>
        /// Repaints the panel background from the bitmap. The transparent pictures are child
        /// controls drawn on top.
        /// </summary>
        private void control_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(m_backgroundColor);
            e.Graphics.DrawImage(m_img, 0, 0);           
        }

        /// <summary>
        /// Wired to MouseMove on every picture, so the info label follows the hovered item. A
        /// picture named master shows NIC details, and any other picture shows the slave at the
        /// index in its name.
        /// </summary>
        private void lb_Click(object sender, EventArgs e)
        {            
            String name = (sender as PictureBox).Name;
            if (name == "master")
            {
                string[] FSOE_info = new string[3]; 
                FSOE_info[0] = "Mac Addr: " + m_nicNode.m_nicMacAddr + "\r\n";
                FSOE_info[1] = "NIC Index: " + string.Format("{0:D}", m_nicNode.m_nicIndex) + "\r\n";
                FSOE_info[2] = "Cycle Time: " + string.Format("{0:F}", m_nicNode.m_cycleTime) + " ms";

                // The label width is about 7 pixels per character of the longest line, and the
                // count includes the trailing line break. Lines longer than 128 characters do not
                // widen it. A 20-character longest line gives 140 pixels.
                int MaxLength = 0;
                for (int i = 0; i < 3; i++)
                {
                    if ((FSOE_info[i].Length > MaxLength) && (FSOE_info[i].Length <= 128))
                    {
                        MaxLength = FSOE_info[i].Length;
                    }
                }
                lb_Infor.Width = MaxLength * 7;
                lb_Infor.Height = 50;
                lb_Infor.Text = FSOE_info[0] + FSOE_info[1] + FSOE_info[2];
                // The label opens just below and to the right of the hovered picture.
                lb_Infor.Location = new Point(m_masterLab.Location.X + m_masterLab.Width, m_masterLab.Location.Y + m_masterLab.Height);
            }
            else
            {
                // The name was set from the slave's array index in Topology_Load.
                uint position = Convert.ToUInt32(name);
                string strType;
                // This is the descriptor of the upstream port that leads to this slave, as set in
                // Init_Slave_info.
                if (m_slave[position].slave_type == drabetix.aec_slave_port_desc_t.ECAT_PORT_EBUS)
                {
                    strType = "EBUS";
                }
                else if (m_slave[position].slave_type == drabetix.aec_slave_port_desc_t.ECAT_PORT_MII)
                {
                    strType = "MII";
                }
                else
                {
                    strType = "OTHER";
                }
                string[] FSOE_info = new string[5];
                FSOE_info[0] = m_slave[position].slaveName + "\r\n";

                // Slave 0 is linked straight to the master, so its previous port is labelled as
                // the master's.
                if (position == 0)
                {
                    FSOE_info[1] = "Pre-Master Port: " + string.Format("{0:D}", m_slave[position].pre_slavePort) + "\r\n";
                }
                else
                {
                    FSOE_info[1] = "Pre-Slave Port: " + string.Format("{0:D}", m_slave[position].pre_slavePort) + "\r\n";
                }

                FSOE_info[2] = "Transmission Delay: " + string.Format("{0:D}", m_slave[position].trans_delay) + " ns" + "\r\n";
                FSOE_info[3] = "Slave-Type: " + strType + "\r\n";
                FSOE_info[4] = "EtherCAT ID: 0x" + string.Format("{0:X}", m_slave[position].ID);

                int MaxLength = 0;
                for (int i = 0; i < 5; i++)
                {
                    if ((FSOE_info[i].Length > MaxLength) && (FSOE_info[i].Length <= 128))
                    {
                        MaxLength = FSOE_info[i].Length;
                    }
                }
                lb_Infor.Width = MaxLength * 7;
                lb_Infor.Height = 70;
                lb_Infor.Text = FSOE_info[0] + FSOE_info[1] + FSOE_info[2] + FSOE_info[3] + FSOE_info[4];
                lb_Infor.Location = new Point(m_devLab[position].Location.X + m_devLab[position].Width, m_devLab[position].Location.Y + m_devLab[position].Height);
            }
            lb_Infor.Visible = true;
        }

        private void PictureBox_Click(object sender, EventArgs e)
        {           
            // Selects the tree node that matches the clicked picture and expands it. The master
            // selects the NIC node. A slave index selects the first child whose m_position equals
            // it, and nothing changes if none matches.
            String name = (sender as PictureBox).Name;
            if (name == "master")
            {
                m_TreeView.SelectedNode = m_nicNode;
                m_TreeView.SelectedNode.Expand();
            }
            else
            {
                uint position = Convert.ToUInt32(name);
                foreach (EtherCATNode_Slave node in m_nicNode.Nodes)
                {
                    if (node.m_position == position)
                    {
                        m_TreeView.SelectedNode = node;
                        m_TreeView.SelectedNode.Expand();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Any click on the bare panel hides the info label.
        /// </summary>
        private void pnTopology_Click(object sender, EventArgs e)
        {
            lb_Infor.Visible = false; 
        }

        /// <summary>
        /// Pointer moves over a picture go to that picture, not the panel, so this hides the label
        /// only once the pointer is over empty panel area.
        /// </summary>
        private void pnTopology_MouseMove(object sender, MouseEventArgs e)
        {
            lb_Infor.Visible = false; 
        }

        /// <summary>
        /// Disposes the container of designer components only when disposing is true, then lets the
        /// base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
