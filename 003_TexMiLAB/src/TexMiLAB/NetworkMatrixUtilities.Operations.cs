/*
 * Event handlers for a form that loads word-embedding matrices (terms plus vectors), reshapes
 * them, and either saves the results as files in the project folder or plots them. The transform
 * and cluster actions read the shared `words` and `data` fields, which a load step must fill
 * first, and then write fixed-name output files. The combine action reads its two matrices from
 * disk only when it runs. The visualize action draws a two-dimensional scatter plot whose
 * plottables sit in a fixed order. `doMouseHover` depends on that order: a hidden text item comes
 * first, then one scatter per series, and the mouse handler moves that text item to label the
 * point nearest the pointer.
 */
using ScottPlot;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TexMiLAB
{
    public partial class NetworkMatrixUtilities : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Picks exactly one reduction from the toggle and radio-button state: items by regex,
        /// items by word list, dimensions by PCA, or dimensions by t-SNE. It then sorts and saves
        /// the result. If neither toggle is checked, or no radio button under the checked toggle
        /// is, `transform_matrix` stays empty and the check at the end reports that no matrix was
        /// generated.
        /// </summary>
        private void btTransform_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (Transform_TxtFile1.Text.Length == 0) { throw new ArgumentException("Please, select a matrix."); }
                // A non-empty path box does not guarantee that a load succeeded, so the shared
                // fields are checked separately before any reduction uses them.
                if (words == null || data == null) { throw new ArgumentException("Please, select the matrix again."); }
                Dictionary<string, double[]> transform_matrix = new Dictionary<string, double[]>();
                string task = Transform_listTask.Text;
                if (Transform_toggleItems.Checked)
                {
                    //Transform Items
                    if (Transform_rbRegex.Checked)
                    {
                        //Regex
                        string regex = Transform_txtRegex.Text.Trim();
                        if (regex.Length == 0) { throw new ArgumentException("Please, insert regular expression."); }
                        RENRENIA.data.neural.TransformMatrix.ReduceItemsByRegex(words, data, task, regex, out transform_matrix);
                    }
                    else if (Transform_rbDataset.Checked)
                    {
                        //Word List
                        string fileDataset = Transform_TxtFile2.Text.Trim();
                        if (fileDataset.Length == 0) { throw new ArgumentException("Please, choose a dataset."); }
                        RENRENIA.data.neural.TransformMatrix.ReduceItemsByWordList(words, data, task, fileDataset, out transform_matrix);
                    }
                }
                else if (Transform_toggleDimensions.Checked)
                {
                    //Transform Dimensions
                    int dimensions = 0;
                    // Only the parse is validated here; any integer, including zero or a negative
                    // value, is passed unchanged to the chosen reduction.
                    if (!int.TryParse(Transform_txtDimensions.Text, out dimensions)) { throw new ArgumentException("The number of dimensions is wrong."); }
                    if (Transform_ReductionPCA.Checked)
                    {
                        //PCA
                        RENRENIA.data.neural.TransformMatrix.ReduceDimensionsPCA(words, data, dimensions, out transform_matrix);
                    }
                    else if (Transform_ReductionTSNE.Checked)
                    {
                        //t-SNE
                        int perplexity = 0;
                        if (!int.TryParse(Transform_txtPerplexity.Text.Trim(), out perplexity)) { throw new ArgumentException("Wrong perplexity value."); }
                        // The bounds are inclusive, so 5 and 50 are accepted while 4 and 51 are
                        // rejected before t-SNE runs.
                        if (perplexity < 5 || perplexity > 50) { throw new ArgumentException("The perplexity value should be between 5 and 50."); }
                        RENRENIA.data.neural.TransformMatrix.ReduceDimensionsTSNE(words, data, dimensions, perplexity, out transform_matrix);
                    }
                }
                // This catches both an empty result from the library and the case where no branch
                // above ran at all.
                if (transform_matrix.Keys.Count == 0) { throw new ArgumentException("Sorry, no matrix has been generated."); }
                // Re-inserts the entries in ascending key order using the default string
                // comparison, so "apple" is added before "banana", ahead of saving.
                transform_matrix = (from x in transform_matrix orderby x.Key select x).ToDictionary(x => x.Key, x => x.Value);
                // The file name is appended directly to `Program.projectFolder`, so that folder
                // string is expected to end with a path separator.
                RENRENIA.Editor.Save(transform_matrix, Program.projectFolder + "transformed_matrix.txt");
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Unlike the cluster and visualize pickers, the combine pickers only record the chosen
        /// path; the file itself is read when Combine is pressed.
        /// </summary>
        private void Combine_btSearch1_Click(object sender, EventArgs e)
        {
            openFile.InitialDirectory = Program.projectFolder;
            openFile.FileName = "";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                Combine_txtFile1.Text = openFile.FileName;
            }
        }
        private void Combine_btExample1_Click(object sender, EventArgs e)
        {
            // Points the dialog at the bundled combine examples instead of the project folder;
            // clearing `FileName` keeps a previous choice from being preselected.
            openFile.InitialDirectory = Program.resourcesPath + "examples\\neuralnet\\utilities\\combine";
            openFile.FileName = "";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                Combine_txtFile1.Text = openFile.FileName;
            }
        }
        private void Combine_btSearch2_Click(object sender, EventArgs e)
        {
            openFile.InitialDirectory = Program.projectFolder;
            openFile.FileName = "";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                Combine_txtFile2.Text = openFile.FileName;
            }
        }
        private void Combine_btExample2_Click(object sender, EventArgs e)
        {
            openFile.InitialDirectory = Program.resourcesPath + "examples\\neuralnet\\utilities\\combine";
            openFile.FileName = "";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                Combine_txtFile2.Text = openFile.FileName;
            }
        }
        /// <summary>
        /// One shared handler serves all four composition radio buttons. It clears every option and
        /// hides the weight panel, then re-checks the option whose caption matches the sender's
        /// `Text`. Only "Weighted" shows the parameter panel. A caption that matches no case leaves
        /// every option unchecked.
        /// </summary>
        private void Combine_Composition_Click(object sender, EventArgs e)
        {
            string nameOption = ((RadioButton)sender).Text;
            Combine_rbAdditive.Checked = false;
            Combine_rbAveraged.Checked = false;
            Combine_rbMultiplicative.Checked = false;
            Combine_rbWeighted.Checked = false;
            Combine_WeightedParams.Visible = false;
            switch (nameOption)
            {
                case "Additive":
                    Combine_rbAdditive.Checked = true;
                    break;

                case "Averaged":
                    Combine_rbAveraged.Checked = true;
                    break;

                case "Multiplicative":
                    Combine_rbMultiplicative.Checked = true;
                    break;

                case "Weighted":
                    Combine_rbWeighted.Checked = true;
                    Combine_WeightedParams.Visible = true;
                    break;
            }
        }
        /// <summary>
        /// Builds a new matrix that holds only the terms found in both files, in the order of file
        /// #1. Each shared term gets a vector computed from its two source vectors by
        /// `CombineVectors`, using the selected composition.
        /// </summary>
        private void btCombine_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string file1 = Combine_txtFile1.Text;
                if (file1.Length == 0) { throw new ArgumentException("Please, select the matrix #1."); }
                string file2 = Combine_txtFile2.Text;
                if (file2.Length == 0) { throw new ArgumentException("Please, select the matrix #2."); }
                RENRENIA.data.Files.ReadEmbeddingModel(file1, out string[] terms_1, out double[][] data_1);
                RENRENIA.data.Files.ReadEmbeddingModel(file2, out string[] terms_2, out double[][] data_2);
                Dictionary<string, double[]> combine_matrix = new Dictionary<string, double[]>();
                // The composition name is the lowercased radio caption, e.g. "Weighted" becomes
                // "weighted". It stays the empty string if nothing is checked. It is also the
                // prefix of the output file name.
                string composition = "";
                if (Combine_rbAdditive.Checked) { composition = Combine_rbAdditive.Text.ToLower(); }
                else if (Combine_rbAveraged.Checked) { composition = Combine_rbAveraged.Text.ToLower(); }
                else if (Combine_rbMultiplicative.Checked) { composition = Combine_rbMultiplicative.Text.ToLower(); }
                else if (Combine_rbWeighted.Checked) { composition = Combine_rbWeighted.Text.ToLower(); }
                // Both parameters are read and passed for every composition, not only for
                // Weighted; their meaning is left to `CombineVectors`.
                string param1 = Combine_txtParam1.Text.Trim();
                string param2 = Combine_txtParam2.Text.Trim();
                // `Array.IndexOf` is a linear scan, so the matching costs about terms_1 × terms_2
                // comparisons. If a term appears twice in file #2, only its first row is used.
                for (int i = 0; i < terms_1.Length; i++)
                {
                    int index = Array.IndexOf(terms_2, terms_1[i]);
                    if (index != -1)
                    {
                        double[] v1 = data_1[i];
                        double[] v2 = data_2[index];
                        double[] nv = null;
                        RENRENIA.data.neural.TransformMatrix.CombineVectors(v1, v2, composition, param1, param2, out nv);
                        // A term repeated in file #1 makes `Dictionary.Add` throw an
                        // `ArgumentException`. That exception is caught by the first handler
                        // below, so its message is shown to the user.
                        combine_matrix.Add(terms_1[i], nv);
                    }
                }
                // Two matrices with no term in common produce an empty dictionary, and no file is
                // written.
                if (combine_matrix.Keys.Count == 0) { throw new ArgumentException("Sorry, no matrix has been generated."); }
                // With Additive selected, for example, the output file is
                // "additivecombined_matrix.txt" in the project folder.
                string fileName = Program.projectFolder + composition + "combined_matrix.txt";
                RENRENIA.Editor.Save(combine_matrix, fileName);
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (ArgumentException ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nSorry, the operation was NOT successfully done.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Loads the chosen file straight into the shared `words` and `data` fields. The path box
        /// is updated only after the read returns, so a failed load leaves the old path displayed.
        /// </summary>
        private void Cluster_btSearch_Click(object sender, EventArgs e)
        {
            try
            {
                openFile.InitialDirectory = Program.projectFolder;
                openFile.FileName = "";
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    RENRENIA.data.Files.ReadEmbeddingModel(openFile.FileName, out words, out data);
                    Cluster_txtFile.Text = openFile.FileName;
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nSorry, the operation was NOT successfully done.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same loading sequence as the search button, but it starts the dialog in the bundled
        /// cluster examples.
        /// </summary>
        private void Cluster_btExample_Click(object sender, EventArgs e)
        {
            try
            {
                openFile.InitialDirectory = Program.resourcesPath + "examples\\neuralnet\\utilities\\cluster";
                openFile.FileName = "";
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    RENRENIA.data.Files.ReadEmbeddingModel(openFile.FileName, out words, out data);
                    Cluster_txtFile.Text = openFile.FileName;
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error when loading the example.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Clusters the loaded vectors, labelled by their terms, with K-means or HAC and saves the
        /// returned text as clustering.csv. If neither algorithm is checked, `result` stays empty
        /// and an empty file content is saved.
        /// </summary>
        private void btCluster_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (Cluster_txtFile.Text.Length == 0) { throw new ArgumentException("Please, select a matrix."); }
                if (words == null || data == null) { throw new ArgumentException("Please, select the matrix again."); }
                // The limit is inclusive: 100 terms are accepted, while 101 are rejected before
                // any clustering runs.
                if (words.Length > 100) { throw new ArgumentException("Sorry, there are too many items to be clustered (maximum number: 100)."); }
                string result = "";
                if (Cluster_rbKMeans.Checked) { RENRENIA.mining.clustering.Kmeans.Apply(data, words, false, out result); }
                else if (Cluster_rbHAC.Checked) { RENRENIA.mining.clustering.HAC.Apply(data, words, false, out result); }
                RENRENIA.Editor.Save(result, Program.projectFolder + "clustering.csv");
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (ArgumentException ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nSorry, the operation was NOT successfully done.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the matrix to be plotted into the same shared `words` and `data` fields that the
        /// cluster tab uses, so loading here replaces any matrix loaded there.
        /// </summary>
        private void Visualize_btSearch_Click(object sender, EventArgs e)
        {
            try
            {
                openFile.InitialDirectory = Program.projectFolder;
                openFile.FileName = "";
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    RENRENIA.data.Files.ReadEmbeddingModel(openFile.FileName, out words, out data);
                    Visualize_TxtFile.Text = openFile.FileName;
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nSorry, the operation was NOT successfully done.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Visualize_btExample_Click(object sender, EventArgs e)
        {
            try
            {
                openFile.InitialDirectory = Program.resourcesPath + "examples\\neuralnet\\utilities\\visualize";
                openFile.FileName = "";
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    RENRENIA.data.Files.ReadEmbeddingModel(openFile.FileName, out words, out data);
                    Visualize_TxtFile.Text = openFile.FileName;
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThere was an error when loading the example.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Switching labeling mode raises CheckedChanged on both radio buttons. Testing `Checked`
        /// means only the newly selected one redraws the chart, so each switch triggers one redraw.
        /// </summary>
        private void Visualize_rbDynamic_CheckedChanged(object sender, EventArgs e)
        {
            //Dynamic labeling
            if (Visualize_rbDynamic.Checked) { btVisualize.PerformClick(); }
        }

        private void Visualize_rbStatic_CheckedChanged(object sender, EventArgs e)
        {
            //Static labeling
            if (Visualize_rbStatic.Checked) { btVisualize.PerformClick(); }
        }

        /// <summary>
        /// Settings panel k holds the file for series k. With one series, all points come from the
        /// matrix itself, so every panel is hidden.
        /// </summary>
        private void Visualize_listSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Number of series
            switch (Visualize_listSeries.Text)
            {
                case "1":
                    Visualize_panelSettings1.Visible = false;
                    Visualize_panelSettings2.Visible = false;
                    Visualize_panelSettings3.Visible = false;
                    break;

                case "2":
                    Visualize_panelSettings1.Visible = true;
                    Visualize_panelSettings2.Visible = true;
                    Visualize_panelSettings3.Visible = false;
                    break;

                case "3":
                    Visualize_panelSettings1.Visible = true;
                    Visualize_panelSettings2.Visible = true;
                    Visualize_panelSettings3.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// One handler serves every series "browse" button. The button's `Tag` selects the target
        /// box, e.g. Tag 2 gives "Visualize_txtSetting2". `Controls.Find` searches nested
        /// containers, and `First` throws if no control has that name. The lookup runs before the
        /// dialog opens.
        /// </summary>
        private void Visualize_btSetting(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            string nameTextBox = "Visualize_txtSetting" + button.Tag;
            MetroFramework.Controls.MetroTextBox tbLocal = Controls.Find(nameTextBox, true).First() as MetroFramework.Controls.MetroTextBox;
            openFile.InitialDirectory = Program.projectFolder;
            openFile.FileName = "";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                tbLocal.Text = openFile.FileName;
            }
        }
        /// <summary>
        /// Same `Tag`-to-textbox lookup as `Visualize_btSetting`, but the dialog starts in the
        /// bundled visualize examples.
        /// </summary>
        private void Visualize_btExampleSeries_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            string nameTextBox = "Visualize_txtSetting" + button.Tag;
            MetroFramework.Controls.MetroTextBox tbLocal = Controls.Find(nameTextBox, true).First() as MetroFramework.Controls.MetroTextBox;
            openFile.InitialDirectory = Program.resourcesPath + "examples\\neuralnet\\utilities\\visualize";
            openFile.FileName = "";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                tbLocal.Text = openFile.FileName;
            }
        }
        private void btVisualize_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (Visualize_TxtFile.Text.Length == 0) { throw new ArgumentException("Please, select a matrix."); }
                if (words == null || data == null) { throw new ArgumentException("Please, select the matrix again."); }
                // Only the first row's width is checked. An empty matrix makes `data[0]` throw,
                // and that ends in the generic error message.
                if (data[0].Length != 2) { throw new ArgumentException("Only two-dimension matrices can be shown."); }
                Dictionary<int, List<string>> series = new Dictionary<int, List<string>>();
                // The selected series count drives both the switch below and the number of scatter
                // plots drawn. `doMouseHover` reads the same list to know how many plottables to
                // expect.
                int nSeries = Convert.ToInt16(Visualize_listSeries.Text);
                List<string> words_1, words_2;
                switch (nSeries)
                {
                    case 1:
                        //One series: include all words
                        series.Add(1, new List<string>(words));
                        break;

                    case 2:
                        if (Visualize_txtSetting1.Text.Length == 0) { throw new ArgumentException("Please, select a file for series #1."); }
                        if (Visualize_txtSetting2.Text.Length == 0) { throw new ArgumentException("Please, select a file for series #2."); }
                        // Each line of a series file is taken as one term to look up in the loaded
                        // matrix.
                        RENRENIA.data.Files.ReadLines(Visualize_txtSetting1.Text, out words_1);
                        RENRENIA.data.Files.ReadLines(Visualize_txtSetting2.Text, out words_2);
                        series.Add(1, words_1);
                        series.Add(2, words_2);
                        break;

                    case 3:
                        if (Visualize_txtSetting1.Text.Length == 0) { throw new ArgumentException("Please, select a file for series #1."); }
                        if (Visualize_txtSetting2.Text.Length == 0) { throw new ArgumentException("Please, select a file for series #2."); }
                        if (Visualize_txtSetting3.Text.Length == 0) { throw new ArgumentException("Please, select a file for series #3."); }
                        RENRENIA.data.Files.ReadLines(Visualize_txtSetting1.Text, out words_1);
                        RENRENIA.data.Files.ReadLines(Visualize_txtSetting2.Text, out words_2);
                        RENRENIA.data.Files.ReadLines(Visualize_txtSetting3.Text, out List<string> words_3);
                        series.Add(1, words_1);
                        series.Add(2, words_2);
                        series.Add(3, words_3);
                        break;
                }
                // The invisible white text must be added first, right after `Clear`.
                // `doMouseHover` casts plottable 0 to Text and plottables 1..n to ScatterPlot, so
                // adding anything before the scatters would break hover labeling.
                scatterPlotChart.Plot.Clear();
                scatterPlotChart.Plot.AddText("default", 0, 0, 10, Color.White);
                for (int i = 1; i <= nSeries; i++)
                {
                    // The arrays are sized to the series list and then trimmed to the number of
                    // matches. For example, a file of 5 terms with 3 present in the matrix ends
                    // with k = 3. Points come out in matrix order, not file order.
                    string[] newWords = new string[series[i].Count];
                    double[] x = new double[series[i].Count];
                    double[] y = new double[series[i].Count];
                    int k = 0;
                    for (int j = 0; j < words.Length; j++)
                    {
                        // `List.Contains` is an exact, case-sensitive comparison, so a term
                        // spelled differently in the series file is silently left out.
                        if (series[i].Contains(words[j]))
                        {
                            newWords[k] = words[j];
                            x[k] = data[j][0];
                            y[k] = data[j][1];
                            k++;
                        }
                    }
                    Array.Resize(ref newWords, k);
                    Array.Resize(ref x, k);
                    Array.Resize(ref y, k);
                    // Series numbers 1..3 index `pointColors` and `pointShapes` directly, so those
                    // arrays need entries up to index `nSeries`. A line width of 0 draws markers
                    // only, and the legend label is "S1", "S2" or "S3".
                    scatterPlotChart.Plot.AddScatter(x, y, pointColors[i], 0, 8, pointShapes[i], LineStyle.Solid, "S" + i);
                    if (Visualize_rbStatic.Checked)
                    {
                        //Static labeling
                        for (int j = 0; j < newWords.Length; j++)
                        {
                            // Static labels are offset 0.02 data units up and right of each point
                            // so they do not cover the marker.
                            scatterPlotChart.Plot.AddText(newWords[j], x[j] + 0.02, y[j] + 0.02, 10, Color.Black);
                        }
                    }
                }
                scatterPlotChart.Plot.AddVerticalLine(0, Color.Black);
                scatterPlotChart.Plot.AddHorizontalLine(0, Color.Black);
                scatterPlotChart.Plot.Benchmark(false);
                //adjust axis values
                scatterPlotChart.Plot.SetAxisLimits(-1, 1, -1, 1);
                scatterPlotChart.Plot.XAxis.Ticks(true);
                scatterPlotChart.Plot.YAxis.Ticks(true);
                scatterPlotChart.Render();
                // The chart and its save button become visible only after a complete draw; any
                // failure above leaves them in their previous state.
                scatterPlotChart.Visible = true;
                Visualize_btSave.Visible = true;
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
                MetroFramework.MetroMessageBox.Show(this, "\n\nSorry, the operation was NOT successfully done.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Runs on every mouse move, but it does work only in dynamic mode. An error during hover
        /// shows a message box, and the next move can show it again.
        /// </summary>
        private void scatterPlotChart_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                //Dynamic labeling
                if (Visualize_rbDynamic.Checked) { doMouseHover(e); }
            }
            catch (Exception) { MetroFramework.MetroMessageBox.Show(this, "\n\nSorry, the operation was NOT successfully done.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        private void Visualize_btSave_Click(object sender, EventArgs e)
        {
            try
            {
                string graphPath;
                // `VerifyFileName` turns the base name chart.png into the path that `SaveFig` then
                // writes to.
                RENRENIA.Editor.VerifyFileName(Program.projectFolder + "chart.png", out graphPath);
                scatterPlotChart.Plot.SaveFig(graphPath);
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nThe operation was SUCCESSFULLY DONE!!!!", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            catch (ArgumentException ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\nSorry, the operation was NOT successfully done.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Finds the scatter point nearest the pointer across all series. If that point is close
        /// enough, it moves the hidden text item onto the point and sets its label to the matching
        /// term; otherwise it blanks the label. It depends on the plottable order set by
        /// `btVisualize_Click`.
        /// </summary>
        private void doMouseHover(MouseEventArgs e)
        {
            Dictionary<int, ScottPlot.Plottable.ScatterPlot> series = new Dictionary<int, ScottPlot.Plottable.ScatterPlot>();
            int nSeries = Convert.ToInt16(Visualize_listSeries.Text);
            var _plottables = scatterPlotChart.Plot.GetPlottables();
            // Index 0 is the placeholder text added before the scatters, and indices 1..nSeries
            // are the scatters, in series order.
            var _textBox = (ScottPlot.Plottable.Text)_plottables[0];
            series.Add(1, (ScottPlot.Plottable.ScatterPlot)_plottables[1]);
            if (nSeries == 2) { series.Add(2, (ScottPlot.Plottable.ScatterPlot)_plottables[2]); }
            else if (nSeries == 3)
            {
                series.Add(2, (ScottPlot.Plottable.ScatterPlot)_plottables[2]);
                series.Add(3, (ScottPlot.Plottable.ScatterPlot)_plottables[3]);
            }
            //get coordinates of mouse hover
            float _mouseX = e.Location.X;
            float _mouseY = e.Location.Y;
            // Converts the mouse position from pixels to data coordinates so it can be compared
            // with point coordinates.
            double mouseCoordX = scatterPlotChart.Plot.GetCoordinateX(_mouseX);
            double mouseCoordY = scatterPlotChart.Plot.GetCoordinateY(_mouseY);
            //get ratio between x-axis and y-axis scales
            double xyRatio = scatterPlotChart.Plot.XAxis.Dims.PxPerUnit / scatterPlotChart.Plot.YAxis.Dims.PxPerUnit;
            //get nearest point from coordinates of mouse hover
            double _minDistance = double.PositiveInfinity;
            double nearestX = 0;
            double nearestY = 0;
            foreach (int serieID in series.Keys)
            {
                (double pointNearestX, double pointNearestY, _, double _distance) = GetNearestPoint(series[serieID], mouseCoordX, mouseCoordY, xyRatio);
                if (_distance < _minDistance)
                {
                    _minDistance = _distance;
                    nearestX = pointNearestX;
                    nearestY = pointNearestY;
                }
            }
            // The text item is moved and labelled only when the best distance is below 1;
            // otherwise it is hidden.
            if (_minDistance < 1)
            {
                //set temporary text at coordinates of nearest point
                _textBox.X = nearestX + 0.02;
                _textBox.Y = nearestY + 0.02;
                //get the nearest term
                int indexWord = 0;
                // The term is recovered by exact coordinate match, which holds because the plotted
                // values were copied straight from `data`. When two terms share identical
                // coordinates, the first one in the matrix is shown. If no row matches, index 0 is
                // used.
                for (int i = 0; i < words.Length; i++)
                {
                    if (data[i][0] == nearestX && data[i][1] == nearestY)
                    {
                        indexWord = i;
                        break;
                    }
                }
                //write term in the temporary text
                _textBox.Label = words[indexWord];
                _textBox.Color = Color.Black;
            }
            else
            {
                //remove label (draw it white)
                _textBox.Color = Color.White;
            }
            // The chart is re-rendered on every call so the moved or hidden label appears at once.
            scatterPlotChart.Render();
        }
    }
}
