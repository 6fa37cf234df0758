/*
 * Shows a local RDLC report of tasks chosen by a date, a schedule code or a month. Each path
 * builds a new LinkedList<Task>, has a static Tasks filter fill it in the order from
 * FormSetting.OrderBy, binds it to TasksBindingSource and refreshes the viewer, whose
 * "stayfocused_Tasks" data source wraps that binding source. The constructor needs
 * InitializeComponent to run first, because every later step touches its controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Globalization;

namespace stayfocused2
{
    public class FormReport : Form
    {
        Tasks _tks = null;

        public FormReport()
        {
            this.InitializeComponent();

            this.dateTimePicker1.ValueChanged += new EventHandler(dateTimePicker1_ValueChanged);

            this.FormClosed += new FormClosedEventHandler(this.FormReport_FormClosed);

            this.SizeChanged += new System.EventHandler(this.FormReport_SizeChanged);

            this.Icon = System.Drawing.Icon.FromHandle(stayfocused2.Properties.Resources.combo_32.GetHicon());

            this.Load += new System.EventHandler(FormReport_Load);

            this.btnYestoday.Text = MyResourceManager.GetInstance("stayfocused2").getString("yesterday_button_tooltip");

            this.btnLast7Days.Text = MyResourceManager.GetInstance("stayfocused2").getString("last_seven_days_button_tooltip");

            this.btnThisMonth.Text = MyResourceManager.GetInstance("stayfocused2").getString("this_month_menu");

            // Captions name the one and two months before the current local month; in January
            // these are December and November, since AddMonths rolls the year back.
            this.btnMonth1.Text = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(DateTime.UtcNow.ToLocalTime().AddMonths(-1).Month);

            this.btnMonth2.Text = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(DateTime.UtcNow.ToLocalTime().AddMonths(-2).Month);


            // Runs on every construction, so task data is initialized again each time a report
            // form is created.
            this._tks = Tasks.GetInstance();
            Tasks.Initizale();
        }

        /// <summary>
        /// Owner is read without a null check, so the form must be shown with an owner. This
        /// handler is added after ReportForm_Load, which InitializeComponent subscribed first, so
        /// the first report is bound before positioning.
        /// </summary>
        void FormReport_Load(object sender, EventArgs e)
        {
            this.StartPosition = FormStartPosition.Manual;

            this.Location = new System.Drawing.Point(this.Owner.Left, this.Owner.Top);
        }

        /// <summary>
        /// Keeps the viewer 35 pixels narrower and 90 shorter than the form, leaving room for the
        /// button row; a 900 by 600 form gives an 865 by 510 viewer.
        /// </summary>
        void FormReport_SizeChanged(object sender, EventArgs e)
        {
            this.reportViewer2.Width = this.Width - 35;
            this.reportViewer2.Height = this.Height - 90;
        }

        void FormReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.is_report_form_loaded = false;

            this.reportViewer2.Dispose();
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            ReportData((sender as DateTimePicker).Value);
        }

        /// <summary>
        /// Initial report on Load uses schedule code 13022; the yesterday and last-seven-days
        /// buttons go through the same FilterBySchedule path with other codes.
        /// </summary>
        private void ReportForm_Load(object sender, EventArgs e)
        {
            ReportData(13022);
        }

        private void btnThisMonth_Click(object sender, EventArgs e)
        {
            // Passes only the local month number, for example 5 in May, to the month filter.
            ReportDataByMonth(DateTime.UtcNow.ToLocalTime().Month);
        }

        private void ReportData(DateTime currentDate)
        {
            var filter_result = new LinkedList<Task>();

            Tasks.FilterByDate(currentDate, FormSetting.GetInstance().OrderBy, filter_result);

            this.BindingData(filter_result);

            this.reportViewer2.RefreshReport();
        }

        private void ReportDataByMonth(int month)
        {
            var filter_result = new LinkedList<Task>();

            Tasks.FilterByMonth(month, FormSetting.GetInstance().OrderBy, filter_result);

            this.BindingData(filter_result);

            this.reportViewer2.RefreshReport();
        }

        /// <summary>
        /// Clear runs every time, but DataSource is replaced only for a non-empty result, so an
        /// empty result leaves the binding source cleared instead of showing the previous list.
        /// </summary>
        private void BindingData(LinkedList<Task> tks)
        {
            this.TasksBindingSource.Clear();
            if (tks.Count > 0)
            {
                this.TasksBindingSource.DataSource = tks;
            }
        }

        private void ReportData(int filter)
        {
            var filter_result = new LinkedList<Task>();

            Tasks.FilterBySchedule(filter, FormSetting.GetInstance().OrderBy, filter_result);

            this.BindingData(filter_result);

            this.reportViewer2.RefreshReport();
        }

        //
        // 摘要:
        //     Clean up any resources being used.
        //
        // 参数:
        //   disposing:
        //     true if managed resources should be disposed; otherwise, false.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        private DateTimePicker dateTimePicker1;

        private System.Windows.Forms.BindingSource TasksBindingSource;
        private System.Windows.Forms.Button btnYestoday;
        private System.Windows.Forms.Button btnLast7Days;
        private System.Windows.Forms.Button btnThisMonth;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer2;
        private System.Windows.Forms.Button btnMonth1;
        private System.Windows.Forms.Button btnMonth2;

        //
        // 摘要:
        //     Required method for Designer support - do not modify the contents of this method
        //     with the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.TasksBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.btnYestoday = new System.Windows.Forms.Button();
            this.btnLast7Days = new System.Windows.Forms.Button();
            this.btnThisMonth = new System.Windows.Forms.Button();
            this.reportViewer2 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btnMonth1 = new System.Windows.Forms.Button();
            this.btnMonth2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.TasksBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // TasksBindingSource
            // 
            this.TasksBindingSource.DataSource = typeof(stayfocused2.Tasks);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(14, 10);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(156, 22);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // btnYestoday
            // 
            this.btnYestoday.Location = new System.Drawing.Point(174, 9);
            this.btnYestoday.Name = "btnYestoday";
            this.btnYestoday.Size = new System.Drawing.Size(130, 25);
            this.btnYestoday.TabIndex = 2;
            this.btnYestoday.Text = "Yestoday";
            this.btnYestoday.UseVisualStyleBackColor = true;
            this.btnYestoday.Click += new System.EventHandler(this.btnYestoday_Click);
            // 
            // btnLast7Days
            // 
            this.btnLast7Days.Location = new System.Drawing.Point(308, 9);
            this.btnLast7Days.Name = "btnLast7Days";
            this.btnLast7Days.Size = new System.Drawing.Size(130, 25);
            this.btnLast7Days.TabIndex = 3;
            this.btnLast7Days.Text = "Last 7 Days";
            this.btnLast7Days.UseVisualStyleBackColor = true;
            this.btnLast7Days.Click += new System.EventHandler(this.btnLast7Days_Click);
            // 
            // btnThisMonth
            // 
            this.btnThisMonth.Location = new System.Drawing.Point(442, 9);
            this.btnThisMonth.Name = "btnThisMonth";
            this.btnThisMonth.Size = new System.Drawing.Size(130, 25);
            this.btnThisMonth.TabIndex = 4;
            this.btnThisMonth.Text = "This Month";
            this.btnThisMonth.UseVisualStyleBackColor = true;
            this.btnThisMonth.Click += new System.EventHandler(this.btnThisMonth_Click);
            // 
            // reportViewer2
            // 
            this.reportViewer2.AutoSize = true;
            this.reportViewer2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            reportDataSource1.Name = "stayfocused_Tasks";
            reportDataSource1.Value = this.TasksBindingSource;
            this.reportViewer2.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer2.LocalReport.ReportEmbeddedResource = "stayfocused2.Report1.rdlc";
            this.reportViewer2.Location = new System.Drawing.Point(12, 42);
            this.reportViewer2.Name = "reportViewer2";
            this.reportViewer2.Size = new System.Drawing.Size(829, 511);
            this.reportViewer2.TabIndex = 5;
            this.reportViewer2.UseWaitCursor = true;
            // 
            // btnMonth1
            // 
            this.btnMonth1.Location = new System.Drawing.Point(578, 9);
            this.btnMonth1.Name = "btnMonth1";
            this.btnMonth1.Size = new System.Drawing.Size(130, 25);
            this.btnMonth1.TabIndex = 6;
            this.btnMonth1.Text = "This Month";
            this.btnMonth1.UseVisualStyleBackColor = true;
            this.btnMonth1.Click += new System.EventHandler(this.btnMonth1_Click);
            // 
            // btnMonth2
            // 
            this.btnMonth2.Location = new System.Drawing.Point(714, 9);
            this.btnMonth2.Name = "btnMonth2";
            this.btnMonth2.Size = new System.Drawing.Size(130, 25);
            this.btnMonth2.TabIndex = 7;
            this.btnMonth2.Text = "This Month";
            this.btnMonth2.UseVisualStyleBackColor = true;
            this.btnMonth2.Click += new System.EventHandler(this.btnMonth2_Click);
            // 
            // FormReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(853, 565);
            this.Controls.Add(this.btnMonth2);
            this.Controls.Add(this.btnMonth1);
            this.Controls.Add(this.reportViewer2);
            this.Controls.Add(this.btnThisMonth);
            this.Controls.Add(this.btnLast7Days);
            this.Controls.Add(this.btnYestoday);
            this.Controls.Add(this.dateTimePicker1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FormReport";
            this.Text = "Report";
            this.Load += new System.EventHandler(this.ReportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TasksBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private void btnLast7Days_Click(object sender, EventArgs e)
        {
            ReportData(13025);
        }

        private void btnYestoday_Click(object sender, EventArgs e)
        {
            ReportData(13024);
        }

        private void btnMonth1_Click(object sender, EventArgs e)
        {
            // The month is recomputed at click time, so it can differ from the caption if the form
            // stays open across a month change; in March this passes 2.
            ReportDataByMonth(DateTime.UtcNow.ToLocalTime().AddMonths(-1).Month);
        }

        private void btnMonth2_Click(object sender, EventArgs e)
        {
            ReportDataByMonth(DateTime.UtcNow.ToLocalTime().AddMonths(-2).Month);
        }

    }

}
