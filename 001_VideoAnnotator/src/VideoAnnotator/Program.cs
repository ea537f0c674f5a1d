/*
 * Sets up the application's folder paths from the command-line arguments, then runs the
 * VideoAnnotator.Main form, fully qualified because the name Main here refers to this method.
 */
using System;
using System.Windows.Forms;

namespace VideoAnnotator
{
    internal static class Program
    {
        #region PUBLIC PROPERTIES
        public static string appDirectory = "";
        public static string projectFolder = "";
        public static string resourcesPath = "";
        #endregion PUBLIC PROPERTIES

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // With no arguments, appDirectory falls back to the executable's folder and
            // projectFolder stays empty.
            if (args.Length == 0)
            {
                // Load the application from the debug folder
                appDirectory = Application.StartupPath;
            }
            else
            {
                // Data path.
                appDirectory = args[0];
                projectFolder = args[1];
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until that form closes.
            Application.Run(new VideoAnnotator.Main());
        }
    }
}
