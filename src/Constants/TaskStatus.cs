namespace stayfocused2
{
    /// <summary>
    /// Task.Status codes. TaskPanelList.InitializeByStatus(5) means every task.
    /// </summary>
    class TaskStatus
    {
        public const int Ready = 1;
        public const int Done = 2;
        public const int Paused = 3;
        public const int Running = 4;

        private TaskStatus() { }
    }

    /// <summary>
    /// Reminder.RepeatingType codes, the keys FormReminder offers.
    /// </summary>
    class RepeatingType
    {
        public const int Daliy = 6000;
        public const int Weekly = 6001;
        public const int Monthly = 6002;
        public const int Yearly = 6003;

        private RepeatingType() { }
    }

    class AppRes
    {
        public enum Repeating
        {
            OnceDuration = 6000,
            Never = 6004
        }

        public enum RecurringOption
        {
            ThisWeek = 11008
        }

        private AppRes() { }
    }

    /// <summary>
    /// The day codes of Task.StartDate for the main window's views.
    /// </summary>
    enum LOCALE
    {
        TODAY = 11008,
        TOM = 11009,
        YESTERDAY = 11010,
        LATEST_SEVEN_DAYS = 11011,
        NO_DATE = 11012,
        NEXT_SEVEN_DAYS = 11013,
        THIS_MONTH = 11014
    }
}
