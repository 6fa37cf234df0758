/*
 * Covers the main window's own jobs: adding through the settings dialog, row order, the report
 * window, hotkeys, the tag and filter lists with search, tray balloon tips, the version attribute
 * and the layout saved on exit. Each test starts FormTaskList2, raises its handlers or menu items
 * by name, and checks rows, files in DataFolder, Option and the tray icon. State that must outlive
 * a window, such as the order and the size, is checked by disposing the window and starting a new
 * one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using stayfocused2;
using Xunit;

namespace stayfocused2.Tests
{
    /// <summary>
    /// The jobs of the main window, through FormTaskList2 as Application.Main builds it.
    /// </summary>
    public class MainWindowTests : TestHome
    {
        /// <summary>
        /// Opens the add dialog, names the task and presses OK; DoEvents lets the work queued by OK
        /// run before the caller reads the rows.
        /// </summary>
        private static void AddTaskThroughDialog(FormTaskList2 form, string name)
        {
            Click(form, "tsbAdd");
            FormTaskSetting dialog = OpenForm<FormTaskSetting>();
            Field<TextBox>(dialog, "txtName").Text = name;
            Field<Button>(dialog, "btnOK").PerformClick();
            System.Windows.Forms.Application.DoEvents();
        }

        [Fact]
        public void AddingRefusesTheFourthTaskOfADay()
        {
            FormTaskList2 form = StartMainWindow();

            AddTaskThroughDialog(form, "one");
            AddTaskThroughDialog(form, "two");
            AddTaskThroughDialog(form, "three");
            // Row order is not the point here, so the names are sorted.
            Assert.Equal(new[] { "one", "three", "two" }, RowNames(form).OrderBy(n => n));

            // The fourth add shows exactly one limit alert, which is closed so the click returns.
            List<Form> shown = CloseDialogsWhileShowing(() => Click(form, "tsbAdd"));

            Assert.IsType<FormLimitationAlert>(Assert.Single(shown));
            Assert.Equal(3, Rows(form).Length);
            // Neither a row nor a .tsk file is added for the refused task.
            Assert.Equal(3, Directory.GetFiles(DataFolder, "*.tsk").Length);
        }

        [Fact]
        public void OrderFlipsTheRowsAndIsTheNextStartOrder()
        {
            SaveTask("older", 0);
            SaveTask("newer", 0);
            FormTaskList2 form = StartMainWindow();
            // By default the later saved task comes first.
            Assert.Equal(new[] { "newer", "older" }, RowNames(form));

            // One click reverses the rows and writes OrderBy 0 into form_setting.ini.
            Click(form, "tsbOrderred");

            Assert.Equal(new[] { "older", "newer" }, RowNames(form));
            Assert.Contains("<OrderBy>0</OrderBy>", File.ReadAllText(Path.Combine(DataFolder, "form_setting.ini")));
            form.Dispose();
            // A new main window reads that setting and keeps the reversed order.
            Assert.Equal(new[] { "older", "newer" }, RowNames(StartMainWindow()));
        }

        [Fact]
        public void ReportOpensOverTheMainWindow()
        {
            FormTaskList2 form = StartMainWindow();

            Click(form, "tsbViewReport");

            // The report opens owned by the main window, and Application.is_report_form_loaded is
            // true only while it is open.
            Assert.Same(form, OpenForm<FormReport>().Owner);
            Assert.True(Application.is_report_form_loaded);
            OpenForm<FormReport>().Close();
            Assert.False(Application.is_report_form_loaded);
        }

        [Fact]
        public void HotkeysFollowTheOptionAtStartAndAfterOptions()
        {
            FormTaskList2 form = StartMainWindow();
            TaskPanelList list = Field<TaskPanelList>(form, "flpTaskContainer");
            // Hotkeys are registered when the window starts with the options as the test base
            // leaves them.
            Assert.NotNull(list.Hotkeys);

            Click(form, "tsbSetOption");
            FormOption options = OpenForm<FormOption>();
            Field<CheckBox>(options, "chkEnableHotkeys").Checked = false;
            Field<Button>(options, "btnOK").PerformClick();
            System.Windows.Forms.Application.DoEvents();

            Assert.False(Option.GetInstance().EnableHotkeys);
            // Turning hotkeys off in options saves the option and leaves the list with no filter.
            Assert.Null(list.Hotkeys);
        }

        [Fact]
        public void ListsStarredDoneAllAndSearchShowTheirTasks()
        {
            Tag work = new Tag { Name = "Work", Id = 1 };
            Tag home = new Tag { Name = "Home", Id = 2 };
            Tags.GetInstance().Items.Add(work);
            Tags.GetInstance().Items.Add(home);
            // Both tags are saved before the window starts, which shows one TagPanel for each.
            Tags.GetInstance().Save();
            SaveTask("report", 0, t => t.Type = 1);
            SaveTask("garden", 1, t => { t.Type = 2; t.Starred = true; });
            SaveTask("old mail", -5, t => { t.Type = 2; t.Status = 2; });
            FormTaskList2 form = StartMainWindow();

            // Panels follow the order the tags were added, so lists[1] is Home with Id 2.
            TagPanel[] lists = Field<FlowLayoutPanel>(form, "flpTagContainer").Controls.OfType<TagPanel>().ToArray();
            Assert.Equal(2, lists.Length);
            Label homeLabel = Field<Label>(lists[1], "lblName");
            // Clicking Home's label lists the tasks whose Type is 2, whatever their day.
            Call(lists[1], "lblName_Click", homeLabel, EventArgs.Empty);
            Assert.Equal(new[] { "garden", "old mail" }, RowNames(form).OrderBy(n => n));

            // Starred, Done and All each replace the rows; All lists all three tasks.
            Click(form, "mnuStarred");
            Assert.Equal(new[] { "garden" }, RowNames(form));
            Click(form, "mnuDone");
            Assert.Equal(new[] { "old mail" }, RowNames(form));
            Click(form, "mnuAll");
            Assert.Equal(3, RowNames(form).Length);

            Assert.Equal(120, Field<ToolStripTextBox>(form, "tstbSearch").TextBox.Width);
            Field<ToolStripTextBox>(form, "tstbSearch").Text = "MAIL";
            // Enter runs the search, and "MAIL" finds "old mail", so the match ignores case.
            Call(form, "tstbSearch_KeyUp", null, new KeyEventArgs(Keys.Enter));
            Assert.Equal(new[] { "old mail" }, RowNames(form));
        }

        [Fact]
        public void DueReminderAndBreaksRaiseTheirBalloonTips()
        {
            DateTime now = DateTime.UtcNow.ToLocalTime();
            // A reminder that is on and due now.
            SaveTask("call the bank", 0, t => t.Reminder = new Reminder { Status = 1, Time = now });
            FormTaskList2 form = StartMainWindow();
            NotifyIcon tray = Field<NotifyIcon>(form, "notifyIcon1");

            // One reminder tick puts the task's name in the tray balloon.
            Call(form, "reminder_timer_Tick", null, EventArgs.Empty);
            Assert.Equal("call the bank", tray.BalloonTipText);

            TaskPanelList list = Field<TaskPanelList>(form, "flpTaskContainer");
            // Break codes 5000 and 5001 give the short and long break balloon texts.
            Call(list, "tp_BreakTimerTrigger", 5000);
            Assert.Equal(MyResourceManager.GetInstance("stayfocused2").getString("balloon_tip_text_short_break"), tray.BalloonTipText);
            Call(list, "tp_BreakTimerTrigger", 5001);
            Assert.Equal(MyResourceManager.GetInstance("stayfocused2").getString("balloon_tip_text_long_break"), tray.BalloonTipText);
        }

        /// <summary>
        /// Single throws unless the assembly carries exactly one informational version attribute.
        /// </summary>
        [Fact]
        public void UpdateLinkVersionIsTheBuildVersion()
        {
            // The update link drops the last two characters: "2.0.0.0" gives version=2.0.0.
            Assert.Equal("2.0.0.0", typeof(FormTaskList2).Assembly
                .GetCustomAttributes(typeof(System.Reflection.AssemblyInformationalVersionAttribute), false)
                .Cast<System.Reflection.AssemblyInformationalVersionAttribute>().Single().InformationalVersion);
        }

        [Fact]
        public void ExitSavesTheLayoutThatTheNextStartRestores()
        {
            FormTaskList2 form = StartMainWindow();
            form.Size = new System.Drawing.Size(640, 560);
            // DoEvents lets the resize take effect before exit saves the layout.
            System.Windows.Forms.Application.DoEvents();
            NotifyIcon tray = Field<NotifyIcon>(form, "notifyIcon1");
            bool trayDisposed = false;
            // The flag shows whether the tray icon has been disposed.
            tray.Disposed += (s, e) => trayDisposed = true;

            // The exit item is found in the tray menu by its localized text.
            tray.ContextMenuStrip.Items.Cast<ToolStripItem>()
                .Single(i => i.Text == MyResourceManager.GetInstance("stayfocused2").getString("exit_menu")).PerformClick();
            System.Windows.Forms.Application.DoEvents();

            // Exit leaves the form closed or hidden and the tray icon hidden.
            Assert.True(form.IsDisposed || !form.Visible);
            Assert.False(tray.Visible);
            form.Dispose();
            // The tray icon is disposed once the form is disposed.
            Assert.True(trayDisposed);
            // A new window opens at the saved 640 by 560.
            Assert.Equal(new System.Drawing.Size(640, 560), StartMainWindow().Size);
        }
    }
}
