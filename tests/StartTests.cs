/*
 * Checks that the main window opens on the tasks saved at offset 0, and that the tomorrow and
 * someday items each list only their own task, with tslDate taking the chosen item's text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using stayfocused2;
using Xunit;

namespace stayfocused2.Tests
{
    public class StartTests : TestHome
    {
        [Fact]
        public void MainWindowShowsTodayAndEachDateItemItsOwnTasks()
        {
            SaveTask("Write report", 0);
            SaveTask("Read mail", 0);
            SaveTask("Plan trip", 1);
            SaveTask("Someday idea", null);

            FormTaskList2 form = StartMainWindow();

            Assert.Equal(new[] { "Read mail", "Write report" }, RowNames(form).OrderBy(n => n));

            Click(form, "mnuTOMORROW");
            Assert.Equal(new[] { "Plan trip" }, RowNames(form));
            Assert.Equal(Field<System.Windows.Forms.ToolStripItem>(form, "mnuTOMORROW").Text,
                         Field<System.Windows.Forms.ToolStripItem>(form, "tslDate").Text);

            Click(form, "mnuSOMEDAY");
            Assert.Equal(new[] { "Someday idea" }, RowNames(form));
        }
    }
}
