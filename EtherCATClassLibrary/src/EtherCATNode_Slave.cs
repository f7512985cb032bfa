/*
 * Models one EtherCAT slave as a tree node under a NIC node and builds what the master needs to
 * start it. OnlineInitSlave reads the slave's identity through the drabetix calls and looks for a
 * matching description among the ESI nodes of the NIC's own parent. With a match, ESIInitSlave and
 * ESIInitSlaveModule fill sync managers, FMMUs, PDOs, SDOs and modules from that description;
 * without one, sync managers and PDOs are read from the device. It then fills the 41 InitCmds and
 * writes them, with process data and mailbox settings, into the NIC's network configuration at
 * index m_position. The SDO methods place SDO nodes under a separate root node.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using static EtherCATClassLibrary.drabetix;

namespace EtherCATClassLibrary
{
    class EtherCATNode_Slave : TreeNode
    {
        /// <summary>
        /// Message list handed to the SDO root node by OnlineInitSlaveSDO and OfflineInitSlaveSDO.
        /// The methods of this class log their own errors through the parent NIC's m_listView_Msg,
        /// not through this field.
        /// </summary>
        internal ListView m_listView_Msg;
        /// <summary>
        /// Parsed description data. It stays null until OnlineInitSlave finds a matching
        /// description entry. ESIInitSlave, SmDefaultSize and ESIInitSlaveModule read it without a
        /// null check, so they may run only after a match has loaded it.
        /// </summary>
        internal ESIFile ESI = null;
        /// <summary>
        /// Path of the matched description file, copied from the ESI node before importESIofInfo
        /// runs. Together with ScanESI it chooses the description path in OnlineInitSlave. While it
        /// is null, the device fallback is taken even if an import reported success.
        /// </summary>
        public string ESIfilepath = null;
        /// <summary>
        /// Full path of the module description file, built from Global.ESIPath and the entry's
        /// reference path just before importESIofModule is called.
        /// </summary>
        internal string ESIModulefilepath = null;
        public int SelectESIDeviceNo = -1;
        /// <summary>
        /// Rows of two strings each, the data type name and its bit size, in description order.
        /// ESIInitSlave appends to this list without clearing it, so each call adds another copy of
        /// every row.
        /// </summary>
        internal List<List<String>> DataTypeList = new List<List<string>>();
        /// <summary>
        /// Rows of nine strings for each DC operation mode. ESIInitSlave replaces the whole list
        /// before filling it, so it only ever holds the modes from the latest call.
        /// </summary>
        internal List<List<String>> OpModeList = new List<List<string>>();

        public bool Online = false;
        /// <summary>
        /// Result of the last import call in OnlineInitSlave. When the entry has a reference file,
        /// the module import runs second and its result replaces the result of the info import.
        /// </summary>
        internal bool ScanESI = false;

        /// <summary>
        /// Index of the network card, copied from the parent NIC during OnlineInitSlave and passed
        /// on to the SDO root node so that its SDO nodes reach the same card.
        /// </summary>
        internal uint m_nicIndex = 0;

        /// <summary>
        /// Holds the alias only between the first bus read and the reset right after it. Every
        /// later use, including m_aecSlave, m_pdoSetting, the SDO root node and each drabetix call,
        /// therefore sees 0 and addresses the slave by position.
        /// </summary>
        internal ushort m_alias = 0;
        /// <summary>
        /// Alias read from the device. It appears in hex in the node label and in the
        /// missing-description message, and keeps its previous value when the alias read fails.
        /// </summary>
        public ushort m_ID = 0;
        /// <summary>
        /// Bus position of the slave. It indexes the NIC's configuration Slave array, is written as
        /// the station address by init command 10, and gives the ADP of every init command, negated
        /// for the auto-increment ones.
        /// </summary>
        public ushort m_position = 0;

        internal string m_vendorName = null;
        /// <summary>
        /// Vendor ID, first read from the bus. On the description path ESIInitSlave then replaces
        /// it with the value parsed from the description's vendor "Id" entry when that value is
        /// present.
        /// </summary>
        internal uint m_vendorID = 0;
        /// <summary>
        /// Product code, read from the bus like the vendor ID. Both values are compared when
        /// OnlineInitSlave looks for a matching description entry.
        /// </summary>
        internal uint m_productCode = 0;
        internal uint m_revisionNo = 0;
        internal uint m_serialNo = 0;
        /// <summary>
        /// Profile number taken from the description's profiles. It stays 0 on the device path, and
        /// only one specific value turns on the module handling in OnlineInitSlave and the module
        /// PDO merge.
        /// </summary>
        internal uint m_profileNo = 0;
        /// <summary>
        /// Firmware text decoded from the bytes of the object read in OnlineInitSlave. It is set to
        /// an empty string when every read attempt failed.
        /// </summary>
        internal string m_FWVersion = null;
        internal string m_slaveName = null;
        internal string m_slaveType = null;
        /// <summary>
        /// Image data string from the description, taken from the vendor entry or else from the
        /// first group that has one. It stays null when neither carries an image.
        /// </summary>
        public string m_slaveLogo = null;

        /// <summary>
        /// Number of output PDOs named by the description, or reported by one output sync manager
        /// on the device path. It can be larger than m_RxPdoNodeList.Count, because description
        /// PDOs whose sync manager does not exist are counted but not kept.
        /// </summary>
        internal uint m_RxPdoCount = 0;
        internal uint m_TxPdoCount = 0;
        /// <summary>
        /// Number of SDO objects. ESIInitSlave adds the description's object counts to it, while
        /// OnlineInitSlaveSDO overwrites it with the count read from the device.
        /// </summary>
        internal uint m_sdoCount = 0;
        /// <summary>
        /// Number of entries in m_FMMUList: the description's FMMU count on the description path,
        /// or 3 on the device path.
        /// </summary>
        internal uint m_FMMUCount = 0;
        /// <summary>
        /// Number of sync managers, from the description or from aec_GetSyncCount. The synclist
        /// loops in OnlineInitSlave use it as their upper bound.
        /// </summary>
        internal uint m_syncCount = 0;

        /// <summary>
        /// Count of non-empty module slots found on the device. OnlineInitSlave only ever adds to
        /// it.
        /// </summary>
        internal uint m_moduleCount = 0;
        /// <summary>
        /// Boxed aec_FMMU_t values. Code that changes an entry must cast it out, change the copy
        /// and store it back at the same index, as the size update in OnlineInitSlave does.
        /// </summary>
        internal ArrayList m_FMMUList = null;
        /// <summary>
        /// Boxed aec_sync_t values whose list index equals the sync-manager number. The init
        /// commands and the network configuration read index 0 and 1 as mailbox out and in, 2 as
        /// outputs and 3 as inputs.
        /// </summary>
        internal ArrayList m_SyncMList = null;

        /// <summary>
        /// Output PDO nodes that were kept. On the description path these are the PDOs whose sync
        /// manager exists; on the device path they are the PDOs of the last sync manager found with
        /// outputs.
        /// </summary>
        public ArrayList m_RxPdoNodeList = null;
        public ArrayList m_TxPdoNodeList = null;
        /// <summary>
        /// SDO nodes, built from the description by ESIInitSlave or from the device by
        /// OnlineInitSlaveSDO. Each of those methods replaces the whole list.
        /// </summary>
        public ArrayList m_sdoNodeList = null;

        /// <summary>
        /// Set once any profile in the description carries an object dictionary. Nothing in this
        /// class clears it again.
        /// </summary>
        internal bool m_sdobyESI = false;
        /// <summary>
        /// Module nodes in the order their slots were read. It is created only on the module path
        /// of OnlineInitSlave and must exist before ESIInitSlaveModule adds to it.
        /// </summary>
        internal ArrayList m_moduleNodeList = null;

        /// <summary>
        /// Separate slave node that owns the SDO nodes. Each SDO init call builds a new one.
        /// </summary>
        internal EtherCATNode_Slave m_slaveSDO_RootNode = null;
        /// <summary>
        /// One entry for each case of the command switch in OnlineInitSlave, indices 0 to 40. The
        /// network-configuration writer exports every entry, including ones that were left without
        /// Data.
        /// </summary>
        internal InitCmd[] InitCmds = new InitCmd[41];
        internal bool m_hideTab = true;

        /// <summary>
        /// Slave record filled by aec_GetSlave, addressed by the position and alias set just before
        /// the call. On the device path its order and name strings become the node name and the
        /// slave type.
        /// </summary>
        internal aec_slave_t m_aecSlave;
        /// <summary>
        /// SII request record. The device path replaces it with a new record that carries a
        /// 2048-byte buffer.
        /// </summary>
        internal aec_sii_t m_aecSlaveSII;

        internal ushort m_preSlavePortNo = 0;
        internal ushort m_preSlavePosition = 0;

        internal uint m_objTotal = 0;

        internal ushort m_requestState = 0;
        internal byte m_currentState = 0;
        /// <summary>
        /// PDO settings for this slave. The description path rebuilds it, fills it and appends it
        /// to the parent NIC's setting list. Its synclist has 8 slots, and each used slot later
        /// gets room for 50 PDOs of 256 entries each.
        /// </summary>
        internal aec_pdo_Setting_t m_pdoSetting;

        /// <summary>
        /// The slave starts with the generic type "Slave" and zero IDs until the online init or the
        /// description file fills them in.
        /// </summary>
        public EtherCATNode_Slave(string SlaveName)
        {
            // The label starts as the given name. OnlineInitSlave later replaces it with the final
            // name followed by the ID in hex.
            Text = SlaveName;

            m_slaveName = SlaveName;
            m_slaveType = "Slave";
            m_vendorID = 0;
            m_productCode = 0;
            m_revisionNo = 0;
            m_serialNo = 0;

            // Image index 2 is the same one the SDO root nodes are given in the SDO init methods.
            ImageIndex = 2;
            SelectedImageIndex = 2;
        }

        /// <summary>
        /// ESIInitSlave fills identity, sync-manager, FMMU, SDO and PDO data from the loaded
        /// description. ESI must be loaded first, and m_pdoSetting must be fresh.
        /// </summary>
        public void ESIInitSlave()
        {
            int i;
            // Name titles are joined with single spaces, so titles "A" and "B" give "A B". With no
            // titles the loop does not run, and m_vendorName keeps its previous value.
            for (i = 0; i < (ESI.EtherCATInfo.Vendor.Vendor.Name.Length); i++)
            {
                if (i == 0)
                {
                    m_vendorName = ESI.EtherCATInfo.Vendor.Vendor.Name[i].Title;
                }
                else
                {
                    m_vendorName += " " + ESI.EtherCATInfo.Vendor.Vendor.Name[i].Title;
                }
            }
            // Array.IndexOf returns -1 for a missing key, so a vendor without an "Id" entry throws
            // here.
            string TempString = ESI.EtherCATInfo.Vendor.Vendor.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Vendor.Vendor.Content.Name, "Id")];
            // A null value means the key exists but carries no text. The vendor ID then keeps the
            // value read from the bus, and the setting record gets no vendor ID from here.
            if (TempString != null)
            {
                // Values with the "#x" prefix are hex and others decimal. For example, "#x1A" and
                // "26" both give 26.
                if (TempString.StartsWith("#x"))
                {
                    // Digits that do not fit the base, or a value wider than 32 bits, throw out of
                    // ESIInitSlave. OnlineInitSlave has no handler around that call, so the
                    // exception leaves OnlineInitSlave as well.
                    m_vendorID = Convert.ToUInt32(TempString.Substring(2), 16);
                }
                else
                {
                    m_vendorID = Convert.ToUInt32(TempString);
                }
                // The PDO setting record carries the vendor ID and the product code. The revision
                // and serial numbers parsed below are not copied into it.
                m_pdoSetting.slave_vendorID = m_vendorID;
            }



            // The description's device name replaces the name given to the constructor. It later
            // becomes the node label and the Name element of the network configuration.
            for (i = 0; i < (ESI.EtherCATInfo.Descriptions.Device.Name.Length); i++)
            {
                if (i == 0)
                {
                    m_slaveName = ESI.EtherCATInfo.Descriptions.Device.Name[i].Title;
                }
                else
                {
                    m_slaveName += " " + ESI.EtherCATInfo.Descriptions.Device.Name[i].Title;
                }
            }

            // A missing GroupType key throws, because IndexOf returns -1.
            m_slaveType = ESI.EtherCATInfo.Descriptions.Device.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Content.Name, "GroupType")];

            // The product code comes from the device's Type attributes. As with the other lookups
            // here, a missing key makes IndexOf return -1, and the array access then throws.
            TempString = ESI.EtherCATInfo.Descriptions.Device.Type.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Type.Attributes.Name, "ProductCode")];
            if (TempString != null)
            {
                if (TempString.StartsWith("#x"))
                {
                    m_productCode = Convert.ToUInt32(TempString.Substring(2), 16);
                }
                else
                {
                    m_productCode = Convert.ToUInt32(TempString);
                }
                m_pdoSetting.slave_productCode = m_productCode;
            }

            // The revision number follows the same hex-or-decimal rule. A null value leaves the
            // number read from the bus in place.
            TempString = ESI.EtherCATInfo.Descriptions.Device.Type.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Type.Attributes.Name, "RevisionNo")];
            if (TempString != null)
            {
                if (TempString.StartsWith("#x"))
                {
                    m_revisionNo = Convert.ToUInt32(TempString.Substring(2), 16);
                }
                else
                {
                    m_revisionNo = Convert.ToUInt32(TempString);
                }
            }

            // The serial number follows the same rule and reaches the configuration's SerialNo
            // element as a decimal string.
            TempString = ESI.EtherCATInfo.Descriptions.Device.Type.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Type.Attributes.Name, "SerialNo")];
            if (TempString != null)
            {
                if (TempString.StartsWith("#x"))
                {
                    m_serialNo = Convert.ToUInt32(TempString.Substring(2), 16);
                }
                else
                {
                    m_serialNo = Convert.ToUInt32(TempString);
                }
            }


            // The vendor's 16x14 image is preferred. Otherwise the first group that has one
            // supplies it.
            m_slaveLogo = ESI.EtherCATInfo.Vendor.Vendor.Content.Value[Array.IndexOf(ESI.EtherCATInfo.Vendor.Vendor.Content.Name, "ImageData16x14")];
            // The groups are scanned, in description order, only when the vendor entry has no
            // image.
            if (m_slaveLogo == null)
            {
                for (i = 0; i < ESI.EtherCATInfo.Descriptions.Group.Length; ++i)
                {
                    // A group whose content lacks the key makes IndexOf return -1, and the lookup
                    // throws out of ESIInitSlave before the later sections run.
                    if (ESI.EtherCATInfo.Descriptions.Group[i].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Group[i].Content.Name, "ImageData16x14")] != null)
                    {
                        m_slaveLogo = ESI.EtherCATInfo.Descriptions.Group[i].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Group[i].Content.Name, "ImageData16x14")];
                        break;
                    }
                }
            }

            int DataType_i;
            int DataType_j;
            List<String> InfoList;
            // Data types are collected into pairs of name and bit size. Any failure stops
            // collection silently, keeping the pairs already added.
            try 
            {
                // Profiles are walked in order, and each profile's data types in order, so the
                // rows keep the order of the description.
                for (DataType_i = 0; DataType_i < ESI.EtherCATInfo.Descriptions.Device.Profile.Length; ++DataType_i)
                {
                    for (DataType_j = 0; DataType_j < ESI.EtherCATInfo.Descriptions.Device.Profile[DataType_i].Dictionary.DataType.Length; ++DataType_j)
                    {
                        InfoList = new List<string>();
                        // The first string of each row is the name and the second the bit size,
                        // both kept as text exactly as the description gives them.
                        InfoList.Add(ESI.EtherCATInfo.Descriptions.Device.Profile[DataType_i].Dictionary.DataType[DataType_j].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[DataType_i].Dictionary.DataType[DataType_j].Content.Name, "Name")]);
                        InfoList.Add(ESI.EtherCATInfo.Descriptions.Device.Profile[DataType_i].Dictionary.DataType[DataType_j].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[DataType_i].Dictionary.DataType[DataType_j].Content.Name, "BitSize")]);
                        DataTypeList.Add(InfoList);
                    }
                }
            }
            catch { }


            int OpMode_i;
            List<String> InfoList1;
            String _Name;
            try
            {
                // Each OpMode row holds the name with its description in brackets, then the Sync0
                // cycle time and factor, the Sync0 shift time and factor, and the same four for
                // Sync1. A missing element ends the scan silently.
                OpModeList = new List<List<string>>();
                // Rows are added in description order, so row n describes the n-th OpMode element.
                for (OpMode_i = 0; OpMode_i < ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode.Length; ++OpMode_i)
                {
                    InfoList1 = new List<string>();
                    // For a Name of "DC" and a Desc of "Sync", the first string becomes "DC ( Sync
                    // )". A null Desc still leaves the brackets with nothing between them.
                    _Name = ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[OpMode_i].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[OpMode_i].Content.Name, "Name")];
                    _Name = _Name + " ( " + ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[OpMode_i].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[OpMode_i].Content.Name, "Desc")] + " )";
                    InfoList1.Add(_Name);
                    // Each cycle or shift time is followed by the Factor attribute of the same
                    // element, so row index 1 pairs with 2, 3 with 4, 5 with 6 and 7 with 8.
                    InfoList1.Add(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[OpMode_i].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[OpMode_i].Content.Name, "CycleTimeSync0")]);
                    InfoList1.Add(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[OpMode_i].CycleTimeSync0.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[OpMode_i].CycleTimeSync0.Attributes.Name, "Factor")]);
                    InfoList1.Add(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[OpMode_i].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[OpMode_i].Content.Name, "ShiftTimeSync0")]);
                    InfoList1.Add(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[OpMode_i].ShiftTimeSync0.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[OpMode_i].ShiftTimeSync0.Attributes.Name, "Factor")]);
                    InfoList1.Add(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[OpMode_i].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[OpMode_i].Content.Name, "CycleTimeSync1")]);
                    InfoList1.Add(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[OpMode_i].CycleTimeSync1.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[OpMode_i].CycleTimeSync1.Attributes.Name, "Factor")]);
                    InfoList1.Add(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[OpMode_i].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[OpMode_i].Content.Name, "ShiftTimeSync1")]);
                    InfoList1.Add(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[OpMode_i].ShiftTimeSync1.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Dc.OpMode[OpMode_i].ShiftTimeSync1.Attributes.Name, "Factor")]);
                    OpModeList.Add(InfoList1);
                }
            }
            catch { }

            // m_sdoCount adds up the objects across all profiles and is never reset, so a second
            // call counts them twice.
            for (uint ObjIndex = 0; ObjIndex < ESI.EtherCATInfo.Descriptions.Device.Profile.Length; ObjIndex ++)
            {
                // Profiles without an object dictionary add nothing. For example, two profiles
                // with 30 and 12 objects add 42.
                if (ESI.EtherCATInfo.Descriptions.Device.Profile[ObjIndex].Dictionary.Object != null)
                {
                    m_sdoCount += (uint)ESI.EtherCATInfo.Descriptions.Device.Profile[ObjIndex].Dictionary.Object.Length;
                }
            }


            // Only each FMMU's title is taken from the description. Addresses stay zero, and
            // OnlineInitSlave later fills the sizes of the entries named Outputs and Inputs.
            m_FMMUList = new ArrayList();
            // m_FMMUCount equals the number of FMMU elements, and m_FMMUList receives exactly that
            // many entries, one per element in order.
            m_FMMUCount = Convert.ToUInt32 (ESI.EtherCATInfo.Descriptions.Device.Fmmu.Length);
            for (uint FMMUIndex = 0; FMMUIndex < m_FMMUCount; ++FMMUIndex)
            {
                aec_FMMU_t FMMU = new aec_FMMU_t();
                FMMU.name = ESI.EtherCATInfo.Descriptions.Device.Fmmu[FMMUIndex].Title;
                m_FMMUList.Add(FMMU);
            }

            m_SyncMList = new ArrayList();
            // The sync-manager count is stored twice: in m_syncCount for this node and in n_syncs
            // for the setting record.
            m_syncCount = Convert.ToUInt32(ESI.EtherCATInfo.Descriptions.Device.Sm.Length);
            m_pdoSetting.n_syncs = m_syncCount;
            // The setting always has exactly 8 sync-manager slots. A description with more than 8
            // sync managers throws at 260.
            m_pdoSetting.synclist = new aec_Sync_List_t[8];
            for (uint SyncIndex = 0; SyncIndex < m_syncCount; ++SyncIndex)
            {
                // Slot i of synclist and entry i of m_SyncMList describe the same sync manager.
                m_pdoSetting.synclist[SyncIndex] = new aec_Sync_List_t();
                aec_sync_t sync = new aec_sync_t();
                // sync_index records the sync-manager number, which equals the entry's position in
                // m_SyncMList.
                sync.sync_index = SyncIndex;

                m_pdoSetting.synclist[SyncIndex].index = Convert.ToByte(SyncIndex);
                // Direction starts at 0. OnlineInitSlave sets it to 1 or 2 once a PDO is mapped to
                // this sync manager.
                m_pdoSetting.synclist[SyncIndex].dir = 0;

                TempString = ESI.EtherCATInfo.Descriptions.Device.Sm[SyncIndex].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Sm[SyncIndex].Attributes.Name, "StartAddress")];
                // A missing attribute leaves the field at its default of zero. A hex value is
                // parsed after the "#x" prefix.
                if ((TempString != null) && TempString.StartsWith("#x"))
                {
                    // ToUInt16 throws on values above 0xFFFF, and ToByte below throws on values
                    // above 0xFF. Such an exception leaves ESIInitSlave.
                    sync.physical_start_address = Convert.ToUInt16(TempString.Substring(2), 16);                    
                }
                else if (TempString != null)
                {
                    sync.physical_start_address = Convert.ToUInt16(TempString);
                }

                // The default size parsed here can be replaced further down by the size of the
                // PDOs mapped to this sync manager.
                TempString = ESI.EtherCATInfo.Descriptions.Device.Sm[SyncIndex].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Sm[SyncIndex].Attributes.Name, "DefaultSize")];
                if ((TempString != null) && TempString.StartsWith("#x"))
                {
                    sync.default_size = Convert.ToUInt16(TempString.Substring(2), 16);                    
                }
                else if (TempString != null)
                {
                    sync.default_size = Convert.ToUInt16(TempString);
                }

                // The control byte later decides the watchdog mode and the PDO type in
                // OnlineInitSlave, and is copied into the sync-manager init commands.
                TempString = ESI.EtherCATInfo.Descriptions.Device.Sm[SyncIndex].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Sm[SyncIndex].Attributes.Name, "ControlByte")];
                if ((TempString != null) && TempString.StartsWith("#x"))
                {
                    sync.control_register = Convert.ToByte(TempString.Substring(2), 16);              
                }
                else if (TempString != null)
                {
                    sync.control_register = Convert.ToByte(TempString);
                }

                // The enable byte is copied into each PDO mapped to this sync manager and into the
                // seventh data byte of each sync-manager init command.
                TempString = ESI.EtherCATInfo.Descriptions.Device.Sm[SyncIndex].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Sm[SyncIndex].Attributes.Name, "Enable")];
                if ((TempString != null) && TempString.StartsWith("#x"))
                {
                    sync.enable = Convert.ToByte(TempString.Substring(2), 16);
                }
                else if (TempString != null)
                {
                    sync.enable = Convert.ToByte(TempString);
                }

                // Entries are appended in sync-manager order, which keeps the list index equal to
                // the sync-manager number.
                m_SyncMList.Add(sync);
            }

            // A fresh list drops any SDO nodes from an earlier call, while m_sdoCount keeps
            // adding.
            m_sdoNodeList = new ArrayList();
            uint ProfileIndex = 0;

            // Every profile is visited, and the try below keeps a bad ProfileNo from stopping the
            // SDO import of that profile.
            for (; ProfileIndex < ESI.EtherCATInfo.Descriptions.Device.Profile.Length; ProfileIndex++)
            {
                try
                {
                    // A missing or non-decimal ProfileNo leaves the previous value in place, and
                    // the last profile that parses wins.
                    m_profileNo = Convert.ToUInt32(ESI.EtherCATInfo.Descriptions.Device.Profile[ProfileIndex].Content.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Profile[ProfileIndex].Content.Name, "ProfileNo")]);
                }
                catch { }
                if (ESI.EtherCATInfo.Descriptions.Device.Profile[ProfileIndex].Dictionary.Object != null)
                {
                    // The flag records that the SDO data of this slave came from the description.
                    m_sdobyESI = true;

                    uint ObjIndex = 0;
                    uint ObjCnt = 0;

                    // One SDO node is built for each object in this profile's dictionary.
                    for (; ObjIndex < ESI.EtherCATInfo.Descriptions.Device.Profile[ProfileIndex].Dictionary.Object.Length; ObjIndex++)
                    {
                        EtherCATNode_SDO sdo = new EtherCATNode_SDO();
                        sdo.m_xdoNum = ObjCnt;
                        sdo.m_xdoNodeType = EtherCATNode_SDO.SDONodeType.SdoClient;
                        // SDO numbering restarts at 0 for each profile.
                        sdo.InitSDO(this, ProfileIndex, ObjIndex);

                        // Nodes from all profiles share one list in profile order, so after the
                        // first profile a node's list position and its m_xdoNum differ.
                        m_sdoNodeList.Add(sdo);

                        ObjCnt++;
                    }
                }
            }


            // load CoE_Direct
            int SyncManInd = 0;

            m_RxPdoNodeList = new ArrayList();
            // m_RxPdoCount counts every RxPdo element of the description, whether it is kept or
            // not.
            m_RxPdoCount = Convert.ToUInt32(ESI.EtherCATInfo.Descriptions.Device.RxPdo.Length);
            for (uint CoE_Direct_RxPdoIndex = 0; CoE_Direct_RxPdoIndex < ESI.EtherCATInfo.Descriptions.Device.RxPdo.Length; CoE_Direct_RxPdoIndex++)
            {
                // The empty name is replaced by m_xdoName once the PDO is kept.
                EtherCATNode_PDO pdo = new EtherCATNode_PDO("");
                pdo.m_xdoNum = CoE_Direct_RxPdoIndex;

                pdo.m_pdoNodeType = EtherCATNode_PDO.PDONodeType.RxPdo;
                // The fields read next, such as m_pdoSMNum, m_syncSize and m_xdoName, are used
                // only after InitRxPDO has run for this index.
                pdo.InitRxPDO(this, CoE_Direct_RxPdoIndex);

                // PDOs whose sync-manager number is beyond the list are dropped. They still count
                // toward m_RxPdoCount.
                if ((m_SyncMList != null) && (m_SyncMList.Count > Convert.ToInt32(pdo.m_pdoSMNum)))
                {
                    // Convert.ToInt32 turns the sync-manager number into a list index. The test
                    // above ensures it is below the list count.
                    SyncManInd = Convert.ToInt32(pdo.m_pdoSMNum);

                    aec_sync_t Sync = (aec_sync_t)m_SyncMList[SyncManInd];

                    // pdo_count tells how many kept PDOs point at this sync manager.
                    Sync.pdo_count += 1;
                    // Each PDO overwrites its sync manager's default size, so the last PDO mapped
                    // there sets the size.
                    Sync.default_size = pdo.m_syncSize;

                    // The PDO takes its enable byte from the sync manager it is mapped to.
                    pdo.m_syncEnable = Sync.enable;

                    pdo.Text = pdo.m_xdoName;

                    // Output PDOs show the output image; input PDOs below show the input image.
                    pdo.ImageIndex = (int)Image_no.OutputPDOImage;
                    pdo.SelectedImageIndex = (int)Image_no.OutputPDOImage;

                    // Only kept PDOs reach m_RxPdoNodeList, so a PDO's list index can differ from
                    // its m_xdoNum when earlier PDOs were dropped.
                    m_RxPdoNodeList.Add(pdo);
                    // aec_sync_t is copied out of the ArrayList, so the changed copy must be
                    // written back.
                    m_SyncMList[SyncManInd] = Sync;
                }
            }

            m_TxPdoNodeList = new ArrayList();
            m_TxPdoCount = Convert.ToUInt32(ESI.EtherCATInfo.Descriptions.Device.TxPdo.Length);
            // m_TxPdoCount counts every TxPdo element of the description, whether it is kept or
            // not.
            for (uint CoE_Direct_TxPdoIndex = 0; CoE_Direct_TxPdoIndex < ESI.EtherCATInfo.Descriptions.Device.TxPdo.Length; CoE_Direct_TxPdoIndex++)
            {
                EtherCATNode_PDO pdo = new EtherCATNode_PDO("");
                pdo.m_xdoNum = CoE_Direct_TxPdoIndex;

                pdo.m_pdoNodeType = EtherCATNode_PDO.PDONodeType.TxPdo;
                // InitTxPDO must run before m_pdoSMNum, m_syncSize and m_xdoName are read below.
                pdo.InitTxPDO(this, CoE_Direct_TxPdoIndex);

                // Input PDOs follow the same rules as outputs: out-of-range ones are dropped, but
                // still counted in m_TxPdoCount.
                if ((m_SyncMList != null) && (m_SyncMList.Count > Convert.ToInt32(pdo.m_pdoSMNum)))
                {
                    SyncManInd = Convert.ToInt32(pdo.m_pdoSMNum);

                    aec_sync_t Sync = (aec_sync_t)m_SyncMList[SyncManInd];

                    // pdo_count and default_size change on the copy taken from the list. They
                    // reach the list only through the store at the end of this block.
                    Sync.pdo_count += 1;
                    Sync.default_size = pdo.m_syncSize;

                    pdo.m_syncEnable = Sync.enable;

                    pdo.Text = pdo.m_xdoName;

                    pdo.ImageIndex = (int)Image_no.InputPDOImage;
                    pdo.SelectedImageIndex = (int)Image_no.InputPDOImage;

                    // Kept input PDOs are listed in description order, just as the outputs are.
                    m_TxPdoNodeList.Add(pdo);
                    m_SyncMList[SyncManInd] = Sync;
                }
            }

            

        }



        /// <summary>
        /// OnlineInitSlave reads the slave's identity from the bus and builds its settings either
        /// from a matching description file or from the device. It then generates its init commands
        /// and writes its network-configuration entry. It returns 0, or an error code when a
        /// required read fails.
        /// </summary>
        public uint OnlineInitSlave()
        {
            // The slave must sit directly under an EtherCATNode_NIC. Otherwise PCNode is null, and
            // the next line throws out of this method, since no handler surrounds it.
            EtherCATNode_NIC PCNode = Parent as EtherCATNode_NIC;

            // The network-configuration slave record is indexed by position and replaced on every
            // call. Earlier contents for this position are discarded.
            PCNode.ENI.EtherCATConfig.Slave[m_position] = new ENIFile.SlaveS();

            uint nic;
            uint ReCode;

            // The NIC index is stored on this node for the SDO root node, and the local copy is
            // passed to every call below.
            m_nicIndex = PCNode.m_nicIndex;
            nic = PCNode.m_nicIndex;

            // Each bus query is tried up to 11 times with a 10 ms pause after each failure, which
            // is about 110 ms at worst. The error is logged only after the last attempt.
            byte RetryCount = 0;
            do
            {
                // The alias is read first, while the field still holds its old value, and the
                // result of this read decides m_ID.
                ReCode = drabetix.aec_GetAliasByPosition(nic, m_position, ref m_alias);
                if (ReCode != 0)
                {
                    RetryCount += 1;
                    System.Threading.Thread.Sleep(10);
                }
            } while ((ReCode != 0) && (RetryCount < 11));

            // On failure, m_ID keeps its previous value, and the label and messages later show
            // that value.
            if (ReCode != 0)
            {
                // Error lines name the slave by position and end with the text
                // ErrorCode.APIErrorString gives for the code.
                ListViewItem Msg = new ListViewItem("[Error] Failed to get the alias of slave " + String.Format("{0:D}", m_position) + " ! " + ErrorCode.APIErrorString(ReCode, PCNode.m_hideTab));
                Msg.ForeColor = Color.Red;
                // When the NIC has no message list, the failure is not shown anywhere.
                if (PCNode.m_listView_Msg != null)
                {
                    PCNode.m_listView_Msg.Items.Add(Msg);
                    // EnsureVisible scrolls the list so that the line just added is in view.
                    PCNode.m_listView_Msg.EnsureVisible(PCNode.m_listView_Msg.Items.Count - 1);
                }
            }
            else
            {
                // m_ID keeps the alias read from the device. The field is then cleared so later
                // calls address the slave by position alone.
                m_ID = m_alias;
            }

            // Every later query passes alias 0, so the slave is addressed by its position.
            m_alias = 0;

            RetryCount = 0;
            do
            {
                // Passing alias 0 with the position makes the call address the slave by position,
                // like all the reads after it.
                ReCode = drabetix.aec_GetVendorID(nic, m_alias, m_position, ref m_vendorID);
                if (ReCode != 0)
                {
                    RetryCount += 1;
                    System.Threading.Thread.Sleep(10);
                }
            } while ((ReCode != 0) && (RetryCount < 11));

            // Failures of the identity reads are only logged, and the method continues with the
            // field's old value.
            if (ReCode != 0)
            {
                ListViewItem Msg = new ListViewItem("[Error] Failed to get the vendor id of slave " + String.Format("{0:D}", m_position) + " ! " + ErrorCode.APIErrorString(ReCode, PCNode.m_hideTab));
                Msg.ForeColor = Color.Red;
                if (PCNode.m_listView_Msg != null)
                {
                    PCNode.m_listView_Msg.Items.Add(Msg);
                    PCNode.m_listView_Msg.EnsureVisible(PCNode.m_listView_Msg.Items.Count - 1);
                }
            }


            RetryCount = 0;
            do
            {
                // The product code read here, together with the vendor ID, is what selects a
                // description entry further down.
                ReCode = drabetix.aec_GetProductCode(nic, m_alias, m_position, ref m_productCode);
                if (ReCode != 0)
                {
                    RetryCount += 1;
                    System.Threading.Thread.Sleep(10);
                }
            } while ((ReCode != 0) && (RetryCount < 11));

            if (ReCode != 0)
            {
                ListViewItem Msg = new ListViewItem("[Error] Failed to get the product code of slave " + String.Format("{0:D}", m_position) + " ! " + ErrorCode.APIErrorString(ReCode, PCNode.m_hideTab));
                Msg.ForeColor = Color.Red;
                if (PCNode.m_listView_Msg != null)
                {
                    PCNode.m_listView_Msg.Items.Add(Msg);
                    PCNode.m_listView_Msg.EnsureVisible(PCNode.m_listView_Msg.Items.Count - 1);
                }
            }

            RetryCount = 0;
            do
            {
                // The revision number is stored but plays no part in choosing a description.
                ReCode = drabetix.aec_GetRevisionNumber(nic, m_alias, m_position, ref m_revisionNo);
                if (ReCode != 0)
                {
                    RetryCount += 1;
                    System.Threading.Thread.Sleep(10);
                }
            } while ((ReCode != 0) && (RetryCount < 11));

            if (ReCode != 0)
            {
                ListViewItem Msg = new ListViewItem("[Error] Failed to get the revision number of slave " + String.Format("{0:D}", m_position) + " ! " + ErrorCode.APIErrorString(ReCode, PCNode.m_hideTab));
                Msg.ForeColor = Color.Red;
                if (PCNode.m_listView_Msg != null)
                {
                    PCNode.m_listView_Msg.Items.Add(Msg);
                    PCNode.m_listView_Msg.EnsureVisible(PCNode.m_listView_Msg.Items.Count - 1);
                }
            }

            RetryCount = 0;
            do
            {
                // The serial number read here goes into the configuration. A failed read leaves
                // the previous value.
                ReCode = drabetix.aec_GetSerialNumber(nic, m_alias, m_position, ref m_serialNo);
                if (ReCode != 0)
                {
                    RetryCount += 1;
                    System.Threading.Thread.Sleep(10);
                }
            } while ((ReCode != 0) && (RetryCount < 11));

            if (ReCode != 0)
            {
                ListViewItem Msg = new ListViewItem("[Error] Failed to get the serial number of slave " + String.Format("{0:D}", m_position) + " ! " + ErrorCode.APIErrorString(ReCode, PCNode.m_hideTab));
                Msg.ForeColor = Color.Red;
                if (PCNode.m_listView_Msg != null)
                {
                    PCNode.m_listView_Msg.Items.Add(Msg);
                    PCNode.m_listView_Msg.EnsureVisible(PCNode.m_listView_Msg.Items.Count - 1);
                }
            }

            // ActualDataSize receives the size the call reports. The copy below uses _Count
            // instead.
            uint ActualDataSize = 0;
            // The firmware version is read into a 9-byte buffer. _Count is updated by the call and
            // sizes the copy below.
            uint _Count = 9;
            // The buffer is unmanaged memory, so it must be released with FreeHGlobal once the
            // bytes have been copied out.
            IntPtr DataSend = Marshal.AllocHGlobal((int)_Count);



            RetryCount = 0;
            do
            {
                // _Count goes back to 9 before each attempt, because a failed attempt may have
                // changed it.
                _Count = 9;
                // Subindex 0 of object 0x100A is read into the 9-byte buffer.
                ReCode = drabetix.aec_GetSDOData(nic, m_alias, m_position, 0x100A, 0, ref _Count, ref ActualDataSize, DataSend);
                if (ReCode != 0)
                {
                    RetryCount += 1;
                    System.Threading.Thread.Sleep(10);
                }
            } while ((ReCode != 0) && (RetryCount < 11));


            // The copy length is _Count as the call left it, not ActualDataSize. _Count must not
            // exceed the 9 bytes allocated.
            Byte[] bArray = new Byte[_Count];
            // Marshal.Copy moves the bytes from the unmanaged buffer into the managed array before
            // the buffer is freed.
            Marshal.Copy((IntPtr)DataSend, bArray, 0, bArray.Length);

            // The system's default ANSI code page decodes the bytes, and any trailing padding
            // bytes stay in the string.
            m_FWVersion = (ReCode == 0) ? System.Text.Encoding.Default.GetString(bArray, 0, bArray.Length) : "";

            // The pointer is zeroed after freeing so the same variable can be reused for the
            // module reads.
            Marshal.FreeHGlobal(DataSend);
            DataSend = IntPtr.Zero;


            int jj;
            // Every matching description entry is imported, so with several matches the last one
            // wins.
            for (jj = 0; jj < PCNode.PCNode.ESINode.Count; jj ++)
            {
                // Only entries of type 0 with the same vendor ID and product code match. The
                // revision number is not compared.
                if ((((EtherCATNode_ESI)PCNode.PCNode.ESINode[jj]).type == 0) && (((EtherCATNode_ESI)PCNode.PCNode.ESINode[jj]).m_vendorID == m_vendorID) && (((EtherCATNode_ESI)PCNode.PCNode.ESINode[jj]).m_productCode == m_productCode) 
                                                                              )
                {
                    // Each match uses a new Xml reader.
                    Xml xml = new Xml();

                    // ESI is created once and then reused, so a later match imports into the same
                    // object.
                    if (ESI == null)
                    {
                        ESI = new ESIFile();
                    }

                    // The path is stored on this node before the import, because importESIofInfo
                    // is handed this node.
                    ESIfilepath = ((EtherCATNode_ESI)PCNode.PCNode.ESINode[jj]).m_ESIfilepath;

                    // The import result goes into ScanESI. Together with ESIfilepath, it decides
                    // which path is taken further down.
                    ScanESI = xml.importESIofInfo(this, false);

                    // A non-empty reference path loads a separate module description file,
                    // relative to the global description folder.
                    if (!((EtherCATNode_ESI)PCNode.PCNode.ESINode[jj]).m_referencefilepath.Equals(""))
                    {
                        xml = new Xml();

                        if (ESI == null)
                        {
                            ESI = new ESIFile();
                        }

                        // For a reference path of "mod.xml", the module path becomes
                        // Global.ESIPath followed by a backslash and "mod.xml".
                        ESIModulefilepath = Global.ESIPath + "\\" + ((EtherCATNode_ESI)PCNode.PCNode.ESINode[jj]).m_referencefilepath;

                        // The module import's result replaces ScanESI, so when a reference file
                        // exists, it alone decides whether the description path is taken.
                        ScanESI = xml.importESIofModule(this, false);
                    }
                }
            }



            // The record starts fresh with this slave's address, and aec_GetSlave fills in the
            // rest.
            m_aecSlave = new aec_slave_t();
            m_aecSlave.position = m_position;
            m_aecSlave.slave_alias = m_alias;
            // The SII record gets the same address here. The device path later replaces it with a
            // new record.
            m_aecSlaveSII.slave_position = m_position;
            m_aecSlaveSII.slave_alias = m_alias;

            RetryCount = 0;
            do
            {
                // The record is passed by reference and filled in place by the call.
                ReCode = drabetix.aec_GetSlave(nic, ref m_aecSlave);
                if (ReCode != 0)
                {
                    RetryCount += 1;
                    System.Threading.Thread.Sleep(10);
                }
            } while ((ReCode != 0) && (RetryCount < 11));

            // When this branch returns, the configuration record replaced at the start of the
            // method stays empty, and nothing is added to the NIC's setting list.
            if (ReCode != 0)
            {
                ListViewItem Msg = new ListViewItem("[Error] Failed to get the information of slave " + String.Format("{0:D}", m_position) + " ! " + ErrorCode.APIErrorString(ReCode, PCNode.m_hideTab));
                Msg.ForeColor = Color.Red;

                if (PCNode.m_listView_Msg != null)
                {
                    PCNode.m_listView_Msg.Items.Add(Msg);
                    PCNode.m_listView_Msg.EnsureVisible(PCNode.m_listView_Msg.Items.Count - 1);
                }
                // Failure to read the slave record aborts with this code before any settings or
                // commands are built.
                return 0x30300002;
            }


            // The description-file path needs both a successful import and a known file path.
            // Otherwise the slave falls back to settings read from the device.
            if (ScanESI == true && ESIfilepath != null)
            {
                // The settings are recreated so nothing from an earlier call carries over before
                // ESIInitSlave fills in IDs and sync managers.
                m_pdoSetting = new aec_pdo_Setting_t();

                // ESIInitSlave replaces the IDs, names and lists set earlier in this method with
                // the description's values. Any exception it throws leaves this method.
                ESIInitSlave();

                // The module list is read from object 0xF010 only for this profile number. Any
                // exception in this block is swallowed, leaving whatever modules were added before
                // it.
                if (m_profileNo == 0x1389)
                {
                    // The try covers the slot-count read, every slot read and every
                    // ESIInitSlaveModule call.
                    try
                    {
                        // A new list drops module nodes kept from an earlier call, although module
                        // nodes already added under this tree node stay there.
                        m_moduleNodeList = new ArrayList();

                        // Subindex 0 of 0xF010 holds the number of module slots as one byte.
                        _Count = 1;
                        // The one-byte buffer is freed right after the count is read, before any
                        // slot is read.
                        DataSend = Marshal.AllocHGlobal((int)_Count);

                        ActualDataSize = 0;
                        RetryCount = 0;
                        do
                        {
                            _Count = 1;
                            // Subindex 0 of 0xF010 is read once per attempt, with _Count reset to
                            // 1 beforehand.
                            ReCode = drabetix.aec_GetSDOData(nic, m_alias, m_position, 0xF010, 0, ref _Count, ref ActualDataSize, DataSend);
                            if (ReCode != 0)
                            {
                                RetryCount += 1;
                                System.Threading.Thread.Sleep(10);
                            }
                        } while ((ReCode != 0) && (RetryCount < 11));

                        // The byte is read only when the last attempt succeeded. If every attempt
                        // failed, the count is 0 and no slots are read.
                        byte moduleCount = (ReCode == 0) ? Marshal.ReadByte(DataSend) : (byte)0;


                        Marshal.FreeHGlobal(DataSend);
                        DataSend = IntPtr.Zero;

                        // Slots are numbered from 1 up to and including the count. A count of 0
                        // reads no slots.
                        for (uint isub = 0x01; isub <= moduleCount; isub++)
                        {
                            aec_sdo_entry_t sdoEntry = new aec_sdo_entry_t();
                            sdoEntry.read_access = new byte[3] { 0x00, 0x00, 0x00 };
                            sdoEntry.write_access = new byte[3] { 0x00, 0x00, 0x00 };

                            sdoEntry.slave_position = m_position;
                            sdoEntry.slave_alias = m_alias;

                            sdoEntry.sdo_spec = 0xF010;
                            sdoEntry.sdo_entry_subindex = (byte)isub;

                            // Each slot value is four bytes long and is copied into this array
                            // after a successful read.
                            byte[] bArrayDiC = new byte[4];

                            // A new unmanaged buffer is allocated for each slot and freed at the
                            // end of the same pass.
                            DataSend = Marshal.AllocHGlobal(bArrayDiC.Length);

                            RetryCount = 0;
                            do
                            {
                                _Count = 4;
                                // _Count is reset before each attempt because the call updates it.
                                ReCode = drabetix.aec_GetSDOData(nic, m_alias, m_position, 0xF010, isub, ref _Count, ref ActualDataSize, DataSend);
                                if (ReCode != 0)
                                {
                                    RetryCount += 1;
                                    System.Threading.Thread.Sleep(10);
                                }
                            } while ((ReCode != 0) && (RetryCount < 11));
                            
                            // A slot whose read fails after all retries is skipped, so
                            // m_moduleCount counts only slots that were read and are non-zero.
                            if (ReCode == 0)
                            {

                                Marshal.Copy((IntPtr)DataSend, bArrayDiC, 0, bArrayDiC.Length);
                                // BitConverter uses host byte order, which is little-endian on
                                // Windows.
                                uint moduleID = BitConverter.ToUInt32(bArrayDiC, 0);

                                // A module ID of 0 marks an empty slot, which is skipped and not
                                // counted.
                                if (moduleID > 0)
                                {
                                    // For two slots holding IDs 5 and 0, m_moduleCount rises by 1
                                    // and only slot 1 is looked up.
                                    m_moduleCount += 1;
                                    // isub is passed as the slot number. ESIInitSlaveModule stores
                                    // it and shows it one lower in the module label.
                                    ESIInitSlaveModule(moduleID, isub);
                                }
                            }


                            // The buffer is freed whether the read succeeded or not.
                            Marshal.FreeHGlobal(DataSend);
                            DataSend = IntPtr.Zero;
                        }
                    }
                    catch { }
                }

                // Alias and position are set after ESIInitSlave, so the setting record carries the
                // position-only address used everywhere else.
                m_pdoSetting.slave_alias = m_alias;
                m_pdoSetting.slave_position = m_position;

                // Only the first m_syncCount slots get PDO lists, matching the slots ESIInitSlave
                // created.
                for (int i = 0; i < m_syncCount; ++i)
                {
                    // Each configured sync manager gets room for 50 PDOs. A larger index throws
                    // IndexOutOfRangeException.
                    m_pdoSetting.synclist[i].pdolist = new aec_PDO_List_t[50];
                }

                // SyncM stays all zeros when fewer than three sync managers exist.
                aec_sync_t SyncM = new aec_sync_t();
                if ((m_SyncMList != null) && (m_SyncMList.Count > 2))
                {
                    SyncM = (aec_sync_t)m_SyncMList[2];
                    // Fixed PDOs are mapped only when a third sync manager exists, and its control
                    // byte is taken from index 2 whatever m_pdoSMNum is.
                    for (int CoE_Direct_RxPdoIndex = 0; CoE_Direct_RxPdoIndex < m_RxPdoNodeList.Count; CoE_Direct_RxPdoIndex++)
                    {
                        // Fixed output PDOs are walked in the order they were kept in
                        // m_RxPdoNodeList.
                        EtherCATNode_PDO pdoNode = (EtherCATNode_PDO)(m_RxPdoNodeList[CoE_Direct_RxPdoIndex]);
                        // Direction 1 marks a sync manager that carries output PDOs; the input
                        // side below uses 2.
                        m_pdoSetting.synclist[pdoNode.m_pdoSMNum].dir = 1;
                        // The watchdog mode comes from the output sync manager's control byte. A
                        // zero control byte gives 1, bit 0x40 set gives 1, and otherwise it is 2.
                        // For example, 0x64 gives 1 and 0x24 gives 2.
                        m_pdoSetting.synclist[pdoNode.m_pdoSMNum].watchdog_mode = (byte)(SyncM.control_register == 0 ? 0x01 : ((SyncM.control_register & 0x40) > 0 ? 0x01 : 0x02));
                        // PDOs are placed by their position in the whole RxPDO list, not by their
                        // count within the sync manager. The slot index must stay below the 50
                        // allocated at 722.
                        m_pdoSetting.synclist[pdoNode.m_pdoSMNum].pdolist[CoE_Direct_RxPdoIndex].index = (ushort)pdoNode.m_index;


                        // pdoType is 1 when the control byte is zero or has bit 0x04 set, and 0
                        // otherwise. For example, 0x64 gives 1 and 0x20 gives 0.
                        m_pdoSetting.synclist[pdoNode.m_pdoSMNum].pdolist[CoE_Direct_RxPdoIndex].pdoType = (byte)(SyncM.control_register == 0 ? 0x01 : ((SyncM.control_register & 0x04) > 0 ? 0x01 : 0x0));

                        // n_entries is copied from m_entryCount, and the loop below fills exactly
                        // that many entries from the node's entry list.
                        m_pdoSetting.synclist[pdoNode.m_pdoSMNum].pdolist[CoE_Direct_RxPdoIndex].n_entries = pdoNode.m_entryCount;
                        // Each PDO gets room for 256 entries, so m_entryCount above 256 throws.
                        m_pdoSetting.synclist[pdoNode.m_pdoSMNum].pdolist[CoE_Direct_RxPdoIndex].entrylist = new aec_PDO_Entry_List_t[256];
                        // n_pdos counts the PDOs placed in this sync manager, and the module merge
                        // further down starts appending at that count.
                        m_pdoSetting.synclist[pdoNode.m_pdoSMNum].n_pdos += 1;


                        // load CoE_Direct
                        for (int entryInd = 0; entryInd < pdoNode.m_entryCount; entryInd++)
                        {
                            // m_pdoEntryNodeList must hold at least m_entryCount entries, or the
                            // index throws out of this method.
                            EtherCATNode_PDOEntry entry = (EtherCATNode_PDOEntry)pdoNode.m_pdoEntryNodeList[entryInd];
                            m_pdoSetting.synclist[pdoNode.m_pdoSMNum].pdolist[CoE_Direct_RxPdoIndex].entrylist[entryInd] = new aec_PDO_Entry_List_t();
                            // The casts keep only the low 16 bits of the index and the low 8 bits
                            // of the subindex and the bit length.
                            m_pdoSetting.synclist[pdoNode.m_pdoSMNum].pdolist[CoE_Direct_RxPdoIndex].entrylist[entryInd].index = (ushort)entry.m_index;
                            m_pdoSetting.synclist[pdoNode.m_pdoSMNum].pdolist[CoE_Direct_RxPdoIndex].entrylist[entryInd].subindex = (byte)entry.m_subIndex;
                            m_pdoSetting.synclist[pdoNode.m_pdoSMNum].pdolist[CoE_Direct_RxPdoIndex].entrylist[entryInd].bit_length = (byte)entry.m_bitLength;
                        }
                    }
                }

                SyncM = new aec_sync_t();
                // SyncM is reset so an absent fourth sync manager never reuses the output sync
                // manager's control byte.
                if ((m_SyncMList != null) && (m_SyncMList.Count > 3))
                {
                    SyncM = (aec_sync_t)m_SyncMList[3];
                    // Inputs are mapped only when a fourth sync manager exists, and settings are
                    // read from index 3.
                    for (int CoE_Direct_TxPdoIndex = 0; CoE_Direct_TxPdoIndex < m_TxPdoNodeList.Count; CoE_Direct_TxPdoIndex++)
                    {
                        EtherCATNode_PDO pdoNode = (EtherCATNode_PDO)(m_TxPdoNodeList[CoE_Direct_TxPdoIndex]);
                        // Direction 2 marks a sync manager that carries input PDOs.
                        m_pdoSetting.synclist[pdoNode.m_pdoSMNum].dir = 2;
                        // For inputs, a zero control byte defaults the watchdog mode to 2, unlike
                        // the output side where it defaults to 1.
                        m_pdoSetting.synclist[pdoNode.m_pdoSMNum].watchdog_mode = (byte)(SyncM.control_register == 0 ? 0x02 : ((SyncM.control_register & 0x40) > 0 ? 0x01 : 0x02));

                        // Input PDOs are also placed by their position in the whole TxPDO list, so
                        // that position must stay below 50.
                        m_pdoSetting.synclist[pdoNode.m_pdoSMNum].pdolist[CoE_Direct_TxPdoIndex].index = (ushort)pdoNode.m_index;

                        // For inputs, a zero control byte defaults pdoType to 0, unlike the output
                        // side where it defaults to 1.
                        m_pdoSetting.synclist[pdoNode.m_pdoSMNum].pdolist[CoE_Direct_TxPdoIndex].pdoType = (byte)(SyncM.control_register == 0 ? 0x00 : ((SyncM.control_register & 0x4) > 0 ? 0x01 : 0x0));

                        m_pdoSetting.synclist[pdoNode.m_pdoSMNum].pdolist[CoE_Direct_TxPdoIndex].n_entries = pdoNode.m_entryCount;
                        m_pdoSetting.synclist[pdoNode.m_pdoSMNum].pdolist[CoE_Direct_TxPdoIndex].entrylist = new aec_PDO_Entry_List_t[256];
                        // Each input PDO adds one to the n_pdos of the sync manager it names.
                        m_pdoSetting.synclist[pdoNode.m_pdoSMNum].n_pdos += 1;


                        // load CoE_Direct
                        for (int entryInd = 0; entryInd < pdoNode.m_entryCount; entryInd++)
                        {
                            EtherCATNode_PDOEntry entry = (EtherCATNode_PDOEntry)pdoNode.m_pdoEntryNodeList[entryInd];
                            m_pdoSetting.synclist[pdoNode.m_pdoSMNum].pdolist[CoE_Direct_TxPdoIndex].entrylist[entryInd] = new aec_PDO_Entry_List_t();
                            m_pdoSetting.synclist[pdoNode.m_pdoSMNum].pdolist[CoE_Direct_TxPdoIndex].entrylist[entryInd].index = (ushort)entry.m_index;
                            m_pdoSetting.synclist[pdoNode.m_pdoSMNum].pdolist[CoE_Direct_TxPdoIndex].entrylist[entryInd].subindex = (byte)entry.m_subIndex;
                            m_pdoSetting.synclist[pdoNode.m_pdoSMNum].pdolist[CoE_Direct_TxPdoIndex].entrylist[entryInd].bit_length = (byte)entry.m_bitLength;
                        }
                    }
                }

                // Module PDOs are merged only for the modular profile number checked at 640, so
                // m_moduleNodeList is set only on that path.
                if (m_profileNo == 0x1389)
                {
                    // Modules are merged in slot order. For each module, its output PDOs are
                    // handled first and then its input PDOs.
                    for (int ModuleIndex = 0; ModuleIndex < m_moduleNodeList.Count; ModuleIndex++)
                    {
                        // SyncM is reset for each module, so a missing third sync manager never
                        // reuses values from an earlier module.
                        SyncM = new aec_sync_t();
                        if ((m_SyncMList != null) && (m_SyncMList.Count > 2))
                        {
                            SyncM = (aec_sync_t)m_SyncMList[2];
                            for (int ModulePdoIndex = 0; ModulePdoIndex < ((EtherCATNode_Module)m_moduleNodeList[ModuleIndex]).m_RxPdoNodeList.Count; ModulePdoIndex++)
                            {
                                EtherCATNode_ModulePDO moduleRxPDO = ((EtherCATNode_ModulePDO)((EtherCATNode_Module)m_moduleNodeList[ModuleIndex]).m_RxPdoNodeList[ModulePdoIndex]);

                                // Module PDOs are appended after the PDOs already in this sync
                                // manager. nPdo is the next free slot, and n_pdos advances with
                                // each append.
                                uint nPdo = m_pdoSetting.synclist[moduleRxPDO.m_pdoSMNum].n_pdos;
                                bool PdoCombine = false;
                                // This scans the PDOs already placed for one with the same index.
                                // Both branches below still append at nPdo.
                                for (uint PdoCombineCheckIndex = 0; PdoCombineCheckIndex < nPdo; PdoCombineCheckIndex++)
                                {
                                    if (moduleRxPDO.m_index == m_pdoSetting.synclist[moduleRxPDO.m_pdoSMNum].pdolist[PdoCombineCheckIndex].index)
                                    {
                                        PdoCombine = true;
                                        break;
                                    }
                                }

                                if (!PdoCombine)
                                {
                                    // A module output PDO marks its sync manager as outputs, with
                                    // the same watchdog and type rules as the fixed output PDOs.
                                    m_pdoSetting.synclist[moduleRxPDO.m_pdoSMNum].dir = 1;
                                    m_pdoSetting.synclist[moduleRxPDO.m_pdoSMNum].watchdog_mode = (byte)(SyncM.control_register == 0 ? 0x01 : ((SyncM.control_register & 0x40) > 0 ? 0x01 : 0x02));

                                    // nPdo is the slot after the last PDO already placed. For
                                    // example, two fixed PDOs in this sync manager put the first
                                    // module PDO in slot 2.
                                    m_pdoSetting.synclist[moduleRxPDO.m_pdoSMNum].pdolist[nPdo].index = (ushort)moduleRxPDO.m_index;
                                    m_pdoSetting.synclist[moduleRxPDO.m_pdoSMNum].pdolist[nPdo].pdoType = (byte)(SyncM.control_register == 0 ? 0x01 : ((SyncM.control_register & 0x04) > 0 ? 0x01 : 0x0));
                                    // Module PDOs also get room for 256 entries, so a module PDO
                                    // with more entries throws out of this method.
                                    m_pdoSetting.synclist[moduleRxPDO.m_pdoSMNum].pdolist[nPdo].entrylist = new aec_PDO_Entry_List_t[256];

                                    m_pdoSetting.synclist[moduleRxPDO.m_pdoSMNum].n_pdos += 1;
                                }
                                else
                                {
                                    m_pdoSetting.synclist[moduleRxPDO.m_pdoSMNum].dir = 1;
                                    m_pdoSetting.synclist[moduleRxPDO.m_pdoSMNum].watchdog_mode = (byte)(SyncM.control_register == 0 ? 0x01 : ((SyncM.control_register & 0x40) > 0 ? 0x01 : 0x02));

                                    m_pdoSetting.synclist[moduleRxPDO.m_pdoSMNum].pdolist[nPdo].index = (ushort)moduleRxPDO.m_index;
                                    m_pdoSetting.synclist[moduleRxPDO.m_pdoSMNum].pdolist[nPdo].pdoType = (byte)(SyncM.control_register == 0 ? 0x01 : ((SyncM.control_register & 0x04) > 0 ? 0x01 : 0x0));
                                    m_pdoSetting.synclist[moduleRxPDO.m_pdoSMNum].pdolist[nPdo].entrylist = new aec_PDO_Entry_List_t[256];
                                    m_pdoSetting.synclist[moduleRxPDO.m_pdoSMNum].n_pdos += 1;
                                }

                                // Entries are written from slot 0 of the new PDO, in the order of
                                // the module node's entry list.
                                for (int ModulePdoEntryIndex = 0; ModulePdoEntryIndex < moduleRxPDO.m_entryCount; ModulePdoEntryIndex++)
                                {
                                    EtherCATNode_ModulePDOEntry moduleRxEntry = (EtherCATNode_ModulePDOEntry)moduleRxPDO.m_pdoEntryNodeList[ModulePdoEntryIndex];
                                    m_pdoSetting.synclist[moduleRxPDO.m_pdoSMNum].pdolist[nPdo].entrylist[ModulePdoEntryIndex] = new aec_PDO_Entry_List_t();

                                    m_pdoSetting.synclist[moduleRxPDO.m_pdoSMNum].pdolist[nPdo].entrylist[ModulePdoEntryIndex].index = (ushort)moduleRxEntry.m_index;
                                    m_pdoSetting.synclist[moduleRxPDO.m_pdoSMNum].pdolist[nPdo].entrylist[ModulePdoEntryIndex].subindex = (byte)moduleRxEntry.m_subIndex;
                                    m_pdoSetting.synclist[moduleRxPDO.m_pdoSMNum].pdolist[nPdo].entrylist[ModulePdoEntryIndex].bit_length = (byte)moduleRxEntry.m_bitLength;

                                    // The entry count is built up one entry at a time here,
                                    // instead of being copied from m_entryCount as for the fixed
                                    // PDOs.
                                    m_pdoSetting.synclist[moduleRxPDO.m_pdoSMNum].pdolist[nPdo].n_entries += 1;
                                }
                            }
                        }


                        // The input pass for the same module reads the fourth sync manager, or
                        // zeros when it is missing.
                        SyncM = new aec_sync_t();
                        if ((m_SyncMList != null) && (m_SyncMList.Count > 3))
                        {
                            SyncM = (aec_sync_t)m_SyncMList[3];
                            for (int ModulePdoIndex = 0; ModulePdoIndex < ((EtherCATNode_Module)m_moduleNodeList[ModuleIndex]).m_TxPdoNodeList.Count; ModulePdoIndex++)
                            {
                                EtherCATNode_ModulePDO moduleTxPDO = ((EtherCATNode_ModulePDO)((EtherCATNode_Module)m_moduleNodeList[ModuleIndex]).m_TxPdoNodeList[ModulePdoIndex]);
                                // Input module PDOs also append after whatever the sync manager
                                // already holds, whether fixed PDOs or PDOs from earlier modules.
                                uint nPdo = m_pdoSetting.synclist[moduleTxPDO.m_pdoSMNum].n_pdos;
                                bool PdoCombine = false;
                                for (uint PdoCombineCheckIndex = 0; PdoCombineCheckIndex < nPdo; PdoCombineCheckIndex++)
                                {
                                    if (moduleTxPDO.m_index == m_pdoSetting.synclist[moduleTxPDO.m_pdoSMNum].pdolist[PdoCombineCheckIndex].index)
                                    {
                                        PdoCombine = true;
                                        break;
                                    }
                                }

                                if (!PdoCombine)
                                {
                                    // Direction 2 and the input rules apply, so a zero control
                                    // byte gives watchdog mode 2 and PDO type 0.
                                    m_pdoSetting.synclist[moduleTxPDO.m_pdoSMNum].dir = 2;
                                    m_pdoSetting.synclist[moduleTxPDO.m_pdoSMNum].watchdog_mode = (byte)(SyncM.control_register == 0 ? 0x02 : ((SyncM.control_register & 0x40) > 0 ? 0x01 : 0x02));

                                    m_pdoSetting.synclist[moduleTxPDO.m_pdoSMNum].pdolist[nPdo].index = (ushort)moduleTxPDO.m_index;
                                    m_pdoSetting.synclist[moduleTxPDO.m_pdoSMNum].pdolist[nPdo].pdoType = (byte)(SyncM.control_register == 0 ? 0x00 : ((SyncM.control_register & 0x04) > 0 ? 0x01 : 0x0));
                                    m_pdoSetting.synclist[moduleTxPDO.m_pdoSMNum].pdolist[nPdo].entrylist = new aec_PDO_Entry_List_t[256];

                                    m_pdoSetting.synclist[moduleTxPDO.m_pdoSMNum].n_pdos += 1;
                                }
                                else
                                {
                                    m_pdoSetting.synclist[moduleTxPDO.m_pdoSMNum].dir = 2;
                                    m_pdoSetting.synclist[moduleTxPDO.m_pdoSMNum].watchdog_mode = (byte)(SyncM.control_register == 0 ? 0x02 : ((SyncM.control_register & 0x40) > 0 ? 0x01 : 0x02));

                                    m_pdoSetting.synclist[moduleTxPDO.m_pdoSMNum].pdolist[nPdo].index = (ushort)moduleTxPDO.m_index;
                                    m_pdoSetting.synclist[moduleTxPDO.m_pdoSMNum].pdolist[nPdo].pdoType = (byte)(SyncM.control_register == 0 ? 0x00 : ((SyncM.control_register & 0x04) > 0 ? 0x01 : 0x0));
                                    m_pdoSetting.synclist[moduleTxPDO.m_pdoSMNum].pdolist[nPdo].entrylist = new aec_PDO_Entry_List_t[256];
                                    m_pdoSetting.synclist[moduleTxPDO.m_pdoSMNum].n_pdos += 1;
                                }

                                for (int ModulePdoEntryIndex = 0; ModulePdoEntryIndex < moduleTxPDO.m_entryCount; ModulePdoEntryIndex++)
                                {
                                    EtherCATNode_ModulePDOEntry moduleTxEntry = (EtherCATNode_ModulePDOEntry)moduleTxPDO.m_pdoEntryNodeList[ModulePdoEntryIndex];
                                    m_pdoSetting.synclist[moduleTxPDO.m_pdoSMNum].pdolist[nPdo].entrylist[ModulePdoEntryIndex] = new aec_PDO_Entry_List_t();

                                    m_pdoSetting.synclist[moduleTxPDO.m_pdoSMNum].pdolist[nPdo].entrylist[ModulePdoEntryIndex].index = (ushort)moduleTxEntry.m_index;
                                    m_pdoSetting.synclist[moduleTxPDO.m_pdoSMNum].pdolist[nPdo].entrylist[ModulePdoEntryIndex].subindex = (byte)moduleTxEntry.m_subIndex;
                                    m_pdoSetting.synclist[moduleTxPDO.m_pdoSMNum].pdolist[nPdo].entrylist[ModulePdoEntryIndex].bit_length = (byte)moduleTxEntry.m_bitLength;

                                    m_pdoSetting.synclist[moduleTxPDO.m_pdoSMNum].pdolist[nPdo].n_entries += 1;
                                }
                            }
                        }
                    }
                }

                // The finished settings are appended to the NIC's list, so calling this twice adds
                // the slave twice.
                PCNode.m_pdoSettingList.Add(m_pdoSetting);

                foreach (EtherCATNode_Slave slaveNode in PCNode.m_slavesNodeList)
                {
                    // m_FMMUCount and m_FMMUList both come from ESIInitSlave on this path, so the
                    // index stays within the list.
                    for (int i = 0; i < m_FMMUCount; i++)
                    {
                        // The entry is cast out as a copy, changed, and stored back below.
                        aec_FMMU_t fmmu = (aec_FMMU_t)(m_FMMUList[i]);
                        // The output and input FMMU sizes come from the DefaultSize of sync
                        // managers 2 and 3. A "#x" value is parsed as hex, and a missing sync
                        // manager gives 0.
                        if (fmmu.name.Equals("Outputs"))
                        {
                            // SmDefaultSize reads the description's DefaultSize, not the
                            // m_SyncMList value that the PDO loops in ESIInitSlave may have
                            // replaced.
                            fmmu.DefaultSize = SmDefaultSize(2);
                        }
                        else if (fmmu.name.Equals("Inputs"))
                        {
                            fmmu.DefaultSize = SmDefaultSize(3);
                        }
                        m_FMMUList[i] = fmmu;
                    }
                }
            }
            else
            {
                // The TextBox is a throwaway control that is never shown.
                TextBox TempText = new TextBox();

                // Assigning the value through a TextBox and reading it back normalizes it to a
                // non-null string, so the != "" checks below are safe to evaluate.
                TempText.Text = m_aecSlave.order;
                m_aecSlave.order = TempText.Text;
                // A non-empty order string replaces both the stored name and the node label.
                if (m_aecSlave.order != "")
                {
                    m_slaveName = m_aecSlave.order;
                    Text = m_aecSlave.order;
                }

                TempText.Text = m_aecSlave.name;
                m_aecSlave.name = TempText.Text;
                if (m_aecSlave.name != "")
                {
                    // A non-empty name string becomes the slave type.
                    m_slaveType = m_aecSlave.name;
                }

                m_aecSlaveSII = new aec_sii_t();
                m_aecSlaveSII.slave_position = m_position;
                m_aecSlaveSII.slave_alias = m_alias;
                // The SII buffer is 2048 bytes long.
                m_aecSlaveSII.sii_words = new byte[2048];



                // This modal box blocks the scan until the user closes it.
                MessageBox.Show(" Cannot find the ESI file of " + m_slaveName + "(ID : 0x" + String.Format("{0:X4}", m_ID) + "), the slave might not work correctly", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // A fresh FMMU list replaces any earlier one.
                m_FMMUList = new ArrayList();
                // With no description file, three FMMUs are assumed in the fixed order Outputs,
                // Inputs, MBoxState. Their addresses and sizes stay zero.
                m_FMMUCount = 3;
                for (uint FMMUnIndex = 0; FMMUnIndex < m_FMMUCount; ++FMMUnIndex)
                {
                    aec_FMMU_t FMMU = new aec_FMMU_t();
                    // The names must match the strings the init commands search for, Outputs,
                    // Inputs and MBoxState, or those commands get no Data.
                    if (FMMUnIndex == 0)
                    {
                        FMMU.name = "Outputs";
                    }
                    else if (FMMUnIndex == 1)
                    {
                        FMMU.name = "Inputs";
                    }
                    else if (FMMUnIndex == 2)
                    {
                        FMMU.name = "MBoxState";
                    }
                    m_FMMUList.Add(FMMU);
                }



                RetryCount = 0;
                do
                {
                    // The count read here bounds the loop that reads each sync manager.
                    ReCode = drabetix.aec_GetSyncCount(nic, m_alias, m_position, ref m_syncCount);
                    if (ReCode != 0)
                    {
                        RetryCount += 1;
                        System.Threading.Thread.Sleep(10);
                    }
                } while ((ReCode != 0) && (RetryCount < 11));

                if (ReCode != 0)
                {
                    ListViewItem Msg = new ListViewItem("[Error] Failed to get the SyncManager count of slave " + String.Format("{0:D}", m_position) + " ! " + ErrorCode.APIErrorString(ReCode, PCNode.m_hideTab));
                    Msg.ForeColor = Color.Red;
                    if (PCNode.m_listView_Msg != null)
                    {
                        PCNode.m_listView_Msg.Items.Add(Msg);
                        PCNode.m_listView_Msg.EnsureVisible(PCNode.m_listView_Msg.Items.Count - 1);
                    }
                    // Failing to read the sync-manager count aborts before any commands are built.
                    return 0x30300001;
                }



                // The list index matches the sync-manager number, because entries are added in
                // order and each one is added even when it has no PDOs.
                m_SyncMList = new ArrayList();
                for (uint SyncMnIndex = 0; SyncMnIndex < m_syncCount; ++SyncMnIndex)
                {
                    aec_sync_t SyncM = new aec_sync_t();
                    SyncM.slave_position = m_position;
                    SyncM.slave_alias = m_alias;
                    // The address and index are set before aec_GetSync, which fills in the rest of
                    // the record.
                    SyncM.sync_index = SyncMnIndex;

                    // A failed call and an exception both abort the whole slave with the same
                    // code, leaving m_SyncMList partly filled.
                    try
                    {

                        RetryCount = 0;
                        do
                        {
                            ReCode = drabetix.aec_GetSync(nic, ref SyncM);
                            if (ReCode != 0)
                            {
                                RetryCount += 1;
                                System.Threading.Thread.Sleep(10);
                            }
                        } while ((ReCode != 0) && (RetryCount < 11));

                        if (ReCode != 0)
                        {
                            ListViewItem Msg = new ListViewItem("[Error] Failed to get the SyncManager of slave " + String.Format("{0:D}", m_position) + " ! " + ErrorCode.APIErrorString(ReCode, PCNode.m_hideTab));
                            Msg.ForeColor = Color.Red;
                            if (PCNode.m_listView_Msg != null)
                            {
                                PCNode.m_listView_Msg.Items.Add(Msg);
                                PCNode.m_listView_Msg.EnsureVisible(PCNode.m_listView_Msg.Items.Count - 1);
                            }
                            return 0x30300001;
                        }
                    }
                    catch
                    {
                        // This line names only the slave position; the exception's own message is
                        // not logged.
                        ListViewItem Msg = new ListViewItem("[Error] Failed to get the SyncManager of slave " + String.Format("{0:D}", m_position) + " !");
                        Msg.ForeColor = Color.Red;
                        if (PCNode.m_listView_Msg != null)
                        {
                            PCNode.m_listView_Msg.Items.Add(Msg);
                            PCNode.m_listView_Msg.EnsureVisible(PCNode.m_listView_Msg.Items.Count - 1);
                        }
                        return 0x30300001;
                    }


                    // The outer loop runs at most once because both branches end in break. A sync
                    // manager with pdo_count 0 adds no PDOs.
                    for (uint SyncMPdonIndex = 0; SyncMPdonIndex < SyncM.pdo_count; ++SyncMPdonIndex)
                    {
                        // Bit 0x04 of the control byte decides direction: set means RxPDOs
                        // (outputs) and clear means TxPDOs (inputs).
                        int pdoDir = SyncM.control_register & 0x04;

                        if (pdoDir > 0)
                        {
                            // m_RxPdoCount takes this sync manager's pdo_count, so with two output
                            // sync managers it ends up holding the later one's count.
                            m_RxPdoCount = SyncM.pdo_count;
                            // Each sync manager with PDOs replaces the list, so only the last
                            // output sync manager's PDOs remain in m_RxPdoNodeList.
                            m_RxPdoNodeList = new ArrayList();
                            for (uint RxPdoIndex = 0; RxPdoIndex < m_RxPdoCount; RxPdoIndex++)
                            {
                                // Nodes are named by their position within the sync manager, so
                                // the first is "RxPDO.0".
                                EtherCATNode_PDO pdo = new EtherCATNode_PDO("RxPDO." + String.Format("{0:D}", RxPdoIndex));
                                pdo.m_pdoSMNum = SyncMnIndex;


                                pdo.m_xdoNum = RxPdoIndex;
                                // Every PDO of the sync manager gets the same size and enable
                                // byte, taken from the sync manager.
                                pdo.m_syncSize = SyncM.default_size;
                                pdo.m_syncEnable = SyncM.enable;
                                pdo.m_pdoNodeType = EtherCATNode_PDO.PDONodeType.RxPdo;
                                // Nodes already added under this slave stay there even if a later
                                // PDO init fails and the method returns.
                                Nodes.Add(pdo);
                                // The PDO node is added to the tree before its online init, and a
                                // failure aborts the whole slave with this code.
                                ReCode = pdo.OnlineInitPDO();
                                if (ReCode != 0)
                                {
                                    ListViewItem Msg = new ListViewItem("[Error] Failed to initialize RxPDO " + String.Format("{0:D}", RxPdoIndex) + " of slave " + String.Format("{0:D}", m_position) + " ! " + ErrorCode.APIErrorString(ReCode, PCNode.m_hideTab));
                                    Msg.ForeColor = Color.Red;
                                    if (PCNode.m_listView_Msg != null)
                                    {
                                        PCNode.m_listView_Msg.Items.Add(Msg);
                                        PCNode.m_listView_Msg.EnsureVisible(PCNode.m_listView_Msg.Items.Count - 1);
                                    }
                                    return 0x30300001;
                                }

                                pdo.ImageIndex = (int)Image_no.OutputPDOImage;
                                pdo.SelectedImageIndex = (int)Image_no.OutputPDOImage;

                                m_RxPdoNodeList.Add(pdo);
                            }
                            break;
                        }
                        else
                        {
                            m_TxPdoCount = SyncM.pdo_count;
                            // Each sync manager with PDOs replaces the list, so only the last
                            // input sync manager's PDOs remain.
                            m_TxPdoNodeList = new ArrayList();
                            for (uint TxPdoIndex = 0; TxPdoIndex < m_TxPdoCount; TxPdoIndex++)
                            {
                                // Input PDO nodes follow the same naming, starting at "TxPDO.0".
                                EtherCATNode_PDO pdo = new EtherCATNode_PDO("TxPDO." + String.Format("{0:D}", TxPdoIndex));
                                pdo.m_pdoSMNum = SyncMnIndex;

                                pdo.m_xdoNum = TxPdoIndex;
                                pdo.m_syncSize = SyncM.default_size;
                                pdo.m_syncEnable = SyncM.enable;
                                pdo.m_pdoNodeType = EtherCATNode_PDO.PDONodeType.TxPdo;
                                Nodes.Add(pdo);
                                // A failing input PDO also aborts the slave, after its node has
                                // been added.
                                ReCode = pdo.OnlineInitPDO();
                                if (ReCode != 0)
                                {
                                    ListViewItem Msg = new ListViewItem("[Error] Failed to initialize TxPDO " + String.Format("{0:D}", TxPdoIndex) + " of slave " + String.Format("{0:D}", m_position) + " ! " + ErrorCode.APIErrorString(ReCode, PCNode.m_hideTab));
                                    Msg.ForeColor = Color.Red;
                                    if (PCNode.m_listView_Msg != null)
                                    {
                                        PCNode.m_listView_Msg.Items.Add(Msg);
                                        PCNode.m_listView_Msg.EnsureVisible(PCNode.m_listView_Msg.Items.Count - 1);
                                    }
                                    return 0x30300001;
                                }

                                pdo.ImageIndex = (int)Image_no.InputPDOImage;
                                pdo.SelectedImageIndex = (int)Image_no.InputPDOImage;

                                m_TxPdoNodeList.Add(pdo);
                            }
                            break;
                        }
                    }
                    // The sync manager is kept whether or not it carried PDOs.
                    m_SyncMList.Add(SyncM);
                }
            }


            // Generate InitCmd
            for (int cmdInd = 0; cmdInd < InitCmds.Length; cmdInd++)
            {
                String TempStr = "" ;
                // An exception inside one case is swallowed and leaves that command partly filled.
                // The loop then goes on to the next index.
                try
                {
                    switch (cmdInd)
                    {
                        // Case 0 and case 3 write the same two bytes to the same register and
                        // differ only in their transition list and timeout.
                        case 0:
                            InitCmds[cmdInd].Comment = "set device state to INIT";
                            InitCmds[cmdInd].Transition = "PIBISIOI";
                            InitCmds[cmdInd].Cmd = "APWR";
                            // Auto-increment commands use the negated position as ADP, so position
                            // 3 gives ADP -3. Fixed-address commands (FPWR/FPRD) use the position
                            // itself, because command 10 set the station address to the position.
                            InitCmds[cmdInd].ADP = (short)(m_position * (-1));
                            // Every state write in this table goes to ADO 0x120, and every state
                            // check reads ADO 0x130.
                            InitCmds[cmdInd].ADO = 0x120;
                            InitCmds[cmdInd].Length = 2;
                            // The written and checked states pair up in the first byte: 11 with
                            // 01, 12 with 02, 13 with 03, 04 with 04, and 08 with 08.
                            InitCmds[cmdInd].Data = "11 00";
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            // Timeout is exported only inside a Validate element, so for commands
                            // without a Validate value it never reaches the file.
                            InitCmds[cmdInd].Timeout = 5000;
                            InitCmds[cmdInd].Retries = 3;
                            // NewCycle true gives the command Requires="cycle" in the network
                            // configuration.
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        // Case 1 reads two bytes back. With mask 0F 00, only the low four bits of
                        // the first byte take part, and they must be 1.
                        case 1:
                            InitCmds[cmdInd].Comment = "check device state for INIT";
                            InitCmds[cmdInd].Transition = "PISIOI";
                            InitCmds[cmdInd].Cmd = "APRD";
                            InitCmds[cmdInd].ADP = (short)(m_position * (-1));
                            InitCmds[cmdInd].ADO = 0x130;
                            InitCmds[cmdInd].Length = 2;
                            InitCmds[cmdInd].Data = "00 00";
                            InitCmds[cmdInd].Validate = "01 00";
                            InitCmds[cmdInd].Mask = "0F 00";
                            InitCmds[cmdInd].Timeout = 5000;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        // Case 2 is the same check for the BI transition, with a timeout of 10000
                        // instead of 5000.
                        case 2:
                            InitCmds[cmdInd].Comment = "check device state for INIT";
                            InitCmds[cmdInd].Transition = "BI";
                            InitCmds[cmdInd].Cmd = "APRD";
                            InitCmds[cmdInd].ADP = (short)(m_position * (-1)); ;
                            InitCmds[cmdInd].ADO = 0x130;
                            InitCmds[cmdInd].Length = 2;
                            InitCmds[cmdInd].Data = "00 00";
                            InitCmds[cmdInd].Validate = "01 00";
                            InitCmds[cmdInd].Mask = "0F 00";
                            InitCmds[cmdInd].Timeout = 10000;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        case 3:
                            InitCmds[cmdInd].Comment = "set device state to INIT";
                            InitCmds[cmdInd].Transition = "IPIB";
                            InitCmds[cmdInd].Cmd = "APWR";
                            InitCmds[cmdInd].ADP = (short)(m_position * (-1));
                            InitCmds[cmdInd].ADO = 0x120;
                            InitCmds[cmdInd].Length = 2;
                            InitCmds[cmdInd].Data = "11 00";
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 2000;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        // Case 4 checks the state written by case 3, with the same timeout of
                        // 2000.
                        case 4:
                            InitCmds[cmdInd].Comment = "check device state for INIT";
                            InitCmds[cmdInd].Transition = "IPIB";
                            InitCmds[cmdInd].Cmd = "APRD";
                            InitCmds[cmdInd].ADP = (short)(m_position * (-1));
                            InitCmds[cmdInd].ADO = 0x130;
                            InitCmds[cmdInd].Length = 2;
                            InitCmds[cmdInd].Data = "00 00";
                            InitCmds[cmdInd].Validate = "01 00";
                            InitCmds[cmdInd].Mask = "0F 00";
                            InitCmds[cmdInd].Timeout = 2000;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        // Cases 5, 30 and 33 write 00 to ADO 0x500, and case 29 writes 01 there,
                        // matching the EEPROM comments they carry.
                        case 5:
                            InitCmds[cmdInd].Comment = "assign EEPROM to ECAT";
                            InitCmds[cmdInd].Transition = "IP";
                            InitCmds[cmdInd].Cmd = "APWR";
                            InitCmds[cmdInd].ADP = (short)(m_position * (-1));
                            InitCmds[cmdInd].ADO = 0x500;
                            InitCmds[cmdInd].Length = 1;
                            InitCmds[cmdInd].Data = "00";
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        // Case 6 writes six bytes at ADO 0x502, and case 7 then reads four bytes
                        // at ADO 0x508. Cases 8 and 9 repeat the pair, with only the third written
                        // byte changed from 08 to 0A.
                        case 6:
                            InitCmds[cmdInd].Comment = "check vendor id";
                            InitCmds[cmdInd].Transition = "IP";
                            InitCmds[cmdInd].Cmd = "APWR";
                            InitCmds[cmdInd].ADP = (short)(m_position * (-1));
                            InitCmds[cmdInd].ADO = 0x502;  //0x502
                            InitCmds[cmdInd].Length = 6;
                            InitCmds[cmdInd].Data = "00 01 08 00 00 00";
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        case 7:
                            InitCmds[cmdInd].Comment = "check vendor id";
                            InitCmds[cmdInd].Transition = "IP";
                            // With mask "==" no DataMask is exported, so the four bytes read must
                            // equal the formatted vendor ID in full.
                            InitCmds[cmdInd].Cmd = "APRD";
                            InitCmds[cmdInd].ADP = (short)(m_position * (-1));
                            InitCmds[cmdInd].ADO = 0x508;
                            InitCmds[cmdInd].Length = 4;
                            InitCmds[cmdInd].Data = "00 00 00 00";

                            // X8 formats the 32-bit value as eight uppercase hex digits with
                            // leading zeros, which the fixed substring offsets below rely on.
                            TempStr = String.Format("{0:X8}", m_vendorID);
                            // The 32-bit vendor ID is written as four hex bytes in little-endian
                            // order, so the check compares against the bytes as they come off the
                            // wire. For example, 0x00000002 formats as "00000002" and becomes "02
                            // 00 00 00 ".
                            InitCmds[cmdInd].Validate = TempStr.Substring(6, 2) + " " + TempStr.Substring(4, 2) + " " + TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " ";
                            InitCmds[cmdInd].Mask = "==";
                            // Both ID checks use a timeout of 100 and three retries.
                            InitCmds[cmdInd].Timeout = 100;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        case 8:
                            InitCmds[cmdInd].Comment = "check product code";
                            InitCmds[cmdInd].Transition = "IP";
                            InitCmds[cmdInd].Cmd = "APWR";
                            InitCmds[cmdInd].ADP = (short)(m_position * (-1)); ;
                            InitCmds[cmdInd].ADO = 0x502;
                            InitCmds[cmdInd].Length = 6;
                            InitCmds[cmdInd].Data = "00 01 0A 00 00 00";
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        case 9:
                            InitCmds[cmdInd].Comment = "check product code";
                            InitCmds[cmdInd].Transition = "IP";
                            InitCmds[cmdInd].Cmd = "APRD";
                            InitCmds[cmdInd].ADP = (short)(m_position * (-1));
                            InitCmds[cmdInd].ADO = 0x508;
                            InitCmds[cmdInd].Length = 4;
                            InitCmds[cmdInd].Data = "00 00 00 00";

                            // The product code uses the same X8 formatting as the vendor ID.
                            TempStr = String.Format("{0:X8}", m_productCode);
                            // The product code is reversed the same way as the vendor ID. For
                            // example, 0x0000001A becomes "1A 00 00 00 ".
                            InitCmds[cmdInd].Validate = TempStr.Substring(6, 2) + " " + TempStr.Substring(4, 2) + " " + TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " ";
                            InitCmds[cmdInd].Mask = "==";
                            InitCmds[cmdInd].Timeout = 100;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        // Case 10 writes the position to ADO 0x10. This is why the FP commands
                        // after it can use the position itself as their ADP.
                        case 10:
                            InitCmds[cmdInd].Comment = "set physical address";
                            InitCmds[cmdInd].Transition = "IPIB";
                            InitCmds[cmdInd].Cmd = "APWR";
                            InitCmds[cmdInd].ADP = (short)(m_position * (-1));
                            InitCmds[cmdInd].ADO = 0x10;
                            InitCmds[cmdInd].Length = 2;
                            // X4 gives four hex digits, for example "0005" for position 5, so the
                            // two substrings are the high byte and the low byte.
                            TempStr = String.Format("{0:X4}", m_position);
                            // The position is written as a 16-bit little-endian value, low byte
                            // first. For example, position 5 formats as "0005" and becomes "05
                            // 00". This only holds while the position fits in four hex digits,
                            // which a ushort always does.
                            InitCmds[cmdInd].Data = TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2);
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        // Case 11 clears 16 bytes from ADO 0x800, the range that cases 13 and 14
                        // fill in two 8-byte halves at 0x800 and 0x808.
                        case 11:
                            InitCmds[cmdInd].Comment = "clear sm 0/1 (mailbox out/in)";
                            InitCmds[cmdInd].Transition = "IPIBPISIOI";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)(m_position);
                            InitCmds[cmdInd].ADO = 0x800;
                            InitCmds[cmdInd].Length = 16;
                            InitCmds[cmdInd].Data = "00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00";
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            // This and the other clear and setup commands with NewCycle false are
                            // exported without a Requires element.
                            InitCmds[cmdInd].NewCycle = false;
                            break;
                        // Case 12 clears the same range as case 11, but with auto-increment
                        // addressing, and it is listed for the BI transition.
                        case 12:
                            InitCmds[cmdInd].Comment = "clear sm 0/1 (mailbox out/in)";
                            InitCmds[cmdInd].Transition = "BI";
                            InitCmds[cmdInd].Cmd = "APWR";
                            InitCmds[cmdInd].ADP = (short)(m_position * (-1));
                            InitCmds[cmdInd].ADO = 0x800;
                            InitCmds[cmdInd].Length = 16;
                            InitCmds[cmdInd].Data = "00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00";
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = false;
                            break;
                        // Case 13 takes its values from sync manager 0, and case 14 from sync
                        // manager 1.
                        case 13:
                            InitCmds[cmdInd].Comment = "set sm 0 (mailbox out)";
                            InitCmds[cmdInd].Transition = "IP";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)(m_position);
                            InitCmds[cmdInd].ADO = 0x800;
                            InitCmds[cmdInd].Length = 8;


                            if ((m_SyncMList == null) || (m_SyncMList.Count < 1))
                            {
                                // This continue skips to the next command and leaves this one with
                                // no Data. Its Data is later written as an empty string, and its
                                // Validate, Mask and Timeout are left at their defaults. The same
                                // applies wherever the sync-manager or FMMU lists are too short.
                                continue;
                            }
                            TempStr = String.Format("{0:X4}", ((aec_sync_t)m_SyncMList[0]).physical_start_address);
                            // A sync-manager setup command is 8 bytes: start address (LE16),
                            // length (LE16), control byte, a zero status byte, the enable byte,
                            // and a trailing zero. For example, address 0x1000, size 128, control
                            // 0x26, enable 1 give "00 10 80 00 26 00 01 00".
                            InitCmds[cmdInd].Data = TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " ";
                            // The default size is swapped to low byte first, like the start
                            // address.
                            TempStr = String.Format("{0:X4}", ((aec_sync_t)m_SyncMList[0]).default_size);
                            InitCmds[cmdInd].Data += TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " ";
                            // The control byte is a single X2 value, so it is written as it is.
                            InitCmds[cmdInd].Data += String.Format("{0:X2}", ((aec_sync_t)m_SyncMList[0]).control_register) + " ";
                            InitCmds[cmdInd].Data += "00 " + String.Format("{0:X2}", ((aec_sync_t)m_SyncMList[0]).enable) + " 00";

                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = false;
                            break;
                        case 14:
                            InitCmds[cmdInd].Comment = "set sm 1 (mailbox in)";
                            InitCmds[cmdInd].Transition = "IP";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)(m_position);
                            InitCmds[cmdInd].ADO = 0x808;
                            InitCmds[cmdInd].Length = 8;

                            if ((m_SyncMList == null) || (m_SyncMList.Count < 2))
                            {
                                continue;
                            }
                            TempStr = String.Format("{0:X4}", ((aec_sync_t)m_SyncMList[1]).physical_start_address);
                            InitCmds[cmdInd].Data = TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " ";
                            TempStr = String.Format("{0:X4}", ((aec_sync_t)m_SyncMList[1]).default_size);
                            InitCmds[cmdInd].Data += TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " ";
                            InitCmds[cmdInd].Data += String.Format("{0:X2}", ((aec_sync_t)m_SyncMList[1]).control_register) + " ";
                            InitCmds[cmdInd].Data += "00 " + String.Format("{0:X2}", ((aec_sync_t)m_SyncMList[1]).enable) + " 00";

                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = false;
                            break;
                        // Cases 15 and 16 write the same sync-manager 0 and 1 values as cases 13
                        // and 14, for the IB transition.
                        case 15:
                            InitCmds[cmdInd].Comment = "set sm 0 (bootstrap out)";
                            InitCmds[cmdInd].Transition = "IB";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)(m_position);
                            InitCmds[cmdInd].ADO = 0x800;
                            InitCmds[cmdInd].Length = 8;

                            if ((m_SyncMList == null) || (m_SyncMList.Count < 1))
                            {
                                continue;
                            }
                            TempStr = String.Format("{0:X4}", ((aec_sync_t)m_SyncMList[0]).physical_start_address);
                            InitCmds[cmdInd].Data = TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " ";
                            TempStr = String.Format("{0:X4}", ((aec_sync_t)m_SyncMList[0]).default_size);
                            InitCmds[cmdInd].Data += TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " ";
                            InitCmds[cmdInd].Data += String.Format("{0:X2}", ((aec_sync_t)m_SyncMList[0]).control_register) + " ";
                            InitCmds[cmdInd].Data += "00 " + String.Format("{0:X2}", ((aec_sync_t)m_SyncMList[0]).enable) + " 00";

                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = false;
                            break;
                        case 16:
                            InitCmds[cmdInd].Comment = "set sm 1 (bootstrap in)";
                            InitCmds[cmdInd].Transition = "IB";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)(m_position);
                            InitCmds[cmdInd].ADO = 0x808;
                            InitCmds[cmdInd].Length = 8;

                            if ((m_SyncMList == null) || (m_SyncMList.Count < 2))
                            {
                                continue;
                            }
                            TempStr = String.Format("{0:X4}", ((aec_sync_t)m_SyncMList[1]).physical_start_address);
                            InitCmds[cmdInd].Data = TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " ";
                            TempStr = String.Format("{0:X4}", ((aec_sync_t)m_SyncMList[1]).default_size);
                            InitCmds[cmdInd].Data += TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " ";
                            InitCmds[cmdInd].Data += String.Format("{0:X2}", ((aec_sync_t)m_SyncMList[1]).control_register) + " ";
                            InitCmds[cmdInd].Data += "00 " + String.Format("{0:X2}", ((aec_sync_t)m_SyncMList[1]).enable) + " 00";

                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = false;
                            break;
                        // Case 17 requests the state written as 12 00, with a timeout of 200 and
                        // 300 retries.
                        case 17:
                            InitCmds[cmdInd].Comment = "Set device state to PREOP";
                            InitCmds[cmdInd].Transition = "SPOP";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x120;
                            InitCmds[cmdInd].Length = 2;
                            InitCmds[cmdInd].Data = "12 00";
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 200;
                            InitCmds[cmdInd].Retries = 300;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        // Case 18 clears 16 bytes from ADO 0x810, covering the two 8-byte blocks
                        // that cases 19 and 20 write at 0x810 and 0x818.
                        case 18:
                            InitCmds[cmdInd].Comment = "clear sms";
                            InitCmds[cmdInd].Transition = "IPSPSIOPOI";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)(m_position);
                            InitCmds[cmdInd].ADO = 0x810;
                            InitCmds[cmdInd].Length = 16;
                            InitCmds[cmdInd].Data = "00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00";
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = false;
                            break;
                        // Case 19 needs at least three sync managers, and case 20 at least four.
                        // With fewer, the command keeps no Data.
                        case 19:
                            InitCmds[cmdInd].Comment = "set sm2 (outputs)";
                            InitCmds[cmdInd].Transition = "PS";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x810;
                            InitCmds[cmdInd].Length = 8;


                            if ((m_SyncMList == null) || (m_SyncMList.Count < 3))
                            {
                                continue;
                            }
                            TempStr = String.Format("{0:X4}", ((aec_sync_t)m_SyncMList[2]).physical_start_address);
                            InitCmds[cmdInd].Data = TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " ";
                            TempStr = String.Format("{0:X4}", ((aec_sync_t)m_SyncMList[2]).default_size);
                            InitCmds[cmdInd].Data += TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " ";
                            InitCmds[cmdInd].Data += String.Format("{0:X2}", ((aec_sync_t)m_SyncMList[2]).control_register) + " ";
                            InitCmds[cmdInd].Data += "00 " + String.Format("{0:X2}", ((aec_sync_t)m_SyncMList[2]).enable) + " 00";

                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = false;
                            break;
                        case 20:
                            InitCmds[cmdInd].Comment = "set sm3 (inputs)";
                            InitCmds[cmdInd].Transition = "PS";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x818;
                            InitCmds[cmdInd].Length = 8;


                            if ((m_SyncMList == null) || (m_SyncMList.Count < 4))
                            {
                                continue;
                            }
                            TempStr = String.Format("{0:X4}", ((aec_sync_t)m_SyncMList[3]).physical_start_address);
                            InitCmds[cmdInd].Data = TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " ";
                            TempStr = String.Format("{0:X4}", ((aec_sync_t)m_SyncMList[3]).default_size);
                            InitCmds[cmdInd].Data += TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " ";
                            InitCmds[cmdInd].Data += String.Format("{0:X2}", ((aec_sync_t)m_SyncMList[3]).control_register) + " ";
                            InitCmds[cmdInd].Data += "00 " + String.Format("{0:X2}", ((aec_sync_t)m_SyncMList[3]).enable) + " 00";

                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = false;
                            break;
                        // The FMMU commands write 16 bytes each at 0x600, 0x610 and 0x620, and
                        // cases 25 to 27 clear the same three blocks.
                        case 21:
                            InitCmds[cmdInd].Comment = "Set fmmu 0 (outputs)";
                            InitCmds[cmdInd].Transition = "PS";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x600;
                            InitCmds[cmdInd].Length = 16;


                            // With no FMMU list, this command gets no Data and is emitted with an
                            // empty data string.
                            if ((m_FMMUList == null))
                            {
                                continue;
                            }
                            // Each loop variable is a copy of the boxed FMMU value, and nothing is
                            // written back to the list.
                            foreach (aec_FMMU_t fmmu in m_FMMUList)
                            {
                                if (fmmu.name.Equals("Outputs"))
                                {
                                    TempStr = String.Format("{0:X8}", fmmu.physical_start_address);
                                    // The FMMU logical start address is written as 4 little-endian
                                    // bytes, followed by the length as LE16 and a start and end
                                    // bit of 0 and 7. The physical start address comes from the
                                    // matching sync manager, and a fixed tail follows it.
                                    InitCmds[cmdInd].Data = TempStr.Substring(6, 2) + " " + TempStr.Substring(4, 2) + " " + TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " ";
                                    // On the device path DefaultSize stays 0, so the length bytes
                                    // are 00 00.
                                    TempStr = String.Format("{0:X4}", fmmu.DefaultSize);
                                    InitCmds[cmdInd].Data += TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " ";
                                    InitCmds[cmdInd].Data += "00 07 ";

                                    // Without a third sync manager the Outputs FMMU data stops
                                    // after the bit range. The loop then keeps scanning, so a
                                    // later FMMU also named Outputs overwrites Data.
                                    if ((m_SyncMList != null) && (m_SyncMList.Count >= 3))
                                    {
                                        TempStr = String.Format("{0:X4}", ((aec_sync_t)m_SyncMList[2]).physical_start_address);
                                        // For example, logical address 0, size 4 and sync manager
                                        // 2 at 0x1100 give "00 00 00 00 04 00 00 07 00 11 00 02 01
                                        // 00 00 00", the 16 bytes that Length declares.
                                        InitCmds[cmdInd].Data += TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " " + "00 02 01 00 00 00";
                                        break;
                                    }
                                }
                            }

                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = false;
                            break;
                        case 22:
                            InitCmds[cmdInd].Comment = "Set fmmu 1 (inputs)";
                            InitCmds[cmdInd].Transition = "PS";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x610;
                            InitCmds[cmdInd].Length = 16;


                            if ((m_FMMUList == null))
                            {
                                continue;
                            }
                            // The Inputs search mirrors the Outputs one, using sync manager 3.
                            foreach (aec_FMMU_t fmmu in m_FMMUList)
                            {
                                if (fmmu.name.Equals("Inputs"))
                                {
                                    TempStr = String.Format("{0:X8}", fmmu.physical_start_address);
                                    InitCmds[cmdInd].Data = TempStr.Substring(6, 2) + " " + TempStr.Substring(4, 2) + " " + TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " ";
                                    TempStr = String.Format("{0:X4}", fmmu.DefaultSize);
                                    InitCmds[cmdInd].Data += TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " ";
                                    InitCmds[cmdInd].Data += "00 07 ";


                                    if ((m_SyncMList != null) && (m_SyncMList.Count >= 4))
                                    {
                                        TempStr = String.Format("{0:X4}", ((aec_sync_t)m_SyncMList[3]).physical_start_address);
                                        // The input tail differs from the output tail only in its
                                        // second byte, 01 instead of 02.
                                        InitCmds[cmdInd].Data += TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " " + "00 01 01 00 00 00";
                                        break;
                                    }
                                }
                            }

                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = false;

                            break;
                        // Case 23 needs an FMMU named MBoxState. The device path always creates
                        // one; the description path has one only if the description names it.
                        case 23:
                            InitCmds[cmdInd].Comment = "Set fmmu 2 (mailbox state)";
                            InitCmds[cmdInd].Transition = "IPIB";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x620;
                            InitCmds[cmdInd].Length = 16;


                            if ((m_FMMUList == null))
                            {
                                continue;
                            }
                            foreach (aec_FMMU_t fmmu in m_FMMUList)
                            {
                                if (fmmu.name.Equals("MBoxState"))
                                {
                                    // The four logical-address bytes plus the twelve fixed bytes
                                    // after them make up the 16 bytes given in Length.
                                    TempStr = String.Format("{0:X8}", fmmu.physical_start_address);
                                    InitCmds[cmdInd].Data = TempStr.Substring(6, 2) + " " + TempStr.Substring(4, 2) + " " + TempStr.Substring(2, 2) + " " + TempStr.Substring(0, 2) + " ";
                                    // The mailbox-state FMMU uses a fixed one-byte window after
                                    // the logical address. Only the logical address varies per
                                    // slave.
                                    InitCmds[cmdInd].Data += "01 00 01 01 0D 08 00 01 01 00 00 00";

                                    break;
                                }
                            }

                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = false;
                            break;
                        // Case 24 writes SAFEOP for the OS transition with a timeout of 200. Case
                        // 36 writes the same bytes for PS with 9000.
                        case 24:
                            InitCmds[cmdInd].Comment = "Set device state to SAFEOP";
                            InitCmds[cmdInd].Transition = "OS";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x120;
                            InitCmds[cmdInd].Length = 2;
                            InitCmds[cmdInd].Data = "04 00";
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 200;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        // Cases 25 to 27 zero the FMMU blocks that cases 21 to 23 set.
                        case 25:
                            InitCmds[cmdInd].Comment = "clear fmmu 0";
                            InitCmds[cmdInd].Transition = "SPSIOPOI";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x600;
                            InitCmds[cmdInd].Length = 16;
                            InitCmds[cmdInd].Data = "00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00";
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = false;
                            break;
                        case 26:
                            InitCmds[cmdInd].Comment = "clear fmmu 1";
                            InitCmds[cmdInd].Transition = "SPSIOPOI";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x610;
                            InitCmds[cmdInd].Length = 16;
                            InitCmds[cmdInd].Data = "00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00";
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = false;

                            break;
                        case 27:
                            InitCmds[cmdInd].Comment = "clear fmmu 2";
                            InitCmds[cmdInd].Transition = "PIBISIOI";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x620;
                            InitCmds[cmdInd].Length = 16;
                            InitCmds[cmdInd].Data = "00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00";
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = false;
                            break;
                        // Case 28 reads six bytes, so its Validate and Mask strings are six bytes
                        // long as well.
                        case 28:
                            InitCmds[cmdInd].Comment = "check device state to PREOP";
                            InitCmds[cmdInd].Transition = "SPOP";
                            InitCmds[cmdInd].Cmd = "FPRD";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x130;
                            InitCmds[cmdInd].Length = 6;
                            InitCmds[cmdInd].Data = "00 00 00 00 00 00";
                            InitCmds[cmdInd].Validate = "02 00 00 00 00 00";
                            InitCmds[cmdInd].Mask = "0F 00 00 00 00 00";
                            InitCmds[cmdInd].Timeout = 5000;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        case 29:
                            InitCmds[cmdInd].Comment = "assign EEPROM to PDI";
                            InitCmds[cmdInd].Transition = "IPIB";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x500;
                            InitCmds[cmdInd].Length = 1;
                            InitCmds[cmdInd].Data = "01";
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        case 30:
                            InitCmds[cmdInd].Comment = "assign EEPROM back to ECAT";
                            InitCmds[cmdInd].Transition = "II";
                            InitCmds[cmdInd].Cmd = "APWR";
                            InitCmds[cmdInd].ADP = (short)(m_position * (-1));
                            InitCmds[cmdInd].ADO = 0x500;
                            InitCmds[cmdInd].Length = 1;
                            InitCmds[cmdInd].Data = "00";
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;

                            break;
                        // Case 31 sets PREOP for IP with a timeout of 2000 and 300 retries. Case
                        // 17 does the same for SP and OP with a timeout of 200.
                        case 31:
                            InitCmds[cmdInd].Comment = "set device state to PREOP";
                            InitCmds[cmdInd].Transition = "IP";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x120;
                            InitCmds[cmdInd].Length = 2;
                            InitCmds[cmdInd].Data = "12 00";
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 2000;
                            InitCmds[cmdInd].Retries = 300;
                            InitCmds[cmdInd].NewCycle = true;


                            break;
                        // Case 32 uses mask 1F where case 28 uses 0F, so bit 0x10 of the first
                        // byte is also compared and must be 0.
                        case 32:
                            InitCmds[cmdInd].Comment = "check device state for PREOP";
                            InitCmds[cmdInd].Transition = "IP";
                            InitCmds[cmdInd].Cmd = "FPRD";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x130;
                            InitCmds[cmdInd].Length = 6;
                            InitCmds[cmdInd].Data = "00 00 00 00 00 00";
                            InitCmds[cmdInd].Validate = "02 00 00 00 00 00";
                            InitCmds[cmdInd].Mask = "1F 00 00 00 00 00";
                            InitCmds[cmdInd].Timeout = 2000;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;


                            break;
                        case 33:
                            InitCmds[cmdInd].Comment = "assign EEPROM back to ECAT";
                            InitCmds[cmdInd].Transition = "IPBI";
                            InitCmds[cmdInd].Cmd = "APWR";
                            InitCmds[cmdInd].ADP = (short)(m_position * (-1));
                            InitCmds[cmdInd].ADO = 0x500;
                            InitCmds[cmdInd].Length = 1;
                            InitCmds[cmdInd].Data = "00";
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 0;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;

                            break;
                        // Case 34 writes 13 00, and case 35 expects 03 in the low five bits.
                        case 34:
                            InitCmds[cmdInd].Comment = "set device state to BOOT";
                            InitCmds[cmdInd].Transition = "IB";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x120;
                            InitCmds[cmdInd].Length = 2;
                            InitCmds[cmdInd].Data = "13 00";
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 2000;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        case 35:
                            InitCmds[cmdInd].Comment = "check device state for BOOT";
                            InitCmds[cmdInd].Transition = "IB";
                            InitCmds[cmdInd].Cmd = "FPRD";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x130;
                            InitCmds[cmdInd].Length = 6;
                            InitCmds[cmdInd].Data = "00 00 00 00 00 00";
                            InitCmds[cmdInd].Validate = "03 00 00 00 00 00";
                            InitCmds[cmdInd].Mask = "1F 00 00 00 00 00";
                            InitCmds[cmdInd].Timeout = 2000;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        case 36:
                            InitCmds[cmdInd].Comment = "Set device state to SAFEOP";
                            InitCmds[cmdInd].Transition = "PS";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x120;
                            InitCmds[cmdInd].Length = 2;
                            InitCmds[cmdInd].Data = "04 00";
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 9000;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        case 37:
                            InitCmds[cmdInd].Comment = "check device state to SAFEOP";
                            InitCmds[cmdInd].Transition = "PS";
                            InitCmds[cmdInd].Cmd = "FPRD";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x130;
                            InitCmds[cmdInd].Length = 6;
                            InitCmds[cmdInd].Data = "00 00 00 00 00 00";
                            InitCmds[cmdInd].Validate = "04 00 00 00 00 00";
                            InitCmds[cmdInd].Mask = "1F 00 00 00 00 00";
                            InitCmds[cmdInd].Timeout = 9000;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        // Case 38 checks SAFEOP for OS with mask 0F and a timeout of 200. Case 37
                        // checks it for PS with mask 1F and 9000.
                        case 38:
                            InitCmds[cmdInd].Comment = "check device state to SAFEOP";
                            InitCmds[cmdInd].Transition = "OS";
                            InitCmds[cmdInd].Cmd = "FPRD";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x130;
                            InitCmds[cmdInd].Length = 6;
                            InitCmds[cmdInd].Data = "00 00 00 00 00 00";
                            InitCmds[cmdInd].Validate = "04 00 00 00 00 00";
                            InitCmds[cmdInd].Mask = "0F 00 00 00 00 00";
                            InitCmds[cmdInd].Timeout = 200;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        // Cases 39 and 40 set and check OP for the SO transition, both with a
                        // timeout of 9000.
                        case 39:
                            InitCmds[cmdInd].Comment = "Set device state to OP";
                            InitCmds[cmdInd].Transition = "SO";
                            InitCmds[cmdInd].Cmd = "FPWR";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x120;
                            InitCmds[cmdInd].Length = 2;
                            InitCmds[cmdInd].Data = "08 00";
                            InitCmds[cmdInd].Validate = "";
                            InitCmds[cmdInd].Mask = "";
                            InitCmds[cmdInd].Timeout = 9000;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                        case 40:
                            InitCmds[cmdInd].Comment = "check device state for OP";
                            InitCmds[cmdInd].Transition = "SO";
                            InitCmds[cmdInd].Cmd = "FPRD";
                            InitCmds[cmdInd].ADP = (short)m_position;
                            InitCmds[cmdInd].ADO = 0x130;
                            InitCmds[cmdInd].Length = 6;
                            InitCmds[cmdInd].Data = "00 00 00 00 00 00";
                            InitCmds[cmdInd].Validate = "08 00 00 00 00 00";
                            InitCmds[cmdInd].Mask = "1F 00 00 00 00 00";
                            InitCmds[cmdInd].Timeout = 9000;
                            InitCmds[cmdInd].Retries = 3;
                            InitCmds[cmdInd].NewCycle = true;
                            break;
                    }
                }
                catch { }
            }




            // Save ENI
            try 
            {
                // The whole network-configuration build is wrapped so that any missing element
                // stops it, keeping what was written so far; the stop is logged.
                for (int TopProcessIndex = 0; TopProcessIndex < PCNode.ENI.EtherCATConfig.Slave[m_position].Content.Name.Length; TopProcessIndex++)
                {
                    String TopProcessName = PCNode.ENI.EtherCATConfig.Slave[m_position].Content.Name[TopProcessIndex];
                    if (TopProcessName.Equals("Info"))
                    {
                        PCNode.ENI.EtherCATConfig.Slave[m_position].Content.Count[TopProcessIndex] += 1;
                        for (int TopProcessIndex2 = 0; TopProcessIndex2 < PCNode.ENI.EtherCATConfig.Slave[m_position].Info.Content.Name.Length; TopProcessIndex2++)
                        {
                            TopProcessName = PCNode.ENI.EtherCATConfig.Slave[m_position].Info.Content.Name[TopProcessIndex2];
                            if (TopProcessName.Equals("Name"))
                            {
                                PCNode.ENI.EtherCATConfig.Slave[m_position].Info.Content.Count[TopProcessIndex2] += 1;
                                PCNode.ENI.EtherCATConfig.Slave[m_position].Info.Content.Value[TopProcessIndex2] = m_slaveName;
                            }
                            else if (TopProcessName.Equals("PhysAddr"))
                            {
                                PCNode.ENI.EtherCATConfig.Slave[m_position].Info.Content.Count[TopProcessIndex2] += 1;
                                // PhysAddr is the position in decimal, the same value that case 10
                                // writes as the station address.
                                PCNode.ENI.EtherCATConfig.Slave[m_position].Info.Content.Value[TopProcessIndex2] = Convert.ToString(m_position);
                            }
                            else if (TopProcessName.Equals("AutoIncAddr"))
                            {
                                PCNode.ENI.EtherCATConfig.Slave[m_position].Info.Content.Count[TopProcessIndex2] += 1;
                                // The auto-increment address is the negated position seen as an
                                // unsigned 16-bit value. For example, position 3 gives
                                // (UInt16)(-3) = 65533, and position 0 gives 0.
                                PCNode.ENI.EtherCATConfig.Slave[m_position].Info.Content.Value[TopProcessIndex2] = String.Format("{0:D}", ((UInt16)(m_position * (-1))));
                            }
                            else if (TopProcessName.Equals("Physics"))
                            {
                                // Physics is written only when a description was loaded. On the
                                // device path its count stays unchanged.
                                if (ESI != null && ESI.EtherCATInfo != null)
                                {
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Info.Content.Count[TopProcessIndex2] += 1;
                                    // A description without a Physics attribute makes IndexOf
                                    // return -1, and the throw ends the whole build.
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Info.Content.Value[TopProcessIndex2] = ESI.EtherCATInfo.Descriptions.Device.Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Attributes.Name, "Physics")];
                                }
                            }
                            else if (TopProcessName.Equals("VendorId"))
                            {
                                PCNode.ENI.EtherCATConfig.Slave[m_position].Info.Content.Count[TopProcessIndex2] += 1;
                                // IDs are written in decimal, so vendor ID 0x1A becomes "26".
                                PCNode.ENI.EtherCATConfig.Slave[m_position].Info.Content.Value[TopProcessIndex2] = Convert.ToString(m_vendorID);
                            }
                            else if (TopProcessName.Equals("ProductCode"))
                            {
                                PCNode.ENI.EtherCATConfig.Slave[m_position].Info.Content.Count[TopProcessIndex2] += 1;
                                PCNode.ENI.EtherCATConfig.Slave[m_position].Info.Content.Value[TopProcessIndex2] = Convert.ToString(m_productCode);
                            }
                            else if (TopProcessName.Equals("RevisionNo"))
                            {
                                PCNode.ENI.EtherCATConfig.Slave[m_position].Info.Content.Count[TopProcessIndex2] += 1;
                                PCNode.ENI.EtherCATConfig.Slave[m_position].Info.Content.Value[TopProcessIndex2] = Convert.ToString(m_revisionNo);
                            }
                            else if (TopProcessName.Equals("SerialNo"))
                            {
                                PCNode.ENI.EtherCATConfig.Slave[m_position].Info.Content.Count[TopProcessIndex2] += 1;
                                PCNode.ENI.EtherCATConfig.Slave[m_position].Info.Content.Value[TopProcessIndex2] = Convert.ToString(m_serialNo);
                            }

                        }
                    }
                    else if (TopProcessName.Equals("ProcessData"))
                    {
                        // ProcessData is created fresh before its children are filled.
                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData = new ENIFile.SlaveS.ProcessDataS();
                        PCNode.ENI.EtherCATConfig.Slave[m_position].Content.Count[TopProcessIndex] += 1;
                        for (int TopProcessIndex2 = 0; TopProcessIndex2 < PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Content.Name.Length; TopProcessIndex2++)
                        {
                            TopProcessName = PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Content.Name[TopProcessIndex2];
                            if (TopProcessName.Equals("Send"))
                            {
                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Send = new ENIFile.SlaveS.ProcessDataS.SendRecvS();
                                // Send needs a third sync manager. Without one, the element is
                                // still created, but its count is not raised and its values stay
                                // unset.
                                if ((m_SyncMList != null) && (m_SyncMList.Count >= 3))
                                {
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Content.Count[TopProcessIndex2] += 1;
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Send.Content.Value[Array.IndexOf(PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Send.Content.Name, "BitStart")] = Convert.ToString(0);
                                    // The bit length is the sync manager's default size in bytes
                                    // times 8. For example, 4 bytes give 32.
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Send.Content.Value[Array.IndexOf(PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Send.Content.Name, "BitLength")] = Convert.ToString(((aec_sync_t)(m_SyncMList[2])).default_size * 8);
                                }
                                
                            }
                            else if (TopProcessName.Equals("Recv"))
                            {
                                // Recv mirrors Send but needs a fourth sync manager and reads its
                                // size.
                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Recv = new ENIFile.SlaveS.ProcessDataS.SendRecvS();
                                if ((m_SyncMList != null) && (m_SyncMList.Count >= 4))
                                {
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Content.Count[TopProcessIndex2] += 1;
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Recv.Content.Value[Array.IndexOf(PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Recv.Content.Name, "BitStart")] = Convert.ToString(0);
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Recv.Content.Value[Array.IndexOf(PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Recv.Content.Name, "BitLength")] = Convert.ToString(((aec_sync_t)(m_SyncMList[3])).default_size * 8);
                                }
                            }
                            else if (TopProcessName.Equals("Sm2"))
                            {
                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm2 = new ENIFile.SyncManagerSettingsTypeS();
                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Content.Count[TopProcessIndex2] += 1;
                                for (int TopProcessIndex3 = 0; TopProcessIndex3 < PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm2.Content.Name.Length; TopProcessIndex3++)
                                {
                                    TopProcessName = PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm2.Content.Name[TopProcessIndex3];
                                    if (TopProcessName.Equals("Type"))
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm2.Content.Count[TopProcessIndex3] += 1;
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm2.Content.Value[TopProcessIndex3] = "Outputs";
                                    }
                                    else if (TopProcessName.Equals("DefaultSize"))
                                    {
                                        // The count is raised even when no FMMU named Outputs
                                        // exists, which leaves the value unset.
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm2.Content.Count[TopProcessIndex3] += 1;
                                        if (m_FMMUList != null)
                                        {
                                            foreach (aec_FMMU_t fmmu in m_FMMUList)
                                            {
                                                if (fmmu.name.Equals("Outputs"))
                                                {
                                                    // The size comes from the Outputs FMMU, which the
                                                    // description path set from the description and the
                                                    // device path leaves at 0.
                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm2.Content.Value[TopProcessIndex3] = Convert.ToString(fmmu.DefaultSize);

                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else if (TopProcessName.Equals("StartAddress"))
                                    {
                                        if ((m_SyncMList != null) && (m_SyncMList.Count >= 3))
                                        {
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm2.Content.Count[TopProcessIndex3] += 1;
                                            // Addresses and bytes are written in decimal, so start
                                            // address 0x1100 becomes "4352".
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm2.Content.Value[TopProcessIndex3] = Convert.ToString(((aec_sync_t)(m_SyncMList[2])).physical_start_address);


                                        }
                                    }
                                    else if (TopProcessName.Equals("ControlByte"))
                                    {
                                        if ((m_SyncMList != null) && (m_SyncMList.Count >= 3))
                                        {
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm2.Content.Count[TopProcessIndex3] += 1;
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm2.Content.Value[TopProcessIndex3] = Convert.ToString(((aec_sync_t)(m_SyncMList[2])).control_register);

                                        }
                                    }
                                    else if (TopProcessName.Equals("Enable"))
                                    {
                                        if ((m_SyncMList != null) && (m_SyncMList.Count >= 3))
                                        {
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm2.Content.Count[TopProcessIndex3] += 1;
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm2.Content.Value[TopProcessIndex3] = Convert.ToString(((aec_sync_t)(m_SyncMList[2])).enable);

                                        }
                                    }
                                    else if (TopProcessName.Equals("Pdo"))
                                    {
                                        // The total number of output PDOs is the fixed ones plus
                                        // every module's. For example, 2 fixed PDOs and 2 modules
                                        // with 1 each give 4.
                                        UInt32 Pdo_Total_Count = (m_RxPdoNodeList != null) ? (UInt32)m_RxPdoNodeList.Count : 0;
                                        if (m_moduleNodeList != null)
                                        {
                                            foreach (EtherCATNode_Module moduleNode in m_moduleNodeList)
                                            {
                                                // Each module's m_RxPdoCount must match its node
                                                // list, because the fill loop below indexes that
                                                // list up to the count.
                                                Pdo_Total_Count += moduleNode.m_RxPdoCount;
                                            }
                                        }

                                        // Sm2.Pdo and ProcessData.RxPdo get the same length, which
                                        // the RxPdo branch later reads back.
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm2.Pdo = new UInt32[Pdo_Total_Count];
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm2.Content.Count[Array.IndexOf(PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm2.Content.Name, "Pdo")] = Pdo_Total_Count;

                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo = new ENIFile.PdoTypeS[Pdo_Total_Count];

                                        // The counter is reused as the write cursor, so fixed PDOs
                                        // come first and module PDOs follow in module order.
                                        Pdo_Total_Count = 0;
                                        // This walks only the PDOs kept in m_RxPdoNodeList.
                                        for (int i = 0; (m_RxPdoNodeList != null) && (i < m_RxPdoNodeList.Count); i++)
                                        {
                                            // Sm2.Pdo lists the PDO indexes in the same order the
                                            // RxPdo branch writes the full PDO records.
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm2.Pdo[Pdo_Total_Count] = ((EtherCATNode_PDO)(m_RxPdoNodeList[i])).m_index;
                                            Pdo_Total_Count++;
                                        }
                                        if (m_moduleNodeList != null)
                                        {
                                            foreach (EtherCATNode_Module moduleNode in m_moduleNodeList)
                                            {
                                                for (int i = 0; i < moduleNode.m_RxPdoCount; i++)
                                                {
                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm2.Pdo[Pdo_Total_Count] = ((EtherCATNode_ModulePDO)(moduleNode.m_RxPdoNodeList[i])).m_index;
                                                    Pdo_Total_Count++;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (TopProcessName.Equals("Sm3"))
                            {
                                // Sm3 mirrors Sm2 for inputs, using sync manager 3 and the Inputs
                                // FMMU.
                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm3 = new ENIFile.SyncManagerSettingsTypeS();
                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Content.Count[TopProcessIndex2] += 1;
                                for (int TopProcessIndex3 = 0; TopProcessIndex3 < PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm3.Content.Name.Length; TopProcessIndex3++)
                                {
                                    TopProcessName = PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm3.Content.Name[TopProcessIndex3];
                                    if (TopProcessName.Equals("Type"))
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm3.Content.Count[TopProcessIndex3] += 1;
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm3.Content.Value[TopProcessIndex3] = "Inputs";
                                    }
                                    else if (TopProcessName.Equals("DefaultSize"))
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm3.Content.Count[TopProcessIndex3] += 1;
                                        if (m_FMMUList != null)
                                        {
                                            foreach (aec_FMMU_t fmmu in m_FMMUList)
                                            {
                                                if (fmmu.name.Equals("Inputs"))
                                                {
                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm3.Content.Value[TopProcessIndex3] = Convert.ToString(fmmu.DefaultSize);

                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else if (TopProcessName.Equals("StartAddress"))
                                    {
                                        if ((m_SyncMList != null) && (m_SyncMList.Count >= 4))
                                        {
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm3.Content.Count[TopProcessIndex3] += 1;
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm3.Content.Value[TopProcessIndex3] = Convert.ToString(((aec_sync_t)(m_SyncMList[3])).physical_start_address);


                                        }
                                    }
                                    else if (TopProcessName.Equals("ControlByte"))
                                    {
                                        if ((m_SyncMList != null) && (m_SyncMList.Count >= 4))
                                        {
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm3.Content.Count[TopProcessIndex3] += 1;
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm3.Content.Value[TopProcessIndex3] = Convert.ToString(((aec_sync_t)(m_SyncMList[3])).control_register);


                                        }
                                    }
                                    else if (TopProcessName.Equals("Enable"))
                                    {
                                        if ((m_SyncMList != null) && (m_SyncMList.Count >= 4))
                                        {
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm3.Content.Count[TopProcessIndex3] += 1;
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm3.Content.Value[TopProcessIndex3] = Convert.ToString(((aec_sync_t)(m_SyncMList[3])).enable);

                                        }
                                    }
                                    else if (TopProcessName.Equals("Pdo"))
                                    {
                                        UInt32 Pdo_Total_Count = (m_TxPdoNodeList != null) ? (UInt32)m_TxPdoNodeList.Count : 0;
                                        if (m_moduleNodeList != null)
                                        {
                                            foreach (EtherCATNode_Module moduleNode in m_moduleNodeList)
                                            {
                                                // Module input counts are added the same way as the
                                                // output counts.
                                                Pdo_Total_Count += moduleNode.m_TxPdoCount;
                                            }
                                        }

                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm3.Pdo = new UInt32[Pdo_Total_Count];
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm3.Content.Count[Array.IndexOf(PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm3.Content.Name, "Pdo")] = Pdo_Total_Count;

                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo = new ENIFile.PdoTypeS[Pdo_Total_Count];

                                        Pdo_Total_Count = 0;
                                        for (int i = 0; (m_TxPdoNodeList != null) && (i < m_TxPdoNodeList.Count); i++)
                                        {
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm3.Pdo[Pdo_Total_Count] = ((EtherCATNode_PDO)(m_TxPdoNodeList[i])).m_index;
                                            Pdo_Total_Count++;
                                        }
                                        if (m_moduleNodeList != null)
                                        {
                                            foreach (EtherCATNode_Module moduleNode in m_moduleNodeList)
                                            {
                                                for (int i = 0; i < moduleNode.m_TxPdoCount; i++)
                                                {
                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Sm3.Pdo[Pdo_Total_Count] = ((EtherCATNode_ModulePDO)(moduleNode.m_TxPdoNodeList[i])).m_index;
                                                    Pdo_Total_Count++;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (TopProcessName.Equals("RxPdo"))
                            {
                                // The RxPdo count is taken from the array sized under "Pdo", so
                                // that branch must come before this one in the name list.
                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Content.Count[TopProcessIndex2] = (UInt32)PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo.Length;
                                // pdoIndex runs on across fixed and module PDOs, so module PDOs
                                // land after the fixed ones, in the same order as in Sm2.Pdo.
                                UInt32 pdoIndex = 0;
                                if (m_RxPdoNodeList != null)
                                {
                                    foreach (EtherCATNode_PDO pdoNode in m_RxPdoNodeList)
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex] = new ENIFile.PdoTypeS();
                                        // Twelve slots hold the split attribute fields. Slots that
                                        // are never set stay null and are written as null values.
                                        String[] AttributeValue = new String[12];
                                        Int32 EntryCount;
                                        Int32 i1 = 0;
                                        Int32 index = 0;
                                        String strTemp;
                                        Char Data_ch;
                                        // The attribute string is split on '-' and only
                                        // dash-terminated fields are kept. For example, "A-B-C"
                                        // gives A and B, and C is dropped. An empty field leaves
                                        // null. More than 12 dashes throws.
                                        for (EntryCount = 0; EntryCount < pdoNode.m_AttributeInfo.Length; EntryCount++)
                                        {
                                            Data_ch = pdoNode.m_AttributeInfo[EntryCount];
                                            if (Data_ch.Equals('-'))
                                            {
                                                // The first field starts at index 0, and each later
                                                // field starts one past the previous dash. For
                                                // "A-BC-", the dash at 1 gives "A", and the dash at
                                                // 4 gives Substring(2, 2), which is "BC".
                                                if (i1 == 0)
                                                {
                                                    // A string that starts with a dash leaves slot 0
                                                    // null.
                                                    if (EntryCount - index != 0)
                                                    {
                                                        AttributeValue[i1] = pdoNode.m_AttributeInfo.Substring(index, EntryCount - index);
                                                    }
                                                }
                                                else
                                                {
                                                    // Two dashes in a row leave that slot null, because
                                                    // the distance between them is 1.
                                                    if (EntryCount - index != 1)
                                                    {
                                                        AttributeValue[i1] = pdoNode.m_AttributeInfo.Substring(index + 1, EntryCount - index - 1);
                                                    }
                                                }

                                                i1++;
                                                index = EntryCount;
                                            }
                                        }


                                        // Attribute names are filled by position from the twelve
                                        // slots, so more than twelve names would throw.
                                        for (int EntryC = 0; EntryC < PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Attributes.Name.Length; EntryC++)
                                        {
                                            strTemp = PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Attributes.Name[EntryC];

                                            // Attribute values map to attribute names by position.
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Attributes.Value[EntryC] = AttributeValue[EntryC];
                                        }

                                        for (int EntryC = 0; EntryC < PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Content.Name.Length; EntryC++)
                                        {
                                            strTemp = PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Content.Name[EntryC];
                                            if (strTemp.Equals("Index"))
                                            {
                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Content.Count[EntryC] += 1;
                                                // Index is written as "#x" followed by lowercase
                                                // hex, so 0x1A00 becomes "#x1a00".
                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Content.Value[EntryC] = ("#x" + Convert.ToString(pdoNode.m_index, 16));
                                            }
                                            else if (strTemp.Equals("Name"))
                                            {
                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Content.Count[EntryC] += 1;
                                                // The PDO name goes into Name.Title, which the new
                                                // PdoTypeS must already provide.
                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Name.Title = pdoNode.m_xdoName;
                                            }
                                            else if (strTemp.Equals("Entry"))
                                            {
                                                // The entry count is taken from m_entryCount, and
                                                // the foreach fills slots from the node list, so
                                                // both must agree.
                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Content.Count[EntryC] = pdoNode.m_entryCount;
                                                // The entry array is sized from m_entryCount. More
                                                // entry nodes than that throw out of the build, and
                                                // fewer leave trailing slots null.
                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry = new ENIFile.EntryTypeS[pdoNode.m_entryCount];
                                                uint EntryIndex = 0;
                                                foreach (EtherCATNode_PDOEntry EntryNode in pdoNode.m_pdoEntryNodeList)
                                                {
                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex] = new ENIFile.EntryTypeS();
                                                    for (int EntryC2 = 0; EntryC2 < PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Name.Length; EntryC2++)
                                                    {
                                                        strTemp = PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Name[EntryC2];
                                                        if (strTemp.Equals("Index"))
                                                        {
                                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                            // The entry index uses the same "#x" lowercase hex
                                                            // form, while subindex and bit length are written in
                                                            // decimal.
                                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Value[EntryC2] = "#x" + Convert.ToString(EntryNode.m_index, 16);
                                                        }
                                                        else if (strTemp.Equals("Subindex"))
                                                        {
                                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Value[EntryC2] = Convert.ToString(EntryNode.m_subIndex);
                                                        }
                                                        else if (strTemp.Equals("BitLen"))
                                                        {
                                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Value[EntryC2] = Convert.ToString(EntryNode.m_bitLength);
                                                        }
                                                        else if (strTemp.Equals("Name"))
                                                        {
                                                            // Entries with an empty name get no Name element.
                                                            if (!EntryNode.m_entryName.Equals(""))
                                                            {
                                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Name = new ENIFile.NameTypeS();
                                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Name.Title = EntryNode.m_entryName;
                                                            }
                                                        }
                                                        else if (strTemp.Equals("Comment"))
                                                        {
                                                            // A null or empty comment leaves the Comment element
                                                            // out.
                                                            if ((EntryNode.m_comment != null) && (!EntryNode.m_comment.Equals("")))
                                                            {
                                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Value[EntryC2] = EntryNode.m_comment;
                                                            }
                                                        }
                                                        else if (strTemp.Equals("DataType"))
                                                        {
                                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                            // The data type string is copied as it is, even when
                                                            // empty.
                                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Value[EntryC2] = EntryNode.m_entryType;
                                                        }
                                                    }
                                                    EntryIndex++;
                                                }
                                            }
                                        }

                                        pdoIndex++;
                                    }
                                }

                                // Module output PDOs continue at the pdoIndex that the fixed PDOs
                                // reached.
                                if (m_moduleNodeList != null)
                                {
                                    foreach (EtherCATNode_Module moduleNode in m_moduleNodeList)
                                    {
                                        if (moduleNode.m_RxPdoNodeList != null)
                                        {
                                            foreach (EtherCATNode_ModulePDO pdoNode in moduleNode.m_RxPdoNodeList)
                                            {
                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex] = new ENIFile.PdoTypeS();

                                                String[] AttributeValue = new String[12];
                                                Int32 EntryCount;
                                                Int32 i1 = 0;
                                                Int32 index = 0;
                                                String strTemp;
                                                Char Data_ch;
                                                for (EntryCount = 0; EntryCount < pdoNode.m_AttributeInfo.Length; EntryCount++)
                                                {
                                                    Data_ch = pdoNode.m_AttributeInfo[EntryCount];
                                                    if (Data_ch.Equals('-'))
                                                    {
                                                        if (i1 == 0)
                                                        {
                                                            if (EntryCount - index != 0)
                                                            {
                                                                AttributeValue[i1] = pdoNode.m_AttributeInfo.Substring(index, EntryCount - index);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (EntryCount - index != 1)
                                                            {
                                                                AttributeValue[i1] = pdoNode.m_AttributeInfo.Substring(index + 1, EntryCount - index - 1);
                                                            }
                                                        }

                                                        i1++;
                                                        index = EntryCount;
                                                    }
                                                }


                                                for (int EntryC = 0; EntryC < PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Attributes.Name.Length; EntryC++)
                                                {
                                                    strTemp = PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Attributes.Name[EntryC];

                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Attributes.Value[EntryC] = AttributeValue[EntryC];
                                                }

                                                for (int EntryC = 0; EntryC < PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Content.Name.Length; EntryC++)
                                                {
                                                    strTemp = PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Content.Name[EntryC];
                                                    if (strTemp.Equals("Index"))
                                                    {
                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Content.Count[EntryC] += 1;
                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Content.Value[EntryC] = ("#x" + Convert.ToString(pdoNode.m_index, 16));
                                                    }
                                                    else if (strTemp.Equals("Name"))
                                                    {
                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Content.Count[EntryC] += 1;
                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Name.Title = pdoNode.m_xdoName;
                                                    }
                                                    else if (strTemp.Equals("Entry"))
                                                    {
                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Content.Count[EntryC] = pdoNode.m_entryCount;
                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry = new ENIFile.EntryTypeS[pdoNode.m_entryCount];
                                                        uint EntryIndex = 0;
                                                        // Module entries are read as
                                                        // EtherCATNode_ModulePDOEntry but exported with the
                                                        // same fields as fixed entries.
                                                        foreach (EtherCATNode_ModulePDOEntry EntryNode in pdoNode.m_pdoEntryNodeList)
                                                        {
                                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex] = new ENIFile.EntryTypeS();
                                                            for (int EntryC2 = 0; EntryC2 < PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Name.Length; EntryC2++)
                                                            {
                                                                strTemp = PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Name[EntryC2];
                                                                if (strTemp.Equals("Index"))
                                                                {
                                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Value[EntryC2] = "#x" + Convert.ToString(EntryNode.m_index, 16);
                                                                }
                                                                else if (strTemp.Equals("Subindex"))
                                                                {
                                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Value[EntryC2] = Convert.ToString(EntryNode.m_subIndex);
                                                                }
                                                                else if (strTemp.Equals("BitLen"))
                                                                {
                                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Value[EntryC2] = Convert.ToString(EntryNode.m_bitLength);
                                                                }
                                                                else if (strTemp.Equals("Name"))
                                                                {
                                                                    if (!EntryNode.m_entryName.Equals(""))
                                                                    {
                                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Name = new ENIFile.NameTypeS();
                                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Name.Title = EntryNode.m_entryName;
                                                                    }
                                                                }
                                                                else if (strTemp.Equals("Comment"))
                                                                {
                                                                    if ((EntryNode.m_comment != null) && (!EntryNode.m_comment.Equals("")))
                                                                    {
                                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Value[EntryC2] = EntryNode.m_comment;
                                                                    }
                                                                }
                                                                else if (strTemp.Equals("DataType"))
                                                                {
                                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.RxPdo[pdoIndex].Entry[EntryIndex].Content.Value[EntryC2] = EntryNode.m_entryType;
                                                                }
                                                            }
                                                            EntryIndex++;
                                                        }
                                                    }
                                                }

                                                pdoIndex++;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (TopProcessName.Equals("TxPdo"))
                            {
                                // The TxPdo count comes from the array sized under Sm3 "Pdo".
                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.Content.Count[TopProcessIndex2] = (UInt32)PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo.Length;
                                // Input PDOs keep their own pdoIndex, starting at 0, and fill
                                // ProcessData.TxPdo in the order of Sm3.Pdo.
                                UInt32 pdoIndex = 0;
                                if (m_TxPdoNodeList != null)
                                {
                                    foreach (EtherCATNode_PDO pdoNode in m_TxPdoNodeList)
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex] = new ENIFile.PdoTypeS();
                                        String[] AttributeValue = new String[12];
                                        Int32 EntryCount;
                                        Int32 i1 = 0;
                                        Int32 index = 0;
                                        String strTemp;
                                        Char Data_ch;
                                        for (EntryCount = 0; EntryCount < pdoNode.m_AttributeInfo.Length; EntryCount++)
                                        {
                                            Data_ch = pdoNode.m_AttributeInfo[EntryCount];
                                            if (Data_ch.Equals('-'))
                                            {
                                                if (i1 == 0)
                                                {
                                                    if (EntryCount - index != 0)
                                                    {
                                                        AttributeValue[i1] = pdoNode.m_AttributeInfo.Substring(index, EntryCount - index);
                                                    }
                                                }
                                                else
                                                {
                                                    if (EntryCount - index != 1)
                                                    {
                                                        AttributeValue[i1] = pdoNode.m_AttributeInfo.Substring(index + 1, EntryCount - index - 1);
                                                    }
                                                }

                                                i1++;
                                                index = EntryCount;
                                            }
                                        }


                                        for (int EntryC = 0; EntryC < PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Attributes.Name.Length; EntryC++)
                                        {
                                            strTemp = PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Attributes.Name[EntryC];

                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Attributes.Value[EntryC] = AttributeValue[EntryC];
                                        }

                                        for (int EntryC = 0; EntryC < PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Content.Name.Length; EntryC++)
                                        {
                                            strTemp = PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Content.Name[EntryC];
                                            if (strTemp.Equals("Index"))
                                            {
                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Content.Count[EntryC] += 1;
                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Content.Value[EntryC] = ("#x" + Convert.ToString(pdoNode.m_index, 16));
                                            }
                                            else if (strTemp.Equals("Name"))
                                            {
                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Content.Count[EntryC] += 1;
                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Name.Title = pdoNode.m_xdoName;
                                            }
                                            else if (strTemp.Equals("Entry"))
                                            {
                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Content.Count[EntryC] = pdoNode.m_entryCount;
                                                // Input entries are sized and filled by the same
                                                // rules as output entries.
                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry = new ENIFile.EntryTypeS[pdoNode.m_entryCount];
                                                uint EntryIndex = 0;
                                                foreach (EtherCATNode_PDOEntry EntryNode in pdoNode.m_pdoEntryNodeList)
                                                {
                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex] = new ENIFile.EntryTypeS();
                                                    for (int EntryC2 = 0; EntryC2 < PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Name.Length; EntryC2++)
                                                    {
                                                        strTemp = PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Name[EntryC2];
                                                        if (strTemp.Equals("Index"))
                                                        {
                                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Value[EntryC2] = "#x" + Convert.ToString(EntryNode.m_index, 16);
                                                        }
                                                        else if (strTemp.Equals("Subindex"))
                                                        {
                                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Value[EntryC2] = Convert.ToString(EntryNode.m_subIndex);
                                                        }
                                                        else if (strTemp.Equals("BitLen"))
                                                        {
                                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Value[EntryC2] = Convert.ToString(EntryNode.m_bitLength);
                                                        }
                                                        else if (strTemp.Equals("Name"))
                                                        {
                                                            if (!EntryNode.m_entryName.Equals(""))
                                                            {
                                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Name = new ENIFile.NameTypeS();
                                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Name.Title = EntryNode.m_entryName;
                                                            }
                                                        }
                                                        else if (strTemp.Equals("Comment"))
                                                        {
                                                            if ((EntryNode.m_comment != null) && (!EntryNode.m_comment.Equals("")))
                                                            {
                                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Value[EntryC2] = EntryNode.m_comment;
                                                            }
                                                        }
                                                        else if (strTemp.Equals("DataType"))
                                                        {
                                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Value[EntryC2] = EntryNode.m_entryType;
                                                        }
                                                    }
                                                    EntryIndex++;
                                                }
                                            }
                                        }
                                        pdoIndex++;
                                    }
                                }

                                if (m_moduleNodeList != null)
                                {
                                    foreach (EtherCATNode_Module moduleNode in m_moduleNodeList)
                                    {
                                        if (moduleNode.m_TxPdoNodeList != null)
                                        {
                                            foreach (EtherCATNode_ModulePDO pdoNode in moduleNode.m_TxPdoNodeList)
                                            {
                                                PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex] = new ENIFile.PdoTypeS();
                                                String[] AttributeValue = new String[12];
                                                Int32 EntryCount;
                                                Int32 i1 = 0;
                                                Int32 index = 0;
                                                String strTemp;
                                                Char Data_ch;
                                                for (EntryCount = 0; EntryCount < pdoNode.m_AttributeInfo.Length; EntryCount++)
                                                {
                                                    Data_ch = pdoNode.m_AttributeInfo[EntryCount];
                                                    if (Data_ch.Equals('-'))
                                                    {
                                                        if (i1 == 0)
                                                        {
                                                            if (EntryCount - index != 0)
                                                            {
                                                                AttributeValue[i1] = pdoNode.m_AttributeInfo.Substring(index, EntryCount - index);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (EntryCount - index != 1)
                                                            {
                                                                AttributeValue[i1] = pdoNode.m_AttributeInfo.Substring(index + 1, EntryCount - index - 1);
                                                            }
                                                        }

                                                        i1++;
                                                        index = EntryCount;
                                                    }
                                                }


                                                for (int EntryC = 0; EntryC < PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Attributes.Name.Length; EntryC++)
                                                {
                                                    strTemp = PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Attributes.Name[EntryC];

                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Attributes.Value[EntryC] = AttributeValue[EntryC];
                                                }

                                                for (int EntryC = 0; EntryC < PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Content.Name.Length; EntryC++)
                                                {
                                                    strTemp = PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Content.Name[EntryC];
                                                    if (strTemp.Equals("Index"))
                                                    {
                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Content.Count[EntryC] += 1;
                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Content.Value[EntryC] = ("#x" + Convert.ToString(pdoNode.m_index, 16));
                                                    }
                                                    else if (strTemp.Equals("Name"))
                                                    {
                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Content.Count[EntryC] += 1;
                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Name.Title = pdoNode.m_xdoName;
                                                    }
                                                    else if (strTemp.Equals("Entry"))
                                                    {
                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Content.Count[EntryC] = pdoNode.m_entryCount;
                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry = new ENIFile.EntryTypeS[pdoNode.m_entryCount];
                                                        uint EntryIndex = 0;
                                                        foreach (EtherCATNode_ModulePDOEntry EntryNode in pdoNode.m_pdoEntryNodeList)
                                                        {
                                                            PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex] = new ENIFile.EntryTypeS();
                                                            for (int EntryC2 = 0; EntryC2 < PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Name.Length; EntryC2++)
                                                            {
                                                                strTemp = PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Name[EntryC2];
                                                                if (strTemp.Equals("Index"))
                                                                {
                                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Value[EntryC2] = "#x" + Convert.ToString(EntryNode.m_index, 16);
                                                                }
                                                                else if (strTemp.Equals("Subindex"))
                                                                {
                                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Value[EntryC2] = Convert.ToString(EntryNode.m_subIndex);
                                                                }
                                                                else if (strTemp.Equals("BitLen"))
                                                                {
                                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Value[EntryC2] = Convert.ToString(EntryNode.m_bitLength);
                                                                }
                                                                else if (strTemp.Equals("Name"))
                                                                {
                                                                    if (!EntryNode.m_entryName.Equals(""))
                                                                    {
                                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Name = new ENIFile.NameTypeS();
                                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Name.Title = EntryNode.m_entryName;
                                                                    }
                                                                }
                                                                else if (strTemp.Equals("Comment"))
                                                                {
                                                                    if ((EntryNode.m_comment != null) && (!EntryNode.m_comment.Equals("")))
                                                                    {
                                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                                        PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Value[EntryC2] = EntryNode.m_comment;
                                                                    }
                                                                }
                                                                else if (strTemp.Equals("DataType"))
                                                                {
                                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Count[EntryC2] += 1;
                                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].ProcessData.TxPdo[pdoIndex].Entry[EntryIndex].Content.Value[EntryC2] = EntryNode.m_entryType;
                                                                }
                                                            }
                                                            EntryIndex++;
                                                        }
                                                    }
                                                }

                                                pdoIndex++;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (TopProcessName.Equals("Mailbox"))
                    {
                        // Mailbox is created fresh. Send and Recv are used below without being
                        // created here, unlike Bootstrap.
                        PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox = new ENIFile.SlaveS.MailboxS();
                        PCNode.ENI.EtherCATConfig.Slave[m_position].Content.Count[TopProcessIndex] += 1;
                        for (int TopProcessIndex2 = 0; TopProcessIndex2 < PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Content.Name.Length; TopProcessIndex2++)
                        {
                            TopProcessName = PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Content.Name[TopProcessIndex2];
                            if (TopProcessName.Equals("Send"))
                            {
                                // The Send count is raised whether or not sync manager 0 exists.
                                PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Content.Count[TopProcessIndex2] += 1;
                                for (int TopProcessIndex3 = 0; TopProcessIndex3 < PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Send.Content.Name.Length; TopProcessIndex3++)
                                {
                                    TopProcessName = PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Send.Content.Name[TopProcessIndex3];
                                    if (TopProcessName.Equals("Start"))
                                    {
                                        if ((m_SyncMList != null) && (m_SyncMList.Count >= 1))
                                        {
                                            
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Send.Content.Count[TopProcessIndex3] += 1;
                                            // The start address is written in decimal, so 0x1000
                                            // becomes "4096".
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Send.Content.Value[TopProcessIndex3] = Convert.ToString(((aec_sync_t)(m_SyncMList[0])).physical_start_address);
                                        }
                                    }
                                    else if (TopProcessName.Equals("Length"))
                                    {
                                        if ((m_SyncMList != null) && (m_SyncMList.Count >= 1))
                                        {
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Send.Content.Count[TopProcessIndex3] += 1;
                                            // Length is the default size of sync manager 0, in
                                            // bytes.
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Send.Content.Value[TopProcessIndex3] = Convert.ToString(((aec_sync_t)(m_SyncMList[0])).default_size);
                                        }
                                    }
                                }
                            }
                            else if (TopProcessName.Equals("Recv"))
                            {
                                // Recv uses sync manager 1, the mailbox-in one.
                                PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Content.Count[TopProcessIndex2] += 1;
                                for (int TopProcessIndex3 = 0; TopProcessIndex3 < PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Recv.Content.Name.Length; TopProcessIndex3++)
                                {
                                    TopProcessName = PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Recv.Content.Name[TopProcessIndex3];
                                    if (TopProcessName.Equals("Start"))
                                    {
                                        if ((m_SyncMList != null) && (m_SyncMList.Count >= 2))
                                        {

                                            PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Recv.Content.Count[TopProcessIndex3] += 1;
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Recv.Content.Value[TopProcessIndex3] = Convert.ToString(((aec_sync_t)(m_SyncMList[1])).physical_start_address);
                                        }
                                    }
                                    else if (TopProcessName.Equals("Length"))
                                    {
                                        if ((m_SyncMList != null) && (m_SyncMList.Count >= 2))
                                        {
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Recv.Content.Count[TopProcessIndex3] += 1;
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Recv.Content.Value[TopProcessIndex3] = Convert.ToString(((aec_sync_t)(m_SyncMList[1])).default_size);
                                        }
                                    }
                                }
                            }
                            else if (TopProcessName.Equals("Bootstrap"))
                            {
                                // Bootstrap reuses the addresses and sizes of sync managers 0 and
                                // 1, the same ones the mailbox uses.
                                PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Content.Count[TopProcessIndex2] += 1;
                                PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Bootstrap = new ENIFile.SlaveS.MailboxS.BootstrapS();
                                for (int TopProcessIndex3 = 0; TopProcessIndex3 < PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Bootstrap.Content.Name.Length; TopProcessIndex3++)
                                {
                                    TopProcessName = PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Bootstrap.Content.Name[TopProcessIndex3];
                                    if (TopProcessName.Equals("Send"))
                                    {
                                        // The counts for Bootstrap Send and Recv themselves are
                                        // not raised; only their Start and Length entries are.
                                        for (int TopProcessIndex4 = 0; TopProcessIndex4 < PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Bootstrap.Send.Content.Name.Length; TopProcessIndex4++)
                                        {
                                            TopProcessName = PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Bootstrap.Send.Content.Name[TopProcessIndex4];
                                            if (TopProcessName.Equals("Start"))
                                            {
                                                if ((m_SyncMList != null) && (m_SyncMList.Count >= 1))
                                                {

                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Bootstrap.Send.Content.Count[TopProcessIndex4] += 1;
                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Bootstrap.Send.Content.Value[TopProcessIndex4] = Convert.ToString(((aec_sync_t)(m_SyncMList[0])).physical_start_address);
                                                }
                                            }
                                            else if (TopProcessName.Equals("Length"))
                                            {
                                                if ((m_SyncMList != null) && (m_SyncMList.Count >= 1))
                                                {
                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Bootstrap.Send.Content.Count[TopProcessIndex4] += 1;
                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Bootstrap.Send.Content.Value[TopProcessIndex4] = Convert.ToString(((aec_sync_t)(m_SyncMList[0])).default_size);
                                                }
                                            }
                                        }
                                    }
                                    else if (TopProcessName.Equals("Recv"))
                                    {
                                        for (int TopProcessIndex4 = 0; TopProcessIndex4 < PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Bootstrap.Recv.Content.Name.Length; TopProcessIndex4++)
                                        {
                                            TopProcessName = PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Bootstrap.Recv.Content.Name[TopProcessIndex4];
                                            if (TopProcessName.Equals("Start"))
                                            {
                                                if ((m_SyncMList != null) && (m_SyncMList.Count >= 2))
                                                {

                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Bootstrap.Recv.Content.Count[TopProcessIndex4] += 1;
                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Bootstrap.Recv.Content.Value[TopProcessIndex4] = Convert.ToString(((aec_sync_t)(m_SyncMList[1])).physical_start_address);
                                                }
                                            }
                                            else if (TopProcessName.Equals("Length"))
                                            {
                                                if ((m_SyncMList != null) && (m_SyncMList.Count >= 2))
                                                {
                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Bootstrap.Recv.Content.Count[TopProcessIndex4] += 1;
                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Bootstrap.Recv.Content.Value[TopProcessIndex4] = Convert.ToString(((aec_sync_t)(m_SyncMList[1])).default_size);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (TopProcessName.Equals("Protocol"))
                            {
                                if (ESI != null && ESI.EtherCATInfo != null)
                                {
                                    // For a description that enables CoE and FoE, Temp reaches 2,
                                    // and the array then holds "CoE" followed by "FoE".
                                    UInt32 Temp = 0;
                                    if (ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_AoE)
                                    {
                                        Temp++;
                                    }
                                    if (ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_EoE)
                                    {
                                        Temp++;
                                    }
                                    if (ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_CoE)
                                    {
                                        Temp++;
                                    }
                                    if (ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_FoE)
                                    {
                                        Temp++;
                                    }
                                    if (ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_SoE)
                                    {
                                        Temp++;
                                    }
                                    if (ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_VoE)
                                    {
                                        Temp++;
                                    }
                                    // Protocols are counted first, to size the array, and then
                                    // filled in the same order: AoE, EoE, CoE, FoE, SoE, VoE. Both
                                    // passes must test the same flags.
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Content.Count[TopProcessIndex2] = Temp;
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Protocol = new String[Temp];

                                    Temp = 0;

                                    if (ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_AoE)
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Protocol[Temp] = "AoE";
                                        Temp++;
                                    }
                                    if (ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_EoE)
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Protocol[Temp] = "EoE";
                                        Temp++;
                                    }
                                    if (ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_CoE)
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Protocol[Temp] = "CoE";
                                        Temp++;
                                    }
                                    if (ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_FoE)
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Protocol[Temp] = "FoE";
                                        Temp++;
                                    }
                                    if (ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_SoE)
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Protocol[Temp] = "SoE";
                                        Temp++;
                                    }
                                    if (ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_VoE)
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Protocol[Temp] = "VoE";
                                        Temp++;
                                    }
                                }
                            }
                            else if (TopProcessName.Equals("CoE"))
                            {
                                // CoE details are written only when the description enables CoE.
                                if ((ESI != null) && (ESI.EtherCATInfo != null) && (ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_CoE))
                                {
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.Content.Count[TopProcessIndex2] += 1;
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.CoE = new ENIFile.SlaveS.MailboxS.CoES();
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.CoE.Profile = new ENIFile.ProfileTypeS();
                                    for (int TopProcessIndex3 = 0; TopProcessIndex3 < PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.CoE.Profile.Content.Name.Length; TopProcessIndex3++)
                                    {
                                        TopProcessName = PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.CoE.Profile.Content.Name[TopProcessIndex3];
                                        if (TopProcessName.Equals("ChannelInfo"))
                                        {
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.CoE.Profile.Content.Count[TopProcessIndex3] += 1;
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.CoE.Profile.ChannelInfo = new ENIFile.ProfileTypeS.ChannelInfoS[1];
                                            PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.CoE.Profile.ChannelInfo[0] = new ENIFile.ProfileTypeS.ChannelInfoS();
                                            // Only one ChannelInfo is created. It is indexed by
                                            // TopProcessIndex3, which holds only while ChannelInfo
                                            // is the first name in the profile content.
                                            for (int TopProcessIndex4 = 0; TopProcessIndex4 < PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.CoE.Profile.ChannelInfo[TopProcessIndex3].Content.Name.Length; TopProcessIndex4++)
                                            {
                                                TopProcessName = PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.CoE.Profile.ChannelInfo[TopProcessIndex3].Content.Name[TopProcessIndex4];
                                                if (TopProcessName.Equals("ProfileNo"))
                                                {
                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.CoE.Profile.ChannelInfo[TopProcessIndex3].Content.Count[TopProcessIndex4] += 1;
                                                    // The profile number is written in decimal. On the
                                                    // device path it is 0.
                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.CoE.Profile.ChannelInfo[TopProcessIndex3].Content.Value[TopProcessIndex4] = Convert.ToString(m_profileNo);
                                                }
                                                else if (TopProcessName.Equals("AddInfo"))
                                                {

                                                }
                                                else if (TopProcessName.Equals("DisplayName"))
                                                {

                                                }
                                            }
                                        }
                                        else if (TopProcessName.Equals("VendorSpecific"))
                                        {

                                        }
                                    }

                                }
                            }
                            else if (TopProcessName.Equals("SoE"))
                            {
                                // The SoE, AoE, EoE, FoE and VoE branches create their objects
                                // without raising any count.
                                if ((ESI != null) && (ESI.EtherCATInfo != null) && (ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_SoE))
                                {
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.SoE = new ENIFile.SlaveS.MailboxS.SoES();
                                }
                            }
                            else if (TopProcessName.Equals("AoE"))
                            {
                                if ((ESI != null) && (ESI.EtherCATInfo != null) && (ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_AoE))
                                {
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.AoE = new ENIFile.SlaveS.MailboxS.AoES();
                                }
                            }
                            else if (TopProcessName.Equals("EoE"))
                            {
                                if ((ESI != null) && (ESI.EtherCATInfo != null) && (ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_EoE))
                                {
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.EoE = new ENIFile.SlaveS.MailboxS.EoES();
                                }
                            }
                            else if (TopProcessName.Equals("FoE"))
                            {
                                if ((ESI != null) && (ESI.EtherCATInfo != null) && (ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_FoE))
                                {
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.FoE = new ENIFile.SlaveS.MailboxS.FoES();
                                }
                            }
                            else if (TopProcessName.Equals("VoE"))
                            {
                                if ((ESI != null) && (ESI.EtherCATInfo != null) && (ESI.EtherCATInfo.Descriptions.Device.Mailbox.Enable_VoE))
                                {
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].Mailbox.VoE = new ENIFile.SlaveS.MailboxS.VoES();
                                }
                            }
                        }
                    }
                    else if (TopProcessName.Equals("InitCmds"))
                    {
                        // There is one exported command per InitCmds entry, 41 in all.
                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd = new ENIFile.ECatCmdTypeS[InitCmds.Length];
                        PCNode.ENI.EtherCATConfig.Slave[m_position].Content.Count[TopProcessIndex] += 1;
                        for (int cmdInd = 0; cmdInd < InitCmds.Length; cmdInd++)
                        {
                            PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd] = new ENIFile.ECatCmdTypeS();
                            for (int TopProcessIndex2 = 0; TopProcessIndex2 < PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Name.Length; TopProcessIndex2++)
                            {
                                TopProcessName = PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Name[TopProcessIndex2];
                                if (TopProcessName.Equals("Transition"))
                                {
                                    // Transition strings are runs of two-letter codes. The string
                                    // is cut into pairs, so "PIBISIOI" gives PI, BI, SI, OI. An
                                    // odd-length string loses its last character.
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Count[TopProcessIndex2] = (UInt32)InitCmds[cmdInd].Transition.Length / 2;
                                    // For "IPIBPISIOI" the length is 10, which gives five
                                    // transitions.
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Transition = new string[InitCmds[cmdInd].Transition.Length / 2];
                                    for (int TopProcessIndex3 = 0; TopProcessIndex3 < InitCmds[cmdInd].Transition.Length / 2; TopProcessIndex3++)
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Transition[TopProcessIndex3] = InitCmds[cmdInd].Transition.Substring(TopProcessIndex3 * 2, 2);
                                    }
                                }
                                else if (TopProcessName.Equals("BeforeSlave"))
                                {
                                }
                                else if (TopProcessName.Equals("Comment"))
                                {
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Count[TopProcessIndex2] += 1;
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = InitCmds[cmdInd].Comment;
                                }
                                else if (TopProcessName.Equals("Requires"))
                                {
                                    // Only commands with NewCycle set get Requires="cycle". The
                                    // others may share a frame with the command before them.
                                    if (InitCmds[cmdInd].NewCycle == true)
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Count[TopProcessIndex2] += 1;
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = "cycle";
                                    }
                                }
                                else if (TopProcessName.Equals("Cmd"))
                                {
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Count[TopProcessIndex2] += 1;
                                    // The command mnemonic is mapped to its numeric code. An
                                    // unknown mnemonic leaves the value unset while the count is
                                    // still raised.
                                    if (InitCmds[cmdInd].Cmd.Equals("NOP"))
                                    {
                                        // The command table uses only APRD, APWR, FPRD and FPWR,
                                        // so only the codes 1, 2, 4 and 5 occur in it.
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = "0";
                                    }
                                    else if (InitCmds[cmdInd].Cmd.Equals("APRD"))
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = "1";
                                    }
                                    else if (InitCmds[cmdInd].Cmd.Equals("APWR"))
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = "2";
                                    }
                                    else if (InitCmds[cmdInd].Cmd.Equals("APRW"))
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = "3";
                                    }
                                    else if (InitCmds[cmdInd].Cmd.Equals("FPRD"))
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = "4";
                                    }
                                    else if (InitCmds[cmdInd].Cmd.Equals("FPWR"))
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = "5";
                                    }
                                    else if (InitCmds[cmdInd].Cmd.Equals("FPRW"))
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = "6";
                                    }
                                    else if (InitCmds[cmdInd].Cmd.Equals("BRD"))
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = "7";
                                    }
                                    else if (InitCmds[cmdInd].Cmd.Equals("BWR"))
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = "8";
                                    }
                                    else if (InitCmds[cmdInd].Cmd.Equals("BRW"))
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = "9";
                                    }
                                    else if (InitCmds[cmdInd].Cmd.Equals("LRD"))
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = "10";
                                    }
                                    else if (InitCmds[cmdInd].Cmd.Equals("LWR"))
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = "11";
                                    }
                                    else if (InitCmds[cmdInd].Cmd.Equals("LRW"))
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = "12";
                                    }
                                    else if (InitCmds[cmdInd].Cmd.Equals("ARMW"))
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = "13";
                                    }
                                    else if (InitCmds[cmdInd].Cmd.Equals("FRMW"))
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = "14";
                                    }
                                }
                                else if (TopProcessName.Equals("Adp"))
                                {
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Count[TopProcessIndex2] += 1;
                                    // ADP is written as hex of the signed short. A negative
                                    // auto-increment ADP therefore comes out as its
                                    // two's-complement form, for example -3 becomes "fffd".
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = InitCmds[cmdInd].ADP.ToString("x");
                                }
                                else if (TopProcessName.Equals("Ado"))
                                {
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Count[TopProcessIndex2] += 1;
                                    // Ado is written in decimal, so 0x120 becomes "288".
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = Convert.ToString(InitCmds[cmdInd].ADO);
                                }
                                else if (TopProcessName.Equals("Addr"))
                                {

                                }
                                else if (TopProcessName.Equals("Data"))
                                {
                                    // The Data count is raised even when Data is null, as it is
                                    // for commands whose case skipped ahead with continue.
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Count[TopProcessIndex2] += 1;
                                    if (InitCmds[cmdInd].Data != null)
                                    {
                                        // Spaces are removed and the hex is lowercased for the
                                        // network configuration. For example, "11 00" becomes
                                        // "1100".
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = InitCmds[cmdInd].Data.Replace(" ", "").ToLower();

                                    }
                                    else
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = "";

                                    }
                                }
                                else if (TopProcessName.Equals("DataLength")) 
                                {

                                }
                                else if (TopProcessName.Equals("Cnt")) 
                                {

                                }
                                else if (TopProcessName.Equals("Retries"))
                                {
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Count[TopProcessIndex2] += 1;
                                    PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Value[TopProcessIndex2] = Convert.ToString(InitCmds[cmdInd].Retries);
                                }
                                else if (TopProcessName.Equals("Validate"))
                                {
                                    // Commands with an empty Validate get no Validate element at
                                    // all. Their Mask and Timeout are then never written.
                                    if (InitCmds[cmdInd].Validate != null && !InitCmds[cmdInd].Validate.Equals(""))
                                    {
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Content.Count[TopProcessIndex2] += 1;
                                        PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Validate = new ENIFile.ECatCmdTypeS.ValidateS();
                                        for (int TopProcessIndex3 = 0; TopProcessIndex3 < PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Validate.Content.Name.Length; TopProcessIndex3++)
                                        {
                                            TopProcessName = PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Validate.Content.Name[TopProcessIndex3];
                                            if (TopProcessName.Equals("Data"))
                                            {
                                                PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Validate.Content.Count[TopProcessIndex3] += 1;
                                                // Validate data is packed the same way as Data, so
                                                // "01 00" becomes "0100".
                                                PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Validate.Content.Value[TopProcessIndex3] = InitCmds[cmdInd].Validate.Replace(" ", "").ToLower();
                                            }
                                            else if (TopProcessName.Equals("DataMask"))
                                            {
                                                // A mask of "==" marks an exact-match check. No
                                                // DataMask is written for it, and the whole validate
                                                // value must match.
                                                if (!InitCmds[cmdInd].Mask.Equals("=="))
                                                {
                                                    // A mask such as "0F 00" is packed to "0f00".
                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Validate.Content.Count[TopProcessIndex3] += 1;
                                                    PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Validate.Content.Value[TopProcessIndex3] = InitCmds[cmdInd].Mask.Replace(" ", "").ToLower();
                                                }
                                                
                                            }
                                            else if (TopProcessName.Equals("Timeout"))
                                            {
                                                // Timeout is written as the decimal number from the
                                                // table, for example "5000".
                                                PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Validate.Content.Count[TopProcessIndex3] += 1;
                                                PCNode.ENI.EtherCATConfig.Slave[m_position].InitCmd[cmdInd].Validate.Content.Value[TopProcessIndex3] = Convert.ToString(InitCmds[cmdInd].Timeout);

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                }




            }
            catch
            {
                // The message does not say which element stopped the build, and the parts filled
                // before it stay in the record.
                ListViewItem Msg = new ListViewItem("[Error] Network configuration of slave " + String.Format("{0:D}", m_position) + " is incomplete!");
                Msg.ForeColor = Color.Red;
                if (PCNode.m_listView_Msg != null)
                {
                    PCNode.m_listView_Msg.Items.Add(Msg);
                    PCNode.m_listView_Msg.EnsureVisible(PCNode.m_listView_Msg.Items.Count - 1);
                }
            }


			// The label shows the name with the ID in uppercase hex. For example, ID 26 gives
			// "Name (0x1A)".
			Text = m_slaveName + " (0x" + Convert.ToString((int)m_ID, 16).ToUpper() + ")";

            // The method returns 0 even when the configuration build was cut short.
            return 0;

        }

        /// <summary>
        /// Reads the SDO count from the device and, when it is non-zero, builds a new SDO root node
        /// that holds one online-initialized SDO node per object. It returns 0 on success or when
        /// there are no SDOs, 0x30300017 when the count read fails, and 0x30300001 on any
        /// exception.
        /// </summary>
        public uint OnlineInitSlaveSDO()
        {
            try
            {
                // The parent must be the NIC node. Otherwise the null reference on the next access
                // is caught and turned into the error code.
                EtherCATNode_NIC PCNode = Parent as EtherCATNode_NIC;

                uint nic;
                uint ReCode;

                nic = PCNode.m_nicIndex;



                // This loop stops after one attempt, since RetryCount reaches 1 after the first
                // failure. A failure still waits 10 ms before giving up.
                byte RetryCount = 0;
                do
                {
                    // The device count replaces the one ESIInitSlave added up.
                    ReCode = drabetix.aec_GetSDOCount(nic, m_alias, m_position, ref m_sdoCount);
                    if (ReCode != 0)
                    {
                        RetryCount += 1;
                        System.Threading.Thread.Sleep(10);
                    }
                } while ((ReCode != 0) && (RetryCount < 1));

                if (ReCode != 0)
                {
                    // A modal box is shown before the failure is logged.
                    MessageBox.Show("Init SDO information failed", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ListViewItem Msg = new ListViewItem("[Error] Failed to get the SDO count  of " + m_slaveName + " ! " + ErrorCode.APIErrorString(ReCode, PCNode.m_hideTab));
                    Msg.ForeColor = Color.Red;
                    if (PCNode.m_listView_Msg != null)
                    {
                        PCNode.m_listView_Msg.Items.Add(Msg);
                        PCNode.m_listView_Msg.EnsureVisible(PCNode.m_listView_Msg.Items.Count - 1);
                    }
                    return 0x30300017;
                }
                // A slave reporting no SDOs returns success without creating the SDO root node.
                if (m_sdoCount == 0)
                {
                    return 0;
                }



                // The SDO nodes hang under a separate node copied from this slave's address, so
                // they are kept out of the main tree.
                m_slaveSDO_RootNode = new EtherCATNode_Slave(m_slaveName);
                // The root node copies this slave's message list and address, so its SDO nodes
                // reach the same device.
                m_slaveSDO_RootNode.m_listView_Msg = PCNode.m_listView_Msg;
                m_slaveSDO_RootNode.ImageIndex = 2;
                m_slaveSDO_RootNode.SelectedImageIndex = 2;
                m_slaveSDO_RootNode.m_alias = m_alias;
                m_slaveSDO_RootNode.m_position = m_position;
                m_slaveSDO_RootNode.m_nicIndex = m_nicIndex;


                // The new list replaces any SDO nodes built from the description.
                m_sdoNodeList = new ArrayList();
                for (uint SDOIndex = 0; SDOIndex < m_sdoCount; SDOIndex++)
                {
                    // Nodes are named by number, starting at "SDO.0".
                    EtherCATNode_SDO sdo = new EtherCATNode_SDO("SDO." + String.Format("{0:D}", SDOIndex));
                    sdo.m_xdoNum = SDOIndex;
                    sdo.m_xdoNodeType = EtherCATNode_SDO.SDONodeType.SdoClient;
                    sdo.ImageIndex = Convert.ToInt16(Image_no.SDOImage);
                    sdo.SelectedImageIndex = Convert.ToInt16(Image_no.SDOImage); ;
                    // Each node is attached to the root before OnlineInitSDO runs, and every node
                    // is kept in m_sdoNodeList whatever that call returns.
                    m_slaveSDO_RootNode.Nodes.Add(sdo);
                    sdo.OnlineInitSDO();

                    m_sdoNodeList.Add(sdo);
                }

                return 0;
            }
            catch
            {
                return 0x30300001;
            }
        }

        /// <summary>
        /// Returns the description's DefaultSize for one sync manager, or 0 when the description
        /// has fewer sync managers than the index needs. "#x0080" and "128" both give 128, and a
        /// null value gives 0 because Convert.ToUInt16 returns 0 for a null string. ESI must
        /// already be loaded.
        /// </summary>
        private ushort SmDefaultSize(int smIndex)
        {
            // An index at or past the sync-manager count returns 0 without any lookup.
            if (ESI.EtherCATInfo.Descriptions.Device.Sm.Length <= smIndex)
            {
                return 0;
            }
            // A missing DefaultSize key makes IndexOf return -1, and the lookup throws.
            string TempString = ESI.EtherCATInfo.Descriptions.Device.Sm[smIndex].Attributes.Value[Array.IndexOf(ESI.EtherCATInfo.Descriptions.Device.Sm[smIndex].Attributes.Name, "DefaultSize")];
            if ((TempString != null) && TempString.StartsWith("#x"))
            {
                return Convert.ToUInt16(TempString.Substring(2), 16);
            }
            return Convert.ToUInt16(TempString);
        }

        /// <summary>
        /// Builds a new SDO root node from the SDO nodes already in m_sdoNodeList, with no bus
        /// access. It returns 0, or 0x30300001 if anything throws, such as a missing parent NIC or
        /// a missing list.
        /// </summary>
        public uint OfflineInitSlaveSDO()
        {
            try
            {
                EtherCATNode_NIC PCNode = Parent as EtherCATNode_NIC;



                m_slaveSDO_RootNode = new EtherCATNode_Slave(m_slaveName);
                m_slaveSDO_RootNode.m_listView_Msg = PCNode.m_listView_Msg;
                m_slaveSDO_RootNode.ImageIndex = 2;
                m_slaveSDO_RootNode.SelectedImageIndex = 2;
                m_slaveSDO_RootNode.m_alias = m_alias;
                m_slaveSDO_RootNode.m_position = m_position;
                m_slaveSDO_RootNode.m_nicIndex = m_nicIndex;

                // This reuses the SDO nodes built from the description file. m_sdoNodeList must
                // already be set, or the catch returns the error code.
                foreach (EtherCATNode_SDO sdo in m_sdoNodeList)
                {
                    // The node objects added here are the ones ESIInitSlave created, now placed
                    // under the new root node.
                    m_slaveSDO_RootNode.Nodes.Add(sdo);
                }


                return 0;
            }
            catch
            {
                return 0x30300001;
            }
        }

        /// <summary>
        /// ESIInitSlaveModule finds the module description matching moduleID and adds it as a child
        /// node. moduleIndex is the 0xF010 subindex it was read from, and m_moduleNodeList must
        /// already exist.
        /// </summary>
        public void ESIInitSlaveModule(uint moduleID, uint moduleIndex)
        {
            // moduleNode stays null when no module matches, and then nothing is added.
            EtherCATNode_Module moduleNode = null;

            // Module descriptions are read from ESI.EtherCATModule, in file order.
            for (uint ModuleIndex = 0; ModuleIndex < Convert.ToUInt32(ESI.EtherCATModule.Modules.Module.Length); ++ModuleIndex)
            {
                string TempString = "";
                UInt32 tempID = 0;
                TempString = ESI.EtherCATModule.Modules.Module[ModuleIndex].Type.Attributes.Value[Array.IndexOf(ESI.EtherCATModule.Modules.Module[ModuleIndex].Type.Attributes.Name, "ModuleIdent")];
                // A ModuleIdent with the "#x" prefix is parsed as hex, and anything else as
                // decimal. For example, "#x69" and "105" give the same ID. A missing attribute
                // makes IndexOf return -1 and the lookup throws.
                if (TempString.StartsWith("#x"))
                {
                    tempID = Convert.ToUInt32(TempString.Substring(2), 16);
                }
                else
                {
                    // Decimal values are parsed with an explicit base of 10. A null ModuleIdent
                    // throws on StartsWith before either parse.
                    tempID = Convert.ToUInt32(TempString, 10);
                }



                if (moduleID == tempID)
                {
                    // Module name titles are joined with spaces, the same way as the vendor and
                    // device names.
                    for (int i = 0; i < (ESI.EtherCATModule.Modules.Module[ModuleIndex].Name.Length); i++)
                    {
                        if (i == 0)
                        {
                            TempString = ESI.EtherCATModule.Modules.Module[ModuleIndex].Name[i].Title;
                        }
                        else
                        {
                            TempString += " " + ESI.EtherCATModule.Modules.Module[ModuleIndex].Name[i].Title;
                        }
                    }

                    // The node is created with the module's Type content, which the label below
                    // extends.
                    moduleNode = new EtherCATNode_Module(ESI.EtherCATModule.Modules.Module[ModuleIndex].Content.Value[Array.IndexOf(ESI.EtherCATModule.Modules.Module[ModuleIndex].Content.Name, "Type")]);
                
                    moduleNode.m_moduleName = TempString;
                    moduleNode.m_moduleClass = ESI.EtherCATModule.Modules.Module[ModuleIndex].Type.Attributes.Value[Array.IndexOf(ESI.EtherCATModule.Modules.Module[ModuleIndex].Type.Attributes.Name, "ModuleClass")];
                    // ModulePdoGroup is parsed as decimal only, so a "#x" value throws and a null
                    // value gives 0.
                    moduleNode.m_moduleGroup = Convert.ToUInt32(ESI.EtherCATModule.Modules.Module[ModuleIndex].Type.Attributes.Value[Array.IndexOf(ESI.EtherCATModule.Modules.Module[ModuleIndex].Type.Attributes.Name, "ModulePdoGroup")]);
                    moduleNode.m_moduleIdent = tempID;
                    // moduleIndex is the 0xF010 subindex, which is 1 or more on the calls made in
                    // this class, so the unsigned subtraction in the label does not wrap.
                    moduleNode.m_moduleIndex = moduleIndex;
                    // The module's displayed slot number is zero-based while SDO subindices start
                    // at 1. For example, subindex 1 shows as "(S0)".
                    moduleNode.Text = moduleNode.Text + "(S" + (moduleIndex - 1) + ")";

                    // Known module IDs get an output bit array of a fixed width. Any other ID
                    // leaves m_DOdata unset.
                    if (moduleID == 0x69)
                    {
                        moduleNode.m_DOdata = new BitArray(8);
                    }
                    else if (moduleID == 0x12)
                    {
                        moduleNode.m_DOdata = new BitArray(16);
                    }
                    else if (moduleID == 0x57)
                    {
                        moduleNode.m_DOdata = new BitArray(32);
                    }
                    else if (moduleID == 0x1A)
                    {
                        moduleNode.m_DOdata = new BitArray(4);
                    }

                    // InitPDO receives both the module's position in the module file and the slot
                    // subindex.
                    moduleNode.InitPDO(this, ModuleIndex, moduleIndex);

                    // The module shows one image when unselected and another when selected.
                    moduleNode.ImageIndex = Convert.ToInt16(Image_no.OtherClassImage);
                    moduleNode.SelectedImageIndex = Convert.ToInt16(Image_no.SelectModuleImage);


                    // The module joins both the list used for the PDO merge and this node's
                    // children.
                    m_moduleNodeList.Add(moduleNode);
                    Nodes.Add(moduleNode);
                    // Only the first module description whose ident matches is used. An ID with no
                    // match adds no node, but it was still counted at 704.
                    break;
                }
            }
        }
    }
}
