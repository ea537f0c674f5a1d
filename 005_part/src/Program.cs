using System;
using System.Windows.Forms;

namespace XmlVisualizer
{
    internal static class Program
    {
        #region PUBLIC PROPERTIES
        public static string appDirectory = "";
        public static string projectFolder = "";
        #endregion PUBLIC PROPERTIES

        /// <summary>
        /// The main entry point for the application.
        /// TexMiLAB passes the folder of XML Lab and the folder of the project.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                // Load the application from the debug folder
                appDirectory = Application.StartupPath;
                projectFolder = Application.StartupPath;
            }
            else
            {
                // Folder of XML Lab and folder of the project
                appDirectory = args[0];
                projectFolder = args.Length > 1 ? args[1] : args[0];
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new XML());
        }
    }
}
