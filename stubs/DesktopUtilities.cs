// Stand-in for the maker's ClassLibrary desktop helpers (not served anywhere): files and web sites
// open with the system's opener (xdg-open), each on a thread of its own.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;

namespace ClassLibrary
{
    public static class DesktopUtilities
    {
        public static void RunFileInThread(string path)
        {
            new Thread(() => Open(path)) { IsBackground = true }.Start();
        }

        public static void RunWebBroswerInThread(string url, string arguments)
        {
            new Thread(() => Open(url)) { IsBackground = true }.Start();
        }

        private static void Open(string target)
        {
            try
            {
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + target + "\"") { UseShellExecute = false });
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("cannot open " + target + ": " + ex.Message);
            }
        }
    }

    public static class IconExtractor2
    {
        /// <summary>
        /// The file's associated icon, or null.
        /// </summary>
        public static Icon GetIcon(string path, bool small)
        {
            try
            {
                return File.Exists(path) ? Icon.ExtractAssociatedIcon(path) : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// One sub key of HKEY_CURRENT_USER at a time, through Microsoft.Win32.Registry (Mono keeps it
    /// per user).
    /// </summary>
    public static class RegistryUtilities
    {
        private static Microsoft.Win32.RegistryKey _key;

        public static void openSubKeyUnderCurrentUserRoot(string path, bool writable)
        {
            _key = writable ? Microsoft.Win32.Registry.CurrentUser.CreateSubKey(path)
                            : Microsoft.Win32.Registry.CurrentUser.OpenSubKey(path);
        }

        public static object getValue(string name)
        {
            return _key == null ? null : _key.GetValue(name);
        }

        public static void setValue(string name, object value)
        {
            _key.SetValue(name, value);
        }

        public static void deleteValue(string name)
        {
            _key.DeleteValue(name, false);
        }

        public static void closeSubKeyUnderCurrentUserRoot()
        {
            if (_key != null) _key.Close();
            _key = null;
        }
    }
}
