/*
 * Exports the settings shown for the module selected in the tree as an XML configuration file. The
 * save handler checks that the selected tree node is a module node. It builds an XmlDocument whose
 * root is named after the module type, then picks one branch by the module's ident code. That
 * branch copies textbox, checkbox, list view or node-mask values into child elements, and the
 * handler then asks for a path and saves. Only the controls of the matching branch are read; any
 * other ident code yields a file holding just the declaration and an empty root.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Windows.Forms;
using System.Reflection;

namespace EtherCATClassLibrary
{
	internal partial class ECATUCTabModule : UserControl
	{
        private void bt_Save_Click(object sender, EventArgs e)
        {
            // The check compares the exact runtime type name as a string, so a class derived from
            // EtherCATNode_Module would not match; any other node type makes the click do nothing.
            if (m_TreeView.SelectedNode.GetType().Name == "EtherCATNode_Module")
            {
                UInt32 i;
                // values is shared by every switch below and is never reset. When a list text
                // matches no case, the element gets the previous code, or an empty string if none
                // was set yet.
                string values = "";
                EtherCATNode_Module lNode = (EtherCATNode_Module)(m_TreeView.SelectedNode);

                XmlDocument xmldoc = new System.Xml.XmlDocument();
                XmlDeclaration xmldecl;
                // Version 1.0, with no encoding and no standalone attribute written.
                xmldecl = xmldoc.CreateXmlDeclaration("1.0", null, null);
                xmldoc.AppendChild(xmldecl);
                XmlElement xmlroot, node;
                // The root name is "CFG_" plus the module type cut at its first slash, so a type
                // "X/Y" gives root "CFG_X"; a type with no slash is used whole.
                if (lNode.m_moduleType.IndexOf("/") != -1)
                    xmlroot = xmldoc.CreateElement("CFG_" + lNode.m_moduleType.Substring(0, lNode.m_moduleType.IndexOf("/")));
                else
                    xmlroot = xmldoc.CreateElement("CFG_" + lNode.m_moduleType);
                // Appended after the declaration so the declaration stays the first node of the
                // document.
                xmldoc.AppendChild(xmlroot);

                // 16-channel case: a Module element holds the two filter textbox texts exactly as
                // typed, with no validation. An InvertMask element then holds Ch0..Ch15 as
                // "True"/"False".
                if (lNode.m_moduleIdent == 0x11)
                {
                    node = xmldoc.CreateElement("Module");
                    xmlroot.AppendChild(node);
                    // module tracks the current parent element while node is reused for each new
                    // child.
                    XmlElement module = node;
                    node = xmldoc.CreateElement("DiFilterLow");
                    node.InnerText = this.tb_DI16_DIFilterLow.Text;
                    module.AppendChild(node);
                    node = xmldoc.CreateElement("DiFilterHigh");
                    node.InnerText = this.tb_DI16_DIFilterHigh.Text;
                    module.AppendChild(node);

                    // InvertMask is appended to the root, so it is a sibling of Module rather than
                    // nested in it.
                    node = xmldoc.CreateElement("InvertMask");
                    xmlroot.AppendChild(node);
                    module = node;
                    // Concatenating the UInt32 counter gives names Ch0 to Ch15; cb_DI16_Invert
                    // must hold at least 16 checkboxes.
                    for (i = 0; i < 16; i++)
                    {
                        node = xmldoc.CreateElement("Ch" + i);
                        node.InnerText = this.cb_DI16_Invert[i].Checked ? "True" : "False";
                        module.AppendChild(node);
                    }
                }
                else if (lNode.m_moduleIdent == 0x53)
                {
                    // Same layout as the 0x11 case, but with 32 channels read from the DI32
                    // controls.
                    node = xmldoc.CreateElement("Module");
                    xmlroot.AppendChild(node);
                    XmlElement module = node;
                    node = xmldoc.CreateElement("DiFilterLow");
                    node.InnerText = this.tb_DI32_DIFilterLow.Text;
                    module.AppendChild(node);
                    node = xmldoc.CreateElement("DiFilterHigh");
                    node.InnerText = this.tb_DI32_DIFilterHigh.Text;
                    module.AppendChild(node);

                    node = xmldoc.CreateElement("InvertMask");
                    xmlroot.AppendChild(node);
                    module = node;
                    for (i = 0; i < 32; i++)
                    {
                        node = xmldoc.CreateElement("Ch" + i);
                        node.InnerText = this.cb_DI32_Invert[i].Checked ? "True" : "False";
                        module.AppendChild(node);
                    }
                }
                else if (lNode.m_moduleIdent == 0x12)
                {
                    // This case writes only an FSV element, with one True/False child per
                    // checkbox, for 16 channels.
                    node = xmldoc.CreateElement("FSV");
                    xmlroot.AppendChild(node);
                    XmlElement module = node;
                    for (i = 0; i < 16; i++)
                    {
                        node = xmldoc.CreateElement("Ch" + i);
                        node.InnerText = this.cb_DO16_FSV[i].Checked ? "True" : "False";
                        module.AppendChild(node);
                    }
                }
                else if (lNode.m_moduleIdent == 0x57)
                {
                    // FSV layout as in 0x12, with 32 channels from cb_DO32_FSV.
                    node = xmldoc.CreateElement("FSV");
                    xmlroot.AppendChild(node);
                    XmlElement module = node;
                    for (i = 0; i < 32; i++)
                    {
                        node = xmldoc.CreateElement("Ch" + i);
                        node.InnerText = this.cb_DO32_FSV[i].Checked ? "True" : "False";
                        module.AppendChild(node);
                    }
                }
                else if (lNode.m_moduleIdent == 0x69)
                {
                    // FSV layout as in 0x12, with 8 channels from cb_DO8_FSV.
                    node = xmldoc.CreateElement("FSV");
                    xmlroot.AppendChild(node);
                    XmlElement module = node;
                    for (i = 0; i < 8; i++)
                    {
                        node = xmldoc.CreateElement("Ch" + i);
                        node.InnerText = this.cb_DO8_FSV[i].Checked ? "True" : "False";
                        module.AppendChild(node);
                    }
                }
                else if (lNode.m_moduleIdent == 0x04)
                {
                    // Only the first row of lvModule_AI is read, so one integration time and one
                    // input range are written for the whole module.
                    node = xmldoc.CreateElement("Module");
                    xmlroot.AppendChild(node);
                    XmlElement module = node;
                    node = xmldoc.CreateElement("IntegrationTime");
                    // Subitem 4 holds the frequency text: "50Hz" gives "128" and "60Hz" gives "0".
                    // Other text leaves values empty, since nothing set it earlier on this path.
                    switch (this.lvModule_AI.Items[0].SubItems[4].Text)
                    {
                        case "50Hz":
                            values = Convert.ToString(128);
                            break;
                        case "60Hz":
                            values = Convert.ToString(0);
                            break;
                    }
                    node.InnerText = values;
                    module.AppendChild(node);

                    node = xmldoc.CreateElement("InputRange");
                    // Subitem 3 holds the range text, mapped to codes 7 to 13. An unmatched text
                    // keeps the integration code, so with "50Hz" selected the InputRange element
                    // would read "128".
                    switch (this.lvModule_AI.Items[0].SubItems[3].Text)
                    {
                        case "4~20 mA":
                            values = Convert.ToString(7);
                            break;
                        case "+/- 10 V":
                            values = Convert.ToString(8);
                            break;
                        case "+/- 5 V":
                            values = Convert.ToString(9);
                            break;
                        case "+/- 1 V":
                            values = Convert.ToString(10);
                            break;
                        case "+/- 500 mV":
                            values = Convert.ToString(11);
                            break;
                        case "+/- 150 mV":
                            values = Convert.ToString(12);
                            break;
                        case "+/- 20 mA":
                            values = Convert.ToString(13);
                            break;
                    }
                    node.InnerText = values;
                    module.AppendChild(node);
                    module = (XmlElement)module.ParentNode;
                    // WDTMask is another child of the root, filled from the node's own
                    // AIMaskIsClicked array rather than from a control. That array needs at least
                    // 8 entries.
                    node = xmldoc.CreateElement("WDTMask");
                    xmlroot.AppendChild(node);
                    module = (XmlElement)node;
                    for (i = 0; i < 8; i++)
                    {
                        node = xmldoc.CreateElement("Ch" + i);
                        node.InnerText = lNode.AIMaskIsClicked[(int)i] == true ? "True" : "False";
                        module.AppendChild(node);
                    } 
                }
                else if (lNode.m_moduleIdent == 0x17)
                {
                    // Unlike 0x04, each of 8 rows of lvModule_AIPUH gives its own range, so the
                    // list must hold at least 8 rows.
                    node = xmldoc.CreateElement("InputRange");
                    xmlroot.AppendChild(node);
                    XmlElement module = node;
                    for (i = 0; i < 8; i++)
                    {
                        // An unmatched text repeats the previous channel's code. For example, if
                        // Ch2's text matches no case after Ch1 was "0~10 V", Ch2 is written as
                        // "72".
                        switch (this.lvModule_AIPUH.Items[(int)i].SubItems[(int)(0x03)].Text)
                        {
                            case "4~20 mA":
                                values = Convert.ToString(7);
                                break;
                            case "+/- 10 V":
                                values = Convert.ToString(8);
                                break;
                            case "0~20 mA":
                                values = Convert.ToString(70);
                                break;
                            case "0~10 V":
                                values = Convert.ToString(72);
                                break;
                            case "0~500 mV":
                                values = Convert.ToString(67);
                                break;
                        }
                        node = xmldoc.CreateElement("Ch" + i);
                        node.InnerText = values;
                        module.AppendChild(node);
                    }
                    // Same mask layout as the 0x04 case, again taken from the node's
                    // AIMaskIsClicked array.
                    node = xmldoc.CreateElement("WDTMask");
                    xmlroot.AppendChild(node);
                    module = node;
                    for (i = 0; i < 8; i++)
                    {
                        node = xmldoc.CreateElement("Ch" + i);
                        node.InnerText = lNode.AIMaskIsClicked[(int)i] == true ? "True" : "False";
                        module.AppendChild(node);
                    } 
                }
                else if (lNode.m_moduleIdent == 0x18)
                {
                    // Four output channels take their range codes from column 3 of lvModule_AO: 48
                    // for 0~20 mA, 49 for 4~20 mA and 50 for 0~10 V.
                    node = xmldoc.CreateElement("AoRange");
                    xmlroot.AppendChild(node);
                    XmlElement module = node;
                    for (i = 0; i < 4; i++)
                    {
                        node = xmldoc.CreateElement("Ch" + i);
                        switch (this.lvModule_AO.Items[(int)i].SubItems[(int)(0x03)].Text)
                        {
                            case "0~20 mA":
                                values = Convert.ToString(48);
                                break;
                            case "4~20 mA":
                                values = Convert.ToString(49);
                                break;
                            case "0~10 V":
                                values = Convert.ToString(50);
                                break;
                        }
                        node.InnerText = values;
                        module.AppendChild(node);
                    }
                }
                else if (lNode.m_moduleIdent == 0x19)
                {
                    // Uses the same codes as 0x18 for the ranges both share, and adds 51 for 0~5
                    // V, 55 for +/- 5 V and 57 for +/- 10 V, read from lvModule_AOH.
                    node = xmldoc.CreateElement("AoRange");
                    xmlroot.AppendChild(node);
                    XmlElement module = node;
                    for (i = 0; i < 4; i++)
                    {
                        node = xmldoc.CreateElement("Ch" + i);
                        switch (this.lvModule_AOH.Items[(int)i].SubItems[(int)(0x03)].Text)
                        {
                            // The case strings must match what the list shows.
                            case "4~20 mA":
                                values = Convert.ToString(49);
                                break;
                            case "0~20 mA":
                                values = Convert.ToString(48);
                                break;
                            case "0~5 V":
                                values = Convert.ToString(51);
                                break;
                            case "0~10 V":
                                values = Convert.ToString(50);
                                break;
                            case "+/- 5 V":
                                values = Convert.ToString(55);
                                break;
                            case "+/- 10 V":
                                values = Convert.ToString(57);
                                break;
                        }
                        node.InnerText = values;
                        module.AppendChild(node);
                    }
                }

                // The suggested file name is built the same way as the root element name, so the
                // saved file and its root element match by default.
                SaveFileDialog saveDialog = new SaveFileDialog();
                if (lNode.m_moduleType.IndexOf("/") != -1)
                    saveDialog.FileName = "CFG_" + lNode.m_moduleType.Substring(0, lNode.m_moduleType.IndexOf("/"));
                else
                    saveDialog.FileName = "CFG_" + lNode.m_moduleType;
                saveDialog.Filter = "xml files (*.xml)|*.xml";
                // Cancelling discards the built document with nothing written. With the dialog's
                // default OverwritePrompt, choosing an existing file asks before it is replaced.
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    xmldoc.Save(saveDialog.FileName);
                    // The message appears only after Save returns without throwing.
                    MessageBox.Show("Save config file success", "Information");
                }
            }
        }
    }
}
