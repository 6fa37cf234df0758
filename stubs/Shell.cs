// Stand-in for the Windows shell: it keeps the desktop icon state and the wallpaper path and says on
// standard output what it did; the top-level windows it lists are this program's open windows, which
// it hides and shows for real.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WindowsShell
{
    public static class Shell
    {
        private static bool _icons_visible = true;
        private static string _wallpaper = string.Empty;

        public static bool IconsVisible
        {
            get { return _icons_visible; }
        }

        public static string Wallpaper
        {
            get { return _wallpaper; }
        }

        public static void SetWallpaper(string path)
        {
            _wallpaper = path;
            Console.WriteLine("shell: wallpaper set to " + path);
        }

        public static void HideIcons()
        {
            _icons_visible = false;
            Console.WriteLine("shell: desktop icons hidden");
        }

        public static void ShowIcons()
        {
            _icons_visible = true;
            Console.WriteLine("shell: desktop icons shown");
        }

        public static List<Form> TopLevelWindows()
        {
            return System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList();
        }

        public static void HideWindow(long hWnd)
        {
            Form form = Find(hWnd);
            if (form == null) return;
            form.Hide();
            Console.WriteLine("shell: window hidden: " + form.Text);
        }

        public static void ShowWindow(long hWnd)
        {
            Form form = Find(hWnd);
            if (form == null) return;
            form.Show();
            Console.WriteLine("shell: window shown: " + form.Text);
        }

        private static Form Find(long hWnd)
        {
            return TopLevelWindows().FirstOrDefault(f => f.Handle.ToInt64() == hWnd);
        }
    }
}
