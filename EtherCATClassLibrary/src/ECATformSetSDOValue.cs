/*
 * Dialog that edits one SDO entry value and hands it back in m_value after OK or the 1/0 buttons.
 * The caller sets m_bitsize and m_value, then assigns lb_entryType.Text. That assignment fires
 * lb_entryType_TextChanged, which stores m_entryType, picks the editable boxes and seeds them, so
 * the two fields must be set first. For integer entries the hex and decimal boxes mirror each
 * other through their TextChanged handlers. Each handler unhooks what it would retrigger while
 * rewriting text, and both refill the byte list in tb_binary.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace EtherCATClassLibrary
{
	internal partial class ECATformSetSDOValue : Form
	{
		/// <summary>
		/// Width in bits; picks the clamp range and digit count (8 gives two hex digits, 32 gives
		/// eight). Widths other than 1, 8, 16, 32 and 64 skip clamping and padding.
		/// </summary>
		internal uint m_bitsize;
		/// <summary>
		/// Matched by prefix, so "UINT16" counts as "UINT"; DINT and UDINT are also matched exactly
		/// for 32-bit entries.
		/// </summary>
		internal string m_entryType;
		/// <summary>
		/// Seeds the editor and holds the result: "0x"-prefixed hex for integer and bool entries,
		/// raw text for DOUBLE and STRING.
		/// </summary>
		internal string m_value = "";

		public ECATformSetSDOValue()
		{
			InitializeComponent();
		}

		private void bt_OK_Click(object sender, EventArgs e)
		{
			// Convert.ToUInt64 with base 16 accepts the "0x" prefix, and X16 rewrites the value
			// with all sixteen digits, e.g. "0x1F" becomes "0x000000000000001F".
			if (m_entryType.StartsWith("UINT64"))
			{
				m_value = "0x" + string.Format("{0:X16}", Convert.ToUInt64(tb_hex.Text, 16));
			}
			else if (m_entryType.StartsWith("DOUBLE"))
			{
				m_value = tb_float.Text;
			}
			else if (m_entryType.StartsWith("STRING"))
			{
				m_value = tb_string.Text;
			}
			else
			{
				m_value = tb_hex.Text;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void bt_Cancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void tb_hex_TextChanged(object sender, System.EventArgs e)
		{

			// Both handlers are unhooked because this method rewrites tb_hex, which would re-enter
			// itself, and tb_dec.
			tb_dec.TextChanged -= new System.EventHandler(this.tb_dec_TextChanged);
			tb_hex.TextChanged -= new System.EventHandler(this.tb_hex_TextChanged);

			String str = tb_hex.Text;

			// Restores a missing prefix: deleting the x from "0x1A" leaves "01A", which becomes
			// "0x01A" with the caret at the end.
			if (tb_hex.Text.StartsWith("0x") == false)
			{
				if (tb_hex.Text.Length < 2)
				{
					tb_hex.Text = "0x";
				}
				else
				{
					tb_hex.Text = "0x" + str.Replace("0x", "").Replace("x", "").ToUpper();
				}
				tb_hex.SelectionStart = tb_hex.Text.Length;
			}

			// An empty digit part cannot be parsed, so "0x" alone becomes "0x0".
			if (tb_hex.Text.Length == 2)
			{
				tb_hex.Text = "0x0";
			}

			Int64 val = 0;
			UInt64 uval = 0;
			try
			{
				// With base 16, sixteen digits with the top bit set parse as a negative two's
				// complement value (0xFFFFFFFFFFFFFFFF gives -1) rather than failing; uval is
				// filled only in the catch.
				val = Convert.ToInt64(tb_hex.Text.Substring(2), 0x10);
			}
			catch
			{
				// More than sixteen digits cannot fit in 64 bits, so the digits past the sixteenth are dropped.
				if (tb_hex.Text.Length > 18)
				{
					tb_hex.Text = tb_hex.Text.Substring(0, 18);
					tb_hex.SelectionStart = tb_hex.Text.Length;
					val = Convert.ToInt64(tb_hex.Text.Substring(2), 0x10);
				}
				uval = Convert.ToUInt64(tb_hex.Text.Substring(2), 0x10);
			}

			if (m_bitsize == 1)
			{
				if (val > 1)
				{
					val = 1;
					tb_hex.Text = "0x" + string.Format("{0:X1}", val);
				}
			}
			else if (m_bitsize == 8)
			{
				// Extra digits push val past 255: "0x1FF" becomes 0x7F for a signed byte and 0xFF
				// for an unsigned one.
				if (m_entryType.StartsWith("INT") || m_entryType.StartsWith("SINT"))
				{
					if (val > 255)
					{
						val = 127;
						tb_hex.Text = "0x" + string.Format("{0:X2}", val);
						tb_hex.SelectionStart = tb_hex.Text.Length;

					}
				}
				else if (m_entryType.StartsWith("UINT") || m_entryType.StartsWith("USINT"))
				{
					if (val > 255)
					{
						val = 255;
						tb_hex.Text = "0x" + string.Format("{0:X2}", val);
						tb_hex.SelectionStart = tb_hex.Text.Length;
					}
				}

				// Pads or trims to two digits per byte: "0x5" becomes "0x05" and "0x0FF" becomes
				// "0xFF".
				if (tb_hex.Text.Substring(2).Length != (m_bitsize / 8 * 2))
				{
					tb_hex.Text = "0x" + string.Format("{0:X2}", val);
					tb_hex.SelectionStart = tb_hex.Text.Length;
				}
			}
			else if (m_bitsize == 16)
			{
				if (m_entryType.StartsWith("INT"))
				{
					if (val > 65535)
					{
						val = 32767;
						tb_hex.Text = "0x" + string.Format("{0:X4}", val);
						tb_hex.SelectionStart = tb_hex.Text.Length;

					}
				}
				else if (m_entryType.StartsWith("UINT"))
				{
					if (val > 65535)
					{
						val = 65535;
						tb_hex.Text = "0x" + string.Format("{0:X4}", val);
						tb_hex.SelectionStart = tb_hex.Text.Length;
					}
				}
				if (tb_hex.Text.Substring(2).Length != (m_bitsize / 8 * 2))
				{
					tb_hex.Text = "0x" + string.Format("{0:X4}", val);
					tb_hex.SelectionStart = tb_hex.Text.Length;
				}
			}
			else if (m_bitsize == 32)
			{
				if (m_entryType.StartsWith("INT") || m_entryType.Equals("DINT"))
				{
					if (val > 4294967295)
					{
						val = 2147483647;
						tb_hex.Text = "0x" + string.Format("{0:X8}", val);
						tb_hex.SelectionStart = tb_hex.Text.Length;
					}
				}
				else if (m_entryType.StartsWith("UINT") || m_entryType.Equals("UDINT"))
				{
					if (val > 4294967295)
					{
						val = 4294967295;
						tb_hex.Text = "0x" + string.Format("{0:X8}", val);
						tb_hex.SelectionStart = tb_hex.Text.Length;
					}
				}
				if (tb_hex.Text.Substring(2).Length != (m_bitsize / 8 * 2))
				{
					tb_hex.Text = "0x" + string.Format("{0:X8}", val);
					tb_hex.SelectionStart = tb_hex.Text.Length;
				}
			}
			else if (m_bitsize == 64)
			{
				if (m_entryType.StartsWith("INT"))
				{
					if (val > Int64.MaxValue)
					{
						val = Int64.MaxValue;
						tb_hex.Text = "0x" + string.Format("{0:X16}", val);
						tb_hex.SelectionStart = tb_hex.Text.Length;
					}
				}
				else if (m_entryType.StartsWith("UINT"))
				{
					if (uval > UInt64.MaxValue)
					{
						uval = UInt64.MaxValue;
						tb_hex.Text = "0x" + string.Format("{0:X16}", uval);
						tb_hex.SelectionStart = tb_hex.Text.Length;
					}
				}
				if (tb_hex.Text.Substring(2).Length != (m_bitsize / 8 * 2))
				{
					tb_hex.Text = "0x" + string.Format("{0:X16}", val);
					tb_hex.SelectionStart = tb_hex.Text.Length;
				}
			}

			tb_binary.Text = "";
			// Bytes are listed least significant first, two digits each: 16-bit "0x1234" gives "34
			// 12 ". A 1-bit entry has 1/8 = 0 bytes, so the list stays empty.
			for (int i = (int)m_bitsize / 8; i > 0; i--)
			{
				tb_binary.Text += tb_hex.Text.Substring(2 + ((i - 1) * 2), 2) + " ";
			}

			// The decimal box shows val as a signed Int64.
			// Signed 8, 16 and 32-bit entries read the hex digits as two's complement.
			if ((m_bitsize == 8 || m_bitsize == 16 || m_bitsize == 32) && (m_entryType.StartsWith("INT") || m_entryType.StartsWith("SINT") || m_entryType.Equals("DINT")) && val >= (1L << ((int)m_bitsize - 1)))
			{
				// For an 8-bit entry showing 0xFF, 255 >= 128, so 255 - 256 = -1.
				val -= 1L << (int)m_bitsize;
			}
			tb_dec.Text = Convert.ToString(val);
			tb_dec.SelectionStart = tb_dec.Text.Length;
	
			// Reattached only after the last Text write, so none of the writes above recurse.
			tb_dec.TextChanged += new System.EventHandler(this.tb_dec_TextChanged);
			tb_hex.TextChanged += new System.EventHandler(this.tb_hex_TextChanged);
			
		}

		private void tb_dec_TextChanged(object sender, System.EventArgs e)
		{
			// Only the hex handler is unhooked because this method writes tb_hex. Its own clamping
			// writes to tb_dec raise this handler again with the clamped text.
			tb_hex.TextChanged -= new System.EventHandler(this.tb_hex_TextChanged);

			// Empty text or a lone minus sign becomes "0" so the parses below see a number.
			if (tb_dec.Text.Equals("") || tb_dec.Text.Equals("-"))
			{
				tb_dec.Text = "0";
			}
			Int64 val;
			UInt64 uval;
			// Text too large for Int64 falls back to Int64.MaxValue, and the range checks below
			// then cut that to the type's maximum.
			if (!Int64.TryParse(tb_dec.Text, out val))
			{
				val = Int64.MaxValue;
			}
			// A negative decimal keeps its bit pattern: "-1" gives 0xFFFFFFFFFFFFFFFF. Other
			// unparseable text gives UInt64.MaxValue.
			if (!UInt64.TryParse(tb_dec.Text, out uval))
			{
				uval = val < 0 ? unchecked((UInt64)val) : UInt64.MaxValue;
			}

			if (m_bitsize == 1)
			{
				if (val > 1)
				{
					val = 1;
					tb_dec.Text = "1";
				}
				tb_hex.Text = "0x" + string.Format("{0:X1}", val);
			}
			else if (m_bitsize == 8)
			{
				if (m_entryType.StartsWith("INT") || m_entryType.StartsWith("SINT"))
				{
					if (val > 127)
					{
						val = 127;
						tb_dec.Text = Convert.ToString(127);
					}
					else if (val < -128)
					{
						val = -128;
						tb_dec.Text = Convert.ToString(-128);
					}
				}
				else if (m_entryType.StartsWith("UINT") || m_entryType.StartsWith("USINT"))
				{
					if (val > 255)
					{
						val = 255;
						tb_dec.Text = Convert.ToString(255);
					}
				}
				// The unchecked cast keeps the low 8 bits, so -1 shows as 0xFF and -128 as 0x80;
				// the 16 and 32-bit casts below work the same way (-2 gives 0xFFFE).
				tb_hex.Text = "0x" + string.Format("{0:X2}", unchecked((byte)val));
			}
			else if (m_bitsize == 16)
			{
				if (m_entryType.StartsWith("INT"))
				{
					if (val > 32767)
					{
						val = 32767;
						tb_dec.Text = Convert.ToString(32767);
					}
					else if (val < -32768)
					{
						val = -32768;
						tb_dec.Text = Convert.ToString(-32768);
					}
				}
				else if (m_entryType.StartsWith("UINT"))
				{
					if (val > 65535)
					{
						val = 65535;
						tb_dec.Text = Convert.ToString(65535);
					}
				}
				tb_hex.Text = "0x" + string.Format("{0:X4}", unchecked((ushort)val));
			}
			else if (m_bitsize == 32)
			{
				if (m_entryType.StartsWith("INT") || m_entryType.Equals("DINT"))
				{
					if (val > 2147483647)
					{
						val = 2147483647;
						tb_dec.Text = Convert.ToString(2147483647);
					}
					else if (val < -2147483648)
					{
						val = -2147483648;
						tb_dec.Text = Convert.ToString(-2147483648);
					}
				}
				else if (m_entryType.StartsWith("UINT") || m_entryType.Equals("UDINT"))
				{
					if (val > 4294967295)
					{
						val = 4294967295;
						tb_dec.Text = Convert.ToString(4294967295);
					}
				}
				tb_hex.Text = "0x" + string.Format("{0:X8}", unchecked((uint)val));
				
			}
			else if (m_bitsize == 64)
			{
				if (m_entryType.StartsWith("INT"))
				{
					if (val > Int64.MaxValue)
					{
						val = Int64.MaxValue;
						tb_dec.Text = Convert.ToString(Int64.MaxValue);
					}
					// X16 prints a negative Int64 as its two's complement, so -1 becomes sixteen
					// Fs.
					tb_hex.Text = "0x" + string.Format("{0:X16}", val);
				}
				else if (m_entryType.StartsWith("UINT"))
				{
					if (uval > UInt64.MaxValue)
					{
						uval = UInt64.MaxValue;
						tb_dec.Text = Convert.ToString(UInt64.MaxValue);
					}
					tb_hex.Text = "0x" + string.Format("{0:X16}", uval);
				}
			}

			tb_binary.Text = "";
			for (int i = (int)m_bitsize / 8; i > 0; i--)
			{
				tb_binary.Text += tb_hex.Text.Substring(2 + ((i - 1) * 2), 2) + " ";
			}

			tb_hex.SelectionStart = tb_hex.Text.Length;

			tb_hex.TextChanged += new System.EventHandler(this.tb_hex_TextChanged);
		}

		internal void lb_entryType_TextChanged(object sender, System.EventArgs e)
		{
			// The hex and OK handlers call StartsWith on m_entryType, which is set here.
			m_entryType = lb_entryType.Text;
			if (m_entryType.StartsWith("BOOL"))
				{
					rb_1.Checked = true;
				}

			// Signed and unsigned types check the same button. An unmatched type at a listed width
			// leaves the current choice, and any width other than 8, 16, 32 or 64 checks "?".
			if (m_bitsize == 8)
			{
				if (m_entryType.StartsWith("INT") || m_entryType.StartsWith("SINT"))
				{
					rb_8.Checked = true;
				}
				else if (m_entryType.StartsWith("UINT") || m_entryType.StartsWith("USINT"))
				{
					rb_8.Checked = true;
				}
			}
			else if (m_bitsize == 16)
			{
				if (m_entryType.StartsWith("INT"))
				{
					rb_16.Checked = true;
				}
				else if (m_entryType.StartsWith("UINT"))
				{
					rb_16.Checked = true;
				}
			}
			else if (m_bitsize == 32)
			{
				if (m_entryType.StartsWith("INT") || m_entryType.StartsWith("DINT"))
				{
					rb_32.Checked = true;
				}
				else if (m_entryType.StartsWith("UINT") || m_entryType.StartsWith("UDINT"))
				{
					rb_32.Checked = true;
				}
			}
			else if (m_bitsize == 64)
			{
				if (m_entryType.StartsWith("INT"))
				{
					rb_64.Checked = true;
				}
				else if (m_entryType.StartsWith("UINT"))
				{
					rb_64.Checked = true;
				}
			}
			else
			{
				rb_unknown.Checked = true;
			}

			if (m_bitsize > 1)
			{
				// Integer division: 16 bits shows 2, 12 bits shows 1.
				tb_ByteSize.Text = Convert.ToString(m_bitsize / 8);
			}
			else
			{
				tb_ByteSize.Text = "";
			}
			// DOUBLE and STRING edit raw text seeded from m_value. BOOL disables every box and
			// leaves the 1/0 buttons to set the value.
			if(m_entryType.StartsWith("DOUBLE"))
			{
				tb_dec.Enabled = false;
				tb_hex.Enabled = false;
				tb_binary.Enabled = false;
				tb_string.Enabled = false;

				tb_float.Enabled = true;
				
				tb_float.Text = m_value;
			}
			else if (m_entryType.StartsWith("STRING"))
			{
				tb_dec.Enabled = false;
				tb_hex.Enabled = false;
				tb_binary.Enabled = false;
				tb_float.Enabled = false;
				
				tb_string.Enabled = true;
				
				tb_string.Text = m_value;
			}
			else if (m_entryType.StartsWith("BOOL"))
			{
				tb_dec.Enabled = false;
				tb_hex.Enabled = false;
				tb_binary.Enabled = false;
				tb_float.Enabled = false;
				tb_string.Enabled = false;	
			}
			else
			{
				tb_dec.Enabled = true;
				tb_hex.Enabled = true;
				tb_binary.Enabled = true;
				tb_float.Enabled = false;
				tb_string.Enabled = false;


				// A hex seed goes straight into tb_hex, whose handler pads it and fills tb_dec and
				// tb_binary; a decimal seed is converted first. An empty m_value keeps the
				// designer defaults "0" and "0x00".
				if (m_value.StartsWith("0x"))
				{
					tb_hex.Text = m_value;
				}
				else if (!m_value.Equals(""))
				{
					tb_hex.Text = HDConvert(m_entryType, m_bitsize, m_value);
				}
			}
		}

		/// <summary>
		/// Converts in the direction the prefix gives: "0x" text becomes decimal, other text
		/// becomes "0x" plus unpadded hex, through the .NET type matching width and sign. The call
		/// in lb_entryType_TextChanged passes only non-"0x" values. For example, 8-bit UINT "10"
		/// gives "0xA", which the hex handler pads to "0x0A", and 16-bit INT "-2" gives "0xFFFE".
		/// Unmatched types or widths return the value unchanged, and Convert's format or overflow
		/// exceptions reach the caller.
		/// </summary>
		private string HDConvert(string Type, uint m_bitLength, string value)
		{
			try
			{
				if (1 == m_bitLength)
				{
					if (Type.StartsWith("BOOL"))
					{
						return value;
					}
				}
				else if (0 == (m_bitLength % 8))
				{
					if (1 == (m_bitLength / 8))
					{
						if (Type.StartsWith("INT") || Type.StartsWith("SINT"))
						{
							if (value.StartsWith("0x"))
							{
								value = string.Format("{0:D}", Convert.ToSByte(value.Remove(0, 2), 16));
							}
							else
							{
								value = "0x" + string.Format("{0:X}", Convert.ToSByte(value));
							}
						}
						else if (Type.StartsWith("UINT") || Type.StartsWith("USINT"))
						{
							if (value.StartsWith("0x"))
							{
								value = string.Format("{0:D}", Convert.ToByte(value.Remove(0, 2), 16));
							}
							else
							{
								value = "0x" + string.Format("{0:X}", Convert.ToByte(value));
							}
						}
					}
					else if (2 == (m_bitLength / 8))
					{
						if (Type.StartsWith("INT"))
						{
							if (value.StartsWith("0x"))
							{
								value = string.Format("{0:D}", Convert.ToInt16(value.Remove(0, 2), 16));
							}
							else
							{
								value = "0x" + string.Format("{0:X}", Convert.ToInt16(value));
							}
						}
						else if (Type.StartsWith("UINT"))
						{
							if (value.StartsWith("0x"))
							{
								value = string.Format("{0:D}", Convert.ToUInt16(value.Remove(0, 2), 16));
							}
							else
							{
								value = "0x" + string.Format("{0:X}", Convert.ToUInt16(value));
							}
						}
					}
					else if (4 == (m_bitLength / 8))
					{
						if (Type.StartsWith("INT") || Type.Equals("DINT"))
						{
							if (value.StartsWith("0x"))
							{
								value = string.Format("{0:D}", Convert.ToInt32(value.Remove(0, 2), 16));
							}
							else
							{
								value = "0x" + string.Format("{0:X}", Convert.ToInt32(value));
							}
						}
						else if (Type.StartsWith("UINT") || Type.Equals("UDINT"))
						{
							if (value.StartsWith("0x"))
							{
								value = string.Format("{0:D}", Convert.ToUInt32(value.Remove(0, 2), 16));
							}
							else
							{
								value = "0x" + string.Format("{0:X}", Convert.ToUInt32(value));
							}
						}
						else if (Type.StartsWith("FLOAT"))
						{
							return value;
						}
					}
					else if (4 < (m_bitLength / 8))
					{
						if (Type.StartsWith("INT"))
						{
							if (value.StartsWith("0x"))
							{
								value = string.Format("{0:D}", Convert.ToInt64(value.Remove(0, 2), 16));
							}
							else
							{
								value = "0x" + string.Format("{0:X}", Convert.ToInt64(value));
							}
						}
						if (Type.StartsWith("UINT"))
						{
							if (value.StartsWith("0x"))
							{
								value = string.Format("{0:D}", Convert.ToUInt64(value.Remove(0, 2), 16));
							}
							else
							{
								value = "0x" + string.Format("{0:X}", Convert.ToUInt64(value));
							}
						}
						if (Type.StartsWith("DOUBLE"))
						{
							return value;
						}
						else if (Type.StartsWith("STRING"))
						{
							return value;
						}
					}
				}
				return value;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		private void tb_hex_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 'x' is refused, so the prefix is restored by the TextChanged handler rather than
			// typed; read-only tb_binary shares this filter.
			if ((e.KeyChar == '\b') || char.IsDigit(e.KeyChar) || ((e.KeyChar >= 'A') && (e.KeyChar <= 'F')) || ((e.KeyChar >= 'a') && (e.KeyChar <= 'f')))
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		private void bt_true_Click(object sender, EventArgs e)
		{
			m_value = "0x1";
			DialogResult = DialogResult.OK;
			Close();
		}

		private void bt_false_Click(object sender, EventArgs e)
		{
			m_value = "0x0";
			DialogResult = DialogResult.OK;
			Close();
		}

		private void tb_dec_KeyPress(object sender, KeyPressEventArgs e)
		{
			// A minus sign can't be typed here; negative values come from the hex handler's
			// two's-complement conversion.
			if ((e.KeyChar == '\b') || char.IsDigit(e.KeyChar))
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		private void tb_float_KeyPress(object sender, KeyPressEventArgs e)
		{
			// A sign or exponent can't be typed, and nothing here limits the number of '.'
			// characters.
			if ((e.KeyChar == '\b') || char.IsDigit(e.KeyChar) || (e.KeyChar == '.'))
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

	}
}
