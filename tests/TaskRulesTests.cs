/*
 * Checks the rules beneath the views without a window: the day code Task gives a saved date, the
 * tasks Tasks.FilterBySchedule returns for each view code, the order Tasks.GetAll gives after
 * Tasks.Initizale, and that a saved task file reads back with all the fields checked. Tasks are
 * saved through SaveTask and loaded from disk, so each check also covers saving and loading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using stayfocused2;
using Xunit;

namespace stayfocused2.Tests
{
    /// <summary>
    /// The rules the views rest on, through Task and Tasks.
    /// </summary>
    public class TaskRulesTests : TestHome
    {
        [Fact]
        public void StartDateGivesTheDayCode()
        {
            // now is read in local time for the check of two days on: when that day falls in the
            // next year, for instance from 30 December, the expected code is 0.
            DateTime now = DateTime.UtcNow.ToLocalTime();
            // Each day offset maps to one fixed code.
            Assert.Equal(11008, SaveTask("today", 0).StartDate);
            Assert.Equal(11009, SaveTask("tomorrow", 1).StartDate);
            Assert.Equal(11010, SaveTask("yesterday", -1).StartDate);
            Assert.Equal(11011, SaveTask("three days ago", -3).StartDate);
            // Later this year is upcoming; a day of next year has no code.
            Assert.Equal(now.AddDays(2).Year == now.Year ? 11013 : 0, SaveTask("in two days", 2).StartDate);
            Assert.Equal(11012, SaveTask("no date", null).StartDate);
        }

        [Fact]
        public void FilterByScheduleGivesTheTasksOfEachView()
        {
            SaveTask("today", 0);
            SaveTask("today starred", 0, t => t.Starred = true);
            SaveTask("today done", 0, t => t.Status = 2);
            SaveTask("tomorrow", 1);
            SaveTask("yesterday", -1);
            SaveTask("three days ago", -3);
            SaveTask("no date", null);
            SaveTask("no date starred", null, t => t.Starred = true);
            // Refresh reloads the singleton so that the filter sees the tasks just saved.
            Tasks.GetInstance().Refresh();

            // Each call fills a new list for one code, with the second argument fixed at 1, and
            // returns the names sorted.
            Func<int, string[]> view = code =>
            {
                LinkedList<Task> list = new LinkedList<Task>();
                Tasks.FilterBySchedule(code, 1, list);
                return list.Select(t => t.Name).OrderBy(n => n).ToArray();
            };

            Assert.Equal(new[] { "today", "today done", "today starred" }, view(13022));
            Assert.Equal(new[] { "tomorrow" }, view(13023));
            Assert.Equal(new[] { "yesterday" }, view(13024));
            Assert.Equal(new[] { "three days ago" }, view(13025));
            Assert.Equal(new[] { "no date", "no date starred" }, view(13026));
            Assert.Equal(new[] { "no date starred" }, view(15028));
            Assert.Equal(new[] { "today done" }, view(Constants.DisplayConstant.FILTER_SCHEDULE_DONE));
            Assert.Equal(new[] { "today starred" }, view(Constants.DisplayConstant.FILTER_SCHEDULE_STARRED));
            Assert.Empty(view(Constants.DisplayConstant.FILTER_SCHEDULE_TODO));
        }

        [Fact]
        public void OrderPutsStarredFirstAndDoneLast()
        {
            // The example of OrderedByDate: 1 plain, 2 starred, 3 plain, 4 done, 5 starred.
            for (int id = 1; id <= 5; id++)
            {
                // The copy gives each lambda its own id, since the loop variable is shared by
                // every pass.
                int i = id;
                SaveTask(id.ToString(), 0, t =>
                {
                    t.Id = i;
                    t.Starred = i == 2 || i == 5;
                    t.Status = i == 4 ? 2 : 1;
                });
            }
            // Initizale reloads the tasks from disk before GetAll reads them.
            Tasks.Initizale();

            LinkedList<Task> list = new LinkedList<Task>();
            Tasks.GetAll(0, list);

            // Starred tasks come first with the higher id first (5, 2), then the plain ones in id
            // order (1, 3), then the done task 4.
            Assert.Equal(new[] { "5", "2", "1", "3", "4" }, list.Select(t => t.Name));
        }

        [Fact]
        public void SavedTaskReadsBackWhole()
        {
            Task saved = SaveTask("Write report", 0, t =>
            {
                t.Duration = 1500;
                t.Status = 3;
                t.Activities.Items.Add(new Activity { Path = "/tmp/report.txt" });
                t.Activities.Items.Add(new Website { Path = "http://localhost/docs" });
                t.Reminder = new Reminder { Status = 1, RepeatingType = 6000, Time = new DateTime(2020, 1, 1, 14, 5, 0) };
            });

            // Reads the file fresh, apart from the object that was saved.
            Task read = ReadBack(TaskFile(saved));

            Assert.Equal("Write report", read.Name);
            Assert.Equal(1500, read.Duration);
            Assert.Equal(3, read.Status);
            // Both activity types come back in the saved order, and the reminder time keeps its
            // minute.
            Assert.Equal(new[] { typeof(Activity), typeof(Website) }, read.Activities.Items.Select(a => a.GetType()));
            Assert.Equal(new[] { "/tmp/report.txt", "http://localhost/docs" }, read.Activities.Items.Select(a => a.Path));
            Assert.Equal(1, read.Reminder.Status);
            Assert.Equal(6000, read.Reminder.RepeatingType);
            Assert.Equal(new DateTime(2020, 1, 1, 14, 5, 0), read.Reminder.Time);
        }
    }
}
