/*
 * Builds text-mining datasets and reduces their dimensions through two tabs of one form. On the
 * dataset tab, the user picks a source with a dialog, and the combo selections, through
 * loadListValues, decide which format and field options are shown. btProcess_Click then reads
 * documents from a folder, a line-per-document TXT file or a CSV column, checks the language and
 * picks a stop or start list. It builds the chosen matrix, converts it to text and hands it to
 * showResult. On the dimension tab, a tabular file is filtered by a selection measure or by PCA,
 * and the result goes through the same showResult path. The only shared state is the controls
 * themselves: the source path boxes and listInput are read again by save to place matrix.csv in an
 * 'output' subfolder next to the source.
 */
using System;
using System.IO;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using RENRENIA;
using RENRENIA.corpus.preprocessing;
using RENRENIA.corpus.processing;
using RENRENIA.data;

namespace TexMiLAB
{
    public partial class DataProcessing : MetroFramework.Forms.MetroForm
    {
        #region GENERAL
        /// <summary>
        /// Fills every combo box and chooses their defaults. Each SelectedIndex assignment raises
        /// SelectedIndexChanged, so the listInput and listOutput handlers already run
        /// loadListValues while the lists are only partly filled.
        /// </summary>
        public DataProcessing()
        {
            InitializeComponent();

            // The tab is looked up by its control Name, so the form opens on the dataset-creation
            // page.
            tabPanel.SelectedTab = tabPanel.TabPages["panelDataset"];

            listLanguage.Items.Add("English");
            listLanguage.Items.Add("Spanish");
            listLanguage.SelectedIndex = 0;
            listInput.Items.Add("single file: multiple documents");
            listInput.Items.Add("multiple files: multiple documents");
            listInput.SelectedIndex = 0;
            listOutput.Items.Add("doc-ngram matrix");
            listOutput.Items.Add("ngram-doc matrix");
            listOutput.Items.Add("ngram-ngram matrix");
            listOutput.SelectedIndex = 0;
            // Runs loadListValues once more now that both listInput and listOutput hold their
            // final items, so the visible panels match the defaults.
            loadListValues();

            listFeatureSelect.Items.Add("chi-squared");
            listFeatureSelect.Items.Add("document frequency");
            listFeatureSelect.Items.Add("information gain");
            listFeatureSelect.Items.Add("pointwise mutual information");
            listFeatureSelect.Items.Add("odds ratio");
            // Index 2 makes "information gain" the default measure.
            listFeatureSelect.SelectedIndex = 2;
            listFeatureTransform.Items.Add("principal component analysis");
            listFeatureTransform.SelectedIndex = 0;
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The source box is read-only, so this dialog is the only way to set the dataset path. It
        /// holds a folder in "multiple files" mode and a single file otherwise.
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Matches the "multiple files: multiple documents" entry by its prefix.
                if (listInput.Text.StartsWith("multiple"))
                {
                    // Reopens the folder dialog at the last chosen folder, or at the project
                    // folder when none is chosen yet.
                    if (txtOpenDialogDataset.Text == "") { folderBrowser.SelectedPath = Program.projectFolder; }
                    else { folderBrowser.SelectedPath = txtOpenDialogDataset.Text; }
                    if (folderBrowser.ShowDialog() == DialogResult.OK)
                    {
                        txtOpenDialogDataset.Text = folderBrowser.SelectedPath;
                    }
                }
                else
                {
                    // TXT comes first in the filter, so it is the type shown by default.
                    openFile.Filter = "TXT files|*.txt|CSV files|*.csv";
                    openFile.FileName = "";
                    openFile.InitialDirectory = Program.projectFolder;
                    if (openFile.ShowDialog() == DialogResult.OK)
                    {
                        txtOpenDialogDataset.Text = openFile.FileName;
                    }
                }
            }
            catch (Exception) { MetroMessageBox.Show(this, "\n\nThere was an error.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop); }
        }

        private void listInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the path because a folder path and a file path mean different things to
            // btProcess_Click and save, which both read the path according to listInput.
            txtOpenDialogDataset.Text = "";
            loadListValues();
        }

