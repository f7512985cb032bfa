/*
 * Shows a modal dialog about an EtherCAT link-down or topology change on one NIC and lets the user
 * either reopen (rescan) or close the device. The caller must fill ECATFunction with callbacks
 * before a button or the timer fires, since the handlers call them in fixed orders. The Load
 * handler builds the message from the constructor's state. The TOPO_ methods can later rewrite the
 * message and start or cancel a countdown whose expiry runs callback 1. Both buttons remove the
 * NIC node from the tree and leave m_TreeNode pointing at its parent.
 */
namespace EtherCATClassLibrary
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class ECATformErrReopen : Form
    {
        private IContainer components;
        /// <summary>
        /// Slot 0 is called only by Reopen, slot 1 only when the countdown expires, and slots 2 and
        /// 3 by both buttons. Invoking an unassigned slot throws NullReferenceException.
        /// </summary>
        public ECATDelegate[] ECATFunction = new ECATDelegate[4];
        internal Label lb_linkState;
        private Button bt_linkReopen;
        private Button bt_closeDev;
        internal Timer ErrReopen_Timer;
        internal Label timeLabel;
        internal Label label1;
        internal Label label2;

        /// <summary>
        /// Starts as the NIC node passed in. After either button it holds that node's parent Root
        /// node, so the caller can read it once ShowDialog returns.
        /// </summary>
        internal TreeNode m_TreeNode;
        private uint m_nicIndex;
        private ushort m_alias;
        private bool m_match;
        private drabetix.TOPOLOGY_STATE m_linkErrorState;
        /// <summary>
        /// Seconds shown in timeLabel. It drops by one on each 1000 ms tick.
        /// </summary>
        internal int timeLeft;

        public ECATformErrReopen(uint NICIndex, ushort Alias, bool match, drabetix.TOPOLOGY_STATE STATE, TreeNode MainForm)
        {
            this.InitializeComponent();
            this.m_TreeNode = MainForm;
            this.m_nicIndex = NICIndex;
            this.m_alias = Alias;
            this.m_match = match;
            this.m_linkErrorState = STATE;
        }

        private void formErrReopen_Load(object sender, EventArgs e)
        {
            // Any other TOPOLOGY_STATE keeps the generic text set in InitializeComponent.
            if (this.m_linkErrorState == drabetix.TOPOLOGY_STATE.TOPO_LINKDOWN)
            {
                // X4 pads the alias to four hex digits, so alias 0x12 on NIC 1 reads "Slave ID:
                // 0x0012 on NIC: 1 link down! ...".
                this.lb_linkState.Text = "Slave ID: 0x" + string.Format("{0:X4}", this.m_alias) + " on NIC: " + string.Format("{0:D}", this.m_nicIndex) + " link down! Close or Reopen!";
            }
            else if (this.m_linkErrorState == drabetix.TOPOLOGY_STATE.TOPO_CHANGE)
            {
                // When match is false the alias is not shown, and the slave is reported as new.
                if (this.m_match)
                {
                    this.lb_linkState.Text = "Slave ID: 0x" + string.Format("{0:X4}", this.m_alias) + " on NIC: " + string.Format("{0:D}", this.m_nicIndex) + " Topology changed! Close or Reopen!";
                }
                else
                {
                    this.lb_linkState.Text = "New slave found on NIC: " + string.Format("{0:D}", this.m_nicIndex) + " Topology changed! Close or Reopen!";
                }
            }
        }

        /// <summary>
        /// Order matters here. Callbacks 2 and 3 run while the NIC node is still in the tree. The
        /// node is then removed and the form closed before ECATFunction[0] runs; it is disposed
        /// after that scan, because under Mono a dialog opened after disposing this modal form
        /// never lets this form's ShowDialog return.
        /// </summary>
        private void bt_linkReopen_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form makes ShowDialog return OK once this handler
            // finishes.
            base.DialogResult = DialogResult.OK;
            // Requires m_TreeNode to be an EtherCATNode_NIC whose parent is an EtherCATNode_Root.
            EtherCATNode_NIC tag = this.m_TreeNode as EtherCATNode_NIC;
            EtherCATNode_Root parent = this.m_TreeNode.Parent as EtherCATNode_Root;
            this.ECATFunction[2].Invoke(null, null);
            this.ECATFunction[3].Invoke(null, null);
            tag.Nodes.Clear();
            tag.Remove();
            this.m_TreeNode = parent;
            base.Close();
            this.ECATFunction[0].Invoke(null, null);
            base.Dispose();
        }

        private void bt_closeDev_Click(object sender, EventArgs e)
        {
            // Retry lets the caller tell Close Device apart from Reopen (OK).
            base.DialogResult = DialogResult.Retry;
            EtherCATNode_NIC tag = this.m_TreeNode as EtherCATNode_NIC;
            EtherCATNode_Root parent = this.m_TreeNode.Parent as EtherCATNode_Root;
            this.ECATFunction[2].Invoke(null, null);
            // Unlike Reopen, this closes and disposes the form before callback 3 and before the
            // node is removed. The NIC's child nodes are not cleared first.
            base.Close();
            base.Dispose();
            this.ECATFunction[3].Invoke(null, null);
            parent.Nodes.Remove(tag);
            this.m_TreeNode = parent;
        }

        private void ErrReopen_Timer_Tick(object sender, EventArgs e)
        {
            // Trace from timeLeft = 3: the label shows 2, 1 and 0 on the first three ticks, and
            // the fourth tick triggers the rescan, about four seconds after Start.
            if (this.timeLeft > 0)
            {
                this.timeLeft--;
                this.timeLabel.Text = Convert.ToString(this.timeLeft);
            }
            else
            {
                // Stopping first keeps a further tick from calling callback 1 again.
                this.ErrReopen_Timer.Stop();
                this.ECATFunction[1].Invoke(null, null);
                base.Close();
            }
        }

        /// <summary>
        /// Hides the countdown and stops the timer, which cancels a pending auto-rescan without
        /// resetting timeLeft.
        /// </summary>
        public void TOPO_LINKDOWN(uint NICIndex, ushort Alias)
        {
            this.LinkState = "Slave ID: 0x" + string.Format("{0:X4}", Alias) + " on NIC: " + string.Format("{0:D}", NICIndex) + " link down! Topology may changed! Close or Reopen!";
            this.Label1 = false;
            this.TimeLabel = false;
            this.Label2 = false;
            this.ErrReopen_Timer.Stop();
        }

        /// <summary>
        /// Restarts the countdown at 3 seconds and shows it, so the auto-rescan is armed again.
        /// </summary>
        public void TOPO_LINKUP(uint NICIndex, ushort Alias)
        {
            this.LinkState = "New slave link up on NIC: " + string.Format("{0:D}", NICIndex) + " after down! Topology may changed! Close or Reopen!";
            this.timeLeft = 3;
            this.Label1 = true;
            this.TimeLabel = true;
            this.TimeLabelText = Convert.ToString(this.timeLeft);
            this.Label2 = true;
            this.ErrReopen_Timer.Start();
        }

        /// <summary>
        /// Works like TOPO_LINKUP, with match choosing between the known-slave text and the
        /// new-slave text.
        /// </summary>
        public void TOPO_CHANGE(uint NICIndex, ushort Alias, bool match)
        {
            if (match)
            {
                this.LinkState = "Slave ID: 0x" + string.Format("{0:X4}", Alias) + " on NIC: " + string.Format("{0:D}", NICIndex) + " topology changed! Close or Reopen!";
            }
            else
            {
                this.LinkState = "New slave found on NIC: " + string.Format("{0:D}", NICIndex) + " topology changed! Close or Reopen!";
            }
            this.timeLeft = 3;
            this.Label1 = true;
            this.TimeLabelText = Convert.ToString(this.timeLeft);
            this.TimeLabel = true;
            this.Label2 = true;
            this.ErrReopen_Timer.Start();
        }

        /// <summary>
        /// Write-only visibility switches used by the TOPO_ methods to show or hide the countdown
        /// labels.
        /// </summary>
        internal bool Label1
        {
            set
            {
                this.label1.Visible = value;
            }
        }

        internal bool Label2
        {
            set
            {
                this.label2.Visible = value;
            }
        }

        internal string LinkState
        {
            get
            {
                return this.lb_linkState.Text;
            }
            set
            {
                this.lb_linkState.Text = value;
            }
        }

        internal bool TimeLabel
        {
            set
            {
                this.timeLabel.Visible = value;
            }
        }

        internal string TimeLabelText
        {
            get
            {
                return this.timeLabel.Text;
            }
            set
            {
                this.timeLabel.Text = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns ErrReopen_Timer, so disposing the form also disposes the timer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer interval of 0x3e8 is 1000 ms, and the countdown labels start hidden.
        /// ControlBox is false, so the form closes only through its buttons or the timer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ECATformErrReopen));
            this.lb_linkState = new Label();
            this.bt_linkReopen = new Button();
            this.bt_closeDev = new Button();
            this.ErrReopen_Timer = new Timer(this.components);
            this.timeLabel = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            base.SuspendLayout();
            this.lb_linkState.Location = new Point(0x18, 0x16);
            this.lb_linkState.Name = "lb_linkState";
            this.lb_linkState.Size = new Size(0x145, 0x23);
            this.lb_linkState.TabIndex = 4;
            this.lb_linkState.Text = "Link down or topology changed! Close or Reopen!";
            this.bt_linkReopen.Location = new Point(0x34, 0x39);
            this.bt_linkReopen.Name = "bt_linkReopen";
            this.bt_linkReopen.Size = new Size(0x48, 20);
            this.bt_linkReopen.TabIndex = 1;
            this.bt_linkReopen.Text = "Reopen";
            this.bt_linkReopen.Click += new EventHandler(this.bt_linkReopen_Click);
            this.bt_closeDev.Location = new Point(0xbf, 0x39);
            this.bt_closeDev.Name = "bt_closeDev";
            this.bt_closeDev.Size = new Size(0x5e, 20);
            this.bt_closeDev.TabIndex = 3;
            this.bt_closeDev.Text = "Close Device";
            this.bt_closeDev.Click += new EventHandler(this.bt_closeDev_Click);
            this.ErrReopen_Timer.Interval = 0x3e8;
            this.ErrReopen_Timer.Tick += new EventHandler(this.ErrReopen_Timer_Tick);
            this.timeLabel.AutoSize = true;
            this.timeLabel.Location = new Point(0x119, 7);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new Size(11, 12);
            this.timeLabel.TabIndex = 5;
            this.timeLabel.Text = "3";
            this.timeLabel.Visible = false;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0xc3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x54, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "Auto rescan after";
            this.label1.Visible = false;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x12a, 7);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x18, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "Sec.";
            this.label2.Visible = false;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.ClientSize = new Size(0x15f, 0x5c);
            base.ControlBox = false;
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.timeLabel);
            base.Controls.Add(this.bt_closeDev);
            base.Controls.Add(this.bt_linkReopen);
            base.Controls.Add(this.lb_linkState);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ECATformErrReopen";
            this.Text = "Link Error!";
            base.Load += new EventHandler(this.formErrReopen_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Has the same shape as EventHandler. The handlers in this form always pass null for both
        /// arguments.
        /// </summary>
        public delegate void ECATDelegate(object sender, EventArgs e);
    }
}
