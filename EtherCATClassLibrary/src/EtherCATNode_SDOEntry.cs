/*
 * Represents one SDO subentry as a tree node and moves its metadata and value between the ESI
 * description, the EtherCAT master API and the UI. WithCardInitSDOEntry fills name, type and
 * default value offline from the device description, and OnlineInitSDOEntry replaces them with
 * what the slave reports once it is online. The entry locates its parent SDO node, its grandparent
 * slave node and its great-grandparent NIC node by walking Parent links. SdoUpload and SdoDownLoad
 * use the bit length, subindex and type string stored by online initialisation to size buffers and
 * convert values, so that step must run first.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace EtherCATClassLibrary
{
    /// <summary>
    /// Tree node for a single SDO subentry; it expects to sit under an EtherCATNode_SDO, which sits
    /// under an EtherCATNode_Slave.
    /// </summary>
    internal class EtherCATNode_SDOEntry : EtherCATNode_Entry
    {
        /// <summary>
        /// Raw data type code from the slave, mapped to text by SDOType.
        /// </summary>
        internal UInt16 m_entrySDOTypeNum;
        /// <summary>
        /// Three-byte access flag arrays copied from the slave's entry description during online
        /// initialisation.
        /// </summary>
        internal byte[] m_readAccess;
        internal byte[] m_writeAccess;
        /// <summary>
        /// Request and reply structure for aec_GetSDOEntry; it is reused by the error messages
        /// after a failed call.
        /// </summary>
        internal drabetix.aec_sdo_entry_t m_sdoEntry;

        // Constructor
        internal EtherCATNode_SDOEntry() : base()
        {
        }

        /// <summary>
        /// SDOEntry Node Item. This constructor is called when the constructor of the class EtherCATNode_SDO is called.
        /// It will be initialized with minimum information.
        /// </summary>
        internal EtherCATNode_SDOEntry(string text) : base()
        {
            this.Text = text;
            this.m_entryName = text;
            // Allocated here so the access arrays are never null before online initialisation
            // replaces them.
            this.m_readAccess = new byte[3];
            this.m_writeAccess = new byte[3];
        }

        /// <summary>
        /// This method is called when the card is initialized for changing the state of the slave from INIT to PREOP.
        /// </summary>
        internal void WithCardInitSDOEntry(EtherCATNode_Slave slaveNode, uint i, uint j)
        {
            // Get Name
            m_entryName = slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.SubItem[this.m_entryPos].Content.Value
                [Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.SubItem[this.m_entryPos].Content.Name, "Name")];

            // Get Type and Default
            for (int k = 0; k < slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.SubItem[this.m_entryPos].Info.Content.Value.Length - 1; k++)
            {
                // Takes the first non-null content value in the scanned range; its paired content
                // name becomes the entry type.
                if (slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.SubItem[this.m_entryPos].Info.Content.Value[k] != null)
                {
                    this.m_entryType = slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.SubItem[this.m_entryPos].Info.Content.Name[k];
                    string strTemp = slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.SubItem[this.m_entryPos].Info.Content.Value[k];
                    // Change HEX value of SDO entry
                    if (strTemp.StartsWith("#x"))
                    {
                        // Converts the description's hex notation into C style, e.g. "#x1F"
                        // becomes "0x1F".
                        m_value = "0x" + strTemp.Substring(2, strTemp.Length - 2);
                    }
                    else
                    {
                        m_value = strTemp;
                    }
                    // Stops at the first match so later content slots cannot overwrite the type or
                    // default.
                    break;
                }
            }
        }

        /// <summary>
        /// This method is called when a link is established between EtherCAT master and slaves
        /// </summary>
        internal void OnlineInitSDOEntry()
        {
            int retryCount;

            EtherCATNode_Slave slaveNode = (this.Parent.Parent as EtherCATNode_Slave);//Get Object of Parent SLAVE Node
            EtherCATNode_SDO sdoNode = (this.Parent as EtherCATNode_SDO);//Get Object of Parent SDO Node

            uint L_NicNum = (slaveNode.m_nicIndex);
            UInt16 L_Position = (slaveNode.m_position);
            uint L_SdoIndex = sdoNode.m_xdoNum;

            m_sdoEntry = new drabetix.aec_sdo_entry_t();
            m_sdoEntry.read_access = new byte[3];
            m_sdoEntry.write_access = new byte[3];
            m_sdoEntry.slave_position = L_Position;
            m_sdoEntry.slave_alias = (slaveNode.m_alias);
            // Stores the parent SDO index negated and cast to int in the request.
            m_sdoEntry.sdo_spec = (int)(-L_SdoIndex);
            m_sdoEntry.sdo_entry_subindex = (byte)m_entryPos;

            uint ret;
            try
            {
                ret = (uint)ErrorCode.AEC_RETURN_CODE.SUCCESS;
                retryCount = 0;
                // With the limit of 1, a single failure sets retryCount to 1 and ends the loop, so
                // only one call is made, followed by a 10 ms pause.
                do
                {
                    ret = drabetix.aec_GetSDOEntry(L_NicNum, ref m_sdoEntry);
                    if (ret != (uint)ErrorCode.AEC_RETURN_CODE.SUCCESS)
                    {
                        retryCount++;
                        System.Threading.Thread.Sleep(10);
                    }
                } while (ret != (uint)ErrorCode.AEC_RETURN_CODE.SUCCESS && retryCount < 1);

                // On failure the entry keeps its offline name, type and bit length, and nothing is
                // added to the parent SDO's bit total.
                if (ret != (uint)ErrorCode.AEC_RETURN_CODE.SUCCESS)
                {
                    ListViewItem lstViewItem;
                    lstViewItem = new ListViewItem("[Error] Failed to initialize SDO entry "
                      + String.Format("{0:D}", m_sdoEntry.sdo_entry_subindex) + " of SDO "
                      + String.Format("{0:D}", m_sdoEntry.sdo_spec)
                      + " of " + slaveNode.m_slaveName
                      + " ! " + ErrorCode.APIErrorString(ret, slaveNode.m_hideTab));
                    lstViewItem.ForeColor = System.Drawing.Color.Red;
                    // The message list may be null, in which case the error is silently dropped.
                    if (slaveNode.m_listView_Msg != null)
                    {
                        slaveNode.m_listView_Msg.Items.Add(lstViewItem);
                        slaveNode.m_listView_Msg.EnsureVisible(slaveNode.m_listView_Msg.Items.Count - 1);
                    }
                    return;
                }
            }
            catch
            {
                ListViewItem lstViewItem;
                lstViewItem = new ListViewItem("[Error] Failed to initialize SDO entry " + String.Format("{0:D}", m_sdoEntry.sdo_entry_subindex) + " of SDO " + String.Format("{0:D}", m_sdoEntry.sdo_spec) + " of " + slaveNode.m_slaveName + " !");
                lstViewItem.ForeColor = System.Drawing.Color.Red;
                if (slaveNode.m_listView_Msg != null)
                {
                    slaveNode.m_listView_Msg.Items.Add(lstViewItem);
                    slaveNode.m_listView_Msg.EnsureVisible(slaveNode.m_listView_Msg.Items.Count - 1);
                }
                return;
            }

            //Assign the number of bits of the entry
            m_bitLength = m_sdoEntry.bit_length;
            // Accumulates into the parent SDO's total, so running this twice for the same entry
            // counts its bits twice.
            sdoNode.m_bitLength += this.m_bitLength;

            // Update SDO entry name if description received
            if (m_sdoEntry.description != "")
            {
                // An empty description from the slave keeps the name taken from the ESI.
                this.m_entryName = m_sdoEntry.description;
                this.Text = m_sdoEntry.description;
            }

            m_entrySDOTypeNum = m_sdoEntry.data_type;
            m_entryType = this.SDOType(m_entrySDOTypeNum); // Determine SDO entry data type
            // Fresh arrays are used so the entry does not share the struct's buffers.
            m_readAccess = new byte[3];
            m_writeAccess = new byte[3];
            m_sdoEntry.read_access.CopyTo(m_readAccess, 0);
            m_sdoEntry.write_access.CopyTo(m_writeAccess, 0);
            m_subIndex = m_sdoEntry.sdo_entry_subindex;
        }

        /// <summary>
        /// This method set the data type of SDO entry.
        /// </summary>
        internal string SDOType(UInt16 entrySDOTypeNum)
        {
            // Any code not listed here, including unsigned 64 bit and other types, yields "unknown
            // type".
            switch (entrySDOTypeNum)
            {
                case (UInt16)ErrorCode.SDO_DATA_TYPE.BOOLEANENTRY:
                    return "BOOLEAN";
                case (UInt16)ErrorCode.SDO_DATA_TYPE.INT8ENTRY:
                    return "INT8";
                case (UInt16)ErrorCode.SDO_DATA_TYPE.INT16ENTRY:
                    return "INT16";
                case (UInt16)ErrorCode.SDO_DATA_TYPE.INT32ENTRY:
                    return "INT32";
                case (UInt16)ErrorCode.SDO_DATA_TYPE.UINT8ENTRY:
                    return "UINT8";
                case (UInt16)ErrorCode.SDO_DATA_TYPE.UINT16ENTRY:
                    return "UINT16";
                case (UInt16)ErrorCode.SDO_DATA_TYPE.UINT32ENTRY:
                    return "UINT32";
                case (UInt16)ErrorCode.SDO_DATA_TYPE.REAL32ENTRY:
                    return "REAL32";
                case (UInt16)ErrorCode.SDO_DATA_TYPE.VSTR:
                    return "STRING";
            }
            return "unknown type";
        }

        /// <summary>
        /// This method reads the value of SDO entry
        /// </summary>
        internal string SdoUpload(uint NicNum, uint Alias, uint Position)
        {
            EtherCATNode_Slave slaveNode = (this.Parent.Parent as EtherCATNode_Slave);//Get Object of Parent SLAVE Node
            EtherCATNode_SDO sdoNode = (this.Parent as EtherCATNode_SDO);//Get Object of Parent SDO Node

            // Variables
            uint ret = (uint)ErrorCode.AEC_RETURN_CODE.SUCCESS;
            IntPtr Buffer = IntPtr.Zero;
            uint abortCode = 0;

            try
            {
                // Byte length is the bit length divided by 8, rounded down, with a minimum of 1:
                // 16 bits gives 2 bytes, and a 1 bit BOOLEAN gives 0, clamped to 1.
                uint L_DataLength = (m_bitLength >> 3);
                if (L_DataLength <= 0) L_DataLength = 1;
                Buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal((int)L_DataLength);
                byte retryCount = 0;
                do
                {
                    // Recomputed before every attempt because the call takes the length by ref and
                    // may change it.
                    L_DataLength = (m_bitLength >> 3);
                    if (L_DataLength <= 0) L_DataLength = 1;
                    ret = drabetix.aec_GetSDOData(NicNum, (ushort)Alias, (ushort)Position, sdoNode.m_index, (uint)m_subIndex, ref L_DataLength, ref abortCode, Buffer);
                    if (ret != (uint)ErrorCode.AEC_RETURN_CODE.SUCCESS)
                    {
                        retryCount++;
                        System.Threading.Thread.Sleep(10);
                    }
                } while (ret != (uint)ErrorCode.AEC_RETURN_CODE.SUCCESS && retryCount < 11);
            }
            catch (Exception e)
            {
                throw e;
            }

            // The value is decoded only when no SDO abort was reported; otherwise m_value keeps
            // its previous content.
            if (abortCode == (uint)ErrorCode.SDO_RCODE.SUCCESS)
            {
                // Interprets the buffer according to the type string set by OnlineInitSDOEntry or
                // the ESI.
                this.m_value = GetReturnValueString(Buffer, m_entryType);
            }

            System.Runtime.InteropServices.Marshal.FreeHGlobal(Buffer);
            Buffer = IntPtr.Zero;

            if (ret != (uint)ErrorCode.AEC_RETURN_CODE.SUCCESS)
            {
                ListViewItem lstViewItem;
                lstViewItem = new ListViewItem("[Error] Failed to upload SDO. " + ErrorCode.APIErrorString(ret, slaveNode.m_hideTab) + " " + ErrorCode.SdoAbortString(abortCode, slaveNode.m_hideTab));
                lstViewItem.ForeColor = System.Drawing.Color.Red;
                if (slaveNode.m_listView_Msg != null)
                {
                    slaveNode.m_listView_Msg.Items.Add(lstViewItem);
                    slaveNode.m_listView_Msg.EnsureVisible(slaveNode.m_listView_Msg.Items.Count - 1);
                }
                // Null tells the caller the read failed; the error text combines the API return
                // code and the SDO abort code.
                return null;
            }
            return m_value;
        }

        /// <summary>
        /// This method writes the value of SDO entry
        /// </summary>
        internal int SdoDownLoad(uint NicNum, uint Alias, uint Position, string ValueText)
        {
            // Errors from a write are reported to the NIC node's message list, not the slave's.
            EtherCATNode_NIC nicNode = (this.Parent.Parent.Parent as EtherCATNode_NIC);//Get Object of Parent NIC Node
            EtherCATNode_SDO sdoNode = (this.Parent as EtherCATNode_SDO);//Get Object of Parent SDO Node

            byte[] WriteSdoValue;
            uint ret = (uint)ErrorCode.AEC_RETURN_CODE.SUCCESS;
            IntPtr pWrite = IntPtr.Zero;
            uint abortCode = 0;
            uint L_DataLength = 0;

            try
            {
                // Converts the user's text into bytes using the entry's type string.
                WriteSdoValue = GetWriteValue(ValueText, m_entryType);
                // Zero pads short conversions to the entry's byte size; e.g. a 2 byte result for a
                // 32 bit entry grows to 4 bytes, with the high bytes zero.
                if (WriteSdoValue.Length < (int)(m_bitLength >> 3))
                    Array.Resize(ref WriteSdoValue, (int)(m_bitLength >> 3));

                pWrite = System.Runtime.InteropServices.Marshal.AllocHGlobal(WriteSdoValue.Length);
                System.Runtime.InteropServices.Marshal.Copy(WriteSdoValue, 0, pWrite, WriteSdoValue.Length);
                L_DataLength = (m_bitLength >> 3);

                byte retryCount = 0;
                do
                {
                    L_DataLength = (m_bitLength >> 3);
                    // Keeps the length at least 1, so a 1 bit entry sends one byte.
                    if (L_DataLength <= 0) L_DataLength = 1;

                    ret = drabetix.aec_SetSDOData(NicNum, (ushort)Alias, (ushort)Position, sdoNode.m_index, (uint)m_subIndex, ref L_DataLength, ref abortCode, pWrite);
                    if (ret != (uint)ErrorCode.AEC_RETURN_CODE.SUCCESS)
                    {
                        retryCount++;
                        System.Threading.Thread.Sleep(10);
                    }
                } while (ret != (uint)ErrorCode.AEC_RETURN_CODE.SUCCESS && retryCount < 11);
            }
            catch (Exception e)
            {
                throw e;
            }

            System.Runtime.InteropServices.Marshal.FreeHGlobal(pWrite);
            pWrite = IntPtr.Zero;
            if (ret != (uint)ErrorCode.AEC_RETURN_CODE.SUCCESS)
            {
                ListViewItem lstViewItem;
                lstViewItem = new ListViewItem("[Error] Failed to download SDO.");
                lstViewItem.ForeColor = System.Drawing.Color.Red;
                if (nicNode.m_listView_Msg != null)
                {
                    nicNode.m_listView_Msg.Items.Add(lstViewItem);
                    nicNode.m_listView_Msg.EnsureVisible(nicNode.m_listView_Msg.Items.Count - 1);
                }
                // Returns 0 on failure and 1 on success; the abort code is not included in this
                // message.
                return 0;
            }
            return 1;
        }
    }
}
