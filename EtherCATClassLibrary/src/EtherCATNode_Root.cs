using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
    /// <summary>
    /// Root node that the host hands to ECATMain; every NIC node hangs directly under it. ESINode
    /// lists the devices of every ESI file in Global.ESIPath, so that slaves can be matched by
    /// vendor ID and product code.
    /// </summary>
    public class EtherCATNode_Root : TreeNode
    {
        internal ArrayList ESINode = new ArrayList();
        internal uint nicCount = 0;

        public EtherCATNode_Root(string text)
        {
            Text = text;
        }

        /// <summary>
        /// Rebuilds ESINode from the *.xml files in Global.ESIPath. A missing folder leaves the list
        /// empty; a file that cannot be read is skipped.
        /// </summary>
        internal void ScanESIFiles()
        {
            ESINode.Clear();
            if (!Directory.Exists(Global.ESIPath))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(Global.ESIPath, "*.xml"))
            {
                try
                {
                    new Xml().scanESI(ref ESINode, file);
                }
                catch { }
            }
        }
    }

    /// <summary>
    /// One device found in an ESI file: its identity, the file it is described in and the module
    /// file that file refers to. type 0 marks a device.
    /// </summary>
    internal class EtherCATNode_ESI
    {
        internal string m_ESIfilepath = "";
        internal string m_referencefilepath = "";
        internal uint m_vendorID = 0;
        internal uint m_productCode = 0;
        internal uint m_revisionNo = 0;
        internal uint m_serialNo = 0;
        internal int type = 0;
    }
}
