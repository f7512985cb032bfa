/*
 * Declares four nested delegate types for this control: one shaped like an event handler, two
 * taking a string, one taking a ListViewItem.
 */
using System;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
	internal partial class ECATUCTabSlave : UserControl
	{
		public delegate void ECATDelegate(object sender, EventArgs e);
		public delegate void setButtonText(string s) ;
		private delegate void myDelegate(string aString);
		private delegate void itemAdd(ListViewItem p);
    }
}
