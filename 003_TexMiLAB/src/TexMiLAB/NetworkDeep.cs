/*
 * Loads a CSV training dataset, lets the user pick which column is the instance ID and which is
 * the class attribute, and trains a convolutional network model from it. Choosing a file through
 * btSearch, or a large example file, goes to showFilename, which shows the hidden panels, fills
 * both column lists and clears cnnSettings. Layer settings reach the form only through the public
 * updateSettings, and the hover tooltips and btGenerate both read that shared field. btGenerate
 * checks the two column choices and passes the file, columns, settings and a fixed output path to
 * CNN.CreateModel.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MetroFramework;
using RENRENIA.data;
using RENRENIA.neuralnet;

namespace TexMiLAB
{
    /// <summary>
    /// Class to create a Convolutional Neural Network Deep Learning model.
    /// </summary>
    public partial class NetworkDeep : MetroFramework.Forms.MetroForm
    {
        //
        //GLOBAL VARIABLES
        //
        private CNNsettings cnnSettings;

        //*************************************************
        //  Neural Network

        //******** Constructor

        /// <summary>
        /// Constructor of the class.
        /// </summary>
        public NetworkDeep()
        {
            // Builds the controls; the settings and generate panels and the view button start
            // hidden until a dataset is loaded.
            InitializeComponent();
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        //
        // FUNCTIONS: Show information and Search files
        //
        private void btSearch_Click(object sender, EventArgs e)
        {
            // Any failure while picking or reading the file lands in the catch, which puts the
            // cursor back and shows a generic error.
            try
            {
                //Search file with the dataset
                openFile.InitialDirectory = Program.projectFolder;
                // The dialog is pointed at the project folder on every click, so it does not
                // reopen in the example folder after btTrainingExample has used it.
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Reads the file itself to fill the column lists, so a file that cannot be
                    // parsed fails here and reaches the catch.
                    showFilename(openFile.FileName);
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception) { Cursor.Current = Cursors.Default; MetroMessageBox.Show(this, "\n\nThere was an error when searching the dataset.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        //******* Auxiliar functions

        private string examplePath = "examples\\neuralnet\\cnn\\";

        /// <summary>
        /// Opens a bundled example file, either in the text viewer or, if it is large, by loading
        /// it straight in as the training dataset.
        /// </summary>
        private void btTrainingExample_Click(object sender, EventArgs e)
        {
            try
            {
                // examplePath ends with a backslash, so the dialog starts inside the cnn example
                // folder under the resources path.
                openFile.InitialDirectory = Program.resourcesPath + examplePath;
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The button name lets openViewer tell this call apart from the view button
                    // when it decides what to do with a large file.
                    string buttonname = ((Button)sender).Name;
                    openViewer(openFile.FileName, "filename", true, false, buttonname);
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception) { Cursor.Current = Cursors.Default; MetroMessageBox.Show(this, "\n\nThere was an error when loading the example.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Shows the dataset that is already loaded; the button is hidden until showFilename has
        /// set the text box.
        /// </summary>
        private void btViewTraining_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                //View file
                string fileName = "";
                string buttonname = ((Button)sender).Name;
                fileName = txtTrainingDataset.Text;
                // No select button is shown in the viewer, because the file is already the loaded
                // dataset.
                openViewer(fileName, "filename", false, false, buttonname);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception) { Cursor.Current = Cursors.Default; MetroMessageBox.Show(this, "\n\nThere was an error when viewing the dataset.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void btSettings_Click(object sender, EventArgs e)
        {
            // The settings dialog is modal and owned by this form; this handler does not change
            // cnnSettings itself.
            NetworkDeepSettings formSettings = new NetworkDeepSettings();
            formSettings.ShowDialog(this);
        }


        //
        // FUNCTIONS: Neural Network
        //
        private void btGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                //Read file
                string filename = txtTrainingDataset.Text;

                //Read parameters
                string idInstance = listInstanceID.Text;
                string attribute = listClassAttribute.Text;
                // "-" is the placeholder that showFilename puts first in both lists, so it means
                // no column was chosen; the thrown message is shown by the catch below.
                if (idInstance == "-")
                { throw new ArgumentException("Please, select the instance ID."); }

                if (attribute == "-")
                { throw new ArgumentException("Please, select the class attribute."); }

                // The same column cannot be used for both roles; for example, choosing "id" in
                // both lists stops the run here.
                if (idInstance == attribute)
                { throw new ArgumentException("The instance ID and the class attribute should not be the same."); }

                // The model always goes to the same file name in the project folder.
                string model = Program.projectFolder + "CNN_model.bin";

                // cnnSettings is passed as it stands, so it is null unless updateSettings was
                // called after the last dataset load.
                CNN.CreateModel(filename, idInstance, attribute, cnnSettings, model);

                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                // Shows the exception's own message, so the ArgumentException text from the checks
                // above reaches the user unchanged.
                Cursor.Current = Cursors.Default; MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //*********
        //MOUSE HOVER EVENTS
        private void tileInput_MouseHover(object sender, EventArgs e)
        {
            // Each hover handler shows the text for its layer; both dropout tiles use the same
            // "Dropout" key, so they show the same single dropoutLayer value.
            tileTip.Show(showToolTipText("Input"), tileInput);
        }

        private void tileConvolutional_MouseHover(object sender, EventArgs e)
        {
            tileTip.Show(showToolTipText("Convolutional"), tileConvolutional);
        }

        private void tileMaxPool_MouseHover(object sender, EventArgs e)
        {
            tileTip.Show(showToolTipText("MaxPool"), tileMaxPool);
        }

        private void tileDropout1_MouseHover(object sender, EventArgs e)
        {
            tileTip.Show(showToolTipText("Dropout"), tileDropout1);
        }

        private void tileDense_MouseHover(object sender, EventArgs e)
        {
            tileTip.Show(showToolTipText("Dense"), tileDense);
        }

        private void tileDropout2_MouseHover(object sender, EventArgs e)
        {
            tileTip.Show(showToolTipText("Dropout"), tileDropout2);
        }

        private void tileSoftMax_MouseHover(object sender, EventArgs e)
        {
            tileTip.Show(showToolTipText("SoftMax"), tileSoftMax);
        }

        private void tileHyperparams_MouseHover(object sender, EventArgs e)
        {
            tileTip.Show(showToolTipText("Hyperparameters"), tileHyperparams);
        }

        //*******
        //AUX FUNCTIONS

        //Call results
        private void openViewer(string file, string inputType, bool selectButtonVisible,
                                bool selectSaveVisible, string buttonname)
        {
            // Files larger than 1,000,000 bytes are not opened in the viewer; from the example
            // button they are loaded as the dataset, and from the view button nothing happens.
            FileInfo fileinfo = new FileInfo(file);
            if (fileinfo.Length > 1000000)
            {
                if (buttonname != btViewTraining.Name) { showFilename(file); }
                return;
            }

            // Smaller files open in a modal ViewerText window; inputType and the two flags are
            // passed on to it unchanged.
            ViewerText formViewerText = new ViewerText();
            formViewerText.showText(file, inputType, selectButtonVisible,
                                    selectSaveVisible, "neuralNetwork");
            formViewerText.ShowDialog(this);
        }

        /// <summary>
        /// Selecting a dataset makes both panels and the view button visible before the file is
        /// read, so they stay visible even if reading it throws.
        /// </summary>
        public void showFilename(string filename)
        {
            txtTrainingDataset.Text = filename;
            btViewTraining.Visible = true;
            panelCNNsettings.Visible = true;
            panelCalculate.Visible = true;

            DataTable dt;
            Files.ReadDataTable(filename, out dt);
            string[] fieldnames;
            Datatable.GetFieldNames(dt, out fieldnames);
            // Both lists are rebuilt from scratch with "-" at index 0, followed by one entry per
            // column name in file order.
            listInstanceID.Items.Clear(); listClassAttribute.Items.Clear();
            listInstanceID.Items.Add("-"); listClassAttribute.Items.Add("-");
            foreach (string fieldname in fieldnames)
            {
                listInstanceID.Items.Add(fieldname);
                listClassAttribute.Items.Add(fieldname);
            }
            // Index 0 selects the "-" placeholder, so a column must be picked again after every
            // load.
            listInstanceID.SelectedIndex = 0; listClassAttribute.SelectedIndex = 0;

            // Settings are dropped on each new dataset, so the tooltips show "[NO VALUES]" until
            // updateSettings is called again.
            cnnSettings = null;
        }

        /// <summary>
        /// Builds tooltip text from cnnSettings for the named layer, one line per value; a name
        /// that matches no case gives an empty string.
        /// </summary>
        private string showToolTipText(string layer)
        {
            StringBuilder sb = new StringBuilder();

            if (cnnSettings == null)
            { sb.AppendLine("[NO VALUES]"); }
            else
            {
                switch (layer)
                {
                    case "Input":
                        sb.AppendLine("Width: " + cnnSettings.inputLayer.Width.ToString());
                        sb.AppendLine("Height: " + cnnSettings.inputLayer.Height.ToString());
                        sb.AppendLine("Depth: " + cnnSettings.inputLayer.Depth.ToString());
                        break;
                    case "Convolutional":
                        sb.AppendLine("Width: " + cnnSettings.conv2DLayer.Width.ToString());
                        sb.AppendLine("Height: " + cnnSettings.conv2DLayer.Height.ToString());
                        sb.AppendLine("Count: " + cnnSettings.conv2DLayer.Count.ToString());
                        break;
                    case "MaxPool":
                        sb.AppendLine("Width: " + cnnSettings.maxPool2DLayer.Width.ToString());
                        sb.AppendLine("Height: " + cnnSettings.maxPool2DLayer.Height.ToString());
                        break;
                    case "Dropout":
                        sb.AppendLine("Dropout: " + cnnSettings.dropoutLayer.Dropout.ToString());
                        break;
                    case "Dense":
                        sb.AppendLine("Neurons: " + cnnSettings.denseLayer.Neurons.ToString());
                        sb.AppendLine("Activation: " + cnnSettings.denseLayer.Activation.ToString());
                        break;
                    case "SoftMax":
                        sb.AppendLine("Classes: " + cnnSettings.softMaxLayer.Classes.ToString());
                        break;
                    case "Hyperparameters":
                        sb.AppendLine("Learning Rate: " + cnnSettings.hyperparameters.LearningRate.ToString());
                        sb.AppendLine("Iterations: " + cnnSettings.hyperparameters.Iterations.ToString());
                        sb.AppendLine("Batch Size: " + cnnSettings.hyperparameters.BatchSize.ToString());
                        sb.AppendLine("Momentum: " + cnnSettings.hyperparameters.Momentum.ToString());
                        sb.AppendLine("Optimizer: " + cnnSettings.hyperparameters.Optimizer.ToString());
                        break;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// The only place in this form where cnnSettings gets a non-null value; the tooltips and
        /// btGenerate read it from here on.
        /// </summary>
        public void updateSettings(CNNsettings settings)
        {
            cnnSettings = settings;
        }
    }
}
