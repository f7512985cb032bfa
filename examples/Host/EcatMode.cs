using System;
using System.IO;
using System.Windows.Forms;
using EtherCATClassLibrary;

namespace Host
{
    /// <summary>
    /// ecat: the host's part for 004's ECATMain, as its comments name it. ECATMain is never shown;
    /// it renders into this form's tree, log list and panel.
    /// </summary>
    static class EcatMode
    {
        public static int Run(string[] args)
        {
            Form form = new Form { Text = "EtherCAT", Width = 1000, Height = 720 };
            Panel panel = new Panel { Dock = DockStyle.Fill };
            ListView list = new ListView { Dock = DockStyle.Bottom, Height = 150, View = View.Details };
            TreeView tree = new TreeView { Dock = DockStyle.Left, Width = 280, HideSelection = false };
            form.Controls.Add(panel);
            form.Controls.Add(list);
            form.Controls.Add(tree);

            ECATMain main = new ECATMain();
            main.m_TreeView = tree;
            main.m_ListView = list;
            main.m_panelMain = panel;
            main.Parent = form;
            main.EtherCATNode = new EtherCATNode_Root("EtherCAT");
            main.SetESIPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ethercat_slave_files"));
            main.ECATMain_Setting(form.Left, form.Width, form.Top, form.Height);
            tree.AfterSelect += main.ECAT_Select;

            // Load needs the window handle: callbacks marshal through Parent.BeginInvoke.
            form.Load += delegate { main.ECATMain_Load(null, EventArgs.Empty); };
            form.FormClosed += delegate { main.ECAT_CloseAllNic(); };
            Application.Run(form);
            return 0;
        }
    }
}
