/*
 * Loads the module descriptions of an EtherCAT slave's ESI data from an XML element, treating each
 * child of that element as one module and replacing Descriptions.Module on the given node. A
 * single XmlElement variable, current, walks the tree. Each for loop moves it down to child number
 * n at the top of its body, and the loop's iterator moves it back up, so every loop condition
 * reads the parent's child count. Each level counts its repeated child kinds into Content.Count,
 * sizes arrays from those counts, then fills them in a second pass with one cursor per kind.
 * Attributes and single-valued children go into parallel Name/Value arrays, and names not listed
 * there are dropped by empty catch blocks.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;

using static EtherCATClassLibrary.ESIFile;

namespace EtherCATClassLibrary
{
    partial class Xml
    {
            /// <summary>
            /// Gives no return value; the result is the Module array written into
            /// selNode.ESI.EtherCATInfo.Descriptions. The current parameter is reused as the walk
            /// cursor and reassigned at every level. C# passes the reference by value, so the
            /// caller's own variable is untouched. The method dereferences
            /// selNode.ESI.EtherCATInfo.Descriptions without any check, so those objects must exist
            /// before the call. The element passed in must be the container whose direct children
            /// are the module elements.
            /// </summary>
            private void importESIofInfoModule(EtherCATNode_Slave selNode, XmlElement current)
        {
            // The array has one slot per child node of the passed element, so three module
            // children give length 3 and q runs 0, 1, 2. Any Module array already on the node is
            // replaced, not merged, so calling this twice keeps only the second import. Children
            // are counted as nodes, not filtered by name, so every child, whatever its tag, takes
            // a slot.
            selNode.ESI.EtherCATInfo.Descriptions.Module = new ModuleTypeS[current.ChildNodes.Count];
            // This is the walk pattern used by every loop below. At the condition check, current
            // is the container. The body steps it down to child q, and the iterator step current =
            // current.ParentNode moves it back to the container before the next check. Nested
            // loops end with current back on the element they started from, which is what lets the
            // next sibling be read. A break inside any of these loops would skip the iterator and
            // leave current on a child, so the enclosing loop would read the wrong element's
            // children; continue is harmless because it still runs the iterator.
            for (int q = 0; q < current.ChildNodes.Count; current = current.ParentNode as XmlElement, q++)
            {
                // Nothing in this method creates Attributes, Content, Type or Mailbox on a module,
                // yet later lines write into them. They must therefore already be present on a new
                // ModuleTypeS, and the Name, RxPdo, TxPdo and SafetyParaMapping arrays are created
                // further down.
                selNode.ESI.EtherCATInfo.Descriptions.Module[q] = new ModuleTypeS();
                // Steps down to the module element. The cast gives null for a child that is not an
                // element, and the next lines read its Attributes and ChildNodes directly. The
                // walk therefore expects the container to hold element children only, with no
                // comments or text nodes between modules.
                current = current.ChildNodes.Item(q) as XmlElement;
                // Attributes.Name lists the attribute names a module accepts, and Attributes.Value
                // is the parallel array that receives them. Array.IndexOf finds the slot: an
                // attribute whose name sits at index 2 writes its text into Value[2]. A name not
                // in the list gives -1, Value[-1] throws IndexOutOfRangeException, and the empty
                // catch drops that one attribute.
                foreach (XmlAttribute xa in current.Attributes)
                {
                    // Each attribute gets its own try, so one unknown name skips only that
                    // attribute and the remaining attributes of the element are still stored. The
                    // same per-item try is repeated for every attribute and child lookup in the
                    // method.
                    try
                    {
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Attributes.Name, xa.Name)] = xa.Value;
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // First pass of the count-then-fill scheme. For each child element of the module,
                // the slot for its tag name in Content.Count goes up by one. Children Name, Name,
                // RxPdo, TxPdo, TxPdo give Count["Name"] = 2, Count["RxPdo"] = 1 and
                // Count["TxPdo"] = 2. A tag missing from Content.Name indexes -1 and is skipped by
                // the catch, so it is never counted.
                foreach (XmlElement xe in current.ChildNodes)
                {
                    try
                    {
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Content.Name, xe.Name)]++;
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // Arrays are sized from the counts gathered above, so the fill cursors x, y, z and
                // w land exactly on 0..Length-1. With the earlier example, Name gets length 2,
                // RxPdo length 1, TxPdo length 2 and SafetyParaMapping length 0. A kind that never
                // appears gets an empty array rather than null, so readers can check Length
                // without a null test.
                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Name = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Content.Name, "Name")]];
                selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo = new PdoTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Content.Name, "RxPdo")]];
                selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo = new PdoTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Content.Name, "TxPdo")]];
                selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping = new PdoTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Content.Name, "SafetyParaMapping")]];
                // One cursor per repeated kind: x for Name, y for RxPdo, z for TxPdo and w for
                // SafetyParaMapping. Each cursor advances only in its own branch. After the loop,
                // each equals the count used to size its array, provided the two passes saw the
                // same children.
                int x = 0, y = 0, z = 0;
                int w = 0;
                // Second pass over the same children, in document order, using the same
                // down-then-up stepping as the outer loop. At every condition check, current is
                // the module element again, so t is compared against the module's child count.
                for (int t = 0; t < current.ChildNodes.Count; current = current.ParentNode as XmlElement, t++)
                {
                    // Moves to child t of the module; every branch below reads this element and
                    // may itself descend further before the iterator returns to the module.
                    current = current.ChildNodes.Item(t) as XmlElement;
                    // The six names in this test are stored through their own arrays or nested
                    // objects. Every other child, including Type, has its whole InnerText offered
                    // to Content.Value under its own tag name. InnerText joins the text of all
                    // descendants, and a tag that appears twice is overwritten, so the last one
                    // wins.
                    if (!current.Name.Equals("Name") && !current.Name.Equals("RxPdo") && !current.Name.Equals("TxPdo") &&
                            !current.Name.Equals("SafetyParaMapping") && !current.Name.Equals("Mailbox") && !current.Name.Equals("Profile"))
                    {
                        // The try absorbs tags that are not listed in Content.Name (IndexOf gives
                        // -1), so unexpected single-valued children are ignored rather than
                        // stopping the import.
                        try
                        {
                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Content.Name, current.Name)] = current.InnerText;
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                    // This if/else chain runs independently of the content step above. A Type
                    // element therefore has its text stored in Content.Value and also, here, its
                    // attributes copied into Module[q].Type.Attributes. Type is a single object on
                    // the module, so a second Type element would overwrite matching attribute
                    // slots.
                    if (current.Name.Equals("Type"))
                    {
                        // Type attributes use the same Name/Value lookup as module attributes, and
                        // an unknown attribute name is skipped individually by its own catch.
                        foreach (XmlAttribute xa in current.Attributes)
                        {
                            try
                            {
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Type.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Type.Attributes.Name, xa.Name)] = xa.Value;
                            }
                            catch (System.Exception)
                            {
                            }
                        }
                    }
                    else if (current.Name.Equals("Name"))
                    {
                        // A fresh NameTypeS holds the element's attributes plus its text as Title.
                        // With two Name children, the first fills Name[0] and x becomes 1, and the
                        // second fills Name[1] and x becomes 2, which matches the length counted
                        // in the first pass.
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Name[x] = new NameTypeS();
                        foreach (XmlAttribute xa in current.Attributes)
                        {
                            try
                            {
                                // Name attributes go through the NameTypeS's own parallel
                                // Attributes arrays; an attribute the NameTypeS does not list is
                                // dropped by the catch.
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Name[x].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Name[x].Attributes.Name, xa.Name)] = xa.Value;
                            }
                            catch (System.Exception)
                            {
                            }
                        }
                        // Title takes InnerText, so any markup nested inside the Name element is
                        // flattened into one string.
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Name[x].Title = current.InnerText;
                        x++;
                    }
                    else if (current.Name.Equals("RxPdo"))
                    {
                        // RxPdo repeats the module's scheme one level down. It builds a PdoTypeS,
                        // copies its attributes, counts its children, sizes Name, Exclude, Entry
                        // and ExcludedSm, then fills them. TxPdo and SafetyParaMapping below use
                        // the same PdoTypeS shape and the same steps under other variable names,
                        // so the three blocks are kept parallel.
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y] = new PdoTypeS();
                        foreach (XmlAttribute xa in current.Attributes)
                        {
                            try
                            {
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Attributes.Name, xa.Name)] = xa.Value;
                            }
                            catch (System.Exception)
                            {
                            }
                        }
                        // Counting pass over the PDO's children. The Name, Exclude, Entry and
                        // ExcludedSm sizes below depend on it, and other tags such as Index are
                        // counted only if Content.Name lists them.
                        foreach (XmlElement xe in current.ChildNodes)
                        {
                            try
                            {
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Content.Name, xe.Name)]++;
                            }
                            catch (System.Exception)
                            {
                            }
                        }
                        // Four arrays sized from the PDO's own counts. A PDO with one Index, one
                        // Name and three Entry children gets Name length 1, Entry length 3, and
                        // Exclude and ExcludedSm length 0.
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Name = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Content.Name, "Name")]];
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Exclude = new PdoTypeS.ExcludeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Content.Name, "Exclude")]];
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Entry = new PdoTypeS.EntryS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Content.Name, "Entry")]];
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].ExcludedSm = new string[selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Content.Name, "ExcludedSm")]];
                        // p is the child index. P is the Entry cursor, o the Exclude cursor, O the
                        // Name cursor and n the ExcludedSm cursor. Upper and lower case letters
                        // here are separate counters, so swapping P for p or O for o would write
                        // into the wrong slot or use the child position as an array index.
                        for (int p = 0, P = 0, o = 0, O = 0, n = 0;
                            p < current.ChildNodes.Count; current = current.ParentNode as XmlElement, p++)
                        {
                            // Steps from the RxPdo element down to child p; the iterator moves
                            // back up to the RxPdo, and that RxPdo's own iterator later moves back
                            // up to the module.
                            current = current.ChildNodes.Item(p) as XmlElement;
                            // Index is single-valued on the PDO. Its attributes go into
                            // Index.Attributes and its text into the PDO's Content.Value under the
                            // name "Index".
                            if (current.Name.Equals("Index"))
                            {
                                foreach (XmlAttribute xa in current.Attributes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Index.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Index.Attributes.Name, xa.Name)] = xa.Value;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Content.Name, current.Name)] = current.InnerText;
                            }
                            else if (current.Name.Equals("Name"))
                            {
                                // PDO names follow the same NameTypeS pattern as module names,
                                // with O counting up to the Name length found in the counting
                                // pass.
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Name[O] = new NameTypeS();
                                foreach (XmlAttribute xa in current.Attributes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Name[O].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Name[O].Attributes.Name, xa.Name)] = xa.Value;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Name[O].Title = current.InnerText;
                                O++;
                            }
                            else if (current.Name.Equals("Exclude"))
                            {
                                // Exclude entries keep their attributes and their text as Title. o
                                // advances once per Exclude element in document order.
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Exclude[o] = new PdoTypeS.ExcludeS();
                                foreach (XmlAttribute xa in current.Attributes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Exclude[o].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Exclude[o].Attributes.Name, xa.Name)] = xa.Value;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Exclude[o].Title = current.InnerText;
                                o++;
                            }
                            else if (current.Name.Equals("Entry"))
                            {
                                // Each Entry gets its own count-then-fill cycle. Its attributes
                                // are copied, its children are counted, Entry[P].Name is sized,
                                // and then every child is stored. The same Entry logic appears in
                                // all three PDO kinds.
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Entry[P] = new PdoTypeS.EntryS();
                                foreach (XmlAttribute xa in current.Attributes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Entry[P].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Entry[P].Attributes.Name, xa.Name)] = xa.Value;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                // Counting pass over the Entry's children, needed so the Name
                                // array can be sized before the fill loop stores names by
                                // position.
                                foreach (XmlElement xe in current.ChildNodes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Entry[P].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Entry[P].Content.Name, xe.Name)]++;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                // Only Name is repeated inside an Entry; other children are single
                                // values kept in Content.Value or as attribute sets on Index and
                                // DataType.
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Entry[P].Name = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Entry[P].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Entry[P].Content.Name, "Name")]];
                                for (int i = 0, I = 0; i < current.ChildNodes.Count; current = current.ParentNode as XmlElement, i++)
                                {
                                    current = current.ChildNodes.Item(i) as XmlElement;
                                    // Every non-Name child, including Index and DataType, has its
                                    // text stored under its tag in the Entry's Content.Value. The
                                    // branches below then also copy the attributes of Index and
                                    // DataType.
                                    if (!current.Name.Equals("Name"))
                                    {
                                        try
                                        {
                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Entry[P].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Entry[P].Content.Name, current.Name)] = current.InnerText;
                                        }
                                        catch (System.Exception)
                                        {
                                        }
                                    }
                                    // Entry Index attributes go to the Entry's own Index object,
                                    // separate from the PDO-level Index handled earlier.
                                    if (current.Name.Equals("Index"))
                                    {
                                        foreach (XmlAttribute xa in current.Attributes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Entry[P].Index.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Entry[P].Index.Attributes.Name, xa.Name)] = xa.Value;
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }
                                    }
                                    else if (current.Name.Equals("Name"))
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Entry[P].Name[I] = new NameTypeS();
                                        foreach (XmlAttribute xa in current.Attributes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Entry[P].Name[I].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Entry[P].Name[I].Attributes.Name, xa.Name)] = xa.Value;
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Entry[P].Name[I].Title = current.InnerText;
                                        I++;
                                    }
                                    else if (current.Name.Equals("DataType"))
                                    {
                                        // DataType attributes are copied into
                                        // Entry[P].DataType.Attributes. Its text was already
                                        // stored in Content.Value by the step above.
                                        foreach (XmlAttribute xa in current.Attributes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Entry[P].DataType.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].Entry[P].DataType.Attributes.Name, xa.Name)] = xa.Value;
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }
                                    }
                                }
                                // P advances only after the Entry's inner loop has finished. That
                                // loop left current back on the Entry element, and the outer
                                // iterator now returns to the RxPdo.
                                P++;
                            }
                            else if (current.Name.Equals("ExcludedSm"))
                            {
                                // ExcludedSm values are plain strings with no attributes kept; n
                                // walks the array sized from the ExcludedSm count.
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].RxPdo[y].ExcludedSm[n] = current.InnerText;
                                n++;
                            }
                        }
                        // y moves to the next RxPdo slot, so the module's second RxPdo element
                        // fills RxPdo[1].
                        y++;
                    }
                    else if (current.Name.Equals("TxPdo"))
                    {
                        // TxPdo mirrors RxPdo exactly, writing into Module[q].TxPdo[z] with z as
                        // the slot cursor.
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z] = new PdoTypeS();
                        foreach (XmlAttribute xa in current.Attributes)
                        {
                            try
                            {
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Attributes.Name, xa.Name)] = xa.Value;
                            }
                            catch (System.Exception)
                            {
                            }
                        }
                        // Counts the TxPdo's child tags so the arrays below can be sized before
                        // the fill pass.
                        foreach (XmlElement xe in current.ChildNodes)
                        {
                            try
                            {
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Content.Name, xe.Name)]++;
                            }
                            catch (System.Exception)
                            {
                            }
                        }
                        // A TxPdo with no Exclude children gets a zero-length Exclude array, not
                        // null.
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Name = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Content.Name, "Name")]];
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Exclude = new PdoTypeS.ExcludeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Content.Name, "Exclude")]];
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Entry = new PdoTypeS.EntryS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Content.Name, "Entry")]];
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].ExcludedSm = new string[selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Content.Name, "ExcludedSm")]];
                        // m is the child index. M is the Entry cursor, B the Name cursor, b the
                        // Exclude cursor and A the ExcludedSm cursor. These correspond to P, O, o
                        // and n in the RxPdo block.
                        for (int m = 0, M = 0, B = 0, b = 0, A = 0;
                            m < current.ChildNodes.Count; current = current.ParentNode as XmlElement, m++)
                        {
                            // Steps down to child m of the TxPdo; the iterator brings current back
                            // to the TxPdo before m is compared again.
                            current = current.ChildNodes.Item(m) as XmlElement;
                            // The TxPdo's Index: attributes go to TxPdo[z].Index, and the text
                            // goes into TxPdo[z].Content.Value under "Index".
                            if (current.Name.Equals("Index"))
                            {
                                foreach (XmlAttribute xa in current.Attributes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Index.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Index.Attributes.Name, xa.Name)] = xa.Value;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Content.Name, current.Name)] = current.InnerText;
                            }
                            else if (current.Name.Equals("Name"))
                            {
                                // Fills TxPdo[z].Name[B] with attributes and title text, then
                                // advances B.
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Name[B] = new NameTypeS();
                                foreach (XmlAttribute xa in current.Attributes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Name[B].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Name[B].Attributes.Name, xa.Name)] = xa.Value;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Name[B].Title = current.InnerText;
                                B++;
                            }
                            else if (current.Name.Equals("Exclude"))
                            {
                                // Exclude elements of a TxPdo are kept as ExcludeS objects with
                                // their attributes and title text.
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Exclude[b] = new PdoTypeS.ExcludeS();
                                foreach (XmlAttribute xa in current.Attributes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Exclude[b].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Exclude[b].Attributes.Name, xa.Name)] = xa.Value;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Exclude[b].Title = current.InnerText;
                                b++;
                            }
                            else if (current.Name.Equals("Entry"))
                            {
                                // Same Entry cycle as in RxPdo: attributes, child count, Name
                                // array, then a fill loop over the Entry's children.
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Entry[M] = new PdoTypeS.EntryS();
                                foreach (XmlAttribute xa in current.Attributes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Entry[M].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Entry[M].Attributes.Name, xa.Name)] = xa.Value;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                // Counting pass for this TxPdo Entry's children, used only to size
                                // its Name array.
                                foreach (XmlElement xe in current.ChildNodes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Entry[M].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Entry[M].Content.Name, xe.Name)]++;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                // Entry[M].Name is sized from how many Name children this Entry
                                // has; other Entry children are not arrays.
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Entry[M].Name = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Entry[M].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Entry[M].Content.Name, "Name")]];
                                // l walks the Entry's children and L is its Name cursor; both are
                                // local to this loop.
                                for (int l = 0, L = 0; l < current.ChildNodes.Count; current = current.ParentNode as XmlElement, l++)
                                {
                                    current = current.ChildNodes.Item(l) as XmlElement;
                                    // Non-Name children of a TxPdo Entry have their text kept in
                                    // Content.Value by tag.
                                    if (!current.Name.Equals("Name"))
                                    {
                                        try
                                        {
                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Entry[M].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Entry[M].Content.Name, current.Name)] = current.InnerText;
                                        }
                                        catch (System.Exception)
                                        {
                                        }
                                    }
                                    // Index attributes are stored on the TxPdo Entry's Index
                                    // object.
                                    if (current.Name.Equals("Index"))
                                    {
                                        foreach (XmlAttribute xa in current.Attributes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Entry[M].Index.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Entry[M].Index.Attributes.Name, xa.Name)] = xa.Value;
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }
                                    }
                                    else if (current.Name.Equals("Name"))
                                    {
                                        // Entry names are stored in document order at Name[L].
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Entry[M].Name[L] = new NameTypeS();
                                        foreach (XmlAttribute xa in current.Attributes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Entry[M].Name[L].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Entry[M].Name[L].Attributes.Name, xa.Name)] = xa.Value;
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Entry[M].Name[L].Title = current.InnerText;
                                        L++;
                                    }
                                    else if (current.Name.Equals("DataType"))
                                    {
                                        // DataType attributes are stored on the TxPdo Entry's
                                        // DataType object; its text went to Content.Value above.
                                        foreach (XmlAttribute xa in current.Attributes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Entry[M].DataType.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].Entry[M].DataType.Attributes.Name, xa.Name)] = xa.Value;
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }
                                    }
                                }
                                // M advances after the Entry loop has restored current to the
                                // Entry element.
                                M++;
                            }
                            else if (current.Name.Equals("ExcludedSm"))
                            {
                                // Stores each ExcludedSm text in order; A ends equal to the
                                // counted ExcludedSm total.
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].TxPdo[z].ExcludedSm[A] = current.InnerText;
                                A++;
                            }
                        }
                        // z moves to the next TxPdo slot of the module.
                        z++;
                    }
                    else if (current.Name.Equals("SafetyParaMapping"))
                    {
                        // SafetyParaMapping reuses PdoTypeS and the same PDO scheme, stored in its
                        // own array indexed by w.
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w] = new PdoTypeS();
                        foreach (XmlAttribute xa in current.Attributes)
                        {
                            try
                            {
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Attributes.Name, xa.Name)] = xa.Value;
                            }
                            catch (System.Exception)
                            {
                            }
                        }
                        // Counts the mapping's child tags; the four arrays below depend on these
                        // counts.
                        foreach (XmlElement xe in current.ChildNodes)
                        {
                            try
                            {
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Content.Name, xe.Name)]++;
                            }
                            catch (System.Exception)
                            {
                            }
                        }
                        // Sizes Name, Exclude, Entry and ExcludedSm for this mapping from its own
                        // counts.
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Name = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Content.Name, "Name")]];
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Exclude = new PdoTypeS.ExcludeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Content.Name, "Exclude")]];
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Entry = new PdoTypeS.EntryS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Content.Name, "Entry")]];
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].ExcludedSm = new string[selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Content.Name, "ExcludedSm")]];
                        // k is the child index. K is the Entry cursor, J the Name cursor, j the
                        // Exclude cursor and e the ExcludedSm cursor. The letters differ from the
                        // RxPdo and TxPdo blocks, but the roles are the same.
                        for (int k = 0, K = 0, J = 0, j = 0, e = 0; k < current.ChildNodes.Count; current = current.ParentNode as XmlElement, k++)
                        {
                            current = current.ChildNodes.Item(k) as XmlElement;
                            // The mapping's Index attributes and text are stored as in the other
                            // PDO kinds.
                            if (current.Name.Equals("Index"))
                            {
                                foreach (XmlAttribute xa in current.Attributes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Index.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Index.Attributes.Name, xa.Name)] = xa.Value;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Content.Name, current.Name)] = current.InnerText;
                            }
                            else if (current.Name.Equals("Name"))
                            {
                                // Mapping names go into Name[J], which is sized from the "Name"
                                // count.
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Name[J] = new NameTypeS();
                                foreach (XmlAttribute xa in current.Attributes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Name[J].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Name[J].Attributes.Name, xa.Name)] = xa.Value;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Name[J].Title = current.InnerText;
                                J++;
                            }
                            else if (current.Name.Equals("Exclude"))
                            {
                                // Mapping excludes go into Exclude[j] with their attributes and
                                // text.
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Exclude[j] = new PdoTypeS.ExcludeS();
                                foreach (XmlAttribute xa in current.Attributes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Exclude[j].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Exclude[j].Attributes.Name, xa.Name)] = xa.Value;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Exclude[j].Title = current.InnerText;
                                j++;
                            }
                            else if (current.Name.Equals("Entry"))
                            {
                                // Entry handling matches the RxPdo and TxPdo entries, indexed here
                                // by K.
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Entry[K] = new PdoTypeS.EntryS();
                                foreach (XmlAttribute xa in current.Attributes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Entry[K].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Entry[K].Attributes.Name, xa.Name)] = xa.Value;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                // Counts this mapping Entry's children to size its Name array.
                                foreach (XmlElement xe in current.ChildNodes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Entry[K].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Entry[K].Content.Name, xe.Name)]++;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                // Allocates the Entry's Name array before its children are read.
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Entry[K].Name = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Entry[K].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Entry[K].Content.Name, "Name")]];
                                for (int i = 0, I = 0; i < current.ChildNodes.Count; current = current.ParentNode as XmlElement, i++)
                                {
                                    current = current.ChildNodes.Item(i) as XmlElement;
                                    // Stores non-Name Entry children by tag in the Entry's
                                    // Content.Value.
                                    if (!current.Name.Equals("Name"))
                                    {
                                        try
                                        {
                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Entry[K].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Entry[K].Content.Name, current.Name)] = current.InnerText;
                                        }
                                        catch (System.Exception)
                                        {
                                        }
                                    }
                                    // Copies Index attributes for this mapping Entry.
                                    if (current.Name.Equals("Index"))
                                    {
                                        foreach (XmlAttribute xa in current.Attributes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Entry[K].Index.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Entry[K].Index.Attributes.Name, xa.Name)] = xa.Value;
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }
                                    }
                                    else if (current.Name.Equals("Name"))
                                    {
                                        // Adds one NameTypeS per Name child of the Entry.
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Entry[K].Name[I] = new NameTypeS();
                                        foreach (XmlAttribute xa in current.Attributes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Entry[K].Name[I].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Entry[K].Name[I].Attributes.Name, xa.Name)] = xa.Value;
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Entry[K].Name[I].Title = current.InnerText;
                                        I++;
                                    }
                                    else if (current.Name.Equals("DataType"))
                                    {
                                        // Copies DataType attributes for this mapping Entry.
                                        foreach (XmlAttribute xa in current.Attributes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Entry[K].DataType.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].Entry[K].DataType.Attributes.Name, xa.Name)] = xa.Value;
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }
                                    }
                                }
                                // K advances to the next Entry slot.
                                K++;
                            }
                            else if (current.Name.Equals("ExcludedSm"))
                            {
                                // ExcludedSm texts are appended in order via e.
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].SafetyParaMapping[w].ExcludedSm[e] = current.InnerText;
                                e++;
                            }
                        }
                        // w moves to the next SafetyParaMapping slot.
                        w++;
                    }
                    else if (current.Name.Equals("Mailbox"))
                    {
                        // Mailbox has no counting pass and no new object. Its children are walked
                        // and only CoE is handled, writing into the Mailbox object the module
                        // already holds. Other mailbox children are stepped over without being
                        // stored.
                        for (int h = 0; h < current.ChildNodes.Count; current = current.ParentNode as XmlElement, h++)
                        {
                            current = current.ChildNodes.Item(h) as XmlElement;
                            // CoE attributes go into Mailbox.CoE.Attributes, and its children are
                            // then treated as the init command list.
                            if (current.Name.Equals("CoE"))
                            {
                                foreach (XmlAttribute xa in current.Attributes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Mailbox.CoE.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Mailbox.CoE.Attributes.Name, xa.Name)] = xa.Value;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                // InitCmd is sized by every child of CoE, not by a count of
                                // InitCmd tags, and g is used directly as the slot index. A CoE
                                // with two InitCmd children and one other child gets length 3, and
                                // the other child's slot keeps an empty InitCmdS.
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Mailbox.CoE.InitCmd = new ModuleTypeS.MailboxS.CoES.InitCmdS[current.ChildNodes.Count];
                                for (int g = 0; g < current.ChildNodes.Count; current = current.ParentNode as XmlElement, g++)
                                {
                                    // The slot is filled before the tag is checked, so non-InitCmd
                                    // children still leave an InitCmdS object at their position
                                    // instead of null.
                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Mailbox.CoE.InitCmd[g] = new ModuleTypeS.MailboxS.CoES.InitCmdS();
                                    current = current.ChildNodes.Item(g) as XmlElement;
                                    if (current.Name.Equals("InitCmd"))
                                    {
                                        foreach (XmlAttribute xa in current.Attributes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Mailbox.CoE.InitCmd[g].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Mailbox.CoE.InitCmd[g].Attributes.Name, xa.Name)] = xa.Value;
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }
                                        // Counts the InitCmd's children; only Transition is turned
                                        // into an array.
                                        foreach (XmlElement xe in current.ChildNodes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Mailbox.CoE.InitCmd[g].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Mailbox.CoE.InitCmd[g].Content.Name, xe.Name)]++;
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }
                                        // Transition is the one repeated child of an InitCmd, kept
                                        // as plain strings.
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Mailbox.CoE.InitCmd[g].Transition = new string[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Mailbox.CoE.InitCmd[g].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Mailbox.CoE.InitCmd[g].Content.Name, "Transition")]];
                                        // f walks the InitCmd's children and F is the Transition
                                        // cursor; F ends equal to the Transition count.
                                        for (int f = 0, F = 0; f < current.ChildNodes.Count; current = current.ParentNode as XmlElement, f++)
                                        {
                                            current = current.ChildNodes.Item(f) as XmlElement;
                                            // Every child other than Transition, including Index
                                            // and Data, has its text stored by tag in the
                                            // InitCmd's Content.Value.
                                            if (!current.Name.Equals("Transition"))
                                            {
                                                try
                                                {
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Mailbox.CoE.InitCmd[g].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Mailbox.CoE.InitCmd[g].Content.Name, current.Name)] = current.InnerText;
                                                }
                                                catch (System.Exception)
                                                {
                                                }
                                            }
                                            // Each Transition text is appended in document order.
                                            if (current.Name.Equals("Transition"))
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Mailbox.CoE.InitCmd[g].Transition[F] = current.InnerText;
                                                F++;
                                            }
                                            else if (current.Name.Equals("Index"))
                                            {
                                                // Index attributes of the init command are copied
                                                // into InitCmd[g].Index.
                                                foreach (XmlAttribute xa in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Mailbox.CoE.InitCmd[g].Index.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Mailbox.CoE.InitCmd[g].Index.Attributes.Name, xa.Name)] = xa.Value;
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                    }
                                                }
                                            }
                                            else if (current.Name.Equals("Data"))
                                            {
                                                // Data attributes are copied into InitCmd[g].Data;
                                                // the element's text was already stored in
                                                // Content.Value.
                                                foreach (XmlAttribute xa in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Mailbox.CoE.InitCmd[g].Data.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Mailbox.CoE.InitCmd[g].Data.Attributes.Name, xa.Name)] = xa.Value;
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (current.Name.Equals("Profile"))
                    {
                        // A new ProfileTypeS is assigned, so a second Profile element in the same
                        // module would replace the first. Dictionary and DiagMessages are written
                        // later but not created here, so they must come with the new profile
                        // object.
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile = new ProfileTypeS();
                        foreach (XmlAttribute xa in current.Attributes)
                        {
                            try
                            {
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Attributes.Name, xa.Name)] = xa.Value;
                            }
                            catch (System.Exception)
                            {
                            }
                        }
                        // Counts the profile's child tags; only ChannelInfo and DiagFile are sized
                        // from these counts.
                        foreach (XmlElement xe in current.ChildNodes)
                        {
                            try
                            {
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Content.Name, xe.Name)]++;
                            }
                            catch (System.Exception)
                            {
                            }
                        }
                        // ChannelInfo and DiagFile arrays are sized here; Dictionary and
                        // DiagMessages are single nested objects and need no array.
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.ChannelInfo = new ProfileTypeS.ChannelInfoS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Content.Name, "ChannelInfo")]];
                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagFile = new string[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Content.Name, "DiagFile")]];
                        // child walks the profile's children, channelIndex fills ChannelInfo, and
                        // diagFileIndex fills DiagFile.
                        for (int child = 0, channelIndex = 0, diagFileIndex = 0;
                            child < current.ChildNodes.Count; current = current.ParentNode as XmlElement, child++)
                        {
                            // Steps down to profile child number child; each branch below may
                            // descend further before the iterator returns to the profile.
                            current = current.ChildNodes.Item(child) as XmlElement;
                            // Tags in this test are stored structurally below; any other profile
                            // child has its text offered to Profile.Content.Value by its tag.
                            if (!current.Name.Equals("ChannelInfo") && !current.Name.Equals("Dictionary") && !current.Name.Equals("DiagFile") && !current.Name.Equals("DiagMessage"))
                            {
                                try
                                {
                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Content.Name, current.Name)] = current.InnerText;
                                }
                                catch (System.Exception)
                                {
                                }
                            }
                            // Each ChannelInfo gets attributes, a child count, a DisplayName array
                            // and a fill loop.
                            if (current.Name.Equals("ChannelInfo"))
                            {
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.ChannelInfo[channelIndex] = new ProfileTypeS.ChannelInfoS();
                                foreach (XmlAttribute xa in current.Attributes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.ChannelInfo[channelIndex].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.ChannelInfo[channelIndex].Attributes.Name, xa.Name)] = xa.Value;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                // Counts the ChannelInfo's children, only to size DisplayName.
                                foreach (XmlElement xe in current.ChildNodes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.ChannelInfo[channelIndex].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.ChannelInfo[channelIndex].Content.Name, xe.Name)]++;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                // DisplayName is sized from this channel's own count of
                                // DisplayName children.
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.ChannelInfo[channelIndex].DisplayName = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.ChannelInfo[channelIndex].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.ChannelInfo[channelIndex].Content.Name, "DisplayName")]];
                                // h walks the channel's children and H is the DisplayName cursor.
                                for (int h = 0, H = 0; h < current.ChildNodes.Count; current = current.ParentNode as XmlElement, h++)
                                {
                                    current = current.ChildNodes.Item(h) as XmlElement;
                                    // Non-DisplayName children of a channel are stored by tag in
                                    // its Content.Value.
                                    if (!current.Name.Equals("DisplayName"))
                                    {
                                        try
                                        {
                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.ChannelInfo[channelIndex].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.ChannelInfo[channelIndex].Content.Name, current.Name)] = current.InnerText;
                                        }
                                        catch (System.Exception)
                                        {
                                        }
                                    }
                                    // Each DisplayName becomes a NameTypeS with attributes and
                                    // title text.
                                    if (current.Name.Equals("DisplayName"))
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.ChannelInfo[channelIndex].DisplayName[H] = new NameTypeS();
                                        foreach (XmlAttribute xa in current.Attributes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.ChannelInfo[channelIndex].DisplayName[H].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.ChannelInfo[channelIndex].DisplayName[H].Attributes.Name, xa.Name)] = xa.Value;
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.ChannelInfo[channelIndex].DisplayName[H].Title = current.InnerText;
                                        H++;
                                    }
                                }
                                // channelIndex moves on only after the channel's loop has returned
                                // current to the ChannelInfo element.
                                channelIndex++;
                            }
                            else if (current.Name.Equals("Dictionary"))
                            {
                                // Dictionary is walked by child. UnitTypes, DataTypes and Objects
                                // are handled, and any other child is stepped over. Each of the
                                // three replaces its array on the existing Dictionary object.
                                for (int h = 0; h < current.ChildNodes.Count; current = current.ParentNode as XmlElement, h++)
                                {
                                    current = current.ChildNodes.Item(h) as XmlElement;
                                    if (current.Name.Equals("UnitTypes"))
                                    {
                                        // One UnitTypeTypeS per child node of UnitTypes. A
                                        // UnitTypes element with three children gives three slots,
                                        // each holding that child's full InnerText under the
                                        // child's own tag name in Content.Value.
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.UnitType = new UnitTypeTypeS[current.ChildNodes.Count];
                                        for (int c = 0; c < current.ChildNodes.Count; current = current.ParentNode as XmlElement, c++)
                                        {
                                            // The object is created before the child is read, so a
                                            // slot exists even if the store below is skipped by
                                            // its catch.
                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.UnitType[c] = new UnitTypeTypeS();
                                            current = current.ChildNodes.Item(c) as XmlElement;
                                            try
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.UnitType[c].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.UnitType[c].Content.Name, current.Name)] = current.InnerText;
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }
                                    }
                                    else if (current.Name.Equals("DataTypes"))
                                    {
                                        // One DataTypeTypeS per child of DataTypes. Each is filled
                                        // with the count-then-fill scheme: Comment, ArrayInfo,
                                        // SubItem and EnumInfo are arrays, and other children are
                                        // single values.
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType = new DataTypeTypeS[current.ChildNodes.Count];
                                        for (int c = 0; c < current.ChildNodes.Count; current = current.ParentNode as XmlElement, c++)
                                        {
                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c] = new DataTypeTypeS();
                                            current = current.ChildNodes.Item(c) as XmlElement;
                                            // Counts this data type's child tags for the four
                                            // arrays below.
                                            foreach (XmlElement xe in current.ChildNodes)
                                            {
                                                try
                                                {
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].Content.Name, xe.Name)]++;
                                                }
                                                catch (System.Exception)
                                                {
                                                }
                                            }
                                            // Arrays are sized from this data type's own counts; a
                                            // type without SubItem children gets a zero-length
                                            // SubItem array.
                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].Comment = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].Content.Name, "Comment")]];
                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].ArrayInfo = new ArrayInfoTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].Content.Name, "ArrayInfo")]];
                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem = new SubItemTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].Content.Name, "SubItem")]];
                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].EnumInfo = new EnumInfoTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].Content.Name, "EnumInfo")]];
                                            for (int I = 0, i = 0, j = 0, J = 0, e = 0;
                                                I < current.ChildNodes.Count; current = current.ParentNode as XmlElement, I++)
                                            {
                                                current = current.ChildNodes.Item(I) as XmlElement;
                                                // Tags in this test are stored structurally or, for
                                                // Properties, not stored. Every other data type
                                                // child has its text kept under its tag in
                                                // Content.Value.
                                                if (!current.Name.Equals("Comment") && !current.Name.Equals("ArrayInfo")
                                                    && !current.Name.Equals("SubItem") && !current.Name.Equals("EnumInfo") && !current.Name.Equals("Properties"))
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].Content.Name, current.Name)] = current.InnerText;
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                    }
                                                }
                                                // Comments become NameTypeS items with attributes
                                                // and title text, filled at Comment[i].
                                                if (current.Name.Equals("Comment"))
                                                {
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].Comment[i] = new NameTypeS();
                                                    foreach (XmlAttribute xa in current.Attributes)
                                                    {
                                                        try
                                                        {
                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].Comment[i].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].Comment[i].Attributes.Name, xa.Name)] = xa.Value;
                                                        }
                                                        catch (System.Exception)
                                                        {
                                                        }
                                                    }
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].Comment[i].Title = current.InnerText;
                                                    i++;
                                                }
                                                else if (current.Name.Equals("ArrayInfo"))
                                                {
                                                    // ArrayInfo has no counting pass: each of its
                                                    // children's text is stored by tag in
                                                    // ArrayInfo[j].Content.Value, and a repeated tag
                                                    // keeps the last value.
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].ArrayInfo[j] = new ArrayInfoTypeS();
                                                    for (int d = 0; d < current.ChildNodes.Count; current = current.ParentNode as XmlElement, d++)
                                                    {
                                                        current = current.ChildNodes.Item(d) as XmlElement;
                                                        try
                                                        {
                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].ArrayInfo[j].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].ArrayInfo[j].Content.Name, current.Name)] = current.InnerText;
                                                        }
                                                        catch (System.Exception)
                                                        {
                                                        }
                                                    }
                                                    j++;
                                                }
                                                else if (current.Name.Equals("SubItem"))
                                                {
                                                    // SubItem is a full count-then-fill level of its
                                                    // own, with arrays for DisplayName, Comment and
                                                    // Property.
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J] = new SubItemTypeS();
                                                    // Counts the SubItem's children to size its three
                                                    // arrays.
                                                    foreach (XmlElement xe in current.ChildNodes)
                                                    {
                                                        try
                                                        {
                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Content.Name, xe.Name)]++;
                                                        }
                                                        catch (System.Exception)
                                                        {
                                                        }
                                                    }
                                                    // Sizes DisplayName, Comment and Property for this
                                                    // SubItem from its counts.
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].DisplayName = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Content.Name, "DisplayName")]];
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Comment = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Content.Name, "Comment")]];
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Property = new PropertyTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Content.Name, "Property")]];
                                                    // s is the child index. S is the DisplayName cursor,
                                                    // R the Comment cursor and r the Property cursor.
                                                    for (int s = 0, S = 0, R = 0, r = 0;
                                                        s < current.ChildNodes.Count; current = current.ParentNode as XmlElement, s++)
                                                    {
                                                        current = current.ChildNodes.Item(s) as XmlElement;
                                                        try
                                                        {
                                                            // Every child except Flags has its text offered to
                                                            // the SubItem's Content.Value, including
                                                            // DisplayName, Comment and Property. Whether those
                                                            // are kept depends on Content.Name listing them; the
                                                            // structured copies are made below.
                                                            if (!current.Name.Equals("Flags"))
                                                            {
                                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Content.Name, current.Name)] = current.InnerText;
                                                            }
                                                        }
                                                        catch (System.Exception)
                                                        {
                                                        }
                                                        // DisplayName entries go into DisplayName[S] with
                                                        // attributes and title text.
                                                        if (current.Name.Equals("DisplayName"))
                                                        {
                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].DisplayName[S] = new NameTypeS();
                                                            foreach (XmlAttribute xa in current.Attributes)
                                                            {
                                                                try
                                                                {
                                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].DisplayName[S].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].DisplayName[S].Attributes.Name, xa.Name)] = xa.Value;
                                                                }
                                                                catch (System.Exception)
                                                                {
                                                                }
                                                            }
                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].DisplayName[S].Title = current.InnerText;
                                                            S++;
                                                        }
                                                        else if (current.Name.Equals("Comment"))
                                                        {
                                                            // Comment entries go into Comment[R] with attributes
                                                            // and title text.
                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Comment[R] = new NameTypeS();
                                                            foreach (XmlAttribute xa in current.Attributes)
                                                            {
                                                                try
                                                                {
                                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Comment[R].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Comment[R].Attributes.Name, xa.Name)] = xa.Value;
                                                                }
                                                                catch (System.Exception)
                                                                {
                                                                }
                                                            }
                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Comment[R].Title = current.InnerText;
                                                            R++;
                                                        }
                                                        else if (current.Name.Equals("Flags"))
                                                        {
                                                            // Flags is a single object on the SubItem. Each
                                                            // child's text is stored by tag in
                                                            // Flags.Content.Value, and Access additionally has
                                                            // its attributes copied. This p is a local of this
                                                            // loop only.
                                                            for (int p = 0; p < current.ChildNodes.Count; current = current.ParentNode as XmlElement, p++)
                                                            {
                                                                current = current.ChildNodes.Item(p) as XmlElement;
                                                                try
                                                                {
                                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Flags.Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Flags.Content.Name, current.Name)] = current.InnerText;
                                                                }
                                                                catch (System.Exception)
                                                                {
                                                                }
                                                                if (current.Name.Equals("Access"))
                                                                {
                                                                    foreach (XmlAttribute xa in current.Attributes)
                                                                    {
                                                                        try
                                                                        {
                                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Flags.Access.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Flags.Access.Attributes.Name, xa.Name)] = xa.Value;
                                                                        }
                                                                        catch (System.Exception)
                                                                        {
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else if (current.Name.Equals("Property"))
                                                        {
                                                            // Each Property child's text goes into
                                                            // Property[r].Content.Value by tag, and Desc
                                                            // additionally has its attributes kept.
                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Property[r] = new PropertyTypeS();
                                                            for (int g = 0; g < current.ChildNodes.Count; current = current.ParentNode as XmlElement, g++)
                                                            {
                                                                current = current.ChildNodes.Item(g) as XmlElement;
                                                                try
                                                                {
                                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Property[r].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Property[r].Content.Name, current.Name)] = current.InnerText;
                                                                }
                                                                catch (System.Exception)
                                                                {
                                                                }
                                                                if (current.Name.Equals("Desc"))
                                                                {
                                                                    foreach (XmlAttribute xa in current.Attributes)
                                                                    {
                                                                        try
                                                                        {
                                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Property[r].Desc.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].SubItem[J].Property[r].Desc.Attributes.Name, xa.Name)] = xa.Value;
                                                                        }
                                                                        catch (System.Exception)
                                                                        {
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            r++;
                                                        }
                                                    }
                                                    // J moves to the next SubItem slot once its loop has
                                                    // returned current to the SubItem element.
                                                    J++;
                                                }
                                                else if (current.Name.Equals("EnumInfo"))
                                                {
                                                    // EnumInfo holds arrays of Text and Comment plus a
                                                    // single Enum value, following the same
                                                    // count-then-fill steps.
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].EnumInfo[e] = new EnumInfoTypeS();
                                                    foreach (XmlElement xe in current.ChildNodes)
                                                    {
                                                        try
                                                        {
                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].EnumInfo[e].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].EnumInfo[e].Content.Name, xe.Name)]++;
                                                        }
                                                        catch (System.Exception)
                                                        {
                                                        }
                                                    }
                                                    // Text and Comment arrays are sized from this
                                                    // EnumInfo's counts.
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].EnumInfo[e].Text = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].EnumInfo[e].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].EnumInfo[e].Content.Name, "Text")]];
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].EnumInfo[e].Comment = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].EnumInfo[e].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].EnumInfo[e].Content.Name, "Comment")]];
                                                    // o walks the EnumInfo's children. O is the Text
                                                    // cursor and N the Comment cursor.
                                                    for (int o = 0, O = 0, N = 0;
                                                        o < current.ChildNodes.Count; current = current.ParentNode as XmlElement, o++)
                                                    {
                                                        current = current.ChildNodes.Item(o) as XmlElement;
                                                        // Each Text child becomes a NameTypeS at Text[O].
                                                        if (current.Name.Equals("Text"))
                                                        {
                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].EnumInfo[e].Text[O] = new NameTypeS();
                                                            foreach (XmlAttribute xa in current.Attributes)
                                                            {
                                                                try
                                                                {
                                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].EnumInfo[e].Text[O].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].EnumInfo[e].Text[O].Attributes.Name, xa.Name)] = xa.Value;
                                                                }
                                                                catch (System.Exception)
                                                                {
                                                                }
                                                            }
                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].EnumInfo[e].Text[O].Title = current.InnerText;
                                                            O++;
                                                        }
                                                        else if (current.Name.Equals("Enum"))
                                                        {
                                                            // Enum is single-valued; its text is stored under
                                                            // "Enum" in Content.Value, and a repeated Enum keeps
                                                            // the last value.
                                                            try
                                                            {
                                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].EnumInfo[e].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].EnumInfo[e].Content.Name, current.Name)] = current.InnerText;
                                                            }
                                                            catch (System.Exception)
                                                            {
                                                            }
                                                        }
                                                        else if (current.Name.Equals("Comment"))
                                                        {
                                                            // Each Comment child becomes a NameTypeS at
                                                            // Comment[N].
                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].EnumInfo[e].Comment[N] = new NameTypeS();
                                                            foreach (XmlAttribute xa in current.Attributes)
                                                            {
                                                                try
                                                                {
                                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].EnumInfo[e].Comment[N].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].EnumInfo[e].Comment[N].Attributes.Name, xa.Name)] = xa.Value;
                                                                }
                                                                catch (System.Exception)
                                                                {
                                                                }
                                                            }
                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.DataType[c].EnumInfo[e].Comment[N].Title = current.InnerText;
                                                            N++;
                                                        }
                                                    }
                                                    // e moves to the next EnumInfo slot of the data
                                                    // type.
                                                    e++;
                                                }
                                            }
                                        }
                                    }
                                    else if (current.Name.Equals("Objects"))
                                    {
                                        // One ObjectTypeS per child of Objects, each filled with
                                        // Name and Comment arrays and a nested Info.
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object = new ObjectTypeS[current.ChildNodes.Count];
                                        for (int b = 0; b < current.ChildNodes.Count; current = current.ParentNode as XmlElement, b++)
                                        {
                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b] = new ObjectTypeS();
                                            current = current.ChildNodes.Item(b) as XmlElement;
                                            // Counts each object's child tags for its Name and
                                            // Comment arrays and nothing else.
                                            foreach (XmlElement xe in current.ChildNodes)
                                            {
                                                try
                                                {
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Content.Name, xe.Name)]++;
                                                }
                                                catch (System.Exception)
                                                {
                                                }
                                            }
                                            // Name and Comment are the only arrays on an object;
                                            // Info is a single nested object.
                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Name = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Content.Name, "Name")]];
                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Comment = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Content.Name, "Comment")]];
                                            // k walks the object's children. K is the Name cursor
                                            // and J the Comment cursor.
                                            for (int k = 0, K = 0, J = 0; k < current.ChildNodes.Count; current = current.ParentNode as XmlElement, k++)
                                            {
                                                current = current.ChildNodes.Item(k) as XmlElement;
                                                // Tags in this test are handled structurally or, for
                                                // Flags and Properties, skipped. Other object
                                                // children, Index included, keep their text in
                                                // Content.Value.
                                                if (!current.Name.Equals("Name") && !current.Name.Equals("Comment") && !current.Name.Equals("Info") && !current.Name.Equals("Flags") && !current.Name.Equals("Properties"))
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Content.Name, current.Name)] = current.InnerText;
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                    }
                                                }
                                                // Index attributes are copied into the object's
                                                // Index, and its text was stored above.
                                                if (current.Name.Equals("Index"))
                                                {
                                                    foreach (XmlAttribute xa in current.Attributes)
                                                    {
                                                        try
                                                        {
                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Index.Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Index.Attributes.Name, xa.Name)] = xa.Value;
                                                        }
                                                        catch (System.Exception)
                                                        {
                                                        }
                                                    }
                                                }
                                                else if (current.Name.Equals("Name"))
                                                {
                                                    // Object names fill Name[K] with attributes and
                                                    // title text.
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Name[K] = new NameTypeS();
                                                    foreach (XmlAttribute xa in current.Attributes)
                                                    {
                                                        try
                                                        {
                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Name[K].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Name[K].Attributes.Name, xa.Name)] = xa.Value;
                                                        }
                                                        catch (System.Exception)
                                                        {
                                                        }
                                                    }
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Name[K].Title = current.InnerText;
                                                    K++;
                                                }
                                                else if (current.Name.Equals("Comment"))
                                                {
                                                    // Object comments fill Comment[J] with attributes
                                                    // and title text.
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Comment[J] = new NameTypeS();
                                                    foreach (XmlAttribute xa in current.Attributes)
                                                    {
                                                        try
                                                        {
                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Comment[J].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Comment[J].Attributes.Name, xa.Name)] = xa.Value;
                                                        }
                                                        catch (System.Exception)
                                                        {
                                                        }
                                                    }
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Comment[J].Title = current.InnerText;
                                                    J++;
                                                }
                                                else if (current.Name.Equals("Info"))
                                                {
                                                    // Info is handled like a sub-level: its children are
                                                    // counted to size the SubItem array, single children
                                                    // are stored by tag, and each SubItem is read into
                                                    // its own slot.
                                                    foreach (XmlElement xe in current.ChildNodes)
                                                    {
                                                        try
                                                        {
                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Info.Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Info.Content.Name, xe.Name)]++;
                                                        }
                                                        catch (System.Exception)
                                                        {
                                                        }
                                                    }
                                                    // Info.SubItem is sized from the count of SubItem
                                                    // children inside this Info.
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Info.SubItem = new ObjectInfoTypeS.SubItemS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Info.Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Info.Content.Name, "SubItem")]];
                                                    // a walks the Info's children and H is the SubItem
                                                    // cursor.
                                                    for (int a = 0, H = 0; a < current.ChildNodes.Count; current = current.ParentNode as XmlElement, a++)
                                                    {
                                                        current = current.ChildNodes.Item(a) as XmlElement;
                                                        // Non-SubItem Info children are stored by tag in
                                                        // Info.Content.Value.
                                                        if (!current.Name.Equals("SubItem"))
                                                        {
                                                            try
                                                            {
                                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Info.Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Info.Content.Name, current.Name)] = current.InnerText;
                                                            }
                                                            catch (System.Exception)
                                                            {
                                                            }
                                                        }
                                                        if (current.Name.Equals("SubItem"))
                                                        {
                                                            // Each SubItem gets its single values stored by tag,
                                                            // and its nested Info children are stored by tag in
                                                            // SubItem[H].Info.
                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Info.SubItem[H] = new ObjectInfoTypeS.SubItemS();
                                                            // u walks the SubItem's children; Info is the only
                                                            // child treated as a nested level.
                                                            for (int u = 0; u < current.ChildNodes.Count; current = current.ParentNode as XmlElement, u++)
                                                            {
                                                                current = current.ChildNodes.Item(u) as XmlElement;
                                                                if (!current.Name.Equals("Info"))
                                                                {
                                                                    try
                                                                    {
                                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Info.SubItem[H].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Info.SubItem[H].Content.Name, current.Name)] = current.InnerText;
                                                                    }
                                                                    catch (System.Exception)
                                                                    {
                                                                    }
                                                                }
                                                                if (current.Name.Equals("Info"))
                                                                {
                                                                    // v walks the nested Info's children, storing each
                                                                    // text by tag; its iterator brings current back to
                                                                    // that Info before the next check.
                                                                    for (int v = 0; v < current.ChildNodes.Count; current = current.ParentNode as XmlElement, v++)
                                                                    {
                                                                        current = current.ChildNodes.Item(v) as XmlElement;
                                                                        try
                                                                        {
                                                                            selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Info.SubItem[H].Info.Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.Dictionary.Object[b].Info.SubItem[H].Info.Content.Name, current.Name)] = current.InnerText;
                                                                        }
                                                                        catch (System.Exception)
                                                                        {
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // H moves to the next SubItem slot once current is
                                                            // back on the SubItem element.
                                                            H++;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (current.Name.Equals("DiagFile"))
                            {
                                // DiagFile values are plain strings kept in document order.
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagFile[diagFileIndex] = current.InnerText;
                                diagFileIndex++;
                            }
                            else if (current.Name.Equals("DiagMessages"))
                            {
                                // DiagMessages is a single object whose children are counted to
                                // size its four arrays.
                                foreach (XmlElement xe in current.ChildNodes)
                                {
                                    try
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.Content.Name, xe.Name)]++;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                }
                                // DiagReset, DiagReaction and DiagType share the EnumInfoTypeS
                                // shape, and DiagMessage has its own type; all four are sized from
                                // these counts.
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReset = new EnumInfoTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.Content.Name, "DiagReset")]];
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReaction = new EnumInfoTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.Content.Name, "DiagReaction")]];
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagType = new EnumInfoTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.Content.Name, "DiagType")]];
                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage = new DiagnosticsTypeS.DiagMessageS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.Content.Name, "DiagMessage")]];
                                // k walks the children. K fills DiagReset, J fills DiagReaction, j
                                // fills DiagMessage and e fills DiagType.
                                for (int k = 0, K = 0, J = 0, j = 0, e = 0;
                                    k < current.ChildNodes.Count; current = current.ParentNode as XmlElement, k++)
                                {
                                    current = current.ChildNodes.Item(k) as XmlElement;
                                    // DiagReset is read like EnumInfo: its children are counted,
                                    // Text and Comment are sized, and Enum is stored in
                                    // Content.Value.
                                    if (current.Name.Equals("DiagReset"))
                                    {
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReset[K] = new EnumInfoTypeS();
                                        foreach (XmlElement xe in current.ChildNodes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReset[K].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReset[K].Content.Name, xe.Name)]++;
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReset[K].Text = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReset[K].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReset[K].Content.Name, "Text")]];
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReset[K].Comment = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReset[K].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReset[K].Content.Name, "Comment")]];
                                        for (int i = 0, I = 0, H = 0; i < current.ChildNodes.Count; current = current.ParentNode as XmlElement, i++)
                                        {
                                            current = current.ChildNodes.Item(i) as XmlElement;
                                            if (current.Name.Equals("Text"))
                                            {
                                                // Each Text child becomes a NameTypeS at Text[I].
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReset[K].Text[I] = new NameTypeS();
                                                foreach (XmlAttribute xa in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReset[K].Text[I].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReset[K].Text[I].Attributes.Name, xa.Name)] = xa.Value;
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                    }
                                                }
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReset[K].Text[I].Title = current.InnerText;
                                                I++;
                                            }
                                            else if (current.Name.Equals("Enum"))
                                            {
                                                try
                                                {
                                                    // A repeated Enum in one DiagReset overwrites, so
                                                    // the last value is kept.
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReset[K].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReset[K].Content.Name, current.Name)] = current.InnerText;
                                                }
                                                catch (System.Exception)
                                                {
                                                }
                                            }
                                            else if (current.Name.Equals("Comment"))
                                            {
                                                // Each Comment child becomes a NameTypeS at
                                                // Comment[H].
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReset[K].Comment[H] = new NameTypeS();
                                                foreach (XmlAttribute xa in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReset[K].Comment[H].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReset[K].Comment[H].Attributes.Name, xa.Name)] = xa.Value;
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                    }
                                                }
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReset[K].Comment[H].Title = current.InnerText;
                                                H++;
                                            }
                                        }
                                        // K moves to the next DiagReset slot.
                                        K++;
                                    }
                                    else if (current.Name.Equals("DiagReaction"))
                                    {
                                        // DiagReaction repeats the DiagReset steps into its own
                                        // array, indexed by J.
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReaction[J] = new EnumInfoTypeS();
                                        foreach (XmlElement xe in current.ChildNodes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReaction[J].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReaction[J].Content.Name, xe.Name)]++;
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReaction[J].Text = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReaction[J].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReaction[J].Content.Name, "Text")]];
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReaction[J].Comment = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReaction[J].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReaction[J].Content.Name, "Comment")]];
                                        // h walks the reaction's children. H is the Text cursor
                                        // and G the Comment cursor.
                                        for (int h = 0, H = 0, G = 0; h < current.ChildNodes.Count; current = current.ParentNode as XmlElement, h++)
                                        {
                                            current = current.ChildNodes.Item(h) as XmlElement;
                                            if (current.Name.Equals("Text"))
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReaction[J].Text[H] = new NameTypeS();
                                                foreach (XmlAttribute xa in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReaction[J].Text[H].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReaction[J].Text[H].Attributes.Name, xa.Name)] = xa.Value;
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                    }
                                                }
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReaction[J].Text[H].Title = current.InnerText;
                                                H++;
                                            }
                                            else if (current.Name.Equals("Enum"))
                                            {
                                                try
                                                {
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReaction[J].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReaction[J].Content.Name, current.Name)] = current.InnerText;
                                                }
                                                catch (System.Exception)
                                                {
                                                }
                                            }
                                            else if (current.Name.Equals("Comment"))
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReaction[J].Comment[G] = new NameTypeS();
                                                foreach (XmlAttribute xa in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReaction[J].Comment[G].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReaction[J].Comment[G].Attributes.Name, xa.Name)] = xa.Value;
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                    }
                                                }
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagReaction[J].Comment[G].Title = current.InnerText;
                                                G++;
                                            }
                                        }
                                        // J moves to the next DiagReaction slot.
                                        J++;
                                    }
                                    else if (current.Name.Equals("DiagType"))
                                    {
                                        // DiagType repeats the same EnumInfoTypeS steps, indexed
                                        // by e.
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagType[e] = new EnumInfoTypeS();
                                        foreach (XmlElement xe in current.ChildNodes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagType[e].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagType[e].Content.Name, xe.Name)]++;
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagType[e].Text = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagType[e].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagType[e].Content.Name, "Text")]];
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagType[e].Comment = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagType[e].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagType[e].Content.Name, "Comment")]];
                                        // h walks the type's children. H is the Text cursor and G
                                        // the Comment cursor.
                                        for (int h = 0, H = 0, G = 0; h < current.ChildNodes.Count; current = current.ParentNode as XmlElement, h++)
                                        {
                                            current = current.ChildNodes.Item(h) as XmlElement;
                                            if (current.Name.Equals("Text"))
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagType[e].Text[H] = new NameTypeS();
                                                foreach (XmlAttribute xa in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagType[e].Text[H].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagType[e].Text[H].Attributes.Name, xa.Name)] = xa.Value;
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                    }
                                                }
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagType[e].Text[H].Title = current.InnerText;
                                                H++;
                                            }
                                            else if (current.Name.Equals("Enum"))
                                            {
                                                try
                                                {
                                                    selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagType[e].Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagType[e].Content.Name, current.Name)] = current.InnerText;
                                                }
                                                catch (System.Exception)
                                                {
                                                }
                                            }
                                            else if (current.Name.Equals("Comment"))
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagType[e].Comment[G] = new NameTypeS();
                                                foreach (XmlAttribute xa in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagType[e].Comment[G].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagType[e].Comment[G].Attributes.Name, xa.Name)] = xa.Value;
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                    }
                                                }
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagType[e].Comment[G].Title = current.InnerText;
                                                G++;
                                            }
                                        }
                                        // e moves to the next DiagType slot.
                                        e++;
                                    }
                                    else if (current.Name.Equals("DiagMessage"))
                                    {
                                        // DiagMessage holds six arrays plus a single Flags object,
                                        // all read by the same count-then-fill steps.
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j] = new DiagnosticsTypeS.DiagMessageS();
                                        foreach (XmlElement xe in current.ChildNodes)
                                        {
                                            try
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Content.Name, xe.Name)]++;
                                            }
                                            catch (System.Exception)
                                            {
                                            }
                                        }
                                        // MessageText, Description, CauseRemedy, Info, Hint and
                                        // URL are sized from this message's own counts.
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].MessageText = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Content.Name, "MessageText")]];
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Description = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Content.Name, "Description")]];
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].CauseRemedy = new DiagnosticsTypeS.DiagMessageS.CauseRemedyS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Content.Name, "CauseRemedy")]];
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Info = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Content.Name, "Info")]];
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Hint = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Content.Name, "Hint")]];
                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].URL = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Content.Name, "URL")]];
                                        for (int l = 0, L = 0, D = 0, C = 0, H = 0, I = 0, G = 0;
                                            l < current.ChildNodes.Count; current = current.ParentNode as XmlElement, l++)
                                        {
                                            current = current.ChildNodes.Item(l) as XmlElement;
                                            // Each MessageText child becomes a NameTypeS at
                                            // MessageText[L].
                                            if (current.Name.Equals("MessageText"))
                                            {
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].MessageText[L] = new NameTypeS();
                                                foreach (XmlAttribute xa in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].MessageText[L].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].MessageText[L].Attributes.Name, xa.Name)] = xa.Value;
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                    }
                                                }
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].MessageText[L].Title = current.InnerText;
                                                L++;
                                            }
                                            else if (current.Name.Equals("Description"))
                                            {
                                                // Each Description child becomes a NameTypeS at
                                                // Description[D].
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Description[D] = new NameTypeS();
                                                foreach (XmlAttribute xa in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Description[D].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Description[D].Attributes.Name, xa.Name)] = xa.Value;
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                    }
                                                }
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Description[D].Title = current.InnerText;
                                                D++;
                                            }
                                            else if (current.Name.Equals("Flags"))
                                            {
                                                // Flags keeps only its children's texts, stored by
                                                // tag in Flags.Content.Value; no attributes are
                                                // copied at this level.
                                                for (int i = 0; i < current.ChildNodes.Count; current = current.ParentNode as XmlElement, i++)
                                                {
                                                    current = current.ChildNodes.Item(i) as XmlElement;
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Flags.Content.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Flags.Content.Name, current.Name)] = current.InnerText;
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                    }
                                                }
                                            }
                                            else if (current.Name.Equals("CauseRemedy"))
                                            {
                                                // CauseRemedy has attributes and its own Cause and
                                                // Remedy arrays.
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].CauseRemedy[C] = new DiagnosticsTypeS.DiagMessageS.CauseRemedyS();
                                                foreach (XmlAttribute xa in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].CauseRemedy[C].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].CauseRemedy[C].Attributes.Name, xa.Name)] = xa.Value;
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                    }
                                                }
                                                foreach (XmlElement xe in current.ChildNodes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].CauseRemedy[C].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].CauseRemedy[C].Content.Name, xe.Name)]++;
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                    }
                                                }
                                                // Cause and Remedy are sized from this CauseRemedy's
                                                // counts.
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].CauseRemedy[C].Cause = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].CauseRemedy[C].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].CauseRemedy[C].Content.Name, "Cause")]];
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].CauseRemedy[C].Remedy = new NameTypeS[selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].CauseRemedy[C].Content.Count[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].CauseRemedy[C].Content.Name, "Remedy")]];
                                                // Upper case F is the child index here, f fills
                                                // Cause and E fills Remedy.
                                                for (int F = 0, f = 0, E = 0; F < current.ChildNodes.Count; current = current.ParentNode as XmlElement, F++)
                                                {
                                                    current = current.ChildNodes.Item(F) as XmlElement;
                                                    // Each Cause child becomes a NameTypeS at Cause[f].
                                                    if (current.Name.Equals("Cause"))
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].CauseRemedy[C].Cause[f] = new NameTypeS();
                                                        foreach (XmlAttribute xa in current.Attributes)
                                                        {
                                                            try
                                                            {
                                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].CauseRemedy[C].Cause[f].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].CauseRemedy[C].Cause[f].Attributes.Name, xa.Name)] = xa.Value;
                                                            }
                                                            catch (System.Exception)
                                                            {
                                                            }
                                                        }
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].CauseRemedy[C].Cause[f].Title = current.InnerText;
                                                        f++;
                                                    }
                                                    else if (current.Name.Equals("Remedy"))
                                                    {
                                                        // Each Remedy child becomes a NameTypeS at
                                                        // Remedy[E].
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].CauseRemedy[C].Remedy[E] = new NameTypeS();
                                                        foreach (XmlAttribute xa in current.Attributes)
                                                        {
                                                            try
                                                            {
                                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].CauseRemedy[C].Remedy[E].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].CauseRemedy[C].Remedy[E].Attributes.Name, xa.Name)] = xa.Value;
                                                            }
                                                            catch (System.Exception)
                                                            {
                                                            }
                                                        }
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].CauseRemedy[C].Remedy[E].Title = current.InnerText;
                                                        E++;
                                                    }
                                                }
                                                // C moves to the next CauseRemedy slot once current
                                                // is back on the CauseRemedy element.
                                                C++;
                                            }
                                            else if (current.Name.Equals("Info"))
                                            {
                                                // Each Info child becomes a NameTypeS at Info[H].
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Info[H] = new NameTypeS();
                                                foreach (XmlAttribute xa in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Info[H].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Info[H].Attributes.Name, xa.Name)] = xa.Value;
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                    }
                                                }
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Info[H].Title = current.InnerText;
                                                H++;
                                            }
                                            else if (current.Name.Equals("Hint"))
                                            {
                                                // Each Hint child becomes a NameTypeS at Hint[I].
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Hint[I] = new NameTypeS();
                                                foreach (XmlAttribute xa in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Hint[I].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Hint[I].Attributes.Name, xa.Name)] = xa.Value;
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                    }
                                                }
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].Hint[I].Title = current.InnerText;
                                                I++;
                                            }
                                            else if (current.Name.Equals("URL"))
                                            {
                                                // Each URL child becomes a NameTypeS at URL[G], with
                                                // its text kept as Title.
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].URL[G] = new NameTypeS();
                                                foreach (XmlAttribute xa in current.Attributes)
                                                {
                                                    try
                                                    {
                                                        selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].URL[G].Attributes.Value[Array.IndexOf(selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].URL[G].Attributes.Name, xa.Name)] = xa.Value;
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                    }
                                                }
                                                selNode.ESI.EtherCATInfo.Descriptions.Module[q].Profile.DiagMessages.DiagMessage[j].URL[G].Title = current.InnerText;
                                                G++;
                                            }
                                        }
                                        // j moves to the next DiagMessage slot.
                                        j++;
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
