/*
 * Application-wide settings held as constants: alert mask opacity, the default alert sound file,
 * where a minimized form goes, data file names, licensing identifiers, web page addresses with
 * matching numeric page kinds, and the default hotkey modifiers. The hotkey default is a static
 * field, not a const. It is computed once at type initialization by OR-ing the control and alt
 * flags and parsing the string form of the result as an integer. A private constructor prevents
 * instances.
 */
using ClassLibrary;

namespace stayfocused2.Constants
{
    class SystemConstant
    {
        /// <summary>
        /// Fraction from 0 to 1, so 0.70 means 70 percent opacity.
        /// </summary>
        public const double ALERT_MASK_BACK_OPACITY = 0.70;
        public const string DEFAULT_ALERT_MUSIC = "DEFAULT.wav";

        //minimalized_form
        public const int MINI_FORM_TO_TASKBAR = 1;
        public const int MINI_FORM_TO_SYSTRAY = 2;


        //file system
        public const string ORDER_ID_FILE = "order_id.txt";
        /// <summary>
        /// File names only; callers decide which folder holds them.
        /// </summary>
        public const string AFFILIATE_CHECK_FILE = "regnow.aff";
        public const string KEY_FILE = "key.txt";

        //Regnow
        public const string REGNOW_PUBLISHER_NAME = "Sample Publisher";
        public const string REGNOW_PRODUCT_FILE_NAME = "stayfocused_pro";

        //url
        public const string HOME_PAGE_URL = "http://www.product-home.example/";
        public const string BUY_NOW_PAGE_URL = "http://www.product-home.example/pricing.html";
        public const string SUPPORT_PAGE_URL = "http://www.product-home.example/contact.html";
        public const string QUICK_START_PAGE_URL = "http://www.product-home.example/tour.html";
        public const string USER_MANUAL_PAGE_URL = "http://www.product-home.example/support.html#um";
        /// <summary>
        /// Ends with an empty version parameter, so callers append the version text before using
        /// it.
        /// </summary>
        public const string UPDATE_PAGE_URL = "http://www.vendor-updates.example/update.php?app=Stayfocused&version=";


        //url type
        public const int HOME_PAGE = 1;
        public const int BUY_NOW_PAGE = 2;
        public const int SUPPORT_PAGE = 3;
        public const int QUICK_START_PAGE = 4;
        public const int USER_MANUAL_PAGE = 5;
        public const int UPDATE_PAGE = 6;

        //user experience
        public static int DEFAULT_HOTKEY_MODIFIERS = int.Parse((HotkeyUtilities.KeyFlags.HOTKEYF_CONTROL
                                                       |
                                                       HotkeyUtilities.KeyFlags.
                                                            HOTKEYF_ALT).ToString());

        private SystemConstant()
        {

        }
    }
}
