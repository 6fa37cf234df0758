using System;
using stayfocused2.Constants;
using WindowsShell;

namespace stayfocused2
{
    /// <summary>
    /// The desktop of a task: its wallpaper and whether its icons stay visible while it runs.
    /// </summary>
    [Serializable]
    public class Desktop : Activity
    {
        private string _wallpaper = string.Empty;
        private bool _visable = true;

        public override int Type
        {
            get { return ActivityConstant.ACTIVITY_TYPE_DESKTOP; }
        }

        public string Wallpaper
        {
            get { return _wallpaper; }
            set { _wallpaper = value; }
        }

        /// <summary>
        /// The task's choice: false hides the icons while the task runs.
        /// </summary>
        public bool Visable
        {
            get { return _visable; }
            set { _visable = value; }
        }

        public void ChangeWallpaper()
        {
            Shell.SetWallpaper(_wallpaper);
        }

        public void HideIcons()
        {
            Shell.HideIcons();
        }

        public void ShowIcons()
        {
            Shell.ShowIcons();
        }
    }
}
