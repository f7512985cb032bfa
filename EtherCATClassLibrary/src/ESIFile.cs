/*
 * Describes the elements of an EtherCAT device description XML as lookup tables, and defines a
 * tree of holder classes that store one parsed file as strings. An element kind can have up to
 * four parallel static string arrays: attribute names, attribute data types, child element names
 * and child data types, each pair matched by index. Most holder classes point their Name and
 * Datatype fields at the matching tables and allocate their own Value array, plus a Count array
 * where children repeat, of the same length. Code filling the tree finds a name's index in Name
 * and writes the text to Value at that index. Nested elements without simple text sit in separate
 * holder fields or array fields instead, and nothing here converts the stored strings to the types
 * the Datatype labels name.
 */
using System;
using System.Collections.Generic;

namespace EtherCATClassLibrary
{
    /// <summary>
    /// Container for the tables and the holder types. The tables are private static fields, and the
    /// nested holder classes can still read them because a nested type has access to the private
    /// members of the type that encloses it. An instance carries only the two root references
    /// declared further down, so one ESIFile can hold an EtherCATInfoS root, an EtherCATModuleS
    /// root, or both.
    /// </summary>
    class ESIFile
    {
        //属性名称定义
        static string[] Attributes_EtherCATInfo = { 
            "Version"
        };
        /// <summary>
        /// FileVersion, typed int. Both EtherCATInfoS.VendorS and EtherCATModuleS.VendorS point at
        /// this table, so the Vendor element's own attribute sits at Value[0] whichever root holds
        /// it.
        /// </summary>
        static string[] Attributes_Vendor = { 
            "FileVersion"
        };
        /// <summary>
        /// SortOrder is typed int in ADataType_Group, and it is the only attribute GroupTypeS
        /// keeps, so each group's Attributes.Value has one slot.
        /// </summary>
        static string[] Attributes_Group = { 
            "SortOrder"
        };
        /// <summary>
        /// Attributes of the Device element itself, read by DeviceTypeS.AttributesS. By index,
        /// following ADataType_Device, 0 is Invisible as boolean, 1 is Physics as string and 2 is
        /// Crc32 as HexDecValue.
        /// </summary>
        static string[] Attributes_Device = { 
            "Invisible", 
            "Physics",
            "Crc32"
        };
        /// <summary>
        /// Crc32 is the only attribute of a Module element. It carries the same HexDecValue type as
        /// the device's Crc32, but it sits at index 0 here rather than at index 2 as in
        /// Attributes_Device.
        /// </summary>
        static string[] Attributes_Module = {
            "Crc32"
        };
        /// <summary>
        /// Read and write restrictions of an Access flag. AccessTypeS is the only holder that
        /// points here, and it is created inside both ObjectTypeS.FlagsS and SubItemTypeS.FlagsS,
        /// so objects and sub-items both store ReadRestrictions at Value[0] and WriteRestrictions
        /// at Value[1].
        /// </summary>
        static string[] Attributes_AccessType = { 
            "ReadRestrictions", 
            "WriteRestrictions"
        };
        /// <summary>
        /// Attributes of a device's Type element, read by DeviceTypeS.TypeS. Positions 0 to 2 are
        /// the identity values typed HexDecValue, positions 3 to 5 are their Check counterparts
        /// typed NMTOKEN, and ModulePdoGroup at index 9 is typed int. A module Type element uses
        /// the separate Attributes_ModuleTypeType table, where ModulePdoGroup sits at index 2
        /// instead.
        /// </summary>
        static string[] Attributes_DeviceTypeType = { 
            "ProductCode", 
            "RevisionNo",
            "SerialNo",
            "CheckProductCode",
            "CheckRevisionNo",
            "CheckSerialNo",
            "TcSmClass",
            "TcCfgModeSafeOp",
            "UseLrdLwr",
            "ModulePdoGroup",
            "DownloadModuleList"
        };
        /// <summary>
        /// HideType attributes. ProductCode and RevisionNo keep indexes 0 and 1, as in
        /// Attributes_DeviceTypeType, so the same index reads the same attribute from a device's
        /// Type and from each of its HideType entries. ProductRevision at index 2 is typed string.
        /// </summary>
        static string[] Attributes_DeviceTypeHideType = { 
            "ProductCode", 
            "RevisionNo",
            "ProductRevision"
        };
        /// <summary>
        /// Alternative types list the same first two attributes in the same order, so index 0 is
        /// ProductCode and index 1 is RevisionNo here as well, both typed HexDecValue.
        /// </summary>
        static string[] Attributes_DeviceTypeAlternativeType = {
            "ProductCode",
            "RevisionNo"
        };
        /// <summary>
        /// SubDevice attributes. The first two again follow the ProductCode and RevisionNo order,
        /// while PreviousDevice and PreviousPortNo at indexes 2 and 3 are typed int.
        /// </summary>
        static string[] Attributes_DeviceTypeSubDevice = { 
            "ProductCode", 
            "RevisionNo",
            "PreviousDevice",
            "PreviousPortNo"
        };
        /// <summary>
        /// Channel, typed int, is the single attribute of a profile. ProfileTypeS points here, and
        /// both the DeviceTypeS.Profile entries and the single ModuleTypeS.Profile are ProfileTypeS
        /// instances, so device and module profiles both read Channel from Value[0].
        /// </summary>
        static string[] Attributes_DeviceTypeProfile = { 
            "Channel"
        };
        /// <summary>
        /// Fmmu attributes. OpOnly is typed boolean, while Sm and Su at indexes 1 and 2 are typed
        /// int. Each FmmuS entry keeps these attributes beside its Title text.
        /// </summary>
        static string[] Attributes_DeviceTypeFmmu = { 
            "OpOnly", 
            "Sm",
            "Su"
        };
        /// <summary>
        /// Sync manager attributes. ADataType_DeviceTypeSm splits between index 5 and index 6.
        /// Indexes 0 to 5, covering the sizes, the address, the control byte and Enable, are
        /// HexDecValue, and indexes 6 to 10 are boolean flags. So Watchdog is Value[8] and
        /// FixedAssignment is Value[10].
        /// </summary>
        static string[] Attributes_DeviceTypeSm = { 
            "MinSize", 
            "MaxSize",
            "DefaultSize",
            "StartAddress",
            "ControlByte",
            "Enable",
            "OneByteMode",
            "Virtual",
            "Watchdog",
            "OpOnly",
            "FixedAssignment"
        };
        /// <summary>
        /// Su attributes, all four typed boolean in ADataType_DeviceTypeSu, kept by each SuS entry
        /// beside its Title.
        /// </summary>
        static string[] Attributes_DeviceTypeSu = { 
            "SeparateSu", 
            "SeparateFrame",
            "DependOnInputState",
            "FrameRepeatSupport"
        };
        /// <summary>
        /// AssignToPdi, typed boolean, is the one attribute of the device's Eeprom element, kept by
        /// EepromS.AttributesS.
        /// </summary>
        static string[] Attributes_DeviceTypeEeprom = { 
            "AssignToPdi"
        };
        /// <summary>
        /// Attributes of the device Mailbox element, both typed boolean. They are stored as strings
        /// in MailboxS.Attributes.Value and are separate from the bool Enable_ fields on the same
        /// holder.
        /// </summary>
        static string[] Attributes_DeviceTypeMailbox = { 
            "DataLinkLayer", 
            "RealTimeMode"
        };
        /// <summary>
        /// CoE attributes for a device mailbox. The first six names match
        /// Attributes_ModuleTypeMailboxCoE in order, but this table then has DS402Channels at 6 and
        /// SegmentedSdo at 7, while the module table puts SegmentedSdo at 6 and ModuleOD at 7. An
        /// index taken from one table therefore does not name the same attribute in the other past
        /// position 5.
        /// </summary>
        static string[] Attributes_DeviceTypeMailboxCoE = { 
            "SdoInfo", 
            "PdoAssign",
            "PdoConfig",
            "PdoUpload",
            "CompleteAccess",
            "EdsFile",
            "DS402Channels",
            "SegmentedSdo",
            "DiagHistory"
        };
        /// <summary>
        /// Device init command attributes. The module counterpart,
        /// Attributes_ModuleTypeMailboxCoEInitCmd, has only Fixed and CompleteAccess in the same
        /// order, so OverwrittenByModule at index 2 is held only for device init commands.
        /// </summary>
        static string[] Attributes_DeviceTypeMailboxCoEInitCmd = {
            "Fixed",
            "CompleteAccess",
            "OverwrittenByModule"
        };
        static string[] Attributes_DeviceTypeMailboxCoEInitCmdData = {
            "AdaptAutomatically"
        };
        /// <summary>
        /// Distributed clock attributes of the Dc element, all four typed boolean and held in
        /// DcS.AttributesS.
        /// </summary>
        static string[] Attributes_DeviceTypeDc = { 
            "UnknownFRMW", 
            "Unknown64Bit",
            "ExternalRefClock",
            "PotentialReferenceClock"
        };
        /// <summary>
        /// Factor, typed int, is the only attribute of a CycleTimeSync0 or CycleTimeSync1 element,
        /// so each of those holders keeps a one-slot Value array.
        /// </summary>
        static string[] Attributes_DeviceTypeDcOpModeCycleTimeSync = { 
            "Factor"
        };
        /// <summary>
        /// Shift time attributes used for both Sync0 and Sync1. Input at index 1 is the only
        /// boolean among the four, and Factor and the two delay times are typed int.
        /// </summary>
        static string[] Attributes_DeviceTypeDcOpModeShiftTimeSync = {
            "Factor",
            "Input",
            "OutputDelayTime",
            "InputDelayTime"
        };
        /// <summary>
        /// No, typed int, numbers a sync manager entry inside an operation mode and is kept by
        /// SmES.AttributesS.
        /// </summary>
        static string[] Attributes_DeviceTypeDcOpModeSm = { 
            "No"
        };
        static string[] Attributes_DeviceTypeDcOpModeSmCycleTime = {
            "Factor"
        };
        /// <summary>
        /// MinAfterSync and MinBeforeFrame, both typed int, are the attributes of a sync manager
        /// entry's ShiftTime element. Its CycleTime element has only the Factor attribute from the
        /// table above.
        /// </summary>
        static string[] Attributes_DeviceTypeDcOpModeSmShiftTime = {
            "MinAfterSync",
            "MinBeforeFrame"
        };
        /// <summary>
        /// OSFac, typed int, is the one attribute of each Pdo reference inside an operation mode's
        /// sync manager entry. PdoS keeps it next to the Pdo text in Title.
        /// </summary>
        static string[] Attributes_DeviceTypeDcOpModeSmPdo = {
            "OSFac"
        };
        /// <summary>
        /// Slots attributes. Indexes 0 to 5 are the counts and increments typed HexDecValue,
        /// IdentifyModuleBy at index 6 is NMTOKEN, and the two download list flags at indexes 7 and
        /// 8 are boolean.
        /// </summary>
        static string[] Attributes_DeviceTypeSlots = { 
            "MaxSlotCount", 
            "MaxSlotGroupCount",
            "SlotPdoIncrement",
            "SlotGroupPdoIncrement",
            "SlotIndexIncrement",
            "SlotGroupIndexIncrement",
            "IdentifyModuleBy",
            "DownloadModuleIdentList",
            "DownloadModuleAddressList"
        };
        /// <summary>
        /// Attributes of each ModulePdoGroup entry under Slots. Alignment is typed int, and RxPdo
        /// and TxPdo are HexDecValue. The Slots content table also names ModulePdoGroup, typed
        /// string there, which matches the text each ModulePdoGroupS keeps in Title.
        /// </summary>
        static string[] Attributes_DeviceTypeSlotsModulePdoGroup = {
            "Alignment",
            "RxPdo",
            "TxPdo"
        };
        /// <summary>
        /// Idx is the single attribute of a CauseRemedy entry, and it is typed string rather than a
        /// number.
        /// </summary>
        static string[] Attributes_DiagnosticsTypeCauseRemedy = { 
            "Idx"
        };
        /// <summary>
        /// PreserveOnlineData, typed boolean, is the one attribute of each EEPROM category.
        /// </summary>
        static string[] Attributes_EepromTypeCategory = { 
            "PreserveOnlineData"
        };
        /// <summary>
        /// DependOnSlot and DependOnSlotGroup for a PDO entry's Index element. The same two names,
        /// typed boolean in the same order, also make up Attributes_PdoTypeIndex,
        /// Attributes_PdoTypeExclude and Attributes_ModuleTypeMailboxCoEInitCmdIndex. Each is still
        /// its own array, so each holder kind points at its own table.
        /// </summary>
        static string[] Attributes_EntryTypeIndex = { 
            "DependOnSlot", 
            "DependOnSlotGroup"
        };
        /// <summary>
        /// Attributes of a PDO entry's DataType element. DScale is typed string and SwapData is
        /// typed NMTOKEN.
        /// </summary>
        static string[] Attributes_EntryTypeDataType = { 
            "DScale", 
            "SwapData"
        };
        /// <summary>
        /// State machine behaviour flags, all typed boolean, kept by
        /// InfoTypeS.StateMachineS.BehaviorS.
        /// </summary>
        static string[] Attributes_InfoTypeStateMachineBehavior = { 
            "StartToInit", 
            "StartToPreop",
            "StartToSafeop",
            "StartToSafeopNoSync"
        };
        /// <summary>
        /// Module Type attributes, per ADataType_ModuleTypeType. ModuleIdent at index 0 is
        /// HexDecValue, ModuleClass at index 1 is string, ModulePdoGroup at index 2 is int, and
        /// index 3 is boolean.
        /// </summary>
        static string[] Attributes_ModuleTypeType = { 
            "ModuleIdent", 
            "ModuleClass",
            "ModulePdoGroup",
            "SRA_ParamterSupported"
        };
        /// <summary>
        /// Module mailbox CoE attributes, read by ModuleTypeS.MailboxS.CoES. Index 5, EdsFile, is
        /// the only string, and the other seven are boolean.
        /// </summary>
        static string[] Attributes_ModuleTypeMailboxCoE = {
            "SdoInfo",
            "PdoAssign",
            "PdoConfig",
            "PdoUpload",
            "CompleteAccess",
            "EdsFile",
            "SegmentedSdo",
            "ModuleOD"
        };
        /// <summary>
        /// Module init command attributes, Fixed and CompleteAccess, both typed boolean.
        /// </summary>
        static string[] Attributes_ModuleTypeMailboxCoEInitCmd = {
            "Fixed",
            "CompleteAccess"
        };
        /// <summary>
        /// Attributes of a module init command's Index element. Only the module InitCmdS has an
        /// IndexS holder. The device InitCmdS keeps its index only as content text, in the
        /// Content.Value[1] slot.
        /// </summary>
        static string[] Attributes_ModuleTypeMailboxCoEInitCmdIndex = { 
            "DependOnSlot", 
            "DependOnSlotGroup"
        };
        static string[] Attributes_ModuleTypeMailboxCoEInitCmdIData = {
            "AdaptAutomatically"
        };
        /// <summary>
        /// LcId is the only attribute of localised text. Every NameTypeS points its Attributes.Name
        /// at this one array, whatever element the text stands for: names, comments, URLs, display
        /// names or message texts.
        /// </summary>
        static string[] Attributes_NameType = {
            "LcId"
        }; 
        /// <summary>
        /// Object Index attributes. Unlike the PDO and entry index tables, this one adds
        /// OverwrittenByModule at index 2, and all three are typed boolean.
        /// </summary>
        static string[] Attributes_ObjectTypeIndex = { 
            "DependOnSlot", 
            "DependOnSlotGroup",
            "OverwrittenByModule"
        };
        /// <summary>
        /// PDO attributes. In ADataType_PdoType, indexes 0 to 2 are boolean, 3 to 9 are int, and 10
        /// and 11 are boolean again. So Sm is Value[3], PdoOrder is Value[5] and
        /// OverwrittenByModule is Value[10].
        /// </summary>
        static string[] Attributes_PdoType = { 
            "Fixed", 
            "Mandatory",
            "Virtual",
            "Sm",
            "Su",
            "PdoOrder",
            "OSFac",
            "OSMin",
            "OSMax",
            "OSIndexInc",
            "OverwrittenByModule",
            "SRA_Parameter"
        };
        /// <summary>
        /// Attributes of a PDO's Index element, kept by PdoTypeS.IndexS.
        /// </summary>
        static string[] Attributes_PdoTypeIndex = { 
            "DependOnSlot", 
            "DependOnSlotGroup"
        };
        /// <summary>
        /// Attributes of each Exclude entry of a PDO, kept beside the excluded index text that
        /// ExcludeS stores in Title.
        /// </summary>
        static string[] Attributes_PdoTypeExclude = { 
            "DependOnSlot", 
            "DependOnSlotGroup"
        };
        /// <summary>
        /// Fixed, typed boolean, is the only attribute of a PDO entry.
        /// </summary>
        static string[] Attributes_PdoTypeEntry = { 
            "Fixed"
        };
        /// <summary>
        /// OverwrittenByModule, typed boolean, is the only attribute of a profile's ChannelInfo
        /// entry.
        /// </summary>
        static string[] Attributes_ProfileTypeChannelInfo = { 
            "OverwrittenByModule"
        };
        /// <summary>
        /// Slot attributes. Indexes 0 to 6, from SlotGroup to SlotGroupIndexIncrement, are typed
        /// HexDecValue, and TreeView at index 7 is NMTOKEN. MinInstances and MaxInstances therefore
        /// sit at indexes 1 and 2.
        /// </summary>
        static string[] Attributes_SlotType = { 
            "SlotGroup", 
            "MinInstances",
            "MaxInstances",
            "SlotPdoIncrement",
            "SlotGroupPdoIncrement",
            "SlotIndexIncrement",
            "SlotGroupIndexIncrement",
            "TreeView"
        };
        /// <summary>
        /// Default, typed HexDecValue, is the one attribute of a slot's ModuleIdent entry.
        /// ModuleIdentS keeps the identifier text in Title.
        /// </summary>
        static string[] Attributes_SlotTypeModuleIdent = { 
            "Default"
        };
        /// <summary>
        /// UniqueName, typed string, is the attribute of the Vendor content held by VendorTypeS. It
        /// is a different table from Attributes_Vendor, which belongs to the wrapper VendorS.
        /// </summary>
        static string[] Attributes_VendorType = { 
            "UniqueName"
        };

