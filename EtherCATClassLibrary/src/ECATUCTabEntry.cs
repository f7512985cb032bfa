/*
 * A WinForms user control that shows and edits one process-data entry node, the node currently
 * selected in a shared TreeView. Each handler keeps two parallel branches, one for
 * EtherCATNode_PDOEntry and one for EtherCATNode_ModulePDOEntry, chosen by the node's runtime type
 * name. The Information tab writes the edited name, index, subindex, type and bit length back into
 * that node and flags the NIC root node as changed. TabEntry_Online_Show polls the slave state
 * with retries and rebuilds the tab set: an RxPDO entry gets the write page and a TxPDO entry gets
 * the trend page, in both cases at tab index 1. A WinForms Timer then reads the entry, and on the
 * trend page it feeds the parsed value into the CydazoGraph once Entry_AdvTrend_Init has prepared
 * m_entryVal.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace EtherCATClassLibrary
{
	/// <summary>
	/// Holds three designer-built tab pages. Only the Information page stays permanently in
	/// TabEntry; the Online and Data Trend pages are removed and re-inserted at index 1 by
	/// TabEntry_Online_Show, depending on the PDO direction and the slave state.
	/// </summary>
	internal class ECATUCTabEntry : UserControl
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The single timer behind every cyclic read. Its interval switches between 1000 ms
		/// (Information tab, or paused) and the node's m_timerInterval (trend tab), and
		/// TabEntry_SelectedIndexChanged decides whether it runs at all.
		/// </summary>
		internal System.Windows.Forms.Timer TabEntryInfor_Timer;
		private System.Windows.Forms.TabPage TabEntry_ProcessData;
		private System.Windows.Forms.Panel TabEntry_pnDisplaySetting;
		private System.Windows.Forms.Button TabEntry_btPauseResume;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox TabEntryOnline_cbHLabelType;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button TabEntry_btDisplaySet;
		private System.Windows.Forms.NumericUpDown TabEntryOnline_DisVel;
		private System.Windows.Forms.TextBox TabEntryOnline_DisMin;
		private System.Windows.Forms.TextBox TabEntryOnline_DisMax;
		private System.Windows.Forms.NumericUpDown TabEntryOnline_StepSize;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox TabEntryOnline_Unit;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		internal System.Windows.Forms.TabPage TabEntry_Value;
		private System.Windows.Forms.Panel TabEntry_pnRWCon;
		private System.Windows.Forms.Label label1;
		internal System.Windows.Forms.TextBox TabEntryInfor_ValReadWrite;
		private System.Windows.Forms.Button tbEntryValue_Convert;
		private System.Windows.Forms.Button TabEntryInfor_RW;
		private System.Windows.Forms.Label TabEntryInfor_lbDisplaySetting;
		internal System.Windows.Forms.TabPage TabEntry_Infor;
		internal System.Windows.Forms.TextBox TabEntryInfor_BitSize;
		internal System.Windows.Forms.TextBox TabEntryInfor_SubIndex;
		internal System.Windows.Forms.TextBox TabEntryInfor_Index;
		internal System.Windows.Forms.TextBox TabEntryInfor_Name;
		private System.Windows.Forms.Label label15;
		internal System.Windows.Forms.ComboBox TabEntryInfor_Type;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		internal System.Windows.Forms.TabControl TabEntry;
        private Panel panel1;
        private Panel TabEntry_pnDisplay;
        /// <summary>
        /// Trend plot filled by TabEntryInfor_Timer_Tick; Entry_AdvTrend_Init sets its scale from
        /// the selected node.
        /// </summary>
        internal CydazoGraph TabEntry_advTrend;
        private Label label17;
        private Label label9;
        private RichTextBox TabEntryOnline_Comment;
        private TextBox TabEntryOnline_Value;
        private Label label16;
			
		/// <summary>
		/// Assigned by the host control. Almost every handler dereferences its SelectedNode and
		/// walks up through Parent to reach the PDO, slave, module or NIC node, so it must be set
		/// before any event can fire.
		/// </summary>
		public TreeView m_TreeView;
		/// <summary>
		/// Optional message log. Every write to it below first checks it for null and then scrolls
		/// to the newest line.
		/// </summary>
		public ListView  m_ListView;

		/// <summary>
		/// One-element sample buffer for the trend. Entry_AdvTrend_Init reallocates it with the
		/// value -1, and the timer tick treats that -1 as the signal to size the graph buffer and
		/// add a starting point before the first real sample.
		/// </summary>
		private float[] m_entryVal;
		/// <summary>
		/// While true, the timer tick only calls ReadValue and adds nothing to the graph, even with
		/// the trend tab open.
		/// </summary>
		private bool m_pause;
		/// <summary>
		/// Set by the host while it fills the fields from a node, so that the resulting TextChanged
		/// and SelectedIndexChanged events do not mark the NIC root as changed.
		/// </summary>
		public bool m_selectNodeOnChanged;

		/// <summary>
		/// The timer was created with the components container, so disposing the container here
		/// also disposes the timer and stops further ticks.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.TabEntryInfor_Timer = new System.Windows.Forms.Timer(this.components);
            this.TabEntry_ProcessData = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.TabEntryOnline_Comment = new System.Windows.Forms.RichTextBox();
            this.TabEntryOnline_Value = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.TabEntry_pnDisplay = new System.Windows.Forms.Panel();
            this.TabEntry_pnDisplaySetting = new System.Windows.Forms.Panel();
            this.TabEntry_btPauseResume = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.TabEntryOnline_cbHLabelType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.TabEntry_btDisplaySet = new System.Windows.Forms.Button();
            this.TabEntryOnline_DisVel = new System.Windows.Forms.NumericUpDown();
            this.TabEntryOnline_DisMin = new System.Windows.Forms.TextBox();
            this.TabEntryOnline_DisMax = new System.Windows.Forms.TextBox();
            this.TabEntryOnline_StepSize = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.TabEntryOnline_Unit = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TabEntry_Value = new System.Windows.Forms.TabPage();
            this.TabEntry_pnRWCon = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.TabEntryInfor_ValReadWrite = new System.Windows.Forms.TextBox();
            this.tbEntryValue_Convert = new System.Windows.Forms.Button();
            this.TabEntryInfor_RW = new System.Windows.Forms.Button();
            this.TabEntryInfor_lbDisplaySetting = new System.Windows.Forms.Label();
            this.TabEntry_Infor = new System.Windows.Forms.TabPage();
            this.TabEntryInfor_BitSize = new System.Windows.Forms.TextBox();
            this.TabEntryInfor_SubIndex = new System.Windows.Forms.TextBox();
            this.TabEntryInfor_Index = new System.Windows.Forms.TextBox();
            this.TabEntryInfor_Name = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.TabEntryInfor_Type = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.TabEntry = new System.Windows.Forms.TabControl();
            this.TabEntry_advTrend = new EtherCATClassLibrary.CydazoGraph();
            this.TabEntry_ProcessData.SuspendLayout();
            this.panel1.SuspendLayout();
            this.TabEntry_pnDisplay.SuspendLayout();
            this.TabEntry_pnDisplaySetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabEntryOnline_DisVel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabEntryOnline_StepSize)).BeginInit();
            this.TabEntry_Value.SuspendLayout();
            this.TabEntry_pnRWCon.SuspendLayout();
            this.TabEntry_Infor.SuspendLayout();
            this.TabEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabEntryInfor_Timer
            // 
            this.TabEntryInfor_Timer.Tick += new System.EventHandler(this.TabEntryInfor_Timer_Tick);
            // 
            // TabEntry_ProcessData
            // 
            this.TabEntry_ProcessData.Controls.Add(this.panel1);
            this.TabEntry_ProcessData.Controls.Add(this.TabEntry_pnDisplay);
            this.TabEntry_ProcessData.Controls.Add(this.TabEntry_pnDisplaySetting);
            this.TabEntry_ProcessData.Location = new System.Drawing.Point(4, 22);
            this.TabEntry_ProcessData.Name = "TabEntry_ProcessData";
            this.TabEntry_ProcessData.Size = new System.Drawing.Size(567, 417);
            this.TabEntry_ProcessData.TabIndex = 2;
            this.TabEntry_ProcessData.Text = "Data Trend";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.TabEntryOnline_Comment);
            this.panel1.Controls.Add(this.TabEntryOnline_Value);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(567, 88);
            this.panel1.TabIndex = 4;
            // 
            // TabEntryOnline_Comment
            // 
            this.TabEntryOnline_Comment.Location = new System.Drawing.Point(105, 36);
            this.TabEntryOnline_Comment.Name = "TabEntryOnline_Comment";
            this.TabEntryOnline_Comment.Size = new System.Drawing.Size(245, 60);
            this.TabEntryOnline_Comment.TabIndex = 4;
            this.TabEntryOnline_Comment.Text = "";
            // 
            // TabEntryOnline_Value
            // 
            this.TabEntryOnline_Value.Location = new System.Drawing.Point(105, 7);
            this.TabEntryOnline_Value.Name = "TabEntryOnline_Value";
            this.TabEntryOnline_Value.Size = new System.Drawing.Size(245, 22);
            this.TabEntryOnline_Value.TabIndex = 3;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(16, 36);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(57, 12);
            this.label17.TabIndex = 2;
            this.label17.Text = "Comment :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "Value :";
            // 
            // TabEntry_pnDisplay
            // 
            this.TabEntry_pnDisplay.Controls.Add(this.TabEntry_advTrend);
            this.TabEntry_pnDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabEntry_pnDisplay.Location = new System.Drawing.Point(0, 0);
            this.TabEntry_pnDisplay.Name = "TabEntry_pnDisplay";
            this.TabEntry_pnDisplay.Size = new System.Drawing.Size(567, 325);
            this.TabEntry_pnDisplay.TabIndex = 3;
            // 
            // TabEntry_pnDisplaySetting
            // 
            this.TabEntry_pnDisplaySetting.AutoScroll = true;
            this.TabEntry_pnDisplaySetting.Controls.Add(this.TabEntry_btPauseResume);
            this.TabEntry_pnDisplaySetting.Controls.Add(this.label10);
            this.TabEntry_pnDisplaySetting.Controls.Add(this.TabEntryOnline_cbHLabelType);
            this.TabEntry_pnDisplaySetting.Controls.Add(this.label8);
            this.TabEntry_pnDisplaySetting.Controls.Add(this.label7);
            this.TabEntry_pnDisplaySetting.Controls.Add(this.TabEntry_btDisplaySet);
            this.TabEntry_pnDisplaySetting.Controls.Add(this.TabEntryOnline_DisVel);
            this.TabEntry_pnDisplaySetting.Controls.Add(this.TabEntryOnline_DisMin);
            this.TabEntry_pnDisplaySetting.Controls.Add(this.TabEntryOnline_DisMax);
            this.TabEntry_pnDisplaySetting.Controls.Add(this.TabEntryOnline_StepSize);
            this.TabEntry_pnDisplaySetting.Controls.Add(this.label5);
            this.TabEntry_pnDisplaySetting.Controls.Add(this.TabEntryOnline_Unit);
            this.TabEntry_pnDisplaySetting.Controls.Add(this.label4);
            this.TabEntry_pnDisplaySetting.Controls.Add(this.label6);
            this.TabEntry_pnDisplaySetting.Controls.Add(this.label3);
            this.TabEntry_pnDisplaySetting.Controls.Add(this.label2);
            this.TabEntry_pnDisplaySetting.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TabEntry_pnDisplaySetting.Location = new System.Drawing.Point(0, 325);
            this.TabEntry_pnDisplaySetting.Name = "TabEntry_pnDisplaySetting";
            this.TabEntry_pnDisplaySetting.Size = new System.Drawing.Size(567, 92);
            this.TabEntry_pnDisplaySetting.TabIndex = 1;
            // 
            // TabEntry_btPauseResume
            // 
            this.TabEntry_btPauseResume.Location = new System.Drawing.Point(154, 65);
            this.TabEntry_btPauseResume.Name = "TabEntry_btPauseResume";
            this.TabEntry_btPauseResume.Size = new System.Drawing.Size(100, 20);
            this.TabEntry_btPauseResume.TabIndex = 68;
            this.TabEntry_btPauseResume.Text = "Pause";
            this.TabEntry_btPauseResume.Click += new System.EventHandler(this.TabEntry_btPauseResume_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(311, 41);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(36, 20);
            this.label10.TabIndex = 69;
            this.label10.Text = "pixel";
            // 
            // TabEntryOnline_cbHLabelType
            // 
            this.TabEntryOnline_cbHLabelType.Items.AddRange(new object[] {
            "null",
            "Span",
            "Step",
            "Time (s)"});
            this.TabEntryOnline_cbHLabelType.Location = new System.Drawing.Point(467, 38);
            this.TabEntryOnline_cbHLabelType.Name = "TabEntryOnline_cbHLabelType";
            this.TabEntryOnline_cbHLabelType.Size = new System.Drawing.Size(85, 20);
            this.TabEntryOnline_cbHLabelType.TabIndex = 58;
            this.TabEntryOnline_cbHLabelType.Text = "Time (s)";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(347, 41);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(146, 20);
            this.label8.TabIndex = 70;
            this.label8.Text = "Horizontal Label Type:";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(146, 38);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 20);
            this.label7.TabIndex = 71;
            this.label7.Text = "ms";
            // 
            // TabEntry_btDisplaySet
            // 
            this.TabEntry_btDisplaySet.Location = new System.Drawing.Point(260, 65);
            this.TabEntry_btDisplaySet.Name = "TabEntry_btDisplaySet";
            this.TabEntry_btDisplaySet.Size = new System.Drawing.Size(100, 20);
            this.TabEntry_btDisplaySet.TabIndex = 49;
            this.TabEntry_btDisplaySet.Text = "Apply";
            this.TabEntry_btDisplaySet.Click += new System.EventHandler(this.TabEntry_btDisplaySet_Click);
            // 
            // TabEntryOnline_DisVel
            // 
            this.TabEntryOnline_DisVel.Location = new System.Drawing.Point(87, 37);
            this.TabEntryOnline_DisVel.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.TabEntryOnline_DisVel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TabEntryOnline_DisVel.Name = "TabEntryOnline_DisVel";
            this.TabEntryOnline_DisVel.Size = new System.Drawing.Size(53, 22);
            this.TabEntryOnline_DisVel.TabIndex = 48;
            this.TabEntryOnline_DisVel.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // TabEntryOnline_DisMin
            // 
            this.TabEntryOnline_DisMin.Location = new System.Drawing.Point(247, 8);
            this.TabEntryOnline_DisMin.Name = "TabEntryOnline_DisMin";
            this.TabEntryOnline_DisMin.Size = new System.Drawing.Size(73, 22);
            this.TabEntryOnline_DisMin.TabIndex = 47;
            // 
            // TabEntryOnline_DisMax
            // 
            this.TabEntryOnline_DisMax.Location = new System.Drawing.Point(86, 8);
            this.TabEntryOnline_DisMax.Name = "TabEntryOnline_DisMax";
            this.TabEntryOnline_DisMax.Size = new System.Drawing.Size(73, 22);
            this.TabEntryOnline_DisMax.TabIndex = 46;
            // 
            // TabEntryOnline_StepSize
            // 
            this.TabEntryOnline_StepSize.Location = new System.Drawing.Point(247, 37);
            this.TabEntryOnline_StepSize.Maximum = new decimal(new int[] {
            800,
            0,
            0,
            0});
            this.TabEntryOnline_StepSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TabEntryOnline_StepSize.Name = "TabEntryOnline_StepSize";
            this.TabEntryOnline_StepSize.Size = new System.Drawing.Size(56, 22);
            this.TabEntryOnline_StepSize.TabIndex = 40;
            this.TabEntryOnline_StepSize.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(175, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 20);
            this.label5.TabIndex = 74;
            this.label5.Text = "Step Size:";
            // 
            // TabEntryOnline_Unit
            // 
            this.TabEntryOnline_Unit.Items.AddRange(new object[] {
            "⊥",
            "A",
            "V",
            "次",
            "kg",
            "m",
            "s"});
            this.TabEntryOnline_Unit.Location = new System.Drawing.Point(463, 8);
            this.TabEntryOnline_Unit.Name = "TabEntryOnline_Unit";
            this.TabEntryOnline_Unit.Size = new System.Drawing.Size(89, 20);
            this.TabEntryOnline_Unit.TabIndex = 31;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(347, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(131, 20);
            this.label4.TabIndex = 75;
            this.label4.Text = "Vertical Label Unit:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 20);
            this.label6.TabIndex = 76;
            this.label6.Text = "Sample Rate:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(175, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.TabIndex = 77;
            this.label3.Text = "Minimum:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 20);
            this.label2.TabIndex = 78;
            this.label2.Text = "Maximum:";
            // 
            // TabEntry_Value
            // 
            this.TabEntry_Value.AutoScroll = true;
            this.TabEntry_Value.Controls.Add(this.TabEntry_pnRWCon);
            this.TabEntry_Value.Controls.Add(this.TabEntryInfor_lbDisplaySetting);
            this.TabEntry_Value.Location = new System.Drawing.Point(4, 22);
            this.TabEntry_Value.Name = "TabEntry_Value";
            this.TabEntry_Value.Size = new System.Drawing.Size(567, 417);
            this.TabEntry_Value.TabIndex = 1;
            this.TabEntry_Value.Text = "Online";
            // 
            // TabEntry_pnRWCon
            // 
            this.TabEntry_pnRWCon.Controls.Add(this.label1);
            this.TabEntry_pnRWCon.Controls.Add(this.TabEntryInfor_ValReadWrite);
            this.TabEntry_pnRWCon.Controls.Add(this.tbEntryValue_Convert);
            this.TabEntry_pnRWCon.Controls.Add(this.TabEntryInfor_RW);
            this.TabEntry_pnRWCon.Location = new System.Drawing.Point(21, 14);
            this.TabEntry_pnRWCon.Name = "TabEntry_pnRWCon";
            this.TabEntry_pnRWCon.Size = new System.Drawing.Size(459, 100);
            this.TabEntry_pnRWCon.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Value:";
            // 
            // TabEntryInfor_ValReadWrite
            // 
            this.TabEntryInfor_ValReadWrite.Location = new System.Drawing.Point(105, 19);
            this.TabEntryInfor_ValReadWrite.Name = "TabEntryInfor_ValReadWrite";
            this.TabEntryInfor_ValReadWrite.Size = new System.Drawing.Size(264, 22);
            this.TabEntryInfor_ValReadWrite.TabIndex = 5;
            this.TabEntryInfor_ValReadWrite.Text = "0";
            this.TabEntryInfor_ValReadWrite.TextChanged += new System.EventHandler(this.TabEntryInfor_ValReadWrite_TextChanged);
            // 
            // tbEntryValue_Convert
            // 
            this.tbEntryValue_Convert.Location = new System.Drawing.Point(376, 19);
            this.tbEntryValue_Convert.Name = "tbEntryValue_Convert";
            this.tbEntryValue_Convert.Size = new System.Drawing.Size(42, 20);
            this.tbEntryValue_Convert.TabIndex = 9;
            this.tbEntryValue_Convert.Text = "Hex";
            this.tbEntryValue_Convert.Click += new System.EventHandler(this.tbEntryValue_Convert_Click);
            // 
            // TabEntryInfor_RW
            // 
            this.TabEntryInfor_RW.Location = new System.Drawing.Point(105, 49);
            this.TabEntryInfor_RW.Name = "TabEntryInfor_RW";
            this.TabEntryInfor_RW.Size = new System.Drawing.Size(264, 20);
            this.TabEntryInfor_RW.TabIndex = 7;
            this.TabEntryInfor_RW.Text = "Read/Write";
            this.TabEntryInfor_RW.Click += new System.EventHandler(this.TabEntryInfor_RW_Click);
            // 
            // TabEntryInfor_lbDisplaySetting
            // 
            this.TabEntryInfor_lbDisplaySetting.Location = new System.Drawing.Point(21, 14);
            this.TabEntryInfor_lbDisplaySetting.Name = "TabEntryInfor_lbDisplaySetting";
            this.TabEntryInfor_lbDisplaySetting.Size = new System.Drawing.Size(100, 20);
            this.TabEntryInfor_lbDisplaySetting.TabIndex = 1;
            this.TabEntryInfor_lbDisplaySetting.Text = "Display Setting:";
            // 
            // TabEntry_Infor
            // 
            this.TabEntry_Infor.AutoScroll = true;
            this.TabEntry_Infor.Controls.Add(this.TabEntryInfor_BitSize);
            this.TabEntry_Infor.Controls.Add(this.TabEntryInfor_SubIndex);
            this.TabEntry_Infor.Controls.Add(this.TabEntryInfor_Index);
            this.TabEntry_Infor.Controls.Add(this.TabEntryInfor_Name);
            this.TabEntry_Infor.Controls.Add(this.label15);
            this.TabEntry_Infor.Controls.Add(this.TabEntryInfor_Type);
            this.TabEntry_Infor.Controls.Add(this.label14);
            this.TabEntry_Infor.Controls.Add(this.label13);
            this.TabEntry_Infor.Controls.Add(this.label12);
            this.TabEntry_Infor.Controls.Add(this.label11);
            this.TabEntry_Infor.Location = new System.Drawing.Point(4, 22);
            this.TabEntry_Infor.Name = "TabEntry_Infor";
            this.TabEntry_Infor.Size = new System.Drawing.Size(567, 417);
            this.TabEntry_Infor.TabIndex = 0;
            this.TabEntry_Infor.Text = "Information";
            // 
            // TabEntryInfor_BitSize
            // 
            this.TabEntryInfor_BitSize.Enabled = false;
            this.TabEntryInfor_BitSize.Location = new System.Drawing.Point(103, 142);
            this.TabEntryInfor_BitSize.Name = "TabEntryInfor_BitSize";
            this.TabEntryInfor_BitSize.Size = new System.Drawing.Size(264, 22);
            this.TabEntryInfor_BitSize.TabIndex = 20;
            this.TabEntryInfor_BitSize.TextChanged += new System.EventHandler(this.TabEntryInfor_BitSize_TextChanged);
            // 
            // TabEntryInfor_SubIndex
            // 
            this.TabEntryInfor_SubIndex.Location = new System.Drawing.Point(103, 76);
            this.TabEntryInfor_SubIndex.Name = "TabEntryInfor_SubIndex";
            this.TabEntryInfor_SubIndex.Size = new System.Drawing.Size(264, 22);
            this.TabEntryInfor_SubIndex.TabIndex = 9;
            this.TabEntryInfor_SubIndex.TextChanged += new System.EventHandler(this.TabEntryInfor_SubIndex_TextChanged);
            // 
            // TabEntryInfor_Index
            // 
            this.TabEntryInfor_Index.Location = new System.Drawing.Point(103, 43);
            this.TabEntryInfor_Index.Name = "TabEntryInfor_Index";
            this.TabEntryInfor_Index.Size = new System.Drawing.Size(264, 22);
            this.TabEntryInfor_Index.TabIndex = 6;
            this.TabEntryInfor_Index.TextChanged += new System.EventHandler(this.TabEntryInfor_Index_TextChanged);
            // 
            // TabEntryInfor_Name
            // 
            this.TabEntryInfor_Name.Location = new System.Drawing.Point(103, 10);
            this.TabEntryInfor_Name.Name = "TabEntryInfor_Name";
            this.TabEntryInfor_Name.Size = new System.Drawing.Size(264, 22);
            this.TabEntryInfor_Name.TabIndex = 3;
            this.TabEntryInfor_Name.TextChanged += new System.EventHandler(this.TabEntryInfor_Name_TextChanged);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(23, 145);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(83, 20);
            this.label15.TabIndex = 21;
            this.label15.Text = "Bit Lenght:";
            // 
            // TabEntryInfor_Type
            // 
            this.TabEntryInfor_Type.Items.AddRange(new object[] {
            "BOOL",
            "INT8",
            "INT16",
            "INT32",
            "INT64",
            "UINT8",
            "UINT16",
            "UINT32",
            "UINT64",
            "FLOAT",
            "DOUBLE",
            "STRING"});
            this.TabEntryInfor_Type.Location = new System.Drawing.Point(103, 109);
            this.TabEntryInfor_Type.Name = "TabEntryInfor_Type";
            this.TabEntryInfor_Type.Size = new System.Drawing.Size(130, 20);
            this.TabEntryInfor_Type.TabIndex = 14;
            this.TabEntryInfor_Type.SelectedIndexChanged += new System.EventHandler(this.TabEntryInfor_Type_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(23, 112);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(83, 20);
            this.label14.TabIndex = 22;
            this.label14.Text = "Type:";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(23, 79);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(83, 20);
            this.label13.TabIndex = 23;
            this.label13.Text = "SubIndex:";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(23, 46);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(83, 20);
            this.label12.TabIndex = 24;
            this.label12.Text = "Index:";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(23, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(83, 20);
            this.label11.TabIndex = 25;
            this.label11.Text = "Name:";
            // 
            // TabEntry
            // 
            this.TabEntry.Controls.Add(this.TabEntry_Infor);
            this.TabEntry.Controls.Add(this.TabEntry_Value);
            this.TabEntry.Controls.Add(this.TabEntry_ProcessData);
            this.TabEntry.Location = new System.Drawing.Point(0, 0);
            this.TabEntry.Name = "TabEntry";
            this.TabEntry.SelectedIndex = 0;
            this.TabEntry.Size = new System.Drawing.Size(575, 443);
            this.TabEntry.TabIndex = 1;
            this.TabEntry.SelectedIndexChanged += new System.EventHandler(this.TabEntry_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(375, 10);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(62, 12);
            this.label16.TabIndex = 1;
            this.label16.Text = "New Value :";
            this.label16.Visible = false;
            // 
            // ECATUCTabEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.TabEntry);
            this.Name = "ECATUCTabEntry";
            this.Size = new System.Drawing.Size(575, 443);
            this.TabEntry_ProcessData.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.TabEntry_pnDisplay.ResumeLayout(false);
            this.TabEntry_pnDisplaySetting.ResumeLayout(false);
            this.TabEntry_pnDisplaySetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabEntryOnline_DisVel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabEntryOnline_StepSize)).EndInit();
            this.TabEntry_Value.ResumeLayout(false);
            this.TabEntry_pnRWCon.ResumeLayout(false);
            this.TabEntry_pnRWCon.PerformLayout();
            this.TabEntry_Infor.ResumeLayout(false);
            this.TabEntry_Infor.PerformLayout();
            this.TabEntry.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// All wiring of events to handlers happens inside InitializeComponent; the tree and log
		/// references arrive later through the public fields.
		/// </summary>
		public ECATUCTabEntry()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Online mode: the value and trend pages are usable while the Information page is
		/// disabled, so the entry definition cannot be edited during communication.
		/// </summary>
		public void TabEntry_Online_Action()
		{			
			TabEntry_Value.Enabled = true;
			TabEntry_ProcessData.Enabled = true;
			TabEntry_Infor.Enabled = false;
		}

		public void TabEntry_Online_Show()
		{
			// Matching is by exact runtime type name, so a node of any other type, including a
			// subclass of either entry type, falls through both branches and the method changes
			// nothing.
			Type selNodeType = m_TreeView.SelectedNode.GetType();
			if( "EtherCATNode_PDOEntry" == selNodeType.Name )//PDO Entry
            {
				EtherCATNode_PDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_PDOEntry;
				EtherCATNode_PDO parentNode = m_TreeView.SelectedNode.Parent as EtherCATNode_PDO;
				// A plain entry sits two levels below its slave (entry, PDO, slave); the module
				// branch below needs three levels because a module node lies in between.
				EtherCATNode_Slave grandParentNode = m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_Slave;
				// state starts at 0 so that, if no call succeeds in setting it, the slave is
				// treated as being in none of the states 4 or 8 and no online page is added.
				byte state = 0;
				byte retry = 0;
                uint ret;
				do
				{
					// Retries while the call returns non-zero, up to 10 attempts with a 200 ms
					// sleep after each failure, so a slave that never answers blocks the UI thread
					// for about 2 seconds (10 × 200 ms) before the message is logged.
					ret = drabetix.aec_GetDeviceState(grandParentNode.m_nicIndex, 0, grandParentNode.m_position, ref state);
					if(ret != 0)
					{
						Thread.Sleep(200);
						retry ++;
					}
				}while(ret != 0 && retry < 10);
				
				if(ret != 0 && m_ListView != null)
				{
					m_ListView.Items.Add(new ListViewItem("Can not get slave state. Please get it later! "));
					m_ListView.EnsureVisible(m_ListView.Items.Count -1);
				}
				// Stored even when every attempt failed; TabEntry_SelectedIndexChanged later reads
				// m_currentState to decide whether the timer may run.
				grandParentNode.m_currentState = state;
					
				TabEntryInfor_lbDisplaySetting.Visible = false;
				TabEntry_pnRWCon.Visible = false;
				// Removing index 2 before index 1 matters: removing index 1 first would shift the
				// trend page down and leave it in place. After both steps only the Information
				// page remains.
				if(TabEntry.TabPages.Count > 2)
				{
					TabEntry.TabPages.RemoveAt(2);
				}
				if(TabEntry.TabPages.Count > 1)
				{
					TabEntry.TabPages.RemoveAt(1);
				}

				// An RxPDO entry gets the write page only at state 8; in any other state just the
				// button caption changes and no online page is shown.
				if(parentNode.m_pdoNodeType == EtherCATNode_PDO.PDONodeType.RxPdo)
				{
                    TabEntryInfor_RW.Text = "Write RxPDO";
					if(state == 8)
					{
						if(TabEntry.TabPages.Count > 1)
						{
							TabEntry.TabPages.RemoveAt(1);
						}
						if(TabEntry.TabPages.Count < 2)
						{
							// Insert at index 1 puts the Online page directly after Information,
							// which is the index TabEntry_SelectedIndexChanged and the timer test
							// for.
							TabEntry.TabPages.Insert(1,TabEntry_Value);
						}
						TabEntry_pnRWCon.Visible = true;
						// Preloads the stored output value. This raises
						// TabEntryInfor_ValReadWrite_TextChanged, which sets the Hex/Dec caption
						// and writes the same text back into m_value.
						TabEntryInfor_ValReadWrite.Text = selNode.m_value;
                        // STRING values have no numeric form, so the Hex/Dec toggle is hidden for
                        // them.
                        if (selNode.m_entryType == "STRING")
                        {
                            tbEntryValue_Convert.Visible = false;
                        }
                        else
                        {
                            tbEntryValue_Convert.Visible = true;
                        }
					}
				}
						
				if(parentNode.m_pdoNodeType == EtherCATNode_PDO.PDONodeType.TxPdo)
				{
					TabEntryInfor_RW.Text = "Read TxPDO";
					// A TxPDO entry can be shown at state 8 or state 4, one more state than the
					// write page allows.
					if(state == 8 || state == 4)
					{
						if(TabEntry.TabPages.Count > 1)
						{
							TabEntry.TabPages.RemoveAt(1);
						}
                        // A STRING entry gets no trend page, so its TxPDO view keeps only the
                        // Information tab.
                        if (selNode.m_entryType != "STRING")
                        {
                            if (TabEntry.TabPages.Count < 2)
                            {
                                TabEntry.TabPages.Insert(1, TabEntry_ProcessData);
                            }                       
                            //re-select Y-axis value 
                            if (TabEntryInfor_Type.Text == "BOOL" ||
                                TabEntryInfor_Type.Text == "SINT8" || TabEntryInfor_Type.Text == "INT8" ||
                                TabEntryInfor_Type.Text == "INT16" ||
                                TabEntryInfor_Type.Text == "DINT32" || TabEntryInfor_Type.Text == "INT32" ||
                                TabEntryInfor_Type.Text == "INT64")
                            {
                                // All three typed groups format the node's stored limits the same
                                // way; "F" uses the culture's default decimal count, so 127
                                // becomes "127.00" under a two-digit culture. Any other type text,
                                // including empty, falls through to the fixed range 0 to 127.
                                TabEntryOnline_DisMax.Text = String.Format("{0:F}", selNode.m_maximumY);
                                TabEntryOnline_DisMin.Text = String.Format("{0:F}", selNode.m_minimumY);
                            }
                            else if (TabEntryInfor_Type.Text == "UINT" || TabEntryInfor_Type.Text == "UINT8" ||
                                    TabEntryInfor_Type.Text == "USINT8" || TabEntryInfor_Type.Text == "UINT16" ||
                                    TabEntryInfor_Type.Text == "UDINT32" || TabEntryInfor_Type.Text == "UINT32" || TabEntryInfor_Type.Text == "UINT64")
                            {
                                TabEntryOnline_DisMax.Text = String.Format("{0:F}", selNode.m_maximumY);
                                TabEntryOnline_DisMin.Text = String.Format("{0:F}", selNode.m_minimumY);
                            }
                            else if (TabEntryInfor_Type.Text == "FLOAT" || TabEntryInfor_Type.Text == "DOUBLE")
                            {
                                TabEntryOnline_DisMax.Text = String.Format("{0:F}", selNode.m_maximumY);
                                TabEntryOnline_DisMin.Text = String.Format("{0:F}", selNode.m_minimumY);
                            }
                            else//others, such as: "STRING"
                            {
                                TabEntryOnline_DisMax.Text = "127";
                                TabEntryOnline_DisMin.Text = "0";
                            }
                            // NumericUpDown throws when assigned a value outside its
                            // Minimum..Maximum, so m_timerInterval must lie in 1..10000 and
                            // m_stepSize in 1..800 here.
                            TabEntryOnline_DisVel.Value = selNode.m_timerInterval;
                            TabEntryOnline_StepSize.Value = selNode.m_stepSize;
                            // The unit goes to the graph first and is then copied back to the
                            // combo box, so both show the same text.
                            TabEntry_advTrend.YAxisHeader = selNode.m_trendUnit;
                            TabEntryOnline_Unit.Text = TabEntry_advTrend.YAxisHeader;
                        }
					}
				}
				// Always returns to the Information page. If the index actually changes,
				// TabEntry_SelectedIndexChanged runs and may start the 1000 ms read timer.
				TabEntry.SelectedIndex = 0;
			}//PDO Entry
			
			if( "EtherCATNode_ModulePDOEntry" == selNodeType.Name )//Module_PDO Entry
			{
				EtherCATNode_ModulePDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_ModulePDOEntry;	
                EtherCATNode_ModulePDO parentNode = m_TreeView.SelectedNode.Parent as EtherCATNode_ModulePDO;
				// In the module branch the slave is three levels up because a module node sits
				// between the module PDO and the slave.
				EtherCATNode_Slave grandParentNode = m_TreeView.SelectedNode.Parent.Parent.Parent as EtherCATNode_Slave;
                byte state = 0;
				byte retry = 0;
                uint ret;
				do
				{
					// Same retry loop as the plain branch, but this call passes the slave's
					// m_alias where the plain branch passes 0.
					ret = drabetix.aec_GetDeviceState(grandParentNode.m_nicIndex, grandParentNode.m_alias, grandParentNode.m_position, ref state);
					if(ret != 0)
					{
						Thread.Sleep(200);
						retry ++;
					}
				}while(ret != 0 && retry < 10);

				if(ret != 0 && m_ListView != null)
				{
					m_ListView.Items.Add(new ListViewItem("Can not get slave state. Please get it later! "));
					m_ListView.EnsureVisible(m_ListView.Items.Count -1);
				}
				grandParentNode.m_currentState = state;
					
				TabEntryInfor_lbDisplaySetting.Visible = false;
				TabEntry_pnRWCon.Visible = false;
				// Same two-step page removal as above: index 2 first, then index 1.
				if(TabEntry.TabPages.Count > 2)
				{
					TabEntry.TabPages.RemoveAt(2);
				}
				if(TabEntry.TabPages.Count > 1)
				{
					TabEntry.TabPages.RemoveAt(1);
				}
												
				// RxPDO module entries follow the same rule as plain ones: the write page appears
				// only at state 8.
				if(parentNode.m_pdoNodeType == EtherCATNode_ModulePDO.PDONodeType.RxPdo)
				{
					TabEntryInfor_RW.Text = "Write RxPDO";
					if(state == 8)
					{
						if(TabEntry.TabPages.Count > 1)
						{
							TabEntry.TabPages.RemoveAt(1);
						}
						if(TabEntry.TabPages.Count < 2)
						{
							TabEntry.TabPages.Insert(1,TabEntry_Value);
						}
						TabEntry_pnRWCon.Visible = true;
						// Raises the TextChanged handler, which sets the Hex/Dec caption and
						// writes the text back into m_value.
						TabEntryInfor_ValReadWrite.Text = selNode.m_value;
                        if (selNode.m_entryType == "STRING")
                        {
                            tbEntryValue_Convert.Visible = false;
                        }
                        else
                        {
                            tbEntryValue_Convert.Visible = true;
                        }
					}
				}
						
				if(parentNode.m_pdoNodeType == EtherCATNode_ModulePDO.PDONodeType.TxPdo)
				{
					TabEntryInfor_RW.Text = "Read TxPDO";
					// TxPDO module entries get the trend page at state 8 or 4, unless their type
					// is STRING.
					if(state == 8 || state == 4)
					{
						if(TabEntry.TabPages.Count > 1)
						{
							TabEntry.TabPages.RemoveAt(1);
						}
                        if (selNode.m_entryType != "STRING")
                        {
                            if (TabEntry.TabPages.Count < 2)
                            {
                                TabEntry.TabPages.Insert(1, TabEntry_ProcessData);
                            }
                            //re-select Y-axis value 
                            if (TabEntryInfor_Type.Text == "BOOL" || TabEntryInfor_Type.Text == "INT8" || TabEntryInfor_Type.Text == "INT16" ||
                                TabEntryInfor_Type.Text == "INT32" || TabEntryInfor_Type.Text == "INT64")
                            {
                                // This type list omits the alternate names (SINT8, DINT32 and so
                                // on) that the plain-entry branch also accepts, so those fall
                                // through to the fixed 0..127 range here.
                                TabEntryOnline_DisMax.Text = String.Format("{0:F}", selNode.m_maximumY);
                                TabEntryOnline_DisMin.Text = String.Format("{0:F}", selNode.m_minimumY);
                            }
                            else if (TabEntryInfor_Type.Text == "UINT8" || TabEntryInfor_Type.Text == "UINT16" ||
                                    TabEntryInfor_Type.Text == "UINT32" || TabEntryInfor_Type.Text == "UINT64")
                            {
                                TabEntryOnline_DisMax.Text = String.Format("{0:F}", selNode.m_maximumY);
                                TabEntryOnline_DisMin.Text = String.Format("{0:F}", selNode.m_minimumY);
                            }
                            else if (TabEntryInfor_Type.Text == "FLOAT" || TabEntryInfor_Type.Text == "DOUBLE")
                            {
                                TabEntryOnline_DisMax.Text = String.Format("{0:F}", selNode.m_maximumY);
                                TabEntryOnline_DisMin.Text = String.Format("{0:F}", selNode.m_minimumY);
                            }
                            else//others, such as: "STRING"
                            {
                                TabEntryOnline_DisMax.Text = "127";
                                TabEntryOnline_DisMin.Text = "0";
                            }
                            // The same NumericUpDown range rule applies: the interval must be
                            // 1..10000 and the step 1..800, or the assignment throws.
                            TabEntryOnline_DisVel.Value = selNode.m_timerInterval;
                            TabEntryOnline_StepSize.Value = selNode.m_stepSize;
                            TabEntry_advTrend.YAxisHeader = selNode.m_trendUnit;
                            TabEntryOnline_Unit.Text = TabEntry_advTrend.YAxisHeader;
                        }
					}
				}
				// Returning to tab 0 may start the 1000 ms read timer through
				// TabEntry_SelectedIndexChanged.
				TabEntry.SelectedIndex = 0;			
			}//Module_PDO Entry
        }
		
		/// <summary>
		/// Removes the selected entry, decrements the parent's entry counter to match, and selects
		/// the parent so that SelectedNode again refers to a node still in the tree.
		/// </summary>
		private void menu_DelEntry_Click(System.Object sender, System.EventArgs e)
		{
			Type selNodeType = m_TreeView.SelectedNode.GetType();
			
			if( "EtherCATNode_PDOEntry" == selNodeType.Name )//PDO Entry
			{
				EtherCATNode_PDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_PDOEntry;			
				EtherCATNode_PDO parentNode = m_TreeView.SelectedNode.Parent as EtherCATNode_PDO;
				selNode.Remove();
				parentNode.m_entryCount --;
				m_TreeView.SelectedNode = parentNode;
			}//PDO Entry
			
			if( "EtherCATNode_ModulePDOEntry" == selNodeType.Name )//Module_PDO Entry
			{
				EtherCATNode_ModulePDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_ModulePDOEntry;
				EtherCATNode_ModulePDO parentNode = m_TreeView.SelectedNode.Parent as EtherCATNode_ModulePDO;
				selNode.Remove();
				parentNode.m_entryCount --;
				m_TreeView.SelectedNode = parentNode;
			}//Module_PDO Entry
		}
		
		/// <summary>
		/// Only RxPDO entries are acted on: the text box value is written to the device, and for
		/// module entries it is then read back by SDO. For a TxPDO parent this handler does
		/// nothing.
		/// </summary>
		private void TabEntryInfor_RW_Click(System.Object sender, System.EventArgs e)
		{
			Type selNodeType = m_TreeView.SelectedNode.GetType();
			if(selNodeType.Name == "EtherCATNode_PDOEntry")//PDO Entry
			{
				EtherCATNode_PDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_PDOEntry;
				EtherCATNode_PDO parentNode = selNode.Parent as EtherCATNode_PDO;
				
				if(parentNode.m_pdoNodeType == EtherCATNode_PDO.PDONodeType.RxPdo)
				{
					// An empty value is rejected with a warning before any write is attempted.
					if(TabEntryInfor_ValReadWrite.Text == "")
					{
                        MessageBox.Show("Please input value!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}

					// A return value of 0 counts as failure; the error is logged and the handler
					// stops.
					int ret = selNode.WriteValue(TabEntryInfor_ValReadWrite.Text);
					if(ret == 0)
					{
						ListViewItem itm = new ListViewItem("[Error] Failed to write value!");
						itm.ForeColor = System.Drawing.Color.Red;
						if(m_ListView != null)
						{
							m_ListView.Items.Add(itm);
							m_ListView.EnsureVisible(m_ListView.Items.Count -1);
						}
						return;
					}
				}
			}//PDO Entry
			else if(selNodeType.Name == "EtherCATNode_ModulePDOEntry")//Module_PDO Entry
			{
				EtherCATNode_ModulePDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_ModulePDOEntry;
				EtherCATNode_ModulePDO parentNode = selNode.Parent as EtherCATNode_ModulePDO;
				// The module node, two levels up, holds the DOIsClicked bit array that the
				// read-back below updates.
				EtherCATNode_Module grandParentNode = selNode.Parent.Parent as EtherCATNode_Module;
				
				if(parentNode.m_pdoNodeType == EtherCATNode_ModulePDO.PDONodeType.RxPdo)
				{
					if(TabEntryInfor_ValReadWrite.Text == "")
					{
						MessageBox.Show("Please input value!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					// The module write returns uint, but 0 again counts as failure.
					uint ret = selNode.WriteValue(TabEntryInfor_ValReadWrite.Text);
					if(ret == 0)
					{
						ListViewItem itm = new ListViewItem("[Error] Failed to write value!");
						itm.ForeColor = System.Drawing.Color.Red;
						if(m_ListView != null)
						{
							m_ListView.Items.Add(itm);
							m_ListView.EnsureVisible(m_ListView.Items.Count -1);
						}
						return;
					}
								
					//After writing, read the output value back by SDO and update DOIsClicked
					
					string parameterValue ="";
					int parameterValueInt = 0;
					try
					{
						// Any exception from the SDO read is logged as an upload failure and ends
						// the handler, leaving DOIsClicked unchanged.
						parameterValue = selNode.SdoUpload();
					}
					catch
					{
						ListViewItem itm = new ListViewItem("[Error] Failed to upload SDO!");
						itm.ForeColor = System.Drawing.Color.Red;
						if(m_ListView != null)
						{
							m_ListView.Items.Add(itm);
							m_ListView.EnsureVisible(m_ListView.Items.Count -1);
						}
						return;
					}
				
					if(parameterValue != null)
					{
						// A "0x" prefix selects base 16, and an eight-digit hex value wraps into
						// the sign bit, so "0xFFFFFFFF" gives -1. A null result leaves
						// parameterValueInt at 0, so every mirrored bit becomes false.
						if(parameterValue.StartsWith("0x"))
						{
							parameterValueInt = Convert.ToInt32(parameterValue.Substring (2),16);
						}
						else
						{
							parameterValueInt = Convert.ToInt32(parameterValue,10);//here don't strip off sign!
						}
					}
					// GetBytes yields 4 bytes in the machine's byte order, so bits holds 32
					// values, with bit 0 the least significant bit on little-endian hosts.
					BitArray bits = new BitArray(BitConverter.GetBytes(parameterValueInt));
					for(int i = 0; i < selNode.m_bitLength; i++)
					{
						// Each subindex owns a block of m_bitLength slots starting at (m_subIndex
						// - 1) × m_bitLength. For example, subindex 3 with bit length 1 writes
						// slot 2, and subindex 2 with bit length 8 writes slots 8..15.
						grandParentNode.DOIsClicked[i+(int)(selNode.m_subIndex -1)*(int)selNode.m_bitLength ] = bits[i];
					}
				}
			}//Module_PDO Entry
		}

		/// <summary>
		/// Toggles the value text between decimal and "0x" hex, using the converter that matches
		/// the entry type so that range and sign follow that type.
		/// TabEntryInfor_ValReadWrite_TextChanged then flips the button caption to match.
		/// </summary>
		private void tbEntryValue_Convert_Click(System.Object sender, System.EventArgs e)
		{
			if(TabEntryInfor_ValReadWrite.Text == "")
			{
				return;
			}
			
			Type selNodeType = m_TreeView.SelectedNode.GetType();
			if(selNodeType.Name == "EtherCATNode_PDOEntry" || selNodeType.Name == "EtherCATNode_ModulePDOEntry" )//PDO Entry
			{
				try
				{
					// BOOL, FLOAT, DOUBLE and STRING values are left as typed; only the integer
					// types are converted.
					if(TabEntryInfor_Type.Text.StartsWith("BOOL"))
					{
						return;//No need to convert
					}
					if(TabEntryInfor_Type.Text.StartsWith("INT8") || TabEntryInfor_Type.Text.StartsWith("SINT8"))
					{
						if(TabEntryInfor_ValReadWrite.Text.StartsWith("0x"))
						{
							// Parsing in the type's own width keeps two's complement symmetric.
							// For INT8, "-1" becomes "0xFF" on the else branch, and "0xFF" comes
							// back as -1 here.
							TabEntryInfor_ValReadWrite.Text = String.Format("{0:D}", Convert.ToSByte(TabEntryInfor_ValReadWrite.Text.Remove(0,2),16));
						}
						else
						{
							TabEntryInfor_ValReadWrite.Text = "0x"+String.Format("{0:X}", Convert.ToSByte(TabEntryInfor_ValReadWrite.Text));
						}
					}
					// StartsWith("INT8") above does not match "UINT8", so the signed and unsigned
					// checks stay separate even though they are not chained with else.
					if(TabEntryInfor_Type.Text.StartsWith("UINT8") || TabEntryInfor_Type.Text.StartsWith("USINT8"))
					{
						if(TabEntryInfor_ValReadWrite.Text.StartsWith("0x"))
						{							
							TabEntryInfor_ValReadWrite.Text = String.Format("{0:D}",Convert.ToByte(TabEntryInfor_ValReadWrite.Text.Remove(0,2),16));							
						}
						else
						{
							// An unsigned parse of negative or too large text, such as "-1" or
							// "300", throws OverflowException and ends in the "Invalid input!" box
							// with the text unchanged.
							TabEntryInfor_ValReadWrite.Text = "0x"+String.Format("{0:X}", Convert.ToByte(TabEntryInfor_ValReadWrite.Text));
						}
					}
					if(TabEntryInfor_Type.Text.StartsWith("INT16"))
					{
						if(TabEntryInfor_ValReadWrite.Text.StartsWith("0x"))
						{							
							TabEntryInfor_ValReadWrite.Text = String.Format("{0:D}",Convert.ToInt16(TabEntryInfor_ValReadWrite.Text.Remove(0,2),16));										
						}
						else
						{
							TabEntryInfor_ValReadWrite.Text = "0x"+String.Format("{0:X}", Convert.ToInt16(TabEntryInfor_ValReadWrite.Text));
						}
					}
					if(TabEntryInfor_Type.Text.StartsWith("UINT16"))
					{
						if(TabEntryInfor_ValReadWrite.Text.StartsWith("0x"))
						{						
							TabEntryInfor_ValReadWrite.Text = String.Format("{0:D}",Convert.ToUInt16(TabEntryInfor_ValReadWrite.Text.Remove(0,2),16));							
						}
						else
						{
							TabEntryInfor_ValReadWrite.Text = "0x"+String.Format("{0:X}", Convert.ToUInt16(TabEntryInfor_ValReadWrite.Text));
						}
					}
					if(TabEntryInfor_Type.Text.StartsWith("INT32") || TabEntryInfor_Type.Text.StartsWith("DINT32"))
					{
						if(TabEntryInfor_ValReadWrite.Text.StartsWith("0x"))
						{							
							TabEntryInfor_ValReadWrite.Text = String.Format("{0:D}",Convert.ToInt32(TabEntryInfor_ValReadWrite.Text.Remove(0,2),16));							
						}
						else
						{
							TabEntryInfor_ValReadWrite.Text = "0x"+String.Format("{0:X}", Convert.ToInt32(TabEntryInfor_ValReadWrite.Text));
						}
					}
					if(TabEntryInfor_Type.Text.StartsWith("UINT32") || TabEntryInfor_Type.Text.StartsWith("UDINT32"))
					{
						if(TabEntryInfor_ValReadWrite.Text.StartsWith("0x"))
						{							
							TabEntryInfor_ValReadWrite.Text = String.Format("{0:D}",Convert.ToUInt32(TabEntryInfor_ValReadWrite.Text.Remove(0,2),16));								
						}
						else
						{
							TabEntryInfor_ValReadWrite.Text = "0x"+String.Format("{0:X}", Convert.ToUInt32(TabEntryInfor_ValReadWrite.Text));
						}
					}
					if(TabEntryInfor_Type.Text.StartsWith("FLOAT"))
					{
						return;
					}
					if(TabEntryInfor_Type.Text.StartsWith("INT64"))
					{
						if(TabEntryInfor_ValReadWrite.Text.StartsWith("0x"))
						{							
							TabEntryInfor_ValReadWrite.Text = String.Format("{0:D}",Convert.ToInt64(TabEntryInfor_ValReadWrite.Text.Remove(0,2),16));									
						}
						else
						{
							TabEntryInfor_ValReadWrite.Text = "0x"+String.Format("{0:X}", Convert.ToInt64(TabEntryInfor_ValReadWrite.Text));
						}
					}
					if(TabEntryInfor_Type.Text.StartsWith("UINT64"))
					{
						if(TabEntryInfor_ValReadWrite.Text.StartsWith("0x"))
						{							
							TabEntryInfor_ValReadWrite.Text = String.Format("{0:D}", Convert.ToUInt64(TabEntryInfor_ValReadWrite.Text.Remove(0,2),16));								
						}
						else
						{
							TabEntryInfor_ValReadWrite.Text = "0x"+String.Format("{0:X}", Convert.ToUInt64(TabEntryInfor_ValReadWrite.Text));
						}
					}
					if(TabEntryInfor_Type.Text.StartsWith("DOUBLE"))
					{
						return;
					}
					if(TabEntryInfor_Type.Text.StartsWith("STRING"))
					{
						return;
					}
				}
				catch
				{
                    // Any parse or range failure lands here. The text box keeps what the user
                    // typed because each assignment happens only after a successful conversion.
                    MessageBox.Show("Invalid input!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}//PDO Entry	
		}

		/// <summary>
		/// The button caption itself holds the mode. Pausing keeps the timer running at 1000 ms,
		/// but a paused tick only reads and does not plot; resuming restores the selected node's
		/// own interval.
		/// </summary>
		private void TabEntry_btPauseResume_Click(System.Object sender, System.EventArgs e)
		{
			if(TabEntry_btPauseResume.Text =="Pause")
			{
				m_pause = true;
				TabEntry_btPauseResume.Text = "Resume";
				TabEntryInfor_Timer.Interval = 1000;
			}
			else
			{
				m_pause = false;
				TabEntry_btPauseResume.Text = "Pause";

				Type type = m_TreeView.SelectedNode.GetType();
				if( "EtherCATNode_PDOEntry" == type.Name )//PDO Entry
				{
					EtherCATNode_PDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_PDOEntry;	
					TabEntryInfor_Timer.Interval = selNode.m_timerInterval;
				}
								
				if( "EtherCATNode_ModulePDOEntry" == type.Name )//Module_PDO Entry
				{
					EtherCATNode_ModulePDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_ModulePDOEntry;	
					TabEntryInfor_Timer.Interval = selNode.m_timerInterval;
				}
			}
		}

		/// <summary>
		/// Applies the trend settings typed on the Data Trend page to the selected node. Each
		/// invalid setting is logged and reverted on its own, and then Entry_AdvTrend_Init rescales
		/// the graph.
		/// </summary>
		private void TabEntry_btDisplaySet_Click(System.Object sender, System.EventArgs e)
		{
			Type selNodeType = m_TreeView.SelectedNode.GetType();
			if( "EtherCATNode_PDOEntry" == selNodeType.Name )
			{
				EtherCATNode_PDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_PDOEntry;	
				EtherCATNode_PDO parentNode = m_TreeView.SelectedNode.Parent as EtherCATNode_PDO;
							
				// Snapshot of the current settings so that each check below can restore its own
				// value without touching the others.
				float tmpMax = selNode.m_maximumY;
				float tmpMin = selNode.m_minimumY;
                int tmpTimerInterval = selNode.m_timerInterval;
                int tmpStepSize = selNode.m_stepSize;
				
				try
				{
					selNode.m_maximumY = Convert.ToSingle(TabEntryOnline_DisMax.Text);
					selNode.m_minimumY = Convert.ToSingle(TabEntryOnline_DisMin.Text);
					// An empty or inverted range is refused: a maximum of 10 with a minimum of 10
					// fails this test, and both values return to their previous state.
					if(selNode.m_minimumY >= selNode.m_maximumY)
					{
						ListViewItem itm = new ListViewItem("[Error] Invalid input parameters!"); 
						itm.ForeColor = System.Drawing.Color.Red;
						if(m_ListView != null)
						{
							m_ListView.Items.Add(itm);
							m_ListView.EnsureVisible(m_ListView.Items.Count -1);
						}
						selNode.m_maximumY = tmpMax;
						selNode.m_minimumY = tmpMin;
						TabEntryOnline_DisMax.Text = String.Format("{0:F}", selNode.m_maximumY);
						TabEntryOnline_DisMin.Text = String.Format("{0:F}", selNode.m_minimumY);
					}

					// The NumericUpDown enforces a minimum of 1, and this check guards the same
					// lower bound on the node itself.
					selNode.m_timerInterval = (int)TabEntryOnline_DisVel.Value;
					if(selNode.m_timerInterval < 1)
					{
						ListViewItem itm = new ListViewItem("[Error] Invalid sample rate!");
						itm.ForeColor = System.Drawing.Color.Red;
						if(m_ListView != null)
						{
							m_ListView.Items.Add(itm);
							m_ListView.EnsureVisible(m_ListView.Items.Count -1);
						}
						selNode.m_timerInterval = tmpTimerInterval;
						TabEntryOnline_DisVel.Value = selNode.m_timerInterval;
					}
                    selNode.m_stepSize = (int)TabEntryOnline_StepSize.Value;
					// The step must lie in 10..100 even though the control allows 1..800; a value
					// such as 5 or 200 is logged and replaced by the previous step.
					if(selNode.m_stepSize > 100 || selNode.m_stepSize < 10)
					{
						ListViewItem itm = new ListViewItem("[Error] Invalid step size!");
						itm.ForeColor = System.Drawing.Color.Red;
						if(m_ListView != null)
						{
							m_ListView.Items.Add(itm);
							m_ListView.EnsureVisible(m_ListView.Items.Count -1);
						}
                        selNode.m_stepSize = tmpStepSize;
                        TabEntryOnline_StepSize.Value = selNode.m_stepSize;
					}
					selNode.m_trendUnit = TabEntryOnline_Unit.Text;	
					TabEntry_advTrend.YAxisHeader = selNode.m_trendUnit;
				}
				catch
				{
					// A maximum or minimum that fails to parse skips the rest of the settings and
					// the graph rescale. If the maximum parsed but the minimum did not, the new
					// maximum stays in the node.
					return;
				}

				// Reached even after reverted values, so the graph is always rebuilt from whatever
				// the node now holds; this also resets the -1 marker, so the next trend tick
				// resizes the buffer.
				Entry_AdvTrend_Init();
			}
			
			if( "EtherCATNode_ModulePDOEntry" == selNodeType.Name )
			{
				EtherCATNode_ModulePDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_ModulePDOEntry;	
				EtherCATNode_ModulePDO parentNode = m_TreeView.SelectedNode.Parent as EtherCATNode_ModulePDO;
							
				float tmpMax = selNode.m_maximumY;
				float tmpMin = selNode.m_minimumY;
				int tmpTimerInterval = selNode.m_timerInterval;
                int tmpStepSize = selNode.m_stepSize;

				try
				{
					// The module branch applies the same parse, validate and revert sequence to a
					// module entry.
					selNode.m_maximumY = Convert.ToSingle(TabEntryOnline_DisMax.Text);
					selNode.m_minimumY = Convert.ToSingle(TabEntryOnline_DisMin.Text);
					if(selNode.m_minimumY >= selNode.m_maximumY)
					{
						ListViewItem itm = new ListViewItem("[Error] Invalid input parameters!"); 
						itm.ForeColor = System.Drawing.Color.Red;
						if(m_ListView != null)
						{
							m_ListView.Items.Add(itm);
							m_ListView.EnsureVisible(m_ListView.Items.Count -1);
						}
						selNode.m_maximumY = tmpMax;
						selNode.m_minimumY = tmpMin;
						TabEntryOnline_DisMax.Text = String.Format("{0:F}", selNode.m_maximumY);
						TabEntryOnline_DisMin.Text = String.Format("{0:F}", selNode.m_minimumY);
					}

					selNode.m_timerInterval = (int)TabEntryOnline_DisVel.Value;
					if(selNode.m_timerInterval < 1)
					{
						ListViewItem itm = new ListViewItem("[Error] Invalid sample rate!");
						itm.ForeColor = System.Drawing.Color.Red;
						if(m_ListView != null)
						{
							m_ListView.Items.Add(itm);
							m_ListView.EnsureVisible(m_ListView.Items.Count -1);
						}
						selNode.m_timerInterval = tmpTimerInterval;
						TabEntryOnline_DisVel.Value = selNode.m_timerInterval;
					}
                    selNode.m_stepSize = (int)TabEntryOnline_StepSize.Value;
                    // Same 10..100 step rule as the plain branch.
                    if (selNode.m_stepSize > 100 || selNode.m_stepSize < 10)
					{
						ListViewItem itm = new ListViewItem("[Error] Invalid step size!");
						itm.ForeColor = System.Drawing.Color.Red;
						if(m_ListView != null)
						{
							m_ListView.Items.Add(itm);
							m_ListView.EnsureVisible(m_ListView.Items.Count -1);
						}
                        selNode.m_stepSize = tmpStepSize;
                        TabEntryOnline_StepSize.Value = selNode.m_stepSize;
					}
					selNode.m_trendUnit = TabEntryOnline_Unit.Text;	
					TabEntry_advTrend.YAxisHeader = selNode.m_trendUnit;
				}
				catch
				{
					return;
				}

				// Rebuilds the graph from the module entry's settings and re-arms the
				// buffer-sizing marker.
				Entry_AdvTrend_Init();
           }
		}

		/// <summary>
		/// Called on every timer tick. On tab 0, or while paused, it only calls ReadValue and
		/// ignores the result. On tab 1 with a TxPDO parent it parses the value, shows it, and
		/// plots it.
		/// </summary>
		private void TabEntryInfor_Timer_Tick(System.Object sender, System.EventArgs e)
		{
			Type selNodeType = m_TreeView.SelectedNode.GetType();
			if( selNodeType.Name == "EtherCATNode_PDOEntry" )//PDO Entry
			{
				EtherCATNode_PDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_PDOEntry;	
				if(TabEntry.SelectedIndex == 0 || m_pause)
				{
					selNode.ReadValue();
				}
				else if(TabEntry.SelectedIndex == 1)
				{
					EtherCATNode_PDO parentNode = selNode.Parent as EtherCATNode_PDO;
                    if (parentNode.m_pdoNodeType == EtherCATNode_PDO.PDONodeType.TxPdo)
                    {
                        // The -1 left by Entry_AdvTrend_Init marks the first tick after a rebuild:
                        // the buffer is sized and a starting point at 0 is added.
                        if (m_entryVal[0] == -1)
                        {
                            // BufferSize is sized for two Add calls per tick across the plot
                            // width, and both divisions are integer. For example, width 400, step
                            // 20 and interval 100 ms give 400/20 = 20 and 1000/100 = 10, so
                            // 20*1000/100*2 = 400 points. An interval of 300 ms gives 20*1000/300 = 66,
                            // so the result truncates.
                            TabEntry_advTrend.BufferSize = TabEntry_advTrend.PlotAreaWidth / selNode.m_stepSize * 1000 / selNode.m_timerInterval * 2;//twice
                            TabEntry_advTrend.Add(0, 0, Convert.ToString(0));
                        }

						// A null read skips this tick silently. The text values "true" and "false"
						// map to 1 and 0 so that BOOL entries can be plotted.
						string result = selNode.ReadValue();
						if(result == null)
						{
							return;
						}
						else if(result == "true")
						{
							m_entryVal[0] = 1.0f;
						}
						else if(result == "false")
						{
							m_entryVal[0] = 0.0f;
						}
						else
						{
							try
							{
								m_entryVal[0] = Convert.ToSingle(result);
							}
							catch
							{
								// Text that is not a number is logged, and nothing is plotted for
								// this tick.
								ListViewItem itm = new ListViewItem("[Error] Invalid value!");
								itm.ForeColor = System.Drawing.Color.Red;
								if(m_ListView != null)
								{
									m_ListView.Items.Add(itm);
									m_ListView.EnsureVisible(m_ListView.Items.Count -1);
								}
								return;
							}
						}
						
						TabEntry_advTrend.YAxisValue = Convert.ToString(m_entryVal[0]);
						// Shown as hex plus decimal, for example "0xFF(255)"; see
						// FormatTrendValue.
						TabEntryOnline_Value.Text = FormatTrendValue(m_entryVal[0]);
                        // Two points per tick, matching the factor of two in the BufferSize
                        // formula; the second point carries the interval as its text argument.
                        TabEntry_advTrend.Add(m_entryVal[0], 0, Convert.ToString(0));
                        TabEntry_advTrend.Add(m_entryVal[0], 0, Convert.ToString(selNode.m_timerInterval));
                    }
                }
			}//PDO Entry
			else if ( selNodeType.Name == "EtherCATNode_ModulePDOEntry" )//Module_PDO Entry
			{
				EtherCATNode_ModulePDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_ModulePDOEntry;	
				// Module entries use the same tab-0 or paused rule: read only, nothing plotted.
				if(TabEntry.SelectedIndex == 0 || m_pause)
				{
					selNode.ReadValue();
				}
				else if(TabEntry.SelectedIndex == 1)
				{
					EtherCATNode_ModulePDO parentNode = selNode.Parent as EtherCATNode_ModulePDO;
					if(parentNode.m_pdoNodeType == EtherCATNode_ModulePDO.PDONodeType.TxPdo)
					{
						// The module branch uses the same -1 first-tick marker as the plain
						// branch.
						if(m_entryVal[0] == -1)
						{
							// Same sizing as the plain-entry branch: the plot width divided by the
							// step, times the ticks per second (1000/interval), times two
							// points per tick.
							TabEntry_advTrend.BufferSize = TabEntry_advTrend.PlotAreaWidth / selNode.m_stepSize * 1000/selNode.m_timerInterval*2;//twice
                            TabEntry_advTrend.Add(0, 0, Convert.ToString(0));
                        }

						// Parsing follows the plain branch: null skips the tick, "true"/"false"
						// become 1/0, and other text must parse as a float.
						string result = selNode.ReadValue();
						if(result == null)
						{
							return;
						}
						else if(result == "true")
						{
							m_entryVal[0] = 1.0f;
						}
						else if(result == "false")
						{
							m_entryVal[0] = 0.0f;
						}
						else
						{
							try
							{
								m_entryVal[0] = Convert.ToSingle(result);
							}
							catch
							{
								ListViewItem itm = new ListViewItem("[Error] Invalid value!");
								itm.ForeColor = System.Drawing.Color.Red;
								if(m_ListView != null)
								{
									m_ListView.Items.Add(itm);
									m_ListView.EnsureVisible(m_ListView.Items.Count -1);
								}
								return;
							}
						}
						
						TabEntry_advTrend.YAxisValue = Convert.ToString(m_entryVal[0]);
						TabEntryOnline_Value.Text = FormatTrendValue(m_entryVal[0]);
                        // Two points per tick here as well, matching the doubled buffer size.
                        TabEntry_advTrend.Add(m_entryVal[0], 0, Convert.ToString(0));
                        TabEntry_advTrend.Add(m_entryVal[0], 0, Convert.ToString(selNode.m_timerInterval));
                    }
                }
			}//Module_PDO Entry
		}
        
		/// <summary>
		/// Copies a non-empty name into the node and into its tree label. An empty name is logged
		/// and ignored, so the node keeps its previous name.
		/// </summary>
		private void TabEntryInfor_Name_TextChanged(object sender, System.EventArgs e)
		{
			Type selNodeType = m_TreeView.SelectedNode.GetType();
			if( "EtherCATNode_PDOEntry" == selNodeType.Name )//PDO Entry
			{
				EtherCATNode_PDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_PDOEntry;
				// The NIC root is three levels above a plain entry and four above a module entry
				// (see the branch below).
				EtherCATNode_NIC rootNode = m_TreeView.SelectedNode.Parent.Parent.Parent as EtherCATNode_NIC;
				if(TabEntryInfor_Name.Text =="")
				{
					ListViewItem itm = new ListViewItem("[Error] There is no name of entry "+ String.Format("{0:D}", selNode.m_entryPos)+"!"); 
					itm.ForeColor = System.Drawing.Color.Red;
					if(m_ListView != null)
					{
						m_ListView.Items.Add(itm);
						m_ListView.EnsureVisible(m_ListView.Items.Count -1);
					}
					return;
				}
				// Edits made while m_selectNodeOnChanged is set come from loading the node, so
				// they do not mark the root as changed.
				if(!m_selectNodeOnChanged)
				{
					rootNode.m_inforChanged = true;
				}
				selNode.m_entryName = TabEntryInfor_Name.Text;
				selNode.Text = TabEntryInfor_Name.Text;
			}//PDO Entry
			else if( "EtherCATNode_ModulePDOEntry" == selNodeType.Name )//Module_PDO Entry
			{
				EtherCATNode_ModulePDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_ModulePDOEntry;
				EtherCATNode_NIC rootNode = m_TreeView.SelectedNode.Parent.Parent.Parent.Parent as EtherCATNode_NIC;
				if(TabEntryInfor_Name.Text =="")
				{
					ListViewItem itm = new ListViewItem("[Error] There is no name of entry "+ String.Format("{0:D}", selNode.m_entryPos)+"!"); 
					itm.ForeColor = System.Drawing.Color.Red;
					if(m_ListView != null)
					{
						m_ListView.Items.Add(itm);
						m_ListView.EnsureVisible(m_ListView.Items.Count -1);
					}
					return;
				}
				if(!m_selectNodeOnChanged)
				{
					rootNode.m_inforChanged = true;
				}
				selNode.m_entryName = TabEntryInfor_Name.Text;
				selNode.Text = TabEntryInfor_Name.Text;
			}//Module_PDO Entry
		}

		/// <summary>
		/// Stores the index typed as "0x" hex or as decimal. For example, "0x6041" gives 24641 and
		/// "24641" gives the same value. Text that fails to parse is reported, and the previous
		/// index is kept.
		/// </summary>
		private void TabEntryInfor_Index_TextChanged(object sender, System.EventArgs e)
		{
			// A bare "0x" is the moment just after the user types the prefix, so it is neither
			// parsed nor reported.
			if(TabEntryInfor_Index.Text == "0x")
			{
				return;
			}

			Type selNodeType = m_TreeView.SelectedNode.GetType();
			if( "EtherCATNode_PDOEntry" == selNodeType.Name ) //PDO Entry
			{
				EtherCATNode_PDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_PDOEntry;
				EtherCATNode_NIC rootNode = m_TreeView.SelectedNode.Parent.Parent.Parent as EtherCATNode_NIC;
				if(TabEntryInfor_Index.Text =="")
				{
					ListViewItem itm = new ListViewItem("[Error] There is no index of entry "+ String.Format("{0:D}", selNode.m_entryPos)+"!"); 
					itm.ForeColor = System.Drawing.Color.Red;
					if(m_ListView != null)
					{
						m_ListView.Items.Add(itm);
						m_ListView.EnsureVisible(m_ListView.Items.Count -1);
					}
					return;
				}
				// The change flag is set before parsing, so even text that turns out invalid still
				// marks the root as changed.
				if(!m_selectNodeOnChanged)
				{
					rootNode.m_inforChanged = true;
				}

				try
				{
					if(TabEntryInfor_Index.Text.StartsWith("0x"))
					{
						selNode.m_index = Convert.ToUInt32(TabEntryInfor_Index.Text.Remove(0,2),16);						
					}
					else
					{
						selNode.m_index= Convert.ToUInt32(TabEntryInfor_Index.Text);
					}
				}
				catch
				{
                    MessageBox.Show("Entry index invalid input!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}//PDO Entry
			else if( "EtherCATNode_ModulePDOEntry" == selNodeType.Name )//Module_PDO Entry
			{
				// Module entries use the same parsing; only the path up to the NIC root is one
				// level longer.
				EtherCATNode_ModulePDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_ModulePDOEntry;
				EtherCATNode_NIC rootNode = m_TreeView.SelectedNode.Parent.Parent.Parent.Parent as EtherCATNode_NIC;
				if(TabEntryInfor_Index.Text =="")
				{
					ListViewItem itm = new ListViewItem("[Error] There is no index of entry "+ String.Format("{0:D}", selNode.m_entryPos)+"!"); 
					itm.ForeColor = System.Drawing.Color.Red;
					if(m_ListView != null)
					{
						m_ListView.Items.Add(itm);
						m_ListView.EnsureVisible(m_ListView.Items.Count -1);
					}
					return;
				}
				if(!m_selectNodeOnChanged)
				{
					rootNode.m_inforChanged = true;
				}

				try
				{
					if(TabEntryInfor_Index.Text.StartsWith("0x"))
					{
						selNode.m_index = Convert.ToUInt32(TabEntryInfor_Index.Text.Remove(0,2),16);						
					}
					else
					{
						selNode.m_index = Convert.ToUInt32(TabEntryInfor_Index.Text);
					}
				}
				catch
				{
                    MessageBox.Show("Entry index invalid input!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}//Module_PDO Entry
		}

		/// <summary>
		/// Stores the subindex from hex or decimal text into the node's int field, with the same
		/// empty and bare "0x" handling as the index.
		/// </summary>
		private void TabEntryInfor_SubIndex_TextChanged(object sender, System.EventArgs e)
		{			
			if(TabEntryInfor_SubIndex.Text == "0x")
			{
				return;
			}
			
			Type selNodeType = m_TreeView.SelectedNode.GetType();
			if( "EtherCATNode_PDOEntry" == selNodeType.Name ) //PDO Entry
			{
				EtherCATNode_PDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_PDOEntry;
				EtherCATNode_NIC rootNode = m_TreeView.SelectedNode.Parent.Parent.Parent as EtherCATNode_NIC;
				// An empty subindex is logged with the same "no index" message the index field
				// uses.
				if(TabEntryInfor_SubIndex.Text =="")
				{
					ListViewItem itm = new ListViewItem("[Error] There is no index of entry "+ String.Format("{0:D}", selNode.m_entryPos)+"!"); 
					itm.ForeColor = System.Drawing.Color.Red;
					if(m_ListView != null)
					{
						m_ListView.Items.Add(itm);
						m_ListView.EnsureVisible(m_ListView.Items.Count -1);
					}
					return;
				}
				if(!m_selectNodeOnChanged)
				{
					rootNode.m_inforChanged = true;
				}

				try
				{
					if(TabEntryInfor_SubIndex.Text.StartsWith("0x"))
					{
						// The value is parsed as unsigned and then cast, so negative text such as
						// "-1" is rejected rather than stored.
						selNode.m_subIndex = (int)Convert.ToUInt32(TabEntryInfor_SubIndex.Text.Remove(0,2),16);						
					}
					else
					{
						selNode.m_subIndex = (int)Convert.ToUInt32(TabEntryInfor_SubIndex.Text);
					}
				}
				catch
				{
                    MessageBox.Show("Entry subindex invalid input!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}//PDO Entry
			else if( "EtherCATNode_ModulePDOEntry" == selNodeType.Name )//Module_PDO Entry
			{
				EtherCATNode_ModulePDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_ModulePDOEntry;
				EtherCATNode_NIC rootNode = m_TreeView.SelectedNode.Parent.Parent.Parent.Parent as EtherCATNode_NIC;
				if(TabEntryInfor_SubIndex.Text =="")
				{
					ListViewItem itm = new ListViewItem("[Error] There is no index of entry "+ String.Format("{0:D}", selNode.m_entryPos)+"!"); 
					itm.ForeColor = System.Drawing.Color.Red;
					if(m_ListView != null)
					{
						m_ListView.Items.Add(itm);
						m_ListView.EnsureVisible(m_ListView.Items.Count -1);
					}
					return;
				}
				if(!m_selectNodeOnChanged)
				{
					rootNode.m_inforChanged = true;
				}

				try
				{
					if(TabEntryInfor_SubIndex.Text.StartsWith("0x"))
					{
						// The module branch parses and casts the subindex the same way.
						selNode.m_subIndex = (int)Convert.ToUInt32(TabEntryInfor_SubIndex.Text.Remove(0,2),16);						
					}
					else
					{
						selNode.m_subIndex = (int)Convert.ToUInt32(TabEntryInfor_SubIndex.Text);
					}
				}
				catch
				{
                    MessageBox.Show("Entry subindex invalid input!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
			}//Module_PDO Entry
		}

		/// <summary>
		/// The box is enabled only for STRING entries; for the other types
		/// TabEntryInfor_Type_SelectedIndexChanged writes a fixed length into it, and this handler
		/// stores that length in the node.
		/// </summary>
		private void TabEntryInfor_BitSize_TextChanged(object sender, System.EventArgs e)
		{
			Type selNodeType = m_TreeView.SelectedNode.GetType();
			if( "EtherCATNode_PDOEntry" == selNodeType.Name )//PDO Entry
			{
				EtherCATNode_PDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_PDOEntry;
				EtherCATNode_NIC rootNode = m_TreeView.SelectedNode.Parent.Parent.Parent as EtherCATNode_NIC;
				if(!m_selectNodeOnChanged)
				{
					rootNode.m_inforChanged = true;
				}

				try
				{
					// An empty box is ignored, so the node keeps its last length while the user
					// retypes.
					if(TabEntryInfor_BitSize.Text == "")
					{
						return;
					}
					selNode.m_bitLength = Convert.ToUInt32(TabEntryInfor_BitSize.Text);
				}
				catch
				{
					// Restoring the old length raises this handler again, which parses the
					// restored text and stores the same value.
					TabEntryInfor_BitSize.Text = String.Format("{0:D}", selNode.m_bitLength);
                    MessageBox.Show("Invalid input!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}//PDO Entry
			else if( "EtherCATNode_ModulePDOEntry" == selNodeType.Name )//Module_PDO Entry
			{
				EtherCATNode_ModulePDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_ModulePDOEntry;
				EtherCATNode_NIC rootNode = m_TreeView.SelectedNode.Parent.Parent.Parent.Parent as EtherCATNode_NIC;
				if(!m_selectNodeOnChanged)
				{
					rootNode.m_inforChanged = true;
				}

				try
				{
					if(TabEntryInfor_BitSize.Text == "")
					{
						return;
					}
					// Module entries store the bit length the same way.
					selNode.m_bitLength = Convert.ToUInt32(TabEntryInfor_BitSize.Text);
				}
				catch
				{
					TabEntryInfor_BitSize.Text = String.Format("{0:D}", selNode.m_bitLength);
                    MessageBox.Show("Invalid input!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}//Module_PDO Entry
		}

		/// <summary>
		/// Keeps the Hex/Dec caption in step with the text, and for RxPDO entries copies the text
		/// into m_value, which TabEntry_Online_Show uses to preload the box next time.
		/// </summary>
		private void TabEntryInfor_ValReadWrite_TextChanged(object sender, System.EventArgs e)
		{
			Type selNodeType = m_TreeView.SelectedNode.GetType();
			if( "EtherCATNode_PDOEntry" == selNodeType.Name )//PDO Entry
			{
				if(TabEntryInfor_ValReadWrite.Text == "")
				{
					tbEntryValue_Convert.Text = "Hex";
					tbEntryValue_Convert.Enabled = false;
				}
				else
				{
					tbEntryValue_Convert.Enabled = true;
				}
				// The caption names the format the next click converts to: text with a "0x" prefix
				// shows "Dec".
				if(TabEntryInfor_ValReadWrite.Text.StartsWith("0x") )
				{
					tbEntryValue_Convert.Text = "Dec";
				}
				else
				{
					tbEntryValue_Convert.Text = "Hex";
				}
                EtherCATNode_PDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_PDOEntry;
                EtherCATNode_PDO parentNode = m_TreeView.SelectedNode.Parent as EtherCATNode_PDO;

				// TxPDO entries do not store the typed text, because the box only shows values for
				// written outputs.
				if(parentNode.m_pdoNodeType == EtherCATNode_PDO.PDONodeType.RxPdo)
				{
					selNode.m_value = TabEntryInfor_ValReadWrite.Text;
				}
			}//PDO Entry

			else if( "EtherCATNode_ModulePDOEntry" == selNodeType.Name )//Module_PDO Entry
			{
				// Module entries get the same caption logic.
				if(TabEntryInfor_ValReadWrite.Text == "")
				{
					tbEntryValue_Convert.Text = "Hex";
					tbEntryValue_Convert.Enabled = false;
				}
				else
				{
					tbEntryValue_Convert.Enabled = true;
				}
				if(TabEntryInfor_ValReadWrite.Text.StartsWith("0x") )
				{
					tbEntryValue_Convert.Text = "Dec";
				}
				else
				{
					tbEntryValue_Convert.Text = "Hex";
				}
				EtherCATNode_ModulePDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_ModulePDOEntry;
				EtherCATNode_ModulePDO parentNode = m_TreeView.SelectedNode.Parent as EtherCATNode_ModulePDO;
				
				// As above, only an RxPDO module entry keeps the typed value.
				if(parentNode.m_pdoNodeType == EtherCATNode_ModulePDO.PDONodeType.RxPdo)
				{
					selNode.m_value = TabEntryInfor_ValReadWrite.Text;
				}
			}//Module_PDO Entry
		}

		/// <summary>
		/// Stores the chosen type and derives the bit length from it. Setting
		/// TabEntryInfor_BitSize.Text raises TabEntryInfor_BitSize_TextChanged, which writes that
		/// length into the node, so type and length stay consistent.
		/// </summary>
		private void TabEntryInfor_Type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Type selNodeType = m_TreeView.SelectedNode.GetType();
			if( "EtherCATNode_PDOEntry" == selNodeType.Name )//PDO Entry
			{
				EtherCATNode_PDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_PDOEntry;
				EtherCATNode_NIC rootNode = m_TreeView.SelectedNode.Parent.Parent.Parent as EtherCATNode_NIC;
				if(!m_selectNodeOnChanged)
				{
					rootNode.m_inforChanged = true;
				}

				// An empty type text changes nothing beyond the change flag.
				if(TabEntryInfor_Type.Text != "")
				{
					// The length box is locked for fixed-width types and unlocked only in the
					// STRING branch below.
					TabEntryInfor_BitSize.Enabled = false;
					selNode.m_entryType = TabEntryInfor_Type.Text;

					//Bit length
					if(TabEntryInfor_Type.Text == "BOOL")
					{
						TabEntryInfor_BitSize.Text = "1";
					}
					else if(TabEntryInfor_Type.Text == "INT8" || TabEntryInfor_Type.Text == "UINT8")
					{
						TabEntryInfor_BitSize.Text = "8";
					}
					else if(TabEntryInfor_Type.Text == "INT16" || TabEntryInfor_Type.Text == "UINT16")
					{
						TabEntryInfor_BitSize.Text = "16";
					}
					else if(TabEntryInfor_Type.Text == "INT32" || TabEntryInfor_Type.Text == "UINT32" || TabEntryInfor_Type.Text == "INT" || TabEntryInfor_Type.Text == "UINT" || TabEntryInfor_Type.Text == "FLOAT")
					{
						TabEntryInfor_BitSize.Text = "32";
					}
					else if(TabEntryInfor_Type.Text == "INT64" || TabEntryInfor_Type.Text == "UINT64" || TabEntryInfor_Type.Text == "DOUBLE")
					{
						TabEntryInfor_BitSize.Text = "64";
					}
					else if(TabEntryInfor_Type.Text == "STRING")
					{
						// STRING keeps any length of 32 or more and raises anything smaller, or an
						// empty box, to 32; for example, 16 becomes 32 and 64 stays 64.
						if(TabEntryInfor_BitSize.Text =="" || Convert.ToUInt32(TabEntryInfor_BitSize.Text)<32)
						{
							TabEntryInfor_BitSize.Text = "32";
						}
						TabEntryInfor_BitSize.Enabled = true;
					}

					// Strings are not plotted, so only the other types get a default trend range
					// from InitTrendScaleY.
					if(TabEntryInfor_Type.Text != "STRING")
					{
						selNode.InitTrendScaleY(TabEntryInfor_Type.Text);
					}
				}
			}//PDO Entry
			else if( "EtherCATNode_ModulePDOEntry" == selNodeType.Name )//Module_PDO Entry
			{
				EtherCATNode_ModulePDOEntry selNode = m_TreeView.SelectedNode as EtherCATNode_ModulePDOEntry;
				EtherCATNode_NIC rootNode = m_TreeView.SelectedNode.Parent.Parent.Parent.Parent as EtherCATNode_NIC;
				if(!m_selectNodeOnChanged)
				{
					rootNode.m_inforChanged = true;
				}

				if(TabEntryInfor_Type.Text != "")
				{
					TabEntryInfor_BitSize.Enabled = false;
					// Module entries derive the bit length from the type the same way.
					selNode.m_entryType = TabEntryInfor_Type.Text;

					//Bit length
					if(TabEntryInfor_Type.Text == "BOOL")
					{
						TabEntryInfor_BitSize.Text = "1";
					}
					else if(TabEntryInfor_Type.Text == "INT8" || TabEntryInfor_Type.Text == "UINT8")
					{
						TabEntryInfor_BitSize.Text = "8";
					}
					else if(TabEntryInfor_Type.Text == "INT16" || TabEntryInfor_Type.Text == "UINT16")
					{
						TabEntryInfor_BitSize.Text = "16";
					}
					else if(TabEntryInfor_Type.Text == "INT32" || TabEntryInfor_Type.Text == "UINT32" || TabEntryInfor_Type.Text == "INT" || TabEntryInfor_Type.Text == "UINT" || TabEntryInfor_Type.Text == "FLOAT")
					{
						TabEntryInfor_BitSize.Text = "32";
					}
					else if(TabEntryInfor_Type.Text == "INT64" || TabEntryInfor_Type.Text == "UINT64" || TabEntryInfor_Type.Text == "DOUBLE")
					{
						TabEntryInfor_BitSize.Text = "64";
					}
					else if(TabEntryInfor_Type.Text == "STRING")
					{
						// The same 32-bit minimum applies to STRING module entries.
						if(TabEntryInfor_BitSize.Text =="" || Convert.ToUInt32(TabEntryInfor_BitSize.Text)<32)
						{
							TabEntryInfor_BitSize.Text = "32";
						}
						TabEntryInfor_BitSize.Enabled = true;
					}

					if(TabEntryInfor_Type.Text != "STRING")
					{
						selNode.InitTrendScaleY(TabEntryInfor_Type.Text);
					}
				}
			}//Module_PDO Entry
		}
		
		/// <summary>
		/// Runs on every tab change. The timer is stopped first and restarted only for a TxPDO
		/// entry whose slave state is 8 or 4 while the NIC root's m_runFlag is set; any other case
		/// leaves it stopped.
		/// </summary>
		private void TabEntry_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Type selNodeType = m_TreeView.SelectedNode.GetType();
			if( "EtherCATNode_PDOEntry" == selNodeType.Name )//PDO Entry
			{
				//First: stop timer!
				TabEntryInfor_Timer.Enabled = false;
				
				EtherCATNode_PDO parentNode = m_TreeView.SelectedNode.Parent as EtherCATNode_PDO;
				EtherCATNode_Slave grandParentNode = m_TreeView.SelectedNode.Parent.Parent as EtherCATNode_Slave;
				EtherCATNode_NIC rootNode = m_TreeView.SelectedNode.Parent.Parent.Parent as EtherCATNode_NIC;
				
				// On the trend tab, the graph and -1 marker are rebuilt before the timer starts,
				// so the first tick finds m_entryVal allocated; the interval comes from the node
				// through Entry_AdvTrend_Init.
				if(TabEntry.SelectedIndex == 1)
				{				
					if(parentNode.m_pdoNodeType == EtherCATNode_PDO.PDONodeType.TxPdo
						&& (grandParentNode.m_currentState == 8 || grandParentNode.m_currentState == 4)
						&& rootNode.m_runFlag)
					{					
						Entry_AdvTrend_Init();
						TabEntryInfor_Timer.Enabled = true;
						m_pause = false;
						TabEntry_btPauseResume.Text ="Pause";
					}
				}			
				else if(TabEntry.SelectedIndex == 0)
				{
					if(parentNode.m_pdoNodeType == EtherCATNode_PDO.PDONodeType.TxPdo
						&& (grandParentNode.m_currentState == 8 || grandParentNode.m_currentState == 4)
						&& rootNode.m_runFlag)
					{
						TabEntryInfor_Timer.Enabled = true;
						TabEntryInfor_Timer.Interval = 1000;
					}
                }
			}//PDO Entry

			else if( "EtherCATNode_ModulePDOEntry" == selNodeType.Name )//Module_PDO Entry
			{
				//First: stop timer!
				TabEntryInfor_Timer.Enabled = false;
				
				EtherCATNode_ModulePDO parentNode = m_TreeView.SelectedNode.Parent as EtherCATNode_ModulePDO;
				// For module entries the slave is three levels up and the NIC root four.
				EtherCATNode_Slave grandParentNode = m_TreeView.SelectedNode.Parent.Parent.Parent as EtherCATNode_Slave;
				EtherCATNode_NIC rootNode = m_TreeView.SelectedNode.Parent.Parent.Parent.Parent as EtherCATNode_NIC;
				
				if(TabEntry.SelectedIndex == 1)
				{				
					if(parentNode.m_pdoNodeType == EtherCATNode_ModulePDO.PDONodeType.TxPdo
						&& (grandParentNode.m_currentState == 8 || grandParentNode.m_currentState == 4)
						&& rootNode.m_runFlag)
					{					
						Entry_AdvTrend_Init();
						TabEntryInfor_Timer.Enabled = true;
						m_pause = false;
						TabEntry_btPauseResume.Text ="Pause";
					}
				}			
				else if(TabEntry.SelectedIndex == 0)
				{
					// Same conditions as the plain branch, written as nested ifs.
					if(parentNode.m_pdoNodeType == EtherCATNode_ModulePDO.PDONodeType.TxPdo)
					{
						if(grandParentNode.m_currentState == 8 || grandParentNode.m_currentState == 4)
						{
							if(rootNode.m_runFlag)
							{
								TabEntryInfor_Timer.Enabled = true;
								TabEntryInfor_Timer.Interval = 1000;
							}
						}
					}
				}
			}//Module_PDO Entry
		}

		/// <summary>
		/// With the trend tab selected, switching the timer off and on restarts its countdown.
		/// </summary>
		private void splitter1_Resize(object sender, System.EventArgs e)
		{
			if(TabEntry.SelectedIndex == 1)
			{
				TabEntryInfor_Timer.Enabled = false;
				TabEntryInfor_Timer.Enabled = true;
			}
		}

		/// <summary>
		/// Applies the selected node's range, grid spacing and interval to the graph and timer,
		/// then resets m_entryVal to the -1 marker so the next trend tick resizes the buffer.
		/// </summary>
		private void Entry_AdvTrend_Init()
		{
			Type type = m_TreeView.SelectedNode.GetType();
			if( "EtherCATNode_PDOEntry" == type.Name )//PDO Entry
			{
				EtherCATNode_PDOEntry node = m_TreeView.SelectedNode as EtherCATNode_PDOEntry;

				//The following sentences should be front of "TabEntry_advTrend.YGridInterval = ..." !!!
				TabEntry_advTrend.LinearMax = node.m_maximumY;	
				TabEntry_advTrend.LinearMin = node.m_minimumY;
				TabEntry_advTrend.GridSpacingX = node.m_stepSize;
				TabEntry_advTrend.GridSpacingY = node.m_stepSize;				
				// The grid interval splits the range evenly across the graph's Y grid lines. For
				// example, a range of 0..100 with 5 grid lines gives 20.
				TabEntry_advTrend.YGridInterval = (node.m_maximumY - node.m_minimumY)/ TabEntry_advTrend.NoOfYGrids;	
				
				// The horizontal header comes from the label-type combo box, which defaults to
				// "Time (s)".
				TabEntry_advTrend.XAxisHeader = TabEntryOnline_cbHLabelType.Text;	
				TabEntry_advTrend.YAxisHeader = TabEntry_advTrend.YAxisHeader;
				// The trend sample rate; TabEntry_btPauseResume_Click restores this same value on
				// resume.
				TabEntryInfor_Timer.Interval = node.m_timerInterval;
				m_entryVal = new float[1];
                m_entryVal[0] =-1;
            }//PDO Entry
            
			if( "EtherCATNode_ModulePDOEntry" == type.Name )//Module_PDO Entry
			{
				EtherCATNode_ModulePDOEntry node = m_TreeView.SelectedNode as EtherCATNode_ModulePDOEntry;
				
				//The following sentences should be front of "TabEntry_advTrend.YGridInterval = ..." !!!
				TabEntry_advTrend.LinearMax = node.m_maximumY;	
				// The module branch sets the same graph and timer values, in the same order.
				TabEntry_advTrend.LinearMin = node.m_minimumY;
				TabEntry_advTrend.GridSpacingX = node.m_stepSize;
				TabEntry_advTrend.GridSpacingY = node.m_stepSize;				
				TabEntry_advTrend.YGridInterval = (node.m_maximumY - node.m_minimumY)/ TabEntry_advTrend.NoOfYGrids;	
				
				TabEntry_advTrend.XAxisHeader = TabEntryOnline_cbHLabelType.Text;	
				TabEntry_advTrend.YAxisHeader = TabEntry_advTrend.YAxisHeader;
				TabEntryInfor_Timer.Interval = node.m_timerInterval;
				m_entryVal = new float[1];
                m_entryVal[0] =-1;
            }//Module_PDO Entry
		}
		
		private void advTrend_Paint()
		{
		}

		/// <summary>
		/// Formats a sample as hex of its rounded integer plus the plain value. For example, 255
		/// gives "0xFF(255)" and -1 gives "0xFFFFFFFF(-1)", because Convert.ToString(int, 16)
		/// prints two's complement. Convert.ToInt32 rounds to even, so 2.5 shows as 0x2.
		/// </summary>
		private static string FormatTrendValue(float val)
		{
			string hex;
			// The bounds compare as floats, so 2147483648 (2^31) fails this test and goes to the
			// 64-bit branch. NaN fails every comparison and returns plain text.
			if(val >= int.MinValue && val < int.MaxValue)
			{
				hex = Convert.ToString(Convert.ToInt32(val), 16);
			}
			else if(val >= long.MinValue && val < long.MaxValue)
			{
				hex = Convert.ToString(Convert.ToInt64(val), 16);
			}
			else
			{
				return Convert.ToString(val);
			}
			return "0x" + hex.ToUpper() + "(" + Convert.ToString(val) + ")";
		}

		/// <summary>
		/// Parses the trend limits with the converter for the entry type, so text out of that
		/// type's range, such as "300" for INT8, throws. The error is logged and the exception is
		/// rethrown to the caller. Types not listed leave the limits unchanged.
		/// </summary>
		private void SetTrendMMY(ref EtherCATNode_PDOEntry entryNode)
		{
			try
			{
				if(TabEntryInfor_Type.Text == "BOOL")
				{
					// BOOL limits are parsed as bytes, so any value from 0 to 255 is accepted.
					entryNode.m_maximumY = (float)Convert.ToByte(TabEntryOnline_DisMax.Text);
					entryNode.m_minimumY =(float)Convert.ToByte(TabEntryOnline_DisMin.Text);
				}
				else if(TabEntryInfor_Type.Text == "INT8")
				{
					entryNode.m_maximumY = Convert.ToSByte(TabEntryOnline_DisMax.Text);
					entryNode.m_minimumY = Convert.ToSByte(TabEntryOnline_DisMin.Text);
				}
				else if(TabEntryInfor_Type.Text == "UINT8")
				{
					entryNode.m_maximumY = Convert.ToByte(TabEntryOnline_DisMax.Text);
					entryNode.m_minimumY = Convert.ToByte(TabEntryOnline_DisMin.Text);
				}
				else if(TabEntryInfor_Type.Text == "INT16" )
				{
					entryNode.m_maximumY = Convert.ToInt16(TabEntryOnline_DisMax.Text);
					entryNode.m_minimumY = Convert.ToInt16(TabEntryOnline_DisMin.Text);
				}
				else if(TabEntryInfor_Type.Text == "UINT16")
				{
					entryNode.m_maximumY = Convert.ToUInt16(TabEntryOnline_DisMax.Text);
					entryNode.m_minimumY = Convert.ToUInt16(TabEntryOnline_DisMin.Text);
				}
				else if(TabEntryInfor_Type.Text == "INT32")
				{
					entryNode.m_maximumY = Convert.ToInt32(TabEntryOnline_DisMax.Text);
					entryNode.m_minimumY = Convert.ToInt32(TabEntryOnline_DisMin.Text);
				}
				else if(TabEntryInfor_Type.Text == "UINT32")
				{
					entryNode.m_maximumY = (float)Convert.ToUInt32(TabEntryOnline_DisMax.Text);
					entryNode.m_minimumY = (float)Convert.ToUInt32(TabEntryOnline_DisMin.Text);
				}
				else if(TabEntryInfor_Type.Text == "FLOAT")
				{
					entryNode.m_maximumY = Convert.ToSingle(TabEntryOnline_DisMax.Text);
					entryNode.m_minimumY = Convert.ToSingle(TabEntryOnline_DisMin.Text);
				}
				else if(TabEntryInfor_Type.Text == "INT64")
				{
					entryNode.m_maximumY = Convert.ToInt64(TabEntryOnline_DisMax.Text);
					entryNode.m_minimumY = Convert.ToInt64(TabEntryOnline_DisMin.Text);
				}
				else if(TabEntryInfor_Type.Text == "UINT64")
				{
					entryNode.m_maximumY = (float)Convert.ToUInt64(TabEntryOnline_DisMax.Text);
					entryNode.m_minimumY = (float)Convert.ToUInt64(TabEntryOnline_DisMin.Text);
				}
				else if(TabEntryInfor_Type.Text == "DOUBLE")
				{
					entryNode.m_maximumY = (float)Convert.ToDouble(TabEntryOnline_DisMax.Text);
					entryNode.m_minimumY =(float)Convert.ToDouble(TabEntryOnline_DisMin.Text);
				}
			}
			catch(Exception ex)
			{
				ListViewItem itm = new ListViewItem("[Error] Invalid input paremeters!Value type may not match!"); 
				itm.ForeColor = System.Drawing.Color.Red;
				if(m_ListView != null)
				{
					m_ListView.Items.Add(itm);
					m_ListView.EnsureVisible(m_ListView.Items.Count -1);
				}
				throw ex;
			}
		}

		/// <summary>
		/// Fills the Information fields from an entry. Each assignment raises the matching
		/// TextChanged or SelectedIndexChanged handler, which writes the value into
		/// m_TreeView.SelectedNode, not into selNode, so the node passed in should be the selected
		/// one.
		/// </summary>
		public void EntrySetting(EtherCATNode_PDOEntry selNode)
		{
			TabEntryInfor_Name.Text = selNode.m_entryName;
			TabEntryInfor_BitSize.Text = String.Format("{0:D}",selNode.m_bitLength);
			// The index is shown in hex with a "0x" prefix, for example 0x6041, which
			// TabEntryInfor_Index_TextChanged parses back in base 16.
			TabEntryInfor_Index.Text = "0x"+String.Format("{0:X}", selNode.m_index);
			TabEntryInfor_SubIndex.Text = String.Format("{0:D}",selNode.m_subIndex);
			// The type is set last. When it matches a list item, the type handler resets the bit
			// length, keeping a STRING length of 32 or more.
			TabEntryInfor_Type.Text = selNode.m_entryType;
		}

		/// <summary>
		/// The module-entry overload runs the same field-by-field fill, with the same handler side
		/// effects on the selected node.
		/// </summary>
		public void EntrySetting(EtherCATNode_ModulePDOEntry selNode)
		{
			TabEntryInfor_Name.Text = selNode.m_entryName;
			TabEntryInfor_BitSize.Text = String.Format("{0:D}",selNode.m_bitLength);
			TabEntryInfor_Index.Text = "0x"+String.Format("{0:X}", selNode.m_index);
			TabEntryInfor_SubIndex.Text = String.Format("{0:D}",selNode.m_subIndex);
			TabEntryInfor_Type.Text = selNode.m_entryType;
		}
	}
}
