using System;
using System.IO;
using System.Windows.Forms;

namespace TexMiLAB
{
    /// <summary>
    /// Entry point of TexMiLAB and the paths every tool shares.
    /// </summary>
    internal static class Program
    {
        #region PUBLIC PROPERTIES
        /// <summary>Folder of the current project, ending with a separator (set by the ProjectFolder window).</summary>
        public static string projectFolder = "";
        /// <summary>Folder of the resources (word lists, datasets, models...), ending in "resources" plus a separator.</summary>
        public static string resourcesPath = "";
        /// <summary>SQLite database of the current project (Dataset Exploration).</summary>
        public static string projectDatabase = "";
        #endregion PUBLIC PROPERTIES

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // relative paths (TexMiLAB_settings.txt) are read from the program's folder, as when it is started from its icon
            Directory.SetCurrentDirectory(Application.StartupPath);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new TexMiLAB.Main());
        }
    }
}
