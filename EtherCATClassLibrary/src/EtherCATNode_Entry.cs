/*
 * Holds the description of one object entry shown as a tree node and converts its value between
 * raw bytes and text. GetReturnValueString turns the bytes at an unmanaged pointer into a string,
 * and GetWriteValue turns user text into the bytes to send. Both pick the conversion first from
 * m_bitLength and then from the prefix of the data type name. Both return null when that pair of
 * width and type has no conversion, and let parse or marshal exceptions reach the caller.
 */
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System;

namespace EtherCATClassLibrary
{
    /// <summary>
    /// Fields are public or internal and are filled by derived node types. Both conversions depend
    /// on m_bitLength, so it must be set before either conversion method is called.
    /// </summary>
    internal class EtherCATNode_Entry : TreeNode
    {
        /// <summary>
        /// Stays -1 until an Init method in a derived node sets it.
        /// </summary>
        public int m_subIndex = -1;
        internal uint m_valueNum;

        /// <summary>
        /// Entry size in bits. A value of 1 selects the bit path; 8, 16 and 32 select the fixed
        /// widths; multiples of 8 above 32 select the 64-bit path in both conversion methods.
        /// </summary>
        public uint m_bitLength;
        internal uint m_bitOffset;
        public string m_entryName;
        public string m_entryType;
        public string m_comment;
        public uint m_index;
        /// <summary>
        /// Position of the entry within its PDO, sent to the master when the entry is queried
        /// online.
        /// </summary>
        internal uint m_entryPos;
        /// <summary>
        /// Last text produced by ReadValue; null when no conversion matched.
        /// </summary>
        public string m_value;
        internal string m_valueType;

        internal EtherCATNode_Entry() { }

