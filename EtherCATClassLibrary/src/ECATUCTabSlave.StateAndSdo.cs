/*
 * Event handlers for the slave tab of an EtherCAT configuration control. Buttons ask for a device
 * state change through drabetix.aec_SetDeviceState, and a second tree, tvSlave_SDOInfor, browses a
 * slave's SDO objects and entries so they can be read, written and listed. Each state handler
 * retries the native call, logs the outcome to m_ListView, records the requested state on selNode
 * and then adds or removes the SDO and CoE online tabs. Selecting an SDO entry fills the detail
 * panel and enables upload or download from the entry's access flags for the slave's current
 * state; HDConvert flips the shown value between decimal and 0x hex. The list buttons start a
 * background thread and clear the bThreadShouldStop flag before each start; a second click or a
 * new tree selection sets it again.
 */
using System;
using System.Windows.Forms;
using System.Threading;
namespace EtherCATClassLibrary
{
	internal partial class ECATUCTabSlave : UserControl
	{
		/// <summary>
		/// Requests state 1, which this handler labels "Init", for the slave selected in
		/// m_TreeView. The device is addressed by the parent NIC index plus selNode's alias and
		/// position, so selNode must already describe the selected slave. On success it also
		/// removes the SDO information and CoE online tabs.
		/// </summary>
		private void TabSlaveOnline_StateInit_Click(object sender, EventArgs e)
		{
			Type type = m_TreeView.SelectedNode.GetType();
			// The type is matched by its runtime name string, so a subclass of the slave node
			// would not pass this check.
			if (type.Name == "EtherCATNode_Slave")
			{
				EtherCATNode_NIC eCATNode_NIC = m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;
				uint num = 0u;
				byte b = 0;
				// Each failure bumps b and sleeps 10 ms. The loop stops on success or when b
				// reaches 11, so there are at most 11 calls and about 110 ms of sleeping when
				// every call fails.
				do
				{
					num = drabetix.aec_SetDeviceState(eCATNode_NIC.m_nicIndex, selNode.m_alias, selNode.m_position, 1);
					if (num != 0)
					{
						b++;
						Thread.Sleep(10);
					}
				}
				while (num != 0 && b < 11);
				// A nonzero num here means every try failed. The error is logged in red with the
				// API error text, and the requested state and tabs are left unchanged.
				if (num != 0)
				{
					ListViewItem listViewItem = new ListViewItem("[Error] Can not set the state of slave to Init. Please do it later! " + ErrorCode.APIErrorString(num, selNode.m_hideTab));
					listViewItem.ForeColor = System.Drawing.Color.Red;
					if (m_ListView != null)
					{
						m_ListView.Items.Add(listViewItem);
						// Scrolls so the newest log line is visible.
						m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
					}
					return;
				}
				if (m_ListView != null)
				{
					m_ListView.Items.Add(new ListViewItem("Request slave state to init successfully! "));
					m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
				}
				TabSlaveOnline_RequestedState.Text = "Init";
				// Recorded only after the device accepted the request.
				selNode.m_requestState = 1;
				// After each removal the first tab is selected, so the view doesn't stay on a page
				// that is gone.
				if (TabSlave.TabPages.Contains(TabSlave_SDOInfor))
				{
					TabSlave.TabPages.Remove(TabSlave_SDOInfor);
					TabSlave.SelectedIndex = 0;
				}
				if (TabSlave.TabPages.Contains(TabSlave_CoEOnline))
				{
					TabSlave.TabPages.Remove(TabSlave_CoEOnline);
					TabSlave.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Same flow as the Init handler with state 3, shown as "Boot"; it also removes the SDO
		/// information and CoE online tabs.
		/// </summary>
		private void TabSlaveOnline_StateBoot_Click(object sender, EventArgs e)
		{
			Type type = m_TreeView.SelectedNode.GetType();
			if (type.Name == "EtherCATNode_Slave")
			{
				EtherCATNode_NIC eCATNode_NIC = m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;
				uint num = 0u;
				byte b = 0;
				do
				{
					num = drabetix.aec_SetDeviceState(eCATNode_NIC.m_nicIndex, selNode.m_alias, selNode.m_position, 3);
					if (num != 0)
					{
						b++;
						Thread.Sleep(10);
					}
				}
				while (num != 0 && b < 11);
				if (num != 0)
				{
					ListViewItem listViewItem = new ListViewItem("[Error] Can not set the state of slave to Boot. Please do it later! " + ErrorCode.APIErrorString(num, selNode.m_hideTab));
					listViewItem.ForeColor = System.Drawing.Color.Red;
					if (m_ListView != null)
					{
						m_ListView.Items.Add(listViewItem);
						m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
					}
					return;
				}
				if (m_ListView != null)
				{
					m_ListView.Items.Add(new ListViewItem("Request slave state to boot successfully! "));
					m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
				}
				TabSlaveOnline_RequestedState.Text = "Boot";
				selNode.m_requestState = 3;
				if (TabSlave.TabPages.Contains(TabSlave_SDOInfor))
				{
					TabSlave.TabPages.Remove(TabSlave_SDOInfor);
					TabSlave.SelectedIndex = 0;
				}
				if (TabSlave.TabPages.Contains(TabSlave_CoEOnline))
				{
					TabSlave.TabPages.Remove(TabSlave_CoEOnline);
					TabSlave.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Same retry and logging as Init with state 2 ("Pre_Op"). Instead of removing tabs, it
		/// then reads the slave's mailbox type and may add the CoE online tab; it never removes the
		/// SDO information tab.
		/// </summary>
		private void TabSlaveOnline_StatePreOp_Click(object sender, EventArgs e)
		{
			Type type = m_TreeView.SelectedNode.GetType();
			if (type.Name == "EtherCATNode_Slave")
			{
				EtherCATNode_NIC eCATNode_NIC = m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;
				uint num = 0u;
				byte b = 0;
				do
				{
					num = drabetix.aec_SetDeviceState(eCATNode_NIC.m_nicIndex, selNode.m_alias, selNode.m_position, 2);
					if (num != 0)
					{
						b++;
						Thread.Sleep(10);
					}
				}
				while (num != 0 && b < 11);
				ListViewItem listViewItem;
				if (num != 0)
				{
					listViewItem = new ListViewItem("[Error] Can not set the state of slave to Pre-Op. Please do it later! " + ErrorCode.APIErrorString(num, selNode.m_hideTab));
					listViewItem.ForeColor = System.Drawing.Color.Red;
					if (m_ListView != null)
					{
						m_ListView.Items.Add(listViewItem);
						m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
					}
					return;
				}
				if (m_ListView != null)
				{
					m_ListView.Items.Add(new ListViewItem("[Info] Request slave state with Pre-Op successfully! "));
					m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
				}
				TabSlaveOnline_RequestedState.Text = "Pre_Op";
				selNode.m_requestState = 2;
				ushort mailboxType = 0;
				// b is reset so the mailbox-type query gets its own 11 tries.
				b = 0;
				do
				{
					num = drabetix.aec_GetMailboxType(eCATNode_NIC.m_nicIndex, selNode.m_alias, selNode.m_position, ref mailboxType);
					if (num != 0)
					{
						b++;
						Thread.Sleep(10);
					}
				}
				while (num != 0 && b < 11);
				// A failed query is only logged. mailboxType stays 0, so the check below leaves
				// the CoE tab out. The slave ID is printed in uppercase hex, e.g. m_ID 4660 gives
				// "(0x1234)".
				if (num != 0)
				{
					listViewItem = new ListViewItem("Can not get slave " + string.Format("{0:D}", selNode.m_position) + " (0x" + Convert.ToString((int)selNode.m_ID, 16).ToUpper() + ") current mailbox type!");
					listViewItem.ForeColor = System.Drawing.Color.Red;
					if (m_ListView != null)
					{
						m_ListView.Items.Add(listViewItem);
						m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
					}
				}
				// The CoE online tab is added only when bit value 4 is set in the mailbox type,
				// the tab isn't already present and m_hideTab is false. Example: 12 & 4 = 4, so
				// the tab is added; 3 & 4 = 0, so it isn't.
				if ((mailboxType & 4) == 4 && !TabSlave.TabPages.Contains(TabSlave_CoEOnline) && !selNode.m_hideTab)
				{
					TabSlave.TabPages.Add(TabSlave_CoEOnline);
				}
			}
		}

		/// <summary>
		/// Safe-Op version of the Pre-Op handler, using state 4 and the same mailbox check for the
		/// CoE tab.
		/// </summary>
		private void TabSlaveOnline_StateSafeOp_Click(object sender, EventArgs e)
		{
			Type type = m_TreeView.SelectedNode.GetType();
			if (type.Name == "EtherCATNode_Slave")
			{
				EtherCATNode_NIC eCATNode_NIC = m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;
				uint num = 0u;
				byte b = 0;
				do
				{
					num = drabetix.aec_SetDeviceState(eCATNode_NIC.m_nicIndex, selNode.m_alias, selNode.m_position, 4);
					if (num != 0)
					{
						b++;
						Thread.Sleep(10);
					}
				}
				while (num != 0 && b < 11);
				ListViewItem listViewItem;
				if (num != 0)
				{
					listViewItem = new ListViewItem("[Error] Can not set the state of slave to Safe-Op. Please do it later! " + ErrorCode.APIErrorString(num, selNode.m_hideTab));
					listViewItem.ForeColor = System.Drawing.Color.Red;
					if (m_ListView != null)
					{
						m_ListView.Items.Add(listViewItem);
						m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
					}
					return;
				}
				if (m_ListView != null)
				{
					m_ListView.Items.Add(new ListViewItem("[Info] Request slave state with Safe-Op successfully! "));
					m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
				}
				TabSlaveOnline_RequestedState.Text = "Safe-Op";
				selNode.m_requestState = 4;
				ushort mailboxType = 0;
				b = 0;
				do
				{
					num = drabetix.aec_GetMailboxType(eCATNode_NIC.m_nicIndex, selNode.m_alias, selNode.m_position, ref mailboxType);
					if (num != 0)
					{
						b++;
						Thread.Sleep(10);
					}
				}
				while (num != 0 && b < 11);
				if (num != 0)
				{
					listViewItem = new ListViewItem("Can not get slave " + string.Format("{0:D}", selNode.m_position) + " (0x" + Convert.ToString((int)selNode.m_ID, 16).ToUpper() + ") current mailbox type!");
					listViewItem.ForeColor = System.Drawing.Color.Red;
					if (m_ListView != null)
					{
						m_ListView.Items.Add(listViewItem);
						m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
					}
				}
				if ((mailboxType & 4) == 4 && !TabSlave.TabPages.Contains(TabSlave_CoEOnline) && !selNode.m_hideTab)
				{
					TabSlave.TabPages.Add(TabSlave_CoEOnline);
				}
			}
		}

		/// <summary>
		/// Op version of the Pre-Op handler, using state 8 and the same mailbox check for the CoE
		/// tab.
		/// </summary>
		private void TabSlaveOnline_StateOp_Click(object sender, EventArgs e)
		{
			Type type = m_TreeView.SelectedNode.GetType();
			if (type.Name == "EtherCATNode_Slave")
			{
				EtherCATNode_NIC eCATNode_NIC = m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;
				uint num = 0u;
				byte b = 0;
				do
				{
					num = drabetix.aec_SetDeviceState(eCATNode_NIC.m_nicIndex, selNode.m_alias, selNode.m_position, 8);
					if (num != 0)
					{
						b++;
						Thread.Sleep(10);
					}
				}
				while (num != 0 && b < 11);
				ListViewItem listViewItem;
				if (num != 0)
				{
					listViewItem = new ListViewItem("[Error] Can not set the state of slave to Op. Please do it later! " + ErrorCode.APIErrorString(num, selNode.m_hideTab));
					listViewItem.ForeColor = System.Drawing.Color.Red;
					if (m_ListView != null)
					{
						m_ListView.Items.Add(listViewItem);
						m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
					}
					return;
				}
				if (m_ListView != null)
				{
					m_ListView.Items.Add(new ListViewItem("[Info] Request slave state with Op successfully! "));
					m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
				}
				TabSlaveOnline_RequestedState.Text = "Op";
				selNode.m_requestState = 8;
				ushort mailboxType = 0;
				b = 0;
				do
				{
					num = drabetix.aec_GetMailboxType(eCATNode_NIC.m_nicIndex, selNode.m_alias, selNode.m_position, ref mailboxType);
					if (num != 0)
					{
						b++;
						Thread.Sleep(10);
					}
				}
				while (num != 0 && b < 11);
				if (num != 0)
				{
					listViewItem = new ListViewItem("Can not get slave " + string.Format("{0:D}", selNode.m_position) + " (0x" + Convert.ToString((int)selNode.m_ID, 16).ToUpper() + ") current mailbox type!");
					listViewItem.ForeColor = System.Drawing.Color.Red;
					if (m_ListView != null)
					{
						m_ListView.Items.Add(listViewItem);
						m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
					}
				}
				if ((mailboxType & 4) == 4 && !TabSlave.TabPages.Contains(TabSlave_CoEOnline) && !selNode.m_hideTab)
				{
					TabSlave.TabPages.Add(TabSlave_CoEOnline);
				}
			}
		}

		/// <summary>
		/// Reads the selected SDO entry from the device into tabSDOEntryInfor_Value. It does
		/// nothing unless an entry is selected in the SDO tree and a slave in m_TreeView.
		/// AfterSelect also calls it directly with null arguments.
		/// </summary>
		private void tabSDOEntryInfor_Upload_Click(object sender, EventArgs e)
		{
			Type type = tvSlave_SDOInfor.SelectedNode.GetType();
			if ("EtherCATNode_SDOEntry" == type.Name)
			{
				EtherCATNode_SDOEntry eCATNode_SDOEntry = tvSlave_SDOInfor.SelectedNode as EtherCATNode_SDOEntry;
				type = m_TreeView.SelectedNode.GetType();
				if ("EtherCATNode_Slave" != type.Name)
				{
					return;
				}
				EtherCATNode_Slave eCATNode_Slave = m_TreeView.SelectedNode as EtherCATNode_Slave;
				EtherCATNode_NIC eCATNode_NIC = m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;
				string text = null;
				// Any exception from SdoUpload is caught and logged, and the value box is left as
				// it was.
				try
				{
					text = eCATNode_SDOEntry.SdoUpload(eCATNode_NIC.m_nicIndex, eCATNode_Slave.m_alias, eCATNode_Slave.m_position);
				}
				catch
				{
					ListViewItem listViewItem = new ListViewItem("[Error] Failed to upload SDO!");
					listViewItem.ForeColor = System.Drawing.Color.Red;
					if (m_ListView != null)
					{
						m_ListView.Items.Add(listViewItem);
						m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
					}
					return;
				}
				// A null result leaves the box unchanged.
				if (text != null)
				{
					tabSDOEntryInfor_Value.Text = text;
				}
				// For sub-index above 0 the value is passed once through the Hex/Dec handler. A
				// result starting with "0x" turns decimal, and any other turns into 0x hex.
				if (eCATNode_SDOEntry.m_entryPos > 0)
				{
					tabSDOEntryInfor_HDConvert_Click(null, null);
				}
			}
		}

		/// <summary>
		/// Writes the text in the value box to the selected entry. An empty box gets a warning
		/// dialog and no write.
		/// </summary>
		private void tabSDOEntryInfor_DownLoad_Click(object sender, EventArgs e)
		{
			Type type = tvSlave_SDOInfor.SelectedNode.GetType();
			if ("EtherCATNode_SDOEntry" == type.Name)
			{
				EtherCATNode_SDOEntry eCATNode_SDOEntry = tvSlave_SDOInfor.SelectedNode as EtherCATNode_SDOEntry;
				EtherCATNode_Slave eCATNode_Slave = m_TreeView.SelectedNode as EtherCATNode_Slave;
				EtherCATNode_NIC eCATNode_NIC = m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;
				if (tabSDOEntryInfor_Value.Text == "")
				{
					MessageBox.Show("Please input value!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				int num = 0;
				// Any exception from SdoDownLoad is logged as invalid input.
				try
				{
					num = eCATNode_SDOEntry.SdoDownLoad(eCATNode_NIC.m_nicIndex, eCATNode_Slave.m_alias, eCATNode_Slave.m_position, tabSDOEntryInfor_Value.Text);
				}
				catch
				{
					ListViewItem listViewItem = new ListViewItem("[Error] Failed to download SDO! Invalid input!");
					listViewItem.ForeColor = System.Drawing.Color.Red;
					if (m_ListView != null)
					{
						m_ListView.Items.Add(listViewItem);
						m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
					}
					return;
				}
				// A return of 0 is treated as failure and logged; any other value counts as
				// success with no message.
				if (num == 0)
				{
					ListViewItem listViewItem2 = new ListViewItem("[Error] Failed to updata data!");
					listViewItem2.ForeColor = System.Drawing.Color.Red;
					if (m_ListView != null)
					{
						m_ListView.Items.Add(listViewItem2);
						m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
					}
				}
			}
		}

		/// <summary>
		/// Toggles the value box between decimal and 0x hex, using the type and bit size shown in
		/// the detail fields. An empty box is left alone, and any parse error shows "Invalid
		/// input!" with the box unchanged.
		/// </summary>
		private void tabSDOEntryInfor_HDConvert_Click(object sender, EventArgs e)
		{
			if (tabSDOEntryInfor_Value.Text == "")
			{
				return;
			}
			try
			{
				tabSDOEntryInfor_Value.Text = HDConvert(tabSDOEntryInfor_Type.Text, Convert.ToUInt32(tabSDOEntryInfor_BitSize.Text), tabSDOEntryInfor_Value.Text);
			}
			catch
			{
				MessageBox.Show("Invalid input!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Toggle that works only when an SDO object node is selected. With the label "Detail Data
		/// List" it starts tabSDOInfor_SDOListShow on a new thread; any other label means a request
		/// is running, so it sets bThreadShouldStop and restores the label.
		/// </summary>
		private void pnSlave_SDOInfor_btShowList_Click(object sender, EventArgs e)
		{
			Type type = tvSlave_SDOInfor.SelectedNode.GetType();
			if ("EtherCATNode_SDO" != type.Name)
			{
				return;
			}
			if (pnSlave_SDOInfor_btShowList.Text == "Detail Data List")
			{
				EtherCATNode_SDO eCATNode_SDO = tvSlave_SDOInfor.SelectedNode as EtherCATNode_SDO;
				EtherCATNode_Slave eCATNode_Slave = m_TreeView.SelectedNode as EtherCATNode_Slave;
				EtherCATNode_NIC eCATNode_NIC = m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;
				// Clear drops the old rows and columns; each of the five columns gets a fifth of
				// the width.
				TabSlave_SDOInfor_lvNodeInfor.Clear();
				TabSlave_SDOInfor_lvNodeInfor.Columns.Add("Description", TabSlave_SDOInfor_lvNodeInfor.Width / 5, HorizontalAlignment.Center);
				TabSlave_SDOInfor_lvNodeInfor.Columns.Add("SubIndex", TabSlave_SDOInfor_lvNodeInfor.Width / 5, HorizontalAlignment.Center);
				TabSlave_SDOInfor_lvNodeInfor.Columns.Add("Type", TabSlave_SDOInfor_lvNodeInfor.Width / 5, HorizontalAlignment.Center);
				TabSlave_SDOInfor_lvNodeInfor.Columns.Add("Bit Length", TabSlave_SDOInfor_lvNodeInfor.Width / 5, HorizontalAlignment.Center);
				TabSlave_SDOInfor_lvNodeInfor.Columns.Add("Value", TabSlave_SDOInfor_lvNodeInfor.Width / 5, HorizontalAlignment.Center);
				// The flag is cleared and the NIC index, slave state, position, alias and SDO node
				// are copied into fields before Start, so they hold this selection when the thread
				// begins.
				bThreadShouldStop = false;
				m_nicIndex = eCATNode_NIC.m_nicIndex;
				m_slaveCurrentState = eCATNode_Slave.m_currentState;
				m_slavePosition = eCATNode_Slave.m_position;
				m_slaveAlias = eCATNode_Slave.m_alias;
				m_sdoNode = eCATNode_SDO;
				requestSDOThread = new Thread(tabSDOInfor_SDOListShow);
				requestSDOThread.Start();
				TabSlave_SDOInfor_lvNodeInfor.Visible = true;
				// The list fills the space below the button, less a 40-pixel margin.
				TabSlave_SDOInfor_lvNodeInfor.Height = TabSlave.Height - pnSlave_SDOInfor_btShowList.Location.Y - pnSlave_SDOInfor_btShowList.Height - 40;
				pnSlave_SDOInfor_btShowList.Text = "Stop Request";
				if (menu_ShowList != null)
				{
					menu_ShowList.Text = "Stop Request";
				}
			}
			else
			{
				// Stopping only sets the flag; nothing here waits for the thread.
				bThreadShouldStop = true;
				pnSlave_SDOInfor_btShowList.Text = "Detail Data List";
				if (menu_ShowList != null)
				{
					menu_ShowList.Text = "Detail Data List";
				}
			}
		}

		/// <summary>
		/// Same toggle for a whole slave. It needs the slave node of the SDO tree selected, runs
		/// tabSDOInfor_AllSDOListShow and adds a "Sdo Name" column, so six columns get a sixth of
		/// the width each.
		/// </summary>
		private void pnSlave_SDOInfor_btShowDetail_Click(object sender, EventArgs e)
		{
			Type type = tvSlave_SDOInfor.SelectedNode.GetType();
			if ("EtherCATNode_Slave" != type.Name)
			{
				return;
			}
			if (pnSlave_SDOInfor_btShowDetail.Text == "Detail Data List")
			{
				EtherCATNode_Slave eCATNode_Slave = tvSlave_SDOInfor.SelectedNode as EtherCATNode_Slave;
				EtherCATNode_Slave eCATNode_Slave2 = m_TreeView.SelectedNode as EtherCATNode_Slave;
				EtherCATNode_NIC eCATNode_NIC = m_TreeView.SelectedNode.Parent as EtherCATNode_NIC;
				TabSlave_SDOInfor_lvNodeInfor.Clear();
				TabSlave_SDOInfor_lvNodeInfor.Columns.Add("Sdo Name", TabSlave_SDOInfor_lvNodeInfor.Width / 6, HorizontalAlignment.Center);
				TabSlave_SDOInfor_lvNodeInfor.Columns.Add("Description", TabSlave_SDOInfor_lvNodeInfor.Width / 6, HorizontalAlignment.Center);
				TabSlave_SDOInfor_lvNodeInfor.Columns.Add("SubIndex", TabSlave_SDOInfor_lvNodeInfor.Width / 6, HorizontalAlignment.Center);
				TabSlave_SDOInfor_lvNodeInfor.Columns.Add("Type", TabSlave_SDOInfor_lvNodeInfor.Width / 6, HorizontalAlignment.Center);
				TabSlave_SDOInfor_lvNodeInfor.Columns.Add("Bit Length", TabSlave_SDOInfor_lvNodeInfor.Width / 6, HorizontalAlignment.Center);
				TabSlave_SDOInfor_lvNodeInfor.Columns.Add("Value", TabSlave_SDOInfor_lvNodeInfor.Width / 6, HorizontalAlignment.Center);
				bThreadShouldStop = false;
				m_nicIndex = eCATNode_NIC.m_nicIndex;
				m_slaveCurrentState = eCATNode_Slave2.m_currentState;
				m_slavePosition = eCATNode_Slave2.m_position;
				// m_slaveNode comes from the SDO tree, while the state and position come from the
				// slave in m_TreeView.
				m_slaveNode = eCATNode_Slave;
				requestSDOThread = new Thread(tabSDOInfor_AllSDOListShow);
				requestSDOThread.Start();
				TabSlave_SDOInfor_lvNodeInfor.Visible = true;
				TabSlave_SDOInfor_lvNodeInfor.Height = TabSlave.Height - pnSlave_SDOInfor_btShowDetail.Location.Y - pnSlave_SDOInfor_btShowDetail.Height - 40;
				pnSlave_SDOInfor_btShowDetail.Text = "Stop Request";
				if (menu_ShowList != null)
				{
					menu_ShowList.Text = "Stop Request";
				}
			}
			else
			{
				bThreadShouldStop = true;
				pnSlave_SDOInfor_btShowDetail.Text = "Detail Data List";
				if (menu_ShowList != null)
				{
					menu_ShowList.Text = "Detail Data List";
				}
			}
		}

		/// <summary>
		/// Keeps the Hex/Dec button in step with the box. Its label names the form a click converts
		/// to: "Dec" for text starting with "0x", "Hex" otherwise. It is disabled when the box is
		/// empty. The prefix test is case-sensitive, so "0X10" gets "Hex".
		/// </summary>
		private void tabSDOEntryInfor_Value_TextChanged(object sender, EventArgs e)
		{
			if (tabSDOEntryInfor_Value.Text == "")
			{
				tabSDOEntryInfor_HDConvert.Text = "Hex";
				tabSDOEntryInfor_HDConvert.Enabled = false;
			}
			else
			{
				tabSDOEntryInfor_HDConvert.Enabled = true;
			}
			if (tabSDOEntryInfor_Value.Text.StartsWith("0x"))
			{
				tabSDOEntryInfor_HDConvert.Text = "Dec";
			}
			else
			{
				tabSDOEntryInfor_HDConvert.Text = "Hex";
			}
		}

		private void tvSlave_SDOInfor_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Setting the flag first tells any running list request to stop before the panels
			// change; then the new node is highlighted and the list is hidden.
			bThreadShouldStop = true;
			Set_Node_BackColor();
			TabSlave_SDOInfor_lvNodeInfor.Visible = false;
			Type type = tvSlave_SDOInfor.SelectedNode.GetType();
			if ("EtherCATNode_Slave" == type.Name)
			{
				pnSlave_SDOInfor_SDONode.Visible = false;
				pnSlave_SDOInfor_EntryNode.Visible = false;
				pnSlave_SDOInfor_btShowDetail.Visible = true;
			}
			if ("EtherCATNode_SDO" == type.Name)
			{
				pnSlave_SDOInfor_EntryNode.Visible = false;
				pnSlave_SDOInfor_btShowDetail.Visible = false;
				pnSlave_SDOInfor_SDONode.Visible = true;
				EtherCATNode_SDO eCATNode_SDO = tvSlave_SDOInfor.SelectedNode as EtherCATNode_SDO;
				tabSDOInfor_Name.Text = eCATNode_SDO.m_xdoName;
				// The index is shown as uppercase hex, e.g. 4120 becomes "0x1018".
				tabSDOInfor_Index.Text = "0x" + Convert.ToString((long)eCATNode_SDO.m_index, 16).ToUpper();
				tabSDOInfor_BitLength.Text = Convert.ToString(eCATNode_SDO.m_bitLength);
				tabSDOInfor_EntryCount.Text = Convert.ToString(eCATNode_SDO.m_entryCount);
				// Resets the list button label so the next click starts a new request.
				pnSlave_SDOInfor_btShowList.Text = "Detail Data List";
			}
			if ("EtherCATNode_SDOEntry" == type.Name)
			{
				pnSlave_SDOInfor_EntryNode.Visible = true;
				pnSlave_SDOInfor_SDONode.Visible = false;
				pnSlave_SDOInfor_btShowDetail.Visible = false;
				EtherCATNode_SDOEntry eCATNode_SDOEntry = tvSlave_SDOInfor.SelectedNode as EtherCATNode_SDOEntry;
				// Entry details are filled only when m_TreeView has a slave selected; otherwise
				// the entry panel shows but keeps its earlier values.
				type = m_TreeView.SelectedNode.GetType();
				if ("EtherCATNode_Slave" != type.Name)
				{
					return;
				}
				EtherCATNode_Slave eCATNode_Slave = m_TreeView.SelectedNode as EtherCATNode_Slave;
				tabSDOEntryInfor_Des.Text = eCATNode_SDOEntry.m_entryName;
				tabSDOEntryInfor_SubIndex.Text = Convert.ToString(eCATNode_SDOEntry.m_entryPos);
				tabSDOEntryInfor_Type.Text = eCATNode_SDOEntry.m_entryType;
				tabSDOEntryInfor_BitSize.Text = Convert.ToString(eCATNode_SDOEntry.m_bitLength);
				// The value is cleared so a skipped or failed upload doesn't leave the last
				// entry's value showing.
				tabSDOEntryInfor_Value.Text = "";
				// Index 0, 1 and 2 of the access arrays stand for Pre-Op, Safe-Op and Op. Upload
				// and download are only enabled when the device's current state (2, 4 or 8)
				// matches a state in which the entry gives that access. The checkboxes and buttons
				// are cleared first, so nothing carries over from the entry picked before.
				cbSDOEntryInfor_WAccessPreOp.Checked = false;
				cbSDOEntryInfor_WAccessSafeOp.Checked = false;
				cbSDOEntryInfor_WAccessOp.Checked = false;
				cbSDOEntryInfor_RAccessPreOp.Checked = false;
				cbSDOEntryInfor_RAccessSafeOp.Checked = false;
				cbSDOEntryInfor_RAccessOp.Checked = false;
				tabSDOEntryInfor_DownLoad.Enabled = false;
				tabSDOEntryInfor_Upload.Enabled = false;
				if (eCATNode_SDOEntry.m_writeAccess[0] > 0)
				{
					cbSDOEntryInfor_WAccessPreOp.Checked = true;
					if (eCATNode_Slave.m_currentState == 2)
					{
						tabSDOEntryInfor_DownLoad.Enabled = true;
					}
				}
				if (eCATNode_SDOEntry.m_writeAccess[1] > 0)
				{
					cbSDOEntryInfor_WAccessSafeOp.Checked = true;
					if (eCATNode_Slave.m_currentState == 4)
					{
						tabSDOEntryInfor_DownLoad.Enabled = true;
					}
				}
				if (eCATNode_SDOEntry.m_writeAccess[2] > 0)
				{
					cbSDOEntryInfor_WAccessOp.Checked = true;
					if (eCATNode_Slave.m_currentState == 8)
					{
						tabSDOEntryInfor_DownLoad.Enabled = true;
					}
				}
				if (eCATNode_SDOEntry.m_readAccess[0] > 0)
				{
					cbSDOEntryInfor_RAccessPreOp.Checked = true;
					if (eCATNode_Slave.m_currentState == 2)
					{
						tabSDOEntryInfor_Upload.Enabled = true;
					}
				}
				if (eCATNode_SDOEntry.m_readAccess[1] > 0)
				{
					cbSDOEntryInfor_RAccessSafeOp.Checked = true;
					if (eCATNode_Slave.m_currentState == 4)
					{
						tabSDOEntryInfor_Upload.Enabled = true;
					}
				}
				if (eCATNode_SDOEntry.m_readAccess[2] > 0)
				{
					cbSDOEntryInfor_RAccessOp.Checked = true;
					if (eCATNode_Slave.m_currentState == 8)
					{
						tabSDOEntryInfor_Upload.Enabled = true;
					}
				}
				// STRING entries have no numeric form, so the Hex/Dec button is hidden.
				if (eCATNode_SDOEntry.m_entryType == "STRING")
				{
					tabSDOEntryInfor_HDConvert.Visible = false;
				}
				else
				{
					tabSDOEntryInfor_HDConvert.Visible = true;
				}
				if (eCATNode_SDOEntry.m_entryPos == 0)
				{
					tabSDOEntryInfor_HDConvert.Text = "Hex";
				}
				else
				{
					tabSDOEntryInfor_HDConvert.Text = "Dec";
				}
				// Uploads at once when the entry is readable in the slave's current state, the
				// same test that enabled Upload. Example: state 4 with m_readAccess[1] > 0
				// uploads; state 2 with only m_readAccess[2] set does not.
				if ((eCATNode_Slave.m_currentState == 2 && eCATNode_SDOEntry.m_readAccess[0] > 0) || (eCATNode_Slave.m_currentState == 4 && eCATNode_SDOEntry.m_readAccess[1] > 0) || (eCATNode_Slave.m_currentState == 8 && eCATNode_SDOEntry.m_readAccess[2] > 0))
				{
					tabSDOEntryInfor_Upload_Click(null, null);
				}
				// The list shrinks to a fixed 60 pixels while an entry is shown.
				TabSlave_SDOInfor_lvNodeInfor.Height = 60;
			}
		}

		/// <summary>
		/// Paints the selected node by hand and resets the node painted before it to black on
		/// white. pre_SelectedNode carries that node across calls, so this must run after
		/// SelectedNode has changed.
		/// </summary>
		private void Set_Node_BackColor()
		{
			if (pre_SelectedNode != null)
			{
				pre_SelectedNode.BackColor = System.Drawing.Color.White;
				pre_SelectedNode.ForeColor = System.Drawing.Color.Black;
			}
			tvSlave_SDOInfor.SelectedNode.BackColor = System.Drawing.Color.CornflowerBlue;
			tvSlave_SDOInfor.SelectedNode.ForeColor = System.Drawing.Color.White;
			pre_SelectedNode = tvSlave_SDOInfor.SelectedNode;
		}

		/// <summary>
		/// Flips a value string between decimal and "0x" hex, choosing the .NET integer type by bit
		/// length and type-name prefix. Handled sizes are 8, 16 and 32 bits and anything above 32.
		/// A 1-bit value, 24 bits, sizes not a multiple of 8, BOOL, FLOAT, DOUBLE, STRING and
		/// unmatched types come back unchanged. Convert errors reach the caller.
		/// </summary>
		private string HDConvert(string Type, uint m_bitLength, string value)
		{
			try
			{
				if (1 == m_bitLength)
				{
					if (Type.StartsWith("BOOL"))
					{
						return value;
					}
				}
				else if (m_bitLength % 8 == 0)
				{
					if (m_bitLength / 8 == 1)
					{
						// 8-bit example: SINT "-1" becomes "0xFF", because {0:X} on a negative
						// sbyte prints its two's-complement byte; "0xFF" parses back to -1.
						if (Type.StartsWith("INT") || Type.StartsWith("SINT"))
						{
							if (value.StartsWith("0x"))
							{
								value = string.Format("{0:D}", Convert.ToSByte(value.Remove(0, 2), 16));
							}
							else
							{
								value = "0x" + string.Format("{0:X}", Convert.ToSByte(value));
							}
						}
						else if (Type.StartsWith("UINT") || Type.StartsWith("USINT"))
						{
							if (value.StartsWith("0x"))
							{
								value = string.Format("{0:D}", Convert.ToByte(value.Remove(0, 2), 16));
							}
							else
							{
								value = "0x" + string.Format("{0:X}", Convert.ToByte(value));
							}
						}
					}
					else if (m_bitLength / 8 == 2)
					{
						// 16-bit example: UINT "255" gives "0xFF", and "0xFF" gives "255".
						if (Type.StartsWith("INT"))
						{
							if (value.StartsWith("0x"))
							{
								value = string.Format("{0:D}", Convert.ToInt16(value.Remove(0, 2), 16));
							}
							else
							{
								value = "0x" + string.Format("{0:X}", Convert.ToInt16(value));
							}
						}
						else if (Type.StartsWith("UINT"))
						{
							if (value.StartsWith("0x"))
							{
								value = string.Format("{0:D}", Convert.ToUInt16(value.Remove(0, 2), 16));
							}
							else
							{
								value = "0x" + string.Format("{0:X}", Convert.ToUInt16(value));
							}
						}
					}
					else if (m_bitLength / 8 == 4)
					{
						// 32-bit types starting with INT, or exactly DINT, use Int32, so
						// "0xFFFFFFFF" becomes "-1"; UINT or UDINT keeps it as 4294967295.
						if (Type.StartsWith("INT") || Type.Equals("DINT"))
						{
							if (value.StartsWith("0x"))
							{
								value = string.Format("{0:D}", Convert.ToInt32(value.Remove(0, 2), 16));
							}
							else
							{
								value = "0x" + string.Format("{0:X}", Convert.ToInt32(value));
							}
						}
						else if (Type.StartsWith("UINT") || Type.Equals("UDINT"))
						{
							if (value.StartsWith("0x"))
							{
								value = string.Format("{0:D}", Convert.ToUInt32(value.Remove(0, 2), 16));
							}
							else
							{
								value = "0x" + string.Format("{0:X}", Convert.ToUInt32(value));
							}
						}
						else if (Type.StartsWith("FLOAT"))
						{
							return value;
						}
					}
					else if (m_bitLength / 8 > 4)
					{
						// Sizes of 40 bits and up use 64-bit conversion. "UINT" doesn't start with
						// "INT", so at most one of the two integer branches runs.
						if (Type.StartsWith("INT"))
						{
							if (value.StartsWith("0x"))
							{
								value = string.Format("{0:D}", Convert.ToInt64(value.Remove(0, 2), 16));
							}
							else
							{
								value = "0x" + string.Format("{0:X}", Convert.ToInt64(value));
							}
						}
						if (Type.StartsWith("UINT"))
						{
							if (value.StartsWith("0x"))
							{
								value = string.Format("{0:D}", Convert.ToUInt64(value.Remove(0, 2), 16));
							}
							else
							{
								value = "0x" + string.Format("{0:X}", Convert.ToUInt64(value));
							}
						}
						if (Type.StartsWith("DOUBLE"))
						{
							return value;
						}
						if (Type.StartsWith("STRING"))
						{
							return value;
						}
					}
				}
				// Returned unchanged whenever no branch converted it.
				return value;
			}
			catch (Exception ex)
			{
				// Rethrown so callers such as the Hex/Dec handler show their own message.
				throw ex;
			}
		}

		/// <summary>
		/// Appends one row to the SDO detail list.
		/// </summary>
		private void ItemAdd(ListViewItem p)
		{
			TabSlave_SDOInfor_lvNodeInfor.Items.Add(p);
		}

		/// <summary>
		/// Sets the label of the SDO list button.
		/// </summary>
		private void SetShowListText(string s)
		{
			pnSlave_SDOInfor_btShowList.Text = s;
		}
	}
}
