/*
 * Polls the EtherCAT slave module selected in m_TreeView and refreshes this tab's indicators with
 * its current input values. Each tick checks that the selected node is a module whose parent slave
 * is in the OP state, then reads every entry of the module's first TxPDO through
 * drabetix.aec_GetPDOData. Each read allocates an unmanaged buffer, retries on a non-zero status
 * and frees the buffer before the value is used. The value is turned into a string by the entry's
 * GetReturnValueString and written back into the entry's m_value. From there it is shown either as
 * digital-input lamps and a raw hex word, as scaled analog readings in list views, or as channel
 * values, input lamps and flag lamps, depending on m_moduleClass and m_moduleIdent.
 */
using System;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
    internal partial class ECATUCTabModule : UserControl
    {
        /// <summary>
        /// Builds an unsigned integer from length bits of bitArray starting at index from, with bit
        /// from weighted 1, bit from+1 weighted 2 and so on (least significant first); for example
        /// bits 0 and 2 set with from 0 and length 4 give 1 + 4 = 5.
        /// </summary>
        private uint getIntFromBitArray(BitArray bitArray, int from, uint length)
        {
            uint uint_value = 0;
            // Each set bit adds 2^i through Math.Pow, which returns a double that Convert.ToUInt32
            // turns back into a whole number; with length 32 the top bit adds 2^31, which still
            // fits in a uint, so no overflow occurs.
            for (int i = 0; i < (int)length; ++i)
            {
                if (bitArray[i + from])
                    uint_value += Convert.ToUInt32(Math.Pow(2, i));
            }
            return uint_value;
        }

        /// <summary>
        /// Timer handler that refreshes the module tab. It does nothing unless a module node is
        /// selected and its parent slave reports the OP state, so PDO reads are only attempted on a
        /// slave that is exchanging process data.
        /// </summary>
        private void TabModuleInfor_Timer_Tick(object sender, EventArgs e)
        {
            // The test compares the exact runtime type name, so only a node whose type is exactly
            // EtherCATNode_Module passes, not a type derived from it.
            Type moduleArrayType = m_TreeView.SelectedNode.GetType();
            if (moduleArrayType.Name != "EtherCATNode_Module")
                return;
            EtherCATNode_Module currentModuleNode = m_TreeView.SelectedNode as EtherCATNode_Module;
            EtherCATNode_Slave currentSlaveNode = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
            // m_currentState is a byte holding the slave's state code; any state other than OP
            // ends the tick with no display change.
            if ( currentSlaveNode.m_currentState != (byte)drabetix.StateCode.AEC_SLAVE_STATE_OP )
                return;

            // Digital-input modules: the bits of all TxPDO entries are packed into one 32-bit
            // array in entry order, then shown as lamps and as a raw hex value.
            if (currentModuleNode.m_moduleClass.Equals("adam_dig_in"))
            {
                EtherCATNode_ModulePDOEntry moduleDINode = null;
                // DIBitArray holds at most 32 input bits; DIBitArrayCnt is the next free bit
                // position in it, advanced by each successfully read entry's bit length.
                BitArray DIBitArray = new BitArray(32);
                uint ReceiveSDOCntVar = 0, DIBitArrayCnt = 0;
                // Only the first TxPDO of the module (m_TxPdoNodeList[0]) is read, one entry per
                // iteration.
                for (ReceiveSDOCntVar = 0; ReceiveSDOCntVar < (currentModuleNode.m_TxPdoNodeList[0] as EtherCATNode_ModulePDO).m_entryCount; ++ReceiveSDOCntVar)
                {
                    moduleDINode = (currentModuleNode.m_TxPdoNodeList[0] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[(int)ReceiveSDOCntVar] as EtherCATNode_ModulePDOEntry;

                    drabetix.aec_pdo_data_t[] pdoDataArray = new drabetix.aec_pdo_data_t[1];
                    pdoDataArray[0] = new drabetix.aec_pdo_data_t();
                    // Clearing m_value first leaves the entry blank if the read below fails.
                    moduleDINode.m_value = "";

                    byte[] tmpByteArray;
                    // The buffer holds m_bitLength/8 bytes for entries of 8 bits or more and one
                    // byte for shorter ones, so a 16-bit entry gets 2 bytes and a 1-bit entry gets
                    // 1.
                    if (moduleDINode.m_bitLength > 7)
                    {
                        tmpByteArray = new byte[moduleDINode.m_bitLength / 8];
                    }
                    else
                    {
                        tmpByteArray = new byte[1];
                    }
                    
                    pdoDataArray[0].pValue = IntPtr.Zero;
                    // Unmanaged memory is needed because the driver writes the value through the
                    // pValue pointer; every path below frees it with FreeHGlobal before leaving
                    // the iteration.
                    pdoDataArray[0].pValue = Marshal.AllocHGlobal(tmpByteArray.Length);
                    
                    uint statusTmp = 0;
                    uint byteNeedToRead = 0;
                    byte SDORepietion = 0;
                    // DataLen is given in bytes: entries shorter than 8 bits are rounded up to 8
                    // bits, so one byte is requested, and a 16-bit entry gives 16 >> 3 = 2 bytes.
                    if (moduleDINode.m_bitLength < 8)
                    {
                        byteNeedToRead = 8;
                    }
                    else
                    {
                        byteNeedToRead = moduleDINode.m_bitLength;
                    }
                    pdoDataArray[0].DataLen = byteNeedToRead >> 3;
                    pdoDataArray[0].Index = (ushort)moduleDINode.m_index;
                    pdoDataArray[0].SubIndex = (byte)moduleDINode.m_subIndex;
                    // Retries a failed read: each non-zero status increments SDORepietion and
                    // sleeps 10 ms, so at most 11 calls are made and up to about 110 ms is spent
                    // blocking the thread that runs the tick.
                    do
                    {
                        statusTmp = drabetix.aec_GetPDOData(moduleDINode.m_nicIndex, moduleDINode.m_alias, moduleDINode.m_position, 
                            pdoDataArray, 1);
                        if (statusTmp != 0)
                        {
                            SDORepietion++;
                            Thread.Sleep(10);
                        }
                    } while ((statusTmp != 0) && (SDORepietion < 11));

                    // After all retries fail, the buffer is freed and the entry is skipped;
                    // DIBitArrayCnt is not advanced for it.
                    if (statusTmp != 0)
                    {
                        Marshal.FreeHGlobal(pdoDataArray[0].pValue);
                        pdoDataArray[0].pValue = IntPtr.Zero;
                        continue;
                    }

                    // If the entry's value cannot be converted to a string, the buffer is freed
                    // and the whole tick ends, so no lamps are updated on that tick.
                    try
                    {
                        moduleDINode.m_value = moduleDINode.GetReturnValueString(pdoDataArray[0].pValue, moduleDINode.m_entryType);
                    }
                    catch
                    {
                        Marshal.FreeHGlobal(pdoDataArray[0].pValue);
                        pdoDataArray[0].pValue = IntPtr.Zero;
                        return;
                    }
                    // Once m_value holds the string, the unmanaged buffer is no longer needed and
                    // is released.
                    Marshal.FreeHGlobal(pdoDataArray[0].pValue);
                    pdoDataArray[0].pValue = IntPtr.Zero;

                    // The decimal string is parsed as Int32 and split into its bytes; BitArray
                    // maps bit 0 of the first byte to index 0, so bit i of the value lands at
                    // index i on a little-endian machine.
                    BitArray paraBitTmp = new BitArray(BitConverter.GetBytes(Convert.ToInt32(moduleDINode.m_value)));
                    // Copies the low m_bitLength bits into DIBitArray after the bits of earlier
                    // entries; for two 8-bit entries with values 0x05 and 0x80, bits 0, 2 and 15
                    // are set, giving a raw value of 0x8005.
                    for (int i = 0; i < moduleDINode.m_bitLength; ++i)
                    {
                        DIBitArray[i + (int)DIBitArrayCnt] = paraBitTmp[i];
                    }
                    DIBitArrayCnt += moduleDINode.m_bitLength;
                }

                // Module identity 0x11 uses the pb_DI16 lamps and 0x53 uses the pb_DI32 lamps; the
                // lamp count is taken from the first TxPDO's m_bitLength, and any other identity
                // updates nothing.
                if (currentModuleNode.m_moduleIdent == 0x00000011)
                {
                    for (int i = 0; i < (currentModuleNode.m_TxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength; ++i)
                    {
                        // A set bit shows the yellow image and a clear bit shows the white one.
                        if (DIBitArray[i])
                            pb_DI16[i].Image = EtherCATClassLibrary.Properties.Resources.yellow;
                        else
                            pb_DI16[i].Image = EtherCATClassLibrary.Properties.Resources.white;
                    }
                    // The raw text shows the low 16 bits as four hex digits, for example 0x8005
                    // for the packed value above.
                    tb_DI16_RawData.Text = "0x" + string.Format("{0:X4}", getIntFromBitArray(DIBitArray, 0, 16));                
                }
                else if (currentModuleNode.m_moduleIdent == 0x00000053)  // 32D
                {
                    for (int i = 0; i < (currentModuleNode.m_TxPdoNodeList[0] as EtherCATNode_ModulePDO).m_bitLength; ++i)
                    {
                        if (DIBitArray[i])
                            pb_DI32[i].Image = EtherCATClassLibrary.Properties.Resources.yellow;
                        else
                            pb_DI32[i].Image = EtherCATClassLibrary.Properties.Resources.white;
                    }
                    // {0:X4} is only a minimum width, so the 32-bit raw value prints with up to
                    // eight hex digits.
                    tb_DI32_RawData.Text = "0x" + string.Format("{0:X4}", getIntFromBitArray(DIBitArray, 0, 32));
                }
            }
            else if (currentModuleNode.m_moduleClass.Equals("adam_ana_in"))
            {
                // Analog-input modules: each channel is read only when its AIMaskIsClicked flag is
                // set, then scaled to engineering units according to the module identity and the
                // selected input range.
                EtherCATNode_ModulePDOEntry moduleAINode = null;
                // modAIValueString is declared outside the loop, so it carries over from one
                // channel to the next unless a branch below assigns it.
                string modAIValueString = "";
                uint ReceiveSDOCntVar = 0;
                for (ReceiveSDOCntVar = 0; ReceiveSDOCntVar < (currentModuleNode.m_TxPdoNodeList[0] as EtherCATNode_ModulePDO).m_entryCount; ++ReceiveSDOCntVar)
                {
                    // Any exception thrown while handling a channel is caught at the bottom of the
                    // loop, and the next channel is processed.
                    try
                    {
                        // An unmasked channel is not read at all; its display text becomes
                        // "********" instead.
                        if (currentModuleNode.AIMaskIsClicked[(int)ReceiveSDOCntVar])
                        {
                            moduleAINode = (currentModuleNode.m_TxPdoNodeList[0] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[(int)ReceiveSDOCntVar] as EtherCATNode_ModulePDOEntry;

                            drabetix.aec_pdo_data_t[] pdoDataArray = new drabetix.aec_pdo_data_t[1];
                            pdoDataArray[0] = new drabetix.aec_pdo_data_t();
                            // The buffer sizing, DataLen and retry logic below follow the same
                            // rules as the digital-input read above.
                            moduleAINode.m_value = "";

                            byte[] tmpByteArray;
                            if (moduleAINode.m_bitLength > 7)
                            {
                                tmpByteArray = new byte[moduleAINode.m_bitLength / 8];
                            }
                            else
                            {
                                tmpByteArray = new byte[1];
                            }

                            pdoDataArray[0].pValue = IntPtr.Zero;
                            pdoDataArray[0].pValue = Marshal.AllocHGlobal(tmpByteArray.Length);

                            uint statusTmp = 0;
                            uint byteNeedToRead = 0;
                            byte SDORepietion = 0;
                            if (moduleAINode.m_bitLength < 8)
                            {
                                byteNeedToRead = 8;
                            }
                            else
                            {
                                byteNeedToRead = moduleAINode.m_bitLength;
                            }
                            pdoDataArray[0].DataLen = byteNeedToRead >> 3;
                            pdoDataArray[0].Index = (ushort)moduleAINode.m_index;
                            pdoDataArray[0].SubIndex = (byte)moduleAINode.m_subIndex;
                            do
                            {
                                statusTmp = drabetix.aec_GetPDOData(moduleAINode.m_nicIndex, moduleAINode.m_alias, 
                                    moduleAINode.m_position, pdoDataArray, 1);
                                if (statusTmp != 0)
                                {
                                    SDORepietion++;
                                    Thread.Sleep(10);
                                }
                            } while ((statusTmp != 0) && (SDORepietion < 11));

                            // A failed read skips the display update for this channel, so the list
                            // view keeps its previous text.
                            if (statusTmp != 0)
                            {
                                Marshal.FreeHGlobal(pdoDataArray[0].pValue);
                                pdoDataArray[0].pValue = IntPtr.Zero;
                                continue;
                            }

                            try
                            {
                                // Unlike a failed read, a conversion failure ends the entire tick,
                                // so the channels after this one are not refreshed.
                                moduleAINode.m_value = moduleAINode.GetReturnValueString(pdoDataArray[0].pValue, moduleAINode.m_entryType);
                            }
                            catch
                            {
                                Marshal.FreeHGlobal(pdoDataArray[0].pValue);
                                pdoDataArray[0].pValue = IntPtr.Zero;
                                return;
                            }
                            Marshal.FreeHGlobal(pdoDataArray[0].pValue);
                            pdoDataArray[0].pValue = IntPtr.Zero;

                            // For identity 0x04 one module-wide AIInputRange applies to all
                            // channels; the raw value is treated as an unsigned 16-bit count
                            // mapped linearly onto the range, with 0 at the lower limit and 65535
                            // at the upper limit.
                            if (currentModuleNode.m_moduleIdent == 0x00000004)  // 4 Ch ADAM
                            {
                                switch (currentModuleNode.AIInputRange)
                                {
                                    case (byte)EtherCATClassLibrary.Properties.ADAM_5000_AI_RANGE.ADAM_INRANGE_10VOLTS:    // -10V ~ 10V
                                        // Example: raw 32768 gives 32768 * 20 / 65535 - 10 =
                                        // 0.000153, shown as "0.000 V".
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 20.0 / 65535.0 - 10)) + " V";
                                        break;

                                    case (byte)EtherCATClassLibrary.Properties.ADAM_5000_AI_RANGE.ADAM_INRANGE_5VOLTS:     // -5V ~ 5V
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 10.0 / 65535.0 - 5)) + " V";
                                        break;

                                    case (byte)EtherCATClassLibrary.Properties.ADAM_5000_AI_RANGE.ADAM_INRANGE_1VOLTS:     // -1V ~ 1V
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 2.0 / 65535.0 - 1)) + " V";
                                        break;

                                    case (byte)EtherCATClassLibrary.Properties.ADAM_5000_AI_RANGE.ADAM_INRANGE_500mVOLTS:  // -500mV ~ 500mV
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 1000.0 / 65535.0 - 500)) + " mV";
                                        break;

                                    case (byte)EtherCATClassLibrary.Properties.ADAM_5000_AI_RANGE.ADAM_INRANGE_150mVOLTS:  // -150mV ~ 150mV
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 300.0 / 65535.0 - 150)) + " mV";
                                        break;

                                    case (byte)EtherCATClassLibrary.Properties.ADAM_5000_AI_RANGE.ADAM_INRANGE_20mA:       // -20mA ~ 20mA
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 40.0 / 65535.0 - 20)) + " mA";
                                        break;

                                    case (byte)EtherCATClassLibrary.Properties.ADAM_5000_AI_RANGE.ADAM_INRANGE_4_20mA:     // 4mA ~ 20mA
                                        // The 4 to 20 mA range is offset rather than centred: raw
                                        // 0 shows 4.000 mA and raw 65535 shows 20.000 mA.
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 16.0 / 65535.0 + 4)) + " mA";
                                        break;

                                    default:      // Unknow state  -10V ~ 10V
                                        // Any unrecognised range code is scaled as the -10 V to 10
                                        // V range.
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 20.0 / 65535.0 - 10)) + " V";
                                        break;
                                }
                            }
                            else if (currentModuleNode.m_moduleIdent == 0x0000000C)   // 8 Ch ADAM
                            {
                                // For identity 0x0C the range is chosen per channel from
                                // AIPUHInputRange, using codes 0 to 14, still over a 16-bit full
                                // scale of 65535.
                                switch (currentModuleNode.AIPUHInputRange[(int)ReceiveSDOCntVar])
                                {
                                    case 0:       // 4mA ~ 20mA
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 16.0 / 65535.0 + 4)) + " mA";
                                        break;
                                    case 1:    // -10V ~ 10V
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 20.0 / 65535.0 - 10)) + " V";
                                        break;

                                    case 2:     // -5V ~ 5V
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 10.0 / 65535.0 - 5)) + " V";
                                        break;

                                    case 3:     // -1V ~ 1V
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 2.0 / 65535.0 - 1)) + " V";
                                        break;

                                    case 4:  // -500mV ~ 500mV
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 1000.0 / 65535.0 - 500)) + " mV";
                                        break;

                                    case 5:  // -150mV ~ 150mV
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 300.0 / 65535.0 - 150)) + " mV";
                                        break;

                                    case 6:       // -20mA ~ 20mA
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 40.0 / 65535.0 - 20)) + " mA";
                                        break;

                                    case 7:    // -15V ~ 15V
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 30.0 / 65535.0 - 15)) + " V";
                                        break;
                                    case 8: // 0V ~ 10V
                                        // Codes 8 to 14 are unipolar ranges with no offset; for
                                        // example code 8 with raw 32768 gives 32768 * 10 / 65535 =
                                        // 5.000 V.
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 10.0 / 65535.0)) + " V";
                                        break;

                                    case 9:  // 0V ~ 5V
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 5.0 / 65535.0)) + " V";
                                        break;
                                    case 10:  // 0V ~ 1V
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 1.0 / 65535.0)) + " V";
                                        break;
                                    case 11:  // 0mV ~ 500mV
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 500.0 / 65535.0)) + " mV";
                                        break;

                                    case 12:  // 0mV ~ 150mV
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 150.0 / 65535.0)) + " mV";
                                        break;

                                    case 13:     // 0mA ~ 20 mA
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 20 / 65535.0)) + " mA";
                                        break;
                                    case 14:    // 0V ~ 15V
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 15.0 / 65535.0)) + " V";
                                        break;
                                    default:      // Unknow state
                                        // A code outside 0 to 14 assigns nothing, so
                                        // modAIValueString keeps the text it held before this
                                        // channel.
                                        break;
                                }
                            }
                            else if (currentModuleNode.m_moduleIdent == 0x00000017)   // 6 Ch ADAM(C)
                            {
                                // For identity 0x17 the per-channel range uses a full scale of
                                // 4095 instead of 65535, so raw 2048 on the -10 V to 10 V range
                                // gives 2048 * 20 / 4095 - 10 = 0.002 V.
                                switch (currentModuleNode.AIPUHInputRange[(int)ReceiveSDOCntVar])
                                {
                                    case (byte)EtherCATClassLibrary.Properties.ADAM_5000_AI_RANGE6.ADAM_INRANGE_20mA:       // 4mA ~ 20mA
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 16.0 / 4095.0 + 4)) + " mA";
                                        break;

                                    case (byte)EtherCATClassLibrary.Properties.ADAM_5000_AI_RANGE6.ADAM_INRANGE_10VOLTS:    // -10V ~ 10V
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 20.0 / 4095.0 - 10)) + " V";
                                        break;

                                    case (byte)EtherCATClassLibrary.Properties.ADAM_5000_AI_RANGE6.ADAM_INRANGE_500mVOLTS:  // 0mV ~ 500mV
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 500.0 / 4095.0)) + " mV";
                                        break;

                                    case (byte)EtherCATClassLibrary.Properties.ADAM_5000_AI_RANGE6.ADAM_INRANGE_20mA2:      // 0mA ~ 20mA
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 20.0 / 4095.0)) + " mA";
                                        break;

                                    case (byte)EtherCATClassLibrary.Properties.ADAM_5000_AI_RANGE6.ADAM_INRANGE_10VOLTS2:   // 0V ~ 10V
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 10.0 / 4095.0)) + " V";
                                        break;

                                    default:      // Unknow state  -10V ~ 10V
                                        // Any unrecognised range code is scaled as -10 V to 10 V
                                        // over the 4095 full scale.
                                        modAIValueString = string.Format("{0:F3}", (Convert.ToUInt32(moduleAINode.m_value) * 20.0 / 4095.0 - 10)) + " V";
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // A masked-off channel is shown with asterisks instead of a reading.
                            modAIValueString = "********";
                        }

                        // Update Value 
                        if (currentModuleNode.m_moduleIdent == 0x00000004) // 4 Ch ADAM
                        {
                            // Identity 0x04 updates lvModule_AI and the tb_AI_Value boxes. A row
                            // is skipped when the list has fewer rows than the channel index, or
                            // when the text already matches, so unchanged readings cause no
                            // control updates.
                            if (((ushort)lvModule_AI.Items.Count <= ReceiveSDOCntVar) || (modAIValueString == lvModule_AI.Items[(int)ReceiveSDOCntVar].SubItems[1].Text))
                                continue;
                            // Only a channel that was read has a valid raw value, so the raw
                            // column shows the m_value count in hex for read channels and
                            // asterisks for the others.
                            if (currentModuleNode.AIMaskIsClicked[(int)ReceiveSDOCntVar])
                            {
                                lvModule_AI.Items[(int)ReceiveSDOCntVar].SubItems[1].Text = modAIValueString;
                                // The raw column prints the unscaled count, for example 32768 as
                                // 0x8000.
                                lvModule_AI.Items[(int)ReceiveSDOCntVar].SubItems[2].Text = string.Format("0x{0:X4}", Convert.ToUInt32(moduleAINode.m_value));
                                tb_AI_Value[(int)ReceiveSDOCntVar].Text = modAIValueString;
                            }
                            else
                            {
                                lvModule_AI.Items[(int)ReceiveSDOCntVar].SubItems[1].Text = modAIValueString;
                                lvModule_AI.Items[(int)ReceiveSDOCntVar].SubItems[2].Text = "********";
                                tb_AI_Value[(int)ReceiveSDOCntVar].Text = modAIValueString;
                            }

                        }
                        else // 8 Ch / 6 Ch ADAM
                        {
                            // Every other analog identity updates lvModule_AIPUH, which has no
                            // matching text boxes; the skip rules match those of lvModule_AI
                            // above.
                            if (((ushort)lvModule_AIPUH.Items.Count <= ReceiveSDOCntVar) || (modAIValueString == lvModule_AIPUH.Items[(int)ReceiveSDOCntVar].SubItems[1].Text))
                                continue;
                            if (currentModuleNode.AIMaskIsClicked[(int)ReceiveSDOCntVar])
                            {
                                lvModule_AIPUH.Items[(int)ReceiveSDOCntVar].SubItems[1].Text = modAIValueString;
                                lvModule_AIPUH.Items[(int)ReceiveSDOCntVar].SubItems[2].Text = string.Format("0x{0:X4}", Convert.ToUInt32(moduleAINode.m_value));
                            }
                            else
                            {
                                lvModule_AIPUH.Items[(int)ReceiveSDOCntVar].SubItems[1].Text = modAIValueString;
                                lvModule_AIPUH.Items[(int)ReceiveSDOCntVar].SubItems[2].Text = "********";
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
			
            else if (currentModuleNode.m_moduleIdent == 0x0000001A)   // E-5082KD
            {
				// Identity 0x1A, reached only when the module class is neither of the two above.
				// Entries 0 and 1 are shown as channel values, and any later entry is unpacked
				// into eight input lamps and four flag lamps.
				EtherCATNode_ModulePDOEntry moduleE5082KDPDO = null;
				// E5082KD_DIBitArray holds the eight reordered input bits; it is rewritten in full
				// by each entry from index 2 upward before the lamps are set.
				BitArray E5082KD_DIBitArray = new BitArray(8);
				// The read sequence below uses the same buffer sizing, DataLen and retry rules as
				// the other branches.
				for (int i = 0; i < (currentModuleNode.m_TxPdoNodeList[0] as EtherCATNode_ModulePDO).m_entryCount; ++i)
                {
					moduleE5082KDPDO = (currentModuleNode.m_TxPdoNodeList[0] as EtherCATNode_ModulePDO).m_pdoEntryNodeList[i] as EtherCATNode_ModulePDOEntry;

                    drabetix.aec_pdo_data_t[] pdoDataArray = new drabetix.aec_pdo_data_t[1];
                    pdoDataArray[0] = new drabetix.aec_pdo_data_t();
                    moduleE5082KDPDO.m_value = "";

                    byte[] tmpByteArray;
                    if (moduleE5082KDPDO.m_bitLength > 7)
                    {
                        tmpByteArray = new byte[moduleE5082KDPDO.m_bitLength / 8];
                    }
                    else
                    {
                        tmpByteArray = new byte[1];
                    }
                    
                    pdoDataArray[0].pValue = IntPtr.Zero;
                    pdoDataArray[0].pValue = Marshal.AllocHGlobal(tmpByteArray.Length);
                    
                    uint statusTmp = 0;
                    uint byteNeedToRead = 0;
                    byte SDORepietion = 0;
                    if (moduleE5082KDPDO.m_bitLength < 8)
                    {
                        byteNeedToRead = 8;
                    }
                    else
                    {
                        byteNeedToRead = moduleE5082KDPDO.m_bitLength;
                    }
                    pdoDataArray[0].DataLen = byteNeedToRead >> 3;
                    pdoDataArray[0].Index = (ushort)moduleE5082KDPDO.m_index;
                    pdoDataArray[0].SubIndex = (byte)moduleE5082KDPDO.m_subIndex;
                    do
                    {
                        statusTmp = drabetix.aec_GetPDOData(moduleE5082KDPDO.m_nicIndex, moduleE5082KDPDO.m_alias, moduleE5082KDPDO.m_position, 
                            pdoDataArray, 1);
                        if (statusTmp != 0)
                        {
                            SDORepietion++;
                            Thread.Sleep(10);
                        }
                    } while ((statusTmp != 0) && (SDORepietion < 11));

                    // After all retries fail, the entry is skipped and its text box or lamps keep
                    // their previous state.
                    if (statusTmp != 0)
                    {
                        Marshal.FreeHGlobal(pdoDataArray[0].pValue);
                        pdoDataArray[0].pValue = IntPtr.Zero;
                        continue;
                    }

                    try
                    {
                        // Entries 0 and 1 are always decoded with the "DINT32" type instead of
                        // their own m_entryType; later entries use their own type.
                        if ((i == 0) || (i == 1))
                        {
							moduleE5082KDPDO.m_value = moduleE5082KDPDO.GetReturnValueString(pdoDataArray[0].pValue, "DINT32");
						}
						else
						{
							moduleE5082KDPDO.m_value = moduleE5082KDPDO.GetReturnValueString(pdoDataArray[0].pValue, moduleE5082KDPDO.m_entryType);
						}
                    }
                    catch
                    {
                        // In this branch a conversion failure only skips the entry, so the
                        // remaining entries are still shown.
                        Marshal.FreeHGlobal(pdoDataArray[0].pValue);
                        pdoDataArray[0].pValue = IntPtr.Zero;
                        continue;
                    }
                    Marshal.FreeHGlobal(pdoDataArray[0].pValue);
                    pdoDataArray[0].pValue = IntPtr.Zero;


					// Entry 0 feeds the channel 1 box and entry 1 feeds the channel 2 box, as the
					// decoded string with no scaling.
					if (i == 0)
					{
						tb_E5082_ch1_Value.Text = moduleE5082KDPDO.m_value;
					}
					else if (i == 1)
					{
						tb_E5082_ch2_Value.Text = moduleE5082KDPDO.m_value;
					}
					else
					{
						// Bits 16 to 23 of the value are isolated as one byte, whose bits 0 to 7
						// become BitArray indices 0 to 7.
						BitArray paraBitTmp = new BitArray(BitConverter.GetBytes((Convert.ToInt32(moduleE5082KDPDO.m_value) >> 16) & 0xff));
						// The input bits are reordered onto the lamps as source bit 0 to lamp 1,
						// bit 1 to lamp 2, bit 2 to lamp 3, bit 3 to lamp 5, bit 4 to lamp 6, bit
						// 5 to lamp 7, bit 6 to lamp 0 and bit 7 to lamp 4; for example value
						// 0x00410000 gives byte 0x41, which lights lamps 1 and 0.
						E5082KD_DIBitArray[1] = paraBitTmp[0];
						E5082KD_DIBitArray[2] = paraBitTmp[1];
						E5082KD_DIBitArray[3] = paraBitTmp[2];
						E5082KD_DIBitArray[5] = paraBitTmp[3];
						E5082KD_DIBitArray[6] = paraBitTmp[4];
						E5082KD_DIBitArray[7] = paraBitTmp[5];
						E5082KD_DIBitArray[0] = paraBitTmp[6];
						E5082KD_DIBitArray[4] = paraBitTmp[7];

						// Lamp j shows yellow when reordered bit j is set and white otherwise.
						for (int j = 0; j < 8; ++j)
						{
							if (E5082KD_DIBitArray[j])
								pb_E5082_DI[j].Image = EtherCATClassLibrary.Properties.Resources.yellow;
							else
								pb_E5082_DI[j].Image = EtherCATClassLibrary.Properties.Resources.white;
						}

						// The low nibble holds four flags: bit 0 is the channel 1 latch, bit 1 the
						// channel 2 latch, bit 2 the channel 1 compare and bit 3 the channel 2
						// compare; for example a value ending in 0x5 lights both channel 1 flags.
						paraBitTmp = new BitArray(BitConverter.GetBytes(Convert.ToInt32(moduleE5082KDPDO.m_value) & 0xf));
						// Besides the image, each flag lamp's Text is set to the name of the
						// colour shown, "yellow" or "white".
						if (paraBitTmp[0])
                        {
							pb_E5082_ch1_LatchFlag.Image = EtherCATClassLibrary.Properties.Resources.yellow;
							pb_E5082_ch1_LatchFlag.Text = "yellow";
						}
						else
                        {
							pb_E5082_ch1_LatchFlag.Image = EtherCATClassLibrary.Properties.Resources.white;
							pb_E5082_ch1_LatchFlag.Text = "white";
						}
						
						// The channel 2 latch flag follows bit 1 of the low nibble.
						if (paraBitTmp[1])
                        {
							pb_E5082_ch2_LatchFlag.Image = EtherCATClassLibrary.Properties.Resources.yellow;
							pb_E5082_ch2_LatchFlag.Text = "yellow";
						}
						else
                        {
							pb_E5082_ch2_LatchFlag.Image = EtherCATClassLibrary.Properties.Resources.white;
							pb_E5082_ch2_LatchFlag.Text = "white";
						}

						// The compare flags follow bits 2 and 3, for channel 1 and channel 2
						// respectively.
						if (paraBitTmp[2])
                        {
							pb_E5082_ch1_CompareFlag.Image = EtherCATClassLibrary.Properties.Resources.yellow;
							pb_E5082_ch1_CompareFlag.Text = "yellow";
						}
						else
                        {
							pb_E5082_ch1_CompareFlag.Image = EtherCATClassLibrary.Properties.Resources.white;
							pb_E5082_ch1_CompareFlag.Text = "white";
						}
						
						if (paraBitTmp[3])
                        {
							pb_E5082_ch2_CompareFlag.Image = EtherCATClassLibrary.Properties.Resources.yellow;
							pb_E5082_ch2_CompareFlag.Text = "yellow";
						}
						else
                        {
							pb_E5082_ch2_CompareFlag.Image = EtherCATClassLibrary.Properties.Resources.white;
							pb_E5082_ch2_CompareFlag.Text = "white";
						}
					}
                }
            }
        }
    }
}
