/*
 * Builds a labelled, word-by-word view of a raw memory dump for a Windows Forms tree, using a
 * fixed address table. The constructor fills m_OffsetList with one entry per known 16-bit word,
 * keyed by a hexadecimal address string. Each entry has a label and, for some words, pairs of bit
 * width and field name. MemoryUpload then walks a caller-supplied buffer two bytes at a time and
 * looks up each absolute address in that table. For each word it creates a treeNode_Memory from
 * the whole entry, from the label only, or from the address alone when no entry matches. The
 * results go into m_memoryNode, which every upload replaces.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
using System.Collections.Generic;



namespace EtherCATClassLibrary
{
    /// <summary>
    /// Holds the address table and the node array from the latest upload. Both fields are internal,
    /// so other code in the assembly reads them directly.
    /// </summary>
    class treeNode_MemoryList:TreeNode
    {
        /// <summary>
        /// Holds one slot per 16-bit word of the last MemoryUpload call; slot j holds the word at
        /// address Offset + 2*j. It stays null until the first upload, and each upload swaps in a
        /// new array, so references to an older array keep the old nodes.
        /// </summary>
        internal treeNode_Memory[] m_memoryNode;

        /// <summary>
        /// Each instance gets its own table, created empty here and filled by the constructor.
        /// MemoryUpload scans it in list order and stops at the first key that equals the address.
        /// </summary>
        internal List<string[]> m_OffsetList = new List<string[]>();        




        /// <summary>
        /// The constructor only loads the lookup table; it sets no node text, no children and no
        /// memory nodes. MemoryUpload depends on this table, so it must exist before any upload,
        /// which construction guarantees.
        /// </summary>
        internal treeNode_MemoryList()
        {
            // Each entry is a string array: index 0 is the word address in hexadecimal with no
            // prefix, index 1 is the label, and any further items come in pairs of bit width then
            // field name. Here the pairs are 8 Type and 8 Revision, so the entry has six items and
            // MemoryUpload passes all six to the node.
            m_OffsetList.Add(new string[] { "0", "ESC Rev/Type", "8", "Type", "8", "Revision" });
            // An entry with only an address and a label has length 2, so MemoryUpload hands the
            // node just the label string and no field breakdown.
            m_OffsetList.Add(new string[] { "2", "ESC Build" });
            m_OffsetList.Add(new string[] { "4", "SM/FMMU Cnt", "8", "FMMU Cnt", "8", "SM Cnt" });
            // Widths are listed low field first as strings; here 8 + 2 + 2 + 2 + 2 = 16 bits, one
            // field per pair. This class never parses the widths; it only passes them on inside
            // the array.
            m_OffsetList.Add(new string[] { "6", "Ports/DPRAM", "8", "DPRAM (KByte)", "2", "Port A", "2", "Port B", "2", "Port C", "2", "Port D" });
            // Eight one-bit fields cover only 8 of the word's 16 bits. The table does not pad such
            // entries, so code that reads the pairs cannot assume they sum to 16.
            m_OffsetList.Add(new string[] { "8", "Features", "1", "FMMU Bytewise Restriction", "1", "SM Addressing Restriction", "1", "DC Support", "1", "DC 64 Bit Support", "1", "E-Bus Low Jitter", "1", "E-Bus Ext. Link Detection", "1", "MII Ext. Link Detection","1","CRC Ext. Detection"});
            // Keys stay hexadecimal even when they contain only decimal digits: "10" is address 16
            // and "12" is 18. Decimal addresses 10, 12 and 14 therefore have no entry and upload
            // as address-only nodes.
            m_OffsetList.Add(new string[] { "10", "Phys Addr" });
            m_OffsetList.Add(new string[] { "12", "Configured Station Alias" });
            m_OffsetList.Add(new string[] { "20", "Register Protect" });
            m_OffsetList.Add(new string[] { "30", "Access Protect" });
            m_OffsetList.Add(new string[] { "40", "ESC Reset", "8", "ESC Reset ECAT", "8", "ESC Reset PDI" });
            // Reserved bits are listed as named fields so that later fields keep their place: 1 +
            // 1 + 6 + 2 + 2 + 2 + 2 = 16 bits.
            m_OffsetList.Add(new string[] { "100", "ESC Ctrl", "1", "Kill Non EtherCAT Frames", "1", "Temporary Loop Control", "6", "Reserved", "2", "Port A", "2", "Port B", "2", "Port C", "2", "Port D" });
            // The pairs here cover 3 + 1 + 4 + 1 = 9 bits, and the higher bits have no name in the
            // table.
            m_OffsetList.Add(new string[] { "102", "ESC CtrlEx", "3", "RX FIFO Size", "1", "Low E-Bus Jitter", "4", "Reserved", "1", "Second Address" });
            // Keys jump between listed words (102, 108, 110), and the words between them, such as
            // 0x104 and 0x106, have no entry.
            m_OffsetList.Add(new string[] { "108", "Phys. RW Offset" });
            m_OffsetList.Add(new string[] { "110", "ESC Status", "1", "Operation", "1", "PDI Watchdog", "1", "Enhanced Link Detection", "1", "Reserved", "1", "Physical Link Port A", "1", "Physical Link Port B", "1", "Physical Link Port C", "1", "Physical Link Port D", "2", "Port A", "2", "Port B", "2", "Port C", "2", "Port D" });
            m_OffsetList.Add(new string[] { "120", "AL Ctrl", "4", "AL Ctrl", "1", "Error Ack" });
            m_OffsetList.Add(new string[] { "130", "AL Status", "4", "AL Status", "1", "Error" });
            m_OffsetList.Add(new string[] { "134", "AL Status Code" });
            m_OffsetList.Add(new string[] { "140", "PDI Ctrl", "8", "PDI", "1", "Device Emulation", "1", "Enhanced Link Detection", "1", "Enable DC Sync Out", "1", "Enable DC Latch In", "1", "Enhanced Link Detection Port A", "1", "Enhanced Link Detection Port B", "1", "Enhanced Link Detection Port C", "1", "Enhanced Link Detection Port D" });
            m_OffsetList.Add(new string[] { "150", "PDI Cfg SPI", "2", "SPI Mode", "1", "SPI IRQ Output Driver", "1", "SPI IRQ Polarity", "1", "SPI SEL Polarity", "1", "Data Output Sample Mode", "1", "Sync0 Output", "1", "Sync0 Polarity", "1", "Sync0 Output", "1", "Sync0 to AL event", "1", "Sync1 Output", "1", "Sync1 Polarity", "1", "Sync1 Output", "1", "Sync1 to AL event" });
            m_OffsetList.Add(new string[] { "152", "PDI Cfg SPI Ext" });
            m_OffsetList.Add(new string[] { "200", "ECAT IRQ Mask", "1", "Latch Event", "1", "ESC Status Event", "1", "AL Status Event", "1", "SM 0 IRQ", "1", "SM 1 IRQ", "1", "SM 2 IRQ", "1", "SM 3 IRQ", "1", "SM 4 IRQ", "1", "SM 5 IRQ", "1", "SM 6 IRQ", "1", "SM 7 IRQ" });
            m_OffsetList.Add(new string[] { "204", "PDI IRQ Mask L", "1", "AL Ctrl", "1", "Latch Input", "1", "Sync 0", "1", "Sync 1", "1", "SM Changed", "1", "EEPROM Command Pending", "2", "Reserved", "1", "SM 0", "1", "SM 1", "1", "SM 2", "1", "SM 3", "1", "SM 4", "1", "SM 5", "1", "SM 6", "1", "SM 7" });
            m_OffsetList.Add(new string[] { "206", "PDI IRQ Mask H" });
            m_OffsetList.Add(new string[] { "210", "ECAT IRQ", "1", "Latch Event", "1", "ESC Status Event", "1", "AL Status Event", "1", "SM 0 IRQ", "1", "SM 1 IRQ", "1", "SM 2 IRQ", "1", "SM 3 IRQ", "1", "SM 4 IRQ", "1", "SM 5 IRQ", "1", "SM 6 IRQ", "1", "SM 7 IRQ" });
            m_OffsetList.Add(new string[] { "220", "PDI IRQ 1", "1", "AL Ctrl", "1", "Latch Input", "1", "Sync 0", "1", "Sync 1", "1", "SM Changed", "1", "EEPROM Command Pending", "2", "Reserved", "1", "SM 0", "1", "SM 1", "1", "SM 2", "1", "SM 3", "1", "SM 4", "1", "SM 5", "1", "SM 6", "1", "SM 7" });
            m_OffsetList.Add(new string[] { "222", "PDI IRQ 2" });
            // "300" parses to 768 only because MemoryUpload reads every key in base 16. The whole
            // table must use the same notation for keys to line up with buffer addresses.
            m_OffsetList.Add(new string[] { "300", "CRC A", "8", "Invalid Frame", "8", "RX Error" });
            m_OffsetList.Add(new string[] { "302", "CRC B" });
            m_OffsetList.Add(new string[] { "304", "CRC C" });
            m_OffsetList.Add(new string[] { "306", "CRC D" });
            m_OffsetList.Add(new string[] { "308", "Forw. CRC A/B", "8", "Port A", "8", "Port B" });
            // This is the first key with a letter digit. "30A" is 3*256 + 0*16 + 10 = 778, which
            // the base-16 parse accepts and a decimal parse would reject.
            m_OffsetList.Add(new string[] { "30A", "Forw. CRC C/D", "8", "Port C", "8", "Port D" });
            m_OffsetList.Add(new string[] { "30C", "Proc. CRC/PDI Err", "8", "Process Unit Error", "8", "PDI Error" });
            m_OffsetList.Add(new string[] { "310", "Link Lost A/B", "8", "Port A", "8", "Port B" });
            m_OffsetList.Add(new string[] { "312", "Link Lost C/D", "8", "Port C", "8", "Port D" });
            m_OffsetList.Add(new string[] { "400", "Watchdog Divider" });
            m_OffsetList.Add(new string[] { "410", "Watchdog Time PDI" });
            m_OffsetList.Add(new string[] { "420", "Watchdog Time SM" });
            m_OffsetList.Add(new string[] { "440", "Watchdog Status", "1", "Status of Process Data" });
            m_OffsetList.Add(new string[] { "442", "Watchdog PDI/SM Counter", "8", "SM Watchdog Cnt", "8", "PDI Watchdog Cnt" });
            // A field name may repeat within one entry, as "Reserved" does twice here. Only index
            // 0 is matched, so names never need to be unique.
            m_OffsetList.Add(new string[] { "500", "EEPROM Assign", "1", "EEPROM Access Ctrl", "1", "Reset PDI Access","6","Reserved","1","EEPROM Access Status","7","Reserved" });
            m_OffsetList.Add(new string[] { "502", "EEPROM Ctrl/Status", "1", "Write Access","4","Reserved","1","EEPROM Emulation","1","8 Byte Access","1","2 Byte Address","1","Read Access","1","Write Access","1","Reload Access","1","CRC Error","1","Load Error","1","Cmd Error","1","Write Error","1","Busy" });
            m_OffsetList.Add(new string[] { "504", "EEPROM Address Lo" });
            m_OffsetList.Add(new string[] { "506", "EEPROM Address Hi" });
            m_OffsetList.Add(new string[] { "508", "EEPROM Data 0" });
            m_OffsetList.Add(new string[] { "50A", "EEPROM Data 1" });
            m_OffsetList.Add(new string[] { "50C", "EEPROM Data 2" });
            m_OffsetList.Add(new string[] { "50E", "EEPROM Data 3" });
            m_OffsetList.Add(new string[] { "510", "PHY MIO Ctrl/Status", "1", "Write Access", "2", "Reserved", "5", "PHY Offset", "1", "Read Access", "1", "Write Access", "3", "Reserved", "1", "Read Error", "1", "Command Error", "1", "Busy" });
            // C# array initializers accept a trailing comma without adding an element, so this
            // entry still has ten items: an address, a label and four width/name pairs.
            m_OffsetList.Add(new string[] { "512", "PHY MIO Address", "5", "PHY Address", "3", "Reserved", "5", "MIO Address", "3", "Reserved", });
            m_OffsetList.Add(new string[] { "514", "PHY MIO Data" });
            m_OffsetList.Add(new string[] { "516", "MIO Access", "1", "ECAT Claims Exclusive Access","7","Reserved","1","PDI has access to MII Management","1","Force PDI to Reset 0517.0","6","Reserved" });
            m_OffsetList.Add(new string[] { "518", "MIO Port Status A/B", "1", "Port A: Physical Link Detected", "1", "Port A: Link Detected", "1", "Port A: Link Status Error", "1", "Port A: Read Error", "1", "Port A: Link Partner Error", "1", "Port A: PHY Config Updated", "2", "Reserved", "1", "Port B: PHYsical Link Detected", "1", "Port B: Link Detected", "1", "Port B: Link Status Error", "1", "Port B: Read Error", "1", "Port B: Link Partner Error", "1", "Port B: PHY Config Updated" });
            m_OffsetList.Add(new string[] { "51A", "MIO Port Status C/D", "1", "Port C: Physical Link Detected", "1", "Port C: Link Detected", "1", "Port C: Link Status Error", "1", "Port C: Read Error", "1", "Port C: Link Partner Error", "1", "Port C: PHY Config Updated", "2", "Reserved", "1", "Port D: Physical Link Detected", "1", "Port D: Link Detected", "1", "Port D: Link Status Error", "1", "Port D: Read Error", "1", "Port D: Link Partner Error", "1", "Port D: PHY Config Updated" });
            // Eight FMMU-labelled blocks follow, each starting 0x10 above the last (600, 610, ...
            // 670). Each block has seven entries at word offsets 0, 2, 4, 6, 8, A and C, and the
            // word at offset E has no entry.
            m_OffsetList.Add(new string[] { "600", "FMMU 0 lStart L" });
            m_OffsetList.Add(new string[] { "602", "FMMU 0 lStart H" });
            m_OffsetList.Add(new string[] { "604", "FMMU 0 lLength" });
            // 3 + 5 + 3 + 5 = 16 bits: two three-bit fields, each followed by five reserved bits.
            m_OffsetList.Add(new string[] { "606", "FMMU 0 lStartEndBit", "3", "Logical Starting Bit", "5", "Reserved", "3", "Logical Ending Bit", "5", "Reserved" });
            m_OffsetList.Add(new string[] { "608", "FMMU 0 pStart" });
            m_OffsetList.Add(new string[] { "60A", "FMMU 0 pStartBit/Dir", "3", "Physical Starting Bit", "5", "Reserved", "1", "Read Access", "1", "Write Access", "6", "Reserved" });
            // The single one-bit pair still makes the array longer than 2, so this word gets the
            // field-list constructor rather than the label-only one.
            m_OffsetList.Add(new string[] { "60C", "FMMU 0 Enable", "1", "Enable" });
            m_OffsetList.Add(new string[] { "610", "FMMU 1 lStart L" });
            m_OffsetList.Add(new string[] { "612", "FMMU 1 lStart H" });
            m_OffsetList.Add(new string[] { "614", "FMMU 1 lLength" });
            m_OffsetList.Add(new string[] { "616", "FMMU 1 lStartEndBit", "3", "Logical Starting Bit", "5", "Reserved", "3", "Logical Ending Bit", "5", "Reserved" });
            m_OffsetList.Add(new string[] { "618", "FMMU 1 pStart" });
            m_OffsetList.Add(new string[] { "61A", "FMMU 1 pStartBit/Dir", "3", "Physical Starting Bit", "5", "Reserved", "1", "Read Access", "1", "Write Access", "6", "Reserved" });
            m_OffsetList.Add(new string[] { "61C", "FMMU 1 Enable", "1", "Enable" });
            m_OffsetList.Add(new string[] { "620", "FMMU 2 lStart L" });
            m_OffsetList.Add(new string[] { "622", "FMMU 2 lStart H" });
            m_OffsetList.Add(new string[] { "624", "FMMU 2 lLength" });
            m_OffsetList.Add(new string[] { "626", "FMMU 2 lStartEndBit", "3", "Logical Starting Bit", "5", "Reserved", "3", "Logical Ending Bit", "5", "Reserved" });
            m_OffsetList.Add(new string[] { "628", "FMMU 2 pStart" });
            m_OffsetList.Add(new string[] { "62A", "FMMU 2 pStartBit/Dir", "3", "Physical Starting Bit", "5", "Reserved", "1", "Read Access", "1", "Write Access", "6", "Reserved" });
            m_OffsetList.Add(new string[] { "62C", "FMMU 2 Enable", "1", "Enable" });
            m_OffsetList.Add(new string[] { "630", "FMMU 3 lStart L" });
            m_OffsetList.Add(new string[] { "632", "FMMU 3 lStart H" });
            m_OffsetList.Add(new string[] { "634", "FMMU 3 lLength" });
            m_OffsetList.Add(new string[] { "636", "FMMU 3 lStartEndBit", "3", "Logical Starting Bit", "5", "Reserved", "3", "Logical Ending Bit", "5", "Reserved" });
            m_OffsetList.Add(new string[] { "638", "FMMU 3 pStart" });
            m_OffsetList.Add(new string[] { "63A", "FMMU 3 pStartBit/Dir", "3", "Physical Starting Bit", "5", "Reserved", "1", "Read Access", "1", "Write Access", "6", "Reserved" });
            m_OffsetList.Add(new string[] { "63C", "FMMU 3 Enable", "1", "Enable" });
            m_OffsetList.Add(new string[] { "640", "FMMU 4 lStart L" });
            m_OffsetList.Add(new string[] { "642", "FMMU 4 lStart H" });
            m_OffsetList.Add(new string[] { "644", "FMMU 4 lLength" });
            m_OffsetList.Add(new string[] { "646", "FMMU 4 lStartEndBit", "3", "Logical Starting Bit", "5", "Reserved", "3", "Logical Ending Bit", "5", "Reserved" });
            m_OffsetList.Add(new string[] { "648", "FMMU 4 pStart" });
            m_OffsetList.Add(new string[] { "64A", "FMMU 4 pStartBit/Dir", "3", "Physical Starting Bit", "5", "Reserved", "1", "Read Access", "1", "Write Access", "6", "Reserved" });
            m_OffsetList.Add(new string[] { "64C", "FMMU 4 Enable", "1", "Enable" });
            m_OffsetList.Add(new string[] { "650", "FMMU 5 lStart L" });
            m_OffsetList.Add(new string[] { "652", "FMMU 5 lStart H" });
            m_OffsetList.Add(new string[] { "654", "FMMU 5 lLength" });
            m_OffsetList.Add(new string[] { "656", "FMMU 5 lStartEndBit", "3", "Logical Starting Bit", "5", "Reserved", "3", "Logical Ending Bit", "5", "Reserved" });
            m_OffsetList.Add(new string[] { "658", "FMMU 5 pStart" });
            m_OffsetList.Add(new string[] { "65A", "FMMU 5 pStartBit/Dir", "3", "Physical Starting Bit", "5", "Reserved", "1", "Read Access", "1", "Write Access", "6", "Reserved" });
            m_OffsetList.Add(new string[] { "65C", "FMMU 5 Enable", "1", "Enable" });
            m_OffsetList.Add(new string[] { "660", "FMMU 6 lStart L" });
            m_OffsetList.Add(new string[] { "662", "FMMU 6 lStart H" });
            m_OffsetList.Add(new string[] { "664", "FMMU 6 lLength" });
            m_OffsetList.Add(new string[] { "666", "FMMU 6 lStartEndBit", "3", "Logical Starting Bit", "5", "Reserved", "3", "Logical Ending Bit", "5", "Reserved" });
            m_OffsetList.Add(new string[] { "668", "FMMU 6 pStart" });
            m_OffsetList.Add(new string[] { "66A", "FMMU 6 pStartBit/Dir", "3", "Physical Starting Bit", "5", "Reserved", "1", "Read Access", "1", "Write Access", "6", "Reserved" });
            m_OffsetList.Add(new string[] { "66C", "FMMU 6 Enable", "1", "Enable" });
            m_OffsetList.Add(new string[] { "670", "FMMU 7 lStart L" });
            m_OffsetList.Add(new string[] { "672", "FMMU 7 lStart H" });
            m_OffsetList.Add(new string[] { "674", "FMMU 7 lLength" });
            m_OffsetList.Add(new string[] { "676", "FMMU 7 lStartEndBit", "3", "Logical Starting Bit", "5", "Reserved", "3", "Logical Ending Bit", "5", "Reserved" });
            m_OffsetList.Add(new string[] { "678", "FMMU 7 pStart" });
            m_OffsetList.Add(new string[] { "67A", "FMMU 7 pStartBit/Dir", "3", "Physical Starting Bit", "5", "Reserved", "1", "Read Access", "1", "Write Access", "6", "Reserved" });
            m_OffsetList.Add(new string[] { "67C", "FMMU 7 Enable", "1", "Enable" });
            // Eight blocks labelled SM 0 to SM 7 follow, four consecutive words each, so block n
            // starts at 0x800 + 8*n. For n = 3 that gives 2048 + 24 = 2072, which is 0x818 and
            // matches the key "818".
            m_OffsetList.Add(new string[] { "800", "SM 0 Start" });
            m_OffsetList.Add(new string[] { "802", "SM 0 Length" });
            // The pairs here total 2+2+1+1+1+1+1+1+1+1+2 = 14 bits, again less than a full word.
            m_OffsetList.Add(new string[] { "804", "SM 0 Ctrl/Status", "2", "OpMode", "2", "Access", "1", "ECAT IRQ", "1", "PDI IRQ", "1", "Watchdog Trigger", "1", "Reserved", "1", "IRQ Write", "1", "IRQ Read", "1", "Reserved", "1", "Mailbox State", "2", "Buffer State" });
            m_OffsetList.Add(new string[] { "806", "SM 0 Enable", "1", "Enable", "1", "Repeat Request", "4", "Reserved", "1", "Latch SyncMan Change ECAT", "1", "Latch SyncMan Change PDI", "1", "Deactivate", "1", "Repeat Acknowledge" });
            m_OffsetList.Add(new string[] { "808", "SM 1 Start" });
            m_OffsetList.Add(new string[] { "80A", "SM 1 Length" });
            m_OffsetList.Add(new string[] { "80C", "SM 1 Ctrl/Status", "2", "OpMode", "2", "Access", "1", "ECAT IRQ", "1", "PDI IRQ", "1", "Watchdog Trigger", "1", "Reserved", "1", "IRQ Write", "1", "IRQ Read", "1", "Reserved", "1", "Mailbox State", "2", "Buffer State" });
            m_OffsetList.Add(new string[] { "80E", "SM 1 Enable", "1", "Enable", "1", "Repeat Request", "4", "Reserved", "1", "Latch SyncMan Change ECAT", "1", "Latch SyncMan Change PDI", "1", "Deactivate", "1", "Repeat Acknowledge" });
            m_OffsetList.Add(new string[] { "810", "SM 2 Start" });
            m_OffsetList.Add(new string[] { "812", "SM 2 Length" });
            m_OffsetList.Add(new string[] { "814", "SM 2 Ctrl/Status", "2", "OpMode", "2", "Access", "1", "ECAT IRQ", "1", "PDI IRQ", "1", "Watchdog Trigger", "1", "Reserved", "1", "IRQ Write", "1", "IRQ Read", "1", "Reserved", "1", "Mailbox State", "2", "Buffer State" });
            m_OffsetList.Add(new string[] { "816", "SM 2 Enable", "1", "Enable", "1", "Repeat Request", "4", "Reserved", "1", "Latch SyncMan Change ECAT", "1", "Latch SyncMan Change PDI", "1", "Deactivate", "1", "Repeat Acknowledge" });
            m_OffsetList.Add(new string[] { "818", "SM 3 Start" });
            m_OffsetList.Add(new string[] { "81A", "SM 3 Length" });
            m_OffsetList.Add(new string[] { "81C", "SM 3 Ctrl/Status", "2", "OpMode", "2", "Access", "1", "ECAT IRQ", "1", "PDI IRQ", "1", "Watchdog Trigger", "1", "Reserved", "1", "IRQ Write", "1", "IRQ Read", "1", "Reserved", "1", "Mailbox State", "2", "Buffer State" });
            m_OffsetList.Add(new string[] { "81E", "SM 3 Enable", "1", "Enable", "1", "Repeat Request", "4", "Reserved", "1", "Latch SyncMan Change ECAT", "1", "Latch SyncMan Change PDI", "1", "Deactivate", "1", "Repeat Acknowledge" });
            m_OffsetList.Add(new string[] { "820", "SM 4 Start" });
            m_OffsetList.Add(new string[] { "822", "SM 4 Length" });
            m_OffsetList.Add(new string[] { "824", "SM 4 Ctrl/Status", "2", "OpMode", "2", "Access", "1", "ECAT IRQ", "1", "PDI IRQ", "1", "Watchdog Trigger", "1", "Reserved", "1", "IRQ Write", "1", "IRQ Read", "1", "Reserved", "1", "Mailbox State", "2", "Buffer State" });
            m_OffsetList.Add(new string[] { "826", "SM 4 Enable", "1", "Enable", "1", "Repeat Request", "4", "Reserved", "1", "Latch SyncMan Change ECAT", "1", "Latch SyncMan Change PDI", "1", "Deactivate", "1", "Repeat Acknowledge" });
            m_OffsetList.Add(new string[] { "828", "SM 5 Start" });
            m_OffsetList.Add(new string[] { "82A", "SM 5 Length" });
            m_OffsetList.Add(new string[] { "82C", "SM 5 Ctrl/Status", "2", "OpMode", "2", "Access", "1", "ECAT IRQ", "1", "PDI IRQ", "1", "Watchdog Trigger", "1", "Reserved", "1", "IRQ Write", "1", "IRQ Read", "1", "Reserved", "1", "Mailbox State", "2", "Buffer State" });
            m_OffsetList.Add(new string[] { "82E", "SM 5 Enable", "1", "Enable", "1", "Repeat Request", "4", "Reserved", "1", "Latch SyncMan Change ECAT", "1", "Latch SyncMan Change PDI", "1", "Deactivate", "1", "Repeat Acknowledge" });
            m_OffsetList.Add(new string[] { "830", "SM 6 Start" });
            m_OffsetList.Add(new string[] { "832", "SM 6 Length" });
            m_OffsetList.Add(new string[] { "834", "SM 6 Ctrl/Status", "2", "OpMode", "2", "Access", "1", "ECAT IRQ", "1", "PDI IRQ", "1", "Watchdog Trigger", "1", "Reserved", "1", "IRQ Write", "1", "IRQ Read", "1", "Reserved", "1", "Mailbox State", "2", "Buffer State" });
            m_OffsetList.Add(new string[] { "836", "SM 6 Enable", "1", "Enable", "1", "Repeat Request", "4", "Reserved", "1", "Latch SyncMan Change ECAT", "1", "Latch SyncMan Change PDI", "1", "Deactivate", "1", "Repeat Acknowledge" });
            m_OffsetList.Add(new string[] { "838", "SM 7 Start" });
            m_OffsetList.Add(new string[] { "83A", "SM 7 Length" });
            m_OffsetList.Add(new string[] { "83C", "SM 7 Ctrl/Status", "2", "OpMode", "2", "Access", "1", "ECAT IRQ", "1", "PDI IRQ", "1", "Watchdog Trigger", "1", "Reserved", "1", "IRQ Write", "1", "IRQ Read", "1", "Reserved", "1", "Mailbox State", "2", "Buffer State" });
            m_OffsetList.Add(new string[] { "83E", "SM 7 Enable", "1", "Enable", "1", "Repeat Request", "4", "Reserved", "1", "Latch SyncMan Change ECAT", "1", "Latch SyncMan Change PDI", "1", "Deactivate", "1", "Repeat Acknowledge" });
            // Values wider than 16 bits are split into one entry per word, with L/H or LL/LH/HL/HH
            // in the label. MemoryUpload never joins them, so each word shows up as its own node.
            m_OffsetList.Add(new string[] { "900", "DC Receive TimeL_A" });
            m_OffsetList.Add(new string[] { "902", "DC Receive TimeH_A" });
            m_OffsetList.Add(new string[] { "904", "DC Receive TimeL_B" });
            m_OffsetList.Add(new string[] { "906", "DC Receive TimeH_B" });
            m_OffsetList.Add(new string[] { "908", "DC Receive TimeL_C" });
            m_OffsetList.Add(new string[] { "90A", "DC Receive TimeH_C" });
            m_OffsetList.Add(new string[] { "90C", "DC Receive TimeL_D" });
            m_OffsetList.Add(new string[] { "90E", "DC Receive TimeH_D" });
            m_OffsetList.Add(new string[] { "910", "DC SysTimeLL" });
            m_OffsetList.Add(new string[] { "912", "DC SysTimeLH" });
            m_OffsetList.Add(new string[] { "914", "DC SysTimeHL" });
            m_OffsetList.Add(new string[] { "916", "DC SysTimeHH" });
            m_OffsetList.Add(new string[] { "918", "DC Receive TimeLL_A" });
            m_OffsetList.Add(new string[] { "91A", "DC Receive TimeLH_A" });
            m_OffsetList.Add(new string[] { "91C", "DC Receive TimeHL_A" });
            m_OffsetList.Add(new string[] { "91E", "DC Receive TimeHH_A" });
            m_OffsetList.Add(new string[] { "920", "DC SysTimeOffsLL" });
            m_OffsetList.Add(new string[] { "922", "DC SysTimeOffsLH" });
            m_OffsetList.Add(new string[] { "924", "DC SysTimeOffsHL" });
            m_OffsetList.Add(new string[] { "926", "DC SysTimeOffsHH" });
            m_OffsetList.Add(new string[] { "928", "DC SysTimeDelayL" });
            m_OffsetList.Add(new string[] { "92A", "DC SysTimeDelayH" });
            m_OffsetList.Add(new string[] { "92C", "DC SysTimeDiffL" });
            m_OffsetList.Add(new string[] { "92E", "DC SysTimeDiffH" });
            m_OffsetList.Add(new string[] { "930", "DC SpeedCntStart" });
            m_OffsetList.Add(new string[] { "932", "DC SpeedCntDiff" });
            m_OffsetList.Add(new string[] { "934", "DC FiltExp", "8", "System Time Diff", "8", "Speed Counter" });
            // 13 width/name pairs totalling 1+3+1+1+2+1+1+1+1+1+1+1+1 = 16 bits, so this array
            // holds 2 + 26 = 28 items.
            m_OffsetList.Add(new string[] { "980", "DC Assign/Active", "1", "Write Access Cyclic", "3", "Reserved", "1", "Write Access Latch 0", "1", "Write Access Latch 1", "2", "Reserved", "1", "Enable Cyclic", "1", "Generate Sync 0", "1", "Generate Sync 1", "1", "Auto Activation", "1", "Start Time Extension 32->64", "1", "Start Time Check", "1", "Half Range", "1", "Debug Pulse" });
            m_OffsetList.Add(new string[] { "982", "DC CycImpulse" });
            m_OffsetList.Add(new string[] { "984", "DC Activation Status", "1", "Sync 0 Pending", "1", "Sync 1 Pending", "1", "Start Time Out of Range" });
            m_OffsetList.Add(new string[] { "98E", "DC CycSync State", "1", "Sync 0 Triggered", "7", "Reserved", "1", "Sync 1 Triggered", "7", "Reserved" });
            m_OffsetList.Add(new string[] { "990", "DC StartTime0 LL" });
            m_OffsetList.Add(new string[] { "992", "DC StartTime0 LH" });
            m_OffsetList.Add(new string[] { "994", "DC StartTime0 HL" });
            m_OffsetList.Add(new string[] { "996", "DC StartTime0 HH" });
            m_OffsetList.Add(new string[] { "998", "DC StartTime1 LL" });
            m_OffsetList.Add(new string[] { "99A", "DC StartTime1 LH" });
            m_OffsetList.Add(new string[] { "99C", "DC StartTime1 HL" });
            m_OffsetList.Add(new string[] { "99E", "DC StartTime1 HH" });
            m_OffsetList.Add(new string[] { "9A0", "DC CycTime0 L" });
            m_OffsetList.Add(new string[] { "9A2", "DC CycTime0 H" });
            m_OffsetList.Add(new string[] { "9A4", "DC CycTime1 L" });
            m_OffsetList.Add(new string[] { "9A6", "DC CycTime1 H" });
            m_OffsetList.Add(new string[] { "9A8", "DC Latch Ctrl", "1", "Latch 0 Positive", "1", "Latch 0 Negative", "6", "Reserved", "1", "Latch 1 Positive", "1", "Latch 1 Negative", "6", "Reserved" });
            m_OffsetList.Add(new string[] { "9AE", "DC Latch Status", "1", "Event Latch 0 Positive", "1", "Event Latch 0 Negative", "1", "Latch 0 Pin State", "5", "Reserved", "1", "Event Latch 1 Positive", "1", "Event Latch 1 Negative", "1", "Latch 1 Pin State", "5", "Reserved" });
            m_OffsetList.Add(new string[] { "9B0", "DC Latch0 Pos LL" });
            m_OffsetList.Add(new string[] { "9B2", "DC Latch0 Pos LH" });
            m_OffsetList.Add(new string[] { "9B4", "DC Latch0 Pos HL" });
            m_OffsetList.Add(new string[] { "9B6", "DC Latch0 Pos HH" });
            m_OffsetList.Add(new string[] { "9B8", "DC Latch0 Neg LL" });
            m_OffsetList.Add(new string[] { "9BA", "DC Latch0 Neg LH" });
            m_OffsetList.Add(new string[] { "9BC", "DC Latch0 Neg HL" });
            m_OffsetList.Add(new string[] { "9BE", "DC Latch0 Neg HH" });
            m_OffsetList.Add(new string[] { "9C0", "DC Latch1 Pos LL" });
            m_OffsetList.Add(new string[] { "9C2", "DC Latch1 Pos LH" });
            m_OffsetList.Add(new string[] { "9C4", "DC Latch1 Pos HL" });
            m_OffsetList.Add(new string[] { "9C6", "DC Latch1 Pos HH" });
            m_OffsetList.Add(new string[] { "9C8", "DC Latch1 Neg LL" });
            m_OffsetList.Add(new string[] { "9CA", "DC Latch1 Neg LH" });
            m_OffsetList.Add(new string[] { "9CC", "DC Latch1 Neg HL" });
            m_OffsetList.Add(new string[] { "9CE", "DC Latch1 Neg HH" });
            m_OffsetList.Add(new string[] { "9F0", "DC RecvSyncManChange L" });
            m_OffsetList.Add(new string[] { "9F2", "DC RecvSyncManChange H" });
            m_OffsetList.Add(new string[] { "9F8", "DC PdiSyncManStart L" });
            m_OffsetList.Add(new string[] { "9FA", "DC PdiSyncManStart H" });
            m_OffsetList.Add(new string[] { "9FC", "DC PdiSyncManChange L" });
            m_OffsetList.Add(new string[] { "9FE", "DC PdiSyncManChange H" });
            // 0xE00 is 3584. The last key before it, "9FE", is 2558, so any uploaded word from
            // 2560 to 3582 finds no entry and becomes an address-only node.
            m_OffsetList.Add(new string[] { "E00", "Power On", "2", "Port Mode", "1", "Logical Port 0", "1", "Logical Port 1", "1", "Logical Port 2", "1", "Logical Port 3", "2", "CPU Clock Output", "2", "TX Signal Shift", "1", "CLK25 Output Enable", "1", "Transparent Mode MII", "1", "Digital Ctrl/Status Move", "1", "PHY Address Offset", "1", "PHY Link Polarity" });
            m_OffsetList.Add(new string[] { "E02", "Product Id LH" });
            m_OffsetList.Add(new string[] { "E04", "Product Id HL" });
            m_OffsetList.Add(new string[] { "E06", "Product Id HH" });
            m_OffsetList.Add(new string[] { "E08", "Vendor Id  LL" });
            m_OffsetList.Add(new string[] { "E0A", "Vendor Id  LH" });
            m_OffsetList.Add(new string[] { "E0C", "Vendor Id  HL" });
            m_OffsetList.Add(new string[] { "E0E", "Vendor Id  HH" });
            m_OffsetList.Add(new string[] { "F00", "Digital Out L" });
            m_OffsetList.Add(new string[] { "F02", "Digital Out H" });
            m_OffsetList.Add(new string[] { "F10", "GPO LL" });
            m_OffsetList.Add(new string[] { "F12", "GPO LH" });
            m_OffsetList.Add(new string[] { "F14", "GPO HL" });
            m_OffsetList.Add(new string[] { "F16", "GPO HH" });
            m_OffsetList.Add(new string[] { "F18", "GP1 LL" });
            m_OffsetList.Add(new string[] { "F1A", "GP1 LH" });
            m_OffsetList.Add(new string[] { "F1C", "GP1 HL" });
            m_OffsetList.Add(new string[] { "F1E", "GP1 HH" });
            // The User RAM run covers 0xF80 (3968) to 0xFFE (4094) in steps of 2, which is (4094 -
            // 3968) / 2 + 1 = 64 entries. They share one label and differ only in the address at
            // index 0.
            m_OffsetList.Add(new string[] { "F80", "User RAM" });
            m_OffsetList.Add(new string[] { "F82", "User RAM" });
            m_OffsetList.Add(new string[] { "F84", "User RAM" });
            m_OffsetList.Add(new string[] { "F86", "User RAM" });
            m_OffsetList.Add(new string[] { "F88", "User RAM" });
            m_OffsetList.Add(new string[] { "F8A", "User RAM" });
            m_OffsetList.Add(new string[] { "F8C", "User RAM" });
            m_OffsetList.Add(new string[] { "F8E", "User RAM" });
            m_OffsetList.Add(new string[] { "F90", "User RAM" });
            m_OffsetList.Add(new string[] { "F92", "User RAM" });
            m_OffsetList.Add(new string[] { "F94", "User RAM" });
            m_OffsetList.Add(new string[] { "F96", "User RAM" });
            m_OffsetList.Add(new string[] { "F98", "User RAM" });
            m_OffsetList.Add(new string[] { "F9A", "User RAM" });
            m_OffsetList.Add(new string[] { "F9C", "User RAM" });
            m_OffsetList.Add(new string[] { "F9E", "User RAM" });
            m_OffsetList.Add(new string[] { "FA0", "User RAM" });
            m_OffsetList.Add(new string[] { "FA2", "User RAM" });
            m_OffsetList.Add(new string[] { "FA4", "User RAM" });
            m_OffsetList.Add(new string[] { "FA6", "User RAM" });
            m_OffsetList.Add(new string[] { "FA8", "User RAM" });
            m_OffsetList.Add(new string[] { "FAA", "User RAM" });
            m_OffsetList.Add(new string[] { "FAC", "User RAM" });
            m_OffsetList.Add(new string[] { "FAE", "User RAM" });
            m_OffsetList.Add(new string[] { "FB0", "User RAM" });
            m_OffsetList.Add(new string[] { "FB2", "User RAM" });
            m_OffsetList.Add(new string[] { "FB4", "User RAM" });
            m_OffsetList.Add(new string[] { "FB6", "User RAM" });
            m_OffsetList.Add(new string[] { "FB8", "User RAM" });
            m_OffsetList.Add(new string[] { "FBA", "User RAM" });
            m_OffsetList.Add(new string[] { "FBC", "User RAM" });
            m_OffsetList.Add(new string[] { "FBE", "User RAM" });
            m_OffsetList.Add(new string[] { "FC0", "User RAM" });
            m_OffsetList.Add(new string[] { "FC2", "User RAM" });
            m_OffsetList.Add(new string[] { "FC4", "User RAM" });
            m_OffsetList.Add(new string[] { "FC6", "User RAM" });
            m_OffsetList.Add(new string[] { "FC8", "User RAM" });
            m_OffsetList.Add(new string[] { "FCA", "User RAM" });
            m_OffsetList.Add(new string[] { "FCC", "User RAM" });
            m_OffsetList.Add(new string[] { "FCE", "User RAM" });
            m_OffsetList.Add(new string[] { "FD0", "User RAM" });
            m_OffsetList.Add(new string[] { "FD2", "User RAM" });
            m_OffsetList.Add(new string[] { "FD4", "User RAM" });
            m_OffsetList.Add(new string[] { "FD6", "User RAM" });
            m_OffsetList.Add(new string[] { "FD8", "User RAM" });
            m_OffsetList.Add(new string[] { "FDA", "User RAM" });
            m_OffsetList.Add(new string[] { "FDC", "User RAM" });
            m_OffsetList.Add(new string[] { "FDE", "User RAM" });
            m_OffsetList.Add(new string[] { "FE0", "User RAM" });
            m_OffsetList.Add(new string[] { "FE2", "User RAM" });
            m_OffsetList.Add(new string[] { "FE4", "User RAM" });
            m_OffsetList.Add(new string[] { "FE6", "User RAM" });
            m_OffsetList.Add(new string[] { "FE8", "User RAM" });
            m_OffsetList.Add(new string[] { "FEA", "User RAM" });
            m_OffsetList.Add(new string[] { "FEC", "User RAM" });
            m_OffsetList.Add(new string[] { "FEE", "User RAM" });
            m_OffsetList.Add(new string[] { "FF0", "User RAM" });
            m_OffsetList.Add(new string[] { "FF2", "User RAM" });
            m_OffsetList.Add(new string[] { "FF4", "User RAM" });
            m_OffsetList.Add(new string[] { "FF6", "User RAM" });
            m_OffsetList.Add(new string[] { "FF8", "User RAM" });
            m_OffsetList.Add(new string[] { "FFA", "User RAM" });
            m_OffsetList.Add(new string[] { "FFC", "User RAM" });
            // This is the highest key, 4094. Words past it never match, and for ranges ending
            // above it the early exit in MemoryUpload never fires, so the scan runs through the
            // whole table for each word.
            m_OffsetList.Add(new string[] { "FFE", "User RAM" });
        }
        


        
        /// <summary>
        /// 按 16 位字逐个读取内存数据，依据 m_OffsetList 第0列匹配偏移，生成对应的内存节点
        /// </summary>
        /// <param name="Offset">起始内存地址偏移</param>
        /// <param name="Length">读取的字节长度</param>
        /// <param name="tmpValue">指向已读取内存数据的指针</param>
        internal void MemoryUpload(UInt16 Offset,UInt32 Length,ref IntPtr tmpValue)
        {
            // The array gets Length / 2 slots and replaces any array from an earlier call. For
            // Length 6 that is 3 slots; for Length 0 the array is empty and the loop below does
            // not run.
            m_memoryNode = new treeNode_Memory[Length / 2];


            // i walks absolute addresses while j walks array slots in step, so j == (i - Offset) /
            // 2. For Offset 0x100 (256) and Length 6, the loop runs i = 256, 258, 260 with j = 0,
            // 1, 2 and stops at 262. The int and uint operands are both widened to long for the
            // comparison.
            for (int i = Offset, j = 0; i < (Offset + Length); i += 2, j++)
            {
                // Records whether any table entry matched this address; if none did, the word
                // still gets a node after the scan.
                bool IsContain = false;
                // The table is scanned linearly for every word, starting from its first entry each
                // time. The first matching key wins, so a duplicated key further down would never
                // be used.
                for (int k = 0; k < m_OffsetList.Count; k++)
                {
                    // Keys are parsed in base 16, so "102" is 258 and "9AE" is 2478. A key with a
                    // character that is not a hex digit would make Convert.ToInt32 throw a
                    // FormatException.
                    int tmpOffset = Convert.ToInt32(m_OffsetList[k][0],16);
                    // The buffer is indexed relative to Offset, not by absolute address. For i =
                    // 258 with Offset 256, the read starts at byte 2 of the buffer, so the caller
                    // must supply at least Length readable bytes. The address depends only on i,
                    // so every pass of this inner loop for one word reads the same two bytes. The
                    // method never reassigns tmpValue, even though it is passed by ref.
                    IntPtr ptr = new IntPtr(tmpValue.ToInt64() + (i - Offset));
                    //读取 16 位有符号整数并转换为 ushort，作为无符号数据表示
                    ushort tmpValuex = (ushort)System.Runtime.InteropServices.Marshal.ReadInt16(ptr);
                    

                    // A match needs exact equality with the word address. Every key in the table
                    // is even, so with an odd Offset no word ever matches and every slot becomes
                    // an address-only node.
                    if (tmpOffset == i)
                    {
                        IsContain = true;
                        // Entries longer than 2 carry width/name pairs, so the whole array goes to
                        // the node. For example, "120" (6 items) takes this branch, while "134" (2
                        // items) takes the label-only branch.
                        if (m_OffsetList[k].Length > 2)
                        {
                            // This passes the absolute address, the complete entry and the word as
                            // an unsigned value. A read of -1 arrives here as 65535, because the
                            // cast keeps the bit pattern.
                            m_memoryNode[j] = new treeNode_Memory(i, m_OffsetList[k], tmpValuex);
                        }
                        else
                        {
                            // This overload takes the label string, index 1, in place of the
                            // array, and no field data.
                            m_memoryNode[j] = new treeNode_Memory(i, m_OffsetList[k][1], tmpValuex);
			}
                        // Stops at the first matching key, which leaves IsContain true, so the
                        // fallback below is skipped.
                        break;
                    }
                    else
                    {
                        // The table is in ascending address order, so the scan can stop once a key
                        // passes the end address Offset + Length. With end 262, scanning for 260
                        // stops at "108" (264), because no later key can match. An entry inserted
                        // out of order after a larger key would be missed for ranges that end
                        // before that larger key.
                        if (tmpOffset > (Offset + Length))
                        {
                            // Leaves IsContain false, so the word falls through to the
                            // address-only node.
                            break;
                        }
                    }
                }

                // Covers words between listed keys, words past the table's last key and every word
                // of an odd-aligned range. For example, 260 (0x104) gets a node built from its
                // address alone.
                if (!IsContain)
                {
                    // This overload gets only the address. The word value read above is not
                    // passed, so the node cannot show it.
                    m_memoryNode[j] = new treeNode_Memory(i);
                }
            }
        }
    
    }
}
