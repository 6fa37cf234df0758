/*
 * Drives the main window's dialogs the way a user would. Each test starts FormTaskList2 and clicks
 * a toolbar button or a row's menu. It then fills the dialog's controls, reached by their field
 * names, and presses OK or Cancel. Finally it checks what reached the task files under DataFolder,
 * the options read back through Option.Initizale, the lists file, and the main window. A form
 * titled Notes gives the hide-windows tab a real window of this process to pick. The helpers that
 * close or answer pop-up dialogs return what was shown, so tests can count the messages.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClassLibrary;
using Microsoft.Reporting.WinForms;
using stayfocused2;
using Xunit;

namespace stayfocused2.Tests
{
    /// <summary>
    /// Creating and editing a task, the options and the report, through the dialogs as the main
    /// window opens them.
    /// </summary>
    public class DialogTests : TestHome
    {
        /// <summary>
        /// Its handle is what saved Window activities store and what the edit dialog must find
        /// checked again; Dispose closes it after each test.
        /// </summary>
        private readonly Form _notes = new Form { Text = "Notes" };

        public override void Dispose()
        {
            _notes.Dispose();
            base.Dispose();
        }

        private string OnlyTaskFile()
        {
            // Built as folder + "\" + name, the same form FileUtilities.getFiles gives;
            // Assert.Single fails unless exactly one .tsk file was written.
            return DataFolder + "\\" + Path.GetFileName(Assert.Single(Directory.GetFiles(DataFolder, "*.tsk")));
        }

        [Fact]
        public void NewTaskIsSavedWithItsFilesSitesWallpaperIconsAndWindows()
        {
            // Shown before the dialog opens, so it is among the open top-level windows when the
            // hide-windows list is filled.
            _notes.Show();
            string file = Path.Combine(DataFolder, "plan.txt");
            File.WriteAllText(file, "plan");
            string wallpaper = Path.Combine(DataFolder, "sea.png");
            // A 4 by 4 bitmap, so the wallpaper path points at a real image file.
            using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(4, 4)) picture.Save(wallpaper);
            FormTaskList2 form = StartMainWindow();

            Click(form, "tsbAdd");
            FormTaskSetting dialog = OpenForm<FormTaskSetting>();
            Field<TextBox>(dialog, "txtName").Text = "Plan the week";
            Field<TextBox>(dialog, "txtDescription").Text = "Mondays";
            Field<NumericUpDown>(dialog, "numDucration").Value = 25;
            TabControl tabs = Field<TabControl>(dialog, "tabControl1");
            Call(dialog, "AddFileToTheFileList", file);
            tabs.SelectedIndex = 1;
            Field<TextBox>(dialog, "txtURL").Text = "http://localhost/calendar";
            Field<Button>(dialog, "btnAddURL").PerformClick();
            // The same address is added a second time; the later assertion of a single Website
            // expects this click to add no duplicate.
            Field<Button>(dialog, "btnAddURL").PerformClick();
            tabs.SelectedIndex = 2;
            Call(dialog, "AddImageToPictureBox", wallpaper);
            Field<CheckBox>(dialog, "chkHideDeskIcon").Checked = true;
            tabs.SelectedIndex = 3;
            ListView windows = Field<ListView>(dialog, "lvWindows");
            windows.Items.Cast<ListViewItem>().Single(i => i.Text == "Notes").Checked = true;
            Field<Button>(dialog, "btnOK").PerformClick();
            // Lets messages queued by OK run before the saved file and the main window's rows are
            // read.
            System.Windows.Forms.Application.DoEvents();

            Task saved = ReadBack(OnlyTaskFile());
            Assert.Equal("Plan the week", saved.Name);
            Assert.Equal("Mondays", saved.Description);
            // The 25 minutes set in the dialog are stored as seconds: 25 × 60 = 1500.
            Assert.Equal(1500, saved.Duration);
            // 11008 is the today code (DisplayConstant.SCHEDULE_DATE_TODAY), kept because no date
            // option was changed.
            Assert.Equal(11008, saved.StartDate);
            // Matched by exact type, because Website, Desktop and Window are Activity subclasses
            // that OfType<Activity> would also return.
            Assert.Equal(file, saved.Activities.Items.OfType<Activity>().Single(a => a.GetType() == typeof(Activity)).Path);
            Assert.Equal("http://localhost/calendar", saved.Activities.Items.OfType<Website>().Single().Path);
            Assert.Equal(_notes.Handle.ToInt64(), saved.Activities.Items.OfType<Window>().Single().hWnd);
            Desktop desk = saved.Activities.Items.OfType<Desktop>().Single();
            Assert.Equal(wallpaper, desk.Wallpaper);
            // Checking chkHideDeskIcon saves Visable as false.
            Assert.False(desk.Visable);
            Assert.Equal(new[] { "Plan the week" }, RowNames(form));
        }

        [Fact]
        public void CancelWritesNothing()
        {
            FormTaskList2 form = StartMainWindow();

            Click(form, "tsbAdd");
            Field<Button>(OpenForm<FormTaskSetting>(), "btnCancel").PerformClick();

            Assert.Empty(Directory.GetFiles(DataFolder, "*.tsk"));
        }

        [Fact]
        public void EditOpensWithTheTaskAndReportsAChangedDateAndList()
        {
            _notes.Show();
            // Two lists are saved first, so cmbType has the values 1 and 2 to show and to switch
            // between.
            Tags.GetInstance().Items.Add(new Tag { Name = "Work", Id = 1 });
            Tags.GetInstance().Items.Add(new Tag { Name = "Home", Id = 2 });
            Tags.GetInstance().Save();
            // Day offset 0 makes this a today task, which the rdToday assertion below relies on.
            SaveTask("Write report", 0, t =>
            {
                t.Type = 1;
                t.Activities.Items.Add(new Website { Path = "http://localhost/docs" });
                t.Activities.Items.Add(new Desktop { Visable = false });
                t.Activities.Items.Add(new Window { hWnd = _notes.Handle.ToInt64() });
            });
            FormTaskList2 form = StartMainWindow();
            bool dateChanged = false, typeChanged = false;

            Click(Rows(form).Single(), "menuEdit");
            FormTaskSetting dialog = OpenForm<FormTaskSetting>();
            // Subscribed after the dialog opens; the handler records whether the edit changed the
            // date and whether it changed the list.
            dialog.TaskIsEdited += (s, e, date, type) => { dateChanged = date; typeChanged = type; };
            Assert.Equal("Write report", Field<TextBox>(dialog, "txtName").Text);
            // SelectedValue is compared as a boxed long, so the combo's values must be longs; an
            // int 1 would not be equal.
            Assert.Equal(1L, Field<ComboBox>(dialog, "cmbType").SelectedValue);
            Assert.Equal("http://localhost/docs", Field<ListView>(dialog, "lvWebsite").Items.Cast<ListViewItem>().Single().Text);
            // The stored Desktop with Visable false shows as a checked hide-icons box.
            Assert.True(Field<CheckBox>(dialog, "chkHideDeskIcon").Checked);
            Assert.True(Field<RadioButton>(dialog, "rdToday").Checked);
            // The hide-windows tab is shown before its list is read; the next test saves without
            // opening this tab and expects the stored windows kept.
            Field<TabControl>(dialog, "tabControl1").SelectedIndex = 3;
            Assert.True(Field<ListView>(dialog, "lvWindows").Items.Cast<ListViewItem>().Single(i => i.Text == "Notes").Checked);

            Field<RadioButton>(dialog, "rdTomorrow").Checked = true;
            // Moving the task to tomorrow and to list 2 should set both flags passed by
            // TaskIsEdited.
            Field<ComboBox>(dialog, "cmbType").SelectedValue = 2L;
            Field<Button>(dialog, "btnOK").PerformClick();
            System.Windows.Forms.Application.DoEvents();

            Assert.True(dateChanged);
            Assert.True(typeChanged);
            // Once moved to tomorrow, the task leaves the main window's rows, which hold only
            // today's task here.
            Assert.Empty(Rows(form));
            Task saved = ReadBack(OnlyTaskFile());
            // 11009 is the tomorrow code, DisplayConstant.SCHEDULE_DATE_TOMORROW.
            Assert.Equal(11009, saved.StartDate);
            Assert.Equal(2, saved.Type);
        }

        [Fact]
        public void EditWithoutTheHideWindowsTabKeepsTheStoredWindows()
        {
            _notes.Show();
            SaveTask("Write report", 0, t => t.Activities.Items.Add(new Window { hWnd = _notes.Handle.ToInt64(), Title = "Notes" }));
            FormTaskList2 form = StartMainWindow();

            Click(Rows(form).Single(), "menuEdit");
            FormTaskSetting dialog = OpenForm<FormTaskSetting>();
            // Only the name changes and tab 3 is never selected, so the window list is never
            // filled from the shell.
            Field<TextBox>(dialog, "txtName").Text = "Write the report";
            Field<Button>(dialog, "btnOK").PerformClick();
            System.Windows.Forms.Application.DoEvents();

            Task saved = ReadBack(OnlyTaskFile());
            Assert.Equal("Write the report", saved.Name);
            // The Window stored before the edit survives with the same handle.
            Assert.Equal(_notes.Handle.ToInt64(), saved.Activities.Items.OfType<Window>().Single().hWnd);
        }

        [Fact]
        public void CustomDateIsSavedAsThePickedDayInAnyTimeZone()
        {
            string zone = Environment.GetEnvironmentVariable("TZ");
            // TZ is read for the local zone, and ClearCachedData drops the cached
            // TimeZoneInfo.Local, so the change takes effect inside this process.
            Environment.SetEnvironmentVariable("TZ", "Asia/Tokyo");
            TimeZoneInfo.ClearCachedData();
            try
            {
                FormTaskList2 form = StartMainWindow();
                Click(form, "tsbAdd");
                FormTaskSetting dialog = OpenForm<FormTaskSetting>();
                // A day picked late in the evening, as the calendar gives it.
                DateTime day = DateTime.Today.AddDays(3);
                Field<RadioButton>(dialog, "rdCustomzie").Checked = true;
                // At 23:00 the picked day has one hour left, so any shift of the stored time of an
                // hour or more toward later lands on the next day and fails the Date comparison
                // below.
                Field<DateTimePicker>(dialog, "picker").Value = new DateTime(day.Year, day.Month, day.Day, 23, 0, 0);
                Field<Button>(dialog, "btnOK").PerformClick();

                Assert.Equal(day, ReadBack(OnlyTaskFile()).StartLocalTime.Date);
            }
            finally
            {
                // Restores the previous zone; a null value removes TZ again where it was unset
                // before the test.
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void WallpaperThatIsNoImageOrGoneGivesItsMessage()
        {
            string notes = Path.Combine(DataFolder, "notes.txt");
            File.WriteAllText(notes, "notes");
            // The saved wallpaper points at a file that does not exist.
            SaveTask("Write report", 0, t => t.Activities.Items.Add(new Desktop { Wallpaper = Path.Combine(DataFolder, "gone.png") }));
            FormTaskList2 form = StartMainWindow();

            // Opening the edit dialog shows exactly one message, for the missing wallpaper.
            Assert.Single(CloseDialogsWhileShowing(() => Click(Rows(form).Single(), "menuEdit")));
            FormTaskSetting dialog = OpenForm<FormTaskSetting>();
            // A file drop carrying a text file instead of an image.
            DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { notes }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            // The drop of a file that is not an image shows exactly one message.
            Assert.Single(CloseDialogsWhileShowing(() => Call(dialog, "pictureBox1_DragDrop", null, drop)));

            // After both failures the wallpaper box stays empty.
            Assert.Null(Field<PictureBox>(dialog, "picWallpaper").Image);
        }

        private static FormOption OpenOptions(FormTaskList2 form)
        {
            Click(form, "tsbSetOption");
            return OpenForm<FormOption>();
        }

        [Fact]
        public void OptionsSavedByOkAreReadBack()
        {
            FormTaskList2 form = StartMainWindow();
            FormOption options = OpenOptions(form);
            Field<CheckBox>(options, "chkAutoStart").Checked = true;
            Field<CheckBox>(options, "chkMinimizeMe").Checked = true;
            Field<CheckBox>(options, "chkAudioAlerts").Checked = true;
            Field<TextBox>(options, "txtMusic").Text = "/tmp/bell.wav";
            Field<NumericUpDown>(options, "numOpacity").Value = 85;
            Field<CheckBox>(options, "chkTimerFormVisible").Checked = false;
            Field<ComboBox>(options, "cmbMiniWhere").SelectedValue = 2;
            Field<NumericUpDown>(options, "numShortBreak").Value = 20;
            Field<NumericUpDown>(options, "numLongBreak").Value = 90;
            TextBox hidingIcons = Field<TextBox>(options, "txtHotkey4HidingIcon");
            // The key event gives "Alt+Ctrl+B", because Hotkey.ToString writes the modifiers in
            // Alt, Ctrl, Shift order.
            Call(options, "txtHotkey4HidingIcon_KeyDown", hidingIcons, new KeyEventArgs(Keys.B | Keys.Control | Keys.Alt));
            Assert.Equal("Alt+Ctrl+B", hidingIcons.Text);
            Field<Button>(options, "btnOK").PerformClick();

            // What OK saved comes back over other values in memory.
            Option o = Option.GetInstance();
            // These in-memory values differ from what OK saved; Initizale must replace them with
            // the saved ones.
            o.Opacity = 0.3;
            o.AlertMusic.Path = string.Empty;
            o.Minimize2Traybar = false;
            o.ShortBreakInterval = 60;
            o.HotkeyForHidingIcon = new Hotkey(Keys.Z, 0);
            Option.Initizale();

            Assert.True(o.AutoStart);
            Assert.True(o.Minimize2Traybar);
            Assert.Equal("/tmp/bell.wav", o.AlertMusic.Path);
            // The 85 percent from the dialog becomes 0.85, compared to 3 decimal places.
            Assert.Equal(0.85, o.Opacity, 3);
            Assert.False(o.TimerFormVisible);
            Assert.Equal(2, o.MiniFormToWhere);
            // Break lengths are entered in minutes and kept in seconds: 20 × 60 = 1200 and 90 × 60
            // = 5400.
            Assert.Equal(20 * 60, o.ShortBreakInterval);
            Assert.Equal(90 * 60, o.LongBreakInterval);
            // Alt (1) | Control (2) gives modifiers 3 with key B, matching the combination typed
            // above.
            Assert.Equal(new Hotkey(Keys.B, (int)(ModifierKeys.Alt | ModifierKeys.Control)), o.HotkeyForHidingIcon);
            // Auto start is stored as a value named stayfocused2 under the current user's Run key.
            Microsoft.Win32.RegistryKey run = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
            Assert.NotNull(run.GetValue("stayfocused2"));

            options = OpenOptions(form);
            Field<CheckBox>(options, "chkAutoStart").Checked = false;
            // DEFAULT.wav is expected to be saved as an empty alert path, as the last assertion
            // checks.
            Field<TextBox>(options, "txtMusic").Text = "DEFAULT.wav";
            Field<Button>(options, "btnOK").PerformClick();
            // Unchecking auto start removes the Run value.
            Assert.Null(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run").GetValue("stayfocused2"));
            Assert.Equal(string.Empty, Option.GetInstance().AlertMusic.Path);
        }

        [Fact]
        public void CancelKeepsTheSavedOptions()
        {
            FormTaskList2 form = StartMainWindow();
            FormOption options = OpenOptions(form);
            Field<CheckBox>(options, "chkBreakTip").Checked = false;

            Field<Button>(options, "btnCancel").PerformClick();

            // BreakTip keeps its default of true, and Cancel writes no setting.ini.
            Assert.True(Option.GetInstance().BreakTip);
            Assert.False(File.Exists(Path.Combine(DataFolder, "setting.ini")));
        }

        [Fact]
        public void AddedAndDeletedListsReachTheListsFileAndTheMainWindow()
        {
            // Home is saved first, so the second half of the test has a list to delete.
            Tags.GetInstance().Items.Add(new Tag { Name = "Home", Id = 2 });
            Tags.GetInstance().Save();
            FormTaskList2 form = StartMainWindow();
            FormOption options = OpenOptions(form);
            ArrayList deleted = null;
            // TypeListChanged hands over the deleted lists; after an OK that only adds, the list
            // is empty.
            options.TypeListChanged += (types, isDeleted) => deleted = types;
            Field<TabControl>(options, "tplist_type").SelectedIndex = 3;
            // This Add runs with no name typed; the count of two tag controls after OK expects it
            // to add nothing.
            Field<Button>(options, "btnAdd").PerformClick();
            Field<ComboBox>(options, "comboBox1").Text = "Work";
            Field<Button>(options, "btnAdd").PerformClick();
            Field<Button>(options, "btnOK").PerformClick();

            // The stored path uses backslashes, which are turned into slashes so File.ReadAllText
            // can open it where the separator is a slash.
            Assert.Contains("<Name>Work</Name>", File.ReadAllText(Tags.GetInstance().FilePath.Replace('\\', '/')));
            Assert.Empty(deleted);
            // Home and Work give two controls in the main window's tag panel.
            Assert.Equal(2, Field<FlowLayoutPanel>(form, "flpTagContainer").Controls.Count);

            options = OpenOptions(form);
            options.TypeListChanged += (types, isDeleted) => deleted = types;
            Field<TabControl>(options, "tplist_type").SelectedIndex = 3;
            Field<ComboBox>(options, "comboBox1").SelectedIndex = 0;
            // The delete asks for confirmation, which is answered Yes.
            AnswerDialogsWhileShowing(() => Field<Button>(options, "btnDelete").PerformClick(), f => f.DialogResult = DialogResult.Yes);
            Field<Button>(options, "btnOK").PerformClick();

            string lists = File.ReadAllText(Tags.GetInstance().FilePath.Replace('\\', '/'));
            Assert.DoesNotContain("Home", lists);
            Assert.Contains("Work", lists);
            // The deleted list handed back is Home.
            Assert.Equal("Home", ((Tag)Assert.Single(deleted)).Name);
            Assert.Single(Field<FlowLayoutPanel>(form, "flpTagContainer").Controls);
        }

        private static int ReportRows(FormReport report)
        {
            // Lets pending messages run so the report has refreshed; Controls[0] is the
            // DataGridView that the ReportViewer under stubs adds.
            System.Windows.Forms.Application.DoEvents();
            return ((DataGridView)Field<ReportViewer>(report, "reportViewer2").Controls[0]).Rows.Count;
        }

        [Fact]
        public void ReportShowsTheTasksOfEachFilter()
        {
            // Two tasks today, one yesterday and one three days ago.
            SaveTask("today one", 0);
            SaveTask("today two", 0);
            SaveTask("yesterday", -1);
            SaveTask("three days ago", -3);
            FormTaskList2 form = StartMainWindow();

            Click(form, "tsbViewReport");
            FormReport report = OpenForm<FormReport>();

            // The report opens on today, which has the two today tasks.
            Assert.Equal(2, ReportRows(report));
            Field<Button>(report, "btnYestoday").PerformClick();
            Assert.Equal(1, ReportRows(report));
            Field<Button>(report, "btnLast7Days").PerformClick();
            Assert.Equal(1, ReportRows(report));
            // Picking the day three days back shows the one task of that day.
            Field<DateTimePicker>(report, "dateTimePicker1").Value = DateTime.Today.AddDays(-3);
            Assert.Equal(1, ReportRows(report));
            // A day 20 years back has no tasks.
            Field<DateTimePicker>(report, "dateTimePicker1").Value = DateTime.Today.AddDays(-20 * 365);
            Assert.Equal(0, ReportRows(report));
        }

        [Fact]
        public void FirstStartWithNoFilesKeepsTheDefaults()
        {
            FormTaskList2 form = StartMainWindow();

            Assert.Empty(Rows(form));
            // With no files, the window keeps 800 × 600, opacity 0.7, hotkeys on, order 1 and no
            // lists, and nothing is written to DataFolder.
            Assert.Equal(new System.Drawing.Size(800, 600), form.Size);
            Assert.Equal(0.7, Option.GetInstance().Opacity);
            Assert.True(Option.GetInstance().EnableHotkeys);
            Assert.Equal(1, FormSetting.GetInstance().OrderBy);
            Assert.Empty(Tags.GetInstance().Items);
            Assert.Empty(Directory.GetFiles(DataFolder));
        }
    }
}
