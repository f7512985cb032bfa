namespace EtherCATClassLibrary
{
    partial class ECATUCTabModule
    {
        #region Component Designer generated code

        /// <summary>
        /// Creates and lays out the module pages. The per-channel DI/DO rows, the AI mask rows and
        /// the counter's DIO lamps are built in code by TabSlave_Load (ECATUCTabModule.Layouts.cs).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TabModuleInfor_Timer = new System.Windows.Forms.Timer(this.components);
            this.TabModule = new System.Windows.Forms.TabControl();
            this.Info_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Info_Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Info_DataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabModule_DI16 = new System.Windows.Forms.TabPage();
            this.TabModule_DO16 = new System.Windows.Forms.TabPage();
            this.TabModule_AI = new System.Windows.Forms.TabPage();
            this.TabModule_AO = new System.Windows.Forms.TabPage();
            this.panel15 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel16 = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel18 = new System.Windows.Forms.Panel();
            this.bt_AO_CaliSpanPos = new System.Windows.Forms.Button();
            this.bt_AO_CaliSpanNeg = new System.Windows.Forms.Button();
            this.panel_AO_SetValue = new System.Windows.Forms.Panel();
            this.bt_AO_ApplyStartup = new System.Windows.Forms.Button();
            this.bt_AO_ApplyOutput = new System.Windows.Forms.Button();
            this.tb_AO_CurrentValue = new System.Windows.Forms.TextBox();
            this.tb_AO_Value = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.lb_trackbarAOMax = new System.Windows.Forms.Label();
            this.lb_trackbarAOMin = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.trackBarAO = new System.Windows.Forms.TrackBar();
            this.tb_AO_StartupValue = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.tb_AO_CurrentValue1 = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.cb_AO_OutputRange = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.cb_AO_ChannelIndex = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.bt_AI_Apply = new System.Windows.Forms.Button();
            this.cb_AI_InputRange = new System.Windows.Forms.ComboBox();
            this.cb_AI_IntegrationTime = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.panel20 = new System.Windows.Forms.Panel();
            this.gb_AI_Cali = new System.Windows.Forms.GroupBox();
            this.bt_AI_CaliSpan = new System.Windows.Forms.Button();
            this.bt_AI_CaliZero = new System.Windows.Forms.Button();
            this.TabModule_DO32 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.TabModule_DI32 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.lvModule_AO = new System.Windows.Forms.ListView();
            this.TabModule_DO8 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.bt_DO8_ApplyInvert = new System.Windows.Forms.Button();
            this.bt_DO8_ApplyFSV = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.bt_DO16_ApplyInvert = new System.Windows.Forms.Button();
            this.bt_DO16_ApplyFSV = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.bt_DO32_ApplyInvert = new System.Windows.Forms.Button();
            this.bt_DO32_ApplyFSV = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_DI16_ApplyInvert = new System.Windows.Forms.Button();
            this.bt_DI16_ApplyFSV = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.bt_DI32_ApplyInvert = new System.Windows.Forms.Button();
            this.bt_DI32_ApplyFSV = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.bt_AO_ApplyChannel = new System.Windows.Forms.Button();
            this.cb_AO_AllfollowCH0 = new System.Windows.Forms.CheckBox();
            this.gb_DI16_Filter = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tb_DI16_DIFilterHigh = new System.Windows.Forms.TextBox();
            this.tb_DI16_DIFilterLow = new System.Windows.Forms.TextBox();
            this.bt_DI16_DIFilterApply = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.gb_DI32_Filter = new System.Windows.Forms.GroupBox();
            this.bt_DI32_DIFilterApply = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.tb_DI32_DIFilterHigh = new System.Windows.Forms.TextBox();
            this.tb_DI32_DIFilterLow = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.tb_DI16_RawData = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tb_DI32_RawData = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tb_DO8_RawData = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tb_DO16_RawData = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tb_DO32_RawData = new System.Windows.Forms.TextBox();
            this.TabModule_AIPUH = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.gb_AIPUH_Cali = new System.Windows.Forms.GroupBox();
            this.bt_AIPUH_CaliSpan = new System.Windows.Forms.Button();
            this.bt_AIPUH_CaliZero = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cb_AIPUH_AllfollowCH0 = new System.Windows.Forms.CheckBox();
            this.bt_AIPUH_ApplyInputRange = new System.Windows.Forms.Button();
            this.cb_AIPUH_InputRange = new System.Windows.Forms.ComboBox();
            this.cb_AIPUH_ChannelIndex = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.lvModule_AIPUH = new System.Windows.Forms.ListView();
            this.bt_AIP_ApplyDataFormat = new System.Windows.Forms.Button();
            this.tb_AIP_IntegrationTime = new System.Windows.Forms.TextBox();
            this.cb_AIP_DataFormat = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.lvModule_AI = new System.Windows.Forms.ListView();
            this.tc_AI = new System.Windows.Forms.TabControl();
            this.tp_AI_Mask = new System.Windows.Forms.TabPage();
            this.tp_AI_Value = new System.Windows.Forms.TabPage();
            this.bt_AI_Mask_Apply = new System.Windows.Forms.Button();
            this.gb_DI16_Config = new System.Windows.Forms.GroupBox();
            this.bt_DI16_Load = new System.Windows.Forms.Button();
            this.bt_DI16_Save = new System.Windows.Forms.Button();
            this.gb_DI32_Config = new System.Windows.Forms.GroupBox();
            this.bt_DI32_Load = new System.Windows.Forms.Button();
            this.bt_DI32_Save = new System.Windows.Forms.Button();
            this.gb_DO8_Config = new System.Windows.Forms.GroupBox();
            this.bt_DO8_Load = new System.Windows.Forms.Button();
            this.bt_DO8_Save = new System.Windows.Forms.Button();
            this.gb_DO16_Config = new System.Windows.Forms.GroupBox();
            this.bt_DO16_Load = new System.Windows.Forms.Button();
            this.bt_DO16_Save = new System.Windows.Forms.Button();
            this.gb_DO32_Config = new System.Windows.Forms.GroupBox();
            this.bt_DO32_Load = new System.Windows.Forms.Button();
            this.bt_DO32_Save = new System.Windows.Forms.Button();
            this.gb_AI_Config = new System.Windows.Forms.GroupBox();
            this.bt_AI_Load = new System.Windows.Forms.Button();
            this.bt_AI_Save = new System.Windows.Forms.Button();
            this.gb_AO_Config = new System.Windows.Forms.GroupBox();
            this.bt_AO_Load = new System.Windows.Forms.Button();
            this.bt_AO_Save = new System.Windows.Forms.Button();
            this.gb_AIPUH_Config = new System.Windows.Forms.GroupBox();
            this.bt_AIPUH_Load = new System.Windows.Forms.Button();
            this.bt_AIPUH_Save = new System.Windows.Forms.Button();
            this.bt_DO8_HexSend = new System.Windows.Forms.Button();
            this.bt_DO16_HexSend = new System.Windows.Forms.Button();
            this.bt_DO328_HexSend = new System.Windows.Forms.Button();
            this.gb_AO_Cali = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.TabModule_E5082 = new System.Windows.Forms.TabPage();
            this.tc_E5082 = new System.Windows.Forms.TabControl();
            this.tp_E5082_ch1 = new System.Windows.Forms.TabPage();
            this.tp_E5082_ch2 = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.gb_E5082_ch1 = new System.Windows.Forms.GroupBox();
            this.gb_E5082_ch2 = new System.Windows.Forms.GroupBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.gb_E5082_ch1_DIO = new System.Windows.Forms.GroupBox();
            this.gb_E5082_ch2_DIO = new System.Windows.Forms.GroupBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.tb_E5082_ch1_Value = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.tb_E5082_ch2_Value = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.pb_E5082_ch1_Status = new System.Windows.Forms.PictureBox();
            this.label46 = new System.Windows.Forms.Label();
            this.pb_E5082_ch2_Status = new System.Windows.Forms.PictureBox();
            this.label52 = new System.Windows.Forms.Label();
            this.bt_E5082_ch1_Reset = new System.Windows.Forms.Button();
            this.pb_E5082_ch1_Overflow = new System.Windows.Forms.PictureBox();
            this.label53 = new System.Windows.Forms.Label();
            this.cb_E5082_ch1_Mode = new System.Windows.Forms.ComboBox();
            this.bt_E5082_ch2_Reset = new System.Windows.Forms.Button();
            this.pb_E5082_ch2_Overflow = new System.Windows.Forms.PictureBox();
            this.label54 = new System.Windows.Forms.Label();
            this.gb_E5082_ch1_Overflow = new System.Windows.Forms.GroupBox();
            this.bt_E5082_ch1_OverflowMax = new System.Windows.Forms.Button();
            this.tb_E5082_ch1_OverflowMax = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.rb_E5082_ch1_OverflowNormal = new System.Windows.Forms.RadioButton();
            this.rb_E5082_ch1_OverflowRing = new System.Windows.Forms.RadioButton();
            this.gb_E5082_ch1_Compare = new System.Windows.Forms.GroupBox();
            this.gb_E5082_ch1_CompareOutput = new System.Windows.Forms.GroupBox();
            this.bt_E5082_ch1_ComparePulseWidth = new System.Windows.Forms.Button();
            this.tb_E5082_ch1_ComparePulseWidth = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.cb_E5082_ch1_CompareMode = new System.Windows.Forms.ComboBox();
            this.label64 = new System.Windows.Forms.Label();
            this.rb_E5082_ch1_CompareLevelReverse = new System.Windows.Forms.RadioButton();
            this.rb_E5082_ch1_CompareLevelNormal = new System.Windows.Forms.RadioButton();
            this.label56 = new System.Windows.Forms.Label();
            this.gb_E5082_ch1_CompareMode = new System.Windows.Forms.GroupBox();
            this.label66 = new System.Windows.Forms.Label();
            this.bt_E5082_ch1_CompareData = new System.Windows.Forms.Button();
            this.rb_E5082_ch1_CompareBoth = new System.Windows.Forms.RadioButton();
            this.rb_E5082_ch1_CompareSmaller = new System.Windows.Forms.RadioButton();
            this.rb_E5082_ch1_CompareGreater = new System.Windows.Forms.RadioButton();
            this.tb_E5082_ch1_CompareData = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.pb_E5082_ch1_Compare = new System.Windows.Forms.PictureBox();
            this.label60 = new System.Windows.Forms.Label();
            this.gb_E5082_ch1_Latch = new System.Windows.Forms.GroupBox();
            this.bt_E5082_ch1_LatchData = new System.Windows.Forms.Button();
            this.rb_E5082_ch1_LatchFalling = new System.Windows.Forms.RadioButton();
            this.rb_E5082_ch1_LatchRising = new System.Windows.Forms.RadioButton();
            this.label61 = new System.Windows.Forms.Label();
            this.tb_E5082_ch1_LatchData = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.pb_E5082_ch1_Latch = new System.Windows.Forms.PictureBox();
            this.label57 = new System.Windows.Forms.Label();
            this.gb_E5082_ch2_Overflow = new System.Windows.Forms.GroupBox();
            this.bt_E5082_ch2_OverflowMax = new System.Windows.Forms.Button();
            this.tb_E5082_ch2_OverflowMax = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.rb_E5082_ch2_OverflowNormal = new System.Windows.Forms.RadioButton();
            this.rb_E5082_ch2_OverflowRing = new System.Windows.Forms.RadioButton();
            this.gb_E5082_ch2_Compare = new System.Windows.Forms.GroupBox();
            this.gb_E5082_ch2_CompareOutput = new System.Windows.Forms.GroupBox();
            this.bt_E5082_ch2_ComparePulseWidth = new System.Windows.Forms.Button();
            this.tb_E5082_ch2_ComparePulseWidth = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.cb_E5082_ch2_CompareMode = new System.Windows.Forms.ComboBox();
            this.label71 = new System.Windows.Forms.Label();
            this.rb_E5082_ch2_CompareLevelReverse = new System.Windows.Forms.RadioButton();
            this.rb_E5082_ch2_CompareLevelNormal = new System.Windows.Forms.RadioButton();
            this.label72 = new System.Windows.Forms.Label();
            this.gb_E5082_ch2_CompareMode = new System.Windows.Forms.GroupBox();
            this.label73 = new System.Windows.Forms.Label();
            this.bt_E5082_ch2_CompareData = new System.Windows.Forms.Button();
            this.rb_E5082_ch2_CompareBoth = new System.Windows.Forms.RadioButton();
            this.rb_E5082_ch2_CompareSmaller = new System.Windows.Forms.RadioButton();
            this.rb_E5082_ch2_CompareGreater = new System.Windows.Forms.RadioButton();
            this.tb_E5082_ch2_CompareData = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.pb_E5082_ch2_Compare = new System.Windows.Forms.PictureBox();
            this.label75 = new System.Windows.Forms.Label();
            this.gb_E5082_ch2_Latch = new System.Windows.Forms.GroupBox();
            this.bt_E5082_ch2_LatchData = new System.Windows.Forms.Button();
            this.rb_E5082_ch2_LatchFalling = new System.Windows.Forms.RadioButton();
            this.rb_E5082_ch2_LatchRising = new System.Windows.Forms.RadioButton();
            this.label76 = new System.Windows.Forms.Label();
            this.tb_E5082_ch2_LatchData = new System.Windows.Forms.TextBox();
            this.label77 = new System.Windows.Forms.Label();
            this.pb_E5082_ch2_Latch = new System.Windows.Forms.PictureBox();
            this.label78 = new System.Windows.Forms.Label();
            this.bt_E5082_ch1_Mode = new System.Windows.Forms.Button();
            this.bt_E5082_ch2_Mode = new System.Windows.Forms.Button();
            this.cb_E5082_ch2_Mode = new System.Windows.Forms.ComboBox();
            this.bt_E5082_ch1_ApplyInvert = new System.Windows.Forms.Button();
            this.bt_E5082_ch2_ApplyInvert = new System.Windows.Forms.Button();
            this.gb_E5082_ch1_Initial = new System.Windows.Forms.GroupBox();
            this.bt_E5082_ch1_Initial = new System.Windows.Forms.Button();
            this.tb_E5082_ch1_Startup = new System.Windows.Forms.TextBox();
            this.gb_E5082_ch2_Initial = new System.Windows.Forms.GroupBox();
            this.bt_E5082_ch2_Initial = new System.Windows.Forms.Button();
            this.tb_E5082_ch2_Startup = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.cb_AIPUH_EnableAll = new System.Windows.Forms.CheckBox();
            this.bt_AIPUH_ApplyEnable = new System.Windows.Forms.Button();
            this.gb_AIPUH_EnableChannel = new System.Windows.Forms.GroupBox();
            this.rb_E5082_ch1_LatchBoth = new System.Windows.Forms.RadioButton();
            this.rb_E5082_ch2_LatchBoth = new System.Windows.Forms.RadioButton();
            this.pb_E5082_ch1_LatchFlag = new System.Windows.Forms.PictureBox();
            this.label88 = new System.Windows.Forms.Label();
            this.pb_E5082_ch2_LatchFlag = new System.Windows.Forms.PictureBox();
            this.label87 = new System.Windows.Forms.Label();
            this.pb_E5082_ch1_CompareFlag = new System.Windows.Forms.PictureBox();
            this.label90 = new System.Windows.Forms.Label();
            this.pb_E5082_ch2_CompareFlag = new System.Windows.Forms.PictureBox();
            this.label89 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.pb_E5082_ch1_CompareDO = new System.Windows.Forms.PictureBox();
            this.label93 = new System.Windows.Forms.Label();
            this.pb_E5082_ch1_CompareTrigger = new System.Windows.Forms.Button();
            this.pb_E5082_ch2_CompareDO = new System.Windows.Forms.PictureBox();
            this.label94 = new System.Windows.Forms.Label();
            this.pb_E5082_ch2_CompareTrigger = new System.Windows.Forms.Button();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.TabModule_AOH = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.bt_AOH_CaliSpanPos = new System.Windows.Forms.Button();
            this.bt_AOH_CaliZero = new System.Windows.Forms.Button();
            this.bt_AOH_CaliSpanNeg = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel_AOH_SetValue = new System.Windows.Forms.Panel();
            this.bt_AOH_ApplyStartup = new System.Windows.Forms.Button();
            this.bt_AOH_ApplyOutput = new System.Windows.Forms.Button();
            this.tb_AOH_CurrentValue = new System.Windows.Forms.TextBox();
            this.tb_AOH_Value = new System.Windows.Forms.TextBox();
            this.label99 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.lb_trackbarAOHMax = new System.Windows.Forms.Label();
            this.lb_trackbarAOHMin = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.trackBarAOH = new System.Windows.Forms.TrackBar();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.bt_AOH_Load = new System.Windows.Forms.Button();
            this.bt_AOH_Save = new System.Windows.Forms.Button();
            this.cb_AOH_AllfollowCH0 = new System.Windows.Forms.CheckBox();
            this.bt_AOH_ApplyChannel = new System.Windows.Forms.Button();
            this.lvModule_AOH = new System.Windows.Forms.ListView();
            this.tb_AOH_StartupValue = new System.Windows.Forms.TextBox();
            this.label103 = new System.Windows.Forms.Label();
            this.tb_AOH_CurrentValue1 = new System.Windows.Forms.TextBox();
            this.label104 = new System.Windows.Forms.Label();
            this.cb_AOH_OutputRange = new System.Windows.Forms.ComboBox();
            this.label105 = new System.Windows.Forms.Label();
            this.cb_AOH_ChannelIndex = new System.Windows.Forms.ComboBox();
            this.label106 = new System.Windows.Forms.Label();
            this.bt_AOH_ApplyFSV = new System.Windows.Forms.Button();
            this.bt_AOH_CaliDefault = new System.Windows.Forms.Button();
            this.TabModule.SuspendLayout();
            this.TabModule_DI16.SuspendLayout();
            this.TabModule_DO16.SuspendLayout();
            this.TabModule_AI.SuspendLayout();
            this.TabModule_AO.SuspendLayout();
            this.panel15.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel16.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel_AO_SetValue.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel20.SuspendLayout();
            this.gb_AI_Cali.SuspendLayout();
            this.TabModule_DO32.SuspendLayout();
            this.panel1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.TabModule_DI32.SuspendLayout();
            this.panel2.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.TabModule_DO8.SuspendLayout();
            this.panel3.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.gb_DI16_Filter.SuspendLayout();
            this.gb_DI32_Filter.SuspendLayout();
            this.TabModule_AIPUH.SuspendLayout();
            this.panel4.SuspendLayout();
            this.gb_AIPUH_Cali.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tc_AI.SuspendLayout();
            this.tp_AI_Mask.SuspendLayout();
            this.tp_AI_Value.SuspendLayout();
            this.gb_DI16_Config.SuspendLayout();
            this.gb_DI32_Config.SuspendLayout();
            this.gb_DO8_Config.SuspendLayout();
            this.gb_DO16_Config.SuspendLayout();
            this.gb_DO32_Config.SuspendLayout();
            this.gb_AI_Config.SuspendLayout();
            this.gb_AO_Config.SuspendLayout();
            this.gb_AIPUH_Config.SuspendLayout();
            this.gb_AO_Cali.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.TabModule_E5082.SuspendLayout();
            this.tc_E5082.SuspendLayout();
            this.tp_E5082_ch1.SuspendLayout();
            this.tp_E5082_ch2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.gb_E5082_ch1.SuspendLayout();
            this.gb_E5082_ch2.SuspendLayout();
            this.gb_E5082_ch1_DIO.SuspendLayout();
            this.gb_E5082_ch2_DIO.SuspendLayout();
            this.gb_E5082_ch1_Overflow.SuspendLayout();
            this.gb_E5082_ch1_Compare.SuspendLayout();
            this.gb_E5082_ch1_CompareOutput.SuspendLayout();
            this.gb_E5082_ch1_CompareMode.SuspendLayout();
            this.gb_E5082_ch1_Latch.SuspendLayout();
            this.gb_E5082_ch2_Overflow.SuspendLayout();
            this.gb_E5082_ch2_Compare.SuspendLayout();
            this.gb_E5082_ch2_CompareOutput.SuspendLayout();
            this.gb_E5082_ch2_CompareMode.SuspendLayout();
            this.gb_E5082_ch2_Latch.SuspendLayout();
            this.gb_E5082_ch1_Initial.SuspendLayout();
            this.gb_E5082_ch2_Initial.SuspendLayout();
            this.gb_AIPUH_EnableChannel.SuspendLayout();
            this.TabModule_AOH.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel_AOH_SetValue.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabModule
            // 
            this.TabModule.Controls.Add(this.TabModule_DI16);
            this.TabModule.Controls.Add(this.TabModule_DI32);
            this.TabModule.Controls.Add(this.TabModule_DO8);
            this.TabModule.Controls.Add(this.TabModule_DO16);
            this.TabModule.Controls.Add(this.TabModule_DO32);
            this.TabModule.Controls.Add(this.TabModule_AI);
            this.TabModule.Controls.Add(this.TabModule_AIPUH);
            this.TabModule.Controls.Add(this.TabModule_AO);
            this.TabModule.Controls.Add(this.TabModule_AOH);
            this.TabModule.Controls.Add(this.TabModule_E5082);
            this.TabModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabModule.Name = "TabModule";
            this.TabModule.SelectedIndex = 0;
            this.TabModule.Size = new System.Drawing.Size(660, 530);
            this.TabModule.TabIndex = 0;
            this.TabModule.SelectedIndexChanged += new System.EventHandler(this.TabModule_SelectedIndexChanged);
            this.TabModule.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ECATUCTabModule_KeyDown);
            // 
            // TabModule_DI16
            // 
            this.TabModule_DI16.AutoScroll = true;
            this.TabModule_DI16.BackColor = System.Drawing.SystemColors.Control;
            this.TabModule_DI16.Controls.Add(this.panel15);
            this.TabModule_DI16.Location = new System.Drawing.Point(4, 22);
            this.TabModule_DI16.Name = "TabModule_DI16";
            this.TabModule_DI16.Size = new System.Drawing.Size(652, 504);
            this.TabModule_DI16.TabIndex = 0;
            this.TabModule_DI16.Text = "DI 16 ch";
            this.TabModule_DI16.UseVisualStyleBackColor = true;
            // 
            // TabModule_DO16
            // 
            this.TabModule_DO16.AutoScroll = true;
            this.TabModule_DO16.BackColor = System.Drawing.SystemColors.Control;
            this.TabModule_DO16.Controls.Add(this.panel16);
            this.TabModule_DO16.Location = new System.Drawing.Point(4, 22);
            this.TabModule_DO16.Name = "TabModule_DO16";
            this.TabModule_DO16.Size = new System.Drawing.Size(652, 504);
            this.TabModule_DO16.TabIndex = 3;
            this.TabModule_DO16.Text = "DO 16 ch";
            this.TabModule_DO16.UseVisualStyleBackColor = true;
            // 
            // TabModule_AI
            // 
            this.TabModule_AI.AutoScroll = true;
            this.TabModule_AI.BackColor = System.Drawing.SystemColors.Control;
            this.TabModule_AI.Controls.Add(this.panel19);
            this.TabModule_AI.Controls.Add(this.tc_AI);
            this.TabModule_AI.Controls.Add(this.panel20);
            this.TabModule_AI.Controls.Add(this.gb_AI_Config);
            this.TabModule_AI.Location = new System.Drawing.Point(4, 22);
            this.TabModule_AI.Name = "TabModule_AI";
            this.TabModule_AI.Size = new System.Drawing.Size(652, 504);
            this.TabModule_AI.TabIndex = 5;
            this.TabModule_AI.Text = "AI";
            this.TabModule_AI.UseVisualStyleBackColor = true;
            // 
            // TabModule_AO
            // 
            this.TabModule_AO.AutoScroll = true;
            this.TabModule_AO.BackColor = System.Drawing.SystemColors.Control;
            this.TabModule_AO.Controls.Add(this.label31);
            this.TabModule_AO.Controls.Add(this.cb_AO_ChannelIndex);
            this.TabModule_AO.Controls.Add(this.cb_AO_AllfollowCH0);
            this.TabModule_AO.Controls.Add(this.label33);
            this.TabModule_AO.Controls.Add(this.cb_AO_OutputRange);
            this.TabModule_AO.Controls.Add(this.bt_AO_ApplyChannel);
            this.TabModule_AO.Controls.Add(this.lvModule_AO);
            this.TabModule_AO.Controls.Add(this.label45);
            this.TabModule_AO.Controls.Add(this.tb_AO_CurrentValue1);
            this.TabModule_AO.Controls.Add(this.label47);
            this.TabModule_AO.Controls.Add(this.tb_AO_StartupValue);
            this.TabModule_AO.Controls.Add(this.groupBox13);
            this.TabModule_AO.Controls.Add(this.gb_AO_Cali);
            this.TabModule_AO.Controls.Add(this.gb_AO_Config);
            this.TabModule_AO.Location = new System.Drawing.Point(4, 22);
            this.TabModule_AO.Name = "TabModule_AO";
            this.TabModule_AO.Size = new System.Drawing.Size(652, 504);
            this.TabModule_AO.TabIndex = 7;
            this.TabModule_AO.Text = "AO";
            this.TabModule_AO.UseVisualStyleBackColor = true;
            // 
            // panel15
            // 
            this.panel15.AutoScroll = true;
            this.panel15.Controls.Add(this.splitContainer1);
            this.panel15.Controls.Add(this.label10);
            this.panel15.Controls.Add(this.label11);
            this.panel15.Controls.Add(this.label12);
            this.panel15.Controls.Add(this.label26);
            this.panel15.Controls.Add(this.tb_DI16_RawData);
            this.panel15.Controls.Add(this.bt_DI16_ApplyInvert);
            this.panel15.Controls.Add(this.bt_DI16_ApplyFSV);
            this.panel15.Controls.Add(this.gb_DI16_Filter);
            this.panel15.Controls.Add(this.gb_DI16_Config);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel15.Name = "panel15";
            this.panel15.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(8, 8);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(460, 280);
            this.splitContainer1.SplitterDistance = 228;
            this.splitContainer1.TabIndex = 0;
            // 
            // panel16
            // 
            this.panel16.AutoScroll = true;
            this.panel16.Controls.Add(this.splitContainer2);
            this.panel16.Controls.Add(this.label7);
            this.panel16.Controls.Add(this.label8);
            this.panel16.Controls.Add(this.label9);
            this.panel16.Controls.Add(this.label29);
            this.panel16.Controls.Add(this.tb_DO16_RawData);
            this.panel16.Controls.Add(this.bt_DO16_HexSend);
            this.panel16.Controls.Add(this.bt_DO16_ApplyFSV);
            this.panel16.Controls.Add(this.bt_DO16_ApplyInvert);
            this.panel16.Controls.Add(this.gb_DO16_Config);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Name = "panel16";
            this.panel16.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(8, 8);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Size = new System.Drawing.Size(460, 280);
            this.splitContainer2.SplitterDistance = 228;
            this.splitContainer2.TabIndex = 0;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.bt_AO_CaliSpanNeg);
            this.panel18.Controls.Add(this.bt_AO_CaliSpanPos);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel18.Name = "panel18";
            this.panel18.TabIndex = 0;
            // 
            // bt_AO_CaliSpanPos
            // 
            this.bt_AO_CaliSpanPos.Enabled = false;
            this.bt_AO_CaliSpanPos.Location = new System.Drawing.Point(5, 40);
            this.bt_AO_CaliSpanPos.Name = "bt_AO_CaliSpanPos";
            this.bt_AO_CaliSpanPos.Size = new System.Drawing.Size(155, 25);
            this.bt_AO_CaliSpanPos.TabIndex = 1;
            this.bt_AO_CaliSpanPos.Text = "Trim for 20 mA";
            this.bt_AO_CaliSpanPos.UseVisualStyleBackColor = true;
            this.bt_AO_CaliSpanPos.Click += new System.EventHandler(this.bt_AO_CaliSpanPos_Click);
            // 
            // bt_AO_CaliSpanNeg
            // 
            this.bt_AO_CaliSpanNeg.Enabled = false;
            this.bt_AO_CaliSpanNeg.Location = new System.Drawing.Point(5, 5);
            this.bt_AO_CaliSpanNeg.Name = "bt_AO_CaliSpanNeg";
            this.bt_AO_CaliSpanNeg.Size = new System.Drawing.Size(155, 25);
            this.bt_AO_CaliSpanNeg.TabIndex = 0;
            this.bt_AO_CaliSpanNeg.Text = "Trim for 4 mA";
            this.bt_AO_CaliSpanNeg.UseVisualStyleBackColor = true;
            this.bt_AO_CaliSpanNeg.Click += new System.EventHandler(this.bt_AO_CaliSpanNeg_Click);
            // 
            // panel_AO_SetValue
            // 
            this.panel_AO_SetValue.Controls.Add(this.label50);
            this.panel_AO_SetValue.Controls.Add(this.tb_AO_CurrentValue);
            this.panel_AO_SetValue.Controls.Add(this.label51);
            this.panel_AO_SetValue.Controls.Add(this.tb_AO_Value);
            this.panel_AO_SetValue.Controls.Add(this.trackBarAO);
            this.panel_AO_SetValue.Controls.Add(this.lb_trackbarAOMin);
            this.panel_AO_SetValue.Controls.Add(this.lb_trackbarAOMax);
            this.panel_AO_SetValue.Controls.Add(this.textBox3);
            this.panel_AO_SetValue.Controls.Add(this.bt_AO_ApplyOutput);
            this.panel_AO_SetValue.Controls.Add(this.bt_AO_ApplyStartup);
            this.panel_AO_SetValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_AO_SetValue.Name = "panel_AO_SetValue";
            this.panel_AO_SetValue.TabIndex = 0;
            // 
            // bt_AO_ApplyStartup
            // 
            this.bt_AO_ApplyStartup.Enabled = false;
            this.bt_AO_ApplyStartup.Location = new System.Drawing.Point(126, 106);
            this.bt_AO_ApplyStartup.Name = "bt_AO_ApplyStartup";
            this.bt_AO_ApplyStartup.Size = new System.Drawing.Size(110, 25);
            this.bt_AO_ApplyStartup.TabIndex = 9;
            this.bt_AO_ApplyStartup.Text = "Apply startup";
            this.bt_AO_ApplyStartup.UseVisualStyleBackColor = true;
            // 
            // bt_AO_ApplyOutput
            // 
            this.bt_AO_ApplyOutput.Location = new System.Drawing.Point(8, 106);
            this.bt_AO_ApplyOutput.Name = "bt_AO_ApplyOutput";
            this.bt_AO_ApplyOutput.Size = new System.Drawing.Size(110, 25);
            this.bt_AO_ApplyOutput.TabIndex = 8;
            this.bt_AO_ApplyOutput.Text = "Apply output";
            this.bt_AO_ApplyOutput.UseVisualStyleBackColor = true;
            this.bt_AO_ApplyOutput.Click += new System.EventHandler(this.bt_AO_ApplyOutput_Click);
            // 
            // tb_AO_CurrentValue
            // 
            this.tb_AO_CurrentValue.Location = new System.Drawing.Point(80, 7);
            this.tb_AO_CurrentValue.Name = "tb_AO_CurrentValue";
            this.tb_AO_CurrentValue.ReadOnly = true;
            this.tb_AO_CurrentValue.Size = new System.Drawing.Size(100, 21);
            this.tb_AO_CurrentValue.TabIndex = 1;
            // 
            // tb_AO_Value
            // 
            this.tb_AO_Value.Location = new System.Drawing.Point(260, 7);
            this.tb_AO_Value.Name = "tb_AO_Value";
            this.tb_AO_Value.Size = new System.Drawing.Size(100, 21);
            this.tb_AO_Value.TabIndex = 3;
            this.tb_AO_Value.Text = "0.000";
            this.tb_AO_Value.TextChanged += new System.EventHandler(this.tb_AO_Value_TextChanged);
            this.tb_AO_Value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Float_KeyPress);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(190, 10);
            this.label51.Name = "label51";
            this.label51.TabIndex = 2;
            this.label51.Text = "Set value:";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(8, 10);
            this.label50.Name = "label50";
            this.label50.TabIndex = 0;
            this.label50.Text = "Current:";
            // 
            // lb_trackbarAOMax
            // 
            this.lb_trackbarAOMax.AutoSize = true;
            this.lb_trackbarAOMax.Location = new System.Drawing.Point(310, 80);
            this.lb_trackbarAOMax.Name = "lb_trackbarAOMax";
            this.lb_trackbarAOMax.TabIndex = 6;
            this.lb_trackbarAOMax.Text = "20 mA";
            // 
            // lb_trackbarAOMin
            // 
            this.lb_trackbarAOMin.AutoSize = true;
            this.lb_trackbarAOMin.Location = new System.Drawing.Point(8, 80);
            this.lb_trackbarAOMin.Name = "lb_trackbarAOMin";
            this.lb_trackbarAOMin.TabIndex = 5;
            this.lb_trackbarAOMin.Text = "0 mA";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(8, 98);
            this.textBox3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(352, 2);
            this.textBox3.TabIndex = 7;
            this.textBox3.TabStop = false;
            // 
            // trackBarAO
            // 
            this.trackBarAO.Location = new System.Drawing.Point(8, 35);
            this.trackBarAO.LargeChange = 1000;
            this.trackBarAO.Maximum = 20000;
            this.trackBarAO.Name = "trackBarAO";
            this.trackBarAO.Size = new System.Drawing.Size(352, 45);
            this.trackBarAO.TabIndex = 4;
            this.trackBarAO.TickFrequency = 1000;
            this.trackBarAO.Scroll += new System.EventHandler(this.trackBarAO_Scroll);
            // 
            // tb_AO_StartupValue
            // 
            this.tb_AO_StartupValue.Location = new System.Drawing.Point(300, 207);
            this.tb_AO_StartupValue.Name = "tb_AO_StartupValue";
            this.tb_AO_StartupValue.ReadOnly = true;
            this.tb_AO_StartupValue.Size = new System.Drawing.Size(88, 21);
            this.tb_AO_StartupValue.TabIndex = 10;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(210, 210);
            this.label47.Name = "label47";
            this.label47.TabIndex = 9;
            this.label47.Text = "Startup value:";
            // 
            // tb_AO_CurrentValue1
            // 
            this.tb_AO_CurrentValue1.Location = new System.Drawing.Point(100, 207);
            this.tb_AO_CurrentValue1.Name = "tb_AO_CurrentValue1";
            this.tb_AO_CurrentValue1.ReadOnly = true;
            this.tb_AO_CurrentValue1.Size = new System.Drawing.Size(100, 21);
            this.tb_AO_CurrentValue1.TabIndex = 8;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(8, 210);
            this.label45.Name = "label45";
            this.label45.TabIndex = 7;
            this.label45.Text = "Current value:";
            // 
            // cb_AO_OutputRange
            // 
            this.cb_AO_OutputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_AO_OutputRange.Items.AddRange(new object[] {
            "0~20 mA",
            "4~20 mA",
            "0~10 V"});
            this.cb_AO_OutputRange.Location = new System.Drawing.Point(100, 38);
            this.cb_AO_OutputRange.Name = "cb_AO_OutputRange";
            this.cb_AO_OutputRange.Size = new System.Drawing.Size(110, 20);
            this.cb_AO_OutputRange.TabIndex = 4;
            this.cb_AO_OutputRange.SelectedIndexChanged += new System.EventHandler(this.cb_AO_OutputRange_SelectedIndexChanged);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(8, 42);
            this.label33.Name = "label33";
            this.label33.TabIndex = 3;
            this.label33.Text = "Output range:";
            // 
            // cb_AO_ChannelIndex
            // 
            this.cb_AO_ChannelIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_AO_ChannelIndex.Location = new System.Drawing.Point(100, 8);
            this.cb_AO_ChannelIndex.Name = "cb_AO_ChannelIndex";
            this.cb_AO_ChannelIndex.Size = new System.Drawing.Size(70, 20);
            this.cb_AO_ChannelIndex.TabIndex = 1;
            this.cb_AO_ChannelIndex.SelectedIndexChanged += new System.EventHandler(this.cb_AO_ChannelIndex_SelectedIndexChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(8, 12);
            this.label31.Name = "label31";
            this.label31.TabIndex = 0;
            this.label31.Text = "Channel:";
            // 
            // panel19
            // 
            this.panel19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel19.Controls.Add(this.label48);
            this.panel19.Controls.Add(this.cb_AI_InputRange);
            this.panel19.Controls.Add(this.label49);
            this.panel19.Controls.Add(this.cb_AI_IntegrationTime);
            this.panel19.Controls.Add(this.bt_AI_Apply);
            this.panel19.Location = new System.Drawing.Point(8, 8);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(572, 70);
            this.panel19.TabIndex = 0;
            // 
            // bt_AI_Apply
            // 
            this.bt_AI_Apply.Location = new System.Drawing.Point(290, 22);
            this.bt_AI_Apply.Name = "bt_AI_Apply";
            this.bt_AI_Apply.Size = new System.Drawing.Size(90, 25);
            this.bt_AI_Apply.TabIndex = 4;
            this.bt_AI_Apply.Text = "Apply";
            this.bt_AI_Apply.UseVisualStyleBackColor = true;
            this.bt_AI_Apply.Click += new System.EventHandler(this.bt_AI_Apply_Click);
            // 
            // cb_AI_InputRange
            // 
            this.cb_AI_InputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_AI_InputRange.Items.AddRange(new object[] {
            "+/- 10 V",
            "+/- 5 V",
            "+/- 1 V",
            "+/- 500 mV",
            "+/- 150 mV",
            "+/- 20 mA",
            "4~20 mA"});
            this.cb_AI_InputRange.Location = new System.Drawing.Point(120, 8);
            this.cb_AI_InputRange.Name = "cb_AI_InputRange";
            this.cb_AI_InputRange.Size = new System.Drawing.Size(150, 20);
            this.cb_AI_InputRange.TabIndex = 1;
            // 
            // cb_AI_IntegrationTime
            // 
            this.cb_AI_IntegrationTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_AI_IntegrationTime.Items.AddRange(new object[] {
            "60Hz",
            "50Hz"});
            this.cb_AI_IntegrationTime.Location = new System.Drawing.Point(120, 38);
            this.cb_AI_IntegrationTime.Name = "cb_AI_IntegrationTime";
            this.cb_AI_IntegrationTime.Size = new System.Drawing.Size(150, 20);
            this.cb_AI_IntegrationTime.TabIndex = 3;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(10, 12);
            this.label48.Name = "label48";
            this.label48.TabIndex = 0;
            this.label48.Text = "Input range:";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(10, 42);
            this.label49.Name = "label49";
            this.label49.TabIndex = 2;
            this.label49.Text = "Integration time:";
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.gb_AI_Cali);
            this.panel20.Location = new System.Drawing.Point(456, 86);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(124, 110);
            this.panel20.TabIndex = 2;
            // 
            // gb_AI_Cali
            // 
            this.gb_AI_Cali.Controls.Add(this.bt_AI_CaliZero);
            this.gb_AI_Cali.Controls.Add(this.bt_AI_CaliSpan);
            this.gb_AI_Cali.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_AI_Cali.Name = "gb_AI_Cali";
            this.gb_AI_Cali.TabIndex = 0;
            this.gb_AI_Cali.Text = "Calibration";
            // 
            // bt_AI_CaliSpan
            // 
            this.bt_AI_CaliSpan.Location = new System.Drawing.Point(8, 62);
            this.bt_AI_CaliSpan.Name = "bt_AI_CaliSpan";
            this.bt_AI_CaliSpan.Size = new System.Drawing.Size(108, 25);
            this.bt_AI_CaliSpan.TabIndex = 1;
            this.bt_AI_CaliSpan.Text = "Span calibration";
            this.bt_AI_CaliSpan.UseVisualStyleBackColor = true;
            this.bt_AI_CaliSpan.Click += new System.EventHandler(this.bt_AI_CaliSpan_Click);
            // 
            // bt_AI_CaliZero
            // 
            this.bt_AI_CaliZero.Location = new System.Drawing.Point(8, 25);
            this.bt_AI_CaliZero.Name = "bt_AI_CaliZero";
            this.bt_AI_CaliZero.Size = new System.Drawing.Size(108, 25);
            this.bt_AI_CaliZero.TabIndex = 0;
            this.bt_AI_CaliZero.Text = "Zero calibration";
            this.bt_AI_CaliZero.UseVisualStyleBackColor = true;
            this.bt_AI_CaliZero.Click += new System.EventHandler(this.bt_AI_CaliZero_Click);
            // 
            // TabModule_DO32
            // 
            this.TabModule_DO32.AutoScroll = true;
            this.TabModule_DO32.BackColor = System.Drawing.SystemColors.Control;
            this.TabModule_DO32.Controls.Add(this.panel1);
            this.TabModule_DO32.Location = new System.Drawing.Point(4, 22);
            this.TabModule_DO32.Name = "TabModule_DO32";
            this.TabModule_DO32.Size = new System.Drawing.Size(652, 504);
            this.TabModule_DO32.TabIndex = 4;
            this.TabModule_DO32.Text = "DO 32 ch";
            this.TabModule_DO32.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.splitContainer3);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.tb_DO32_RawData);
            this.panel1.Controls.Add(this.bt_DO328_HexSend);
            this.panel1.Controls.Add(this.bt_DO32_ApplyFSV);
            this.panel1.Controls.Add(this.bt_DO32_ApplyInvert);
            this.panel1.Controls.Add(this.gb_DO32_Config);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(8, 8);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Size = new System.Drawing.Size(540, 280);
            this.splitContainer3.SplitterDistance = 268;
            this.splitContainer3.TabIndex = 0;
            // 
            // TabModule_DI32
            // 
            this.TabModule_DI32.AutoScroll = true;
            this.TabModule_DI32.BackColor = System.Drawing.SystemColors.Control;
            this.TabModule_DI32.Controls.Add(this.panel2);
            this.TabModule_DI32.Location = new System.Drawing.Point(4, 22);
            this.TabModule_DI32.Name = "TabModule_DI32";
            this.TabModule_DI32.Size = new System.Drawing.Size(652, 504);
            this.TabModule_DI32.TabIndex = 1;
            this.TabModule_DI32.Text = "DI 32 ch";
            this.TabModule_DI32.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.splitContainer4);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.label27);
            this.panel2.Controls.Add(this.tb_DI32_RawData);
            this.panel2.Controls.Add(this.bt_DI32_ApplyInvert);
            this.panel2.Controls.Add(this.bt_DI32_ApplyFSV);
            this.panel2.Controls.Add(this.gb_DI32_Filter);
            this.panel2.Controls.Add(this.gb_DI32_Config);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 0;
            // 
            // splitContainer4
            // 
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(8, 8);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Size = new System.Drawing.Size(540, 280);
            this.splitContainer4.SplitterDistance = 268;
            this.splitContainer4.TabIndex = 0;
            // 
            // lvModule_AO
            // 
            this.lvModule_AO.FullRowSelect = true;
            this.lvModule_AO.GridLines = true;
            this.lvModule_AO.HideSelection = false;
            this.lvModule_AO.Location = new System.Drawing.Point(8, 70);
            this.lvModule_AO.Name = "lvModule_AO";
            this.lvModule_AO.Size = new System.Drawing.Size(380, 130);
            this.lvModule_AO.TabIndex = 6;
            this.lvModule_AO.UseCompatibleStateImageBehavior = false;
            this.lvModule_AO.View = System.Windows.Forms.View.Details;
            // 
            // TabModule_DO8
            // 
            this.TabModule_DO8.AutoScroll = true;
            this.TabModule_DO8.BackColor = System.Drawing.SystemColors.Control;
            this.TabModule_DO8.Controls.Add(this.panel3);
            this.TabModule_DO8.Location = new System.Drawing.Point(4, 22);
            this.TabModule_DO8.Name = "TabModule_DO8";
            this.TabModule_DO8.Size = new System.Drawing.Size(652, 504);
            this.TabModule_DO8.TabIndex = 2;
            this.TabModule_DO8.Text = "DO 8 ch";
            this.TabModule_DO8.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.splitContainer5);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label28);
            this.panel3.Controls.Add(this.tb_DO8_RawData);
            this.panel3.Controls.Add(this.bt_DO8_HexSend);
            this.panel3.Controls.Add(this.bt_DO8_ApplyFSV);
            this.panel3.Controls.Add(this.bt_DO8_ApplyInvert);
            this.panel3.Controls.Add(this.gb_DO8_Config);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.panel3.TabIndex = 0;
            // 
            // splitContainer5
            // 
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(8, 8);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Size = new System.Drawing.Size(460, 280);
            this.splitContainer5.SplitterDistance = 228;
            this.splitContainer5.TabIndex = 0;
            // 
            // bt_DO8_ApplyInvert
            // 
            this.bt_DO8_ApplyInvert.Enabled = false;
            this.bt_DO8_ApplyInvert.Location = new System.Drawing.Point(371, 322);
            this.bt_DO8_ApplyInvert.Name = "bt_DO8_ApplyInvert";
            this.bt_DO8_ApplyInvert.Size = new System.Drawing.Size(105, 25);
            this.bt_DO8_ApplyInvert.TabIndex = 8;
            this.bt_DO8_ApplyInvert.Text = "Apply Invert";
            this.bt_DO8_ApplyInvert.UseVisualStyleBackColor = true;
            // 
            // bt_DO8_ApplyFSV
            // 
            this.bt_DO8_ApplyFSV.Location = new System.Drawing.Point(260, 322);
            this.bt_DO8_ApplyFSV.Name = "bt_DO8_ApplyFSV";
            this.bt_DO8_ApplyFSV.Size = new System.Drawing.Size(105, 25);
            this.bt_DO8_ApplyFSV.TabIndex = 7;
            this.bt_DO8_ApplyFSV.Text = "Apply FSV";
            this.bt_DO8_ApplyFSV.UseVisualStyleBackColor = true;
            this.bt_DO8_ApplyFSV.Click += new System.EventHandler(this.bt_DO_ApplyFSV_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 296);
            this.label4.Name = "label4";
            this.label4.TabIndex = 1;
            this.label4.Text = "DO n: click to switch the output";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 314);
            this.label5.Name = "label5";
            this.label5.TabIndex = 2;
            this.label5.Text = "FSV: fail-safe value of the output";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 332);
            this.label6.Name = "label6";
            this.label6.TabIndex = 3;
            this.label6.Text = "Invert: inputs only";
            // 
            // bt_DO16_ApplyInvert
            // 
            this.bt_DO16_ApplyInvert.Enabled = false;
            this.bt_DO16_ApplyInvert.Location = new System.Drawing.Point(371, 322);
            this.bt_DO16_ApplyInvert.Name = "bt_DO16_ApplyInvert";
            this.bt_DO16_ApplyInvert.Size = new System.Drawing.Size(105, 25);
            this.bt_DO16_ApplyInvert.TabIndex = 8;
            this.bt_DO16_ApplyInvert.Text = "Apply Invert";
            this.bt_DO16_ApplyInvert.UseVisualStyleBackColor = true;
            // 
            // bt_DO16_ApplyFSV
            // 
            this.bt_DO16_ApplyFSV.Location = new System.Drawing.Point(260, 322);
            this.bt_DO16_ApplyFSV.Name = "bt_DO16_ApplyFSV";
            this.bt_DO16_ApplyFSV.Size = new System.Drawing.Size(105, 25);
            this.bt_DO16_ApplyFSV.TabIndex = 7;
            this.bt_DO16_ApplyFSV.Text = "Apply FSV";
            this.bt_DO16_ApplyFSV.UseVisualStyleBackColor = true;
            this.bt_DO16_ApplyFSV.Click += new System.EventHandler(this.bt_DO_ApplyFSV_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 296);
            this.label7.Name = "label7";
            this.label7.TabIndex = 1;
            this.label7.Text = "DO n: click to switch the output";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 314);
            this.label8.Name = "label8";
            this.label8.TabIndex = 2;
            this.label8.Text = "FSV: fail-safe value of the output";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 332);
            this.label9.Name = "label9";
            this.label9.TabIndex = 3;
            this.label9.Text = "Invert: inputs only";
            // 
            // bt_DO32_ApplyInvert
            // 
            this.bt_DO32_ApplyInvert.Enabled = false;
            this.bt_DO32_ApplyInvert.Location = new System.Drawing.Point(371, 322);
            this.bt_DO32_ApplyInvert.Name = "bt_DO32_ApplyInvert";
            this.bt_DO32_ApplyInvert.Size = new System.Drawing.Size(105, 25);
            this.bt_DO32_ApplyInvert.TabIndex = 8;
            this.bt_DO32_ApplyInvert.Text = "Apply Invert";
            this.bt_DO32_ApplyInvert.UseVisualStyleBackColor = true;
            // 
            // bt_DO32_ApplyFSV
            // 
            this.bt_DO32_ApplyFSV.Location = new System.Drawing.Point(260, 322);
            this.bt_DO32_ApplyFSV.Name = "bt_DO32_ApplyFSV";
            this.bt_DO32_ApplyFSV.Size = new System.Drawing.Size(105, 25);
            this.bt_DO32_ApplyFSV.TabIndex = 7;
            this.bt_DO32_ApplyFSV.Text = "Apply FSV";
            this.bt_DO32_ApplyFSV.UseVisualStyleBackColor = true;
            this.bt_DO32_ApplyFSV.Click += new System.EventHandler(this.bt_DO_ApplyFSV_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 296);
            this.label3.Name = "label3";
            this.label3.TabIndex = 1;
            this.label3.Text = "DO n: click to switch the output";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 314);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "FSV: fail-safe value of the output";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 332);
            this.label1.Name = "label1";
            this.label1.TabIndex = 3;
            this.label1.Text = "Invert: inputs only";
            // 
            // bt_DI16_ApplyInvert
            // 
            this.bt_DI16_ApplyInvert.Location = new System.Drawing.Point(260, 322);
            this.bt_DI16_ApplyInvert.Name = "bt_DI16_ApplyInvert";
            this.bt_DI16_ApplyInvert.Size = new System.Drawing.Size(105, 25);
            this.bt_DI16_ApplyInvert.TabIndex = 6;
            this.bt_DI16_ApplyInvert.Text = "Apply Invert";
            this.bt_DI16_ApplyInvert.UseVisualStyleBackColor = true;
            this.bt_DI16_ApplyInvert.Click += new System.EventHandler(this.bt_DI_ApplyInvert_Click);
            // 
            // bt_DI16_ApplyFSV
            // 
            this.bt_DI16_ApplyFSV.Enabled = false;
            this.bt_DI16_ApplyFSV.Location = new System.Drawing.Point(371, 322);
            this.bt_DI16_ApplyFSV.Name = "bt_DI16_ApplyFSV";
            this.bt_DI16_ApplyFSV.Size = new System.Drawing.Size(105, 25);
            this.bt_DI16_ApplyFSV.TabIndex = 7;
            this.bt_DI16_ApplyFSV.Text = "Apply FSV";
            this.bt_DI16_ApplyFSV.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 296);
            this.label10.Name = "label10";
            this.label10.TabIndex = 1;
            this.label10.Text = "DI n: input state, yellow = on";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 314);
            this.label11.Name = "label11";
            this.label11.TabIndex = 2;
            this.label11.Text = "FSV: fail-safe value (outputs only)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 332);
            this.label12.Name = "label12";
            this.label12.TabIndex = 3;
            this.label12.Text = "Invert: the module inverts the input";
            // 
            // bt_DI32_ApplyInvert
            // 
            this.bt_DI32_ApplyInvert.Location = new System.Drawing.Point(260, 322);
            this.bt_DI32_ApplyInvert.Name = "bt_DI32_ApplyInvert";
            this.bt_DI32_ApplyInvert.Size = new System.Drawing.Size(105, 25);
            this.bt_DI32_ApplyInvert.TabIndex = 6;
            this.bt_DI32_ApplyInvert.Text = "Apply Invert";
            this.bt_DI32_ApplyInvert.UseVisualStyleBackColor = true;
            this.bt_DI32_ApplyInvert.Click += new System.EventHandler(this.bt_DI_ApplyInvert_Click);
            // 
            // bt_DI32_ApplyFSV
            // 
            this.bt_DI32_ApplyFSV.Enabled = false;
            this.bt_DI32_ApplyFSV.Location = new System.Drawing.Point(371, 322);
            this.bt_DI32_ApplyFSV.Name = "bt_DI32_ApplyFSV";
            this.bt_DI32_ApplyFSV.Size = new System.Drawing.Size(105, 25);
            this.bt_DI32_ApplyFSV.TabIndex = 7;
            this.bt_DI32_ApplyFSV.Text = "Apply FSV";
            this.bt_DI32_ApplyFSV.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 296);
            this.label13.Name = "label13";
            this.label13.TabIndex = 1;
            this.label13.Text = "DI n: input state, yellow = on";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 314);
            this.label14.Name = "label14";
            this.label14.TabIndex = 2;
            this.label14.Text = "FSV: fail-safe value (outputs only)";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 332);
            this.label15.Name = "label15";
            this.label15.TabIndex = 3;
            this.label15.Text = "Invert: the module inverts the input";
            // 
            // bt_AO_ApplyChannel
            // 
            this.bt_AO_ApplyChannel.Location = new System.Drawing.Point(220, 36);
            this.bt_AO_ApplyChannel.Name = "bt_AO_ApplyChannel";
            this.bt_AO_ApplyChannel.Size = new System.Drawing.Size(90, 25);
            this.bt_AO_ApplyChannel.TabIndex = 5;
            this.bt_AO_ApplyChannel.Text = "Apply range";
            this.bt_AO_ApplyChannel.UseVisualStyleBackColor = true;
            this.bt_AO_ApplyChannel.Click += new System.EventHandler(this.bt_AO_ApplyChannel_Click);
            // 
            // cb_AO_AllfollowCH0
            // 
            this.cb_AO_AllfollowCH0.AutoSize = true;
            this.cb_AO_AllfollowCH0.Location = new System.Drawing.Point(185, 10);
            this.cb_AO_AllfollowCH0.Name = "cb_AO_AllfollowCH0";
            this.cb_AO_AllfollowCH0.TabIndex = 2;
            this.cb_AO_AllfollowCH0.Text = "All channels follow CH0";
            this.cb_AO_AllfollowCH0.UseVisualStyleBackColor = true;
            this.cb_AO_AllfollowCH0.CheckedChanged += new System.EventHandler(this.cb_AO_AllfollowCH0_CheckedChanged);
            // 
            // gb_DI16_Filter
            // 
            this.gb_DI16_Filter.Controls.Add(this.label16);
            this.gb_DI16_Filter.Controls.Add(this.tb_DI16_DIFilterLow);
            this.gb_DI16_Filter.Controls.Add(this.label19);
            this.gb_DI16_Filter.Controls.Add(this.label17);
            this.gb_DI16_Filter.Controls.Add(this.tb_DI16_DIFilterHigh);
            this.gb_DI16_Filter.Controls.Add(this.label20);
            this.gb_DI16_Filter.Controls.Add(this.label18);
            this.gb_DI16_Filter.Controls.Add(this.bt_DI16_DIFilterApply);
            this.gb_DI16_Filter.Location = new System.Drawing.Point(8, 356);
            this.gb_DI16_Filter.Name = "gb_DI16_Filter";
            this.gb_DI16_Filter.Size = new System.Drawing.Size(330, 110);
            this.gb_DI16_Filter.TabIndex = 8;
            this.gb_DI16_Filter.Text = "Digital filter width";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 85);
            this.label18.Name = "label18";
            this.label18.TabIndex = 6;
            this.label18.Text = "One setting for all channels of the module";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 58);
            this.label17.Name = "label17";
            this.label17.TabIndex = 3;
            this.label17.Text = "High:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 28);
            this.label16.Name = "label16";
            this.label16.TabIndex = 0;
            this.label16.Text = "Low:";
            // 
            // tb_DI16_DIFilterHigh
            // 
            this.tb_DI16_DIFilterHigh.Location = new System.Drawing.Point(60, 55);
            this.tb_DI16_DIFilterHigh.Name = "tb_DI16_DIFilterHigh";
            this.tb_DI16_DIFilterHigh.Size = new System.Drawing.Size(80, 21);
            this.tb_DI16_DIFilterHigh.TabIndex = 4;
            this.tb_DI16_DIFilterHigh.Text = "0";
            this.tb_DI16_DIFilterHigh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Digit_KeyPress);
            // 
            // tb_DI16_DIFilterLow
            // 
            this.tb_DI16_DIFilterLow.Location = new System.Drawing.Point(60, 25);
            this.tb_DI16_DIFilterLow.Name = "tb_DI16_DIFilterLow";
            this.tb_DI16_DIFilterLow.Size = new System.Drawing.Size(80, 21);
            this.tb_DI16_DIFilterLow.TabIndex = 1;
            this.tb_DI16_DIFilterLow.Text = "0";
            this.tb_DI16_DIFilterLow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Digit_KeyPress);
            // 
            // bt_DI16_DIFilterApply
            // 
            this.bt_DI16_DIFilterApply.Location = new System.Drawing.Point(240, 25);
            this.bt_DI16_DIFilterApply.Name = "bt_DI16_DIFilterApply";
            this.bt_DI16_DIFilterApply.Size = new System.Drawing.Size(80, 25);
            this.bt_DI16_DIFilterApply.TabIndex = 7;
            this.bt_DI16_DIFilterApply.Text = "Apply";
            this.bt_DI16_DIFilterApply.UseVisualStyleBackColor = true;
            this.bt_DI16_DIFilterApply.Click += new System.EventHandler(this.bt_DI_DIFilterApply_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(148, 58);
            this.label20.Name = "label20";
            this.label20.TabIndex = 5;
            this.label20.Text = "0 ~ 65535";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(148, 28);
            this.label19.Name = "label19";
            this.label19.TabIndex = 2;
            this.label19.Text = "0 ~ 65535";
            // 
            // gb_DI32_Filter
            // 
            this.gb_DI32_Filter.Controls.Add(this.label21);
            this.gb_DI32_Filter.Controls.Add(this.tb_DI32_DIFilterLow);
            this.gb_DI32_Filter.Controls.Add(this.label24);
            this.gb_DI32_Filter.Controls.Add(this.label22);
            this.gb_DI32_Filter.Controls.Add(this.tb_DI32_DIFilterHigh);
            this.gb_DI32_Filter.Controls.Add(this.label25);
            this.gb_DI32_Filter.Controls.Add(this.label23);
            this.gb_DI32_Filter.Controls.Add(this.bt_DI32_DIFilterApply);
            this.gb_DI32_Filter.Location = new System.Drawing.Point(8, 356);
            this.gb_DI32_Filter.Name = "gb_DI32_Filter";
            this.gb_DI32_Filter.Size = new System.Drawing.Size(330, 110);
            this.gb_DI32_Filter.TabIndex = 8;
            this.gb_DI32_Filter.Text = "Digital filter width";
            // 
            // bt_DI32_DIFilterApply
            // 
            this.bt_DI32_DIFilterApply.Location = new System.Drawing.Point(240, 25);
            this.bt_DI32_DIFilterApply.Name = "bt_DI32_DIFilterApply";
            this.bt_DI32_DIFilterApply.Size = new System.Drawing.Size(80, 25);
            this.bt_DI32_DIFilterApply.TabIndex = 7;
            this.bt_DI32_DIFilterApply.Text = "Apply";
            this.bt_DI32_DIFilterApply.UseVisualStyleBackColor = true;
            this.bt_DI32_DIFilterApply.Click += new System.EventHandler(this.bt_DI_DIFilterApply_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 28);
            this.label21.Name = "label21";
            this.label21.TabIndex = 0;
            this.label21.Text = "Low:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 58);
            this.label22.Name = "label22";
            this.label22.TabIndex = 3;
            this.label22.Text = "High:";
            // 
            // tb_DI32_DIFilterHigh
            // 
            this.tb_DI32_DIFilterHigh.Location = new System.Drawing.Point(60, 55);
            this.tb_DI32_DIFilterHigh.Name = "tb_DI32_DIFilterHigh";
            this.tb_DI32_DIFilterHigh.Size = new System.Drawing.Size(80, 21);
            this.tb_DI32_DIFilterHigh.TabIndex = 4;
            this.tb_DI32_DIFilterHigh.Text = "0";
            this.tb_DI32_DIFilterHigh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Digit_KeyPress);
            // 
            // tb_DI32_DIFilterLow
            // 
            this.tb_DI32_DIFilterLow.Location = new System.Drawing.Point(60, 25);
            this.tb_DI32_DIFilterLow.Name = "tb_DI32_DIFilterLow";
            this.tb_DI32_DIFilterLow.Size = new System.Drawing.Size(80, 21);
            this.tb_DI32_DIFilterLow.TabIndex = 1;
            this.tb_DI32_DIFilterLow.Text = "0";
            this.tb_DI32_DIFilterLow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Digit_KeyPress);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 85);
            this.label23.Name = "label23";
            this.label23.TabIndex = 6;
            this.label23.Text = "One setting for all channels of the module";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(148, 28);
            this.label24.Name = "label24";
            this.label24.TabIndex = 2;
            this.label24.Text = "0 ~ 65535";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(148, 58);
            this.label25.Name = "label25";
            this.label25.TabIndex = 5;
            this.label25.Text = "0 ~ 65535";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(260, 296);
            this.label26.Name = "label26";
            this.label26.TabIndex = 4;
            this.label26.Text = "Raw data:";
            // 
            // tb_DI16_RawData
            // 
            this.tb_DI16_RawData.Location = new System.Drawing.Point(320, 293);
            this.tb_DI16_RawData.Name = "tb_DI16_RawData";
            this.tb_DI16_RawData.ReadOnly = true;
            this.tb_DI16_RawData.Size = new System.Drawing.Size(100, 21);
            this.tb_DI16_RawData.TabIndex = 5;
            this.tb_DI16_RawData.Text = "0x0000";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(260, 296);
            this.label27.Name = "label27";
            this.label27.TabIndex = 4;
            this.label27.Text = "Raw data:";
            // 
            // tb_DI32_RawData
            // 
            this.tb_DI32_RawData.Location = new System.Drawing.Point(320, 293);
            this.tb_DI32_RawData.Name = "tb_DI32_RawData";
            this.tb_DI32_RawData.ReadOnly = true;
            this.tb_DI32_RawData.Size = new System.Drawing.Size(110, 21);
            this.tb_DI32_RawData.TabIndex = 5;
            this.tb_DI32_RawData.Text = "0x00000000";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(260, 296);
            this.label28.Name = "label28";
            this.label28.TabIndex = 4;
            this.label28.Text = "Raw data:";
            // 
            // tb_DO8_RawData
            // 
            this.tb_DO8_RawData.Location = new System.Drawing.Point(320, 293);
            this.tb_DO8_RawData.Name = "tb_DO8_RawData";
            this.tb_DO8_RawData.Size = new System.Drawing.Size(100, 21);
            this.tb_DO8_RawData.TabIndex = 5;
            this.tb_DO8_RawData.Text = "0x00";
            this.tb_DO8_RawData.TextChanged += new System.EventHandler(this.tb_DO8_RawData_TextChanged);
            this.tb_DO8_RawData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_hex_KeyPress);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(260, 296);
            this.label29.Name = "label29";
            this.label29.TabIndex = 4;
            this.label29.Text = "Raw data:";
            // 
            // tb_DO16_RawData
            // 
            this.tb_DO16_RawData.Location = new System.Drawing.Point(320, 293);
            this.tb_DO16_RawData.Name = "tb_DO16_RawData";
            this.tb_DO16_RawData.Size = new System.Drawing.Size(100, 21);
            this.tb_DO16_RawData.TabIndex = 5;
            this.tb_DO16_RawData.Text = "0x0000";
            this.tb_DO16_RawData.TextChanged += new System.EventHandler(this.tb_DO16_RawData_TextChanged);
            this.tb_DO16_RawData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_hex_KeyPress);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(260, 296);
            this.label30.Name = "label30";
            this.label30.TabIndex = 4;
            this.label30.Text = "Raw data:";
            // 
            // tb_DO32_RawData
            // 
            this.tb_DO32_RawData.Location = new System.Drawing.Point(320, 293);
            this.tb_DO32_RawData.Name = "tb_DO32_RawData";
            this.tb_DO32_RawData.Size = new System.Drawing.Size(110, 21);
            this.tb_DO32_RawData.TabIndex = 5;
            this.tb_DO32_RawData.Text = "0x00000000";
            this.tb_DO32_RawData.TextChanged += new System.EventHandler(this.tb_DO32_RawData_TextChanged);
            this.tb_DO32_RawData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_hex_KeyPress);
            // 
            // TabModule_AIPUH
            // 
            this.TabModule_AIPUH.AutoScroll = true;
            this.TabModule_AIPUH.BackColor = System.Drawing.SystemColors.Control;
            this.TabModule_AIPUH.Controls.Add(this.panel5);
            this.TabModule_AIPUH.Controls.Add(this.lvModule_AIPUH);
            this.TabModule_AIPUH.Controls.Add(this.gb_AIPUH_EnableChannel);
            this.TabModule_AIPUH.Controls.Add(this.panel4);
            this.TabModule_AIPUH.Controls.Add(this.gb_AIPUH_Config);
            this.TabModule_AIPUH.Location = new System.Drawing.Point(4, 22);
            this.TabModule_AIPUH.Name = "TabModule_AIPUH";
            this.TabModule_AIPUH.Size = new System.Drawing.Size(652, 504);
            this.TabModule_AIPUH.TabIndex = 6;
            this.TabModule_AIPUH.Text = "AI (universal)";
            this.TabModule_AIPUH.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.gb_AIPUH_Cali);
            this.panel4.Location = new System.Drawing.Point(456, 212);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(124, 100);
            this.panel4.TabIndex = 3;
            // 
            // gb_AIPUH_Cali
            // 
            this.gb_AIPUH_Cali.Controls.Add(this.bt_AIPUH_CaliZero);
            this.gb_AIPUH_Cali.Controls.Add(this.bt_AIPUH_CaliSpan);
            this.gb_AIPUH_Cali.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_AIPUH_Cali.Name = "gb_AIPUH_Cali";
            this.gb_AIPUH_Cali.TabIndex = 0;
            this.gb_AIPUH_Cali.Text = "Calibration";
            // 
            // bt_AIPUH_CaliSpan
            // 
            this.bt_AIPUH_CaliSpan.Location = new System.Drawing.Point(8, 60);
            this.bt_AIPUH_CaliSpan.Name = "bt_AIPUH_CaliSpan";
            this.bt_AIPUH_CaliSpan.Size = new System.Drawing.Size(108, 25);
            this.bt_AIPUH_CaliSpan.TabIndex = 1;
            this.bt_AIPUH_CaliSpan.Text = "Span calibration";
            this.bt_AIPUH_CaliSpan.UseVisualStyleBackColor = true;
            this.bt_AIPUH_CaliSpan.Click += new System.EventHandler(this.bt_AIPUH_CaliSpan_Click);
            // 
            // bt_AIPUH_CaliZero
            // 
            this.bt_AIPUH_CaliZero.Location = new System.Drawing.Point(8, 25);
            this.bt_AIPUH_CaliZero.Name = "bt_AIPUH_CaliZero";
            this.bt_AIPUH_CaliZero.Size = new System.Drawing.Size(108, 25);
            this.bt_AIPUH_CaliZero.TabIndex = 0;
            this.bt_AIPUH_CaliZero.Text = "Zero calibration";
            this.bt_AIPUH_CaliZero.UseVisualStyleBackColor = true;
            this.bt_AIPUH_CaliZero.Click += new System.EventHandler(this.bt_AIPUH_CaliZero_Click);
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.label32);
            this.panel5.Controls.Add(this.cb_AIPUH_ChannelIndex);
            this.panel5.Controls.Add(this.cb_AIPUH_AllfollowCH0);
            this.panel5.Controls.Add(this.label34);
            this.panel5.Controls.Add(this.cb_AIPUH_InputRange);
            this.panel5.Controls.Add(this.bt_AIPUH_ApplyInputRange);
            this.panel5.Controls.Add(this.label35);
            this.panel5.Controls.Add(this.cb_AIP_DataFormat);
            this.panel5.Controls.Add(this.label36);
            this.panel5.Controls.Add(this.tb_AIP_IntegrationTime);
            this.panel5.Controls.Add(this.bt_AIP_ApplyDataFormat);
            this.panel5.Location = new System.Drawing.Point(8, 8);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(572, 100);
            this.panel5.TabIndex = 0;
            // 
            // cb_AIPUH_AllfollowCH0
            // 
            this.cb_AIPUH_AllfollowCH0.AutoSize = true;
            this.cb_AIPUH_AllfollowCH0.Location = new System.Drawing.Point(200, 10);
            this.cb_AIPUH_AllfollowCH0.Name = "cb_AIPUH_AllfollowCH0";
            this.cb_AIPUH_AllfollowCH0.TabIndex = 2;
            this.cb_AIPUH_AllfollowCH0.Text = "All channels follow CH0";
            this.cb_AIPUH_AllfollowCH0.UseVisualStyleBackColor = true;
            this.cb_AIPUH_AllfollowCH0.CheckedChanged += new System.EventHandler(this.cb_AIPUH_AllfollowCH0_CheckedChanged);
            // 
            // bt_AIPUH_ApplyInputRange
            // 
            this.bt_AIPUH_ApplyInputRange.Location = new System.Drawing.Point(280, 36);
            this.bt_AIPUH_ApplyInputRange.Name = "bt_AIPUH_ApplyInputRange";
            this.bt_AIPUH_ApplyInputRange.Size = new System.Drawing.Size(90, 25);
            this.bt_AIPUH_ApplyInputRange.TabIndex = 5;
            this.bt_AIPUH_ApplyInputRange.Text = "Apply";
            this.bt_AIPUH_ApplyInputRange.UseVisualStyleBackColor = true;
            this.bt_AIPUH_ApplyInputRange.Click += new System.EventHandler(this.bt_AIPUH_ApplyInputRange_Click);
            // 
            // cb_AIPUH_InputRange
            // 
            this.cb_AIPUH_InputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_AIPUH_InputRange.Location = new System.Drawing.Point(110, 38);
            this.cb_AIPUH_InputRange.Name = "cb_AIPUH_InputRange";
            this.cb_AIPUH_InputRange.Size = new System.Drawing.Size(150, 20);
            this.cb_AIPUH_InputRange.TabIndex = 4;
            // 
            // cb_AIPUH_ChannelIndex
            // 
            this.cb_AIPUH_ChannelIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_AIPUH_ChannelIndex.Location = new System.Drawing.Point(110, 8);
            this.cb_AIPUH_ChannelIndex.Name = "cb_AIPUH_ChannelIndex";
            this.cb_AIPUH_ChannelIndex.Size = new System.Drawing.Size(80, 20);
            this.cb_AIPUH_ChannelIndex.TabIndex = 1;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 12);
            this.label32.Name = "label32";
            this.label32.TabIndex = 0;
            this.label32.Text = "Channel:";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 42);
            this.label34.Name = "label34";
            this.label34.TabIndex = 3;
            this.label34.Text = "Input range:";
            // 
            // lvModule_AIPUH
            // 
            this.lvModule_AIPUH.FullRowSelect = true;
            this.lvModule_AIPUH.GridLines = true;
            this.lvModule_AIPUH.HideSelection = false;
            this.lvModule_AIPUH.Location = new System.Drawing.Point(8, 116);
            this.lvModule_AIPUH.Name = "lvModule_AIPUH";
            this.lvModule_AIPUH.Size = new System.Drawing.Size(440, 200);
            this.lvModule_AIPUH.TabIndex = 1;
            this.lvModule_AIPUH.UseCompatibleStateImageBehavior = false;
            this.lvModule_AIPUH.View = System.Windows.Forms.View.Details;
            // 
            // bt_AIP_ApplyDataFormat
            // 
            this.bt_AIP_ApplyDataFormat.Enabled = false;
            this.bt_AIP_ApplyDataFormat.Location = new System.Drawing.Point(460, 66);
            this.bt_AIP_ApplyDataFormat.Name = "bt_AIP_ApplyDataFormat";
            this.bt_AIP_ApplyDataFormat.Size = new System.Drawing.Size(90, 25);
            this.bt_AIP_ApplyDataFormat.TabIndex = 10;
            this.bt_AIP_ApplyDataFormat.Text = "Apply";
            this.bt_AIP_ApplyDataFormat.UseVisualStyleBackColor = true;
            // 
            // tb_AIP_IntegrationTime
            // 
            this.tb_AIP_IntegrationTime.Location = new System.Drawing.Point(390, 69);
            this.tb_AIP_IntegrationTime.Name = "tb_AIP_IntegrationTime";
            this.tb_AIP_IntegrationTime.Size = new System.Drawing.Size(60, 21);
            this.tb_AIP_IntegrationTime.TabIndex = 9;
            this.tb_AIP_IntegrationTime.Text = "0";
            this.tb_AIP_IntegrationTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Digit_KeyPress);
            // 
            // cb_AIP_DataFormat
            // 
            this.cb_AIP_DataFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_AIP_DataFormat.Items.AddRange(new object[] {
            "Engineering unit",
            "Two's complement"});
            this.cb_AIP_DataFormat.Location = new System.Drawing.Point(110, 68);
            this.cb_AIP_DataFormat.Name = "cb_AIP_DataFormat";
            this.cb_AIP_DataFormat.Size = new System.Drawing.Size(150, 20);
            this.cb_AIP_DataFormat.TabIndex = 7;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(10, 72);
            this.label35.Name = "label35";
            this.label35.TabIndex = 6;
            this.label35.Text = "Data format:";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(280, 72);
            this.label36.Name = "label36";
            this.label36.TabIndex = 8;
            this.label36.Text = "Integration time:";
            // 
            // lvModule_AI
            // 
            this.lvModule_AI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvModule_AI.FullRowSelect = true;
            this.lvModule_AI.GridLines = true;
            this.lvModule_AI.HideSelection = false;
            this.lvModule_AI.Name = "lvModule_AI";
            this.lvModule_AI.TabIndex = 0;
            this.lvModule_AI.UseCompatibleStateImageBehavior = false;
            this.lvModule_AI.View = System.Windows.Forms.View.Details;
            // 
            // tc_AI
            // 
            this.tc_AI.Controls.Add(this.tp_AI_Value);
            this.tc_AI.Controls.Add(this.tp_AI_Mask);
            this.tc_AI.Location = new System.Drawing.Point(8, 86);
            this.tc_AI.Name = "tc_AI";
            this.tc_AI.Size = new System.Drawing.Size(440, 220);
            this.tc_AI.TabIndex = 1;
            // 
            // tp_AI_Mask
            // 
            this.tp_AI_Mask.Controls.Add(this.bt_AI_Mask_Apply);
            this.tp_AI_Mask.Location = new System.Drawing.Point(4, 22);
            this.tp_AI_Mask.Name = "tp_AI_Mask";
            this.tp_AI_Mask.Size = new System.Drawing.Size(432, 194);
            this.tp_AI_Mask.TabIndex = 1;
            this.tp_AI_Mask.Text = "Mask";
            this.tp_AI_Mask.UseVisualStyleBackColor = true;
            // 
            // tp_AI_Value
            // 
            this.tp_AI_Value.Controls.Add(this.lvModule_AI);
            this.tp_AI_Value.Location = new System.Drawing.Point(4, 22);
            this.tp_AI_Value.Name = "tp_AI_Value";
            this.tp_AI_Value.Size = new System.Drawing.Size(432, 194);
            this.tp_AI_Value.TabIndex = 0;
            this.tp_AI_Value.Text = "Value";
            this.tp_AI_Value.UseVisualStyleBackColor = true;
            // 
            // bt_AI_Mask_Apply
            // 
            this.bt_AI_Mask_Apply.Location = new System.Drawing.Point(13, 130);
            this.bt_AI_Mask_Apply.Name = "bt_AI_Mask_Apply";
            this.bt_AI_Mask_Apply.Size = new System.Drawing.Size(100, 25);
            this.bt_AI_Mask_Apply.TabIndex = 0;
            this.bt_AI_Mask_Apply.Text = "Apply Mask";
            this.bt_AI_Mask_Apply.UseVisualStyleBackColor = true;
            this.bt_AI_Mask_Apply.Click += new System.EventHandler(this.bt_AI_Mask_Apply_Click);
            // 
            // gb_DI16_Config
            // 
            this.gb_DI16_Config.Controls.Add(this.bt_DI16_Save);
            this.gb_DI16_Config.Controls.Add(this.bt_DI16_Load);
            this.gb_DI16_Config.Location = new System.Drawing.Point(346, 356);
            this.gb_DI16_Config.Name = "gb_DI16_Config";
            this.gb_DI16_Config.Size = new System.Drawing.Size(130, 95);
            this.gb_DI16_Config.TabIndex = 9;
            this.gb_DI16_Config.Text = "Module config";
            // 
            // bt_DI16_Load
            // 
            this.bt_DI16_Load.Location = new System.Drawing.Point(15, 58);
            this.bt_DI16_Load.Name = "bt_DI16_Load";
            this.bt_DI16_Load.Size = new System.Drawing.Size(100, 25);
            this.bt_DI16_Load.TabIndex = 1;
            this.bt_DI16_Load.Text = "Load from file";
            this.bt_DI16_Load.UseVisualStyleBackColor = true;
            this.bt_DI16_Load.Click += new System.EventHandler(this.bt_Load_Click);
            // 
            // bt_DI16_Save
            // 
            this.bt_DI16_Save.Location = new System.Drawing.Point(15, 25);
            this.bt_DI16_Save.Name = "bt_DI16_Save";
            this.bt_DI16_Save.Size = new System.Drawing.Size(100, 25);
            this.bt_DI16_Save.TabIndex = 0;
            this.bt_DI16_Save.Text = "Save to file";
            this.bt_DI16_Save.UseVisualStyleBackColor = true;
            this.bt_DI16_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // gb_DI32_Config
            // 
            this.gb_DI32_Config.Controls.Add(this.bt_DI32_Save);
            this.gb_DI32_Config.Controls.Add(this.bt_DI32_Load);
            this.gb_DI32_Config.Location = new System.Drawing.Point(346, 356);
            this.gb_DI32_Config.Name = "gb_DI32_Config";
            this.gb_DI32_Config.Size = new System.Drawing.Size(130, 95);
            this.gb_DI32_Config.TabIndex = 9;
            this.gb_DI32_Config.Text = "Module config";
            // 
            // bt_DI32_Load
            // 
            this.bt_DI32_Load.Location = new System.Drawing.Point(15, 58);
            this.bt_DI32_Load.Name = "bt_DI32_Load";
            this.bt_DI32_Load.Size = new System.Drawing.Size(100, 25);
            this.bt_DI32_Load.TabIndex = 1;
            this.bt_DI32_Load.Text = "Load from file";
            this.bt_DI32_Load.UseVisualStyleBackColor = true;
            this.bt_DI32_Load.Click += new System.EventHandler(this.bt_Load_Click);
            // 
            // bt_DI32_Save
            // 
            this.bt_DI32_Save.Location = new System.Drawing.Point(15, 25);
            this.bt_DI32_Save.Name = "bt_DI32_Save";
            this.bt_DI32_Save.Size = new System.Drawing.Size(100, 25);
            this.bt_DI32_Save.TabIndex = 0;
            this.bt_DI32_Save.Text = "Save to file";
            this.bt_DI32_Save.UseVisualStyleBackColor = true;
            this.bt_DI32_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // gb_DO8_Config
            // 
            this.gb_DO8_Config.Controls.Add(this.bt_DO8_Save);
            this.gb_DO8_Config.Controls.Add(this.bt_DO8_Load);
            this.gb_DO8_Config.Location = new System.Drawing.Point(8, 356);
            this.gb_DO8_Config.Name = "gb_DO8_Config";
            this.gb_DO8_Config.Size = new System.Drawing.Size(130, 95);
            this.gb_DO8_Config.TabIndex = 9;
            this.gb_DO8_Config.Text = "Module config";
            // 
            // bt_DO8_Load
            // 
            this.bt_DO8_Load.Location = new System.Drawing.Point(15, 58);
            this.bt_DO8_Load.Name = "bt_DO8_Load";
            this.bt_DO8_Load.Size = new System.Drawing.Size(100, 25);
            this.bt_DO8_Load.TabIndex = 1;
            this.bt_DO8_Load.Text = "Load from file";
            this.bt_DO8_Load.UseVisualStyleBackColor = true;
            this.bt_DO8_Load.Click += new System.EventHandler(this.bt_Load_Click);
            // 
            // bt_DO8_Save
            // 
            this.bt_DO8_Save.Location = new System.Drawing.Point(15, 25);
            this.bt_DO8_Save.Name = "bt_DO8_Save";
            this.bt_DO8_Save.Size = new System.Drawing.Size(100, 25);
            this.bt_DO8_Save.TabIndex = 0;
            this.bt_DO8_Save.Text = "Save to file";
            this.bt_DO8_Save.UseVisualStyleBackColor = true;
            this.bt_DO8_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // gb_DO16_Config
            // 
            this.gb_DO16_Config.Controls.Add(this.bt_DO16_Save);
            this.gb_DO16_Config.Controls.Add(this.bt_DO16_Load);
            this.gb_DO16_Config.Location = new System.Drawing.Point(8, 356);
            this.gb_DO16_Config.Name = "gb_DO16_Config";
            this.gb_DO16_Config.Size = new System.Drawing.Size(130, 95);
            this.gb_DO16_Config.TabIndex = 9;
            this.gb_DO16_Config.Text = "Module config";
            // 
            // bt_DO16_Load
            // 
            this.bt_DO16_Load.Location = new System.Drawing.Point(15, 58);
            this.bt_DO16_Load.Name = "bt_DO16_Load";
            this.bt_DO16_Load.Size = new System.Drawing.Size(100, 25);
            this.bt_DO16_Load.TabIndex = 1;
            this.bt_DO16_Load.Text = "Load from file";
            this.bt_DO16_Load.UseVisualStyleBackColor = true;
            this.bt_DO16_Load.Click += new System.EventHandler(this.bt_Load_Click);
            // 
            // bt_DO16_Save
            // 
            this.bt_DO16_Save.Location = new System.Drawing.Point(15, 25);
            this.bt_DO16_Save.Name = "bt_DO16_Save";
            this.bt_DO16_Save.Size = new System.Drawing.Size(100, 25);
            this.bt_DO16_Save.TabIndex = 0;
            this.bt_DO16_Save.Text = "Save to file";
            this.bt_DO16_Save.UseVisualStyleBackColor = true;
            this.bt_DO16_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // gb_DO32_Config
            // 
            this.gb_DO32_Config.Controls.Add(this.bt_DO32_Save);
            this.gb_DO32_Config.Controls.Add(this.bt_DO32_Load);
            this.gb_DO32_Config.Location = new System.Drawing.Point(8, 356);
            this.gb_DO32_Config.Name = "gb_DO32_Config";
            this.gb_DO32_Config.Size = new System.Drawing.Size(130, 95);
            this.gb_DO32_Config.TabIndex = 9;
            this.gb_DO32_Config.Text = "Module config";
            // 
            // bt_DO32_Load
            // 
            this.bt_DO32_Load.Location = new System.Drawing.Point(15, 58);
            this.bt_DO32_Load.Name = "bt_DO32_Load";
            this.bt_DO32_Load.Size = new System.Drawing.Size(100, 25);
            this.bt_DO32_Load.TabIndex = 1;
            this.bt_DO32_Load.Text = "Load from file";
            this.bt_DO32_Load.UseVisualStyleBackColor = true;
            this.bt_DO32_Load.Click += new System.EventHandler(this.bt_Load_Click);
            // 
            // bt_DO32_Save
            // 
            this.bt_DO32_Save.Location = new System.Drawing.Point(15, 25);
            this.bt_DO32_Save.Name = "bt_DO32_Save";
            this.bt_DO32_Save.Size = new System.Drawing.Size(100, 25);
            this.bt_DO32_Save.TabIndex = 0;
            this.bt_DO32_Save.Text = "Save to file";
            this.bt_DO32_Save.UseVisualStyleBackColor = true;
            this.bt_DO32_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // gb_AI_Config
            // 
            this.gb_AI_Config.Controls.Add(this.bt_AI_Save);
            this.gb_AI_Config.Controls.Add(this.bt_AI_Load);
            this.gb_AI_Config.Location = new System.Drawing.Point(456, 206);
            this.gb_AI_Config.Name = "gb_AI_Config";
            this.gb_AI_Config.Size = new System.Drawing.Size(124, 95);
            this.gb_AI_Config.TabIndex = 3;
            this.gb_AI_Config.Text = "Module config";
            // 
            // bt_AI_Load
            // 
            this.bt_AI_Load.Location = new System.Drawing.Point(15, 58);
            this.bt_AI_Load.Name = "bt_AI_Load";
            this.bt_AI_Load.Size = new System.Drawing.Size(94, 25);
            this.bt_AI_Load.TabIndex = 1;
            this.bt_AI_Load.Text = "Load from file";
            this.bt_AI_Load.UseVisualStyleBackColor = true;
            this.bt_AI_Load.Click += new System.EventHandler(this.bt_Load_Click);
            // 
            // bt_AI_Save
            // 
            this.bt_AI_Save.Location = new System.Drawing.Point(15, 25);
            this.bt_AI_Save.Name = "bt_AI_Save";
            this.bt_AI_Save.Size = new System.Drawing.Size(94, 25);
            this.bt_AI_Save.TabIndex = 0;
            this.bt_AI_Save.Text = "Save to file";
            this.bt_AI_Save.UseVisualStyleBackColor = true;
            this.bt_AI_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // gb_AO_Config
            // 
            this.gb_AO_Config.Controls.Add(this.bt_AO_Save);
            this.gb_AO_Config.Controls.Add(this.bt_AO_Load);
            this.gb_AO_Config.Location = new System.Drawing.Point(392, 175);
            this.gb_AO_Config.Name = "gb_AO_Config";
            this.gb_AO_Config.Size = new System.Drawing.Size(170, 95);
            this.gb_AO_Config.TabIndex = 13;
            this.gb_AO_Config.Text = "Module config";
            // 
            // bt_AO_Load
            // 
            this.bt_AO_Load.Location = new System.Drawing.Point(15, 58);
            this.bt_AO_Load.Name = "bt_AO_Load";
            this.bt_AO_Load.Size = new System.Drawing.Size(140, 25);
            this.bt_AO_Load.TabIndex = 1;
            this.bt_AO_Load.Text = "Load from file";
            this.bt_AO_Load.UseVisualStyleBackColor = true;
            this.bt_AO_Load.Click += new System.EventHandler(this.bt_Load_Click);
            // 
            // bt_AO_Save
            // 
            this.bt_AO_Save.Location = new System.Drawing.Point(15, 25);
            this.bt_AO_Save.Name = "bt_AO_Save";
            this.bt_AO_Save.Size = new System.Drawing.Size(140, 25);
            this.bt_AO_Save.TabIndex = 0;
            this.bt_AO_Save.Text = "Save to file";
            this.bt_AO_Save.UseVisualStyleBackColor = true;
            this.bt_AO_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // gb_AIPUH_Config
            // 
            this.gb_AIPUH_Config.Controls.Add(this.bt_AIPUH_Save);
            this.gb_AIPUH_Config.Controls.Add(this.bt_AIPUH_Load);
            this.gb_AIPUH_Config.Location = new System.Drawing.Point(456, 318);
            this.gb_AIPUH_Config.Name = "gb_AIPUH_Config";
            this.gb_AIPUH_Config.Size = new System.Drawing.Size(124, 95);
            this.gb_AIPUH_Config.TabIndex = 4;
            this.gb_AIPUH_Config.Text = "Module config";
            // 
            // bt_AIPUH_Load
            // 
            this.bt_AIPUH_Load.Location = new System.Drawing.Point(15, 58);
            this.bt_AIPUH_Load.Name = "bt_AIPUH_Load";
            this.bt_AIPUH_Load.Size = new System.Drawing.Size(94, 25);
            this.bt_AIPUH_Load.TabIndex = 1;
            this.bt_AIPUH_Load.Text = "Load from file";
            this.bt_AIPUH_Load.UseVisualStyleBackColor = true;
            this.bt_AIPUH_Load.Click += new System.EventHandler(this.bt_Load_Click);
            // 
            // bt_AIPUH_Save
            // 
            this.bt_AIPUH_Save.Location = new System.Drawing.Point(15, 25);
            this.bt_AIPUH_Save.Name = "bt_AIPUH_Save";
            this.bt_AIPUH_Save.Size = new System.Drawing.Size(94, 25);
            this.bt_AIPUH_Save.TabIndex = 0;
            this.bt_AIPUH_Save.Text = "Save to file";
            this.bt_AIPUH_Save.UseVisualStyleBackColor = true;
            this.bt_AIPUH_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // bt_DO8_HexSend
            // 
            this.bt_DO8_HexSend.Location = new System.Drawing.Point(426, 291);
            this.bt_DO8_HexSend.Name = "bt_DO8_HexSend";
            this.bt_DO8_HexSend.Size = new System.Drawing.Size(50, 25);
            this.bt_DO8_HexSend.TabIndex = 6;
            this.bt_DO8_HexSend.Text = "Send";
            this.bt_DO8_HexSend.UseVisualStyleBackColor = true;
            this.bt_DO8_HexSend.Click += new System.EventHandler(this.bt_DO_HexSend_Click);
            // 
            // bt_DO16_HexSend
            // 
            this.bt_DO16_HexSend.Location = new System.Drawing.Point(426, 291);
            this.bt_DO16_HexSend.Name = "bt_DO16_HexSend";
            this.bt_DO16_HexSend.Size = new System.Drawing.Size(50, 25);
            this.bt_DO16_HexSend.TabIndex = 6;
            this.bt_DO16_HexSend.Text = "Send";
            this.bt_DO16_HexSend.UseVisualStyleBackColor = true;
            this.bt_DO16_HexSend.Click += new System.EventHandler(this.bt_DO_HexSend_Click);
            // 
            // bt_DO328_HexSend
            // 
            this.bt_DO328_HexSend.Location = new System.Drawing.Point(436, 291);
            this.bt_DO328_HexSend.Name = "bt_DO328_HexSend";
            this.bt_DO328_HexSend.Size = new System.Drawing.Size(50, 25);
            this.bt_DO328_HexSend.TabIndex = 6;
            this.bt_DO328_HexSend.Text = "Send";
            this.bt_DO328_HexSend.UseVisualStyleBackColor = true;
            this.bt_DO328_HexSend.Click += new System.EventHandler(this.bt_DO_HexSend_Click);
            // 
            // gb_AO_Cali
            // 
            this.gb_AO_Cali.Controls.Add(this.panel18);
            this.gb_AO_Cali.Location = new System.Drawing.Point(392, 70);
            this.gb_AO_Cali.Name = "gb_AO_Cali";
            this.gb_AO_Cali.Size = new System.Drawing.Size(170, 95);
            this.gb_AO_Cali.TabIndex = 12;
            this.gb_AO_Cali.Text = "Trim";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.panel_AO_SetValue);
            this.groupBox13.Location = new System.Drawing.Point(8, 236);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(380, 150);
            this.groupBox13.TabIndex = 11;
            this.groupBox13.Text = "Output value";
            // 
            // TabModule_E5082
            // 
            this.TabModule_E5082.AutoScroll = true;
            this.TabModule_E5082.BackColor = System.Drawing.SystemColors.Control;
            this.TabModule_E5082.Controls.Add(this.panel6);
            this.TabModule_E5082.Location = new System.Drawing.Point(4, 22);
            this.TabModule_E5082.Name = "TabModule_E5082";
            this.TabModule_E5082.Size = new System.Drawing.Size(652, 504);
            this.TabModule_E5082.TabIndex = 9;
            this.TabModule_E5082.Text = "Counter";
            this.TabModule_E5082.UseVisualStyleBackColor = true;
            // 
            // tc_E5082
            // 
            this.tc_E5082.Controls.Add(this.tp_E5082_ch1);
            this.tc_E5082.Controls.Add(this.tp_E5082_ch2);
            this.tc_E5082.Location = new System.Drawing.Point(4, 246);
            this.tc_E5082.Name = "tc_E5082";
            this.tc_E5082.Size = new System.Drawing.Size(600, 350);
            this.tc_E5082.TabIndex = 1;
            // 
            // tp_E5082_ch1
            // 
            this.tp_E5082_ch1.Controls.Add(this.gb_E5082_ch1_Overflow);
            this.tp_E5082_ch1.Controls.Add(this.gb_E5082_ch1_Initial);
            this.tp_E5082_ch1.Controls.Add(this.gb_E5082_ch1_Latch);
            this.tp_E5082_ch1.Controls.Add(this.gb_E5082_ch1_Compare);
            this.tp_E5082_ch1.Location = new System.Drawing.Point(4, 22);
            this.tp_E5082_ch1.Name = "tp_E5082_ch1";
            this.tp_E5082_ch1.Size = new System.Drawing.Size(592, 324);
            this.tp_E5082_ch1.TabIndex = 0;
            this.tp_E5082_ch1.Text = "Channel 1 settings";
            this.tp_E5082_ch1.UseVisualStyleBackColor = true;
            // 
            // tp_E5082_ch2
            // 
            this.tp_E5082_ch2.Controls.Add(this.gb_E5082_ch2_Overflow);
            this.tp_E5082_ch2.Controls.Add(this.gb_E5082_ch2_Initial);
            this.tp_E5082_ch2.Controls.Add(this.gb_E5082_ch2_Latch);
            this.tp_E5082_ch2.Controls.Add(this.gb_E5082_ch2_Compare);
            this.tp_E5082_ch2.Location = new System.Drawing.Point(4, 22);
            this.tp_E5082_ch2.Name = "tp_E5082_ch2";
            this.tp_E5082_ch2.Size = new System.Drawing.Size(592, 324);
            this.tp_E5082_ch2.TabIndex = 1;
            this.tp_E5082_ch2.Text = "Channel 2 settings";
            this.tp_E5082_ch2.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.AutoScroll = true;
            this.panel6.Controls.Add(this.splitContainer6);
            this.panel6.Controls.Add(this.tc_E5082);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Name = "panel6";
            this.panel6.TabIndex = 0;
            // 
            // splitContainer6
            // 
            this.splitContainer6.Panel1.Controls.Add(this.gb_E5082_ch1);
            this.splitContainer6.Panel2.Controls.Add(this.gb_E5082_ch2);
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(4, 4);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Size = new System.Drawing.Size(600, 236);
            this.splitContainer6.SplitterDistance = 298;
            this.splitContainer6.TabIndex = 0;
            // 
            // gb_E5082_ch1
            // 
            this.gb_E5082_ch1.Controls.Add(this.label39);
            this.gb_E5082_ch1.Controls.Add(this.tb_E5082_ch1_Value);
            this.gb_E5082_ch1.Controls.Add(this.label43);
            this.gb_E5082_ch1.Controls.Add(this.pb_E5082_ch1_Status);
            this.gb_E5082_ch1.Controls.Add(this.label46);
            this.gb_E5082_ch1.Controls.Add(this.label41);
            this.gb_E5082_ch1.Controls.Add(this.cb_E5082_ch1_Mode);
            this.gb_E5082_ch1.Controls.Add(this.bt_E5082_ch1_Mode);
            this.gb_E5082_ch1.Controls.Add(this.bt_E5082_ch1_Reset);
            this.gb_E5082_ch1.Controls.Add(this.label53);
            this.gb_E5082_ch1.Controls.Add(this.pb_E5082_ch1_Overflow);
            this.gb_E5082_ch1.Controls.Add(this.gb_E5082_ch1_DIO);
            this.gb_E5082_ch1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_E5082_ch1.Name = "gb_E5082_ch1";
            this.gb_E5082_ch1.TabIndex = 0;
            this.gb_E5082_ch1.Text = "Channel 1";
            // 
            // gb_E5082_ch2
            // 
            this.gb_E5082_ch2.Controls.Add(this.label40);
            this.gb_E5082_ch2.Controls.Add(this.tb_E5082_ch2_Value);
            this.gb_E5082_ch2.Controls.Add(this.label44);
            this.gb_E5082_ch2.Controls.Add(this.pb_E5082_ch2_Status);
            this.gb_E5082_ch2.Controls.Add(this.label52);
            this.gb_E5082_ch2.Controls.Add(this.label42);
            this.gb_E5082_ch2.Controls.Add(this.cb_E5082_ch2_Mode);
            this.gb_E5082_ch2.Controls.Add(this.bt_E5082_ch2_Mode);
            this.gb_E5082_ch2.Controls.Add(this.bt_E5082_ch2_Reset);
            this.gb_E5082_ch2.Controls.Add(this.label54);
            this.gb_E5082_ch2.Controls.Add(this.pb_E5082_ch2_Overflow);
            this.gb_E5082_ch2.Controls.Add(this.gb_E5082_ch2_DIO);
            this.gb_E5082_ch2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_E5082_ch2.Name = "gb_E5082_ch2";
            this.gb_E5082_ch2.TabIndex = 0;
            this.gb_E5082_ch2.Text = "Channel 2";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(6, 22);
            this.label38.Name = "label38";
            this.label38.TabIndex = 0;
            this.label38.Text = "DO:";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(6, 22);
            this.label37.Name = "label37";
            this.label37.TabIndex = 0;
            this.label37.Text = "DO:";
            // 
            // gb_E5082_ch1_DIO
            // 
            this.gb_E5082_ch1_DIO.Controls.Add(this.label37);
            this.gb_E5082_ch1_DIO.Controls.Add(this.label85);
            this.gb_E5082_ch1_DIO.Controls.Add(this.label95);
            this.gb_E5082_ch1_DIO.Controls.Add(this.bt_E5082_ch1_ApplyInvert);
            this.gb_E5082_ch1_DIO.Location = new System.Drawing.Point(8, 108);
            this.gb_E5082_ch1_DIO.Name = "gb_E5082_ch1_DIO";
            this.gb_E5082_ch1_DIO.Size = new System.Drawing.Size(282, 120);
            this.gb_E5082_ch1_DIO.TabIndex = 11;
            this.gb_E5082_ch1_DIO.Text = "DIO";
            // 
            // gb_E5082_ch2_DIO
            // 
            this.gb_E5082_ch2_DIO.Controls.Add(this.label38);
            this.gb_E5082_ch2_DIO.Controls.Add(this.label86);
            this.gb_E5082_ch2_DIO.Controls.Add(this.label96);
            this.gb_E5082_ch2_DIO.Controls.Add(this.bt_E5082_ch2_ApplyInvert);
            this.gb_E5082_ch2_DIO.Location = new System.Drawing.Point(8, 108);
            this.gb_E5082_ch2_DIO.Name = "gb_E5082_ch2_DIO";
            this.gb_E5082_ch2_DIO.Size = new System.Drawing.Size(282, 120);
            this.gb_E5082_ch2_DIO.TabIndex = 11;
            this.gb_E5082_ch2_DIO.Text = "DIO";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(8, 24);
            this.label39.Name = "label39";
            this.label39.TabIndex = 0;
            this.label39.Text = "Value:";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(8, 24);
            this.label40.Name = "label40";
            this.label40.TabIndex = 0;
            this.label40.Text = "Value:";
            // 
            // tb_E5082_ch1_Value
            // 
            this.tb_E5082_ch1_Value.Location = new System.Drawing.Point(70, 21);
            this.tb_E5082_ch1_Value.Name = "tb_E5082_ch1_Value";
            this.tb_E5082_ch1_Value.ReadOnly = true;
            this.tb_E5082_ch1_Value.Size = new System.Drawing.Size(110, 21);
            this.tb_E5082_ch1_Value.TabIndex = 1;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(190, 24);
            this.label43.Name = "label43";
            this.label43.TabIndex = 2;
            this.label43.Text = "Enable:";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(8, 54);
            this.label41.Name = "label41";
            this.label41.TabIndex = 5;
            this.label41.Text = "Mode:";
            // 
            // tb_E5082_ch2_Value
            // 
            this.tb_E5082_ch2_Value.Location = new System.Drawing.Point(70, 21);
            this.tb_E5082_ch2_Value.Name = "tb_E5082_ch2_Value";
            this.tb_E5082_ch2_Value.ReadOnly = true;
            this.tb_E5082_ch2_Value.Size = new System.Drawing.Size(110, 21);
            this.tb_E5082_ch2_Value.TabIndex = 1;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(190, 24);
            this.label44.Name = "label44";
            this.label44.TabIndex = 2;
            this.label44.Text = "Enable:";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(8, 54);
            this.label42.Name = "label42";
            this.label42.TabIndex = 5;
            this.label42.Text = "Mode:";
            // 
            // pb_E5082_ch1_Status
            // 
            this.pb_E5082_ch1_Status.Image = global::EtherCATClassLibrary.Properties.Resources.white;
            this.pb_E5082_ch1_Status.Location = new System.Drawing.Point(240, 18);
            this.pb_E5082_ch1_Status.Name = "pb_E5082_ch1_Status";
            this.pb_E5082_ch1_Status.Size = new System.Drawing.Size(26, 25);
            this.pb_E5082_ch1_Status.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_E5082_ch1_Status.TabIndex = 3;
            this.pb_E5082_ch1_Status.TabStop = false;
            this.pb_E5082_ch1_Status.Text = "white";
            this.pb_E5082_ch1_Status.Click += new System.EventHandler(this.pb_E5082_Status_Click);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(190, 46);
            this.label46.Name = "label46";
            this.label46.TabIndex = 4;
            this.label46.Text = "(click the lamp)";
            // 
            // pb_E5082_ch2_Status
            // 
            this.pb_E5082_ch2_Status.Image = global::EtherCATClassLibrary.Properties.Resources.white;
            this.pb_E5082_ch2_Status.Location = new System.Drawing.Point(240, 18);
            this.pb_E5082_ch2_Status.Name = "pb_E5082_ch2_Status";
            this.pb_E5082_ch2_Status.Size = new System.Drawing.Size(26, 25);
            this.pb_E5082_ch2_Status.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_E5082_ch2_Status.TabIndex = 3;
            this.pb_E5082_ch2_Status.TabStop = false;
            this.pb_E5082_ch2_Status.Text = "white";
            this.pb_E5082_ch2_Status.Click += new System.EventHandler(this.pb_E5082_Status_Click);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(190, 46);
            this.label52.Name = "label52";
            this.label52.TabIndex = 4;
            this.label52.Text = "(click the lamp)";
            // 
            // bt_E5082_ch1_Reset
            // 
            this.bt_E5082_ch1_Reset.Location = new System.Drawing.Point(100, 78);
            this.bt_E5082_ch1_Reset.Name = "bt_E5082_ch1_Reset";
            this.bt_E5082_ch1_Reset.Size = new System.Drawing.Size(80, 25);
            this.bt_E5082_ch1_Reset.TabIndex = 8;
            this.bt_E5082_ch1_Reset.Text = "Reset";
            this.bt_E5082_ch1_Reset.UseVisualStyleBackColor = true;
            this.bt_E5082_ch1_Reset.Click += new System.EventHandler(this.bt_E5082_Reset_Click);
            // 
            // pb_E5082_ch1_Overflow
            // 
            this.pb_E5082_ch1_Overflow.Image = global::EtherCATClassLibrary.Properties.Resources.white;
            this.pb_E5082_ch1_Overflow.Location = new System.Drawing.Point(250, 78);
            this.pb_E5082_ch1_Overflow.Name = "pb_E5082_ch1_Overflow";
            this.pb_E5082_ch1_Overflow.Size = new System.Drawing.Size(26, 25);
            this.pb_E5082_ch1_Overflow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_E5082_ch1_Overflow.TabIndex = 10;
            this.pb_E5082_ch1_Overflow.TabStop = false;
            this.pb_E5082_ch1_Overflow.Text = "white";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(190, 84);
            this.label53.Name = "label53";
            this.label53.TabIndex = 9;
            this.label53.Text = "Overflow:";
            // 
            // cb_E5082_ch1_Mode
            // 
            this.cb_E5082_ch1_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_E5082_ch1_Mode.Items.AddRange(new object[] {
            "Mode 0",
            "Mode 1",
            "Mode 4",
            "Mode 5",
            "Mode 6"});
            this.cb_E5082_ch1_Mode.Location = new System.Drawing.Point(70, 50);
            this.cb_E5082_ch1_Mode.Name = "cb_E5082_ch1_Mode";
            this.cb_E5082_ch1_Mode.Size = new System.Drawing.Size(110, 20);
            this.cb_E5082_ch1_Mode.TabIndex = 6;
            // 
            // bt_E5082_ch2_Reset
            // 
            this.bt_E5082_ch2_Reset.Location = new System.Drawing.Point(100, 78);
            this.bt_E5082_ch2_Reset.Name = "bt_E5082_ch2_Reset";
            this.bt_E5082_ch2_Reset.Size = new System.Drawing.Size(80, 25);
            this.bt_E5082_ch2_Reset.TabIndex = 8;
            this.bt_E5082_ch2_Reset.Text = "Reset";
            this.bt_E5082_ch2_Reset.UseVisualStyleBackColor = true;
            this.bt_E5082_ch2_Reset.Click += new System.EventHandler(this.bt_E5082_Reset_Click);
            // 
            // pb_E5082_ch2_Overflow
            // 
            this.pb_E5082_ch2_Overflow.Image = global::EtherCATClassLibrary.Properties.Resources.white;
            this.pb_E5082_ch2_Overflow.Location = new System.Drawing.Point(250, 78);
            this.pb_E5082_ch2_Overflow.Name = "pb_E5082_ch2_Overflow";
            this.pb_E5082_ch2_Overflow.Size = new System.Drawing.Size(26, 25);
            this.pb_E5082_ch2_Overflow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_E5082_ch2_Overflow.TabIndex = 10;
            this.pb_E5082_ch2_Overflow.TabStop = false;
            this.pb_E5082_ch2_Overflow.Text = "white";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(190, 84);
            this.label54.Name = "label54";
            this.label54.TabIndex = 9;
            this.label54.Text = "Overflow:";
            // 
            // gb_E5082_ch1_Overflow
            // 
            this.gb_E5082_ch1_Overflow.Controls.Add(this.label55);
            this.gb_E5082_ch1_Overflow.Controls.Add(this.rb_E5082_ch1_OverflowNormal);
            this.gb_E5082_ch1_Overflow.Controls.Add(this.rb_E5082_ch1_OverflowRing);
            this.gb_E5082_ch1_Overflow.Controls.Add(this.label62);
            this.gb_E5082_ch1_Overflow.Controls.Add(this.tb_E5082_ch1_OverflowMax);
            this.gb_E5082_ch1_Overflow.Controls.Add(this.bt_E5082_ch1_OverflowMax);
            this.gb_E5082_ch1_Overflow.Controls.Add(this.label63);
            this.gb_E5082_ch1_Overflow.Location = new System.Drawing.Point(6, 6);
            this.gb_E5082_ch1_Overflow.Name = "gb_E5082_ch1_Overflow";
            this.gb_E5082_ch1_Overflow.Size = new System.Drawing.Size(284, 100);
            this.gb_E5082_ch1_Overflow.TabIndex = 0;
            this.gb_E5082_ch1_Overflow.Text = "Overflow";
            // 
            // bt_E5082_ch1_OverflowMax
            // 
            this.bt_E5082_ch1_OverflowMax.Location = new System.Drawing.Point(200, 47);
            this.bt_E5082_ch1_OverflowMax.Name = "bt_E5082_ch1_OverflowMax";
            this.bt_E5082_ch1_OverflowMax.Size = new System.Drawing.Size(80, 25);
            this.bt_E5082_ch1_OverflowMax.TabIndex = 5;
            this.bt_E5082_ch1_OverflowMax.Text = "Set";
            this.bt_E5082_ch1_OverflowMax.UseVisualStyleBackColor = true;
            this.bt_E5082_ch1_OverflowMax.Click += new System.EventHandler(this.bt_E5082_OverflowMax);
            // 
            // tb_E5082_ch1_OverflowMax
            // 
            this.tb_E5082_ch1_OverflowMax.Location = new System.Drawing.Point(80, 49);
            this.tb_E5082_ch1_OverflowMax.Name = "tb_E5082_ch1_OverflowMax";
            this.tb_E5082_ch1_OverflowMax.Size = new System.Drawing.Size(110, 21);
            this.tb_E5082_ch1_OverflowMax.TabIndex = 4;
            this.tb_E5082_ch1_OverflowMax.Text = "0";
            this.tb_E5082_ch1_OverflowMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Digit_KeyPress);
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(80, 75);
            this.label63.Name = "label63";
            this.label63.TabIndex = 6;
            this.label63.Text = "0 ~ 4294967295";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(10, 52);
            this.label62.Name = "label62";
            this.label62.TabIndex = 3;
            this.label62.Text = "Maximum:";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(10, 24);
            this.label55.Name = "label55";
            this.label55.TabIndex = 0;
            this.label55.Text = "Mode:";
            // 
            // rb_E5082_ch1_OverflowNormal
            // 
            this.rb_E5082_ch1_OverflowNormal.Location = new System.Drawing.Point(60, 22);
            this.rb_E5082_ch1_OverflowNormal.Name = "rb_E5082_ch1_OverflowNormal";
            this.rb_E5082_ch1_OverflowNormal.Size = new System.Drawing.Size(80, 20);
            this.rb_E5082_ch1_OverflowNormal.TabIndex = 1;
            this.rb_E5082_ch1_OverflowNormal.Checked = true;
            this.rb_E5082_ch1_OverflowNormal.Text = "Normal";
            this.rb_E5082_ch1_OverflowNormal.UseVisualStyleBackColor = true;
            this.rb_E5082_ch1_OverflowNormal.CheckedChanged += new System.EventHandler(this.rb_E5082_OverflowMode_CheckedChanged);
            // 
            // rb_E5082_ch1_OverflowRing
            // 
            this.rb_E5082_ch1_OverflowRing.Location = new System.Drawing.Point(150, 22);
            this.rb_E5082_ch1_OverflowRing.Name = "rb_E5082_ch1_OverflowRing";
            this.rb_E5082_ch1_OverflowRing.Size = new System.Drawing.Size(80, 20);
            this.rb_E5082_ch1_OverflowRing.TabIndex = 2;
            this.rb_E5082_ch1_OverflowRing.Text = "Ring";
            this.rb_E5082_ch1_OverflowRing.UseVisualStyleBackColor = true;
            this.rb_E5082_ch1_OverflowRing.CheckedChanged += new System.EventHandler(this.rb_E5082_OverflowMode_CheckedChanged);
            // 
            // gb_E5082_ch1_Compare
            // 
            this.gb_E5082_ch1_Compare.Controls.Add(this.label60);
            this.gb_E5082_ch1_Compare.Controls.Add(this.pb_E5082_ch1_Compare);
            this.gb_E5082_ch1_Compare.Controls.Add(this.label90);
            this.gb_E5082_ch1_Compare.Controls.Add(this.pb_E5082_ch1_CompareFlag);
            this.gb_E5082_ch1_Compare.Controls.Add(this.label97);
            this.gb_E5082_ch1_Compare.Controls.Add(this.label59);
            this.gb_E5082_ch1_Compare.Controls.Add(this.tb_E5082_ch1_CompareData);
            this.gb_E5082_ch1_Compare.Controls.Add(this.bt_E5082_ch1_CompareData);
            this.gb_E5082_ch1_Compare.Controls.Add(this.label81);
            this.gb_E5082_ch1_Compare.Controls.Add(this.gb_E5082_ch1_CompareMode);
            this.gb_E5082_ch1_Compare.Controls.Add(this.gb_E5082_ch1_CompareOutput);
            this.gb_E5082_ch1_Compare.Location = new System.Drawing.Point(296, 6);
            this.gb_E5082_ch1_Compare.Name = "gb_E5082_ch1_Compare";
            this.gb_E5082_ch1_Compare.Size = new System.Drawing.Size(290, 314);
            this.gb_E5082_ch1_Compare.TabIndex = 3;
            this.gb_E5082_ch1_Compare.Text = "Compare";
            // 
            // gb_E5082_ch1_CompareOutput
            // 
            this.gb_E5082_ch1_CompareOutput.Controls.Add(this.label64);
            this.gb_E5082_ch1_CompareOutput.Controls.Add(this.cb_E5082_ch1_CompareMode);
            this.gb_E5082_ch1_CompareOutput.Controls.Add(this.label56);
            this.gb_E5082_ch1_CompareOutput.Controls.Add(this.rb_E5082_ch1_CompareLevelNormal);
            this.gb_E5082_ch1_CompareOutput.Controls.Add(this.rb_E5082_ch1_CompareLevelReverse);
            this.gb_E5082_ch1_CompareOutput.Controls.Add(this.label65);
            this.gb_E5082_ch1_CompareOutput.Controls.Add(this.tb_E5082_ch1_ComparePulseWidth);
            this.gb_E5082_ch1_CompareOutput.Controls.Add(this.bt_E5082_ch1_ComparePulseWidth);
            this.gb_E5082_ch1_CompareOutput.Controls.Add(this.label83);
            this.gb_E5082_ch1_CompareOutput.Controls.Add(this.label93);
            this.gb_E5082_ch1_CompareOutput.Controls.Add(this.pb_E5082_ch1_CompareDO);
            this.gb_E5082_ch1_CompareOutput.Controls.Add(this.label91);
            this.gb_E5082_ch1_CompareOutput.Controls.Add(this.pb_E5082_ch1_CompareTrigger);
            this.gb_E5082_ch1_CompareOutput.Location = new System.Drawing.Point(6, 158);
            this.gb_E5082_ch1_CompareOutput.Name = "gb_E5082_ch1_CompareOutput";
            this.gb_E5082_ch1_CompareOutput.Size = new System.Drawing.Size(278, 150);
            this.gb_E5082_ch1_CompareOutput.TabIndex = 10;
            this.gb_E5082_ch1_CompareOutput.Text = "Output";
            // 
            // bt_E5082_ch1_ComparePulseWidth
            // 
            this.bt_E5082_ch1_ComparePulseWidth.Location = new System.Drawing.Point(180, 69);
            this.bt_E5082_ch1_ComparePulseWidth.Name = "bt_E5082_ch1_ComparePulseWidth";
            this.bt_E5082_ch1_ComparePulseWidth.Size = new System.Drawing.Size(60, 25);
            this.bt_E5082_ch1_ComparePulseWidth.TabIndex = 7;
            this.bt_E5082_ch1_ComparePulseWidth.Text = "Set";
            this.bt_E5082_ch1_ComparePulseWidth.UseVisualStyleBackColor = true;
            this.bt_E5082_ch1_ComparePulseWidth.Click += new System.EventHandler(this.bt_E5082_ComparePulseWidth);
            // 
            // tb_E5082_ch1_ComparePulseWidth
            // 
            this.tb_E5082_ch1_ComparePulseWidth.Location = new System.Drawing.Point(80, 71);
            this.tb_E5082_ch1_ComparePulseWidth.Name = "tb_E5082_ch1_ComparePulseWidth";
            this.tb_E5082_ch1_ComparePulseWidth.Size = new System.Drawing.Size(90, 21);
            this.tb_E5082_ch1_ComparePulseWidth.TabIndex = 6;
            this.tb_E5082_ch1_ComparePulseWidth.Text = "0";
            this.tb_E5082_ch1_ComparePulseWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Digit_KeyPress);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(6, 74);
            this.label65.Name = "label65";
            this.label65.TabIndex = 5;
            this.label65.Text = "Pulse width:";
            // 
            // cb_E5082_ch1_CompareMode
            // 
            this.cb_E5082_ch1_CompareMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_E5082_ch1_CompareMode.Items.AddRange(new object[] {
            "Mode 0",
            "Mode 1",
            "Mode 2"});
            this.cb_E5082_ch1_CompareMode.Location = new System.Drawing.Point(80, 18);
            this.cb_E5082_ch1_CompareMode.Name = "cb_E5082_ch1_CompareMode";
            this.cb_E5082_ch1_CompareMode.Size = new System.Drawing.Size(120, 20);
            this.cb_E5082_ch1_CompareMode.TabIndex = 1;
            this.cb_E5082_ch1_CompareMode.SelectedIndexChanged += new System.EventHandler(this.cb_E5082_CompareMode_SelectedIndexChanged);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(6, 22);
            this.label64.Name = "label64";
            this.label64.TabIndex = 0;
            this.label64.Text = "Mode:";
            // 
            // rb_E5082_ch1_CompareLevelReverse
            // 
            this.rb_E5082_ch1_CompareLevelReverse.Location = new System.Drawing.Point(170, 46);
            this.rb_E5082_ch1_CompareLevelReverse.Name = "rb_E5082_ch1_CompareLevelReverse";
            this.rb_E5082_ch1_CompareLevelReverse.Size = new System.Drawing.Size(80, 20);
            this.rb_E5082_ch1_CompareLevelReverse.TabIndex = 4;
            this.rb_E5082_ch1_CompareLevelReverse.Text = "Reverse";
            this.rb_E5082_ch1_CompareLevelReverse.UseVisualStyleBackColor = true;
            this.rb_E5082_ch1_CompareLevelReverse.CheckedChanged += new System.EventHandler(this.rb_E5082_CompareLevel_CheckedChanged);
            // 
            // rb_E5082_ch1_CompareLevelNormal
            // 
            this.rb_E5082_ch1_CompareLevelNormal.Location = new System.Drawing.Point(80, 46);
            this.rb_E5082_ch1_CompareLevelNormal.Name = "rb_E5082_ch1_CompareLevelNormal";
            this.rb_E5082_ch1_CompareLevelNormal.Size = new System.Drawing.Size(80, 20);
            this.rb_E5082_ch1_CompareLevelNormal.TabIndex = 3;
            this.rb_E5082_ch1_CompareLevelNormal.Checked = true;
            this.rb_E5082_ch1_CompareLevelNormal.Text = "Normal";
            this.rb_E5082_ch1_CompareLevelNormal.UseVisualStyleBackColor = true;
            this.rb_E5082_ch1_CompareLevelNormal.CheckedChanged += new System.EventHandler(this.rb_E5082_CompareLevel_CheckedChanged);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(6, 48);
            this.label56.Name = "label56";
            this.label56.TabIndex = 2;
            this.label56.Text = "Level:";
            // 
            // gb_E5082_ch1_CompareMode
            // 
            this.gb_E5082_ch1_CompareMode.Controls.Add(this.label66);
            this.gb_E5082_ch1_CompareMode.Controls.Add(this.rb_E5082_ch1_CompareGreater);
            this.gb_E5082_ch1_CompareMode.Controls.Add(this.rb_E5082_ch1_CompareSmaller);
            this.gb_E5082_ch1_CompareMode.Controls.Add(this.rb_E5082_ch1_CompareBoth);
            this.gb_E5082_ch1_CompareMode.Location = new System.Drawing.Point(6, 106);
            this.gb_E5082_ch1_CompareMode.Name = "gb_E5082_ch1_CompareMode";
            this.gb_E5082_ch1_CompareMode.Size = new System.Drawing.Size(278, 48);
            this.gb_E5082_ch1_CompareMode.TabIndex = 9;
            this.gb_E5082_ch1_CompareMode.Text = "Condition";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(6, 22);
            this.label66.Name = "label66";
            this.label66.TabIndex = 0;
            this.label66.Text = "Count is:";
            // 
            // bt_E5082_ch1_CompareData
            // 
            this.bt_E5082_ch1_CompareData.Location = new System.Drawing.Point(200, 63);
            this.bt_E5082_ch1_CompareData.Name = "bt_E5082_ch1_CompareData";
            this.bt_E5082_ch1_CompareData.Size = new System.Drawing.Size(80, 25);
            this.bt_E5082_ch1_CompareData.TabIndex = 7;
            this.bt_E5082_ch1_CompareData.Text = "Set";
            this.bt_E5082_ch1_CompareData.UseVisualStyleBackColor = true;
            this.bt_E5082_ch1_CompareData.Click += new System.EventHandler(this.bt_E5082_CompareData);
            // 
            // rb_E5082_ch1_CompareBoth
            // 
            this.rb_E5082_ch1_CompareBoth.Location = new System.Drawing.Point(205, 20);
            this.rb_E5082_ch1_CompareBoth.Name = "rb_E5082_ch1_CompareBoth";
            this.rb_E5082_ch1_CompareBoth.Size = new System.Drawing.Size(68, 20);
            this.rb_E5082_ch1_CompareBoth.TabIndex = 3;
            this.rb_E5082_ch1_CompareBoth.Text = "Both";
            this.rb_E5082_ch1_CompareBoth.UseVisualStyleBackColor = true;
            this.rb_E5082_ch1_CompareBoth.CheckedChanged += new System.EventHandler(this.rb_E5082_CompareType_CheckedChanged);
            // 
            // rb_E5082_ch1_CompareSmaller
            // 
            this.rb_E5082_ch1_CompareSmaller.Location = new System.Drawing.Point(135, 20);
            this.rb_E5082_ch1_CompareSmaller.Name = "rb_E5082_ch1_CompareSmaller";
            this.rb_E5082_ch1_CompareSmaller.Size = new System.Drawing.Size(68, 20);
            this.rb_E5082_ch1_CompareSmaller.TabIndex = 2;
            this.rb_E5082_ch1_CompareSmaller.Text = "Smaller";
            this.rb_E5082_ch1_CompareSmaller.UseVisualStyleBackColor = true;
            this.rb_E5082_ch1_CompareSmaller.CheckedChanged += new System.EventHandler(this.rb_E5082_CompareType_CheckedChanged);
            // 
            // rb_E5082_ch1_CompareGreater
            // 
            this.rb_E5082_ch1_CompareGreater.Location = new System.Drawing.Point(65, 20);
            this.rb_E5082_ch1_CompareGreater.Name = "rb_E5082_ch1_CompareGreater";
            this.rb_E5082_ch1_CompareGreater.Size = new System.Drawing.Size(68, 20);
            this.rb_E5082_ch1_CompareGreater.TabIndex = 1;
            this.rb_E5082_ch1_CompareGreater.Checked = true;
            this.rb_E5082_ch1_CompareGreater.Text = "Greater";
            this.rb_E5082_ch1_CompareGreater.UseVisualStyleBackColor = true;
            this.rb_E5082_ch1_CompareGreater.CheckedChanged += new System.EventHandler(this.rb_E5082_CompareType_CheckedChanged);
            // 
            // tb_E5082_ch1_CompareData
            // 
            this.tb_E5082_ch1_CompareData.Location = new System.Drawing.Point(70, 65);
            this.tb_E5082_ch1_CompareData.Name = "tb_E5082_ch1_CompareData";
            this.tb_E5082_ch1_CompareData.Size = new System.Drawing.Size(120, 21);
            this.tb_E5082_ch1_CompareData.TabIndex = 6;
            this.tb_E5082_ch1_CompareData.Text = "0";
            this.tb_E5082_ch1_CompareData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MinusDigit_KeyPress);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(10, 68);
            this.label59.Name = "label59";
            this.label59.TabIndex = 5;
            this.label59.Text = "Data:";
            // 
            // pb_E5082_ch1_Compare
            // 
            this.pb_E5082_ch1_Compare.Image = global::EtherCATClassLibrary.Properties.Resources.white;
            this.pb_E5082_ch1_Compare.Location = new System.Drawing.Point(70, 18);
            this.pb_E5082_ch1_Compare.Name = "pb_E5082_ch1_Compare";
            this.pb_E5082_ch1_Compare.Size = new System.Drawing.Size(26, 25);
            this.pb_E5082_ch1_Compare.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_E5082_ch1_Compare.TabIndex = 1;
            this.pb_E5082_ch1_Compare.TabStop = false;
            this.pb_E5082_ch1_Compare.Text = "white";
            this.pb_E5082_ch1_Compare.Click += new System.EventHandler(this.pb_E5082_Compare);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(10, 24);
            this.label60.Name = "label60";
            this.label60.TabIndex = 0;
            this.label60.Text = "Compare:";
            // 
            // gb_E5082_ch1_Latch
            // 
            this.gb_E5082_ch1_Latch.Controls.Add(this.label57);
            this.gb_E5082_ch1_Latch.Controls.Add(this.pb_E5082_ch1_Latch);
            this.gb_E5082_ch1_Latch.Controls.Add(this.label88);
            this.gb_E5082_ch1_Latch.Controls.Add(this.pb_E5082_ch1_LatchFlag);
            this.gb_E5082_ch1_Latch.Controls.Add(this.label58);
            this.gb_E5082_ch1_Latch.Controls.Add(this.rb_E5082_ch1_LatchRising);
            this.gb_E5082_ch1_Latch.Controls.Add(this.rb_E5082_ch1_LatchFalling);
            this.gb_E5082_ch1_Latch.Controls.Add(this.rb_E5082_ch1_LatchBoth);
            this.gb_E5082_ch1_Latch.Controls.Add(this.label61);
            this.gb_E5082_ch1_Latch.Controls.Add(this.tb_E5082_ch1_LatchData);
            this.gb_E5082_ch1_Latch.Controls.Add(this.bt_E5082_ch1_LatchData);
            this.gb_E5082_ch1_Latch.Location = new System.Drawing.Point(6, 184);
            this.gb_E5082_ch1_Latch.Name = "gb_E5082_ch1_Latch";
            this.gb_E5082_ch1_Latch.Size = new System.Drawing.Size(284, 114);
            this.gb_E5082_ch1_Latch.TabIndex = 2;
            this.gb_E5082_ch1_Latch.Text = "Latch";
            // 
            // bt_E5082_ch1_LatchData
            // 
            this.bt_E5082_ch1_LatchData.Location = new System.Drawing.Point(200, 77);
            this.bt_E5082_ch1_LatchData.Name = "bt_E5082_ch1_LatchData";
            this.bt_E5082_ch1_LatchData.Size = new System.Drawing.Size(80, 25);
            this.bt_E5082_ch1_LatchData.TabIndex = 10;
            this.bt_E5082_ch1_LatchData.Text = "Read";
            this.bt_E5082_ch1_LatchData.UseVisualStyleBackColor = true;
            this.bt_E5082_ch1_LatchData.Click += new System.EventHandler(this.bt_E5082_LatchGetData);
            // 
            // rb_E5082_ch1_LatchFalling
            // 
            this.rb_E5082_ch1_LatchFalling.Location = new System.Drawing.Point(130, 50);
            this.rb_E5082_ch1_LatchFalling.Name = "rb_E5082_ch1_LatchFalling";
            this.rb_E5082_ch1_LatchFalling.Size = new System.Drawing.Size(72, 20);
            this.rb_E5082_ch1_LatchFalling.TabIndex = 6;
            this.rb_E5082_ch1_LatchFalling.Text = "Falling";
            this.rb_E5082_ch1_LatchFalling.UseVisualStyleBackColor = true;
            this.rb_E5082_ch1_LatchFalling.CheckedChanged += new System.EventHandler(this.rb_E5082_LatchType_CheckedChanged);
            // 
            // rb_E5082_ch1_LatchRising
            // 
            this.rb_E5082_ch1_LatchRising.Location = new System.Drawing.Point(55, 50);
            this.rb_E5082_ch1_LatchRising.Name = "rb_E5082_ch1_LatchRising";
            this.rb_E5082_ch1_LatchRising.Size = new System.Drawing.Size(72, 20);
            this.rb_E5082_ch1_LatchRising.TabIndex = 5;
            this.rb_E5082_ch1_LatchRising.Checked = true;
            this.rb_E5082_ch1_LatchRising.Text = "Rising";
            this.rb_E5082_ch1_LatchRising.UseVisualStyleBackColor = true;
            this.rb_E5082_ch1_LatchRising.CheckedChanged += new System.EventHandler(this.rb_E5082_LatchType_CheckedChanged);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(10, 82);
            this.label61.Name = "label61";
            this.label61.TabIndex = 8;
            this.label61.Text = "Data:";
            // 
            // tb_E5082_ch1_LatchData
            // 
            this.tb_E5082_ch1_LatchData.Location = new System.Drawing.Point(60, 79);
            this.tb_E5082_ch1_LatchData.Name = "tb_E5082_ch1_LatchData";
            this.tb_E5082_ch1_LatchData.ReadOnly = true;
            this.tb_E5082_ch1_LatchData.Size = new System.Drawing.Size(130, 21);
            this.tb_E5082_ch1_LatchData.TabIndex = 9;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(10, 52);
            this.label58.Name = "label58";
            this.label58.TabIndex = 4;
            this.label58.Text = "Edge:";
            // 
            // pb_E5082_ch1_Latch
            // 
            this.pb_E5082_ch1_Latch.Image = global::EtherCATClassLibrary.Properties.Resources.white;
            this.pb_E5082_ch1_Latch.Location = new System.Drawing.Point(60, 18);
            this.pb_E5082_ch1_Latch.Name = "pb_E5082_ch1_Latch";
            this.pb_E5082_ch1_Latch.Size = new System.Drawing.Size(26, 25);
            this.pb_E5082_ch1_Latch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_E5082_ch1_Latch.TabIndex = 1;
            this.pb_E5082_ch1_Latch.TabStop = false;
            this.pb_E5082_ch1_Latch.Text = "white";
            this.pb_E5082_ch1_Latch.Click += new System.EventHandler(this.pb_E5082_Latch);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(10, 24);
            this.label57.Name = "label57";
            this.label57.TabIndex = 0;
            this.label57.Text = "Latch:";
            // 
            // gb_E5082_ch2_Overflow
            // 
            this.gb_E5082_ch2_Overflow.Controls.Add(this.label69);
            this.gb_E5082_ch2_Overflow.Controls.Add(this.rb_E5082_ch2_OverflowNormal);
            this.gb_E5082_ch2_Overflow.Controls.Add(this.rb_E5082_ch2_OverflowRing);
            this.gb_E5082_ch2_Overflow.Controls.Add(this.label68);
            this.gb_E5082_ch2_Overflow.Controls.Add(this.tb_E5082_ch2_OverflowMax);
            this.gb_E5082_ch2_Overflow.Controls.Add(this.bt_E5082_ch2_OverflowMax);
            this.gb_E5082_ch2_Overflow.Controls.Add(this.label67);
            this.gb_E5082_ch2_Overflow.Location = new System.Drawing.Point(6, 6);
            this.gb_E5082_ch2_Overflow.Name = "gb_E5082_ch2_Overflow";
            this.gb_E5082_ch2_Overflow.Size = new System.Drawing.Size(284, 100);
            this.gb_E5082_ch2_Overflow.TabIndex = 0;
            this.gb_E5082_ch2_Overflow.Text = "Overflow";
            // 
            // bt_E5082_ch2_OverflowMax
            // 
            this.bt_E5082_ch2_OverflowMax.Location = new System.Drawing.Point(200, 47);
            this.bt_E5082_ch2_OverflowMax.Name = "bt_E5082_ch2_OverflowMax";
            this.bt_E5082_ch2_OverflowMax.Size = new System.Drawing.Size(80, 25);
            this.bt_E5082_ch2_OverflowMax.TabIndex = 5;
            this.bt_E5082_ch2_OverflowMax.Text = "Set";
            this.bt_E5082_ch2_OverflowMax.UseVisualStyleBackColor = true;
            this.bt_E5082_ch2_OverflowMax.Click += new System.EventHandler(this.bt_E5082_OverflowMax);
            // 
            // tb_E5082_ch2_OverflowMax
            // 
            this.tb_E5082_ch2_OverflowMax.Location = new System.Drawing.Point(80, 49);
            this.tb_E5082_ch2_OverflowMax.Name = "tb_E5082_ch2_OverflowMax";
            this.tb_E5082_ch2_OverflowMax.Size = new System.Drawing.Size(110, 21);
            this.tb_E5082_ch2_OverflowMax.TabIndex = 4;
            this.tb_E5082_ch2_OverflowMax.Text = "0";
            this.tb_E5082_ch2_OverflowMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Digit_KeyPress);
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(80, 75);
            this.label67.Name = "label67";
            this.label67.TabIndex = 6;
            this.label67.Text = "0 ~ 4294967295";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(10, 52);
            this.label68.Name = "label68";
            this.label68.TabIndex = 3;
            this.label68.Text = "Maximum:";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(10, 24);
            this.label69.Name = "label69";
            this.label69.TabIndex = 0;
            this.label69.Text = "Mode:";
            // 
            // rb_E5082_ch2_OverflowNormal
            // 
            this.rb_E5082_ch2_OverflowNormal.Location = new System.Drawing.Point(60, 22);
            this.rb_E5082_ch2_OverflowNormal.Name = "rb_E5082_ch2_OverflowNormal";
            this.rb_E5082_ch2_OverflowNormal.Size = new System.Drawing.Size(80, 20);
            this.rb_E5082_ch2_OverflowNormal.TabIndex = 1;
            this.rb_E5082_ch2_OverflowNormal.Checked = true;
            this.rb_E5082_ch2_OverflowNormal.Text = "Normal";
            this.rb_E5082_ch2_OverflowNormal.UseVisualStyleBackColor = true;
            this.rb_E5082_ch2_OverflowNormal.CheckedChanged += new System.EventHandler(this.rb_E5082_OverflowMode_CheckedChanged);
            // 
            // rb_E5082_ch2_OverflowRing
            // 
            this.rb_E5082_ch2_OverflowRing.Location = new System.Drawing.Point(150, 22);
            this.rb_E5082_ch2_OverflowRing.Name = "rb_E5082_ch2_OverflowRing";
            this.rb_E5082_ch2_OverflowRing.Size = new System.Drawing.Size(80, 20);
            this.rb_E5082_ch2_OverflowRing.TabIndex = 2;
            this.rb_E5082_ch2_OverflowRing.Text = "Ring";
            this.rb_E5082_ch2_OverflowRing.UseVisualStyleBackColor = true;
            this.rb_E5082_ch2_OverflowRing.CheckedChanged += new System.EventHandler(this.rb_E5082_OverflowMode_CheckedChanged);
            // 
            // gb_E5082_ch2_Compare
            // 
            this.gb_E5082_ch2_Compare.Controls.Add(this.label75);
            this.gb_E5082_ch2_Compare.Controls.Add(this.pb_E5082_ch2_Compare);
            this.gb_E5082_ch2_Compare.Controls.Add(this.label89);
            this.gb_E5082_ch2_Compare.Controls.Add(this.pb_E5082_ch2_CompareFlag);
            this.gb_E5082_ch2_Compare.Controls.Add(this.label98);
            this.gb_E5082_ch2_Compare.Controls.Add(this.label74);
            this.gb_E5082_ch2_Compare.Controls.Add(this.tb_E5082_ch2_CompareData);
            this.gb_E5082_ch2_Compare.Controls.Add(this.bt_E5082_ch2_CompareData);
            this.gb_E5082_ch2_Compare.Controls.Add(this.label82);
            this.gb_E5082_ch2_Compare.Controls.Add(this.gb_E5082_ch2_CompareMode);
            this.gb_E5082_ch2_Compare.Controls.Add(this.gb_E5082_ch2_CompareOutput);
            this.gb_E5082_ch2_Compare.Location = new System.Drawing.Point(296, 6);
            this.gb_E5082_ch2_Compare.Name = "gb_E5082_ch2_Compare";
            this.gb_E5082_ch2_Compare.Size = new System.Drawing.Size(290, 314);
            this.gb_E5082_ch2_Compare.TabIndex = 3;
            this.gb_E5082_ch2_Compare.Text = "Compare";
            // 
            // gb_E5082_ch2_CompareOutput
            // 
            this.gb_E5082_ch2_CompareOutput.Controls.Add(this.label71);
            this.gb_E5082_ch2_CompareOutput.Controls.Add(this.cb_E5082_ch2_CompareMode);
            this.gb_E5082_ch2_CompareOutput.Controls.Add(this.label72);
            this.gb_E5082_ch2_CompareOutput.Controls.Add(this.rb_E5082_ch2_CompareLevelNormal);
            this.gb_E5082_ch2_CompareOutput.Controls.Add(this.rb_E5082_ch2_CompareLevelReverse);
            this.gb_E5082_ch2_CompareOutput.Controls.Add(this.label70);
            this.gb_E5082_ch2_CompareOutput.Controls.Add(this.tb_E5082_ch2_ComparePulseWidth);
            this.gb_E5082_ch2_CompareOutput.Controls.Add(this.bt_E5082_ch2_ComparePulseWidth);
            this.gb_E5082_ch2_CompareOutput.Controls.Add(this.label84);
            this.gb_E5082_ch2_CompareOutput.Controls.Add(this.label94);
            this.gb_E5082_ch2_CompareOutput.Controls.Add(this.pb_E5082_ch2_CompareDO);
            this.gb_E5082_ch2_CompareOutput.Controls.Add(this.label92);
            this.gb_E5082_ch2_CompareOutput.Controls.Add(this.pb_E5082_ch2_CompareTrigger);
            this.gb_E5082_ch2_CompareOutput.Location = new System.Drawing.Point(6, 158);
            this.gb_E5082_ch2_CompareOutput.Name = "gb_E5082_ch2_CompareOutput";
            this.gb_E5082_ch2_CompareOutput.Size = new System.Drawing.Size(278, 150);
            this.gb_E5082_ch2_CompareOutput.TabIndex = 10;
            this.gb_E5082_ch2_CompareOutput.Text = "Output";
            // 
            // bt_E5082_ch2_ComparePulseWidth
            // 
            this.bt_E5082_ch2_ComparePulseWidth.Location = new System.Drawing.Point(180, 69);
            this.bt_E5082_ch2_ComparePulseWidth.Name = "bt_E5082_ch2_ComparePulseWidth";
            this.bt_E5082_ch2_ComparePulseWidth.Size = new System.Drawing.Size(60, 25);
            this.bt_E5082_ch2_ComparePulseWidth.TabIndex = 7;
            this.bt_E5082_ch2_ComparePulseWidth.Text = "Set";
            this.bt_E5082_ch2_ComparePulseWidth.UseVisualStyleBackColor = true;
            this.bt_E5082_ch2_ComparePulseWidth.Click += new System.EventHandler(this.bt_E5082_ComparePulseWidth);
            // 
            // tb_E5082_ch2_ComparePulseWidth
            // 
            this.tb_E5082_ch2_ComparePulseWidth.Location = new System.Drawing.Point(80, 71);
            this.tb_E5082_ch2_ComparePulseWidth.Name = "tb_E5082_ch2_ComparePulseWidth";
            this.tb_E5082_ch2_ComparePulseWidth.Size = new System.Drawing.Size(90, 21);
            this.tb_E5082_ch2_ComparePulseWidth.TabIndex = 6;
            this.tb_E5082_ch2_ComparePulseWidth.Text = "0";
            this.tb_E5082_ch2_ComparePulseWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Digit_KeyPress);
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(6, 74);
            this.label70.Name = "label70";
            this.label70.TabIndex = 5;
            this.label70.Text = "Pulse width:";
            // 
            // cb_E5082_ch2_CompareMode
            // 
            this.cb_E5082_ch2_CompareMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_E5082_ch2_CompareMode.Items.AddRange(new object[] {
            "Mode 0",
            "Mode 1",
            "Mode 2"});
            this.cb_E5082_ch2_CompareMode.Location = new System.Drawing.Point(80, 18);
            this.cb_E5082_ch2_CompareMode.Name = "cb_E5082_ch2_CompareMode";
            this.cb_E5082_ch2_CompareMode.Size = new System.Drawing.Size(120, 20);
            this.cb_E5082_ch2_CompareMode.TabIndex = 1;
            this.cb_E5082_ch2_CompareMode.SelectedIndexChanged += new System.EventHandler(this.cb_E5082_CompareMode_SelectedIndexChanged);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(6, 22);
            this.label71.Name = "label71";
            this.label71.TabIndex = 0;
            this.label71.Text = "Mode:";
            // 
            // rb_E5082_ch2_CompareLevelReverse
            // 
            this.rb_E5082_ch2_CompareLevelReverse.Location = new System.Drawing.Point(170, 46);
            this.rb_E5082_ch2_CompareLevelReverse.Name = "rb_E5082_ch2_CompareLevelReverse";
            this.rb_E5082_ch2_CompareLevelReverse.Size = new System.Drawing.Size(80, 20);
            this.rb_E5082_ch2_CompareLevelReverse.TabIndex = 4;
            this.rb_E5082_ch2_CompareLevelReverse.Text = "Reverse";
            this.rb_E5082_ch2_CompareLevelReverse.UseVisualStyleBackColor = true;
            this.rb_E5082_ch2_CompareLevelReverse.CheckedChanged += new System.EventHandler(this.rb_E5082_CompareLevel_CheckedChanged);
            // 
            // rb_E5082_ch2_CompareLevelNormal
            // 
            this.rb_E5082_ch2_CompareLevelNormal.Location = new System.Drawing.Point(80, 46);
            this.rb_E5082_ch2_CompareLevelNormal.Name = "rb_E5082_ch2_CompareLevelNormal";
            this.rb_E5082_ch2_CompareLevelNormal.Size = new System.Drawing.Size(80, 20);
            this.rb_E5082_ch2_CompareLevelNormal.TabIndex = 3;
            this.rb_E5082_ch2_CompareLevelNormal.Checked = true;
            this.rb_E5082_ch2_CompareLevelNormal.Text = "Normal";
            this.rb_E5082_ch2_CompareLevelNormal.UseVisualStyleBackColor = true;
            this.rb_E5082_ch2_CompareLevelNormal.CheckedChanged += new System.EventHandler(this.rb_E5082_CompareLevel_CheckedChanged);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(6, 48);
            this.label72.Name = "label72";
            this.label72.TabIndex = 2;
            this.label72.Text = "Level:";
            // 
            // gb_E5082_ch2_CompareMode
            // 
            this.gb_E5082_ch2_CompareMode.Controls.Add(this.label73);
            this.gb_E5082_ch2_CompareMode.Controls.Add(this.rb_E5082_ch2_CompareGreater);
            this.gb_E5082_ch2_CompareMode.Controls.Add(this.rb_E5082_ch2_CompareSmaller);
            this.gb_E5082_ch2_CompareMode.Controls.Add(this.rb_E5082_ch2_CompareBoth);
            this.gb_E5082_ch2_CompareMode.Location = new System.Drawing.Point(6, 106);
            this.gb_E5082_ch2_CompareMode.Name = "gb_E5082_ch2_CompareMode";
            this.gb_E5082_ch2_CompareMode.Size = new System.Drawing.Size(278, 48);
            this.gb_E5082_ch2_CompareMode.TabIndex = 9;
            this.gb_E5082_ch2_CompareMode.Text = "Condition";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(6, 22);
            this.label73.Name = "label73";
            this.label73.TabIndex = 0;
            this.label73.Text = "Count is:";
            // 
            // bt_E5082_ch2_CompareData
            // 
            this.bt_E5082_ch2_CompareData.Location = new System.Drawing.Point(200, 63);
            this.bt_E5082_ch2_CompareData.Name = "bt_E5082_ch2_CompareData";
            this.bt_E5082_ch2_CompareData.Size = new System.Drawing.Size(80, 25);
            this.bt_E5082_ch2_CompareData.TabIndex = 7;
            this.bt_E5082_ch2_CompareData.Text = "Set";
            this.bt_E5082_ch2_CompareData.UseVisualStyleBackColor = true;
            this.bt_E5082_ch2_CompareData.Click += new System.EventHandler(this.bt_E5082_CompareData);
            // 
            // rb_E5082_ch2_CompareBoth
            // 
            this.rb_E5082_ch2_CompareBoth.Location = new System.Drawing.Point(205, 20);
            this.rb_E5082_ch2_CompareBoth.Name = "rb_E5082_ch2_CompareBoth";
            this.rb_E5082_ch2_CompareBoth.Size = new System.Drawing.Size(68, 20);
            this.rb_E5082_ch2_CompareBoth.TabIndex = 3;
            this.rb_E5082_ch2_CompareBoth.Text = "Both";
            this.rb_E5082_ch2_CompareBoth.UseVisualStyleBackColor = true;
            this.rb_E5082_ch2_CompareBoth.CheckedChanged += new System.EventHandler(this.rb_E5082_CompareType_CheckedChanged);
            // 
            // rb_E5082_ch2_CompareSmaller
            // 
            this.rb_E5082_ch2_CompareSmaller.Location = new System.Drawing.Point(135, 20);
            this.rb_E5082_ch2_CompareSmaller.Name = "rb_E5082_ch2_CompareSmaller";
            this.rb_E5082_ch2_CompareSmaller.Size = new System.Drawing.Size(68, 20);
            this.rb_E5082_ch2_CompareSmaller.TabIndex = 2;
            this.rb_E5082_ch2_CompareSmaller.Text = "Smaller";
            this.rb_E5082_ch2_CompareSmaller.UseVisualStyleBackColor = true;
            this.rb_E5082_ch2_CompareSmaller.CheckedChanged += new System.EventHandler(this.rb_E5082_CompareType_CheckedChanged);
            // 
            // rb_E5082_ch2_CompareGreater
            // 
            this.rb_E5082_ch2_CompareGreater.Location = new System.Drawing.Point(65, 20);
            this.rb_E5082_ch2_CompareGreater.Name = "rb_E5082_ch2_CompareGreater";
            this.rb_E5082_ch2_CompareGreater.Size = new System.Drawing.Size(68, 20);
            this.rb_E5082_ch2_CompareGreater.TabIndex = 1;
            this.rb_E5082_ch2_CompareGreater.Checked = true;
            this.rb_E5082_ch2_CompareGreater.Text = "Greater";
            this.rb_E5082_ch2_CompareGreater.UseVisualStyleBackColor = true;
            this.rb_E5082_ch2_CompareGreater.CheckedChanged += new System.EventHandler(this.rb_E5082_CompareType_CheckedChanged);
            // 
            // tb_E5082_ch2_CompareData
            // 
            this.tb_E5082_ch2_CompareData.Location = new System.Drawing.Point(70, 65);
            this.tb_E5082_ch2_CompareData.Name = "tb_E5082_ch2_CompareData";
            this.tb_E5082_ch2_CompareData.Size = new System.Drawing.Size(120, 21);
            this.tb_E5082_ch2_CompareData.TabIndex = 6;
            this.tb_E5082_ch2_CompareData.Text = "0";
            this.tb_E5082_ch2_CompareData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MinusDigit_KeyPress);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(10, 68);
            this.label74.Name = "label74";
            this.label74.TabIndex = 5;
            this.label74.Text = "Data:";
            // 
            // pb_E5082_ch2_Compare
            // 
            this.pb_E5082_ch2_Compare.Image = global::EtherCATClassLibrary.Properties.Resources.white;
            this.pb_E5082_ch2_Compare.Location = new System.Drawing.Point(70, 18);
            this.pb_E5082_ch2_Compare.Name = "pb_E5082_ch2_Compare";
            this.pb_E5082_ch2_Compare.Size = new System.Drawing.Size(26, 25);
            this.pb_E5082_ch2_Compare.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_E5082_ch2_Compare.TabIndex = 1;
            this.pb_E5082_ch2_Compare.TabStop = false;
            this.pb_E5082_ch2_Compare.Text = "white";
            this.pb_E5082_ch2_Compare.Click += new System.EventHandler(this.pb_E5082_Compare);
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(10, 24);
            this.label75.Name = "label75";
            this.label75.TabIndex = 0;
            this.label75.Text = "Compare:";
            // 
            // gb_E5082_ch2_Latch
            // 
            this.gb_E5082_ch2_Latch.Controls.Add(this.label78);
            this.gb_E5082_ch2_Latch.Controls.Add(this.pb_E5082_ch2_Latch);
            this.gb_E5082_ch2_Latch.Controls.Add(this.label87);
            this.gb_E5082_ch2_Latch.Controls.Add(this.pb_E5082_ch2_LatchFlag);
            this.gb_E5082_ch2_Latch.Controls.Add(this.label77);
            this.gb_E5082_ch2_Latch.Controls.Add(this.rb_E5082_ch2_LatchRising);
            this.gb_E5082_ch2_Latch.Controls.Add(this.rb_E5082_ch2_LatchFalling);
            this.gb_E5082_ch2_Latch.Controls.Add(this.rb_E5082_ch2_LatchBoth);
            this.gb_E5082_ch2_Latch.Controls.Add(this.label76);
            this.gb_E5082_ch2_Latch.Controls.Add(this.tb_E5082_ch2_LatchData);
            this.gb_E5082_ch2_Latch.Controls.Add(this.bt_E5082_ch2_LatchData);
            this.gb_E5082_ch2_Latch.Location = new System.Drawing.Point(6, 184);
            this.gb_E5082_ch2_Latch.Name = "gb_E5082_ch2_Latch";
            this.gb_E5082_ch2_Latch.Size = new System.Drawing.Size(284, 114);
            this.gb_E5082_ch2_Latch.TabIndex = 2;
            this.gb_E5082_ch2_Latch.Text = "Latch";
            // 
            // bt_E5082_ch2_LatchData
            // 
            this.bt_E5082_ch2_LatchData.Location = new System.Drawing.Point(200, 77);
            this.bt_E5082_ch2_LatchData.Name = "bt_E5082_ch2_LatchData";
            this.bt_E5082_ch2_LatchData.Size = new System.Drawing.Size(80, 25);
            this.bt_E5082_ch2_LatchData.TabIndex = 10;
            this.bt_E5082_ch2_LatchData.Text = "Read";
            this.bt_E5082_ch2_LatchData.UseVisualStyleBackColor = true;
            this.bt_E5082_ch2_LatchData.Click += new System.EventHandler(this.bt_E5082_LatchGetData);
            // 
            // rb_E5082_ch2_LatchFalling
            // 
            this.rb_E5082_ch2_LatchFalling.Location = new System.Drawing.Point(130, 50);
            this.rb_E5082_ch2_LatchFalling.Name = "rb_E5082_ch2_LatchFalling";
            this.rb_E5082_ch2_LatchFalling.Size = new System.Drawing.Size(72, 20);
            this.rb_E5082_ch2_LatchFalling.TabIndex = 6;
            this.rb_E5082_ch2_LatchFalling.Text = "Falling";
            this.rb_E5082_ch2_LatchFalling.UseVisualStyleBackColor = true;
            this.rb_E5082_ch2_LatchFalling.CheckedChanged += new System.EventHandler(this.rb_E5082_LatchType_CheckedChanged);
            // 
            // rb_E5082_ch2_LatchRising
            // 
            this.rb_E5082_ch2_LatchRising.Location = new System.Drawing.Point(55, 50);
            this.rb_E5082_ch2_LatchRising.Name = "rb_E5082_ch2_LatchRising";
            this.rb_E5082_ch2_LatchRising.Size = new System.Drawing.Size(72, 20);
            this.rb_E5082_ch2_LatchRising.TabIndex = 5;
            this.rb_E5082_ch2_LatchRising.Checked = true;
            this.rb_E5082_ch2_LatchRising.Text = "Rising";
            this.rb_E5082_ch2_LatchRising.UseVisualStyleBackColor = true;
            this.rb_E5082_ch2_LatchRising.CheckedChanged += new System.EventHandler(this.rb_E5082_LatchType_CheckedChanged);
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(10, 82);
            this.label76.Name = "label76";
            this.label76.TabIndex = 8;
            this.label76.Text = "Data:";
            // 
            // tb_E5082_ch2_LatchData
            // 
            this.tb_E5082_ch2_LatchData.Location = new System.Drawing.Point(60, 79);
            this.tb_E5082_ch2_LatchData.Name = "tb_E5082_ch2_LatchData";
            this.tb_E5082_ch2_LatchData.ReadOnly = true;
            this.tb_E5082_ch2_LatchData.Size = new System.Drawing.Size(130, 21);
            this.tb_E5082_ch2_LatchData.TabIndex = 9;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(10, 52);
            this.label77.Name = "label77";
            this.label77.TabIndex = 4;
            this.label77.Text = "Edge:";
            // 
            // pb_E5082_ch2_Latch
            // 
            this.pb_E5082_ch2_Latch.Image = global::EtherCATClassLibrary.Properties.Resources.white;
            this.pb_E5082_ch2_Latch.Location = new System.Drawing.Point(60, 18);
            this.pb_E5082_ch2_Latch.Name = "pb_E5082_ch2_Latch";
            this.pb_E5082_ch2_Latch.Size = new System.Drawing.Size(26, 25);
            this.pb_E5082_ch2_Latch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_E5082_ch2_Latch.TabIndex = 1;
            this.pb_E5082_ch2_Latch.TabStop = false;
            this.pb_E5082_ch2_Latch.Text = "white";
            this.pb_E5082_ch2_Latch.Click += new System.EventHandler(this.pb_E5082_Latch);
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(10, 24);
            this.label78.Name = "label78";
            this.label78.TabIndex = 0;
            this.label78.Text = "Latch:";
            // 
            // bt_E5082_ch1_Mode
            // 
            this.bt_E5082_ch1_Mode.Location = new System.Drawing.Point(8, 78);
            this.bt_E5082_ch1_Mode.Name = "bt_E5082_ch1_Mode";
            this.bt_E5082_ch1_Mode.Size = new System.Drawing.Size(80, 25);
            this.bt_E5082_ch1_Mode.TabIndex = 7;
            this.bt_E5082_ch1_Mode.Text = "Set mode";
            this.bt_E5082_ch1_Mode.UseVisualStyleBackColor = true;
            this.bt_E5082_ch1_Mode.Click += new System.EventHandler(this.bt_E5082_Mode_Click);
            // 
            // bt_E5082_ch2_Mode
            // 
            this.bt_E5082_ch2_Mode.Location = new System.Drawing.Point(8, 78);
            this.bt_E5082_ch2_Mode.Name = "bt_E5082_ch2_Mode";
            this.bt_E5082_ch2_Mode.Size = new System.Drawing.Size(80, 25);
            this.bt_E5082_ch2_Mode.TabIndex = 7;
            this.bt_E5082_ch2_Mode.Text = "Set mode";
            this.bt_E5082_ch2_Mode.UseVisualStyleBackColor = true;
            this.bt_E5082_ch2_Mode.Click += new System.EventHandler(this.bt_E5082_Mode_Click);
            // 
            // cb_E5082_ch2_Mode
            // 
            this.cb_E5082_ch2_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_E5082_ch2_Mode.Items.AddRange(new object[] {
            "Mode 0",
            "Mode 1",
            "Mode 4",
            "Mode 5"});
            this.cb_E5082_ch2_Mode.Location = new System.Drawing.Point(70, 50);
            this.cb_E5082_ch2_Mode.Name = "cb_E5082_ch2_Mode";
            this.cb_E5082_ch2_Mode.Size = new System.Drawing.Size(110, 20);
            this.cb_E5082_ch2_Mode.TabIndex = 6;
            // 
            // bt_E5082_ch1_ApplyInvert
            // 
            this.bt_E5082_ch1_ApplyInvert.Location = new System.Drawing.Point(190, 88);
            this.bt_E5082_ch1_ApplyInvert.Name = "bt_E5082_ch1_ApplyInvert";
            this.bt_E5082_ch1_ApplyInvert.Size = new System.Drawing.Size(85, 25);
            this.bt_E5082_ch1_ApplyInvert.TabIndex = 3;
            this.bt_E5082_ch1_ApplyInvert.Text = "Apply Invert";
            this.bt_E5082_ch1_ApplyInvert.UseVisualStyleBackColor = true;
            this.bt_E5082_ch1_ApplyInvert.Click += new System.EventHandler(this.bt_E5082_ApplyInvert);
            // 
            // bt_E5082_ch2_ApplyInvert
            // 
            this.bt_E5082_ch2_ApplyInvert.Location = new System.Drawing.Point(190, 88);
            this.bt_E5082_ch2_ApplyInvert.Name = "bt_E5082_ch2_ApplyInvert";
            this.bt_E5082_ch2_ApplyInvert.Size = new System.Drawing.Size(85, 25);
            this.bt_E5082_ch2_ApplyInvert.TabIndex = 3;
            this.bt_E5082_ch2_ApplyInvert.Text = "Apply Invert";
            this.bt_E5082_ch2_ApplyInvert.UseVisualStyleBackColor = true;
            this.bt_E5082_ch2_ApplyInvert.Click += new System.EventHandler(this.bt_E5082_ApplyInvert);
            // 
            // gb_E5082_ch1_Initial
            // 
            this.gb_E5082_ch1_Initial.Controls.Add(this.tb_E5082_ch1_Startup);
            this.gb_E5082_ch1_Initial.Controls.Add(this.bt_E5082_ch1_Initial);
            this.gb_E5082_ch1_Initial.Controls.Add(this.label79);
            this.gb_E5082_ch1_Initial.Location = new System.Drawing.Point(6, 110);
            this.gb_E5082_ch1_Initial.Name = "gb_E5082_ch1_Initial";
            this.gb_E5082_ch1_Initial.Size = new System.Drawing.Size(284, 70);
            this.gb_E5082_ch1_Initial.TabIndex = 1;
            this.gb_E5082_ch1_Initial.Text = "Initial value";
            // 
            // bt_E5082_ch1_Initial
            // 
            this.bt_E5082_ch1_Initial.Location = new System.Drawing.Point(200, 20);
            this.bt_E5082_ch1_Initial.Name = "bt_E5082_ch1_Initial";
            this.bt_E5082_ch1_Initial.Size = new System.Drawing.Size(80, 25);
            this.bt_E5082_ch1_Initial.TabIndex = 1;
            this.bt_E5082_ch1_Initial.Text = "Set";
            this.bt_E5082_ch1_Initial.UseVisualStyleBackColor = true;
            this.bt_E5082_ch1_Initial.Click += new System.EventHandler(this.bt_E5082_Initial);
            // 
            // tb_E5082_ch1_Startup
            // 
            this.tb_E5082_ch1_Startup.Location = new System.Drawing.Point(10, 22);
            this.tb_E5082_ch1_Startup.Name = "tb_E5082_ch1_Startup";
            this.tb_E5082_ch1_Startup.Size = new System.Drawing.Size(110, 21);
            this.tb_E5082_ch1_Startup.TabIndex = 0;
            this.tb_E5082_ch1_Startup.Text = "0";
            this.tb_E5082_ch1_Startup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MinusDigit_KeyPress);
            // 
            // gb_E5082_ch2_Initial
            // 
            this.gb_E5082_ch2_Initial.Controls.Add(this.tb_E5082_ch2_Startup);
            this.gb_E5082_ch2_Initial.Controls.Add(this.bt_E5082_ch2_Initial);
            this.gb_E5082_ch2_Initial.Controls.Add(this.label80);
            this.gb_E5082_ch2_Initial.Location = new System.Drawing.Point(6, 110);
            this.gb_E5082_ch2_Initial.Name = "gb_E5082_ch2_Initial";
            this.gb_E5082_ch2_Initial.Size = new System.Drawing.Size(284, 70);
            this.gb_E5082_ch2_Initial.TabIndex = 1;
            this.gb_E5082_ch2_Initial.Text = "Initial value";
            // 
            // bt_E5082_ch2_Initial
            // 
            this.bt_E5082_ch2_Initial.Location = new System.Drawing.Point(200, 20);
            this.bt_E5082_ch2_Initial.Name = "bt_E5082_ch2_Initial";
            this.bt_E5082_ch2_Initial.Size = new System.Drawing.Size(80, 25);
            this.bt_E5082_ch2_Initial.TabIndex = 1;
            this.bt_E5082_ch2_Initial.Text = "Set";
            this.bt_E5082_ch2_Initial.UseVisualStyleBackColor = true;
            this.bt_E5082_ch2_Initial.Click += new System.EventHandler(this.bt_E5082_Initial);
            // 
            // tb_E5082_ch2_Startup
            // 
            this.tb_E5082_ch2_Startup.Location = new System.Drawing.Point(10, 22);
            this.tb_E5082_ch2_Startup.Name = "tb_E5082_ch2_Startup";
            this.tb_E5082_ch2_Startup.Size = new System.Drawing.Size(110, 21);
            this.tb_E5082_ch2_Startup.TabIndex = 0;
            this.tb_E5082_ch2_Startup.Text = "0";
            this.tb_E5082_ch2_Startup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MinusDigit_KeyPress);
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(10, 48);
            this.label79.Name = "label79";
            this.label79.TabIndex = 2;
            this.label79.Text = "-2147483648 ~ 2147483647";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(10, 48);
            this.label80.Name = "label80";
            this.label80.TabIndex = 2;
            this.label80.Text = "-2147483648 ~ 2147483647";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(70, 90);
            this.label81.Name = "label81";
            this.label81.TabIndex = 8;
            this.label81.Text = "-2147483648 ~ 2147483647";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(70, 90);
            this.label82.Name = "label82";
            this.label82.TabIndex = 8;
            this.label82.Text = "-2147483648 ~ 2147483647";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(80, 96);
            this.label83.Name = "label83";
            this.label83.TabIndex = 8;
            this.label83.Text = "0 ~ 4294967295";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(80, 96);
            this.label84.Name = "label84";
            this.label84.TabIndex = 8;
            this.label84.Text = "0 ~ 4294967295";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(6, 52);
            this.label85.Name = "label85";
            this.label85.TabIndex = 1;
            this.label85.Text = "DI:";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(6, 52);
            this.label86.Name = "label86";
            this.label86.TabIndex = 1;
            this.label86.Text = "DI:";
            // 
            // cb_AIPUH_EnableAll
            // 
            this.cb_AIPUH_EnableAll.AutoSize = true;
            this.cb_AIPUH_EnableAll.Location = new System.Drawing.Point(10, 25);
            this.cb_AIPUH_EnableAll.Name = "cb_AIPUH_EnableAll";
            this.cb_AIPUH_EnableAll.TabIndex = 0;
            this.cb_AIPUH_EnableAll.Text = "Enable all";
            this.cb_AIPUH_EnableAll.UseVisualStyleBackColor = true;
            this.cb_AIPUH_EnableAll.CheckedChanged += new System.EventHandler(this.cb_AIPUH_EnableAll_CheckedChanged);
            // 
            // bt_AIPUH_ApplyEnable
            // 
            this.bt_AIPUH_ApplyEnable.Location = new System.Drawing.Point(8, 52);
            this.bt_AIPUH_ApplyEnable.Name = "bt_AIPUH_ApplyEnable";
            this.bt_AIPUH_ApplyEnable.Size = new System.Drawing.Size(108, 25);
            this.bt_AIPUH_ApplyEnable.TabIndex = 1;
            this.bt_AIPUH_ApplyEnable.Text = "Apply";
            this.bt_AIPUH_ApplyEnable.UseVisualStyleBackColor = true;
            this.bt_AIPUH_ApplyEnable.Click += new System.EventHandler(this.bt_AIPUH_ApplyEnable_Click);
            // 
            // gb_AIPUH_EnableChannel
            // 
            this.gb_AIPUH_EnableChannel.Controls.Add(this.cb_AIPUH_EnableAll);
            this.gb_AIPUH_EnableChannel.Controls.Add(this.bt_AIPUH_ApplyEnable);
            this.gb_AIPUH_EnableChannel.Location = new System.Drawing.Point(456, 116);
            this.gb_AIPUH_EnableChannel.Name = "gb_AIPUH_EnableChannel";
            this.gb_AIPUH_EnableChannel.Size = new System.Drawing.Size(124, 90);
            this.gb_AIPUH_EnableChannel.TabIndex = 2;
            this.gb_AIPUH_EnableChannel.Text = "Channel enable";
            // 
            // rb_E5082_ch1_LatchBoth
            // 
            this.rb_E5082_ch1_LatchBoth.Location = new System.Drawing.Point(205, 50);
            this.rb_E5082_ch1_LatchBoth.Name = "rb_E5082_ch1_LatchBoth";
            this.rb_E5082_ch1_LatchBoth.Size = new System.Drawing.Size(72, 20);
            this.rb_E5082_ch1_LatchBoth.TabIndex = 7;
            this.rb_E5082_ch1_LatchBoth.Text = "Both";
            this.rb_E5082_ch1_LatchBoth.UseVisualStyleBackColor = true;
            this.rb_E5082_ch1_LatchBoth.CheckedChanged += new System.EventHandler(this.rb_E5082_LatchType_CheckedChanged);
            // 
            // rb_E5082_ch2_LatchBoth
            // 
            this.rb_E5082_ch2_LatchBoth.Location = new System.Drawing.Point(205, 50);
            this.rb_E5082_ch2_LatchBoth.Name = "rb_E5082_ch2_LatchBoth";
            this.rb_E5082_ch2_LatchBoth.Size = new System.Drawing.Size(72, 20);
            this.rb_E5082_ch2_LatchBoth.TabIndex = 7;
            this.rb_E5082_ch2_LatchBoth.Text = "Both";
            this.rb_E5082_ch2_LatchBoth.UseVisualStyleBackColor = true;
            this.rb_E5082_ch2_LatchBoth.CheckedChanged += new System.EventHandler(this.rb_E5082_LatchType_CheckedChanged);
            // 
            // pb_E5082_ch1_LatchFlag
            // 
            this.pb_E5082_ch1_LatchFlag.Image = global::EtherCATClassLibrary.Properties.Resources.white;
            this.pb_E5082_ch1_LatchFlag.Location = new System.Drawing.Point(250, 18);
            this.pb_E5082_ch1_LatchFlag.Name = "pb_E5082_ch1_LatchFlag";
            this.pb_E5082_ch1_LatchFlag.Size = new System.Drawing.Size(26, 25);
            this.pb_E5082_ch1_LatchFlag.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_E5082_ch1_LatchFlag.TabIndex = 3;
            this.pb_E5082_ch1_LatchFlag.TabStop = false;
            this.pb_E5082_ch1_LatchFlag.Text = "white";
            this.pb_E5082_ch1_LatchFlag.Click += new System.EventHandler(this.pb_E5082_LatchFlagReset);
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(110, 24);
            this.label88.Name = "label88";
            this.label88.TabIndex = 2;
            this.label88.Text = "Flag (click to clear):";
            // 
            // pb_E5082_ch2_LatchFlag
            // 
            this.pb_E5082_ch2_LatchFlag.Image = global::EtherCATClassLibrary.Properties.Resources.white;
            this.pb_E5082_ch2_LatchFlag.Location = new System.Drawing.Point(250, 18);
            this.pb_E5082_ch2_LatchFlag.Name = "pb_E5082_ch2_LatchFlag";
            this.pb_E5082_ch2_LatchFlag.Size = new System.Drawing.Size(26, 25);
            this.pb_E5082_ch2_LatchFlag.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_E5082_ch2_LatchFlag.TabIndex = 3;
            this.pb_E5082_ch2_LatchFlag.TabStop = false;
            this.pb_E5082_ch2_LatchFlag.Text = "white";
            this.pb_E5082_ch2_LatchFlag.Click += new System.EventHandler(this.pb_E5082_LatchFlagReset);
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(110, 24);
            this.label87.Name = "label87";
            this.label87.TabIndex = 2;
            this.label87.Text = "Flag (click to clear):";
            // 
            // pb_E5082_ch1_CompareFlag
            // 
            this.pb_E5082_ch1_CompareFlag.Image = global::EtherCATClassLibrary.Properties.Resources.white;
            this.pb_E5082_ch1_CompareFlag.Location = new System.Drawing.Point(250, 18);
            this.pb_E5082_ch1_CompareFlag.Name = "pb_E5082_ch1_CompareFlag";
            this.pb_E5082_ch1_CompareFlag.Size = new System.Drawing.Size(26, 25);
            this.pb_E5082_ch1_CompareFlag.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_E5082_ch1_CompareFlag.TabIndex = 3;
            this.pb_E5082_ch1_CompareFlag.TabStop = false;
            this.pb_E5082_ch1_CompareFlag.Text = "white";
            this.pb_E5082_ch1_CompareFlag.Click += new System.EventHandler(this.pb_E5082_CompareFlagReset);
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(110, 24);
            this.label90.Name = "label90";
            this.label90.TabIndex = 2;
            this.label90.Text = "Flag (click to clear):";
            // 
            // pb_E5082_ch2_CompareFlag
            // 
            this.pb_E5082_ch2_CompareFlag.Image = global::EtherCATClassLibrary.Properties.Resources.white;
            this.pb_E5082_ch2_CompareFlag.Location = new System.Drawing.Point(250, 18);
            this.pb_E5082_ch2_CompareFlag.Name = "pb_E5082_ch2_CompareFlag";
            this.pb_E5082_ch2_CompareFlag.Size = new System.Drawing.Size(26, 25);
            this.pb_E5082_ch2_CompareFlag.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_E5082_ch2_CompareFlag.TabIndex = 3;
            this.pb_E5082_ch2_CompareFlag.TabStop = false;
            this.pb_E5082_ch2_CompareFlag.Text = "white";
            this.pb_E5082_ch2_CompareFlag.Click += new System.EventHandler(this.pb_E5082_CompareFlagReset);
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(110, 24);
            this.label89.Name = "label89";
            this.label89.TabIndex = 2;
            this.label89.Text = "Flag (click to clear):";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(80, 124);
            this.label91.Name = "label91";
            this.label91.TabIndex = 11;
            this.label91.Text = "Output level:";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(80, 124);
            this.label92.Name = "label92";
            this.label92.TabIndex = 11;
            this.label92.Text = "Output level:";
            // 
            // pb_E5082_ch1_CompareDO
            // 
            this.pb_E5082_ch1_CompareDO.Enabled = false;
            this.pb_E5082_ch1_CompareDO.Image = global::EtherCATClassLibrary.Properties.Resources.white;
            this.pb_E5082_ch1_CompareDO.Location = new System.Drawing.Point(40, 118);
            this.pb_E5082_ch1_CompareDO.Name = "pb_E5082_ch1_CompareDO";
            this.pb_E5082_ch1_CompareDO.Size = new System.Drawing.Size(26, 25);
            this.pb_E5082_ch1_CompareDO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_E5082_ch1_CompareDO.TabIndex = 10;
            this.pb_E5082_ch1_CompareDO.TabStop = false;
            this.pb_E5082_ch1_CompareDO.Text = "white";
            this.pb_E5082_ch1_CompareDO.Click += new System.EventHandler(this.pb_E5082_CompareDO);
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(6, 124);
            this.label93.Name = "label93";
            this.label93.TabIndex = 9;
            this.label93.Text = "DO:";
            // 
            // pb_E5082_ch1_CompareTrigger
            // 
            this.pb_E5082_ch1_CompareTrigger.Enabled = false;
            this.pb_E5082_ch1_CompareTrigger.Location = new System.Drawing.Point(170, 118);
            this.pb_E5082_ch1_CompareTrigger.Name = "pb_E5082_ch1_CompareTrigger";
            this.pb_E5082_ch1_CompareTrigger.Size = new System.Drawing.Size(80, 25);
            this.pb_E5082_ch1_CompareTrigger.TabIndex = 12;
            this.pb_E5082_ch1_CompareTrigger.Text = "Trigger";
            this.pb_E5082_ch1_CompareTrigger.UseVisualStyleBackColor = true;
            this.pb_E5082_ch1_CompareTrigger.Click += new System.EventHandler(this.bt_E5082_CompareTrigger);
            // 
            // pb_E5082_ch2_CompareDO
            // 
            this.pb_E5082_ch2_CompareDO.Enabled = false;
            this.pb_E5082_ch2_CompareDO.Image = global::EtherCATClassLibrary.Properties.Resources.white;
            this.pb_E5082_ch2_CompareDO.Location = new System.Drawing.Point(40, 118);
            this.pb_E5082_ch2_CompareDO.Name = "pb_E5082_ch2_CompareDO";
            this.pb_E5082_ch2_CompareDO.Size = new System.Drawing.Size(26, 25);
            this.pb_E5082_ch2_CompareDO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_E5082_ch2_CompareDO.TabIndex = 10;
            this.pb_E5082_ch2_CompareDO.TabStop = false;
            this.pb_E5082_ch2_CompareDO.Text = "white";
            this.pb_E5082_ch2_CompareDO.Click += new System.EventHandler(this.pb_E5082_CompareDO);
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(6, 124);
            this.label94.Name = "label94";
            this.label94.TabIndex = 9;
            this.label94.Text = "DO:";
            // 
            // pb_E5082_ch2_CompareTrigger
            // 
            this.pb_E5082_ch2_CompareTrigger.Enabled = false;
            this.pb_E5082_ch2_CompareTrigger.Location = new System.Drawing.Point(170, 118);
            this.pb_E5082_ch2_CompareTrigger.Name = "pb_E5082_ch2_CompareTrigger";
            this.pb_E5082_ch2_CompareTrigger.Size = new System.Drawing.Size(80, 25);
            this.pb_E5082_ch2_CompareTrigger.TabIndex = 12;
            this.pb_E5082_ch2_CompareTrigger.Text = "Trigger";
            this.pb_E5082_ch2_CompareTrigger.UseVisualStyleBackColor = true;
            this.pb_E5082_ch2_CompareTrigger.Click += new System.EventHandler(this.bt_E5082_CompareTrigger);
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(120, 22);
            this.label95.Name = "label95";
            this.label95.TabIndex = 2;
            this.label95.Text = "(click a DO lamp)";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(120, 22);
            this.label96.Name = "label96";
            this.label96.TabIndex = 2;
            this.label96.Text = "(click a DO lamp)";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(10, 44);
            this.label98.Name = "label98";
            this.label98.TabIndex = 4;
            this.label98.Text = "(click a lamp to switch it)";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(10, 44);
            this.label97.Name = "label97";
            this.label97.TabIndex = 4;
            this.label97.Text = "(click a lamp to switch it)";
            // 
            // TabModule_AOH
            // 
            this.TabModule_AOH.AutoScroll = true;
            this.TabModule_AOH.BackColor = System.Drawing.SystemColors.Control;
            this.TabModule_AOH.Controls.Add(this.label106);
            this.TabModule_AOH.Controls.Add(this.cb_AOH_ChannelIndex);
            this.TabModule_AOH.Controls.Add(this.cb_AOH_AllfollowCH0);
            this.TabModule_AOH.Controls.Add(this.label105);
            this.TabModule_AOH.Controls.Add(this.cb_AOH_OutputRange);
            this.TabModule_AOH.Controls.Add(this.bt_AOH_ApplyChannel);
            this.TabModule_AOH.Controls.Add(this.lvModule_AOH);
            this.TabModule_AOH.Controls.Add(this.label104);
            this.TabModule_AOH.Controls.Add(this.tb_AOH_CurrentValue1);
            this.TabModule_AOH.Controls.Add(this.label103);
            this.TabModule_AOH.Controls.Add(this.tb_AOH_StartupValue);
            this.TabModule_AOH.Controls.Add(this.groupBox2);
            this.TabModule_AOH.Controls.Add(this.groupBox1);
            this.TabModule_AOH.Controls.Add(this.groupBox3);
            this.TabModule_AOH.Location = new System.Drawing.Point(4, 22);
            this.TabModule_AOH.Name = "TabModule_AOH";
            this.TabModule_AOH.Size = new System.Drawing.Size(652, 504);
            this.TabModule_AOH.TabIndex = 8;
            this.TabModule_AOH.Text = "AO (16 bit)";
            this.TabModule_AOH.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel7);
            this.groupBox1.Controls.Add(this.bt_AOH_CaliDefault);
            this.groupBox1.Location = new System.Drawing.Point(412, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(170, 160);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.Text = "Trim";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.bt_AOH_CaliSpanNeg);
            this.panel7.Controls.Add(this.bt_AOH_CaliZero);
            this.panel7.Controls.Add(this.bt_AOH_CaliSpanPos);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(170, 105);
            this.panel7.TabIndex = 0;
            // 
            // bt_AOH_CaliSpanPos
            // 
            this.bt_AOH_CaliSpanPos.Location = new System.Drawing.Point(5, 71);
            this.bt_AOH_CaliSpanPos.Name = "bt_AOH_CaliSpanPos";
            this.bt_AOH_CaliSpanPos.Size = new System.Drawing.Size(155, 25);
            this.bt_AOH_CaliSpanPos.TabIndex = 2;
            this.bt_AOH_CaliSpanPos.Text = "Trim for 10 V";
            this.bt_AOH_CaliSpanPos.UseVisualStyleBackColor = true;
            this.bt_AOH_CaliSpanPos.Click += new System.EventHandler(this.bt_AOH_CaliSpanPos_Click);
            // 
            // bt_AOH_CaliZero
            // 
            this.bt_AOH_CaliZero.Location = new System.Drawing.Point(5, 38);
            this.bt_AOH_CaliZero.Name = "bt_AOH_CaliZero";
            this.bt_AOH_CaliZero.Size = new System.Drawing.Size(155, 25);
            this.bt_AOH_CaliZero.TabIndex = 1;
            this.bt_AOH_CaliZero.Text = "Trim for 0 V";
            this.bt_AOH_CaliZero.UseVisualStyleBackColor = true;
            this.bt_AOH_CaliZero.Click += new System.EventHandler(this.bt_AOH_CaliSpanZero_Click);
            // 
            // bt_AOH_CaliSpanNeg
            // 
            this.bt_AOH_CaliSpanNeg.Location = new System.Drawing.Point(5, 5);
            this.bt_AOH_CaliSpanNeg.Name = "bt_AOH_CaliSpanNeg";
            this.bt_AOH_CaliSpanNeg.Size = new System.Drawing.Size(155, 25);
            this.bt_AOH_CaliSpanNeg.TabIndex = 0;
            this.bt_AOH_CaliSpanNeg.Text = "Trim for -10 V";
            this.bt_AOH_CaliSpanNeg.UseVisualStyleBackColor = true;
            this.bt_AOH_CaliSpanNeg.Click += new System.EventHandler(this.bt_AOH_CaliSpanNeg_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel_AOH_SetValue);
            this.groupBox2.Location = new System.Drawing.Point(8, 236);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(400, 150);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.Text = "Output value";
            // 
            // panel_AOH_SetValue
            // 
            this.panel_AOH_SetValue.Controls.Add(this.label99);
            this.panel_AOH_SetValue.Controls.Add(this.tb_AOH_CurrentValue);
            this.panel_AOH_SetValue.Controls.Add(this.label100);
            this.panel_AOH_SetValue.Controls.Add(this.tb_AOH_Value);
            this.panel_AOH_SetValue.Controls.Add(this.trackBarAOH);
            this.panel_AOH_SetValue.Controls.Add(this.lb_trackbarAOHMin);
            this.panel_AOH_SetValue.Controls.Add(this.lb_trackbarAOHMax);
            this.panel_AOH_SetValue.Controls.Add(this.textBox4);
            this.panel_AOH_SetValue.Controls.Add(this.bt_AOH_ApplyOutput);
            this.panel_AOH_SetValue.Controls.Add(this.bt_AOH_ApplyStartup);
            this.panel_AOH_SetValue.Controls.Add(this.bt_AOH_ApplyFSV);
            this.panel_AOH_SetValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_AOH_SetValue.Name = "panel_AOH_SetValue";
            this.panel_AOH_SetValue.TabIndex = 0;
            // 
            // bt_AOH_ApplyStartup
            // 
            this.bt_AOH_ApplyStartup.Location = new System.Drawing.Point(126, 106);
            this.bt_AOH_ApplyStartup.Name = "bt_AOH_ApplyStartup";
            this.bt_AOH_ApplyStartup.Size = new System.Drawing.Size(110, 25);
            this.bt_AOH_ApplyStartup.TabIndex = 9;
            this.bt_AOH_ApplyStartup.Text = "Apply as startup";
            this.bt_AOH_ApplyStartup.UseVisualStyleBackColor = true;
            this.bt_AOH_ApplyStartup.Click += new System.EventHandler(this.bt_AOH_ApplyStartup_Click);
            // 
            // bt_AOH_ApplyOutput
            // 
            this.bt_AOH_ApplyOutput.Location = new System.Drawing.Point(8, 106);
            this.bt_AOH_ApplyOutput.Name = "bt_AOH_ApplyOutput";
            this.bt_AOH_ApplyOutput.Size = new System.Drawing.Size(110, 25);
            this.bt_AOH_ApplyOutput.TabIndex = 8;
            this.bt_AOH_ApplyOutput.Text = "Apply output";
            this.bt_AOH_ApplyOutput.UseVisualStyleBackColor = true;
            this.bt_AOH_ApplyOutput.Click += new System.EventHandler(this.bt_AOH_ApplyOutput_Click);
            // 
            // tb_AOH_CurrentValue
            // 
            this.tb_AOH_CurrentValue.Location = new System.Drawing.Point(80, 7);
            this.tb_AOH_CurrentValue.Name = "tb_AOH_CurrentValue";
            this.tb_AOH_CurrentValue.ReadOnly = true;
            this.tb_AOH_CurrentValue.Size = new System.Drawing.Size(100, 21);
            this.tb_AOH_CurrentValue.TabIndex = 1;
            // 
            // tb_AOH_Value
            // 
            this.tb_AOH_Value.Location = new System.Drawing.Point(260, 7);
            this.tb_AOH_Value.Name = "tb_AOH_Value";
            this.tb_AOH_Value.Size = new System.Drawing.Size(100, 21);
            this.tb_AOH_Value.TabIndex = 3;
            this.tb_AOH_Value.Text = "0.000";
            this.tb_AOH_Value.TextChanged += new System.EventHandler(this.tb_AOH_Value_TextChanged);
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(8, 10);
            this.label99.Name = "label99";
            this.label99.TabIndex = 0;
            this.label99.Text = "Current:";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(190, 10);
            this.label100.Name = "label100";
            this.label100.TabIndex = 2;
            this.label100.Text = "Set value:";
            // 
            // lb_trackbarAOHMax
            // 
            this.lb_trackbarAOHMax.AutoSize = true;
            this.lb_trackbarAOHMax.Location = new System.Drawing.Point(330, 80);
            this.lb_trackbarAOHMax.Name = "lb_trackbarAOHMax";
            this.lb_trackbarAOHMax.TabIndex = 6;
            this.lb_trackbarAOHMax.Text = "20 mA";
            // 
            // lb_trackbarAOHMin
            // 
            this.lb_trackbarAOHMin.AutoSize = true;
            this.lb_trackbarAOHMin.Location = new System.Drawing.Point(8, 80);
            this.lb_trackbarAOHMin.Name = "lb_trackbarAOHMin";
            this.lb_trackbarAOHMin.TabIndex = 5;
            this.lb_trackbarAOHMin.Text = "0 mA";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(8, 98);
            this.textBox4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(372, 2);
            this.textBox4.TabIndex = 7;
            this.textBox4.TabStop = false;
            // 
            // trackBarAOH
            // 
            this.trackBarAOH.Location = new System.Drawing.Point(8, 35);
            this.trackBarAOH.LargeChange = 1000;
            this.trackBarAOH.Maximum = 20000;
            this.trackBarAOH.Name = "trackBarAOH";
            this.trackBarAOH.Size = new System.Drawing.Size(372, 45);
            this.trackBarAOH.TabIndex = 4;
            this.trackBarAOH.TickFrequency = 1000;
            this.trackBarAOH.Scroll += new System.EventHandler(this.trackBarAOH_Scroll);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.bt_AOH_Save);
            this.groupBox3.Controls.Add(this.bt_AOH_Load);
            this.groupBox3.Location = new System.Drawing.Point(412, 236);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(170, 95);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.Text = "Module config";
            // 
            // bt_AOH_Load
            // 
            this.bt_AOH_Load.Location = new System.Drawing.Point(15, 58);
            this.bt_AOH_Load.Name = "bt_AOH_Load";
            this.bt_AOH_Load.Size = new System.Drawing.Size(140, 25);
            this.bt_AOH_Load.TabIndex = 1;
            this.bt_AOH_Load.Text = "Load from file";
            this.bt_AOH_Load.UseVisualStyleBackColor = true;
            this.bt_AOH_Load.Click += new System.EventHandler(this.bt_Load_Click);
            // 
            // bt_AOH_Save
            // 
            this.bt_AOH_Save.Location = new System.Drawing.Point(15, 25);
            this.bt_AOH_Save.Name = "bt_AOH_Save";
            this.bt_AOH_Save.Size = new System.Drawing.Size(140, 25);
            this.bt_AOH_Save.TabIndex = 0;
            this.bt_AOH_Save.Text = "Save to file";
            this.bt_AOH_Save.UseVisualStyleBackColor = true;
            this.bt_AOH_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // cb_AOH_AllfollowCH0
            // 
            this.cb_AOH_AllfollowCH0.AutoSize = true;
            this.cb_AOH_AllfollowCH0.Location = new System.Drawing.Point(185, 10);
            this.cb_AOH_AllfollowCH0.Name = "cb_AOH_AllfollowCH0";
            this.cb_AOH_AllfollowCH0.TabIndex = 2;
            this.cb_AOH_AllfollowCH0.Text = "All channels follow CH0";
            this.cb_AOH_AllfollowCH0.UseVisualStyleBackColor = true;
            this.cb_AOH_AllfollowCH0.CheckedChanged += new System.EventHandler(this.cb_AOH_AllfollowCH0_CheckedChanged);
            // 
            // bt_AOH_ApplyChannel
            // 
            this.bt_AOH_ApplyChannel.Location = new System.Drawing.Point(220, 36);
            this.bt_AOH_ApplyChannel.Name = "bt_AOH_ApplyChannel";
            this.bt_AOH_ApplyChannel.Size = new System.Drawing.Size(90, 25);
            this.bt_AOH_ApplyChannel.TabIndex = 5;
            this.bt_AOH_ApplyChannel.Text = "Apply range";
            this.bt_AOH_ApplyChannel.UseVisualStyleBackColor = true;
            this.bt_AOH_ApplyChannel.Click += new System.EventHandler(this.bt_AOH_ApplyChannel_Click);
            // 
            // lvModule_AOH
            // 
            this.lvModule_AOH.FullRowSelect = true;
            this.lvModule_AOH.GridLines = true;
            this.lvModule_AOH.HideSelection = false;
            this.lvModule_AOH.Location = new System.Drawing.Point(8, 70);
            this.lvModule_AOH.Name = "lvModule_AOH";
            this.lvModule_AOH.Size = new System.Drawing.Size(400, 130);
            this.lvModule_AOH.TabIndex = 6;
            this.lvModule_AOH.UseCompatibleStateImageBehavior = false;
            this.lvModule_AOH.View = System.Windows.Forms.View.Details;
            // 
            // tb_AOH_StartupValue
            // 
            this.tb_AOH_StartupValue.Location = new System.Drawing.Point(300, 207);
            this.tb_AOH_StartupValue.Name = "tb_AOH_StartupValue";
            this.tb_AOH_StartupValue.ReadOnly = true;
            this.tb_AOH_StartupValue.Size = new System.Drawing.Size(88, 21);
            this.tb_AOH_StartupValue.TabIndex = 10;
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(210, 210);
            this.label103.Name = "label103";
            this.label103.TabIndex = 9;
            this.label103.Text = "Startup value:";
            // 
            // tb_AOH_CurrentValue1
            // 
            this.tb_AOH_CurrentValue1.Location = new System.Drawing.Point(100, 207);
            this.tb_AOH_CurrentValue1.Name = "tb_AOH_CurrentValue1";
            this.tb_AOH_CurrentValue1.ReadOnly = true;
            this.tb_AOH_CurrentValue1.Size = new System.Drawing.Size(100, 21);
            this.tb_AOH_CurrentValue1.TabIndex = 8;
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(8, 210);
            this.label104.Name = "label104";
            this.label104.TabIndex = 7;
            this.label104.Text = "Current value:";
            // 
            // cb_AOH_OutputRange
            // 
            this.cb_AOH_OutputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_AOH_OutputRange.Items.AddRange(new object[] {
            "+/- 10 V",
            "+/- 5 V",
            "0~10 V",
            "0~5 V",
            "0~20 mA",
            "4~20 mA"});
            this.cb_AOH_OutputRange.Location = new System.Drawing.Point(100, 38);
            this.cb_AOH_OutputRange.Name = "cb_AOH_OutputRange";
            this.cb_AOH_OutputRange.Size = new System.Drawing.Size(110, 20);
            this.cb_AOH_OutputRange.TabIndex = 4;
            this.cb_AOH_OutputRange.SelectedIndexChanged += new System.EventHandler(this.cb_AOH_OutputRange_SelectedIndexChanged);
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(8, 42);
            this.label105.Name = "label105";
            this.label105.TabIndex = 3;
            this.label105.Text = "Output range:";
            // 
            // cb_AOH_ChannelIndex
            // 
            this.cb_AOH_ChannelIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_AOH_ChannelIndex.Location = new System.Drawing.Point(100, 8);
            this.cb_AOH_ChannelIndex.Name = "cb_AOH_ChannelIndex";
            this.cb_AOH_ChannelIndex.Size = new System.Drawing.Size(70, 20);
            this.cb_AOH_ChannelIndex.TabIndex = 1;
            this.cb_AOH_ChannelIndex.SelectedIndexChanged += new System.EventHandler(this.cb_AOH_ChannelIndex_SelectedIndexChanged);
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(8, 12);
            this.label106.Name = "label106";
            this.label106.TabIndex = 0;
            this.label106.Text = "Channel:";
            // 
            // bt_AOH_ApplyFSV
            // 
            this.bt_AOH_ApplyFSV.Location = new System.Drawing.Point(244, 106);
            this.bt_AOH_ApplyFSV.Name = "bt_AOH_ApplyFSV";
            this.bt_AOH_ApplyFSV.Size = new System.Drawing.Size(110, 25);
            this.bt_AOH_ApplyFSV.TabIndex = 10;
            this.bt_AOH_ApplyFSV.Text = "Apply as FSV";
            this.bt_AOH_ApplyFSV.UseVisualStyleBackColor = true;
            this.bt_AOH_ApplyFSV.Click += new System.EventHandler(this.bt_AOH_ApplyFSV_Click);
            // 
            // bt_AOH_CaliDefault
            // 
            this.bt_AOH_CaliDefault.Location = new System.Drawing.Point(8, 125);
            this.bt_AOH_CaliDefault.Name = "bt_AOH_CaliDefault";
            this.bt_AOH_CaliDefault.Size = new System.Drawing.Size(155, 25);
            this.bt_AOH_CaliDefault.TabIndex = 1;
            this.bt_AOH_CaliDefault.Text = "Default calibration";
            this.bt_AOH_CaliDefault.UseVisualStyleBackColor = true;
            this.bt_AOH_CaliDefault.Click += new System.EventHandler(this.bt_AOH_CaliDefault_Click);
            // 
            // Info_Name
            // 
            this.Info_Name.HeaderText = "Name";
            this.Info_Name.Name = "Info_Name";
            // 
            // Info_Data
            // 
            this.Info_Data.HeaderText = "Data";
            this.Info_Data.Name = "Info_Data";
            // 
            // Info_DataType
            // 
            this.Info_DataType.HeaderText = "DataType";
            this.Info_DataType.Name = "Info_DataType";
            // 
            // TabModuleInfor_Timer
            // 
            this.TabModuleInfor_Timer.Interval = 100;
            this.TabModuleInfor_Timer.Tick += new System.EventHandler(this.TabModuleInfor_Timer_Tick);
            // 
            // ECATUCTabModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabModule);
            this.Name = "ECATUCTabModule";
            this.Size = new System.Drawing.Size(660, 530);
            this.Load += new System.EventHandler(this.TabSlave_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ECATUCTabModule_KeyDown);
            this.VisibleChanged += new System.EventHandler(this.ECATUCTabModule_VisibleChanged);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel_AOH_SetValue.ResumeLayout(false);
            this.panel_AOH_SetValue.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.TabModule_AOH.ResumeLayout(false);
            this.TabModule_AOH.PerformLayout();
            this.gb_AIPUH_EnableChannel.ResumeLayout(false);
            this.gb_AIPUH_EnableChannel.PerformLayout();
            this.gb_E5082_ch2_Initial.ResumeLayout(false);
            this.gb_E5082_ch2_Initial.PerformLayout();
            this.gb_E5082_ch1_Initial.ResumeLayout(false);
            this.gb_E5082_ch1_Initial.PerformLayout();
            this.gb_E5082_ch2_Latch.ResumeLayout(false);
            this.gb_E5082_ch2_Latch.PerformLayout();
            this.gb_E5082_ch2_CompareMode.ResumeLayout(false);
            this.gb_E5082_ch2_CompareMode.PerformLayout();
            this.gb_E5082_ch2_CompareOutput.ResumeLayout(false);
            this.gb_E5082_ch2_CompareOutput.PerformLayout();
            this.gb_E5082_ch2_Compare.ResumeLayout(false);
            this.gb_E5082_ch2_Compare.PerformLayout();
            this.gb_E5082_ch2_Overflow.ResumeLayout(false);
            this.gb_E5082_ch2_Overflow.PerformLayout();
            this.gb_E5082_ch1_Latch.ResumeLayout(false);
            this.gb_E5082_ch1_Latch.PerformLayout();
            this.gb_E5082_ch1_CompareMode.ResumeLayout(false);
            this.gb_E5082_ch1_CompareMode.PerformLayout();
            this.gb_E5082_ch1_CompareOutput.ResumeLayout(false);
            this.gb_E5082_ch1_CompareOutput.PerformLayout();
            this.gb_E5082_ch1_Compare.ResumeLayout(false);
            this.gb_E5082_ch1_Compare.PerformLayout();
            this.gb_E5082_ch1_Overflow.ResumeLayout(false);
            this.gb_E5082_ch1_Overflow.PerformLayout();
            this.gb_E5082_ch2_DIO.ResumeLayout(false);
            this.gb_E5082_ch2_DIO.PerformLayout();
            this.gb_E5082_ch1_DIO.ResumeLayout(false);
            this.gb_E5082_ch1_DIO.PerformLayout();
            this.gb_E5082_ch2.ResumeLayout(false);
            this.gb_E5082_ch2.PerformLayout();
            this.gb_E5082_ch1.ResumeLayout(false);
            this.gb_E5082_ch1.PerformLayout();
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tp_E5082_ch2.ResumeLayout(false);
            this.tp_E5082_ch2.PerformLayout();
            this.tp_E5082_ch1.ResumeLayout(false);
            this.tp_E5082_ch1.PerformLayout();
            this.tc_E5082.ResumeLayout(false);
            this.TabModule_E5082.ResumeLayout(false);
            this.TabModule_E5082.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.gb_AO_Cali.ResumeLayout(false);
            this.gb_AO_Cali.PerformLayout();
            this.gb_AIPUH_Config.ResumeLayout(false);
            this.gb_AIPUH_Config.PerformLayout();
            this.gb_AO_Config.ResumeLayout(false);
            this.gb_AO_Config.PerformLayout();
            this.gb_AI_Config.ResumeLayout(false);
            this.gb_AI_Config.PerformLayout();
            this.gb_DO32_Config.ResumeLayout(false);
            this.gb_DO32_Config.PerformLayout();
            this.gb_DO16_Config.ResumeLayout(false);
            this.gb_DO16_Config.PerformLayout();
            this.gb_DO8_Config.ResumeLayout(false);
            this.gb_DO8_Config.PerformLayout();
            this.gb_DI32_Config.ResumeLayout(false);
            this.gb_DI32_Config.PerformLayout();
            this.gb_DI16_Config.ResumeLayout(false);
            this.gb_DI16_Config.PerformLayout();
            this.tp_AI_Value.ResumeLayout(false);
            this.tp_AI_Value.PerformLayout();
            this.tp_AI_Mask.ResumeLayout(false);
            this.tp_AI_Mask.PerformLayout();
            this.tc_AI.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.gb_AIPUH_Cali.ResumeLayout(false);
            this.gb_AIPUH_Cali.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.TabModule_AIPUH.ResumeLayout(false);
            this.TabModule_AIPUH.PerformLayout();
            this.gb_DI32_Filter.ResumeLayout(false);
            this.gb_DI32_Filter.PerformLayout();
            this.gb_DI16_Filter.ResumeLayout(false);
            this.gb_DI16_Filter.PerformLayout();
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.TabModule_DO8.ResumeLayout(false);
            this.TabModule_DO8.PerformLayout();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.TabModule_DI32.ResumeLayout(false);
            this.TabModule_DI32.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.TabModule_DO32.ResumeLayout(false);
            this.TabModule_DO32.PerformLayout();
            this.gb_AI_Cali.ResumeLayout(false);
            this.gb_AI_Cali.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel_AO_SetValue.ResumeLayout(false);
            this.panel_AO_SetValue.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.TabModule_AO.ResumeLayout(false);
            this.TabModule_AO.PerformLayout();
            this.TabModule_AI.ResumeLayout(false);
            this.TabModule_AI.PerformLayout();
            this.TabModule_DO16.ResumeLayout(false);
            this.TabModule_DO16.PerformLayout();
            this.TabModule_DI16.ResumeLayout(false);
            this.TabModule_DI16.PerformLayout();
            this.TabModule.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
