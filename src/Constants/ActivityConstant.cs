/*
 * Integer codes for the kinds of activity and for what to do with an activity. They sit in a class
 * whose private constructor blocks instances.
 */
namespace stayfocused2.Constants
{
    class ActivityConstant
    {
        public const int ACTIVITY_TYPE_FILE = 0;
        public const int ACTIVITY_TYPE_WINDOW = 1;
        public const int ACTIVITY_TYPE_DOCUMENT = 2;
        public const int ACTIVITY_TYPE_PICITURE = 3;
        public const int ACTIVITY_TYPE_MUSIC = 4;
        public const int ACTIVITY_TYPE_WEBSITE = 5;
        public const int ACTIVITY_TYPE_DESKTOP = 6;

        /// <summary>
        /// Action codes form a separate set from the type codes above.
        /// </summary>
        public const int ACTIVITY_ACTION_OPEN = 1;
        public const int ACTIVITY_ACTION_QUIT =2;
        public const int ACTIVITY_ACTION_HIDE = 3;

        private ActivityConstant() { }
    }
}
