/*
 * Shows one TaskPanel2 per task in a flow layout and tracks which task is running. Each
 * InitializeBy method fills _filter_tasks through a Tasks filter, builds the panels in
 * InitializeControls, wires their events in InitizaleTaskPanel and adds them in one batch with
 * Load. When a panel is focused, the list ends the previous unpaused run, hides or minimizes the
 * parent form, shows or reuses a single FormTimeTicker2, and runs the task's activities. Those
 * activities can hide desktop icons and windows and register hotkeys, but hotkeys are registered
 * only after CreateHotkeys. When the running task is done, the timer window closes, icons and
 * windows come back, hotkeys are unregistered and the parent form is restored.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using ClassLibrary.IO;
using STAYFOCUSED = stayfocused2;
using stayfocused2.Constants;
using System.Collections;

#endregion

namespace stayfocused2
{
  /// <summary>
  /// The focus, restart, pause and done handlers take Parent as a Form and use it without a null
  /// check, so this list must sit directly on a Form before any task is run.
  /// </summary>
  public class TaskPanelList : FlowLayoutPanel
  {
    /// <summary>
    /// Raised with the breaktype from any panel's BreakTimerTrigger, passed on unchanged.
    /// </summary>
    public delegate void BreakAlertHandler(int breaktype);
    public event BreakAlertHandler BreakAlert;

    /// <summary>
    /// Raised with the task when a reminder is saved with Status 1.
    /// </summary>
    public delegate void ReminderAlertHandler(Task task_with_reminder);
    public event ReminderAlertHandler ReminderAlert;
    
    public delegate void TaskIsEditedHandler2();
    /// <summary>
    /// Raised after each edit saved from FormTaskSetting, once the panel has been removed or
    /// refreshed and the task data reloaded.
    /// </summary>
    public event TaskIsEditedHandler2 TaskIsEdited2;

    public delegate void TaskIsDeletedHandler();
    /// <summary>
    /// Raised from Delete after the panel is removed and disposed, before the task data is
    /// reloaded.
    /// </summary>
    public event TaskIsDeletedHandler TaskIsDeleted; 

    private Tasks _tasks;
    private Desktop _selected_desk;
    /// <summary>
    /// Windows hidden by window activities of focused tasks; they are shown again and the list is
    /// emptied only by RestoreDesktopAndWindows.
    /// </summary>
    private ArrayList _selected_wins = new ArrayList();
    private ClassLibrary.HotkeyUtilities _hotkeys;
    /// <summary>
    /// These two flags keep each hotkey pair from being registered twice during a run; they are
    /// reset whenever the hotkeys are unregistered.
    /// </summary>
    private bool _is_icon_hotkeys_registried;
    private bool _is_win_hotkeys_registried;

    /// <summary>
    /// 0 for date or month lists, 1 for type, 2 for status, 3 for starred; InitializeByName leaves
    /// the previous value. The handlers check 1, 2 and 3 to decide whether a changed panel leaves
    /// the list.
    /// </summary>
    private int _list_type;

    /// <summary>
    /// Batch of panels waiting for Load; Add replaces it with a one-element array.
    /// </summary>
    private Control[] _ctrls;
    private LinkedList<Task> _filter_tasks=new LinkedList<Task>();
    /// <summary>
    /// Holds the StartLocalTime of the last panel passed through InitizaleTaskPanel.
    /// </summary>
    private DateTime _perv_task_date;
    /// <summary>
    /// Panel whose timer is current: set by focus, restart, time-up and the timer window's play,
    /// cleared when that task is done.
    /// </summary>
    private TaskPanel2 _RunningTP;
    /// <summary>
    /// At most one timer window exists; the reference is cleared when it reports closing or when
    /// the running task is done, so the next run creates a new one.
    /// </summary>
    private FormTimeTicker2 _timer_ticker_form;
    private System.ComponentModel.IContainer components;

    //Public Methods******************************************
    public TaskPanelList()
    {
      InitializeComponent();

      // Shares the single Tasks instance, so every filter and reload works on the same task data.
      _tasks = Tasks.GetInstance();
    }

    public TaskPanelList(IContainer container)
      : this()
    {
      container.Add((IComponent)this);
    }

    public void InitializeTasks()
    {
      // Reloads the shared task data; handlers call this after a task is marked, done, deleted,
      // edited, unchecked or given a reminder.
      Tasks.Initizale();
    }

    public Tasks Tasks
    {
      get { return _tasks; }
    }
    //only in this app 
    public void CreateHotkeys()
    {
      // Reading Handle makes WinForms create the window handle if it does not exist yet, so hotkey
      // messages reach this control.
      _hotkeys = new ClassLibrary.HotkeyUtilities(this.Handle);
      _hotkeys.OnHotkey += 
         new ClassLibrary.HotkeyEventHandler(_hotkeys_OnHotkey);
    }

    public ClassLibrary.HotkeyUtilities Hotkeys
    {
        get { return _hotkeys; }
    }

    public void DisposeHotkeys()
    {
      // The registrations go first, so the running task's end has none left to free. With the
      // reference gone, LaunchActivies registers no new hotkeys.
      if (_hotkeys != null)
        _hotkeys.UnregisterHotkeys();
      _is_icon_hotkeys_registried = _is_win_hotkeys_registried = false;
      _hotkeys = null;
    }

    public Desktop SelectedDesk
    {
        get { return _selected_desk; }
    }

    public ArrayList SelectedWins
    {
        get { return _selected_wins; }
    }

    /// <summary>
    /// Compares the pressed hotkey with the four configured in Option, in order, and acts on the
    /// first match only; any other hotkey is ignored. The desk and windows affected are the ones
    /// chosen by the last launched task.
    /// </summary>
    private void _hotkeys_OnHotkey(ClassLibrary.Hotkey hotkey)
    {
      if (hotkey.Equals(Option.GetInstance().HotkeyForHidingIcon))
      {
        //hiding the desktop icons
        if (_selected_desk != null)
          _selected_desk.HideIcons();
      }
      else if (hotkey.Equals(Option.GetInstance().HotkeyForHidingUnrelatedApp))
      {
        //hiding the unrelated windows
        if (_selected_wins != null)
          foreach (Window win in _selected_wins)
            win.Hide();
      }
      else if (hotkey.Equals(Option.GetInstance().HotkeyForShowingIcon))
      {
        if (_selected_desk != null) 
          _selected_desk.ShowIcons();
      }
      else if (hotkey.Equals(Option.GetInstance().HotkeyForShowingUnrelatedApp))
      {
        if (_selected_wins != null)
          foreach (Window win in _selected_wins)
            win.Show();
      }
    }

    /// <summary>
    /// Icons are shown and the desk reference cleared only when its icons are currently hidden; a
    /// desk whose icons are visible keeps its reference.
    /// </summary>
    private void RestoreDesktopAndWindows()
    {
      //Show the desktop icons.
      if ((_selected_desk != null) && (!_selected_desk.Visable))
      {
        _selected_desk.ShowIcons();

        _selected_desk = null;
      }

      //Show unrelated windows.
      if (_selected_wins.Count > 0)
      {
        foreach (Window w in _selected_wins)
        {
          w.Show();
        }

        // Emptying the list after showing keeps the next run from showing these windows again.
        _selected_wins.Clear();
      }
    }

    /// <summary>
    /// Runs each activity of the caller's task in list order. A missing file only shows a message
    /// and the loop continues. If several desktop activities exist, the last one becomes
    /// _selected_desk.
    /// </summary>
    private void LaunchActivies(TaskPanel2 caller)
    {
      foreach (Activity activity in caller.Task.Activities.Items)
      {
        switch (activity.Type)
        {
          case ActivityConstant.ACTIVITY_TYPE_FILE:
            if (!FileUtilities.isFileExist(activity.Path))
            {
              MessageBox.Show("The File " + activity.Path + " does not exist.");
            }
            else
            {
              activity.Open();
            }
            break;
          case ActivityConstant.ACTIVITY_TYPE_DESKTOP:
            _selected_desk = (Desktop)activity;
            // The wallpaper changes only when a wallpaper path is set; an empty string skips the
            // change.
            if (_selected_desk.Wallpaper .Length > 0)
              _selected_desk .ChangeWallpaper();
            // Icons that are already visible by this check end the desktop case here, so they are
            // neither hidden nor given hotkeys.
            if (_selected_desk.Visable == true)
              break;
            _selected_desk.HideIcons();
            // Hotkeys are registered only when CreateHotkeys has run and this pair is not
            // registered yet.
            if ((_is_icon_hotkeys_registried == false) &&
                (_hotkeys != null))
            {
              // Enum.Parse turns the ToString of Modifiers into KeyFlags by name; a name KeyFlags
              // does not have makes it throw ArgumentException.
              _hotkeys.RegisterHotkey(
                (ClassLibrary.HotkeyUtilities.KeyFlags)
                Enum.Parse(typeof(ClassLibrary.HotkeyUtilities.KeyFlags),
                  Option.GetInstance().HotkeyForHidingIcon.Modifiers.ToString()),
                   Option.GetInstance().HotkeyForHidingIcon.MyHotkey);

              _hotkeys.RegisterHotkey(
                (ClassLibrary.HotkeyUtilities.KeyFlags)
                Enum.Parse(typeof(ClassLibrary.HotkeyUtilities.KeyFlags),
                  Option.GetInstance().HotkeyForShowingIcon.Modifiers.ToString()),
                   Option.GetInstance().HotkeyForShowingIcon.MyHotkey);

              _is_icon_hotkeys_registried = true;
            }
            break;
          case ActivityConstant.ACTIVITY_TYPE_WEBSITE:
            Website web = (Website)activity;
            web.Open();
            break;
          case ActivityConstant.ACTIVITY_TYPE_WINDOW:
            Window win = (Window)activity;
            win.Hide();
            if ((_is_win_hotkeys_registried == false) &&
                (_hotkeys != null))
            {
              _hotkeys.RegisterHotkey(
                (ClassLibrary.HotkeyUtilities.KeyFlags)
                Enum.Parse(typeof(ClassLibrary.HotkeyUtilities.KeyFlags),
                  Option.GetInstance().HotkeyForHidingUnrelatedApp.Modifiers.ToString()),
                     Option.GetInstance().HotkeyForHidingUnrelatedApp.MyHotkey);

              _hotkeys.RegisterHotkey(
                (ClassLibrary.HotkeyUtilities.KeyFlags)
                 Enum.Parse(typeof(ClassLibrary.HotkeyUtilities.KeyFlags),
                   Option.GetInstance().HotkeyForShowingUnrelatedApp.Modifiers.ToString()),
                      Option.GetInstance().HotkeyForShowingUnrelatedApp.MyHotkey);

              _is_win_hotkeys_registried = true;
            }

            // The hidden window is recorded so the show hotkey and RestoreDesktopAndWindows can
            // bring it back.
            _selected_wins.Add(win);
            break;
        }
      }
    }

    public int CurrentListType
    {
      get { return _list_type; }
    }

    /// <summary>
    /// Each InitializeBy method gives a new _filter_tasks list, fills it and appends its panels
    /// through Load; panels already in Controls are not removed here.
    /// </summary>
    public void InitializeByDate(int filter, int orderBy)
    {
      _list_type = 0;
      _filter_tasks = new LinkedList<Task>();

      Tasks.FilterBySchedule(filter, orderBy, _filter_tasks);

      InitializeControls(_filter_tasks);
      Load();
    }

    public SortedList<long, Task> TasksWithReminder
    { get { return Tasks.TasksWithReminder; } }

    public void InitializeByMonth(int month, int orderBy)
    {
      _list_type = 0;
      _filter_tasks = new LinkedList<Task>();

      Tasks.FilterByMonth(month, orderBy, _filter_tasks);

      InitializeControls(_filter_tasks);
      Load();
    }

    public void InitializeByType(long filter, int orderBy)
    {
      _list_type = 1;
      _filter_tasks = new LinkedList<Task>();

      Tasks.FilterByType(filter, orderBy, _filter_tasks);

      InitializeControls(_filter_tasks);
      Load();
    }

    public void InitializeByStarred(int orderBy)
    {
      _list_type = 3;
      _filter_tasks = new LinkedList<Task>();

      Tasks.FilterByStarred(orderBy, _filter_tasks);

      InitializeControls(_filter_tasks);
      Load();
    }

    /// <summary>
    /// _list_type keeps whatever the previous filter set, so removal rules from that list still
    /// apply.
    /// </summary>
    public void InitializeByName(String name, int orderBy)
    {
      _filter_tasks = new LinkedList<Task>();

      Tasks.FilterByName(name, orderBy, _filter_tasks);

      InitializeControls(_filter_tasks);
      Load();
    }

    public void InitializeByStatus(int status, int orderBy)
    {
      _list_type = 2;
      _filter_tasks = new LinkedList<Task>();

      // Status 5 selects every task through GetAll instead of a status filter.
      if (status == 5)
      {
        Tasks.GetAll(orderBy, _filter_tasks);
      }
      else
      {
        Tasks.FilterByStatus(status, orderBy, _filter_tasks);
      }

      InitializeControls(_filter_tasks);
      Load();
    }

    /// <summary>
    /// Moves panels whose task Status is 1 to the top. Enumerating a Stack gives the last pushed
    /// first, so their order is reversed: panels A and B at positions 2 and 5 become B at 0 and A
    /// at 1, and the other panels follow.
    /// </summary>
    public void InitializeByTime(int orderBy)
    {
      Stack<TaskPanel2> stack = new Stack<TaskPanel2>();

      foreach (Control ctrl in this.Controls)
      {
          if ((ctrl is TaskPanel2) && ((ctrl as TaskPanel2).Task.Status == 1))
          {
            stack.Push(ctrl as TaskPanel2);
          }                
      }

      int index = 0;

      foreach(TaskPanel2 tp in stack)
      {
        this.Controls.SetChildIndex(tp, index);
        index++;
      }
    }

    /// <summary>
    /// Returns the same list the current panels were built from, not a copy.
    /// </summary>
    public LinkedList<Task> CurrentTaskList
    {
      get { return _filter_tasks; }
    }

    /// <summary>
    /// Counts every child control; the cast needs every child to be a TaskPanel2, otherwise it
    /// throws InvalidCastException.
    /// </summary>
    public int TaskPanels
    {
      get
      {
        int con = 0;
        foreach (object q in this.Controls)
        {
          TaskPanel2 a = (TaskPanel2)q;
          con++;
        }
        return con;
      }
    }

    private void InitializeControls(LinkedList<Task> tasks)
    {
      // An empty result shows the inbox image as the list background; any task clears it.
      this.BackgroundImage = tasks.Count > 0 ? null : STAYFOCUSED.Properties.Resources.inbox_128; 

      _ctrls = new Control[tasks.Count];

      int i = 0;

      foreach (Task task in tasks)
      {
        TaskPanel2 tp = new TaskPanel2(task);

        InitizaleTaskPanel(tp);
        // Index is the panel's position in the filtered list, matching its slot in _ctrls.
        tp.Index = i;
        _ctrls[i] = tp;

        i++;
      }
    }

    private void Load()
    {
      // Suspending layout while adding the batch lets the flow layout be computed once in
      // ResumeLayout rather than once per panel.
      this.SuspendLayout();
      this.Controls.AddRange(_ctrls);
      this.ResumeLayout();
    }
    
    /// <summary>
    /// Initializes a panel, makes this list its parent and subscribes every panel event to this
    /// list's handlers.
    /// </summary>
    private void InitizaleTaskPanel(TaskPanel2 tp)
    {
      tp.Initialize();

      tp.Parent = this;

      tp.TaskNeedsToBeRemindedTrigger += 
        new TaskPanel2.TaskNeedsToBeRemindedHandler(this.tp_TaskNeedsToBeReminderTrigger);

      tp.TaskNeedsToBeEditedTrigger +=
        new TaskPanel2.TaskNeedsToBeEditedHander(this.tp_TaskNeedsToBeEditedTrigger);

      tp.TaskNeedsToBeDeletedTrigger += 
        new TaskPanel2.TaskNeedsToBeDeletedHandler(this.tp_TaskNeedsToBeDeletedTrigger);

      tp.TaskIsUnchecked += 
        new TaskPanel2.TaskIsUncheckedHandler(this.tp_TaskIsUnchecked);

      tp.TaskMarkIconClicked +=
        new TaskPanel2.TaskMarkIconClickedHandler(this.tp_TaskMarkIconClicked);

      tp.TaskIsDoneTrigger +=
        new TaskPanel2.TaskIsDoneHandler(this.tp_TaskIsDoneTrigger);

      tp.TaskIsFocusedTrigger += 
        new TaskPanel2.TaskIsFocusedHandler(this.tp_TaskIsFocusedTrigger);

      tp.TaskIsPausedTrigger +=
        new TaskPanel2.TaskIsPausedHandler(tp_TaskIsPausedTrigger);

      tp.TimerIsRestarted +=
        new TaskPanel2.TimerIsRestartedHandler(tp_TimerIsRestarted);

      tp.BreakTimerTrigger +=
        new TaskPanel2.BreakTimerTriggerHandler(this.tp_BreakTimerTrigger);
      
      tp.TimeIsUpTrigrrer += 
        new TaskPanel2.TimeIsUpHandler(this.tp_TimeIsUpTrigger);

      tp.ProgressBarLoad += 
        new TaskPanel2.ProgressBarLoadHandler(this.tp_ProgressBarLoad);
      
      //set margin for each task panel
      tp.Margin = new Padding(5, 1, 0, 0);

        _perv_task_date = tp.Task.StartLocalTime;
    }

    /// <summary>
    /// Only the timer window is paused here; _RunningTP stays set, so IsTaskNeed2Paused then
    /// depends on the panel's own IsPaused.
    /// </summary>
    private void tp_TaskIsPausedTrigger(TaskPanel2 caller)
    {
      if (_timer_ticker_form != null)
      {
        _timer_ticker_form.Pause();
      }
    }

    private void tp_ProgressBarLoad(TaskPanel2 caller)
    {}

    private void tp_TimeIsUpTrigger(TaskPanel2 caller)
    {
      _RunningTP = caller;
      FormAlertMask myTemporaryForm = new FormAlertMask(
        Option.GetInstance().Opacity, Option.GetInstance().AlertMusic.Path, Option.GetInstance().PlaySound);
      // Done closes the timer window, which Mono does not close while the overlay's modal loop
      // disables it, so Done runs once the overlay is closed.
      bool is_done = false;
      myTemporaryForm.TaskIsDone += delegate { is_done = true; };
      myTemporaryForm.TaskIsContinued += new FormAlertMask.TaskIsContinuedHandler(Form_AlertMask__TaskIsContinued);

      // ShowDialog blocks until the overlay is closed, so Continue runs while it is open and Done
      // only after it is disposed.
      myTemporaryForm.ShowDialog();
      myTemporaryForm.Dispose();
      if (is_done)
        Form_AlertMask_TaskIsDone();
    }

    private void Form_AlertMask__TaskIsContinued()
    {
      // Both the panel and the timer window start counting again from the task's Duration.
      _RunningTP.Continue2Count(_RunningTP.Task.Duration);
      if (_timer_ticker_form != null)
      {
        _timer_ticker_form.Continue2Count(_RunningTP.Task.Duration);
      }
    }

    private void Form_AlertMask_TaskIsDone()
    {
      _RunningTP.Done();
    }

    private void tp_BreakTimerTrigger(int breaktype)
    {
      if (BreakAlert != null)
      {
        BreakAlert(breaktype);
      }
    }

    /// <summary>
    /// A different task (other FileId) that is running and not paused is finished first; the same
    /// task or a paused one is left as it is. Unlike focus, this path launches no activities.
    /// </summary>
    private void tp_TimerIsRestarted(TaskPanel2 caller)
    {
      if ((_RunningTP != null) && (_RunningTP.Task.FileId != caller.Task.FileId) && (!_RunningTP.IsPaused))
      {
        _RunningTP.Done();
      }

      _RunningTP = caller;

      Form frm = this.Parent as Form;

      // MiniFormToWhere 2 hides the parent form; any other value keeps it visible but minimized.
      if (Option.GetInstance().MiniFormToWhere == 2)
      {
        frm.Visible = false;
      }
      else
      {
        frm.Visible = true;
        frm.WindowState = FormWindowState.Minimized;
      }

      if (Option.GetInstance().TimerFormVisible)
      {
        if (_timer_ticker_form == null)
        {
          // A new timer window gets its four event handlers once; a reused one is only
          // reinitialized, shown and played.
          _timer_ticker_form = new FormTimeTicker2(caller, _RunningTP.Task.Duration, _RunningTP.Task.TempEstimatedTime);
          _timer_ticker_form.TimerIsPaused += new FormTimeTicker2.TimerIsPausedHandler(timer_ticker_form_TimeIsPaused);
          _timer_ticker_form.TimerTickerFormClosed += 
            new FormTimeTicker2.TimerFormTickerClosedHandler(_timer_ticker_form_TimerTickerFormClosed);
          _timer_ticker_form.TaskIsDoneTrigger += 
            new FormTimeTicker2.TaskIsDoneHandler(timer_ticker_form_TaskIsDoneTrigger);
          _timer_ticker_form.TimerIsPlayed +=
            new FormTimeTicker2.TimerIsPlayedHandler(timer_ticker_form_TimerIsRestarted);
          _timer_ticker_form.Show();
        }
        else
        {
          _timer_ticker_form.Init(caller, _RunningTP.Task.Duration, _RunningTP.Task.TempEstimatedTime);
          _timer_ticker_form.Show();
          _timer_ticker_form.Play();
        }
      }
    }

    private void tp_TaskMarkIconClicked(TaskPanel2 caller, bool isMarked)
    {        
      // In the starred list, removing the star removes the panel at once.
      if (_list_type == 3 && !isMarked)
        this.Controls.Remove(caller);

      InitializeTasks();
    }

    /// <summary>
    /// Any running panel that is not paused is finished, even when it is the caller, and the timer
    /// window is finished with it; the caller then takes over with the given Duration and Count.
    /// </summary>
    private void tp_TaskIsFocusedTrigger(TaskPanel2 caller, int Duration, int Count)
    {
      if ((_RunningTP != null) && (!_RunningTP.IsPaused))
      {
        _RunningTP.Done();

        if (_timer_ticker_form != null)
        {
          _timer_ticker_form.Done();
        }
      }

      _RunningTP = caller;

      Form frm = this.Parent as Form; ;

      if (Option.GetInstance().MiniFormToWhere == 2)
      {
        frm.Visible = false;
      }
      else
      {
        frm.Visible = true;
        frm.WindowState = FormWindowState.Minimized;
      }

      if (Option.GetInstance().TimerFormVisible) // to Mini Form
        {
            if (_timer_ticker_form == null)
            {
                _timer_ticker_form = new FormTimeTicker2(caller, Duration, Count);
            _timer_ticker_form.TimerIsPaused += new FormTimeTicker2.TimerIsPausedHandler(timer_ticker_form_TimeIsPaused);
            _timer_ticker_form.TimerTickerFormClosed += 
              new FormTimeTicker2.TimerFormTickerClosedHandler(_timer_ticker_form_TimerTickerFormClosed);
            _timer_ticker_form.TaskIsDoneTrigger += 
              new FormTimeTicker2.TaskIsDoneHandler(timer_ticker_form_TaskIsDoneTrigger);
            _timer_ticker_form.TimerIsPlayed +=
              new FormTimeTicker2.TimerIsPlayedHandler(timer_ticker_form_TimerIsRestarted);
            _timer_ticker_form.Show();
            }
            else
            {
                _timer_ticker_form.Init(caller, Duration, Count);
                _timer_ticker_form.Show();
                _timer_ticker_form.Play();
            }
        }

      // The busy cursor covers the activity launch, which may open files and sites and show
      // message boxes.
      this.Cursor = Cursors.AppStarting;
      LaunchActivies(caller);//task action
      this.Cursor = Cursors.Default;
    }

    private void _timer_ticker_form_TimerTickerFormClosed()
    {
      _timer_ticker_form = null;
    }

    /// <summary>
    /// Play on the timer window makes its panel the running one and restarts that panel.
    /// </summary>
    private void timer_ticker_form_TimerIsRestarted(TaskPanelEventArgs e)
    {
      _RunningTP = e.Me;
      e.Me.Restart();
    }

    private void timer_ticker_form_TaskIsDoneTrigger(TaskPanelEventArgs e)
    {
      e.Me.Done();
    }

    /// <summary>
    /// Pausing from the timer window first brings the hidden or minimized parent form back so the
    /// paused task is visible.
    /// </summary>
    private  void timer_ticker_form_TimeIsPaused(TaskPanelEventArgs e)
    {
      Form frm = this.Parent as Form;
      if (frm.Visible == false)
      {
        frm.Visible = true;
      }
      if (frm.WindowState == FormWindowState.Minimized)
      {
        frm.WindowState = FormWindowState.Normal;
      }

      e.Me.Pause();
    }

    /// <summary>
    /// The running task's own completion, or completion while nothing runs, clears the run and
    /// closes the timer window.
    /// </summary>
    private void tp_TaskIsDoneTrigger(TaskPanel2 caller)
    {
      // Another task that is still running keeps its timer window, desktop, windows and hotkeys.
      if ((_RunningTP != null) && (_RunningTP.Task.FileId != caller.Task.FileId))
      {
        this.InitializeTasks();
        // Passing Count as the index puts the panel last, the same move made after a full cleanup
        // below.
        this.Controls.SetChildIndex(caller, this.Controls.Count);
        return;
      }

      _RunningTP = null;

      if (_timer_ticker_form != null)
      {
        _timer_ticker_form.Close();
        _timer_ticker_form = null;
      }

      this.InitializeTasks();

      //Bring always done taks to bottom
      this.Controls.SetChildIndex(caller, this.Controls.Count);

      RestoreDesktopAndWindows();

      // The flags are set only while _hotkeys is non-null and DisposeHotkeys clears them together
      // with it, so _hotkeys is non-null here.
      if (_is_icon_hotkeys_registried || _is_win_hotkeys_registried)
      {
        _hotkeys.UnregisterHotkeys();
        _is_icon_hotkeys_registried = _is_win_hotkeys_registried = false;
      }

      Form frm = this.Parent as Form;

      // A hidden form is only made visible; the window state is set to Normal only when the form
      // was visible and minimized.
      if (!frm.Visible)
      {
        frm.Visible = true;
      }
      else if (frm.WindowState == FormWindowState.Minimized)
      {
        frm.WindowState = FormWindowState.Normal;
      }
    }

    private void tp_TaskIsUnchecked(TaskPanel2 caller)
    {
      Unchecked(caller);
    }

    /// <summary>
    /// Deleting removes and disposes the panel, then reloads the shared task data.
    /// </summary>
    private void tp_TaskNeedsToBeDeletedTrigger(TaskPanel2 caller)
    {
      Delete(caller);
      this.InitializeTasks();
    }

    //frmTaskSetting
    private void tp_TaskNeedsToBeEditedTrigger(TaskPanel2 caller)
    {
      // The settings form is modeless and owned by this list; its TaskIsEdited event does the list
      // update.
      FormTaskSetting frmTaskSetting = new FormTaskSetting(caller);
      frmTaskSetting.TaskIsEdited += new FormTaskSetting.TaskIsEditedHandler(TaskIsEdited);

      frmTaskSetting.Show(this);
    }

    /// <summary>
    /// A changed date removes the panel from any list; a changed type removes it only from the type
    /// list (1); otherwise the panel refreshes in place.
    /// </summary>
    private void TaskIsEdited(object sender, TaskPanelEventArgs e, bool dateChanged, bool typeChanged)
    {
      if (dateChanged ||
         ((typeChanged) && (_list_type == 1)))
      {
        this.Controls.Remove(e.Me);
      }
      else
      {
        e.Me.RefreshMe();
      }

      this.InitializeTasks();

      if (TaskIsEdited2 != null)
        TaskIsEdited2();
    }

    private void tp_TaskNeedsToBeReminderTrigger(TaskPanel2 caller)
    {
      FormReminder frmReminder = new FormReminder(caller.Task.Reminder, caller);
      frmReminder.ReminderSavedTrigger += new FormReminder.ReminderSavedTriggerHandler(frmReminder_ReminderSavedTrigger);
      frmReminder.Show(this);
    }

    /// <summary>
    /// The saved reminder is a clone, so later edits to the form's object do not reach the task.
    /// </summary>
    private void frmReminder_ReminderSavedTrigger(Reminder reminder, TaskPanel2 tp)
    {
      //save the reminder
      tp.Task.Reminder = reminder.Clone() as Reminder;
      tp.Task.Save();

      //raise the pop-up message
      if ((reminder.Status == 1) && (ReminderAlert != null))
      {
        ReminderAlert(tp.Task);
      }
      
      //refresh the repeat icon
      if (reminder.RepeatingType != (int)AppRes.Repeating.Never)
      {
        // A OnceDuration reminder on a task whose StartDate is not ThisWeek deletes this task and
        // saves the one from Repeat(); that new task is not added to this list.
        if (reminder.RepeatingType == (int)AppRes.Repeating.OnceDuration &&
            tp.Task.StartDate != (int)AppRes.RecurringOption.ThisWeek)
        {
            this.Controls.Remove(tp);
            tp.Task.Delete();
            Task t = tp.Task.Repeat();
            t.Save();
        }
        else
        {
          tp.ShowRepeatIcon();
          tp.RefreshRepeatTooltip();  //refresh the reminder icon tooltip
        }
      }
      else
      {
        tp.HiddenRepeatIcon();
      }

      this.InitializeTasks();
    }

    /// <summary>
    /// Appends one panel through the same Load path; FormSetting is reloaded so its OrderBy is
    /// current, and OrderBy 1 moves the new panel to the top.
    /// </summary>
    public void Add(TaskPanel2 panel)
    {
      _ctrls = new Control[1];

      _ctrls[0] = panel;

      InitizaleTaskPanel(panel);

      Load();

      FormSetting.Initizale();

      if (FormSetting.GetInstance().OrderBy == 1)
      {
        this.Controls.SetChildIndex(_ctrls[0], 0);
      }
    }

    /// <summary>
    /// When the last child is removed, the inbox background is shown again.
    /// </summary>
    private void Delete(TaskPanel2 panel)
    {
      this.Controls.Remove(panel);
      panel.Dispose();

      if (this.Controls.Count == 0)
      {
        this.BackgroundImage = STAYFOCUSED.Properties.Resources.inbox_128;
      }

      if (TaskIsDeleted != null)
        TaskIsDeleted();
    }

    /// <summary>
    /// Outside the status list (2) an unchecked panel is moved to the top; in the status list it
    /// leaves the list.
    /// </summary>
    private void Unchecked(TaskPanel2 panel)
    {
      this.Controls.Remove(panel);

      if (_list_type != 2)
      {
        this.Controls.Add(panel);
        this.Controls.SetChildIndex(panel, 0);
      }

      this.InitializeTasks();
    }

    /// <summary>
    /// True while a run is in progress and not paused.
    /// </summary>
    public bool IsTaskNeed2Paused
    {
      get
      {
        return this._RunningTP != null && !this._RunningTP.IsPaused;
      }
    }

    public TaskPanel2 RunningTaskPanel
    {
      get { return _RunningTP; }
    }

    protected override void Dispose(System.Boolean disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Only creates the components container that Dispose releases.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
  }
    /// <summary>
    /// Carries a panel and its task for timer window events.
    /// </summary>
    public class TaskPanelEventArgs : EventArgs
    {
        Task _tk;
        TaskPanel2 _me;

        public TaskPanelEventArgs(Task tk, TaskPanel2 me)
        {
            _tk = tk;
            _me = me;
        }

        public TaskPanelEventArgs(TaskPanel2 me)
        {
            _me = me;
            // The task comes from Tag by an as cast, so it is null when Tag is not a Task.
            _tk = me.Tag as Task;
        }

        public Task Task
        {
            get { return _tk; }
        }

        public TaskPanel2 Me
        {
            get { return _me; }
        }
    }
}
