/*
 * Reads EtherCATInfo XML files with XmlDocument in two ways. scanESI makes a light pass: each
 * device under Descriptions/Devices becomes an EtherCATNode_ESI carrying the file path, the
 * InfoReference text, the vendor Id, and the product code, revision and serial number from the
 * device's Type element, and is appended to the caller's list. importESIofInfo does a full import
 * into selNode.ESI.EtherCATInfo: it first counts child elements by name so that arrays can be
 * sized exactly, then fills them, and hands Devices and Modules elements to importESIofInfoDevice
 * and importESIofInfoModule. Both walk the tree with one shared XmlElement variable that each for
 * loop body moves down to a child and each increment step moves back up to the parent.
 */
using System;
using System.Xml;

namespace EtherCATClassLibrary
{
    partial class Xml
    {
        /// <summary>
        /// Returns true when the EtherCATInfo walk finished without an exception and false when one
        /// was thrown inside the try; devices appended before that point stay in ESIList. The file
        /// is loaded before the try, so a missing file or malformed XML escapes as an exception
        /// rather than giving false.
        /// </summary>
        public bool scanESI(ref System.Collections.ArrayList ESIList, string filepath)
        {
            // These values are gathered from earlier siblings and copied into every device node,
            // so they are only filled if InfoReference and Vendor come before Descriptions in the
            // file; otherwise devices get an empty reference path and vendor ID 0.
            EtherCATNode_ESI node_ESI = null;
            UInt32 vendorID = 0;
            string info_ref = "";

            XmlReaderSettings settings = new XmlReaderSettings();
            // Comment nodes are dropped at read time because a comment among the children would
            // make the as XmlElement casts below give null, and the Name access after them would
            // then throw.
            settings.IgnoreComments = true;
            XmlReader reader = XmlReader.Create(filepath, settings);
            XmlDocument root = new XmlDocument();
            root.Load(reader);
            XmlElement elements;
            try
            {
                // Top-level nodes such as the XML declaration fail the name test and are skipped;
                // only the EtherCATInfo element is walked.
                foreach (XmlNode node in root.ChildNodes)
                {
                    elements = node as XmlElement;
                    if (node.Name.Equals("EtherCATInfo"))
                    {
                        // The increment step moves elements back to its parent before the next
                        // Item(index11) lookup, so the body can point elements at a child while
                        // the loop condition keeps counting EtherCATInfo's children. A break in
                        // the body skips this step.
                        for (int index11 = 0; index11 < elements.ChildNodes.Count; elements = elements.ParentNode as XmlElement, index11++)
                        {
                            // A child that is not an element gives null here, and the Name access
                            // then throws into the outer catch, so the scan returns false.
                            elements = elements.ChildNodes.Item(index11) as XmlElement;

                            if (elements.Name.Equals("InfoReference"))
                            {
                                info_ref = elements.InnerText;
                            }
                            else if (elements.Name.Equals("Vendor"))
                            {
                                // The foreach casts each child to XmlElement; a non-element child
                                // throws outside the inner try and lands in the outer catch
                                // instead.
                                foreach (XmlElement child_elements in elements.ChildNodes)
                                {
                                    try
                                    {
                                        if (child_elements.Name.Equals("Id"))
                                        {
                                            string valueString = (child_elements.InnerText as string);
                                            // Numbers written with #x are hexadecimal:
                                            // "#x0000001A" loses the prefix and parses base 16 to
                                            // 26, while "26" parses as decimal to 26.
                                            if (valueString.StartsWith("#x"))
                                                vendorID = Convert.ToUInt32(valueString.Substring(2), 16);
                                            else
                                                vendorID = Convert.ToUInt32(valueString);
                                            // Only the first Id child is used.
                                            break;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // An Id that does not parse ends the scan with false.
                                        return false;
                                    }
                                }
                            }
                            else if (elements.Name.Equals("Descriptions"))
                            {
                                // Walks the Descriptions children with the same down-and-back-up
                                // movement of elements as the outer loop.
                                for (int index12 = 0; index12 < elements.ChildNodes.Count; elements = elements.ParentNode as XmlElement, index12++)
                                {
                                    elements = elements.ChildNodes.Item(index12) as XmlElement;

                                    if (elements.Name.Equals("Devices"))
                                    {
                                        // Every child of Devices becomes one list entry, whatever
                                        // its element name.
                                        foreach (XmlElement element in elements.ChildNodes)
                                        {
                                            elements = element;
                                            node_ESI = new EtherCATNode_ESI();
                                            node_ESI.m_ESIfilepath = filepath;
                                            node_ESI.m_referencefilepath = info_ref;
                                            node_ESI.m_vendorID = vendorID;
                                            // Only the first Type child is read, because of the
                                            // break after it; a device without a Type keeps the
                                            // default product code, revision and serial number.
                                            foreach (XmlElement element1 in elements.ChildNodes)
                                            {
                                                if (element1.Name.Equals("Type"))
                                                {
                                                    string valueString = "";
                                                    foreach (XmlAttribute attribute in element1.Attributes)
                                                    {
                                                        if (attribute.Name.Equals("ProductCode"))
                                                        {
                                                            valueString = attribute.Value;
                                                            // An empty attribute value is skipped and leaves the
                                                            // field at its default; a non-empty value that does
                                                            // not parse throws into the outer catch.
                                                            if (!valueString.Equals(""))
                                                            {
                                                                if (valueString.StartsWith("#x"))
                                                                    node_ESI.m_productCode = Convert.ToUInt32(valueString.Substring(2), 16);
                                                                else
                                                                    node_ESI.m_productCode = Convert.ToUInt32(valueString);
                                                            }
                                                        }
                                                        else if (attribute.Name.Equals("RevisionNo"))
                                                        {
                                                            valueString = attribute.Value;
                                                            if (!valueString.Equals(""))
                                                            {
                                                                if (valueString.StartsWith("#x"))
                                                                    node_ESI.m_revisionNo = Convert.ToUInt32(valueString.Substring(2), 16);
                                                                else
                                                                    node_ESI.m_revisionNo = Convert.ToUInt32(valueString);
                                                            }
                                                        }
                                                        else if (attribute.Name.Equals("SerialNo"))
                                                        {
                                                            valueString = attribute.Value;
                                                            if (!valueString.Equals(""))
                                                            {
                                                                if (valueString.StartsWith("#x"))
                                                                    node_ESI.m_serialNo = Convert.ToUInt32(valueString.Substring(2), 16);
                                                                else
                                                                    node_ESI.m_serialNo = Convert.ToUInt32(valueString);
                                                            }
                                                        }
                                                    }
                                                    break;
                                                }
                                            }
                                            node_ESI.type = 0;
                                            ESIList.Add(node_ESI);
                                            // Puts elements back on the Devices element after the
                                            // body pointed it at the device; the foreach keeps its
                                            // own enumerator over the ChildNodes it took at the
                                            // start.
                                            elements = elements.ParentNode as XmlElement;
                                        }
                                        // Only the first Devices element is used. This break skips
                                        // the increment step, so elements stays on Devices, which
                                        // has no effect because the breaks that follow end the
                                        // walk.
                                        break;
                                    }
                                }
                                // Children after Descriptions, and any second Descriptions, are
                                // never examined.
                                break;
                            }
                        }
                        // Ends the walk over the root's children once EtherCATInfo is done.
                        break;
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills selNode.ESI.EtherCATInfo from the file at selNode.ESIfilepath. There is no catch,
        /// so load errors, an unparsable vendor Id and unknown element names in the vendor section
        /// reach the caller as exceptions; otherwise it returns true.
        /// </summary>
        internal bool importESIofInfo(EtherCATNode_Slave selNode, bool WithCardMode)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            XmlReader reader = null;
            reader = XmlReader.Create(selNode.ESIfilepath, settings);
            XmlDocument root = new XmlDocument();
            root.Load(reader);
            XmlElement elements;
            uint vendorID = 0;
            foreach (XmlNode node in root.ChildNodes)
            {
                elements = node as XmlElement;
                if (node.Name.Equals("EtherCATInfo"))
                {
                    // A new EtherCATInfoS replaces whatever was stored on the node before.
                    selNode.ESI.EtherCATInfo = new ESIFile.EtherCATInfoS();
                    foreach (XmlElement elem in elements.ChildNodes)
                    {
                        // First pass: counts child elements by name. Count runs parallel to the
                        // known-name list Content.Name, and Array.IndexOf returns -1 for a name
                        // missing from that list, so indexing Count with it throws.
                        selNode.ESI.EtherCATInfo.Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Content.Name, elem.Name)]++;
                    }

                    // The first-pass count sizes the array exactly. For example, two InfoReference
                    // elements give length 2, and the second pass fills slots 0 and 1 through
                    // index111.
                    selNode.ESI.EtherCATInfo.InfoReference = new string[selNode.ESI.EtherCATInfo.Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Content.Name, "InfoReference")]];

                    // Second pass, using the same parent/child movement of elements; index111 is
                    // the next free InfoReference slot.
                    for (int index11 = 0, index111 = 0; index11 < elements.ChildNodes.Count; elements = elements.ParentNode as XmlElement, index11++)
                    {
                        elements = elements.ChildNodes.Item(index11) as XmlElement;

                        if (elements.Name.Equals("InfoReference"))
                        {
                            selNode.ESI.EtherCATInfo.InfoReference[index111] = elements.InnerText;
                            index111++;
                        }
                        else if (elements.Name.Equals("Vendor"))
                        {
                            selNode.ESI.EtherCATInfo.Vendor = new ESIFile.EtherCATInfoS.VendorS();
                            foreach (XmlElement elem in elements.ChildNodes)
                            {
                                // Counts the vendor children by name so the repeatable ones can be
                                // sized; an unknown name throws as above.
                                selNode.ESI.EtherCATInfo.Vendor.Vendor.Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Vendor.Vendor.Content.Name, elem.Name)]++;
                            }
                            // Name, Comment and URL may repeat, so each gets its own array; the
                            // other vendor children are stored as single text values.
                            selNode.ESI.EtherCATInfo.Vendor.Vendor.Name = new ESIFile.NameTypeS[selNode.ESI.EtherCATInfo.Vendor.Vendor.Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Vendor.Vendor.Content.Name, "Name")]];
                            selNode.ESI.EtherCATInfo.Vendor.Vendor.Comment = new ESIFile.NameTypeS[selNode.ESI.EtherCATInfo.Vendor.Vendor.Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Vendor.Vendor.Content.Name, "Comment")]];
                            selNode.ESI.EtherCATInfo.Vendor.Vendor.URL = new ESIFile.NameTypeS[selNode.ESI.EtherCATInfo.Vendor.Vendor.Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Vendor.Vendor.Content.Name, "URL")]];

                            // index201, index202 and index203 are separate write positions for the
                            // Name, Comment and URL arrays, and each advances only when an element
                            // of that kind is stored.
                            for (int index20 = 0, index201 = 0, index202 = 0, index203 = 0; index20 < elements.ChildNodes.Count; elements = elements.ParentNode as XmlElement, index20++)
                            {
                                elements = elements.ChildNodes.Item(index20) as XmlElement;

                                if (!(elements.Name.Equals("Name") || elements.Name.Equals("Comment") || elements.Name.Equals("URL")))
                                {
                                    if (elements.Name.Equals("Id"))
                                    {
                                        string valueString = (elements.InnerText as string);
                                        // The Id is also parsed, as hex after #x or as decimal
                                        // otherwise, and the number is passed to
                                        // importESIofInfoDevice. This happens only if Vendor
                                        // precedes Descriptions; otherwise 0 is passed.
                                        if (valueString.StartsWith("#x"))
                                            vendorID = Convert.ToUInt32(valueString.Substring(2), 16);
                                        else
                                            vendorID = Convert.ToUInt32(valueString);
                                    }
                                    // Single-valued children are stored as text at their name's
                                    // slot in Content.Value; a repeated one overwrites the earlier
                                    // text.
                                    selNode.ESI.EtherCATInfo.Vendor.Vendor.Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Vendor.Vendor.Content.Name, elements.Name)] = elements.InnerText;
                                }
                                if (elements.Name.Equals("Name"))
                                {
                                    selNode.ESI.EtherCATInfo.Vendor.Vendor.Name[index201] = new ESIFile.NameTypeS();
                                    // Each attribute is stored at the slot of its name in the
                                    // NameTypeS attribute-name list; an attribute name not in that
                                    // list gives -1 and throws.
                                    foreach (XmlAttribute attribute in elements.Attributes)
                                    {
                                        selNode.ESI.EtherCATInfo.Vendor.Vendor.Name[index201].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Vendor.Vendor.Name[index201].Attributes.Name, attribute.Name)] = attribute.Value;
                                    }
                                    selNode.ESI.EtherCATInfo.Vendor.Vendor.Name[index201].Title = elements.InnerText;
                                    index201++;
                                }
                                else if (elements.Name.Equals("Comment"))
                                {
                                    // Same handling as Name, but written into the Comment array at
                                    // index202.
                                    selNode.ESI.EtherCATInfo.Vendor.Vendor.Comment[index202] = new ESIFile.NameTypeS();
                                    foreach (XmlAttribute attribute in elements.Attributes)
                                    {
                                        selNode.ESI.EtherCATInfo.Vendor.Vendor.Comment[index202].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Vendor.Vendor.Comment[index202].Attributes.Name, attribute.Name)] = attribute.Value;
                                    }
                                    selNode.ESI.EtherCATInfo.Vendor.Vendor.Comment[index202].Title = elements.InnerText;
                                    index202++;
                                }
                                else if (elements.Name.Equals("URL"))
                                {
                                    // Same handling again, written into the URL array at index203.
                                    selNode.ESI.EtherCATInfo.Vendor.Vendor.URL[index203] = new ESIFile.NameTypeS();
                                    foreach (XmlAttribute attribute in elements.Attributes)
                                    {
                                        selNode.ESI.EtherCATInfo.Vendor.Vendor.URL[index203].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Vendor.Vendor.URL[index203].Attributes.Name, attribute.Name)] = attribute.Value;
                                    }
                                    selNode.ESI.EtherCATInfo.Vendor.Vendor.URL[index203].Title = elements.InnerText;
                                    index203++;
                                }
                            }
                        }
                        else if (elements.Name.Equals("Descriptions"))
                        {
                            selNode.ESI.EtherCATInfo.Descriptions = new ESIFile.EtherCATInfoS.DescriptionsS();

                            for (int index31 = 0; index31 < elements.ChildNodes.Count; elements = elements.ParentNode as XmlElement, index31++)
                            {
                                elements = elements.ChildNodes.Item(index31) as XmlElement;

                                if (elements.Name.Equals("Groups"))
                                {
                                    // The Group array gets one slot per child node of Groups, and
                                    // index32 both walks those children and indexes the array.
                                    selNode.ESI.EtherCATInfo.Descriptions.Group = new ESIFile.GroupTypeS[elements.ChildNodes.Count];
                                    for (int index32 = 0; index32 < elements.ChildNodes.Count; elements = elements.ParentNode as XmlElement, index32++)
                                    {
                                        // The slot is created while elements still points at
                                        // Groups; the next line moves elements down to the group
                                        // itself.
                                        selNode.ESI.EtherCATInfo.Descriptions.Group[index32] = new ESIFile.GroupTypeS();
                                        elements = elements.ChildNodes.Item(index32) as XmlElement;

                                        foreach (XmlAttribute attribute in elements.Attributes)
                                        {
                                            // Unlike the vendor section, unknown group attribute
                                            // names are ignored: the -1 index throws and the empty
                                            // catch swallows the exception.
                                            try
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Group[index32].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Group[index32].Attributes.Name, attribute.Name)] = attribute.Value;
                                            }
                                            catch (Exception)
                                            { }
                                        }

                                        foreach (XmlElement elem in elements.ChildNodes)
                                        {
                                            try
                                            {
                                                // Unknown child names are left uncounted instead of
                                                // failing the import.
                                                selNode.ESI.EtherCATInfo.Descriptions.Group[index32].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Group[index32].Content.Name, elem.Name)]++;
                                            }
                                            catch (Exception)
                                            { }
                                        }

                                        // Name and Comment are looked up outside any try here, so
                                        // both must appear in the group's Content.Name for sizing
                                        // to succeed.
                                        selNode.ESI.EtherCATInfo.Descriptions.Group[index32].Name = new ESIFile.NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Group[index32].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Group[index32].Content.Name, "Name")]];
                                        selNode.ESI.EtherCATInfo.Descriptions.Group[index32].Comment = new ESIFile.NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Group[index32].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Group[index32].Content.Name, "Comment")]];

                                        // index331 and index332 are the next free slots in this
                                        // group's Name and Comment arrays.
                                        for (int index33 = 0, index331 = 0, index332 = 0; index33 < elements.ChildNodes.Count; elements = elements.ParentNode as XmlElement, index33++)
                                        {
                                            elements = elements.ChildNodes.Item(index33) as XmlElement;

                                            try
                                            {
                                                // Every child's text, including Name and Comment, is
                                                // also written to Content.Value, so for repeated
                                                // elements the last one's text remains there;
                                                // unknown names are skipped.
                                                selNode.ESI.EtherCATInfo.Descriptions.Group[index32].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Group[index32].Content.Name, elements.Name)] = elements.InnerText;
                                            }
                                            catch (Exception)
                                            { }

                                            if (elements.Name.Equals("Name"))
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Group[index32].Name[index331] = new ESIFile.NameTypeS();
                                                foreach (XmlAttribute attribute in elements.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Group[index32].Name[index331].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Group[index32].Name[index331].Attributes.Name, attribute.Name)] = attribute.Value;
                                                    }
                                                    catch (Exception)
                                                    { }
                                                }
                                                selNode.ESI.EtherCATInfo.Descriptions.Group[index32].Name[index331].Title = elements.InnerText;
                                                index331++;
                                            }
                                            else if (elements.Name.Equals("Comment"))
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Group[index32].Comment[index332] = new ESIFile.NameTypeS();
                                                foreach (XmlAttribute attribute in elements.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Group[index32].Comment[index332].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Group[index32].Comment[index332].Attributes.Name, attribute.Name)] = attribute.Value;
                                                    }
                                                    catch (Exception)
                                                    { }
                                                }
                                                try
                                                {
                                                    selNode.ESI.EtherCATInfo.Descriptions.Group[index32].Comment[index332].Title = elements.InnerText;
                                                }
                                                catch (Exception)
                                                { }
                                                // index332 advances even if setting the title
                                                // failed, which keeps one slot per Comment element
                                                // in line with the count.
                                                index332++;
                                            }
                                        }
                                    }
                                }
                                else if (elements.Name.Equals("Devices"))
                                {
                                    // Devices elements go to importESIofInfoDevice together with
                                    // the card-mode flag and the vendor ID parsed above. elements
                                    // is passed by value, so the local still points at Devices
                                    // afterwards, and the increment step correctly climbs back to
                                    // Descriptions.
                                    importESIofInfoDevice(selNode, elements, WithCardMode, vendorID);
                                }
                                else if (elements.Name.Equals("Modules"))
                                {
                                    // Modules elements go to importESIofInfoModule; other
                                    // Descriptions children besides Groups, Devices and Modules
                                    // are passed over.
                                    importESIofInfoModule(selNode, elements);
                                }
                            }
                        }
                    }
                }
            }
            // Reached only when no exception escaped; the method has no path that returns false.
            return true;
        }
    }
}
