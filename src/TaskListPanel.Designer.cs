namespace stayfocused2
{
    partial class TaskListPanel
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskListPanel));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRedo = new System.Windows.Forms.PictureBox();
            this.btnDone = new System.Windows.Forms.PictureBox();
            this.btnFocus = new System.Windows.Forms.PictureBox();
            this.lblDone = new System.Windows.Forms.Label();
            this.lblEstimateTime = new System.Windows.Forms.Label();
            this.lblTaskId = new System.Windows.Forms.Label();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.picDeleteButton = new System.Windows.Forms.PictureBox();
            this.picEditButton = new System.Windows.Forms.PictureBox();
            this.picDot = new System.Windows.Forms.PictureBox();
            this.lblTaskName = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRedo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFocus)).BeginInit();
            this.pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDeleteButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDot)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnRedo);
            this.panel1.Controls.Add(this.btnDone);
            this.panel1.Controls.Add(this.btnFocus);
            this.panel1.Controls.Add(this.lblDone);
            this.panel1.Controls.Add(this.lblEstimateTime);
            this.panel1.Controls.Add(this.lblTaskId);
            this.panel1.Controls.Add(this.pnlButton);
            this.panel1.Controls.Add(this.picDot);
            this.panel1.Controls.Add(this.lblTaskName);
            this.panel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel1.Name = "panel1";
            // 
            // btnRedo
            // 
            resources.ApplyResources(this.btnRedo, "btnRedo");
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.TabStop = false;
            // 
            // btnDone
            // 
            this.btnDone.Image = global::stayfocused2.Properties.Resources.ustop;
            resources.ApplyResources(this.btnDone, "btnDone");
            this.btnDone.Name = "btnDone";
            this.btnDone.TabStop = false;
            // 
            // btnFocus
            // 
            this.btnFocus.Image = global::stayfocused2.Properties.Resources.ustart;
            resources.ApplyResources(this.btnFocus, "btnFocus");
            this.btnFocus.Name = "btnFocus";
            this.btnFocus.TabStop = false;
            // 
            // lblDone
            // 
            resources.ApplyResources(this.lblDone, "lblDone");
            this.lblDone.Name = "lblDone";
            // 
            // lblEstimateTime
            // 
            this.lblEstimateTime.AutoEllipsis = true;
            resources.ApplyResources(this.lblEstimateTime, "lblEstimateTime");
            this.lblEstimateTime.ForeColor = System.Drawing.Color.LightGray;
            this.lblEstimateTime.Name = "lblEstimateTime";
            // 
            // lblTaskId
            // 
            resources.ApplyResources(this.lblTaskId, "lblTaskId");
            this.lblTaskId.Name = "lblTaskId";
            // 
            // pnlButton
            // 
            resources.ApplyResources(this.pnlButton, "pnlButton");
            this.pnlButton.BackColor = System.Drawing.Color.Transparent;
            this.pnlButton.Controls.Add(this.picDeleteButton);
            this.pnlButton.Controls.Add(this.picEditButton);
            this.pnlButton.Name = "pnlButton";
            // 
            // picDeleteButton
            // 
            resources.ApplyResources(this.picDeleteButton, "picDeleteButton");
            this.picDeleteButton.Name = "picDeleteButton";
            this.picDeleteButton.TabStop = false;
            // 
            // picEditButton
            // 
            resources.ApplyResources(this.picEditButton, "picEditButton");
            this.picEditButton.Name = "picEditButton";
            this.picEditButton.TabStop = false;
            // 
            // picDot
            // 
            this.picDot.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.picDot, "picDot");
            this.picDot.Name = "picDot";
            this.picDot.TabStop = false;
            // 
            // lblTaskName
            // 
            this.lblTaskName.AutoEllipsis = true;
            resources.ApplyResources(this.lblTaskName, "lblTaskName");
            this.lblTaskName.Name = "lblTaskName";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "email");
            this.imageList1.Images.SetKeyName(1, "checked");
            this.imageList1.Images.SetKeyName(2, "code");
            this.imageList1.Images.SetKeyName(3, "study");
            this.imageList1.Images.SetKeyName(4, "game");
            this.imageList1.Images.SetKeyName(5, "rest");
            this.imageList1.Images.SetKeyName(6, "design");
            this.imageList1.Images.SetKeyName(7, "other");
            this.imageList1.Images.SetKeyName(8, "write");
            this.imageList1.Images.SetKeyName(9, "email32");
            this.imageList1.Images.SetKeyName(10, "other32");
            this.imageList1.Images.SetKeyName(11, "rest32");
            this.imageList1.Images.SetKeyName(12, "study32");
            this.imageList1.Images.SetKeyName(13, "code32");
            this.imageList1.Images.SetKeyName(14, "design32");
            this.imageList1.Images.SetKeyName(15, "email32");
            this.imageList1.Images.SetKeyName(16, "game32");
            this.imageList1.Images.SetKeyName(17, "write32");
            this.imageList1.Images.SetKeyName(18, "checked32");
            this.imageList1.Images.SetKeyName(19, "rest24");
            this.imageList1.Images.SetKeyName(20, "study24");
            this.imageList1.Images.SetKeyName(21, "write24");
            this.imageList1.Images.SetKeyName(22, "checked24");
            this.imageList1.Images.SetKeyName(23, "code24");
            this.imageList1.Images.SetKeyName(24, "design24");
            this.imageList1.Images.SetKeyName(25, "email24");
            this.imageList1.Images.SetKeyName(26, "game24");
            this.imageList1.Images.SetKeyName(27, "others24");
            // 
            // TaskListPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "TaskListPanel";
            this.Tag = "";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRedo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFocus)).EndInit();
            this.pnlButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDeleteButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDot)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTaskName;
        private System.Windows.Forms.PictureBox picDot;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.PictureBox picDeleteButton;
        private System.Windows.Forms.PictureBox picEditButton;
        private System.Windows.Forms.Label lblTaskId;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblEstimateTime;
        private System.Windows.Forms.Label lblDone;
        private System.Windows.Forms.PictureBox btnRedo;
        private System.Windows.Forms.PictureBox btnDone;
        private System.Windows.Forms.PictureBox btnFocus;
    }
}
