/*
 * Builds the per-channel widgets of the slave tab at run time, for digital input cards of 16 and
 * 32 channels, digital output cards of 8, 16 and 32 channels, an eight-channel analog input page
 * and a two-channel E5082 page. Each section first allocates parallel arrays and then fills them
 * in loops, so element i of a card's button, picture box, FSV and Invert arrays all belong to
 * channel i. The arrays are fields of the control, so anything that reads them by index depends on
 * TabSlave_Load having run first. Output buttons and their picture boxes share the bt_DO_Click
 * handler. The E5082 output pictures go to bt_E5082_DO_Click. Every created control is added to a
 * split-container panel, tab page or group box, and that parent then holds it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Sockets;

namespace EtherCATClassLibrary
{
    internal partial class ECATUCTabModule : UserControl
    {
        #region TabSlave Form
        /// <summary>
        /// 顯示 Slave Tab 事件
        /// </summary>
        private void TabSlave_Load(object sender, EventArgs e)
        {
            #region DI16
            // All four arrays are sized for the full card before either loop runs, because the
            // second loop writes indices 8 to 15 into the same arrays.
            bt_DI16 = new Button[16];
            pb_DI16 = new PictureBox[16];
            cb_DI16_FSV = new CheckBox[16];
            cb_DI16_Invert = new CheckBox[16];
            // The first eight channels form one column in splitContainer1.Panel1. Each row holds a
            // button, a status picture and two check boxes, and rows are 34 px apart starting at y
            // = 5.
            for (int i = 0; i < 8; i++)
            {
                bt_DI16[i] = new Button();
                bt_DI16[i].BackColor = SystemColors.Control;
                // Input buttons get gray text and are disabled below, so they act as channel
                // labels that cannot be clicked.
                bt_DI16[i].ForeColor = Color.FromArgb(160, 160, 160);
                bt_DI16[i].FlatStyle = FlatStyle.System;
                // For i = 3 the button sits at y = 5 + 34 * 3 = 107. The check boxes in the same
                // row use 11 + 34 * i = 113, which is 6 px lower and places the 16 px high box
                // level with the 25 px high button.
                bt_DI16[i].Location = new Point(8, 5 + 34 * i);
                bt_DI16[i].Size = new Size(65, 25);
                // The button takes tab stop 2 * i and both check boxes take 1 + 2 * i, so tabbing
                // moves through the rows in order. Picture boxes have TabStop off, so their
                // TabIndex does not affect navigation.
                bt_DI16[i].TabIndex = 2 * i;
                bt_DI16[i].Text = "DI " + Convert.ToString(i);
                bt_DI16[i].UseVisualStyleBackColor = false;
                bt_DI16[i].Enabled = false;

                pb_DI16[i] = new PictureBox();
                // Every indicator starts with the resource image named white. Later code that
                // changes a channel's state does so by replacing this image through the same array
                // index.
                pb_DI16[i].Image = Properties.Resources.white;
                // The picture starts 73 px right of the button's left edge, which is the 65 px
                // button width plus an 8 px gap.
                pb_DI16[i].Location = new Point(8 + 73, 5 + 34 * i);
                pb_DI16[i].Size = new Size(26, 25);
                pb_DI16[i].SizeMode = PictureBoxSizeMode.CenterImage;
                pb_DI16[i].TabIndex = 2 * i;
                pb_DI16[i].TabStop = false;

                cb_DI16_FSV[i] = new CheckBox();
                cb_DI16_FSV[i].AutoSize = true;
                // The columns are 8, 81, 113 and 185 px. FSV starts 32 px after the picture, which
                // is 26 px wide, and Invert starts 72 px after FSV.
                cb_DI16_FSV[i].Location = new Point(8 + 73 + 32, 11 + 34 * i);
                cb_DI16_FSV[i].Name = "checkBox48";
                cb_DI16_FSV[i].Size = new Size(44, 16);
                cb_DI16_FSV[i].TabIndex = 1 + 2 * i;
                cb_DI16_FSV[i].Text = "FSV";
                cb_DI16_FSV[i].UseVisualStyleBackColor = true;
                // On input cards FSV is shown but disabled, while Invert is left enabled. The
                // output sections below reverse this, leaving FSV enabled and disabling Invert.
                cb_DI16_FSV[i].Enabled = false;

                cb_DI16_Invert[i] = new CheckBox();
                cb_DI16_Invert[i].AutoSize = true;
                cb_DI16_Invert[i].Location = new Point(8 + 73 + 32 + 72, 11 + 34 * i);
                cb_DI16_Invert[i].Size = new Size(52, 16);
                cb_DI16_Invert[i].TabIndex = 1 + 2 * i;
                cb_DI16_Invert[i].Text = "Invert";
                cb_DI16_Invert[i].UseVisualStyleBackColor = true;

                // Controls join the panel one row at a time, so the panel's child order follows
                // channel order.
                splitContainer1.Panel1.Controls.Add(bt_DI16[i]);
                splitContainer1.Panel1.Controls.Add(pb_DI16[i]);
                splitContainer1.Panel1.Controls.Add(cb_DI16_FSV[i]);
                splitContainer1.Panel1.Controls.Add(cb_DI16_Invert[i]);
            }
            // Channels 8 to 15 go into Panel2 with the same column pattern shifted 5 px right.
            // Rows restart at the top because the y offset uses i - 8, so channel 8 shares its row
            // with channel 0.
            for (int i = 8; i < 16; i++)
            {
                bt_DI16[i] = new Button();
                bt_DI16[i].BackColor = SystemColors.Control;
                bt_DI16[i].ForeColor = Color.FromArgb(160, 160, 160);
                bt_DI16[i].FlatStyle = FlatStyle.System;
                // The left edge is 8 + 5 = 13, and the other columns sit at 86, 118 and 190.
                bt_DI16[i].Location = new Point(8 + 5, 5 + 34 * (i - 8));
                bt_DI16[i].Size = new Size(65, 25);
                // Tab indices continue from the first panel. Channel 8's button gets 16 + 2 * 0 =
                // 16, and its check boxes get 17.
                bt_DI16[i].TabIndex = 16 + 2 * (i - 8);
                bt_DI16[i].Text = "DI " + Convert.ToString(i);
                bt_DI16[i].UseVisualStyleBackColor = false;
                bt_DI16[i].Enabled = false;

                pb_DI16[i] = new PictureBox();
                pb_DI16[i].Image = Properties.Resources.white;
                pb_DI16[i].Location = new Point(8 + 73 + 5, 5 + 34 * (i - 8));
                pb_DI16[i].Size = new Size(26, 25);
                pb_DI16[i].SizeMode = PictureBoxSizeMode.CenterImage;
                pb_DI16[i].TabIndex = 16 + 2 * (i - 8);
                pb_DI16[i].TabStop = false;

                cb_DI16_FSV[i] = new CheckBox();
                cb_DI16_FSV[i].AutoSize = true;
                cb_DI16_FSV[i].Location = new Point(8 + 73 + 32 + 5, 11 + 34 * (i - 8));
                cb_DI16_FSV[i].Name = "checkBox48";
                cb_DI16_FSV[i].Size = new Size(44, 16);
                cb_DI16_FSV[i].TabIndex = 17 + 2 * (i - 8);
                cb_DI16_FSV[i].Text = "FSV";
                cb_DI16_FSV[i].UseVisualStyleBackColor = true;
                cb_DI16_FSV[i].Enabled = false;

                cb_DI16_Invert[i] = new CheckBox();
                cb_DI16_Invert[i].AutoSize = true;
                cb_DI16_Invert[i].Location = new Point(8 + 73 + 32 + 5 + 72, 11 + 34 * (i - 8));
                cb_DI16_Invert[i].Size = new Size(52, 16);
                cb_DI16_Invert[i].TabIndex = 17 + 2 * (i - 8);
                cb_DI16_Invert[i].Text = "Invert";
                cb_DI16_Invert[i].UseVisualStyleBackColor = true;

                // This is the only loop in the section that writes to Panel2, so the two halves of
                // the card appear side by side in the split container.
                splitContainer1.Panel2.Controls.Add(bt_DI16[i]);
                splitContainer1.Panel2.Controls.Add(pb_DI16[i]);
                splitContainer1.Panel2.Controls.Add(cb_DI16_FSV[i]);
                splitContainer1.Panel2.Controls.Add(cb_DI16_Invert[i]);
            }
            #endregion
            #region DI32
            // The 32-channel card packs four blocks of eight rows into two panels, with two blocks
            // per panel. Channels 0 to 15 go in splitContainer4.Panel1 and channels 16 to 31 go in
            // Panel2.
            bt_DI32 = new Button[32];
            pb_DI32 = new PictureBox[32];
            cb_DI32_FSV = new CheckBox[32];
            cb_DI32_Invert = new CheckBox[32];
            // Each row is narrower than on the 16-channel card. The button is only 40 px wide, and
            // the FSV and Invert boxes are stacked in one column instead of side by side.
            for (int i = 0; i < 8; i++)
            {
                bt_DI32[i] = new Button();
                bt_DI32[i].BackColor = SystemColors.Control;
                bt_DI32[i].ForeColor = Color.FromArgb(160, 160, 160);
                bt_DI32[i].FlatStyle = FlatStyle.System;
                // In the left block the button is at x = 5 and the picture is at x = 53. Both
                // check boxes share x = 85.
                bt_DI32[i].Location = new Point(5, 5 + 34 * i);
                bt_DI32[i].Size = new Size(40, 25);
                bt_DI32[i].TabIndex = 2 * i;
                bt_DI32[i].Text = "DI " + Convert.ToString(i);
                bt_DI32[i].UseVisualStyleBackColor = false;
                bt_DI32[i].Enabled = false;

                pb_DI32[i] = new PictureBox();
                pb_DI32[i].Image = Properties.Resources.white;
                pb_DI32[i].Location = new Point(53, 5 + 34 * i);
                pb_DI32[i].Size = new Size(24, 24);
                pb_DI32[i].SizeMode = PictureBoxSizeMode.CenterImage;
                pb_DI32[i].TabIndex = 2 * i;
                pb_DI32[i].TabStop = false;

                cb_DI32_FSV[i] = new CheckBox();
                cb_DI32_FSV[i].AutoSize = true;
                // FSV sits 4 px above the button's top edge at y = 1 + 34 * i, and Invert sits at
                // y = 18 + 34 * i. For i = 2 that gives 69 and 86, around a button at 73.
                cb_DI32_FSV[i].Location = new Point(53 + 32, 1 + 34 * i);
                cb_DI32_FSV[i].Name = "checkBox48";
                cb_DI32_FSV[i].Size = new Size(44, 16);
                cb_DI32_FSV[i].TabIndex = 1 + 2 * i;
                cb_DI32_FSV[i].Text = "FSV";
                cb_DI32_FSV[i].UseVisualStyleBackColor = true;
                cb_DI32_FSV[i].Enabled = false;

                cb_DI32_Invert[i] = new CheckBox();
                cb_DI32_Invert[i].AutoSize = true;
                cb_DI32_Invert[i].Location = new Point(53 + 32, 18 + 34 * i);
                cb_DI32_Invert[i].Size = new Size(52, 16);
                cb_DI32_Invert[i].TabIndex = 1 + 2 * i;
                cb_DI32_Invert[i].Text = "Invert";
                cb_DI32_Invert[i].UseVisualStyleBackColor = true;

                // The first block goes into Panel1 next to the second block, which follows.
                splitContainer4.Panel1.Controls.Add(bt_DI32[i]);
                splitContainer4.Panel1.Controls.Add(pb_DI32[i]);
                splitContainer4.Panel1.Controls.Add(cb_DI32_FSV[i]);
                splitContainer4.Panel1.Controls.Add(cb_DI32_Invert[i]);
            }
            // Channels 8 to 15 form a second column in the same Panel1, offset to the right. Rows
            // restart at the top through i - 8.
            for (int i = 8; i < 16; i++)
            {
                bt_DI32[i] = new Button();
                bt_DI32[i].BackColor = SystemColors.Control;
                bt_DI32[i].ForeColor = Color.FromArgb(160, 160, 160);
                bt_DI32[i].FlatStyle = FlatStyle.System;
                // The second column starts at x = 140. Its picture is at 188 and its check boxes
                // are at 220, so every column is 135 px right of its counterpart in the first
                // block.
                bt_DI32[i].Location = new Point(40 + 100, 5 + 34 * (i - 8));
                bt_DI32[i].Size = new Size(40, 25);
                bt_DI32[i].TabIndex = 16 + 2 * (i - 8);
                bt_DI32[i].Text = "DI " + Convert.ToString(i);
                bt_DI32[i].UseVisualStyleBackColor = false;
                bt_DI32[i].Enabled = false;

                pb_DI32[i] = new PictureBox();
                pb_DI32[i].Image = Properties.Resources.white;
                pb_DI32[i].Location = new Point(148 + 40, 5 + 34 * (i - 8));
                pb_DI32[i].Size = new Size(24, 24);
                pb_DI32[i].SizeMode = PictureBoxSizeMode.CenterImage;
                pb_DI32[i].TabIndex = 16 + 2 * (i - 8);
                pb_DI32[i].TabStop = false;

                cb_DI32_FSV[i] = new CheckBox();
                cb_DI32_FSV[i].AutoSize = true;
                cb_DI32_FSV[i].Location = new Point(148 + 40 + 32, 1 + 34 * (i - 8));
                cb_DI32_FSV[i].Name = "checkBox48";
                cb_DI32_FSV[i].Size = new Size(44, 16);
                cb_DI32_FSV[i].TabIndex = 17 + 2 * (i - 8);
                cb_DI32_FSV[i].Text = "FSV";
                cb_DI32_FSV[i].UseVisualStyleBackColor = true;
                cb_DI32_FSV[i].Enabled = false;

                cb_DI32_Invert[i] = new CheckBox();
                cb_DI32_Invert[i].AutoSize = true;
                cb_DI32_Invert[i].Location = new Point(148 + 40 + 32, 18 + 34 * (i - 8));
                cb_DI32_Invert[i].Size = new Size(52, 16);
                cb_DI32_Invert[i].TabIndex = 17 + 2 * (i - 8);
                cb_DI32_Invert[i].Text = "Invert";
                cb_DI32_Invert[i].UseVisualStyleBackColor = true;

                // These controls also go to Panel1, not Panel2, which keeps channels 0 to 15
                // together in the left panel.
                splitContainer4.Panel1.Controls.Add(bt_DI32[i]);
                splitContainer4.Panel1.Controls.Add(pb_DI32[i]);
                splitContainer4.Panel1.Controls.Add(cb_DI32_FSV[i]);
                splitContainer4.Panel1.Controls.Add(cb_DI32_Invert[i]);
            }
            // Channels 16 to 23 repeat the first block's x positions inside Panel2, with rows
            // counted from i - 16.
            for (int i = 16; i < 24; i++)
            {
                bt_DI32[i] = new Button();
                bt_DI32[i].BackColor = SystemColors.Control;
                bt_DI32[i].ForeColor = Color.FromArgb(160, 160, 160);
                bt_DI32[i].FlatStyle = FlatStyle.System;
                bt_DI32[i].Location = new Point(5, 5 + 34 * (i - 16));
                bt_DI32[i].Size = new Size(40, 25);
                // Tab indices continue at 32 + 2 * (i - 16), so channel 16's button gets 32 and
                // its check boxes get 33.
                bt_DI32[i].TabIndex = 32 + 2 * (i - 16);
                bt_DI32[i].Text = "DI " + Convert.ToString(i);
                bt_DI32[i].UseVisualStyleBackColor = false;
                bt_DI32[i].Enabled = false;

                pb_DI32[i] = new PictureBox();
                pb_DI32[i].Image = Properties.Resources.white;
                pb_DI32[i].Location = new Point(53, 5 + 34 * (i - 16));
                pb_DI32[i].Size = new Size(24, 24);
                pb_DI32[i].SizeMode = PictureBoxSizeMode.CenterImage;
                pb_DI32[i].TabIndex = 32 + 2 * (i - 16);
                pb_DI32[i].TabStop = false;

                cb_DI32_FSV[i] = new CheckBox();
                cb_DI32_FSV[i].AutoSize = true;
                cb_DI32_FSV[i].Location = new Point(53 + 32, 1 + 34 * (i - 16));
                cb_DI32_FSV[i].Name = "checkBox48";
                cb_DI32_FSV[i].Size = new Size(44, 16);
                cb_DI32_FSV[i].TabIndex = 33 + 2 * (i - 16);
                cb_DI32_FSV[i].Text = "FSV";
                cb_DI32_FSV[i].UseVisualStyleBackColor = true;
                cb_DI32_FSV[i].Enabled = false;

                cb_DI32_Invert[i] = new CheckBox();
                cb_DI32_Invert[i].AutoSize = true;
                cb_DI32_Invert[i].Location = new Point(53 + 32, 18 + 34 * (i - 16));
                cb_DI32_Invert[i].Size = new Size(52, 16);
                cb_DI32_Invert[i].TabIndex = 33 + 2 * (i - 16);
                cb_DI32_Invert[i].Text = "Invert";
                cb_DI32_Invert[i].UseVisualStyleBackColor = true;

                // Placing these in Panel2 puts channel 16 at the same spot in the right panel that
                // channel 0 holds in the left panel.
                splitContainer4.Panel2.Controls.Add(bt_DI32[i]);
                splitContainer4.Panel2.Controls.Add(pb_DI32[i]);
                splitContainer4.Panel2.Controls.Add(cb_DI32_FSV[i]);
                splitContainer4.Panel2.Controls.Add(cb_DI32_Invert[i]);
            }
            // Channels 24 to 31 repeat the second block's x positions, 140, 188 and 220, inside
            // Panel2, with rows counted from i - 24.
            for (int i = 24; i < 32; i++)
            {
                bt_DI32[i] = new Button();
                bt_DI32[i].BackColor = SystemColors.Control;
                bt_DI32[i].ForeColor = Color.FromArgb(160, 160, 160);
                bt_DI32[i].FlatStyle = FlatStyle.System;
                bt_DI32[i].Location = new Point(40 + 100, 5 + 34 * (i - 24));
                bt_DI32[i].Size = new Size(40, 25);
                bt_DI32[i].TabIndex = 2;
                bt_DI32[i].Text = "DI " + Convert.ToString(i);
                bt_DI32[i].UseVisualStyleBackColor = false;
                bt_DI32[i].Enabled = false;

                pb_DI32[i] = new PictureBox();
                pb_DI32[i].Image = Properties.Resources.white;
                pb_DI32[i].Location = new Point(148 + 40, 5 + 34 * (i - 24));
                pb_DI32[i].Size = new Size(24, 24);
                pb_DI32[i].SizeMode = PictureBoxSizeMode.CenterImage;
                pb_DI32[i].TabIndex = 10;
                pb_DI32[i].TabStop = false;

                cb_DI32_FSV[i] = new CheckBox();
                cb_DI32_FSV[i].AutoSize = true;
                cb_DI32_FSV[i].Location = new Point(148 + 40 + 32, 1 + 34 * (i - 24));
                cb_DI32_FSV[i].Name = "checkBox48";
                cb_DI32_FSV[i].Size = new Size(44, 16);
                cb_DI32_FSV[i].TabIndex = 18;
                cb_DI32_FSV[i].Text = "FSV";
                cb_DI32_FSV[i].UseVisualStyleBackColor = true;
                cb_DI32_FSV[i].Enabled = false;

                cb_DI32_Invert[i] = new CheckBox();
                cb_DI32_Invert[i].AutoSize = true;
                cb_DI32_Invert[i].Location = new Point(148 + 40 + 32, 18 + 34 * (i - 24));
                cb_DI32_Invert[i].Size = new Size(52, 16);
                cb_DI32_Invert[i].TabIndex = 19;
                cb_DI32_Invert[i].Text = "Invert";
                cb_DI32_Invert[i].UseVisualStyleBackColor = true;

                // After this loop all 32 indices are filled: 16 channels per panel, arranged as
                // two columns of eight rows.
                splitContainer4.Panel2.Controls.Add(bt_DI32[i]);
                splitContainer4.Panel2.Controls.Add(pb_DI32[i]);
                splitContainer4.Panel2.Controls.Add(cb_DI32_FSV[i]);
                splitContainer4.Panel2.Controls.Add(cb_DI32_Invert[i]);
            }
            #endregion
            #region DO8
            // The eight-channel output card uses one column in splitContainer5.Panel1. The spacing
            // matches the 16-channel input card: rows 34 px apart and columns at 8, 81, 113 and
            // 185 px.
            bt_DO8 = new Button[8];
            pb_DO8 = new PictureBox[8];
            cb_DO8_FSV = new CheckBox[8];
            bt_DO8_Invert = new CheckBox[8];
            for (int i = 0; i < 8; i++)
            {
                // Output buttons keep the default text color and stay enabled, unlike the input
                // buttons, because clicking them is how a channel is driven.
                bt_DO8[i] = new Button();
                bt_DO8[i].BackColor = SystemColors.Control;
                bt_DO8[i].FlatStyle = FlatStyle.System;
                bt_DO8[i].Location = new Point(8, 5 + 34 * i);
                bt_DO8[i].Size = new Size(65, 25);
                bt_DO8[i].TabIndex = 2 * i;
                bt_DO8[i].Text = "DO " + Convert.ToString(i);
                bt_DO8[i].UseVisualStyleBackColor = false;
                // The button and the picture box of a row subscribe to the same bt_DO_Click
                // handler, so clicking either one raises it with that control as the sender.
                bt_DO8[i].Click += new EventHandler(bt_DO_Click);

                pb_DO8[i] = new PictureBox();
                pb_DO8[i].Image = Properties.Resources.white;
                pb_DO8[i].Location = new Point(8 + 73, 5 + 34 * i);
                pb_DO8[i].Size = new Size(24, 24);
                pb_DO8[i].SizeMode = PictureBoxSizeMode.CenterImage;
                pb_DO8[i].TabIndex = 2 * i;
                // The picture box gets the same "DO n" text as its button. Either sender that
                // reaches bt_DO_Click therefore carries the same channel label in its Text.
                pb_DO8[i].Text = "DO " + Convert.ToString(i);
                pb_DO8[i].TabStop = false;
                pb_DO8[i].Click += new EventHandler(bt_DO_Click);

                cb_DO8_FSV[i] = new CheckBox();
                // AutoSize is on, so the control sizes itself to its text, and the 8 px height set
                // just below has no lasting effect on its size.
                cb_DO8_FSV[i].AutoSize = true;
                cb_DO8_FSV[i].Location = new Point(8 + 32 + 73, 11 + 34 * i);
                cb_DO8_FSV[i].Name = "checkBox48";
                cb_DO8_FSV[i].Size = new Size(44, 8);
                cb_DO8_FSV[i].TabIndex = 1 + 2 * i;
                cb_DO8_FSV[i].Text = "FSV";
                cb_DO8_FSV[i].UseVisualStyleBackColor = true;

                // The Invert boxes on output cards are stored in arrays with a bt_ prefix even
                // though they are CheckBox instances. Keep the array type in mind when you index
                // them.
                bt_DO8_Invert[i] = new CheckBox();
                bt_DO8_Invert[i].AutoSize = true;
                bt_DO8_Invert[i].Location = new Point(8 + 32 + 72 + 73, 11 + 34 * i);
                bt_DO8_Invert[i].Size = new Size(52, 8);
                bt_DO8_Invert[i].TabIndex = 1 + 2 * i;
                bt_DO8_Invert[i].Text = "Invert";
                bt_DO8_Invert[i].UseVisualStyleBackColor = true;
                // On output cards Invert is disabled and FSV is left enabled.
                bt_DO8_Invert[i].Enabled = false;

                // All eight rows go into the single left panel. The 8-channel card uses no Panel2.
                splitContainer5.Panel1.Controls.Add(bt_DO8[i]);
                splitContainer5.Panel1.Controls.Add(pb_DO8[i]);
                splitContainer5.Panel1.Controls.Add(cb_DO8_FSV[i]);
                splitContainer5.Panel1.Controls.Add(bt_DO8_Invert[i]);
            }
            #endregion
            #region DO16
            // The 16-channel output card mirrors the 16-channel input card: channels 0 to 7 go in
            // splitContainer2.Panel1 and channels 8 to 15 go in Panel2, shifted 5 px right.
            bt_DO16 = new Button[16];
            pb_DO16 = new PictureBox[16];
            cb_DO16_FSV = new CheckBox[16];
            bt_DO16_Invert = new CheckBox[16];
            for (int i = 0; i < 8; i++)
            {
                bt_DO16[i] = new Button();
                bt_DO16[i].BackColor = SystemColors.Control;
                bt_DO16[i].FlatStyle = FlatStyle.System;
                bt_DO16[i].Location = new Point(8, 5 + 34 * i);
                bt_DO16[i].Size = new Size(65, 25);
                bt_DO16[i].TabIndex = 2 * i;
                bt_DO16[i].Text = "DO " + Convert.ToString(i);
                bt_DO16[i].UseVisualStyleBackColor = false;
                // This card is wired to the same bt_DO_Click handler as the other output cards, so
                // the handler receives clicks from every output card through the sender.
                bt_DO16[i].Click += new EventHandler(bt_DO_Click);

                pb_DO16[i] = new PictureBox();
                pb_DO16[i].Image = Properties.Resources.white;
                pb_DO16[i].Location = new Point(8 + 73, 5 + 34 * i);
                pb_DO16[i].Size = new Size(24, 24);
                pb_DO16[i].SizeMode = PictureBoxSizeMode.CenterImage;
                // This picture box's tab index is fixed at 0, unlike the 2 * i used on the other
                // cards. TabStop is off, so the value does not affect navigation.
                pb_DO16[i].TabIndex = 0;
                pb_DO16[i].Text = "DO " + Convert.ToString(i);
                pb_DO16[i].TabStop = false;
                pb_DO16[i].Click += new EventHandler(bt_DO_Click);

                cb_DO16_FSV[i] = new CheckBox();
                cb_DO16_FSV[i].AutoSize = true;
                cb_DO16_FSV[i].Location = new Point(8 + 73 + 32, 11 + 34 * i);
                cb_DO16_FSV[i].Name = "checkBox48";
                cb_DO16_FSV[i].Size = new Size(44, 16);
                cb_DO16_FSV[i].TabIndex = 1 + 2 * i;
                cb_DO16_FSV[i].Text = "FSV";
                cb_DO16_FSV[i].UseVisualStyleBackColor = true;

                bt_DO16_Invert[i] = new CheckBox();
                bt_DO16_Invert[i].AutoSize = true;
                bt_DO16_Invert[i].Location = new Point(8 + 73 + 32 + 72, 11 + 34 * i);
                bt_DO16_Invert[i].Size = new Size(52, 16);
                bt_DO16_Invert[i].TabIndex = 1 + 2 * i;
                bt_DO16_Invert[i].Text = "Invert";
                bt_DO16_Invert[i].UseVisualStyleBackColor = true;
                bt_DO16_Invert[i].Enabled = false;

                splitContainer2.Panel1.Controls.Add(bt_DO16[i]);
                splitContainer2.Panel1.Controls.Add(pb_DO16[i]);
                splitContainer2.Panel1.Controls.Add(cb_DO16_FSV[i]);
                splitContainer2.Panel1.Controls.Add(bt_DO16_Invert[i]);
            }
            // Channels 8 to 15 restart at the top row through i - 8. The columns sit at 13, 86,
            // 118 and 190 px.
            for (int i = 8; i < 16; i++)
            {
                bt_DO16[i] = new Button();
                bt_DO16[i].BackColor = SystemColors.Control;
                bt_DO16[i].FlatStyle = FlatStyle.System;
                bt_DO16[i].Location = new Point(8 + 5, 5 + 34 * (i - 8));
                bt_DO16[i].Size = new Size(65, 25);
                // Tab order continues from the first panel. Channel 8's button gets 16 and its
                // check boxes get 17.
                bt_DO16[i].TabIndex = 16 + 2 * (i - 8);
                bt_DO16[i].Text = "DO " + Convert.ToString(i);
                bt_DO16[i].UseVisualStyleBackColor = false;
                bt_DO16[i].Click += new EventHandler(bt_DO_Click);

                pb_DO16[i] = new PictureBox();
                pb_DO16[i].Image = Properties.Resources.white;
                pb_DO16[i].Location = new Point(8 + 73 + 5, 5 + 34 * (i - 8));
                pb_DO16[i].Size = new Size(24, 24);
                pb_DO16[i].SizeMode = PictureBoxSizeMode.CenterImage;
                pb_DO16[i].TabIndex = 16 + 2 * (i - 8);
                pb_DO16[i].Text = "DO " + Convert.ToString(i);
                pb_DO16[i].TabStop = false;
                pb_DO16[i].Click += new EventHandler(bt_DO_Click);

                cb_DO16_FSV[i] = new CheckBox();
                cb_DO16_FSV[i].AutoSize = true;
                cb_DO16_FSV[i].Location = new Point(8 + 5 + 73 + 32, 11 + 34 * (i - 8));
                cb_DO16_FSV[i].Name = "checkBox48";
                cb_DO16_FSV[i].Size = new Size(44, 16);
                cb_DO16_FSV[i].TabIndex = 17 + 2 * (i - 8);
                cb_DO16_FSV[i].Text = "FSV";
                cb_DO16_FSV[i].UseVisualStyleBackColor = true;

                bt_DO16_Invert[i] = new CheckBox();
                bt_DO16_Invert[i].AutoSize = true;
                bt_DO16_Invert[i].Location = new Point(8 + 5 + 73 + 32 + 72, 11 + 34 * (i - 8));
                bt_DO16_Invert[i].Size = new Size(52, 16);
                bt_DO16_Invert[i].TabIndex = 17 + 2 * (i - 8);
                bt_DO16_Invert[i].Text = "Invert";
                bt_DO16_Invert[i].UseVisualStyleBackColor = true;
                bt_DO16_Invert[i].Enabled = false;

                // These controls go to Panel2, so channel 8 appears beside channel 0.
                splitContainer2.Panel2.Controls.Add(bt_DO16[i]);
                splitContainer2.Panel2.Controls.Add(pb_DO16[i]);
                splitContainer2.Panel2.Controls.Add(cb_DO16_FSV[i]);
                splitContainer2.Panel2.Controls.Add(bt_DO16_Invert[i]);
            }
            #endregion
            #region DO32
            // The 32-channel output card copies the 32-channel input layout: four blocks of eight
            // rows in splitContainer3, two blocks per panel, each row with a 40 px button and
            // stacked check boxes.
            bt_DO32 = new Button[32];
            pb_DO32 = new PictureBox[32];
            cb_DO32_FSV = new CheckBox[32];
            bt_DO32_Invert = new CheckBox[32];
            // The first block is at x = 5, 53 and 85 in Panel1.
            for (int i = 0; i < 8; i++)
            {
                bt_DO32[i] = new Button();
                bt_DO32[i].BackColor = SystemColors.Control;
                bt_DO32[i].FlatStyle = FlatStyle.System;
                bt_DO32[i].Location = new Point(5, 5 + 34 * i);
                bt_DO32[i].Size = new Size(40, 25);
                bt_DO32[i].TabIndex = 2 * i;
                bt_DO32[i].Text = "DO " + Convert.ToString(i);
                bt_DO32[i].UseVisualStyleBackColor = false;
                bt_DO32[i].Click += new EventHandler(bt_DO_Click);

                pb_DO32[i] = new PictureBox();
                pb_DO32[i].Image = Properties.Resources.white;
                pb_DO32[i].Location = new Point(53, 5 + 34 * i);
                pb_DO32[i].Size = new Size(24, 24);
                pb_DO32[i].SizeMode = PictureBoxSizeMode.CenterImage;
                pb_DO32[i].TabIndex = 2 * i;
                pb_DO32[i].Text = "DO " + Convert.ToString(i);
                pb_DO32[i].TabStop = false;
                pb_DO32[i].Click += new EventHandler(bt_DO_Click);

                cb_DO32_FSV[i] = new CheckBox();
                cb_DO32_FSV[i].AutoSize = true;
                cb_DO32_FSV[i].Location = new Point(53 + 32, 1 + 34 * i);
                cb_DO32_FSV[i].Name = "checkBox48";
                cb_DO32_FSV[i].Size = new Size(44, 16);
                cb_DO32_FSV[i].TabIndex = 1 + 2 * i;
                cb_DO32_FSV[i].Text = "FSV";
                cb_DO32_FSV[i].UseVisualStyleBackColor = true;

                bt_DO32_Invert[i] = new CheckBox();
                bt_DO32_Invert[i].AutoSize = true;
                bt_DO32_Invert[i].Location = new Point(53 + 32, 18 + 34 * i);
                bt_DO32_Invert[i].Size = new Size(52, 16);
                bt_DO32_Invert[i].TabIndex = 1 + 2 * i;
                bt_DO32_Invert[i].Text = "Invert";
                bt_DO32_Invert[i].UseVisualStyleBackColor = true;
                bt_DO32_Invert[i].Enabled = false;

                // The left half of the card holds channels 0 to 15. The next loop's controls also
                // go here.
                splitContainer3.Panel1.Controls.Add(bt_DO32[i]);
                splitContainer3.Panel1.Controls.Add(pb_DO32[i]);
                splitContainer3.Panel1.Controls.Add(cb_DO32_FSV[i]);
                splitContainer3.Panel1.Controls.Add(bt_DO32_Invert[i]);
            }
            // Channels 8 to 15 form the second column of Panel1, at x = 140, 188 and 220.
            for (int i = 8; i < 16; i++)
            {
                bt_DO32[i] = new Button();
                bt_DO32[i].BackColor = SystemColors.Control;
                bt_DO32[i].FlatStyle = FlatStyle.System;
                bt_DO32[i].Location = new Point(40 + 100, 5 + 34 * (i - 8));
                bt_DO32[i].Size = new Size(40, 25);
                bt_DO32[i].TabIndex = 16 + 2 * (i - 8);
                bt_DO32[i].Text = "DO " + Convert.ToString(i);
                bt_DO32[i].UseVisualStyleBackColor = false;
                bt_DO32[i].Click += new EventHandler(bt_DO_Click);

                pb_DO32[i] = new PictureBox();
                pb_DO32[i].Image = Properties.Resources.white;
                pb_DO32[i].Location = new Point(148 + 40, 5 + 34 * (i - 8));
                pb_DO32[i].Size = new Size(24, 24);
                pb_DO32[i].SizeMode = PictureBoxSizeMode.CenterImage;
                pb_DO32[i].TabIndex = 16 + 2 * (i - 8);
                pb_DO32[i].Text = "DO " + Convert.ToString(i);
                pb_DO32[i].TabStop = false;
                pb_DO32[i].Click += new EventHandler(bt_DO_Click);

                cb_DO32_FSV[i] = new CheckBox();
                cb_DO32_FSV[i].AutoSize = true;
                cb_DO32_FSV[i].Location = new Point(148 + 40 + 32, 1 + 34 * (i - 8));
                cb_DO32_FSV[i].Name = "checkBox48";
                cb_DO32_FSV[i].Size = new Size(44, 16);
                cb_DO32_FSV[i].TabIndex = 17 + 2 * (i - 8);
                cb_DO32_FSV[i].Text = "FSV";
                cb_DO32_FSV[i].UseVisualStyleBackColor = true;

                bt_DO32_Invert[i] = new CheckBox();
                bt_DO32_Invert[i].AutoSize = true;
                bt_DO32_Invert[i].Location = new Point(148 + 40 + 32, 18 + 34 * (i - 8));
                bt_DO32_Invert[i].Size = new Size(52, 16);
                bt_DO32_Invert[i].TabIndex = 17 + 2 * (i - 8);
                bt_DO32_Invert[i].Text = "Invert";
                bt_DO32_Invert[i].UseVisualStyleBackColor = true;
                bt_DO32_Invert[i].Enabled = false;

                // These controls join Panel1, not Panel2, so the first panel holds channels 0 to
                // 15.
                splitContainer3.Panel1.Controls.Add(bt_DO32[i]);
                splitContainer3.Panel1.Controls.Add(pb_DO32[i]);
                splitContainer3.Panel1.Controls.Add(cb_DO32_FSV[i]);
                splitContainer3.Panel1.Controls.Add(bt_DO32_Invert[i]);
            }
            // Channels 16 to 23 reuse the first block's x positions in Panel2, with rows counted
            // from i - 16.
            for (int i = 16; i < 24; i++)
            {
                bt_DO32[i] = new Button();
                bt_DO32[i].BackColor = SystemColors.Control;
                bt_DO32[i].FlatStyle = FlatStyle.System;
                bt_DO32[i].Location = new Point(5, 5 + 34 * (i - 16));
                bt_DO32[i].Size = new Size(40, 25);
                bt_DO32[i].TabIndex = 32 + 2 * (i - 16);
                bt_DO32[i].Text = "DO " + Convert.ToString(i);
                bt_DO32[i].UseVisualStyleBackColor = false;
                bt_DO32[i].Click += new EventHandler(bt_DO_Click);

                pb_DO32[i] = new PictureBox();
                pb_DO32[i].Image = Properties.Resources.white;
                pb_DO32[i].Location = new Point(53, 5 + 34 * (i - 16));
                pb_DO32[i].Size = new Size(24, 24);
                pb_DO32[i].SizeMode = PictureBoxSizeMode.CenterImage;
                pb_DO32[i].TabIndex = 32 + 2 * (i - 16);
                pb_DO32[i].Text = "DO " + Convert.ToString(i);
                pb_DO32[i].TabStop = false;
                pb_DO32[i].Click += new EventHandler(bt_DO_Click);

                cb_DO32_FSV[i] = new CheckBox();
                cb_DO32_FSV[i].AutoSize = true;
                cb_DO32_FSV[i].Location = new Point(53 + 32, 1 + 34 * (i - 16));
                cb_DO32_FSV[i].Name = "checkBox48";
                cb_DO32_FSV[i].Size = new Size(44, 16);
                cb_DO32_FSV[i].TabIndex = 33 + 2 * (i - 16);
                cb_DO32_FSV[i].Text = "FSV";
                cb_DO32_FSV[i].UseVisualStyleBackColor = true;

                bt_DO32_Invert[i] = new CheckBox();
                bt_DO32_Invert[i].AutoSize = true;
                bt_DO32_Invert[i].Location = new Point(53 + 32, 18 + 34 * (i - 16));
                bt_DO32_Invert[i].Size = new Size(52, 16);
                bt_DO32_Invert[i].TabIndex = 33 + 2 * (i - 16);
                bt_DO32_Invert[i].Text = "Invert";
                bt_DO32_Invert[i].UseVisualStyleBackColor = true;
                bt_DO32_Invert[i].Enabled = false;

                // Channel 16 lands in the right panel at the position channel 0 holds in the left
                // panel.
                splitContainer3.Panel2.Controls.Add(bt_DO32[i]);
                splitContainer3.Panel2.Controls.Add(pb_DO32[i]);
                splitContainer3.Panel2.Controls.Add(cb_DO32_FSV[i]);
                splitContainer3.Panel2.Controls.Add(bt_DO32_Invert[i]);
            }
            // Channels 24 to 31 fill the second column of Panel2, with rows counted from i - 24.
            for (int i = 24; i < 32; i++)
            {
                bt_DO32[i] = new Button();
                bt_DO32[i].BackColor = SystemColors.Control;
                bt_DO32[i].FlatStyle = FlatStyle.System;
                bt_DO32[i].Location = new Point(40 + 100, 5 + 34 * (i - 24));
                bt_DO32[i].Size = new Size(40, 25);
                // On this card, tab indices continue from 48 for the last block, so channel 24's
                // button gets 48 and its check boxes get 49.
                bt_DO32[i].TabIndex = 48 + 2 * (i - 24);
                bt_DO32[i].Text = "DO " + Convert.ToString(i);
                bt_DO32[i].UseVisualStyleBackColor = false;
                bt_DO32[i].Click += new EventHandler(bt_DO_Click);

                pb_DO32[i] = new PictureBox();
                pb_DO32[i].Image = Properties.Resources.white;
                pb_DO32[i].Location = new Point(148 + 40, 5 + 34 * (i - 24));
                pb_DO32[i].Size = new Size(24, 24);
                pb_DO32[i].SizeMode = PictureBoxSizeMode.CenterImage;
                pb_DO32[i].TabIndex = 48 + 2 * (i - 24);
                pb_DO32[i].Text = "DO " + Convert.ToString(i);
                pb_DO32[i].TabStop = false;
                pb_DO32[i].Click += new EventHandler(bt_DO_Click);

                cb_DO32_FSV[i] = new CheckBox();
                cb_DO32_FSV[i].AutoSize = true;
                cb_DO32_FSV[i].Location = new Point(148 + 40 + 32, 1 + 34 * (i - 24));
                cb_DO32_FSV[i].Name = "checkBox48";
                cb_DO32_FSV[i].Size = new Size(44, 16);
                cb_DO32_FSV[i].TabIndex = 49 + 2 * (i - 24);
                cb_DO32_FSV[i].Text = "FSV";
                cb_DO32_FSV[i].UseVisualStyleBackColor = true;

                bt_DO32_Invert[i] = new CheckBox();
                bt_DO32_Invert[i].AutoSize = true;
                bt_DO32_Invert[i].Location = new Point(148 + 40 + 32, 18 + 34 * (i - 24));
                bt_DO32_Invert[i].Size = new Size(52, 16);
                bt_DO32_Invert[i].TabIndex = 49 + 2 * (i - 24);
                bt_DO32_Invert[i].Text = "Invert";
                bt_DO32_Invert[i].UseVisualStyleBackColor = true;
                bt_DO32_Invert[i].Enabled = false;

                splitContainer3.Panel2.Controls.Add(bt_DO32[i]);
                splitContainer3.Panel2.Controls.Add(pb_DO32[i]);
                splitContainer3.Panel2.Controls.Add(cb_DO32_FSV[i]);
                splitContainer3.Panel2.Controls.Add(bt_DO32_Invert[i]);
            }
            #endregion
            #region AI8`SI
            // The analog input page pairs a channel check box with a read-only value box for each
            // of the eight channels, all placed directly on tp_AI_Mask.
            cb_AI_Mask = new CheckBox[8];
            tb_AI_Value = new TextBox[8];
            // Channels 0 to 3 fill a left column and channels 4 to 7 fill a right column, with
            // rows 28 px apart.
            for (int i = 0; i < 8; i++)
            {
                cb_AI_Mask[i] = new CheckBox();
                cb_AI_Mask[i].AutoSize = true;
                // For i = 5 the branch gives row 5 - 4 = 1, so the box sits at (232, 45). Channel
                // 1 sits at (13, 45) in the left column, on the same row.
                if (i < 4) cb_AI_Mask[i].Location = new Point(13, 17 + 28 * i);
                else cb_AI_Mask[i].Location = new Point(7 + 225, 17 + 28 * (i - 4));
                cb_AI_Mask[i].Size = new Size(48, 16);
                // The check box gets 7 + 2 * i and the value box gets 8 + 2 * i, so tabbing
                // alternates between each channel's box and its value. Channel 0 uses 7 and 8, and
                // channel 1 uses 9 and 10.
                cb_AI_Mask[i].TabIndex = 7 + i * 2;
                cb_AI_Mask[i].Text = "Ch-" + i;
                cb_AI_Mask[i].UseVisualStyleBackColor = true;

                tp_AI_Mask.Controls.Add(cb_AI_Mask[i]);

                tb_AI_Value[i] = new TextBox();
                tb_AI_Value[i].Size = new Size(118, 22);
                // The value box is 4 px higher than its check box, at 13 versus 17, which lines
                // the 22 px text box up with the 16 px check box. The right column's value boxes
                // are at x = 295.
                if (i < 4) tb_AI_Value[i].Location = new Point(76, 13 + 28 * i);
                else tb_AI_Value[i].Location = new Point(15 + 280, 13 + 28 * (i - 4));
                // The text boxes are read-only, so the user cannot type in them. Their text has to
                // be set from code.
                tb_AI_Value[i].ReadOnly = true;
                tb_AI_Value[i].TabIndex = 8 + i * 2;

                tp_AI_Mask.Controls.Add(tb_AI_Value[i]);
            }
            #endregion
            #region EtherCAT_Master8
            // The E5082 page splits its channels across two group boxes, one per channel. Four
            // output pictures become two per group, and eight input pictures become four per
            // group, each input with its own Invert box.
            pb_E5082_DO = new PictureBox[4];
            pb_E5082_DI = new PictureBox[8];
            cb_E5082_Invert = new CheckBox[8];
            // The Text of each designer-placed status, latch and compare picture is set to
            // "white", the same word as the resource image the run-time indicators start with.
            pb_E5082_ch1_Status.Text = "white";
            pb_E5082_ch2_Status.Text = "white";
            pb_E5082_ch1_Latch.Text = "white";
            pb_E5082_ch2_Latch.Text = "white";
            pb_E5082_ch1_LatchFlag.Text = "white";
            pb_E5082_ch2_LatchFlag.Text = "white";
            pb_E5082_ch1_Compare.Text = "white";
            pb_E5082_ch2_Compare.Text = "white";
            pb_E5082_ch1_CompareFlag.Text = "white";
            pb_E5082_ch2_CompareFlag.Text = "white";
            // Indices 0 and 1 go to the channel 1 group and indices 2 and 3 go to the channel 2
            // group.
            for (int i = 0; i < 4; i++)
            {
                pb_E5082_DO[i] = new PictureBox();
                pb_E5082_DO[i].Image = Properties.Resources.white;
                // Both branches use the same formula on the index within its group. Each group
                // therefore gets pictures at x = 35 and 75 on the row y = 17.
                if (i < 2) pb_E5082_DO[i].Location = new Point(35 + 40 * i, 17);
                else pb_E5082_DO[i].Location = new Point(35 + 40 * (i - 2), 17);
                pb_E5082_DO[i].Size = new Size(26, 25);
                pb_E5082_DO[i].SizeMode = PictureBoxSizeMode.CenterImage;
                pb_E5082_DO[i].TabIndex = 11 + i;
                pb_E5082_DO[i].Text = "DO " + Convert.ToString(i);
                pb_E5082_DO[i].TabStop = false;
                // Output pictures on this page use bt_E5082_DO_Click instead of the shared
                // bt_DO_Click, and their "DO n" text gives the handler a label on the sender.
                pb_E5082_DO[i].Click += new EventHandler(bt_E5082_DO_Click);
                if (i < 2) gb_E5082_ch1_DIO.Controls.Add(pb_E5082_DO[i]);
                else gb_E5082_ch2_DIO.Controls.Add(pb_E5082_DO[i]);
            }
            // Inputs form a 2 by 2 grid in each group. Indices 0 and 1 are the top row and indices
            // 2 and 3 the bottom row of channel 1. Indices 4 to 7 repeat this layout in channel 2.
            for (int i = 0; i < 8; i++)
            {
                pb_E5082_DI[i] = new PictureBox();
                pb_E5082_DI[i].Image = Properties.Resources.white;
                // The columns are x = 35 and x = 125, 90 px apart, and the rows are y = 47 and y =
                // 75. For i = 6 the branch picks 6 - 6 = 0, which gives (35, 75) in the channel 2
                // group.
                if (i < 2) pb_E5082_DI[i].Location = new Point(35 + 90 * i, 47);
                else if (i >= 2 && i < 4) pb_E5082_DI[i].Location = new Point(35 + 90 * (i - 2), 75);
                else if (i >= 4 && i < 6) pb_E5082_DI[i].Location = new Point(35 + 90 * (i - 4), 47);
                else pb_E5082_DI[i].Location = new Point(35 + 90 * (i - 6), 75);
                pb_E5082_DI[i].Size = new Size(26, 25);
                pb_E5082_DI[i].SizeMode = PictureBoxSizeMode.CenterImage;
                pb_E5082_DI[i].TabIndex = 16 + i;
                pb_E5082_DI[i].TabStop = false;
                cb_E5082_Invert[i] = new CheckBox();
                cb_E5082_Invert[i].AutoSize = true;
                // Each Invert box sits 28 px right of its picture and 6 px lower, at y = 53 or 81,
                // so it shares its picture's grid cell.
                if (i < 2) cb_E5082_Invert[i].Location = new Point(63 + 90 * i, 53);
                else if (i >= 2 && i < 4) cb_E5082_Invert[i].Location = new Point(63 + 90 * (i - 2), 81);
                else if (i >= 4 && i < 6) cb_E5082_Invert[i].Location = new Point(63 + 90 * (i - 4), 53);
                else cb_E5082_Invert[i].Location = new Point(63 + 90 * (i - 6), 81);
                cb_E5082_Invert[i].Name = "checkBox48";
                cb_E5082_Invert[i].Size = new Size(44, 16);
                // Both branches give 4 + (i mod 4), so the Invert boxes in the two groups reuse
                // tab indices 4 to 7. The indices only need to be ordered within a group, since
                // tab order is kept per parent container.
                if (i < 4) cb_E5082_Invert[i].TabIndex = 4 + i;
                else cb_E5082_Invert[i].TabIndex = 4 + (i - 4);
                cb_E5082_Invert[i].Text = "Invert";
                cb_E5082_Invert[i].UseVisualStyleBackColor = true;
                // Unlike the card Invert boxes, these are explicitly enabled, so inversion can be
                // toggled on both E5082 channels.
                cb_E5082_Invert[i].Enabled = true;

                // Picture and Invert box go into the same group as a pair, so indices 0 to 3
                // always belong to channel 1 and indices 4 to 7 to channel 2.
                if (i < 4)
                {
                    gb_E5082_ch1_DIO.Controls.Add(pb_E5082_DI[i]);
                    gb_E5082_ch1_DIO.Controls.Add(cb_E5082_Invert[i]);
                }
                else
                {
                    gb_E5082_ch2_DIO.Controls.Add(pb_E5082_DI[i]);
                    gb_E5082_ch2_DIO.Controls.Add(cb_E5082_Invert[i]);
                }
            }
            #endregion
        }
        #endregion // TabSlave Form
    }
}
