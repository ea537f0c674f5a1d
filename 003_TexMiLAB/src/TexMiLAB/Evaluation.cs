/*
 * Lets the user load a CSV dataset and either evaluate binary classification results (confusion
 * matrix measures, ROC curve, AUC) or split the rows into cross-validation folds. The search
 * buttons pass the chosen path to showFilename, which fills the controls of whichever tab is
 * selected. Each analysis handler reads the file again from the path in that tab's text box, hands
 * the table to the RENRENIA routines, and sends the resulting text to openViewer. On the
 * cross-validation tab, Prepare stores fold indices in the folds field and then reveals Download,
 * which uses them, so Prepare has to succeed first.
 */
using ScottPlot;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RENRENIA.data;
using RENRENIA.evaluation;

namespace TexMiLAB
{
    public partial class Evaluation : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Fold index arrays written by GetRandomlyFoldIndices in the Prepare handler and read by
        /// the Download handler; null until Prepare succeeds.
        /// </summary>
        private int[][] folds;

        /// <summary>
        /// After building the controls, the constructor selects the confusion-matrix tab
        /// explicitly, because showFilename decides which tab to fill by comparing against the
        /// selected tab.
        /// </summary>
        public Evaluation()
        {
            InitializeComponent();

            //Visible tabPage
            tabPanel.SelectedTab = tabPanel.TabPages["panelConfusionMatrix"];
        }


        //-----------------------------------------------------------------
        // LEFT BUTTONS
        //-----------------------------------------------------------------

        private void btReturn_Click(object sender, EventArgs e)
        {
            // Closing this form returns control to whichever form opened it.
            this.Close();
        }


        //-----------------------------------------------------------------
        // OPEN DATASET
        //-----------------------------------------------------------------

        private void ConfusionMatrix_btSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Browsing starts in the project folder. showFilename routes the path to the
                // selected tab, which is the tab whose search button was clicked.
                openFile.InitialDirectory = Program.projectFolder;
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    // The wait cursor is reset on both the success path and in the catch block,
                    // because an exception skips the reset after showFilename.
                    Cursor.Current = Cursors.WaitCursor;

