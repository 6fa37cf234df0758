/*
 * Edits the reminder of one task panel in a small dialog. The parameterless constructor localizes
 * the texts and fills four drop-down lists with DictionaryEntry items. The other constructor then
 * either loads an existing reminder into those lists or starts a new one. On OK the chosen hour,
 * minute and AM/PM are joined into a string and parsed into the reminder's time, together with its
 * status and repeat code. The result is passed to ReminderSavedTrigger along with the panel. On
 * load the dialog moves to its owner's top-left corner.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;


namespace stayfocused2
{
    public partial class FormReminder : Form
    {
        /// <summary>
        /// The reminder being edited, either the one passed in or a new one; this same object is
        /// handed to ReminderSavedTrigger.
        /// </summary>
        private Reminder _reminder;
        private TaskPanel2 _task_panel;

        public FormReminder()
        {
            InitializeComponent();

            // Construct the windows text.
            this.Text = MyResourceManager.GetInstance("stayfocused2").getString("reminder_menu");


            lblTime.Text = MyResourceManager.GetInstance("stayfocused2").getString("set_time");
            lblRepeat.Text = MyResourceManager.GetInstance("stayfocused2").getString("repeat");
            lblReminder.Text = MyResourceManager.GetInstance("stayfocused2").getString("reminder");
            btnCANCEL.Text = MyResourceManager.GetInstance("stayfocused2").getString("cancel_button");
            btnOK.Text = MyResourceManager.GetInstance("stayfocused2").getString("save_button");

            // Every list holds DictionaryEntry items. Key is the value matched through
            // SelectedValue or stored, and Value is the shown text, as set by ValueMember and
            // DisplayMember below. Each repeat code is paired with a localized label and ends up
            // in RepeatingType.
            ArrayList datasource = new ArrayList();
            datasource.Add(new DictionaryEntry(6004, MyResourceManager.GetInstance("stayfocused2").getString("repeat_never")));
            datasource.Add(new DictionaryEntry(6000, MyResourceManager.GetInstance("stayfocused2").getString("once_a_day")));
            datasource.Add(new DictionaryEntry(6001, MyResourceManager.GetInstance("stayfocused2").getString("once_a_week")));
            datasource.Add(new DictionaryEntry(6002, MyResourceManager.GetInstance("stayfocused2").getString("once_a_month")));
            datasource.Add(new DictionaryEntry(6003, MyResourceManager.GetInstance("stayfocused2").getString("once_a_year")));
            cbRepeat.DataSource = datasource;

            ArrayList amdatasource = new ArrayList();
            amdatasource.Add(new DictionaryEntry("AM", MyResourceManager.GetInstance("stayfocused2").getString("time_am")));
            amdatasource.Add(new DictionaryEntry("PM", MyResourceManager.GetInstance("stayfocused2").getString("time_pm")));
            cbAMPM.DataSource = amdatasource;
            
            ArrayList hourdatasource = new ArrayList();
            // Hours 1 to 12, with key and text both the number, matching the h of a 12-hour clock.
            for (int i = 1; i < 13; i++)
            {
                hourdatasource.Add(new DictionaryEntry(i, i));
            }
            cbHour.DataSource = hourdatasource;

            ArrayList minutedatasource = new ArrayList();
            // Offers 0 to 55 in steps of 5, each shown with two digits (5 shows as "05").
            for (int i = 0; i < 60; i += 5)
            {
                minutedatasource.Add(new DictionaryEntry(i, string.Format("{0:D2}", i)));
            }
            cbMinute.DataSource = minutedatasource;

            // DropDownList lets the user pick only listed items, so on save the text of each list
            // is one of its entries.
            cbHour.DropDownStyle = cbMinute.DropDownStyle = cbAMPM.DropDownStyle = cbRepeat.DropDownStyle =
                ComboBoxStyle.DropDownList;

            cbHour.DisplayMember = cbMinute.DisplayMember = cbAMPM.DisplayMember = cbRepeat.DisplayMember = "Value";
            cbHour.ValueMember = cbMinute.ValueMember = cbAMPM.ValueMember = cbRepeat.ValueMember ="Key";
          
            // rbOFF starts checked in the designer, so the time controls start disabled.
            lblTime.Enabled = cbAMPM.Enabled = cbHour.Enabled = cbMinute.Enabled = rbON.Checked;

            rbOFF.Text = MyResourceManager.GetInstance("stayfocused2").getString("reminder_off");
            rbON.Text = MyResourceManager.GetInstance("stayfocused2").getString("reminder_on");
        }

        public FormReminder(Reminder reminder, TaskPanel2 tp)
            : this()
        {


            _task_panel = tp;

            if (reminder == null)
            {
                _reminder = new Reminder();
            }
            else
            {
                _reminder = reminder;

                // Format "h:mm tt" with the invariant culture turns 21:05 into "9:05 PM". The hour
                // is the text before the colon ("9") and the minute the two characters after it
                // ("05"), which match the display text of the hour and minute lists.
                string t = reminder.Time.ToString("h:mm tt",
                             CultureInfo.InvariantCulture);
                cbHour.Text = t.Substring(0, t.IndexOf(':'));
                cbMinute.Text = t.Substring(t.IndexOf(':') + 1, 2);

                // Changing the selection this way raises cbRepeat_SelectedIndexChanged, which
                // refreshes the repeat label.
                cbRepeat.SelectedValue = reminder.RepeatingType;

                string s = reminder.Time.ToString("tt",
                             CultureInfo.InvariantCulture);
                // "tt" yields "AM" or "PM", which are the keys of the AM/PM list.
                cbAMPM.SelectedValue = s;

                // Status 0 maps to OFF and 1 to ON.
                rbOFF.Checked = reminder.Status == 0;
                rbON.Checked = reminder.Status == 1;
                
            }

            // The reminder's date follows the task's start, whether the reminder is new or
            // existing.
            _reminder.Date = tp.Task.StartLocalTime;
        }

        void cbRepeat_SelectedIndexChanged(object sender, EventArgs e)
        {
            string new_text = MyResourceManager.GetInstance("stayfocused2").getString("repeat");
            
            // Builds the label from the localized "repeat" text. For the last three codes it adds
            // a hint drawn from today's local date: choosing the weekly entry on a Wednesday gives
            // "<repeat> (<label> on Wednesday)". The first two codes leave the plain text.
            DictionaryEntry selected = (DictionaryEntry)((ComboBox)sender).SelectedItem;
            int key = (int)selected.Key;
            switch (key)
            {
                case 6004:
                    break;

                case 6000:
                    break;

                case 6001:
                    new_text += " (" + selected.Value + " on " +
                        CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DateTime.UtcNow.ToLocalTime().DayOfWeek) + ")";
                    break;

                case 6002:
                    new_text += " (" + selected.Value + " on " +
                        DateTime.UtcNow.ToLocalTime().Day + ")";
                    break;

                case 6003:
                    new_text += " (" + selected.Value + " on " +
                        DateTime.UtcNow.ToLocalTime().Day + "," +
                        CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(DateTime.UtcNow.ToLocalTime().Month) + ")";
                    break;
            }

            lblRepeat.Text = new_text;
        }

        /// <summary>
        /// It's the delegate operation while button OK is clicked. 
        /// </summary>
        public event ReminderSavedTriggerHandler ReminderSavedTrigger;

        public delegate void ReminderSavedTriggerHandler(Reminder reminder, TaskPanel2 tp);

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Time to save.
            DictionaryEntry de_ampm = (DictionaryEntry) cbAMPM.SelectedItem;
            // With hour 9, minute "05" and PM this builds "9:05:00 PM". ParseExact with the
            // invariant culture turns it into 21:05 on the current date, since the string carries
            // no date of its own.
            string t = cbHour.Text + ":" + cbMinute.Text + ":00 " +de_ampm.Key;
            // Date is taken again from the task's start so it matches the task at save time; the
            // time of day goes into Time.
            _reminder.Date = _task_panel.Task.StartLocalTime;
            _reminder.Time = DateTime.ParseExact(t, "h:mm:ss tt", CultureInfo.InvariantCulture);

            if (rbOFF.Checked)
            {
                _reminder.Status = 0;
            }
            else if (rbON.Checked)
            {
                _reminder.Status = 1;
            }

            // The variable is reused for the repeat entry, whose key is the repeat code.
            de_ampm = (DictionaryEntry)cbRepeat.SelectedItem;
            _reminder.RepeatingType = (int)de_ampm.Key;


            // Subscribers get the edited reminder and its panel; the dialog closes whether or not
            // anyone listens.
            if (ReminderSavedTrigger != null)
                ReminderSavedTrigger(_reminder, _task_panel);
            this.Close();
        }

        private void btnCANCEL_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void rbON_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio button fires both when checked and when unchecked, so a switch runs both
            // handlers, and both leave the time controls enabled only while ON is checked.
            lblTime.Enabled = cbAMPM.Enabled = cbHour.Enabled = cbMinute.Enabled = rbON.Checked;
        }

        private void rbOFF_CheckedChanged(object sender, EventArgs e)
        {
            lblTime.Enabled = cbAMPM.Enabled = cbHour.Enabled = cbMinute.Enabled = !rbOFF.Checked;
        }

        private void FormReminder_Load(object sender, EventArgs e)
        {
            this.StartPosition = FormStartPosition.Manual;
            // Places the dialog at its owner's top-left corner, so it expects to be shown with an
            // owner.
            this.Location = new Point(Owner.Left, Owner.Top);
        }



    }
}
