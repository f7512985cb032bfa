namespace Advantech.MotionComponent
{
    partial class AxisPosition
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnResetCounter = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtActPosition = new System.Windows.Forms.TextBox();
            this.txtCmdPosition = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnResetCounter);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtActPosition);
            this.groupBox1.Controls.Add(this.txtCmdPosition);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(277, 75);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Position";
            // 
            // btnResetCounter
            // 
            this.btnResetCounter.Location = new System.Drawing.Point(177, 46);
            this.btnResetCounter.Name = "btnResetCounter";
            this.btnResetCounter.Size = new System.Drawing.Size(94, 23);
            this.btnResetCounter.TabIndex = 4;
            this.btnResetCounter.Text = "Reset Counter";
            this.btnResetCounter.UseVisualStyleBackColor = true;
            this.btnResetCounter.Click += new System.EventHandler(this.btnResetCounter_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "FeedBack:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "Command:";
            // 
            // txtActPosition
            // 
            this.txtActPosition.Location = new System.Drawing.Point(71, 48);
            this.txtActPosition.Name = "txtActPosition";
            this.txtActPosition.ReadOnly = true;
            this.txtActPosition.Size = new System.Drawing.Size(100, 21);
            this.txtActPosition.TabIndex = 1;
            // 
            // txtCmdPosition
            // 
            this.txtCmdPosition.Location = new System.Drawing.Point(71, 20);
            this.txtCmdPosition.Name = "txtCmdPosition";
            this.txtCmdPosition.ReadOnly = true;
            this.txtCmdPosition.Size = new System.Drawing.Size(100, 21);
            this.txtCmdPosition.TabIndex = 0;
            // 
            // AxisPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "AxisPosition";
            this.Size = new System.Drawing.Size(277, 75);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtActPosition;
        private System.Windows.Forms.TextBox txtCmdPosition;
        private System.Windows.Forms.Button btnResetCounter;
        private System.Windows.Forms.Label label2;
    }
}
