/*
 * A tabbed dialog for working with an embedding matrix, which is a vocabulary array paired with
 * one numeric vector per word. The Explore and Transform tabs load a matrix file into the shared
 * words and data fields through the single OpenFileDialog, and loading in one tab clears the other
 * tab's path box. The Explore action either lists the loaded vocabulary or builds source and
 * target word lists (all words, typed words, or words read from a file) and looks up their
 * vectors. It then scores word pairs with an orthographic score on the strings or a cosine score
 * on the vectors, keeps pairs at or above a threshold in [0,1], and can save the shown text as a
 * CSV in the project folder. Toggle and radio handlers keep the visible panels and inputs matched
 * to the chosen mode.
 */
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace TexMiLAB
{
    /// <summary>
    /// SCRIPT TO PERFORM MULTIPLE FUNCTIONS ABOUT MATRICES
    /// </summary>
    public partial class NetworkMatrixUtilities : MetroForm
    {
        /// <summary>
        /// Vocabulary of the matrix to be processed.
        /// </summary>
        string[] words;
        /// <summary>
        /// Data of the matrix to be processed.
        /// </summary>
        double[][] data;

        /// <summary>
        /// Form controls, named by the tab they sit on (Explore_, Transform_, Visualize_, Combine_,
        /// Cluster_). The handlers below read their Checked and Text values as the only record of
        /// what the user chose, so renaming a control or changing a radio button's Text breaks
        /// those handlers.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MetroTabControl tabPanel;
        private MetroTabPage panelTransform;
        private MetroTabPage panelVisualize;
        private MetroButton btTransform;
        private MetroButton btVisualize;
        private MetroPanel Transform_panelItems;
        private MetroLabel Transform_lbTask;
        private MetroComboBox Transform_listTask;
        private MetroRadioButton Transform_rbDataset;
        private MetroRadioButton Transform_rbRegex;
        private MetroTextBox Transform_TxtFile1;
        private MetroButton Transform_btSearch1;
        private MetroLabel Transform_lbMatrix;
        private MetroTextBox Transform_TxtFile2;
        private MetroTextBox Transform_txtRegex;
        private MetroButton Transform_btSearch2;
        private MetroPanel Transform_panelDimensions;
        private MetroTextBox Transform_txtDimensions;
        private MetroLabel Transform_lbDimensions;
        private MetroLabel Transform_lbDims;
        private MetroLabel Transform_lbItems;
        private MetroToggle Transform_toggleDimensions;
        private MetroToggle Transform_toggleItems;
        private MetroTile btReturn;
        private MetroTextBox Visualize_TxtFile;
        private MetroButton Visualize_btSearch;
        private MetroLabel Visualize_lbMatrix;
        /// <summary>
        /// One dialog is shared by every browse and example button. Each handler resets
        /// InitialDirectory and clears FileName before ShowDialog, so the last folder or file
        /// picked elsewhere does not carry over.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFile;
        private MetroTabPage panelExplore;
        private MetroButton btExplore;
        private MetroTextBox Explore_txtFile;
        private MetroButton Explore_btSearch;
        private MetroLabel Explore_lbMatrix;
        private System.Windows.Forms.PictureBox Explore_image;
        private System.Windows.Forms.PictureBox Transform_image;
        private System.Windows.Forms.PictureBox Visualize_image;
        private MetroPanel Explore_panelEmbeddings;
        private MetroButton Visualize_btSave;
        private MetroPanel Visualize_panelSettings;
        private MetroRadioButton Visualize_rbStatic;
        private MetroRadioButton Visualize_rbDynamic;
        private MetroLabel Visualize_lbLabels;
        private MetroLabel metroLabel2;
        private MetroComboBox Visualize_listSeries;
        private MetroPanel Visualize_panelSettings3;
        private MetroTextBox Visualize_txtSetting3;
        private MetroPanel Visualize_panelSettings2;
        private MetroTextBox Visualize_txtSetting2;
        private MetroPanel Visualize_panelSettings1;
        private MetroTextBox Visualize_txtSetting1;
        private MetroTabPage panelCombine;
        private MetroButton btCombine;
        private System.Windows.Forms.PictureBox Combine_image;
        private MetroTextBox Combine_txtFile1;
        private MetroButton Combine_btSearch1;
        private MetroLabel Combine_lbMatrix1;
        private MetroTextBox Combine_txtFile2;
        private MetroButton Combine_btSearch2;
        private MetroLabel Combine_lbMatrix2;
        private MetroLabel Combine_lbAverage;
        private MetroTabPage panelCluster;
        private System.Windows.Forms.PictureBox Cluster_image;
        private MetroButton btCluster;
        private MetroTextBox Cluster_txtFile;
        private MetroButton Cluster_btSearch;
        private MetroLabel Cluster_lbMatrix;
        private MetroLabel metroLabel1;
        private MetroRadioButton Cluster_rbHAC;
        private MetroRadioButton Cluster_rbKMeans;
        private System.Windows.Forms.RichTextBox Explore_txtResult;
        private MetroPanel metroPanel2;
        private MetroTextBox Explore_txtThreshold;
        private MetroLabel Explore_lbThreshold;
        private MetroLabel Explore_lbTargetWords;
        private MetroRadioButton Explore_rbTargetList;
        private MetroTextBox Explore_txtTargetFile;
        private MetroButton Explore_btTargetSearch;
        private MetroRadioButton Explore_rbTargetFew;
        private MetroRadioButton Explore_rbTargetAll;
        private MetroPanel metroPanel1;
        private MetroTextBox Explore_txtSourceFile;
        private MetroButton Explore_btSourceSearch;
        private MetroRadioButton Explore_rbSourceList;
        private MetroRadioButton Explore_rbSourceFew;
        private MetroRadioButton Explore_rbSourceAll;
        private MetroLabel Explore_lbSourceWords;
        private MetroButton Explore_btSave;
        private MetroLabel Explore_lbDimensions;
        private MetroLabel Explore_lbItems;
        private MetroToggle Explore_toggleEmbeddings;
        private MetroToggle Explore_toggleItems;
        private System.Windows.Forms.Button Visualize_btSetting3;
        private System.Windows.Forms.Button Visualize_btSetting2;
        private System.Windows.Forms.Button Visualize_btSetting1;
        private MetroPanel metroPanel4;
        private MetroRadioButton Explore_rbOne2Many;
        private MetroRadioButton Explore_rbOne2One;
        private MetroLabel metroLabel3;
        private MetroPanel metroPanel3;
        private MetroLabel Explore_lbSimilarity;
        private MetroRadioButton Explore_rbSemanticSim;
        private MetroRadioButton Explore_rbOrthographicSim;
        /// <summary>
        /// ScottPlot chart control; the shape and colour dictionaries below are keyed by series
        /// number for points drawn on it.
        /// </summary>
        private ScottPlot.FormsPlot scatterPlotChart;
        private MetroPanel Combine_panelComposition;
        private MetroRadioButton Combine_rbAveraged;
        private MetroRadioButton Combine_rbAdditive;
        private MetroRadioButton Combine_rbWeighted;
        private MetroRadioButton Combine_rbMultiplicative;
        private MetroLabel Explore_lbRecords;
        private MetroButton Explore_btExample;
        private MetroButton Transform_btExample1;
        private MetroButton Combine_btExample1;
        private MetroButton Combine_btExample2;
        private MetroButton Cluster_btExample;
        private MetroButton Visualize_btExample;
        private MetroButton Explore_btTargetExample;
        private MetroButton Explore_btSourceExample;
        private MetroButton Transform_btExample2;
        private MetroRadioButton Transform_ReductionPCA;
        private MetroRadioButton Transform_ReductionTSNE;
        private MetroButton Visualize_btExample3;
        private MetroButton Visualize_btExample2;
        private System.Windows.Forms.GroupBox Combine_WeightedParams;
        private MetroLabel metroLabel5;
        private MetroTextBox Combine_txtParam2;
        private MetroTextBox Combine_txtParam1;
        private MetroLabel metroLabel4;
        private System.Windows.Forms.GroupBox Transform_groupPerplexity;
        private MetroTextBox Transform_txtPerplexity;
        private MetroLabel metroLabel6;
        private MetroButton Visualize_btExample1;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Dictionary of the SCATTERPLOT point shapes for each point series.
        /// </summary>
        private Dictionary<int, ScottPlot.MarkerShape> pointShapes = new Dictionary<int, ScottPlot.MarkerShape>();
        /// <summary>
        /// Dictionary of the SCATTERPLOT point colors for each point series.
        /// </summary>
        private Dictionary<int, System.Drawing.Color> pointColors = new Dictionary<int, System.Drawing.Color>();

        /// <summary>
        /// MAIN CODE INITIALIZATION
        /// 
        /// Initialization function for the class. 
        /// </summary>
        public NetworkMatrixUtilities()
        {
            // InitializeComponent builds every control used below, so it must run before any
            // property is set.
            InitializeComponent();
            // The tab is looked up by its key, so the string has to match the Name of the Explore
            // tab page; the form therefore opens on Explore.
            tabPanel.SelectedTab = tabPanel.TabPages["panelExplore"];
            // Selecting index 0 makes the first option of each combo box the default instead of
            // leaving no selection.
            Transform_listTask.SelectedIndex = 0;
            Visualize_listSeries.SelectedIndex = 0;

            // SCATTERPLOT: each value has an associated shape and color
            pointShapes.Add(1, ScottPlot.MarkerShape.filledCircle);
            // Series numbers start at 1, so keys 1 to 3 each map to one shape here and one colour
            // below; a series numbered 0 or above 3 has no entry in either dictionary.
            pointShapes.Add(2, ScottPlot.MarkerShape.filledSquare);
            pointShapes.Add(3, ScottPlot.MarkerShape.filledDiamond);
            pointColors.Add(1, System.Drawing.Color.Red);
            pointColors.Add(2, System.Drawing.Color.Green);
            pointColors.Add(3, System.Drawing.Color.Blue);
        }

        /// <summary>
        /// MAIN TABPAGE - RETURN
        /// 
        /// Return to the main menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btReturn_Click(object sender, EventArgs e)
        {
            // Closing this form is the whole return step; the form does nothing else before
            // closing.
            this.Close();
        }

        /// <summary>
        /// EXPLORE TABPAGE - BUTTON TO EXPLORE MATRIX
        /// 
        /// Load a matrix.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Explore_btSearch_Click(object sender, EventArgs e)
        {
            // Any failure while reading the file ends in the generic error message, and the cursor
            // is restored in both paths.
            try
            {
                // Real matrices are browsed from the project folder; the example button below uses
                // the bundled examples folder instead.
                openFile.InitialDirectory = Program.projectFolder;
                openFile.FileName = "";
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // words and data are filled together as out parameters of the reader and are
                    // shared with the Transform tab, so a later load from either tab replaces
                    // both.
                    RENRENIA.data.Files.ReadEmbeddingModel(openFile.FileName, out this.words, out this.data);

                    // The path is shown only after a successful read, so the box stays unchanged
                    // if the reader throws.
                    Explore_txtFile.Text = openFile.FileName;
                    // The Transform path box is cleared because the shared words and data now hold
                    // this file, not the one that box named.
                    Transform_TxtFile1.Text = "";

                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception)
            {
                // The wait cursor is reset here too, because an exception skips the reset inside
                // the try.
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nSorry, the operation was NOT successfully done.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// EXPLORE TABPAGE - EXAMPLE BUTTON TO EXPLORE MATRIX
        /// 
        /// Example of matrix.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Explore_btExample_Click(object sender, EventArgs e)
        {
            try
            {
                // Same load as the browse button, but the dialog starts in the
                // examples/neuralnet/utilities/explore folder under Program.resourcesPath, with
                // the separator added between folder names.
                openFile.InitialDirectory = Program.resourcesPath + "examples" + Path.DirectorySeparatorChar + "neuralnet" + Path.DirectorySeparatorChar + "utilities" + Path.DirectorySeparatorChar + "explore";
                openFile.FileName = "";
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    RENRENIA.data.Files.ReadEmbeddingModel(openFile.FileName, out this.words, out this.data);

                    Explore_txtFile.Text = openFile.FileName;
                    Transform_TxtFile1.Text = "";

                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThere was an error when loading the example.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// EXPLORE TABPAGE - TOGGLE TO EXPLORE MODEL ITEMS / EXPLORE EMBEDDINGS
        /// 
        /// Change explore panels according to toggles.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Explore_toggleItems_CheckedChanged(object sender, EventArgs e)
        {
            // The panels are redrawn first and then the toggle pair is settled. If the embeddings
            // toggle is already on, the items toggle is switched back off, so embeddings wins.
            // That assignment fires this handler once more, which redraws the panels with the
            // final state.
            stateExplorePanels();

            if (Explore_toggleEmbeddings.Checked == true)
                Explore_toggleItems.Checked = false;
        }

        /// <summary>
        /// EXPLORE TABPAGE - TOGGLE TO EXPLORE MODEL ITEMS / EXPLORE EMBEDDINGS
        /// 
        /// Change explore panels according to toggles.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Explore_toggleEmbeddings_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the items handler: if the items toggle is already on, switching embeddings
            // on is undone, and the assignment fires this handler again to redraw the panels.
            stateExplorePanels();

            if (Explore_toggleItems.Checked == true)
                Explore_toggleEmbeddings.Checked = false;
        }

        /// <summary>
        /// EXPLORE TABPAGE - RADIOBUTTON ON SOURCE ELEMENTS
        /// 
        /// Change source elements search according to document panel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Explore_rbSource_Click(object sender, EventArgs e)
        {
            // The mode is taken from the clicked button's Text, so the cases must match "All",
            // "Few" and "List" exactly; any other text leaves the controls unchanged.
            switch (((MetroFramework.Controls.MetroRadioButton)sender).Text)
            {
                // All uses the whole loaded vocabulary, so no word box or browse buttons are
                // needed.
                case "All":
                    Explore_txtSourceFile.Visible = false;
                    Explore_btSourceSearch.Visible = false;
                    Explore_btSourceExample.Visible = false;
                    break;
                case "Few":
                    // Few lets the user type words into the box, so it is made editable and
                    // cleared to avoid reading a leftover file path as words.
                    Explore_txtSourceFile.ReadOnly = false;
                    Explore_txtSourceFile.Text = "";
                    Explore_txtSourceFile.Visible = true;
                    Explore_btSourceSearch.Visible = false;
                    Explore_btSourceExample.Visible = false;
                    break;
                case "List":
                    // List expects a file path set by the browse or example buttons, so the box is
                    // read-only and cleared of any typed words.
                    Explore_txtSourceFile.ReadOnly = true;
                    Explore_txtSourceFile.Text = "";
                    Explore_txtSourceFile.Visible = true;
                    Explore_btSourceSearch.Visible = true;
                    Explore_btSourceExample.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// EXPLORE TABPAGE - RADIOBUTTON ON TARGET ELEMENTS
        /// 
        /// Change target elements search according to document panel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Explore_rbTarget_Click(object sender, EventArgs e)
        {
            // Same three modes as the source handler, applied to the target-word controls; the
            // cases must match the button Text exactly.
            switch (((MetroFramework.Controls.MetroRadioButton)sender).Text)
            {
                case "All":
                    Explore_txtTargetFile.Visible = false;
                    Explore_btTargetSearch.Visible = false;
                    Explore_btTargetExample.Visible = false;
                    break;
                case "Few":
                    Explore_txtTargetFile.ReadOnly = false;
                    Explore_txtTargetFile.Text = "";
                    Explore_txtTargetFile.Visible = true;
                    Explore_btTargetSearch.Visible = false;
                    Explore_btTargetExample.Visible = false;
                    break;
                case "List":
                    Explore_txtTargetFile.ReadOnly = true;
                    Explore_txtTargetFile.Text = "";
                    Explore_txtTargetFile.Visible = true;
                    Explore_btTargetSearch.Visible = true;
                    Explore_btTargetExample.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// EXPLORE TABPAGE - SEARCH A SOURCE ELEMENTS WORDS FILE
        /// 
        /// Search a file containing source elements words.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Explore_btSourceSearch_Click(object sender, EventArgs e)
        {
            // Only the chosen path is stored here; the file itself is read when the Explore action
            // runs, one word per line.
            openFile.InitialDirectory = Program.projectFolder;
            openFile.FileName = "";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                Explore_txtSourceFile.Text = openFile.FileName;
            }
        }

        /// <summary>
        /// EXPLORE TABPAGE - EXAMPLE BUTTON FOR SOURCE ELEMENTS WORDS FILE
        /// 
        /// Example of file containing source elements words.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Explore_btSourceExample_Click(object sender, EventArgs e)
        {
            // Same as the source browse, but the dialog starts in the bundled explore examples
            // folder.
            openFile.InitialDirectory = Program.resourcesPath + "examples" + Path.DirectorySeparatorChar + "neuralnet" + Path.DirectorySeparatorChar + "utilities" + Path.DirectorySeparatorChar + "explore";
            openFile.FileName = "";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                Explore_txtSourceFile.Text = openFile.FileName;
            }
        }

        /// <summary>
        /// EXPLORE TABPAGE - SEARCH A TARGET ELEMENTS WORDS FILE
        /// 
        /// Search a file containing target elements words.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Explore_btTargetSearch_Click(object sender, EventArgs e)
        {
            // Stores the target word-file path for the Explore action to read later.
            openFile.InitialDirectory = Program.projectFolder;
            openFile.FileName = "";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                Explore_txtTargetFile.Text = openFile.FileName;
            }
        }

        /// <summary>
        /// EXPLORE TABPAGE - EXAMPLE BUTTON FOR TARGET ELEMENTS WORDS FILE
        /// 
        /// Example of file containing target elements words.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Explore_btTargetExample_Click(object sender, EventArgs e)
        {
            // Starts the target-file dialog in the bundled explore examples folder.
            openFile.InitialDirectory = Program.resourcesPath + "examples" + Path.DirectorySeparatorChar + "neuralnet" + Path.DirectorySeparatorChar + "utilities" + Path.DirectorySeparatorChar + "explore";
            openFile.FileName = "";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                Explore_txtTargetFile.Text = openFile.FileName;
            }
        }

        /// <summary>
        /// EXPLORE TABPAGE - BUTTON TO DO EXPLORE ACTION
        /// 
        /// Button to begin the exploration task.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btExplore_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation failures below are thrown as ArgumentException, so their message is
                // shown to the user as is; any other exception shows the generic message.
                Cursor.Current = Cursors.WaitCursor;

                // CHECK IF THE MATRIX EXISTS
                if (Explore_txtFile.Text.Length == 0)
                {
                    // An empty path box also covers a matrix that was loaded from the Transform
                    // tab, because loading there clears this box.
                    throw new ArgumentException("Please, select a matrix.");
                }

                // CHECK IF THE MATRIX WAS LOADED
                if (this.words == null || this.data == null)
                {
                    // The path can be present while the fields are still null, for example when
                    // the last read threw, so both are checked before use.
                    throw new ArgumentException("Please, select the matrix again.");
                }

                // With the items toggle on, only the vocabulary is shown and the threshold and
                // word inputs are ignored. If neither toggle is on, nothing is computed, but the
                // result controls are still made visible.
                if(Explore_toggleItems.Checked == true)
                {
                    showExploreData(this.words);
                }
                else if (Explore_toggleEmbeddings.Checked == true)
                {
                    // GET THRESHOLD
                    double threshold;
                    // TryParse uses the current culture, so the decimal separator must match it;
                    // for example, "0.75" parses under an invariant-style culture.
                    if (Double.TryParse(Explore_txtThreshold.Text.Trim(), out threshold) == false)
                    {
                        throw new ArgumentException("Wrong threshold number.");
                    }
                    // The bounds are inclusive: 0 and 1 pass, while -0.1 or 1.2 are rejected.
                    if(threshold < 0 || threshold > 1)
                    {
                        throw new ArgumentException("The threshold number should be between 0 and 1.");
                    }

                    // GET SOURCE ELEMENTS
                    string[] sourceWords = null;
                    // If no source radio button is checked, sourceWords stays null and is rejected
                    // by the check further down.
                    double[][] sourceData = null;
                    if (Explore_rbSourceAll.Checked)
                    {
                        sourceWords = this.words;
                        sourceData = new double[sourceWords.Length][];
                    }
                    else if (Explore_rbSourceFew.Checked)
                    {
                        if (Explore_txtSourceFile.Text.Trim().Length == 0)
                        {
                            throw new ArgumentException("Please, insert one or several source words separated by blanks.");
                        }
                        // Words are split only on spaces, and empty entries are dropped, so "cat
                        // dog" gives two words; tabs and newlines are not separators.
                        sourceWords = Explore_txtSourceFile.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        sourceData = new double[sourceWords.Length][];
                    }
                    else if (Explore_rbSourceList.Checked)
                    {
                        if (Explore_txtSourceFile.Text.Trim().Length == 0)
                        {
                            throw new ArgumentException("Please, select a file containing source words.");
                        }
                        List<string> sourceWordsList;
                        // The file at the path in the box is read as lines, and each line becomes
                        // one source word.
                        RENRENIA.data.Files.ReadLines(Explore_txtSourceFile.Text, out sourceWordsList);
                        sourceWords = sourceWordsList.ToArray();
                        sourceData = new double[sourceWords.Length][];
                    }

                    // GET TARGET ELEMENTS
                    string[] targetWords = null;
                    // The target list is built the same way as the source list, from the target
                    // radio buttons and box.
                    double[][] targetData = null;
                    if (Explore_rbTargetAll.Checked)
                    {
                        targetWords = this.words;
                        targetData = new double[targetWords.Length][];
                    }
                    else if (Explore_rbTargetFew.Checked)
                    {
                        if (Explore_txtTargetFile.Text.Trim().Length == 0)
                        {
                            throw new ArgumentException("Please, insert one or several target words separated by blanks.");
                        }
                        targetWords = Explore_txtTargetFile.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        targetData = new double[targetWords.Length][];
                    }
                    else if (Explore_rbTargetList.Checked)
                    {
                        if (Explore_txtTargetFile.Text.Trim().Length == 0)
                        {
                            throw new ArgumentException("Please, select a file containing target words.");
                        }
                        List<string> targetWordsList;
                        RENRENIA.data.Files.ReadLines(Explore_txtTargetFile.Text, out targetWordsList);
                        targetWords = targetWordsList.ToArray();
                        targetData = new double[targetWords.Length][];
                    }

                    // CHECK SOURCE AND TARGET ELEMENTS ARE NOT NULL
                    if (sourceWords == null)
                    {
                        throw new ArgumentException("There is no source word.");
                    }
                    if (targetWords == null)
                    {
                        throw new ArgumentException("There is no target word.");
                    }
                    // One-to-one pairs the source and target words by index, so both lists must
                    // have the same length; for example, three source words need exactly three
                    // target words.
                    if(Explore_rbOne2One.Checked == true && sourceWords.Length != targetWords.Length)
                    {
                        throw new ArgumentException("The number of source and target words should be the same.");
                    }

                    // GET THE EMBEDDINGS
                    RENRENIA.data.neural.ExploreMatrix.SelectEmbeddings(this.words, this.data, sourceWords, out sourceData);
                    // The vectors are looked up for both lists; sourceData and targetData are
                    // replaced by these out parameters, and the code below indexes them in step
                    // with the word arrays.
                    RENRENIA.data.neural.ExploreMatrix.SelectEmbeddings(this.words, this.data, targetWords, out targetData);

                    // SIMILARITIES
                    List<result> results = new List<result>();
                    // One-to-one compares only source i with target i, while one-to-many compares
                    // every source word with every target word.
                    if (Explore_rbOne2One.Checked == true)
                    {
                        for(int i = 0; i < sourceWords.Length; i++)
                        {
                            string sourceWord = sourceWords[i];
                            string targetWord = targetWords[i];
                            // Starting at 0 means that if neither similarity radio button is
                            // checked, each pair scores 0 and is kept only when the threshold is
                            // 0.
                            double similarity = 0;

                            if(Explore_rbOrthographicSim.Checked == true)
                            {
                                // The orthographic score uses only the two strings, not the
                                // vectors.
                                RENRENIA.data.neural.ExploreMatrix.GetLevenshteinSimilarity(sourceWord, targetWord, out similarity);
                            }
                            else if (Explore_rbSemanticSim.Checked == true)
                            {
                                // The semantic score compares the two vectors at the same index.
                                RENRENIA.data.neural.ExploreMatrix.GetCosineSimilarity(sourceData[i], targetData[i], out similarity);
                            }

                            // The comparison is >=, so a pair exactly at the threshold is kept;
                            // with a threshold of 0, any negative score is still dropped.
                            if (similarity >= threshold)
                            {
                                result currentResult = new result(sourceWord, targetWord, similarity);
                                results.Add(currentResult);
                            }
                        }
                    }
                    else if (Explore_rbOne2Many.Checked == true)
                    {
                        // Every source word is tried against every target word, so 3 source and 4
                        // target words give 12 scores before filtering, and choosing All on both
                        // sides gives the vocabulary size squared.
                        for (int i = 0; i < sourceWords.Length; i++)
                        {
                            string sourceWord = sourceWords[i];
                            for (int j = 0; j < targetWords.Length; j++)
                            {
                                string targetWord = targetWords[j];

                                double similarity = 0;
                                if (Explore_rbOrthographicSim.Checked == true)
                                {
                                    RENRENIA.data.neural.ExploreMatrix.GetLevenshteinSimilarity(sourceWord, targetWord, out similarity);
                                }
                                else if (Explore_rbSemanticSim.Checked == true)
                                {
                                    // Index i follows the source word and index j follows the
                                    // target word, so sourceData[i] and targetData[j] are the
                                    // vectors of the pair being scored.
                                    RENRENIA.data.neural.ExploreMatrix.GetCosineSimilarity(sourceData[i], targetData[j], out similarity);
                                }

                                if (similarity >= threshold)
                                {
                                    result currentResult = new result(sourceWord, targetWord, similarity);
                                    results.Add(currentResult);
                                }
                            }
                        }
                    }

                    // SHOW THE RESULTS
                    showExploreData(results);
                }

                // The results box, record label and save button are shown only after a run that
                // reaches this point without an exception.
                Explore_txtResult.Visible = true;
                Explore_lbRecords.Visible = true;
                Explore_btSave.Visible = true;

                Cursor.Current = Cursors.Default;
            }
            catch (ArgumentException ex)
            {
                // Validation messages thrown above are shown as is, after the wait cursor is
                // restored.
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception)
            {
                // Any other failure, for example from reading a word file or looking up vectors,
                // shows the generic message.
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nSorry, the operation was NOT successfully done.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// EXPLORE TABPAGE - BUTTON TO SAVE EXPLORE RESULTS
        /// 
        /// Save the contents of the panel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Explore_btSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The saved content is whatever text the results box holds, so it matches the last
                // shown run only if the box has not changed since.
                string content = Explore_txtResult.Text;

                // The file name follows the current items toggle, not the mode of the run that
                // filled the box.
                string fileSuffix = "similarities";
                if (Explore_toggleItems.Checked == true)
                {
                    fileSuffix = "items";
                }

                // The file name is appended to Program.projectFolder with no separator added,
                // giving items.csv or similarities.csv.
                RENRENIA.Editor.Save(content, Program.projectFolder + fileSuffix + ".csv");

                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (ArgumentException ex)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nSorry, the operation was NOT successfully done.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// TRANSFORM TABPAGE - SEARCH MATRIX
        /// 
        /// Search a matrix.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Transform_btSearch1_Click(object sender, EventArgs e)
        {
            try
            {
                // Transform loads into the same shared words and data fields as Explore.
                openFile.InitialDirectory = Program.projectFolder;
                openFile.FileName = "";
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // On success both shared fields hold this file's vocabulary and vectors.
                    RENRENIA.data.Files.ReadEmbeddingModel(openFile.FileName, out this.words, out this.data);

                    Transform_TxtFile1.Text = openFile.FileName;
                    // The Explore path box is cleared because the shared matrix no longer matches
                    // it, so Explore will ask for a matrix again.
                    Explore_txtFile.Text = "";

                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nSorry, the operation was NOT successfully done.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// TRANSFORM TABPAGE -  EXAMPLE BUTTON A MATRIX
        /// 
        /// TRANSFORM - EXAMPLE OF MATRIX.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Transform_btExample1_Click(object sender, EventArgs e)
        {
            try
            {
                // Same load as the Transform browse button, but the dialog starts in the bundled
                // transform examples folder.
                openFile.InitialDirectory = Program.resourcesPath + "examples" + Path.DirectorySeparatorChar + "neuralnet" + Path.DirectorySeparatorChar + "utilities" + Path.DirectorySeparatorChar + "transform";
                openFile.FileName = "";
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    RENRENIA.data.Files.ReadEmbeddingModel(openFile.FileName, out this.words, out this.data);

                    Transform_TxtFile1.Text = openFile.FileName;
                    Explore_txtFile.Text = "";

                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroMessageBox.Show(this, "\n\nThere was an error when loading the example.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// TRANSFORM TABPAGE - TOGGLE TO TRANSFORM MODEL ITEMS / TRANSFORM WORD EMBEDDINGS
        /// 
        /// Change visibility of TRANSFORM WORD EMBEDDINGS according to TRANSFORM ITEMS.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Transform_toggleItems_CheckedChanged(object sender, EventArgs e)
        {
            // The panels are redrawn first. Switching items on then turns the dimensions toggle
            // off, so the most recent choice wins; that assignment fires the dimensions handler,
            // which redraws the panels again.
            stateTransformPanels();

            if (Transform_toggleItems.Checked == true)
                Transform_toggleDimensions.Checked = false;
        }

        /// <summary>
        /// TRANSFORM TABPAGE - TOGGLE TO TRANSFORM MODEL ITEMS / TRANSFORM WORD EMBEDDINGS
        /// 
        /// Change visibility of TRANSFORM ITEMS according to TRANSFORM WORD EMBEDDINGS.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Transform_toggleDimensions_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the items handler: switching dimensions on turns the items toggle off,
            // which fires that handler to redraw the panels.
            stateTransformPanels();

            if (Transform_toggleDimensions.Checked == true)
                Transform_toggleItems.Checked = false;
        }

        /// <summary>
        /// TRANSFORM TABPAGE - SEARCH WORDS TO TRANSFORM
        /// TRANSFORM - SEARCH A FILE CONTAINING WORDS TO TRANSFORM.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Transform_btSearch2_Click(object sender, EventArgs e)
        {
            // Only the path of the word file to transform is stored here; nothing is read yet.
            openFile.InitialDirectory = Program.projectFolder;
            openFile.FileName = "";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                Transform_TxtFile2.Text = openFile.FileName;
            }
        }

        /// <summary>
        /// TRANSFORM TABPAGE - EXAMPLE BUTTON FOR WORDS TO TRANSFORM
        /// TRANSFORM - EXAMPLE OF FILE CONTAINING WORDS TO TRANSFORM.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Transform_btExample2_Click(object sender, EventArgs e)
        {
            // Starts the word-file dialog in the bundled transform examples folder.
            openFile.InitialDirectory = Program.resourcesPath + "examples" + Path.DirectorySeparatorChar + "neuralnet" + Path.DirectorySeparatorChar + "utilities" + Path.DirectorySeparatorChar + "transform";
            openFile.FileName = "";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                Transform_TxtFile2.Text = openFile.FileName;
            }
        }

        /// <summary>
        /// The perplexity inputs are shown only while t-SNE is the chosen reduction and are hidden
        /// for PCA.
        /// </summary>
        private void Transform_ReductionTSNE_CheckedChanged(object sender, EventArgs e)
        {
            if(Transform_ReductionTSNE.Checked == true)
            {
                Transform_groupPerplexity.Visible = true;
            }
            else
            {
                Transform_groupPerplexity.Visible = false;
            }
        }
    }
}