        /// <summary>
        /// Reads the value at pdata and formats it according to datatype. pdata must point to at
        /// least m_bitLength/8 bytes, and to 8 bytes on the wide path. Type names are matched by
        /// prefix, so "UINT16" matches "UINT" and "INT8" matches "INT"; "UINT" never passes an
        /// "INT" test, because StartsWith compares from the first character.
        /// </summary>
        internal string GetReturnValueString(IntPtr pdata, string datatype)
        {
            try
            {
                // Copies the whole field, decodes it with the system default code page and cuts
                // the text at the first NUL. A field holding two characters followed by zero bytes
                // yields just those two characters. With no NUL, every byte is kept.
                if (datatype.StartsWith("STRING"))
                {
                    byte[] data = new byte[m_bitLength / 8];
                    Marshal.Copy(pdata, data, 0, data.Length);
                    string szString = Encoding.Default.GetString(data, 0, data.Length);
                    int pos = szString.IndexOf('\0');
                    if (pos >= 0)
                    {
                        szString = szString.Substring(0, pos);
                    }
                    return szString;
                }

                // A single bit is read as a whole byte, so any nonzero byte counts as true. Types
                // other than BOOL at this width give null.
                if (1 == m_bitLength)
                {
                    if (datatype.StartsWith("BOOL"))
                    {
                        byte data = Marshal.ReadByte(pdata);
                        if (data > 0)
                        {
                            return "true";
                        }
                        else
                        {
                            return "false";
                        }
                    }
                    else
                    {
                        return null;
                    }
                }

                if (m_bitLength % 8 == 0)
                {
                    if (0x08 == m_bitLength)
                    {
                        // The byte is reinterpreted as sbyte for signed types, so 0xFF gives "-1"
                        // under INT or SINT and "255" under UINT or USINT.
                        if (datatype.StartsWith("INT") || datatype.StartsWith("SINT"))
                        {
                            byte[] data = new byte[1];
                            Marshal.Copy(pdata, data, 0, 1);
                            return ((sbyte)data[0]).ToString();
                        }
                        else if (datatype.StartsWith("UINT") || datatype.StartsWith("USINT"))
                        {
                            return Marshal.ReadByte(pdata).ToString();
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else if (0x10 == m_bitLength)
                    {
                        // The signed read uses Marshal.ReadInt16, while the unsigned one copies
                        // two bytes and uses BitConverter; both read in the machine's byte order.
                        if (datatype.StartsWith("INT"))
                        {
                            return Marshal.ReadInt16(pdata).ToString();
                        }
                        if (datatype.StartsWith("UINT"))
                        {
                            byte[] data = new byte[2];
                            Marshal.Copy(pdata, data, 0, 2);
                            return BitConverter.ToUInt16(data, 0).ToString();
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else if (0x20 == m_bitLength)
                    {
                        // For 32-bit types, FLOAT reinterprets the four bytes as an IEEE single
                        // and formats it with the current culture, so the decimal separator
                        // follows the machine's settings.
                        if (datatype.StartsWith("INT") || datatype.StartsWith("DINT"))
                        {
                            return Marshal.ReadInt32(pdata).ToString();
                        }
                        else if (datatype.StartsWith("UINT") || datatype.StartsWith("UDINT"))
                        {
                            byte[] data = new byte[4];
                            Marshal.Copy(pdata, data, 0, 4);
                            return BitConverter.ToUInt32(data, 0).ToString();
                        }
                        if (datatype.StartsWith("FLOAT"))
                        {
                            byte[] data = new byte[4];
                            Marshal.Copy(pdata, data, 0, 4);
                            return BitConverter.ToSingle(data, 0).ToString();
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else if (m_bitLength / 0x08 > 4)
                    {
                        // This path always reads exactly 8 bytes and picks INT, UINT or DOUBLE;
                        // any other type name at this width gives null.
                        if (datatype.StartsWith("INT"))
                        {
                            return Marshal.ReadInt64(pdata).ToString();
                        }
                        else if (datatype.StartsWith("UINT"))
                        {
                            byte[] data = new byte[8];
                            Marshal.Copy(pdata, data, 0, 8);
                            return BitConverter.ToUInt64(data, 0).ToString();
                        }
                        if (datatype.StartsWith("DOUBLE"))
                        {
                            byte[] data = new byte[8];
                            Marshal.Copy(pdata, data, 0, 8);
                            return BitConverter.ToDouble(data, 0).ToString();
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
                // Reached for widths that no branch handles, such as 24 bits, where 24/8 is 3 and
                // so not above 4.
                return null;
            }
            catch (Exception ex)
            {
                // Exceptions from Marshal, BitConverter or a null datatype pass to the caller;
                // ReadValue catches them and logs the failure.
                throw ex;
            }
        }

        /// <summary>
        /// Parses str into the bytes for this entry. Text starting with "0x" is read as hexadecimal
        /// once the prefix is removed, and anything else is read as decimal. Convert throws
        /// FormatException or OverflowException on bad or out-of-range text, and the exception
        /// reaches the caller. Multi-byte results come out in the machine's byte order.
        /// </summary>
        internal byte[] GetWriteValue(string str, string datatype)
        {
            try
            {
                byte[] data;
                // For STRING the result is only the encoded text, so its length follows the input
                // rather than the field. WriteValue pads it with zeros up to m_bitLength/8.
                if (datatype.StartsWith("STRING"))
                {
                    data = new byte[m_bitLength / 8];
                    data = Encoding.Default.GetBytes(str);
                    return data;
                }
                else if (1 == m_bitLength)
                {
                    data = new byte[1];
                    if (datatype.StartsWith("BOOL"))
                    {
                        // Any nonzero number becomes 1: "0x10" parses to 16 and is stored as 0x01,
                        // while "0" stays 0x00.
                        if (str.StartsWith("0x"))
                        {
                            data[0] = Convert.ToByte(str.Remove(0, 2), 0x10);
                        }
                        else
                        {
                            data[0] = Convert.ToByte(str);
                        }

                        if (data[0] > 0)
                        {
                            data[0] = 0x01;
                        }
                        else
                        {
                            data[0] = 0x00;
                        }
                    }
                    return data;
                }

                if (m_bitLength % 8 == 0)
                {
                    if (0x08 == m_bitLength)
                    {
                        data = new byte[1];
                        // Signed parsing goes through sbyte, so "-1" and "0xFF" both store 0xFF,
                        // and "200" overflows sbyte and throws.
                        if (datatype.StartsWith("INT") || datatype.StartsWith("SINT"))
                        {
                            if (str.StartsWith("0x"))
                            {
                                data[0] = (byte)Convert.ToSByte(str.Remove(0, 2), 0x10);
                            }
                            else
                            {
                                data[0] = (byte)Convert.ToSByte(str);
                            }

                        }
                        else if (datatype.StartsWith("UINT") || datatype.StartsWith("USINT"))
                        {
                            if (str.StartsWith("0x"))
                            {
                                data[0] = Convert.ToByte(str.Remove(0, 2), 0x10);
                            }
                            else
                            {
                                data[0] = Convert.ToByte(str);
                            }
                        }
                        return data;
                    }
                    else if (0x10 == m_bitLength)
                    {
                        data = new byte[2];
                        // For signed types, hex input is taken as two's complement, so "0xFFFF"
                        // gives -1 and the bytes FF FF. On a little-endian machine "0x1234" is
                        // stored as 34 12.
                        if (datatype.StartsWith("INT"))
                        {
                            if (str.StartsWith("0x"))
                            {
                                data = BitConverter.GetBytes(Convert.ToInt16(str.Remove(0, 2), 0x10));
                            }
                            else
                            {
                                data = BitConverter.GetBytes(Convert.ToInt16(str));
                            }
                        }
                        if (datatype.StartsWith("UINT"))
                        {
                            if (str.StartsWith("0x"))
                            {
                                data = BitConverter.GetBytes(Convert.ToUInt16(str.Remove(0, 2), 0x10));
                            }
                            else
                            {
                                data = BitConverter.GetBytes(Convert.ToUInt16(str));
                            }
                        }
                        return data;
                    }
                    else if (0x20 == m_bitLength)
                    {
                        data = new byte[4];
                        if (datatype.StartsWith("INT") || datatype.StartsWith("DINT"))
                        {
                            if (str.StartsWith("0x"))
                            {
                                data = BitConverter.GetBytes(Convert.ToInt32(str.Remove(0, 2), 0x10));
                            }
                            else
                            {
                                data = BitConverter.GetBytes(Convert.ToInt32(str));
                            }
                        }
                        if (datatype.StartsWith("UINT") || datatype.StartsWith("UDINT"))
                        {
                            if (str.StartsWith("0x"))
                            {
                                data = BitConverter.GetBytes(Convert.ToUInt32(str.Remove(0, 2), 0x10));
                            }
                            else
                            {
                                data = BitConverter.GetBytes(Convert.ToUInt32(str));
                            }
                        }
                        // FLOAT accepts only decimal text, parsed with the current culture. Input
                        // starting with "0x" returns null, which WriteValue reports as an input
                        // error.
                        if (datatype.StartsWith("FLOAT"))
                        {
                            if (str.StartsWith("0x"))
                            {
                                return null;
                            }
                            data = BitConverter.GetBytes(Convert.ToSingle(str));
                        }
                        return data;
                    }
                    else if (m_bitLength / 0x08 > 4)
                    {
                        // For INT, UINT and DOUBLE this path returns the 8 bytes from
                        // BitConverter. The zeroed array of field length is returned only when
                        // none of those types matches.
                        data = new byte[m_bitLength / 8];
                        if (datatype.StartsWith("INT"))
                        {
                            if (str.StartsWith("0x"))
                            {
                                data = BitConverter.GetBytes(Convert.ToInt64(str.Remove(0, 2), 0x10));
                            }
                            else
                            {
                                data = BitConverter.GetBytes(Convert.ToInt64(str));
                            }
                        }
                        if (datatype.StartsWith("UINT"))
                        {
                            if (str.StartsWith("0x"))
                            {
                                data = BitConverter.GetBytes(Convert.ToUInt64(str.Remove(0, 2), 0x10));
                            }
                            else
                            {
                                data = BitConverter.GetBytes(Convert.ToUInt64(str));
                            }
                        }
                        if (datatype.StartsWith("DOUBLE"))
                        {
                            if (str.StartsWith("0x"))
                            {
                                return null;
                            }
                            data = BitConverter.GetBytes(Convert.ToDouble(str));
                        }
                        return data;
                    }
                }
                // Widths with no branch, such as 12 or 24 bits, return null.
                return null;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