        //属性数据类型定义
        static string[] ADataType_EtherCATInfo = { 
            "string"
        };
        static string[] ADataType_Vendor = { 
            "int"
        };
        static string[] ADataType_Group = { 
            "int"
        };
        static string[] ADataType_Device = { 
            "boolean", 
            "string",
            "HexDecValue"
        };
        static string[] ADataType_Module = {  
            "HexDecValue"
        };
        static string[] ADataType_AccessType = { 
            "NMTOKEN", 
            "NMTOKEN"
        };
        /// <summary>
        /// Types for a device Type element. Tracing CheckRevisionNo: it is
        /// Attributes_DeviceTypeType[4], so its type is this array's index 4, "NMTOKEN", while
        /// RevisionNo at index 1 is "HexDecValue".
        /// </summary>
        static string[] ADataType_DeviceTypeType = { 
            "HexDecValue", 
            "HexDecValue",
            "HexDecValue",
            "NMTOKEN",
            "NMTOKEN",
            "NMTOKEN",
            "string",
            "boolean",
            "boolean",
            "int",
            "boolean"
        };
        static string[] ADataType_DeviceTypeHideType = { 
            "HexDecValue", 
            "HexDecValue",
            "string"
        };
        static string[] ADataType_DeviceTypeAlternativeType = {
            "HexDecValue",
            "HexDecValue"
        };
        static string[] ADataType_DeviceTypeSubDevice = { 
            "HexDecValue", 
            "HexDecValue",
            "int",
            "int"
        };
        static string[] ADataType_DeviceTypeProfile = { 
            "int"
        };
        static string[] ADataType_DeviceTypeFmmu = { 
            "boolean", 
            "int",
            "int"
        };
        static string[] ADataType_DeviceTypeSm = { 
            "HexDecValue", 
            "HexDecValue",
            "HexDecValue",
            "HexDecValue",
            "HexDecValue",
            "HexDecValue",
            "boolean",
            "boolean",
            "boolean",
            "boolean",
            "boolean"
        };
        static string[] ADataType_DeviceTypeSu = { 
            "boolean", 
            "boolean",
            "boolean",
            "boolean"
        };
        static string[] ADataType_DeviceTypeEeprom = { 
            "boolean"
        };
        static string[] ADataType_DeviceTypeMailbox = { 
            "boolean", 
            "boolean"
        };
        /// <summary>
        /// Device CoE types. EdsFile at index 5 is "string" and DS402Channels at index 6 is "int",
        /// and every other entry is "boolean".
        /// </summary>
        static string[] ADataType_DeviceTypeMailboxCoE = { 
            "boolean", 
            "boolean",
            "boolean",
            "boolean",
            "boolean",
            "string",
            "int",
            "boolean",
            "boolean"
        };
        static string[] ADataType_DeviceTypeMailboxCoEInitCmd = {
            "boolean",
            "boolean",
            "boolean"
        };
        static string[] ADataType_DeviceTypeMailboxCoEInitCmdData = {
            "boolean"
        };
        static string[] ADataType_DeviceTypeDc = { 
            "boolean", 
            "boolean",
            "boolean",
            "boolean"
        };
        static string[] ADataType_DeviceTypeDcOpModeCycleTimeSync = { 
            "int"
        };
        static string[] ADataType_DeviceTypeDcOpModeShiftTimeSync = { 
            "int", 
            "boolean",
            "int",
            "int"
        };
        static string[] ADataType_DeviceTypeDcOpModeSm = { 
            "int"
        };
        static string[] ADataType_DeviceTypeDcOpModeSmCycleTime = { 
            "int"
        };
        static string[] ADataType_DeviceTypeDcOpModeSmShiftTime = { 
            "int", 
            "int"
        };
        static string[] ADataType_DeviceTypeDcOpModeSmPdo = {
            "int"
        };
        static string[] ADataType_DeviceTypeSlots = { 
            "HexDecValue", 
            "HexDecValue",
            "HexDecValue",
            "HexDecValue",
            "HexDecValue",
            "HexDecValue",
            "NMTOKEN",
            "boolean",
            "boolean"
        };
        static string[] ADataType_DeviceTypeSlotsModulePdoGroup = { 
            "int",
            "HexDecValue",
            "HexDecValue"
        };
        static string[] ADataType_DiagnosticsTypeCauseRemedy = { 
            "string"
        };
        static string[] ADataType_EepromTypeCategory = { 
            "boolean"
        };
        static string[] ADataType_EntryTypeIndex = { 
            "boolean", 
            "boolean"
        };
        static string[] ADataType_EntryTypeDataType = { 
            "string", 
            "NMTOKEN"
        }; 
        static string[] ADataType_InfoTypeStateMachineBehavior = { 
            "boolean", 
            "boolean",
            "boolean",
            "boolean"
        };
        static string[] ADataType_ModuleTypeType = { 
            "HexDecValue", 
            "string",
            "int",
            "boolean"
        };
        static string[] ADataType_ModuleTypeMailboxCoE = { 
            "boolean", 
            "boolean",
            "boolean",
            "boolean",
            "boolean",
            "string",
            "boolean",
            "boolean"
        };
        static string[] ADataType_ModuleTypeMailboxCoEInitCmd = {
            "boolean",
            "boolean"
        };
        static string[] ADataType_ModuleTypeMailboxCoEInitCmdIndex = {
            "boolean", 
            "boolean"
        };
        static string[] ADataType_ModuleTypeMailboxCoEInitCmdIData = {
            "boolean"
        };
        /// <summary>
        /// Type of LcId. This table spells the integer type as "integer" rather than the "int" used
        /// in most other attribute tables. Code that compares Datatype strings sees these two
        /// spellings as different values.
        /// </summary>
        static string[] ADataType_NameType = {
            "integer"
        };
        static string[] ADataType_ObjectTypeIndex = { 
            "boolean", 
            "boolean",
            "boolean"
        };
        static string[] ADataType_PdoType = { 
            "boolean", 
            "boolean",
            "boolean",
            "int",
            "int",
            "int",
            "int",
            "int",
            "int",
            "int",
            "boolean",
            "boolean"
        };
        static string[] ADataType_PdoTypeIndex = { 
            "boolean", 
            "boolean"
        };
        static string[] ADataType_PdoTypeExclude = { 
            "boolean", 
            "boolean"
        };
        static string[] ADataType_PdoTypeEntry = { 
            "boolean"
        };
        static string[] ADataType_ProfileTypeChannelInfo = { 
            "boolean"
        };
        static string[] ADataType_SlotType = { 
            "HexDecValue", 
            "HexDecValue",
            "HexDecValue",
            "HexDecValue",
            "HexDecValue",
            "HexDecValue",
            "HexDecValue",
            "NMTOKEN"
        };
        static string[] ADataType_SlotTypeModuleIdent = { 
            "HexDecValue"
        };
        static string[] ADataType_VendorType = { 
            "string"
        };

