namespace stayfocused2
{
    partial class FormReminder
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
            this.cbRepeat = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCANCEL = new System.Windows.Forms.Button();
            this.lblRepeat = new System.Windows.Forms.Label();
            this.cbMinute = new System.Windows.Forms.ComboBox();
            this.cbHour = new System.Windows.Forms.ComboBox();
            this.cbAMPM = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblReminder = new System.Windows.Forms.Label();
            this.rbOFF = new System.Windows.Forms.RadioButton();
            this.rbON = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // cbRepeat
            // 
            this.cbRepeat.FormattingEnabled = true;
            this.cbRepeat.Location = new System.Drawing.Point(12, 147);
            this.cbRepeat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbRepeat.Name = "cbRepeat";
            this.cbRepeat.Size = new System.Drawing.Size(182, 23);
            this.cbRepeat.TabIndex = 1;
            this.cbRepeat.SelectedIndexChanged += new System.EventHandler(this.cbRepeat_SelectedIndexChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(38, 194);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 31);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCANCEL
            // 
            this.btnCANCEL.Location = new System.Drawing.Point(120, 194);
            this.btnCANCEL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCANCEL.Name = "btnCANCEL";
            this.btnCANCEL.Size = new System.Drawing.Size(76, 31);
            this.btnCANCEL.TabIndex = 5;
            this.btnCANCEL.Text = "CANCEL";
            this.btnCANCEL.UseVisualStyleBackColor = true;
            this.btnCANCEL.Click += new System.EventHandler(this.btnCANCEL_Click);
            // 
            // lblRepeat
            // 
            this.lblRepeat.AutoSize = true;
            this.lblRepeat.Location = new System.Drawing.Point(12, 126);
            this.lblRepeat.Name = "lblRepeat";
            this.lblRepeat.Size = new System.Drawing.Size(47, 15);
            this.lblRepeat.TabIndex = 7;
            this.lblRepeat.Text = "Repeat";
            // 
            // cbMinute
            // 
            this.cbMinute.FormattingEnabled = true;
            this.cbMinute.Location = new System.Drawing.Point(136, 78);
            this.cbMinute.Name = "cbMinute";
            this.cbMinute.Size = new System.Drawing.Size(60, 23);
            this.cbMinute.TabIndex = 10;
            // 
            // cbHour
            // 
            this.cbHour.FormattingEnabled = true;
            this.cbHour.Location = new System.Drawing.Point(63, 78);
            this.cbHour.Name = "cbHour";
            this.cbHour.Size = new System.Drawing.Size(51, 23);
            this.cbHour.TabIndex = 11;
            // 
            // cbAMPM
            // 
            this.cbAMPM.FormattingEnabled = true;
            this.cbAMPM.Location = new System.Drawing.Point(12, 78);
            this.cbAMPM.Name = "cbAMPM";
            this.cbAMPM.Size = new System.Drawing.Size(43, 23);
            this.cbAMPM.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(120, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 15);
            this.label1.TabIndex = 13;
            this.label1.Text = ":";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(11, 56);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(35, 15);
            this.lblTime.TabIndex = 6;
            this.lblTime.Text = "Time";
            // 
            // lblReminder
            // 
            this.lblReminder.AutoSize = true;
            this.lblReminder.Location = new System.Drawing.Point(9, 9);
            this.lblReminder.Name = "lblReminder";
            this.lblReminder.Size = new System.Drawing.Size(62, 15);
            this.lblReminder.TabIndex = 16;
            this.lblReminder.Text = "Reminder";
            // 
            // rbOFF
            // 
            this.rbOFF.AutoSize = true;
            this.rbOFF.Checked = true;
            this.rbOFF.Location = new System.Drawing.Point(73, 28);
            this.rbOFF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbOFF.Name = "rbOFF";
            this.rbOFF.Size = new System.Drawing.Size(48, 19);
            this.rbOFF.TabIndex = 15;
            this.rbOFF.TabStop = true;
            this.rbOFF.Text = "OFF";
            this.rbOFF.UseVisualStyleBackColor = true;
            this.rbOFF.CheckedChanged += new System.EventHandler(this.rbOFF_CheckedChanged);
            // 
            // rbON
            // 
            this.rbON.AutoSize = true;
            this.rbON.Location = new System.Drawing.Point(12, 28);
            this.rbON.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbON.Name = "rbON";
            this.rbON.Size = new System.Drawing.Size(43, 19);
            this.rbON.TabIndex = 14;
            this.rbON.Text = "ON";
            this.rbON.UseVisualStyleBackColor = true;
            this.rbON.CheckedChanged += new System.EventHandler(this.rbON_CheckedChanged);
            // 
            // FormReminder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(212, 248);
            this.Controls.Add(this.lblReminder);
            this.Controls.Add(this.rbOFF);
            this.Controls.Add(this.rbON);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbAMPM);
            this.Controls.Add(this.cbHour);
            this.Controls.Add(this.cbMinute);
            this.Controls.Add(this.lblRepeat);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.btnCANCEL);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbRepeat);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReminder";
            this.ShowIcon = false;
            this.Text = "Set Reminder";
            this.Load += new System.EventHandler(this.FormReminder_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbRepeat;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCANCEL;
        private System.Windows.Forms.Label lblRepeat;
        private System.Windows.Forms.ComboBox cbMinute;
        private System.Windows.Forms.ComboBox cbHour;
        private System.Windows.Forms.ComboBox cbAMPM;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblReminder;
        private System.Windows.Forms.RadioButton rbOFF;
        private System.Windows.Forms.RadioButton rbON;
    }
}
