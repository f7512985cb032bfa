/*
 * Shows a three-page wizard form for editing one Axis component. Page one picks the motion device
 * and the hardware device type. Page two shows how the feature categories are split between a
 * Basic and an Advance group. Page three shows a tree of those categories. btnNext_Click and
 * btnPrevious_Click switch the panels, and each switch rebuilds the list boxes or the tree from
 * two shared state objects: m_TnNode, which holds the group of each category, and m_TNVisible,
 * which holds which categories the axis supports, worked out from its feature maps. Load must run
 * first: it fills page one, sets the default grouping, reads or writes a tree-view config file and
 * installs a message filter. While a grid combo box is being edited, the filter and ProcessCmdKey
 * swallow mouse-wheel and navigation input.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Reflection;
using Advantech.Motion;

namespace Advantech.MotionComponent
{
    public partial class AxisPropertiesEditor : Form, IMessageFilter
    {
        #region filed
        /// <summary>
        /// Windows message id of a mouse-wheel event; PreFilterMessage compares every incoming
        /// message with it.
        /// </summary>
        private const int WM_MOUSEWHEEL = 0x020A;
        private Axis m_Axis = null;
        /// <summary>
        /// Per-category visibility flags. setTreeNodeVisible fills them from the axis feature maps,
        /// and initPropertyTreeView adds only the categories whose flag is true.
        /// </summary>
        private TN_VISIBLE m_TNVisible = new TN_VISIBLE();
        /// <summary>
        /// Per-category group names. A category goes into the Basic group only when its value is
        /// exactly "Basic" and into Advance for any other value. initTnNode sets the defaults, and
        /// both setListBox and initPropertyTreeView read them.
        /// </summary>
        private TN_NAME m_TnNode = new TN_NAME();
        private bool m_ShowNumKeypad = false;
        /// <summary>
        /// Read by PreFilterMessage and ProcessCmdKey to block wheel and navigation input while a
        /// grid combo box is being edited.
        /// </summary>
        private bool m_IsDgvCmbEnter = false;
        /// <summary>
        /// When true, PreFilterMessage lets every message through, so an open drop-down list can
        /// still be scrolled with the wheel.
        /// </summary>
        private bool m_IsCmbDropDown = false;
        private IContainer components;
        private ImageList imageList1;
        private ImageList imageList_Pic;
        private SplitContainer splitContainer1;
        private Button btnNext;
        private Button btnPrevious;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem numKeyToolStripMenuItem;
        private Panel pnlPage3;
        private Label lblDesp;
        private Panel panel4;
        private DataGridView dataGridView1;
        private Panel pnlPageControl;
        private PictureBox pictureBox1;
        private Panel panel1;
        private TreeView treeView1;
        private Panel pnlPage1;
        private ComboBox cmbDeviceType;
        private ComboBox cmbMotionDevice;
        private Label lblDeviceType;
        private Label lblMotionDevice;
        private Panel pnlPage2;
        private Button btnReset;
        private Label label2;
        private Label label1;
        private ListBox lstAdvance;
        private Button btnRight;
        private Button btnLeft;
        private ListBox lstBasic;
        private Panel panel2;
        private PictureBox pictureBox2;
        private MotionDevice motionDevice1;
        #endregion

        /// <summary>
        /// Runs for every message of the application's message loop once Load has registered the
        /// form as a filter. Returning true discards the message before it reaches any control.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // Checked first so an open drop-down always receives wheel messages, even while
            // m_IsDgvCmbEnter is set.
            if (m_IsCmbDropDown)
            {
                return false;
            }
            if (m.Msg == WM_MOUSEWHEEL && m_IsDgvCmbEnter)
            {
                // Dropping the wheel message keeps it from changing the selected value of the
                // focused grid combo box.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returning true marks the key as handled. While m_IsDgvCmbEnter is set, Tab, Enter and
        /// the four arrow keys neither move focus nor change the current grid cell, and every other
        /// key takes the normal path.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (m_IsDgvCmbEnter)
            {
                switch (keyData)
                {
                    case Keys.Tab:
                    case Keys.Enter:
                    case Keys.Left:
                    case Keys.Up:
                    case Keys.Right:
                    case Keys.Down:
                        return true;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// m_Axis is declared null here and must be assigned by the constructor before this runs.
        /// Otherwise initPage1 throws.
        /// </summary>
        private void AxisPropertiesEditor_Load(object sender, EventArgs e)
        {
            // The wizard starts on page one, where there is no previous page, so only Next is
            // enabled.
            pnlPage1.Visible = true;
            pnlPage2.Visible = false;
            pnlPage3.Visible = false;
            btnPrevious.Enabled = false;
            btnNext.Enabled = true;
            // Sorting lets setListBox add items in any order and still show them alphabetically.
            lstBasic.Sorted = true;
            lstAdvance.Sorted = true;
            initPage1();
            // initTnNode runs before the config step, so the default grouping is already in
            // m_TnNode when SaveConfig or LoadConfig is called.
            initTnNode();
            // The path is built from the process's current directory, so a different working
            // directory points at a different file.
            m_TreeViewCfgPath = Environment.CurrentDirectory + @"\TreeView.ini";
            // Only one of the two calls runs per load, chosen by whether a file already exists at
            // that path.
            if (!File.Exists(m_TreeViewCfgPath))
            {
                SaveConfig(m_TreeViewCfgPath);
            }
            else
            {
                LoadConfig(m_TreeViewCfgPath);
            }

            cmb_Temp.Enter += new EventHandler(cmb_Temp_Enter);
            cmb_Temp.Leave += new EventHandler(cmb_Temp_Leave);
            cmb_Temp.DropDown += new EventHandler(cmb_Temp_DropDown);
            cmb_Temp.DropDownClosed += new EventHandler(cmb_Temp_DropDownClosed);
            // Registers this form as an application-wide message filter, so PreFilterMessage sees
            // messages for every window of the thread, not only this form.
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// Fills the two page-one combo boxes. The first gets every MotionDevice component in the
        /// axis's container, and the second gets the device names reported by the driver. It then
        /// preselects the axis's current device and type.
        /// </summary>
        private void initPage1()
        {
            // Requires m_Axis.Container to be non-null; an axis that is not sited in a container
            // makes this loop throw.
            foreach (Component item in m_Axis.Container.Components)
            {
                // This is an exact type comparison, so components of a type derived from
                // MotionDevice are not listed.
                if (item.GetType() == typeof(MotionDevice))
                {
                    this.cmbMotionDevice.Items.Add(TypeDescriptor.GetFullComponentName(item).ToString());
                    // Appended in step with the combo box items, so the list and the combo box
                    // grow in the same order.
                    m_MotionDeviceList.Add((MotionDevice)item);
                }
            }

            // The DropDownList style restricts the box to listed items, so a device name cannot be
            // typed in.
            cmbMotionDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            // IndexOf returns -1 when the axis's device name is not in the list, and a
            // SelectedIndex of -1 leaves the combo box with no selection.
            cmbMotionDevice.SelectedIndex = cmbMotionDevice.Items.IndexOf(TypeDescriptor.GetFullComponentName(m_Axis.MotionDevice).ToString());

            int nRet;
            uint devNum = 0;
            //获取所有已安装的设备号信息
            DEV_LIST[] DevList = new DEV_LIST[100];
            // The driver fills up to 100 entries of DevList and writes the number of devices found
            // into devNum. A return of 0 is treated as success; on any other code the device-type
            // list stays empty.
            nRet = Motion.Motion.mAcm_GetAvailableDevs(DevList, 100, ref devNum);
            if (nRet == 0)
            {
                string strDevDescription = "";
                for (int i = 0; i < devNum; i++)
                {
                    strDevDescription = DevList[i].DeviceName;
                    // 显示的名称有空格于横杠要去掉
                    int index_1 = strDevDescription.IndexOf("-");
                    // Only the first hyphen and then the first space are removed. For example,
                    // "AB-12 C" becomes "AB12 C" and then "AB12C", while a name with two hyphens
                    // keeps the second one.
                    if (index_1 != -1)
                    {
                        strDevDescription = strDevDescription.Remove(index_1, 1);
                    }
                    int index_2 = strDevDescription.IndexOf(" ");
                    if (index_2 != -1)
                    {
                        strDevDescription = strDevDescription.Remove(index_2, 1);
                    }
                    // A device type is preselected only when one of these stripped names exactly
                    // equals the string built by setCmbDeviceType_SelectedItem.
                    cmbDeviceType.Items.Add(strDevDescription.ToString());
                }
            }

            cmbDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
            setCmbDeviceType_SelectedItem();
        }

        /// <summary>
        /// Rebuilds the page-three tree from scratch with two root nodes, Basic and Advance. Each
        /// category whose m_TNVisible flag is true gets one child, placed under Basic only when its
        /// m_TnNode value is exactly "Basic". Clearing first keeps repeated Next clicks from
        /// duplicating nodes.
        /// </summary>
        private void initPropertyTreeView()
        {
            treeView1.Nodes.Clear();

            TreeNode tn_Basic = new TreeNode();
            tn_Basic.Text = "Basic";
            // State image 2 marks the root nodes; initTreeNodeImage later gives every child state
            // image 1.
            tn_Basic.StateImageIndex = 2;
            treeView1.Nodes.Add(tn_Basic);

            TreeNode tn_Advance = new TreeNode();
            tn_Advance.Text = "Advance";
            tn_Advance.StateImageIndex = 2;
            treeView1.Nodes.Add(tn_Advance);

            // Children are appended under each root in the order of these blocks, starting with
            // Alarm and ending with DI Filter.
            if (m_TNVisible.AlarmVisible)
            {
                TreeNode tnAlarm = new TreeNode();
                tnAlarm.Text = "Alarm";

                // Any value other than "Basic", including null, sends the node to Advance. The
                // same test repeats for every category below.
                if (m_TnNode.Alarm != "Basic")
                {
                    tn_Advance.Nodes.Add(tnAlarm);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnAlarm);
                }
            }

            if (m_TNVisible.ApplicationVisible)
            {
                TreeNode tnApp = new TreeNode();
                tnApp.Text = "Application";

                if (m_TnNode.Application != "Basic")
                {
                    tn_Advance.Nodes.Add(tnApp);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnApp);
                }
            }

            if (m_TNVisible.AuxOutVisible)
            {
                TreeNode tnAuxOut = new TreeNode();
                tnAuxOut.Text = "Aux/Gen Output";

                if (m_TnNode.AuxGenOutput != "Basic")
                {
                    tn_Advance.Nodes.Add(tnAuxOut);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnAuxOut);
                }
            }

            if (m_TNVisible.BacklashVisible)
            {
                TreeNode tnBacklash = new TreeNode();
                tnBacklash.Text = "Backlash";

                if (m_TnNode.Backlash != "Basic")
                {
                    tn_Advance.Nodes.Add(tnBacklash);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnBacklash);
                }
            }

            if (m_TNVisible.BasicInfoVisible)
            {
                TreeNode tnBasicInfo = new TreeNode();
                tnBasicInfo.Text = "Basic Info";

                if (m_TnNode.BasicInfo != "Basic")
                {
                    tn_Advance.Nodes.Add(tnBasicInfo);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnBasicInfo);
                }
            }

            if (m_TNVisible.CamDOVisible)
            {
                TreeNode tnCamDO = new TreeNode();
                tnCamDO.Text = "Cam DO";

                if (m_TnNode.CamDO != "Basic")
                {
                    tn_Advance.Nodes.Add(tnCamDO);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnCamDO);
                }
            }

            if (m_TNVisible.ComparatorVisible)
            {
                TreeNode tnComparator = new TreeNode();
                tnComparator.Text = "Comparator";

                if (m_TnNode.Comparator != "Basic")
                {
                    tn_Advance.Nodes.Add(tnComparator);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnComparator);
                }
            }

            if (m_TNVisible.ErcVisible)
            {
                TreeNode tnErc = new TreeNode();
                tnErc.Text = "ERC";

                if (m_TnNode.ERC != "Basic")
                {
                    tn_Advance.Nodes.Add(tnErc);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnErc);
                }
            }

            if (m_TNVisible.ExtDriveVisible)
            {
                TreeNode tnExtDrive = new TreeNode();
                tnExtDrive.Text = "External Drive";

                if (m_TnNode.ExternalDrive != "Basic")
                {
                    tn_Advance.Nodes.Add(tnExtDrive);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnExtDrive);
                }
            }

            if (m_TNVisible.HlmtVisible)
            {
                TreeNode tnHlmt = new TreeNode();
                tnHlmt.Text = "HLMT";

                if (m_TnNode.HLMT != "Basic")
                {
                    tn_Advance.Nodes.Add(tnHlmt);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnHlmt);
                }
            }

            // A category whose flag is false gets no node at all, so it appears in neither group
            // of the tree even though page two still lists it.
            if (m_TNVisible.HomeVisible)
            {
                TreeNode tnHome = new TreeNode();
                tnHome.Text = "Home";
                if (m_TnNode.Home != "Basic")
                {
                    tn_Advance.Nodes.Add(tnHome);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnHome);
                }
            }

            if (m_TNVisible.InPositionVisible)
            {
                TreeNode tnInPosition = new TreeNode();
                tnInPosition.Text = "In Position";
                if (m_TnNode.InPosition != "Basic")
                {
                    tn_Advance.Nodes.Add(tnInPosition);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnInPosition);
                }
            }

            if (m_TNVisible.IN1StopVisible)
            {
                TreeNode tnIn1Stop = new TreeNode();
                tnIn1Stop.Text = "IN1 Stop";

                if (m_TnNode.IN1Stop != "Basic")
                {
                    tn_Advance.Nodes.Add(tnIn1Stop);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnIn1Stop);
                }
            }

            if (m_TNVisible.IN2StopVisible)
            {
                TreeNode tnIn2Stop = new TreeNode();
                tnIn2Stop.Text = "IN2 Stop";

                if (m_TnNode.IN2Stop != "Basic")
                {
                    tn_Advance.Nodes.Add(tnIn2Stop);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnIn2Stop);
                }
            }

            if (m_TNVisible.IN4StopVisible)
            {
                TreeNode tnIn4Stop = new TreeNode();
                tnIn4Stop.Text = "IN4 Stop";

                if (m_TnNode.IN4Stop != "Basic")
                {
                    tn_Advance.Nodes.Add(tnIn4Stop);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnIn4Stop);
                }
            }

            if (m_TNVisible.IN5StopVisible)
            {
                TreeNode tnIn5Stop = new TreeNode();
                tnIn5Stop.Text = "IN5 Stop";

                if (m_TnNode.IN5Stop != "Basic")
                {
                    tn_Advance.Nodes.Add(tnIn5Stop);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnIn5Stop);
                }
            }

            if (m_TNVisible.LatchVisible)
            {
                TreeNode tnLatch = new TreeNode();
                tnLatch.Text = "Latch";

                if (m_TnNode.Latch != "Basic")
                {
                    tn_Advance.Nodes.Add(tnLatch);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnLatch);
                }
            }

            if (m_TNVisible.PulseInVisible)
            {
                TreeNode tnPluseIn = new TreeNode();
                tnPluseIn.Text = "Pulse In";

                if (m_TnNode.PulseIn != "Basic")
                {
                    tn_Advance.Nodes.Add(tnPluseIn);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnPluseIn);
                }
            }

            if (m_TNVisible.PulseOutVisible)
            {
                TreeNode tnPulseOut = new TreeNode();
                tnPulseOut.Text = "Pulse Out";

                if (m_TnNode.PulseOut != "Basic")
                {
                    tn_Advance.Nodes.Add(tnPulseOut);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnPulseOut);
                }
            }

            if (m_TNVisible.SlmtVisible)
            {
                TreeNode tnSlmt = new TreeNode();
                tnSlmt.Text = "SLMT";

                if (m_TnNode.SLMT != "Basic")
                {
                    tn_Advance.Nodes.Add(tnSlmt);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnSlmt);
                }
            }

            if (m_TNVisible.SdVisible)
            {
                TreeNode tnSd = new TreeNode();
                tnSd.Text = "SD";

                if (m_TnNode.SD != "Basic")
                {
                    tn_Advance.Nodes.Add(tnSd);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnSd);
                }
            }

            if (m_TNVisible.SimulateStartVisible)
            {
                TreeNode tnSimuStart = new TreeNode();
                tnSimuStart.Text = "Simulate Start";

                if (m_TnNode.SimulateStart != "Basic")
                {
                    tn_Advance.Nodes.Add(tnSimuStart);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnSimuStart);
                }
            }

            if (m_TNVisible.SpeedPatternVisible)
            {
                TreeNode tnSpeedPattern = new TreeNode();
                tnSpeedPattern.Text = "Speed Pattern";

                if (m_TnNode.SpeedPattern != "Basic")
                {
                    tn_Advance.Nodes.Add(tnSpeedPattern);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnSpeedPattern);
                }
            }

            if (m_TNVisible.VibrationVisible)
            {
                TreeNode tnVibr = new TreeNode();
                tnVibr.Text = "Vibration";

                if (m_TnNode.Vibration != "Basic")
                {
                    tn_Advance.Nodes.Add(tnVibr);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnVibr);
                }
            }

            if (m_TNVisible.DIFilterVisible)
            {
                TreeNode tnDIFilter = new TreeNode();
                tnDIFilter.Text = "DI Filter";

                if (m_TnNode.DIFilter != "Basic")
                {
                    tn_Advance.Nodes.Add(tnDIFilter);
                }
                else
                {
                    tn_Basic.Nodes.Add(tnDIFilter);
                }
            }

            // Must run after all children are added, because it only touches nodes that exist at
            // that moment.
            initTreeNodeImage();
            // Replaces the tree font with a named family at size 10 while keeping the current
            // style.
            treeView1.Font = new Font("宋体", 10, treeView1.Font.Style);
            // Expanding every node shows each category without the user having to open the roots.
            treeView1.ExpandAll();
        }

        /// <summary>
        /// Default grouping: seven categories start in Basic and the other eighteen in Advance.
        /// Both setListBox and initPropertyTreeView compare these values with "Basic".
        /// </summary>
        private void initTnNode()
        {
            //basic
            m_TnNode.Alarm = "Basic";
            m_TnNode.BasicInfo = "Basic";
            m_TnNode.HLMT = "Basic";
            m_TnNode.SLMT = "Basic";
            m_TnNode.Home = "Basic";
            m_TnNode.PulseIn = "Basic";
            m_TnNode.PulseOut = "Basic";

            //Advance
            m_TnNode.Application = "Advance";
            m_TnNode.AuxGenOutput = "Advance";
            m_TnNode.Backlash = "Advance";
            m_TnNode.CamDO = "Advance";
            m_TnNode.Comparator = "Advance";
            m_TnNode.ERC = "Advance";
            m_TnNode.ExternalDrive = "Advance";
            m_TnNode.InPosition = "Advance";
            m_TnNode.IN1Stop = "Advance";
            m_TnNode.IN2Stop = "Advance";
            m_TnNode.IN4Stop = "Advance";
            m_TnNode.IN5Stop = "Advance";
            m_TnNode.Latch = "Advance";
            m_TnNode.SD = "Advance";
            m_TnNode.SimulateStart = "Advance";
            m_TnNode.SpeedPattern = "Advance";
            m_TnNode.Vibration = "Advance";
            m_TnNode.DIFilter = "Advance";
        }

        /// <summary>
        /// Only second-level nodes get state image 1. The roots keep the index set when they were
        /// created, and a root with no children is skipped.
        /// </summary>
        private void initTreeNodeImage()
        {
            foreach (TreeNode tn_Top in treeView1.Nodes)
            {
                if (tn_Top.Nodes.Count > 0)
                {
                    foreach (TreeNode tn in tn_Top.Nodes)
                    {
                        tn.StateImageIndex = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Only one page panel is visible at a time, so only one branch runs. From page two the
        /// visibility flags are recomputed before the tree is rebuilt; from page one the list boxes
        /// are refilled from m_TnNode.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (pnlPage2.Visible)
            {
                // Must come before initPropertyTreeView, which reads m_TNVisible to decide which
                // nodes to create.
                setTreeNodeVisible();
                initPropertyTreeView();
                pnlPage1.Visible = false;
                pnlPage2.Visible = false;
                pnlPage3.Visible = true;
                btnPrevious.Enabled = true;
                // Page three is the last page, so Next is disabled there and only Previous leads
                // back.
                btnNext.Enabled = false;
            }
            else if (pnlPage1.Visible)
            {
                setListBox();
                pnlPage1.Visible = false;
                pnlPage2.Visible = true;
                pnlPage3.Visible = false;
                btnPrevious.Enabled = true;
                btnNext.Enabled = true;
            }
        }

        /// <summary>
        /// Going back from page three refills the list boxes, so they reflect m_TnNode at that
        /// moment; going back from page two only switches panels. On page one neither branch
        /// matches and the click changes nothing.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            if (pnlPage3.Visible)
            {
                pnlPage1.Visible = false;
                setListBox();
                pnlPage2.Visible = true;
                pnlPage3.Visible = false;
                btnPrevious.Enabled = true;
                btnNext.Enabled = true;
            }
            else if (pnlPage2.Visible)
            {
                pnlPage1.Visible = true;
                pnlPage2.Visible = false;
                pnlPage3.Visible = false;
                // Back on page one there is no earlier page, so Previous is disabled again,
                // matching the state set in Load.
                btnPrevious.Enabled = false;
                btnNext.Enabled = true;
            }
        }

        /// <summary>
        /// Puts every category in exactly one of the two lists: Basic when its m_TnNode value is
        /// exactly "Basic", Advance otherwise. Unlike the tree, it ignores m_TNVisible, so
        /// categories the axis does not support are listed too.
        /// </summary>
        private void setListBox()
        {
            // Clearing first lets the method run on every page change without duplicating items.
            this.lstBasic.Items.Clear();
            this.lstAdvance.Items.Clear();

            if (this.m_TnNode.Alarm != "Basic")
            {
                lstAdvance.Items.Add("Alarm");
            }
            else
            {
                this.lstBasic.Items.Add("Alarm");
            }

            if (this.m_TnNode.BasicInfo != "Basic")
            {
                this.lstAdvance.Items.Add("Basic Info");
            }
            else
            {
                this.lstBasic.Items.Add("Basic Info");
            }

            if (this.m_TnNode.HLMT != "Basic")
            {
                this.lstAdvance.Items.Add("HLMT");
            }
            else
            {
                this.lstBasic.Items.Add("HLMT");
            }

            if (this.m_TnNode.SLMT != "Basic")
            {
                this.lstAdvance.Items.Add("SLMT");
            }
            else
            {
                this.lstBasic.Items.Add("SLMT");
            }

            if (this.m_TnNode.Home != "Basic")
            {
                this.lstAdvance.Items.Add("Home");
            }
            else
            {
                this.lstBasic.Items.Add("Home");
            }

            if (this.m_TnNode.PulseIn != "Basic")
            {
                this.lstAdvance.Items.Add("Pulse In");
            }
            else
            {
                this.lstBasic.Items.Add("Pulse In");
            }

            if (this.m_TnNode.PulseOut != "Basic")
            {
                this.lstAdvance.Items.Add("Pulse Out");
            }
            else
            {
                this.lstBasic.Items.Add("Pulse Out");
            }

            if (this.m_TnNode.Application != "Basic")
            {
                this.lstAdvance.Items.Add("Application");
            }
            else
            {
                this.lstBasic.Items.Add("Application");
            }

            if (this.m_TnNode.AuxGenOutput != "Basic")
            {
                this.lstAdvance.Items.Add("Aux/Gen Output");
            }
            else
            {
                this.lstBasic.Items.Add("Aux/Gen Output");
            }

            if (this.m_TnNode.Backlash != "Basic")
            {
                this.lstAdvance.Items.Add("Backlash");
            }
            else
            {
                this.lstBasic.Items.Add("Backlash");
            }

            if (this.m_TnNode.CamDO != "Basic")
            {
                this.lstAdvance.Items.Add("Cam DO");
            }
            else
            {
                this.lstBasic.Items.Add("Cam DO");
            }

            if (this.m_TnNode.Comparator != "Basic")
            {
                this.lstAdvance.Items.Add("Comparator");
            }
            else
            {
                this.lstBasic.Items.Add("Comparator");
            }

            if (this.m_TnNode.ERC != "Basic")
            {
                this.lstAdvance.Items.Add("ERC");
            }
            else
            {
                this.lstBasic.Items.Add("ERC");
            }

            if (this.m_TnNode.ExternalDrive != "Basic")
            {
                this.lstAdvance.Items.Add("External Drive");
            }
            else
            {
                this.lstBasic.Items.Add("External Drive");
            }

            if (this.m_TnNode.InPosition != "Basic")
            {
                this.lstAdvance.Items.Add("In Position");
            }
            else
            {
                this.lstBasic.Items.Add("In Position");
            }

            if (this.m_TnNode.IN1Stop != "Basic")
            {
                this.lstAdvance.Items.Add("IN1 Stop");
            }
            else
            {
                this.lstBasic.Items.Add("IN1 Stop");
            }

            if (this.m_TnNode.IN2Stop != "Basic")
            {
                this.lstAdvance.Items.Add("IN2 Stop");
            }
            else
            {
                this.lstBasic.Items.Add("IN2 Stop");
            }

            if (this.m_TnNode.IN4Stop != "Basic")
            {
                this.lstAdvance.Items.Add("IN4 Stop");
            }
            else
            {
                this.lstBasic.Items.Add("IN4 Stop");
            }

            if (this.m_TnNode.IN5Stop != "Basic")
            {
                this.lstAdvance.Items.Add("IN5 Stop");
            }
            else
            {
                this.lstBasic.Items.Add("IN5 Stop");
            }

            if (this.m_TnNode.Latch != "Basic")
            {
                this.lstAdvance.Items.Add("Latch");
            }
            else
            {
                this.lstBasic.Items.Add("Latch");
            }

            if (this.m_TnNode.SD != "Basic")
            {
                this.lstAdvance.Items.Add("SD");
            }
            else
            {
                this.lstBasic.Items.Add("SD");
            }

            if (this.m_TnNode.SimulateStart != "Basic")
            {
                this.lstAdvance.Items.Add("Simulate Start");
            }
            else
            {
                this.lstBasic.Items.Add("Simulate Start");
            }

            if (this.m_TnNode.SpeedPattern != "Basic")
            {
                this.lstAdvance.Items.Add("Speed Pattern");
            }
            else
            {
                this.lstBasic.Items.Add("Speed Pattern");
            }

            if (this.m_TnNode.Vibration != "Basic")
            {
                this.lstAdvance.Items.Add("Vibration");
            }
            else
            {
                this.lstBasic.Items.Add("Vibration");
            }

            if (this.m_TnNode.DIFilter != "Basic")
            {
                this.lstAdvance.Items.Add("DI Filter");
            }
            else
            {
                this.lstBasic.Items.Add("DI Filter");
            }
        }

        /// <summary>
        /// Sets default flags and then recomputes most of them from the axis's feature maps, where
        /// a non-zero map means the category is shown. Application, Basic Info, Speed Pattern and
        /// DI Filter are not recomputed and stay true.
        /// </summary>
        private void setTreeNodeVisible()
        {
            m_TNVisible.ApplicationVisible = true;
            m_TNVisible.IN1StopVisible = true;
            m_TNVisible.IN2StopVisible = true;
            m_TNVisible.IN4StopVisible = true;
            m_TNVisible.IN5StopVisible = true;
            m_TNVisible.BasicInfoVisible = true;
            m_TNVisible.SpeedPatternVisible = true;
            m_TNVisible.PulseInVisible = true;
            m_TNVisible.PulseOutVisible = true;
            m_TNVisible.AlarmVisible = true;
            m_TNVisible.InPositionVisible = true;
            m_TNVisible.ErcVisible = true;
            m_TNVisible.SdVisible = true;
            m_TNVisible.HlmtVisible = true;
            m_TNVisible.SlmtVisible = true;
            m_TNVisible.HomeVisible = true;
            m_TNVisible.DIFilterVisible = true;

            //Default
            m_TNVisible.BacklashVisible = false;
            m_TNVisible.VibrationVisible = false;
            m_TNVisible.ExtDriveVisible = false;
            m_TNVisible.AuxOutVisible = false;
            m_TNVisible.ComparatorVisible = false;
            m_TNVisible.LatchVisible = true;
            m_TNVisible.CamDOVisible = false;
            m_TNVisible.SimulateStartVisible = false;

            // Each recomputation here overwrites the default assigned above, so for these flags
            // the earlier assignments have no effect on the result.
            m_TNVisible.AlarmVisible = m_Axis.FtAlarmMap != 0;

            m_TNVisible.PulseInVisible = m_Axis.FtPulseInMap != 0;

            m_TNVisible.PulseOutVisible = m_Axis.FtPulseOutMap != 0;

            m_TNVisible.InPositionVisible = m_Axis.FtInpMap != 0;

            m_TNVisible.ErcVisible = m_Axis.FtErcMap != 0;

            m_TNVisible.SdVisible = m_Axis.FtSdMap != 0;

            m_TNVisible.HlmtVisible = m_Axis.FtHELMap != 0;

            // SLMT is shown when either software limit map is non-zero. For example, FtSwMelMap 0
            // and FtSwPelMap 4 give !(true && false), which is true.
            m_TNVisible.SlmtVisible = !(m_Axis.FtSwMelMap == 0 && m_Axis.FtSwPelMap == 0);

            m_TNVisible.HomeVisible = m_Axis.FtHomeMap != 0;

            m_TNVisible.BacklashVisible = m_Axis.FtBacklashMap != 0;

            m_TNVisible.VibrationVisible = m_Axis.FtVibrationMap != 0;

            m_TNVisible.ExtDriveVisible = m_Axis.FtExtDriveMap != 0;

            m_TNVisible.ComparatorVisible = m_Axis.FtCompareMap != 0;

            m_TNVisible.LatchVisible = m_Axis.FtLatchMap != 0;

            m_TNVisible.CamDOVisible = m_Axis.FtCamDOMap != 0;

            // Aux/Gen Output is shown when the general output map is non-zero or AuxOutEnable is
            // anything other than AuxOutEnable.False; it is hidden only when both of these tests
            // fail.
            m_TNVisible.AuxOutVisible = !(m_Axis.FtGenDOMap == 0 && m_Axis.AuxOutEnable == AuxOutEnable.False);

            m_TNVisible.SimulateStartVisible = m_Axis.FtSimStartSourceMap != 0;

            m_TNVisible.IN1StopVisible = m_Axis.FtIN1Map != 0;

            m_TNVisible.IN2StopVisible = m_Axis.FtIN2Map != 0;

            m_TNVisible.IN4StopVisible = m_Axis.FtIN4Map != 0;

            m_TNVisible.IN5StopVisible = m_Axis.FtIN5Map != 0;
        }

        /// <summary>
        /// Reads DeviceType and BoardID from the axis's MotionDevice through TypeDescriptor and
        /// selects the combo item equal to the type plus "(M", the board id and ")". For a device
        /// type "X" and board id 2, the search string is "X(M2)".
        /// </summary>
        private void setCmbDeviceType_SelectedItem()
        {
            // Requires MotionDevice to expose properties named DeviceType and BoardID with
            // non-null values; otherwise the indexer result or ToString throws.
            string deviceType = TypeDescriptor.GetProperties(typeof(MotionDevice))["DeviceType"].GetValue(m_Axis.MotionDevice).ToString();
            string boardId = TypeDescriptor.GetProperties(typeof(MotionDevice))["BoardID"].GetValue(m_Axis.MotionDevice).ToString();
            deviceType = deviceType + "(M" + boardId + ")";
            // With no exact match, IndexOf gives -1, which leaves cmbDeviceType without a
            // selection instead of throwing.
            cmbDeviceType.SelectedIndex = cmbDeviceType.Items.IndexOf(deviceType);
        }
    }
}
