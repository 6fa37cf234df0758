/*
 * Holds window layout and list preferences in one lazily created shared instance and persists it
 * as XML through the ClassLibrary.IO helpers. Fields start with defaults, so settings read before
 * any load use them. Save serializes the shared instance and creates the settings file or updates
 * it in place. Initizale reads the file back and copies every field into the existing instance, so
 * GetInstance must have been called first; with no file it returns and keeps the current values.
 */
using System;

using System.Xml.Xsl;
using System.Xml.XPath;
using ClassLibrary.IO;

namespace stayfocused2
{
    [Serializable]
    public class FormSetting
    {
        /// <summary>
        /// Created on the first GetInstance call; Save and Initizale work on it directly.
        /// </summary>
        private static FormSetting _instance;

        private System.Windows.Forms.FormWindowState _task_list_form_state;

        private System.Drawing.Size _task_list_form_size
            = new System.Drawing.Size(800, 600);

        private System.Drawing.Point _task_list_form_loc
            = new System.Drawing.Point(0, 0);

        private double _time_tick_form_opticy = 1.0f;
        private System.Drawing.Point _time_tick_form_loc = new System.Drawing.Point(0, 0);
        private bool _time_tick_form_pinged = true;
        private System.Drawing.Size _time_tick_form_size
            = new System.Drawing.Size(273, 90);

        /// <summary>
        /// Sort order passed to the Tasks filters by the report form.
        /// </summary>
        private int _order_by = 1;

        private int _task_list_display_type = 11008;

        private FormSetting()
        {
        }

        /// <summary>
        /// Returns the same object on every call after the first, so values set through its
        /// properties are what Save writes.
        /// </summary>
        public static FormSetting GetInstance()
        {
            if (_instance == null)
            {
                _instance = new FormSetting();
            }

            return _instance;
        }

        #region properties

        public System.Windows.Forms.FormWindowState TaskListFormState
        {
            get { return _task_list_form_state; }
            set { _task_list_form_state = value; }
        }

        public System.Drawing.Size TaskListFormSize
        {
            get { return _task_list_form_size; }
            set { _task_list_form_size = value; }
        }

        public System.Drawing.Point TaskListFormLoc
        {
            get { return _task_list_form_loc; }
            set { _task_list_form_loc = value; }
        }

        public double TimeTickFormOpticy
        {
            get { return _time_tick_form_opticy; }
            set { _time_tick_form_opticy = value; }
        }

        public System.Drawing.Point TimeTickFormLoc
        {
            get { return _time_tick_form_loc; }
            set { _time_tick_form_loc = value; }
        }

        public bool TimeTickFormPinged
        {
            get { return _time_tick_form_pinged; }
            set { _time_tick_form_pinged = value; }
        }

        public System.Drawing.Size TimeTickFormSize
        {
            get { return _time_tick_form_size; }
            set { _time_tick_form_size = value; }
        }

        public int OrderBy
        {
            get { return _order_by; }
            set { _order_by = value; }
        }

        public int TaskListDisplayType
        {
            get { return _task_list_display_type; }
            set { _task_list_display_type = value; }
        }

        #endregion

        /// <summary>
        /// Serializes the static shared instance rather than this object, then creates the file
        /// when it is missing and updates it otherwise; the result is whatever the chosen file call
        /// returns.
        /// </summary>
        public bool Save()
        {
            FileUtilities.setAppName("Stayfocused2");
            string form_setting_xml_file_path = FileUtilities.getFormSettingFilePath();

            string form_setting_xml = XMLUtilities.toXMLString(FormSetting._instance);

            bool is_save_successful = false;
            if (!FileUtilities.isFileExist(form_setting_xml_file_path))
            {
                is_save_successful = FileUtilities.create(form_setting_xml, form_setting_xml_file_path);
            }
            else
            {
                is_save_successful = FileUtilities.update(form_setting_xml, form_setting_xml_file_path);
            }

            return is_save_successful;
        }

        /// <summary>
        /// Removes only the settings file; the values held in memory stay as they are.
        /// </summary>
        public bool delete()
        {
            return FileUtilities.delete(FileUtilities.getFormSettingFilePath());
        }

        public static void Initizale()
        {
            FileUtilities.setAppName("Stayfocused2");

            string form_setting_xml_file_path = FileUtilities.getFormSettingFilePath();

            if (!FileUtilities.isFileExist(form_setting_xml_file_path))
                return;

            // The current instance is passed to toObject along with the file text, and the copy
            // below needs a FormSetting back; a null from the as cast would throw on the first
            // copy.
            FormSetting setting = XMLUtilities.toObject(
                FileUtilities.read(form_setting_xml_file_path)
                , FormSetting._instance) as FormSetting;

            // Fields are copied into the existing object instead of replacing it, so references
            // already handed out by GetInstance see the loaded values.
            FormSetting._instance._task_list_form_loc = setting.TaskListFormLoc;
            FormSetting._instance._task_list_form_size = setting.TaskListFormSize;
            FormSetting._instance._task_list_form_state = setting.TaskListFormState;

            FormSetting._instance._time_tick_form_loc = setting.TimeTickFormLoc;
            FormSetting._instance._time_tick_form_opticy = setting.TimeTickFormOpticy;
            FormSetting._instance._time_tick_form_pinged = setting.TimeTickFormPinged;
            FormSetting._instance._time_tick_form_size = setting.TimeTickFormSize;

            FormSetting._instance._order_by = setting.OrderBy;

            FormSetting._instance._task_list_display_type = setting.TaskListDisplayType;
        }
    }
}
