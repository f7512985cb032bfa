/*
 * Lets the user read and change the station alias of the slave selected in a tree view. The caller
 * sets m_TreeView and shows the form modally. VisibleChanged loads the current alias from the bus
 * into a hexadecimal NumericUpDown. OK writes the value back by slave position, retrying on error,
 * and updates the tree node only after a success. Cancel closes with DialogResult.Cancel and
 * writes nothing.
 */
namespace EtherCATClassLibrary
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Advanced settings of the slave selected in m_TreeView: its ID (station alias). On show the
    /// ID is read from the slave; OK writes the new ID, updates the node's m_ID and caption and
    /// closes with DialogResult.OK, so the caller can show the new ID.
    /// </summary>
    internal class ECATformSlaveAdv : Form
    {
        private Label label1;
        private NumericUpDown nb_ID;
        private Button bt_OK;
        private Button bt_Cancel;
        /// <summary>
        /// Set by the caller before ShowDialog; its selected node must be a slave.
        /// </summary>
        internal TreeView m_TreeView;

        public ECATformSlaveAdv()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.nb_ID = new NumericUpDown();
            this.bt_OK = new Button();
            this.bt_Cancel = new Button();
            ((ISupportInitialize) this.nb_ID).BeginInit();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 18);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Slave ID: 0x";
            this.nb_ID.Hexadecimal = true;
            this.nb_ID.Location = new Point(100, 15);
            this.nb_ID.Maximum = new decimal(65535);
            this.nb_ID.Name = "nb_ID";
            this.nb_ID.Size = new Size(100, 22);
            this.nb_ID.TabIndex = 1;
            this.bt_OK.Location = new Point(40, 55);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new Size(75, 25);
            this.bt_OK.TabIndex = 2;
            this.bt_OK.Text = "OK";
            this.bt_OK.UseVisualStyleBackColor = true;
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            this.bt_Cancel.DialogResult = DialogResult.Cancel;
            this.bt_Cancel.Location = new Point(130, 55);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new Size(75, 25);
            this.bt_Cancel.TabIndex = 3;
            this.bt_Cancel.Text = "Cancel";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            base.AcceptButton = this.bt_OK;
            base.CancelButton = this.bt_Cancel;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(245, 92);
            base.Controls.Add(this.bt_Cancel);
            base.Controls.Add(this.bt_OK);
            base.Controls.Add(this.nb_ID);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ECATformSlaveAdv";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Advanced Settings";
            base.VisibleChanged += new EventHandler(this.ECATformSlaveAdv_VisibleChanged);
            ((ISupportInitialize) this.nb_ID).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// This also runs when the form hides, so it returns unless the form is visible and a slave
        /// is selected.
        /// </summary>
        private void ECATformSlaveAdv_VisibleChanged(object sender, EventArgs e)
        {
            EtherCATNode_Slave slave = this.m_TreeView.SelectedNode as EtherCATNode_Slave;
            if (!base.Visible || slave == null)
            {
                return;
            }
            // A slave's parent node is its NIC, which supplies the adapter index for the call.
            EtherCATNode_NIC nic = slave.Parent as EtherCATNode_NIC;
            ushort alias = 0;
            // Without an answer the ID stored on the node is shown.
            if (drabetix.aec_GetAliasByPosition(nic.m_nicIndex, slave.m_position, ref alias) != 0)
            {
                alias = slave.m_ID;
            }
            // nb_ID allows 0 to 0xFFFF, which covers every ushort value, so this assignment cannot
            // throw.
            this.nb_ID.Value = alias;
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            EtherCATNode_Slave slave = this.m_TreeView.SelectedNode as EtherCATNode_Slave;
            if (slave == null)
            {
                return;
            }
            EtherCATNode_NIC nic = slave.Parent as EtherCATNode_NIC;
            uint result = 0;
            byte count = 0;
            // Up to 11 attempts, 10 ms apart, each with a 60 s timeout, as bt_SetAlias_Click does.
            do
            {
                // Convert.ToUInt16 cannot overflow here, because nb_ID's maximum is 65535.
                result = drabetix.aec_SetAliasByPosition(nic.m_nicIndex, slave.m_position, Convert.ToUInt16(this.nb_ID.Value), 60 * 1000);
                if (result != 0)
                {
                    count++;
                    Thread.Sleep(10);
                }
            }
            while (result != 0 && count < 11);
            if (result != 0)
            {
                MessageBox.Show("Communication busy, change slave ID fail! " + ErrorCode.APIErrorString(result, slave.m_hideTab), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // m_ID and the caption are kept in step. An ID of 26 gives "1a" from Convert.ToString,
            // shown as "(0x1A)" after ToUpper.
            slave.m_ID = Convert.ToUInt16(this.nb_ID.Value);
            slave.Text = slave.m_slaveName + " (0x" + Convert.ToString(slave.m_ID, 16).ToUpper() + ")";
            // Only this success path sets OK, which tells the caller the ID changed.
            base.DialogResult = DialogResult.OK;
            base.Close();
        }
    }
}