        //子结点名称定义
        static string[] Content_EtherCATInfo = { 
            "InfoReference", 
            "Vendor", 
            "Descriptions"
        };
        /// <summary>
        /// Children of Descriptions. The table uses the wrapper names Groups, Devices and Modules,
        /// while DescriptionsS stores their contents in fields named Group, Device and Module. A
        /// lookup of a field name in this table therefore finds no match.
        /// </summary>
        static string[] Content_Descriptions = { 
            "Groups", 
            "Devices", 
            "Modules"
        };
        /// <summary>
        /// Array bounds of a data type, LBound and Elements. Both are typed "integer" in
        /// CDataType_ArrayInfoType rather than "int".
        /// </summary>
        static string[] Content_ArrayInfoType = { 
            "LBound", 
            "Elements"
        };
        /// <summary>
        /// Children of a dictionary data type. Indexes 0 to 4 have simple types, from Index as
        /// HexDecValue to BitSize as int. Indexes 5 to 8 are "--" and correspond to the ArrayInfo,
        /// SubItem, EnumInfo and Property arrays of DataTypeTypeS; the table name at index 8 is
        /// Properties while the field is named Property. Comment at index 3 is typed string and
        /// also has a NameTypeS array field.
        /// </summary>
        static string[] Content_DataTypeType = { 
            "Index", 
            "Name", 
            "BaseType",
            "Comment",
            "BitSize",
            "ArrayInfo",
            "SubItem",
            "EnumInfo",
            "Properties"
        };
        static string[] Content_DataTypeTypeProperties = { 
            "Property"
        };
        /// <summary>
        /// Children of a Device, in the order that DeviceTypeS.ContentS indexes them. Tracing two
        /// entries: index 15 is Mailbox with type "--", whose data lives in DeviceTypeS.Mailbox,
        /// and index 22 is ImageData16x14 with type "hexBinary", whose slot is Content.Value[22].
        /// Fmmu, Sm and Su at indexes 10 to 12 are typed string and also have arrays of holders
        /// with Title fields.
        /// </summary>
        static string[] Content_DeviceType = { 
            "Type", 
            "HideType", 
            "AlternativeType",
            "SubDevice",
            "Name",
            "Comment",
            "URL",
            "Info",
            "GroupType",
            "Profile",
            "Fmmu",
            "Sm",
            "Su",
            "RxPdo",
            "TxPdo",
            "Mailbox",
            "Dc",
            "Slots",
            "ESC",
            "Eeprom",
            "Image16x14",
            "ImageFile16x14",
            "ImageData16x14",
            "VendorSpecific"
        };
        /// <summary>
        /// Children of a device CoE element. Object and InitCmd at indexes 0 and 1 are both "--"
        /// and are kept in the Object and InitCmd arrays of CoES.
        /// </summary>
        static string[] Content_DeviceTypeMailboxCoE = { 
            "Object", 
            "InitCmd"
        };
        /// <summary>
        /// Children of a CoE Object entry. Index and SubIndex are typed int here, whereas the init
        /// command table types the same two names as HexDecValue.
        /// </summary>
        static string[] Content_DeviceTypeMailboxCoEObject = { 
            "Index", 
            "SubIndex",
            "Data",
            "Comment"
        };
        /// <summary>
        /// Children of a device init command. Transition at index 0 is NMTOKEN, Index and SubIndex
        /// are HexDecValue, and Data at index 3 is hexBinary.
        /// </summary>
        static string[] Content_DeviceTypeMailboxCoEInitCmd = { 
            "Transition", 
            "Index",
            "SubIndex",
            "Data",
            "Comment"
        };
        static string[] Content_DeviceTypeDc = { 
            "OpMode", 
            "VendorSpecific"
        };
        /// <summary>
        /// Children of an operation mode. The four Sync0 and Sync1 timing children at indexes 3 to
        /// 6 are typed int as text, and each also has its own attribute holder in OpModeS. Sm at
        /// index 7 is "--" and maps to the SmES array.
        /// </summary>
        static string[] Content_DeviceTypeDcOpMode = { 
            "Name", 
            "Desc",
            "AssignActivate",
            "CycleTimeSync0",
            "ShiftTimeSync0",
            "CycleTimeSync1",
            "ShiftTimeSync1",
            "Sm",
            "VendorSpecific"
        };
        /// <summary>
        /// Children of a sync manager entry in an operation mode. Pdo at index 3 is typed
        /// HexDecValue, and SmES also keeps an array of PdoS holders for it, each with an OSFac
        /// attribute.
        /// </summary>
        static string[] Content_DeviceTypeDcOpModeSm = { 
            "SyncType", 
            "CycleTime",
            "ShiftTime",
            "Pdo"
        };
        static string[] Content_DeviceTypeSlots = { 
            "Slot", 
            "ModulePdoGroup", 
            "SlotSelections"
        };
        /// <summary>
        /// Children of a SlotSelections entry. Name is typed string and ModuleIdent is typed
        /// HexDecValue. SlotSelectionsS.ContentS tallies them in Count but has no Value array.
        /// </summary>
        static string[] Content_DeviceTypeSlotsSlotSelections = { 
            "Name", 
            "ModuleIdent"
        };
        /// <summary>
        /// Children of ESC: four register values typed HexDecValue at indexes 0 to 3, and
        /// VendorSpecific at index 4. ESCS keeps no Count array, so it holds one string per name.
        /// </summary>
        static string[] Content_DeviceTypeESC = { 
            "Reg0108", 
            "Reg0400", 
            "Reg0410",
            "Reg0420",
            "VendorSpecific"
        };
        /// <summary>
        /// Children of a diagnostics block, all typed "--". These are the DiagReset, DiagReaction
        /// and DiagType lists and the DiagMessage list, mapped to the four arrays of
        /// DiagnosticsTypeS.
        /// </summary>
        static string[] Content_DiagnosticsType = { 
            "DiagReset", 
            "DiagReaction", 
            "DiagType",
            "DiagMessage"
        };
        /// <summary>
        /// Children of a diagnostic message. TextId at index 0 is HexDecValue. Flags and
        /// CauseRemedy at indexes 3 and 4 are "--" and map to the Flags holder and the CauseRemedy
        /// array.
        /// </summary>
        static string[] Content_DiagnosticsTypeDiagMessage = { 
            "TextId", 
            "MessageText", 
            "Description",
            "Flags",
            "CauseRemedy",
            "Info",
            "Hint",
            "URL"
        };
        /// <summary>
        /// Children of a message's Flags. DiagClass is NMTOKEN, while DiagReset, DiagReaction and
        /// DiagType are typed int here as single values, unlike the lists of the same names in
        /// Content_DiagnosticsType.
        /// </summary>
        static string[] Content_DiagnosticsTypeDiagMessageFlags = { 
            "DiagClass", 
            "DiagReset", 
            "DiagReaction",
            "DiagType"
        };
        static string[] Content_DiagnosticsTypeDiagMessageCauseRemedy = { 
            "Cause", 
            "Remedy"
        };
        /// <summary>
        /// Children of a dictionary. As with Descriptions, the table names UnitTypes, DataTypes and
        /// Objects differ from the DictionaryTypeS field names UnitType, DataType and Object.
        /// </summary>
        static string[] Content_DictionaryType = { 
            "UnitTypes", 
            "DataTypes", 
            "Objects"
        };
        /// <summary>
        /// Children of a device's Eeprom. Data, ConfigData and BootStrap are hexBinary and ByteSize
        /// is int, while Category and VendorSpecific are "--".
        /// </summary>
        static string[] Content_EepromType = { 
            "Data", 
            "ByteSize",
            "ConfigData",
            "BootStrap",
            "Category",
            "VendorSpecific"
        };
        /// <summary>
        /// Children of an EEPROM category. CatNo is int, Data is hexBinary, DataString is string,
        /// and DataUINT and DataUDINT are int.
        /// </summary>
        static string[] Content_EepromTypeCategory = { 
            "CatNo", 
            "Data", 
            "DataString",
            "DataUINT",
            "DataUDINT"
        };
        /// <summary>
        /// Children of a PDO entry. Index and SubIndex are HexDecValue, BitLen is int, and Name,
        /// Comment and DataType are string. EntryS also has holders for the attributes of Index and
        /// DataType and a NameTypeS array for Name.
        /// </summary>
        static string[] Content_EntryType = { 
            "Index", 
            "SubIndex", 
            "BitLen",
            "Name",
            "Comment",
            "DataType"
        };
        static string[] Content_EnumInfoType = { 
            "Text", 
            "Enum", 
            "Comment"
        };
        /// <summary>
        /// Children of a Group. Only ImageData16x14 at index 5 is hexBinary, VendorSpecific at
        /// index 6 is "--", and the rest are string.
        /// </summary>
        static string[] Content_GroupType = { 
            "Type", 
            "Name", 
            "Comment",
            "Image16x14",
            "ImageFile16x14",
            "ImageData16x14",
            "VendorSpecific"
        };
        /// <summary>
        /// Children of a device's Info. Indexes 0 to 6 are "--" and map to holders or arrays in
        /// InfoTypeS. StationAliasSupported, IdentificationAdo and IdentificationReg134 at indexes
        /// 7 to 9 are simple values typed NMTOKEN, HexDecValue and boolean. DeviceFeature at index
        /// 10 is "--".
        /// </summary>
        static string[] Content_InfoType = { 
            "Electrical", 
            "StateMachine", 
            "Mailbox",
            "EtherCATController",
            "Port",
            "ExecutionUnit",
            "VendorSpecific",
            "StationAliasSupported",
            "IdentificationAdo",
            "IdentificationReg134",
            "DeviceFeature"
        };
        /// <summary>
        /// EBusCurrent, typed int, is the only child of Electrical, so ElectricalS keeps a one-slot
        /// Value array.
        /// </summary>
        static string[] Content_InfoTypeElectrical = { 
            "EBusCurrent"
        };
        static string[] Content_InfoTypeStateMachine = { 
            "Timeout", 
            "Behavior"
        };
        /// <summary>
        /// State machine timeouts, all four typed int, kept in StateMachineS.TimeoutS.
        /// </summary>
        static string[] Content_InfoTypeStateMachineTimeout = { 
            "PreopTimeout", 
            "SafeopOpTimeout",
            "BackToInitTimeout",
            "BackToSafeopTimeout"
        };
        static string[] Content_InfoTypeMailbox = { 
            "Timeout"
        };
        /// <summary>
        /// Mailbox request and response timeouts, both typed int.
        /// </summary>
        static string[] Content_InfoTypeMailboxTimeout = { 
            "RequestTimeout", 
            "ResponseTimeout"
        };
        /// <summary>
        /// DpramSize, SmCount and FmmuCount, all typed int.
        /// </summary>
        static string[] Content_InfoTypeEtherCATController = { 
            "DpramSize", 
            "SmCount",
            "FmmuCount"
        };
        /// <summary>
        /// Children of each Port. Type is NMTOKEN, Connector and Label are string, and RxDelay,
        /// TxDelay and PhysicalPhyAddr are int.
        /// </summary>
        static string[] Content_InfoTypePort = { 
            "Type", 
            "Connector",
            "Label",
            "RxDelay",
            "TxDelay",
            "PhysicalPhyAddr"
        };
        /// <summary>
        /// Type, RxDelay and TxDelay, typed as in the Port table. They sit at indexes 0 to 2 here,
        /// where a Port has them at 0, 3 and 4.
        /// </summary>
        static string[] Content_InfoTypeExecutionUnit = { 
            "Type",
            "RxDelay",
            "TxDelay"
        };
        /// <summary>
        /// Children of each DeviceFeature. Name, Value and Description are string, and Register at
        /// index 3 is "--" and maps to the RegisterS array.
        /// </summary>
        static string[] Content_InfoTypeDeviceFeature = { 
            "Name",
            "Value",
            "Description",
            "Register"
        };
        /// <summary>
        /// Register location. StartAddress and Length are int, and BitMask is HexDecValue.
        /// </summary>
        static string[] Content_InfoTypeDeviceFeatureRegister = { 
            "StartAddress", 
            "Length",
            "BitMask"
        };
        /// <summary>
        /// Children of Vendor content, indexed as in VendorTypeS.ContentS. Id at index 0 is
        /// HexDecValue, and Name, Comment, URL and DescriptionURL at indexes 1 to 4 are string.
        /// </summary>
        static string[] Content_VendorType = { 
            "Id", 
            "Name", 
            "Comment",
            "URL",
            "DescriptionURL",
            "Image16x14",
            "ImageData16x14",
            "ImageFile16x14",
            "VendorSpecific"
        };
        /// <summary>
        /// Children of a Module. RxPdo, TxPdo, SafetyParaMapping, Mailbox and Profile at indexes 2
        /// to 6 are "--" and map to fields of ModuleTypeS, while DcOpModeName at index 7 is a plain
        /// string.
        /// </summary>
        static string[] Content_ModuleType = { 
            "Type", 
            "Name",
            "RxPdo",
            "TxPdo",
            "SafetyParaMapping",
            "Mailbox",
            "Profile",
            "DcOpModeName",
            "Image16x14",
            "ImageFile16x14",
            "ImageData16x14",
            "VendorSpecific"
        };
        /// <summary>
        /// Module init command children. It has the same five names and types as the device table,
        /// in the same order, but it is a separate array.
        /// </summary>
        static string[] Content_ModuleTypeMailboxCoEInitCmd = {
            "Transition",
            "Index",
            "SubIndex",
            "Data",
            "Comment"
        };
        /// <summary>
        /// Children of an object's Info. DefaultString is string, the Data forms are hexBinary, the
        /// Value forms and Unit are HexDecValue, and SubItem at index 7 is "--".
        /// </summary>
        static string[] Content_ObjectInfoType = { 
            "DefaultString", 
            "MinData",
            "MaxData",
            "DefaultData",
            "MinValue",
            "MaxValue",
            "DefaultValue",
            "SubItem",
            "Unit"
        };
        /// <summary>
        /// Children of an info sub-item: Name as string and a nested Info typed "--".
        /// </summary>
        static string[] Content_ObjectInfoTypeSubItem = { 
            "Name", 
            "Info"
        };
        /// <summary>
        /// Children of a sub-item's Info. It is the Content_ObjectInfoType list without SubItem, so
        /// Unit moves from index 8 to index 7.
        /// </summary>
        static string[] Content_ObjectInfoTypeSubItemInfo = { 
            "DefaultString", 
            "MinData",
            "MaxData",
            "DefaultData",
            "MinValue",
            "MaxValue",
            "DefaultValue",
            "Unit"
        };
        /// <summary>
        /// Children of a dictionary object. Info, Flags, Properties and Xml at indexes 5 to 8 are
        /// "--". ObjectTypeS holds Info and Flags as holders created with the instance and Property
        /// as an array.
        /// </summary>
        static string[] Content_ObjectType = { 
            "Index", 
            "Name", 
            "Comment",
            "Type",
            "BitSize",
            "Info",
            "Flags",
            "Properties",
            "Xml"
        };
        /// <summary>
        /// Flags of an object. Access at index 0 is "--" and maps to FlagsS.Access, Attribute at
        /// index 4 is HexDecValue, and Backup and Setting at indexes 7 and 8 are int.
        /// </summary>
        static string[] Content_ObjectTypeFlags= { 
            "Access", 
            "Category", 
            "PdoMapping",
            "SafetyMapping",
            "Attribute",
            "Transition",
            "SdoAccess",
            "Backup",
            "Setting"
        };
        /// <summary>
        /// Children of a PDO. Exclude at index 2 is typed HexDecValue and also maps to the ExcludeS
        /// array, Entry at index 3 is "--", and ExcludedSm at index 4 is int, with a string array
        /// field in PdoTypeS.
        /// </summary>
        static string[] Content_PdoType = { 
            "Index", 
            "Name",
            "Exclude",
            "Entry",
            "ExcludedSm"
        };
        /// <summary>
        /// Children of a profile. ChannelInfo, Dictionary, DiagMessages and VendorSpecific are
        /// "--", while DictionaryFile and DiagFile are string.
        /// </summary>
        static string[] Content_ProfileType = { 
            "ProfileNo", 
            "AddInfo", 
            "ChannelCount",
            "ChannelInfo",
            "DictionaryFile",
            "Dictionary",
            "DiagFile",
            "DiagMessages",
            "VendorSpecific"
        };
        /// <summary>
        /// ChannelInfo children. ProfileNo and AddInfo are int, and DisplayName is string and is
        /// also held as a NameTypeS array.
        /// </summary>
        static string[] Content_ProfileTypeChannelInfo = { 
            "ProfileNo", 
            "AddInfo", 
            "DisplayName"
        };
        /// <summary>
        /// Property children, all string: Name, Value and Desc.
        /// </summary>
        static string[] Content_PropertyType = { 
            "Name", 
            "Value", 
            "Desc"
        };
        /// <summary>
        /// Children of a Slot. ModuleIdent at index 1 is HexDecValue, and ModuleClass at index 2 is
        /// "--" and maps to the ModuleClassS array.
        /// </summary>
        static string[] Content_SlotType = { 
            "Name", 
            "ModuleIdent", 
            "ModuleClass",
            "Image16x14",
            "ImageFile16x14",
            "ImageData16x14"
        };
        /// <summary>
        /// Children of a slot's ModuleClass. VendorId at index 1 is HexDecValue and ImageData16x14
        /// at index 5 is hexBinary. ModuleClassS also keeps Name in a single NameTypeS.
        /// </summary>
        static string[] Content_SlotTypeModuleClass = { 
            "Class", 
            "VendorId", 
            "Name",
            "Image16x14",
            "ImageFile16x14",
            "ImageData16x14"
        };
        /// <summary>
        /// Children of a data type SubItem, indexed as in SubItemTypeS.ContentS. BitSize and
        /// BitOffs at indexes 5 and 6 are int, DefaultData at index 8 is hexBinary, and Flags,
        /// Property and Xml at indexes 12 to 14 are "--".
        /// </summary>
        static string[] Content_SubItemType = { 
            "SubIdx", 
            "Name", 
            "DisplayName",
            "Type",
            "Comment",
            "BitSize",
            "BitOffs",
            "DafaultString",
            "DefaultData",
            "MinValue",
            "MaxValue",
            "DefaultValue",
            "Flags",
            "Property",
            "Xml"
        };
        /// <summary>
        /// Flags of a sub-item. The list is the object flag list without Transition and SdoAccess,
        /// so Backup is at index 5 here but at 7 in Content_ObjectTypeFlags, and Setting is at 6
        /// rather than 8.
        /// </summary>
        static string[] Content_SubItemTypeFlags= { 
            "Access", 
            "Category", 
            "PdoMapping",
            "SafetyMapping",
            "Attribute",
            "Backup",
            "Setting"
        };
        /// <summary>
        /// Unit type children. NotationIndex and Index are HexDecValue, and Name and Symbol are
        /// string.
        /// </summary>
        static string[] Content_UnitTypeType = { 
            "NotationIndex", 
            "Index", 
            "Name",
            "Symbol"
        };

