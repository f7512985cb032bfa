/*
 * Builds the tree node for one SDO of an EtherCAT slave, either offline from the slave's ESI
 * description or online by querying the master through drabetix. Both paths set the SDO's index
 * and name and then create child SDO entry nodes, adding each one to both Nodes and
 * m_sdoEntryNodeList. Offline, entries come from the ESI data type whose name matches the object's
 * type, and array sub-items are expanded into one entry per element. Online, the node must already
 * sit under an EtherCATNode_Slave with m_xdoNum and m_index set, because those values address the
 * SDO in the query.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
	/// <summary>
	/// This is the node which represent a SDO. SDO node is the child node of slave node
	/// </summary>
	internal class EtherCATNode_SDO : EtherCATNode_XDO
	{
		/// <summary>
		/// Types of SDO
		/// </summary>
		internal enum SDONodeType { SdoClient = 2, SdoServer = 3 };
		/// <summary>
		/// Set to SdoClient by InitSDO; OnlineInitSDO leaves it unchanged.
		/// </summary>
		internal SDONodeType m_xdoNodeType;
		/// <summary>
		/// Request and reply structure for aec_GetSDO; OnlineInitSDO fills the addressing fields,
		/// and the call fills the rest, such as the name and max_subindex.
		/// </summary>
		internal drabetix.aec_sdo_t m_sdo;

        /// <summary>
        /// Holds the same entry nodes that are added to Nodes, in the same order.
        /// </summary>
        public ArrayList m_sdoEntryNodeList;

		/// <summary>
		/// Leaves every field at its default, so the entry list stays null until one of the Init
		/// methods runs.
		/// </summary>
		internal EtherCATNode_SDO()
		{
		}

		/// <summary>
		/// Sets only the tree label; index, name and entries come from a later InitSDO or
		/// OnlineInitSDO.
		/// </summary>
		internal EtherCATNode_SDO(String text)
		{
			this.Text = text;
		}

		/// <summary>
		/// Initialise SDO when offline
		/// </summary>
		/// <param name="slaveNode">The slave node of interest</param>
		/// <param name="i">The index of the profile</param>
		/// <param name="j">The index of SDO</param>
		internal void InitSDO(EtherCATNode_Slave slaveNode, uint i, uint j)
		{
			// get index value from ESI
			String val = slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Content
				.Value[Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Content.Name, "Index")];
			// ESI writes hex numbers with a "#x" prefix, which Convert.ToUInt32(val, 16) cannot
			// parse, so the prefix is stripped first; for example, "#x1018" becomes 0x1018.
			if(val.StartsWith("#x"))
			{
				val = val.Substring(2);
			}

			// A value without the prefix is still read as hex, so "1018" also gives 0x1018.
			m_index = Convert.ToUInt32(val, 16);
			// The name is built by concatenating every Name element's Title with no separator,
			// appended to whatever m_xdoName already holds.
			for(int k = 0; k < slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Name.Length; k++)
			{
				m_xdoName += slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Name[k].Title;
			}
			this.Text = m_xdoName;

			// get data type
			m_xdoType = slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Content.Value[
				Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Content.Name, "Type")];
			// BitSize is parsed as a decimal Int32, so a "#x" value here would throw.
			m_bitLength = (uint)Convert.ToInt32(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Content.Value[
				Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Content.Name, "BitSize")]);
			
			// get SDO value
			m_xdoValueType = m_xdoValue = "-";
			// Scans the Info content values except the last two, and takes the first non-null one
			// as the default value and its element name as the value type. If none is found, both
			// stay "-".
			for(int k = 0; k < slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.Content.Value.Length - 2; k++)
			{
				if(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.Content.Value[k] != null)
				{
					m_xdoValueType = slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.Content.Name[k];
					val = slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.Content.Value[k];
					if(val.StartsWith("#x"))
					{
						// Rewrites the ESI hex prefix into C notation, so "#x10" is shown as
						// "0x10".
						m_xdoValue = "0x" + val.Substring(2);
					}
					else
					{
						m_xdoValue = val;
					}
					break;
				}
			}
            
			// get SDO flag - All start with #
			for(int flagIdx = 0; flagIdx < slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary
				.Object[j].Flags.Content.Value.Length; flagIdx++)
			{
				// Attribute and Transition flags are left out; all other flag values are joined
				// with "-" into m_xdoFlag.
				if(!slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Flags.Content.Name[flagIdx].Equals("Attribute") &&
					!slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Flags.Content.Name[flagIdx].Equals("Transition"))
				{
					// No dash is written after the flag value at the last array position.
					if(flagIdx != slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Flags.Content.Value.Length - 1)
					{
						m_xdoFlag += slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Flags.Content.Value[flagIdx] + "-";
					}
					else
					{
						m_xdoFlag += slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Flags.Content.Value[flagIdx];
					}
				}
			}
			// Lower-casing makes the stored flag string case-insensitive for later comparisons
			// against it.
			m_xdoFlag = m_xdoFlag.ToLower();

			this.m_xdoNodeType = SDONodeType.SdoClient;
			// Image 7 marks an offline SDO node; its entries use image 8.
			this.ImageIndex = 7;
			this.SelectedImageIndex = 7;

			// initialise SDOentries
			for(int k = 0; k < slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType.Length; k++)
			{
				// Only the first data type whose Name equals the object's Type is used, because
				// the outer loop breaks after handling it. If none matches, no entries are created
				// and m_sdoEntryNodeList stays unset.
				if(m_xdoType.Equals(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].Content
					.Value[Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i]
					.Dictionary.DataType[k].Content.Name, "Name")]))
				{
					// A data type with no SubItem array is a plain type and gets the single
					// "SubIndex 000" entry below.
					if(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem == null)
					{
						m_entryCount = 0;
					}
					else
					{
						m_entryCount = (uint)slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem.Length; // number of sub-items
					}

                    // The list is created even when there are no sub-items, so the single-entry
                    // branch can add to it.
                    m_sdoEntryNodeList = new ArrayList();

					if(m_entryCount > 0)
					{
                        for (uint l = 0; l < m_entryCount; l++)
						{
							// Both values stay 0 unless the sub-item's type is an array data type;
							// elements > 0 is what selects the array expansion below.
							int lBound = 0, elements = 0;
							// This node is used as-is only for non-array sub-items; the array
							// branch creates a fresh node for each element.
							EtherCATNode_SDOEntry sdoEntryNode = new EtherCATNode_SDOEntry(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k].SubItem[l].Content
								.Value[Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i]
								.Dictionary.DataType[k].SubItem[l].Content.Name, "Name")]);
							String type = slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k]
								.SubItem[l].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i]
									.Dictionary.DataType[k].SubItem[l].Content.Name, "Type")];

							sdoEntryNode.ImageIndex = 8;
							sdoEntryNode.SelectedImageIndex = 8;

							// The sub-item's Access flag is upper-cased so that "ro", "Ro" and
							// "RO" all match the RO/WO/RW tests. Any other value leaves both
							// access arrays untouched.
							val = slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k]
								.SubItem[l].Flags.Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i]
									.Dictionary.DataType[k].SubItem[l].Flags.Content.Name, "Access")].ToUpper();

							// check if this sub-items type is actually a data type
							for(int dataTypeIdx = 0; dataTypeIdx < slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType.Length;
								dataTypeIdx++)
							{
								// Looks the sub-item's type up among the same profile's data types
								// to find out whether it is an ARRAY type.
								if(type.Equals(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary
									.DataType[dataTypeIdx].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i]
									.Dictionary.DataType[dataTypeIdx].Content.Name, "Name")]))
								{
									// A matching data type without ArrayInfo is a plain type, so
									// the search stops and elements stays 0.
									if(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[dataTypeIdx].ArrayInfo.Length == 0)
									{
										break;
									}

									// sub-items data type is ARRAY
									type = slaveNode
										.ESI.EtherCATInfo.Descriptions.Device
										.Profile[i].Dictionary.DataType[dataTypeIdx].Content.Value[Array.IndexOf(slaveNode.ESI
										.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[dataTypeIdx].Content.Name, "BaseType")];
									
									// When several ArrayInfo elements exist, each pass overwrites
									// lBound and elements, so the last one decides the expansion.
									for(int arrayIdx = 0; arrayIdx < slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i]
										.Dictionary.DataType[dataTypeIdx].ArrayInfo.Length;
										arrayIdx++)
									{
										lBound = Convert.ToInt32(
											slaveNode
											.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[dataTypeIdx]
											.ArrayInfo[arrayIdx].Content.Value[
											Array.IndexOf(slaveNode
											.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[dataTypeIdx]
											.ArrayInfo[arrayIdx].Content.Name, "LBound")]);

										elements = Convert.ToInt32(
											slaveNode
											.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[dataTypeIdx]
											.ArrayInfo[arrayIdx].Content.Value[
											Array.IndexOf(slaveNode
											.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[dataTypeIdx]
											.ArrayInfo[arrayIdx].Content.Name, "Elements")]);
									}
									break;
								}
							}
							// Each array element becomes its own entry, sharing the sub-item's
							// name, access and base type.
							if(elements > 0)
							{
                                // Add Array elements.
								for (int arrayIdx = 0; arrayIdx < elements; arrayIdx++)
								{
									sdoEntryNode = new EtherCATNode_SDOEntry(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.DataType[k]
										.SubItem[l].Content.Value[Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i]
											.Dictionary.DataType[k].SubItem[l].Content.Name, "Name")]);
									// Entries carry the parent SDO's index so each can be
									// addressed on its own.
									sdoEntryNode.m_index = this.m_index;
									// Subindices count up from LBound; for example, LBound 1 with
									// 4 elements gives subindices 1 to 4.
									sdoEntryNode.m_subIndex = lBound + arrayIdx;
									sdoEntryNode.m_entryType = type;
									// The sub-item's total BitSize is split evenly with integer
									// division; for example, BitSize 64 over 4 elements gives 16
									// bits each.
									sdoEntryNode.m_bitLength = Convert.ToUInt32(System.Convert.ToUInt32(
										slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i]
											.Dictionary.DataType[k].SubItem[l].Content.Value[Array.IndexOf(
											slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i]
												.Dictionary.DataType[k].SubItem[l].Content.Name, "BitSize")]) / elements);

									// Each element's offset is the sub-item's BitOffs plus the
									// element sizes before it; with BitOffs 16 and 16-bit
									// elements, the offsets are 16, 32, 48 and 64.
									sdoEntryNode.m_bitOffset = Convert.ToUInt32(Convert.ToUInt32(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i]
											.Dictionary.DataType[k].SubItem[l].Content.Value[Array.IndexOf(
												slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i]
													.Dictionary.DataType[k].SubItem[l].Content.Name, "BitOffs")]) +  
										(sdoEntryNode.m_bitLength * arrayIdx));

									// Read and write access each have three flags, and all three
									// are set together, never one alone.
									if(val.Equals("RO")) // read only
									{
										sdoEntryNode.m_readAccess[0] = 1;
										sdoEntryNode.m_readAccess[1] = 1;
										sdoEntryNode.m_readAccess[2] = 1;
									}
									else if(val.Equals("WO")) // write only
									{
										sdoEntryNode.m_writeAccess[0] = 1;
										sdoEntryNode.m_writeAccess[1] = 1;
										sdoEntryNode.m_writeAccess[2] = 1;
									}
									else if(val.Equals("RW")) // read write
									{
										sdoEntryNode.m_readAccess[0] = 1;
										sdoEntryNode.m_readAccess[1] = 1;
										sdoEntryNode.m_readAccess[2] = 1;
										sdoEntryNode.m_writeAccess[0] = 1;
										sdoEntryNode.m_writeAccess[1] = 1;
										sdoEntryNode.m_writeAccess[2] = 1;
									}

									this.Nodes.Add(sdoEntryNode);
                                    m_sdoEntryNodeList.Add(sdoEntryNode); // add to entry node list
								}
							}
							else
							{
								// Add sub-items without ArrayInfo.
								sdoEntryNode.m_index = this.m_index;
								// SubIdx is parsed as decimal.
								sdoEntryNode.m_subIndex = Convert.ToInt32(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i]
									.Dictionary.DataType[k].SubItem[l].Content.Value[Array.IndexOf(
									slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i]
										.Dictionary.DataType[k].SubItem[l].Content.Name, "SubIdx")]);

								sdoEntryNode.m_entryType = type;
								if(val.Equals("RO")) // read only
								{
									sdoEntryNode.m_readAccess[0] = 1;
									sdoEntryNode.m_readAccess[1] = 1;
									sdoEntryNode.m_readAccess[2] = 1;
								}
								else if(val.Equals("WO")) // write only
								{
									sdoEntryNode.m_writeAccess[0] = 1;
									sdoEntryNode.m_writeAccess[1] = 1;
									sdoEntryNode.m_writeAccess[2] = 1;
								}
								else if(val.Equals("RW")) // read write
								{
									sdoEntryNode.m_readAccess[0] = 1;
									sdoEntryNode.m_readAccess[1] = 1;
									sdoEntryNode.m_readAccess[2] = 1;
									sdoEntryNode.m_writeAccess[0] = 1;
									sdoEntryNode.m_writeAccess[1] = 1;
									sdoEntryNode.m_writeAccess[2] = 1;
								}

								sdoEntryNode.m_bitLength = Convert.ToUInt32(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i]
									.Dictionary.DataType[k].SubItem[l].Content.Value[Array.IndexOf(
									slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i]
										.Dictionary.DataType[k].SubItem[l].Content.Name, "BitSize")]);

								sdoEntryNode.m_bitOffset = Convert.ToUInt32(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i]
									.Dictionary.DataType[k].SubItem[l].Content.Value[Array.IndexOf(
									slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i]
										.Dictionary.DataType[k].SubItem[l].Content.Name, "BitOffs")]);

								#region Here, we assign the default value to the SubEntryNode by the Object Item.
								// The default value comes from the object's Info sub-item whose
								// Name equals this entry's m_entryName; entries with no match keep
								// their existing value.
								if (slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Info.SubItem != null)
								{
									for (int insubindex = 0; insubindex < slaveNode.ESI.EtherCATInfo.Descriptions.Device.
										Profile[i].Dictionary.Object[j].Info.SubItem.Length; insubindex++)
									{
										if (sdoEntryNode.m_entryName.Equals(slaveNode.ESI.EtherCATInfo.Descriptions.Device.
										Profile[i].Dictionary.Object[j].Info.SubItem[insubindex].Content.Value[
										Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].
										Dictionary.Object[j].Info.SubItem[insubindex].Content.Name, "Name")]))
										{
											// The last Info content value is excluded; the first
											// non-null value before it becomes the default, with a
											// "#x" prefix rewritten as "0x".
											for (int infoIndex = 0; infoIndex < slaveNode.ESI.EtherCATInfo.Descriptions.
												Device.Profile[i].Dictionary.Object[j].Info.SubItem[insubindex].Info.Content.Value.Length - 1; infoIndex++)
											{
												if (slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.
													Object[j].Info.SubItem[insubindex].Info.Content.Value[infoIndex] != null)
												{
													val = slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].
														Dictionary.Object[j].Info.SubItem[insubindex].Info.Content.Value[infoIndex];
													if (val.StartsWith("#x"))
													{
														sdoEntryNode.m_value = "0x" + val.Substring(2);
													}
													else
													{
														sdoEntryNode.m_value = val;
													}

													break;
												}
											}
											// Stops at the first name match, so a duplicate name
											// in Info.SubItem is ignored.
											break;
										}
									}
								}
								#endregion

								this.Nodes.Add(sdoEntryNode);
								m_sdoEntryNodeList.Add(sdoEntryNode); // add to entry node list
							}
						}
					}
					else
					{
						// For Visibility
                        EtherCATNode_SDOEntry sdoEntry = new EtherCATNode_SDOEntry("SubIndex 000");
                        // With no sub-items, the SDO itself is shown as one entry at subindex 0,
                        // with the object's own type, size and Access flag. Its access arrays are
                        // allocated fresh here before being set.
                        sdoEntry.m_readAccess = new byte[3];
						sdoEntry.m_writeAccess = new byte[3];
						sdoEntry.m_index = m_index;
						sdoEntry.m_subIndex = 0;
						sdoEntry.m_entryType = m_xdoType;
						sdoEntry.m_bitLength = m_bitLength;
	
						// Set Read or Write Write
						val = slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Flags.Content.Value[
							Array.IndexOf(slaveNode.ESI.EtherCATInfo.Descriptions.Device.Profile[i].Dictionary.Object[j].Flags.Content.Name, "Access")].ToUpper();
						if(val.Equals("RO")) // read only
						{
							sdoEntry.m_readAccess[0] = 1;
							sdoEntry.m_readAccess[1] = 1;
							sdoEntry.m_readAccess[2] = 1;
						}
						else if(val.Equals("WO")) // write only
						{
							sdoEntry.m_writeAccess[0] = 1;
							sdoEntry.m_writeAccess[1] = 1;
							sdoEntry.m_writeAccess[2] = 1;
						}
						else if(val.Equals("RW")) // read write
						{
							sdoEntry.m_readAccess[0] = 1;
							sdoEntry.m_readAccess[1] = 1;
							sdoEntry.m_readAccess[2] = 1;
							sdoEntry.m_writeAccess[0] = 1;
							sdoEntry.m_writeAccess[1] = 1;
							sdoEntry.m_writeAccess[2] = 1;
						}

						this.Nodes.Add(sdoEntry);
                        m_sdoEntryNodeList.Add(sdoEntry); // add to entry node list
					}
                    // m_entryCount holds the highest entry position, not the count; three entries
                    // give 2. This matches OnlineInitSDO, which loops with k <= m_entryCount.
                    m_entryCount = (uint)(m_sdoEntryNodeList.Count - 1);
					break;
				}
			}
		}

		/// <summary>
		/// Initialise SDO when connecting to an EtherCAT master
		/// </summary>
		internal void OnlineInitSDO()
		{
			// The SDO node must be a direct child of a slave node; that slave supplies the NIC
			// index, position, alias, name and message list.
			EtherCATNode_Slave slaveNode = this.Parent as EtherCATNode_Slave;
			uint niIndex = slaveNode.m_nicIndex;
			ushort slaveID = slaveNode.m_position;

			m_sdo = new drabetix.aec_sdo_t();
			m_sdo.slave_position = slaveID;
			m_sdo.slave_alias = slaveNode.m_alias;
			// Position and index are narrowed to ushort for the query, so only their low 16 bits
			// are sent.
			m_sdo.sdo_position = (ushort)m_xdoNum;
			m_sdo.sdo_index = (ushort)m_index;

			// Reference the SDO object.
			try
			{
				uint State = 0;
				byte tries = 0;
				// Checking EtherCAT's state
				do
				{
					// With tries < 1 the loop makes a single call: after one failure tries becomes
					// 1 and the loop ends after a 10 ms sleep.
					State = drabetix.aec_GetSDO(niIndex, ref this.m_sdo);
					if(State != 0)
					{
						tries++;
                        System.Threading.Thread.Sleep(10);
                    }
				} while((State != 0) && (tries < 1));

				// On failure, a red message is added to the slave's message list when that list
				// exists, and the method returns before any entries are created, leaving the entry
				// list as it was.
				if(State != 0)
				{
					ListViewItem lvitem = new ListViewItem("[Error] Failed to get SDO information of " + slaveNode.m_slaveName + " !");
					lvitem.ForeColor = System.Drawing.Color.Red;
                    if (slaveNode.m_listView_Msg != null)
                    {
                        slaveNode.m_listView_Msg.Items.Add(lvitem);
                        slaveNode.m_listView_Msg.EnsureVisible(slaveNode.m_listView_Msg.Items.Count - 1); // scroll the ListView to display latest info
                    }

					return;
				}
			}
			catch
			{
				// An exception from the query is reported the same way, with no status text.
				ListViewItem lvitem = new ListViewItem("[Error] Failed to get PDO information of " + slaveNode.m_slaveName + " !");
				lvitem.ForeColor = System.Drawing.Color.Red;
                if (slaveNode.m_listView_Msg != null)
                {
                    slaveNode.m_listView_Msg.Items.Add(lvitem);
                    slaveNode.m_listView_Msg.EnsureVisible(slaveNode.m_listView_Msg.Items.Count - 1); // scroll the ListView to display latest info
                }

				return;
			}
			
			// max_subindex counts subindices 0 to max_subindex, so it is stored as the highest
			// position, the same convention InitSDO uses.
			this.m_entryCount = (uint)this.m_sdo.max_subindex;

			// Renaming the index of this SDO.
			this.m_index = m_sdo.sdo_index;
			// An empty name from the master keeps the name and label set earlier, for example by
			// InitSDO.
			if(m_sdo.name != "")
			{
				this.m_xdoName = m_sdo.name;
				this.Text = m_sdo.name;
			}

            // A new list replaces any entries from an earlier offline or online init.
            this.m_sdoEntryNodeList = new ArrayList(); // initialise the extra SDO entry node list
            // Create child nodes of this SDO. So that the things will be indented.
            for (uint k = 0; k <= this.m_entryCount; k++)
			{
                EtherCATNode_SDOEntry sdoEntryNode = new EtherCATNode_SDOEntry("Entry." + string.Format("{0:D}", k));
				sdoEntryNode.m_entryPos = k;
                sdoEntryNode.ImageIndex = 8;
                sdoEntryNode.SelectedImageIndex = 8;
                // Nodes.Add sets the entry's Parent, so the entry is already attached to this SDO
                // node when its OnlineInitSDOEntry runs.
                this.Nodes.Add(sdoEntryNode); // add to the current node.
				sdoEntryNode.OnlineInitSDOEntry(); // This will initialise the SDO entry list.
				// The SDO's index is assigned after the entry's own online init, so this value is
				// the one that remains.
				sdoEntryNode.m_index = m_index;
                this.m_sdoEntryNodeList.Add(sdoEntryNode); // add to the SDO entry node list
            }
        }
	}
}
