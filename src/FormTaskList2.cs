using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace stayfocused2
{
    public partial class FormTaskList2 : Form
    {
        #region instance variables
        int _task_order_by = 1;
        Tasks _tasks;
        MyResourceManager _res_mgr;
        FormSetting _form_setting;
        IContainer _components;

        int _which_day = (int)LOCALE.TODAY;

        FormTimeTicker2 _ftt = null;
        TaskPanel _RunningTP = null;
        bool _app_needs_to_exit = false;
        int _pre_task_order_by;
        #endregion
        #region overridden instance methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
                _components.Dispose();

            base.Dispose(disposing);
        }
        #endregion
        #region constructors
        public FormTaskList2()
        {
            InitializeComponent();

            _res_mgr = MyResourceManager.getInstance("stayfocused2");

            _components  = new Container();
            _form_setting = FormSetting.CreateInstance();

            FormSetting.Initizale();

            // The bottom toolbar copies the top toolbar's colour, so both always match.
            tsBottomToolbar.BackColor = tsTopToolbar.BackColor;

            tsbAdd.Text = _res_mgr.getString("task");
            tsddbDate.ToolTipText = _res_mgr.getString("task_schedule_tt");
            tsddbHelp.ToolTipText = _res_mgr.getString("help_stayfocused_tt");
            tsbOrderred.ToolTipText = _res_mgr.getString("order_by_date_tip");
            tsbOrderred.Image = stayfocused2.Properties.Resources.up_26;
            tsbAdd.ToolTipText = _res_mgr.getString("add_task_tt");

            // Day and month names come from the current culture and are fixed when the form is
            // built.
            mnuTODAY.Text = _res_mgr.getString("today_option") + " - " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DateTime.Now.DayOfWeek);
            mnuTOMORROW.Text = _res_mgr.getString("tom_option") + " - " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DateTime.Now.AddDays(1).DayOfWeek);
            mnuUPCOMING.Text = _res_mgr.getString("next_seven_days_button_tooltip");
            mnuSOMEDAY.Text = _res_mgr.getString("no_date_button_tooltip");

            mnuYESTERDAY.Text = _res_mgr.getString("yesterday_button_tooltip") + " - " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DateTime.Now.AddDays(-1).DayOfWeek);
            mnuLatest7DAYS.Text = _res_mgr.getString("last_seven_days_button_tooltip");
            mnuThisMonth.Text = _res_mgr.getString("this_month_menu") + " - " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(DateTime.Now.Month);

            mnuTutorials.Text = _res_mgr.getString("tutorials");
            mnuSupport.Text = _res_mgr.getString("tech_support");

            tslDate.Text = mnuTODAY.Text;

            this.Text = this.ProductName + " - " + _res_mgr.getString("form_task_list_title");

            // The tray icon belongs to _components, so Dispose releases it with the form.
            notifyIcon1 = new System.Windows.Forms.NotifyIcon(_components);
            notifyIcon1.Icon = this.Icon;
            notifyIcon1.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            notifyIcon1.ContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;

            notifyIcon1.Text = this.Text;

            notifyIcon1.ContextMenuStrip.Items.Add(new ToolStripSeparator());
            notifyIcon1.ContextMenuStrip.Items.Add(MyResourceManager.getInstance("stayfocused").getString("homepage_menu"), null, new System.EventHandler(MenuHomepageClicked));
            notifyIcon1.ContextMenuStrip.Items.Add(MyResourceManager.getInstance("stayfocused").getString("quickstart_menu"), null, new System.EventHandler(MenuQucikStartClicked));
            notifyIcon1.ContextMenuStrip.Items.Add(MyResourceManager.getInstance("stayfocused").getString("usermanual_menu"), null, new System.EventHandler(MenuUserManualClicked));
            notifyIcon1.ContextMenuStrip.Items.Add(MyResourceManager.getInstance("stayfocused").getString("updated_menu"), null, new System.EventHandler(MenuUpdatedClicked));
            notifyIcon1.ContextMenuStrip.Items.Add(MyResourceManager.getInstance("stayfocused").getString("donation_menu"), null, new System.EventHandler(MenuDonationClicked));
            notifyIcon1.ContextMenuStrip.Items.Add(new ToolStripSeparator());
            notifyIcon1.ContextMenuStrip.Items.Add(MyResourceManager.getInstance("stayfocused").getString("exit_menu"), null, new System.EventHandler(MenuExitClicked));

            notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(notifyIcon1_MouseDoubleClicked);

            
        }

        /// <summary>
        /// The task data is loaded before the panels are rebuilt, because AddTaskPanels reads
        /// _tasks. The filter is kept in the Tag for later re-sorting.
        /// </summary>
        private void InitizaleTaskPanelList(int filter,int order=1)
        {
            Tasks.Initizale(filter,order);
            flpTaskContainer.Tag = filter;
            ClearTaskPanels(flpTaskContainer);
            AddTaskPanels(flpTaskContainer);
        }
        #endregion

        #region event handlers

        private void FormTaskList2_Load(object sender, EventArgs e)
        {
            this.Size = _form_setting.TaskListFormSize;
            this.Location = _form_setting.TaskListFormLoc;
            this.WindowState = _form_setting.TaskListFormState;

            // These paint styles reduce flicker while the list redraws.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            flpTaskContainer.AutoScroll = true;

            flpTaskContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flpTaskContainer.WrapContents = false;

            // This must exist before the first list load below, which builds panels from it.
            _tasks = Tasks.CreateInstance();

            InitizaleTaskPanelList(3022,1);

            bool isTradingDay = false;

            // The upgrade alert is shown only on the 1st, 15th and 28th of the month.
            if (DateTime.Now.Day == 1 || DateTime.Now.Day == 15 || DateTime.Now.Day == 28)
            {
                isTradingDay = true;

            }

            if (isTradingDay)
            {
                FormUpgradeAlert fva = new FormUpgradeAlert(_res_mgr);

                fva.ShowDialog( this);
            }

        }

        private void FormTaskList2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                notifyIcon1.Visible = true;
                // A user close only hides the window to the tray. The close goes through only when
                // _app_needs_to_exit is set, which happens just in MenuExitClicked. Other close
                // reasons are never cancelled.
                e.Cancel = !_app_needs_to_exit;
            }

            this.Hide();
        }

        private void ClearTaskPanels(Control Container)
        {
            // This walks backwards because disposing a panel removes it from Controls, which
            // shifts the later indices down.
            for (int i = Container.Controls.Count-1; i>=0;i--)
            { 
                TaskPanel tp = Container.Controls[i] as TaskPanel; 
                tp.Dispose();
            }
        }
        private void AddTaskPanels(Control Container)
        {
            // Layout is suspended while all panels are added in one batch, then applied once.
            flpTaskContainer.SuspendLayout();
            flpTaskContainer.Controls.AddRange(GetTaskPanels());
            flpTaskContainer.ResumeLayout(true);
        }

        private void InitizaleTaskPanel(TaskPanel tp)
        {
            tp.TaskIsFocused += new TaskPanel.TaskIsFocusedHandler(tp_TaskIsFocused);
            tp.TaskIsDeleted += new TaskPanel.TaskDeleteButtonClickHandler(tp_TaskIsDeleted);
            tp.TaskIsEdited += new TaskPanel.TaskEditButtonClickHandler(tp_TaskIsEdited);
            tp.TaskIsUnchecked += new TaskPanel.TaskIsUncheckedHandler(tp_TaskIsUnchecked);

            tp.Margin = new Padding(0, 1, 0, 0);
        }

        private void tp_PreTaskNeed2Stop(TaskPanelEventArgs e)
        {
            _ftt.PerformDone();            
        }

        private Control[] GetTaskPanels()
        {
            // The array is sized to the task count, and each task fills exactly one slot.
            Control[] CP = new Control[_tasks.Count];
            int n = 0;
            foreach (Task t in _tasks)
            {
                TaskPanel tp = new TaskPanel(t, flpTaskContainer);

                InitizaleTaskPanel(tp);

                CP[n] = tp;
                n++;
            }

            return CP;
        }

        void tp_TaskIsUnchecked(object sender, TaskPanelEventArgs e)
        {
            e.Me.Unchecked();
        }

        void tp_TaskIsEdited(object sender, TaskPanelEventArgs e)
        {
            FormTaskSetting fts = new FormTaskSetting(e.Me);
            fts.TaskIsEdited += new FormTaskSetting.TaskIsEditedHandler(fts_TaskIsEdited);
            fts.Show(this);
        }

        /// <summary>
        /// A task whose date changed is taken off this list, since it may no longer belong to the
        /// view shown. Otherwise the panel is only refreshed in place.
        /// </summary>
        void fts_TaskIsEdited(object sender, TaskPanelEventArgs args,bool dateChanged)
        {
            if (dateChanged)
            {
                args.Me.Delete();
            }
            else
            {
                args.Me.UpdateMe();
            }
        }

        void tp_TaskIsDeleted(object sender, TaskPanelEventArgs e)
        {
            DialogResult res = MessageBox.Show(_res_mgr.getString("delete_task_message"), "Info", MessageBoxButtons.YesNo);

            // The panel is removed only if the user confirms and the stored task is deleted
            // successfully.
            if (res == DialogResult.Yes && e.Task.Delete())
            {
                e.Me.Delete();
            }
        }
        
        void tp_TaskIsFocused(object sender, TaskPanelEventArgs e)
        {
            // Only one task timer runs at a time, so a running task is finished before the next
            // one starts.
            if (_RunningTP != null)
            {
                _ftt.PerformDone();
            }

            // The busy cursor is shown only while the linked files and sites are opening.
            Cursor = Cursors.AppStarting;
           
            LaunchActivies(e);

            Cursor = Cursors.Default;

            // The list is minimized while the timer runs. It is brought back when the timer closes
            // or the task is done.
            WindowState = FormWindowState.Minimized;

            _ftt = new FormTimeTicker2(e.Me);

            _ftt.TaskIsDoneTrigger += new FormTimeTicker2.TaskIsDoneHandler(ftt_TaskIsDoneTrigger);
            _ftt.TimerTickerFormClosed += new FormTimeTicker2.TimerFormTickerClosedHandler(ftt_TimerTickerFormClosed);
            _ftt.TimeIsUpTrigrrer += new FormTimeTicker2.TimeIsUpHandler(ftt_TimeIsUpTrigrrer);

            _ftt.Show();

            // The running panel is recorded only after the new timer is shown, so the check above
            // always refers to the previous task.
            this._RunningTP = e.Me;
        }

        void ftt_TimeIsUpTrigrrer(FormTimeTicker2 caller)
        {
            // Shows a modal mask at 0.7 opacity over the timer that raised the event.
            new FormAlertMask(0.7, "", caller).ShowDialog();
        }

        void ftt_TimerTickerFormClosed()
        {
            WindowState = FormWindowState.Normal;
            
            this.Visible = true;
        }

        void ftt_TaskIsDoneTrigger(TaskPanelEventArgs e)
        {
            e.Task.Save();
            e.Me.UpdateMe();
            // Clearing this means the next focused task will not call PerformDone on a finished
            // timer.
            _RunningTP = null;
            WindowState = FormWindowState.Normal;
            this.Visible = true;
        }

        private void MenuHomepageClicked(Object sender, System.EventArgs e)
        {
            Website web = new Website();
            web.Path = "http://www.vendor.example/stayfocused/";

            web.Open();
        }

        private void MenuQucikStartClicked(Object sender, System.EventArgs e)
        {
            Website web = new Website();
            web.Path = "http://www.vendor.example/stayfocused/quick_start.html";

            web.Open();
        }

        private void MenuUserManualClicked(Object sender, System.EventArgs e)
        {
            Website web = new Website();
            web.Path = "http://www.vendor.example/stayfocused/user_manual.html";

            web.Open();
        }

        private void MenuUpdatedClicked(Object sender, System.EventArgs e)
        {
            string updated_website = String.Concat("http://www.vendor.example/update.php?app=Stayfocused&version=", 
                Application.ProductVersion.Substring(0, Application.ProductVersion.Length - 2));

            Website web = new Website();
            web.Path = updated_website;

            web.Open();
        }

        private void MenuDonationClicked(Object sender, System.EventArgs e)
        {
            Website web = new Website();
            web.Path = "http://www.vendor.example/stayfocused_pro/free-vs-pro.html";

            web.Open();
        }

        private void MenuExitClicked(Object sender, System.EventArgs e)
        {
            //saving form settings:
            _form_setting.TaskListFormState = this.WindowState;

            // In the normal state, the live size and location are what get saved.
            if (this.WindowState == FormWindowState.Normal)
            {
                this._form_setting.TaskListFormSize = this.Size;
                this._form_setting.TaskListFormLoc = this.Location;

            }
            else
            {
                // When minimized or maximized, RestoreBounds is saved instead, so the next start
                // opens at the normal size rather than at the tray or full-screen bounds.
                this._form_setting.TaskListFormSize =
                    this.RestoreBounds.Size;
                this._form_setting.TaskListFormLoc =
                    this.RestoreBounds.Location;
            }

            this._form_setting.Save();

            // This flag must be set before Close(), or FormClosing cancels the close and the app
            // stays in the tray.
            _app_needs_to_exit = true;
            this.Close();
        }

        private void notifyIcon1_MouseDoubleClicked(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The window state is restored from the saved settings rather than from the last
                // live state.
                this.WindowState = Properties.Settings.Default.TaskListFormState;
                this.Show();
                this.Activate();
            }
        }

        void fts_TaskIsCreated(object sender, TaskPanelEventArgs e)
        {
            // A newly created task is shown only when its start date matches the day this view is
            // set to. Otherwise it is saved but not listed.
            if (e.Task.StartDate == _which_day)
            {
                e.Me.Container2 = flpTaskContainer;
                e.Me.Add();
                InitizaleTaskPanel(e.Me);
            }
           
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            if (CheckTheTaskIsMoreThan3() == true)
            {
                FormLimitationAlert fl = new FormLimitationAlert();

                fl.ShowDialog(this);
            }
            else
            {
                FormTaskSetting fts = new FormTaskSetting();
                fts.TaskIsCreated += new FormTaskSetting.TaskIsCreatedHandler(fts_TaskIsCreated);
                fts.Show(this);
            }
            
        }

        private void LaunchActivies(TaskPanelEventArgs e)
        {
            foreach (Activity a in e.Task.Activities.Items)
            {
                switch (a.Type)
                {
                    // Only activity types 0 and 5 are opened; any other type is skipped.
                    case 0:
                        a.Open();
                        break;
                    case 5:
                        Website w = (Website)a;
                        w.Open();
                        break;
                }
            }
        }

        #endregion
        #region event handlers
        private void tsbPurchase_Click(object sender, EventArgs e)
        {
            MenuDonationClicked(sender, e);
        }

        /// <summary>
        /// Order flips between 1 and 0. For 1 the up icon and the plain date tooltip are used; for
        /// 0, the down icon and the descending tooltip.
        /// </summary>
        private void tsbOrderred_Click(object sender, EventArgs e)
        {
            this._pre_task_order_by = this._task_order_by;

            if (this._pre_task_order_by == 0)
            {
                this._task_order_by = 1;

                this.tsbOrderred.Image = stayfocused2.Properties.Resources.up_26;
                this.tsbOrderred.ToolTipText = _res_mgr.getString("order_by_date_tip");
            }
            else
            {
                this._task_order_by = 0;

                this.tsbOrderred.Image = stayfocused2.Properties.Resources.down_26;
                this.tsbOrderred.ToolTipText = _res_mgr.getString("order_by_date_tip_dec");
            }

            // The Tag holds the current filter set by InitizaleTaskPanelList. It is parsed from
            // text because the designer stores it as the string "1".
            int filter = int.Parse(flpTaskContainer.Tag.ToString());

            this.InitizaleTaskPanelList(filter, this._task_order_by);
        }

        #endregion
        #region menu event handlers

        private void mnuTODAY_Click(object sender, EventArgs e)
        {
            this.tslDate.Text = (sender as ToolStripMenuItem).Text;
            this._which_day = (int)LOCALE.TODAY;

            // Changing the view resets the list order to 1.
            this.InitizaleTaskPanelList(3022, 1);
        }

        private void mnuTOMORROW_Click(object sender, EventArgs e)
        {
            this.tslDate.Text = (sender as ToolStripMenuItem).Text;
            this._which_day = (int)LOCALE.TOM;

            this.InitizaleTaskPanelList(3023, 1);
        }

        private void mnuUPCOMING_Click(object sender, EventArgs e)
        {
            this.tslDate.Text = (sender as ToolStripMenuItem).Text;
            this._which_day = (int)LOCALE.NEXT_SEVEN_DAYS;

            this.InitizaleTaskPanelList(3027, 1);
        }

        private void mnuSOMEDAY_Click(object sender, EventArgs e)
        {
            this.tslDate.Text = (sender as ToolStripMenuItem).Text;
            this._which_day = (int)LOCALE.NO_DATE;

            this.InitizaleTaskPanelList(3026, 1);
        }

        private void mnuYESTERDAY_Click(object sender, EventArgs e)
        {
            this.tslDate.Text = (sender as ToolStripMenuItem).Text;
            this._which_day = (int)LOCALE.YESTERDAY;

            this.InitizaleTaskPanelList(3024, 1);
        }

        private void mnuLatest7DAYS_Click(object sender, EventArgs e)
        {
            this.tslDate.Text = (sender as ToolStripMenuItem).Text;
            this._which_day = (int)LOCALE.LATEST_SEVEN_DAYS;

            this.InitizaleTaskPanelList(3025, 1);
        }
        #endregion
        private void flpTaskContainer_Paint(object sender, PaintEventArgs e)
        {
            foreach (Control tp in flpTaskContainer.Controls)
            {
                // Each panel is stretched to the container's client width, so the top-down,
                // non-wrapping list fills the width after a resize.
                tp.Width = this.flpTaskContainer.ClientSize.Width;
            }
        }

        private void FormTaskList2_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        private void tsTopToolbar_Resize(object sender, EventArgs e)
        {
            ToolStrip ts = sender as ToolStrip;

            // Works out the gap between the middle of the strip and the right edge of Items[2],
            // which is tsbOrderred in the designer order. With a width of 591 and that edge at
            // 100, the gap is 295 - 100 = 195.
            int margin = (ts.ClientSize.Width / 2) - ( ts.Items[2].Bounds.Left + ts.Items[2].Bounds.Width);

            // The date label is pushed right by the gap, less its own width, plus 40, so it sits
            // near the middle of the toolbar.
            tslDate.Margin = new Padding(margin - tslDate.Width + 40, ts.Padding.Top, ts.Padding.Right, ts.Padding.Bottom);
        }

        private void mnuTutorials_Click(object sender, EventArgs e)
        {
            Website web = new Website();
            web.Path = "http://www.vendor.example/stayfocused/quick_start.html";

            web.Open();
        }

        private void mnuSupport_Click(object sender, EventArgs e)
        {
            Website web = new Website();
            web.Path = "http://www.vendor.example/support.html";

            web.Open();
        }

        /// <summary>
        /// Reloads the list with filter 3022 before counting. The answer is true once there are 3
        /// or more tasks, which blocks adding a fourth.
        /// </summary>
        private bool CheckTheTaskIsMoreThan3()
        {
            Tasks.Initizale(3022);


            if (this._tasks.Count < 3)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private void tsbUpgrade_Click(object sender, EventArgs e)
        {
            Website web = new Website();
            web.Path = "http://www.vendor.example/stayfocused_pro/free-vs-pro.html";

            web.Open();
        }

        private void mnuThisMonth_Click(object sender, EventArgs e)
        {
            this.tslDate.Text = (sender as ToolStripMenuItem).Text;
            this._which_day = (int)LOCALE.THIS_MONTH;

            this.InitizaleTaskPanelList(3031, 1);
        }
    }
}
