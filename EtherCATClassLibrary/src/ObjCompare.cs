using System;
using System.Collections;

namespace EtherCATClassLibrary
{
	/// <summary>
	/// Class to compare two objects (used when sorting)
	/// </summary>
	internal class ObjCompare : IComparer
    {
        /// <summary>
        /// Compare two objects
        /// </summary>
		/// <param name="x">The first object to be compared</param>
		/// <param name="y">The second object to be compared</param>
        public int Compare(Object x, Object y)
        {
            // Both arguments must be EtherCATNode_XDO instances; any other type throws
            // InvalidCastException during the sort.
            EtherCATNode_XDO a = (EtherCATNode_XDO) x;
            EtherCATNode_XDO b = (EtherCATNode_XDO) y;
            // The ordering rule lives entirely in the node's CompareTo, which is also handed the
            // first node as its second argument.
            return(a.CompareTo(b, a)); // compare both object based on its pre-defined 'CompareTo()' method
        }
    }
}
