namespace LorveNex
{
    partial class FrmGMSystem
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGMSystem));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            this.TerminalMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.EditMenu_FindTool = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenu_LineNumbering = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnExecute = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnPathCurve = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.gbPosition = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbCurrentRow = new System.Windows.Forms.TextBox();
            this.tbGALDALORState = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gbEditText = new System.Windows.Forms.GroupBox();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnEditHelp = new System.Windows.Forms.Button();
            this.GcodeEditorScintilla = new ScintillaNET.Scintilla();
            this.btnSingleLine = new System.Windows.Forms.Button();
            this.btnOption = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnTerminalHelp = new System.Windows.Forms.Button();
            this.comboBoxCommand = new System.Windows.Forms.ComboBox();
            this.TerminalTextBox = new System.Windows.Forms.RichTextBox();
            this.imageLEDList = new System.Windows.Forms.ImageList(this.components);
            this.btn_Ppoint = new System.Windows.Forms.Button();
            this.WatchGridView = new LorveNex.CustomDataGridView();
            this.Position = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TerminalMenuStrip.SuspendLayout();
            this.EditMenuStrip.SuspendLayout();
            this.gbPosition.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbEditText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GcodeEditorScintilla)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WatchGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // ImageList
            // 
            // Blank placeholder images, added one by one: Mono can neither read nor write an ImageListStreamer.
            for (int i = 0; i < 10; i++)
                this.ImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList.Images.SetKeyName(0, "New.ico");
            this.ImageList.Images.SetKeyName(1, "Open.ico");
            this.ImageList.Images.SetKeyName(2, "Save .ico");
            this.ImageList.Images.SetKeyName(3, "Download.ico");
            this.ImageList.Images.SetKeyName(4, "Execute.ico");
            this.ImageList.Images.SetKeyName(5, "Connect.ico");
            this.ImageList.Images.SetKeyName(6, "Connectd.ico");
            this.ImageList.Images.SetKeyName(7, "SaveD.ico");
            this.ImageList.Images.SetKeyName(8, "downloadd.ico");
            this.ImageList.Images.SetKeyName(9, "ExecuteD.ico");
            // 
            // TerminalMenuStrip
            // 
            this.TerminalMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem2,
            this.ClearToolStripMenuItem1,
            this.ClearToolStripMenuItem});
            this.TerminalMenuStrip.Name = "TerminalMenuStrip";
            this.TerminalMenuStrip.ShowImageMargin = false;
            resources.ApplyResources(this.TerminalMenuStrip, "TerminalMenuStrip");
            // 
            // copyToolStripMenuItem2
            // 
            this.copyToolStripMenuItem2.Name = "copyToolStripMenuItem2";
            resources.ApplyResources(this.copyToolStripMenuItem2, "copyToolStripMenuItem2");
            this.copyToolStripMenuItem2.Click += new System.EventHandler(this.copyToolStripMenuItem2_Click);
            // 
            // ClearToolStripMenuItem1
            // 
            this.ClearToolStripMenuItem1.Name = "ClearToolStripMenuItem1";
            resources.ApplyResources(this.ClearToolStripMenuItem1, "ClearToolStripMenuItem1");
            this.ClearToolStripMenuItem1.Click += new System.EventHandler(this.clearToolStripMenuItem1_Click);
            // 
            // ClearToolStripMenuItem
            // 
            this.ClearToolStripMenuItem.Name = "ClearToolStripMenuItem";
            resources.ApplyResources(this.ClearToolStripMenuItem, "ClearToolStripMenuItem");
            this.ClearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // EditMenuStrip
            // 
            this.EditMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripSeparator2,
            this.cutToolStripMenuItem1,
            this.copyToolStripMenuItem1,
            this.pasteToolStripMenuItem1,
            this.toolStripSeparator5,
            this.selectAllToolStripMenuItem,
            this.toolStripSeparator7,
            this.EditMenu_FindTool,
            this.EditMenu_LineNumbering});
            this.EditMenuStrip.Name = "EditMenuStrip";
            this.EditMenuStrip.ShowImageMargin = false;
            resources.ApplyResources(this.EditMenuStrip, "EditMenuStrip");
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            resources.ApplyResources(this.undoToolStripMenuItem, "undoToolStripMenuItem");
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            resources.ApplyResources(this.redoToolStripMenuItem, "redoToolStripMenuItem");
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // cutToolStripMenuItem1
            // 
            this.cutToolStripMenuItem1.Name = "cutToolStripMenuItem1";
            resources.ApplyResources(this.cutToolStripMenuItem1, "cutToolStripMenuItem1");
            this.cutToolStripMenuItem1.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem1
            // 
            this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
            resources.ApplyResources(this.copyToolStripMenuItem1, "copyToolStripMenuItem1");
            this.copyToolStripMenuItem1.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem1
            // 
            this.pasteToolStripMenuItem1.Name = "pasteToolStripMenuItem1";
            resources.ApplyResources(this.pasteToolStripMenuItem1, "pasteToolStripMenuItem1");
            this.pasteToolStripMenuItem1.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // EditMenu_FindTool
            // 
            this.EditMenu_FindTool.Name = "EditMenu_FindTool";
            resources.ApplyResources(this.EditMenu_FindTool, "EditMenu_FindTool");
            this.EditMenu_FindTool.Click += new System.EventHandler(this.EditMenu_FindTool_Click);
            // 
            // EditMenu_LineNumbering
            // 
            this.EditMenu_LineNumbering.Name = "EditMenu_LineNumbering";
            resources.ApplyResources(this.EditMenu_LineNumbering, "EditMenu_LineNumbering");
            this.EditMenu_LineNumbering.Click += new System.EventHandler(this.EditMenu_LineNumbering_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDownload
            // 
            resources.ApplyResources(this.btnDownload, "btnDownload");
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnExecute
            // 
            resources.ApplyResources(this.btnExecute, "btnExecute");
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnStop
            // 
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.Name = "btnStop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnPathCurve
            // 
            resources.ApplyResources(this.btnPathCurve, "btnPathCurve");
            this.btnPathCurve.Name = "btnPathCurve";
            this.btnPathCurve.UseVisualStyleBackColor = true;
            this.btnPathCurve.Click += new System.EventHandler(this.btnPathCurve_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // gbPosition
            // 
            this.gbPosition.Controls.Add(this.WatchGridView);
            this.gbPosition.Controls.Add(this.panel1);
            resources.ApplyResources(this.gbPosition, "gbPosition");
            this.gbPosition.Name = "gbPosition";
            this.gbPosition.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tbCurrentRow);
            this.panel1.Controls.Add(this.tbGALDALORState);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Name = "panel1";
            // 
            // tbCurrentRow
            // 
            resources.ApplyResources(this.tbCurrentRow, "tbCurrentRow");
            this.tbCurrentRow.Name = "tbCurrentRow";
            this.tbCurrentRow.ReadOnly = true;
            // 
            // tbGALDALORState
            // 
            resources.ApplyResources(this.tbGALDALORState, "tbGALDALORState");
            this.tbGALDALORState.Name = "tbGALDALORState";
            this.tbGALDALORState.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // gbEditText
            // 
            this.gbEditText.Controls.Add(this.btnPause);
            this.gbEditText.Controls.Add(this.btnEditHelp);
            this.gbEditText.Controls.Add(this.GcodeEditorScintilla);
            this.gbEditText.Controls.Add(this.btnSingleLine);
            this.gbEditText.Controls.Add(this.btnNew);
            this.gbEditText.Controls.Add(this.btnOpen);
            this.gbEditText.Controls.Add(this.btnOption);
            this.gbEditText.Controls.Add(this.btnSave);
            this.gbEditText.Controls.Add(this.btnClear);
            this.gbEditText.Controls.Add(this.btnDownload);
            this.gbEditText.Controls.Add(this.btnExecute);
            this.gbEditText.Controls.Add(this.btnStop);
            this.gbEditText.Controls.Add(this.btnPathCurve);
            this.gbEditText.Controls.Add(this.btnUpload);
            resources.ApplyResources(this.gbEditText, "gbEditText");
            this.gbEditText.MinimumSize = new System.Drawing.Size(20, 20);
            this.gbEditText.Name = "gbEditText";
            this.gbEditText.TabStop = false;
            // 
            // btnPause
            // 
            resources.ApplyResources(this.btnPause, "btnPause");
            this.btnPause.Name = "btnPause";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnEditHelp
            // 
            resources.ApplyResources(this.btnEditHelp, "btnEditHelp");
            this.btnEditHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnEditHelp.Name = "btnEditHelp";
            this.btnEditHelp.UseVisualStyleBackColor = false;
            this.btnEditHelp.Click += new System.EventHandler(this.btnEditHelp_Click);
            // 
            // GcodeEditorScintilla
            // 
            resources.ApplyResources(this.GcodeEditorScintilla, "GcodeEditorScintilla");
            this.GcodeEditorScintilla.Margins.Margin1.AutoToggleMarkerNumber = 0;
            this.GcodeEditorScintilla.Margins.Margin1.IsClickable = true;
            this.GcodeEditorScintilla.ContextMenuStrip = this.EditMenuStrip;
            this.GcodeEditorScintilla.Name = "GcodeEditorScintilla";
            this.GcodeEditorScintilla.Styles.BraceBad.Size = 9F;
            this.GcodeEditorScintilla.Styles.BraceLight.Size = 9F;
            this.GcodeEditorScintilla.Styles.ControlChar.Size = 9F;
            this.GcodeEditorScintilla.Styles.Default.BackColor = System.Drawing.SystemColors.Window;
            this.GcodeEditorScintilla.Styles.Default.Size = 9F;
            this.GcodeEditorScintilla.Styles.IndentGuide.Size = 9F;
            this.GcodeEditorScintilla.Styles.LastPredefined.Size = 9F;
            this.GcodeEditorScintilla.Styles.LineNumber.Size = 9F;
            this.GcodeEditorScintilla.Styles.Max.Size = 9F;
            this.GcodeEditorScintilla.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GcodeEditorScintilla_KeyPress);
            this.GcodeEditorScintilla.MarginClick += new System.EventHandler<ScintillaNET.MarginClickEventArgs>(this.GcodeEditorScintilla_MarginClick);
            this.GcodeEditorScintilla.StyleNeeded += new System.EventHandler<ScintillaNET.StyleNeededEventArgs>(this.GcodeEditorScintilla_StyleNeeded);
            this.GcodeEditorScintilla.ModifiedChanged += new System.EventHandler(this.GcodeEditorScintilla_ModifiedChanged);
            this.GcodeEditorScintilla.KeyUp += new System.Windows.Forms.KeyEventHandler(this.GcodeEditorScintilla_KeyUp);
            this.GcodeEditorScintilla.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GcodeEditorScintilla_KeyDown);
            // 
            // btnSingleLine
            // 
            resources.ApplyResources(this.btnSingleLine, "btnSingleLine");
            this.btnSingleLine.Name = "btnSingleLine";
            this.btnSingleLine.UseVisualStyleBackColor = true;
            this.btnSingleLine.Click += new System.EventHandler(this.btnSingleLine_Click);
            // 
            // btnOption
            // 
            resources.ApplyResources(this.btnOption, "btnOption");
            this.btnOption.Name = "btnOption";
            this.btnOption.UseVisualStyleBackColor = true;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // btnUpload
            // 
            resources.ApplyResources(this.btnUpload, "btnUpload");
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnTerminalHelp);
            this.groupBox1.Controls.Add(this.comboBoxCommand);
            this.groupBox1.Controls.Add(this.TerminalTextBox);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnTerminalHelp
            // 
            resources.ApplyResources(this.btnTerminalHelp, "btnTerminalHelp");
            this.btnTerminalHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnTerminalHelp.Name = "btnTerminalHelp";
            this.btnTerminalHelp.UseVisualStyleBackColor = false;
            this.btnTerminalHelp.Click += new System.EventHandler(this.btnTerminalHelp_Click);
            // 
            // comboBoxCommand
            // 
            resources.ApplyResources(this.comboBoxCommand, "comboBoxCommand");
            this.comboBoxCommand.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxCommand.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxCommand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.comboBoxCommand.FormattingEnabled = true;
            this.comboBoxCommand.Name = "comboBoxCommand";
            this.comboBoxCommand.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.comboBoxCommand_PreviewKeyDown);
            // 
            // TerminalTextBox
            // 
            resources.ApplyResources(this.TerminalTextBox, "TerminalTextBox");
            this.TerminalTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.TerminalTextBox.ContextMenuStrip = this.TerminalMenuStrip;
            this.TerminalTextBox.Name = "TerminalTextBox";
            this.TerminalTextBox.ReadOnly = true;
            this.TerminalTextBox.Enter += new System.EventHandler(this.TerminalTextBox_Enter);
            this.TerminalTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TerminalTextBox_KeyPress);
            // 
            // imageLEDList
            // 
            for (int i = 0; i < 3; i++)
                this.imageLEDList.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageLEDList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageLEDList.Images.SetKeyName(0, "Led_Off.bmp");
            this.imageLEDList.Images.SetKeyName(1, "Led_On.bmp");
            this.imageLEDList.Images.SetKeyName(2, "Led_no.bmp");
            // 
            // btn_Ppoint
            // 
            resources.ApplyResources(this.btn_Ppoint, "btn_Ppoint");
            this.btn_Ppoint.Name = "btn_Ppoint";
            this.btn_Ppoint.UseVisualStyleBackColor = true;
            this.btn_Ppoint.Click += new System.EventHandler(this.btn_Ppoint_Click);
            // 
            // WatchGridView
            // 
            this.WatchGridView.AllowUserToAddRows = false;
            this.WatchGridView.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.WatchGridView, "WatchGridView");
            this.WatchGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.WatchGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.WatchGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.WatchGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Position});
            this.WatchGridView.EnableHeadersVisualStyles = false;
            this.WatchGridView.Name = "WatchGridView";
            this.WatchGridView.ReadOnly = true;
            this.WatchGridView.RowHeadersVisible = false;
            this.WatchGridView.RowTemplate.Height = 23;
            // 
            // Position
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Position.DefaultCellStyle = dataGridViewCellStyle1;
            this.Position.FillWeight = 50F;
            resources.ApplyResources(this.Position, "Position");
            this.Position.Name = "Position";
            this.Position.ReadOnly = true;
            this.Position.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FrmGMSystem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbEditText);
            this.Controls.Add(this.gbPosition);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_Ppoint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmGMSystem";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmGMSystem_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGMSystem_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmGMSystem_KeyDown);
            this.TerminalMenuStrip.ResumeLayout(false);
            this.EditMenuStrip.ResumeLayout(false);
            this.gbPosition.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbEditText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GcodeEditorScintilla)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WatchGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList ImageList;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnPathCurve;
        private System.Windows.Forms.Button btnClear;
        private PathGraph m_PathGraphFrm;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.GroupBox gbPosition;
        private CustomDataGridView WatchGridView;
        private System.Windows.Forms.GroupBox gbEditText;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RichTextBox TerminalTextBox;
        private System.Windows.Forms.ComboBox comboBoxCommand;
        private System.Windows.Forms.ContextMenuStrip TerminalMenuStrip;
        private System.Windows.Forms.ContextMenuStrip EditMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem ClearToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.TextBox tbCurrentRow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem ClearToolStripMenuItem;
        private System.Windows.Forms.Button btnOption;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.ToolStripMenuItem EditMenu_FindTool;
        private System.Windows.Forms.ToolStripMenuItem EditMenu_LineNumbering;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ImageList imageLEDList;
        private System.Windows.Forms.Button btnEditHelp;
        private System.Windows.Forms.Button btnTerminalHelp;
        private System.Windows.Forms.TextBox tbGALDALORState;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSingleLine;
        private ScintillaNET.Scintilla GcodeEditorScintilla;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.DataGridViewTextBoxColumn Position;
        private System.Windows.Forms.Button btn_Ppoint;
    }
}
