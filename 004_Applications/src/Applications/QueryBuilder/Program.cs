using System;
using System.Windows.Forms;

namespace demo
{
    internal static class Program
    {
        #region PUBLIC PROPERTIES
        public static string appDirectory = "";
        public static string resourcesPath = "";
        #endregion PUBLIC PROPERTIES

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                // Load the application from the debug folder
                appDirectory = Application.StartupPath;
            }
            else
            {
                // Application path (the resources path is read from the settings file when the data are loaded)
                appDirectory = args[0];
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new demo.Main());
        }
    }
}
