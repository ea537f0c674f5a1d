/*
 * Drives TexMiLAB's deep network window and matrix utilities window on an STA thread, each test
 * starting from its own project with small input files written into it. File dialogs are answered
 * by paths queued on a ModalAnswers before a private handler is called. The messages the windows
 * show collect on the same object and are checked together with the controls, charts and files the
 * handlers leave in the project. The deep network test trains and saves a model with values typed
 * into its settings window. The matrix tests explore, transform, combine, cluster and plot word
 * vectors in word2vec text form, read back through Words and Vectors.
 */
extern alias texmilab;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TexMiLAB.Tests.SmallPrograms;
using Xunit;
using static TexMiLAB.Tests.TexMiLAB.FormJobs;

namespace TexMiLAB.Tests.TexMiLAB
{
    /// <summary>
    /// The Neural Networks windows: the deep network (dataset, settings window, layer tips, model) and the matrix utilities.
    /// </summary>
    public class NeuralFormTests
    {
        // word2vec text format: "N D", then one word and its vector a line
        static readonly string[] Matrix =
        {
            "6 3", "house 0.9 0.1 0.0", "home 0.85 0.15 0.05", "horse 0.2 0.8 0.1",
            "cat 0.1 0.9 0.2", "dog 0.15 0.85 0.1", "car 0.5 0.1 0.9"
        };

        [Fact]
        public void DeepNetwork_TrainsAndSavesTheModelWithTheSettingsOfItsWindow()
        {
            string project = Project();
            // 2x2 images: class 0 bright on the left, class 1 bright on the right
            string[] rows = Enumerable.Range(0, 24).Select(i => "i" + i + (i % 2 == 0 ? "\t0.9\t0.1\t0.8\t0.2\t0" : "\t0.1\t0.9\t0.2\t0.8\t1")).ToArray();
            // The 24 rows alternate between the two classes, 12 each; the settings below declare a
            // 2×2×1 input and two classes to match them.
            string images = Write(project, "images.csv", new[] { "ID\tp1\tp2\tp3\tp4\tClass" }.Concat(rows).ToArray());

            OnUiThread(() =>
            {
                var form = new texmilab::TexMiLAB.NetworkDeep();
                form.Show();
                using (var answers = new ModalAnswers())
                {
                    // This ModalAnswers is disposed as soon as the file is loaded; the generate
                    // step gets its own, so its message count starts from zero.
                    Click(form, "btSearch_Click", "btSearch", answers, images);
                }
                Find<ComboBox>(form, "listInstanceID").SelectedItem = "ID";
                Find<ComboBox>(form, "listClassAttribute").SelectedItem = "Class";
                // Before the settings window has been saved, the input tip holds no values.
                Assert.Equal("[NO VALUES]", ((string)Call(form, "showToolTipText", "Input")).Trim());

                // the settings window: the layers of a small network, saved back to the deep network window
                var values = new Dictionary<string, string>
                {
                    { "txtInputWidth", "2" }, { "txtInputHeight", "2" }, { "txtInputDepth", "1" },
                    { "txtFilterWidth", "1" }, { "txtFilterHeight", "1" }, { "txtFilterCount", "2" },
                    { "txtPoolWidth", "1" }, { "txtPoolHeight", "1" }, { "txtNeurons", "4" }, { "txtDropOut", "0" },
                    { "txtClasses", "2" }, { "txtLearningRate", "0.05" }, { "txtIterations", "40" }, { "txtBatchSize", "8" },
                };
                // The filling in is done from a Windows Forms timer, whose Tick runs on this
                // thread's message loop, so it can act while the btSettings click is still
                // handling the settings window. It waits for a visible NetworkDeepSettings form,
                // sets its fields and presses Save.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    Form settings = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is texmilab::TexMiLAB.NetworkDeepSettings && f.Visible);
                    if (settings == null) return;
                    // Stopping first keeps a later tick from filling the window in again.
                    timer.Stop();
                    foreach (var value in values) { Find<TextBox>(settings, value.Key).Text = value.Value; }
                    Find<ComboBox>(settings, "listOptimizer").SelectedItem = "Adam";
                    Find<Button>(settings, "btSave").PerformClick();
                };
                timer.Start();
                Find<Button>(form, "btSettings").PerformClick();
                // Reached once the click has returned; the timer has no further use.
                timer.Dispose();

                // the layer tips show the settings
                Assert.Equal("Width: 2\nHeight: 2\nDepth: 1", ((string)Call(form, "showToolTipText", "Input")).Replace("\r", "").Trim());
                Assert.Contains("Optimizer: Adam", (string)Call(form, "showToolTipText", "Hyperparameters"));
                // The hover handler is only called here; nothing is checked, so the test fails
                // only if it throws.
                Call(form, "tileSoftMax_MouseHover", Find<Control>(form, "tileSoftMax"), EventArgs.Empty);

                using (var answers = new ModalAnswers())
                {
                    Click(form, "btGenerate_Click", "btGenerate", answers);
                    // Generating must give exactly one message, and it must report success.
                    Assert.Contains("SUCCESSFULLY DONE", Assert.Single(answers.Messages));
                }
                form.Close();
            });
            // Checked after the thread has ended: training must have written a non-empty
            // CNN_model.bin into the project.
            Assert.True(new FileInfo(Path.Combine(project, "CNN_model.bin")).Length > 0);
        }

