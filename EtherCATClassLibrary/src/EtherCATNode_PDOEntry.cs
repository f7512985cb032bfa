/*
 * Represents one PDO entry in the device tree and exchanges its process data with the EtherCAT
 * master through the drabetix calls. The entry is described either offline from the slave's ESI
 * data by InitRxPDOEntry or InitTxPDOEntry, using PDO index i and entry index j, or online by
 * OnlineInitPDOEntry. These fill m_index, m_subIndex, m_bitLength and, where known, m_entryType,
 * which ReadValue and WriteValue then use. The online, read and write paths reach the NIC, slave
 * and PDO through Parent, so the node must sit under a PDO node, under a slave node, under a NIC
 * node.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace EtherCATClassLibrary
{
    internal class EtherCATNode_PDOEntry : EtherCATNode_Entry
    {
        /// <summary>
        /// Request and reply structure for aec_GetPDOEntry; it is rebuilt on each
        /// OnlineInitPDOEntry call.
        /// </summary>
        internal drabetix.aec_pdo_entry_t m_pdoEntry;
        /// <summary>
        /// Y-axis range for trending this entry, set by InitTrendScaleY. It stays at 0 to 0 until a
        /// known type name is passed in.
        /// </summary>
        internal float m_maximumY;
        internal float m_minimumY;

        internal int m_lineMode;
        internal int m_stepSize = 40;
        internal string m_trendUnit = "";
        internal int m_timerInterval = 100;

        internal EtherCATNode_PDOEntry() { }

        /// <summary>
        /// Sets the displayed text and the name to the same string. The Init methods later append
        /// ESI titles to m_entryName, so this text stays in front of them.
        /// </summary>
        internal EtherCATNode_PDOEntry(string text)
        {
            Text = text;
            m_entryName = text;
        }

        /// <summary>
        /// Reads one RxPdo entry from the ESI data. Content holds parallel Name and Value arrays,
        /// so each field is found at the position of its key in Name. Index, SubIndex and BitLen
        /// must be present: a missing key makes IndexOf return -1, and the Value access then
        /// throws.
        /// </summary>
        internal void InitRxPDOEntry(EtherCATNode_Slave slaveNode, uint i, uint j)
        {
            string Index =
                slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].
                    Entry[j].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].Entry[j].Content.Name, "Index")];
            // Index is hexadecimal with an optional "#x" prefix, so "#x7010" becomes 0x7010.
            if (Index.StartsWith("#x"))
            {
                Index = Index.Substring(0x02);
            }
            m_index = (uint)Convert.ToInt32(Index, 0x10);
            Index =
                slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].
                    Entry[j].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].Entry[j].Content.Name, "SubIndex")];
            // SubIndex is always parsed as hexadecimal, so "#x0A" and "0A" give 10, while a plain
            // "10" gives 16.
            if (Index.StartsWith("#x") || Index.StartsWith("0x"))
            {
                this.m_subIndex = Convert.ToInt32(Index.Substring(0x02), 0x10);
            }
            else
            {
                this.m_subIndex = Convert.ToInt32(Index, 0x10);
            }
            // BitLen is decimal text.
            m_bitLength =
                Convert.ToUInt32(slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].
                                     Entry[j].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.
                                                                              Device.RxPdo[i].Entry[j].Content.Name,
                                                                          "BitLen")]);
            // The titles of all Name elements are joined with no separator.
            for (int k = 0; k < slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].Entry[j].Name.Length; k++)
            {
                m_entryName += slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].Entry[j].Name[k].Title;
            }

            if (Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].Entry[j].Content.Name, "DataType") != -1)
            {
                m_entryType =
                    slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].
                        Entry[j].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].
                                                                  Entry[j].Content.Name, "DataType")];
                // Only these integer type names get a width suffix. The first DataTypeList row
                // whose first column equals the type supplies the appended text, so a row holding
                // "INT" and "16" yields "INT16". Without a matching row, the bare name is kept.
                if ((m_entryType.Equals("SINT") || m_entryType.Equals("USINT"))
                    || (((m_entryType.Equals("INT") || m_entryType.Equals("UINT"))
                         || m_entryType.Equals("UDINT")) || m_entryType.Equals("DINT")))
                {
                    for (int l = 0; l < slaveNode.DataTypeList.Count; l++)
                    {
                        if (slaveNode.DataTypeList[l][0].Equals(m_entryType))
                        {
                            m_entryType += slaveNode.DataTypeList[l][1];
                            break;
                        }
                    }
                }
            }
            // Comment is optional; without it, m_comment keeps its previous value.
            if (Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].Entry[j].Content.Name, "Comment") !=-1)
            {
                m_comment =
                    slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].
                        Entry[j].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.RxPdo[i].
                                                                  Entry[j].Content.Name, "Comment")];
            }
        }

        /// <summary>
        /// Does the same ESI parsing as InitRxPDOEntry, but on the TxPdo list, and it also sets the
        /// trend range after adding the width suffix.
        /// </summary>
        internal void InitTxPDOEntry(EtherCATNode_Slave slaveNode, uint i, uint j)
        {
            string Index =
                slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].Entry[j].Content.Value[
                    Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].Entry[j].Content.Name,
                                  "Index")];
            if (Index.StartsWith("#x"))
            {
                Index = Index.Substring(0x02);
            }
            m_index = (uint)Convert.ToInt32(Index, 0x10);
            Index =
                slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].Entry[j].Content.Value[
                    Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].Entry[j].Content.Name,
                                  "SubIndex")];
            if (Index.StartsWith("#x") || Index.StartsWith("0x"))
            {
                this.m_subIndex = Convert.ToInt32(Index.Substring(0x02), 0x10);
            }
            else
            {
                this.m_subIndex = Convert.ToInt32(Index, 0x10);
            }
            m_bitLength =
                Convert.ToUInt32(slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].
                                     Entry[j].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.
                                                                              Device.TxPdo[i].Entry[j].Content.Name,
                                                                          "BitLen")]);
            for (int k = 0; k < slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].Entry[j].Name.Length; k++)
            {
                m_entryName += slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].Entry[j].Name[k].Title;
            }

            if (Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].Entry[j].Content.Name, "DataType") != -1)
            {
                m_entryType =
                    slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].
                        Entry[j].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].
                                                                  Entry[j].Content.Name, "DataType")];
                if ((m_entryType.Equals("SINT") || m_entryType.Equals("USINT"))
                    || (((m_entryType.Equals("INT") || m_entryType.Equals("UINT"))
                         || m_entryType.Equals("UDINT")) || m_entryType.Equals("DINT")))
                {
                    for (int l = 0; l < slaveNode.DataTypeList.Count; l++)
                    {
                        if (slaveNode.DataTypeList[l][0].Equals(m_entryType))
                        {
                            m_entryType += slaveNode.DataTypeList[l][1];
                            break;
                        }
                    }
                    // Runs only for the integer types above. A name such as "INT16" maps to -32768
                    // to 32767, while a name that InitTrendScaleY doesn't list leaves the range
                    // unchanged.
                    InitTrendScaleY(m_entryType);
                }
            }
            if (Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].Entry[j].Content.Name, "Comment") != -1)
            {
                m_comment =
                    slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].
                        Entry[j].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.TxPdo[i].
                                                                  Entry[j].Content.Name, "Comment")];
            }
        }

        /// <summary>
        /// Asks the master for the entry at m_entryPos in this PDO and adopts the reply. Returns 0
        /// on success and 0x30300001 after logging a failure. The parent lookups run before the try
        /// block, so a node outside the NIC, slave and PDO layout throws NullReferenceException
        /// instead of returning the error code.
        /// </summary>
        internal uint OnlineInitPDOEntry()
        {
            EtherCATNode_NIC nicNode = this.Parent.Parent.Parent as EtherCATNode_NIC;
            EtherCATNode_Slave slaveNode = this.Parent.Parent as EtherCATNode_Slave;
            EtherCATNode_PDO pdoNode = this.Parent as EtherCATNode_PDO;

            uint nicIndex = nicNode.m_nicIndex;
            ushort slavePos = slaveNode.m_position;
            uint pdoPos = pdoNode.m_xdoNum;
            uint syncIndex = pdoNode.m_pdoSMNum;
            m_pdoEntry = new drabetix.aec_pdo_entry_t();
            m_pdoEntry.slave_position = slavePos;
            m_pdoEntry.slave_alias = slaveNode.m_alias;
            m_pdoEntry.sync_index = syncIndex;
            m_pdoEntry.pdo_pos = pdoPos;
            m_pdoEntry.entry_pos = m_entryPos;
            uint ret;
            byte num;
            
            try
            {
                ret = 0;
                num = 0;
                // Makes up to 11 calls and sleeps 10 ms after each failure, so a persistent error
                // costs about 110 ms before it is reported.
                do
                {
                    ret = drabetix.aec_GetPDOEntry(nicIndex, ref m_pdoEntry);
                    if (ret != 0)
                    {
                        num++;
                        System.Threading.Thread.Sleep(10);
                    }
                } while ((ret != 0) && (num < 11));
                if (ret != 0)
                {
                    // The message includes the error text from ErrorCode. Logging is skipped when
                    // m_listView_Msg is null.
                    ListViewItem item1;
                    item1 =
                        new ListViewItem("[Error] Failed to initialize PDO entry " + String.Format("{0:D}", m_entryPos) +
                                         " of PDO " + String.Format("{0:D}", pdoPos) + " of " + slaveNode.m_slaveName +
                                         " ! " + ErrorCode.APIErrorString(ret, nicNode.m_hideTab));
                    item1.ForeColor = System.Drawing.Color.Red;
                    if (nicNode.m_listView_Msg != null)
                    {
                        nicNode.m_listView_Msg.Items.Add(item1);
                        nicNode.m_listView_Msg.EnsureVisible(nicNode.m_listView_Msg.Items.Count - 1);
                    }
                    return 0x30300001;
                }
            }
            catch
            {
                // Exceptions from the interop call are logged without an error text and return the
                // same code.
                ListViewItem item2 = new ListViewItem("[Error] Failed to initialize PDO entry " + String.Format("{0:D}", m_entryPos) +
                                         " of PDO " + String.Format("{0:D}", pdoPos) + " of " + slaveNode.m_slaveName + " !");
                item2.ForeColor = System.Drawing.Color.Red;
                if (nicNode.m_listView_Msg != null)
                {
                    nicNode.m_listView_Msg.Items.Add(item2);
                    nicNode.m_listView_Msg.EnsureVisible(nicNode.m_listView_Msg.Items.Count - 1);
                }
                return 0x30300001;
            }

            // The master's values replace anything read earlier from the ESI data.
            m_index = m_pdoEntry.index;
            m_subIndex = m_pdoEntry.subindex;
            m_bitLength = m_pdoEntry.bit_length;
            // The PDO's total bit length grows by this entry, so running this method twice for one
            // entry counts it twice.
            pdoNode.m_bitLength += m_bitLength;
            // An empty name from the master keeps the existing name and text.
            if (m_pdoEntry.name != "")
            {
                m_entryName = m_pdoEntry.name;
                Text = m_pdoEntry.name;
            }

            // The reply carries no data type, so one is derived from the width as unsigned: 16
            // bits gives "UINT16", and any width not listed, such as 24 bits, becomes "STRING".
            // Signed values are therefore shown as unsigned.
            switch (m_bitLength)
            {
                case 0x01:
                    m_entryType = "BOOL";
                    break;
                case 0x08:
                    m_entryType = "UINT8";
                    break;
                case 0x10:
                    m_entryType = "UINT16";
                    break;
                case 0x20:
                    m_entryType = "UINT32";
                    break;
                case 0x40:
                    m_entryType = "UINT64";
                    break;
                default:
                    m_entryType = "STRING";
                    break;
            }
            // STRING gets no trend range.
            if (!m_entryType.Equals("STRING"))
            {
                InitTrendScaleY(m_entryType);
            }
            return 0;
        }

        /// <summary>
        /// Sets the Y range from the exact type name. Integer limits are stored as float, so the
        /// 32-bit and 64-bit bounds are rounded. BOOL uses 0 to 2, and FLOAT and DOUBLE get a fixed
        /// -100 to 100. Names not listed leave both fields as they were.
        /// </summary>
        internal void InitTrendScaleY(string entryType)
        {
            if (entryType.Equals("BOOL"))
            {
                m_minimumY = 0f;
                m_maximumY = 2f;
            }
            else if (entryType.Equals("INT8") || entryType.Equals("SINT8"))
            {
                m_minimumY = -128f;
                m_maximumY = 127f;
            }
            else if (entryType.Equals("UINT8") || entryType.Equals("USINT8"))
            {
                m_minimumY = 0f;
                m_maximumY = 255f;
            }
            else if (entryType.Equals("INT16"))
            {
                m_minimumY = -32768f;
                m_maximumY = 32767f;
            }
            else if (entryType.Equals("UINT16"))
            {
                m_minimumY = 0f;
                m_maximumY = 65535f;
            }
            else if (entryType.Equals("INT32") || entryType.Equals("DINT32"))
            {
                m_minimumY = -2147483648f;
                m_maximumY = 2147483647f;
            }
            else if (entryType.Equals("UINT32") || entryType.Equals("UDINT32"))
            {
                m_minimumY = 0f;
                m_maximumY = 4294967295f;
            }
            else if (entryType.Equals("FLOAT"))
            {
                m_minimumY = -100f;
                m_maximumY = 100f;
            }
            else if (entryType.Equals("INT64"))
            {
                m_minimumY = -9.223372E+18f;
                m_maximumY = 9.223372E+18f;
            }
            else if (entryType.Equals("UINT64"))
            {
                m_minimumY = 0f;
                m_maximumY = 1.8446744E+19f;
            }
            else if (entryType.Equals("DOUBLE"))
            {
                m_minimumY = -100f;
                m_maximumY = 100f;
            }
        }

        /// <summary>
        /// Reads the current value through aec_GetPDOData, converts it with GetReturnValueString
        /// and stores the text in m_value. Returns null after logging when the master call keeps
        /// failing or the conversion throws. Returns null without logging when the width and type
        /// have no conversion.
        /// </summary>
        internal string ReadValue()
        {
            EtherCATNode_NIC nicNode = this.Parent.Parent.Parent as EtherCATNode_NIC;
            EtherCATNode_Slave slaveNode = this.Parent.Parent as EtherCATNode_Slave;

            uint nicIndex = nicNode.m_nicIndex;
            drabetix.aec_pdo_data_t[] readData = new drabetix.aec_pdo_data_t[1];
            readData[0] = new drabetix.aec_pdo_data_t();
            m_value = "";
            byte[] dataRead;

            // A bit entry still needs one whole byte; wider entries get m_bitLength/8 bytes, so 32
            // bits gives 4.
            if (m_bitLength > 7)
            {
                dataRead = new byte[m_bitLength / 8];
            }
            else
            {
                dataRead = new byte[1];
            }

            readData[0].pValue = new System.IntPtr();
            // Unmanaged buffer for the master to fill; it is freed on each return path below.
            readData[0].pValue = Marshal.AllocHGlobal(dataRead.Length);
            uint dataLength = 0;
            if (m_bitLength < 8)
            {
                dataLength =                 8;
            }
            else
            {
                dataLength = m_bitLength;
            }

            // DataLen is in bytes: a 1-bit entry is rounded up to 8 bits and gives 1, and 16 bits
            // gives 2.
            readData[0].DataLen = dataLength >> 3;
            readData[0].Index = (ushort)m_index;
            // An m_subIndex still at -1 becomes 255 through the cast.
            readData[0].SubIndex = (byte)m_subIndex;
            uint ret = 0;
            byte num = 0;
            // Uses the same 11-attempt retry as the online initialisation.
            do
            {
                ret = drabetix.aec_GetPDOData(nicIndex, slaveNode.m_alias, slaveNode.m_position, readData, 1);
                if (ret != 0)
                {
                    num++;
                    System.Threading.Thread.Sleep(10);
                }
            } while ((ret != 0) && (num < 11));

            if (ret != 0)
            {
                ListViewItem item1 = new ListViewItem("[Error] Failed to read value! " + ErrorCode.APIErrorString(ret, nicNode.m_hideTab));
                item1.ForeColor = System.Drawing.Color.Red;
                if (nicNode.m_listView_Msg != null)
                {
                    nicNode.m_listView_Msg.Items.Add(item1);
                    nicNode.m_listView_Msg.EnsureVisible(nicNode.m_listView_Msg.Items.Count - 1);
                }
                Marshal.FreeHGlobal(readData[0].pValue);
                readData[0].pValue = System.IntPtr.Zero;
                return null;
            }

            try
            {
                // The conversion depends on m_entryType, so the entry must have been initialised
                // first. A null from GetReturnValueString is stored and returned as it is.
                m_value = 
                    GetReturnValueString(readData[0].pValue, m_entryType);
            }
            catch
            {
                ListViewItem item2 = new ListViewItem("[Error] Failed to read value! Check object parameters!");
                item2.ForeColor = System.Drawing.Color.Red;
                if (nicNode.m_listView_Msg != null)
                {
                    nicNode.m_listView_Msg.Items.Add(item2);
                    nicNode.m_listView_Msg.EnsureVisible(nicNode.m_listView_Msg.Items.Count - 1);
                }
                Marshal.FreeHGlobal(readData[0].pValue);
                readData[0].pValue = System.IntPtr.Zero;
                return null;
            }
            Marshal.FreeHGlobal(readData[0].pValue);
            readData[0].pValue = IntPtr.Zero;
            return m_value;
        }

        /// <summary>
        /// Converts ValueText with GetWriteValue and sends it through aec_SetPDOData. Returns 1 on
        /// success and 0 on any failure, which is the opposite of OnlineInitPDOEntry's 0 for
        /// success.
        /// </summary>
        internal int WriteValue(string ValueText)
        {
            EtherCATNode_NIC nicNode = this.Parent.Parent.Parent as EtherCATNode_NIC;
            EtherCATNode_Slave slaveNode = this.Parent.Parent as EtherCATNode_Slave;
            uint nicIndex = nicNode.m_nicIndex;
            drabetix.aec_pdo_data_t[] writeData = new drabetix.aec_pdo_data_t[1];
            writeData[0] = new drabetix.aec_pdo_data_t();

            byte[] dataWrite;
            string Value = ValueText;
            try
            {
                dataWrite =
                    GetWriteValue(Value, m_entryType);
            }
            catch
            {
                ListViewItem item = new ListViewItem("[Error] Failed to write value! Check object parameters!");
                item.ForeColor = System.Drawing.Color.Red;
                if (nicNode.m_listView_Msg != null)
                {
                    nicNode.m_listView_Msg.Items.Add(item);
                    nicNode.m_listView_Msg.EnsureVisible(nicNode.m_listView_Msg.Items.Count - 1);
                }
                return 0;
            }

            // Null means there is no conversion for this width and type, or the input was a "0x"
            // FLOAT or DOUBLE value. This case shows a dialog instead of a list entry.
            if (dataWrite == null)
            {
                MessageBox.Show("Input Value error!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 0;
            }

            // Shorter data is zero-padded to the field size, so "AB" for a 64-bit STRING becomes 2
            // bytes plus 6 zeros. Longer data is not trimmed here. Bit entries skip this step,
            // since m_bitLength >> 3 is 0 for them.
            if (dataWrite.Length < (int)(m_bitLength >> 3))
                Array.Resize(ref dataWrite, (int)(m_bitLength >> 3));
            writeData[0].pValue = new IntPtr();
            writeData[0].pValue = Marshal.AllocHGlobal(dataWrite.Length);
            Marshal.Copy(dataWrite, 0, writeData[0].pValue, dataWrite.Length);
            // DataLen is the field length in bytes, at least 1 for a bit entry; shorter STRING
            // text was zero-padded to it above.
            writeData[0].DataLen = Math.Max(1u, m_bitLength >> 3);
            writeData[0].Index = (ushort)m_index;
            writeData[0].SubIndex = (byte)m_subIndex;
            byte num = 0;
            uint ret = 0;
            do
            {
                ret = drabetix.aec_SetPDOData(nicIndex, slaveNode.m_alias, slaveNode.m_position, writeData, 1);
                if (ret != 0)
                {
                    num++;
                    System.Threading.Thread.Sleep(10);
                }
            } while ((ret != 0) && (num < 11));

            // The buffer is released before the result check, so it is freed on both success and
            // failure.
            Marshal.FreeHGlobal(writeData[0].pValue);
            writeData[0].pValue = System.IntPtr.Zero;
            if (ret != 0)
            {
                ListViewItem item = new ListViewItem("[Error] Failed to write value! " + ErrorCode.APIErrorString(ret, nicNode.m_hideTab));
                item.ForeColor = System.Drawing.Color.Red;
                if (nicNode.m_listView_Msg != null)
                {
                    nicNode.m_listView_Msg.Items.Add(item);
                    nicNode.m_listView_Msg.EnsureVisible(nicNode.m_listView_Msg.Items.Count - 1);
                }
                return 0;
            }
            return 1;
        }
    }
}
