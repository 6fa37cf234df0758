// Stand-in for the maker's ClassLibrary.IO.FileUtilities (not served anywhere): the file helpers
// this program calls, on the local application data folder of the current user.
using System;
using System.IO;
using System.Linq;

namespace ClassLibrary.IO
{
    public static class FileUtilities
    {
        private static string _app_name = string.Empty;

        public static void setAppName(string name)
        {
            _app_name = name;
        }

        /// <summary>
        /// The user's local application data folder joined with the app name. The name is matched
        /// without regard to case, as the Windows file system does, so "Stayfocused2" and
        /// "stayfocused2" are one folder.
        /// </summary>
        public static string getLocalDataFolderPath()
        {
            string root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string folder = Path.Combine(root, _app_name);
            if (!Directory.Exists(folder) && Directory.Exists(root))
            {
                string same = Directory.GetDirectories(root).FirstOrDefault(
                    d => string.Equals(Path.GetFileName(d), _app_name, StringComparison.OrdinalIgnoreCase));
                if (same != null) folder = same;
            }
            return folder;
        }

        public static string getSettingFilePath()
        {
            return Path.Combine(getLocalDataFolderPath(), "setting.ini");
        }

        public static string getFormSettingFilePath()
        {
            return Path.Combine(getLocalDataFolderPath(), "form_setting.ini");
        }

        public static bool isFolderExist(string path)
        {
            return Directory.Exists(path);
        }

        public static void createFolder(string path)
        {
            Directory.CreateDirectory(path);
        }

        public static bool isFileExist(string path)
        {
            return File.Exists(path);
        }

        public static bool create(string text, string path)
        {
            return update(text, path);
        }

        public static bool update(string text, string path)
        {
            try
            {
                File.WriteAllText(path, text);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// A reader on the file, or null where there is no file.
        /// </summary>
        public static StreamReader read(string path)
        {
            return File.Exists(path) ? new StreamReader(path) : null;
        }

        public static bool delete(string path)
        {
            if (!File.Exists(path)) return false;
            File.Delete(path);
            return true;
        }

        /// <summary>
        /// Each match as folder + "\" + file name, the form the callers split on.
        /// </summary>
        public static string[] getFiles(string folder, string pattern)
        {
            if (!Directory.Exists(folder)) return new string[0];
            return Directory.GetFiles(folder, pattern).Select(f => folder + "\\" + Path.GetFileName(f)).ToArray();
        }
    }
}
