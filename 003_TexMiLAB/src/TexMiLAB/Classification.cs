/*
 * Lets the user pick a classification algorithm, load a training file (a CSV, or a .bin model for
 * the CNN) and a test CSV, choose the ID and class attributes, and run the classifier. Picking an
 * algorithm sets examplePath and shows or hides the panels. The search and example buttons route a
 * chosen file into adaptInterface, which refills the attribute combo boxes through
 * fillAttributeLists. btCalculate_Click reads and aligns both files, dispatches on the algorithm
 * text and builds a report that openViewer either shows or saves. Every dispatch compares the
 * exact display strings added in the constructor, so renaming an item means changing each
 * comparison.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using MetroFramework;
using System.Data;
using System.IO;
using RENRENIA.data;
using RENRENIA.mining.classification;
using RENRENIA.neuralnet;

namespace TexMiLAB
{
    public partial class Classification : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Relative example folder under Program.resourcesPath, rebuilt on every algorithm change
        /// and read only by btExample_Click; for example "K Nearest Neighbour" gives
        /// examples\mining\classifiers\standard.
        /// </summary>
        private string examplePath;

        public Classification()
        {
            // Must run before the list is filled, because it creates listAlgorithms and attaches
            // its SelectedIndexChanged handler.
            this.InitializeComponent();

            listAlgorithms.Items.Add("-");
            listAlgorithms.Items.Add("Decision Tree [C4.5]");
            listAlgorithms.Items.Add("K Nearest Neighbour");
            listAlgorithms.Items.Add("Naïve Bayes [Bernoulli]");
            listAlgorithms.Items.Add("Naïve Bayes [Multinomial]");
            listAlgorithms.Items.Add("Naïve Bayes [Gaussian]");
            listAlgorithms.Items.Add("Naïve Bayes [Complement]");
            listAlgorithms.Items.Add("Random Forest");
            listAlgorithms.Items.Add("Support Vector Machines");
            listAlgorithms.Items.Add("Convolutional Neural Network");
            // Moving from -1 to index 0 raises SelectedIndexChanged, and the "-" branch hides
            // panelKvalue, which the designer leaves visible.
            listAlgorithms.SelectedIndex = 0;
        }


        private void btReturn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void listAlgorithms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reset to the base folder on each change; otherwise the suffixes appended below would
            // pile up across selections.
            examplePath = @"examples\mining\classifiers\";
            if (listAlgorithms.Text == "-")
            {
                panelDatasets.Visible = false;
                panelKvalue.Visible = false;
                panelCalculate.Visible = false;
            }
            else
            {
                lbTraining.Text = "Training dataset:";
                // The K panel is shared: only KNN (label "K") and Random Forest (label "Trees")
                // show it, so it is hidden first for every other case.
                panelKvalue.Visible = false;
                switch (listAlgorithms.Text)
                {
                    case "Decision Tree [C4.5]":
                        examplePath += "standard";
                        break;
                    case "K Nearest Neighbour":
                        examplePath += "standard";
                        panelKvalue.Visible = true;
                        lbKvalue.Text = "K";
                        break;
                    case "Naïve Bayes [Bernoulli]":
                        examplePath += @"nb\bernoulli";
                        break;
                    case "Naïve Bayes [Multinomial]":
                        examplePath += @"nb\multinomial";
                        break;
                    case "Naïve Bayes [Gaussian]":
                        examplePath += "standard";
                        break;
                    case "Naïve Bayes [Complement]":
                        examplePath += @"nb\complement";
                        break;
                    case "Random Forest":
                        examplePath += "standard";
                        panelKvalue.Visible = true;
                        lbKvalue.Text = "Trees";
                        break;
                    case "Support Vector Machines":
                        examplePath += "standard";
                        break;
                    case "Convolutional Neural Network":
                        examplePath += "cnn";
                        // For the CNN the training slot takes a trained model file rather than a
                        // dataset.
                        lbTraining.Text = "Training model:";
                        break;
                }

                // Switching algorithms does not clear the dataset text boxes or attribute lists,
                // so earlier selections stay in place.
                panelDatasets.Visible = true;
                panelCalculate.Visible = true;
            }
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Both search buttons share this handler; btSearch1 is the training slot and
                // btSearch2 the test slot.
                string buttonname = ((MetroFramework.Controls.MetroButton)sender).Name;
                // Only the CNN training slot takes a .bin model; every other combination filters
                // for CSV.
                if (buttonname == "btSearch1" && listAlgorithms.Text == "Convolutional Neural Network")
                    openFile.Filter = "Neural network model (*.bin)|*.bin;";
                else
                    openFile.Filter = "CSV files (*.csv)|*.csv;";
                // Cleared so the previous selection is not offered again.
                openFile.FileName = "";
                // Browsing starts in the project folder, while the example button starts in the
                // resources examples folder.
                openFile.InitialDirectory = Program.projectFolder;
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    adaptInterface(openFile.FileName, buttonname);

                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception)
            {
                // Any failure, including one while reading the file inside adaptInterface,
                // restores the cursor and shows one generic message.
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error when searching the dataset.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btExample_Click(object sender, EventArgs e)
        {
            try
            {
                string buttonname = ((MetroFramework.Controls.MetroButton)sender).Name;
                if (buttonname == "btTrainingExample" && listAlgorithms.Text == "Convolutional Neural Network")
                    openFile.Filter = "Neural network model (*.bin)|*.bin;";
                else
                    openFile.Filter = "CSV files (*.csv)|*.csv;";
                openFile.FileName = "";
                // The folder depends on the algorithm chosen last, e.g. nb\bernoulli for Naïve
                // Bayes [Bernoulli].
                openFile.InitialDirectory = Program.resourcesPath + examplePath;
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // A CNN example goes straight into the form; other examples open in the viewer
                    // with its select button shown. A file over 1,000,000 bytes makes openViewer
                    // throw, and the generic catch here reports it as a loading error.
                    if (listAlgorithms.Text == "Convolutional Neural Network")
                        adaptInterface(openFile.FileName, buttonname);
                    else
                        openViewer(openFile.FileName, "filename", true, false, buttonname);
                    
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error when loading the example.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btView_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string filename = "";
                string buttonname = ((MetroFramework.Controls.MetroButton)sender).Name;
                // Any sender other than btViewTraining is treated as the test view button.
                if (buttonname == "btViewTraining")
                {
                    filename = txtTrainingDataset.Text;
                }
                else
                {
                    filename = txtTestDataset.Text;
                }

                // The size limit in openViewer throws ArgumentException, which the generic catch
                // below reports as a viewing error.
                openViewer(filename, "filename", false, false, buttonname);

                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error when viewing the dataset.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btCalculate_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string method = listAlgorithms.Text;
                // "-" is the placeholder item that fillAttributeLists puts first in both combo
                // boxes.
                string inst_id = listInstanceID.Text;
                string class_att = listClassAttribute.Text;
                bool details = chkDetailsClassification.Checked;
                string result = "";
                string confus = "";
                string confus_train = "";

                // The CNN path skips the attribute checks and passes the literal "Class" as the
                // class attribute, so listClassAttribute is ignored and the training text box
                // holds the model path.
                if (method == "Convolutional Neural Network")
                    CNN.ApplyModel(txtTrainingDataset.Text, inst_id, "Class", txtTestDataset.Text, details, out result);

                else
                {
                    // Validation errors are thrown as ArgumentException so the first catch shows
                    // their text verbatim instead of the generic message.
                    if (inst_id == "-")
                        throw new ArgumentException("Please, select the ID attribute.");
                    else if (class_att == "-")
                        throw new ArgumentException("Please, select the Class attribute.");
                    else if (inst_id == class_att)
                        throw new ArgumentException("The ID and the Class attributes should not be the same.");

                    DataTable dt = new DataTable();
                    // The training CSV becomes a DataTable and the test CSV a list of row
                    // dictionaries.
                    Files.ReadDataTable(txtTrainingDataset.Text, out dt);
                    List<Dictionary<string, string>> new_instances; Files.ReadNewInstances(txtTestDataset.Text, out new_instances);
                    // The aligned results replace dt and new_instances, so every classifier below
                    // receives the aligned pair.
                    RENRENIA.mining.classification.Classification.AlignDatasets(dt, inst_id, class_att, new_instances, out dt, out new_instances);

                    switch (method)
                    {
                        case "Decision Tree [C4.5]":
                            Decisiontree.Apply(dt, inst_id, class_att, new_instances, details, out result);
                            break;
                        case "K Nearest Neighbour":
                            // The empty check comes first to give its own message. A text of
                            // spaces passes it, trims to "" and fails TryParse, giving "The K
                            // value is wrong."; " 5 " parses as 5. Only parseability is checked,
                            // so 0 or -3 go on to Knn.Apply.
                            if (txtKvalue.Text == "")
                                throw new ArgumentException("Please, insert the K value.");
                            int k; bool ok = int.TryParse(txtKvalue.Text.Trim(), out k);
                            if (!ok)
                                throw new ArgumentException("The K value is wrong.");
                            Knn.Apply(dt, inst_id, class_att, k, new_instances, details, out result);
                            break;
                        case "Naïve Bayes [Bernoulli]":
                            Naivebayes.ApplyBernoulli(dt, inst_id, class_att, new_instances, details, out result);
                            break;
                        case "Naïve Bayes [Multinomial]":
                            Naivebayes.ApplyMultinomial(dt, inst_id, class_att, new_instances, details, out result);
                            break;
                        case "Naïve Bayes [Gaussian]":
                            Naivebayes.ApplyGaussian(dt, inst_id, class_att, new_instances, details, out result);
                            break;
                        case "Naïve Bayes [Complement]":
                            Naivebayes.ApplyComplement(dt, inst_id, class_att, new_instances, details, out result);
                            break;
                        case "Random Forest":
                            if (txtKvalue.Text == "")
                                throw new ArgumentException("Please, insert the number of trees.");
                            int n_tree; bool ok2 = int.TryParse(txtKvalue.Text.Trim(), out n_tree);
                            if (!ok2)
                                throw new ArgumentException("The number of trees is wrong.");
                            // The details flag only picks the overload: with it, Random Forest
                            // also returns a training error in confus_train; without it that
                            // string stays "" and its section is left out.
                            if (details)
                                Randomforest.Apply(dt, inst_id, class_att, n_tree, new_instances, out result, out confus_train);
                            else
                                Randomforest.Apply(dt, inst_id, class_att, n_tree, new_instances, out result);
                            break;
                        case "Support Vector Machines":
                            // With details SVM fills both confus and confus_train, so its report
                            // can hold all three parts.
                            if (details)
                                SVM.Apply(dt, inst_id, class_att, new_instances, out result, out confus, out confus_train);
                            else
                                SVM.Apply(dt, inst_id, class_att, new_instances, out result);
                            break;
                    }
                }

                // Report order is result, then the training error section, then the confusion
                // section, each added only when its string is non-empty and set off by a dashed
                // rule.
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(result);
                sb.AppendLine();
                if (confus_train != "")
                {
                    sb.AppendLine("----------------------------------------" + Environment.NewLine);
                    sb.AppendLine();
                    sb.AppendLine("Training classification error: " + confus_train);
                    sb.AppendLine();
                }
                if (confus != "")
                {
                    sb.AppendLine("----------------------------------------" + Environment.NewLine);
                    sb.AppendLine();
                    sb.AppendLine(confus);
                }

                // A null button name leaves the viewer title empty.
                openViewer(sb.ToString(), "content", false, true, null);

                Cursor.Current = Cursors.Default;
            }
            catch (ArgumentException ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error during the text-mining process.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Any button other than btSearch1 or btTrainingExample counts as the test slot. The view
        /// buttons stay hidden for the CNN because its training input is a model, not a dataset.
        /// </summary>
        public void adaptInterface(string filename, string buttonname)
        {
            if (buttonname == "btSearch1" || buttonname == "btTrainingExample")
            {
                txtTrainingDataset.Text = filename;

                if (listAlgorithms.Text == "Convolutional Neural Network")
                    btViewTraining.Visible = false;
                else
                    btViewTraining.Visible = true;
                
                // A CNN model has no columns, so the lists come from the test CSV when it exists;
                // otherwise the model path is passed and fillAttributeLists leaves only "-".
                if (listAlgorithms.Text == "Convolutional Neural Network" && File.Exists(txtTestDataset.Text))
                    fillAttributeLists(txtTestDataset.Text); // the instance IDs of a CNN are those of the test dataset
                else
                    fillAttributeLists(filename);
            }
            else
            {
                // For non-CNN algorithms choosing a test file leaves the attribute lists, which
                // come from the training file, untouched.
                txtTestDataset.Text = filename;

                if (listAlgorithms.Text == "Convolutional Neural Network")
                    btViewTest.Visible = false;
                else
                    btViewTest.Visible = true;

                if (listAlgorithms.Text == "Convolutional Neural Network")
                    fillAttributeLists(filename); // the instance IDs of a CNN are those of the test dataset
            }
        }

        private void fillAttributeLists(string filename)
        {
            // Both lists are always reset to the "-" placeholder, and the details box is
            // unchecked, before any columns are added.
            listClassAttribute.Items.Clear();
            listClassAttribute.Items.Add("-");
            listInstanceID.Items.Clear();
            listInstanceID.Items.Add("-");
            // For the CNN, columns are read only when the file is the current test dataset; any
            // other file, such as the model, leaves just the placeholder.
            if (listAlgorithms.Text != "Convolutional Neural Network" || filename == txtTestDataset.Text)
            {
                DataTable dt;
                Files.ReadDataTable(filename, out dt);
                string[] att_names; Datatable.GetFieldNames(dt, out att_names);
                foreach (string col in att_names)
                {
                    // Both lists get the same columns in the same order, so either attribute can
                    // be any column; btCalculate_Click rejects choosing the same one for both.
                    listClassAttribute.Items.Add(col);
                    listInstanceID.Items.Add(col);
                }
            }
            // Resetting to "-" makes the user choose attributes again after each reload, since
            // btCalculate_Click rejects the placeholder outside the CNN path.
            listClassAttribute.SelectedIndex = 0;
            listInstanceID.SelectedIndex = 0;
            chkDetailsClassification.Checked = false;
        }

        private void openViewer(string input, string inputType, bool selectButtonVisible, bool selectSaveVisible, string buttonname)
        {
            // input is a file path when inputType is "filename" and the text itself when it is
            // "content".
            if (inputType == "filename")
            {
                // If the file is larger than 1 MB it cannot be opened with the contents viewer

                FileInfo f = new FileInfo(input);
                // The limit is 1,000,000 bytes, not 1,048,576; a 1,000,001-byte file throws before
                // any viewer opens.
                if (f.Length > 1000000 /* 1MB */)
                {
                    throw new ArgumentException("The file cannot be shown because it is larger than 1MB.");
                }
            }
            else if (inputType == "content" && Encoding.GetEncoding("iso-8859-1").GetByteCount(input) > 1000000 /* 1MB */)
            {
                // ISO-8859-1 counts one byte per character, so a report of 1,000,001 characters is
                // saved instead of shown, as .txt when details is checked and .csv otherwise.
                string extension = "csv";
                if (chkDetailsClassification.Checked)
                    extension = "txt";
                string filename = Program.projectFolder + "classification." + extension;
                RENRENIA.Editor.Save(input, filename);
                // Restored here because the method returns early and the message box would
                // otherwise show a wait cursor.
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThe result has been saved in the Project Folder because it is larger than 1MB.", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }

            string title = "";
            // Titles depend only on the button name; Calculate passes null, so its title stays "".
            if (buttonname == "btTrainingExample" || buttonname == "btViewTraining")
                title = "classificationTrain";
            else if (buttonname == "btTestExample" || buttonname == "btViewTest")
                title = "classificationTest";

            ViewerText viewer = new ViewerText();
            viewer.showText(input, inputType, selectButtonVisible, selectSaveVisible, title);
            // The viewer is modal, so the caller's cursor reset runs only after it is closed.
            viewer.ShowDialog(this);
        }
    }
}
