namespace stayfocused2.Constants
{
    class ReminderConstant
    {
        /// <summary>
        /// A reminder that is on, as FormReminder saves it.
        /// </summary>
        public const int STATUS_STARTED = 1;

        private ReminderConstant() { }
    }
}
