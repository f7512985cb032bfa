/*
 * Models an EtherCAT network configuration in memory as a tree of nested classes rooted at
 * EtherCATConfig, covering the master, the slaves with their process data and mailboxes, the
 * cyclic frames and the process image. Each node keeps its XML element or attribute names in
 * private static string tables. A parallel table gives a type label per name, such as int,
 * hexBinary, NMTOKEN or "--", and each node has its own Value and Count arrays indexed the same
 * way. The constructors only wire these tables and allocate zeroed arrays, so whatever fills the
 * tree must find an entry's index by name and store its text at that index. Repeated or structured
 * children live in separate fields, most of them null until that code creates them.
 */
using System;
using System.Windows.Forms;


namespace EtherCATClassLibrary
{
    /// <summary>
    /// The tables below are private static members of this class. The nested classes can read them
    /// because nested types see the private members of the type that encloses them, and every
    /// instance of a nested class points at the same table objects.
    /// </summary>
    class ENIFile
    {
        /// <summary>
        /// Built eagerly, so a fresh ENIFile already has a root with its Attributes, Master and
        /// Content objects, while the slave, cyclic and process image arrays are still null.
        /// </summary>
        internal EtherCATConfigS EtherCATConfig = new EtherCATConfigS();

        /// <summary>
        /// Each Attributes_ table lists the XML attribute names of one type, and the ADataType_
        /// table with the same suffix gives the type label at the same index. The two must keep the
        /// same length and order, because constructors size Value from Name and Datatype is read by
        /// that same index.
        /// </summary>
        private static string[] Attributes_EtherCATConfig = { "Version" };
        private static string[] Attributes_EntryTypeDataType = { "DScale" };
        /// <summary>
        /// Two attribute names with two labels: index 0 "DependOnSlot" and index 1
        /// "DependOnSlotGroup" are both "boolean" in ADataType_EntryTypeIndex.
        /// </summary>
        private static string[] Attributes_EntryTypeIndex = { "DependOnSlot", "DependOnSlotGroup" };
        /// <summary>
        /// The only label for this attribute is "integer", while other tables use "int", so code
        /// that compares labels as exact strings sees two different values.
        /// </summary>
        private static string[] Attributes_NameType = { "LcId" };
        /// <summary>
        /// Ten names and ten labels: indexes 0 to 2 (Fixed, Mandatory, Virtual) are "boolean" and
        /// indexes 3 to 9 are "int", so "Sm" at index 3 and "OSIndexInc" at index 9 are both read
        /// as integers.
        /// </summary>
        private static string[] Attributes_PdoType = { "Fixed", "Mandatory", "Virtual", "Sm", "Su", "PdoOrder", "OSFac", "OSMin", "OSMax", "OSIndexInc" };
        private static string[] Attributes_ProfileTypeChannelInfo = { "OverwrittenByModule" };
        /// <summary>
        /// Attributes of a CoE init command, both matched as "boolean" at index 0 and 1 by
        /// ADataType_SlaveMailboxCoEInitCmd.
        /// </summary>
        private static string[] Attributes_SlaveMailboxCoEInitCmd = { "Fixed", "CompleteAccess" };
        private static string[] ADataType_EtherCATConfig = { "string" };
        private static string[] ADataType_EntryTypeDataType = { "string" };
        private static string[] ADataType_EntryTypeIndex = { "boolean", "boolean" };
        private static string[] ADataType_NameType = { "integer" };
        private static string[] ADataType_PdoType = { "boolean", "boolean", "boolean", "int", "int", "int", "int", "int", "int", "int" };
        private static string[] ADataType_ProfileTypeChannelInfo = { "boolean" };
        private static string[] ADataType_SlaveMailboxCoEInitCmd = { "boolean", "boolean" };
        /// <summary>
        /// Each Content_ table lists the child element names of one type in order, and the
        /// CDataType_ table with the same suffix gives each child's type label at the same index.
        /// </summary>
        private static string[] Content_CopyInfosType = new string[] { "SrcBitOffs", "DstBitOffs", "BitSize" };
        private static string[] Content_Cyclic = new string[] { "Comment", "CycleTime", "Priority", "TaskId", "Frame" };
        private static string[] Content_CyclicFrame = new string[] { "Comment", "Cmd" };
        /// <summary>
        /// Twelve child names of a cyclic command. With CDataType_CyclicFrameCmd, "Data" at index 6
        /// pairs with "hexBinary" and "CopyInfos" at index 11 pairs with "--", since copy infos are
        /// kept in CmdS.CopyInfos.
        /// </summary>
        private static string[] Content_CyclicFrameCmd = new string[] { "State", "Comment", "Cmd", "Adp", "Ado", "Addr", "Data", "DataLength", "Cnt", "InputOffs", "OutputOffs", "CopyInfos" };
        /// <summary>
        /// The four top-level children each have their own field on EtherCATConfigS, which is why
        /// every label in CDataType_EtherCATConfig is "--".
        /// </summary>
        private static string[] Content_EtherCATConfig = new string[] { "Master", "Slave", "Cyclic", "ProcessImage" };
        /// <summary>
        /// Element names of the command type held by ECatCmdTypeS, which serves the master's
        /// InitCmd, each slave's InitCmd and a hot-connect group's IdentifyCmd alike; "Validate" at
        /// the last index, 12, is stored in ECatCmdTypeS.Validate.
        /// </summary>
        private static string[] Content_ECatCmdType = new string[] { "Transition", "BeforeSlave", "Comment", "Requires", "Cmd", "Adp", "Ado", "Addr", "Data", "DataLength", "Cnt", "Retries", "Validate" };
        private static string[] Content_ECatCmdTypeValidate = new string[] { "Data", "DataMask", "Timeout" };
        private static string[] Content_EntryType = new string[] { "Index", "SubIndex", "BitLen", "Name", "Comment", "DataType" };
        /// <summary>
        /// Child names of the mailbox command type used by the AoE, EoE, FoE and VoE init commands
        /// through MailboxCmdTypeS.
        /// </summary>
        private static string[] Content_MailboxCmdType = new string[] { "Transition", "Comment", "Timeout", "Data", "Disabled" };
        /// <summary>
        /// Receive-side mailbox settings, shared by a slave's mailbox and its bootstrap mailbox
        /// through MailboxRecvInfoTypeS.
        /// </summary>
        private static string[] Content_MailboxRecvInfoType = new string[] { "Start", "Length", "PollTime", "StatusBitAddr" };
        /// <summary>
        /// Send-side counterpart, also shared by the normal and bootstrap mailbox; "ShortSend" at
        /// index 2 is the only "boolean" among its three labels.
        /// </summary>
        private static string[] Content_MailboxSendInfoType = new string[] { "Start", "Length", "ShortSend" };
        private static string[] Content_Master = new string[] { "Info", "MailboxStates", "EoE", "InitCmds" };
        private static string[] Content_MasterInfo = new string[] { "Name", "Destination", "Source", "EtherType" };
        private static string[] Content_MasterMailboxStates = new string[] { "StartAddr", "Count" };
        private static string[] Content_MasterEoE = new string[] { "MaxPorts", "MaxFrames", "MaxMACs" };
        private static string[] Content_PdoType = new string[] { "Index", "Name", "Exclude", "Entry" };
        private static string[] Content_ProcessImage = new string[] { "Inputs", "Outputs" };
        private static string[] Content_ProcessImageIO = new string[] { "ByteSize", "Variable" };
        private static string[] Content_ProfileType = new string[] { "ChannelInfo", "VendorSpecific" };
        private static string[] Content_ProfileTypeChannelInfo = new string[] { "ProfileNo", "AddInfo", "DisplayName" };
        /// <summary>
        /// The order here defines the index each child gets in SlaveS.Content.Count. Inserting a
        /// name in the middle shifts every later index and must be mirrored in CDataType_Slave.
        /// </summary>
        private static string[] Content_Slave = new string[] { "Info", "ProcessData", "Mailbox", "InitCmds", "PreviousPort", "HotConnect", "DC" };
        private static string[] Content_SlaveInfo = new string[] { "Name", "PhysAddr", "AutoIncAddr", "Physics", "VendorId", "ProductCode", "RevisionNo", "SerialNo", "ProductRevision" };
        /// <summary>
        /// Sync managers appear as four separate names, Sm0 to Sm3, matching four separate fields
        /// on ProcessDataS rather than one repeated element.
        /// </summary>
        private static string[] Content_SlaveProcessData = new string[] { "Send", "Recv", "Sm0", "Sm1", "Sm2", "Sm3", "RxPdo", "TxPdo" };
        private static string[] Content_SlaveProcessDataSendRecv = new string[] { "BitStart", "BitLength" };
        /// <summary>
        /// Only "Protocol" at index 3 carries a scalar label ("NMTOKEN"); its values are held in
        /// MailboxS.Protocol as a string array.
        /// </summary>
        private static string[] Content_SlaveMailbox = new string[] { "Send", "Recv", "Bootstrap", "Protocol", "CoE", "SoE", "AoE", "EoE", "FoE", "VoE" };
        private static string[] Content_SlaveMailboxBootstrap = new string[] { "Send", "Recv" };
        private static string[] Content_SlaveMailboxCoEInitCmd = new string[] { "Transition", "Comment", "Timeout", "Ccs", "Index", "SubIndex", "Data", "Disabled" };
        /// <summary>
        /// SoE init command children; unlike the CoE variant, no attribute table exists for this
        /// command.
        /// </summary>
        private static string[] Content_SlaveMailboxSoEInitCmd = new string[] { "Transition", "Comment", "Timeout", "OpCode", "DriveNo", "IDN", "Elements", "Attribute", "Data", "Disabled" };
        private static string[] Content_SlavePreviousPort = new string[] {  "DeviceId", "Port", "PhysAddr" };
        private static string[] Content_SlaveHotConnect = new string[] { "GroupMemberCnt", "IdentifyCmd" };
        private static string[] Content_SlaveDC = new string[] {  "ReferenceClock", "CycleTime0", "CycleTime1", "ShiftTime" };
        /// <summary>
        /// Sync manager settings; "Pdo" at index 9 is labelled "int" and its numbers are kept in
        /// SyncManagerSettingsTypeS.Pdo as a uint array.
        /// </summary>
        private static string[] Content_SyncManagerSettingsType = new string[] { "Type", "MinSize", "MaxSize", "DefaultSize", "StartAddress", "ControlByte", "Enable", "Virtual", "Watchdog", "Pdo" };
        private static string[] Content_VariableType = new string[] { "Name", "Comment", "DataType", "BitSize", "BitOffs" };
        /// <summary>
        /// The CDataType_ tables start here. "--" marks a child with no scalar type, and for most
        /// such names, for example Frame, CopyInfos or Validate, the class has a separate field
        /// that holds the child object.
        /// </summary>
        private static string[] CDataType_CopyInfosType = new string[] { "HexDecValue", "HexDecValue", "HexDecValue" };
        private static string[] CDataType_Cyclic = new string[] { "string", "int", "int", "string", "--" };
        private static string[] CDataType_CyclicFrame = new string[] { "string", "--" };
        /// <summary>
        /// "State" at index 0 is labelled "NMTOKEN", and CmdS also has a State string array beside
        /// its Content values.
        /// </summary>
        private static string[] CDataType_CyclicFrameCmd = new string[] { "NMTOKEN", "string", "int", "int", "int", "int", "hexBinary", "int", "int", "int", "int", "--" };
        private static string[] CDataType_EtherCATConfig = new string[] { "--", "--", "--", "--" };
        /// <summary>
        /// Index 0, "Transition", is "--" and ECatCmdTypeS keeps transitions in its own Transition
        /// array; index 12, "Validate", is "--" for ValidateS.
        /// </summary>
        private static string[] CDataType_ECatCmdType = new string[] { "--", "boolean", "string", "NMTOKEN", "int", "int", "int", "int", "hexBinary", "int", "int", "int", "--" };
        private static string[] CDataType_ECatCmdTypeValidate = new string[] { "hexBinary", "hexBinary", "int" };
        /// <summary>
        /// "Index" and "SubIndex" are labelled "HexDecValue" while BitLen is "int", so a reader of
        /// these labels must handle HexDecValue as its own kind of value.
        /// </summary>
        private static string[] CDataType_EntryType = new string[] { "HexDecValue", "HexDecValue", "int", "string", "string", "string" };
        private static string[] CDataType_MailboxCmdType = new string[] { "string", "string", "int", "hexBinary", "boolean" };
        private static string[] CDataType_MailboxRecvInfoType = new string[] { "int", "int", "int", "int" };
        private static string[] CDataType_MailboxSendInfoType = new string[] { "int", "int", "boolean" };
        private static string[] CDataType_Master = new string[] { "--", "--", "--", "--" };
        private static string[] CDataType_MasterInfo = new string[] { "string", "hexBinary", "hexBinary", "hexBinary" };
        private static string[] CDataType_MasterMailboxStates = new string[] { "int", "int" };
        private static string[] CDataType_MasterEoE = new string[] { "int", "int", "int" };
        /// <summary>
        /// "Exclude" at index 2 is "HexDecValue", while PdoTypeS keeps an int array named Exclude;
        /// "Entry" is "--" and is held in PdoTypeS.Entry.
        /// </summary>
        private static string[] CDataType_PdoType = new string[] { "HexDecValue", "string", "HexDecValue", "--" };
        private static string[] CDataType_ProcessImage = new string[] { "--", "--" };
        private static string[] CDataType_ProcessImageIO = new string[] { "int", "--" };
        private static string[] CDataType_ProfileType = new string[] { "--", "--" };
        private static string[] CDataType_ProfileTypeChannelInfo = new string[] { "int", "int", "--" };
        private static string[] CDataType_Slave = new string[] { "--", "--", "--", "--", "--", "--", "--" };
        /// <summary>
        /// "Physics" at index 3 is "--", though SlaveS.InfoS has no separate field for it.
        /// </summary>
        private static string[] CDataType_SlaveInfo = new string[] { "string", "int", "int", "--", "int", "int", "int", "int", "int" };
        private static string[] CDataType_SlaveProcessData = new string[] { "--", "--", "--", "--", "--", "--", "--", "--" };
        private static string[] CDataType_SlaveProcessDataSendRecv = new string[] { "int", "int" };
        /// <summary>
        /// Ten labels for the ten mailbox children, all "--" except Protocol.
        /// </summary>
        private static string[] CDataType_SlaveMailbox = new string[] { "--", "--", "--", "NMTOKEN", "--", "--", "--", "--", "--", "--" };
        private static string[] CDataType_SlaveMailboxBootstrap = new string[] { "--", "--" };
        /// <summary>
        /// Unlike the ECatCmdType table, "Transition" here is labelled "string", yet the CoE
        /// InitCmdS also keeps a separate Transition array.
        /// </summary>
        private static string[] CDataType_SlaveMailboxCoEInitCmd = new string[] { "string", "string", "int", "int", "int", "int", "hexBinary", "boolean" };
        private static string[] CDataType_SlaveMailboxSoEInitCmd = new string[] { "string", "string", "int", "int", "int", "int", "int", "int", "hexBinary", "boolean" };
        private static string[] CDataType_SlavePreviousPort = new string[] { "int", "NMTOKEN", "int" };
        /// <summary>
        /// "IdentifyCmd" is "--" because HotConnectS holds those commands in its IdentifyCmd array.
        /// </summary>
        private static string[] CDataType_SlaveHotConnect = new string[] {  "int", "--" };
        /// <summary>
        /// "ReferenceClock" is "boolean" and the two cycle times and the shift time are "int".
        /// </summary>
        private static string[] CDataType_SlaveDC = new string[] {  "boolean", "int", "int", "int" };
        /// <summary>
        /// "Type" is an NMTOKEN, "Enable" and "Virtual" at indexes 6 and 7 are booleans, and the
        /// rest are integers.
        /// </summary>
        private static string[] CDataType_SyncManagerSettingsType = new string[] { "NMTOKEN", "int", "int", "int", "int", "int", "boolean", "boolean", "int", "int" };
        private static string[] CDataType_VariableType = new string[] { "string", "string", "string", "int", "int" };

