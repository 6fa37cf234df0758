/*
 * Runs the main task-list window: a TaskPanelList builds one panel per task for the chosen view (a
 * date filter, this month, starred, done, all, a name search or a tag) and every switch rebuilds
 * the panels from freshly loaded tasks. The current view is kept as a delegate in _show_view, so
 * the order toggle can rebuild the same view in the other order; that order and the window bounds
 * are saved through FormSetting. A tray icon stays up while the form is hidden, and its menu
 * offers links, Exit and hide/show items for the running task's icons and windows, which
 * OfferTrayItems sets each time the menu opens. Reminders gathered on every view build and from
 * ReminderAlert are checked by a one-minute timer, and reminders and break alerts both show as
 * balloon tips. A user close only hides the form until MenuExitClicked sets _app_needs_to_exit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Collections;
using stayfocused2.Constants;

namespace stayfocused2
{
    public partial class FormTaskList2 : Form
    {
        #region instance variables
        /// <summary>
        /// Order of the task panels, 1 or 0, flipped by tsbOrderred_Click; 0 pairs with the down
        /// arrow and the "dec" tooltip. The constructor replaces this start value with the saved
        /// FormSetting.OrderBy.
        /// </summary>
        int _task_order_by = 1;
        /// <summary>
        /// Task store singleton, set in Load; CheckTheTaskIsMoreThan3 reads its Count right after
        /// Tasks.Initizale has reloaded it with a filter.
        /// </summary>
        Tasks _tasks;
        MyResourceManager _res_mgr;
        FormSetting _form_setting;
        /// <summary>
        /// Owns notifyIcon1 and _reminder_timer, so Dispose below releases both together.
        /// </summary>
        IContainer _components;

        /// <summary>
        /// LOCALE value of the day view on screen. fts_TaskIsCreated adds a new task's panel only
        /// when the task's StartDate equals it, and views that are no day set it to 0.
        /// </summary>
        int _which_day = (int)LOCALE.TODAY;

        /// <summary>
        /// Set only by MenuExitClicked; while it is false, FormClosing turns a user close into a
        /// hide.
        /// </summary>
        bool _app_needs_to_exit = false;
        /// <summary>
        /// Order in force before the latest toggle; tsbOrderred_Click chooses the new order from
        /// it.
        /// </summary>
        int _pre_task_order_by;

        // Shows the current view in the order it is given; tsbOrderred shows it again with it.
        Action<int> _show_view;

        /// <summary>
        /// Option singleton; EnableHotkeys and Minimize2Traybar are read from it.
        /// </summary>
        Option _option;
        // Today's tasks whose reminder is on and not yet past, checked once a minute.
        SortedList<long, Task> _tasks_with_reminder = new SortedList<long, Task>();
        /// <summary>
        /// Created in Load and owned by _components; its Tick handler fires due reminders.
        /// </summary>
        Timer _reminder_timer;
        /// <summary>
        /// Tray menu items for hiding and showing the running task's icons and windows, kept as
        /// fields so the click handlers and OfferTrayItems can switch them on and off in pairs.
        /// </summary>
        System.Windows.Forms.ToolStripItem _mnuHideIcons;
        System.Windows.Forms.ToolStripItem _mnuHideWins;
        System.Windows.Forms.ToolStripItem _mnuShowIcons;
        System.Windows.Forms.ToolStripItem _mnuShowWins;
        #endregion
        #region overridden instance methods
        /// <summary>
        /// Releases only the objects added to _components (the tray icon and the reminder timer),
        /// then lets the base Form dispose its controls.
        /// </summary>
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
            // Must run first: every following line sets text, images or handlers on controls that
            // the designer code creates.
            InitializeComponent();

            // Strings for this form come from the "stayfocused2" set, while the tray link items
            // below use the "stayfocused" set.
            _res_mgr = MyResourceManager.GetInstance("stayfocused2");

            _components  = new Container();
            _form_setting = FormSetting.GetInstance();

            // The settings and option singletons are fetched and then initialized before OrderBy
            // is read from _form_setting a few lines down.
            FormSetting.Initizale();

            _option = Option.GetInstance();
            Option.Initizale();

            tsBottomToolbar.BackColor = tsTopToolbar.BackColor;

            tsbAdd.Text = _res_mgr.getString("task");
            tsddbDate.ToolTipText = _res_mgr.getString("task_schedule_tt");
            tsddbHelp.ToolTipText = _res_mgr.getString("help_stayfocused_tt");
            tsbOrderred.ToolTipText = _res_mgr.getString("order_by_date_tip");
            // The up arrow and the plain tooltip belong to order 1, the default; a saved order of
            // 0 swaps them just below.
            tsbOrderred.Image = stayfocused2.Properties.Resources.up_26;
            tsbAdd.ToolTipText = _res_mgr.getString("add_task_tt");

            // The order saved by tsbOrderred is the start order.
            _task_order_by = _form_setting.OrderBy;
            // Same image and tooltip pair that tsbOrderred_Click uses for order 0, so the button
            // shows the restored order from the start.
            if (_task_order_by == 0)
            {
                tsbOrderred.Image = stayfocused2.Properties.Resources.down_26;
                tsbOrderred.ToolTipText = _res_mgr.getString("order_by_date_tip_dec");
            }

            this.tsbViewReport.ToolTipText = _res_mgr.getString("view_report_button_tip");
            this.tsbSetOption.ToolTipText = _res_mgr.getString("set_option_button_tip");

            // Each date item is its label plus a day name from the current culture, worked out at
            // construction. On a Monday under an English culture, TODAY ends in "Monday", TOMORROW
            // in "Tuesday" and YESTERDAY in "Sunday".
            mnuTODAY.Text = _res_mgr.getString("today_option") + " - " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DateTime.Now.DayOfWeek);
            mnuTOMORROW.Text = _res_mgr.getString("tom_option") + " - " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DateTime.Now.AddDays(1).DayOfWeek);
            mnuUPCOMING.Text = _res_mgr.getString("next_seven_days_button_tooltip");
            mnuSOMEDAY.Text = _res_mgr.getString("no_date_button_tooltip");

            mnuYESTERDAY.Text = _res_mgr.getString("yesterday_button_tooltip") + " - " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DateTime.Now.AddDays(-1).DayOfWeek);
            mnuLatest7DAYS.Text = _res_mgr.getString("last_seven_days_button_tooltip");
            // Month name of the current month from the current culture, for example "March".
            mnuThisMonth.Text = _res_mgr.getString("this_month_menu") + " - " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(DateTime.Now.Month);

            mnuTutorials.Text = _res_mgr.getString("tutorials");
            mnuSupport.Text = _res_mgr.getString("tech_support");

            // The header starts with the Today item's text because Load first shows the Today
            // view.
            tslDate.Text = mnuTODAY.Text;

            // Window title is the product name plus a localized title; the tray icon's hover text
            // copies it below.
            this.Text = this.ProductName + " - " + _res_mgr.getString("form_task_list_title");

            // The tray icon is built here rather than in the designer code, so this form controls
            // both its lifetime and its menu.
            notifyIcon1 = new System.Windows.Forms.NotifyIcon(_components);
            // Mono's constructor does not add the icon to the container itself.
            _components.Add(notifyIcon1);
            notifyIcon1.Icon = this.Icon;
            // The whole tray menu is built in code: first the four hidden hide/show items, then
            // the links, a separator and Exit.
            notifyIcon1.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            notifyIcon1.ContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;

            notifyIcon1.Text = this.Text;
            // Visible from the start, so that break and reminder tips can show.
            notifyIcon1.Visible = true;

            // The four hide/show items are offered only while a running task has hidden icons or
            // windows; OfferTrayItems decides when the menu opens.
            this._mnuHideWins = notifyIcon1.ContextMenuStrip.Items.Add(_res_mgr.getString("hide_win_menu"), null, MenuHideWinsClicked);
            _mnuHideWins.Visible = false;
            _mnuShowWins = notifyIcon1.ContextMenuStrip.Items.Add(_res_mgr.getString("show_win_menu"), null, MenuShowWinsClicked);
            _mnuShowWins.Visible = false;
            _mnuHideIcons = notifyIcon1.ContextMenuStrip.Items.Add(_res_mgr.getString("hide_icon_menu"), null, MenuHideIconsClicked);
            _mnuHideIcons.Visible = false;
            _mnuShowIcons = notifyIcon1.ContextMenuStrip.Items.Add(_res_mgr.getString("show_icon_menu"), null, MenuShowIconsClicked);
            _mnuShowIcons.Visible = false;
            // Visibility of the hide/show pairs is decided when the menu opens, since the running
            // task can change at any time.
            notifyIcon1.ContextMenuStrip.Opening += new CancelEventHandler(OfferTrayItems);

            notifyIcon1.ContextMenuStrip.Items.Add(new ToolStripSeparator());
            notifyIcon1.ContextMenuStrip.Items.Add(MyResourceManager.GetInstance("stayfocused").getString("homepage_menu"), null, new System.EventHandler(MenuHomepageClicked));
            notifyIcon1.ContextMenuStrip.Items.Add(MyResourceManager.GetInstance("stayfocused").getString("quickstart_menu"), null, new System.EventHandler(MenuQucikStartClicked));
            notifyIcon1.ContextMenuStrip.Items.Add(MyResourceManager.GetInstance("stayfocused").getString("usermanual_menu"), null, new System.EventHandler(MenuUserManualClicked));
            notifyIcon1.ContextMenuStrip.Items.Add(MyResourceManager.GetInstance("stayfocused").getString("updated_menu"), null, new System.EventHandler(MenuUpdatedClicked));
            notifyIcon1.ContextMenuStrip.Items.Add(MyResourceManager.GetInstance("stayfocused").getString("donation_menu"), null, new System.EventHandler(MenuDonationClicked));
            notifyIcon1.ContextMenuStrip.Items.Add(new ToolStripSeparator());
            notifyIcon1.ContextMenuStrip.Items.Add(MyResourceManager.GetInstance("stayfocused").getString("exit_menu"), null, new System.EventHandler(MenuExitClicked));

            // Double-clicking the tray icon brings back a form that was hidden by closing or by
            // minimizing to the tray.
            notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(notifyIcon1_MouseDoubleClicked);

            // Break and reminder events from the task list both end up as balloon tips on the tray
            // icon.
            flpTaskContainer.BreakAlert += new TaskPanelList.BreakAlertHandler(ft_BreakTimerTrigger);
            flpTaskContainer.ReminderAlert += new TaskPanelList.ReminderAlertHandler(flpTaskContainer_ReminderAlert);
            // Lets a minimize hide the form to the tray when the option is set.
            this.SizeChanged += new EventHandler(FormTaskList2_SizeChanged);

            
        }

        /// <summary>
        /// Shows the date view of the filter.
        /// </summary>
        private void InitizaleTaskPanelList(int filter,int order=1)
        {
            // The filter is fixed inside the delegate and the order is passed only when it runs,
            // so tsbOrderred can replay the same date filter in the other order.
            ShowTaskPanelList(o => flpTaskContainer.InitializeByDate(filter, o), order);
        }

        /// <summary>
        /// The tasks are loaded from disk again before the panels of the old view are disposed and
        /// the view's panels are built.
        /// </summary>
        private void ShowTaskPanelList(Action<int> view, int order)
        {
            // Stored before building so that a later order toggle rebuilds this same view.
            _show_view = view;
            // Reload first, then dispose the old panels, then build the new ones; the view reads
            // the freshly loaded tasks.
            flpTaskContainer.InitializeTasks();
            ClearTaskPanels(flpTaskContainer);
            view(order);

            // Reminders are merged by key, so rebuilding a view replaces its entries instead of
            // adding duplicates. Entries from earlier views stay in the list until they fire.
            foreach (KeyValuePair<long, Task> item in flpTaskContainer.TasksWithReminder)
            {
                _tasks_with_reminder[item.Key] = item.Value;
            }
        }

        /// <summary>
        /// A view that is no day: a task created while it shows is not listed in it.
        /// </summary>
        private void ShowTaskPanelList(string text, Action<int> view)
        {
            // The header shows the clicked menu item, tag or search text, and the view uses the
            // current toggle order.
            this.tslDate.Text = text;
            this._which_day = 0;
            ShowTaskPanelList(view, this._task_order_by);
        }
        #endregion

        #region event handlers

        private void FormTaskList2_Load(object sender, EventArgs e)
        {
            // Restores the size, location and state that MenuExitClicked saved.
            this.Size = _form_setting.TaskListFormSize;
            this.Location = _form_setting.TaskListFormLoc;
            this.WindowState = _form_setting.TaskListFormState;

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // One scrollable column of panels: top-down with no wrapping.
            flpTaskContainer.AutoScroll = true;

            flpTaskContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flpTaskContainer.WrapContents = false;

            _tasks = Tasks.GetInstance();

            // The first view uses the same filter as the TODAY item, in the saved order.
            InitizaleTaskPanelList(13022, _task_order_by);

            InitizaleTagPanels();
            // Sets up hotkeys according to the saved option.
            ApplyHotkeyOption();

            _reminder_timer = new Timer(_components);
            // 60 * 1000 ms, one tick a minute, which matches the hour-and-minute test in
            // reminder_timer_Tick.
            _reminder_timer.Interval = 60 * 1000;
            _reminder_timer.Tick += new EventHandler(reminder_timer_Tick);
            _reminder_timer.Start();

            bool isTradingDay = false;

            // On the 1st, 15th and 28th day of the month the upgrade alert shows modally each time
            // the form loads, and it is disposed once it closes.
            if (DateTime.Now.Day == 1 || DateTime.Now.Day == 15 || DateTime.Now.Day == 28)
            {
                isTradingDay = true;

            }

            if (isTradingDay)
            {
                FormUpgradeAlert fva = new FormUpgradeAlert(_res_mgr);

                fva.ShowDialog( this);
                fva.Dispose();
            }

        }

        private void FormTaskList2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close is cancelled and becomes a hide unless Exit was chosen; then the icon
            // is removed and the close goes ahead. Other close reasons are never cancelled here.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // The icon stays in the tray for a close that only hides the window; Exit takes it away.
                notifyIcon1.Visible = !_app_needs_to_exit;
                e.Cancel = !_app_needs_to_exit;
            }

            // Runs for every close reason, so the window disappears at once whether or not the
            // close was cancelled.
            this.Hide();
        }

        /// <summary>
        /// Disposes every child as a TaskPanel2. The loop runs from the last index down because
        /// disposing a control removes it from Controls, so counting upward would skip panels.
        /// </summary>
        private void ClearTaskPanels(Control Container)
        {
            for (int i = Container.Controls.Count-1; i>=0;i--)
            { 
                TaskPanel2 tp = Container.Controls[i] as TaskPanel2; 
                tp.Dispose();
            }
        }


        /// <summary>
        /// Each link item opens a fixed page through Website.Open.
        /// </summary>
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
                System.Windows.Forms.Application.ProductVersion.Substring(0, System.Windows.Forms.Application.ProductVersion.Length - 2));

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

        /// <summary>
        /// Saves window settings and then closes for real. _app_needs_to_exit is set before Close,
        /// so FormClosing does not cancel it.
        /// </summary>
        private void MenuExitClicked(Object sender, System.EventArgs e)
        {
            //saving form settings:
            _form_setting.TaskListFormState = this.WindowState;

            // While maximized or minimized, RestoreBounds holds the normal bounds, so the next
            // start opens at the window's normal size and place.
            if (this.WindowState == FormWindowState.Normal)
            {
                this._form_setting.TaskListFormSize = this.Size;
                this._form_setting.TaskListFormLoc = this.Location;

            }
            else
            {
                this._form_setting.TaskListFormSize =
                    this.RestoreBounds.Size;
                this._form_setting.TaskListFormLoc =
                    this.RestoreBounds.Location;
            }

            this._form_setting.Save();

            _app_needs_to_exit = true;
            this.Close();
        }

        private void notifyIcon1_MouseDoubleClicked(object sender, MouseEventArgs e)
        {
            // Only a left double-click restores the window: it takes its state from the
            // application settings, shows and activates it.
            if (e.Button == MouseButtons.Left)
            {
                this.WindowState = Properties.Settings.Default.TaskListFormState;
                this.Show();
                this.Activate();
            }
        }

        /// <summary>
        /// A task created for another day is not added, and it appears when that day's view is
        /// built again.
        /// </summary>
        void fts_TaskIsCreated(object sender, TaskPanelEventArgs e)
        {
            if (e.Task.StartDate == _which_day)
            {
                flpTaskContainer.Add(e.Me);
            }
           
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            // With 3 or more tasks the limit alert shows modally and no task form opens.
            if (CheckTheTaskIsMoreThan3() == true)
            {
                FormLimitationAlert fl = new FormLimitationAlert();

                fl.ShowDialog(this);
            }
            else
            {
                // The task form opens without blocking; its TaskIsCreated event adds the new panel
                // through fts_TaskIsCreated.
                FormTaskSetting fts = new FormTaskSetting();
                fts.TaskIsCreated += new FormTaskSetting.TaskIsCreatedHandler(fts_TaskIsCreated);
                fts.Show(this);
            }
            
        }


        #endregion
        #region event handlers
        /// <summary>
        /// Opens the same page as the tray donation item.
        /// </summary>
        private void tsbPurchase_Click(object sender, EventArgs e)
        {
            MenuDonationClicked(sender, e);
        }

        private void tsbOrderred_Click(object sender, EventArgs e)
        {
            this._pre_task_order_by = this._task_order_by;

            // 0 becomes 1 with the up arrow; any other value becomes 0 with the down arrow.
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

            // The order is kept for TaskPanelList.Add, the report and the next start.
            _form_setting.OrderBy = this._task_order_by;
            _form_setting.Save();

            // Rebuilds the view that was last shown, using the new order.
            this.ShowTaskPanelList(_show_view, this._task_order_by);
        }

        #endregion
        #region menu event handlers

        /// <summary>
        /// The header takes the clicked item's text, including the day name set in the constructor.
        /// </summary>
        private void mnuTODAY_Click(object sender, EventArgs e)
        {
            this.tslDate.Text = (sender as ToolStripMenuItem).Text;
            this._which_day = (int)LOCALE.TODAY;

            // The view keeps the order that tsbOrderred set.
            this.InitizaleTaskPanelList(13022, this._task_order_by);
        }

        /// <summary>
        /// Like the Today item, each date item records its LOCALE day and passes its own filter
        /// number to InitializeByDate.
        /// </summary>
        private void mnuTOMORROW_Click(object sender, EventArgs e)
        {
            this.tslDate.Text = (sender as ToolStripMenuItem).Text;
            this._which_day = (int)LOCALE.TOM;

            this.InitizaleTaskPanelList(13023, this._task_order_by);
        }

        private void mnuUPCOMING_Click(object sender, EventArgs e)
        {
            this.tslDate.Text = (sender as ToolStripMenuItem).Text;
            this._which_day = (int)LOCALE.NEXT_SEVEN_DAYS;

            this.InitizaleTaskPanelList(13027, this._task_order_by);
        }

        private void mnuSOMEDAY_Click(object sender, EventArgs e)
        {
            this.tslDate.Text = (sender as ToolStripMenuItem).Text;
            this._which_day = (int)LOCALE.NO_DATE;

            this.InitizaleTaskPanelList(13026, this._task_order_by);
        }

        private void mnuYESTERDAY_Click(object sender, EventArgs e)
        {
            this.tslDate.Text = (sender as ToolStripMenuItem).Text;
            this._which_day = (int)LOCALE.YESTERDAY;

            this.InitizaleTaskPanelList(13024, this._task_order_by);
        }

        private void mnuLatest7DAYS_Click(object sender, EventArgs e)
        {
            this.tslDate.Text = (sender as ToolStripMenuItem).Text;
            this._which_day = (int)LOCALE.LATEST_SEVEN_DAYS;

            this.InitizaleTaskPanelList(13025, this._task_order_by);
        }
        #endregion
        /// <summary>
        /// Stretches every panel to the container's client width on each paint, so the panels
        /// follow the form as it is resized.
        /// </summary>
        private void flpTaskContainer_Paint(object sender, PaintEventArgs e)
        {
            foreach (Control tp in flpTaskContainer.Controls)
            {
                tp.Width = this.flpTaskContainer.ClientSize.Width;
            }
        }

        private void FormTaskList2_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        /// <summary>
        /// Centres the date label: Items[2] is tsbOrderred, so margin is half the strip's width
        /// minus that button's right edge. With width 591 (half 295), a right edge of 110 and a
        /// label width of 68, the label's left margin becomes 295 - 110 - 68 + 40 = 157. Reordering
        /// the toolbar's items changes which item Items[2] is.
        /// </summary>
        private void tsTopToolbar_Resize(object sender, EventArgs e)
        {
            ToolStrip ts = sender as ToolStrip;

            int margin = (ts.ClientSize.Width / 2) - ( ts.Items[2].Bounds.Left + ts.Items[2].Bounds.Width);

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
        /// Reloads the list with today's filter before counting, then loads all tasks again for
        /// the views after it. The answer is true once there are 3 or more tasks, which blocks
        /// adding a fourth.
        /// </summary>
        private bool CheckTheTaskIsMoreThan3()
        {
            // Tasks.Initizale is called on the class, and the count is then read from the _tasks
            // instance, so Count reflects the filtered reload.
            Tasks.Initizale(DisplayConstant.FILTER_SCHEDULE_TODAY);
            int count = this._tasks.Count;
            Tasks.Initizale();

            if (count < 3)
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

        /// <summary>
        /// Month view for the current month; _which_day set to THIS_MONTH decides which new tasks
        /// fts_TaskIsCreated adds.
        /// </summary>
        private void mnuThisMonth_Click(object sender, EventArgs e)
        {
            this.tslDate.Text = (sender as ToolStripMenuItem).Text;
            this._which_day = (int)LOCALE.THIS_MONTH;

            this.ShowTaskPanelList(o => flpTaskContainer.InitializeByMonth(DateTime.Now.Month, o), this._task_order_by);
        }

        private void mnuStarred_Click(object sender, EventArgs e)
        {
            ShowTaskPanelList((sender as ToolStripMenuItem).Text, o => flpTaskContainer.InitializeByStarred(o));
        }

        private void mnuDone_Click(object sender, EventArgs e)
        {
            ShowTaskPanelList((sender as ToolStripMenuItem).Text, o => flpTaskContainer.InitializeByStatus(TaskStatus.Done, o));
        }

        /// <summary>
        /// Starred, Done and All reuse the no-day overload, so the header takes the item's text and
        /// _which_day becomes 0.
        /// </summary>
        private void mnuAll_Click(object sender, EventArgs e)
        {
            // Status 5 selects every task.
            ShowTaskPanelList((sender as ToolStripMenuItem).Text, o => flpTaskContainer.InitializeByStatus(5, o));
        }

        private void tstbSearch_KeyUp(object sender, KeyEventArgs e)
        {
            string name = tstbSearch.Text;
            // Searches only on Enter with text present. The lambda captures name, so an order
            // toggle repeats this search even after the box is edited.
            if (e.KeyCode == Keys.Enter && name.Length > 0)
            {
                ShowTaskPanelList(name, o => flpTaskContainer.InitializeByName(name, o));
            }
        }

        /// <summary>
        /// One TagPanel a list; a click shows the tasks of that list.
        /// </summary>
        private void InitizaleTagPanels()
        {
            // Old tag panels are disposed from the last index down, as in ClearTaskPanels, and the
            // tag list is reloaded before the panels are built again.
            for (int i = flpTagContainer.Controls.Count - 1; i >= 0; i--)
            {
                flpTagContainer.Controls[i].Dispose();
            }

            Tags.GetInstance().Initizale();
            foreach (Tag tag in Tags.GetInstance().Items)
            {
                // Each TagPanel gets the tag's name and its id as text; tp_TagClicked reads that
                // id back.
                TagPanel tp = new TagPanel(tag.Name, tag.Id.ToString());
                tp.TagClicked += new TagPanel.TagClickHandler(tp_TagClicked);
                flpTagContainer.Controls.Add(tp);
            }
        }

        void tp_TagClicked(object sender, EventArgs args)
        {
            // Expects the sender to be a Label whose Tag holds the id text and whose Text is the
            // tag name; long.Parse turns the id back into the key for InitializeByType.
            Label lbl = sender as Label;
            long id = long.Parse(lbl.Tag.ToString());
            ShowTaskPanelList(lbl.Text, o => flpTaskContainer.InitializeByType(id, o));
        }

        private void ApplyHotkeyOption()
        {
            // Hotkeys are disposed when the option is off and created only when none exist, so
            // running this again after the Options form closes never creates them twice.
            if (!_option.EnableHotkeys)
            {
                flpTaskContainer.DisposeHotkeys();
            }
            else if (flpTaskContainer.Hotkeys == null)
            {
                flpTaskContainer.CreateHotkeys();
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // The flag keeps a second report form from opening while it stays true.
            if (Application.is_report_form_loaded == false)
            {
                FormReport form_report =
                    new FormReport();

                form_report.Show(this);

                 Application.is_report_form_loaded=true;
            }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {

            if (Application.is_option_form_loaded == false)
            {

                // Options are reloaded before the form opens so it edits the saved values. A
                // change to the tag list rebuilds the tag bar, and closing the form applies the
                // hotkey option again.
                Option.Initizale();

                FormOption so =
                    new FormOption(_option);

                so.TypeListChanged += new FormOption.TypeListChangedHandle(so_TypeListChanged);
                so.FormClosed += new FormClosedEventHandler(so_FormClosed);

                so.Show(this);

                Application.is_option_form_loaded = true;
            }
            
        }

        /// <summary>
        /// The arguments are not read: any change rebuilds every tag panel from the reloaded tags.
        /// </summary>
        void so_TypeListChanged(ArrayList deletedTypes, bool IsDeleted)
        {
            InitizaleTagPanels();
        }

        void so_FormClosed(object sender, FormClosedEventArgs e)
        {
            ApplyHotkeyOption();
        }

        /// <summary>
        /// Builds a break balloon tip from the break type the task list reports.
        /// </summary>
        void ft_BreakTimerTrigger(int breaktype)
        {

            string title = MyResourceManager.GetInstance("stayfocused2").getString("balloon_tip_title_break");
            string text = string.Empty;

            // 5000 is a short break and 5001 a long one. Any other value shows the title with
            // empty text.
            switch (breaktype)
            {

                case 5000:
                    text = MyResourceManager.GetInstance("stayfocused2").getString("balloon_tip_text_short_break");
                    break;

                case 5001:
                    text = MyResourceManager.GetInstance("stayfocused2").getString("balloon_tip_text_long_break");
                    break;

            }

            ShowBalloonTip(title, text);

        }

        private void ShowBalloonTip(string title, string text)
        {
            this.notifyIcon1.BalloonTipTitle = title;
            this.notifyIcon1.BalloonTipText = text;
            this.notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
            // Tips use the info icon and pass a 1000 ms timeout.
            this.notifyIcon1.ShowBalloonTip(1000);
        }

        /// <summary>
        /// A reminder saved on: its task is kept until its hour and minute come.
        /// </summary>
        void flpTaskContainer_ReminderAlert(Task task_with_reminder)
        {
            // Keyed by FileId, so raising the same task again replaces its entry.
            _tasks_with_reminder[task_with_reminder.FileId] = task_with_reminder;
        }

        void reminder_timer_Tick(object sender, EventArgs e)
        {
            // Local time, compared only by hour and minute, so the date is not checked.
            DateTime now = DateTime.UtcNow.ToLocalTime();
            // ToList copies the values first, so removing entries inside the loop does not break
            // enumeration.
            foreach (Task tk in _tasks_with_reminder.Values.ToList())
            {
                // A reminder set for 14:30 fires at the first tick from 14:30:00 to 14:30:59. It
                // is then removed, so it shows only once.
                if (tk.Reminder.Time.Hour == now.Hour && tk.Reminder.Time.Minute == now.Minute)
                {
                    _tasks_with_reminder.Remove(tk.FileId);
                    ShowBalloonTip(_res_mgr.getString("reminder"), tk.Name);
                }
            }
        }

        void FormTaskList2_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing hides the form to the tray when the option says so. Double-clicking the
            // tray icon brings it back.
            if (this.WindowState == FormWindowState.Minimized && _option.Minimize2Traybar)
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Offers a show item while the running task keeps the icons or windows hidden, and neither
        /// item of a pair once nothing is hidden.
        /// </summary>
        void OfferTrayItems(object sender, CancelEventArgs e)
        {
            Desktop desk = flpTaskContainer.SelectedDesk;
            // Available is read instead of Visible: during Opening the menu is not yet shown, so
            // Visible would read false, while Available keeps the value that was set. With the
            // desktop hidden and the Hide item not on, the Show item is offered; once Hide is on,
            // the pair is left as it is.
            if (desk == null || desk.Visable)
                _mnuShowIcons.Visible = _mnuHideIcons.Visible = false;
            else if (!_mnuHideIcons.Available)
                _mnuShowIcons.Visible = true;

            // Same rule for windows: with no selected windows neither item shows, otherwise Show
            // is offered unless Hide is already on.
            if (flpTaskContainer.SelectedWins.Count == 0)
                _mnuShowWins.Visible = _mnuHideWins.Visible = false;
            else if (!_mnuHideWins.Available)
                _mnuShowWins.Visible = true;
        }

        /// <summary>
        /// Each click swaps its own pair: the clicked item goes off, its opposite comes on, and
        /// then the action runs. Here the desktop icons are shown again.
        /// </summary>
        void MenuShowIconsClicked(object sender, EventArgs e)
        {
            _mnuShowIcons.Visible = false;
            _mnuHideIcons.Visible =! _mnuShowIcons.Visible;
            flpTaskContainer.SelectedDesk.ShowIcons();
        }
        /// <summary>
        /// Shows each selected window again and offers Hide in place of Show.
        /// </summary>
        void MenuShowWinsClicked(object sender, EventArgs e)
        {
            _mnuShowWins.Visible = false;
            _mnuHideWins.Visible = !_mnuShowWins.Visible;
            foreach (Window w in flpTaskContainer.SelectedWins)
            {
                w.Show();
            }
        }
        /// <summary>
        /// Hides each selected window and offers Show in place of Hide.
        /// </summary>
        void MenuHideWinsClicked(object sender, EventArgs e)
        {
            _mnuHideWins.Visible = false;
            _mnuShowWins.Visible = !_mnuHideWins.Visible;
            foreach (Window w in flpTaskContainer.SelectedWins)
            {
                w.Hide();
            }
        }
        /// <summary>
        /// Hides the desktop icons and offers Show in place of Hide.
        /// </summary>
        void MenuHideIconsClicked(object sender, EventArgs e)
        {
            _mnuHideIcons.Visible = false;
            _mnuShowIcons.Visible = !_mnuHideIcons.Visible;
            flpTaskContainer.SelectedDesk.HideIcons();
        }
    }
}
