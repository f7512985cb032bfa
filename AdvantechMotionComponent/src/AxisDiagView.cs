/*
 * A Windows Forms control that shows one motion axis's diagnostics as a two-column Name/Value
 * grid. InitializeComponent builds a fixed set of labelled rows and a 200 ms timer, which the
 * constructor starts. Each tick calls RefreshInfo. RefreshInfo reads the axis given through the
 * Axis property into private fields, decodes the status and IO bit masks, and writes each value
 * cell by matching the row's label text. The RefreshMode setter is the only place the timer is
 * switched off, and callers can also call RefreshInfo directly. The Load handler only shades
 * alternate rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Motion;

namespace Advantech.MotionComponent
{
	/// <summary>
	/// Represents a <see cref="UserControl"/> for displaying the diagnostic error indication when the motion module sucessfullt executed a motion command on the specific axis.
	/// </summary>
	[ToolboxBitmap(typeof(AxisDiagView), "Resources.AxisDiagView.bmp"), DefaultProperty("Axis")]
	public class AxisDiagView : UserControl
	{
	    /// <summary>
		/// The <see cref="IContainer"/> containing the <see cref="Timer"/> component to refresh every new display in the specified time interval.
		/// </summary>
		private IContainer components ;
		/// <summary>
		/// Provides the <see cref="AxisDiagView"/>'s presentation layer of <see cref="ListView"/> control.
		/// </summary>
		private CustomListView listView1;
		/// <summary>
		/// Indicates the name for a peice of informations.
		/// </summary>
		private ColumnHeader ColumnHeader0;
		/// <summary>
		/// Indicates the value of a peice of informations.
		/// </summary>
		private ColumnHeader ColumnHeader1;
		/// <summary>
		/// Represents the timer component that raises an event at user-defined intervals.
		/// </summary>
		private Timer timer1;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The timer belongs to components, so it is disposed only on the disposing path, while
			// the base class is disposed in both cases.
			if( disposing )
				if( components != null )
					components.Dispose() ;
			base.Dispose( disposing ) ;
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new Container() ;
            ListViewItem listViewItem1 = new ListViewItem(new string[]{"PhyID",""},-1);
			ListViewItem listViewItem2 = new ListViewItem(new string[]{"PPU",""}, -1);
			ListViewItem listViewItem3 = new ListViewItem(new string[]{"Motion Status",""}, -1);
			ListViewItem listViewItem4 = new ListViewItem(new string[]{"State",""}, -1);
			ListViewItem listViewItem5 = new ListViewItem(new string[]{"Error Status",""}, -1);
			ListViewItem listViewItem51 = new ListViewItem(new string[]{"Velocity",""},-1);
			ListViewItem listViewItem6 = new ListViewItem(new string[]{"Actual Position",""},-1);
			ListViewItem listViewItem7 = new ListViewItem(new string[]{"Command Position",""},-1);
			ListViewItem listViewItem8 = new ListViewItem(new string[]{"SLMT+",""},-1);
			ListViewItem listViewItem9 = new ListViewItem(new string[]{"SLMT-",""} ,-1);
			ListViewItem listViewItem10 = new ListViewItem(new string[]{"LMT+",""},-1);
			ListViewItem listViewItem11 = new ListViewItem(new string[]{"LMT-",""},-1);
			ListViewItem listViewItem12 = new ListViewItem(new string[]{"RDY",""},-1);
			ListViewItem listViewItem13 = new ListViewItem(new string[]{"ALM",""},-1);
			ListViewItem listViewItem14 = new ListViewItem(new string[]{"EMG",""},-1);
			ListViewItem listViewItem15 = new ListViewItem(new string[]{"INP",""},-1);
			ListViewItem listViewItem16 = new ListViewItem(new string[]{"EZ",""},-1);
			ListViewItem listViewItem17 = new ListViewItem(new string[]{"ORG",""},-1);
			ListViewItem listViewItem18 = new ListViewItem(new string[]{"DIR",""},-1);
			ListViewItem listViewItem19 = new ListViewItem(new string[]{"PCS",""},-1);
			ListViewItem listViewItem20 = new ListViewItem(new string[]{"ERC",""},-1);
			ListViewItem listViewItem21 = new ListViewItem(new string[]{"CLR",""},-1);
			ListViewItem listViewItem22 = new ListViewItem(new string[]{"LTC",""},-1);
			ListViewItem listViewItem23 = new ListViewItem(new string[]{"SD",""},-1);
			ListViewItem listViewItem24 = new ListViewItem(new string[]{"SVON",""},-1);
			ListViewItem listViewItem25 = new ListViewItem(new string[]{"RALM",""},-1);
			ListViewItem listViewItem26 = new ListViewItem(new string[]{"CMP",""},-1);
			ListViewItem listViewItem27 = new ListViewItem(new string[]{"CAM-DO",""},-1);
			this.timer1 = new Timer(this.components);
			this.listView1 = new CustomListView();
			this.ColumnHeader0 = new ColumnHeader();
			this.ColumnHeader1 = new ColumnHeader();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Interval = 200;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			// 
			// listView1
			// 
			this.listView1.BackColor = SystemColors.Window;
			this.listView1.Columns.AddRange(new ColumnHeader[]{this.ColumnHeader0,this.ColumnHeader1});
			this.listView1.Dock = DockStyle.Fill;

			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;

			listViewItem1.ToolTipText = "Axis'" + " physical ID";
			listViewItem51.ToolTipText = "Current Velocity";
            listViewItem8.ToolTipText = "Positve software limit";
            listViewItem9.ToolTipText = "Negative software limit";
			listViewItem10.ToolTipText = "Positive hardware limit";
			listViewItem11.ToolTipText  = "Negative hardware limit";
			listViewItem12.ToolTipText  = "RDY pin input";
			listViewItem13.ToolTipText  = "Alarm signal";
			listViewItem14.ToolTipText  = "Emergency signal input";
			listViewItem15.ToolTipText  = "In Position signal";
			listViewItem16.ToolTipText  = "Index signal";
			listViewItem17.ToolTipText  = "Origin Switch";
			listViewItem18.ToolTipText  = "DIR output";
			listViewItem19.ToolTipText  = "PCS signal input";
			listViewItem20.ToolTipText  = "ERC pin output";
			listViewItem21.ToolTipText  = "Clear signal";
			listViewItem22.ToolTipText  = "Latch signal";
			listViewItem23.ToolTipText  = "Slow down signal";
			listViewItem24.ToolTipText  = "Servo-ON output status";
			listViewItem25.ToolTipText  = "Alarm Reset output status";
			listViewItem26.ToolTipText = "Trigger Latch output status";
			listViewItem27.ToolTipText = "CAM output status";

			this.listView1.Items.AddRange(new ListViewItem[]{listViewItem1,listViewItem2,listViewItem3,listViewItem4,listViewItem5,listViewItem51,listViewItem6,listViewItem7,listViewItem8,listViewItem9,listViewItem10,listViewItem11,listViewItem12,listViewItem13,listViewItem14,listViewItem15,listViewItem16,listViewItem17,listViewItem18,listViewItem19,listViewItem20,listViewItem21,listViewItem22,listViewItem23,listViewItem24,listViewItem25,listViewItem26,listViewItem27});
			this.listView1.Location = new Point(0, 0);
			this.listView1.Name = "listView1";
			this.listView1.Size = new Size(283, 304);
			this.listView1.TabIndex = 0;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = View.Details;
			// 
			// ColumnHeader0
			// 
			this.ColumnHeader0.Text = "Name";
			this.ColumnHeader0.Width = 120;
			// 
			// ColumnHeader1
			// 
			this.ColumnHeader1.Text = "Value";
			this.ColumnHeader1.Width = 200;
			// 
			// AxisDiagView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listView1);
			this.Name = "AxisDiagView";
			this.Size = new System.Drawing.Size(283, 304);
            Load += new EventHandler(AxisDiagView_Load);
			this.ResumeLayout(false); 

		}		// Constructor 

        /// <summary>
        /// Initializes a new instance of the <see cref="AxisDiagView"/> class.
        /// </summary>
        public AxisDiagView()
		{
			//
			// Required members for the Windows Forms Designer support
			//
           
            InitializeComponent();
             // The timer starts no matter what RefreshMode holds; this agrees with the field's
             // default of AUTOMATICALLY, and a later assignment of another mode through the setter
             // stops it.
             timer1.Enabled = true;
        }

		/// <summary>
		/// Indicates the behavior to refresh the data shown on the <see cref="AxisDiagView"/>
		/// </summary>
		[Category("Behavior"), Description("The refresh mode of this AxisDiagView.")]
		public RefreshMode RefreshMode
		{
			get
			{
				return m_RefreshMode ;
			}
			set
			{
				m_RefreshMode = value ;
				// Any mode other than AUTOMATICALLY disables the timer, after which the grid
				// changes only when a caller invokes RefreshInfo itself.
				if( m_RefreshMode == RefreshMode.AUTOMATICALLY )
					timer1.Enabled = true ;
				else
					timer1.Enabled = false ;
			}
		}
		/// <summary>
		/// Reset a indication refreshing mode for data.
		/// </summary>
		public void ResetRefreshMode()
		{
			// Assigning through the property rather than the field also re-enables the timer.
			RefreshMode = RefreshMode.AUTOMATICALLY;
		}
		/// <summary>
		/// Determines whether the Refresh Mode property should be persisted.
		/// </summary>
		/// <returns><b>true</b> if the <i>RefreshMode</i> property value is not AUTOMATICALLY; otherwise <b>false</b>. </returns>
		public bool ShouldSerializeRefreshMode()
		{
			// Paired with ResetRefreshMode and the field initializer, the designer writes the
			// property only when it differs from AUTOMATICALLY.
			return RefreshMode != RefreshMode.AUTOMATICALLY;
		}
        
        /// <summary>
        /// Indicates which axis the information will be displayed.
        /// </summary>
        [Category("System"), Description("This AxisDiagView belongs to which axis.")]
        public Axis Axis
		{
			get
			{
				return m_Axis;
			}
			set
			{
				// Assigning an axis does not redraw anything; the next tick or an explicit
				// RefreshInfo picks it up. Assigning null leaves the last values on screen,
				// because RefreshInfo does nothing when m_Axis is null.
				m_Axis = value;
			}

		}

        /// <summary>
        /// Occurs when the specified timer interval has elapsed and the timer is enabled.
        /// </summary>
        /// <param name="sender">This parameter is not used.</param>
        /// <param name="e">This parameter is not used.</param>
		private void timer1_Tick(object sender, System.EventArgs e)
		{             
			// A Windows Forms timer raises Tick on the UI thread, so RefreshInfo can update the
			// list view directly here.
			RefreshInfo();
		}
		/// <summary>
		/// Refreshes the diagnostic informations.
		/// </summary>
		public void RefreshInfo()
		{
			// The Motion Status text is built up here. It stays empty when GetMotionStatus returns
			// nonzero, which shows a blank Motion Status cell.
			string tmpstring="";
			uint ret = 0;
			if(m_Axis != null)
			{
                // A zero handle is treated as an axis with nothing to read, and the value column
                // is blanked instead.
                if (m_Axis.Handle != IntPtr.Zero)
                {
                    PhyID = m_Axis.PhyID;
                    PPU = m_Axis.PPU;

                    // The return values of these three reads are not consulted; the fields are
                    // shown as they stand after each call.
                    m_Axis.GetCmdVelocity(ref Velocity);
                    m_Axis.GetCmdPosition(ref CmdPosition);
                    m_Axis.GetActualPosition(ref ActPosition);

                    ret = m_Axis.GetMotionIO(ref MotionIO);
                    ret = m_Axis.GetMotionStatus(ref MotionStatus);
                    // Status names are decoded only when the read returns zero, and they are
                    // appended without a separator. For example, MotionStatus 0x101 matches 0x1
                    // and 0x100, giving "StopAccelerating".
                    if (ret == 0)
                    {
                        if ((MotionStatus & 0x1u) > 0) tmpstring += "Stop";
                        if ((MotionStatus & 0x4u) > 0) tmpstring += "Wait ERC finished";
                        if ((MotionStatus & 0x10u) > 0) tmpstring += "Correcting Backlash";
                        if ((MotionStatus & 0x40u) > 0) tmpstring += "Feeding in return velocity";
                        if ((MotionStatus & 0x80u) > 0) tmpstring += "Feeding in start velocity";
                        if ((MotionStatus & 0x100u) > 0) tmpstring += "Accelerating";
                        if ((MotionStatus & 0x200u) > 0) tmpstring += "Feeding in Max velocity";
                        if ((MotionStatus & 0x400u) > 0) tmpstring += "Decelerating";
                        if ((MotionStatus & 0x800u) > 0) tmpstring += "Waiting for INP input";
                    }

                    // Rows are matched by their label text rather than by index, so row order can
                    // change freely. A label renamed in InitializeComponent without a matching
                    // case here keeps an empty value cell.
                    for (int i = 0; i < listView1.Items.Count; i++)
                    {
                        ListViewItem item = listView1.Items[i];                       
                        switch (item.Text)
                        {
                            case "PhyID":
                                item.SubItems[1].Text = Convert.ToString(PhyID);
                                break;
                            case "PPU":
                                item.SubItems[1].Text = Convert.ToString(PPU);
                                break;
                            case "Velocity":
                                item.SubItems[1].Text = Convert.ToString(Velocity);
                                break;
                            case "Actual Position":
                                item.SubItems[1].Text = Convert.ToString(ActPosition);
                                break;
                            case "Command Position":
                                item.SubItems[1].Text = Convert.ToString(CmdPosition);
                                break;
                            case "Motion Status":
                                item.SubItems[1].Text = tmpstring;
                                break;
                            case "State":
                                item.SubItems[1].Text = Convert.ToString(m_Axis.State);
                                break;
                            case "Error Status":
                                // LastError is shown by its ErrorCode name; enum-to-string
                                // conversion falls back to the number when no name matches.
                                item.SubItems[1].Text = Convert.ToString((ErrorCode)m_Axis.LastError);
                                break;
                            case "RDY":
                                // Each signal row tests one bit of MotionIO, maps any set bit to 1
                                // and a clear bit to 0, and shows the SignalStatus name for that
                                // number. For example, MotionIO 0x6 gives 1 for ALM (0x2) and LMT+
                                // (0x4) and 0 for RDY (0x1). The bits run from 0x1 to 0x80000
                                // across 20 rows in an order unrelated to the row order.
                                item.SubItems[1].Text = Convert.ToString((SignalStatus)((MotionIO & 0x1u) > 0 ? 1 : 0));
                                break;
                            case "ALM":
                                item.SubItems[1].Text = Convert.ToString((SignalStatus)((MotionIO & 0x2u) > 0 ? 1 : 0));
                                break;
                            case "LMT+":
                                item.SubItems[1].Text = Convert.ToString((SignalStatus)((MotionIO & 0x4u) > 0 ? 1 : 0));
                                break;
                            case "LMT-":
                                item.SubItems[1].Text = Convert.ToString((SignalStatus)((MotionIO & 0x8u) > 0 ? 1 : 0));
                                break;
                            case "ORG":
                                item.SubItems[1].Text = Convert.ToString((SignalStatus)((MotionIO & 0x10u) > 0 ? 1 : 0));
                                break;                
                            case "DIR":
                                item.SubItems[1].Text = Convert.ToString((SignalStatus)((MotionIO & 0x20u) > 0 ? 1 : 0));
                                break;
                            case "EMG":
                                item.SubItems[1].Text = Convert.ToString((SignalStatus)((MotionIO & 0x40u) > 0 ? 1 : 0));
                                break;
                            case "PCS":
                                item.SubItems[1].Text = Convert.ToString((SignalStatus)((MotionIO & 0x80u) > 0 ? 1 : 0));
                                break;
                            case "ERC":
                                item.SubItems[1].Text = Convert.ToString((SignalStatus)((MotionIO & 0x100u) > 0 ? 1 : 0));
                                break;
                            case "EZ":
                                item.SubItems[1].Text = Convert.ToString((SignalStatus)((MotionIO & 0x200u) > 0 ? 1 : 0));
                                break;
                            case "CLR":
                                item.SubItems[1].Text = Convert.ToString((SignalStatus)((MotionIO & 0x400u) > 0 ? 1 : 0));
                                break;
                            case "LTC":
                                item.SubItems[1].Text = Convert.ToString((SignalStatus)((MotionIO & 0x800u) > 0 ? 1 : 0));
                                break;
                            case "SD":
                                item.SubItems[1].Text = Convert.ToString((SignalStatus)((MotionIO & 0x1000u) > 0 ? 1 : 0));
                                break;
                            case "INP":
                                item.SubItems[1].Text = Convert.ToString((SignalStatus)((MotionIO & 0x2000u) > 0 ? 1 : 0));
                                break;
                            case "SVON":
                                item.SubItems[1].Text = Convert.ToString((SignalStatus)((MotionIO & 0x4000u) > 0 ? 1 : 0));
                                break;
                            case "RALM":
                                item.SubItems[1].Text = Convert.ToString((SignalStatus)((MotionIO & 0x8000u) > 0 ? 1 : 0));
                                break;
                            case "SLMT+":
                                // The software limits use bits 0x10000 and 0x20000, even though
                                // their rows sit above the hardware limit rows in the grid.
                                item.SubItems[1].Text = Convert.ToString((SignalStatus)((MotionIO & 0x10000u) > 0 ? 1 : 0));
                                break;
                            case "SLMT-":
                                item.SubItems[1].Text = Convert.ToString((SignalStatus)((MotionIO & 0x20000u) > 0 ? 1 : 0));
                                break;
                            case "CMP":
                                item.SubItems[1].Text = Convert.ToString((SignalStatus)((MotionIO & 0x40000u) > 0 ? 1 : 0));
                                break;
                            case "CAM-DO":
                                item.SubItems[1].Text = Convert.ToString((SignalStatus)((MotionIO & 0x80000u) > 0 ? 1 : 0));
                                break;
                        }

                    }
 
                }
                else
                {
                    // Only the value cells are cleared; the labels stay, so the next refresh with
                    // a valid handle can still find every row.
                    for (int i = 0; i < listView1.Items.Count; i++)
                    {
                        ListViewItem item = listView1.Items[i];
                        item.SubItems[1].Text = "";
                    }
                }
			}
		}

        /// <summary>
        /// Occurs when the <see cref="AxisDiagView"/> is loaded.
        /// </summary>
        /// <param name="sender">Indicates the source of the <see cref="Load"/> event.</param>
        /// <param name="e">This parameter is not used.</param>
        private void AxisDiagView_Load(object sender, EventArgs e)
        {
            // Even-indexed rows are gray and odd rows white, so PhyID at index 0 is gray and PPU
            // at index 1 is white. The shading is applied once at Load over the fixed rows.
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                ListViewItem item = listView1.Items[i];
                item.BackColor = (i % 2 == 0 ? Color.LightGray : Color.White);
            }

        }
        private Axis m_Axis;
        /// <summary>
        /// Bit mask of the axis's IO signals, filled by GetMotionIO and decoded per row in
        /// RefreshInfo.
        /// </summary>
        private uint MotionIO;
        private Advantech.Motion.AxID PhyID;
        private uint PPU;
        /// <summary>
        /// Bit mask filled by GetMotionStatus; it is decoded only when that call returns zero.
        /// </summary>
        private uint MotionStatus;
        /// <summary>
        /// Passed by reference to the axis getters on each refresh and shown through
        /// Convert.ToString.
        /// </summary>
        private double Velocity,CmdPosition,ActPosition;
        /// <summary>
        /// The default of AUTOMATICALLY is the value that ShouldSerializeRefreshMode and
        /// ResetRefreshMode treat as unchanged.
        /// </summary>
        private RefreshMode m_RefreshMode = RefreshMode.AUTOMATICALLY;

    }
}