        //子结点的数据类型定义
        static string[] CDataType_EtherCATInfo = { 
            "string", 
            "--",
            "--"
        };
        static string[] CDataType_Descriptions = { 
            "--", 
            "--",
            "--"
        };
        static string[] CDataType_ArrayInfoType = { 
            "integer", 
            "integer"
        };
        static string[] CDataType_DataTypeType = { 
            "HexDecValue", 
            "string",
            "string",
            "string",
            "int",
            "--",
            "--",
            "--",
            "--"
        };
        static string[] CDataType_DataTypeTypeProperties = { 
            "--"
        };
        static string[] CDataType_DeviceType = { 
            "string", 
            "string",
            "string",
            "string",
            "string",
            "string",
            "string",
            "--",
            "string",
            "--",
            "string",
            "string",
            "string",
            "--",
            "--",
            "--",
            "--",
            "--",
            "--",
            "--",
            "string",
            "string",
            "hexBinary",
            "--"
        };
        static string[] CDataType_DeviceTypeMailboxCoE = { 
            "--", 
            "--"
        };
        static string[] CDataType_DeviceTypeMailboxCoEObject = { 
            "int", 
            "int",
            "hexBinary",
            "string"
        };
        static string[] CDataType_DeviceTypeMailboxCoEInitCmd = { 
            "NMTOKEN", 
            "HexDecValue",
            "HexDecValue",
            "hexBinary",
            "string"
        };
        static string[] CDataType_DeviceTypeDc = { 
            "--", 
            "--"
        };
        static string[] CDataType_DeviceTypeDcOpMode = { 
            "string", 
            "string",
            "HexDecValue",
            "int",
            "int",
            "int",
            "int",
            "--",
            "--"
        };
        static string[] CDataType_DeviceTypeDcOpModeSm = { 
            "int", 
            "int",
            "int",
            "HexDecValue"
        };
        static string[] CDataType_DeviceTypeSlots = { 
            "--", 
            "string",
            "--"
        };
        static string[] CDataType_DeviceTypeSlotsSlotSelections = { 
            "string", 
            "HexDecValue"
        };
        static string[] CDataType_DeviceTypeESC = { 
            "HexDecValue", 
            "HexDecValue",
            "HexDecValue",
            "HexDecValue",
            "--"
        };
        static string[] CDataType_DiagnosticsType = { 
            "--", 
            "--",
            "--",
            "--"
        };
        static string[] CDataType_DiagnosticsTypeDiagMessage = { 
            "HexDecValue", 
            "string",
            "string",
            "--",
            "--",
            "string",
            "string",
            "string"
        };
        static string[] CDataType_DiagnosticsTypeDiagMessageFlags = { 
            "NMTOKEN", 
            "int",
            "int",
            "int"
        };
        static string[] CDataType_DiagnosticsTypeDiagMessageCauseRemedy= { 
            "string", 
            "string"
        };
        static string[] CDataType_DictionaryType = { 
            "--", 
            "--",
            "--"
        };
        static string[] CDataType_EepromType = { 
            "hexBinary", 
            "int",
            "hexBinary",
            "hexBinary",
            "--",
            "--"
        };
        static string[] CDataType_EepromTypeCategory = { 
            "int", 
            "hexBinary",
            "string",
            "int",
            "int"
        };
        static string[] CDataType_EntryType = { 
            "HexDecValue", 
            "HexDecValue",
            "int",
            "string",
            "string",
            "string"
        };
        static string[] CDataType_EnumInfoType = { 
            "string", 
            "int",
            "string"
        };
        static string[] CDataType_GroupType = { 
            "string", 
            "string",
            "string",
            "string",
            "string",
            "hexBinary",
            "--"
        };
        static string[] CDataType_InfoType = { 
            "--", 
            "--",
            "--",
            "--",
            "--",
            "--",
            "--",
            "NMTOKEN",
            "HexDecValue",
            "boolean",
            "--"
        };
        static string[] CDataType_InfoTypeElectrical = { 
            "int"
        };
        static string[] CDataType_InfoTypeStateMachine = { 
            "--", 
            "--"
        };
        static string[] CDataType_InfoTypeStateMachineTimeout = { 
            "int", 
            "int",
            "int",
            "int"
        };
        static string[] CDataType_InfoTypeMailbox= { 
            "--"
        };
        static string[] CDataType_InfoTypeMailboxTimeout = { 
            "int", 
            "int"
        };
        static string[] CDataType_InfoTypeEtherCATController = { 
            "int", 
            "int",
            "int"
        };
        static string[] CDataType_InfoTypePort = { 
            "NMTOKEN", 
            "string",
            "string",
            "int",
            "int",
            "int"
        };
        static string[] CDataType_InfoTypeExecutionUnit = { 
            "NMTOKEN", 
            "int",
            "int"
        };
        static string[] CDataType_InfoTypeDeviceFeature = { 
            "string", 
            "string",
            "string",
            "--"
        };
        static string[] CDataType_InfoTypeDeviceFeatureRegister = { 
            "int", 
            "int",
            "HexDecValue"
        };
        static string[] CDataType_VendorType = { 
            "HexDecValue", 
            "string",
            "string",
            "string",
            "string",
            "string",
            "string",
            "hexBinary",
            "--"
        };
        static string[] CDataType_ModuleType = { 
            "string", 
            "string",
            "--",
            "--",
            "--",
            "--",
            "--",
            "string",
            "string",
            "string",
            "hexBinary",
            "--"
        };
        static string[] CDataType_ModuleTypeMailboxCoEInitCmd = { 
            "NMTOKEN",
            "HexDecValue",
            "HexDecValue",
            "hexBinary",
            "string"
        };
        static string[] CDataType_ObjectInfoType = { 
            "string", 
            "hexBinary",
            "hexBinary",
            "hexBinary",
            "HexDecValue",
            "HexDecValue",
            "HexDecValue",
            "--",
            "HexDecValue"
        };
        static string[] CDataType_ObjectInfoTypeSubItem = { 
            "string", 
            "--"
        };
        static string[] CDataType_ObjectInfoTypeSubItemInfo = { 
            "string", 
            "hexBinary",
            "hexBinary",
            "hexBinary",
            "HexDecValue",
            "HexDecValue",
            "HexDecValue",
            "HexDecValue"
        };
        static string[] CDataType_ObjectType = { 
            "HexDecValue", 
            "string",
            "string",
            "string",
            "int",
            "--",
            "--",
            "--",
            "--"
        };
        static string[] CDataType_ObjectTypeFlags = { 
            "--", 
            "NMTOKEN",
            "NMTOKEN",
            "NMTOKEN",
            "HexDecValue",
            "NMTOKEN",
            "NMTOKEN",
            "int",
            "int"
        };
        static string[] CDataType_PdoType = { 
            "HexDecValue", 
            "string",
            "HexDecValue",
            "--",
            "int"
        };
        static string[] CDataType_ProfileType = { 
            "int", 
            "int",
            "int",
            "--",
            "string",
            "--",
            "string",
            "--",
            "--"
        };
        static string[] CDataType_ProfileTypeChannelInfo = { 
            "int", 
            "int",
            "string"
        };
        static string[] CDataType_PropertyType = { 
            "string", 
            "string",
            "string"
        };
        static string[] CDataType_SlotType = { 
            "string", 
            "HexDecValue",
            "--",
            "string",
            "string",
            "hexBinary"
        };
        static string[] CDataType_SlotTypeModuleClass = { 
            "string", 
            "HexDecValue",
            "string",
            "string",
            "string",
            "hexBinary"
        };
        static string[] CDataType_SubItemType = { 
            "HexDecValue", 
            "string",
            "string",
            "string",
            "string",
            "int",
            "int",
            "string",
            "hexBinary",
            "HexDecValue",
            "HexDecValue",
            "HexDecValue",
            "--",
            "--",
            "--"
        };
        static string[] CDataType_SubItemTypeFlags = { 
            "--", 
            "NMTOKEN",
            "NMTOKEN",
            "NMTOKEN",
            "HexDecValue",
            "int",
            "int"
        };
        static string[] CDataType_UnitTypeType = { 
            "HexDecValue", 
            "HexDecValue",
            "string",
            "string"
        };

