/*
 * Turns top-level windows into task activities. From takes a snapshot of a Form's handle, title,
 * visibility and icon. Windows builds a list of these snapshots from the shell's top-level
 * windows, filtered by visibility and title. Hide and Show pass the stored handle back to the
 * shell, so they act on whichever window has that handle now.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using stayfocused2.Constants;
using WindowsShell;

namespace stayfocused2
{
    /// <summary>
    /// A top-level window that a task hides while it runs.
    /// </summary>
    [Serializable]
    public class Window : Activity
    {
        private long _hwnd;
        private string _title = string.Empty;
        private bool _visible = true;
        private Image _icon;

        public override int Type
        {
            get { return ActivityConstant.ACTIVITY_TYPE_WINDOW; }
        }

        public long hWnd
        {
            get { return _hwnd; }
            set { _hwnd = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        /// <summary>
        /// Left out of the XML, so a saved and reloaded Window has a null icon; only From sets it.
        /// </summary>
        [XmlIgnore]
        public new Image Icon
        {
            get { return _icon; }
        }

        public void Hide()
        {
            Shell.HideWindow(_hwnd);
        }

        public void Show()
        {
            Shell.ShowWindow(_hwnd);
        }

        internal static Window From(Form form)
        {
            Window win = new Window();
            win._hwnd = form.Handle.ToInt64();
            // The title also becomes the activity's Path.
            win._title = win.Path = form.Text;
            win._visible = form.Visible;
            win._icon = form.Icon == null ? null : form.Icon.ToBitmap();
            return win;
        }
    }

    /// <summary>
    /// The top-level windows as the shell lists them.
    /// </summary>
    public class Windows : List<Window>
    {
        public Windows(bool includeHidden, bool includeUntitled)
        {
            foreach (Form form in Shell.TopLevelWindows())
            {
                // A form is kept only if it is visible or hidden forms were asked for, and it has
                // a title or untitled forms were asked for.
                if ((form.Visible || includeHidden) && (form.Text.Length > 0 || includeUntitled))
                    Add(Window.From(form));
            }
        }
    }
}
