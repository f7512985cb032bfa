/*
 * Loads the module description XML at the selected slave node's ESIModulefilepath and copies it
 * into a new ESI.EtherCATModule object graph on that node. Each element is handled in two passes.
 * First its child tags are tallied by name into a Content.Count table, and those tallies size the
 * typed arrays. Then a second pass fills the arrays using running per-tag counters. Text and
 * attributes are stored by looking the XML name up in parallel name/value tables with
 * Array.IndexOf; an unlisted name gives -1, the write throws, and an empty catch drops it. Every
 * loop shares one nodeElem cursor.
 */
using static EtherCATClassLibrary.ESIFile;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace EtherCATClassLibrary
{
    partial class Xml
    {
        /// <summary>
        /// Fills selNode.ESI.EtherCATModule from the file named by selNode.ESIModulefilepath and
        /// returns true when the walk finishes. No path in the body returns false, so a caller
        /// learns of a failure only through an exception that escapes. Such exceptions come from
        /// opening or parsing the file, or from the sizing and Index-text lines that run outside
        /// any try. Unknown tags and unknown attributes never fail the call; each one is skipped on
        /// its own and the walk goes on.
        /// </summary>
        internal bool importESIofModule(EtherCATNode_Slave selNode, bool WithCardMode)
        {
            XmlReaderSettings XmlReaderSettings = new XmlReaderSettings();
            // Comment nodes are dropped while reading, so they never appear in any ChildNodes list
            // below. This matters because the loops cast every child straight to XmlElement, both
            // with explicit casts and in the foreach (XmlElement ...) counting loops. An
            // XmlComment among the children would make those casts throw InvalidCastException. The
            // foreach casts happen in the enumerator, outside the inner try, so that exception
            // would leave the method.
            XmlReaderSettings.IgnoreComments = true;
            XmlReader xmlReader = null;
            // The file is opened here. A missing or unreadable path throws straight out of the
            // method, because no handler surrounds the reader creation or the load that follows.
            xmlReader = XmlReader.Create(selNode.ESIModulefilepath, XmlReaderSettings);
            XmlDocument xmlDoc = new XmlDocument();
            // The whole file is parsed into memory before any field of the node is touched.
            // Malformed XML therefore fails here with XmlException and leaves the node's existing
            // module data unchanged, since the replacement object is created only later.
            // XmlDocument's default PreserveWhitespace of false keeps indentation between elements
            // out of the tree. That is what lets the child casts below see only elements in a
            // normally indented file.
            xmlDoc.Load(xmlReader);
            // nodeElem is the single cursor shared by every loop in the method. Each loop moves it
            // down to child i in its body and back up through ParentNode in its increment step.
            // When a loop finishes, the cursor is therefore back on the element the loop started
            // from, and the enclosing loop can carry on from there. A loop left early by a break
            // or an escaping exception would not restore it.
            XmlElement nodeElem;
            // The top-level nodes are scanned rather than only DocumentElement, so the XML
            // declaration and any processing instruction are visited too. They fail the name test
            // below and are passed over.
            foreach (XmlNode innerdoc in xmlDoc.ChildNodes)
            {
                // The as-cast gives null for non-element nodes such as the declaration. That null
                // is never used, because nodeElem is dereferenced only inside the branch where the
                // node's name is EtherCATModule, and that node is an element.
                nodeElem = innerdoc as XmlElement;
                // The test is exact and case-sensitive and uses the qualified name. A prefixed or
                // differently cased root element therefore imports nothing, and the method still
                // returns true with the node's previous module data untouched.
                if (innerdoc.Name.Equals("EtherCATModule"))
                {
                    // A new EtherCATModuleS replaces the module data from any earlier import, so
                    // nothing from a previous file survives into this one. Every write below goes
                    // into this instance through selNode.ESI.EtherCATModule.
                    selNode.ESI.EtherCATModule = new EtherCATModuleS();
                    // Worked trace for a root element with children Vendor and Modules. With i at
                    // 0, the body moves nodeElem to Vendor. The increment moves it back to the
                    // root and makes i 1, and the condition rereads the root's child count of 2.
                    // When i reaches 2 the loop exits with nodeElem on the root again. The
                    // condition sees the right count only because the increment runs before it.
                    for (int i = 0; i < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, i++)
                    {
                        // Descending by index means the cast needs child i to be an element. A
                        // text node at this position, for example from mixed content, would throw
                        // InvalidCastException out of the method.
                        nodeElem = (XmlElement)nodeElem.ChildNodes.Item(i);
                        // Vendor content is split in two. The single-valued leaves, such as Id, go
                        // into a name/value table. Name, Comment and URL, which may repeat, become
                        // NameTypeS arrays sized by a prior count of their tags.
                        if (nodeElem.Name.Equals("Vendor"))
                        {
                            // First pass over Vendor, while nodeElem is still on the Vendor
                            // element. Each child adds one to the tally stored at the index of its
                            // tag name in Content.Name. A tag missing from that list gives IndexOf
                            // -1, the increment throws, and the empty catch skips it. For children
                            // Id, Name, Name, URL, the Name tally grows by 2 and the URL tally by
                            // 1.
                            foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                            {
                                try
                                {
                                    selNode.ESI.EtherCATModule.Vendor.Vendor.Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Vendor.Vendor.Content.Name, ChildNodes.Name)]++;
                                }
                                catch (Exception error) { }
                            }
                            // The arrays are sized from the tallies. With two Name children
                            // Vendor.Name gets length 2, and with no Comment children Comment gets
                            // length 0 rather than staying unset. These three lines sit outside
                            // any try, so they rely on Content.Name listing Name, Comment and URL;
                            // otherwise IndexOf gives -1 and the exception leaves the method.
                            selNode.ESI.EtherCATModule.Vendor.Vendor.Name = new NameTypeS[selNode.ESI.EtherCATModule.Vendor.Vendor.Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Vendor.Vendor.Content.Name, "Name")]];
                            selNode.ESI.EtherCATModule.Vendor.Vendor.Comment = new NameTypeS[selNode.ESI.EtherCATModule.Vendor.Vendor.Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Vendor.Vendor.Content.Name, "Comment")]];
                            selNode.ESI.EtherCATModule.Vendor.Vendor.URL = new NameTypeS[selNode.ESI.EtherCATModule.Vendor.Vendor.Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Vendor.Vendor.Content.Name, "URL")]];
                            // Second pass over the same children. VendorName, VendorComment and
                            // VendorURL start at 0, and each rises only when an element of its own
                            // tag is filled, so each one indexes the next free slot. Both passes
                            // test the same children with the same exact names, so a counter
                            // reaches at most the array length that its tally produced.
                            for (int jj = 0, VendorName = 0, VendorComment = 0, VendorURL = 0; jj < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, jj++)
                            {
                                nodeElem = (XmlElement)nodeElem.ChildNodes.Item(jj);
                                // Every child other than the three repeatable tags is treated as a
                                // single-valued leaf, and its text goes to the Content.Value slot
                                // for its name. When a leaf tag appears twice, the later text
                                // overwrites the earlier, so the last occurrence wins.
                                if (!nodeElem.Name.Equals("Name") && !nodeElem.Name.Equals("Comment") && !nodeElem.Name.Equals("URL"))
                                {
                                    try
                                    {
                                        // Id is stored only if its text parses as an unsigned
                                        // 32-bit number. What counts here is whether the parse
                                        // throws, because a throw skips the store further down in
                                        // the same try.
                                        if (nodeElem.Name.Equals("Id"))
                                        {
                                            string id = nodeElem.InnerText;
                                            // A #x prefix marks hexadecimal text. For #x1A the two
                                            // prefix characters are cut off and 1A is read in base
                                            // 16, giving 26. Text without the prefix is read as
                                            // decimal, so 26 also passes.
                                            if (id.StartsWith("#x"))
                                            {
                                                // Characters that are not hex digits throw
                                                // FormatException, and a value above FFFFFFFF throws
                                                // OverflowException. Either one jumps to the catch
                                                // below without storing, so such an Id leaves
                                                // Content.Value as it was.
                                                Convert.ToUInt32(id.Substring(2), 16);
                                            }
                                            else
                                            {
                                                // Decimal text such as 26 parses. Text such as 1A, a
                                                // negative number, or a value above 4294967295
                                                // throws, and the Id is then not stored.
                                                Convert.ToUInt32(id);
                                            }
                                        }
                                        // The raw text is stored with its prefix included, so an
                                        // Id of #x1A is kept as the string #x1A and not as 26. For
                                        // leaves other than Id, no check runs first, and only a
                                        // tag name missing from Content.Name stops the store.
                                        selNode.ESI.EtherCATModule.Vendor.Vendor.Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Vendor.Vendor.Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                    }
                                    catch (Exception error) { }
                                }
                                // Name children become NameTypeS entries. Each attribute is copied
                                // by name into the entry's attribute table, and the element's
                                // InnerText becomes Title. InnerText joins the text of all
                                // descendants of the element.
                                if (nodeElem.Name.Equals("Name"))
                                {
                                    // Each Name gets a new NameTypeS at the next free slot.
                                    // VendorName advances only after Title is set, so the
                                    // attribute writes and the title write all land in the same
                                    // entry.
                                    selNode.ESI.EtherCATModule.Vendor.Vendor.Name[VendorName] = new NameTypeS();
                                    // An attribute name missing from the entry's Attributes.Name
                                    // list makes IndexOf return -1. The write throws and the catch
                                    // skips just that attribute, so the other attributes on the
                                    // same element are still copied.
                                    foreach (XmlAttribute NameAttributes in nodeElem.Attributes)
                                    {
                                        try
                                        {
                                            selNode.ESI.EtherCATModule.Vendor.Vendor.Name[VendorName].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Vendor.Vendor.Name[VendorName].Attributes.Name, NameAttributes.Name)] = NameAttributes.Value;
                                        }
                                        catch (Exception error) { }
                                    }
                                    selNode.ESI.EtherCATModule.Vendor.Vendor.Name[VendorName].Title = nodeElem.InnerText;
                                    VendorName++;
                                }
                                else if (nodeElem.Name.Equals("Comment"))
                                {
                                    // Comment entries follow the same attribute-then-title pattern
                                    // as Name, with their own counter. Comment and Name children
                                    // may therefore interleave in any order and each array still
                                    // fills from index 0.
                                    selNode.ESI.EtherCATModule.Vendor.Vendor.Comment[VendorComment] = new NameTypeS();
                                    foreach (XmlAttribute CommentAttributes in nodeElem.Attributes)
                                    {

                                        try
                                        {
                                            selNode.ESI.EtherCATModule.Vendor.Vendor.Comment[VendorComment].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Vendor.Vendor.Comment[VendorComment].Attributes.Name, CommentAttributes.Name)] = CommentAttributes.Value;
                                        }
                                        catch (Exception error) { }
                                    }
                                    selNode.ESI.EtherCATModule.Vendor.Vendor.Comment[VendorComment].Title = nodeElem.InnerText;
                                    VendorComment++;
                                }
                                else if (nodeElem.Name.Equals("URL"))
                                {
                                    // URL entries use the same pattern. The link text is kept as
                                    // Title exactly as it is written in the file, with no checking
                                    // or normalising.
                                    selNode.ESI.EtherCATModule.Vendor.Vendor.URL[VendorURL] = new NameTypeS();
                                    foreach (XmlAttribute URLAttributes in nodeElem.Attributes)
                                    {
                                        try
                                        {
                                            selNode.ESI.EtherCATModule.Vendor.Vendor.URL[VendorURL].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Vendor.Vendor.URL[VendorURL].Attributes.Name, URLAttributes.Name)] = URLAttributes.Value;
                                        }
                                        catch (Exception error) { }
                                    }
                                    selNode.ESI.EtherCATModule.Vendor.Vendor.URL[VendorURL].Title = nodeElem.InnerText;
                                    VendorURL++;
                                }
                            }
                        }
                        else if (nodeElem.Name.Equals("Modules"))
                        {
                            // The module array is sized by the raw child count of Modules, not by
                            // a tally of Module tags. Every child element of Modules, whatever its
                            // tag, therefore gets a ModuleTypeS slot and is parsed as a module. A
                            // Modules element with three children yields Module[0] to Module[2].
                            selNode.ESI.EtherCATModule.Modules.Module = new ModuleTypeS[nodeElem.ChildNodes.Count];
                            // jj serves both as the XML child index and as the array index. This
                            // works only because the sizing above made the two ranges equal.
                            for (int jj = 0; jj < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, jj++)
                            {
                                // The slot is created before the cursor moves down. Module[jj]
                                // therefore exists for every index, even if a later swallowed
                                // exception leaves part of that module unread.
                                selNode.ESI.EtherCATModule.Modules.Module[jj] = new ModuleTypeS();
                                nodeElem = (XmlElement)nodeElem.ChildNodes.Item(jj);
                                // Module-level attributes are copied by name into the module's
                                // attribute table. Names missing from the table are dropped one at
                                // a time by the catch.
                                foreach (XmlAttribute ModuleAttributes in nodeElem.Attributes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Attributes.Name, ModuleAttributes.Name)] = ModuleAttributes.Value;
                                    }
                                    catch (Exception error) { }
                                }
                                // First pass for this module: its child tags are tallied by name
                                // so that the repeatable parts can be sized. A module with
                                // children Type, Name, RxPdo, RxPdo, TxPdo gives RxPdo a tally of
                                // 2, Name and TxPdo a tally of 1, and SafetyParaMapping a tally of
                                // 0.
                                foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Content.Name, ChildNodes.Name)]++;
                                    }
                                    catch (Exception error) { }
                                }
                                // The Name, RxPdo, TxPdo and SafetyParaMapping arrays are sized
                                // from the tallies. A module without SafetyParaMapping gets a
                                // zero-length array rather than none. As with the Vendor sizing,
                                // these lines run outside a try and depend on each of the four
                                // tags being listed in the module's Content.Name.
                                selNode.ESI.EtherCATModule.Modules.Module[jj].Name = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Content.Name, "Name")]];
                                selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo = new PdoTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Content.Name, "RxPdo")]];
                                selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo = new PdoTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Content.Name, "TxPdo")]];
                                selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping = new PdoTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Content.Name, "SafetyParaMapping")]];
                                // Second pass, with one counter for each repeatable kind. The
                                // counters are declared in the for initializer, so they restart at
                                // 0 for every module while jj stays fixed for the duration of this
                                // loop.
                                for (int ii = 0, ModuleName = 0, ModuleRxPdo = 0, ModuleTxPdo = 0, ModuleSafetyParaMapping = 0; ii < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, ii++)
                                {
                                    nodeElem = (XmlElement)nodeElem.ChildNodes.Item(ii);
                                    // Children that have their own branch below are kept out of
                                    // the flat text table. Every other child, Type included, has
                                    // its InnerText offered to Content.Value by name, and an
                                    // unknown tag falls into the catch and is ignored.
                                    if (!nodeElem.Name.Equals("Name") && !nodeElem.Name.Equals("RxPdo") && !nodeElem.Name.Equals("TxPdo") && !nodeElem.Name.Equals("SafetyParaMapping") && !nodeElem.Name.Equals("Mailbox") && !nodeElem.Name.Equals("Profile"))
                                    {
                                        try
                                        {
                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                        }
                                        catch (Exception error) { }
                                    }
                                    // Type is recorded twice: its text goes through the flat table
                                    // above, and its attributes go into the Type attribute table
                                    // here. A second Type child would overwrite any attribute
                                    // values it shares with the first.
                                    if (nodeElem.Name.Equals("Type"))
                                    {
                                        foreach (XmlAttribute TypeAttributes in nodeElem.Attributes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Type.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Type.Attributes.Name, TypeAttributes.Name)] = TypeAttributes.Value;
                                            }
                                            catch (Exception error) { }
                                        }
                                    }
                                    else if (nodeElem.Name.Equals("Name"))
                                    {
                                        // Module names are handled like Vendor names. A new
                                        // NameTypeS goes at the next free slot, its attributes are
                                        // matched by lookup, InnerText becomes Title, and then
                                        // ModuleName moves on.
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Name[ModuleName] = new NameTypeS();
                                        foreach (XmlAttribute NameAttributes in nodeElem.Attributes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Name[ModuleName].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Name[ModuleName].Attributes.Name, NameAttributes.Name)] = NameAttributes.Value;
                                            }
                                            catch (Exception error) { }
                                        }
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Name[ModuleName].Title = nodeElem.InnerText;
                                        ModuleName++;
                                    }
                                    else if (nodeElem.Name.Equals("RxPdo"))
                                    {
                                        // Each RxPdo child becomes a PdoTypeS in the module's
                                        // RxPdo array at position ModuleRxPdo. That counter counts
                                        // only RxPdo elements, so the RxPdo entries stay packed
                                        // from index 0 even when TxPdo or Name children sit
                                        // between them.
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo] = new PdoTypeS();
                                        // PDO element attributes are matched by name against the
                                        // PDO's attribute table. Names missing from the table are
                                        // dropped one at a time by the catch, and the rest are
                                        // still copied.
                                        foreach (XmlAttribute RxPdoAttributes in nodeElem.Attributes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Attributes.Name, RxPdoAttributes.Name)] = RxPdoAttributes.Value;
                                            }
                                            catch (Exception error) { }
                                        }
                                        // The PDO's own children are tallied by tag so that its
                                        // Name, Exclude, Entry and ExcludedSm arrays can be sized.
                                        // Index gets no array, because a single Index is stored
                                        // directly as a value.
                                        foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Content.Name, ChildNodes.Name)]++;
                                            }
                                            catch (Exception error) { }
                                        }
                                        // A PDO with one Name, four Entry and no Exclude children
                                        // yields arrays of length 1, 4 and 0. ExcludedSm is a
                                        // plain string array because only the element text is kept
                                        // for it.
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Name = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Content.Name, "Name")]];
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Exclude = new PdoTypeS.ExcludeS[selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Content.Name, "Exclude")]];
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Entry = new PdoTypeS.EntryS[selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Content.Name, "Entry")]];
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].ExcludedSm = new string[selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Content.Name, "ExcludedSm")]];
                                        // The locals named Name, Exclude, Entry and ExcludedSm are
                                        // int counters. nodeElem.Name still means the element's
                                        // tag, because member access is unaffected by a local of
                                        // the same name. The counters restart at 0 for each PDO.
                                        for (int kk = 0, Name = 0, Exclude = 0, Entry = 0, ExcludedSm = 0; kk < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, kk++)
                                        {
                                            nodeElem = (XmlElement)nodeElem.ChildNodes.Item(kk);
                                            // Index is the PDO child kept as a single value. Its
                                            // attributes go into Index.Attributes, and its text
                                            // goes into Content.Value under the name Index. A
                                            // second Index child would overwrite both.
                                            if (nodeElem.Name.Equals("Index"))
                                            {
                                                foreach (XmlAttribute IndexAttributes in nodeElem.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Index.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Index.Attributes.Name, IndexAttributes.Name)] = IndexAttributes.Value;
                                                    }
                                                    catch (Exception error) { }
                                                }
                                                // This write is not inside a try. It therefore
                                                // depends on Index being listed in the PDO's
                                                // Content.Name; otherwise the -1 index throws out of
                                                // the method.
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                            }
                                            else if (nodeElem.Name.Equals("Name"))
                                            {
                                                // PDO names use the same NameTypeS pattern as module
                                                // names, indexed by the PDO-local Name counter.
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Name[Name] = new NameTypeS();
                                                foreach (XmlAttribute NameAttributes in nodeElem.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Name[Name].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Name[Name].Attributes.Name, NameAttributes.Name)] = NameAttributes.Value;
                                                    }
                                                    catch (Exception error) { }
                                                }
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Name[Name].Title = nodeElem.InnerText;
                                                Name++;
                                            }
                                            else if (nodeElem.Name.Equals("Exclude"))
                                            {
                                                // Each Exclude child becomes one ExcludeS at the
                                                // next free position, keeping the element's
                                                // attributes and its text as Title.
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Exclude[Exclude] = new PdoTypeS.ExcludeS();
                                                foreach (XmlAttribute ExcludeAttributes in nodeElem.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Exclude[Exclude].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Exclude[Exclude].Attributes.Name, ExcludeAttributes.Name)] = ExcludeAttributes.Value;
                                                    }
                                                    catch (Exception error) { }
                                                }
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Exclude[Exclude].Title = nodeElem.InnerText;
                                                Exclude++;
                                            }
                                            else if (nodeElem.Name.Equals("Entry"))
                                            {
                                                // Each Entry child becomes an EntryS with its own
                                                // attribute table, flat text table and Name array.
                                                // These are filled by a nested count-then-fill pass
                                                // over the Entry's children.
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Entry[Entry] = new PdoTypeS.EntryS();
                                                foreach (XmlAttribute EntryAttributes in nodeElem.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Entry[Entry].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Entry[Entry].Attributes.Name, EntryAttributes.Name)] = EntryAttributes.Value;
                                                    }
                                                    catch (Exception error) { }
                                                }
                                                // The Entry's children are tallied by tag. Only the
                                                // Name tally is then used, to size the Entry's Name
                                                // array.
                                                foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Entry[Entry].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Entry[Entry].Content.Name, ChildNodes.Name)]++;
                                                    }
                                                    catch (Exception error) { }
                                                }
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Entry[Entry].Name = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Entry[Entry].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Entry[Entry].Content.Name, "Name")]];
                                                // jjj indexes the Entry's children, and EntryName
                                                // counts only the Name children. When this loop
                                                // ends, the cursor is back on the Entry element, so
                                                // the Entry increment below and the next iteration
                                                // of the PDO loop start from the right element.
                                                for (int jjj = 0, EntryName = 0; jjj < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, jjj++)
                                                {
                                                    nodeElem = (XmlElement)nodeElem.ChildNodes.Item(jjj);
                                                    // Every non-Name child, Index and DataType included,
                                                    // has its text stored by tag in the Entry's flat
                                                    // table. An Index child therefore has its text in
                                                    // Content.Value, while its attributes go to
                                                    // Index.Attributes below.
                                                    if (!nodeElem.Name.Equals("Name"))
                                                    {
                                                        try
                                                        {
                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Entry[Entry].Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Entry[Entry].Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                        }
                                                        catch (Exception error) { }
                                                    }
                                                    // Index attributes of an entry go into a table
                                                    // separate from the PDO's own Index. Only attribute
                                                    // names listed in that table are copied.
                                                    if (nodeElem.Name.Equals("Index"))
                                                    {
                                                        foreach (XmlAttribute IndexAttributes in nodeElem.Attributes)
                                                        {
                                                            try
                                                            {
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Entry[Entry].Index.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Entry[Entry].Index.Attributes.Name, IndexAttributes.Name)] = IndexAttributes.Value;
                                                            }
                                                            catch (Exception error) { }
                                                        }
                                                    }
                                                    else if (nodeElem.Name.Equals("Name"))
                                                    {
                                                        // Entry names become NameTypeS entries, indexed by
                                                        // EntryName, which restarts at 0 for every Entry.
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Entry[Entry].Name[EntryName] = new NameTypeS();
                                                        foreach (XmlAttribute NameAttributes in nodeElem.Attributes)
                                                        {
                                                            try
                                                            {
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Entry[Entry].Name[EntryName].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Entry[Entry].Name[EntryName].Attributes.Name, NameAttributes.Name)] = NameAttributes.Value;
                                                            }
                                                            catch (Exception error) { }
                                                        }
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Entry[Entry].Name[EntryName].Title = nodeElem.InnerText;
                                                        EntryName++;
                                                    }
                                                    else if (nodeElem.Name.Equals("DataType"))
                                                    {
                                                        // DataType text was already offered to the flat
                                                        // table above. Here only its attributes are added,
                                                        // into the entry's DataType table.
                                                        foreach (XmlAttribute DataTypeAttributes in nodeElem.Attributes)
                                                        {
                                                            try
                                                            {
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Entry[Entry].DataType.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].Entry[Entry].DataType.Attributes.Name, DataTypeAttributes.Name)] = DataTypeAttributes.Value;
                                                            }
                                                            catch (Exception error) { }
                                                        }
                                                    }
                                                }
                                                // Entry advances once per Entry element, after the
                                                // nested loop has restored the cursor, so the next
                                                // Entry child goes to the next slot.
                                                Entry++;
                                            }
                                            else if (nodeElem.Name.Equals("ExcludedSm"))
                                            {
                                                // ExcludedSm keeps only the element text, one string
                                                // per ExcludedSm child, in document order.
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].RxPdo[ModuleRxPdo].ExcludedSm[ExcludedSm] = nodeElem.InnerText;
                                                ExcludedSm++;
                                            }
                                        }
                                        // The RxPdo counter advances after the PDO loop has
                                        // returned the cursor to the RxPdo element. The module
                                        // loop's increment then moves the cursor up to the module.
                                        ModuleRxPdo++;
                                    }
                                    else if (nodeElem.Name.Equals("TxPdo"))
                                    {
                                        // TxPdo children are stored in the same way as RxPdo
                                        // children, but into the module's separate TxPdo array
                                        // indexed by ModuleTxPdo. A module with children RxPdo,
                                        // TxPdo, RxPdo ends with RxPdo[0], RxPdo[1] and TxPdo[0].
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo] = new PdoTypeS();
                                        // TxPdo attributes are copied by name into this TxPdo's
                                        // attribute table; unlisted names are skipped one at a
                                        // time.
                                        foreach (XmlAttribute TxPdoAttributes in nodeElem.Attributes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Attributes.Name, TxPdoAttributes.Name)] = TxPdoAttributes.Value;
                                            }
                                            catch (Exception error) { }
                                        }
                                        // The tally is kept on the TxPdo object itself, so each
                                        // TxPdo is sized independently of the other TxPdos and of
                                        // any RxPdo.
                                        foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Content.Name, ChildNodes.Name)]++;
                                            }
                                            catch (Exception error) { }
                                        }
                                        // Sizing for this TxPdo's repeatable children. For a TxPdo
                                        // with two Entry children and one ExcludedSm child, Entry
                                        // gets length 2 and ExcludedSm gets length 1. These lines
                                        // run outside a try, so each of the four tags must be in
                                        // the table.
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Name = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Content.Name, "Name")]];
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Exclude = new PdoTypeS.ExcludeS[selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Content.Name, "Exclude")]];
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Entry = new PdoTypeS.EntryS[selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Content.Name, "Entry")]];
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].ExcludedSm = new string[selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Content.Name, "ExcludedSm")]];
                                        // Fresh counters are declared for every TxPdo. They are
                                        // declared again here because the RxPdo ones were scoped
                                        // to that loop.
                                        for (int kk = 0, Name = 0, Exclude = 0, Entry = 0, ExcludedSm = 0; kk < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, kk++)
                                        {
                                            nodeElem = (XmlElement)nodeElem.ChildNodes.Item(kk);
                                            // A TxPdo Index keeps its attributes in the TxPdo's
                                            // Index table and its text in the flat table,
                                            // overwriting any earlier Index of the same TxPdo.
                                            if (nodeElem.Name.Equals("Index"))
                                            {
                                                foreach (XmlAttribute IndexAttributes in nodeElem.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Index.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Index.Attributes.Name, IndexAttributes.Name)] = IndexAttributes.Value;
                                                    }
                                                    catch (Exception error) { }
                                                }
                                                // Like the RxPdo Index text, this store runs without
                                                // a try, so Index must be listed in the TxPdo's
                                                // Content.Name.
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                            }
                                            else if (nodeElem.Name.Equals("Name"))
                                            {
                                                // TxPdo names fill the Name array in document order,
                                                // one NameTypeS per Name child.
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Name[Name] = new NameTypeS();
                                                foreach (XmlAttribute NameAttributes in nodeElem.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Name[Name].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Name[Name].Attributes.Name, NameAttributes.Name)] = NameAttributes.Value;
                                                    }
                                                    catch (Exception error) { }
                                                }
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Name[Name].Title = nodeElem.InnerText;
                                                Name++;
                                            }
                                            else if (nodeElem.Name.Equals("Exclude"))
                                            {
                                                // Exclude children of a TxPdo each become an
                                                // ExcludeS holding attributes and text, at the
                                                // position given by the Exclude counter.
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Exclude[Exclude] = new PdoTypeS.ExcludeS();
                                                foreach (XmlAttribute ExcludeAttributes in nodeElem.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Exclude[Exclude].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Exclude[Exclude].Attributes.Name, ExcludeAttributes.Name)] = ExcludeAttributes.Value;
                                                    }
                                                    catch (Exception error) { }
                                                }
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Exclude[Exclude].Title = nodeElem.InnerText;
                                                Exclude++;
                                            }
                                            else if (nodeElem.Name.Equals("Entry"))
                                            {
                                                // Entries of a TxPdo each get their own EntryS,
                                                // filled by a nested count-then-fill pass over the
                                                // Entry's children.
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Entry[Entry] = new PdoTypeS.EntryS();
                                                foreach (XmlAttribute EntryAttributes in nodeElem.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Entry[Entry].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Entry[Entry].Attributes.Name, EntryAttributes.Name)] = EntryAttributes.Value;
                                                    }
                                                    catch (Exception error) { }
                                                }
                                                // The Entry's children are tallied here so that only
                                                // the Name array needs sizing. Other repeated tags
                                                // in an Entry are kept as single flat values.
                                                foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Entry[Entry].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Entry[Entry].Content.Name, ChildNodes.Name)]++;
                                                    }
                                                    catch (Exception error) { }
                                                }
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Entry[Entry].Name = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Entry[Entry].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Entry[Entry].Content.Name, "Name")]];
                                                // This loop walks the entry's children. After the
                                                // last one, the increment returns the cursor to the
                                                // Entry element.
                                                for (int jjj = 0, EntryName = 0; jjj < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, jjj++)
                                                {
                                                    nodeElem = (XmlElement)nodeElem.ChildNodes.Item(jjj);
                                                    // This is the same flat store as for RxPdo entries:
                                                    // each non-Name child's text goes in by tag, and a
                                                    // repeated leaf tag keeps the later text.
                                                    if (!nodeElem.Name.Equals("Name"))
                                                    {
                                                        try
                                                        {
                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Entry[Entry].Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Entry[Entry].Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                        }
                                                        catch (Exception error) { }
                                                    }
                                                    // Index and DataType children of a TxPdo entry also
                                                    // contribute attributes, each to its own table on
                                                    // the EntryS.
                                                    if (nodeElem.Name.Equals("Index"))
                                                    {
                                                        foreach (XmlAttribute IndexAttributes in nodeElem.Attributes)
                                                        {
                                                            try
                                                            {
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Entry[Entry].Index.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Entry[Entry].Index.Attributes.Name, IndexAttributes.Name)] = IndexAttributes.Value;
                                                            }
                                                            catch (Exception error) { }
                                                        }
                                                    }
                                                    else if (nodeElem.Name.Equals("Name"))
                                                    {
                                                        // Names of a TxPdo entry are collected in order into
                                                        // the Name array sized by the entry's tally.
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Entry[Entry].Name[EntryName] = new NameTypeS();
                                                        foreach (XmlAttribute NameAttributes in nodeElem.Attributes)
                                                        {
                                                            try
                                                            {
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Entry[Entry].Name[EntryName].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Entry[Entry].Name[EntryName].Attributes.Name, NameAttributes.Name)] = NameAttributes.Value;
                                                            }
                                                            catch (Exception error) { }
                                                        }
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Entry[Entry].Name[EntryName].Title = nodeElem.InnerText;
                                                        EntryName++;
                                                    }
                                                    else if (nodeElem.Name.Equals("DataType"))
                                                    {
                                                        // Only attributes are read from DataType here,
                                                        // because its text was handled by the flat store
                                                        // above.
                                                        foreach (XmlAttribute DataTypeAttributes in nodeElem.Attributes)
                                                        {
                                                            try
                                                            {
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Entry[Entry].DataType.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].Entry[Entry].DataType.Attributes.Name, DataTypeAttributes.Name)] = DataTypeAttributes.Value;
                                                            }
                                                            catch (Exception error) { }
                                                        }
                                                    }
                                                }
                                                // Entry advances after the entry's nested loop, so
                                                // the slots follow the order of the Entry children.
                                                Entry++;
                                            }
                                            else if (nodeElem.Name.Equals("ExcludedSm"))
                                            {
                                                // Each ExcludedSm child of a TxPdo adds its text at
                                                // the next position of the string array.
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].TxPdo[ModuleTxPdo].ExcludedSm[ExcludedSm] = nodeElem.InnerText;
                                                ExcludedSm++;
                                            }
                                        }
                                        // ModuleTxPdo advances once per TxPdo, after the cursor
                                        // has returned to the TxPdo element.
                                        ModuleTxPdo++;
                                    }
                                    else if (nodeElem.Name.Equals("SafetyParaMapping"))
                                    {
                                        // SafetyParaMapping children are parsed with the same
                                        // PdoTypeS layout as RxPdo and TxPdo, into their own array
                                        // at position ModuleSafetyParaMapping. A module with two
                                        // of them gets entries 0 and 1.
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping] = new PdoTypeS();
                                        // Attributes of the mapping element go into its attribute
                                        // table by name; unlisted ones are dropped by the catch.
                                        foreach (XmlAttribute SafetyParaMappingAttributes in nodeElem.Attributes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Attributes.Name, SafetyParaMappingAttributes.Name)] = SafetyParaMappingAttributes.Value;
                                            }
                                            catch (Exception error) { }
                                        }
                                        // The mapping's own children are tallied by tag, and the
                                        // tallies size its Name, Exclude, Entry and ExcludedSm
                                        // arrays.
                                        foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Content.Name, ChildNodes.Name)]++;
                                            }
                                            catch (Exception error) { }
                                        }
                                        // Zero tallies give zero-length arrays, so a mapping
                                        // without Exclude children still has a non-null Exclude
                                        // array. These lines run outside a try and need every tag
                                        // to be listed.
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Name = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Content.Name, "Name")]];
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Exclude = new PdoTypeS.ExcludeS[selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Content.Name, "Exclude")]];
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Entry = new PdoTypeS.EntryS[selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Content.Name, "Entry")]];
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].ExcludedSm = new string[selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Content.Name, "ExcludedSm")]];
                                        // The counters restart for each mapping element,
                                        // independently of the RxPdo and TxPdo loops.
                                        for (int kk = 0, Name = 0, Exclude = 0, Entry = 0, ExcludedSm = 0; kk < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, kk++)
                                        {
                                            nodeElem = (XmlElement)nodeElem.ChildNodes.Item(kk);
                                            // A single Index of the mapping has its attributes and
                                            // its text stored. The text store runs outside a try,
                                            // so Index must be a listed content name.
                                            if (nodeElem.Name.Equals("Index"))
                                            {
                                                foreach (XmlAttribute IndexAttributes in nodeElem.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Index.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Index.Attributes.Name, IndexAttributes.Name)] = IndexAttributes.Value;
                                                    }
                                                    catch (Exception error) { }
                                                }
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                            }
                                            else if (nodeElem.Name.Equals("Name"))
                                            {
                                                // Mapping names are collected as NameTypeS entries
                                                // in document order.
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Name[Name] = new NameTypeS();
                                                foreach (XmlAttribute NameAttributes in nodeElem.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Name[Name].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Name[Name].Attributes.Name, NameAttributes.Name)] = NameAttributes.Value;
                                                    }
                                                    catch (Exception error) { }
                                                }
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Name[Name].Title = nodeElem.InnerText;
                                                Name++;
                                            }
                                            else if (nodeElem.Name.Equals("Exclude"))
                                            {
                                                // Exclude entries of a mapping keep attributes plus
                                                // their text as Title.
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Exclude[Exclude] = new PdoTypeS.ExcludeS();
                                                foreach (XmlAttribute ExcludeAttributes in nodeElem.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Exclude[Exclude].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Exclude[Exclude].Attributes.Name, ExcludeAttributes.Name)] = ExcludeAttributes.Value;
                                                    }
                                                    catch (Exception error) { }
                                                }
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Exclude[Exclude].Title = nodeElem.InnerText;
                                                Exclude++;
                                            }
                                            else if (nodeElem.Name.Equals("Entry"))
                                            {
                                                // Each mapping Entry gets an EntryS, filled through
                                                // the same nested pass used for PDO entries.
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Entry[Entry] = new PdoTypeS.EntryS();
                                                foreach (XmlAttribute EntryAttributes in nodeElem.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Entry[Entry].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Entry[Entry].Attributes.Name, EntryAttributes.Name)] = EntryAttributes.Value;
                                                    }
                                                    catch (Exception error) { }
                                                }
                                                // The entry's children are tallied; only the Name
                                                // tally sizes an array.
                                                foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Entry[Entry].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Entry[Entry].Content.Name, ChildNodes.Name)]++;
                                                    }
                                                    catch (Exception error) { }
                                                }
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Entry[Entry].Name = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Entry[Entry].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Entry[Entry].Content.Name, "Name")]];
                                                // Walk of the entry's children; the cursor is back
                                                // on the Entry element when the loop ends.
                                                for (int jjj = 0, EntryName = 0; jjj < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, jjj++)
                                                {
                                                    nodeElem = (XmlElement)nodeElem.ChildNodes.Item(jjj);
                                                    // Non-Name children of the entry go to its flat
                                                    // table by tag, so Index and DataType text is kept
                                                    // there.
                                                    if (!nodeElem.Name.Equals("Name"))
                                                    {
                                                        try
                                                        {
                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Entry[Entry].Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Entry[Entry].Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                        }
                                                        catch (Exception error) { }
                                                    }
                                                    // Index attributes of a mapping entry go into the
                                                    // entry's own Index table.
                                                    if (nodeElem.Name.Equals("Index"))
                                                    {
                                                        foreach (XmlAttribute IndexAttributes in nodeElem.Attributes)
                                                        {
                                                            try
                                                            {
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Entry[Entry].Index.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Entry[Entry].Index.Attributes.Name, IndexAttributes.Name)] = IndexAttributes.Value;
                                                            }
                                                            catch (Exception error) { }
                                                        }
                                                    }
                                                    else if (nodeElem.Name.Equals("Name"))
                                                    {
                                                        // Entry names fill the Name array at EntryName,
                                                        // which restarts at 0 for every entry.
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Entry[Entry].Name[EntryName] = new NameTypeS();
                                                        foreach (XmlAttribute NameAttributes in nodeElem.Attributes)
                                                        {
                                                            try
                                                            {
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Entry[Entry].Name[EntryName].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Entry[Entry].Name[EntryName].Attributes.Name, NameAttributes.Name)] = NameAttributes.Value;
                                                            }
                                                            catch (Exception error) { }
                                                        }
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Entry[Entry].Name[EntryName].Title = nodeElem.InnerText;
                                                        EntryName++;
                                                    }
                                                    else if (nodeElem.Name.Equals("DataType"))
                                                    {
                                                        // DataType attributes are copied into the entry's
                                                        // DataType table.
                                                        foreach (XmlAttribute DataTypeAttributes in nodeElem.Attributes)
                                                        {
                                                            try
                                                            {
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Entry[Entry].DataType.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].Entry[Entry].DataType.Attributes.Name, DataTypeAttributes.Name)] = DataTypeAttributes.Value;
                                                            }
                                                            catch (Exception error) { }
                                                        }
                                                    }
                                                }
                                                // Entry advances once per Entry element, after its
                                                // nested walk.
                                                Entry++;
                                            }
                                            else if (nodeElem.Name.Equals("ExcludedSm"))
                                            {
                                                // ExcludedSm text of a mapping is kept as a plain
                                                // string per element.
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].SafetyParaMapping[ModuleSafetyParaMapping].ExcludedSm[ExcludedSm] = nodeElem.InnerText;
                                                ExcludedSm++;
                                            }
                                        }
                                        // The mapping counter advances after the cursor has
                                        // returned to the SafetyParaMapping element.
                                        ModuleSafetyParaMapping++;
                                    }
                                    else if (nodeElem.Name.Equals("Mailbox"))
                                    {
                                        // Mailbox has no tally or array of its own. Its children
                                        // are scanned and only CoE is read; any other mailbox
                                        // child is passed over without storing anything.
                                        for (int jjj = 0; jjj < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, jjj++)
                                        {
                                            nodeElem = (XmlElement)nodeElem.ChildNodes.Item(jjj);
                                            if (nodeElem.Name.Equals("CoE"))
                                            {
                                                // CoE attributes go into the module's single
                                                // Mailbox.CoE attribute table. A second CoE element
                                                // would overwrite any values with the same names.
                                                foreach (XmlAttribute MailboxAttributes in nodeElem.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Mailbox.CoE.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Mailbox.CoE.Attributes.Name, MailboxAttributes.Name)] = MailboxAttributes.Value;
                                                    }
                                                    catch (Exception error) { }
                                                }
                                                // InitCmd is sized by all CoE children, not by a
                                                // tally of InitCmd tags. Each slot gets a new
                                                // InitCmdS before its tag is checked, so a child
                                                // that is not InitCmd leaves an InitCmdS with
                                                // nothing read into it at its index. A second CoE
                                                // element replaces this whole array.
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Mailbox.CoE.InitCmd = new ModuleTypeS.MailboxS.CoES.InitCmdS[nodeElem.ChildNodes.Count];
                                                for (int kk = 0; kk < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, kk++)
                                                {
                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Mailbox.CoE.InitCmd[kk] = new ModuleTypeS.MailboxS.CoES.InitCmdS();
                                                    nodeElem = (XmlElement)nodeElem.ChildNodes.Item(kk);
                                                    if (nodeElem.Name.Equals("InitCmd"))
                                                    {
                                                        foreach (XmlAttribute InitCmdAttributes in nodeElem.Attributes)
                                                        {
                                                            try
                                                            {
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Mailbox.CoE.InitCmd[kk].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Mailbox.CoE.InitCmd[kk].Attributes.Name, InitCmdAttributes.Name)] = InitCmdAttributes.Value;
                                                            }
                                                            catch (Exception error) { }
                                                        }
                                                        // The InitCmd's children are tallied by tag; only
                                                        // the Transition tally sizes an array.
                                                        foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                                        {
                                                            try
                                                            {
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Mailbox.CoE.InitCmd[kk].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Mailbox.CoE.InitCmd[kk].Content.Name, ChildNodes.Name)]++;
                                                            }
                                                            catch (Exception error) { }
                                                        }
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Mailbox.CoE.InitCmd[kk].Transition = new string[selNode.ESI.EtherCATModule.Modules.Module[jj].Mailbox.CoE.InitCmd[kk].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Mailbox.CoE.InitCmd[kk].Content.Name, "Transition")]];
                                                        // jjjj walks the InitCmd's children with the
                                                        // Transition counter, and the cursor returns to the
                                                        // InitCmd after each child.
                                                        for (int jjjj = 0, Transition = 0; jjjj < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, jjjj++)
                                                        {
                                                            nodeElem = (XmlElement)nodeElem.ChildNodes.Item(jjjj);
                                                            // Every child except Transition has its text stored
                                                            // by tag. Index and Data text therefore lands in the
                                                            // flat table, as well as having their attributes
                                                            // copied below.
                                                            if (!nodeElem.Name.Equals("Transition"))
                                                            {
                                                                try
                                                                {
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Mailbox.CoE.InitCmd[kk].Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Mailbox.CoE.InitCmd[kk].Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                                }
                                                                catch (Exception error) { }
                                                            }
                                                            // Transition may repeat, so each one's text goes to
                                                            // the next position of the Transition array sized by
                                                            // the tally. An InitCmd with two Transition children
                                                            // fills positions 0 and 1.
                                                            if (nodeElem.Name.Equals("Transition"))
                                                            {
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Mailbox.CoE.InitCmd[kk].Transition[Transition] = nodeElem.InnerText;
                                                                Transition++;
                                                            }
                                                            else
                                                            {
                                                                // Index attributes of the init command are kept in
                                                                // its Index table, separate from the Index text
                                                                // stored above.
                                                                if (nodeElem.Name.Equals("Index"))
                                                                {
                                                                    foreach (XmlAttribute IndexAttributes in nodeElem.Attributes)
                                                                    {
                                                                        try
                                                                        {
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Mailbox.CoE.InitCmd[kk].Index.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Mailbox.CoE.InitCmd[kk].Index.Attributes.Name, IndexAttributes.Name)] = IndexAttributes.Value;
                                                                        }
                                                                        catch (Exception error) { }
                                                                    }
                                                                }
                                                                else if (nodeElem.Name.Equals("Data"))
                                                                {
                                                                    // Data attributes are kept in the Data table; the
                                                                    // Data text itself went to the flat table.
                                                                    foreach (XmlAttribute DataAttributes in nodeElem.Attributes)
                                                                    {
                                                                        try
                                                                        {
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Mailbox.CoE.InitCmd[kk].Data.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Mailbox.CoE.InitCmd[kk].Data.Attributes.Name, DataAttributes.Name)] = DataAttributes.Value;
                                                                        }
                                                                        catch (Exception error) { }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (nodeElem.Name.Equals("Profile"))
                                    {
                                        // Profile is a single object, not an array. Each Profile
                                        // child creates a new ProfileTypeS, so if a module had two
                                        // Profile children only the last would remain.
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile = new ProfileTypeS();
                                        foreach (XmlAttribute ProfileAttributes in nodeElem.Attributes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Attributes.Name, ProfileAttributes.Name)] = ProfileAttributes.Value;
                                            }
                                            catch (Exception error) { }
                                        }
                                        // Profile children are tallied by tag. Only the
                                        // ChannelInfo and DiagFile tallies are used to size
                                        // arrays.
                                        foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Content.Name, ChildNodes.Name)]++;
                                            }
                                            catch (Exception error) { }
                                        }
                                        // A profile with three ChannelInfo children and one
                                        // DiagFile child gets arrays of length 3 and 1. These
                                        // lines run outside a try.
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.ChannelInfo = new ProfileTypeS.ChannelInfoS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Content.Name, "ChannelInfo")]];
                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagFile = new string[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Content.Name, "DiagFile")]];
                                        // Two counters fill the ChannelInfo and DiagFile arrays.
                                        // Dictionary and DiagMessages are handled in place without
                                        // counters of their own.
                                        for (int pp = 0, ProfileChannelInfo = 0, ProfileDiagFile = 0; pp < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, pp++)
                                        {
                                            nodeElem = (XmlElement)nodeElem.ChildNodes.Item(pp);
                                            // Children of Profile that are not in this list have
                                            // their text stored by tag in Profile.Content. Names
                                            // missing from that table are dropped by the catch.
                                            if (!nodeElem.Name.Equals("ChannelInfo") && !nodeElem.Name.Equals("Dictionary") && !nodeElem.Name.Equals("DiagFile") && !nodeElem.Name.Equals("DiagMessage"))
                                            {
                                                try
                                                {
                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                }
                                                catch (Exception error) { }
                                            }
                                            if (nodeElem.Name.Equals("ChannelInfo"))
                                            {
                                                // Each ChannelInfo becomes a ChannelInfoS at the
                                                // next free position, with its own attribute table,
                                                // flat table and DisplayName array.
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.ChannelInfo[ProfileChannelInfo] = new ProfileTypeS.ChannelInfoS();
                                                foreach (XmlAttribute ChannelInfoAttributes in nodeElem.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.ChannelInfo[ProfileChannelInfo].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.ChannelInfo[ProfileChannelInfo].Attributes.Name, ChannelInfoAttributes.Name)] = ChannelInfoAttributes.Value;
                                                    }
                                                    catch (Exception error) { }
                                                }
                                                // The ChannelInfo's children are tallied; only
                                                // DisplayName is sized from the tally.
                                                foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.ChannelInfo[ProfileChannelInfo].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.ChannelInfo[ProfileChannelInfo].Content.Name, ChildNodes.Name)]++;
                                                    }
                                                    catch (Exception error) { }
                                                }
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.ChannelInfo[ProfileChannelInfo].DisplayName = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.ChannelInfo[ProfileChannelInfo].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.ChannelInfo[ProfileChannelInfo].Content.Name, "DisplayName")]];
                                                // Walk of the ChannelInfo children. Non-DisplayName
                                                // leaves go to the flat table, and DisplayName
                                                // children build NameTypeS entries.
                                                for (int jjj = 0, DisplayName = 0; jjj < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, jjj++)
                                                {
                                                    nodeElem = (XmlElement)nodeElem.ChildNodes.Item(jjj);
                                                    if (!nodeElem.Name.Equals("DisplayName"))
                                                    {
                                                        try
                                                        {
                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.ChannelInfo[ProfileChannelInfo].Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.ChannelInfo[ProfileChannelInfo].Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                        }
                                                        catch (Exception error) { }
                                                    }
                                                    if (nodeElem.Name.Equals("DisplayName"))
                                                    {
                                                        // Display names keep attributes and text in document
                                                        // order at the DisplayName counter.
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.ChannelInfo[ProfileChannelInfo].DisplayName[DisplayName] = new NameTypeS();
                                                        foreach (XmlAttribute DisplayNameAttributes in nodeElem.Attributes)
                                                        {
                                                            try
                                                            {
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.ChannelInfo[ProfileChannelInfo].DisplayName[DisplayName].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.ChannelInfo[ProfileChannelInfo].DisplayName[DisplayName].Attributes.Name, DisplayNameAttributes.Name)] = DisplayNameAttributes.Value;
                                                            }
                                                            catch (Exception error) { }
                                                        }
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.ChannelInfo[ProfileChannelInfo].DisplayName[DisplayName].Title = nodeElem.InnerText;
                                                        DisplayName++;
                                                    }
                                                }
                                                // The ChannelInfo counter advances after the cursor
                                                // has returned to the ChannelInfo element.
                                                ProfileChannelInfo++;
                                            }
                                            else if (nodeElem.Name.Equals("Dictionary"))
                                            {
                                                // Dictionary children are dispatched by tag into the
                                                // UnitType, DataType and Object arrays of
                                                // Profile.Dictionary. Other children, and the
                                                // Dictionary element's own attributes and text, are
                                                // not read.
                                                for (int jjj = 0; jjj < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, jjj++)
                                                {
                                                    nodeElem = (XmlElement)nodeElem.ChildNodes.Item(jjj);
                                                    if (nodeElem.Name.Equals("UnitTypes"))
                                                    {
                                                        // UnitType is sized by the raw child count of
                                                        // UnitTypes, so every child gets a UnitTypeTypeS
                                                        // slot.
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.UnitType = new UnitTypeTypeS[nodeElem.ChildNodes.Count];
                                                        for (int jjjj = 0; jjjj < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, jjjj++)
                                                        {
                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.UnitType[jjjj] = new UnitTypeTypeS();
                                                            nodeElem = (XmlElement)nodeElem.ChildNodes.Item(jjjj);
                                                            try
                                                            {
                                                                // Each UnitTypes child supplies its own tag and its
                                                                // InnerText. The child's tag is looked up in the
                                                                // slot's Content.Name, and the joined text of
                                                                // everything inside it becomes that one value, so
                                                                // nested structure within a unit type is flattened
                                                                // into a single string.
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.UnitType[jjjj].Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.UnitType[jjjj].Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                            }
                                                            catch (Exception error) { }
                                                        }
                                                    }
                                                    else if (nodeElem.Name.Equals("DataTypes"))
                                                    {
                                                        // DataType is sized by the raw child count of
                                                        // DataTypes, one DataTypeTypeS per child, in
                                                        // document order.
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType = new DataTypeTypeS[nodeElem.ChildNodes.Count];
                                                        for (int jjjj = 0; jjjj < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, jjjj++)
                                                        {
                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj] = new DataTypeTypeS();
                                                            nodeElem = (XmlElement)nodeElem.ChildNodes.Item(jjjj);
                                                            // The data type's children are tallied by tag.
                                                            // Comment, ArrayInfo, SubItem and EnumInfo then get
                                                            // arrays of those sizes.
                                                            foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                                            {
                                                                try
                                                                {
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].Content.Name, ChildNodes.Name)]++;
                                                                }
                                                                catch (Exception error) { }
                                                            }
                                                            // A data type with two SubItem children and no
                                                            // EnumInfo gets SubItem length 2 and EnumInfo length
                                                            // 0. These sizing lines run outside a try.
                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].Comment = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].Content.Name, "Comment")]];
                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].ArrayInfo = new ArrayInfoTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].Content.Name, "ArrayInfo")]];
                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem = new SubItemTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].Content.Name, "SubItem")]];
                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].EnumInfo = new EnumInfoTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].Content.Name, "EnumInfo")]];
                                                            // Four counters restart for every data type and fill
                                                            // the arrays sized above.
                                                            for (int jjjjj = 0, DataTypeComment = 0, DataTypeArrayInfo = 0, DataTypeSubItem = 0, DataTypeEnumInfo = 0; jjjjj < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, jjjjj++)
                                                            {
                                                                nodeElem = (XmlElement)nodeElem.ChildNodes.Item(jjjjj);
                                                                // Leaf children of the data type go to its flat
                                                                // table by tag. Properties is excluded here and has
                                                                // no branch below, so it is not read at all.
                                                                if (!nodeElem.Name.Equals("Comment") && !nodeElem.Name.Equals("ArrayInfo") && !nodeElem.Name.Equals("SubItem") && !nodeElem.Name.Equals("EnumInfo") && !nodeElem.Name.Equals("Properties"))
                                                                {
                                                                    try
                                                                    {
                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                                    }
                                                                    catch (Exception error) { }
                                                                }
                                                                if (nodeElem.Name.Equals("Comment"))
                                                                {
                                                                    // Data type comments are NameTypeS entries holding
                                                                    // attributes and text.
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].Comment[DataTypeComment] = new NameTypeS();
                                                                    foreach (XmlAttribute CommentAttributes in nodeElem.Attributes)
                                                                    {
                                                                        try
                                                                        {
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].Comment[DataTypeComment].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].Comment[DataTypeComment].Attributes.Name, CommentAttributes.Name)] = CommentAttributes.Value;
                                                                        }
                                                                        catch (Exception error) { }
                                                                    }
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].Comment[DataTypeComment].Title = nodeElem.InnerText;
                                                                    DataTypeComment++;
                                                                }
                                                                else if (nodeElem.Name.Equals("ArrayInfo"))
                                                                {
                                                                    // ArrayInfo gets no tally. Each of its children is
                                                                    // stored by tag in the ArrayInfo's flat table, so a
                                                                    // second child with the same tag overwrites the
                                                                    // first.
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].ArrayInfo[DataTypeArrayInfo] = new ArrayInfoTypeS();
                                                                    for (int kk = 0; kk < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, kk++)
                                                                    {
                                                                        nodeElem = (XmlElement)nodeElem.ChildNodes.Item(kk);
                                                                        try
                                                                        {
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].ArrayInfo[DataTypeArrayInfo].Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].ArrayInfo[DataTypeArrayInfo].Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                                        }
                                                                        catch (Exception error) { }
                                                                    }
                                                                    DataTypeArrayInfo++;
                                                                }
                                                                else if (nodeElem.Name.Equals("SubItem"))
                                                                {
                                                                    // Each SubItem gets a SubItemTypeS with DisplayName,
                                                                    // Comment and Property arrays sized from a tally of
                                                                    // its children.
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem] = new SubItemTypeS();
                                                                    foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                                                    {
                                                                        try
                                                                        {
                                                                            // The SubItem's own tally: two DisplayName children
                                                                            // give a DisplayName array of length 2.
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Content.Name, ChildNodes.Name)]++;
                                                                        }
                                                                        catch (Exception error) { }
                                                                    }
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].DisplayName = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Content.Name, "DisplayName")]];
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Comment = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Content.Name, "Comment")]];
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Property = new PropertyTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Content.Name, "Property")]];
                                                                    // Three counters fill the SubItem's arrays, and they
                                                                    // restart at 0 for every SubItem.
                                                                    for (int kk = 0, DataTypeSubItemDisplayName = 0, DataTypeSubItemComment = 0, DataTypeSubItemProperty = 0; kk < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, kk++)
                                                                    {
                                                                        nodeElem = (XmlElement)nodeElem.ChildNodes.Item(kk);
                                                                        try
                                                                        {
                                                                            // Every SubItem child except Flags has its text
                                                                            // offered to the flat table. That includes
                                                                            // DisplayName and Comment, which are also collected
                                                                            // as NameTypeS entries below, and Property, whose
                                                                            // children are read separately.
                                                                            if (!nodeElem.Name.Equals("Flags"))
                                                                            {
                                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                                            }
                                                                        }
                                                                        catch (Exception error) { }
                                                                        // Display names of the SubItem are collected in
                                                                        // order with their attributes.
                                                                        if (nodeElem.Name.Equals("DisplayName"))
                                                                        {
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].DisplayName[DataTypeSubItemDisplayName] = new NameTypeS();
                                                                            foreach (XmlAttribute DisplayNameAttributes in nodeElem.Attributes)
                                                                            {
                                                                                try
                                                                                {
                                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].DisplayName[DataTypeSubItemDisplayName].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].DisplayName[DataTypeSubItemDisplayName].Attributes.Name, DisplayNameAttributes.Name)] = DisplayNameAttributes.Value;
                                                                                }
                                                                                catch (Exception error) { }
                                                                            }
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].DisplayName[DataTypeSubItemDisplayName].Title = nodeElem.InnerText;
                                                                            DataTypeSubItemDisplayName++;
                                                                        }
                                                                        else if (nodeElem.Name.Equals("Comment"))
                                                                        {
                                                                            // SubItem comments are collected the same way, in
                                                                            // their own array.
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Comment[DataTypeSubItemComment] = new NameTypeS();
                                                                            foreach (XmlAttribute CommentAttributes in nodeElem.Attributes)
                                                                            {
                                                                                try
                                                                                {
                                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Comment[DataTypeSubItemComment].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Comment[DataTypeSubItemComment].Attributes.Name, CommentAttributes.Name)] = CommentAttributes.Value;
                                                                                }
                                                                                catch (Exception error) { }
                                                                            }
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Comment[DataTypeSubItemComment].Title = nodeElem.InnerText;
                                                                            DataTypeSubItemComment++;
                                                                        }
                                                                        else if (nodeElem.Name.Equals("Flags"))
                                                                        {
                                                                            // Each Flags child is stored by tag in the SubItem's
                                                                            // Flags table. Access additionally keeps its
                                                                            // attributes.
                                                                            for (int kkk = 0; kkk < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, kkk++)
                                                                            {
                                                                                nodeElem = (XmlElement)nodeElem.ChildNodes.Item(kkk);
                                                                                try
                                                                                {
                                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Flags.Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Flags.Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                                                }
                                                                                catch (Exception error) { }
                                                                                // Access attributes go to their own table, alongside
                                                                                // the Access text stored just above.
                                                                                if (nodeElem.Name.Equals("Access"))
                                                                                {
                                                                                    foreach (XmlAttribute AccessAttributes in nodeElem.Attributes)
                                                                                    {
                                                                                        try
                                                                                        {
                                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Flags.Access.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Flags.Access.Attributes.Name, AccessAttributes.Name)] = AccessAttributes.Value;
                                                                                        }
                                                                                        catch (Exception error) { }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        else if (nodeElem.Name.Equals("Property"))
                                                                        {
                                                                            // Each Property gets a PropertyTypeS. Its children
                                                                            // are stored by tag, and Desc also keeps its
                                                                            // attributes.
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Property[DataTypeSubItemProperty] = new PropertyTypeS();
                                                                            for (int kkk = 0; kkk < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, kkk++)
                                                                            {
                                                                                nodeElem = (XmlElement)nodeElem.ChildNodes.Item(kkk);
                                                                                try
                                                                                {
                                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Property[DataTypeSubItemProperty].Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Property[DataTypeSubItemProperty].Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                                                }
                                                                                catch (Exception error) { }
                                                                                // Desc attributes are copied into the property's
                                                                                // Desc table; Desc text was stored in the flat table
                                                                                // above.
                                                                                if (nodeElem.Name.Equals("Desc"))
                                                                                {
                                                                                    foreach (XmlAttribute DescAttributes in nodeElem.Attributes)
                                                                                    {
                                                                                        try
                                                                                        {
                                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Property[DataTypeSubItemProperty].Desc.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].SubItem[DataTypeSubItem].Property[DataTypeSubItemProperty].Desc.Attributes.Name, DescAttributes.Name)] = DescAttributes.Value;
                                                                                        }
                                                                                        catch (Exception error) { }
                                                                                    }
                                                                                }
                                                                            }
                                                                            // The property counter advances after the cursor has
                                                                            // returned to the Property element.
                                                                            DataTypeSubItemProperty++;
                                                                        }
                                                                    }
                                                                    // The SubItem counter advances once its children
                                                                    // have been read.
                                                                    DataTypeSubItem++;
                                                                }
                                                                else if (nodeElem.Name.Equals("EnumInfo"))
                                                                {
                                                                    // Each EnumInfo gets Text and Comment arrays from
                                                                    // its tally, and its single Enum value goes to the
                                                                    // flat table.
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].EnumInfo[DataTypeEnumInfo] = new EnumInfoTypeS();
                                                                    foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                                                    {
                                                                        try
                                                                        {
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].EnumInfo[DataTypeEnumInfo].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].EnumInfo[DataTypeEnumInfo].Content.Name, ChildNodes.Name)]++;
                                                                        }
                                                                        catch (Exception error) { }
                                                                    }
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].EnumInfo[DataTypeEnumInfo].Text = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].EnumInfo[DataTypeEnumInfo].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].EnumInfo[DataTypeEnumInfo].Content.Name, "Text")]];
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].EnumInfo[DataTypeEnumInfo].Comment = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].EnumInfo[DataTypeEnumInfo].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].EnumInfo[DataTypeEnumInfo].Content.Name, "Comment")]];
                                                                    // The Text and Comment counters restart for every
                                                                    // EnumInfo.
                                                                    for (int kk = 0, DataTypeEnumInfoText = 0, DataTypeEnumInfoComment = 0; kk < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, kk++)
                                                                    {
                                                                        nodeElem = (XmlElement)nodeElem.ChildNodes.Item(kk);
                                                                        if (nodeElem.Name.Equals("Text"))
                                                                        {
                                                                            // Text children become NameTypeS entries with
                                                                            // attributes and text.
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].EnumInfo[DataTypeEnumInfo].Text[DataTypeEnumInfoText] = new NameTypeS();
                                                                            foreach (XmlAttribute TextAttributes in nodeElem.Attributes)
                                                                            {
                                                                                try
                                                                                {
                                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].EnumInfo[DataTypeEnumInfo].Text[DataTypeEnumInfoText].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].EnumInfo[DataTypeEnumInfo].Text[DataTypeEnumInfoText].Attributes.Name, TextAttributes.Name)] = TextAttributes.Value;
                                                                                }
                                                                                catch (Exception error) { }
                                                                            }
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].EnumInfo[DataTypeEnumInfo].Text[DataTypeEnumInfoText].Title = nodeElem.InnerText;
                                                                            DataTypeEnumInfoText++;
                                                                        }
                                                                        else
                                                                        {
                                                                            // Only Enum is kept as flat text. Text and Comment
                                                                            // build NameTypeS arrays, and any other child of
                                                                            // EnumInfo is ignored.
                                                                            if (nodeElem.Name.Equals("Enum"))
                                                                            {
                                                                                try
                                                                                {
                                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].EnumInfo[DataTypeEnumInfo].Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].EnumInfo[DataTypeEnumInfo].Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                                                }
                                                                                catch (Exception error) { }
                                                                            }
                                                                            else if (nodeElem.Name.Equals("Comment"))
                                                                            {
                                                                                // EnumInfo comments are collected in order with
                                                                                // their attributes.
                                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].EnumInfo[DataTypeEnumInfo].Comment[DataTypeEnumInfoComment] = new NameTypeS();
                                                                                foreach (XmlAttribute CommentAttributes in nodeElem.Attributes)
                                                                                {
                                                                                    try
                                                                                    {
                                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].EnumInfo[DataTypeEnumInfo].Comment[DataTypeEnumInfoComment].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].EnumInfo[DataTypeEnumInfo].Comment[DataTypeEnumInfoComment].Attributes.Name, CommentAttributes.Name)] = CommentAttributes.Value;
                                                                                    }
                                                                                    catch (Exception error) { }
                                                                                }
                                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.DataType[jjjj].EnumInfo[DataTypeEnumInfo].Comment[DataTypeEnumInfoComment].Title = nodeElem.InnerText;
                                                                                DataTypeEnumInfoComment++;
                                                                            }
                                                                        }
                                                                    }
                                                                    // The EnumInfo counter advances after the cursor has
                                                                    // returned to the EnumInfo element.
                                                                    DataTypeEnumInfo++;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (nodeElem.Name.Equals("Objects"))
                                                    {
                                                        // Object is sized by the raw child count of Objects,
                                                        // one ObjectTypeS per child.
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object = new ObjectTypeS[nodeElem.ChildNodes.Count];
                                                        for (int jjjj = 0; jjjj < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, jjjj++)
                                                        {
                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj] = new ObjectTypeS();
                                                            nodeElem = (XmlElement)nodeElem.ChildNodes.Item(jjjj);
                                                            // The object's children are tallied; Name and
                                                            // Comment get arrays from the tally.
                                                            foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                                            {
                                                                try
                                                                {
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Content.Name, ChildNodes.Name)]++;
                                                                }
                                                                catch (Exception error) { }
                                                            }
                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Name = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Content.Name, "Name")]];
                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Comment = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Content.Name, "Comment")]];
                                                            // The Name and Comment counters restart for each
                                                            // object.
                                                            for (int jjjjj = 0, Name = 0, Comment = 0; jjjjj < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, jjjjj++)
                                                            {
                                                                nodeElem = (XmlElement)nodeElem.ChildNodes.Item(jjjjj);
                                                                // Leaf children of the object go to its flat table
                                                                // by tag, Index included. Flags and Properties are
                                                                // excluded here and have no branch below, so they
                                                                // are not read.
                                                                if (!nodeElem.Name.Equals("Name") && !nodeElem.Name.Equals("Comment") && !nodeElem.Name.Equals("Info") && !nodeElem.Name.Equals("Flags") && !nodeElem.Name.Equals("Properties"))
                                                                {
                                                                    try
                                                                    {
                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                                    }
                                                                    catch (Exception error) { }
                                                                }
                                                                // Index attributes of the object go into its Index
                                                                // table, while the Index text was stored above.
                                                                if (nodeElem.Name.Equals("Index"))
                                                                {
                                                                    foreach (XmlAttribute IndexAttributes in nodeElem.Attributes)
                                                                    {
                                                                        try
                                                                        {
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Index.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Index.Attributes.Name, IndexAttributes.Name)] = IndexAttributes.Value;
                                                                        }
                                                                        catch (Exception error) { }
                                                                    }
                                                                }
                                                                else if (nodeElem.Name.Equals("Name"))
                                                                {
                                                                    // Object names are collected with their attributes,
                                                                    // in document order.
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Name[Name] = new NameTypeS();
                                                                    foreach (XmlAttribute NameAttributes in nodeElem.Attributes)
                                                                    {
                                                                        try
                                                                        {
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Name[Name].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Name[Name].Attributes.Name, NameAttributes.Name)] = NameAttributes.Value;
                                                                        }
                                                                        catch (Exception error) { }
                                                                    }
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Name[Name].Title = nodeElem.InnerText;
                                                                    Name++;
                                                                }
                                                                else if (nodeElem.Name.Equals("Comment"))
                                                                {
                                                                    // Object comments are collected the same way, in
                                                                    // their own array.
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Comment[Comment] = new NameTypeS();
                                                                    foreach (XmlAttribute CommentAttributes in nodeElem.Attributes)
                                                                    {
                                                                        try
                                                                        {
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Comment[Comment].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Comment[Comment].Attributes.Name, CommentAttributes.Name)] = CommentAttributes.Value;
                                                                        }
                                                                        catch (Exception error) { }
                                                                    }
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Comment[Comment].Title = nodeElem.InnerText;
                                                                    Comment++;
                                                                }
                                                                else if (nodeElem.Name.Equals("Info"))
                                                                {
                                                                    // The Info children are tallied; only SubItem gets
                                                                    // an array from the tally.
                                                                    foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                                                    {
                                                                        try
                                                                        {
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Info.Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Info.Content.Name, ChildNodes.Name)]++;
                                                                        }
                                                                        catch (Exception error) { }
                                                                    }
                                                                    // An Info with four SubItem children gets a SubItem
                                                                    // array of length 4.
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Info.SubItem = new ObjectInfoTypeS.SubItemS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Info.Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Info.Content.Name, "SubItem")]];
                                                                    // This loop walks the Info children. Non-SubItem
                                                                    // leaves go to Info's flat table, and SubItem
                                                                    // children become SubItemS entries.
                                                                    for (int jjjjjj = 0, InfoSubItem = 0; jjjjjj < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, jjjjjj++)
                                                                    {
                                                                        nodeElem = (XmlElement)nodeElem.ChildNodes.Item(jjjjjj);
                                                                        if (!nodeElem.Name.Equals("SubItem"))
                                                                        {
                                                                            try
                                                                            {
                                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Info.Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Info.Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                                            }
                                                                            catch (Exception error) { }
                                                                        }
                                                                        if (nodeElem.Name.Equals("SubItem"))
                                                                        {
                                                                            // Each SubItem of the Info gets a new SubItemS at
                                                                            // the position given by InfoSubItem.
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Info.SubItem[InfoSubItem] = new ObjectInfoTypeS.SubItemS();
                                                                            for (int kk = 0; kk < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, kk++)
                                                                            {
                                                                                nodeElem = (XmlElement)nodeElem.ChildNodes.Item(kk);
                                                                                // Non-Info children of the SubItem are stored by tag
                                                                                // in its flat table.
                                                                                if (!nodeElem.Name.Equals("Info"))
                                                                                {
                                                                                    try
                                                                                    {
                                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Info.SubItem[InfoSubItem].Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Info.SubItem[InfoSubItem].Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                                                    }
                                                                                    catch (Exception error) { }
                                                                                }
                                                                                if (nodeElem.Name.Equals("Info"))
                                                                                {
                                                                                    // The children of a nested Info are stored by tag in
                                                                                    // the SubItem's own Info table; a repeated tag keeps
                                                                                    // the later text.
                                                                                    for (int kkk = 0; kkk < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, kkk++)
                                                                                    {
                                                                                        nodeElem = (XmlElement)nodeElem.ChildNodes.Item(kkk);
                                                                                        try
                                                                                        {
                                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Info.SubItem[InfoSubItem].Info.Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.Dictionary.Object[jjjj].Info.SubItem[InfoSubItem].Info.Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                                                        }
                                                                                        catch (Exception error) { }
                                                                                    }
                                                                                }
                                                                            }
                                                                            // InfoSubItem advances once per SubItem, after the
                                                                            // cursor has returned to it.
                                                                            InfoSubItem++;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else if (nodeElem.Name.Equals("DiagFile"))
                                            {
                                                // Each DiagFile keeps only its text, one string per
                                                // element, in document order.
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagFile[ProfileDiagFile] = nodeElem.InnerText;
                                                ProfileDiagFile++;
                                            }
                                            else if (nodeElem.Name.Equals("DiagMessages"))
                                            {
                                                // DiagMessages children are tallied so that
                                                // DiagReset, DiagReaction, DiagType and DiagMessage
                                                // can each be sized.
                                                foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.Content.Name, ChildNodes.Name)]++;
                                                    }
                                                    catch (Exception error) { }
                                                }
                                                // A DiagMessages element with five DiagMessage
                                                // children and no DiagType gets arrays of length 5
                                                // and 0. These lines run outside a try.
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReset = new EnumInfoTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.Content.Name, "DiagReset")]];
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReaction = new EnumInfoTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.Content.Name, "DiagReaction")]];
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagType = new EnumInfoTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.Content.Name, "DiagType")]];
                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage = new DiagnosticsTypeS.DiagMessageS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.Content.Name, "DiagMessage")]];
                                                // Four counters fill the diagnostic arrays, each
                                                // advancing only for its own tag.
                                                for (int mm = 0, DiagReset = 0, DiagReaction = 0, DiagType = 0, DiagMessage = 0; mm < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, mm++)
                                                {
                                                    nodeElem = (XmlElement)nodeElem.ChildNodes.Item(mm);
                                                    if (nodeElem.Name.Equals("DiagReset"))
                                                    {
                                                        // Each DiagReset is an EnumInfoTypeS, holding Text
                                                        // and Comment arrays sized from its tally and a
                                                        // single Enum value in the flat table.
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReset[DiagReset] = new EnumInfoTypeS();
                                                        foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                                        {
                                                            try
                                                            {
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReset[DiagReset].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReset[DiagReset].Content.Name, ChildNodes.Name)]++;
                                                            }
                                                            catch (Exception error) { }
                                                        }
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReset[DiagReset].Text = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReset[DiagReset].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReset[DiagReset].Content.Name, "Text")]];
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReset[DiagReset].Comment = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReset[DiagReset].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReset[DiagReset].Content.Name, "Comment")]];
                                                        // The Text and Comment counters restart for every
                                                        // DiagReset.
                                                        for (int jjj = 0, Text = 0, Comment = 0; jjj < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, jjj++)
                                                        {
                                                            nodeElem = (XmlElement)nodeElem.ChildNodes.Item(jjj);
                                                            if (nodeElem.Name.Equals("Text"))
                                                            {
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReset[DiagReset].Text[Text] = new NameTypeS();
                                                                foreach (XmlAttribute TextAttributes in nodeElem.Attributes)
                                                                {
                                                                    try
                                                                    {
                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReset[DiagReset].Text[Text].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReset[DiagReset].Text[Text].Attributes.Name, TextAttributes.Name)] = TextAttributes.Value;
                                                                    }
                                                                    catch (Exception error) { }
                                                                }
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReset[DiagReset].Text[Text].Title = nodeElem.InnerText;
                                                                Text++;
                                                            }
                                                            else
                                                            {
                                                                // Only Enum is stored as flat text here; Text and
                                                                // Comment build arrays, and other children are
                                                                // ignored.
                                                                if (nodeElem.Name.Equals("Enum"))
                                                                {
                                                                    try
                                                                    {
                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReset[DiagReset].Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReset[DiagReset].Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                                    }
                                                                    catch (Exception error) { }
                                                                }
                                                                else if (nodeElem.Name.Equals("Comment"))
                                                                {
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReset[DiagReset].Comment[Comment] = new NameTypeS();
                                                                    foreach (XmlAttribute CommentAttributes in nodeElem.Attributes)
                                                                    {
                                                                        try
                                                                        {
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReset[DiagReset].Comment[Comment].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReset[DiagReset].Comment[Comment].Attributes.Name, CommentAttributes.Name)] = CommentAttributes.Value;
                                                                        }
                                                                        catch (Exception error) { }
                                                                    }
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReset[DiagReset].Comment[Comment].Title = nodeElem.InnerText;
                                                                    Comment++;
                                                                }
                                                            }
                                                        }
                                                        // DiagReset advances after its children have been
                                                        // read.
                                                        DiagReset++;
                                                    }
                                                    else if (nodeElem.Name.Equals("DiagReaction"))
                                                    {
                                                        // DiagReaction entries are handled in the same way,
                                                        // into their own array at the DiagReaction counter.
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReaction[DiagReaction] = new EnumInfoTypeS();
                                                        foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                                        {
                                                            try
                                                            {
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReaction[DiagReaction].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReaction[DiagReaction].Content.Name, ChildNodes.Name)]++;
                                                            }
                                                            catch (Exception error) { }
                                                        }
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReaction[DiagReaction].Text = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReaction[DiagReaction].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReaction[DiagReaction].Content.Name, "Text")]];
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReaction[DiagReaction].Comment = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReaction[DiagReaction].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReaction[DiagReaction].Content.Name, "Comment")]];
                                                        // The DiagReaction child walk restarts its Text and
                                                        // Comment counters at 0.
                                                        for (int jjj = 0, Text = 0, Comment = 0; jjj < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, jjj++)
                                                        {
                                                            nodeElem = (XmlElement)nodeElem.ChildNodes.Item(jjj);
                                                            if (nodeElem.Name.Equals("Text"))
                                                            {
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReaction[DiagReaction].Text[Text] = new NameTypeS();
                                                                foreach (XmlAttribute TextAttributes in nodeElem.Attributes)
                                                                {
                                                                    try
                                                                    {
                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReaction[DiagReaction].Text[Text].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReaction[DiagReaction].Text[Text].Attributes.Name, TextAttributes.Name)] = TextAttributes.Value;
                                                                    }
                                                                    catch (Exception error) { }
                                                                }
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReaction[DiagReaction].Text[Text].Title = nodeElem.InnerText;
                                                                Text++;
                                                            }
                                                            else
                                                            {
                                                                // For a DiagReaction, Enum text is stored and
                                                                // Comment is collected, while other children are
                                                                // skipped.
                                                                if (nodeElem.Name.Equals("Enum"))
                                                                {
                                                                    try
                                                                    {
                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReaction[DiagReaction].Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReaction[DiagReaction].Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                                    }
                                                                    catch (Exception error) { }
                                                                }
                                                                else if (nodeElem.Name.Equals("Comment"))
                                                                {
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReaction[DiagReaction].Comment[Comment] = new NameTypeS();
                                                                    foreach (XmlAttribute CommentAttributes in nodeElem.Attributes)
                                                                    {
                                                                        try
                                                                        {
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReaction[DiagReaction].Comment[Comment].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReaction[DiagReaction].Comment[Comment].Attributes.Name, CommentAttributes.Name)] = CommentAttributes.Value;
                                                                        }
                                                                        catch (Exception error) { }
                                                                    }
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagReaction[DiagReaction].Comment[Comment].Title = nodeElem.InnerText;
                                                                    Comment++;
                                                                }
                                                            }
                                                        }
                                                        // DiagReaction advances once per element.
                                                        DiagReaction++;
                                                    }
                                                    else if (nodeElem.Name.Equals("DiagType"))
                                                    {
                                                        // DiagType entries use the same EnumInfoTypeS
                                                        // layout, in the DiagType array.
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagType[DiagType] = new EnumInfoTypeS();
                                                        foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                                        {
                                                            try
                                                            {
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagType[DiagType].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagType[DiagType].Content.Name, ChildNodes.Name)]++;
                                                            }
                                                            catch (Exception error) { }
                                                        }
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagType[DiagType].Text = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagType[DiagType].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagType[DiagType].Content.Name, "Text")]];
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagType[DiagType].Comment = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagType[DiagType].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagType[DiagType].Content.Name, "Comment")]];
                                                        // The DiagType child walk uses fresh Text and
                                                        // Comment counters.
                                                        for (int jjj = 0, Text = 0, Comment = 0; jjj < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, jjj++)
                                                        {
                                                            nodeElem = (XmlElement)nodeElem.ChildNodes.Item(jjj);
                                                            if (nodeElem.Name.Equals("Text"))
                                                            {
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagType[DiagType].Text[Text] = new NameTypeS();
                                                                foreach (XmlAttribute TextAttributes in nodeElem.Attributes)
                                                                {
                                                                    try
                                                                    {
                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagType[DiagType].Text[Text].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagType[DiagType].Text[Text].Attributes.Name, TextAttributes.Name)] = TextAttributes.Value;
                                                                    }
                                                                    catch (Exception error) { }
                                                                }
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagType[DiagType].Text[Text].Title = nodeElem.InnerText;
                                                                Text++;
                                                            }
                                                            else
                                                            {
                                                                // For a DiagType, Enum text goes to the flat table
                                                                // and Comment builds the array.
                                                                if (nodeElem.Name.Equals("Enum"))
                                                                {
                                                                    try
                                                                    {
                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagType[DiagType].Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagType[DiagType].Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                                    }
                                                                    catch (Exception error) { }
                                                                }
                                                                else if (nodeElem.Name.Equals("Comment"))
                                                                {
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagType[DiagType].Comment[Comment] = new NameTypeS();
                                                                    foreach (XmlAttribute CommentAttributes in nodeElem.Attributes)
                                                                    {
                                                                        try
                                                                        {
                                                                            selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagType[DiagType].Comment[Comment].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagType[DiagType].Comment[Comment].Attributes.Name, CommentAttributes.Name)] = CommentAttributes.Value;
                                                                        }
                                                                        catch (Exception error) { }
                                                                    }
                                                                    selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagType[DiagType].Comment[Comment].Title = nodeElem.InnerText;
                                                                    Comment++;
                                                                }
                                                            }
                                                        }
                                                        // DiagType advances once per element.
                                                        DiagType++;
                                                    }
                                                    else if (nodeElem.Name.Equals("DiagMessage"))
                                                    {
                                                        // Each DiagMessage gets six NameTypeS or
                                                        // CauseRemedyS arrays, sized from a tally of its
                                                        // children.
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage] = new DiagnosticsTypeS.DiagMessageS();
                                                        foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                                        {
                                                            try
                                                            {
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Content.Name, ChildNodes.Name)]++;
                                                            }
                                                            catch (Exception error) { }
                                                        }
                                                        // A message with two MessageText children and one
                                                        // Hint gets arrays of length 2 and 1. These lines
                                                        // run outside a try.
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].MessageText = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Content.Name, "MessageText")]];
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Description = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Content.Name, "Description")]];
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].CauseRemedy = new DiagnosticsTypeS.DiagMessageS.CauseRemedyS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Content.Name, "CauseRemedy")]];
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Info = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Content.Name, "Info")]];
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Hint = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Content.Name, "Hint")]];
                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].URL = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Content.Name, "URL")]];
                                                        // Six counters fill the message's arrays, and each
                                                        // one restarts for every DiagMessage.
                                                        for (int jjj = 0, MessageText = 0, Description = 0, CauseRemedy = 0, Info = 0, Hint = 0, URL = 0; jjj < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, jjj++)
                                                        {
                                                            nodeElem = (XmlElement)nodeElem.ChildNodes.Item(jjj);
                                                            if (nodeElem.Name.Equals("MessageText"))
                                                            {
                                                                // Message texts keep their attributes and text as
                                                                // Title, in document order.
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].MessageText[MessageText] = new NameTypeS();
                                                                foreach (XmlAttribute MessageTextAttributes in nodeElem.Attributes)
                                                                {
                                                                    try
                                                                    {
                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].MessageText[MessageText].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].MessageText[MessageText].Attributes.Name, MessageTextAttributes.Name)] = MessageTextAttributes.Value;
                                                                    }
                                                                    catch (Exception error) { }
                                                                }
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].MessageText[MessageText].Title = nodeElem.InnerText;
                                                                MessageText++;
                                                            }
                                                            else if (nodeElem.Name.Equals("Description"))
                                                            {
                                                                // Descriptions are collected the same way, in their
                                                                // own array.
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Description[Description] = new NameTypeS();
                                                                foreach (XmlAttribute DescriptionAttributes in nodeElem.Attributes)
                                                                {
                                                                    try
                                                                    {
                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Description[Description].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Description[Description].Attributes.Name, DescriptionAttributes.Name)] = DescriptionAttributes.Value;
                                                                    }
                                                                    catch (Exception error) { }
                                                                }
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Description[Description].Title = nodeElem.InnerText;
                                                                Description++;
                                                            }
                                                            else if (nodeElem.Name.Equals("Flags"))
                                                            {
                                                                // Each Flags child of the message is stored by tag
                                                                // in the message's Flags table, and a repeated tag
                                                                // keeps the later text.
                                                                for (int kkk = 0; kkk < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, kkk++)
                                                                {
                                                                    nodeElem = (XmlElement)nodeElem.ChildNodes.Item(kkk);
                                                                    try
                                                                    {
                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Flags.Content.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Flags.Content.Name, nodeElem.Name)] = nodeElem.InnerText;
                                                                    }
                                                                    catch (Exception error) { }
                                                                }
                                                            }
                                                            else if (nodeElem.Name.Equals("CauseRemedy"))
                                                            {
                                                                // Each CauseRemedy has its own attributes and Cause
                                                                // and Remedy arrays, sized from a tally of its
                                                                // children.
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].CauseRemedy[CauseRemedy] = new DiagnosticsTypeS.DiagMessageS.CauseRemedyS();
                                                                foreach (XmlAttribute CauseRemedyAttributes in nodeElem.Attributes)
                                                                {
                                                                    try
                                                                    {
                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].CauseRemedy[CauseRemedy].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].CauseRemedy[CauseRemedy].Attributes.Name, CauseRemedyAttributes.Name)] = CauseRemedyAttributes.Value;
                                                                    }
                                                                    catch (Exception error) { }
                                                                }
                                                                foreach (XmlElement ChildNodes in nodeElem.ChildNodes)
                                                                {
                                                                    try
                                                                    {
                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].CauseRemedy[CauseRemedy].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].CauseRemedy[CauseRemedy].Content.Name, ChildNodes.Name)]++;
                                                                    }
                                                                    catch (Exception error) { }
                                                                }
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].CauseRemedy[CauseRemedy].Cause = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].CauseRemedy[CauseRemedy].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].CauseRemedy[CauseRemedy].Content.Name, "Cause")]];
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].CauseRemedy[CauseRemedy].Remedy = new NameTypeS[selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].CauseRemedy[CauseRemedy].Content.Count[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].CauseRemedy[CauseRemedy].Content.Name, "Remedy")]];
                                                                // The Cause and Remedy counters restart for each
                                                                // CauseRemedy.
                                                                for (int kk = 0, CauseRemedyCause = 0, CauseRemedyRemedy = 0; kk < nodeElem.ChildNodes.Count; nodeElem = (XmlElement)nodeElem.ParentNode, kk++)
                                                                {
                                                                    nodeElem = (XmlElement)nodeElem.ChildNodes.Item(kk);
                                                                    if (nodeElem.Name.Equals("Cause"))
                                                                    {
                                                                        // Causes are kept as NameTypeS entries with
                                                                        // attributes and text.
                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].CauseRemedy[CauseRemedy].Cause[CauseRemedyCause] = new NameTypeS();
                                                                        foreach (XmlAttribute CauseAttributes in nodeElem.Attributes)
                                                                        {
                                                                            try
                                                                            {
                                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].CauseRemedy[CauseRemedy].Cause[CauseRemedyCause].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].CauseRemedy[CauseRemedy].Cause[CauseRemedyCause].Attributes.Name, CauseAttributes.Name)] = CauseAttributes.Value;
                                                                            }
                                                                            catch (Exception error) { }
                                                                        }
                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].CauseRemedy[CauseRemedy].Cause[CauseRemedyCause].Title = nodeElem.InnerText;
                                                                        CauseRemedyCause++;
                                                                    }
                                                                    else if (nodeElem.Name.Equals("Remedy"))
                                                                    {
                                                                        // Remedies are kept in their own array in the same
                                                                        // form.
                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].CauseRemedy[CauseRemedy].Remedy[CauseRemedyRemedy] = new NameTypeS();
                                                                        foreach (XmlAttribute RemedyAttributes in nodeElem.Attributes)
                                                                        {
                                                                            try
                                                                            {
                                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].CauseRemedy[CauseRemedy].Remedy[CauseRemedyRemedy].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].CauseRemedy[CauseRemedy].Remedy[CauseRemedyRemedy].Attributes.Name, RemedyAttributes.Name)] = RemedyAttributes.Value;
                                                                            }
                                                                            catch (Exception error) { }
                                                                        }
                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].CauseRemedy[CauseRemedy].Remedy[CauseRemedyRemedy].Title = nodeElem.InnerText;
                                                                        CauseRemedyRemedy++;
                                                                    }
                                                                }
                                                                // CauseRemedy advances after the cursor has returned
                                                                // to the CauseRemedy element.
                                                                CauseRemedy++;
                                                            }
                                                            else if (nodeElem.Name.Equals("Info"))
                                                            {
                                                                // Info entries of a message are collected with their
                                                                // attributes and text.
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Info[Info] = new NameTypeS();
                                                                foreach (XmlAttribute InfoAttributes in nodeElem.Attributes)
                                                                {
                                                                    try
                                                                    {
                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Info[Info].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Info[Info].Attributes.Name, InfoAttributes.Name)] = InfoAttributes.Value;
                                                                    }
                                                                    catch (Exception error) { }
                                                                }
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Info[Info].Title = nodeElem.InnerText;
                                                                Info++;
                                                            }
                                                            else if (nodeElem.Name.Equals("Hint"))
                                                            {
                                                                // Hint entries are collected the same way.
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Hint[Hint] = new NameTypeS();
                                                                foreach (XmlAttribute HintAttributes in nodeElem.Attributes)
                                                                {
                                                                    try
                                                                    {
                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Hint[Hint].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Hint[Hint].Attributes.Name, HintAttributes.Name)] = HintAttributes.Value;
                                                                    }
                                                                    catch (Exception error) { }
                                                                }
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].Hint[Hint].Title = nodeElem.InnerText;
                                                                Hint++;
                                                            }
                                                            else if (nodeElem.Name.Equals("URL"))
                                                            {
                                                                // URL entries keep the link text as Title,
                                                                // unchanged.
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].URL[URL] = new NameTypeS();
                                                                foreach (XmlAttribute URLAttributes in nodeElem.Attributes)
                                                                {
                                                                    try
                                                                    {
                                                                        selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].URL[URL].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].URL[URL].Attributes.Name, URLAttributes.Name)] = URLAttributes.Value;
                                                                    }
                                                                    catch (Exception error) { }
                                                                }
                                                                selNode.ESI.EtherCATModule.Modules.Module[jj].Profile.DiagMessages.DiagMessage[DiagMessage].URL[URL].Title = nodeElem.InnerText;
                                                                URL++;
                                                            }
                                                        }
                                                        // DiagMessage advances once per message, after its
                                                        // children have been read.
                                                        DiagMessage++;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The method reaches this point whenever the walk ends without an escaping exception,
            // including when the root element was not EtherCATModule.
            return true;
        }
    }
}
