/*
 * Holds one reminder's date, time, on/off status and repeat code. Clone returns a memberwise copy,
 * which here copies every value, because each field is a DateTime or an int.
 */
using System;

namespace stayfocused2
{
    [Serializable]
    public class Reminder
    {
        private DateTime _date;
        private DateTime _time;
        // 0 off, 1 on
        private int _status;
        /// <summary>
        /// Starts at AppRes.Repeating.Never (6004), which lies outside the RepeatingType codes 6000
        /// to 6003 that FormReminder offers.
        /// </summary>
        private int _repeating_type = (int)AppRes.Repeating.Never;

        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public DateTime Time
        {
            get { return _time; }
            set { _time = value; }
        }

        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public int RepeatingType
        {
            get { return _repeating_type; }
            set { _repeating_type = value; }
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