        [Fact]
        public void MatrixUtilities_ExploreTransformCombineAndClusterAMatrix()
        {
            string project = Project();
            string matrix = Write(project, "matrix.txt", Matrix);
            string list = Write(project, "animals.txt", "cat", "dog", "horse");
            // other.txt shares only cat and dog with the main matrix, and these are the two words
            // the additive combine is expected to keep.
            string other = Write(project, "other.txt", "3 3", "cat 0.2 0.8 0.0", "dog 0.1 0.9 0.1", "tree 0.5 0.5 0.5");

            OnUiThread(() =>
            {
                var form = new texmilab::TexMiLAB.NetworkMatrixUtilities();
                form.Show();
                using (var answers = new ModalAnswers())
                {
                    // Explore: the items, then the words nearest to "house" and "cat" by their vectors
                    Click(form, "Explore_btSearch_Click", "Explore_btSearch", answers, matrix);
                    Find<CheckBox>(form, "Explore_toggleItems").Checked = true;
                    // With items on, the result is a "word" header followed by the words in file
                    // order.
                    Click(form, "btExplore_Click", "btExplore", answers);
                    Assert.Equal("word\nhouse\nhome\nhorse\ncat\ndog\ncar\n", Find<RichTextBox>(form, "Explore_txtResult").Text.Replace("\r", ""));
                    Find<CheckBox>(form, "Explore_toggleEmbeddings").Checked = true;
                    // Turning embeddings on must turn items off.
                    Assert.False(Find<CheckBox>(form, "Explore_toggleItems").Checked);
                    Find<RadioButton>(form, "Explore_rbSourceFew").Checked = true;
                    // Setting Checked raises CheckedChanged, not Click, so the source handler is
                    // called by hand to make the window react to the few-words choice.
                    Call(form, "Explore_rbSource_Click", Find<RadioButton>(form, "Explore_rbSourceFew"), EventArgs.Empty);
                    Find<TextBox>(form, "Explore_txtSourceFile").Text = "house cat";
                    Find<RadioButton>(form, "Explore_rbTargetAll").Checked = true;
                    Find<RadioButton>(form, "Explore_rbOne2Many").Checked = true;
                    Find<RadioButton>(form, "Explore_rbSemanticSim").Checked = true;
                    // The expected pairs are those whose cosine passes 0.98. For example, cat and
                    // horse give 0.76/(0.927·0.831) ≈ 0.987 and house and home give about 0.996,
                    // while house and horse give only about 0.35.
                    Find<TextBox>(form, "Explore_txtThreshold").Text = "0.98";
                    Click(form, "btExplore_Click", "btExplore", answers);
                    // Only the first two tab-separated fields are kept, so the scores themselves
                    // are not compared; empty lines are dropped.
                    string[] pairs = Find<RichTextBox>(form, "Explore_txtResult").Text.Replace("\r", "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(line => string.Join(" ", line.Split('\t').Take(2))).ToArray();
                    Assert.Equal(new[] { "word1 word2", "house house", "house home", "cat horse", "cat cat", "cat dog" }, pairs);
                    Click(form, "Explore_btSave_Click", "Explore_btSave", answers);
                    // Saving writes similarities.csv into the project, beginning with a
                    // word1/word2/score header.
                    Assert.StartsWith("word1\tword2\tscore", File.ReadAllText(Path.Combine(project, "similarities.csv")));

                    // Transform: retain the items of a regular expression, remove those of a list, reduce to two dimensions;
                    // each result goes to a new file (transformed_matrix.txt, transformed_matrix1.txt...)
                    string transformed = Path.Combine(project, "transformed_matrix.txt");
                    // The transform source is loaded through its own search button, even though it
                    // is the same file as in Explore.
                    Click(form, "Transform_btSearch1_Click", "Transform_btSearch1", answers, matrix);
                    Find<CheckBox>(form, "Transform_toggleItems").Checked = true;
                    Find<ComboBox>(form, "Transform_listTask").SelectedItem = "Retain";
                    Find<RadioButton>(form, "Transform_rbRegex").Checked = true;
                    Find<TextBox>(form, "Transform_txtRegex").Text = "^ho";
                    Click(form, "btTransform_Click", "btTransform", answers);
                    // Retaining "^ho" keeps house, home and horse, and the file lists them sorted:
                    // home, horse, house.
                    Assert.Equal(new[] { "home", "horse", "house" }, Words(transformed));
                    Find<ComboBox>(form, "Transform_listTask").SelectedItem = "Remove";
                    Find<RadioButton>(form, "Transform_rbDataset").Checked = true;
                    Click(form, "Transform_btSearch2_Click", "Transform_btSearch2", answers, list);
                    Click(form, "btTransform_Click", "btTransform", answers);
                    // Removing cat, dog and horse from the six words leaves car, home and house,
                    // again sorted, in the next numbered file.
                    Assert.Equal(new[] { "car", "home", "house" }, Words(Path.Combine(project, "transformed_matrix1.txt")));
                    Find<CheckBox>(form, "Transform_toggleDimensions").Checked = true;
                    // Turning dimensions on must turn items off, so this run reduces the vectors
                    // rather than filtering words.
                    Assert.False(Find<CheckBox>(form, "Transform_toggleItems").Checked);
                    Find<TextBox>(form, "Transform_txtDimensions").Text = "2";
                    Find<RadioButton>(form, "Transform_ReductionPCA").Checked = true;
                    Click(form, "btTransform_Click", "btTransform", answers);
                    // After PCA to two dimensions, every word line must carry exactly two values.
                    Assert.All(Vectors(Path.Combine(project, "transformed_matrix2.txt")), v => Assert.Equal(2, v.Length));
                    // t-SNE needs three times the perplexity in points: a matrix of 16 words in two groups
                    string[] many = new[] { "16 3" }.Concat(Enumerable.Range(0, 16).Select(i => "w" + i + (i < 8 ? " 0.9 0.1 0." : " 0.1 0.9 0.") + i)).ToArray();
                    // Each word's third value is its index appended to "0.", giving 0.0 to 0.7 in
                    // the first group and 0.8, 0.9, then 0.10 to 0.15 in the second, so no two
                    // points coincide. Perplexity 5 asks for 3 × 5 = 15 points, and there are 16.
                    Click(form, "Transform_btSearch1_Click", "Transform_btSearch1", answers, Write(project, "many.txt", many));
                    Find<RadioButton>(form, "Transform_ReductionTSNE").Checked = true;
                    Find<TextBox>(form, "Transform_txtPerplexity").Text = "5";
                    Click(form, "btTransform_Click", "btTransform", answers);
                    // All 16 words must come back with two values each.
                    Assert.Equal(16, Vectors(Path.Combine(project, "transformed_matrix3.txt")).Count(v => v.Length == 2));

                    // Combine: the words of both matrices, added
                    Click(form, "Combine_btSearch1_Click", "Combine_btSearch1", answers, matrix);
                    Click(form, "Combine_btSearch2_Click", "Combine_btSearch2", answers, other);
                    // The composition handler is called with the additive button as sender; the
                    // asserted file name additivecombined_matrix.txt follows from that choice.
                    Call(form, "Combine_Composition_Click", Find<RadioButton>(form, "Combine_rbAdditive"), EventArgs.Empty);
                    Click(form, "btCombine_Click", "btCombine", answers);
                    Assert.Equal(new[] { "cat", "dog" }, Words(Path.Combine(project, "additivecombined_matrix.txt")));

                    // Cluster: the words of the matrix with K-means
                    Click(form, "Cluster_btSearch_Click", "Cluster_btSearch", answers, matrix);
                    Find<RadioButton>(form, "Cluster_rbKMeans").Checked = true;
                    Click(form, "btCluster_Click", "btCluster", answers);
                    // The header is skipped, and only rows whose first field is a word of Matrix
                    // are kept, so other lines of the file do not enter the map.
                    Dictionary<string, string> clusters = File.ReadAllLines(Path.Combine(project, "clustering.csv")).Skip(1)
                        .Select(line => line.Split('\t')).Where(f => f.Length >= 2 && Matrix.Any(m => m.StartsWith(f[0] + " "))).ToDictionary(f => f[0], f => f[1]);
                    // Cluster numbers are not fixed, so the test only compares which words share a
                    // cluster: house with home, cat with dog, and house apart from cat.
                    Assert.Equal(clusters["house"], clusters["home"]);
                    Assert.Equal(clusters["cat"], clusters["dog"]);
                    Assert.NotEqual(clusters["house"], clusters["cat"]);

                    // Seven messages match the save, the four transforms, the combine and the
                    // cluster, and each must report success.
                    Assert.Equal(7, answers.Messages.Count);
                    Assert.All(answers.Messages, m => Assert.Contains("SUCCESSFULLY DONE", m));
                }
                form.Close();
            });
        }

        [Fact]
        public void MatrixUtilities_VisualizesATwoDimensionMatrixWithLabelsAndSavesTheChart()
        {
            string project = Project();
            // Four points spread over the plane: house and home at the top right, cat at the top
            // left, car lower down.
            string matrix = Write(project, "matrix2d.txt", "4 2", "house 0.7 0.6", "home 0.6 0.7", "cat -0.6 0.5", "car 0.2 -0.7");
            string animals = Write(project, "animals.txt", "cat");
            string places = Write(project, "places.txt", "house", "home");

            OnUiThread(() =>
            {
                var form = new texmilab::TexMiLAB.NetworkMatrixUtilities();
                form.Show();
                // the radio buttons press "Visualize", which clicks only on the tab in front
                Find<TabControl>(form, "tabPanel").SelectedTab = Find<TabPage>(form, "panelVisualize");
                using (var answers = new ModalAnswers())
                {
                    Click(form, "Visualize_btSearch_Click", "Visualize_btSearch", answers, matrix);
                    // one series, static labels: the points and a label by each
                    Find<RadioButton>(form, "Visualize_rbStatic").Checked = true;
                    var chart = Find<global::ScottPlot.FormsPlot>(form, "scatterPlotChart");
                    var plottables = chart.Plot.GetPlottables();
                    // Plottable 1 is the scatter of all four points; the Text plottables after the
                    // first are the labels, in file order.
                    Assert.Equal(4, ((global::ScottPlot.Plottable.ScatterPlot)plottables[1]).Xs.Length);
                    Assert.Equal(new[] { "house", "home", "cat", "car" },
                        plottables.OfType<global::ScottPlot.Plottable.Text>().Skip(1).Select(t => t.Label).ToArray());

                    // two series from word lists, moving label: it goes to the point under the mouse
                    Find<ComboBox>(form, "Visualize_listSeries").SelectedItem = "2";
                    // The same handler serves both setting buttons; the sender passed is what
                    // differs between series 1 and series 2, and the queued path answers its file
                    // dialog.
                    Click(form, "Visualize_btSetting", "Visualize_btSetting1", answers, animals);
                    Click(form, "Visualize_btSetting", "Visualize_btSetting2", answers, places);
                    Find<RadioButton>(form, "Visualize_rbDynamic").Checked = true;
                    plottables = chart.Plot.GetPlottables();
                    // car is in neither list, so the two series hold 1 point (cat) and 2 points
                    // (house, home). With a moving label there is a single Text plottable.
                    Assert.Equal(new[] { 1, 2 }, plottables.OfType<global::ScottPlot.Plottable.ScatterPlot>().Select(s => s.Xs.Length).ToArray());
                    Assert.Single(plottables.OfType<global::ScottPlot.Plottable.Text>());
                    // GetCoordinateX/Y give the data value at a pixel, and the values at pixels 0
                    // and 1 give the step per pixel. The pixel of cat at (-0.6, 0.5) is (value −
                    // value at pixel 0) / step, rounded.
                    double x0 = chart.Plot.GetCoordinateX(0), x1 = chart.Plot.GetCoordinateX(1), y0 = chart.Plot.GetCoordinateY(0), y1 = chart.Plot.GetCoordinateY(1);
                    int px = (int)Math.Round((-0.6 - x0) / (x1 - x0)), py = (int)Math.Round((0.5 - y0) / (y1 - y0));
                    Call(form, "scatterPlotChart_MouseMove", chart, new MouseEventArgs(MouseButtons.None, 0, px, py, 0));
                    // After the move, the label, now the first plottable, must read cat.
                    Assert.Equal("cat", ((global::ScottPlot.Plottable.Text)chart.Plot.GetPlottables()[0]).Label);

                    Click(form, "Visualize_btSave_Click", "Visualize_btSave", answers);
                    // Saving must give exactly one message, and it must report success; the
                    // message list serves as the assertion's text on failure.
                    Assert.True(answers.Messages.Count == 1 && answers.Messages[0].Contains("SUCCESSFULLY DONE"), string.Join(" / ", answers.Messages));
                }
                form.Close();
            });
            byte[] png = File.ReadAllBytes(Path.Combine(project, "chart.png"));
            // The first four bytes must be the PNG signature, showing the chart was written as a
            // PNG image.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4).ToArray());
        }

        /// <summary>
        /// Lines of more than two space-separated fields are word lines. The "N D" header has only
        /// two and is skipped, while a two-dimension line (a word plus two values) still passes.
        /// </summary>
        static string[] Words(string matrix)
        {
            return File.ReadAllLines(matrix).Select(line => line.Split(' ')).Where(f => f.Length > 2).Select(f => f[0]).ToArray();
        }

        /// <summary>
        /// Uses the same filter as Words. Values are parsed with the invariant culture, so a dot
        /// decimal reads the same under any locale.
        /// </summary>
        static double[][] Vectors(string matrix)
        {
            return File.ReadAllLines(matrix).Select(line => line.Split(' ')).Where(f => f.Length > 2)
                .Select(f => f.Skip(1).Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray()).ToArray();
        }
    }
}
