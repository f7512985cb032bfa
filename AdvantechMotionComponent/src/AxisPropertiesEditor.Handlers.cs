/*
 * Provides the event handlers and persistence for a form that edits an axis's settings. A
 * two-column DataTable backs the grid, and one hidden drop-down combo is hosted inside that grid.
 * The device and device-type combos write the user's choices into the Axis and MotionDevice
 * objects through TypeDescriptor property descriptors. Categories of settings are sorted into a
 * "Basic" or an "Advance" group: the two list boxes move items between the groups, and
 * changeParentNode records each move in m_TnNode. On close, SaveConfig writes those assignments to
 * an INI section named after the form caption, and LoadConfig reads the same keys back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Advantech.Motion;
using System.Management;

namespace Advantech.MotionComponent
{
	public partial class AxisPropertiesEditor : Form, IMessageFilter
	{
		/// <summary>
		/// Backs the grid: column 0 holds setting names and column 1 their values. The constructor
		/// makes the name column read-only.
		/// </summary>
		private DataTable DT = new DataTable();

        /// <summary>
        /// One shared combo for picking grid values. The constructor adds it as a child of the
        /// grid, hidden, in DropDownList style so only listed items can be chosen.
        /// </summary>
        private ComboBox cmb_Temp = new ComboBox();
        
        /// <summary>
        /// Indexed with cmbMotionDevice.SelectedIndex, so its order must match the order of that
        /// combo's items exactly.
        /// </summary>
        private ArrayList m_MotionDeviceList = new ArrayList();
        /// <summary>
        /// Empty here, yet FormClosed passes it straight to SaveConfig as the INI path.
        /// </summary>
        private string m_TreeViewCfgPath = "";

        public AxisPropertiesEditor(Axis axis)
        {
            InitializeComponent();
            m_Axis = axis;
            // Guards the Nodes[0] access, which would throw on an empty tree.
            if (treeView1.Nodes.Count > 0)
            {
                treeView1.SelectedNode = treeView1.Nodes[0];
            }

            DT.Columns.Add("Name");
            DT.Columns.Add("Configuration Value");
            dataGridView1.DataSource = DT;
            // Binding happens first because the next lines index grid columns 0 and 1, which must
            // exist at that point.
            dataGridView1.Columns[0].DataPropertyName = DT.Columns[0].ToString();
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.Columns[0].Width = 150;
            dataGridView1.Columns[1].Width = 150;
            // The name column is locked both in the table and in the grid column, so neither edit
            // path can change a name.
            DT.Columns[0].ReadOnly = true;
            dataGridView1.Columns[0].ReadOnly = true;

            cmb_Temp.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_Temp.Visible = false;
            // The handler is attached once here; the combo is then parented to the grid so it is
            // positioned in the grid's coordinates.
            cmb_Temp.SelectedIndexChanged += new EventHandler(cmb_Temp_SelectedIndexChanged);
            dataGridView1.Controls.Add(cmb_Temp);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Paired with cmb_Temp_Leave, m_IsDgvCmbEnter is true only while the hosted combo has
        /// focus.
        /// </summary>
        private void cmb_Temp_Enter(object sender, EventArgs e)
        {
            m_IsDgvCmbEnter = true;
        }

        private void cmb_Temp_Leave(object sender, EventArgs e)
        {
            m_IsDgvCmbEnter = false;
        }

        /// <summary>
        /// Paired with cmb_Temp_DropDownClosed, m_IsCmbDropDown is true only while the combo's list
        /// is open.
        /// </summary>
        private void cmb_Temp_DropDown(object sender, EventArgs e)
        {
            m_IsCmbDropDown = true;
        }

        private void cmb_Temp_DropDownClosed(object sender, EventArgs e)
        {
            m_IsCmbDropDown = false;
        }

        /// <summary>
        /// Stores the chosen text as DeviceType on the device currently picked in cmbMotionDevice.
        /// It then parses the board id from the parentheses: the substring starts two characters
        /// after '(' and stops before ')'. For "A (x12)", '(' is at 2 and ')' at 6, so Substring(4,
        /// 2) gives "12". Text without both parentheses leaves BoardID unchanged.
        /// </summary>
        private void cmbDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            TypeDescriptor.GetProperties(typeof(MotionDevice))["DeviceType"].SetValue(m_MotionDeviceList[cmbMotionDevice.SelectedIndex], ((ComboBox)sender).Text);
            int StartIndex = ((ComboBox)sender).Text.IndexOf("(");
            int EndIndex = ((ComboBox)sender).Text.IndexOf(")");
            if (StartIndex != -1 && EndIndex != -1)
            {
                UInt32 BoardID = Convert.ToUInt32(((ComboBox)sender).Text.Substring(StartIndex + 2, EndIndex - StartIndex - 2));
                TypeDescriptor.GetProperties(typeof(MotionDevice))["BoardID"].SetValue(m_MotionDeviceList[cmbMotionDevice.SelectedIndex], BoardID);
                
            }
        }


        /// <summary>
        /// Assigns the list entry with the same index as the selected item to the axis's
        /// MotionDevice. It then refreshes the device-type selection so it matches the newly chosen
        /// device.
        /// </summary>
        private void cmbMotionDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            TypeDescriptor.GetProperties(typeof(Axis))["MotionDevice"].SetValue(m_Axis, m_MotionDeviceList[((ComboBox)sender).SelectedIndex]);
            setCmbDeviceType_SelectedItem();
        }


        /// <summary>
        /// Writes each category's group name under a section built from the form caption, so forms
        /// with different captions keep separate sections. It returns 0 on success and 0x80000042
        /// if any write throws. It returns 0x80000005, writing nothing, when there is no axis or no
        /// device.
        /// </summary>
        private uint SaveConfig(string ConfigPath)
        {

            if (m_Axis != null && (m_Axis.MotionDevice != null))
            {
                try
                {
                    IniFile ini = new IniFile(ConfigPath);

                    // The section name must match the one LoadConfig builds, so the caption must
                    // be the same at save and load.
                    string strSection = this.Text + " TreeView Config";
                    ini.IniWriteValue(strSection, "Alarm", m_TnNode.Alarm);
                    ini.IniWriteValue(strSection, "BasicInfo", m_TnNode.BasicInfo);
                    ini.IniWriteValue(strSection, "HLMT", m_TnNode.HLMT);
                    ini.IniWriteValue(strSection, "SLMT", m_TnNode.SLMT);
                    ini.IniWriteValue(strSection, "Home", m_TnNode.Home);
                    ini.IniWriteValue(strSection, "PulseIn", m_TnNode.PulseIn);
                    ini.IniWriteValue(strSection, "PulseOut", m_TnNode.PulseOut);
                    ini.IniWriteValue(strSection, "Application", m_TnNode.Application);
                    ini.IniWriteValue(strSection, "AuxGenOutput", m_TnNode.AuxGenOutput);
                    ini.IniWriteValue(strSection, "Backlash", m_TnNode.Backlash);
                    ini.IniWriteValue(strSection, "CamDO", m_TnNode.CamDO);
                    ini.IniWriteValue(strSection, "Comparator", m_TnNode.Comparator);
                    ini.IniWriteValue(strSection, "ERC", m_TnNode.ERC);
                    ini.IniWriteValue(strSection, "ExternalDrive", m_TnNode.ExternalDrive);
                    ini.IniWriteValue(strSection, "InPosition", m_TnNode.InPosition);
                    ini.IniWriteValue(strSection, "IN1Stop", m_TnNode.IN1Stop);
                    ini.IniWriteValue(strSection, "IN2Stop", m_TnNode.IN2Stop);
                    ini.IniWriteValue(strSection, "IN4Stop", m_TnNode.IN4Stop);
                    ini.IniWriteValue(strSection, "IN5Stop", m_TnNode.IN5Stop);
                    ini.IniWriteValue(strSection, "Latch", m_TnNode.Latch);
                    ini.IniWriteValue(strSection, "SD", m_TnNode.SD);
                    ini.IniWriteValue(strSection, "SimulateStart", m_TnNode.SimulateStart);
                    ini.IniWriteValue(strSection, "SpeedPattern", m_TnNode.SpeedPattern);
                    ini.IniWriteValue(strSection, "Vibration", m_TnNode.Vibration);
                    // This is the only key written with a space in it. LoadConfig reads it back
                    // with the same spelling.
                    ini.IniWriteValue(strSection, "DI Filter", m_TnNode.DIFilter);
                }
                catch (Exception)
                {
                    return 0x80000042;
                }
                return 0;
            }
            else
            {
                return 0x80000005;
            }

        }

        /// <summary>
        /// Mirrors SaveConfig key for key and uses the same return codes. However, only
        /// SystemException is caught here, while SaveConfig catches every Exception.
        /// </summary>
        private uint LoadConfig(string ConfigPath)
        {
            if (m_Axis != null && (m_Axis.MotionDevice != null))
            {

                try
                {
                    IniFile ini = new IniFile(ConfigPath);

                    string strSection = this.Text + " TreeView Config";
                    m_TnNode.Alarm = ini.IniReadValue(strSection, "Alarm");
                    m_TnNode.BasicInfo = ini.IniReadValue(strSection, "BasicInfo");
                    m_TnNode.HLMT = ini.IniReadValue(strSection, "HLMT");
                    m_TnNode.SLMT = ini.IniReadValue(strSection, "SLMT");
                    m_TnNode.Home = ini.IniReadValue(strSection, "Home");
                    m_TnNode.PulseIn = ini.IniReadValue(strSection, "PulseIn");
                    m_TnNode.PulseOut = ini.IniReadValue(strSection, "PulseOut");

                    m_TnNode.Application = ini.IniReadValue(strSection, "Application");
                    m_TnNode.AuxGenOutput = ini.IniReadValue(strSection, "AuxGenOutput");
                    m_TnNode.Backlash = ini.IniReadValue(strSection, "Backlash");
                    m_TnNode.CamDO = ini.IniReadValue(strSection, "CamDO");
                    m_TnNode.Comparator = ini.IniReadValue(strSection, "Comparator");
                    m_TnNode.ERC = ini.IniReadValue(strSection, "ERC");
                    m_TnNode.ExternalDrive = ini.IniReadValue(strSection, "ExternalDrive");
                    m_TnNode.InPosition = ini.IniReadValue(strSection, "InPosition");
                    m_TnNode.IN1Stop = ini.IniReadValue(strSection, "IN1Stop");
                    m_TnNode.IN2Stop = ini.IniReadValue(strSection, "IN2Stop");
                    m_TnNode.IN4Stop = ini.IniReadValue(strSection, "IN4Stop");
                    m_TnNode.IN5Stop = ini.IniReadValue(strSection, "IN5Stop");
                    m_TnNode.Latch = ini.IniReadValue(strSection, "Latch");
                    m_TnNode.SD = ini.IniReadValue(strSection, "SD");
                    m_TnNode.SimulateStart = ini.IniReadValue(strSection, "SimulateStart");
                    m_TnNode.SpeedPattern = ini.IniReadValue(strSection, "SpeedPattern");
                    m_TnNode.Vibration = ini.IniReadValue(strSection, "Vibration");
                    m_TnNode.DIFilter = ini.IniReadValue(strSection, "DI Filter");

                }
                catch (SystemException)
                {
                    return 0x80000042;
                }

                return 0;
            }
            else
            {
                return 0x80000005;
            }
        }

        /// <summary>
        /// Maps the display text of a list item, such as "Basic Info" or "Aux/Gen Output", to the
        /// matching m_TnNode field. These names have spaces, unlike the INI keys: "Pulse In" is
        /// stored in PulseIn and saved under the key "PulseIn". A name that matches no case is
        /// ignored, and nothing is recorded for it.
        /// </summary>
        private void changeParentNode(string strTnName, string strParentNode)
        {
            switch (strTnName)
            {
                case "Alarm":
                    m_TnNode.Alarm = strParentNode;
                    break;
                case "Basic Info":
                     m_TnNode.BasicInfo = strParentNode;
                    break;
                case "HLMT":
                     m_TnNode.HLMT = strParentNode;
                    break;
                case "SLMT":
                     m_TnNode.SLMT = strParentNode;
                    break;
                case "Home":
                     m_TnNode.Home = strParentNode;
                    break;
                case "Pulse In":
                     m_TnNode.PulseIn = strParentNode;
                    break;
                case "Pulse Out":
                     m_TnNode.PulseOut = strParentNode;
                    break;
                case "Application":
                     m_TnNode.Application = strParentNode;
                    break;
                case "Aux/Gen Output":
                     m_TnNode.AuxGenOutput = strParentNode;
                    break;
                case "Backlash":
                     m_TnNode.Backlash = strParentNode;
                    break;
                case "Cam DO":
                     m_TnNode.CamDO = strParentNode;
                    break;
                case "Comparator":
                     m_TnNode.Comparator = strParentNode;
                    break;
                case "ERC":
                     m_TnNode.ERC = strParentNode;
                    break;
                case "External Drive":
                     m_TnNode.ExternalDrive = strParentNode;
                    break;
                case "In Position":
                     m_TnNode.InPosition = strParentNode;
                    break;
                case "IN1 Stop":
                     m_TnNode.IN1Stop = strParentNode;
                    break;
                case "IN2 Stop":
                     m_TnNode.IN2Stop = strParentNode;
                    break;
                case "IN4 Stop":
                     m_TnNode.IN4Stop = strParentNode;
                    break;
                case "IN5 Stop":
                     m_TnNode.IN5Stop = strParentNode;
                    break;
                case "Latch":
                     m_TnNode.Latch = strParentNode;
                    break;
                case "SD":
                     m_TnNode.SD = strParentNode;
                    break;
                case "Simulate Start":
                     m_TnNode.SimulateStart = strParentNode;
                    break;
                case "Speed Pattern":
                     m_TnNode.SpeedPattern = strParentNode;
                    break;
                case "Vibration":
                     m_TnNode.Vibration = strParentNode;
                    break;
                case "DI Filter":
                     m_TnNode.DIFilter = strParentNode;
                    break;
            }
        }

        /// <summary>
        /// Flips m_ShowNumKeypad and the menu check mark together, so the flag always matches what
        /// the menu shows.
        /// </summary>
        private void numKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (numKeyToolStripMenuItem.Checked == false)
            {
                m_ShowNumKeypad = true;
                numKeyToolStripMenuItem.Checked = true;
            }
            else if (numKeyToolStripMenuItem.Checked == true)
            {
                m_ShowNumKeypad = false;
                numKeyToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Unregisters the form's message filter so it no longer sees application messages once
        /// closed. It then saves the group layout and ignores the returned status code.
        /// </summary>
        private void AxisPropertiesEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.RemoveMessageFilter(this);
            SaveConfig(m_TreeViewCfgPath);
        }

        /// <summary>
        /// Moves the selected item from Advance to Basic. The move is recorded, then the item is
        /// added, then it is removed; the add comes before the removal because SelectedItem is read
        /// again for the Remove call. The selection then stays at the same index, which is now the
        /// next item, or steps back one if the removed item was last. With 3 items and index 2
        /// selected, the count drops to 2, so index 1 is selected. Removing the only item selects
        /// -1, which clears the selection.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            if (lstAdvance.SelectedIndex == -1)
                return;

            int iCurIndex = lstAdvance.SelectedIndex;            
            changeParentNode(lstAdvance.SelectedItem.ToString(), "Basic");
            lstBasic.Items.Add(lstAdvance.SelectedItem);
            lstAdvance.Items.Remove(lstAdvance.SelectedItem);

            if (iCurIndex != lstAdvance.Items.Count)
                lstAdvance.SelectedIndex = iCurIndex;
            else
                lstAdvance.SelectedIndex = iCurIndex - 1;
        }
			
        /// <summary>
        /// Mirror of btnRight_Click that moves the selected item from Basic to Advance. It uses the
        /// same selection rule afterwards.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e) 
        {
            if (lstBasic.SelectedIndex == -1)
                return;

            int iCurIndex = lstBasic.SelectedIndex;
            changeParentNode(lstBasic.SelectedItem.ToString(), "Advance");
             
            lstAdvance.Items.Add(lstBasic.SelectedItem);

            lstBasic.Items.Remove(lstBasic.SelectedItem);

            if (iCurIndex != lstBasic.Items.Count)
                lstBasic.SelectedIndex = iCurIndex;
            else
                lstBasic.SelectedIndex = iCurIndex - 1;
        }

        /// <summary>
        /// Entering a list clears its selection, so a move button does nothing until the user picks
        /// an item.
        /// </summary>
        private void lstAdvance_Enter(object sender, EventArgs e)
        {
            lstAdvance.SelectedIndex = -1;
        }

        private void lstBasic_Enter(object sender, EventArgs e)
        {
            lstBasic.SelectedIndex = -1;
        }

        /// <summary>
        /// Resets through initTnNode and then setListBox, in that order. Unlike the move buttons,
        /// it does not go through changeParentNode.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            initTnNode();
            setListBox();
        }
  	}

}
