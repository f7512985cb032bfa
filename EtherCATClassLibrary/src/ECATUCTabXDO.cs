/*
 * Shows and edits the PDO node selected in a public TreeView, using two tab pages: Information
 * (name, direction, index) and Online (read-only entry count and total bit length). A caller
 * assigns m_TreeView, and optionally m_ListView, then calls a TabXDOSetting overload for the
 * selected PDO or module PDO. That call fills both pages, and the change events it raises copy the
 * values back onto the selected node. Every handler branches on the exact runtime type name of
 * m_TreeView.SelectedNode and reaches the slave and NIC nodes through fixed Parent links. Unless
 * m_selectNodeOnChanged is true, each accepted edit sets the NIC's m_inforChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
    internal class ECATUCTabXDO : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Owns the timer created in InitializeComponent, so disposing this container also disposes
        /// the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.TabControl TabXDO;
        internal System.Windows.Forms.TabPage TabXDO_Infor;
        internal System.Windows.Forms.ComboBox TabXDOInfor_Type;
        private System.Windows.Forms.Label label10;
        internal System.Windows.Forms.TextBox TabXDOInfor_Index;
        private System.Windows.Forms.Label label9;
        internal System.Windows.Forms.TextBox TabXDOInfor_Name;
        private System.Windows.Forms.Label label8;
        internal System.Windows.Forms.TabPage TabXDO_Online;
        internal System.Windows.Forms.TextBox TabXDOInfor_EntryCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Splitter splitter2;
        /// <summary>
        /// Runs at 1000 ms only while a TxPDO of a running slave is shown; TabXDOInfor_Show
        /// switches it on and off.
        /// </summary>
        internal System.Windows.Forms.Timer TabXDOInfor_Timer;
        internal System.Windows.Forms.TextBox TabXDOInfor_BitLength;
        private System.Windows.Forms.Label label16;

        /// <summary>
        /// Every method and handler reads SelectedNode through this field, so it must be assigned
        /// and have a selection before any of them runs.
        /// </summary>
        public System.Windows.Forms.TreeView m_TreeView;
        /// <summary>
        /// Optional. Validation errors are appended here only when it is non-null; otherwise they
        /// are dropped.
        /// </summary>
        public System.Windows.Forms.ListView m_ListView;
        /// <summary>
        /// While true, the change handlers still copy values into the node but leave the NIC's
        /// m_inforChanged untouched.
        /// </summary>
        public Boolean m_selectNodeOnChanged = false;
        Boolean m_pause;

        /// <summary>
        /// The component container and its timer are released only on an explicit Dispose, not from
        /// the finalizer path.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two pages. The Type combo holds RxPDO at index 0 and TxPDO at index 1. The
        /// Online text boxes are read-only, so only code fills them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TabXDO = new System.Windows.Forms.TabControl();
            this.TabXDO_Infor = new System.Windows.Forms.TabPage();
            this.TabXDOInfor_Type = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.TabXDOInfor_Index = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TabXDOInfor_Name = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TabXDO_Online = new System.Windows.Forms.TabPage();
            this.TabXDOInfor_BitLength = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.TabXDOInfor_EntryCount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.TabXDOInfor_Timer = new System.Windows.Forms.Timer(this.components);
            this.TabXDO.SuspendLayout();
            this.TabXDO_Infor.SuspendLayout();
            this.TabXDO_Online.SuspendLayout();
            this.SuspendLayout();
            this.TabXDO.Controls.Add(this.TabXDO_Infor);
            this.TabXDO.Controls.Add(this.TabXDO_Online);
            this.TabXDO.Location = new System.Drawing.Point(0, 0);
            this.TabXDO.Name = "TabXDO";
            this.TabXDO.SelectedIndex = 0;
            this.TabXDO.Size = new System.Drawing.Size(575, 443);
            this.TabXDO.TabIndex = 1;
            this.TabXDO_Infor.AutoScroll = true;
            this.TabXDO_Infor.Controls.Add(this.TabXDOInfor_Type);
            this.TabXDO_Infor.Controls.Add(this.label10);
            this.TabXDO_Infor.Controls.Add(this.TabXDOInfor_Index);
            this.TabXDO_Infor.Controls.Add(this.label9);
            this.TabXDO_Infor.Controls.Add(this.TabXDOInfor_Name);
            this.TabXDO_Infor.Controls.Add(this.label8);
            this.TabXDO_Infor.Location = new System.Drawing.Point(4, 22);
            this.TabXDO_Infor.Name = "TabXDO_Infor";
            this.TabXDO_Infor.Size = new System.Drawing.Size(567, 417);
            this.TabXDO_Infor.TabIndex = 0;
            this.TabXDO_Infor.Text = "Information";
            System.Windows.Forms.ComboBox.ObjectCollection _ArgsCmb = this.TabXDOInfor_Type.Items;
            Object[] _Args = { "RxPDO", "TxPDO" };
            _ArgsCmb.AddRange(_Args);
            this.TabXDOInfor_Type.Location = new System.Drawing.Point(102, 57);
            this.TabXDOInfor_Type.Name = "TabXDOInfor_Type";
            this.TabXDOInfor_Type.Size = new System.Drawing.Size(100, 20);
            this.TabXDOInfor_Type.TabIndex = 6;
            this.TabXDOInfor_Type.SelectedIndexChanged += new System.EventHandler(this.TabXDOInfor_Type_SelectedIndexChanged);
            this.label10.Location = new System.Drawing.Point(20, 60);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 20);
            this.label10.TabIndex = 7;
            this.label10.Text = "Type:";
            this.TabXDOInfor_Index.Location = new System.Drawing.Point(102, 99);
            this.TabXDOInfor_Index.Name = "TabXDOInfor_Index";
            this.TabXDOInfor_Index.Size = new System.Drawing.Size(264, 22);
            this.TabXDOInfor_Index.TabIndex = 3;
            this.TabXDOInfor_Index.TextChanged += new System.EventHandler(this.TabXDOInfor_Index_TextChanged);
            this.label9.Location = new System.Drawing.Point(20, 102);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 20);
            this.label9.TabIndex = 8;
            this.label9.Text = "Index:";
            this.TabXDOInfor_Name.Location = new System.Drawing.Point(102, 15);
            this.TabXDOInfor_Name.Name = "TabXDOInfor_Name";
            this.TabXDOInfor_Name.Size = new System.Drawing.Size(264, 22);
            this.TabXDOInfor_Name.TabIndex = 1;
            this.TabXDOInfor_Name.TextChanged += new System.EventHandler(this.TabXDOInfor_Name_TextChanged);
            this.label8.Location = new System.Drawing.Point(20, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 20);
            this.label8.TabIndex = 9;
            this.label8.Text = "Name:";
            this.TabXDO_Online.AutoScroll = true;
            this.TabXDO_Online.Controls.Add(this.TabXDOInfor_BitLength);
            this.TabXDO_Online.Controls.Add(this.label16);
            this.TabXDO_Online.Controls.Add(this.TabXDOInfor_EntryCount);
            this.TabXDO_Online.Controls.Add(this.label1);
            this.TabXDO_Online.Location = new System.Drawing.Point(4, 22);
            this.TabXDO_Online.Name = "TabXDO_Online";
            this.TabXDO_Online.Size = new System.Drawing.Size(567, 417);
            this.TabXDO_Online.TabIndex = 1;
            this.TabXDO_Online.Text = "Online";
            this.TabXDOInfor_BitLength.Location = new System.Drawing.Point(137, 62);
            this.TabXDOInfor_BitLength.Name = "TabXDOInfor_BitLength";
            this.TabXDOInfor_BitLength.ReadOnly = true;
            this.TabXDOInfor_BitLength.Size = new System.Drawing.Size(264, 22);
            this.TabXDOInfor_BitLength.TabIndex = 16;
            this.label16.Location = new System.Drawing.Point(24, 65);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(107, 20);
            this.label16.TabIndex = 17;
            this.label16.Text = "Total Bit Length:";
            this.TabXDOInfor_EntryCount.Location = new System.Drawing.Point(137, 24);
            this.TabXDOInfor_EntryCount.Name = "TabXDOInfor_EntryCount";
            this.TabXDOInfor_EntryCount.ReadOnly = true;
            this.TabXDOInfor_EntryCount.Size = new System.Drawing.Size(264, 22);
            this.TabXDOInfor_EntryCount.TabIndex = 13;
            this.label1.Location = new System.Drawing.Point(24, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 18;
            this.label1.Text = "Entry Count:";
            this.splitter2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 368);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(103, 3);
            this.splitter2.TabIndex = 0;
            this.splitter2.TabStop = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.TabXDO);
            this.Name = "ECATUCTabXDO";
            this.Size = new System.Drawing.Size(575, 443);
            this.TabXDO.ResumeLayout(false);
            this.TabXDO_Infor.ResumeLayout(false);
            this.TabXDO_Infor.PerformLayout();
            this.TabXDO_Online.ResumeLayout(false);
            this.TabXDO_Online.PerformLayout();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// m_TreeView and m_ListView remain null here until the caller assigns them.
        /// </summary>
        public ECATUCTabXDO()
        {
            InitializeComponent();
        }

        public void TabXDO_Online_Action()
        {
            TabXDO_Online.Enabled = true;
            TabXDO_Infor.Enabled  = false;

            // Throws if nothing is selected, because SelectedNode is dereferenced directly.
            Type selType = m_TreeView.SelectedNode.GetType();

            // Compares the exact type name, so a subclass of EtherCATNode_PDO would not match.
            if (selType.Name == "EtherCATNode_PDO")
            {
                // Removes at most one page, the one at index 2, leaving the two built-in pages.
                if (TabXDO.TabPages.Count > 2)
                {
                   TabXDO.TabPages.RemoveAt(2);
                }

                TabXDO.SelectedIndex = 0;
            }
      }

      public void TabXDOInfor_Show()
      {
          Type selType = m_TreeView.SelectedNode.GetType();

          // Any other node type leaves every field and the timer as they were.
          if ((selType.Name != "EtherCATNode_PDO") && (selType.Name != "EtherCATNode_ModulePDO"))
             return;

          if (selType.Name == "EtherCATNode_PDO")
          {
             EtherCATNode_PDO       selNode  = m_TreeView.SelectedNode as EtherCATNode_PDO;
             // A PDO node is expected directly under its slave, which sits directly under the NIC.
             EtherCATNode_Slave     selSlave = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
             EtherCATNode_NIC       selNIC   = m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_NIC;

             TabXDOInfor_EntryCount.Text = string.Format("{0:D}", selNode.m_entryCount);  //PDO Entry的数量

             if (selNode.m_pdoNodeType == EtherCATNode_PDO.PDONodeType.TxPdo)
             {  
                // Starts the timer only for a TxPdo whose slave state is above 2 while the NIC
                // runs. A TxPdo outside those conditions leaves the timer unchanged, whereas any
                // other PDO type stops it.
                if ((selSlave.m_currentState > 2) && (selNIC.m_runFlag == true))   //主站运行中
                {
                    TabXDOInfor_Timer.Interval = 1000;
                    TabXDOInfor_Timer.Enabled  = true; 
                }
             }
             else
                TabXDOInfor_Timer.Enabled = false; 
             
             TabXDOInfor_BitLength.Text = string.Format("{0:D}", selNode.m_bitLength);  //PDO Entry总bit长度

           }           

          if (selType.Name == "EtherCATNode_ModulePDO")
          {
             EtherCATNode_ModulePDO selModulePDO             = m_TreeView.SelectedNode as EtherCATNode_ModulePDO;
             // A module PDO sits one level deeper, so the slave is two levels up and the NIC
             // three.
             EtherCATNode_Slave     selSlave                 = m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_Slave;
             EtherCATNode_NIC       selNIC                   = m_TreeView.SelectedNode.Parent.Parent.Parent as EtherCATNode_NIC;

             TabXDOInfor_EntryCount.Text = string.Format("{0:D}", selModulePDO.m_entryCount);  //PDO Entry的数量

             if (selModulePDO.m_pdoNodeType == EtherCATNode_ModulePDO.PDONodeType.TxPdo)
             {  
                if ((selSlave.m_currentState > 2) && (selNIC.m_runFlag == true))   //主站运行中
                {
                    TabXDOInfor_Timer.Interval = 1000;
                    TabXDOInfor_Timer.Enabled  = true; 
                }
             }
             else
                TabXDOInfor_Timer.Enabled = false; 
             
             TabXDOInfor_BitLength.Text = string.Format("{0:D}", selModulePDO.m_bitLength);  //PDO Entry总bit长度
          }
      }


      /// <summary>
      /// Blanks only the two Online values; the Information page is left untouched.
      /// </summary>
      private void TabXDO_Clear()
      {
          TabXDOInfor_EntryCount.Text = "";
          TabXDOInfor_BitLength.Text  = "";

      }

      /// <summary>
      /// Fills cb_Obj with "null" first, so child i appears at item i+1; for example, two entries
      /// give three items. For a non-PDO selection it returns without clearing the combo.
      /// </summary>
      private void AddEntryNameToCB(ComboBox cb_Obj)
      {
          Type selType = m_TreeView.SelectedNode.GetType();

          if (selType.Name != "EtherCATNode_PDO")
             return;
                    
          EtherCATNode_PDO selPdoNode  = m_TreeView.SelectedNode as EtherCATNode_PDO;
          cb_Obj.Items.Clear();
          cb_Obj.Items.Add("null");
          for (int i = 0; i < selPdoNode.Nodes.Count; i++)
          {
              // Casts each child, so any child that is not an EtherCATNode_PDOEntry throws.
              cb_Obj.Items.Add(((EtherCATNode_PDOEntry)selPdoNode.Nodes[i]).m_entryName);
          }
      }

      private void menu_DelXdo_Click(object sender, EventArgs e)
      {
          Type selType = m_TreeView.SelectedNode.GetType();

          if (selType.Name != "EtherCATNode_PDO")
             return;

          EtherCATNode_PDO selNode  = m_TreeView.SelectedNode as EtherCATNode_PDO;
          // The parent is captured before Remove, because a removed TreeNode no longer has a
          // Parent to return.
          EtherCATNode_Slave selSlave = m_TreeView.SelectedNode.Parent as EtherCATNode_Slave;
          selNode.Remove();   
          m_TreeView.SelectedNode = selSlave;
      }

      private void menu_AddEntry_Click(object sender, EventArgs e)
      {
          Type selType = m_TreeView.SelectedNode.GetType();

          if (selType.Name != "EtherCATNode_PDO")
                  return;

          EtherCATNode_PDO selNode = m_TreeView.SelectedNode as EtherCATNode_PDO;
          // A new entry starts as an 8-bit UINT8 named "Entry".
          EtherCATNode_PDOEntry pdoNode = new EtherCATNode_PDOEntry("Entry");

          // Uses image 3 for TxPdo and image 4 otherwise, matching the icons set by the Type
          // handler.
          if (selNode.m_pdoNodeType == EtherCATNode_PDO.PDONodeType.TxPdo)
          {
              pdoNode.ImageIndex = 3;
              pdoNode.SelectedImageIndex = 3;
          }
          else
          {
              pdoNode.ImageIndex = 4;
              pdoNode.SelectedImageIndex = 4;
          }

          pdoNode.m_entryType = "UINT8";
          pdoNode.m_bitLength = 8;
          // The count is raised together with the child add, keeping m_entryCount equal to the
          // number of child nodes.
          selNode.m_entryCount++;
          selNode.Nodes.Add(pdoNode);

          m_TreeView.SelectedNode = pdoNode;
      }

      private void TabXDOInfor_Name_TextChanged(object sender, EventArgs e)
      {
          Type selType = m_TreeView.SelectedNode.GetType();
          if (selType.Name == "EtherCATNode_PDO")
          {
              EtherCATNode_PDO selNode = m_TreeView.SelectedNode as EtherCATNode_PDO;
              EtherCATNode_NIC selNIC  = m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_NIC;

              // An empty name is logged in red and returns before the change flag is set, so the
              // node keeps its previous name and label.
              if (TabXDOInfor_Name.Text == "")
              {
                  ListViewItem item = new ListViewItem("[Error] There is no name of PDO " + string.Format("{0:D}", selNode.m_xdoNum) + "!");
                  item.ForeColor = System.Drawing.Color.Red;
                  if (m_ListView != null)
                  {
                      m_ListView.Items.Add(item);
                      m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                  }
                  return;
              }

              //m_selectNodeOnChanged, selecting a node will trigger Name, Size, BitLength, Type 's onTextChanged event! 
              if (m_selectNodeOnChanged == false)
              {
                 selNIC.m_inforChanged = true;
              }

              if (TabXDOInfor_Name.Text != "")
              {
                  selNode.m_xdoName = TabXDOInfor_Name.Text;
              }

              // Keeps the tree label in step with the stored name.
              selNode.Text = TabXDOInfor_Name.Text;
          }
      }

      private void TabXDOInfor_Index_TextChanged(object sender, EventArgs e)
      {
          // A bare "0x" is ignored, so typing the prefix does not log a missing-index error.
          if (TabXDOInfor_Index.Text == "0x")
              return;

          Type selType = m_TreeView.SelectedNode.GetType();
          if (selType.Name == "EtherCATNode_PDO")
          {
              EtherCATNode_PDO selNode = m_TreeView.SelectedNode as EtherCATNode_PDO;
              EtherCATNode_NIC selNIC  = m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_NIC;


              if (TabXDOInfor_Index.Text == "")
              {
                  ListViewItem item = new ListViewItem("[Error] There is no index of PDO " + string.Format("{0:D}", selNode.m_xdoNum) + "!");
                  item.ForeColor = System.Drawing.Color.Red;
                  if (m_ListView != null)
                  {
                      m_ListView.Items.Add(item);
                      m_ListView.EnsureVisible(m_ListView.Items.Count - 1);
                  }
                  return;
              }

            //m_selectNodeOnChanged, selecting a node will trigger Name, Size, BitLength, Type 's onTextChanged event! 
             if (m_selectNodeOnChanged == false)
             {
                 selNIC.m_inforChanged = true;
             }

              try
              {
                  // For example, "0x1A00" becomes "1A00", which parses as hex to 6656, and "6656"
                  // parses as decimal to the same value. Only the lowercase prefix is recognised:
                  // "0X1A00" takes the decimal path and fails.
                  if (TabXDOInfor_Index.Text.StartsWith("0x"))
                  {
                      selNode.m_index = Convert.ToUInt32(TabXDOInfor_Index.Text.Remove(0, 2), 16);
                  }
                  else
                  {
                      selNode.m_index = Convert.ToUInt32(TabXDOInfor_Index.Text);
                  }
              }
              catch
              {
                  // On a parse failure m_index keeps its old value, although m_inforChanged may
                  // already have been set above.
                  MessageBox.Show("PDO index invalid input!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
              }

          }

      }

      /// <summary>
      /// Only sets the change flag; it stores no value on the node.
      /// </summary>
      private void TabXDOInfor_BitLength_TextChanged(object sender, EventArgs e)
      {
          Type selType = m_TreeView.SelectedNode.GetType();
          if (selType.Name == "EtherCATNode_PDO")
          {
              EtherCATNode_NIC selNIC  = m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_NIC;

              //m_selectNodeOnChanged, selecting a node will trigger Name, Size, BitLength, Type 's onTextChanged event! 
              if (m_selectNodeOnChanged == false)
              {
                  selNIC.m_inforChanged = true;
              }
          }
      }


      private void TabXDOInfor_Type_SelectedIndexChanged(object sender, EventArgs e)
      {
          Type selType = m_TreeView.SelectedNode.GetType();
          if (selType.Name == "EtherCATNode_PDO")
          {
              EtherCATNode_PDO selNode = m_TreeView.SelectedNode as EtherCATNode_PDO;
              EtherCATNode_NIC selNIC  = m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_NIC;
              
            //m_selectNodeOnChanged, selecting a node will trigger Name, Size, BitLength, Type 's onTextChanged event! 
              if (m_selectNodeOnChanged == false)
              {
                  selNIC.m_inforChanged = true;
              }

              // Combo text other than the two names changes nothing beyond the flag.
              if (TabXDOInfor_Type.Text == "TxPDO")
              {
                  selNode.m_pdoNodeType      = EtherCATNode_PDO.PDONodeType.TxPdo;
                  selNode.ImageIndex         = 3;
                  selNode.SelectedImageIndex = 3;

                  // Child icons follow the PDO's direction. foreach casts each child to
                  // EtherCATNode_Entry, so any child of another type throws.
                  foreach (EtherCATNode_Entry xdoEntry in selNode.Nodes)
                  {
                      xdoEntry.ImageIndex         = 3;
                      xdoEntry.SelectedImageIndex = 3;
                  }
              }

              if (TabXDOInfor_Type.Text == "RxPDO")
              {
                  selNode.m_pdoNodeType      = EtherCATNode_PDO.PDONodeType.RxPdo;
                  selNode.ImageIndex         = 4;
                  selNode.SelectedImageIndex = 4;

                  foreach (EtherCATNode_Entry xdoEntry in selNode.Nodes)
                  {
                      xdoEntry.ImageIndex         = 4;
                      xdoEntry.SelectedImageIndex = 4;
                  }
              }          
          }


      }

      /// <summary>
      /// Refreshes the Online values, then the Information fields. Every field handler acts only on
      /// "EtherCATNode_PDO" selections, so for a module PDO these assignments are not written back.
      /// </summary>
      public void TabXDOSetting(EtherCATNode_ModulePDO selNode)
      {

          EtherCATNode_NIC selNIC = selNode.Parent as EtherCATNode_NIC;

          TabXDOInfor_Show();
          TabXDO_Online_Action();
          TabXDOInfor_BitLength.Text = string.Format("{0:D}", selNode.m_bitLength);

          if (selNode.m_pdoNodeType == EtherCATNode_ModulePDO.PDONodeType.TxPdo)
          {
              TabXDOInfor_Type.Text = "TxPDO";
          }
          else if (selNode.m_pdoNodeType == EtherCATNode_ModulePDO.PDONodeType.RxPdo)
          {
              TabXDOInfor_Type.Text = "RxPDO";
          }

          TabXDOInfor_Name.Text  = selNode.m_xdoName;
          // Formats the index as hex with a lowercase prefix, for example 6656 as "0x1A00", which
          // the Index handler parses back to the same value.
          TabXDOInfor_Index.Text = "0x" + string.Format("{0:X}", selNode.m_index);

      }

      /// <summary>
      /// Any assignment here that changes a field's text runs that field's handler, which writes
      /// the value back to the selected node and sets the change flag unless m_selectNodeOnChanged
      /// is true.
      /// </summary>
      public void TabXDOSetting(EtherCATNode_PDO selNode)
      {
          EtherCATNode_NIC selNIC = selNode.Parent.Parent as EtherCATNode_NIC;

          TabXDOInfor_Show();
          TabXDO_Online_Action();
          TabXDOInfor_BitLength.Text = string.Format("{0:D}", selNode.m_bitLength);

          if (selNode.m_pdoNodeType == EtherCATNode_PDO.PDONodeType.TxPdo)
          {
              TabXDOInfor_Type.Text = "TxPDO";
          }
          else if (selNode.m_pdoNodeType == EtherCATNode_PDO.PDONodeType.RxPdo)
          {
              TabXDOInfor_Type.Text = "RxPDO";
          }

          // An empty m_xdoName makes the Name handler log a missing-name error.
          TabXDOInfor_Name.Text = selNode.m_xdoName;
          TabXDOInfor_Index.Text = "0x" + string.Format("{0:X}", selNode.m_index);
      }

      
    }
}
