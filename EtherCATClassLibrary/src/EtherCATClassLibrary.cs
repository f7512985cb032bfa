/*
 * Holds tree nodes that show a 16-bit memory word and its bit fields in a WinForms TreeView, and
 * static helpers that turn numeric status codes into readable text. treeNode_Memory keeps an
 * offset and a raw value. Its array constructor splits that value into treeNode_SubMemory entries
 * by walking (width, name) pairs from the least significant bit upward. ErrorCode maps SDO abort
 * codes, API error codes, emergency messages and FoE result codes to strings, and for SDO aborts
 * it can also show a warning box. The helpers keep no state, so they can be called in any order.
 * The three that take HideMsg return an empty string when it is set.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
    #region treeNode

    /// <summary>
    /// A tree node for one memory word. Its caption is the node Text, and the fields below hold the
    /// word's location, value and optional bit-field breakdown.
    /// </summary>
    internal class treeNode_Memory : TreeNode
    {
        /// <summary>
        /// The offset the caller passes to each constructor. It is stored as given and not checked
        /// or used anywhere else in this class.
        /// </summary>
        internal int m_Offs = 0;

        /// <summary>
        /// The raw 16-bit value of the word. The offset-only constructor leaves it at 0, and the
        /// array constructor slices it into sub-fields.
        /// </summary>
        internal ushort m_Dec = 0;

        /// <summary>
        /// Display text that starts as "--". None of the constructors here change it.
        /// </summary>
        internal string m_Char = "--";

        /// <summary>
        /// Stays null unless the array constructor ran, so check for null before iterating. The
        /// sub-nodes are kept only in this array and are not added to the node's Nodes collection
        /// here.
        /// </summary>
        internal treeNode_SubMemory[] m_submemoryNode = null;

        #region Constructor

        /// <summary>
        /// Creates a placeholder node with an empty caption, a value of 0 and no sub-fields.
        /// </summary>
        internal treeNode_Memory(int Offset)
        {
            m_Offs = Offset;
            this.Text = "";
        }

        /// <summary>
        /// Creates a plain word node with a caption and a value but no bit-field breakdown, so
        /// m_submemoryNode stays null.
        /// </summary>
        internal treeNode_Memory(int Offset, string Name, ushort Value)
        {
            m_Offs = Offset;
            m_Dec = Value;
            this.Text = Name;
        }

        /// <summary>
        /// Name layout: index 1 is the caption, and from index 2 on the entries alternate between a
        /// field width in bits (as text) and that field's name. Index 0 is never read. An array
        /// shorter than 2 throws IndexOutOfRangeException at Name[1].
        /// </summary>
        internal treeNode_Memory(int Offset, string[] Name, ushort Value)
        {
            m_Offs = Offset;
            m_Dec = Value;
            this.Text = Name[1];

            // The pair count uses integer division. A length of 6 gives 2 fields, a length of 2 or
            // 3 gives an empty array, and with an odd length the last lone entry is ignored.
            m_submemoryNode = new treeNode_SubMemory[((Name.Length) / 2 - 1)];
            // Running start bit of the next field. Fields sit next to each other, in the order
            // they appear in Name, starting at bit 0.
            int BitFromStart = 0;

            for (int counter = 0; counter < ((Name.Length) / 2 - 1); counter++)
            {
                // The width is parsed from text. Non-numeric text throws FormatException, and a
                // negative value or one above 65535 throws OverflowException.
                UInt16 Bits = Convert.ToUInt16(Name[counter * 2 + 2]);
                // A mask of Bits low one-bits: 1 gives 1, 3 gives 7, and 16 gives 65535.
                int Mask = (int)Math.Pow(2, Bits) - 1;
                // Worked example: with Value 11 (binary 1011) and widths 1 then 3, the first field
                // is 11 & 1 = 1. BitFromStart then becomes 1, so the second field is (11 >> 1) & 7
                // = 5.
                m_submemoryNode[counter] = new treeNode_SubMemory(Bits, Name[counter * 2 + 3], Convert.ToUInt16((Value >> BitFromStart) & Mask));
                // Advances past this field so the next one begins on the bit right after it. The
                // sum of the widths is not compared with 16 here.
                BitFromStart += Bits;
            }
        }
        #endregion
    }

    /// <summary>
    /// One bit field of a parent memory word. It holds its width and its already extracted value,
    /// with the field name as the node Text.
    /// </summary>
    internal class treeNode_SubMemory : TreeNode
    {
        /// <summary>
        /// Width of the field in bits, as parsed by the parent constructor.
        /// </summary>
        internal ushort Bits;
        /// <summary>
        /// The field value after shifting down and masking, so it lies between 0 and 2^Bits - 1.
        /// </summary>
        internal ushort Value;

        /// <summary>
        /// Stores the arguments as given, with no range checks.
        /// </summary>
        internal treeNode_SubMemory(ushort Bits, string Name, ushort Value)
        {
            this.Bits = Bits;
            this.Text = Name;
            this.Value = Value;
        }
    }

    #endregion

    /*=============================================================================
     * 
     * Error and Emergency Hex-Code to string class
     * 
     *=============================================================================*/

    class ErrorCode
    {
        /// <summary>
        /// Other names the callers use for drabetix.ErrorCode.AEC_SUCCESS and for the CoE data-type
        /// codes of an SDO entry.
        /// </summary>
        public const uint AECAT_RESULT_OK = (uint)drabetix.ErrorCode.AEC_SUCCESS;
        public enum ECERR : uint { SUCCESS = drabetix.ErrorCode.AEC_SUCCESS }
        public enum AEC_RETURN_CODE : uint { SUCCESS = drabetix.ErrorCode.AEC_SUCCESS }
        /// <summary>
        /// Unlike the two enums above, this success value comes from drabetix.AbortCode, so it
        /// belongs with SDO abort codes and not with API return codes.
        /// </summary>
        public enum SDO_RCODE : uint { SUCCESS = drabetix.AbortCode.AEC_OD_SUCCESSFUL }
        /// <summary>
        /// Numbered 1 through 9. Values outside this range have no named member but can still be
        /// cast to the enum.
        /// </summary>
        public enum SDO_DATA_TYPE : ushort { BOOLEANENTRY = 1, INT8ENTRY = 2, INT16ENTRY = 3, INT32ENTRY = 4, UINT8ENTRY = 5, UINT16ENTRY = 6, UINT32ENTRY = 7, REAL32ENTRY = 8, VSTR = 9 }

        /// <summary>
        /// Shows a modal warning box for each of the 20 abort codes listed. A zero or unlisted code
        /// shows nothing. The call blocks until the box is closed, and nothing is returned.
        /// </summary>
        public static void SdoAbortMessage(uint AbortCode)
        {
            switch (AbortCode)
            {
                case 0x05030000:
                    MessageBox.Show("Toggle bit not changed", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 0x05040001:
                    MessageBox.Show("SDO command specifier invalid or unknown", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 0x06010000:
                    MessageBox.Show("Access to this object is not supported", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 0x06010002:
                    MessageBox.Show("Attempt to write to a Read_Only parameter", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 0x06020000:
                    MessageBox.Show("The object is not found in the object directory", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 0x06040041:
                    MessageBox.Show("The object can not be mapped into the PDO", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 0x06040042:
                    MessageBox.Show("The number and/or length of mapped objects would exceed the PDO length", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 0x06040043:
                    MessageBox.Show("General parameter incompatibility", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 0x06040047:
                    MessageBox.Show("General internal error in device", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 0x06060000:
                    MessageBox.Show("Access interrupted due to hardware error", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 0x06070010:
                    MessageBox.Show("Data type or parameter length do not agree or are unknown", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 0x06070012:
                    MessageBox.Show("Data type does not agree, parameter length too great", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 0x06070013:
                    MessageBox.Show("Data type does not agree, parameter length too short", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 0x06090011:
                    MessageBox.Show("Sub-index not present", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 0x06090030:
                    MessageBox.Show("General value range error", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 0x06090031:
                    MessageBox.Show("Value range error: parameter value too great", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 0x06090032:
                    MessageBox.Show("Value range error: parameter value too small", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 0x060A0023:
                    MessageBox.Show("Resource not available", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 0x08000021:
                    MessageBox.Show("Access not possible due to local application", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case 0x08000022:
                    MessageBox.Show("Access not possible due to current device status", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
            }
        }

        /// <summary>
        /// Builds text of the form "AbortCode : 0x06020000(The object is not found in the object
        /// directory)". HideMsg is checked before anything else, so a set flag always gives an
        /// empty string.
        /// </summary>
        public static string SdoAbortString(uint AbortCode, bool HideMsg)
        {
            if (HideMsg)
                return "";

            // X8 pads to eight upper-case hex digits, so 0x6020000 prints as 06020000. The prefix
            // is built before the switch, and the zero case below throws it away.
            string ErrorString = "AbortCode : 0x" + string.Format("{0:X8}", AbortCode) + "(";
            switch (AbortCode)
            {
                // A zero abort code gives an empty string, the same as HideMsg, so a successful
                // transfer adds no text.
                case 0x00000000:
                    return "";
                case 0x05030000:
                    ErrorString += "Toggle bit not changed";
                    break;
                case 0x05040001:
                    ErrorString += "SDO command specifier invalid or unknown";
                    break;
                case 0x06010000:
                    ErrorString += "Access to this object is not supported";
                    break;
                case 0x06010002:
                    ErrorString += "Attempt to write to a Read_Only parameter";
                    break;
                case 0x06020000:
                    ErrorString += "The object is not found in the object directory";
                    break;
                case 0x06040041:
                    ErrorString += "The object cannot be mapped into the PDO";
                    break;
                case 0x06040042:
                    ErrorString += "The number and/or length of mapped objects would exceed the PDO length";
                    break;
                case 0x06040043:
                    ErrorString += "General parameter incompatibility";
                    break;
                case 0x06040047:
                    ErrorString += "General internal error in device";
                    break;
                case 0x06060000:
                    ErrorString += "Access interrupted due to hardware error";
                    break;
                case 0x06070010:
                    ErrorString += "Data type or parameter length do not agree or are unknown";
                    break;
                case 0x06070012:
                    ErrorString += "Data type does not agree, parameter length too great";
                    break;
                case 0x06070013:
                    ErrorString += "Data type does not agree, parameter length too short";
                    break;
                case 0x06090011:
                    ErrorString += "Sub-index not present";
                    break;
                case 0x06090030:
                    ErrorString += "General value range error";
                    break;
                case 0x06090031:
                    ErrorString += "Value range error: parameter value too great";
                    break;
                case 0x06090032:
                    ErrorString += "Value range error: parameter value too small";
                    break;
                case 0x060A0023:
                    ErrorString += "Resource not available";
                    break;
                case 0x08000021:
                    ErrorString += "Access not possible due to local application";
                    break;
                case 0x08000022:
                    ErrorString += "Access not possible due to current device status";
                    break;
                // An unlisted code still keeps its hex value in the prefix, so the raw code stays
                // visible.
                default:
                    ErrorString += "Unknown error code";
                    break;
            }
            ErrorString += ")";
            return ErrorString;
        }

        /// <summary>
        /// Unlike SdoAbortString, a zero code here is not suppressed: it gives "ErrorCode :
        /// 0x00000000(AEC_SUCCESS)". Only HideMsg yields an empty string.
        /// </summary>
        public static string APIErrorString(uint ErrorCode, bool HideMsg)
        {
            if (HideMsg)
                return "";

            string ErrorString = "ErrorCode : 0x" + string.Format("{0:X8}", ErrorCode) + "(";
            switch (ErrorCode)
            {
                case 0x00000000:
                    ErrorString += "AEC_SUCCESS";
                    break;
                // The named error codes run one after another from 0x30300001 to 0x30300028. Any
                // value outside that run, other than zero, falls to the default text.
                case 0x30300001:
                    ErrorString += "AEC_GENERAL_ERROR";
                    break;
                case 0x30300002:
                    ErrorString += "AEC_SLAVE_NOT_FOUND";
                    break;
                case 0x30300003:
                    ErrorString += "AEC_MEMORY_INSUFFICIENCY";
                    break;
                case 0x30300004:
                    ErrorString += "AEC_XML_READ_FAILED";
                    break;
                case 0x30300005:
                    ErrorString += "AEC_PDO_NOT_FOUND";
                    break;
                case 0x30300006:
                    ErrorString += "AEC_SDO_UPLOAD_FAILED";
                    break;
                case 0x30300007:
                    ErrorString += "AEC_SDO_DOWNLOAD_FAILED";
                    break;
                case 0x30300008:
                    ErrorString += "AEC_ALIAS_NOT_FOUND";
                    break;
                case 0x30300009:
                    ErrorString += "AEC_POSITION_NOT_FOUND";
                    break;
                case 0x3030000A:
                    ErrorString += "AEC_ALIAS_SET_FAILED";
                    break;
                case 0x3030000B:
                    ErrorString += "AEC_GET_XML_INFO_FAILED";
                    break;
                case 0x3030000C:
                    ErrorString += "AEC_CALLBACK_NOT_FOUND";
                    break;
                case 0x3030000D:
                    ErrorString += "AEC_NETWORK_ERROR";
                    break;
                case 0x3030000E:
                    ErrorString += "AEC_PARAMETER_INVALID";
                    break;
                case 0x3030000F:
                    ErrorString += "AEC_CALLBACK_REGISTERED";
                    break;
                case 0x30300010:
                    ErrorString += "AEC_SDO_NOT_FOUND";
                    break;
                case 0x30300011:
                    ErrorString += "AEC_PDO_ENTRY_NOT_FOUND";
                    break;
                case 0x30300012:
                    ErrorString += "AEC_SDO_ENTRY_NOT_FOUND";
                    break;
                case 0x30300013:
                    ErrorString += "AEC_NET_DEVICE_NOT_FOUND";
                    break;
                case 0x30300014:
                    ErrorString += "AEC_NIC_RESOURCE_NOT_FOUND";
                    break;
                case 0x30300015:
                    ErrorString += "AEC_SLAVE_CONFIG_NOT_FOUND";
                    break;
                case 0x30300016:
                    ErrorString += "AEC_TIME_OUT";
                    break;
                case 0x30300017:
                    ErrorString += "AEC_NOT_READY";
                    break;
                case 0x30300018:
                    ErrorString += "AEC_MASTER_NOT_FOUND";
                    break;
                case 0x30300019:
                    ErrorString += "AEC_MSGQUEUE_NOT_FOUND";
                    break;
                case 0x3030001A:
                    ErrorString += "AEC_MASTER_IN_USE";
                    break;
                case 0x3030001B:
                    ErrorString += "AEC_NOT_SUPPORT";
                    break;
                case 0x3030001C:
                    ErrorString += "AEC_NICINDEX_EXCEED";
                    break;
                case 0x3030001D:
                    ErrorString += "AEC_NO_NIC_DEVICE";
                    break;
                case 0x3030001E:
                    ErrorString += "AEC_MASTER_HAS_STARTED";
                    break;
                case 0x3030001F:
                    ErrorString += "AEC_LENGTH_INVALID";
                    break;
                case 0x30300020:
                    ErrorString += "AEC_WRONG_SLAVE_STATE";
                    break;
                case 0x30300021:
                    ErrorString += "AEC_VALUE_OUT_OF_RANGE";
                    break;
                case 0x30300022:
                    ErrorString += "AEC_ALREADY_INITIALIZED";
                    break;
                case 0x30300023:
                    ErrorString += "AEC_NOT_INITIALIZED";
                    break;
                case 0x30300024:
                    ErrorString += "AEC_REG_UPLOAD_FAILED";
                    break;
                case 0x30300025:
                    ErrorString += "AEC_REG_DOWNLOAD_FAILED";
                    break;
                case 0x30300026:
                    ErrorString += "AEC_FOE_UPLOAD_FAILED";
                    break;
                case 0x30300027:
                    ErrorString += "AEC_FOE_DOWNLOAD_FAILED";
                    break;
                case 0x30300028:
                    ErrorString += "AEC_HANDEL_ERROR";
                    break;
                default:
                    ErrorString += "Unknown error code";
                    break;
            }
            ErrorString += ")";
            return ErrorString;
        }

        /// <summary>
        /// Has no HideMsg flag. It returns an empty string whenever ErrorCode, ErrorRegister or the
        /// required data byte is not one of the combinations listed.
        /// </summary>
        public static string EmergencyString(uint ErrorCode, byte ErrorRegister, byte ErrorData1)
        {
            string EmergencyString = "";

            switch (ErrorCode)
            {
                // ErrorRegister 145 reports the module as exited and 146 as a mismatch, with
                // ErrorData1 shown as a decimal slot number. Any other register leaves the result
                // empty.
                case 65280:
                    if (ErrorRegister == 145)
                        EmergencyString = "IO module ( slot : " + ErrorData1 + ") exited";
                    else if (ErrorRegister == 146)
                        EmergencyString = "IO module ( slot : " + ErrorData1 + ") mismatch";
                    break;
                // ErrorRegister picks the base sentence, and ErrorData1 picks an optional detail
                // in parentheses. For example, (40960, 2, 14) gives "Invalid Sync Manager size
                // (Size of SM3 is not supported)". A data byte that matches nothing keeps just the
                // base sentence.
                case 40960:
                    if (ErrorRegister == 1)
                    {
                        EmergencyString = "Invalid Sync Manager address";
                        if (ErrorData1 == 8)
                            EmergencyString += " (SM 2 does not support an odd address)";
                        else if (ErrorData1 == 9)
                            EmergencyString += " (Address of SM 2 is not supported)";
                        else if (ErrorData1 == 12)
                            EmergencyString += " (SM3 does not support an odd address)";
                        else if (ErrorData1 == 13)
                            EmergencyString += " (Address of SM3 is not supported)";
                        else if (ErrorData1 == 16)
                            EmergencyString += " (SM4 does not support an odd address)";
                        else if (ErrorData1 == 17)
                            EmergencyString += " (Address of SM4 is not supported)";
                    }
                    else if (ErrorRegister == 2)
                    {
                        EmergencyString = "Invalid Sync Manager size";
                        if (ErrorData1 == 10)
                            EmergencyString += " (Size of SM2 is not supported)";
                        else if (ErrorData1 == 14)
                            EmergencyString += " (Size of SM3 is not supported)";
                        else if (ErrorData1 == 18)
                            EmergencyString += " (Size of SM4 is not supported)";
                    }
                    else if (ErrorRegister == 3)
                    {
                        EmergencyString = "Invalid Sync Manager settings";
                        if (ErrorData1 == 11)
                            EmergencyString += " (Settings of SM2 are not supported)";
                        else if (ErrorData1 == 15)
                            EmergencyString += " (Settings of SM3 are not supported)";
                        else if (ErrorData1 == 19)
                            EmergencyString += " (Settings of SM4 are not supported)";
                    }
                    break;
            }

            return EmergencyString;
        }

        /// <summary>
        /// Formats a result code as "ResultCode : 0x........(text)". AbortCode is read only when
        /// ResultCode is 8, and ignored for every other result.
        /// </summary>
        public static string FoEResultString(uint ResultCode, uint AbortCode, bool HideMsg)
        {
            if (HideMsg)
                return "";

            string ErrorString = "ResultCode : 0x" + string.Format("{0:X8}", ResultCode) + "(";
            switch (ResultCode)
            {
                // Result 0 gives the "Busy" text rather than an empty string, so zero is not
                // treated as silent success here the way it is in SdoAbortString.
                case 0:
                    ErrorString += "Busy";
                    break;
                case 1:
                    ErrorString += "Ready";
                    break;
                case 2:
                    ErrorString += "Idle";
                    break;
                case 3:
                    ErrorString += "Working counter error.";
                    break;
                case 4:
                    ErrorString += "Receive error.";
                    break;
                case 5:
                    ErrorString += "Protocol error.";
                    break;
                case 6:
                    ErrorString += "No data error.";
                    break;
                case 7:
                    ErrorString += "Packet number error.";
                    break;
                case 8:
                    // The abort code is nested inside the parentheses. For example, ResultCode 8
                    // with AbortCode 2 gives "ResultCode : 0x00000008(OpCode error. ErrorCode :
                    // 0x00000002)".
                    ErrorString += "OpCode error. ErrorCode : 0x" + string.Format("{0:X8}", AbortCode);
                    break;
                case 9:
                    ErrorString += "Timeout error.";
                    break;
                case 10:
                    ErrorString += "Error sending received data.";
                    break;
                case 11:
                    ErrorString += "Error acknowledging received data.";
                    break;
                case 12:
                    ErrorString += "Acknowledge error.";
                    break;
                case 13:
                    ErrorString += "Error fetching data from mailbox.";
                    break;
                case 14:
                    ErrorString += "No data while reading.";
                    break;
                case 15:
                    ErrorString += "Mailbox protocol error.";
                    break;
                case 16:
                    ErrorString += "Sending data length does not equal to request data length.";
                    break;
                // Any result above 16 lands here but keeps its hex value in the prefix.
                default:
                    ErrorString += "Unknown error code";
                    break;
            }
            ErrorString += ")";
            return ErrorString;
        }
    }
}
