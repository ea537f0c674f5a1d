/*
 * Lets the user pick a clustering or topic-model algorithm, load a CSV dataset, choose its ID
 * column and a numeric parameter, and then shows the result in a ViewerText window. The algorithm
 * combo box drives everything else: its handler shows the two panels, relabels or hides the number
 * field and sets examplePath. btSearch_Click hands the chosen file to adaptInterface, which stores
 * the path in txtDataset and fills listInstanceID from the file's header. btCalculate_Click reads
 * that path again, calls the chosen algorithm, formats topic-model output through
 * prepareTopicModelResult and passes the text to openViewer. The details check box affects both
 * the output format and the extension used when a result is too large to show.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.IO;
using RENRENIA.data;
using RENRENIA.mining.topicmodel;
using RENRENIA.mining.clustering;

namespace TexMiLAB
{
    public partial class Clustering : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Folder under Program.resourcesPath that the example dialog opens in. It is rebuilt on
        /// every algorithm selection, and the topic-model entries extend it.
        /// </summary>
        private string examplePath;

        public Clustering()
        {
            this.InitializeComponent();

            // "-" at index 0 means no algorithm is chosen. The handlers compare
            // listAlgorithms.Text with these exact strings, so a renamed entry must also be
            // renamed in the switch statements of listAlgorithms_SelectedIndexChanged and
            // btCalculate_Click.
            listAlgorithms.Items.Add("-");
            listAlgorithms.Items.Add("K-Means");
            listAlgorithms.Items.Add("Hierarchical Agglomerative Clustering");
            listAlgorithms.Items.Add("HDBSCAN");
            listAlgorithms.Items.Add("Gaussian Mixture Model");
            listAlgorithms.Items.Add("Probabilistic Latent Semantic Analysis");
            listAlgorithms.Items.Add("Latent Dirichlet Allocation");
            listAlgorithms.SelectedIndex = 0;
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs whenever the selection changes and sets the panels and number field to match the
        /// chosen algorithm.
        /// </summary>
        private void listAlgorithms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The base path is reset each time so the suffix is not added twice. Without the
            // reset, picking PLSA and then LDA would give
            // "examples\\mining\\clustering\\topicmodel\\topicmodel".
            examplePath = "examples\\mining\\clustering" ;

            if (listAlgorithms.Text == "-")
            {
                // Hides the two panels
                this.panelDataset.Visible = false;
                this.panelCalculate.Visible = false;
                return;
            }
            
            // Restores the default label and visibility before the switch. Otherwise choosing
            // K-Means after HAC would leave the number field hidden, or keep the HDBSCAN label.
            this.lbClusters.Text = "Cluster number:";
            this.lbClusters.Visible = true;
            this.txtClusters.Visible = true;

            switch (listAlgorithms.Text)
            {
                // HAC takes no number; btCalculate_Click also skips parsing for it.
                case "Hierarchical Agglomerative Clustering":
                    this.lbClusters.Visible = false;
                    this.txtClusters.Visible = false;
                    break;
                case "HDBSCAN":
                    // For HDBSCAN the same text box holds the minimum number of items in a
                    // cluster, not a cluster count.
                    this.lbClusters.Text = "Cluster size:";
                    break;
                case "Probabilistic Latent Semantic Analysis":
                case "Latent Dirichlet Allocation":
                    examplePath += "\\topicmodel";
                    break;
            }

            // Shows the two panels
            this.panelDataset.Visible = true;
            this.panelCalculate.Visible = true;
        }

        /// <summary>
        /// Lets the user pick a CSV file from the project folder and loads it as the dataset. Any
        /// failure, including a read error inside adaptInterface, ends in the generic message. The
        /// catch resets the cursor because the normal reset is skipped.
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Configures de "Open File" dialog box
                this.openFile.Filter = "CSV files (*.csv)|*.csv;";
                // Clears the name left from the last use of the shared dialog, which starts out as
                // "openFileDialog1".
                this.openFile.FileName = "";
                this.openFile.InitialDirectory = Program.projectFolder;

                // Shows the "Open File" dialog box and processes it
                if (this.openFile.ShowDialog() == DialogResult.OK)
                {
                    // Load
                    Cursor.Current = Cursors.WaitCursor;
                    this.adaptInterface(this.openFile.FileName);                    
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error when searching the dataset.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens a bundled example file in the viewer with its select button shown; this handler
        /// itself does not set txtDataset. An ArgumentException is caught separately so its own
        /// message is shown, for example the 1MB limit raised by openViewer.
        /// </summary>
        private void btExample_Click(object sender, EventArgs e)
        {
            try
            {
                // Configures de "Open File" dialog box
                this.openFile.Filter = "CSV files (*.csv)|*.csv;";
                this.openFile.FileName = "";
                // The two strings are joined with no separator added, so Program.resourcesPath
                // must end with one.
                this.openFile.InitialDirectory = Program.resourcesPath + this.examplePath;

                // Shows the "Open File" dialog box and processes it
                if (this.openFile.ShowDialog() == DialogResult.OK)
                {
                    // Open the file
                    Cursor.Current = Cursors.WaitCursor;
                    this.openViewer(this.openFile.FileName, "filename", true, false);
                    Cursor.Current = Cursors.Default;
                }
            }

            catch (ArgumentException ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error when loading the example.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Shows the current dataset file. btView only becomes visible after adaptInterface has
        /// stored a path in txtDataset.
        /// </summary>
        private void btView_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Open the file
                string input = this.txtDataset.Text;
                this.openViewer(input, "filename", false, false);
                Cursor.Current = Cursors.Default;
            }

            catch (ArgumentException ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error when viewing the dataset.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks the input, runs the selected algorithm on the dataset named in txtDataset and
        /// shows or saves the result.
        /// </summary>
        private void btCalculate_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string algorithm = this.listAlgorithms.Text;
                string idAttribute = this.listInstanceID.Text;
                bool details = this.chkDetailsClustering.Checked;

                // Checks the input
                if (idAttribute == "-") throw new ArgumentException("Please, select the ID attribute.");

                // clusters stays 0 for HAC. The text is trimmed before parsing, so " 5 " gives 5,
                // while "" or "abc" raises the error that matches the algorithm. Only the parse is
                // checked, so 0 or a negative number reaches the algorithm unchanged.
                int clusters = 0;
                if (algorithm != "Hierarchical Agglomerative Clustering" && !Int32.TryParse(this.txtClusters.Text.Trim(), out clusters))
                {
                    if (this.listAlgorithms.Text == "HDBSCAN") throw new ArgumentException("The minimum number of items in a cluster is wrong.");
                    else throw new ArgumentException("The number of clusters is wrong.");
                }

                // Reads the selected dataset                
                Files.ReadDataTable(this.txtDataset.Text, out DataTable dataset);
                // Stays empty if the algorithm text matches none of the cases below.
                string result = "";

                // Performs the selected algorithm                
                switch (algorithm)
                {
                    case "K-Means":
                        Kmeans.Apply(dataset, idAttribute, clusters, details, out result);
                        break;

                    case "Hierarchical Agglomerative Clustering":
                        HAC.Apply(dataset, idAttribute, details, out result);
                        break;

                    case "HDBSCAN":
                        HDBSCAN.Apply(dataset, idAttribute, clusters, details, out result);
                        break;

                    case "Gaussian Mixture Model":
                        GMM.Apply(dataset, idAttribute, clusters, details, out result);
                        break;

                    case "Probabilistic Latent Semantic Analysis":
                        // Topic models return four separate strings that prepareTopicModelResult
                        // merges. The out variables declared here are reused by the LDA case
                        // because all cases of a switch share one scope.
                        RENRENIA.mining.topicmodel.PLSA.Apply(dataset, idAttribute, clusters, out string topicNgramMatrix, out string docTopicMatrix, out string topicProbability, out string evaluation);
                        result = this.prepareTopicModelResult(details, topicNgramMatrix, docTopicMatrix, topicProbability, evaluation);
                        break;

                    case "Latent Dirichlet Allocation":
                        RENRENIA.mining.topicmodel.LDA.Apply(dataset, idAttribute, clusters, out topicNgramMatrix, out docTopicMatrix, out topicProbability, out evaluation);
                        result = this.prepareTopicModelResult(details, topicNgramMatrix, docTopicMatrix, topicProbability, evaluation);
                        break;
                }

                // Passed as content, so a result larger than 1MB is saved to a file instead of
                // being shown.
                this.openViewer(result, "content", false, true);
                Cursor.Current = Cursors.Default;
            }

            catch (ArgumentException ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error during the text-mining process.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /* GENERAL FUNCTIONS */

        // Adapts the interface depending on the selected dataset.
        public void adaptInterface(string filename)
        {
            // Dataset    
            this.txtDataset.Text = filename;
            // The view button appears only once a dataset path exists.
            this.btView.Visible = true;

            // Fills the Instance_ID component with the attributes of the dataset
            Files.ReadDataTable(filename, out DataTable dt);
            // The column names become the choices for the ID attribute.
            Datatable.GetFieldNames(dt, out string[] header);

            // Clearing first removes the columns of a previously loaded dataset. The "-"
            // placeholder at index 0 is the value btCalculate_Click rejects.
            this.listInstanceID.Items.Clear();
            this.listInstanceID.Items.Add("-");
            foreach (string att in header)
            {
                this.listInstanceID.Items.Add(att);
            }
            this.listInstanceID.SelectedIndex = 0;

            // Others
            this.chkDetailsClustering.Checked = false;
        }

        // Opens the data in a ViewerText form.
        private void openViewer(string input, string inputType, bool selectButtonVisible, bool selectSaveVisible)
        {
            // A "filename" input is checked by its size on disk, and a "content" input by its byte
            // count in ISO-8859-1. Any other inputType skips both checks.
            if (inputType == "filename")
            {
                // Checks the file size                
                FileInfo f = new FileInfo(input);
                // FileInfo.Length throws if the file does not exist; the callers' generic
                // Exception handlers catch that.
                if (f.Length > 1000000)
                    throw new ArgumentException("The file cannot be shown because it is larger than 1MB.");
            }

            else if (inputType == "content")
            {
                // Checks the length of content                 
                if (Encoding.GetEncoding("iso-8859-1").GetByteCount(input) > (1000 * 1000))
                {
                    // Saves the results in a file      
                    string extension = "csv";
                    // A detailed result is saved with a .txt extension, the plain result with
                    // .csv.
                    if (this.chkDetailsClustering.Checked) extension = "txt";
                    // The file name is fixed, so every oversized result is written to the same
                    // path in the project folder.
                    string outputPath = Program.projectFolder + "clustering".Replace(" ", "_") + "." + extension;
                    RENRENIA.Editor.Save(input, outputPath);

                    Cursor.Current = Cursors.Default;
                    MetroFramework.MetroMessageBox.Show(this, "\n\nThe result has been saved in the Project Folder because it is larger than 1MB.", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    // Returns without opening the viewer, because the result has already been
                    // saved.
                    return;
                }
            }

            // ShowDialog is modal, so the calling handler resets the cursor only after the viewer
            // is closed.
            ViewerText vt = new ViewerText();
            vt.showText(input, inputType, selectButtonVisible, selectSaveVisible, "clustering");
            vt.ShowDialog(this);
        }

        // Prepares the result of a topic model technique
        private string prepareTopicModelResult(bool details, string topicNgramMatrix, string docTopicMatrix, string topicProbability, string evaluation)
        {
            StringBuilder result = new StringBuilder();

            // The detailed text holds four sections in this order: document-topic, topic-ngram,
            // topic probability, evaluation. Each pair is separated by two dash lines with blank
            // lines around them.
            if (details)
            {
                // Detailed result
                result.AppendLine(docTopicMatrix);
                result.AppendLine(Environment.NewLine + "----------------------------------------" +
                        Environment.NewLine + "----------------------------------------" + Environment.NewLine);
                result.AppendLine(topicNgramMatrix);
                result.AppendLine(Environment.NewLine + "----------------------------------------" +
                        Environment.NewLine + "----------------------------------------" + Environment.NewLine);
                result.AppendLine(topicProbability);
                result.AppendLine(Environment.NewLine + "----------------------------------------" +
                        Environment.NewLine + "----------------------------------------" + Environment.NewLine);
                result.AppendLine(evaluation);
            }
            else
            {
                // Performs a hard clustering
                RENRENIA.data.DataMisc.ConvertCSVToTable(docTopicMatrix, out DataTable dtD);
                // Reduces the soft document-topic matrix to one topic per document, as picked by
                // TopicModel.GetBestTopicForDocs.
                TopicModel.GetBestTopicForDocs(dtD, out Dictionary<string, string> bt);
                // Output is tab-separated with one "doc\ttopic" header line, followed by one line
                // per entry of the dictionary in its enumeration order.
                result.AppendLine("doc\ttopic");
                foreach (string key in bt.Keys)
                {
                    result.AppendLine(key + "\t" + bt[key]);
                }
            }

            return result.ToString();
        }

    }
}
