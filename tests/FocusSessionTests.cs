/*
 * Drives one task's focus session end to end. Each test saves a task whose activities are a file,
 * a web address, a wallpaper with hidden icons and the window of _notes, starts the main window,
 * and presses row buttons or calls timer handlers by name. Results are read from the task file
 * written back to disk, from Shell, from _notes.Visible and from a log written by a script named
 * xdg-open placed first on PATH. The static constructor sets up that script once per class. The
 * instance constructor resets the Option singleton and clears the log before each test, and
 * Dispose disposes _notes after each one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ClassLibrary;
using stayfocused2;
using WindowsShell;
using Xunit;

namespace stayfocused2.Tests
{
    /// <summary>
    /// A task's focus session through TaskPanelList and TaskPanel2 as the main window joins them.
    /// </summary>
    public class FocusSessionTests : TestHome
    {
        /// <summary>
        /// Path of the log the xdg-open script appends to, one line per call with its first
        /// argument; set once in the static constructor and read by Opened.
        /// </summary>
        private static readonly string OpenerLog;

        /// <summary>
        /// Runs once, before any test of the class; the GUID in the directory name gives each run
        /// its own directory and log.
        /// </summary>
        static FocusSessionTests()
        {
            // The system's opener, here one that writes down what it was asked to open.
            string bin = Path.Combine(Path.GetTempPath(), "stayfocused2-opener-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(bin);
            OpenerLog = Path.Combine(bin, "opened.log");
            // The script appends its first argument to OpenerLog, so each launch resolved to
            // xdg-open becomes one line of the log; it relies on /bin/sh.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"" + OpenerLog + "\"\n");
            // Without the execute bit the script could not be run by name; WaitForExit makes sure
            // the bit is set before any test launches anything.
            Process.Start("chmod", "+x \"" + Path.Combine(bin, "xdg-open") + "\"").WaitForExit();
            // Putting the directory ahead of the rest of PATH makes this script the xdg-open found
            // first, for the whole test process.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>
        /// A real form whose handle StartWithTask records as a Window activity, so hiding and
        /// showing the task's windows can be seen in its Visible property.
        /// </summary>
        private readonly Form _notes = new Form { Text = "Notes" };

        /// <summary>
        /// xUnit builds a new instance for every test, so this body and the _notes initializer run
        /// before each test.
        /// </summary>
        public FocusSessionTests()
        {
            // Option is a singleton that outlives a test, so every setting the tests rely on is
            // set again here; F5 to F8 with no modifier keys become the four hotkeys the hotkey
            // test presses.
            Option o = Option.GetInstance();
            o.TimerFormVisible = true;
            o.BreakTip = true;
            o.TickingSound = false;
            o.PlaySound = false;
            o.MiniFormToWhere = 1;
            o.HotkeyForHidingIcon = new Hotkey(Keys.F5, 0);
            o.HotkeyForShowingIcon = new Hotkey(Keys.F6, 0);
            o.HotkeyForHidingUnrelatedApp = new Hotkey(Keys.F7, 0);
            o.HotkeyForShowingUnrelatedApp = new Hotkey(Keys.F8, 0);
            // Clearing the log keeps launches from an earlier test out of what Opened returns.
            if (File.Exists(OpenerLog)) File.Delete(OpenerLog);
        }

        /// <summary>
        /// The main window with one task of today holding a file, a web site, a wallpaper with
        /// hidden icons and the hidden window "Notes".
        /// </summary>
        private FormTaskList2 StartWithTask(Action<Task> more = null)
        {
            // Shown first, so that a later hide is visible as Visible turning false.
            _notes.Show();
            string file = Path.Combine(DataFolder, "notes.txt");
            File.WriteAllText(file, "notes");
            // A blank 4 by 4 bitmap is enough for a wallpaper file that Shell.Wallpaper can be
            // compared with.
            using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(4, 4)) picture.Save(Wallpaper);
            // Duration 60 and the four activities are set before more runs, so a caller can add
            // activities or overwrite Duration, as the time-up test does with 2.
            SaveTask("Write report", 0, t =>
            {
                t.Duration = 60;
                t.Activities.Items.Add(new Activity { Path = file });
                t.Activities.Items.Add(new Website { Path = "http://localhost/docs" });
                t.Activities.Items.Add(new Desktop { Wallpaper = Wallpaper, Visable = false });
                // The form's handle is stored as a 64-bit number in hWnd.
                t.Activities.Items.Add(new Window { hWnd = _notes.Handle.ToInt64(), Title = "Notes" });
                if (more != null) more(t);
            });
            // The main window is started only after the task and its files are on disk.
            return StartMainWindow();
        }

        private string Wallpaper
        {
            get { return Path.Combine(DataFolder, "sea.png"); }
        }

        /// <summary>
        /// The task list is the form's flpTaskContainer field.
        /// </summary>
        private static TaskPanelList List(FormTaskList2 form)
        {
            return Field<TaskPanelList>(form, "flpTaskContainer");
        }

        private static void Tick(object owner, string handler, int times = 1)
        {
            // Calls the named handler with a null sender and empty arguments, once per count; a
            // count of zero or less calls nothing.
            for (int i = 0; i < times; i++) Call(owner, handler, null, EventArgs.Empty);
        }

        private Task Saved(Task task)
        {
            // Reads the task file back rather than returning the object in memory, so assertions
            // check what was saved.
            return ReadBack(TaskFile(task));
        }

        private static bool Delivered(TaskPanelList list, Keys key, IMessageFilter hotkeys = null)
        {
            // The key code goes in as WParam and zero as LParam, aimed at the list's handle.
            Message m = Message.Create(list.Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero);
            // A filter passed in is used even after the list has dropped it, which lets a test
            // probe a filter that options have freed; with no filter passed and list.Hotkeys null
            // this line would throw.
            return (hotkeys ?? list.Hotkeys).PreFilterMessage(ref m);
        }

        private string[] Opened()
        {
            // Launches finish in other processes, so this polls up to 50 times with 100 ms pauses,
            // about five seconds, until two lines exist; with fewer than two launches the whole
            // wait is spent.
            for (int i = 0; i < 50 && (!File.Exists(OpenerLog) || File.ReadAllLines(OpenerLog).Length < 2); i++) Thread.Sleep(100);
            // Sorting makes the result independent of which launch wrote first; with no log the
            // result is an empty array.
            return File.Exists(OpenerLog) ? File.ReadAllLines(OpenerLog).OrderBy(l => l).ToArray() : new string[0];
        }

        public override void Dispose()
        {
            // _notes is disposed before the base cleanup runs.
            _notes.Dispose();
            base.Dispose();
        }

        [Fact]
        public void StartRunsTheActivitiesAndOpensTheTimerWindow()
        {
            FormTaskList2 form = StartWithTask();
            TaskPanel2 row = Rows(form).Single();

            // The first click on tsbStart of an idle task starts it.
            Click(row, "tsbStart");

            Assert.Equal("Write report", OpenForm<FormTimeTicker2>().Text);
            // Status 4 is what a started task is saved with.
            Assert.Equal(4, Saved(row.Task).Status);
            // Only the file and the web address go through the opener; the wallpaper and window
            // activities do not.
            Assert.Equal(new[] { Path.Combine(DataFolder, "notes.txt"), "http://localhost/docs" }, Opened());
            // The Desktop activity, with Visable false, sets the wallpaper and hides the icons,
            // and the Window activity hides _notes.
            Assert.Equal(Wallpaper, Shell.Wallpaper);
            Assert.False(Shell.IconsVisible);
            Assert.False(_notes.Visible);
        }

        [Fact]
        public void MissingFileGivesItsMessage()
        {
            // A fifth activity names a file that does not exist, after the four usual ones.
            FormTaskList2 form = StartWithTask(t => t.Activities.Items.Add(new Activity { Path = "/tmp/no-such-file.txt" }));

            // Each dialog shown during the click is collected and closed so that the click
            // returns.
            List<Form> shown = CloseDialogsWhileShowing(() => Click(Rows(form).Single(), "tsbStart"));

            // Exactly one dialog appears for the one missing file.
            Assert.Single(shown);
        }

        [Fact]
        public void HotkeysHideAndShowIconsAndWindowsWhileTheTaskRuns()
        {
            FormTaskList2 form = StartWithTask();
            TaskPanelList list = List(form);
            Click(Rows(form).Single(), "tsbStart");

            // F6 and F8 show and F5 and F7 hide, matching the constructor's hotkeys; each handled
            // key returns true.
            Assert.True(Delivered(list, Keys.F6));
            Assert.True(Shell.IconsVisible);
            Assert.True(Delivered(list, Keys.F5));
            Assert.False(Shell.IconsVisible);
            Assert.True(Delivered(list, Keys.F8));
            Assert.True(_notes.Visible);
            Assert.True(Delivered(list, Keys.F7));
            Assert.False(_notes.Visible);
            // F9 is not one of the hotkeys, so the filter leaves it unhandled.
            Assert.False(Delivered(list, Keys.F9));

            // Hotkeys turned off in the options while the task runs are freed then, and its end
            // has none left to free.
            IMessageFilter hotkeys = list.Hotkeys;
            // The filter was kept in a local before options run, because turning hotkeys off
            // leaves the list without it.
            Click(form, "tsbSetOption");
            Field<CheckBox>(OpenForm<FormOption>(), "chkEnableHotkeys").Checked = false;
            Field<Button>(OpenForm<FormOption>(), "btnOK").PerformClick();
            // Lets the messages queued by closing the options dialog run before the check.
            System.Windows.Forms.Application.DoEvents();
            Assert.False(Delivered(list, Keys.F6, hotkeys));
            // On the running task this button ends it; status 2 is the done status used throughout
            // these tests.
            Click(Rows(form).Single(), "tsbStarAndCheck");
            Assert.Equal(2, Saved(Rows(form).Single().Task).Status);
        }

        /// <summary>
        /// The hide and show items that the tray menu offers as it opens.
        /// </summary>
        private static string[] TrayItems(FormTaskList2 form)
        {
            // Raises the tray menu's opening handler by name so the four items set their Available
            // flags; the result keeps the fixed order of the array below.
            Call(form, "OfferTrayItems", null, new System.ComponentModel.CancelEventArgs());
            return new[] { "_mnuHideWins", "_mnuShowWins", "_mnuHideIcons", "_mnuShowIcons" }
                .Where(item => Field<ToolStripItem>(form, item).Available).ToArray();
        }

        [Fact]
        public void TrayOffersTheItemThatMatchesWhatIsHiddenNow()
        {
            FormTaskList2 form = StartWithTask();
            // Before any task runs nothing is hidden, so none of the four items is offered.
            Assert.Empty(TrayItems(form));
            Click(Rows(form).Single(), "tsbStart");
            // After start both the windows and the icons are hidden, so only the two show items
            // appear.
            Assert.Equal(new[] { "_mnuShowWins", "_mnuShowIcons" }, TrayItems(form));

            Click(form, "_mnuShowWins");
            Assert.True(_notes.Visible);
            // Each menu click flips one pair only: showing windows swaps _mnuShowWins for
            // _mnuHideWins while the icon pair stays as it was.
            Assert.Equal(new[] { "_mnuHideWins", "_mnuShowIcons" }, TrayItems(form));
            Click(form, "_mnuShowIcons");
            Assert.True(Shell.IconsVisible);
            Assert.Equal(new[] { "_mnuHideWins", "_mnuHideIcons" }, TrayItems(form));
            Click(form, "_mnuHideWins");
            Assert.False(_notes.Visible);
            Assert.Equal(new[] { "_mnuShowWins", "_mnuHideIcons" }, TrayItems(form));

            Click(Rows(form).Single(), "tsbStarAndCheck");
            // Ending the task restores both, and the tray offers none of the four again.
            Assert.Empty(TrayItems(form));
        }

        [Fact]
        public void PauseKeepsTheCountAndAddsAnInterruption()
        {
            FormTaskList2 form = StartWithTask();
            TaskPanel2 row = Rows(form).Single();
            Click(row, "tsbStart");
            // Three ticks of the counting timer advance _count; its value is read rather than
            // assumed.
            Tick(row, "_counting_timer_Tick", 3);
            int counted = Field<int>(row, "_count");

            // A second click on the running task pauses it.
            Click(row, "tsbStart");

            Assert.True(row.IsPaused);
            Task saved = Saved(row.Task);
            // The pause saves status 3, one interruption, and the count so far in
            // TempEstimatedTime.
            Assert.Equal(3, saved.Status);
            Assert.Equal(1, saved.Interruptions);
            Assert.Equal(counted, saved.TempEstimatedTime);

            // A third click resumes; after one more tick the count is above the paused value, so
            // resuming continues from it rather than from zero.
            Click(row, "tsbStart");
            Tick(row, "_counting_timer_Tick");
            Assert.False(row.IsPaused);
            Assert.True(Field<int>(row, "_count") > counted);
        }

        [Fact]
        public void PausedTaskComesBackPausedAfterARestart()
        {
            FormTaskList2 form = StartWithTask();
            TaskPanel2 row = Rows(form).Single();
            Click(row, "tsbStart");
            Tick(row, "_counting_timer_Tick", 3);
            Click(row, "tsbStart");
            // Disposing the form ends this window, so the next one is built only from what is on
            // disk.
            form.Dispose();

            FormTaskList2 second = StartMainWindow();
            TaskPanel2 again = Rows(second).Single();

            Assert.Equal(3, again.Task.Status);
            // The saved interruption count comes back into the row's _interruptions.
            Assert.Equal(1, Field<int>(again, "_interruptions"));

            // Resumed, and running at the next start, it goes on from what the pause saved.
            Click(again, "tsbStart");
            second.Dispose();
            TaskPanel2 running = Rows(StartMainWindow()).Single();
            Tick(running, "_counting_timer_Tick", 2);
            Click(running, "tsbStarAndCheck");
            Task saved = Saved(running.Task);
            // Spent 5 is the 3 ticks before the pause plus the 2 after the second restart, and
            // resuming added no further interruption.
            Assert.Equal(5, saved.Spent);
            Assert.Equal(1, saved.Interruptions);
        }

        [Fact]
        public void DoneSavesTheSpentTimeAndRestoresIconsAndWindows()
        {
            FormTaskList2 form = StartWithTask();
            TaskPanel2 row = Rows(form).Single();
            Click(row, "tsbStart");
            Tick(row, "_counting_timer_Tick", 2);

            // Done on the running task after two ticks.
            Click(row, "tsbStarAndCheck");

            Task saved = Saved(row.Task);
            Assert.Equal(2, saved.Status);
            // Spent is checked as at least the two ticks.
            Assert.True(saved.Spent >= 2);
            Assert.Null(OpenForm<FormTimeTicker2>());
            Assert.True(Shell.IconsVisible);
            Assert.True(_notes.Visible);
            // Windows hidden for the task are no longer held in SelectedWins.
            Assert.Empty(List(form).SelectedWins);
            // The main window is left in a state other than minimized once the task ends.
            Assert.NotEqual(FormWindowState.Minimized, form.WindowState);
            // A done task's name is drawn struck through.
            Assert.True(Field<ToolStripTextBox>(row, "tslTaskName").Font.Strikeout);
        }

        [Fact]
        public void DoneOnAPausedTaskLeavesTheRunningTaskAlone()
        {
            // Saved before StartWithTask, so the list holds two tasks of the same day.
            SaveTask("Read mail", 0);
            FormTaskList2 form = StartWithTask();
            TaskPanel2 mail = Rows(form).Single(r => r.Task.Name == "Read mail");
            TaskPanel2 report = Rows(form).Single(r => r.Task.Name == "Write report");
            // Starting then pausing Read mail leaves it paused when Write report starts.
            Click(mail, "tsbStart");
            Click(mail, "tsbStart");
            Click(report, "tsbStart");

            Click(mail, "tsbStarAndCheck");

            Assert.Equal(2, Saved(mail.Task).Status);
            // Done on the paused task changes only that task: Write report stays the running panel
            // with its timer window, and the icons and _notes stay hidden.
            Assert.Same(report, List(form).RunningTaskPanel);
            Assert.Equal("Write report", OpenForm<FormTimeTicker2>().Text);
            Assert.False(Shell.IconsVisible);
            Assert.False(_notes.Visible);
        }

        [Fact]
        public void UncheckStarRenameEstimateAndDeleteChangeTheTask()
        {
            // The task begins done, with 600 spent and 2 interruptions.
            FormTaskList2 form = StartWithTask(t => { t.Status = 2; t.Spent = 600; t.Interruptions = 2; });
            TaskPanel2 row = Rows(form).Single();

            // On a done task this button undoes done: status 1, with spent and interruptions reset
            // to 0.
            Click(row, "tsbStarAndCheck");
            Task saved = Saved(row.Task);
            Assert.Equal(1, saved.Status);
            Assert.Equal(0, saved.Spent);
            Assert.Equal(0, saved.Interruptions);

            // On a task that is not done the same button toggles Starred, on and then off.
            Click(row, "tsbStarAndCheck");
            Assert.True(Saved(row.Task).Starred);
            Click(row, "tsbStarAndCheck");
            Assert.False(Saved(row.Task).Starred);

            // A click on the name box makes it editable; Enter saves a name that is not empty.
            ToolStripTextBox name = Field<ToolStripTextBox>(row, "tslTaskName");
            // OnClick is raised by name on the inner TextBox, which makes the name box editable.
            Call(name.TextBox, "OnClick", EventArgs.Empty);
            Assert.False(name.ReadOnly);
            name.Text = "Write the report";
            Call(row, "tslTaskName_KeyUp", name, new KeyEventArgs(Keys.Enter));
            Assert.Equal("Write the report", Saved(row.Task).Name);
            // An empty name on Enter is not saved; the previous name stays.
            name.Text = "";
            Call(row, "tslTaskName_KeyUp", name, new KeyEventArgs(Keys.Enter));
            Assert.Equal("Write the report", Saved(row.Task).Name);

            // Choosing 25 minutes saves Duration 1500, that is 25 times 60; dialogs raised by the
            // change are closed.
            CloseDialogsWhileShowing(() => Field<ToolStripComboBox>(row, "tscbMinutes").Text = "25");
            Assert.Equal(1500, Saved(row.Task).Duration);

            Click(row, "menuEdit");
            // Edit opens the settings dialog bound to this same row through its _tp field.
            Assert.Same(row, Field<TaskPanel2>(OpenForm<FormTaskSetting>(), "_tp"));

            // Delete asks first; answering Yes removes the row and its task file.
            AnswerDialogsWhileShowing(() => Click(row, "menuDelete"), f => f.DialogResult = DialogResult.Yes);
            Assert.Empty(Rows(form));
            Assert.False(File.Exists(TaskFile(row.Task)));
        }

        [Fact]
        public void TimeUpContinuesOrEndsTheTask()
        {
            // With BreakTip off, the only dialog expected during the ticks is the time-up mask.
            Option.GetInstance().BreakTip = false;
            // Duration 2 replaces 60, so three ticks run past the end of the task.
            FormTaskList2 form = StartWithTask(t => t.Duration = 2);
            TaskPanel2 row = Rows(form).Single();
            Click(row, "tsbStart");
            System.Drawing.Rectangle covered = System.Drawing.Rectangle.Empty;

            List<Form> shown = AnswerDialogsWhileShowing(() => Tick(row, "_counting_timer_Tick", 3),
                f => { covered = f.Bounds; Call(f, "btnContinue_Click", null, EventArgs.Empty); });
            Assert.IsType<FormAlertMask>(Assert.Single(shown));
            // The mask covers the primary monitor from its top left corner.
            Assert.Equal(new System.Drawing.Rectangle(System.Drawing.Point.Empty, SystemInformation.PrimaryMonitorSize), covered);
            // Continue sets both the row's count and the timer window's count back to 0 and leaves
            // the counting timer running.
            Assert.Equal(0, Field<int>(row, "_count"));
            Assert.True(Field<System.Windows.Forms.Timer>(row, "_counting_timer").Enabled);
            Assert.Equal(0, Field<int>(OpenForm<FormTimeTicker2>(), "_count"));

            // Three more ticks reach the end again; this time Done ends the task with status 2 and
            // closes the timer window.
            AnswerDialogsWhileShowing(() => Tick(row, "_counting_timer_Tick", 3),
                f => Field<Button>(f, "btnDone").PerformClick());
            Assert.Equal(2, Saved(row.Task).Status);
            Assert.Null(OpenForm<FormTimeTicker2>());
        }

        [Fact]
        public void TimerWindowKeepsItsOpacityAndPinForNextTime()
        {
            FormTaskList2 form = StartWithTask();
            TaskPanel2 row = Rows(form).Single();
            Click(row, "tsbStart");
            FormTimeTicker2 ticker = OpenForm<FormTimeTicker2>();
            // The pin state is read before the toggle, so the check does not depend on its
            // default.
            bool pinned = ticker.TopMost;

            // tsm55o sets the opacity to 0.55, tsmBringToFront flips the pin, and tsmExit closes
            // the timer window.
            Click(ticker, "tsm55o");
            Click(ticker, "tsmBringToFront");
            Click(ticker, "tsmExit");

            Assert.Null(OpenForm<FormTimeTicker2>());
            // Two clicks pause and resume the running task, and the resume opens a new timer
            // window.
            Click(row, "tsbStart");
            Click(row, "tsbStart");
            ticker = OpenForm<FormTimeTicker2>();
            // The new window takes the kept opacity, compared to two decimals, and the flipped
            // pin.
            Assert.Equal(0.55, ticker.Opacity, 2);
            Assert.Equal(!pinned, ticker.TopMost);
        }

        [Fact]
        public void BreaksComeAtTheirIntervals()
        {
            // A short break every 2 ticks and a long break every 6.
            Option.GetInstance().ShortBreakInterval = 2;
            Option.GetInstance().LongBreakInterval = 6;
            FormTaskList2 form = StartWithTask();
            TaskPanel2 row = Rows(form).Single();
            List<int> breaks = new List<int>();
            // Subscribed before the task starts, so every break of the run is recorded.
            List(form).BreakAlert += code => breaks.Add(code);
            Click(row, "tsbStart");

            // Six ticks give breaks at ticks 2, 4 and 6; at 6 the long break takes the place of
            // the short one, so the codes read 5000, 5000, 5001.
            Tick(row, "_break_timer_Tick", 6);

            Assert.Equal(new[] { 5000, 5000, 5001 }, breaks);
        }

        [Fact]
        public void DailyReminderOfALaterTaskMovesItToToday()
        {
            // Saved at offset 1, so it lists under the tomorrow view.
            SaveTask("Plan trip", 1);
            FormTaskList2 form = StartMainWindow();
            Click(form, "mnuTOMORROW");
            TaskPanel2 row = Rows(form).Single();

            Click(row, "menuReminder");
            FormReminder reminder = OpenForm<FormReminder>();
            Field<RadioButton>(reminder, "rbON").Checked = true;
            // The repeat is chosen by its value, 6000, in the combo box.
            Field<ComboBox>(reminder, "cbRepeat").SelectedValue = 6000;
            Field<Button>(reminder, "btnOK").PerformClick();

            // Turning the reminder on moves the task: it leaves the tomorrow view and its old file
            // is gone.
            Assert.Empty(Rows(form));
            Assert.False(File.Exists(TaskFile(row.Task)));
            // It now lists under today, with repeat code 6000 kept.
            Click(form, "mnuTODAY");
            Assert.Equal(new[] { "Plan trip" }, RowNames(form));
            Assert.Equal(6000, Rows(form).Single().Task.Reminder.RepeatingType);
        }

        [Fact]
        public void WeeklyReminderShowsTheRepeatIcon()
        {
            // A reminder on the hour keeps its time.
            SaveTask("Water plants", 0, t => t.Reminder = new Reminder { Time = DateTime.Today.AddHours(9) });
            FormTaskList2 form = StartMainWindow();
            TaskPanel2 row = Rows(form).Single();

            Click(row, "menuReminder");
            FormReminder reminder = OpenForm<FormReminder>();
            Field<ComboBox>(reminder, "cbRepeat").SelectedValue = 6001;
            Field<Button>(reminder, "btnOK").PerformClick();

            // 6001 is saved, and the 9:00 time of day is unchanged.
            Assert.Equal(6001, Saved(row.Task).Reminder.RepeatingType);
            Assert.Equal(TimeSpan.FromHours(9), Saved(row.Task).Reminder.Time.TimeOfDay);
            // With a repeat set, tsbRepeat is shown with the resource text once_a_week as its tool
            // tip.
            Assert.True(Field<ToolStripButton>(row, "tsbRepeat").Visible);
            Assert.Equal(MyResourceManager.GetInstance("stayfocused2").getString("once_a_week"), Field<ToolStripButton>(row, "tsbRepeat").ToolTipText);
        }

        [Fact]
        public void DailyTaskOfYesterdayIsRepeatedOnLoad()
        {
            // A done task of the previous day with repeat code 6000.
            Task old = SaveTask("Stretch", -1, t =>
            {
                t.Status = 2;
                t.Reminder = new Reminder { RepeatingType = 6000 };
            });

            // Starting the main window repeats the task while loading.
            FormTaskList2 form = StartMainWindow();

            TaskPanel2 row = Rows(form).Single();
            Assert.Equal("Stretch", row.Task.Name);
            // The repeat lists under today with status 1, and the old task file is removed.
            Assert.Equal(1, row.Task.Status);
            Assert.False(File.Exists(TaskFile(old)));
        }
    }
}
