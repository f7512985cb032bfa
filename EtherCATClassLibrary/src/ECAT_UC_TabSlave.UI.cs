/*
 * Lays out the slave control's seven tab pages of WinForms controls and wires their events to this
 * class's handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using HexEdit;
using EtherCATClassLibrary;

namespace EtherCATClassLibrary
{
    internal partial class ECATUCTabSlave : UserControl
    {
        #region Component Designer generated code


        /// <summary>
        /// The Change ID and Write to EEPROM buttons share one click handler, and the hex and ASCII
        /// boxes are synchronized with each other.
        /// </summary>
        private void InitializeComponent()
        {
            this.TabSlave_Information = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.TabSlaveOnline_PortD = new System.Windows.Forms.TextBox();
            this.TabSlaveOnline_PortC = new System.Windows.Forms.TextBox();
            this.TabSlaveOnline_PortB = new System.Windows.Forms.TextBox();
            this.TabSlaveOnline_PortA = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.TabSlaveOnline_StateBoot = new System.Windows.Forms.Button();
            this.TabSlaveOnline_RequestedState = new System.Windows.Forms.TextBox();
            this.TabSlaveOnline_CurrentState = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.TabSlaveOnline_StateOp = new System.Windows.Forms.Button();
            this.TabSlaveOnline_StateSafeOp = new System.Windows.Forms.Button();
            this.TabSlaveOnline_StatePreOp = new System.Windows.Forms.Button();
            this.TabSlaveOnline_StateInit = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.bt_AdvancedSettings = new System.Windows.Forms.Button();
            this.nb_SetID = new System.Windows.Forms.NumericUpDown();
            this.bt_SetID = new System.Windows.Forms.Button();
            this.pb_vendor = new System.Windows.Forms.PictureBox();
            this.text_IDNo = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.text_DeviceType = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.text_SerialNo = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.text_RevisionNo = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.text_ProductCode = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.text_DeviceName = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.text_Information = new System.Windows.Forms.Label();
            this.text_VendorName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TabSlave = new System.Windows.Forms.TabControl();
            this.TabSlave_ProcessData = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.lvSlaveProData_PDOList = new System.Windows.Forms.ListView();
            this.text_PDOContent = new System.Windows.Forms.Label();
            this.lvSlaveProData_PDOContent = new System.Windows.Forms.ListView();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lvSlaveProData_SM = new System.Windows.Forms.ListView();
            this.label32 = new System.Windows.Forms.Label();
            this.text_PDOAssignment = new System.Windows.Forms.Label();
            this.lvSlaveProData_PDOAsm = new System.Windows.Forms.ListView();
            this.TabSlave_SDOInfor = new System.Windows.Forms.TabPage();
            this.pnSlave_pnSDOInfor = new System.Windows.Forms.Panel();
            this.pnSlave_SDOInfor_btShowDetail = new System.Windows.Forms.Button();
            this.pnSlave_SDOInfor_EntryNode = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.cbSDOEntryInfor_WAccessOp = new System.Windows.Forms.CheckBox();
            this.cbSDOEntryInfor_WAccessSafeOp = new System.Windows.Forms.CheckBox();
            this.cbSDOEntryInfor_WAccessPreOp = new System.Windows.Forms.CheckBox();
            this.label39 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label40 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.cbSDOEntryInfor_RAccessOp = new System.Windows.Forms.CheckBox();
            this.cbSDOEntryInfor_RAccessSafeOp = new System.Windows.Forms.CheckBox();
            this.cbSDOEntryInfor_RAccessPreOp = new System.Windows.Forms.CheckBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.tabSDOEntryInfor_HDConvert = new System.Windows.Forms.Button();
            this.tabSDOEntryInfor_DownLoad = new System.Windows.Forms.Button();
            this.tabSDOEntryInfor_Upload = new System.Windows.Forms.Button();
            this.tabSDOEntryInfor_Value = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.tabSDOEntryInfor_BitSize = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.tabSDOEntryInfor_Type = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.tabSDOEntryInfor_SubIndex = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.tabSDOEntryInfor_Des = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.pnSlave_SDOInfor_SDONode = new System.Windows.Forms.Panel();
            this.pnSlave_SDOInfor_btShowList = new System.Windows.Forms.Button();
            this.tabSDOInfor_EntryCount = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.tabSDOInfor_BitLength = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.tabSDOInfor_Index = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.tabSDOInfor_Name = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.TabSlave_SDOInfor_lvNodeInfor = new System.Windows.Forms.ListView();
            this.tvSlave_SDOInfor = new System.Windows.Forms.TreeView();
            this.TabSlave_EEPROM = new System.Windows.Forms.TabPage();
            this.panel15 = new System.Windows.Forms.Panel();
            this.bt_GetAlias = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.tb_GetAlias = new System.Windows.Forms.TextBox();
            this.tb_SetAlias = new System.Windows.Forms.NumericUpDown();
            this.bt_SetAlias = new System.Windows.Forms.Button();
            this.bt_SIIUpload = new System.Windows.Forms.Button();
            this.bt_SIIDownload = new System.Windows.Forms.Button();
            this.TabSlave_HexEdit = new System.Windows.Forms.SplitContainer();
            this.m_edtHexLineNo = new System.Windows.Forms.Panel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.m_edtASCII = new HexEdit.LinkedBox();
            this.m_edtHex = new HexEdit.HexEditBox();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.TabSlave_Memory = new System.Windows.Forms.TabPage();
            this.bt_MemoryWrite = new System.Windows.Forms.Button();
            this.tb_MemoryLength = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.tb_MemoryOffset = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.dataGrid_SubMemory = new System.Windows.Forms.DataGridView();
            this.Bits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGrid_SubMemory_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bt_MemoryReload = new System.Windows.Forms.Button();
            this.dataGrid_Memory = new System.Windows.Forms.DataGridView();
            this.dataGrid_Memory_Offs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGrid_Memory_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGrid_Memory_Dec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGrid_Memory_Hex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGrid_Memory_Char = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabSlave_FW = new System.Windows.Forms.TabPage();
            this.text_firmwareVersion = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.gb_Firmware = new System.Windows.Forms.GroupBox();
            this.tb_FWPassword = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.bt_FWUpgrade = new System.Windows.Forms.Button();
            this.bt_FWOpen = new System.Windows.Forms.Button();
            this.tb_FWFile = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.TabSlave_CoEOnline = new System.Windows.Forms.TabPage();
            this.Info_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Info_Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Info_DataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabSlave_Information.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nb_SetID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_vendor)).BeginInit();
            this.TabSlave.SuspendLayout();
            this.TabSlave_ProcessData.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.TabSlave_SDOInfor.SuspendLayout();
            this.pnSlave_pnSDOInfor.SuspendLayout();
            this.pnSlave_SDOInfor_EntryNode.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel10.SuspendLayout();
            this.pnSlave_SDOInfor_SDONode.SuspendLayout();
            this.TabSlave_EEPROM.SuspendLayout();
            this.panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_SetAlias)).BeginInit();
            this.TabSlave_HexEdit.Panel1.SuspendLayout();
            this.TabSlave_HexEdit.Panel2.SuspendLayout();
            this.TabSlave_HexEdit.SuspendLayout();
            this.panel21.SuspendLayout();
            this.TabSlave_Memory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_SubMemory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Memory)).BeginInit();
            this.TabSlave_FW.SuspendLayout();
            this.gb_Firmware.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabSlave_Information
            // 
            this.TabSlave_Information.BackColor = System.Drawing.SystemColors.Control;
            this.TabSlave_Information.Controls.Add(this.panel6);
            this.TabSlave_Information.Controls.Add(this.panel7);
            this.TabSlave_Information.Controls.Add(this.panel5);
            this.TabSlave_Information.Location = new System.Drawing.Point(4, 22);
            this.TabSlave_Information.Name = "TabSlave_Information";
            this.TabSlave_Information.Padding = new System.Windows.Forms.Padding(3);
            this.TabSlave_Information.Size = new System.Drawing.Size(567, 417);
            this.TabSlave_Information.TabIndex = 0;
            this.TabSlave_Information.Text = "Information";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Controls.Add(this.TabSlaveOnline_PortD);
            this.panel6.Controls.Add(this.TabSlaveOnline_PortC);
            this.panel6.Controls.Add(this.TabSlaveOnline_PortB);
            this.panel6.Controls.Add(this.TabSlaveOnline_PortA);
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.label24);
            this.panel6.Controls.Add(this.label26);
            this.panel6.Controls.Add(this.label27);
            this.panel6.Location = new System.Drawing.Point(25, 203);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(502, 93);
            this.panel6.TabIndex = 37;
            // 
            // TabSlaveOnline_PortD
            // 
            this.TabSlaveOnline_PortD.Location = new System.Drawing.Point(364, 61);
            this.TabSlaveOnline_PortD.Name = "TabSlaveOnline_PortD";
            this.TabSlaveOnline_PortD.Size = new System.Drawing.Size(115, 22);
            this.TabSlaveOnline_PortD.TabIndex = 28;
            // 
            // TabSlaveOnline_PortC
            // 
            this.TabSlaveOnline_PortC.Location = new System.Drawing.Point(92, 61);
            this.TabSlaveOnline_PortC.Name = "TabSlaveOnline_PortC";
            this.TabSlaveOnline_PortC.Size = new System.Drawing.Size(115, 22);
            this.TabSlaveOnline_PortC.TabIndex = 27;
            // 
            // TabSlaveOnline_PortB
            // 
            this.TabSlaveOnline_PortB.Location = new System.Drawing.Point(364, 19);
            this.TabSlaveOnline_PortB.Name = "TabSlaveOnline_PortB";
            this.TabSlaveOnline_PortB.Size = new System.Drawing.Size(115, 22);
            this.TabSlaveOnline_PortB.TabIndex = 26;
            // 
            // TabSlaveOnline_PortA
            // 
            this.TabSlaveOnline_PortA.Location = new System.Drawing.Point(92, 19);
            this.TabSlaveOnline_PortA.Name = "TabSlaveOnline_PortA";
            this.TabSlaveOnline_PortA.Size = new System.Drawing.Size(115, 22);
            this.TabSlaveOnline_PortA.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(279, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 20);
            this.label1.TabIndex = 29;
            this.label1.Text = "Port D:";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(13, 61);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(118, 20);
            this.label24.TabIndex = 30;
            this.label24.Text = "Port C:";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(279, 19);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(67, 20);
            this.label26.TabIndex = 31;
            this.label26.Text = "Port B:";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(13, 19);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(118, 20);
            this.label27.TabIndex = 32;
            this.label27.Text = "Port A:";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Transparent;
            this.panel7.Controls.Add(this.TabSlaveOnline_StateBoot);
            this.panel7.Controls.Add(this.TabSlaveOnline_RequestedState);
            this.panel7.Controls.Add(this.TabSlaveOnline_CurrentState);
            this.panel7.Controls.Add(this.label28);
            this.panel7.Controls.Add(this.label29);
            this.panel7.Controls.Add(this.TabSlaveOnline_StateOp);
            this.panel7.Controls.Add(this.TabSlaveOnline_StateSafeOp);
            this.panel7.Controls.Add(this.TabSlaveOnline_StatePreOp);
            this.panel7.Controls.Add(this.TabSlaveOnline_StateInit);
            this.panel7.Location = new System.Drawing.Point(25, 302);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(502, 95);
            this.panel7.TabIndex = 38;
            this.panel7.Visible = false;
            // 
            // TabSlaveOnline_StateBoot
            // 
            this.TabSlaveOnline_StateBoot.Location = new System.Drawing.Point(104, 11);
            this.TabSlaveOnline_StateBoot.Name = "TabSlaveOnline_StateBoot";
            this.TabSlaveOnline_StateBoot.Size = new System.Drawing.Size(72, 20);
            this.TabSlaveOnline_StateBoot.TabIndex = 10;
            this.TabSlaveOnline_StateBoot.Text = "Bootstrap";
            this.TabSlaveOnline_StateBoot.Click += new System.EventHandler(this.TabSlaveOnline_StateBoot_Click);
            // 
            // TabSlaveOnline_RequestedState
            // 
            this.TabSlaveOnline_RequestedState.Location = new System.Drawing.Point(365, 56);
            this.TabSlaveOnline_RequestedState.Name = "TabSlaveOnline_RequestedState";
            this.TabSlaveOnline_RequestedState.ReadOnly = true;
            this.TabSlaveOnline_RequestedState.Size = new System.Drawing.Size(116, 22);
            this.TabSlaveOnline_RequestedState.TabIndex = 7;
            // 
            // TabSlaveOnline_CurrentState
            // 
            this.TabSlaveOnline_CurrentState.Location = new System.Drawing.Point(365, 11);
            this.TabSlaveOnline_CurrentState.Name = "TabSlaveOnline_CurrentState";
            this.TabSlaveOnline_CurrentState.ReadOnly = true;
            this.TabSlaveOnline_CurrentState.Size = new System.Drawing.Size(116, 22);
            this.TabSlaveOnline_CurrentState.TabIndex = 6;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(206, 63);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(141, 20);
            this.label28.TabIndex = 8;
            this.label28.Text = "Requested State:";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(229, 18);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(118, 20);
            this.label29.TabIndex = 9;
            this.label29.Text = "Current State:";
            // 
            // TabSlaveOnline_StateOp
            // 
            this.TabSlaveOnline_StateOp.Enabled = false;
            this.TabSlaveOnline_StateOp.Location = new System.Drawing.Point(15, 63);
            this.TabSlaveOnline_StateOp.Name = "TabSlaveOnline_StateOp";
            this.TabSlaveOnline_StateOp.Size = new System.Drawing.Size(72, 20);
            this.TabSlaveOnline_StateOp.TabIndex = 3;
            this.TabSlaveOnline_StateOp.Text = "Op";
            this.TabSlaveOnline_StateOp.Click += new System.EventHandler(this.TabSlaveOnline_StateOp_Click);
            // 
            // TabSlaveOnline_StateSafeOp
            // 
            this.TabSlaveOnline_StateSafeOp.Enabled = false;
            this.TabSlaveOnline_StateSafeOp.Location = new System.Drawing.Point(104, 37);
            this.TabSlaveOnline_StateSafeOp.Name = "TabSlaveOnline_StateSafeOp";
            this.TabSlaveOnline_StateSafeOp.Size = new System.Drawing.Size(72, 20);
            this.TabSlaveOnline_StateSafeOp.TabIndex = 2;
            this.TabSlaveOnline_StateSafeOp.Text = "Safe-Op";
            this.TabSlaveOnline_StateSafeOp.Click += new System.EventHandler(this.TabSlaveOnline_StateSafeOp_Click);
            // 
            // TabSlaveOnline_StatePreOp
            // 
            this.TabSlaveOnline_StatePreOp.Location = new System.Drawing.Point(15, 37);
            this.TabSlaveOnline_StatePreOp.Name = "TabSlaveOnline_StatePreOp";
            this.TabSlaveOnline_StatePreOp.Size = new System.Drawing.Size(72, 20);
            this.TabSlaveOnline_StatePreOp.TabIndex = 1;
            this.TabSlaveOnline_StatePreOp.Text = "Pre-Op";
            this.TabSlaveOnline_StatePreOp.Click += new System.EventHandler(this.TabSlaveOnline_StatePreOp_Click);
            // 
            // TabSlaveOnline_StateInit
            // 
            this.TabSlaveOnline_StateInit.Location = new System.Drawing.Point(14, 11);
            this.TabSlaveOnline_StateInit.Name = "TabSlaveOnline_StateInit";
            this.TabSlaveOnline_StateInit.Size = new System.Drawing.Size(72, 20);
            this.TabSlaveOnline_StateInit.TabIndex = 0;
            this.TabSlaveOnline_StateInit.Text = "Init";
            this.TabSlaveOnline_StateInit.Click += new System.EventHandler(this.TabSlaveOnline_StateInit_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.bt_AdvancedSettings);
            this.panel5.Controls.Add(this.nb_SetID);
            this.panel5.Controls.Add(this.bt_SetID);
            this.panel5.Controls.Add(this.pb_vendor);
            this.panel5.Controls.Add(this.text_IDNo);
            this.panel5.Controls.Add(this.label47);
            this.panel5.Controls.Add(this.text_DeviceType);
            this.panel5.Controls.Add(this.label46);
            this.panel5.Controls.Add(this.text_SerialNo);
            this.panel5.Controls.Add(this.label22);
            this.panel5.Controls.Add(this.text_RevisionNo);
            this.panel5.Controls.Add(this.label25);
            this.panel5.Controls.Add(this.text_ProductCode);
            this.panel5.Controls.Add(this.label23);
            this.panel5.Controls.Add(this.text_DeviceName);
            this.panel5.Controls.Add(this.label21);
            this.panel5.Controls.Add(this.text_Information);
            this.panel5.Controls.Add(this.text_VendorName);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Location = new System.Drawing.Point(25, 17);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(502, 181);
            this.panel5.TabIndex = 6;
            // 
            // bt_AdvancedSettings
            // 
            this.bt_AdvancedSettings.Location = new System.Drawing.Point(399, 151);
            this.bt_AdvancedSettings.Name = "bt_AdvancedSettings";
            this.bt_AdvancedSettings.Size = new System.Drawing.Size(100, 23);
            this.bt_AdvancedSettings.TabIndex = 22;
            this.bt_AdvancedSettings.Text = "Advanced Settings";
            this.bt_AdvancedSettings.UseVisualStyleBackColor = true;
            this.bt_AdvancedSettings.Visible = false;
            this.bt_AdvancedSettings.Click += new System.EventHandler(this.bt_AdvancedSettings_Click);
            // 
            // nb_SetID
            // 
            this.nb_SetID.Hexadecimal = true;
            this.nb_SetID.Location = new System.Drawing.Point(199, 154);
            this.nb_SetID.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nb_SetID.Name = "nb_SetID";
            this.nb_SetID.Size = new System.Drawing.Size(58, 22);
            this.nb_SetID.TabIndex = 21;
            this.nb_SetID.Value = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            // 
            // bt_SetID
            // 
            this.bt_SetID.Location = new System.Drawing.Point(263, 153);
            this.bt_SetID.Name = "bt_SetID";
            this.bt_SetID.Size = new System.Drawing.Size(68, 23);
            this.bt_SetID.TabIndex = 20;
            this.bt_SetID.Text = "Change ID";
            this.bt_SetID.UseVisualStyleBackColor = true;
            this.bt_SetID.Click += new System.EventHandler(this.bt_SetAlias_Click);
            // 
            // pb_vendor
            // 
            this.pb_vendor.Location = new System.Drawing.Point(162, 28);
            this.pb_vendor.Name = "pb_vendor";
            this.pb_vendor.Size = new System.Drawing.Size(16, 16);
            this.pb_vendor.TabIndex = 19;
            this.pb_vendor.TabStop = false;
            // 
            // text_IDNo
            // 
            this.text_IDNo.AutoSize = true;
            this.text_IDNo.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.text_IDNo.Location = new System.Drawing.Point(180, 156);
            this.text_IDNo.Name = "text_IDNo";
            this.text_IDNo.Size = new System.Drawing.Size(19, 12);
            this.text_IDNo.TabIndex = 18;
            this.text_IDNo.Text = "0x";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(30, 156);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(37, 12);
            this.label47.TabIndex = 17;
            this.label47.Text = "ID No.";
            // 
            // text_DeviceType
            // 
            this.text_DeviceType.AutoSize = true;
            this.text_DeviceType.Location = new System.Drawing.Point(180, 72);
            this.text_DeviceType.Name = "text_DeviceType";
            this.text_DeviceType.Size = new System.Drawing.Size(84, 12);
            this.text_DeviceType.TabIndex = 16;
            this.text_DeviceType.Text = "text_DeviceType";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(30, 72);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(64, 12);
            this.label46.TabIndex = 15;
            this.label46.Text = "Device Type";
            // 
            // text_SerialNo
            // 
            this.text_SerialNo.AutoSize = true;
            this.text_SerialNo.Location = new System.Drawing.Point(180, 135);
            this.text_SerialNo.Name = "text_SerialNo";
            this.text_SerialNo.Size = new System.Drawing.Size(68, 12);
            this.text_SerialNo.TabIndex = 14;
            this.text_SerialNo.Text = "text_SerialNo";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(30, 135);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(51, 12);
            this.label22.TabIndex = 13;
            this.label22.Text = "Serial No.";
            // 
            // text_RevisionNo
            // 
            this.text_RevisionNo.AutoSize = true;
            this.text_RevisionNo.Location = new System.Drawing.Point(180, 114);
            this.text_RevisionNo.Name = "text_RevisionNo";
            this.text_RevisionNo.Size = new System.Drawing.Size(83, 12);
            this.text_RevisionNo.TabIndex = 12;
            this.text_RevisionNo.Text = "text_RevisionNo";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(30, 114);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(66, 12);
            this.label25.TabIndex = 11;
            this.label25.Text = "Revision No.";
            // 
            // text_ProductCode
            // 
            this.text_ProductCode.AutoSize = true;
            this.text_ProductCode.Location = new System.Drawing.Point(180, 93);
            this.text_ProductCode.Name = "text_ProductCode";
            this.text_ProductCode.Size = new System.Drawing.Size(89, 12);
            this.text_ProductCode.TabIndex = 10;
            this.text_ProductCode.Text = "text_ProductCode";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(30, 93);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(66, 12);
            this.label23.TabIndex = 9;
            this.label23.Text = "ProductCode";
            // 
            // text_DeviceName
            // 
            this.text_DeviceName.AutoSize = true;
            this.text_DeviceName.Location = new System.Drawing.Point(180, 51);
            this.text_DeviceName.Name = "text_DeviceName";
            this.text_DeviceName.Size = new System.Drawing.Size(87, 12);
            this.text_DeviceName.TabIndex = 8;
            this.text_DeviceName.Text = "text_DeviceName";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(30, 51);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(67, 12);
            this.label21.TabIndex = 7;
            this.label21.Text = "Device Name";
            // 
            // text_Information
            // 
            this.text_Information.AutoSize = true;
            this.text_Information.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.text_Information.Location = new System.Drawing.Point(4, 4);
            this.text_Information.Name = "text_Information";
            this.text_Information.Size = new System.Drawing.Size(106, 12);
            this.text_Information.TabIndex = 6;
            this.text_Information.Text = "Slave Information";
            // 
            // text_VendorName
            // 
            this.text_VendorName.AutoSize = true;
            this.text_VendorName.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.text_VendorName.Location = new System.Drawing.Point(180, 30);
            this.text_VendorName.Name = "text_VendorName";
            this.text_VendorName.Size = new System.Drawing.Size(105, 12);
            this.text_VendorName.TabIndex = 5;
            this.text_VendorName.Text = "text_VendorName";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "Vendor";
            // 
            // TabSlave
            // 
            this.TabSlave.Controls.Add(this.TabSlave_Information);
            this.TabSlave.Controls.Add(this.TabSlave_ProcessData);
            this.TabSlave.Controls.Add(this.TabSlave_SDOInfor);
            this.TabSlave.Controls.Add(this.TabSlave_EEPROM);
            this.TabSlave.Controls.Add(this.TabSlave_Memory);
            this.TabSlave.Controls.Add(this.TabSlave_FW);
            this.TabSlave.Controls.Add(this.TabSlave_CoEOnline);
            this.TabSlave.Location = new System.Drawing.Point(0, 0);
            this.TabSlave.Name = "TabSlave";
            this.TabSlave.SelectedIndex = 0;
            this.TabSlave.Size = new System.Drawing.Size(575, 443);
            this.TabSlave.TabIndex = 0;
            this.TabSlave.SelectedIndexChanged += new System.EventHandler(this.TabSlave_SelectedIndexChanged);
            this.TabSlave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ECATUCTabSlave_KeyDown);
            // 
            // TabSlave_ProcessData
            // 
            this.TabSlave_ProcessData.BackColor = System.Drawing.SystemColors.Control;
            this.TabSlave_ProcessData.Controls.Add(this.panel8);
            this.TabSlave_ProcessData.Controls.Add(this.panel9);
            this.TabSlave_ProcessData.Location = new System.Drawing.Point(4, 22);
            this.TabSlave_ProcessData.Name = "TabSlave_ProcessData";
            this.TabSlave_ProcessData.Size = new System.Drawing.Size(567, 417);
            this.TabSlave_ProcessData.TabIndex = 7;
            this.TabSlave_ProcessData.Text = "Process Data";
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.Transparent;
            this.panel8.Controls.Add(this.label30);
            this.panel8.Controls.Add(this.lvSlaveProData_PDOList);
            this.panel8.Controls.Add(this.text_PDOContent);
            this.panel8.Controls.Add(this.lvSlaveProData_PDOContent);
            this.panel8.Location = new System.Drawing.Point(277, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(408, 424);
            this.panel8.TabIndex = 2;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(14, 8);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(100, 20);
            this.label30.TabIndex = 0;
            this.label30.Text = "PDO List:";
            // 
            // lvSlaveProData_PDOList
            // 
            this.lvSlaveProData_PDOList.FullRowSelect = true;
            this.lvSlaveProData_PDOList.Location = new System.Drawing.Point(14, 31);
            this.lvSlaveProData_PDOList.Name = "lvSlaveProData_PDOList";
            this.lvSlaveProData_PDOList.Size = new System.Drawing.Size(264, 163);
            this.lvSlaveProData_PDOList.TabIndex = 3;
            this.lvSlaveProData_PDOList.UseCompatibleStateImageBehavior = false;
            this.lvSlaveProData_PDOList.View = System.Windows.Forms.View.Details;
            this.lvSlaveProData_PDOList.SelectedIndexChanged += new System.EventHandler(this.lvSlaveProData_PDOList_SelectedIndexChanged);
            // 
            // text_PDOContent
            // 
            this.text_PDOContent.Location = new System.Drawing.Point(14, 213);
            this.text_PDOContent.Name = "text_PDOContent";
            this.text_PDOContent.Size = new System.Drawing.Size(187, 20);
            this.text_PDOContent.TabIndex = 4;
            this.text_PDOContent.Text = "PDO Content:";
            // 
            // lvSlaveProData_PDOContent
            // 
            this.lvSlaveProData_PDOContent.Location = new System.Drawing.Point(14, 236);
            this.lvSlaveProData_PDOContent.Name = "lvSlaveProData_PDOContent";
            this.lvSlaveProData_PDOContent.Size = new System.Drawing.Size(264, 170);
            this.lvSlaveProData_PDOContent.TabIndex = 4;
            this.lvSlaveProData_PDOContent.UseCompatibleStateImageBehavior = false;
            this.lvSlaveProData_PDOContent.View = System.Windows.Forms.View.Details;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.Transparent;
            this.panel9.Controls.Add(this.lvSlaveProData_SM);
            this.panel9.Controls.Add(this.label32);
            this.panel9.Controls.Add(this.text_PDOAssignment);
            this.panel9.Controls.Add(this.lvSlaveProData_PDOAsm);
            this.panel9.Location = new System.Drawing.Point(-1, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(264, 424);
            this.panel9.TabIndex = 3;
            // 
            // lvSlaveProData_SM
            // 
            this.lvSlaveProData_SM.FullRowSelect = true;
            this.lvSlaveProData_SM.Location = new System.Drawing.Point(16, 31);
            this.lvSlaveProData_SM.Name = "lvSlaveProData_SM";
            this.lvSlaveProData_SM.Size = new System.Drawing.Size(234, 163);
            this.lvSlaveProData_SM.TabIndex = 2;
            this.lvSlaveProData_SM.UseCompatibleStateImageBehavior = false;
            this.lvSlaveProData_SM.View = System.Windows.Forms.View.Details;
            this.lvSlaveProData_SM.SelectedIndexChanged += new System.EventHandler(this.lvSlaveProData_SM_SelectedIndexChanged);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(16, 8);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(138, 20);
            this.label32.TabIndex = 3;
            this.label32.Text = "Sync Manager:";
            // 
            // text_PDOAssignment
            // 
            this.text_PDOAssignment.Location = new System.Drawing.Point(16, 213);
            this.text_PDOAssignment.Name = "text_PDOAssignment";
            this.text_PDOAssignment.Size = new System.Drawing.Size(205, 20);
            this.text_PDOAssignment.TabIndex = 4;
            this.text_PDOAssignment.Text = "PDO Assignment:";
            // 
            // lvSlaveProData_PDOAsm
            // 
            this.lvSlaveProData_PDOAsm.FullRowSelect = true;
            this.lvSlaveProData_PDOAsm.Location = new System.Drawing.Point(16, 236);
            this.lvSlaveProData_PDOAsm.Name = "lvSlaveProData_PDOAsm";
            this.lvSlaveProData_PDOAsm.Size = new System.Drawing.Size(234, 170);
            this.lvSlaveProData_PDOAsm.TabIndex = 1;
            this.lvSlaveProData_PDOAsm.UseCompatibleStateImageBehavior = false;
            this.lvSlaveProData_PDOAsm.View = System.Windows.Forms.View.Details;
            // 
            // TabSlave_SDOInfor
            // 
            this.TabSlave_SDOInfor.BackColor = System.Drawing.SystemColors.Control;
            this.TabSlave_SDOInfor.Controls.Add(this.pnSlave_pnSDOInfor);
            this.TabSlave_SDOInfor.Controls.Add(this.TabSlave_SDOInfor_lvNodeInfor);
            this.TabSlave_SDOInfor.Controls.Add(this.tvSlave_SDOInfor);
            this.TabSlave_SDOInfor.Location = new System.Drawing.Point(4, 22);
            this.TabSlave_SDOInfor.Name = "TabSlave_SDOInfor";
            this.TabSlave_SDOInfor.Size = new System.Drawing.Size(567, 417);
            this.TabSlave_SDOInfor.TabIndex = 8;
            this.TabSlave_SDOInfor.Text = "SDO Information";
            // 
            // pnSlave_pnSDOInfor
            // 
            this.pnSlave_pnSDOInfor.AutoScroll = true;
            this.pnSlave_pnSDOInfor.Controls.Add(this.pnSlave_SDOInfor_btShowDetail);
            this.pnSlave_pnSDOInfor.Controls.Add(this.pnSlave_SDOInfor_EntryNode);
            this.pnSlave_pnSDOInfor.Controls.Add(this.pnSlave_SDOInfor_SDONode);
            this.pnSlave_pnSDOInfor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSlave_pnSDOInfor.Location = new System.Drawing.Point(173, 0);
            this.pnSlave_pnSDOInfor.Name = "pnSlave_pnSDOInfor";
            this.pnSlave_pnSDOInfor.Size = new System.Drawing.Size(394, 321);
            this.pnSlave_pnSDOInfor.TabIndex = 36;
            // 
            // pnSlave_SDOInfor_btShowDetail
            // 
            this.pnSlave_SDOInfor_btShowDetail.Location = new System.Drawing.Point(103, 15);
            this.pnSlave_SDOInfor_btShowDetail.Name = "pnSlave_SDOInfor_btShowDetail";
            this.pnSlave_SDOInfor_btShowDetail.Size = new System.Drawing.Size(197, 20);
            this.pnSlave_SDOInfor_btShowDetail.TabIndex = 32;
            this.pnSlave_SDOInfor_btShowDetail.Text = "Detail Data List";
            this.pnSlave_SDOInfor_btShowDetail.Visible = false;
            this.pnSlave_SDOInfor_btShowDetail.Click += new System.EventHandler(this.pnSlave_SDOInfor_btShowDetail_Click);
            // 
            // pnSlave_SDOInfor_EntryNode
            // 
            this.pnSlave_SDOInfor_EntryNode.AutoScroll = true;
            this.pnSlave_SDOInfor_EntryNode.BackColor = System.Drawing.Color.Transparent;
            this.pnSlave_SDOInfor_EntryNode.Controls.Add(this.panel14);
            this.pnSlave_SDOInfor_EntryNode.Controls.Add(this.panel13);
            this.pnSlave_SDOInfor_EntryNode.Controls.Add(this.panel10);
            this.pnSlave_SDOInfor_EntryNode.Controls.Add(this.tabSDOEntryInfor_BitSize);
            this.pnSlave_SDOInfor_EntryNode.Controls.Add(this.label41);
            this.pnSlave_SDOInfor_EntryNode.Controls.Add(this.tabSDOEntryInfor_Type);
            this.pnSlave_SDOInfor_EntryNode.Controls.Add(this.label42);
            this.pnSlave_SDOInfor_EntryNode.Controls.Add(this.tabSDOEntryInfor_SubIndex);
            this.pnSlave_SDOInfor_EntryNode.Controls.Add(this.label43);
            this.pnSlave_SDOInfor_EntryNode.Controls.Add(this.tabSDOEntryInfor_Des);
            this.pnSlave_SDOInfor_EntryNode.Controls.Add(this.label44);
            this.pnSlave_SDOInfor_EntryNode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSlave_SDOInfor_EntryNode.Location = new System.Drawing.Point(0, 0);
            this.pnSlave_SDOInfor_EntryNode.Name = "pnSlave_SDOInfor_EntryNode";
            this.pnSlave_SDOInfor_EntryNode.Size = new System.Drawing.Size(394, 321);
            this.pnSlave_SDOInfor_EntryNode.TabIndex = 34;
            // 
            // panel14
            // 
            this.panel14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel14.Controls.Add(this.panel11);
            this.panel14.Controls.Add(this.label39);
            this.panel14.Location = new System.Drawing.Point(23, 238);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(343, 77);
            this.panel14.TabIndex = 36;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.cbSDOEntryInfor_WAccessOp);
            this.panel11.Controls.Add(this.cbSDOEntryInfor_WAccessSafeOp);
            this.panel11.Controls.Add(this.cbSDOEntryInfor_WAccessPreOp);
            this.panel11.Location = new System.Drawing.Point(26, 32);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(291, 37);
            this.panel11.TabIndex = 3;
            // 
            // cbSDOEntryInfor_WAccessOp
            // 
            this.cbSDOEntryInfor_WAccessOp.Enabled = false;
            this.cbSDOEntryInfor_WAccessOp.Location = new System.Drawing.Point(221, 7);
            this.cbSDOEntryInfor_WAccessOp.Name = "cbSDOEntryInfor_WAccessOp";
            this.cbSDOEntryInfor_WAccessOp.Size = new System.Drawing.Size(64, 20);
            this.cbSDOEntryInfor_WAccessOp.TabIndex = 5;
            this.cbSDOEntryInfor_WAccessOp.Text = "Op";
            // 
            // cbSDOEntryInfor_WAccessSafeOp
            // 
            this.cbSDOEntryInfor_WAccessSafeOp.Enabled = false;
            this.cbSDOEntryInfor_WAccessSafeOp.Location = new System.Drawing.Point(106, 7);
            this.cbSDOEntryInfor_WAccessSafeOp.Name = "cbSDOEntryInfor_WAccessSafeOp";
            this.cbSDOEntryInfor_WAccessSafeOp.Size = new System.Drawing.Size(100, 20);
            this.cbSDOEntryInfor_WAccessSafeOp.TabIndex = 4;
            this.cbSDOEntryInfor_WAccessSafeOp.Text = "Safe-Op";
            // 
            // cbSDOEntryInfor_WAccessPreOp
            // 
            this.cbSDOEntryInfor_WAccessPreOp.Enabled = false;
            this.cbSDOEntryInfor_WAccessPreOp.Location = new System.Drawing.Point(19, 7);
            this.cbSDOEntryInfor_WAccessPreOp.Name = "cbSDOEntryInfor_WAccessPreOp";
            this.cbSDOEntryInfor_WAccessPreOp.Size = new System.Drawing.Size(100, 20);
            this.cbSDOEntryInfor_WAccessPreOp.TabIndex = 3;
            this.cbSDOEntryInfor_WAccessPreOp.Text = "Pre-Op";
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(3, 9);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(188, 20);
            this.label39.TabIndex = 4;
            this.label39.Text = "Write Access:";
            // 
            // panel13
            // 
            this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel13.Controls.Add(this.label40);
            this.panel13.Controls.Add(this.panel12);
            this.panel13.Location = new System.Drawing.Point(23, 158);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(343, 74);
            this.panel13.TabIndex = 35;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(1, 5);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(188, 20);
            this.label40.TabIndex = 5;
            this.label40.Text = "Read Access:";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.cbSDOEntryInfor_RAccessOp);
            this.panel12.Controls.Add(this.cbSDOEntryInfor_RAccessSafeOp);
            this.panel12.Controls.Add(this.cbSDOEntryInfor_RAccessPreOp);
            this.panel12.Location = new System.Drawing.Point(26, 28);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(291, 37);
            this.panel12.TabIndex = 6;
            // 
            // cbSDOEntryInfor_RAccessOp
            // 
            this.cbSDOEntryInfor_RAccessOp.Enabled = false;
            this.cbSDOEntryInfor_RAccessOp.Location = new System.Drawing.Point(221, 7);
            this.cbSDOEntryInfor_RAccessOp.Name = "cbSDOEntryInfor_RAccessOp";
            this.cbSDOEntryInfor_RAccessOp.Size = new System.Drawing.Size(64, 20);
            this.cbSDOEntryInfor_RAccessOp.TabIndex = 5;
            this.cbSDOEntryInfor_RAccessOp.Text = "Op";
            this.cbSDOEntryInfor_RAccessOp.UseMnemonic = false;
            // 
            // cbSDOEntryInfor_RAccessSafeOp
            // 
            this.cbSDOEntryInfor_RAccessSafeOp.Enabled = false;
            this.cbSDOEntryInfor_RAccessSafeOp.Location = new System.Drawing.Point(106, 7);
            this.cbSDOEntryInfor_RAccessSafeOp.Name = "cbSDOEntryInfor_RAccessSafeOp";
            this.cbSDOEntryInfor_RAccessSafeOp.Size = new System.Drawing.Size(100, 20);
            this.cbSDOEntryInfor_RAccessSafeOp.TabIndex = 4;
            this.cbSDOEntryInfor_RAccessSafeOp.Text = "Safe-Op";
            // 
            // cbSDOEntryInfor_RAccessPreOp
            // 
            this.cbSDOEntryInfor_RAccessPreOp.Enabled = false;
            this.cbSDOEntryInfor_RAccessPreOp.Location = new System.Drawing.Point(19, 7);
            this.cbSDOEntryInfor_RAccessPreOp.Name = "cbSDOEntryInfor_RAccessPreOp";
            this.cbSDOEntryInfor_RAccessPreOp.Size = new System.Drawing.Size(100, 20);
            this.cbSDOEntryInfor_RAccessPreOp.TabIndex = 3;
            this.cbSDOEntryInfor_RAccessPreOp.Text = "Pre-Op";
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel10.Controls.Add(this.tabSDOEntryInfor_HDConvert);
            this.panel10.Controls.Add(this.tabSDOEntryInfor_DownLoad);
            this.panel10.Controls.Add(this.tabSDOEntryInfor_Upload);
            this.panel10.Controls.Add(this.tabSDOEntryInfor_Value);
            this.panel10.Controls.Add(this.label34);
            this.panel10.Location = new System.Drawing.Point(23, 68);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(343, 81);
            this.panel10.TabIndex = 0;
            // 
            // tabSDOEntryInfor_HDConvert
            // 
            this.tabSDOEntryInfor_HDConvert.Location = new System.Drawing.Point(277, 17);
            this.tabSDOEntryInfor_HDConvert.Name = "tabSDOEntryInfor_HDConvert";
            this.tabSDOEntryInfor_HDConvert.Size = new System.Drawing.Size(40, 20);
            this.tabSDOEntryInfor_HDConvert.TabIndex = 5;
            this.tabSDOEntryInfor_HDConvert.Text = "Dec";
            this.tabSDOEntryInfor_HDConvert.TextChanged += new System.EventHandler(this.tabSDOEntryInfor_Value_TextChanged);
            this.tabSDOEntryInfor_HDConvert.Click += new System.EventHandler(this.tabSDOEntryInfor_HDConvert_Click);
            // 
            // tabSDOEntryInfor_DownLoad
            // 
            this.tabSDOEntryInfor_DownLoad.Enabled = false;
            this.tabSDOEntryInfor_DownLoad.Location = new System.Drawing.Point(188, 46);
            this.tabSDOEntryInfor_DownLoad.Name = "tabSDOEntryInfor_DownLoad";
            this.tabSDOEntryInfor_DownLoad.Size = new System.Drawing.Size(72, 20);
            this.tabSDOEntryInfor_DownLoad.TabIndex = 3;
            this.tabSDOEntryInfor_DownLoad.Text = "Download";
            this.tabSDOEntryInfor_DownLoad.Click += new System.EventHandler(this.tabSDOEntryInfor_DownLoad_Click);
            // 
            // tabSDOEntryInfor_Upload
            // 
            this.tabSDOEntryInfor_Upload.Enabled = false;
            this.tabSDOEntryInfor_Upload.Location = new System.Drawing.Point(92, 46);
            this.tabSDOEntryInfor_Upload.Name = "tabSDOEntryInfor_Upload";
            this.tabSDOEntryInfor_Upload.Size = new System.Drawing.Size(72, 20);
            this.tabSDOEntryInfor_Upload.TabIndex = 2;
            this.tabSDOEntryInfor_Upload.Text = "Upload";
            this.tabSDOEntryInfor_Upload.Click += new System.EventHandler(this.tabSDOEntryInfor_Upload_Click);
            // 
            // tabSDOEntryInfor_Value
            // 
            this.tabSDOEntryInfor_Value.Location = new System.Drawing.Point(92, 15);
            this.tabSDOEntryInfor_Value.Name = "tabSDOEntryInfor_Value";
            this.tabSDOEntryInfor_Value.Size = new System.Drawing.Size(168, 22);
            this.tabSDOEntryInfor_Value.TabIndex = 1;
            this.tabSDOEntryInfor_Value.TextChanged += new System.EventHandler(this.tabSDOEntryInfor_Value_TextChanged);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(14, 20);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(54, 20);
            this.label34.TabIndex = 6;
            this.label34.Text = "Value:";
            // 
            // tabSDOEntryInfor_BitSize
            // 
            this.tabSDOEntryInfor_BitSize.Location = new System.Drawing.Point(283, 40);
            this.tabSDOEntryInfor_BitSize.Name = "tabSDOEntryInfor_BitSize";
            this.tabSDOEntryInfor_BitSize.ReadOnly = true;
            this.tabSDOEntryInfor_BitSize.Size = new System.Drawing.Size(68, 22);
            this.tabSDOEntryInfor_BitSize.TabIndex = 30;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(224, 45);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(83, 20);
            this.label41.TabIndex = 31;
            this.label41.Text = "Bit Length:";
            // 
            // tabSDOEntryInfor_Type
            // 
            this.tabSDOEntryInfor_Type.Enabled = false;
            this.tabSDOEntryInfor_Type.Items.AddRange(new object[] {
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
            this.tabSDOEntryInfor_Type.Location = new System.Drawing.Point(83, 41);
            this.tabSDOEntryInfor_Type.Name = "tabSDOEntryInfor_Type";
            this.tabSDOEntryInfor_Type.Size = new System.Drawing.Size(87, 20);
            this.tabSDOEntryInfor_Type.TabIndex = 29;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(20, 45);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(216, 20);
            this.label42.TabIndex = 32;
            this.label42.Text = "Type:";
            // 
            // tabSDOEntryInfor_SubIndex
            // 
            this.tabSDOEntryInfor_SubIndex.Location = new System.Drawing.Point(283, 13);
            this.tabSDOEntryInfor_SubIndex.Name = "tabSDOEntryInfor_SubIndex";
            this.tabSDOEntryInfor_SubIndex.ReadOnly = true;
            this.tabSDOEntryInfor_SubIndex.Size = new System.Drawing.Size(68, 22);
            this.tabSDOEntryInfor_SubIndex.TabIndex = 28;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(224, 21);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(83, 20);
            this.label43.TabIndex = 33;
            this.label43.Text = "SubIndex:";
            // 
            // tabSDOEntryInfor_Des
            // 
            this.tabSDOEntryInfor_Des.Location = new System.Drawing.Point(84, 13);
            this.tabSDOEntryInfor_Des.Name = "tabSDOEntryInfor_Des";
            this.tabSDOEntryInfor_Des.ReadOnly = true;
            this.tabSDOEntryInfor_Des.Size = new System.Drawing.Size(86, 22);
            this.tabSDOEntryInfor_Des.TabIndex = 26;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(19, 21);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(101, 20);
            this.label44.TabIndex = 34;
            this.label44.Text = "Description:";
            // 
            // pnSlave_SDOInfor_SDONode
            // 
            this.pnSlave_SDOInfor_SDONode.AutoScroll = true;
            this.pnSlave_SDOInfor_SDONode.BackColor = System.Drawing.Color.Transparent;
            this.pnSlave_SDOInfor_SDONode.Controls.Add(this.pnSlave_SDOInfor_btShowList);
            this.pnSlave_SDOInfor_SDONode.Controls.Add(this.tabSDOInfor_EntryCount);
            this.pnSlave_SDOInfor_SDONode.Controls.Add(this.label35);
            this.pnSlave_SDOInfor_SDONode.Controls.Add(this.tabSDOInfor_BitLength);
            this.pnSlave_SDOInfor_SDONode.Controls.Add(this.label36);
            this.pnSlave_SDOInfor_SDONode.Controls.Add(this.tabSDOInfor_Index);
            this.pnSlave_SDOInfor_SDONode.Controls.Add(this.label37);
            this.pnSlave_SDOInfor_SDONode.Controls.Add(this.tabSDOInfor_Name);
            this.pnSlave_SDOInfor_SDONode.Controls.Add(this.label38);
            this.pnSlave_SDOInfor_SDONode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSlave_SDOInfor_SDONode.Location = new System.Drawing.Point(0, 0);
            this.pnSlave_SDOInfor_SDONode.Name = "pnSlave_SDOInfor_SDONode";
            this.pnSlave_SDOInfor_SDONode.Size = new System.Drawing.Size(394, 321);
            this.pnSlave_SDOInfor_SDONode.TabIndex = 35;
            // 
            // pnSlave_SDOInfor_btShowList
            // 
            this.pnSlave_SDOInfor_btShowList.Location = new System.Drawing.Point(121, 210);
            this.pnSlave_SDOInfor_btShowList.Name = "pnSlave_SDOInfor_btShowList";
            this.pnSlave_SDOInfor_btShowList.Size = new System.Drawing.Size(197, 20);
            this.pnSlave_SDOInfor_btShowList.TabIndex = 30;
            this.pnSlave_SDOInfor_btShowList.Text = "Detail Data List";
            this.pnSlave_SDOInfor_btShowList.Click += new System.EventHandler(this.pnSlave_SDOInfor_btShowList_Click);
            // 
            // tabSDOInfor_EntryCount
            // 
            this.tabSDOInfor_EntryCount.Location = new System.Drawing.Point(121, 166);
            this.tabSDOInfor_EntryCount.Name = "tabSDOInfor_EntryCount";
            this.tabSDOInfor_EntryCount.ReadOnly = true;
            this.tabSDOInfor_EntryCount.Size = new System.Drawing.Size(100, 22);
            this.tabSDOInfor_EntryCount.TabIndex = 25;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(20, 169);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(100, 20);
            this.label35.TabIndex = 31;
            this.label35.Text = "Entry Count:";
            // 
            // tabSDOInfor_BitLength
            // 
            this.tabSDOInfor_BitLength.Location = new System.Drawing.Point(121, 123);
            this.tabSDOInfor_BitLength.Name = "tabSDOInfor_BitLength";
            this.tabSDOInfor_BitLength.ReadOnly = true;
            this.tabSDOInfor_BitLength.Size = new System.Drawing.Size(100, 22);
            this.tabSDOInfor_BitLength.TabIndex = 19;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(20, 126);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(107, 20);
            this.label36.TabIndex = 32;
            this.label36.Text = "Total Bit Length:";
            // 
            // tabSDOInfor_Index
            // 
            this.tabSDOInfor_Index.Location = new System.Drawing.Point(121, 80);
            this.tabSDOInfor_Index.Name = "tabSDOInfor_Index";
            this.tabSDOInfor_Index.ReadOnly = true;
            this.tabSDOInfor_Index.Size = new System.Drawing.Size(100, 22);
            this.tabSDOInfor_Index.TabIndex = 17;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(20, 83);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(100, 20);
            this.label37.TabIndex = 33;
            this.label37.Text = "Index:";
            // 
            // tabSDOInfor_Name
            // 
            this.tabSDOInfor_Name.Location = new System.Drawing.Point(121, 37);
            this.tabSDOInfor_Name.Name = "tabSDOInfor_Name";
            this.tabSDOInfor_Name.ReadOnly = true;
            this.tabSDOInfor_Name.Size = new System.Drawing.Size(264, 22);
            this.tabSDOInfor_Name.TabIndex = 16;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(20, 40);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(100, 20);
            this.label38.TabIndex = 34;
            this.label38.Text = "Name:";
            // 
            // TabSlave_SDOInfor_lvNodeInfor
            // 
            this.TabSlave_SDOInfor_lvNodeInfor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TabSlave_SDOInfor_lvNodeInfor.Location = new System.Drawing.Point(173, 321);
            this.TabSlave_SDOInfor_lvNodeInfor.Name = "TabSlave_SDOInfor_lvNodeInfor";
            this.TabSlave_SDOInfor_lvNodeInfor.Size = new System.Drawing.Size(394, 96);
            this.TabSlave_SDOInfor_lvNodeInfor.TabIndex = 35;
            this.TabSlave_SDOInfor_lvNodeInfor.UseCompatibleStateImageBehavior = false;
            this.TabSlave_SDOInfor_lvNodeInfor.View = System.Windows.Forms.View.Details;
            // 
            // tvSlave_SDOInfor
            // 
            this.tvSlave_SDOInfor.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvSlave_SDOInfor.Indent = 23;
            this.tvSlave_SDOInfor.Location = new System.Drawing.Point(0, 0);
            this.tvSlave_SDOInfor.Name = "tvSlave_SDOInfor";
            this.tvSlave_SDOInfor.Size = new System.Drawing.Size(173, 417);
            this.tvSlave_SDOInfor.TabIndex = 34;
            this.tvSlave_SDOInfor.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSlave_SDOInfor_AfterSelect);
            // 
            // TabSlave_EEPROM
            // 
            this.TabSlave_EEPROM.BackColor = System.Drawing.SystemColors.Control;
            this.TabSlave_EEPROM.Controls.Add(this.panel15);
            this.TabSlave_EEPROM.Controls.Add(this.bt_SIIUpload);
            this.TabSlave_EEPROM.Controls.Add(this.bt_SIIDownload);
            this.TabSlave_EEPROM.Controls.Add(this.TabSlave_HexEdit);
            this.TabSlave_EEPROM.Controls.Add(this.splitter1);
            this.TabSlave_EEPROM.Location = new System.Drawing.Point(4, 22);
            this.TabSlave_EEPROM.Name = "TabSlave_EEPROM";
            this.TabSlave_EEPROM.Padding = new System.Windows.Forms.Padding(3);
            this.TabSlave_EEPROM.Size = new System.Drawing.Size(567, 417);
            this.TabSlave_EEPROM.TabIndex = 13;
            this.TabSlave_EEPROM.Text = "EEPROM";
            // 
            // panel15
            // 
            this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel15.Controls.Add(this.bt_GetAlias);
            this.panel15.Controls.Add(this.label33);
            this.panel15.Controls.Add(this.tb_GetAlias);
            this.panel15.Controls.Add(this.tb_SetAlias);
            this.panel15.Controls.Add(this.bt_SetAlias);
            this.panel15.Location = new System.Drawing.Point(19, 339);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(250, 77);
            this.panel15.TabIndex = 18;
            // 
            // bt_GetAlias
            // 
            this.bt_GetAlias.Location = new System.Drawing.Point(102, 20);
            this.bt_GetAlias.Name = "bt_GetAlias";
            this.bt_GetAlias.Size = new System.Drawing.Size(141, 23);
            this.bt_GetAlias.TabIndex = 17;
            this.bt_GetAlias.Text = "Read from EEPROM";
            this.bt_GetAlias.UseVisualStyleBackColor = true;
            this.bt_GetAlias.Click += new System.EventHandler(this.bt_GetAlias_Click);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(3, 2);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(120, 12);
            this.label33.TabIndex = 16;
            this.label33.Text = "Configured Station Alias";
            // 
            // tb_GetAlias
            // 
            this.tb_GetAlias.Location = new System.Drawing.Point(29, 21);
            this.tb_GetAlias.Name = "tb_GetAlias";
            this.tb_GetAlias.ReadOnly = true;
            this.tb_GetAlias.Size = new System.Drawing.Size(59, 22);
            this.tb_GetAlias.TabIndex = 13;
            // 
            // tb_SetAlias
            // 
            this.tb_SetAlias.Location = new System.Drawing.Point(30, 49);
            this.tb_SetAlias.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.tb_SetAlias.Name = "tb_SetAlias";
            this.tb_SetAlias.Size = new System.Drawing.Size(58, 22);
            this.tb_SetAlias.TabIndex = 15;
            this.tb_SetAlias.Value = new decimal(new int[] {
            1001,
            0,
            0,
            0});
            // 
            // bt_SetAlias
            // 
            this.bt_SetAlias.Location = new System.Drawing.Point(102, 49);
            this.bt_SetAlias.Name = "bt_SetAlias";
            this.bt_SetAlias.Size = new System.Drawing.Size(141, 23);
            this.bt_SetAlias.TabIndex = 14;
            this.bt_SetAlias.Text = "Write to EEPROM";
            this.bt_SetAlias.UseVisualStyleBackColor = true;
            this.bt_SetAlias.Click += new System.EventHandler(this.bt_SetAlias_Click);
            // 
            // bt_SIIUpload
            // 
            this.bt_SIIUpload.Location = new System.Drawing.Point(440, 386);
            this.bt_SIIUpload.Name = "bt_SIIUpload";
            this.bt_SIIUpload.Size = new System.Drawing.Size(117, 23);
            this.bt_SIIUpload.TabIndex = 8;
            this.bt_SIIUpload.Text = "Upload EEPROM";
            this.bt_SIIUpload.UseVisualStyleBackColor = true;
            this.bt_SIIUpload.Click += new System.EventHandler(this.bt_SIIUpload_Click);
            // 
            // bt_SIIDownload
            // 
            this.bt_SIIDownload.Location = new System.Drawing.Point(440, 357);
            this.bt_SIIDownload.Name = "bt_SIIDownload";
            this.bt_SIIDownload.Size = new System.Drawing.Size(117, 23);
            this.bt_SIIDownload.TabIndex = 7;
            this.bt_SIIDownload.Text = "Download EEPROM";
            this.bt_SIIDownload.UseVisualStyleBackColor = true;
            this.bt_SIIDownload.Click += new System.EventHandler(this.bt_SIIDownload_Click);
            // 
            // TabSlave_HexEdit
            // 
            this.TabSlave_HexEdit.IsSplitterFixed = true;
            this.TabSlave_HexEdit.Location = new System.Drawing.Point(-10, 14);
            this.TabSlave_HexEdit.Name = "TabSlave_HexEdit";
            // 
            // TabSlave_HexEdit.Panel1
            // 
            this.TabSlave_HexEdit.Panel1.Controls.Add(this.m_edtHexLineNo);
            // 
            // TabSlave_HexEdit.Panel2
            // 
            this.TabSlave_HexEdit.Panel2.Controls.Add(this.panel21);
            this.TabSlave_HexEdit.Size = new System.Drawing.Size(563, 322);
            this.TabSlave_HexEdit.SplitterDistance = 65;
            this.TabSlave_HexEdit.TabIndex = 6;
            // 
            // m_edtHexLineNo
            // 
            this.m_edtHexLineNo.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_edtHexLineNo.Location = new System.Drawing.Point(29, 3);
            this.m_edtHexLineNo.Name = "m_edtHexLineNo";
            this.m_edtHexLineNo.Size = new System.Drawing.Size(39, 319);
            this.m_edtHexLineNo.TabIndex = 0;
            this.m_edtHexLineNo.Paint += new System.Windows.Forms.PaintEventHandler(TabSlave_HexEdit_Panel1_Paint);
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.m_edtASCII);
            this.panel21.Controls.Add(this.splitter2);
            this.panel21.Controls.Add(this.m_edtHex);
            this.panel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel21.Location = new System.Drawing.Point(0, 0);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(494, 322);
            this.panel21.TabIndex = 4;
            // 
            // m_edtASCII
            // 
            this.m_edtASCII.Font = new System.Drawing.Font("PMingLiU", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.m_edtASCII.Location = new System.Drawing.Point(352, 0);
            this.m_edtASCII.Name = "m_edtASCII";
            this.m_edtASCII.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.m_edtASCII.Size = new System.Drawing.Size(141, 322);
            this.m_edtASCII.Synchronized = this.m_edtHex;
            this.m_edtASCII.TabIndex = 1;
            this.m_edtASCII.Text = "foo";
            this.m_edtASCII.WordWrap = false;
            this.m_edtASCII.VScroll += new System.EventHandler(this.m_edtHex_VScroll);
            this.m_edtASCII.TextChanged += new System.EventHandler(this.m_edtHex_TextChanged);
            // 
            // m_edtHex
            // 
            this.m_edtHex.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_edtHex.Font = new System.Drawing.Font("PMingLiU", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.m_edtHex.HideSelection = false;
            this.m_edtHex.Location = new System.Drawing.Point(0, 0);
            this.m_edtHex.Name = "m_edtHex";
            this.m_edtHex.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.m_edtHex.Size = new System.Drawing.Size(370, 322);
            this.m_edtHex.Synchronized = this.m_edtASCII;
            this.m_edtHex.TabIndex = 0;
            this.m_edtHex.Text = "richTextBox1";
            this.m_edtHex.VScroll += new System.EventHandler(this.m_edtHex_VScroll);
            this.m_edtHex.TextChanged += new System.EventHandler(this.m_edtHex_TextChanged);
            // 
            // splitter2
            // 
            this.splitter2.Enabled = false;
            this.splitter2.Location = new System.Drawing.Point(370, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 322);
            this.splitter2.TabIndex = 1;
            this.splitter2.TabStop = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(3, 3);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 411);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // TabSlave_Memory
            // 
            this.TabSlave_Memory.AutoScroll = true;
            this.TabSlave_Memory.BackColor = System.Drawing.SystemColors.Control;
            this.TabSlave_Memory.Controls.Add(this.bt_MemoryWrite);
            this.TabSlave_Memory.Controls.Add(this.tb_MemoryLength);
            this.TabSlave_Memory.Controls.Add(this.label53);
            this.TabSlave_Memory.Controls.Add(this.tb_MemoryOffset);
            this.TabSlave_Memory.Controls.Add(this.label52);
            this.TabSlave_Memory.Controls.Add(this.dataGrid_SubMemory);
            this.TabSlave_Memory.Controls.Add(this.bt_MemoryReload);
            this.TabSlave_Memory.Controls.Add(this.dataGrid_Memory);
            this.TabSlave_Memory.Location = new System.Drawing.Point(4, 22);
            this.TabSlave_Memory.Name = "TabSlave_Memory";
            this.TabSlave_Memory.Size = new System.Drawing.Size(567, 417);
            this.TabSlave_Memory.TabIndex = 14;
            this.TabSlave_Memory.Text = "Memory";
            // 
            // bt_MemoryWrite
            // 
            this.bt_MemoryWrite.Location = new System.Drawing.Point(107, 99);
            this.bt_MemoryWrite.Name = "bt_MemoryWrite";
            this.bt_MemoryWrite.Size = new System.Drawing.Size(86, 23);
            this.bt_MemoryWrite.TabIndex = 7;
            this.bt_MemoryWrite.Text = "Write";
            this.bt_MemoryWrite.UseVisualStyleBackColor = true;
            this.bt_MemoryWrite.Click += new System.EventHandler(this.bt_MemoryWrite_Click);
            // 
            // tb_MemoryLength
            // 
            this.tb_MemoryLength.Location = new System.Drawing.Point(79, 57);
            this.tb_MemoryLength.Name = "tb_MemoryLength";
            this.tb_MemoryLength.Size = new System.Drawing.Size(86, 22);
            this.tb_MemoryLength.TabIndex = 6;
            this.tb_MemoryLength.Text = "0400";
            this.tb_MemoryLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MemoryOffset_KeyPress);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(13, 60);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(41, 12);
            this.label53.TabIndex = 5;
            this.label53.Text = "Length:";
            // 
            // tb_MemoryOffset
            // 
            this.tb_MemoryOffset.Location = new System.Drawing.Point(79, 27);
            this.tb_MemoryOffset.Name = "tb_MemoryOffset";
            this.tb_MemoryOffset.Size = new System.Drawing.Size(86, 22);
            this.tb_MemoryOffset.TabIndex = 4;
            this.tb_MemoryOffset.Text = "0000";
            this.tb_MemoryOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MemoryOffset_KeyPress);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(13, 30);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(60, 12);
            this.label52.TabIndex = 3;
            this.label52.Text = "Start Offest:";
            // 
            // dataGrid_SubMemory
            // 
            this.dataGrid_SubMemory.AllowUserToAddRows = false;
            this.dataGrid_SubMemory.AllowUserToDeleteRows = false;
            this.dataGrid_SubMemory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_SubMemory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Bits,
            this.SubName,
            this.dataGrid_SubMemory_Value});
            this.dataGrid_SubMemory.Location = new System.Drawing.Point(199, 260);
            this.dataGrid_SubMemory.Name = "dataGrid_SubMemory";
            this.dataGrid_SubMemory.RowHeadersVisible = false;
            this.dataGrid_SubMemory.RowTemplate.Height = 24;
            this.dataGrid_SubMemory.Size = new System.Drawing.Size(355, 128);
            this.dataGrid_SubMemory.TabIndex = 2;
            // 
            // Bits
            // 
            this.Bits.FillWeight = 36.87079F;
            this.Bits.HeaderText = "Bits";
            this.Bits.Name = "Bits";
            this.Bits.Width = 50;
            // 
            // SubName
            // 
            this.SubName.FillWeight = 164.6886F;
            this.SubName.HeaderText = "Name";
            this.SubName.Name = "SubName";
            this.SubName.Width = 173;
            // 
            // dataGrid_SubMemory_Value
            // 
            this.dataGrid_SubMemory_Value.FillWeight = 94.88175F;
            this.dataGrid_SubMemory_Value.HeaderText = "Value";
            this.dataGrid_SubMemory_Value.Name = "dataGrid_SubMemory_Value";
            this.dataGrid_SubMemory_Value.Width = 129;
            // 
            // bt_MemoryReload
            // 
            this.bt_MemoryReload.Location = new System.Drawing.Point(15, 99);
            this.bt_MemoryReload.Name = "bt_MemoryReload";
            this.bt_MemoryReload.Size = new System.Drawing.Size(86, 23);
            this.bt_MemoryReload.TabIndex = 1;
            this.bt_MemoryReload.Text = "Reload";
            this.bt_MemoryReload.UseVisualStyleBackColor = true;
            this.bt_MemoryReload.Click += new System.EventHandler(this.bt_MemoryReload_Click);
            // 
            // dataGrid_Memory
            // 
            this.dataGrid_Memory.AllowUserToAddRows = false;
            this.dataGrid_Memory.AllowUserToDeleteRows = false;
            this.dataGrid_Memory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_Memory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGrid_Memory_Offs,
            this.dataGrid_Memory_Name,
            this.dataGrid_Memory_Dec,
            this.dataGrid_Memory_Hex,
            this.dataGrid_Memory_Char});
            this.dataGrid_Memory.Location = new System.Drawing.Point(199, 27);
            this.dataGrid_Memory.Name = "dataGrid_Memory";
            this.dataGrid_Memory.RowHeadersVisible = false;
            this.dataGrid_Memory.RowTemplate.Height = 24;
            this.dataGrid_Memory.Size = new System.Drawing.Size(355, 227);
            this.dataGrid_Memory.TabIndex = 0;
            this.dataGrid_Memory.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_Memory_CellEndEdit);
            this.dataGrid_Memory.SelectionChanged += new System.EventHandler(this.dataGrid_Memory_SelectionChanged);
            // 
            // dataGrid_Memory_Offs
            // 
            this.dataGrid_Memory_Offs.FillWeight = 49.75124F;
            this.dataGrid_Memory_Offs.HeaderText = "Offs";
            this.dataGrid_Memory_Offs.Name = "dataGrid_Memory_Offs";
            this.dataGrid_Memory_Offs.ReadOnly = true;
            this.dataGrid_Memory_Offs.Width = 40;
            // 
            // dataGrid_Memory_Name
            // 
            this.dataGrid_Memory_Name.FillWeight = 181.6075F;
            this.dataGrid_Memory_Name.HeaderText = "Name";
            this.dataGrid_Memory_Name.Name = "dataGrid_Memory_Name";
            this.dataGrid_Memory_Name.Width = 96;
            // 
            // dataGrid_Memory_Dec
            // 
            this.dataGrid_Memory_Dec.FillWeight = 85.82967F;
            this.dataGrid_Memory_Dec.HeaderText = "Dec";
            this.dataGrid_Memory_Dec.Name = "dataGrid_Memory_Dec";
            this.dataGrid_Memory_Dec.Width = 69;
            // 
            // dataGrid_Memory_Hex
            // 
            this.dataGrid_Memory_Hex.FillWeight = 89.5011F;
            this.dataGrid_Memory_Hex.HeaderText = "Hex";
            this.dataGrid_Memory_Hex.Name = "dataGrid_Memory_Hex";
            this.dataGrid_Memory_Hex.Width = 72;
            // 
            // dataGrid_Memory_Char
            // 
            this.dataGrid_Memory_Char.FillWeight = 93.31043F;
            this.dataGrid_Memory_Char.HeaderText = "Char";
            this.dataGrid_Memory_Char.Name = "dataGrid_Memory_Char";
            this.dataGrid_Memory_Char.ReadOnly = true;
            this.dataGrid_Memory_Char.Width = 75;
            // 
            // TabSlave_FW
            // 
            this.TabSlave_FW.BackColor = System.Drawing.SystemColors.Control;
            this.TabSlave_FW.Controls.Add(this.text_firmwareVersion);
            this.TabSlave_FW.Controls.Add(this.label45);
            this.TabSlave_FW.Controls.Add(this.gb_Firmware);
            this.TabSlave_FW.Location = new System.Drawing.Point(4, 22);
            this.TabSlave_FW.Name = "TabSlave_FW";
            this.TabSlave_FW.Padding = new System.Windows.Forms.Padding(3);
            this.TabSlave_FW.Size = new System.Drawing.Size(567, 417);
            this.TabSlave_FW.TabIndex = 15;
            this.TabSlave_FW.Text = "FW";
            // 
            // text_firmwareVersion
            // 
            this.text_firmwareVersion.AutoSize = true;
            this.text_firmwareVersion.ForeColor = System.Drawing.Color.Red;
            this.text_firmwareVersion.Location = new System.Drawing.Point(139, 13);
            this.text_firmwareVersion.Name = "text_firmwareVersion";
            this.text_firmwareVersion.Size = new System.Drawing.Size(106, 12);
            this.text_firmwareVersion.TabIndex = 2;
            this.text_firmwareVersion.Text = "text_firmwareVersion";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(14, 13);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(119, 12);
            this.label45.TabIndex = 1;
            this.label45.Text = "Slave Firmware Version:";
            // 
            // gb_Firmware
            // 
            this.gb_Firmware.Controls.Add(this.tb_FWPassword);
            this.gb_Firmware.Controls.Add(this.label48);
            this.gb_Firmware.Controls.Add(this.bt_FWUpgrade);
            this.gb_Firmware.Controls.Add(this.bt_FWOpen);
            this.gb_Firmware.Controls.Add(this.tb_FWFile);
            this.gb_Firmware.Controls.Add(this.label31);
            this.gb_Firmware.Location = new System.Drawing.Point(7, 38);
            this.gb_Firmware.Name = "gb_Firmware";
            this.gb_Firmware.Size = new System.Drawing.Size(524, 188);
            this.gb_Firmware.TabIndex = 0;
            this.gb_Firmware.TabStop = false;
            this.gb_Firmware.Text = "Firmware Upgrade";
            // 
            // tb_FWPassword
            // 
            this.tb_FWPassword.Location = new System.Drawing.Point(112, 46);
            this.tb_FWPassword.MaxLength = 10;
            this.tb_FWPassword.Name = "tb_FWPassword";
            this.tb_FWPassword.Size = new System.Drawing.Size(81, 22);
            this.tb_FWPassword.TabIndex = 5;
            this.tb_FWPassword.Text = "0x00000000";
            this.tb_FWPassword.TextChanged += new System.EventHandler(this.tb_FWPassword_TextChanged);
            this.tb_FWPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_hex_KeyPress);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(7, 49);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(51, 12);
            this.label48.TabIndex = 4;
            this.label48.Text = "Password:";
            // 
            // bt_FWUpgrade
            // 
            this.bt_FWUpgrade.Location = new System.Drawing.Point(396, 143);
            this.bt_FWUpgrade.Name = "bt_FWUpgrade";
            this.bt_FWUpgrade.Size = new System.Drawing.Size(102, 34);
            this.bt_FWUpgrade.TabIndex = 3;
            this.bt_FWUpgrade.Text = "Upgrade";
            this.bt_FWUpgrade.UseVisualStyleBackColor = true;
            this.bt_FWUpgrade.Click += new System.EventHandler(this.bt_FWUpgrade_Click);
            // 
            // bt_FWOpen
            // 
            this.bt_FWOpen.Location = new System.Drawing.Point(396, 17);
            this.bt_FWOpen.Name = "bt_FWOpen";
            this.bt_FWOpen.Size = new System.Drawing.Size(58, 23);
            this.bt_FWOpen.TabIndex = 2;
            this.bt_FWOpen.Text = "Open";
            this.bt_FWOpen.UseVisualStyleBackColor = true;
            this.bt_FWOpen.Click += new System.EventHandler(this.bt_FWOpen_Click);
            // 
            // tb_FWFile
            // 
            this.tb_FWFile.Location = new System.Drawing.Point(112, 19);
            this.tb_FWFile.Name = "tb_FWFile";
            this.tb_FWFile.Size = new System.Drawing.Size(278, 22);
            this.tb_FWFile.TabIndex = 1;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(7, 22);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(52, 12);
            this.label31.TabIndex = 0;
            this.label31.Text = "Firmware:";
            // 
            // TabSlave_CoEOnline
            // 
            this.TabSlave_CoEOnline.BackColor = System.Drawing.SystemColors.Control;
            this.TabSlave_CoEOnline.Location = new System.Drawing.Point(4, 22);
            this.TabSlave_CoEOnline.Name = "TabSlave_CoEOnline";
            this.TabSlave_CoEOnline.Size = new System.Drawing.Size(567, 417);
            this.TabSlave_CoEOnline.TabIndex = 16;
            this.TabSlave_CoEOnline.Text = "CoE - Online";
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
            this.Info_DataType.HeaderText = "Data Type";
            this.Info_DataType.Name = "Info_DataType";
            this.Info_DataType.ReadOnly = true;
            // 
            // ECATUCTabSlave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabSlave);
            this.Name = "ECATUCTabSlave";
            this.Size = new System.Drawing.Size(575, 443);
            this.Load += new System.EventHandler(this.TabSlave_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ECATUCTabSlave_KeyDown);
            this.TabSlave_Information.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nb_SetID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_vendor)).EndInit();
            this.TabSlave.ResumeLayout(false);
            this.TabSlave_ProcessData.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.TabSlave_SDOInfor.ResumeLayout(false);
            this.pnSlave_pnSDOInfor.ResumeLayout(false);
            this.pnSlave_SDOInfor_EntryNode.ResumeLayout(false);
            this.pnSlave_SDOInfor_EntryNode.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.pnSlave_SDOInfor_SDONode.ResumeLayout(false);
            this.pnSlave_SDOInfor_SDONode.PerformLayout();
            this.TabSlave_EEPROM.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_SetAlias)).EndInit();
            this.TabSlave_HexEdit.Panel1.ResumeLayout(false);
            this.TabSlave_HexEdit.Panel2.ResumeLayout(false);
            this.TabSlave_HexEdit.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.TabSlave_Memory.ResumeLayout(false);
            this.TabSlave_Memory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_SubMemory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Memory)).EndInit();
            this.TabSlave_FW.ResumeLayout(false);
            this.TabSlave_FW.PerformLayout();
            this.gb_Firmware.ResumeLayout(false);
            this.gb_Firmware.PerformLayout();
            this.ResumeLayout(false);


        }

        #endregion
    }
}
