using System;
using System.Windows.Forms;

namespace CSharpScripting
{
    static class Program
    {
        /// <summary>
        /// Project folder and resources path passed by TexMiLAB (without their trailing separator, which is put back).
        /// </summary>
        public static string projectFolder = "";
        public static string resourcesPath = "";

        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0 && args[0] != "") projectFolder = args[0] + "\\";
            if (args.Length > 1 && args[1] != "") resourcesPath = args[1] + "\\";

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Run(new CodeEditor());
        }
    }
}
