/*
 * Ctrl+Alt+P on a module node flips m_hideTab on its parent slave and grandparent NIC, then hides
 * or shows panel20 and panel4 from the slave's new flag.
 */
using System;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
	internal partial class ECATUCTabModule : UserControl
	{
		private void ECATUCTabModule_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.Alt)
			{
				if (e.KeyCode == Keys.P)
				{
					Type type = m_TreeView.SelectedNode.GetType();
					// The check compares the runtime type's name, so a subclass of the module type
					// does not match.
					if (type.Name == "EtherCATNode_Module")
					{
						EtherCATNode_NIC m_NIC = m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_NIC;//module->slave->nic
						EtherCATNode_Slave m_Slave = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
						m_NIC.m_hideTab = !m_NIC.m_hideTab;
						m_Slave.m_hideTab = !m_Slave.m_hideTab;
						CheckHidePage(m_Slave.m_hideTab);
					}
				}
			}
		}

		private void CheckHidePage(bool m_hideTab)
		{
			if (m_hideTab)
			{
				panel20.Visible = false;
				panel4.Visible = false;
			}
			else
			{
				panel20.Visible = true;
				panel4.Visible = true;
			}
		}
	}
}
