/*
 * Lists tasks for a chosen day range, lets the user start a timed focus session on one, and
 * returns to the list when the session ends. The constructor checks the license files and then
 * builds the toolbars, the tray menu and a global hotkey listener. Load lays out the container and
 * clicks Today. Each view button stores a view code in _current_panel and in the hidden
 * lblCurrentPanel, reloads the shared Tasks with a selector and sort order, and rebuilds the
 * TaskListPanel controls through AddTaskPanels. Panel events save the task and call
 * PerformWhichButtonToClick, which re-clicks the current view's button so the list is rebuilt.
 * Focusing a task hides the list, applies the task's activities, and opens a FormTimer whose close
 * handler restores icons and windows and shows the list again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using stayfocused2.Properties;
using ClassLibrary.IO;
using SKGL;
using ClassLibrary;
using System.IO;

namespace stayfocused2
{
    public class FormTaskList : System.Windows.Forms.Form
    { 
        /// <summary>
        /// Adds one extended-style bit to the parameters used when the window handle is created, so
        /// it takes effect only at handle creation, which happens no later than the constructor's
        /// read of this.Handle.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // The bit is ORed in so every extended style the base class already set is kept.
                param.ExStyle |= 0x2000000;
                return param;
            }
        }

        /// <summary>
        /// Holds the panels of the view on screen. AddTaskPanels clears and refills it, adding each
        /// new panel at the front, and GetTaskPanel searches it by task id.
        /// </summary>
        LinkedList<TaskListPanel> _current_task_panels = new LinkedList<TaskListPanel>();
        LinkedList<TaskListPanel> _todays_TaskPanels = new LinkedList<TaskListPanel>();
        LinkedList<TaskListPanel> _tomorrow_TaskPanels = new LinkedList<TaskListPanel>();
        LinkedList<TaskListPanel> _completed_TaskPanels = new LinkedList<TaskListPanel>();
        LinkedList<TaskListPanel> _yesterday_TaskPanels = new LinkedList<TaskListPanel>();
        LinkedList<TaskListPanel> _history_task_panels = new LinkedList<TaskListPanel>();

        Panel _today_panel = new Panel();
        Panel _tomorrow_panel = new Panel();
        Panel _yesterday_panel = new Panel();
        Panel _history_panel = new Panel();

        /// <summary>
        /// This is the only task panel that Load adds to the form. Every TaskListPanel is placed
        /// inside it, and its AutoScroll lets long lists scroll.
        /// </summary>
        Panel _task_container = new Panel();

        /// <summary>
        /// Both fields are static, so every instance of this form shares one task collection and
        /// one option set.
        /// </summary>
        static Tasks _tks;
        static Option _option;
        /// <summary>
        /// These four tray items come in show/hide pairs. They start hidden and appear only after a
        /// focus session hides desktop icons or windows.
        /// </summary>
        System.Windows.Forms.ToolStripItem _mnuHideIcons;
        System.Windows.Forms.ToolStripItem _mnuHideWins;
        System.Windows.Forms.ToolStripItem _mnuShowIcons;
        System.Windows.Forms.ToolStripItem _mnuShowWins;
        HotkeyUtilities _hotkeys;
        bool _the_app_was_purchased;
        /// <summary>
        /// Holds the current view code: 1008 today, 1009 tomorrow, 1010 yesterday, 1011 last seven
        /// days, 1012 no date, 1013 next seven days, as set by the click handlers. lblCurrentPanel
        /// holds the same code as text.
        /// </summary>
        int _current_panel;
        /// <summary>
        /// The sort order passed to Tasks.Initizale. tsbSuqence_Click toggles it between 1 (arrow
        /// up) and 0 (arrow down), and it starts at 1.
        /// </summary>
        int _task_order_by = 1;
        /// <summary>
        /// These are running layout positions. AddTaskPanels resets both to 15, and AddTaskPanel
        /// advances them as it stacks ready and completed panels.
        /// </summary>
        int _pre_compeleted_task_top;
        int _pre_ready_task_top;
        int _pre_task_order_by;
        /// <summary>
        /// These are set to true once the hotkey pair is registered, and are only ever set to true.
        /// Each pair is therefore registered at most once per form.
        /// </summary>
        bool _is_icon_hotkeys_registried;
        bool _is_win_hotkeys_registried;
        /// <summary>
        /// The last desktop activity applied by a focus session, or null before any session. The
        /// hotkey, tray and close handlers use it to hide or show icons.
        /// </summary>
        Desktop _selected_desk;
        /// <summary>
        /// Windows hidden by the current focus session. ft_TimerFormClosed shows them again and
        /// empties the list.
        /// </summary>
        System.Collections.ArrayList _selected_wins = new System.Collections.ArrayList();
        /// <summary>
        /// The open focus timer, or null. It is set in tlp_TaskIsFocused and cleared when that
        /// timer closes.
        /// </summary>
        FormTimer _ft; 
        /// <summary>
        /// Time spent on the last task, copied from the task when the timer closes or when the task
        /// is marked done.
        /// </summary>
        int _spent;

        System.ComponentModel.IContainer components;
        System.Windows.Forms.ToolStrip tsbtnMainTool;
        System.Windows.Forms.ToolStripButton tsbAddTask;
        System.Windows.Forms.ToolStripButton tsbViewReport;
        System.Windows.Forms.ToolStripButton tsbSetOption;
        System.Windows.Forms.NotifyIcon notifyIcon1;
        System.Windows.Forms.ImageList imageList1;
        System.Windows.Forms.ToolStrip tsbtnSecondTool;
        System.Windows.Forms.ToolStripButton tsbToday;
        System.Windows.Forms.ToolStripLabel lblDate;
        System.Windows.Forms.ToolStripDropDownButton tsbPlan;
        System.Windows.Forms.ToolStripMenuItem tomorrowToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem next7DaysToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem noDateToolStripMenuItem;
        System.Windows.Forms.ToolStripDropDownButton tsbHistory;
        System.Windows.Forms.ToolStripMenuItem yesterdayToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem last7DaysToolStripMenuItem;
        System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        System.Windows.Forms.Label lblCurrentPanel;
        System.Windows.Forms.ToolStripButton tsbSuqence;
        System.Windows.Forms.ToolStripButton tsb_buy_now;
        System.Windows.Forms.ToolStripLabel tsb_home;
        System.Windows.Forms.ToolStripLabel tsbhelp;

        public FormTaskList()
        {
            InitializeComponent();
            // On first run, time.txt is created holding today's short date. Its first line is what
            // the trial alert receives on later runs.
            string fpath = FileUtilities.getLocalApplicationDataPath() + "/time.txt";

            if (FileUtilities.isFileExist(fpath) == false)
            {
                FileUtilities.create(DateTime.Today.ToShortDateString(), fpath);
            }

            string fpath1 = FileUtilities.getLocalApplicationDataPath() + "/key.txt";
            string fpath2 = FileUtilities.getLocalApplicationDataPath() + "/order_id.txt";

            // If either the key file or the order-id file is missing, the trial alert shows
            // without a validation attempt.
            if (!FileUtilities.isFileExist(fpath1) ||
              !FileUtilities.isFileExist(fpath2))
            {
                FormTrialAlert alert =
                    new FormTrialAlert(FileUtilities.read(fpath).ReadLine());

                alert.ShowDialog();
            }
            else
            {
                // The order id read from order_id.txt is used as the secret phrase and key.txt
                // supplies the key. Only a key that is valid and not expired marks the app as
                // purchased.
                Validate v =
                    new Validate();

                v.secretPhase = FileUtilities.read(fpath2).ReadLine();

                v.Key = FileUtilities.read(fpath1).ReadLine();

                if (v.IsValid && v.IsExpired == false)
                {
                    _the_app_was_purchased = true;
                }
                else
                {
                    // This alert is built with true and subscribes to KeyVaildatePassed, so
                    // entering an accepted key in the dialog sets _the_app_was_purchased before
                    // ShowDialog returns.
                    FormTrialAlert alert = new FormTrialAlert(true);

                    alert.KeyVaildatePassed += new FormTrialAlert.KeyVaildateHandler(alert_KeyVaildatePassed);

                    alert.ShowDialog();
                }
            }

            // Runs after the license dialogs, which block because they are modal.
            _tks = Tasks.CreateInstance();
            _option = Option.CreateInstance();

            // Read only after any modal alert has closed, so a key accepted in that dialog already
            // hides the buy button here.
            this.tsb_buy_now.Visible = _the_app_was_purchased == false;
            this.Text = MyResourceManager.getInstance("stayfocused2").getString("form_task_list_title");
            this.MaximizeBox = false;
            // The window icon is made from the 32-pixel logo bitmap, and the tray icon reuses it
            // further down.
            Icon = Icon.FromHandle(Resources.logo_32.GetHicon());

            this.SizeChanged += new EventHandler(FormTaskList_SizeChanged);
            this.FormClosed += new FormClosedEventHandler(FormTaskList_FormClosed);

            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            this.Height = 600;
            this.Width = 500;

            // Stretches both toolstrips to the client width. AdjustLabelDatePosition centers the
            // date label using this width.
            this.tsbtnSecondTool.Width = this.tsbtnMainTool.Width = this.ClientSize.Width;
            this.tsbtnSecondTool.BackColor = this.tsbtnMainTool.BackColor = Color.FromArgb(64, 64, 64);
            this.lblDate.ForeColor = Color.White;

            this.tsbAddTask.ToolTipText = MyResourceManager.getInstance("stayfocused2").getString("new_task_button_tip");

            this.tsbViewReport.ToolTipText = MyResourceManager.getInstance("stayfocused2").getString("view_report_button_tip");
            // Overrides the 155-pixel left margin set by the designer, pushing the report button
            // farther right on the bottom toolstrip.
            this.tsbViewReport.Margin = new Padding(185, 1, 0, 2);
            this.tsbSetOption.ToolTipText = MyResourceManager.getInstance("stayfocused2").getString("set_option_button_tip");
            this.tsbSetOption.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;

            tsbAddTask.Image = Resources.add;
            tsbViewReport.Image = Resources.chart;
            tsbSetOption.Image = Resources.option;
            tsbToday.Image =
                tsbPlan.Image = tsbHistory.Image = Resources.usdate;

            tsbSuqence.Image = Resources.arrow_up;

            tsbToday.ToolTipText = MyResourceManager.getInstance("stayfocused2").getString("today_button_tooltip");

            // plan button
            tsbPlan.ToolTipText = MyResourceManager.getInstance("stayfocused2").getString("plan_button_tooltip");

            // The drop-down items are addressed by index. The order set in InitializeComponent
            // (tomorrow, next 7 days, no date) must match the indexes used here and in
            // PerformWhichButtonToClick.
            tsbPlan.DropDown.Items[0].Text = MyResourceManager.getInstance("stayfocused2").getString("tomorrow_button_tooltip");
            tsbPlan.DropDown.Items[1].Text = MyResourceManager.getInstance("stayfocused2").getString("next_seven_days_button_tooltip");
            tsbPlan.DropDown.Items[2].Text = MyResourceManager.getInstance("stayfocused2").getString("no_date_button_tooltip");

            // All five drop-down items share DropDownItem_Click, which tells them apart by their
            // Name.
            tsbPlan.DropDown.Items[0].Click += new EventHandler(DropDownItem_Click);
            tsbPlan.DropDown.Items[1].Click += new EventHandler(DropDownItem_Click);
            tsbPlan.DropDown.Items[2].Click += new EventHandler(DropDownItem_Click);

            tsbHistory.ToolTipText = MyResourceManager.getInstance("stayfocused2").getString("history_button_tooltip");
            
            tsbHistory.DropDown.Items[0].Text = MyResourceManager.getInstance("stayfocused2").getString("yesterday_button_tooltip");
            tsbHistory.DropDown.Items[1].Text = MyResourceManager.getInstance("stayfocused2").getString("last_seven_days_button_tooltip");

            tsbToday.Click+=new EventHandler(tsbToday_Click);
            tsbHistory.DropDown.Items[0].Click += new EventHandler(DropDownItem_Click);
            tsbHistory.DropDown.Items[1].Click += new EventHandler(DropDownItem_Click);

            tsbPlan.DisplayStyle =
                tsbHistory.DisplayStyle =
                tsbToday.DisplayStyle =
                System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;

            tsbSuqence.ToolTipText = MyResourceManager.getInstance("stayfocused").getString("order_by_date_tip");

            // Replaces the designer's scaling sizes: 32×32 for the bottom strip and 16×16 for the
            // top strip instead of 20×20.
            tsbtnMainTool.ImageScalingSize = new Size(32, 32);
            tsbtnSecondTool.ImageScalingSize = new Size(16, 16);

            notifyIcon1.Icon = this.Icon;
            notifyIcon1.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            notifyIcon1.ContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            notifyIcon1.Text=this.Text;


            // Each call to Items.Add returns the new item, so each handle can be kept for later
            // visibility toggling.
            this._mnuHideWins = notifyIcon1.ContextMenuStrip.Items.Add(MyResourceManager.getInstance("stayfocused2").getString("hide_win_menu"), null, MenuHideWinsClicked);

            _mnuHideWins.Visible = false;

            _mnuShowWins = notifyIcon1.ContextMenuStrip.Items.Add(MyResourceManager.getInstance("stayfocused2").getString("show_win_menu"), null, MenuShowWinsClicked);

            _mnuShowWins.Visible = false;


            _mnuHideIcons = notifyIcon1.ContextMenuStrip.Items.Add(MyResourceManager.getInstance("stayfocused2").getString("hide_icon_menu"), null, MenuHideIconsClicked);

            _mnuHideIcons.Visible = false;

            _mnuShowIcons = notifyIcon1.ContextMenuStrip.Items.Add(MyResourceManager.getInstance("stayfocused2").getString("show_icon_menu"), null, MenuShowIconsClicked);

            _mnuShowIcons.Visible = false;

            // The separators split the session toggles from the web links and the web links from
            // Exit.
            notifyIcon1.ContextMenuStrip.Items.Add(new ToolStripSeparator());

            notifyIcon1.ContextMenuStrip.Items.Add(MyResourceManager.getInstance("stayfocused").getString("homepage_menu"), null, MenuHomepageClicked);

            notifyIcon1.ContextMenuStrip.Items.Add(MyResourceManager.getInstance("stayfocused").getString("updated_menu"), null, MenuUpdatedClicked);
            
            notifyIcon1.ContextMenuStrip.Items.Add(MyResourceManager.getInstance("stayfocused").getString("donation_menu"), null, MenuDonationClicked);

            notifyIcon1.ContextMenuStrip.Items.Add(new ToolStripSeparator());

            notifyIcon1.ContextMenuStrip.Items.Add(MyResourceManager.getInstance("stayfocused").getString("exit_menu"), null, MenuExitClicked);

           
            // Only a double-click on the tray icon restores the window hidden by
            // FormTaskList_SizeChanged.
            notifyIcon1.MouseDoubleClick += new MouseEventHandler(notifyIcon1_MouseClick);

            // HotkeyUtilities gets the window handle. Reading this.Handle creates the handle here
            // if it does not exist yet. Hotkeys are registered later, when a focus session starts.
            _hotkeys = new HotkeyUtilities(this.Handle);
            _hotkeys.OnHotkey += new HotkeyEventHandler(_hotkeys_OnHotkey);
        }

        /// <summary>
        /// Raised by the trial alert when the user enters an accepted key. The constructor reads
        /// the flag after the dialog closes.
        /// </summary>
        void alert_KeyVaildatePassed()
        {

          this._the_app_was_purchased = true;
      
        }

        /// <summary>
        /// Handles the five Plan and History menu items. It switches on the item Name set in the
        /// designer. An unmatched name only changes the label text.
        /// </summary>
        private void DropDownItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mnuItem =
                sender as ToolStripMenuItem;

            // The label shows the menu item's text. Its tooltip, set in each case below, shows the
            // actual date or date range.
            this.lblDate.Text = mnuItem.Text;
            this.lblDate.AutoSize = true;
            // Only the button group of the chosen view gets the selected image (sdate). The others
            // get the unselected image (usdate).
            this.tsbToday.Image = Resources.usdate;

            switch (mnuItem.Name)
            {
                case "tomorrowToolStripMenuItem":

                    _current_panel = 1009;
                    this.tsbPlan.Image = Resources.sdate;
                    this.tsbHistory.Image = Resources.usdate;

                    this.lblCurrentPanel.Text = 1009.ToString();
                    this.lblDate.ToolTipText = DateTime.Today.AddDays(1).ToShortDateString();
                    InitizaleTomorrowTaskPanels();

                    break;

                case "next7DaysToolStripMenuItem":

                    _current_panel = 1013;
                    this.tsbPlan.Image = Resources.sdate;
                    this.tsbHistory.Image = Resources.usdate;

                    this.lblCurrentPanel.Text = 1013.ToString();
                    this.lblDate.ToolTipText = DateTime.Today.ToShortDateString()+"-"+DateTime.Today.AddDays(7).ToShortDateString();
                    InitizaleNextSevenDayTaskPanels();
                    break;

                case "noDateToolStripMenuItem":

                    _current_panel = 1012;
                    this.tsbPlan.Image = Resources.sdate;
                    this.tsbHistory.Image = Resources.usdate;

                    this.lblCurrentPanel.Text = 1012.ToString();
                    // The No Date view has no real date, so the tooltip shows DateTime.MaxValue as
                    // a placeholder.
                    this.lblDate.ToolTipText = DateTime.MaxValue.ToShortDateString();
                    InitizaleNoDateTaskPanels();
                    break;

                case "yesterdayToolStripMenuItem":


                    _current_panel =1010;
                    this.tsbPlan.Image = Resources.usdate;
                    this.tsbHistory.Image = Resources.sdate;

                    this.lblCurrentPanel.Text = 1010.ToString();
                    this.lblDate.ToolTipText = DateTime.Today.AddDays(-1).ToShortDateString();
                    InitizaleYesterdayTaskPanels();

                    break;

                case "last7DaysToolStripMenuItem":

                    _current_panel = 1011;
                    this.tsbPlan.Image = Resources.usdate;
                    this.tsbHistory.Image = Resources.sdate;

                    this.lblCurrentPanel.Text = 1011.ToString();

                    // For example, on 10 March the tooltip reads 3 March - 10 March in the
                    // short-date format of the current culture.
                    this.lblDate.ToolTipText = DateTime.Today.AddDays(-7).ToShortDateString() + "-" + DateTime.Today.ToShortDateString();

                    InitizaleLastSevenDayTaskPanels();

                    break;
            }
        }

        /// <summary>
        /// Selects the Today view. Load triggers it through PerformClick, which makes Today the
        /// starting view.
        /// </summary>
        private void tsbToday_Click(object sender, EventArgs e)
        {
            _current_panel = 1008;
            tsbToday.Image = Resources.sdate;
            tsbPlan.Image=tsbHistory.Image=Resources.usdate;

            this.lblDate.Text = MyResourceManager.getInstance("stayfocused2").getString("today_button_tooltip");
            this.lblDate.ToolTipText = DateTime.Today.ToShortDateString();

            this.lblCurrentPanel.Text = 1008.ToString();

            InitizaleTodayTaskPanels();

        }

        /// <summary>
        /// Called by the global hotkey listener. The incoming hotkey is compared with the four
        /// configured hotkeys in a fixed order, and only the first match acts. With no session
        /// desktop or no hidden windows, nothing happens.
        /// </summary>
        void _hotkeys_OnHotkey(Hotkey hotkey)
        {
            if (hotkey.Equals(_option.HotkeyForHidingIcon))
            {
                if (_selected_desk != null)
                {
                    _selected_desk.HideIcons();
                }
            }
            else if (hotkey.Equals(_option.HotkeyForHidingUnrelatedApp))
            {
                if (_selected_wins != null)
                {
                    foreach (Window w in _selected_wins)
                    {
                        w.Hide();
                    }               
                }
            }
            else if (hotkey.Equals(_option.HotkeyForShowingIcon))
            {
                if (_selected_desk != null)
                {
                    _selected_desk.ShowIcons();
                }
            }
            else if (hotkey.Equals(_option.HotkeyForShowingUnrelatedApp))
            {
                if (_selected_wins != null)
                {
                    foreach (Window w in _selected_wins)
                    {
                        w.Show();
                    }
                }
            }
        }



        /// <summary>
        /// The show and hide tray handlers swap which item of the pair is visible, then apply the
        /// action to the session desktop or to every window in _selected_wins.
        /// </summary>
        void MenuShowIconsClicked(object sender, EventArgs e)
        {
            _mnuShowIcons.Visible = false;
            _mnuHideIcons.Visible =! _mnuShowIcons.Visible;
            _selected_desk.ShowIcons();
        }
        void MenuShowWinsClicked(object sender, EventArgs e)
        {
            _mnuShowWins.Visible = false;
            _mnuHideWins.Visible = !_mnuShowWins.Visible;
            foreach (Window w in _selected_wins)
            {
                w.Show();
            }
        }
        void MenuHideWinsClicked(object sender, EventArgs e)
        {
            _mnuHideWins.Visible = false;
            _mnuShowWins.Visible = !_mnuHideWins.Visible;
            foreach (Window w in _selected_wins)
            {
                w.Hide();
            }
        }
        void MenuHideIconsClicked(object sender, EventArgs e)
        {
            _mnuHideIcons.Visible = false;
            _mnuShowIcons.Visible = !_mnuHideIcons.Visible;
            _selected_desk.HideIcons();
        }
        void MenuHomepageClicked(object sender, EventArgs e)
        {
            Website w = new Website();
            w.Path = "http://www.vendor.example/stayfocused/";
            w.Open();
        }
        void MenuUpdatedClicked(object sender, EventArgs e)
        {
            string url = "http://www.vendor.example/update.php?app=Stayfocused&version="
                           + System.Windows.Forms.Application.ProductVersion.Substring(0, System.Windows.Forms.Application.ProductVersion.Length - 2);

            Website w = new Website();

            w.Path = url;

            w.Open();
        }

        void MenuDonationClicked(object sender, EventArgs e)
        {
            Website w = new Website();
            w.Path = "http://www.vendor.example/buysf.html";
            w.Open();
        }
        void MenuExitClicked(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Minimizing hides the form, so it lives only in the tray until the tray icon is
        /// double-clicked.
        /// </summary>
        void FormTaskList_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Show alone would leave the form minimized, so the window state is reset to Normal.
        /// </summary>
        void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Lays out the panels once the form has its size, then clicks Today to build the first
        /// list.
        /// </summary>
        private void FormTaskList_Load(object sender, EventArgs e)
        {
            _today_panel.Visible = true;
            _task_container.Visible = true;

            _history_panel.Visible =
                _yesterday_panel.Visible = _tomorrow_panel.Visible = false;

            // Every panel starts just below the top toolstrip and shares its left edge.
            _task_container.Top =
                _today_panel.Top = _tomorrow_panel.Top = _yesterday_panel.Top = _history_panel.Top = tsbtnSecondTool.Height;

            _task_container.Left =
                _today_panel.Left = _tomorrow_panel.Left = _yesterday_panel.Left = _history_panel.Left = tsbtnSecondTool.Left;

            // For example, Height 600 minus the 29-pixel top strip, the 25-pixel bottom strip and
            // 30 gives a height of 516.
            _task_container.Height =
                _today_panel.Height = _tomorrow_panel.Height = _yesterday_panel.Height = _history_panel.Height = this.Height - tsbtnSecondTool.Height-tsbtnMainTool.Height-30;

            _today_panel.Width =
                _tomorrow_panel.Width = _yesterday_panel.Width = _history_panel.Width = this.Width+10;

            // The container is 10 pixels narrower than the form. With the constructor's width of
            // 500, it is 490 pixels wide.
            _task_container.Width = this.Width - 10;
           
            _task_container.AutoScroll = true;

            this.BackgroundImage=
            _task_container.BackgroundImage =
            _today_panel.BackgroundImage =
            _tomorrow_panel.BackgroundImage =
            _yesterday_panel.BackgroundImage =
            _history_panel.BackgroundImage = Resources.back;

            this.BackgroundImageLayout =
             _task_container.BackgroundImageLayout =
            _today_panel.BackgroundImageLayout =
            _tomorrow_panel.BackgroundImageLayout =
            _history_panel.BackgroundImageLayout =
            _yesterday_panel.BackgroundImageLayout =ImageLayout.Stretch;

            // Only _task_container is added to the form. The day panels get size and images but
            // are not placed in Controls.
            this.Controls.Add(_task_container);

            tsbToday.PerformClick();
        }

        private void _task_container_Scroll(object sender, ScrollEventArgs e)
        {

        }

        /// <summary>
        /// Builds one TaskListPanel, wires its events to this form, places it by task status, and
        /// adds it to parentControl. Ready tasks (status 1) stack from the top with a 1-pixel gap.
        /// Completed tasks (status 2) stack below them. Any other status keeps the panel's default
        /// position and style.
        /// </summary>
        TaskListPanel AddTaskPanel(Task tk, System.Windows.Forms.Panel parentControl)
        {
            
            // The width leaves a 10-pixel margin. In a 490-wide container with Left 0, the panel
            // is 480 wide and sits at Left 10.
            TaskListPanel tlp =
                new TaskListPanel(tk,parentControl.Width-parentControl.Left-10);

            tlp.TaskIsDeleted += new TaskListPanel.TaskDeleteButtonClickHandler(tlp_TaskIsDeleted);
            tlp.TaskIsDone += new TaskListPanel.TaskIsDoneHandler(tlp_TaskIsDone);
            tlp.TaskIsFocused += new TaskListPanel.TaskIsFocusedHandler(tlp_TaskIsFocused);
            tlp.TaskIsEdited += new TaskListPanel.TaskEditButtonClickHandler(tlp_TaskIsEdited);
            tlp.TaskIsStarred += new TaskListPanel.TaskIsStarredHandler(tlp_TaskIsStarred);
            tlp.TaskIsUnchecked += new TaskListPanel.TaskIsUncheckedHandler(tlp_TaskIsUnchecked);

            tlp.Left = parentControl.Left + 10;

            switch (tk.Status)
            {
                case 1:

                    // With a start of 15 and 40-pixel panels, ready panels land at 15 and 56.
                    // After the second one, completed panels would begin at 56+40+50 = 146.
                    tlp.Top = _pre_ready_task_top;
                    tlp.setBackImage(Resources.tkback, ImageLayout.Stretch);
                    _pre_ready_task_top = tlp.Top + tlp.Height + 1;
                    // The completed stack is recomputed after each ready panel, so it starts 50
                    // pixels below the last ready panel placed so far.
                    _pre_compeleted_task_top = tlp.Top + tlp.Height + 50;

                    break;

                case 2:

                    // Completed tasks cannot be focused or marked done again. They get a plain
                    // WhiteSmoke background and show the time spent.
                    tlp.setFocusedButtonDisable();
                    tlp.setDoneButtonDisable();
                    tlp.setDoneLableEnable();
                    tlp.setDoneLableHidden();

                    tlp.setBackImage(null,ImageLayout.Stretch);
                    tlp.setBackColor(Color.WhiteSmoke);

                    tlp.SpendOn = tk.Spent.ToString();

                    tlp.Top = _pre_compeleted_task_top;

                    // Only completed panels subscribe to redo, which runs a new focus session like
                    // tlp_TaskIsFocused.
                    tlp.TaskIsRedo += new TaskListPanel.TaskRedoButtonClickHander(tlp_TaskIsRedo);

                    _pre_compeleted_task_top = tlp.Top + tlp.Height+1;

                    break;
           }

            parentControl.Controls.Add(tlp);

            return tlp;
        }

        /// <summary>
        /// Unchecking returns the task to status 1 (not done), saves it, and rebuilds the current
        /// view so the panel moves back to the ready stack.
        /// </summary>
        void tlp_TaskIsUnchecked(object sender, TaskPanelEventArgs e)
        {
            e.task.Status = 1;
            e.task.Save();

            PerformWhichButtonToClick(e.task);
        }

        void tlp_TaskIsStarred(object sender, TaskPanelEventArgs e)
        {
        }


        /// <summary>
        /// Rebuilds the list from whatever _tks holds after the last Tasks.Initizale call. The
        /// filter is a view code that decides extra styling. Today and past views style ready and
        /// completed tasks differently. Future views show stars and disable focusing.
        /// </summary>
        private void AddTaskPanels(int filter)
        {
           
            this._task_container.Controls.Clear();

           _current_task_panels.Clear();

            // Both layout tops restart at 15, so a rebuild does not continue below the old list.
            _pre_compeleted_task_top =
                _pre_ready_task_top = 15;

           TaskListPanel p;

            foreach (Task tk in _tks)
            {
                p=AddTaskPanel(tk, _task_container);

                switch (filter)
                {
                    case 1008:

                        switch (tk.Status)
                        {
                            case 1:
                                p.setStarredImage(tk.Starred);
                                break;

                            case 2:
                                p.setCheckedImage2();
                                p.setLableFontGray();
                                p.setEditButtonHidden();
                                break;

                        }


                        break;

                    // Future views (tomorrow, next seven days, no date) share one style, and
                    // focusing there is disabled.
                    case 1009:
                    case 1013:
                    case 1012:
                        p.setStarredImage(tk.Starred);
                        p.setFocusedButtonDisable();
                        break;

                    // In Yesterday and Last 7 Days, a task still at status 1 gets an alert image.
                    // Only in Last 7 Days is focusing it also disabled.
                    case 1010:

                        switch (tk.Status)
                        {
                            case 1:
                                p.setAlertImage();
                                break;

                            case 2:
                                p.setCheckedImage2();
                                p.setLableFontGray();
                                p.setEditButtonHidden();
                                break;
                        }

                        break;

                    case 1011:

                        switch (tk.Status)
                        {
                            case 1:
                                p.setAlertImage();
                                p.setFocusedButtonDisable();
                                break;

                            case 2:
                                p.setCheckedImage2();
                                p.setLableFontGray();
                                p.setEditButtonHidden();
                                break;
                        }
                     

                        break;

                }

                // Adding at the front makes _current_task_panels hold the panels in reverse of
                // _tks order.
                _current_task_panels.AddFirst(p);

                ToolTip tip = new ToolTip();

                // The tooltip reads the task Id as a Windows file time and shows it as a date. For
                // example, an Id taken from DateTime.Now.ToFileTime() shows the day it was taken.
                tip.SetToolTip(p, DateTime.FromFileTime(tk.Id).ToShortDateString());


            }
        }

        /// <summary>
        /// Returns the first panel whose TaskId string equals the id in decimal form, or null when
        /// the current view does not show that task.
        /// </summary>
        TaskListPanel GetTaskPanel(long taskid)
        {
            TaskListPanel tlp=null;

            foreach (TaskListPanel p in _current_task_panels)
            {
                if (p.TaskId.Equals(taskid.ToString()))
                {
                    tlp = p;

                    break;
                }
            }

           return tlp ;

        }

        void tlp_TaskIsRedo(object sender, TaskPanelEventArgs e)
        {
            tlp_TaskIsFocused(sender, e);
        }

        /// <summary>
        /// Each Initizale method loads the shared task collection with a fixed selector and the
        /// current sort order, rebuilds panels for the matching view code, and recenters the date
        /// label.
        /// </summary>
        void InitizaleTodayTaskPanels()
        {
            Tasks.Initizale(3022,_task_order_by);

            AddTaskPanels(1008);

            AdjustLabelDatePosition();
        }

        void InitizaleTomorrowTaskPanels()
        {
            Tasks.Initizale(3023, _task_order_by);

            AddTaskPanels(1009); 

            AdjustLabelDatePosition();
        }

        void InitizaleYesterdayTaskPanels()
        {
            Tasks.Initizale(3024, _task_order_by);

            AddTaskPanels(1010);

            AdjustLabelDatePosition();
        }

        void InitizaleLastSevenDayTaskPanels()
        {
            Tasks.Initizale(3025, _task_order_by);

            AddTaskPanels(1011);

            AdjustLabelDatePosition();
        }

        void InitizaleNextSevenDayTaskPanels()
        {
            Tasks.Initizale(3027, _task_order_by);

            AddTaskPanels(1013);

            AdjustLabelDatePosition();
        }

        void InitizaleNoDateTaskPanels()
        {
            Tasks.Initizale(3026, _task_order_by);

            AddTaskPanels(1012);

            AdjustLabelDatePosition();
        }

        /// <summary>
        /// Centers the date label on the top strip. It measures the label text in points with the
        /// form's font, capped at 500 wide, and subtracts the widths of the three buttons to its
        /// left and 40 more.
        /// </summary>
        void AdjustLabelDatePosition()
        {

            this.lblDate.TextAlign = ContentAlignment.MiddleCenter;

            Graphics graphic = this.CreateGraphics();
            graphic.PageUnit = GraphicsUnit.Point;
            graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            StringFormat stringFormat = new StringFormat();
            stringFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;

            SizeF layoutSize = graphic.MeasureString(this.lblDate.Text, this.Font, 500, stringFormat);
            stringFormat.Dispose();
            graphic.Dispose();

            int halfLableDateWidth=(int)layoutSize.Width/2;
            int halfToolStripWidth=this.tsbtnSecondTool.Width/2;

            // For example, a 414-wide strip gives 207, and 60-wide text gives 30. The buttons give
            // 24+33+33 = 90, so the left margin is 207-30-90-40 = 47.
            this.lblDate.Margin = new Padding(halfToolStripWidth-halfLableDateWidth-this.tsbToday.Size.Width-this.tsbPlan.Size.Width-this.tsbHistory.Size.Width-40,0,0, 0);
         }

        void _info_panel_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            _task_container.Visible = true;
        }

        private void AddTaskPanelInThread(Task tk)
        {

        }

        /// <summary>
        /// Clears the container and rebuilds a view by code. Only 1008 to 1011 are handled. Any
        /// other code leaves the container empty.
        /// </summary>
        private void RestoreTaskPanels(int taskdate)
        {
            this._task_container.Controls.Clear();
            switch (taskdate)
            {
                case 1010:
                    InitizaleYesterdayTaskPanels();
                    break;

                case 1009:
                    InitizaleTomorrowTaskPanels();
                    break;

                case 1008:
                    InitizaleTodayTaskPanels();
                    break;
                case 1011:
                    InitizaleLastSevenDayTaskPanels();
                    break;
            }
        }

        /// <summary>
        /// Opens the edit form for the task unless the shared flag shows one is already open. While
        /// the flag is set, further edit requests are ignored. When the task is saved, the current
        /// view is rebuilt.
        /// </summary>
        void tlp_TaskIsEdited(object sender, TaskPanelEventArgs e)
        {

            if (Application.is_edit_task_form_loaded==false)
            {
                FormTaskSetting fts =
                    new FormTaskSetting(e.task);

                fts.TaskIsSaved += new FormTaskSetting.TaskIsSavedHandler(fts_TaskIsSaved);

                fts.Show(this);

                Application.is_edit_task_form_loaded = true;
            }
          
        }

        /// <summary>
        /// Starts a focus session. It hides this form, applies each activity of the task by its
        /// Type, then opens a FormTimer whose close event restores the desktop and windows.
        /// Activity types not listed are skipped.
        /// </summary>
        void tlp_TaskIsFocused(object sender, TaskPanelEventArgs e)
        {
            this.Hide();

 
            foreach (Activity ac in e.task.Activities.Items)
            {
                 switch(ac.Type)
                 {
                     // application
                     case 0 :

                         ac.Open();
                        break;

                     // desktop
                     case 6 :

                        _selected_desk = (Desktop)ac;

                        // The wallpaper changes only when the desktop activity has a non-empty
                        // wallpaper value.
                        if (_selected_desk.Wallpaper.Length > 0)
                        {

                            _selected_desk.ChangeWallpaper();
                        }

                         if (_selected_desk.Visable==false)
                         {
                             _selected_desk.HideIcons();
                             _mnuShowIcons.Visible = true;

                             if (_is_icon_hotkeys_registried == false)
                             {

                                 // Enum.Parse converts the modifier's name into a KeyFlags value,
                                 // so the modifier names must match KeyFlags member names.
                                 // Otherwise Enum.Parse throws ArgumentException.
                                 _hotkeys.RegisterHotkey((HotkeyUtilities.KeyFlags)Enum.Parse(typeof(HotkeyUtilities.KeyFlags),_option.HotkeyForHidingIcon.Modifiers.ToString()), _option.HotkeyForHidingIcon.MyHotkey);

                                 _hotkeys.RegisterHotkey((HotkeyUtilities.KeyFlags)Enum.Parse(typeof(HotkeyUtilities.KeyFlags), _option.HotkeyForShowingIcon.Modifiers.ToString()), _option.HotkeyForShowingIcon.MyHotkey);

                                 _is_icon_hotkeys_registried = true;
                             }
                         }


                        break;

                     // website
                     case 5:

                        Website w = (Website)ac;
                        w.Open();
                        break;

                     // window
                     case 1:

                         Window win = (Window)ac;
                         // Each window activity is hidden for the session and remembered in
                         // _selected_wins, and the tray's Show Windows item appears.
                         win.Hide();

                         if (_is_win_hotkeys_registried == false)
                         {

                             _hotkeys.RegisterHotkey((HotkeyUtilities.KeyFlags)Enum.Parse(typeof(HotkeyUtilities.KeyFlags),_option.HotkeyForHidingUnrelatedApp.Modifiers.ToString()), _option.HotkeyForHidingUnrelatedApp.MyHotkey);

                             _hotkeys.RegisterHotkey((HotkeyUtilities.KeyFlags)Enum.Parse(typeof(HotkeyUtilities.KeyFlags), _option.HotkeyForShowingUnrelatedApp.Modifiers.ToString()), _option.HotkeyForShowingUnrelatedApp.MyHotkey);

                             _is_win_hotkeys_registried = true;
                         }

                         _mnuShowWins.Visible = true;
                         _selected_wins.Add(win);
                        break;

                 }
            }

            {
                // This is null when the event did not come from a PictureBox. The timer receives
                // it together with the task.
                PictureBox pb = sender as PictureBox;

                _ft = new FormTimer(e.task, pb);

                _ft.TimerFormClosed += new FormTimer.TimerFormClosedHandler(ft_TimerFormClosed);
                _ft.BreakTimerTrigger += new FormTimer.BreakTimerTriggerHandler(ft_BreakTimerTrigger);

                _ft.Show();
            }
        }

        /// <summary>
        /// Shows a tray balloon for one second. Break type 1 uses the short-break text and 2 uses
        /// the long-break text. Any other value leaves the text empty.
        /// </summary>
        void ft_BreakTimerTrigger(object sender, int breaktype)
        {

            string title = MyResourceManager.getInstance("stayfocused2").getString("balloon_tip_title_break");
            string text = string.Empty;

            switch (breaktype)
            {

                case 1:
                    text = MyResourceManager.getInstance("stayfocused2").getString("balloon_tip_text_short_break");
                    break;

                case 2:
                    text = MyResourceManager.getInstance("stayfocused2").getString("balloon_tip_text_long_break");
                    break;

            }

            this.notifyIcon1.ShowBalloonTip(1000, title, text, ToolTipIcon.Info);

        }

        /// <summary>
        /// Runs when the timer form closes. If IsDone is true, the task is saved as status 2 and
        /// the view is rebuilt. Otherwise only the task's panel buttons are adjusted, based on
        /// whether the timer closed from btnFocus or btnRedo. Both paths then restore hidden icons
        /// and windows, drop the timer and show the list.
        /// </summary>
        void ft_TimerFormClosed(bool IsDone, FormTimerEventArgs e)
        {
            _spent = e.task.Spent;
 
            if(IsDone)
            {
                e.task.Status = 2;
                e.task.Save();
                PerformWhichButtonToClick(e.task);
            }
            else
            {
                TaskListPanel tlp =  GetTaskPanel(e.task.Id);

                if (tlp != null && e.ClickedButton.Name.Equals("btnFocus"))
                {
                      tlp.setFocusedButtonEnable();
                      tlp.setDoneButtonDisable();
                }      
              
                else if (tlp != null && e.ClickedButton.Name.Equals("btnRedo"))
                {
                      tlp.setDoneButtonDisable();
                }
                
            }

            if (_selected_desk != null && _selected_desk.Visable == false)
            {
                _selected_desk.ShowIcons();
            }

            if (_selected_wins.Count > 0)
            {
                foreach (Window w in _selected_wins)
                {
                    w.Show();
                }

                // Clearing the list stops later hotkeys and tray clicks from acting on windows of
                // a finished session.
                _selected_wins.Clear();
            }

            _ft = null;

            this.Show();
        }



        /// <summary>
        /// Rebuilds the current view by reading the code stored in lblCurrentPanel and clicking the
        /// matching button or drop-down item. An unknown code does nothing.
        /// </summary>
        void PerformWhichButtonToClick(Task tk)
        {
                   
  

            if (this.lblCurrentPanel.Text.Equals(1008.ToString()))
            {
                this.tsbToday.PerformClick();
            }

            else if (this.lblCurrentPanel.Text.Equals(1009.ToString()))
            {
                this.tsbPlan.DropDown.Items[0].PerformClick();

            }

            else if (this.lblCurrentPanel.Text.Equals(1013.ToString()))
            {

                this.tsbPlan.DropDown.Items[1].PerformClick();
            }
   
           
            else if (this.lblCurrentPanel.Text.Equals(1012.ToString()))
            {
                this.tsbPlan.DropDown.Items[2].PerformClick();
            }

            else if (this.lblCurrentPanel.Text.Equals(1010.ToString()))
            {
                this.tsbHistory.DropDown.Items[0].PerformClick();
            }

            else if (this.lblCurrentPanel.Text.Equals(1011.ToString()))
            {

                this.tsbHistory.DropDown.Items[1].PerformClick();
            }

        }

        /// <summary>
        /// Marks the task done. If a timer is open, its accept button is clicked first so the
        /// timer's close handling runs before the task is saved with status 2.
        /// </summary>
        void tlp_TaskIsDone(object sender, TaskPanelEventArgs e)
        {
            _spent = e.task.Spent;
            if (_ft != null)
            {
                _ft.AcceptButton.PerformClick();
            }

            e.task.Status = 2;
            // _spent holds the value left by the timer closed just above, or else the task's own.
            e.task.Spent = _spent;
            e.task.Save();

            PerformWhichButtonToClick(e.task);

            // All four session toggles are hidden because marking the task done ends the session
            // state shown in the tray.
            _mnuShowWins.Visible = _mnuShowIcons.Visible = _mnuHideWins.Visible = _mnuHideIcons.Visible = false;

        }

        /// <summary>
        /// Asks for confirmation. Only on Yes, and only when Delete returns true, is the current
        /// view rebuilt. Otherwise the list stays as it is.
        /// </summary>
        void tlp_TaskIsDeleted(object sender, TaskPanelEventArgs e)
        {
            System.Windows.Forms.DialogResult ret =
                MessageBox.Show(MyResourceManager.getInstance("stayfocused").getString("delete_task_message"), "Info", MessageBoxButtons.YesNo);

            if (ret == System.Windows.Forms.DialogResult.Yes)
            {
                // The cast assumes the sender is a PictureBox nested three levels inside its
                // TaskListPanel. An InvalidCastException is thrown otherwise.
                PictureBox pictureBox = (PictureBox)sender;

                TaskListPanel taskListPanel =
                    (TaskListPanel)pictureBox.Parent.Parent.Parent;

                if (e.task.Delete() == true)
                {
                    PerformWhichButtonToClick(e.task);
                }


            }
        }
        void fts_TaskIsSaved(object sender, FormTaskSettingEventArgs args)
        {
             PerformWhichButtonToClick(args.task);
        }

        /// <summary>
        /// Opens an empty task form unless the shared flag shows one is already open. Saving a task
        /// rebuilds the current view.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (Application.is_task_setting_form_loaded == false)
            {
                FormTaskSetting fts =
                    new FormTaskSetting();

                fts.TaskIsSaved += new FormTaskSetting.TaskIsSavedHandler(fts_TaskIsSaved);

                fts.Show(this);
                
                Application.is_task_setting_form_loaded = true;
            }

        }

        void RestoreTasks()
        {
            Tasks.Initizale();
        }

        /// <summary>
        /// Reloads the shared options before opening the option form, so the form shows the stored
        /// values. The shared flag keeps it to a single open form.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {

            if (Application.is_option_form_loaded == false)
            {

                _option.Initizale();

                FormOption so =
                    new FormOption(_option);

                so.Show(this);

                Application.is_option_form_loaded = true;
            }
            
        }
 
        /// <summary>
        /// On close, it unregisters all hotkeys and brings back any icons or windows a running
        /// session had hidden, so they do not stay hidden after the app exits.
        /// </summary>
        private void FormTaskList_FormClosed(object sender, FormClosedEventArgs e)
        {
            this._hotkeys.UnregisterHotkeys();

            if (_selected_desk != null && _selected_desk.Visable == false)
            {
                _selected_desk.ShowIcons();
            }

            if (_selected_wins.Count > 0)
            {
                foreach (Window w in _selected_wins)
                {
                    w.Show();
                }
            }
        }

        /// <summary>
        /// Opens the report form once. While the shared flag is set, further clicks do nothing.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (Application.is_report_form_loaded == false)
            {
                FormReport form_report =
                    new FormReport();

                form_report.Show(this);

                 Application.is_report_form_loaded=true;
            }
        }

        /// <summary>
        /// Flips the sort order between 0 and 1, swaps the arrow image to match, and rebuilds the
        /// current view with the new order.
        /// </summary>
        private void tsbSuqence_Click(object sender, EventArgs e)
        {
            _pre_task_order_by = _task_order_by;

            if (_pre_task_order_by == 0)
            {
                _task_order_by = 1;

                tsbSuqence.Image = Resources.arrow_up;
            }
            else
            {
                _task_order_by = 0;

                tsbSuqence.Image = Resources.arrow_down;
            }

            switch (_current_panel)
            {
                 case 1008:
                    InitizaleTodayTaskPanels();
                    break;

                case 1009:
                    InitizaleTomorrowTaskPanels();
                    break;

                case 1010:
                    InitizaleYesterdayTaskPanels();
                    break;

                case 1011:
                    InitizaleLastSevenDayTaskPanels();
                    break;

                case  1013 :
                    InitizaleNextSevenDayTaskPanels();
                    break;

                case 1012 :
                    InitizaleNoDateTaskPanels();
                    break;
            }
        }

        private void tsb_buy_now_Click(object sender, EventArgs e)
        {

            Website w = new Website();

            w.Path = "http://www.vendor.example/buysf.html";

            w.Open();
        }

        private void tsb_home_Click(object sender, EventArgs e)
        {
            Website w = new Website();

            w.Path = "http://www.vendor.example/";

            w.Open();
        }

        private void tsbhelp_Click_1(object sender, EventArgs e)
        {
            Website w = new Website();

            w.Path = "http://www.vendor.example/support.html";

            w.Open();
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the tray icon and image list,
        /// before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the bottom toolstrip (add, report, options), the top toolstrip (view buttons,
        /// date label, links, sort button), the tray icon and the hidden lblCurrentPanel, and hooks
        /// Load, FormClosed and the button clicks. The constructor later overrides several of these
        /// values, such as size, margins and scaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTaskList));
            this.tsbtnMainTool = new System.Windows.Forms.ToolStrip();
            this.tsbAddTask = new System.Windows.Forms.ToolStripButton();
            this.tsbViewReport = new System.Windows.Forms.ToolStripButton();
            this.tsbSetOption = new System.Windows.Forms.ToolStripButton();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tsbtnSecondTool = new System.Windows.Forms.ToolStrip();
            this.tsbToday = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPlan = new System.Windows.Forms.ToolStripDropDownButton();
            this.tomorrowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.next7DaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbHistory = new System.Windows.Forms.ToolStripDropDownButton();
            this.yesterdayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.last7DaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDate = new System.Windows.Forms.ToolStripLabel();
            this.tsb_buy_now = new System.Windows.Forms.ToolStripButton();
            this.tsb_home = new System.Windows.Forms.ToolStripLabel();
            this.tsbhelp = new System.Windows.Forms.ToolStripLabel();
            this.tsbSuqence = new System.Windows.Forms.ToolStripButton();
            this.lblCurrentPanel = new System.Windows.Forms.Label();
            this.tsbtnMainTool.SuspendLayout();
            this.tsbtnSecondTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsbtnMainTool
            // 
            this.tsbtnMainTool.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsbtnMainTool.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsbtnMainTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddTask,
            this.tsbViewReport,
            this.tsbSetOption});
            this.tsbtnMainTool.Location = new System.Drawing.Point(0, 657);
            this.tsbtnMainTool.Name = "tsbtnMainTool";
            this.tsbtnMainTool.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsbtnMainTool.Size = new System.Drawing.Size(414, 25);
            this.tsbtnMainTool.TabIndex = 1;
            this.tsbtnMainTool.Text = "toolStrip1";
            // 
            // tsbAddTask
            // 
            this.tsbAddTask.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddTask.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddTask.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.tsbAddTask.Name = "tsbAddTask";
            this.tsbAddTask.Size = new System.Drawing.Size(23, 22);
            this.tsbAddTask.Text = "tsbAddTask";
            this.tsbAddTask.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tsbViewReport
            // 
            this.tsbViewReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbViewReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbViewReport.Margin = new System.Windows.Forms.Padding(155, 1, 0, 2);
            this.tsbViewReport.Name = "tsbViewReport";
            this.tsbViewReport.Size = new System.Drawing.Size(23, 22);
            this.tsbViewReport.Text = "tsbViewReport";
            this.tsbViewReport.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // tsbSetOption
            // 
            this.tsbSetOption.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSetOption.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetOption.Margin = new System.Windows.Forms.Padding(0);
            this.tsbSetOption.Name = "tsbSetOption";
            this.tsbSetOption.Size = new System.Drawing.Size(23, 25);
            this.tsbSetOption.Text = "tsbSetOption";
            this.tsbSetOption.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tsbtnSecondTool
            // 
            this.tsbtnSecondTool.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsbtnSecondTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbToday,
            this.toolStripSeparator1,
            this.tsbPlan,
            this.tsbHistory,
            this.lblDate,
            this.tsb_buy_now,
            this.tsb_home,
            this.tsbhelp,
            this.tsbSuqence});
            this.tsbtnSecondTool.Location = new System.Drawing.Point(0, 0);
            this.tsbtnSecondTool.Name = "tsbtnSecondTool";
            this.tsbtnSecondTool.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsbtnSecondTool.Size = new System.Drawing.Size(414, 29);
            this.tsbtnSecondTool.TabIndex = 2;
            this.tsbtnSecondTool.Text = "toolStrip1";
            // 
            // tsbToday
            // 
            this.tsbToday.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToday.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbToday.Image = ((System.Drawing.Image)(resources.GetObject("tsbToday.Image")));
            this.tsbToday.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToday.Name = "tsbToday";
            this.tsbToday.Size = new System.Drawing.Size(24, 26);
            this.tsbToday.Text = "toolStripButton1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
            // 
            // tsbPlan
            // 
            this.tsbPlan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPlan.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tomorrowToolStripMenuItem,
            this.next7DaysToolStripMenuItem,
            this.noDateToolStripMenuItem});
            this.tsbPlan.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbPlan.Image = ((System.Drawing.Image)(resources.GetObject("tsbPlan.Image")));
            this.tsbPlan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPlan.Name = "tsbPlan";
            this.tsbPlan.Size = new System.Drawing.Size(33, 26);
            this.tsbPlan.Text = "toolStripButton2";
            // 
            // tomorrowToolStripMenuItem
            // 
            this.tomorrowToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tomorrowToolStripMenuItem.Name = "tomorrowToolStripMenuItem";
            this.tomorrowToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.tomorrowToolStripMenuItem.Text = "Tomorrow";
            // 
            // next7DaysToolStripMenuItem
            // 
            this.next7DaysToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.next7DaysToolStripMenuItem.Name = "next7DaysToolStripMenuItem";
            this.next7DaysToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.next7DaysToolStripMenuItem.Text = "Next 7 Days";
            // 
            // noDateToolStripMenuItem
            // 
            this.noDateToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noDateToolStripMenuItem.Name = "noDateToolStripMenuItem";
            this.noDateToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.noDateToolStripMenuItem.Text = "No Date";
            // 
            // tsbHistory
            // 
            this.tsbHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbHistory.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.yesterdayToolStripMenuItem,
            this.last7DaysToolStripMenuItem});
            this.tsbHistory.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbHistory.Image = ((System.Drawing.Image)(resources.GetObject("tsbHistory.Image")));
            this.tsbHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHistory.Name = "tsbHistory";
            this.tsbHistory.Size = new System.Drawing.Size(33, 26);
            this.tsbHistory.Text = "toolStripButton3";
            // 
            // yesterdayToolStripMenuItem
            // 
            this.yesterdayToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.yesterdayToolStripMenuItem.Name = "yesterdayToolStripMenuItem";
            this.yesterdayToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.yesterdayToolStripMenuItem.Text = "Yesterday";
            // 
            // last7DaysToolStripMenuItem
            // 
            this.last7DaysToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.last7DaysToolStripMenuItem.Name = "last7DaysToolStripMenuItem";
            this.last7DaysToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.last7DaysToolStripMenuItem.Text = "Last 7 Days";
            // 
            // lblDate
            // 
            this.lblDate.Font = new System.Drawing.Font("Segoe UI Symbol", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Margin = new System.Windows.Forms.Padding(80, 1, 0, 2);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(116, 26);
            this.lblDate.Text = "toolStripLabel1";
            // 
            // tsb_buy_now
            // 
            this.tsb_buy_now.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_buy_now.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsb_buy_now.Image = Resources.BuyNow_copy;
            this.tsb_buy_now.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsb_buy_now.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_buy_now.Margin = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this.tsb_buy_now.Name = "tsb_buy_now";
            this.tsb_buy_now.Size = new System.Drawing.Size(46, 29);
            this.tsb_buy_now.Click += new System.EventHandler(this.tsb_buy_now_Click);
            // 
            // tsb_home
            // 
            this.tsb_home.Font = new System.Drawing.Font("Segoe UI Symbol", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsb_home.IsLink = true;
            this.tsb_home.LinkVisited = true;
            this.tsb_home.Name = "tsb_home";
            this.tsb_home.Size = new System.Drawing.Size(32, 12);
            this.tsb_home.Text = "Home";
            this.tsb_home.VisitedLinkColor = System.Drawing.SystemColors.Highlight;
            this.tsb_home.Click += new System.EventHandler(this.tsb_home_Click);
            // 
            // tsbhelp
            // 
            this.tsbhelp.Font = new System.Drawing.Font("Segoe UI Symbol", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbhelp.IsLink = true;
            this.tsbhelp.LinkVisited = true;
            this.tsbhelp.Name = "tsbhelp";
            this.tsbhelp.Size = new System.Drawing.Size(25, 12);
            this.tsbhelp.Text = "Help";
            this.tsbhelp.VisitedLinkColor = System.Drawing.SystemColors.Highlight;
            this.tsbhelp.Click += new System.EventHandler(this.tsbhelp_Click_1);
            // 
            // tsbSuqence
            // 
            this.tsbSuqence.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbSuqence.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSuqence.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSuqence.Name = "tsbSuqence";
            this.tsbSuqence.Size = new System.Drawing.Size(23, 4);
            this.tsbSuqence.Click += new System.EventHandler(this.tsbSuqence_Click);
            // 
            // lblCurrentPanel
            // 
            this.lblCurrentPanel.AutoSize = true;
            this.lblCurrentPanel.Location = new System.Drawing.Point(12, 42);
            this.lblCurrentPanel.Name = "lblCurrentPanel";
            this.lblCurrentPanel.Size = new System.Drawing.Size(95, 12);
            this.lblCurrentPanel.TabIndex = 3;
            this.lblCurrentPanel.Text = "lblCurrentPanel";
            this.lblCurrentPanel.Visible = false;
            // 
            // FormTaskList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 682);
            this.Controls.Add(this.lblCurrentPanel);
            this.Controls.Add(this.tsbtnSecondTool);
            this.Controls.Add(this.tsbtnMainTool);
            this.Name = "FormTaskList";
            this.Text = "FormTaskList";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormTaskList_FormClosed);
            this.Load += new System.EventHandler(this.FormTaskList_Load);
            this.tsbtnMainTool.ResumeLayout(false);
            this.tsbtnMainTool.PerformLayout();
            this.tsbtnSecondTool.ResumeLayout(false);
            this.tsbtnSecondTool.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
 
    }

}
