/*
 * Serialises the ENI configuration model held by a NIC node into an EtherCATConfig XML document,
 * then saves it wherever the user picks. Each level of the model carries a Content object made of
 * parallel Name, Count and Value arrays. The writer walks Name in order, repeats each name by its
 * count or once per value, and chooses a branch by the tag it has just created. Repeated
 * sub-objects such as Slave, InitCmd, Pdo, Entry or Frame are read with the occurrence number of
 * their name, so those arrays must be at least as long as the counts that reach them. A single
 * cursor element moves down into each new parent and back up through ParentNode after it, and the
 * save dialog opens only once the whole tree has been built.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace EtherCATClassLibrary
{
    partial class Xml
    {
        /// <summary>
        /// Builds the whole configuration document from selNode's stored ENI model and then asks
        /// the user where to save it. The model's names drive which elements appear and in what
        /// order.
        /// </summary>
        public void exportENI(EtherCATNode_NIC selNode)
        {
            // Every node below is created through this one document, because the XML DOM refuses
            // to append a node that belongs to a different XmlDocument. Nothing reaches disk until
            // Save at the very end.
            XmlDocument Doc = new XmlDocument();
            // The null standalone argument leaves the standalone attribute out of the declaration.
            // The UTF-8 encoding named here is the one Doc.Save uses when it writes to a file
            // path.
            XmlDeclaration Dec = Doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            Doc.AppendChild(Dec);
            // EtherCATConfig becomes the document element. It is appended after the declaration,
            // so the declaration stays the first node of the saved text.
            XmlElement ele = Doc.CreateElement("EtherCATConfig");
            Doc.AppendChild(ele);
            // The xsi prefix is bound to the XML Schema instance namespace so that the schema
            // location attribute is recognised by validators.
            XmlAttribute att = Doc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
            // Only the schema file name is written. The exporter itself neither loads that schema
            // nor validates the document against it.
            att.Value = "EtherCATConfig.xsd";
            // SetAttributeNode is used because this attribute carries its own prefix and
            // namespace, which the plain name-and-value form of SetAttribute would not give it.
            ele.SetAttributeNode(att);
            // Attributes appear in the order they are set, so Version follows the schema location
            // in the saved element.
            ele.SetAttribute("Version", "1.3");

            // Config is the only child of the root element, and everything the model describes is
            // placed beneath it.
            XmlElement ele2 = Doc.CreateElement("Config");
            ele.AppendChild(ele2);
            // From here on, ele is Config at the start and end of every top-level occurrence. The
            // final step up inside the j loop returns the cursor to this element.
            ele = ele2;
            // Each Content holds parallel arrays: Name[i] is an element name and Count[i] is how
            // many times it repeats, so Name and Count must stay the same length and in schema
            // order.
            for (int i = 0; i < selNode.ENI.EtherCATConfig.Content.Count.Length; i++)
            {
                // j is the occurrence number of the current top-level name, and Slave[j],
                // Cyclic[j] and ProcessImage[j] are read with it. For example, Count[i] = 3 for
                // "Slave" writes three Slave elements from Slave[0], Slave[1] and Slave[2].
                for (int j = 0; j < selNode.ENI.EtherCATConfig.Content.Count[i]; j++)
                {

                    // The tag is Name[i] for every repeat, and the branch chain below compares it
                    // exactly and case-sensitively. A top-level name other than Master, Slave,
                    // Cyclic or ProcessImage matches no branch and ends up as an element with no
                    // children and no text.
                    ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Content.Name[i]);
                    // The element is attached to its parent before it is filled. Children added
                    // later through the cursor still end up in the document, because this element
                    // is already part of the tree.
                    ele.AppendChild(ele2);
                    // ele is a cursor into the tree. Every step down into a child must be matched
                    // by one step back up through ParentNode, or the elements that follow end up
                    // nested in the wrong parent.
                    ele = ele2;

                    //Master
                    if (ele.Name.Equals("Master")) //Master
                    {
                        // The Master branch never reads j. If the top-level counts ask for Master
                        // more than once, every copy is written from the same Master data. The
                        // loop is bounded by Count.Length, so Name needs at least that many
                        // entries.
                        for (int ii = 0; ii < selNode.ENI.EtherCATConfig.Master.Content.Count.Length; ii++)
                        {
                            // Master children with a zero count are skipped entirely. Otherwise
                            // each name is written once.
                            if (selNode.ENI.EtherCATConfig.Master.Content.Count[ii] > 0)
                            {
                                // Count is only compared with zero, so a count of 3 still yields a
                                // single element. Master child names other than Info,
                                // MailboxStates, EoE and InitCmds fall through every branch and
                                // are written empty.
                                ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Master.Content.Name[ii]);
                                ele.AppendChild(ele2);
                                ele = ele2;
                                if (ele.Name.Equals("Info")) //Master info
                                {
                                    // Info children are bounded by the Value array, so Name must
                                    // have at least as many entries as Value. No count is
                                    // consulted, which means every stored value becomes an
                                    // element, blank ones included.
                                    for (int iii = 0; iii < selNode.ENI.EtherCATConfig.Master.Info.Content.Value.Length; iii++)
                                    {
                                        ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Master.Info.Content.Name[iii]);
                                        ele.AppendChild(ele2);
                                        // The cursor moves into the field so that, in the Name
                                        // case, the CDATA section is appended to the field and not
                                        // to Info.
                                        ele = ele2;
                                        if (ele.Name.Equals("Name"))
                                        {
                                            // The master name is written as CDATA so that
                                            // characters such as < or & survive without escaping.
                                            XmlCDataSection txt1 = Doc.CreateCDataSection(selNode.ENI.EtherCATConfig.Master.Info.Content.Value[iii]);
                                            ele.AppendChild(txt1); //master_name			
                                        }
                                        else
                                        {
                                            // ele2 and ele refer to the same element here, so this
                                            // sets the field's own text. InnerText escapes markup
                                            // characters as entities instead of wrapping them in
                                            // CDATA.
                                            ele2.InnerText = selNode.ENI.EtherCATConfig.Master.Info.Content.Value[iii];
                                        }
                                        // This step back up pairs with the descent into the Info
                                        // child.
                                        ele = ele.ParentNode as XmlElement;
                                    }
                                }
                                else if (ele.Name.Equals("MailboxStates")) //MailboxState
                                {
                                    // MailboxStates children are bounded by Value.Length. Each is
                                    // written once, in stored order, as a leaf holding its value.
                                    for (int iii = 0; iii < selNode.ENI.EtherCATConfig.Master.MailboxStates.Content.Value.Length; iii++)
                                    {
                                        ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Master.MailboxStates.Content.Name[iii]);
                                        ele.AppendChild(ele2);
                                        // These children are leaves, so the cursor stays on
                                        // MailboxStates and needs no step back up.
                                        ele2.InnerText = selNode.ENI.EtherCATConfig.Master.MailboxStates.Content.Value[iii];
                                    }
                                }
                                else if (ele.Name.Equals("EoE")) //EoE
                                {
                                    // These are the master-level EoE settings, written as plain
                                    // leaves, one per stored value. They are separate from the
                                    // slave mailbox EoE, which is handled further down from the
                                    // slave's own data.
                                    for (int iii = 0; iii < selNode.ENI.EtherCATConfig.Master.EoE.Content.Value.Length; iii++)
                                    {
                                        ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Master.EoE.Content.Name[iii]);
                                        ele.AppendChild(ele2);
                                        ele2.InnerText = selNode.ENI.EtherCATConfig.Master.EoE.Content.Value[iii];
                                    }
                                }
                                else if (ele.Name.Equals("InitCmds")) //InitCmds
                                {
                                    // One InitCmd element is written per entry in the master
                                    // InitCmd array, and each entry supplies its own content list.
                                    for (int iii = 0; iii < selNode.ENI.EtherCATConfig.Master.InitCmd.Length; iii++)
                                    {
                                        // The InitCmd tag is fixed rather than read from a Content
                                        // name. InitCmds therefore gets exactly one child per
                                        // array entry, and an empty array leaves InitCmds with no
                                        // children.
                                        ele2 = Doc.CreateElement("InitCmd");
                                        ele.AppendChild(ele2);
                                        ele = ele2;
                                        // Each command carries its own Content, so different
                                        // commands may list different children. A zero or negative
                                        // count for a name writes nothing for that name.
                                        for (int iiii = 0; iiii < selNode.ENI.EtherCATConfig.Master.InitCmd[iii].Content.Count.Length; iiii++)
                                        {
                                            if (selNode.ENI.EtherCATConfig.Master.InitCmd[iii].Content.Count[iiii] > 0)
                                            {
                                                // iiiii is the repeat number of Name[iiii], and only
                                                // the Transition case reads it. Other repeated names
                                                // write the same Value[iiii] each time. For example,
                                                // Count = 2 on Transition writes Transition[0]
                                                // followed by Transition[1].
                                                for (int iiiii = 0; iiiii < selNode.ENI.EtherCATConfig.Master.InitCmd[iii].Content.Count[iiii]; iiiii++)
                                                {
                                                    // The cursor moves into the child so that the
                                                    // Comment and Validate cases attach their content to
                                                    // the child itself.
                                                    ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Master.InitCmd[iii].Content.Name[iiii]);
                                                    ele.AppendChild(ele2);
                                                    ele = ele2;
                                                    if (ele.Name.Equals("Transition"))
                                                    {
                                                        // Transition repeats, and each copy takes the value
                                                        // at its own index from the Transition array.
                                                        ele.InnerText = selNode.ENI.EtherCATConfig.Master.InitCmd[iii].Transition[iiiii];
                                                    }
                                                    else if (ele.Name.Equals("Comment"))
                                                    {
                                                        // Comments are written as CDATA so that free text is
                                                        // kept verbatim.
                                                        XmlCDataSection txt1 = Doc.CreateCDataSection(selNode.ENI.EtherCATConfig.Master.InitCmd[iii].Content.Value[iiii]);
                                                        ele.AppendChild(txt1);
                                                    }
                                                    else if (ele.Name.Equals("Validate"))
                                                    {
                                                        // Validate children are bounded by Count.Length, but
                                                        // each is written at most once: a count of 2 still
                                                        // produces one element. The slave and identify
                                                        // command Validate blocks further down repeat by
                                                        // count instead.
                                                        for (int iiiiii = 0; iiiiii < selNode.ENI.EtherCATConfig.Master.InitCmd[iii].Validate.Content.Count.Length; iiiiii++)
                                                        {
                                                            // Validate children with a zero count are omitted.
                                                            if (selNode.ENI.EtherCATConfig.Master.InitCmd[iii].Validate.Content.Count[iiiiii] > 0)
                                                            {
                                                                ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Master.InitCmd[iii].Validate.Content.Name[iiiiii]);
                                                                ele.AppendChild(ele2);
                                                                // The text is taken from the same position as the
                                                                // name in the Validate content arrays.
                                                                ele2.InnerText = selNode.ENI.EtherCATConfig.Master.InitCmd[iii].Validate.Content.Value[iiiiii];
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Names other than Transition, Comment and Validate
                                                        // take their single stored value as escaped text.
                                                        ele.InnerText = selNode.ENI.EtherCATConfig.Master.InitCmd[iii].Content.Value[iiii];
                                                    }
                                                    // This step back up pairs with the descent into the
                                                    // InitCmd child.
                                                    ele = ele.ParentNode as XmlElement;
                                                }
                                            }
                                        }
                                        // This step back up pairs with the descent into InitCmd.
                                        ele = ele.ParentNode as XmlElement;
                                    }
                                }
                                // This step back up pairs with the descent into the master child
                                // named by Name[ii].
                                ele = ele.ParentNode as XmlElement;
                            }
                        }
                    }

                    //Slave
                    else if (ele.Name.Equals("Slave")) //Slave
                    {
                        // A slave's children repeat by their own counts, and jj is the occurrence
                        // number for names such as PreviousPort, which are read as
                        // PreviousPort[jj].
                        for (int ii = 0; ii < selNode.ENI.EtherCATConfig.Slave[j].Content.Count.Length; ii++)
                        {
                            // This is the only place in the Slave branch where repeats of one name
                            // are told apart. Every other slave child that a count repeats is
                            // written again from identical data.
                            for (int jj = 0; jj < selNode.ENI.EtherCATConfig.Slave[j].Content.Count[ii]; jj++)
                            {
                                // The same Name[ii] is used for every repeat. Slave child names
                                // other than Info, ProcessData, Mailbox, InitCmds, PreviousPort,
                                // HotConnect and DC fall through and are written empty.
                                ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].Content.Name[ii]);
                                ele.AppendChild(ele2);
                                ele = ele2;

                                //Info
                                if (ele.Name.Equals("Info")) ///Info
                                {
                                    // Info fields are bounded by Count.Length. A nonzero count
                                    // writes the field once, not Count copies of it.
                                    for (int iii = 0; iii < selNode.ENI.EtherCATConfig.Slave[j].Info.Content.Count.Length; iii++)
                                    {
                                        // Info fields with a zero count are not written.
                                        if (selNode.ENI.EtherCATConfig.Slave[j].Info.Content.Count[iii] != 0)
                                        {
                                            ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].Info.Content.Name[iii]);
                                            ele.AppendChild(ele2);
                                            ele = ele2;
                                            if (ele.Name.Equals("Name"))
                                            {
                                                // Slave names are written as CDATA, the same as the
                                                // master name.
                                                XmlCDataSection txt1 = Doc.CreateCDataSection(selNode.ENI.EtherCATConfig.Slave[j].Info.Content.Value[iii]);
                                                ele.AppendChild(txt1);
                                            }
                                            else
                                            {
                                                // Info fields other than Name are written as escaped
                                                // text rather than as CDATA.
                                                ele.InnerText = selNode.ENI.EtherCATConfig.Slave[j].Info.Content.Value[iii];
                                            }
                                            // This step up sits inside the count check, which
                                            // pairs it with the descent above. A skipped field
                                            // therefore moves the cursor neither down nor up, and
                                            // it stays on Info.
                                            ele = ele.ParentNode as XmlElement;
                                        }
                                    }

                                }

                                //ProcessData
                                else if (ele.Name.Equals("ProcessData")) //ProcessData
                                {
                                    // ProcessData children repeat by their counts. Unlike Info, a
                                    // count of 3 here writes three elements.
                                    for (int iii = 0; iii < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Content.Count.Length; iii++)
                                    {
                                        // iiii is the occurrence number within ProcessData, and
                                        // the RxPdo and TxPdo branches use it to choose
                                        // RxPdo[iiii] and TxPdo[iiii].
                                        for (int iiii = 0; iiii < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Content.Count[iii]; iiii++)
                                        {

                                            // Every repeat gets the same tag. Names other than
                                            // Send, Recv, Sm0 to Sm3, RxPdo and TxPdo match no
                                            // branch and stay empty.
                                            ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Content.Name[iii]);
                                            ele.AppendChild(ele2);
                                            ele = ele2;

                                            //ProcessData.Send
                                            if (ele.Name.Equals("Send")) //Send
                                            {
                                                // Send has no repeat counts: one leaf is written per
                                                // stored value, and the name is read at the same
                                                // index. Name therefore needs at least Value.Length
                                                // entries.
                                                for (int iiiiii = 0; iiiiii < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Send.Content.Value.Length; iiiiii++)
                                                {
                                                    ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Send.Content.Name[iiiiii]);
                                                    ele.AppendChild(ele2);
                                                    ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Send.Content.Value[iiiiii];
                                                }
                                            }

                                            //ProcessData.Recv
                                            else if (ele.Name.Equals("Recv")) //Recv
                                            {
                                                // Recv is built the same way as Send: leaves bounded
                                                // by Value.Length, with the cursor left on the Recv
                                                // element.
                                                for (int iiiiiii = 0; iiiiiii < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Recv.Content.Value.Length; iiiiiii++)
                                                {
                                                    ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Recv.Content.Name[iiiiiii]);
                                                    ele.AppendChild(ele2);
                                                    ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Recv.Content.Value[iiiiiii];
                                                }
                                            }

                                            //ProcessData.Sm0
                                            else if (ele.Name.Equals("Sm0")) //Sm0
                                            {
                                                // The four branches Sm0 to Sm3 share one shape. Each
                                                // is bounded by Count.Length, repeats each name by
                                                // its count and writes only leaves, so the cursor
                                                // stays on the SmN element throughout.
                                                for (int iiiiiiii = 0; iiiiiiii < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Sm0.Content.Count.Length; iiiiiiii++)
                                                {
                                                    // Pdo repeats Count times and each copy takes its
                                                    // value from Pdo[k], the occurrence number. Any
                                                    // other name repeats the single value stored at its
                                                    // own Content position.
                                                    for (int iiiiiiiii = 0; iiiiiiiii < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Sm0.Content.Count[iiiiiiii]; iiiiiiiii++)
                                                    {
                                                        // For Count = 2 on Pdo, the text of Pdo[0] and then
                                                        // of Pdo[1] is written. The Pdo array must hold at
                                                        // least as many entries as that count.
                                                        ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Sm0.Content.Name[iiiiiiii]);
                                                        ele.AppendChild(ele2);
                                                        if (ele2.Name.Equals("Pdo"))
                                                        {
                                                            // Convert.ToString turns the stored Pdo value into
                                                            // text, whatever its numeric type.
                                                            ele2.InnerText = Convert.ToString(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Sm0.Pdo[iiiiiiiii]);
                                                        }
                                                        else
                                                        {
                                                            // Children other than Pdo repeat the value stored at
                                                            // the name's position, so a count of 2 writes the
                                                            // same text twice.
                                                            ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Sm0.Content.Value[iiiiiiii];
                                                        }

                                                    }
                                                }
                                            }

                                            //ProcessData.Sm1
                                            else if (ele.Name.Equals("Sm1")) //Sm1
                                            {
                                                // Sm1 repeats the Sm0 logic against its own Content
                                                // and Pdo arrays. Editing one of these four blocks
                                                // does not change the others.
                                                for (int iiiiiiiii = 0; iiiiiiiii < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Sm1.Content.Count.Length; iiiiiiiii++)
                                                {
                                                    for (int iiiiiiiiii = 0; iiiiiiiiii < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Sm1.Content.Count[iiiiiiiii]; iiiiiiiiii++)
                                                    {
                                                        ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Sm1.Content.Name[iiiiiiiii]);
                                                        ele.AppendChild(ele2);
                                                        // The Pdo test is made on ele2 because the cursor is
                                                        // not moved into the child in these blocks.
                                                        if (ele2.Name.Equals("Pdo"))
                                                            ele2.InnerText = Convert.ToString(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Sm1.Pdo[iiiiiiiiii]);
                                                        else
                                                            ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Sm1.Content.Value[iiiiiiiii];
                                                    }
                                                }
                                            }

                                            //ProcessData.Sm2
                                            else if (ele.Name.Equals("Sm2")) //Sm2
                                            {
                                                // Sm2 follows the same pattern, reading its own Pdo
                                                // array at the repeat number.
                                                for (int iiiiiiiiiii = 0; iiiiiiiiiii < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Sm2.Content.Count.Length; iiiiiiiiiii++)
                                                {
                                                    for (int iiiiiiiiiiii = 0; iiiiiiiiiiii < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Sm2.Content.Count[iiiiiiiiiii]; iiiiiiiiiiii++)
                                                    {
                                                        ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Sm2.Content.Name[iiiiiiiiiii]);
                                                        ele.AppendChild(ele2);
                                                        if (ele2.Name.Equals("Pdo"))
                                                            ele2.InnerText = Convert.ToString(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Sm2.Pdo[iiiiiiiiiiii]);
                                                        else
                                                            ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Sm2.Content.Value[iiiiiiiiiii];
                                                    }
                                                }
                                            }

                                            //ProcessData.Sm3
                                            else if (ele.Name.Equals("Sm3")) //Sm3
                                            {
                                                // Sm3 follows the same pattern, reading its own Pdo
                                                // array at the repeat number.
                                                for (int iiiiiiiiiiii = 0; iiiiiiiiiiii < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Sm3.Content.Count.Length; iiiiiiiiiiii++)
                                                {
                                                    for (int iiiiiiiiiiiii = 0; iiiiiiiiiiiii < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Sm3.Content.Count[iiiiiiiiiiii]; iiiiiiiiiiiii++)
                                                    {
                                                        ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Sm3.Content.Name[iiiiiiiiiiii]);
                                                        ele.AppendChild(ele2);
                                                        if (ele2.Name.Equals("Pdo"))
                                                            ele2.InnerText = Convert.ToString(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Sm3.Pdo[iiiiiiiiiiiii]);
                                                        else
                                                            ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].ProcessData.Sm3.Content.Value[iiiiiiiiiiii];
                                                    }
                                                }
                                            }

                                            //ProcessData.RxPdo
                                            else if (ele.Name.Equals("RxPdo")) //RxPdo
                                            {
                                                // iiii is the occurrence of RxPdo within
                                                // ProcessData, so the second RxPdo element reads
                                                // RxPdo[1]. The attributes are set on the RxPdo
                                                // element before any child is added, and they appear
                                                // in the order of Attributes.Name.
                                                for (int jjjjji = 0; jjjjji < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.RxPdo[iiii].Attributes.Name.Length; jjjjji++)
                                                {
                                                    // Attributes whose value is null are left off the
                                                    // element instead of being written empty.
                                                    if (selNode.ENI.EtherCATConfig.Slave[j].ProcessData.RxPdo[iiii].Attributes.Value[jjjjji] != null)
                                                        ele.SetAttribute(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.RxPdo[iiii].Attributes.Name[jjjjji],
                                                            selNode.ENI.EtherCATConfig.Slave[j].ProcessData.RxPdo[iiii].Attributes.Value[jjjjji]);
                                                }
                                                // The children of the PDO repeat by count. Exclude
                                                // and Entry repeat, and each copy uses its
                                                // occurrence number.
                                                for (int jjjjjj = 0; jjjjjj < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.RxPdo[iiii].Content.Count.Length; jjjjjj++)
                                                {
                                                    // Each PDO child repeats by its count, and jjjjjjj
                                                    // is the repeat number that Exclude and Entry read
                                                    // with.
                                                    for (int jjjjjjj = 0; jjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.RxPdo[iiii].Content.Count[jjjjjj]; jjjjjjj++)
                                                    {
                                                        ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.RxPdo[iiii].Content.Name[jjjjjj]);
                                                        ele.AppendChild(ele2);
                                                        // The cursor moves into the child so that Entry's
                                                        // fields are appended to the Entry element and not
                                                        // to the PDO.
                                                        ele = ele2;
                                                        // Name ignores Content.Value, so every repeat of
                                                        // Name writes the same Name.Title text.
                                                        if (ele.Name.Equals("Name"))
                                                        {
                                                            // The PDO name comes from Name.Title, not from the
                                                            // Content value list.
                                                            ele.InnerText = selNode.ENI.EtherCATConfig.Slave[j].ProcessData.RxPdo[iiii].Name.Title;
                                                        }
                                                        else if (ele.Name.Equals("Exclude"))
                                                        {
                                                            // For Count = 2 on Exclude, Exclude[0] and
                                                            // Exclude[1] are written, each turned into text by
                                                            // Convert.ToString.
                                                            ele.InnerText = Convert.ToString(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.RxPdo[iiii].Exclude[jjjjjjj]);
                                                        }
                                                        else if (ele.Name.Equals("Entry"))
                                                        {
                                                            // The Entry at the current repeat number supplies
                                                            // its own Content. Its fields are leaves appended
                                                            // under the Entry element, so the cursor stays on
                                                            // Entry and only the PDO-child step up follows.
                                                            for (int jjjjjjjjj = 0; jjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.RxPdo[iiii].Entry[jjjjjjj].Content.Count.Length; jjjjjjjjj++)
                                                            {
                                                                for (int jjjjjjjjjj = 0; jjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.RxPdo[iiii].Entry[jjjjjjj].Content.Count[jjjjjjjjj]; jjjjjjjjjj++)
                                                                {
                                                                    ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.RxPdo[iiii].Entry[jjjjjjj].Content.Name[jjjjjjjjj]);
                                                                    ele.AppendChild(ele2);
                                                                    // The Index element receives its non-null attributes
                                                                    // first and its text afterwards. Setting InnerText
                                                                    // replaces only child nodes, so the attributes
                                                                    // survive.
                                                                    if (ele2.Name.Equals("Index"))
                                                                    {
                                                                        // Index attributes with a null value are omitted.
                                                                        for (int jjjjjjjjjjj = 0; jjjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.RxPdo[iiii].Entry[jjjjjjj].Index.Attributes.Name.Length; jjjjjjjjjjj++)
                                                                        {
                                                                            if (selNode.ENI.EtherCATConfig.Slave[j].ProcessData.RxPdo[iiii].Entry[jjjjjjj].Index.Attributes.Value[jjjjjjjjjjj] != null)
                                                                                ele2.SetAttribute(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.RxPdo[iiii].Entry[jjjjjjj].Index.Attributes.Name[jjjjjjjjjjj],
                                                                                    selNode.ENI.EtherCATConfig.Slave[j].ProcessData.RxPdo[iiii].Entry[jjjjjjj].Index.Attributes.Value[jjjjjjjjjjj]);
                                                                        }
                                                                        // Index text is the Content value at the Index
                                                                        // name's position, just as for the other entry
                                                                        // fields.
                                                                        ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].ProcessData.RxPdo[iiii].Entry[jjjjjjj].Content.Value[jjjjjjjjj];
                                                                    }
                                                                    else if (ele2.Name.Equals("Name"))
                                                                    {
                                                                        // Entry Name text comes from Name.Title, in the same
                                                                        // way as the PDO-level Name case.
                                                                        ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].ProcessData.RxPdo[iiii].Entry[jjjjjjj].Name.Title;
                                                                    }
                                                                    else
                                                                    {
                                                                        // All other entry fields take the value stored at
                                                                        // the same position as their name.
                                                                        ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].ProcessData.RxPdo[iiii].Entry[jjjjjjj].Content.Value[jjjjjjjjj];
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Remaining PDO children are turned into text with
                                                            // Convert.ToString before they are written.
                                                            ele.InnerText = Convert.ToString(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.RxPdo[iiii].Content.Value[jjjjjj]);
                                                        }
                                                        // This step back up pairs with the descent into the
                                                        // PDO child.
                                                        ele = ele.ParentNode as XmlElement;
                                                    }
                                                }
                                            }

                                            //ProcessData.TxPdo
                                            else if (ele.Name.Equals("TxPdo")) //TxPdo
                                            {
                                                // TxPdo is written exactly as RxPdo is: iiii selects
                                                // TxPdo[iiii] and attributes with a null value are
                                                // skipped. The two blocks are separate code, so a
                                                // change to one is not applied to the other.
                                                for (int jjjjjjjjjjjj = 0; jjjjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.TxPdo[iiii].Attributes.Name.Length; jjjjjjjjjjjj++)
                                                {
                                                    if (selNode.ENI.EtherCATConfig.Slave[j].ProcessData.TxPdo[iiii].Attributes.Value[jjjjjjjjjjjj] != null)
                                                        ele.SetAttribute(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.TxPdo[iiii].Attributes.Name[jjjjjjjjjjjj],
                                                            selNode.ENI.EtherCATConfig.Slave[j].ProcessData.TxPdo[iiii].Attributes.Value[jjjjjjjjjjjj]);
                                                }
                                                // Children repeat by count, and the innermost index
                                                // is the repeat number used for Exclude and Entry.
                                                for (int jjjjjjjjjjjjj = 0; jjjjjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.TxPdo[iiii].Content.Count.Length; jjjjjjjjjjjjj++)
                                                {
                                                    for (int jjjjjjjjjjjjjj = 0; jjjjjjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.TxPdo[iiii].Content.Count[jjjjjjjjjjjjj]; jjjjjjjjjjjjjj++)
                                                    {
                                                        ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.TxPdo[iiii].Content.Name[jjjjjjjjjjjjj]);
                                                        ele.AppendChild(ele2);
                                                        ele = ele2;
                                                        if (ele.Name.Equals("Name"))
                                                        {
                                                            // As with RxPdo, Name takes Name.Title and not a
                                                            // Content value.
                                                            ele.InnerText = selNode.ENI.EtherCATConfig.Slave[j].ProcessData.TxPdo[iiii].Name.Title;
                                                        }
                                                        else if (ele.Name.Equals("Exclude"))
                                                        {
                                                            // Exclude is read at the repeat number, so for Count
                                                            // = 2 the entries Exclude[0] and Exclude[1] are
                                                            // written.
                                                            ele.InnerText = Convert.ToString(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.TxPdo[iiii].Exclude[jjjjjjjjjjjjjj]);
                                                        }
                                                        else if (ele.Name.Equals("Entry"))
                                                        {
                                                            // The fields of the Entry at the current repeat
                                                            // number are leaves appended directly under the
                                                            // Entry element.
                                                            for (int jjjjjjjjjjjjjjj = 0; jjjjjjjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.TxPdo[iiii].Entry[jjjjjjjjjjjjjj].Content.Count.Length; jjjjjjjjjjjjjjj++)
                                                            {
                                                                for (int jjjjjjjjjjjjjjjj = 0; jjjjjjjjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.TxPdo[iiii].Entry[jjjjjjjjjjjjjj].Content.Count[jjjjjjjjjjjjjjj]; jjjjjjjjjjjjjjjj++)
                                                                {
                                                                    ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.TxPdo[iiii].Entry[jjjjjjjjjjjjjj].Content.Name[jjjjjjjjjjjjjjj]);
                                                                    ele.AppendChild(ele2);
                                                                    // Index gets its attributes before its text, and any
                                                                    // attribute whose value is null is skipped.
                                                                    if (ele2.Name.Equals("Index"))
                                                                    {
                                                                        for (int jjjjjjjjjjjjjjjjj = 0; jjjjjjjjjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].ProcessData.TxPdo[iiii].Entry[jjjjjjjjjjjjjj].Index.Attributes.Name.Length; jjjjjjjjjjjjjjjjj++)
                                                                        {
                                                                            if (selNode.ENI.EtherCATConfig.Slave[j].ProcessData.TxPdo[iiii].Entry[jjjjjjjjjjjjjj].Index.Attributes.Value[jjjjjjjjjjjjjjjjj] != null)
                                                                                ele2.SetAttribute(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.TxPdo[iiii].Entry[jjjjjjjjjjjjjj].Index.Attributes.Name[jjjjjjjjjjjjjjjjj],
                                                                                    selNode.ENI.EtherCATConfig.Slave[j].ProcessData.TxPdo[iiii].Entry[jjjjjjjjjjjjjj].Index.Attributes.Value[jjjjjjjjjjjjjjjjj]);
                                                                        }
                                                                        ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].ProcessData.TxPdo[iiii].Entry[jjjjjjjjjjjjjj].Content.Value[jjjjjjjjjjjjjjj];
                                                                    }
                                                                    else if (ele2.Name.Equals("Name"))
                                                                    {
                                                                        ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].ProcessData.TxPdo[iiii].Entry[jjjjjjjjjjjjjj].Name.Title;
                                                                    }
                                                                    else
                                                                    {
                                                                        ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].ProcessData.TxPdo[iiii].Entry[jjjjjjjjjjjjjj].Content.Value[jjjjjjjjjjjjjjj];
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Other TxPdo children are turned into text with
                                                            // Convert.ToString, matching the RxPdo block.
                                                            ele.InnerText = Convert.ToString(selNode.ENI.EtherCATConfig.Slave[j].ProcessData.TxPdo[iiii].Content.Value[jjjjjjjjjjjjj]);
                                                        }

                                                        // This step up returns from the PDO child to the
                                                        // TxPdo element so that the next child becomes its
                                                        // sibling.
                                                        ele = ele.ParentNode as XmlElement;
                                                    }
                                                }
                                            }

                                            // This step back up pairs with the descent into the
                                            // ProcessData child.
                                            ele = ele.ParentNode as XmlElement;
                                        }
                                    }
                                }

                                //Mailbox
                                else if (ele.Name.Equals("Mailbox")) //Mailbox
                                {
                                    // Mailbox children repeat by count. iiii is the repeat number,
                                    // and only the Protocol case reads it.
                                    for (int iii = 0; iii < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.Content.Count.Length; iii++)
                                    {
                                        for (int iiii = 0; iiii < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.Content.Count[iii]; iiii++)
                                        {
                                            // Names other than Send, Recv, Bootstrap, Protocol,
                                            // CoE, SoE, AoE, EoE, FoE and VoE match no branch and
                                            // are left empty.
                                            ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].Mailbox.Content.Name[iii]);
                                            ele.AppendChild(ele2);
                                            ele = ele2;
                                            //Mailbox.Send
                                            if (ele.Name.Equals("Send"))
                                            {
                                                // Mailbox Send has no counts: one leaf per stored
                                                // value, with the name read at the same index.
                                                for (int iiiiii = 0; iiiiii < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.Send.Content.Value.Length; iiiiii++)
                                                {
                                                    // The element is built before the ShortSend test
                                                    // runs. When the test fails, the element is never
                                                    // attached and so is absent from the saved document.
                                                    ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].Mailbox.Send.Content.Name[iiiiii]);
                                                    // ShortSend is never written, even though its name
                                                    // and value stay in the stored list.
                                                    if (!ele2.Name.Equals("ShortSend"))
                                                    {
                                                        ele.AppendChild(ele2);
                                                        ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].Mailbox.Send.Content.Value[iiiiii];
                                                    }
                                                }
                                            }

                                            //Mailbox.Recv
                                            else if (ele.Name.Equals("Recv"))
                                            {
                                                // Mailbox Recv, unlike Send, repeats each child by
                                                // its count, writing the same value each time.
                                                for (int iiiiiii = 0; iiiiiii < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.Recv.Content.Count.Length; iiiiiii++)
                                                {
                                                    for (int iiiiiiii = 0; iiiiiiii < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.Recv.Content.Count[iiiiiii]; iiiiiiii++)
                                                    {
                                                        ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].Mailbox.Recv.Content.Name[iiiiiii]);
                                                        ele.AppendChild(ele2);
                                                        ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].Mailbox.Recv.Content.Value[iiiiiii];
                                                    }
                                                }
                                            }

                                            //Mailbox.Bootstrap
                                            else if (ele.Name.Equals("Bootstrap"))
                                            {
                                                // Bootstrap is bounded by Name.Length and ignores
                                                // its counts, so a name whose count is zero is still
                                                // written.
                                                for (int iiiiiiiii = 0; iiiiiiiii < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.Bootstrap.Content.Name.Length; iiiiiiiii++)
                                                {
                                                    ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].Mailbox.Bootstrap.Content.Name[iiiiiiiii]);
                                                    ele.AppendChild(ele2);
                                                    // Bootstrap writes each of its names exactly once,
                                                    // since it iterates the names and not the counts.
                                                    ele = ele2;
                                                    // Only Send and Recv receive children. Any other
                                                    // Bootstrap name is written as an empty element, and
                                                    // the cursor still steps back up after it.
                                                    if (ele.Name.Equals("Send"))
                                                    {
                                                        // Bootstrap Send is bounded by Value.Length and
                                                        // filtered in the same way as Mailbox Send.
                                                        for (int iiiiiiiiii = 0; iiiiiiiiii < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.Bootstrap.Send.Content.Value.Length; iiiiiiiiii++)
                                                        {
                                                            ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].Mailbox.Bootstrap.Send.Content.Name[iiiiiiiiii]);
                                                            // As in Mailbox.Send, ShortSend is left out of the
                                                            // bootstrap Send element.
                                                            if (!ele2.Name.Equals("ShortSend"))
                                                            {
                                                                ele.AppendChild(ele2);
                                                                ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].Mailbox.Bootstrap.Send.Content.Value[iiiiiiiiii];
                                                            }

                                                        }
                                                    }
                                                    else if (ele.Name.Equals("Recv"))
                                                    {
                                                        // Bootstrap Recv repeats each child by its count,
                                                        // like Mailbox Recv.
                                                        for (int iiiiiiiiiii = 0; iiiiiiiiiii < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.Bootstrap.Recv.Content.Count.Length; iiiiiiiiiii++)
                                                        {
                                                            for (int iiiiiiiiiiii = 0; iiiiiiiiiiii < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.Bootstrap.Recv.Content.Count[iiiiiiiiiii]; iiiiiiiiiiii++)
                                                            {
                                                                ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].Mailbox.Bootstrap.Recv.Content.Name[iiiiiiiiiii]);
                                                                ele.AppendChild(ele2);
                                                                ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].Mailbox.Bootstrap.Recv.Content.Value[iiiiiiiiiii];
                                                            }
                                                        }
                                                    }
                                                    // This step back up pairs with the descent into the
                                                    // bootstrap child.
                                                    ele = ele.ParentNode as XmlElement;
                                                }
                                            }

                                            //Mailbox.Protocol
                                            else if (ele.Name.Equals("Protocol"))
                                            {
                                                // Protocol repeats, and each copy takes its own
                                                // entry from the Protocol array.
                                                ele.InnerText = selNode.ENI.EtherCATConfig.Slave[j].Mailbox.Protocol[iiii];
                                            }

                                            //Mailbox.Protocol.CoE
                                            else if (ele.Name.Equals("CoE"))
                                            {
                                                //CoE.InitCmd
                                                if (selNode.ENI.EtherCATConfig.Slave[j].Mailbox.CoE.InitCmd != null)
                                                {
                                                    // InitCmds is written only when the CoE command
                                                    // array is non-null. A non-null but empty array
                                                    // still produces an InitCmds element, with no
                                                    // children.
                                                    ele2 = Doc.CreateElement("InitCmds");
                                                    ele.AppendChild(ele2);
                                                    ele = ele2;
                                                    // One InitCmd element is written per array entry,
                                                    // whatever the counts inside that entry.
                                                    for (int jjjjjjjjjjjjjjj = 0;
                                                        jjjjjjjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.CoE.InitCmd.Length;
                                                        jjjjjjjjjjjjjjj++)
                                                    {
                                                        ele2 = Doc.CreateElement("InitCmd");
                                                        ele.AppendChild(ele2);
                                                        ele = ele2;
                                                        // Each command's children are leaves, and their
                                                        // repeat counts come from that command's own
                                                        // Content.Count.
                                                        for (int jjjjjjjjjjjjjjjj = 0;
                                                            jjjjjjjjjjjjjjjj <
                                                                selNode.ENI.EtherCATConfig.Slave[j].Mailbox.CoE.InitCmd[
                                                                    jjjjjjjjjjjjjjj].Content.Count.Length;
                                                            jjjjjjjjjjjjjjjj++)
                                                        {
                                                            for (int jjjjjjjjjjjjjjjjj = 0;
                                                                jjjjjjjjjjjjjjjjj <
                                                                    selNode.ENI.EtherCATConfig.Slave[j].Mailbox.CoE.InitCmd[
                                                                        jjjjjjjjjjjjjjj].Content.Count[jjjjjjjjjjjjjjjj];
                                                                jjjjjjjjjjjjjjjjj++)
                                                            {
                                                                // The cursor stays on InitCmd. Children are appended
                                                                // without descending, so no step up is needed after
                                                                // each one.
                                                                ele2 =
                                                                    Doc.CreateElement(
                                                                        selNode.ENI.EtherCATConfig.Slave[j].Mailbox.CoE.InitCmd[
                                                                            jjjjjjjjjjjjjjj].Content.Name[jjjjjjjjjjjjjjjj]);
                                                                ele.AppendChild(ele2);
                                                                // Transition reads this command's Transition array
                                                                // at the repeat number. For Count = 3, entries 0 to
                                                                // 2 are written in order.
                                                                if (ele2.Name.Equals("Transition"))
                                                                {
                                                                    ele2.InnerText =
                                                                        selNode.ENI.EtherCATConfig.Slave[j].Mailbox.CoE.InitCmd[
                                                                            jjjjjjjjjjjjjjj].Transition[jjjjjjjjjjjjjjjjj];
                                                                }
                                                                else
                                                                {
                                                                    // Every other name, Comment and Validate included,
                                                                    // is written as escaped text from its Content value.
                                                                    // This block has no CDATA handling and no nested
                                                                    // Validate handling.
                                                                    ele2.InnerText =
                                                                        selNode.ENI.EtherCATConfig.Slave[j].Mailbox.CoE.InitCmd[
                                                                            jjjjjjjjjjjjjjj].Content.Value[jjjjjjjjjjjjjjjj];
                                                                }
                                                            }
                                                        }
                                                        // This step up returns from InitCmd to InitCmds so
                                                        // that the next command is added as a sibling.
                                                        ele = ele.ParentNode as XmlElement;
                                                    }
                                                    // This leaves InitCmds so that Profile, if present,
                                                    // becomes a sibling of it under CoE.
                                                    ele = ele.ParentNode as XmlElement;
                                                }

                                                //Mailbox.Protocol.CoE.Profile
                                                if (selNode.ENI.EtherCATConfig.Slave[j].Mailbox.CoE.Profile != null)
                                                {
                                                    // When both are present, Profile is written after
                                                    // InitCmds as a sibling under CoE, because the
                                                    // InitCmds step up has already brought the cursor
                                                    // back to CoE.
                                                    ele2 = Doc.CreateElement("Profile");
                                                    ele.AppendChild(ele2);
                                                    ele = ele2;
                                                    // Profile children repeat by count. The repeat
                                                    // number selects ChannelInfo[k] when the name is
                                                    // ChannelInfo.
                                                    for (int jjjjjjjjjjjjjjj = 0; jjjjjjjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.CoE.Profile.Content.Count.Length; jjjjjjjjjjjjjjj++)
                                                    {
                                                        for (int jjjjjjjjjjjjjjjj = 0; jjjjjjjjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.CoE.Profile.Content.Count[jjjjjjjjjjjjjjj]; jjjjjjjjjjjjjjjj++)
                                                        {
                                                            // Profile children other than ChannelInfo match no
                                                            // branch and are written as empty elements.
                                                            ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].Mailbox.CoE.Profile.Content.Name[jjjjjjjjjjjjjjj]);
                                                            ele.AppendChild(ele2);
                                                            ele = ele2;
                                                            if (ele.Name.Equals("ChannelInfo"))
                                                            {
                                                                // ChannelInfo fields repeat by their counts, and for
                                                                // DisplayName the repeat number picks
                                                                // DisplayName[k].
                                                                for (int jjjjjjjjjjjjjjjjj = 0; jjjjjjjjjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.CoE.Profile.ChannelInfo[jjjjjjjjjjjjjjjj].Content.Count.Length; jjjjjjjjjjjjjjjjj++)
                                                                {
                                                                    for (int jjjjjjjjjjjjjjjjjj = 0; jjjjjjjjjjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.CoE.Profile.ChannelInfo[jjjjjjjjjjjjjjjj].Content.Count[jjjjjjjjjjjjjjjjj]; jjjjjjjjjjjjjjjjjj++)
                                                                    {
                                                                        ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].Mailbox.CoE.Profile.ChannelInfo[jjjjjjjjjjjjjjjj].Content.Name[jjjjjjjjjjjjjjjjj]);
                                                                        ele.AppendChild(ele2);
                                                                        ele = ele2;
                                                                        // DisplayName is written as CDATA from the Title of
                                                                        // the entry at its occurrence index.
                                                                        if (ele.Name.Equals("DisplayName"))
                                                                        {
                                                                            XmlCDataSection txt1 = Doc.CreateCDataSection(selNode.ENI.EtherCATConfig.Slave[j].Mailbox.CoE.Profile.ChannelInfo[jjjjjjjjjjjjjjjj].DisplayName[jjjjjjjjjjjjjjjjjj].Title);
                                                                            // ele2 is the same element as ele at this point, so
                                                                            // the CDATA section lands inside DisplayName.
                                                                            ele2.AppendChild(txt1);
                                                                        }
                                                                        else
                                                                        {
                                                                            // Other ChannelInfo fields take their Content value
                                                                            // as escaped text.
                                                                            ele.InnerText = selNode.ENI.EtherCATConfig.Slave[j].Mailbox.CoE.Profile.ChannelInfo[jjjjjjjjjjjjjjjj].Content.Value[jjjjjjjjjjjjjjjjj];
                                                                        }
                                                                        // This step up returns from the field to the
                                                                        // ChannelInfo element.
                                                                        ele = ele.ParentNode as XmlElement;
                                                                    }
                                                                }
                                                            }
                                                            // This step up returns from the Profile child to
                                                            // Profile, for ChannelInfo and for empty children
                                                            // alike.
                                                            ele = ele.ParentNode as XmlElement;
                                                        }
                                                    }
                                                    // This leaves Profile and returns to CoE.
                                                    ele = ele.ParentNode as XmlElement;
                                                }
                                            }

                                            //Mailbox.Protocol.SoE
                                            else if (ele.Name.Equals("SoE"))
                                            {
                                                // SoE, AoE, EoE, FoE and VoE each write InitCmds
                                                // with the same structure as CoE, each from its own
                                                // InitCmd array. Of these, only AoE adds anything
                                                // after InitCmds.
                                                if (selNode.ENI.EtherCATConfig.Slave[j].Mailbox.SoE.InitCmd != null)
                                                {
                                                    // InitCmds is created only for a non-null array; an
                                                    // empty array gives an InitCmds element with no
                                                    // children.
                                                    ele2 = Doc.CreateElement("InitCmds");
                                                    ele.AppendChild(ele2);
                                                    ele = ele2;
                                                    for (int jjjjjjjjjjjjjjj = 0;
                                                        jjjjjjjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.SoE.InitCmd.Length;
                                                        jjjjjjjjjjjjjjj++)
                                                    {
                                                        // The InitCmd tag is fixed, so the SoE InitCmds
                                                        // element holds one child per array entry.
                                                        ele2 = Doc.CreateElement("InitCmd");
                                                        ele.AppendChild(ele2);
                                                        ele = ele2;
                                                        for (int jjjjjjjjjjjjjjjj = 0;
                                                            jjjjjjjjjjjjjjjj <
                                                                selNode.ENI.EtherCATConfig.Slave[j].Mailbox.SoE.InitCmd[
                                                                    jjjjjjjjjjjjjjj].Content.Count.Length;
                                                            jjjjjjjjjjjjjjjj++)
                                                        {
                                                            for (int jjjjjjjjjjjjjjjjj = 0;
                                                                jjjjjjjjjjjjjjjjj <
                                                                    selNode.ENI.EtherCATConfig.Slave[j].Mailbox.SoE.InitCmd[
                                                                        jjjjjjjjjjjjjjj].Content.Count[jjjjjjjjjjjjjjjj];
                                                                jjjjjjjjjjjjjjjjj++)
                                                            {
                                                                ele2 =
                                                                    Doc.CreateElement(
                                                                        selNode.ENI.EtherCATConfig.Slave[j].Mailbox.SoE.InitCmd[
                                                                            jjjjjjjjjjjjjjj].Content.Name[jjjjjjjjjjjjjjjj]);
                                                                ele.AppendChild(ele2);
                                                                // Transition reads the SoE command's own Transition
                                                                // array at the repeat number. All other names are
                                                                // written as plain text.
                                                                if (ele2.Name.Equals("Transition"))
                                                                {
                                                                    ele2.InnerText =
                                                                        selNode.ENI.EtherCATConfig.Slave[j].Mailbox.SoE.InitCmd[
                                                                            jjjjjjjjjjjjjjj].Transition[jjjjjjjjjjjjjjjjj];
                                                                }
                                                                else
                                                                {
                                                                    ele2.InnerText =
                                                                        selNode.ENI.EtherCATConfig.Slave[j].Mailbox.SoE.InitCmd[
                                                                            jjjjjjjjjjjjjjj].Content.Value[jjjjjjjjjjjjjjjj];
                                                                }
                                                            }
                                                        }
                                                        // This step up returns from InitCmd to InitCmds.
                                                        ele = ele.ParentNode as XmlElement;
                                                    }
                                                    // This step up returns from InitCmds to SoE,
                                                    // balancing the descent made when InitCmds was
                                                    // created.
                                                    ele = ele.ParentNode as XmlElement;
                                                }
                                            }

                                            //Mailbox.Protocol.AoE
                                            else if (ele.Name.Equals("AoE"))
                                            {
                                                // AoE commands are written under InitCmds first, so
                                                // NetId, when it is written at all, is the last
                                                // child of AoE.
                                                if (selNode.ENI.EtherCATConfig.Slave[j].Mailbox.AoE.InitCmd != null)
                                                {
                                                    ele2 = Doc.CreateElement("InitCmds");
                                                    ele.AppendChild(ele2);
                                                    ele = ele2;
                                                    for (int jjjjjjjjjjjjjjj = 0;
                                                        jjjjjjjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.AoE.InitCmd.Length;
                                                        jjjjjjjjjjjjjjj++)
                                                    {
                                                        ele2 = Doc.CreateElement("InitCmd");
                                                        ele.AppendChild(ele2);
                                                        ele = ele2;
                                                        for (int jjjjjjjjjjjjjjjj = 0;
                                                            jjjjjjjjjjjjjjjj <
                                                                selNode.ENI.EtherCATConfig.Slave[j].Mailbox.AoE.InitCmd[
                                                                    jjjjjjjjjjjjjjj].Content.Count.Length;
                                                            jjjjjjjjjjjjjjjj++)
                                                        {
                                                            for (int jjjjjjjjjjjjjjjjj = 0; jjjjjjjjjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.AoE.InitCmd[jjjjjjjjjjjjjjj].Content.Count[jjjjjjjjjjjjjjjj]; jjjjjjjjjjjjjjjjj++)
                                                            {
                                                                ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].Mailbox.AoE.InitCmd[jjjjjjjjjjjjjjj].Content.Name[jjjjjjjjjjjjjjjj]);
                                                                ele.AppendChild(ele2);
                                                                if (ele2.Name.Equals("Transition"))
                                                                {
                                                                    ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].Mailbox.AoE.InitCmd[jjjjjjjjjjjjjjj].Transition[jjjjjjjjjjjjjjjjj];
                                                                }
                                                                else
                                                                {
                                                                    ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].Mailbox.AoE.InitCmd[jjjjjjjjjjjjjjj].Content.Value[jjjjjjjjjjjjjjjj];
                                                                }
                                                            }
                                                        }
                                                        ele = ele.ParentNode as XmlElement;
                                                    }
                                                    // The cursor returns to the AoE element so that
                                                    // NetId becomes a child of AoE and not of InitCmds.
                                                    ele = ele.ParentNode as XmlElement;
                                                }

                                                // NetId is written only when it is not an empty
                                                // string, so an empty id produces no element.
                                                if (!selNode.ENI.EtherCATConfig.Slave[j].Mailbox.AoE.NetId.Equals(""))
                                                {
                                                    // NetId is a single leaf holding its stored text. It
                                                    // is not repeated by any count.
                                                    ele2 = Doc.CreateElement("NetId");
                                                    ele.AppendChild(ele2);
                                                    ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].Mailbox.AoE.NetId;
                                                }
                                            }

                                            //Mailbox.Protocol.EoE
                                            else if (ele.Name.Equals("EoE"))
                                            {
                                                // Mailbox EoE writes only InitCmds, with the same
                                                // shape as CoE, and reads the slave's own EoE
                                                // commands.
                                                if (selNode.ENI.EtherCATConfig.Slave[j].Mailbox.EoE.InitCmd != null)
                                                {
                                                    ele2 = Doc.CreateElement("InitCmds");
                                                    ele.AppendChild(ele2);
                                                    ele = ele2;
                                                    for (int jjjjjjjjjjjjjjj = 0; jjjjjjjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.EoE.InitCmd.Length; jjjjjjjjjjjjjjj++)
                                                    {
                                                        ele2 = Doc.CreateElement("InitCmd");
                                                        ele.AppendChild(ele2);
                                                        ele = ele2;
                                                        for (int jjjjjjjjjjjjjjjj = 0; jjjjjjjjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.EoE.InitCmd[jjjjjjjjjjjjjjj].Content.Count.Length; jjjjjjjjjjjjjjjj++)
                                                        {
                                                            for (int jjjjjjjjjjjjjjjjj = 0; jjjjjjjjjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.EoE.InitCmd[jjjjjjjjjjjjjjj].Content.Count[jjjjjjjjjjjjjjjj]; jjjjjjjjjjjjjjjjj++)
                                                            {
                                                                ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].Mailbox.EoE.InitCmd[jjjjjjjjjjjjjjj].Content.Name[jjjjjjjjjjjjjjjj]);
                                                                ele.AppendChild(ele2);
                                                                // Transition reads the EoE command's Transition
                                                                // array at the repeat number. All other names are
                                                                // written as text.
                                                                if (ele2.Name.Equals("Transition"))
                                                                {
                                                                    ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].Mailbox.EoE.InitCmd[jjjjjjjjjjjjjjj].Transition[jjjjjjjjjjjjjjjjj];
                                                                }
                                                                else
                                                                {
                                                                    ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].Mailbox.EoE.InitCmd[jjjjjjjjjjjjjjj].Content.Value[jjjjjjjjjjjjjjjj];
                                                                }
                                                            }
                                                        }
                                                        ele = ele.ParentNode as XmlElement;
                                                    }
                                                    // This step up returns from InitCmds to the EoE
                                                    // element.
                                                    ele = ele.ParentNode as XmlElement;
                                                }
                                            }

                                            //Mailbox.Protocol.FoE
                                            else if (ele.Name.Equals("FoE"))
                                            {
                                                // FoE follows the CoE InitCmds pattern, reading the
                                                // slave's FoE commands.
                                                if (selNode.ENI.EtherCATConfig.Slave[j].Mailbox.FoE.InitCmd != null)
                                                {
                                                    ele2 = Doc.CreateElement("InitCmds");
                                                    ele.AppendChild(ele2);
                                                    ele = ele2;
                                                    for (int jjjjjjjjjjjjjjj = 0;
                                                        jjjjjjjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.FoE.InitCmd.Length;
                                                        jjjjjjjjjjjjjjj++)
                                                    {
                                                        ele2 = Doc.CreateElement("InitCmd");
                                                        ele.AppendChild(ele2);
                                                        ele = ele2;
                                                        for (int jjjjjjjjjjjjjjjj = 0;
                                                            jjjjjjjjjjjjjjjj <
                                                                selNode.ENI.EtherCATConfig.Slave[j].Mailbox.FoE.InitCmd[
                                                                    jjjjjjjjjjjjjjj].Content.Count.Length;
                                                            jjjjjjjjjjjjjjjj++)
                                                        {
                                                            for (int jjjjjjjjjjjjjjjjj = 0;
                                                                jjjjjjjjjjjjjjjjj <
                                                                    selNode.ENI.EtherCATConfig.Slave[j].Mailbox.FoE.InitCmd[
                                                                        jjjjjjjjjjjjjjj].Content.Count[jjjjjjjjjjjjjjjj];
                                                                jjjjjjjjjjjjjjjjj++)
                                                            {
                                                                ele2 =
                                                                    Doc.CreateElement(
                                                                        selNode.ENI.EtherCATConfig.Slave[j].Mailbox.FoE.InitCmd[
                                                                            jjjjjjjjjjjjjjj].Content.Name[jjjjjjjjjjjjjjjj]);
                                                                ele.AppendChild(ele2);
                                                                if (ele2.Name.Equals("Transition"))
                                                                {
                                                                    ele2.InnerText =
                                                                        selNode.ENI.EtherCATConfig.Slave[j].Mailbox.FoE.InitCmd[
                                                                            jjjjjjjjjjjjjjj].Transition[jjjjjjjjjjjjjjjjj];
                                                                }
                                                                else
                                                                {
                                                                    ele2.InnerText =
                                                                        selNode.ENI.EtherCATConfig.Slave[j].Mailbox.FoE.InitCmd[
                                                                            jjjjjjjjjjjjjjj].Content.Value[jjjjjjjjjjjjjjjj];
                                                                }
                                                            }
                                                        }
                                                        ele = ele.ParentNode as XmlElement;
                                                    }
                                                    ele = ele.ParentNode as XmlElement;
                                                }
                                            }

                                            //Mailbox.Protocol.VoE
                                            else if (ele.Name.Equals("VoE"))
                                            {
                                                // VoE follows the CoE InitCmds pattern, reading the
                                                // slave's VoE commands.
                                                if (selNode.ENI.EtherCATConfig.Slave[j].Mailbox.VoE.InitCmd != null)
                                                {
                                                    ele2 = Doc.CreateElement("InitCmds");
                                                    ele.AppendChild(ele2);
                                                    ele = ele2;
                                                    for (int jjjjjjjjjjjjjjj = 0;
                                                        jjjjjjjjjjjjjjj < selNode.ENI.EtherCATConfig.Slave[j].Mailbox.VoE.InitCmd.Length;
                                                        jjjjjjjjjjjjjjj++)
                                                    {
                                                        ele2 = Doc.CreateElement("InitCmd");
                                                        ele.AppendChild(ele2);
                                                        ele = ele2;
                                                        for (int jjjjjjjjjjjjjjjj = 0;
                                                            jjjjjjjjjjjjjjjj <
                                                                selNode.ENI.EtherCATConfig.Slave[j].Mailbox.VoE.InitCmd[
                                                                    jjjjjjjjjjjjjjj].Content.Count.Length;
                                                            jjjjjjjjjjjjjjjj++)
                                                        {
                                                            for (int jjjjjjjjjjjjjjjjj = 0;
                                                                jjjjjjjjjjjjjjjjj <
                                                                    selNode.ENI.EtherCATConfig.Slave[j].Mailbox.VoE.InitCmd[
                                                                        jjjjjjjjjjjjjjj].Content.Count[jjjjjjjjjjjjjjjj];
                                                                jjjjjjjjjjjjjjjjj++)
                                                            {
                                                                ele2 =
                                                                    Doc.CreateElement(
                                                                        selNode.ENI.EtherCATConfig.Slave[j].Mailbox.VoE.InitCmd[
                                                                            jjjjjjjjjjjjjjj].Content.Name[jjjjjjjjjjjjjjjj]);
                                                                ele.AppendChild(ele2);
                                                                if (ele2.Name.Equals("Transition"))
                                                                {
                                                                    ele2.InnerText =
                                                                        selNode.ENI.EtherCATConfig.Slave[j].Mailbox.VoE.InitCmd[
                                                                            jjjjjjjjjjjjjjj].Transition[jjjjjjjjjjjjjjjjj];
                                                                }
                                                                else
                                                                {
                                                                    ele2.InnerText =
                                                                        selNode.ENI.EtherCATConfig.Slave[j].Mailbox.VoE.InitCmd[
                                                                            jjjjjjjjjjjjjjj].Content.Value[jjjjjjjjjjjjjjjj];
                                                                }
                                                            }
                                                        }
                                                        ele = ele.ParentNode as XmlElement;
                                                    }
                                                    // This step up returns from InitCmds to the VoE
                                                    // element before the Mailbox child is closed.
                                                    ele = ele.ParentNode as XmlElement;
                                                }
                                            }
                                            // This step back up pairs with the descent into the
                                            // Mailbox child.
                                            ele = ele.ParentNode as XmlElement;
                                        }
                                    }
                                }

                                //Slave.InitCmds
                                else if (ele.Name.Equals("InitCmds")) //InitCmds
                                {
                                    // Slave InitCmds gets one InitCmd child per array entry, and
                                    // the tag is fixed rather than read from Content.
                                    for (int iii = 0; iii < selNode.ENI.EtherCATConfig.Slave[j].InitCmd.Length; iii++)
                                    {
                                        ele2 = Doc.CreateElement("InitCmd");
                                        ele.AppendChild(ele2);
                                        ele = ele2;
                                        // Children repeat by count, and iiiii is the repeat number
                                        // read by the Transition case.
                                        for (int iiii = 0; iiii < selNode.ENI.EtherCATConfig.Slave[j].InitCmd[iii].Content.Count.Length; iiii++)
                                        {
                                            for (int iiiii = 0; iiiii < selNode.ENI.EtherCATConfig.Slave[j].InitCmd[iii].Content.Count[iiii]; iiiii++)
                                            {
                                                ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].InitCmd[iii].Content.Name[iiii]);
                                                ele.AppendChild(ele2);
                                                ele = ele2;

                                                // Transition and Comment are handled here as they
                                                // are for master commands. Validate, below, differs
                                                // in that it repeats its children by count.
                                                if (ele.Name.Equals("Transition"))
                                                {
                                                    // For Count = 2 on Transition, Transition[0] and
                                                    // Transition[1] are written.
                                                    ele.InnerText = selNode.ENI.EtherCATConfig.Slave[j].InitCmd[iii].Transition[iiiii];
                                                }
                                                else if (ele.Name.Equals("Comment"))
                                                {
                                                    // Comment is written as CDATA from the Content value
                                                    // at the Comment name's position, so its free text
                                                    // is kept verbatim.
                                                    XmlCDataSection txt1 = Doc.CreateCDataSection(selNode.ENI.EtherCATConfig.Slave[j].InitCmd[iii].Content.Value[iiii]);
                                                    ele.AppendChild(txt1);
                                                }
                                                else if (ele.Name.Equals("Validate"))
                                                {
                                                    // Each Validate child is written Count times here,
                                                    // so a count of 2 duplicates it and a zero count
                                                    // omits it.
                                                    for (int iiiiii = 0; iiiiii < selNode.ENI.EtherCATConfig.Slave[j].InitCmd[iii].Validate.Content.Count.Length; iiiiii++)
                                                    {
                                                        for (int iiiiiii = 0; iiiiiii < selNode.ENI.EtherCATConfig.Slave[j].InitCmd[iii].Validate.Content.Count[iiiiii]; iiiiiii++)
                                                        {
                                                            ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].InitCmd[iii].Validate.Content.Name[iiiiii]);
                                                            ele.AppendChild(ele2);
                                                            ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].InitCmd[iii].Validate.Content.Value[iiiiii];
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Other names take their stored value as escaped
                                                    // text.
                                                    ele.InnerText = selNode.ENI.EtherCATConfig.Slave[j].InitCmd[iii].Content.Value[iiii];
                                                }
                                                // This step up returns from the command child to
                                                // InitCmd.
                                                ele = ele.ParentNode as XmlElement;
                                            }
                                        }
                                        // This step up returns from InitCmd to InitCmds so that
                                        // the next command becomes a sibling.
                                        ele = ele.ParentNode as XmlElement;
                                    }
                                }

                                //Slave.PreviousPorts
                                else if (ele.Name.Equals("PreviousPort")) //PreviousPorts
                                {
                                    // jj selects which PreviousPort entry supplies this element's
                                    // children.
                                    for (int iii = 0; iii < selNode.ENI.EtherCATConfig.Slave[j].PreviousPort[jj].Content.Count.Length; iii++)
                                    {
                                        // PreviousPort fields repeat by count, and all repeats of
                                        // one name carry the same value.
                                        for (int iiii = 0; iiii < selNode.ENI.EtherCATConfig.Slave[j].PreviousPort[jj].Content.Count[iii]; iiii++)
                                        {
                                            ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].PreviousPort[jj].Content.Name[iii]);
                                            ele.AppendChild(ele2);
                                            ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].PreviousPort[jj].Content.Value[iii];
                                        }
                                    }
                                }

                                //Slave.HotConnect
                                else if (ele.Name.Equals("HotConnect")) //HotConnect
                                {
                                    // HotConnect is bounded by Value.Length and writes each name
                                    // exactly once.
                                    for (int jjj = 0; jjj < selNode.ENI.EtherCATConfig.Slave[j].HotConnect.Content.Value.Length; jjj++)
                                    {
                                        ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].HotConnect.Content.Name[jjj]);
                                        ele.AppendChild(ele2);
                                        ele = ele2;
                                        // GroupMemberCnt is a plain value. IdentifyCmd expands
                                        // every stored command under that one element.
                                        if (ele.Name.Equals("GroupMemberCnt"))
                                        {
                                            ele.InnerText = selNode.ENI.EtherCATConfig.Slave[j].HotConnect.Content.Value[jjj];
                                        }
                                        else if (ele.Name.Equals("IdentifyCmd"))
                                        {
                                            // All IdentifyCmd entries share the single IdentifyCmd
                                            // element, and their children are appended in array
                                            // order.
                                            for (int iii = 0; iii < selNode.ENI.EtherCATConfig.Slave[j].HotConnect.IdentifyCmd.Length; iii++)
                                            {
                                                for (int iiii = 0; iiii < selNode.ENI.EtherCATConfig.Slave[j].HotConnect.IdentifyCmd[iii].Content.Count.Length; iiii++)
                                                {
                                                    // The repeat number iiiii selects Transition[iiiii]
                                                    // for the current identify command.
                                                    for (int iiiii = 0; iiiii < selNode.ENI.EtherCATConfig.Slave[j].HotConnect.IdentifyCmd[iii].Content.Count[iiii]; iiiii++)
                                                    {
                                                        ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].HotConnect.IdentifyCmd[iii].Content.Name[iiii]);
                                                        ele.AppendChild(ele2);
                                                        ele = ele2;
                                                        if (ele.Name.Equals("Transition"))
                                                        {
                                                            ele.InnerText = selNode.ENI.EtherCATConfig.Slave[j].HotConnect.IdentifyCmd[iii].Transition[iiiii];
                                                        }
                                                        else if (ele.Name.Equals("Comment"))
                                                        {
                                                            // The identify command's Comment is written as CDATA
                                                            // from its Content value.
                                                            XmlCDataSection txt1 = Doc.CreateCDataSection(selNode.ENI.EtherCATConfig.Slave[j].HotConnect.IdentifyCmd[iii].Content.Value[iiii]);
                                                            ele.AppendChild(txt1);
                                                        }
                                                        else if (ele.Name.Equals("Validate"))
                                                        {
                                                            // Validate children repeat by count here, as they do
                                                            // in slave commands.
                                                            for (int iiiiii = 0; iiiiii < selNode.ENI.EtherCATConfig.Slave[j].HotConnect.IdentifyCmd[iii].Validate.Content.Count.Length; iiiiii++)
                                                            {
                                                                for (int iiiiiii = 0; iiiiiii < selNode.ENI.EtherCATConfig.Slave[j].HotConnect.IdentifyCmd[iii].Validate.Content.Count[iiiiii]; iiiiiii++)
                                                                {
                                                                    ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].HotConnect.IdentifyCmd[iii].Validate.Content.Name[iiiiii]);
                                                                    ele.AppendChild(ele2);
                                                                    ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].HotConnect.IdentifyCmd[iii].Validate.Content.Value[iiiiii];
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Other fields of the identify command take their
                                                            // stored value as escaped text.
                                                            ele.InnerText = selNode.ENI.EtherCATConfig.Slave[j].HotConnect.IdentifyCmd[iii].Content.Value[iiii];
                                                        }
                                                        // This step up returns from the command field to
                                                        // IdentifyCmd.
                                                        ele = ele.ParentNode as XmlElement;
                                                    }
                                                }
                                                // The cursor stays on the IdentifyCmd element, so the
                                                // next identify command is written into the same
                                                // IdentifyCmd element.
                                            }
                                        }
                                        // Both GroupMemberCnt and IdentifyCmd descend into the
                                        // child, and so does a name matching neither, which is
                                        // written empty. This one step up therefore balances every
                                        // case.
                                        ele = ele.ParentNode as XmlElement;
                                    }
                                }

                                //Slave.DC
                                else if (ele.Name.Equals("DC")) //DC
                                {
                                    // DC children are leaves, one per stored value, and the cursor
                                    // is left on DC.
                                    for (int iii = 0; iii < selNode.ENI.EtherCATConfig.Slave[j].DC.Content.Value.Length; iii++)
                                    {
                                        ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Slave[j].DC.Content.Name[iii]);
                                        ele.AppendChild(ele2);
                                        ele2.InnerText = selNode.ENI.EtherCATConfig.Slave[j].DC.Content.Value[iii];
                                    }
                                }
                                // This step back up pairs with the descent into the slave child.
                                ele = ele.ParentNode as XmlElement;
                            }
                        }
                    }

                    //Cyclic
                    else if (ele.Name.Equals("Cyclic")) //Cyclic
                    {
                        //Cyclic.Frame
                        for (int ii = 0; ii < selNode.ENI.EtherCATConfig.Cyclic[j].Content.Name.Length; ii++)
                        {
                            // jj numbers the Frame occurrences and selects Frame[jj].
                            for (int jj = 0; jj < selNode.ENI.EtherCATConfig.Cyclic[j].Content.Count[ii]; jj++)
                            {
                                // Cyclic is bounded by Name.Length rather than Count.Length, so
                                // Count needs at least as many entries as Name. Children other
                                // than Frame receive Content.Value as their text.
                                ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Cyclic[j].Content.Name[ii]);
                                ele.AppendChild(ele2);
                                ele = ele2;
                                if (ele.Name.Equals("Frame"))
                                {
                                    // iiii numbers the repeats of each frame child and selects
                                    // Cmd[iiii] for Cmd elements.
                                    for (int iii = 0; iii < selNode.ENI.EtherCATConfig.Cyclic[j].Frame[jj].Content.Name.Length; iii++)
                                    {
                                        // Frame children are also bounded by Name.Length, and iiii
                                        // counts the repeats of a single name.
                                        for (int iiii = 0; iiii < selNode.ENI.EtherCATConfig.Cyclic[j].Frame[jj].Content.Count[iii]; iiii++)
                                        {
                                            ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Cyclic[j].Frame[jj].Content.Name[iii]);
                                            ele.AppendChild(ele2);
                                            ele = ele2;

                                            //Cyclic.Frame.Cmd
                                            if (ele.Name.Equals("Cmd"))
                                            {
                                                // Cmd[iiii] supplies the children of the iiii-th Cmd
                                                // element in this frame.
                                                for (int iiiii = 0; iiiii < selNode.ENI.EtherCATConfig.Cyclic[j].Frame[jj].Cmd[iiii].Content.Count.Length; iiiii++)
                                                {
                                                    // iiiiii is the repeat number that the State case
                                                    // reads.
                                                    for (int iiiiii = 0; iiiiii < selNode.ENI.EtherCATConfig.Cyclic[j].Frame[jj].Cmd[iiii].Content.Count[iiiii]; iiiiii++)
                                                    {
                                                        ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Cyclic[j].Frame[jj].Cmd[iiii].Content.Name[iiiii]);
                                                        ele.AppendChild(ele2);
                                                        ele = ele2;
                                                        if (ele.Name.Equals("State"))  //Cmd.State
                                                        {
                                                            // State repeats, and each copy takes its own entry
                                                            // from the State array.
                                                            ele.InnerText = selNode.ENI.EtherCATConfig.Cyclic[j].Frame[jj].Cmd[iiii].State[iiiiii];
                                                        }
                                                        else if (ele.Name.Equals("Comment"))  //Cmd.Comment
                                                        {
                                                            // The Cmd's Comment is written as CDATA from its
                                                            // Content value.
                                                            XmlCDataSection txt1 = Doc.CreateCDataSection(selNode.ENI.EtherCATConfig.Cyclic[j].Frame[jj].Cmd[iiii].Content.Value[iiiii]);
                                                            ele.AppendChild(txt1);
                                                        }
                                                        else if (ele.Name.Equals("CopyInfos"))  //Cmd.CopyInfos
                                                        {
                                                            // Every CopyInfos entry writes its fields directly
                                                            // under the CopyInfos element.
                                                            for (int iiiiiii = 0; iiiiiii < selNode.ENI.EtherCATConfig.Cyclic[j].Frame[jj].Cmd[iiii].CopyInfos.Length; iiiiiii++)
                                                            {
                                                                // Each CopyInfos entry adds its fields under the
                                                                // same CopyInfos element, bounded by that entry's
                                                                // Value.Length. No wrapper element separates one
                                                                // entry's fields from the next.
                                                                for (int iiiiiiii = 0; iiiiiiii < selNode.ENI.EtherCATConfig.Cyclic[j].Frame[jj].Cmd[iiii].CopyInfos[iiiiiii].Content.Value.Length; iiiiiiii++)
                                                                {
                                                                    ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.Cyclic[j].Frame[jj].Cmd[iiii].CopyInfos[iiiiiii].Content.Name[iiiiiiii]);
                                                                    ele.AppendChild(ele2);
                                                                    ele2.InnerText = selNode.ENI.EtherCATConfig.Cyclic[j].Frame[jj].Cmd[iiii].CopyInfos[iiiiiii].Content.Value[iiiiiiii];
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Other Cmd fields take their Content value as
                                                            // escaped text.
                                                            ele.InnerText = selNode.ENI.EtherCATConfig.Cyclic[j].Frame[jj].Cmd[iiii].Content.Value[iiiii];
                                                        }
                                                        // This step up returns from the Cmd field to Cmd.
                                                        ele = ele.ParentNode as XmlElement;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Frame fields other than Cmd repeat the single
                                                // value stored at their position.
                                                ele.InnerText = selNode.ENI.EtherCATConfig.Cyclic[j].Frame[jj].Content.Value[iii];
                                            }
                                            // This step up returns from the frame child to Frame.
                                            ele = ele.ParentNode as XmlElement;
                                        }
                                    }
                                }
                                else
                                {
                                    // Cyclic children other than Frame are leaf values.
                                    ele.InnerText = selNode.ENI.EtherCATConfig.Cyclic[j].Content.Value[ii];
                                }
                                // This step up returns from the Cyclic child to the Cyclic
                                // element.
                                ele = ele.ParentNode as XmlElement;
                            }
                        }
                    }
                    //ProcessImage
                    else if (ele.Name.Equals("ProcessImage")) //ProcessImage
                    {
                        // ProcessImage[j] is read with the top-level occurrence number, so each
                        // ProcessImage element is written from its own data.
                        for (int ii = 0; ii < selNode.ENI.EtherCATConfig.ProcessImage[j].Content.Count.Length; ii++)
                        {
                            // jj is the occurrence number of Inputs or Outputs within this process
                            // image.
                            for (int jj = 0; jj < selNode.ENI.EtherCATConfig.ProcessImage[j].Content.Count[ii]; jj++)
                            {
                                // Names other than Inputs and Outputs get neither children nor
                                // text.
                                ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.ProcessImage[j].Content.Name[ii]);
                                ele.AppendChild(ele2);
                                ele = ele2;

                                //ProcessImage.Inputs
                                if (ele.Name.Equals("Inputs"))
                                {
                                    // Inputs children repeat by count, and the repeat number
                                    // selects Variable[iiii].
                                    for (int iii = 0; iii < selNode.ENI.EtherCATConfig.ProcessImage[j].Inputs.Content.Count.Length; iii++)
                                    {
                                        for (int iiii = 0; iiii < selNode.ENI.EtherCATConfig.ProcessImage[j].Inputs.Content.Count[iii]; iiii++)
                                        {
                                            ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.ProcessImage[j].Inputs.Content.Name[iii]);
                                            ele.AppendChild(ele2);
                                            ele = ele2;
                                            if (ele.Name.Equals("Variable"))
                                            {
                                                // iiii is the Variable occurrence number and selects
                                                // Variable[iiii].
                                                for (int iiiii = 0; iiiii < selNode.ENI.EtherCATConfig.ProcessImage[j].Inputs.Variable[iiii].Content.Count.Length; iiiii++)
                                                {
                                                    for (int iiiiii = 0; iiiiii < selNode.ENI.EtherCATConfig.ProcessImage[j].Inputs.Variable[iiii].Content.Count[iiiii]; iiiiii++)
                                                    {
                                                        // Variable fields are leaves. A field with a count
                                                        // of 2 is written twice with the same value.
                                                        ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.ProcessImage[j].Inputs.Variable[iiii].Content.Name[iiiii]);
                                                        ele.AppendChild(ele2);
                                                        ele2.InnerText = selNode.ENI.EtherCATConfig.ProcessImage[j].Inputs.Variable[iiii].Content.Value[iiiii];
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Inputs fields other than Variable repeat the value
                                                // stored at their position.
                                                ele.InnerText = selNode.ENI.EtherCATConfig.ProcessImage[j].Inputs.Content.Value[iii];
                                            }
                                            // This step up returns from the Inputs child to
                                            // Inputs.
                                            ele = ele.ParentNode as XmlElement;
                                        }
                                    }
                                }

                                //ProcessImage.Outputs
                                else if (ele.Name.Equals("Outputs"))
                                {
                                    // Outputs mirrors Inputs, using its own Content and Variable
                                    // arrays.
                                    for (int iii = 0; iii < selNode.ENI.EtherCATConfig.ProcessImage[j].Outputs.Content.Count.Length; iii++)
                                    {
                                        for (int iiii = 0; iiii < selNode.ENI.EtherCATConfig.ProcessImage[j].Outputs.Content.Count[iii]; iiii++)
                                        {
                                            ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.ProcessImage[j].Outputs.Content.Name[iii]);
                                            ele.AppendChild(ele2);
                                            ele = ele2;
                                            if (ele.Name.Equals("Variable"))
                                            {
                                                // Variable[iiii] supplies the fields of the iiii-th
                                                // Variable occurrence under Outputs.
                                                for (int iiiii = 0; iiiii < selNode.ENI.EtherCATConfig.ProcessImage[j].Outputs.Variable[iiii].Content.Count.Length; iiiii++)
                                                {
                                                    for (int iiiiii = 0; iiiiii < selNode.ENI.EtherCATConfig.ProcessImage[j].Outputs.Variable[iiii].Content.Count[iiiii]; iiiiii++)
                                                    {
                                                        ele2 = Doc.CreateElement(selNode.ENI.EtherCATConfig.ProcessImage[j].Outputs.Variable[iiii].Content.Name[iiiii]);
                                                        ele.AppendChild(ele2);
                                                        ele2.InnerText = selNode.ENI.EtherCATConfig.ProcessImage[j].Outputs.Variable[iiii].Content.Value[iiiii];
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Outputs fields other than Variable take the value
                                                // stored at their position.
                                                ele.InnerText = selNode.ENI.EtherCATConfig.ProcessImage[j].Outputs.Content.Value[iii];
                                            }
                                            // This step up returns from the Outputs child to
                                            // Outputs.
                                            ele = ele.ParentNode as XmlElement;
                                        }
                                    }
                                }
                                // This step back up pairs with the descent into Inputs or Outputs.
                                ele = ele.ParentNode as XmlElement;
                            }
                        }
                    }
                    // This returns the cursor from the top-level element to Config, ready for the
                    // next occurrence.
                    ele = ele.ParentNode as XmlElement;
                }
            }
            // The dialog is created only after the document is complete. Any exception while
            // building, such as an index past the end of a model array, ends the method before the
            // user is asked anything.
            SaveFileDialog dialog = new SaveFileDialog();
            // This is the suggested file name, and the filter restricts the choice to .xml files.
            dialog.FileName = "ADAM-5000ECAT_ENI";
            // The filter string pairs a description with a pattern, separated by a bar.
            dialog.Filter = "ENI files (*.xml)|*.xml";

            // The file is written only when the user confirms. On cancel the built document is
            // discarded and nothing is saved.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Doc.Save writes the tree, declaration included, to the chosen path. The dialog's
                // default overwrite prompt asks before an existing file is replaced, and an I/O
                // failure here throws out of exportENI.
                Doc.Save(dialog.FileName);
            }           
        }
            
    }
}
