/*
 * Collects one feature's marker table, either loaded from a file or typed in, and writes it to the
 * analysis folder. The caller calls Prepare first to set the feature and folder. Prepare also
 * fills the text box with any dataset already saved there. Load only replaces the box text. Save
 * runs SaveDataset, and the dialog closes only when the header check passes and the file is
 * written.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace TexMiLAB
{
    /// <summary>
    /// Takes the dataset of a linguistic feature that Discourse Analysis does not compute itself: a tab-separated
    /// table whose header holds a "marker" column, loaded from a file or written in the box; it is saved as
    /// quantitative\&lt;feature&gt;.csv of the analysis folder.
    /// </summary>
    public class InputDataset : MetroForm
    {
        private MetroLabel lbFeature;
        private TextBox txtDataset;
        private MetroButton btLoad;
        private MetroButton btSave;
        private MetroButton btReturn;
        private OpenFileDialog openFile;

        /// <summary>
        /// Both stay "" until Prepare runs; without it DatasetPath would be just
        /// "\quantitative\.csv".
        /// </summary>
        private string feature = "";
        private string analysisFolder = "";

        public InputDataset()
        {
            InitializeComponent();
        }

        /// <summary>Prepares the dialog for a feature of an analysis.</summary>
        /// <param name="feature">File name of the feature (e.g. "hedging").</param>
        /// <param name="analysisFolder">Folder of the discourse analysis.</param>
        public void Prepare(string feature, string analysisFolder)
        {
            this.feature = feature;
            this.analysisFolder = analysisFolder;
            // Underscores become spaces only in the label, so "evaluative_lexis" shows as
            // "evaluative lexis" while the file name keeps the underscore.
            lbFeature.Text = "Dataset of markers for the feature '" + feature.Replace("_", " ") + "' (tab-separated, with a 'marker' column):";
            string existing = DatasetPath;
            // A saved dataset replaces the default "marker\tfrequency" text so the user edits what
            // is already on disk.
            if (File.Exists(existing))
            {
                RENRENIA.data.Files.ReadText(existing, out string text);
                txtDataset.Text = text;
            }
        }

        /// <summary>File where the dataset is saved.</summary>
        public string DatasetPath
        {
            // For analysisFolder "A\B" and feature "hedging" this gives
            // "A\B\quantitative\hedging.csv".
            get { return analysisFolder + "\\quantitative\\" + feature + ".csv"; }
        }

        private void btLoad_Click(object sender, EventArgs e)
        {
            openFile.InitialDirectory = Program.projectFolder;
            if (openFile.ShowDialog(this) == DialogResult.OK)
            {
                RENRENIA.data.Files.ReadText(openFile.FileName, out string text);
                // Any mix of CRLF and LF endings becomes Environment.NewLine, so the multiline box
                // shows each row on its own line.
                txtDataset.Text = text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveDataset(txtDataset.Text);
                Close();
            }
            catch (ArgumentException ex)
            {
                // SaveDataset reports an empty text or a header without "marker" as
                // ArgumentException; the message is shown and the dialog stays open for
                // correction.
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Checks the header of the dataset and saves it (ISO-8859-1) as the feature's dataset.</summary>
        public void SaveDataset(string text)
        {
            // Normalising to LF lets the first line be split off exactly; trimming '\n' drops
            // blank lines at both ends. For example, "marker\tn\r\nmay\t3\r\n\r\n" becomes
            // "marker\tn\nmay\t3".
            string content = text.Replace("\r\n", "\n").Trim('\n');
            if (content.Trim() == "")
                throw new ArgumentException("The dataset is empty.");
            string[] header = content.Split('\n')[0].Split('\t');
            // The header cell must equal "marker" exactly: the match is case-sensitive and cells
            // are not trimmed, so "Marker" or "marker " fails.
            if (Array.IndexOf(header, "marker") < 0)
                throw new ArgumentException("The dataset must be tab-separated, with a 'marker' column in its first line.");
            // The quantitative subfolder is created before the write so that WriteAllText finds
            // its directory.
            Directory.CreateDirectory(analysisFolder + "\\quantitative");
            File.WriteAllText(DatasetPath, content.Replace("\n", Environment.NewLine) + Environment.NewLine, Encoding.GetEncoding("iso-8859-1"));
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            lbFeature = new MetroLabel();
            txtDataset = new TextBox();
            btLoad = new MetroButton();
            btSave = new MetroButton();
            btReturn = new MetroButton();
            openFile = new OpenFileDialog();
            SuspendLayout();

            lbFeature.AutoSize = true;
            lbFeature.Location = new Point(23, 63);
            lbFeature.Name = "lbFeature";

            txtDataset.Location = new Point(23, 90);
            txtDataset.Size = new Size(654, 350);
            txtDataset.Multiline = true;
            txtDataset.AcceptsTab = true;
            txtDataset.ScrollBars = ScrollBars.Both;
            txtDataset.WordWrap = false;
            txtDataset.Text = "marker\tfrequency";
            txtDataset.Name = "txtDataset";

            btLoad.Location = new Point(23, 455);
            btLoad.Size = new Size(120, 30);
            btLoad.Text = "Load file...";
            btLoad.Name = "btLoad";
            btLoad.Click += new EventHandler(btLoad_Click);

            btSave.Location = new Point(467, 455);
            btSave.Size = new Size(100, 30);
            btSave.Text = "Save";
            btSave.Name = "btSave";
            btSave.Click += new EventHandler(btSave_Click);

            btReturn.Location = new Point(577, 455);
            btReturn.Size = new Size(100, 30);
            btReturn.Text = "Close";
            btReturn.Name = "btReturn";
            btReturn.Click += new EventHandler(btReturn_Click);

            openFile.Filter = "CSV files (*.csv)|*.csv|TXT files (*.txt)|*.txt";
            openFile.Title = "Open Dataset";

            ClientSize = new Size(700, 500);
            Controls.AddRange(new Control[] { lbFeature, txtDataset, btLoad, btSave, btReturn });
            BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            Resizable = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InputDataset";
            Text = "Input Dataset";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