        private void listOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadListValues();
        }

        /// <summary>
        /// Shared by the txt and csv buttons. CheckedChanged fires both for the button that loses
        /// its check and for the one that gains it, and the rb.Checked guard acts only on the newly
        /// checked one.
        /// </summary>
        private void rbInputFormat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                MetroRadioButton rb = (MetroRadioButton)sender;
                if (rb.Checked)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // CSV mode needs a file that is already chosen, because its header supplies
                    // the field names for the Text and Class combos.
                    if (rb.Text == "csv")
                    {
                        if (txtOpenDialogDataset.Text == "")
                        {
                            // Switching back to txt re-enters this handler for the txt button,
                            // which hides the CSV panels before the exception below reaches the
                            // catch and shows the message.
                            rbTxtInput.Checked = true;
                            rbCSVinput.Checked = false;
                            throw new ArgumentException("You should first select the corpus.");
                        }
                        else
                        {
                            fillAttributeLists(txtOpenDialogDataset.Text);
                        }
                    }
                    // The Text/Class fields and the matrix/matrix+class choice are shown only
                    // while csv input is selected.
                    panelTextClass.Visible = rbCSVinput.Checked;
                    groupOutput.Visible = rbCSVinput.Checked;
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }
        #endregion

        #region DATASET
        /// <summary>
        /// Runs the whole dataset pipeline. It gathers the documents (and classes when they come
        /// from CSV), validates them, selects the word list, builds the matrix chosen in listOutput
        /// and shows it. When no source is selected, nothing happens and no message appears.
        /// </summary>
        private void btProcess_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtOpenDialogDataset.Text != "")
                {
                    Cursor.Current = Cursors.WaitCursor;
                    //--------------------
                    string folder = "";
                    string[] texts = null;
                    string[] classes = null;
                    if (listInput.Text.StartsWith("multiple"))
                    {
                        folder = txtOpenDialogDataset.Text;
                        // Folder mode reads every file in the folder as one document.
                        Files.ReadTexts(folder, out texts);
                        string[] files = Directory.GetFiles(folder);
                        // Removes the document at the index of the first file named 'startlist',
                        // so the word list is not counted as a document. This relies on texts
                        // being in the same order as Directory.GetFiles. For example, with a.txt,
                        // startlist.txt and b.txt, index 1 is dropped.
                        for (int i = 0; i < files.Length; i++)
                        {
                            if (Path.GetFileNameWithoutExtension(files[i]) == "startlist")
                            {
                                List<string> arrayText = new List<string>(texts);
                                arrayText.RemoveAt(i);
                                texts = arrayText.ToArray();
                                break;
                            }
                        }
                    }
                    else
                    {
                        // The folder is kept so that a start list can be looked up beside the
                        // input file.
                        folder = Path.GetDirectoryName(txtOpenDialogDataset.Text);
                        if (rbTxtInput.Checked)
                        {
                            Files.ReadText(txtOpenDialogDataset.Text, out string data);
                            // Each non-empty line is one document, whether lines end with CRLF or
                            // LF. For example, "a\r\n\r\nb\n" gives ["a", "b"].
                            texts = data.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                        }
                        else
                        {
                            // "-" is the placeholder that fillAttributeLists puts at index 0,
                            // meaning that no field is chosen. The Class field is required only
                            // for matrix+class output.
                            if (listTextAttribute.Text == "-") { throw new ArgumentException("Select the Text field in the CSV file."); }
                            if (rbOutputMatrixClass.Checked && listClassAttribute.Text == "-") { throw new ArgumentException("Select the Class field in the CSV file."); }
                            Files.ReadDataTable(txtOpenDialogDataset.Text, out DataTable dt);
                            Datatable.GetFieldValues(dt, listTextAttribute.Text, out texts);
                            // Class values are read whenever a Class field is chosen, even with
                            // plain matrix output. They are used only in the doc-ngram case.
                            if (listClassAttribute.Text != "-") { Datatable.GetFieldValues(dt, listClassAttribute.Text, out classes); }
                        }
                    }
                    if (texts == null || texts.Length == 0) { throw new ArgumentException("No document has been found."); }
                    //--------------------
                    string result = "";
                    string resourcesPath = Program.resourcesPath;
                    // Takes the first three letters, lowercased, as the language code: "English"
                    // gives "eng" and "Spanish" gives "spa". The code is used both for the
                    // language check and for the stop-list file name.
                    string language = listLanguage.Text.Substring(0, 3).ToLower();
                    string weight = listValues.Text;
                    //--------------------
                    NLP.CheckLanguage(texts[0], language, resourcesPath, out bool ok);
                    if (!ok) { throw new ArgumentException("Are you sure this is the right language?"); }
                    //--------------------
                    string stopList = null;
                    string startList = null;
                    // Exactly one of stopList and startList is set and the other stays null. The
                    // built-in stop list for English resolves to others\words\eng_functional.txt
                    // under the resources path.
                    if (rbStopList.Checked)
                    {
                        stopList = resourcesPath + "others\\words\\" + language + "_functional.txt";
                    } else if (rbStartList.Checked)
                    {
                        // startlist.txt is preferred, and startlist.csv is used only when the TXT
                        // file is missing.
                        startList = folder + "\\startlist.txt";
                        if (!System.IO.File.Exists(startList)) 
                        {
                            startList = folder + "\\startlist.csv";
                            if (!System.IO.File.Exists(startList))
                            {
                                throw new ArgumentException("You should have a TXT/CSV file named 'startlist' in the same directory as the input."); 
                            }
                        }
                    }
                    //--------------------
                    switch (listOutput.Text)
                    {
                        // dt is declared with out in this first case, and the switch block scopes
                        // it, so the later cases reuse the same variable.
                        case "doc-ngram matrix": 
                            NgramMatrices.GetDocNgramMatrix(texts, language, weight, stopList, startList, resourcesPath, out DataTable dt);
                            // The class column is added only in doc-ngram mode, and only while the
                            // CSV output options are visible and matrix+class is checked.
                            if (groupOutput.Visible && rbOutputMatrixClass.Checked)
                            {
                                Datatable.InsertFieldandValues(dt, listClassAttribute.Text, classes, out dt);
                            }
                            DatasetConversion.ConvertDataTabletoCSV(dt, out result); 
                            break;
                        case "ngram-doc matrix": 
                            NgramMatrices.GetNgramDocMatrix(texts, language, weight, stopList, startList, resourcesPath, out dt);
                            DatasetConversion.ConvertDataTabletoCSV(dt, out result); 
                            break;
                        case "ngram-ngram matrix": 
                            NgramMatrices.GetNgramNgramMatrix(texts, language, weight, stopList, startList, resourcesPath, out dt);
                            DatasetConversion.ConvertDataTabletoCSV(dt, out result); 
                            break;
                    }
                    // The tab key passed next drops " matrix", so "ngram-doc matrix" becomes
                    // "dataset-ngram-doc", which showResult recognises by its suffix.
                    if (result == "") { throw new ArgumentException("No result has been generated."); }
                    //--------------------
                    showResult(result, "dataset-" + listOutput.Text.Replace(" matrix", ""));
                    //--------------------
                    Cursor.Current = Cursors.Default;
                    MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            catch (Exception ex)
            {
                // Hides the result panel so that an earlier result is not shown alongside the
                // error.
                panelResultDataset.Visible = false;
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Saves only when a source is set and the box holds a real result rather than the
        /// placeholder that showResult writes for oversized output, which is already on disk.
        /// </summary>
        private void btSaveDataset_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtOpenDialogDataset.Text != "")
                {
                    string result = txtResultDataset.Text.Trim();
                    if (result.Length > 0 && !result.StartsWith("[As the result"))
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        save(result, "dataset");
                        Cursor.Current = Cursors.Default;
                        MetroMessageBox.Show(this, "\n\nThe result has been saved correctly in the 'output' subfolder.", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        
                    }
                }
            }
            catch (Exception) 
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThere was an error when saving the result.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion

        #region DIMENSION
        /// <summary>
        /// Unlike the dataset search, this always opens a file dialog, because both dimension
        /// methods read a single tabular file.
        /// </summary>
        private void btSearchDimension_Click(object sender, EventArgs e)
        {
            try
            {
                openFile.Filter = "TXT files|*.txt|CSV files|*.csv";
                openFile.FileName = "";
                openFile.InitialDirectory = Program.projectFolder;
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    txtOpenDialogDimension.Text = openFile.FileName;
                }
            }
            catch (Exception) { MetroMessageBox.Show(this, "\n\nThere was an error.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop); }
        }

        private void rbFeatureAction_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by both mode buttons and branches on the sender's label. Any result shown is
            // hidden, since it belongs to the other mode.
            if (((MetroRadioButton)sender).Text.ToLower().StartsWith("feature selection")) 
            { 
                panelFeatureSelect.Visible = true; 
                panelFeatureTransform.Visible = false; 
            } else 
            { 
                panelFeatureSelect.Visible = false; 
                panelFeatureTransform.Visible = true; 
            }
            panelResultDimension.Visible = false;
        }

        /// <summary>
        /// Reads the chosen file as a table and keeps the given percentage of top-scoring features
        /// under the selected measure. The percentage must be an integer from 1 to 100, so 0 and
        /// 101 are both rejected.
        /// </summary>
        private void btFeatureSelect_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                //--------------------
                Files.ReadDataTable(txtOpenDialogDimension.Text, out DataTable dt);
                if (!int.TryParse(txtTopFeatureSelect.Text, out int perc)) { throw new ArgumentException("The percentage of top features is wrong."); }
                if (perc <= 0 || perc > 100) { throw new ArgumentException("The percentage of top features is wrong."); }
                DataTable dtResult = null;
                // The cases must match the item texts added in the constructor. Any other text
                // leaves dtResult null.
                switch (listFeatureSelect.Text)
                {
                    case "chi-squared": FeatureSelect.ChiSquare(dt, perc, out dtResult); break;
                    case "document frequency": FeatureSelect.DocFrequency(dt, perc, out dtResult); break;
                    case "information gain": FeatureSelect.InformationGain(dt, perc, out dtResult); break;
                    case "pointwise mutual information": FeatureSelect.PointwiseMutualInformation(dt, perc, out dtResult); break;
                    case "odds ratio": FeatureSelect.OddsRatio(dt, perc, out dtResult); break;
                }
                string result = "";
                DatasetConversion.ConvertDataTabletoCSV(dtResult, out result);
                if (result == "") { throw new ArgumentException("No result has been generated."); }
                Cursor.Current = Cursors.Default;
                // The "dimension-filter" key makes showResult label the output with its row count
                // as unigrams.
                showResult(result, "dimension-filter");
                //--------------------
                MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                panelResultDimension.Visible = false;
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Applies PCA to the chosen file. The number of components must be an integer of at least
        /// 1, and the top-feature percentage must be from 1 to 100. Both are parsed from free-text
        /// boxes that default to 1 and 100.
        /// </summary>
        private void btFeatureTransform_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                //--------------------
                Files.ReadDataTable(txtOpenDialogDimension.Text, out DataTable dt);
                if (!int.TryParse(txtMaxNumberPC.Text, out int maxPC)) { throw new ArgumentException("The maximum number of principal components is wrong."); }
                if (maxPC <= 0) { throw new ArgumentException("The maximum number of principal components is wrong."); }
                if (!int.TryParse(txtTopFeatureTransform.Text, out int perc)) { throw new ArgumentException("The percentage of top features is wrong."); }
                if (perc <= 0 || perc > 100) { throw new ArgumentException("The percentage of top features is wrong."); }
                FeatureTransform.applyPCA(dt, maxPC, perc, out DataTable dtResult);
                string result="";
                DatasetConversion.ConvertDataTabletoCSV(dtResult, out result);
                if (result == "") { throw new ArgumentException("No result has been generated."); }
                Cursor.Current = Cursors.Default;
                showResult(result, "dimension-filter");
                //--------------------
                MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                panelResultDimension.Visible = false;
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Shared by the Eigenvalues and Eigenvectors buttons. It picks the PCA output from the
        /// clicked button's label, so renaming either button changes the branch taken.
        /// </summary>
        private void btEigen_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                //--------------------
                Files.ReadDataTable(txtOpenDialogDimension.Text, out DataTable dt);
                string op = ((MetroButton)sender).Text;
                DataTable dtEigen = null;
                if (op == "Eigenvalues") 
                { FeatureTransform.PCAeigenvalues(dt, out dtEigen); }
                else  
                { FeatureTransform.PCAeigenvectors(dt, out dtEigen); }
                string result = "";
                DatasetConversion.ConvertDataTabletoCSV(dtEigen, out result);
                if (result == "") { throw new ArgumentException("No result has been generated."); }
                Cursor.Current = Cursors.Default;
                // The plain "dimension" key leaves the count label empty, because rows here are
                // not unigrams.
                showResult(result, "dimension");
                //--------------------
                MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                panelResultDimension.Visible = false;
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Follows the same rules as btSaveDataset_Click, but uses the dimension source path and
        /// result box.
        /// </summary>
        private void btSaveDimension_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtOpenDialogDimension.Text != "")
                {
                    string result = txtResultDimension.Text.Trim();
                    if (result.Length > 0 && !result.StartsWith("[As the result"))
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        save(result, "dimension");
                        Cursor.Current = Cursors.Default;
                        MetroMessageBox.Show(this, "\n\nThe result has been saved correctly in the 'output' subfolder.", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThere was an error when saving the result.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion

        #region OTHER_FUNCTIONS
        /// <summary>
        /// Refills both field combos from the CSV header each time. Clearing first stops fields
        /// from repeating when csv is selected again, and "-" at index 0 stays selected, meaning
        /// that no field is chosen yet.
        /// </summary>
        private void fillAttributeLists(string filename)
        {
            listClassAttribute.Items.Clear();
            listClassAttribute.Items.Add("-");
            listTextAttribute.Items.Clear();
            listTextAttribute.Items.Add("-");
            Files.ReadDataTable(filename, out DataTable dt);
            Datatable.GetFieldNames(dt, out string[] fieldNames);
            foreach (string fieldName in fieldNames)
            {
                listClassAttribute.Items.Add(fieldName);
                listTextAttribute.Items.Add(fieldName);
            }
            listClassAttribute.SelectedIndex = 0;
            listTextAttribute.SelectedIndex = 0;
        }

        /// <summary>
        /// StringReader.ReadLine stops at CR, LF or CRLF, so this returns the header row of the
        /// result.
        /// </summary>
        private string getFirstLine(string text)
        {
            using (StringReader reader = new StringReader(text))
            {
                return reader.ReadLine();
            }
        }

        /// <summary>
        /// Counts separators plus one. For example, "a\tb\tc" with a tab gives 3, and a string
        /// without the separator gives 1.
        /// </summary>
        private int getNumberChunks(string text, char separator)
        {
            int count = 0;
            foreach (char car in text) { if (car == separator) { count++; } }
            return count + 1;
        }

        /// <summary>
        /// Resets the value and format options whenever the input or output choice changes.
        /// "frequency" is always offered, and "tfidf" is offered except for the ngram-ngram matrix.
        /// </summary>
        private void loadListValues()
        {
            listValues.Items.Clear();
            listValues.Items.Add("frequency");
            // All CSV-related panels start hidden and are reshown only for the one supported
            // combination below.
            panelInputFormat.Visible = false;
            panelTextClass.Visible = false;
            groupOutput.Visible = false;
            if (listOutput.Text != "ngram-ngram matrix")
            {
                listValues.Items.Add("tfidf");
                // Only single-file input with doc-ngram output may come from CSV. The format is
                // reset to txt each time, so Text/Class fields from an earlier CSV selection are
                // not reused silently.
                if (listInput.Text=="single file: multiple documents" && listOutput.Text == "doc-ngram matrix")
                {
                    panelInputFormat.Visible = true;
                    rbTxtInput.Checked = true;
                }
            }
            listValues.SelectedIndex = 0;
        }

        /// <summary>
        /// Writes the result as matrix.csv in an 'output' folder, creating that folder when it is
        /// missing.
        /// </summary>
        private void save(string result, string tab)
        {
            string path = "";
            string filename = "matrix";
            if (tab.StartsWith("dataset"))
            {
                path = txtOpenDialogDataset.Text;
                // In folder mode, the path is already the corpus folder. In single-file mode and
                // on the dimension tab, the folder holding the selected file is used.
                if (listInput.Text.StartsWith("single"))
                {
                    path = Path.GetDirectoryName(path);
                }
            }
            else
            {
                path = txtOpenDialogDimension.Text;
                path = Path.GetDirectoryName(path);
            }
            string dir = path + "\\output\\";
            if (!Directory.Exists(dir)) { Directory.CreateDirectory(dir); }
            Editor.Save(result, dir + filename + ".csv");
        }

        /// <summary>
        /// Shows a result on the tab named by the prefix of tab, with counts taken from the text
        /// itself. Columns are counted as tab-separated and rows as newline-separated.
        /// </summary>
        private void showResult(string result, string tab)
        {
            // Subtracts the header and the chunk after the final newline. For example, a header
            // and three rows, each ending in '\n', give 4 newlines, so 5 chunks and 3 instances.
            int inst = getNumberChunks(result, '\n') - 2;
            string firstLine = getFirstLine(result);
            // Drops the first column from the count. For example, the header "id\tw1\tw2" gives 2
            // attributes.
            int att = getNumberChunks(firstLine, '\t') - 1;
            // Results over 400,000,000 characters are written to disk instead of the text box. The
            // placeholder starts with "[As the result", which the save buttons check for so that
            // they skip it.
            if (result.Length > 400000000)
            {
                save(result, tab);
                result = "[As the result was too large, a file has been saved in the 'output' subfolder]";
            }
            if (tab.StartsWith("dataset"))
            {
                txtResultDataset.Text = result;
                string label = "";
                // The label wording follows the tab suffix. For doc-ngram, rows are documents and
                // columns are unigrams, and ngram-doc swaps them.
                if (tab.EndsWith("doc-ngram")) { label = inst.ToString() + " documents; " + att.ToString() + " unigrams"; }
                else if (tab.EndsWith("ngram-doc")) { label = inst.ToString() + " unigrams; " + att.ToString() + " documents"; }
                else { label = inst.ToString() + " unigrams"; }
                lbNumResultDataset.Text = label;
                panelResultDataset.Visible = true;
            }
            else
            {
                // Only the filter results show a count. For eigenvalue and eigenvector output, the
                // label is cleared.
                if (tab.EndsWith("filter")) { lbNumResultDimension.Text = inst.ToString() + " unigrams"; }
                else { lbNumResultDimension.Text = ""; }
                txtResultDimension.Text = result;
                panelResultDimension.Visible = true;
            }
        }
        #endregion
    }
}
