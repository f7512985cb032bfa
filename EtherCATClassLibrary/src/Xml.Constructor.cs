/*
 * Gives the partial Xml class a public parameterless constructor.
 */
using System.Xml;
using System.Xml.Schema;
using System.Resources;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
    partial class Xml
    {
        /// <summary>
        /// Empty body, so creating an instance runs only any field initializers.
        /// </summary>
        public Xml()
        {

        }
    }
}