        /// <summary>
        /// Holders for a parsed file. These fields start as null, and their nested holders are only
        /// created when these fields are assigned.
        /// </summary>
        internal EtherCATInfoS EtherCATInfo;
        internal EtherCATModuleS EtherCATModule;

        /// <summary>
        /// Root element holder. InfoReference, Vendor and Descriptions start null. Only Attributes
        /// and Content are created with the instance.
        /// </summary>
        internal class EtherCATInfoS
        {
            /// <summary>
            /// One string per InfoReference child, so several references can be held. Its length is
            /// fixed by whatever array is assigned.
            /// </summary>
            internal string[] InfoReference;
            internal VendorS Vendor;
            internal DescriptionsS Descriptions;
            internal AttributesS Attributes = new AttributesS();
            internal ContentS Content = new ContentS();

            /// <summary>
            /// Name and Datatype refer to the shared static tables rather than copies. Writing an
            /// element through them changes the table for every instance, so only Value should be
            /// written per instance.
            /// </summary>
            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_EtherCATInfo;
                    Datatype = ADataType_EtherCATInfo;
                    // One value slot per attribute name, paired by index with Name and Datatype.
                    // Slots stay null until a value is stored, so an attribute absent from the
                    // file reads as null here.
                    Value = new string[Name.Length];
                }
            }

