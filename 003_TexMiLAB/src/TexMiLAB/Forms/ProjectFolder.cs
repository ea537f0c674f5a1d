/*
 * Lets the user pick the project folder and the resources folder, then checks and applies them in
 * Accept. The project folder is created if missing, and the resources folder must already exist.
 * Accept stores both in Program with one trailing backslash, creates project.db in the project
 * folder if it is absent, and tells a Main owner to refresh. The text boxes show the paths without
 * the trailing separator.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace TexMiLAB
{
    /// <summary>
    /// Chooses (or creates) the project folder and locates the resources folder; sets the paths of Program,
    /// creates the project database when it is absent and shows the new paths in the main window.
    /// </summary>
    public class ProjectFolder : MetroForm
    {
        /// <summary>Name of the SQLite database kept in each project folder.</summary>
        public const string DatabaseName = "project.db";

        private MetroTextBox txtProjectFolder;
        private MetroTextBox txtResourcesPath;
        private MetroButton btProjectFolder;
        private MetroButton btResourcesPath;
        private MetroButton btAccept;
        private MetroButton btCancel;
        private MetroLabel lbProjectFolder;
        private MetroLabel lbResourcesPath;

        public ProjectFolder()
        {
            InitializeComponent();

            txtProjectFolder.Text = trimSeparator(Program.projectFolder);
            txtResourcesPath.Text = trimSeparator(Program.resourcesPath);

            // When no resources path is set yet, a "resources" folder next to the executable is
            // offered if it exists.
            if (txtResourcesPath.Text == "")
            {
                string defaultResources = Path.Combine(Application.StartupPath, "resources");
                if (Directory.Exists(defaultResources))
                    txtResourcesPath.Text = defaultResources;
            }
        }

        private void btProjectFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "Choose the project folder (or create a new one)";
                dialog.ShowNewFolderButton = true;
                // The browser starts at the typed folder only when that folder exists.
                if (txtProjectFolder.Text != "" && Directory.Exists(txtProjectFolder.Text))
                    dialog.SelectedPath = txtProjectFolder.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtProjectFolder.Text = dialog.SelectedPath;
            }
        }

        private void btResourcesPath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "Choose the resources folder";
                // No new-folder button here, because Accept rejects a resources folder that does
                // not exist.
                dialog.ShowNewFolderButton = false;
                if (txtResourcesPath.Text != "" && Directory.Exists(txtResourcesPath.Text))
                    dialog.SelectedPath = txtResourcesPath.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtResourcesPath.Text = dialog.SelectedPath;
            }
        }

        private void btAccept_Click(object sender, EventArgs e)
        {
            try
            {
                Accept(txtProjectFolder.Text.Trim(), txtResourcesPath.Text.Trim());
                // DialogResult is set to OK only after Accept succeeds, so a caller can tell
                // acceptance from cancel.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (ArgumentException ex)
            {
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sets the project folder (created when it does not exist) and the resources folder (which must exist),
        /// creates the project database when absent and calls the main window back.
        /// </summary>
        /// <param name="projectFolder">Folder of the project.</param>
        /// <param name="resourcesPath">Folder of the resources.</param>
        public void Accept(string projectFolder, string resourcesPath)
        {
            // Checks run in order: an empty project folder, then an empty resources path, then a
            // missing resources folder; the first failure is the message shown.
            if (projectFolder == "")
                throw new ArgumentException("Please, choose a project folder.");
            if (resourcesPath == "")
                throw new ArgumentException("Please, choose the resources folder.");
            if (!Directory.Exists(resourcesPath))
                throw new ArgumentException("The resources folder does not exist.");

            // CreateDirectory also works when the folder already exists, so both new and existing
            // projects pass.
            Directory.CreateDirectory(projectFolder);

            // Any trailing separators are cut before one backslash is added: "D:\proj/" and
            // "D:\proj\\" both become "D:\proj\".
            Program.projectFolder = trimSeparator(projectFolder) + "\\";
            Program.resourcesPath = trimSeparator(resourcesPath) + "\\";
            // the database path goes to the native SQLite library, which reads it as it is: it takes the system's separator
            Program.projectDatabase = Path.Combine(trimSeparator(projectFolder), DatabaseName);

            // An existing database is kept as it is; only an absent one is created.
            if (!File.Exists(Program.projectDatabase))
                RENRENIA.data.Database.CreateDatabase(Program.projectDatabase);

            // Only a Main owner is told to refresh; with any other owner the paths are still set.
            if (Owner is Main main)
                main.changeProjectName();
        }

        static string trimSeparator(string path)
        {
            // Removes every trailing backslash or slash, not just one.
            return path.TrimEnd('\\', '/');
        }

        private void InitializeComponent()
        {
            lbProjectFolder = new MetroLabel();
            txtProjectFolder = new MetroTextBox();
            btProjectFolder = new MetroButton();
            lbResourcesPath = new MetroLabel();
            txtResourcesPath = new MetroTextBox();
            btResourcesPath = new MetroButton();
            btAccept = new MetroButton();
            btCancel = new MetroButton();
            SuspendLayout();

            lbProjectFolder.AutoSize = true;
            lbProjectFolder.Location = new Point(23, 70);
            lbProjectFolder.Text = "Project folder";
            lbProjectFolder.FontWeight = MetroLabelWeight.Bold;

            txtProjectFolder.Location = new Point(23, 95);
            txtProjectFolder.Size = new Size(520, 26);
            txtProjectFolder.Name = "txtProjectFolder";

            btProjectFolder.Location = new Point(553, 95);
            btProjectFolder.Size = new Size(100, 26);
            btProjectFolder.Text = "Browse...";
            btProjectFolder.Name = "btProjectFolder";
            btProjectFolder.Click += new EventHandler(btProjectFolder_Click);

            lbResourcesPath.AutoSize = true;
            lbResourcesPath.Location = new Point(23, 140);
            lbResourcesPath.Text = "Resources path";
            lbResourcesPath.FontWeight = MetroLabelWeight.Bold;

            txtResourcesPath.Location = new Point(23, 165);
            txtResourcesPath.Size = new Size(520, 26);
            txtResourcesPath.Name = "txtResourcesPath";

            btResourcesPath.Location = new Point(553, 165);
            btResourcesPath.Size = new Size(100, 26);
            btResourcesPath.Text = "Browse...";
            btResourcesPath.Name = "btResourcesPath";
            btResourcesPath.Click += new EventHandler(btResourcesPath_Click);

            btAccept.Location = new Point(443, 215);
            btAccept.Size = new Size(100, 30);
            btAccept.Text = "Accept";
            btAccept.Name = "btAccept";
            btAccept.FontSize = MetroButtonSize.Medium;
            btAccept.Click += new EventHandler(btAccept_Click);

            btCancel.Location = new Point(553, 215);
            btCancel.Size = new Size(100, 30);
            btCancel.Text = "Cancel";
            btCancel.Name = "btCancel";
            btCancel.FontSize = MetroButtonSize.Medium;
            btCancel.Click += new EventHandler(btCancel_Click);

            ClientSize = new Size(680, 265);
            Controls.AddRange(new Control[] { lbProjectFolder, txtProjectFolder, btProjectFolder, lbResourcesPath, txtResourcesPath, btResourcesPath, btAccept, btCancel });
            BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            Resizable = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ProjectFolder";
            Text = "Project Folder";
            AcceptButton = btAccept;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
