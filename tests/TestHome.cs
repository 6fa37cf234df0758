using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClassLibrary.IO;
using stayfocused2;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace stayfocused2.Tests
{
    /// <summary>
    /// A data folder of its own for the test run, emptied before each test, and the steps that
    /// the program's start takes before its main window.
    /// </summary>
    public abstract class TestHome : IDisposable
    {
        static TestHome()
        {
            string home = Path.Combine(Path.GetTempPath(), "stayfocused2-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            Directory.CreateDirectory(home);
        }

        protected readonly string DataFolder;

        protected TestHome()
        {
            // As Application.Main does before the first window.
            FileUtilities.setAppName("stayfocused2");
            DataFolder = FileUtilities.getLocalDataFolderPath();
            if (Directory.Exists(DataFolder)) Directory.Delete(DataFolder, true);
            FileUtilities.createFolder(DataFolder);
            Tasks.GetInstance();
            Tags.GetInstance().Items.Clear();
            Application.is_option_form_loaded = Application.is_report_form_loaded = false;
            // The settings start from their defaults, as on a first start.
            typeof(Option).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            typeof(FormSetting).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        // Windows and rows that the tests saw, disposed after each test: a hidden dialog or a row
        // taken off its list would otherwise be finalized after the display has closed.
        private static readonly List<Control> _started = new List<Control>();

        public virtual void Dispose()
        {
            foreach (Control control in _started.Concat(System.Windows.Forms.Application.OpenForms.Cast<Control>()).ToList())
            {
                control.Dispose();
            }
            _started.Clear();
            // Finalizers of the windows run now, while the display is still open.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// A task saved as FormTaskSetting saves it, dated days from today (null: no date).
        /// </summary>
        protected static Task SaveTask(string name, int? days, Action<Task> more = null)
        {
            Thread.Sleep(2);
            Task task = new Task();
            task.Name = name;
            task.Activities = new Activities();
            DateTime now = DateTime.UtcNow.ToLocalTime();
            task.Id = days.HasValue ? now.AddDays(days.Value).ToFileTimeUtc()
                                    : DateTime.Parse(DateTime.MaxValue.ToShortDateString() + " " + now.ToLongTimeString()).ToFileTimeUtc();
            if (more != null) more(task);
            task.Save();
            return task;
        }

        /// <summary>
        /// The main window as Application.Main builds it, shown. Upgrade alerts that open on
        /// their days are closed as they come.
        /// </summary>
        protected static FormTaskList2 StartMainWindow()
        {
            FormTaskList2 form = new FormTaskList2();
            _started.Add(form);
            CloseDialogsWhileShowing(() => form.Show());
            return form;
        }

        /// <summary>
        /// Runs show, closing each modal dialog that it opens; returns the dialogs closed.
        /// </summary>
        protected static List<Form> CloseDialogsWhileShowing(Action show)
        {
            return AnswerDialogsWhileShowing(show, f => f.Close());
        }

        /// <summary>
        /// Runs show, answering each modal dialog that it opens; returns the dialogs answered.
        /// </summary>
        protected static List<Form> AnswerDialogsWhileShowing(Action show, Action<Form> answer)
        {
            List<Form> closed = new List<Form>();
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    closed.Add(f);
                    answer(f);
                }
            };
            closer.Start();
            show();
            System.Windows.Forms.Application.DoEvents();
            closer.Dispose();
            return closed;
        }

        protected static T OpenForm<T>() where T : Form
        {
            T form = System.Windows.Forms.Application.OpenForms.OfType<T>().LastOrDefault();
            if (form != null) _started.Add(form);
            return form;
        }

        /// <summary>
        /// The task's file in the form the program names it, which Task.Initizale splits on.
        /// </summary>
        protected string TaskFile(Task task)
        {
            return DataFolder + "\\" + task.FileId + ".tsk";
        }

        protected static Task ReadBack(string path)
        {
            Task read = new Task();
            read.Initizale(path);
            return read;
        }

        protected static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        protected static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        protected static void Click(object owner, string item)
        {
            Field<ToolStripItem>(owner, item).PerformClick();
            System.Windows.Forms.Application.DoEvents();
        }

        protected static TaskPanel2[] Rows(FormTaskList2 form)
        {
            TaskPanel2[] rows = Field<TaskPanelList>(form, "flpTaskContainer").Controls.OfType<TaskPanel2>().ToArray();
            _started.AddRange(rows);
            return rows;
        }

        protected static string[] RowNames(FormTaskList2 form)
        {
            return Rows(form).Select(r => Field<ToolStripTextBox>(r, "tslTaskName").Text).ToArray();
        }
    }
}
