namespace stayfocused2.Constants
{
    class DisplayConstant
    {
        /// <summary>
        /// Filter codes of the task views, as Tasks.FilterBySchedule and Tasks.Initizale switch on
        /// them.
        /// </summary>
        public const int FILTER_SCHEDULE_TODAY = 13022;
        public const int FILTER_SCHEDULE_TOMMOROW = 13023;
        public const int FILTER_SCHEDULE_DONE = 13028;
        public const int FILTER_SCHEDULE_STARRED = 13029;
        public const int FILTER_SCHEDULE_TODO = 13030;
        public const int FILTER_SCHEDULE_THISMONTH = 13031;

        /// <summary>
        /// Codes that Task.StartDate returns.
        /// </summary>
        public const int SCHEDULE_DATE_TODAY = 11008;
        public const int SCHEDULE_DATE_TOMORROW = 11009;

        private DisplayConstant() { }
    }
}
