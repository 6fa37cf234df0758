/*
 * Represents one launchable target identified by a path. It reports a type code and an action
 * code, supplies an icon taken from that path, and opens the path through a desktop helper.
 */
using System;
using System.Drawing;
using ClassLibrary;

using stayfocused2.Constants;

namespace stayfocused2
{
    public class Activity
    {
        private string _path = string.Empty;
        private int _acton = ActivityConstant.ACTIVITY_ACTION_OPEN;

        public Activity()
        {

        }

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        /// <summary>
        /// Subclasses override this to report their own type code.
        /// </summary>
        public virtual int Type
        {
            get { return ActivityConstant.ACTIVITY_TYPE_FILE; }
        }
 
        public int Action
        {
            get { return _acton; }
            set { _acton = value; }
        }

        public Image Icon
        {
            get
            {
                try
                {
                    // A null icon falls back to the bundled file image. Any exception yields null,
                    // so callers must handle a missing image.
                    Icon _icon = IconExtractor2.GetIcon(_path, false);
                    if (_icon == null)
                    {
                        return stayfocused2.Properties.Resources.file;
                    }
                    return _icon.ToBitmap();
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public virtual void Open()
        {
            DesktopUtilities.RunFileInThread(_path);
        }

        public override string ToString()
        {
            return this._path;
        }

        public object Clone()
        {
            // Copies only Path and Action into a new plain Activity.
            return new Activity
            {
                Action = this._acton,
                Path = this._path
            };
        }
 
    }
}
