/*
 * Models a task that stores itself as an XML file named after a timestamp id in the app's local
 * data folder, along with progress counters, activities, tags and a reminder. The constructor sets
 * the folder and a fresh id and file name. Save writes or overwrites that file, Initizale reloads
 * the fields from a given file, and Delete removes it. Clone deep-copies the content into a new
 * task with its own id. Repeat uses Clone to create the next occurrence when the reminder's
 * repeating code matches the elapsed days, and IsNeededRepeating checks that the start day is not
 * today.
 */
using System;
using ClassLibrary.IO;
using System.Xml.Serialization;

namespace stayfocused2 {
    [Serializable]
    public class Task : System.ICloneable {
        private int _interruptions;
        private int _tmp_estimated_time;
        private int _spent;
        private Activities _activities;
        private Reminder _reminder;
        private long _id;
        private long _file_id;
        private bool _starred;
        private Tags _tags;
        /// <summary>
        /// Folder that Save and Delete use. It is set in the constructor and is not changed by
        /// Initizale.
        /// </summary>
        private string _local_path = string.Empty;
        private string _name = string.Empty;
        private string _desc = string.Empty;
        private long _type = 1003L;
        private int _duration = 2700;
        private int _status = 1;
        /// <summary>
        /// When empty, Save and Delete fall back to the file id plus ".tsk".
        /// </summary>
        private string _file_name = string.Empty;


        /// <summary>
        /// Id and file id come from the current time at construction, so a clone is saved under a
        /// new file name rather than its source's.
        /// </summary>
        public Task()
            : base() {
            FileUtilities.setAppName("stayfocused2");
            _local_path = FileUtilities.getLocalDataFolderPath();
            _id = _file_id = System.DateTime.UtcNow.ToLocalTime().ToFileTimeUtc();
            _file_name = _file_id + ".tsk";
        }

        #region "Properties"

        public string Name {
            get { return _name; }
            set { _name = value; }
        }

        public string Description {
            get { return _desc; }
            set { _desc = value; }
        }

