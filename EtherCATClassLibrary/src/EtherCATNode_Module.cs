using System;
using System.Collections;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
    /// <summary>
    ///     A slave module object from the ESI file.
    /// </summary>
    internal class EtherCATNode_Module : TreeNode
    {
        #region Module Basic Data
        /// <summary>
        ///     The module index in the slave.
        /// </summary>
        internal uint m_moduleIndex;

        /// <summary>
        ///     The module ident.
        /// </summary>
        internal uint m_moduleIdent;

        /// <summary>
        ///     The module group.
        /// </summary>
        internal uint m_moduleGroup;

        /// <summary>
        ///     The module class.
        /// </summary>
        internal string m_moduleClass;

        /// <summary>
        ///     The module name.
        /// </summary>
        internal string m_moduleName;

        /// <summary>
        ///     The module type.
        /// </summary>
        internal string m_moduleType;
        #endregion

        #region Module PDO Data
        /// <summary>
        ///     The rxPDO count.
        /// </summary>
        internal uint m_RxPdoCount;

        /// <summary>
        ///     The txPDO count.
        /// </summary>
        internal uint m_TxPdoCount;

        /// <summary>
        ///     The bit value of DO.
        /// </summary>
        internal BitArray m_DOdata;
        #endregion

        #region Submodule ModulePDONodeList
        /// <summary>
        ///     The submodule's rxpdo list.
        /// </summary>
        internal ArrayList m_RxPdoNodeList;

        /// <summary>
        ///     The submodule's txpdo list.
        /// </summary>
        internal ArrayList m_TxPdoNodeList;
        #endregion

        /// <summary>
        ///     Whether the DO bit is clicked. Used to check the changed DO in the focused module.
        /// </summary>
        internal BitArray DOIsClicked = new BitArray(32);

        #region DI/AI Mask/Invert Attribute
        /// <summary>
        ///     The DI invert bits.
        /// </summary>
        internal BitArray DIInvertIsClicked;

        /// <summary>
        ///     The ai input range.
        /// </summary>
        internal byte AIInputRange;

        /// <summary>
        ///     Whether the AI mask bit is clicked. Used to check the changed AI mask in the focused module.
        /// </summary>
        internal BitArray AIMaskIsClicked = new BitArray(8);

        /// <summary>
        ///     The channel range of each AO.
        /// </summary>
        internal byte[] AOOutputRange = new byte[4];

        /// <summary>
        ///     The channel range of each AI.
        /// </summary>
        internal byte[] AIPUHInputRange = new byte[8];
        #endregion

        /// <summary>
        ///     Generates the object of EtherCATNode_Module.
        /// </summary>
        internal EtherCATNode_Module()
        {
        }

        /// <summary>
        ///     Generates the object of EtherCATNode_Module.
        /// </summary>
        /// <param name="text">The name of the module node.</param>
        internal EtherCATNode_Module(string text)
        {
            Text = text;
            m_moduleType = text;
        }

        /// <summary>
        ///     Gets PDO entry from ESI file.
        /// </summary>
        /// <param name="slaveNode">The slave node in the tree.</param>
        /// <param name="i">The module index.</param>
        /// <param name="moduleIndex">The module index at the 7000/8000 area on interface</param>
        internal void InitPDO(EtherCATNode_Slave slaveNode, uint i, uint moduleIndex)
        {
            m_RxPdoNodeList = new ArrayList();
            m_RxPdoCount = Convert.ToUInt32(slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo.Length);
            for (uint j = 0; j < m_RxPdoCount; j++)
            {
                EtherCATNode_ModulePDO rxPdoNode = new EtherCATNode_ModulePDO();
                rxPdoNode.m_pdoNodeType = EtherCATNode_ModulePDO.PDONodeType.RxPdo;
                // InitRxPDO must run before the tally below, because it sums the entry bit lengths
                // into m_bitLength and sets m_pdoSMNum.
                rxPdoNode.InitRxPDO(slaveNode, i, j, moduleIndex);
                rxPdoNode.Text = rxPdoNode.m_xdoName;
                rxPdoNode.ImageIndex = 4;
                rxPdoNode.SelectedImageIndex = 4;
                Nodes.Add(rxPdoNode);
                m_RxPdoNodeList.Add(rxPdoNode);
                // The sync manager is tallied only when the slave's list already has a slot for
                // this PDO's SM number. PDOs pointing at a missing SM still appear in the tree but
                // add nothing to any SM.
                if (slaveNode.m_SyncMList != null && slaveNode.m_SyncMList.Count >= Convert.ToInt32(rxPdoNode.m_pdoSMNum) + 1)
                {
                    drabetix.aec_sync_t pdoSM = (drabetix.aec_sync_t)(slaveNode.m_SyncMList[Convert.ToInt32(rxPdoNode.m_pdoSMNum)]);
                    pdoSM.pdo_count = (byte)(pdoSM.pdo_count + 1);
                    // default_size counts whole bytes, rounded up: a 12-bit PDO adds 2 bytes and a
                    // 4-bit PDO adds 1. pdo_count is a byte, so it wraps after 255 PDOs on one SM.
                    pdoSM.default_size += (ushort)((rxPdoNode.m_bitLength + 7) / 8);
                    // The element is read out of the ArrayList and then stored back. This keeps
                    // the list in step when aec_sync_t is a value type.
                    slaveNode.m_SyncMList[Convert.ToInt32(rxPdoNode.m_pdoSMNum)] = pdoSM;
                }
            }

            m_TxPdoNodeList = new ArrayList();
            m_TxPdoCount = Convert.ToUInt32(slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo.Length);
            for (uint j = 0; j < m_TxPdoCount; j++)
            {
                EtherCATNode_ModulePDO txPdoNode = new EtherCATNode_ModulePDO();
                txPdoNode.m_xdoNum = j;
                txPdoNode.m_pdoNodeType = EtherCATNode_ModulePDO.PDONodeType.TxPdo;
                // InitTxPDO must run before the tally below, because it fills m_bitLength and
                // m_pdoSMNum.
                txPdoNode.InitTxPDO(slaveNode, i, j, moduleIndex);
                txPdoNode.Text = txPdoNode.m_xdoName;
                txPdoNode.ImageIndex = 3;
                txPdoNode.SelectedImageIndex = 3;
                Nodes.Add(txPdoNode);
                m_TxPdoNodeList.Add(txPdoNode);
                if (slaveNode.m_SyncMList != null && slaveNode.m_SyncMList.Count >= Convert.ToInt32(txPdoNode.m_pdoSMNum) + 1)
                {
                    drabetix.aec_sync_t pdoSM = (drabetix.aec_sync_t)(slaveNode.m_SyncMList[Convert.ToInt32(txPdoNode.m_pdoSMNum)]);
                    pdoSM.pdo_count = (byte)(pdoSM.pdo_count + 1);
                    pdoSM.default_size += (ushort)((txPdoNode.m_bitLength + 7) / 8);
                    slaveNode.m_SyncMList[Convert.ToInt32(txPdoNode.m_pdoSMNum)] = pdoSM;
                }
            }
        }
    }

    /// <summary>
    ///     A slave module's RxPDO/TxPDO object from the ESI file.
    /// </summary>
    internal class EtherCATNode_ModulePDO : TreeNode
    {
        #region PDO Basic Data
        /// <summary>
        ///     The number in PDO list of the module.
        /// </summary>
        internal uint m_xdoNum;

        /// <summary>
        ///     The PDO name from ESI.
        /// </summary>
        internal string m_xdoName;
              
        /// <summary>
        ///     The PDO index.
        /// </summary>
        internal uint m_index;

        /// <summary>
        ///     The PDO bit length.
        /// </summary>
        internal uint m_bitLength;

        /// <summary>
        ///     The PDO entry count.
        /// </summary>
        internal uint m_entryCount;

        /// <summary>
        ///     The PDO's SM number.
        /// </summary>
        internal uint m_pdoSMNum;

        /// <summary>
        ///     The control byte in SM.
        /// </summary>
        internal byte m_controlByte;
        #endregion

        /// <summary>
        ///     0 represents RxPDO; 1 represents TxPDO.
        /// </summary>
        internal enum PDONodeType
        {
            RxPdo,
            TxPdo
        }

        /// <summary>
        ///     The node type is RxPDO or TxPDO
        /// </summary>
        internal PDONodeType m_pdoNodeType;

        /// <summary>
        ///     The list that includes all the entries in this PDO.
        /// </summary>
        internal ArrayList m_pdoEntryNodeList;

        public string m_AttributeInfo;

        /// <summary>
        ///     Generates the object of EtherCATNode_ModulePDO.
        /// </summary>
        internal EtherCATNode_ModulePDO()
        {
        }

        /// <summary>
        ///     Generates the object of EtherCATNode_ModulePDO.
        /// </summary>
        /// <param name="text">the name of the PDO which includes the entries.</param>
        internal EtherCATNode_ModulePDO(string text)
        {
            Text = text;
            m_xdoName = text;
        }

        /// <summary>
        ///     Gets RxPDO from ESI file.
        /// </summary>
        /// <param name="slaveNode">The slave node in the tree.</param>
        /// <param name="i">The module index.</param>
        /// <param name="j">The RxPDO index.</param>
        /// <param name="moduleIndex">The module index at the 7000/8000 area on interface</param>
        internal void InitRxPDO(EtherCATNode_Slave slaveNode, uint i, uint j, uint moduleIndex)
        {
            string value = slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Content.Name, "Index")];
            if (value.StartsWith("#x"))
                value = value.Substring(2);
            // The ESI gives the module's base PDO index, and each later module slot shifts it by
            // one. For example "#x1600" with moduleIndex 3 gives 0x1602, while moduleIndex 1
            // leaves it at 0x1600. moduleIndex is expected to start at 1.
            m_index = (uint)Convert.ToInt32(value, 16) + moduleIndex - 1u;

            for (int k = 0; k < slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Name.Length; k++)
            {
                m_xdoName += slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Name[k].Title;
            }
            for (int k = 0; k < slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Attributes.Name.Length; k++)
            {
                if (slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Attributes.Name[k].Equals("Sm"))
                {
                    // When there is no "Sm" attribute, m_pdoSMNum stays 0, and the PDO is tallied
                    // against SM 0.
                    m_pdoSMNum = Convert.ToUInt32(slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Attributes.Value[k]);
                }
                if (slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Attributes.Value[k] != null)
                {
                    // Builds a "-"-joined string of every attribute value, with a trailing "-". A
                    // null value leaves its field empty, so the values "2" and null give "2--".
                    m_AttributeInfo += slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Attributes.Value[k] + "-";
                }
                else
                {
                    m_AttributeInfo += "-";
                }
            }

            m_entryCount = Convert.ToUInt32(slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Entry.Length);
            // A PDO with no entries keeps m_pdoEntryNodeList null and m_bitLength 0.
            if (m_entryCount > 0)
            {
                m_pdoEntryNodeList = new ArrayList();
                for (uint k = 0; k < m_entryCount; k++)
                {
                    EtherCATNode_ModulePDOEntry entryNode = new EtherCATNode_ModulePDOEntry();
                    entryNode.m_nicIndex = slaveNode.m_nicIndex;
                    entryNode.m_alias = slaveNode.m_alias;
                    entryNode.m_position = slaveNode.m_position;
                    entryNode.m_entryPos = k;
                    entryNode.InitRxPDOEntry(slaveNode, i, j, k, moduleIndex);
                    // The PDO's bit length is the sum of its entries' bit lengths, and it includes
                    // padding entries.
                    m_bitLength += entryNode.m_bitLength;
                    entryNode.Text = entryNode.m_entryName;
                    entryNode.ImageIndex = 4;
                    entryNode.SelectedImageIndex = 4;
                    Nodes.Add(entryNode);
                    m_pdoEntryNodeList.Add(entryNode);
                }
            }
        }

        /// <summary>
        ///     Gets TxPDO from ESI file.
        /// </summary>
        /// <param name="slaveNode">The slave node in the tree.</param>
        /// <param name="i">The module index.</param>
        /// <param name="j">The TxPDO index.</param>
        /// <param name="moduleIndex">The module index at the 7000/8000 area on interface</param>
        internal void InitTxPDO(EtherCATNode_Slave slaveNode, uint i, uint j, uint moduleIndex)
        {
            string value = slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Content.Name, "Index")];
            if (value.StartsWith("#x"))
                value = value.Substring(2);
            m_index = (uint)Convert.ToInt32(value, 16) + moduleIndex - 1u;

            for (int k = 0; k < slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Name.Length; k++)
            {
                m_xdoName += slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Name[k].Title;
            }
            for (int k = 0; k < slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Attributes.Name.Length; k++)
            {
                if (slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Attributes.Name[k].Equals("Sm"))
                {
                    m_pdoSMNum = Convert.ToUInt32(slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Attributes.Value[k]);
                }
                if (slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Attributes.Value[k] != null)
                {
                    m_AttributeInfo += slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Attributes.Value[k] + "-";
                }
                else
                {
                    m_AttributeInfo += "-";
                }
            }

            m_entryCount = Convert.ToUInt32(slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Entry.Length);
            if (m_entryCount > 0)
            {
                m_pdoEntryNodeList = new ArrayList();
                for (uint k = 0; k < m_entryCount; k++)
                {
                    EtherCATNode_ModulePDOEntry entryNode = new EtherCATNode_ModulePDOEntry();
                    entryNode.m_nicIndex = slaveNode.m_nicIndex;
                    entryNode.m_alias = slaveNode.m_alias;
                    entryNode.m_position = slaveNode.m_position;
                    entryNode.m_entryPos = k;
                    entryNode.InitTxPDOEntry(slaveNode, i, j, k, moduleIndex);
                    m_bitLength += entryNode.m_bitLength;
                    entryNode.Text = entryNode.m_entryName;
                    entryNode.ImageIndex = 3;
                    entryNode.SelectedImageIndex = 3;
                    Nodes.Add(entryNode);
                    m_pdoEntryNodeList.Add(entryNode);
                }
            }
        }
    }

    /// <summary>
    ///     A slave module's RxPDO/TxPDO entry object from the ESI file.(Channel tree node in slave module) .
    /// </summary>
    internal class EtherCATNode_ModulePDOEntry : TreeNode
    {
        #region PDO Entry Basic Data
        /// <summary>
        ///     The number in PDO list of the module.
        /// </summary>
        internal uint m_entryPos;

        /// <summary>
        ///     The name of entry.
        /// </summary>
        internal string m_entryName;

        /// <summary>
        ///     The data type of entry.
        /// </summary>
        internal string m_entryType;

        /// <summary>
        ///     The comment of the PDOEntry of the MODULE.
        /// </summary>
        internal string m_comment;

        /// <summary>
        ///     The entry index.
        /// </summary>
        internal uint m_index;

        /// <summary>
        ///     The length of entry.
        /// </summary>
        internal uint m_bitLength;

        /// <summary>
        ///     The subindex of entry.
        /// </summary>
        internal int m_subIndex = -1;
        #endregion

        #region Entry Read/Write Value
        /// <summary>
        ///     The current value of entry. It should be updated at first.
        /// </summary>
        internal string m_value;

        /// <summary>
        ///     Nic index.
        /// </summary>
        internal uint m_nicIndex;

        /// <summary>
        ///     Alias address of slave.
        /// </summary>
        internal ushort m_alias;

        /// <summary>
        ///     Position address of slave.
        /// </summary>
        internal ushort m_position;
        #endregion

        #region For Control Panel Trace & Trend
        /// <summary>
        ///     Stepsize
        /// </summary>
        internal int m_stepSize = 40;

        /// <summary>
        ///     Trend Unit.
        /// </summary>
        internal string m_trendUnit = "";

        /// <summary>
        ///     The timer interval.
        /// </summary>
        internal int m_timerInterval = 100;

        /// <summary>
        ///     Trend max value.
        /// </summary>
        internal float m_maximumY;

        /// <summary>
        ///     Trend min value.
        /// </summary>
        internal float m_minimumY;

        /// <summary>
        ///     Trend diagram display type.
        ///     0 for line graph. 1 for histogram.
        /// </summary>
        internal int m_lineMode;
        #endregion

        /// <summary>
        ///     Generates the object of EtherCATNode_ModulePDOEntry.
        /// </summary>
        internal EtherCATNode_ModulePDOEntry()
        {
        }

        #region Read Entry From ESI

        /// <summary>
        ///     Gets RxPDO Entry information from ESI file.
        /// </summary>
        /// <param name="slaveNode">The slave node in the tree.</param>
        /// <param name="i">The module index.</param>
        /// <param name="j">The RxPDO/TxPDO index.</param>
        /// <param name="k">The PDO entry index.</param>
        /// <param name="moduleIndex">The module index at the 7000/8000 area on interface</param>
        internal void InitRxPDOEntry(EtherCATNode_Slave slaveNode, uint i, uint j, uint k, uint moduleIndex)
        {
            string value = slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Entry[k].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Entry[k].Content.Name, "Index")];
            if (value.StartsWith("#x"))
                value = value.Substring(2);
            // Entry indexes move by 16 per module slot, unlike the PDO index, which moves by 1.
            // For example "#x7000" with moduleIndex 3 gives 0x7000 + 2 * 16 = 0x7020. moduleIndex
            // is expected to start at 1.
            m_index = (uint)Convert.ToInt32(value, 16) + (moduleIndex - 1) * 16;


            value = slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Entry[k].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Entry[k].Content.Name, "SubIndex")];
            if (value.StartsWith("#x") || value.StartsWith("0x"))
            {
                m_subIndex = Convert.ToInt32(value.Substring(2), 16);
            }
            else
            {
                // A SubIndex without a prefix is still parsed as hex, so "10" becomes 16.
                m_subIndex = Convert.ToInt32(value, 16);
            }

            m_bitLength = Convert.ToUInt32(slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Entry[k].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Entry[k].Content.Name, "BitLen")]);
            for (int l = 0; l < slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Entry[k].Name.Length; l++)
            {
                m_entryName += slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Entry[k].Name[l].Title;
            }

            if (Array.IndexOf(slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Entry[k].Content.Name, "DataType") != -1)
            {
                m_entryType = slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Entry[k].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Entry[k].Content.Name, "DataType")];
                // Only these integer type names get a suffix appended, taken from the second
                // column of the first matching DataTypeList row. Other types, such as BOOL, FLOAT
                // or STRING, keep the ESI name unchanged.
                if (m_entryType.Equals("SINT") || m_entryType.Equals("USINT") || m_entryType.Equals("INT") || m_entryType.Equals("UINT") || m_entryType.Equals("UDINT") || m_entryType.Equals("DINT"))
                {
                    for (int m = 0; m < slaveNode.DataTypeList.Count; m++)
                    {
                        if (slaveNode.DataTypeList[m][0].Equals(m_entryType))
                        {
                            m_entryType += slaveNode.DataTypeList[m][1];
                            break;
                        }
                    }
                }
            }

            if (Array.IndexOf(slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Entry[k].Content.Name, "Comment") != -1)
            {
                m_comment = slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Entry[k].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATModule.Modules.Module[i].RxPdo[j].Entry[k].Content.Name, "Comment")];
            }
        }

        /// <summary>
        ///     Gets TxPDO Entry information from ESI file.
        /// </summary>
        /// <param name="slaveNode">The slave node in the tree.</param>
        /// <param name="i">The module index.</param>
        /// <param name="j">The RxPDO/TxPDO index.</param>
        /// <param name="k">The PDO entry index.</param>
        /// <param name="moduleIndex">The module index at the 7000/8000 area on interface</param>
        internal void InitTxPDOEntry(EtherCATNode_Slave slaveNode, uint i, uint j, uint k, uint moduleIndex)
        {
            string value = slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Entry[k].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Entry[k].Content.Name, "Index")];
            if (value.StartsWith("#x"))
                value = value.Substring(2);
            // Uses the same 16-per-slot offset as RxPDO entries: "#x6000" with moduleIndex 2 gives
            // 0x6010.
            m_index = (uint)Convert.ToInt32(value, 16) + (moduleIndex - 1) * 16;

            value = slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Entry[k].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Entry[k].Content.Name, "SubIndex")];
            if (value.StartsWith("#x") || value.StartsWith("0x"))
            {
                m_subIndex = Convert.ToInt32(value.Substring(2), 16);
            }
            else
            {
                // A SubIndex without a prefix is still parsed as hex, so "10" becomes 16.
                m_subIndex = Convert.ToInt32(value, 16);
            }

            m_bitLength = Convert.ToUInt32(slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Entry[k].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Entry[k].Content.Name, "BitLen")]);
            for (int l = 0; l < slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Entry[k].Name.Length; l++)
            {
                m_entryName += slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Entry[k].Name[l].Title;
            }

            if (Array.IndexOf(slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Entry[k].Content.Name, "DataType") != -1)
            {
                m_entryType = slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Entry[k].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Entry[k].Content.Name, "DataType")];
                if (m_entryType.Equals("SINT") || m_entryType.Equals("USINT") || m_entryType.Equals("INT") || m_entryType.Equals("UINT") || m_entryType.Equals("UDINT") || m_entryType.Equals("DINT"))
                {
                    for (int m = 0; m < slaveNode.DataTypeList.Count; m++)
                    {
                        if (slaveNode.DataTypeList[m][0].Equals(m_entryType))
                        {
                            m_entryType += slaveNode.DataTypeList[m][1];
                            break;
                        }
                    }
                }
                // Only TxPDO entries with a DataType get a trend range. RxPDO entries, and entries
                // without a DataType, keep 0..0.
                InitTrendScaleY(m_entryType);
            }

            if (Array.IndexOf(slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Entry[k].Content.Name, "Comment") != -1)
            {
                m_comment = slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Entry[k].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATModule.Modules.Module[i].TxPdo[j].Entry[k].Content.Name, "Comment")];
            }
        }
        #endregion

        #region Init Scale Y On Control Panel
        /// <summary>
        ///     Inits the trend scale y on the trend control of the entry's menu.
        /// </summary>
        internal void InitTrendScaleY(string entryType)
        {
            // The names matched here are the suffixed forms built from DataTypeList, such as
            // "INT16". Any name not listed leaves the existing min/max unchanged.
            if (entryType == "BOOL")
            {
                m_minimumY = 0;
                m_maximumY = 2;
            }
            else if (entryType == "INT8" || entryType == "SINT8")
            {
                m_minimumY = -128;
                m_maximumY = 127;
            }
            else if (entryType == "UINT8" || entryType == "USINT8")
            {
                m_minimumY = 0;
                m_maximumY = 255;
            }
            else if (entryType == "INT16")
            {
                m_minimumY = -32768;
                m_maximumY = 32767;
            }
            else if (entryType == "UINT16")
            {
                m_minimumY = 0;
                m_maximumY = 65535;
            }
            else if (entryType == "INT32" || entryType == "DINT32")
            {
                // The float bounds round the 32-bit and 64-bit integer limits, so they are
                // approximate range ends.
                m_minimumY = (float)-2.1474836E+9;
                m_maximumY = (float)2.1474836E+9;
            }
            else if (entryType == "UINT32" || entryType == "UDINT32")
            {
                m_minimumY = 0;
                m_maximumY = (float)4.2949673E+9;
            }
            else if (entryType == "FLOAT")
            {
                // FLOAT and DOUBLE get a fixed -100..100 span rather than their type limits.
                m_minimumY = -100;
                m_maximumY = 100;
            }
            else if (entryType == "INT64")
            {
                m_minimumY = (float)-9.223372E+18;
                m_maximumY = (float)9.223372E+18;
            }
            else if (entryType == "UINT64")
            {
                m_minimumY = 0;
                m_maximumY = (float)1.8446744E+19;
            }
            else if (entryType == "DOUBLE")
            {
                m_minimumY = -100;
                m_maximumY = 100;
            }
        }
        #endregion

        #region Read/Write Current Entry Value From Slave

        /// <summary>
        ///     Read the byte array and turn it to the correct string (according to the entry's basic data).
        /// </summary>
        /// <param name="pdata">The pointer of the returned value.</param>
        /// <param name="datatype">The data type of the entry.</param>
        /// <returns>A string format value of the entry.</returns>
        internal string GetReturnValueString(IntPtr pdata, string datatype)
        {
            try
            {
                byte[] tempData;

                // String length comes from the entry's bit length, and the bytes are decoded with
                // the system's default ANSI code page.
                if (datatype.StartsWith("STRING"))
                {
                    tempData = new byte[m_bitLength / 8];
                    System.Runtime.InteropServices.Marshal.Copy(pdata, tempData, 0, tempData.Length);
                    return System.Text.Encoding.Default.GetString(tempData, 0, tempData.Length);
                }
                else
                {
                    // A 1-bit entry is decoded only when its type starts with BOOL. Other sizes or
                    // type names that no branch handles fall through and return null.
                    if (1 == m_bitLength)
                    {
                        if (datatype.StartsWith("BOOL"))
                        {
                            byte value = System.Runtime.InteropServices.Marshal.ReadByte(pdata);
                            if (value > 0)
                                return "true";
                            else
                                return "false";
                        }
                    }
                    else if (m_bitLength % 8 == 0)
                    {
                        if (m_bitLength / 8 == 1)
                        {
                            // The signed checks rely on prefixes. "UINT" and "USINT" do not start
                            // with "INT" or "SINT", so unsigned types always reach the else
                            // branch.
                            if (datatype.StartsWith("INT") || datatype.StartsWith("SINT"))
                            {
                                tempData = new byte[1];
                                System.Runtime.InteropServices.Marshal.Copy(pdata, tempData, 0, 1);
                                return unchecked((sbyte)tempData[0]).ToString();
                            }
                            else if (datatype.StartsWith("UINT") || datatype.StartsWith("USINT"))
                            {
                                return System.Runtime.InteropServices.Marshal.ReadByte(pdata).ToString();
                            }
                        }
                        else if (m_bitLength / 8 == 2)
                        {
                            if (datatype.StartsWith("INT"))
                            {
                                return System.Runtime.InteropServices.Marshal.ReadInt16(pdata).ToString();
                            }
                            else if (datatype.StartsWith("UINT"))
                            {
                                tempData = new byte[2];
                                System.Runtime.InteropServices.Marshal.Copy(pdata, tempData, 0, 2);
                                return BitConverter.ToUInt16(tempData, 0).ToString();
                            }
                        }
                        else if (m_bitLength / 8 == 4)
                        {
                            if (datatype.StartsWith("INT") || datatype.StartsWith("DINT"))
                            {
                                return System.Runtime.InteropServices.Marshal.ReadInt32(pdata).ToString();
                            }
                            else if (datatype.StartsWith("UINT") || datatype.StartsWith("UDINT"))
                            {
                                tempData = new byte[4];
                                System.Runtime.InteropServices.Marshal.Copy(pdata, tempData, 0, 4);
                                return BitConverter.ToUInt32(tempData, 0).ToString();
                            }
                            else if (datatype.StartsWith("FLOAT"))
                            {
                                tempData = new byte[4];
                                System.Runtime.InteropServices.Marshal.Copy(pdata, tempData, 0, 4);
                                return BitConverter.ToSingle(tempData, 0).ToString();
                            }
                        }
                        else if (m_bitLength / 8 > 4)
                        {
                            if (datatype.StartsWith("INT"))
                            {
                                return System.Runtime.InteropServices.Marshal.ReadInt64(pdata).ToString();
                            }
                            else if (datatype.StartsWith("UINT"))
                            {
                                tempData = new byte[8];
                                System.Runtime.InteropServices.Marshal.Copy(pdata, tempData, 0, 8);
                                return BitConverter.ToUInt64(tempData, 0).ToString();
                            }
                            else if (datatype.StartsWith("DOUBLE"))
                            {
                                tempData = new byte[8];
                                System.Runtime.InteropServices.Marshal.Copy(pdata, tempData, 0, 8);
                                return BitConverter.ToDouble(tempData, 0).ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return null;
        }

        /// <summary>
        ///     Reads the current value of the entry.
        /// </summary>
        internal string ReadValue()
        {
            // The entry must sit exactly four levels under the NIC node (entry, PDO, module,
            // slave, NIC). Otherwise these casts yield null.
            EtherCATNode_NIC nicNode = this.Parent.Parent.Parent.Parent as EtherCATNode_NIC;
            EtherCATNode_Slave slaveNode = this.Parent.Parent.Parent as EtherCATNode_Slave;
            uint nicIndex = nicNode.m_nicIndex;

            drabetix.aec_pdo_data_t[] pdoData = new drabetix.aec_pdo_data_t[1];
            pdoData[0] = new drabetix.aec_pdo_data_t();

            m_value = "";
            byte[] tempValue;
            // Entries narrower than a byte still get a 1-byte buffer, so the driver always has
            // somewhere to write.
            if (m_bitLength > 7)
                tempValue = new byte[m_bitLength / 8];
            else
                tempValue = new byte[1];

            pdoData[0].pValue = IntPtr.Zero;
            pdoData[0].pValue = System.Runtime.InteropServices.Marshal.AllocHGlobal(tempValue.Length);
            uint temp;
            if (m_bitLength < 8) temp = 8;
            else temp = m_bitLength;
            // DataLen is the size in whole bytes, rounded down, with a minimum of 1. For example,
            // 12 bits gives 1 byte and 32 bits gives 4 bytes.
            pdoData[0].DataLen = temp >> 3;
            pdoData[0].Index = (ushort)m_index;
            pdoData[0].SubIndex = (byte)m_subIndex;

            uint result;
            byte errorcount = 0;
            // Tries once and retries while the call fails, 10 ms apart, for at most 11 failed
            // attempts (about 110 ms of waiting).
            do
            {
                result = drabetix.aec_GetPDOData(nicIndex, slaveNode.m_alias, slaveNode.m_position, pdoData, 1);
                if (result != 0)
                {
                    errorcount++;
                    System.Threading.Thread.Sleep(10);
                }
            } while (result != 0 && errorcount < 11);

            ListViewItem item = null;
            // The unmanaged buffer is freed on each of the three return paths. A new exit must
            // free it too.
            if (result != 0)
            {
                item = new ListViewItem("[Error] Failed to read value! " + ErrorCode.APIErrorString(result, nicNode.m_hideTab));
                item.ForeColor = System.Drawing.Color.Red;
                if (nicNode.m_listView_Msg != null)
                {
                    nicNode.m_listView_Msg.Items.Add(item);
                    nicNode.m_listView_Msg.EnsureVisible(nicNode.m_listView_Msg.Items.Count - 1);
                }
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pdoData[0].pValue);       // For return
                pdoData[0].pValue = System.IntPtr.Zero;
                return null;
            }

            try
            {
                // A decoding failure is reported in the message list and returns null, rather than
                // propagating.
                m_value = GetReturnValueString(pdoData[0].pValue, m_entryType);
            }
            catch
            {
                item = new ListViewItem("[Error] Failed to read value! Check object parameters!");
                item.ForeColor = System.Drawing.Color.Red;
                if (nicNode.m_listView_Msg != null)
                {
                    nicNode.m_listView_Msg.Items.Add(item);
                    nicNode.m_listView_Msg.EnsureVisible(nicNode.m_listView_Msg.Items.Count - 1);
                }
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pdoData[0].pValue);       // For return
                pdoData[0].pValue = System.IntPtr.Zero;
                return null;
            }

            System.Runtime.InteropServices.Marshal.FreeHGlobal(pdoData[0].pValue);       // For return
            pdoData[0].pValue = System.IntPtr.Zero;
            return m_value;
        }

        /// <summary>
        ///     Turn strng to the byte array according to the entry's data type.
        /// </summary>
        /// <param name="str">A string format input value.</param>
        /// <param name="datatype">The entry's data type.</param>
        /// <returns>Returns the input value by a byte array.</returns>
        internal byte[] GetWriteValue(string str, string datatype)
        {
            try
            {
                byte[] bytes;
                if (datatype.StartsWith("STRING"))
                {
                    bytes = new byte[m_bitLength / 8];
                    // The encoded string length decides the byte count, not the entry's bit
                    // length.
                    bytes = System.Text.Encoding.Default.GetBytes(str);
                    return bytes;
                }
                else
                {
                    if (1 == m_bitLength)
                    {
                        bytes = new byte[1];
                        if (datatype.StartsWith("BOOL"))
                        {
                            // A BOOL accepts decimal or "0x" hex text, and any nonzero value is
                            // normalised to 1.
                            if (str.StartsWith("0x"))
                                bytes[0] = Convert.ToByte(str.Remove(0, 2), 16);
                            else
                                bytes[0] = Convert.ToByte(str);
                            if (bytes[0] > 0) bytes[0] = 1;    // For PLC.
                            else bytes[0] = 0;
                        }
                        return bytes;
                    }
                    else if (m_bitLength % 8 == 0)
                    {
                        if (m_bitLength / 8 == 1)
                        {
                            bytes = new byte[1];
                            // If the type name matches neither signed nor unsigned, the
                            // preallocated zeroed buffer of the entry's size is returned.
                            if (datatype.StartsWith("INT") || datatype.StartsWith("SINT"))
                            {
                                if (str.StartsWith("0x"))
                                    bytes[0] = unchecked((byte)Convert.ToSByte(str.Remove(0, 2), 16));
                                else
                                    bytes[0] = unchecked((byte)Convert.ToSByte(str));
                            }
                            if (datatype.StartsWith("UINT") || datatype.StartsWith("USINT"))
                            {
                                if (str.StartsWith("0x"))
                                    bytes[0] = Convert.ToByte(str.Remove(0, 2), 16);
                                else
                                    bytes[0] = Convert.ToByte(str);
                            }
                            return bytes;
                        }
                        else if (m_bitLength / 8 == 2)
                        {
                            bytes = new byte[2];
                            if (datatype.StartsWith("INT"))
                            {
                                if (str.StartsWith("0x"))
                                    bytes = BitConverter.GetBytes(Convert.ToInt16(str.Remove(0, 2), 16));
                                else
                                    bytes = BitConverter.GetBytes(Convert.ToInt16(str));
                            }
                            if (datatype.StartsWith("UINT"))
                            {
                                if (str.StartsWith("0x"))
                                    bytes = BitConverter.GetBytes(Convert.ToUInt16(str.Remove(0, 2), 16));
                                else
                                    bytes = BitConverter.GetBytes(Convert.ToUInt16(str));

                            }
                            return bytes;
                        }
                        else if (m_bitLength / 8 == 4)
                        {
                            bytes = new byte[4];
                            if (datatype.StartsWith("INT") || datatype.StartsWith("DINT"))
                            {
                                if (str.StartsWith("0x"))
                                    bytes = BitConverter.GetBytes(Convert.ToInt32(str.Remove(0, 2), 16));
                                else
                                    bytes = BitConverter.GetBytes(Convert.ToInt32(str));
                            }
                            if (datatype.StartsWith("UINT") || datatype.StartsWith("UDINT"))
                            {
                                if (str.StartsWith("0x"))
                                    bytes = BitConverter.GetBytes(Convert.ToUInt32(str.Remove(0, 2), 16));
                                else
                                    bytes = BitConverter.GetBytes(Convert.ToUInt32(str));
                            }
                            if (datatype.StartsWith("FLOAT"))
                            {
                                // Hex text is not accepted for floating types. Null is returned,
                                // which WriteValue reports as an input error.
                                if (str.StartsWith("0x"))
                                    return null;
                                bytes = BitConverter.GetBytes(Convert.ToSingle(str));
                            }
                            return bytes;
                        }
                        else if (m_bitLength / 8 > 4)
                        {
                            // Wide entries accept only INT64, UINT64 and DOUBLE. Any other type
                            // returns a zeroed buffer of m_bitLength / 8 bytes.
                            bytes = new byte[m_bitLength / 8];
                            if (datatype.StartsWith("INT64"))
                            {
                                if (str.StartsWith("0x"))
                                    bytes = BitConverter.GetBytes(Convert.ToInt64(str.Remove(0, 2), 16));
                                else
                                    bytes = BitConverter.GetBytes(Convert.ToInt64(str));
                            }
                            if (datatype.StartsWith("UINT64"))
                            {
                                if (str.StartsWith("0x"))
                                    bytes = BitConverter.GetBytes(Convert.ToUInt64(str.Remove(0, 2), 16));
                                else
                                    bytes = BitConverter.GetBytes(Convert.ToUInt64(str));
                            }
                            if (datatype.StartsWith("DOUBLE"))
                            {
                                if (str.StartsWith("0x"))
                                    return null;
                                bytes = BitConverter.GetBytes(Convert.ToDouble(str));
                            }
                            return bytes;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return null;
        }

        /// <summary>
        ///     Writes the value to the slave.
        /// </summary>
        /// <param name="ValueText">A string format input value.</param>
        /// <returns>The result of write value function.</returns>
        internal uint WriteValue(string ValueText)
        {
            drabetix.aec_pdo_data_t[] pdoData = new drabetix.aec_pdo_data_t[1];
            pdoData[0] = new drabetix.aec_pdo_data_t();

            byte[] inputValue;
            try
            {
                inputValue = GetWriteValue(ValueText, m_entryType);
            }
            catch
            {
                // Parse exceptions are swallowed here with no message shown. Only a null result
                // shows the dialog.
                return 0;
            }
            if (inputValue == null)
            {
                MessageBox.Show("Input Value error!", "Error",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }

            pdoData[0].pValue = IntPtr.Zero;
            if (inputValue.Length < (int)(m_bitLength >> 3))
                Array.Resize(ref inputValue, (int)(m_bitLength >> 3));
            pdoData[0].pValue = System.Runtime.InteropServices.Marshal.AllocHGlobal(inputValue.Length);
            System.Runtime.InteropServices.Marshal.Copy(inputValue, 0, pdoData[0].pValue, inputValue.Length);
            // DataLen is the field length in bytes, at least 1 for a sub-byte entry.
            pdoData[0].DataLen = Math.Max(1u, m_bitLength >> 3);
            pdoData[0].Index = (ushort)m_index;
            pdoData[0].SubIndex = (byte)m_subIndex;

            byte errorcount = 0;
            uint result;
            do
            {
                // Addresses the slave through the NIC index, alias and position copied in when the
                // entry was built, not through the tree parents.
                result = drabetix.aec_SetPDOData(m_nicIndex, m_alias, m_position, pdoData, 1);
                if (result != 0)
                {
                    errorcount++;
                    System.Threading.Thread.Sleep(10);
                }
            } while (result != 0 && errorcount < 11);

            System.Runtime.InteropServices.Marshal.FreeHGlobal(pdoData[0].pValue);       // For return
            pdoData[0].pValue = System.IntPtr.Zero;
            if (result != 0)
                return 0;
            return 1;
        }

        /// <summary>
        ///     Uploads the SDO.
        /// </summary>
        internal string SdoUpload()
        {
            uint result = 0;

            IntPtr tempDataBuffer = new IntPtr();
            uint abortcode = 0;
            try
            {
                byte errorcount = 0;
                uint size = m_bitLength >> 3;
                if (size == 0)
                    size = 1;
                tempDataBuffer = System.Runtime.InteropServices.Marshal.AllocHGlobal((int)size);
                do
                {
                    // size is passed by ref and the call can overwrite it, so it is reset to the
                    // entry's byte size, at least 1, before each attempt.
                    size = m_bitLength >> 3;
                    if (size == 0)
                        size = 1;
                    result = drabetix.aec_GetSDOData(m_nicIndex, m_alias, m_position, (ushort)m_index, (byte)m_subIndex, ref size, ref abortcode, tempDataBuffer);
                    if (result != 0)
                    {
                        errorcount++;
                        System.Threading.Thread.Sleep(10);
                    }
                } while (result != 0 && errorcount < 11);
            }
            catch (Exception e)
            {
                throw e;
            }

            // The value is decoded only when the slave reports no abort code. Otherwise m_value
            // keeps whatever it held before.
            if (abortcode == 0)
            {
                m_value = GetReturnValueString(tempDataBuffer, m_entryType);
            }

            System.Runtime.InteropServices.Marshal.FreeHGlobal(tempDataBuffer);       // For return
            tempDataBuffer = System.IntPtr.Zero;
            // The buffer is freed before this check, so it is released whether the upload
            // succeeded or not.
            if (result != 0)
            {
                return null;
            }

            return m_value;
        }
        #endregion
    }

    /// <summary>
    ///     The object of DMC configuration file.
    /// </summary>
    internal class EtherCATNode_XDO : TreeNode
    {
        #region DMC Configuration Basic Data
        /// <summary>
        ///     The number in PDO list of the module in DMC configuration file.
        /// </summary>
        internal uint m_xdoNum;

        /// <summary>
        ///     The PDO name of the module in DMC configuration file.
        /// </summary>
        public string m_xdoName;

        /// <summary>
        ///     The PD type of the module in DMC configuration file.
        /// </summary>
        public string m_xdoType;

        /// <summary>
        ///     The PDO value type of the module in DMC configuration file.
        /// </summary>
        public string m_xdoValueType;

        /// <summary>
        ///     The PDO value of the module in DMC configuration file.
        /// </summary>
        public string m_xdoValue;

        /// <summary>
        ///     Thr PDO flag of the module in DMC configuration file.
        /// </summary>
        public string m_xdoFlag;

        /// <summary>
        ///     The PDO index of the module in DMC configuration file.
        /// </summary>
        public uint m_index;

        /// <summary>
        ///     The entry bit length of the module in DMC configuration file.
        /// </summary>
        public uint m_bitLength;

        /// <summary>
        ///     The PDO entry count of the module in DMC configuration file.
        /// </summary>
        public uint m_entryCount;
        #endregion

        /// <summary>
        /// The actual entry count of the module.
        /// </summary>
        internal uint m_actualentryCount;

        /// <summary>
        ///     Generates the object of EtherCATNode_XDO.
        /// </summary>
        internal EtherCATNode_XDO()
        {
        }

        /// <summary>
        /// Orders by this node's PDO index against xdo2's index only.
        /// </summary>
        public int CompareTo(EtherCATNode_XDO xdo2, EtherCATNode_XDO xdo1)
        {
            int returnval = m_index.CompareTo(xdo2.m_index);
            return returnval;
        }

    }
}
