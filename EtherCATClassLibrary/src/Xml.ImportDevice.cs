/*
 * Builds an in-memory device description from an ESI XML element. It picks one device child and
 * copies that child's attributes and subtree into an ESIFile.DeviceTypeS attached to the slave
 * node. importESIofInfoDevice chooses the child by comparing the node's vendor, product code and
 * revision, then hands each recognised child element to a reader that recurses further. Most
 * readers count children by name into a Content.Count table, allocate arrays of exactly those
 * sizes, then walk the children again and fill the arrays with running counters. Values reach
 * their slots by Array.IndexOf on parallel Name/Value tables, and a name missing from a table
 * makes the write throw, which the shared helpers swallow.
 */
using System;
using System.Xml;

namespace EtherCATClassLibrary
{
    internal partial class Xml
    {
        #region Device import

        /// <summary>
        /// Fills selNode.ESI.EtherCATInfo.Descriptions.Device from one child of current, treating
        /// each child as a candidate device. vendorID comes from the caller rather than the XML, so
        /// only ProductCode and RevisionNo are read from each candidate's Type element. With
        /// WithCardMode set, nothing is matched and SelectESIDeviceNo keeps whatever value it
        /// already had. With exactly one child, index 0 is used without any check. Number parsing
        /// in the matching loop is not guarded, so a malformed ProductCode or RevisionNo throws out
        /// of this method.
        /// </summary>
        private void importESIofInfoDevice(EtherCATNode_Slave selNode, XmlElement current, bool WithCardMode, uint vendorID)
        {
            // Select the device entry that matches the node's identity
            if (current.ChildNodes.Count > 1)
            {
                // Scans the candidates in document order. The break below decides whether later
                // candidates are still examined after a match.
                for (int deviceNo = 0; deviceNo < current.ChildNodes.Count; deviceNo++)
                {
                    XmlElement deviceElement = current.ChildNodes.Item(deviceNo) as XmlElement;
                    // A candidate may hold several Type elements; each is tested, and a later
                    // match inside the same candidate overwrites an earlier one with the same
                    // index.
                    foreach (XmlElement child in deviceElement.ChildNodes)
                    {
                        // Only Type children carry the identity; every other child of a candidate
                        // is ignored during selection.
                        if (!child.Name.Equals("Type"))
                            continue;

                        // Reset for each Type element, so an attribute missing from the XML
                        // compares as 0 instead of carrying over a value from a previous
                        // candidate.
                        uint productCode = 0u;
                        uint revisionNo = 0u;
                        foreach (XmlAttribute attribute in child.Attributes)
                        {
                            // Example: ProductCode="#x1A" parses as hex to 26 and RevisionNo="3"
                            // as decimal to 3. The node then matches only if its m_productCode is
                            // 26, its m_revisionNo is 3 and its m_vendorID equals the vendorID
                            // argument.
                            if (attribute.Name.Equals("ProductCode"))
                                productCode = EsiParseNumber(attribute.Value);
                            else if (attribute.Name.Equals("RevisionNo"))
                                revisionNo = EsiParseNumber(attribute.Value);
                        }

                        // All three identity values must be equal. When WithCardMode is true, the
                        // assignment is skipped for every candidate, whatever the identity.
                        if (!WithCardMode && selNode.m_vendorID == vendorID && selNode.m_productCode == productCode && selNode.m_revisionNo == revisionNo)
                            selNode.SelectESIDeviceNo = deviceNo;
                    }

                    // Ends the search once a positive index is stored. A value of 0 does not end
                    // it, so when candidate 0 matches, the scan continues and a later match
                    // replaces it.
                    if (selNode.SelectESIDeviceNo > 0)
                        break;
                }
            }
            else if (current.ChildNodes.Count == 1)
            {
                // A single candidate is taken without comparing its identity to the node.
                selNode.SelectESIDeviceNo = 0;
            }

            // A fresh DeviceTypeS replaces any description left from an earlier import, so counts
            // and arrays from that import are not reused or added to.
            selNode.ESI.EtherCATInfo.Descriptions.Device = new ESIFile.DeviceTypeS();
            ESIFile.DeviceTypeS device = selNode.ESI.EtherCATInfo.Descriptions.Device;
            // The chosen index selects the element whose contents are copied; everything below
            // reads only from this element.
            XmlElement element = current.ChildNodes.Item(selNode.SelectESIDeviceNo) as XmlElement;

            // Each attribute of the device element is written to the slot of the same name in
            // device.Attributes. Array.IndexOf returns -1 for a name not in the table, the write
            // then throws, and EsiStoreAttributes discards that attribute.
            EsiStoreAttributes(element, (key, value) => device.Attributes.Value[Array.IndexOf(device.Attributes.Name, key)] = value);
            // First pass of the count-then-fill scheme, which tallies each child name. Example:
            // children Name, Name, Sm, Sm, Sm and an unlisted Foo give Name=2 and Sm=3, while
            // Foo's lookup fails and is skipped.
            EsiCountChildren(element, key => device.Content.Count[Array.IndexOf(device.Content.Name, key)]++);

            // The arrays are sized from the tallies so the fill loop can index them with running
            // counters; in the example, Name gets length 2 and Sm length 3. These lookups are not
            // inside a try, so each listed name must be present in device.Content.Name, or IndexOf
            // gives -1 and the read throws.
            device.HideType = new ESIFile.DeviceTypeS.HideTypeS[device.Content.Count[Array.IndexOf(device.Content.Name, "HideType")]];
            device.AlternativeType = new ESIFile.DeviceTypeS.AlternativeTypeS[device.Content.Count[Array.IndexOf(device.Content.Name, "AlternativeType")]];
            device.SubDevice = new ESIFile.DeviceTypeS.SubDeviceS[device.Content.Count[Array.IndexOf(device.Content.Name, "SubDevice")]];
            device.Name = new ESIFile.NameTypeS[device.Content.Count[Array.IndexOf(device.Content.Name, "Name")]];
            device.Comment = new ESIFile.NameTypeS[device.Content.Count[Array.IndexOf(device.Content.Name, "Comment")]];
            device.URL = new ESIFile.NameTypeS[device.Content.Count[Array.IndexOf(device.Content.Name, "URL")]];
            device.Profile = new ESIFile.ProfileTypeS[device.Content.Count[Array.IndexOf(device.Content.Name, "Profile")]];
            device.Fmmu = new ESIFile.DeviceTypeS.FmmuS[device.Content.Count[Array.IndexOf(device.Content.Name, "Fmmu")]];
            device.Sm = new ESIFile.DeviceTypeS.SmS[device.Content.Count[Array.IndexOf(device.Content.Name, "Sm")]];
            device.Su = new ESIFile.DeviceTypeS.SuS[device.Content.Count[Array.IndexOf(device.Content.Name, "Su")]];
            device.RxPdo = new ESIFile.PdoTypeS[device.Content.Count[Array.IndexOf(device.Content.Name, "RxPdo")]];
            device.TxPdo = new ESIFile.PdoTypeS[device.Content.Count[Array.IndexOf(device.Content.Name, "TxPdo")]];

            // Running write positions, one per array. Each ends equal to its array's length
            // because both passes see the same children with the same names.
            int hideTypeCount = 0;
            int alternativeTypeCount = 0;
            int subDeviceCount = 0;
            int nameCount = 0;
            int commentCount = 0;
            int urlCount = 0;
            int profileCount = 0;
            int fmmuCount = 0;
            int smCount = 0;
            int suCount = 0;
            int rxPdoCount = 0;
            int txPdoCount = 0;

            // Second pass. It walks the same children in the same order as the count pass and
            // dispatches each one by name. Names not handled in this chain, such as GroupType or
            // the image elements, keep only the text stored by the first statement.
            foreach (XmlElement child in element.ChildNodes)
            {
                // These five elements are plain values, and their inner text is kept in
                // device.Content under the element's own name. Type additionally has its
                // attributes read just below.
                if (child.Name.Equals("Type") || child.Name.Equals("GroupType") || child.Name.Equals("Image16x14") || child.Name.Equals("ImageFile16x14") || child.Name.Equals("ImageData16x14"))
                    EsiTryStore(child, (key, value) => device.Content.Value[Array.IndexOf(device.Content.Name, key)] = value);

                if (child.Name.Equals("Type"))
                {
                    // Type's attributes go to device.Type.Attributes; its text was already stored
                    // by the previous statement.
                    EsiStoreAttributes(child, (key, value) => device.Type.Attributes.Value[Array.IndexOf(device.Type.Attributes.Name, key)] = value);
                }
                else if (child.Name.Equals("HideType"))
                {
                    // HideType, AlternativeType, SubDevice, Fmmu, Sm and Su share one shape:
                    // attributes copied by name, plus the element's whole inner text as Title.
                    ESIFile.DeviceTypeS.HideTypeS hideType = new ESIFile.DeviceTypeS.HideTypeS();
                    EsiStoreAttributes(child, (key, value) => hideType.Attributes.Value[Array.IndexOf(hideType.Attributes.Name, key)] = value);
                    hideType.Title = child.InnerText;
                    device.HideType[hideTypeCount++] = hideType;
                }
                else if (child.Name.Equals("AlternativeType"))
                {
                    ESIFile.DeviceTypeS.AlternativeTypeS alternativeType = new ESIFile.DeviceTypeS.AlternativeTypeS();
                    EsiStoreAttributes(child, (key, value) => alternativeType.Attributes.Value[Array.IndexOf(alternativeType.Attributes.Name, key)] = value);
                    alternativeType.Title = child.InnerText;
                    device.AlternativeType[alternativeTypeCount++] = alternativeType;
                }
                else if (child.Name.Equals("SubDevice"))
                {
                    ESIFile.DeviceTypeS.SubDeviceS subDevice = new ESIFile.DeviceTypeS.SubDeviceS();
                    EsiStoreAttributes(child, (key, value) => subDevice.Attributes.Value[Array.IndexOf(subDevice.Attributes.Name, key)] = value);
                    subDevice.Title = child.InnerText;
                    device.SubDevice[subDeviceCount++] = subDevice;
                }
                else if (child.Name.Equals("Name"))
                {
                    // Name, Comment and URL may repeat, and each occurrence becomes its own
                    // NameTypeS entry in the order it appears.
                    device.Name[nameCount++] = EsiReadName(child);
                }
                else if (child.Name.Equals("Comment"))
                {
                    device.Comment[commentCount++] = EsiReadName(child);
                }
                else if (child.Name.Equals("URL"))
                {
                    device.URL[urlCount++] = EsiReadName(child);
                }
                else if (child.Name.Equals("Info"))
                {
                    // Info has no array slot on the device; its reader fills device.Info in place,
                    // so a second Info element would write over the first one's values.
                    EsiReadInfo(device, child);
                }
                else if (child.Name.Equals("Profile"))
                {
                    // Each Profile is parsed into a separate object, including its dictionary and
                    // diagnostic lists.
                    device.Profile[profileCount++] = EsiReadProfile(child);
                }
                else if (child.Name.Equals("Fmmu"))
                {
                    ESIFile.DeviceTypeS.FmmuS fmmu = new ESIFile.DeviceTypeS.FmmuS();
                    EsiStoreAttributes(child, (key, value) => fmmu.Attributes.Value[Array.IndexOf(fmmu.Attributes.Name, key)] = value);
                    fmmu.Title = child.InnerText;
                    device.Fmmu[fmmuCount++] = fmmu;
                }
                else if (child.Name.Equals("Sm"))
                {
                    ESIFile.DeviceTypeS.SmS sm = new ESIFile.DeviceTypeS.SmS();
                    EsiStoreAttributes(child, (key, value) => sm.Attributes.Value[Array.IndexOf(sm.Attributes.Name, key)] = value);
                    sm.Title = child.InnerText;
                    device.Sm[smCount++] = sm;
                }
                else if (child.Name.Equals("Su"))
                {
                    ESIFile.DeviceTypeS.SuS su = new ESIFile.DeviceTypeS.SuS();
                    EsiStoreAttributes(child, (key, value) => su.Attributes.Value[Array.IndexOf(su.Attributes.Name, key)] = value);
                    su.Title = child.InnerText;
                    device.Su[suCount++] = su;
                }
                else if (child.Name.Equals("RxPdo"))
                {
                    // RxPdo and TxPdo go through the same reader; only the destination array
                    // differs.
                    device.RxPdo[rxPdoCount++] = EsiReadPdo(child);
                }
                else if (child.Name.Equals("TxPdo"))
                {
                    device.TxPdo[txPdoCount++] = EsiReadPdo(child);
                }
                else if (child.Name.Equals("Mailbox"))
                {
                    // Mailbox, Dc, Slots and Eeprom are single sub-objects of the device, so their
                    // readers write into device.Mailbox, device.Dc and the others directly instead
                    // of returning new objects.
                    EsiReadMailbox(device, child);
                }
                else if (child.Name.Equals("Dc"))
                {
                    EsiReadDc(device, child);
                }
                else if (child.Name.Equals("Slots"))
                {
                    EsiReadSlots(device, child);
                }
                else if (child.Name.Equals("ESC"))
                {
                    // ESC is read one level deep, with each child's text stored under that child's
                    // name in device.ESC.Content.
                    EsiStoreChildTexts(child, (key, value) => device.ESC.Content.Value[Array.IndexOf(device.ESC.Content.Name, key)] = value);
                }
                else if (child.Name.Equals("Eeprom"))
                {
                    EsiReadEeprom(device, child);
                }
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Converts an ESI numeric string to uint. A "#x" prefix selects hexadecimal for the rest
        /// of the string, so "#x0100" gives 256; anything else is read as decimal, so "256" also
        /// gives 256. Convert throws FormatException for non-numeric text and OverflowException
        /// above uint range, and neither is caught here.
        /// </summary>
        private static uint EsiParseNumber(string text)
        {
            if (text.StartsWith("#x"))
                return Convert.ToUInt32(text.Substring(2), 16);

            return Convert.ToUInt32(text, 10);
        }

        // Unknown attributes and elements are skipped
        private static void EsiStoreAttributes(XmlElement element, Action<string, string> store)
        {
            // Every exception from store is swallowed, not only the -1 index case, so one failing
            // attribute does not stop the others from being copied.
            foreach (XmlAttribute attribute in element.Attributes)
            {
                try
                {
                    store(attribute.Name, attribute.Value);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Passes each child element's name to count. Names missing from the caller's table throw
        /// inside the callback and are ignored, so they are neither counted nor given an array
        /// slot.
        /// </summary>
        private static void EsiCountChildren(XmlElement element, Action<string> count)
        {
            foreach (XmlElement child in element.ChildNodes)
            {
                try
                {
                    count(child.Name);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Stores the element's whole InnerText, including the text of nested elements, under the
        /// element's own name. element.Name is read inside the try, so a null element, as produced
        /// by an as-cast in the dictionary reader, is skipped without error.
        /// </summary>
        private static void EsiTryStore(XmlElement element, Action<string, string> store)
        {
            try
            {
                store(element.Name, element.InnerText);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads one level: each direct child becomes a name/text pair. Grandchildren contribute
        /// only through their parent's InnerText.
        /// </summary>
        private static void EsiStoreChildTexts(XmlElement element, Action<string, string> store)
        {
            foreach (XmlElement child in element.ChildNodes)
                EsiTryStore(child, store);
        }

        /// <summary>
        /// Builds a NameTypeS from the element's attributes and text. It is shared by every
        /// repeated text element, such as Name, Comment, URL, DisplayName and the diagnostic texts.
        /// </summary>
        private static ESIFile.NameTypeS EsiReadName(XmlElement element)
        {
            ESIFile.NameTypeS name = new ESIFile.NameTypeS();
            EsiStoreAttributes(element, (key, value) => name.Attributes.Value[Array.IndexOf(name.Attributes.Name, key)] = value);
            name.Title = element.InnerText;
            return name;
        }

        #endregion

        #region Info

        /// <summary>
        /// Fills device.Info in place with the count-then-fill scheme. Scalar children are stored
        /// as text. Electrical, StateMachine, Mailbox and EtherCATController go to nested
        /// sub-objects, and Port, ExecutionUnit and DeviceFeature become array entries.
        /// </summary>
        private static void EsiReadInfo(ESIFile.DeviceTypeS device, XmlElement infoElement)
        {
            // The counts feed only the three array sizes below; other counted names just
            // accumulate.
            EsiCountChildren(infoElement, key => device.Info.Content.Count[Array.IndexOf(device.Info.Content.Name, key)]++);

            device.Info.Port = new ESIFile.InfoTypeS.PortS[device.Info.Content.Count[Array.IndexOf(device.Info.Content.Name, "Port")]];
            device.Info.ExecutionUnit = new ESIFile.InfoTypeS.ExecutionUnitS[device.Info.Content.Count[Array.IndexOf(device.Info.Content.Name, "ExecutionUnit")]];
            device.Info.DeviceFeature = new ESIFile.InfoTypeS.DeviceFeatureS[device.Info.Content.Count[Array.IndexOf(device.Info.Content.Name, "DeviceFeature")]];

            int portCount = 0;
            int executionUnitCount = 0;
            int deviceFeatureCount = 0;

            foreach (XmlElement child in infoElement.ChildNodes)
            {
                // Children with their own structure are left out here, so only the remaining
                // scalar elements land in device.Info.Content.
                if (!child.Name.Equals("Electrical") && !child.Name.Equals("StateMachine") && !child.Name.Equals("Mailbox") && !child.Name.Equals("EtherCATController") && !child.Name.Equals("Port") && !child.Name.Equals("ExecutionUnit") && !child.Name.Equals("DeviceFeature"))
                    EsiTryStore(child, (key, value) => device.Info.Content.Value[Array.IndexOf(device.Info.Content.Name, key)] = value);

                if (child.Name.Equals("Electrical"))
                {
                    // Electrical is stored as one value, its full inner text under the key
                    // "Electrical" in its own content table. If that table does not list the key,
                    // nothing is kept.
                    EsiTryStore(child, (key, value) => device.Info.Electrical.Content.Value[Array.IndexOf(device.Info.Electrical.Content.Name, key)] = value);
                }
                else if (child.Name.Equals("StateMachine"))
                {
                    // Only Timeout and Behavior inside StateMachine are read. Timeout keeps its
                    // child texts and Behavior only its attributes; any other part is ignored.
                    foreach (XmlElement part in child.ChildNodes)
                    {
                        if (part.Name.Equals("Timeout"))
                            EsiStoreChildTexts(part, (key, value) => device.Info.StateMachine.Timeout.Content.Value[Array.IndexOf(device.Info.StateMachine.Timeout.Content.Name, key)] = value);
                        else if (part.Name.Equals("Behavior"))
                            EsiStoreAttributes(part, (key, value) => device.Info.StateMachine.Behavior.Attributes.Value[Array.IndexOf(device.Info.StateMachine.Behavior.Attributes.Name, key)] = value);
                    }
                }
                else if (child.Name.Equals("Mailbox"))
                {
                    // Only the first child of this Mailbox is examined, and its child texts are
                    // stored only when it is a Timeout element.
                    XmlElement timeout = child.ChildNodes.Item(0) as XmlElement;
                    if (timeout.Name.Equals("Timeout"))
                        EsiStoreChildTexts(timeout, (key, value) => device.Info.Mailbox.Timeout.Content.Value[Array.IndexOf(device.Info.Mailbox.Timeout.Content.Name, key)] = value);
                }
                else if (child.Name.Equals("EtherCATController"))
                {
                    EsiStoreChildTexts(child, (key, value) => device.Info.EtherCATController.Content.Value[Array.IndexOf(device.Info.EtherCATController.Content.Name, key)] = value);
                }
                else if (child.Name.Equals("Port"))
                {
                    // Port and ExecutionUnit are flat records: each occurrence gets a new object
                    // filled from its child texts.
                    ESIFile.InfoTypeS.PortS port = new ESIFile.InfoTypeS.PortS();
                    EsiStoreChildTexts(child, (key, value) => port.Content.Value[Array.IndexOf(port.Content.Name, key)] = value);
                    device.Info.Port[portCount++] = port;
                }
                else if (child.Name.Equals("ExecutionUnit"))
                {
                    ESIFile.InfoTypeS.ExecutionUnitS executionUnit = new ESIFile.InfoTypeS.ExecutionUnitS();
                    EsiStoreChildTexts(child, (key, value) => executionUnit.Content.Value[Array.IndexOf(executionUnit.Content.Name, key)] = value);
                    device.Info.ExecutionUnit[executionUnitCount++] = executionUnit;
                }
                else if (child.Name.Equals("DeviceFeature"))
                {
                    // DeviceFeature contains its own Register list, so it goes through a dedicated
                    // reader.
                    device.Info.DeviceFeature[deviceFeatureCount++] = EsiReadDeviceFeature(child);
                }
            }
        }

        /// <summary>
        /// Reads one DeviceFeature. Register children become records filled from their child texts,
        /// and every other child is stored as text in feature.Content.
        /// </summary>
        private static ESIFile.InfoTypeS.DeviceFeatureS EsiReadDeviceFeature(XmlElement element)
        {
            ESIFile.InfoTypeS.DeviceFeatureS feature = new ESIFile.InfoTypeS.DeviceFeatureS();
            EsiCountChildren(element, key => feature.Content.Count[Array.IndexOf(feature.Content.Name, key)]++);
            feature.Register = new ESIFile.InfoTypeS.DeviceFeatureS.RegisterS[feature.Content.Count[Array.IndexOf(feature.Content.Name, "Register")]];

            int registerCount = 0;
            foreach (XmlElement child in element.ChildNodes)
            {
                if (!child.Name.Equals("Register"))
                {
                    EsiTryStore(child, (key, value) => feature.Content.Value[Array.IndexOf(feature.Content.Name, key)] = value);
                }
                else
                {
                    ESIFile.InfoTypeS.DeviceFeatureS.RegisterS register = new ESIFile.InfoTypeS.DeviceFeatureS.RegisterS();
                    EsiStoreChildTexts(child, (key, value) => register.Content.Value[Array.IndexOf(register.Content.Name, key)] = value);
                    feature.Register[registerCount++] = register;
                }
            }
            return feature;
        }

        #endregion

        #region Profile

        /// <summary>
        /// Reads one Profile. Attributes and scalar children go to the profile's own tables, and
        /// ChannelInfo and DiagFile are collected into arrays. Dictionary fills profile.Dictionary
        /// in place and DiagMessages fills profile.DiagMessages.
        /// </summary>
        private static ESIFile.ProfileTypeS EsiReadProfile(XmlElement element)
        {
            ESIFile.ProfileTypeS profile = new ESIFile.ProfileTypeS();
            EsiStoreAttributes(element, (key, value) => profile.Attributes.Value[Array.IndexOf(profile.Attributes.Name, key)] = value);
            EsiCountChildren(element, key => profile.Content.Count[Array.IndexOf(profile.Content.Name, key)]++);

            profile.ChannelInfo = new ESIFile.ProfileTypeS.ChannelInfoS[profile.Content.Count[Array.IndexOf(profile.Content.Name, "ChannelInfo")]];
            // DiagFile entries keep only their text, so a plain string array holds them.
            profile.DiagFile = new string[profile.Content.Count[Array.IndexOf(profile.Content.Name, "DiagFile")]];

            int channelInfoCount = 0;
            int diagFileCount = 0;

            foreach (XmlElement child in element.ChildNodes)
            {
                if (!child.Name.Equals("ChannelInfo") && !child.Name.Equals("Dictionary") && !child.Name.Equals("DiagFile") && !child.Name.Equals("DiagMessage"))
                    EsiTryStore(child, (key, value) => profile.Content.Value[Array.IndexOf(profile.Content.Name, key)] = value);

                if (child.Name.Equals("ChannelInfo"))
                    profile.ChannelInfo[channelInfoCount++] = EsiReadChannelInfo(child);
                else if (child.Name.Equals("Dictionary"))
                    EsiReadDictionary(profile, child);
                else if (child.Name.Equals("DiagFile"))
                    profile.DiagFile[diagFileCount++] = child.InnerText;
                else if (child.Name.Equals("DiagMessages"))
                    EsiReadDiagMessages(profile, child);
            }
            return profile;
        }

        /// <summary>
        /// Reads a ChannelInfo: attributes, DisplayName children as NameTypeS entries, and every
        /// other child stored as text.
        /// </summary>
        private static ESIFile.ProfileTypeS.ChannelInfoS EsiReadChannelInfo(XmlElement element)
        {
            ESIFile.ProfileTypeS.ChannelInfoS channelInfo = new ESIFile.ProfileTypeS.ChannelInfoS();
            EsiStoreAttributes(element, (key, value) => channelInfo.Attributes.Value[Array.IndexOf(channelInfo.Attributes.Name, key)] = value);
            EsiCountChildren(element, key => channelInfo.Content.Count[Array.IndexOf(channelInfo.Content.Name, key)]++);
            channelInfo.DisplayName = new ESIFile.NameTypeS[channelInfo.Content.Count[Array.IndexOf(channelInfo.Content.Name, "DisplayName")]];

            int displayNameCount = 0;
            foreach (XmlElement child in element.ChildNodes)
            {
                if (!child.Name.Equals("DisplayName"))
                    EsiTryStore(child, (key, value) => channelInfo.Content.Value[Array.IndexOf(channelInfo.Content.Name, key)] = value);
                else
                    channelInfo.DisplayName[displayNameCount++] = EsiReadName(child);
            }
            return channelInfo;
        }

        /// <summary>
        /// Fills profile.Dictionary from its UnitTypes, DataTypes and Objects lists; any other
        /// Dictionary child is ignored. These lists are sized by their node count rather than by a
        /// name tally, so node i of the list fills slot i.
        /// </summary>
        private static void EsiReadDictionary(ESIFile.ProfileTypeS profile, XmlElement element)
        {
            foreach (XmlElement child in element.ChildNodes)
            {
                if (child.Name.Equals("UnitTypes"))
                {
                    profile.Dictionary.UnitType = new ESIFile.UnitTypeTypeS[child.ChildNodes.Count];
                    for (int i = 0; i < child.ChildNodes.Count; i++)
                    {
                        ESIFile.UnitTypeTypeS unitType = new ESIFile.UnitTypeTypeS();
                        // Each unit type is stored as one value keyed by its element name; the
                        // as-cast gives null for a non-element node, which EsiTryStore skips.
                        EsiTryStore(child.ChildNodes.Item(i) as XmlElement, (key, value) => unitType.Content.Value[Array.IndexOf(unitType.Content.Name, key)] = value);
                        profile.Dictionary.UnitType[i] = unitType;
                    }
                }
                else if (child.Name.Equals("DataTypes"))
                {
                    // Each DataTypes entry gets a full nested parse through EsiReadDataType.
                    profile.Dictionary.DataType = new ESIFile.DataTypeTypeS[child.ChildNodes.Count];
                    for (int i = 0; i < child.ChildNodes.Count; i++)
                        profile.Dictionary.DataType[i] = EsiReadDataType(child.ChildNodes.Item(i) as XmlElement);
                }
                else if (child.Name.Equals("Objects"))
                {
                    // Each Objects entry becomes an ObjectTypeS through EsiReadObject, at the same
                    // index as its node.
                    profile.Dictionary.Object = new ESIFile.ObjectTypeS[child.ChildNodes.Count];
                    for (int i = 0; i < child.ChildNodes.Count; i++)
                        profile.Dictionary.Object[i] = EsiReadObject(child.ChildNodes.Item(i) as XmlElement);
                }
            }
        }

        /// <summary>
        /// Reads one DataType. Comment, ArrayInfo, SubItem and EnumInfo repeat into arrays.
        /// Properties is excluded from the text store and never parsed, so it leaves no trace, and
        /// all other children are stored as text.
        /// </summary>
        private static ESIFile.DataTypeTypeS EsiReadDataType(XmlElement element)
        {
            ESIFile.DataTypeTypeS dataType = new ESIFile.DataTypeTypeS();
            EsiCountChildren(element, key => dataType.Content.Count[Array.IndexOf(dataType.Content.Name, key)]++);

            dataType.Comment = new ESIFile.NameTypeS[dataType.Content.Count[Array.IndexOf(dataType.Content.Name, "Comment")]];
            dataType.ArrayInfo = new ESIFile.ArrayInfoTypeS[dataType.Content.Count[Array.IndexOf(dataType.Content.Name, "ArrayInfo")]];
            dataType.SubItem = new ESIFile.SubItemTypeS[dataType.Content.Count[Array.IndexOf(dataType.Content.Name, "SubItem")]];
            dataType.EnumInfo = new ESIFile.EnumInfoTypeS[dataType.Content.Count[Array.IndexOf(dataType.Content.Name, "EnumInfo")]];

            int commentCount = 0;
            int arrayInfoCount = 0;
            int subItemCount = 0;
            int enumInfoCount = 0;

            foreach (XmlElement child in element.ChildNodes)
            {
                if (!child.Name.Equals("Comment") && !child.Name.Equals("ArrayInfo") && !child.Name.Equals("SubItem") && !child.Name.Equals("EnumInfo") && !child.Name.Equals("Properties"))
                    EsiTryStore(child, (key, value) => dataType.Content.Value[Array.IndexOf(dataType.Content.Name, key)] = value);

                if (child.Name.Equals("Comment"))
                {
                    dataType.Comment[commentCount++] = EsiReadName(child);
                }
                else if (child.Name.Equals("ArrayInfo"))
                {
                    // Each ArrayInfo occurrence becomes a new record filled from its child texts.
                    ESIFile.ArrayInfoTypeS arrayInfo = new ESIFile.ArrayInfoTypeS();
                    EsiStoreChildTexts(child, (key, value) => arrayInfo.Content.Value[Array.IndexOf(arrayInfo.Content.Name, key)] = value);
                    dataType.ArrayInfo[arrayInfoCount++] = arrayInfo;
                }
                else if (child.Name.Equals("SubItem"))
                {
                    dataType.SubItem[subItemCount++] = EsiReadSubItem(child);
                }
                else if (child.Name.Equals("EnumInfo"))
                {
                    dataType.EnumInfo[enumInfoCount++] = EsiReadEnumInfo(child);
                }
            }
            return dataType;
        }

        /// <summary>
        /// Reads one DataType SubItem. Every child except Flags is offered to the text store.
        /// DisplayName, Comment and Property are also parsed into arrays, and Flags is split into
        /// per-flag texts plus the attributes of Access.
        /// </summary>
        private static ESIFile.SubItemTypeS EsiReadSubItem(XmlElement element)
        {
            ESIFile.SubItemTypeS subItem = new ESIFile.SubItemTypeS();
            EsiCountChildren(element, key => subItem.Content.Count[Array.IndexOf(subItem.Content.Name, key)]++);

            subItem.DisplayName = new ESIFile.NameTypeS[subItem.Content.Count[Array.IndexOf(subItem.Content.Name, "DisplayName")]];
            subItem.Comment = new ESIFile.NameTypeS[subItem.Content.Count[Array.IndexOf(subItem.Content.Name, "Comment")]];
            subItem.Property = new ESIFile.PropertyTypeS[subItem.Content.Count[Array.IndexOf(subItem.Content.Name, "Property")]];

            int displayNameCount = 0;
            int commentCount = 0;
            int propertyCount = 0;

            foreach (XmlElement child in element.ChildNodes)
            {
                // DisplayName, Comment and Property are not excluded here, so their text is also
                // stored when the content table lists those names; otherwise the store is skipped.
                if (!child.Name.Equals("Flags"))
                    EsiTryStore(child, (key, value) => subItem.Content.Value[Array.IndexOf(subItem.Content.Name, key)] = value);

                if (child.Name.Equals("DisplayName"))
                {
                    subItem.DisplayName[displayNameCount++] = EsiReadName(child);
                }
                else if (child.Name.Equals("Comment"))
                {
                    subItem.Comment[commentCount++] = EsiReadName(child);
                }
                else if (child.Name.Equals("Flags"))
                {
                    // Each flag is stored under its own name; the Access flag also keeps its
                    // attributes in subItem.Flags.Access.
                    foreach (XmlElement flag in child.ChildNodes)
                    {
                        EsiTryStore(flag, (key, value) => subItem.Flags.Content.Value[Array.IndexOf(subItem.Flags.Content.Name, key)] = value);
                        if (flag.Name.Equals("Access"))
                            EsiStoreAttributes(flag, (key, value) => subItem.Flags.Access.Attributes.Value[Array.IndexOf(subItem.Flags.Access.Attributes.Name, key)] = value);
                    }
                }
                else if (child.Name.Equals("Property"))
                {
                    // Property has no count table of its own. Each part's text is stored, and a
                    // Desc part also keeps its attributes.
                    ESIFile.PropertyTypeS property = new ESIFile.PropertyTypeS();
                    foreach (XmlElement part in child.ChildNodes)
                    {
                        EsiTryStore(part, (key, value) => property.Content.Value[Array.IndexOf(property.Content.Name, key)] = value);
                        if (part.Name.Equals("Desc"))
                            EsiStoreAttributes(part, (key, value) => property.Desc.Attributes.Value[Array.IndexOf(property.Desc.Attributes.Name, key)] = value);
                    }
                    subItem.Property[propertyCount++] = property;
                }
            }
            return subItem;
        }

        /// <summary>
        /// Reads an enumeration description: Text and Comment repeat into NameTypeS arrays, Enum is
        /// stored as text, and any other child is ignored. The diagnostic reader reuses it for
        /// DiagReset, DiagReaction and DiagType.
        /// </summary>
        private static ESIFile.EnumInfoTypeS EsiReadEnumInfo(XmlElement element)
        {
            ESIFile.EnumInfoTypeS enumInfo = new ESIFile.EnumInfoTypeS();
            EsiCountChildren(element, key => enumInfo.Content.Count[Array.IndexOf(enumInfo.Content.Name, key)]++);

            enumInfo.Text = new ESIFile.NameTypeS[enumInfo.Content.Count[Array.IndexOf(enumInfo.Content.Name, "Text")]];
            enumInfo.Comment = new ESIFile.NameTypeS[enumInfo.Content.Count[Array.IndexOf(enumInfo.Content.Name, "Comment")]];

            int textCount = 0;
            int commentCount = 0;

            foreach (XmlElement child in element.ChildNodes)
            {
                if (child.Name.Equals("Text"))
                    enumInfo.Text[textCount++] = EsiReadName(child);
                else if (child.Name.Equals("Enum"))
                    EsiTryStore(child, (key, value) => enumInfo.Content.Value[Array.IndexOf(enumInfo.Content.Name, key)] = value);
                else if (child.Name.Equals("Comment"))
                    enumInfo.Comment[commentCount++] = EsiReadName(child);
            }
            return enumInfo;
        }

        /// <summary>
        /// Reads one dictionary Object. Name and Comment repeat into arrays, Info and Flags are
        /// parsed into nested parts, and Properties is neither stored nor parsed. Every other
        /// child, Index included, is stored as text.
        /// </summary>
        private static ESIFile.ObjectTypeS EsiReadObject(XmlElement element)
        {
            ESIFile.ObjectTypeS dictionaryObject = new ESIFile.ObjectTypeS();
            EsiCountChildren(element, key => dictionaryObject.Content.Count[Array.IndexOf(dictionaryObject.Content.Name, key)]++);

            dictionaryObject.Name = new ESIFile.NameTypeS[dictionaryObject.Content.Count[Array.IndexOf(dictionaryObject.Content.Name, "Name")]];
            dictionaryObject.Comment = new ESIFile.NameTypeS[dictionaryObject.Content.Count[Array.IndexOf(dictionaryObject.Content.Name, "Comment")]];

            int nameCount = 0;
            int commentCount = 0;

            foreach (XmlElement child in element.ChildNodes)
            {
                if (!child.Name.Equals("Name") && !child.Name.Equals("Comment") && !child.Name.Equals("Info") && !child.Name.Equals("Flags") && !child.Name.Equals("Properties"))
                    EsiTryStore(child, (key, value) => dictionaryObject.Content.Value[Array.IndexOf(dictionaryObject.Content.Name, key)] = value);

                // Index passes the exclusion above, so its text is already stored at this point;
                // this branch adds its attributes.
                if (child.Name.Equals("Index"))
                {
                    EsiStoreAttributes(child, (key, value) => dictionaryObject.Index.Attributes.Value[Array.IndexOf(dictionaryObject.Index.Attributes.Name, key)] = value);
                }
                else if (child.Name.Equals("Name"))
                {
                    dictionaryObject.Name[nameCount++] = EsiReadName(child);
                }
                else if (child.Name.Equals("Comment"))
                {
                    dictionaryObject.Comment[commentCount++] = EsiReadName(child);
                }
                else if (child.Name.Equals("Info"))
                {
                    EsiReadObjectInfo(dictionaryObject, child);
                }
                else if (child.Name.Equals("Flags"))
                {
                    // Each flag is stored under its own name, and the Access flag also keeps its
                    // attributes.
                    foreach (XmlElement flag in child.ChildNodes)
                    {
                        EsiTryStore(flag, (key, value) => dictionaryObject.Flags.Content.Value[Array.IndexOf(dictionaryObject.Flags.Content.Name, key)] = value);
                        if (flag.Name.Equals("Access"))
                            EsiStoreAttributes(flag, (key, value) => dictionaryObject.Flags.Access.Attributes.Value[Array.IndexOf(dictionaryObject.Flags.Access.Attributes.Name, key)] = value);
                    }
                }
            }
            return dictionaryObject;
        }

        /// <summary>
        /// Fills dictionaryObject.Info in place. Each SubItem becomes a record whose parts are
        /// stored as text, except a nested Info part, whose child texts go to subItem.Info. Other
        /// children of Info are stored as text directly.
        /// </summary>
        private static void EsiReadObjectInfo(ESIFile.ObjectTypeS dictionaryObject, XmlElement element)
        {
            EsiCountChildren(element, key => dictionaryObject.Info.Content.Count[Array.IndexOf(dictionaryObject.Info.Content.Name, key)]++);
            dictionaryObject.Info.SubItem = new ESIFile.ObjectInfoTypeS.SubItemS[dictionaryObject.Info.Content.Count[Array.IndexOf(dictionaryObject.Info.Content.Name, "SubItem")]];

            int subItemCount = 0;
            foreach (XmlElement child in element.ChildNodes)
            {
                if (!child.Name.Equals("SubItem"))
                {
                    EsiTryStore(child, (key, value) => dictionaryObject.Info.Content.Value[Array.IndexOf(dictionaryObject.Info.Content.Name, key)] = value);
                }
                else
                {
                    ESIFile.ObjectInfoTypeS.SubItemS subItem = new ESIFile.ObjectInfoTypeS.SubItemS();
                    foreach (XmlElement part in child.ChildNodes)
                    {
                        if (!part.Name.Equals("Info"))
                            EsiTryStore(part, (key, value) => subItem.Content.Value[Array.IndexOf(subItem.Content.Name, key)] = value);
                        else
                            EsiStoreChildTexts(part, (key, value) => subItem.Info.Content.Value[Array.IndexOf(subItem.Info.Content.Name, key)] = value);
                    }
                    dictionaryObject.Info.SubItem[subItemCount++] = subItem;
                }
            }
        }

        /// <summary>
        /// Fills profile.DiagMessages in place. DiagReset, DiagReaction and DiagType reuse the
        /// enumeration reader and DiagMessage has its own reader; other children are counted but
        /// otherwise ignored.
        /// </summary>
        private static void EsiReadDiagMessages(ESIFile.ProfileTypeS profile, XmlElement element)
        {
            EsiCountChildren(element, key => profile.DiagMessages.Content.Count[Array.IndexOf(profile.DiagMessages.Content.Name, key)]++);

            profile.DiagMessages.DiagReset = new ESIFile.EnumInfoTypeS[profile.DiagMessages.Content.Count[Array.IndexOf(profile.DiagMessages.Content.Name, "DiagReset")]];
            profile.DiagMessages.DiagReaction = new ESIFile.EnumInfoTypeS[profile.DiagMessages.Content.Count[Array.IndexOf(profile.DiagMessages.Content.Name, "DiagReaction")]];
            profile.DiagMessages.DiagType = new ESIFile.EnumInfoTypeS[profile.DiagMessages.Content.Count[Array.IndexOf(profile.DiagMessages.Content.Name, "DiagType")]];
            profile.DiagMessages.DiagMessage = new ESIFile.DiagnosticsTypeS.DiagMessageS[profile.DiagMessages.Content.Count[Array.IndexOf(profile.DiagMessages.Content.Name, "DiagMessage")]];

            int resetCount = 0;
            int reactionCount = 0;
            int typeCount = 0;
            int messageCount = 0;

            foreach (XmlElement child in element.ChildNodes)
            {
                if (child.Name.Equals("DiagReset"))
                    profile.DiagMessages.DiagReset[resetCount++] = EsiReadEnumInfo(child);
                else if (child.Name.Equals("DiagReaction"))
                    profile.DiagMessages.DiagReaction[reactionCount++] = EsiReadEnumInfo(child);
                else if (child.Name.Equals("DiagType"))
                    profile.DiagMessages.DiagType[typeCount++] = EsiReadEnumInfo(child);
                else if (child.Name.Equals("DiagMessage"))
                    profile.DiagMessages.DiagMessage[messageCount++] = EsiReadDiagMessage(child);
            }
        }

        /// <summary>
        /// Reads one DiagMessage. The repeated text parts become NameTypeS arrays, Flags keeps its
        /// child texts and CauseRemedy entries are parsed further. No text of the message element
        /// itself is stored.
        /// </summary>
        private static ESIFile.DiagnosticsTypeS.DiagMessageS EsiReadDiagMessage(XmlElement element)
        {
            ESIFile.DiagnosticsTypeS.DiagMessageS message = new ESIFile.DiagnosticsTypeS.DiagMessageS();
            EsiCountChildren(element, key => message.Content.Count[Array.IndexOf(message.Content.Name, key)]++);

            message.MessageText = new ESIFile.NameTypeS[message.Content.Count[Array.IndexOf(message.Content.Name, "MessageText")]];
            message.Description = new ESIFile.NameTypeS[message.Content.Count[Array.IndexOf(message.Content.Name, "Description")]];
            message.CauseRemedy = new ESIFile.DiagnosticsTypeS.DiagMessageS.CauseRemedyS[message.Content.Count[Array.IndexOf(message.Content.Name, "CauseRemedy")]];
            message.Info = new ESIFile.NameTypeS[message.Content.Count[Array.IndexOf(message.Content.Name, "Info")]];
            message.Hint = new ESIFile.NameTypeS[message.Content.Count[Array.IndexOf(message.Content.Name, "Hint")]];
            message.URL = new ESIFile.NameTypeS[message.Content.Count[Array.IndexOf(message.Content.Name, "URL")]];

            int messageTextCount = 0;
            int descriptionCount = 0;
            int causeRemedyCount = 0;
            int infoCount = 0;
            int hintCount = 0;
            int urlCount = 0;

            foreach (XmlElement child in element.ChildNodes)
            {
                if (child.Name.Equals("MessageText"))
                    message.MessageText[messageTextCount++] = EsiReadName(child);
                else if (child.Name.Equals("Description"))
                    message.Description[descriptionCount++] = EsiReadName(child);
                else if (child.Name.Equals("Flags"))
                    EsiStoreChildTexts(child, (key, value) => message.Flags.Content.Value[Array.IndexOf(message.Flags.Content.Name, key)] = value);
                else if (child.Name.Equals("CauseRemedy"))
                    message.CauseRemedy[causeRemedyCount++] = EsiReadCauseRemedy(child);
                else if (child.Name.Equals("Info"))
                    message.Info[infoCount++] = EsiReadName(child);
                else if (child.Name.Equals("Hint"))
                    message.Hint[hintCount++] = EsiReadName(child);
                else if (child.Name.Equals("URL"))
                    message.URL[urlCount++] = EsiReadName(child);
            }
            return message;
        }

        /// <summary>
        /// Reads one CauseRemedy: its attributes, plus the Cause and Remedy lists as NameTypeS
        /// entries; other children are ignored.
        /// </summary>
        private static ESIFile.DiagnosticsTypeS.DiagMessageS.CauseRemedyS EsiReadCauseRemedy(XmlElement element)
        {
            ESIFile.DiagnosticsTypeS.DiagMessageS.CauseRemedyS causeRemedy = new ESIFile.DiagnosticsTypeS.DiagMessageS.CauseRemedyS();
            EsiStoreAttributes(element, (key, value) => causeRemedy.Attributes.Value[Array.IndexOf(causeRemedy.Attributes.Name, key)] = value);
            EsiCountChildren(element, key => causeRemedy.Content.Count[Array.IndexOf(causeRemedy.Content.Name, key)]++);

            causeRemedy.Cause = new ESIFile.NameTypeS[causeRemedy.Content.Count[Array.IndexOf(causeRemedy.Content.Name, "Cause")]];
            causeRemedy.Remedy = new ESIFile.NameTypeS[causeRemedy.Content.Count[Array.IndexOf(causeRemedy.Content.Name, "Remedy")]];

            int causeCount = 0;
            int remedyCount = 0;

            foreach (XmlElement child in element.ChildNodes)
            {
                if (child.Name.Equals("Cause"))
                    causeRemedy.Cause[causeCount++] = EsiReadName(child);
                else if (child.Name.Equals("Remedy"))
                    causeRemedy.Remedy[remedyCount++] = EsiReadName(child);
            }
            return causeRemedy;
        }

        #endregion

        #region Process data

        /// <summary>
        /// Reads one RxPdo or TxPdo. Attributes go to pdo.Attributes, Index keeps its attributes
        /// and text, and Name, Exclude, Entry and ExcludedSm repeat into arrays. Children outside
        /// these five are counted but not stored anywhere.
        /// </summary>
        private static ESIFile.PdoTypeS EsiReadPdo(XmlElement element)
        {
            ESIFile.PdoTypeS pdo = new ESIFile.PdoTypeS();
            EsiStoreAttributes(element, (key, value) => pdo.Attributes.Value[Array.IndexOf(pdo.Attributes.Name, key)] = value);
            EsiCountChildren(element, key => pdo.Content.Count[Array.IndexOf(pdo.Content.Name, key)]++);

            pdo.Name = new ESIFile.NameTypeS[pdo.Content.Count[Array.IndexOf(pdo.Content.Name, "Name")]];
            pdo.Exclude = new ESIFile.PdoTypeS.ExcludeS[pdo.Content.Count[Array.IndexOf(pdo.Content.Name, "Exclude")]];
            pdo.Entry = new ESIFile.PdoTypeS.EntryS[pdo.Content.Count[Array.IndexOf(pdo.Content.Name, "Entry")]];
            pdo.ExcludedSm = new string[pdo.Content.Count[Array.IndexOf(pdo.Content.Name, "ExcludedSm")]];

            int nameCount = 0;
            int excludeCount = 0;
            int entryCount = 0;
            int excludedSmCount = 0;

            foreach (XmlElement child in element.ChildNodes)
            {
                if (child.Name.Equals("Index"))
                {
                    EsiStoreAttributes(child, (key, value) => pdo.Index.Attributes.Value[Array.IndexOf(pdo.Index.Attributes.Name, key)] = value);
                    // Unlike the other text stores, this write is not wrapped in a try. It
                    // therefore requires Index to be listed in pdo.Content.Name; otherwise IndexOf
                    // gives -1 and the exception leaves the import.
                    pdo.Content.Value[Array.IndexOf(pdo.Content.Name, child.Name)] = child.InnerText;
                }
                else if (child.Name.Equals("Name"))
                {
                    pdo.Name[nameCount++] = EsiReadName(child);
                }
                else if (child.Name.Equals("Exclude"))
                {
                    // Each Exclude keeps its attributes and its inner text as Title.
                    ESIFile.PdoTypeS.ExcludeS exclude = new ESIFile.PdoTypeS.ExcludeS();
                    EsiStoreAttributes(child, (key, value) => exclude.Attributes.Value[Array.IndexOf(exclude.Attributes.Name, key)] = value);
                    exclude.Title = child.InnerText;
                    pdo.Exclude[excludeCount++] = exclude;
                }
                else if (child.Name.Equals("Entry"))
                {
                    // Each Entry is parsed by its own reader and stored at the next free position.
                    pdo.Entry[entryCount++] = EsiReadPdoEntry(child);
                }
                else if (child.Name.Equals("ExcludedSm"))
                {
                    pdo.ExcludedSm[excludedSmCount++] = child.InnerText;
                }
            }
            return pdo;
        }

        /// <summary>
        /// Reads one PDO Entry. All children except Name are stored as text, Index and DataType
        /// additionally keep their attributes, and Name repeats into an array.
        /// </summary>
        private static ESIFile.PdoTypeS.EntryS EsiReadPdoEntry(XmlElement element)
        {
            ESIFile.PdoTypeS.EntryS entry = new ESIFile.PdoTypeS.EntryS();
            EsiStoreAttributes(element, (key, value) => entry.Attributes.Value[Array.IndexOf(entry.Attributes.Name, key)] = value);
            EsiCountChildren(element, key => entry.Content.Count[Array.IndexOf(entry.Content.Name, key)]++);
            entry.Name = new ESIFile.NameTypeS[entry.Content.Count[Array.IndexOf(entry.Content.Name, "Name")]];

            int nameCount = 0;
            foreach (XmlElement child in element.ChildNodes)
            {
                if (!child.Name.Equals("Name"))
                    EsiTryStore(child, (key, value) => entry.Content.Value[Array.IndexOf(entry.Content.Name, key)] = value);

                if (child.Name.Equals("Index"))
                    EsiStoreAttributes(child, (key, value) => entry.Index.Attributes.Value[Array.IndexOf(entry.Index.Attributes.Name, key)] = value);
                else if (child.Name.Equals("Name"))
                    entry.Name[nameCount++] = EsiReadName(child);
                else if (child.Name.Equals("DataType"))
                    EsiStoreAttributes(child, (key, value) => entry.DataType.Attributes.Value[Array.IndexOf(entry.DataType.Attributes.Name, key)] = value);
            }
            return entry;
        }

        #endregion

        #region Mailbox

        /// <summary>
        /// Copies the Mailbox attributes, then sets one Enable_ flag for each protocol child
        /// present; CoE is the only protocol parsed further. Flags are only set to true here and
        /// never cleared.
        /// </summary>
        private static void EsiReadMailbox(ESIFile.DeviceTypeS device, XmlElement element)
        {
            EsiStoreAttributes(element, (key, value) => device.Mailbox.Attributes.Value[Array.IndexOf(device.Mailbox.Attributes.Name, key)] = value);

            foreach (XmlElement child in element.ChildNodes)
            {
                if (child.Name.Equals("AoE"))
                {
                    device.Mailbox.Enable_AoE = true;
                }
                else if (child.Name.Equals("EoE"))
                {
                    device.Mailbox.Enable_EoE = true;
                }
                else if (child.Name.Equals("CoE"))
                {
                    device.Mailbox.Enable_CoE = true;
                    EsiReadCoE(device, child);
                }
                else if (child.Name.Equals("FoE"))
                {
                    device.Mailbox.Enable_FoE = true;
                }
                else if (child.Name.Equals("SoE"))
                {
                    device.Mailbox.Enable_SoE = true;
                }
                else if (child.Name.Equals("VoE"))
                {
                    device.Mailbox.Enable_VoE = true;
                }
            }
        }

        /// <summary>
        /// Reads the CoE settings into device.Mailbox.CoE: attributes, Object records filled from
        /// child texts, and InitCmd entries. Other children are counted but not stored.
        /// </summary>
        private static void EsiReadCoE(ESIFile.DeviceTypeS device, XmlElement element)
        {
            EsiStoreAttributes(element, (key, value) => device.Mailbox.CoE.Attributes.Value[Array.IndexOf(device.Mailbox.CoE.Attributes.Name, key)] = value);
            EsiCountChildren(element, key => device.Mailbox.CoE.Content.Count[Array.IndexOf(device.Mailbox.CoE.Content.Name, key)]++);

            device.Mailbox.CoE.Object = new ESIFile.DeviceTypeS.MailboxS.CoES.ObjectS[device.Mailbox.CoE.Content.Count[Array.IndexOf(device.Mailbox.CoE.Content.Name, "Object")]];
            device.Mailbox.CoE.InitCmd = new ESIFile.DeviceTypeS.MailboxS.CoES.InitCmdS[device.Mailbox.CoE.Content.Count[Array.IndexOf(device.Mailbox.CoE.Content.Name, "InitCmd")]];

            int objectCount = 0;
            int initCmdCount = 0;

            foreach (XmlElement child in element.ChildNodes)
            {
                if (child.Name.Equals("Object"))
                {
                    ESIFile.DeviceTypeS.MailboxS.CoES.ObjectS coeObject = new ESIFile.DeviceTypeS.MailboxS.CoES.ObjectS();
                    EsiStoreChildTexts(child, (key, value) => coeObject.Content.Value[Array.IndexOf(coeObject.Content.Name, key)] = value);
                    device.Mailbox.CoE.Object[objectCount++] = coeObject;
                }
                else if (child.Name.Equals("InitCmd"))
                {
                    device.Mailbox.CoE.InitCmd[initCmdCount++] = EsiReadInitCmd(child);
                }
            }
        }

        /// <summary>
        /// Reads one CoE InitCmd. Transition may repeat and keeps only its text. Data keeps its
        /// attributes and, like every other non-Transition child, its text.
        /// </summary>
        private static ESIFile.DeviceTypeS.MailboxS.CoES.InitCmdS EsiReadInitCmd(XmlElement element)
        {
            ESIFile.DeviceTypeS.MailboxS.CoES.InitCmdS initCmd = new ESIFile.DeviceTypeS.MailboxS.CoES.InitCmdS();
            EsiStoreAttributes(element, (key, value) => initCmd.Attributes.Value[Array.IndexOf(initCmd.Attributes.Name, key)] = value);
            EsiCountChildren(element, key => initCmd.Content.Count[Array.IndexOf(initCmd.Content.Name, key)]++);
            initCmd.Transition = new string[initCmd.Content.Count[Array.IndexOf(initCmd.Content.Name, "Transition")]];

            int transitionCount = 0;
            foreach (XmlElement child in element.ChildNodes)
            {
                if (!child.Name.Equals("Transition"))
                    EsiTryStore(child, (key, value) => initCmd.Content.Value[Array.IndexOf(initCmd.Content.Name, key)] = value);

                if (child.Name.Equals("Transition"))
                    initCmd.Transition[transitionCount++] = child.InnerText;
                else if (child.Name.Equals("Data"))
                    EsiStoreAttributes(child, (key, value) => initCmd.Data.Attributes.Value[Array.IndexOf(initCmd.Data.Attributes.Name, key)] = value);
            }
            return initCmd;
        }

        #endregion

        #region Distributed clocks

        /// <summary>
        /// Reads Dc into device.Dc: its attributes plus the OpMode list. Other children are counted
        /// only.
        /// </summary>
        private static void EsiReadDc(ESIFile.DeviceTypeS device, XmlElement element)
        {
            EsiStoreAttributes(element, (key, value) => device.Dc.Attributes.Value[Array.IndexOf(device.Dc.Attributes.Name, key)] = value);
            EsiCountChildren(element, key => device.Dc.Content.Count[Array.IndexOf(device.Dc.Content.Name, key)]++);
            device.Dc.OpMode = new ESIFile.DeviceTypeS.DcS.OpModeS[device.Dc.Content.Count[Array.IndexOf(device.Dc.Content.Name, "OpMode")]];

            int opModeCount = 0;
            foreach (XmlElement child in element.ChildNodes)
            {
                if (child.Name.Equals("OpMode"))
                    device.Dc.OpMode[opModeCount++] = EsiReadOpMode(child);
            }
        }

        /// <summary>
        /// Reads one OpMode. Every child except Sm has its text stored, and the Sync0/Sync1 cycle
        /// and shift times also keep their attributes. Sm children are parsed into an array.
        /// </summary>
        private static ESIFile.DeviceTypeS.DcS.OpModeS EsiReadOpMode(XmlElement element)
        {
            ESIFile.DeviceTypeS.DcS.OpModeS opMode = new ESIFile.DeviceTypeS.DcS.OpModeS();
            EsiCountChildren(element, key => opMode.Content.Count[Array.IndexOf(opMode.Content.Name, key)]++);
            opMode.Sm = new ESIFile.DeviceTypeS.DcS.OpModeS.SmES[opMode.Content.Count[Array.IndexOf(opMode.Content.Name, "Sm")]];

            int smCount = 0;
            foreach (XmlElement child in element.ChildNodes)
            {
                if (!child.Name.Equals("Sm"))
                    EsiTryStore(child, (key, value) => opMode.Content.Value[Array.IndexOf(opMode.Content.Name, key)] = value);

                if (child.Name.Equals("CycleTimeSync0"))
                    EsiStoreAttributes(child, (key, value) => opMode.CycleTimeSync0.Attributes.Value[Array.IndexOf(opMode.CycleTimeSync0.Attributes.Name, key)] = value);
                else if (child.Name.Equals("ShiftTimeSync0"))
                    EsiStoreAttributes(child, (key, value) => opMode.ShiftTimeSync0.Attributes.Value[Array.IndexOf(opMode.ShiftTimeSync0.Attributes.Name, key)] = value);
                else if (child.Name.Equals("CycleTimeSync1"))
                    EsiStoreAttributes(child, (key, value) => opMode.CycleTimeSync1.Attributes.Value[Array.IndexOf(opMode.CycleTimeSync1.Attributes.Name, key)] = value);
                else if (child.Name.Equals("ShiftTimeSync1"))
                    EsiStoreAttributes(child, (key, value) => opMode.ShiftTimeSync1.Attributes.Value[Array.IndexOf(opMode.ShiftTimeSync1.Attributes.Name, key)] = value);
                else if (child.Name.Equals("Sm"))
                    opMode.Sm[smCount++] = EsiReadOpModeSm(child);
            }
            return opMode;
        }

        /// <summary>
        /// Reads one Sm entry of an OpMode. CycleTime and ShiftTime keep text and attributes, other
        /// non-Pdo children keep text, and each Pdo keeps its attributes and inner text as Title.
        /// </summary>
        private static ESIFile.DeviceTypeS.DcS.OpModeS.SmES EsiReadOpModeSm(XmlElement element)
        {
            ESIFile.DeviceTypeS.DcS.OpModeS.SmES sm = new ESIFile.DeviceTypeS.DcS.OpModeS.SmES();
            EsiStoreAttributes(element, (key, value) => sm.Attributes.Value[Array.IndexOf(sm.Attributes.Name, key)] = value);
            EsiCountChildren(element, key => sm.Content.Count[Array.IndexOf(sm.Content.Name, key)]++);
            sm.Pdo = new ESIFile.DeviceTypeS.DcS.OpModeS.SmES.PdoS[sm.Content.Count[Array.IndexOf(sm.Content.Name, "Pdo")]];

            int pdoCount = 0;
            foreach (XmlElement child in element.ChildNodes)
            {
                if (!child.Name.Equals("Pdo"))
                    EsiTryStore(child, (key, value) => sm.Content.Value[Array.IndexOf(sm.Content.Name, key)] = value);

                if (child.Name.Equals("CycleTime"))
                {
                    EsiStoreAttributes(child, (key, value) => sm.CycleTime.Attributes.Value[Array.IndexOf(sm.CycleTime.Attributes.Name, key)] = value);
                }
                else if (child.Name.Equals("ShiftTime"))
                {
                    EsiStoreAttributes(child, (key, value) => sm.ShiftTime.Attributes.Value[Array.IndexOf(sm.ShiftTime.Attributes.Name, key)] = value);
                }
                else if (child.Name.Equals("Pdo"))
                {
                    ESIFile.DeviceTypeS.DcS.OpModeS.SmES.PdoS pdo = new ESIFile.DeviceTypeS.DcS.OpModeS.SmES.PdoS();
                    EsiStoreAttributes(child, (key, value) => pdo.Attributes.Value[Array.IndexOf(pdo.Attributes.Name, key)] = value);
                    pdo.Title = child.InnerText;
                    sm.Pdo[pdoCount++] = pdo;
                }
            }
            return sm;
        }

        #endregion

        #region Slots

        /// <summary>
        /// Reads Slots into device.Slots: attributes, plus arrays of Slot, ModulePdoGroup and
        /// SlotSelections. Other children are counted only.
        /// </summary>
        private static void EsiReadSlots(ESIFile.DeviceTypeS device, XmlElement element)
        {
            EsiStoreAttributes(element, (key, value) => device.Slots.Attributes.Value[Array.IndexOf(device.Slots.Attributes.Name, key)] = value);
            EsiCountChildren(element, key => device.Slots.Content.Count[Array.IndexOf(device.Slots.Content.Name, key)]++);

            device.Slots.Slot = new ESIFile.SlotTypeS[device.Slots.Content.Count[Array.IndexOf(device.Slots.Content.Name, "Slot")]];
            device.Slots.ModulePdoGroup = new ESIFile.DeviceTypeS.SlotsS.ModulePdoGroupS[device.Slots.Content.Count[Array.IndexOf(device.Slots.Content.Name, "ModulePdoGroup")]];
            device.Slots.SlotSelections = new ESIFile.DeviceTypeS.SlotsS.SlotSelectionsS[device.Slots.Content.Count[Array.IndexOf(device.Slots.Content.Name, "SlotSelections")]];

            int slotCount = 0;
            int modulePdoGroupCount = 0;
            int slotSelectionsCount = 0;

            foreach (XmlElement child in element.ChildNodes)
            {
                if (child.Name.Equals("Slot"))
                {
                    device.Slots.Slot[slotCount++] = EsiReadSlot(child);
                }
                else if (child.Name.Equals("ModulePdoGroup"))
                {
                    // A ModulePdoGroup keeps its attributes and its inner text as Title.
                    ESIFile.DeviceTypeS.SlotsS.ModulePdoGroupS modulePdoGroup = new ESIFile.DeviceTypeS.SlotsS.ModulePdoGroupS();
                    EsiStoreAttributes(child, (key, value) => modulePdoGroup.Attributes.Value[Array.IndexOf(modulePdoGroup.Attributes.Name, key)] = value);
                    modulePdoGroup.Title = child.InnerText;
                    device.Slots.ModulePdoGroup[modulePdoGroupCount++] = modulePdoGroup;
                }
                else if (child.Name.Equals("SlotSelections"))
                {
                    device.Slots.SlotSelections[slotSelectionsCount++] = EsiReadSlotSelections(child);
                }
            }
        }

        /// <summary>
        /// Reads one Slot. Scalar children are stored as text and Name repeats into NameTypeS
        /// entries. ModuleIdent keeps attributes and text, and ModuleClass stores each part's text
        /// plus, for its Name part, attributes and Title.
        /// </summary>
        private static ESIFile.SlotTypeS EsiReadSlot(XmlElement element)
        {
            ESIFile.SlotTypeS slot = new ESIFile.SlotTypeS();
            EsiStoreAttributes(element, (key, value) => slot.Attributes.Value[Array.IndexOf(slot.Attributes.Name, key)] = value);
            EsiCountChildren(element, key => slot.Content.Count[Array.IndexOf(slot.Content.Name, key)]++);

            slot.Name = new ESIFile.NameTypeS[slot.Content.Count[Array.IndexOf(slot.Content.Name, "Name")]];
            slot.ModuleIdent = new ESIFile.SlotTypeS.ModuleIdentS[slot.Content.Count[Array.IndexOf(slot.Content.Name, "ModuleIdent")]];
            slot.ModuleClass = new ESIFile.SlotTypeS.ModuleClassS[slot.Content.Count[Array.IndexOf(slot.Content.Name, "ModuleClass")]];

            int nameCount = 0;
            int moduleIdentCount = 0;
            int moduleClassCount = 0;

            foreach (XmlElement child in element.ChildNodes)
            {
                if (!child.Name.Equals("Name") && !child.Name.Equals("ModuleIdent") && !child.Name.Equals("ModuleClass"))
                    EsiTryStore(child, (key, value) => slot.Content.Value[Array.IndexOf(slot.Content.Name, key)] = value);

                if (child.Name.Equals("Name"))
                {
                    slot.Name[nameCount++] = EsiReadName(child);
                }
                else if (child.Name.Equals("ModuleIdent"))
                {
                    ESIFile.SlotTypeS.ModuleIdentS moduleIdent = new ESIFile.SlotTypeS.ModuleIdentS();
                    EsiStoreAttributes(child, (key, value) => moduleIdent.Attributes.Value[Array.IndexOf(moduleIdent.Attributes.Name, key)] = value);
                    moduleIdent.Title = child.InnerText;
                    slot.ModuleIdent[moduleIdentCount++] = moduleIdent;
                }
                else if (child.Name.Equals("ModuleClass"))
                {
                    ESIFile.SlotTypeS.ModuleClassS moduleClass = new ESIFile.SlotTypeS.ModuleClassS();
                    foreach (XmlElement part in child.ChildNodes)
                    {
                        EsiTryStore(part, (key, value) => moduleClass.Content.Value[Array.IndexOf(moduleClass.Content.Name, key)] = value);
                        if (part.Name.Equals("Name"))
                        {
                            // Each ModuleClass holds a single Name, so with several Name parts the
                            // last title remains, while attributes are overwritten one key at a
                            // time.
                            EsiStoreAttributes(part, (key, value) => moduleClass.Name.Attributes.Value[Array.IndexOf(moduleClass.Name.Attributes.Name, key)] = value);
                            moduleClass.Name.Title = part.InnerText;
                        }
                    }
                    slot.ModuleClass[moduleClassCount++] = moduleClass;
                }
            }
            return slot;
        }

        /// <summary>
        /// Reads one SlotSelections. ModuleIdent texts are collected into a string array. Every
        /// other child's text is written to selections.Name.Title, so when there are several such
        /// children the last one wins.
        /// </summary>
        private static ESIFile.DeviceTypeS.SlotsS.SlotSelectionsS EsiReadSlotSelections(XmlElement element)
        {
            ESIFile.DeviceTypeS.SlotsS.SlotSelectionsS selections = new ESIFile.DeviceTypeS.SlotsS.SlotSelectionsS();
            EsiCountChildren(element, key => selections.Content.Count[Array.IndexOf(selections.Content.Name, key)]++);
            selections.ModuleIdent = new string[selections.Content.Count[Array.IndexOf(selections.Content.Name, "ModuleIdent")]];

            int moduleIdentCount = 0;
            foreach (XmlElement child in element.ChildNodes)
            {
                if (!child.Name.Equals("ModuleIdent"))
                {
                    try
                    {
                        // Any exception from this assignment is discarded, leaving Title as it
                        // was.
                        selections.Name.Title = child.InnerText;
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    selections.ModuleIdent[moduleIdentCount++] = child.InnerText;
                }
            }
            return selections;
        }

        #endregion

        #region Eeprom

        /// <summary>
        /// Reads Eeprom into device.Eeprom: its attributes, each Category as a record of child
        /// texts, and every other child stored as text.
        /// </summary>
        private static void EsiReadEeprom(ESIFile.DeviceTypeS device, XmlElement element)
        {
            EsiStoreAttributes(element, (key, value) => device.Eeprom.Attributes.Value[Array.IndexOf(device.Eeprom.Attributes.Name, key)] = value);
            EsiCountChildren(element, key => device.Eeprom.Content.Count[Array.IndexOf(device.Eeprom.Content.Name, key)]++);
            device.Eeprom.Category = new ESIFile.DeviceTypeS.EepromS.CategoryS[device.Eeprom.Content.Count[Array.IndexOf(device.Eeprom.Content.Name, "Category")]];

            int categoryCount = 0;
            foreach (XmlElement child in element.ChildNodes)
            {
                if (!child.Name.Equals("Category"))
                {
                    EsiTryStore(child, (key, value) => device.Eeprom.Content.Value[Array.IndexOf(device.Eeprom.Content.Name, key)] = value);
                }
                else
                {
                    ESIFile.DeviceTypeS.EepromS.CategoryS category = new ESIFile.DeviceTypeS.EepromS.CategoryS();
                    EsiStoreChildTexts(child, (key, value) => category.Content.Value[Array.IndexOf(category.Content.Name, key)] = value);
                    device.Eeprom.Category[categoryCount++] = category;
                }
            }
        }

        #endregion
    }
}