        public long Type {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Reloads the shared tag list on every read and scans all tags. If several tags match the
        /// type, the last one wins; if none match, it returns null.
        /// </summary>
        public string TypeName {
            get {
                string t_name = null;
                Tags.GetInstance().Initizale();
                foreach (Tag tag in Tags.GetInstance().Items) {
                    if (_type == tag.Id) {
                        t_name = tag.Name;
                    }
                }
                return t_name;
            }
        }

        /// <summary>
        /// Turns the id from a file time into a local date, cut to the day by a short-date string
        /// round trip. It compares that date with today's and returns the first matching code, or
        /// 0. Example: a start yesterday gives 11010. A start three days ago fails the first four
        /// tests and gives 11011.
        /// </summary>
        public int StartDate {
            get {
                DateTime start_date;

                int r_start;
                DateTime de_start = System.DateTime.FromFileTimeUtc(_id);
                DateTime lde_start = de_start.ToLocalTime();
                start_date = System.Convert.ToDateTime(lde_start.ToShortDateString());

                DateTime now_date = System.DateTime.UtcNow;
                DateTime start_now_date = System.Convert.ToDateTime(now_date.ToLocalTime().ToShortDateString());

                r_start = 0;
                if (start_date.Equals(start_now_date)) {
                    r_start = 11008;
                }
                else if (start_date.Equals(start_now_date.AddDays(1))) {
                    r_start = 11009;
                }
                else if (start_date.Equals(start_now_date.AddDays(-1))) {
                    r_start = 11010;
                }
                else if (start_date.Date > start_now_date.AddDays(1) && start_date.Year == start_now_date.Year) {
                    r_start = 11013;
                }
                else if (start_date.Date >= start_now_date.AddDays(-7) && start_date.Date < start_now_date) {
                    r_start = 11011;
                }
                else if (start_date.Year == 9999) {
                    r_start = 11012;
                }
                return r_start;
            }
        }

        public DateTime StartLocalTime {
            get {
                return System.DateTime.FromFileTimeUtc(_id).ToLocalTime();
            }
        }
        public int StartMonth {
            get {
                DateTime temp = System.DateTime.FromFileTimeUtc(_id);
                DateTime d = temp.ToLocalTime();
                return d.Month;
            }
        }

        public bool IsThisMonth {
            get {
                DateTime temp = System.DateTime.FromFileTimeUtc(_id);
                DateTime d = temp.ToLocalTime();

                if (d.Year.Equals(System.DateTime.UtcNow.ToLocalTime().Year) &&
                    d.Month.Equals(System.DateTime.UtcNow.ToLocalTime().Month)) {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Integer division truncates at each step. Spent 3000 gives 3000 / 60 = 50, then 50 / 25 =
        /// 2. Spent 1499 gives 24 / 25 = 0.
        /// </summary>
        public int PomodoroCount {
            get {
                return _spent / 60 / 25;
            }        
         }

        public int Interruptions {
            get { return _interruptions; }
            set { _interruptions = value; }
        }

        public int Duration {
            get { return _duration; }
            set { _duration = value; }
        }

        public int TempEstimatedTime {
            get { return _tmp_estimated_time; }
            set { _tmp_estimated_time = value; }
        }

        public int Spent {
            get { return _spent; }
            set { _spent = value; }
        }

        public Activities Activities {
            get { return _activities; }
            set { _activities = value; }
        }

        public int Status {
            get { return _status; }
            set { _status = value; }
        }

        public Reminder Reminder {
            get { return _reminder; }
            set { _reminder = value; }
        }

        public long Id {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Read-only here; the constructor sets it, and Initizale sets it from the file name.
        /// </summary>
        public long FileId {
            get { return _file_id; }
        }

        public bool Starred {
            get { return _starred; }
            set { _starred = value; }
        }

        public Tags Tags {
            get { return _tags; }
            set { _tags = value; }
        }

        #endregion


        #region "Main Methods"

        /// <summary>
        /// Joins the data folder and file name, then serializes the whole task to XML. It creates
        /// the file if it is absent and updates it otherwise, returning the helper's success flag.
        /// </summary>
        public bool Save() {
            bool r = false;
            string name = _file_name.Length == 0 ? _file_id + ".tsk" : _file_name;
            string fp = _local_path + "\\" + name;
            string s = XMLUtilities.toXMLString(this);
            if (!FileUtilities.isFileExist(fp)) {
                r = FileUtilities.create(s, fp);
            }
            else {
                r = FileUtilities.update(s, fp);
            }
            return r;
        }

        /// <summary>
        /// Returns a saved copy for the next occurrence, or null when no rule matches, and needs a
        /// non-null reminder. expired is the whole-day gap between start and now, truncated toward
        /// zero and taken as absolute. Example: a start 7 days 5 hours ago gives -7, which matches
        /// the 6001 branch. Code 6000 needs no day count.
        /// </summary>
        public Task Repeat() {
            int expired = (this.StartLocalTime - DateTime.UtcNow.ToLocalTime()).Days;
            Task my_task = null;
            if (this._reminder.RepeatingType == 6000) {

                my_task = this.Clone() as Task;

                // A copy with status 3 keeps its progress. Any other status is reset to zero
                // counters and status 1, and each branch below repeats this reset.
                if (my_task.Status != 3) {

                    my_task.Spent = 0;

                    my_task.Interruptions = 0;

                    my_task.TempEstimatedTime = 0;

                    my_task.Status = 1;
                }

                // Writes to a new file, because Clone gave the copy its own file id.
                my_task.Save();
            }
            else if (this._reminder.RepeatingType == 6001 && Math.Abs(expired) == 7) {
                my_task = this.Clone() as Task;

                if (my_task.Status != 3) {

                    my_task.Spent = 0;

                    my_task.Interruptions = 0;

                    my_task.TempEstimatedTime = 0;

                    my_task.Status = 1;
                }

                my_task.Save();
            }
            else if (this._reminder.RepeatingType == 6002 && Math.Abs(expired) == 30) {
                my_task = this.Clone() as Task;

                if (my_task.Status != 3) {

                    my_task.Spent = 0;

                    my_task.Interruptions = 0;

                    my_task.TempEstimatedTime = 0;

                    my_task.Status = 1;
                }

                my_task.Save();
            }
            else if (this._reminder.RepeatingType == 6003 && Math.Abs(expired) == 365) {
                my_task = this.Clone() as Task;

                if (my_task.Status != 3) {

                    my_task.Spent = 0;

                    my_task.Interruptions = 0;

                    my_task.TempEstimatedTime = 0;

                    my_task.Status = 1;
                }

                my_task.Save();
            }

            return my_task;
        }

        /// <summary>
        /// Deletes the same file that Save writes to, using the same name fallback.
        /// </summary>
        public bool Delete() {
            string name = _file_name.Length == 0 ? _file_id + ".tsk" : _file_name;
            string fp = _local_path + "\\" + name;
            return FileUtilities.delete(fp);
        }

        /// <summary>
        /// Expects a path whose last segment after the final backslash is the numeric file id plus
        /// a four-character extension. Example: "...\\130.tsk" gives file id 130.
        /// </summary>
        public void Initizale(string FileFullPath) {
            string file_name = FileFullPath.Substring(FileFullPath.LastIndexOf("\\") + 1);
            object o = XMLUtilities.toObject(FileUtilities.read(FileFullPath), this);

            // The deserialized copy supplies every other field. Id comes from the XML, so it can
            // differ from FileId.
            Task t = o as Task;

            _id = t.Id;
            _file_id = long.Parse(file_name.Substring(0, file_name.Length - 4));
            _activities = t.Activities;
            _duration = t.Duration;
            _tmp_estimated_time = t.TempEstimatedTime;
            _name = t.Name;
            _desc = t.Description;
            _spent = t.Spent;
            _status = t.Status;
            _starred = t.Starred;
            _type = t.Type;
            _tags = t.Tags;
            _interruptions = t.Interruptions;
            _reminder = t.Reminder;
            // Keeps the loaded name so Save and Delete target this same file name inside the data
            // folder.
            _file_name = FileFullPath.Substring(FileFullPath.LastIndexOf("\\") + 1);
        }

        /// <summary>
        /// Activities, tags and reminder are copied through their own Clone when present, and the
        /// other fields by value. The new task keeps the id and file name made by its constructor.
        /// </summary>
        public Object Clone() {
            Task my_task = new Task();

            //deep copy

            if (_activities != null) {
                my_task.Activities = _activities.Clone() as Activities;
            }

            my_task.Duration = _duration;
            // An unset estimate of 0 is replaced by the duration, so 0 with a duration of 2700
            // becomes 2700.
            my_task.TempEstimatedTime = _tmp_estimated_time == 0 ? _duration : _tmp_estimated_time;
            my_task.Name = _name;
            my_task.Description = _desc;
            my_task.Spent = _spent;
            my_task.Status = _status;
            my_task.Type = _type;
            my_task.Starred = _starred;

            if (_tags != null) {
                my_task.Tags = _tags.Clone() as Tags;
            }

            my_task.Interruptions = this.Interruptions;

            if (_reminder != null) {
                my_task.Reminder = this._reminder.Clone() as Reminder;
            }

            return my_task;
        }

        /// <summary>
        /// True only when a reminder exists, its code is not 6004, and the start date's local
        /// short-date text differs from today's. A task started today therefore never needs
        /// repeating.
        /// </summary>
        public bool IsNeededRepeating() {
            if (_reminder != null && _reminder.RepeatingType != 6004) {
                DateTime temp = this.StartLocalTime;
                if (!temp.ToShortDateString().Equals(System.DateTime.UtcNow.ToLocalTime().ToShortDateString())) {
                    return true;
                }
            }
            return false;
        }

        #endregion


    }
}
