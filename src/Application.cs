using System;
using System.Threading;
using System.Windows.Forms;

using ClassLibrary.IO;
using System.Security.Principal;

namespace stayfocused2
{
    static class Application
    {
        /// <summary>
        /// A named mutex is visible to every process that uses the same name, so it spans separate
        /// launches of the tool.
        /// </summary>
        private const string AppMutexName = "{95EBFCA0-BF07-43CD-BC11-C171D02ADE24}";
        
        public static bool is_task_setting_form_loaded = false;
        public static bool is_option_form_loaded = false;
        public static bool is_report_form_loaded = false;
        public static bool is_edit_task_form_loaded = false;

        [STAThread]
        static void Main()
        {
            bool createdNew;

            // WaitOne(0) returns at once. Only the instance that gets ownership here goes on, and
            // it is the one that releases the mutex, in finally or before Environment.Exit, which
            // runs no finally block.
            Mutex appMutex = new Mutex(false, AppMutexName, out createdNew);
            if (!appMutex.WaitOne(0))
            {
                MessageBox.Show(null, "Only one instance of the application can be running at one time.", "Stayfocused - Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Run the application in a try/finally block, so we can clean up when the app exits.
            try
            {
                // Runs before any form is created, so the local data folder exists by the time the
                // task list loads.
                FileUtilities.setAppName("stayfocused2");
                String folder_path = FileUtilities.getLocalDataFolderPath();
                if (!FileUtilities.isFolderExist(folder_path))
                {
                    FileUtilities.createFolder(folder_path);
                }

                // Both calls must come before the first window is created.
                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

                // Blocks until the task list form closes.
                System.Windows.Forms.Application.Run(new FormTaskList2());

                if (System.Windows.Forms.Application.MessageLoop)
                {
                    System.Windows.Forms.Application.Exit();
                }
                else
                {
                    appMutex.ReleaseMutex();
                    Environment.Exit(0);
                }
            }
            finally
            {
                // Release the mutex
                appMutex.ReleaseMutex();
            }
        }
        
    }
}