        /* SubClasses */
        internal class EtherCATConfigS
        {
            /// <summary>
            /// Holds the root's attribute values; Attributes.Value[0] is the text of "Version".
            /// </summary>
            internal AttributesS Attributes = new AttributesS();
            internal MasterS Master = new MasterS();
            /// <summary>
            /// These three arrays have no initializer, so they are null until filled, and code
            /// reading them must test for null first.
            /// </summary>
            internal SlaveS[] Slave;
            internal CyclicS[] Cyclic;
            internal ProcessImageS[] ProcessImage;
            /// <summary>
            /// Count has one slot per top-level child name, all zero at construction.
            /// </summary>
            internal ContentS Content = new ContentS();

            /// <summary>
            /// This pattern is reused by every attribute holder below. Name and Datatype are
            /// references to the shared static tables, so assigning to Name[i] changes it for every
            /// instance. Value is a new array of nulls for each instance.
            /// </summary>
            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;

                internal AttributesS()
                {
                    Name = Attributes_EtherCATConfig;
                    Datatype = ADataType_EtherCATConfig;
                    Value = new string[Name.Length];
                }
            }
            /// <summary>
            /// Root content keeps only Count and no Value, since all four children are structured
            /// and have no text of their own.
            /// </summary>
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal uint[] Count;

