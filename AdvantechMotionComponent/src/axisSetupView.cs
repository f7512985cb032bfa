/*
 * Builds a settings editor control: a tree view on the left lists setting groups by their text,
 * and a grid on the right is bound to a two-column table of names and configuration values. Each
 * ...Visible property keeps its flag and the matching top-level tree node in step. It adds the
 * node when the flag is turned on and removes it when the flag is turned off, finding it by its
 * text. After every such change the tree is re-sorted, the selection is restored by position
 * through SelectedNodeIndex, and InitDT is called last. The constructor wires up, once, a hidden
 * drop-down list inside the grid and a handler for row changes in the table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Motion;

namespace Advantech.MotionComponent
{
    /// <summary>
    /// Axis Setup Form Control
    /// </summary>
    /// <remarks>
    /// Using @Axis to connect to specific axis.
    /// </remarks>
    [DefaultProperty("Axis")]
    [ToolboxBitmap(typeof(axisSetupView), "Resources.axisSetupView.bmp")]
    public partial class axisSetupView : System.Windows.Forms.UserControl
    {
        #region axisSetupView private propeties
		/// <summary>
		/// Backing table for the grid. The constructor gives it a read-only "Name" column and an
		/// editable "Configuration Value" column before the grid is bound to it.
		/// </summary>
		private DataTable DT = new DataTable();
		/// <summary>
		/// Drop-down list that lives inside the grid's own Controls collection and starts hidden.
		/// Its selection changes are routed to cmb_Temp_SelectedIndexChanged.
		/// </summary>
		private ComboBox cmb_Temp = new ComboBox();
		/// <summary>
		/// Only stored and returned by ShowNumKeypad. It defaults to false.
		/// </summary>
		private bool m_ShowNumKeypad = false;
		/// <summary>
		/// Position of the selected top-level tree node, or -1 for none. The SelectedNodeIndex
		/// setter clamps it into range, and as an int field it starts at 0.
		/// </summary>
		private int m_SelectedNodeIndex;

        private bool IsDTInit = true;
		/// <summary>
		/// Visibility flags, one per setting group, with defaults as initialised here. IN1 Stop
		/// through Home, and Latch, start true. Backlash, Vibration, External Drive, Aux/Gen
		/// Output, Comparator and the others from here down start false.
		/// </summary>
		private bool m_IN1StopVisible = true;
		private bool m_IN2StopVisible = true;
		private bool m_IN4StopVisible = true;
		private bool m_IN5StopVisible = true;
		private bool m_BasicInfoVisible = true;
		private bool m_SpeedPatternVisible = true;
		private bool m_PulseInVisible = true;
		private bool m_PulseOutVisible = true;
		private bool m_AlarmVisible = true;
		private bool m_InPositionVisible = true;
		private bool m_ErcVisible = true;
		private bool m_SdVisible = true;
		private bool m_HlmtVisible = true;
		private bool m_SlmtVisible = true;
		private bool m_HomeVisible = true;
		private bool m_BacklashVisible = false;
		private bool m_VibrationVisible = false;
		private bool m_ExtDriveVisible = false;
		private bool m_AuxOutVisible = false;
		private bool m_ComparatorVisible = false;
		private bool m_LatchVisible = true;
		private bool m_CamDOVisible = false;
		private bool m_SimulateStartVisible = false;
		private bool m_DIFilterVisible = false;
		private bool m_JogVisible = false;
        private bool m_HomeSpeedVisible = false;

        private Axis m_Axis;
		/// <summary>
		/// Designer-made child controls created by InitializeComponent. The constructor indexes
		/// treeView1, dataGridView1 and its columns, and panel1, so they must exist before it runs.
		/// </summary>
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Panel panel1;
		private PictureBox pictureBox1;
		private ImageList imageList_Pic;
		private ImageList imageList_PulseOutReverse;
		private DataGridView dataGridView1;
		private Panel panel2;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblDesp;
		#endregion

		#region axisSetupView constructor
        /// <summary>
        /// AxisSetupView control constructor
        /// </summary>
        public axisSetupView()
        {
            // Must come first: every later step reaches into the controls, and into the two grid
            // columns, that this call creates.
            InitializeComponent();

			//Add Treenode
            InitPropertyTreeView();
			// ToString on a CultureInfo gives its name, and only an empty name leads to en-GB
			// being set. The assignment changes the UI culture of the whole current thread, not
			// just this control.
			string str_CurThreadCulture = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
			if (str_CurThreadCulture == "") {
				System.Threading.Thread.CurrentThread.CurrentUICulture = 
					new System.Globalization.CultureInfo("en-GB");
			}
            // Selects the first group once InitPropertyTreeView has filled the tree. With an empty
            // tree the selection is left alone and m_SelectedNodeIndex keeps its default 0.
            if (treeView1.Nodes.Count > 0) {
                treeView1.SelectedNode = treeView1.Nodes[0];
            }

            //Add DataTable to DataGridView
            
            DT.Columns.Add("Name");
            // Column order matters. Grid column 0 is bound to table column 0 and made read-only
            // below, so swapping these two Add calls would bind it to "Configuration Value" and
            // lock the values instead of the names.
            DT.Columns.Add("Configuration Value");
            // The grid's two columns, made in InitializeComponent, show the table's two columns
            // by name; binding fills the rows.
            dataGridView1.DataSource = DT;
            // Fixes the header height so it cannot be dragged to a new size.
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // DT.Columns[0].ToString() returns that column's name, "Name", so grid column 0 reads
            // the Name field of each row.
            dataGridView1.Columns[0].DataPropertyName = DT.Columns[0].ToString();            
            // Set after the DataSource assignment, so the grid adds no columns of its own on later
            // rebinding.
            dataGridView1.AutoGenerateColumns = false;            
            // Column 0 is as wide as the names currently on screen, and column 1 takes whatever
            // width is left.
            dataGridView1.Columns[0].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridView1.Columns[1].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // Name is locked both in the table and in the grid column. Editing through the grid is
            // blocked, and DataColumn.ReadOnly also makes code writes to Name on an existing row
            // throw.
            DT.Columns["Name"].ReadOnly = true;
            dataGridView1.Columns[0].ReadOnly = true;

            //Add ComboBox to add items by user.    
            cmb_Temp.DropDownStyle = ComboBoxStyle.DropDownList;
            // As a child of dataGridView1, the combo box's Location is measured from the grid's
            // top-left corner and it is clipped to the grid's area.
            cmb_Temp.Visible = false;
            cmb_Temp.SelectedIndexChanged += new EventHandler(cmb_Temp_SelectedIndexChanged);            
            dataGridView1.Controls.Add(this.cmb_Temp);
            
            //add data table row changed event
            DT.RowChanged += new DataRowChangeEventHandler(DT_RowChanged);
			// Collapses panel1 to zero height. This happens after the RowChanged handler is
			// attached, so all table and grid setup above is already done.
			this.panel1.Height = 0;
        }
		#endregion

		#region axisSetupView public properties
		/// <summary>
		/// Plain flag: unlike the ...Visible properties, the setter stores the value and does no
		/// tree, selection or table work.
		/// </summary>
		[Browsable(true)]
		[Category("Application")]
		[Description("Set/Get the index of left Treeview's selected node.")]
		public bool ShowNumKeypad
		{
			set {
				this.m_ShowNumKeypad = value;
			}
			get {
				return this.m_ShowNumKeypad;
			}
		}

		/// <summary>
		/// Clamps rather than rejects. A value past the end selects the last node and stores Count
		/// - 1, while a negative value, or any value on an empty tree, clears the selection and
		/// stores -1. Example: with 4 nodes, setting 9 selects Nodes[3] and the getter then returns
		/// 3, and setting 2 selects Nodes[2] and stores 2.
		/// </summary>
		[Browsable(true)]
		[Category("Layout")]
		[Description("Set/Get the index of left Treeview's selected node.")]
		public int SelectedNodeIndex
		{
			set {
				m_SelectedNodeIndex = value;
				// The raw value is stored first and then rewritten when out of range, so the field
				// never keeps an index the tree cannot satisfy after this setter returns.
				if (m_SelectedNodeIndex >= 0) {
					if (this.treeView1.Nodes.Count > 0) {
						if (m_SelectedNodeIndex >= this.treeView1.Nodes.Count) {
							this.treeView1.SelectedNode = 
								this.treeView1.Nodes[this.treeView1.Nodes.Count - 1];
							this.m_SelectedNodeIndex = this.treeView1.Nodes.Count - 1;
							return;
						} else {
							this.treeView1.SelectedNode = 
								this.treeView1.Nodes[this.m_SelectedNodeIndex];
							return;
						}
					} else {
						// Empty tree: nothing can be selected, so even a non-negative request is
						// turned into -1.
						this.treeView1.SelectedNode = null;
						this.m_SelectedNodeIndex = -1;
					}
				} else {
					// Any negative input, for example -5, is normalised to -1 and clears the
					// tree's selection.
					this.treeView1.SelectedNode = null;
					this.m_SelectedNodeIndex = -1;
				}
			}
			get {
				return this.m_SelectedNodeIndex;
			}
		}

        /// <summary>
        /// Adds or removes the top-level node "IN1 Stop". The text is the only link between this
        /// flag and its node, so lookup, Add and Remove all use the same string. Setting true twice
        /// adds no duplicate, and setting false with no node removes nothing, but the sort,
        /// reselection and InitDT still run on every call.
        /// </summary>
        [Browsable(true)]
        [Category("Display")]
        [Description("Determines whether the  IN1StopVisible properties is visible or hidden.")]
        public bool IN1StopVisible
        {
            set
            {
                this.m_IN1StopVisible = value;
                if (this.m_IN1StopVisible)
                {
                    string str = "IN1 Stop";
                    // Looking the node up before adding keeps at most one top-level node with this
                    // text.
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find == null)
                    {
                        // The new node goes to the end of the root collection; the Sort below
                        // moves it into place.
                        TreeNode TN = new TreeNode();
                        TN.Text = str;
                        this.treeView1.Nodes.Add(TN);
                    }
                }
                else
                {
                    string str = "IN1 Stop";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find != null)
                        this.treeView1.Nodes.Remove(TN_Find);
                }
                // Sort reorders the nodes alphabetically by text unless a TreeViewNodeSorter is
                // set, so any node's index can shift after an add or remove.
                this.treeView1.Sort();
                // Restores the selection by position, not by node: after the sort, whichever node
                // now sits at the stored index is selected. An index past the new end goes through
                // the SelectedNodeIndex setter to be clamped. On an empty tree Count - 1 is -1, so
                // that setter clears the selection and stores -1.
                if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = this.treeView1.Nodes.Count - 1;                
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];                
                // Runs last, after the tree order and selection have settled.
                InitDT();
            }
            get
            {
                return this.m_IN1StopVisible;
            }
        }

        /// <summary>
        /// Same pattern for "IN2 Stop". Example: with 5 nodes and index 4 selected, hiding this
        /// group leaves 4 nodes; since 4 &gt; 3, SelectedNodeIndex is set to 3 and the last node is
        /// selected.
        /// </summary>
        [Browsable(true)]
        [Category("Display")]
        [Description("Determines whether the  IN2StopVisible properties is visible or hidden.")]
        public bool IN2StopVisible
        {
            set
            {
                this.m_IN2StopVisible = value;
                if (this.m_IN2StopVisible)
                {
                    string str = "IN2 Stop";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find == null)
                    {
                        TreeNode TN = new TreeNode();
                        TN.Text = str;
                        this.treeView1.Nodes.Add(TN);
                    }
                }
                else
                {
                    string str = "IN2 Stop";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find != null)
                        this.treeView1.Nodes.Remove(TN_Find);
                }
                this.treeView1.Sort();
                // Reads the stored index through the getter, not treeView1.SelectedNode, so the
                // position kept in m_SelectedNodeIndex is what gets restored.
                if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = this.treeView1.Nodes.Count - 1;                
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];                
                InitDT();
            }
            get
            {
                return this.m_IN2StopVisible;
            }
        }

        /// <summary>
        /// Same pattern for "IN4 Stop". Example: with index 1 selected, adding a node that sorts to
        /// position 0 or 1 pushes the earlier nodes along. Selecting Nodes[1] again then lands on a
        /// different group than before.
        /// </summary>
        [Browsable(true)]
        [Category("Display")]
        [Description("Determines whether the  IN4StopVisible properties is visible or hidden.")]
        public bool IN4StopVisible
        {
            set
            {
                this.m_IN4StopVisible = value;
                if (this.m_IN4StopVisible)
                {
                    string str = "IN4 Stop";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find == null)
                    {
                        TreeNode TN = new TreeNode();
                        TN.Text = str;
                        this.treeView1.Nodes.Add(TN);
                    }
                }
                else
                {
                    string str = "IN4 Stop";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find != null)
                        this.treeView1.Nodes.Remove(TN_Find);
                }
                this.treeView1.Sort();
                if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = this.treeView1.Nodes.Count - 1;                
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];                
                InitDT();
            }
            get
            {
                return this.m_IN4StopVisible;
            }
        }

        /// <summary>
        /// Same pattern for "IN5 Stop". When the stored index is -1 and the tree is not empty, the
        /// first node is selected, but m_SelectedNodeIndex itself stays -1.
        /// </summary>
        [Browsable(true)]
        [Category("Display")]
        [Description("Determines whether the  IN5StopVisible properties is visible or hidden.")]
        public bool IN5StopVisible
        {
            set
            {
                this.m_IN5StopVisible = value;
                if (this.m_IN5StopVisible)
                {
                    string str = "IN5 Stop";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find == null)
                    {
                        TreeNode TN = new TreeNode();
                        TN.Text = str;
                        this.treeView1.Nodes.Add(TN);
                    }
                }
                else
                {
                    string str = "IN5 Stop";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find != null)
                        this.treeView1.Nodes.Remove(TN_Find);
                }
                this.treeView1.Sort();
                if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = this.treeView1.Nodes.Count - 1;                
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];                
                InitDT();
            }
            get
            {
                return this.m_IN5StopVisible;
            }
        }

        /// <summary>
        /// Same pattern for "Basic Info", which starts visible because m_BasicInfoVisible is
        /// initialised to true.
        /// </summary>
        [Browsable(true)]
        [Category("Display")]
        [Description("Determines whether the  PhyID and PPU properties is visible or hidden.")]
        public bool BasicInfoVisible
        {
            set
            {
                this.m_BasicInfoVisible = value;
                if (this.m_BasicInfoVisible)
                {
                    string str = "Basic Info";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find == null)
                    {
                        TreeNode TN = new TreeNode();
                        TN.Text = str;
                        this.treeView1.Nodes.Add(TN);
                    }
                }
                else
                {
                    string str = "Basic Info";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find != null)
                        this.treeView1.Nodes.Remove(TN_Find);
                }
                this.treeView1.Sort();
                if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = this.treeView1.Nodes.Count - 1;                
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];                
                InitDT();
            }
            get
            {
                return this.m_BasicInfoVisible;
            }
        }

        /// <summary>
        /// Same pattern for "Speed Pattern". Because Sort runs on every call, with the default
        /// sorter the node order depends only on the node texts, not on the order these properties
        /// are set in.
        /// </summary>
        [Browsable(true)]
        [Category("Display")]
        [Description("Determines whether the Speed Pattern properties is visible or hidden.")]
        public bool SpeedPatternVisible
        {
            set
            {
                this.m_SpeedPatternVisible = value;
                if (this.m_SpeedPatternVisible)
                {
                    string str = "Speed Pattern";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find == null)
                    {
                        TreeNode TN = new TreeNode();
                        TN.Text = str;
                        this.treeView1.Nodes.Add(TN);
                    }
                }
                else
                {
                    string str = "Speed Pattern";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find != null)
                        this.treeView1.Nodes.Remove(TN_Find);
                }
                this.treeView1.Sort();
                if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = this.treeView1.Nodes.Count - 1;                
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];                
                InitDT();
            }
            get
            {
                return this.m_SpeedPatternVisible;
            }
        }

        /// <summary>
        /// Same pattern for "Pulse In". The field is written before the tree is touched, so the
        /// getter already reports the new value while the tree and InitDT are updated.
        /// </summary>
        [Browsable(true)]
        [Category("Display")]
        [Description("Determines whether the Pulse In properties is visible or hidden.")]
        public bool PulseInVisible
        {
            set
            {
                this.m_PulseInVisible = value;
                if (this.m_PulseInVisible)
                {
                    string str = "Pulse In";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find == null)
                    {
                        TreeNode TN = new TreeNode();
                        TN.Text = str;
                        this.treeView1.Nodes.Add(TN);
                    }
                }
                else
                {
                    string str = "Pulse In";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find != null)
                        this.treeView1.Nodes.Remove(TN_Find);
                }
                this.treeView1.Sort();
                if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = this.treeView1.Nodes.Count - 1;                
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];                
                InitDT();
            }
            get
            {
                return this.m_PulseInVisible;
            }
        }

        /// <summary>
        /// Same pattern for "Pulse Out". Nodes are added to treeView1.Nodes, the root collection,
        /// so these group nodes never get a parent node here.
        /// </summary>
        [Browsable(true)]
        [Category("Display")]
        [Description("Determines whether the Pulse Out properties is visible or hidden.")]
        public bool PulseOutVisible
        {
            set
            {
                this.m_PulseOutVisible = value;
                if (this.m_PulseOutVisible)
                {
                    string str = "Pulse Out";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find == null)
                    {
                        TreeNode TN = new TreeNode();
                        TN.Text = str;
                        this.treeView1.Nodes.Add(TN);
                    }
                }
                else
                {
                    string str = "Pulse Out";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find != null)
                        this.treeView1.Nodes.Remove(TN_Find);
                }
                this.treeView1.Sort();
                if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = this.treeView1.Nodes.Count - 1;                
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];                
                InitDT();
            }
            get
            {
                return this.m_PulseOutVisible;
            }
        }

        /// <summary>
        /// Same pattern for "Alarm". Example: hiding the only node leaves Count 0. The stored
        /// index, even 0, is greater than -1, so SelectedNodeIndex is set to -1, which clears the
        /// selection.
        /// </summary>
        [Browsable(true)]
        [Category("Display")]
        [Description("Determines whether the Alarm properties is visible or hidden.")]
        public bool AlarmVisible
        {
            set
            {
                this.m_AlarmVisible = value;
                if (this.m_AlarmVisible)
                {
                    string str = "Alarm";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find == null)
                    {
                        TreeNode TN = new TreeNode();
                        TN.Text = str;
                        this.treeView1.Nodes.Add(TN);
                    }
                }
                else
                {
                    string str = "Alarm";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find != null)
                        this.treeView1.Nodes.Remove(TN_Find);
                }
                this.treeView1.Sort();
                if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = this.treeView1.Nodes.Count - 1;                
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];                
                InitDT();
            }
            get
            {
                return this.m_AlarmVisible;
            }
        }

        /// <summary>
        /// Same pattern for "In Position", written with braces around the reselection branches,
        /// which keep the same conditions and order.
        /// </summary>
        [Browsable(true)]
        [Category("Display")]
        [Description("Determines whether the InPosition properties is visible or hidden.")]
        public bool InPositionVisible
        {
            set
            {
                this.m_InPositionVisible = value;
                if (this.m_InPositionVisible)
                {
                    string str = "In Position";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find == null)
                    {
                        TreeNode TN = new TreeNode();
                        TN.Text = str;
                        this.treeView1.Nodes.Add(TN);
                    }
                }
                else
                {
                    string str = "In Position";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find != null)
                        this.treeView1.Nodes.Remove(TN_Find);
                }
                this.treeView1.Sort();
				// Three cases in order: clamp an index that now points past the end, reselect a
				// valid index, or fall back to the first node when the index is -1.
				if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1) {
                    SelectedNodeIndex = this.treeView1.Nodes.Count - 1;                
				} else if (SelectedNodeIndex != -1) {
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
				} else if (treeView1.Nodes.Count > 0) {
                    treeView1.SelectedNode = treeView1.Nodes[0];                
				}
                InitDT();
            }
            get
            {
                return this.m_InPositionVisible;
            }
        }

        /// <summary>
        /// Same pattern for "ERC", visible by default.
        /// </summary>
        [Browsable(true)]
        [Category("Display")]
        [Description("Determines whether the ERC properties is visible or hidden.")]
        public bool ErcVisible
        {
            set
            {
                this.m_ErcVisible = value;
                if (this.m_ErcVisible)
                {
                    string str = "ERC";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find == null)
                    {
                        TreeNode TN = new TreeNode();
                        TN.Text = str;
                        this.treeView1.Nodes.Add(TN);
                    }
                }
                else
                {
                    string str = "ERC";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find != null)
                        this.treeView1.Nodes.Remove(TN_Find);
                }
                this.treeView1.Sort();
                // Example: 3 nodes with index 2 selected. Showing this group makes 4 nodes, and
                // since 2 is not greater than 3, Nodes[2] is selected again, whichever group the
                // sort put there.
                if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = this.treeView1.Nodes.Count - 1;                
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];                
                InitDT();
            }
            get
            {
                return this.m_ErcVisible;
            }
        }

        /// <summary>
        /// Same pattern for "SD", visible by default.
        /// </summary>
        [Browsable(true)]
        [Category("Display")]
        [Description("Determines whether the slow down(SD) properties is visible or hidden.")]
        public bool SdVisible
        {
            set
            {
                this.m_SdVisible = value;
                if (this.m_SdVisible)
                {
                    string str = "SD";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find == null)
                    {
                        TreeNode TN = new TreeNode();
                        TN.Text = str;
                        this.treeView1.Nodes.Add(TN);
                    }
                }
                else
                {
                    string str = "SD";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find != null)
                        this.treeView1.Nodes.Remove(TN_Find);
                }
                this.treeView1.Sort();
                if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = this.treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];                
                InitDT();
            }
            get
            {
                return this.m_SdVisible;
            }
        }

        /// <summary>
        /// Same pattern for "HLMT", visible by default.
        /// </summary>
        [Browsable(true)]
        [Category("Display")]
        [Description("Determines whether the hardware limit(HLMT) properties is visible or hidden.")]
        public bool HlmtVisible
        {
            set
            {
                this.m_HlmtVisible = value;
                if (this.m_HlmtVisible)
                {
                    string str = "HLMT";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find == null)
                    {
                        TreeNode TN = new TreeNode();
                        TN.Text = str;
                        this.treeView1.Nodes.Add(TN);
                    }
                }
                else
                {
                    string str = "HLMT";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find != null)
                        this.treeView1.Nodes.Remove(TN_Find);
                }
                this.treeView1.Sort();
                // Example: 1 node with index 0 selected. Hiding this group when it is that node
                // leaves 0 nodes, so the index is clamped through the setter to -1 and the
                // selection cleared.
                if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = this.treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];                
                InitDT();
            }
            get
            {
                return this.m_HlmtVisible;
            }
        }

        /// <summary>
        /// Same pattern for "SLMT", visible by default.
        /// </summary>
        [Browsable(true)]
        [Category("Display")]
        [Description("Determines whether the software limit(SLMT) properties is visible or hidden.")]
        public bool SlmtVisible
        {
            set
            {
                this.m_SlmtVisible = value;
                if (this.m_SlmtVisible)
                {
                    string str = "SLMT";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find == null)
                    {
                        TreeNode TN = new TreeNode();
                        TN.Text = str;
                        this.treeView1.Nodes.Add(TN);
                    }
                }
                else
                {
                    string str = "SLMT";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find != null)
                        this.treeView1.Nodes.Remove(TN_Find);
                }
                this.treeView1.Sort();
                if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = this.treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];                
                InitDT();
            }
            get
            {
                return this.m_SlmtVisible;
            }
        }

        /// <summary>
        /// Same pattern for "Home", visible by default.
        /// </summary>
        [Browsable(true)]
        [Category("Display")]
        [Description("Determines whether the Home properties is visible or hidden.")]
        public bool HomeVisible
        {
            set
            {
                this.m_HomeVisible = value;
                if (this.m_HomeVisible)
                {
                    string str = "Home";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find == null)
                    {
                        TreeNode TN = new TreeNode();
                        TN.Text = str;
                        this.treeView1.Nodes.Add(TN);
                    }
                }
                else
                {
                    string str = "Home";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find != null)
                        this.treeView1.Nodes.Remove(TN_Find);
                }
                this.treeView1.Sort();
                if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = this.treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];                
                InitDT();
            }
            get
            {
                return this.m_HomeVisible;
            }
        }

        /// <summary>
        /// Same pattern for "Backlash". This flag starts false, so it differs from the groups above
        /// only in its default.
        /// </summary>
        [Browsable(true)]
        [Category("Display")]
        [Description("Determines whether the Backlash properties is visible or hidden.")]
        public bool BacklashVisible
        {
            set
            {
                this.m_BacklashVisible = value;
                if (this.m_BacklashVisible)
                {
                    string str = "Backlash";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find == null)
                    {
                        TreeNode TN = new TreeNode();
                        TN.Text = str;
                        this.treeView1.Nodes.Add(TN);
                    }
                }
                else
                {
                    string str = "Backlash";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find != null)
                        this.treeView1.Nodes.Remove(TN_Find);
                }
                this.treeView1.Sort();
                // If the stored index is already -1 and this call adds a node, the tree now has
                // nodes, so the first one is selected.
                if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = this.treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];                
                InitDT();
            }
            get
            {
                return this.m_BacklashVisible;
            }
        }

        /// <summary>
        /// Same pattern for "Vibration", which starts false like Backlash.
        /// </summary>
        [Browsable(true)]
        [Category("Display")]
        [Description("Determines whether the Vibration properties is visible or hidden.")]
        public bool VibrationVisible
        {
            set
            {
                this.m_VibrationVisible = value;
                if (this.m_VibrationVisible)
                {
                    string str = "Vibration";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find == null)
                    {
                        TreeNode TN = new TreeNode();
                        TN.Text = str;
                        this.treeView1.Nodes.Add(TN);
                    }
                }
                else
                {
                    string str = "Vibration";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find != null)
                        this.treeView1.Nodes.Remove(TN_Find);
                }
                this.treeView1.Sort();
                if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = this.treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];                
                InitDT();
            }
            get
            {
                return this.m_VibrationVisible;
            }
        }

        /// <summary>
        /// Same pattern for the node text "External Drive". The flag starts false.
        /// </summary>
        [Browsable(true)]
        [Category("Display")]
        [Description("Determines whether the External Drive properties is visible or hidden.")]
        public bool ExtDriveVisible
        {
            set
            {
                this.m_ExtDriveVisible = value;
                if (this.m_ExtDriveVisible)
                {
                    string str = "External Drive";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find == null)
                    {
                        TreeNode TN = new TreeNode();
                        TN.Text = str;
                        this.treeView1.Nodes.Add(TN);
                    }
                }
                else
                {
                    string str = "External Drive";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find != null)
                        this.treeView1.Nodes.Remove(TN_Find);
                }
                this.treeView1.Sort();
                if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = this.treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];                
                InitDT();
            }
            get
            {
                return this.m_ExtDriveVisible;
            }
        }

        /// <summary>
        /// Same pattern for the node text "Aux/Gen Output". The flag starts false, and the whole
        /// string, slash included, is the node's text.
        /// </summary>
        [Browsable(true)]
        [Category("Display")]
        [Description("Determines whether the Aux/Gen Output properties is visible or hidden.")]
        public bool AuxOutVisible
        {
            set
            {
                this.m_AuxOutVisible = value;
                if (this.m_AuxOutVisible)
                {
                    string str = "Aux/Gen Output";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find == null)
                    {
                        TreeNode TN = new TreeNode();
                        TN.Text = str;
                        this.treeView1.Nodes.Add(TN);
                    }
                }
                else
                {
                    string str = "Aux/Gen Output";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find != null)
                        this.treeView1.Nodes.Remove(TN_Find);
                }
                this.treeView1.Sort();
                if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = this.treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];                
                InitDT();
            }
            get
            {
                return this.m_AuxOutVisible;
            }
        }

        /// <summary>
        /// Same pattern for "Comparator". The flag starts false, and InitDT is again the final step
        /// after the tree and selection are updated.
        /// </summary>
        [Browsable(true)]
        [Category("Display")]
        [Description("Determines whether the Comparator properties is visible or hidden.")]
        public bool ComparatorVisible
        {
            set
            {
                this.m_ComparatorVisible = value;
                if (this.m_ComparatorVisible)
                {
                    string str = "Comparator";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find == null)
                    {
                        TreeNode TN = new TreeNode();
                        TN.Text = str;
                        this.treeView1.Nodes.Add(TN);
                    }
                }
                else
                {
                    string str = "Comparator";
                    TreeNode TN_Find = FindNode(str);
                    if (TN_Find != null)
                        this.treeView1.Nodes.Remove(TN_Find);
                }
                this.treeView1.Sort();
                if (SelectedNodeIndex > this.treeView1.Nodes.Count - 1)
                    SelectedNodeIndex = this.treeView1.Nodes.Count - 1;
                else if (SelectedNodeIndex != -1)
                    treeView1.SelectedNode = treeView1.Nodes[SelectedNodeIndex];
                else if (treeView1.Nodes.Count > 0)
                    treeView1.SelectedNode = treeView1.Nodes[0];                
                InitDT();
            }
            get
            {
                return this.m_ComparatorVisible;
            }
        }
		#endregion
	}
}
