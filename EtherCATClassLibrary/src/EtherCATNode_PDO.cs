using System;
using System.Collections;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
	/// <summary>
	/// The node that represent a PDO. PDO node is the child node of salve node.
	/// </summary>
	internal class EtherCATNode_PDO : EtherCATNode_XDO
	{
		/// <summary>
		/// Types of PDO
		/// </summary>
		internal enum PDONodeType { RxPdo, TxPdo };
		internal uint m_pdoSMNum;
		internal ushort m_syncSize = 0;
		internal byte m_syncEnable;
		internal PDONodeType m_pdoNodeType;
		internal drabetix.aec_pdo_t m_pdo; 
		internal float m_maximumY;
        internal float m_minimumY;
        internal int m_stepSize;
        internal String m_trendUnit;
        internal int m_timerInterval;
        internal uint[] m_selectedObj;
        internal float[] m_entryVal;
        public String m_AttributeInfo;

        public ArrayList m_pdoEntryNodeList; // List that contain all the child nodes (PDOEntry objects) of this PDO node
		
		internal EtherCATNode_PDO()
		{
		}

		internal EtherCATNode_PDO(String text)
		{
			this.Text = text;
				
			//initialise related parameters
			m_pdoNodeType = PDONodeType.RxPdo;
			m_xdoName = text;
			m_index = 0x0;
			m_bitLength = 0;
            m_selectedObj = new uint[8];
            m_trendUnit = "";
            m_stepSize = 40;
            m_timerInterval = 100;
		}

		/// <summary>
		/// Initialise RxPDO when offline
        /// This method does not require an EtherCAT master connection
		/// </summary>
		/// <param name="slaveNode">The slave node of interest</param>
		/// <param name="i">The index of selected RxPDO</param>
        internal void InitRxPDO(EtherCATNode_Slave slaveNode, uint i)
        {
            // get index value
            String val = slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].Content.Value[
                       Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].Content.Name, "Index")]; //#rx1600

            // Device description files write hex values with a "#x" prefix, which Convert.ToUInt32
            // with base 16 does not accept, so it is stripped first: "#x1600" becomes 0x1600.
            if (val.StartsWith("#x"))
            {
                val = val.Substring(2);
            }

            m_index = Convert.ToUInt32(val, 16);

            // The name is appended to whatever m_xdoName already holds, so a node built with the
            // text constructor gets the title joined after that text.
            for (uint d = 0; d < slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].Name.Length; d++)
            {
                m_xdoName += slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].Name[d].Title;
            }

            for (int idx = 0; idx < slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].Attributes.Name.Length; idx++)
            {
                // The sync manager number comes only from an attribute named "Sm"; without one,
                // m_pdoSMNum stays at its default of zero.
                if (slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].Attributes.Name[idx].Equals("Sm"))
                {
                    m_pdoSMNum = Convert.ToUInt32(slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].Attributes.Value[idx]);
                }
                // Every attribute adds one dash-terminated field, so positions stay aligned even
                // when a value is absent: values "2" and null give "2--".
                if (slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].Attributes.Value[idx] == null)
                {
                    m_AttributeInfo += "-";
                }
                else
                {
                    m_AttributeInfo += slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].Attributes.Value[idx] + "-";
                }
            }

            m_entryCount = (uint)slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].Entry.Length; 

            // With no entries, m_pdoEntryNodeList stays null, so callers must check it before use.
            if (m_entryCount > 0)
            { // if this PDO contains entry
                m_pdoEntryNodeList = new ArrayList();
                uint syncBits = 0;
                for (uint k = 0; k < m_entryCount; k++)
                { // for each entry element, create a PDO entry node
                    EtherCATNode_PDOEntry pdoEntryNode = new EtherCATNode_PDOEntry();
                    pdoEntryNode.m_entryPos = k;

                    pdoEntryNode.InitRxPDOEntry(slaveNode, i, k); // initialise with necessary parameters

                    // Entry sizes are summed in bits and rounded up to whole bytes after the loop.
                    syncBits += Convert.ToUInt32(pdoEntryNode.m_bitLength);

                    pdoEntryNode.Text = pdoEntryNode.m_entryName; // set the PDO entry name as node label
                    // Image 4 marks offline RxPDO entries and image 3 marks offline TxPDO entries.
                    pdoEntryNode.ImageIndex = 4;
                    pdoEntryNode.SelectedImageIndex = 4;

                    m_pdoEntryNodeList.Add(pdoEntryNode); // add to entry node list
                }
                m_syncSize += Convert.ToUInt16((syncBits + 7) / 8);
            }
        }

		/// <summary>
		/// Initialise TxPDO when offline
        /// This method does not require an EtherCAT master connection
		/// </summary>
		/// <param name="slaveNode">The slave node of interest</param>
		/// <param name="i">The index of selected TxPDO</param>
		internal void InitTxPDO(EtherCATNode_Slave slaveNode, uint i)
		{
			// get index value
			String val = slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].Content.Value[
				Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].Content.Name, "Index")];//#rx1600
			// Strips the "#x" hex prefix exactly as the RxPDO path does.
			if(val.StartsWith("#x"))
			{
				val = val.Substring(2);
			}

            m_index = Convert.ToUInt32(val, 16);
            for (uint d = 0; d < slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].Name.Length; d++)
            {
                m_xdoName += slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].Name[d].Title;
            }

			//get sync manager number
			for(int idx = 0; idx < slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].Attributes.Name.Length; idx++)
			{
				if(slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].Attributes.Name[idx].Equals("Sm"))
				{
					m_pdoSMNum = Convert.ToUInt32(slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].Attributes.Value[idx]);
				}
                if (slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].Attributes.Value[idx] == null)
                {
                    m_AttributeInfo += "-";
                }
                else
                {
                    m_AttributeInfo += slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].Attributes.Value[idx] + "-";
                }
			}

            m_entryCount = (uint)slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].Entry.Length;

            if (m_entryCount > 0)
            { // if this PDO contains entry
                m_pdoEntryNodeList = new ArrayList();
                uint syncBits = 0;
                for (uint k = 0; k < m_entryCount; k++)
                { // for each entry element, create a PDO entry node
                    EtherCATNode_PDOEntry pdoEntryNode = new EtherCATNode_PDOEntry("");
                    pdoEntryNode.m_entryPos = k;

                    pdoEntryNode.InitTxPDOEntry(slaveNode, i, k); // initialise with necessary parameters

                    // Entry sizes are summed in bits and rounded up to whole bytes after the loop.
                    syncBits += Convert.ToUInt32(pdoEntryNode.m_bitLength);

                    pdoEntryNode.Text = pdoEntryNode.m_entryName; // set the PDO entry name as node label
                    pdoEntryNode.ImageIndex = 3;
                    pdoEntryNode.SelectedImageIndex = 3;

                    this.m_pdoEntryNodeList.Add(pdoEntryNode); // add to entry node list
                }
                m_syncSize += Convert.ToUInt16((syncBits + 7) / 8);
            }
        }

		/// <summary>
		/// Initialise a PDO when connecting to an EtherCAT master
		/// </summary>
        internal uint OnlineInitPDO()
        {
            EtherCATNode_NIC nicNode = this.Parent.Parent as EtherCATNode_NIC;
            EtherCATNode_Slave slaveNode = this.Parent as EtherCATNode_Slave;

            uint niIndex = nicNode.m_nicIndex;
            ushort slaveID = slaveNode.m_position;

            // Retrieve entry values
            m_pdo = new drabetix.aec_pdo_t();
            m_pdo.slave_position = slaveID;
            m_pdo.slave_alias = slaveNode.m_alias;
            m_pdo.sync_index = m_pdoSMNum; // This is the Sync Manager's ID.
            // m_xdoNum and m_pdoSMNum must be set before this call, because they select which PDO
            // the master reports.
            m_pdo.pdo_pos = m_xdoNum;

            uint State = 0; // query the PDO info.

            byte tries = 0;
            // Checking EtherCAT's state
            try
            {
                // Up to 11 attempts, 10 ms apart, with a total wait of about 110 ms before giving
                // up.
                do
                {
                    State = drabetix.aec_GetPDO(niIndex, ref this.m_pdo);
                    if (State != 0)
                    {
                        tries++;
                        System.Threading.Thread.Sleep(10);
                    }
                } while ((State != 0) && (tries < 11));

                if (State != 0)
                {
                    ListViewItem lvitem = new ListViewItem("[Error] Failed to get PDO information of slave " + string.Format("{0:D}", slaveID) + " ! " + ErrorCode.APIErrorString(State, nicNode.m_hideTab));
                    lvitem.ForeColor = System.Drawing.Color.Red;
                    if (nicNode.m_listView_Msg != null)
                    {
                        nicNode.m_listView_Msg.Items.Add(lvitem);
                        nicNode.m_listView_Msg.EnsureVisible(nicNode.m_listView_Msg.Items.Count - 1); // scroll the ListView to display latest info
                    }

                    return 0x30300001;
                }
            }
            catch
            {
                ListViewItem lvitem = new ListViewItem("[Error] Failed to get PDO information of slave " + string.Format("{0:D}", slaveID) + " !");
                lvitem.ForeColor = System.Drawing.Color.Red;
                if (nicNode.m_listView_Msg != null)
                {
                    nicNode.m_listView_Msg.Items.Add(lvitem);
                    nicNode.m_listView_Msg.EnsureVisible(nicNode.m_listView_Msg.Items.Count - 1); // scroll the ListView to display latest info
                }

                return 0x30300001;
            }

            // Rename the index of this pdo. From now on, they will not show as "0x8000" anymore.
            m_index = m_pdo.index;
            // An empty name from the master leaves the label and name taken from the device
            // description.
            if (m_pdo.name != "")
            {
                this.m_xdoName = m_pdo.name;
                this.Text = m_pdo.name;
            }

            // Setting Attribute info which will be later added into Attribute Info tree node.
            // Fill the attribute info with placeholders.
            for (int atIdx = 0; atIdx < 12; atIdx++)
            {
                // Online there are no attributes, so 12 dash placeholders keep the same field
                // count the attribute view expects.
                m_AttributeInfo += "-";
            }

            // For readability, get the entry count first.
            m_entryCount = m_pdo.entry_count;
            m_pdoEntryNodeList = new ArrayList(); // initialise the extra PDO entry node list
            // create child nodes according to the number of entries in this PDO.
            for (uint k = 0; k < m_entryCount; k++)
            {
                // Each entry node is added to the tree before it is initialised, so its Parent
                // chain can be followed during OnlineInitPDOEntry.
                EtherCATNode_PDOEntry pdoEntryNode = new EtherCATNode_PDOEntry("Entry." + string.Format("{0:D}", k));
                pdoEntryNode.m_entryPos = k;

                Nodes.Add(pdoEntryNode); // add to the current node.
                State = pdoEntryNode.OnlineInitPDOEntry(); // This will initialise the PDO entry list.

                if (State != 0)
                {
                    ListViewItem lvitem = new ListViewItem("[Error] Failed to initialize PDO entry " + string.Format("{0:D}", k) + " of PDO" + string.Format("{0:X}", m_pdo.pdo_pos) + " of " + slaveNode.m_slaveName + " ! " + ErrorCode.APIErrorString(State, nicNode.m_hideTab));
                    lvitem.ForeColor = System.Drawing.Color.Red;
                    if (nicNode.m_listView_Msg != null)
                    {
                        nicNode.m_listView_Msg.Items.Add(lvitem);
                        nicNode.m_listView_Msg.EnsureVisible(nicNode.m_listView_Msg.Items.Count - 1); // scroll the ListView to display latest info
                    }

                    // A failing entry stops the loop, leaving the earlier entries and the failed
                    // one in the tree while the list holds only the earlier ones.
                    return 0x30300001;
                }
                else
                {
                    // Both branches set the same icon, so online Rx and Tx entries look the same.
                    if (m_pdoNodeType == PDONodeType.TxPdo)
                    {
                        pdoEntryNode.ImageIndex = 6;
                        pdoEntryNode.SelectedImageIndex = 6;
                    }
                    else
                    {
                        pdoEntryNode.ImageIndex = 6;
                        pdoEntryNode.SelectedImageIndex = 6;
                    }
                }

                m_pdoEntryNodeList.Add(pdoEntryNode); // add to the PDO entry node list
            }

            return 0;
        }
    }
}