                internal ContentS()
                {
                    Name = Content_EtherCATConfig;
                    Datatype = CDataType_EtherCATConfig;
                    Count = new uint[Name.Length];
                }
            }
        }
        /// <summary>
        /// Content and Info are created with the master; MailboxStates, EoE and InitCmd stay null
        /// until assigned.
        /// </summary>
        internal class MasterS
        {

            internal MailboxStatesS MailboxStates;
            internal EoES EoE;
            internal ECatCmdTypeS[] InitCmd;
            internal ContentS Content = new ContentS();
            internal InfoS Info = new InfoS();

            /// <summary>
            /// Count slots follow Content_Master: 0 Info, 1 MailboxStates, 2 EoE, 3 InitCmds.
            /// </summary>
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal uint[] Count;

                internal ContentS()
                {
                    Name = Content_Master;
                    Datatype = CDataType_Master;
                    Count = new uint[Name.Length];
                }

            }
            /// <summary>
            /// Value[i] holds the text of Content_MasterInfo[i]; for example Value[1] is
            /// Destination, labelled "hexBinary" but stored as a string.
            /// </summary>
            internal class InfoS
            {
                internal ContentS Content = new ContentS();

                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;

                    internal ContentS()
                    {
                        Name = Content_MasterInfo;
                        Datatype = CDataType_MasterInfo;
                        Value = new string[Name.Length];
                    }
                }
            };
            /// <summary>
            /// Two integer settings stored as text: Value[0] is StartAddr and Value[1] is Count.
            /// </summary>
            internal class MailboxStatesS
            {
                internal ContentS Content = new ContentS();

                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;

                    internal ContentS()
                    {
                        Name = Content_MasterMailboxStates;
                        Datatype = CDataType_MasterMailboxStates;
                        Value = new string[Name.Length];
                    }
                }
            };
            /// <summary>
            /// Master EoE limits at Value indexes 0 to 2 for MaxPorts, MaxFrames and MaxMACs. This
            /// is distinct from MailboxS.EoES, which holds mailbox commands.
            /// </summary>
            internal class EoES
            {
                internal ContentS Content = new ContentS();

                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;

                    internal ContentS()
                    {
                        Name = Content_MasterEoE;
                        Datatype = CDataType_MasterEoE;
                        Value = new string[Name.Length];
                    }
                }
            };
        }
        /// <summary>
        /// Content and Info are created with each slave. ProcessData, Mailbox, InitCmd,
        /// PreviousPort, HotConnect and DC stay null, so a slave without those elements has null
        /// there.
        /// </summary>
        internal class SlaveS
        {
            internal ProcessDataS ProcessData;
            internal MailboxS Mailbox;
            internal ECatCmdTypeS[] InitCmd;
            internal PreviousPortS[] PreviousPort;
            internal HotConnectS HotConnect;
            internal DCS DC;
            internal ContentS Content = new ContentS();
            internal InfoS Info = new InfoS();

            /// <summary>
            /// Count slots follow Content_Slave order, so Count[3] belongs to "InitCmds" and
            /// Count[6] to "DC".
            /// </summary>
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal uint[] Count;

                internal ContentS()
                {
                    Name = Content_Slave;
                    Datatype = CDataType_Slave;
                    Count = new uint[Name.Length];
                }
            };
            /// <summary>
            /// Slave info content keeps both a text Value and a Count per name; Value[1] is
            /// PhysAddr and Value[2] AutoIncAddr, both labelled "int".
            /// </summary>
            internal class InfoS
            {
                internal ContentS Content = new ContentS();

                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal uint[] Count;

                    internal ContentS()
                    {
                        Name = Content_SlaveInfo;
                        Datatype = CDataType_SlaveInfo;
                        Value = new string[Name.Length];
                        Count = new uint[Name.Length];
                    }
                }
            };
            /// <summary>
            /// Every child field here starts null except Content, and the four sync managers are
            /// separate fields so each can be absent on its own.
            /// </summary>
            internal class ProcessDataS
            {
                internal SendRecvS Send;
                internal SendRecvS Recv;
                internal SyncManagerSettingsTypeS Sm0;
                internal SyncManagerSettingsTypeS Sm1;
                internal SyncManagerSettingsTypeS Sm2;
                internal SyncManagerSettingsTypeS Sm3;
                internal PdoTypeS[] RxPdo;
                internal PdoTypeS[] TxPdo;
                internal ContentS Content = new ContentS();

                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal uint[] Count;

                    internal ContentS()
                    {
                        Name = Content_SlaveProcessData;
                        Datatype = CDataType_SlaveProcessData;
                        Count = new uint[Name.Length];
                    }
                }
                /// <summary>
                /// One class serves both Send and Recv; Value[0] is BitStart and Value[1] is
                /// BitLength.
                /// </summary>
                internal class SendRecvS
                {
                    internal ContentS Content = new ContentS();

                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Value;
                        internal string[] Datatype;

                        internal ContentS()
                        {
                            Name = Content_SlaveProcessDataSendRecv;
                            Datatype = CDataType_SlaveProcessDataSendRecv;
                            Value = new string[Name.Length];
                        }
                    }
                }
            };
            /// <summary>
            /// Send and Recv are created with the mailbox, while Bootstrap and every protocol
            /// object stay null until assigned.
            /// </summary>
            internal class MailboxS
            {
                internal ContentS Content = new ContentS();
                internal MailboxSendInfoTypeS Send = new MailboxSendInfoTypeS();
                internal MailboxRecvInfoTypeS Recv = new MailboxRecvInfoTypeS();
                internal BootstrapS Bootstrap;
                /// <summary>
                /// One string per Protocol element, null until assigned.
                /// </summary>
                internal string[] Protocol;
                internal CoES CoE;
                internal SoES SoE;
                internal AoES AoE;
                internal EoES EoE;
                internal FoES FoE;
                internal VoES VoE;

                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal uint[] Count;

                    internal ContentS()
                    {
                        Name = Content_SlaveMailbox;
                        Datatype = CDataType_SlaveMailbox;
                        Count = new uint[Name.Length];
                    }
                }
                /// <summary>
                /// The bootstrap content only names its two children and has no Value or Count; the
                /// data lives in the Send and Recv objects created with it.
                /// </summary>
                internal class BootstrapS
                {
                    internal ContentS Content = new ContentS();
                    internal MailboxSendInfoTypeS Send = new MailboxSendInfoTypeS();
                    internal MailboxRecvInfoTypeS Recv = new MailboxRecvInfoTypeS();

                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Datatype;

                        internal ContentS()
                        {
                            Name = Content_SlaveMailboxBootstrap;
                            Datatype = CDataType_SlaveMailboxBootstrap;
                        }
                    }
                }
                /// <summary>
                /// CoE data: an array of init commands and an optional Profile, both null until
                /// assigned.
                /// </summary>
                internal class CoES
                {
                    internal InitCmdS[] InitCmd;
                    internal ProfileTypeS Profile;

                    /// <summary>
                    /// Each CoE init command has attributes, indexed content and a separate
                    /// Transition array, which can hold more than one transition for a single
                    /// command.
                    /// </summary>
                    internal class InitCmdS
                    {
                        internal AttributesS Attributes = new AttributesS();
                        internal ContentS Content = new ContentS();
                        internal string[] Transition;

                        internal class AttributesS
                        {
                            internal string[] Name;
                            internal string[] Datatype;
                            internal string[] Value;

                            internal AttributesS()
                            {
                                Name = Attributes_SlaveMailboxCoEInitCmd;
                                Datatype = ADataType_SlaveMailboxCoEInitCmd;
                                Value = new string[Name.Length];
                            }
                        }
                        /// <summary>
                        /// Value and Count are indexed by Content_SlaveMailboxCoEInitCmd; for
                        /// example Value[4] is "Index" and Value[6] is "Data", labelled
                        /// "hexBinary".
                        /// </summary>
                        internal class ContentS
                        {
                            internal string[] Name;
                            internal string[] Datatype;
                            internal string[] Value;
                            internal uint[] Count;

                            internal ContentS()
                            {
                                Name = Content_SlaveMailboxCoEInitCmd;
                                Datatype = CDataType_SlaveMailboxCoEInitCmd;
                                Value = new string[Name.Length];
                                Count = new uint[Name.Length];
                            }
                        }
                    }
                }
                /// <summary>
                /// SoE init commands follow the CoE shape but have no attributes object.
                /// </summary>
                internal class SoES
                {
                    internal InitCmdS[] InitCmd;

                    internal class InitCmdS
                    {
                        internal ContentS Content = new ContentS();
                        internal string[] Transition;

                        /// <summary>
                        /// Indexed by Content_SlaveMailboxSoEInitCmd, so Value[5] is "IDN" and
                        /// Value[8] is "Data".
                        /// </summary>
                        internal class ContentS
                        {
                            internal string[] Name;
                            internal string[] Datatype;
                            internal string[] Value;
                            internal uint[] Count;

                            internal ContentS()
                            {
                                Name = Content_SlaveMailboxSoEInitCmd;
                                Datatype = CDataType_SlaveMailboxSoEInitCmd;
                                Value = new string[Name.Length];
                                Count = new uint[Name.Length];
                            }
                        }
                    }
                }
                /// <summary>
                /// AoE keeps mailbox commands plus NetId as a plain string outside any Content
                /// table.
                /// </summary>
                internal class AoES
                {
                    internal MailboxCmdTypeS[] InitCmd;
                    internal string NetId;
                }
                /// <summary>
                /// EoE, FoE and VoE each hold only an array of MailboxCmdTypeS, null until
                /// assigned.
                /// </summary>
                internal class EoES
                {
                    internal MailboxCmdTypeS[] InitCmd;
                }
                internal class FoES
                {
                    internal MailboxCmdTypeS[] InitCmd;
                }
                internal class VoES
                {
                    internal MailboxCmdTypeS[] InitCmd;
                }
            };
            /// <summary>
            /// One object per PreviousPort element; Value[0] is DeviceId and Value[1] is Port,
            /// labelled NMTOKEN.
            /// </summary>
            internal class PreviousPortS
            {
                internal ContentS Content = new ContentS();
                
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal uint[] Count;

                    internal ContentS()
                    {
                        Name = Content_SlavePreviousPort;
                        Datatype = CDataType_SlavePreviousPort;
                        Value = new string[Name.Length];
                        Count = new uint[Name.Length];
                    }
                }
            };
            /// <summary>
            /// Value[0] is GroupMemberCnt. The identify commands share ECatCmdTypeS with init
            /// commands and start null.
            /// </summary>
            internal class HotConnectS
            {
                internal ContentS Content = new ContentS();
                internal ECatCmdTypeS[] IdentifyCmd;

                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;

                    internal ContentS()
                    {
                        Name = Content_SlaveHotConnect;
                        Datatype = CDataType_SlaveHotConnect;
                        Value = new string[Name.Length];
                    }
                }
            };
            /// <summary>
            /// DC settings kept as text: Value[0] ReferenceClock, Value[1] CycleTime0, Value[2]
            /// CycleTime1, Value[3] ShiftTime.
            /// </summary>
            internal class DCS
            {
                internal ContentS Content = new ContentS();

                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;

                    internal ContentS()
                    {
                        Name = Content_SlaveDC;
                        Datatype = CDataType_SlaveDC;
                        Value = new string[Name.Length];
                    }
                }
            };
        }
        /// <summary>
        /// One CyclicS per Cyclic element. Frame is null until assigned, and Content keeps the
        /// scalar children, such as CycleTime at index 1.
        /// </summary>
        internal class CyclicS
        {
            internal FrameS[] Frame;
            internal ContentS Content = new ContentS();

            internal class ContentS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal uint[] Count;

                internal ContentS()
                {
                    Name = Content_Cyclic;
                    Datatype = CDataType_Cyclic;
                    Value = new string[Name.Length];
                    Count = new uint[Name.Length];
                }

            }
            /// <summary>
            /// Each frame holds its commands in Cmd, and its Content Value[0] is the frame's
            /// Comment.
            /// </summary>
            internal class FrameS
            {
                internal CmdS[] Cmd;
                internal ContentS Content = new ContentS();

                internal class ContentS
                {
                    internal string[] Name;
                    internal uint[] Count;
                    internal string[] Value;
                    internal string[] Datatype;

                    internal ContentS()
                    {
                        Name = Content_CyclicFrame;
                        Value = new string[Name.Length];
                        Count = new uint[Name.Length];
                        Datatype = CDataType_CyclicFrame;
                    }
                }
                /// <summary>
                /// A cyclic command: State keeps one string per State element, CopyInfos holds its
                /// copy descriptors, and Content holds scalar children like Adp, Ado and Data.
                /// </summary>
                internal class CmdS
                {
                    internal string[] State;
                    internal CopyInfosTypeS[] CopyInfos;
                    internal ContentS Content = new ContentS();

                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Value;
                        internal uint[] Count;
                        internal string[] Datatype;

                        internal ContentS()
                        {
                            Name = Content_CyclicFrameCmd;
                            Value = new string[Name.Length];
                            Count = new uint[Name.Length];
                            Datatype = CDataType_CyclicFrameCmd;
                        }
                    }
                };
            }
        };


        /// <summary>
        /// Inputs and Outputs start null, and the same IOS class serves both directions.
        /// </summary>
        internal class ProcessImageS
        {
            internal IOS Inputs;
            internal IOS Outputs;
            internal ContentS Content = new ContentS();

            internal class ContentS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal uint[] Count;

                internal ContentS()
                {
                    Name = Content_ProcessImage;
                    Datatype = CDataType_ProcessImage;
                    Value = new string[Name.Length];
                    Count = new uint[Name.Length];
                }
            }
            /// <summary>
            /// Variable is null until assigned; Content Value[0] holds ByteSize.
            /// </summary>
            internal class IOS
            {
                internal VariableTypeS[] Variable;
                internal ContentS Content = new ContentS();

                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal uint[] Count;

                    internal ContentS()
                    {
                        Name = Content_ProcessImageIO;
                        Datatype = CDataType_ProcessImageIO;
                        Value = new string[Name.Length];
                        Count = new uint[Name.Length];
                    }
                }
            }
        }
        /// <summary>
        /// Transition and Validate start null; only Content is built with the command.
        /// </summary>
        internal class ECatCmdTypeS
        {
            internal string[] Transition;
            internal ValidateS Validate;
            internal ContentS Content = new ContentS();

            internal class ContentS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal uint[] Count;

                internal ContentS()
                {
                    Name = Content_ECatCmdType;
                    Datatype = CDataType_ECatCmdType;
                    Value = new string[Name.Length];
                    Count = new uint[Name.Length];
                }

            };
            /// <summary>
            /// Validation data: Value[0] Data and Value[1] DataMask are "hexBinary", and Value[2]
            /// Timeout is "int".
            /// </summary>
            internal class ValidateS
            {
                internal ContentS Content = new ContentS();

                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal uint[] Count;

                    internal ContentS()
                    {
                        Name = Content_ECatCmdTypeValidate;
                        Datatype = CDataType_ECatCmdTypeValidate;
                        Value = new string[Name.Length];
                        Count = new uint[Name.Length];
                    }
                }
            };
        };
        /// <summary>
        /// Pdo stays null until assigned; Content indexes follow Content_SyncManagerSettingsType.
        /// </summary>
        internal class SyncManagerSettingsTypeS
        {
            internal uint[] Pdo;
            internal ContentS Content = new ContentS();

            internal class ContentS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal uint[] Count;

                internal ContentS()
                {
                    Name = Content_SyncManagerSettingsType;
                    Datatype = CDataType_SyncManagerSettingsType;
                    Value = new string[Name.Length];
                    Count = new uint[Name.Length];
                }
            }
        }
        /// <summary>
        /// One process image variable; Value[3] BitSize and Value[4] BitOffs are labelled "int".
        /// </summary>
        internal class VariableTypeS
        {
            internal ContentS Content = new ContentS();
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal uint[] Count;

                internal ContentS()
                {
                    Name = Content_VariableType;
                    Datatype = CDataType_VariableType;
                    Value = new string[Name.Length];
                    Count = new uint[Name.Length];
                }
            }
        }
        /// <summary>
        /// Title holds the element text and Attributes holds the "LcId" attribute. This type is
        /// used for PDO names, entry names and channel display names.
        /// </summary>
        internal class NameTypeS
        {
            internal string Title;
            internal AttributesS Attributes = new AttributesS();

            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;

                internal AttributesS()
                {
                    Name = Attributes_NameType;
                    Datatype = ADataType_NameType;
                    Value = new string[Name.Length];
                }
            }
        }
        /// <summary>
        /// Attributes, Content and Name are created with each PDO, while Exclude and Entry start
        /// null. Inside this class Name means the NameTypeS field, while AttributesS and ContentS
        /// each declare their own Name table.
        /// </summary>
        internal class PdoTypeS
        {
            internal AttributesS Attributes = new AttributesS();
            internal ContentS Content = new ContentS();
            internal NameTypeS Name = new NameTypeS();
            internal int[] Exclude;
            internal EntryTypeS[] Entry;

            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;

                internal AttributesS()
                {
                    Name = Attributes_PdoType;
                    Datatype = ADataType_PdoType;
                    Value = new string[Name.Length];
                }
            }
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal uint[] Count;

                internal ContentS()
                {
                    Name = Content_PdoType;
                    Datatype = CDataType_PdoType;
                    Value = new string[Name.Length];
                    Count = new uint[Name.Length];
                }
            }
          };
        /// <summary>
        /// Content, Index and DataType are built with each entry, but Name is not, unlike PdoTypeS,
        /// so entry names are null until assigned.
        /// </summary>
        internal class EntryTypeS
        {
            internal ContentS Content= new ContentS();
            internal IndexS Index = new IndexS();
            internal NameTypeS Name;
            internal DataTypeS DataType = new DataTypeS();

            internal class ContentS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal uint[] Count;

                internal ContentS()
                {
                    Name = Content_EntryType;
                    Datatype = CDataType_EntryType;
                    Value = new string[Name.Length];
                    Count = new uint[Name.Length];
                }
            }
            /// <summary>
            /// Holds only the attributes of the entry's index (DependOnSlot, DependOnSlotGroup);
            /// the slot for the Index text itself is Content.Value[0].
            /// </summary>
            internal class IndexS
            {
                internal AttributesS Attributes = new AttributesS();

                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;

                    internal AttributesS()
                    {
                        Name = Attributes_EntryTypeIndex;
                        Datatype = ADataType_EntryTypeIndex;
                        Value = new string[Name.Length];
                    }
                }
            };
            /// <summary>
            /// Carries the "DScale" attribute of an entry's data type, while "DataType" also has a
            /// slot in Content at index 5.
            /// </summary>
            internal class DataTypeS
            {
                internal string tilie;
                internal AttributesS Attributes = new AttributesS();

                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;

                    internal AttributesS()
                    {
                        Name = Attributes_EntryTypeDataType;
                        Datatype = ADataType_EntryTypeDataType;
                        Value = new string[Name.Length];
                    }
                }
            };
        };
        /// <summary>
        /// Has no members, so a VendorSpecific object carries no data.
        /// </summary>
        internal class VendorSpecificTypeS
        {

        };
        /// <summary>
        /// Profile data of a CoE mailbox; ChannelInfo and VendorSpecific start null.
        /// </summary>
        internal class ProfileTypeS
        {
            internal ChannelInfoS[] ChannelInfo;
            internal VendorSpecificTypeS VendorSpecific;
            internal ContentS Content = new ContentS();

            internal class ContentS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal uint[] Count;

                internal ContentS()
                {
                    Name = Content_ProfileType;
                    Datatype = CDataType_ProfileType;
                    Value = new string[Name.Length];
                    Count = new uint[Name.Length];
                }
            }
            /// <summary>
            /// DisplayName is an array of NameTypeS, null until assigned, and Attributes holds
            /// "OverwrittenByModule".
            /// </summary>
            internal class ChannelInfoS
            {
                internal AttributesS Attributes = new AttributesS();
                internal ContentS Content = new ContentS();
                internal NameTypeS[] DisplayName;

                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;

                    internal AttributesS()
                    {
                        Name = Attributes_ProfileTypeChannelInfo;
                        Datatype = ADataType_ProfileTypeChannelInfo;
                        Value = new string[Name.Length];
                    }
                }
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal uint[] Count;

                    internal ContentS()
                    {
                        Name = Content_ProfileTypeChannelInfo;
                        Datatype = CDataType_ProfileTypeChannelInfo;
                        Value = new string[Name.Length];
                        Count = new uint[Name.Length];
                    }
                }
            }
        }
        /// <summary>
        /// Shared by AoE, EoE, FoE and VoE. Transition is a separate array that is null at
        /// construction.
        /// </summary>
        internal class MailboxCmdTypeS
        {
            internal ContentS Content = new ContentS();
            internal string[] Transition;
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal uint[] Count;
                internal string[] Datatype;

                internal ContentS()
                {
                    Name = Content_MailboxCmdType;
                    Datatype = CDataType_MailboxCmdType;
                    Value = new string[Name.Length];
                    Count = new uint[Name.Length];
                }
            }
        }
        /// <summary>
        /// Receive settings; Value[2] is PollTime and Value[3] is StatusBitAddr.
        /// </summary>
        internal class MailboxRecvInfoTypeS
        {
            internal ContentS Content = new ContentS();

            internal class ContentS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal uint[] Count;

                internal ContentS()
                {
                    Name = Content_MailboxRecvInfoType;
                    Datatype = CDataType_MailboxRecvInfoType;
                    Value = new string[Name.Length];
                    Count = new uint[Name.Length];
                }
            }
        }
        /// <summary>
        /// Send settings; Value[0] is Start, Value[1] is Length and Value[2] is ShortSend.
        /// </summary>
        internal class MailboxSendInfoTypeS
        {
            internal ContentS Content = new ContentS();

            internal class ContentS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal uint[] Count;

                internal ContentS()
                {
                    Name = Content_MailboxSendInfoType;
                    Datatype = CDataType_MailboxSendInfoType;
                    Value = new string[Name.Length];
                    Count = new uint[Name.Length];
                }
            }
        }
        /// <summary>
        /// Keeps Value only, with no Count: Value[0] is SrcBitOffs, Value[1] DstBitOffs and
        /// Value[2] BitSize, all labelled "HexDecValue".
        /// </summary>
        internal class CopyInfosTypeS
        {
            internal ContentS Content = new ContentS();

            internal class ContentS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;

                internal ContentS()
                {
                    Name = Content_CopyInfosType;
                    Datatype = CDataType_CopyInfosType;
                    Value = new string[Name.Length];
                }
            }
        };
    }
}
