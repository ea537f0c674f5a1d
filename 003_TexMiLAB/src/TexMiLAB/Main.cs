/*
 * Main window of the tool: each tile's Click handler either opens a tool as a modal dialog owned
 * by this form, shows a not-available message, or starts an external program. On construction it
 * selects the corpus tab, sets the default thread culture and opens the project folder dialog. The
 * two external launchers read their executable paths through readSetting and pass paths held in
 * static fields of Program, with the last character removed. changeProjectName copies those same
 * static fields into the two read-only path boxes.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using MetroFramework;
using MetroFramework.Forms;
using MetroFramework.Controls;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Globalization;

namespace TexMiLAB
{
    public partial class Main : MetroForm
    {
        // Constructors

        public Main()
        {
            InitializeComponent();
            TabPanel.SelectedTab = TabPanel.TabPages["tabCorpus"];
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-US"); // to force the use of the dot as decimal separator
            // The project folder dialog is modal, so the constructor does not return until it
            // closes.
            ProjectFolder PF = new ProjectFolder();
            PF.ShowDialog(this);
        }



        // Methods for events

        // In order to exit TexMiLAB
        private void btExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void tileProjectFolder_Click(object sender, EventArgs e)
        {
            // Reopens the dialog shown at startup, so the project folder can be changed later.
            ProjectFolder PF = new ProjectFolder();
            PF.ShowDialog(this);
        }

        #region TAB 1: CORPUS

        private void tileDataCompilation_Click(object sender, EventArgs e)
        {
            // Like every tool opened below, this dialog is modal and blocks the main window until
            // it closes.
            DataCompilationMain DCM = new DataCompilationMain();
            DCM.ShowDialog(this);
        }

        private void tileDataPreprocessing_Click(object sender, EventArgs e)
        {
            DataPreprocessingMain DP = new DataPreprocessingMain();
            DP.ShowDialog(this);
        }

        private void tileDataProcessing_Click(object sender, EventArgs e)
        {
            DataProcessing DP = new DataProcessing();
            DP.ShowDialog(this);
        }

        private void tileDatasetExploration_Click(object sender, EventArgs e)
        {
            DatabaseExplorer DExp = new DatabaseExplorer();
            DExp.ShowDialog(this);
        }

        private void tileDataAnnotation_Click(object sender, EventArgs e)
        {
            DataAnnotationMain DA = new DataAnnotationMain();
            DA.ShowDialog(this);
        }

        private void tileDiscourseAnalysis_Click(object sender, EventArgs e)
        {
            // Takes the physical address of the first interface that is up and not loopback, in
            // the order GetAllNetworkInterfaces returns them. With no such interface the fallback
            // text is used, and it never matches the test below.
            string address = NetworkInterface.GetAllNetworkInterfaces().Where(nic => nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback).Select(nic => nic.GetPhysicalAddress().ToString()).FirstOrDefault() ?? "No MAC Address Found";
            // The tool opens only when that address equals this fixed value. Otherwise the user
            // sees the same not-available message as the statistics tile.
            if (address == "94B6096FA45F")
            {
                DiscourseAnalysis DA = new DiscourseAnalysis();
                DA.ShowDialog(this);
            }
            else
            {
                MetroMessageBox.Show(this, "\n\nThis tool is not available.", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion


        #region TAB 2: STATISTICS

        private void tileStatistics_Click(object sender, EventArgs e)
        {
            // No tool stands behind this tile; clicking it only shows the message.
            MetroMessageBox.Show(this, "\n\nThis tool is not available.", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        #endregion


        #region TAB 3: MINING

        private void tileClassification_Click(object sender, EventArgs e)
        {
            Classification Cla = new Classification();
            Cla.ShowDialog(this);
        }

        private void tileClustering_Click(object sender, EventArgs e)
        {
            Clustering Clu = new Clustering();
            Clu.ShowDialog(this);
        }

        private void tileNeuralNetworks_Click(object sender, EventArgs e)
        {
            NetworkMain NM = new NetworkMain();
            NM.ShowDialog(this);
        }

        #endregion


        #region TAB 3: MINING

        private void tileTransferLearning_Click(object sender, EventArgs e)
        {
            TransferMain NM = new TransferMain();
            NM.ShowDialog(this);
        }

        #endregion

        #region TAB 4: EVALUATION

        private void tileEvaluation_Click(object sender, EventArgs e)
        {
            Evaluation E = new Evaluation();
            E.ShowDialog(this);
        }

        private void tileDataVisualization_Click(object sender, EventArgs e)
        {
            // launch the visualizer, passing the folder of the visualizer and the folder of project as parameters
            try
            {
                // The wait cursor covers the settings read and the process start. Both the success
                // path and the catch put it back.
                Cursor.Current = Cursors.WaitCursor;
                // A missing setting gives null, and File.Exists(null) is false, so it ends in the
                // same error message as a wrong path.
                var path = readSetting("visualizer_path");
                if (!File.Exists(path))
                {
                    // Thrown so the catch below shows the message. Only ArgumentException is
                    // caught here, so other exceptions from Process.Start are not handled in this
                    // method.
                    throw new ArgumentException("Verify that the path of Data Visualizer specified in the attribute 'visualizer_path' of the file 'TexMiLAB_settings.txt' can be found.");
                }
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = path;
                // Remove drops the last character of projectFolder, so "C:\proj\" becomes the
                // quoted argument "C:\proj". An empty projectFolder makes Remove(-1) throw
                // ArgumentOutOfRangeException, which derives from ArgumentException and is shown
                // by the catch.
                startInfo.Arguments = "\"" + Path.GetDirectoryName(path) + "\" \"" + Program.projectFolder.Remove(Program.projectFolder.Length - 1) + "\""; //folder of the visualizer AND folder of project
                Process.Start(startInfo);
                Cursor.Current = Cursors.Default;
            }
            catch (ArgumentException ex)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        private void tileCSharpScript_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var path = readSetting("console_path");
                if (!File.Exists(path))
                {
                    throw new ArgumentException("Verify that the path of CSharp Scripting specified in the attribute 'console_path' of the file 'TexMiLAB_settings.txt' can be found.");
                }
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = path;
                // Both paths lose their last character in the same way. The project folder goes
                // first and the resources path second, each quoted so spaces stay inside one
                // argument.
                startInfo.Arguments = "\"" + Program.projectFolder.Remove(Program.projectFolder.Length - 1) + "\" \"" + Program.resourcesPath.Remove(Program.resourcesPath.Length - 1) + "\""; //folder of project and resources
                Process.Start(startInfo);
                Cursor.Current = Cursors.Default;
            }
            catch (ArgumentException ex)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region PLUGINS

        private void tilePlugins_Click(object sender, EventArgs e)
        {
            Plugins P = new Plugins();
            P.ShowDialog(this);
        }
        #endregion


        private void tileCredits_Click(object sender, EventArgs e)
        {
            Credits C = new Credits();
            C.ShowDialog(this);
        }

        // Method to display the name of the folder of project

        public void changeProjectName()
        {
            // Reads Program's static fields as they are at call time, so the boxes show changed
            // paths only after this method runs again.
            txtProjectFolder.Text = "Project Folder: " + Program.projectFolder;
            txtResourcesPath.Text = "Resources Path: " + Program.resourcesPath;
        }

        /// <summary>
        /// Scans TexMiLAB_settings.txt in the startup folder line by line and returns the value
        /// from the first matching line, or null when no line matches. A missing file makes the
        /// StreamReader constructor throw.
        /// </summary>
        public string readSetting(string attribute)
        {
            string value = null;
            using (var file = new StreamReader(Application.StartupPath + "\\TexMiLAB_settings.txt"))
            {
                string line;
                while ((line = file.ReadLine()) != null)
                {
                    // This is a prefix test, so "console_path" also matches a line that begins
                    // "console_path2". Whichever of those lines comes first wins.
                    if (line.StartsWith(attribute))
                    {
                        // Skips the name and one separator character, then trims. For
                        // "console_path=C:\t\c.exe" the name is 12 characters, and Substring(13)
                        // gives "C:\t\c.exe". A line holding only the name throws
                        // ArgumentOutOfRangeException.
                        value = line.Substring(attribute.Length + 1).Trim();
                        break;
                    }
                }
            }
            return value;
        }
    }
}
