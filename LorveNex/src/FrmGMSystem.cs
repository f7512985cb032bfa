/*
 * Runs a G-code editor and command terminal for a motion device. It opens the device's axes and a
 * G-code system handle, edits programs in a Scintilla control, loads them from a file onto the
 * controller, and sends run, pause, resume, stop and single-line commands. FrmGMSystem_Load opens
 * the handle, reads a per-device ini file and then builds the watch grid, whose twelve rows show
 * command and feedback position, axis state and I/O bits for each axis. After that, TimerProcess
 * is called repeatedly to refresh the grid, extend the traced path in GMPath when X/Y moves, and
 * read the controller's row and state to update the status boxes and highlight the running line.
 * CreateImage rebuilds GMPath from the editor text, PathGraph draws that same object, and closing
 * the form writes the ini file and releases the handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Globalization;
using ScintillaNET;
using Advantech.Motion;
using Advantech.MotionComponent;
using LorveNex.Properties;

namespace LorveNex
{

    public partial class FrmGMSystem : Form
    {
       
        /// <summary>
        /// Static, so every instance shares one axis count, and each constructor that takes
        /// uAxisCount overwrites it. The loops in InitializeForm and TimerProcess walk this many
        /// entries of CmyAxis, so it must not exceed that array's length.
        /// </summary>
        public static uint uDeviceAxisCount = 0;

        /// <summary>
        /// Pairs a start number with a step. autoLine is built as (1, 1), but the numbering code in
        /// this class reads its start and step from lineNumberingDialog.
        /// </summary>
        public struct AutoLineNumbering
        {
            public uint uLineStartIndex;
            public uint uLineIncrease;
            public AutoLineNumbering(uint startIndex, uint Increase)
            {
                uLineStartIndex = startIndex;
                uLineIncrease = Increase;
            }
        }

        /// <summary>
        /// Device handed in by a constructor. When it is null, GMCSystemOpen returns false at once
        /// and the form keeps download, execute and the watch grid disabled.
        /// </summary>
        public MotionDevice CmyDeviceObject = null;
        /// <summary>
        /// One Axis per physical axis, indexed by axis number. It is either passed in or built and
        /// opened by GMCSystemOpen. Axis l is shown in grid column l + 1, because column 0 holds
        /// the row labels.
        /// </summary>
        public Axis[] CmyAxis = null;
        private FindReplace findReplaceDialog; 

        /// <summary>
        /// Width in pixels of margin 0, which shows the line numbers. SetScintillaToCurrentOptions
        /// also subtracts it when sizing the horizontal scroll area.
        /// </summary>
        private const int LINE_NUMBERS_MARGIN_WIDTH = 30;
        /// <summary>
        /// Width of margin 1, the marker margin that the designer makes clickable. It is subtracted
        /// from the scroll width in the same way.
        /// </summary>
        private const int MARKER_MARGIN_WIDTH = 16;

        /// <summary>
        /// Values compared with the state that mAcm_GmGetState returns in TimerProcess. The switch
        /// there handles 0, 1, 2, 3, 5 and 6, so MTS_SinglePause (4) and any other value fall to
        /// default and leave the status boxes unchanged.
        /// </summary>
        private const uint MTS_Stopping = 0;
        private const uint MTS_UnReady = 1;
        private const uint MTS_Ready = 2;
        private const uint MTS_Executing = 3;
        private const uint MTS_SinglePause = 4;
        private const uint MTS_Pause = 5;
        private const uint MTS_Error = 6;
   
        private bool DeviceConnected = false;
        private bool bGMSystemOpen = false;
        /// <summary>
        /// Last state read by TimerProcess. btnPause_Click and btnOption_Click decide from it, so
        /// they act on the state as of the most recent tick, not on a fresh query. It starts at 0,
        /// the same value as MTS_Stopping.
        /// </summary>
        public uint uGmSystemState;
        /// <summary>
        /// Null means the editor text has no file behind it. btnSave_Click then asks for a name,
        /// and btnDownload_Click treats a name that is still null after that as a failed download,
        /// because the job is loaded from the file.
        /// </summary>
        private string GcodeFileName;
        private uint ErrorCode = 0;
        /// <summary>
        /// Axis indices traced as X and Y. They come from the ini data when LoadOperateForm is set,
        /// otherwise they default to 0 and 1, and OptionsDialog can change them.
        /// </summary>
        private int AbscissaAxis = 0;//X
        private int OrdinateAxis = 0;//Y
        /// <summary>
        /// 0 traces command positions; any other value traces feedback positions. InitializeForm,
        /// TimerProcess and CreateImage all read it to pick GetCmdPosition or GetActualPosition.
        /// </summary>
        private int PositionTracking = 0;
        /// <summary>
        /// Last traced X/Y. TimerProcess compares each new reading with these and adds a path point
        /// only when one of them differs.
        /// </summary>
        private double curXPosi = 0.0;
        private double curYPosi = 0.0;
        /// <summary>
        /// Zero-based editor line last moved to by TimerProcess. -1 means none, and then
        /// tbCurrentRow shows 0 instead of CurrentRow + 1.
        /// </summary>
        private int CurrentRow;
        private uint ActualRowOffset = 0;
        /// <summary>
        /// Prompt prefix echoed before each terminal command. FrmGMSystem_Load builds it as
        /// DeviceType + "(M" + BoardID + ")", so board ID 3 gives a name ending in "(M3)".
        /// </summary>
        public string m_DeviceName = "null";
        /// <summary>
        /// Handle filled by mAcm_GmOpen and passed to every mAcm_Gm call. IntPtr.Zero means closed,
        /// and GMCSystemClose does nothing until it is nonzero.
        /// </summary>
        private IntPtr GaldalorHandle = IntPtr.Zero;
        /// <summary>
        /// LineList, ArcList and LocusList are emptied whenever a DXF file is opened.
        /// </summary>
        public ArrayList LineList = new ArrayList();
        public ArrayList ArcList = new ArrayList();
        public ArrayList LocusList = new ArrayList();
        /// <summary>
        /// Path that is traced live and planned from the program. btnPathCurve_Click hands this
        /// same object to PathGraph, so anything that clears or refills it changes what that window
        /// draws.
        /// </summary>
        private GmcPathList GMPath = new GmcPathList();
        /// <summary>
        /// Created in GMCSystemOpen with the axis count. CreateImage plans the path only when this
        /// and CmyAxis are both non-null.
        /// </summary>
        private GmcSystem gmcSystem;
        private int _zoomLevel;
        /// <summary>
        /// Toggled by Ctrl+L in the editor. In the Executing branch of TimerProcess it chooses
        /// between a yellow, focused, highlighted line and a plain caret move.
        /// </summary>
        private bool EnableHighLight = true;
        /// <summary>
        /// When true, the next Executing, Pause or Error tick in TimerProcess moves the caret even
        /// if the row has not changed, and then sets this back to false.
        /// </summary>
        public bool GCodeTabSelected = true;
        private uint GCodeDeviceNum;
        private bool Close_DXF = false;
      
        /// <summary>
        /// Lookup table for CapText: a matched number equal to a point's X is replaced by that
        /// point's Y.
        /// </summary>
        private static List<Point> converseList = new List<Point>();
        /// <summary>
        /// To  obtain a language identifier.
        /// </summary>
        public static String Lan = "en-GB";

        public double leftx = 0.0;
        public double lefty = 0.0;
        public double leftz = 0.0;
        public double rightx = 0.0;
        public double righty = 0.0;
        public double rightz = 0.0;

        #region 用于自动行号

         /// <summary>
         /// One dialog kept for the form's lifetime, so its startNumber and increment persist
         /// between uses. btnNew_Click and the Return-key numbering in GcodeEditorScintilla_KeyUp
         /// read them too.
         /// </summary>
         private LineNumbering lineNumberingDialog = new LineNumbering();
         public AutoLineNumbering autoLine = new AutoLineNumbering(1, 1);
                  
        #endregion

        /// <summary>
        /// The constructors differ only in what they record. Each calls InitializeComponent first
        /// and then turns on user painting with double buffering, so the form paints off-screen in
        /// one pass.
        /// </summary>
        public FrmGMSystem()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        public FrmGMSystem(MotionDevice mdDeviceObject)
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            CmyDeviceObject = mdDeviceObject;
        }

        public FrmGMSystem(MotionDevice mdDeviceObject, uint uAxisCount)
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            CmyDeviceObject = mdDeviceObject;
            uDeviceAxisCount = uAxisCount;
        }

        /// <summary>
        /// Full constructor. The axis count goes into GCodeGlobalVar before InitializeComponent
        /// runs. AxisArray becomes CmyAxis, so GMCSystemOpen will not create or open axes itself.
        /// DeviceNum is kept for the ini file name.
        /// </summary>
        public FrmGMSystem(uint DeviceNum, MotionDevice mdDeviceObject, uint uAxisCount, Axis[] AxisArray, String strLan)
        {
            GCodeGlobalVar.uAxisCount = uAxisCount;
            InitializeComponent();
            GCodeDeviceNum = DeviceNum;
            
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            CmyDeviceObject = mdDeviceObject;
            uDeviceAxisCount = uAxisCount;
            CmyAxis = AxisArray;
            Lan = strLan;


            #region 取消"虚拟轴"减速暂停功能

            // Takes the top byte of DeviceNum and enables btn_Ppoint only when it is 46 or 174.
            // For example, 0x2E000000 >> 24 is 0x2E, which is 46, so the button is enabled;
            // 0x01000000 gives 1 and leaves it disabled.
            if (((DeviceNum >> 24) & 0xFF) == 46 || ((DeviceNum >> 24) & 0xFF) == 174)
            {
                btn_Ppoint.Enabled = true;
            }
            else
            {
                btn_Ppoint.Enabled = false;
            }

            #endregion

        }

        /// <summary>
        /// CmyAxis stays null here, so GMCSystemOpen builds and opens one Axis per axis number.
        /// </summary>
        public FrmGMSystem(MotionDevice mdDeviceObject, uint uAxisCount, String strLan)
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
 
            CmyDeviceObject = mdDeviceObject;
            uDeviceAxisCount = uAxisCount;
            Lan = strLan;
        }
       
        /// <summary>
        /// Order matters here: device name, shared axis count, open, ini file, then InitializeForm.
        /// The ini file is read only after a successful open, and InitializeForm reads the
        /// LoadOperateForm flag that the ini load sets.
        /// </summary>
        private void FrmGMSystem_Load(object sender, EventArgs e)
        {
            if (CmyDeviceObject != null)
            {
                // Only set when a device was passed in; otherwise the prompt prefix stays "null".
                m_DeviceName = CmyDeviceObject.DeviceType + "(M" + CmyDeviceObject.BoardID + ")"; 
            }

            GCodeGlobalVar.uAxisCount = uDeviceAxisCount;

            // GMCSystemOpen first closes any earlier handle, so calling it again does not leak
            // one.
            bGMSystemOpen = GMCSystemOpen();
            if (bGMSystemOpen)
                LoadIniFile();
            InitializeForm();
     
            // The UI culture is changed after InitializeComponent has already applied its
            // resources. It affects only resources looked up later on this thread.
            if (Lan == "zh-CN")
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CN");
        }

        /// <summary>
        /// Resets the editor and terminal, chooses the display axes, builds and sizes the watch
        /// grid, enables controls according to bGMSystemOpen, and fills the grid once from each
        /// axis.
        /// </summary>
        private void InitializeForm()
        {
            int iMaxWidth = 0;
            uint dOldID;
            int l;
            double curAXISPosition = 0;
            double curAXISPosition1 = 0;         
            ushort AxisState = 0;
            uint AxisIOStatus = 0;
          
            // The editor starts disabled. It is enabled by opening a file, starting a new program,
            // or the first Ready tick in TimerProcess.
            GcodeFileName = null;
            GcodeEditorScintilla.Text = "";
            GcodeEditorScintilla.Enabled = false;
            SetScintillaToCurrentOptions();
            // Sets up the G-code lexer; the StyleNeeded handler below relies on this having run.
            GcodeLexer.Init(GcodeEditorScintilla);

            this.Text = "Contoso Gcode Utility";
            TerminalTextBox.Clear();
            comboBoxCommand.Items.Clear();
       
            // LoadOperateForm is true only when ReadFromIniFile succeeded, so the saved X/Y axes
            // and tracking mode are used; otherwise axes 0 and 1 with command positions.
            if(GCodeGlobalVar.LoadOperateForm==true)
            {
                AbscissaAxis=GCodeGlobalVar.GCodeInFo.Form_Option_Param.OperateAxisID_X;
                OrdinateAxis=GCodeGlobalVar.GCodeInFo.Form_Option_Param.OperateAxisID_Y;
                PositionTracking=GCodeGlobalVar.GCodeInFo.Form_Option_Param.OperateCommOrFeedBack;
            }
            else
            {
                AbscissaAxis = 0;
                OrdinateAxis = 1;
                PositionTracking=0;
            }
            // Keeps Y inside the axis range. With a single axis, OrdinateAxis 1 becomes 0, so X
            // and Y then trace the same axis.
            if(OrdinateAxis>=uDeviceAxisCount)
            {
                OrdinateAxis = Convert.ToInt32(uDeviceAxisCount - 1);
            }   
         
            // CurrentRow -1 tells TimerProcess that no line has been highlighted yet.
            curXPosi = curYPosi = 0.0;
            CurrentRow = -1;
      
            // Adds one 50-pixel column per axis after the label column and adds up the widths.
            // With a label column of 80 pixels and 4 axes: 80 + 4 * 50 + 3 = 283, capped at
            // gbPosition.Width - 2 so the grid fits its group box.
            dOldID = uDeviceAxisCount;
            iMaxWidth = WatchGridView.Columns[0].Width;
            for (l = 0; l < dOldID; l++)
            {
                WatchGridView.Columns.Add("Axis" + Convert.ToString(l), string.Format("{0:d}", l) + "-Axis");
                WatchGridView.Columns[l + 1].SortMode = DataGridViewColumnSortMode.NotSortable;
				WatchGridView.Columns[l + 1].Width = 50; 
               
                //设置CellsStatyle
                WatchGridView.Columns[l + 1].DefaultCellStyle.BackColor = WatchGridView.ColumnHeadersDefaultCellStyle.BackColor;
                iMaxWidth += WatchGridView.Columns[l + 1].Width;
            }
            iMaxWidth+=3;
  
            if (iMaxWidth > gbPosition.Width - 2)
            {
                iMaxWidth = gbPosition.Width - 2;
            }

            WatchGridView.Width = iMaxWidth;
            WatchGridView.Columns[0].DefaultCellStyle.BackColor = WatchGridView.ColumnHeadersDefaultCellStyle.BackColor;
            // Frozen keeps the label column in view when the axis columns are scrolled sideways.
            WatchGridView.Columns[0].Frozen = true;
            
            // The variable is reused for height from here on: header height plus each of the
            // twelve row heights, so the grid is exactly tall enough with no vertical scrolling.
            iMaxWidth = WatchGridView.ColumnHeadersHeight;

            WatchGridView.Rows.Add();
            WatchGridView.ReadOnly = true;
            iMaxWidth += WatchGridView.Rows[0].Height;
            // Only the three known languages get a label; any other Lan value leaves rows 0 to 2
            // without text in column 0.
            if (Lan == "en-GB")
                WatchGridView.Rows[0].Cells[0].Value = "Command";
            else if (Lan == "zh-CN")
                WatchGridView.Rows[0].Cells[0].Value = "命令"; 
            else if (Lan == "zh-TW")
                WatchGridView.Rows[0].Cells[0].Value = "命令"; 
        
            WatchGridView.Rows.Add();
            iMaxWidth += WatchGridView.Rows[1].Height;
            if (Lan == "en-GB")
                WatchGridView.Rows[1].Cells[0].Value = "Feedback";
            else if (Lan == "zh-CN")
                WatchGridView.Rows[1].Cells[0].Value = "反馈";
            else if (Lan == "zh-TW")
                WatchGridView.Rows[1].Cells[0].Value = "回饋";
            
            WatchGridView.Rows.Add();
            WatchGridView.ReadOnly = true;//bit data display
            iMaxWidth += WatchGridView.Rows[2].Height;
            if (Lan == "en-GB")
                WatchGridView.Rows[2].Cells[0].Value = "Status";
            else if (Lan == "zh-CN")
                WatchGridView.Rows[2].Cells[0].Value = "状态";
            else if (Lan == "zh-TW")
                WatchGridView.Rows[2].Cells[0].Value = "狀態";
          
          
            // Rows 3 to 11 hold LED images filled by RefreshWatchGridView. Their labels are the
            // same in every language.
            WatchGridView.Rows.Add();
            WatchGridView.ReadOnly = true;//bit data display
            iMaxWidth += WatchGridView.Rows[3].Height;
            WatchGridView.Rows[3].Cells[0].Value = "ServON";
            WatchGridView.Rows.Add();
            WatchGridView.ReadOnly = true;//bit data display
            iMaxWidth += WatchGridView.Rows[4].Height;
            WatchGridView.Rows[4].Cells[0].Value = "ORG";
            WatchGridView.Rows.Add();
            WatchGridView.ReadOnly = true;//bit data display
            iMaxWidth += WatchGridView.Rows[5].Height;
            WatchGridView.Rows[5].Cells[0].Value = "+LMT";
            WatchGridView.Rows.Add();
            WatchGridView.ReadOnly = true;//bit data display
            iMaxWidth += WatchGridView.Rows[6].Height;
            WatchGridView.Rows[6].Cells[0].Value = "-LMT";
            WatchGridView.Rows.Add();
            WatchGridView.ReadOnly = true;//bit data display
            iMaxWidth += WatchGridView.Rows[7].Height;
            WatchGridView.Rows[7].Cells[0].Value = "+SLMT";
            WatchGridView.Rows.Add();
            WatchGridView.ReadOnly = true;//bit data display
            iMaxWidth += WatchGridView.Rows[8].Height;
            WatchGridView.Rows[8].Cells[0].Value = "-SLMT";
            WatchGridView.Rows.Add();
            WatchGridView.ReadOnly = true;//bit data display
            iMaxWidth += WatchGridView.Rows[9].Height;
            WatchGridView.Rows[9].Cells[0].Value = "Alm";
            WatchGridView.Rows.Add();
            WatchGridView.ReadOnly = true;//bit data display
            iMaxWidth += WatchGridView.Rows[10].Height;
            WatchGridView.Rows[10].Cells[0].Value = "EZ";
            WatchGridView.Rows.Add();
            WatchGridView.ReadOnly = true;//bit data display
            iMaxWidth += WatchGridView.Rows[11].Height;
            WatchGridView.Rows[11].Cells[0].Value = "EMG";

            WatchGridView.Height = iMaxWidth;
        
            // Download, execute and the grid work only when the G-code handle opened.
            if (bGMSystemOpen)
            {
                btnDownload.Enabled = true;
                btnExecute.Enabled = true;
                WatchGridView.Enabled = true;
                
                
                // Seeds the live path with the current X/Y so the first TimerProcess tick has a
                // starting point to compare against.
                if (PositionTracking == 0)
                {
                    CmyAxis[AbscissaAxis].GetCmdPosition(ref curXPosi);
                    CmyAxis[OrdinateAxis].GetCmdPosition(ref curYPosi);
                }
                else
                {
                    CmyAxis[AbscissaAxis].GetActualPosition(ref curXPosi);
                    CmyAxis[OrdinateAxis].GetActualPosition(ref curYPosi);
                }
                GMPath.AddBlackPoint((Single)curXPosi, (Single)curYPosi);
            }
            else
            {
                btnDownload.Enabled = false;
                btnExecute.Enabled = false;
                WatchGridView.Enabled = false;
            }
      
            ClearImage();
            DragControl.MoveControl MovePositionControl = new DragControl.MoveControl(gbPosition);          
            // First fill of the grid, so it shows real values before the first timer tick.
            for (l = 0; l < uDeviceAxisCount; l++)
            {
                CmyAxis[l].GetCmdPosition(ref curAXISPosition);
                CmyAxis[l].GetActualPosition(ref curAXISPosition1);
                CmyAxis[l].GetState(ref AxisState);
                CmyAxis[l].GetMotionIO(ref AxisIOStatus);
                RefreshWatchGridView(l, curAXISPosition, curAXISPosition1, AxisState, AxisIOStatus);
            }
            tbCurrentRow.TextAlign = HorizontalAlignment.Right;
        }


        /// <summary>
        /// Writes one axis column of the watch grid. Row 0 is command position, row 1 feedback, row
        /// 2 state text, and rows 3 to 11 are LEDs decoded from uAxisMotionIO. Image 1 means on, 0
        /// means off, and 2 with a light gray background means the check is disabled on that axis.
        /// </summary>
        private void RefreshWatchGridView(int uAxisIndex, double dfCmdPosition, double dfActualPosition, ushort sAxisState, uint uAxisMotionIO)
		{
            // Each value is passed with its GetHashCode as the third argument, alongside the value
            // itself and its display type.
            WatchGridView.SetCellValue(0, uAxisIndex + 1, dfCmdPosition.GetHashCode(), dfCmdPosition, ITEMDATATYPE.NUMBER);				
            WatchGridView.SetCellValue(1, uAxisIndex + 1, dfActualPosition.GetHashCode(), dfActualPosition, ITEMDATATYPE.NUMBER);			
  
            // Only the listed states write text. Any other value leaves the previous text in row
            // 2.
            switch ((AxisState)sAxisState)
            {
                case AxisState.ACSM_AXIS_STATE_CONT_DRIVING:
                    WatchGridView.SetCellValue(2, uAxisIndex + 1, "Continuous Driving".GetHashCode(), "Continuous Driving", ITEMDATATYPE.TEXT);
                    break;
                case AxisState.ACSM_AXIS_STATE_DISABLE:
                    WatchGridView.SetCellValue(2, uAxisIndex + 1, "Disable".GetHashCode(), "Disable", ITEMDATATYPE.TEXT);
                    break;
                case AxisState.ACSM_AXIS_STATE_ERROR_STOP:
                    WatchGridView.SetCellValue(2, uAxisIndex + 1, "Error Stop".GetHashCode(), "Error Stop", ITEMDATATYPE.TEXT);
                    break;
                case AxisState.ACSM_AXIS_STATE_HOMING:
                    WatchGridView.SetCellValue(2, uAxisIndex + 1, "Homing".GetHashCode(), "Homing", ITEMDATATYPE.TEXT);
                    break;
                case AxisState.ACSM_AXIS_STATE_PTP_DRIVING:
                    WatchGridView.SetCellValue(2, uAxisIndex + 1, "PTP Driving".GetHashCode(), "PTP Driving", ITEMDATATYPE.TEXT);
                    break;
                case AxisState.ACSM_AXIS_STATE_READY:
                    WatchGridView.SetCellValue(2, uAxisIndex + 1, "Ready".GetHashCode(), "Ready", ITEMDATATYPE.TEXT);
                    break;
                case AxisState.ACSM_AXIS_STATE_STOPPING:
                    WatchGridView.SetCellValue(2, uAxisIndex + 1, "Stopping".GetHashCode(), "Stopping", ITEMDATATYPE.TEXT);
                    break;
                case AxisState.ACSM_AXIS_STATE_SYNC_DRIVING:
                    WatchGridView.SetCellValue(2, uAxisIndex + 1, "Synchronous Driving".GetHashCode(), "Synchronous Driving", ITEMDATATYPE.TEXT);
                    break;
                case AxisState.ACSM_AXIS_STATE_JOG:
                    WatchGridView.SetCellValue(2, uAxisIndex + 1, "JOG mode motion".GetHashCode(), "JOG mode motion", ITEMDATATYPE.TEXT);
                    break;
                case AxisState.ACSM_AXIS_STATE_MPG:
                    WatchGridView.SetCellValue(2, uAxisIndex + 1, "MPG mode motion".GetHashCode(), "MPG mode motion", ITEMDATATYPE.TEXT);
                    break;
            }

            // The int constructor of BitArray puts bit i of the value at index i. For example,
            // 0x4004 sets indices 2 and 14, so the ServON LED lights, and +LMT lights if hard
            // limits are enabled.
            BitArray IOStatus = new BitArray(new int[] { (int)uAxisMotionIO });

            // Bit 14 drives ServON (row 3) and bit 4 drives ORG (row 4), shown whatever the axis
            // settings are.
            if (IOStatus[14] == true)
                WatchGridView.SetCellValue(3, uAxisIndex + 1, 1, imageLEDList.Images[1], ITEMDATATYPE.IMAGE);
            else
                WatchGridView.SetCellValue(3, uAxisIndex + 1, 0, imageLEDList.Images[0], ITEMDATATYPE.IMAGE);

            if (IOStatus[4] == true)
                WatchGridView.SetCellValue(4, uAxisIndex + 1, 1, imageLEDList.Images[1], ITEMDATATYPE.IMAGE);
            else
                WatchGridView.SetCellValue(4, uAxisIndex + 1, 0, imageLEDList.Images[0], ITEMDATATYPE.IMAGE);
            
            // When hard limits are not enabled (ElEnable), both limit rows turn gray with image 2
            // and bits 2 and 3 are ignored.
            if (CmyAxis[uAxisIndex].ElEnable != HLmtEnable.HLMT_ENABLE)
            {
                WatchGridView.Rows[5].Cells[uAxisIndex + 1].Style.BackColor = Color.LightGray;
                WatchGridView.SetCellValue(5, uAxisIndex + 1, 2, imageLEDList.Images[2], ITEMDATATYPE.IMAGE);
                WatchGridView.Rows[6].Cells[uAxisIndex + 1].Style.BackColor = Color.LightGray;
                WatchGridView.SetCellValue(6, uAxisIndex + 1, 2, imageLEDList.Images[2], ITEMDATATYPE.IMAGE);
            }
            else
            {
                WatchGridView.Rows[5].Cells[uAxisIndex + 1].Style.BackColor = WatchGridView.ColumnHeadersDefaultCellStyle.BackColor;
				if (IOStatus[2] == true)
				{
					// The cell's Value is set to "ON" first; SetCellValue then writes the image
					// into the same cell.
					WatchGridView.Rows[5].Cells[uAxisIndex + 1].Value = "ON";
                    WatchGridView.SetCellValue(5, uAxisIndex + 1, 1, imageLEDList.Images[1], ITEMDATATYPE.IMAGE);
				}
				else
                    WatchGridView.SetCellValue(5, uAxisIndex + 1, 0, imageLEDList.Images[0], ITEMDATATYPE.IMAGE);
                WatchGridView.Rows[6].Cells[uAxisIndex + 1].Style.BackColor = WatchGridView.ColumnHeadersDefaultCellStyle.BackColor;
                if (IOStatus[3] == true)
                {
                    WatchGridView.SetCellValue(6, uAxisIndex + 1, 1, imageLEDList.Images[1], ITEMDATATYPE.IMAGE);
                }
                else
                    WatchGridView.SetCellValue(6, uAxisIndex + 1, 0, imageLEDList.Images[0], ITEMDATATYPE.IMAGE);
            }

            // Soft limits follow the same pattern: gray when SwPelEnable or SwMelEnable is off,
            // otherwise bit 16 for +SLMT and bit 17 for -SLMT. The background is reset on every
            // path so a cell that was gray returns to normal.
            if (CmyAxis[uAxisIndex].SwPelEnable != SwLmtEnable.SLMT_ENABLE)
            {
                WatchGridView.Rows[7].Cells[uAxisIndex + 1].Style.BackColor = Color.LightGray;
                WatchGridView.SetCellValue(7, uAxisIndex + 1, 2, imageLEDList.Images[2], ITEMDATATYPE.IMAGE);
            }
            else if (IOStatus[16] == true)
            {
                WatchGridView.Rows[7].Cells[uAxisIndex + 1].Style.BackColor = WatchGridView.ColumnHeadersDefaultCellStyle.BackColor;
                WatchGridView.SetCellValue(7, uAxisIndex + 1, 1, imageLEDList.Images[1], ITEMDATATYPE.IMAGE); 
            }
            else
            {
                WatchGridView.Rows[7].Cells[uAxisIndex + 1].Style.BackColor = WatchGridView.ColumnHeadersDefaultCellStyle.BackColor;
                WatchGridView.SetCellValue(7, uAxisIndex + 1, 0, imageLEDList.Images[0], ITEMDATATYPE.IMAGE); 
            }
            
            if (CmyAxis[uAxisIndex].SwMelEnable != SwLmtEnable.SLMT_ENABLE)
            {
                WatchGridView.Rows[8].Cells[uAxisIndex + 1].Style.BackColor = Color.LightGray;
                WatchGridView.SetCellValue(8, uAxisIndex + 1, 2, imageLEDList.Images[2], ITEMDATATYPE.IMAGE); 
            }
            else if (IOStatus[17] == true)
            {
                WatchGridView.Rows[8].Cells[uAxisIndex + 1].Style.BackColor = WatchGridView.ColumnHeadersDefaultCellStyle.BackColor;
                WatchGridView.SetCellValue(8, uAxisIndex + 1, 1, imageLEDList.Images[1], ITEMDATATYPE.IMAGE); 
            }
            else
            {
                WatchGridView.Rows[8].Cells[uAxisIndex + 1].Style.BackColor = WatchGridView.ColumnHeadersDefaultCellStyle.BackColor;
                WatchGridView.SetCellValue(8, uAxisIndex + 1, 0, imageLEDList.Images[0], ITEMDATATYPE.IMAGE); 
            }
            
            // The alarm row uses bit 1, but only when AlarmEnable is on.
            if (CmyAxis[uAxisIndex].AlarmEnable != AlarmEnable.ALARM_ENABLE)
            {
                WatchGridView.Rows[9].Cells[uAxisIndex + 1].Style.BackColor = Color.LightGray;
                WatchGridView.SetCellValue(9, uAxisIndex + 1, 2, imageLEDList.Images[2], ITEMDATATYPE.IMAGE); 
            }
            else if (IOStatus[1] == true)
            {
                WatchGridView.Rows[9].Cells[uAxisIndex + 1].Style.BackColor = WatchGridView.ColumnHeadersDefaultCellStyle.BackColor;
                WatchGridView.SetCellValue(9, uAxisIndex + 1, 1, imageLEDList.Images[1], ITEMDATATYPE.IMAGE); 
            }
            else
            {
                WatchGridView.Rows[9].Cells[uAxisIndex + 1].Style.BackColor = WatchGridView.ColumnHeadersDefaultCellStyle.BackColor;
                WatchGridView.SetCellValue(9, uAxisIndex + 1, 0, imageLEDList.Images[0], ITEMDATATYPE.IMAGE); 
            }
            
            // EZ (bit 9) and EMG (bit 6) have no enable setting and always show their bit.
            if (IOStatus[9] == true)
                WatchGridView.SetCellValue(10, uAxisIndex + 1, 1, imageLEDList.Images[1], ITEMDATATYPE.IMAGE);
            else
                WatchGridView.SetCellValue(10, uAxisIndex + 1, 0, imageLEDList.Images[0], ITEMDATATYPE.IMAGE);
            if (IOStatus[6] == true)
                WatchGridView.SetCellValue(11, uAxisIndex + 1, 1, imageLEDList.Images[1], ITEMDATATYPE.IMAGE);
            else
                WatchGridView.SetCellValue(11, uAxisIndex + 1, 0, imageLEDList.Images[0], ITEMDATATYPE.IMAGE); 
        }

        private const int WM_SETREDRAW = 0x000B;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        /// <summary>
        /// Returns true only when a device exists, any axes it had to create all opened, and
        /// mAcm_GmOpen succeeded. Each failure writes a red line to the terminal, and the axis and
        /// handle failures close the system before returning false.
        /// </summary>
        private bool GMCSystemOpen()
        {
            //Initialize XYZ hardware
            GMCSystemClose();

            if (CmyDeviceObject == null)
            {
                return false;
            }
            // Axes are created here only when none were passed in: axis i gets PhyID i on
            // CmyDeviceObject, then each is opened in turn.
            if (CmyAxis == null)
            {
                CmyAxis = new Axis[uDeviceAxisCount];
                for (int i = 0; i < uDeviceAxisCount; i++)
                {
                    CmyAxis[i] = new Axis();
                    CmyAxis[i].MotionDevice = CmyDeviceObject;
                    CmyAxis[i].PhyID = (AxID)i;
                }

                foreach (Axis axis in CmyAxis)
                {
                    // The first axis that fails to open stops the loop.
                    if (axis.Open() != 0)
                    {
                        TerminalTextBox.SelectionColor = System.Drawing.Color.Red;
                        TerminalTextBox.AppendText("Axis can't be initialed");
                        TerminalTextBox.SelectionColor = System.Drawing.Color.Black;
                        GMCSystemClose();
                        return false;
                    }
                }
            }

            // Built before the handle opens, so CreateImage can plan a path even when mAcm_GmOpen
            // then fails.
            gmcSystem = new GmcSystem(uDeviceAxisCount);

            // On failure GMC_SUCCESS has already printed the error code, and the message line
            // follows it.
            if (!GMC_SUCCESS(Motion.mAcm_GmOpen(CmyDeviceObject.Handle, ref GaldalorHandle)))
            {
                TerminalTextBox.SelectionColor = System.Drawing.Color.Red;
                TerminalTextBox.AppendText("GMcode can't be initialed.\n");
                TerminalTextBox.SelectionColor = System.Drawing.Color.Black;

                GMCSystemClose();
                return false;
            }

            TerminalTextBox.SelectionColor = System.Drawing.Color.Blue;
            TerminalTextBox.AppendText("Open device success.\n");
            TerminalTextBox.SelectionColor = System.Drawing.Color.Black;
            return true;
        }

        /// <summary>
        /// Acts only while a handle is open. It saves the operating parameters before releasing the
        /// handle, so settings changed during the session reach the ini file that LoadIniFile reads
        /// next time.
        /// </summary>
        private void GMCSystemClose()
        {
 
            if (GaldalorHandle != IntPtr.Zero)
            {
                // The flag is cleared before writing. For DeviceNum 0x2E000000 the file is
                // "GCode2E000000.ini" in the startup folder, because {0:X} gives uppercase hex
                // with no padding.
                GCodeGlobalVar.LoadOperateForm = false;
                string strPath = System.Windows.Forms.Application.StartupPath;
                string strPamIni = strPath + "\\GCode" + string.Format("{0:X}", GCodeDeviceNum) + ".ini";
                GCodeGlobalVar.GCodeInFo.WriteToIniFile(strPamIni, uDeviceAxisCount);

                // Any nonzero close result is printed, but the handle is cleared either way so a
                // second close does nothing.
                GMC_SUCCESS(Motion.mAcm_GmClose(GaldalorHandle));
                GaldalorHandle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Turns a library return code into a bool and prints nonzero codes in red, in hex and as
        /// the ErrorCode enum name. For example, a ret of 0x81000204 prints "Error
        /// Code[0x81000204]:" followed by that enum name.
        /// </summary>
        private bool GMC_SUCCESS(uint ret)
        {
            if (ret != 0)
            {
                TerminalTextBox.SelectionColor = System.Drawing.Color.Red;
                TerminalTextBox.AppendText("Error Code[0x" + Convert.ToString((Int64)ret, 16) + "]:" + (Advantech.Motion.ErrorCode)ret + ".\n");
                TerminalTextBox.SelectionColor = System.Drawing.Color.Black;
                TerminalTextBox.ScrollToCaret();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Called from outside on a timer. GlobelStatusBar may be null, and then only tbGALDALORState is
        /// updated. The watch grid is refreshed before any G-code state query, so it keeps updating
        /// even when those queries fail.
        /// </summary>
        public void TimerProcess(StatusBar GlobelStatusBar)
        {
            double curAXISPosition = 0;
            double curAXISPosition1 = 0;
            double Pos_x=0;
            double Pos_y=0;
            ushort AxisState = 0;
            uint AxisIOStatus = 0;
            int l;
            // Every axis column is refreshed; at the same time the values for the display axes are
            // picked up, command or feedback according to PositionTracking.
            for (l = 0; l < uDeviceAxisCount; l++)
            {
                CmyAxis[l].GetCmdPosition(ref curAXISPosition);
                CmyAxis[l].GetActualPosition(ref curAXISPosition1);
                CmyAxis[l].GetState(ref AxisState);
                CmyAxis[l].GetMotionIO(ref AxisIOStatus);
                RefreshWatchGridView(l, curAXISPosition, curAXISPosition1, AxisState, AxisIOStatus);
                // When X and Y are the same axis, only this first branch runs, so Pos_y keeps its
                // starting value of 0.
                if (l == AbscissaAxis)
                {
                    if (PositionTracking == 0)
                        Pos_x = curAXISPosition;
                    else 
                        Pos_x = curAXISPosition1;
                }
                else if (l == OrdinateAxis)
                {
                    if (PositionTracking == 0)
                        Pos_y = curAXISPosition;
                    else
                        Pos_y = curAXISPosition1;
                }
            }
            // Repaints the grid now, so it updates before the G-code queries, which may return
            // early.
            WatchGridView.Refresh();
            // A path point is added only when the tracked X/Y position has moved since the last
            // tick. The stored values keep full double precision.
            if (curXPosi != Pos_x || curYPosi != Pos_y)
            {
                GMPath.AddBlackPoint((Single)Pos_x, (Single)Pos_y);
                curXPosi = Pos_x;
                curYPosi = Pos_y;
                if (m_PathGraphFrm != null)
                    m_PathGraphFrm.DrawImage();
            }

            // This local ErrorCode hides the field of the same name inside this method.
            uint RunRows = 0;
            uint ErrorCode = 0;
            uint ErrRows = 0;
            uint uGMStatus = 0;

            uint uSection = 0;
            uint uStep = 0;
            
            // Each of the four queries ends the tick when it fails, after GMC_SUCCESS has printed
            // the code, so the status boxes keep their last text.
            if (!GMC_SUCCESS(Motion.mAcm_GmGetPattern(GaldalorHandle, 3, ref uSection, ref uStep)))
                return;
            if (!GMC_SUCCESS(Motion.mAcm_GmGetError(GaldalorHandle, ref ErrorCode, ref ErrRows)))
                return;          
            if (!GMC_SUCCESS(Motion.mAcm_GmGetCurrentRow(GaldalorHandle, ref RunRows)))
                return;
            // A row value with its high bit set, such as 0xFFFFFFFF, casts to a negative int (-1
            // here) and ends the tick before the state query.
            if ((int)RunRows < 0)
                return;
            if (!GMC_SUCCESS(Motion.mAcm_GmGetState(GaldalorHandle, ref uGMStatus)))
                return;

            // The controller's error is printed with the row shown one-based: RunRows 4 prints "5:
            // Error Code[...]".
            if (ErrorCode != 0)
            {              
                TerminalTextBox.SelectionColor = System.Drawing.Color.Red;
                TerminalTextBox.AppendText((Convert.ToString(RunRows + 1) + ": Error Code[0x" + Convert.ToString((Int64)ErrorCode, 16) + "]:" + (Advantech.Motion.ErrorCode)ErrorCode + ".\n"));
                TerminalTextBox.SelectionColor = System.Drawing.Color.Black;
                TerminalTextBox.ScrollToCaret();
            }

            // Stored for btnPause_Click and btnOption_Click, which read it between ticks.
            uGmSystemState = uGMStatus;
           
            switch (uGmSystemState)
            {
                case MTS_Stopping:
					if (GlobelStatusBar!=null)
						GlobelStatusBar.Text = "Stopping...";
					tbGALDALORState.Text = "Stopping...";
                    
                    CurrentRow = -1;
                    break;
                case MTS_UnReady:
					if (GlobelStatusBar!=null)
						GlobelStatusBar.Text = "UnReady...";
					tbGALDALORState.Text = "UnReady...";                    
                    
                    CurrentRow = -1;
                    break;
                case MTS_Ready:
                     // The text guard makes this branch run once per change into Ready. That is
                     // where the editor is re-enabled, the caret goes back to a line caret, and
                     // highlighting stops.
                     if (tbGALDALORState.Text != "Ready")
                     {                 
                         if (GlobelStatusBar!=null)
                             GlobelStatusBar.Text = "Ready";
                         tbGALDALORState.Text = "Ready";
                         
                         GcodeEditorScintilla.Caret.HighlightCurrentLine = false;
                         GcodeEditorScintilla.Enabled = true;
                         GcodeEditorScintilla.Caret.Style = CaretStyle.Line;
                        
                         CurrentRow = -1;
                     }
                     break;
                case MTS_Executing:
					if (GlobelStatusBar!=null)					
						GlobelStatusBar.Text = "Executing...";
					tbGALDALORState.Text = "Executing...";					

                     // The caret is moved only when the row changed, no row was shown yet, or
                     // GCodeTabSelected asks for it. This stops every tick from stealing focus on
                     // the same line.
                     if (CurrentRow != RunRows || CurrentRow == -1 || GCodeTabSelected == true)
                     {
                         // RunRows is used directly as the zero-based editor line, so controller
                         // row 4 selects the fifth line. Rows past the end of the editor text are
                         // recorded in CurrentRow but leave the caret where it is.
                         if (RunRows >= 0 && RunRows < GcodeEditorScintilla.Lines.Count)
                         {
                             if (EnableHighLight)
                             {
                                 // With highlighting on, the editor takes focus and the running
                                 // line is highlighted in yellow; otherwise the caret moves
                                 // without highlighting.
                                 GcodeEditorScintilla.Selection.BackColor = Color.Yellow;
                                 GcodeEditorScintilla.Focus();
                                 GcodeEditorScintilla.Caret.LineNumber = Convert.ToInt32(RunRows);
                                 GcodeEditorScintilla.Caret.HighlightCurrentLine = true;
                             }
                             else
                             {
                                 GcodeEditorScintilla.Caret.LineNumber = Convert.ToInt32(RunRows);
                                 GcodeEditorScintilla.Caret.HighlightCurrentLine = false;
                             }
                             
                         }

                         // Remembered so the next tick on the same row skips the caret move;
                         // GCodeTabSelected is cleared for the same reason.
                         CurrentRow = (int)RunRows;
                         GCodeTabSelected = false;
                     }
                    break;
                case MTS_Pause:
					if (GlobelStatusBar!=null)
						GlobelStatusBar.Text = "Pause";
					tbGALDALORState.Text = "Pause";					

                    // Pause moves and highlights the line like Executing, but always focuses the
                    // editor whatever EnableHighLight says.
                    if (CurrentRow != RunRows || CurrentRow == -1 || GCodeTabSelected == true)
                    {
                         if (RunRows >= 0 && RunRows < GcodeEditorScintilla.Lines.Count)
                         {
                             GcodeEditorScintilla.Focus();
                             GcodeEditorScintilla.Caret.LineNumber = Convert.ToInt32(RunRows);
                             GcodeEditorScintilla.Caret.HighlightCurrentLine = true;
                         }

                         CurrentRow = (int)RunRows;
                         GCodeTabSelected = false;
                    }
                     break;
                case MTS_Error:
					if (GlobelStatusBar!=null)
						GlobelStatusBar.Text = "Error";
					tbGALDALORState.Text = "Error";					

                    if (CurrentRow != RunRows || CurrentRow == -1 || GCodeTabSelected == true)
                    {                       								  						 
						// The Error branch moves the caret only for RunRows above 0, so an error
						// on the first line is not selected here.
						if (RunRows > 0 && RunRows < GcodeEditorScintilla.Lines.Count)
						{
                            GcodeEditorScintilla.Focus();
							GcodeEditorScintilla.Caret.LineNumber = Convert.ToInt32(RunRows);
							GcodeEditorScintilla.Caret.HighlightCurrentLine = true;
						}
				
                        CurrentRow = (int)RunRows;
                        GCodeTabSelected = false;
                    }
                     break;
                default:
                    break;
            }

            // Shows a one-based row, or 0 when no row is current. CurrentRow 4 displays "5".
            if (CurrentRow == -1)
                tbCurrentRow.Text = Convert.ToString(0);
            else
                tbCurrentRow.Text = Convert.ToString(CurrentRow + 1);
            
        }

        /// <summary>
        /// True when the character at index is in the range 0x4E00 to 0x9FFF, the CJK Unified
        /// Ideographs block; for example "中" (U+4E2D) returns true. An empty string returns false
        /// without being indexed, and a lone surrogate at index makes ConvertToUtf32 throw.
        /// </summary>
        protected bool IsChineseLetter(string input, int index)
        {
            int codeNum = 0;

            int begin = Convert.ToInt32("4e00", 16);
            int end = Convert.ToInt32("9fff", 16);

            if (input != "")
            {
                codeNum = char.ConvertToUtf32(input, index);
                if (codeNum >= begin && codeNum <= end)
                    return true;
                else
                    return false;
            }

            return false;
        }

        /// <summary>
        /// The path is cleared and its start is seeded from the two display axes, in command or
        /// feedback terms according to PositionTracking; then the editor's program is planned
        /// into it.
        /// </summary>
        private void CreateImage()
        {
            GMPath.Clear();

            //**初始化位置            
            double curXPosition=0;
            double curYPosition=0;
            if (CmyAxis != null && gmcSystem != null)
            {
                if (PositionTracking == 0)
                {
                    CmyAxis[AbscissaAxis].GetCmdPosition(ref curXPosition);
                    CmyAxis[OrdinateAxis].GetCmdPosition(ref curYPosition);
                }
                else
                {
                    CmyAxis[AbscissaAxis].GetActualPosition(ref curXPosition);
                    CmyAxis[OrdinateAxis].GetActualPosition(ref curYPosition);
                }
                // Only the two display axes are seeded in CurrentLocation; other axes keep
                // whatever values gmcSystem already held.
                gmcSystem.CurrentLocation[AbscissaAxis] = curXPosition;
                gmcSystem.CurrentLocation[OrdinateAxis] = curYPosition;
                // The text is split on '\n' alone, so with CRLF line endings each line passed to
                // GetPath still ends in '\r'.
                gmcSystem.GetPath(GcodeEditorScintilla.Text.Split('\n'), GMPath, AbscissaAxis, OrdinateAxis);
            }

            // Redraws only when the path window has been created; otherwise GMPath is just
            // refilled for later.
            if (m_PathGraphFrm != null)
                m_PathGraphFrm.DrawImage(GMPath);
        }

        /// <summary>
        /// Empties the shared path and, if the path window exists, clears its drawing.
        /// </summary>
        private void ClearImage()
        {
            if (this.GMPath != null)
                this.GMPath.Clear();
            if (m_PathGraphFrm != null)
                m_PathGraphFrm.ClearImage();
        }

        private void copyToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            TerminalTextBox.Copy();
        }

        /// <summary>
        /// This menu item selects all terminal text; it does not delete it.
        /// </summary>
        private void clearToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            TerminalTextBox.SelectAll();
        }

        /// <summary>
        /// This one empties the terminal.
        /// </summary>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TerminalTextBox.Clear();
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GcodeEditorScintilla.UndoRedo.Undo();
        }

        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GcodeEditorScintilla.UndoRedo.Redo();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GcodeEditorScintilla.Selection.SelectAll();
        }

        /// <summary>
        /// Always asks for a name, even when the editor already has one, then saves to it and shows
        /// the path in the title. Cancelling leaves the current name as it was.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "CNC files (*.ncd;*.nc)|*.ncd;*.nc";

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    GcodeFileName = dlg.FileName;
                }
                else
                    return;
            }

            Save(GcodeFileName);
            this.Text = "Contoso Gcode Utility " + GcodeFileName.ToString();
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GcodeEditorScintilla.Clipboard.Cut();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GcodeEditorScintilla.Clipboard.Copy();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GcodeEditorScintilla.Clipboard.Paste();
        }

        private void EditMenu_FindTool_Click(object sender, EventArgs e)
        {
            GcodeEditorScintilla.FindReplace.ShowFind();
        }

        private void FrmGMSystem_FormClosing(object sender, FormClosingEventArgs e)
        {
            GMCSystemClose();
        }

        /// <summary>
        /// Runs only on Enter (key value 13). The text is upper-cased before it is matched or sent,
        /// so typing "xq" sends "XQ". The typed text, in its original case, is added to the top of
        /// the history list, and repeats are kept.
        /// </summary>
        private void comboBoxCommand_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyValue != (char)13)
                return;

            string strTempBuf = null;
            strTempBuf = comboBoxCommand.Text.ToUpper();

            if (strTempBuf.Length == 0)
                return;

            TerminalTextBox.AppendText(m_DeviceName + ">" + comboBoxCommand.Text + "\n");
            comboBoxCommand.Items.Insert(0, comboBoxCommand.Text);
            comboBoxCommand.Text = "";
            // HELP and CLR are handled here and never reach the controller.
            if (strTempBuf.CompareTo("HELP") == 0)
            {
                TerminalTextBox.AppendText(Resources.strGALDALORCmdHelpContent);
                TerminalTextBox.AppendText("\n");
                TerminalTextBox.ScrollToCaret();
                return;
            }
            // After Clear the combo text is already empty, so the echo prints only the prompt and
            // ">".
            if (strTempBuf.CompareTo("CLR") == 0)
            {
                TerminalTextBox.Clear();
                comboBoxCommand.Items.Clear();
                TerminalTextBox.AppendText(m_DeviceName + ">" + comboBoxCommand.Text + "\n");
                return;
            }
            // Any other command goes to mAcm_GmCommand; a failure is printed by GMC_SUCCESS and
            // the terminal is not scrolled.
            if (!GMC_SUCCESS(Motion.mAcm_GmCommand(GaldalorHandle, strTempBuf)))
            {
                return;
            }
            TerminalTextBox.ScrollToCaret();
        }

        /// <summary>
        /// Replaces the number after a match's first two characters using converseList. For "AB12"
        /// with a point (12, 7) it returns "AB7"; with no matching X it returns the match
        /// unchanged. A non-numeric tail makes Convert.ToInt32 throw, and that exception is
        /// rethrown to the caller.
        /// </summary>
        private static String CapText(Match m)
        {
            // Get the matched string.
            String s = m.ToString();

            int asc;
            try
            {
                asc = Convert.ToInt32((s.Substring(2)));
                foreach (Point point in converseList)
                {
                    if (point.X == asc)
                        return (s.Substring(0, 2) + point.Y.ToString());
                }
            }
            catch (Exception)
            {
                throw;
            }

            return s;
        }

        private void LoadDXF(String FilePath)
        {

            String strGCData;

            // The buffer's capacity and uOutGCTextLength are set to the same 2559744, so the
            // library is told how much room the buffer has.
            StringBuilder sbOutGCTextBuf = new StringBuilder("", 2559744);
            UInt32 uOutGCTextLength = 0;
            UInt32 uErrorCode = 0;
            double dScaler = 1;

            //调用接口函数mAcm_GmDxfToGCodeText
            uOutGCTextLength = 2559744;
            uErrorCode = Motion.mAcm_GmDxfToGCodeText(FilePath, dScaler, sbOutGCTextBuf, ref uOutGCTextLength);
            // On a nonzero code only a message box appears, and the editor text is left as it was.
            if (uErrorCode != 0)
            {
                MessageBox.Show("Load DXF failed with ErrorCode:" + uErrorCode.ToString(), "Test DXF");
                return;
            }

            // Fixed setup lines go before the converted program and "M30" is appended after it, so
            // the editor holds header, DXF moves and end line in that order.
            strGCData = "HF 1200\n";
            strGCData += "LF 120\n";
            strGCData += "F 600\n";
            strGCData += "AC 180000\n";
            strGCData += "DC 180000\n";
            strGCData += "G0 X0 Y0\n";
            strGCData += "G90\n";
            strGCData += "G62\n";
            GcodeEditorScintilla.Text = "";
            GcodeEditorScintilla.AppendText(strGCData);
            GcodeEditorScintilla.AppendText(sbOutGCTextBuf.ToString());
            strGCData = "M30";
            GcodeEditorScintilla.AppendText(strGCData);
        }

        /// <summary>
        /// Cancelling the dialog shows the "failed" message and changes nothing. A .dxf file
        /// (matched case-insensitively) is converted into editor text with no file name, so the
        /// next Save asks for one. Any other file is read with the system default encoding and
        /// becomes the new, unmodified document.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "CNC files(*.ncd;*.nc)|*.ncd;*.nc|dxf files(*.dxf)|*.dxf";

                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    MessageBox.Show("Open File:" + dlg.FileName+" failed.", "Contoso Common Motion Utility");
                    return;
                }

                GcodeEditorScintilla.Text = "";

                String File = dlg.FileName;
                string fileSuffix = Path.GetExtension(File); 

                if (fileSuffix.ToUpper() == ".DXF")
                {
                    LineList.Clear();
                    ArcList.Clear();
                    LocusList.Clear();
                    LoadDXF(File);
                    this.Close_DXF = true;
                    GcodeFileName = null;
                }
                else
                {
                    String csText = System.IO.File.ReadAllText(File, System.Text.Encoding.Default);
					GcodeEditorScintilla.Text = csText;
                    
                    // Clearing the undo buffer means Undo cannot bring back the previous document,
                    // and Modified false marks the loaded text as saved.
                    GcodeEditorScintilla.UndoRedo.EmptyUndoBuffer();
                    GcodeEditorScintilla.Modified = false;
                    GcodeFileName = File;
                }

                GcodeEditorScintilla.Enabled = true;
                // The path is rebuilt from the new text, using the current axis positions as its
                // start.
                CreateImage();
            }

            // Save and Download are enabled after any successful open, including a DXF with no
            // file name yet.
            btnSave.Enabled = true;
            btnDownload.Enabled = true;
        }

        /// <summary>
        /// Applies fixed editor settings. The horizontal scroll width is the editor width minus
        /// both margins and 10 more pixels: a 600-pixel editor gives 600 - 30 - 16 - 10 = 544. Any
        /// exception is swallowed, so a failing setting leaves the ones after it unapplied.
        /// </summary>
        private void SetScintillaToCurrentOptions()
        {
            try
            {
                GcodeEditorScintilla.Margins.Margin0.Width = LINE_NUMBERS_MARGIN_WIDTH;
                GcodeEditorScintilla.Margins.Margin1.Width = MARKER_MARGIN_WIDTH;

                GcodeEditorScintilla.Whitespace.Mode = WhitespaceMode.Invisible;

                GcodeEditorScintilla.LineWrapping.Mode = LineWrappingMode.None;
                GcodeEditorScintilla.EndOfLine.IsVisible = false;
                GcodeEditorScintilla.Zoom = _zoomLevel;
                GcodeEditorScintilla.Encoding = System.Text.Encoding.Default;
                GcodeEditorScintilla.Scrolling.HorizontalWidth = GcodeEditorScintilla.Width - LINE_NUMBERS_MARGIN_WIDTH - MARKER_MARGIN_WIDTH-10;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// File.Create truncates or creates the file. The bytes come from RawText and are written
        /// with the default encoding, matching how btnOpen_Click reads files. The method always
        /// returns true; I/O errors are thrown to the caller instead.
        /// </summary>
        public bool Save(string filePath)
        {
            using (FileStream fs = File.Create(filePath))
            {
                using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(fs, System.Text.Encoding.Default))
                {
                    writer.Write(GcodeEditorScintilla.RawText, 0, GcodeEditorScintilla.RawText.Length - 1);
                }
            }
                    
            GcodeEditorScintilla.Modified = false;
            return true;
        }

        /// <summary>
        /// Asks for a name only when the document has none. DefaultExt adds ".ncd" when the user
        /// types no extension, and cancelling returns without saving.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (GcodeFileName == null)
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Filter = "CNC files (*.ncd;*.nc)|*.ncd;*.nc";
                    dlg.AddExtension = true;
                    dlg.DefaultExt = "ncd";

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        GcodeFileName = dlg.FileName;
                    }
                    else
                        return;
                }
            }

            Save(GcodeFileName);
            this.Text = "Contoso Gcode Utility " + GcodeFileName.ToString();
        }

        /// <summary>
        /// Saves first, so the controller loads the file exactly as it now is on disk. NErrRow
        /// starts as the uint form of -1 (0xFFFFFFFF); if the library leaves it there, it casts
        /// back to -1 and the error is printed without a line number.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            int nErrRow = -1;
            uint NErrRow;
            btnSave_Click(sender, e);

            if (GcodeFileName == null)
            {
                TerminalTextBox.SelectionColor = System.Drawing.Color.Red;
                TerminalTextBox.AppendText("Download failed.\n");
                TerminalTextBox.SelectionColor = System.Drawing.Color.Black;
                TerminalTextBox.ScrollToCaret();
                return;
            }

            NErrRow = (uint)nErrRow;
            ErrorCode = Motion.mAcm_GmLoadJob(GaldalorHandle, GcodeFileName, ref NErrRow);
            nErrRow = (int)NErrRow;
            if (ErrorCode != 0)
            {

                if (nErrRow != -1)
                {
                    TerminalTextBox.SelectionColor = System.Drawing.Color.Blue;
                    TerminalTextBox.AppendText(
                        "Line " +
                        Convert.ToString(nErrRow) +
                        ": Error Code[0x" +
                        Convert.ToString((Int64)ErrorCode, 16) +
                        "]:" +
                        (Advantech.Motion.ErrorCode)ErrorCode +
                        ".\n");
                }
                else
                {
                    TerminalTextBox.SelectionColor = System.Drawing.Color.Blue;
                    TerminalTextBox.AppendText(
                        "Error Code[0x" +
                        Convert.ToString((Int64)ErrorCode, 16) +
                        "]:" +
                        (Advantech.Motion.ErrorCode)ErrorCode +
                        ".\n");
                }
                TerminalTextBox.SelectionColor = System.Drawing.Color.Red;
                TerminalTextBox.AppendText("Download failed.\n");
                TerminalTextBox.SelectionColor = System.Drawing.Color.Black;
                TerminalTextBox.ScrollToCaret();
                return;
            }

            // After a successful load, Execute is enabled and the path is re-planned from the
            // editor text.
            TerminalTextBox.AppendText("Download succeeded.\n");
            TerminalTextBox.ScrollToCaret();
            btnExecute.Enabled = true;
            CreateImage();
        }

        /// <summary>
        /// Sends "XQ". Only when that succeeds and the button is showing Resume is its label put
        /// back to Pause in the current language.
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            if (GMC_SUCCESS(Motion.mAcm_GmCommand(GaldalorHandle, "XQ")))
            {
              if (isPauseOrResume == true)
              {
                if (Lan == "en-GB")
                   btnPause.Text = "Pause";
                else if (Lan == "zh-CN")
                   btnPause.Text = "暂停";
                else if (Lan == "zh-TW")
                   btnPause.Text = "暫停";
               isPauseOrResume = false;
              }
            }
        }

        public bool isPauseOrResume = false;
        /// <summary>
        /// Chooses by the state stored at the last tick: while Executing it sends "PS" and relabels
        /// the button Resume; in every other state it sends "RE" and relabels it Pause. The label
        /// and isPauseOrResume change even when the command fails.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            if (uGmSystemState == MTS_Executing)
            {
                GMC_SUCCESS(Motion.mAcm_GmCommand(GaldalorHandle, "PS"));
                isPauseOrResume = true;
                if (Lan == "en-GB")
                    btnPause.Text = "Resume";
                else if (Lan == "zh-CN")
                    btnPause.Text = "恢复";
                else if (Lan == "zh-TW")
                    btnPause.Text = "恢復";
            }
            else
            {
                GMC_SUCCESS(Motion.mAcm_GmCommand(GaldalorHandle, "RE"));
                isPauseOrResume = false;
                if (Lan == "en-GB")
                    btnPause.Text = "Pause";
                else if (Lan == "zh-CN")
                    btnPause.Text = "暂停";
                else if (Lan == "zh-TW")
                    btnPause.Text = "暫停";
            }
        }

        /// <summary>
        /// Sends "ST"; a failure is only printed to the terminal.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            GMC_SUCCESS(Motion.mAcm_GmCommand(GaldalorHandle, "ST"));
        }

        /// <summary>
        /// The path window is created once and shares GMPath. Later clicks toggle its visibility
        /// and bring it to the front when it is shown again.
        /// </summary>
        private void btnPathCurve_Click(object sender, EventArgs e)
        {
            if (m_PathGraphFrm == null)
            {
                m_PathGraphFrm = new PathGraph(GMPath);
                m_PathGraphFrm.Show(this);
                m_PathGraphFrm.BringToFront();
            }
            else if (m_PathGraphFrm.Visible)
            {
                m_PathGraphFrm.Visible = false;
            }
            else
            {
                m_PathGraphFrm.Visible = true;
                m_PathGraphFrm.BringToFront();
            }
        }

        /// <summary>
        /// Starts an unnamed program whose first text is "N" plus the dialog's start number and a
        /// space, enables editing, saving and downloading, and clears the path.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            GcodeFileName = null;
            GcodeEditorScintilla.Text = "N" + lineNumberingDialog.startNumber.ToString() + " " ;
            GcodeEditorScintilla.Enabled = true;
            this.Text = "Contoso Gcode Utility";

            btnSave.Enabled = true;
            btnDownload.Enabled = true;
            ClearImage();
        }

        /// <summary>
        /// Empties the text and forgets the file name, but leaves the path, buttons and title as
        /// they were.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            GcodeFileName = null;
            GcodeEditorScintilla.Text = "";
        }

        /// <summary>
        /// Same output as GMC_SUCCESS for a nonzero code, without a return value; 0 prints nothing.
        /// </summary>
        private void ShowError(uint errCode)
        {
            if (errCode != 0)
            {
                TerminalTextBox.SelectionColor = System.Drawing.Color.Red;
                TerminalTextBox.AppendText("Error Code[0x" + Convert.ToString((Int64)errCode, 16) + "]:" + (Advantech.Motion.ErrorCode)errCode + ".\n");
                TerminalTextBox.SelectionColor = System.Drawing.Color.Black;
                TerminalTextBox.ScrollToCaret();
            }
        }

        /// <summary>
        /// Calls mAcm_GmUploadJob twice. The first call, with an empty buffer and nLen 0, is
        /// accepted when it returns 0 or 0x81000204; for 0x81000204 the buffer is grown to nLen + 1
        /// first. Any other code is shown and ends the method. The second call must succeed before
        /// the text replaces the editor contents and the path is rebuilt.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            uint ret;
            UInt32 nLen = 0;
            StringBuilder ProgramBuf = new StringBuilder();

            ret = Motion.mAcm_GmUploadJob(GaldalorHandle, ProgramBuf, ref nLen);
            if (ret != 0)
            {
                if (ret == 0x81000204)
                {
                    ProgramBuf.Capacity = (int)nLen + 1;
                    ProgramBuf.EnsureCapacity(ProgramBuf.Capacity);
                }
                else
                {
                    ShowError(ret);
                    return;
                }
            }

            if (!GMC_SUCCESS(Motion.mAcm_GmUploadJob(GaldalorHandle, ProgramBuf, ref nLen)))
            {
                return;
            }

            GcodeEditorScintilla.Text = ProgramBuf.ToString();
            TerminalTextBox.AppendText("Upload succeeded.\n");
            TerminalTextBox.ScrollToCaret();
            CreateImage();
        }

        /// <summary>
        /// Refused unless the last polled state was Ready. The dialog is centred on the form: with
        /// the form at x = 100, width 800 and a 300-pixel dialog, x = 100 + 400 - 150 = 350. Only
        /// OK copies back the axes and tracking mode and re-plans the path.
        /// </summary>
        private void btnOption_Click(object sender, EventArgs e)
        {
            if (uGmSystemState != MTS_Ready)
            {
                MessageBox.Show("Can not change the display axis when the system is not ready;", "Contoso Common Motion Utility");
                return;
            }

            OptionsDialog IDD_Options = new OptionsDialog(CmyAxis, AbscissaAxis, OrdinateAxis, PositionTracking);
            IDD_Options.Location = new Point(this.Location.X + this.Size.Width / 2 - IDD_Options.Size.Width / 2, this.Location.Y + this.Size.Height / 2 - IDD_Options.Size.Height / 2);

            DialogResult result = IDD_Options.ShowDialog();

            if (result == DialogResult.OK)
            {
                AbscissaAxis = IDD_Options.AbscissaAxis;
                OrdinateAxis = IDD_Options.OrdinateAxis;
                PositionTracking = IDD_Options.PositionTracking;

                CreateImage();
            }
        }

        private void TerminalTextBox_Enter(object sender, EventArgs e)
        {

        }

        private void TerminalTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
          
        }

        /// <summary>
        /// Help panels created on first use and reused afterwards, so they keep their size and
        /// content between clicks.
        /// </summary>
        Form panelGCodeEditHint = null;
        Form panelGMSystemCmdHelp = null;

        /// <summary>
        /// Shows the edit help just right of the cursor and 5 pixels up, then grows it from zero to
        /// full size in 19 steps of i/20 with a 2 ms sleep each, and finally sets the exact size. A
        /// 400-pixel-wide panel goes 20, 40, … 380 and then 400. Clicking while it is visible does
        /// nothing.
        /// </summary>
        private void btnEditHelp_Click(object sender, EventArgs e)
        {
            if (panelGCodeEditHint == null)
            {
                panelGCodeEditHint = new GCodeEditHelpPanel();
            }
            if (panelGCodeEditHint != null && !panelGCodeEditHint.Visible)
            {
                Point location = Cursor.Position;
                location.X += btnEditHelp.Width - 5;
                location.Y -= 5;
                panelGCodeEditHint.Location = location;
                panelGCodeEditHint.BringToFront();

                location.X = panelGCodeEditHint.Width;
                location.Y = panelGCodeEditHint.Height;
                panelGCodeEditHint.Width = 0;
                panelGCodeEditHint.Height = 0;
                panelGCodeEditHint.Visible = true;
                for (int i = 1; i < 20; ++i)
                {
                    panelGCodeEditHint.Width = (i * location.X) / 20;
                    panelGCodeEditHint.Height = (i * location.Y) / 20;
                    panelGCodeEditHint.Refresh();
                    Thread.Sleep(2);
                }
                panelGCodeEditHint.Width = location.X;
                panelGCodeEditHint.Height = location.Y;
            }
        }

        /// <summary>
        /// Places the panel so its bottom edge is at the cursor and its left side is offset by
        /// btnEditHelp's width, then grows it in the same 19 steps, with 5 ms sleeps and no
        /// explicit refresh.
        /// </summary>
        private void btnTerminalHelp_Click(object sender, EventArgs e)
        {
            if (panelGMSystemCmdHelp == null)
            {
                panelGMSystemCmdHelp = new GMSystemCmdHelpPanel();
            }
            if (panelGMSystemCmdHelp != null && !panelGMSystemCmdHelp.Visible)
            {
                Point location = Cursor.Position;
                location.X += btnEditHelp.Width;
                location.Y -= panelGMSystemCmdHelp.Height;
                panelGMSystemCmdHelp.Location = location;
                panelGMSystemCmdHelp.BringToFront();

                location.X = panelGMSystemCmdHelp.Width;
                location.Y = panelGMSystemCmdHelp.Height;
                panelGMSystemCmdHelp.Width = 0;
                panelGMSystemCmdHelp.Height = 0;
                panelGMSystemCmdHelp.Visible = true;
                for (int i = 1; i < 20; ++i)
                {
                    panelGMSystemCmdHelp.Width = (i * location.X) / 20;
                    panelGMSystemCmdHelp.Height = (i * location.Y) / 20;
                    Thread.Sleep(5);
                }
                panelGMSystemCmdHelp.Width = location.X;
                panelGMSystemCmdHelp.Height = location.Y;
            }

            if (panelGMSystemCmdHelp != null && !panelGMSystemCmdHelp.Visible)
            {
                Point location = new Point(btnTerminalHelp.Right + groupBox1.Location.X,
                    btnTerminalHelp.Bottom + groupBox1.Location.Y - panelGMSystemCmdHelp.Height);
                panelGMSystemCmdHelp.Location = location;
                panelGMSystemCmdHelp.BringToFront();

                location.X = panelGMSystemCmdHelp.Width;
                location.Y = panelGMSystemCmdHelp.Height;
                panelGMSystemCmdHelp.Width = 0;
                panelGMSystemCmdHelp.Refresh();
                panelGMSystemCmdHelp.Visible = true;
                panelGMSystemCmdHelp.Parent.Refresh();


                for (int i = 1; i < 20; ++i)
                {
                    panelGMSystemCmdHelp.Width = (i * location.X) / 20;
                    panelGMSystemCmdHelp.Height = (i * location.Y) / 20;
                    panelGMSystemCmdHelp.Refresh();
                    Thread.Sleep(10);
                }
                panelGMSystemCmdHelp.Width = location.X;
                panelGMSystemCmdHelp.Height = location.Y;
                panelGMSystemCmdHelp.Refresh();
            }
        }

        /// <summary>
        /// Sends "SL" to the controller; only a failure is reported.
        /// </summary>
        private void btnSingleLine_Click(object sender, EventArgs e)
        {
            GMC_SUCCESS(Motion.mAcm_GmCommand(GaldalorHandle, "SL"));
        }

        private void FrmGMSystem_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyData;
            switch (key)
            {
                case Keys.S | Keys.Control:
                    break;
            }
        }

        private void GcodeEditorScintilla_MarginClick(object sender, MarginClickEventArgs e)
        {
            int margin = e.Margin;
            int line = e.Line;
        }


        /// <summary>
        /// Styling is left to GcodeLexer for the range Scintilla asks for; it relies on
        /// GcodeLexer.Init from InitializeForm.
        /// </summary>
        private void GcodeEditorScintilla_StyleNeeded(object sender, StyleNeededEventArgs e)
        {
            GcodeLexer.StyleNeeded((Scintilla)sender, e.Range);
        }


        private void GcodeEditorScintilla_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void GcodeEditorScintilla_ModifiedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads GCode{DeviceNum in hex}.ini from the startup folder if it exists, and stores
        /// ReadFromIniFile's result in LoadOperateForm, which InitializeForm then checks. A missing
        /// file leaves the flag unchanged; an exception is shown in a message box and not rethrown.
        /// </summary>
        private void LoadIniFile()
        {
            try
            {


                string strPath = System.Windows.Forms.Application.StartupPath;
                string strPamIni = strPath + "\\GCode" + string.Format("{0:X}", GCodeDeviceNum) + ".ini";
                if (System.IO.File.Exists(strPamIni))
                {
                    GCodeGlobalVar.LoadOperateForm = GCodeGlobalVar.GCodeInFo.ReadFromIniFile(strPamIni, uDeviceAxisCount);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Load IniFile Failed:" + e.Message, "Contoso Common Motion Utility", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Opens a new, non-modal point window on every click, passing the G-code handle and the
        /// global axis count.
        /// </summary>
        private void btn_Ppoint_Click(object sender, EventArgs e)
        {
            FormPpoint Ppoint = new FormPpoint(GaldalorHandle, GCodeGlobalVar.uAxisCount);
            Ppoint.Show();
        }

        /// <summary>
        /// On Return the caret is already on the new line, so the search walks upward from the line
        /// above it and looks for the nearest one starting with "N" and digits. The new number is
        /// that number plus its distance times the numbering dialog's increment. For example, at
        /// step 1, "N10" one line up gives N11, and "N10" two lines up with a blank line between
        /// gives N12. If no line matches, the loop ends with i = caretLineNumber + 1, so the
        /// result is startNumber + caretLineNumber * increment. Only uppercase N is recognised
        /// here.
        /// </summary>
        private void GcodeEditorScintilla_KeyUp(object sender, KeyEventArgs e)
        {
            int startNumber = lineNumberingDialog.startNumber;
            int increment = lineNumberingDialog.increment;
            int caretLineNumber = GcodeEditorScintilla.Caret.LineNumber;

            if (e.KeyCode == Keys.Return)
            {

                int lastNumber = startNumber - increment;
                int i;
                //搜索上一行，获取上一行行号和计算出应有的指令行行号
                Regex regEX = new Regex("^N[0-9]+");
                for (i = 1; i <= caretLineNumber; i++)
                {
                    Match m = regEX.Match(GcodeEditorScintilla.Lines[caretLineNumber - i].Text.Trim());
                    int parsedNumber;
                    // NumberStyles.None accepts digits only. A number too large for int fails
                    // TryParse, so the search goes on to earlier lines as if that line had no
                    // number.
                    if (m.Success && int.TryParse(m.ToString().Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out parsedNumber))
                    {
                        lastNumber = parsedNumber;
                        break;

                    }
                }

                lastNumber = lastNumber + increment * (i);

                String strTmpLineStart = lastNumber.ToString();
                strTmpLineStart = "N" + strTmpLineStart + " ";

                // The "N<number> " prefix is inserted at the caret, which after Return sits at the
                // start of the new line.
                GcodeEditorScintilla.InsertText(strTmpLineStart);

            }


        }

        /// <summary>
        /// Removes a leading line-number token, N or n followed by digits, and trims the rest. "N10
        /// G1 X5" gives "G1 X5", a lone "n5" gives "", and "N10G1" is kept whole because nothing
        /// separates the number from the code.
        /// </summary>
        private string SimplifyLine(string lnText)
        {
            lnText = lnText.Trim();

            if (lnText == "")
            {
                return "";
            }

            //去掉可能已有的内容
            int n = lnText.IndexOf(" ");
            if (n != -1)
            {
                if (Regex.IsMatch(lnText.Substring(0, n), "^(N|n)([0-9]{1,})$"))
                {
                    lnText = lnText.Substring(n, lnText.Length - n).Trim();
                }
            }
            else
            {
                if (Regex.IsMatch(lnText.Substring(0, lnText.Length), "^(N|n)([0-9]{1,})$"))
                {
                    lnText = "";
                }
            }

            return lnText;
        }

        private void EditMenu_LineNumbering_Click(object sender, EventArgs e)
        {
            DialogResult rs = lineNumberingDialog.ShowDialog();
            if (rs == DialogResult.OK)
            {

                int startNumber = lineNumberingDialog.startNumber;
                int increment = lineNumberingDialog.increment;
                for (int i = 0; i < GcodeEditorScintilla.Lines.Count; i++)
                {

                    int subtratnum = startNumber + i * increment;

                    String strTmpLineStart = subtratnum.ToString();
                    strTmpLineStart = "N" + strTmpLineStart + " ";
                    GcodeEditorScintilla.Lines[i].Text = strTmpLineStart + SimplifyLine(GcodeEditorScintilla.Lines[i].Text);
                }

            }
        }

        /// <summary>
        /// Ctrl+N runs the same renumbering as the menu item, and Ctrl+L toggles highlighting of
        /// the executing line. Ctrl+M is matched but does nothing.
        /// </summary>
        private void GcodeEditorScintilla_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case (Keys.N | Keys.Control):
                    EditMenu_LineNumbering_Click(null, null);
                    break;
                case (Keys.L | Keys.Control):
                    EnableHighLight = !EnableHighLight;
                    break;
                case (Keys.M | Keys.Control):
                    break;
            }
         
        }

    }
}
