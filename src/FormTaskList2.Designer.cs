namespace stayfocused2
{
    partial class FormTaskList2
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTaskList2));
            this.tsTopToolbar = new MyToolStrip();
            this.tsddbDate = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuTODAY = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTOMORROW = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUPCOMING = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSOMEDAY = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuYESTERDAY = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLatest7DAYS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuThisMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuStarred = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDone = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbOrderred = new System.Windows.Forms.ToolStripButton();
            this.tslDate = new System.Windows.Forms.ToolStripLabel();
            this.tsddbHelp = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuTutorials = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBottomToolbar = new MyToolStrip();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbViewReport = new System.Windows.Forms.ToolStripButton();
            this.tsbSetOption = new System.Windows.Forms.ToolStripButton();
            this.tstbSearch = new System.Windows.Forms.ToolStripTextBox();
            this.tsbUpgrade = new System.Windows.Forms.ToolStripButton();
            this.flpTaskContainer = new TaskPanelList();
            this.flpTagContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.tasksBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tsTopToolbar.SuspendLayout();
            this.tsBottomToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tasksBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tsTopToolbar
            // 
            this.tsTopToolbar.AutoSize = false;
            this.tsTopToolbar.BackColor = System.Drawing.Color.FromArgb(241, 246, 249);
            this.tsTopToolbar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsTopToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsTopToolbar.ImageScalingSize = new System.Drawing.Size(55, 55);
            this.tsTopToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbDate,
            this.toolStripSeparator1,
            this.tsbOrderred,
            this.tslDate,
            this.tsddbHelp});
            this.tsTopToolbar.Location = new System.Drawing.Point(0, 0);
            this.tsTopToolbar.Name = "tsTopToolbar";
            this.tsTopToolbar.Size = new System.Drawing.Size(591, 55);
            this.tsTopToolbar.TabIndex = 0;
            this.tsTopToolbar.Text = "toolStrip1";
            this.tsTopToolbar.Resize += new System.EventHandler(this.tsTopToolbar_Resize);
            // 
            // tsddbDate
            // 
            this.tsddbDate.AutoSize = false;
            this.tsddbDate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsddbDate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTODAY,
            this.toolStripSeparator2,
            this.mnuTOMORROW,
            this.mnuUPCOMING,
            this.mnuSOMEDAY,
            this.toolStripSeparator3,
            this.mnuYESTERDAY,
            this.mnuLatest7DAYS,
            this.mnuThisMonth,
            this.toolStripSeparator4,
            this.mnuStarred,
            this.mnuDone,
            this.mnuAll});
            this.tsddbDate.Image = stayfocused2.Properties.Resources.today_26;
            this.tsddbDate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsddbDate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbDate.Name = "tsddbDate";
            this.tsddbDate.Size = new System.Drawing.Size(48, 48);
            this.tsddbDate.Text = "toolStripDropDownButton1";
            // 
            // mnuTODAY
            // 
            this.mnuTODAY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuTODAY.Name = "mnuTODAY";
            this.mnuTODAY.Size = new System.Drawing.Size(151, 22);
            this.mnuTODAY.Text = "TODAY";
            this.mnuTODAY.Click += new System.EventHandler(this.mnuTODAY_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(148, 6);
            // 
            // mnuTOMORROW
            // 
            this.mnuTOMORROW.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuTOMORROW.Name = "mnuTOMORROW";
            this.mnuTOMORROW.Size = new System.Drawing.Size(151, 22);
            this.mnuTOMORROW.Text = "TOMORROW";
            this.mnuTOMORROW.Click += new System.EventHandler(this.mnuTOMORROW_Click);
            // 
            // mnuUPCOMING
            // 
            this.mnuUPCOMING.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuUPCOMING.Name = "mnuUPCOMING";
            this.mnuUPCOMING.Size = new System.Drawing.Size(151, 22);
            this.mnuUPCOMING.Text = "UPCOMING";
            this.mnuUPCOMING.Click += new System.EventHandler(this.mnuUPCOMING_Click);
            // 
            // mnuSOMEDAY
            // 
            this.mnuSOMEDAY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuSOMEDAY.Name = "mnuSOMEDAY";
            this.mnuSOMEDAY.Size = new System.Drawing.Size(151, 22);
            this.mnuSOMEDAY.Text = "SOMEDAY";
            this.mnuSOMEDAY.Click += new System.EventHandler(this.mnuSOMEDAY_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(148, 6);
            // 
            // mnuYESTERDAY
            // 
            this.mnuYESTERDAY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuYESTERDAY.Name = "mnuYESTERDAY";
            this.mnuYESTERDAY.Size = new System.Drawing.Size(151, 22);
            this.mnuYESTERDAY.Text = "YESTERDAY";
            this.mnuYESTERDAY.Click += new System.EventHandler(this.mnuYESTERDAY_Click);
            // 
            // mnuLatest7DAYS
            // 
            this.mnuLatest7DAYS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuLatest7DAYS.Name = "mnuLatest7DAYS";
            this.mnuLatest7DAYS.Size = new System.Drawing.Size(151, 22);
            this.mnuLatest7DAYS.Text = "Latest 7 DAYS";
            this.mnuLatest7DAYS.Click += new System.EventHandler(this.mnuLatest7DAYS_Click);
            // 
            // mnuThisMonth
            // 
            this.mnuThisMonth.Name = "mnuThisMonth";
            this.mnuThisMonth.Size = new System.Drawing.Size(151, 22);
            this.mnuThisMonth.Text = "ThisMonth";
            this.mnuThisMonth.Click += new System.EventHandler(this.mnuThisMonth_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(148, 6);
            // 
            // mnuStarred
            // 
            this.mnuStarred.Name = "mnuStarred";
            this.mnuStarred.Size = new System.Drawing.Size(151, 22);
            this.mnuStarred.Text = "Starred";
            this.mnuStarred.Click += new System.EventHandler(this.mnuStarred_Click);
            // 
            // mnuDone
            // 
            this.mnuDone.Name = "mnuDone";
            this.mnuDone.Size = new System.Drawing.Size(151, 22);
            this.mnuDone.Text = "Done";
            this.mnuDone.Click += new System.EventHandler(this.mnuDone_Click);
            // 
            // mnuAll
            // 
            this.mnuAll.Name = "mnuAll";
            this.mnuAll.Size = new System.Drawing.Size(151, 22);
            this.mnuAll.Text = "All";
            this.mnuAll.Click += new System.EventHandler(this.mnuAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 55);
            // 
            // tsbOrderred
            // 
            this.tsbOrderred.AutoSize = false;
            this.tsbOrderred.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOrderred.Image = stayfocused2.Properties.Resources.down_26;
            this.tsbOrderred.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbOrderred.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOrderred.Name = "tsbOrderred";
            this.tsbOrderred.Size = new System.Drawing.Size(48, 48);
            this.tsbOrderred.Text = "toolStripButton1";
            this.tsbOrderred.Click += new System.EventHandler(this.tsbOrderred_Click);
            // 
            // tslDate
            // 
            this.tslDate.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.tslDate.ForeColor = System.Drawing.Color.Black;
            this.tslDate.Margin = new System.Windows.Forms.Padding(0);
            this.tslDate.Name = "tslDate";
            this.tslDate.Size = new System.Drawing.Size(68, 55);
            this.tslDate.Text = "Today";
            // 
            // tsddbHelp
            // 
            this.tsddbHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsddbHelp.AutoSize = false;
            this.tsddbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsddbHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTutorials,
            this.mnuSupport});
            this.tsddbHelp.Image = stayfocused2.Properties.Resources.help_26;
            this.tsddbHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsddbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbHelp.Name = "tsddbHelp";
            this.tsddbHelp.Size = new System.Drawing.Size(48, 48);
            this.tsddbHelp.Text = "HELP";
            // 
            // mnuTutorials
            // 
            this.mnuTutorials.Name = "mnuTutorials";
            this.mnuTutorials.Size = new System.Drawing.Size(122, 22);
            this.mnuTutorials.Text = "Tutorials";
            this.mnuTutorials.Click += new System.EventHandler(this.mnuTutorials_Click);
            // 
            // mnuSupport
            // 
            this.mnuSupport.Name = "mnuSupport";
            this.mnuSupport.Size = new System.Drawing.Size(122, 22);
            this.mnuSupport.Text = "Support";
            this.mnuSupport.Click += new System.EventHandler(this.mnuSupport_Click);
            // 
            // tsBottomToolbar
            // 
            this.tsBottomToolbar.AutoSize = false;
            this.tsBottomToolbar.BackColor = System.Drawing.Color.FromArgb(241, 246, 249);
            this.tsBottomToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsBottomToolbar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsBottomToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsBottomToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAdd,
            this.tsbViewReport,
            this.tsbSetOption,
            this.tstbSearch,
            this.tsbUpgrade});
            this.tsBottomToolbar.Location = new System.Drawing.Point(0, 716);
            this.tsBottomToolbar.Name = "tsBottomToolbar";
            this.tsBottomToolbar.Size = new System.Drawing.Size(591, 50);
            this.tsBottomToolbar.TabIndex = 1;
            this.tsBottomToolbar.Text = "toolStrip1";
            // 
            // tsbAdd
            // 
            this.tsbAdd.AutoSize = false;
            this.tsbAdd.ForeColor = System.Drawing.Color.Black;
            this.tsbAdd.Image = stayfocused2.Properties.Resources.@add;
            this.tsbAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(48, 48);
            this.tsbAdd.Text = "Task";
            this.tsbAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // tsbViewReport
            // 
            this.tsbViewReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbViewReport.Image = stayfocused2.Properties.Resources.chart;
            this.tsbViewReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbViewReport.Name = "tsbViewReport";
            this.tsbViewReport.Size = new System.Drawing.Size(23, 47);
            this.tsbViewReport.Text = "tsbViewReport";
            this.tsbViewReport.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // tsbSetOption
            // 
            this.tsbSetOption.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSetOption.Image = stayfocused2.Properties.Resources.option;
            this.tsbSetOption.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetOption.Name = "tsbSetOption";
            this.tsbSetOption.Size = new System.Drawing.Size(23, 47);
            this.tsbSetOption.Text = "tsbSetOption";
            this.tsbSetOption.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // tstbSearch
            // 
            this.tstbSearch.AutoSize = false;
            this.tstbSearch.Name = "tstbSearch";
            this.tstbSearch.Size = new System.Drawing.Size(120, 23);
            // Mono sizes a hosted text box by its text; the minimum keeps it as wide as the item.
            this.tstbSearch.TextBox.MinimumSize = new System.Drawing.Size(120, 0);
            this.tstbSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tstbSearch_KeyUp);
            // 
            // tsbUpgrade
            // 
            this.tsbUpgrade.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbUpgrade.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUpgrade.Image = stayfocused2.Properties.Resources.upgrade_now;
            this.tsbUpgrade.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbUpgrade.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpgrade.Name = "tsbUpgrade";
            this.tsbUpgrade.Size = new System.Drawing.Size(124, 47);
            this.tsbUpgrade.Text = "Upgrade";
            this.tsbUpgrade.Click += new System.EventHandler(this.tsbUpgrade_Click);
            // 
            // flpTaskContainer
            // 
            this.flpTaskContainer.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.flpTaskContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTaskContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpTaskContainer.Location = new System.Drawing.Point(0, 55);
            this.flpTaskContainer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flpTaskContainer.Name = "flpTaskContainer";
            this.flpTaskContainer.Size = new System.Drawing.Size(591, 661);
            this.flpTaskContainer.TabIndex = 2;
            this.flpTaskContainer.Tag = "1";
            this.flpTaskContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.flpTaskContainer_Paint);
            // 
            // flpTagContainer
            // 
            this.flpTagContainer.AutoSize = true;
            this.flpTagContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTagContainer.Name = "flpTagContainer";
            this.flpTagContainer.TabIndex = 3;
            // 
            // tasksBindingSource
            // 
            this.tasksBindingSource.DataSource = typeof(Tasks);
            // 
            // FormTaskList2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 766);
            this.Controls.Add(this.flpTaskContainer);
            this.Controls.Add(this.flpTagContainer);
            this.Controls.Add(this.tsBottomToolbar);
            this.Controls.Add(this.tsTopToolbar);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(375, 530);
            this.Name = "FormTaskList2";
            this.Text = "FormTaskList2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTaskList2_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormTaskList2_FormClosed);
            this.Load += new System.EventHandler(this.FormTaskList2_Load);
            this.tsTopToolbar.ResumeLayout(false);
            this.tsTopToolbar.PerformLayout();
            this.tsBottomToolbar.ResumeLayout(false);
            this.tsBottomToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tasksBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripDropDownButton tsddbDate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbOrderred;
        private System.Windows.Forms.ToolStripLabel tslDate;
        private System.Windows.Forms.BindingSource tasksBindingSource;
        private TaskPanelList flpTaskContainer;
        private System.Windows.Forms.FlowLayoutPanel flpTagContainer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mnuStarred;
        private System.Windows.Forms.ToolStripMenuItem mnuDone;
        private System.Windows.Forms.ToolStripMenuItem mnuAll;
        private System.Windows.Forms.ToolStripButton tsbViewReport;
        private System.Windows.Forms.ToolStripButton tsbSetOption;
        private System.Windows.Forms.ToolStripTextBox tstbSearch;
        private System.Windows.Forms.ToolStripMenuItem mnuTODAY;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuTOMORROW;
        private System.Windows.Forms.ToolStripMenuItem mnuUPCOMING;
        private System.Windows.Forms.ToolStripMenuItem mnuSOMEDAY;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuYESTERDAY;
        private System.Windows.Forms.ToolStripMenuItem mnuLatest7DAYS;
        private System.Windows.Forms.ToolStripDropDownButton tsddbHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuTutorials;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripMenuItem mnuSupport;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ToolStripButton tsbUpgrade;
        private System.Windows.Forms.ToolStripMenuItem mnuThisMonth;
        private MyToolStrip tsTopToolbar;
        private MyToolStrip tsBottomToolbar;
    }
}
