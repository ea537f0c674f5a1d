/*
 * Windows Forms screen that loads plain text in one of four file/document layouts, runs a chosen
 * text-mining task on it, and either shows the result as CSV text or writes one output file per
 * document. The tasks call the RENRENIA NLP routines, the LocalAI ONNX models or the UDPipe and
 * NameTag API wrappers. Choosing a task calls fillOutputActions, which rebuilds the dependent
 * lists and panels; the output-action, measure, n-gram and mode handlers then decide which extra
 * buttons are visible. btProcess_Click is the main path: readDocuments loads and length-checks the
 * texts, verifyLanguage and the input-type checks can stop the run by throwing, and each branch
 * ends in save or presentResult. The collocation matrix stays in form fields for the later
 * collocates click, while the cloud and embeddings buttons re-read the CSV text in the result box.
 * Errors travel as exceptions shown in a message box, and messages that start with "WARNING:" are
 * shown as information rather than as errors.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RENRENIA;
using RENRENIA.api;
using RENRENIA.corpus.preprocessing;
using RENRENIA.corpus.processing;
using RENRENIA.data;
using RENRENIA.statistics;
using LocalAI;
using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.Tokenizers;
using MetroFramework;

namespace TexMiLAB.Preprocessing
{
    public class NLProcess : MetroFramework.Forms.MetroForm
    {
        // Global variables to be used throughout the classes
        Dictionary<int, Dictionary<string, double>> corpusNgrams = null;
        /// <summary>
        /// Numeric n-gram matrix built by the Collocation Extraction branch of btProcess_Click,
        /// with the ID column excluded. btGetCollocates_Click reads it together with datasetNgrams,
        /// so both must come from the same run; a task change nulls both.
        /// </summary>
        double[][] datasetValues = null;
        /// <summary>
        /// Column names of the collocation matrix with "ID" removed. They are also copied into
        /// listNgrams, so the user can pick one of them as the target word for
        /// btGetCollocates_Click.
        /// </summary>
        string[] datasetNgrams = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MetroFramework.Controls.MetroTile btReturn;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroComboBox listTask;
        private MetroFramework.Controls.MetroButton btProcess;
        private MetroFramework.Controls.MetroTextBox txtOpenDialog;
        private MetroFramework.Controls.MetroButton btSearch;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroComboBox listLanguage;
        private System.Windows.Forms.FolderBrowserDialog folderBrowser;
        private System.Windows.Forms.OpenFileDialog openFile;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroComboBox listOutputAction;
        private MetroFramework.Controls.MetroPanel panelResult;
        private MetroFramework.Controls.MetroLabel lbNumItems;
        private System.Windows.Forms.TextBox txtResult;
        private MetroFramework.Controls.MetroButton btSave;
        private MetroFramework.Controls.MetroPanel panelMeasures;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroComboBox listMeasures;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroComboBox listNgrams;
        private MetroFramework.Controls.MetroLabel lbThreshold;
        private MetroFramework.Controls.MetroTextBox txtThreshold;
        private MetroFramework.Controls.MetroButton btViewCloud;
        private MetroFramework.Controls.MetroButton btGetCollocates;
        private MetroFramework.Controls.MetroComboBox listInput;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroButton btSemantics;
        private MetroFramework.Controls.MetroButton btUnwrap;
        private MetroFramework.Controls.MetroComboBox listFilter;
        private MetroFramework.Controls.MetroComboBox listSemantics;
        private MetroFramework.Controls.MetroTextBox txtTopLinks;
        private MetroFramework.Controls.MetroLabel lbTopLinks;
        private MetroFramework.Controls.MetroTextBox txtTopNgrams;
        private MetroFramework.Controls.MetroLabel lbTopNgrams;
        private MetroFramework.Controls.MetroButton btGetEmbeddings;
        private MetroFramework.Controls.MetroPanel panelMode;
        private MetroFramework.Controls.MetroLabel metroLabel12;
        private MetroFramework.Controls.MetroComboBox listMode;
        private MetroFramework.Controls.MetroCheckBox chkDetailedTags;
        private MetroFramework.Controls.MetroButton btGrammar;

        public NLProcess()
        {
            InitializeComponent();

            // Available languages
            listLanguage.Items.Add("English");
            listLanguage.Items.Add("Spanish");
            // Index 0 selects English. The handlers later take the first three letters in lower
            // case as the language code, so "English" becomes "eng" and "Spanish" becomes "spa".
            listLanguage.SelectedIndex = 0;

            // Modes of input: single-single, single-multiple, multiple-single, multiple-multiple
            listInput.DisplayMember = "Text";
            listInput.ValueMember = "Value";
            // The Value strings are tested by prefix and suffix elsewhere. "multiple-" chooses a
            // folder dialog and output folder, values ending in "-single" are rejected by
            // verifyMultipleDocs, and "single-single" skips the per-document length loop in
            // readDocuments.
            listInput.Items.Add(new listItem { Text = "single file: single document", Value = "single-single" });
            listInput.Items.Add(new listItem { Text = "single file: multiple documents", Value = "single-multiple" });
            listInput.Items.Add(new listItem { Text = "multiple files: single document", Value = "multiple-single" });
            listInput.Items.Add(new listItem { Text = "multiple files: multiple documents", Value = "multiple-multiple" });
            listInput.SelectedIndex = 0;

            // Available tasks
            listTask.Items.Add("KWIC Concordancer");
            listTask.Items.Add("Keyword Recognition");
            listTask.Items.Add("Collocation Extraction");
            listTask.Items.Add("Language-Based Filtering");
            listTask.Items.Add("Lemmatization");
            listTask.Items.Add("POS Tagging");
            listTask.Items.Add("Named Entity Recognition");
            // Setting the first task fires listTask_SelectedIndexChanged, so fillOutputActions
            // configures the task-dependent panels while the form is still being constructed.
            listTask.SelectedIndex = 0;

            // Stopword filters
            listFilter.Items.Add("no_filter");
            listFilter.Items.Add("functional_stop");
            listFilter.Items.Add("common_stop");
            // Index 1 makes functional_stop the default filter, so functional stop words are
            // removed unless the user picks no_filter.
            listFilter.SelectedIndex = 1;

            // Adds the window sizes 50, 100, …, 500, ten entries in all. btSemantics_Click
            // converts the selected text back to a number.
            for (int i=50; i<=500; i+=50)
            {
                listSemantics.Items.Add(i.ToString());
            }
            listSemantics.SelectedIndex = 0;

            // listMeasures gets listItem objects from fillOutputActions. These settings make the
            // box show Text, while the handlers cast SelectedItem back to listItem to read Value.
            listMeasures.DisplayMember = "Text";
            listMeasures.ValueMember = "Value";
        }

        /// <summary>
        /// Pairs a display label with an internal code. The combo boxes show Text, and the logic
        /// compares only Value.
        /// </summary>
        private class listItem
        {
            public string Text { get; set; }
            public string Value { get; set; }
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        // Get the value of the menu configurations
        private void btSearch_Click (object sender, EventArgs e)
        {
            try
            {
                // Select what input mode is to be used
                if (((listItem)listInput.SelectedItem).Value.StartsWith("multiple-"))
                {
                    // The folder dialog opens at the path chosen before when one exists, otherwise
                    // at the project folder.
                    if (txtOpenDialog.Text == "")
                    {
                        folderBrowser.SelectedPath = Program.projectFolder;
                    } else
                    {
                        folderBrowser.SelectedPath = txtOpenDialog.Text;
                    }

                    if (folderBrowser.ShowDialog() == DialogResult.OK)
                    {
                        txtOpenDialog.Text = folderBrowser.SelectedPath;
                    }
                } else
                {
                    // The single-file layouts pick one .txt or .csv file. Its full path becomes
                    // the source text, which readDocuments reads and save reduces to its
                    // directory.
                    openFile.Filter = "TXT files|*.txt|CSV files|*.csv";
                    openFile.FileName = "";
                    openFile.InitialDirectory = Program.projectFolder;

                    if (openFile.ShowDialog() == DialogResult.OK)
                    {
                        txtOpenDialog.Text = openFile.FileName;
                    }
                }
            } catch(Exception)
            {
                // A dialog failure is reported with a generic message and leaves the previously
                // chosen path unchanged.
                MetroMessageBox.Show(this, "\n\nThere was an error.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void listTask_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every task change rebuilds the mode, output and measure options through
            // fillOutputActions, which also drops the cached n-gram and matrix data.
            fillOutputActions();
        }

        private void listOutputAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The stop-word filter is hidden first and shown again only for View data with Keyword
            // Recognition, Collocation Extraction or Lemmatization. btProcess_Click still reads
            // its selected value in every View data run.
            listFilter.Visible = false;

            // View data
            if (listOutputAction.SelectedItem.ToString() == "View data")
            {
                // Keyword Recognition also updates the semantics button, which appears only for
                // View data with unigrams.
                if (listTask.SelectedItem.ToString()=="Keyword Recognition")
                {
                    viewBtSemantics();
                    listFilter.Visible = true;
                } else
                if (listTask.SelectedItem.ToString()=="Collocation Extraction" || listTask.SelectedItem.ToString()=="Lemmatization")
                {
                    listFilter.Visible = true;
                }
            }

            // Runs for every output change, because the features button depends on the output
            // action as well as on the POS mode.
            viewBtGrammar();
        }

        private void listMeasures_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keyword Extraction
            switch (listTask.Text)
            {
                case "Keyword Recognition":
                    // Switching keyword measure resets the threshold to that measure's default:
                    // "1" for frequency and "0" for tfidf. Other Value codes leave the text as it
                    // was.
                    string value = ((listItem)listMeasures.SelectedItem).Value;
                    switch (value)
                    {
                        case "frequency":
                            txtThreshold.Text = "1";
                            break;

                        case "tfidf":
                            txtThreshold.Text = "0";
                            break;
                    }
                    break;

                case "Collocation Extraction":
                    // The Count check skips this until a collocation matrix has filled the list.
                    // The [TOP WORDS] pseudo-entry exists only while Pointwise Mutual Information
                    // is chosen: it is inserted at the top for PMI and removed for the other
                    // measures, and the index goes back to 0 in both cases.
                    if (listNgrams.Items.Count > 0)
                    {
                        // Select whether to filter top words by PMI
                        if (listMeasures.Text=="Pointwise Mutual Information")
                        {
                            if (listNgrams.Items[0].ToString()!="[TOP WORDS]")
                            {
                                listNgrams.Items.Insert(0, "[TOP WORDS]");
                                listNgrams.SelectedIndex = 0;
                            }
                        } else
                        if (listNgrams.Items[0].ToString()=="[TOP WORDS]")
                        {
                            listNgrams.Items.Remove("[TOP WORDS]");
                            listNgrams.SelectedIndex = 0;
                        }
                    }

                    break;
            }
        }

        private void listNgrams_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of n-gram choice empties the cached weights, so the field never holds
            // counts built for another choice.
            corpusNgrams = null;

            switch (listTask.Text)
            {
                case "Collocation Extraction":
                    // [TOP WORDS] needs the two numbers read by btGetCollocates_Click (top n-grams
                    // and links per n-gram). A single target word does not use them, so they are
                    // hidden.
                    if (listNgrams.Text=="[TOP WORDS]")
                    {
                        lbTopNgrams.Visible = true;
                        txtTopNgrams.Visible = true;
                        lbTopLinks.Visible = true;
                        txtTopLinks.Visible = true;
                    } else
                    {
                        lbTopNgrams.Visible = false;
                        txtTopNgrams.Visible = false;
                        lbTopLinks.Visible = false;
                        txtTopLinks.Visible = false;
                    }
                    break;

                case "Keyword Recognition":
                    // Keyword Recognition shows the semantics controls only while "unigram" is
                    // selected, so the button is re-evaluated on every n-gram change.
                    viewBtSemantics();
                    break;
            }
        }

        private void listMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The Transformer NER mode needs the ONNX model folder under the resources plugins
                // path. The check runs when the user selects the mode, not when the task runs.
                if (listTask.Text=="Named Entity Recognition" && listMode.Text=="Transformer")
                {
                    // Model requirements
                    string rawModel = "xlm-roberta-base-ner-hrl";
                    string readableModel = "ONNX XLM-RoBERTa base NER hrl";
                    if (!Directory.Exists(Path.Combine(Program.resourcesPath + "others\\plugins\\onnx\\" + rawModel)))
                    {
                        // The handler is detached while the selection is forced back to index 1
                        // (UDPipe), so the reset does not re-enter this method. It is then
                        // attached again and the error message is shown.
                        listMode.SelectedIndexChanged -= listMode_SelectedIndexChanged;    // remove event
                        listMode.SelectedIndex = 1;
                        listMode.SelectedIndexChanged += listMode_SelectedIndexChanged;    // retore event

                        throw new ArgumentException("This task needs the plugin '" + readableModel + "', which is not installed in TexMiLAB." + Environment.NewLine + "Please, go to Plugins Admin and install the plugin.");
                    }
                }
                
                if (listTask.Text=="POS Tagging")
                {
                    // The detailed-tags checkbox applies only to the UPos tagger and is passed to
                    // NLP.TagUPOS. The XPos mode hides it.
                    if (listMode.Text=="UDPipe [UPos]")
                    {
                        chkDetailedTags.Visible = true;
                    } else
                    if (listMode.Text=="UDPipe [XPos]")
                    {
                        chkDetailedTags.Visible = false;
                    }
                    
                    viewBtGrammar();
                }
            } catch(ArgumentException ex)
            {
                // The wait cursor is reset before the message so the box does not appear under a
                // busy cursor. Plugin errors arrive as ArgumentException with a full user message,
                // and anything else gets a generic text.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } catch(Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThere was an error during the text-mining process.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btGrammar_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens until a source path has been chosen.
                if (txtOpenDialog.Text != "")
                {
                    Cursor.Current = Cursors.WaitCursor;

                    string inputType = ((listItem)listInput.SelectedItem).Value;
                    // restricted is true, so readDocuments rejects any document longer than 1,500
                    // characters with a WARNING exception.
                    readDocuments(inputType, true, out string[] docs, out string[] fileNames);
                    if (docs == null || docs.Length == 0)
                    {
                        throw new ArgumentException("No document has been found.");
                    }

                    // With split true, a small input or a single file packed with many short lines
                    // stops here with a WARNING suggesting a faster input layout.
                    recommendOtherInputType(inputType, true, docs);

                    // Verify that the language is correct
                    string lang = listLanguage.Text.Substring(0, 3).ToLower();
                    string resourcesPath = Program.resourcesPath;
                    // Only the first document is checked against the chosen language. A mismatch
                    // throws and the features form is not opened.
                    verifyLanguage(docs[0], lang, resourcesPath);
                    
                    // Open linguistic features form
                    LexicoGrammarFeatures childForm = new LexicoGrammarFeatures();
                    childForm.FillListViews(docs, lang, resourcesPath);
                    childForm.ShowDialog(this);

                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                // Messages with the WARNING: prefix are recommendations from the input checks and
                // appear as information. All other exceptions appear as errors.
                if (ex.Message.StartsWith("WARNING:"))
                {
                    MetroMessageBox.Show(this, "\n\n" + ex.Message, "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else
                {
                    MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btGetCollocates_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The measure code comes from the listItem Value, for example "point_mutual_info".
                // Association.GetCooccurrence receives it unchanged.
                string measure = ((listItem)listMeasures.SelectedItem).Value;

                // Both limits must parse as integers. Their defaults are 10 and 5 from the
                // designer, and they are read even when a single target word makes them unused.
                if (!int.TryParse(txtTopNgrams.Text, out int numNgrams))
                {
                    throw new ArgumentException("Wrong number of the top most frequent ngrams.");
                }

                if (!int.TryParse(txtTopLinks.Text, out int numLinks))
                {
                    throw new ArgumentException("Wrong number of the most significative co-occurrences for a given ngram.");
                }

                string result;
                // [TOP WORDS] asks for the links of the most frequent n-grams. Any other entry is
                // a single column name from datasetNgrams and takes the target-word overload.
                if (listNgrams.Text=="[TOP WORDS]")
                {
                    Association.GetCooccurrence(datasetValues, datasetNgrams, numNgrams, numLinks, measure, out result);
                } else
                {
                    Association.GetCooccurrence(datasetValues, datasetNgrams, listNgrams.Text, measure, out result);
                }

                // Get the number of rows from the result
                int numItems = result.Split(new string[] { Environment.NewLine }, System.StringSplitOptions.RemoveEmptyEntries).Length;
                presentResult(result, (numItems - 1).ToString());

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btProcess_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtOpenDialog.Text != "")
                {
                    Cursor.Current = Cursors.WaitCursor;
                    
                    string inputType = ((listItem)listInput.SelectedItem).Value;
                    // Only POS Tagging and Named Entity Recognition impose the 1,500-character
                    // limit per document in readDocuments.
                    bool restricted = new string[] { "POS Tagging", "Named Entity Recognition" }.Contains(listTask.Text);
                    readDocuments(inputType, restricted, out string[] docs, out string[] fileNames);
                    if (docs == null || docs.Length == 0)
                    {
                        throw new ArgumentException("No document has been found.");
                    }
                    
                    // Text Processing
                    string language = listLanguage.Text.Substring(0, 3).ToLower();
                    string resourcesPath = Program.resourcesPath;
                    // The output action decides between writing files and showing a table. Which
                    // actions exist for each task is set by fillOutputActions.
                    string action = listOutputAction.SelectedItem.ToString();
                    
                    switch(action)
                    {
                        // Save files
                        case "Save files":
                            List<string> result = new List<string>();
                            switch (listTask.Text)
                            {
                                // Language-Based Filtering
                                case "Language-Based Filtering":
                                    // Language filtering compares documents with each other, so
                                    // the single-document layouts are rejected before
                                    // NLP.SelectByLanguage runs.
                                    verifyMultipleDocs(inputType);
                                    NLP.SelectByLanguage(docs, language, resourcesPath, out result);
                                    break;

                                // Lemmatization
                                case "Lemmatization":
                                    // The language check uses the first document only, then every
                                    // document is lemmatized into one string per document.
                                    verifyLanguage(docs[0], language, resourcesPath);
                                    NLP.LemmatizeDocument(docs, language, resourcesPath, out result);
                                    break;
                                
                                // POS tagging
                                case "POS Tagging":
                                    verifyLanguage(docs[0], language, resourcesPath);
                                    // POS tagging rejects small inputs with a WARNING so the user
                                    // can switch to the faster single-file layout.
                                    recommendOtherInputType(inputType, true, docs);

                                    // The UPos mode loads a UDPipe tagger and passes the
                                    // detailed-tags flag. The XPos mode goes through
                                    // _tryTagUPOSapi, which picks the remote API or the local ONNX
                                    // model.
                                    if (listMode.Text=="UDPipe [UPos]")
                                    {
                                        // Load the UPOS model
                                        NLP.LoadUPosModel(language, resourcesPath, out NLP.UPosTagging.UdPipeTagger tagger);

                                        // Tag the texts
                                        NLP.TagUPOS(docs, chkDetailedTags.Checked, tagger, out result);
                                    } else
                                    if (listMode.Text=="UDPipe [XPos]")
                                    {
                                        _tryTagUPOSapi(docs, language, resourcesPath, out result);
                                    }
                                    break;
                            }

                            // Save the result in the selected folder
                            if (result.Count == 0)
                            {
                                // An empty result stops the run here, before save creates the
                                // output folder.
                                throw new ArgumentException("No result has been generated.");
                            }
                            // save pairs result[i] with fileNames[i] and writes each pair into an
                            // "output" subfolder next to the source.
                            save(result, fileNames, inputType);

                            Cursor.Current = Cursors.Default;
                            MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!\n\nThe result was saved in the 'output' subfolder.", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            break;

                        // View data
                        case "View data":
                            // Filter results
                            DataTable dataresult = new DataTable();
                            // Stays null for no_filter, so the n-gram and lemmatization calls get
                            // no stop-word list.
                            string stopWordsFile = null;
                            string selectedFilter = listFilter.SelectedItem.ToString();
                            switch (selectedFilter)
                            {
                                // Functional stop words
                                case "functional_stop":
                                    // The stop-word files follow the pattern <code>_functional.txt
                                    // and <code>_functional_common.txt in the words resource
                                    // folder, for example eng_functional.txt.
                                    stopWordsFile = resourcesPath + "others\\words\\" + language + "_functional.txt";
                                    break;

                                // Common stop words
                                case "common_stop":
                                    // POS tagging with common_stop throws instead of running. POS
                                    // only turns stop-word removal on or off through the no_filter
                                    // test further down.
                                    if (listTask.Text=="POS Tagging")
                                    {
                                        throw new ArgumentException("The common_stop filter cannot be used with POS tagging.");
                                    } else
                                    {
                                        stopWordsFile = resourcesPath + "others\\words\\" + language + "_functional_common.txt";
                                    }
                                    break;
                            }
                            
                            // Get the selected result
                            switch (listTask.Text)
                            {
                                // Concordancer
                                case "KWIC Concordancer":
                                    
                                    // The concordancer receives the raw documents and names and
                                    // does its own work in a modal viewer.
                                    ViewerConcordance child = new ViewerConcordance();
                                    child.docs = docs;
                                    child.fileNames = fileNames;
                                    child.ShowDialog(this);
                                    
                                    // Returning here skips the table handling below, because the
                                    // concordance viewer is the whole output.
                                    return;

                                // Keyword Extraction
                                case "Keyword Recognition":
                                    string nGrams = listNgrams.Text;
                                    verifyLanguage(docs[0], language, resourcesPath);
                                    // The threshold is parsed with the current culture's number
                                    // format. Text that does not parse stops the run before any
                                    // n-gram work.
                                    if (!double.TryParse(txtThreshold.Text, out double threshold))
                                    {
                                        throw new ArgumentException("Threshold value is wrong.");
                                    }

                                    // Get n-grams
                                    string measure = ((listItem)listMeasures.SelectedItem).Value;
                                    // Frequency runs check input size with split false: a
                                    // single-multiple file over 1,500 characters always gets the
                                    // suggestion to use one document. TF-IDF needs several
                                    // documents, so the single-document layouts are rejected.
                                    if (measure=="frequency")
                                    {
                                        recommendOtherInputType(inputType, false, docs);
                                    } else
                                    {
                                        verifyMultipleDocs(inputType);
                                    }

                                    // checkSettings validates the combination of documents, n-gram
                                    // size, measure and threshold first. GetNgrams then fills the
                                    // corpusNgrams field, and GetNgramWeights turns it into one
                                    // score per n-gram.
                                    NLP.checkSettings(docs, language, nGrams, measure, threshold);
                                    NLP.GetNgrams(docs, language, nGrams, stopWordsFile, null, resourcesPath, out corpusNgrams);

                                    // Calculate the weights
                                    NLP.GetNgramWeights(corpusNgrams, language, nGrams, measure, threshold, resourcesPath, out Dictionary<string, double> ngrams);
                                    // Convert the Dictionary to datatable
                                    dataresult = convertListKeywordsToTable(ngrams);

                                    break;

                                // Collocate Extraction
                                case "Collocation Extraction":
                                    // Collocation statistics need several documents, so the
                                    // single-document layouts are rejected after the language
                                    // check.
                                    verifyLanguage(docs[0], language, resourcesPath);
                                    verifyMultipleDocs(inputType);

                                    // Get the dataset, assuming it is the frequency distribution
                                    NgramMatrices.GetDocNgramMatrix(docs, language, "frequency", stopWordsFile, null, resourcesPath, out DataTable ngramMatrix);
                                    // An empty matrix throws. Otherwise the matrix is cached in
                                    // the form fields instead of being shown, because the
                                    // collocates button works on it later.
                                    if (ngramMatrix.Rows.Count == 0)
                                    {
                                        throw new ArgumentException("No result has been generated.");
                                    } else
                                    {
                                        string[] stringResult = new string[] { "ID" };
                                        // The "ID" column is excluded when the values are copied,
                                        // and removed from the name list just below, so each value
                                        // column lines up with a name.
                                        Datatable.ConvertToJaggedArray(ngramMatrix, stringResult, out datasetValues);

                                        // Get the fields
                                        Datatable.GetFieldNames(ngramMatrix, out datasetNgrams);
                                        // Except also removes duplicate names, because LINQ Except
                                        // returns a distinct set.
                                        datasetNgrams = datasetNgrams.Except(stringResult).ToArray();
                                        
                                        // The n-gram list is refilled from the matrix columns.
                                        // With PMI selected, [TOP WORDS] comes first and becomes
                                        // the default through the index reset below.
                                        listNgrams.Items.Clear();
                                        if (listMeasures.Text=="Pointwise Mutual Information")
                                        {
                                            listNgrams.Items.Add("[TOP WORDS]");
                                        }
                                        for (int i = 0; i < datasetNgrams.Length; i++)
                                        {
                                            listNgrams.Items.Add(datasetNgrams[i].ToString());
                                        }

                                        metroLabel7.Visible = true;
                                        listNgrams.Visible = true;
                                        // Selecting index 0 fires listNgrams_SelectedIndexChanged.
                                        // The top-n fields are then shown below regardless of what
                                        // that handler chose.
                                        listNgrams.SelectedIndex = 0;
                                        
                                        btGetCollocates.Visible = true;
                                        lbTopNgrams.Visible = true;
                                        txtTopNgrams.Visible = true;
                                        lbTopLinks.Visible = true;
                                        txtTopLinks.Visible = true;
                                    }

                                    break;

                                // Lemmatization
                                case "Lemmatization":
                                    verifyLanguage(docs[0], language, resourcesPath);

                                    // Lemmatize
                                    NLP.LemmatizeDocument(docs, language, stopWordsFile, resourcesPath, out dataresult);

                                    break;
                                
                                // NER
                                case "Named Entity Recognition":
                                    verifyLanguage(docs[0], language, resourcesPath);
                                    recommendOtherInputType(inputType, true, docs);

                                    // The Transformer mode loads the ONNX session, tokenizer and
                                    // label map once, then tags every document. The UDPipe mode
                                    // calls the NameTag wrapper instead.
                                    if (listMode.Text=="Transformer")
                                    {
                                        // Load the model
                                        LocalAI.Linguistics.LoadNerModel(language, resourcesPath, out InferenceSession session, out Tokenizer tokenizer, out Dictionary<int, string> mappingLabels);
                                        
                                        // Tag the texts
                                        LocalAI.Linguistics.RecognizeNamedEntities(docs, session, tokenizer, mappingLabels, out dataresult);
                                    } else
                                    if (listMode.Text=="UDPipe")
                                    {
                                        // Tag the texts
                                        RENRENIA.api.NameTag.RecognizeNamedEntities(docs, out dataresult);
                                    }

                                    break;

                                // POS Tagging
                                case "POS Tagging":
                                    verifyLanguage(docs[0], language, resourcesPath);
                                    recommendOtherInputType(inputType, true, docs);

                                    // Remove stop words
                                    bool stopwords = true;
                                    // POS tagging reduces the filter to on or off. functional_stop
                                    // removes stop words, no_filter keeps them, and common_stop
                                    // has already thrown above.
                                    if (selectedFilter=="no_filter")
                                    {
                                        stopwords = false;
                                    }

                                    if (listMode.Text=="UDPipe [UPos]")
                                    {
                                        // Load the UPOS model
                                        NLP.LoadUPosModel(language, resourcesPath, out NLP.UPosTagging.UdPipeTagger tagger);

                                        // Tag the texts
                                        NLP.TagUPOS(docs, language, stopwords, chkDetailedTags.Checked, tagger, resourcesPath, out dataresult);
                                    } else
                                    if (listMode.Text=="UDPipe [XPos]")
                                    {
                                        // XPos tagging for viewing tries the remote UDPipe call
                                        // first when there are 33 documents or fewer, with the
                                        // local model as fallback.
                                        tryTagUPOSapi(docs, language, stopwords, resourcesPath, out dataresult);
                                    }

                                    break;
                            }

                            // Process the table writing
                            if (dataresult.Rows.Count == 0)
                            {
                                // Collocation Extraction always leaves dataresult empty, because
                                // its output appears only after the collocates click. That case
                                // hides the result panel instead of throwing.
                                if (listTask.Text=="Collocation Extraction")
                                {
                                    panelResult.Visible = false;
                                } else
                                {
                                    txtResult.Text = "";
                                    lbNumItems.Text = "0 items";
                                    throw new ArgumentException("No result has been generated.");
                                }
                            } else
                            {
                                // The table is turned into CSV text. presentResult shows it with
                                // the row count and decides whether the cloud and embeddings
                                // buttons appear.
                                Datatable.ConvertToString(dataresult, out string result2);
                                string numRows = dataresult.Rows.Count.ToString();

                                // Present the result
                                presentResult(result2, numRows);

                                Cursor.Current = Cursors.Default;
                            }

                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                if (ex.Message.StartsWith("WARNING:"))
                {
                    MetroMessageBox.Show(this, "\n\n" + ex.Message, "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else
                {
                    MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void listSemantics_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new window size makes any shown semantic result stale, so the panel is hidden
            // until the button is pressed again.
            panelResult.Visible = false;
            txtResult.Text = "";
        }

        private void btSemantics_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                
                string inputType = ((listItem)listInput.SelectedItem).Value;
                // Semantics always uses the 1,500-character limit, and it needs no file names.
                readDocuments(inputType, true, out string[] docs, out _);
                if (docs == null || docs.Length == 0)
                {
                    throw new ArgumentException("No document has been found.");
                }

                string language = listLanguage.Text.Substring(0, 3).ToLower();
                string resourcesPath = Program.resourcesPath;
                
                // Specify whether the task is restricted to functional or all words
                string stopWordsFile = null;
                // Uses the same stop-word mapping as the View data path, but here common_stop is
                // allowed.
                string selectedFilter = listFilter.SelectedItem.ToString();
                switch (selectedFilter)
                {
                    case "functional_stop":
                        stopWordsFile = resourcesPath + "others\\words\\" + language + "_functional.txt";
                        break;

                    case "common_stop":
                        stopWordsFile = resourcesPath + "others\\words\\" + language + "_functional_common.txt";
                        break;
                }

                // Verify that the language is correct
                verifyLanguage(docs[0], language, resourcesPath);
                
                // Specify the threshold
                if (!double.TryParse(txtThreshold.Text, out double threshold))
                {
                    // An unparsable threshold stops the run before any n-gram work.
                    throw new ArgumentException("Threshold value is wrong.");
                }

                // Specify the ns-gram options
                string nGrams = listNgrams.Text;
                string measure = ((listItem)listMeasures.SelectedItem).Value;
                // Unlike the keyword path in btProcess_Click, frequency here checks input size
                // with split true. So a single-multiple file over 1,500 characters warns only when
                // it has more lines than 1,500-character blocks.
                if (measure=="frequency")
                {
                    recommendOtherInputType(inputType, true, docs);
                } else
                {
                    verifyMultipleDocs(inputType);
                }

                // Get ns-grams
                NLP.checkSettings(docs, language, nGrams, measure, threshold);
                NLP.GetNgrams(docs, language, nGrams, stopWordsFile, null, resourcesPath, out corpusNgrams);

                // Calculate the weights
                NLP.GetNgramWeights(corpusNgrams, language, nGrams, measure, threshold, resourcesPath, out Dictionary<string, double> ngrams);
                // Convert the Dictionary to datatable
                DataTable datawords = convertListKeywordsToTable(ngrams);

                // Get the semantic analysis
                if (datawords.Rows.Count > 0)
                {
                    // Receive the width of window
                    int windowSize = Convert.ToInt16(listSemantics.Text);

                    // The keyword table and the window size go to GetSemanticAnalysis. Its result
                    // table is shown in place of the keyword list, and presentResult checks its
                    // header for a synset column.
                    NLP.GetSemanticAnalysis(docs, language, datawords, windowSize, resourcesPath, out DataTable result);
                    
                    // Write the text
                    Datatable.ConvertToString(result, out string result2);

                    // Get the number of rows
                    string numItems = result.Rows.Count.ToString();
                    
                    // Present the result
                    presentResult(result2, numItems);
                } else
                {
                    // An empty keyword list clears the shown result before throwing, so no old
                    // output stays on screen.
                    txtResult.Text = "";
                    lbNumItems.Text = "0 items";
                    throw new ArgumentException("No result has been generated.");
                }

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                if (ex.Message.StartsWith("WARNING:"))
                {
                    MetroMessageBox.Show(this, "\n\n" + ex.Message, "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else
                {
                    MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank or whitespace-only output is not saved. Otherwise the shown text goes to
                // analytics.csv in the project folder, replacing whatever Editor.Save does with an
                // existing file.
                string text = txtResult.Text.Trim();
                if (text.Length > 0)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    string fileName = Program.projectFolder + "analytics.csv";
                    Editor.Save(text, fileName);

                    Cursor.Current = Cursors.Default;
                    MetroMessageBox.Show(this, "\n\nThe result has been saved correctly in analytics.csv.", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThere was an error when saving the result.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btUnwrap_Click(object sender, EventArgs e)
        {
            // The button caption holds the state: "unwrap" turns wrapping off and changes the
            // caption to "wrap", and the reverse.
            if (btUnwrap.Text == "unwrap")
            {
                txtResult.WordWrap = false;
                btUnwrap.Text = "wrap";
            } else
            if (btUnwrap.Text == "wrap")
            {
                txtResult.WordWrap = true;
                btUnwrap.Text = "unwrap";
            }
        }

        private void btViewCloud_Click (object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                
                // Get data
                prepareDataForCloud(txtResult.Text, ((listItem)listMeasures.SelectedItem).Value, out List<string> words, out List<int> scores);

                // Create the word cloud
                System.Drawing.Image image = new WordCloud.WordCloud(967, 548).Draw(words, scores);

                Cursor.Current = Cursors.Default;

                // View the image
                ViewerImage child = new ViewerImage();
                child.ShowImage(image);
                child.ShowDialog(this);
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThere was an error when creating the word cloud.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btGetEmbeddings_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Prepare a place for holding the embeddings
                StringBuilder embeddings = new StringBuilder();
                
                // Load the resource from LessLex
                Files.ReadEmbeddingModel(Program.resourcesPath + "\\datasets\\lesslex\\lesslex_wn.txt", out string[] lessLexTags, out double[][] matrixValues);
                
                // Get the synsets
                DataMisc.ConvertCSVToTable(txtResult.Text, out DataTable dataset);
                
                // Get the embedding of each synset
                int numKeywords = 0;
                foreach (DataRow rowLine in dataset.Rows)
                {
                    // Each synset is found by a linear search over all tags. Rows whose synset is
                    // missing from the file are skipped and not counted.
                    int index = Array.IndexOf(lessLexTags, rowLine["synset"].ToString());
                    if (index!=-1)
                    {
                        string values = string.Join(" ", matrixValues[index]);
                        embeddings.AppendLine(rowLine["ngram"].ToString() + " " + values);
                        numKeywords++;
                    }
                }

                // The header holds the number of matched keywords followed by 300, and each line
                // after it holds an n-gram and its space-separated vector values.
                Editor.Save(numKeywords.ToString() + " 300" + Environment.NewLine + embeddings.ToString(), Program.projectFolder + "embeddings.txt");

                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!\n\nThe embedding matrix has been saved in the project folder.", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThere was an error when constructing the embedding matrix.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Resets the data cached between clicks, so a collocates or keyword action never sees data
        /// from an earlier task.
        /// </summary>
        private void clearGlobalVariables()
        {
            corpusNgrams = null;
            datasetValues = null;
            datasetNgrams = null;
        }

        /// <summary>
        /// Builds a table with one row per dictionary entry, for example {"house": 3} gives the row
        /// house,3. The rows follow the dictionary's enumeration order.
        /// </summary>
        private DataTable convertListKeywordsToTable(Dictionary<string, double> ngrams)
        {
            RENRENIA.data.Datatable.Create(new string[] { "ngram", "score" }, out DataTable result);

            foreach (string key in ngrams.Keys)
            {
                DataRow rowLine = result.NewRow();
                rowLine["ngram"] = key;
                rowLine["score"] = ngrams[key];
                result.Rows.Add(rowLine);
            }

            return result;
        }

        /// <summary>
        /// Rebuilds the mode, output and measure options for the selected task. It hides every
        /// optional panel first and then shows only the ones that task uses, so no control stays
        /// visible from the previous task.
        /// </summary>
        private void fillOutputActions()
        {
            clearGlobalVariables();
            
            listMode.Items.Clear();
            listOutputAction.Items.Clear();
            panelMeasures.Visible = false;
            panelMode.Visible = false;
            panelResult.Visible = false;
            chkDetailedTags.Visible = false;

            switch (listTask.Text)
            {
                case "KWIC Concordancer":
                    listOutputAction.Items.Add("View data");
                    break;

                case "Keyword Recognition":
                case "Collocation Extraction":

                    // The lists are cleared before their entries are added, so a repeated
                    // selection does not duplicate them. Setting the measure index here fires
                    // listMeasures_SelectedIndexChanged, which for keywords resets the threshold
                    // to 1.
                    listMeasures.Items.Clear();
                    listNgrams.Items.Clear();

                    listOutputAction.Items.Add("View data");
                    // The output action is selected before the measure and n-gram lists, so
                    // viewBtSemantics already sees "View data" when those handlers run.
                    listOutputAction.SelectedIndex = 0;

                    if (listTask.Text=="Keyword Recognition")
                    {
                        listMeasures.Items.Add(new listItem { Text = "Frequency", Value = "frequency" });
                        listMeasures.Items.Add(new listItem { Text = "Normalized TF-IDF", Value = "tfidf" });
                        listMeasures.SelectedIndex = 0;
                        
                        metroLabel7.Visible = true;
                        listNgrams.Visible = true;
                        listNgrams.Items.Add("unigram");
                        listNgrams.Items.Add("bigram");
                        listNgrams.Items.Add("trigram");
                        listNgrams.SelectedIndex = 0;

                        lbThreshold.Visible = true;
                        txtThreshold.Visible = true;
                    } else
                    {
                        // Collocation starts without n-gram choices or threshold. Its n-gram list
                        // is filled only after the matrix has been built in btProcess_Click.
                        listMeasures.Items.Add(new listItem { Text = "Chi-square", Value = "chi_square" });
                        listMeasures.Items.Add(new listItem { Text = "Chi-square [with Yates' correction]", Value = "chi_square_Yates" });
                        listMeasures.Items.Add(new listItem { Text = "Log-likelihood Ratio", Value = "log_like_ratio" });
                        listMeasures.Items.Add(new listItem { Text = "Pointwise Mutual Information", Value = "point_mutual_info" });
                        listMeasures.SelectedIndex = 0;

                        metroLabel7.Visible = false;
                        listNgrams.Visible = false;
                        lbThreshold.Visible = false;
                        txtThreshold.Visible = false;
                    }
                    viewBtSemantics();

                    // The collocates button and top-n fields stay hidden until a matrix exists,
                    // because btGetCollocates_Click reads the cached matrix fields.
                    btGetCollocates.Visible = false;
                    lbTopNgrams.Visible = false;
                    txtTopNgrams.Visible = false;
                    lbTopLinks.Visible = false;
                    txtTopLinks.Visible = false;

                    panelMeasures.Visible = true;
                    break;

                case "Language-Based Filtering":
                    listOutputAction.Items.Add("Save files");
                    break;
                
                case "Lemmatization":
                    listOutputAction.Items.Add("View data");
                    listOutputAction.Items.Add("Save files");
                    break;

                case "POS Tagging":
                    listMode.Items.Add("UDPipe [UPos]");
                    listMode.Items.Add("UDPipe [XPos]");

                    listOutputAction.Items.Add("View data");
                    listOutputAction.Items.Add("Save files");

                    // The default mode is set with the handler detached, so
                    // listMode_SelectedIndexChanged does not run during setup. That is why the
                    // checkbox visibility is set by hand just after.
                    listMode.SelectedIndexChanged -= listMode_SelectedIndexChanged;    // remove event
                    listMode.SelectedIndex = 0;
                    listMode.SelectedIndexChanged += listMode_SelectedIndexChanged;    // retore event

                    chkDetailedTags.Visible = true;
                    panelMode.Visible = true;
                    break;
                
                case "Named Entity Recognition":
                    listMode.Items.Add("Transformer");
                    listMode.Items.Add("UDPipe");

                    listOutputAction.Items.Add("View data");

                    listMode.SelectedIndexChanged -= listMode_SelectedIndexChanged;    // remove event
                    // NER starts on index 1 (UDPipe), so the Transformer plugin check runs only
                    // when the user selects that mode.
                    listMode.SelectedIndex = 1;
                    listMode.SelectedIndexChanged += listMode_SelectedIndexChanged;    // retore event

                    panelMode.Visible = true;
                    break;
            }

            // Selecting the first output fires listOutputAction_SelectedIndexChanged, which sets
            // the filter and grammar-button visibility for the new task.
            listOutputAction.SelectedIndex = 0;
        }

        /// <summary>
        /// Computes the chosen lexico-grammatical features for the documents, posts progress text
        /// to the features form, and shows the merged CSV on this form. All UI changes go through
        /// BeginInvoke or Invoke, so the method can run off the UI thread. An empty result ends
        /// with a WARNING ArgumentException that the caller has to handle.
        /// </summary>
        public void getLexicoGrammarMarkers(string[] docs, string language, List<string> selectedFeatures, string resourcesPath, LexicoGrammarFeatures childForm)
        {
            // Check if POS tagging is needed
            HashSet<string> whereUPOSneeded = new HashSet<string> { "Emotion", "Evaluative lexis", "Intensifier", "Lexical repetition", "Type of process", "Modality", "Negation", "Tense", "Voice" };
            // Every task below that receives posTaggedDocs is in this set, so the tags are
            // computed only when some selected feature reads them.
            bool isTaggingNeeded = selectedFeatures.Any(whereUPOSneeded.Contains);
            
            // Check if synset tagging is needed
            HashSet<string> whereSynsetsNeeded = new HashSet<string> { "Emotion", "Evaluative lexis", "Type of process" };
            // Only Emotion, Evaluative lexis and Type of process read ngramToSynset. For other
            // selections the dictionary stays empty.
            bool isLinkingNeeded = selectedFeatures.Any(whereSynsetsNeeded.Contains);

            // POS tagging
            List<string> posTaggedDocs = null;
            if (isTaggingNeeded)
            {
                childForm.BeginInvoke(new Action(() => { childForm.UpdateProgressLabel("POS tagging..."); }));
                // Runs on all documents at once. More than 33 documents skip the remote API and
                // use the local ONNX tagger.
                _tryTagUPOSapi(docs, language, resourcesPath, out posTaggedDocs);
            }

            // Synset tagging
            Dictionary<string, string> ngramToSynset = new Dictionary<string, string>();
            if (isLinkingNeeded)
            {
                childForm.BeginInvoke(new Action(() => { childForm.UpdateProgressLabel("WordNet-based tagging..."); }));
                
                // Define the path to the feature words
                string featurePath = Path.Combine(resourcesPath, "others\\words", language + "_functional.txt");

                // Get ngrams, DataTable of 'ngram' and 'score' columns
                NLP.GetNgrams(docs, language, "unigram", featurePath, null, resourcesPath, out Dictionary<int, Dictionary<string, double>> corpusNgrams);
                // Unigram frequencies with threshold 1, after removing functional stop words, make
                // the word list whose WordNet synsets are looked up.
                NLP.GetNgramWeights(corpusNgrams, language, "unigram", "frequency", 1, resourcesPath, out Dictionary<string, double> ngrams);

                // Convert the existing Dictionary to DataTable
                DataTable ngramSource = new DataTable();
                ngramSource.Columns.Add("ngram", typeof(string));
                ngramSource.Columns.Add("score", typeof(double));
                // BeginLoadData suspends notifications and constraint checks while the rows are
                // added, and EndLoadData turns them back on.
                ngramSource.BeginLoadData();
                {
                    foreach (KeyValuePair<string, double> kvp in ngrams)
                    {
                        ngramSource.Rows.Add(kvp.Key, kvp.Value);
                    }
                }
                ngramSource.EndLoadData();

                // Get the corresponding synsets
                NLP.GetWordNetSynsets(docs, language, ngramSource, 500, resourcesPath, out DataTable ngramSynsets);

                // When an n-gram appears in more than one row, the last synset read replaces the
                // earlier ones.
                foreach (DataRow row in ngramSynsets.Rows)
                {
                    ngramToSynset[row["ngram"].ToString()] = row["synset"].ToString();
                }
            }

            // Prepare elements for concurrent tasks
            ConcurrentBag<Tuple<int, string>> concurrentResults = new ConcurrentBag<Tuple<int, string>>();
            
            // Define tasks
            Dictionary<string, Func<string>> taskMap = new Dictionary<string, Func<string>>
            {
                { "Emotion", () => { NLP.GetEmotionsContext(docs, posTaggedDocs, ngramToSynset, language, resourcesPath, out string output); return output; }},
                { "Evaluative lexis", () => { NLP.GetSentimentsContext(docs, posTaggedDocs, ngramToSynset, language, resourcesPath, out string output); return output; }},
                { "Intensifier", () => { NLP.GetIntensifiersContext(docs, posTaggedDocs, language, out string output); return output; }},
                { "Lexical repetition", () => { NLP.GetLexicalRepetitionsContext(docs, posTaggedDocs, language, out string output); return output; }},
                { "Modality", () => { NLP.GetModalityContext(docs, posTaggedDocs, language, resourcesPath, out string output); return output; }},
                { "Negation", () => { NLP.GetNegationContext(docs, posTaggedDocs, language, resourcesPath, out string output); return output; }},
                { "Nominalisation", () => { NLP.GetNominalisationsContext(docs, language, resourcesPath, out string output); return output; }},
                { "Numeral", () => { NLP.GetNumeralsContext(docs, language, out string output); return output; }},
                { "Pronoun", () => { NLP.GetPronounsContext(docs, language, out string output); return output; }},
                { "Type of process", () => { NLP.GetVerbProcessesContext(docs, posTaggedDocs, ngramToSynset, language, resourcesPath, out string output); return output; }},
                { "Tense", () => { NLP.GetTenseContext(docs, posTaggedDocs, language, out string output); return output; }},
                { "Voice", () => { NLP.GetVoiceContext(docs, posTaggedDocs, language, out string output); return output; }}
            };

            // Run the selected tasks one by one
            int total = selectedFeatures.Count;
            // Features run one after another in list order. A name missing from taskMap throws
            // KeyNotFoundException and ends the whole run.
            for (int index = 0; index < selectedFeatures.Count; index++)
            {
                string item = selectedFeatures[index];
                int position = index + 1;

                // Update UI and wait a bit
                childForm.BeginInvoke(new Action(() => { childForm.UpdateProgressLabel(string.Format("Exploring {0}... ({1}/{2})", item, position, total)); }));
                // The two-second pauses before and after each feature keep each progress message
                // on screen, adding four seconds per feature. For example, three features add
                // twelve seconds.
                Thread.Sleep(2000);

                // Detect grammar mode
                string csvBlock = taskMap[item]();
                // Each block is stored with its list index because a ConcurrentBag does not keep
                // insertion order. The sort below restores the user's feature order.
                concurrentResults.Add(Tuple.Create(index, csvBlock));

                // Update UI and stop a bit
                childForm.BeginInvoke(new Action(() => { childForm.UpdateProgressLabel(string.Format("Finished {0} ({1}/{2})", item, position, total)); }));
                Thread.Sleep(2000);
            }

            // Merge all CSVs
            List<string> orderedResults = concurrentResults.OrderBy(t => t.Item1).Select(t => t.Item2).ToList();
            string csvMerge = MergeAllCsvs(orderedResults);
            
            // Dispaly the result
            bool isEmpty = false;
            DataTable result = null;
            // The run counts as empty either when there is no merged text at all or when the CSV
            // parses to zero rows.
            if (csvMerge == "")
            {
                isEmpty = true;
            } else
            {
                DataMisc.ConvertCSVToTable(csvMerge, out result);
                if (result.Rows.Count == 0)
                {
                    isEmpty = true;
                }
            }

            if (isEmpty)
            {
                // The clearing is posted asynchronously and the exception is thrown right after,
                // so the caller handles the WARNING while the box is being emptied.
                BeginInvoke(new Action(() =>
                {
                    txtResult.Text = "";
                    lbNumItems.Text = "0 items";
                }));
                throw new ArgumentException("WARNING: No result has been generated.");
            } else
            {
                // Invoke blocks until presentResult has run on the UI thread. Any exception
                // presentResult throws there is passed back to this thread.
                Invoke(new Action(() =>
                {
                    // Datatable to string
                    Datatable.ConvertToString(result, out string results);
    
                    // Present the result
                    presentResult(results, result.Rows.Count.ToString());
                }));
            }
        }

        /// <summary>
        /// Returns true only when the python_path setting exists and names an existing file.
        /// </summary>
        private bool IsPythonInterpreter()
        {
            bool isReady = false;

            // Check whether there is a valid <python_path>
            string pythonPath = readSetting("python_path");
            if (pythonPath!=null && File.Exists(pythonPath))
            {
                isReady = true;
            }

            return isReady;
        }

        /// <summary>
        /// Joins CSV blocks and keeps only the first non-empty block's header line, assuming all
        /// blocks share the same columns. For example, "a,b\n1,2" and "a,b\n3,4" merge into
        /// "a,b\n1,2\n3,4".
        /// </summary>
        private string MergeAllCsvs(List<string> csvBlocks)
        {
            if (csvBlocks == null || csvBlocks.Count == 0)
            {
                return "";
            }

            StringBuilder merged = new StringBuilder();
            bool isHeaderWritten = false;

            foreach (string block in csvBlocks)
            {
                using (StringReader reader = new StringReader(block))
                {
                    string line;

                    // Read header of the block
                    line = reader.ReadLine();
                    // An empty block is skipped entirely, so it neither writes a header nor uses
                    // up the header slot.
                    if (line == null) continue;

                    // Write the header only once
                    if (!isHeaderWritten)
                    {
                        merged.AppendLine(line);
                        isHeaderWritten = true;
                    }

                    // Read rest of lines
                    while ((line = reader.ReadLine()) != null)
                    {
                        merged.AppendLine(line);
                    }
                }
            }

            // TrimEnd removes the final newline added by AppendLine, so a list of empty blocks
            // gives "".
            return merged.ToString().TrimEnd();
        }

        /// <summary>
        /// Turns the shown ngram/score CSV into words and integer weights for the word cloud.
        /// Frequencies stay as they are, small fractional scores are scaled up, and other scores
        /// are rescaled from the minimum–maximum range to 1–10000.
        /// </summary>
        private void prepareDataForCloud(string result, string measure, out List<string> words, out List<int> scores)
        {
            double min = 0;
            double dif = 0;

            words = new List<string>();
            scores = new List<int>();

            // Explode the result into lines
            DatasetConversion.ConvertCSVToDataTable(result, out DataTable dataset);

            // Determine what operation to do when adding to the cloud
            string operation = "";
            // Only the first row decides the fractional case: a score that starts with "0." means
            // every score is scaled by 100000.
            if (measure=="frequency")
            {
                operation = "igual";
            } else
            {
                // The scores are below one
                if (dataset.Rows[0]["score"].ToString().StartsWith("0."))     // limit case in bag of words
                {
                    operation = "aumentar";
                }
                
                // Normalization is needed
                else
                {
                    // Minimum and range come from the full score column and are used by the
                    // normalize step below.
                    Datatable.GetFieldValues(dataset, "score", out string[] measures);
                    double[] scoresArray = Array.ConvertAll(measures, double.Parse);
                    
                    // Min and differences
                    min = scoresArray.Min();
                    dif = scoresArray.Max() - min;

                    operation = "normalizar";
                }
            }

            // Read each line
            foreach (DataRow row in dataset.Rows)
            {
                int score = 0;

                // Worked values: frequency 7 stays 7. In the fractional case 0.00012 becomes 12.
                // When normalizing scores 2, 4 and 6 (min 2, range 4), they become 0, 5000 and
                // 10000, and the 0 is raised to 1 so every word still gets a weight.
                switch (operation)
                {
                    case "igual":
                        score = Convert.ToInt16(row["score"]);
                        break;

                    case "aumentar":
                        score = (int)(Convert.ToDouble(row["score"]) * 100000);
                        break;

                    case "normalizar":
                        // Normalize the variable
                        score = (int)(((Convert.ToDouble(row["score"]) - min) / dif) * 10000);

                        // at least, give a value of 1
                        if (score==0)
                        {
                            score++;
                        }

                        break;
                }
                
                // Process relevant data
                words.Add(row["ngram"].ToString());
                scores.Add(score);
            }
        }

        /// <summary>
        /// Shows a CSV result with its item count and decides which extra buttons appear. Empty
        /// text clears the display and throws, so callers do not need their own empty check.
        /// </summary>
        private void presentResult(string texto, string numItems)
        {
            // Hidde the button 'word cloud' and 'embeddings'
            btViewCloud.Visible = false;
            btGetEmbeddings.Visible = false;

            if (texto == "")
            {
                txtResult.Text = "";
                lbNumItems.Text = "0 items";
                throw new ArgumentException("No result has been generated.");
            } else
            {
                txtResult.Text = texto;
                lbNumItems.Text = numItems + " items";
                // Keyword results always offer the cloud. The embeddings button also needs the
                // semantics controls to be visible and a first line with a synset column.
                // Collocation results offer the cloud only for a single target word.
                if (listTask.Text == "Keyword Recognition")
                {
                    btViewCloud.Visible = true;
                    if (btSemantics.Visible && txtResult.Lines[0].Contains("synset"))
                    {
                        btGetEmbeddings.Visible = true;
                    }
                } else
                if (listTask.Text=="Collocation Extraction" && listNgrams.Text!="[TOP WORDS]")
                {
                    btViewCloud.Visible = true;
                }

                panelResult.Visible = true;
            }
        }

        /// <summary>
        /// Loads the texts for the chosen layout into parallel docs and fileNames arrays. When
        /// restricted is true, any document over 1,500 characters throws a WARNING
        /// ArgumentException telling the user how to split the input.
        /// </summary>
        private void readDocuments (string inputType, bool restricted, out string[] docs, out string[] fileNames)
        {
            docs = null;
            fileNames = null;

            switch (inputType)
            {
                // Single text file with a single document
                case "single-single":
                    Files.ReadText(txtOpenDialog.Text, out string text);
                    // The message is built on every read but is thrown only for restricted runs
                    // with a text longer than 1,500 characters.
                    string errorMessage = "WARNING: The text is longer than 1,500 characters." + Environment.NewLine +
                        "Therefore, split the text into several smaller files." + Environment.NewLine +
                        "Then, choose the option 'multiple files: single document'.";

                    // The length of the text is limited
                    if (restricted && text.Length > 1500)
                    {
                        throw new ArgumentException(errorMessage);
                    } else
                    {
                        docs = new string[] { text };
                        fileNames = new string[] { Path.GetFileName(txtOpenDialog.Text) };
                    }

                    break;
                
                // Single text file with multiple documents
                case "single-multiple":
                    Files.ReadText(txtOpenDialog.Text, out string text2);
                    // Each non-empty line is one document. Blank lines are dropped, and names are
                    // generated by NLP.getFileNames from the count.
                    docs = text2.Split(new string[] { Environment.NewLine }, System.StringSplitOptions.RemoveEmptyEntries);
                    fileNames = NLP.getFileNames(docs.Length);
                    break;
                
                // Multiple text files with a single document
                case "multiple-single":
                    // One document per file in the folder, with the real file names kept for
                    // saving.
                    Files.ReadTexts(txtOpenDialog.Text, out docs, out fileNames);
                    break;
                
                // Multiple text files with multiple documents
                case "multiple-multiple":
                    // Every line of every file becomes a document, in file order. Because files
                    // are split, real file names are replaced by generated ones.
                    Files.ReadTexts(txtOpenDialog.Text, out string[] subTexts);

                    // Join texts
                    docs = subTexts.SelectMany(t => t
                        .Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
                        .ToArray();
                    fileNames = NLP.getFileNames(docs.Length);
                    break;
            }
            
            // Check that splitted texts do not exceed the length
            if (inputType != "single-single")
            {
                // The length check is skipped for single-single, which has already tested its one
                // text above, and is repeated here for each split document.
                for (int i = 0; i < docs.Length; i++)
                {
                    if (restricted && docs[i].Length > 1500)
                    {
                        throw new ArgumentException("WARNING: The document " + fileNames[i] + " is longer than 1,500 characters." + Environment.NewLine +
                            "Therefore, split the document into several smaller files.");
                    }
                }
            }
        }

        /// <summary>
        /// Read the value of a setting from the settings file
        /// </summary>
        /// <param name="attribute">The attribute to seach for</param>
        /// <returns>String</returns>
        private string readSetting(string attribute)
        {
            string result = null;

            // Read the settings file
            using (var reader = new StreamReader(Program.resourcesPath.Replace(@"resources\", "") + "CSharpScripting_settings.txt"))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Parse each line for the key and value
                    if (line.StartsWith(attribute))
                    {
                        // Takes the text after the attribute and one separator character, then
                        // trims it. For example, the line "python_path=C:\py\python.exe" gives
                        // "C:\py\python.exe". The first line starting with the attribute wins, and
                        // no match returns null.
                        result = line.Substring(attribute.Length + 1).Trim();
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Throws a WARNING ArgumentException when another input layout would give the same result
        /// faster, and returns normally otherwise. single-single is never questioned.
        /// </summary>
        private void recommendOtherInputType (string inputType, bool split, string[] docs)
        {
            if (inputType != "single-single")
            {
                int len = 0;
                foreach (string text in docs)
                {
                    len += text.Length;
                }
                // Example: three lines totalling 1,200 characters give this warning. For the
                // multiple- layouts it is prefixed with advice to join the files first.
                if (len <= 1500)
                {
                    string message = "choose the option 'single file: single document'." + Environment.NewLine + 
                        "The outcome is the same, but the process is much faster.";
                    if (inputType.StartsWith("multiple-"))
                    {
                        message = "join all the documents into a single file." + Environment.NewLine + "Then, " + message;
                    }
                    
                    throw new ArgumentException("WARNING: With these settings, " + message);
                } else
                if (inputType == "single-multiple")
                {
                    if (split)
                    {
                        // With split, the warning comes when the line count exceeds the number of
                        // 1,500-character blocks: 3,000 characters in 5 lines gives ceil(2.0) = 2
                        // < 5 and warns, while the same text in 2 lines passes. Without split,
                        // every single-multiple input over 1,500 characters warns.
                        if (Math.Ceiling(len / 1500.0) < docs.Length)
                        {
                            throw new ArgumentException("WARNING: Split your file into several files of 1,500 characters." + Environment.NewLine + 
                                "Then, choose the option 'multiple files: multiple documents'." + Environment.NewLine + 
                                "The outcome is the same, but the process is much faster.");
                        }
                    } else
                    {
                        throw new ArgumentException("WARNING: Choose the option 'single file: single document'." + Environment.NewLine + 
                            "The outcome is the same, but the process is much faster.");
                    }
                }
            }
        }

        /// <summary>
        /// For single- layouts the source is a file, so the output folder goes in its directory.
        /// For multiple- layouts it goes inside the chosen folder. The folder is created when
        /// missing, and each result is written under its matching name.
        /// </summary>
        private void save(List<string> docs, string[] fileNames, string inputType)
        {
            string dir = txtOpenDialog.Text;
            if (inputType.StartsWith("single-"))
            {
                dir = Path.GetDirectoryName(dir);
            }
            string outputFolder = dir + "\\output\\";
            if (!Directory.Exists(outputFolder))
            {
                Directory.CreateDirectory(outputFolder);
            }

            for (int i = 0; i < docs.Count; i++)
            {
                Editor.Save(docs[i], outputFolder + fileNames[i]);
            }
        }

        /// <summary>
        /// Returns tagged documents as strings. With 33 or fewer documents, the remote UDPipe call
        /// is tried first and any exception falls back to the local ONNX POS model. Larger inputs
        /// go straight to the local model.
        /// </summary>
        public void _tryTagUPOSapi (string[] docs, string language, string resourcesPath, out List<string> posTaggedDocs)
        {
            bool useApi = (docs.Length > 33) ? false : true;

            if (useApi)
            {
                try { RENRENIA.api.UDPipe.TagUPOS(docs, language, true, out posTaggedDocs); }
                catch (Exception)
                {
                    LocalAI.Linguistics.LoadPosModel(language, resourcesPath, out InferenceSession session, out Tokenizer tokenizer);
                    LocalAI.Linguistics.TagPOS(docs, language, session, tokenizer, resourcesPath, out posTaggedDocs);
                }
            } else
            {
                LocalAI.Linguistics.LoadPosModel(language, resourcesPath, out InferenceSession session, out Tokenizer tokenizer);
                LocalAI.Linguistics.TagPOS(docs, language, session, tokenizer, resourcesPath, out posTaggedDocs);
            }
        }

        /// <summary>
        /// Same choice between remote and local tagging as _tryTagUPOSapi, but it returns a table
        /// and passes the stop-word flag to whichever tagger runs.
        /// </summary>
        private void tryTagUPOSapi(string[] docs, string language, bool stopwords, string resourcesPath, out DataTable result)
        {
            bool useApi = (docs.Length > 33) ? false : true;

            if (useApi)
            {
                try {  RENRENIA.api.UDPipe.TagUPOS(docs, language, stopwords, true, resourcesPath, out result); }
                catch (Exception)
                {
                    LocalAI.Linguistics.LoadPosModel(language, resourcesPath, out InferenceSession session, out Tokenizer tokenizer);
                    LocalAI.Linguistics.TagPOS(docs, language, stopwords, session, tokenizer, resourcesPath, out result);
                }
            } else
            {
                LocalAI.Linguistics.LoadPosModel(language, resourcesPath, out InferenceSession session, out Tokenizer tokenizer);
                LocalAI.Linguistics.TagPOS(docs, language, stopwords, session, tokenizer, resourcesPath, out result);
            }
        }

        /// <summary>
        /// Checks one text against the chosen language resources and throws ArgumentException when
        /// they do not match. Callers pass only the first document.
        /// </summary>
        private void verifyLanguage(string input, string language, string resourcesPath)
        {
            // Verify that the language is correct
            bool areTextsCorrect;
            NLP.CheckLanguage(input, language, resourcesPath, out areTextsCorrect);
            if (!areTextsCorrect) { throw new ArgumentException("Are you sure this is the right language?"); }
        }

        /// <summary>
        /// Rejects single-single and multiple-single, the layouts that produce one document per
        /// file, for tasks that compare several documents.
        /// </summary>
        private void verifyMultipleDocs(string inputType)
        {
            if (inputType.EndsWith("-single"))
            {
                throw new ArgumentException("This task can only be performed with multiple documents.");
            }
        }

        /// <summary>
        /// The features button needs three settings together: POS Tagging, the XPos mode and View
        /// data. Any other combination hides it.
        /// </summary>
        private void viewBtGrammar()
        {
            if (listTask.Text == "POS Tagging" && listMode.Text == "UDPipe [XPos]" && listOutputAction.Text == "View data")
            {
                btGrammar.Visible = true;
            } else
            {
                btGrammar.Visible = false;
            }
        }

        /// <summary>
        /// Semantic analysis is offered only for unigram keyword results viewed on screen. The
        /// window-size list is shown and hidden together with the button.
        /// </summary>
        private void viewBtSemantics()
        {
            if (listTask.Text == "Keyword Recognition" && listNgrams.Text == "unigram" && listOutputAction.Text == "View data")
            {
                btSemantics.Visible = true;
                listSemantics.Visible = true;
            } else
            {
                btSemantics.Visible = false;
                listSemantics.Visible = false;
            }
        }

        /// <summary>
        /// Releases the designer component container when the form is disposed, then lets the base
        /// form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control, loads images from the form resources, and connects the
        /// click and selection handlers. The result, measure and mode panels start hidden. The
        /// source box is read-only, so paths come only from the search button. The threshold, top-n
        /// and top-links boxes start at "1", "10" and "5".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NLProcess));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btReturn = new MetroFramework.Controls.MetroTile();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.listTask = new MetroFramework.Controls.MetroComboBox();
            this.btProcess = new MetroFramework.Controls.MetroButton();
            this.txtOpenDialog = new MetroFramework.Controls.MetroTextBox();
            this.btSearch = new MetroFramework.Controls.MetroButton();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.listLanguage = new MetroFramework.Controls.MetroComboBox();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.listOutputAction = new MetroFramework.Controls.MetroComboBox();
            this.panelResult = new MetroFramework.Controls.MetroPanel();
            this.btGetEmbeddings = new MetroFramework.Controls.MetroButton();
            this.btUnwrap = new MetroFramework.Controls.MetroButton();
            this.btViewCloud = new MetroFramework.Controls.MetroButton();
            this.lbNumItems = new MetroFramework.Controls.MetroLabel();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.btSave = new MetroFramework.Controls.MetroButton();
            this.panelMeasures = new MetroFramework.Controls.MetroPanel();
            this.txtTopLinks = new MetroFramework.Controls.MetroTextBox();
            this.lbTopLinks = new MetroFramework.Controls.MetroLabel();
            this.txtTopNgrams = new MetroFramework.Controls.MetroTextBox();
            this.lbTopNgrams = new MetroFramework.Controls.MetroLabel();
            this.listSemantics = new MetroFramework.Controls.MetroComboBox();
            this.btSemantics = new MetroFramework.Controls.MetroButton();
            this.btGetCollocates = new MetroFramework.Controls.MetroButton();
            this.txtThreshold = new MetroFramework.Controls.MetroTextBox();
            this.lbThreshold = new MetroFramework.Controls.MetroLabel();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.listNgrams = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.listMeasures = new MetroFramework.Controls.MetroComboBox();
            this.listInput = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.listFilter = new MetroFramework.Controls.MetroComboBox();
            this.panelMode = new MetroFramework.Controls.MetroPanel();
            this.btGrammar = new MetroFramework.Controls.MetroButton();
            this.chkDetailedTags = new MetroFramework.Controls.MetroCheckBox();
            this.metroLabel12 = new MetroFramework.Controls.MetroLabel();
            this.listMode = new MetroFramework.Controls.MetroComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelResult.SuspendLayout();
            this.panelMeasures.SuspendLayout();
            this.panelMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(23, 83);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 86;
            this.pictureBox1.TabStop = false;
            // 
            // btReturn
            // 
            this.btReturn.ActiveControl = null;
            this.btReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReturn.Location = new System.Drawing.Point(1053, 6);
            this.btReturn.Name = "btReturn";
            this.btReturn.Size = new System.Drawing.Size(82, 70);
            this.btReturn.Style = MetroFramework.MetroColorStyle.White;
            this.btReturn.TabIndex = 85;
            this.btReturn.TabStop = false;
            this.btReturn.Theme = MetroFramework.MetroThemeStyle.Light;
            this.btReturn.TileImage = ((System.Drawing.Image)(resources.GetObject("btReturn.TileImage")));
            this.btReturn.TileImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btReturn.UseSelectable = true;
            this.btReturn.UseTileImage = true;
            this.btReturn.Click += new System.EventHandler(this.btReturn_Click);
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel3.Location = new System.Drawing.Point(208, 303);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(46, 25);
            this.metroLabel3.TabIndex = 112;
            this.metroLabel3.Text = "Task:";
            // 
            // listTask
            // 
            this.listTask.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.listTask.FormattingEnabled = true;
            this.listTask.ItemHeight = 29;
            this.listTask.Location = new System.Drawing.Point(265, 303);
            this.listTask.Name = "listTask";
            this.listTask.Size = new System.Drawing.Size(291, 35);
            this.listTask.TabIndex = 111;
            this.listTask.UseSelectable = true;
            this.listTask.SelectedIndexChanged += new System.EventHandler(this.listTask_SelectedIndexChanged);
            // 
            // btProcess
            // 
            this.btProcess.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btProcess.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btProcess.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btProcess.Location = new System.Drawing.Point(945, 239);
            this.btProcess.Name = "btProcess";
            this.btProcess.Size = new System.Drawing.Size(75, 30);
            this.btProcess.TabIndex = 110;
            this.btProcess.Text = "run";
            this.btProcess.UseSelectable = true;
            this.btProcess.Click += new System.EventHandler(this.btProcess_Click);
            // 
            // txtOpenDialog
            // 
            this.txtOpenDialog.CustomButton.Image = null;
            this.txtOpenDialog.CustomButton.Location = new System.Drawing.Point(774, 2);
            this.txtOpenDialog.CustomButton.Name = "";
            this.txtOpenDialog.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtOpenDialog.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtOpenDialog.CustomButton.TabIndex = 1;
            this.txtOpenDialog.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtOpenDialog.CustomButton.UseSelectable = true;
            this.txtOpenDialog.CustomButton.Visible = false;
            this.txtOpenDialog.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtOpenDialog.Lines = new string[0];
            this.txtOpenDialog.Location = new System.Drawing.Point(137, 175);
            this.txtOpenDialog.MaxLength = 32767;
            this.txtOpenDialog.Name = "txtOpenDialog";
            this.txtOpenDialog.PasswordChar = '\0';
            this.txtOpenDialog.ReadOnly = true;
            this.txtOpenDialog.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOpenDialog.SelectedText = "";
            this.txtOpenDialog.SelectionLength = 0;
            this.txtOpenDialog.SelectionStart = 0;
            this.txtOpenDialog.ShortcutsEnabled = true;
            this.txtOpenDialog.Size = new System.Drawing.Size(802, 30);
            this.txtOpenDialog.TabIndex = 109;
            this.txtOpenDialog.UseSelectable = true;
            this.txtOpenDialog.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtOpenDialog.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // btSearch
            // 
            this.btSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSearch.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btSearch.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btSearch.Location = new System.Drawing.Point(945, 177);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(75, 30);
            this.btSearch.TabIndex = 108;
            this.btSearch.Text = "search";
            this.btSearch.UseSelectable = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel1.Location = new System.Drawing.Point(54, 175);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(68, 25);
            this.metroLabel1.TabIndex = 107;
            this.metroLabel1.Text = "Source:";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel2.Location = new System.Drawing.Point(163, 239);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(91, 25);
            this.metroLabel2.TabIndex = 114;
            this.metroLabel2.Text = "Language:";
            // 
            // listLanguage
            // 
            this.listLanguage.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.listLanguage.FormattingEnabled = true;
            this.listLanguage.ItemHeight = 29;
            this.listLanguage.Location = new System.Drawing.Point(265, 239);
            this.listLanguage.Name = "listLanguage";
            this.listLanguage.Size = new System.Drawing.Size(291, 35);
            this.listLanguage.TabIndex = 113;
            this.listLanguage.UseSelectable = true;
            // 
            // openFile
            // 
            this.openFile.Title = "Open Dataset";
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel5.Location = new System.Drawing.Point(572, 303);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(70, 25);
            this.metroLabel5.TabIndex = 118;
            this.metroLabel5.Text = "Output:";
            // 
            // listOutputAction
            // 
            this.listOutputAction.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.listOutputAction.FormattingEnabled = true;
            this.listOutputAction.ItemHeight = 29;
            this.listOutputAction.Location = new System.Drawing.Point(648, 303);
            this.listOutputAction.Name = "listOutputAction";
            this.listOutputAction.Size = new System.Drawing.Size(291, 35);
            this.listOutputAction.TabIndex = 119;
            this.listOutputAction.UseSelectable = true;
            this.listOutputAction.SelectedIndexChanged += new System.EventHandler(this.listOutputAction_SelectedIndexChanged);
            // 
            // panelResult
            // 
            this.panelResult.Controls.Add(this.btGetEmbeddings);
            this.panelResult.Controls.Add(this.btUnwrap);
            this.panelResult.Controls.Add(this.btViewCloud);
            this.panelResult.Controls.Add(this.lbNumItems);
            this.panelResult.Controls.Add(this.txtResult);
            this.panelResult.Controls.Add(this.btSave);
            this.panelResult.HorizontalScrollbarBarColor = true;
            this.panelResult.HorizontalScrollbarHighlightOnWheel = false;
            this.panelResult.HorizontalScrollbarSize = 10;
            this.panelResult.Location = new System.Drawing.Point(137, 547);
            this.panelResult.Name = "panelResult";
            this.panelResult.Size = new System.Drawing.Size(902, 184);
            this.panelResult.TabIndex = 120;
            this.panelResult.VerticalScrollbarBarColor = true;
            this.panelResult.VerticalScrollbarHighlightOnWheel = false;
            this.panelResult.VerticalScrollbarSize = 10;
            this.panelResult.Visible = false;
            // 
            // btGetEmbeddings
            // 
            this.btGetEmbeddings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btGetEmbeddings.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btGetEmbeddings.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btGetEmbeddings.Location = new System.Drawing.Point(503, 151);
            this.btGetEmbeddings.Name = "btGetEmbeddings";
            this.btGetEmbeddings.Size = new System.Drawing.Size(100, 30);
            this.btGetEmbeddings.TabIndex = 41;
            this.btGetEmbeddings.Text = "embeddings";
            this.btGetEmbeddings.UseSelectable = true;
            this.btGetEmbeddings.Visible = false;
            this.btGetEmbeddings.Click += new System.EventHandler(this.btGetEmbeddings_Click);
            // 
            // btUnwrap
            // 
            this.btUnwrap.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btUnwrap.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btUnwrap.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btUnwrap.Location = new System.Drawing.Point(714, 151);
            this.btUnwrap.Name = "btUnwrap";
            this.btUnwrap.Size = new System.Drawing.Size(75, 30);
            this.btUnwrap.TabIndex = 40;
            this.btUnwrap.Text = "unwrap";
            this.btUnwrap.UseSelectable = true;
            this.btUnwrap.Click += new System.EventHandler(this.btUnwrap_Click);
            // 
            // btViewCloud
            // 
            this.btViewCloud.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btViewCloud.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btViewCloud.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btViewCloud.Location = new System.Drawing.Point(620, 151);
            this.btViewCloud.Name = "btViewCloud";
            this.btViewCloud.Size = new System.Drawing.Size(75, 30);
            this.btViewCloud.TabIndex = 39;
            this.btViewCloud.Text = "cloud";
            this.btViewCloud.UseSelectable = true;
            this.btViewCloud.Visible = false;
            this.btViewCloud.Click += new System.EventHandler(this.btViewCloud_Click);
            // 
            // lbNumItems
            // 
            this.lbNumItems.AutoSize = true;
            this.lbNumItems.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lbNumItems.Location = new System.Drawing.Point(17, 162);
            this.lbNumItems.Name = "lbNumItems";
            this.lbNumItems.Size = new System.Drawing.Size(45, 19);
            this.lbNumItems.TabIndex = 38;
            this.lbNumItems.Text = "items";
            // 
            // txtResult
            // 
            this.txtResult.BackColor = System.Drawing.Color.White;
            this.txtResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtResult.Location = new System.Drawing.Point(17, 10);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ReadOnly = true;
            this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtResult.Size = new System.Drawing.Size(866, 132);
            this.txtResult.TabIndex = 37;
            // 
            // btSave
            // 
            this.btSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSave.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btSave.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btSave.Location = new System.Drawing.Point(808, 151);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 30);
            this.btSave.TabIndex = 35;
            this.btSave.Text = "save";
            this.btSave.UseSelectable = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // panelMeasures
            // 
            this.panelMeasures.Controls.Add(this.txtTopLinks);
            this.panelMeasures.Controls.Add(this.lbTopLinks);
            this.panelMeasures.Controls.Add(this.txtTopNgrams);
            this.panelMeasures.Controls.Add(this.lbTopNgrams);
            this.panelMeasures.Controls.Add(this.listSemantics);
            this.panelMeasures.Controls.Add(this.btSemantics);
            this.panelMeasures.Controls.Add(this.btGetCollocates);
            this.panelMeasures.Controls.Add(this.txtThreshold);
            this.panelMeasures.Controls.Add(this.lbThreshold);
            this.panelMeasures.Controls.Add(this.metroLabel7);
            this.panelMeasures.Controls.Add(this.listNgrams);
            this.panelMeasures.Controls.Add(this.metroLabel6);
            this.panelMeasures.Controls.Add(this.listMeasures);
            this.panelMeasures.HorizontalScrollbarBarColor = true;
            this.panelMeasures.HorizontalScrollbarHighlightOnWheel = false;
            this.panelMeasures.HorizontalScrollbarSize = 10;
            this.panelMeasures.Location = new System.Drawing.Point(154, 383);
            this.panelMeasures.Name = "panelMeasures";
            this.panelMeasures.Size = new System.Drawing.Size(592, 161);
            this.panelMeasures.TabIndex = 123;
            this.panelMeasures.VerticalScrollbarBarColor = true;
            this.panelMeasures.VerticalScrollbarHighlightOnWheel = false;
            this.panelMeasures.VerticalScrollbarSize = 10;
            this.panelMeasures.Visible = false;
            // 
            // txtTopLinks
            // 
            this.txtTopLinks.CustomButton.Image = null;
            this.txtTopLinks.CustomButton.Location = new System.Drawing.Point(32, 2);
            this.txtTopLinks.CustomButton.Name = "";
            this.txtTopLinks.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtTopLinks.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTopLinks.CustomButton.TabIndex = 1;
            this.txtTopLinks.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTopLinks.CustomButton.UseSelectable = true;
            this.txtTopLinks.CustomButton.Visible = false;
            this.txtTopLinks.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.txtTopLinks.Lines = new string[] { "5" };
            this.txtTopLinks.Location = new System.Drawing.Point(343, 123);
            this.txtTopLinks.MaxLength = 32767;
            this.txtTopLinks.Name = "txtTopLinks";
            this.txtTopLinks.PasswordChar = '\0';
            this.txtTopLinks.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTopLinks.SelectedText = "";
            this.txtTopLinks.SelectionLength = 0;
            this.txtTopLinks.SelectionStart = 0;
            this.txtTopLinks.ShortcutsEnabled = true;
            this.txtTopLinks.Size = new System.Drawing.Size(60, 30);
            this.txtTopLinks.TabIndex = 141;
            this.txtTopLinks.Text = "5";
            this.txtTopLinks.UseSelectable = true;
            this.txtTopLinks.Visible = false;
            this.txtTopLinks.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTopLinks.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbTopLinks
            // 
            this.lbTopLinks.AutoSize = true;
            this.lbTopLinks.Location = new System.Drawing.Point(277, 123);
            this.lbTopLinks.Name = "lbTopLinks";
            this.lbTopLinks.Size = new System.Drawing.Size(61, 19);
            this.lbTopLinks.TabIndex = 140;
            this.lbTopLinks.Text = "Top links:";
            this.lbTopLinks.Visible = false;
            // 
            // txtTopNgrams
            // 
            this.txtTopNgrams.CustomButton.Image = null;
            this.txtTopNgrams.CustomButton.Location = new System.Drawing.Point(32, 2);
            this.txtTopNgrams.CustomButton.Name = "";
            this.txtTopNgrams.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtTopNgrams.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTopNgrams.CustomButton.TabIndex = 1;
            this.txtTopNgrams.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTopNgrams.CustomButton.UseSelectable = true;
            this.txtTopNgrams.CustomButton.Visible = false;
            this.txtTopNgrams.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.txtTopNgrams.Lines = new string[] { "10" };
            this.txtTopNgrams.Location = new System.Drawing.Point(195, 123);
            this.txtTopNgrams.MaxLength = 32767;
            this.txtTopNgrams.Name = "txtTopNgrams";
            this.txtTopNgrams.PasswordChar = '\0';
            this.txtTopNgrams.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTopNgrams.SelectedText = "";
            this.txtTopNgrams.SelectionLength = 0;
            this.txtTopNgrams.SelectionStart = 0;
            this.txtTopNgrams.ShortcutsEnabled = true;
            this.txtTopNgrams.Size = new System.Drawing.Size(60, 30);
            this.txtTopNgrams.TabIndex = 139;
            this.txtTopNgrams.Text = "10";
            this.txtTopNgrams.UseSelectable = true;
            this.txtTopNgrams.Visible = false;
            this.txtTopNgrams.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTopNgrams.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbTopNgrams
            // 
            this.lbTopNgrams.AutoSize = true;
            this.lbTopNgrams.Location = new System.Drawing.Point(111, 123);
            this.lbTopNgrams.Name = "lbTopNgrams";
            this.lbTopNgrams.Size = new System.Drawing.Size(81, 19);
            this.lbTopNgrams.TabIndex = 138;
            this.lbTopNgrams.Text = "Top ngrams:";
            this.lbTopNgrams.Visible = false;
            // 
            // listSemantics
            // 
            this.listSemantics.FormattingEnabled = true;
            this.listSemantics.ItemHeight = 23;
            this.listSemantics.Location = new System.Drawing.Point(535, 74);
            this.listSemantics.Name = "listSemantics";
            this.listSemantics.Size = new System.Drawing.Size(51, 29);
            this.listSemantics.TabIndex = 137;
            this.listSemantics.UseSelectable = true;
            this.listSemantics.Visible = false;
            this.listSemantics.SelectedIndexChanged += new System.EventHandler(this.listSemantics_SelectedIndexChanged);
            // 
            // btSemantics
            // 
            this.btSemantics.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSemantics.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btSemantics.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btSemantics.Location = new System.Drawing.Point(438, 73);
            this.btSemantics.Name = "btSemantics";
            this.btSemantics.Size = new System.Drawing.Size(91, 30);
            this.btSemantics.TabIndex = 133;
            this.btSemantics.Text = "semantics";
            this.btSemantics.UseSelectable = true;
            this.btSemantics.Visible = false;
            this.btSemantics.Click += new System.EventHandler(this.btSemantics_Click);
            // 
            // btGetCollocates
            // 
            this.btGetCollocates.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btGetCollocates.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btGetCollocates.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btGetCollocates.Location = new System.Drawing.Point(429, 73);
            this.btGetCollocates.Name = "btGetCollocates";
            this.btGetCollocates.Size = new System.Drawing.Size(91, 30);
            this.btGetCollocates.TabIndex = 132;
            this.btGetCollocates.Text = "collocates";
            this.btGetCollocates.UseSelectable = true;
            this.btGetCollocates.Visible = false;
            this.btGetCollocates.Click += new System.EventHandler(this.btGetCollocates_Click);
            // 
            // txtThreshold
            // 
            this.txtThreshold.CustomButton.Image = null;
            this.txtThreshold.CustomButton.Location = new System.Drawing.Point(32, 2);
            this.txtThreshold.CustomButton.Name = "";
            this.txtThreshold.CustomButton.Size = new System.Drawing.Size(25, 25);
            this.txtThreshold.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtThreshold.CustomButton.TabIndex = 1;
            this.txtThreshold.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtThreshold.CustomButton.UseSelectable = true;
            this.txtThreshold.CustomButton.Visible = false;
            this.txtThreshold.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.txtThreshold.Lines = new string[] { "1" };
            this.txtThreshold.Location = new System.Drawing.Point(526, 12);
            this.txtThreshold.MaxLength = 32767;
            this.txtThreshold.Name = "txtThreshold";
            this.txtThreshold.PasswordChar = '\0';
            this.txtThreshold.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtThreshold.SelectedText = "";
            this.txtThreshold.SelectionLength = 0;
            this.txtThreshold.SelectionStart = 0;
            this.txtThreshold.ShortcutsEnabled = true;
            this.txtThreshold.Size = new System.Drawing.Size(60, 30);
            this.txtThreshold.TabIndex = 131;
            this.txtThreshold.Text = "1";
            this.txtThreshold.UseSelectable = true;
            this.txtThreshold.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtThreshold.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbThreshold
            // 
            this.lbThreshold.AutoSize = true;
            this.lbThreshold.Location = new System.Drawing.Point(451, 12);
            this.lbThreshold.Name = "lbThreshold";
            this.lbThreshold.Size = new System.Drawing.Size(69, 19);
            this.lbThreshold.TabIndex = 130;
            this.lbThreshold.Text = "Threshold:";
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel7.Location = new System.Drawing.Point(34, 73);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(69, 25);
            this.metroLabel7.TabIndex = 129;
            this.metroLabel7.Text = "Ngram:";
            // 
            // listNgrams
            // 
            this.listNgrams.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.listNgrams.FormattingEnabled = true;
            this.listNgrams.ItemHeight = 29;
            this.listNgrams.Location = new System.Drawing.Point(109, 73);
            this.listNgrams.Name = "listNgrams";
            this.listNgrams.Size = new System.Drawing.Size(293, 35);
            this.listNgrams.TabIndex = 128;
            this.listNgrams.UseSelectable = true;
            this.listNgrams.SelectedIndexChanged += new System.EventHandler(this.listNgrams_SelectedIndexChanged);
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel6.Location = new System.Drawing.Point(15, 12);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(81, 25);
            this.metroLabel6.TabIndex = 124;
            this.metroLabel6.Text = "Measure:";
            // 
            // listMeasures
            // 
            this.listMeasures.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.listMeasures.FormattingEnabled = true;
            this.listMeasures.ItemHeight = 29;
            this.listMeasures.Location = new System.Drawing.Point(108, 12);
            this.listMeasures.Name = "listMeasures";
            this.listMeasures.Size = new System.Drawing.Size(294, 35);
            this.listMeasures.TabIndex = 123;
            this.listMeasures.UseSelectable = true;
            this.listMeasures.SelectedIndexChanged += new System.EventHandler(this.listMeasures_SelectedIndexChanged);
            // 
            // listInput
            // 
            this.listInput.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.listInput.FormattingEnabled = true;
            this.listInput.ItemHeight = 29;
            this.listInput.Location = new System.Drawing.Point(648, 239);
            this.listInput.Name = "listInput";
            this.listInput.Size = new System.Drawing.Size(291, 35);
            this.listInput.TabIndex = 125;
            this.listInput.UseSelectable = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel4.Location = new System.Drawing.Point(572, 239);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(55, 25);
            this.metroLabel4.TabIndex = 124;
            this.metroLabel4.Text = "Input:";
            // 
            // listFilter
            // 
            this.listFilter.FormattingEnabled = true;
            this.listFilter.ItemHeight = 23;
            this.listFilter.Location = new System.Drawing.Point(757, 395);
            this.listFilter.Name = "listFilter";
            this.listFilter.Size = new System.Drawing.Size(182, 29);
            this.listFilter.TabIndex = 135;
            this.listFilter.UseSelectable = true;
            // 
            // panelMode
            // 
            this.panelMode.Controls.Add(this.btGrammar);
            this.panelMode.Controls.Add(this.chkDetailedTags);
            this.panelMode.Controls.Add(this.metroLabel12);
            this.panelMode.Controls.Add(this.listMode);
            this.panelMode.HorizontalScrollbarBarColor = true;
            this.panelMode.HorizontalScrollbarHighlightOnWheel = false;
            this.panelMode.HorizontalScrollbarSize = 10;
            this.panelMode.Location = new System.Drawing.Point(179, 373);
            this.panelMode.Name = "panelMode";
            this.panelMode.Size = new System.Drawing.Size(407, 118);
            this.panelMode.TabIndex = 137;
            this.panelMode.VerticalScrollbarBarColor = true;
            this.panelMode.VerticalScrollbarHighlightOnWheel = false;
            this.panelMode.VerticalScrollbarSize = 10;
            this.panelMode.Visible = false;
            // 
            // btGrammar
            // 
            this.btGrammar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btGrammar.FontSize = MetroFramework.MetroButtonSize.Medium;
            this.btGrammar.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btGrammar.Location = new System.Drawing.Point(286, 63);
            this.btGrammar.Name = "btGrammar";
            this.btGrammar.Size = new System.Drawing.Size(91, 30);
            this.btGrammar.TabIndex = 134;
            this.btGrammar.Text = "features";
            this.btGrammar.UseSelectable = true;
            this.btGrammar.Visible = false;
            this.btGrammar.Click += new System.EventHandler(this.btGrammar_Click);
            // 
            // chkDetailedTags
            // 
            this.chkDetailedTags.AutoSize = true;
            this.chkDetailedTags.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.chkDetailedTags.Location = new System.Drawing.Point(86, 62);
            this.chkDetailedTags.Name = "chkDetailedTags";
            this.chkDetailedTags.Size = new System.Drawing.Size(132, 25);
            this.chkDetailedTags.TabIndex = 125;
            this.chkDetailedTags.Text = "Detailed tags";
            this.chkDetailedTags.UseSelectable = true;
            this.chkDetailedTags.Visible = false;
            // 
            // metroLabel12
            // 
            this.metroLabel12.AutoSize = true;
            this.metroLabel12.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel12.Location = new System.Drawing.Point(15, 12);
            this.metroLabel12.Name = "metroLabel12";
            this.metroLabel12.Size = new System.Drawing.Size(60, 25);
            this.metroLabel12.TabIndex = 124;
            this.metroLabel12.Text = "Mode:";
            // 
            // listMode
            // 
            this.listMode.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.listMode.FormattingEnabled = true;
            this.listMode.ItemHeight = 29;
            this.listMode.Location = new System.Drawing.Point(85, 11);
            this.listMode.Name = "listMode";
            this.listMode.Size = new System.Drawing.Size(294, 35);
            this.listMode.TabIndex = 123;
            this.listMode.UseSelectable = true;
            this.listMode.SelectedIndexChanged += new System.EventHandler(this.listMode_SelectedIndexChanged);
            // 
            // NLProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(1135, 740);
            this.Controls.Add(this.panelMode);
            this.Controls.Add(this.listFilter);
            this.Controls.Add(this.listInput);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.panelMeasures);
            this.Controls.Add(this.panelResult);
            this.Controls.Add(this.listOutputAction);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.listLanguage);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.listTask);
            this.Controls.Add(this.btProcess);
            this.Controls.Add(this.txtOpenDialog);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btReturn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NLProcess";
            this.Resizable = false;
            this.Text = "Text Analytics and NLP";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelResult.ResumeLayout(false);
            this.panelResult.PerformLayout();
            this.panelMeasures.ResumeLayout(false);
            this.panelMeasures.PerformLayout();
            this.panelMode.ResumeLayout(false);
            this.panelMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
