using System.ComponentModel;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
	internal partial class ECATUCTabMaster : UserControl
	{

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle28 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle29 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle30 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle31 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle32 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle33 = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ECATUCTabMaster));
			TabMaster = new TabControl();
			TabMaster_Online = new TabPage();
			panel5 = new Panel();
			bt_TransferReset = new Button();
			label33 = new Label();
			label24 = new Label();
			tb_ErrorTimeouts = new TextBox();
			label21 = new Label();
			tb_ErrorUnmatched = new TextBox();
			tb_ErrorCorrupted = new TextBox();
			label25 = new Label();
			label23 = new Label();
			tb_FrameRate = new TextBox();
			tb_RxFrame = new TextBox();
			tb_TxFrame = new TextBox();
			label20 = new Label();
			label8 = new Label();
			label7 = new Label();
			label6 = new Label();
			lb_DeviceNumber = new Label();
			label2 = new Label();
			bt_ENI = new Button();
			tb_CycleTime = new NumericUpDown();
			bt_setCycleTime = new Button();
			label5 = new Label();
			label4 = new Label();
			panel2 = new Panel();
			tb_RequestedState = new TextBox();
			tb_CurrentState = new TextBox();
			label11 = new Label();
			label10 = new Label();
			tabNICOnline_StateOp = new Button();
			tabNICOnline_StateSafeOp = new Button();
			tabNICOnline_StatePreOp = new Button();
			tabNICOnline_StateInit = new Button();
			label19 = new Label();
			tabNICInfor_Index = new TextBox();
			label18 = new Label();
			tb_SlaveCount = new TextBox();
			label1 = new Label();
			tb_MACAddress = new TextBox();
			label3 = new Label();
			tb_Description = new TextBox();
			label9 = new Label();
			TabMaster_MappingTable = new TabPage();
			bt_ImportMappingTableXML = new Button();
			TabMaster_MappintTable = new TabControl();
			TabMaster_MappingTable_Output = new TabPage();
			panel8 = new Panel();
			panel34 = new Panel();
			dataGridView_RxPDOMapping_AO = new DataGridView();
			Rx_AO_ID = new DataGridViewTextBoxColumn();
			Rx_AO_Description = new DataGridViewTextBoxColumn();
			Rx_AO_Slot = new DataGridViewTextBoxColumn();
			Rx_AO_Offset = new DataGridViewTextBoxColumn();
			Rx_AO_ByteSize = new DataGridViewTextBoxColumn();
			Rx_AO_ChannelNo = new DataGridViewComboBoxColumn();
			panel9 = new Panel();
			panel10 = new Panel();
			panel11 = new Panel();
			panel12 = new Panel();
			label13 = new Label();
			panel1 = new Panel();
			panel33 = new Panel();
			dataGridView_RxPDOMapping_DO = new DataGridView();
			Rx_DO_ID = new DataGridViewTextBoxColumn();
			Rx_DO_Description = new DataGridViewTextBoxColumn();
			Rx_DO_Slot = new DataGridViewTextBoxColumn();
			Rx_DO_Offset = new DataGridViewTextBoxColumn();
			Rx_DO_ByteSize = new DataGridViewTextBoxColumn();
			Rx_DO_PortNo = new DataGridViewComboBoxColumn();
			panel6 = new Panel();
			panel3 = new Panel();
			panel4 = new Panel();
			panel7 = new Panel();
			label12 = new Label();
			TabMaster_MappingTable_Input = new TabPage();
			panel18 = new Panel();
			panel36 = new Panel();
			dataGridView_TxPDOMapping_AI = new DataGridView();
			Tx_AI_ID = new DataGridViewTextBoxColumn();
			Tx_AI_Description = new DataGridViewTextBoxColumn();
			Tx_AI_Slot = new DataGridViewTextBoxColumn();
			Tx_AI_Offset = new DataGridViewTextBoxColumn();
			Tx_AI_ByteSize = new DataGridViewTextBoxColumn();
			Tx_AI_ChannelNo = new DataGridViewComboBoxColumn();
			panel19 = new Panel();
			panel20 = new Panel();
			panel21 = new Panel();
			panel22 = new Panel();
			label16 = new Label();
			panel13 = new Panel();
			panel35 = new Panel();
			dataGridView_TxPDOMapping_DI = new DataGridView();
			Tx_DI_ID = new DataGridViewTextBoxColumn();
			Tx_DI_Description = new DataGridViewTextBoxColumn();
			Tx_DI_Slot = new DataGridViewTextBoxColumn();
			Tx_DI_Offset = new DataGridViewTextBoxColumn();
			Tx_DI_ByteSize = new DataGridViewTextBoxColumn();
			Tx_DI_PortNo = new DataGridViewComboBoxColumn();
			panel14 = new Panel();
			panel15 = new Panel();
			panel16 = new Panel();
			panel17 = new Panel();
			label15 = new Label();
			TabMaster_MappingTable_Cnt = new TabPage();
			panel45 = new Panel();
			panel46 = new Panel();
			dataGridView_TxPDOMapping_CNT = new DataGridView();
			Tx_CNT_ID = new DataGridViewTextBoxColumn();
			Tx_CNT_Description = new DataGridViewTextBoxColumn();
			Tx_CNT_Slot = new DataGridViewTextBoxColumn();
			Tx_CNT_Offset = new DataGridViewTextBoxColumn();
			Tx_CNT_ByteSize = new DataGridViewTextBoxColumn();
			Tx_CNT_ChannelNo = new DataGridViewComboBoxColumn();
			panel47 = new Panel();
			panel48 = new Panel();
			panel49 = new Panel();
			panel50 = new Panel();
			label26 = new Label();
			TabMaster_MappingTable_Other = new TabPage();
			panel23 = new Panel();
			panel37 = new Panel();
			dataGridView_TxPDOMapping_Other = new DataGridView();
			Tx_Other_ID = new DataGridViewTextBoxColumn();
			Tx_Other_Description = new DataGridViewTextBoxColumn();
			Tx_Other_Slot = new DataGridViewTextBoxColumn();
			Tx_Other_Offset = new DataGridViewTextBoxColumn();
			Tx_Other_ByteSize = new DataGridViewTextBoxColumn();
			Tx_Other_ChannelNo = new DataGridViewComboBoxColumn();
			panel24 = new Panel();
			panel25 = new Panel();
			panel26 = new Panel();
			panel27 = new Panel();
			label14 = new Label();
			panel28 = new Panel();
			panel38 = new Panel();
			dataGridView_RxPDOMapping_Other = new DataGridView();
			Rx_Other_ID = new DataGridViewTextBoxColumn();
			Rx_Other_Description = new DataGridViewTextBoxColumn();
			Rx_Other_Slot = new DataGridViewTextBoxColumn();
			Rx_Other_Offset = new DataGridViewTextBoxColumn();
			Rx_Other_ByteSize = new DataGridViewTextBoxColumn();
			Rx_Other_PortNo = new DataGridViewComboBoxColumn();
			panel29 = new Panel();
			panel30 = new Panel();
			panel31 = new Panel();
			panel32 = new Panel();
			label17 = new Label();
			bt_ExportMappingTableXML = new Button();
			TabMaster_Topology = new TabPage();
			pnTopology = new ImageBox();
			lb_Infor = new Label();
			imageList_topology = new ImageList(components);
			TabMaster.SuspendLayout();
			TabMaster_Online.SuspendLayout();
			panel5.SuspendLayout();
			((ISupportInitialize)(this.tb_CycleTime)).BeginInit();
			panel2.SuspendLayout();
			TabMaster_MappingTable.SuspendLayout();
			TabMaster_MappintTable.SuspendLayout();
			TabMaster_MappingTable_Output.SuspendLayout();
			panel8.SuspendLayout();
			panel34.SuspendLayout();
			((ISupportInitialize)(this.dataGridView_RxPDOMapping_AO)).BeginInit();
			panel12.SuspendLayout();
			panel1.SuspendLayout();
			panel33.SuspendLayout();
			((ISupportInitialize)(this.dataGridView_RxPDOMapping_DO)).BeginInit();
			panel7.SuspendLayout();
			TabMaster_MappingTable_Input.SuspendLayout();
			panel18.SuspendLayout();
			panel36.SuspendLayout();
			((ISupportInitialize)(this.dataGridView_TxPDOMapping_AI)).BeginInit();
			panel22.SuspendLayout();
			panel13.SuspendLayout();
			panel35.SuspendLayout();
			((ISupportInitialize)(this.dataGridView_TxPDOMapping_DI)).BeginInit();
			panel17.SuspendLayout();
			TabMaster_MappingTable_Cnt.SuspendLayout();
			panel45.SuspendLayout();
			panel46.SuspendLayout();
			((ISupportInitialize)(this.dataGridView_TxPDOMapping_CNT)).BeginInit();
			panel50.SuspendLayout();
			TabMaster_MappingTable_Other.SuspendLayout();
			panel23.SuspendLayout();
			panel37.SuspendLayout();
			((ISupportInitialize)(this.dataGridView_TxPDOMapping_Other)).BeginInit();
			panel27.SuspendLayout();
			panel28.SuspendLayout();
			panel38.SuspendLayout();
			((ISupportInitialize)(this.dataGridView_RxPDOMapping_Other)).BeginInit();
			panel32.SuspendLayout();
			this.SuspendLayout();
			// 
			// TabMaster
			// 
			this.TabMaster.Controls.Add(this.TabMaster_Online);
			this.TabMaster.Controls.Add(this.TabMaster_MappingTable);
			this.TabMaster.Controls.Add(this.TabMaster_Topology);
			this.TabMaster.Location = new System.Drawing.Point(0, 0);
			this.TabMaster.Name = "TabMaster";
			this.TabMaster.SelectedIndex = 0;
			this.TabMaster.Size = new System.Drawing.Size(575, 443);
			this.TabMaster.TabIndex = 0;
			this.TabMaster.SelectedIndexChanged += new System.EventHandler(this.TabNIC_SelectedIndexChange);
			this.TabMaster.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TabMaster_KeyDown);
			// 
			// TabMaster_Online
			// 
			this.TabMaster_Online.BackColor = System.Drawing.SystemColors.Control;
			this.TabMaster_Online.Controls.Add(this.panel5);
			this.TabMaster_Online.Controls.Add(this.lb_DeviceNumber);
			this.TabMaster_Online.Controls.Add(this.label2);
			this.TabMaster_Online.Controls.Add(this.bt_ENI);
			this.TabMaster_Online.Controls.Add(this.tb_CycleTime);
			this.TabMaster_Online.Controls.Add(this.bt_setCycleTime);
			this.TabMaster_Online.Controls.Add(this.label5);
			this.TabMaster_Online.Controls.Add(this.label4);
			this.TabMaster_Online.Controls.Add(this.panel2);
			this.TabMaster_Online.Controls.Add(this.label19);
			this.TabMaster_Online.Controls.Add(this.tabNICInfor_Index);
			this.TabMaster_Online.Controls.Add(this.label18);
			this.TabMaster_Online.Controls.Add(this.tb_SlaveCount);
			this.TabMaster_Online.Controls.Add(this.label1);
			this.TabMaster_Online.Controls.Add(this.tb_MACAddress);
			this.TabMaster_Online.Controls.Add(this.label3);
			this.TabMaster_Online.Controls.Add(this.tb_Description);
			this.TabMaster_Online.Controls.Add(this.label9);
			this.TabMaster_Online.Location = new System.Drawing.Point(4, 22);
			this.TabMaster_Online.Name = "TabMaster_Online";
			this.TabMaster_Online.Padding = new System.Windows.Forms.Padding(3);
			this.TabMaster_Online.Size = new System.Drawing.Size(567, 417);
			this.TabMaster_Online.TabIndex = 2;
			this.TabMaster_Online.Text = "Online";
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.SystemColors.ControlLight;
			this.panel5.Controls.Add(this.bt_TransferReset);
			this.panel5.Controls.Add(this.label33);
			this.panel5.Controls.Add(this.label24);
			this.panel5.Controls.Add(this.tb_ErrorTimeouts);
			this.panel5.Controls.Add(this.label21);
			this.panel5.Controls.Add(this.tb_ErrorUnmatched);
			this.panel5.Controls.Add(this.tb_ErrorCorrupted);
			this.panel5.Controls.Add(this.label25);
			this.panel5.Controls.Add(this.label23);
			this.panel5.Controls.Add(this.tb_FrameRate);
			this.panel5.Controls.Add(this.tb_RxFrame);
			this.panel5.Controls.Add(this.tb_TxFrame);
			this.panel5.Controls.Add(this.label20);
			this.panel5.Controls.Add(this.label8);
			this.panel5.Controls.Add(this.label7);
			this.panel5.Controls.Add(this.label6);
			this.panel5.Location = new System.Drawing.Point(9, 205);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(531, 93);
			this.panel5.TabIndex = 108;
			// 
			// bt_TransferReset
			// 
			this.bt_TransferReset.Location = new System.Drawing.Point(444, 63);
			this.bt_TransferReset.Name = "bt_TransferReset";
			this.bt_TransferReset.Size = new System.Drawing.Size(75, 23);
			this.bt_TransferReset.TabIndex = 125;
			this.bt_TransferReset.Text = "Reset";
			this.bt_TransferReset.UseVisualStyleBackColor = true;
			this.bt_TransferReset.Click += new System.EventHandler(this.bt_TransferReset_Click);
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(375, 36);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(63, 12);
			this.label33.TabIndex = 124;
			this.label33.Text = "(Frames/sec)";
			this.label33.Visible = false;
			// 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(160, 68);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(51, 12);
            this.label24.TabIndex = 122;
            this.label24.Text = "Timeouts:";
            // 
			// tb_ErrorTimeouts
			// 
			this.tb_ErrorTimeouts.Location = new System.Drawing.Point(219, 65);
			this.tb_ErrorTimeouts.Name = "tb_ErrorTimeouts";
			this.tb_ErrorTimeouts.Size = new System.Drawing.Size(50, 22);
			this.tb_ErrorTimeouts.TabIndex = 121;
			// 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(23, 68);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(56, 12);
            this.label21.TabIndex = 120;
            this.label21.Text = "Corrupted:";
            // 
			// tb_ErrorUnmatched
			// 
			this.tb_ErrorUnmatched.Location = new System.Drawing.Point(359, 65);
			this.tb_ErrorUnmatched.Name = "tb_ErrorUnmatched";
			this.tb_ErrorUnmatched.Size = new System.Drawing.Size(50, 22);
			this.tb_ErrorUnmatched.TabIndex = 119;
			// 
			// tb_ErrorCorrupted
			// 
			this.tb_ErrorCorrupted.Location = new System.Drawing.Point(87, 65);
			this.tb_ErrorCorrupted.Name = "tb_ErrorCorrupted";
			this.tb_ErrorCorrupted.Size = new System.Drawing.Size(50, 22);
			this.tb_ErrorCorrupted.TabIndex = 118;
			// 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(292, 68);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(61, 12);
            this.label25.TabIndex = 117;
            this.label25.Text = "Unmatched:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(11, 50);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 12);
            this.label23.TabIndex = 116;
            this.label23.Text = "Frame Error:";
            // 
			// tb_FrameRate
			// 
			this.tb_FrameRate.Location = new System.Drawing.Point(444, 20);
			this.tb_FrameRate.Name = "tb_FrameRate";
			this.tb_FrameRate.Size = new System.Drawing.Size(73, 22);
			this.tb_FrameRate.TabIndex = 113;
			this.tb_FrameRate.Visible = false;
			// 
			// tb_RxFrame
			// 
			this.tb_RxFrame.Location = new System.Drawing.Point(271, 20);
			this.tb_RxFrame.Name = "tb_RxFrame";
			this.tb_RxFrame.Size = new System.Drawing.Size(73, 22);
			this.tb_RxFrame.TabIndex = 112;
			// 
			// tb_TxFrame
			// 
			this.tb_TxFrame.Location = new System.Drawing.Point(87, 20);
			this.tb_TxFrame.Name = "tb_TxFrame";
			this.tb_TxFrame.Size = new System.Drawing.Size(73, 22);
			this.tb_TxFrame.TabIndex = 111;
			// 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(377, 23);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(61, 12);
            this.label20.TabIndex = 110;
            this.label20.Text = "Frame Rate:";
            this.label20.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(182, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 12);
            this.label8.TabIndex = 109;
            this.label8.Text = "Received Frame:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(23, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 12);
            this.label7.TabIndex = 108;
            this.label7.Text = "Send Frame:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 107;
            this.label6.Text = "Transfer Status:";
            // 
			// lb_DeviceNumber
			// 
			this.lb_DeviceNumber.Location = new System.Drawing.Point(477, 9);
			this.lb_DeviceNumber.Name = "lb_DeviceNumber";
			this.lb_DeviceNumber.Size = new System.Drawing.Size(97, 20);
			this.lb_DeviceNumber.TabIndex = 106;
			this.lb_DeviceNumber.Text = "lb_DeviceNumber";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(383, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 20);
			this.label2.TabIndex = 105;
			this.label2.Text = "Device Number:";
			// 
			// bt_ENI
			// 
			this.bt_ENI.Location = new System.Drawing.Point(110, 176);
			this.bt_ENI.Name = "bt_ENI";
			this.bt_ENI.Size = new System.Drawing.Size(362, 23);
			this.bt_ENI.TabIndex = 104;
			this.bt_ENI.Text = "Generate ENI file";
			this.bt_ENI.UseVisualStyleBackColor = true;
			this.bt_ENI.Click += new System.EventHandler(this.bt_ENI_Click);
			// 
			// tb_CycleTime
			// 
			this.tb_CycleTime.Location = new System.Drawing.Point(407, 40);
			this.tb_CycleTime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.tb_CycleTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.tb_CycleTime.Name = "tb_CycleTime";
			this.tb_CycleTime.Size = new System.Drawing.Size(65, 22);
			this.tb_CycleTime.TabIndex = 103;
			this.tb_CycleTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.tb_CycleTime.ValueChanged += new System.EventHandler(this.tabNICInfor_CycleTime_ValueChanged);
			// 
			// bt_setCycleTime
			// 
			this.bt_setCycleTime.Location = new System.Drawing.Point(503, 40);
			this.bt_setCycleTime.Name = "bt_setCycleTime";
			this.bt_setCycleTime.Size = new System.Drawing.Size(37, 23);
			this.bt_setCycleTime.TabIndex = 102;
			this.bt_setCycleTime.Text = "Set";
			this.bt_setCycleTime.UseVisualStyleBackColor = true;
			this.bt_setCycleTime.Click += new System.EventHandler(this.bt_setCycleTime_Click);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(479, 43);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(36, 20);
			this.label5.TabIndex = 89;
			this.label5.Text = "ms";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(17, 308);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(130, 20);
			this.label4.TabIndex = 92;
			this.label4.Text = "Set Slaves State:";
			this.label4.Visible = false;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.ControlLight;
			this.panel2.Controls.Add(this.tb_RequestedState);
			this.panel2.Controls.Add(this.tb_CurrentState);
			this.panel2.Controls.Add(this.label11);
			this.panel2.Controls.Add(this.label10);
			this.panel2.Controls.Add(this.tabNICOnline_StateOp);
			this.panel2.Controls.Add(this.tabNICOnline_StateSafeOp);
			this.panel2.Controls.Add(this.tabNICOnline_StatePreOp);
			this.panel2.Controls.Add(this.tabNICOnline_StateInit);
			this.panel2.Location = new System.Drawing.Point(17, 330);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(502, 74);
			this.panel2.TabIndex = 93;
			this.panel2.Visible = false;
			// 
			// tb_RequestedState
			// 
			this.tb_RequestedState.BackColor = System.Drawing.Color.White;
			this.tb_RequestedState.Location = new System.Drawing.Point(363, 37);
			this.tb_RequestedState.Name = "tb_RequestedState";
			this.tb_RequestedState.ReadOnly = true;
			this.tb_RequestedState.Size = new System.Drawing.Size(116, 22);
			this.tb_RequestedState.TabIndex = 7;
			// 
			// tb_CurrentState
			// 
			this.tb_CurrentState.BackColor = System.Drawing.Color.White;
			this.tb_CurrentState.Location = new System.Drawing.Point(363, 7);
			this.tb_CurrentState.Name = "tb_CurrentState";
			this.tb_CurrentState.ReadOnly = true;
			this.tb_CurrentState.Size = new System.Drawing.Size(116, 22);
			this.tb_CurrentState.TabIndex = 6;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(227, 40);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(118, 20);
			this.label11.TabIndex = 8;
			this.label11.Text = "Requested State:";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(227, 14);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(118, 20);
			this.label10.TabIndex = 9;
			this.label10.Text = "Current State:";
			// 
			// tabNICOnline_StateOp
			// 
			this.tabNICOnline_StateOp.Location = new System.Drawing.Point(102, 40);
			this.tabNICOnline_StateOp.Name = "tabNICOnline_StateOp";
			this.tabNICOnline_StateOp.Size = new System.Drawing.Size(72, 20);
			this.tabNICOnline_StateOp.TabIndex = 3;
			this.tabNICOnline_StateOp.Text = "Op";
			this.tabNICOnline_StateOp.Click += new System.EventHandler(this.TabNICOnline_StateOp_Click);
			// 
			// tabNICOnline_StateSafeOp
			// 
			this.tabNICOnline_StateSafeOp.Location = new System.Drawing.Point(12, 40);
			this.tabNICOnline_StateSafeOp.Name = "tabNICOnline_StateSafeOp";
			this.tabNICOnline_StateSafeOp.Size = new System.Drawing.Size(72, 20);
			this.tabNICOnline_StateSafeOp.TabIndex = 2;
			this.tabNICOnline_StateSafeOp.Text = "Safe-Op";
			this.tabNICOnline_StateSafeOp.Click += new System.EventHandler(this.TabNICOnline_StateSafeOp_Click);
			// 
			// tabNICOnline_StatePreOp
			// 
			this.tabNICOnline_StatePreOp.Location = new System.Drawing.Point(102, 14);
			this.tabNICOnline_StatePreOp.Name = "tabNICOnline_StatePreOp";
			this.tabNICOnline_StatePreOp.Size = new System.Drawing.Size(72, 20);
			this.tabNICOnline_StatePreOp.TabIndex = 1;
			this.tabNICOnline_StatePreOp.Text = "Pre-Op";
			this.tabNICOnline_StatePreOp.Click += new System.EventHandler(this.TabNICOnline_StatePreOp_Click);
			// 
			// tabNICOnline_StateInit
			// 
			this.tabNICOnline_StateInit.Location = new System.Drawing.Point(12, 14);
			this.tabNICOnline_StateInit.Name = "tabNICOnline_StateInit";
			this.tabNICOnline_StateInit.Size = new System.Drawing.Size(72, 20);
			this.tabNICOnline_StateInit.TabIndex = 0;
			this.tabNICOnline_StateInit.Text = "Init";
			this.tabNICOnline_StateInit.Click += new System.EventHandler(this.TabNICOnline_StateInit_Click);
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(324, 43);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(79, 20);
			this.label19.TabIndex = 94;
			this.label19.Text = "Cycle Time:";
			// 
			// tabNICInfor_Index
			// 
			this.tabNICInfor_Index.BackColor = System.Drawing.Color.White;
			this.tabNICInfor_Index.Location = new System.Drawing.Point(120, 45);
			this.tabNICInfor_Index.Name = "tabNICInfor_Index";
			this.tabNICInfor_Index.ReadOnly = true;
			this.tabNICInfor_Index.Size = new System.Drawing.Size(86, 22);
			this.tabNICInfor_Index.TabIndex = 85;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(17, 45);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(97, 20);
			this.label18.TabIndex = 95;
			this.label18.Text = "NIC Index:";
			// 
			// tb_SlaveCount
			// 
			this.tb_SlaveCount.BackColor = System.Drawing.Color.White;
			this.tb_SlaveCount.Location = new System.Drawing.Point(120, 145);
			this.tb_SlaveCount.Name = "tb_SlaveCount";
			this.tb_SlaveCount.ReadOnly = true;
			this.tb_SlaveCount.Size = new System.Drawing.Size(246, 22);
			this.tb_SlaveCount.TabIndex = 84;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(17, 153);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(113, 20);
			this.label1.TabIndex = 96;
			this.label1.Text = "Slave Count:";
			// 
			// tb_MACAddress
			// 
			this.tb_MACAddress.BackColor = System.Drawing.Color.White;
			this.tb_MACAddress.Location = new System.Drawing.Point(120, 111);
			this.tb_MACAddress.Name = "tb_MACAddress";
			this.tb_MACAddress.ReadOnly = true;
			this.tb_MACAddress.Size = new System.Drawing.Size(246, 22);
			this.tb_MACAddress.TabIndex = 82;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(17, 117);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(113, 20);
			this.label3.TabIndex = 97;
			this.label3.Text = "MAC Address:";
			// 
			// tb_Description
			// 
			this.tb_Description.BackColor = System.Drawing.Color.White;
			this.tb_Description.Location = new System.Drawing.Point(120, 77);
			this.tb_Description.Name = "tb_Description";
			this.tb_Description.ReadOnly = true;
			this.tb_Description.Size = new System.Drawing.Size(246, 22);
			this.tb_Description.TabIndex = 80;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(17, 81);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(97, 20);
			this.label9.TabIndex = 99;
			this.label9.Text = "Description:";
			// 
			// TabMaster_MappingTable
			// 
			this.TabMaster_MappingTable.BackColor = System.Drawing.SystemColors.Control;
			this.TabMaster_MappingTable.Controls.Add(this.bt_ImportMappingTableXML);
			this.TabMaster_MappingTable.Controls.Add(this.TabMaster_MappintTable);
			this.TabMaster_MappingTable.Controls.Add(this.bt_ExportMappingTableXML);
			this.TabMaster_MappingTable.Location = new System.Drawing.Point(4, 22);
			this.TabMaster_MappingTable.Name = "TabMaster_MappingTable";
			this.TabMaster_MappingTable.Padding = new System.Windows.Forms.Padding(3);
			this.TabMaster_MappingTable.Size = new System.Drawing.Size(567, 417);
			this.TabMaster_MappingTable.TabIndex = 3;
			this.TabMaster_MappingTable.Text = "Mapping Table";
			// 
			// bt_ImportMappingTableXML
			// 
			this.bt_ImportMappingTableXML.Location = new System.Drawing.Point(316, 388);
			this.bt_ImportMappingTableXML.Name = "bt_ImportMappingTableXML";
			this.bt_ImportMappingTableXML.Size = new System.Drawing.Size(121, 23);
			this.bt_ImportMappingTableXML.TabIndex = 7;
			this.bt_ImportMappingTableXML.Text = "Import Mapping Table";
			this.bt_ImportMappingTableXML.UseVisualStyleBackColor = true;
			this.bt_ImportMappingTableXML.Click += new System.EventHandler(this.bt_ImportMappingTableXML_Click);
			// 
			// TabMaster_MappintTable
			// 
			this.TabMaster_MappintTable.Controls.Add(this.TabMaster_MappingTable_Output);
			this.TabMaster_MappintTable.Controls.Add(this.TabMaster_MappingTable_Input);
			this.TabMaster_MappintTable.Controls.Add(this.TabMaster_MappingTable_Cnt);
			this.TabMaster_MappintTable.Controls.Add(this.TabMaster_MappingTable_Other);
			this.TabMaster_MappintTable.Location = new System.Drawing.Point(6, 6);
			this.TabMaster_MappintTable.Name = "TabMaster_MappintTable";
			this.TabMaster_MappintTable.SelectedIndex = 0;
			this.TabMaster_MappintTable.Size = new System.Drawing.Size(558, 376);
			this.TabMaster_MappintTable.TabIndex = 6;
			// 
			// TabMaster_MappingTable_Output
			// 
			this.TabMaster_MappingTable_Output.BackColor = System.Drawing.SystemColors.Control;
			this.TabMaster_MappingTable_Output.Controls.Add(this.panel8);
			this.TabMaster_MappingTable_Output.Controls.Add(this.panel1);
			this.TabMaster_MappingTable_Output.Location = new System.Drawing.Point(4, 22);
			this.TabMaster_MappingTable_Output.Name = "TabMaster_MappingTable_Output";
			this.TabMaster_MappingTable_Output.Padding = new System.Windows.Forms.Padding(3);
			this.TabMaster_MappingTable_Output.Size = new System.Drawing.Size(550, 350);
			this.TabMaster_MappingTable_Output.TabIndex = 0;
			this.TabMaster_MappingTable_Output.Text = "Output";
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.panel34);
			this.panel8.Controls.Add(this.panel9);
			this.panel8.Controls.Add(this.panel10);
			this.panel8.Controls.Add(this.panel11);
			this.panel8.Controls.Add(this.panel12);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel8.Location = new System.Drawing.Point(3, 177);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(544, 170);
			this.panel8.TabIndex = 6;
			// 
			// panel34
			// 
			this.panel34.Controls.Add(this.dataGridView_RxPDOMapping_AO);
			this.panel34.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel34.Location = new System.Drawing.Point(10, 20);
			this.panel34.Name = "panel34";
			this.panel34.Size = new System.Drawing.Size(524, 145);
			this.panel34.TabIndex = 9;
			// 
			// dataGridView_RxPDOMapping_AO
			// 
			this.dataGridView_RxPDOMapping_AO.AllowDrop = true;
			this.dataGridView_RxPDOMapping_AO.AllowUserToAddRows = false;
			this.dataGridView_RxPDOMapping_AO.AllowUserToDeleteRows = false;
			this.dataGridView_RxPDOMapping_AO.BackgroundColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView_RxPDOMapping_AO.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView_RxPDOMapping_AO.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_RxPDOMapping_AO.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Rx_AO_ID,
            this.Rx_AO_Description,
            this.Rx_AO_Slot,
            this.Rx_AO_Offset,
            this.Rx_AO_ByteSize,
            this.Rx_AO_ChannelNo});
			this.dataGridView_RxPDOMapping_AO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView_RxPDOMapping_AO.Location = new System.Drawing.Point(0, 0);
			this.dataGridView_RxPDOMapping_AO.Name = "dataGridView_RxPDOMapping_AO";
			this.dataGridView_RxPDOMapping_AO.RowHeadersWidth = 20;
			this.dataGridView_RxPDOMapping_AO.RowTemplate.Height = 24;
			this.dataGridView_RxPDOMapping_AO.Size = new System.Drawing.Size(524, 145);
			this.dataGridView_RxPDOMapping_AO.TabIndex = 2;
			this.dataGridView_RxPDOMapping_AO.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
			this.dataGridView_RxPDOMapping_AO.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragDrop);
			this.dataGridView_RxPDOMapping_AO.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragEnter);
			this.dataGridView_RxPDOMapping_AO.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragOver);
			this.dataGridView_RxPDOMapping_AO.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseDown);
			this.dataGridView_RxPDOMapping_AO.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseMove);
			// 
			// Rx_AO_ID
			// 
			this.Rx_AO_ID.HeaderText = "Slave ID";
			this.Rx_AO_ID.Name = "Rx_AO_ID";
			this.Rx_AO_ID.ReadOnly = true;
			this.Rx_AO_ID.Width = 70;
			// 
			// Rx_AO_Description
			// 
			this.Rx_AO_Description.HeaderText = "Description";
			this.Rx_AO_Description.Name = "Rx_AO_Description";
			this.Rx_AO_Description.Width = 170;
			// 
			// Rx_AO_Slot
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Rx_AO_Slot.DefaultCellStyle = dataGridViewCellStyle2;
			this.Rx_AO_Slot.HeaderText = "Slot";
			this.Rx_AO_Slot.Name = "Rx_AO_Slot";
			this.Rx_AO_Slot.ReadOnly = true;
			this.Rx_AO_Slot.Width = 70;
			// 
			// Rx_AO_Offset
			// 
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Rx_AO_Offset.DefaultCellStyle = dataGridViewCellStyle3;
			this.Rx_AO_Offset.HeaderText = "Offset";
			this.Rx_AO_Offset.Name = "Rx_AO_Offset";
			this.Rx_AO_Offset.Visible = false;
			// 
			// Rx_AO_ByteSize
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Rx_AO_ByteSize.DefaultCellStyle = dataGridViewCellStyle4;
			this.Rx_AO_ByteSize.HeaderText = "Byte Size";
			this.Rx_AO_ByteSize.Name = "Rx_AO_ByteSize";
			this.Rx_AO_ByteSize.ReadOnly = true;
			this.Rx_AO_ByteSize.Width = 80;
			// 
			// Rx_AO_ChannelNo
			// 
			this.Rx_AO_ChannelNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Rx_AO_ChannelNo.DefaultCellStyle = dataGridViewCellStyle5;
			this.Rx_AO_ChannelNo.HeaderText = "Channel No";
			this.Rx_AO_ChannelNo.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
			this.Rx_AO_ChannelNo.Name = "Rx_AO_ChannelNo";
			this.Rx_AO_ChannelNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Rx_AO_ChannelNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// panel9
			// 
			this.panel9.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel9.Location = new System.Drawing.Point(534, 20);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(10, 145);
			this.panel9.TabIndex = 8;
			// 
			// panel10
			// 
			this.panel10.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel10.Location = new System.Drawing.Point(0, 20);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(10, 145);
			this.panel10.TabIndex = 7;
			// 
			// panel11
			// 
			this.panel11.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel11.Location = new System.Drawing.Point(0, 165);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(544, 5);
			this.panel11.TabIndex = 6;
			// 
			// panel12
			// 
			this.panel12.Controls.Add(this.label13);
			this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel12.Location = new System.Drawing.Point(0, 0);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(544, 20);
			this.panel12.TabIndex = 5;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label13.Location = new System.Drawing.Point(9, 4);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(21, 12);
			this.label13.TabIndex = 0;
			this.label13.Text = "AO";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel33);
			this.panel1.Controls.Add(this.panel6);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.panel4);
			this.panel1.Controls.Add(this.panel7);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(544, 174);
			this.panel1.TabIndex = 5;
			// 
			// panel33
			// 
			this.panel33.Controls.Add(this.dataGridView_RxPDOMapping_DO);
			this.panel33.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel33.Location = new System.Drawing.Point(10, 25);
			this.panel33.Name = "panel33";
			this.panel33.Size = new System.Drawing.Size(524, 144);
			this.panel33.TabIndex = 4;
			// 
			// dataGridView_RxPDOMapping_DO
			// 
			this.dataGridView_RxPDOMapping_DO.AllowDrop = true;
			this.dataGridView_RxPDOMapping_DO.AllowUserToAddRows = false;
			this.dataGridView_RxPDOMapping_DO.AllowUserToDeleteRows = false;
			this.dataGridView_RxPDOMapping_DO.BackgroundColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView_RxPDOMapping_DO.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
			this.dataGridView_RxPDOMapping_DO.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_RxPDOMapping_DO.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Rx_DO_ID,
            this.Rx_DO_Description,
            this.Rx_DO_Slot,
            this.Rx_DO_Offset,
            this.Rx_DO_ByteSize,
            this.Rx_DO_PortNo});
			this.dataGridView_RxPDOMapping_DO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView_RxPDOMapping_DO.Location = new System.Drawing.Point(0, 0);
			this.dataGridView_RxPDOMapping_DO.Name = "dataGridView_RxPDOMapping_DO";
			this.dataGridView_RxPDOMapping_DO.RowHeadersWidth = 20;
			this.dataGridView_RxPDOMapping_DO.RowTemplate.Height = 23;
			this.dataGridView_RxPDOMapping_DO.Size = new System.Drawing.Size(524, 144);
			this.dataGridView_RxPDOMapping_DO.TabIndex = 1;
			this.dataGridView_RxPDOMapping_DO.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
			this.dataGridView_RxPDOMapping_DO.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragDrop);
			this.dataGridView_RxPDOMapping_DO.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragEnter);
			this.dataGridView_RxPDOMapping_DO.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragOver);
			this.dataGridView_RxPDOMapping_DO.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseDown);
			this.dataGridView_RxPDOMapping_DO.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseMove);
			// 
			// Rx_DO_ID
			// 
			this.Rx_DO_ID.HeaderText = "Slave ID";
			this.Rx_DO_ID.Name = "Rx_DO_ID";
			this.Rx_DO_ID.ReadOnly = true;
			this.Rx_DO_ID.Width = 70;
			// 
			// Rx_DO_Description
			// 
			this.Rx_DO_Description.FillWeight = 338.1443F;
			this.Rx_DO_Description.HeaderText = "Description";
			this.Rx_DO_Description.Name = "Rx_DO_Description";
			this.Rx_DO_Description.Width = 170;
			// 
			// Rx_DO_Slot
			// 
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Rx_DO_Slot.DefaultCellStyle = dataGridViewCellStyle7;
			this.Rx_DO_Slot.FillWeight = 20.61856F;
			this.Rx_DO_Slot.HeaderText = "Slot";
			this.Rx_DO_Slot.Name = "Rx_DO_Slot";
			this.Rx_DO_Slot.ReadOnly = true;
			this.Rx_DO_Slot.Width = 70;
			// 
			// Rx_DO_Offset
			// 
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Rx_DO_Offset.DefaultCellStyle = dataGridViewCellStyle8;
			this.Rx_DO_Offset.HeaderText = "Offset";
			this.Rx_DO_Offset.Name = "Rx_DO_Offset";
			this.Rx_DO_Offset.Visible = false;
			// 
			// Rx_DO_ByteSize
			// 
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Rx_DO_ByteSize.DefaultCellStyle = dataGridViewCellStyle9;
			this.Rx_DO_ByteSize.FillWeight = 20.61856F;
			this.Rx_DO_ByteSize.HeaderText = "Byte Size";
			this.Rx_DO_ByteSize.Name = "Rx_DO_ByteSize";
			this.Rx_DO_ByteSize.ReadOnly = true;
			this.Rx_DO_ByteSize.Width = 80;
			// 
			// Rx_DO_PortNo
			// 
			this.Rx_DO_PortNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Rx_DO_PortNo.DefaultCellStyle = dataGridViewCellStyle10;
			this.Rx_DO_PortNo.FillWeight = 20.61856F;
			this.Rx_DO_PortNo.HeaderText = "Port No";
			this.Rx_DO_PortNo.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
			this.Rx_DO_PortNo.Name = "Rx_DO_PortNo";
			this.Rx_DO_PortNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Rx_DO_PortNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel6.Location = new System.Drawing.Point(534, 25);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(10, 144);
			this.panel6.TabIndex = 3;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(0, 25);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(10, 144);
			this.panel3.TabIndex = 2;
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(0, 169);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(544, 5);
			this.panel4.TabIndex = 1;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.label12);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(544, 25);
			this.panel7.TabIndex = 0;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label12.Location = new System.Drawing.Point(9, 9);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(21, 12);
			this.label12.TabIndex = 0;
			this.label12.Text = "DO";
			// 
			// TabMaster_MappingTable_Input
			// 
			this.TabMaster_MappingTable_Input.BackColor = System.Drawing.SystemColors.Control;
			this.TabMaster_MappingTable_Input.Controls.Add(this.panel18);
			this.TabMaster_MappingTable_Input.Controls.Add(this.panel13);
			this.TabMaster_MappingTable_Input.Location = new System.Drawing.Point(4, 22);
			this.TabMaster_MappingTable_Input.Name = "TabMaster_MappingTable_Input";
			this.TabMaster_MappingTable_Input.Padding = new System.Windows.Forms.Padding(3);
			this.TabMaster_MappingTable_Input.Size = new System.Drawing.Size(550, 350);
			this.TabMaster_MappingTable_Input.TabIndex = 1;
			this.TabMaster_MappingTable_Input.Text = "Input";
			// 
			// panel18
			// 
			this.panel18.Controls.Add(this.panel36);
			this.panel18.Controls.Add(this.panel19);
			this.panel18.Controls.Add(this.panel20);
			this.panel18.Controls.Add(this.panel21);
			this.panel18.Controls.Add(this.panel22);
			this.panel18.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel18.Location = new System.Drawing.Point(3, 177);
			this.panel18.Name = "panel18";
			this.panel18.Size = new System.Drawing.Size(544, 170);
			this.panel18.TabIndex = 7;
			// 
			// panel36
			// 
			this.panel36.Controls.Add(this.dataGridView_TxPDOMapping_AI);
			this.panel36.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel36.Location = new System.Drawing.Point(10, 20);
			this.panel36.Name = "panel36";
			this.panel36.Size = new System.Drawing.Size(524, 145);
			this.panel36.TabIndex = 9;
			// 
			// dataGridView_TxPDOMapping_AI
			// 
			this.dataGridView_TxPDOMapping_AI.AllowDrop = true;
			this.dataGridView_TxPDOMapping_AI.AllowUserToAddRows = false;
			this.dataGridView_TxPDOMapping_AI.AllowUserToDeleteRows = false;
			this.dataGridView_TxPDOMapping_AI.BackgroundColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle11.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView_TxPDOMapping_AI.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
			this.dataGridView_TxPDOMapping_AI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_TxPDOMapping_AI.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Tx_AI_ID,
            this.Tx_AI_Description,
            this.Tx_AI_Slot,
            this.Tx_AI_Offset,
            this.Tx_AI_ByteSize,
            this.Tx_AI_ChannelNo});
			this.dataGridView_TxPDOMapping_AI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView_TxPDOMapping_AI.Location = new System.Drawing.Point(0, 0);
			this.dataGridView_TxPDOMapping_AI.Name = "dataGridView_TxPDOMapping_AI";
			this.dataGridView_TxPDOMapping_AI.RowHeadersWidth = 20;
			this.dataGridView_TxPDOMapping_AI.RowTemplate.Height = 24;
			this.dataGridView_TxPDOMapping_AI.Size = new System.Drawing.Size(524, 145);
			this.dataGridView_TxPDOMapping_AI.TabIndex = 3;
			this.dataGridView_TxPDOMapping_AI.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
			this.dataGridView_TxPDOMapping_AI.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragDrop);
			this.dataGridView_TxPDOMapping_AI.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragEnter);
			this.dataGridView_TxPDOMapping_AI.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragOver);
			this.dataGridView_TxPDOMapping_AI.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseDown);
			this.dataGridView_TxPDOMapping_AI.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseMove);
			// 
			// Tx_AI_ID
			// 
			this.Tx_AI_ID.HeaderText = "Slave ID";
			this.Tx_AI_ID.Name = "Tx_AI_ID";
			this.Tx_AI_ID.ReadOnly = true;
			this.Tx_AI_ID.Width = 70;
			// 
			// Tx_AI_Description
			// 
			this.Tx_AI_Description.FillWeight = 338.1443F;
			this.Tx_AI_Description.HeaderText = "Description";
			this.Tx_AI_Description.Name = "Tx_AI_Description";
			this.Tx_AI_Description.Width = 170;
			// 
			// Tx_AI_Slot
			// 
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Tx_AI_Slot.DefaultCellStyle = dataGridViewCellStyle12;
			this.Tx_AI_Slot.FillWeight = 20.61856F;
			this.Tx_AI_Slot.HeaderText = "Slot";
			this.Tx_AI_Slot.Name = "Tx_AI_Slot";
			this.Tx_AI_Slot.ReadOnly = true;
			this.Tx_AI_Slot.Width = 70;
			// 
			// Tx_AI_Offset
			// 
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Tx_AI_Offset.DefaultCellStyle = dataGridViewCellStyle13;
			this.Tx_AI_Offset.HeaderText = "Offset";
			this.Tx_AI_Offset.Name = "Tx_AI_Offset";
			this.Tx_AI_Offset.Visible = false;
			// 
			// Tx_AI_ByteSize
			// 
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Tx_AI_ByteSize.DefaultCellStyle = dataGridViewCellStyle14;
			this.Tx_AI_ByteSize.FillWeight = 20.61856F;
			this.Tx_AI_ByteSize.HeaderText = "Byte Size";
			this.Tx_AI_ByteSize.Name = "Tx_AI_ByteSize";
			this.Tx_AI_ByteSize.ReadOnly = true;
			this.Tx_AI_ByteSize.Width = 80;
			// 
			// Tx_AI_ChannelNo
			// 
			this.Tx_AI_ChannelNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Tx_AI_ChannelNo.DefaultCellStyle = dataGridViewCellStyle15;
			this.Tx_AI_ChannelNo.FillWeight = 20.61856F;
			this.Tx_AI_ChannelNo.HeaderText = "Channel No";
			this.Tx_AI_ChannelNo.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
			this.Tx_AI_ChannelNo.Name = "Tx_AI_ChannelNo";
			this.Tx_AI_ChannelNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Tx_AI_ChannelNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// panel19
			// 
			this.panel19.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel19.Location = new System.Drawing.Point(534, 20);
			this.panel19.Name = "panel19";
			this.panel19.Size = new System.Drawing.Size(10, 145);
			this.panel19.TabIndex = 8;
			// 
			// panel20
			// 
			this.panel20.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel20.Location = new System.Drawing.Point(0, 20);
			this.panel20.Name = "panel20";
			this.panel20.Size = new System.Drawing.Size(10, 145);
			this.panel20.TabIndex = 7;
			// 
			// panel21
			// 
			this.panel21.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel21.Location = new System.Drawing.Point(0, 165);
			this.panel21.Name = "panel21";
			this.panel21.Size = new System.Drawing.Size(544, 5);
			this.panel21.TabIndex = 6;
			// 
			// panel22
			// 
			this.panel22.Controls.Add(this.label16);
			this.panel22.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel22.Location = new System.Drawing.Point(0, 0);
			this.panel22.Name = "panel22";
			this.panel22.Size = new System.Drawing.Size(544, 20);
			this.panel22.TabIndex = 5;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label16.Location = new System.Drawing.Point(9, 4);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(17, 12);
			this.label16.TabIndex = 0;
			this.label16.Text = "AI";
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.panel35);
			this.panel13.Controls.Add(this.panel14);
			this.panel13.Controls.Add(this.panel15);
			this.panel13.Controls.Add(this.panel16);
			this.panel13.Controls.Add(this.panel17);
			this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel13.Location = new System.Drawing.Point(3, 3);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(544, 174);
			this.panel13.TabIndex = 6;
			// 
			// panel35
			// 
			this.panel35.Controls.Add(this.dataGridView_TxPDOMapping_DI);
			this.panel35.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel35.Location = new System.Drawing.Point(10, 25);
			this.panel35.Name = "panel35";
			this.panel35.Size = new System.Drawing.Size(524, 144);
			this.panel35.TabIndex = 4;
			// 
			// dataGridView_TxPDOMapping_DI
			// 
			this.dataGridView_TxPDOMapping_DI.AllowDrop = true;
			this.dataGridView_TxPDOMapping_DI.AllowUserToAddRows = false;
			this.dataGridView_TxPDOMapping_DI.AllowUserToDeleteRows = false;
			this.dataGridView_TxPDOMapping_DI.BackgroundColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle16.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView_TxPDOMapping_DI.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
			this.dataGridView_TxPDOMapping_DI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_TxPDOMapping_DI.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Tx_DI_ID,
            this.Tx_DI_Description,
            this.Tx_DI_Slot,
            this.Tx_DI_Offset,
            this.Tx_DI_ByteSize,
            this.Tx_DI_PortNo});
			this.dataGridView_TxPDOMapping_DI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView_TxPDOMapping_DI.Location = new System.Drawing.Point(0, 0);
			this.dataGridView_TxPDOMapping_DI.Name = "dataGridView_TxPDOMapping_DI";
			this.dataGridView_TxPDOMapping_DI.RowHeadersWidth = 20;
			this.dataGridView_TxPDOMapping_DI.RowTemplate.Height = 24;
			this.dataGridView_TxPDOMapping_DI.Size = new System.Drawing.Size(524, 144);
			this.dataGridView_TxPDOMapping_DI.TabIndex = 2;
			this.dataGridView_TxPDOMapping_DI.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
			this.dataGridView_TxPDOMapping_DI.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragDrop);
			this.dataGridView_TxPDOMapping_DI.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragEnter);
			this.dataGridView_TxPDOMapping_DI.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragOver);
			this.dataGridView_TxPDOMapping_DI.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseDown);
			this.dataGridView_TxPDOMapping_DI.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseMove);
			// 
			// Tx_DI_ID
			// 
			this.Tx_DI_ID.HeaderText = "Slave ID";
			this.Tx_DI_ID.Name = "Tx_DI_ID";
			this.Tx_DI_ID.ReadOnly = true;
			this.Tx_DI_ID.Width = 70;
			// 
			// Tx_DI_Description
			// 
			this.Tx_DI_Description.FillWeight = 338.1443F;
			this.Tx_DI_Description.HeaderText = "Description";
			this.Tx_DI_Description.Name = "Tx_DI_Description";
			this.Tx_DI_Description.Width = 170;
			// 
			// Tx_DI_Slot
			// 
			dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Tx_DI_Slot.DefaultCellStyle = dataGridViewCellStyle17;
			this.Tx_DI_Slot.FillWeight = 20.61856F;
			this.Tx_DI_Slot.HeaderText = "Slot";
			this.Tx_DI_Slot.Name = "Tx_DI_Slot";
			this.Tx_DI_Slot.ReadOnly = true;
			this.Tx_DI_Slot.Width = 70;
			// 
			// Tx_DI_Offset
			// 
			dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Tx_DI_Offset.DefaultCellStyle = dataGridViewCellStyle18;
			this.Tx_DI_Offset.HeaderText = "Offset";
			this.Tx_DI_Offset.Name = "Tx_DI_Offset";
			this.Tx_DI_Offset.Visible = false;
			// 
			// Tx_DI_ByteSize
			// 
			dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Tx_DI_ByteSize.DefaultCellStyle = dataGridViewCellStyle19;
			this.Tx_DI_ByteSize.FillWeight = 20.61856F;
			this.Tx_DI_ByteSize.HeaderText = "Byte Size";
			this.Tx_DI_ByteSize.Name = "Tx_DI_ByteSize";
			this.Tx_DI_ByteSize.ReadOnly = true;
			this.Tx_DI_ByteSize.Width = 80;
			// 
			// Tx_DI_PortNo
			// 
			this.Tx_DI_PortNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Tx_DI_PortNo.DefaultCellStyle = dataGridViewCellStyle20;
			this.Tx_DI_PortNo.FillWeight = 20.61856F;
			this.Tx_DI_PortNo.HeaderText = "Port No";
			this.Tx_DI_PortNo.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
			this.Tx_DI_PortNo.Name = "Tx_DI_PortNo";
			this.Tx_DI_PortNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Tx_DI_PortNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// panel14
			// 
			this.panel14.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel14.Location = new System.Drawing.Point(534, 25);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(10, 144);
			this.panel14.TabIndex = 3;
			// 
			// panel15
			// 
			this.panel15.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel15.Location = new System.Drawing.Point(0, 25);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(10, 144);
			this.panel15.TabIndex = 2;
			// 
			// panel16
			// 
			this.panel16.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel16.Location = new System.Drawing.Point(0, 169);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(544, 5);
			this.panel16.TabIndex = 1;
			// 
			// panel17
			// 
			this.panel17.Controls.Add(this.label15);
			this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel17.Location = new System.Drawing.Point(0, 0);
			this.panel17.Name = "panel17";
			this.panel17.Size = new System.Drawing.Size(544, 25);
			this.panel17.TabIndex = 0;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label15.Location = new System.Drawing.Point(9, 9);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(17, 12);
			this.label15.TabIndex = 0;
			this.label15.Text = "DI";
			// 
			// TabMaster_MappingTable_Cnt
			// 
			this.TabMaster_MappingTable_Cnt.BackColor = System.Drawing.SystemColors.Control;
			this.TabMaster_MappingTable_Cnt.Controls.Add(this.panel45);
			this.TabMaster_MappingTable_Cnt.Location = new System.Drawing.Point(4, 22);
			this.TabMaster_MappingTable_Cnt.Name = "TabMaster_MappingTable_Cnt";
			this.TabMaster_MappingTable_Cnt.Padding = new System.Windows.Forms.Padding(3);
			this.TabMaster_MappingTable_Cnt.Size = new System.Drawing.Size(550, 350);
			this.TabMaster_MappingTable_Cnt.TabIndex = 3;
			this.TabMaster_MappingTable_Cnt.Text = "Counter";
			// 
			// panel45
			// 
			this.panel45.Controls.Add(this.panel46);
			this.panel45.Controls.Add(this.panel47);
			this.panel45.Controls.Add(this.panel48);
			this.panel45.Controls.Add(this.panel49);
			this.panel45.Controls.Add(this.panel50);
			this.panel45.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel45.Location = new System.Drawing.Point(3, 3);
			this.panel45.Name = "panel45";
			this.panel45.Size = new System.Drawing.Size(544, 344);
			this.panel45.TabIndex = 5;
			// 
			// panel46
			// 
			this.panel46.Controls.Add(this.dataGridView_TxPDOMapping_CNT);
			this.panel46.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel46.Location = new System.Drawing.Point(10, 25);
			this.panel46.Name = "panel46";
			this.panel46.Size = new System.Drawing.Size(524, 314);
			this.panel46.TabIndex = 4;
			// 
			// dataGridView_TxPDOMapping_CNT
			// 
			this.dataGridView_TxPDOMapping_CNT.AllowDrop = true;
			this.dataGridView_TxPDOMapping_CNT.AllowUserToAddRows = false;
			this.dataGridView_TxPDOMapping_CNT.AllowUserToDeleteRows = false;
			this.dataGridView_TxPDOMapping_CNT.BackgroundColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle21.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView_TxPDOMapping_CNT.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
			this.dataGridView_TxPDOMapping_CNT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_TxPDOMapping_CNT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Tx_CNT_ID,
            this.Tx_CNT_Description,
            this.Tx_CNT_Slot,
            this.Tx_CNT_Offset,
            this.Tx_CNT_ByteSize,
            this.Tx_CNT_ChannelNo});
			this.dataGridView_TxPDOMapping_CNT.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView_TxPDOMapping_CNT.Location = new System.Drawing.Point(0, 0);
			this.dataGridView_TxPDOMapping_CNT.Name = "dataGridView_TxPDOMapping_CNT";
			this.dataGridView_TxPDOMapping_CNT.RowHeadersWidth = 20;
			this.dataGridView_TxPDOMapping_CNT.RowTemplate.Height = 23;
			this.dataGridView_TxPDOMapping_CNT.Size = new System.Drawing.Size(524, 314);
			this.dataGridView_TxPDOMapping_CNT.TabIndex = 1;
			// 
			// Tx_CNT_ID
			// 
			this.Tx_CNT_ID.HeaderText = "Slave ID";
			this.Tx_CNT_ID.Name = "Tx_CNT_ID";
			this.Tx_CNT_ID.ReadOnly = true;
			this.Tx_CNT_ID.Width = 70;
			// 
			// Tx_CNT_Description
			// 
			this.Tx_CNT_Description.FillWeight = 338.1443F;
			this.Tx_CNT_Description.HeaderText = "Description";
			this.Tx_CNT_Description.Name = "Tx_CNT_Description";
			this.Tx_CNT_Description.Width = 170;
			// 
			// Tx_CNT_Slot
			// 
			dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Tx_CNT_Slot.DefaultCellStyle = dataGridViewCellStyle22;
			this.Tx_CNT_Slot.FillWeight = 20.61856F;
			this.Tx_CNT_Slot.HeaderText = "Slot";
			this.Tx_CNT_Slot.Name = "Tx_CNT_Slot";
			this.Tx_CNT_Slot.ReadOnly = true;
			this.Tx_CNT_Slot.Width = 70;
			// 
			// Tx_CNT_Offset
			// 
			dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Tx_CNT_Offset.DefaultCellStyle = dataGridViewCellStyle23;
			this.Tx_CNT_Offset.HeaderText = "Offset";
			this.Tx_CNT_Offset.Name = "Tx_CNT_Offset";
			this.Tx_CNT_Offset.Visible = false;
			// 
			// Tx_CNT_ByteSize
			// 
			dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Tx_CNT_ByteSize.DefaultCellStyle = dataGridViewCellStyle24;
			this.Tx_CNT_ByteSize.FillWeight = 20.61856F;
			this.Tx_CNT_ByteSize.HeaderText = "Byte Size";
			this.Tx_CNT_ByteSize.Name = "Tx_CNT_ByteSize";
			this.Tx_CNT_ByteSize.ReadOnly = true;
			this.Tx_CNT_ByteSize.Width = 80;
			// 
			// Tx_CNT_ChannelNo
			// 
			this.Tx_CNT_ChannelNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Tx_CNT_ChannelNo.DefaultCellStyle = dataGridViewCellStyle25;
			this.Tx_CNT_ChannelNo.FillWeight = 20.61856F;
			this.Tx_CNT_ChannelNo.HeaderText = "Channel No";
			this.Tx_CNT_ChannelNo.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
			this.Tx_CNT_ChannelNo.Name = "Tx_CNT_ChannelNo";
			this.Tx_CNT_ChannelNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Tx_CNT_ChannelNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// panel47
			// 
			this.panel47.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel47.Location = new System.Drawing.Point(534, 25);
			this.panel47.Name = "panel47";
			this.panel47.Size = new System.Drawing.Size(10, 314);
			this.panel47.TabIndex = 3;
			// 
			// panel48
			// 
			this.panel48.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel48.Location = new System.Drawing.Point(0, 25);
			this.panel48.Name = "panel48";
			this.panel48.Size = new System.Drawing.Size(10, 314);
			this.panel48.TabIndex = 2;
			// 
			// panel49
			// 
			this.panel49.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel49.Location = new System.Drawing.Point(0, 339);
			this.panel49.Name = "panel49";
			this.panel49.Size = new System.Drawing.Size(544, 5);
			this.panel49.TabIndex = 1;
			// 
			// panel50
			// 
			this.panel50.Controls.Add(this.label26);
			this.panel50.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel50.Location = new System.Drawing.Point(0, 0);
			this.panel50.Name = "panel50";
			this.panel50.Size = new System.Drawing.Size(544, 25);
			this.panel50.TabIndex = 0;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label26.Location = new System.Drawing.Point(9, 9);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(43, 12);
			this.label26.TabIndex = 0;
			this.label26.Text = "Counter";
			// 
			// TabMaster_MappingTable_Other
			// 
			this.TabMaster_MappingTable_Other.BackColor = System.Drawing.SystemColors.Control;
			this.TabMaster_MappingTable_Other.Controls.Add(this.panel23);
			this.TabMaster_MappingTable_Other.Controls.Add(this.panel28);
			this.TabMaster_MappingTable_Other.Location = new System.Drawing.Point(4, 22);
			this.TabMaster_MappingTable_Other.Name = "TabMaster_MappingTable_Other";
			this.TabMaster_MappingTable_Other.Padding = new System.Windows.Forms.Padding(3);
			this.TabMaster_MappingTable_Other.Size = new System.Drawing.Size(550, 350);
			this.TabMaster_MappingTable_Other.TabIndex = 2;
			this.TabMaster_MappingTable_Other.Text = "Other";
			// 
			// panel23
			// 
			this.panel23.Controls.Add(this.panel37);
			this.panel23.Controls.Add(this.panel24);
			this.panel23.Controls.Add(this.panel25);
			this.panel23.Controls.Add(this.panel26);
			this.panel23.Controls.Add(this.panel27);
			this.panel23.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel23.Location = new System.Drawing.Point(3, 177);
			this.panel23.Name = "panel23";
			this.panel23.Size = new System.Drawing.Size(544, 170);
			this.panel23.TabIndex = 6;
			// 
			// panel37
			// 
			this.panel37.Controls.Add(this.dataGridView_TxPDOMapping_Other);
			this.panel37.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel37.Location = new System.Drawing.Point(10, 20);
			this.panel37.Name = "panel37";
			this.panel37.Size = new System.Drawing.Size(524, 145);
			this.panel37.TabIndex = 9;
			// 
			// dataGridView_TxPDOMapping_Other
			// 
			this.dataGridView_TxPDOMapping_Other.AllowDrop = true;
			this.dataGridView_TxPDOMapping_Other.AllowUserToAddRows = false;
			this.dataGridView_TxPDOMapping_Other.AllowUserToDeleteRows = false;
			this.dataGridView_TxPDOMapping_Other.BackgroundColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle26.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView_TxPDOMapping_Other.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle26;
			this.dataGridView_TxPDOMapping_Other.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_TxPDOMapping_Other.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Tx_Other_ID,
            this.Tx_Other_Description,
            this.Tx_Other_Slot,
            this.Tx_Other_Offset,
            this.Tx_Other_ByteSize,
            this.Tx_Other_ChannelNo});
			this.dataGridView_TxPDOMapping_Other.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView_TxPDOMapping_Other.Location = new System.Drawing.Point(0, 0);
			this.dataGridView_TxPDOMapping_Other.Name = "dataGridView_TxPDOMapping_Other";
			this.dataGridView_TxPDOMapping_Other.RowHeadersWidth = 20;
			this.dataGridView_TxPDOMapping_Other.RowTemplate.Height = 24;
			this.dataGridView_TxPDOMapping_Other.Size = new System.Drawing.Size(524, 145);
			this.dataGridView_TxPDOMapping_Other.TabIndex = 2;
			this.dataGridView_TxPDOMapping_Other.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
			this.dataGridView_TxPDOMapping_Other.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragDrop);
			this.dataGridView_TxPDOMapping_Other.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragEnter);
			this.dataGridView_TxPDOMapping_Other.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragOver);
			// 
			// Tx_Other_ID
			// 
			this.Tx_Other_ID.HeaderText = "Slave ID";
			this.Tx_Other_ID.Name = "Tx_Other_ID";
			this.Tx_Other_ID.ReadOnly = true;
			this.Tx_Other_ID.Width = 70;
			// 
			// Tx_Other_Description
			// 
			this.Tx_Other_Description.HeaderText = "Description";
			this.Tx_Other_Description.Name = "Tx_Other_Description";
			this.Tx_Other_Description.Width = 170;
			// 
			// Tx_Other_Slot
			// 
			dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Tx_Other_Slot.DefaultCellStyle = dataGridViewCellStyle27;
			this.Tx_Other_Slot.HeaderText = "Slot";
			this.Tx_Other_Slot.Name = "Tx_Other_Slot";
			this.Tx_Other_Slot.ReadOnly = true;
			this.Tx_Other_Slot.Width = 70;
			// 
			// Tx_Other_Offset
			// 
			this.Tx_Other_Offset.HeaderText = "Offset";
			this.Tx_Other_Offset.Name = "Tx_Other_Offset";
			this.Tx_Other_Offset.Visible = false;
			// 
			// Tx_Other_ByteSize
			// 
			dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Tx_Other_ByteSize.DefaultCellStyle = dataGridViewCellStyle28;
			this.Tx_Other_ByteSize.HeaderText = "Byte Size";
			this.Tx_Other_ByteSize.Name = "Tx_Other_ByteSize";
			this.Tx_Other_ByteSize.ReadOnly = true;
			this.Tx_Other_ByteSize.Width = 80;
			// 
			// Tx_Other_ChannelNo
			// 
			this.Tx_Other_ChannelNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Tx_Other_ChannelNo.DefaultCellStyle = dataGridViewCellStyle29;
			this.Tx_Other_ChannelNo.HeaderText = "Port/Channel No";
			this.Tx_Other_ChannelNo.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
			this.Tx_Other_ChannelNo.Name = "Tx_Other_ChannelNo";
			this.Tx_Other_ChannelNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Tx_Other_ChannelNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// panel24
			// 
			this.panel24.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel24.Location = new System.Drawing.Point(534, 20);
			this.panel24.Name = "panel24";
			this.panel24.Size = new System.Drawing.Size(10, 145);
			this.panel24.TabIndex = 8;
			// 
			// panel25
			// 
			this.panel25.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel25.Location = new System.Drawing.Point(0, 20);
			this.panel25.Name = "panel25";
			this.panel25.Size = new System.Drawing.Size(10, 145);
			this.panel25.TabIndex = 7;
			// 
			// panel26
			// 
			this.panel26.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel26.Location = new System.Drawing.Point(0, 165);
			this.panel26.Name = "panel26";
			this.panel26.Size = new System.Drawing.Size(544, 5);
			this.panel26.TabIndex = 6;
			// 
			// panel27
			// 
			this.panel27.Controls.Add(this.label14);
			this.panel27.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel27.Location = new System.Drawing.Point(0, 0);
			this.panel27.Name = "panel27";
			this.panel27.Size = new System.Drawing.Size(544, 20);
			this.panel27.TabIndex = 5;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label14.Location = new System.Drawing.Point(9, 4);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(30, 12);
			this.label14.TabIndex = 0;
			this.label14.Text = "Input";
			// 
			// panel28
			// 
			this.panel28.Controls.Add(this.panel38);
			this.panel28.Controls.Add(this.panel29);
			this.panel28.Controls.Add(this.panel30);
			this.panel28.Controls.Add(this.panel31);
			this.panel28.Controls.Add(this.panel32);
			this.panel28.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel28.Location = new System.Drawing.Point(3, 3);
			this.panel28.Name = "panel28";
			this.panel28.Size = new System.Drawing.Size(544, 174);
			this.panel28.TabIndex = 5;
			// 
			// panel38
			// 
			this.panel38.Controls.Add(this.dataGridView_RxPDOMapping_Other);
			this.panel38.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel38.Location = new System.Drawing.Point(10, 25);
			this.panel38.Name = "panel38";
			this.panel38.Size = new System.Drawing.Size(524, 144);
			this.panel38.TabIndex = 4;
			// 
			// dataGridView_RxPDOMapping_Other
			// 
			this.dataGridView_RxPDOMapping_Other.AllowDrop = true;
			this.dataGridView_RxPDOMapping_Other.AllowUserToAddRows = false;
			this.dataGridView_RxPDOMapping_Other.AllowUserToDeleteRows = false;
			this.dataGridView_RxPDOMapping_Other.BackgroundColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle30.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle30.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			dataGridViewCellStyle30.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle30.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle30.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView_RxPDOMapping_Other.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle30;
			this.dataGridView_RxPDOMapping_Other.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_RxPDOMapping_Other.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Rx_Other_ID,
            this.Rx_Other_Description,
            this.Rx_Other_Slot,
            this.Rx_Other_Offset,
            this.Rx_Other_ByteSize,
            this.Rx_Other_PortNo});
			this.dataGridView_RxPDOMapping_Other.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView_RxPDOMapping_Other.Location = new System.Drawing.Point(0, 0);
			this.dataGridView_RxPDOMapping_Other.Name = "dataGridView_RxPDOMapping_Other";
			this.dataGridView_RxPDOMapping_Other.RowHeadersWidth = 20;
			this.dataGridView_RxPDOMapping_Other.RowTemplate.Height = 23;
			this.dataGridView_RxPDOMapping_Other.Size = new System.Drawing.Size(524, 144);
			this.dataGridView_RxPDOMapping_Other.TabIndex = 1;
			this.dataGridView_RxPDOMapping_Other.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
			this.dataGridView_RxPDOMapping_Other.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragDrop);
			this.dataGridView_RxPDOMapping_Other.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragEnter);
			this.dataGridView_RxPDOMapping_Other.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragOver);
			// 
			// Rx_Other_ID
			// 
			this.Rx_Other_ID.HeaderText = "Slave ID";
			this.Rx_Other_ID.Name = "Rx_Other_ID";
			this.Rx_Other_ID.ReadOnly = true;
			this.Rx_Other_ID.Width = 70;
			// 
			// Rx_Other_Description
			// 
			this.Rx_Other_Description.FillWeight = 338.1443F;
			this.Rx_Other_Description.HeaderText = "Description";
			this.Rx_Other_Description.Name = "Rx_Other_Description";
			this.Rx_Other_Description.Width = 170;
			// 
			// Rx_Other_Slot
			// 
			dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Rx_Other_Slot.DefaultCellStyle = dataGridViewCellStyle31;
			this.Rx_Other_Slot.FillWeight = 20.61856F;
			this.Rx_Other_Slot.HeaderText = "Slot";
			this.Rx_Other_Slot.Name = "Rx_Other_Slot";
			this.Rx_Other_Slot.ReadOnly = true;
			this.Rx_Other_Slot.Width = 70;
			// 
			// Rx_Other_Offset
			// 
			this.Rx_Other_Offset.HeaderText = "Offset";
			this.Rx_Other_Offset.Name = "Rx_Other_Offset";
			this.Rx_Other_Offset.Visible = false;
			// 
			// Rx_Other_ByteSize
			// 
			dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Rx_Other_ByteSize.DefaultCellStyle = dataGridViewCellStyle32;
			this.Rx_Other_ByteSize.FillWeight = 20.61856F;
			this.Rx_Other_ByteSize.HeaderText = "Byte Size";
			this.Rx_Other_ByteSize.Name = "Rx_Other_ByteSize";
			this.Rx_Other_ByteSize.ReadOnly = true;
			this.Rx_Other_ByteSize.Width = 80;
			// 
			// Rx_Other_PortNo
			// 
			this.Rx_Other_PortNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Rx_Other_PortNo.DefaultCellStyle = dataGridViewCellStyle33;
			this.Rx_Other_PortNo.FillWeight = 20.61856F;
			this.Rx_Other_PortNo.HeaderText = "Port/Channel No";
			this.Rx_Other_PortNo.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
			this.Rx_Other_PortNo.Name = "Rx_Other_PortNo";
			this.Rx_Other_PortNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Rx_Other_PortNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// panel29
			// 
			this.panel29.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel29.Location = new System.Drawing.Point(534, 25);
			this.panel29.Name = "panel29";
			this.panel29.Size = new System.Drawing.Size(10, 144);
			this.panel29.TabIndex = 3;
			// 
			// panel30
			// 
			this.panel30.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel30.Location = new System.Drawing.Point(0, 25);
			this.panel30.Name = "panel30";
			this.panel30.Size = new System.Drawing.Size(10, 144);
			this.panel30.TabIndex = 2;
			// 
			// panel31
			// 
			this.panel31.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel31.Location = new System.Drawing.Point(0, 169);
			this.panel31.Name = "panel31";
			this.panel31.Size = new System.Drawing.Size(544, 5);
			this.panel31.TabIndex = 1;
			// 
			// panel32
			// 
			this.panel32.Controls.Add(this.label17);
			this.panel32.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel32.Location = new System.Drawing.Point(0, 0);
			this.panel32.Name = "panel32";
			this.panel32.Size = new System.Drawing.Size(544, 25);
			this.panel32.TabIndex = 0;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label17.Location = new System.Drawing.Point(9, 9);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(37, 12);
			this.label17.TabIndex = 0;
			this.label17.Text = "Output";
			// 
			// bt_ExportMappingTableXML
			// 
			this.bt_ExportMappingTableXML.Location = new System.Drawing.Point(443, 388);
			this.bt_ExportMappingTableXML.Name = "bt_ExportMappingTableXML";
			this.bt_ExportMappingTableXML.Size = new System.Drawing.Size(121, 23);
			this.bt_ExportMappingTableXML.TabIndex = 5;
			this.bt_ExportMappingTableXML.Text = "Export Mapping Table";
			this.bt_ExportMappingTableXML.UseVisualStyleBackColor = true;
			this.bt_ExportMappingTableXML.Click += new System.EventHandler(this.bt_MappingTableXML_Click);
			// 
			// TabMaster_Topology
			// 
			this.TabMaster_Topology.BackColor = System.Drawing.SystemColors.Control;
			this.TabMaster_Topology.Controls.Add(this.pnTopology);
			this.TabMaster_Topology.Location = new System.Drawing.Point(4, 22);
			this.TabMaster_Topology.Name = "TabMaster_Topology";
			this.TabMaster_Topology.Padding = new System.Windows.Forms.Padding(3);
			this.TabMaster_Topology.Size = new System.Drawing.Size(567, 417);
			this.TabMaster_Topology.TabIndex = 4;
			this.TabMaster_Topology.Text = "Topology";
			// 
			// pnTopology
			// 
			this.pnTopology.AllowDrop = true;
			this.pnTopology.AutoScroll = true;
			this.pnTopology.BackColor = System.Drawing.SystemColors.Control;
			this.pnTopology.Controls.Add(this.lb_Infor);
			this.pnTopology.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnTopology.Image = null;
			this.pnTopology.Location = new System.Drawing.Point(3, 3);
			this.pnTopology.Name = "pnTopology";
			this.pnTopology.Size = new System.Drawing.Size(561, 411);
			this.pnTopology.TabIndex = 1;
			// 
			// lb_Infor
			// 
			this.lb_Infor.Location = new System.Drawing.Point(3, 0);
			this.lb_Infor.Name = "lb_Infor";
			this.lb_Infor.Size = new System.Drawing.Size(40, 20);
			this.lb_Infor.TabIndex = 0;
			this.lb_Infor.Text = "master";
			this.lb_Infor.Visible = false;
			// 
			// imageList_topology
			// 
			// The image stream is not shipped: 3 blank placeholder images stand in for it.
			for (int i = 0; i < 3; i++)
				this.imageList_topology.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageList_topology.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList_topology.Images.SetKeyName(0, "resource2.png");
			this.imageList_topology.Images.SetKeyName(1, "resource3.png");
			this.imageList_topology.Images.SetKeyName(2, "OtherSlave.png");
			// 
			// ECATUCTabMaster
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.TabMaster);
			this.Name = "ECATUCTabMaster";
			this.Size = new System.Drawing.Size(575, 443);
			this.TabMaster.ResumeLayout(false);
			this.TabMaster_Online.ResumeLayout(false);
			this.TabMaster_Online.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			((ISupportInitialize)(this.tb_CycleTime)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.TabMaster_MappingTable.ResumeLayout(false);
			this.TabMaster_MappintTable.ResumeLayout(false);
			this.TabMaster_MappingTable_Output.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panel34.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridView_RxPDOMapping_AO)).EndInit();
			this.panel12.ResumeLayout(false);
			this.panel12.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel33.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridView_RxPDOMapping_DO)).EndInit();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			this.TabMaster_MappingTable_Input.ResumeLayout(false);
			this.panel18.ResumeLayout(false);
			this.panel36.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridView_TxPDOMapping_AI)).EndInit();
			this.panel22.ResumeLayout(false);
			this.panel22.PerformLayout();
			this.panel13.ResumeLayout(false);
			this.panel35.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridView_TxPDOMapping_DI)).EndInit();
			this.panel17.ResumeLayout(false);
			this.panel17.PerformLayout();
			this.TabMaster_MappingTable_Cnt.ResumeLayout(false);
			this.panel45.ResumeLayout(false);
			this.panel46.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridView_TxPDOMapping_CNT)).EndInit();
			this.panel50.ResumeLayout(false);
			this.panel50.PerformLayout();
			this.TabMaster_MappingTable_Other.ResumeLayout(false);
			this.panel23.ResumeLayout(false);
			this.panel37.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridView_TxPDOMapping_Other)).EndInit();
			this.panel27.ResumeLayout(false);
			this.panel27.PerformLayout();
			this.panel28.ResumeLayout(false);
			this.panel38.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridView_RxPDOMapping_Other)).EndInit();
			this.panel32.ResumeLayout(false);
			this.panel32.PerformLayout();
			this.TabMaster_Topology.ResumeLayout(false);
			this.pnTopology.ResumeLayout(false);
			this.ResumeLayout(false);

		}

	}
}
