/*
 * Declares the fields of a partial WinForms UserControl that shows a tabbed view of modules, and
 * its Dispose override. The TabPage fields are named for DI16, DI32, DO8, DO16, DO32, AI, AO, AOH,
 * AIPUH and E5082, and the AI and E5082 fields include nested TabControls with their own pages.
 * Per-channel digital controls are held in arrays, while analog and E5082 settings use one named
 * control per setting. Dispose is the only method: it releases the components container on the
 * managed path and then always calls the base control. The Timer, TabModule, m_TreeView and
 * m_ListView fields are visible to other types in the assembly, and the rest only inside this
 * class.
 */
using System.ComponentModel;
using System.Windows.Forms;


namespace EtherCATClassLibrary
{
    internal partial class ECATUCTabModule : UserControl
    {
        #region 窗体变量定义
        /// <summary>
        /// Dispose releases this container only when it is non-null, so nothing is freed through it
        /// unless a container has been assigned.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The only Timer among the imported namespaces is System.Windows.Forms.Timer, so its Tick
        /// events run on the UI thread and may update these controls without Invoke; internal
        /// access lets other types in the assembly start or stop it.
        /// </summary>
        internal Timer TabModuleInfor_Timer;
        /// <summary>
        /// Public on an internal class, so it is reachable anywhere in this assembly but not
        /// outside it.
        /// </summary>
        public TabControl TabModule;
        /// <summary>
        /// Name, data and data-type columns; a DataGridViewTextBoxColumn shows each cell as text
        /// and edits it in a TextBox.
        /// </summary>
        private DataGridViewTextBoxColumn Info_Name;
        private DataGridViewTextBoxColumn Info_Data;
        private DataGridViewTextBoxColumn Info_DataType;
        private TabPage TabModule_DI16;
        private TabPage TabModule_DO16;
        private TabPage TabModule_AI;
        private TabPage TabModule_AO;
        private Panel panel15;
        private SplitContainer splitContainer1;
        /// <summary>
        /// The DI16 arrays (buttons, picture boxes, FSV and invert check boxes) are null until an
        /// array is assigned, so indexing them earlier throws NullReferenceException, and an index
        /// past an array's length throws IndexOutOfRangeException.
        /// </summary>
        private Button[] bt_DI16;
        private PictureBox[] pb_DI16;
        private CheckBox[] cb_DI16_FSV;
        private CheckBox[] cb_DI16_Invert;
        /// <summary>
        /// DI32 counterparts of the DI16 arrays, with the same null and length rules.
        /// </summary>
        private Button[] bt_DI32;
        private PictureBox[] pb_DI32;
        private CheckBox[] cb_DI32_FSV;
        private CheckBox[] cb_DI32_Invert;
        private Panel panel16;
        private SplitContainer splitContainer2;
        /// <summary>
        /// Each DO width (8, 16, 32) has its own four arrays; the bt_DO8_Invert, bt_DO16_Invert and
        /// bt_DO32_Invert arrays hold CheckBox elements despite their bt_ prefix, like the cb_ FSV
        /// arrays beside them.
        /// </summary>
        private Button[] bt_DO8;
        private PictureBox[] pb_DO8;
        private CheckBox[] cb_DO8_FSV;
        private CheckBox[] bt_DO8_Invert;
        private Button[] bt_DO16;
        private PictureBox[] pb_DO16;
        private CheckBox[] cb_DO16_FSV;
        private CheckBox[] bt_DO16_Invert;
        private Button[] bt_DO32;
        private PictureBox[] pb_DO32;
        private CheckBox[] cb_DO32_FSV;
        private CheckBox[] bt_DO32_Invert;
        private Panel panel18;
        /// <summary>
        /// The AO page has two span calibration buttons, positive and negative, with no zero
        /// button; the AOH fields further down add one.
        /// </summary>
        private Button bt_AO_CaliSpanPos;
        private Button bt_AO_CaliSpanNeg;
        private Panel panel_AO_SetValue;
        private Button bt_AO_ApplyStartup;
        private Button bt_AO_ApplyOutput;
        private TextBox tb_AO_CurrentValue;
        private TextBox tb_AO_Value;
        private Label label51;
        private Label label50;
        private Label lb_trackbarAOMax;
        private Label lb_trackbarAOMin;
        private TextBox textBox3;
        /// <summary>
        /// TrackBar.Value is an int kept within Minimum..Maximum, and setting it outside that range
        /// throws ArgumentOutOfRangeException, so a fractional output value cannot be held by the
        /// slider directly.
        /// </summary>
        private TrackBar trackBarAO;
        private TextBox tb_AO_StartupValue;
        private Label label47;
        private TextBox tb_AO_CurrentValue1;
        private Label label45;
        private ComboBox cb_AO_OutputRange;
        private Label label33;
        private ComboBox cb_AO_ChannelIndex;
        private Label label31;
        private Panel panel19;
        private Button bt_AI_Apply;
        private ComboBox cb_AI_InputRange;
        private ComboBox cb_AI_IntegrationTime;
        private Label label48;
        private Label label49;
        private Panel panel20;
        private GroupBox gb_AI_Cali;
        private Button bt_AI_CaliSpan;
        private Button bt_AI_CaliZero;
        private TabPage TabModule_DO32;
        private Panel panel1;
        private SplitContainer splitContainer3;
        private TabPage TabModule_DI32;
        private Panel panel2;
        private SplitContainer splitContainer4;
        private ListView lvModule_AO;
        private TabPage TabModule_DO8;
        private Panel panel3;
        private SplitContainer splitContainer5;
        private Button bt_DO8_ApplyInvert;
        private Button bt_DO8_ApplyFSV;
        private Label label4;
        private Label label5;
        private Label label6;
        private Button bt_DO16_ApplyInvert;
        private Button bt_DO16_ApplyFSV;
        private Label label7;
        private Label label8;
        private Label label9;
        private Button bt_DO32_ApplyInvert;
        private Button bt_DO32_ApplyFSV;
        private Label label3;
        private Label label2;
        private Label label1;
        private Button bt_DI16_ApplyInvert;
        private Button bt_DI16_ApplyFSV;
        private Label label10;
        private Label label11;
        private Label label12;
        private Button bt_DI32_ApplyInvert;
        private Button bt_DI32_ApplyFSV;
        private Label label13;
        private Label label14;
        private Label label15;
        private Button bt_AO_ApplyChannel;
        private CheckBox cb_AO_AllfollowCH0;
        private GroupBox gb_DI16_Filter;
        private Label label18;
        private Label label17;
        private Label label16;
        /// <summary>
        /// The DI16 filter low and high values are entered as text; TextBox.Text returns an empty
        /// string rather than null when cleared, so code reading these boxes has to handle empty
        /// input.
        /// </summary>
        private TextBox tb_DI16_DIFilterHigh;
        private TextBox tb_DI16_DIFilterLow;
        private Button bt_DI16_DIFilterApply;
        private Label label20;
        private Label label19;
        private GroupBox gb_DI32_Filter;
        private Button bt_DI32_DIFilterApply;
        private Label label21;
        private Label label22;
        private TextBox tb_DI32_DIFilterHigh;
        private TextBox tb_DI32_DIFilterLow;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        /// <summary>
        /// Each DI and DO page has one raw-data text box, named tb_DI16_RawData through
        /// tb_DO32_RawData.
        /// </summary>
        private TextBox tb_DI16_RawData;
        private Label label27;
        private TextBox tb_DI32_RawData;
        private Label label28;
        private TextBox tb_DO8_RawData;
        private Label label29;
        private TextBox tb_DO16_RawData;
        private Label label30;
        private TextBox tb_DO32_RawData;
        /// <summary>
        /// The AIPUH page has calibration, input-range, enable and config groups, plus a channel
        /// selector and a ListView, like the AI and AO pages.
        /// </summary>
        private TabPage TabModule_AIPUH;
        private Panel panel4;
        private GroupBox gb_AIPUH_Cali;
        private Button bt_AIPUH_CaliSpan;
        private Button bt_AIPUH_CaliZero;
        private Panel panel5;
        private CheckBox cb_AIPUH_AllfollowCH0;
        private Button bt_AIPUH_ApplyInputRange;
        private ComboBox cb_AIPUH_InputRange;
        private ComboBox cb_AIPUH_ChannelIndex;
        private Label label32;
        private Label label34;
        private ListView lvModule_AIPUH;
        private Button bt_AIP_ApplyDataFormat;
        private TextBox tb_AIP_IntegrationTime;
        private ComboBox cb_AIP_DataFormat;
        private Label label35;
        private Label label36;
        private ListView lvModule_AI;
        /// <summary>
        /// Nested TabControl for AI with a mask page and a value page; cb_AI_Mask and tb_AI_Value
        /// are arrays with the same null-until-assigned rule as the digital arrays.
        /// </summary>
        private TabControl tc_AI;
        private TabPage tp_AI_Mask;
        private CheckBox[] cb_AI_Mask;
        private TextBox[] tb_AI_Value;
        private TabPage tp_AI_Value;
        private Button bt_AI_Mask_Apply;
        /// <summary>
        /// Each page has a config group with a Load and a Save button: DI16, DI32, DO8, DO16, DO32,
        /// AI, AO and AIPUH here, and AOH further down.
        /// </summary>
        private GroupBox gb_DI16_Config;
        private Button bt_DI16_Load;
        private Button bt_DI16_Save;
        private GroupBox gb_DI32_Config;
        private Button bt_DI32_Load;
        private Button bt_DI32_Save;
        private GroupBox gb_DO8_Config;
        private Button bt_DO8_Load;
        private Button bt_DO8_Save;
        private GroupBox gb_DO16_Config;
        private Button bt_DO16_Load;
        private Button bt_DO16_Save;
        private GroupBox gb_DO32_Config;
        private Button bt_DO32_Load;
        private Button bt_DO32_Save;
        private GroupBox gb_AI_Config;
        private Button bt_AI_Load;
        private Button bt_AI_Save;
        private GroupBox gb_AO_Config;
        private Button bt_AO_Load;
        private Button bt_AO_Save;
        private GroupBox gb_AIPUH_Config;
        private Button bt_AIPUH_Load;
        private Button bt_AIPUH_Save;
        private Button bt_DO8_HexSend;
        private Button bt_DO16_HexSend;
        /// <summary>
        /// Hex-send buttons for the DO pages; the third one keeps the name bt_DO328_HexSend.
        /// </summary>
        private Button bt_DO328_HexSend;
        private GroupBox gb_AO_Cali;
        private GroupBox groupBox13;
        /// <summary>
        /// The E5082 page holds tc_E5082 with two channel pages, and almost every ch1 field below
        /// has a ch2 field of the same type and role, so a change to one channel's controls has a
        /// matching field on the other.
        /// </summary>
        private TabPage TabModule_E5082;
        private TabControl tc_E5082;
        private TabPage tp_E5082_ch1;
        private TabPage tp_E5082_ch2;
        private Panel panel6;
        private SplitContainer splitContainer6;
        private GroupBox gb_E5082_ch1;
        private GroupBox gb_E5082_ch2;
        /// <summary>
        /// Unlike the ch1/ch2 pairs, these three arrays are not split by channel; they are null
        /// until assigned.
        /// </summary>
        private PictureBox[] pb_E5082_DO;
        private PictureBox[] pb_E5082_DI;
        private CheckBox[] cb_E5082_Invert;
        private Label label38;
        private Label label37;
        private GroupBox gb_E5082_ch1_DIO;
        private GroupBox gb_E5082_ch2_DIO;
        private Label label39;
        private Label label40;
        private TextBox tb_E5082_ch1_Value;
        private Label label43;
        private Label label41;
        private TextBox tb_E5082_ch2_Value;
        private Label label44;
        private Label label42;
        private PictureBox pb_E5082_ch1_Status;
        private Label label46;
        private PictureBox pb_E5082_ch2_Status;
        private Label label52;
        private Button bt_E5082_ch1_Reset;
        private PictureBox pb_E5082_ch1_Overflow;
        private Label label53;
        private ComboBox cb_E5082_ch1_Mode;
        private Button bt_E5082_ch2_Reset;
        private PictureBox pb_E5082_ch2_Overflow;
        private Label label54;
        private GroupBox gb_E5082_ch1_Overflow;
        private Button bt_E5082_ch1_OverflowMax;
        private TextBox tb_E5082_ch1_OverflowMax;
        private Label label63;
        private Label label62;
        private Label label55;
        /// <summary>
        /// WinForms treats RadioButtons with the same parent as mutually exclusive when AutoCheck
        /// is true, so which of the overflow, compare-level, compare-mode and latch choices exclude
        /// each other depends on the containers they are placed in.
        /// </summary>
        private RadioButton rb_E5082_ch1_OverflowNormal;
        private RadioButton rb_E5082_ch1_OverflowRing;
        private GroupBox gb_E5082_ch1_Compare;
        private GroupBox gb_E5082_ch1_CompareOutput;
        private Button bt_E5082_ch1_ComparePulseWidth;
        private TextBox tb_E5082_ch1_ComparePulseWidth;
        private Label label65;
        private ComboBox cb_E5082_ch1_CompareMode;
        private Label label64;
        private RadioButton rb_E5082_ch1_CompareLevelReverse;
        private RadioButton rb_E5082_ch1_CompareLevelNormal;
        private Label label56;
        private GroupBox gb_E5082_ch1_CompareMode;
        private Label label66;
        private Button bt_E5082_ch1_CompareData;
        /// <summary>
        /// Compare-mode choices for channel 1 are greater, smaller and both; the ch2 set repeats
        /// them.
        /// </summary>
        private RadioButton rb_E5082_ch1_CompareBoth;
        private RadioButton rb_E5082_ch1_CompareSmaller;
        private RadioButton rb_E5082_ch1_CompareGreater;
        private TextBox tb_E5082_ch1_CompareData;
        private Label label59;
        private PictureBox pb_E5082_ch1_Compare;
        private Label label60;
        private GroupBox gb_E5082_ch1_Latch;
        private Button bt_E5082_ch1_LatchData;
        private RadioButton rb_E5082_ch1_LatchFalling;
        private RadioButton rb_E5082_ch1_LatchRising;
        private Label label61;
        private TextBox tb_E5082_ch1_LatchData;
        private Label label58;
        private PictureBox pb_E5082_ch1_Latch;
        private Label label57;
        private GroupBox gb_E5082_ch2_Overflow;
        private Button bt_E5082_ch2_OverflowMax;
        private TextBox tb_E5082_ch2_OverflowMax;
        private Label label67;
        private Label label68;
        private Label label69;
        private RadioButton rb_E5082_ch2_OverflowNormal;
        private RadioButton rb_E5082_ch2_OverflowRing;
        private GroupBox gb_E5082_ch2_Compare;
        private GroupBox gb_E5082_ch2_CompareOutput;
        private Button bt_E5082_ch2_ComparePulseWidth;
        private TextBox tb_E5082_ch2_ComparePulseWidth;
        private Label label70;
        private ComboBox cb_E5082_ch2_CompareMode;
        private Label label71;
        private RadioButton rb_E5082_ch2_CompareLevelReverse;
        private RadioButton rb_E5082_ch2_CompareLevelNormal;
        private Label label72;
        private GroupBox gb_E5082_ch2_CompareMode;
        private Label label73;
        private Button bt_E5082_ch2_CompareData;
        private RadioButton rb_E5082_ch2_CompareBoth;
        private RadioButton rb_E5082_ch2_CompareSmaller;
        private RadioButton rb_E5082_ch2_CompareGreater;
        private TextBox tb_E5082_ch2_CompareData;
        private Label label74;
        private PictureBox pb_E5082_ch2_Compare;
        private Label label75;
        private GroupBox gb_E5082_ch2_Latch;
        private Button bt_E5082_ch2_LatchData;
        private RadioButton rb_E5082_ch2_LatchFalling;
        private RadioButton rb_E5082_ch2_LatchRising;
        private Label label76;
        private TextBox tb_E5082_ch2_LatchData;
        private Label label77;
        private PictureBox pb_E5082_ch2_Latch;
        private Label label78;
        private Button bt_E5082_ch1_Mode;
        private Button bt_E5082_ch2_Mode;
        private ComboBox cb_E5082_ch2_Mode;
        private Button bt_E5082_ch1_ApplyInvert;
        private Button bt_E5082_ch2_ApplyInvert;
        private GroupBox gb_E5082_ch1_Initial;
        private Button bt_E5082_ch1_Initial;
        private TextBox tb_E5082_ch1_Startup;
        private GroupBox gb_E5082_ch2_Initial;
        private Button bt_E5082_ch2_Initial;
        private TextBox tb_E5082_ch2_Startup;
        private Label label79;
        private Label label80;
        private Label label81;
        private Label label82;
        private Label label83;
        private Label label84;
        private Label label85;
        private Label label86;
        private CheckBox cb_AIPUH_EnableAll;
        private Button bt_AIPUH_ApplyEnable;
        private GroupBox gb_AIPUH_EnableChannel;
        /// <summary>
        /// Third latch edge option for each channel, next to the rising and falling buttons; it is
        /// exclusive with them only if it shares their parent.
        /// </summary>
        private RadioButton rb_E5082_ch1_LatchBoth;
        private RadioButton rb_E5082_ch2_LatchBoth;
        private PictureBox pb_E5082_ch1_LatchFlag;
        private Label label88;
        private PictureBox pb_E5082_ch2_LatchFlag;
        private Label label87;
        private PictureBox pb_E5082_ch1_CompareFlag;
        private Label label90;
        private PictureBox pb_E5082_ch2_CompareFlag;
        private Label label89;
        private Label label91;
        private Label label92;
        private PictureBox pb_E5082_ch1_CompareDO;
        private Label label93;
        /// <summary>
        /// Declared as a Button although its pb_ prefix is the one used for PictureBox fields
        /// elsewhere; pb_E5082_ch2_CompareTrigger is the same.
        /// </summary>
        private Button pb_E5082_ch1_CompareTrigger;
        private PictureBox pb_E5082_ch2_CompareDO;
        private Label label94;
        private Button pb_E5082_ch2_CompareTrigger;
        private Label label95;
        private Label label96;
        private Label label98;
        private Label label97;
        /// <summary>
        /// The AOH fields repeat the AO set one for one, and add bt_AOH_CaliZero, bt_AOH_ApplyFSV
        /// and bt_AOH_CaliDefault, which have no AO counterpart.
        /// </summary>
        private TabPage TabModule_AOH;
        private GroupBox groupBox1;
        private Panel panel7;
        private Button bt_AOH_CaliSpanPos;
        private Button bt_AOH_CaliZero;
        private Button bt_AOH_CaliSpanNeg;
        private GroupBox groupBox2;
        private Panel panel_AOH_SetValue;
        private Button bt_AOH_ApplyStartup;
        private Button bt_AOH_ApplyOutput;
        private TextBox tb_AOH_CurrentValue;
        private TextBox tb_AOH_Value;
        private Label label99;
        private Label label100;
        private Label lb_trackbarAOHMax;
        private Label lb_trackbarAOHMin;
        private TextBox textBox4;
        private TrackBar trackBarAOH;
        private GroupBox groupBox3;
        private Button bt_AOH_Load;
        private Button bt_AOH_Save;
        private CheckBox cb_AOH_AllfollowCH0;
        private Button bt_AOH_ApplyChannel;
        private ListView lvModule_AOH;
        private TextBox tb_AOH_StartupValue;
        private Label label103;
        private TextBox tb_AOH_CurrentValue1;
        private Label label104;
        private ComboBox cb_AOH_OutputRange;
        private Label label105;
        private ComboBox cb_AOH_ChannelIndex;
        private Label label106;
        private Button bt_AOH_ApplyFSV;
        private Button bt_AOH_CaliDefault;
        /// <summary>
        /// Public TreeView and ListView fields that other types in the assembly can read or replace
        /// directly.
        /// </summary>
        public TreeView m_TreeView;
        public ListView m_ListView;

        /// <summary>
        /// Called with disposing true from Dispose() and with false from the finalizer; only the
        /// true path touches components, because other managed objects may already have been
        /// finalized when the finalizer runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check stops the managed path from throwing NullReferenceException when no
            // container was ever assigned.
            if (disposing && this.components != null)
                this.components.Dispose();
            // Runs on both paths after the components step and releases the control's window
            // handle and its child controls; leaving it out would leak the handle.
            base.Dispose(disposing);
        }

        #endregion
    }
}
