/*
 * Represents one network interface as a tree node and builds its child slave nodes from a live
 * scan. aecOnlineInitNetwork asks drabetix for the slave count, retrying and reopening the device
 * if none are found. It then creates and initializes one EtherCATNode_Slave per position and warns
 * about duplicate or zero IDs. Next it lays out output and then input process-data offsets across
 * all slaves and records each slave's upstream port. All results land both on the slave nodes and
 * in the ENI configuration, so m_nicIndex must be set before the scan. aecOnlineReScanInit resets
 * the scan state between runs.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
	internal class EtherCATNode_NIC : TreeNode
	{
		/// <summary>
		/// Root node handed in by aecOnlineInitNetwork; it is stored here before the ESI files are
		/// scanned.
		/// </summary>
		internal EtherCATNode_Root PCNode;
		/// <summary>
		/// Configuration filled during the scan: the slave array, the Master and Slave counts,
		/// per-slave BitStart values and PreviousPort entries are all written into this object.
		/// </summary>
		internal ENIFile ENI = new ENIFile();
		internal bool ENIInit = false;
		internal bool m_treeNode_changed = true;
		public string ENIfilepath;

		internal string m_nicName;
		internal string m_nicDescription;
		public string m_nicMacAddr;
		internal string m_nicIP;
		/// <summary>
		/// Device index passed to every drabetix call; it must be set before aecOnlineInitNetwork
		/// runs.
		/// </summary>
		public UInt32 m_nicIndex = 0;

		/// <summary>
		/// Filled by aec_GetSlaveNumber and used to size both m_slavesNodeList and the ENI slave
		/// array.
		/// </summary>
		public UInt32 m_slaveCount = 0;
		public float m_cycleTime = 1; //mini-second

		internal string m_xmlfilepath;
		internal string m_xmldefpath;
		public Boolean m_runFlag = false;
		/// <summary>
		/// Indexed by slave position, so entry i is the slave whose m_position is i; null until a
		/// scan finds at least one slave.
		/// </summary>
		public EtherCATNode_Slave[] m_slavesNodeList = null;
		internal bool m_vendorID_checked = true;
		internal bool m_productCode_checked = true;
		internal bool m_revisionNo_checked = true;
		internal bool m_serialNo_checked = true;
		internal bool m_portConnectState = true;
		/// <summary>
		/// Optional target for error and warning rows; when null, those messages are dropped
		/// silently.
		/// </summary>
		public System.Windows.Forms.ListView m_listView_Msg = null;
		internal bool m_inforChanged = false;
		internal bool m_interruptMode = false;
		public UInt32 m_readFileTimeout = 20;
		/// <summary>
		/// Replaced with a new empty list at the start of every network init.
		/// </summary>
		public ArrayList m_pdoSettingList = null;
		internal bool m_hideTab = true;
		internal bool m_disable_cb_topoChange = false; // for update slave_count, to disable the dynamicaly re-check topology function

		public EtherCATNode_NIC(string text)
		{
			Text = text;
			m_slaveCount = 0;
			m_cycleTime = 1;
			m_nicIndex = 0;
		}

		/// <summary>
		/// Returns 0 on success and a nonzero code if no slaves are found, the count cannot be
		/// read, or a slave fails to initialize; in the last case slaves added before the failing
		/// one stay in Nodes.
		/// </summary>
		public UInt32 aecOnlineInitNetwork(ref EtherCATNode_Root PCNode)
		{
			this.PCNode = PCNode;
			PCNode.ScanESIFiles();
			m_pdoSettingList = new ArrayList();

			UInt32 retval;
			// Counts only failed calls: after 11 failures, each followed by a 10 ms sleep, the
			// loop gives up, so a dead link costs about 110 ms.
			Byte aec_error_counter = 0;
			do
			{
				retval = drabetix.aec_GetSlaveNumber(m_nicIndex, ref m_slaveCount);
				if (retval != 0)
				{
					aec_error_counter++;
					System.Threading.Thread.Sleep(10);
				}
			} while (!(retval == 0 || aec_error_counter >= 11));

			if (retval != 0)
			{
				return 808452097;
			}

			// A zero count with a successful call triggers one close and reopen of the device,
			// then the same 11-try read; a failed reopen only shows a message box and the read is
			// still attempted.
			if (m_slaveCount == 0)
			{// re-test again, becauseENI file override current setting, need to re-open device for the setting in ENI file.

				retval = drabetix.aec_CloseDevice(m_nicIndex);
				retval = drabetix.aec_OpenDevice(m_nicIndex, System.UIntPtr.Zero, false);
				if (retval != 0)
				{
					System.Windows.Forms.MessageBox.Show("[Error] Failed to open NIC " + String.Format("{0:D}", m_nicIndex) + "! " + ErrorCode.APIErrorString(retval, false), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}

				aec_error_counter = 0;
				do
				{
					retval = drabetix.aec_GetSlaveNumber(m_nicIndex, ref m_slaveCount);
					if (retval != 0)
					{
						aec_error_counter++;
						System.Threading.Thread.Sleep(10);
					}
				} while (!(retval == 0 || aec_error_counter >= 11));
				if (retval != 0)
				{
					return 808452097;
				}
			}

			if (m_slaveCount > 0)
			{
				m_slavesNodeList = new EtherCATNode_Slave[m_slaveCount];
				this.ENI.EtherCATConfig.Slave = new ENIFile.SlaveS[m_slaveCount];
				// Count entries are found by looking up their tag name in the parallel Name array
				// rather than by a fixed index.
				this.ENI.EtherCATConfig.Content.Count[System.Array.IndexOf(this.ENI.EtherCATConfig.Content.Name, "Master")] = 1;
				this.ENI.EtherCATConfig.Content.Count[System.Array.IndexOf(this.ENI.EtherCATConfig.Content.Name, "Slave")] = m_slaveCount;

				/****** find slave relation and give slave go to preOP ******/
				for (ushort i = 0; i < this.m_slaveCount; i++)
				{
					// Node text is the position in hex, so position 10 is shown as "slave.A".
					m_slavesNodeList[i] = new EtherCATNode_Slave("slave." + String.Format("{0:X}", i));
					m_slavesNodeList[i].m_position = i;
					this.Nodes.Add(m_slavesNodeList[i]);

					// On failure the half-built node is removed again before returning, but the
					// ENI slave array keeps its full size.
					retval = m_slavesNodeList[i].OnlineInitSlave();
					if (retval != 0)
					{
						ListViewItem lvi = new ListViewItem("[Error] Failed to initialize slave " + String.Format("{0:D}", i) + " ! " + ErrorCode.APIErrorString(retval, m_slavesNodeList[i].m_hideTab));
						lvi.ForeColor = Color.Red;
						if (m_listView_Msg != null)
						{
							m_listView_Msg.Items.Add(lvi);
							m_listView_Msg.EnsureVisible(m_listView_Msg.Items.Count - 1);
						}
						this.Nodes.Remove(m_slavesNodeList[i]);
						return 808452098;
					}

					/*** check redundant ID ***/
					for (ushort j = 0; j < i; j++)
					{
						if (m_slavesNodeList[i].m_ID == m_slavesNodeList[j].m_ID)
						{
							ListViewItem lvi = new ListViewItem("[Warning] " + m_slavesNodeList[i].m_slaveName + " (ID : 0x" + String.Format("{0:X4}", m_slavesNodeList[i].m_ID) + ") ID cannot conflict for Common Motion API, please check the ID setting");
							lvi.ForeColor = Color.Red;
							if (m_listView_Msg != null)
							{
								m_listView_Msg.Items.Add(lvi);
								m_listView_Msg.EnsureVisible(m_listView_Msg.Items.Count - 1);
							}
						}
					}
					/*** check zero ID ***/
					if (m_slavesNodeList[i].m_ID == System.UInt16.MinValue)
					{
						ListViewItem lvi = new ListViewItem("[Warning] " + m_slavesNodeList[i].m_slaveName + " (ID : 0x" + String.Format("{0:X4}", m_slavesNodeList[i].m_ID) + ") ID cannot set to 0x0000 for Common Motion API, ID range : 0x001~0xFFFF, please check the ID setting");
						lvi.ForeColor = Color.Red;
						if (m_listView_Msg != null)
						{
							m_listView_Msg.Items.Add(lvi);
							m_listView_Msg.EnsureVisible(m_listView_Msg.Items.Count - 1);
						}
					}
					/***** assign slave Icon *******/
					if (m_slavesNodeList[i].m_vendorID == 5118u)
					{
						m_slavesNodeList[i].ImageIndex = 2;
						m_slavesNodeList[i].SelectedImageIndex = 2;
					}
					else
					{
						m_slavesNodeList[i].ImageIndex = 13;
						m_slavesNodeList[i].SelectedImageIndex = 13;
					}
				}
				/****************************************************************/

				/****** uodate PDO information ******/
				UInt16 outputPDO_bitAlign = 0;
				foreach (EtherCATNode_Slave slave in m_slavesNodeList)
				{
					for (int i = 0; i < slave.m_FMMUCount; i++)
					{
						drabetix.aec_FMMU_t fmmu = (drabetix.aec_FMMU_t)slave.m_FMMUList[i];
						if (fmmu.name.Equals("Outputs"))
						{
							fmmu.physical_start_address = outputPDO_bitAlign;
							if (this.ENI.EtherCATConfig.Slave[slave.m_position].ProcessData != null)
							{
								this.ENI.EtherCATConfig.Slave[slave.m_position].ProcessData.Send.Content.Value[System.Array.IndexOf(this.ENI.EtherCATConfig.Slave[slave.m_position].ProcessData.Send.Content.Name, "BitStart")] = Convert.ToString((outputPDO_bitAlign + 0x1A) * 8);
							}
							// The running offset advances only when sync manager 2 exists; a slave
							// without it gets a start address but adds no size.
							if (slave.m_SyncMList != null && slave.m_SyncMList.Count > 2)
							{
								outputPDO_bitAlign += ((drabetix.aec_sync_t)slave.m_SyncMList[2]).default_size;
							}
						}
						// Writes the entry back into the list so the changed start address is
						// kept, including for FMMUs that were not modified.
						slave.m_FMMUList[i] = fmmu;
					}
				}
				// Input offsets continue from where the last output ended, so the two areas do not
				// overlap.
				UInt16 inputPDO_bitAlign = outputPDO_bitAlign;
				foreach (EtherCATNode_Slave slave in m_slavesNodeList)
				{
					for (int i = 0; i < slave.m_FMMUCount; i++)
					{
						drabetix.aec_FMMU_t fmmu = (drabetix.aec_FMMU_t)slave.m_FMMUList[i];
						if (fmmu.name.Equals("Inputs"))
						{
							fmmu.physical_start_address = inputPDO_bitAlign;
							if (this.ENI.EtherCATConfig.Slave[slave.m_position].ProcessData != null)
							{
								this.ENI.EtherCATConfig.Slave[slave.m_position].ProcessData.Recv.Content.Value[System.Array.IndexOf(this.ENI.EtherCATConfig.Slave[slave.m_position].ProcessData.Recv.Content.Name, "BitStart")] = Convert.ToString((inputPDO_bitAlign + 0x1A) * 8);
							}
							// Same rule as for outputs, using sync manager 3's default size.
							if (slave.m_SyncMList != null && slave.m_SyncMList.Count > 3)
							{
								inputPDO_bitAlign += ((drabetix.aec_sync_t)slave.m_SyncMList[3]).default_size;
							}
						}
						slave.m_FMMUList[i] = fmmu;
					}
				}
				/****** find preSlave Port ******/
				aecOnlineFindPreSlavePort();
				return 0;
			}

			return 808452097;
		}
		/// <summary>
		/// For each slave except the last, checks ports 1 to 3. Each linked port whose next_slave
		/// is a valid position marks that downstream slave with the port number and the upstream
		/// position, and writes one ENI PreviousPort entry. Ports 1, 2 and 3 are written as "B",
		/// "C" and "D", and PhysAddr is the upstream position as a decimal string. The PreviousPort
		/// array is replaced each time, so if two links lead to the same slave, the last one
		/// scanned wins.
		/// </summary>
		public void aecOnlineFindPreSlavePort()
		{
			// The last slave's ports are not scanned, and the loop bound is computed in unsigned
			// arithmetic.
			for (ushort i = 0; i < m_slaveCount - 1u; i++)
			{
				if (m_slavesNodeList[i].m_aecSlave.ports1.link.link_up > 0 && m_slavesNodeList[i].m_aecSlave.ports1.next_slave < m_slaveCount)
				{
					m_slavesNodeList[m_slavesNodeList[i].m_aecSlave.ports1.next_slave].m_preSlavePortNo = (byte)1;
					m_slavesNodeList[m_slavesNodeList[i].m_aecSlave.ports1.next_slave].m_preSlavePosition = i;
					this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports1.next_slave].PreviousPort = new ENIFile.SlaveS.PreviousPortS[1];
					this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports1.next_slave].Content.Count[4] = 1;
					this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports1.next_slave].PreviousPort[0] = new ENIFile.SlaveS.PreviousPortS();
					// Walks the new entry's tag names and fills only Port and PhysAddr, raising
					// each one's count so the tag is included.
					for (int eye = 0; eye < this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports1.next_slave].PreviousPort[0].Content.Name.Length; eye++)
					{
						String name = this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports1.next_slave].PreviousPort[0].Content.Name[eye];
						if (name.Equals("Port"))
						{
							this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports1.next_slave].PreviousPort[0].Content.Count[eye]++;
							this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports1.next_slave].PreviousPort[0].Content.Value[eye] = "B";
						}
						else if (name.Equals("PhysAddr"))
						{
							this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports1.next_slave].PreviousPort[0].Content.Count[eye]++;
							this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports1.next_slave].PreviousPort[0].Content.Value[eye] = Convert.ToString(i);
						}
					}
				}
				if (m_slavesNodeList[i].m_aecSlave.ports2.link.link_up > 0 && m_slavesNodeList[i].m_aecSlave.ports2.next_slave < m_slaveCount)
				{
					m_slavesNodeList[m_slavesNodeList[i].m_aecSlave.ports2.next_slave].m_preSlavePortNo = (byte)2;
					m_slavesNodeList[m_slavesNodeList[i].m_aecSlave.ports2.next_slave].m_preSlavePosition = i;
					this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports2.next_slave].PreviousPort = new ENIFile.SlaveS.PreviousPortS[1];
					this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports2.next_slave].Content.Count[4] = 1;
					this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports2.next_slave].PreviousPort[0] = new ENIFile.SlaveS.PreviousPortS();
					for (int eye = 0; eye < this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports2.next_slave].PreviousPort[0].Content.Name.Length; eye++)
					{
						String name = this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports2.next_slave].PreviousPort[0].Content.Name[eye];
						if (name.Equals("Port"))
						{
							this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports2.next_slave].PreviousPort[0].Content.Count[eye]++;
							this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports2.next_slave].PreviousPort[0].Content.Value[eye] = "C";
						}
						else if (name.Equals("PhysAddr"))
						{
							this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports2.next_slave].PreviousPort[0].Content.Count[eye]++;
							this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports2.next_slave].PreviousPort[0].Content.Value[eye] = Convert.ToString(i);
						}
					}
				}
				if (m_slavesNodeList[i].m_aecSlave.ports3.link.link_up > 0 && m_slavesNodeList[i].m_aecSlave.ports3.next_slave < m_slaveCount)
				{
					m_slavesNodeList[m_slavesNodeList[i].m_aecSlave.ports3.next_slave].m_preSlavePortNo = (byte)3;
					m_slavesNodeList[m_slavesNodeList[i].m_aecSlave.ports3.next_slave].m_preSlavePosition = i;
					this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports3.next_slave].PreviousPort = new ENIFile.SlaveS.PreviousPortS[1];
					this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports3.next_slave].Content.Count[4] = 1;
					this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports3.next_slave].PreviousPort[0] = new ENIFile.SlaveS.PreviousPortS();
					for (int eye = 0; eye < this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports3.next_slave].PreviousPort[0].Content.Name.Length; eye++)
					{
						String name = this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports3.next_slave].PreviousPort[0].Content.Name[eye];
						if (name.Equals("Port"))
						{
							this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports3.next_slave].PreviousPort[0].Content.Count[eye]++;
							this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports3.next_slave].PreviousPort[0].Content.Value[eye] = "D";
						}
						else if (name.Equals("PhysAddr"))
						{
							this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports3.next_slave].PreviousPort[0].Content.Count[eye]++;
							this.ENI.EtherCATConfig.Slave[m_slavesNodeList[i].m_aecSlave.ports3.next_slave].PreviousPort[0].Content.Value[eye] = Convert.ToString(i);
						}
					}
				}
			}
		}

		/// <summary>
		/// Clears the counters, flags and slave list before a rescan. It does not remove existing
		/// child nodes, ENI data, the NIC identity fields or m_pdoSettingList.
		/// </summary>
		public void aecOnlineReScanInit()
		{
			m_slaveCount = 0;
			m_cycleTime = 1;
			m_xmlfilepath = "";
			m_xmldefpath = "";
			m_runFlag = false;
			m_treeNode_changed = true;
			m_slavesNodeList = null;
			m_vendorID_checked = true;
			m_productCode_checked = true;
			m_revisionNo_checked = true;
			m_serialNo_checked = true;
			m_portConnectState = true;
			m_inforChanged = false;
			m_interruptMode = false;
			m_readFileTimeout = 20;
		}
	}
}
