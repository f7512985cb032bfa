using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EtherCATClassLibrary
{
	partial class ECATformSetSDOValue
	{
		private IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.tb_dec = new System.Windows.Forms.TextBox();
			this.tb_hex = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tb_float = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tb_binary = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rb_unknown = new System.Windows.Forms.RadioButton();
			this.rb_64 = new System.Windows.Forms.RadioButton();
			this.rb_32 = new System.Windows.Forms.RadioButton();
			this.rb_16 = new System.Windows.Forms.RadioButton();
			this.rb_8 = new System.Windows.Forms.RadioButton();
			this.rb_1 = new System.Windows.Forms.RadioButton();
			this.bt_OK = new System.Windows.Forms.Button();
			this.bt_Cancel = new System.Windows.Forms.Button();
			this.tb_ByteSize = new System.Windows.Forms.TextBox();
			this.lb_entryType = new System.Windows.Forms.Label();
			this.tb_string = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.bt_true = new System.Windows.Forms.Button();
			this.bt_false = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(26, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "Dec:";
			// 
			// tb_dec
			// 
			this.tb_dec.Location = new System.Drawing.Point(78, 10);
			this.tb_dec.Name = "tb_dec";
			this.tb_dec.Size = new System.Drawing.Size(125, 22);
			this.tb_dec.TabIndex = 1;
			this.tb_dec.Text = "0";
			this.tb_dec.TextChanged += new System.EventHandler(this.tb_dec_TextChanged);
			this.tb_dec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_dec_KeyPress);
			// 
			// tb_hex
			// 
			this.tb_hex.Location = new System.Drawing.Point(78, 40);
			this.tb_hex.Name = "tb_hex";
			this.tb_hex.Size = new System.Drawing.Size(125, 22);
			this.tb_hex.TabIndex = 3;
			this.tb_hex.Text = "0x00";
			this.tb_hex.TextChanged += new System.EventHandler(this.tb_hex_TextChanged);
			this.tb_hex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_hex_KeyPress);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(27, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "Hex:";
			// 
			// tb_float
			// 
			this.tb_float.Enabled = false;
			this.tb_float.Location = new System.Drawing.Point(78, 70);
			this.tb_float.Name = "tb_float";
			this.tb_float.Size = new System.Drawing.Size(125, 22);
			this.tb_float.TabIndex = 5;
			this.tb_float.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_float_KeyPress);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(13, 73);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(31, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "Float:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(13, 133);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(31, 12);
			this.label4.TabIndex = 6;
			this.label4.Text = "Bool:";
			// 
			// tb_binary
			// 
			this.tb_binary.Location = new System.Drawing.Point(78, 160);
			this.tb_binary.Name = "tb_binary";
			this.tb_binary.ReadOnly = true;
			this.tb_binary.Size = new System.Drawing.Size(231, 22);
			this.tb_binary.TabIndex = 8;
			this.tb_binary.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_hex_KeyPress);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(13, 163);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(40, 12);
			this.label5.TabIndex = 7;
			this.label5.Text = "Binary:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(13, 193);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(44, 12);
			this.label6.TabIndex = 9;
			this.label6.Text = "Bit Size:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rb_unknown);
			this.groupBox1.Controls.Add(this.rb_64);
			this.groupBox1.Controls.Add(this.rb_32);
			this.groupBox1.Controls.Add(this.rb_16);
			this.groupBox1.Controls.Add(this.rb_8);
			this.groupBox1.Controls.Add(this.rb_1);
			this.groupBox1.Enabled = false;
			this.groupBox1.Location = new System.Drawing.Point(78, 179);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(231, 34);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			// 
			// rb_unknown
			// 
			this.rb_unknown.AutoSize = true;
			this.rb_unknown.Location = new System.Drawing.Point(199, 12);
			this.rb_unknown.Name = "rb_unknown";
			this.rb_unknown.Size = new System.Drawing.Size(28, 16);
			this.rb_unknown.TabIndex = 5;
			this.rb_unknown.Text = "?";
			this.rb_unknown.UseVisualStyleBackColor = true;
			// 
			// rb_64
			// 
			this.rb_64.AutoSize = true;
			this.rb_64.Location = new System.Drawing.Point(158, 12);
			this.rb_64.Name = "rb_64";
			this.rb_64.Size = new System.Drawing.Size(35, 16);
			this.rb_64.TabIndex = 4;
			this.rb_64.Text = "64";
			this.rb_64.UseVisualStyleBackColor = true;
			// 
			// rb_32
			// 
			this.rb_32.AutoSize = true;
			this.rb_32.Location = new System.Drawing.Point(117, 12);
			this.rb_32.Name = "rb_32";
			this.rb_32.Size = new System.Drawing.Size(35, 16);
			this.rb_32.TabIndex = 3;
			this.rb_32.Text = "32";
			this.rb_32.UseVisualStyleBackColor = true;
			// 
			// rb_16
			// 
			this.rb_16.AutoSize = true;
			this.rb_16.Location = new System.Drawing.Point(76, 12);
			this.rb_16.Name = "rb_16";
			this.rb_16.Size = new System.Drawing.Size(35, 16);
			this.rb_16.TabIndex = 2;
			this.rb_16.Text = "16";
			this.rb_16.UseVisualStyleBackColor = true;
			// 
			// rb_8
			// 
			this.rb_8.AutoSize = true;
			this.rb_8.Location = new System.Drawing.Point(41, 12);
			this.rb_8.Name = "rb_8";
			this.rb_8.Size = new System.Drawing.Size(29, 16);
			this.rb_8.TabIndex = 1;
			this.rb_8.Text = "8";
			this.rb_8.UseVisualStyleBackColor = true;
			// 
			// rb_1
			// 
			this.rb_1.AutoSize = true;
			this.rb_1.Checked = true;
			this.rb_1.Location = new System.Drawing.Point(6, 12);
			this.rb_1.Name = "rb_1";
			this.rb_1.Size = new System.Drawing.Size(29, 16);
			this.rb_1.TabIndex = 0;
			this.rb_1.TabStop = true;
			this.rb_1.Text = "1";
			this.rb_1.UseVisualStyleBackColor = true;
			// 
			// bt_OK
			// 
			this.bt_OK.Location = new System.Drawing.Point(277, 12);
			this.bt_OK.Name = "bt_OK";
			this.bt_OK.Size = new System.Drawing.Size(75, 23);
			this.bt_OK.TabIndex = 11;
			this.bt_OK.Text = "OK";
			this.bt_OK.UseVisualStyleBackColor = true;
			this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
			// 
			// bt_Cancel
			// 
			this.bt_Cancel.Location = new System.Drawing.Point(277, 41);
			this.bt_Cancel.Name = "bt_Cancel";
			this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
			this.bt_Cancel.TabIndex = 12;
			this.bt_Cancel.Text = "Cancel";
			this.bt_Cancel.UseVisualStyleBackColor = true;
			this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
			// 
			// tb_ByteSize
			// 
			this.tb_ByteSize.Location = new System.Drawing.Point(316, 160);
			this.tb_ByteSize.Name = "tb_ByteSize";
			this.tb_ByteSize.ReadOnly = true;
			this.tb_ByteSize.Size = new System.Drawing.Size(32, 22);
			this.tb_ByteSize.TabIndex = 13;
			// 
			// lb_entryType
			// 
			this.lb_entryType.AutoSize = true;
			this.lb_entryType.Location = new System.Drawing.Point(276, 133);
			this.lb_entryType.Name = "lb_entryType";
			this.lb_entryType.Size = new System.Drawing.Size(33, 12);
			this.lb_entryType.TabIndex = 14;
			this.lb_entryType.Text = "label7";
			this.lb_entryType.Visible = false;
			this.lb_entryType.TextChanged += new System.EventHandler(this.lb_entryType_TextChanged);
			// 
			// tb_string
			// 
			this.tb_string.Enabled = false;
			this.tb_string.Location = new System.Drawing.Point(78, 100);
			this.tb_string.Name = "tb_string";
			this.tb_string.Size = new System.Drawing.Size(125, 22);
			this.tb_string.TabIndex = 16;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(13, 103);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(36, 12);
			this.label7.TabIndex = 15;
			this.label7.Text = "String:";
			// 
			// bt_true
			// 
			this.bt_true.Location = new System.Drawing.Point(78, 128);
			this.bt_true.Name = "bt_true";
			this.bt_true.Size = new System.Drawing.Size(48, 23);
			this.bt_true.TabIndex = 17;
			this.bt_true.Text = "1";
			this.bt_true.UseVisualStyleBackColor = true;
			this.bt_true.Click += new System.EventHandler(this.bt_true_Click);
			// 
			// bt_false
			// 
			this.bt_false.Location = new System.Drawing.Point(132, 128);
			this.bt_false.Name = "bt_false";
			this.bt_false.Size = new System.Drawing.Size(48, 23);
			this.bt_false.TabIndex = 18;
			this.bt_false.Text = "0";
			this.bt_false.UseVisualStyleBackColor = true;
			this.bt_false.Click += new System.EventHandler(this.bt_false_Click);
			// 
			// ECATformSetSDOValue
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(360, 233);
			this.Controls.Add(this.bt_false);
			this.Controls.Add(this.bt_true);
			this.Controls.Add(this.tb_string);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lb_entryType);
			this.Controls.Add(this.tb_ByteSize);
			this.Controls.Add(this.bt_Cancel);
			this.Controls.Add(this.bt_OK);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.tb_binary);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.tb_float);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.tb_hex);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tb_dec);
			this.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ECATformSetSDOValue";
			this.Text = "Set SDO Value";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Label label1;
		private TextBox tb_dec;
		private TextBox tb_hex;
		private Label label2;
		private TextBox tb_float;
		private Label label3;
		private Label label4;
		private TextBox tb_binary;
		private Label label5;
		private Label label6;
		private GroupBox groupBox1;
		private RadioButton rb_unknown;
		private RadioButton rb_64;
		private RadioButton rb_32;
		private RadioButton rb_16;
		private RadioButton rb_8;
		private RadioButton rb_1;
		private Button bt_OK;
		private Button bt_Cancel;
		TextBox tb_ByteSize;
		internal Label lb_entryType;
		private TextBox tb_string;
		private Label label7;
		private Button bt_true;
		private Button bt_false;
	}
}
