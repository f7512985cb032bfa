using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using EtherCATClassLibrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The host of 004's ECATMain as examples/Host's ecat mode builds it, on the simulated network of
    /// stubs/drabetix (NIC 0: 8DI/8DO slave, modular coupler, 2AI slave; NIC 1: nothing). Modal
    /// dialogs are answered by Answer; message boxes are closed and their texts kept in Boxes.
    /// </summary>
    sealed class EcatHost : IDisposable
    {
        public Form Form = new Form { Width = 1000, Height = 720 };
        public TreeView Tree = new TreeView { Dock = DockStyle.Left, Width = 280, HideSelection = false };
        public ListView List = new ListView { Dock = DockStyle.Bottom, Height = 150, View = View.Details };
        public Panel Panel = new Panel { Dock = DockStyle.Fill };
        public ECATMain Main = new ECATMain();
        public List<string> Boxes = new List<string>();
        public Func<Form, bool> Answer = f => false;
        Timer watcher = new Timer { Interval = 50 };

        [DllImport("drabetix.dll")]
        public static extern uint aecsim_SetLink(uint nic, ushort position, int up);

        public EcatHost()
        {
            Form.Controls.Add(Panel);
            Form.Controls.Add(List);
            Form.Controls.Add(Tree);
            Main.m_TreeView = Tree;
            Main.m_ListView = List;
            Main.m_panelMain = Panel;
            Main.Parent = Form;
            Main.EtherCATNode = new EtherCATNode_Root("EtherCAT");
            Main.SetESIPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ethercat_slave_files"));
            Main.ECATMain_Setting(Form.Left, Form.Width, Form.Top, Form.Height);
            Tree.AfterSelect += Main.ECAT_Select;
            watcher.Tick += delegate
            {
                Form[] open = Application.OpenForms.Cast<Form>().ToArray();
                if (open.Any(f => f is WaitForm))
                    return;
                foreach (Form f in open)
                {
                    if (f == Form || !f.Visible || Answer(f))
                        continue;
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        Boxes.Add(f.Text + ": " + (text == null ? "" : text.GetValue(f)));
                        f.Close();
                    }
                }
            };
            watcher.Start();
            Form.Show();
            Main.ECATMain_Load(null, EventArgs.Empty);
            Pump(100);
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); System.Threading.Thread.Sleep(5); } while (DateTime.Now < end);
        }

        /// <summary>Root menu "Scan/Refresh", confirming the adapters the dialog ticks.</summary>
        public void Scan()
        {
            Answer = f =>
            {
                if (!(f is ECATformScanNIC)) return false;
                Call(f, "btScan_OK_Click", null, EventArgs.Empty);
                f.Close();
                return true;
            };
            Tree.SelectedNode = Main.EtherCATNode;
            Main.ECAT_Scan(null, null);
            Pump(200);
        }

        /// <summary>Answers the next file dialog with path.</summary>
        public void FileDialogAnswer(string path)
        {
            Answer = f =>
            {
                if (!f.GetType().FullName.Contains("CommonDialog")) return false;
                ComboBox name = f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && !(c.GetType().Name.Contains("Dir")));
                name.Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                Answer = g => false;
                return true;
            };
        }

        public EtherCATNode_NIC Nic { get { return (EtherCATNode_NIC)Main.EtherCATNode.Nodes[0]; } }
        public EtherCATNode_Slave Slave(int i) { return (EtherCATNode_Slave)Nic.Nodes[i]; }
        public string Log { get { return string.Join("\n", List.Items.Cast<ListViewItem>().Select(i => i.Text)); } }

        public T Tab<T>(string name) { return Get<T>(Main, name); }

        public void Select(TreeNode node)
        {
            Tree.SelectedNode = node;
            Pump(100);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static byte State(ushort position)
        {
            byte state = 0;
            drabetix.aec_GetDeviceState(0, 0, position, ref state);
            return state;
        }

        public void Dispose()
        {
            watcher.Stop();
            Main.ECAT_CloseAllNic();
            drabetix.aec_CloseDevice(0);
            aecsim_SetLink(0, 0, 1);
            Form.Close();
            Pump(50);
        }
    }

    public class EcatTests
    {
        static string Temp(string name)
        {
            return Path.Combine(Path.GetTempPath(), "ecat-test-" + name);
        }

        [Fact]
        public void Scan_FindsEtherCatAdapterAndSlavesMatchedWithEsi()
        {
            using (EcatHost h = new EcatHost())
            {
                h.Scan();
                Assert.Single(h.Main.EtherCATNode.Nodes);
                Assert.Contains("The NIC 0 (Simulated EtherCAT adapter) is an EtherCAT network", h.Log);
                Assert.DoesNotContain("NIC 1", h.Log);
                Assert.Equal(new[] { "Sim 8DI/8DO (0x1)", "Sim modular coupler (0x2)", "Sim 2AI (0x3)" }, h.Nic.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(10, h.Slave(1).Nodes.Count);
                Assert.True(h.Nic.m_runFlag);
                Assert.Empty(h.Boxes);
            }
        }
    }
}