            /// <summary>
            /// Has Count but no Value. The only simple child, InfoReference, is kept in the
            /// InfoReference array, while Vendor and Descriptions have their own fields.
            /// </summary>
            internal class ContentS
            {
                internal string[] Name;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_EtherCATInfo;
                    Datatype = CDataType_EtherCATInfo;
                    // Count is paired by index with Name. For example, Count[1] holds the tally
                    // for "Vendor", and all entries start at 0.
                    Count = new int[Name.Length];
                }
            }

            /// <summary>
            /// Holds the Vendor element's own attributes alongside a VendorTypeS holder for its
            /// content. Both are created with the instance.
            /// </summary>
            internal class VendorS
            {
                internal AttributesS Attributes = new AttributesS();
                internal VendorTypeS Vendor = new VendorTypeS();

                /// <summary>
                /// Attributes of the Vendor element itself. They are separate from the UniqueName
                /// attribute held by the inner VendorTypeS.
                /// </summary>
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_Vendor;
                        Datatype = ADataType_Vendor;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Group and Module are arrays whose length must be set when they are filled. Device is
            /// a single holder that starts null.
            /// </summary>
            internal class DescriptionsS
            {
                internal GroupTypeS[] Group;
                internal DeviceTypeS Device;
                internal ModuleTypeS[] Module;
                internal ContentS Content = new ContentS();

                /// <summary>
                /// This content table has no Value array, because every child here is marked "--"
                /// and is kept in the Group, Device and Module fields instead.
                /// </summary>
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = ESIFile.Content_Descriptions;
                        Datatype = CDataType_Descriptions;
                    }
                }
            }
        }
        /// <summary>
        /// Shared by the Flags holders of objects and sub-items. Both attributes are typed NMTOKEN.
        /// </summary>
        internal class AccessTypeS
        {
            internal AttributesS Attributes = new AttributesS();

            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_AccessType;
                    Datatype = ADataType_AccessType;
                    Value = new string[Name.Length];
                }
            }
        }
        /// <summary>
        /// Value[0] is the lower bound and Value[1] the element count. Both are stored as strings
        /// and are not converted here.
        /// </summary>
        internal class ArrayInfoTypeS
        {
            internal ContentS Content = new ContentS();

            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_ArrayInfoType;
                    Datatype = CDataType_ArrayInfoType;
                    Value = new string[Name.Length];
                }
            }
        }
        /// <summary>
        /// The array fields for repeatable children start null. Content.Count, at the index of each
        /// child name, is the tally of occurrences for that child.
        /// </summary>
        internal class DataTypeTypeS
        {
            internal NameTypeS[] Comment;
            internal ArrayInfoTypeS[] ArrayInfo;
            internal SubItemTypeS[] SubItem;
            internal EnumInfoTypeS[] EnumInfo;
            internal PropertyTypeS[] Property;
            internal ContentS Content = new ContentS();

            /// <summary>
            /// Value holds the simple children at indexes 0 to 4, while the "--" entries at 5 to 8
            /// have array fields instead. Count is sized to all nine names.
            /// </summary>
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_DataTypeType;
                    Datatype = CDataType_DataTypeType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
        }
        /// <summary>
        /// Device holder. Repeatable children are null arrays until sized, while single children
        /// such as Type, Info, Mailbox, Dc, Slots, ESC and Eeprom are created with the instance.
        /// Code that reads an array field must allow for null when the child was absent.
        /// </summary>
        internal class DeviceTypeS
        {
            internal HideTypeS[] HideType;
            internal AlternativeTypeS[] AlternativeType;
            internal SubDeviceS[] SubDevice;
            internal NameTypeS[] Name;
            internal NameTypeS[] Comment;
            internal NameTypeS[] URL;
            internal ProfileTypeS[] Profile;
            internal FmmuS[] Fmmu;
            internal SmS[] Sm;
            internal SuS[] Su;
            internal PdoTypeS[] RxPdo;
            internal PdoTypeS[] TxPdo;
            internal AttributesS Attributes = new AttributesS();
            internal ContentS Content = new ContentS();
            /// <summary>
            /// Type keeps only attributes here. Its text, typed string at content index 0, has its
            /// slot in Content.Value[0].
            /// </summary>
            internal TypeS Type = new TypeS();
            internal InfoTypeS Info = new InfoTypeS();
            /// <summary>
            /// The device MailboxS, with Enable_ flags and a CoE holder. It is a different class
            /// from InfoTypeS.MailboxS and ModuleTypeS.MailboxS, even though all three share the
            /// name.
            /// </summary>
            internal MailboxS Mailbox = new MailboxS();
            internal DcS Dc = new DcS();
            internal SlotsS Slots = new SlotsS();
            internal ESCS ESC = new ESCS();
            internal EepromS Eeprom = new EepromS();

            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_Device;
                    Datatype = ADataType_Device;
                    Value = new string[Name.Length];
                }
            }
            /// <summary>
            /// Value and Count both have 24 slots, matching Content_DeviceType. Adding a child name
            /// requires adding a type to CDataType_DeviceType at the same position.
            /// </summary>
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_DeviceType;
                    Datatype = CDataType_DeviceType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            /// <summary>
            /// Type attributes are 11 entries. Their indexes match Attributes_DeviceTypeType, for
            /// example Value[0] is ProductCode and Value[1] is RevisionNo.
            /// </summary>
            internal class TypeS
            {
                internal AttributesS Attributes = new AttributesS();

                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_DeviceTypeType;
                        Datatype = ADataType_DeviceTypeType;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Title holds the element's text, while Attributes holds its three attributes. The
            /// same Title plus Attributes pattern is used by the other repeatable leaf holders
            /// below.
            /// </summary>
            internal class HideTypeS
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
                        Name = Attributes_DeviceTypeHideType;
                        Datatype = ADataType_DeviceTypeHideType;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Same Title plus Attributes layout as HideTypeS, with the two attributes of
            /// Attributes_DeviceTypeAlternativeType.
            /// </summary>
            internal class AlternativeTypeS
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
                        Name = Attributes_DeviceTypeAlternativeType;
                        Datatype = ADataType_DeviceTypeAlternativeType;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Title plus the four SubDevice attributes, whose Value indexes follow
            /// Attributes_DeviceTypeSubDevice.
            /// </summary>
            internal class SubDeviceS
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
                        Name = Attributes_DeviceTypeSubDevice;
                        Datatype = ADataType_DeviceTypeSubDevice;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Title holds the Fmmu text, which is typed string at content index 10. Attributes
            /// holds OpOnly, Sm and Su.
            /// </summary>
            internal class FmmuS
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
                        Name = Attributes_DeviceTypeFmmu;
                        Datatype = ADataType_DeviceTypeFmmu;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Value has 11 slots, in the order of Attributes_DeviceTypeSm. For example,
            /// StartAddress is at index 3 and Enable is at index 5.
            /// </summary>
            internal class SmS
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
                        Name = Attributes_DeviceTypeSm;
                        Datatype = ADataType_DeviceTypeSm;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Title holds the Su text, and Attributes holds the four boolean Su flags.
            /// </summary>
            internal class SuS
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
                        Name = Attributes_DeviceTypeSu;
                        Datatype = ADataType_DeviceTypeSu;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Category is a null array until the parser sizes it. Content.Count tallies each child
            /// name, including Category at index 4.
            /// </summary>
            internal class EepromS
            {
                internal CategoryS[] Category;
                internal AttributesS Attributes = new AttributesS();
                internal ContentS Content = new ContentS();

                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_DeviceTypeEeprom;
                        Datatype = ADataType_DeviceTypeEeprom;
                        Value = new string[Name.Length];
                    }
                }
                /// <summary>
                /// Six slots. The hexBinary texts Data, ConfigData and BootStrap go to Value[0],
                /// Value[2] and Value[3], and ByteSize goes to Value[1].
                /// </summary>
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal int[] Count;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_EepromType;
                        Datatype = CDataType_EepromType;
                        Value = new string[Name.Length];
                        Count = new int[Name.Length];
                    }
                }
                /// <summary>
                /// Each category holds a single attribute and five content slots. CatNo is at index
                /// 0.
                /// </summary>
                internal class CategoryS
                {
                    internal AttributesS Attributes = new AttributesS();
                    internal ContentS Content = new ContentS();
                    internal class AttributesS
                    {
                        internal string[] Name;
                        internal string[] Datatype;
                        internal string[] Value;
                        internal AttributesS()
                        {
                            Name = Attributes_EepromTypeCategory;
                            Datatype = ADataType_EepromTypeCategory;
                            Value = new string[Name.Length];
                        }
                    }
                    /// <summary>
                    /// No Count array, so each category holds at most one string per child name.
                    /// </summary>
                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Value;
                        internal string[] Datatype;
                        internal ContentS()
                        {
                            Name = Content_EepromTypeCategory;
                            Datatype = CDataType_EepromTypeCategory;
                            Value = new string[Name.Length];
                        }
                    }
                }
            }
            /// <summary>
            /// The Enable_ flags default to false and are not tied to any of the tables. They are
            /// set independently of Attributes.
            /// </summary>
            internal class MailboxS
            {
                internal bool Enable_AoE;
                internal bool Enable_EoE;
                internal bool Enable_CoE;
                internal bool Enable_FoE;
                internal bool Enable_SoE;
                internal bool Enable_VoE;
                internal AttributesS Attributes = new AttributesS();
                /// <summary>
                /// Created with the mailbox holder, so a device with no CoE element still has a
                /// CoES whose Value slots are null and whose arrays are unassigned.
                /// </summary>
                internal CoES CoE = new CoES();

                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_DeviceTypeMailbox;
                        Datatype = ADataType_DeviceTypeMailbox;
                        Value = new string[Name.Length];
                    }
                }
                /// <summary>
                /// Object and InitCmd start null. Content.Count[0] and Count[1] tally them, in the
                /// order of Content_DeviceTypeMailboxCoE.
                /// </summary>
                internal class CoES
                {
                    internal ObjectS[] Object;
                    internal InitCmdS[] InitCmd;
                    internal AttributesS Attributes = new AttributesS();
                    internal ContentS Content = new ContentS();
                    internal class AttributesS
                    {
                        internal string[] Name;
                        internal string[] Datatype;
                        internal string[] Value;
                        internal AttributesS()
                        {
                            Name = Attributes_DeviceTypeMailboxCoE;
                            Datatype = ADataType_DeviceTypeMailboxCoE;
                            Value = new string[Name.Length];
                        }
                    }
                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Value;
                        internal int[] Count;
                        internal string[] Datatype;
                        internal ContentS()
                        {
                            Name = Content_DeviceTypeMailboxCoE;
                            Datatype = CDataType_DeviceTypeMailboxCoE;
                            Value = new string[Name.Length];
                            Count = new int[Name.Length];
                        }
                    }
                    /// <summary>
                    /// One CoE Object entry with four content slots. Index and SubIndex are kept as
                    /// int-typed text and Data as hexBinary text.
                    /// </summary>
                    internal class ObjectS
                    {
                        internal ContentS Content = new ContentS();
                        internal class ContentS
                        {
                            internal string[] Name;
                            internal string[] Value;
                            internal string[] Datatype;
                            internal ContentS()
                            {
                                Name = Content_DeviceTypeMailboxCoEObject;
                                Datatype = CDataType_DeviceTypeMailboxCoEObject;
                                Value = new string[Name.Length];
                            }
                        }
                    }
                    /// <summary>
                    /// Transition is a separate array because an InitCmd may carry more than one
                    /// transition. Content.Value[0] holds only a single string.
                    /// </summary>
                    internal class InitCmdS
                    {
                        internal string[] Transition;
                        internal AttributesS Attributes = new AttributesS();
                        internal ContentS Content = new ContentS();
                        internal DataS Data = new DataS();
                        internal class AttributesS
                        {
                            internal string[] Name;
                            internal string[] Datatype;
                            internal string[] Value;
                            internal AttributesS()
                            {
                                Name = Attributes_DeviceTypeMailboxCoEInitCmd;
                                Datatype = ADataType_DeviceTypeMailboxCoEInitCmd;
                                Value = new string[Name.Length];
                            }
                        }
                        /// <summary>
                        /// Five content slots with matching Count slots, so Count[0] is the slot
                        /// paired with Transition and Count[3] the one paired with Data.
                        /// </summary>
                        internal class ContentS
                        {
                            internal string[] Name;
                            internal string[] Value;
                            internal int[] Count;
                            internal string[] Datatype;
                            internal ContentS()
                            {
                                Name = Content_DeviceTypeMailboxCoEInitCmd;
                                Datatype = CDataType_DeviceTypeMailboxCoEInitCmd;
                                Value = new string[Name.Length];
                                Count = new int[Name.Length];
                            }
                        }
                        /// <summary>
                        /// Holds only the attribute of the init command's Data element. The Data
                        /// text itself has slot 3 in Content.Value.
                        /// </summary>
                        internal class DataS
                        {
                            internal AttributesS Attributes = new AttributesS();
                            internal class AttributesS
                            {
                                internal string[] Name;
                                internal string[] Datatype;
                                internal string[] Value;
                                internal AttributesS()
                                {
                                    Name = Attributes_DeviceTypeMailboxCoEInitCmdData;
                                    Datatype = ADataType_DeviceTypeMailboxCoEInitCmdData;
                                    Value = new string[Name.Length];
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// OpMode starts null and is tallied in Content.Count[0].
            /// </summary>
            internal class DcS
            {
                internal OpModeS[] OpMode;
                internal AttributesS Attributes = new AttributesS();
                internal ContentS Content = new ContentS();

                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_DeviceTypeDc;
                        Datatype = ADataType_DeviceTypeDc;
                        Value = new string[Name.Length];
                    }
                }
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal int[] Count;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_DeviceTypeDc;
                        Datatype = CDataType_DeviceTypeDc;
                        Value = new string[Name.Length];
                        Count = new int[Name.Length];
                    }
                }
                /// <summary>
                /// The Sync0 and Sync1 holders share attribute tables. CycleTimeSync0S and
                /// CycleTimeSync1S both use the CycleTimeSync tables, so their Value arrays are
                /// separate but their Name arrays are the same shared reference.
                /// </summary>
                internal class OpModeS
                {
                    internal SmES[] Sm;
                    internal ContentS Content = new ContentS();
                    internal CycleTimeSync0S CycleTimeSync0 = new CycleTimeSync0S();
                    internal ShiftTimeSync0S ShiftTimeSync0 = new ShiftTimeSync0S();
                    internal CycleTimeSync1S CycleTimeSync1 = new CycleTimeSync1S();
                    internal ShiftTimeSync1S ShiftTimeSync1 = new ShiftTimeSync1S();

                    /// <summary>
                    /// Nine slots. The timing texts sit at indexes 3 to 6, while their Factor and
                    /// shift attributes live in the four holders below.
                    /// </summary>
                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Value;
                        internal int[] Count;
                        internal string[] Datatype;
                        internal ContentS()
                        {
                            Name = Content_DeviceTypeDcOpMode;
                            Datatype = CDataType_DeviceTypeDcOpMode;
                            Value = new string[Name.Length];
                            Count = new int[Name.Length];
                        }
                    }
                    /// <summary>
                    /// Attributes of CycleTimeSync0, with a single Factor slot.
                    /// </summary>
                    internal class CycleTimeSync0S
                    {
                        internal AttributesS Attributes = new AttributesS();
                        internal class AttributesS
                        {
                            internal string[] Name;
                            internal string[] Datatype;
                            internal string[] Value;
                            internal AttributesS()
                            {
                                Name = Attributes_DeviceTypeDcOpModeCycleTimeSync;
                                Datatype = ADataType_DeviceTypeDcOpModeCycleTimeSync;
                                Value = new string[Name.Length];
                            }
                        }
                    }
                    /// <summary>
                    /// ShiftTimeSync0 attributes: Factor, Input, OutputDelayTime and InputDelayTime
                    /// in Value[0] to Value[3].
                    /// </summary>
                    internal class ShiftTimeSync0S
                    {
                        internal AttributesS Attributes = new AttributesS();

                        internal class AttributesS
                        {
                            internal string[] Name;
                            internal string[] Datatype;
                            internal string[] Value;
                            internal AttributesS()
                            {
                                Name = Attributes_DeviceTypeDcOpModeShiftTimeSync;
                                Datatype = ADataType_DeviceTypeDcOpModeShiftTimeSync;
                                Value = new string[Name.Length];
                            }
                        }
                    }
                    /// <summary>
                    /// Uses the same tables as CycleTimeSync0S but has its own Value array, so
                    /// Sync1 values do not overwrite Sync0 values.
                    /// </summary>
                    internal class CycleTimeSync1S
                    {
                        internal AttributesS Attributes = new AttributesS();

                        internal class AttributesS
                        {
                            internal string[] Name;
                            internal string[] Datatype;
                            internal string[] Value;
                            internal AttributesS()
                            {
                                Name = Attributes_DeviceTypeDcOpModeCycleTimeSync;
                                Datatype = ADataType_DeviceTypeDcOpModeCycleTimeSync;
                                Value = new string[Name.Length];
                            }
                        }
                    }
                    /// <summary>
                    /// Uses the same tables as ShiftTimeSync0S but has its own Value array for the
                    /// Sync1 shift attributes.
                    /// </summary>
                    internal class ShiftTimeSync1S
                    {
                        internal AttributesS Attributes = new AttributesS();
                        internal class AttributesS
                        {
                            internal string[] Name;
                            internal string[] Datatype;
                            internal string[] Value;
                            internal AttributesS()
                            {
                                Name = Attributes_DeviceTypeDcOpModeShiftTimeSync;
                                Datatype = ADataType_DeviceTypeDcOpModeShiftTimeSync;
                                Value = new string[Name.Length];
                            }
                        }
                    }
                    /// <summary>
                    /// Per-sync-manager entry of an operation mode. Pdo starts null.
                    /// </summary>
                    internal class SmES
                    {
                        internal PdoS[] Pdo;
                        internal AttributesS Attributes = new AttributesS();
                        internal ContentS Content = new ContentS();
                        internal CycleTimeS CycleTime = new CycleTimeS();
                        internal ShiftTimeS ShiftTime = new ShiftTimeS();
                        internal class AttributesS
                        {
                            internal string[] Name;
                            internal string[] Datatype;
                            internal string[] Value;
                            internal AttributesS()
                            {
                                Name = Attributes_DeviceTypeDcOpModeSm;
                                Datatype = ADataType_DeviceTypeDcOpModeSm;
                                Value = new string[Name.Length];
                            }
                        }
                        /// <summary>
                        /// Holds SyncType, CycleTime, ShiftTime and Pdo as text in Value[0] to
                        /// Value[3], with a Count slot for each.
                        /// </summary>
                        internal class ContentS
                        {
                            internal string[] Name;
                            internal string[] Value;
                            internal int[] Count;
                            internal string[] Datatype;
                            internal ContentS()
                            {
                                Name = Content_DeviceTypeDcOpModeSm;
                                Datatype = CDataType_DeviceTypeDcOpModeSm;
                                Value = new string[Name.Length];
                                Count = new int[Name.Length];
                            }
                        }
                        /// <summary>
                        /// Holds the Factor attribute of the entry's CycleTime element at Value[0].
                        /// </summary>
                        internal class CycleTimeS
                        {
                            internal AttributesS Attributes = new AttributesS();
                            internal class AttributesS
                            {
                                internal string[] Name;
                                internal string[] Datatype;
                                internal string[] Value;
                                internal AttributesS()
                                {
                                    Name = Attributes_DeviceTypeDcOpModeSmCycleTime;
                                    Datatype = ADataType_DeviceTypeDcOpModeSmCycleTime;
                                    Value = new string[Name.Length];
                                }
                            }
                        }
                        /// <summary>
                        /// Holds MinAfterSync and MinBeforeFrame of the entry's ShiftTime element
                        /// at Value[0] and Value[1].
                        /// </summary>
                        internal class ShiftTimeS
                        {
                            internal AttributesS Attributes = new AttributesS();

                            internal class AttributesS
                            {
                                internal string[] Name;
                                internal string[] Datatype;
                                internal string[] Value;
                                internal AttributesS()
                                {
                                    Name = Attributes_DeviceTypeDcOpModeSmShiftTime;
                                    Datatype = ADataType_DeviceTypeDcOpModeSmShiftTime;
                                    Value = new string[Name.Length];
                                }
                            }
                        }
                        internal class PdoS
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
                                    Name = Attributes_DeviceTypeDcOpModeSmPdo;
                                    Datatype = ADataType_DeviceTypeDcOpModeSmPdo;
                                    Value = new string[Name.Length];
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Slot, ModulePdoGroup and SlotSelections start null. Their tallies are at Count[0],
            /// Count[1] and Count[2] respectively.
            /// </summary>
            internal class SlotsS
            {
                internal SlotTypeS[] Slot;
                internal ModulePdoGroupS[] ModulePdoGroup;
                internal SlotSelectionsS[] SlotSelections;
                internal AttributesS Attributes = new AttributesS();
                internal ContentS Content = new ContentS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_DeviceTypeSlots;
                        Datatype = ADataType_DeviceTypeSlots;
                        Value = new string[Name.Length];
                    }
                }
                /// <summary>
                /// This content table has Count but no Value array, so child text for slots is
                /// stored only in the nested holders.
                /// </summary>
                internal class ContentS
                {
                    internal string[] Name;
                    internal int[] Count;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_DeviceTypeSlots;
                        Datatype = CDataType_DeviceTypeSlots;
                        Count = new int[Name.Length];
                    }
                }
                internal class ModulePdoGroupS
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
                            Name = Attributes_DeviceTypeSlotsModulePdoGroup;
                            Datatype = ADataType_DeviceTypeSlotsModulePdoGroup;
                            Value = new string[Name.Length];
                        }
                    }
                }
                /// <summary>
                /// ModuleIdent is a string array because the number of module identifiers varies.
                /// Name is a single holder created with the instance.
                /// </summary>
                internal class SlotSelectionsS
                {
                    internal string[] ModuleIdent;
                    internal ContentS Content = new ContentS();
                    internal NameTypeS Name = new NameTypeS();
                    /// <summary>
                    /// Count has two slots, Name and ModuleIdent, and there is no Value array.
                    /// </summary>
                    internal class ContentS
                    {
                        internal string[] Name;
                        internal int[] Count;
                        internal string[] Datatype;
                        internal ContentS()
                        {
                            Name = Content_DeviceTypeSlotsSlotSelections;
                            Datatype = CDataType_DeviceTypeSlotsSlotSelections;
                            Count = new int[Name.Length];
                        }
                    }
                }
            }
            /// <summary>
            /// Holds the four register values and a vendor-specific slot as strings, indexed as in
            /// Content_DeviceTypeESC.
            /// </summary>
            internal class ESCS
            {
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_DeviceTypeESC;
                        Datatype = CDataType_DeviceTypeESC;
                        Value = new string[Name.Length];
                    }
                }
            }
        }
        /// <summary>
        /// The reset, reaction and type lists reuse the EnumInfoTypeS holder. All four arrays start
        /// null.
        /// </summary>
        internal class DiagnosticsTypeS
        {
            internal EnumInfoTypeS[] DiagReset;
            internal EnumInfoTypeS[] DiagReaction;
            internal EnumInfoTypeS[] DiagType;
            internal DiagMessageS[] DiagMessage;
            internal ContentS Content = new ContentS();

            /// <summary>
            /// Four slots, all typed "--". The lists themselves are kept in the four array fields
            /// above.
            /// </summary>
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_DiagnosticsType;
                    Datatype = CDataType_DiagnosticsType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            /// <summary>
            /// The text children are NameTypeS arrays, so each can hold one entry per language
            /// attribute. Flags is created with the instance.
            /// </summary>
            internal class DiagMessageS
            {
                internal NameTypeS[] MessageText;
                internal NameTypeS[] Description;
                internal NameTypeS[] Info;
                internal NameTypeS[] Hint;
                internal NameTypeS[] URL;
                internal CauseRemedyS[] CauseRemedy;
                internal ContentS Content = new ContentS();
                internal FlagsS Flags = new FlagsS();

                /// <summary>
                /// TextId at Value[0] is the only HexDecValue child. The localised texts also have
                /// NameTypeS arrays.
                /// </summary>
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal int[] Count;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_DiagnosticsTypeDiagMessage;
                        Datatype = CDataType_DiagnosticsTypeDiagMessage;
                        Value = new string[Name.Length];
                        Count = new int[Name.Length];
                    }
                }
                /// <summary>
                /// One string per flag child and no Count. DiagClass sits at index 0 and the three
                /// int-typed codes at indexes 1 to 3.
                /// </summary>
                internal class FlagsS
                {
                    internal ContentS Content = new ContentS();
                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Value;
                        internal string[] Datatype;
                        internal ContentS()
                        {
                            Name = Content_DiagnosticsTypeDiagMessageFlags;
                            Datatype = CDataType_DiagnosticsTypeDiagMessageFlags;
                            Value = new string[Name.Length];
                        }
                    }
                }
                /// <summary>
                /// Cause and Remedy start null. Attributes.Value[0] holds Idx as a string.
                /// </summary>
                internal class CauseRemedyS
                {
                    internal NameTypeS[] Cause;
                    internal NameTypeS[] Remedy;
                    internal AttributesS Attributes = new AttributesS();
                    internal ContentS Content = new ContentS();

                    internal class AttributesS
                    {
                        internal string[] Name;
                        internal string[] Datatype;
                        internal string[] Value;
                        internal AttributesS()
                        {
                            Name = Attributes_DiagnosticsTypeCauseRemedy;
                            Datatype = ADataType_DiagnosticsTypeCauseRemedy;
                            Value = new string[Name.Length];
                        }
                    }
                    /// <summary>
                    /// Cause and Remedy slots with Count. The texts themselves are also held in the
                    /// NameTypeS arrays above.
                    /// </summary>
                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Value;
                        internal int[] Count;
                        internal string[] Datatype;
                        internal ContentS()
                        {
                            Name = Content_DiagnosticsTypeDiagMessageCauseRemedy;
                            Datatype = CDataType_DiagnosticsTypeDiagMessageCauseRemedy;
                            Value = new string[Name.Length];
                            Count = new int[Name.Length];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// All three arrays start null. There is no Value or Count array here, because each child
        /// is kept in an array field.
        /// </summary>
        internal class DictionaryTypeS
        {
            internal UnitTypeTypeS[] UnitType;
            internal DataTypeTypeS[] DataType;
            internal ObjectTypeS[] Object;
            internal ContentS Content = new ContentS();

            internal class ContentS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_DictionaryType;
                    Datatype = CDataType_DictionaryType;
                }
            }
        }
        /// <summary>
        /// Text and Comment are NameTypeS arrays, while Content.Value[1] holds the Enum number as a
        /// string.
        /// </summary>
        internal class EnumInfoTypeS
        {
            internal NameTypeS[] Text;
            internal NameTypeS[] Comment;
            internal ContentS Content = new ContentS();

            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_EnumInfoType;
                    Datatype = CDataType_EnumInfoType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
        }
        /// <summary>
        /// Group holder. The Name and Comment arrays start null, and Attributes.Value[0] holds
        /// SortOrder.
        /// </summary>
        internal class GroupTypeS
        {
            internal NameTypeS[] Name;
            internal NameTypeS[] Comment;
            internal AttributesS Attributes = new AttributesS();
            internal ContentS Content = new ContentS();

            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_Group;
                    Datatype = ADataType_Group;
                    Value = new string[Name.Length];
                }
            }
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_GroupType;
                    Datatype = CDataType_GroupType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
        }
        /// <summary>
        /// Port, ExecutionUnit and DeviceFeature are null arrays, while the other sub-holders are
        /// created with the instance. Content has 11 slots, in the order of Content_InfoType.
        /// </summary>
        internal class InfoTypeS
        {
            internal PortS[] Port;
            internal ExecutionUnitS[] ExecutionUnit;
            internal DeviceFeatureS[] DeviceFeature;
            internal ContentS Content = new ContentS();
            internal ElectricalS Electrical = new ElectricalS();
            internal StateMachineS StateMachine = new StateMachineS();
            internal MailboxS Mailbox = new MailboxS();
            internal EtherCATControllerS EtherCATController = new EtherCATControllerS();
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_InfoType;
                    Datatype = CDataType_InfoType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            /// <summary>
            /// One slot, EBusCurrent.
            /// </summary>
            internal class ElectricalS
            {
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_InfoTypeElectrical;
                        Datatype = CDataType_InfoTypeElectrical;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Timeout and Behavior are separate holders. Content.Value at indexes 0 and 1 is not
            /// where their data is kept.
            /// </summary>
            internal class StateMachineS
            {
                internal ContentS Content = new ContentS();
                internal TimeoutS Timeout = new TimeoutS();
                internal BehaviorS Behavior = new BehaviorS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_InfoTypeStateMachine;
                        Datatype = CDataType_InfoTypeStateMachine;
                        Value = new string[Name.Length];
                    }
                }
                /// <summary>
                /// Four timeout texts, from PreopTimeout at Value[0] to BackToSafeopTimeout at
                /// Value[3].
                /// </summary>
                internal class TimeoutS
                {
                    internal ContentS Content = new ContentS();
                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Value;
                        internal string[] Datatype;
                        internal ContentS()
                        {
                            Name = Content_InfoTypeStateMachineTimeout;
                            Datatype = CDataType_InfoTypeStateMachineTimeout;
                            Value = new string[Name.Length];
                        }
                    }
                }
                /// <summary>
                /// Holds only the four boolean start-up behaviour attributes. This holder has no
                /// content slots.
                /// </summary>
                internal class BehaviorS
                {
                    internal AttributesS Attributes = new AttributesS();
                    internal class AttributesS
                    {
                        internal string[] Name;
                        internal string[] Datatype;
                        internal string[] Value;
                        internal AttributesS()
                        {
                            Name = Attributes_InfoTypeStateMachineBehavior;
                            Datatype = ADataType_InfoTypeStateMachineBehavior;
                            Value = new string[Name.Length];
                        }
                    }
                }
            }
            /// <summary>
            /// The Info mailbox, which holds only timeouts. It is distinct from
            /// DeviceTypeS.MailboxS despite the shared name, because each is nested in a different
            /// class.
            /// </summary>
            internal class MailboxS
            {
                internal ContentS Content = new ContentS();
                internal TimeoutS Timeout = new TimeoutS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_InfoTypeMailbox;
                        Datatype = CDataType_InfoTypeMailbox;
                        Value = new string[Name.Length];
                    }
                }
                /// <summary>
                /// RequestTimeout at Value[0] and ResponseTimeout at Value[1].
                /// </summary>
                internal class TimeoutS
                {
                    internal ContentS Content = new ContentS();
                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Value;
                        internal string[] Datatype;
                        internal ContentS()
                        {
                            Name = Content_InfoTypeMailboxTimeout;
                            Datatype = CDataType_InfoTypeMailboxTimeout;
                            Value = new string[Name.Length];
                        }
                    }
                }
            }
            /// <summary>
            /// Controller sizes and counts, in three int-typed slots.
            /// </summary>
            internal class EtherCATControllerS
            {
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_InfoTypeEtherCATController;
                        Datatype = CDataType_InfoTypeEtherCATController;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Six slots per port, in the order of Content_InfoTypePort.
            /// </summary>
            internal class PortS
            {
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_InfoTypePort;
                        Datatype = CDataType_InfoTypePort;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Three slots per execution unit, in the order of Content_InfoTypeExecutionUnit.
            /// </summary>
            internal class ExecutionUnitS
            {
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_InfoTypeExecutionUnit;
                        Datatype = CDataType_InfoTypeExecutionUnit;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Register starts null. Content.Count[3] tallies the Register children.
            /// </summary>
            internal class DeviceFeatureS
            {
                internal RegisterS[] Register;
                internal ContentS Content = new ContentS();
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal int[] Count;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_InfoTypeDeviceFeature;
                        Datatype = CDataType_InfoTypeDeviceFeature;
                        Value = new string[Name.Length];
                        Count = new int[Name.Length];
                    }
                }
                /// <summary>
                /// StartAddress, Length and BitMask at Value[0] to Value[2].
                /// </summary>
                internal class RegisterS
                {
                    internal ContentS Content = new ContentS();
                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Value;
                        internal string[] Datatype;
                        internal ContentS()
                        {
                            Name = Content_InfoTypeDeviceFeatureRegister;
                            Datatype = CDataType_InfoTypeDeviceFeatureRegister;
                            Value = new string[Name.Length];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Module holder. Profile is a single holder here, whereas DeviceTypeS keeps an array of
        /// profiles.
        /// </summary>
        internal class ModuleTypeS
        {
            internal NameTypeS[] Name;
            internal PdoTypeS[] RxPdo;
            internal PdoTypeS[] TxPdo;
            /// <summary>
            /// SafetyParaMapping reuses PdoTypeS, so it has the same twelve PDO attribute slots and
            /// the same entry list as RxPdo and TxPdo.
            /// </summary>
            internal PdoTypeS[] SafetyParaMapping;
            internal AttributesS Attributes = new AttributesS();
            internal ContentS Content = new ContentS();
            internal TypeS Type = new TypeS();
            internal MailboxS Mailbox = new MailboxS();
            internal ProfileTypeS Profile = new ProfileTypeS();

            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_Module;
                    Datatype = ADataType_Module;
                    Value = new string[Name.Length];
                }
            }
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_ModuleType;
                    Datatype = CDataType_ModuleType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            /// <summary>
            /// Module Type attributes, with ModuleIdent at Value[0] and ModulePdoGroup at Value[2].
            /// </summary>
            internal class TypeS
            {
                internal AttributesS Attributes = new AttributesS();

                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_ModuleTypeType;
                        Datatype = ADataType_ModuleTypeType;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// The module CoE holder has no content table. InitCmd starts null.
            /// </summary>
            internal class MailboxS
            {
                internal CoES CoE = new CoES();
                internal class CoES
                {
                    internal InitCmdS[] InitCmd;
                    internal AttributesS Attributes = new AttributesS();

                    internal class AttributesS
                    {
                        internal string[] Name;
                        internal string[] Datatype;
                        internal string[] Value;
                        internal AttributesS()
                        {
                            Name = Attributes_ModuleTypeMailboxCoE;
                            Datatype = ADataType_ModuleTypeMailboxCoE;
                            Value = new string[Name.Length];
                        }
                    }
                    /// <summary>
                    /// Same layout as the device InitCmdS plus an IndexS holder, but Attributes has
                    /// two slots instead of three.
                    /// </summary>
                    internal class InitCmdS
                    {
                        internal string[] Transition;
                        internal AttributesS Attributes = new AttributesS();
                        internal ContentS Content = new ContentS();
                        internal IndexS Index = new IndexS();
                        internal DataS Data = new DataS();
                        internal class AttributesS
                        {
                            internal string[] Name;
                            internal string[] Datatype;
                            internal string[] Value;
                            internal AttributesS()
                            {
                                Name = Attributes_ModuleTypeMailboxCoEInitCmd;
                                Datatype = ADataType_ModuleTypeMailboxCoEInitCmd;
                                Value = new string[Name.Length];
                            }
                        }
                        internal class ContentS
                        {
                            internal string[] Name;
                            internal string[] Value;
                            internal int[] Count;
                            internal string[] Datatype;
                            internal ContentS()
                            {
                                Name = Content_ModuleTypeMailboxCoEInitCmd;
                                Datatype = CDataType_ModuleTypeMailboxCoEInitCmd;
                                Value = new string[Name.Length];
                                Count = new int[Name.Length];
                            }
                        }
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
                                    Name = Attributes_ModuleTypeMailboxCoEInitCmdIndex;
                                    Datatype = ADataType_ModuleTypeMailboxCoEInitCmdIndex;
                                    Value = new string[Name.Length];
                                }
                            }
                        }
                        /// <summary>
                        /// This uses the same tables as the device InitCmd data, so both share one
                        /// Name array.
                        /// </summary>
                        internal class DataS
                        {
                            internal AttributesS Attributes = new AttributesS();
                            internal class AttributesS
                            {
                                internal string[] Name;
                                internal string[] Datatype;
                                internal string[] Value;
                                internal AttributesS()
                                {
                                    Name = Attributes_DeviceTypeMailboxCoEInitCmdData;
                                    Datatype = ADataType_DeviceTypeMailboxCoEInitCmdData;
                                    Value = new string[Name.Length];
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Localised text holder. Title is the text and Attributes.Value[0] holds the language id
        /// as a string.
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
        /// SubItem starts null. Each sub-item carries its own nested ObjectInfoTypeS, which is
        /// distinct from this outer class and has no SubItem field, so nesting stops at one level.
        /// </summary>
        internal class ObjectInfoTypeS
        {
            internal SubItemS[] SubItem;
            internal ContentS Content = new ContentS();
            /// <summary>
            /// Nine slots. SubItem at index 7 is tallied in Count, while its data sits in the
            /// SubItem array.
            /// </summary>
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_ObjectInfoType;
                    Datatype = CDataType_ObjectInfoType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            /// <summary>
            /// One sub-item entry, with its Name text in Content.Value[0] and its values in the
            /// nested Info.
            /// </summary>
            internal class SubItemS
            {
                internal ContentS Content = new ContentS();
                internal ObjectInfoTypeS Info = new ObjectInfoTypeS();

                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_ObjectInfoTypeSubItem;
                        Datatype = CDataType_ObjectInfoTypeSubItem;
                        Value = new string[Name.Length];
                    }
                }
                internal class ObjectInfoTypeS
                {
                    internal ContentS Content = new ContentS();

                    internal class ContentS
                    {
                        internal string[] Name;
                        internal string[] Value;
                        internal string[] Datatype;
                        internal ContentS()
                        {
                            Name = Content_ObjectInfoTypeSubItemInfo;
                            Datatype = CDataType_ObjectInfoTypeSubItemInfo;
                            Value = new string[Name.Length];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Object holder. Index, Info and Flags are created with the instance, while Name, Comment
        /// and Property start null.
        /// </summary>
        internal class ObjectTypeS
        {
            internal NameTypeS[] Name;
            internal NameTypeS[] Comment;
            internal PropertyTypeS[] Property;
            internal ContentS Content = new ContentS();
            internal IndexS Index = new IndexS();
            internal ObjectInfoTypeS Info = new ObjectInfoTypeS();
            internal FlagsS Flags = new FlagsS();

            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_ObjectType;
                    Datatype = CDataType_ObjectType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            /// <summary>
            /// Holds the three boolean attributes of the Index element. The index text has its own
            /// slot at Content.Value[0].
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
                        Name = Attributes_ObjectTypeIndex;
                        Datatype = ADataType_ObjectTypeIndex;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Holds the flag texts by Content_ObjectTypeFlags index, plus the Access restrictions
            /// in a separate AccessTypeS.
            /// </summary>
            internal class FlagsS
            {
                internal ContentS Content = new ContentS();
                internal AccessTypeS Access = new AccessTypeS();

                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_ObjectTypeFlags;
                        Datatype = CDataType_ObjectTypeFlags;
                        Value = new string[Name.Length];
                    }
                }
            }
        }
        /// <summary>
        /// PDO holder. ExcludedSm is a plain string array. Attributes has 12 slots, in the order of
        /// Attributes_PdoType.
        /// </summary>
        internal class PdoTypeS
        {
            internal NameTypeS[] Name;
            internal ExcludeS[] Exclude;
            internal EntryS[] Entry;
            internal string[] ExcludedSm;
            internal AttributesS Attributes = new AttributesS();
            internal ContentS Content = new ContentS();
            internal IndexS Index = new IndexS();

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
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_PdoType;
                    Datatype = CDataType_PdoType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            /// <summary>
            /// Attributes of the PDO's Index element. The index text has its slot at
            /// Content.Value[0], typed HexDecValue.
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
                        Name = Attributes_PdoTypeIndex;
                        Datatype = ADataType_PdoTypeIndex;
                        Value = new string[Name.Length];
                    }
                }
            }
            internal class ExcludeS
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
                        Name = Attributes_PdoTypeExclude;
                        Datatype = ADataType_PdoTypeExclude;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Entry holder. Name starts null, while Index and DataType hold only the attributes of
            /// those children.
            /// </summary>
            internal class EntryS
            {
                internal NameTypeS[] Name;
                internal AttributesS Attributes = new AttributesS();
                internal ContentS Content = new ContentS();
                internal IndexS Index = new IndexS();
                internal DataTypeS DataType = new DataTypeS();
                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_PdoTypeEntry;
                        Datatype = ADataType_PdoTypeEntry;
                        Value = new string[Name.Length];
                    }
                }
                /// <summary>
                /// Six slots. The Index text at Value[0] is typed HexDecValue and BitLen at
                /// Value[2] is typed int.
                /// </summary>
                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal int[] Count;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_EntryType;
                        Datatype = CDataType_EntryType;
                        Value = new string[Name.Length];
                        Count = new int[Name.Length];
                    }
                }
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
                }
                /// <summary>
                /// DScale and SwapData at Value[0] and Value[1]. The type name text has its slot at
                /// the entry's Content.Value[5].
                /// </summary>
                internal class DataTypeS
                {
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
                }
            }
        }
        /// <summary>
        /// Profile holder. ChannelInfo and DiagFile start null, while Dictionary and DiagMessages
        /// are created with the instance.
        /// </summary>
        internal class ProfileTypeS
        {
            internal ChannelInfoS[] ChannelInfo;
            /// <summary>
            /// One string per DiagFile child. This is separate from the single Content.Value[6]
            /// slot for the same name.
            /// </summary>
            internal string[] DiagFile;
            internal AttributesS Attributes = new AttributesS();
            internal ContentS Content = new ContentS();
            internal DictionaryTypeS Dictionary = new DictionaryTypeS();
            internal DiagnosticsTypeS DiagMessages = new DiagnosticsTypeS();

            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_DeviceTypeProfile;
                    Datatype = ADataType_DeviceTypeProfile;
                    Value = new string[Name.Length];
                }
            }
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_ProfileType;
                    Datatype = CDataType_ProfileType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            /// <summary>
            /// Holds ProfileNo and AddInfo as text and DisplayName as localised texts.
            /// OverwrittenByModule is its one attribute.
            /// </summary>
            internal class ChannelInfoS
            {
                internal NameTypeS[] DisplayName;
                internal AttributesS Attributes = new AttributesS();
                internal ContentS Content = new ContentS();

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
                    internal string[] Value;
                    internal int[] Count;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_ProfileTypeChannelInfo;
                        Datatype = CDataType_ProfileTypeChannelInfo;
                        Value = new string[Name.Length];
                        Count = new int[Name.Length];
                    }
                }
            }
        }
        /// <summary>
        /// Desc is a single NameTypeS, so only one localised description is held per property.
        /// </summary>
        internal class PropertyTypeS
        {
            internal ContentS Content = new ContentS();
            internal NameTypeS Desc = new NameTypeS();

            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_PropertyType;
                    Datatype = CDataType_PropertyType;
                    Value = new string[Name.Length];
                }
            }
        }
        /// <summary>
        /// Slot holder. Name, ModuleIdent and ModuleClass are null arrays until they are filled.
        /// </summary>
        internal class SlotTypeS
        {
            internal NameTypeS[] Name;
            internal ModuleIdentS[] ModuleIdent;
            internal ModuleClassS[] ModuleClass;
            internal AttributesS Attributes = new AttributesS();
            internal ContentS Content = new ContentS();

            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_SlotType;
                    Datatype = ADataType_SlotType;
                    Value = new string[Name.Length];
                }
            }
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_SlotType;
                    Datatype = CDataType_SlotType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            internal class ModuleIdentS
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
                        Name = Attributes_SlotTypeModuleIdent;
                        Datatype = ADataType_SlotTypeModuleIdent;
                        Value = new string[Name.Length];
                    }
                }
            }
            internal class ModuleClassS
            {
                internal ContentS Content = new ContentS();
                internal NameTypeS Name = new NameTypeS();

                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_SlotTypeModuleClass;
                        Datatype = CDataType_SlotTypeModuleClass;
                        Value = new string[Name.Length];
                    }
                }
            }
        }
        /// <summary>
        /// Sub-item holder. Content has 15 slots, indexed as in Content_SubItemType.
        /// </summary>
        internal class SubItemTypeS
        {
            internal NameTypeS[] DisplayName;
            internal NameTypeS[] Comment;
            internal PropertyTypeS[] Property;
            internal ContentS Content = new ContentS();
            internal FlagsS Flags = new FlagsS();

            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_SubItemType;
                    Datatype = CDataType_SubItemType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
            /// <summary>
            /// Same shape as ObjectTypeS.FlagsS, but indexed by the shorter
            /// Content_SubItemTypeFlags, so the same index can name different flags in the two
            /// holders.
            /// </summary>
            internal class FlagsS
            {
                internal ContentS Content = new ContentS();
                internal AccessTypeS Access = new AccessTypeS();

                internal class ContentS
                {
                    internal string[] Name;
                    internal string[] Value;
                    internal string[] Datatype;
                    internal ContentS()
                    {
                        Name = Content_SubItemTypeFlags;
                        Datatype = CDataType_SubItemTypeFlags;
                        Value = new string[Name.Length];
                    }
                }
            }
        }
        /// <summary>
        /// One unit type, with four text slots and no Count, so each name holds one string.
        /// </summary>
        internal class UnitTypeTypeS
        {
            internal ContentS Content = new ContentS();

            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_UnitTypeType;
                    Datatype = CDataType_UnitTypeType;
                    Value = new string[Name.Length];
                }
            }
        }
        /// <summary>
        /// Vendor content holder. The Name, Comment and URL arrays start null, while
        /// Content.Value[0] holds Id as a string.
        /// </summary>
        internal class VendorTypeS
        {
            internal NameTypeS[] Name;
            internal NameTypeS[] Comment;
            internal NameTypeS[] URL;
            internal AttributesS Attributes = new AttributesS();
            internal ContentS Content = new ContentS();

            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_VendorType;
                    Datatype = ADataType_VendorType;
                    Value = new string[Name.Length];
                }
            }
            internal class ContentS
            {
                internal string[] Name;
                internal string[] Value;
                internal int[] Count;
                internal string[] Datatype;
                internal ContentS()
                {
                    Name = Content_VendorType;
                    Datatype = CDataType_VendorType;
                    Value = new string[Name.Length];
                    Count = new int[Name.Length];
                }
            }
        }

 
        /// <summary>
        /// Uses the root attribute tables, so Value[0] holds Version.
        /// </summary>
        internal class EtherCATDictS
        {
            internal AttributesS Attributes = new AttributesS();
            /// <summary>
            /// Created with the instance, so its UnitType, DataType and Object array fields exist
            /// from the start but hold null.
            /// </summary>
            internal DictionaryTypeS Dictionary = new DictionaryTypeS();

            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_EtherCATInfo;
                    Datatype = ADataType_EtherCATInfo;
                    Value = new string[Name.Length];
                }
            }
        }
        /// <summary>
        /// DiagMessages starts null, unlike the other root holders, which create their children
        /// with the instance.
        /// </summary>
        internal class EtherCATDiagS
        {
            internal DiagnosticsTypeS DiagMessages;
            internal AttributesS Attributes = new AttributesS();

            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_EtherCATInfo;
                    Datatype = ADataType_EtherCATInfo;
                    Value = new string[Name.Length];
                }
            }
        }
        /// <summary>
        /// Module file root holder. Vendor and Modules are created with the instance, but
        /// Modules.Module starts null.
        /// </summary>
        internal class EtherCATModuleS
        {
            internal AttributesS Attributes = new AttributesS();
            internal VendorS Vendor = new VendorS();
            internal ModulesS Modules = new ModulesS();

            internal class AttributesS
            {
                internal string[] Name;
                internal string[] Datatype;
                internal string[] Value;
                internal AttributesS()
                {
                    Name = Attributes_EtherCATInfo;
                    Datatype = ADataType_EtherCATInfo;
                    Value = new string[Name.Length];
                }
            }
            /// <summary>
            /// Same two-part layout as EtherCATInfoS.VendorS, with wrapper attributes plus a
            /// VendorTypeS, but declared as a separate class.
            /// </summary>
            internal class VendorS
            {
                internal AttributesS Attributes = new AttributesS();
                internal VendorTypeS Vendor = new VendorTypeS();

                internal class AttributesS
                {
                    internal string[] Name;
                    internal string[] Datatype;
                    internal string[] Value;
                    internal AttributesS()
                    {
                        Name = Attributes_Vendor;
                        Datatype = ADataType_Vendor;
                        Value = new string[Name.Length];
                    }
                }
            }
            /// <summary>
            /// Holds only the Module array. Unlike DescriptionsS, it has no Content table and no
            /// tallies.
            /// </summary>
            internal class ModulesS
            {
                internal ModuleTypeS[] Module;
            }
        }
    }


}