                    this.showFilename(openFile.FileName);

                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error when searching the dataset.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ConfusionMatrix_btExample_Click(object sender, EventArgs e)
        {
            try
            {
                // The example opens straight in the viewer with its select button shown, instead
                // of being loaded into the tab. Because it is opened in "filename" mode,
                // openViewer first rejects files over 1 MB.
                openFile.InitialDirectory = Program.resourcesPath + "examples\\evaluation\\confusion";
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    this.openViewer(openFile.FileName, "filename", true, false);

                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error when loading the example.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ConfusionMatrix_btView_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Reads the path that showFilename put into the read-only text box. The view
                // button only becomes visible after a file has been chosen.
                this.openViewer(ConfusionMatrix_txtFile.Text, "filename", false, false);

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error when viewing the dataset.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        //-----------------------------------------------------------------
        // CONFUSION MATRIX
        //-----------------------------------------------------------------

        private void ConfusionMatrix_listConfusionMatrix_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // showFilename fills this combo with "no" and "yes". "no" means each row holds a
                // predicted and an expected label, and panel2 is shown. "yes" means the dataset
                // already has TP/FP/TN/FN count columns, and panel1 is shown. Any other text
                // leaves both panels as they are.
                if (ConfusionMatrix_listConfusionMatrix.Text == "no")
                {
                    DataTable data;
                    Files.ReadDataTable(ConfusionMatrix_txtFile.Text, out data);

                    string[] fieldNames;
                    RENRENIA.data.Datatable.GetFieldNames(data, out fieldNames);

                    // The lists are cleared before refilling so that switching modes or loading a
                    // new file does not duplicate field names.
                    ConfusionMatrix_listPredicted.Items.Clear();
                    ConfusionMatrix_listExpected.Items.Clear();
                    foreach (string fieldName in fieldNames)
                    {
                        ConfusionMatrix_listPredicted.Items.Add(fieldName);
                        ConfusionMatrix_listExpected.Items.Add(fieldName);
                    }

                    ConfusionMatrix_panel1.Visible = false;
                    ConfusionMatrix_panel2.Visible = true;
                }
                else if (ConfusionMatrix_listConfusionMatrix.Text == "yes")
                {
                    DataTable data;
                    Files.ReadDataTable(ConfusionMatrix_txtFile.Text, out data);

                    string[] fieldNames;
                    RENRENIA.data.Datatable.GetFieldNames(data, out fieldNames);

                    // All four count combos and the ID combo get the same full list of field
                    // names, so the user can map any column to any role.
                    ConfusionMatrix_TP.Items.Clear();
                    ConfusionMatrix_FP.Items.Clear();
                    ConfusionMatrix_TN.Items.Clear();
                    ConfusionMatrix_FN.Items.Clear();

                    ConfusionMatrix_listID.Items.Clear();

                    foreach (string fieldName in fieldNames)
                    {
                        ConfusionMatrix_TP.Items.Add(fieldName);
                        ConfusionMatrix_FP.Items.Add(fieldName);
                        ConfusionMatrix_TN.Items.Add(fieldName);
                        ConfusionMatrix_FN.Items.Add(fieldName);

                        ConfusionMatrix_listID.Items.Add(fieldName);
                    }

                    ConfusionMatrix_panel1.Visible = true;
                    ConfusionMatrix_panel2.Visible = false;
                }

                // The ROC/AUC panel is hidden on every mode change. Only a successful Analyse on
                // predicted/expected columns shows it again.
                ConfusionMatrix_panel3.Visible = false;

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error in the operation.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ConfusionMatrix_btAnalyse1_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string colTP = ConfusionMatrix_TP.Text;
                string colFP = ConfusionMatrix_FP.Text;
                string colTN = ConfusionMatrix_TN.Text;
                string colFN = ConfusionMatrix_FN.Text;

                string colID = ConfusionMatrix_listID.Text;

                // Each empty selection throws an ArgumentException, and the first catch below
                // shows its message as is. Any other exception reaches the second catch and gets a
                // generic message, so the order of the catch blocks matters.
                if (colTP == "")
                    throw new ArgumentException("Please, select the True Positive attribute.");
                if (colFP == "")
                    throw new ArgumentException("Please, select the False Positive attribute.");
                if (colTN == "")
                    throw new ArgumentException("Please, select the True Negative attribute.");
                if (colFN == "")
                    throw new ArgumentException("Please, select the False Negative attribute.");
                if (colID == "")
                    throw new ArgumentException("Please, select the ID attribute.");

                string content = "";

                DataTable data;
                // The file is read from the path again on each click, so the results always
                // reflect the file's current contents.
                Files.ReadDataTable(ConfusionMatrix_txtFile.Text, out data);

                RENRENIA.evaluation.ConfusionMatrix.GetMeasures(data, colID, colTP, colFP, colTN, colFN, out content);
                // The table is cleared once the measures text has been built, before the possibly
                // long-lived viewer dialog opens.
                RENRENIA.data.Datatable.Clear(data);

                // In "content" mode, openViewer saves a result over 1 MB to a file instead of
                // showing it.
                this.openViewer(content, "content", false, true);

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
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error when analysing the confusion matrix.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ConfusionMatrix_btAnalyse2_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string predicted = ConfusionMatrix_listPredicted.Text;
                string expected = ConfusionMatrix_listExpected.Text;

                if (predicted == "")
                    throw new ArgumentException("Please, select the predicted values.");
                if (expected == "")
                    throw new ArgumentException("Please, select the expected values.");

                // Choosing the same column for both would compare the column with itself.
                if (predicted == expected)
                    throw new ArgumentException("Predicted and expected values should not be the same.");

                string content = "";

                DataTable data;
                Files.ReadDataTable(ConfusionMatrix_txtFile.Text, out data);

                // PREDICTED VALUES
                string[] strArrayPrAll;
                RENRENIA.data.Datatable.GetFieldValues(data, predicted, out strArrayPrAll);
                // Every predicted value must be exactly the string "0" or "1". For example, "1.0"
                // or " 1" is rejected with the message below.
                if (!this.validValues(strArrayPrAll))
                    throw new ArgumentException("Predicted values have a wrong format. Please, use 0 or 1.");

                // EXPECTED VALUES
                string[] strArrayExAll;
                RENRENIA.data.Datatable.GetFieldValues(data, expected, out strArrayExAll);
                if (!this.validValues(strArrayExAll))
                    throw new ArgumentException("Expected values have a wrong format. Please, use 0 or 1.");

                //GET CONFUSION MATRIX
                RENRENIA.evaluation.ConfusionMatrix.GetMeasures(data, predicted, expected, out content);

                RENRENIA.data.Datatable.Clear(data);

                this.openViewer(content, "content", false, true);

                // Revealed only after a successful analysis. The ROC and AUC handlers read the two
                // combos again and rely on the checks made here.
                ConfusionMatrix_panel3.Visible = true;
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
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error when creating the confusion matrix.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uses the current predicted/expected selections and re-reads the file without running the
        /// 0/1 checks again. It is reachable only through panel3, which is shown after Analyse
        /// succeeds.
        /// </summary>
        private void ConfusionMatrix_btShowROC_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string predicted = ConfusionMatrix_listPredicted.Text;
                string expected = ConfusionMatrix_listExpected.Text;

                DataTable data;
                Files.ReadDataTable(ConfusionMatrix_txtFile.Text, out data);

                List<RENRENIA.evaluation.ConfusionMatrix.ScatterplotValue> scatterplotList = RENRENIA.evaluation.ConfusionMatrix.GetROCgraph(data, predicted, expected);

                ViewerChart chart = new ViewerChart();
                // Both axes are fixed to bounds 0 and 1, the range of the rates a ROC curve plots.
                chart.drawScatterplotChart(scatterplotList, 0, 1, 0, 1);

                // ShowDialog blocks until the chart is closed, so the table is cleared only after
                // that.
                chart.ShowDialog(this);

                RENRENIA.data.Datatable.Clear(data);

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error when showing the ROC curve.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ConfusionMatrix_btGetAUC_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string predicted = ConfusionMatrix_listPredicted.Text;
                string expected = ConfusionMatrix_listExpected.Text;

                string content = "";

                DataTable data;
                Files.ReadDataTable(ConfusionMatrix_txtFile.Text, out data);

                // GetAUC returns its result as text, which goes through the same 1 MB check in
                // openViewer as the other results.
                RENRENIA.evaluation.ConfusionMatrix.GetAUC(data, predicted, expected, out content);

                RENRENIA.data.Datatable.Clear(data);

                this.openViewer(content, "content", false, true);

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error when showing the ROC curve.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        //-----------------------------------------------------------------
        // CROSS VALIDATION
        //-----------------------------------------------------------------

        private void CrossValidation_btSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the confusion-matrix search. The cross-validation tab is selected
                // here, so showFilename takes its second branch.
                openFile.InitialDirectory = Program.projectFolder;
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    this.showFilename(openFile.FileName);

                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error when searching the dataset.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CrossValidation_btExample_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts in the cross-validation examples folder. As with the other example
                // button, the file opens in the viewer rather than in the tab.
                openFile.InitialDirectory = Program.resourcesPath + "examples\\evaluation\\validation";
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    this.openViewer(openFile.FileName, "filename", true, false);

                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error when loading the example.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CrossValidation_btView_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                this.openViewer(CrossValidation_txtFile.Text, "filename", false, false);

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error when viewing the dataset.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// The checks run in this order: a class is chosen, class and ID differ, k is not blank,
        /// and k parses as an int. An empty ID passes the second check because the class was
        /// already found non-empty.
        /// </summary>
        private void CrossValidation_btPrepare_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                int instances = 0;
                int numfolds = 0;

                if (CrossValidation_listClass.Text == "")
                {
                    throw new ArgumentException("Please, select the Class attribute.");
                }
                else if (CrossValidation_listClass.Text == CrossValidation_listID.Text)
                {
                    throw new ArgumentException("Class and ID attributes should not be the same.");
                }
                else if (CrossValidation_txtKfold.Text.Trim().Length == 0)
                {
                    throw new ArgumentException("Please, insert the number of partitions.");
                }
                else if (!Int32.TryParse(CrossValidation_txtKfold.Text.Trim(), out numfolds))
                {
                    throw new ArgumentException("Wrong number of partitions.");
                }

                DataTable data;
                Files.ReadDataTable(CrossValidation_txtFile.Text, out data);

                instances = data.Rows.Count;
                // The fold count cannot exceed the row count. For example, with 10 rows, k=12 is
                // rejected and k=5 is accepted.
                if (numfolds > instances)
                {
                    throw new ArgumentException("The number of partitions is greater than the length of the dataset.");
                }

                string[] strFieldNames;
                RENRENIA.data.Datatable.GetFieldNames(data, out strFieldNames);

                // Contains is LINQ over the string array and is case-sensitive. It catches only a
                // column named exactly "ID" when no ID attribute was chosen.
                if (CrossValidation_listID.Text == "" && strFieldNames.Contains("ID"))
                {
                    throw new ArgumentException("The dataset contains an ID column, and it has not been selected.");
                }
                else
                {
                    // The out argument writes the fold indices straight into the field, where
                    // Download reads them.
                    RENRENIA.evaluation.CrossValidation.GetRandomlyFoldIndices(instances, numfolds, out this.folds);
                }

                RENRENIA.data.Datatable.Clear(data);

                //-- Download options
                this.CrossValidation_btDownload.Visible = true;
                Cursor.Current = Cursors.Default;

                // Shown only after the folds are stored. The Download button was made visible just
                // before this.
                MetroFramework.MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (ArgumentException ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nSorry, cross validation was NOT successfully done.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CrossValidation_btDownload_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string strClass = CrossValidation_listClass.Text;
                string strID = CrossValidation_listID.Text;

                // k is parsed again from the text box rather than kept from Prepare, so it
                // reflects whatever the box holds now. Convert.ToInt16 throws for values outside
                // the 16-bit range, which the generic catch reports.
                int kFold = Convert.ToInt16(CrossValidation_txtKfold.Text);

                DataTable data;
                Files.ReadDataTable(CrossValidation_txtFile.Text, out data);

                // Builds the training and test datasets from the stored folds and writes them
                // under the project folder.
                RENRENIA.evaluation.CrossValidation.CreateEvalDatasets(data, this.folds, kFold, strClass, strID, Program.projectFolder);

                RENRENIA.data.Datatable.Clear(data);

                Cursor.Current = Cursors.Default;

                MetroFramework.MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nSorry, cross validation was NOT successfully done.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        //-----------------------------------------------------------------
        // AUXILIARY
        //-----------------------------------------------------------------

        private void openViewer(string input, string inputType, bool selectButtonVisible, bool saveButtonVisible)
        {
            // There are two modes. "filename" checks the file's size on disk and throws if it
            // exceeds 1,000,000 bytes. The calling handlers catch this with a generic Exception
            // handler, so the user sees their generic message.
            if (inputType == "filename")
            {
                FileInfo fileInfo = new FileInfo(input);
                if (fileInfo.Length > (1 * 1000 * 1000))
                {
                    throw new ArgumentException("The file cannot be shown because it is larger than 1MB.");
                }
            }
            else if (inputType == "content")
            {
                // ISO-8859-1 encodes one byte per character, so this count equals the string's
                // length in characters. Compared against 1,000,000 (decimal, not 1,048,576), it
                // decides whether to save instead of showing.
                int contentLength = System.Text.Encoding.GetEncoding("iso-8859-1").GetByteCount(input);
                if (contentLength > (1 * 1000 * 1000)) //1MB
                {
                    // An oversized result goes to evaluation.csv in the project folder, and the
                    // method returns without opening the viewer.
                    string filename = Program.projectFolder + "evaluation.csv";
                    RENRENIA.Editor.Save(input, filename);

                    // The cursor is reset here because the message box appears while the caller's
                    // wait cursor is still set.
                    Cursor.Current = Cursors.Default;
                    MetroFramework.MetroMessageBox.Show(this, "\n\nThe result has been saved in the Project Folder because it is larger than 1MB.", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);

                    return;
                }
            }

            // Text within the limit, and files that passed the size check, open in a modal viewer
            // with the requested buttons. The last argument is a fixed "evaluation".
            ViewerText viewer = new ViewerText();
            viewer.showText(input, inputType, selectButtonVisible, saveButtonVisible, "evaluation");
            viewer.ShowDialog(this);
        }

        /// <summary>
        /// Public and chooses what to fill by the selected tab. On the confusion-matrix tab it
        /// resets the yes/no combo and then selects "no". That raises SelectedIndexChanged, which
        /// reads the new file, fills the predicted/expected lists and hides the other panels.
        /// </summary>
        public void showFilename(string filename)
        {
            if (tabPanel.SelectedTab == tabPanel.TabPages["panelConfusionMatrix"])
            {
                // Setting the index to -1 first makes the later assignment of index 0 a real
                // change, so the handler runs again for the new file.
                ConfusionMatrix_listConfusionMatrix.SelectedIndex = -1;
                ConfusionMatrix_txtFile.Text = filename;
                ConfusionMatrix_btView.Visible = true;
                ConfusionMatrix_lbConfusionMatrix.Visible = true;
                ConfusionMatrix_listConfusionMatrix.Visible = true;

                ConfusionMatrix_listConfusionMatrix.Items.Clear();
                ConfusionMatrix_listConfusionMatrix.Items.Add("no");
                ConfusionMatrix_listConfusionMatrix.Items.Add("yes");
                ConfusionMatrix_listConfusionMatrix.SelectedIndex = 0;
            }
            else if (tabPanel.SelectedTab == tabPanel.TabPages["panelCrossValidation"])
            {
                // Unlike the other tab, this branch reads the file straight away to list its
                // fields. Read errors propagate to the search handler's catch.
                CrossValidation_txtFile.Text = filename;

                DataTable data;
                Files.ReadDataTable(CrossValidation_txtFile.Text, out data);

                string[] strFieldNames;
                RENRENIA.data.Datatable.GetFieldNames(data, out strFieldNames);

                CrossValidation_listClass.Items.Clear();
                CrossValidation_listID.Items.Clear();
                foreach (string strFieldName in strFieldNames)
                {
                    // Both lists get every field. Because both combos are sorted, the items appear
                    // alphabetically, not in column order.
                    CrossValidation_listClass.Items.Add(strFieldName);
                    CrossValidation_listID.Items.Add(strFieldName);
                }

                CrossValidation_btView.Visible = true;
                // Showing the attribute and k-fold panels here makes Prepare available as soon as
                // a file is loaded.
                CrossValidation_panel1.Visible = true;
                CrossValidation_panel2.Visible = true;
            }
        }

        /// <summary>
        /// Returns false at the first value that is not exactly "0" or "1". An empty array contains
        /// no such value, so it passes.
        /// </summary>
        private bool validValues(string[] array)
        {
            foreach (string arr in array)
            {
                if (arr != "0" && arr != "1")
                {
                    return false;
                }
            }

            return true;
        }
       
    }
}
